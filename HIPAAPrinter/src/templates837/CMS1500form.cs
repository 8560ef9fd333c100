/*
 * Renders a CMS-1500 style health insurance claim onto the drawing surface that the HIPPAForms
 * base class supplies. PaintForm draws the empty form: boxes, captions and check boxes.
 * WriteHeader reads the claim-level fields of one DynamicArray claim record and writes them into
 * the numbered boxes. ExtractDetail writes one service line into one of six line slots. The two
 * writers share the option flags set by the constructors and the strRendering value, which
 * WriteHeader sets and ExtractDetail reads, so WriteHeader must run for a claim before its lines
 * are drawn. ShowProvider lays out a provider block for box 33, and optionally for box 32.
 */
using System;
using SixLabors.Fonts;
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;
using HIPAAUtilities;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using HIPAAPrinter;
using SixLabors.ImageSharp.Formats;

namespace HIPAAPrinter.templates837
{
    /// <summary>
    /// Draws onto oPrinter using members this class never declares, such as DrawPen, PaintBrush,
    /// LabelFont, HeaderFont, InfoBox, CheckBox, CheckedBox, PageNumber, MaxPage, LinesPerPage,
    /// formatNum and formatText, so they come from HIPPAForms. Every position is an (x, y) form
    /// coordinate, with y growing down the page. The check box positions in WriteHeader are tied by
    /// hand to the ones drawn in PaintForm.
    /// </summary>
    public class CMS1500form:HIPPAForms
    {

       /// <summary>
       /// Set in Initialize. Sizes follow the "points × 3.6" pattern used elsewhere in this class:
       /// 46.8 = 13 × 3.6, 25.2 = 7 × 3.6, 32.4 = 9 × 3.6. DataFont is the normal value font;
       /// DataFont2 is the smaller one for crowded boxes and the line provider IDs.
       /// </summary>
       public Font TitleFont, SubheaderFont, DataFont, DataFont2;
       /// <summary>
       /// _dashedPen draws the red dashed splits in box 17a/17b and in column J of every service
       /// row. _boldPen is only assigned from DrawPen; all drawing here uses DrawPen directly.
       /// </summary>
       public Pen _boldPen, _dashedPen;
       /// <summary>
       /// Chooses which box 20 (outside lab) check box WriteHeader marks: YES when true, NO when
       /// false.
       /// </summary>
       public bool IndependantLabFlag;

        /// <summary>
        /// When set, ExtractDetail prints drug code and quantity data in the band above each
        /// service line and switches the line to the smaller DataFont2.
        /// </summary>
        public bool MedicalNDC;
        /// <summary>
        /// When set, ExtractDetail prints the first line note whose type is "ADD" in the band above
        /// the service line.
        /// </summary>
        public bool ShowNTE;
        /// <summary>
        /// When set, ExtractDetail prints the procedure description above the line, but only if no
        /// ShowNTE note was printed there.
        /// </summary>
        public bool showProcDesc;
        /// <summary>
        /// When set, column 24J shows a provider ID only for lines that carry their own "82"
        /// provider entry. The claim-level fallback in ExtractDetail is skipped.
        /// </summary>
        public bool OnlyDifferentLineProviders;

        /// <summary>
        /// When set, WriteHeader skips the pay-to lookup (entry "87" in field 34), so box 33 is
        /// built from the billing provider fields.
        /// </summary>
        public bool NoPayToProviderInBox33CMS;

        /// <summary>
        /// Switches boxes 29 and 30 from the amounts computed by Claim to values read straight from
        /// the record (field 133 at the "F5" position, and field 111).
        /// </summary>
        public bool NoCalculatedValues;

        /// <summary>
        /// When no facility entry exists, box 32 repeats the provider block built for box 33.
        /// </summary>
        public  bool CopyBillProvToFacilityCMS;

        /// <summary>
        /// Checked only when no facility entry exists and CopyBillProvToFacilityCMS is off. Box 32
        /// then lists the "PW" address as FROM and the "45" address as TO.
        /// </summary>
        public bool ShowLoctionInBox32CMS;

        /// <summary>
        /// Holds "Rendering", "Billing" or "PayTo". WriteHeader sets it and ExtractDetail's
        /// fallback switch reads it. Any other value, including null before WriteHeader has run,
        /// makes ExtractDetail print no fallback provider ID.
        /// </summary>
        public string strRendering;

       /// <summary>
       /// Shared setup for both constructors. It runs before the option flags are copied in, and
       /// reads nothing but indLabFl, so that order does not matter.
       /// </summary>
       public void Initialize(bool indLabFl)
       {
            IndependantLabFlag = indLabFl;
            this.TitleFont = PrintForms.Times.CreateFont(46.8f, FontStyle.Regular);
            this.SubheaderFont = PrintForms.Arial.CreateFont(25.2f, FontStyle.Bold);
            this.DataFont = PrintForms.Arial.CreateFont(36.9f, FontStyle.Bold);
            this.DataFont2 = PrintForms.Arial.CreateFont(32.4f, FontStyle.Bold);
            // Six slots per page, matching the six service rows PaintForm draws (i from 0 to 5).
            // ExtractDetail uses LinesPerPage to pick a slot.
            nLinesPerPage = 6;
            
            _boldPen = this.DrawPen;
            
            // Red, 1.5 wide, dashed. Separates the upper (qualifier) and lower (NPI) halves of the
            // split boxes.
            _dashedPen = Pens.Dash(Color.Red, 1.5f);

        }

       
       

       /// <summary>
       /// Builds the form without a target image, through base(printColor). Here indLabFl is the
       /// first argument; the other constructor puts printColor first, so callers must match the
       /// overload they call.
       /// </summary>
       public CMS1500form(bool indLabFl, PrintColor printColor, bool MedicalNDC, bool ShowNTE, bool showProcDesc,bool OnlyDifferentLineProviders,
           bool NoPayToProviderInBox33CMS,bool NoCalculatedValues, bool CopyBillProvToFacilityCMS, bool ShowLoctionInBox32CMS) : base(printColor)
       {
           Initialize(indLabFl);

            this.MedicalNDC = MedicalNDC;
            this.ShowNTE = ShowNTE;
            this.showProcDesc = showProcDesc;
            this.OnlyDifferentLineProviders = OnlyDifferentLineProviders;
            this.NoPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
            this.NoCalculatedValues = NoCalculatedValues;
            this.CopyBillProvToFacilityCMS = CopyBillProvToFacilityCMS;
            this.ShowLoctionInBox32CMS = ShowLoctionInBox32CMS;

        }
        /// <summary>
        /// Same setup, but draws onto the given image through base(gr, printColor). Apart from gr,
        /// the only difference from the other constructor is where indLabFl sits in the argument
        /// list.
        /// </summary>
        public CMS1500form(Image<Rgba32> gr, PrintColor printColor, bool indLabFl, bool MedicalNDC, bool ShowNTE, bool showProcDesc, bool OnlyDifferentLineProviders,
                        bool NoPayToProviderInBox33CMS, bool NoCalculatedValues, bool CopyBillProvToFacilityCMS, bool ShowLoctionInBox32CMS) : base(gr, printColor)
        {
            Initialize(indLabFl);

            this.MedicalNDC = MedicalNDC;
            this.ShowNTE = ShowNTE;
            this.showProcDesc = showProcDesc;
            this.OnlyDifferentLineProviders = OnlyDifferentLineProviders;
            this.NoPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
            this.NoCalculatedValues = NoCalculatedValues;
            this.CopyBillProvToFacilityCMS = CopyBillProvToFacilityCMS;
            this.ShowLoctionInBox32CMS = ShowLoctionInBox32CMS;


        }
        /// <summary>
        /// Draws the blank form and then calls ScaleImage. When ProfessionalNoForm is true it
        /// returns at once, so neither the form nor the scaling is applied and only the data that
        /// the writers draw appears. DrawRectangle takes (x, y, width, height). InfoBox takes two
        /// corners: (8,33,125,41) and (125,33,197,41) meet at x 125.
        /// </summary>
        public override void PaintForm(bool ProfessionalNoForm, float ProfScale)
        {
            if (ProfessionalNoForm)
                return;
            // The "1500" title box: 12 wide and 4.5 high at (8,16), with the title text drawn just
            // inside it at (9,16).
            oPrinter.DrawRectangle(DrawPen, 8, 16, 12, 4.5f);
            oPrinter.DrawString("1500", TitleFont, PaintBrush, 9, 16);
            oPrinter.DrawString("HEALTH INSURANCE CLAIM FORM", HeaderFont, PaintBrush, 8, 22);
            oPrinter.DrawString("Create Date: ", LabelFont, PaintBrush, 8, 6);
            oPrinter.DrawString("Sender's EDI No: ", LabelFont, PaintBrush, 125, 6);
            oPrinter.DrawString("APPROVED BY NATIONAL UNIFORM BILLING COMMISION 08/05", LabelFont, PaintBrush, 8, 26);
            // Six 2.2-wide cells at y 30: three starting at x 9 (9, 11.2, 13.4) and three starting
            // at x 190.4 (190.4, 192.6, 194.8).
            oPrinter.DrawRectangle(DrawPen, 9, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 11.2f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 13.4f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 190.4f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 192.6f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 194.8f, 30, 2.2f, 3);

            // Box 1 spans x 8–125. WriteHeader marks one of its seven check boxes by carrier type,
            // at x 8, 24.7, 41.7, 62, 78.8, 97.6 or 113, y 36. Each is slightly up and left of the
            // CheckBox positions here, so moving a box here means moving the matching CheckedBox
            // call too.
            InfoBox(8, 33, 125, 41, "1.  MEDICARE");
            //Row 1
            CheckBox(8.3f, 37, "(Medicare #)");
            CheckBox(25, 37, "(Medicaid #)");
            CheckBox(42, 37, "(Sponsor's SSN)");
            CheckBox(62.5f, 37, "(Member ID#)");
            CheckBox(79, 37, "(SSN or ID)");
            CheckBox(98, 37, "(SSN)");
            CheckBox(113.5f, 37, "(ID)");
            oPrinter.DrawString("MEDICAID", LabelFont, PaintBrush, 29.5f, 33.5f);
            oPrinter.DrawString("TRICARE", LabelFont, PaintBrush, 48, 33.5f);
            oPrinter.DrawString("CHAMPUS", LabelFont, PaintBrush, 48, 35.5f);
            oPrinter.DrawString("CHAMPVA", LabelFont, PaintBrush, 67, 33.5f);
            oPrinter.DrawString("GROUP", LabelFont, PaintBrush, 84, 33.5f);
            oPrinter.DrawString("HEALTH PLAN", LabelFont, PaintBrush, 84, 35.5f);
            oPrinter.DrawString("FECA", LabelFont, PaintBrush, 102, 33.5f);
            oPrinter.DrawString("BLK LUNG", LabelFont, PaintBrush, 102, 35.5f);
            oPrinter.DrawString("OTHER", LabelFont, PaintBrush, 115, 33.5f);

            // Box 1a. WriteHeader prints the insured ID from field 65, position 1, at (129,36).
            InfoBox(125, 33, 197, 41, "1a. INSURED\'S I.D. NUMBER                           (For Program in Item 1)");

            //Row 2                   
            InfoBox(8, 41, 76, 49, "2. PATIENT\'S NAME (Last Name,First Name, Middle Initial)");
            // Box 3, birth date and sex. WriteHeader marks M at 105.6 and F at 117.6, 0.4 left of
            // the x values 106 and 118 used here.
            InfoBox(76, 41, 125, 49, "3. PATIENT\'S BIRTH DATE          SEX");
            CheckBox(106, 45, "M", "Left");
            CheckBox(118, 45, "F", "Left");
            InfoBox(125, 41, 197, 49, "4. INSURED\'S NAME(Last Name,First Name ,Middle Initial)");

            //Row 3
            InfoBox(8, 49, 76, 57, "5. PATIENT\'S ADDRESS (No.,Street)");
            InfoBox(8, 57, 68, 65, "CITY");
            InfoBox(68, 57, 76, 65, "STATE");
            InfoBox(8, 65, 39, 73, "ZIP CODE");
            InfoBox(39, 65, 76, 73, "TELEPHONE");
            // Box 6. The four boxes at x 84, 96, 106 and 118 are marked by WriteHeader at 83.5,
            // 95.5, 105.5 and 117.5, in the same Self, Spouse, Child, Other order.
            InfoBox(76, 49, 125, 57, "6. PATIENT\'S RELATIONSHIP TO INSURED");
            CheckBox(84, 53, "Self", "Left");
            CheckBox(96, 53, "Spouse", "Left");
            CheckBox(106, 53, "Child", "Left");
            CheckBox(118, 53, "Other", "Left");
            InfoBox(125, 49, 197, 57, "7. INSURED\'S ADDRESS (No.,Street)");
            InfoBox(125, 57, 181, 65, "CITY");
            InfoBox(181, 57, 197, 65, "STATE");
            InfoBox(125, 65, 156, 73, "ZIP CODE");
            InfoBox(156, 65, 197, 73, "TELEPHONE");

            //Row 4
            InfoBox(76, 57, 125, 73, "8. PATIENT\'S STATUS");
            CheckBox(89, 61, "Single", "Left");
            CheckBox(103.5f, 61, "Married", "Left");
            CheckBox(118, 61, "Other", "Left");
            CheckBox(89, 69, "Employed", "Left");
            oPrinter.DrawString("Full Time", LabelFont, PaintBrush, 92.9f, 68);
            oPrinter.DrawString("Student", LabelFont, PaintBrush, 92.9f, 70);
            CheckBox(103.5f, 69, "");
            oPrinter.DrawString("Part Time", LabelFont, PaintBrush, 107.3f, 68);
            oPrinter.DrawString("Student", LabelFont, PaintBrush, 107.3f, 70);
            CheckBox(118, 69, "");

            InfoBox(8, 73, 76, 81, "9. OTHER INSURED\'S NAME (Last,First, Middle Initial)");
            InfoBox(8, 81, 76, 89, "a. OTHER INSURED\'S POLICY OR GROUP NUMBER");
            InfoBox(8, 89, 76, 97, "b. OTHER INSURED\'S DATE OF BIRTH               SEX");
            CheckBox(48, 92.8f, "M", "Left");
            CheckBox(62, 92.8f, "F", "Left");
            InfoBox(8, 97, 76, 105, "c. EMPLOYER\'S NAME OR SCHOOL NAME");

            // Box 10 covers y 73–105 and holds three YES/NO questions. WriteHeader marks YES at x
            // 88.6 and NO at x 103.1, at y 83.8 (employment), 91.8 (auto accident) and 99.8 (other
            // accident).
            InfoBox(76, 73, 125, 105, "10. IS PATIENT\'S CONDITION RELATED TO:");
            oPrinter.DrawString("a. EMPLOYMENT? (Current or Previous)", LabelFont, PaintBrush, 80, 81);
            CheckBox(89, 84.3f, "YES", "");
            CheckBox(103.5f, 84.3f, "NO", "");

            oPrinter.DrawString("b. AUTO ACCIDENT              PLACE (State)", LabelFont, PaintBrush, 80, 89);
            CheckBox(89, 92.3f, "YES", "");
            CheckBox(103.5f, 92.3f, "NO", "");
            // Blank slot for the accident state. WriteHeader writes that value at (114,92).
            oPrinter.DrawString("|_____|", LabelFont, PaintBrush, 114, 93.5f);
            oPrinter.DrawString("c. OTHER ACCIDENT", LabelFont, PaintBrush, 80, 97);
            CheckBox(89, 100.3f, "YES", "");
            CheckBox(103.5f, 100.3f, "NO", "");
            InfoBox(76, 105, 125, 113, "10d. RESERVED FOR LOCAL USE");

            InfoBox(125, 73, 197, 81, "11. INSURED\'S POLICY GROUP OR FECA NUMBER");
            InfoBox(125, 81, 197, 89, "a. INSURED\'S DATE OF BIRTH                      SEX");
            CheckBox(168, 84.3f, "M", "Left");
            CheckBox(185, 84.3f, "F", "Left");
            InfoBox(125, 89, 197, 97, "b. EMPLOYER\'S NAME OR SCHOOL NAME");

            InfoBox(125, 97, 197, 105, "c. INSURANCE PLAN NAME OR PROGRAM NAME");

            InfoBox(8, 105, 76, 113, "d. INSURANCE PLAN NAME OR PROGRAM NAME");

            // Box 11d. WriteHeader marks YES (129.5) when a second insured last name exists and NO
            // (141.5) otherwise.
            InfoBox(125, 105, 197, 113, "d. IS THERE ANOTHER HEALTH BENEFIT PLAN?");
            CheckBox(130, 109.3f, "YES", "");
            CheckBox(142, 109.3f, "NO       If yes,return to and complete item 9 a-d");

            InfoBox(8, 113, 125, 128, "12. PATIENT\'S OR AUTHORIZED PERSON\'S SIGNATURE");
            oPrinter.DrawString("I authorize the release of any medical or other info necessary", LabelFont, PaintBrush, 68f, 113.5f);
            oPrinter.DrawString("to process this claim. I also request payment of government benefits either to myself or to the party who accepts assignment", LabelFont, PaintBrush, 12, 115.5f);
            oPrinter.DrawString("below", LabelFont, PaintBrush, 12, 117.5f);
            //Row 7
            InfoBox(125, 113, 197, 128, "13. INSURED\'S OR AUTHORIZED PERSON\'S SIGNATURE");
            oPrinter.DrawString("I authorize", LabelFont, PaintBrush, 182f, 113.5f);
            oPrinter.DrawString("payment of medical benefits to the undersigned physician or supplier for", LabelFont, PaintBrush, 129, 115.5f);
            oPrinter.DrawString("services described below.", LabelFont, PaintBrush, 129, 117.5f);
            // A filled 189 × 0.5 bar at y 128 separates the patient and insured section from the
            // provider section. The same kind of bar closes the form at y 252.
            oPrinter.FillRectangle(PaintBrush, 8, 128, 189, .5f);

            //Row 8
            InfoBox(8, 128.5f, 72, 136.5f, "14. DATE OF CURRENT ");
            oPrinter.DrawString("ILLNESS (First Symtom) OR", LabelFont, PaintBrush, 45f, 129);
            oPrinter.DrawString("INJURY (Accident) OR", LabelFont, PaintBrush, 45f, 131);
            oPrinter.DrawString("PREGNANCY (LMP)", LabelFont, PaintBrush, 45f, 133);
            // Box 15 runs x 72–125. WriteHeader prints its date at (100,132). Box 14's date goes
            // at (11,132), and box 16's FROM and TO dates at (144,132) and (176,132).
            InfoBox(72, 128.5f, 125, 136.5f, "15.IF PATIENT HAS HAD SAME OR SIMILAR ILLNESS");
            oPrinter.DrawString("GIVE FIRST DATE", LabelFont, PaintBrush, 79, 132);
            InfoBox(125, 128.5f, 197, 136.5f, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION");
            oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 134);
            //Row 9
            InfoBox(8, 136.5f, 72, 144.5f, "17. NAME OF REFERRING PROVIDER OR OTHER SOURCE");
            InfoBox(72, 136.5f, 125, 144.5f, "17a.");
            oPrinter.DrawString("17b.   NPI", LabelFont, PaintBrush, 73, 141);
            // The vertical lines at 77.5 and 82.5 and the dashed line at 140.5 split 17a/17b into
            // an upper half and a lower half. WriteHeader puts qualifier and ID in the upper half
            // at (78,137) and the NPI in the lower half at (83.5,141).
            oPrinter.DrawLine(DrawPen, 77.5f, 136.5f, 77.5f, 144.5f);
            oPrinter.DrawLine(DrawPen, 82.5f, 136.5f, 82.5f, 144.5f);
            oPrinter.DrawLine(_dashedPen, 72, 140.5f, 125, 140.5f);
            InfoBox(125, 136.5f, 197, 144.5f, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES");
            oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 142);

            //Row 10
            InfoBox(8, 144.5f, 125, 152.5f, "19. RESERVED FOR LOCAL USE");
            // Box 20. YES at 129.5 and NO at 141.5 are marked by WriteHeader at 129 and 141,
            // depending on IndependantLabFlag. The summed charge is printed at (172,148).
            InfoBox(125, 144.5f, 197, 152.5f, "20. OUTSIDE LAB?                          $ CHARGES");
            CheckBox(129.5f, 148.2f, "YES");
            CheckBox(141.5f, 148.2f, "NO");

            //Row 11
            InfoBox(8, 152.5f, 125, 168.5f, "21. DIAGNOSIS OR NATURE OF ILLNESS OR INJURY (Relate Items 1,2,3 or 4 to Item 24e by Line)");
            // Prints only the labels 1 to 4. WriteHeader adds "5..." through "8..." at x 44 and
            // 106 only when those extra diagnosis codes exist.
            oPrinter.DrawString("1...", LabelFont, PaintBrush, 11, 159);
            oPrinter.DrawString("2...", LabelFont, PaintBrush, 11, 166);
            oPrinter.DrawString("4...", LabelFont, PaintBrush, 77f, 166);
            oPrinter.DrawString("3...", LabelFont, PaintBrush, 77f, 159);
            // Box 22 header. WriteHeader writes the "F8" reference value at (166,156.5), inside
            // this box.
            InfoBox(125, 152.5f, 197, 160.5f, "22. MEDICAID RESUBMISSION");
            oPrinter.DrawString("CODE                  ", LabelFont, PaintBrush, 132, 155);
            oPrinter.DrawString("|  ORIGINAL REF. NO.", LabelFont, PaintBrush, 164, 154);

            InfoBox(125, 160.5f, 197, 168.5f, "23. PRIOR AUTHORIZATION NUMBER");
            //Row 12
            InfoBox(8, 168.5f, 51, 176.5f, "A.   DATE(S) OF SERVICE");
            InfoBox(51, 168.5f, 58.5f, 176.5f, "  B.");
            InfoBox(58.5f, 168.5f, 66, 176.5f, "   C.");
            InfoBox(66, 168.5f, 108, 176.5f, "D. PROCEDURES,SERVICES OR SUPPLY");
            InfoBox(108, 168.5f, 125, 176.5f, "          E.");
            InfoBox(125, 168.5f, 149, 176.5f, "           F.");
            InfoBox(149, 168.5f, 156, 176.5f, "   G.");
            InfoBox(156, 168.5f, 161.5f, 176.5f, " H.");
            InfoBox(161.5f, 168.5f, 167, 176.5f, " I.");
            InfoBox(167, 168.5f, 197, 176.5f, "                  J.");

            oPrinter.DrawString("PLACE", LabelFont, PaintBrush, 51.3f, 171);
            oPrinter.DrawString("EMG", LabelFont, PaintBrush, 59.5f, 173);
            oPrinter.DrawString("DIAGNOSIS", LabelFont, PaintBrush, 112, 171);
            oPrinter.DrawString("DAYS", LabelFont, PaintBrush, 149.5f, 171);
            oPrinter.DrawString("EPS", LabelFont, PaintBrush, 157, 171);
            oPrinter.DrawString("RENDERING", LabelFont, PaintBrush, 175, 171);

            oPrinter.DrawString("FROM                              TO", LabelFont, PaintBrush, 16, 172);
            oPrinter.DrawString("CPT/HCPCS                    MODIFIER", LabelFont, PaintBrush, 68, 173);
            oPrinter.DrawString("POINTER", LabelFont, PaintBrush, 113, 173);
            oPrinter.DrawString("$ CHARGES", LabelFont, PaintBrush, 131, 173);
            oPrinter.DrawString("UNITS", LabelFont, PaintBrush, 149.1f, 174.2f);
            oPrinter.DrawString("ID.", LabelFont, PaintBrush, 163, 172);
            oPrinter.DrawString("QUAL", LabelFont, PaintBrush, 161.5f, 174.2f);
            oPrinter.DrawString("PROVIDER ID. #", LabelFont, PaintBrush, 172, 173);

            // Six rows 7.92 high, starting at y 176.5. Row i's top is 176.5 + 7.92·i, so the last
            // row ends at 176.5 + 6 × 7.92 = 224.02, where the row-13 boxes start at 224.
            // ExtractDetail steps its slots by 8 instead: slot 5's text sits at 179 + 40 = 219,
            // which is 2.9 below that row's top of 216.1, compared with 2.5 below for slot 0.
            for (short i = 0; i <= 5; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 8f, 176.5f + i * 7.92f, 43, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 51, 176.5f + i * 7.92f, 7.5f, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 58.5f, 176.5f + i * 7.92f, 7.5f, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 66, 176.5f + i * 7.92f, 42, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 108, 176.5f + i * 7.92f, 17, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 125, 176.5f + i * 7.92f, 24, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 149, 176.5f + i * 7.92f, 7, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 156, 176.5f + i * 7.92f, 5.5f, 7.92f);
                oPrinter.DrawRectangle(DrawPen, 161.5f, 176.5f + i * 7.92f, 5.5f, 7.92f);
                oPrinter.DrawLine(_dashedPen, 161.5f, 180.5f + i * 7.92f, 197f, 180.5f + i * 7.92f);
                oPrinter.DrawString("NPI", LabelFont, PaintBrush, 163, 182 + i * 7.92f);
                oPrinter.DrawRectangle(DrawPen, 167, 176.5f + i * 7.92f, 30f, 7.92f);
            }

            //Row 13
            InfoBox(8, 224f, 61, 232f, "25. FEDERAL TAX I.D. NUMBER");
            // Box 25 check boxes: SSN at 46.5 and EIN at 51.5. WriteHeader marks them at 46.1 and
            // 51.
            CheckBox(46.5f, 228.3f, "SSN", "Above");
            CheckBox(51.5f, 228.3f, "EIN", "Above");
            InfoBox(61, 224f, 96, 232f, "26. PATIENT\'S ACCOUNT NO.");
            // Box 27 YES at 97 and NO at 108.5. WriteHeader marks them at 96.6 and 108.1.
            InfoBox(96, 224f, 125, 232f, "27. ACCEPT ASSIGNMENT?");
            CheckBox(97, 228.3f, "YES");
            CheckBox(108.5f, 228.3f, "NO");
            // Boxes 28 to 30 span x 125–154, 154–177 and 177–197. WriteHeader right-aligns the
            // amounts in rectangles (125,224,29,8), (154,224,23,8) and (177,224,21,8).
            InfoBox(125, 224f, 154, 232f, "28. TOTAL CHARGE");
            InfoBox(154, 224f, 177, 232f, "29. AMOUNT PAID");
            InfoBox(177, 224f, 197, 232f, "30. BALANCE DUE");
            //Row 14
            InfoBox(8, 232f, 61, 252f, "31. RENDERING PROVIDER");
            oPrinter.DrawString("On File                                Date", LabelFont, PaintBrush, 16, 241);
            // Box 32 has sub-boxes "a" (61–87) and "b" (87–125) at y 248–252. A ShowProvider call
            // at posX 62 puts the NPI at 64 and the other ID at 89, one in each sub-box.
            InfoBox(61, 232f, 125, 252f, "32. SERVICE FACILITY LOCATION INFORMATION");
            InfoBox(61, 248f, 87f, 252f, "a.");
            InfoBox(87f, 248f, 125, 252f, "b.");
            // Box 33 sub-boxes "a" (125–150) and "b" (150–197). ShowProvider at posX 126 prints
            // the NPI at 128 and the other ID at 153. The phone number goes in the header line at
            // (165,232).
            InfoBox(125, 232f, 197, 252f, "33. BILLING PROVIDER'S INFO & PH #");
            InfoBox(125, 248f, 150, 252f, "a.");
            InfoBox(150, 248f, 197, 252f, "b.");
            oPrinter.FillRectangle(PaintBrush, 8, 252f, 189, .5f);
            oPrinter.DrawString("NUCC Instruction Manual available at: www.nucc.org", SubheaderFont, PaintBrush, 8, 253);
            oPrinter.DrawString("APPROVED OMB-0938-0999 FORM CMS-1500 (08/05)", SubheaderFont, PaintBrush, 137, 253);
            // Reached only when the form was drawn, because the early return above skips it.
            ScaleImage(ProfScale);
        }
        /// <summary>
        /// Fills every claim-level box from the record. Values are read by field number plus
        /// position (Value, SubValue, TextValue), and the separators Unidata.VM, SVM and TM are
        /// swapped for spaces or punctuation before printing. It sets strRendering for
        /// ExtractDetail, so it must run before the claim's lines. Totals are written only when
        /// PageNumber equals MaxPage, which keeps them on the last page.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            // iAmt first sums the field-327 amounts for box 20, then is reused for the box 29 sum.
            // Both sums are in the MR2 form, with two implied decimals.
            long iAmt = 0;
            double dAmt;
            // Smaller fonts, 8 and 6 points on the same × 3.6 scale, for text that would overflow
            // its box.
            SixLabors.Fonts.Font mySmallFont = PrintForms.Arial.CreateFont(8 * 3.6f, FontStyle.Bold);
            SixLabors.Fonts.Font mySmallFont2 = PrintForms.Arial.CreateFont(6 * 3.6f, FontStyle.Regular);

            // The banner needs "5010" and one of "298", "299" or "300" anywhere in field 2,
            // position 4. These are plain substring tests, not whole-value matches.
            if (ClaimItem.Value(2, 4).StringValue.Contains("5010")) 
            {
                if (ClaimItem.Value(2, 4).StringValue.Contains("298") || ClaimItem.Value(2, 4).StringValue.Contains("299") ||
                    ClaimItem.Value(2, 4).StringValue.Contains("300"))
                {
                    oPrinter.DrawString("Post Adjudicated Claim", PrintForms.Arial.CreateFont(13 * 3.6f, FontStyle.Bold), PrintForms.BlackBrush, 90, 22);
                }
            }

            // Calculate runs before PaymentsByOthers, PatientPaid and Benefit are read for boxes
            // 29 and 30.
            Claim oClaim = new Claim(ClaimItem);
            oClaim.Calculate();
            // iLoc is the out position for almost every Locate below. Each Locate overwrites it,
            // so any use of iLoc must come before the next Locate.
            int iLoc;
            // Keeps the position of the "82" entry separately, so box 31 at the end can still use
            // it after the many Locate calls that reuse iLoc.
            int iRendLoc;
            // An "82" entry in field 220 selects "Rendering". Otherwise field 17, position 1,
            // picks the provider: "PT" gives "PayTo", and "BI" or any other value gives "Billing".
            if (ClaimItem.Value(220, 1).Locate("82", out iRendLoc))
                strRendering = "Rendering";
            else
            {
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                    strRendering = "Billing";
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                    strRendering = "PayTo";
                else
                    strRendering = "Billing";
            }
            //Sender's EDI No
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont2, PrintForms.BlackBrush, 145, 5.5f);
            //Create Date
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 3, 1), DataFont2, PrintForms.BlackBrush, 8, 8);
            //129 Clearing House ID
            int iRow = 6;
            // Walks every position of field 134 and prints the value at the same position of field
            // 135 in the top margin. Only the codes D9, 9C, 9A and X4 are printed, each with its
            // own label. Each printed entry moves down 3: for codes D9 and then 9A, rows at y 6
            // and 9.
            for (int i = 1; i <= ClaimItem.Count(134); i++)
            {
                // A string Contains test on the space-separated code list, plus the empty check,
                // filters the codes; the switch then chooses the label.
                if (("D9 9C 9A X4").Contains(ClaimItem.Value(134, i).StringValue) && !string.IsNullOrEmpty(ClaimItem.Value(134, i).StringValue))
                {
                    switch (ClaimItem.Value(134, i).StringValue)
                    {
                        case "D9":
                            oPrinter.DrawString("Clearing House ID: ", LabelFont, PaintBrush, 35, iRow);
                            break;
                        case "9C":
                            oPrinter.DrawString("Adj. Repriced Claim No: ", LabelFont, PaintBrush, 35, iRow);
                            break;
                        case "9A":
                            oPrinter.DrawString("Repricer's Claim No: ", LabelFont, PaintBrush, 35, iRow);
                            break;
                        case "X4":
                            oPrinter.DrawString("CLIA Number", LabelFont, PaintBrush, 35, iRow);
                            break;
                    }
                    oPrinter.DrawString(ClaimItem.Value(135, i).StringValue, DataFont2, PrintForms.BlackBrush, 60, iRow - 0.5f);
                    iRow += 3;
                }
            }
            //11 Insured Id
            oPrinter.DrawString(ClaimItem.Value(80, 1).StringValue, DataFont, PrintForms.BlackBrush, 110, 10);
            //1a Insured Name
            oPrinter.DrawString(ClaimItem.Value(83, 1).StringValue.Replace(Unidata.SVM, " "), DataFont, PrintForms.BlackBrush, 110, 14);
            //5 Insured Address
            oPrinter.DrawString((ClaimItem.Value(84, 1).StringValue + ", " + ClaimItem.Value(85, 1).StringValue + " " + ClaimItem.Value(86, 1).StringValue).Trim(' ', ','),
                DataFont, PrintForms.BlackBrush, 110, 18);
            //1 Carrier Type
            float fTop = 36;
            float fLeft;
            // Maps the carrier type code to the x of the box 1 check box. "MB" → 8, "MC" → 24.7,
            // "CH" → 41.7, "VA" → 62; "09", "BL", "CI" and "HM" → 78.8 (GROUP HEALTH PLAN);
            // anything else → 113 (OTHER).
            switch (ClaimItem.Value(53, 1).StringValue)
            {
                case "MB":
                    fLeft = 8;
                    break;
                case "MC":
                    fLeft = 24.7f;
                    break;
                case "CH":
                    fLeft = 41.7f;
                    break;
                case "VA":
                    fLeft = 62;
                    break;
                case "09":
                case "BL":
                case "CI":
                case "HM":
                    fLeft = 78.8f;
                    break;
                default:
                    fLeft = 113;
                    break;
            }
            CheckedBox(fLeft, fTop);
            //Secondary corrections are in the other box.
            if (ClaimItem.Value(137, 1).StringValue == "41")
                CheckedBox(97.6f, 36);
            else if (ClaimItem.Value(137, 1).StringValue == "12")
                CheckedBox(78.8f, 36);


            // Box 1a: insured ID from field 65, position 1, at (129,36) beside the carrier check
            // boxes.
            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, DataFont, PrintForms.BlackBrush, 129f, 36);
            //2 Patient Name
            string strText = (ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
            // The name is built as "Last, First Middle Suffix" and trimmed. If all four parts are
            // empty, only "," is left, so the text is blanked.
            if (strText.Trim() == ",")
                strText = "";
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 11, 44);
            //3 Patient Birth Date
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 102, 1), DataFont, PrintForms.BlackBrush, 80, 44);
            //3 Gender
            fTop = 44;
            // The explicit string conversion of Field(103) feeds the switch. Codes other than M
            // and F leave both boxes empty.
            switch ((string)ClaimItem.Field(103))
            {
                case "M":
                    CheckedBox(105.6f, fTop);
                    break;
                case "F":
                    CheckedBox(117.6f, fTop);
                    break;
            }

            //4 Insured Name
            strText = (ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue).Trim();
            // Box 4 insured name, built from the first position of fields 60–63 in the same "Last,
            // First Middle Suffix" way.
            if (strText.Trim() == ",")
                strText = "";
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 129, 44);
            //5 Patient Address Line1
            if (ClaimItem.Field(96).StringValue.Length < 36)
                oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " "), DataFont, PrintForms.BlackBrush, 11, 52);
            else
                if (!string.IsNullOrEmpty(ClaimItem.Value(96, 2).StringValue))
            {
                // The address has two values, and together they are 36 characters or more, so each
                // value goes on its own line in the smaller font.
                oPrinter.DrawString(ClaimItem.Value(96, 1).StringValue, mySmallFont, PrintForms.BlackBrush, 11, 51f);
                oPrinter.DrawString(ClaimItem.Value(96, 2).StringValue, mySmallFont, PrintForms.BlackBrush, 11, 53.5f);
            }
            else
            {
                // One long value: the first 36 characters go on the upper line and the rest below.
                // Example: a 50-character address splits into 36 + 14.
                oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " ").Substring(0, 36), mySmallFont, PrintForms.BlackBrush, 11, 51f);
                oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " ").Substring(36), mySmallFont, PrintForms.BlackBrush, 11, 53.5f);
            }
            //5 Insured Address Line1
            if (ClaimItem.Value(66, 1).StringValue.Length < 36)
                oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " "), DataFont, PrintForms.BlackBrush, 129, 52);
            else if (!string.IsNullOrEmpty(ClaimItem.SubValue(66, 1, 2).StringValue))
            {
                // The insured address (field 66, position 1) is 36 characters or more and has a
                // second subvalue, so each subvalue gets its own small-font line in box 7.
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, mySmallFont, PrintForms.BlackBrush, 129, 51f);
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 2).StringValue, mySmallFont, PrintForms.BlackBrush, 129, 53.6f);
            }
            else
            {
                // A single long subvalue is cut at 36 characters, with the rest on the second
                // line, as for the patient address.
                oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " ").Substring(0, 36), mySmallFont, PrintForms.BlackBrush, 129, 51f);
                oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " ").Substring(36), mySmallFont, PrintForms.BlackBrush, 129, 53.6f);
            }
            //6 0-self
            fTop = 52.6f;
            // Relationship code to box 6 column: "18" → Self (83.5), "01" → Spouse (95.5), "19" →
            // Child (105.5), any other code → Other (117.5).
            switch (ClaimItem.Value(54, 1).StringValue)
            {
                case "18":
                    fLeft = 83.5f;
                    break;
                case "01":
                    fLeft = 95.5f;
                    break;
                case "19":
                    fLeft = 105.5f;
                    break;
                default:
                    fLeft = 117.5f;
                    break;
            }
            CheckedBox(fLeft, fTop);
            //Patient City State & Zip
            oPrinter.DrawString(ClaimItem.Field(97).StringValue, DataFont, PrintForms.BlackBrush, 11, 60);
            //7 Ins City
            oPrinter.DrawString(ClaimItem.Value(67, 1).StringValue, DataFont, PrintForms.BlackBrush, 129f, 60);
            //Pt City State
            oPrinter.DrawString(ClaimItem.Field(98).StringValue, DataFont, PrintForms.BlackBrush, 69, 60);
            //7 Ins State
            oPrinter.DrawString(ClaimItem.Value(68, 1).StringValue, DataFont, PrintForms.BlackBrush, 182f, 60);
            //Pt Zip, Insured, State, Zip, 
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(99, 1, 1).StringValue), DataFont, PrintForms.BlackBrush, 11, 68);
            // Both ZIP codes come from the first subvalue through StringFunc.Zip. Patient ZIP at x
            // 11, insured ZIP at x 129.
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(69, 1, 1).StringValue), DataFont, PrintForms.BlackBrush, 129f, 68);

            //9 Other insured name from same payer (other filer name)
            strText = (ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue + " " + ClaimItem.Value(63, 2).StringValue).Trim();
            // Box 9 uses position 2 of the same name fields (60–63) whose position 1 fills box 4.
            if (strText.Trim() == ",")
                strText = "";
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 11, 76);
            //9a Other insured policy group Number
            oPrinter.DrawString(ClaimItem.Value(51, 2).StringValue + " " + ClaimItem.Value(65, 2).StringValue, DataFont, PrintForms.BlackBrush, 11, 84);
            //9b Birth Date
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 2), DataFont, PrintForms.BlackBrush, 11f, 92f);
            //9b sex
            fTop = 92.3f;
            // Second-position sex code for box 9b. M is marked at 47.8 and F at 61.7; other codes
            // mark nothing.
            switch (ClaimItem.Value(71, 2).StringValue)
            {
                case "M":
                    CheckedBox(47.8f, fTop);
                    break;
                case "F":
                    CheckedBox(61.7f, fTop);
                    break;
            }

            //11b Employer Name
            strText = ClaimItem.Value(52, 2).StringValue;
            // Falls back to field 80, position 2, when field 52, position 2, is empty. The text is
            // drawn in the left-column box at y 105–113, in the small font when longer than 26
            // characters.
            if (string.IsNullOrEmpty(strText))
                strText = ClaimItem.Value(80, 2).StringValue;
            if (strText.Length > 26)
                oPrinter.DrawString(strText, mySmallFont, PrintForms.BlackBrush, 11, 108);
            else
                oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 11, 108);
            //11c Insurance Plan Name
            strText = ClaimItem.Value(51, 1).StringValue;
            // Drawn at y 76 in the box 11 area. The text comes from field 51, position 1, or from
            // field 52 when that is empty. Over 40 characters it splits in the small font: a
            // 55-character name becomes 40 at y 75.2 and 15 at y 77.8.
            if (string.IsNullOrEmpty(strText))
                strText = ClaimItem.Value(52, 1).StringValue;
            if (strText.Length > 40)
            {
                oPrinter.DrawString(strText.Substring(0, 40), mySmallFont, PrintForms.BlackBrush, 129, 75.2f);
                oPrinter.DrawString(strText.Substring(40), mySmallFont, PrintForms.BlackBrush, 129, 77.8f);
            }
            else
                oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 129f, 76f);
            //11a Birth Date
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 1), DataFont, PrintForms.BlackBrush, 129f, 84f);
            //11a Insurance Sex
            fTop = 83.8f;
            // Insured sex for box 11a: M at 167.5 and F at 184.6, matching the CheckBox positions
            // 168 and 185.
            switch ((string)ClaimItem.Value(71, 1))
            {
                case "M":
                    CheckedBox(167.5f, fTop);
                    break;
                case "F":
                    CheckedBox(184.6f, fTop);
                    break;
            }
            //11d Insurance Plan Name
            strText = ClaimItem.Value(52, 1).StringValue;
            // Drawn at y 100, which lies in the box at y 97–105. The text is field 52, position 1,
            // with field 80, position 1, as fallback, split after 40 characters in the same way as
            // above.
            if (string.IsNullOrEmpty(strText))
                strText = ClaimItem.Value(80, 1).StringValue;
            if (strText.Length > 40)
            {
                oPrinter.DrawString(strText.Substring(0, 40), mySmallFont, PrintForms.BlackBrush, 129, 99.2f);
                oPrinter.DrawString(strText.Substring(40), mySmallFont, PrintForms.BlackBrush, 129, 101.8f);
            }
            else
                oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 129f, 100f);
            //11d
            fTop = 108.8f;
            // YES or NO for another health plan depends only on whether a second insured last name
            // (field 60, position 2) is present.
            if (string.IsNullOrEmpty(ClaimItem.Value(60, 2)))
            {
                CheckedBox(141.5f, fTop);
            }
            else
            {
                CheckedBox(129.5f, fTop);
            }
            //Text value - 0-10c
            bool bAA = false, bEM = false, bOA = false;
            // YES is marked at x 88.6 for each code found among the field-118 values: "EM" at y
            // 83.8, "AA" at 91.8, "OA" at 99.8. After the loop, NO is marked at x 103.1 for each
            // question whose code was not found.
            fLeft = 88.6f;
            for (int i = 1; i <= ClaimItem.Count(118); i++)
            {
                switch ((string)ClaimItem.Value(118, i))
                {
                    case "AA":
                        CheckedBox(fLeft, 91.8f);
                        bAA = true;
                        break;
                    case "EM":
                        CheckedBox(fLeft, 83.8f);
                        bEM = true;
                        break;
                    case "OA":
                        CheckedBox(fLeft, 99.8f);
                        bOA = true;
                        break;
                }
            }
            fLeft = 103.1f;
            if (!bAA)
                CheckedBox(fLeft, 91.8f);
            if (!bEM)
                CheckedBox(fLeft, 83.8f);
            if (!bOA)
                CheckedBox(fLeft, 99.8f);
            // Position 4 of field 118 is printed in the accident state slot at (114,92) whenever
            // it is not empty.
            if (!string.IsNullOrEmpty(ClaimItem.Value(118, 4).StringValue))
            {
                oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, PrintForms.BlackBrush, 114, 92);
            }


            //Signature
            strText = ClaimItem.Value(117, 1).StringValue;
            // "B" writes "Signed Forms on File" into box 13 and, through the shared draw below,
            // box 12. "C", "M" and "S" write it into box 12 only. "P" writes the
            // provider-generated text. Any other code is printed as-is, because strText still
            // holds it.
            switch (strText)
            {
                case "B":
                    strText = "Signed Forms on File";
                    oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 129, 120f);
                    break;
                case "C":
                case "M":
                case "S":
                    strText = "Signed Forms on File";
                    break;
                case "P":
                    strText = "Signature generated By Provider";
                    break;
            }
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 12, 120f);
            // Maps the release code to a sentence at (12,124). Unknown or empty codes print
            // nothing.
            switch (ClaimItem.Value(116, 1).StringValue)
            {
                case "A":
                    strText = "Release of Information on File";
                    break;
                case "I":
                    strText = "Informed Consent to Release Information";
                    break;
                case "M":
                    strText = "Limited or Restricted Ability";
                    break;
                case "N":
                    strText = "No, Provider is Not Allowed to Release Data";
                    break;
                case "O":
                    strText = "On file at Payor or at Plan Sponsor";
                    break;
                case "Y":
                    strText = "Yes, Provider has a Signed Statement Permitting Release";
                    break;
                default:
                    strText = "";
                    break;
            }
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 12, 124);
            // Box 13 assignment line at (129,124). Only "Y" and "N" produce text.
            switch (ClaimItem.Value(115, 1).StringValue)
            {
                case "Y":
                    strText = "Yes, Benefits are Assigned";
                    break;
                case "N":
                    strText = "No , Benefits are not assigned";
                    break;
                default:
                    strText = "";
                    break;
            }
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 129, 124);

            //Illness Date, sim Illness, dates unable to work
            strText = "";
            // Each date is found by locating its qualifier in field 122. The date and its format
            // are then read at that same position from fields 124 and 123. "431" fills box 14,
            // "438" box 15, and "297" and "296" the FROM and TO of box 16. A missing qualifier
            // leaves the slot blank.
            if (ClaimItem.Field(122).Locate("431", out iLoc))
                strText = StringFunc.DateFormat(ClaimItem.Value(124, iLoc).StringValue, ClaimItem.Value(123, iLoc));
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 11, 132);
            //15 sim Illness
            strText = "";
            if (ClaimItem.Field(122).Locate("438", out iLoc))
                strText = StringFunc.DateFormat(ClaimItem.Value(124, iLoc).StringValue, ClaimItem.Value(123, iLoc));
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 100, 132);
            //16 Dates Unable To Work Current Occupation
            strText = "";
            if (ClaimItem.Field(122).Locate("297", out iLoc))
                strText = StringFunc.DateFormat(ClaimItem.Value(124, iLoc).StringValue, ClaimItem.Value(123, iLoc));
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 144, 132);
            strText = "";
            if (ClaimItem.Field(122).Locate("296", out iLoc))
                strText = StringFunc.DateFormat(ClaimItem.Value(124, iLoc).StringValue, ClaimItem.Value(123, iLoc));
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 176, 132);

            //17 Referring Provider Name, Other Source Id and Other Source Qual.
            if (ClaimItem.Value(220, 1).Locate("DN", out iLoc) || ClaimItem.Value(220, 1).Locate("P3", out iLoc))
            {
                // Referring provider at the first "DN" position of field 220, or "P3" if there is
                // no "DN", because || stops at the first match. Trimming both spaces and commas
                // keeps a partial name from showing stray separators.
                strText = (ClaimItem.TextValue(221, 1, iLoc, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, iLoc, 3).StringValue + " " + ClaimItem.TextValue(221, 1, iLoc, 4).StringValue + " " + ClaimItem.TextValue(221, 1, iLoc, 6).StringValue).Trim(new char[] { ' ', ',' });
                oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 11, 140f);
                //17a Referring Provider Id
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, iLoc, 8).StringValue))
                {
                    // With an "XX" qualifier the ID goes into the lower 17b half at (83.5,141).
                    // The other ID (qualifier from field 227, value from 228) goes into the upper
                    // half. With any other qualifier, that qualifier and its ID go into the upper
                    // half.
                    if (ClaimItem.TextValue(221, 1, iLoc, 7).StringValue == "XX")
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(221, 1, iLoc, 8).StringValue, mySmallFont, PrintForms.BlackBrush, 83.5f, 141);
                        //17b Ref Provider Other Id & Qual
                        if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, iLoc, 1).StringValue))
                            oPrinter.DrawString(ClaimItem.TextValue(227, 1, iLoc, 1).StringValue + "   " + ClaimItem.TextValue(228, 1, iLoc, 1).StringValue, mySmallFont, PrintForms.BlackBrush, 78.5f, 137);

                    }
                    else
                        oPrinter.DrawString(ClaimItem.TextValue(221, 1, iLoc, 7).StringValue + "  " + ClaimItem.TextValue(221, 1, iLoc, 8).StringValue, mySmallFont, PrintForms.BlackBrush, 78, 137);
                }
                else
                {
                    // No primary ID: only the field 227/228 pair is printed, in the larger
                    // DataFont.
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, iLoc, 1).StringValue))
                        oPrinter.DrawString(ClaimItem.TextValue(227, 1, iLoc, 1).StringValue + "  " + ClaimItem.TextValue(228, 1, iLoc, 1).StringValue, DataFont, PrintForms.BlackBrush, 78, 137);

                }


            }
            //18 Hospitalization Dates
            strText = "";
            // Box 18 FROM ("435") and TO ("096"), using the same field 122/123/124 lookup as boxes
            // 14 to 16.
            if (ClaimItem.Field(122).Locate("435", out iLoc))
                strText = StringFunc.DateFormat(ClaimItem.Value(124, iLoc).StringValue, ClaimItem.Value(123, iLoc).StringValue);
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 144, 140);
            strText = "";
            if (ClaimItem.Field(122).Locate("096", out iLoc))
                strText = StringFunc.DateFormat(ClaimItem.Value(124, iLoc).StringValue, ClaimItem.Value(123, iLoc).StringValue);
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 176, 140);
            //23 PreAuth Number
            if (!string.IsNullOrEmpty(ClaimItem.Field(136)))
            {
                // Prints at most four values. Their y values 144.3, 146.3, 148.3 and 150.3 (142.3
                // + 2·i) all fall within the box drawn at y 144.5–152.5 minus the first 0.2.
                // Subvalue marks become ": ".
                for (int i = 1; i <= ClaimItem.Count(136); i++)
                {
                    if (i > 4)
                        break;
                    oPrinter.DrawString(ClaimItem.Value(136, i).StringValue.Replace(Unidata.SVM, ": "), mySmallFont2, PrintForms.BlackBrush, 42, 142.3f + 2 * i);
                }
            }
            //20
            fTop = 147.7f;
            if (IndependantLabFlag)
                CheckedBox(129, fTop);
            else
                CheckedBox(141, fTop);


            // Sums every non-empty value of field 327 as a whole number with two implied decimals.
            // MR2 then places the point and C2 formats currency: 12550 + 450 → 13000 → "130.00" →
            // $130.00 in a dollar culture. Convert.ToInt64 throws FormatException on text such as
            // "12.50".
            if ((!string.IsNullOrEmpty(ClaimItem.Field(327).StringValue)))
            {
                for (int i = 1; i <= ClaimItem.Count(327); i++)
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Value(327, i).StringValue))
                        iAmt += Convert.ToInt64(ClaimItem.Value(327, i).StringValue);
                }
                if (double.TryParse(DynamicArray.OconvStr(iAmt.ToString(), "MR2"), out dAmt))
                {
                    oPrinter.DrawString(dAmt.ToString("C2"), DataFont, PrintForms.BlackBrush, 172, 148);
                }
            }
            //21 Diagnosis codes
            oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue, DataFont, PrintForms.BlackBrush, 18, 158);
            // Diagnosis 1 comes from field 180, position 1. Codes 2 to 4 come from the first
            // subvalue of field 184, positions 1 to 3, at (18,164), (86,158) and (86,164).
            oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, PrintForms.BlackBrush, 18, 164);
            oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, PrintForms.BlackBrush, 86f, 158);
            oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, PrintForms.BlackBrush, 86f, 164);

            // Positions 4 to 7 of field 184 become codes 5 to 8. Each label is drawn only when its
            // code exists, at x 44 for 5 and 6 and x 106 for 7 and 8.
            if (!string.IsNullOrEmpty(ClaimItem.Value(184, 4).StringValue))
            {
                oPrinter.DrawString("5...", LabelFont, PaintBrush, 44f, 159);
                oPrinter.DrawString(ClaimItem.SubValue(184, 4, 1).StringValue, DataFont, PrintForms.BlackBrush, 51f, 158);
            }
            if (!string.IsNullOrEmpty(ClaimItem.Value(184, 5).StringValue))
            {
                oPrinter.DrawString("6...", LabelFont, PaintBrush, 44f, 166);
                oPrinter.DrawString(ClaimItem.SubValue(184, 5, 1).StringValue, DataFont, PrintForms.BlackBrush, 51f, 164);
            }
            if (!string.IsNullOrEmpty(ClaimItem.Value(184, 6).StringValue))
            {
                oPrinter.DrawString("7...", LabelFont, PaintBrush, 106f, 159);
                oPrinter.DrawString(ClaimItem.SubValue(184, 6, 1).StringValue, DataFont, PrintForms.BlackBrush, 113f, 158);
            }
            if (!string.IsNullOrEmpty(ClaimItem.Value(184, 7).StringValue))
            {
                oPrinter.DrawString("8...", LabelFont, PaintBrush, 106f, 166);
                oPrinter.DrawString(ClaimItem.SubValue(184, 7, 1).StringValue, DataFont, PrintForms.BlackBrush, 113f, 164);
            }

            // The "F8" value from field 135 is drawn in box 22, switching to the small font when
            // it is longer than 15 characters.
            if (ClaimItem.Field(134).Locate("F8", out iLoc))
            {
                strText = ClaimItem.Value(135, iLoc).StringValue;
                oPrinter.DrawString(strText, strText.Length > 15 ? mySmallFont : DataFont, PrintForms.BlackBrush, 166, 156.5f);
            }

            // The "G1" value from field 135 is printed at (129,164), inside box 23.
            if (ClaimItem.Field(134).Locate("G1", out iLoc))
            {
                //24I.  Repricing Organization ID
                oPrinter.DrawString(ClaimItem.Value(135, iLoc).StringValue, DataFont, PrintForms.BlackBrush, 129, 164);
            }


            //Federal Tax number and Type
            fTop = 227.8f;
            // fLeft 51 is the EIN box and 46.1 the SSN box. Pay-to fields 39/40/45/46 are used
            // when either field 40 or 46 has a value; otherwise billing fields 22/23/28/29.
            // Qualifier "24" → EIN and "34" → SSN. "XX" or empty looks for an "SY" (SSN) or "EI"
            // (EIN) secondary ID, or prints "No Tax ID given". Any other qualifier prints nothing.
            fLeft = 51;
            if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue) || !string.IsNullOrEmpty(ClaimItem.Value(46, 1).StringValue))
            {
                if (ClaimItem.Value(39, 1).StringValue == "24")
                {
                    oPrinter.DrawString(ClaimItem.Value(40, 1).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                    CheckedBox(fLeft, fTop);
                }
                else if (ClaimItem.Value(39, 1).StringValue == "34")
                {
                    oPrinter.DrawString(ClaimItem.Value(40, 1).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                    CheckedBox(46.1f, fTop);
                }
                else if ((ClaimItem.Value(39, 1).StringValue == "XX") || (string.IsNullOrEmpty(ClaimItem.Value(39, 1).StringValue)))
                {
                    if (ClaimItem.Value(45, 1).Locate("SY", out iLoc))
                    {
                        // The secondary IDs are searched within field 45, position 1, and the
                        // found position indexes the subvalues of field 46, position 1.
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, iLoc).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                        CheckedBox(46.1f, fTop);
                    }
                    else if (ClaimItem.Value(45, 1).Locate("EI", out iLoc))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, iLoc).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                        CheckedBox(fLeft, fTop);
                    }
                    else
                        oPrinter.DrawString("No Tax ID given", DataFont, PrintForms.BlackBrush, 11f, 228);

                }

            }
            else
            {
                if (ClaimItem.Field(22).StringValue == "24")
                {
                    oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                    CheckedBox(fLeft, fTop);
                }
                else if (ClaimItem.Field(22).StringValue == "34")
                {
                    oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                    CheckedBox(46.1f, fTop);
                }
                else if ((ClaimItem.Field(22).StringValue == "XX") || (string.IsNullOrEmpty(ClaimItem.Field(22).StringValue)))
                {
                    if (ClaimItem.Field(28).Locate("SY", out iLoc))
                    {
                        // Billing side: the secondary ID qualifiers are the values of field 28,
                        // and the ID is the value of field 29 at the same position.
                        oPrinter.DrawString(ClaimItem.Value(29, iLoc).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                        CheckedBox(46.1f, fTop);
                    }
                    else if (ClaimItem.Field(28).Locate("EI", out iLoc))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, iLoc).StringValue, DataFont, PrintForms.BlackBrush, 11f, 228);
                        CheckedBox(fLeft, fTop);
                    }
                    else
                        oPrinter.DrawString("No Tax ID given", DataFont, PrintForms.BlackBrush, 11f, 228);
                }

            }


            //Patient Account Number
            fTop = 227.8f;
            // Account numbers of 16 characters or more use the smaller DataFont2.
            strText = ClaimItem.Field(110).StringValue;
            if (strText.Length < 16)
                oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 62.5f, fTop);
            else
                oPrinter.DrawString(strText, DataFont2, PrintForms.BlackBrush, 62.5f, fTop);
            //Accept Assignment
            switch (ClaimItem.Field(114).StringValue)
            {
                // "A" and "B" mark YES and "C" marks NO. Any other value leaves box 27 unmarked.
                case "A":   //Accepted
                case "B":
                    CheckedBox(96.6f, fTop);
                    break;
                case "C":
                    CheckedBox(108.1f, fTop);
                    break;
            }

            //Total charge
            if (PageNumber == MaxPage)
                if (double.TryParse(ClaimItem.Oconv(@"MR2", 111), out dAmt))
                {
                    // Field 111 through MR2, right-aligned by formatNum within box 28's rectangle
                    // (x 125–154). Skipped when the conversion does not parse as a number.
                    oPrinter.DrawString(dAmt.ToString("C2"), DataFont, PrintForms.BlackBrush, new RectangleF(125, 224, 29, 8), formatNum);
                }
            //Amount Paid  Pymts by Others and Patient
            bool skipCalcPaid = false;
            // Decides whether box 29 prints. In computed mode that takes a payment by others or by
            // the patient above zero. In stored mode (NoCalculatedValues) it takes an "F5" entry
            // in field 132.
            if (!NoCalculatedValues)
            {
                if ((oClaim.PaymentsByOthers > 0) || (oClaim.PatientPaid > 0))
                {
                    skipCalcPaid = true;
                }
            }
            else
            {
                // The iLoc set here is read again for field 133 at the same position when box 29
                // is written, so no Locate may be added in between.
                if (ClaimItem.Field(132).Locate("F5", out iLoc))
                    skipCalcPaid = true;
            }

            if (skipCalcPaid)
            {
                if (PageNumber == MaxPage)
                {
                    strText = "";
                    if (!NoCalculatedValues)
                    {
                        // Both amounts are in MR2 form: 2500 + 1000 = 3500 → "35.00" → $35.00. In
                        // stored mode the Oconv text is printed as converted, without currency
                        // formatting.
                        iAmt = oClaim.PaymentsByOthers + oClaim.PatientPaid;
                        strText = DynamicArray.OconvStr(iAmt.ToString(), "MR2");
                        strText = double.TryParse(strText, out dAmt) ? dAmt.ToString("C2") : "";
                    }
                    else
                        strText = ClaimItem.Oconv("MR2", 133, iLoc);
                    oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, new RectangleF(154, 224, 23, 8), formatNum);
                }
            }
            //Amount Due
            if (PageNumber == MaxPage)
            {
                // Computed mode uses field 142, position 2, and falls back to Claim.Benefit
                // through MR2. Stored mode prints field 111, the same value as box 28.
                if (!NoCalculatedValues)
                {
                    strText = ClaimItem.Value(142, 2).StringValue;
                    if (string.IsNullOrEmpty(strText))
                        strText = DynamicArray.OconvStr(oClaim.Benefit.ToString(), "MR2");
                }
                else
                {
                    strText = ClaimItem.Oconv("MR2", 111);
                }
                if (!string.IsNullOrEmpty(strText))
                {
                    if (double.TryParse(strText, out dAmt))
                    {
                        strText = dAmt.ToString("C2");
                        // Strings of up to 9 characters, such as "$1,234.56", are right-aligned.
                        // Longer ones, such as "$12,345.67", switch to Near alignment so the text
                        // starts at the box's left edge.
                        if (strText.Length <= 9)
                            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, new RectangleF(177, 224, 21, 8), formatNum);
                        else
                        {
                            // Builds a separate format object from formatNum and changes its
                            // alignment, leaving formatNum itself unchanged. The using block
                            // disposes it.
                            using (StringFormat oForm = new StringFormat(formatNum))
                            {
                                oForm.Alignment = System.Drawing.StringAlignment.Near;
                                oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, new RectangleF(177, 224, 21, 8), oForm);
                            }
                        }
                    }
                }
            }
            // Box 31 uses the "82" entry found at the start of WriteHeader, through iRendLoc. Name
            // parts 2, 3, 4 and 6 of field 221 are joined and trimmed. The specialty from field
            // 224 is printed only when it is present.
            if (strRendering == "Rendering")
            {
                strText = (ClaimItem.TextValue(221, 1, iRendLoc, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, iRendLoc, 3).StringValue + " " + ClaimItem.TextValue(221, 1, iRendLoc, 4).StringValue + " " + ClaimItem.TextValue(221, 1, iRendLoc, 6).StringValue).Trim(',', ' ');
                if (strText.Trim() == ",")
                    strText = "";
                oPrinter.DrawString(strText, DataFont2, PrintForms.BlackBrush, 8.5f, 234.5f);
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(224, 1, iRendLoc, 3).StringValue))
                {
                    oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10f, 238f);
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, iRendLoc, 3).StringValue, DataFont2, PrintForms.BlackBrush, 25f, 237.5f);
                }
            }
            else
            {
                // Without a rendering entry, the billing name (fields 18–20) or the pay-to name
                // (fields 35–37, position 1) is used. The "Specialty" line always follows a
                // non-empty name, taking field 17, position 3.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                    strText = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                    strText = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue;
                else
                    strText = "";
                if (strText.Trim() == ",")
                    strText = "";
                if (!string.IsNullOrEmpty(strText))
                {
                    oPrinter.DrawString(strText, DataFont2, PrintForms.BlackBrush, 8.5f, 234.5f);
                    oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10, 238);
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont2, PrintForms.BlackBrush, 25f, 237.5f);
                }
            }

            //Signature date
            if (!string.IsNullOrEmpty(ClaimItem.Value(3, 1).StringValue))
            {
                oPrinter.DrawString(ClaimItem.Oconv("D4/", 3, 1), DataFont, PrintForms.BlackBrush, 41f, 246);
            }
            // Field 113: "Y" is printed as "Yes". Other values are printed unchanged at (11,246),
            // left of the signature date at x 41.
            strText = ClaimItem.Field(113).StringValue;
            if (strText == "Y")
                strText = "Yes";
            oPrinter.DrawString(strText, DataFont, PrintForms.BlackBrush, 11, 246);
            var strProvName = "";
            var strProvAddr = "";
            var strProvCSZ = "";
            var strProvNPI = "";
            var strProvOther = "";
            // NPIAbove stays true, meaning the billing provider fills box 33, unless a pay-to
            // entry "87" with a last name is found. shortFormat records whether ShowProvider fell
            // back to the small font.
            var NPIAbove = true;
            bool shortFormat = false;
            if (!NoPayToProviderInBox33CMS)
            {
                // Once this branch runs, strProvAddr holds at least the joining space, so the
                // billing address fallback below is not used.
                if (ClaimItem.Field(34).Locate("87", out iLoc))
                {

                    if (!string.IsNullOrEmpty(ClaimItem.Value(35, iLoc).StringValue))
                    {
                        strProvName = (ClaimItem.Value(35, iLoc).StringValue + ", " + ClaimItem.Value(36, iLoc).StringValue + " " + ClaimItem.Value(37, iLoc).StringValue + " " + ClaimItem.Value(38, iLoc).StringValue).Trim(' ', ',');
                        NPIAbove = false;
                    }

                    strProvAddr = ClaimItem.SubValue(41, iLoc, 1).StringValue + " " + ClaimItem.SubValue(41, iLoc, 2).StringValue;
                    // City (trailing commas trimmed), then ", State Zip". When all three are empty
                    // the result trims to "," and is blanked.
                    strProvCSZ = ClaimItem.Value(42, iLoc).StringValue.Trim(',') + ", " + ClaimItem.Value(43, iLoc).StringValue + " " + ClaimItem.Value(44, iLoc).StringValue;
                    if (strProvCSZ.Trim() == ",")
                        strProvCSZ = "";
                    // The NPI is taken only for a named pay-to provider with an "XX" qualifier;
                    // its secondary ID becomes "(qual) id". Otherwise a non-empty ID is shown as
                    // "(qual) id" in the other-ID slot.
                    if (!NPIAbove && ClaimItem.Value(39, iLoc).StringValue == "XX")
                    {
                        strProvNPI = ClaimItem.Value(40, iLoc).StringValue;
                        if (!string.IsNullOrEmpty(ClaimItem.SubValue(46, iLoc, 1).StringValue))
                            strProvOther = "(" + ClaimItem.SubValue(45, iLoc, 1).StringValue + ") " + ClaimItem.SubValue(46, iLoc, 1).StringValue;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ClaimItem.Value(40, iLoc).StringValue))
                            strProvOther = "(" + ClaimItem.Value(39, iLoc).StringValue + ") " + ClaimItem.Value(40, iLoc).StringValue;
                    }
                }

            }
            if ((NPIAbove))
            {
                // Billing provider name from fields 18–21, with spaces and commas trimmed so
                // missing parts leave no separators.
                strProvName = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ', ',');
                if (string.IsNullOrEmpty(strProvAddr))
                {
                    strProvAddr = ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue;
                    strProvCSZ = ClaimItem.Field(25).StringValue.Trim(',') + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
                    if (strProvCSZ.Trim() == ",")
                        strProvCSZ = "";
                }
                strText = "";
                // The phone number is the field 32 value at the "TE" position of field 31, masked
                // as (@@@) @@@-@@@@ and placed in box 33's header line. It is drawn only for the
                // billing provider.
                if (ClaimItem.Field(31).Locate("TE", out iLoc))
                {
                    strText = ClaimItem.Value(32, iLoc).StringValue;
                    strText = StringFunc.Format(strText, "(@@@) @@@-@@@@");
                }
                oPrinter.DrawString(strText, DataFont2, PrintForms.BlackBrush, 165, 232);
                // Qualifier "XX" puts field 23 in the NPI slot, with field 28/29 as "(qual) id".
                // Any other non-empty qualifier shows field 22/23 as "(qual) id" instead.
                if (ClaimItem.Field(22).StringValue == "XX")
                {
                    strProvNPI = ClaimItem.Field(23).StringValue;
                    if (!string.IsNullOrEmpty(ClaimItem.Value(29, 1).StringValue))
                        strProvOther = "(" + ClaimItem.Value(28, 1).StringValue + ") " + ClaimItem.Value(29, 1).StringValue;
                }
                else
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Field(23).StringValue))
                        strProvOther = "(" + ClaimItem.Field(22).StringValue + ") " + ClaimItem.Field(23).StringValue;
                }
            }
            // Box 33 at posX 126. The returned flag tells the facility block below to use the
            // small font too, so boxes 32 and 33 match.
            shortFormat = ShowProvider(strProvName, strProvAddr, shortFormat, strProvCSZ, strProvNPI, strProvOther, 126);

            //Bottom of Form Left Box
            if (ClaimItem.Value(220, 1).Locate("FA", out iLoc) || ClaimItem.Value(220, 1).Locate("77", out iLoc)
               || ClaimItem.Value(220, 1).Locate("LI", out iLoc) || ClaimItem.Value(220, 1).Locate("TL", out iLoc))
            {
                // Facility entry: the first of "FA", "77", "LI" or "TL" found in field 220,
                // checked in that order. A name or address over 31 characters, or a small-font box
                // 33, switches to 34-character chunks. Only the first two chunks of each are
                // drawn.
                strText = ClaimItem.TextValue(221, 1, iLoc, 2).StringValue;
                var strAddress = ClaimItem.SubValue(222, 1, iLoc).StringValue.Replace(Unidata.TM, " ");
                if (((strText.Length > 31)|(strAddress.Length > 31))|(shortFormat))
                {
                    SixLabors.Fonts.Font smallFont = PrintForms.Arial.CreateFont(8 * 3.6f, FontStyle.Bold);
                    var strArray = StringFunc.Split(strText, 34);
                    if (strArray.Length > 0)
                        oPrinter.DrawString(strArray[0], smallFont, PrintForms.BlackBrush, 62, 234.5f);
                    if (strArray.Length > 1)
                        oPrinter.DrawString(strArray[1], smallFont, PrintForms.BlackBrush, 62, 237);

                    strArray = StringFunc.Split(strAddress, 34);
                    if (strArray.Length > 0)
                        oPrinter.DrawString(strArray[0], smallFont, PrintForms.BlackBrush, 62, 239.5f);
                    if (strArray.Length > 1)
                        oPrinter.DrawString(strArray[1], smallFont, PrintForms.BlackBrush, 62, 242);
                    strText = ClaimItem.TextValue(223, 1, iLoc, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, iLoc, 2).StringValue + " " + ClaimItem.TextValue(223, 1, iLoc, 3).StringValue;
                    if (strText.Trim() == ",")
                        strText = "";
                    oPrinter.DrawString(strText, smallFont, PrintForms.BlackBrush, 62, 244.5f);

                }
                else

                {
                    // The normal layout uses DataFont2 at y 236.5, 240 and 243.5, the same lines
                    // ShowProvider uses.
                    oPrinter.DrawString(strText, DataFont2, PrintForms.BlackBrush, 62, 236.5f);
                    oPrinter.DrawString(strAddress, DataFont2, PrintForms.BlackBrush, 62, 240);
                    strText = ClaimItem.TextValue(223, 1, iLoc, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, iLoc, 2).StringValue + " " + ClaimItem.TextValue(223, 1, iLoc, 3).StringValue;
                    if (strText.Trim() == ",")
                        strText = "";
                    oPrinter.DrawString(strText, DataFont2, PrintForms.BlackBrush, 62, 243.5f);

                }
                // Facility NPI ("XX") goes in sub-box a at (64,248); the field 227/228 ID goes in
                // sub-box b at (91,248). With another qualifier, "(qual) id" goes in sub-box b.
                if (ClaimItem.TextValue(221, 1, iLoc, 7).StringValue == "XX")
                {
                    oPrinter.DrawString(ClaimItem.TextValue(221, 1, iLoc, 8).StringValue, DataFont2, PrintForms.BlackBrush, 64, 248);
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, iLoc, 1).StringValue))
                        oPrinter.DrawString("(" + ClaimItem.TextValue(227, 1, iLoc, 1).StringValue + ") " + ClaimItem.TextValue(228, 1, iLoc, 1).StringValue, DataFont2, PrintForms.BlackBrush, 91, 248);
                }

                else
                {
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, iLoc, 8).StringValue))
                        oPrinter.DrawString("(" + ClaimItem.TextValue(221, 1, iLoc, 7).StringValue + ") " + ClaimItem.TextValue(221, 1, iLoc, 8).StringValue, DataFont2, PrintForms.BlackBrush, 91, 248);
                }
            }
            else if(CopyBillProvToFacilityCMS)
            {
                // Reuses the box 33 strings at posX 62. The returned font flag is not needed here.
                ShowProvider(strProvName, strProvAddr, shortFormat, strProvCSZ, strProvNPI, strProvOther, 62);
            }
            else if(ShowLoctionInBox32CMS)
            {
                // Each address is prefixed "FROM:  " or "TO:  " and cut to 34 characters. "FROM:
                // " takes 7 of them, leaving 27 for the address. yLoc starts at 232.5 and each
                // line adds 2.5 before drawing, plus 2 between the blocks: 235, 237.5, then 242
                // and 244.5 when both exist.
                SixLabors.Fonts.Font smallFont = PrintForms.Arial.CreateFont(8 * 3.6f, FontStyle.Bold);
                var yLoc = 232.5f;
                var maxLength = 34;
                var startXpos = 62;
                if (ClaimItem.Value(220, 1).Locate("PW", out iLoc))
                {
                    strProvAddr = ClaimItem.SubValue(222, 1, iLoc).StringValue.Replace(Unidata.TM, " ");
                    strProvCSZ = ClaimItem.TextValue(223, 1, iLoc, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, iLoc, 2).StringValue + " " + ClaimItem.TextValue(223, 1, iLoc, 3).StringValue;
                    if (strProvCSZ.Trim() == ",")
                        strProvCSZ = "";
                    if (strProvAddr.Length > 0)
                    {
                        strProvAddr = "FROM:  " + strProvAddr;
                        if (strProvAddr.Length > maxLength)
                            strProvAddr = strProvAddr.Substring(0,maxLength);
                        oPrinter.DrawString(strProvAddr, smallFont, PrintForms.BlackBrush, startXpos, yLoc+=2.5f);
                        if (!string.IsNullOrEmpty(strProvCSZ))
                            oPrinter.DrawString(strProvCSZ, smallFont, PrintForms.BlackBrush, startXpos, yLoc += 2.5f);
                    }
                }
                yLoc += 2;
                if (ClaimItem.Value(220, 1).Locate("45", out iLoc))
                {
                    strProvAddr = ClaimItem.SubValue(222, 1, iLoc).StringValue.Replace(Unidata.TM, " ");
                    strProvCSZ = ClaimItem.TextValue(223, 1, iLoc, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, iLoc, 2).StringValue + " " + ClaimItem.TextValue(223, 1, iLoc, 3).StringValue;
                    if (strProvCSZ.Trim() == ",")
                        strProvCSZ = "";
                    if (strProvAddr.Length > 0)
                    {
                        strProvAddr = "TO:  " + strProvAddr;
                        if (strProvAddr.Length > maxLength)
                            strProvAddr = strProvAddr.Substring(0, maxLength);
                        oPrinter.DrawString(strProvAddr, smallFont, PrintForms.BlackBrush, startXpos, yLoc += 2.5f);
                        if (!string.IsNullOrEmpty(strProvCSZ))
                            oPrinter.DrawString(strProvCSZ, smallFont, PrintForms.BlackBrush, startXpos, yLoc + 2.5f);
                    }
                }

            }
            //Print if Test Claim
            if ((ClaimItem.Field(12).StringValue == "T"))
            {
                // A "T" in field 12 adds a large "TEST CLAIM" line below the form at (90,260).
                SixLabors.Fonts.Font testFont = PrintForms.Arial.CreateFont(14 * 3.6f, FontStyle.Bold);
                oPrinter.DrawString("TEST CLAIM", testFont, PrintForms.BlackBrush, 90, 260);
            }

            //Claim Filing Code
            strText = ClaimItem.Value(112, 3).StringValue;
            // Prints the code from field 112, position 3, followed by "- " and its description
            // from the filing-code dictionary.
            strText = strText + "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, strText);
            oPrinter.DrawString(strText, mySmallFont, PrintForms.BlackBrush, 150, 256);

            PrintPageNumber(28, 16);
        }
        /// <summary>
        /// Draws name, address and city/state/zip at posX, plus the NPI and other ID on the sub-box
        /// line at y 248. The useSmallFont argument is returned unchanged unless the name or
        /// address is over 31 characters, in which case it becomes true. Example at posX 126:
        /// normal text at 128, NPI at 128, other ID at 153.
        /// </summary>
        public bool ShowProvider(string name, string address, bool useSmallFont, string csz, string NPI, string OtherID, int posX)
        {
            var datPos = posX + 2;
            // Small layout: the name and the address are each split into up to two 34-character
            // lines (y 234.5/237 and 239.5/242), with the city line at 244.5. Text beyond two
            // chunks is not drawn.
            if (name.Length > 31 | address.Length > 31)
            {
                useSmallFont = true;
                SixLabors.Fonts.Font smallFont = PrintForms.Arial.CreateFont(8 * 3.6f, FontStyle.Bold);
                var strArray = StringFunc.Split(name, 34);
                if (strArray.Length > 0)
                    oPrinter.DrawString(strArray[0], smallFont, PrintForms.BlackBrush, posX, 234.5f);
                if (strArray.Length > 1)
                    oPrinter.DrawString(strArray[1], smallFont, PrintForms.BlackBrush, posX, 237);

                strArray = StringFunc.Split(address, 34);
                if (strArray.Length > 0)
                    oPrinter.DrawString(strArray[0], smallFont, PrintForms.BlackBrush, posX, 239.5f);
                if (strArray.Length > 1)
                    oPrinter.DrawString(strArray[1], smallFont, PrintForms.BlackBrush, posX, 242);

                oPrinter.DrawString(csz, smallFont, PrintForms.BlackBrush, posX, 244.5f);

            }
            else

            {
                oPrinter.DrawString(name, DataFont2, PrintForms.BlackBrush, datPos, 236.5f);
                oPrinter.DrawString(address, DataFont2, PrintForms.BlackBrush, datPos, 240);
                oPrinter.DrawString(csz, DataFont2, PrintForms.BlackBrush, datPos, 243.5f);
            }
            if (!string.IsNullOrEmpty(NPI))
            {
                oPrinter.DrawString(NPI, DataFont2, PrintForms.BlackBrush, datPos, 248);
            }
            if (!string.IsNullOrEmpty(OtherID))
                oPrinter.DrawString(OtherID, DataFont2, PrintForms.BlackBrush, posX+27, 248);

            return useSmallFont;
        }

        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string sText;
            //24A date of service
            float fTop = 179 + (detailNumber - 1 - (detailNumber - 1) / LinesPerPage * LinesPerPage) * 8;
            bool proflabEntered = false;
            oPrinter.DrawString(detailNumber.ToString(), HeaderFont, PrintForms.BlackBrush, 3, fTop);
            Font useFont;
            float arrangeTop = fTop - 2.4f;

            // Any of the three options lowers the data by 1.6 and switches to DataFont2, making
            // room for the band above.
            if (MedicalNDC || ShowNTE || showProcDesc)
            {
                useFont = DataFont2;
                fTop += 1.6f; //We are only going to print the first line
            }
            else
                useFont = DataFont;
            string strModifiers = "";
            // The band spans x 66–156 (columns D to G) and is 4 high.
            RectangleF modPosition = new RectangleF(66, arrangeTop, 90, 4);
            if (ShowNTE)
            {
                // Scans the note entries of field 345 for this line and stops at the first with
                // type "ADD", taking its text from part 2.
                for (int j = 1; j <= ClaimItem.Value(345, detailNumber).count; j++)
                {
                    if (ClaimItem.TextValue(345, detailNumber, j, 1).StringValue == "ADD")
                    {
                        if (!string.IsNullOrEmpty(strModifiers))
                            strModifiers = strModifiers + "; ";
                        strModifiers = strModifiers + ClaimItem.TextValue(345, detailNumber, j, 2).StringValue;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(strModifiers))
                    oPrinter.DrawString(strModifiers, useFont, PrintForms.BlackBrush, modPosition, formatText);
            }
            // The procedure description (subvalue 7 of field 298) fills the band only when no note
            // text was found.
            if (showProcDesc)
            {
                if (string.IsNullOrEmpty(strModifiers))
                {
                    var description = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
                    if (!string.IsNullOrEmpty(description))
                        oPrinter.DrawString(description, useFont, PrintForms.BlackBrush, modPosition, formatText);
                }
            }
            if (MedicalNDC)
            {
                // Drug code parts 2 and 1 of field 352 are joined at x 8 in the band. The
                // quantity, unit (part 3) and formatted number (part 2) of field 353, is
                // right-aligned within x 40–51.5.
                if (!string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue + ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue, DataFont2, PrintForms.BlackBrush, 8, arrangeTop);
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
                    {
                        sText = string.Format("{0} {1}", ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue, StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue));
                        RectangleF ndcPosition = new RectangleF(40, arrangeTop, 11.5f, 4);
                        oPrinter.DrawString(sText, useFont, PrintForms.BlackBrush, ndcPosition, formatNum);
                    }
                }
            }

            //24a first and last
            if (ClaimItem.Value(306, detailNumber).Locate("472", out int iLoc))
            {
                // The formatted "472" date is split at "-": piece 1 goes in FROM at x 9 and piece
                // 2 in TO at x 31. Date and format come from the same position of fields 308 and
                // 307.
                sText = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, iLoc).StringValue, ClaimItem.SubValue(307, detailNumber, iLoc).StringValue), 1, "-");
                oPrinter.DrawString(sText, useFont, PrintForms.BlackBrush, 9, fTop);
                sText = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, iLoc).StringValue, ClaimItem.SubValue(307, detailNumber, iLoc).StringValue), 2, "-");
                oPrinter.DrawString(sText, useFont, PrintForms.BlackBrush, 31, fTop);
            }

            //24e
            sText = ClaimItem.Value(296, detailNumber).StringValue;
            // Place of service falls back to field 112, position 1, when the line has none. It is
            // drawn at x 52, column B.
            if (string.IsNullOrEmpty(sText))
                sText = ClaimItem.Value(112, 1).StringValue;

            oPrinter.DrawString(sText, useFont, PrintForms.BlackBrush, 52, fTop);

            //24f proc code
            oPrinter.DrawString(ClaimItem.Value(294, detailNumber).StringValue, useFont, PrintForms.BlackBrush, 60, fTop);
            // Field 294 goes in column C at x 60. Subvalue 2 of field 298 is cut to 24 characters
            // at x 67, and subvalues 3 to 6 fill the MODIFIER slots at 86, 91, 96 and 101.
            sText = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            if (sText.Length > 24)
                sText = sText.Substring(0, 24);
            oPrinter.DrawString(sText, useFont, PrintForms.BlackBrush, 67, fTop);
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 3).StringValue, useFont, PrintForms.BlackBrush, 86, fTop);
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 4).StringValue, useFont, PrintForms.BlackBrush, 91, fTop);
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 5).StringValue, useFont, PrintForms.BlackBrush, 96, fTop);
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 6).StringValue, useFont, PrintForms.BlackBrush, 101, fTop);


            //24e Diagnosis pointer
            oPrinter.DrawString(ClaimItem.Value(295, detailNumber).StringValue.Replace(Unidata.SVM, ","), useFont, PrintForms.BlackBrush, 109, fTop);
            //24F charge rate
            sText = ClaimItem.Oconv("MR2", 299, detailNumber);
            // Field 299 through MR2 to currency, right-aligned in column F (125–149) with Near
            // line alignment. Values that don't parse are not printed.
            if (double.TryParse(sText, out double dText))
            {
                RectangleF chrgPosition = new RectangleF(125, fTop, 24, 5);
                StringFormat toRight = new StringFormat(formatNum) { LineAlignment = System.Drawing.StringAlignment.Near };
                oPrinter.DrawString(dText.ToString("C2"), useFont, PrintForms.BlackBrush, chrgPosition, toRight);
            }
            //24G Days
            oPrinter.DrawString(ClaimItem.Value(301, detailNumber).StringValue, useFont, PrintForms.BlackBrush, 150, fTop);
            //24H EPDT & Family Planning
            sText = ClaimItem.Value(293, detailNumber).StringValue;
            // Column H: a blank line value becomes "Y" when field 119 is "01".
            if (string.IsNullOrEmpty(sText))
            {
                if (ClaimItem.Field(119).StringValue == "01")
                    sText = "Y";
            }
            oPrinter.DrawString(sText, useFont, PrintForms.BlackBrush, 157, fTop);

            //24J
            float provTop = 181 + (detailNumber - 1 - (detailNumber - 1) / LinesPerPage * LinesPerPage) * 8;
            float qualTop = 177 + (detailNumber - 1 - (detailNumber - 1) / LinesPerPage * LinesPerPage) * 8;
            // Each subvalue of field 346 is split on the TM mark. An entry whose first part is
            // "82" is the line's own provider: qualifier at index 7, ID at index 8. Nine parts are
            // needed to print anything, but any "82" entry still sets proflabEntered.
            for (int j = 1; j <= ClaimItem.Value(346, detailNumber).count; j++)
            {
                var ids = ClaimItem.SubValue(346, detailNumber, j).StringValue.Split(Convert.ToChar(Unidata.TM));
                if (ids[0] == "82")
                {
                    //24J Id ID, Qual id
                    if (ids.Length >= 9)
                    {
                        if (ids[7] == "XX")
                        {

                            // "XX": the ID goes in the NPI band, and the field 351 text for this
                            // entry goes in the qualifier band.
                            oPrinter.DrawString(ids[8], DataFont2, PrintForms.BlackBrush, 168, provTop);
                            oPrinter.DrawString(ClaimItem.TextValue(351, detailNumber, j, 1).StringValue.Replace(Convert.ToChar(0xFA).ToString(), "    "), DataFont2, PrintForms.BlackBrush, 163, qualTop);
                        }
                        else
                            oPrinter.DrawString(ids[7] + "   " + ids[8], DataFont2, PrintForms.BlackBrush, 163, qualTop);
                    }
                    proflabEntered = true;
                }
            }
            // A line provider, or the OnlyDifferentLineProviders option, ends the method before
            // the claim-level fallback.
            if (proflabEntered)
                return;
            if (OnlyDifferentLineProviders)
                return;
            // The fallback follows strRendering from WriteHeader. "Rendering" uses the claim's
            // "82" entry, "Billing" fields 22/23 with 28/29, and "PayTo" fields 39/40 with 45/46.
            // In each case an "XX" ID goes in the NPI band and other IDs go in the qualifier band
            // as "qual   id".
            switch (strRendering)
            {
                case "Rendering":
                    // iLoc here is the local from the date lookup above, so the "82" position is
                    // found again rather than taken from WriteHeader.
                    if (ClaimItem.Value(220, 1).Locate("82", out iLoc))
                    {
                        if (ClaimItem.TextValue(221, 1, iLoc, 7).StringValue == "XX")
                        {
                            oPrinter.DrawString(ClaimItem.TextValue(221, 1, iLoc, 8).StringValue, DataFont2, PrintForms.BlackBrush, 168, provTop);
                            if (!string.IsNullOrEmpty(ClaimItem.TextValue(227, 1, iLoc, 1).StringValue))
                                oPrinter.DrawString(ClaimItem.TextValue(227, 1, iLoc, 1).StringValue + "   " + ClaimItem.TextValue(228, 1, iLoc, 1).StringValue, DataFont2, PrintForms.BlackBrush, 163, qualTop);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, iLoc, 7).StringValue))
                                oPrinter.DrawString(ClaimItem.TextValue(221, 1, iLoc, 7).StringValue + "   " + ClaimItem.TextValue(221, 1, iLoc, 8).StringValue, DataFont2, PrintForms.BlackBrush, 163, qualTop);
                        }
                    }

                    break;
                case "Billing":
                    if (ClaimItem.Field(22).StringValue == "XX")
                    {
                        oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont2, PrintForms.BlackBrush, 168, provTop);
                        if (!string.IsNullOrEmpty(ClaimItem.Value(28, 1).StringValue))
                            oPrinter.DrawString(ClaimItem.Value(28, 1).StringValue + "   " + ClaimItem.Value(29, 1).StringValue, DataFont2, PrintForms.BlackBrush, 163, qualTop);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
                            oPrinter.DrawString(ClaimItem.Field(22).StringValue + "   " + ClaimItem.Field(23).StringValue, DataFont2, PrintForms.BlackBrush, 163, qualTop);
                    }

                    break;
                case "PayTo":
                    if (ClaimItem.Field(39).StringValue == "XX")
                    {
                        oPrinter.DrawString(ClaimItem.Field(40).StringValue, DataFont2, PrintForms.BlackBrush, 168, provTop);
                        if (!string.IsNullOrEmpty(ClaimItem.Value(45, 1).StringValue))
                            oPrinter.DrawString(ClaimItem.Value(45, 1).StringValue + "   " + ClaimItem.Value(46, 1).StringValue, DataFont2, PrintForms.BlackBrush, 163, qualTop);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ClaimItem.Field(39).StringValue))
                            oPrinter.DrawString(ClaimItem.Field(39).StringValue + "   " + ClaimItem.Field(40).StringValue, DataFont2, PrintForms.BlackBrush, 163, qualTop);
                    }
                    break;
            }
        }
    }
}
