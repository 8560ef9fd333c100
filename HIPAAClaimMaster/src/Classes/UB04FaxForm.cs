/*
 * Renders a UB-04 institutional claim as a printable image, drawing both the blank form grid and
 * the claim's data onto a GDI+ surface held by the FaximileForm base class. Every position is
 * given in grid cells, which GetCoordinates and the cell sizes set in Initialize turn into page
 * units. PrepareToPrintForm builds a calculated Claim from the claim's DynamicArray and keeps it
 * in _medClaim. WriteHeader then reads payer payments, payer count and non-covered charges from
 * it, so PrepareToPrintForm has to run first. PaintForm draws the grid, WriteHeader fills the
 * header and footer boxes from numbered claim fields, and ExtractDetail writes one service line
 * per call. Registry settings in reg switch several boxes on or off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using HIPAABase;
using HIPAAClaimEntry;
using HIPAAClaimMasterBase;
using HIPAAUtilities;
using System.Data;
using CodeSets;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Supplies the UB-04 layout on top of FaximileForm: grid geometry, fonts, pens and the mapping
    /// from claim fields to boxes. One instance keeps a single Claim in _medClaim from
    /// PrepareToPrintForm until it is replaced by the next call.
    /// </summary>
    class UB04FaxForm : FaximileForm
    {
        /// <summary>
        /// Extra fonts beyond the base LabelFont and _dataFont, all created once in Initialize.
        /// MicroFont marks the margin numbers and letters, SummaryFont the page and totals footer,
        /// the narrow fonts the crowded box labels, and DataFontMicro the small EDI values above
        /// the grid.
        /// </summary>
        private Font MicroFont;
        private Font SummaryFont;
        private Font LabelFontNarrow;
        private Font MiniFontNarrow;
        private Font DataFontMicro;
        /// <summary>
        /// Thin pale pen that FillRectangle uses to outline a band when shading is turned off, in
        /// place of a fill.
        /// </summary>
        private Pen _lightPen = null;
        /// <summary>
        /// Dotted pen for the vertical dividers drawn inside amount and service-line columns. It
        /// has DrawPen's width and paints with PaintBrush.
        /// </summary>
        private Pen _dashedPen = null;
        /// <summary>
        /// Calculated claim built by PrepareToPrintForm. WriteHeader reads Payers, PayersPayment
        /// and NonCoveredCharges from it, so it is null until PrepareToPrintForm has run at least
        /// once.
        /// </summary>
        private Claim _medClaim = null;
        /// <summary>
        /// Set in WriteHeader to the inverse of the NoCalculatedValues registry setting.
        /// </summary>
        private bool useCalculatedValues = false;
        /// <summary>
        /// Set in WriteHeader from the LeaveBox55Blank setting. When true, the estimated amount due
        /// in box 55 is not drawn, even on the last page.
        /// </summary>
        private bool LeaveBox55Blank = false;


        /// <summary>
        /// Wraps the raw claim array in a Claim and runs Calculate, so that payer payments and
        /// non-covered charges are worked out before WriteHeader asks for them. Each call replaces
        /// the claim kept from the previous one.
        /// </summary>
        public override void PrepareToPrintForm(DynamicArrayNamespace.DynamicArray ClaimItem)
        {
            _medClaim = new Claim(ClaimItem);
            _medClaim.Calculate();
        }

        /// <summary>
        /// Shared by both constructors. The cell size fixed here scales every xCell/yCell
        /// coordinate in this class: FillRectangle and InfoBox multiply widths by 2.5 and heights
        /// by 4.17. A box 10 cells wide and 1 high is therefore 25 by 4.17 units. The left margin
        /// is two cells, or 5 units.
        /// </summary>
        private void Initialize()
        {
            _cellHeight = 4.17f;
            _cellWidth = 2.5f;
            _pageLeftMargin = 2 * _cellWidth;

            LabelFont = new Font("Arial", 5, FontStyle.Regular);
            LabelFontNarrow = new Font("Arial Narrow", 5, FontStyle.Regular);
            MicroFont = new Font("Arial", 4, FontStyle.Bold);
            MiniFontNarrow = new Font("Arial Narrow", 4.7f, FontStyle.Regular);
            SummaryFont = new Font("Arial", 8.5F, FontStyle.Bold | FontStyle.Italic);
            // Data values print in Courier New, a monospaced face, so the character counts passed
            // to TrimString keep each value to a fixed width within its box.
            string font = "Courier New";
            _dataFont = new Font(font, 11.2F, FontStyle.Bold);
            DataFontMicro = new Font(font, 6.5F, FontStyle.Bold);
            // PreparePens reads DrawPen and PaintBrush from the base class, which exist by now
            // because the base constructor runs before this body.
            PreparePens();
            // Matches the 22 service-line rows of the grid (rows 18 to 39). ExtractDetail folds
            // later detail numbers back onto those same rows.
            nLinesPerPage = 22;
        }

        /// <summary>
        /// Both constructors end in Initialize, so fonts, pens and grid sizes are the same
        /// whichever base constructor is used.
        /// </summary>
        public UB04FaxForm(Graphics gr) : base(gr)
        {
            Initialize();
        }

		public UB04FaxForm() : base()
		{
            Initialize();
        }

        /// <summary>
        /// DetermineShading runs first because the shading state it settles is read by
        /// FillRectangle, and the colours below are built from DrawPen. Both the light pen and the
        /// fill brush are derived from DrawPen's colour with the value 200. The fill call passes an
        /// extra true argument.
        /// </summary>
        private void PreparePens()
        {
            DetermineShading();
            _lightPen = new Pen(HipaaGraphics.GetLightColor(DrawPen.Color,200),0.1f);
            _fillBrush = new SolidBrush(HipaaGraphics.GetLightColor(DrawPen.Color, 200, true));
            _dashedPen = new Pen(PaintBrush, DrawPen.Width)
            {
                DashStyle = DashStyle.Dot
            };
        }

        /// <summary>
        /// Shades a band of cells behind the boxes. With shading on, it fills width*_cellWidth by
        /// height*_cellHeight with _fillBrush, so (0, 9, 82, 1) covers 205 by 4.17 units. With
        /// shading off, a pale outline stands in. Bands narrower than 2 cells get nothing at all,
        /// so a 1-cell strip such as (23.5, 8, 1, 1) leaves no mark.
        /// </summary>
        protected void FillRectangle(float xCell, float yCell, float width, float height)
        {
            PointF point1 = GetCoordinates(xCell, yCell);
            if (_useShading)
            {
                oPrinter.FillRectangle(_fillBrush, point1.X, point1.Y, width * _cellWidth, height * _cellHeight);
            }
            else
            {
                // shading too light
                if (width < 2) return;
                // The outline keeps the band's full cell size, so the pale box lines up with the
                // InfoBox edges drawn over it.
                DrawRectangle(_lightPen, point1, width, height);
            }
        }

        /// <summary>
        /// Info box with an outline, or filled when inverse, and up to two label lines.
        /// </summary>
        /// <param name="xCell"></param>
        /// <param name="yCell"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="headLine"></param>
        /// <param name="secondLine"></param>
        /// <param name="Inverse"></param>
        protected void InfoBox(float xCell, float yCell, float width, float height, string headLine = "", string secondLine = "", bool Inverse = false, Font pFont = null,
            TextVPosition position = TextVPosition.Center)
        {
            PointF point1 = GetCoordinates(xCell, yCell);
            Brush TextBrush;
            // Inverse boxes are filled solid with PaintBrush and labelled in white. Normal boxes
            // get an outline and labels painted with PaintBrush, so the text always contrasts with
            // its background.
            if (Inverse)
            {
                oPrinter.FillRectangle(PaintBrush, point1.X, point1.Y, width * _cellWidth, height * _cellHeight);
                TextBrush = Brushes.White;
            }
            else
            {
                DrawRectangle(point1, width, height);
                TextBrush = PaintBrush;
            }
            // Most data cells in PaintForm pass no text and stop here with only the outline or
            // fill drawn.
            if (string.IsNullOrEmpty(headLine) && string.IsNullOrEmpty(secondLine)) return;
            // With no font given, labels use the base LabelFont, which is 5 pt Arial once
            // Initialize has run.
            if (pFont == null) pFont = LabelFont;
            if (!string.IsNullOrEmpty(headLine))
            {
                // A lone headline uses the requested vertical position; with a second line, it
                // moves to the top so that both fit.
                float campo = string.IsNullOrEmpty(secondLine) ? GetOffset(position) : GetOffset(TextVPosition.Top);

                // Labels start 0.3 units in from the box's left edge. The vertical offset is added
                // to the box's top edge.
                oPrinter.DrawString(headLine, pFont, TextBrush, (point1.X + 0.3f), (point1.Y + campo));
            }
            // A second label line always sits at the Bottom offset (2.1 units down), below a
            // headline drawn at the Top offset (0.3).
            if (!string.IsNullOrEmpty(secondLine))
                oPrinter.DrawString(secondLine, pFont, TextBrush, (point1.X + 0.3f), 
                    (point1.Y + GetOffset(TextVPosition.Bottom)));
        }

        /// <summary>
        /// Turns a vertical position into a distance below a cell's top edge, in page units: Top
        /// gives 0.3, Center gives 1 and Bottom gives 2.1, all inside a 4.17-unit-high cell. Any
        /// other enum value returns 0, the top edge itself.
        /// </summary>
        protected static float GetOffset(TextVPosition textPos)
        {
            switch (textPos)
            {
                case TextVPosition.Top:
                    return 0.3f;
                case TextVPosition.Center:
                    return 1f;
                case TextVPosition.Bottom:
                    return 2.1f;
            }

            return 0;
        }

        /// <summary>
        /// DrawLabel with offset for y depending on textPos 
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="xCell"></param>
        /// <param name="yCell"></param>
        /// <param name="textPos"></param>
        /// <param name="textOffset"></param>
        protected void DrawLabel(string text, Font font, float xCell, float yCell, 
            TextVPosition textPos = TextVPosition.Center, float textOffset = 0)
        {
            // Converts the cell position to page units and then shifts it right by textOffset. The
            // offset is in page units, not cells, so 0.3 moves a label about an eighth of a
            // 2.5-unit cell.
            PointF point1 = GetCoordinates(xCell, yCell);
            point1.X = point1.X + textOffset;
            base.DrawLabel(text, font, point1, GetOffset(textPos));
        }

        /// <summary>
        /// Same as the font overload, with the base LabelFont.
        /// </summary>
        protected void DrawLabel(string text, float xCell, float yCell,
            TextVPosition textPos = TextVPosition.Center, float textOffset = 0)
        {
            DrawLabel(text, LabelFont, xCell, yCell, textPos, textOffset);
        }

        /// <summary>
        /// Draws the blank UB-04 grid from the top row down, in cell coordinates. Within each area,
        /// the FillRectangle calls come before the InfoBox calls over the same cells, so outlines
        /// and labels are painted over the shading instead of being hidden by it. The layout has to
        /// match the column and row numbers that WriteHeader and ExtractDetail write to.
        /// </summary>
        public override void PaintForm()
        {
            // Receives the scale parsed from the registry. It stays unassigned unless TryParse
            // succeeds.
            float barScale;
            // A registry scale is given as a percentage ("90" becomes 0.9). A value that is not
            // numeric leaves the scale unchanged, and only a missing or empty setting falls back
            // to 0.95.
            if (reg["UB04Scale"] != null && (string)reg["UB04Scale"] != "")
            {
                if (StringFunc.IsNumeric((string)reg["UB04Scale"]) &&
                    float.TryParse((string)reg["UB04Scale"], out barScale))
                {
                    barScale = barScale / 100f;
                    // ScaleImage is given the registry key name and the factor. A setting of 90
                    // gives 0.9 here.
                    ScaleImage("UB04Scale", barScale);
                }
            }
            else
            {
                ScaleImage("UB04Scale", 0.95f);
            }
            // When InstitutionalNoForm is set, the grid is not drawn and only the data fields
            // print.
            if (Convert.ToBoolean(reg["InstitutionalNoForm"]))
                return;
            // Boxes 1 and 2 are 25 cells wide and 4 rows tall (rows 1 to 4). WriteHeader fills
            // them with the provider and pay-to lines at columns 0 to 1 and 25 to 26.
            InfoBox(0, 1, 25, 4, "1");
            InfoBox(25, 1, 25, 4, "2");
            InfoBox(50, 1, 3, 1, "3a PAT.", "CNTL #", false, LabelFontNarrow);
            InfoBox(53, 1, 24, 1);
            // Box 4's label is drawn inverse, in white on a solid fill. The value goes into the
            // plain box below it on row 2.
            InfoBox(77, 1, 5, 1, "4   TYPE", "   OF BILL", true);
            // Row 2 is shaded across columns 50 to 77 before the 3b boxes are outlined, so the
            // outlines stay visible over the shade.
            FillRectangle(50, 2, 27, 1);
            InfoBox(50, 2, 3, 1, "3b MED.", "REC. #", false, LabelFontNarrow);
            InfoBox(53, 2, 24, 1);
            InfoBox(77, 2, 5, 1);
            InfoBox(50, 3, 10, 1, "5. FED. TAX NO.");
            FillRectangle(60, 3, 14, 1);
            // The statement-period header spans columns 60 to 74. Its FROM and THROUGH values go
            // into the boxes at 60 and 67 on row 4.
            InfoBox(60, 3, 14, 1, "6    STATEMENT COVERS PERIOD", "         FROM                      THROUGH");
            InfoBox(74, 3, 8, 2, "7");
            InfoBox(50, 4, 10, 1);
            InfoBox(60, 4, 7, 1);
            InfoBox(67, 4, 7, 1);
            // Rows 5 and 6 hold the patient name (box 8) and address (box 9). The lettered
            // one-cell boxes a..e mark the sub-fields that WriteHeader fills at columns 11, 1, 41,
            // 31, 64, 68 and 79.
            FillRectangle(0, 5, 11, 1);
            InfoBox(0, 5, 10, 1, "8 PATIENT NAME");
            InfoBox(10, 5, 1, 1, "a");
            InfoBox(11, 5, 19, 1);
            FillRectangle(30, 5, 11, 1);
            InfoBox(30, 5, 10, 1, "9 PATIENT ADDRESS");
            InfoBox(40, 5, 1, 1, "a");
            InfoBox(41, 5, 41, 1);
            FillRectangle(0, 6, 1, 1);
            InfoBox(0, 6, 1, 1, "b");
            InfoBox(1, 6, 29, 1);
            FillRectangle(30, 6, 1, 1);
            InfoBox(30, 6, 1, 1, "b");
            InfoBox(31, 6, 32, 1);
            FillRectangle(63, 6, 1, 1);
            InfoBox(63, 6, 1, 1, "c");
            InfoBox(64, 6, 3, 1);
            FillRectangle(67, 6, 1, 1);
            InfoBox(67, 6, 1, 1, "d");
            InfoBox(68, 6, 10, 1);
            FillRectangle(78, 6, 1, 1);
            InfoBox(78, 6, 1, 1, "e");
            InfoBox(79, 6, 3, 1);
            // Row 7 carries the labels for boxes 10 to 30, and row 8 below holds their values.
            InfoBox(0, 7, 9, 1, "10 BIRTHDATE");
            InfoBox(9, 7, 3, 1, "11 SEX");
            FillRectangle(12, 7, 15, 1);
            FillRectangle(23.5f, 8, 1, 1);
            InfoBox(12, 7, 15, 1, "", "12   DATE");
            // ADMISSION is a shared heading inside the 15-cell box 12 to 27. The numbered
            // sub-labels at 18, 21 and 24 mark the hour, type and source columns.
            DrawLabel("ADMISSION", 17, 7, TextVPosition.Top);
            DrawLabel("13 HR", 18, 7, TextVPosition.Bottom);
            DrawLabel("14 TYPE", 21, 7, TextVPosition.Bottom);
            DrawLabel("15 SRC", 24, 7, TextVPosition.Bottom, 0.3f);
            InfoBox(27, 7, 3, 1, "16 DHR");
            InfoBox(30, 7, 3, 1, "17 STAT", "", false, LabelFontNarrow);
            FillRectangle(33, 7, 49, 1);
            InfoBox(33, 7, 33, 1);
            // The condition-code numbers 18 to 28 sit every 3 cells, from 34 to 64. This matches
            // WriteHeader's 33 + i*3 placement for i = 0..10.
            DrawLabel("CONDITION CODES", 45, 7, TextVPosition.Top);
            DrawLabel("18", 34, 7, TextVPosition.Bottom);
            DrawLabel("19", 37, 7, TextVPosition.Bottom);
            DrawLabel("20", 40, 7, TextVPosition.Bottom);
            DrawLabel("21", 43, 7, TextVPosition.Bottom);
            DrawLabel("22", 46, 7, TextVPosition.Bottom);
            DrawLabel("23", 49, 7, TextVPosition.Bottom);
            DrawLabel("24", 52, 7, TextVPosition.Bottom);
            DrawLabel("25", 55, 7, TextVPosition.Bottom);
            DrawLabel("26", 58, 7, TextVPosition.Bottom);
            DrawLabel("27", 61, 7, TextVPosition.Bottom);
            DrawLabel("28", 64, 7, TextVPosition.Bottom);
            InfoBox(66, 7, 3, 1, "29 ACDT", " STATE", false, LabelFontNarrow);
            InfoBox(69, 7, 13, 1, "30", "", false, null, TextVPosition.Top);
            // Row 8 value boxes. The run of 3-cell boxes from 33 to 66 gives the eleven
            // condition-code slots, and 69 to 82 is box 30.
            InfoBox(0, 8, 9, 1);
            InfoBox(9, 8, 3, 1);
            InfoBox(12, 8, 6, 1);
            InfoBox(18, 8, 3, 1);
            InfoBox(21, 8, 3, 1);
            InfoBox(24, 8, 3, 1);
            InfoBox(27, 8, 3, 1);
            InfoBox(30, 8, 3, 1);
            InfoBox(33, 8, 3, 1);
            InfoBox(36, 8, 3, 1);
            InfoBox(39, 8, 3, 1);
            InfoBox(42, 8, 3, 1);
            InfoBox(45, 8, 3, 1);
            InfoBox(48, 8, 3, 1);
            InfoBox(51, 8, 3, 1);
            InfoBox(54, 8, 3, 1);
            InfoBox(57, 8, 3, 1);
            InfoBox(60, 8, 3, 1);
            InfoBox(63, 8, 3, 1);
            InfoBox(66, 8, 3, 1);
            InfoBox(69, 8, 13, 1);
            // Rows 9 and 11 are shaded across the full 82-cell width. The occurrence labels sit on
            // row 9, and row 11 is the second data row.
            FillRectangle(0, 9, 82, 1);
            FillRectangle(0, 11, 82, 1);
            InfoBox(0, 9, 10, 1, "31     OCCURRENCE", " CODE             DATE");
            // Boxes 32 and 34 are drawn inverse, so the four occurrence headers alternate plain
            // and filled.
            InfoBox(10, 9, 10, 1, "32     OCCURRENCE", " CODE             DATE", true);
            InfoBox(20, 9, 10, 1, "33     OCCURRENCE", " CODE             DATE");
            InfoBox(30, 9, 10, 1, "34     OCCURRENCE", " CODE             DATE", true);
            InfoBox(40, 9, 17, 1, "35          OCCURRENCE SPAN", " CODE");
            DrawLabel("FROM", 45, 9, TextVPosition.Bottom);
            DrawLabel("THROUGH", 52, 9, TextVPosition.Bottom);
            InfoBox(57, 9, 17, 1, "36          OCCURRENCE SPAN", " CODE");
            DrawLabel("FROM", 62.5F, 9, TextVPosition.Bottom);
            DrawLabel("THROUGH", 69, 9, TextVPosition.Bottom);
            InfoBox(74, 9, 8, 1, "37", "", false, null, TextVPosition.Top);
            // The row letters sit just outside the grid: -0.5 cells on the left and 82 on the
            // right, with a 0.1-unit nudge on the right side.
            DrawLabel("a", MicroFont, -0.5f, 10);
            DrawLabel("a", MicroFont, 82, 10, TextVPosition.Center, 0.1f);
            DrawLabel("b", MicroFont, -0.5f, 11);
            DrawLabel("b", MicroFont, 82, 11, TextVPosition.Center, 0.1f);
            // Rows 10 and 11 hold code and date pairs: 3-cell code boxes and 7-cell date boxes,
            // each 2 rows tall. WriteHeader writes codes at 0, 10, 20, 30 and dates 3 cells
            // further right.
            InfoBox(0, 10, 3, 2);
            InfoBox(3, 10, 7, 2);
            InfoBox(10, 10, 3, 2);
            InfoBox(13, 10, 7, 2);
            InfoBox(20, 10, 3, 2);
            InfoBox(23, 10, 7, 2);
            InfoBox(30, 10, 3, 2);
            InfoBox(33, 10, 7, 2);
            InfoBox(40, 10, 3, 2);
            InfoBox(43, 10, 7, 2);
            InfoBox(50, 10, 7, 2);
            InfoBox(57, 10, 3, 2);
            InfoBox(60, 10, 7, 2);
            InfoBox(67, 10, 7, 2);
            InfoBox(74, 10, 8, 2);
            // Box 38 spans 42 cells by 5 rows (rows 12 to 16). WriteHeader writes its name on row
            // 12 and address lines from row 13.
            InfoBox(0, 12, 42, 5, "38");
            // One-cell column at 42 that carries the value-code row letters a to d, in a 7 pt font
            // disposed right after use.
            InfoBox(42, 12, 1, 5);
            using (Font font = new Font(LabelFont.SystemFontName, 7, FontStyle.Regular))
            {
                DrawLabel("a", font, 42, 13, TextVPosition.Center, 0.2f);
                DrawLabel("b", font, 42, 14, TextVPosition.Center, 0.2f);
                DrawLabel("c", font, 42, 15, TextVPosition.Center, 0.2f);
                DrawLabel("d", font, 42, 16, TextVPosition.Center, 0.2f);
            }
            // Rows 12, 14 and 16 are shaded over the value-code area (columns 43 to 82), which
            // alternates the four data rows.
            FillRectangle(43, 12, 39, 1);
            FillRectangle(43, 14, 39, 1);
            FillRectangle(43, 16, 39, 1);
            InfoBox(43, 12, 13, 1, "39              VALUE CODES", " CODE             AMOUNT");
            InfoBox(56, 12, 13, 1, "40              VALUE CODES", " CODE             AMOUNT", true);
            InfoBox(69, 12, 13, 1, "41              VALUE CODES", " CODE             AMOUNT");
            // The dotted dividers fall 2 cells before the right edge of each 10-cell amount box:
            // 54 in 46..56, 67 in 59..69 and 80 in 72..82.
            this.DrawLine(_dashedPen, 54, 13, 54, 17);
            this.DrawLine(_dashedPen, 67, 13, 67, 17);
            this.DrawLine(_dashedPen, 80, 13, 80, 17);
            // Code (3 cells) and amount (10 cells) columns for boxes 39 to 41, each 4 rows tall
            // (rows 13 to 16), matching WriteHeader's 43 + i*13 and 46 + i*13 columns.
            InfoBox(43, 13, 3, 4);
            InfoBox(46, 13, 10, 4);
            InfoBox(56, 13, 3, 4);
            InfoBox(59, 13, 10, 4);
            InfoBox(69, 13, 3, 4);
            InfoBox(72, 13, 10, 4);
            // Header row 17 of the service-line area. The column edges 0, 4.5, 29.5, 44.5, 51.5,
            // 59.5, 69.5 and 79.5 are the same ones ExtractDetail writes to.
            InfoBox(0, 17, 4.5f, 1, "42 REV.CD.");
            InfoBox(4.5f, 17, 25, 1, "43 DESCRIPTION");
            InfoBox(29.5f, 17, 15, 1, "44 HCPCS/RATE/HIPPS CODE");
            InfoBox(44.5f, 17, 7, 1, "45 SERV. DATE");
            InfoBox(51.5f, 17, 8, 1, "46 SERV. UNITS");
            InfoBox(59.5f, 17, 10, 1, "47 TOTAL CHARGES");
            InfoBox(69.5f, 17, 10, 1, "48 NON-COV'ED CHARGES");
            InfoBox(79.5f, 17, 2.5f, 1, "49");
            // Service lines 1..23 are numbered in both margins, and even-numbered rows are shaded
            // to help follow a line across the form.
            for (int i = 1; i <= 23; i++)
            {
                float cell = i + 17;
                if (i % 2 == 0)
                {
                    FillRectangle(0, cell, 82, 1);
                }
                // Two-digit numbers start further left so that they end where the single digits
                // do.
                float marginx = i > 9 ? -0.8f : -0.5f;
                DrawLabel(i.ToString(_engCulture), MicroFont, marginx, cell); // left margin
                DrawLabel(i.ToString(_engCulture), MicroFont, 82, cell); // right margin
            }
            // Dotted dividers at 67 and 77 fall 2.5 cells before the right edge of the
            // total-charge and non-covered columns, over rows 18 to 41.
            this.DrawLine(_dashedPen, 67, 18, 67, 41);
            this.DrawLine(_dashedPen, 77, 18, 77, 41);
            // The column boxes run 22 rows (18 to 39). Box 49 runs 23 rows so it also reaches the
            // totals row 40.
            InfoBox(0, 18, 4.5f, 22);
            InfoBox(4.5f, 18, 25, 22);
            InfoBox(29.5f, 18, 15, 22);
            InfoBox(44.5f, 18, 7, 22);
            InfoBox(51.5f, 18, 8, 22);
            InfoBox(59.5f, 18, 10, 22);
            InfoBox(69.5f, 18, 10, 22);
            InfoBox(79.5f, 18, 2.5f, 23);
            InfoBox(0, 40, 4.5f, 1);
            InfoBox(4.5f, 40, 40, 1);
            DrawLabel("PAGE", SummaryFont, 5, 40, TextVPosition.Top);
            DrawLabel("OF", SummaryFont, 12.5f, 40, TextVPosition.Top);
            // Underlines at y 40.85 under the page number (cells 9 to 12) and page count (15 to
            // 18), where WriteHeader right-aligns PageNumber and MaxPage in NumRectangle(9, 40, 3,
            // 1) and NumRectangle(15, 40, 3, 1).
            float yCoord = 40.85f;
            DrawLine(DrawPen, 9, yCoord, 12, yCoord);
            DrawLine(DrawPen, 15, yCoord, 18, yCoord);
            DrawLabel("CREATION DATE", SummaryFont, 22, 40, TextVPosition.Top);
            InfoBox(44.5f, 40, 7, 1);
            // TOTALS sits in the units column, and the sums go into the charge columns at 60 and
            // 70.
            InfoBox(51.5f, 40, 8, 1, "TOTALS -->", "", true, SummaryFont, TextVPosition.Top);
            InfoBox(59.5f, 40, 10, 1);
            InfoBox(69.5f, 40, 10, 1);
            // Payer block (rows 41 to 44) shading. The 1-cell strip at column 40 is 4 rows tall,
            // but like every band under 2 cells wide it is skipped when shading is off.
            FillRectangle(0, 41, 67, 1);
            FillRectangle(0, 43, 40, 1);
            FillRectangle(41, 43, 23, 1);
            FillRectangle(40, 41, 1, 4);
            FillRectangle(67, 43, 15, 1);
            InfoBox(0, 41, 23, 1, " 50 PAYER NAME");
            InfoBox(23, 41, 15, 1, " 51 HEALTH PLAN ID");
            // A 4.5 pt narrow font for the cramped 2-cell boxes 52 and 53, disposed once they are
            // drawn.
            using (Font font = new Font("Arial Narrow", 4.5f, FontStyle.Regular))
            {
                InfoBox(38, 41, 2, 1, "52 REL.", "  INFO", false, font);
                InfoBox(40, 41, 1, 1);
                InfoBox(41, 41, 2, 1, "53 ASG.", "  BEN", false, font);
            }
            InfoBox(43, 41, 10, 1, " 54 PRIOR PAYMENTS");
            InfoBox(53, 41, 11, 1, " 55 EST. AMOUNT DUE");
            // Dotted dividers 2 cells before the right edges of the prior-payment (43..53) and
            // amount-due (53..64) boxes, for rows 42 to 44.
            DrawLine(_dashedPen, 51, 42, 51, 45);
            DrawLine(_dashedPen, 62, 42, 62, 45);
            InfoBox(64, 41, 3, 1, "56 NPI");
            // Box 57's label is split over three rows of its 3-cell column at 64, beside the IDs
            // that WriteHeader places at 67 on rows 41 to 44.
            DrawLabel("57", 64, 42);
            DrawLabel("OTHER", 64, 43);
            DrawLabel("PRV ID", 64, 44);
            InfoBox(67, 41, 15, 1);
            for (int i = 42; i <= 44; i++)
            {
                // Convert.ToChar(23 + i) yields the row letters for the payer block: i=42 gives 65
                // ('A'), 43 gives 'B', 44 gives 'C'.
                string caracter = Convert.ToChar(23 + i).ToString(_engCulture);
                DrawLabel(caracter, MicroFont, -0.6f, i); // left margin
                DrawLabel(caracter, MicroFont, 82, i); // right margin
            }
            // Data boxes of the payer block, 3 rows tall (rows 42 to 44), one row per payer letter
            // A to C.
            InfoBox(0, 42, 23, 3);
            InfoBox(23, 42, 15, 3);
            InfoBox(38, 42, 2, 3);
            InfoBox(40, 42, 1, 3);
            InfoBox(41, 42, 2, 3);
            InfoBox(43, 42, 10, 3);
            InfoBox(53, 42, 11, 3);
            InfoBox(64, 42, 3, 3);
            InfoBox(67, 42, 15, 3);
            // Insured block: labels on row 45 and data on rows 46 to 48. Together with the shading
            // of rows 47, 49 and 51, this alternates through the insured and authorization rows.
            FillRectangle(0, 45, 82, 1);
            FillRectangle(0, 47, 82, 1);
            FillRectangle(0, 49, 82, 1);
            FillRectangle(0, 51, 82, 1);
            InfoBox(0, 45, 26, 1, "58 INSURED'S NAME");
            InfoBox(26, 45, 3, 1, "59 P.REL.", "", false, LabelFontNarrow);
            InfoBox(29, 45, 20, 1, "60 INSURED'S UNIQUE ID");
            InfoBox(49, 45, 15, 1, "61 GROUP NAME");
            InfoBox(64, 45, 18, 1, "62 INSURANCE GROUP NO.");
            for (int i = 46; i <= 48; i++)
            {
                // Same lettering for the insured block: 19+46=65 ('A') through 19+48=67 ('C').
                string caracter = Convert.ToChar(19 + i).ToString(_engCulture);
                DrawLabel(caracter, MicroFont, -0.6f, i); // left margin
                DrawLabel(caracter, MicroFont, 82, i); // right margin
            }
            InfoBox(0, 46, 26, 3);
            InfoBox(26, 46, 3, 3);
            InfoBox(29, 46, 20, 3);
            InfoBox(49, 46, 15, 3);
            InfoBox(64, 46, 18, 3);
            // Authorization block: labels on row 49 and data on rows 50 to 52.
            InfoBox(0, 49, 31, 1, "63 TREATMENT AUTHORIZATION CODES");
            InfoBox(31, 49, 26, 1, "64 DOCUMENT CONTROL NUMBER");
            InfoBox(57, 49, 25, 1, "65 EMPLOYER NAME");
            for (int i = 50; i <= 52; i++)
            {
                // Same lettering for the authorization block: 15+50=65 ('A') through 15+52=67
                // ('C').
                string caracter = Convert.ToChar(15 + i).ToString(_engCulture);
                DrawLabel(caracter, MicroFont, -0.6f, i); // left margin
                DrawLabel(caracter, MicroFont, 82, i); // right margin
            }
            InfoBox(0, 50, 31, 3);
            InfoBox(31, 50, 26, 3);
            InfoBox(57, 50, 25, 3);
            // Diagnosis row 53. The loop shades 1-cell strips at 8, 16, ..., 72 (a = 1..9), two
            // rows tall. These are the last cells of each 8-wide box, where WriteHeader prints the
            // extra value at 7.9 + i*8.
            FillRectangle(0, 53, 1, 1);
            for (int a = 1; a <= 9; a++)
            {
                FillRectangle(8*a, 53, 1, 2);
            }
            // Box 66 starts with a 1-cell qualifier box, which WriteHeader fills on row 54 with
            // the 0 or 9 indicator.
            InfoBox(0, 53, 1, 1, "66", "DX", false, LabelFontNarrow);
            InfoBox(1, 53, 8, 1);
            InfoBox(9, 53, 8, 1);
            InfoBox(17, 53, 8, 1);
            InfoBox(25, 53, 8, 1);
            InfoBox(33, 53, 8, 1);
            InfoBox(41, 53, 8, 1);
            InfoBox(49, 53, 8, 1);
            InfoBox(57, 53, 8, 1);
            InfoBox(65, 53, 8, 1);
            InfoBox(73, 53, 9, 1, "68", TextVPosition.Top, true);
            InfoBox(0, 54, 1, 1);
            InfoBox(1, 54, 8, 1);
            InfoBox(9, 54, 8, 1);
            InfoBox(17, 54, 8, 1);
            InfoBox(25, 54, 8, 1);
            InfoBox(33, 54, 8, 1);
            InfoBox(41, 54, 8, 1);
            InfoBox(49, 54, 8, 1);
            InfoBox(57, 54, 8, 1);
            InfoBox(65, 54, 8, 1);
            InfoBox(73, 54, 9, 1);
            // Row 55 holds boxes 69 to 73. Admit diagnosis data goes at column 4, patient-reason
            // codes at 16, 23 and 30, and the PPS code at 41.
            FillRectangle(0, 55, 4, 1);
            InfoBox(0, 55, 4, 1, "69 ADMIT", "    DX");
            InfoBox(4, 55, 7, 1);
            FillRectangle(11, 55, 5, 1);
            InfoBox(11, 55, 5, 1, "70 PATIENT", "REASON DX");
            InfoBox(16, 55, 7, 1);
            InfoBox(23, 55, 7, 1);
            InfoBox(30, 55, 7, 1);
            FillRectangle(37, 55, 4, 1);
            InfoBox(37, 55, 4, 1, "71 PPS", "  CODE");
            InfoBox(41, 55, 5, 1);
            FillRectangle(46, 55, 2, 1);
            // 1-cell strips at 55, 63 and 71 are the last cells of the three 8-wide ECI boxes,
            // where WriteHeader writes the second value at 54.8 + (i-1)*8.
            FillRectangle(55, 55, 1, 1);
            FillRectangle(63, 55, 1, 1);
            FillRectangle(71, 55, 1, 1);
            InfoBox(46, 55, 2, 1, "72", "ECI");
            InfoBox(48, 55, 8, 1);
            InfoBox(56, 55, 8, 1);
            InfoBox(64, 55, 8, 1);
            InfoBox(72, 55, 10, 1, "73", TextVPosition.Top, true);
            FillRectangle(0, 56, 15, 1);
            FillRectangle(30, 56, 15, 1);
            // Procedure headers sit on rows 56 and 58 and their values on rows 57 and 59. Each
            // 15-cell box splits into an 8-cell code and a 7-cell date, with inverse headers in a
            // checkerboard.
            InfoBox(0, 56, 15, 1, "74          PRINCIPAL PROCEDURE", "          CODE                       DATE");
            InfoBox(15, 56, 15, 1, "a.           OTHER PROCEDURE", "          CODE                       DATE", true);
            InfoBox(30, 56, 15, 1, "b.           OTHER PROCEDURE", "          CODE                       DATE");
            InfoBox(45, 56, 5, 4, "75", TextVPosition.Top, true);
            // A box only 0.2 cells wide and 8 rows tall, drawn as a vertical rule between the
            // procedure and remarks area and the provider boxes.
            InfoBox(50, 56, 0.2f, 8);
            InfoBox(0, 57, 8, 1);
            InfoBox(8, 57, 7, 1);
            InfoBox(15, 57, 8, 1);
            InfoBox(23, 57, 7, 1);
            InfoBox(30, 57, 8, 1);
            InfoBox(38, 57, 7, 1);
            FillRectangle(15, 58, 15, 1);
            InfoBox(0, 58, 15, 1, "c           OTHER PROCEDURE", "          CODE                        DATE", true);
            InfoBox(15, 58, 15, 1, "d.           OTHER PROCEDURE", "          CODE                       DATE");
            InfoBox(30, 58, 15, 1, "e.           OTHER PROCEDURE", "          CODE                       DATE", true);
            InfoBox(0, 59, 8, 1);
            InfoBox(8, 59, 7, 1);
            InfoBox(15, 59, 8, 1);
            InfoBox(23, 59, 7, 1);
            InfoBox(30, 59, 8, 1);
            InfoBox(38, 59, 7, 1);
            // Remarks span 24 cells by 4 rows. WriteHeader starts the first row at column 5 to
            // clear the label.
            InfoBox(0, 60, 24, 4, "80 REMARKS");
            // Box 81 has four rows a to d, each with a 2-cell qualifier, a 2-cell code, a 10-cell
            // value and a 12-cell box.
            InfoBox(24, 60, 2, 1, "81CC", "   a");
            InfoBox(26, 60, 2, 1);
            InfoBox(28, 60, 10, 1);
            InfoBox(38, 60, 12, 1);
            FillRectangle(24, 61, 26, 1);
            InfoBox(24, 61, 2, 1, "    b");
            InfoBox(26, 61, 2, 1);
            InfoBox(28, 61, 10, 1);
            InfoBox(38, 61, 12, 1);
            InfoBox(24, 62, 2, 1, "    c");
            InfoBox(26, 62, 2, 1);
            InfoBox(28, 62, 10, 1);
            InfoBox(38, 62, 12, 1);
            FillRectangle(24, 63, 26, 1);
            InfoBox(24, 63, 2, 1, "    d");
            InfoBox(26, 63, 2, 1);
            InfoBox(28, 63, 10, 1);
            InfoBox(38, 63, 12, 1);
            // The provider boxes 76 to 79 take two rows each from row 56. The first row has NPI at
            // 57, QUAL at 69 and the ID at 73, and the second has LAST and FIRST. DrawProvider
            // writes at 58, 70.8, 73, 52 and 70 to match.
            FillRectangle(50.2f, 56, 6.8f, 1);
            InfoBox(50.2f, 56, 6.8f, 1, "76 ATTENDING");
            InfoBox(57.0f, 56, 12.0f, 1, "NPI", "", false, MiniFontNarrow);
            FillRectangle(69, 56, 2, 1);
            InfoBox(69, 56, 2, 1, "QUAL", "", false, MiniFontNarrow);
            InfoBox(71, 56, 2, 1);
            InfoBox(73, 56, 9, 1);
            InfoBox(50.2f, 57, 17.8f, 1, "LAST", "", false, MiniFontNarrow);
            InfoBox(68, 57, 14, 1, "FIRST", "", false, MiniFontNarrow);
            FillRectangle(50.2f, 58, 6.8f, 1);
            InfoBox(50.2f, 58, 6.8f, 1, "77 OPERATING");
            InfoBox(57.0f, 58, 12.0f, 1, "NPI", "", false, MiniFontNarrow);
            FillRectangle(69, 58, 2, 1);
            InfoBox(69, 58, 2, 1, "QUAL", "", false, MiniFontNarrow);
            InfoBox(71, 58, 2, 1);
            InfoBox(73, 58, 9, 1);
            InfoBox(50.2f, 59, 17.8f, 1, "LAST", "", false, MiniFontNarrow);
            InfoBox(68, 59, 14, 1, "FIRST", "", false, MiniFontNarrow);
            FillRectangle(50.2f, 60, 6.8f, 1);
            InfoBox(50.2f, 60, 6.8f, 1, "78 OTHER");
            // Boxes 78 and 79 alone get a 2.5-cell box at 54.5, which holds the entity-type code
            // written by DrawProviderWithEntityType.
            InfoBox(54.5f, 60, 2.5f, 1);
            InfoBox(57.0f, 60, 12.0f, 1, "NPI", "", false, MiniFontNarrow);
            FillRectangle(69, 60, 2, 1);
            InfoBox(69, 60, 2, 1, "QUAL", "", false, MiniFontNarrow);
            InfoBox(71, 60, 2, 1);
            InfoBox(73, 60, 9, 1);
            InfoBox(50.2f, 61, 17.8f, 1, "LAST", "", false, MiniFontNarrow);
            InfoBox(68, 61, 14, 1, "FIRST", "", false, MiniFontNarrow);
            FillRectangle(50.2f, 62, 6.8f, 1);
            InfoBox(50.2f, 62, 6.8f, 1, "79 OTHER");
            InfoBox(54.5f, 62, 2.5f, 1);
            InfoBox(57.0f, 62, 12.0f, 1, "NPI", "", false, MiniFontNarrow);
            FillRectangle(69, 62, 2, 1);
            InfoBox(69, 62, 2, 1, "QUAL", "", false, MiniFontNarrow);
            InfoBox(71, 62, 2, 1);
            InfoBox(73, 62, 9, 1);
            InfoBox(50.2f, 63, 17.8f, 1, "LAST", "", false, MiniFontNarrow);
            InfoBox(68, 63, 14, 1, "FIRST", "", false, MiniFontNarrow);
            // Footer caption printed on row 64, below the grid.
            DrawLabel("UB-04 CMS-1450    For illustration purpose only. Not for Claim Submission",
                0, 64, TextVPosition.Top);
        }

        /// <summary>
        /// Fills every box except the service lines, writing to the same cell coordinates PaintForm
        /// uses, so moving a box means changing both methods. The settings at the top are re-read
        /// on each call, so a change between claims takes effect on the next claim. It reads
        /// _medClaim, PageNumber and MaxPage, which have to be set for the current claim and page
        /// beforehand.
        /// </summary>
        public override void WriteHeader(DynamicArrayNamespace.DynamicArray ClaimItem)
        {
            useCalculatedValues = !reg.BooleanValue("NoCalculatedValues");
            LeaveBox55Blank = reg.BooleanValue("LeaveBox55Blank");

            // Every cell coordinate from here on is in millimetres, so one cell is 2.5 mm wide by
            // 4.17 mm high.
            oPrinter.PageUnit = GraphicsUnit.Millimeter;
            // The EDI details print on row 0, above box 1, in the small DataFontMicro font.
            DrawLabel("Sender's EDI Number:", 0, 0, TextVPosition.Bottom);
            DrawString(ClaimItem.Value(1, 1).StringValue, DataFontMicro, 8, 0, 1.6f);
            int w;
            // Qualifier lookup used throughout: Locate finds a code in one field's value list and
            // returns its position w, and the matching value is read from the next field at the
            // same position (here 134 and 135). A D9 entry takes precedence over 9A, and if
            // neither is found nothing is printed.
            if (ClaimItem.Field(134).Locate("D9", out w, "AL"))
            {
                DrawLabel("Clearing House ID:", 25, 0, TextVPosition.Bottom);
                DrawString(ClaimItem.Value(135, w).StringValue, DataFontMicro, 31.5f, 0, 1.6f);
            }
            else if (ClaimItem.Field(134).Locate("9A", out w, "AL"))
            {
                DrawLabel("Repricer's Claim ID:", 25, 0, TextVPosition.Bottom);
                DrawString(ClaimItem.Value(135, w).StringValue, DataFontMicro, 32, 0, 1.6f);
            }

            string temporal = "";
            // BOX #1 & 2
            string line1 = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + 
                " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ');
            string line2 = (ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue).
                Trim();
            string line3 = ClaimItem.Field(25).StringValue + " " + ClaimItem.Field(26).StringValue + " " + 
                ClaimItem.Value(27, 1).StringValue;

            // A city/state line made only of separators counts as empty and is dropped instead of
            // printing a stray comma.
            if (line3.Trim() == ",") line3 = "";
            string tel = "";
            string fax = "";
            // Phone and fax numbers come from field 32 at the positions of TE and FX in field 31.
            // Fax gets a "Fax:" prefix, and either one may be empty.
            if (ClaimItem.Field(31).Locate("TE", out w, "AL"))
                tel = ClaimItem.Value(32, w).StringValue;
            if (ClaimItem.Field(31).Locate("FX", out w, "AL")) fax = "Fax:" + ClaimItem.Value(32, w).StringValue;
            // TrimString caps each line to the box width in characters. The first line starts one
            // cell in (column 1), so it gets 24 characters, and the others get 25.
            DrawString(line1.TrimString(24), 1, 1);
            DrawString(line2.TrimString(25), 0, 2);
            DrawString(line3.TrimString(25), 0, 3);
            DrawString(tel + " " + fax, 0, 4);
            // Box 2 repeats the pattern with fields 35 to 44, reading the first value of each
            // field.
            line1 = (ClaimItem.Value(35, 1).StringValue + " " + ClaimItem.Value(36, 1).StringValue + " " + 
                ClaimItem.Value(37, 1).StringValue + " " + ClaimItem.Value(38, 1).StringValue).Trim(' ');
            line2 = (ClaimItem.SubValue(41, 1, 1).StringValue + " " + ClaimItem.SubValue(41, 1, 2).StringValue).
                Trim();
            line3 = ClaimItem.Value(42, 1).StringValue + " " + ClaimItem.Value(43, 1).StringValue + " " + 
                ClaimItem.Value(44, 1).StringValue;
            if (line3.Trim() == ",") line3 = "";
            // When the pay-to name is empty but an address exists, the billing provider name is
            // reused so the address does not appear without a name.
            if (string.IsNullOrEmpty(line1) && !string.IsNullOrEmpty(line2))
                line1 = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + 
                    ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ');
            DrawString(line1.TrimString(24), 26, 1);
            DrawString(line2.TrimString(25), 25, 2);
            DrawString(line3.TrimString(25), 25, 3);
            // BOX #3
            DrawString(ClaimItem.Field(110).StringValue, 53, 1);
            if (ClaimItem.Field(134).Locate("EA", out w, "AL"))
                DrawString(ClaimItem.Value(135, w).StringValue, 53, 2);
            // BOX #4
            DrawString("0"+ClaimItem.Value(112, 1).StringValue + ClaimItem.Value(112, 3).StringValue, 77, 2);

            // BOX #5
            bool searchOthers = false;
            // The tax ID is looked for in the pay-to data first, with qualifier "24" or "34" or a
            // reference of SY or EI, and then the same way in the billing provider fields. If
            // neither has one, "No ID given" is printed.
            if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
            {
                if (ClaimItem.Value(39, 1).StringValue == "24") temporal =
                        ClaimItem.Value(40, 1).StringValue;
                else if (ClaimItem.Value(39, 1).StringValue == "34") temporal =
                        ClaimItem.Value(40, 1).StringValue;
                else if (ClaimItem.Value(45, 1).Locate("SY", out w, "AL"))
                {
                    temporal = ClaimItem.SubValue(46, 1, w).StringValue;
                }
                else if (ClaimItem.Value(45, 1).Locate("EI", out w, "AL"))
                {
                    temporal = ClaimItem.SubValue(46, 1, w).StringValue;
                }
                else
                {
                    searchOthers = true;
                }
            }
            else
            {
                searchOthers = true;
            }

            if (searchOthers)
            {
                if (ClaimItem.Field(22).StringValue == "24") temporal = ClaimItem.Field(23).StringValue;
                else if (ClaimItem.Field(22).StringValue == "34") temporal = ClaimItem.Field(23).StringValue;
                else if (ClaimItem.Field(28).Locate("SY", out w, "AL"))
                    temporal = ClaimItem.Value(29, w).StringValue;
                else temporal = ClaimItem.Field(28).Locate("EI", out w, "AL") ? ClaimItem.Value(29, w).StringValue : "No ID given";
            }

            // The tax ID box is 10 cells wide, so the value is cut to 10 characters.
            DrawString(temporal.TrimString(10), 50, 4);

            // BOX #6
            string dateFormat = "MMddyy";
            // Occurrence "434" holds the statement period as a range. Each end is parsed
            // separately, and an end that fails to parse is left blank.
            if (ClaimItem.Field(122).Locate("434", out w, "AL"))
            {
                temporal = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, w).StringValue,
                ClaimItem.Value(123, w).StringValue), 1, "-");
                if (DateTime.TryParse(temporal, _engCulture, DateTimeStyles.AllowWhiteSpaces,
                    out var statement))
                {
                    temporal = statement.ToString(dateFormat, StringFunc.EngCulture);
                    DrawString(temporal, 60, 4);
                }
                temporal = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, w).StringValue,
                    ClaimItem.Value(123, w).StringValue), 2, "-");
                if (DateTime.TryParse(temporal, _engCulture, DateTimeStyles.AllowWhiteSpaces, out statement))
                {
                    temporal = statement.ToString(dateFormat, StringFunc.EngCulture);
                    DrawString(temporal, 67, 4);
                }
            }

            // BOX #7
            int rightmost = 75;
            // Only one day count is printed, taken in this order: covered, non-covered, COB, then
            // lifetime reserve. Its label goes on row 3 and the number on row 4.
            if (!string.IsNullOrEmpty(ClaimItem.Field(200).StringValue)) // Covered Days
            {
                DrawLabel("Covered Days:", rightmost, 3, TextVPosition.Top);
                DrawString(ClaimItem.Field(200).StringValue, 74, 4);
            }
            else if (!string.IsNullOrEmpty(ClaimItem.Field(203).StringValue)) // NonCovered
            {
                DrawLabel("Non-Covered Days:", rightmost, 3, TextVPosition.Top);
                DrawString(ClaimItem.Field(203).StringValue, 74, 4);
            }
            else if (!string.IsNullOrEmpty(ClaimItem.Field(201).StringValue)) // COB
            {
                DrawLabel("COB Days:", rightmost, 3, TextVPosition.Top);
                DrawString(ClaimItem.Field(201).StringValue, 74, 4);
            }
            else if (!string.IsNullOrEmpty(ClaimItem.Field(202).StringValue)) // Reserve Days
            {
                DrawLabel("Lifetime Reserve", rightmost, 3, TextVPosition.Top);
                DrawLabel("Days:", rightmost, 3, TextVPosition.Bottom);
                DrawString(ClaimItem.Field(202).StringValue, 74, 4);
            }

            // BOX #8
            DrawString(ClaimItem.Value(95, 1).StringValue, 11, 5);
            line1 = (ClaimItem.Value(90, 1).StringValue + " " + ClaimItem.Value(91, 1).StringValue + " " + 
                ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
            // The name parts are joined with spaces, and a result made of only a comma is blanked.
            if (line1.Trim() == ",") line1 = "";
            DrawString(line1.TrimString(29), 1, 6);
            // BOX #9
            DrawString((ClaimItem.Value(96, 1).StringValue + ClaimItem.Value(96, 2).StringValue).TrimString(41), 41, 5);
            DrawString(ClaimItem.Field(97).StringValue.TrimString(32), 31, 6);
            DrawString(ClaimItem.Field(98).StringValue, 64, 6);
            DrawString(ClaimItem.SubValue(99, 1, 1).StringValue, 68, 6);
            DrawString(ClaimItem.SubValue(99, 1, 2).StringValue, 79, 6);
            // BOX #10
            DrawString(ClaimItem.Oconv("D4/", 102).Replace("/", ""), 0, 8);
            // BOX #11
            DrawString(ClaimItem.Field(103).StringValue, 10, 8);
            // BOX #12
            if (ClaimItem.Field(122).Locate("435", out w, "AL"))
            {
                temporal = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, w).StringValue,
                ClaimItem.Value(123, w).StringValue), 1, "-");
                if (DateTime.TryParse(temporal, _engCulture, DateTimeStyles.AllowWhiteSpaces,
                    out var statement))
                {
                    temporal = statement.ToString(dateFormat, StringFunc.EngCulture);
                    // This overload takes an explicit font and a 0 final argument, unlike the
                    // shorter calls.
                    DrawString(temporal, _dataFont, 12, 8, 0);
                }

                temporal = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, w).StringValue,
                    ClaimItem.Value(123, w).StringValue), 2, "-");
                // Only the first two characters of the second part of the admission date/time
                // range are drawn, as the admission hour.
                if (temporal.Length > 2)
                    DrawString(temporal.Substring(0, 2), _dataFont, 18.5f, 8, 0);
            }

            // BOX #13
            DrawString(ClaimItem.Field(125).StringValue, _dataFont, 21, 8, 0);
            // BOX #14
            DrawString(ClaimItem.Field(126).StringValue, _dataFont, 24.5f, 8, 0);
            // BOX* #15
            if (ClaimItem.Field(122).Locate("096", out w, "AL")) // discharge hour
            {
                // The discharge hour is the first two characters of the formatted value. Values of
                // two characters or fewer are not drawn.
                temporal = StringFunc.DateFormat(ClaimItem.Value(124, w).StringValue, ClaimItem.Value(123, w).StringValue);
                if (temporal.Length > 2)
                    DrawString(temporal.Substring(0, 2), 27, 8);
            }
            // BOX #16
            DrawString(ClaimItem.Field(127).StringValue, 30, 8);
            // Field 196 holds the condition codes in order. Code i+1 lands at column 33 + 3i, so
            // the eleventh (i = 10) goes at 63.
            for (var i = 0; i < ClaimItem.Field(196).count; i++)
            {
                // Box 18..28 has room for only eleven condition codes, at three cells each
                // starting at column 33.
                if (i == 11) break; // Only 11 values
                DrawString(ClaimItem.Value(196, i + 1).StringValue, 33 + i * 3, 8);
            }
            // BOX #29
            DrawString(ClaimItem.Value(118, 4).StringValue, 66, 8);
            // BOX #31/32/33/34
            for (var n = 0; n <= 1; n++)
            {
                for (var i = 0; i <= 3; i++)
                {
                    // Column offsets 0, 10, 20 and 30 for the four occurrence boxes. The code goes
                    // at the offset and its date 3 cells further right.
                    rightmost = i * 10;
                    // Codes are stored in reading order across the row: n=0 covers positions 1..4
                    // on row 10, n=1 covers positions 5..8 on row 11, with i*10 picking the column
                    // box.
                    int pos = i + 1 + n * 4;
                    DrawString(ClaimItem.Value(192, pos).StringValue,
                    rightmost, (10 + n));
                    DrawString(ClaimItem.Oconv("D2/", 193, pos).Replace("/", ""),
                        3 + rightmost, (10 + n));
                }
            }
            // BOX #35/36
            for (var m = 1; m <= ClaimItem.Field(189).count; m++)
            {
                // Span entries beyond the fourth are dropped.
                if (m > 4) break;
                // Even entries shift 17 cells right into the second span box, so entries alternate
                // between box 35 and box 36 on each row.
                int temporary = m % 2 == 0 ? 17 : 0;
                // Integer division places the first two span entries on row 10 and entries 3 and 4
                // on row 11: m=1,2 give 10+0; m=3,4 give 10+1.
                int line = 10 + (m / 3);
                // Each span prints a code and a from-through pair. For example, m = 3 goes to box
                // 35 on row 11: code at 40, from date at 43, through date at 50.
                DrawString(ClaimItem.Value(189, m).StringValue, 40 + temporary, line);
                DrawString(ClaimItem.Oconv("D2/", 190, m).Replace("/", ""), 43 + temporary, line);
                DrawString(ClaimItem.Oconv("D2/", 191, m).Replace("/", ""), 50 + temporary, line);
            }
            // BOX #38 Destination
            if (reg.BooleanValue("DestinationPayerinFld38"))
            {
                line1 = ClaimItem.Value(80, 1).StringValue;
                DrawString(line1.TrimString(41), 1, 12);
                // The row counter advances only for non-blank address lines, so the city line
                // moves up. If only the second address line exists, it goes on row 13 and the city
                // line on row 14.
                int orden = 13;
                string line4 = ClaimItem.SubValue(83, 1, 1).StringValue;
                if (!string.IsNullOrWhiteSpace(line4))
                {
                    DrawString(line4, 0, orden);
                    orden++;
                }
                string line5 = ClaimItem.SubValue(83, 1, 2).StringValue;
                if (!string.IsNullOrWhiteSpace(line5))
                {
                    DrawString(line5, 0, orden);
                    orden++;
                }

                line1 = ClaimItem.Value(84, 1).StringValue + ", " + ClaimItem.Value(85, 1).StringValue + " " + 
                    ClaimItem.Value(86, 1).StringValue.Replace(Unidata.SVM, " ");
                if (line1.Trim() == ",") line1 = "";
                DrawString(line1.TrimString(42), 0, orden);
            }
            else if (!string.IsNullOrEmpty(ClaimItem.Field(266).StringValue))
            {
                // Value marks in field 265 are replaced with spaces before joining, for the same
                // reason.
                DrawString((ClaimItem.Field(266).StringValue + " " + ClaimItem.Field(265).StringValue.Replace(Unidata.VM, " ")).TrimString(41), 1, 12);
                DrawString((ClaimItem.Value(269, 1).StringValue + " " + ClaimItem.Value(269, 2).StringValue).TrimString(42) ,0 , 13);
                line1 = ClaimItem.Field(270).StringValue + ", " + ClaimItem.Field(271).StringValue + " " + ClaimItem.Field(272).StringValue;
                if (line1.Trim() == ",") line1 = "";
                DrawString(line1.TrimString(42),0,14);
            }
            else
            {
                line1 = ClaimItem.Value(60, 1).StringValue + " " + ClaimItem.Value(61, 1).StringValue + " " + 
                    ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue;
                DrawString(line1.TrimString(41), 1, 12);
                DrawString((ClaimItem.SubValue(66, 1, 1).StringValue + " " + ClaimItem.SubValue(66, 1, 2).StringValue).TrimString(42), 0, 13);
                line1 = ClaimItem.Value(67, 1).StringValue + ", " + ClaimItem.Value(68, 1).StringValue + " " + 
                    ClaimItem.Value(69, 1).StringValue.Replace(Unidata.SVM, " ");
                if (line1.Trim() == ",") line1 = "";
                DrawString(line1.TrimString(42), 0, 14);
            }

            // BOX #39-41
            for (var n = 0; n <= 3; n++)
            {
                for (var i = 0; i <= 2; i++)
                {
                    // Value codes run across three boxes per row and down four rows: n=1, i=2
                    // gives position 6, drawn at column 43+26=69 on row 14.
                    int pos = n * 3 + i + 1;
                    DrawString(ClaimItem.Value(194, pos).StringValue,
                        43 + i * 13, (13 + n));
                    // Each amount is formatted with MR2 and passed through SumWithoutDot. It is
                    // then right-aligned in the 10-cell amount box at 46 + i*13, with formatNum.
                    line1 = ClaimItem.Oconv("MR2", 195, pos);
                    DrawString(SumWithoutDot(line1),
                        FaximileForm.NumRectangle((46 + i * 13), (13 + n), 10, 1), formatNum);
                }
            }

            // Alias of _dataFont, passed explicitly for the group number in box 61.
            Font myDataFont = _dataFont;
            int textCol = 0;
            // textCol is declared outside the payer loop, so it is not reset between rows. If
            // entries are P and S, row A takes P with textCol 0. Row B finds no unused P, moves
            // textCol to 1 and takes S, and later rows never go back to P.
            string[] OCconditions = { "P", "S", "T", "" };
            // Positions already printed, which stops one payer entry from being picked for two
            // rows.
            List<int> posSaved = new List<int>();
            // BOX #50-55
            for (int live = 1; live <= 3; live++)
            {
                // At most three payer rows (A..C) are printed, and no more rows than there are
                // payer entries in field 50.
                if (ClaimItem.Field(50).count < live) break;
                // Payer rows A to C are grid rows 42, 43 and 44.
                int lineno = 41 + live;
                int i = 0;
                bool found = false;
                // Payers are picked in the order of the OCconditions list: all "P" entries first,
                // then "S", then "T", and finally the empty string, which matches any entry not
                // yet used. posSaved stops one entry from filling two rows.
                while (!found)
                {
                    for (int a = 1; a <= ClaimItem.Field(50).count; a++)
                    {
                        if (!posSaved.Contains(a))
                        {
                            if (string.IsNullOrEmpty(OCconditions[textCol]) ||
                            ClaimItem.Value(50, a).StringValue == OCconditions[textCol])
                            {
                                i = a;
                                posSaved.Add(a);
                                found = true;
                                break;
                            }
                        }
                    }
                    if (!found)
                    {
                        textCol++;
                        // Once every condition has been tried without a match, the loop stops with
                        // found still false, and the outer loop ends at the check below.
                        if (textCol > 3) break;
                    }
                }

                if (!found) break;
                // From the chosen payer i: name (cut to 23), plan ID (15), release flag at 38 and
                // assignment flag at 41.
                line1 = ClaimItem.Value(80, i).StringValue;
                DrawString(line1.TrimString(23), 0, lineno);
                DrawString(ClaimItem.Value(82, i).StringValue.TrimString(15), 23, lineno);
                DrawString(ClaimItem.Value(116, i).StringValue, 38, lineno);
                DrawString(ClaimItem.Value(115, i).StringValue, 41, lineno);
                line1 = "";
                line2 = "";
                // Prior payments are shown only for payers after the first, using the amount that
                // Calculate worked out for payer i-1, so the primary payer's row stays blank.
                if (i >= 2 && _medClaim.Payers >= i)
                {
                    // PayersPayment is indexed from the payer before i. The amount is formatted
                    // with MR2 through OconvStr so it matches the other money values.
                    line1 = DynamicArrayNamespace.DynamicArray.OconvStr(_medClaim.PayersPayment(i - 1).ToString(_engCulture), "MR2");
                }

                DrawString(SumWithoutDot(line1),
                    FaximileForm.NumRectangle(43, lineno, 10, 1), formatNum);

                line1 = "";
                // Only the primary payer row gets an estimated amount due. The sources are tried
                // in order: the F3 amount, then the first secondary payer with an EAF adjustment,
                // then the C5 amount, and last the claim total in field 111.
                if (i == 1)
                {
                    if (ClaimItem.Field(132).Locate("F3", out w, "AL"))
                    {
                        line1 = ClaimItem.Oconv("MR2", 133, w);
                    }
                    else
                    {
                        // Looks through payers 2 to Payers for an EAF code in value x of field
                        // 284. It takes the amount from field 285 at that payer and position, and
                        // stops at the first match.
                        for (int x = 2; x <= _medClaim.Payers; x++)
                        {
                            if (ClaimItem.Value(284, x).Locate("EAF", out w, "AL"))
                            {
                                line1 = ClaimItem.Oconv("MR2", 285, x, w);
                                break;
                            }
                        }

                        if (string.IsNullOrEmpty(line1))
                        {
                            if (ClaimItem.Field(132).Locate("C5", out w, "AL"))
                            {
                                line1 = ClaimItem.Oconv("MR2", 133, w);
                            }
                            else
                            {
                                line1 = ClaimItem.Oconv("MR2", 111);
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(line1))
                {
                    // Box 55 is printed only on the last page, so a claim spread over several
                    // pages shows the amount once, and only when the LeaveBox55Blank setting is
                    // off.
                    if (PageNumber == MaxPage && !LeaveBox55Blank) DrawString(SumWithoutDot(line1),
                        FaximileForm.NumRectangle(53, lineno, 11, 1), formatNum);
                }

                // The same payer index i is also used for the insured rows (+4) and the
                // authorization rows (+8), so all three blocks stay lined up on one letter row.
                lineno = lineno + 4;
                // The insured row uses the same four-part name join as box 1, cut to the 26-cell
                // box 58.
                line1 = ClaimItem.Value(60, i).StringValue + " " + ClaimItem.Value(61, i).StringValue + " " + 
                    ClaimItem.Value(62, i).StringValue + " " + ClaimItem.Value(63, i).StringValue;
                if (line1.Trim() == ",") line1 = "";
                DrawString(line1.TrimString(26), 0, lineno);
                DrawString(ClaimItem.Value(54, i).StringValue, 26, lineno);
                DrawString(ClaimItem.Value(65, i).StringValue.TrimString(20), 29, lineno);
                DrawString(ClaimItem.Value(52, i).StringValue.TrimString(15), myDataFont, 49, lineno, 0);
                DrawString(ClaimItem.Value(51, i).StringValue.TrimString(18), 64, lineno);
                lineno = lineno + 4;
                // Box 63 (G1) and box 64 (F8) are read from field 134/135 for the first payer. For
                // later payers they come from value i of fields 87 and 88.
                if (i == 1)
                {
                    if (ClaimItem.Field(134).Locate("G1", out w, "AL"))
                    {
                        DrawString(ClaimItem.Value(135, w).StringValue.TrimString(31), 0, lineno);
                    }

                    if (ClaimItem.Field(134).Locate("F8", out w, "AL"))
                    {
                        DrawString(ClaimItem.Value(135, w).StringValue.TrimString(28), 31, lineno);
                    }
                }
                else
                {
                    if (ClaimItem.Value(87, i).Locate("G1", out w, "AL"))
                    {
                        DrawString(ClaimItem.SubValue(88, i, w).StringValue.TrimString(31), 0, lineno);
                    }

                    if (ClaimItem.Value(87, i).Locate("F8", out w, "AL"))
                    {
                        DrawString(ClaimItem.SubValue(88, i, w).StringValue.TrimString(28), 31, lineno);
                    }
                }
            }

            // BOX #57
            int addon = !string.IsNullOrEmpty(ClaimItem.Value(35, 1).StringValue) && ClaimItem.Value(17, 1).
            StringValue == "PT" ? 17 : 0;
            // With the NPI qualifier XX, the NPI goes to row 41 at column 67 and the other IDs go
            // to rows 42 to 44 as "(qualifier) ID".
            if (ClaimItem.Field(22 + addon).StringValue == "XX")
            {
                DrawString(ClaimItem.Field(23 + addon).StringValue.TrimString(15), 67, 41);
                for (int i = 1; i <= ClaimItem.Field(28 + addon).count; i++)
                {
                    // An NPI-qualified provider ("XX") can show up to three other IDs on rows
                    // 42..44. Otherwise the non-XX ID takes row 41, so at most two extra IDs
                    // follow.
                    if (i == 4) break;
                    // Without a LeaveBox57Blank entry, or with it set to false, the extra IDs are
                    // printed.
                    if (!reg.Exists("LeaveBox57Blank") || !reg.BooleanValue("LeaveBox57Blank"))
                        DrawString(("(" + ClaimItem.Value(28 + addon, i).StringValue + ") " + ClaimItem.Value(29 + addon, i).StringValue).TrimString(15), 67, (41 + i));
                }
            }
            else if (!string.IsNullOrEmpty(ClaimItem.Field(23 + addon).StringValue))
            {
                // Without XX, the primary ID goes on row 41 with its qualifier in parentheses when
                // one exists, or bare when none does.
                if (!string.IsNullOrEmpty(ClaimItem.Field(22 + addon).StringValue))
                    DrawString("(" + ClaimItem.Field(22 + addon).StringValue + ") " + ClaimItem.Field(23 + addon).StringValue, 67, 41);
                else
                    DrawString(ClaimItem.Field(23 + addon).StringValue, 67, 41);
                for (int i = 1; i <= ClaimItem.Field(28 + addon).count; i++)
                {
                    if (i == 3) break;
                    if (!string.IsNullOrEmpty(ClaimItem.Value(28 + addon, i).StringValue))
                        DrawString("(" + ClaimItem.Value(28 + addon, i).StringValue + ") " + ClaimItem.Value(29 + addon, i).StringValue, 67, (41 + i));
                    else DrawString(ClaimItem.Value(29 + addon, i).StringValue, 67, 41 + i);
                }
            }

            // BOX #67/67A
            temporal = ClaimItem.Value(180, 1).StringValue.Replace(".", "");
            if (!string.IsNullOrEmpty(temporal))
            {
                string posted;
                // The row 54 qualifier is "0" when value 3 contains "A". Otherwise, including when
                // it is empty, it is "9".
                string type = ClaimItem.Value(180, 3).StringValue;
                if (string.IsNullOrEmpty(type))
                    posted = "9";
                else
                    posted = type.Contains("A") ? "0" : "9";
                DrawString(posted, 0, 54);
                DrawString(temporal, 1, 53);
            }

            // Value 2 prints at 7.9, inside the shaded last cell of the first diagnosis box.
            if (!string.IsNullOrEmpty(ClaimItem.Value(180, 2).StringValue))
                DrawString(ClaimItem.Value(180, 2).StringValue, 7.9f, 53);
            // BOX #67/67A list
            int total = ClaimItem.Field(184).count;
            // The first eight other diagnoses fill boxes 67A..H on row 53 at columns 9,17,...,65.
            // Entries 9..17 wrap to row 54, starting again at column 1.
            for (int i = 1; i <= 8; i++)
            {
                if (i > total) break;
                DrawString(ClaimItem.SubValue(184, i, 1).StringValue.Replace(".", ""), 1 + i * 8, 53);
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(184, i, 2).StringValue))
                    DrawString(ClaimItem.SubValue(184, i, 2).StringValue, (float)(7.9 + i * 8), 53);
            }

            for (int i = 9; i <= 17; i++)
            {
                if (i > total) break;
                // Entry 9 maps back to column 1 (offset 0), and entry 17 to 1 + 8*8 = 65.
                rightmost = i - 9;
                DrawString(ClaimItem.SubValue(184, i, 1).StringValue.Replace(".", ""), 1 + rightmost * 8, 54);
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(184, i, 2).StringValue))
                    DrawString(ClaimItem.SubValue(184, i, 2).StringValue, (float)(7.9 + rightmost * 8), 54);
            }

            // BOX #69-72
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(181, 1, 2).StringValue))
            {
                DrawString(ClaimItem.SubValue(181, 1, 1).StringValue.Replace(".", ""), 4, 55);
            }

            // Patient-reason entries 2 to 4 of field 181 go to columns 16, 23 and 30. Each is also
            // skipped when its second sub-value is empty.
            total = ClaimItem.Field(181).count;
            for (int i = 2; i <= 4; i++)
            {
                if (i > total) break;
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(181, i, 2).StringValue))
                {
                    DrawString(ClaimItem.SubValue(181, i, 1).StringValue.Replace(".", ""), 16 + 7 * (i - 2), 55);
                }
            }

            // The PPS code in field 183 goes to column 41. Up to three ECI codes from field 182
            // follow at 48, 56 and 64.
            DrawString(ClaimItem.Field(183).StringValue, 41, 55);
            total = ClaimItem.Field(182).count;
            for (int i = 1; i <= 3; i++)
            {
                if (i > total) break;
                DrawString(ClaimItem.SubValue(182, i, 1).StringValue.Replace(".", ""), 48 + (i - 1) * 8, 55);
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(182, i, 2).StringValue))
                {
                    DrawString(ClaimItem.SubValue(182, i, 2).StringValue, (float)(54.8 + (i - 1) * 8), 55);
                }
            }


            // Box #74
            for (int a = 0; a <= 1; a++)
            {
                for (int i = 0; i <= 2; i++)
                {
                    if (i == 0 && a == 0)
                    {
                        // The principal procedure comes from fields 185 and 186. Its date is
                        // converted from "D8" to "D6" form and the slashes are stripped, to match
                        // the 7-cell date box at column 8.
                        DrawString(ClaimItem.SubValue(185, 1, 1).StringValue, 0, 57);
                        DrawString(StringFunc.DateFormat(ClaimItem.SubValue(186, 1, 1).StringValue, "D8->D6").Replace("/", ""), 8, 57);
                    }
                    else
                    {
                        // Column offsets 0, 15 and 30 for the three procedure boxes. The date goes
                        // 8 cells to the right of each code.
                        rightmost = i * 15;
                        // Position 0 is never read because the a=0, i=0 slot is taken by the
                        // principal procedure; pos runs 1,2 on row 57 and 3,4,5 on row 59.
                        int pos = i + 3 * a;
                        DrawString(ClaimItem.SubValue(187, pos, 1).StringValue,
                            rightmost, (57 + (a * 2)));
                        DrawString(StringFunc.DateFormat(ClaimItem.SubValue(188, pos, 1).StringValue, "D8->D6").Replace("/", ""),
                            (8 + rightmost), (57 + (a * 2)));
                    }
                }
            }

            // BOX #76
            if (ClaimItem.Value(220, 1).Locate("71", out w, "AL"))
            {
                DrawProvider(ClaimItem, w, 56);
            }

            // BOX #77
            if (ClaimItem.Value(220, 1).Locate("72", out w, "AL"))
            {
                DrawProvider(ClaimItem, w, 58);
            }

            // BOX #78,79 DP, OT, P, PC
            List<string> strings = new List<string>();
            strings.Add("82");
            strings.Add("DN");
            strings.Add("ZZ"); // Out of order! Referring, Referring Office, Assistant Surgeon, Other
            strings.Add("AD"); // supervising physician
            strings.Add("77"); // other physician          
            strings.Add("73");

            // The first code found fills box 78 (row 60) and the next fills box 79 (row 62), after
            // which the loop stops. If DN and 77 are both present, DN goes to 78 and 77 to 79.
            bool found2 = false;
            foreach (string eachType in strings)
            {
                if (!found2 && ClaimItem.Value(220, 1).Locate(eachType, out w, "AL"))
                {
                    DrawProviderWithEntityType(ClaimItem, w, 60, eachType);
                    found2 = true;
                }
                else if (ClaimItem.Value(220, 1).Locate(eachType, out w, "AL"))
                {
                    DrawProviderWithEntityType(ClaimItem, w, 62, eachType);
                    break;
                }
            }

            // BOX #80 REMARKS
            if (!string.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
            {
                line1 = "";
                int total1 = ClaimItem.Field(136).count;
                for (int i = 1; i <= total1; i++)
                {
                    // At most four remarks are joined, separated by "***". They are then split
                    // into rows of 19 characters on the first row, which starts after the label at
                    // column 5, and 24 characters after that, up to four rows.
                    if (i > 4) break;
                    // Each remark reads "<number> <sub-value 1>: <sub-value 2>". The "***"
                    // separator is added only between remarks that are both printed.
                    line1 = line1 + i + " " + ClaimItem.SubValue(136, i, 1).StringValue + ": " + ClaimItem.SubValue(136, i, 2).StringValue;
                    if (i < total1 && i != 4) line1 += "***";
                }

                // A joined text of 50 characters prints 19 characters at column 5 on row 60, the
                // next 24 on row 61, and the last 7 on row 62.
                int line = 0;
                while (!string.IsNullOrEmpty(line1))
                {
                    int maxline = line == 0 ? 19 : 24;
                    string line5 = line1.TrimString(maxline);
                    DrawString(line5, line == 0 ? 5 : 0, 60 + line);
                    line++;
                    if (line >= 4) break;
                    // Cutting at a fixed character count can split a word across rows.
                    line1 = line1.Length > maxline ? line1.Substring(maxline) : "";
                }
            }

            // Value 3 of field 17 goes into box 81a on row 60, with the "B3" qualifier at 26 and
            // the value at 28.
            if (!string.IsNullOrEmpty(ClaimItem.Value(17, 3).StringValue))
            {
                DrawString("B3", 26, 60);
                DrawString(ClaimItem.Value(17, 3).StringValue, 28, 60);
            }

            // The page number and page count are right-aligned over the underlines PaintForm draws
            // on row 40.
            DrawString(PageNumber.ToString(_engCulture), FaximileForm.NumRectangle(9, 40, 3, 1), formatNum);
            DrawString(MaxPage.ToString(_engCulture), FaximileForm.NumRectangle(15, 40, 3, 1), formatNum);
            // The creation date comes from value 1 of field 3. If it parses, it is shown as
            // MM/dd/yy. Otherwise the raw Oconv text is printed as-is.
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", 3, 1), _engCulture, DateTimeStyles.None, out DateTime offset))
            {
                DrawString(offset.ToString("MM/dd/yy"), 34, 40);
            }
            else DrawString(ClaimItem.Oconv("D4/", 3, 1), 34, 40);

            if (PageNumber == MaxPage)
            {
                // Claim totals are printed only on the last page, so earlier pages leave the
                // totals row empty.
                DrawString(SumWithoutDot(ClaimItem.Oconv("MR2", 111)), 
                    FaximileForm.NumRectangle(60, 40, 9, 1), formatNum);
                // The non-covered total comes from the calculated claim and prints only when
                // positive, so a zero total leaves its box empty.
                if (_medClaim.NonCoveredCharges > 0)
                {
                    DrawString(
                        SumWithoutDot(_medClaim.NonCoveredCharges.ToString(StringFunc.EngCulture)),
                        FaximileForm.NumRectangle(70, 40, 9, 1), formatNum);
                }
            }

            // The font is created here for a single call and is disposed after it.
            if (Handlers837.PostAdjudicatedClaim(ClaimItem.Value(2, 4).StringValue))
            {
                using (Font postFont = new Font("Arial", 13, FontStyle.Bold))
                    DrawString("Post Adjudicated Claim", postFont,
                        26, 64, 0);
            }
        }

        /// <summary>
        /// Draws one provider block over two rows. firstLine holds the NPI at 58, the qualifier at
        /// 70.8 and the ID at 73. firstLine+1 holds part 2 at 52 and parts 3, 4 and 6 joined at 70.
        /// TextValue(221, 1, pintTemp, k) reads part k of the provider entry at position pintTemp
        /// in field 221.
        /// </summary>
        private void DrawProvider(DynamicArrayNamespace.DynamicArray ClaimItem, int pintTemp, int firstLine)
        {
            int secondline = firstLine + 1;
            // With an NPI ("XX") qualifier, the ID goes in the NPI box and the secondary qualifier
            // and ID come from fields 227 and 228. Any other qualifier moves the primary ID into
            // the QUAL and ID boxes instead.
            if (ClaimItem.TextValue(221, 1, pintTemp, 7).StringValue == "XX")
            {
                DrawString(ClaimItem.TextValue(221, 1, pintTemp, 8).StringValue.TrimString(11), 58, firstLine);
                DrawString(ClaimItem.TextValue(227, 1, pintTemp, 1).StringValue.TrimString(2), 70.8f, firstLine);
                DrawString(ClaimItem.TextValue(228, 1, pintTemp, 1).StringValue.TrimString(9), 73, firstLine);
            }
            else
            {
                // The qualifier is cut to 2 characters and the ID to 9, matching the 2-cell and
                // 9-cell boxes.
                DrawString(ClaimItem.TextValue(221, 1, pintTemp, 7).StringValue.TrimString(2), 70.8f, firstLine);
                DrawString(ClaimItem.TextValue(221, 1, pintTemp, 8).StringValue.TrimString(9), 73, firstLine);
            }

            DrawString(ClaimItem.TextValue(221, 1, pintTemp, 2).StringValue.TrimString(16), 52, secondline);
            // Empty parts leave extra spaces between words. Trim removes only those at the ends,
            // and the result is cut to 12 characters.
            string line5 = (ClaimItem.TextValue(221, 1, pintTemp, 3).StringValue + " " +
                            ClaimItem.TextValue(221, 1, pintTemp, 4).StringValue + " " +
                            ClaimItem.TextValue(221, 1, pintTemp, 6).StringValue).Trim();
            DrawString(line5.TrimString(12), this._dataFont, 70, secondline, 0);
        }

        /// <summary>
        /// Draw provider details.
        /// </summary>
        /// <param name="ClaimItem">claim dynamic array.</param>
        /// <param name="pintTemp">Position where info was found.</param>
        /// <param name="firstLine">Line where to start.</param>
        /// <param name="entityType">ID Type</param>
        private void DrawProviderWithEntityType(DynamicArrayNamespace.DynamicArray ClaimItem, int pintTemp, 
            int firstLine, string entityType)
        {
            // Draws the same provider block, then adds the entity-type code at 54.5. Only rows 60
            // and 62 have the small box for it.
            DrawProvider(ClaimItem, pintTemp, firstLine);
            DrawString(entityType, _dataFont, 54.5f, firstLine, 0);
        }

        /// <summary>
        /// Writes one service line. detailNumber selects values in fields 297 to 308 and 352 to
        /// 353, and also sets the row: 17 + detailNumber, folded into rows 18 to 39. Columns match
        /// PaintForm's row-17 headers: code 0, description 5, HCPCS 30, date 45, units 52, charges
        /// 60 and non-covered 70.
        /// </summary>
        public override void ExtractDetail(DynamicArrayNamespace.DynamicArray ClaimItem, int detailNumber)
        {
            // Local function, so it can read ClaimItem and detailNumber directly. It runs only
            // when a revenue description is needed, and it returns empty when neither lookup finds
            // a match.
            string RevenueCodeDescription()
            {
                string revenueCode = ClaimItem.Value(297, detailNumber).StringValue;
                // Revenue codes are looked up in 4-digit form ("120" becomes "0120"). If that form
                // isn't found, the code is tried again as the value returned by StringFunc.Val.
                if (revenueCode.Length < 4) revenueCode = revenueCode.PadLeft(4, '0');
                revenueCode = DictionariesWithCodeSets.RefLookUpInDict(revenueCode,
                    Dictionaries.RevenueCodes,
                    false);
                if (string.IsNullOrEmpty(revenueCode))
                {
                    revenueCode = StringFunc.Val(ClaimItem.Value(297, detailNumber).StringValue);
                    revenueCode = DictionariesWithCodeSets.RefLookUpInDict(revenueCode,
                        Dictionaries.RevenueCodes,
                        false);
                }
                return revenueCode;
            }

            // Both settings go through Convert.ToBoolean on the raw registry value.
            bool MediCalUD = Convert.ToBoolean(reg["MediCalNDC"]);
            bool preferRevCodeDesc = Convert.ToBoolean(reg["ShowRevenueCodeDesc"]);
            // Detail 25 gives 42, which is above 39, so 22 is subtracted and it prints on row 20,
            // the same row as detail 3.
            int cell = 17 + detailNumber;
            while (cell > 39) cell -= 22; // reset so it can be re-used again on the same level.
            DrawString(ClaimItem.Value(297, detailNumber).StringValue,0,cell);
            string line;
            // With the MediCalNDC setting on and NDC data present, the description column shows
            // the NDC detail in place of any procedure or revenue text.
            if (MediCalUD && !string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
            {
                // The NDC text joins parts 2 and 1 of field 352 with no separator. When part 2 of
                // field 353 exists, part 3 and the number-formatted part 2 follow after two
                // spaces, all cut to 24 characters.
                line = ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue +
                       ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue;
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
                {
                    line += String.Format("  {0} {1}", ClaimItem.TextValue
                            (353, detailNumber, 1, 3).StringValue,
                        StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue));
                }
                DrawString(line.TrimString(24), 5, cell);
            }
            else
            {
                // A description stored on the line itself takes priority. Otherwise, with
                // UB04ShowProcedureCodeDesc on, the procedure description is used, falling back to
                // the revenue description only when ShowRevenueCodeDesc is also set. With the
                // setting off, the revenue description is always used.
                if (!string.IsNullOrWhiteSpace(ClaimItem.SubValue(298, detailNumber, 7).StringValue))
                {
                    line = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
                }
                else
                {
                    line = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
                    // Check if should add Desc 
                    if (reg.BooleanValue("UB04ShowProcedureCodeDesc"))
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            line = DictionariesWithCodeSets.RefLookUpInDict(line,
                                        Dictionaries.ProcedureCodes,
                                        false);
                        }
                        if (string.IsNullOrEmpty(line) && preferRevCodeDesc)
                        {
                            line = RevenueCodeDescription();
                        }
                    }
                    else
                    {
                        line = RevenueCodeDescription();
                    }
                }
                // Whichever description was chosen, it is cut to the 24 characters that fit the
                // description column.
                DrawString(line.TrimString(24), 5, cell);
            }

            // HCPCS column: part 2 of field 298, with parts 3 to 6 appended only when non-empty. A
            // field 302 amount, formatted with MR2, is added after a space.
            line = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 3).StringValue))
                line += ClaimItem.SubValue(298, detailNumber, 3).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 4).StringValue))
                line += ClaimItem.SubValue(298, detailNumber, 4).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 5).StringValue))
                line += ClaimItem.SubValue(298, detailNumber, 5).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 6).StringValue))
                line += ClaimItem.SubValue(298, detailNumber, 6).StringValue;
            if (!string.IsNullOrEmpty(ClaimItem.Value(302, detailNumber).StringValue))
                line = line + " " + ClaimItem.Oconv("MR2", 302, detailNumber);
            // The procedure code and its modifiers are joined with no separators, then capped at
            // 24 characters before TrimString fits them to 14.
            if (line.Length > 24) line = line.Substring(0, 24);
            DrawString(line.TrimString(14), 30, cell);
            // Code "472" in value detailNumber of field 306 gives the position whose date range,
            // from fields 307 and 308, supplies the service date. Only the first part of the range
            // is used.
            if (ClaimItem.Value(306, detailNumber).Locate("472", out int num, "AL"))
            {
                line = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, num).StringValue,
                    ClaimItem.SubValue(307, detailNumber, num).StringValue), 1, "-");
                if (DateTime.TryParse(line, out DateTime res))
                {
                    line = res.ToString("MMddyy", StringFunc.EngCulture);
                    DrawString(line, 45, cell);
                }
            }
            // Units come from field 301 unformatted and are right-aligned in the 7-cell units
            // column.
            line = ClaimItem.Value(301, detailNumber).StringValue;
            DrawString(line, FaximileForm.NumRectangle(52, cell, 7, 1), formatNum);
            // Total charges (field 299) and non-covered charges (field 303) are formatted with MR2
            // and right-aligned in 9-cell rectangles at 60 and 70.
            DrawString(SumWithoutDot(ClaimItem.Oconv("MR2", 299, detailNumber)),
                FaximileForm.NumRectangle(60, cell, 9, 1), formatNum);
            DrawString(SumWithoutDot(ClaimItem.Oconv("MR2", 303, detailNumber)),
                FaximileForm.NumRectangle(70, cell, 9, 1), formatNum);
        }
    }
}
