/*
 * Prints the pay-to provider block, or only a remittance address when there is no pay-to name. The
 * block holds a heading, an optional name row, address, city/state/zip, an optional ID row,
 * reference pairs and a taxonomy row, boxed below the heading. It reserves space for the whole
 * block up front, and if that does not fit it returns false without drawing anything.
 */
using System.Drawing;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments;
internal class PayToProvider : AddISegment
{
    public PayToProvider(AddIform frm) : base(frm)
    {
    }

    protected override bool _Paint()
    {
        // Without a first value in field 42 the block is skipped and counts as painted.
        if (string.IsNullOrEmpty(Claim.Value(42, 1).StringValue))
            return true;
        // The gap is added before the space check, so it is part of what must fit.
        if (mImageHeight > 10)
            mImageHeight += 10;

        // Reserves 25 plus 5 per reference in field 45. For example, 2 references need 35.
        if (CheckForNewPage(25 + (Claim.Value(45, 1).count * 2 / 2) * 5))
            return false;

        // PrintHeader
        int mTopHeight;
        // An empty name in field 35 selects the remittance heading and leaves out the name row.
        if (string.IsNullOrEmpty(Claim.Value(35, 1).StringValue))
        {
            oPrinter!.DrawString("Remittance Address", HeaderFont, Brushes.Black, 8F,
                mImageHeight);
            mImageHeight += 5;
            mTopHeight = mImageHeight;
        }
        else
        {
            oPrinter!.DrawString("Pay To Provider", HeaderFont, Brushes.Black, 8F,
                mImageHeight);
            mImageHeight += 5;
            mTopHeight = mImageHeight;

            oPrinter.DrawString("Name:", LabelFont, PaintBrush, 8F, mImageHeight);
            // The labels are nested: Middle shows only with a First value, and Suffix only with
            // both; the values are drawn at fixed positions regardless.
            if (!string.IsNullOrEmpty(Claim.Value(36, 1).StringValue))
            {
                oPrinter.DrawString("First:", LabelFont, PaintBrush, 60F, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.Value(37, 1).StringValue))
                {
                    oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 120F,
                        mImageHeight);
                    if (!string.IsNullOrEmpty(Claim.Value(38, 1).StringValue))
                    {
                        oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180F,
                            mImageHeight);
                    }
                }
            }

            oPrinter.DrawString(Claim.Value(35, 1).StringValue, DataFont,
                Brushes.Black, 25F, mImageHeight);
            oPrinter.DrawString(Claim.Value(36, 1).StringValue, DataFont,
                Brushes.Black, 80F, mImageHeight);
            oPrinter.DrawString(Claim.Value(37, 1).StringValue, DataFont,
                Brushes.Black, 140F, mImageHeight);
            oPrinter.DrawString(Claim.Value(38, 1).StringValue, DataFont,
                Brushes.Black, 190F, mImageHeight);

            mImageHeight += 5;
        }

        oPrinter!.DrawString("Address:", LabelFont, PaintBrush, 8F, mImageHeight);
        // Subvalue marks in the address become spaces so it fits on one row.
        oPrinter.DrawString(Claim.Value(41, 1).StringValue.Replace(Unidata.SVM, " "), DataFont,
            Brushes.Black, 25F, mImageHeight);
        mImageHeight += 5;

        oPrinter.DrawString("City:", LabelFont, PaintBrush, 8F, mImageHeight);
        oPrinter.DrawString("State", LabelFont, PaintBrush, 70F, mImageHeight);
        oPrinter.DrawString("Zip", LabelFont, PaintBrush, 110F, mImageHeight);

        oPrinter.DrawString(Claim.Value(42, 1).StringValue, DataFont, Brushes.Black,
            25F, mImageHeight);
        oPrinter.DrawString(Claim.Value(43, 1).StringValue, DataFont, Brushes.Black,
            80F, mImageHeight);
        oPrinter.DrawString(Claim.Value(44, 1).StringValue, DataFont, Brushes.Black,
            120F, mImageHeight);
        mImageHeight += 5;

        // The ID row prints only when field 40 holds an ID; its label is the IDCode description of
        // field 39.
        if (!string.IsNullOrEmpty(Claim.Value(40, 1).StringValue))
        {
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode,
                Claim.Value(39, 1).StringValue), LabelFont, PaintBrush, 8F, mImageHeight);
            oPrinter.DrawString(Claim.Value(40, 1).StringValue, DataFont, Brushes.Black,
                70F, mImageHeight);
            mImageHeight += 5;
        }

        // Entries are subvalues of value 1: field 45 gives the code looked up in REFCode for the
        // label, and field 46 gives the ID.
        for (int refCounter = 1; refCounter <= Claim.Value(45, 1).count; refCounter++)
        {
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode,
                Claim.SubValue(45, 1, refCounter).StringValue), LabelFont, PaintBrush,
                8F + (((refCounter + 1) % 2) * 100), mImageHeight);
            oPrinter.DrawString(Claim.SubValue(46, 1, refCounter).StringValue, DataFont, Brushes.Black,
                65 + (((refCounter + 1) % 2) * 100), mImageHeight);
            // References pair two per row; the cursor advances after a right entry or after the
            // last entry.
            if (((refCounter + 1) % 2) == 1 || refCounter == Claim.Value(45, 1).count)
                mImageHeight += 5;
        }

        // The taxonomy row appears here only when field 17 is tagged "PT".
        if (Claim.Value(17, 1).StringValue == "PT")
        {
            oPrinter!.DrawString("Billing Provider's Taxonomy Code", LabelFont, PaintBrush, 8F,
                mImageHeight);
            oPrinter.DrawString(Claim.Value(17, 3).StringValue, DataFont, Brushes.Black,
                60F, mImageHeight);
            mImageHeight += 5;
        }

        // The box starts below the heading at mTopHeight and ends at the cursor.
        if (mImageHeight > mTopHeight)
            oPrinter!.DrawRectangle(DrawPen, 5F, mTopHeight, 195F, mImageHeight - mTopHeight);
        return true;
    }
}
