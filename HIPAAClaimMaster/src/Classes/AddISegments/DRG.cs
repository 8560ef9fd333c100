/*
 * Prints the single value of claim field 183 as a DRG code in a one-row box under its own header,
 * and skips the block when the field is empty. _Paint returns false without drawing when
 * CheckForNewPage reports true.
 */
using System.Drawing;
using HIPAAClaimMaster.Properties;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class DRG : AddISegment
    {
        public DRG(AddIform frm) : base(frm) {  }
        protected override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(183).StringValue)) return true;
            // Leaves a 10-unit gap above the block unless drawing is still near the top.
            if (mImageHeight > 10) mImageHeight += 10;
            if (CheckForNewPage(10)) return false;
            oPrinter.DrawString("Diagnosis Related Group (DRG)", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("DRG Code", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString(Claim.Field(183).StringValue, DataFont, Brushes.Black, 60, mImageHeight);
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            mImageHeight += 5;
            return true;
        }

    }
}
