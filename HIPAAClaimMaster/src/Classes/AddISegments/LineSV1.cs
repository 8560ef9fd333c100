/*
 * Prints the procedure code descriptions in claim field 298, one block per value that has a
 * description in subvalue 7. The codes and modifiers go on the first row. The description is
 * spread over as many rows as StringFunc.Split returns for width 55. The header and its 10-unit
 * gap are drawn only when the first described line is reached. _startPosition and _headerPrinted
 * let a later call resume after a page check returned false.
 */
using System.Drawing;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Properties;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class LineSV1 : AddISegment
    {
        private int _startPosition;

        private bool _headerPrinted;

        public LineSV1(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }

        protected override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(298).StringValue)) return true;
            if (CheckForNewPage(15)) return false;
            // This segment walks the values of field 298 up to that field's count, not up to
            // addIform.LineCount.
            for (int i = _startPosition; i <= Claim.Field(298).count; i++) {
                if (!string.IsNullOrEmpty(Claim.SubValue(298, i, 7).StringValue)) {
                    string[] desc = StringFunc.Split(Claim.SubValue(298, i, 7).StringValue, 55);
                    // Each piece of the split description takes one 5-unit row, so 5 units are
                    // requested per piece.
                    if (CheckForNewPage(desc.Length * 5)) return false;
                    int initHeight = mImageHeight;
                    if (!_headerPrinted) {
                        if (mImageHeight > 10) mImageHeight += 10;
                        oPrinter.DrawString("Line Level Procedure Code Descriptions", HeaderFont, Brushes.Black, 8, mImageHeight);
                        mImageHeight += 5;
                        // Resetting initHeight below the header keeps the header outside the
                        // line's boxes.
                        initHeight = mImageHeight;
                        _headerPrinted = true;
                    }
                    oPrinter.DrawString("Code and Mods:", LabelFont, PaintBrush, 21, mImageHeight);
                    // Only when subvalue 1 is present are subvalues 2 through 6 joined, each
                    // followed by a space, and drawn.
                    if (!string.IsNullOrEmpty(Claim.SubValue(298, i, 1).StringValue)) {
                        string strSv1Code = "";
                        for (int j = 2; j <= 6; j++)
                            strSv1Code = strSv1Code + Claim.SubValue(298, i, j).StringValue + " ";
                        oPrinter.DrawString(strSv1Code, DataFont, Brushes.Black, 45, mImageHeight);
                    }
                    oPrinter.DrawString("Description:", LabelFont, PaintBrush, 80, mImageHeight);
                    foreach (string s in desc) {
                        oPrinter.DrawString(s, DataFont, Brushes.Black, 100, mImageHeight);
                        mImageHeight += 5;
                    }
                    oPrinter.DrawString("Line " + i,
                                        LabelFont,
                                        PaintBrush,
                                        8,
                                        initHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, initHeight, 15, mImageHeight - initHeight);
                    oPrinter.DrawRectangle(DrawPen, 20, initHeight, 180, mImageHeight - initHeight);
                    _startPosition = i + 1;
                }
            }
            return true;
        }
    }
}
