/*
 * Prints additional dates for the claim and then for each service line, two entries to a 5-unit
 * row inside framed boxes. Each qualifier becomes text through the DTPCode dictionary and each
 * date goes through DateFormat. Both methods first copy the entries they keep into a fresh
 * DynamicArray, so filtered-out entries leave no holes. They then reserve page room for the whole
 * block before drawing. They move the shared mImageHeight cursor and return false when
 * CheckForNewPage reports the page full. HeaderPrinted from the claim part stops PaintLines from
 * drawing its own header.
 */
using System;
using DynamicArrayNamespace;
using System.Drawing;
using static HIPAAUtilities.DictionariesMethods;
using static HIPAAUtilities.StringFunc;
using static HIPAAClaimMaster.Classes.AddISegments.AddISegment;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class DTP : AddISegmentWithLines
    {
        public DTP(AddIform frm) : base(frm)
        {
        }

        protected override bool PaintClaim()
        {
            // Field 122 holds the qualifiers, and 123 and 124 hold the values passed to
            // DateFormat. An empty field needs no page room and is reported as done.
            int count = Claim.Field(122).count;
            if (count == 0)
            {
                // No loops to report, but success
                return true;
            }
            // These are the qualifiers to leave out for this claim type; a qualifier is dropped
            // when it appears anywhere in s.
            string s = "notFound";
            switch (addIform.ClaimType)
            {
                case "P":
                    s = "431 435 096 297 296";
                    break;
                case "I" or "R":
                    s = "096 434 435";
                    break;
                case "D":
                    s = "452";
                    break;
            }
            // tempArray holds the kept entries packed at positions 1..kept: field 1 the qualifier,
            // field 2 the value from 123 and field 3 the value from 124. For example, with
            // qualifiers 431, 454 and 096 on a P claim, only 454 is kept, at position 1.
            DynamicArray tempArray = new DynamicArray();
            //Remove data not supposed to be on the claim
            int kept = 0;
            for (int i = 1; i <= count; i++)
            {
                if (s.IndexOf(Claim.Value(122, i).StringValue) < 0)
                {
                    kept++;
                    tempArray.Value(1, kept).StringValue = Claim.Value(122, i).StringValue;
                    tempArray.Value(2, kept).StringValue = Claim.Value(123, i).StringValue;
                    tempArray.Value(3, kept).StringValue = Claim.Value(124, i).StringValue;
                }
            }
            // A claim whose dates are all excluded also reports success without drawing anything.
            count = kept;
            if (count == 0)
            {
                // None of this data is supposed to be on the form
                return true;
            }
            // The request is the header and gap (15) plus one 5-unit row per pair, counting a
            // half-filled row as a full one. For example, 5 dates ask for 15 + 3*5 = 30.
            if (CheckForNewPage(15 + ((count + 1) / 2 * 5)))
            {
                return false;
            }
            // startLine is moved to the header's position when the header is drawn. The box below
            // is therefore measured from the header row, whether or not the 10-unit gap was added.
            int startLine = mImageHeight;
            int col = 0;
            for (int i = 1; i <= count; i++)
            {
                col += 1;
                if (mImageHeight == startLine)
                {
                    if (mImageHeight > 10)
                    {
                        mImageHeight += 10;
                    }
                    oPrinter.DrawString("Claim: Additional Dates", HeaderFont, Brushes.Black, 8, mImageHeight);
                    startLine = mImageHeight;
                    mImageHeight += 5;
                    HeaderPrinted = true;
                }

                // Odd col values print in the left column (label at 8, date at 65) and even ones
                // in the right (108 and 165). DateFormat receives the field-3 value first and the
                // field-2 value second.
                oPrinter.DrawString(RefLookUpInDict(Dictionaries.DTPCode, tempArray.Value(1, i).StringValue), LabelFont, PaintBrush, 8 + ((col + 1) % 2 * 100), mImageHeight);
                oPrinter.DrawString(HIPAAUtilities.StringFunc.DateFormat(tempArray.Value(3, i).StringValue, tempArray.Value(2, i).StringValue), DataFont, Brushes.Black, 65 + ((col + 1) % 2 * 100), mImageHeight);
                if ((col + 1) % 2 == 1)
                {
                    mImageHeight += 5;
                }
            }

            // This closes a half-filled last row: 3 dates fill one row and add 5 here, for 10
            // units below the header.
            if ((col + 1) % 2 == 0 && col > 0)
            {
                mImageHeight += 5;
            }

            if (mImageHeight > startLine)
            {
                // The box starts 5 units below startLine, under the header text, and runs down to
                // the cursor.
                oPrinter.DrawRectangle(DrawPen, 5, startLine + 5, 195, mImageHeight - startLine - 5);
            }

            return true;
        }

        protected override bool PaintLines()
        {
            // Field 306 holds the per-line qualifiers, and 307 and 308 hold their values. An empty
            // field means there are no line dates.
            if (string.IsNullOrEmpty(Claim.Field(306).StringValue))
            {
                return true;
            }
            for (int lineCount = _startPosition; lineCount <= addIform.LineCount; lineCount++)
            {
                // Lines with no qualifiers are skipped without any drawing or page check.
                int count = Claim.Value(306, lineCount).count;
                if (count != 0)
                {
                    // Kept entries for this line are packed into a fresh array at sub-positions
                    // 1..kept under the same line index, so each line starts from an empty array.
                    DynamicArray tempArray = new DynamicArray();
                    int kept = 0;
                    for (int i = 1; i <= count; i++)
                    {
                        // Qualifiers found within "472", the empty qualifier included, are
                        // dropped.
                        if ("472".IndexOf(Claim.SubValue(306, lineCount, i).StringValue) < 0)
                        {
                            kept++;
                            tempArray.SubValue(1, lineCount, kept).StringValue = Claim.SubValue(306, lineCount, i).StringValue;
                            tempArray.SubValue(2, lineCount, kept).StringValue = Claim.SubValue(307, lineCount, i).StringValue;
                            tempArray.SubValue(3, lineCount, kept).StringValue = Claim.SubValue(308, lineCount, i).StringValue;
                        }
                    }
                    count = kept;
                    if (count != 0)
                    {
                        // Rows are rounded up here: 3 kept dates ask for 15 + 2*5 = 25. On a full
                        // page _startPosition is set to this line, so the next call starts with
                        // it.
                        if (CheckForNewPage(15 + ((count + 1) / 2 * 5)))
                        {
                            _startPosition = lineCount;

                            return false;
                        }
                        int col = 0;
                        int startLine = mImageHeight;
                        for (int i = 1; i <= count; i++)
                        {
                            col += 1;
                            // The header is drawn once, and only if the claim part printed none.
                            // startLine is then placed below it, so the line boxes leave the
                            // header out.
                            if (!LineHeaderPrinted && !HeaderPrinted)
                            {
                                //There were not additional dates specified for the claim, so put the blank line now.
                                if (mImageHeight > 10)
                                {
                                    mImageHeight += 10;
                                }
                                oPrinter.DrawString("Claim Line " + lineCount.ToString() + ": Additional Dates", HeaderFont, Brushes.Black, 21, mImageHeight);
                                mImageHeight += 5;
                                startLine = mImageHeight;
                                LineHeaderPrinted = true;
                            }

                            oPrinter.DrawString(RefLookUpInDict(Dictionaries.DTPCode, tempArray.SubValue(1, lineCount, i).StringValue), LabelFont, PaintBrush, 21 + ((col + 1) % 2 * 90), mImageHeight);
                            oPrinter.DrawString(HIPAAUtilities.StringFunc.DateFormat(tempArray.SubValue(3, lineCount, i).StringValue, tempArray.SubValue(2, lineCount, i).StringValue), DataFont, Brushes.Black, 76 + ((col + 1) % 2 * 90), mImageHeight);
                            if ((col + 1) % 2 == 1)
                            {
                                mImageHeight += 5;
                            }
                        }
                        if ((col + 1) % 2 == 0 && col > 0)
                        {
                            mImageHeight += 5;
                        }
                        // Two boxes span this line's rows: a 15-wide box on the left holding "Line
                        // N", and a 180-wide box on the right around its dates.
                        if (mImageHeight > startLine)
                        {
                            oPrinter.DrawString("Line " + lineCount.ToString(), LabelFont, PaintBrush, 9, startLine);
                            oPrinter.DrawRectangle(DrawPen, 5, startLine, 15, mImageHeight - startLine);
                            oPrinter.DrawRectangle(DrawPen, 20, startLine, 180, mImageHeight - startLine);
                        }
                    }
                }
            }

            return true;
        }
    }
}
