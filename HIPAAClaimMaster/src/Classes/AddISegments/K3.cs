/*
 * Prints free-text K3 data, one full-width 5-unit boxed row per value. It covers the claim first,
 * from field 160, and then each service line, from field 333. Each method reserves page room
 * before drawing. It returns false when CheckForNewPage reports the page full, with _startPosition
 * left at the line to resume with. HeaderPrinted, set when the claim part draws, lets PaintLines
 * skip both its own header and the 15 units reserved for it.
 */
using DynamicArrayNamespace;
using System.Drawing;
using static HIPAAClaimMaster.Classes.AddISegments.AddISegment;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class K3 : AddISegmentWithLines
    {
        public K3(AddIform frm) : base(frm)
        {
        }

        protected override bool PaintClaim()
        {
            int count = Claim.Field(160).count;
            if (count == 0)
            {
                return true;
            }

            // Room is reserved for every value, empty ones included, although only non-empty
            // values get a row: 3 values ask for 15 + 3*5 = 30.
            if (CheckForNewPage(15 + (count * 5)))
            {
                return false;
            }
            int startLine = mImageHeight;

            for (int i = 1; i <= count; i++)
            {
                string s = Claim.Value(160, i).StringValue;
                if (!string.IsNullOrEmpty(s))
                {
                    // The cursor still equals startLine only before the first printed row. So the
                    // header is drawn once, with its 10-unit gap left out near the page top.
                    if (startLine == mImageHeight)
                    {
                        if (mImageHeight > 10)
                        {
                            mImageHeight += 10;
                        }
                        oPrinter.DrawString("K3 Data", HeaderFont, Brushes.Black, 8, mImageHeight);
                        mImageHeight += 5;
                        HeaderPrinted = true;
                    }

                    oPrinter.DrawString(s, DataFont, Brushes.Black, 8, mImageHeight);
                    // Each value gets its own 195 by 5 box, so rows are framed one by one rather
                    // than as a block.
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                    mImageHeight += 5;
                }
            }

            return true;
        }

        protected override bool PaintLines()
        {
            for (int lineCount = _startPosition; lineCount <= addIform.LineCount; lineCount++)
            {
                if (!string.IsNullOrEmpty(Claim.Value(333, lineCount).StringValue))
                {
                    // count is the number of K3 entries on this line; every one is printed as its
                    // own row, empty ones too.
                    int count = Claim.Value(333, lineCount).count;
                    // When the claim header is already on the page, only the rows are reserved.
                    // Otherwise 15 more units cover the line header and its gap.
                    if (HeaderPrinted)
                    {
                        if (CheckForNewPage(count * 5))
                        {
                            _startPosition = lineCount;
                            return false;
                        }
                    }
                    else
                    {
                        if (CheckForNewPage(15 + (count * 5)))
                        {
                            _startPosition = lineCount;
                            return false;
                        }
                        if (!LineHeaderPrinted)
                        {
                            if (mImageHeight > 10)
                            {
                                mImageHeight += 10;
                            }
                            oPrinter.DrawString("Line K3 Data", HeaderFont, Brushes.Black, 8, mImageHeight);
                            mImageHeight += 5;
                            LineHeaderPrinted = true;

                        }
                    }
                    int startLine = mImageHeight;

                    for (int i = 1; i <= count; i++)
                    {
                        oPrinter.DrawString(Claim.SubValue(333, lineCount, i).StringValue, DataFont, Brushes.Black, 21, mImageHeight);
                        oPrinter.DrawRectangle(DrawPen, 20, mImageHeight, 180, 5);
                        mImageHeight += 5;
                    }
                    // The "Line N" label sits in a 15-wide box at x 5 spanning all of this line's
                    // rows; the rows themselves were boxed one by one at x 20.
                    if (mImageHeight > startLine)
                    {
                        oPrinter.DrawString("Line " + lineCount.ToString(), LabelFont, PaintBrush, 9, startLine);
                        oPrinter.DrawRectangle(DrawPen, 5, startLine, 15, mImageHeight - startLine);
                    }
                }
            }

            return true;
        }
    }
}
