/*
 * Prints the pay-to plan section from the second value of each pay-to plan field. It shows the
 * name with optional first, middle and suffix, then address, city, state and zip, an optional ID
 * code row, the references two per row, and a taxonomy code when the first entity qualifier is PT.
 * Rows are drawn at mImageHeight, which advances 5 units per row, and a frame encloses everything
 * below the header. The section is skipped when the city is empty, and false is returned before
 * drawing if CheckForNewPage returns true.
 */
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class PayToPlan : AddISegment
    {
        public PayToPlan(AddIform frm) : base(frm) { }

        protected override bool _Paint()
        {
            if (string.IsNullOrEmpty( Claim.Value(ClaimICL.cPayToPlan_city, 2).StringValue))
                return true;
            // Example for the reservation below: three references give (3 + 1) / 2 = 2 rows, so 25
            // + 10 = 35 units. Integer division rounds odd counts up.
            if (mImageHeight > 10)
                mImageHeight += 10;
            // Reserves 25 units plus 5 per row of two references.
            if (CheckForNewPage(25 + (Claim.Value(ClaimICL.cPayToPlan_reference_identificationq, 2).count + 1) / 2 * 5))
                return false;
            oPrinter.DrawString("Pay-To Plan", HeaderFont, System.Drawing.Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            int wdthPlace = mImageHeight;
            oPrinter.DrawString("Name:", LabelFont, PaintBrush, 8, mImageHeight);
            // Name piece 1 is always drawn. First, middle and suffix are each drawn with their
            // labels only when present, all on the same row.
            oPrinter.DrawString( Claim.Value(ClaimICL.cPayToPlan_name1, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 25, mImageHeight);
            if (!string.IsNullOrEmpty( Claim.Value(ClaimICL.cPayToPlan_name2, 2).StringValue))
            {
                oPrinter.DrawString("First:", LabelFont, PaintBrush, 60, mImageHeight);
                oPrinter.DrawString( Claim.Value(ClaimICL.cPayToPlan_name2, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 80, mImageHeight);
            }
            if (!string.IsNullOrEmpty( Claim.Value(ClaimICL.cPayToPlan_name3, 2).StringValue))
            {
                oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 120, mImageHeight);
                oPrinter.DrawString( Claim.Value(ClaimICL.cPayToPlan_name3, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 140, mImageHeight);
            }
            if (!string.IsNullOrEmpty( Claim.Value(ClaimICL.cPayToPlan_name4, 2).StringValue))
            {
                oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);
                oPrinter.DrawString( Claim.Value(ClaimICL.cPayToPlan_name4, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 190, mImageHeight);
            }
            mImageHeight += 5;
            oPrinter.DrawString("Address:", LabelFont, PaintBrush, 8, mImageHeight);
            // Sub-value marks in the address are replaced by spaces, so a multi-part address
            // prints on one row.
            oPrinter.DrawString(Claim.Value(ClaimICL.cPayToPlan_address1, 2).StringValue.Replace(Unidata.SVM, " "), DataFont, System.Drawing. Brushes.Black, 25, mImageHeight);

            mImageHeight += 5;
            oPrinter.DrawString("City:", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("State", LabelFont, PaintBrush, 70, mImageHeight);
            oPrinter.DrawString("Zip", LabelFont, PaintBrush, 110, mImageHeight);
            oPrinter.DrawString(Claim.Value(ClaimICL.cPayToPlan_city, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 25, mImageHeight);
            oPrinter.DrawString(Claim.Value(ClaimICL.cPayToPlan_state, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 80, mImageHeight);
            oPrinter.DrawString(Claim.Value(ClaimICL.cPayToPlan_zip, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 120, mImageHeight);

            mImageHeight += 5;
            // The ID row is shown only when an ID code exists. Its label is the IDCode dictionary
            // lookup of the qualifier, not of the code itself.
            if (!string.IsNullOrEmpty( Claim.Value(ClaimICL.cPayToPlan_id_code, 2).StringValue))
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, Claim.Value(ClaimICL.cPayToPlan_id_codeq, 2).StringValue), LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString( Claim.Value(ClaimICL.cPayToPlan_id_code, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 70, mImageHeight);
                mImageHeight += 5;
            }
            // References alternate between two columns: odd i gives (i+1)%2 = 0, placing text at x
            // 8 and 65, while even i places it at x 108 and 165. The row advances after each even
            // i or after the last one. With three references, 1 and 2 share a row, 3 starts the
            // next, and the cursor moves 10 units in total.
            for (int i = 1; i <= Claim.Value(ClaimICL.cPayToPlan_reference_identificationq, 2).count; i++)
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(ClaimICL.cPayToPlan_reference_identificationq, 2, i).StringValue), LabelFont, PaintBrush, 8 + ((i+1) % 2) * 100, mImageHeight);
                oPrinter.DrawString( Claim.SubValue(ClaimICL.cPayToPlan_reference_identification, 2, i).StringValue, DataFont, System.Drawing. Brushes.Black, 65 + ((i + 1) % 2) * 100, mImageHeight);
                if ((i + 1) % 2 == 1 || i == Claim.Value(ClaimICL.cPayToPlan_reference_identificationq, 2).count)
                    mImageHeight += 5;
            }

            // The taxonomy row reads the third value of cProvider_code. It is shown only when the
            // first value of cEntity_qualifier is exactly PT.
            if (Claim.Value(ClaimICL.cEntity_qualifier, 1).StringValue == "PT")
            {
                oPrinter.DrawString("Billing Provider's Taxonomy Code", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString( Claim.Value(ClaimICL.cProvider_code, 3).StringValue, DataFont, System.Drawing. Brushes.Black, 60, mImageHeight);

                mImageHeight += 5;
            }
            // The frame runs from wdthPlace, the row below the header, down to the cursor after
            // the last row drawn.
            if (mImageHeight > wdthPlace)
                oPrinter.DrawRectangle(DrawPen, 5, wdthPlace, 195 , mImageHeight - wdthPlace);
            return true;
        }
    }
}
