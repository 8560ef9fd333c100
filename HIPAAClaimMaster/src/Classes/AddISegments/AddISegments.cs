/*
 * Draws claim sections onto a printed form: each class overrides _Paint to draw one block of claim
 * data, read by field number from Claim, at the shared vertical cursor mImageHeight, and then
 * moves that cursor down. Most blocks skip themselves and return true when their fields are empty.
 * Most then ask CheckForNewPage for the height they need and return false, before drawing
 * anything, when it reports true. Values are laid out in 5-unit rows inside a frame 195 units
 * wide, starting at x 5. AddISegmentWithLines splits a segment into a claim part and a per-line
 * part, with flags that let a repeated _Paint call resume where the last call stopped.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using HIPAAsuiteSettings;
using HIPAAUtilities;
using ReportsAndForms;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    /// <summary>
    /// Prints the quantity fields 200 to 203 in two columns, skipping empty ones.
    /// </summary>
    class QTY : AddISegment
    {
        public QTY(AddIform frm) : base(frm) { }

        /// <summary>
        /// idx counts only the filled fields, so the columns fill with no gaps. Odd idx goes in the
        /// left column (x 8) and even idx in the right column (x 108), and the row advances after
        /// each right-column entry. For example, with only fields 201 and 203 filled, 201 goes left
        /// and 203 goes right on the same row.
        /// </summary>
        protected override bool _Paint()
        {
            // ub92 doesn't use this
            if (addIform.StrFormToPrint == "UB92")
            {
                // Returning true marks the segment as done, so the UB92 form prints no block here
                // at all.
                return true;
            }

            // oldHeight tells whether the header has been drawn yet: the cursor leaves this value
            // only once the first filled field prints the header.
            int oldHeight = mImageHeight;
            int startHeight = mImageHeight;
            int idx = 0;
            for (int i = 200; i <= 203; i++)
            {
                if (!string.IsNullOrEmpty(Claim.Field(i).StringValue))
                {
                    idx++;
                    if (mImageHeight == oldHeight)
                    {
                        // The page check runs just once, before the header. It reserves 15 plus 5
                        // for every two entries of field 132.
                        if (CheckForNewPage(15 + Claim.Field(132).count / 2 * 5)) return false;
                        // Adds a 10-unit gap above the block, except when the cursor is still at
                        // 10 or less, near the top of the page.
                        if (mImageHeight > 10) mImageHeight += 10;
                        oPrinter.DrawString("Claim Quantity", HeaderFont, Brushes.Black, 8, mImageHeight);
                        mImageHeight += 5;
                        // startHeight is where the frame drawn at the end begins, just below the
                        // header.
                        startHeight = mImageHeight;
                    }
                    string des = "";
                    switch (i)
                    {
                        case 200: des = "Covered Days"; break;
                        case 201: des = "Coinsurance Days"; break;
                        case 202: des = "Lifetime Reserve Days"; break;
                        case 203: des = "Non-Covered Days"; break;
                    }
                    // (idx + 1) % 2 is 0 for odd idx and 1 for even idx, so it picks the column
                    // offset of 0 or 100.
                    oPrinter.DrawString(des, LabelFont, PaintBrush, 8 + (idx + 1) % 2 * 100, mImageHeight);
                    oPrinter.DrawString(Claim.Field(i).StringValue, DataFont, Brushes.Black, 65 + (idx + 1) % 2 * 100, mImageHeight);
                    if ((idx + 1) % 2 == 1) mImageHeight += 5;
                }
            }
            // An odd final idx means the last entry was left alone in the left column, and its row
            // has not been closed yet.
            if ((idx + 1) % 2 == 0 && idx > 0) mImageHeight += 5;
            // Draws the frame only if at least one row was printed.
            if (mImageHeight > oldHeight) oPrinter.DrawRectangle(DrawPen, 5, startHeight, 195, mImageHeight - startHeight);
            return true;
        }
    }

    /// <summary>
    /// Prints the home health care block from the values of field 147 as a fixed grid of three
    /// columns and seven rows.
    /// </summary>
    class CR6 : AddISegment
    {
        public CR6(AddIform frm) : base(frm) { }
        protected override bool _Paint()
        {
            // Field 147 has no values, so the block is skipped.
            if (Claim.Field(147).count == 0) return true;
            // Reserves 40: 5 for the header and 35 for the seven 5-unit rows.
            if (CheckForNewPage(40)) return false;
            if (mImageHeight > 10) mImageHeight += 10;
            oPrinter.DrawString("Home Health Care Information:", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            // The labels sit at offsets 0 to 30 below the cursor, and CR6Data fills the values
            // into the same rows. CR6Data must run before the cursor moves, because both use
            // mImageHeight as the top of the grid.
            oPrinter.DrawString("Prognosis: ", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("Service Date From: ", LabelFont, PaintBrush, 70, mImageHeight);
            oPrinter.DrawString("Certification Period: ", LabelFont, PaintBrush, 130, mImageHeight);
            oPrinter.DrawString("Diagnosis Date: ", LabelFont, PaintBrush, 8, mImageHeight + 5);
            oPrinter.DrawString("Facility Indicator: ", LabelFont, PaintBrush, 70, mImageHeight + 5);
            oPrinter.DrawString("Coverage Indicator: ", LabelFont, PaintBrush, 130, mImageHeight + 5);
            oPrinter.DrawString("Certification Type: ", LabelFont, PaintBrush, 8, mImageHeight + 10);
            oPrinter.DrawString("Surgery Date: ", LabelFont, PaintBrush, 70, mImageHeight + 10);
            oPrinter.DrawString("Product ID: ", LabelFont, PaintBrush, 130, mImageHeight + 10);
            oPrinter.DrawString("Procedure Code: ", LabelFont, PaintBrush, 8, mImageHeight + 15);
            oPrinter.DrawString("Order Date: ", LabelFont, PaintBrush, 70, mImageHeight + 15);
            oPrinter.DrawString("Last Visit Date: ", LabelFont, PaintBrush, 130, mImageHeight + 15);
            oPrinter.DrawString("Contact Date: ", LabelFont, PaintBrush, 8, mImageHeight + 20);
            oPrinter.DrawString("Admission Date: ", LabelFont, PaintBrush, 70, mImageHeight + 20);
            oPrinter.DrawString("Patient Location: ", LabelFont, PaintBrush, 130, mImageHeight + 20);
            oPrinter.DrawString("Diagnosis Date1: ", LabelFont, PaintBrush, 8, mImageHeight + 25);
            oPrinter.DrawString("Diagnosis Date2: ", LabelFont, PaintBrush, 70, mImageHeight + 25);
            oPrinter.DrawString("Diagnosis Date3: ", LabelFont, PaintBrush, 130, mImageHeight + 25);
            oPrinter.DrawString("Diagnosis Date4: ", LabelFont, PaintBrush, 8, mImageHeight + 30);
            CR6Data();
            // The 35-unit frame encloses all seven rows. The cursor then moves past the grid.
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 35);
            mImageHeight += 35;
            return true;
        }

        /// <summary>
        /// Draws each value of field 147 beside its label, at the label's row offset and at a fixed
        /// x. Dates pass through StringFunc.DateFormat with a "D8" or "RD8" qualifier, and codes
        /// are turned into text through dictionary lookups.
        /// </summary>
        private void CR6Data()
        {
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PrognosisCode, Claim.Value(147, 1).StringValue), DataFont, Brushes.Black, 26, mImageHeight);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 2).StringValue, "D8"), DataFont, Brushes.Black, 100, mImageHeight);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 4).StringValue, "RD8"), DataFont, Brushes.Black, 160, mImageHeight);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 5).StringValue, "D8"), DataFont, Brushes.Black, 33, mImageHeight + 5);
            // Values 6, 7 and 10 print text only for the codes listed, so any other code leaves
            // that spot blank.
            switch (Claim.Value(147, 6).StringValue)
            {
                case "Y": oPrinter.DrawString("Yes", DataFont, Brushes.Black, 100, mImageHeight + 5); break;
                case "N": oPrinter.DrawString("No", DataFont, Brushes.Black, 100, mImageHeight + 5); break;
                case "U": oPrinter.DrawString("Unknow", DataFont, Brushes.Black, 100, mImageHeight + 5); break;
            }
            switch (Claim.Value(147, 7).StringValue)
            {
                case "Y": oPrinter.DrawString("Yes", DataFont, Brushes.Black, 160, mImageHeight + 5); break;
                case "N": oPrinter.DrawString("No", DataFont, Brushes.Black, 160, mImageHeight + 5); break;
            }
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.CertificationTypeCode, Claim.Value(147, 8).StringValue), DataFont, Brushes.Black, 37, mImageHeight + 10);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 9).StringValue, "D8"), DataFont, Brushes.Black, 100, mImageHeight + 10);
            switch (Claim.Value(147, 10).StringValue)
            {
                case "HC": oPrinter.DrawString("Health Care Financing Administration (HCPCS)", DataFont, Brushes.Black, 145, mImageHeight + 10); break;
                case "ID": oPrinter.DrawString("International Classification of Disease (ICD)", DataFont, Brushes.Black, 145, mImageHeight + 10); break;
            }
            oPrinter.DrawString(Claim.Value(147, 11).StringValue, DataFont, Brushes.Black, 33, mImageHeight + 15);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 12).StringValue, "D8"), DataFont, Brushes.Black, 86, mImageHeight + 15);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 13).StringValue, "D8"), DataFont, Brushes.Black, 160, mImageHeight + 15);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 14).StringValue, "D8"), DataFont, Brushes.Black, 33, mImageHeight + 20);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 16).StringValue, "D8"), DataFont, Brushes.Black, 100, mImageHeight + 20);
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PatientLocationCode, Claim.Value(147, 17).StringValue), DataFont, Brushes.Black, 160, mImageHeight + 20);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 18).StringValue, "D8"), DataFont, Brushes.Black, 33, mImageHeight + 25);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 19).StringValue, "D8"), DataFont, Brushes.Black, 100, mImageHeight + 25);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 20).StringValue, "D8"), DataFont, Brushes.Black, 160, mImageHeight + 25);
            // Value 21 is drawn only when it is numeric, and it is converted with the "D4/" Oconv
            // pattern.
            if (StringFunc.IsNumeric(Claim.Value(147, 21).StringValue)) oPrinter.DrawString(Claim.Oconv("D4/", 147, 21), DataFont, Brushes.Black, 33, mImageHeight + 30);
        }
    }

    /// <summary>
    /// Lists each value of field 162 on its own framed row, as a tooth number with its looked-up
    /// name and a status.
    /// </summary>
    class DN2 : AddISegment
    {
        public DN2(AddIform frm) : base(frm) { }
        protected override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(162).StringValue)) return true;
            // The gap is added before the page check, so the check works from the shifted cursor.
            // It reserves 5 per tooth plus 5 for the header.
            if (mImageHeight > 10) mImageHeight += 10;
            if (CheckForNewPage(Claim.Field(162).count * 5 + 5)) return false;
            oPrinter.DrawString("Tooth Status", HeaderFont, Brushes.Black, 9, mImageHeight);
            mImageHeight += 5;
            for (int i = 1; i <= Claim.Field(162).count; i++)
            {
                oPrinter.DrawString("Tooth:", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString("Tooth Status:", LabelFont, PaintBrush, 105, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(162, i, 1).StringValue + "  " + DictionariesMethods.RefLookUpInDict(Dictionaries.ToothNumbering, Claim.SubValue(162, i, 1).StringValue), DataFont, Brushes.Black, 20, mImageHeight);
                switch (Claim.SubValue(162, i, 2).StringValue)
                {
                    case "E": oPrinter.DrawString("To be extracted", DataFont, Brushes.Black, 125, mImageHeight); break;
                    case "I": oPrinter.DrawString("Impacted", DataFont, Brushes.Black, 125, mImageHeight); break;
                    case "M": oPrinter.DrawString("Missing", DataFont, Brushes.Black, 125, mImageHeight); break;
                }
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                mImageHeight += 5;
            }
            return true;
        }
    }

    /// <summary>
    /// Prints the entries of field 184 from the 18th on, four cells to a row. It skips the block
    /// when there are fewer than 18 entries.
    /// </summary>
    class AddIDiagnosisCodes : AddISegment
    {
        public AddIDiagnosisCodes(AddIform frm) : base(frm) { }

        protected override bool _Paint()
        {
            int num = Claim.Field(184).count;
            if (num < 18) return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // Worked example: num 26 gives 9 entries, 9 / 4 = 2 rows of 5, plus 5 is 15, and the
            // remainder 1 adds 5 for 20.
            int height = (num - 17) / 4 * 5 + 5;
            if ((num - 17) % 4 != 0) height += 5;
            if (CheckForNewPage(height)) return false;
            oPrinter.DrawString("Additional Diagnosis Codes", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            for (int i = 18; i <= num; i++)
            {
                // (i - 2) % 4 places entry 18 in column 0, 19 in column 1, 20 in column 2, 21 in
                // column 3 and 22 back in column 0.
                int j = (i - 2) % 4;
                oPrinter.DrawRectangle(DrawPen, 5 + j * 48.75f, mImageHeight, 48.75f, 5);
                // The label number is one more than the entry index, so entry 18 is labelled
                // Diagnosis 19.
                oPrinter.DrawString("Diagnosis " + (i + 1) + ":", LabelFont, PaintBrush, 6 + j * 48.75f, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(184, i, 1).StringValue, DataFont, Brushes.Black, 30 + j * 48.75f, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.SubValue(184, i, 2).StringValue)) oPrinter.DrawString(Claim.SubValue(184, i, 2).StringValue, DataFont, Brushes.Black, 45 + j * 48.75f, mImageHeight);
                // After column 3 the cursor moves down and a new row frame is drawn, unless this
                // was the last entry. The cursor is left at the top of the last row.
                if (j % 4 == 3 && i != num)
                {
                    mImageHeight += 5;
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Prints one row with the first principal code from field 185 and the first other code from
    /// field 187.
    /// </summary>
    class AddIAnesthesiaCodes : AddISegment
    {
        public AddIAnesthesiaCodes(AddIform frm) : base(frm) { }

        protected override bool _Paint()
        {
            // The block is skipped only when both fields have no values at all.
            if (Claim.Field(185).count + Claim.Field(187).count < 1) return true;
            if (mImageHeight > 10) mImageHeight += 10;
            if (CheckForNewPage(15)) return false;
            oPrinter.DrawString("Anesthesia Related Procedure Codes", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            // The other code starts at x 6 on its own, or moves to x 103 when a principal code is
            // already in the left half of the row.
            int x = 6;
            if (!string.IsNullOrEmpty(Claim.Field(185).StringValue))
            {
                oPrinter.DrawString("Principal code:", LabelFont, PaintBrush, 6, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(185, 1, 1).StringValue, DataFont, Brushes.Black, 30, mImageHeight);
                x = 103;
            }
            if (!string.IsNullOrEmpty(Claim.Value(187, 1).StringValue))
            {
                oPrinter.DrawString("Other code:", LabelFont, PaintBrush, x, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(187, 1, 1).StringValue, DataFont, Brushes.Black, x + 25, mImageHeight);
            }
            return true;
        }
    }

    /// <summary>
    /// Prints the tail of one of several code lists in framed columns. The list, its first index,
    /// its column count and its title come from _typeOfCodes.
    /// </summary>
    class AddICodes : AddISegment
    {
        private readonly TypeOfHiCodes _typeOfCodes;
        public AddICodes(AddIform frm, TypeOfHiCodes typeOfCodes) : base(frm)
        {
            _typeOfCodes = typeOfCodes;
        }

        protected override bool _Paint()
        {
            int mod = 0, l = 0, l2 = 0;
            string codeName = "";
            // For each type, mod is the number of columns per row, l is the first index shown and
            // l2 is the last. ConditionCodes starts at 12, while ConditionCodesProf shows the same
            // field from 1 under a different title.
            switch (_typeOfCodes)
            {
                case TypeOfHiCodes.ECodes:
                    mod = 4; l = 5;
                    l2 = Claim.Field(182).count;
                    codeName = "Additional E-Codes";
                    break;
                case TypeOfHiCodes.ConditionCodes:
                    mod = 8; l = 12;
                    l2 = Claim.Field(196).count;
                    codeName = "Additional Condition Codes";
                    break;
                case TypeOfHiCodes.ConditionCodesProf:
                    mod = 8; l = 1;
                    l2 = Claim.Field(196).count;
                    codeName = "Condition Codes";
                    break;
                case TypeOfHiCodes.OccurenceCodes:
                    mod = 4; l = 9;
                    l2 = Claim.Field(192).count;
                    codeName = "Additional Occurrence Codes";
                    break;
                case TypeOfHiCodes.OccurenceSpanCodes:
                    mod = 3; l = 5;
                    l2 = Claim.Field(189).count;
                    codeName = "Additional Occurrence Span Codes";
                    break;
                case TypeOfHiCodes.ValueCodes:
                    mod = 4; l = 13;
                    l2 = Claim.Field(194).count;
                    codeName = "Additional Value Codes";
                    break;
            }
            // If the list has fewer entries than the first index shown, there is nothing to print.
            if (l2 < l) return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // Worked example: value codes with 21 entries show 21 - 13 + 1 = 9, 9 / 4 = 2 rows of 5,
            // plus 5 is 15, and the remainder 1 adds 5 for 20.
            int neededHeight = (l2 - l + 1) / mod * 5 + 5;
            if ((l2 - l + 1) % mod != 0) neededHeight += 5;
            if (CheckForNewPage(neededHeight)) return false;

            oPrinter.DrawString(codeName, HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            // The column width divides the 195-unit frame evenly: 48.75 for 4 columns, 65 for 3
            // and 24.375 for 8.
            float rowsWidth = 195f / mod;
            int x = 0;
            int j = 0;
            // codeName is reused from here on to hold each entry's code, since the title has
            // already been drawn.
            for (int i = l; i <= l2; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 5 + j * rowsWidth, mImageHeight, rowsWidth, 5);
                oPrinter.DrawString("Code " + i + ":", LabelFont, PaintBrush, 6 + j * rowsWidth, mImageHeight);
                string str = "";
                switch (_typeOfCodes)
                {
                    case TypeOfHiCodes.ECodes:
                        codeName = Claim.SubValue(182, i, 1).StringValue;
                        str = Claim.SubValue(182, i, 2).StringValue;
                        x = 30;
                        break;
                    case TypeOfHiCodes.ConditionCodes:
                    case TypeOfHiCodes.ConditionCodesProf:
                        codeName = Claim.Value(196, i).StringValue;
                        x = 20;
                        break;
                    case TypeOfHiCodes.OccurenceCodes:
                        codeName = Claim.Value(192, i).StringValue;
                        // Occurrence codes pair a code from field 192 with a date from field 193,
                        // converted with "D4/".
                        str = Claim.Oconv("D4/", 193, i);
                        x = 20;
                        break;
                    case TypeOfHiCodes.OccurenceSpanCodes:
                        codeName = Claim.Value(189, i).StringValue;
                        // Span codes show the dates from field 190 and field 191 at the same
                        // index, as "from - to".
                        str = Claim.Oconv("D4/", 190, i) + " - " + Claim.Oconv("D4/", 191, i);
                        x = 20;
                        break;
                    case TypeOfHiCodes.ValueCodes:
                        codeName = Claim.Value(194, i).StringValue;
                        str = Claim.Oconv("MR2", 195, i);
                        // The "MR2" amount is parsed as a double and shown as currency in the
                        // current culture. If it cannot be parsed, it becomes empty and is not
                        // drawn.
                        str = double.TryParse(str, out double val) ? val.ToString("C2") : "";
                        x = 20;
                        break;
                }
                oPrinter.DrawString(codeName, DataFont, Brushes.Black, x + j * rowsWidth, mImageHeight);
                // The second value sits 15 units to the right of the code in the same cell.
                if (!string.IsNullOrEmpty(str)) oPrinter.DrawString(str, DataFont, Brushes.Black, x + 15 + j * rowsWidth, mImageHeight);
                // j resets to 0 after the last column, so j % mod is simply j. With value codes,
                // entries 13 to 16 fill columns 0 to 3, the row advances, and entry 17 starts
                // again in column 0.
                if (j % mod == mod - 1 && i != l2)
                {
                    mImageHeight += 5;
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                    j = 0;
                }
                else j++;
            }
            return true;
        }

    }

    /// <summary>
    /// Prints the principal diagnosis from field 180 on its own row, and then every entry of field
    /// 184, four cells to a row.
    /// </summary>
    class DiagnosisCodes : AddISegment
    {
        public DiagnosisCodes(AddIform frm) : base(frm) { }

        protected override bool _Paint()
        {
            int ic = Claim.Field(184).count;
            // The block is skipped only when both fields are empty.
            if (ic + Claim.Field(180).count == 0) return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // Reserves 10 for the header and principal row plus 5 per row of four cells, the first
            // cell holding the label.
            if (CheckForNewPage(10 + (ic + 4) / 4 * 5)) return false;
            oPrinter.DrawString("Diagnosis Codes", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            // The principal row is drawn only when field 180 has text. Its optional second value
            // prints at x 60.
            if (!string.IsNullOrEmpty(Claim.Field(180).StringValue))
            {
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                oPrinter.DrawString("Principal Diagnosis: ", DataFont, Brushes.Black, 6, mImageHeight);
                oPrinter.DrawString(Claim.Value(180, 1).StringValue, DataFont, Brushes.Black, 46, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.Value(180, 2).StringValue)) oPrinter.DrawString(Claim.Value(180, 2).StringValue, DataFont, Brushes.Black, 60, mImageHeight);
                mImageHeight += 5;
            }
            // With no additional entries, the block ends after the principal row.
            if (ic == 0) return true;
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            // The label is drawn in column 0 of the first row, which is why entries start at
            // column 1.
            oPrinter.DrawString("Additional Diagnosis Codes: ", DataFont, Brushes.Black, 6, mImageHeight);
            for (int i = 1; i <= ic; i++)
            {
                // i % 4 gives columns 1, 2, 3 for i 1 to 3 and column 0 for i 4, and the row
                // advances after column 3, so i 4 starts the next row.
                int j = i % 4;
                oPrinter.DrawRectangle(DrawPen, 5 + j * 48.75f, mImageHeight, 48.75f, 5);
                oPrinter.DrawString(Claim.SubValue(184, i, 1).StringValue, DataFont, Brushes.Black, 6 + j * 48.75f, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.SubValue(184, i, 2).StringValue)) oPrinter.DrawString(Claim.SubValue(184, i, 2).StringValue, DataFont, Brushes.Black, 20 + j * 48.75f, mImageHeight);
                if (j == 3) mImageHeight += 5;
            }
            // The last entry's column is ic % 4. If it is 3, the row has already advanced inside
            // the loop; otherwise the unfinished row is closed here.
            if (ic % 4 != 3) mImageHeight += 5;
            return true;
        }
    }

    /// <summary>
    /// Prints the entries of field 187 from the 6th on, five cells of 39 units to a row, each with
    /// its code and a date from field 188.
    /// </summary>
    class AddIProcedureCodes : AddISegment
    {
        public AddIProcedureCodes(AddIform frm) : base(frm) { }

        protected override bool _Paint()
        {
            int ic = Claim.Field(187).count;
            // Fewer than six entries means there is nothing to print. A fixed 25 is reserved,
            // whatever the count.
            if (ic < 6) return true;
            if (mImageHeight > 10) mImageHeight += 10;
            if (CheckForNewPage(25)) return false;
            oPrinter.DrawString("Additional Procedure Codes", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            for (int i = 6; i <= ic; i++)
            {
                // (i - 1) % 5 puts entry 6 in column 0 and entry 10 in column 4. i % 5 == 0 on
                // entry 10 then advances the row, keeping the two in step.
                int j = (i - 1) % 5;
                oPrinter.DrawRectangle(DrawPen, 5 + j * 39, mImageHeight, 39, 5);
                // Qualifier BO is labelled HCFA. Any other qualifier is labelled ICD-9.
                if (Claim.SubValue(187, i, 2).StringValue == "BO") oPrinter.DrawString("HCFA: " + Claim.SubValue(187, i, 1).StringValue, DataFont, Brushes.Black, 5 + j * 39, mImageHeight);
                else oPrinter.DrawString("ICD-9: " + Claim.SubValue(187, i, 1).StringValue, DataFont, Brushes.Black, 5 + j * 39, mImageHeight);
                // Formats subvalue 1 of field 188 using subvalue 2 of the same entry as the date
                // qualifier.
                oPrinter.DrawString(StringFunc.DateFormat(Claim.SubValue(188, i, 1).StringValue, Claim.SubValue(188, i, 2).StringValue), DataFont, Brushes.Black, 27.8f + j * 39, mImageHeight);
                if (i % 5 == 0) mImageHeight += 5;
            }
            return true;
        }
    }

    /// <summary>
    /// Splits a segment into a claim part and a per-line part. The public HasClaim and HasLines
    /// flags say which parts run, and the protected flags and _startPosition keep progress across
    /// repeated _Paint calls.
    /// </summary>
    abstract class AddISegmentWithLines : AddISegment
    {
        public bool HasClaim;
        public bool HasLines;
        protected bool ClaimIsShown;
        protected bool HeaderPrinted;
        protected bool LineHeaderPrinted;
        protected int _startPosition;
        protected abstract bool PaintClaim();
        protected abstract bool PaintLines();
        protected AddISegmentWithLines(AddIform frm) : base(frm)
        {
            HeaderPrinted = false;
            LineHeaderPrinted = false;
            ClaimIsShown = false;
            HasClaim = false;
            HasLines = false;
            _startPosition = 1;
        }
        /// <summary>
        /// The claim part runs until it returns true, and ClaimIsShown then keeps it from running
        /// again. Lines run only after the claim part is done, so a false from either part makes
        /// the next call resume at that part.
        /// </summary>
        protected override bool _Paint()
        {
            bool done = true;
            if (HasClaim && !ClaimIsShown)
            {
                done = PaintClaim();
                if (done) ClaimIsShown = true;
            }
            if (done && HasLines) done = PaintLines();
            return done;
        }
    }

    /// <summary>
    /// Prints the claim's reference identifiers from fields 134 and 135, and then each line's
    /// identifiers from fields 288 and 289.
    /// </summary>
    class REF : AddISegmentWithLines
    {
        public REF(AddIform frm) : base(frm) { }
        protected override bool PaintClaim()
        {
            // The exclusion test is a substring search. A qualifier is skipped if it occurs
            // anywhere in this string, so "F8" is excluded from "G1 F8". Claim types not listed
            // keep the empty string, which excludes nothing.
            string excludedRefs = "";
            switch (addIform.ClaimType)
            {
                case "P": excludedRefs = "G1 F8"; break;
                case "I":
                case "R": excludedRefs = "EA F8 G1"; break;
                case "D": excludedRefs = "nothing"; break;
            }

            int oldHeight = mImageHeight;
            int idx = 0;
            for (int i = 1; i <= Claim.Field(134).count; i++)
            {
                if (!string.IsNullOrEmpty(Claim.Value(134, i).StringValue) && excludedRefs.IndexOf(Claim.Value(134, i).StringValue) < 0)
                {
                    // The header is printed once, on the first qualifier that is not excluded.
                    // HeaderPrinted also tells PaintLines not to print its own header and gap.
                    if (!HeaderPrinted)
                    {
                        // Reserves 15 plus 5 for every two entries of field 134.
                        if (CheckForNewPage(15 + Claim.Field(134).count / 2 * 5)) return false;
                        if (mImageHeight > 10) mImageHeight += 10;
                        oPrinter.DrawString("Claim: Additional Identifiers", HeaderFont, Brushes.Black, 8, mImageHeight);
                        mImageHeight += 5;
                        oldHeight = mImageHeight;
                        HeaderPrinted = true;
                    }
                    idx++;
                    // Uses the same two-column layout as QTY: labels at x 8 and 108, values at x
                    // 69 and 169.
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(134, i).StringValue), LabelFont, PaintBrush, 8 + (idx + 1) % 2 * 100, mImageHeight);
                    oPrinter.DrawString(Claim.Value(135, i).StringValue, DataFont, Brushes.Black, 69 + (idx + 1) % 2 * 100, mImageHeight);
                    if ((idx + 1) % 2 == 1) mImageHeight += 5;
                }
            }
            if ((idx + 1) % 2 == 0 && idx > 0) mImageHeight += 5;
            // oldHeight is moved below the header, so the frame encloses only the identifier rows.
            if (mImageHeight > oldHeight) oPrinter.DrawRectangle(DrawPen, 5, oldHeight, 195, mImageHeight - oldHeight);
            return true;
        }

        /// <summary>
        /// Prints the identifiers for each line, from _startPosition to addIform.LineCount. Each
        /// line gets a left cell labelled with the line number and a right cell holding its rows.
        /// </summary>
        protected override bool PaintLines()
        {
            if (_startPosition == 1) LineHeaderPrinted = false;
            if (string.IsNullOrEmpty(Claim.Field(288).StringValue)) return true;

            for (int i = _startPosition; i <= addIform.LineCount; i++)
            {
                // When no header has been printed yet, 15 more is reserved for the gap and header,
                // on top of 5 per subvalue of that line.
                if (!HeaderPrinted && !LineHeaderPrinted)
                {
                    if (CheckForNewPage(15 + Claim.Value(288, i).count * 5)) return false;
                }
                else if (CheckForNewPage(Claim.Value(288, i).count * 5)) return false;
                int oldHeight = mImageHeight;
                int idx = 0;
                for (int j = 1; j <= Claim.Value(288, i).count; j++)
                {
                    // IndexOf returns 0 for an empty string and for any run of up to five spaces.
                    // Such blank qualifiers fail this test and are skipped.
                    if ("     ".IndexOf(Claim.SubValue(288, i, j).StringValue) < 0)
                    {
                        idx++;
                        if (!HeaderPrinted && !LineHeaderPrinted)
                        {
                            if (mImageHeight > 10) mImageHeight += 10;
                            oPrinter.DrawString("Line Level - Additional Identifiers", HeaderFont, Brushes.Black, 21, mImageHeight);
                            mImageHeight += 5;
                            LineHeaderPrinted = true;
                            oldHeight = mImageHeight;
                        }
                        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(288, i, j).StringValue), LabelFont, PaintBrush, 21, mImageHeight);
                        oPrinter.DrawString(Claim.SubValue(289, i, j).StringValue, DataFont, Brushes.Black, 76, mImageHeight);
                        // The other payer ID is shown only when field 287 has a subvalue for this
                        // entry, and the text printed is part 2 of it.
                        if (!string.IsNullOrEmpty(Claim.SubValue(287, i, j).StringValue))
                        {
                            oPrinter.DrawString("for Other Payer ID: ", LabelFont, PaintBrush, 110, mImageHeight);
                            oPrinter.DrawString(Claim.TextValue(287, i, j, 2).StringValue, DataFont, Brushes.Black, 145, mImageHeight);
                        }
                        mImageHeight += 5;
                    }
                }
                // oldHeight marks the top of this line's rows, or the point just under the line
                // header when the header was printed here.
                if (mImageHeight > oldHeight || idx > 0)
                {
                    oPrinter.DrawString("Line " + i, LabelFont, PaintBrush, 9, oldHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, oldHeight, 15, mImageHeight - oldHeight);
                    oPrinter.DrawRectangle(DrawPen, 20, oldHeight, 180, mImageHeight - oldHeight);
                }
                _startPosition = i + 1;
            }
            return true;
        }
    }
}
