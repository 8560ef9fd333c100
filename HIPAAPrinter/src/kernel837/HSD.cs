/*
 * Prints a claim's health care services delivery data in two sections: one for the claim and one
 * for each service line, with every row drawn inside a border. PaintClaim reads field 144 and
 * PaintLines reads field 341. Each copies its field into a new DynamicArray as field 1. Each
 * method returns false when CheckForNewPage reports that the page is full, and true when nothing
 * is left to print, so a caller can call it again on a new page. Resume points are kept in
 * _startHeaderPosition for claim entries and in the inherited _startPosition for service lines.
 * HeaderPrinted, set by PaintClaim, changes the spacing that PaintLines uses.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    public class HSD : AddISegmentWithLines
    {
        /// <summary>
        /// Next claim-level entry (value of field 144) to print. It is kept between calls so that
        /// printing after a page break resumes after the last entry drawn.
        /// </summary>
        public int _startHeaderPosition;
        public HSD(AddIform frm):base(frm)
        {
            _startHeaderPosition = 1;
        }

        /// <summary>
        /// Each value of field 144 is one entry. Its subvalues hold the visit count (2), the
        /// frequency number and unit code (4 and 3), the duration number and code (6 and 5), the
        /// pattern code (7) and the time code (8).
        /// </summary>
        public override bool PaintClaim()
        {
            var oSegment = new DynamicArray();
            oSegment.Field(1).StringValue = Claim.Field(144).StringValue;
            // An empty field 144 means there is no claim-level section, and true reports it as
            // finished.
            if (string.IsNullOrEmpty(oSegment.Field(1).StringValue))
            {
                return true;
            }

            // Needs 25 units free before starting. Returning false leaves _startHeaderPosition
            // unchanged, so the next call starts again from the same entry.
            if (CheckForNewPage(25))
            {
                return false;
            }

            // Adds a 10-unit gap from earlier content, which is skipped when printing is still at
            // the top of the page.
            if (mImageHeight > 10)
            {
                mImageHeight += 10;
            }

            // HeaderPrinted keeps the title from repeating on a continuation page. PaintLines also
            // reads it.
            if (!HeaderPrinted)
            {
                oPrinter.DrawString("Health Care Services Delivery:", HeaderFont, BlackBrush, 8f, mImageHeight);
                mImageHeight += 5;
                HeaderPrinted = true;
            }
            
            // headerCount runs over the values of field 1. With three entries and a break after
            // the second, the next call prints only entry 3.
            for (int headerCount = _startHeaderPosition; headerCount <= oSegment.Field(1).count; headerCount++)
            {
                // Each entry wants 10 units. Returning here keeps the entry for the next page.
                if (CheckForNewPage(10))
                {
                    return false;
                }
                
                // top marks where this entry's border begins.
                int top = mImageHeight;
                if (!string.IsNullOrEmpty(oSegment.SubValue(1,headerCount, 2)))
                {
                    oPrinter.DrawString("Visit(s)", LabelFont, PaintBrush, 15f, mImageHeight);
                    // The count is drawn at x 8, to the left of its label at x 15.
                    oPrinter.DrawString(oSegment.SubValue(1,headerCount,2).StringValue, DataFont, BlackBrush, 8f, mImageHeight);
                }
                
                // Frequency text is drawn only when the number in subvalue 4 exists. The unit code
                // in subvalue 3 maps to a word, and unknown codes leave the word blank.
                if (!string.IsNullOrEmpty(oSegment.SubValue(1,headerCount,4).StringValue))
                {
                    oPrinter.DrawString("per every", LabelFont,PaintBrush, 45f, mImageHeight);
                    string temp = "";
                    switch (oSegment.SubValue(1,headerCount,3).StringValue)
                    {
                        case "DA":
                            temp = "Days";
                            break;
                        case "MO":
                            temp = "Months";
                            break;
                        case "Q1":
                            temp = "Quarter";
                            break;
                        case "WK":
                            temp = "Week";
                            break;
                    }
                    // The padding spaces place the unit word after the number on the same row,
                    // past the "per every" label.
                    oPrinter.DrawString(oSegment.SubValue(1,headerCount,4).StringValue + "                        " + temp,DataFont,BlackBrush, 40f, mImageHeight);
                }

                
                // Duration needs subvalue 6. The unit code in subvalue 5 then decides whether
                // anything prints.
                if (!string.IsNullOrEmpty(oSegment.SubValue(1,headerCount,6).StringValue))
                {
                    string strTemp = "";
                    switch (oSegment.SubValue(1,headerCount,5).StringValue)
                    {
                        case "6":
                            strTemp = "Hours";
                            break;
                        case "7":
                            strTemp = "Days";
                            break;
                        case "21":
                            strTemp = "Years ";
                            break;
                        case "26":
                            strTemp = "Episode";
                            break;
                        case "27":
                            strTemp = "Visit";
                            break;
                        case "34":
                            strTemp = "Month";
                            break;
                        case "35":
                            strTemp = "Weeks";
                            break;
                    }

                    // With an unknown duration code, neither the "for" label nor the number is
                    // drawn.
                    if (!string.IsNullOrEmpty(strTemp))
                    {
                        oPrinter.DrawString("for", LabelFont, PaintBrush, 75f, mImageHeight);
                        oPrinter.DrawString(oSegment.SubValue(1, headerCount, 6).StringValue + " " + strTemp, DataFont, BlackBrush, 90f, mImageHeight);
                    }
                    
                }

                // The first row takes 5 units if any of subvalues 2, 4 or 6 is present, even when
                // an unknown duration code left that row blank.
                if (!string.IsNullOrEmpty(oSegment.SubValue(1,headerCount,2).StringValue) || !string.IsNullOrEmpty(oSegment.SubValue(1,headerCount,4).StringValue) || !string.IsNullOrEmpty(oSegment.SubValue(1,headerCount,6).StringValue))
                {
                    mImageHeight += 5;
                }

                // The pattern row is a second row under the first, drawn only when subvalue 7
                // holds a pattern code.
                if (!string.IsNullOrEmpty(oSegment.SubValue(1,headerCount,7).StringValue))
                {
                    oPrinter.DrawString("Pattern: ", LabelFont, PaintBrush, 8f, mImageHeight);
                    oPrinter.DrawString("Time: ", LabelFont, PaintBrush, 166f, mImageHeight);
                    // The pattern code is shown through a PatternCode dictionary lookup.
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PatternCode, oSegment.SubValue(1,headerCount,7).StringValue), DataFont, BlackBrush, 20f, mImageHeight);
                    string temp = "";
                    // Time codes outside this set print as an empty string.
                    switch (oSegment.SubValue(1,headerCount,8).StringValue)
                    {
                        case "A":
                            temp = "1st Shift";
                            break;
                        case "B":
                            temp = "2nd Shift";
                            break;
                        case "C":
                            temp = "3rd Shift";
                            break;
                        case "D":
                            temp = "A.M.";
                            break;
                        case "E":
                            temp = "P.M.";
                            break;
                        case "F":
                            temp = "As Directed";
                            break;
                        case "G":
                            temp = "Any Shift";
                            break;
                        case "Y":
                            temp = "None";
                            break;
                    }

                    oPrinter.DrawString(temp, DataFont, BlackBrush, 176f, mImageHeight);
                    mImageHeight += 5;
                }
                
                // The border height is the rows added since top. An entry with visits and a
                // pattern is 10 units tall, and one with neither gives a zero-height border.
                oPrinter.DrawRectangle(DrawPen,5f,top,195f,(mImageHeight - top));
                // Set after each entry, so a page break on the next entry does not repeat this
                // one.
                _startHeaderPosition = headerCount + 1;
            }
            return true;
        }

        /// <summary>
        /// Each value of field 341 is one service line. Each of its text values is an entry using
        /// the claim entries' subvalue layout from 2 to 8, with a qualifier in subvalue 1.
        /// </summary>
        public override bool PaintLines()
        {
            var oSegment = new DynamicArray();
            oSegment.Field(1).StringValue = Claim.Field(341).StringValue;
            if (string.IsNullOrEmpty(oSegment.Field(1).StringValue))
            {
                return true;
            }

            // Needs 25 units free before the section starts. Returning false leaves _startPosition
            // unchanged.
            if (CheckForNewPage(25))
            {
                return false;
            }
            
            // The 10-unit gap is added only when the claim-level header was not printed, so this
            // section follows directly under the claim section.
            if ((mImageHeight > 10) && (!HeaderPrinted))
            {
                mImageHeight += 10;
            }
            // The title is drawn on every call that gets this far, including on continuation
            // pages.
            oPrinter.DrawString("Line Level - Services Delivery:",HeaderFont, BlackBrush,18f, mImageHeight);
            mImageHeight += 5;
            
            // Lines run from _startPosition to the form's line count, whether or not they carry
            // data.
            for (int lineCont = _startPosition; lineCont <= addIform.LineCount; lineCont++)
            {
                int top = mImageHeight;

                // Space is checked once per line for 15 units, not once per entry, so all entries
                // of the line are then drawn on this page.
                if (CheckForNewPage(15))
                {
                    return false;
                }

                // loopCount walks the entries of this service line.
                for (int loopCount = 1; loopCount <= oSegment.Value(1, lineCont).count; loopCount++)
                {
                    // Visit, frequency and duration text is printed only for entries qualified
                    // "VS".
                    if (oSegment.TextValue(1, lineCont, loopCount, 1).StringValue == "VS")
                    {
                        oPrinter.DrawString("Visits per every", LabelFont, PaintBrush, 27f,mImageHeight);
                        // The count is drawn at x 21, to the left of the "Visits per every" label
                        // at x 27.
                        oPrinter.DrawString(oSegment.TextValue(1,lineCont,loopCount,2).StringValue,DataFont,BlackBrush, 21f, mImageHeight);
                        string repeatedTemp = "";
                        switch (oSegment.TextValue(1,lineCont,loopCount,3).StringValue)
                        {
                            case "DA":
                                repeatedTemp = "Days";
                                break;
                            case "MO":
                                repeatedTemp = "Months";
                                break;
                            case "Q1":
                                repeatedTemp = "Quarter";
                                break;
                            case "WK":
                                repeatedTemp = "Week";
                                break;
                        }
                        oPrinter.DrawString(oSegment.TextValue(1,lineCont,loopCount,4).StringValue + " " + repeatedTemp, DataFont, BlackBrush, 52f, mImageHeight);
                        repeatedTemp = "";
                        switch (oSegment.TextValue(1,lineCont,loopCount,5).StringValue)
                        {
                            case "6":
                                repeatedTemp = "Hours";
                                break;
                            case "7":
                                repeatedTemp = "Days";
                                break;
                            case "21":
                                repeatedTemp = "Years ";
                                break;
                            case "26":
                                repeatedTemp = "Episode";
                                break;
                            case "27":
                                repeatedTemp = "Visit";
                                break;
                            case "34":
                                repeatedTemp = "Month";
                                break;
                            case "35":
                                repeatedTemp = "Weeks";
                                break;
                        }
                        // With an unknown duration code, the "for" label and number are left out.
                        if (!string.IsNullOrEmpty(repeatedTemp))
                        {
                            oPrinter.DrawString("for", LabelFont, PaintBrush, 90f,mImageHeight);
                            oPrinter.DrawString(oSegment.TextValue(1,lineCont,loopCount,6).StringValue + " " + repeatedTemp, DataFont, BlackBrush, 105f, mImageHeight);
                        }
                        
                        // A VS entry always advances 5 units, even when its duration is blank.
                        mImageHeight += 5;

                    }

                    // The pattern and time row is drawn whether or not the entry is a VS entry.
                    if (!string.IsNullOrEmpty(oSegment.TextValue(1,lineCont,loopCount,7).StringValue))
                    {
                        oPrinter.DrawString("Pattern: ", LabelFont, PaintBrush, 21f, mImageHeight);
                        oPrinter.DrawString("Time: ",LabelFont, PaintBrush, 166f, mImageHeight);
                        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PatternCode, oSegment.TextValue(1,lineCont,loopCount,7).StringValue), DataFont, BlackBrush, 33f, mImageHeight);
                        var nTemp = "";
                        switch (oSegment.TextValue(1,lineCont,loopCount,8).StringValue)
                        {
                            case "A":
                                nTemp = "1st Shift";
                                break;
                            case "B":
                                nTemp = "2nd Shift";
                                break;
                            case "C":
                                nTemp = "3rd Shift";
                                break;
                            case "D":
                                nTemp = "A.M.";
                                break;
                            case "E":
                                nTemp = "P.M.";
                                break;
                            case "F":
                                nTemp = "As Directed";
                                break;
                            case "G":
                                nTemp = "Any Shift";
                                break;
                            case "Y":
                                nTemp = "None";
                                break;
                        }
                        oPrinter.DrawString(nTemp, DataFont, BlackBrush, 176f, mImageHeight);
                        mImageHeight += 5;
                    }
                    // Drawn from the line's top after each entry, so the last drawing covers all
                    // of the line's entries.
                    oPrinter.DrawRectangle(DrawPen, 20f, top, 180f, (mImageHeight - top));
                }

                // Lines with no entries get no left box or label and take no height.
                if (oSegment.Value(1,lineCont).count > 0)
                {
                    oPrinter.DrawRectangle(DrawPen, 5f, top, 15f, (mImageHeight - top));
                    oPrinter.DrawString("Line " + lineCont, LabelFont, PaintBrush, 8f, top);
                }
                // Advancing once per line means a page break resumes at the next line and never
                // inside one.
                _startPosition = lineCont + 1;
            }
            return true;
        }
    }
}
