/*
 * Prints the claim's additional amounts, then each service line's additional amounts, through
 * oPrinter. Entries go two qualifier/amount pairs to a 5-unit row inside framed boxes. PaintClaim
 * reads codes from field 132 and amounts from 133, and leaves out codes chosen by claim type.
 * PaintLines reads per-line codes from 309 and amounts from 310, and leaves out a fixed set. Both
 * move the shared mImageHeight cursor and return false when CheckForNewPage reports the page full.
 * HeaderPrinted, set once the claim part draws, keeps PaintLines from drawing its own header, and
 * _startPosition records the line to resume at.
 */
using System;
using DynamicArrayNamespace;
using System.Drawing;
using static HIPAAUtilities.DictionariesMethods;
using static HIPAAUtilities.StringFunc;
using static HIPAAClaimMaster.Classes.AddISegments.AddISegment;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class AMT : AddISegmentWithLines
    {
        public AMT(AddIform frm) : base(frm)
        {
        }

        protected override bool PaintClaim()
        {
            string s = "";
            switch (addIform.ClaimType)
            {
                case "P":
                    s = "D";
                    break;
                case "I" or "R":
                    s = "C5";
                    break;
                case "D":
                    s = "D";
                    break;
            }
            // count numbers only the printed codes, so excluded codes leave no hole in the
            // two-column grid. startLine records where the section began, so the header is drawn
            // once, on the first printed code.
            int count = 0;
            int startLine = mImageHeight;
            for (int i = 1; i <= Claim.Field(132).count; i++)
            {
                if (s.IndexOf(Claim.Value(132, i).StringValue) < 0)
                {
                    count += 1;
                    if (mImageHeight == startLine)
                    {
                        // The reservation uses the total code count, excluded codes included,
                        // halved with integer division: 5 codes ask for 15 + 2*5 = 25. Nothing of
                        // this section has been drawn yet when this returns false.
                        if (CheckForNewPage(15 + (Claim.Field(132).count / 2 * 5)))
                        {
                            return false;
                        }
                        if (mImageHeight > 10)
                        {
                            mImageHeight += 10;
                        }
                        oPrinter.DrawString("Claim: Additional Amounts", HeaderFont, Brushes.Black, 8, mImageHeight);
                        mImageHeight += 5;
                        HeaderPrinted = true;
                    }

                    // Odd counts go to the left column (label at 8, amount at 65) and even counts
                    // to the right (108 and 165). The cursor moves down 5 only after a
                    // right-column entry, so two pairs share a row.
                    oPrinter.DrawString(RefLookUpInDict(Dictionaries.AmountQualifierCode, Claim.Value(132, i).StringValue), LabelFont, PaintBrush, 8 + ((count + 1) % 2 * 100), mImageHeight);

                    oPrinter.DrawString(HIPAAUtilities.StringFunc.FormatC(Claim.Oconv("MR2", [133, i])), DataFont, Brushes.Black, 65 + ((count + 1) % 2 * 100), mImageHeight);
                    if ((count + 1) % 2 == 1)
                    {
                        mImageHeight += 5;
                    }
                }
            }
            // An odd number of printed codes leaves a half-filled row whose 5 units were not yet
            // added. For example, 3 codes give one full row plus this extra 5.
            if ((count + 1) % 2 == 0 && count > 0)
            {
                mImageHeight += 5;
            }

            // The cursor is past startLine only if at least one code printed; with none, no header
            // and no box are drawn.
            if (mImageHeight > startLine)
            {
                // The box starts below the 5-unit header row, and below the 10-unit gap when that
                // gap was added.
                int boxTop = startLine > 10 ? startLine + 15 : startLine + 5;
                oPrinter.DrawRectangle(DrawPen, 5, boxTop, 195, mImageHeight - boxTop);
            }

            return true;
        }

        protected override bool PaintLines()
        {
            // With no line-level amount codes in field 309 there is nothing to print, and that
            // counts as success.
            if (string.IsNullOrEmpty(Claim.Field(309).StringValue))
            {
                return true;
            }
            // _startPosition moves past each finished line, so after a false return the next call
            // starts again at the line that did not fit.
            for (int LineCount = _startPosition; LineCount <= addIform.LineCount; LineCount++)
            {
                // Each line reserves header room plus half its code count in rows before any of it
                // is drawn; for example, 4 codes ask for 15 + 2*5 = 25.
                if (CheckForNewPage(15 + (Claim.Value(309, LineCount).count / 2 * 5)))
                {
                    //page is full, end this page and keep going next page
                    return false;
                }

                int startLine = mImageHeight;
                int count = 0;
                for (int i = 1; i <= Claim.Value(309, LineCount).count; i++)
                {
                    // Codes found within "AAE", the empty code among them, are skipped whatever
                    // the claim type.
                    if ("AAE".IndexOf(Claim.SubValue(309, LineCount, i).StringValue) < 0)
                    {
                        count += 1;
                        // The section header is drawn once, and only when the claim part printed
                        // no header. startLine is then moved below it, so this line's boxes leave
                        // the header out.
                        if (!LineHeaderPrinted && !HeaderPrinted)
                        {
                            //There were not additional amounts specified for the claim, so put the blank line now.
                            if (mImageHeight > 10)
                            {
                                mImageHeight += 10;
                            }
                            oPrinter.DrawString("Claim Lines: Additional Amounts", HeaderFont, Brushes.Black, 21, mImageHeight);
                            mImageHeight += 5;
                            LineHeaderPrinted = true;
                            startLine = mImageHeight;
                        }

                        // This is the same two-column layout as the claim part, shifted right into
                        // the data box: labels at 21 or 111, amounts at 76 or 166.
                        oPrinter.DrawString(RefLookUpInDict(Dictionaries.AmountQualifierCode, Claim.SubValue(309, LineCount, i).StringValue), LabelFont, PaintBrush, 21 + ((count + 1) % 2 * 90), mImageHeight);

                        oPrinter.DrawString(HIPAAUtilities.StringFunc.FormatC(Claim.Oconv("MR2", [310, LineCount, i])), DataFont, Brushes.Black, 76 + ((count + 1) % 2 * 90), mImageHeight);
                        if ((count + 1) % 2 == 1)
                        {
                            mImageHeight += 5;
                        }
                    }
                }
                if ((count + 1) % 2 == 0 && count > 0)
                {
                    mImageHeight += 5;
                }
                // Each line with printed codes gets two boxes as tall as its rows: a 15-wide box
                // at x 5 holding "Line N", and a 180-wide box at x 20 around its amounts.
                if (mImageHeight > startLine)
                {
                    oPrinter.DrawString("Line " + LineCount.ToString(), LabelFont, PaintBrush, 9, startLine);
                    oPrinter.DrawRectangle(DrawPen, 5, startLine, 15, mImageHeight - startLine);
                    oPrinter.DrawRectangle(DrawPen, 20, startLine, 180, mImageHeight - startLine);
                }
                _startPosition = LineCount + 1;
            }

            return true;
        }
    }
}
