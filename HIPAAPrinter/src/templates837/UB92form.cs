/*
 * Draws a UB-92 style institutional claim form and fills it from a claim record held in a
 * DynamicArray. PaintForm lays out the blank grid of labeled boxes, red dashed separators and row
 * markers, then calls ScaleImage. WriteHeader prints the claim-level blocks in the same coordinate
 * space. It reads values by field, value and subvalue position and resolves qualifier/value pairs
 * with Locate; computed payment amounts come from a kernel837.Claim built from the same record.
 * ExtractDetail prints one service line into the 23-row detail grid and picks the row from the
 * detail number modulo 23, the per-page line count that Initialize sets.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using System;

namespace HIPAAPrinter.templates837
{
    /// <summary>
    /// Overrides PaintForm, WriteHeader and ExtractDetail. It relies on members it does not
    /// declare: oPrinter, DrawPen, PaintBrush, LabelFont, HeaderFont, nLinesPerPage, PageNumber,
    /// MaxPage and formatNum.
    /// </summary>
    public class UB92form : kernel837.HIPPAForms
    {
        /// <summary>
        /// Regular sub-label font at 6 × 3.6 = 21.6. It is used for secondary headings such as
        /// From/Thru, the small block numbers and the column headings of the detail grid.
        /// </summary>
        public Font LabelFont2;
        /// <summary>
        /// Bold font at the same 21.6 size. It is used for the row markers in the margins: the
        /// detail line numbers 1-23 and the letters a-d and A-C.
        /// </summary>
        public Font LabelFont3;
        /// <summary>
        /// Large bold italic font at 11 × 3.6 = 39.6. Its only use is the white "Due From Patient"
        /// caption on the filled band.
        /// </summary>
        public Font LabelFont4;
        /// <summary>
        /// Font at 6.5 × 3.6 = 23.4. It is used for the procedure box headings and for the captions
        /// that WriteHeader adds next to printed values, such as "Repricer's ID:" and "Repriced
        /// Amt: ".
        /// </summary>
        public Font LabelFont5;
        /// <summary>
        /// Red dashed pen, width 1, for the separators inside boxes. The solid inherited DrawPen
        /// keeps the box outlines.
        /// </summary>
        public Pen _dashedPen;

        /// <summary>
        /// Sets the fonts, the dashed pen and the page line count. Both constructors call it after
        /// the base constructor, and no other shown code assigns these fonts, so skipping it leaves
        /// them null for PaintForm.
        /// </summary>
        public void Initialize()
        {
            // Every size here is a multiple of 3.6, the same factor written out for HeaderFont;
            // for example 25.2 = 7 × 3.6.
            LabelFont = PrintForms.Arial.CreateFont(25.2f);
            LabelFont2 = PrintForms.Arial.CreateFont(21.6f);
            LabelFont3 = PrintForms.Arial.CreateFont(21.6f, FontStyle.Bold);
            LabelFont4 = PrintForms.Arial.CreateFont(39.6f, FontStyle.BoldItalic);
            LabelFont5 = PrintForms.Arial.CreateFont(23.4f);
            HeaderFont = PrintForms.Arial.CreateFont(14 * 3.6f, FontStyle.Bold);
            _dashedPen = Pens.Dash(Color.Red, 1);
            // Must stay equal to the 23 numbered detail rows that PaintForm draws and to the 23 in
            // ExtractDetail's row formula. If these differ, detail lines land outside the grid or
            // overwrite each other.
            nLinesPerPage = 23;
        }    

        /// <summary>
        /// Builds the form on whatever surface the base class sets up for the given color mode,
        /// then sets fonts and pen.
        /// </summary>
        public UB92form(kernel837.PrintColor printColor) : base(printColor)
        {
            Initialize();
        }
        /// <summary>
        /// Passes an existing Rgba32 image to the base class so that drawing goes onto it, then
        /// sets fonts and pen the same way as the other constructor.
        /// </summary>
        public UB92form(Image<SixLabors.ImageSharp.PixelFormats.Rgba32> gr, kernel837.PrintColor printColor) : base(gr, printColor)
        {
            Initialize();
        }
        /// <summary>
        /// Draws the empty form. Rectangles take (x, y, width, height), and adjacent boxes are
        /// placed so that one box's x plus width equals the next box's x, with 204 as the right
        /// edge used throughout. The values that WriteHeader and ExtractDetail print are positioned
        /// against these same coordinates.
        /// </summary>
        public override void PaintForm(bool InstitutionalNoForm, float scale)
        {
            // With the flag set, the method returns before drawing anything and before ScaleImage,
            // so neither the grid nor the scaling is applied here.
            if (InstitutionalNoForm)
                return;
            //Block 1
            oPrinter.DrawString("1", LabelFont, PaintBrush, 8f, 6f);
            // The top row chains edge to edge: 7 + 62.5 = 69.5 starts block 2, 69.5 + 73.5 = 143
            // starts block 3, 143 + 51 = 194 starts block 4, and 194 + 10 = 204 is the right edge.
            oPrinter.DrawRectangle(DrawPen, 7, 5.5f, 62.5f, 16.5f);
            //Block 2
            oPrinter.DrawRectangle(DrawPen, 69.5f, 5.5f, 73.5f, 8.5f);
            oPrinter.DrawString("2", LabelFont, PaintBrush, 70f, 6f);
            oPrinter.DrawString("Sender's EDI No:", LabelFont, PaintBrush, 73f, 6f);
            //Block 3
            oPrinter.DrawRectangle(DrawPen, 143, 5.5f, 51, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 143, 10, 51, 4);
            oPrinter.DrawString("3 Patient Control No.", LabelFont, PaintBrush, 144.5f, 6f);
            //Block 4
            oPrinter.FillRectangle(PaintBrush, 194, 5.5f, 10, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 194, 10, 10, 4f);
            oPrinter.DrawString("4 Type", LabelFont, PrintForms.WhiteBrush, 195.5f, 5.3f);
            oPrinter.DrawString("of Bill", LabelFont, PrintForms.WhiteBrush, 197f, 7.5f);
            //Block 5
            oPrinter.DrawRectangle(DrawPen, 69.5f, 14f, 27f, 4f);
            oPrinter.DrawRectangle(DrawPen, 69.5f, 18, 27, 4);
            oPrinter.DrawString("5 Fed Tax No.", LabelFont, PaintBrush, 70.5f, 14f);
            //Block 6
            oPrinter.DrawRectangle(DrawPen, 96.5f, 14f, 32.8f, 4f);
            oPrinter.DrawRectangle(DrawPen, 96.5f, 18, 16.5f, 4);
            oPrinter.DrawRectangle(DrawPen, 113, 18, 16.3f, 4);
            oPrinter.DrawString("6 Statement covers Period", LabelFont, PaintBrush, 97f, 13.8f);
            // The From and Thru captions sit over the two lower cells, 96.5-113 and 113-129.3.
            // WriteHeader prints the statement dates at 97.5 and 113.5, inside these cells.
            oPrinter.DrawString("From", LabelFont2, PaintBrush, 102f, 15.8f);
            oPrinter.DrawString("Thru", LabelFont2, PaintBrush, 118f, 15.8f);
            //Block 7
            oPrinter.DrawRectangle(DrawPen, 129.3f, 14, 8.7f, 4);
            oPrinter.DrawRectangle(DrawPen, 129.3f, 14, 8.7f, 4);
            oPrinter.DrawString("7 COV", LabelFont, PaintBrush, 129.8f, 14f);
            //Block 8
            oPrinter.DrawRectangle(DrawPen, 138f, 14, 12f, 4);
            oPrinter.DrawRectangle(DrawPen, 138f, 18, 12, 4);
            oPrinter.DrawString("8 N-CD.", LabelFont, PaintBrush, 138.5f, 14f);
            //Block 9
            oPrinter.DrawRectangle(DrawPen, 150f, 14, 9f, 4);
            oPrinter.DrawRectangle(DrawPen, 150f, 18, 9, 4);
            oPrinter.DrawString("9 C-I.D.", LabelFont, PaintBrush, 150.5f, 14f);
            //Block 10
            oPrinter.DrawRectangle(DrawPen, 159f, 14, 10.5f, 4);
            oPrinter.DrawString("10 L-RD.", LabelFont, PaintBrush, 159.5f, 14f);
            //Block 11
            oPrinter.DrawRectangle(DrawPen, 169.5f, 14f, 34.5f, 8);
            oPrinter.DrawString("11", LabelFont, PaintBrush, 170, 14f);
            //Block 12
            oPrinter.DrawRectangle(DrawPen, 7, 22, 75, 7);
            oPrinter.DrawString("12 Patient Name", LabelFont, PaintBrush, 9, 22);
            //Block 13
            oPrinter.DrawRectangle(DrawPen, 82, 22, 122, 7);
            oPrinter.DrawString("13 Patient Address", LabelFont, PaintBrush, 83, 22);
            //Block 14
            oPrinter.DrawRectangle(DrawPen, 7, 29, 21, 5);
            oPrinter.DrawRectangle(DrawPen, 7, 34, 21, 4.5f);
            oPrinter.DrawString("14 Birthdate", LabelFont, PaintBrush, 9, 29);
            //Block 15
            oPrinter.DrawRectangle(DrawPen, 28, 29, 6, 5);
            oPrinter.DrawRectangle(DrawPen, 28, 34, 6, 4.5f);
            oPrinter.DrawString("Sex", LabelFont, PaintBrush, 28.5f, 29f);
            oPrinter.DrawString("15", LabelFont2, PaintBrush, 30f, 31.5f);
            //Block 16
            oPrinter.DrawRectangle(DrawPen, 34, 29, 6, 5);
            oPrinter.DrawRectangle(DrawPen, 34, 34, 6, 4.5f);
            oPrinter.DrawString("MS", LabelFont, PaintBrush, 35f, 29);
            oPrinter.DrawString("16", LabelFont2, PaintBrush, 36f, 31.5f);
            //Block 17
            oPrinter.DrawRectangle(DrawPen, 40, 29, 39, 5);
            // The admission block is one labeled header cell over four lower cells, 40-58, 58-66,
            // 66-73 and 73-79, which hold items 17-20.
            oPrinter.DrawRectangle(DrawPen, 40, 34, 18, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 58, 34, 8, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 66f, 34, 7, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 73, 34, 6, 4.5f);
            oPrinter.DrawString("Admission", LabelFont, PaintBrush, 53f, 29);
            oPrinter.DrawString("17 Date", LabelFont2, PaintBrush, 45f, 31.5f);
            oPrinter.DrawString("18 HR", LabelFont2, PaintBrush, 59f, 31.5f);
            oPrinter.DrawString("19 Type", LabelFont2, PaintBrush, 65.5f, 31.5f);
            oPrinter.DrawString("20 Src", LabelFont2, PaintBrush, 73.1f, 31.5f);
            //Block 21
            oPrinter.DrawRectangle(DrawPen, 79, 29, 7, 5);
            oPrinter.DrawRectangle(DrawPen, 79, 34, 7, 4.5f);
            oPrinter.DrawString("D Hr", LabelFont, PaintBrush, 79.5f, 29);
            oPrinter.DrawString("21", LabelFont2, PaintBrush, 81.5f, 31.5f);
            //Block 22
            oPrinter.DrawRectangle(DrawPen, 86, 29, 8, 5);
            oPrinter.DrawRectangle(DrawPen, 86, 34, 8, 4.5f);
            oPrinter.DrawString("22", LabelFont2, PaintBrush, 88, 31.5f);
            oPrinter.DrawString("STAT", LabelFont, PaintBrush, 87, 29);
            //Block 23
            oPrinter.DrawRectangle(DrawPen, 94, 29, 41, 5);
            oPrinter.DrawRectangle(DrawPen, 94, 34, 41, 4.5f);
            oPrinter.DrawString("23 Medical Record No.", LabelFont, PaintBrush, 100, 29);
            // Eight dashed columns of width 7.5 start at 135, and each one is numbered 24 + i. For
            // example, i = 7 puts a dashed line at 187.5 and the label "31" at 189.5.
            for (short i = 0; i <= 7; i++)
            {
                oPrinter.DrawLine(_dashedPen, 135 + i * 7.5f, 31.3f, 135 + i * 7.5f, 38.5f);
                oPrinter.DrawString(Convert.ToString(24 + i), LabelFont, PaintBrush, 137 + i * 7.5f, 31.3f);
            }
            oPrinter.DrawString("Condition Codes", LabelFont, PaintBrush, 162, 29);
            oPrinter.DrawRectangle(DrawPen, 135, 34, 69, 4.5f);
            //Block 24 
            oPrinter.DrawRectangle(DrawPen, 187.5f, 29, 16.5f, 5);
            oPrinter.DrawRectangle(DrawPen, 135, 34, 69, 4.5f);
            //Block 32 - 35
            for (int i = 0; i <= 3; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 7 + i * 24, 38.5f, 24, 4);
                oPrinter.DrawRectangle(DrawPen, 7 + i * 24, 42.5f, 24, 7.5f);
                oPrinter.DrawLine(_dashedPen, 13 + i * 24, 42.5f, 13 + i * 24, 50);
                // The index is cast to float so that the label x is computed in floating point;
                // the interpolated label shows 32 through 35.
                oPrinter.DrawString($"{32+ i}      Occurrence", LabelFont2, PaintBrush, 8 + 24*(float)i, 38.5f);
                oPrinter.DrawString($"Code         Date", LabelFont2, PaintBrush, 7.2f + 24*i, 40.2f);
            }
            // Shared horizontal separators. The line at 46 splits the occurrence rows, the line at
            // 42.5 runs through block 37, and the lines at 57.75, 61.5 and 65.25 cut the
            // value-code area 54-69 into four rows 3.75 high, matching WriteHeader's 54 + i ×
            // 3.75.
            oPrinter.DrawLine(_dashedPen, 7f, 46f, 204f, 46f);
            oPrinter.DrawLine(_dashedPen, 145f, 42.5f, 204f, 42.5f);
            oPrinter.DrawLine(_dashedPen, 111f, 57.75f, 204f, 57.75f);
            oPrinter.DrawLine(_dashedPen, 111f, 61.5f, 204f, 61.5f);
            oPrinter.DrawLine(_dashedPen, 111f, 65.25f, 204f, 65.25f);

            //Block 36
            oPrinter.DrawRectangle(DrawPen, 103, 38.5f, 39.5f, 11.5f);
            oPrinter.DrawRectangle(DrawPen, 103, 42.5f, 39.5f, 7.5f);
            oPrinter.DrawString("36            Occurrence Span", LabelFont2, PaintBrush, 104.5f, 38.5f);
            oPrinter.DrawString("Code         From               Through", LabelFont2, PaintBrush, 104, 40.2f);
            oPrinter.DrawLine(_dashedPen, 111f, 42.5f, 111f, 50);
            oPrinter.DrawLine(_dashedPen, 126f, 42.5f, 126f, 50);
            //Block 37
            oPrinter.DrawRectangle(DrawPen, 142.5f, 38.5f, 61.5f, 11.5f);
            // Block 37 carries the row letters A-C on both edges, at its left inner edge and again
            // at x 204 outside the form.
            oPrinter.DrawLine(_dashedPen, 145.4f, 40f, 145.4f, 50f);
            oPrinter.DrawString("37", LabelFont2, PaintBrush, 143.5f, 38.5f);
            oPrinter.DrawString("A", LabelFont3, PaintBrush, 143.5f, 40.5f);
            oPrinter.DrawString("B", LabelFont3, PaintBrush, 143.5f, 43.5f);
            oPrinter.DrawString("C", LabelFont3, PaintBrush, 143.5f, 46.5f);
            oPrinter.DrawString("A", LabelFont3, PaintBrush, 204, 40.5f);
            oPrinter.DrawString("B", LabelFont3, PaintBrush, 204, 43.5f);
            oPrinter.DrawString("C", LabelFont3, PaintBrush, 204, 46.5f);
            //Block 38         
            oPrinter.DrawString("38", LabelFont, PaintBrush, 8f, 52);
            oPrinter.DrawRectangle(DrawPen, 7f, 50f, 102f, 19);
            // This 2-wide strip between blocks 38 and 39 (109 to 111) holds the a-d row letters
            // drawn below.
            oPrinter.DrawRectangle(DrawPen, 109f, 50f, 2, 19);
            //Block 39-41
            for (int i = 0; i <= 2; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 111 + 31 * i, 50, 31, 19);
                oPrinter.DrawRectangle(DrawPen, 111 + 31 * i, 54, 31, 15);
                oPrinter.DrawLine(_dashedPen, 117 + 31 * i, 52.5f, 117 + 31 * i, 69);
                oPrinter.DrawString($"{39+i}          Value Codes", LabelFont2, PaintBrush, 112f + i * 32, 50f);
                oPrinter.DrawString("Code               Amount", LabelFont2, PaintBrush, 111.6f + i * 31, 51.6f);
            }
            for (int i = 0; i <= 3; i++)
            {
                // Convert.ToChar(97 + i) gives 'a' through 'd'. They are placed at 54, 58, 62 and
                // 66 in the strip and again past the right edge.
                oPrinter.DrawString(Convert.ToChar(97 + i).ToString(), LabelFont3, PaintBrush, 109, 54 + (float)i * 4);
                oPrinter.DrawString(Convert.ToChar(97 + i).ToString(), LabelFont3, PaintBrush, 204, 54 + (float)i * 4);
            }

            //Blocks 42-49
            oPrinter.DrawRectangle(DrawPen, 7f, 69, 12, 4);
            oPrinter.DrawRectangle(DrawPen, 7f, 73, 12, 91);
            oPrinter.DrawString("42 Rev.Cd", LabelFont2, PaintBrush, 7.3f, 69.5f);
            oPrinter.DrawRectangle(DrawPen, 19, 69, 59, 4);
            oPrinter.DrawRectangle(DrawPen, 19, 73, 59, 91);
            oPrinter.DrawString("43 Description", LabelFont2, PaintBrush, 20, 69.5f);
            oPrinter.DrawRectangle(DrawPen, 78, 69, 24, 4);
            oPrinter.DrawRectangle(DrawPen, 78, 73, 24, 91);
            oPrinter.DrawString("44 HCPCS/Rates", LabelFont2, PaintBrush, 81, 69.5f);
            oPrinter.DrawRectangle(DrawPen, 102, 69, 17, 4);
            oPrinter.DrawRectangle(DrawPen, 102, 73, 17, 91);
            oPrinter.DrawString("45 Serv.Dates", LabelFont2, PaintBrush, 103, 69.5f);
            oPrinter.DrawRectangle(DrawPen, 119, 69, 19, 4);
            oPrinter.DrawRectangle(DrawPen, 119, 73, 19, 91);
            oPrinter.DrawString("46 Serv.Units", LabelFont2, PaintBrush, 120, 69.5f);
            oPrinter.DrawRectangle(DrawPen, 138f, 69, 27, 4);
            oPrinter.DrawRectangle(DrawPen, 138f, 73, 27, 91);
            oPrinter.DrawString("47 Total Charges", LabelFont2, PaintBrush, 139, 69.5f);
            oPrinter.DrawRectangle(DrawPen, 165f, 69, 27, 4);
            oPrinter.DrawRectangle(DrawPen, 165f, 73, 27, 91);
            oPrinter.DrawString("48 Non-Cov Charg", LabelFont2, PaintBrush, 167, 69.5f);
            oPrinter.DrawRectangle(DrawPen, 192f, 69, 12, 4);
            oPrinter.DrawRectangle(DrawPen, 192f, 73, 12, 91);
            oPrinter.DrawString("Repriced", LabelFont2, PaintBrush, 193, 69.5f);
            // Numbers 23 detail rows in both margins and draws the dashed line under each row at
            // 73 + i × 3.956. For i = 23 that line is at 163.988, which closes at the body's
            // bottom edge of 164.
            for (int i = 1; i <= 23; i++)
            {
                oPrinter.DrawString(i.ToString(), LabelFont3, PaintBrush, 3.5f, 70 + 3.956f * i);
                oPrinter.DrawString(i.ToString(), LabelFont3, PaintBrush, 204f, 70 + i * 3.956f);
                oPrinter.DrawLine(_dashedPen, 7f, 73f + i * 3.956f, 204f, 73 + i * 3.956f);
            }
            //Blocks 50 - 53
            oPrinter.DrawRectangle(DrawPen, 7f, 164, 62, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 7f, 168.5f, 62, 12);
            oPrinter.DrawString("50 Payer", LabelFont2, PaintBrush, 8, 164);
            oPrinter.DrawRectangle(DrawPen, 69, 164, 33, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 69, 168.5f, 33, 12);
            oPrinter.DrawString("51 Provider No.", LabelFont2, PaintBrush, 72, 164);
            // Blocks 52 and 53 share a filled header with white text drawn after the fill. The two
            // dashed lines at 107 and 110 split the area below into narrow cells.
            oPrinter.FillRectangle(PaintBrush, 102, 164, 12, 4.5f);
            oPrinter.DrawLine(_dashedPen, 107, 168.5f, 107, 180.5f);
            oPrinter.DrawLine(_dashedPen, 110, 168.5f, 110, 180.5f);
            oPrinter.DrawString("52Rel  53Asg", LabelFont2, PrintForms.WhiteBrush, 102.3f, 164);
            oPrinter.DrawString("Info      Ben", LabelFont2, PrintForms.WhiteBrush, 103.5f, 166.2f);
            oPrinter.DrawRectangle(DrawPen, 114, 164, 27, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 114, 168.5f, 27, 12);
            oPrinter.DrawString("54 Prior Payments", LabelFont2, PaintBrush, 115, 164);
            oPrinter.DrawRectangle(DrawPen, 141, 164, 26, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 141, 168.5f, 26, 12);
            oPrinter.DrawString("55 Est.Amount Due", LabelFont2, PaintBrush, 142, 164);
            oPrinter.DrawRectangle(DrawPen, 167, 164, 37, 21);
            oPrinter.DrawString("56 Submitted DRG Code", LabelFont2, PaintBrush, 168, 164);
            // Convert.ToChar(65 + i) gives 'A' through 'C' for three lettered areas: payer rows at
            // 168.5 + 4i, insured rows at 193 + 4i, and treatment rows at 205 + 3.6666i. The
            // dashed lines mark the top of each row.
            for (int i = 0; i <= 2; i++)
            {
                oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 4, 169f + (float)i * 4);
                oPrinter.DrawLine(_dashedPen, 7, 168.5f + 4 * i, 167, 168.5f + 4 * i);

                oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 4, 190f + (float)i*4);
                oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 204, 190 + (float)i*4);
                oPrinter.DrawLine(_dashedPen, 7, 193 + 4 * i, 204, 193 + 4 * i);

                oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 4, 206 + i * 3.6666f);
                oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 204, 206 + i * 3.6666f);
                oPrinter.DrawLine(_dashedPen, 7, 205 + 3.6666f * i, 204, 205 + 3.6666f* i);
            }
            // The total row is drawn as outlined cells around a filled band from 75 to 114. The
            // white "Due From Patient" text is drawn on that band afterwards so it stays visible.
            oPrinter.DrawRectangle(DrawPen, 7, 180.5f, 68, 4.5f);
            oPrinter.FillRectangle(PaintBrush, 75, 180.5f, 39, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 114, 180.5f, 27, 4.5f);
            oPrinter.DrawRectangle(DrawPen, 141, 180.5f, 26, 4.5f);
            oPrinter.DrawString("Due From Patient", LabelFont4, PrintForms.WhiteBrush, 76, 180.5f);
            oPrinter.DrawString("57", LabelFont, PaintBrush, 8, 181f);
            // The insured row chains 7 + 62 = 69, + 9 = 78, + 45 = 123, + 36.5 = 159.5 and + 44.5
            // = 204.
            oPrinter.DrawRectangle(DrawPen, 7, 185, 62, 4);
            oPrinter.DrawRectangle(DrawPen, 7, 189, 62, 12);
            //Blocks 58- 62
            oPrinter.DrawString("58 Insured's Name.", LabelFont, PaintBrush, 8f, 186f);
            oPrinter.DrawRectangle(DrawPen, 69, 185, 9, 4);
            oPrinter.DrawRectangle(DrawPen, 69, 189, 9, 12);
            oPrinter.DrawString("P.Rel.", LabelFont, PaintBrush, 70f, 186f);
            oPrinter.DrawRectangle(DrawPen, 78, 185, 45, 4);
            oPrinter.DrawRectangle(DrawPen, 78, 189, 45, 12);
            oPrinter.DrawString("60 Cert. SSN  HIC ID No.", LabelFont, PaintBrush, 79, 186.0f);
            oPrinter.DrawRectangle(DrawPen, 123, 185, 36.5f, 4);
            oPrinter.DrawRectangle(DrawPen, 123, 189, 36.5f, 12);
            oPrinter.DrawString("61 Group Name", LabelFont, PaintBrush, 125, 186);
            oPrinter.DrawRectangle(DrawPen, 159.5f, 185, 44.5f, 4);
            oPrinter.DrawRectangle(DrawPen, 159.5f, 189, 44.5f, 12);
            oPrinter.DrawString("62 Insurance Group No.", LabelFont, PaintBrush, 164f, 186);
            //Block 63
            oPrinter.DrawRectangle(DrawPen, 7f, 201, 44.5f, 4);
            oPrinter.DrawRectangle(DrawPen, 7f, 205, 44.5f, 11);
            oPrinter.DrawString("63 Treatment Auth Codes", LabelFont, PaintBrush, 8, 201);
            //Blocks 64-65
            oPrinter.DrawRectangle(DrawPen, 51.5f, 201, 6.5f, 4);
            oPrinter.DrawRectangle(DrawPen, 51.5f, 205, 6.5f, 11);
            oPrinter.DrawString("ESC", LabelFont, PaintBrush, 52f, 201);
            oPrinter.DrawRectangle(DrawPen, 58, 201, 59.5f, 4);
            oPrinter.DrawRectangle(DrawPen, 58, 205, 59.5f, 11);
            oPrinter.DrawString("65 Employer Name.", LabelFont, PaintBrush, 59, 201);
            //Block 66
            oPrinter.DrawRectangle(DrawPen, 117.5f, 201, 86.5f, 4);
            oPrinter.DrawRectangle(DrawPen, 117.5f, 205, 86.5f, 11);
            oPrinter.DrawString("66 Employer Location", LabelFont, PaintBrush, 121, 201);

            //Block 67
            oPrinter.DrawRectangle(DrawPen, 7f, 216f, 17, 4);
            oPrinter.DrawRectangle(DrawPen, 7f, 220f, 17, 4);
            oPrinter.DrawString("67 Pri.Diag.Cd", LabelFont, PaintBrush, 7.5f, 216f);
            oPrinter.DrawRectangle(DrawPen, 24f, 216f, 136f, 4);
            oPrinter.DrawRectangle(DrawPen, 24f, 220f, 136, 4);
            oPrinter.DrawString("Other Diagnosis Codes", LabelFont2, PaintBrush, 73f, 215.7f);
            // Counts i from 1 so the labels read 68 to 75. For example, i = 1 puts "68  Code" at x
            // 27 and its right-hand dashed divider at 24 + 17 = 41.
            for (int i = 1; i <= 8; i++)
            {
                oPrinter.DrawLine(_dashedPen, 24f + i * 17, 218f, 24f + i * 17, 224f);
                oPrinter.DrawString($"{67 + i}  Code", LabelFont2, PaintBrush, 27f + ((float)i - 1) * 17, 217.5f);
            }

            oPrinter.DrawRectangle(DrawPen, 162f, 216, 15, 4);
            oPrinter.DrawRectangle(DrawPen, 162f, 220, 15, 4);
            oPrinter.DrawString("76 Adm.Diag", LabelFont, PaintBrush, 161.8f, 216f);
            oPrinter.DrawRectangle(DrawPen, 177f, 216, 15, 4);
            oPrinter.DrawRectangle(DrawPen, 177f, 220, 15, 4);
            oPrinter.DrawString("77 E-Code", LabelFont, PaintBrush, 177.2f, 216f);
            //Block 78
            oPrinter.DrawRectangle(DrawPen, 192f, 216f, 12, 4);
            oPrinter.DrawRectangle(DrawPen, 192f, 220f, 12, 4);
            oPrinter.DrawString("78", LabelFont, PaintBrush, 193f, 216);
            //Block 79
            oPrinter.DrawRectangle(DrawPen, 7f, 224f, 7.5f, 4f);
            oPrinter.DrawRectangle(DrawPen, 7f, 228, 7.5f, 5);
            oPrinter.DrawString("79 P.C", LabelFont2, PaintBrush, 7f, 224.4f);
            oPrinter.DrawRectangle(DrawPen, 12, 228f, 2.5f, 5);
            oPrinter.DrawRectangle(DrawPen, 7f, 233, 7.5f, 8);
            // Two rows (i) by three columns (j) of procedure boxes 36 wide, starting at 14.5, 50.5
            // and 86.5. Text offsets use i × 8 + i, which equals 9i, so row 1 sits 9 below row 0.
            for (short i = 0; i <= 1; i++)
            {
                for (int j = 0; j <= 2; j++)
                {
                    // Height 9 - i gives row 0 the range 224-233 and row 1 the range 233-241, so
                    // the second row ends where the remarks box starts.
                    oPrinter.DrawRectangle(DrawPen, 14.5f + j * 36, 224 + 9*i, 36, 9-i);
                    // Only the first cell gets the primary procedure heading; the other five are
                    // labeled as other procedures.
                    if ((j == 0) & (i == 0))
                        oPrinter.DrawString("80 Pri. Procedure", LabelFont5, PaintBrush, 24 + j * 36, 223.9f + i * 8 + i);
                    else
                        oPrinter.DrawString("81 Other Procedure", LabelFont5, PaintBrush, 24 + j * 36, 223.9f + i * 8 + i);
                    oPrinter.DrawString(" Code                 Date", LabelFont5, PaintBrush, 20 + j * 36, 225.7f + i * 8 + i);
                    oPrinter.DrawLine(DrawPen, 14.5f + j * 36, 228 + i * 8 + i, 50.5f + j * 36, 228 + i * 8 + i);
                    oPrinter.DrawLine(DrawPen, 33 + j * 36, 226 + i * 8 + i, 33 + j * 36, 232 + i * 8 + i);
                }
            }
            //Blocks 82-86
            for (int i = 0; i <= 7; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 125, 224 + i * 4.15f, 79, 4);
            }
            oPrinter.DrawString("82 Attending Physician ID", LabelFont, PaintBrush, 126f, 224f);
            oPrinter.DrawString("83 Other Physician ID", LabelFont, PaintBrush, 126, 233);
            oPrinter.DrawString("   Other Physician ID", LabelFont, PaintBrush, 126, 241f);
            oPrinter.DrawString("85 Provider Representative                                86 Date", LabelFont, PaintBrush, 126, 249.5f);
            //84
            oPrinter.DrawRectangle(DrawPen, 7f, 241f, 118f, 16.1f);
            oPrinter.DrawString("84 Remarks", LabelFont, PaintBrush, 7, 241f);
            for (int i = 0; i <= 3; i++)
            {
                // Letters a-d in the left margin, 3.5 apart, beside the four remark lines that
                // WriteHeader prints.
                oPrinter.DrawString(Convert.ToChar(97 + i).ToString(), LabelFont3, PaintBrush, 4.5f, 242 + i * 3.5f);
            }
            // Scaling comes after all drawing so that it applies to the finished grid.
            ScaleImage(scale);
        }

        /// <summary>
        /// Write Header for UB92 from a claim
        /// Blocks 1-55
        /// </summary>
        /// <param name="ClaimItem"></param>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            // Fonts are created on each call; dcFont is used for most values and amtsFont for
            // dates and amounts.
            Font dcFont = PrintForms.Arial.CreateFont(34.8f, FontStyle.Bold);
            Font amtsFont = PrintForms.Arial.CreateFont(32, FontStyle.Bold);
            Font idFont;
            string sDC = ""; int ifld; int iAmt;
            float y, x;


            // Calculate runs before anything reads the Claim's computed members. PatientPaid,
            // Payers, PayersPayment and Benefit are used later in the payer rows.
            kernel837.Claim cl = new kernel837.Claim(ClaimItem);
            cl.Calculate();

            // Fields 134 and 135 work as parallel lists: Locate finds the qualifier's position in
            // 134, and that position picks the paired value in 135. D9 is checked before 9A, so D9
            // wins when both exist.
            if (ClaimItem.Field(134).Locate("D9", out ifld, "AL"))
            {
                oPrinter.DrawString("Clearing House ID:", LabelFont5, PaintBrush, 71, 9.5f);
                sDC = ClaimItem.Value(135, ifld).StringValue;
            }
            else if (ClaimItem.Field(134).Locate("9A", out ifld, "AL"))
            {
                oPrinter.DrawString("Repricer's ID:", LabelFont5, PaintBrush, 71, 9.5f);
                sDC = ClaimItem.Value(135, ifld).StringValue;
            }
            // IDs shorter than 26 characters use the 34.8 bold font at (94, 9). Longer IDs switch
            // to a 28 bold font, nudged to (92.5, 9.5), to fit the box. With neither qualifier
            // found, sDC stays empty and takes the first path.
            if (sDC.Length < 26)
            {
                idFont = dcFont; y = 94; x = 9;
            }
            else
            {
                idFont = PrintForms.Arial.CreateFont(28, FontStyle.Bold);
                y = 92.5f; x = 9.5f;
            }
            // y and x are passed in DrawString's order, so y holds the horizontal position and x
            // the vertical one.
            oPrinter.DrawString(sDC, idFont, PrintForms.BlackBrush, y, x);

            // The 9A qualifier appears in both this chain and the one above. When 9A is present
            // without D9 and 9C, the same paired value is printed in both places.
            if (ClaimItem.Field(134).Locate("9C", out ifld, "AL"))
            {
                oPrinter.DrawString("Adj. Repriced Claim No: ", LabelFont5, PaintBrush, 126, 3);
                oPrinter.DrawString(ClaimItem.Value(135, ifld).StringValue, dcFont, PrintForms.BlackBrush, 150, 2.2f);
            }
            else if (ClaimItem.Field(134).Locate("9A", out ifld, "AL"))
            {
                oPrinter.DrawString("Repricer's Claim No: ", LabelFont5, PaintBrush, 126, 3);
                oPrinter.DrawString(ClaimItem.Value(135, ifld).StringValue, dcFont, PrintForms.BlackBrush, 150, 2.2f);
            }
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, dcFont, PrintForms.BlackBrush, 94, 5.5f);
            // Joins field 18, a comma and fields 19-21. Trimming spaces and commas from both ends
            // removes the separators when fields are empty: if only field 18 is "A", the text "A,
            // " becomes "A".
            sDC = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue;
            sDC = sDC.Trim(new char[] { ' ', ',' });

            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 10, 6);


            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue + ClaimItem.Value(24, 2).StringValue, dcFont, PrintForms.BlackBrush, 10, 9);
            // City, state and the zip text from StringFunc.Zip. If every part is blank, the result
            // trims to a lone "," and is cleared so no stray comma prints.
            sDC = ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + StringFunc.Zip(ClaimItem.Value(27, 1).StringValue);
            if (sDC.Trim() == ",")
                sDC = "";
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 10, 12);
            oPrinter.DrawString(ClaimItem.Field(30).StringValue, dcFont, PrintForms.BlackBrush, 10, 15);
            sDC = "";
            // Phone numbers come from the field 31/32 pair. The telephone value goes first, and
            // the fax value is appended with two spaces. With no TE entry, the text starts with
            // the spaces before "Fax:".
            if (ClaimItem.Field(31).Locate("TE", out ifld, "AL"))
            {
                sDC = "Tel: " + StringFunc.Format(ClaimItem.Value(32, ifld), "(@@@) @@@-@@@@");
            }
            if (ClaimItem.Field(31).Locate("FX", out ifld, "AL"))
            {
                sDC = sDC + "  Fax: " + StringFunc.Format(ClaimItem.Value(32, ifld), "(@@@) @@@-@@@@");
            }
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 10, 18);
            oPrinter.DrawString(ClaimItem.Field(110).StringValue, dcFont, PrintForms.BlackBrush, 144, 10);
            // Values 1 and 3 of field 112, separated by two spaces, are placed in the lower cell
            // of block 4.
            oPrinter.DrawString(ClaimItem.Value(112, 1).StringValue + "  " + ClaimItem.Value(112, 3).StringValue, dcFont, PrintForms.BlackBrush, 195.3f, 10);

            // The tax ID in block 5 is chosen in two tiers. Value 1 of fields 39/40 is tried
            // first. If value 40 is empty, or no usable qualifier is found, search is set and
            // fields 22/23 and 28/29 are tried instead.
            bool search = false; sDC = "";
            if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
            {
                // Qualifier "24" or "34" takes value 40 directly and also marks a box through
                // CheckedBox at x 56 or 51. The fallback tier below takes field 23 for the same
                // codes without calling CheckedBox.
                if (ClaimItem.Value(39, 1).StringValue == "24")
                {
                    sDC = ClaimItem.Value(40, 1).StringValue;
                    CheckedBox(56, 228);
                }
                else if (ClaimItem.Value(39, 1).StringValue == "34")
                {
                    sDC = ClaimItem.Value(40, 1).StringValue;
                    CheckedBox(51, 228);
                }
                else
                {
                    // Otherwise, the subvalues of value 1 of field 45 are searched for SY and then
                    // EI. The found position picks the paired subvalue of field 46, so SY wins
                    // when both are present.
                    if (ClaimItem.Value(45, 1).Locate("SY", out ifld, "AL"))
                    {
                        sDC = ClaimItem.SubValue(46, 1, ifld).StringValue;
                    }
                    else if (ClaimItem.Value(45, 1).Locate("EI", out ifld, "AL"))
                    {
                        sDC = ClaimItem.SubValue(46, 1, ifld).StringValue;
                    }
                    else
                        search = true;
                }
            }
            else
                search = true;
            // Fallback tier using fields 22/23 and the 28/29 pairs. If nothing matches, the
            // literal "No ID given" is printed in place of an ID.
            if (search)
            {
                if (ClaimItem.Field(22).StringValue == "24")
                {
                    sDC = ClaimItem.Field(23).StringValue;
                }
                else if (ClaimItem.Field(22).StringValue == "34")
                {
                    sDC = ClaimItem.Field(23).StringValue;
                }
                else
                {
                    if (ClaimItem.Field(28).Locate("SY", out ifld, "AL"))
                    {
                        sDC = ClaimItem.Value(29, ifld).StringValue;
                    }
                    else if (ClaimItem.Field(28).Locate("EI", out ifld, "AL"))
                    {
                        sDC = ClaimItem.Value(29, ifld).StringValue;
                    }
                    else
                        sDC = "No ID given";
                }
            }
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 71f, 18f);

            // Qualifier "434" in field 122 selects the statement period. DateFormat gets the value
            // from 124 and the format from 123, and the result is treated as a hyphen-separated
            // pair: piece 1 goes under From at 97.5 and piece 2 under Thru at 113.5.
            if (ClaimItem.Field(122).Locate("434", out ifld, "AL"))
            {
                sDC = StringFunc.DateFormat(ClaimItem.Value(124, ifld).StringValue, ClaimItem.Value(123, ifld).StringValue);
                sDC = StringFunc.Range(sDC, 1, "-");
                oPrinter.DrawString(sDC, amtsFont, PrintForms.BlackBrush, 97.5f, 18);
                sDC = StringFunc.DateFormat(ClaimItem.Value(124, ifld).StringValue, ClaimItem.Value(123, ifld).StringValue);
                sDC = StringFunc.Range(sDC, 2, "-");
                oPrinter.DrawString(sDC, amtsFont, PrintForms.BlackBrush, 113.5f, 18);
            }
            // Fields 200, 203, 201 and 202 go on the row at 18 in the block 7, 8, 9 and 10 cells,
            // in that order.
            y = 18;
            oPrinter.DrawString(ClaimItem.Field(200).StringValue, dcFont, PrintForms.BlackBrush, 131, y);
            oPrinter.DrawString(ClaimItem.Field(203).StringValue, dcFont, PrintForms.BlackBrush, 138.5f, y);
            oPrinter.DrawString(ClaimItem.Field(201).StringValue, dcFont, PrintForms.BlackBrush, 150.5f, y);
            oPrinter.DrawString(ClaimItem.Field(202).StringValue, dcFont, PrintForms.BlackBrush, 159.5f, y);
            // The trim covers the whole joined text, so all-empty parts leave just ",", which is
            // then cleared. Example: ", " + "" + " " + "" + " " + "" trims to ",".
            sDC = (ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
            if (sDC.Trim() == ",")
                sDC = "";
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 8, 25);

            oPrinter.DrawString(ClaimItem.Value(96, 1).StringValue + ClaimItem.Value(96, 2).StringValue, dcFont, PrintForms.BlackBrush, 109, 22);
            // Replacing subvalue marks with spaces lets a multi-part value 1 of field 99 print on
            // one line after city and state.
            sDC = ClaimItem.Field(97).StringValue + ", " + ClaimItem.Field(98).StringValue + " " + ClaimItem.Value(99, 1).StringValue.Replace(Unidata.SVM, " ");
            if (sDC.Trim() == ",")
                sDC = "";
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 109, 25);
            // The row at 34.5 holds birthdate, sex, admission items and block 23. Oconv with "D4/"
            // converts field 102 as a date with a four-digit year and slashes.
            y = 34.5f;
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 102), dcFont, PrintForms.BlackBrush, 8, y);
            oPrinter.DrawString(ClaimItem.Field(103).StringValue, dcFont, PrintForms.BlackBrush, 29, y);
            // Admission date and hour come from the "435" entry of the same qualifier/date lists
            // used for the statement period. Piece 1 goes in the date cell and piece 2 in the hour
            // cell.
            if (ClaimItem.Field(122).Locate("435", out ifld, "AL"))
            {
                sDC = StringFunc.DateFormat(ClaimItem.Value(124, ifld).StringValue, ClaimItem.Value(123, ifld).StringValue);
                oPrinter.DrawString(StringFunc.Range(sDC, 1, "-"), amtsFont, PrintForms.BlackBrush, 40.5f, y);
                oPrinter.DrawString(StringFunc.Range(sDC, 2, "-"), amtsFont, PrintForms.BlackBrush, 58.5f, y);
            }
            oPrinter.DrawString(ClaimItem.Field(125).StringValue, amtsFont, PrintForms.BlackBrush, 68, y);
            oPrinter.DrawString(ClaimItem.Field(126).StringValue, amtsFont, PrintForms.BlackBrush, 73.5f, y);
            sDC = "";
            // A "096" entry fills the block 21 cell at x 79. Without it, sDC stays empty and a
            // blank string is drawn.
            if (ClaimItem.Field(122).Locate("096", out ifld, "AL"))
            {
                sDC = StringFunc.DateFormat(ClaimItem.Value(124, ifld).StringValue, ClaimItem.Value(123, ifld).StringValue);
            }
            oPrinter.DrawString(sDC, amtsFont, PrintForms.BlackBrush, 79, y);
            oPrinter.DrawString(ClaimItem.Field(127).StringValue, amtsFont, PrintForms.BlackBrush, 88, y);
            sDC = ClaimItem.Field(134).Locate("EA", out ifld, "AL") ? ClaimItem.Value(135, ifld).StringValue : "";
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 95, y);
            // Values 1-7 of field 196 go into the condition-code columns numbered 24-30. Each x is
            // 136 + i × 7.5, one unit right of that column's dashed line.
            for (int i = 0; i <= 6; i++)
            {
                oPrinter.DrawString(ClaimItem.Value(196, i + 1).StringValue, dcFont, PrintForms.BlackBrush, 136 + i * 7.5f, y);
            }
            //Blocks 32 - 35
            for (int i = 0; i <= 1; i++)
            {
                for (int j = 0; j <= 3; j++)
                {
                    y = 42.5f + i * 3;
                    oPrinter.DrawString(ClaimItem.Value(192, j + 1 + i * 4).StringValue, amtsFont, PrintForms.BlackBrush, 8 + j * 24, y);
                    oPrinter.DrawString(ClaimItem.Oconv("D4/", 193, j + 1 + i * 4), amtsFont, PrintForms.BlackBrush, 14 + j * 24, y);
                }
            }
            // Two occurrence-span rows, 3.5 apart. The code from field 189 goes at 104 and the
            // dates from 190 and 191 go at 111.5 and 127.5, just right of the dashed lines at 111
            // and 126.
            for (int i = 0; i <= 1; i++)
            {
                y = 42.5f + i * 3.5f;
                oPrinter.DrawString(ClaimItem.Value(189, i + 1).StringValue, amtsFont, PrintForms.BlackBrush, 104, y);
                oPrinter.DrawString(ClaimItem.Oconv("D4/", 190, i + 1), amtsFont, PrintForms.BlackBrush, 111.5f, y);
                oPrinter.DrawString(ClaimItem.Oconv("D4/", 191, i + 1), amtsFont, PrintForms.BlackBrush, 127.5f, y);
            }
            sDC = ClaimItem.Field(134).Locate("F8", out ifld, "AL") ? ClaimItem.Value(135, ifld).StringValue : "";
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 147, 38.5f);
            // y holds a horizontal position of 8 for block 38. The vertical positions 55, 59 and
            // 63 are passed as the last argument.
            y = 8;
            // If field 266 is non-empty, block 38 uses fields 265-272. Otherwise it uses value 1
            // of fields 60-63 and 66-69. Either way, three lines are printed at the same
            // positions.
            if (!string.IsNullOrEmpty(ClaimItem.Field(266).StringValue))
            {
                oPrinter.DrawString(ClaimItem.Field(266).StringValue + ", " + ClaimItem.Field(265).StringValue.Replace(Unidata.VM, " "), dcFont, PrintForms.BlackBrush, y, 55);
                oPrinter.DrawString(ClaimItem.Value(269, 1).StringValue + ClaimItem.Value(269, 2).StringValue, dcFont, PrintForms.BlackBrush, y, 59);
                sDC = ClaimItem.Field(270).StringValue + ", " + ClaimItem.Field(271).StringValue + " " + ClaimItem.Field(272).StringValue;
                if (sDC.Trim() == ",")
                    sDC = "";
                oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, y, 63);
            }
            else
            {
                sDC = (ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue).Trim();

                oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, y, 55);
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue + ClaimItem.SubValue(66, 1, 2).StringValue, dcFont, PrintForms.BlackBrush, y, 59);
                sDC = ClaimItem.Value(67, 1).StringValue + ", " + ClaimItem.Value(68, 1).StringValue + " " + ClaimItem.Value(69, 1).StringValue.Replace(Unidata.SVM, " ");
                if (sDC.Trim() == ",")
                    sDC = "";
                oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, y, 63);
            }
            //Block 39 -41
            for (int j = 0; j <= 2; j++)
            {
                for (int i = 0; i <= 3; i++)
                {
                    y = 54 + i * 3.75f;
                    sDC = ClaimItem.Value(194, i + 1 + j * 4).StringValue;
                    oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 112f + j * 31, y);
                    // Code "54" shows its amount as the MR2 conversion plus " gram" with no
                    // currency symbol; every other code goes through the currency formatting
                    // below.
                    if (sDC == "54")
                        sDC = ClaimItem.Oconv("MR2", 195, i + 1 + j * 4) + " gram";
                    else
                    {
                        sDC = ClaimItem.Oconv("MR2", 195, i + 1 + j * 4);
                        // Amounts that parse as a double are reformatted with "C2", the current
                        // culture's currency format with two decimals. Text that does not parse,
                        // including an empty string, is printed unchanged.
                        if (double.TryParse(sDC, out double result))
                        {
                            sDC = result.ToString("C2");
                        }
                    }
                    // Moves the x left by one unit per character as a rough right alignment
                    // against the column end at 131 + j × 31. For example, "$12.50" in column 0
                    // starts at 125.
                    oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 131 + j * 31 - (float)sDC.Length, y);
                }
            }
            //Blocks 50 -55
            for (int i = 0; i <= ClaimItem.Field(50).count; i++)
            {
                if (i > 2)
                    break;
                y = 168.5f + i * 4;
                sDC = ClaimItem.Value(80, i + 1).StringValue;
                // Payer names are cut to 35 characters so they stay inside block 50.
                if (sDC.Length > 35)
                    sDC = sDC.Substring(0, 35);
                oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 8, y);
                // When field 22 is "XX", every row prints field 23. Otherwise each row prints its
                // own value of field 29, and rows with no value print nothing.
                if (ClaimItem.Field(22).StringValue != "XX")
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Value(29, i + 1).StringValue))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, i + 1).StringValue, dcFont, PrintForms.BlackBrush, 70, y);
                    }
                }
                else
                {
                    oPrinter.DrawString(ClaimItem.Field(23).StringValue, dcFont, PrintForms.BlackBrush, 70, y);
                }
                oPrinter.DrawString(ClaimItem.Value(116, i + 1).StringValue, dcFont, PrintForms.BlackBrush, 103, y);
                oPrinter.DrawString(ClaimItem.Value(115, i + 1).StringValue, dcFont, PrintForms.BlackBrush, 111, y);
                sDC = "";
                // Prior payments by row: row 0 shows the Claim's PatientPaid only if field 132 has
                // an F5 entry. Rows 1 and 2 show PayersPayment(1) and PayersPayment(2) only if the
                // Claim counts more than that many payers. Any other case leaves the cell blank.
                if (i == 0)
                {
                    if (ClaimItem.Field(132).Locate("F5", out ifld, "AL"))
                    {
                        sDC = DynamicArray.OconvStr(cl.PatientPaid.ToString(), "MR2").FormatC();
                    }
                }
                else if (i == 1)
                {
                    if (cl.Payers > i)
                        sDC = DynamicArray.OconvStr(cl.PayersPayment(1).ToString(), "MR2").FormatC();
                }
                else if (i == 2)
                {
                    if (cl.Payers > i)
                        sDC = DynamicArray.OconvStr(cl.PayersPayment(2).ToString(), "MR2").FormatC();
                }
                // Same rough right alignment as the value codes, against x 135 in block 54.
                oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 135 - (float)(sDC.Length), y);
                // Only row 0 gets the Claim's Benefit as the estimated amount due. It is printed
                // only when PageNumber equals MaxPage, so earlier pages of a multi-page claim
                // leave block 55 empty.
                sDC = i == 0 ? DynamicArray.OconvStr(cl.Benefit.ToString(), "MR2").FormatC() : "";
                if (PageNumber == MaxPage)
                    oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 160.5f - sDC.Length, y);
                // Insured rows start at 189.5 + 4i, just above the dashed lines at 193 + 4i. Row i
                // reads value i + 1 of fields 60-63, 54 and 65.
                y = 189.5f + i * 4;
                sDC = ClaimItem.Value(60, i + 1).StringValue + ", " + ClaimItem.Value(61, i + 1).StringValue + " " + ClaimItem.Value(62, i + 1).StringValue + " " + ClaimItem.Value(63, i + 1).StringValue;
                if (sDC.Trim() == ",")
                    sDC = "";
                oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 8, y);
                oPrinter.DrawString(ClaimItem.Value(54, i + 1).StringValue, dcFont, PrintForms.BlackBrush, 70, y);
                oPrinter.DrawString(ClaimItem.Value(65, i + 1).StringValue, dcFont, PrintForms.BlackBrush, 79, y);
                y = 124;
                sDC = ClaimItem.Value(52, i + 1).StringValue;
                // Group names of 17 characters or more switch from dcFont to a 6.5 × 3.6 = 23.4
                // bold font so they fit block 61. Here y again holds the horizontal position, 124.
                Font groupFont = sDC.Length < 17 ? dcFont : PrintForms.Arial.CreateFont(6.5f * 3.6f, FontStyle.Bold);
                oPrinter.DrawString(sDC, groupFont, PrintForms.BlackBrush, y, 189.5f + i * 4);
                oPrinter.DrawString(ClaimItem.Value(51, i + 1).StringValue, dcFont, PrintForms.BlackBrush, 160.5f, 189.5f + i * 4);
                y = 8f;
                // Row 0 takes its G1 value from the field 134/135 pair. Later rows look up G1 in
                // value i + 1 of field 88 and read the matching subvalue of field 89. Nothing is
                // drawn when G1 is missing.
                if (i == 0)
                {                    
                    if (ClaimItem.Field(134).Locate("G1", out ifld, "AL"))
                    {
                        sDC = ClaimItem.Value(135, ifld).StringValue;
                        oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, y, 205 + i * 4);
                    }
                }
                else
                {                    
                    if (ClaimItem.Value(88, i + 1).Locate("G1", out ifld, "AL"))
                    {
                        sDC = ClaimItem.SubValue(89, i + 1, ifld).StringValue;
                        oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, y, 205 + i * 4);
                    }
                }
            }
            // An F3 entry in field 132 supplies the amount for the "Due From Patient" row. It is
            // right-aligned against x 134 using the same subtract-the-length rule.
            sDC = "";
            if (ClaimItem.Field(132).Locate("F3", out ifld, "AL"))
            {
                sDC = ClaimItem.Oconv("MR2", 133, ifld).FormatC();
            }
            oPrinter.DrawString(sDC, dcFont, PrintForms.BlackBrush, 134 - (float)sDC.Length, 180.5f);
            oPrinter.DrawString(ClaimItem.Field(183).StringValue, dcFont, PrintForms.BlackBrush, 169f, 168.5f);
            // When value 2 of field 142 is present, its currency-formatted amount and value 4 of
            // the same field are added in block 56 below field 183, each with a caption.
            if (!string.IsNullOrEmpty(ClaimItem.Value(142, 2).StringValue))
            {
                oPrinter.DrawString("Repriced Amt: ", LabelFont5, PaintBrush, 168, 178f);
                oPrinter.DrawString(ClaimItem.Value(142, 2).StringValue.FormatC(), dcFont, PrintForms.BlackBrush, 184, 177.5f);
                oPrinter.DrawString("Organization: ", LabelFont5, PaintBrush, 168, 181.5f);
                oPrinter.DrawString(ClaimItem.Value(142, 4).StringValue, dcFont, PrintForms.BlackBrush, 184, 181);
            }
            // Diagnosis row at 220. Values 1 and 2 of field 180 are joined with four spaces in
            // block 67.
            y = 220;
            oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue + "    " + ClaimItem.Value(180, 2).StringValue, dcFont, PrintForms.BlackBrush, 8, y);
            // Up to eight other diagnosis codes, one per 17-wide column from 25. For example, i =
            // 7 reads value 8 of field 184 at x 144. Subvalues 1 and 2 are joined with four
            // spaces.
            for (int i = 0; i <= 7; i++)
            {
                oPrinter.DrawString(ClaimItem.SubValue(184, i + 1, 1).StringValue + "    " + ClaimItem.SubValue(184, i + 1, 2).StringValue, dcFont, PrintForms.BlackBrush, 25 + (float)i * 17, y);
            }
            oPrinter.DrawString(ClaimItem.SubValue(181, 1, 1).StringValue, dcFont, PrintForms.BlackBrush, 163.5f, y);
            oPrinter.DrawString(ClaimItem.SubValue(182, 1, 1).StringValue + "    " + ClaimItem.SubValue(182, 1, 2).StringValue, dcFont, PrintForms.BlackBrush, 179, y);
            // y holds x 8 for block 79. Subvalue 2 of the first value of field 185 chooses what is
            // printed: "BR" gives "9", "BP" gives "5", and anything else prints nothing.
            y = 8;
            if (ClaimItem.SubValue(185, 1, 2).StringValue == "BR")
            {
                oPrinter.DrawString("9", dcFont, PrintForms.BlackBrush, y, 229);
            }
            else if (ClaimItem.SubValue(185, 1, 2).StringValue == "BP")
            {
                oPrinter.DrawString("5", dcFont, PrintForms.BlackBrush, y, 229);
            }
            // Fills the 2 × 3 procedure grid. Cell (0,0) reads the first value of fields 185 and
            // 186. Every other cell reads value j + 3i of fields 187 and 188, so cells (0,1),
            // (0,2), (1,0), (1,1) and (1,2) take values 1 to 5.
            for (int i = 0; i <= 1; i++)
            {
                for (int j = 0; j <= 2; j++)
                {
                    sDC = "";
                    y = 229 + (float)(i * 8);
                    if ((j == 0) & (i == 0))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(185, 1, 1).StringValue, dcFont, PrintForms.BlackBrush, 16 + j * 36, y);
                        // Codes go at 16 + j × 36. Dates go at 34 + j × 36, one unit right of the
                        // vertical divider at 33 + j × 36. DateFormat gets the date from subvalue
                        // 1 and the format from subvalue 2.
                        oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.SubValue(186, 1, 1).StringValue, ClaimItem.SubValue(186, 1, 2).StringValue), amtsFont, PrintForms.BlackBrush, 34 + j * 36, y);
                    }
                    else
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(187, j + 3 * i, 1).StringValue, dcFont, PrintForms.BlackBrush, 16 + j * 36, y);
                        oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.SubValue(188, j + 3 * i, 1).StringValue, ClaimItem.SubValue(188, j + 3 * i, 2).StringValue), amtsFont, PrintForms.BlackBrush, 34 + j * 36, y);
                    }
                }
            }
            if (ClaimItem.Value(220, 1).Locate("71", out iAmt, "AL"))
            {
                y = 160;
                // Part 7 equal to "XX" prints part 8 as the ID. Otherwise a "1G" entry in field
                // 227 is tried, then "0B", and the matching text from 228 is printed. If neither
                // is found, the code falls back to part 8.
                if (ClaimItem.TextValue(221, 1, iAmt, 7).StringValue == "XX")
                    oPrinter.DrawString(ClaimItem.TextValue(221, 1, iAmt, 8).StringValue, dcFont, PrintForms.BlackBrush, y, 224f);
                else
                {
                    if (ClaimItem.SubValue(227, 1, iAmt).Locate("1G", out ifld, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, iAmt, ifld).StringValue, dcFont, PrintForms.BlackBrush, y, 224);
                    else if (ClaimItem.SubValue(227, 1, iAmt).Locate("0B", out ifld, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, iAmt, ifld).StringValue, dcFont, PrintForms.BlackBrush, y, 224);
                    else
                        oPrinter.DrawString(ClaimItem.TextValue(221, 1, iAmt, 8).StringValue, dcFont, PrintForms.BlackBrush, y, 224);
                }
                // Parts 2, 3, 4 and 6 are joined with single spaces, and the trim drops the
                // padding that empty parts would leave at the ends.
                oPrinter.DrawString((ClaimItem.TextValue(221, 1, iAmt, 2).StringValue + " "+
                    ClaimItem.TextValue(221, 1, iAmt, 3).StringValue+ " " + ClaimItem.TextValue(221, 1, iAmt, 4).StringValue+" "+
                        ClaimItem.TextValue(221, 1, iAmt, 6).StringValue).Trim(), dcFont, PrintForms.BlackBrush, 129, 228.25f); //Qualifiers

            }
            // Same lookup for qualifier "72", shifted to the second physician box at 232.5 and
            // 236.75.
            if (ClaimItem.Value(220, 1).Locate("72", out iAmt, "AL"))
            {
                y = 160;
                if (ClaimItem.TextValue(221, 1, iAmt, 7).StringValue == "XX")
                    oPrinter.DrawString(ClaimItem.TextValue(221, 1, iAmt, 8).StringValue, dcFont, PrintForms.BlackBrush, y, 232.5f);
                else
                {
                    if (ClaimItem.SubValue(227, 1, iAmt).Locate("1G", out ifld, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, iAmt, ifld).StringValue, dcFont, PrintForms.BlackBrush, y, 232.5f);
                    else if (ClaimItem.SubValue(227, 1, iAmt).Locate("0B", out ifld, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, iAmt, ifld).StringValue, dcFont, PrintForms.BlackBrush, y, 232.5f);
                    else
                        oPrinter.DrawString(ClaimItem.TextValue(221, 1, iAmt, 8).StringValue, dcFont, PrintForms.BlackBrush, y, 232.5f);
                }
                oPrinter.DrawString((ClaimItem.TextValue(221, 1, iAmt, 2).StringValue + " " +
                    ClaimItem.TextValue(221, 1, iAmt, 3).StringValue + " " + ClaimItem.TextValue(221, 1, iAmt, 4).StringValue + " " +
                        ClaimItem.TextValue(221, 1, iAmt, 6).StringValue).Trim(), dcFont, PrintForms.BlackBrush, 129, 236.75f); //Qualifiers
            }
            // The third box takes "73" or, when that is absent, "ZZ". Because || short-circuits,
            // iAmt keeps the position of "73" when both exist.
            if (ClaimItem.Value(220, 1).Locate("73", out iAmt, "AL") || ClaimItem.Value(220, 1).Locate("ZZ", out iAmt, "AL"))
            {
                y = 160;
                if (ClaimItem.TextValue(221, 1, iAmt, 7).StringValue == "XX")
                    oPrinter.DrawString(ClaimItem.TextValue(221, 1, iAmt, 8).StringValue, dcFont, PrintForms.BlackBrush, y, 241);
                else
                {
                    if (ClaimItem.SubValue(227, 1, iAmt).Locate("1G", out ifld, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, iAmt, ifld).StringValue, dcFont, PrintForms.BlackBrush, y, 241);
                    else if (ClaimItem.SubValue(227, 1, iAmt).Locate("0B", out ifld, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, iAmt, ifld).StringValue, dcFont, PrintForms.BlackBrush, y, 241);
                    else
                        oPrinter.DrawString(ClaimItem.TextValue(221, 1, iAmt, 8).StringValue, dcFont, PrintForms.BlackBrush, y, 241);
                }
                oPrinter.DrawString((ClaimItem.TextValue(221, 1, iAmt, 2).StringValue + " " +
                    ClaimItem.TextValue(221, 1, iAmt, 3).StringValue + " " + ClaimItem.TextValue(221, 1, iAmt, 4).StringValue + " " +
                        ClaimItem.TextValue(221, 1, iAmt, 6).StringValue).Trim(), dcFont, PrintForms.BlackBrush, 129, 245.25f); //Qualifiers
            }
            // Remarks print as "subvalue1: subvalue2" for up to four values of field 136, at 240.3
            // + 3i, which gives 243.3 to 252.3 beside the a-d letters.
            if (!string.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
            {
                for (int i = 1; i <= ClaimItem.Field(136).count; i++)
                {
                    if (i > 4)
                        break;                    
                    oPrinter.DrawString(ClaimItem.SubValue(136, i, 1).StringValue + ": " + ClaimItem.SubValue(136, i, 2).StringValue, amtsFont, PrintForms.BlackBrush, 9f, 240.3f + i * 3);
                }
            }
            else
            {
                // With no remarks, an F8 reference goes on the first line at 245 and pushes a 9A
                // repriced claim number down to 250. Without F8, the 9A line uses 245.
                float refY = 245f;
                if (ClaimItem.Field(134).Locate("F8", out ifld, "AL"))
                {
                    refY = 250f;
                    oPrinter.DrawString("Orig Ref #: " + ClaimItem.Value(135, ifld).StringValue, dcFont, PrintForms.BlackBrush, 9f, 245f);
                }
                if (ClaimItem.Field(134).Locate("9A", out ifld, "AL"))
                    oPrinter.DrawString("Repriced Claim #: " + ClaimItem.Value(135, ifld).StringValue, dcFont, PrintForms.BlackBrush, 9f, refY);
            }
            // Value 1 of field 3, converted as a D4/ date, goes in the date position of block 86.
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 3, 1), dcFont, PrintForms.BlackBrush, 185, 253.5f);
            // A "T" in field 12 adds a bold "TEST CLAIM" line below the form at y 260.
            if (ClaimItem.Field(12).StringValue == "T")
            {
                oPrinter.DrawString("TEST CLAIM", PrintForms.Arial.CreateFont(14 * 3.6f, FontStyle.Bold), PrintForms.BlackBrush, 94, 260);
            }
            //Page Number            
            PrintPageNumber(84f, 2f, dcFont);
        }

        /// <summary>
        /// Print UB-92 detail.
        /// </summary>
        /// <param name="ClaimItem"></param>
        /// <param name="detailNumber"></param>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            // fnt2 (36 bold) is used for codes, descriptions, units and charges, and fnt1 (32
            // bold) for HCPCS, dates and the payer control number.
            Font fnt2 = PrintForms.Arial.CreateFont(36, FontStyle.Bold);
            Font fnt1 = PrintForms.Arial.CreateFont(32, FontStyle.Bold);
            // The row is the zero-based detail index modulo 23, so each page reuses rows 0-22 at a
            // pitch of 3.956. For example, detailNumber 25 gives 24 - 24 / 23 × 23 = 1, so y =
            // 76.956, the second row. detailNumber 1 and 24 both give y = 73.
            var y = 73f + (detailNumber - 1 - (detailNumber - 1) / 23 * 23) * 3.956f;
            oPrinter.DrawString(ClaimItem.Value(297, detailNumber).StringValue, fnt2, PrintForms.BlackBrush, 8f, y);
            //HCPCS - HCPCS qual - Procedure modifiers
            var s = StringFunc.Val(ClaimItem.Value(297, detailNumber).StringValue);
            // The description column shows StringFunc.Val of the revenue code. When that comes
            // back empty, it falls back to subvalue 2 of field 298, the same text used for HCPCS.
            if (string.IsNullOrEmpty(s))
                s = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            // Truncated to 28 characters so the text stays inside the 59-wide description column.
            if (s.Length > 28)
                s = s.Substring(0, 28);
            oPrinter.DrawString(s, fnt2, PrintForms.BlackBrush, 20f, y);
            // Builds the HCPCS cell from subvalue 2, then "-" and subvalue 3 if present, then
            // subvalue 4 appended with no separator, then two spaces, "$" and the MR2 rate from
            // field 302. For example, "X", "Y", "Z" and a rate of 1.00 give "X-YZ  $1.00".
            s = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 3).StringValue))
                s = s + "-" + ClaimItem.SubValue(298, detailNumber, 3).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 4).StringValue))
                s += ClaimItem.SubValue(298, detailNumber, 4).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.Value(302, detailNumber).StringValue))
                s = s + "  $" + ClaimItem.Oconv("MR2", 302, detailNumber);
            oPrinter.DrawString(s, fnt1, PrintForms.BlackBrush, 78f, y);
            //Service from
            if (ClaimItem.Value(306, detailNumber).Locate("472", out int n, "AL"))
            {
                // The service date is the first hyphen piece of the "472" entry, formatted with
                // the matching format subvalue from field 307. Lines without a "472" entry leave
                // the column blank.
                s = StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, n).StringValue, ClaimItem.SubValue(307, detailNumber, n).StringValue);
                s = StringFunc.Range(s, 1, "-");
                oPrinter.DrawString(s, fnt1, PrintForms.BlackBrush, 103f, y);
            }
            // Units from field 301, followed by field 300 in parentheses when that is non-empty.
            s = ClaimItem.Value(301, detailNumber).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.Value(300, detailNumber).StringValue))
                s = s + " (" + ClaimItem.Value(300, detailNumber).StringValue + ")";
            oPrinter.DrawString(s, fnt2, PrintForms.BlackBrush, 120f, y);
            //Total charges
            RectangleF r = new RectangleF(new PointF(138, y), new SizeF(27, 3.756f));
            s = ClaimItem.Oconv("MR2", 299, detailNumber).FormatC();
            oPrinter.DrawString(s, fnt2, PrintForms.BlackBrush, r, formatNum);
            // Non-covered charges from field 303 use a box of the same size in column 48, starting
            // at 165.
            r = new RectangleF(new PointF(165, y), new SizeF(27, 3.756f));
            s = ClaimItem.Oconv("MR2", 303, detailNumber).FormatC();
            oPrinter.DrawString(s, fnt2, PrintForms.BlackBrush, r, formatNum);
            //Payer Claim control number
            s = ClaimItem.SubValue(342, detailNumber, 2).StringValue;
            // The payer claim control number is right-aligned against x 201 in the last column by
            // subtracting one unit per character.
            oPrinter.DrawString(s, fnt1, PrintForms.BlackBrush, 201 - (float)s.Length, y);            
        }
    }
}
