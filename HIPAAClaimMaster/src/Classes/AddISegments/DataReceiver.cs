/*
 * Prints the data receiver section: a header and one framed row holding the name taken from the
 * second value of cCreditCardHolderName.
 */
namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class DataReceiver : AddISegment
    {
        public DataReceiver(AddIform frm) : base(frm) { }
        protected override bool _Paint()
        {
            // With that value empty, the section is skipped and true is returned. If
            // CheckForNewPage(10), which covers the header and the name row, returns true, false
            // is returned with nothing drawn.
            if (string.IsNullOrEmpty( Claim.Value(ClaimICL.cCreditCardHolderName, 2).StringValue))
                return true;
            if (mImageHeight > 10)
                mImageHeight += 10;
            if (CheckForNewPage(10))
                return false;
            oPrinter.DrawString("Data Receiver Information", HeaderFont, System.Drawing.Brushes.Black, 9, mImageHeight);
            mImageHeight += 5;
            int pageTop = mImageHeight;
            oPrinter.DrawString("Name:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString( Claim.Value(ClaimICL.cCreditCardHolderName, 2).StringValue, DataFont, System.Drawing. Brushes.Black, 27, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, pageTop, 195 , mImageHeight - pageTop);
            return true;
        }
    }
}
