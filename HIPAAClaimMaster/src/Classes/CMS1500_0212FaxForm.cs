/*
 * Draws a version 02/12 CMS-1500 claim form and prints claim data from a DynamicArray into its
 * boxes. PaintForm scales a background image and then, unless a setting turns the drawn form off,
 * draws the blank form from top to bottom: the header, boxes 1–13, boxes 14–23, the service-line
 * grid, boxes 25–33 and the footer. WriteHeader switches to millimetre units, calculates a Claim
 * and picks a provider mode in _strRendering. It then fills every box outside the service lines.
 * ExtractDetail is called once per service line and relies on _strRendering, so WriteHeader must
 * run before it. The pens, the fonts, _formatCharges and the year format are shared state, created
 * in Initialize and refreshed each time the header is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAAUtilities;
using HIPAAClaimMaster.Properties;
using HIPAAClaimMaster;
using CALMEZO.Core.Application;
using HipaaCustomControls;
using static HIPAAClaimMaster.Classes.Handlers837;
using static HIPAAUtilities.StringFunc;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Lays out and fills the 02/12 claim form on a FaximileForm surface. The overrides are
    /// PaintForm for the blank form, WriteHeader for claim-level data and ExtractDetail for each
    /// service line. The independent lab flag given to either constructor decides whether YES or NO
    /// is marked in box 20.
    /// </summary>
    class CMS1500_0212FaxForm : FaximileForm
    {
        #region Constructors

        /// <summary>
        /// Passes the graphics surface to the base constructor. Both constructors then share
        /// Initialize, so fonts, pens and the year format exist whichever one is used.
        /// </summary>
        public CMS1500_0212FaxForm(Graphics gr, bool indLabFl) : base(gr)
        {
            Initialize(indLabFl);
        }

        /// <summary>
        /// Uses the base default constructor and otherwise sets up exactly as the Graphics overload
        /// does.
        /// </summary>
        public CMS1500_0212FaxForm(bool indLabFl)
        {
            Initialize(indLabFl);
        }
        /// <summary>
        /// Runs after the base constructor, so the DrawPen and PaintBrush that PrepareToPrint reads
        /// already hold their base state when this code runs. Fonts created here belong to the
        /// instance and are reused on every page.
        /// </summary>
        private void Initialize(bool indLabFl)
        {
            // Each cell is 2.5 units wide (180 / 72) and 4.17 units high. All box coordinates are
            // given in cells and are offset by a 3-cell left margin.
            _cellHeight = 4.17F;
            // 180 / 72 gives exactly 2.5 units per cell.
            _cellWidth = 180.0F / 72.0F;
            // 3 × 2.5 = 7.5 units. DrawHeader uses this raw value directly as the x of the QR
            // image and of the first PICA box.
            _pageLeftMargin = 3F * _cellWidth;
            _independantLabFlag = indLabFl;
            string fontName = "Courier New";
            // Courier New is fixed-width, so the character limits used when trimming data values
            // correspond to fixed widths on the form. CheckedBox and box 23 draw with this font.
            _dataFont = new Font(fontName, 11.2F, FontStyle.Bold);
            // Used for the header data lines in FillHeader and for the box 19 text.
            _smallDataFont = new Font(fontName, 9F, FontStyle.Bold);
            HeaderFont = new Font("Arial", 11F, FontStyle.Bold);
            // PaintDetails copies this size and style into its narrow Arial font, so changing it
            // also changes the narrow column headings of box 24.
            LabelFont = new Font("Arial", 5.5F, FontStyle.Regular);
            _subheaderFont = new Font("Arial", 8F, FontStyle.Regular);
            _labelItalicFont = new Font("Arial", 5.5F, FontStyle.Italic);
            // Six service rows of two cells each, starting at row 44, take rows 44–55 and end
            // exactly at row 56, where box 25 starts. Changing this count moves the grid into
            // boxes 25–33.
            nLinesPerPage = 6;
            // PrepareToPrint reads the year setting, and YearFormat must be set before FillHeader
            // uses it.
            this.PrepareToPrint();
            // Charges reuse the numeric format but are aligned to the top of their cell.
            _formatCharges = new StringFormat(this.formatNum);
            // The copy constructor gives an independent StringFormat, so setting LineAlignment
            // here does not change formatNum itself.
            _formatCharges.LineAlignment = StringAlignment.Near;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Rebuilds the shading brush, the bold and dashed pens and the year settings from the
        /// current drawing pen and settings. It is called from Initialize and again at the start of
        /// every DrawHeader, so the pens follow any change to DrawPen between pages.
        /// </summary>
        private void PrepareToPrint()
        {
            this.DetermineShading();
            // The hatch colour is derived from the pen colour, so the 50% shading of the form uses
            // a light variant of the drawing colour against white.
            Color lightColor = HipaaGraphics.GetLightColor(this.DrawPen.Color, 220, false);
            // Only a HatchBrush is disposed. A brush of any other type in _fillBrush is replaced
            // without being disposed, and a null value fails the type test.
            if (_fillBrush is HatchBrush)
                _fillBrush.Dispose();
            _fillBrush = new HatchBrush(HatchStyle.Percent50, lightColor, Color.White);

            // The null-conditional calls cover the first run from Initialize, when neither pen
            // exists yet. Later calls free the previous pens before new ones are created.
            _boldPen?.Dispose();
            _dashedPen?.Dispose();
            _boldPen = new Pen(this.PaintBrush, 0.5F);
            // The dashed pen takes the same width as DrawPen. GDI+ reads DashPattern values as
            // multiples of the pen width, so the dash is 1.2 widths and the gap 0.5 widths.
            _dashedPen = new Pen(this.PaintBrush, this.DrawPen.Width);
            _dashedPen.DashStyle = DashStyle.Custom;
            _dashedPen.DashPattern = new float[] { 1.2F, 0.5F };

            // useYYYY decides between "yyyy" and "yy" for the dates filled in boxes 3, 11a and
            // 14–18. YearFormat is the Oconv code FillHeader uses for the create date. The service
            // dates in ExtractDetail always print "yy".
            useYYYY = reg.BooleanValue("UseYYYY");
            YearFormat = useYYYY ? "D4/" : "D2/";
        }

        /// <summary>
        /// Draws the top strip of the form, rows 0–8: QR image, create-date and sender labels,
        /// title, approval line and the two sets of PICA boxes. It refreshes the pens first, so the
        /// sections drawn after it in PaintForm use the current pen settings.
        /// </summary>
        private void DrawHeader()
        {
            this.PrepareToPrint();
            // Unlike the cell-based helpers, oPrinter takes raw units. The image is placed at the
            // left margin, one cell height down, and is 15 by 15 units.
            oPrinter.DrawImage(Resources.CMS_QR_code, _pageLeftMargin, _cellHeight, 15F, 15F);
            DrawLabel("Create Date: ", 9F, 2.0F, TextVPosition.Center, 0.0F);
            DrawLabel("Sender's EDI No: ", 48F, 2.0F, TextVPosition.Center, 0.0F);
            DrawLabel("HEALTH INSURANCE CLAIM FORM", HeaderFont, 0.0F, 5.0F, TextVPosition.Center, 0.5F);
            DrawLabel("APPROVED BY NATIONAL UNIFORM CLAIM COMMITTEE (NUCC) 02/12", 0F, 6F, TextVPosition.Center, 0.5F);

            float x = _pageLeftMargin;
            // Row 7 is converted by hand because DrawRectangle on oPrinter takes raw units: 7 ×
            // 4.17 + 0.2 = 29.39.
            float y = 7 * _cellHeight + 0.2F;
            // The box height is reduced by 0.2 so the PICA boxes do not overlap the bold line
            // below them.
            for (int i = 0; i < 3; i++)   // 0.2 border in order to avoid line overlapping
                oPrinter.DrawRectangle(DrawPen, x + i * _cellWidth, y, _cellWidth, _cellHeight - 0.2F);
            // The left PICA boxes take cells 0–3, so the label begins at cell 3, right after them.
            DrawLabel("PICA", 3F, 7.0F, TextVPosition.Center, 0.5F);

            // The right PICA label sits at cell 74, and its three boxes fill cells 76–79, ending
            // at the right edge of the 79-cell form.
            DrawLabel("PICA", 74F, 7F, TextVPosition.Center, 0F);
            x = _pageLeftMargin + _cellWidth * 76;
            for (int i = 0; i < 3; i++)   // 0.2 border in order to avoid line overlapping
                oPrinter.DrawRectangle(DrawPen, x + i * _cellWidth, y, _cellWidth, _cellHeight - 0.2F);
            // Bold rule across the full 79-cell width at row 8. It separates the header from box
            // 1.
            DrawLine(_boldPen, 0F, 8, 79F, 8F);
        }

        /// <summary>
        /// Draws boxes 1–13, rows 8–32, in three columns: 0–29 for the patient, 29–49 for the
        /// middle boxes and 49–79 for the insured. Each checkbox position here is the coordinate
        /// that FillBoxes1_13 marks with an X, so moving a box means changing the matching
        /// CheckedBox call as well.
        /// </summary>
        private void PaintBoxes1_13()
        {

            // 1 - box
            InfoBox(0F, 8F, 49F, 2F, "1." + "  MEDICARE", TextVPosition.Center, true);
            DrawLabel("MEDICAID", 9F, 8F, TextVPosition.Center, 0.5F);
            DrawLabel("TRICARE", 16F, 8F, TextVPosition.Center, 0.5F);
            DrawLabel("CHAMPVA", 25F, 8F, TextVPosition.Center, 0.5F);
            DrawLabel("GROUP", 32F, 8F, TextVPosition.Center, 0.5F);
            DrawLabel("HEALTH PLAN", 32F, 8.5F, TextVPosition.Center, 0.5F);
            DrawLabel("FECA", 40F, 8F, TextVPosition.Center, 0.5F);
            DrawLabel("BLK LUNG", 40F, 8.5F, TextVPosition.Center, 0.5F);
            DrawLabel("OTHER", 46F - 0.2F, 8F, TextVPosition.Center, 0.5F);

            // These seven x positions (0, 7, 14, 23, 30, 38, 44) on row 9 are the targets of the
            // program-code switches in FillBoxes1_13.
            CheckBox(0, 9F, "(Medicare#)", TextNearCheckbox.Right, true);
            CheckBox(7, 9F, "(Medicaid#)", TextNearCheckbox.Right, true);
            CheckBox(14, 9F, "(ID#/DoD#)", TextNearCheckbox.Right, true);
            CheckBox(23, 9F, "(Member ID#)", TextNearCheckbox.Right, true);
            CheckBox(30, 9F, "(ID#)", TextNearCheckbox.Right, true);
            CheckBox(38, 9F, "(ID#)", TextNearCheckbox.Right, true);
            CheckBox(44, 9F, "(ID#)", TextNearCheckbox.Right, true);

            // 1a - box
            InfoBox(49F, 8F, 30F, 2F, "1a." + " " + "INSURED'S I.D. NUMBER                           (For Program in Item 1)", TextVPosition.Center, true);

            // 2 Patient Name - box
            InfoBox(0F, 10F, 29F, 2F, "2." + " " + "PATIENT'S NAME (Last Name,First Name, Middle Initial)", TextVPosition.Center, true);
            // 3 Patient Birth date - box
            InfoBox(29F, 10F, 20F, 2F, "3." + " " + "PATIENT'S BIRTH DATE", TextVPosition.Top, true);
            // The MM, DD and YY labels sit in the top band of box 3. The dashed dividers at 32.8
            // and 36 separate the date parts that FillBoxes1_13 writes at x 30, 33 and 36 on row
            // 11.
            DrawLabel("MM", 30.5F, 10.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 30.5F + 3.5F, 10.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 30.5F + 7.0F, 10.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 32.8F, 11F, 32.8F, 12F);
            DrawLine(_dashedPen, 36.0F, 11F, 36.0F, 12F);
            DrawLabel("SEX", 43.0F, 10F, TextVPosition.Top, 0.5F);
            // Patient sex boxes at x 41 and 46 on row 11. FillBoxes1_13 marks them for codes M and
            // F.
            CheckBox(41.0F, 11F, "M", TextNearCheckbox.Left, false);
            CheckBox(46.0F, 11F, "F", TextNearCheckbox.Left, false);

            // 4 Insured's Name - box
            InfoBox(49F, 10F, 30F, 2F, "4." + " " + "INSURED'S NAME(Last Name,First Name ,Middle Initial)", TextVPosition.Center, true);
            // 5 Patient's address - box
            InfoBox(0F, 12F, 29F, 2F, "5." + " " + "PATIENT'S ADDRESS (No.,Street)", TextVPosition.Center, true);
            InfoBox(0F, 14F, 25F, 2F, "CITY", TextVPosition.Center, true);
            InfoBox(25F, 14F, 4F, 2F, "STATE", TextVPosition.Center, true);
            InfoBox(0F, 16F, 12F, 2F, "ZIP CODE", TextVPosition.Center, true);
            InfoBox(12F, 16F, 17F, 2F, "TELEPHONE (Include Area Code)", TextVPosition.Center, true);

            // 6 Relationship - box
            InfoBox(29F, 12F, 20F, 2F, "6." + " " + "PATIENT'S RELATIONSHIP TO INSURED", TextVPosition.Center, true);
            // Relationship boxes at x 32, 37, 41 and 46 on row 13. These are the positions chosen
            // by the field 54 switch in FillBoxes1_13.
            CheckBox(32F, 13F, "Self", TextNearCheckbox.Left, false);
            CheckBox(37F, 13F, "Spouse", TextNearCheckbox.Left, false);
            CheckBox(41F, 13F, "Child", TextNearCheckbox.Left, false);
            CheckBox(46F, 13F, "Other", TextNearCheckbox.Left, false);

            // 7 - CITY, States etc for Insured = box
            InfoBox(49F, 12, 30F, 2F, "7." + " " + "INSURED'S ADDRESS (No.,Street)", TextVPosition.Center, true);
            // The city box is 24 cells wide, so the state box starts at 73 and its width of 6
            // reaches the right edge at 79.
            float row = 14, cell = 24;
            InfoBox(49F, row, cell, 2F, "CITY", TextVPosition.Center, true);
            InfoBox(49F + cell, row, 6F, 2F, "STATE", TextVPosition.Center, true);
            InfoBox(49F, 16F, 13F, 2F, "ZIP CODE", TextVPosition.Center, true);
            InfoBox(62F, 16F, 17F, 2F, "TELEPHONE (Include Area Code)", TextVPosition.Center, true);

            // 8 4 rows to the right of Other claim id = box
            InfoBox(29F, 14F, 20F, 4, "8." + " " + "RESERVED FOR NUCC USE", TextVPosition.Center, true);

            // 9 Other insured
            InfoBox(0F, 18F, 29F, 2F, "9." + " " + "OTHER INSURED'S NAME (Last,First, Middle Initial)", TextVPosition.Center, true);
            InfoBox(0F, 20F, 29F, 2F, "a." + " " + "OTHER INSURED'S POLICY OR GROUP NUMBER", TextVPosition.Center, true);
            InfoBox(0F, 22F, 29F, 2F, "b." + " " + "RESERVED FOR NUCC USE", TextVPosition.Center, true);
            InfoBox(0F, 24F, 29F, 2F, "c." + " " + "RESERVED FOR NUCC USE", TextVPosition.Center, true);
            InfoBox(0F, 26F, 29F, 2F, "d." + " " + "INSURANCE PLAN NAME OR PROGRAM NAME", TextVPosition.Center, true);

            // 10 Patient's condition
            InfoBox(29F, 18F, 20F, 8F, "10." + " " + "IS PATIENT'S CONDITION RELATED TO:", TextVPosition.Center, true);
            DrawLabel("a. EMPLOYMENT? (Current or Previous)", 29F, 20F, TextVPosition.Center, 0.5F);
            CheckBox(34F, 21F, "YES", TextNearCheckbox.Right, false);
            CheckBox(40F, 21F, "NO", TextNearCheckbox.Right, false);
            DrawLabel("b. AUTO ACCIDENT?", 29F, 22F, TextVPosition.Center, 0.5F);
            DrawLabel("PLACE (State)", 43F, 22F, TextVPosition.Center, 0.5F);
            CheckBox(34F, 23F, "YES", TextNearCheckbox.Right, false);
            CheckBox(40F, 23F, "NO", TextNearCheckbox.Right, false);
            // These three lines draw an open-topped bracket from x 44 to 47 on row 23.5–24 for the
            // accident state. FillBoxes1_13 writes that state at x 44 on row 23.
            DrawLine(DrawPen, 44F, 23.5F, 44F, 24F);
            DrawLine(DrawPen, 47F, 23.5F, 47F, 24F);
            DrawLine(DrawPen, 44F, 24F, 47F, 24F);
            DrawLabel("c. OTHER ACCIDENT?", 29F, 24F, TextVPosition.Center, 0.5F);
            CheckBox(34F, 25F, "YES", TextNearCheckbox.Right, false);
            CheckBox(40F, 25F, "NO", TextNearCheckbox.Right, false);
            InfoBox(29F, 26F, 20F, 2F, "10d." + " " + "CLAIM CODES (Designated by NUCC)", TextVPosition.Center, true);

            // 11 
            InfoBox(49F, 18F, 30F, 2F, "11." + " " + "INSURED'S POLICY GROUP OR FECA NUMBER", TextVPosition.Center, true);
            // The insured's birth date uses the same layout as box 3, moved to the right column.
            // The parts are filled at x 52, 55 and 58 on row 21, and sex is marked at x 67 or 74.
            InfoBox(49F, 20F, 30F, 2F, "a." + " " + "INSURED'S DATE OF BIRTH", TextVPosition.Top, true);
            DrawLabel("MM", 52F, 20.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 55.5F, 20.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 59.5F, 20.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 54.8F, 21F, 54.8F, 22F);
            DrawLine(_dashedPen, 58F, 21F, 58F, 22F);
            DrawLabel("SEX", 70F, 20F, TextVPosition.Top, 0.5F);
            CheckBox(67.0F, 21F, "M", TextNearCheckbox.Left, false);
            CheckBox(74.0F, 21F, "F", TextNearCheckbox.Left, false);
            InfoBox(49F, 22F, 30F, 2F, "b." + " " + "OTHER CLAIM ID (Designated by NUCC)", TextVPosition.Center, true);
            // Dashed divider 2.2 cells into box 11b, at x 51.2. FillBoxes1_13 writes the Y4
            // qualifier at x 49 and its value at x 51.
            DrawLine(_dashedPen, 49 + 2.2F, 23F, 49 + 2.2F, 24F);
            InfoBox(49F, 24F, 30F, 2F, "c." + " " + "INSURANCE PLAN NAME OR PROGRAM NAME", TextVPosition.Center, true);

            InfoBox(49F, 26F, 30F, 2F, "d." + " " + "IS THERE ANOTHER HEALTH BENEFIT PLAN?", TextVPosition.Center, true);
            CheckBox(51F, 27F, "YES", TextNearCheckbox.Right, false);
            // PadRight(9) turns "NO" into "NO" followed by seven spaces, pushing the instruction
            // text further right along the same label.
            CheckBox(56.0F, 27F, ("NO").PadRight(9, ' ') + "If yes,complete items 9, 9a and 9d.", TextNearCheckbox.Right, false);
            // Signatures
            InfoBox(0F, 28F, 49F, 4F, "12.", TextVPosition.Center, true);
            DrawLabel("PATIENT'S OR AUTHORIZED PERSON'S SIGNATURE" + " " + "I authorize the release of any medical or other info necessary", 2, 28F, TextVPosition.Center, 0.5F);
            DrawLabel("to process this claim. I also request payment of government benefits either to myself or to the party who accepts assignment", 2, 28.5F, TextVPosition.Center, 0.5F);
            DrawLabel("below.", 2, 29F, TextVPosition.Center, 0.5F);
            DrawLabel("SIGNED", 2F, 31F, TextVPosition.Center, 0.5F);
            DrawLabel("DATE", 33F, 31F, TextVPosition.Center, 0.5F);
            InfoBox(49F, 28F, 30F, 4F, "13.", TextVPosition.Center, true);
            DrawLabel("INSURED'S OR AUTHORIZED PERSON'S SIGNATURE I authorize", 50.5F, 28F, TextVPosition.Center, 0.5F);
            DrawLabel("payment of medical benefits to the undersigned physician or supplier for", 50.5F, 28.5F, TextVPosition.Center, 0.5F);
            DrawLabel("services described below.", 50.5F, 29F, TextVPosition.Center, 0.5F);
            DrawLabel("SIGNED", 50.5F + 0.5F, 31F, TextVPosition.Center, 0.5F);

            // Bold rule at row 32 closes the patient and insured section before boxes 14–23.
            DrawLine(_boldPen, 0F, 32, 79F, 32F);
        }

        /// <summary>
        /// Draws boxes 14–23, rows 32–42. Each date box has its MM/DD/YY labels in the top band at
        /// row +0.3 and dashed dividers in the lower row, where FillBoxes14_23 writes the values.
        /// </summary>
        private void PaintBoxes14_23()
        {
            InfoBox(0F, 32F, 27F, 2F, "14." + " " + "DATE OF CURRENT ILLNESS, INJURY, or PREGNANCY (LMP)", TextVPosition.Top, true);
            DrawLabel("MM", 1.0F + 0.8F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 1.0F + 3.5F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 1.0F + 7.5F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 3.8F, 33F, 3.8F, 34F);
            DrawLine(_dashedPen, 7.0F, 33F, 7.0F, 34F);
            DrawLabel("QUAL", 12F, 33F, TextVPosition.Center, 0.5F);
            // The qualifier column of box 14 starts after the dashed line at x 15, which is where
            // FillBoxes14_23 writes the chosen qualifier.
            DrawLine(_dashedPen, 15F, 33F, 15F, 34F);

            InfoBox(27F, 32F, 22F, 2F, "15. " + "OTHER DATE", TextVPosition.Top, true);
            // The labels work out to x 36.8, 40 and 43.5, because box 15 has its qualifier column
            // first (x 27–33.5). The date values go to x 36, 39 and 42.
            DrawLabel("MM", 27F + 1 + 0.8F + 8, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 27 + 1 + 4.0F + 8, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 27 + 1 + 7.5F + 8, 32.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 39F, 33F, 39F, 34F);
            DrawLine(_dashedPen, 42F, 33F, 42F, 34F);
            DrawLabel("QUAL", 27F, 33F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 27F + 3F, 33F, 27F + 3F, 34F);
            DrawLine(_dashedPen, 27F + 3F + 3.5F, 33F, 27F + 3F + 3.5F, 34F);

            InfoBox(49F, 32F, 30F, 2F, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION", TextVPosition.Top, true);
            // The run of spaces pushes TO under the right half of box 16. FillBoxes14_23 writes
            // FROM at x 53, 56, 59 and TO at x 67, 70, 73.
            DrawLabel("FROM                                                     TO", 50.2F, 33F, TextVPosition.Center, 0.5F);
            DrawLabel("MM", 52.5F + 1.0F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 55.5F + 1.0F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 59.5F + 1.0F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 55.5F, 33F, 55.5F, 34F);
            DrawLine(_dashedPen, 59F, 33F, 59F, 34F);
            DrawLabel("MM", 66.5F + 1.0F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 69.5F + 1.0F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 73.5F + 1.0F, 32.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 69.8F, 33F, 69.8F, 34F);
            DrawLine(_dashedPen, 73F, 33F, 73F, 34F);

            InfoBox(0F, 34F, 27F, 2F, "17. " + "NAME OF REFERRING PROVIDER OR OTHER SOURCE", TextVPosition.Center, true);
            DrawLine(_dashedPen, 3F, 35F, 3F, 36F);
            // The top half of 17a is shaded before its box is drawn, so the border lines are
            // painted over the fill and stay visible.
            FillRectangle(27F, 34F, 22F, 1F);
            InfoBox(27, 34, 22, 2, "17a.", TextVPosition.Center, true);
            DrawLabel("17b.", 27F, 35F, TextVPosition.Center, 0.5F);

            // NPI
            DrawRectangle(27.0F + 2.0F, 34F, 2F, 2F);

            // Dashed line at row 35 splits 17a on top, for the other ID, from 17b below, for the
            // NPI. FillBoxes14_23 writes the qualifier at x 28.8 and the ID at x 31 on row 34, and
            // the NPI at x 31 on row 35.
            DrawLine(_dashedPen, 27.0F, 35.0F, 49.0F, 35.0F);
            DrawLabel("NPI", 27.0F + 2.0F, 35F, TextVPosition.Center, 0.5F);


            // Box 18 repeats the FROM/TO layout of box 16 one box lower, at rows 34–36.
            InfoBox(49F, 34F, 30F, 2F, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES", TextVPosition.Top, true);
            DrawLabel("FROM                                                     TO", 50.2F, 35F, TextVPosition.Center, 0.5F);
            DrawLabel("MM", 52.5F + 1.0F, 34.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 55.5F + 1.0F, 34.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 59.5F + 1.0F, 34.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 55.5F, 35F, 55.5F, 36F);
            DrawLine(_dashedPen, 59F, 35F, 59F, 36F);
            DrawLabel("MM", 66.5F + 1.0F, 34.3F, TextVPosition.Center, 0.5F);
            DrawLabel("DD", 69.5F + 1.0F, 34.3F, TextVPosition.Center, 0.5F);
            DrawLabel("YY", 73.5F + 1.0F, 34.3F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 69.8F, 35F, 69.8F, 36F);
            DrawLine(_dashedPen, 73F, 35F, 73F, 36F);

            InfoBox(0F, 36F, 49F, 2F, "19. " + "ADDITIONAL CLAIM INFORMATION (Designated by NUCC)", TextVPosition.Center, true);
            // In box 20, YES is at x 51 and NO at x 56. The two solid lines at x 60.5 and 70 frame
            // the charges column, which FillBoxes14_23 fills in a rectangle from x 61, 9 cells
            // wide.
            InfoBox(49F, 36F, 30F, 2F, "20. " + "OUTSIDE LAB?", TextVPosition.Center, true);
            DrawLabel("$ CHARGES", 50F + 15, 36F, TextVPosition.Center, 0.5F);
            CheckBox(51F, 37F, "YES", TextNearCheckbox.Right, false);
            CheckBox(56.0F, 37F, "NO", TextNearCheckbox.Right, false);
            DrawLine(DrawPen, 49.0F + 11.5F, 37F, 49.0F + 11.5F, 38F);
            DrawLine(DrawPen, 49.0F + 21F, 37F, 49.0F + 21F, 38F);

            // Box 21 is four rows tall (38–42). Its twelve slots A–L form three rows of four,
            // starting at x 0, 13, 26 and 39 cells (5.2 × 2.5 = 13).
            InfoBox(0F, 38F, 49F, 4F, "21. " + "DIAGNOSIS OR NATURE OF ILLNESS OR INJURY Relate A-L to service line below (24E)", TextVPosition.Center, true);
            // The ICD indicator sits in the small dashed box between x 41 and 43. FillBoxes14_23
            // writes it at x 41.1, row 37.9.
            DrawLabel("ICD Ind.", 37.5F, 38.5F, TextVPosition.Center, 0.5F);
            DrawLine(_dashedPen, 41F, 38F, 41F, 39F);
            DrawLine(_dashedPen, 43F, 38F, 43F, 39F);
            DrawStringWithLine("A.", 0F, 39F);
            DrawStringWithLine("B.", 0F + _cellWidth * 5.2F, 39F);
            DrawStringWithLine("C.", 0F + _cellWidth * 10.4F, 39F);
            DrawStringWithLine("D.", 0F + _cellWidth * 15.6F, 39F);
            DrawStringWithLine("E.", 0F, 40F);
            DrawStringWithLine("F.", 0F + _cellWidth * 5.2F, 40F);
            DrawStringWithLine("G.", 0F + _cellWidth * 10.4F, 40F);
            DrawStringWithLine("H.", 0F + _cellWidth * 15.6F, 40F);
            DrawStringWithLine("I.", 0F, 41F);
            DrawStringWithLine("J.", 0F + _cellWidth * 5.2F, 41F);
            DrawStringWithLine("K.", 0F + _cellWidth * 10.4F, 41F);
            DrawStringWithLine("L.", 0F + _cellWidth * 15.6F, 41F);

            InfoBox(49F, 38F, 30F, 2F, "22." + " " + "RESUBMISSION", TextVPosition.Center, true);
            // In box 22, the code goes left of the solid divider at x 61 and the original
            // reference to the right of it. FillBoxes14_23 writes at x 50.5 and 61 on row 39.
            DrawLabel("CODE", 0.0F + 49 + 1.5F, 38.5F, TextVPosition.Center, 0.5F);
            DrawLine(this.DrawPen, 49F + 12F, 39F, 49F + 12F, 40F);
            DrawLabel("ORIGINAL REF. NO.", 0.0F + 49 + 13F, 38.3F, TextVPosition.Center, 0.5F);
            InfoBox(49F, 40F, 30F, 2F, "23. " + "PRIOR AUTHORIZATION NUMBER", TextVPosition.Center, true);
        }

        /// <summary>
        /// Draws a diagnosis slot label and the tick and underline beside it. For x = 13 and y =
        /// 39, the label is drawn at (13.5, 39.2), the tick runs from (15, 39.3) to (15, 39.8) and
        /// the underline from (15, 39.8) to (22, 39.8). FillBoxes14_23 writes each code 0.1 cell
        /// past the tick, at x 2.1, 15.1, 28.1 and 41.1.
        /// </summary>
        private void DrawStringWithLine(string text, float xCell, float yCell)
        {
            xCell += 0.5F;
            yCell += 0.2F;
            DrawLabel(text, xCell, yCell, TextVPosition.Center, 0.5F);
            xCell += 1.5F;
            yCell += 0.6F;
            DrawLine(this.DrawPen, xCell, yCell - 0.5F, xCell, yCell);
            DrawLine(this.DrawPen, xCell, yCell, xCell + 7F, yCell);

        }

        /// <summary>
        /// Draws the box 24 column headings on rows 42–44 and then nLinesPerPage service rows. The
        /// solid lines inside each row repeat the column edges, so a column must be moved in both
        /// places.
        /// </summary>
        private void PaintDetails()
        {
            // The narrow font copies the label size and style and is used for the tight headings
            // of columns B and H. It is disposed at the end of the method.
            Font ff = new Font("Arial Narrow", LabelFont.Size, LabelFont.Style);
            // topOff is the header row and bottomOff the two-row height shared by every column
            // heading box.
            int topOff = 42, bottomOff = 2;

            InfoBox(0F, 42, 17.8F, 2F, "24. A." + "", TextVPosition.Top, true);
            DrawLabel("DATE(S) OF SERVICE", 5.0F, 42F, TextVPosition.Top, 0.5F);
            DrawLabel(" From", 3.0F, 42.5F, TextVPosition.Center, 0.5F);
            DrawLabel("To", 13.0F, 42.5F, TextVPosition.Center, 0.5F);
            DrawLabel("MM", 0.5F, 43.0F, TextVPosition.Bottom, 0.5F);
            DrawLabel("DD", 3.8F, 43.0F, TextVPosition.Bottom, 0.5F);
            DrawLabel("YY", 6.5F, 43.0F, TextVPosition.Bottom, 0.5F);
            DrawLabel("MM", 9.5F, 43.0F, TextVPosition.Bottom, 0.5F);
            DrawLabel("DD", 12.5F, 43.0F, TextVPosition.Bottom, 0.5F);
            DrawLabel("YY", 15.5F, 43.0F, TextVPosition.Bottom, 0.5F);

            // The column x positions add up as A 0–17.8, B 17.8–21, C 21–24, D 24–44, E 44–49, F
            // 49–58, G 58–61.8, H 61.8–64, I 64–67 and J 67–79.
            InfoBox(0 + 17.8F, topOff, 3.2F, bottomOff, null, TextVPosition.Center, true);
            DrawLabel("B.", 19F, 42, TextVPosition.Top, 0.5F);
            DrawLabel("PLACE OF", ff, 0 + 17.8F, 42.5F, TextVPosition.Center, 0.0F);
            DrawLabel("SERVICE", ff, 0 + 17.8F, 43.2F, TextVPosition.Top, 0.0F);

            InfoBox(0 + 17.8F + 3.2F, topOff, 3F, bottomOff, null, TextVPosition.Center, true);
            DrawLabel("C.", 0 + 17.8F + 3.2F + 1.0F, 42, TextVPosition.Top, 0.5F);
            DrawLabel("EMG", 0 + 17.8F + 3.2F + 0.5F, 43.3F, TextVPosition.Top, 0.5F);

            InfoBox(0 + 17.8F + 3F + 3.2F, topOff, 20F, bottomOff, null, TextVPosition.Center, true);
            DrawLabel("D. PROCEDURES,SERVICES OR SUPPLIES", 25F, 42F, TextVPosition.Top, 0.5F);
            DrawLabel("(Explain Unusual Circumstances)", 27F, 42.5F, TextVPosition.Center, 0.5F);
            DrawLabel("CPT/HCPCS", 25F, 43.3F, TextVPosition.Top, 0.5F);
            DrawLine(DrawPen, 25F + 6F, 43.3F, 25F + 6F, 44F);
            DrawLabel("MODIFIER", 25F + 10F, 43.3F, TextVPosition.Top, 0.5F);

            InfoBox(0 + 17.8F + 3.2F + 3F + 20F, topOff, 5F, bottomOff, null, TextVPosition.Center, true);
            DrawLabel("E.", 0 + 17.8F + 3.2F + 2 + 3F + 20F, 42, TextVPosition.Top, 0.5F);
            DrawLabel("DIAGNOSIS", 44.2F, 42.5F, TextVPosition.Center, 0.5F);
            DrawLabel("POINTER", 44.7F, 43.3F, TextVPosition.Top, 0.5F);

            InfoBox(0 + 17.8F + 3.2F + 3F + 20F + 5F, topOff, 9F, bottomOff, null, TextVPosition.Center, true);
            DrawLabel("F.", 0 + 17.8F + 3.2F + 1 + 3F + 20F + 8F, 42, TextVPosition.Top, 0.5F);
            DrawLabel("$ CHARGES", 51.0F, 43.3F, TextVPosition.Top, 0.5F);

            InfoBox(0 + 17.8F + 3.2F + 3F + 20F + 5F + 9F, topOff, 3.8F, bottomOff, "     G.", TextVPosition.Top, true);
            DrawLabel("DAYS OR", 58.0F, 42.5F, TextVPosition.Center, 0.5F);
            DrawLabel("UNITS", 58.5F, 43.3F, TextVPosition.Top, 0.5F);

            InfoBox(0 + 17.8F + 3.2F + 3F + 20F + 5F + 9F + 3.8F, topOff, 2.2F, bottomOff, " H.", TextVPosition.Top, true);
            DrawLabel("EPSDT", ff, 0 + 17.8F + 3.2F + 0.0F + 3F + 20F + 5F + 9F + 3.8F, 42.4F, TextVPosition.Top, 0);
            DrawLabel("Family", ff, 0 + 17.8F + 3.2F + 0.1F + 3F + 20F + 5F + 9F + 3.8F, 42.9F, TextVPosition.Top, 0);
            DrawLabel("Plan", ff, 0 + 17.8F + 3.2F + 0.4F + 3F + 20F + 5F + 9F + 3.8F, 43.4F, TextVPosition.Top, 0);

            InfoBox(0 + 17.8F + 3.2F + 3F + 20F + 5F + 9F + 3.8F + 2.2F, topOff, 3F, bottomOff, null, TextVPosition.Center, true);
            DrawLabel("I.", 0 + 17.8F + 3.2F + 1.2F + 3F + 20F + 5F + 9F + 3.8F + 2.2F, 42, TextVPosition.Top, 0.5F);
            DrawLabel("ID", 0 + 17.8F + 3.2F + 1.0F + 3F + 20F + 5F + 9F + 3.8F + 2.2F, 42.5F, TextVPosition.Center, 0.5F);
            DrawLabel("QUAL", 0 + 17.8F + 3.2F + 0.5F + 3F + 20F + 5F + 9F + 3.8F + 2.2F, 43.3F, TextVPosition.Top, 0.5F);

            // Column J starts at 67 and its width of 12 ends at the right edge, 79.
            InfoBox(0 + 17.8F + 3.2F + 3F + 20F + 5F + 9F + 3.8F + 2.2F + 3F, 42, 12F, bottomOff, null, TextVPosition.Center, true);
            DrawLabel("J.", 0 + 17.8F + 3.2F + 0.7F + 3F + 20F + 5F + 9F + 3.8F + 2.2F + 3 + 4.8F, 42, TextVPosition.Top, 0.5F);
            DrawLabel("RENDERING", 0 + 17.8F + 3.2F + 0.5F + 3F + 20F + 5F + 9F + 3.8F + 2.2F + 3F + 3F, 42.5F, TextVPosition.Center, 0.5F);
            DrawLabel("PROVIDER ID. #", 0 + 17.8F + 3.2F + 0.0F + 3F + 20F + 5F + 9F + 3.8F + 2.2F + 3F + 3F, 43.3F, TextVPosition.Top, 0.5F);

            for (short i = 0; i < this.nLinesPerPage; i++)
            {
                // yLine is 44, 46, 48, 50, 52 and 54 for i = 0 to 5.
                int yLine = 44 + i * 2;
                // The upper half of each service line is shaded for supplemental data, and the
                // lower half holds the entry.
                FillRectangle(0, yLine, 79F, 1F);
                // Three rectangles split each row into columns A–H (0–64), I (64–67) and J
                // (67–79).
                DrawRectangle(0F, yLine, 64F, bottomOff);
                DrawRectangle(64F, yLine, 3, bottomOff);
                DrawRectangle(67F, yLine, 12F, bottomOff);

                // After the increment, yLine is the lower half of the service row. The dashed line
                // across I–J separates the upper half, used for the other ID, from the lower half,
                // used for the NPI.
                yLine++;
                DrawLabel("NPI", 64.8F, yLine, TextVPosition.Center, 0.5F);
                DrawLine(this._dashedPen, 64F, yLine, 79F, yLine);
                int yBot = yLine + 1;
                // Dashed lines at x 3, 6, 12 and 15 split MM/DD/YY within the FROM and TO dates.
                // The solid line at x 9 drawn below separates FROM from TO.
                DrawLine(_dashedPen, 0.0F + 0.0F + 3.0F, yLine, 0.0F + 0.0F + 3.0F, yBot);
                DrawLine(_dashedPen, 0.0F + 0.0F + 3.0F + 3.0F, yLine, 0.0F + 0.0F + 3.0F + 3, yBot);

                DrawLine(_dashedPen, 0.0F + 0.0F + 3.0F + 3.0F + 3.0F + 3.0F, yLine, 0.0F + 0.0F + 3.0F + 3 + 3.0F + 3, yBot);
                DrawLine(_dashedPen, 0.0F + 0.0F + 3.0F + 3.0F + 3.0F + 3.0F + 3.0F, yLine, 0.0F + 0.0F + 3.0F + 3 + 3.0F + 3 + 3.0F, yBot);

                DrawLine(this.DrawPen, 0.0F + 0.0F + 3.0F + 3.0F + 3, yLine, 0.0F + 0.0F + 3.0F + 3 + 3, yBot);
                DrawLine(this.DrawPen, 17.8F, yLine, 17.8F, yBot);
                DrawLine(this.DrawPen, 21F, yLine, 21F, yBot);
                // Small shaded squares at x 23.5 and 30.5 sit just left of the solid lines at x 24
                // and 31.
                FillRectangle(23.5F, yLine, 1F, 1F);
                DrawLine(DrawPen, 24F, yLine, 24F, yBot);
                FillRectangle(30.5F, yLine, 1F, 1F);
                DrawLine(DrawPen, 31F, yLine, 31, yBot);

                // Dashed lines at x 34.8, 37.8 and 40.8 split the four modifier slots.
                // ExtractDetail writes the modifiers at x 32, 35, 38 and 41.
                DrawLine(_dashedPen, 0.0F + 0.0F + 34.8F, yLine, 0.0F + 0.0F + 34.8F, yBot);
                DrawLine(_dashedPen, 0F + 37.8F, yLine, 0.0F + 37.8F, yBot);
                DrawLine(_dashedPen, 0F + 40.8F, yLine, 0.0F + 40.8F, yBot);
                DrawLine(DrawPen, 44F, yLine, 44, yBot);

                DrawLine(_dashedPen, 0F + 55.8F, yLine, 0.0F + 55.8F, yBot);
                DrawLine(DrawPen, 49F, yLine, 49F, yBot);
                DrawLine(DrawPen, 58F, yLine, 58F, yBot);
                DrawLine(DrawPen, 61.8F, yLine, 61.8F, yBot);
            }
            ff.Dispose();
        }

        /// <summary>
        /// Draws boxes 25–33, rows 56–63. Boxes 32 and 33 are four rows for name, address and city
        /// line, plus a one-row a/b strip at row 62 where ShowProvider writes the NPI and the other
        /// ID.
        /// </summary>
        private void PaintBoxes25_33()
        {
            InfoBox(0F, 56F, 22F, 2F, "25." + " " + "FEDERAL TAX I.D. NUMBER", TextVPosition.Center, true);
            // SSN at x 16 and EIN at x 18 on row 57. FillBoxes25_33 marks one of these based on
            // the tax ID type.
            CheckBox(16F, 57F, "SSN", TextNearCheckbox.Above, false);
            CheckBox(18F, 57F, "EIN", TextNearCheckbox.Above, false);
            InfoBox(22F, 56F, 14.5F, 2F, "26." + " " + "PATIENT'S ACCOUNT NO.", TextVPosition.Center, true);
            InfoBox(36.5F, 56F, 12.5F, 2F, "27." + " " + "ACCEPT ASSIGNMENT?", TextVPosition.Center, true);
            CheckBox(37.0F, 57F, "YES", TextNearCheckbox.Right, false);
            CheckBox(42.0F, 57F, "NO", TextNearCheckbox.Right, false);
            InfoBox(49F, 56F, 11F, 2F, "28." + " " + "TOTAL CHARGE", TextVPosition.Center, true);
            DrawLabel(" $", 49.0F, 57F, TextVPosition.Center, 0.5F);
            DrawLine(this._dashedPen, 49.0F + 8.7F, 57F, 49.0F + 8.7F, 58F);
            InfoBox(60F, 56F, 9.5F, 2F, "29." + " " + "AMOUNT PAID", TextVPosition.Center, true);
            DrawLabel(" $", 60.0F, 57F, TextVPosition.Center, 0.5F);
            DrawLine(this._dashedPen, 60.0F + 7.2F, 57F, 60.0F + 7.2F, 58F);
            InfoBox(69.5F, 56F, 9.5F, 2F, "30." + " " + "Rsvd for NUCC Use", TextVPosition.Center, true);
            DrawLine(this._dashedPen, 69.5F + 7F, 57F, 69.5F + 7F, 58F);
            // Box 31 is five rows tall (58–63) and reaches the bottom rule. Boxes 32 and 33 are
            // four rows tall plus their a/b strip.
            InfoBox(0, 58, 22, 5, "31.", TextVPosition.Center, true);

            DrawLabel("SIGNATURE OF PHYSICIAN OR SUPPLIER", 1.5F, 58, TextVPosition.Center, 0.5F);
            DrawLabel("INCLUDING DEGREES OR CREDENTIALS", 1.5F, 58.5F, TextVPosition.Center, 0.5F);
            DrawLabel("(I certify that the statements on the reverse", 1.5F, 59F, TextVPosition.Center, 0.5F);
            DrawLabel("apply to this bill and are made a part thereof.)", 1.5F, 59.5F, TextVPosition.Center, 0.5F);
            DrawLabel("SIGNED", 0F, 62F, TextVPosition.Bottom, 0.5F);
            DrawLabel("DATE", 0 + 7.4F, 62F, TextVPosition.Bottom, 0.5F);
            InfoBox(22F, 58F, 27F, 4F, "32." + " " + "SERVICE FACILITY LOCATION INFORMATION", TextVPosition.Center, true);
            InfoBox(22F, 62F, 11.5F, 1F, "a.", TextVPosition.Center, true);
            // As with 17a, the b half is shaded before its box is drawn, so the border stays on
            // top of the fill.
            FillRectangle(33.5F, 62F, 15.5F, 1F);
            InfoBox(33.5F, 62F, 15.5F, 1F, "b.", TextVPosition.Center, true);
            InfoBox(49F, 58F, 30F, 4F, "33." + " " + "BILLING PROVIDER'S INFO & PH #", TextVPosition.Center, true);
            InfoBox(49F, 62F, 11.5F, 1F, "a.", TextVPosition.Center, true);
            FillRectangle(60.5F, 62F, 18.5F, 1F);
            InfoBox(60.5F, 62F, 18.5F, 1F, "b.", TextVPosition.Center, true);
        }

        /// <summary>
        /// Bold rule at row 63 closes the form, and the two footer notes are written on the same
        /// row with the subheader font.
        /// </summary>
        private void PaintBottom()
        {
            DrawLine(this._boldPen, 0F, 63, 79F, 63F);
            DrawLabel("NUCC Instruction Manual available at: www.nucc.org", _subheaderFont, 0F, 63, TextVPosition.Top, 0.5F);
            DrawLabel("For Illustration purposes only. Not for Claim Submission", _subheaderFont, 49.8F, 63, TextVPosition.Top, 0.5F);
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Drawing order matters: DrawHeader refreshes the pens and shading brush through
        /// PrepareToPrint, and the later sections draw with them.
        /// </summary>
        public override void PaintForm()
        {
            base.ScaleImage("ProfScale0212", 1f);
            // Only the scaled background image is used when the drawn form is turned off.
            if (Convert.ToBoolean(reg["ProfessionalNoForm"]))
            {
                return;
            }
            DrawHeader();
            PaintBoxes1_13();
            PaintBoxes14_23();
            PaintDetails();
            PaintBoxes25_33();
            PaintBottom();
        }

        /// <summary>
        /// Fills every claim-level box in a fixed order. It sets the page unit, decides the
        /// provider mode, fills the header and boxes 1–33, then adds the test banner, the
        /// filing-code line and the page number. _strRendering, set here, is read later by
        /// ExtractDetail for every service line.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            // All data drawing that follows assumes millimetre page units.
            oPrinter.PageUnit = GraphicsUnit.Millimeter;
            // PostAdjudicatedClaim is checked before the page-unit switch, and the banner is drawn
            // in millimetres.
            if (PostAdjudicatedClaim(ClaimItem.Value(2, 4).StringValue))
            {
                // The banner is drawn at (30, 5) only when PostAdjudicatedClaim accepts value 2.4.
                // The using block disposes the temporary font.
                using (Font postAdjudicatedFont = new Font("Arial", 13, FontStyle.Bold))
                    DrawString("Post Adjudicated Claim", postAdjudicatedFont, 30, 5, 0);
            }

            // The calculated claim is only used in FillBoxes25_33, for the payments shown in box
            // 29.
            Claim MedClaim = new Claim(ClaimItem);
            MedClaim.Calculate();

            int posRendering;
            // posRendering is kept for FillBoxes25_33 and is only meaningful when this Locate
            // succeeds. The "Rendering" mode is chosen exactly in that case.
            if (ClaimItem.Value(220, 1).Locate("82", out posRendering, "AL"))
                _strRendering = "Rendering";
            else
            {
                // Without a rendering entry, "PT" gives "PayTo" and any other value, "BI"
                // included, gives "Billing".
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                    _strRendering = "Billing";
                else
                    _strRendering = ClaimItem.Value(17, 1).StringValue == "PT" ? "PayTo" : "Billing";
            }

            // Each fill method draws in cell coordinates independently. Only FillBoxes25_33 needs
            // the earlier results: MedClaim and the rendering repetition found above.
            FillHeader(ClaimItem);
            FillBoxes1_13(ClaimItem);
            FillBoxes14_23(ClaimItem);
            FillBoxes25_33(ClaimItem, MedClaim, posRendering);

            // Field 12 equal to "T" adds a TEST CLAIM banner at x 30 on row 63, the footer row.
            if (ClaimItem.Field(12).StringValue == "T")
                using (Font testClaimFont = new Font("Arial", 14, FontStyle.Bold))
                    DrawString("TEST CLAIM", testClaimFont, 30, 63, 0);

            if (!reg.BooleanValue("DoNotShowClaimFrequencyType"))
            {
                // Value 112.3 is shown as the code followed by its FilingCode dictionary text, at
                // (60, 64) below the bottom rule. The same value decides the resubmission entry in
                // box 22.
                string strFil = ClaimItem.Value(112, 3).StringValue;
                strFil = strFil + "-" + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, strFil);
                using (Font filingFont = new Font("Arial", 8, FontStyle.Bold))
                    this.DrawString(strFil, filingFont, 60, 64);
            }

            PrintPageNumber(28.0F, 16.0F);
        }

        /// <summary>
        /// Fills boxes 25–33. It picks the tax ID and its checkbox, writes the account number,
        /// assignment and totals, then builds box 33 from pay-to or billing data and box 32 from
        /// facility data, copied billing data, or pick-up and drop-off addresses. strTest, strName
        /// and the other locals are reused from box to box.
        /// </summary>
        private void FillBoxes25_33(DynamicArray ClaimItem, Claim MedClaim, int posRendering)
        {
            int pos1;
            bool taxID25EIN = false;
            bool taxID25SSN = false;
            bool NPI33_ID = false;
            bool fillFirstGovtID = false;
            string strTest = "";

            // Box 25 - tax ID
            if (ClaimItem.Field(22).StringValue == "24")
            {
                strTest = ClaimItem.Field(23).StringValue;
                taxID25EIN = true;
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
                strTest = ClaimItem.Field(23).StringValue;
                taxID25SSN = true;
            }
            else if (ClaimItem.Field(22).StringValue == "XX" || string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
            {
                if (ClaimItem.Field(28).Locate("SY", out pos1, "AL"))
                {
                    // Remember whether the tax ID came from the first repetition. Box 33 then
                    // takes its other ID from repetition 2, so the same number is not printed
                    // twice.
                    fillFirstGovtID = pos1 == 1;
                    // Fields 28 and 29 are parallel repetitions: the qualifier found in 28 at pos1
                    // gives the number in 29 at the same position. SY is looked for before EI.
                    strTest = ClaimItem.Value(29, pos1).StringValue;
                    taxID25SSN = true;
                }
                else if (ClaimItem.Field(28).Locate("EI", out pos1, "AL"))
                {
                    fillFirstGovtID = pos1 == 1;
                    strTest = ClaimItem.Value(29, pos1).StringValue;
                    taxID25EIN = true;
                }
                else
                    strTest = "No Tax ID given";
            }

            float yLine = 57F;          /* other entries */
            if (taxID25SSN)
            {
                CheckedBox(16F, yLine);     // SSN
            }
            else if (taxID25EIN)
            {
                CheckedBox(18F, yLine);      // EIN
            }

            // The tax ID is printed at x 1 on row 57, left of the SSN/EIN checkboxes.
            DrawString(strTest, 1F, yLine);

            strTest = ClaimItem.Field(110).StringValue; // patients account number
            float xfs;
            if (strTest.Length < 16)
            {
                xfs = 10.25F;
            }
            else
            {
                // The font shrinks by 0.75 pt for each character beyond 16 so long account numbers
                // still fit box 26, and it never goes below 7 pt. For example, a 20-character
                // number gives 10.25 − 4 × 0.75 = 7.25 pt.
                xfs = 10.25F - ((strTest.Length - 16) * 0.75F);
                // With 21 characters the formula gives 6.5 pt, which is raised to the 7 pt floor.
                // Every length from 21 up prints at 7 pt.
                if (xfs < 7F)
                    xfs = 7F;
            }

            using (Font accountFont = new Font("Arial", xfs, FontStyle.Bold))
                DrawString(strTest, accountFont, 22F, yLine);
            // Codes A and B mark YES at x 37, and C marks NO at x 42. Any other value, including
            // empty, leaves box 27 unmarked.
            switch (ClaimItem.Field(114).StringValue)   // Box 27 Assignment code
            {
                case "A":
                case "B":
                    CheckedBox(37F, yLine);     // Yes
                    break;
                case "C":
                    CheckedBox(42.0F, yLine);      // NO
                    break;
            }

            // Box 28 - Row 16 Right "Total Charge"
            if (PageNumber == MaxPage)
                DrawString(this.SumWithoutDot(ClaimItem.Oconv("MR2", new int[] { 111 })),
                    new RectangleF(49.0F, yLine, 11.0F, 1F), _formatCharges);

            // Box 29 - Row 16 Right "Amount Paid"
            bool calculatedPayment = !reg.BooleanValue("NoCalculatedValues");
            if (PageNumber == MaxPage)
            {
                strTest = "";
                if (calculatedPayment)
                {
                    // Amount paid is derived from the calculated claim, as other payers plus
                    // patient payments. It stays blank when both are zero.
                    if (MedClaim.PaymentsByOthers > 0 || MedClaim.PatientPaid > 0)
                        strTest = DynamicArray.OconvStr((MedClaim.PaymentsByOthers + MedClaim.PatientPaid).ToString(StringFunc.EngCulture), "MR2");
                }
                else
                {
                    // When calculated values are turned off, the stored amount tagged F5 is used
                    // instead.
                    if (ClaimItem.Field(132).Locate("F5", out pos1, "AL"))
                        strTest = ClaimItem.Oconv("MR2", new int[] { 133, pos1 });
                }
                // Box 29 is drawn even when strTest stayed empty, in the rectangle from x 60, 9.5
                // cells wide.
                DrawString(this.SumWithoutDot(strTest),
                    new RectangleF(60.0F, yLine, 9.5F, 1F), _formatCharges);
            }

            // Row 17/18 - "Service Facility Info"
            if (_strRendering == "Rendering")
            {
                // The name joins parts 2, 3, 4 and 6 of the rendering repetition found in
                // WriteHeader. Trim removes leading and trailing commas and spaces, and the name
                // is cut to 20 characters when drawn.
                strTest = (ClaimItem.TextValue(221, 1, posRendering, 2).StringValue
                    + " " + ClaimItem.TextValue(221, 1, posRendering, 3).StringValue + " "
                    + ClaimItem.TextValue(221, 1, posRendering, 4).StringValue
                    + " " + ClaimItem.TextValue(221, 1, posRendering, 6).StringValue).Trim(',', ' ');
                if (strTest.Trim() == ",")
                    strTest = "";

                if (string.IsNullOrEmpty(ClaimItem.TextValue(224, 1, posRendering, 3).StringValue))
                    DrawString(strTest.Length > 20 ? strTest.Substring(0, 20) : strTest, 1F, 60.3F);
                else
                {
                    DrawString(strTest.Length > 20 ? strTest.Substring(0, 20) : strTest, 1F, 60.3F);
                    // The specialty is printed when chkDontPutSpeciality is absent or false.
                    if (!reg.Exists("chkDontPutSpeciality") || !reg.BooleanValue("chkDontPutSpeciality"))
                    {
                        DrawLabel("Specialty", 1.5F, 61.1F, TextVPosition.Center, 0.5F);
                        DrawString(ClaimItem.TextValue(224, 1, posRendering, 3).StringValue, 8F, 61.1F);
                    }
                }
            }
            else
            {
                // In Billing or PayTo mode, "BI" takes the billing name from fields 18–20 and "PT"
                // the pay-to name from fields 35–37. Any other value leaves strTest empty, so
                // neither name nor specialty is drawn.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                    strTest = ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
                else
                    strTest = ClaimItem.Value(17, 1).StringValue == "PT" ? ClaimItem.Value(35, 1).StringValue + " " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue : "";
                if (strTest.Trim() == ",")
                    strTest = "";

                if (!string.IsNullOrEmpty(strTest))
                {
                    DrawString(strTest.Length > 20 ? strTest.Substring(0, 20) : strTest, 1F, 60.3F);
                    if (!reg.Exists("chkDontPutSpeciality") || !reg.BooleanValue("chkDontPutSpeciality"))
                    {
                        DrawLabel("Specialty", 1.5F, 61.1F, TextVPosition.Center, 0.5F);
                        DrawString(ClaimItem.Value(17, 3).StringValue, 8F, 61.1F);
                    }
                }
            }

            // Row 19
            if (ClaimItem.Value(3, 1).StringValue.Length == 10)
                DrawString(ClaimItem.Value(3, 1).StringValue, 9.8F, 62.0F);

            // Field 113 "Y" prints as "Yes". Any other value prints as stored at x 4 on row 62.
            strTest = ClaimItem.Field(113).StringValue;
            if (strTest == "Y")
                strTest = "Yes";

            DrawString(strTest, 4F, 62.0F);

            // Box 31 & 33 - Facility/Billing info
            string strName = "";
            string strAddress = "";
            string strCSZ = "";
            string strNPI = "";
            string strOtherID = "";
            // Starts true and is cleared only when a pay-to name is found, which decides whether
            // the billing block below runs.
            bool isBillingProvidersGiven = true;

            // The pay-to branch needs the NoPayToProviderInBox33CMS setting off and an "87" entry
            // in field 34. Its address and city line are taken even when the pay-to name is empty.
            // In that case the billing name is shown, but the billing address is skipped because
            // strAddress is already set.
            if (!reg.BooleanValue("NoPayToProviderInBox33CMS") && ClaimItem.Field(34).Locate("87", out pos1, "AL"))     // if PayTo Option Chosen - serial match found
            {
                if (!string.IsNullOrEmpty(ClaimItem.Value(35, pos1).StringValue))
                {
                    strName = (ClaimItem.Value(35, pos1).StringValue + " " + ClaimItem.Value(36, pos1).StringValue
                        + " " + ClaimItem.Value(37, pos1).StringValue + " " + ClaimItem.Value(38, pos1).StringValue).Trim(' ', ',');
                    isBillingProvidersGiven = false;
                }

                strAddress = ClaimItem.SubValue(41, pos1, 1).StringValue + " " + ClaimItem.SubValue(41, pos1, 2).StringValue;
                // With city, state and zip all empty the result is ",  ", which trims to "," and
                // is cleared on the next line.
                strCSZ = ClaimItem.Value(42, pos1).StringValue.Trim(',') + ", " + ClaimItem.Value(43, pos1).StringValue + " " + ClaimItem.Value(44, pos1).StringValue;
                if (strCSZ.Trim() == ",")
                    strCSZ = "";

                // With a pay-to name and qualifier XX, value 40 is the NPI and subvalues 45/46
                // give the other ID in "(qual) id" form.
                if (!isBillingProvidersGiven && ClaimItem.Value(39, pos1).StringValue == "XX")
                {
                    strNPI = ClaimItem.Value(40, pos1).StringValue;
                    // NPI33_ID is never set to true in this method, so indNPI is always 1 here.
                    int indNPI = NPI33_ID && (pos1 == 1) ? 2 : 1;
                    if (!string.IsNullOrEmpty(ClaimItem.SubValue(46, pos1, indNPI).StringValue))
                        strOtherID = "(" + ClaimItem.SubValue(45, pos1, indNPI).StringValue + ") " + ClaimItem.SubValue(46, pos1, indNPI).StringValue;

                }
                else if (!string.IsNullOrEmpty(ClaimItem.Value(40, pos1).StringValue))
                    strOtherID = "(" + ClaimItem.Value(39, pos1).StringValue + ") " + ClaimItem.Value(40, pos1).StringValue;
            }
            if (isBillingProvidersGiven)
            {
                // Parts 18–21 are joined and trimmed of spaces and commas. If a pay-to address was
                // taken above, it stays paired with this billing name.
                strName = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ', ',');
                if (string.IsNullOrEmpty(strAddress))
                {
                    strAddress = ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue;
                    strCSZ = ClaimItem.Field(25).StringValue.Trim(',') + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
                    if (strCSZ.Trim() == ",")
                        strCSZ = "";
                }

                strTest = "";
                if (ClaimItem.Field(31).Locate("TE", out pos1, "AL"))
                    strTest = StringFunc.Format(ClaimItem.Value(32, pos1).StringValue, "(@@@) @@@-@@@@");

                DrawString(strTest, 65.0F, 58.1F);

                // For qualifier XX, field 23 is the NPI and the other ID comes from fields 28/29.
                // Any other non-empty qualifier prints with its number in the other-ID slot,
                // replacing any pay-to ID set above.
                if (ClaimItem.Field(22).StringValue == "XX")
                {
                    strNPI = ClaimItem.Field(23).StringValue;
                    // When the first government ID was already used as the box 25 tax ID, the
                    // second repetition is shown as the other ID.
                    int indNPI = fillFirstGovtID ? 2 : 1;
                    if (!string.IsNullOrEmpty(ClaimItem.Value(29, indNPI).StringValue))
                        strOtherID = "(" + ClaimItem.Value(28, indNPI).StringValue + ") " + ClaimItem.Value(29, indNPI).StringValue;

                }
                else if (!string.IsNullOrEmpty(ClaimItem.Field(23).StringValue))
                    strOtherID = "(" + ClaimItem.Field(22).StringValue + ") " + ClaimItem.Field(23).StringValue;

                // As a last resort the other ID comes from fields 87/88, trying G2 before LU.
                if (string.IsNullOrEmpty(strOtherID))
                {
                    if (ClaimItem.Field(87).Locate("G2", out pos1, "AL"))
                        strOtherID = "(" + ClaimItem.Value(87, pos1).StringValue + ") " + ClaimItem.Value(88, pos1).StringValue;
                    else if (ClaimItem.Field(87).Locate("LU", out pos1, "AL"))
                        strOtherID = "(" + ClaimItem.Value(87, pos1).StringValue + ") " + ClaimItem.Value(88, pos1).StringValue;
                }
            }
            // Box 33 starts at x 49, and lines are cut to 30 characters.
            ShowProvider(strName, strAddress, strCSZ, strNPI, strOtherID, 49, 30);

            // The facility is looked up by entity code in the order FA, 77, LI, TL. Short-circuit
            // evaluation leaves pos1 at the first match.
            if (ClaimItem.Value(220, 1).Locate("FA", out pos1, "AL") || ClaimItem.Value(220, 1).Locate("77", out pos1, "AL")
                || ClaimItem.Value(220, 1).Locate("LI", out pos1, "AL") || ClaimItem.Value(220, 1).Locate("TL", out pos1, "AL"))
            {
                strNPI = "";
                strOtherID = "";
                strName = ClaimItem.TextValue(221, 1, pos1, 2).StringValue; // ND-76 or ND-79
                // Subvalues of field 222 are joined by replacing the text marks with spaces. The
                // city line is built in the same "city, state zip" form as above.
                strAddress = ClaimItem.SubValue(222, 1, pos1).StringValue.Replace(Unidata.TM, " ");
                strCSZ = ClaimItem.TextValue(223, 1, pos1, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, pos1, 2).StringValue
                    + " " + ClaimItem.TextValue(223, 1, pos1, 3).StringValue;
                if (strCSZ.Trim() == ",")
                    strCSZ = "";

                if (ClaimItem.TextValue(221, 1, pos1, 7).StringValue == "XX")
                {
                    strNPI = ClaimItem.TextValue(221, 1, pos1, 8).StringValue;

                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, pos1, 1).StringValue))
                        strOtherID = "(" + ClaimItem.TextValue(227, 1, pos1, 1).StringValue + ") " + ClaimItem.TextValue(228, 1, pos1, 1).StringValue;

                }
                else if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, pos1, 8).StringValue))
                    strOtherID = "(" + ClaimItem.TextValue(221, 1, pos1, 7).StringValue + ") " + ClaimItem.TextValue(221, 1, pos1, 8).StringValue;

                ShowProvider(strName, strAddress, strCSZ, strNPI, strOtherID, 22, 26);
            }
            else if (reg.BooleanValue("CopyBillProvToFacilityCMS"))
                ShowProvider(strName, strAddress, strCSZ, strNPI, strOtherID, 22, 26);
            else if (reg.BooleanValue("ShowLoctionInBox32CMS"))
            {
                // posX is used as the row, starting at 59 and stepping down one row per line
                // written. xPos is the column.
                int posX = 59;
                int boxWidth = 26;
                int xPos = 22;
                if (ClaimItem.Value(220, 1).Locate("PW", out pos1, "AL"))
                {
                    strAddress = ClaimItem.SubValue(222, 1, pos1).StringValue.Replace(Unidata.TM, " ");
                    strCSZ = ClaimItem.TextValue(223, 1, pos1, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, pos1, 2).StringValue
                        + " " + ClaimItem.TextValue(223, 1, pos1, 3).StringValue;
                    if (strCSZ.Trim() == ",")
                        strCSZ = "";

                    if (strAddress.Length > 0)
                    {
                        strAddress = "FROM:  " + strAddress;
                        // The prefix counts toward the 26-character cut. The city line is not cut.
                        if (strAddress.Length > boxWidth)
                            strAddress = strAddress.Substring(0, boxWidth);

                        DrawString(strAddress, xPos, posX++);
                        if (!string.IsNullOrEmpty(strCSZ))
                            DrawString(strCSZ, xPos, posX++);
                    }
                }

                // With both PW and 45 entries, each holding an address and a city line, the TO
                // lines land on rows 61 and 62. Without a PW entry, TO starts at row 59.
                if (ClaimItem.Value(220, 1).Locate("45", out pos1, "AL"))
                {
                    strAddress = ClaimItem.SubValue(222, 1, pos1).StringValue.Replace(Unidata.TM, " ");
                    strCSZ = ClaimItem.TextValue(223, 1, pos1, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, pos1, 2).StringValue
                        + " " + ClaimItem.TextValue(223, 1, pos1, 3).StringValue;
                    if (strCSZ.Trim() == ",")
                        strCSZ = "";

                    if (strAddress.Length > 0)
                    {
                        strAddress = "TO:  " + strAddress;
                        if (strAddress.Length > boxWidth)
                            strAddress = strAddress.Substring(0, boxWidth);

                        DrawString(strAddress, xPos, posX++);
                        if (!string.IsNullOrEmpty(strCSZ))
                            DrawString(strCSZ, xPos, posX);
                    }
                }
            }
        }

        /// <summary>
        /// Fills boxes 14–23. Dates come from field 122 (qualifier), 123 (format) and 124 (value)
        /// at the same repetition. A date is drawn only when DateTime.TryParse accepts the text
        /// from DateFormat, so an unparsable date leaves its box, and in box 14 its qualifier,
        /// blank.
        /// </summary>
        private void FillBoxes14_23(DynamicArray ClaimItem)
        {
            // Box 14 & Box 15
            string strQual = "";
            int indPos;

            // The box 14 qualifier is chosen in the fixed precedence order 431, 439, 484, and the
            // first match wins.
            if (ClaimItem.Field(122).Locate("431", out indPos, "AL"))      // Box 14 - qual
                strQual = "431";
            else if (ClaimItem.Field(122).Locate("439", out indPos, "AL"))  // Box 14 - qual
                strQual = "439";
            else if (ClaimItem.Field(122).Locate("484", out indPos, "AL"))  // Box 14 - qual
                strQual = "484";

            string strDate;
            if (!string.IsNullOrEmpty(strQual))
            {
                strDate = StringFunc.DateFormat(ClaimItem.Value(124, indPos).StringValue, ClaimItem.Value(123, indPos));
                DateTime dt;
                if (DateTime.TryParse(strDate, out dt))
                {
                    DrawString(dt.ToString("MM"), 1.0F, 33.0F);
                    DrawString(dt.ToString("dd"), 4.0F, 33.0F);
                    DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 7.0F, 33.0F);
                    // The qualifier is written only when the date parses, so an unparsable 431
                    // date leaves box 14 fully blank.
                    DrawString(strQual, 15.0F, 33.0F);
                }
            }

            // BOX 15 is not filled when 14 and 15 only at the same time. Option is removed from user settings
            if ((strQual != "439") && ClaimItem.Field(122).Locate("439", out indPos, "AL"))     // Box 15 - qual
            {
                strDate = StringFunc.DateFormat(ClaimItem.Value(124, indPos).StringValue, ClaimItem.Value(123, indPos));
                DateTime dt;
                if (DateTime.TryParse(strDate, out dt))
                {
                    // The qualifier goes to x 30 and the date to x 36, 39 and 42 on row 33, inside
                    // box 15.
                    DrawString(ClaimItem.Value(122, indPos).StringValue, 30.0F, 33.0F);
                    DrawString(dt.ToString("MM"), 36.0F, 33.0F);
                    DrawString(dt.ToString("dd"), 39.0F, 33.0F);
                    DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 42.0F, 33.0F);
                }
            }
            else
            {
                // For automatic date input on update if Box 15 not given
                // Perhaps there is better CMS-defined order of precedence, but I don't know
                string strDate15Codes = "454 304 453 455 471 090 091 444";
                // Only the first matching qualifier is printed. The break stops after it even when
                // its date fails to parse.
                for (int i = 1, count = ClaimItem.Field(122).count; i <= count; i++)
                {
                    // This is a substring test on the space-separated list, so an empty qualifier
                    // also matches.
                    if (strDate15Codes.Contains(ClaimItem.Value(122, i).StringValue))
                    {
                        strDate = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i));
                        DateTime dt;
                        if (DateTime.TryParse(strDate, out dt))
                        {
                            DrawString(ClaimItem.Value(122, i).StringValue, 30.0F, 33.0F);
                            DrawString(dt.ToString("MM"), 36.0F, 33.0F);
                            DrawString(dt.ToString("dd"), 39.0F, 33.0F);
                            DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 42.0F, 33.0F);
                        }
                        break;
                    }
                }
            }

            // Box 15 is preserved for prior compatibility with CMS-1500 in case
            // CMS would allow to submits several dates of this type.
            // See box 16.0 and 17a. - box 16.0 is now used

            // Box 16
            strDate = "";
            // Qualifier 314 takes precedence over the separate FROM/TO qualifiers. Each half of
            // the range is parsed separately, so one bad half leaves only that side blank.
            if (ClaimItem.Field(122).Locate("314", out indPos, "AL"))       // disability dates
            {
                strDate = StringFunc.DateFormat(ClaimItem.Value(124, indPos).StringValue, ClaimItem.Value(123, indPos).StringValue);
                DateTime dt;
                // The disability entry carries a date range. Range part 1 fills FROM and part 2
                // fills TO.
                if (DateTime.TryParse(StringFunc.Range(strDate, 1), out dt))
                {
                    DrawString(dt.ToString("MM"), 53.0F, 33.0F);
                    DrawString(dt.ToString("dd"), 56.0F, 33.0F);
                    DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 59.0F, 33.0F);
                }
                if (DateTime.TryParse(StringFunc.Range(strDate, 2), out dt))
                {
                    DrawString(dt.ToString("MM"), 67.0F, 33.0F);
                    DrawString(dt.ToString("dd"), 70.0F, 33.0F);
                    DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 73.0F, 33.0F);
                }
            }
            else
            {
                strDate = "";
                // Without a 314 range, FROM and TO are searched for separately by their own
                // qualifier pairs.
                if (ClaimItem.Field(122).Locate("297", out indPos, "AL") || ClaimItem.Field(122).Locate("360", out indPos, "AL"))      // from date
                {
                    strDate = StringFunc.DateFormat(ClaimItem.Value(124, indPos).StringValue, ClaimItem.Value(123, indPos));
                    DateTime dt;
                    if (DateTime.TryParse(strDate, out dt))
                    {
                        DrawString(dt.ToString("MM"), 53.0F, 33.0F);
                        DrawString(dt.ToString("dd"), 56.0F, 33.0F);
                        DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 59.0F, 33.0F);
                    }
                }
                strDate = "";
                if (ClaimItem.Field(122).Locate("296", out indPos, "AL") || ClaimItem.Field(122).Locate("361", out indPos, "AL"))      // to date
                {
                    strDate = StringFunc.DateFormat(ClaimItem.Value(124, indPos).StringValue, ClaimItem.Value(123, indPos));
                    DateTime dt;
                    if (DateTime.TryParse(strDate, out dt))
                    {
                        DrawString(dt.ToString("MM"), 67.0F, 33.0F);
                        DrawString(dt.ToString("dd"), 70.0F, 33.0F);
                        DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 73.0F, 33.0F);
                    }
                }
            }

            // Box 17
            if (ClaimItem.Value(220, 1).Locate("DN", out indPos, "AL") || ClaimItem.Value(220, 1).Locate("P3", out indPos, "AL")
                || ClaimItem.Value(220, 1).Locate("DK", out indPos, "AL") || ClaimItem.Value(220, 1).Locate("DQ", out indPos, "AL"))     // ReferringLast
            {
                DrawString(ClaimItem.SubValue(220, 1, indPos).StringValue, 0.0F, 35.0F);    // DN/P3/DK/DQ
                strDate = (ClaimItem.TextValue(221, 1, indPos, 2).StringValue    // First
                    + " " + ClaimItem.TextValue(221, 1, indPos, 3).StringValue
                    + " " + ClaimItem.TextValue(221, 1, indPos, 4).StringValue
                    + " " + ClaimItem.TextValue(221, 1, indPos, 6).StringValue).Trim(' ', ',');
                DrawString(StringFunc.TrimString(strDate, 24), 3.0F, 35.0F);

                // With a non-empty part 8, qualifier XX puts the NPI at x 31 on row 35 (17b) and
                // an optional other ID from 227/228 on row 34. Any other qualifier prints part 7
                // and part 8 as the other ID on row 34. Without part 8 only 227/228 are used.
                if (!String.IsNullOrEmpty(ClaimItem.TextValue(221, 1, indPos, 8).StringValue))       // NPI
                {

                    if (ClaimItem.TextValue(221, 1, indPos, 7).StringValue == "XX")
                    {
                        DrawString(ClaimItem.TextValue(221, 1, indPos, 8).StringValue, 31.0F, 35.0F);
                        if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, indPos, 1).StringValue))
                        {
                            DrawString(ClaimItem.TextValue(227, 1, indPos, 1).StringValue, 28.8F, 34.0F);
                            DrawString(ClaimItem.TextValue(228, 1, indPos, 1).StringValue, 31.0F, 34.0F);
                        }
                    }
                    else
                    {
                        DrawString(ClaimItem.TextValue(221, 1, indPos, 7).StringValue, 28.8F, 34.0F);
                        DrawString(ClaimItem.TextValue(221, 1, indPos, 8).StringValue, 31.0F, 34.0F);
                    }
                }
                else if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, indPos, 1).StringValue))       // OTHER ID
                {
                    DrawString(ClaimItem.TextValue(227, 1, indPos, 1).StringValue, 28.8F, 34.0F);
                    DrawString(ClaimItem.TextValue(228, 1, indPos, 1).StringValue, 31.0F, 34.0F);
                }
            }

            // Box 17a.
            // Where the field is marked for glasses or contact lens prescription
            // this is expected to be IDQUAL 4u; these terminologies are saved to
            // DB to deal with CMS-1500 additions
            if (ClaimItem.Field(122).Locate("435", out indPos, "AL"))   // Glasses code
            {
                // The date lands at x 53, 56 and 59 on row 35, the FROM half of the box 18 date
                // row.
                strDate = StringFunc.DateFormat(ClaimItem.Value(124, indPos).StringValue, ClaimItem.Value(123, indPos).StringValue);
                DateTime dt;
                if (DateTime.TryParse(strDate, out dt))
                {
                    DrawString(dt.ToString("MM"), 53.0F, 35.0F);
                    DrawString(dt.ToString("dd"), 56.0F, 35.0F);
                    DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 59.0F, 35.0F);
                }
            }

            // Box 18
            if (ClaimItem.Field(122).Locate("096", out indPos, "AL"))       // hospitalization date
            {
                // Qualifier 096 fills the TO half of row 35, at x 67, 70 and 73.
                strDate = StringFunc.DateFormat(ClaimItem.Value(124, indPos).StringValue, ClaimItem.Value(123, indPos).StringValue);
                DateTime dt;
                if (DateTime.TryParse(strDate, out dt))
                {
                    DrawString(dt.ToString("MM"), 67.0F, 35.0F);
                    DrawString(dt.ToString("dd"), 70.0F, 35.0F);
                    DrawString(dt.ToString(useYYYY ? "yyyy" : "yy"), 73.0F, 35.0F);
                }
            }

            // Box 19 (PWK* & NTE*)
            if (!string.IsNullOrEmpty(ClaimItem.Field(136)) || !string.IsNullOrEmpty(ClaimItem.Field(128)))
            {
                // k counts the NTE entries (field 136), j the PWK entries (field 128), and l is
                // the next NTE index to add. With j = 2 and k = 3 the text becomes PWK1, NTE1,
                // NTE2, NTE3, PWK2, each separated by three spaces.
                int i, l = 1, r, k = ClaimItem.Count(new int[] { 136 }), j = ClaimItem.Count(new int[] { 128 });
                string Box19Text = string.Empty;
                for (r = 1; r <= j; r++)
                {
                    // The PWK cell joins subvalues 1, 2 and 6 of the entry directly after "PWK",
                    // with no separators.
                    string PWKCell = string.Format("PWK{0}{1}{2}", ClaimItem.SubValue(128, r, 1), ClaimItem.SubValue(128, r, 2), ClaimItem.SubValue(128, r, 6));
                    Box19Text = string.IsNullOrWhiteSpace(Box19Text) ? PWKCell : Box19Text + "   " + PWKCell;
                    // Notes are consumed only on the first PWK pass. After it, l is set past the
                    // last note, so later PWK entries add no notes. When there are no PWK entries,
                    // the loop after this one prints every note instead.
                    for (i = l; i <= k; i++)
                    {
                        string NTECell = "NTE" + ClaimItem.Value(136, i).StringValue.Replace(Unidata.SVM, " ");
                        Box19Text = string.IsNullOrWhiteSpace(Box19Text) ? NTECell : Box19Text + "   " + NTECell;
                    }
                    l = i;
                }
                // This only runs when the PWK loop never executed (j is 0), because after any PWK
                // pass l is already k + 1.
                for (int NTEIndex = l; NTEIndex <= k; NTEIndex++) // if NT field exists without PWK
                {
                    string NTECell = "NTE" + ClaimItem.Value(136, NTEIndex).StringValue.Replace(Unidata.SVM, " ");
                    Box19Text = string.IsNullOrWhiteSpace(Box19Text) ? NTECell : Box19Text + "   " + NTECell;
                }
                if (!string.IsNullOrWhiteSpace(Box19Text))
                {
                    float x = 1F;    // as in details
                    float y = 36.8F;  // box 19
                    // The combined PWK and NTE text is cut to 60 characters to fit the single line
                    // of box 19. Entries beyond that are silently dropped.
                    DrawString(StringFunc.TrimString(Box19Text, 60), _smallDataFont, x, y, 0F);
                }
            }

            // Box 20
            CheckedBox(_independantLabFlag ? 51 : 56, 37F);

            if (!string.IsNullOrEmpty(ClaimItem.Field(327).StringValue))
            {
                // The line amounts are summed as whole integers and formatted with MR2 afterwards,
                // so they are expected to be stored in cents. A value that does not parse as an
                // integer makes Convert.ToInt64 throw.
                long suml = 0;
                // Empty values are skipped. The count is read again on every pass of the loop.
                for (int i = 1; i <= ClaimItem.Count(new int[] { 327 }); i++)
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Value(327, i).StringValue))
                        suml += Convert.ToInt64(ClaimItem.Value(327, i).StringValue);
                }

                double amount;
                // MR2 places two implied decimals. For example, a sum of 12345 becomes 123.45
                // before it is printed in currency format.
                if (double.TryParse(DynamicArray.OconvStr(suml.ToString(StringFunc.EngCulture), "MR2"), out amount))
                    DrawString(amount.ToString("C2", this.sumFormatInfo), NumRectangle(61F, 37F, 9F, 1F), this.formatNum);
            }

            //Box 21
            string boxValue = ClaimItem.Value(180, 1).StringValue.Replace(".", "");
            if (!string.IsNullOrEmpty(boxValue))
            {
                string icdi;
                string fieldForCode = ClaimItem.Value(180, 3).StringValue;
                // A blank code type defaults to ICD indicator 9. A code type containing "A"
                // selects indicator 0.
                if (string.IsNullOrEmpty(fieldForCode))
                    icdi = "9";
                else if (fieldForCode.Contains("A"))
                    icdi = "0";
                else
                    icdi = "9";

                this.DrawString(icdi, 41.1F, 37.9F);
                this.DrawString(boxValue, 2.1F, 38.9F);
            }


            // The first diagnosis sits in row A, taken from field 180, so the 184 entries fill B
            // through L. The row guards depend on this offset.
            int countVal = ClaimItem.Field(184).count;
            // A count above 0 prints entries 1–3 in B–D, above 3 entries 4–7 in E–H, and above 7
            // entries 8–11 in I–L. With a count of 5, B–H are drawn and entries 6 and 7 print
            // empty. At most eleven entries from field 184 appear.
            if (countVal > 0)
            {
                DrawString(ClaimItem.SubValue(184, 1, 1).StringValue.Replace(".", ""), 15.1F, 38.9F);
                DrawString(ClaimItem.SubValue(184, 2, 1).StringValue.Replace(".", ""), 28.1F, 38.9F);
                DrawString(ClaimItem.SubValue(184, 3, 1).StringValue.Replace(".", ""), 41.1F, 38.9F);
            }
            if (countVal > 3)       // show 4th box 21 row from top
            {
                DrawString(ClaimItem.SubValue(184, 4, 1).StringValue.Replace(".", ""), 2.1F, 39.9F);
                DrawString(ClaimItem.SubValue(184, 5, 1).StringValue.Replace(".", ""), 15.1F, 39.9F);
                DrawString(ClaimItem.SubValue(184, 6, 1).StringValue.Replace(".", ""), 28.1F, 39.9F);
                DrawString(ClaimItem.SubValue(184, 7, 1).StringValue.Replace(".", ""), 41.1F, 39.9F);
            }
            if (countVal > 7)       // show 3rd box 21 row from top
            {
                DrawString(ClaimItem.SubValue(184, 8, 1).StringValue.Replace(".", ""), 2.1F, 40.9F);
                DrawString(ClaimItem.SubValue(184, 9, 1).StringValue.Replace(".", ""), 15.1F, 40.9F);
                DrawString(ClaimItem.SubValue(184, 10, 1).StringValue.Replace(".", ""), 28.1F, 40.9F);
                DrawString(ClaimItem.SubValue(184, 11, 1).StringValue.Replace(".", ""), 41.1F, 40.9F);
            }

            string ClaimFiling = ClaimItem.Value(112, 3).StringValue;
            // Resubmission code and original reference are printed only for a replacement or a
            // void.
            if (ClaimFiling == "7" || ClaimFiling == "8")   // 7-Replacement, 8-Void
            {
                DrawString(ClaimFiling, 50.5F, 39.0F);
                if (ClaimItem.Field(134).Locate("F8", out indPos, "AL"))
                {
                    strDate = ClaimItem.Value(135, indPos).StringValue;
                    // The original reference is the field 135 value paired with F8 in field 134,
                    // cut to 18 characters.
                    DrawString(StringFunc.TrimString(strDate, 18), 61.0F, 39.0F);   // taken from standard ClaimData.ORIGCLAIM (Original Refer. Number)
                }
            }


            //Box 23
            if (ClaimItem.Field(134).Locate("G1", out indPos, "AL") || ClaimItem.Field(134).Locate("X4", out indPos, "AL"))
                DrawString(ClaimItem.Value(135, indPos).StringValue, _dataFont, 49.0F, 41.0F);
        }

        /// <summary>
        /// Marks a box by drawing an X in the fixed-width data font at the given cell position. It
        /// is protected, so derived forms can mark boxes the same way.
        /// </summary>
        protected void CheckedBox(float x, float y)
        {
            DrawString("X", _dataFont, x, y, 0F);
        }

        /// <summary>
        /// Fills boxes 1–13 and the left part of box 12/13 text. Every mark uses a coordinate drawn
        /// by PaintBoxes1_13, and ProgramCode and the x/y locals are reused for unrelated boxes as
        /// the method goes on.
        /// </summary>
        private void FillBoxes1_13(DynamicArray ClaimItem)
        {
            // Box 1 a - insured ID
            float box1XPos = 9f;
            string ProgramCode = ClaimItem.Value(53, 1).StringValue; // Terminology updated to 005010X222A1
            // Program code field 53 picks one box 1 mark: MB at x 0, MC at 7, CH at 14, VA at 23,
            // and the four group codes at 30. Every other value, empty included, marks OTHER at
            // 44, so exactly one mark is always made here.
            switch (ProgramCode)
            {
                case "MB":
                    box1XPos = 0F;
                    break;
                case "MC":
                    box1XPos = 7F;
                    break;
                case "CH":
                    box1XPos = 14F;
                    break;
                case "VA":
                    box1XPos = 23F;
                    break;
                case "09":
                case "BL":
                case "CI":
                case "HM":
                    box1XPos = 30F;
                    break;
                default:
                    box1XPos = 44F;
                    break;
            }
            CheckedBox(box1XPos, 9F);

            // Field 137 can add a second box 1 mark: "41" at x 38 and "12" at x 30.
            ProgramCode = ClaimItem.Value(137, 1).StringValue;
            switch (ProgramCode)
            {
                case "41":
                    CheckedBox(38F, 9F);
                    break;
                case "12":
                    CheckedBox(30F, 9F);
                    break;
            }
            // The insured ID, value 65.1 cut to 30 characters, goes into box 1a at x 49 on row 9.
            DrawString(StringFunc.TrimString(ClaimItem.Value(65, 1).StringValue, 30), 49F, 9F);

            // The patient name joins parts 90–93 and is cut to 28 characters for box 2.
            string test = (ClaimItem.Value(90, 1).StringValue
                + " " + ClaimItem.Value(91, 1).StringValue + " "
                + ClaimItem.Value(92, 1).StringValue
                + " " + ClaimItem.Value(93, 1).StringValue).Trim();
            if (test.Trim() == ",")
                test = "";
            DrawString(StringFunc.TrimString(test, 28), 0F, 11F);

            // Box 3 - Patient birth date
            DateTime myDate;
            // Value 102.1 is converted with D4/ and parsed. If it does not parse, box 3 stays
            // empty.
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", new int[] { 102, 1 }), out myDate))
            {
                DrawString(myDate.ToString("MM"), 30F, 11F);
                DrawString(myDate.ToString("dd"), 33F, 11F);
                DrawString(myDate.ToString(useYYYY ? "yyyy" : "yy"), 36F, 11F);
            }

            // Box 3 - Patient sex
            float xSexCheckBox = 11F;
            ProgramCode = ClaimItem.Field(103).StringValue;
            switch (ProgramCode)
            {
                case "M":
                    CheckedBox(41F, xSexCheckBox);
                    break;
                case "F":
                    CheckedBox(46F, xSexCheckBox);
                    break;
            }

            // Repetition 1 of fields 60–63 is the insured shown in box 4. Repetition 2 of the same
            // fields fills box 9 and decides box 11d.
            test = (ClaimItem.Value(60, 1).StringValue
                + " " + ClaimItem.Value(61, 1).StringValue + " "
                + ClaimItem.Value(62, 1).StringValue
                + " " + ClaimItem.Value(63, 1).StringValue).Trim();
            if (test.Trim() == ",")
                test = "";
            DrawString(StringFunc.TrimString(test, 30), 49F, 11F);

            // The patient address in field 96 has its value marks joined by spaces and is cut to
            // 28 characters. The insured address in value 66.1 has its subvalue marks joined and
            // is cut to 30.
            string AllLines = ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " ");
            DrawString(StringFunc.TrimString(AllLines, 28), 0F, 13F);
            AllLines = ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " ");
            DrawString(StringFunc.TrimString(AllLines, 30), 49F, 13F);

            // Field 54 picks the relationship mark: "18" Self at 32, "01" Spouse at 37, "19" Child
            // at 41. Any other value marks Other at 46, so one box is always marked.
            ProgramCode = ClaimItem.Value(54, 1).StringValue;
            switch (ProgramCode)
            {
                case "18":
                    box1XPos = 32F;
                    break;
                case "01":
                    box1XPos = 37F;
                    break;
                case "19":
                    box1XPos = 41F;
                    break;
                default:
                    box1XPos = 46F;
                    break;
            }
            this.CheckedBox(box1XPos, 13F);

            DrawString(StringFunc.TrimString(ClaimItem.Field(97).StringValue, 25), 0F, 15.0F);      // 97 - address in field 5
            DrawString(StringFunc.TrimString(ClaimItem.Value(67, 1).StringValue, 23), 49F, 15.0F);
            DrawString(ClaimItem.Field(98).StringValue, 25F, 15.0F);     // state
            DrawString(ClaimItem.Value(68, 1).StringValue, 73F, 15.0F);  // zip


            // Box 5 address
            // Conf.: using sep fileds 99 and 100 for "Other Insured"
            DrawString(ClaimItem.SubValue(99, 1, 1).StringValue, 0.0F, 17.0F);
            DrawString(ClaimItem.SubValue(69, 1, 1).StringValue, 49F, 17.0F);   // 69 - address in field 7 (for Phone see below)
            // The phone number is stored in the value right after the "TE" qualifier, hence pos +
            // 1.
            if (ClaimItem.Field(104).Locate("TE", out int pos, "AL"))
                DrawString(HIPAAUtilities.StringFunc.Phone(ClaimItem.Value(104, pos + 1).StringValue), 12.0F, 17.0F);

            if (ClaimItem.Field(59).Locate("TE", out pos, "AL"))
                DrawString(HIPAAUtilities.StringFunc.Phone(ClaimItem.Value(59, pos + 1).StringValue), 62.0F, 17.0F);

            // 4 rows on right to other claim id  ==============

            // other insured address               
            test = (ClaimItem.Value(60, 2).StringValue
                + " " + ClaimItem.Value(61, 2).StringValue + " "
                + ClaimItem.Value(62, 2).StringValue
                + " " + ClaimItem.Value(63, 2).StringValue).Trim();
            if (test.Trim() == ",")
                test = "";

            DrawString(StringFunc.TrimString(test, 28), 0F, 19.0F);    // COB - not yyet populated
            DrawString(StringFunc.TrimString(ClaimItem.Value(51, 2).StringValue + " " + ClaimItem.Value(65, 2).StringValue, 28), 0F, 21.0F);
            string strTest = ClaimItem.Value(52, 2).StringValue; // has different length from segment 02 NM1IL
            if (String.IsNullOrEmpty(strTest))
                strTest = ClaimItem.Value(80, 2).StringValue;
            
            DrawString(StringFunc.TrimString(strTest, 28), 0F, 27F);    // COB

            // determinr employment, accident, other accident 
            bool boxAuto = false;
            bool boxEmpl = false;
            bool boxOther = false;
            xSexCheckBox = 34F;
            // Each EM, AA or OA code in field 118 marks YES at x 34 on rows 21, 23 and 25
            // respectively, and records that the question was answered.
            for (int j = 1; j <= ClaimItem.Count(new int[] { 118 }); j++)
            {
                ProgramCode = ClaimItem.Value(118, j).StringValue;
                switch (ProgramCode)
                {
                    case "EM":
                        CheckedBox(xSexCheckBox, 21F);
                        boxEmpl = true;
                        break;
                    case "AA":
                        CheckedBox(xSexCheckBox, 23F);
                        boxAuto = true;
                        break;
                    case "OA":
                        CheckedBox(xSexCheckBox, 25F);
                        boxOther = true;
                        break;
                }
            }

            // The NO box is checked for every condition question the claim does not mark YES.
            xSexCheckBox = 40F; // 37 + 3
            if (!boxEmpl)
                CheckedBox(xSexCheckBox, 21F);
            if (!boxAuto)
                CheckedBox(xSexCheckBox, 23F);
            if (!boxOther)
                CheckedBox(xSexCheckBox, 25F);

            // Value 118.4 is printed in the accident-state bracket at x 44 whether or not an AA
            // code was found.
            this.DrawString(ClaimItem.Value(118, 4).StringValue, 44F, 23f);  // State
            // Field 196, with value marks joined by spaces, goes into box 10d at x 29 on row 27.
            if (!string.IsNullOrWhiteSpace(ClaimItem.Field(196).StringValue))       // field is taken by sequncing explaination
                DrawString(ClaimItem.Field(196).StringValue.Replace(Unidata.VM, " "), 29F, 27F);                     // 10d.

            // Box 11 - Ins group number
            string ins = ClaimItem.Value(51, 1).StringValue;
            if (string.IsNullOrEmpty(ins))
                ins = ClaimItem.Value(52, 1).StringValue;
            DrawString(StringFunc.TrimString(ins, 30), 49F, 19F);

            // Box 11 a - Ins dob
            float xSexCheckBox2 = 21F;
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", new int[] { 70, 1 }), out myDate))
            {
                DrawString(myDate.ToString("MM"), 52F, xSexCheckBox2);
                DrawString(myDate.ToString("dd"), 55F, xSexCheckBox2);
                DrawString(myDate.ToString(useYYYY ? "yyyy" : "yy"), 58F, xSexCheckBox2);
            }

            // Box 11 a - Ins sex
            ProgramCode = ClaimItem.Value(71, 1).StringValue;
            switch (ProgramCode)
            {
                case "M":
                    CheckedBox(67F, xSexCheckBox2);
                    break;
                case "F":
                    CheckedBox(74F, xSexCheckBox2);
                    break;
            }

            // The Y4 entry of field 100 gives the box 11b qualifier at x 49 and its value from
            // field 101 at x 51, both on row 23.
            if (ClaimItem.Value(100, 1).Locate("Y4", out int insPos, "AL"))
            {
                DrawString(ClaimItem.SubValue(100, 1, insPos).StringValue, 49F, xSexCheckBox2 + 2.0F);
                DrawString(ClaimItem.SubValue(101, 1, insPos).StringValue, 49F + 2F, xSexCheckBox2 + 2.0F);
            }

            // Box 11 c - Insurance plan name
            strTest = ClaimItem.Value(52, 1).StringValue;
            if (string.IsNullOrEmpty(strTest))
                strTest = ClaimItem.Value(80, 1).StringValue;

            
            DrawString(StringFunc.TrimString(strTest, 30), 49F, 25F);
            
            // Box 9 lines 24 - 26, name, dob, sex
            xSexCheckBox2 = 27.0F;
            // Box 11d is YES when a second insured's name exists.
            CheckedBox(string.IsNullOrEmpty(ClaimItem.Value(60, 2).StringValue) ? 56 : 51, xSexCheckBox2);

            // Box 12 - Signature Source.
            strTest = ClaimItem.Value(117, 1).StringValue;

            // Codes C, M, S and P are replaced by text. Any other code is printed as stored on the
            // SIGNED line of box 12, cut to 27 characters.
            switch (strTest)
            {
                // Only code "B" also writes the signed text into box 13.
                case "B":
                    strTest = "Signed Forms on File";
                    DrawString(strTest, 55F, 30F);
                    break;
                case "C":
                case "M":
                case "S":
                    strTest = "Signed Forms on File";
                    break;
                case "P":
                    strTest = "Signature generated By Provider";
                    break;
            }
            this.DrawString(StringFunc.TrimString(strTest, 27), 6.0F, 31.0F);

            ProgramCode = ClaimItem.Value(116, 1).StringValue;
            // The release-of-information code becomes text on row 30 of box 12, cut to 47
            // characters. Unknown codes give an empty line.
            switch (ProgramCode)
            {
                case "A":
                    strTest = "Release of Information on File";
                    break;
                case "I":
                    strTest = "Informed Consent to Release Information";
                    break;
                case "M":
                    strTest = "Limited or Restricted Ability";
                    break;
                case "N":
                    strTest = "No, Provider is Not Allowed to Release Data";
                    break;
                case "O":
                    strTest = "On file at Payor or at Plan Sponsor";
                    break;
                case "Y":
                    strTest = "Signature on File";
                    break;
                default:
                    strTest = "";
                    break;
            }
            DrawString(StringFunc.TrimString(strTest, 47), 2F, 30F);

            string strTest1 = "";
            ProgramCode = ClaimItem.Value(115, 1).StringValue;
            // For "N", "No, " goes on row 30 and the reason on row 31 of box 13. For "Y", the
            // signature text goes on row 31. For any other code, row 30 gets an empty string and
            // row 31 stays empty.
            switch (ProgramCode)
            {
                case "Y":
                    strTest1 = "Signature on File";
                    break;
                case "N":
                    strTest = "No, ";
                    strTest1 = "Benefits are not assigned";
                    break;
                default:
                    strTest = "";
                    break;
            }
            // For "Y" strTest still holds the release text, which differs from strTest1 and is
            // therefore drawn again in box 13. For an unknown code strTest is blank.
            if (strTest != strTest1)
                DrawString(strTest, 55F, 30F);
            DrawString(strTest1, 55F, 31F);
        }

        /// <summary>
        /// Writes the header strip: the create date formatted with YearFormat, the value beside the
        /// sender label, up to four kinds of reference number and, unless RemoveHeader is set, the
        /// name and address block from fields 80–86.
        /// </summary>
        private void FillHeader(DynamicArray ClaimItem)
        {
            // The create date uses the YearFormat chosen in PrepareToPrint, so it follows the
            // UseYYYY setting like the other dates.
            DrawString(ClaimItem.Oconv(YearFormat, new int[] { 3, 1 }), _smallDataFont, 9F, 3F);  // Create date
            DrawString(ClaimItem.Value(1, 1).StringValue, _smallDataFont, 55F, 2F);

            float ypos = 2f;
            // Each recognised qualifier in field 134 takes a label and its field 135 value on its
            // own line. Lines step down 0.75 rows from row 2, so with D9 and X4 present they print
            // on rows 2 and 2.75.
            for (int i = 1; i <= ClaimItem.Count(new int[] { 134 }); i++)
            {
                string fileClaim;
                switch (ClaimItem.Value(134, i).StringValue)
                {
                    case "D9":
                        fileClaim = "Clearing House ID:";
                        break;
                    case "9C":
                        fileClaim = "Adj. Repriced Claim No:";
                        break;
                    case "9A":
                        fileClaim = "Repricer's Claim No:";
                        break;
                    case "X4":
                        fileClaim = "CLIA Number:";
                        break;
                    default:
                        // Qualifiers other than the four listed are skipped, so they do not use up
                        // a header line.
                        continue;
                }
                DrawLabel(fileClaim, 20.0F, ypos, TextVPosition.Center, 0.5F);

                DrawString(ClaimItem.Value(135, i).StringValue, _smallDataFont, 29f, ypos);
                ypos += 0.75f;
            }


            // Fields 80, 83 and 84–86 print at x 41 on rows 4, 5 and 6 in the small data font.
            int xData = 41;
            if (!reg.BooleanValue("RemoveHeader"))
            {
                // Box 7 insured
                DrawString(ClaimItem.Value(80, 1).StringValue, _smallDataFont, xData, 4F);              // "Group name"
                DrawString(ClaimItem.Value(83, 1).StringValue.Replace(Unidata.SVM, " "), _smallDataFont, xData, 5F);    // address
                DrawString((ClaimItem.Value(84, 1).StringValue + " " + ClaimItem.Value(85, 1).StringValue + " "
                    + ClaimItem.Value(86, 1).StringValue).Trim(' ', ','), _smallDataFont, xData, 6F);   // city state zip
            }
        }

        /// <summary>
        /// Writes a provider block: name on row 59, address on row 60, city line on row 61, and NPI
        /// and other ID on row 62. For box 33 (posX 49) the NPI lands at x 50 and the other ID at x
        /// 61, inside the a and b strips. For box 32 (posX 22) they land at x 23 and 34.
        /// </summary>
        private void ShowProvider(string name, string address, string csz, string NPI, string OtherID, int posX, int boxWidth)
        {
            // Each line is cut to the box width in characters. The city-state-zip line is not cut.
            if (name.Length > boxWidth)
                name = name.Substring(0, boxWidth);
            DrawString(name, posX, 59);

            if (address.Length > boxWidth)
                address = address.Substring(0, boxWidth);
            DrawString(address, posX, 60);

            DrawString(csz, posX, 61);

            if (!string.IsNullOrEmpty(NPI))
                DrawString(NPI, posX + 1, 62);

            if (!string.IsNullOrEmpty(OtherID))
                DrawString(OtherID, posX + 12, 62);
        }

        /// <summary>
        /// Fills one service line. detailNumber is 1-based, and _strRendering must already be set
        /// by WriteHeader. The shaded upper half (yPosNo) holds the line number, extra text and the
        /// other ID. The lower half (yPos) holds dates, codes, charges and the NPI.
        /// </summary>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string strTest;
            int pos;

            // Each detail line takes two grid rows starting at row 45.1, and the modulo restarts
            // the row at the top of every page. With LinesPerPage of 6, detail 7 lands back on
            // 45.1 and detail 8 on 47.1.
            float yPos = 45.1F + ((detailNumber - 1) % LinesPerPage) * 2;
            // The upper shaded half is one row above. For detail 1 this is row 44.1.
            float yPosNo = yPos - 1F;

            // Set when any line-level "82" entry is found. It then stops the claim-level provider
            // fallback below.
            bool oneRenderingIfMedCalNDC = false;
            // The line number is drawn right-aligned in a rectangle just left of the form at x =
            // -2.
            DrawString(detailNumber.ToString(StringFunc.EngCulture), this.HeaderFont, new RectangleF(-2, yPosNo, 2, 2), this.formatNum);
            bool strMediCal = reg.BooleanValue("MediCalNDC");
            bool printNTEinCMS = reg.BooleanValue("PrintNTEinCMS");
            bool printProcDescCMS = reg.BooleanValue("PrintProcDescCMS");

            // box-24
            string procDescription = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
            string otherDescription = "";
            // Shared by the ADD text and the procedure description, from x 33 and 40 cells wide on
            // the upper row. The description is only tried when no ADD text was printed.
            var rect24j = new RectangleF(33, yPosNo, 40F, 1);

            // print DIS for ADA
            if (printNTEinCMS)
            {
                // The loop stops at the first ADD entry and takes its part 2 as the text.
                for (int i = 1; i <= ClaimItem.Value(345, detailNumber).count; i++)
                {
                    if (ClaimItem.TextValue(345, detailNumber, i, 1).StringValue == "ADD")
                    {
                        if (!string.IsNullOrEmpty(otherDescription))
                            otherDescription += "; ";
                        otherDescription += ClaimItem.TextValue(345, detailNumber, i, 2).StringValue;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(otherDescription))
                    DrawString(otherDescription, rect24j, this.formatText);
            }
            if (printProcDescCMS && string.IsNullOrEmpty(otherDescription))
            {
                // The code lookup runs only when the database is licensed. A result equal to the
                // code itself is treated as no description.
                if (string.IsNullOrEmpty(procDescription) && Program.License.DatabaseIsLicensed)
                {
                    string test = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
                    if (!string.IsNullOrEmpty(test))
                    {
                        procDescription = DatabaseWrapper.CodeLookup(test);
                        if (procDescription == test)
                            procDescription = "";
                    }
                }
                if (!string.IsNullOrEmpty(procDescription))
                    DrawString(procDescription.Length > 30 ? procDescription.Substring(0, 30) : procDescription, rect24j, this.formatText);
            }

            // NDC printing
            if (strMediCal && !string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
            {
                string strNDC = ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue + ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue;
                DrawString(strNDC.Length > 17 ? strNDC.Substring(0, 17) : strNDC, 0, yPosNo);

                if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
                {
                    strNDC = ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue + " " + StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue);
                    var rr = new RectangleF(30, yPosNo + 0.1F, 3.0F, 1F);
                    DrawString(strNDC.Length > 12 ? strNDC.Substring(0, 12) : strNDC, rr, this.formatNum);
                }
            }


            // box 24a - service dates
            if (ClaimItem.Value(306, detailNumber).Locate("472", out pos, "AL"))
            {
                strTest = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, pos).StringValue,
                    ClaimItem.SubValue(307, detailNumber, pos).StringValue), 1);
                DateTime dt;
                if (DateTime.TryParse(strTest, StringFunc.EngCulture,
                    System.Globalization.DateTimeStyles.AllowWhiteSpaces, out dt))
                {
                    DrawString(dt.ToString("MM"), 0.0F, yPos);
                    DrawString(dt.ToString("dd"), 3.0F, yPos);
                    DrawString(dt.ToString("yy"), 6.0F, yPos);
                }
                strTest = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, pos).StringValue,
                    ClaimItem.SubValue(307, detailNumber, pos).StringValue), 2);
                if (DateTime.TryParse(strTest, StringFunc.EngCulture,
                    System.Globalization.DateTimeStyles.AllowWhiteSpaces, out dt))
                {
                    DrawString(dt.ToString("MM"), 9.0F, yPos);
                    DrawString(dt.ToString("dd"), 12.0F, yPos);
                    DrawString(dt.ToString("yy"), 15.0F, yPos);
                }
            }

            // box 24b - place of service
            strTest = ClaimItem.Value(296, detailNumber).StringValue;
            // An empty line place of service falls back to the claim-level value.
            if (string.IsNullOrEmpty(strTest))
                strTest = ClaimItem.Value(112, 1).StringValue;
            DrawString(strTest, 18.0F, yPos);

            // 24c EMG
            DrawString(ClaimItem.Value(294, detailNumber).StringValue, 21F, yPos);

            // 24d - Procedure code
            strTest = ClaimItem.SubValue(298, detailNumber, 2).StringValue; // procedure code
            // The procedure code is cut to 24 characters. Modifiers from subvalues 3–6 fill the
            // four slots at x 32, 35, 38 and 41.
            if (strTest.Length > 24)
                strTest = strTest.Substring(0, 24);
            DrawString(strTest, 24.0F, yPos);

            // modifiers - field 24d
            DrawString(ClaimItem.SubValue(298, detailNumber, 3).StringValue, 32F, yPos);
            DrawString(ClaimItem.SubValue(298, detailNumber, 4).StringValue, 35F, yPos);
            DrawString(ClaimItem.SubValue(298, detailNumber, 5).StringValue, 38F, yPos);
            DrawString(ClaimItem.SubValue(298, detailNumber, 6).StringValue, 41F, yPos);

            // 24e - diagnosis code
            strTest = "";
            // Diagnosis pointers are numeric positions split on the subvalue mark, and each one
            // maps to a letter by adding 64. For example 1 becomes 'A' and 3 becomes 'C', matching
            // the A–L labels of box 21. Any part that does not parse as an integer is copied
            // through unchanged.
            foreach (string str in ClaimItem.Value(295, detailNumber).StringValue.Split(Unidata.SVM.ToCharArray()))
            {
                int intVal;
                if (int.TryParse(str, out intVal))
                    strTest += Convert.ToChar(64 + intVal);
                else
                    strTest += str;
            }
            DrawString(strTest, 44F, yPos);    // 24e

            // 24f - Charges
            strTest = ClaimItem.Oconv("MR2", new int[] { 299, detailNumber });
            // Charges from field 299 are formatted with MR2, passed through SumWithoutDot and
            // aligned in the F column from x 49, 9.1 cells wide.
            DrawString(this.SumWithoutDot(strTest), new RectangleF(49F, yPos, 9.1F, 1.0F), _formatCharges);

            // 24g
            DrawString(ClaimItem.Value(301, detailNumber).StringValue, 59.5F, yPos);    // 59.5 instead of 60.2
            strTest = ClaimItem.Value(293, detailNumber).StringValue;
            // For field 119 equal to "01", an empty EPSDT flag is shown as "Y".
            if (string.IsNullOrEmpty(strTest) && ClaimItem.Field(119).StringValue == "01")
                strTest = "Y";
            DrawString(strTest, 62F, yPos);  // 24h

            //24i - 24j
            string qualifier = null;
            string providerID = null;
            string description = null;

            // Each field 346 entry is split on the text mark. Part 0 is the entity code, and parts
            // 7 and 8 are the ID qualifier and ID.
            for (int detailIndex = 1, detailNum = ClaimItem.Value(346, detailNumber).count; detailIndex <= detailNum; detailIndex++)
            {
                string[] qualifierValue = ClaimItem.SubValue(346, detailNumber, detailIndex).StringValue.Split(Convert.ToChar(Unidata.TM));
                // A line-level rendering provider, qualifier "82", takes priority. If one is
                // found, the claim-level fallback below is skipped.
                if (qualifierValue[0] == "82")
                {
                    // At least 9 parts are needed because indices 7 and 8 hold the ID qualifier
                    // and the ID.
                    if (qualifierValue.Length >= 9)
                    {
                        // For XX, the variable named qualifier receives the NPI in part 8, drawn
                        // at x 67 on the lower row. providerID and description then come from the
                        // field 351 entry. For other qualifiers, parts 7 and 8 go to the upper
                        // row.
                        if (qualifierValue[7] == "XX")
                        {
                            qualifier = qualifierValue[8];
                            if (!String.IsNullOrEmpty(ClaimItem.TextValue(351, detailNumber, detailIndex, 1).StringValue))
                            {
                                providerID = ClaimItem.SubTextValue(351, detailNumber, detailIndex, 1, 1).StringValue;
                                description = ClaimItem.SubTextValue(351, detailNumber, detailIndex, 1, 2).StringValue;
                            }
                        }
                        else
                        {
                            providerID = qualifierValue[7];
                            description = qualifierValue[8];
                        }
                    }
                    // The flag is set even when the entry has fewer than nine parts. Such an entry
                    // prints nothing but still suppresses the claim-level fallback.
                    oneRenderingIfMedCalNDC = true;
                }
            }
            // The claim-level provider fills 24I/24J only when no line-level "82" entry was found
            // and OnlyDifferentLineProviders is off.
            if (!oneRenderingIfMedCalNDC && !reg.BooleanValue("OnlyDifferentLineProviders"))
            {
                switch (_strRendering)
                {
                    case "Rendering":
                        if (ClaimItem.Value(220, 1).Locate("82", out pos, "AL"))
                        {
                            if (ClaimItem.TextValue(221, 1, pos, 7).StringValue == "XX")    // NPI as qual instead of taxonomy code
                            {
                                qualifier = ClaimItem.TextValue(221, 1, pos, 8).StringValue;
                                // When the rendering entry has no other ID and TaxonomyIn24J is
                                // on, "ZZ" with the taxonomy from part 3 of field 224 is used
                                // instead.
                                bool taxonomyIn24J = reg.BooleanValue("TaxonomyIn24J");
                                if (!string.IsNullOrWhiteSpace(ClaimItem.TextValue(227, 1, pos, 1).StringValue))       // OTHER ID (taxonomy code) - centrally located for providers that have single taxonomy code"
                                {
                                    providerID = ClaimItem.TextValue(227, 1, pos, 1).StringValue;
                                    description = ClaimItem.TextValue(228, 1, pos, 1).StringValue;
                                }
                                else if (taxonomyIn24J && !string.IsNullOrWhiteSpace(ClaimItem.TextValue(224, 1, pos, 3).StringValue))
                                {
                                    providerID = "ZZ";
                                    description = ClaimItem.TextValue(224, 1, pos, 3).StringValue;
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(ClaimItem.TextValue(221, 1, pos, 7).StringValue))
                            {
                                providerID = ClaimItem.TextValue(221, 1, pos, 7).StringValue;
                                description = ClaimItem.TextValue(221, 1, pos, 8).StringValue;
                            }
                        }
                        break;

                    case "Billing":
                        // In Billing mode, qualifier XX in field 22 makes field 23 the NPI, and
                        // the first 28/29 repetition supplies the upper-row ID. Any other
                        // qualifier goes to the upper row itself.
                        if (ClaimItem.Field(22).StringValue == "XX")    // NPI as qual instead of taxonomy
                        {
                            qualifier = ClaimItem.Field(23).StringValue;
                            if (!string.IsNullOrEmpty(ClaimItem.Value(28, 1).StringValue))
                            {
                                // DB-48 - taxonomy code from ND-78
                                providerID = ClaimItem.Value(28, 1).StringValue;
                                description = ClaimItem.Value(29, 1).StringValue;
                            }
                        }
                        else if (!string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
                        {
                            providerID = ClaimItem.Field(22).StringValue;
                            description = ClaimItem.Field(23).StringValue;
                        }
                        break;

                    case "PayTo":        // if there exists qualifer in ND-75 it will prevail
                        // PayTo mode follows the Billing pattern with fields 39/40 for the
                        // qualifier and ID and 45/46 for the upper-row ID.
                        if (ClaimItem.Field(39).StringValue == "XX")    // NPI as qual instead of taxonomy
                        {
                            qualifier = ClaimItem.Field(40).StringValue;
                            if (!string.IsNullOrEmpty(ClaimItem.Value(45, 1).StringValue))
                            {
                                // DIN-14 - taxonomy code from ND-79
                                providerID = ClaimItem.Value(45, 1).StringValue;
                                description = ClaimItem.Value(46, 1).StringValue;
                            }
                        }
                        else if (!string.IsNullOrEmpty(ClaimItem.Field(39).StringValue))
                        {
                            providerID = ClaimItem.Field(39).StringValue;
                            description = ClaimItem.Field(40).StringValue;
                        }
                        break;
                }
            }

            if (!string.IsNullOrEmpty(qualifier))
                DrawString(qualifier, 67F, yPos);
            // The upper-row ID is printed when LeaveBox57Blank is absent or false. The NPI above
            // is printed either way.
            if (!reg.Exists("LeaveBox57Blank") || !reg.BooleanValue("LeaveBox57Blank"))
            {
                if (!string.IsNullOrEmpty(providerID))
                {
                    DrawString(providerID, 64F, yPosNo);
                    DrawString(description, 67F, yPosNo);
                }
            }
        }

        #endregion
        #region Private Attributes

        /// <summary>
        /// Footer font, used only by PaintBottom.
        /// </summary>
        private Font _subheaderFont;
        /// <summary>
        /// Rebuilt by every PrepareToPrint call, which disposes the previous pair first.
        /// </summary>
        private Pen _boldPen, _dashedPen;


        /// <summary>
        /// Chooses the box 20 mark: YES at x 51 when true, NO at x 56 otherwise.
        /// </summary>
        private bool _independantLabFlag;
        private Font _smallDataFont;
        /// <summary>
        /// Copy of formatNum aligned to the top, used for the charges in boxes 24F, 28 and 29.
        /// </summary>
        private StringFormat _formatCharges;
        /// <summary>
        /// Holds "Rendering", "Billing" or "PayTo". It is set in WriteHeader and read by
        /// FillBoxes25_33 and ExtractDetail.
        /// </summary>
        private string _strRendering;

        /// <summary>
        /// "D4/" or "D2/", the Oconv code for the header create date.
        /// </summary>
        private string YearFormat;
        /// <summary>
        /// Chooses four-digit years for the dates in boxes 3, 11a and 14–18.
        /// </summary>
        bool useYYYY;
        #endregion
    }
}
