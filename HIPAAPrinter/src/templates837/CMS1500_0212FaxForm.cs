/*
 * Draws a CMS-1500 (02/12) claim form and fills it from a claim held in a DynamicArray addressed
 * by numbered fields, values and sub-values. PaintForm draws the blank form: header, boxes 1-13,
 * 14-23, the six service-line slots, boxes 25-33 and the footer. The drawing helpers take
 * positions in form cells, not raw units. WriteHeader fills the claim-level boxes and also sets
 * _strRendering. ExtractDetail reads _strRendering for a line that has no rendering provider of
 * its own, so WriteHeader must run for a claim before its lines are written. Constructor flags
 * choose optional content, and totals in boxes 28 and 29 are written only when PageNumber equals
 * MaxPage.
 */
using DynamicArrayNamespace;
using System;
using System.Globalization;
using System.Reflection;
using EmbeddedResourcesHandler;
using HIPAAPrinter.kernel837;
using HIPAAUtilities;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using StringAlignment = System.Drawing.StringAlignment;
using StringFormat = HIPAAPrinter.StringFormat;

namespace HIPAAPrinter.templates837
{
    /// <summary>
    /// Works in a grid of cells about 80 columns wide. Rows 0-8 hold the header, rows 8-63 hold the
    /// numbered boxes, and row 63 holds the footer.
    /// </summary>
    public class CMS1500_0212FaxForm : FaximileForm
    {
        /// <summary>
        /// Used only by PaintBottom for the two footer lines under the bold rule at row 63.
        /// </summary>
        public Font _subheaderFont;
        /// <summary>
        /// Rebuilt on every PrepareToPrint from the current PaintBrush. It draws the heavy rules at
        /// rows 8, 32 and 63.
        /// </summary>
        public Pen _boldPen;
        /// <summary>
        /// Red dashed pen, rebuilt with _boldPen. It divides sub-fields inside one box, such as the
        /// MM/DD/YY parts of a date or the four modifier slots, where a solid line would look like
        /// a box edge.
        /// </summary>
        public Pen _dashedPen;
        /// <summary>
        /// Read only by FillBoxes14_23 for box 20. True marks YES at column 51 and false marks NO
        /// at column 56, so box 20 always gets one mark.
        /// </summary>
        public bool _independantLabFlag;

        /// <summary>
        /// Set only by the constructors. NoCalculatedValues makes box 29 use the stored F5 amount
        /// instead of the totals from Claim.Calculate.
        /// </summary>
        public bool NoCalculatedValues;
        /// <summary>
        /// When true, FillBoxes25_33 skips the pay-to lookup and box 33 always shows the billing
        /// provider.
        /// </summary>
        public bool NoPayToProviderInBox33CMS;
        /// <summary>
        /// Fallbacks for box 32, used only when no facility entry (FA, 77, LI or TL) is found.
        /// CopyBillProvToFacilityCMS is checked before ShowLoctionInBox32CMS, so with both set the
        /// copy wins.
        /// </summary>
        public bool CopyBillProvToFacilityCMS;
        public bool ShowLoctionInBox32CMS;
        /// <summary>
        /// MedicalNDC, ShowNTE and showProcDesc control what ExtractDetail writes in a line's
        /// shaded upper band. NTE text is checked first, and the procedure description is used only
        /// when no NTE text was found.
        /// </summary>
        public bool MedicalNDC;
        public bool ShowNTE;
        public bool showProcDesc;
        /// <summary>
        /// When true, a service line without its own rendering entry leaves 24J empty instead of
        /// falling back to the claim-level provider chosen by _strRendering.
        /// </summary>
        public bool OnlyDifferentLineProviders;

        /// <summary>
        /// Nine-point Courier scaled like the other fonts. It is used for the header data on rows 2
        /// to 6.
        /// </summary>
        public Font _smallDataFont;
        /// <summary>
        /// Copy of the inherited formatNum with top (Near) line alignment. Boxes 24F, 28 and 29 use
        /// it so amounts sit at the top of their one-row rectangles.
        /// </summary>
        public StringFormat _formatCharges;
        /// <summary>
        /// Holds "Rendering", "Billing" or "PayTo" after WriteHeader. FillBoxes25_33 reads it for
        /// box 31 and ExtractDetail reads it for the 24J fallback, so until WriteHeader runs it
        /// holds whatever the previous claim left, or null.
        /// </summary>
        public string _strRendering;

        /// <summary>
        /// Lets the base class supply the drawing surface. Initialize runs before the flags are
        /// stored, which is fine because it reads none of them.
        /// </summary>
        public CMS1500_0212FaxForm(bool indLabFl, PrintColor printColor, bool NoCalculatedValues, bool NoPayToProviderInBox33CMS,
                bool CopyBillProvToFacilityCMS, bool ShowLoctionInBox32CMS, bool MedicalNDC, bool ShowNTE, bool showProcDesc,
                bool OnlyDifferentLineProviders) : base(printColor)
        {
            Initialize(indLabFl);
            this.NoCalculatedValues = NoCalculatedValues;
            this.NoPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
            this.CopyBillProvToFacilityCMS = CopyBillProvToFacilityCMS;
            this.ShowLoctionInBox32CMS = ShowLoctionInBox32CMS;
            this.MedicalNDC = MedicalNDC;
            this.ShowNTE = ShowNTE;
            this.showProcDesc = showProcDesc;
            this.OnlyDifferentLineProviders = OnlyDifferentLineProviders;
        }

        /// <summary>
        /// Same as the other constructor, but passes the caller's image gr to the base, so the form
        /// is drawn onto that image.
        /// </summary>
        public CMS1500_0212FaxForm(Image<Rgba32> gr, bool indLabFl, PrintColor printColor, bool NoCalculatedValues, bool NoPayToProviderInBox33CMS,
                bool CopyBillProvToFacilityCMS, bool ShowLoctionInBox32CMS, bool MedicalNDC, bool ShowNTE, bool showProcDesc,
                bool OnlyDifferentLineProviders) : base(gr, printColor)
        {
            Initialize(indLabFl);
            this.NoCalculatedValues = NoCalculatedValues;
            this.NoPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
            this.CopyBillProvToFacilityCMS = CopyBillProvToFacilityCMS;
            this.ShowLoctionInBox32CMS = ShowLoctionInBox32CMS;
            this.MedicalNDC = MedicalNDC;
            this.ShowNTE = ShowNTE;
            this.showProcDesc = showProcDesc;
            this.OnlyDifferentLineProviders = OnlyDifferentLineProviders;
        }

        /// <summary>
        /// Sets the cell grid, fonts, pens and line count that every paint and fill method depends
        /// on. Both constructors call it.
        /// </summary>
        public void Initialize(bool indLabFl)
        {
            // One cell is 2.5 units wide and 4.17 high, and the left margin is three cells (7.5
            // units). Every DrawLabel, DrawString, DrawLine and InfoBox call here passes cell
            // positions on this grid.
            _cellHeight = 4.17f;
            _cellWidth = 2.5f;
            _pageLeftMargin = 3f * _cellWidth;
            // Multiplies nominal point sizes to fit the scale of the drawing surface. For example,
            // the 11.2 pt data font becomes 40.32 and the 5.5 pt label font becomes 19.8.
            float scaleFactor = 3.6f;

            _independantLabFlag = indLabFl;
            _dataFont = PrintForms.CourierNew.CreateFont(11.2f * scaleFactor, FontStyle.Bold);
            _smallDataFont = PrintForms.CourierNew.CreateFont(9f * scaleFactor, FontStyle.Bold);
            HeaderFont = PrintForms.Arial.CreateFont(11f * scaleFactor, FontStyle.Bold);
            LabelFont = PrintForms.Arial.CreateFont(5.5f * scaleFactor, FontStyle.Regular);
            _subheaderFont = PrintForms.Arial.CreateFont(8f * scaleFactor, FontStyle.Regular);
            _labelItalicFont = PrintForms.Arial.CreateFont(5.5f * scaleFactor, FontStyle.Italic);
            // Six service lines of two rows each, starting at row 44, fill rows 44 to 55. They end
            // at row 56, where box 25 begins, so changing this count also means moving the lower
            // boxes.
            nLinesPerPage = 6;
            PrepareToPrint();
            // formatNum comes from the base class. Only the line alignment changes here, so the
            // horizontal alignment of amounts follows the base format.
            _formatCharges = new StringFormat(formatNum) { LineAlignment = StringAlignment.Near };
        }

        /// <summary>
        /// Calls DetermineShading before building the pens, because _boldPen takes PaintBrush as
        /// that call leaves it. Swapping the order would build the pen from the old brush.
        /// </summary>
        public void PrepareToPrint()
        {
            DetermineShading();
            _boldPen = new Pen(PaintBrush, 0.9f);
            _dashedPen = Pens.Dash(Color.Red, 1.5f);
        }

        public void DrawHeader()
        {
            // Rebuilds the pens at the start of each page, so the shading state current at paint
            // time reaches every line drawn afterwards.
            PrepareToPrint();
            // Loads the image from the embedded resource "CMS_QR_code" and draws it 15 by 15 units
            // at the left margin, one cell down. The using blocks dispose both the stream and the
            // image once it is drawn.
            using (var qrStream = Assembly.GetExecutingAssembly().GetFileStream("CMS_QR_code"))
            using (var qrImage = Image.Load<Rgba32>(qrStream))
            {
                oPrinter.DrawImage(qrImage, _pageLeftMargin, _cellHeight, 15f, 15f);
            }
            
            DrawLabel("Create Date: ", 9, 2, TextVPosition.Center, 0f);
            DrawLabel("Sender's EDI No: ", 48, 2, TextVPosition.Center, 0f);
            DrawLabel("HEALTH INSURANCE CLAIM FORM", HeaderFont, 0f, 5f, TextVPosition.Center, 0.5f);
            DrawLabel("APPROVED BY NATIONAL UNIFORM CLAIM COMMITTEE (NUCC) 02/12", 0.0f, 6f, TextVPosition.Center, .5f);

            // Left PICA box
            var left = _pageLeftMargin;
            // Three one-cell boxes start 0.2 units below row 7 and are 0.2 units shorter than a
            // cell. Their bottom edge therefore lands on row 8, where the bold header rule is
            // drawn.
            var line = 7 * _cellHeight + 0.2f;
            for (int i = 0; i < 3; i++)
            {
                // oPrinter takes raw units, so margin and cell size are applied by hand here,
                // unlike the cell-based helpers. For the left boxes x is 7.5, 10 and 12.5.
                oPrinter.DrawRectangle(DrawPen, left + i * _cellWidth, line, _cellWidth, _cellHeight - 0.2f);
            }
            DrawLabel("PICA", 3f, 7f, TextVPosition.Center, .5f);

            // Right PICA box
            DrawLabel("PICA", 74, 7, TextVPosition.Center, 0f);

            // The right PICA boxes start at column 76: 7.5 + 2.5 × 76 = 197.5 units. Boxes at
            // columns 76, 77 and 78 end at column 79, flush with the right end of the bold rule.
            var pos = left + _cellWidth * 76;
            for (int i = 0; i < 3; i++)
            {
                oPrinter.DrawRectangle(DrawPen, pos + i * _cellWidth, line, _cellWidth, _cellHeight - 0.2f);
            }
            // Header Bold Line
            DrawLine(_boldPen, 0, 8, 79, 8);
        }

        /// <summary>
        /// Paiting the form boxes 1 through 13.
        /// </summary>
        public void PaintBoxes1_13()
        {
            // Boxes 1 to 13 fill rows 8 to 32. Patient boxes use columns 0-49, insured boxes use
            // columns 49-79, and condition and birth-date boxes sit in columns 29-49.
            InfoBox(0, 8, 49, 2, "1.  MEDICARE", TextVPosition.Center, true);
            DrawLabel("MEDICAID", 9, 8, TextVPosition.Center, .5f);
            DrawLabel("TRICARE", 16, 8, TextVPosition.Center, .5f);
            DrawLabel("CHAMPVA", 25, 8, TextVPosition.Center, .5f);
            DrawLabel("GROUP", 32f, 8f, TextVPosition.Center, .5f);
            DrawLabel("HEALTH PLAN", 32, 8.5f, TextVPosition.Center, .5f);
            DrawLabel("FECA", 40f, 8f, TextVPosition.Center, .5f);
            DrawLabel("BLK LUNG", 40, 8.5f, TextVPosition.Center, .5f);
            DrawLabel("OTHER", 45.8f, 8, TextVPosition.Center, .5f);
            // The checkbox columns 0, 7, 14, 23, 30, 38 and 44 are the x values FillBoxes1_13
            // passes to CheckedBox for the program type, so moving one here also needs the fill
            // code changed.
            CheckBox(0, 9, "(Medicare#)", TextNearCheckbox.Right, true);
            CheckBox(7, 9, "(Medicaid#)", TextNearCheckbox.Right, true);
            CheckBox(14, 9, "(ID#/DoD#)", TextNearCheckbox.Right, true);
            CheckBox(23, 9, "(Member ID#)", TextNearCheckbox.Right, true);
            CheckBox(30, 9, "(ID#)", TextNearCheckbox.Right, true);
            CheckBox(38, 9, "(ID#)", TextNearCheckbox.Right, true);
            CheckBox(44, 9, "(ID#)", TextNearCheckbox.Right, true);

            InfoBox(49, 8, 30, 2, "1a. INSURED'S I.D. NUMBER                           (For Program in Item 1)", TextVPosition.Center, true);

            InfoBox(0, 10, 29, 2, "2. PATIENT'S NAME (Last Name,First Name, Middle Initial)", TextVPosition.Center, true);
            InfoBox(29, 10, 20, 2, "3. PATIENT'S BIRTH DATE", TextVPosition.Top, true);
            DrawLabel("MM", 30.5f, 10.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 34f, 10.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 37.5f, 10.3f, TextVPosition.Center, .5f);
            // The dashed lines at 32.8 and 36 split box 3 into MM, DD and YY. FillBoxes1_13 writes
            // the parts at columns 30, 33 and 36.
            DrawLine(_dashedPen, 32.8f, 11, 32.8f, 12);
            DrawLine(_dashedPen, 36, 11, 36, 12);
            DrawLabel("SEX", 43, 10, TextVPosition.Top, .5f);
            // M at 41 and F at 46 on row 11 match the CheckedBox calls driven by field 103.
            CheckBox(41, 11, "M", TextNearCheckbox.Left, false);
            CheckBox(46, 11, "F", TextNearCheckbox.Left, false);

            InfoBox(49, 10, 30, 2, "4. INSURED'S NAME(Last Name,First Name ,Middle Initial)", TextVPosition.Center, true);

            InfoBox(0, 12, 29, 2, "5. PATIENT'S ADDRESS (No.,Street)", TextVPosition.Center, true);
            InfoBox(0, 14, 25, 2, "CITY", TextVPosition.Center, true);
            InfoBox(25, 14, 4, 2, "STATE", TextVPosition.Center, true);
            InfoBox(0, 16, 12, 2, "ZIP CODE", TextVPosition.Center, true);
            InfoBox(12, 16, 17, 2, "TELEPHONE (Include Area Code)", TextVPosition.Center, true);

            InfoBox(29, 12, 20, 2, "6. PATIENT'S RELATIONSHIP TO INSURED", TextVPosition.Center, true);
            // Self, Spouse, Child and Other at columns 32, 37, 41 and 46 line up with the
            // relationship mapping in FillBoxes1_13.
            CheckBox(32, 13, "Self", TextNearCheckbox.Left, false);
            CheckBox(37, 13, "Spouse", TextNearCheckbox.Left, false);
            CheckBox(41, 13, "Child", TextNearCheckbox.Left, false);
            CheckBox(46, 13, "Other", TextNearCheckbox.Left, false);

            InfoBox(49, 12, 30, 2, "7. INSURED'S ADDRESS (No.,Street)", TextVPosition.Center, true);
            InfoBox(49, 14, 24, 2, "CITY", TextVPosition.Center, true);
            InfoBox(73, 14, 6, 2, "STATE", TextVPosition.Center, true);
            InfoBox(49, 16, 13, 2, "ZIP CODE", TextVPosition.Center, true);
            InfoBox(62, 16, 17, 2, "TELEPHONE (Include Area Code)", TextVPosition.Center, true);

            // Box 8 is four rows tall (14-18) so that it fills the gap between boxes 5 and 7 on
            // either side.
            InfoBox(29, 14, 20, 4, "8. RESERVED FOR NUCC USE", TextVPosition.Center, true);

            InfoBox(0, 18, 29, 2, "9. OTHER INSURED'S NAME (Last,First, Middle Initial)", TextVPosition.Center, true);
            InfoBox(0, 20, 29, 2, "a. OTHER INSURED'S POLICY OR GROUP NUMBER", TextVPosition.Center, true);
            InfoBox(0, 22, 29, 2, "b. RESERVED FOR NUCC USE", TextVPosition.Center, true);
            InfoBox(0, 24, 29, 2, "c. RESERVED FOR NUCC USE", TextVPosition.Center, true);
            InfoBox(0, 26, 29, 2, "d. INSURANCE PLAN NAME OR PROGRAM NAME", TextVPosition.Center, true);
            // Box 10 spans rows 18 to 26. Each question puts YES at column 34 and NO at column 40
            // on rows 21, 23 and 25, which are the positions FillBoxes1_13 marks.
            InfoBox(29, 18, 20, 8, "10. IS PATIENT'S CONDITION RELATED TO:", TextVPosition.Center, true);
            DrawLabel("a. EMPLOYMENT? (Current or Previous)", 29, 20, TextVPosition.Center, .5f);
            CheckBox(34, 21, "YES", TextNearCheckbox.Right, false);
            CheckBox(40, 21, "NO", TextNearCheckbox.Right, false);
            DrawLabel("b. AUTO ACCIDENT?", 29, 22, TextVPosition.Center, .5f);
            DrawLabel("PLACE (State)", 43, 22, TextVPosition.Center, .5f);
            CheckBox(34, 23, "YES", TextNearCheckbox.Right, false);
            CheckBox(40, 23, "NO", TextNearCheckbox.Right, false);
            // These three lines draw an open slot from column 44 to 47 on row 23 for the accident
            // state. FillBoxes1_13 writes value 4 of field 118 at column 44 there.
            DrawLine(DrawPen, 44, 23.5f, 44, 24);
            DrawLine(DrawPen, 47, 23.5f, 47, 24);
            DrawLine(DrawPen, 44, 24, 47, 24);
            DrawLabel("c. OTHER ACCIDENT?", 29, 24, TextVPosition.Center, .5f);
            CheckBox(34, 25, "YES", TextNearCheckbox.Right, false);
            CheckBox(40, 25, "NO", TextNearCheckbox.Right, false);
            InfoBox(29, 26, 20, 2, "10d. CLAIM CODES (Designated by NUCC)", TextVPosition.Center, true);
            InfoBox(49, 18, 30, 2, "11. INSURED'S POLICY GROUP OR FECA NUMBER", TextVPosition.Center, true);
            InfoBox(49, 20, 30, 2, "a. INSURED'S DATE OF BIRTH", TextVPosition.Top, true);
            DrawLabel("MM", 52, 20.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 55.5f, 20.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 59.5f, 20.3f, TextVPosition.Center, .5f);
            // Same MM/DD/YY split as box 3, shifted to box 11a. The fill code writes the parts at
            // 52, 55 and 58.
            DrawLine(_dashedPen, 54.8f, 21, 54.8f, 22);
            DrawLine(_dashedPen, 58, 21, 58, 22);
            DrawLabel("SEX", 70, 20, TextVPosition.Top, .5f);
            CheckBox(67, 21, "M", TextNearCheckbox.Left, false);
            CheckBox(74, 21, "F", TextNearCheckbox.Left, false);

            InfoBox(49, 22, 30, 2, "b. OTHER CLAIM ID (Designated by NUCC)", TextVPosition.Center, true);
            DrawLine(_dashedPen, 51.2f, 23, 51.2f, 24);

            InfoBox(49, 24, 30, 2, "c. INSURANCE PLAN NAME OR PROGRAM NAME", TextVPosition.Center, true);
            InfoBox(49, 26, 30, 2, "d. IS THERE ANOTHER HEALTH BENEFIT PLAN?", TextVPosition.Center, true);
            CheckBox(51, 27, "YES", TextNearCheckbox.Right, false);
            // The NO caption carries the follow-up instruction as one label, so the text runs to
            // the right of the NO box.
            CheckBox(56, 27, "NO       If yes,complete items 9, 9a and 9d.", TextNearCheckbox.Right, false);

            // Boxes 12 and 13 are four rows tall (28-32). The certification text is drawn as
            // separate half-row labels because DrawLabel does not wrap.
            InfoBox(0, 28, 49, 4, "12.", TextVPosition.Center, true);
            DrawLabel("PATIENT'S OR AUTHORIZED PERSON'S SIGNATURE I authorize the release of any medical or other info necessary", 2.0f, 28, TextVPosition.Center, .5f);
            DrawLabel("to process this claim. I also request payment of government benefits either to myself or to the party who accepts assignment", 2.0f, 28.5f, TextVPosition.Center, .5f);
            DrawLabel("below.", 2, 29, TextVPosition.Center, .5f);
            DrawLabel("SIGNED", 2, 31, TextVPosition.Center, .5f);
            DrawLabel("DATE", 33, 31, TextVPosition.Center, .5f);

            InfoBox(49, 28, 30, 4, "13.", TextVPosition.Center, true);
            DrawLabel("INSURED'S OR AUTHORIZED PERSON'S SIGNATURE I authorize", 50.5f, 28, TextVPosition.Center, .5f);
            DrawLabel("payment of medical benefits to the undersigned physician or supplier for", 50.5f, 28.5f, TextVPosition.Center, .5f);
            DrawLabel("services described below.", 50.5f, 29, TextVPosition.Center, .5f);
            DrawLabel("SIGNED", 51, 31, TextVPosition.Center, .5f);

            // This bold rule at row 32 closes the upper section. Boxes 14 onward start on it.
            DrawLine(_boldPen, 0f, 32f, 79f, 32f);
        }

        /// <summary>
        /// Drawing the form boxes 14 through 23.
        /// </summary>
        public void PaintBoxes14_23()
        {
            // Boxes 14 to 23 fill rows 32 to 42. Dates use the same MM/DD/YY layout with dashed
            // dividers as the upper boxes.
            InfoBox(0, 32, 27, 2, "14. DATE OF CURRENT ILLNESS, INJURY, or PREGNANCY (LMP)", TextVPosition.Top, true);
            DrawLabel("MM", 1.8f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 4.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 8.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 3.8f, 33, 3.8f, 34);
            DrawLine(_dashedPen, 7, 33, 7, 34);
            // Box 14 has a qualifier slot after the date, bounded by the dashed line at 15.
            // FillBoxes14_23 writes the chosen qualifier at column 15.
            DrawLabel("QUAL", 12, 33, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 15, 33, 15, 34);
            InfoBox(27, 32, 22, 2, "15. OTHER DATE", TextVPosition.Top, true);
            DrawLabel("MM", 36.8f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 40f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 43.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 39, 33, 39, 34);
            DrawLine(_dashedPen, 42, 33, 42, 34);
            // In box 15 the qualifier comes first, at columns 27-30, and the date parts follow at
            // 36, 39 and 42.
            DrawLabel("QUAL", 27, 33, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 30, 33, 30, 34);
            DrawLine(_dashedPen, 33.5f, 33, 33.5f, 34);

            InfoBox(49, 32, 30, 2, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION", TextVPosition.Top, true);
            // FROM and TO are one label padded with spaces, so the gap between them has to match
            // the MM/DD/YY groups at 53 and 67.
            DrawLabel("FROM                                                     TO", 50.2f, 33f, TextVPosition.Center, .5f);
            DrawLabel("MM", 53.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 56.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 60.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 55.5f, 33f, 55.5f, 34);
            DrawLine(_dashedPen, 59, 33, 59, 34);
            DrawLabel("MM", 67.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 70.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 74.5f, 32.3f, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 69.8f, 33, 69.8f, 34);
            DrawLine(_dashedPen, 73, 33, 73, 34);
            InfoBox(0, 34, 27, 2, "17. NAME OF REFERRING PROVIDER OR OTHER SOURCE", TextVPosition.Center, true);
            DrawLine(_dashedPen, 3, 35, 3, 36);
            // The fill runs before InfoBox, so the box outline is drawn over the shaded 17a half
            // instead of being covered by it. The same fill-then-outline order is used for the
            // service lines and boxes 32b and 33b.
            FillRectangle(27, 34, 22, 1);
            InfoBox(27, 34, 22, 2, "17a.", TextVPosition.Center, true);
            DrawLabel("17b.", 27, 35, TextVPosition.Center, .5f);
            // Frames the two-column qualifier slot (29-31) spanning both halves of box 17. Data
            // for 17a and 17b is written just to its right at column 31.
            DrawRectangle(29, 34, 2, 2);
            DrawLine(_dashedPen, 27, 35, 49, 35);
            DrawLabel("NPI", 29, 35, TextVPosition.Center, .5f);

            InfoBox(49, 34, 30, 2, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES", TextVPosition.Top, true);
            DrawLabel("FROM                                                     TO", 50.2f, 35, TextVPosition.Center, .5f);
            DrawLabel("MM", 53.5f, 34.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 56.5f, 34.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 60.5f, 34.3f, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 55.5f, 35, 55.5f, 36);
            DrawLine(_dashedPen, 59, 35, 59, 36);
            DrawLabel("MM", 67.5f, 34.3f, TextVPosition.Center, .5f);
            DrawLabel("DD", 70.5f, 34.3f, TextVPosition.Center, .5f);
            DrawLabel("YY", 74.5f, 34.3f, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 69.8f, 35, 69.8f, 36);
            DrawLine(_dashedPen, 73, 35, 73, 36);

            InfoBox(0, 36, 49, 2, "19. ADDITIONAL CLAIM INFORMATION (Designated by NUCC)", TextVPosition.Center, true);
            InfoBox(49, 36, 30, 2, "20. OUTSIDE LAB?", TextVPosition.Center, true);
            DrawLabel("$ CHARGES", 65, 36, TextVPosition.Center, .5f);
            CheckBox(51, 37, "YES", TextNearCheckbox.Right, false);
            CheckBox(56, 37, "NO", TextNearCheckbox.Right, false);
            DrawLine(DrawPen, 60.5f, 37, 60.5f, 38);
            DrawLine(DrawPen, 70, 37, 70, 38);

            // Box 21 is four rows tall. Its twelve entries A to L form three rows of four at
            // columns 0, 13, 26 and 39, and FillBoxes14_23 writes codes 2.1 columns to the right
            // of each start.
            InfoBox(0, 38, 49, 4, "21. DIAGNOSIS OR NATURE OF ILLNESS OR INJURY Relate A-L to service line below (24E)", TextVPosition.Center, true);
            DrawLabel("ICD Ind.", 37.5f, 38.5f, TextVPosition.Center, .5f);
            // The dashed slot between 41 and 43 holds the ICD indicator. FillBoxes14_23 writes it
            // at column 41.1.
            DrawLine(_dashedPen, 41, 38, 41, 39);
            DrawLine(_dashedPen, 43, 38, 43, 39);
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

            InfoBox(49, 38, 30, 2, "22. RESUBMISSION", TextVPosition.Center, true);
            DrawLabel("CODE", 50.5f, 38.5f, TextVPosition.Center, .5f);
            // Splits box 22 into the resubmission code (written at 50.5) and the original
            // reference number (written at 61).
            DrawLine(DrawPen, 61, 39, 61, 40);
            DrawLabel("ORIGINAL REF. NO.", 62f, 38.3f, TextVPosition.Center, .5f);
            InfoBox(49, 40, 30, 2, "23. PRIOR AUTHORIZATION NUMBER", TextVPosition.Center, true);
        }

        /// <summary>
        /// Draws a letter label with a tick and a seven-cell underline. For ("B.", 13, 39) the
        /// label goes at (13.5, 39.2), the tick runs down to row 39.8 at column 15, and the
        /// underline runs from 15 to 22 on row 39.8.
        /// </summary>
        public void DrawStringWithLine(string text, float xCell, float yCell)
        {
            xCell += 0.5f;
            yCell += 0.2f;
            DrawLabel(text, xCell, yCell, TextVPosition.Center, .5f);
            xCell += 1.5f;
            yCell += 0.6f;
            DrawLine(DrawPen, xCell, yCell - 0.5f, xCell, yCell);
            DrawLine(DrawPen, xCell, yCell, xCell + 7, yCell);
        }

        /// <summary>
        /// Drawing the form boxes 24A through 24J.
        /// Also drawing lines for the details.
        /// </summary>
        public void PaintDetails()
        {
            // Arial Narrow at the label size, for the narrow B and H column headings where regular
            // Arial would overflow.
            Font narrowArial = PrintForms.ArialNarrow.CreateFont(LabelFont.Size, FontStyle.Regular);
            // The column edges 0, 17.8, 21, 24, 44, 49, 58, 61.8, 64, 67 and 79 set here are
            // repeated as dividers in each service-line slot below.
            InfoBox(0, 42, 17.8f, 2, "24. A.", TextVPosition.Top, true);
            DrawLabel("DATE(S) OF SERVICE", 5, 42, TextVPosition.Top, .5f);
            DrawLabel(" From", 3, 42.5f, TextVPosition.Center, .5f);
            DrawLabel("To", 13, 42.5f, TextVPosition.Center, .5f);
            const string charDate2 = "DD";
            DrawLabel("MM", 0.5f, 43, TextVPosition.Bottom, .5f);
            DrawLabel(charDate2, 3.8f, 43, TextVPosition.Bottom, .5f);
            DrawLabel("YY", 6.5f, 43, TextVPosition.Bottom, .5f);
            DrawLabel("MM", 9.5f, 43, TextVPosition.Bottom, .5f);
            DrawLabel(charDate2, 12.5f, 43, TextVPosition.Bottom, .5f);
            DrawLabel("YY", 15.5f, 43, TextVPosition.Bottom, .5f);

            InfoBox(17.8f, 42, 3.2f, 2, null, TextVPosition.Center, true);
            DrawLabel("B.", 19, 42, TextVPosition.Top, .5f);
            DrawLabel("PLACE OF", narrowArial, 17.8f, 42.5f, TextVPosition.Center, .0f);
            DrawLabel("SERVICE", narrowArial, 17.8f, 43.2f, TextVPosition.Top, .0f);

            InfoBox(21, 42, 3, 2, null, TextVPosition.Center, true);
            DrawLabel("C.", 22, 42, TextVPosition.Top, .5f);
            DrawLabel("EMG", 21.5f, 43.3f, TextVPosition.Top, .5f);

            InfoBox(24, 42, 20, 2, null, TextVPosition.Center, true);
            DrawLabel("D. PROCEDURES,SERVICES OR SUPPLIES", 25, 42, TextVPosition.Top, .5f);
            DrawLabel("(Explain Unusual Circumstances)", 27, 42.5f, TextVPosition.Center, .5f);
            DrawLabel("CPT/HCPCS", 25, 43.3f, TextVPosition.Top, .5f);
            DrawLine(DrawPen, 31, 43.3f, 31, 44);
            DrawLabel("MODIFIER", 35, 43.3f, TextVPosition.Top, .5f);

            InfoBox(44, 42, 5, 2, null, TextVPosition.Center, true);
            DrawLabel("E.", 46, 42, TextVPosition.Top, .5f);
            DrawLabel("DIAGNOSIS", 44.2f, 42.5f, TextVPosition.Center, .5f);
            DrawLabel("POINTER", 44.7f, 43.3f, TextVPosition.Top, .5f);

            InfoBox(49, 42, 9, 2, null, TextVPosition.Center, true);
            DrawLabel("F.", 53, 42, TextVPosition.Top, .5f);
            DrawLabel("$ CHARGES", 51, 43.3f, TextVPosition.Top, .5f);

            InfoBox(58, 42, 3.8f, 2, "     G.", TextVPosition.Top, true);
            DrawLabel("DAYS OR", 58, 42.5f, TextVPosition.Center, .5f);
            DrawLabel("UNITS", 58.5f, 43.3f, TextVPosition.Top, .5f);

            InfoBox(61.8f, 42, 2.2f, 2, " H.", TextVPosition.Top, true);
            DrawLabel("EPSDT", narrowArial, 61.8f, 42.4f, TextVPosition.Top, .0f);
            DrawLabel("Family", narrowArial, 61.9f, 42.9f, TextVPosition.Top, .0f);
            DrawLabel("Plan", narrowArial, 62.2f, 43.4f, TextVPosition.Top, .0f);

            InfoBox(64, 42, 3, 2, null, TextVPosition.Center, true);
            DrawLabel("I.", 65.2f, 42, TextVPosition.Top, .5f);
            DrawLabel("ID", 65, 42.5f, TextVPosition.Center, .5f);
            DrawLabel("QUAL", 64.5f, 43.3f, TextVPosition.Top, .5f);

            InfoBox(67, 42, 12, 2, null, TextVPosition.Center, true);
            DrawLabel("J.", 72.5f, 42, TextVPosition.Top, .5f);
            DrawLabel("RENDERING", 70.5f, 42.5f, TextVPosition.Center, .5f);
            DrawLabel("PROVIDER ID. #", 70, 43.3f, TextVPosition.Top, .5f);

            // One pass per line slot, so the number of slots drawn follows nLinesPerPage.
            for (short i = 0; i < nLinesPerPage; i++)
            {
                // Each slot is two rows tall. Slot 0 starts at row 44 and slot 5 at row 54.
                int pos = 44 + i * 2;
                //Fill for the Shaded boxes
                FillRectangle(0, pos, 79, 1);

                //Draw the boxes
                DrawRectangle(0, pos, 64, 2);
                DrawRectangle(64, pos, 3, 2);
                DrawRectangle(67, pos, 12, 2);
                //Draw the lines
                pos++;
                // After the increment, pos is the lower half of the slot. The NPI label and the
                // dashed rule at 64-79 separate the shaded ID-qualifier half of 24I/24J from the
                // NPI half.
                DrawLabel("NPI", 64.8f, pos, TextVPosition.Center, .5f);
                DrawLine(_dashedPen, 64, pos, 79, pos);
                int pos1 = pos + 1;
                // Dividers are drawn only across the lower half (pos to pos1), leaving the shaded
                // upper band open for free text. Dashed lines split MM/DD/YY and a solid line at 9
                // separates From from To.
                DrawLine(_dashedPen, 3, pos, 3, pos1);
                DrawLine(_dashedPen, 6, pos, 6, pos1);
                DrawLine(_dashedPen, 12, pos, 12, pos1);
                DrawLine(_dashedPen, 15, pos, 15, pos1);
                DrawLine(DrawPen, 9, pos, 9, pos1);
                DrawLine(DrawPen, 17.8f, pos, 17.8f, pos1);
                DrawLine(DrawPen, 21f, pos, 21f, pos1);
                FillRectangle(23.5f, pos, 1, 1);
                DrawLine(DrawPen, 24, pos, 24, pos1);
                FillRectangle(30.5f, pos, 1, 1);
                DrawLine(DrawPen, 31, pos, 31, pos1);
                // The dashed lines at 34.8, 37.8 and 40.8 split the four modifier slots that
                // ExtractDetail fills at 32, 35, 38 and 41.
                DrawLine(_dashedPen, 34.8f, pos, 34.8f, pos1);
                DrawLine(_dashedPen, 37.8f, pos, 37.8f, pos1);
                DrawLine(_dashedPen, 40.8f, pos, 40.8f, pos1);
                DrawLine(DrawPen, 44, pos, 44, pos1);
                DrawLine(_dashedPen, 55.8f, pos, 55.8f, pos1);
                DrawLine(DrawPen, 49, pos, 49, pos1);
                DrawLine(DrawPen, 58, pos, 58, pos1);
                DrawLine(DrawPen, 61.8f, pos, 61.8f, pos1);
            }
        }

        /// <summary>
        /// Boxes 25 to 33 fill rows 56 to 63. Amount and ID values go on row 57, and provider
        /// blocks on rows 59 to 62.
        /// </summary>
        public void PaintBoxes25_33()
        {
            InfoBox(0, 56, 22, 2, "25. FEDERAL TAX I.D. NUMBER", TextVPosition.Center, true);
            // SSN and EIN checkboxes sit at columns 16 and 18 with captions above. FillBoxes25_33
            // marks one of these two columns.
            CheckBox(16, 57, "SSN", TextNearCheckbox.Above, false);
            CheckBox(18, 57, "EIN", TextNearCheckbox.Above, false);

            InfoBox(22, 56, 14.5f, 2, "26. PATIENT'S ACCOUNT NO.", TextVPosition.Center, true);

            InfoBox(36.5f, 56, 12.5f, 2, "27. ACCEPT ASSIGNMENT?", TextVPosition.Center, true);
            CheckBox(37, 57, "YES", TextNearCheckbox.Right, false);
            CheckBox(42, 57, "NO", TextNearCheckbox.Right, false);

            InfoBox(49, 56, 11, 2, "28. TOTAL CHARGE", TextVPosition.Center, true);
            DrawLabel(" $", 49, 57, TextVPosition.Center, .5f);
            // The dashed dividers at 57.7, 67.2 and 76.5 sit near the right edge of each amount
            // box, against which the right-aligned charge text is laid.
            DrawLine(_dashedPen, 57.7f, 57, 57.7f, 58);

            InfoBox(60, 56, 9.5f, 2, "29. AMOUNT PAID", TextVPosition.Center, true);
            DrawLabel(" $", 60, 57, TextVPosition.Center, .5f);
            DrawLine(_dashedPen, 67.2f, 57, 67.2f, 58);

            InfoBox(69.5f, 56, 9.5f, 2, "30. Rsvd for NUCC Use", TextVPosition.Center, true);
            DrawLine(_dashedPen, 76.5f, 57, 76.5f, 58);

            // Box 31 is five rows tall (58-63). Boxes 32 and 33 are four rows plus a one-row a/b
            // strip on row 62.
            InfoBox(0, 58, 22, 5, "31.", TextVPosition.Center, true);
            DrawLabel("SIGNATURE OF PHYSICIAN OR SUPPLIER", 1.5f, 58, TextVPosition.Center, .5f);
            DrawLabel("INCLUDING DEGREES OR CREDENTIALS", 1.5f, 58.5f, TextVPosition.Center, .5f);
            DrawLabel("(I certify that the statements on the reverse", 1.5f, 59, TextVPosition.Center, .5f);
            DrawLabel("apply to this bill and are made a part thereof.)", 1.5f, 59.5f, TextVPosition.Center, .5f);
            DrawLabel("SIGNED", 0, 62, TextVPosition.Bottom, .5f);
            DrawLabel("DATE", 15.4f, 62, TextVPosition.Bottom, .5f);

            InfoBox(22, 58, 27, 4, "32. SERVICE FACILITY LOCATION INFORMATION", TextVPosition.Center, true);
            InfoBox(22, 62, 11.5f, 1, "a.", TextVPosition.Center, true);
            // Only the b half of each strip is shaded. ShowProvider writes the NPI one column into
            // a and the other ID twelve columns in, inside b.
            FillRectangle(33.5f, 62, 15.5f, 1);
            InfoBox(33.5f, 62, 15.5f, 1, "b.", TextVPosition.Center, true);

            InfoBox(49, 58, 30, 4, "33. BILLING PROVIDER'S INFO & PH #", TextVPosition.Center, true);
            InfoBox(49, 62, 11.5f, 1, "a.", TextVPosition.Center, true);
            FillRectangle(60.5f, 62, 18.5f, 1);
            InfoBox(60.5f, 62, 18.5f, 1, "b.", TextVPosition.Center, true);
        }

        public void PaintBottom()
        {
            // The footer rule at row 63 closes the form. The footer labels hang below it, aligned
            // to the top.
            DrawLine(_boldPen, 0, 63, 79, 63);
            DrawLabel("NUCC Instruction Manual available at: www.nucc.org", _subheaderFont, 0, 63, TextVPosition.Top, .5f);
            DrawLabel("OMB APPROVAL PENDING", _subheaderFont, 64.8f, 63, TextVPosition.Top, .5f);
        }

        /// <summary>
        /// Main method that paints the form page.
        /// </summary>
        public override void PaintForm(bool ProfessionalNoForm, float scale)
        {
            // When set, nothing is drawn and ScaleImage is skipped as well, leaving the surface as
            // the base class prepared it.
            if (ProfessionalNoForm) { return; }
            DrawHeader();
            PaintBoxes1_13();
            PaintBoxes14_23();

            PaintDetails();

            PaintBoxes25_33();
            PaintBottom();
            // Runs after all drawing, so whatever ScaleImage does applies to the finished page.
            ScaleImage(scale);
        }

        /// <summary>
        /// Draws all header and claim level information from DynamicArray ClaimItem.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            // Post adjudicated claims (5010 with 298, 299 or 300):
            var version = ClaimItem.Value(2, 4).StringValue;
            // Both conditions must hold. A version string containing "5010" with none of 298, 299
            // or 300, or one of those without "5010", prints nothing.
            if ((version.Contains("5010")) && (version.Contains("298") || version.Contains("299") || version.Contains("300")))
            {
                DrawString("Post Adjudicated Claim", PrintForms.Arial.CreateFont(13 * 3.6f, FontStyle.Bold), 30f, 5f, 0);
            }

            // Calculate runs here, before the boxes are filled, because FillBoxes25_33 reads
            // PaymentsByOthers and PatientPaid from this object for box 29.
            var medClaim = new Claim(ClaimItem);
            medClaim.Calculate();
            int posRendering;
            // posRendering is meaningful only when the "82" entry is found. FillBoxes25_33 uses it
            // only in the "Rendering" branch, which this test selects.
            if (ClaimItem.Value(220, 1).Locate("82", out posRendering, "AL"))
            {
                _strRendering = "Rendering";
            }
            else
            {
                // With no rendering entry, value 1 of field 17 decides: "BI" gives Billing, "PT"
                // gives PayTo, and every other value, including empty, also gives Billing.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                {
                    _strRendering = "Billing";
                }
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                {
                    _strRendering = "PayTo";
                }
                else
                {
                    _strRendering = "Billing";
                }
            }
            // The fill methods are independent of one another. Each draws only into its own boxes,
            // using only ClaimItem and this object's state.
            FillHeader(ClaimItem);
            FillBoxes1_13(ClaimItem);
            FillBoxes14_23(ClaimItem);
            FillBoxes25_33(ClaimItem, medClaim, posRendering);
            // Field 12 equal to "T" overlays "TEST CLAIM" on the footer row at column 30.
            if (ClaimItem.Field(12).StringValue == "T")
            {
                DrawString("TEST CLAIM", PrintForms.Arial.CreateFont(14 * 3.6f, FontStyle.Bold), 30f, 63f, 0f);
            }

            var s = ClaimItem.Value(112, 3).StringValue;
            // Prints the code from value 3 of field 112, a hyphen, and whatever RefLookUpInDict
            // returns for it from the FilingCode dictionary.
            s = s + "-" + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, s);
            DrawString(s, PrintForms.Arial.CreateFont(8 * 3.6f, FontStyle.Bold), 60f, 64f, 0f);
            PrintPageNumber(28, 16, null);
        }

        /// <summary>
        /// Fills boxes 25 to 33. posRendering comes from WriteHeader and is used only when
        /// _strRendering is "Rendering".
        /// </summary>
        public void FillBoxes25_33(DynamicArray ClaimItem, Claim MedClaim, int posRendering)
        {
            int i;
            bool bTaxIDTypeEIN = false;
            bool bTaxIDTypeSS = false;
            bool bDefaultPayTo = false;
            bool bDefaultBilling = false;
            string sID = "";

            // Field 22 is the billing ID qualifier. For "24" or "34" the ID is field 23 itself.
            // For "XX" or empty the tax ID is looked up in the qualifier list of field 28. Any
            // other qualifier leaves sID empty and checks no box.
            if (ClaimItem.Field(22).StringValue == "24")
            {
                sID = ClaimItem.Field(23).StringValue;
                bTaxIDTypeSS = true;
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
                sID = ClaimItem.Field(23).StringValue;
                bTaxIDTypeEIN = true;
            }
            else if (ClaimItem.Field(22).StringValue == "XX" || string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
            {
                if (ClaimItem.Field(28).Locate("SY", out i, "AL"))
                {
                    // bDefaultPayTo is true when the matched entry is the first in field 28. Box
                    // 33 then takes its other ID from position 2, so the tax ID printed in box 25
                    // is not repeated there.
                    bDefaultPayTo = i == 1;
                    sID = ClaimItem.Value(29, i).StringValue;
                    bTaxIDTypeEIN = true;
                }
                else if (ClaimItem.Field(28).Locate("EI", out i, "AL"))
                {
                    bDefaultPayTo = i == 1;
                    sID = ClaimItem.Value(29, i).StringValue;
                    bTaxIDTypeSS = true;
                }
                else
                {
                    // Neither qualifier was found, so this text prints in box 25 and no checkbox
                    // is marked.
                    sID = "No Tax ID given";
                }
            }
            // Row 57 is the lower, data row shared by boxes 25 to 30.
            const float middleRow = 57.0f;

            // The EIN flag marks column 16 and the SS flag marks column 18. The flags are set in
            // exclusive branches, so at most one mark appears.
            if (bTaxIDTypeEIN)
            {
                CheckedBox(16, middleRow);
            }
            else if (bTaxIDTypeSS)
            {
                CheckedBox(18, middleRow);
            }
            DrawString(sID, 1f, middleRow);

            //Box 26
            sID = ClaimItem.Field(110).StringValue;
            DrawString(sID, 22.0f, middleRow);

            //Box 27
            switch (ClaimItem.Field(114).StringValue)
            {
                case "A":
                case "B":
                    CheckedBox(37, middleRow);
                    break;

                case "C":
                    CheckedBox(42, middleRow);
                    break;
            }
            //Box 28
            if (PageNumber == MaxPage)
            {
                DrawString(SumWithoutDot(ClaimItem.Oconv("MR2", new int[] { 111 })), new RectangleF(49.0f, middleRow, 11, 1), _formatCharges);
            }
            bool bUseCalcValues = !NoCalculatedValues;
            //Box 29
            if (PageNumber == MaxPage)
            {
                sID = "";
                if (bUseCalcValues)
                {
                    // Only a positive sum is printed. If both amounts are zero, box 29 stays blank
                    // instead of showing 0.00. EngCulture keeps '.' as the decimal point whatever
                    // the thread culture is.
                    if (MedClaim.PaymentsByOthers > 0 || MedClaim.PatientPaid > 0)
                    {
                        sID = DynamicArray.OconvStr((MedClaim.PaymentsByOthers + MedClaim.PatientPaid).ToString(StringFunc.EngCulture), "MR2");
                    }
                }
                else
                {
                    // With calculated values off, the amount comes from field 133 at the same
                    // position as the "F5" qualifier in field 132. Without F5 the box stays blank.
                    if (ClaimItem.Field(132).Locate("F5", out i, "AL"))
                    {
                        sID = ClaimItem.Oconv("MR2", new int[] { 133, i });
                    }
                }
                DrawString(SumWithoutDot(sID), new RectangleF(60.0f, middleRow, 9.5f, 1), _formatCharges);
            }

            //Box 31:
            // Rendering
            if (_strRendering == "Rendering")
            {
                // Joins sub-values 2, 3, 4 and 6 of the rendering entry in field 221 with spaces,
                // then trims commas and spaces from both ends, so empty parts do not leave stray
                // separators at the edges.
                sID = (ClaimItem.TextValue(221, 1, posRendering, 2).StringValue + " " + ClaimItem.TextValue(221, 1, posRendering, 3).StringValue +
                              " " + ClaimItem.TextValue(221, 1, posRendering, 4).StringValue + " " + ClaimItem.TextValue(221, 1, posRendering, 6).StringValue).Trim(new char[] { ',', ' ' });
                if (sID.Trim() == ",") { sID = ""; }
                DrawString(sID, 1, 60.3f);
                // The Specialty caption and value appear only when field 224 has a value for this
                // entry.
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(224, 1, posRendering, 3).StringValue))
                {
                    DrawLabel("Specialty", 1.5f, 61.1f, TextVPosition.Center, .5f);
                    DrawString(ClaimItem.TextValue(224, 1, posRendering, 3).StringValue, 8, 61.1f);
                }
            }
            else
            {
                // Uses the same BI and PT test as WriteHeader. BI takes fields 18 to 20 and PT
                // takes values 35 to 37 at position 1. Anything else prints nothing in box 31.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                {
                    sID = ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
                }
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                {
                    sID = ClaimItem.Value(35, 1).StringValue + " " + ClaimItem.Value(36, 1).StringValue +
                          " " + ClaimItem.Value(37, 1).StringValue;
                }
                else
                {
                    sID = "";
                }
                if (sID.Trim() == ",") { sID = ""; }
                // The Specialty caption is drawn whenever a name was found, even if value 3 of
                // field 17 is empty.
                if (!string.IsNullOrEmpty(sID))
                {
                    DrawString(sID, 1, 60.3f);
                    DrawLabel("Specialty", 1.5f, 61.1f, TextVPosition.Center, .5f);
                    DrawString(ClaimItem.Value(17, 3).StringValue, 8, 61.1f);
                }
            }

            //Box 31-date:
            string date = ClaimItem.Value(3, 1).StringValue;
            // Only a value of exactly 10 characters is used. Characters 0-1 and 3-4 are joined, so
            // "AB/CD/EFGH" prints "ABCD". Other lengths leave the date blank.
            if (date.Length == 10)
            {
                DrawString(date.Substring(0, 2) + date.Substring(3, 2), 17.8f, 62);
            }

            //Box 32:
            sID = ClaimItem.Field(113).StringValue;
            // Only "Y" is expanded to "Yes". Any other value of field 113 prints as stored, at
            // column 4 of row 62.
            if (sID == "Y") { sID = "Yes"; }
            DrawString(sID, 4, 62);

            //Box 32+33A:
            string ProviderFacilityName = "";
            string ProviderFacilityAddress = "";
            string ProviderFacilityCSZ = "";
            string ProviderFacilityNPI = "";
            string ProviderFacilityOtherID = "";
            // Stays true unless a pay-to entry with a name is found. It decides whether the
            // billing provider's name and phone are filled in below.
            bool BillingProvider = true;
            // The pay-to lookup needs both the flag off and an "87" entry in field 34, and i keeps
            // that entry's position.
            if (!NoPayToProviderInBox33CMS && ClaimItem.Field(34).Locate("87", out i, "AL")) //NomPayToProv && Has REF*87
            {
                if (!string.IsNullOrEmpty(ClaimItem.Value(35, i).StringValue))
                {
                    ProviderFacilityName = (ClaimItem.Value(35, i).StringValue + " " + ClaimItem.Value(36, i).StringValue + " " + ClaimItem.Value(37, i).StringValue + " " + ClaimItem.Value(38, i).StringValue).Trim(new char[] { ' ', ',' });
                    BillingProvider = false;
                }
                // Address and city line are taken from the pay-to entry even when its name is
                // empty. Box 33 can then show the billing name over the pay-to address, because
                // the billing branch below keeps any address already set.
                ProviderFacilityAddress = ClaimItem.SubValue(41, i, 1).StringValue + " " + ClaimItem.SubValue(41, i, 2).StringValue;
                ProviderFacilityCSZ = ClaimItem.Value(42, i).StringValue.Trim(',') + ", " + ClaimItem.Value(43, i).StringValue + " " + ClaimItem.Value(44, i).StringValue;
                // With city, state and zip all empty, the concatenation is ",  ", which trims to
                // ",", so the line is cleared instead of printing a lone comma.
                if (ProviderFacilityCSZ.Trim() == ",")
                {
                    ProviderFacilityCSZ = "";
                }
                if (!BillingProvider && ClaimItem.Value(39, i).StringValue == "XX")
                {
                    ProviderFacilityNPI = ClaimItem.Value(40, i).StringValue;
                    // Picks which sub-value of fields 45 and 46 supplies the secondary ID: 2 when
                    // bDefaultBilling is set and the match is the first entry, otherwise 1.
                    var k = bDefaultBilling && i == 1 ? 2 : 1;
                    if (!string.IsNullOrEmpty(ClaimItem.SubValue(46, i, k).StringValue))
                    {
                        ProviderFacilityOtherID = "(" + ClaimItem.SubValue(45, i, k).StringValue + ") " + ClaimItem.SubValue(46, i, k).StringValue;
                    }
                }
                else
                {
                    // When the qualifier is not XX, or the name was empty, the qualifier and ID
                    // are shown together as the other ID. For example, qualifier "Q" with ID "123"
                    // gives "(Q) 123".
                    if (!string.IsNullOrEmpty(ClaimItem.Value(40, i).StringValue))
                    {
                        ProviderFacilityOtherID = "(" + ClaimItem.Value(39, i).StringValue + ") " + ClaimItem.Value(40, i).StringValue;
                    }
                }
            }
            // 33A gets Billing provider:
            if (BillingProvider)
            {
                ProviderFacilityName = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(new char[] { ' ', ',' });
                if (string.IsNullOrEmpty(ProviderFacilityAddress))
                {
                    ProviderFacilityAddress = ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue;
                    // The billing city line is built from fields 25, 26 and value 1 of 27, with
                    // the same lone-comma clearing as the pay-to version.
                    ProviderFacilityCSZ = ClaimItem.Field(25).StringValue.Trim(',') + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
                    if (ProviderFacilityCSZ.Trim() == ",")
                    {
                        ProviderFacilityCSZ = "";
                    }
                }
                sID = "";
                // The phone number is drawn only in the billing-provider branch, in the caption
                // row of box 33 at column 65, formatted into the (@@@) @@@-@@@@ mask.
                if (ClaimItem.Field(31).Locate("TE", out i, "AL"))
                {
                    sID = StringFunc.Format(ClaimItem.Value(32, i).StringValue, "(@@@) @@@-@@@@");
                }
                DrawString(sID, 65, 58.1f);
                // An XX qualifier puts field 23 as the NPI. Any other non-empty qualifier becomes
                // the parenthesised other ID instead, and no NPI is set.
                if (ClaimItem.Field(22).StringValue == "XX")
                {
                    ProviderFacilityNPI = ClaimItem.Field(23).StringValue;
                    var j = bDefaultPayTo ? 2 : 1;
                    if (!string.IsNullOrEmpty(ClaimItem.Value(29, j).StringValue))
                    {
                        ProviderFacilityOtherID = "(" + ClaimItem.Value(28, j).StringValue + ") " + ClaimItem.Value(29, j).StringValue;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Field(23).StringValue))
                    {
                        ProviderFacilityOtherID = "(" + ClaimItem.Field(22).StringValue + ") " + ClaimItem.Field(23).StringValue;
                    }
                }
            }
            // Box 33 starts at column 49, and name and address are cut to 30 characters.
            ShowProvider(ProviderFacilityName, ProviderFacilityAddress, ProviderFacilityCSZ, ProviderFacilityNPI,
                ProviderFacilityOtherID, 49, 30);

            // The facility codes are tried in the order FA, 77, LI, TL. Short-circuit evaluation
            // leaves i at the position of the first code found, and later codes are not searched.
            if(ClaimItem.Value(220,1).Locate("FA",out i,"AL") || ClaimItem.Value(220, 1).Locate("77", out i, "AL") ||
                ClaimItem.Value(220, 1).Locate("LI", out i, "AL") || ClaimItem.Value(220, 1).Locate("TL", out i, "AL"))
            {
                ProviderFacilityName = ClaimItem.TextValue(221, 1, i, 2).StringValue;
                // Address parts are separated by text marks (TM). Replacing them with spaces
                // flattens the address to one printed line.
                ProviderFacilityAddress = ClaimItem.SubValue(222, 1, i).StringValue.Replace(Unidata.TM, " ");
                ProviderFacilityCSZ = ClaimItem.TextValue(223, 1, i, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, i, 2).StringValue + " " +
                    ClaimItem.TextValue(223, 1, i, 3).StringValue;
                if (ProviderFacilityCSZ.Trim() == ",")
                {
                    ProviderFacilityCSZ = "";
                }
                ProviderFacilityNPI = "";
                ProviderFacilityOtherID = "";
                // The NPI and other ID come from this facility entry and not from box 33, so both
                // are reset before being chosen.
                if (ClaimItem.TextValue(221, 1, i, 7).StringValue == "XX")
                {
                    ProviderFacilityNPI = ClaimItem.TextValue(221, 1, i, 8).StringValue;
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, i, 1).StringValue))
                    {
                        ProviderFacilityOtherID = "(" + ClaimItem.TextValue(227, 1, i, 1).StringValue + ") " + ClaimItem.TextValue(228, 1, i, 1).StringValue;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, i, 8).StringValue))
                    {
                        ProviderFacilityOtherID = "(" + ClaimItem.TextValue(221, 1, i, 7).StringValue + ") " + ClaimItem.TextValue(221, 1, i, 8).StringValue;
                    }
                }
                // Box 32 starts at column 22, and name and address are cut to 26 characters.
                ShowProvider(ProviderFacilityName, ProviderFacilityAddress, ProviderFacilityCSZ,
                    ProviderFacilityNPI, ProviderFacilityOtherID, 22, 26);
            }
            //32
            else if (CopyBillProvToFacilityCMS)
            {
                // Copies the box 33 values exactly as they ended up, whether billing or pay-to,
                // into box 32.
                ShowProvider(ProviderFacilityName, ProviderFacilityAddress, ProviderFacilityCSZ,
                    ProviderFacilityNPI, ProviderFacilityOtherID, 22, 26);
            }
            else if (ShowLoctionInBox32CMS)
            {
                // The FROM block, then the TO block, are written downward from row 59. When the PW
                // entry is missing or has no address, the TO block moves up to row 59.
                int DrawRow = 59;
                int boxsize = 26;
                int posX = 22;

                if (ClaimItem.Value(220, 1).Locate("PW", out i, "AL")) //Pay To
                {
                    ProviderFacilityAddress = ClaimItem.SubValue(222, 1, i).StringValue.Replace(Unidata.TM, " ");
                    ProviderFacilityCSZ = ClaimItem.TextValue(223, 1, i, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, i, 2).StringValue + " " +
                        ClaimItem.TextValue(223, 1, i, 3).StringValue;
                    if (ProviderFacilityCSZ.Trim() == ",") { ProviderFacilityCSZ = ""; }

                    if (ProviderFacilityAddress.Length > 0)
                    {
                        ProviderFacilityAddress = "FROM:  " + ProviderFacilityAddress;
                        // The prefix counts toward the 26-character limit. A 20-character address
                        // becomes 7 + 20 = 27 characters and loses its last character.
                        if (ProviderFacilityAddress.Length > boxsize)
                        {
                            ProviderFacilityAddress = ProviderFacilityAddress.Substring(0, boxsize);
                        }
                        DrawString(ProviderFacilityAddress, posX, DrawRow++);
                        if (!string.IsNullOrEmpty(ProviderFacilityCSZ))
                        {
                            DrawString(ProviderFacilityCSZ, posX, DrawRow++);
                        }
                    }
                }
                // The TO block's city line is drawn at the current row without incrementing,
                // because nothing is written after it.
                if (ClaimItem.Value(220, 1).Locate("45", out i, "AL")) //Return to
                {
                    ProviderFacilityAddress = ClaimItem.SubValue(222, 1, i).StringValue.Replace(Unidata.TM, " ");
                    ProviderFacilityCSZ = ClaimItem.TextValue(223, 1, i, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, i, 2).StringValue + " " +
                        ClaimItem.TextValue(223, 1, i, 3).StringValue;
                    if (ProviderFacilityCSZ.Trim() == ",") { ProviderFacilityCSZ = ""; }
                    if (ProviderFacilityAddress.Length > 0)
                    {
                        ProviderFacilityAddress = "TO:  " + ProviderFacilityAddress;
                        if (ProviderFacilityAddress.Length > boxsize)
                        {
                            ProviderFacilityAddress = ProviderFacilityAddress.Substring(0, boxsize);
                        }
                        DrawString(ProviderFacilityAddress, posX, DrawRow++);
                        if (!string.IsNullOrEmpty(ProviderFacilityCSZ))
                        {
                            DrawString(ProviderFacilityCSZ, posX, DrawRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills boxes 14 to 23. Each date is a value in field 124 with its format in field 123,
        /// and the position of a qualifier in field 122 selects which date is used.
        /// </summary>
        public void FillBoxes14_23(DynamicArray ClaimItem)
        {
            string sDate;
            string sID = "";
            double dAmount;
            int i;
            string sQual = "";

            // The first qualifier present in the order 431, 439, 484 wins. The else-if chain keeps
            // i from the successful Locate.
            if (ClaimItem.Field(122).Locate("431", out i, "AL"))
            {
                sQual = "431";
            }
            else if (ClaimItem.Field(122).Locate("439", out i, "AL"))
            {
                sQual = "439";
            }
            else if (ClaimItem.Field(122).Locate("484", out i, "AL"))
            {
                sQual = "484";
            }
            if (!string.IsNullOrEmpty(sQual))
            {
                // The date is converted with DateFormat and parsed. If parsing fails, box 14 shows
                // nothing, including the qualifier.
                sDate = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i));
                if (DateTime.TryParse(sDate, out DateTime dDate))
                {
                    DrawString(dDate.ToString("MM"), 1, 33.0f);
                    DrawString(dDate.ToString("dd"), 4, 33.0f);
                    DrawString(dDate.ToString("yy"), 7, 33.0f);
                    DrawString(sQual, 15, 33.0f);
                }
            }

            // Box 15 takes 439 only when box 14 did not already use it. Otherwise it searches the
            // list below.
            if (sQual != "439" && ClaimItem.Field(122).Locate("439", out i, "AL"))
            {
                sDate = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i));
                if (DateTime.TryParse(sDate, out DateTime dDate))
                {
                    DrawString(ClaimItem.Value(122, i).StringValue, 30, 33.0f);
                    DrawString(dDate.ToString("MM"), 36, 33.0f);
                    DrawString(dDate.ToString("dd"), 39, 33.0f);
                    DrawString(dDate.ToString("yy"), 42, 33.0f);
                }
            }
            else
            {
                // Scans the qualifiers in field 122 in stored order and stops at the first one
                // contained in this space-separated list.
                string sQ = "454 304 453 455 471 090 091 444";

                for (int j = ClaimItem.Field(122).count, n = 1; n <= j; n++)
                {
                    if (sQ.Contains(ClaimItem.Value(122, n).StringValue))
                    {
                        sDate = StringFunc.DateFormat(ClaimItem.Value(124, n).StringValue, ClaimItem.Value(123, n));
                        if (DateTime.TryParse(sDate, out DateTime dDate))
                        {
                            DrawString(ClaimItem.Value(122, n).StringValue, 30, 33.0f);
                            DrawString(dDate.ToString("MM"), 36, 33.0f);
                            DrawString(dDate.ToString("dd"), 39, 33.0f);
                            DrawString(dDate.ToString("yy"), 42, 33.0f);
                        }
                        // The loop stops at the first listed qualifier even when its date does not
                        // parse, leaving box 15 blank instead of trying a later entry.
                        break;
                    }
                }
            }

            // Qualifier 297 fills the FROM date of box 16 at columns 53, 56 and 59, and 296 fills
            // the TO date at 67, 70 and 73. Each is independent, so one can print without the
            // other.
            if (ClaimItem.Field(122).Locate("297", out i, "AL"))
            {
                sDate = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i));
                if (DateTime.TryParse(sDate, out DateTime dDate))
                {
                    DrawString(dDate.ToString("MM"), 53, 33.0f);
                    DrawString(dDate.ToString("dd"), 56, 33.0f);
                    DrawString(dDate.ToString("yy"), 59, 33.0f);
                }
            }

            if (ClaimItem.Field(122).Locate("296", out i, "AL"))
            {
                sDate = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i));
                if (DateTime.TryParse(sDate, out DateTime dDate))
                {
                    DrawString(dDate.ToString("MM"), 67, 33.0f);
                    DrawString(dDate.ToString("dd"), 70, 33.0f);
                    DrawString(dDate.ToString("yy"), 73, 33.0f);
                }
            }

            //Box 17
            if (ClaimItem.Value(220, 1).Locate("DN", out i, "AL") || ClaimItem.Value(220, 1).Locate("P3", out i, "AL")
               || ClaimItem.Value(220, 1).Locate("DK", out i, "AL") || ClaimItem.Value(220, 1).Locate("DQ", out i, "AL"))
            {
                // Box 17 tries DN, P3, DK and DQ in that order. The matched qualifier prints at
                // column 0, left of the dashed divider at 3, and the name follows at column 3.
                DrawString(ClaimItem.SubValue(220, 1, i).StringValue, 0f, 35.0f);
                sID = (ClaimItem.TextValue(221, 1, i, 2).StringValue + " " + ClaimItem.TextValue(221, 1, i, 3).StringValue +
                                " " + ClaimItem.TextValue(221, 1, i, 4).StringValue + " " + ClaimItem.TextValue(221, 1, i, 6).StringValue).Trim(new char[] { ' ', ',' });
                // The name parts are joined like the box 31 rendering name and cut to 24
                // characters to fit between column 3 and the 17a/17b section at 27.
                DrawString(StringFunc.TrimString(sID, 24), 3, 35.0f);
                // With an XX qualifier, the NPI goes in 17b (row 35) and any secondary ID from
                // fields 227/228 goes in 17a (row 34). Any other qualifier puts the qualifier and
                // its ID in 17a.
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, i, 8).StringValue))
                {
                    if (ClaimItem.TextValue(221, 1, i, 7).StringValue == "XX")
                    {
                        DrawString(ClaimItem.TextValue(221, 1, i, 8).StringValue, 31, 35.0f);
                        if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, i, 1).StringValue))
                        {
                            DrawString(ClaimItem.TextValue(227, 1, i, 1).StringValue, 28.8f, 34.0f);
                            DrawString(ClaimItem.TextValue(228, 1, i, 1).StringValue, 31, 34.0f);
                        }
                    }
                    else
                    {
                        DrawString(ClaimItem.TextValue(221, 1, i, 7).StringValue, 28.8f, 34.0f);
                        DrawString(ClaimItem.TextValue(221, 1, i, 8).StringValue, 31, 34.0f);
                    }
                }
                else
                {
                    // With no primary ID, a secondary ID from fields 227/228 can still fill 17a.
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, i, 1).StringValue))
                    {
                        DrawString(ClaimItem.TextValue(227, 1, i, 1).StringValue, 28.8f, 34.0f);
                        DrawString(ClaimItem.TextValue(228, 1, i, 1).StringValue, 31, 34.0f);
                    }
                }
            }

            // Qualifier 435 fills box 18 FROM and 096 fills box 18 TO, both on row 35.
            if (ClaimItem.Field(122).Locate("435", out i, "AL"))
            {
                sDate = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue);
                if (DateTime.TryParse(sDate, out DateTime dDate))
                {
                    DrawString(dDate.ToString("MM"), 53, 35.0f);
                    DrawString(dDate.ToString("dd"), 56, 35.0f);
                    DrawString(dDate.ToString("yy"), 59, 35.0f);
                }
            }

            if (ClaimItem.Field(122).Locate("096", out i, "AL")) //Discharge date of 096 Discharge for Inpatient Facility
            {
                sDate = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue);
                if (DateTime.TryParse(sDate, out DateTime dDate))
                {
                    DrawString(dDate.ToString("MM"), 67, 35.0f);
                    DrawString(dDate.ToString("dd"), 70, 35.0f);
                    DrawString(dDate.ToString("yy"), 73, 35.0f);
                }
            }

            //Box19
            if (!string.IsNullOrEmpty(ClaimItem.Field(136)))
            {
                // Value marks become "; " and sub-value marks become ":", so a multi-valued note
                // prints on one line cut to 48 characters.
                sID = ClaimItem.Field(136).StringValue.Replace(Unidata.VM, "; ").Replace(Unidata.SVM, ":");
                DrawString(StringFunc.TrimString(sID, 48), 0, 37.0f);
            }

            //Box20
            CheckedBox(_independantLabFlag ? 51 : 56, 37.0f);

            // Sums every non-empty value of field 327 as a whole number. A value that is not
            // integer text makes Convert.ToInt64 throw, and the exception leaves this method
            // unfinished.
            if (!string.IsNullOrEmpty(ClaimItem.Field(327).StringValue))
            {
                long lamount = 0;
                for (int j = 1; j <= ClaimItem.Count(new int[] { 327 }); j++)
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Value(327, j).StringValue))
                    {
                        lamount += Convert.ToInt64(ClaimItem.Value(327, j).StringValue);
                    }
                }
                // The integer total goes through the MR2 conversion, is parsed back to a double
                // and printed as currency with sumFormatInfo. If parsing fails, box 20 charges
                // stay blank.
                if (double.TryParse(DynamicArray.OconvStr(lamount.ToString(StringFunc.EngCulture), "MR2"), out dAmount))
                {
                    DrawString(dAmount.ToString("C2", sumFormatInfo), FaximileForm.NumRectangle(61, 37, 9, 1), formatNum);
                }
            }

            //Box 21
            //Get ICD indicator
            sID = ClaimItem.Value(180, 1).StringValue.Replace(".", "");  //Get diagnosis list
            // Dots are removed from the code, so "AB1.2" prints as "AB12". The ICD indicator is
            // written only when a principal code exists.
            if (!string.IsNullOrEmpty(sID))
            {
                string dxVersionQualifier;
                var dxCodeType = ClaimItem.Value(180, 3).StringValue;
                if (string.IsNullOrEmpty(dxCodeType))
                {
                    dxVersionQualifier = "9";
                }
                else
                {
                    // A code type containing "A" gives indicator 0. Any other value, including
                    // empty, gives 9.
                    dxVersionQualifier = dxCodeType.Contains("A") ? "0" : "9";
                }
                DrawString(dxVersionQualifier, 41.1f, 37.9f);
                DrawString(sID, 2.1f, 38.9f);
            }

            int cntD = ClaimItem.Field(184).count;

            if (cntD > 0)
            {
                DrawString(ClaimItem.SubValue(184, 1, 1).StringValue.Replace(".", ""), 15.1f, 38.9f);
                DrawString(ClaimItem.SubValue(184, 2, 1).StringValue.Replace(".", ""), 28.1f, 38.9f);
                DrawString(ClaimItem.SubValue(184, 3, 1).StringValue.Replace(".", ""), 41.1f, 38.9f);
            }

            if (cntD > 3)
            {
                DrawString(ClaimItem.SubValue(184, 4, 1).StringValue.Replace(".", ""), 2.1f, 39.9f);
                DrawString(ClaimItem.SubValue(184, 5, 1).StringValue.Replace(".", ""), 15.1f, 39.9f);
                DrawString(ClaimItem.SubValue(184, 6, 1).StringValue.Replace(".", ""), 28.1f, 39.9f);
                DrawString(ClaimItem.SubValue(184, 7, 1).StringValue.Replace(".", ""), 41.1f, 39.9f);
            }

            if (cntD > 7)
            {
                DrawString(ClaimItem.SubValue(184, 8, 1).StringValue.Replace(".", ""), 2.1f, 40.9f);
                DrawString(ClaimItem.SubValue(184, 9, 1).StringValue.Replace(".", ""), 15.1f, 40.9f);
                DrawString(ClaimItem.SubValue(184, 10, 1).StringValue.Replace(".", ""), 28.1f, 40.9f);
                DrawString(ClaimItem.SubValue(184, 11, 1).StringValue.Replace(".", ""), 41.1f, 40.9f);
            }

            //Box 22
            DrawString(ClaimItem.Value(112, 3).StringValue, 50.5f, 39.0f);
            // The original reference number is taken at the position of "F8" in field 134 and cut
            // to 18 characters to fit after column 61.
            if (ClaimItem.Field(134).Locate("F8", out i, "AL"))
            {
                sDate = ClaimItem.Value(135, i).StringValue;
                DrawString(StringFunc.TrimString(sDate, 18), 61, 39.0f);
            }

            //Box 23
            if (ClaimItem.Field(134).Locate("G1", out i, "AL"))
            {
                // Uses the _dataFont overload, which takes an explicit font. The result is shown
                // at column 49 of row 41, the lower half of box 23.
                DrawString(ClaimItem.Value(135, i).StringValue, _dataFont, 49.0f, 41.0f, 0f);
            }
        }

        /// <summary>
        /// Marks a checkbox by drawing "X" in the data font at the given cell, which must be the
        /// same x and y used when the box was painted.
        /// </summary>
        public void CheckedBox(float x, float y)
        {
            DrawString("X", _dataFont, x, y, 0f);
        }

        /// <summary>
        /// Printing the form boxes 1 through 13.
        /// </summary>
        public void FillBoxes1_13(DynamicArray ClaimItem)
        {
            // x is reused for each checkbox group's column and y for its row. Both are reassigned
            // before every group, so no value carries over between boxes.
            float x;
            float y = 9.0f;

            // Maps the program code to the box 1 columns: MB to 0, MC to 7, CH to 14, VA to 23,
            // and 09, BL, CI or HM to 30. Any other or empty code marks OTHER at 44.
            switch (ClaimItem.Value(53, 1).StringValue)
            {
                case "MB":
                    x = 0;
                    break;

                case "MC":
                    x = 7;
                    break;

                case "CH":
                    x = 14;
                    break;

                case "VA":
                    x = 23;
                    break;

                case "09":
                case "BL":
                case "CI":
                case "HM":
                    x = 30;
                    break;

                default:
                    x = 44;
                    break;
            }
            CheckedBox(x, y);

            // This is a second mark, independent of the first. "41" marks FECA at 38 and "12"
            // marks Group at 30, so "MB" with "12" checks both columns 0 and 30.
            switch (ClaimItem.Value(137, 1).StringValue)
            {
                case "41":
                    CheckedBox(38, y);
                    break;

                case "12":
                    CheckedBox(30, y);
                    break;
            }

            // Box 1a.
            DrawString(StringFunc.TrimString(ClaimItem.Value(65, 1).StringValue, 30), 49, 9.0f);

            // Box 2
            string sID = (ClaimItem.Value(90, 1).StringValue + " " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
            if (sID.Trim() == ",") { sID = ""; }
            DrawString(StringFunc.TrimString(sID, 28), 0f, 11.0f);

            // Box 3
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", new int[] { 102, 1 }), out DateTime dob))
            {
                // The D4/ conversion output must parse as a date. Otherwise box 3 stays blank,
                // while the sex mark below still prints.
                DrawString(dob.ToString("MM"), 30, 11.0f);
                DrawString(dob.ToString("dd"), 33, 11.0f);
                DrawString(dob.ToString("yy"), 36, 11.0f);
            }
            y = 11.0f;
            // Only "M" and "F" are marked. Any other value leaves both sex boxes empty.
            switch (ClaimItem.Field(103).StringValue)
            {
                case "M":
                    CheckedBox(41, y);
                    break;

                case "F":
                    CheckedBox(46, y);
                    break;
            }

            // Box 4
            sID = (ClaimItem.Value(60, 1).StringValue + " " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue).Trim();
            if (sID.Trim() == ",") { sID = ""; }
            DrawString(StringFunc.TrimString(sID, 30), 49.0f, 11.0f);

            // Box 5
            string sPatientAddress = ClaimItem.Field(96).StringValue;
            // The patient street lines are stored as separate values and joined with spaces into
            // 28 characters. The insured address below uses sub-value marks instead.
            DrawString(StringFunc.TrimString(sPatientAddress.Replace(Unidata.VM, " "), 28), 0.0f, 13.0f);

            // Box 7
            sPatientAddress = ClaimItem.Value(66, 1).StringValue; //Always one address
            DrawString(StringFunc.TrimString(sPatientAddress.Replace(Unidata.SVM, " "), 30), 49, 13);

            // Box 6
            switch (ClaimItem.Value(54, 1).StringValue)
            {
                case "18":
                    x = 32;
                    break;

                case "01":
                    x = 37;
                    break;

                case "19":
                    x = 41;
                    break;

                default:
                    x = 46;
                    break;
            }
            // Codes 18, 01 and 19 map to Self, Spouse and Child at 32, 37 and 41. Every other
            // code, including empty, marks Other at 46, so box 6 always gets a mark.
            CheckedBox(x, 13);

            // Box 5
            DrawString(StringFunc.TrimString(ClaimItem.Field(97).StringValue, 25), 0f, 15.0f);

            // Box 7-city
            DrawString(StringFunc.TrimString(ClaimItem.Value(67, 1).StringValue, 23), 49, 15);

            // Box 5state
            DrawString(ClaimItem.Field(98).StringValue, 25.0f, 15.0f);

            // Box 7state
            DrawString(ClaimItem.Value(68, 1).StringValue, 73, 15);

            // Box 5zip
            DrawString(ClaimItem.SubValue(99, 1, 1).StringValue, 0f, 17.0f);

            // Box 7zip
            DrawString(ClaimItem.SubValue(69, 1, 1).StringValue, 49, 17.0f);

            // The number is read one position after the "TE" qualifier, not at the qualifier's own
            // position. It is then passed through StringFunc.Phone.
            if (ClaimItem.Field(104).Locate("TE", out int i, "AL"))
            {
                // Box 5phone
                DrawString(StringFunc.Phone(ClaimItem.Value(104, i + 1).StringValue), 12.0f, 17.0f);
            }
            if (ClaimItem.Field(59).Locate("TE", out i, "AL"))
            {
                // Box 7phone
                DrawString(StringFunc.Phone(ClaimItem.Value(59, i + 1).StringValue), 62, 17.0f);
            }

            // Box 9:
            sID = (ClaimItem.Value(60, 2).StringValue + " " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue + " " + ClaimItem.Value(63, 2).StringValue).Trim();
            // Box 9 reuses the name fields 60 to 63 at position 2. Position 1 of the same fields
            // feeds box 4, the insured.
            if (sID.Trim() == ",") { sID = ""; }
            DrawString(StringFunc.TrimString(sID, 28), 0, 19.0f);

            //Box 9a
            DrawString(StringFunc.TrimString(ClaimItem.Value(51, 2).StringValue + " " + ClaimItem.Value(65, 2).StringValue, 28), 0, 21.0f);

            //Box 9d
            sID = ClaimItem.Value(52, 2).StringValue;
            // Box 9d falls back to value 2 of field 80 when value 2 of field 52 is empty.
            if (string.IsNullOrEmpty(sID))
            {
                sID = ClaimItem.Value(80, 2).StringValue;
            }
            DrawString(StringFunc.TrimString(sID, 28), 0, 27.0f);

            //Box 10
            bool bEmployment = false;
            bool bAuto = false;
            bool bOther = false;

            x = 34.0f;
            // Each EM, AA or OA value marks YES at column 34 on its row and records that it was
            // seen. Values not in this list are ignored.
            for (int j = 1; j <= ClaimItem.Count(new int[] { 118 }); j++)
            {
                switch (ClaimItem.Value(118, j).StringValue)
                {
                    case "EM":
                        CheckedBox(x, 21.0f);
                        bEmployment = true;
                        break;

                    case "AA":
                        CheckedBox(x, 23.0f);
                        bAuto = true;
                        break;

                    case "OA":
                        CheckedBox(x, 25.0f);
                        bOther = true;
                        break;
                }
            }
            x = 40.0f;

            // Each question without a YES gets NO at column 40, so every row of box 10 carries
            // exactly one mark.
            if (!bEmployment) { CheckedBox(x, 21.0f); }
            if (!bAuto) { CheckedBox(x, 23.0f); }
            if (!bOther) { CheckedBox(x, 25.0f); }
            // Value 4 of field 118 is printed as the accident state in the slot drawn at column
            // 44.
            DrawString(ClaimItem.Value(118, 4).StringValue, 44, 23f);

            //Box 11
            sID = ClaimItem.Value(51, 1).StringValue;
            // Box 11 prints value 1 of field 51, or value 1 of field 52 when that is empty, cut to
            // 30 characters.
            if (string.IsNullOrEmpty(sID))
            {
                sID = ClaimItem.Value(52, 1).StringValue;
            }
            DrawString(StringFunc.TrimString(sID, 30), 49.0f, 19.0f);

            //Box 11a
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", new int[] { 70, 1 }), out DateTime subDob))
            {
                // Same MM/DD/YY placement as box 3, at columns 52, 55 and 58, and nothing is
                // printed if the converted date does not parse.
                DrawString(subDob.ToString("MM"), 52, 21.0f);
                DrawString(subDob.ToString("dd"), 55, 21.0f);
                DrawString(subDob.ToString("yy"), 58, 21.0f);
            }
            y = 21.0f;
            switch (ClaimItem.Value(71, 1).StringValue)
            {
                case "M":
                    CheckedBox(67, y);
                    break;

                case "F":
                    CheckedBox(74, y);
                    break;
            }

            //Box 11c
            sID = ClaimItem.Value(52, 1).StringValue;
            // Box 11c falls back to the payer name, value 1 of field 80, when value 1 of field 52
            // is empty.
            if (string.IsNullOrEmpty(sID))
            {
                sID = ClaimItem.Value(80, 1).StringValue;
            }
            DrawString(StringFunc.TrimString(sID, 30), 49.0f, 25.0f);

            //Box 11d
            y = 27.0f;
            // A second insured name (value 2 of field 60) marks YES at 51. Otherwise NO is marked
            // at 56.
            CheckedBox(string.IsNullOrEmpty(ClaimItem.Value(60, 2)) ? 56 : 51, y);

            //Box 12
            sID = ClaimItem.Value(117, 1).StringValue;
            // "B" also writes "Signed Forms on File" at (55, 30) in box 13. C, M and S only set
            // the box 12 text, and P sets a provider-generated note.
            switch (sID)
            {
                case "B":
                    sID = "Signed Forms on File";
                    DrawString(sID, 55.0f, 30.0f);
                    break;

                case "C":
                case "M":
                case "S":
                    sID = "Signed Forms on File";
                    break;

                case "P":
                    sID = "Signature generated By Provider";
                    break;

                default:
                    break;
            }
            // In the default case sID still holds the raw code, so an unknown code is printed as
            // it is, cut to 27 characters.
            DrawString(StringFunc.TrimString(sID, 27), 6.0f, 31.0f);

            //Box 12-second part
            switch (ClaimItem.Value(116, 1).StringValue)
            {
                case "A":
                    sID = "Release of Information on File";
                    break;

                case "I":
                    sID = "Informed Consent to Release Information";
                    break;

                case "M":
                    sID = "Limited or Restricted Ability";
                    break;

                case "N":
                    sID = "No, Provider is Not Allowed to Release Data";
                    break;

                case "O":
                    sID = "On file at Payor or at Plan Sponsor";
                    break;

                case "Y":
                    sID = "Yes, Provider has a Signed Statement Permitting Release";
                    break;

                default:
                    sID = "";
                    break;
            }
            // The release-of-information text goes on row 30 above the signature line, cut to 47
            // characters. Unknown codes print nothing here.
            DrawString(StringFunc.TrimString(sID, 47), 2, 30.0f);

            //Box 13
            string sStringID = "";
            // Y or N from field 115 writes a two-part answer on rows 30 and 31 of box 13. Any
            // other value writes empty strings.
            switch (ClaimItem.Value(115, 1).StringValue)
            {
                case "Y":
                    sID = "Yes, ";
                    sStringID = "Benefits are Assigned";
                    break;

                case "N":
                    sID = "No, ";
                    sStringID = "Benefits are not assigned";
                    break;

                default:
                    sID = "";
                    break;
            }
            DrawString(sID, 55.0f, 30.0f);
            DrawString(sStringID, 55.0f, 31.0f);
        }

        /// <summary>
        /// Printing form header: creation date, sender, reference numbers and payer.
        /// </summary>
        public void FillHeader(DynamicArray ClaimItem)
        {
            // Parses the D4/ conversion of the creation date with the English culture, allowing
            // whitespace, and prints it as MM/dd/yy. If parsing fails, the converted text prints
            // unchanged.
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", new int[] { 3, 1 }), _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime dCreationDate))
            {
                DrawString(dCreationDate.ToString("MM/dd/yy"), _smallDataFont, 9f, 3.0f, 0f);
            }
            else
            {
                DrawString(ClaimItem.Oconv("D4/", new int[] { 3, 1 }), _smallDataFont, 9f, 3.0f, 0f);
            }
            DrawString(ClaimItem.Value(1, 1).StringValue, _smallDataFont, 55.0f, 2.0f, 0f);

            // Reference lines start at row 2 and move down 0.75 rows for each printed one.
            float nline = 2.0f;
            int posX0;
            for (int j = 1; j <= ClaimItem.Count(new int[] { 134 }); j++)
            {
                string sType;
                switch (ClaimItem.Value(134, j).StringValue)
                {
                    case "D9":
                        sType = "Clearing House ID:";
                        break;

                    case "9C":
                        sType = "Adj. Repriced Claim No:";
                        break;

                    case "9A":
                        sType = "Repricer's Claim No:";
                        break;

                    case "X4":
                        sType = "CLIA Number:";
                        break;

                    default:
                        // Unlisted qualifiers are skipped with continue, before nline advances, so
                        // no blank row is left. For D9, G1 and X4, D9 prints at row 2 and X4 at
                        // row 2.75.
                        continue;
                }
                DrawLabel(sType, 20, nline, TextVPosition.Center, .5f);
                DrawString(ClaimItem.Value(135, j).StringValue, _smallDataFont, 29f, nline, 0f);
                nline += 0.75f;
            }

            // Insurance Name
            posX0 = 41;
            // Payer name and service facility lines are stacked at column 41 on rows 4, 5 and 6.
            // Commas and spaces are trimmed from the ends of the city line.
            DrawString(ClaimItem.Value(80, 1).StringValue, _smallDataFont, posX0, 4.0f, 0f);

            //Service Facility Location Name
            DrawString(ClaimItem.Value(83, 1).StringValue.Replace(Unidata.SVM, " "), _smallDataFont, posX0, 5.0f, 0f);
            DrawString((ClaimItem.Value(84, 1).StringValue + " " + ClaimItem.Value(85, 1).StringValue + " " +
                    ClaimItem.Value(86, 1).StringValue).Trim(new char[] { ' ', ',' }), _smallDataFont, posX0, 6.0f, 0f);
        }

        /// <summary>
        /// Writes a four-line provider block on rows 59 to 62. Name and address are cut to boxWidth
        /// characters, while the city line is not cut.
        /// </summary>
        public void ShowProvider(string name, string address, string csz, string NPI, string OtherID, int posX, int boxWidth)
        {
            if (name.Length > boxWidth)
            {
                name = name.Substring(0, boxWidth);
            }
            DrawString(name, posX, 59.0f);
            if (address.Length > boxWidth)
            {
                address = address.Substring(0, boxWidth);
            }
            DrawString(address, posX, 60.0f);
            DrawString(csz, posX, 61.0f);
            if (!string.IsNullOrEmpty(NPI))
            {
                // The NPI goes one column in and the other ID twelve columns in. For box 33 (posX
                // 49) that is columns 50 and 61, and for box 32 (posX 22) it is 23 and 34.
                DrawString(NPI, posX + 1, 62.0f);
            }
            if (!string.IsNullOrEmpty(OtherID))
            {
                DrawString(OtherID, posX + 12, 62.0f);
            }
        }

        /// <summary>
        /// Printing all service lines.
        /// </summary>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            // Writes one service line into its slot. Each detail value in ClaimItem is addressed
            // at position detailNumber.
            string sID;
            int i;

            // Lines wrap into the page's slots by position. With six lines per page, detail 8
            // gives (8 - 1) % 6 = 1, so y = 45.1 + 2 = 47.1, the lower half of the second slot.
            float y = 45.1f + ((detailNumber - 1) % LinesPerPage) * 2.0f;

            // yup is the shaded upper band of the same slot. Free text, NDC data and the 24I
            // qualifier go there.
            var yup = y - 1.0f;  // coordinate for the shadow lines
            bool bRenderingInLine = false;

            // Line item #
            DrawString(detailNumber.ToString(StringFunc.EngCulture), HeaderFont,
                new RectangleF(-2, yup, 2, 2), formatNum);

            // sID collects NTE text first. showProcDesc then checks whether it is still empty.
            sID = "";
            // Service Line comment: medicare NTE*ADD
            RectangleF rectTextArea = new RectangleF(24, yup, 40, 1);
            if (ShowNTE)
            {
                // Scans the notes of field 345 for the first one whose first part is "ADD". The
                // break stops at that note, so only one note is ever printed.
                for (int i2 = 1; i2 <= ClaimItem.Value(345, detailNumber).count; i2++)
                {
                    if (ClaimItem.TextValue(345, detailNumber, i2, 1).StringValue == "ADD")
                    {
                        if (!string.IsNullOrEmpty(sID)) { sID += "; "; }
                        sID += ClaimItem.TextValue(345, detailNumber, i2, 2).StringValue;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(sID))
                {
                    DrawString(sID, rectTextArea, formatText);
                }
            }

            //Procedure description in the shaded line:
            if (showProcDesc)
            {
                if (string.IsNullOrEmpty(sID))
                {
                    // The procedure description (sub-value 7 of field 298) is used only when no
                    // NTE text was found, so the two never overlap in the band.
                    sID = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
                    if (!string.IsNullOrEmpty(sID))
                    {
                        DrawString(sID, rectTextArea, formatText);
                    }
                }
            }
            if (MedicalNDC)
            {
                if (!string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
                {
                    // Parts 2 and 1 of the first NDC entry are joined without a separator and
                    // written at the start of the shaded band.
                    DrawString(ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue + ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue, 0, yup);

                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
                    {
                        // Unit code and formatted quantity are written in a number rectangle
                        // starting at column 25 on the shaded band, only when a quantity exists.
                        sID = string.Format(format: "{0} {1}", ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue, StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue));
                        RectangleF rect = FaximileForm.NumRectangle(25, yup, 8, 1);

                        DrawString(sID, rect, formatNum);
                    }
                }
            }

            //From - to dates of service
            if (ClaimItem.Value(306, detailNumber).Locate("472", out i, "AL"))
            {
                // The 472 service date is split on "-": part 1 becomes From at columns 0, 3 and 6,
                // and part 2 becomes To at 9, 12 and 15. Either part that fails to parse is left
                // blank.
                sID = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, i).StringValue, ClaimItem.SubValue(307, detailNumber, i).StringValue), 1, "-");
                if (DateTime.TryParse(sID, _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime dDate))
                {
                    DrawString(dDate.ToString("MM"), 0.0f, y);
                    DrawString(dDate.ToString("dd"), 3.0f, y);
                    DrawString(dDate.ToString("yy"), 6.0f, y);
                }
                sID = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, i).StringValue, ClaimItem.SubValue(307, detailNumber, i).StringValue), 2, "-");
                if (DateTime.TryParse(sID, _engCulture, DateTimeStyles.AllowWhiteSpaces, out dDate))
                {
                    DrawString(dDate.ToString("MM"), 9.0f, y);
                    DrawString(dDate.ToString("dd"), 12.0f, y);
                    DrawString(dDate.ToString("yy"), 15.0f, y);
                }
            }

            //Box 24B - Place of service
            sID = ClaimItem.Value(296, detailNumber).StringValue;
            // An empty line-level place of service falls back to value 1 of field 112.
            if (string.IsNullOrEmpty(sID))
            {
                sID = ClaimItem.Value(112, 1).StringValue;
            }
            DrawString(sID, 18.0f, y);

            //Box 24C EMG
            DrawString(ClaimItem.Value(294, detailNumber).StringValue, 21.0f, y);

            //Box 24D
            //HCPCS
            sID = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            // The procedure code is cut to 24 characters before drawing.
            if (sID.Length > 24)
            {
                sID = sID.Substring(0, 24);
            }
            DrawString(sID, 24.0f, y);

            //Modifiers
            DrawString(ClaimItem.SubValue(298, detailNumber, 3).StringValue, 32.0f, y);
            // The four modifiers at 32, 35, 38 and 41 sit between the dashed dividers drawn by
            // PaintDetails.
            DrawString(ClaimItem.SubValue(298, detailNumber, 4).StringValue, 35.0f, y);
            DrawString(ClaimItem.SubValue(298, detailNumber, 5).StringValue, 38.0f, y);
            DrawString(ClaimItem.SubValue(298, detailNumber, 6).StringValue, 41.0f, y);

            //Box 24E: convert digits to alpha
            sID = "";
            // Pointers are split on sub-value marks. Each numeric pointer becomes a letter, and
            // any other text is kept as it is.
            var diagnosisPointers = ClaimItem.Value(295, detailNumber).StringValue.Split(Unidata.SVM.ToCharArray());
            foreach (var k in diagnosisPointers)
            {
                if (int.TryParse(k, out int i2))
                {
                    // 64 is the character code just before 'A', so pointer 1 becomes 'A' and 3
                    // becomes 'C'. Pointers "1" and "3" therefore print as "AC".
                    sID += Convert.ToChar(64 + i2).ToString();
                }
                else
                {
                    sID += k;
                }
            }
            DrawString(sID, 44.0f, y);

            //Box 24F
            sID = ClaimItem.Oconv("MR2", new int[] { 299, detailNumber }); //Amount:
            // The line charge goes through MR2 and SumWithoutDot, right into the 24F area using
            // the top-aligned format.
            DrawString(SumWithoutDot(sID), new RectangleF(49.0f, y, 9.1f, 1), _formatCharges);

            //Box 24G
            DrawString(ClaimItem.Value(301, detailNumber).StringValue, 59.5f, y);

            //Box 24H
            sID = ClaimItem.Value(293, detailNumber).StringValue;
            // An empty 24H value becomes "Y" only when field 119 is "01". Otherwise the value
            // prints as stored.
            if (string.IsNullOrEmpty(sID))
            {
                if (ClaimItem.Field(119).StringValue == "01") //Professional
                {
                    sID = "Y";
                }
            }
            DrawString(sID, 62.0f, y);

            //Box 24J Rendering lines
            string idQualifier = null;
            string provid = null;
            string taxonomy = null;
            // Each 346 entry is text-mark delimited. Only entries whose part 0 is "82" count, and
            // a later "82" entry overwrites what an earlier one set.
            int maxRef = ClaimItem.Value(346, detailNumber).count;
            for (i = 1; i <= maxRef; i++)
            {
                var line = ClaimItem.SubValue(346, detailNumber, i).StringValue.Split(Convert.ToChar(Unidata.TM), StringSplitOptions.None);
                if (line[0] == "82")
                {
                    // 346 REF = TM delimited
                    // 0 = Qualifier
                    // 7 = Qualifier for ID
                    // 8 = NPI Number
                    if (line.Length >= 9)
                    {
                        // Part 7 is the ID qualifier and part 8 the ID. XX makes part 8 the NPI,
                        // with an optional secondary qualifier and ID from field 351 at the same
                        // position.
                        if (line[7] == "XX")
                        {
                            provid = line[8];
                            if (!string.IsNullOrEmpty(ClaimItem.TextValue(351, detailNumber, i, 1).StringValue))
                            {
                                idQualifier = ClaimItem.SubTextValue(351, detailNumber, i, 1, 1).StringValue;
                                taxonomy = ClaimItem.SubTextValue(351, detailNumber, i, 1, 2).StringValue;
                            }
                        }
                        else
                        {
                            idQualifier = line[7];
                            taxonomy = line[8];
                        }
                    }
                    // The flag is set even when the entry has fewer than nine parts, so the
                    // fallback is skipped and 24J can end up empty.
                    bRenderingInLine = true;
                }
            }
            if (!bRenderingInLine)
            {
                // Fallback when the line has no rendering provider:
                if (!OnlyDifferentLineProviders)
                {
                    // Uses the choice WriteHeader made: the claim rendering entry "82", the
                    // billing fields 22/23 with secondary 28/29, or the pay-to fields 39/40 with
                    // secondary 45/46.
                    switch (_strRendering)
                    {
                        case "Rendering":
                            if (ClaimItem.Value(220, 1).Locate("82", out i, "AL"))
                            {
                                if (ClaimItem.TextValue(221, 1, i, 7).StringValue == "XX")
                                {
                                    provid = ClaimItem.TextValue(221, 1, i, 8).StringValue;
                                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(227, 1, i, 1).StringValue))
                                    {
                                        idQualifier = ClaimItem.TextValue(227, 1, i, 1).StringValue;
                                        taxonomy = ClaimItem.TextValue(228, 1, i, 1).StringValue;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, i, 7).StringValue))
                                    {
                                        idQualifier = ClaimItem.TextValue(221, 1, i, 7).StringValue;
                                        taxonomy = ClaimItem.TextValue(221, 1, i, 8).StringValue;
                                    }
                                }
                            }
                            break;

                        case "Billing":
                            if (ClaimItem.Field(22).StringValue == "XX")
                            {
                                provid = ClaimItem.Field(23).StringValue;
                                if (!string.IsNullOrEmpty(ClaimItem.Value(28, 1).StringValue))
                                {
                                    idQualifier = ClaimItem.Value(28, 1).StringValue;
                                    taxonomy = ClaimItem.Value(29, 1).StringValue;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
                                {
                                    idQualifier = ClaimItem.Field(22).StringValue;
                                    taxonomy = ClaimItem.Field(23).StringValue;
                                }
                            }
                            break;

                        case "PayTo":
                            if (ClaimItem.Field(39).StringValue == "XX")
                            {
                                provid = ClaimItem.Field(40).StringValue;
                                if (!string.IsNullOrEmpty(ClaimItem.Value(45, 1).StringValue))
                                {
                                    idQualifier = ClaimItem.Value(45, 1).StringValue;
                                    taxonomy = ClaimItem.Value(46, 1).StringValue;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(ClaimItem.Field(39).StringValue))
                                {
                                    idQualifier = ClaimItem.Field(39).StringValue;
                                    taxonomy = ClaimItem.Field(40).StringValue;
                                }
                            }
                            break;
                    }
                }
            }
            // The NPI prints on the lower half at column 67.
            if (!string.IsNullOrEmpty(provid))
            {
                DrawString(provid, 67.0f, y);
            }
            if (!string.IsNullOrEmpty(idQualifier))
            {
                // The qualifier at column 64 and the matching ID at 67 go in the shaded upper
                // band, the slot above the NPI.
                DrawString(idQualifier, 64f, yup);
                DrawString(taxonomy, 67.0f, yup);
            }
        }
    }
}
