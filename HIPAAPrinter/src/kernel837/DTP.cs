/*
 * Prints the "Additional Dates" blocks of a claim: PaintClaim draws the claim-level dates from
 * fields 122–124, and PaintLines draws each service line's dates from fields 306–308. Both methods
 * first copy the dates that are not skipped into a fresh DynamicArray, then reserve page height
 * with CheckForNewPage, then lay the entries out two per row at the shared mImageHeight cursor and
 * box them. Both return false without drawing when a new page is needed. PaintClaim sets
 * HeaderPrinted, which PaintLines reads before drawing its own heading. PaintLines keeps
 * _startPosition so the next call resumes at the line that did not fit.
 */
using System;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    public class DTP : AddISegmentWithLines
    {
        public DTP(AddIform frm) : base(frm)
        { }
        public override bool PaintClaim()
        {
            // The count of codes in field 122 drives the loop; 123 and 124 are read at the same
            // index.
            int numOfDates = Claim.Field(122).count;
            if (numOfDates == 0)
            {
                return true;
            }

            // Codes listed here are left out of this block, as the inline note says. Other claim
            // types keep the placeholder text, so nothing is matched on purpose.
            string skipdates = "notFound";
            switch (addIform.ClaimType)
            {
                case "P":
                    skipdates = "431 435 096 297 296";
                    break;
                case "I":
                case "R":
                    skipdates = "096 434 435";
                    break;
                case "D":
                    skipdates = "452";
                    break;
            }


            DynamicArray arr = new DynamicArray();
            int j = 0;
            // The test is a substring search in the space-separated list, not an exact token
            // match. An empty code is also skipped, because IndexOf of an empty string returns 0.
            for (int i = 1; i <= numOfDates; i++)
            {
                //these are printed in the header
                if (skipdates.IndexOf(Claim.Value(122, i).StringValue) >= 0)
                {
                    continue;
                }

                // j compacts the kept dates into rows 1..j, so gaps left by skipped codes never
                // reach the drawing loop.
                j++;
                arr.Value(1, j).StringValue = Claim.Value(122, i).StringValue;
                arr.Value(2, j).StringValue = Claim.Value(123, i).StringValue;
                arr.Value(3, j).StringValue = Claim.Value(124, i).StringValue;
            }

            numOfDates = j;
            if (numOfDates == 0)
            {
                return true;
            }

            // Reserves 15 for the heading plus 5 per row of two dates. For example, 3 dates give
            // 15 + (4 / 2) * 5 = 25.
            if (CheckForNewPage((15 + ((numOfDates + 1) / 2 * 5))))
            {
                return false;
            }
            // startPartB starts equal to the cursor, so the heading is drawn on the first entry
            // only. After that the cursor has moved past startPartB.
            int startPartB = mImageHeight;
            int q = 0;
            for (int i = 1; i <= numOfDates; i++)
            {
                q++;
                if (mImageHeight == startPartB)
                {
                    if (mImageHeight > 10)
                    {
                        //just to separate the segments a bit
                        mImageHeight += 10;
                    }
                    oPrinter.DrawString("Claim: Additional Dates", HeaderFont, BlackBrush, 8, mImageHeight);
                    // From here startPartB marks the heading row; the box drawn below starts 5
                    // under it.
                    startPartB = mImageHeight;
                    mImageHeight += 5;
                    HeaderPrinted = true;
                }

                // (q + 1) % 2 is 0 for odd q and 1 for even q. Odd entries therefore go in the
                // left column (label 8, date 65) and even entries in the right (108, 165). The
                // date is built from the 124 and 123 values, in that order.
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.DTPCode, arr.Value(1, i).StringValue), LabelFont, PaintBrush, 8 + ((q + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(StringFunc.DateFormat(arr.Value(3, i).StringValue, arr.Value(2, i).StringValue), DataFont, BlackBrush, 65 + ((q + 1) % 2) * 100, mImageHeight);

                // The cursor moves down only after a right-column entry, which completes a row.
                if (((q + 1) % 2) == 1)
                {
                    mImageHeight += 5;
                }
            }
            // With 3 dates: q=1 goes left, q=2 goes right and advances, q=3 goes left. The loop
            // ends with q odd, so this step adds the final 5.
            if (((q + 1) % 2) == 0 && q > 0)
            {
                //skip row if we have an odd number of codes printed on the last row
                mImageHeight += 5;
            }

            if (mImageHeight > startPartB)
            {
                // The box spans from just under the heading to the cursor, which is (mImageHeight
                // - startPartB) - 5 high.
                oPrinter.DrawRectangle(DrawPen, 5, startPartB + 5, 195, (mImageHeight - startPartB) - 5);
            }

            return true;
        }

        public override bool PaintLines()
        {
            // Field 306 holds the per-line date codes, with 307 and 308 at the same positions. An
            // empty field means no line has dates.
            if (string.IsNullOrEmpty(Claim.Field(306).StringValue))
            {
                return true;
            }

            // Starting at _startPosition lets a call made after a page break continue with the
            // line that did not fit, without redrawing earlier lines.
            for (int linePos = _startPosition; linePos <= addIform.LineCount; linePos++)
            {
                int numOfDates = Claim.Value(306, linePos).count;
                if (numOfDates == 0)
                {
                    continue;
                }

                int j = 0;

                DynamicArray arr = new DynamicArray();
                // Only code 472 is filtered here, again by substring search, so an empty code is
                // dropped too.
                for (int i = 1; i <= numOfDates; i++)
                {
                    //these segments are used in other parts of print drive
                    if ("472".IndexOf(Claim.SubValue(306, linePos, i).StringValue) >= 0)
                    {
                        continue;
                    }

                    j++;
                    // arr is rebuilt for every line, and its entries use linePos as the value
                    // index, so only this line's dates are read back below.
                    arr.SubValue(1, linePos, j).StringValue = Claim.SubValue(306, linePos, i).StringValue;
                    arr.SubValue(2, linePos, j).StringValue = Claim.SubValue(307, linePos, i).StringValue;
                    arr.SubValue(3, linePos, j).StringValue = Claim.SubValue(308, linePos, i).StringValue;
                }

                numOfDates = j;
                if (numOfDates == 0)
                {
                    continue;
                }

                if (CheckForNewPage((15 + ((numOfDates + 1) / 2 * 5))))
                {
                    // Saves the line that needs the new page so the loop resumes there.
                    _startPosition = linePos;
                    return false;
                }
                int q = 0;

                int startPartB = mImageHeight;
                for (int i = 1; i <= numOfDates; i++)
                {
                    q++;
                    // No line heading is drawn once either flag is set, and PaintClaim sets
                    // HeaderPrinted. In that case startPartB stays at the row where this line's
                    // dates begin. LineHeaderPrinted is never cleared here, so at most one heading
                    // is drawn per run of this method.
                    if (!LineHeaderPrinted && !HeaderPrinted)
                    {
                        if (mImageHeight > 10)
                        {
                            //just to separate the segments a bit
                            mImageHeight += 10;
                        }
                        oPrinter.DrawString("Claim Line " + linePos.ToString() + ": Additional Dates", HeaderFont, BlackBrush, 21, mImageHeight);
                        mImageHeight += 5;
                        startPartB = mImageHeight;
                        LineHeaderPrinted = true;
                    }
                    // Same two-column scheme as the claim block, shifted right: labels at 21 and
                    // 111, dates at 76 and 166.
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.DTPCode, arr.SubValue(1, linePos, i).StringValue), LabelFont, PaintBrush, 21 + ((q + 1) % 2) * 90, mImageHeight);
                    oPrinter.DrawString(StringFunc.DateFormat(arr.SubValue(3, linePos, i).StringValue, arr.SubValue(2, linePos, i).StringValue), DataFont, BlackBrush, 76 + ((q + 1) % 2) * 90, mImageHeight);

                    if (((q + 1) % 2) == 1)
                    {
                        mImageHeight += 5;
                    }
                }
                // Finishes a half-filled last row when the line has an odd number of dates.
                if (((q + 1) % 2) == 0 && q > 0)
                {
                    //skip row if we have an odd number of codes printed on the last row
                    mImageHeight += 5;
                }

                if (mImageHeight > startPartB)
                {
                    // A narrow box from 5 to 20 holds the "Line n" label, and a wide box from 20
                    // to 200 holds the dates. Both are as tall as the rows drawn.
                    oPrinter.DrawString("Line " + linePos.ToString(), LabelFont, PaintBrush, 9, startPartB);
                    oPrinter.DrawRectangle(DrawPen, 5, startPartB, 15, mImageHeight - startPartB);
                    oPrinter.DrawRectangle(DrawPen, 20, startPartB, 180, mImageHeight - startPartB);
                }

            }
            return true;
        }
    }
}
