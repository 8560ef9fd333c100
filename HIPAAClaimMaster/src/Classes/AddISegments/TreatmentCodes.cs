/*
 * Prints up to two treatment codes, taken from the first two values of claim field 197, in one
 * boxed row under a header. The block is skipped when the field is empty, and _Paint returns false
 * without drawing when CheckForNewPage reports true.
 */
using System.Drawing;
using HIPAAClaimMaster.Properties;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class TreatmentCodes : AddISegment
    {
        public TreatmentCodes(AddIform frm) : base(frm) {  }
        protected override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(197).StringValue)) return true;
            if (mImageHeight > 10) mImageHeight += 10;
            if (CheckForNewPage(10)) return false;
            oPrinter.DrawString("Treatment Codes", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("Treatment Code", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString(Claim.Value(197, 1).StringValue, DataFont, Brushes.Black, 60, mImageHeight);
            // The second code and its label are drawn only when value 2 exists, to the right on
            // the same row.
            if (!string.IsNullOrEmpty(Claim.Value(197, 2).StringValue)) {
                oPrinter.DrawString("Treatment Code", LabelFont, PaintBrush, 100, mImageHeight);
                oPrinter.DrawString(Claim.Value(197, 2).StringValue, DataFont, Brushes.Black, 140, mImageHeight);
            }
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            mImageHeight += 5;
            return true;
        }
    }
}
