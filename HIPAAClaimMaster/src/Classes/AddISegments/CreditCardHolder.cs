/*
 * Prints the credit or debit card holder section: a header, then a framed block with the holder's
 * name split into last, first, middle and suffix, the card number, and up to two labelled
 * reference numbers. _Paint draws at the shared vertical cursor mImageHeight and moves it down 5
 * units per row. When CheckForNewPage(20) returns true, it returns false before drawing anything.
 */
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class CreditCardHolder : AddISegment
    {
        public CreditCardHolder(AddIform frm) : base(frm) { }

        protected override bool _Paint()
        {
            // An empty first holder-name value skips the section: true is returned with nothing
            // drawn and the cursor unchanged.
            if (string.IsNullOrEmpty( Claim.Value(ClaimICL.cCreditCardHolderName, 1).StringValue))
                return true;
            // The 10-unit gap is added only when the cursor is past 10, so a section at the top of
            // a page gets no leading space.
            if (mImageHeight > 10)
                mImageHeight += 10;
            // The gap is added before this check. The 20 units cover the header plus at most three
            // 5-unit rows: name, card number and references.
            if (CheckForNewPage(20))
                return false;
            oPrinter.DrawString("Credit/Debit Card Holder Information", HeaderFont, System.Drawing.Brushes.Black, 9, mImageHeight);
            mImageHeight += 5;
            // pageTop marks the row below the header, where the closing frame begins.
            int pageTop = mImageHeight;
            oPrinter.DrawString("Last Name:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 90, mImageHeight);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 145, mImageHeight);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);

            // Sub-values 1 to 4 of the first holder-name value give last, first, middle and
            // suffix, each drawn just right of its label.
            oPrinter.DrawString( Claim.SubValue(ClaimICL.cCreditCardHolderName, 1, 1).StringValue, DataFont, System.Drawing. Brushes.Black, 27, mImageHeight);
            oPrinter.DrawString( Claim.SubValue(ClaimICL.cCreditCardHolderName, 1, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 98, mImageHeight);
            oPrinter.DrawString( Claim.SubValue(ClaimICL.cCreditCardHolderName, 1, 3).StringValue, DataFont, System.Drawing. Brushes.Black, 156, mImageHeight);
            oPrinter.DrawString( Claim.SubValue(ClaimICL.cCreditCardHolderName, 1, 4).StringValue, DataFont, System.Drawing. Brushes.Black, 189, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("Card Number:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString( Claim.Field(ClaimICL.cCreditCardNumber).StringValue, DataFont, System.Drawing. Brushes.Black, 31, mImageHeight);
            mImageHeight += 5;
            // The reference row is drawn only when the reference field is set. Its label is the
            // REFCode dictionary lookup of the first code, followed by a colon.
            if (!string.IsNullOrEmpty( Claim.Field(ClaimICL.cCreditReference).StringValue))
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(ClaimICL.cCreditReference, 1).StringValue) + ":", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString( Claim.Value(ClaimICL.cCreditRefNumber, 1).StringValue, DataFont, System.Drawing. Brushes.Black, 43, mImageHeight);
                // A second code, if present, shares the same row starting at x 95.
                if (!string.IsNullOrEmpty( Claim.Value(ClaimICL.cCreditReference, 2).StringValue))
                {
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(ClaimICL.cCreditReference, 2).StringValue) + ":", LabelFont, PaintBrush, 95, mImageHeight);
                    oPrinter.DrawString( Claim.Value(ClaimICL.cCreditRefNumber, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 135, mImageHeight);
                }
                mImageHeight += 5;
            }
            // The frame runs from pageTop to the cursor, so it is 10 units tall without the
            // reference row and 15 with it.
            oPrinter.DrawRectangle(DrawPen, 5, pageTop, 195 , mImageHeight - pageTop);

            return true;
        }

    }
}
