/*
 * Prints purchased services as one boxed row for each non-empty value of claim field 326. Each row
 * shows the line number, that value as the provider ID, and the amount at the same index of field
 * 327. Column labels and data share the same 5-unit row, so every row repeats its labels.
 * _startPosition and _headerPrinted let a later call resume after a page check returned false,
 * without printing a second header.
 */
using System.Drawing;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class PS1 : AddISegment
    {
        private int _startPosition;

        private bool _headerPrinted;

        public PS1(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }

        protected override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(326).StringValue)) return true;

            if (CheckForNewPage(20)) return false;
            if (mImageHeight > 10) mImageHeight += 10;

            if (!_headerPrinted) {
                oPrinter.DrawString("Purchased Services", HeaderFont, Brushes.Black, 8, mImageHeight);
                mImageHeight += 5;
                _headerPrinted = true;
            }
            // Rows follow the values of field 326 up to its count; empty values are skipped.
            for (int i = _startPosition; i <= Claim.Field(326).count; i++) {
                if (!string.IsNullOrEmpty(Claim.Value(326, i).StringValue)) {
                    if (CheckForNewPage(5)) return false;
                    oPrinter.DrawString("Line", LabelFont, PaintBrush, 8, mImageHeight);
                    oPrinter.DrawString("Purchased Service Provider's ID", LabelFont, PaintBrush, 27, mImageHeight);
                    oPrinter.DrawString("Charged Amount", LabelFont, PaintBrush, 140, mImageHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 20, 5);
                    oPrinter.DrawRectangle(DrawPen, 25, mImageHeight, 175, 5);

                    oPrinter.DrawString(i.ToString(), DataFont, Brushes.Black, 17, mImageHeight);
                    oPrinter.DrawString(Claim.Value(326, i).StringValue, DataFont, Brushes.Black, 75, mImageHeight);
                    // The amount at index i of field 327 goes through the MR2 output conversion
                    // and then StringFunc.FormatC.
                    oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2", new int[] {
                                                                                            327,
                                                                                            i
                                                                                        })), DataFont, Brushes.Black, 170, mImageHeight);
                    mImageHeight += 5;
                    _startPosition = i + 1;
                }
            }
            return true;
        }
    }
}
