/*
 * Draws the optional claim sections of an 837 printout as labelled, boxed rows: claim quantities,
 * home health data, tooth status, diagnosis, anesthesia, procedure and HI-style code lists, and
 * claim and service-line reference identifiers. Each segment reads fields of Claim, draws through
 * oPrinter and moves the shared vertical cursor mImageHeight down by 5 units per row. A segment
 * first passes the height it needs to CheckForNewPage. When that call returns true, _Paint returns
 * false at once. A section with nothing to show returns true without drawing. AddISegmentWithLines
 * splits a segment into a claim part and a service-line part, with flags and a resume index kept
 * across calls, so a segment that stops for a page break can carry on where it left off.
 */
using System;
using System.Drawing;

using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

using SixLabors.Fonts;
using DynamicArrayNamespace;
using HIPAAUtilities;
using CodeSets;

namespace HIPAAPrinter.kernel837
{
    /// <summary>
    /// Prints the claim day counts held in fields 200 to 203 as label and value pairs, two per row.
    /// Nothing is drawn for the UB92 form.
    /// </summary>
    public class QTY : AddISegment
    {
        public QTY(AddIform frm) : base(frm)
        { }

        public override bool _Paint()
        {
            // On the UB92 form this section is left out but still reported as done.
            if (addIform.StrFormToPrint == "UB92")
                return true;

            // lineStart records the cursor on entry, so the header is drawn only while the cursor
            // has not moved yet, that is, for the first non-empty field.
            int lineStart = mImageHeight;
            int height = mImageHeight;
            int count = 0;

            // Fields 200 to 203 map in order to the four legends in the switch below, and empty
            // fields are skipped without taking a slot.
            for (int i = 200; i <= 203; i++)
            {
                if (string.IsNullOrEmpty(Claim.Field(i).StringValue))
                    continue;

                count++;
                if (mImageHeight == lineStart)
                {
                    // The space passed is 15 plus 5 for every two entries counted in field 132,
                    // checked once before the header is drawn.
                    if (CheckForNewPage(15 + Claim.Field(132).count / 2 * 5))
                        return false;
                    // A 10-unit gap separates this section from earlier output, except near the
                    // top of the page.
                    if(mImageHeight > 10) 
                        mImageHeight += 10;
                    oPrinter.DrawString("Claim Quantity", HeaderFont, BlackBrush, 8, mImageHeight);
                    mImageHeight += 5;
                    height = mImageHeight;
                }

                string legend = "";
                switch (i)
                {
                    case 200: legend = "Covered Days"; break;
                    case 201: legend = "Coinsurance Days"; break;
                    case 202: legend = "Lifetime Reserve Days"; break;
                    case 203: legend = "Non-Covered Days"; break;
                }

                // Odd counts use the left column (label x=8, value x=65) and even counts use the
                // right one (x=108, x=165). For example, count 1 gives (1+1)%2=0 and so x=8.
                oPrinter.DrawString(legend, LabelFont, PaintBrush, 8 + ((count + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(Claim.Field(i).StringValue, DataFont, BlackBrush,
                    65 + ((count + 1) % 2) * 100, mImageHeight);
                // The cursor moves down only after a right-column entry, which completes a row.
                if ((count + 1) % 2 == 1)
                    mImageHeight += 5;
            }

            // When an odd number of entries was drawn, the last row has only its left half filled
            // and still needs its 5-unit advance. For example, three entries give two rows.
            if ((count + 1) % 2 == 0 && count > 0)
                mImageHeight += 5;

            // height is the cursor just below the header, so the box frames only the data rows.
            if (mImageHeight > lineStart)
                oPrinter.DrawRectangle(DrawPen, 5, height, 195, mImageHeight - height);

            return true;
        }
    }

    /// <summary>
    /// Prints the home health care block from the values of field 147 as a fixed grid of three
    /// columns and seven rows, each 5 units high.
    /// </summary>
    public class CR6 : AddISegment
    {
        public CR6(AddIform frm) : base(frm) { }

        public override bool _Paint()
        {
            // This block appears only when field 147 has values.
            if (Claim.Field(147).count == 0)
                return true;
            // The 40 units cover the 10-unit gap, the 5-unit header and the 35-unit grid (rows at
            // offsets 0 to 30).
            if(CheckForNewPage(40))
                return false;
            if (mImageHeight > 10) mImageHeight += 10;
            oPrinter.DrawString("Home Health Care Information:", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            // The labels sit at x=8, 70 and 130. CR6Data then draws each value to the right of its
            // label at the same row offset.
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

            // CR6Data positions everything relative to mImageHeight, so it must run before the
            // cursor moves past the grid.
            CR6Data();
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 35);
            mImageHeight += 35;
            return true;
        }

        /// <summary>
        /// Draws the values of field 147 by position (1 to 21, not using 3 or 15) into the rows
        /// laid out by _Paint. Codes are shown through dictionary lookups, and dates go through
        /// StringFunc.DateFormat with a format qualifier.
        /// </summary>
        public void CR6Data()
        {
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(
                Dictionaries.PrognosisCode, Claim.Value(147, 1).StringValue),
                DataFont, BlackBrush, 26, mImageHeight);
            // Single dates use the D8 qualifier, and the certification period uses RD8, the X12
            // date-range form.
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 2).StringValue, "D8"),
                DataFont, BlackBrush, 100, mImageHeight);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 4).StringValue, "RD8"),
                DataFont, BlackBrush, 160, mImageHeight);

            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 5).StringValue, "D8"),
                DataFont, BlackBrush, 33, mImageHeight + 5);
            // Only Y, N and U are spelled out here. Any other value leaves the cell blank.
            switch (Claim.Value(147, 6).StringValue)
            {
                case "Y": oPrinter.DrawString("Yes", DataFont, BlackBrush, 100, mImageHeight + 5); break;
                case "N": oPrinter.DrawString("No", DataFont, BlackBrush, 100, mImageHeight + 5); break;
                case "U": oPrinter.DrawString("Unknow", DataFont, BlackBrush, 100, mImageHeight + 5); break;
            }
            // The coverage indicator knows only Y and N, so a U here prints nothing.
            switch (Claim.Value(147, 7).StringValue)
            {
                case "Y": oPrinter.DrawString("Yes", DataFont, BlackBrush, 160, mImageHeight + 5); break;
                case "N": oPrinter.DrawString("No", DataFont, BlackBrush, 160, mImageHeight + 5); break;
            }

            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(
                Dictionaries.CertificationTypeCode, Claim.Value(147, 8).StringValue),
                DataFont, BlackBrush, 37, mImageHeight + 10);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 9).StringValue, "D8"),
                DataFont, BlackBrush, 100, mImageHeight + 10);
            // The product ID qualifier is shown as a description for HC and ID only, and other
            // values print nothing.
            switch (Claim.Value(147, 10).StringValue)
            {
                case "HC": oPrinter.DrawString("Health Care Financing Administration (HCPCS)", DataFont,
                    BlackBrush, 145, mImageHeight + 10); break;
                case "ID": oPrinter.DrawString("International Classification of Disease (ICD)", DataFont,
                    BlackBrush, 145, mImageHeight + 10); break;
            }

            oPrinter.DrawString(Claim.Value(147, 11).StringValue, DataFont, BlackBrush, 33, mImageHeight + 15);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 12).StringValue, "D8"),
                DataFont, BlackBrush, 86, mImageHeight + 15);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 13).StringValue, "D8"),
                DataFont, BlackBrush, 160, mImageHeight + 15);

            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 14).StringValue, "D8"),
                DataFont, BlackBrush, 33, mImageHeight + 20);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 16).StringValue, "D8"),
                DataFont, BlackBrush, 100, mImageHeight + 20);
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(
                Dictionaries.PatientLocationCode, Claim.Value(147, 17).StringValue),
                DataFont, BlackBrush, 160, mImageHeight + 20);

            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 18).StringValue, "D8"),
                DataFont, BlackBrush, 33, mImageHeight + 25);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 19).StringValue, "D8"),
                DataFont, BlackBrush, 100, mImageHeight + 25);
            oPrinter.DrawString(StringFunc.DateFormat(Claim.Value(147, 20).StringValue, "D8"),
                DataFont, BlackBrush, 160, mImageHeight + 25);

            // Position 21 is drawn through the D4/ output conversion, and only when the raw value
            // is numeric. Otherwise the last cell stays empty.
            if (StringFunc.IsNumeric(Claim.Value(147, 21).StringValue))
            {
                oPrinter.DrawString(Claim.Oconv("D4/", 147, 21), DataFont, BlackBrush, 33, mImageHeight + 30);
            }
        }
    }

    /// <summary>
    /// Lists each tooth recorded in field 162 on its own boxed row, with its number, its numbering
    /// lookup and a status description.
    /// </summary>
    public class DN2 : AddISegment
    {
        public DN2(AddIform frm) : base(frm)
        { }

        public override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(162).StringValue))
                return true;
            // The gap is added before the page check, so the cursor has already moved when the
            // check fails.
            if (mImageHeight > 10) mImageHeight += 10;
            // One 5-unit row per tooth plus 5 for the header.
            if(CheckForNewPage(Claim.Field(162).count * 5 + 5))
                return false;
            oPrinter.DrawString("Tooth Status", HeaderFont, BlackBrush, 9, mImageHeight);
            mImageHeight += 5;

            for (int i = 1; i <= Claim.Field(162).count; i++)
            {
                oPrinter.DrawString("Tooth:", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString("Tooth Status:", LabelFont, PaintBrush, 105, mImageHeight);
                // The raw tooth code is printed and followed by its description from the
                // ToothNumbering dictionary.
                oPrinter.DrawString(Claim.SubValue(162, i, 1).StringValue + "  " +
                    DictionariesMethods.RefLookUpInDict(Dictionaries.ToothNumbering,
                                                             Claim.SubValue(162, i, 1).StringValue)
                    , DataFont, BlackBrush, 20, mImageHeight);
                switch (Claim.SubValue(162, i, 2).StringValue)
                {
                    case "E": oPrinter.DrawString("To be extracted", DataFont, BlackBrush, 125, mImageHeight); break;
                    case "I": oPrinter.DrawString("Impacted", DataFont, BlackBrush, 125, mImageHeight); break;
                    case "M": oPrinter.DrawString("Missing", DataFont, BlackBrush, 125, mImageHeight); break;
                }

                // Each row is boxed on its own across the full 195-unit width.
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                mImageHeight += 5;
            }

            return true;
        }
    }

    /// <summary>
    /// Prints diagnosis entries from field 184 starting at entry 18, four per row in cells 48.75
    /// units wide.
    /// </summary>
    public class AddIDiagnosisCodes : AddISegment
    {
        public AddIDiagnosisCodes(AddIform frm) : base(frm)
        { }

        public override bool _Paint()
        {
            int lastOne = Claim.Field(184).count;
            // With fewer than 18 entries there is nothing beyond the ones handled elsewhere, so
            // the section is skipped.
            if (lastOne < 18)
                return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // Height is 5 for the header plus 5 per row of four entries from entry 18 on. For
            // example, lastOne=23 gives 6 entries: 6/4=1 full row gives 10, and the remainder 2
            // adds 5, making 15.
            int diag18 = (lastOne - 17) / 4 * 5 + 5;
            if ((lastOne - 17) % 4 != 0) diag18 += 5;
            if (CheckForNewPage(diag18))
                return false;
            oPrinter.DrawString("Additional Diagnosis Codes", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            for (int i = 18; i <= lastOne; i++)
            {
                // Shifting by 2 puts entry 18 in column 0 (16%4=0), entry 21 in column 3 and entry
                // 22 back in column 0.
                int col = (i - 2) % 4;
                oPrinter.DrawRectangle(DrawPen, 5 + col * 48.75f, mImageHeight, 48.75f, 5);
                // The printed number is the entry index plus one, so entry 18 is labelled
                // "Diagnosis 19".
                oPrinter.DrawString("Diagnosis " + (i + 1).ToString() + ":",
                    LabelFont, PaintBrush, 6 + col * 48.75f, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(184, i, 1).StringValue,
                    DataFont, BlackBrush, 30 + col * 48.75f, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.SubValue(184, i, 2).StringValue))
                    oPrinter.DrawString(Claim.SubValue(184, i, 2).StringValue,
                        DataFont, BlackBrush, 45 + col * 48.75f, mImageHeight);

                // After a fourth-column entry the cursor moves to a new full-width row box, unless
                // that entry was the last one.
                if (col % 4 == 3 && i != lastOne)
                {
                    mImageHeight += 5;
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                }
            }

            return true;
        }
    }

   /// <summary>
   /// Prints one boxed row holding the first principal anesthesia code (field 185) and the first
   /// other code (field 187).
   /// </summary>
   public class AddIAnesthesiaCodes : AddISegment
    {
        public AddIAnesthesiaCodes(AddIform frm) : base(frm)
        { }

        public override bool _Paint()
        {
            // The section appears when either field has at least one entry.
            int lastOne = Claim.Field(185).count + Claim.Field(187).count;
            if (lastOne < 1)
                return true;
            if (mImageHeight > 10) mImageHeight += 10;
            if (CheckForNewPage(15))
                return false;

            oPrinter.DrawString("Anesthesia Related Procedure Codes", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            // constOne is the x position for the "Other code" pair. It starts at the left edge and
            // moves to the right half when a principal code takes the left side.
            var constOne = 6;
            if (!string.IsNullOrEmpty(Claim.Field(185).StringValue))
            {
                oPrinter.DrawString("Principal code:", LabelFont, PaintBrush, 6, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(185, 1, 1).StringValue, DataFont, BlackBrush, 30, mImageHeight);
                constOne = 103;
            }

            // Only the first value of field 187 is shown, even when more are present.
            if (!string.IsNullOrEmpty(Claim.Value(187, 1).StringValue))
            {
                oPrinter.DrawString("Other code:", LabelFont, PaintBrush, constOne, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(187, 1, 1).StringValue,
                    DataFont, BlackBrush, constOne + 25, mImageHeight);
            }

            return true;
        }
    }

    /// <summary>
    /// Prints one of several HI-style code lists in a grid whose column count, starting entry,
    /// source field and title depend on the type chosen at construction.
    /// </summary>
    public class AddICodes : AddISegment
    {
        /// <summary>
        /// Selects the layout and fields used by _Paint. It is fixed for the life of the instance.
        /// </summary>
        public readonly TypeOfHiCodes _typeOfCodes;

        public AddICodes(AddIform frm, TypeOfHiCodes typeOfCodes) : base(frm)
        {
            _typeOfCodes = typeOfCodes;
        }

        public override bool _Paint()
        {
            int cols = 0;
            int lastOne = 0;
            int start = 0;
            string titleString = "";
            // Each case sets how many columns fit across 195 units, the first entry to print
            // (entries before it are not shown here) and the field whose count gives the last
            // entry.
            switch (_typeOfCodes)
            {
                case TypeOfHiCodes.ECodes:
                    cols = 4;
                    start = 5;
                    lastOne = Claim.Field(182).count;
                    titleString = "Additional E-Codes";
                    break;
                case TypeOfHiCodes.ConditionCodes:
                    cols = 8;
                    start = 12;
                    lastOne = Claim.Field(196).count;
                    titleString = "Additional Condition Codes";
                    break;
                case TypeOfHiCodes.ConditionCodesProf:
                    cols = 8;
                    start = 1;
                    lastOne = Claim.Field(196).count;
                    titleString = "Condition Codes";
                    break;
                case TypeOfHiCodes.OccurenceCodes:
                    cols = 4;
                    start = 9;
                    lastOne = Claim.Field(192).count;
                    titleString = "Additional Occurrence Codes";
                    break;
                case TypeOfHiCodes.OccurenceSpanCodes:
                    cols = 3;
                    start = 5;
                    lastOne = Claim.Field(189).count;
                    titleString = "Additional Occurrence Span Codes";
                    break;
                case TypeOfHiCodes.ValueCodes:
                    cols = 4;
                    start = 13;
                    lastOne = Claim.Field(194).count;
                    titleString = "Additional Value Codes";
                    break;
            }

            // If the list does not reach the starting entry, nothing is drawn.
            if (lastOne < start)
                return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // With n = lastOne - start + 1 entries, the height is 5 for the header plus 5 per full
            // or partial row. For example, condition codes from 12 to 20 give n=9: 9/8=1 gives 10,
            // plus 5 for the remainder, making 15.
            int codesHeight = (lastOne - start + 1) / cols * 5 + 5;
            if ((lastOne - start + 1) % cols != 0) codesHeight += 5;
            if (CheckForNewPage(codesHeight))
                return false;

            oPrinter.DrawString(titleString, HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);

            // For example, 8 columns give cells 24.375 units wide, and 3 columns give 65.
            float colWidth = 195.0f / cols;
            // c is the x offset of the code inside its cell, and the second value is drawn 15
            // units further right.
            int c = 0;

            int col = 0;
            for (int i = start; i <= lastOne; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 5 + col * colWidth, mImageHeight, colWidth, 5);
                oPrinter.DrawString("Code " + i.ToString() + ":", LabelFont, PaintBrush,
                    6 + col * colWidth, mImageHeight);

                // v2 holds an optional second value per entry (a date, date range or amount) and
                // stays empty for condition codes.
                var v2 = "";
                switch (_typeOfCodes)
                {
                    case TypeOfHiCodes.ECodes:
                        // titleString is reused to hold each code. The header has already been
                        // drawn above, so it is not needed any more.
                        titleString = Claim.SubValue(182, i, 1).StringValue;
                        v2 = Claim.SubValue(182, i, 2).StringValue;
                        c = 30;
                        break;
                    case TypeOfHiCodes.ConditionCodes:
                    case TypeOfHiCodes.ConditionCodesProf:
                        titleString = Claim.Value(196, i).StringValue;
                        c = 20;
                        break;
                    case TypeOfHiCodes.OccurenceCodes:
                        titleString = Claim.Value(192, i).StringValue;
                        v2 = Claim.Oconv("D4/", 193, i);
                        c = 20;
                        break;
                    case TypeOfHiCodes.OccurenceSpanCodes:
                        titleString = Claim.Value(189, i).StringValue;
                        v2 = Claim.Oconv("D4/", 190, i) + " - " + Claim.Oconv("D4/", 191, i);
                        c = 20;
                        break;
                    case TypeOfHiCodes.ValueCodes:
                        titleString = Claim.Value(194, i).StringValue;
                        // Value amounts come through the MR2 conversion and are then shown as
                        // currency with two decimals in the current culture. Text that does not
                        // parse as a number gives an empty string, so no amount is printed.
                        v2 = Claim.Oconv("MR2", 195, i);
                        v2 = double.TryParse(v2, out var xx) ? xx.ToString("C2") : "";
                        c = 20;
                        break;
                }

                oPrinter.DrawString(titleString, DataFont, BlackBrush, c + col * colWidth, mImageHeight);
                if (!string.IsNullOrEmpty(v2))
                    oPrinter.DrawString(v2,
                                 DataFont, BlackBrush, c + 15 + col * colWidth, mImageHeight);

                // When the last column is filled and entries remain, the cursor moves to a fresh
                // full-width row and col starts again at 0.
                if (col % cols == cols - 1 && i != lastOne)
                {
                    mImageHeight += 5;
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                    col = 0;
                }
                else
                {
                    col++;
                }
            }

            return true;
            }
        }

    /// <summary>
    /// Prints the principal diagnosis (field 180) on its own row and then all entries of field 184
    /// in a four-column grid.
    /// </summary>
    public class DiagnosisCodes : AddISegment
    {
        public DiagnosisCodes(AddIform frm) : base(frm)
        { }

        public override bool _Paint()
        {
            int lastOne = Claim.Field(184).count;
            // The section is skipped only when both the principal and the additional diagnoses are
            // absent.
            if (lastOne + Claim.Field(180).count == 0)
                return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // The height is 10 for the header and principal row plus 5 per group of four, rounded
            // up and plus one. For example, lastOne=5 gives 10+(9/4)*5=20.
            if (CheckForNewPage(10 + (lastOne + 4) / 4 * 5))
                return false;
            oPrinter.DrawString("Diagnosis Codes", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            // The principal code and its second value each go on the same row at x=46 and x=60.
            if (!string.IsNullOrEmpty(Claim.Field(180).StringValue))
            {
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                oPrinter.DrawString("Principal Diagnosis: ", DataFont, BlackBrush, 6, mImageHeight);
                oPrinter.DrawString(Claim.Value(180, 1).StringValue, DataFont, BlackBrush, 46, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.Value(180, 2).StringValue))
                    oPrinter.DrawString(Claim.Value(180, 2).StringValue, DataFont, BlackBrush, 60, mImageHeight);
                mImageHeight += 5;

            }

            // Without additional codes the section ends after the principal row, which has already
            // advanced the cursor.
            if (lastOne == 0)
                return true;

            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            // The caption takes column 0 of the first grid row, so the entries start in column 1.
            oPrinter.DrawString("Additional Diagnosis Codes: ", DataFont, BlackBrush, 6, mImageHeight);
            for (int i = 1; i <= lastOne; i++)
            {
                // With col = i%4, entries 1 to 3 fill columns 1 to 3 of the caption row, and entry
                // 4 onward fill whole rows starting at column 0.
                int col = i % 4;
                oPrinter.DrawRectangle(DrawPen, 5 + col * 48.75f, mImageHeight, 48.75f, 5);
                oPrinter.DrawString(Claim.SubValue(184, i, 1).StringValue,
                    DataFont, BlackBrush, 6 + col * 48.75f, mImageHeight);
                if (!string.IsNullOrEmpty(Claim.SubValue(184, i, 2).StringValue))
                    oPrinter.DrawString(Claim.SubValue(184, i, 2).StringValue,
                        DataFont, BlackBrush, 20 + col * 48.75f, mImageHeight);

                // The row is complete once column 3 is drawn.
                if (col == 3)
                    mImageHeight += 5;
            }
            // lastOne%4 == 3 means the final entry sat in column 3 and the cursor already moved.
            // Any other remainder leaves a partial row to close. For example, lastOne=5 ends in
            // column 1 and gets this advance.
            if (lastOne % 4 != 3)
                mImageHeight += 5;

            return true;
        }
    }

    /// <summary>
    /// Prints procedure codes from field 187 starting at entry 6, five per row in cells 39 units
    /// wide, each with its date from field 188.
    /// </summary>
    public class AddIProcedureCodes : AddISegment
    {
        public AddIProcedureCodes(AddIform frm) : base(frm)
        { }

        public override bool _Paint()
        {
            int lastOne = Claim.Field(187).count;
            // With fewer than 6 entries there is nothing to show in this section.
            if (lastOne < 6)
                return true;
            if (mImageHeight > 10) mImageHeight += 10;
            // A fixed 25 units is passed, whatever the number of entries.
            if(CheckForNewPage(25))
                return false;
            oPrinter.DrawString("Additional Procedure Codes", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            for (int i = 6; i <= lastOne; i++)
            {
                // Entry 6 falls in column 0 and entry 10 in column 4. After that the pattern
                // repeats every five entries.
                int col = (i - 1) % 5;
                oPrinter.DrawRectangle(DrawPen, 5 + col * 39, mImageHeight, 39, 5);
                // The qualifier in sub-value 2 picks the prefix: BO gives "HCFA:", and every other
                // qualifier gives "ICD-9:".
                if (Claim.SubValue(187, i, 2).StringValue == "BO")
                    oPrinter.DrawString("HCFA: " + Claim.SubValue(187, i, 1).StringValue,
                        DataFont, BlackBrush, 5 + col * 39, mImageHeight);
                else
                    oPrinter.DrawString("ICD-9: " + Claim.SubValue(187, i, 1).StringValue,
                        DataFont, BlackBrush, 5 + col * 39, mImageHeight);
                // Sub-value 2 of field 188 is passed as the format qualifier for the date in
                // sub-value 1.
                oPrinter.DrawString(StringFunc.DateFormat(Claim.SubValue(188, i, 1).StringValue,
                    Claim.SubValue(188, i, 2).StringValue), DataFont, BlackBrush, 27.8f + col * 39, mImageHeight);

                // Entries whose index is a multiple of 5 sit in column 4, so the row is complete.
                if (i % 5 == 0)
                    mImageHeight += 5;
            }

            return true;
        }
    }

    /// <summary>
    /// Base for segments with a claim-level part and a service-line part. _Paint runs them in that
    /// order and keeps progress across calls, so painting can resume after a page break.
    /// </summary>
    public abstract class AddISegmentWithLines : AddISegment
    {
        /// <summary>
        /// HasClaim and HasLines decide which parts _Paint calls at all. Both start false and must
        /// be set before painting.
        /// </summary>
        public bool HasClaim;
        public bool HasLines;
        /// <summary>
        /// Set only after PaintClaim succeeds, so the claim part is never drawn twice.
        /// </summary>
        public bool ClaimIsShown;
        /// <summary>
        /// HeaderPrinted is set by the claim part when its title is drawn. LineHeaderPrinted is set
        /// by the line part when its own title is drawn.
        /// </summary>
        public bool HeaderPrinted;
        public bool LineHeaderPrinted;

        /// <summary>
        /// The next service line to paint, starting at 1. The line part advances it after each
        /// finished line, so a later call resumes there.
        /// </summary>
        public int _startPosition;

        public AddISegmentWithLines(AddIform frm)
            : base(frm)
        {
            HeaderPrinted = false;
            LineHeaderPrinted = false;
            ClaimIsShown = false; HasClaim = false; HasLines = false;
            _startPosition = 1;
        }

        public abstract bool PaintClaim();
        public abstract bool PaintLines();

        /// <summary>
        /// Returns false as soon as a part cannot fit, and the same state lets the next call pick
        /// up from that point.
        /// </summary>
        public override bool _Paint()
        {
            bool result = true;
            if (HasClaim && !ClaimIsShown)
            {
                result = PaintClaim();
                // If PaintClaim stopped for a page break, ClaimIsShown stays false and the claim
                // part runs again on the next call.
                if (result) 
                    ClaimIsShown = true;
            }

            // Lines are painted only after the claim part has finished or was not needed.
            if (result && HasLines)
            {
                result = PaintLines();
            }

            return result;
        }

        /// <summary>
        /// The Arial family is looked up once, when the type is first used, and shared by every
        /// subclass.
        /// </summary>
        public static SixLabors.Fonts.FontFamily Arial = PrintForms.FindFont("Arial");
    }

    /// <summary>
    /// Prints REF reference identifiers: claim-level qualifier and value pairs from fields 134 and
    /// 135, then per-line identifiers from fields 287 to 289.
    /// </summary>
    public class REF : AddISegmentWithLines
    {
        public REF(AddIform frm)
            : base(frm)
        { }

        /// <summary>
        /// Lists claim identifiers two per row, leaving out the qualifiers that the claim type
        /// excludes.
        /// </summary>
        public override bool PaintClaim()
        {
            string inClaim = "";
            switch (addIform.ClaimType)
            {
                case "P": inClaim = "G1 F8"; break;
                case "I": inClaim = "EA F8 G1"; break;
                case "R": inClaim = "EA F8 G1"; break;
                case "D": inClaim = "nothing"; break;
            }

            int lineStart = mImageHeight;
            int count = 0;

            for (int i = 1; i <= Claim.Field(134).count; i++)
            {
                if (string.IsNullOrEmpty(Claim.Value(134, i).StringValue))
                    continue;

                // A value is skipped when it occurs anywhere inside the exclusion text, so the
                // match is by substring and not by whole code.
                if (inClaim.IndexOf(Claim.Value(134, i).StringValue) >= 0)
                    continue;

                // The title is drawn once, before the first identifier that is kept. Setting
                // HeaderPrinted also stops the line part from drawing its own title.
                if (!HeaderPrinted)
                {
                    // The space passed counts every entry of field 134, including the ones that
                    // are skipped: 15 plus 5 per pair.
                    if (CheckForNewPage(15 + Claim.Field(134).count / 2 * 5))
                        return false;
                    if (mImageHeight > 10)
                        mImageHeight += 10;
                    oPrinter.DrawString("Claim: Additional Identifiers", HeaderFont, BlackBrush, 8, mImageHeight);
                    mImageHeight += 5;
                    lineStart = mImageHeight;
                    HeaderPrinted = true;
                }

                count++;
                // The qualifier is shown through the REFCode dictionary, and the layout alternates
                // columns as in the quantity section: label at x=8 or 108, value at x=69 or 169.
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode,
                    Claim.Value(134, i).StringValue),
                    LabelFont, PaintBrush, 8 + ((count + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(Claim.Value(135, i).StringValue, DataFont, BlackBrush,
                    69 + ((count + 1) % 2) * 100, mImageHeight);

                if ((count + 1) % 2 == 1)
                    mImageHeight += 5;
            }

            // An odd number of identifiers leaves a half-filled row that still needs its advance.
            if ((count + 1) % 2 == 0 && count > 0)
                mImageHeight += 5;

            // If every identifier was skipped, the cursor did not move and no box is drawn.
            if (mImageHeight > lineStart)
            {
                oPrinter.DrawRectangle(DrawPen, 5, lineStart, 195, mImageHeight - lineStart);
            }


            return true;
        }

        /// <summary>
        /// Prints each service line's identifiers as boxed rows with a "Line n" tag, resuming from
        /// _startPosition.
        /// </summary>
        public override bool PaintLines()
        {
            if (_startPosition == 1)
                LineHeaderPrinted = false;

            // If field 288 is empty for every line, there is nothing to print.
            if (string.IsNullOrEmpty(Claim.Field(288).StringValue))
                return true;

            // Returning false inside this loop leaves _startPosition at j, so the next call
            // retries the same line.
            for (int j = _startPosition; j <= addIform.LineCount; j++)
            {
                // The 15 extra units for a title are needed only when neither the claim title nor
                // the line title has been drawn. Each identifier in line j adds 5.
                if (!HeaderPrinted && !LineHeaderPrinted)
                {
                    if (CheckForNewPage(15 + Claim.Value(288, j).count * 5))
                        return false;
                }
                else
                {
                    if (CheckForNewPage(Claim.Value(288, j).count * 5))
                        return false;
                }

                int lineStart = mImageHeight;
                int lineCount = 0;

                for (int i = 1; i <= Claim.Value(288, j).count; i++)
                {
                    // IndexOf finds an empty string or any run of one to five spaces inside the
                    // five-space text, so blank qualifiers are skipped.
                    if ("     ".IndexOf(Claim.SubValue(288, j, i).StringValue) >= 0)
                        continue;

                    lineCount++;
                    // When the claim title was printed, this title is never drawn, and the lines
                    // follow straight under the claim block.
                    if (!HeaderPrinted && !LineHeaderPrinted)
                    {
                        if (mImageHeight > 10)
                            mImageHeight += 10;
                        oPrinter.DrawString("Line Level - Additional Identifiers", HeaderFont, BlackBrush, 8 + 13, mImageHeight);
                        mImageHeight += 5;
                        LineHeaderPrinted = true;
                        lineStart = mImageHeight;
                    }

                    // The identifier rows start at x=21 so that the narrow "Line n" column to
                    // their left stays clear.
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode,
                        Claim.SubValue(288, j, i).StringValue),
                        LabelFont, PaintBrush, 8 + 13, mImageHeight);
                    oPrinter.DrawString(Claim.SubValue(289, j, i).StringValue,
                        DataFont, BlackBrush, 55 + 21, mImageHeight);
                    // When an other-payer reference exists, its second text value is appended on
                    // the same row.
                    if (!string.IsNullOrEmpty(Claim.SubValue(287, j, i).StringValue))
                    {
                        oPrinter.DrawString("for Other Payer ID: ", LabelFont, PaintBrush, 90 + 20, mImageHeight);
                        oPrinter.DrawString(Claim.TextValue(287, j, i, 2).StringValue,
                            DataFont, BlackBrush, 80 + 65, mImageHeight);
                    }
                    mImageHeight += 5;
                }


                // The tag and the two boxes are drawn only when the line produced at least one
                // row. lineStart is the row top taken after any title.
                if (mImageHeight > lineStart || lineCount > 0)
                {
                    oPrinter.DrawString("Line " + j.ToString(), LabelFont, PaintBrush, 9, lineStart);
                    oPrinter.DrawRectangle(DrawPen, 5, lineStart, 15, mImageHeight - lineStart);
                    oPrinter.DrawRectangle(DrawPen, 20, lineStart, 180, mImageHeight - lineStart);
                }
                // The line is marked done only after it is fully drawn.
                _startPosition = j + 1;
            }

            return true;
        }
    }
}
