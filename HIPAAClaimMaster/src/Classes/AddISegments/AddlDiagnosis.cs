/*
 * Prints the diagnosis codes in claim field 184 that come after its first seven values. They go
 * three to a row inside one bordered box under a "Diagnosis Codes" header. _Paint returns true
 * when there is nothing to print or the block has been drawn, and returns false without drawing
 * when CheckForNewPage reports true.
 */
using System.Drawing;
using HIPAAClaimMaster.Properties;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class AddlDiagnosis : AddISegment
    {
        public AddlDiagnosis(AddIform frm) : base(frm) {  }
        protected override bool _Paint()
        {
            // Only positions after the seventh are printed here, so a count of 7 or fewer leaves
            // nothing to draw.
            var additionalCount = Claim.Field(184).count - 7;
            if (additionalCount < 1) return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // Requests 10 units per row plus 5 for the header. For example, 4 extra codes make 2
            // rows (4 / 3 = 1, plus 1 for the remainder), so 25 is requested.
            if (CheckForNewPage(((additionalCount / 3) + ((additionalCount % 3 > 0)?1:0))*10 + 5)) return false;
            oPrinter.DrawString("Diagnosis Codes", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            int initialHeight = mImageHeight;
            int lineOffset = 0;
            for (int i = 1; i <= additionalCount; i++)
            {
                // Code i is read from value i+7 of field 184 and labelled i+8. Each code moves one
                // 65-unit column to the right, and every third code returns to column 0 and moves
                // down one 5-unit row.
                oPrinter.DrawString("Other Diagnosis Code " + (i + 8) + ":", LabelFont, PaintBrush, 8 + lineOffset*65, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(184, i+7, 1).StringValue, DataFont, Brushes.Black, 50 + lineOffset * 65, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.SubValue(184, i+7, 2).StringValue)) oPrinter.DrawString(Claim.SubValue(184, i+7, 2).StringValue, DataFont, Brushes.Black, 65 + lineOffset * 65, mImageHeight);
                lineOffset++;
                if (i % 3 == 0) {
                    lineOffset = 0;
                    mImageHeight += 5;
                }
            }
            // Closes a partly filled last row so that the box also covers it.
            if (additionalCount % 3 != 0) mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, initialHeight, 195, mImageHeight - initialHeight);
            return true;
        }

    }
}
