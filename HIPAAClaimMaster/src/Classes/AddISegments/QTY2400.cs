/*
 * Prints line-level quantities from claim field 344, two quantity pairs per row, with a "Line i"
 * label and boxes spanning each line's rows. No test of the whole field comes first, so the
 * 10-unit gap is added on every call. _startPosition also moves past empty lines, so a resumed
 * call skips them as well.
 */
using System.Drawing;


namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class QTY2400 : AddISegment
    {
        private int _startPosition;

        private bool _headerPrinted;

        public QTY2400(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }
        protected override bool _Paint()
        {
            if (mImageHeight > 10) mImageHeight += 10;
            for (int i = _startPosition; i <= addIform.LineCount; i++) {
                if (!string.IsNullOrEmpty(Claim.Value(344, i).StringValue)) {
                    // The first printed line also needs room for the header, so it requests 15
                    // units instead of 5.
                    if (CheckForNewPage(5 + (_headerPrinted?0:10))) return false;
                    if (!_headerPrinted) {
                        oPrinter.DrawString("Line Level - Quantity", HeaderFont, Brushes.Black, 8, mImageHeight);
                        mImageHeight += 5;
                        _headerPrinted = true;
                    }
                    int initHeight = mImageHeight;
                    int j = 1;
                    for (; j <= Claim.Value(344, i).count; j++) {
                        string qty;
                        // FL and PT are replaced by labels; any other qualifier is printed as its
                        // raw code.
                        switch (Claim.TextValue(344, i, j, 1).StringValue) {
                            case "FL":
                                qty = "Obstetric Anesthesia Additional Units:";
                                break;
                            case "PT":
                                qty = "Ambulance Patient Count:";
                                break;
                            default:
                                qty = Claim.TextValue(344, i, j, 1).StringValue;
                                break;
                        }
                        // Odd repeats go in the left column at x 21 and even repeats 90 units to
                        // the right. After each even repeat the row moves down 5.
                        oPrinter.DrawString(qty, LabelFont, PaintBrush, 21 + ((j - 1) % 2) * 90, mImageHeight);
                        oPrinter.DrawString(Claim.TextValue(344, i, j, 2).StringValue, DataFont, Brushes.Black, 76 + ((j - 1) % 2) * 90, mImageHeight);
                        if ((j - 1) % 2 == 1) mImageHeight += 5;
                    }
                    // After the loop j equals count + 1, which is even only when count is odd and
                    // a half-filled row needs closing. For example, 3 repeats end with j = 4 and
                    // add 5, while 2 repeats end with j = 3 and add nothing.
                    if (j % 2 == 0) mImageHeight += 5;
                    oPrinter.DrawString("Line " + i, LabelFont, PaintBrush, 8, initHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, initHeight, 15, mImageHeight - initHeight);
                    oPrinter.DrawRectangle(DrawPen, 20, initHeight, 180, mImageHeight - initHeight);
                    _startPosition = i + 1;
                }
                else _startPosition = i + 1;
            }
            return true;
        }
    }
}
