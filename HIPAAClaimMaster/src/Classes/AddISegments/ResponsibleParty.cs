/*
 * Prints the responsible party section when a last name is present. It draws a header and a framed
 * name row; if the first address line exists, it adds an address row and a city, state and zip
 * row. Drawing follows the shared cursor mImageHeight in 5-unit rows. _Paint returns false before
 * drawing anything when CheckForNewPage(20) returns true.
 */
namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class ResponsibleParty : AddISegment
    {
        public ResponsibleParty(AddIform frm) : base(frm) { }
        protected override bool _Paint()
        {
            // An empty last name skips the section, returning true with nothing drawn and the
            // cursor unchanged.
            if (string.IsNullOrEmpty( Claim.Field(ClaimICL.cRP_last_name).StringValue ))
                return true;
            // The 10-unit gap is added only below the top of the page, and it is added before the
            // space check.
            if (mImageHeight > 10)
                mImageHeight += 10;
            // 20 units fit the header and the three rows the section can hold at most.
            if (CheckForNewPage(20))
                return false;
            oPrinter.DrawString("Responsible Party", HeaderFont, System.Drawing.Brushes.Black, 9, mImageHeight);
            mImageHeight += 5;
            int pageTop = mImageHeight;
            oPrinter.DrawString("Last Name:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 90, mImageHeight);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 145, mImageHeight);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);
            // The last name comes from the whole field, while first, middle and suffix are values
            // 1, 2 and 3 of cRP_first_name.
            oPrinter.DrawString( Claim.Field(ClaimICL.cRP_last_name).StringValue, DataFont, System.Drawing. Brushes.Black, 27, mImageHeight);
            oPrinter.DrawString( Claim.Value( ClaimICL.cRP_first_name, 1).StringValue, DataFont, System.Drawing. Brushes.Black, 98, mImageHeight);
            oPrinter.DrawString( Claim.Value( ClaimICL.cRP_first_name, 2).StringValue , DataFont, System.Drawing. Brushes.Black, 156, mImageHeight);
            oPrinter.DrawString( Claim.Value( ClaimICL.cRP_first_name, 3).StringValue , DataFont, System.Drawing. Brushes.Black, 189, mImageHeight);
            mImageHeight += 5;
            // The address block depends on the first address field; when it is missing, city,
            // state and zip are not printed either.
            if (!string.IsNullOrEmpty( Claim.Field(ClaimICL.cRP_address1).StringValue))
            {
                oPrinter.DrawString("Address:", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString("Address 2:", LabelFont, PaintBrush, 100, mImageHeight);
                // Values 1 and 2 of cRP_address1 fill the Address and Address 2 columns.
                oPrinter.DrawString( Claim.Value( ClaimICL.cRP_address1, 1).StringValue, DataFont, System.Drawing. Brushes.Black, 27, mImageHeight);
                oPrinter.DrawString( Claim.Value( ClaimICL.cRP_address1, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 117, mImageHeight);
                mImageHeight += 5;
                oPrinter.DrawString("City:", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString("State:", LabelFont, PaintBrush, 80, mImageHeight);
                oPrinter.DrawString("Zip:", LabelFont, PaintBrush, 100, mImageHeight);
                oPrinter.DrawString( Claim.Field(ClaimICL.cRP_city).StringValue, DataFont, System.Drawing. Brushes.Black, 27, mImageHeight);
                oPrinter.DrawString( Claim.Field(ClaimICL.cRP_state).StringValue, DataFont, System.Drawing. Brushes.Black, 89, mImageHeight);
                oPrinter.DrawString( Claim.Field(ClaimICL.cRP_zip).StringValue, DataFont, System.Drawing. Brushes.Black, 107, mImageHeight);
                mImageHeight += 5;
            }
            // The frame is 5 units tall for the name row alone and 15 with the address block.
            oPrinter.DrawRectangle(DrawPen, 5, pageTop, 195 , mImageHeight - pageTop);
            return true;
        }
    }
}
