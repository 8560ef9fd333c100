/*
 * Draws a CMS-1500 (02/12) claim form on a GDI+ Graphics surface and fills it with claim data read
 * from a DynamicArray. PaintForm lays out the blank form: header, boxes 1–13 and 14–23, the box 24
 * service-line grid, boxes 25–33 and the footer, all placed by grid column and row. WriteHeader
 * fills the claim-level boxes for a page, and ExtractDetail fills one box 24 service line per
 * call. WriteHeader sets _strRendering from the claim's provider loops, and ExtractDetail reads it
 * for the box 24J fallback, so WriteHeader must run for a claim before its lines. Pens, brush,
 * fonts and date formats are built in Initialize and PrepareToPrint and shared by every drawing
 * method; settings read through reg switch individual boxes on or off.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using HIPAAUtilities;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Uses the drawing helpers (DrawLabel, InfoBox, CheckBox, DrawString, DrawLine, FillRectangle)
    /// and the shared state (oPrinter, reg, DrawPen, page counters) of FaximileForm. This class
    /// adds only the 02/12 layout and the mapping from claim fields to form positions.
    /// </summary>
    class CMS1500_0212form : FaximileForm
    {
        #region Data structures and initialization

      
        /// <summary>
        /// Smaller 9pt bold data font for provider names, NPIs, header values and the box 24J
        /// identifiers, where the 10.25pt _dataFont is too wide.
        /// </summary>
        private Font _dataFont2;
        /// <summary>
        /// Footer font for the two notes drawn under the bold rule at row 63.
        /// </summary>
        private Font _subheaderFont;
        /// <summary>
        /// Half-unit pen for the heavy separators at rows 8, 32 and 63; PrepareToPrint rebuilds it
        /// from PaintBrush.
        /// </summary>
        private Pen _boldPen;
        /// <summary>
        /// Custom-dashed pen as wide as DrawPen, used for sub-dividers such as the qualifier ticks
        /// and the NPI split of box 24.
        /// </summary>
        private Pen _dashedPen;
        /// <summary>
        /// Set once from the constructor argument. FillBoxes14_23 uses it to mark box 20 YES
        /// (column 51) when true and NO (column 56) when false.
        /// </summary>
        private bool _independantLabFlag;
        /// <summary>
        /// Names the provider loop that supplies box 31 and the box 24J fallback: "Rendering",
        /// "Billing" or "PayTo". Only WriteHeader sets it, so it is null until the first claim
        /// header is written, and a null value matches no case in ExtractDetail's switch.
        /// </summary>
        private string _strRendering;
        /// <summary>
        /// Oconv code for claim dates ("D4/" or "D2/"), chosen from the UseYYYY setting in
        /// PrepareToPrint.
        /// </summary>
        private string YearFormat;
        /// <summary>
        /// DateTime format that matches YearFormat. It is applied whenever a date string parses as
        /// a DateTime, so UseYYYY gives four-digit years in both paths.
        /// </summary>
        private string FullYearFormat;

        /// <summary>
        /// Shared setup for both constructors. It sets the cell size that grid positions scale by,
        /// a left margin of three cells, the fonts and six service lines per page, then builds the
        /// pens and brush through PrepareToPrint.
        /// </summary>
        private void Initialize(bool indLabFl)
        {
            // DrawHeader multiplies by these sizes directly for the PICA boxes. With the
            // millimetre page units set in WriteHeader, a column is 2.54 wide.
            _cellHeight = 4.233f;  // 33mm / 7
            _cellWidth = 2.54f;
            // Three cells of 2.54 give a 7.62 left margin; the left PICA boxes start here.
            _pageLeftMargin = 3 * _cellWidth;
            _independantLabFlag = indLabFl;
          
            // _dataFont at 10.25pt is the default for field data. HeaderFont at 11pt also draws
            // the X marks of CheckedBox.
            _dataFont = new Font("Arial", 10.25f, FontStyle.Bold);
            _dataFont2 = new Font("Arial", 9.0f, FontStyle.Bold);
            HeaderFont = new Font("Arial", 11f, FontStyle.Bold);
            LabelFont = new Font("Arial", 5.5f, FontStyle.Regular);
            _subheaderFont = new Font("Helvetica", 8.0f, FontStyle.Regular);
            _labelItalicFont = new Font("Arial", 5.5f, FontStyle.Italic);
            // Six lines fill rows 44 to 56 in PaintDetails (44 + 6 × 2 = 56), exactly where box 25
            // starts. A different count would overlap the bottom section or leave a gap.
            nLinesPerPage = 6;
            // Builds the pens and brush now so drawing works before DrawHeader rebuilds them.
            PrepareToPrint();
        }


        /// <summary>
        /// Rebuilds the shading brush, pens and date formats from the current DrawPen and settings.
        /// It runs from Initialize and again at the start of every DrawHeader, so shading or
        /// setting changes between pages take effect. The old GDI+ objects are disposed first so
        /// repeated calls release their handles.
        /// </summary>
        private void PrepareToPrint()
        {
            // DetermineShading must run first because the brush colour below is derived from
            // DrawPen's colour.
            DetermineShading();

            // Each zero channel becomes 220 through FillColor. A pure black pen (0,0,0) gives a
            // light grey (220,220,220); a red pen (255,0,0) gives (255,220,220).
            Color newColor = Color.FromArgb(DrawPen.Color.A, FillColor(DrawPen.Color.R),
                FillColor(DrawPen.Color.G),
                FillColor(DrawPen.Color.B));

            // Only a HatchBrush is disposed, which is the kind this method creates. Any other
            // brush held in _fillBrush is left alone.
            if (_fillBrush is System.Drawing.Drawing2D.HatchBrush)
                _fillBrush.Dispose();
            if (_boldPen != null)
                _boldPen.Dispose();
            if (_dashedPen != null)
                _dashedPen.Dispose();
            // The Percent50 hatch alternates the derived colour with white pixels, giving the
            // half-tone behind shaded form cells.
            _fillBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50,
                newColor, Color.White);
            // The bold and dashed pens draw with PaintBrush, so they follow the current paint
            // colour rather than the hatch colour.
            _boldPen = new Pen(PaintBrush, 0.5f);
            _dashedPen = new Pen(PaintBrush, DrawPen.Width);
            // GDI+ measures custom dash lengths in multiples of the pen width: 1.2 widths drawn,
            // then a 0.5-width gap.
            _dashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            _dashedPen.DashPattern = new float[] { 1.2f, 0.5f };
            // Both formats come from the same UseYYYY flag, so Oconv output and DateTime output
            // agree on year width.
            YearFormat = reg.BooleanValue("UseYYYY") ? "D4/" : "D2/";
            FullYearFormat = reg.BooleanValue("UseYYYY") ? "MM/dd/yyyy" : "MM/dd/yy";
        }


        /// <summary>
        /// Returns 220 for a channel of 0 and any other value unchanged; only fully dark channels
        /// are lightened for the shading brush.
        /// </summary>
        private static int FillColor(int color)
        {
            if (color == 0)
                return 220;
            else
                return color;
        }


        /// <summary>
        /// Draws on the supplied Graphics through the base constructor.
        /// </summary>
        public CMS1500_0212form(Graphics gr, bool indLabFl)
            : base(gr)
        {
            Initialize(indLabFl);
        }


        /// <summary>
        /// Uses FaximileForm's parameterless constructor, which supplies the drawing surface
        /// itself.
        /// </summary>
        public CMS1500_0212form(bool indLabFl)
        {
            Initialize(indLabFl);
        }
        #endregion


        #region Form layout

        /// <summary>
        /// Draws the top strip: QR image, create-date and EDI labels, title lines, two groups of
        /// three PICA boxes and the bold rule at row 8. It calls PrepareToPrint first so every page
        /// gets fresh pens and brush.
        /// </summary>
        private void DrawHeader()
        {
            PrepareToPrint();
            // The image is placed in raw page units (left margin, one cell down, 15 × 15), not in
            // grid cells.
            oPrinter.DrawImage(Properties.Resources.CMS_QR_code, _pageLeftMargin, _cellHeight, 15f, 15f);

            // Labels on row 2. FillHeader writes the create date under the first label (column 9,
            // row 3) and the sender value beside the second (column 55).
            DrawLabel("Create Date: ", 9, 2, TextVPosition.Center, 0F);
            DrawLabel("Sender's EDI No: ", 48, 2, TextVPosition.Center, 0F);
            DrawLabel("HEALTH INSURANCE CLAIM FORM", HeaderFont, 0, 5, TextVPosition.Center, .5F);
            DrawLabel("APPROVED BY NATIONAL UNIFORM CLAIM COMMITTEE (NUCC) 02/12", 0, 6, TextVPosition.Center, .5F);

            // PICA boxes on both sides
            float picaX = _pageLeftMargin;
            // Row 7 in page units, nudged down by 0.2. The boxes are drawn 0.2 shorter so they sit
            // inside the row.
            float picaY = 7 * _cellHeight + 0.2f;
            for (int box = 0; box < 3; box++)
                oPrinter.DrawRectangle(DrawPen, picaX + box * _cellWidth, picaY, _cellWidth, _cellHeight - 0.2f);

            DrawLabel("PICA", 3, 7, TextVPosition.Center, .5F);
            DrawLabel("PICA", 74, 7, TextVPosition.Center, 0F);

            // Moving 76 cells puts the right-hand boxes at columns 76–78, ending at column 79, the
            // right edge used by every full-width rule.
            picaX += _cellWidth * 76;
            for (int box = 0; box < 3; box++)
                oPrinter.DrawRectangle(DrawPen, picaX + box * _cellWidth, picaY, _cellWidth, _cellHeight - 0.2f);

            // Bold rule that closes the header; box 1 starts on row 8.
            DrawLine(_boldPen, 0, 8, 79, 8);
        }


        /// <summary>
        /// Draws the blank boxes 1 through 13 (rows 8–32). FillBoxes1_13 writes X marks and values
        /// into these same grid positions, so moving a check box here means moving the matching
        /// CheckedBox call there.
        /// </summary>
        private void PaintBoxes1_13()
        {
            // Box 1 program
            InfoBox(0, 8, 49, 2, "1.  MEDICARE", TextVPosition.Center, true);
            DrawLabel("MEDICAID", 9, 8, TextVPosition.Center, .5F);
            DrawLabel("TRICARE", 16, 8, TextVPosition.Center, .5F);
            DrawLabel("CHAMPVA", 25, 8, TextVPosition.Center, .5F);
            DrawLabel("GROUP", 32, 8, TextVPosition.Center, .5F);
            DrawLabel("HEALTH PLAN", 32, 8.5f, TextVPosition.Center, .5F);
            DrawLabel("FECA", 40, 8, TextVPosition.Center, .5F);
            DrawLabel("BLK LUNG", 40, 8.5f, TextVPosition.Center, .5F);
            DrawLabel("OTHER", 45.8f, 8, TextVPosition.Center, .5F);
            // Check box columns 0, 7, 14, 23, 30, 38 and 44 are the positions FillBoxes1_13 marks
            // from the payer type codes.
            CheckBox(0, 9, "(Medicare#)", TextNearCheckbox.Right, true);
            CheckBox(7, 9, "(Medicaid#)", TextNearCheckbox.Right, true);
            CheckBox(14, 9, "(ID#/DoD#)", TextNearCheckbox.Right, true);
            CheckBox(23, 9, "(Member ID#)", TextNearCheckbox.Right, true);
            CheckBox(30, 9, "(ID#)", TextNearCheckbox.Right, true);
            CheckBox(38, 9, "(ID#)", TextNearCheckbox.Right, true);
            CheckBox(44, 9, "(ID#)", TextNearCheckbox.Right, true);
            InfoBox(49, 8, 30, 2, "1a. INSURED'S I.D. NUMBER                           (For Program in Item 1)", TextVPosition.Center, true);

            // Boxes 2 - 4
            InfoBox(0, 10, 29, 2, "2. PATIENT'S NAME (Last Name,First Name, Middle Initial)", TextVPosition.Center, true);
            InfoBox(29, 10, 20, 2, "3. PATIENT'S BIRTH DATE", TextVPosition.Center, true);
            DrawLabel("SEX", 43, 10, TextVPosition.Center, .5F);
            CheckBox(41, 11, "M", TextNearCheckbox.Left, false);
            CheckBox(46, 11, "F", TextNearCheckbox.Left, false);
            InfoBox(49, 10, 30, 2, "4. INSURED'S NAME(Last Name,First Name ,Middle Initial)", TextVPosition.Center, true);

            // Box 5 patient address
            InfoBox(0, 12, 29, 2, "5. PATIENT'S ADDRESS (No.,Street)", TextVPosition.Center, true);
            InfoBox(0, 14, 25, 2, "CITY", TextVPosition.Center, true);
            InfoBox(25, 14, 4, 2, "STATE", TextVPosition.Center, true);
            InfoBox(0, 16, 12, 2, "ZIP CODE", TextVPosition.Center, true);
            InfoBox(12, 16, 17, 2, "TELEPHONE (Include Area Code)", TextVPosition.Center, true);

            // Box 6 relationship
            InfoBox(29, 12, 20, 2, "6. PATIENT'S RELATIONSHIP TO INSURED", TextVPosition.Center, true);
            // Columns 32, 37, 41 and 46 are Self, Spouse, Child and Other, matching the
            // relationship switch in FillBoxes1_13.
            CheckBox(32, 13, "Self", TextNearCheckbox.Left, false);
            CheckBox(37, 13, "Spouse", TextNearCheckbox.Left, false);
            CheckBox(41, 13, "Child", TextNearCheckbox.Left, false);
            CheckBox(46, 13, "Other", TextNearCheckbox.Left, false);

            // Box 7 insured address
            InfoBox(49, 12, 30, 2, "7. INSURED'S ADDRESS (No.,Street)", TextVPosition.Center, true);
            InfoBox(49, 14, 24, 2, "CITY", TextVPosition.Center, true);
            InfoBox(73, 14, 6, 2, "STATE", TextVPosition.Center, true);
            InfoBox(49, 16, 13, 2, "ZIP CODE", TextVPosition.Center, true);
            InfoBox(62, 16, 17, 2, "TELEPHONE (Include Area Code)", TextVPosition.Center, true);

            InfoBox(29, 14, 20, 4, "8. RESERVED FOR NUCC USE", TextVPosition.Center, true);

            // Box 9 other insured
            InfoBox(0, 18, 29, 2, "9. OTHER INSURED'S NAME (Last,First, Middle Initial)", TextVPosition.Center, true);
            InfoBox(0, 20, 29, 2, "a. OTHER INSURED'S POLICY OR GROUP NUMBER", TextVPosition.Center, true);
            InfoBox(0, 22, 29, 2, "b. RESERVED FOR NUCC USE", TextVPosition.Center, true);
            InfoBox(0, 24, 29, 2, "c. RESERVED FOR NUCC USE", TextVPosition.Center, true);
            InfoBox(0, 26, 29, 2, "d. INSURANCE PLAN NAME OR PROGRAM NAME", TextVPosition.Center, true);

            // Box 10 condition
            InfoBox(29, 18, 20, 8, "10. IS PATIENT'S CONDITION RELATED TO:", TextVPosition.Center, true);
            DrawLabel("a. EMPLOYMENT? (Current or Previous)", 29, 20, TextVPosition.Center, .5F);
            // YES sits at column 34 and NO at column 40 on rows 21, 23 and 25. FillBoxes1_13 marks
            // exactly one box of each pair.
            CheckBox(34, 21, "YES", TextNearCheckbox.Right, false);
            CheckBox(40, 21, "NO", TextNearCheckbox.Right, false);
            DrawLabel("b. AUTO ACCIDENT?", 29, 22, TextVPosition.Center, .5F);
            DrawLabel("PLACE (State)", 43, 22, TextVPosition.Center, .5F);
            CheckBox(34, 23, "YES", TextNearCheckbox.Right, false);
            CheckBox(40, 23, "NO", TextNearCheckbox.Right, false);
            // Three short lines form the small box for the accident state, where value 4 of field
            // 118 is written.
            DrawLine(DrawPen, 44, 23.5f, 44, 24);
            DrawLine(DrawPen, 47, 23.5f, 47, 24);
            DrawLine(DrawPen, 44, 24, 47, 24);
            DrawLabel("c. OTHER ACCIDENT?", 29, 24, TextVPosition.Center, .5F);
            CheckBox(34, 25, "YES", TextNearCheckbox.Right, false);
            CheckBox(40, 25, "NO", TextNearCheckbox.Right, false);
            InfoBox(29, 26, 20, 2, "10d. CLAIM CODES (Designated by NUCC)", TextVPosition.Center, true);

            // Box 11 insured policy
            InfoBox(49, 18, 30, 2, "11. INSURED'S POLICY GROUP OR FECA NUMBER", TextVPosition.Center, true);
            InfoBox(49, 20, 30, 2, "a. INSURED'S DATE OF BIRTH", TextVPosition.Center, true);
            DrawLabel("SEX", 70, 20, TextVPosition.Center, .5F);
            CheckBox(67, 21, "M", TextNearCheckbox.Left, false);
            CheckBox(74, 21, "F", TextNearCheckbox.Left, false);
            InfoBox(49, 22, 30, 2, "b. OTHER CLAIM ID (Designated by NUCC)", TextVPosition.Center, true);
            InfoBox(49, 24, 30, 2, "c. INSURANCE PLAN NAME OR PROGRAM NAME", TextVPosition.Center, true);
            InfoBox(49, 26, 30, 2, "d. IS THERE ANOTHER HEALTH BENEFIT PLAN?", TextVPosition.Center, true);
            // Box 11d YES at 51 and NO at 56. FillBoxes1_13 picks one depending on whether a
            // second insured name exists.
            CheckBox(51, 27, "YES", TextNearCheckbox.Right, false);
            CheckBox(56, 27, "NO       If yes,complete items 9, 9a and 9d.", TextNearCheckbox.Right, false);

            // Box 12 patient signature
            InfoBox(0, 28, 49, 4, "12.", TextVPosition.Center, true);
            DrawLabel("PATIENT'S OR AUTHORIZED PERSON'S SIGNATURE I authorize the release of any medical or other info necessary", 2, 28, TextVPosition.Center, .5F);
            DrawLabel("to process this claim. I also request payment of government benefits either to myself or to the party who accepts assignment", 2, 28.5f, TextVPosition.Center, .5F);
            DrawLabel("below.", 2, 29, TextVPosition.Center, .5F);
            DrawLabel("SIGNED", 2, 31, TextVPosition.Center, .5F);
            DrawLabel("DATE", 33, 31, TextVPosition.Center, .5F);

            // Box 13 insured signature
            InfoBox(49, 28, 30, 4, "13.", TextVPosition.Center, true);
            DrawLabel("INSURED'S OR AUTHORIZED PERSON'S SIGNATURE I authorize", 50.5f, 28, TextVPosition.Center, .5F);
            DrawLabel("payment of medical benefits to the undersigned physician or supplier for", 50.5f, 28.5f, TextVPosition.Center, .5F);
            DrawLabel("services described below.", 50.5f, 29, TextVPosition.Center, .5F);
            DrawLabel("SIGNED", 51, 31, TextVPosition.Center, .5F);

            // Bold rule at row 32 that separates the patient and insured section from the provider
            // section.
            DrawLine(_boldPen, 0, 32, 79, 32);
        }


        /// <summary>
        /// Draws the blank boxes 14 through 23 (rows 32–42), including the twelve diagnosis slots
        /// A–L of box 21. FillBoxes14_23 writes into these positions.
        /// </summary>
        private void PaintBoxes14_23()
        {
            // Box 14 - 16
            InfoBox(0, 32, 27, 2, "14. DATE OF CURRENT ILLNESS, INJURY, or PREGNANCY (LMP)", TextVPosition.Center, true);
            DrawLabel("QUAL", 12, 33, TextVPosition.Center, .5F);
            // Dashed tick that separates the box 14 date from its qualifier, which is written at
            // column 15.
            DrawLine(_dashedPen, 15, 33, 15, 34);
            InfoBox(27, 32, 22, 2, "15. OTHER DATE", TextVPosition.Center, true);
            DrawLabel("QUAL", 27, 33, TextVPosition.Center, .5F);
            DrawLine(_dashedPen, 30, 33, 30, 34);
            DrawLine(_dashedPen, 33.5f, 33, 33.5f, 34);
            InfoBox(49, 32, 30, 2, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION", TextVPosition.Center, true);
            DrawLabel("FROM                                                     TO", 50.5f, 33, TextVPosition.Center, .5F);

            // Box 17 referring provider
            InfoBox(0, 34, 27, 2, "17. NAME OF REFERRING PROVIDER OR OTHER SOURCE", TextVPosition.Center, true);
            DrawLine(_dashedPen, 3, 35, 3, 36);
            // The upper half of 17a is shaded before its outline is drawn, so the border stays on
            // top of the fill.
            FillRectangle(27, 34, 22, 1);
            InfoBox(27, 34, 22, 2, "17a.", TextVPosition.Center, true);
            DrawLabel("17b.", 27, 35, TextVPosition.Center, .5F);
            // Small box at column 29 that holds the qualifier of the referring provider's other
            // ID.
            DrawRectangle(29, 34, 2, 2);
            DrawLine(_dashedPen, 27, 35, 49, 35);
            DrawLabel("NPI", 29, 35, TextVPosition.Center, .5F);

            // Box 18 - 20
            InfoBox(49, 34, 30, 2, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES", TextVPosition.Center, true);
            DrawLabel("FROM                                                     TO", 50.5f, 35, TextVPosition.Center, .5F);
            InfoBox(0, 36, 49, 2, "19. ADDITIONAL CLAIM INFORMATION (Designated by NUCC)", TextVPosition.Center, true);
            InfoBox(49, 36, 30, 2, "20. OUTSIDE LAB?                          $ CHARGES", TextVPosition.Center, true);
            CheckBox(51, 37, "YES", TextNearCheckbox.Right, false);
            CheckBox(56, 37, "NO", TextNearCheckbox.Right, false);

            // Box 21 diagnosis codes A - L
            InfoBox(0, 38, 49, 4, "21. DIAGNOSIS OR NATURE OF ILLNESS OR INJURY Relate A-L to service line below (24E)", TextVPosition.Center, true);
            DrawLabel("ICD Ind.", 37.5f, 38.5f, TextVPosition.Center, .5F);
            DrawLine(_dashedPen, 41, 38, 41, 39);
            DrawLine(_dashedPen, 43, 38, 43, 39);
            // Four slots per row, at columns 0, 13, 26 and 39 on rows 39–41, give A–L.
            // FillBoxes14_23 writes each code 2.1 columns right of its slot start.
            DrawStringWithLine("A.", 0, 39);
            DrawStringWithLine("B.", 13, 39);
            DrawStringWithLine("C.", 26, 39);
            DrawStringWithLine("D.", 39, 39);
            DrawStringWithLine("E.", 0, 40);
            DrawStringWithLine("F.", 13, 40);
            DrawStringWithLine("G.", 26, 40);
            DrawStringWithLine("H.", 39, 40);
            DrawStringWithLine("I.", 0, 41);
            DrawStringWithLine("J.", 13, 41);
            DrawStringWithLine("K.", 26, 41);
            DrawStringWithLine("L.", 39, 41);

            // Box 22 - 23
            InfoBox(49, 38, 30, 2, "22. RESUBMISSION", TextVPosition.Center, true);
            DrawLabel("CODE", 50.5f, 38.5f, TextVPosition.Center, .5F);
            DrawLine(DrawPen, 61, 39, 61, 40);
            DrawLabel("ORIGINAL REF. NO.", 62, 38.3f, TextVPosition.Center, .5F);
            InfoBox(49, 40, 30, 2, "23. PRIOR AUTHORIZATION NUMBER", TextVPosition.Center, true);
        }


        /// <summary>
        /// Draws a diagnosis slot letter and the bracket-shaped underline after it. For "A." at (0,
        /// 39): the label goes at (0.5, 39.2), a vertical tick runs at column 2.0 from row 39.3 to
        /// 39.8, then a horizontal line runs from column 2.0 to 9.0 on row 39.8.
        /// </summary>
        private void DrawStringWithLine(string text, float xCell, float yCell)
        {
            xCell += .5f;
            yCell += .2f;
            DrawLabel(text, xCell, yCell, TextVPosition.Center, .5F);

            xCell += 1.5f;
            yCell += .6f;
            DrawLine(DrawPen, xCell, yCell - .5f, xCell, yCell);
            DrawLine(DrawPen, xCell, yCell, xCell + 7, yCell);
        }


        /// <summary>
        /// Draws the box 24 header (rows 42–44) and the grid for nLinesPerPage service lines. Each
        /// line is two rows: the shaded upper row takes supplemental data and the other-ID
        /// qualifier, and the plain lower row takes the service data that ExtractDetail writes.
        /// </summary>
        private void PaintDetails()
        {
            // Keeps the label size and style in a narrow face for the tight B and H columns; it is
            // created per call and disposed at the end.
            Font narrowFont = new Font("Arial Narrow", LabelFont.Size, LabelFont.Style);

            // Box 24 column headers
            InfoBox(0, 42, 17.8f, 2, "24. A.", TextVPosition.Top, true);
            DrawLabel("DATE(S) OF SERVICE", 5, 42, TextVPosition.Top, .5F);
            DrawLabel(" From", 3, 43, TextVPosition.Top, .5F);
            DrawLabel("To", 13, 43, TextVPosition.Top, .5F);

            InfoBox(17.8f, 42, 3.2f, 2, null, TextVPosition.Center, true);
            DrawLabel("B.", 19, 42, TextVPosition.Top, .5F);
            DrawLabel("PLACE OF", narrowFont, 17.8f, 42.5f, TextVPosition.Center, 0F);
            DrawLabel("SERVICE", narrowFont, 17.8f, 43.2f, TextVPosition.Top, 0F);

            InfoBox(21, 42, 3, 2, null, TextVPosition.Center, true);
            DrawLabel("C.", 22, 42, TextVPosition.Top, .5F);
            DrawLabel("EMG", 21.5f, 43.3f, TextVPosition.Top, .5F);

            InfoBox(24, 42, 20, 2, null, TextVPosition.Center, true);
            DrawLabel("D. PROCEDURES,SERVICES OR SUPPLIES", 25, 42, TextVPosition.Top, .5F);
            DrawLabel("(Explain Unusual Circumstances)", 27, 42.5f, TextVPosition.Center, .5F);
            DrawLabel("CPT/HCPCS", 25, 43.3f, TextVPosition.Top, .5F);
            DrawLine(DrawPen, 31, 43.3f, 31, 44);
            DrawLabel("MODIFIER", 35, 43.3f, TextVPosition.Top, .5F);

            InfoBox(44, 42, 5, 2, null, TextVPosition.Center, true);
            DrawLabel("E.", 46, 42, TextVPosition.Top, .5F);
            DrawLabel("DIAGNOSIS", 44.2f, 42.5f, TextVPosition.Center, .5F);
            DrawLabel("POINTER", 44.7f, 43.3f, TextVPosition.Top, .5F);

            InfoBox(49, 42, 9, 2, null, TextVPosition.Center, true);
            DrawLabel("F.", 53, 42, TextVPosition.Top, .5F);
            DrawLabel("$ CHARGES", 51, 43.3f, TextVPosition.Top, .5F);

            InfoBox(58, 42, 3.8f, 2, "     G.", TextVPosition.Top, true);
            DrawLabel("DAYS OR", 58, 42.5f, TextVPosition.Center, .5F);
            DrawLabel("UNITS", 58.5f, 43.3f, TextVPosition.Top, .5F);

            InfoBox(61.8f, 42, 2.2f, 2, " H.", TextVPosition.Top, true);
            DrawLabel("EPSDT", narrowFont, 61.8f, 42.4f, TextVPosition.Top, 0F);
            DrawLabel("Family", narrowFont, 61.9f, 42.9f, TextVPosition.Top, 0F);
            DrawLabel("Plan", narrowFont, 62.2f, 43.4f, TextVPosition.Top, 0F);

            InfoBox(64, 42, 3, 2, null, TextVPosition.Center, true);
            DrawLabel("I.", 65.2f, 42, TextVPosition.Top, .5F);
            DrawLabel("ID", 65, 42.5f, TextVPosition.Center, .5F);
            DrawLabel("QUAL", 64.5f, 43.3f, TextVPosition.Top, .5F);

            InfoBox(67, 42, 12, 2, null, TextVPosition.Center, true);
            DrawLabel("J.", 72.5f, 42, TextVPosition.Top, .5F);
            DrawLabel("RENDERING", 70.5f, 42.5f, TextVPosition.Center, .5F);
            DrawLabel("PROVIDER ID. #", 70, 43.3f, TextVPosition.Top, .5F);

            // service lines: shaded upper half, plain lower half
            for (int line = 0; line < nLinesPerPage; line++)
            {
                int lineTop = 44 + line * 2;
                // Only the upper row, of height 1, is shaded across the full width.
                FillRectangle(0, lineTop, 79, 1);
                DrawRectangle(0, lineTop, 64, 2);
                DrawRectangle(64, lineTop, 3, 2);
                DrawRectangle(67, lineTop, 12, 2);

                int lineMid = lineTop + 1;
                DrawLabel("NPI", 64.8f, lineMid, TextVPosition.Center, .5F);
                DrawLine(_dashedPen, 64, lineMid, 79, lineMid);

                int lineBottom = lineMid + 1;
                DrawLine(DrawPen, 9, lineMid, 9, lineBottom);
                DrawLine(DrawPen, 17.8f, lineMid, 17.8f, lineBottom);
                DrawLine(DrawPen, 21, lineMid, 21, lineBottom);
                // Small filled squares at 23.5, 30.5 and 48.5 shade the half cell just left of the
                // separators at 24, 31 and 49 in the lower row.
                FillRectangle(23.5f, lineMid, 1, 1);
                DrawLine(DrawPen, 24, lineMid, 24, lineBottom);
                FillRectangle(30.5f, lineMid, 1, 1);
                DrawLine(DrawPen, 31, lineMid, 31, lineBottom);
                // Dashed dividers between the four modifier slots; ExtractDetail writes the
                // modifiers at columns 32, 35, 38 and 41.
                DrawLine(_dashedPen, 34.8f, lineMid, 34.8f, lineBottom);
                DrawLine(_dashedPen, 37.8f, lineMid, 37.8f, lineBottom);
                DrawLine(_dashedPen, 40.8f, lineMid, 40.8f, lineBottom);
                DrawLine(DrawPen, 44, lineMid, 44, lineBottom);
                FillRectangle(48.5f, lineMid, 1, 1);
                DrawLine(DrawPen, 49, lineMid, 49, lineBottom);
                DrawLine(DrawPen, 58, lineMid, 58, lineBottom);
                DrawLine(DrawPen, 61.8f, lineMid, 61.8f, lineBottom);
            }
            narrowFont.Dispose();
        }


        /// <summary>
        /// Draws boxes 25 through 33 (rows 56–63). The "a." and "b." cells of boxes 32 and 33 on
        /// row 62 hold the NPI and other ID that ShowProvider writes.
        /// </summary>
        private void PaintBoxes25_33()
        {
            // Box 25 - 30
            InfoBox(0, 56, 22, 2, "25. FEDERAL TAX I.D. NUMBER", TextVPosition.Center, true);
            CheckBox(16, 57, "SSN", TextNearCheckbox.Above, false);
            CheckBox(18, 57, "EIN", TextNearCheckbox.Above, false);
            InfoBox(22, 56, 14.5f, 2, "26. PATIENT'S ACCOUNT NO.", TextVPosition.Center, true);
            InfoBox(36.5f, 56, 12.5f, 2, "27. ACCEPT ASSIGNMENT?", TextVPosition.Center, true);
            CheckBox(37, 57, "YES", TextNearCheckbox.Right, false);
            CheckBox(42, 57, "NO", TextNearCheckbox.Right, false);
            InfoBox(49, 56, 11, 2, "28. TOTAL CHARGE", TextVPosition.Center, true);
            InfoBox(60, 56, 9.5f, 2, "29. AMOUNT PAID", TextVPosition.Center, true);
            InfoBox(69.5f, 56, 9.5f, 2, "30. Rsvd for NUCC Use", TextVPosition.Center, true);

            // Box 31 signature
            InfoBox(0, 58, 22, 5, "31.", TextVPosition.Center, true);
            DrawLabel("SIGNATURE OF PHYSICIAN OR SUPPLIER", 1.5f, 58, TextVPosition.Center, .5F);
            DrawLabel("INCLUDING DEGREES OR CREDENTIALS", 1.5f, 58.5f, TextVPosition.Center, .5F);
            DrawLabel("(I certify that the statements on the reverse", 1.5f, 59, TextVPosition.Center, .5F);
            DrawLabel("apply to this bill and are made a part thereof.)", 1.5f, 59.5f, TextVPosition.Center, .5F);
            DrawLabel("SIGNED", 0, 62, TextVPosition.Bottom, .5F);
            DrawLabel("DATE", 7.5f, 62, TextVPosition.Bottom, .5F);

            // Box 32 service facility
            InfoBox(22, 58, 27, 4, "32. SERVICE FACILITY LOCATION INFORMATION", TextVPosition.Center, true);
            InfoBox(22, 62, 11.5f, 1, "a.", TextVPosition.Center, true);
            // The fill is drawn before the "b." box so its outline stays on top of the shading.
            FillRectangle(33.5f, 62, 15.5f, 1);
            InfoBox(33.5f, 62, 15.5f, 1, "b.", TextVPosition.Center, true);

            // Box 33 billing provider
            InfoBox(49, 58, 30, 4, "33. BILLING PROVIDER'S INFO & PH #", TextVPosition.Center, true);
            InfoBox(49, 62, 11.5f, 1, "a.", TextVPosition.Center, true);
            FillRectangle(60.5f, 62, 18.5f, 1);
            InfoBox(60.5f, 62, 18.5f, 1, "b.", TextVPosition.Center, true);
        }


        /// <summary>
        /// Bold closing rule at row 63, with the two footer notes drawn beneath it.
        /// </summary>
        private void PaintBottom()
        {
            DrawLine(_boldPen, 0, 63, 79, 63);
            DrawLabel("NUCC Instruction Manual available at: www.nucc.org", _subheaderFont, 0, 63, TextVPosition.Top, .5F);
            DrawLabel("For Illustration only. Not for Claim Submission", _subheaderFont, 65, 63, TextVPosition.Top, .5F);
        }

        #endregion


        #region public Methods


        /// <summary>
        /// Scales the form image first, then stops when ProfessionalNoForm is set, so only the data
        /// is printed. Otherwise it draws the form sections from top to bottom.
        /// </summary>
        public override void PaintForm()
        {
            ScaleImage("ProfScale0212", 1.0F);

            // This setting is read by converting the raw value, not through BooleanValue.
            if (Convert.ToBoolean(reg["ProfessionalNoForm"]))
                return;

            // DrawHeader must come first because its PrepareToPrint call rebuilds the pens and
            // brush used by every later section.
            DrawHeader();
            PaintBoxes1_13();
            PaintBoxes14_23();
            PaintDetails();
            PaintBoxes25_33();
            PaintBottom();
        }


        /// <summary>
        /// Writes all claim-level data for one page. It sets millimetre units, draws banners,
        /// computes totals through Claim and decides _strRendering. It then fills the header, boxes
        /// 1–33 and the footer notes; ExtractDetail later relies on _strRendering set here.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            Font smallFont = new Font("Arial", 8f, FontStyle.Bold);
            Font testFont = new Font("Arial", 6f, FontStyle.Regular);

            // Millimetre units match the cell sizes set in Initialize.
            oPrinter.PageUnit = GraphicsUnit.Millimeter;

            if (Handlers837.PostAdjudicatedClaim(ClaimItem.Value(2, 4).StringValue))
            {
                Font testPostAdjFont = new Font("Arial", 13f, FontStyle.Bold);
                DrawString("Post Adjudicated Claim", testPostAdjFont, 30, 5);
                testPostAdjFont.Dispose();
            }

            // Calculate fills PaymentsByOthers and PatientPaid, which FillBoxes25_33 uses for box
            // 29 on the last page.
            Claim MedClaim = new Claim(ClaimItem);
            MedClaim.Calculate();
            
                      
            // posRendering keeps the position where "82" was found in value 1 of field 220.
            // FillBoxes25_33 reads that provider's name and specialty at this position.
            int posRendering;
            // "82" selects Rendering. Otherwise value 1 of field 17 equal to "BI" gives Billing,
            // "PT" gives PayTo, and any other value falls back to Billing.
            if (ClaimItem.Value(220, 1).Locate("82", out posRendering, "AL"))
                _strRendering = "Rendering";
            else if (ClaimItem.Value(17, 1).StringValue == "BI")
                _strRendering = "Billing";
            else
                _strRendering = ClaimItem.Value(17, 1).StringValue == "PT" ? "PayTo" : "Billing";

            FillHeader(ClaimItem);

            FillBoxes1_13(ClaimItem, smallFont);

            FillBoxes14_23(ClaimItem, smallFont, testFont);

            FillBoxes25_33(ClaimItem, MedClaim,posRendering);

            // When field 12 is "T", a large "TEST CLAIM" banner is drawn at row 63; the using
            // statement disposes its font.
            if (ClaimItem.Field(12).StringValue == "T")
                using (Font testClaimFont = new Font("Arial", 14F, FontStyle.Bold))
                    DrawString("TEST CLAIM", testClaimFont, 30, 63);
            if (!reg.BooleanValue("DoNotShowClaimFrequencyType"))
            {
                // Unless DoNotShowClaimFrequencyType is set, value 3 of field 112 prints at column
                // 60, row 64. It is followed by a dash and the description RefLookUpInDict returns
                // for it from the filing code dictionary.
                string strFreqType = ClaimItem.Value(112, 3).StringValue;
                strFreqType += "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, strFreqType);
                DrawString(strFreqType, smallFont, 60, 64);
            }
            PrintPageNumber(28, 16);
            // The two fonts made at the top are disposed here; the banner fonts are disposed where
            // they are created.
            smallFont.Dispose();
            testFont.Dispose();
        }


        /// <summary>
        /// Fills boxes 25–33: tax ID, account number, assignment, totals (last page only), the box
        /// 31 provider and date, the box 33 billing provider and the box 32 facility. Box 32 has
        /// three paths: a facility loop, a copy of box 33, or optional FROM/TO locations.
        /// </summary>
        private void FillBoxes25_33(DynamicArray ClaimItem, Claim MedClaim, int posRendering)
        {
            int posProv;
            bool useSSN = false;
            bool useEID = false;
            bool isIndividual = false;
            bool atLocation = false;
            string strValue = "";

            // Field 22 is the qualifier for field 23. "24" prints field 23 and checks EIN; "34"
            // prints it and checks SSN.
            if (ClaimItem.Field(22).StringValue == "24")
            {
                strValue = ClaimItem.Field(23).StringValue;
                useEID = true;
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
                strValue = ClaimItem.Field(23).StringValue;
                useSSN = true;
            }
            else if (ClaimItem.Field(22).StringValue == "XX" || string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
            {
                if (ClaimItem.Field(28).Locate("SY", out posProv, "AL"))
                {
                    atLocation = (posProv == 1);
                    strValue = ClaimItem.Value(29, posProv).StringValue;
                    useSSN = true;
                }
                else if (ClaimItem.Field(28).Locate("EI", out posProv, "AL"))
                {
                    atLocation = (posProv == 1);
                    strValue = ClaimItem.Value(29, posProv).StringValue;
                    useEID = true;
                }
                else
                {
                    // Any other qualifier in field 22 leaves strValue empty and checks neither
                    // box.
                    strValue = "No Tax ID given";
                }
            }

            // Row 57 is the data row of boxes 25 through 30.
            float row = 57;

            if (useSSN)
                CheckedBox(16, row);
            else if (useEID)
                CheckedBox(18, row);
            DrawString(strValue, 1, row);


            // The box 26 font shrinks 0.75 point per character beyond 16, with a floor of 7. A
            // 19-character account gives 10.25 − (19 − 16) × 0.75 = 8.0; a 21-character one gives
            // 6.5 and is raised to 7.
            strValue = ClaimItem.Field(110).StringValue;
            float fSize;
            if (strValue.Length < 16)
                fSize = _dataFont.Size;
            else
            {
                fSize = _dataFont.Size - (strValue.Length - 16) * .75F;
                if (fSize < 7)
                    fSize = 7;
            }
            using (Font accountFont = new Font("Arial", fSize, FontStyle.Bold))
                DrawString(strValue, accountFont, 22, row);
            // calculated pay2provider
            switch (ClaimItem.Field(114).StringValue)
            {
                case "A":
                case "B":
                    CheckedBox(37, row); break;
                case "C":
                    CheckedBox(42, row); break;
            }
          
           // total charge
            double value;
            // Boxes 28 and 29 print only on the last page, so earlier pages of a multi-page claim
            // leave them empty.
            if (PageNumber == MaxPage)
            {

                // Field 111 goes through the MR2 conversion and is printed as currency,
                // right-aligned across box 28.
                if (Double.TryParse(ClaimItem.Oconv("MR2", 111), out value))
                    DrawString(value.ToString("C2"), new RectangleF(49, row, 11, 1), formatNum);

            }
            // noCalcValue is true when NoCalculatedValues is not set. Box 29 is then the sum of
            // PaymentsByOthers and PatientPaid; otherwise it is the amount stored at the "F5"
            // entry of fields 132/133.
            bool noCalcValue = !reg.BooleanValue("NoCalculatedValues");  // This indicate to force user input of payments given

            if (PageNumber == MaxPage)
            {
                strValue = "";
                if (noCalcValue)
                {
                    // A zero sum leaves box 29 blank instead of printing a zero amount.
                    if (MedClaim.PaymentsByOthers > 0 || MedClaim.PatientPaid > 0)
                    {
                        strValue = DynamicArray.OconvStr((MedClaim.PaymentsByOthers + MedClaim.PatientPaid).ToString(), "MR2");
                        strValue = double.TryParse(strValue, out value) ? value.ToString("C2") : "";
                    }
                }
                else if (ClaimItem.Field(132).Locate("F5", out posProv, "AL"))
                    strValue = ClaimItem.Oconv("MR2", 133, posProv);

                DrawString(strValue, new RectangleF(60, row, 9.5f, 1f), formatNum);
            }

            // box 32//
            if (_strRendering == "Rendering")
            {
                strValue = (ClaimItem.TextValue(221, 1, posRendering, 2).StringValue + ", " +
                    ClaimItem.TextValue(221, 1, posRendering, 3).StringValue + " " + 
                    ClaimItem.TextValue(221, 1, posRendering, 4).StringValue + " " +
                    ClaimItem.TextValue(221, 1, posRendering, 6).StringValue).Trim(new char[] { ',', ' ' });
                if (strValue.Trim() == ",")
                    strValue = "";
                DrawString(StringFunc.TrimString(strValue, 25), _dataFont2, 1, 60.3f);
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(224, 1, posRendering, 3).StringValue))
                {
                    DrawLabel("Specialty", 1.5F, 61.1f, TextVPosition.Center, .5F);
                    DrawString(ClaimItem.TextValue(224, 1, posRendering, 3).StringValue, _dataFont2, 8, 61.1f);
                }
            }
            else
            {
                // Without a rendering provider, the name comes from billing fields 18–20 ("BI") or
                // pay-to values 35–37 ("PT"). The specialty line then prints value 3 of field 17.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                {
                    strValue = ClaimItem.Field(18).StringValue + ", " +
                        ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
                }
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                {
                    strValue = ClaimItem.Value(35, 1).StringValue + ", " +
                        ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue;
                }
                else
                    strValue = "";

                // An all-empty name concatenates to ", ", which trims to ","; clearing it stops
                // the Specialty label from printing for an empty name.
                if (strValue.Trim() == ",")
                    strValue = "";

                if (!string.IsNullOrEmpty(strValue))
                {
                    DrawString(StringFunc.TrimString(strValue, 25), _dataFont2, 1, 60.3f);
                    DrawLabel("Specialty", 1.5F, 61.1f, TextVPosition.Center, .5F);
                    DrawString(ClaimItem.Value(17, 3).StringValue, _dataFont2, 8, 61.1f);
                }

            }

    

            /* Date Box 31 details */
            if (!string.IsNullOrEmpty(ClaimItem.Value(3,1).StringValue))
            DrawString(ClaimItem.Oconv(YearFormat, 3, 1), 10.5f, 62f);

            // Box 31 row 62: the create date goes beside DATE when field 3 has one. Field 113
            // prints at column 4, with "Y" expanded to "Yes" and any other value printed as
            // stored.
            strValue = ClaimItem.Field(113).StringValue;
            if (strValue == "Y")
                strValue = "Yes";
            DrawString(strValue, 4.0f, 62f);   

            /* box 33 details  */
            

            string strName = "";
            string strAddress = "";
            string strCSZ = "";
            string strNPI = "";
            string strOtherId = "";
            // usePayTo starts true and is cleared only when an "87" pay-to entry carries its own
            // name. While true, billing fields 18–21 supply the box 33 name below.
            bool usePayTo = true;
            bool useSmFont = false;
            // payto arrangements.
            // 9a:  Claim name is always billing info
            if (!reg.BooleanValue("NoPayToProviderInBox33CMS") && ClaimItem.Field(34).Locate("87", out posProv, "AL"))
            {
                if (!string.IsNullOrEmpty(ClaimItem.Value(35, posProv).StringValue))
                {
                    strName = (ClaimItem.Value(35, posProv).StringValue + ", " +
                        ClaimItem.Value(36, posProv).StringValue + " " + ClaimItem.Value(37, posProv).StringValue +
                        " " + ClaimItem.Value(38, posProv).StringValue).Trim(new char[] { ' ', ',' });
                    usePayTo = false;
                }

                // Subvalues 1 and 2 of field 41 are joined as the street line.
                strAddress = ClaimItem.SubValue(41, posProv, 1).StringValue + " " + ClaimItem.SubValue(41, posProv, 2).StringValue;
                strCSZ = ClaimItem.Value(42, posProv).StringValue.Trim(new char[] { ',' }) + ", " +
                    ClaimItem.Value(43, posProv).StringValue + " " + ClaimItem.Value(44, posProv).StringValue;
                if (strCSZ.Trim() == ",")
                    strCSZ = "";
                // With "XX" in field 39, field 40 goes to the NPI cell and a secondary ID comes
                // from fields 45/46. Any other qualifier puts field 40 in the other-ID cell as
                // "(qualifier) value", and that text survives unless the billing branch below
                // produces its own.
                if (!usePayTo && ClaimItem.Value(39, posProv).StringValue == "XX")  // using Paytpo name so can't use his NPI
                {
                    strNPI = ClaimItem.Value(40, posProv).StringValue;
                    int otherPos = (isIndividual && posProv == 1) ? 2 : 1;
                    if (!string.IsNullOrEmpty(ClaimItem.SubValue(46, posProv, otherPos).StringValue))
                        strOtherId = "(" + ClaimItem.SubValue(45, posProv, otherPos).StringValue + ") " +
                            ClaimItem.SubValue(46, posProv, otherPos).StringValue;

                }
                else if (!string.IsNullOrEmpty(ClaimItem.Value(40, posProv).StringValue))
                {
                    strOtherId = "(" + ClaimItem.Value(39, posProv).StringValue + ") " + ClaimItem.Value(40, posProv).StringValue;

                }
            }
            // Start with claim provider


            if (usePayTo)
            {
                strName = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " +
                    ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(new char[] { ' ', ',' });
               
                if(string.IsNullOrEmpty(strAddress))
                {
                    strAddress = ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue
                        ;
                    strCSZ = ClaimItem.Field(25).StringValue.Trim(new char[] { ',' }) + ", " +
                        ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
                    if (strCSZ.Trim() == ",")
                        strCSZ = "";
                }
               
                strValue = "";
                // The phone number stored at the "TE" position of fields 31/32 is formatted as
                // (nnn) nnn-nnnn on the box 33 title line at column 65.
                if (ClaimItem.Field(31).Locate("TE", out posProv, "AL"))
                {
                    strValue = StringFunc.Format(ClaimItem.Value(32, posProv).StringValue, "(@@@) @@@-@@@@");
                }

                DrawString(strValue, _dataFont2, 65, 58.1f);

                // Under "XX", field 23 goes to the NPI cell. The other ID is read from fields
                // 28/29 at position 2 when box 25 used position 1, otherwise at position 1.
                if (ClaimItem.Field(22).StringValue == "XX")  // other ID.
                {
                    strNPI = ClaimItem.Field(23).StringValue;
                    int otherPos = atLocation ? 2 : 1;
                    if (!string.IsNullOrEmpty(ClaimItem.Value(29, otherPos).StringValue))
                        strOtherId = "(" + ClaimItem.Value(28, otherPos).StringValue + ") " +
                            ClaimItem.Value(29, otherPos).StringValue;

                }
                else if (!string.IsNullOrEmpty(ClaimItem.Field(23).StringValue))
                    strOtherId = "(" + ClaimItem.Field(22).StringValue + ") " + ClaimItem.Field(23).StringValue;
                // If there is still no secondary ID, a G2 or LU reference is used. Both branches
                // read fields 87 and 88 at the position that matched.
                if (string.IsNullOrEmpty(strOtherId))
                {
                    if(ClaimItem.Field(87).Locate("G2", out posProv, "AL"))
                        strOtherId = "(" + ClaimItem.Value(87, posProv).StringValue + ") " + ClaimItem.Value(88, posProv).StringValue;
                    else if (ClaimItem.Field(87).Locate("LU", out posProv, "AL"))
                        strOtherId = "(" + ClaimItem.Value(87, posProv).StringValue + ") " + ClaimItem.Value(88, posProv).StringValue;
                }
            }


            // Draws box 33 at column 49; the returned flag is passed to the box 32 call below.
            useSmFont = ShowProvider(strName, strAddress, useSmFont, strCSZ, strNPI, strOtherId, 49);
            // Box 32 billing provider arrangements.
                 
            if (ClaimItem.Value(220, 1).Locate("FA", out posProv, "AL") ||
                ClaimItem.Value(220, 1).Locate("77", out posProv, "AL") ||
                ClaimItem.Value(220, 1).Locate("LI", out posProv, "AL") ||
                ClaimItem.Value(220, 1).Locate("TL", out posProv, "AL"))
            {
                // strOtherId is cleared so no box 33 ID carries into box 32.
                strOtherId = "";
                strName = ClaimItem.TextValue(221, 1, posProv, 2).StringValue;
                // Address lines joined by TM marks become one space-separated line.
                strAddress = ClaimItem.SubValue(222, 1, posProv).StringValue.Replace(Unidata.TM, " ");
                strCSZ = ClaimItem.TextValue(223, 1, posProv, 1).StringValue + ", " +
                    ClaimItem.TextValue(223, 1, posProv, 2).StringValue + " " + ClaimItem.TextValue(223, 1, posProv, 3).StringValue;
                if (strCSZ.Trim() == ",")
                    strCSZ = "";
                strNPI = "";
                // Same NPI/other-ID split as box 33, read from the facility's fields 221, 227 and
                // 228 at posProv.
                if (ClaimItem.TextValue(221, 1, posProv, 7).StringValue == "XX")  
                {
                    strNPI = ClaimItem.TextValue(221, 1, posProv, 8).StringValue;
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, posProv, 1).StringValue))
                        strOtherId = "(" + ClaimItem.TextValue(227, 1, posProv, 1).StringValue + ") " +
                            ClaimItem.TextValue(228, 1, posProv, 1).StringValue;

                }
                else if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, posProv, 8).StringValue))
                {
                    strOtherId = "(" + ClaimItem.TextValue(221, 1, posProv, 7).StringValue + ") " +
                        ClaimItem.TextValue(221, 1, posProv, 8).StringValue;

                }

                ShowProvider(strName, strAddress, useSmFont, strCSZ, strNPI, strOtherId, 22);
                // Returning here skips the copy and FROM/TO paths below.
                return;
            }

            // we get here if no Box 32 billing in claim file
            if(reg.BooleanValue("CopyBillProvToFacilityCMS"))
            {
                // With CopyBillProvToFacilityCMS set, box 32 repeats the box 33 name, address, NPI
                // and other ID.
                ShowProvider(strName, strAddress, useSmFont, strCSZ, strNPI, strOtherId,22);
                return;
            }

            // we get here if FROM
            if (reg.BooleanValue("ShowLoctionInBox32CMS"))
            {
                // FROM/TO layout with an 8pt font, a 34-character limit and a running row. Trace:
                // cellY starts at 58.2, FROM prints at 58.8 and its city line at 59.4. Adding 0.4
                // gives 59.8, so TO prints at 60.4 and its city line at 61.0. Without a FROM
                // entry, TO starts at 59.2.
                Font bdrFont = new Font("Arial", 8f, FontStyle.Bold);
                float cellY = 58.2f;
                int maxChar = 34;
                int xPos = 22;
            
                // A "PW" entry of field 220 supplies the FROM lines; a "45" entry below supplies
                // the TO lines.
                if (ClaimItem.Value(220, 1).Locate("PW", out posProv, "AL"))
                {
                
                    strAddress = ClaimItem.SubValue(222, 1, posProv).StringValue.Replace(Unidata.TM, " ");
                    strCSZ = ClaimItem.TextValue(223, 1, posProv, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, posProv, 2).StringValue +
                        " " + ClaimItem.TextValue(223, 1, posProv, 3).StringValue;
                    if (strCSZ.Trim() == ",")
                        strCSZ = "";

                    if (strAddress.Length > 0)
                    {
                        strAddress = "FROM:  " + strAddress;
                        // The prefix is added before the cut, so "FROM:  " counts toward the 34
                        // characters.
                        if (strAddress.Length > maxChar)
                            strAddress = strAddress.Substring(0, maxChar);
                        DrawString(strAddress, bdrFont, xPos, cellY += .6f);
                        if (!string.IsNullOrEmpty(strCSZ))
                            DrawString(strCSZ, bdrFont, xPos, cellY += .6f);

                    }
                }
                cellY += .4f;
                if (ClaimItem.Value(220, 1).Locate("45", out posProv, "AL"))
                {
                    strAddress = ClaimItem.SubValue(222, 1, posProv).StringValue.Replace(Unidata.TM, " ");
                    strCSZ = ClaimItem.TextValue(223, 1, posProv, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, posProv, 2).StringValue +
                        " " + ClaimItem.TextValue(223, 1, posProv, 3).StringValue;
                    if (strCSZ.Trim() == ",")
                        strCSZ = "";
                    if (strAddress.Length > 0)
                    {
                        strAddress = "TO:  " + strAddress;
                        if (strAddress.Length > maxChar)
                            strAddress = strAddress.Substring(0, maxChar);
                        DrawString(strAddress, bdrFont, xPos, cellY += .6f);
                        if (!string.IsNullOrEmpty(strCSZ))
                            DrawString(strCSZ, bdrFont, xPos, cellY + .6f);

                    }
                }
                bdrFont.Dispose();
            }            
       }


        /// <summary>
        /// Fills boxes 14–23. Dates come from field 122 (qualifier), 123 (format) and 124 (value),
        /// matched by position. It also writes referring providers from fields 220–228, notes, lab
        /// charges, diagnosis codes and reference numbers; dataFont3 is the 8pt font used for
        /// overlong values.
        /// </summary>
        private void FillBoxes14_23(DynamicArray ClaimItem, Font dataFont3, Font dataFont4)
        {
            // Date Box 14
            string strValue = "";
            string strDateValue;
            int posDate;
            // Box 14 takes the first of "431", "439" and "484" that is present; the matched code
            // doubles as the qualifier printed at column 15.
            if (ClaimItem.Field(122).Locate("431", out posDate, "AL"))
            {
                strValue = "431";
            }
            else if (ClaimItem.Field(122).Locate("439", out posDate, "AL"))
            {
                strValue = "439";
            }
            else if (ClaimItem.Field(122).Locate("484", out posDate, "AL"))
            {
                strValue = "484";
            }

            if (!string.IsNullOrEmpty(strValue))
            {
                // DateFormat renders the stored value using the format at the same position. A
                // result DateTime can parse is reformatted with FullYearFormat; otherwise the raw
                // text prints.
                strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, posDate).StringValue, ClaimItem.Value(123, posDate));
                DateTime theDate;
                if (DateTime.TryParse(strDateValue, out theDate))
                    strDateValue = theDate.ToString(FullYearFormat);
                DrawString(strDateValue, 1f, 33);
                DrawString(strValue, 15f, 33);
            }

            // We need the following items for the qualification to be included if present
            // 431:  Onset Date
            // 439:  Accident Date
            // 484:  Last Menstrual Date
            // 453:  Chiropractic Disability Date
            // 471:  Prescription
            // 091:  Certification Start Date
            // 090:  Certification End Date
            // 304:  Benefit Begin Date
            // 455:  Physical Therapy Cert Date
            // 444:  Functional Limitation
            if (strValue != "439" && ClaimItem.Field(122).Locate("439", out posDate, "AL"))
            {
                // Box 15 shows "439" only when box 14 did not use it. Otherwise it takes the first
                // date whose qualifier appears in the code list below.
                strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, posDate).StringValue, ClaimItem.Value(123, posDate));
                DateTime theDate;
                if (DateTime.TryParse(strDateValue, out theDate))
                    strDateValue = theDate.ToString(FullYearFormat);
                DrawString(ClaimItem.Value(122, posDate).StringValue, 30f, 33);
                DrawString(strDateValue, 36f, 33);
            }
            else
            {
                // Matching is a substring test on this space-separated list, scanned in field
                // order, and the loop stops at the first match.
                string strCodeList = "454 304 453 455 471 090 091 444";

                int codeCtr = ClaimItem.Field(122).count;
                for (int i = 1; i <= codeCtr; i++)
                {
                    if (strCodeList.Contains(ClaimItem.Value(122, i).StringValue))
                    {
                        strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i));
                        DateTime theDate;
                        if (DateTime.TryParse(strDateValue, out theDate))
                            strDateValue = theDate.ToString(FullYearFormat);
                        DrawString(ClaimItem.Value(122, i).StringValue, 30f, 33);
                        DrawString(strDateValue, 36f, 33f); 
                        break;
                    }
                }
            }
            strDateValue = "";
            // Box 16: a "314" entry holds a range. Range splits it on "-" into the FROM part
            // (column 54) and the TO part (column 68), each reformatted when it parses as a date.
            if (ClaimItem.Field(122).Locate("314", out posDate, "AL"))
            {
                strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, posDate).StringValue, ClaimItem.Value(123, posDate).StringValue);
                string from = StringFunc.Range(strDateValue, 1, "-");
                DateTime theDate;
                if (DateTime.TryParse(from, out theDate))
                    from = theDate.ToString(FullYearFormat);
                DrawString(from, 54f, 33);
                string to = StringFunc.Range(strDateValue, 2, "-");
                if (DateTime.TryParse(to, out theDate))
                    to = theDate.ToString(FullYearFormat);
                DrawString(to, 68f, 33);
            }
            else
            {
                // Without "314", box 16 FROM comes from "297" or "360" and TO from "296" or "361",
                // each pair tried left to right.
                strDateValue = "";

                // 297 is Date Referred to Another Physician
                if (ClaimItem.Field(122).Locate("297", out posDate, "AL") ||
                   ClaimItem.Field(122).Locate("360", out posDate, "AL"))
                {
                    strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, posDate).StringValue, ClaimItem.Value(123, posDate));
                    DateTime theDate;
                    if (DateTime.TryParse(strDateValue, out theDate))
                        strDateValue = theDate.ToString(FullYearFormat);
                    DrawString(strDateValue, 54f, 33);
                }

                strDateValue = "";
                // 296 is Date tested Out of Work
                // 361 is date of last xray/
                if (ClaimItem.Field(122).Locate("296", out posDate, "AL") ||
                    ClaimItem.Field(122).Locate("361", out posDate, "AL"))
                {
                    strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, posDate).StringValue, ClaimItem.Value(123, posDate));
                    DateTime theDate;
                    if (DateTime.TryParse(strDateValue, out theDate))
                        strDateValue = theDate.ToString(FullYearFormat);
                    DrawString(strDateValue, 68f, 33);
                }
            }

        //
        // Box 17 ORDERING/REFERRING
        //
            if (ClaimItem.Value(220, 1).Locate("DN", out posDate, "AL") ||
                ClaimItem.Value(220, 1).Locate("P3", out posDate, "AL") || 
                ClaimItem.Value(220, 1).Locate("DK", out posDate, "AL")||
                ClaimItem.Value(220, 1).Locate("DQ", out posDate, "AL"))
            {
                
                // Box 17 uses the first of "DN", "P3", "DK", "DQ" in value 1 of field 220. The
                // matched code prints as the qualifier at column 0, ahead of the name.
                DrawString(ClaimItem.SubValue(220, 1, posDate).StringValue, 0f, 35f);

                // The name is parts 2, 3, 4 and 6 of field 221 at that position, with edge spaces
                // and commas trimmed.
                strValue = (ClaimItem.TextValue(221, 1, posDate, 2).StringValue + ", " +
                    ClaimItem.TextValue(221, 1, posDate, 3).StringValue + " " +
                    ClaimItem.TextValue(221, 1, posDate, 4).StringValue + " " +
                    ClaimItem.TextValue(221, 1, posDate, 6).StringValue).Trim(new char[] { ' ', ',' });

                
                DrawString(strValue, 3.0f, 35);

                /* From this see if we have an NPI or if this is a pre-NPI other ID based claim */
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, posDate, 8).StringValue))
                {
                    // Under "XX", part 8 goes to 17b on row 35 and a 227/228 secondary ID goes to
                    // 17a on row 34. Any other qualifier puts parts 7 and 8 in 17a. With no part
                    // 8, only a 227/228 ID prints in 17a.
                    if (ClaimItem.TextValue(221, 1, posDate, 7).StringValue == "XX")  // other ID.
                    {
                        DrawString(ClaimItem.TextValue(221, 1, posDate, 8).StringValue, _dataFont2, 31.5f, 35.1f);
                        
                        if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, posDate, 1).StringValue))
                        {
                            DrawString(ClaimItem.TextValue(227, 1, posDate, 1).StringValue, _dataFont2, 29f, 34.1f);
                            DrawString(ClaimItem.TextValue(228, 1, posDate, 1).StringValue, _dataFont2, 31.5f, 34.1f);
                        }

                    }
                    else
                    {
                        DrawString(ClaimItem.TextValue(221, 1, posDate, 7).StringValue, _dataFont2, 29f, 34.1f);
                        DrawString(ClaimItem.TextValue(221, 1, posDate, 8).StringValue, _dataFont2, 31.5f, 34.1f);
                    }
                }
                else if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, posDate, 1).StringValue))
                {

                    DrawString(ClaimItem.TextValue(227, 1, posDate, 1).StringValue, _dataFont2, 29f, 34.1f);
                    DrawString(ClaimItem.TextValue(228, 1, posDate, 1).StringValue, _dataFont2, 31.5f, 34.1f);
                }
            }
            // Box 18 Hospitalization dates
            if (ClaimItem.Field(122).Locate("435", out posDate, "AL"))
            {
                // Box 18: "435" supplies FROM at column 54 and "096" supplies TO at column 68,
                // both on row 35.
                strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, posDate).StringValue, ClaimItem.Value(123, posDate).StringValue);
                DateTime theDate;
                if (DateTime.TryParse(strDateValue, out theDate))
                    strDateValue = theDate.ToString(FullYearFormat);
                DrawString(strDateValue, 54, 35);
            }
            if (ClaimItem.Field(122).Locate("096", out posDate, "AL"))
            {
                strDateValue = StringFunc.DateFormat(ClaimItem.Value(124, posDate).StringValue, ClaimItem.Value(123, posDate).StringValue);
                DateTime theDate;
                if (DateTime.TryParse(strDateValue, out theDate))
                    strDateValue = theDate.ToString(FullYearFormat);
                DrawString(strDateValue, 68, 35);
            }

            /*
             * Box 19 Additional Claim Info
             */

            // first look for somehing that needs to force an NTE in the claim.
            if (!string.IsNullOrEmpty(ClaimItem.Field(136)) || !string.IsNullOrEmpty(ClaimItem.Field(128)))
            {
                
                // Box 19 text is built from PWK attachments (field 128, subvalues 1, 2 and 6) and
                // NTE notes (field 136), joined with three spaces.
                int nteCount = ClaimItem.Count(136), pwkCount = ClaimItem.Count(128);
                int posNTEEnd = 1;
                string grpNTE = string.Empty;
                for (int ctr = 1; ctr <= pwkCount; ctr++)
                {
                    string strPWK = string.Format("PWK{0}{1}{2}", ClaimItem.SubValue(128, ctr, 1),
                        ClaimItem.SubValue(128, ctr, 2), ClaimItem.SubValue(128, ctr, 6));
                    grpNTE = string.IsNullOrWhiteSpace(grpNTE) ? strPWK : grpNTE + "   " + strPWK;

                    // posNTEEnd is shared across PWK iterations, so every note follows the first
                    // attachment. With two PWKs and two NTEs the text reads PWK1, NTE1, NTE2,
                    // PWK2.
                    for (; posNTEEnd <= nteCount; posNTEEnd++)
                    {
                        string strNTE = "NTE" + ClaimItem.Value(136, posNTEEnd).StringValue.Replace(Unidata.SVM, " ");
                        grpNTE = string.IsNullOrWhiteSpace(grpNTE) ? strNTE : grpNTE + "   " + strNTE;
                    }
                }
                
                // some NTE cases don't have a PWK associated
                for (int k = posNTEEnd; k <= nteCount; k++)
                {
                    // With no PWK entries posNTEEnd is still 1, so this loop adds every note.
                    // Otherwise it starts past the last note and adds none.
                    string strNTE = "NTE" + ClaimItem.Value(136, k).StringValue.Replace(Unidata.SVM, " ");
                    grpNTE = string.IsNullOrWhiteSpace(grpNTE) ? strNTE : grpNTE + "   " + strNTE;
                }

                if(!string.IsNullOrWhiteSpace(grpNTE))
                {
                    float startX = 1f;
                    float startY = 36.8f;
                    // The joined text is cut to 60 characters and printed on one line at row 36.8.
                    DrawString(StringFunc.TrimString(grpNTE, 60), _dataFont2, startX, startY);
                }
            }

            // Box 20 YES/NO comes from the constructor flag, not from claim data.
            CheckedBox(_independantLabFlag ? 51 : 56, 37);  // box20 lab indepentdant or not

            // Box 20 charges: every non-empty value of field 327 is summed as a whole number, put
            // through MR2 and printed as currency at column 61.
            if (!string.IsNullOrEmpty(ClaimItem.Field(327).StringValue))
            {
                long totAmount = 0;
                double AmtPaidByPatient;
                for (int i = 1; i <= ClaimItem.Count(327); i++)
                    if (!string.IsNullOrEmpty(ClaimItem.Value(327, i).StringValue))
                        totAmount += Convert.ToInt64(ClaimItem.Value(327, i).StringValue);

                if (Double.TryParse(DynamicArray.OconvStr(totAmount.ToString(), "MR2"), out AmtPaidByPatient))
                    DrawString(AmtPaidByPatient.ToString("C2"), 61, 37f);
            }
            
            /*
             * Use Box 21, box 24E and box 22 attending provider for NDC
             */
            string itemName = ClaimItem.Value(180, 1).StringValue;    // NDC
            // Field 180 fills the ICD indicator and slot A. The indicator is "0" when value 3
            // contains "A" and "9" otherwise, including when value 3 is empty; value 1 prints in
            // slot A.
            if (!string.IsNullOrEmpty(itemName))
            {
                string strNDCType, attendType = ClaimItem.Value(180, 3).StringValue;
                if (string.IsNullOrEmpty(attendType))
                    strNDCType = "9";
                else
                    strNDCType = attendType.Contains("A") ? "0" : "9";  // if Attent has 'A' it's Local Only

                DrawString(strNDCType, 41.1f, 37.9f);
                DrawString(itemName, 2.1f, 38.9f);
            }
            
            /*
             * Box 21:  diagnosis codes from Box 24E push diagnosis codes
             */
            int cntPtrs = ClaimItem.Field(184).count;
            // Codes from field 184 (subvalue 1 of each value) fill B–L. Values 1–3 go to B, C, D;
            // 4–7 to E–H; 8–11 to I–L. Each row prints only when the count reaches it.
            if (cntPtrs > 0)
            {
                DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, 15.1f, 38.9f);
                DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, 28.1f, 38.9f);
                DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, 41.1f, 38.9f);
            }
            if (cntPtrs > 3)
            {
                DrawString(ClaimItem.SubValue(184, 4, 1).StringValue, 2.1f, 39.9f);
                DrawString(ClaimItem.SubValue(184, 5, 1).StringValue, 15.1f, 39.9f);
                DrawString(ClaimItem.SubValue(184, 6, 1).StringValue, 28.1f, 39.9f);
                DrawString(ClaimItem.SubValue(184, 7, 1).StringValue, 41.1f, 39.9f);
            }
            if (cntPtrs > 7)
            {
                DrawString(ClaimItem.SubValue(184, 8, 1).StringValue, 2.1f, 40.9f);
                DrawString(ClaimItem.SubValue(184, 9, 1).StringValue, 15.1f, 40.9f);
                DrawString(ClaimItem.SubValue(184, 10, 1).StringValue, 28.1f, 40.9f);
                DrawString(ClaimItem.SubValue(184, 11, 1).StringValue, 41.1f, 40.9f);
            }


            // Box 22 resubmission code and original reference number

            string strClaimType = ClaimItem.Value(112,3).StringValue;
            // Box 22 shows the frequency code only for "7" or "8", with the "F8" reference from
            // field 135 as the original reference number. A reference longer than 15 characters
            // uses the smaller font.
            if (strClaimType == "7" || strClaimType == "8")
            {
                DrawString(strClaimType, 50.5f, 39f);
                if (ClaimItem.Field(134).Locate("F8", out posDate, "AL"))
                {
                    strValue = ClaimItem.Value(135, posDate).StringValue;
                    DrawString(strValue, strValue.Length > 15 ? dataFont3 : _dataFont, 61f, 39f);
                }
            }
            // box 22 adjusted refclaim number and prior authorization number
            if (ClaimItem.Field(134).Locate("G1", out posDate, "AL")||ClaimItem.Field(134).Locate("X4", out posDate, "AL"))
                DrawString(ClaimItem.Value(135, posDate).StringValue, _dataFont, 49f, 41f);

        }

      
        // checkmark to make boxes check

        protected void CheckedBox(float x, float y)
        {
            // Marks a check box by drawing "X" in the 11pt header font at the box's grid position.
            DrawString("X", HeaderFont, x, y);
        }


        /// <summary>
        /// Fills boxes 1–13. Value 1 of the subscriber fields (51–71) is the insured of box 4, and
        /// value 2 is the other insured of box 9.
        /// </summary>
        private void FillBoxes1_13(DynamicArray ClaimItem, Font dataFont3)
        {
            string strValue;
            int posDate;

            // Box 1
            float cellY = 9;
            // The payer type in value 1 of field 53 picks the box 1 program column; unknown codes
            // fall to OTHER at column 44.
            switch (ClaimItem.Value(53, 1).StringValue)
            {
                case "MB":
                    CheckedBox(0, cellY);
                    break;
                case "MC":
                    CheckedBox(7, cellY);
                    break;
                case "CH":
                    CheckedBox(14, cellY);
                    break;
                case "VA":
                    CheckedBox(23, cellY);
                    break;
                case "09":
                case "BL":
                case "CI":
                case "HM":
                    CheckedBox(30, cellY);
                    break;
                default:
                    CheckedBox(44, cellY);
                    break;
            }
            // Value 1 of field 137 adds a second mark: "41" checks FECA at 38 and "12" checks
            // GROUP at 30, so box 1 can show two marks.
            switch (ClaimItem.Value(137, 1).StringValue)
            {
                case "41":
                    CheckedBox(38, cellY);
                    break;
                case "12":
                    CheckedBox(30, cellY);
                    break;
            }


            // Box 1a
            DrawString(ClaimItem.Value(65, 1).StringValue, 49, 9);  // Insured ID Number
            // Box 2

            strValue = (ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " +
                ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
         
            // With all four name parts empty, the result is ", " plus spaces, which Trim reduces
            // to ","; this clears it.
            if (strValue.Trim() == ",")
                strValue = "";

            // The box 2 name is cut to 32 characters.
            DrawString(StringFunc.TrimString(strValue, 32), 0f, 11f);

            // Box 3: the birth date from value 1 of field 102 through YearFormat, with sex from
            // field 103.
            DrawString(ClaimItem.Oconv(YearFormat, 102, 1), 30, 11);
            cellY = 11;
            switch (ClaimItem.Field(103).StringValue)
            {
                case "M":
                    CheckedBox(41, cellY);
                    break;
                case "F":
                    CheckedBox(46, cellY);
                    break;
            }

            //Box 4
            strValue = (ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " +
                ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue).Trim();
          
            if (strValue.Trim() == ",")
                strValue = "";

            DrawString(StringFunc.TrimString(strValue, 32), 49, 11);


            /*
             * Box 5
             */
            string wholeValue = ClaimItem.Field(96).StringValue;
            // Box 5 street: text under 36 characters prints on one line with VM marks turned into
            // spaces. Longer text is split at VM marks, or into 36-character chunks, and the first
            // two parts print in the small font. Fewer than two parts print nothing.
            if (wholeValue.Length < 36)
                DrawString(wholeValue.Replace(Unidata.VM, " "), 0, 13);
            else
            {
                string[] tmparr = wholeValue.Contains(Unidata.VM) ? wholeValue.Split(Unidata.VM.ToCharArray()) : StringFunc.Split(wholeValue, 36);
                if (tmparr.Length >= 2)
                {
                    DrawString(tmparr[0], dataFont3, 0, 12.7f);
                    DrawString(tmparr[1], dataFont3, 0, 13.4f);
                }
            }

            // Box 7
            wholeValue = ClaimItem.Value(66, 1).StringValue;
            // Box 7 follows the same rule but splits on SVM marks.
            if (wholeValue.Length < 36)
                DrawString(wholeValue.Replace(Unidata.SVM, " "), 49, 13);
            else
            {
                string[] arrVals = wholeValue.Contains(Unidata.SVM) ? wholeValue.Split(Unidata.SVM.ToCharArray()) : StringFunc.Split(wholeValue, 36);
                if (arrVals != null && arrVals.Length >= 2)
                {
                    DrawString(arrVals[0], dataFont3, 49, 12.7f);
                    DrawString(arrVals[1], dataFont3, 49, 13.4f);
                }
            }

            // The relationship code in value 1 of field 54 picks box 6: "18" Self, "01" Spouse,
            // "19" Child, anything else Other.
            switch (ClaimItem.Value(54, 1).StringValue)
            {
                case "18":
                    CheckedBox(32, 13);
                    break;
                case "01":
                    CheckedBox(37, 13);
                    break;
                case "19":
                    CheckedBox(41, 13);
                    break;
                default:
                    CheckedBox(46, 13);
                    break;
            }

            // Box 5 city
            DrawString(ClaimItem.Field(97).StringValue, 0f, 15f);


            /*
            *  Box 7
            */

            DrawString(ClaimItem.Value(67, 1).StringValue, 49, 15);
            // Field 98 prints in box 5 STATE at column 25; value 1 of field 68 prints in box 7
            // STATE at column 73.
            DrawString(ClaimItem.Field(98).StringValue, 25, 15);
            DrawString(ClaimItem.Value(68, 1).StringValue, 73, 15);



            /* 
             * Box 5 zip
             */

            
            DrawString(StringFunc.Zip(ClaimItem.SubValue(99, 1, 1).StringValue), 0, 17);

            /*
             * Box 7 zip
             */

            DrawString(StringFunc.Zip(ClaimItem.SubValue(69, 1, 1).StringValue), 49, 17);

            
            
            // The phone number sits in the value right after the "TE" qualifier, hence posDate +
            // 1.
            if (ClaimItem.Field(104).Locate("TE", out posDate, "AL"))
                DrawString(StringFunc.Phone(ClaimItem.Value(104, posDate + 1).StringValue), 12, 17);

            if (ClaimItem.Field(59).Locate("TE", out posDate, "AL"))
                DrawString(StringFunc.Phone(ClaimItem.Value(59, posDate + 1).StringValue), 62, 17);

            // Box 9

            strValue = (ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue
                + " " + ClaimItem.Value(62, 2).StringValue + " " + ClaimItem.Value(63, 2).StringValue).Trim();
            if (strValue.Trim() == ",")
                strValue = "";

            DrawString(StringFunc.TrimString(strValue,32), 0f, 19f);

            /* Box 9a., b., c., d. */

            DrawString(ClaimItem.Value(51, 2).StringValue + " " + ClaimItem.Value(65, 2).StringValue, 0f, 21f);
            // Box 9d takes value 2 of field 52, else value 2 of field 80; over 35 characters uses
            // the small font.
            strValue = ClaimItem.Value(52, 2).StringValue;
            if (string.IsNullOrEmpty(strValue))
                strValue = ClaimItem.Value(80, 2).StringValue;

            DrawString(strValue, strValue.Length > 35 ? dataFont3 : _dataFont, 0, 27);

            /* Box 10 d's */
            bool isEmerg = false, isAccident = false, isOtherAccident = false;
            // Field 118 codes: "EM" checks 10a YES, "AA" 10b YES and "OA" 10c YES. After the loop,
            // each question not marked YES gets NO.
            int cnt = ClaimItem.Count(118);
            for (int i = 1; i <= cnt; i++)
            {
                switch (ClaimItem.Value(118, i).StringValue)
                {
                    case "EM":
                        CheckedBox(34, 21);
                        isEmerg = true;
                        break;
                    case "AA":
                        CheckedBox(34, 23);
                        isAccident = true;
                        break;
                    case "OA":
                        CheckedBox(34, 25);
                        isOtherAccident = true;
                        break;
                }
            }
           
            if (!isEmerg)
                CheckedBox(40, 21);
            if (!isAccident)
                CheckedBox(40, 23);
            if (!isOtherAccident)
                CheckedBox(40, 25);
            
            // Box 10d MMSEA codes.
            DrawString(ClaimItem.Value(118, 4).StringValue, 44, 23);
            // Box 10d PAIN_MGMT codes.
            if (!string.IsNullOrWhiteSpace(ClaimItem.Field(196).StringValue))
                DrawString(ClaimItem.Field(196).StringValue.Replace(Unidata.VM, " "), 29, 27);

            // box 11 policy group number
            strValue = ClaimItem.Value(51, 1).StringValue;
            // Box 11 takes value 1 of field 51, else field 52. More than 40 characters splits into
            // two 40-character lines in the small font at rows 18.7 and 19.4.
            if (string.IsNullOrEmpty(strValue))
                strValue = ClaimItem.Value(52, 1).StringValue;
            
            if (strValue.Length <= 40)
                DrawString(strValue, 49, 19);
            else
            {
                var arrName = HIPAAUtilities.StringFunc.Split(strValue, 40);
                if (arrName != null)
                {
                    if (arrName.Length != 0)
                        DrawString(arrName[0], dataFont3, 49, 18.7f);
                    if (arrName.Length > 1)
                        DrawString(arrName[1], dataFont3, 49, 19.4f);
                }
            }

            // box 11 values
            cellY = 21;
            DrawString(ClaimItem.Oconv(YearFormat, 70, 1), 49, cellY);
            switch (ClaimItem.Value(71, 1).StringValue)
            {
                case "M":
                    CheckedBox(67, cellY);
                    break;
                case "F":
                    CheckedBox(74, cellY);
                    break;
            }
            // Box 11b: when value 1 of field 100 contains "Y4", that qualifier and the matching
            // subvalue of field 101 print side by side.
            if (ClaimItem.Value(100, 1).Locate("Y4", out posDate, "AL"))
            {
                DrawString(ClaimItem.SubValue(100, 1, posDate).StringValue, 49, cellY + 2);
                DrawString(ClaimItem.SubValue(101, 1, posDate).StringValue, 51, cellY + 2);
            }

            // Box 11c takes value 1 of field 52, else field 80, with the same 40-character split
            // as box 11.
            strValue = ClaimItem.Value(52, 1).StringValue;
            if (string.IsNullOrEmpty(strValue))
                strValue = ClaimItem.Value(80, 1).StringValue;

            if (strValue.Length <= 40)
                DrawString(strValue, 49, 25);
            else
            {
                var arrVal = HIPAAUtilities.StringFunc.Split(strValue, 40);
                if (arrVal != null)
                {
                    if (arrVal.Length != 0)
                        DrawString(arrVal[0], dataFont3, 49, 24.7f);
                    if (arrVal.Length > 1)
                        DrawString(arrVal[1], dataFont3, 49, 25.4f);
                }
            }

            // box 11d another health plan
            cellY = 27;
            // Box 11d is YES when value 2 of field 60 holds a second insured name, else NO.
            CheckedBox(string.IsNullOrEmpty(ClaimItem.Value(60, 2).StringValue) ? 56 : 51, cellY); // other health plan.

            // Box 12 assign claim
            strValue = ClaimItem.Value(117, 1).StringValue;
            // Field 117: "B", "C", "M" and "S" print "Signed Forms on File" in box 12, and "B"
            // also prints it in box 13 at (55, 30). "P" prints the provider text; any other code
            // prints as stored.
            switch (strValue)
            {
                case "B":
                    strValue = "Signed Forms on File";
                    DrawString(strValue, 55, 30);
                    break;
                case "C":
                case "M":
                case "S":
                     strValue = "Signed Forms on File"; break;
                case "P":
                    strValue = "Signature generated By Provider"; break;

            }
            
            DrawString(strValue, 6, 31);
            // Box 12 release of info. 
            switch (ClaimItem.Value(116, 1).StringValue)
            {
                case "A":
                    strValue = "Release of Information on File";
                    break;
                case "I":
                    strValue = "Informed Consent to Release Information";
                    break;
                case "M":
                    strValue = "Limited or Restricted Ability";
                    break;
                case "N":
                    strValue = "No, Provider is Not Allowed to Release Data";
                    break;
                case "O":
                    strValue = "On file at Payor or at Plan Sponsor";
                    break;
                case"Y":
                    strValue = "Signature on File";
                    break;
                default:
                    strValue = "";
                    break;
            }
            // The release text goes on row 30, above the row 31 assignment text, both in box 12.
            DrawString(strValue, 6, 30);

            // Value 1 of field 115 fills box 13's signature row: "Y" and "N" get text, and any
            // other value prints nothing.
            switch (ClaimItem.Value(115, 1).StringValue)
            {
                case "Y":
                    strValue = "Signature on File";
                    break;
                case "N":
                    strValue = "No , Benefits are not assigned";
                    break;
                default:
                    strValue = "";
                    break;
            }
            DrawString(strValue, 55, 31);

                
        }

        /// <summary>
        /// Writes the header data: create date, sender value and reference numbers with known
        /// qualifiers. Unless RemoveHeader is set, it also writes the payer block at column 41,
        /// rows 4–6.
        /// </summary>
        void FillHeader(DynamicArray ClaimItem)
        {

            // we should display create date.
            DrawString(ClaimItem.Oconv(YearFormat, 3, 1), _dataFont2, 9, 3);

            // Value 1 of field 1 at column 55, beside the sender label.
            DrawString(ClaimItem.Value(1, 1).StringValue, _dataFont2, 55, 2);

            // other ProviderId
            float cellY = 2;
            // Each field 134 entry with a known qualifier prints a caption and the matching field
            // 135 value, stacked 0.75 row apart from row 2. Unknown qualifiers hit continue and
            // take no row.
            for (int i = 1; i <= ClaimItem.Count(134); i++)
            {
                string qual;
                switch (ClaimItem.Value(134, i).StringValue)
                {
                    case "D9":
                        qual = "Clearing House ID:";
                        break;
                    case "9A":
                        qual = "Repricer's Claim No:";
                        break;
                    case "X4":
                        qual = "CLIA Number:";
                        break;
                    case "9C":
                        qual = "Adj. Repriced Claim No:";
                        break;
                    default:
                        continue;
                }
                DrawLabel(qual, 20, cellY, TextVPosition.Center, .5F);
                DrawString(ClaimItem.Value(135, i).StringValue, _dataFont2, 29, cellY);
                cellY += .75f;
            }
            var boundary = 41;

            if (!reg.BooleanValue("RemoveHeader"))
            {


                DrawString(ClaimItem.Value(80, 1).StringValue, boundary, 4);
                DrawString(ClaimItem.Value(83, 1).StringValue.Replace(Unidata.SVM, " "), boundary, 5);

                // City, state and ZIP are joined; Trim removes the leftover ", " when parts are
                // empty.
                DrawString((ClaimItem.Value(84, 1).StringValue + ", " + ClaimItem.Value(85, 1).StringValue + " "
                    + ClaimItem.Value(86, 1).StringValue).Trim(new char[] { ' ', ',' }), boundary, 6);
            }
        }


        /// <summary>
        /// Draws a provider block at column posX: 49 for box 33, 22 for box 32. A name or address
        /// over 31 characters switches to an 8pt font, each split into up to two 34-character
        /// lines; otherwise name, address and city line print on rows 59–61. NPI goes to posX + 1
        /// and the other ID to posX + 12.5 on row 62. Returns true when this call used the small
        /// font, else the incoming flag.
        /// </summary>
        private bool ShowProvider(string name, string address, bool useSmallFont, string csz, string NPI, string OtherID, int posX)
        {
            if (name.Length > 31 || address.Length > 31)
            {
                useSmallFont = true;
                Font dataLtFont4 = new Font("Arial", 8f, FontStyle.Bold);
                var arrName = StringFunc.Split(name, 34);
                if (arrName.Length != 0)
                    DrawString(arrName[0], dataLtFont4, posX, 58.8f);
                if (arrName.Length > 1)
                    DrawString(arrName[1], dataLtFont4, posX, 59.4f);

                arrName = StringFunc.Split(address, 34);
                if (arrName.Length != 0)
                    DrawString(arrName[0], dataLtFont4, posX, 60f);
                if (arrName.Length > 1)
                    DrawString(arrName[1], dataLtFont4, posX, 60.6f);

                // The city line prints unsplit, even in the small-font layout.
                DrawString(csz, dataLtFont4, posX, 61.2f);
                dataLtFont4.Dispose();
            }
            else
            {
                DrawString(name, _dataFont2, posX, 59);
                DrawString(address, _dataFont2, posX, 60);
                DrawString(csz, _dataFont2, posX, 61);
            }
            
            if (!string.IsNullOrEmpty(NPI))
                DrawString(NPI, _dataFont2, posX + 1, 62);

            if (!string.IsNullOrEmpty(OtherID))
                DrawString(OtherID, _dataFont2, posX + 12.5f, 62);

            return useSmallFont;
        }

        /// <summary>
        /// Prints one service line (box 24) of the CMS 1500
        /// </summary>
        /// <param name="detailNumber"></param>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            
            // Fills one box 24 service line. detailNumber is the 1-based line within the claim and
            // selects the values of the line-level fields.
            string strValue;
            int ctr;

            // The line position cycles per page. With LinesPerPage 6 and detail 8: (8 − 1) % 6 =
            // 1, so cellY = 45.1 + 2 = 47.1, the plain lower row of the second grid line (rows
            // 46–48); cellY − 1 addresses its shaded upper row.
            float cellY = 45.1f + ((detailNumber - 1) % (LinesPerPage ) * 2);


            // The line number prints in a 2 × 2 rectangle at column −2, left of the form edge.
            DrawString(detailNumber.ToString(), HeaderFont, new RectangleF(-2F, cellY -1F, 2F, 2F), formatNum);

            string useQual = "";
             
            // Each of these options adds text to the shaded row. When any is set, the whole line
            // uses the 9pt font instead of 10.25pt.
            bool ndc = reg.BooleanValue("MediCalNDC");
            bool nte = reg.BooleanValue("PrintNTEinCMS");
            bool showProcDesc = reg.BooleanValue("PrintProcDescCMS");
            Font smallFont;
            if (ndc || nte || showProcDesc)
                smallFont = _dataFont2;
            else
                smallFont = _dataFont;

            string craftProc = ""; // NOTE: to support NTEs as CRAFT in CMS 1500
            /*
             *  Box 19  MPI
             */
            RectangleF box19Rect = new RectangleF(30, cellY - 1, 40, 1);
            // With PrintNTEinCMS, the first "ADD" entry of field 345 for this line prints in the
            // shaded row, starting at column 30 and 40 columns wide.
            if (nte)
            {
                for (int i = 1; i <= ClaimItem.Value(345, detailNumber).count; i++)
                {
                    if(ClaimItem.TextValue(345, detailNumber, i, 1).StringValue == "ADD")
                    {
                        if(!string.IsNullOrEmpty(craftProc))
                            craftProc += "; ";
                        craftProc += ClaimItem.TextValue(345, detailNumber, i, 2).StringValue;
                        break;
                    }
                }
                if(!string.IsNullOrEmpty(craftProc))
                    DrawString(craftProc, smallFont, box19Rect, formatText);
                
            }
            // The procedure description prints only when no NTE text did: subvalue 7 of field 298,
            // or a database lookup of the code when licensed. A lookup that returns the code
            // itself counts as no description. The text is cut to 40 characters.
            if (showProcDesc && string.IsNullOrEmpty(craftProc))
            {
                string procDesc = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
                if (string.IsNullOrEmpty(procDesc) && Program.License.DatabaseIsLicensed)
                {
                    string proc = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
                    if (!string.IsNullOrEmpty(proc))
                    {
                        procDesc = DatabaseWrapper.CodeLookup(proc);
                        if (procDesc == proc)
                            procDesc = "";
                    }
                }
                if (!string.IsNullOrEmpty(procDesc))
                {
                    DrawString(procDesc.Length > 40 ? procDesc.Substring(0, 40) : procDesc, smallFont, box19Rect, formatText);
                }
            }

            // this branch if MediCal and NDC
            
            if (ndc && !string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
            {
                // MediCal NDC: parts 2 and 1 of field 352 print together at column 0 in the shaded
                // row. When field 353 part 2 holds a quantity, its unit (part 3) and formatted
                // quantity are right-aligned in a 3-column box at 25.
                DrawString(ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue +
                    ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue, _dataFont2, 0F, cellY - 1);
                
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
                {
                    strValue = string.Format("{0} {1}", ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue,
                        StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue));
                    var qtyRect = new RectangleF(25F, cellY - 1, 3F, 1F);
                    DrawString(strValue, smallFont, qtyRect, formatNum);
                }
            }

            // Box 24A.  

            if (ClaimItem.Value(306, detailNumber).Locate("472", out ctr, "AL"))
            {
                // Box 24A: the "472" date of the line is a range. Part 1 goes to FROM at column 0
                // and part 2 to TO at column 9. Parsed dates use the default font and
                // FullYearFormat; unparsed text prints in the line's font.
                strValue = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, ctr).StringValue,
                    ClaimItem.SubValue(307, detailNumber, ctr).StringValue),1,"-");
                DateTime itemDate;
                if (DateTime.TryParse(strValue, out itemDate))
                    DrawString(itemDate.ToString(FullYearFormat), 0f, cellY);
                else
                    DrawString(strValue, smallFont, 0f, cellY);

                strValue = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, ctr).StringValue,
                    ClaimItem.SubValue(307, detailNumber, ctr).StringValue), 2, "-");
                if (DateTime.TryParse(strValue, out itemDate))
                    DrawString(itemDate.ToString(FullYearFormat), 9, cellY);
                else
                    DrawString(strValue, smallFont, 9f, cellY);
                
            }

            // Box 24C.  This is the POS. Boiler plate doesn't allow so small. In the CMS use box23 POS
            strValue = ClaimItem.Value(296, detailNumber).StringValue;
            // Column 18, inside box 24B, takes field 296 for the line, else value 1 of the claim's
            // field 112.
            if(string.IsNullOrEmpty(strValue))
                strValue = ClaimItem.Value(112,1).StringValue;  // get claim Type of Care for hospitals

            DrawString(strValue, smallFont, 18f, cellY);

            // Box 24 D - H

            DrawString(ClaimItem.Value(294, detailNumber).StringValue, smallFont, 21f, cellY);
            // Field 294 prints at column 21 in box 24C. The procedure code (subvalue 2 of field
            // 298) is capped at 24 characters at column 24; subvalues 3–6 fill the modifier slots
            // at 32, 35, 38 and 41.
            strValue = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            
            if (strValue.Length > 24)
                strValue = strValue.Substring(0, 24);

            DrawString(strValue, smallFont, 24f, cellY);
            DrawString(ClaimItem.SubValue(298, detailNumber, 3).StringValue, smallFont, 32f, cellY);
            DrawString(ClaimItem.SubValue(298, detailNumber, 4).StringValue, smallFont, 35f, cellY);
            DrawString(ClaimItem.SubValue(298, detailNumber, 5).StringValue, smallFont, 38f, cellY);
            DrawString(ClaimItem.SubValue(298, detailNumber, 6).StringValue, smallFont, 41f, cellY);

            /*
             * Box 24E the diagnosis pointers. dbl-up on Box 21 for numerical
             */
            strValue = "";
            // Pointers are split on SVM marks, and numeric ones become letters by adding 64: 1 →
            // "A", 3 → "C", 12 → "L". Non-numeric ones are kept, so "1" and "B" give "AB".
            string[] arrDiags = ClaimItem.Value(295, detailNumber).StringValue.Split(Unidata.SVM.ToCharArray());
            foreach (string diagValue in arrDiags)
            {
                int diagNum;
                if (int.TryParse(diagValue, out diagNum))
                    strValue += Convert.ToChar(64 + diagNum).ToString();
                else
                    strValue += diagValue;
            }
            DrawString(strValue, smallFont, 44f, cellY);


            /*
             *  Box 24F
             */

            double dblValue;
            strValue = ClaimItem.Oconv("MR2", 299, detailNumber);

            if (Double.TryParse(strValue, out dblValue))
            {
                RectangleF rectItemCharges = new RectangleF(49, cellY, 9, 1);
                // formatNum is copied, so setting LineAlignment to Near here leaves the shared
                // format unchanged for other calls.
                StringFormat formatCharges = new StringFormat(formatNum);
                formatCharges.LineAlignment = StringAlignment.Near;
                DrawString(dblValue.ToString("C2"), smallFont, rectItemCharges, formatCharges);
            }

            // Box 24G Days/Units

            DrawString(ClaimItem.Value(301, detailNumber).StringValue, smallFont, 59.5f, cellY);

            /*
             * Box 24H EPSDT/family plan
             */
            strValue = ClaimItem.Value(293, detailNumber).StringValue;
            // Box 24H prints field 293 for the line; when that is empty and the claim's field 119
            // is "01", it prints "Y".
            if (string.IsNullOrEmpty(strValue) && ClaimItem.Field(119).StringValue == "01")
                strValue = "Y";
            DrawString(strValue, smallFont, 62, cellY);

            // Box 24J Attending/Rendering 

            string outValue = null, outQual = null;
            // attendProvider records whether a line-level "82" provider was found; Referring is
            // only the starting value. useQual collects the NPI for the plain row, and
            // outQual/outValue the other ID for the shaded row.
            var attendProvider = ReferenceProviderTypes.Referring;
            bool useOtherProv = reg.BooleanValue("TaxonomyIn24J");
            int numSupervisingLines = ClaimItem.Value(346, detailNumber).count;
            // For a field 346 entry whose first TM part is "82" and which has at least 9 parts:
            // "XX" in part 7 puts part 8 in the NPI slot and takes the other ID from field 351.
            // Any other qualifier fills the shaded row from parts 7 and 8. A later "82" entry can
            // overwrite earlier results.
            for (ctr = 1; ctr <= numSupervisingLines; ctr++)
            {
                var arrSelfDefined = ClaimItem.SubValue(346, detailNumber, ctr).StringValue.Split(Convert.ToChar(Unidata.TM));
                if (arrSelfDefined[0] == "82")
                {
                    if (arrSelfDefined.Length >= 9)
                    {
                        if (arrSelfDefined[7] == "XX")
                        {
                            useQual = arrSelfDefined[8];
                            if (!string.IsNullOrEmpty(ClaimItem.TextValue(351, detailNumber, ctr, 1).StringValue))
                            {
                                outQual = ClaimItem.SubTextValue(351, detailNumber, ctr, 1, 1).StringValue;
                                outValue = ClaimItem.SubTextValue(351, detailNumber, ctr, 1, 2).StringValue;
                            }

                        }
                        else
                        {
                            outQual = arrSelfDefined[7];
                            outValue = arrSelfDefined[8];
                        }
                            
                    }
                    attendProvider = ReferenceProviderTypes.Rendering;
                }
            }

            // Without a line provider, and unless OnlyDifferentLineProviders is set, box 24J falls
            // back to the claim-level provider chosen by _strRendering in WriteHeader.
            if (attendProvider != ReferenceProviderTypes.Rendering && !reg.BooleanValue("OnlyDifferentLineProviders"))
            {

                switch (_strRendering)
                {
                    case "Rendering":
                        // Rendering uses the "82" entry of field 220. "XX" puts part 8 in the NPI
                        // slot, and the other ID comes from fields 227/228, or with TaxonomyIn24J
                        // from the field 224 specialty shown under "ZZ".
                        if (ClaimItem.Value(220, 1).Locate("82", out ctr, "AL"))
                        {
                            if (ClaimItem.TextValue(221, 1, ctr, 7).StringValue == "XX" )  // there's a loophole where provider has other ID and NPI can't
                            {
                                useQual = ClaimItem.TextValue(221, 1, ctr, 8).StringValue;
                                if (!string.IsNullOrWhiteSpace(ClaimItem.TextValue(227, 1, ctr, 1).StringValue))
                                {
                                    outQual = ClaimItem.TextValue(227, 1, ctr, 1).StringValue;
                                    outValue = ClaimItem.TextValue(228, 1, ctr, 1).StringValue;
                                }
                                // use specialty as ID in taxonomy mod.
                                else if (useOtherProv && !string.IsNullOrWhiteSpace(ClaimItem.TextValue(224, 1, ctr, 3).StringValue))
                                {
                                    outQual = "ZZ";
                                    outValue = ClaimItem.TextValue(224, 1, ctr, 3).StringValue;
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(ClaimItem.TextValue(221, 1, ctr, 7).StringValue))
                            {
                                outQual = ClaimItem.TextValue(221, 1, ctr, 7).StringValue;
                                outValue = ClaimItem.TextValue(221, 1, ctr, 8).StringValue;
                            }
                        }
                        break;
                    case "Billing":

                        // Billing applies the same rule to fields 22/23, with the secondary ID at
                        // position 1 of fields 28/29.
                        if (ClaimItem.Field(22).StringValue == "XX")  // other ID.
                        {
                            useQual = ClaimItem.Field(23).StringValue;
                            if (!string.IsNullOrEmpty(ClaimItem.Value(28, 1).StringValue))
                            {
                                outQual = ClaimItem.Value(28, 1).StringValue;
                                outValue = ClaimItem.Value(29, 1).StringValue;
                            }
                            
                        }
                        else if (!string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
                        {
                            outQual = ClaimItem.Field(22).StringValue;
                            outValue = ClaimItem.Field(23).StringValue;
                        }
                        
                        break;
                    case "PayTo":
                        // PayTo applies the same rule to fields 39/40, with the secondary ID at
                        // position 1 of fields 45/46.
                        if (ClaimItem.Field(39).StringValue == "XX")  // other ID.
                        {
                            useQual = ClaimItem.Field(40).StringValue;
                            if (!string.IsNullOrEmpty(ClaimItem.Value(45, 1).StringValue))
                            {
                                outQual = ClaimItem.Value(45, 1).StringValue;
                                outValue = ClaimItem.Value(46, 1).StringValue;
                            }
                            
                        }
                        else if (!string.IsNullOrEmpty(ClaimItem.Field(39).StringValue))
                        {
                            outQual = ClaimItem.Field(39).StringValue;
                            outValue = ClaimItem.Field(40).StringValue;
                        }

                        break;
                }
            }

            // The NPI prints in the plain row at column 67, beside the "NPI" label drawn by
            // PaintDetails.
            if(!string.IsNullOrEmpty(useQual))
                DrawString(useQual, _dataFont2, 67f, cellY);
            // The shaded-row other ID is suppressed only when LeaveBox57Blank exists and is true;
            // a missing setting lets it print.
            if (!reg.Exists("LeaveBox57Blank") || !reg.BooleanValue("LeaveBox57Blank"))
            {
                if (!string.IsNullOrEmpty(outQual))
                {
                    DrawString(outQual, _dataFont2, 64f, cellY - 1);
                    DrawString(outValue, _dataFont2, 67, cellY - 1);
                }
            }
            
            
        }


        #endregion

    }
}
