/*
 * Draws the "Additional Amounts" blocks: PaintClaim lays out claim-level amount qualifiers (field
 * 132) with their amounts (field 133) in two columns, and PaintLines does the same for each claim
 * line from fields 309 and 310. Both move the running vertical cursor mImageHeight by 5 per row.
 * Both return false once CheckForNewPage has reset the cursor for a new page. PaintLines then
 * resumes at _startPosition on its next call, while PaintClaim starts again from the first amount.
 */
using System;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    public class AMT : AddISegmentWithLines
    {
        public AMT(AddIform frm) : base(frm)
        { }
        public override bool PaintClaim()
        {
            // Qualifiers listed here are drawn in the claim header, so they are skipped below. The
            // test is a substring search, so any code contained in this string, and an empty code,
            // is skipped. For an unlisted claim type the string stays empty, and only empty codes
            // are skipped.
            string skipAmounts = "";
            switch (addIform.ClaimType)
            {
                case "P":
                    skipAmounts = "D";
                    break;
                case "I":
                case "R":
                    skipAmounts = "C5";
                    break;
                case "D":
                    skipAmounts = "D";
                    break;
            }

            // k counts the amounts actually drawn and picks the column: (k + 1) % 2 is 0 for odd k
            // (left column, x 8 and 65) and 1 for even k (right column, 100 further along).
            int k = 0;
            // startPartB keeps the starting cursor, so the header is drawn only before the first
            // printed amount and the box only when something was printed.
            int startPartB = mImageHeight;
            int boxTop = startPartB;
            for (int i = 1; i <= Claim.Field(132).count; i++)
            {
                //these are printed in the header
                if (skipAmounts.IndexOf(Claim.Value(132, i).StringValue) >= 0)
                {
                    continue;
                }

                k++;

                if (mImageHeight == startPartB)
                {
                    // Reserves room for the header plus one row per pair of amounts. For example,
                    // 6 amounts need 15 + 3 * 5 = 30; from a cursor of 230 that reaches 260, which
                    // exceeds 255, so the cursor resets to 10 and false is returned before
                    // anything is drawn.
                    if (CheckForNewPage((15 + ((Claim.Field(132).count / 2) * 5))))
                    {
                        return false;
                    }
                    if (mImageHeight > 10)
                    {
                        //just to separate the segments a bit
                        mImageHeight += 10;
                    }
                    oPrinter.DrawString("Claim: Additional Amounts", HeaderFont, BlackBrush, 8, mImageHeight);
                    mImageHeight += 5;
                    // The box starts below the header text.
                    boxTop = mImageHeight;
                    HeaderPrinted = true;
                }

                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.AmountQualifierCode, Claim.Value(132, i).StringValue), LabelFont, PaintBrush, 8 + ((k + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2", 133, i)), DataFont, BlackBrush, 65 + ((k + 1) % 2) * 100, mImageHeight);

                // After the right-hand entry (even k) the row is full, so the cursor drops 5.
                if (((k + 1) % 2) == 1)
                {
                    mImageHeight += 5;
                }

            }
            // Trace with 3 printed amounts: k=1 goes left, k=2 goes right and then +5, k=3 goes
            // left. k ends odd, so the half-filled row gets its own +5, making 10 in all.
            if (((k + 1) % 2) == 0 && k > 0)
            {
                //skip row if we have an odd number of codes printed on the last row
                mImageHeight += 5;
            }

            // The frame is drawn only if some amount moved the cursor, so a claim whose amounts
            // were all skipped leaves no header or empty box.
            if (mImageHeight > startPartB)
            {
                oPrinter.DrawRectangle(DrawPen, 5, boxTop, 195, mImageHeight - boxTop);
            }

            return true;
        }

        public override bool PaintLines()
        {
            // With no line-level amount qualifiers there is nothing to draw.
            if (string.IsNullOrEmpty(Claim.Field(309).StringValue))
            {
                return true;
            }

            // _startPosition carries over between calls, so after a page break the loop resumes at
            // the claim line that did not fit instead of redrawing earlier lines.
            for (int linePos = _startPosition; linePos <= addIform.LineCount; linePos++)
            {
                // The fit check is per claim line and counts skipped codes too. On failure
                // _startPosition still points at this line, so the next call draws it whole on the
                // new page.
                if (CheckForNewPage((15 + ((Claim.Value(309, linePos).count / 2) * 5))))
                {
                    return false;
                }
                int startPartB = mImageHeight;
                int k = 0;
                for (int i = 1; i <= Claim.Value(309, linePos).count; i++)
                {
                    //these segments are used in other parts of print drive
                    if ("AAE".IndexOf(Claim.SubValue(309, linePos, i).StringValue) >= 0)
                    {
                        continue;
                    }
                    k++;

                    // The line-level header appears once, and not at all when HeaderPrinted is
                    // already set. startPartB moves below the header so the line boxes exclude it.
                    if (!LineHeaderPrinted && !HeaderPrinted)
                    {
                        if (mImageHeight > 10)
                        {
                            //just to separate the segments a bit
                            mImageHeight += 10;
                        }
                        oPrinter.DrawString("Claim Lines: Additional Amounts", HeaderFont, BlackBrush, 21, mImageHeight);
                        mImageHeight += 5;
                        LineHeaderPrinted = true;
                        startPartB = mImageHeight;
                    }

                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.AmountQualifierCode, Claim.SubValue(309, linePos, i).StringValue),
                        LabelFont, PaintBrush, 21 + ((k + 1) % 2) * 90, mImageHeight);
                    oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2", 310, linePos, i)), DataFont, BlackBrush, 76 + ((k + 1) % 2) * 90, mImageHeight);

                    if (((k + 1) % 2) == 1)
                    {
                        mImageHeight += 5;
                    }

                }
                if (((k + 1) % 2) == 0 && k > 0)
                {
                    //skip row if we have an odd number of codes printed on the last row
                    mImageHeight += 5;
                }

                // Each printed line gets a 15-wide cell at x 5 holding "Line n", beside a 180-wide
                // cell with its amounts; both run from startPartB down to the cursor.
                if (mImageHeight > startPartB)
                {
                    oPrinter.DrawString("Line " + linePos.ToString(), LabelFont, PaintBrush, 9, startPartB);
                    oPrinter.DrawRectangle(DrawPen, 5, startPartB, 15, mImageHeight - startPartB);
                    oPrinter.DrawRectangle(DrawPen, 20, startPartB, 180, mImageHeight - startPartB);
                }

                // Marks this line finished so a later call continues with the next one.
                _startPosition = linePos + 1;
            }
            return true;
        }
    }
}
