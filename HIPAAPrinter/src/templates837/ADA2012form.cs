/*
 * Draws the 2012 dental claim form onto the inherited oPrinter surface. It produces three things:
 * the blank form, the claim-level header data and, on each ExtractDetail call, one service line.
 * The constructors rebuild the label and header fonts from fontSize before anything is painted.
 * PaintForm calls PaintADAforms_2012 to draw every static box, label and checkbox, then scales the
 * image. WriteHeader fills the insurance, subscriber, patient, ancillary, billing and
 * treating-dentist boxes from numbered fields of the claim DynamicArray; along the way it sets
 * strRendering, which its later sections read. ExtractDetail places one service line into one of
 * ten grid rows, using x and y coordinates that must match the layout drawn by PaintADAforms_2012.
 */
using System;
using System.Collections.Generic;
using HIPAAPrinter.kernel837;
using DynamicArrayNamespace;
using HIPAAUtilities;
using System.Diagnostics;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Drawing.Processing;
using DynamicArrayNamespace;
using HIPAAUtilities;
using Console = System.Diagnostics.Debug;
using SixLabors.Fonts;

namespace HIPAAPrinter.templates837
{
    public class ADA2012form : ADAforms
    {
        #region variables

        /// <summary>
        /// Smallest label font, used for the two-line column headings of the service grid and for
        /// the place-of-treatment hints.
        /// </summary>
        public Font LabelFont5;

        /// <summary>
        /// Base unit for every font built in Initialize, where each size is a multiple of it; for
        /// example, LabelFont is 3.7 × 5.7 ≈ 21.1.
        /// </summary>
        float fontSize = 3.7f;
        #endregion
        public bool DentalNoForm { get; }

        #region constructors

        /// <summary>
        /// Replaces the label, logo and header fonts set by the base constructor with sizes scaled
        /// from fontSize. Both constructors call it after base construction, so these assignments
        /// win. SubHeaderFont and DataFont are not touched here.
        /// </summary>
        public void Initialize()
        {
            LabelFont = PrintForms.Arial.CreateFont((float)(fontSize * 5.7), FontStyle.Regular);
            LabelFont5 = PrintForms.Arial.CreateFont((float)(fontSize * 4.9), FontStyle.Regular);
            LabelFont2 = PrintForms.Arial.CreateFont((float)(fontSize * 6.9), FontStyle.Regular);
            LogoFont = PrintForms.Arial.CreateFont((float)(fontSize * 9.9), FontStyle.Regular);
            HeaderFont = PrintForms.Arial.CreateFont((float)(fontSize * 10.4), FontStyle.Bold);
        }

        public ADA2012form(PrintColor printColor)
            : base(printColor)
        {
            Initialize();
        }

        public ADA2012form(Image<Rgba32> gr, PrintColor printColor)
            : base(gr, printColor)
        {
            Initialize();
        }

        #endregion


        #region implemented methods

        /// <summary>
        /// When DentalNoForm is true it returns before drawing, so only claim data appears and no
        /// scaling runs. Otherwise ScaleImage is called only after every static element and the
        /// edition notice have been drawn.
        /// </summary>
        public override void PaintForm(bool DentalNoForm, float scale)
        {
            if (DentalNoForm == true)
                return;
            PaintADAforms_2012();
            oPrinter.DrawString(Convert.ToChar(169) + " 2012 American Dental Association", SubHeaderFont, PaintBrush, 13, 258.5f);

            ScaleImage(scale);
        }

        /// <summary>
        /// Draws the static form in page units. The x range 13 to 207 is split into a left column
        /// ending at 110.8 and a right column, and y runs from about 8 at the header to 261.5 at
        /// the footer. Each section's MainBox is drawn before the InfoBoxes inside it. The data
        /// positions in WriteHeader and ExtractDetail depend on these coordinates, so moving a box
        /// here means moving its data there as well.
        /// </summary>
        public void PaintADAforms_2012()
        {
            Stopwatch sw = new Stopwatch();

            // Header box and main form rectangles.


            oPrinter.DrawString("Sender ID: ", LabelFont2, PaintBrush, 112.5f, 10);
            // These header labels pair with the values that WriteExtraInfo prints at x 135 on
            // nearly the same rows.
            oPrinter.DrawString("Create Date:", LabelFont2, PaintBrush, 112.5f, 14);
            oPrinter.DrawString("Orig. Ref. No: ", LabelFont2, PaintBrush, 112.5f, 18);
            oPrinter.DrawString("Submitter's Name: ", LabelFont2, PaintBrush, 112.5f, 21.5f);
            oPrinter.DrawString("Frequency Type: ", LabelFont2, PaintBrush, 112.5f, 25);

            // Header
            oPrinter.DrawString("ADA", HeaderFont, PaintBrush, 13, 8.3f);
            oPrinter.DrawString("American Dental Association", LogoFont, PaintBrush, 24, 8.3f);
            oPrinter.DrawString("®", LabelFont2, PaintBrush, 72, 8.3f);
            oPrinter.DrawString("Dental Claim Form", HeaderFont, PaintBrush, 78, 8.3f);

            // Header Info
            MainBox(13, 13, 13 + 97.8f, 13 + 23.5f, "HEADER INFORMATION", "", "");
            InfoBox(13, 16.5f, 13 + 97.8f, 16.5f + 12, "1. Type of Transaction (Check all applicable boxes)");
            CheckBox(16, 16.5f + 4.5f, "Statement of Actual Services");
            CheckBox(16 + 33.5f, 16.5f + 4.5f, "Request for Predetermination/Preauthorization");
            CheckBox(16, 16.5f + 8.3f, "EPSDT/Title XIX");

            InfoBox(13, 28.5f, 13 + 97.8f, 28.5f + 8, "2. Predetermination/Preauthorization Number");

            // Insurance Company/Dental Benefit Plan Information
            MainBox(13, 36.5f, 13 + 97.8f, 36.5f + 24, "INSURANCE COMPANY/DENTAL BENEFIT PLAN INFORMATION", "", "");
            InfoBox(13, 40, 13 + 97.8f, 40 + 20.5f, "3. Company/Plan Name, Address, City, State, Zip Code");

            // Other Coverage
            MainBox(13, 60.5f, 13 + 97.8f, 60.5f + 48.5f, "OTHER COVERAGE", "", "");
            oPrinter.DrawString("(Mark applicable box and complete items 5-11. If none, leave blank.)", LabelFont, PaintBrush, 13 + 25, 61);

            InfoBox(13, 64, 13 + 97.8f, 68, "4. Dental?");
            CheckBox(13 + 12f, 64.5f, "");
            oPrinter.DrawString("Medical?", LabelFont, PaintBrush, 13 + 22, 64.5f);
            CheckBox(13 + 10f + 22f, 64.5f, "");
            oPrinter.DrawString("(If both, complete 5-11 for dental only.)", LabelFont, PaintBrush, 60, 64.5f);

            InfoBox(13, 68, 13 + 97.8f, 76, "5. Name of Policyholder/Subscriber in #4 (Last, First, Middle Initial, Suffix)");
            InfoBox(13, 76, 48, 84, "6. Date of Birth (MM/DD/CCYY)");
            InfoBox(48, 76, 66, 84, "7. Gender"); CheckBox(50, 80.5f, "M"); CheckBox(57, 80.5f, "F");
            InfoBox(66, 76, 110.8f, 84, "8. Policyholder/Subscriber ID (SSN or ID#)");
            InfoBox(13, 84, 48, 92, "9. Plan/Group Number");
            InfoBox(48, 84, 110.8f, 92, "10. Patient's Relationship to Person named in #5");
            CheckBox(50, 88.5f, "Self"); CheckBox(62, 88.5f, "Spouse"); CheckBox(76, 88.5f, "Dependent"); CheckBox(93, 88.5f, "Other");

            InfoBox(13, 92, 110.8f, 109, "11. Other Onsurance Company/Dental Benefit Plan Name, Address, City, State, Zip Code");

            // Policyholder/Subscriber Information
            MainBox(13 + 97.8f, 28.5f, 13 + 97.8f + 96.2f, 28.5f + 40.5f, "POLICYHOLDER/SUBSCRIBER INFORMATION", "", "");
            oPrinter.DrawString("(For Insurance Company Named in #3)", LabelFont, PaintBrush, 170, 29);
            // Box heights are written as offsets from the section bottom at 69, for example 69 -
            // 16.8 = 52.2 and 69 - 9 = 60, which gives two stacked rows of boxes under the name
            // box.
            InfoBox(110.8f, 32, 110.8f + 96.2f, 69 - 16.8f, "12.Policyholder/Subscriber Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            InfoBox(110.8f, 69 - 16.8f, 145.5f, 69 - 9, "13. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5f, 69 - 16.8f, 163.3f, 69 - 9, "14. Gender"); CheckBox(148.8f, 56.2f, "M"); CheckBox(155.8f, 56.2f, "F");
            InfoBox(163.3f, 69 - 16.8f, 110.8f + 96.2f, 69 - 9, "15. Policyholder/Subscriber ID (SSN or ID#)");
            InfoBox(110.8f, 69 - 9, 142.8f, 69, "16. Plan/Group Number");
            InfoBox(142.8f, 69 - 9, 110.8f + 96.2f, 69, "17. Employer Name");

            // Patient Information
            MainBox(110.8f, 69, 13 + 97.8f + 96.2f, 109, "PATIENT INFORMATION", "", "");
            InfoBox(110.8f, 72.5f, 110.8f + 66.5f, 72.5f + 8, "18. Relationship to Policyholder/Subscriber in #12 Above");
            CheckBox(115, 77.3f, "Self"); CheckBox(127, 77.3f, "Spouse"); CheckBox(141, 77.3f, "Dependent Child"); CheckBox(163, 77.3f, "Other");
            InfoBox(177.3f, 72.5f, 207, 80.5f, "19. Reserved For Future");
            oPrinter.DrawString("Use", LabelFont, PaintBrush, 177.3f + 4.5f, 72.5f + 3.2f);
            InfoBox(110.8f, 80.5f, 110.8f + 96.2f, 80.5f + 20.5f, "20. Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            InfoBox(110.8f, 80.5f + 20.5f, 110.8f + 34.7f, 109, "21. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5f, 80.5f + 20.5f, 163, 109, "22. Gender");
            CheckBox(148.8f, 105.5f, "M"); CheckBox(155.8f, 105.5f, "F");
            InfoBox(163, 101, 13 + 97.8f + 96.2f, 109, "23.Patient ID/Account # (Assigned by Dentist)");

            // Actually personal services
            MainBox(13, 109, 13 + 97.8f + 96.2f, 160.5f, "RECORD OF SERVICES PROVIDED", "", "");

            //R. labels
            oPrinter.DrawRectangle(DrawPen, 13, 112.5f, 3, 8);//1
            // This is the header row of the service grid. Each rectangle's x and width define a
            // column that the ten rows below repeat exactly; the widths add up to 194, so the grid
            // spans x 13 to 207.
            oPrinter.DrawRectangle(DrawPen, 16, 112.5f, 26, 8);//3
            oPrinter.DrawString("24. Procedure Date", LabelFont5, PaintBrush, 13 + 3 + 3, 112.5f + 2);
            oPrinter.DrawString("(MM/DD/CCYY)", LabelFont5, PaintBrush, 13 + 3 + 5, 112.5f + 4.3f);

            oPrinter.DrawRectangle(DrawPen, 42, 112.5f, 7, 8);//5
            oPrinter.DrawString("25.Area", LabelFont5, PaintBrush, 42 + .2f, 112.5f + 1);
            oPrinter.DrawString("of Oral", LabelFont5, PaintBrush, 13 + 30, 112.5f + 3);
            oPrinter.DrawString("Cavity", LabelFont5, PaintBrush, 13 + 30, 112.5f + 5);

            oPrinter.DrawRectangle(DrawPen, 49, 112.5f, 7, 8);//6
            oPrinter.DrawString("26.", LabelFont5, PaintBrush, 13 + 36 + 2, 112.5f + 1);
            oPrinter.DrawString("Tooth", LabelFont5, PaintBrush, 13 + 36 + .5f, 112.5f + 3);
            oPrinter.DrawString("System", LabelFont5, PaintBrush, 13 + 36 + .5f, 112.5f + 5);

            oPrinter.DrawRectangle(DrawPen, 56, 112.5f, 29, 8);//7
            oPrinter.DrawString("27. Tooth Number(s)", LabelFont5, PaintBrush, 13 + 43 + 5f, 112.5f + 2);
            oPrinter.DrawString("or Letter(s)", LabelFont5, PaintBrush, 13 + 43 + 9f, 112.5f + 4.3f);

            oPrinter.DrawRectangle(DrawPen, 85, 112.5f, 14.5f, 8);//9
            oPrinter.DrawString("28. Tooth", LabelFont5, PaintBrush, 13 + 72 + 3, 112.5f + 2);
            oPrinter.DrawString("Surface", LabelFont5, PaintBrush, 13 + 72 + 4f, 112.5f + 4.3f);

            oPrinter.DrawRectangle(DrawPen, 99.5f, 112.5f, 14.5f, 8);//10
            oPrinter.DrawString("29. Procedure", LabelFont5, PaintBrush, 13 + 86.5f + 1, 112.5f + 2);
            oPrinter.DrawString("Code", LabelFont5, PaintBrush, 13 + 86.5f + 5.5f, 112.5f + 4.3f);

            oPrinter.DrawRectangle(DrawPen, 114, 112.5f, 12, 8);//11

            oPrinter.DrawString("29a. Diag.", LabelFont5, PaintBrush, 13 + 102, 112.5f + 2);
            oPrinter.DrawString("Pointer", LabelFont5, PaintBrush, 13 + 103.5f, 112.5f + 4.3f);

            oPrinter.DrawRectangle(DrawPen, 126, 112.5f, 6, 8);//14
            oPrinter.DrawString("29b.", LabelFont5, PaintBrush, 13 + 114, 112.5f + 2);
            oPrinter.DrawString("Qty.", LabelFont5, PaintBrush, 13 + 114, 112.5f + 4.3f);

            oPrinter.DrawRectangle(DrawPen, 132, 112.5f, 58, 8);//15
            oPrinter.DrawString("30. Description", LabelFont5, PaintBrush, 155, 116f - .5f);

            oPrinter.DrawRectangle(DrawPen, 190, 112.5f, 17, 8);//16
            oPrinter.DrawString("31. Fee", LabelFont5, PaintBrush, 195, 116f - .5f);

            // Draws ten service rows, each 4 units high, with row i starting at y = 116.5 + 4i.
            // Row 1 is therefore at 120.5, which is the y that ExtractDetail uses for the first
            // line on a page, and row 10 ends at 160.5, where the next section begins.
            for (short i = 1; i <= 10; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 13, 116.5f + i * 4, 3, 4);
                oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, 13 + .2f, 118 + i * 4);

                oPrinter.DrawRectangle(DrawPen, 16, 116.5f + i * 4, 26, 4);
                oPrinter.DrawRectangle(DrawPen, 42, 116.5f + i * 4, 7, 4);
                oPrinter.DrawRectangle(DrawPen, 49, 116.5f + i * 4, 7, 4);
                oPrinter.DrawRectangle(DrawPen, 56, 116.5f + i * 4, 29, 4);
                oPrinter.DrawRectangle(DrawPen, 85, 116.5f + i * 4, 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 99.5f, 116.5f + i * 4, 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 114, 116.5f + i * 4, 12, 4);
                oPrinter.DrawRectangle(DrawPen, 126, 116.5f + i * 4, 6, 4);
                oPrinter.DrawRectangle(DrawPen, 132, 116.5f + i * 4, 58, 4);
                oPrinter.DrawRectangle(DrawPen, 190, 116.5f + i * 4, 17, 4);
            }

            // Unlabelled outer box for the missing-teeth, diagnosis, total and remarks area from y
            // 160.5 to 180.
            MainBox(13, 160.5f, 13 + 97.8f + 96.2f, 160.5f + 19.5f, "", "", "");

            // TEETH
            InfoBox(13, 160.5f, 13 + 36f + 46f, 160.5f + 3.5f, "33. Missing Teeth Information (Place an 'X' on each missing tooth)");
            InfoBox(13, 160.5f + 3.5f, 13 + 36f + 46f, 164 + 4, "");
            InfoBox(13, 164 + 4, 13 + 36f + 46f, 168 + 4, "");

            // The upper row labels teeth 1 to 16 from left to right, and the lower row labels 32
            // down to 17, each at x = 10 + 5i. For example, i = 3 puts 3 above and 30 below, both
            // at x 25.
            for (int i = 1; i <= 16; i++)
            {

                int colPos = 10 + 5 * i;

                oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, colPos, 165);

                oPrinter.DrawString((33 - i).ToString(), LabelFont, PaintBrush, colPos, 169);

            }

            // DIAGNOSIS CODE LIST QUALIFIER

            InfoBox(95, 160.5f, 177, 160.5f + 3.5f, "34. Diagnosis Code List Qualifier            (ICD-9 = B; ICD-10 = AB)");
            // Two unlabelled checkboxes for the code list qualifier. WriteHeader prints letters at
            // about this position rather than checking them.
            CheckBox(126.4f, 160.5f + .3f, ""); CheckBox(129.0f, 160.5f + .3f, "");

            // DIAGNOSIS

            InfoBox(95, 160.5f + 3.5f, 177, 160.5f + 3.5f + 4 * 2, "34a. Diagnosis Code(s)");
            oPrinter.DrawString("(Primary Diagnosis in \" \")", LabelFont, PaintBrush, 96, 169.4f);

            // The bold A beside the note marks the slot that holds the primary diagnosis. Slots A
            // to D sit two per line at x 126.4 and 151.
            oPrinter.DrawString("A", new Font(LabelFont, FontStyle.Bold), PaintBrush, 116, 169.4f);
            oPrinter.DrawString("A", LabelFont, PaintBrush, 126.4f, 165.5f);
            oPrinter.DrawString("C", LabelFont, PaintBrush, 151, 165.5f);
            oPrinter.DrawString("B", LabelFont, PaintBrush, 126.4f, 169.4f);
            oPrinter.DrawString("D", LabelFont, PaintBrush, 151, 169.4f);

            // Draws two pairs of 20-unit underlines for the four diagnosis slots, with the second
            // pair 3.7 units below the first.
            float x11; float x21; int xLen;

            x11 = 128.5f; x21 = 153; xLen = 20; float y1 = 167.8f;

            oPrinter.DrawLine(DrawPen, x11, y1, x11 + xLen, y1);
            oPrinter.DrawLine(DrawPen, x21, y1, x21 + xLen, y1);

            y1 = y1 + 3.7f;
            oPrinter.DrawLine(DrawPen, x11, y1, x11 + xLen, y1);
            oPrinter.DrawLine(DrawPen, x21, y1, x21 + xLen, y1);

            // TOTAL

            InfoBox(177, 160.5f, 190, 168, "31a. Other");
            oPrinter.DrawLine(DrawPen, 190, 168 - 4, 190 + 17, 168 - 4);
            oPrinter.DrawString("Fee(s)", LabelFont, PaintBrush, 190 - 8, 168 - 5);
            oPrinter.DrawRectangle(DrawPen, 190, 160.5f, 17, 7.5f);//16

            InfoBox(177, 168, 190, 172, "32.Total Fee");
            oPrinter.DrawRectangle(DrawPen, 190, 168, 17, 4);//16

            oPrinter.DrawRectangle(DrawPen, 13, 172, 194, 4 * 2);
            oPrinter.DrawString("35. Remarks", LabelFont, PaintBrush, 13 + 1f, 172 + 1.4f);

            //      'AUTHORIZATIONS
            MainBox(13, 180, 110.8f, 219, "AUTHORIZATIONS", "", "");

            // Left margin shared by the wrapped consent text, whose lines are placed 2 units
            // apart.
            float xxx; xxx = 13 + 0.8f;
            InfoBox(13, 180 + 3.5f, 110.8f, 204, "36. I have been informed of the treatment plan and associated fees. I agree to be responsible for all");
            oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless prohibited by"
              , LabelFont, PaintBrush, xxx, 186);
            oPrinter.DrawString("law, or the treating dentist or dental practice has a contractual agreement with my plan prohibiting all"
              , LabelFont, PaintBrush, xxx, 188);
            oPrinter.DrawString("or a portion of such charges. To the extent permitted by law, I consent to your use and disclosure"
              , LabelFont, PaintBrush, xxx, 190);
            oPrinter.DrawString("of my public health information to carry out payment activities in connection with this claim."
              , LabelFont, PaintBrush, xxx, 192);

            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 13 + 1.2f, 197.5f); oPrinter.DrawLine(DrawPen, 16, 199.5f, 107, 199.5f);
            oPrinter.DrawString("Patient/Guardian signature                                                                                    Date", LabelFont, PaintBrush, 13 + 1.2f, 200f);


            InfoBox(13, 204, 110.8f, 219, "37. I hereby authorize and direct payment of the dental benefits otherwise payable to me, directly");
            oPrinter.DrawString("to the below named dentist or dental entity.", LabelFont, PaintBrush, 13 + 2f, 206.5f);

            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 13 + 1.2f, 213.5f);
            oPrinter.DrawLine(DrawPen, 16, 215.5f, 107, 215.5f);
            oPrinter.DrawString("Subscriber signature                                                                                              Date", LabelFont, PaintBrush, 13 + 1.2f, 216);

            MainBox(13, 219, 110.8f, 258, "BILLING DENTIST OR DENTAL ENTITY", "(Leave blank if dentist or dental entity is not", " ");
            oPrinter.DrawString("submitting claim on behalf of the patient or insured/subscriber.)", LabelFont, PaintBrush, 13 + 1.2f, 223);

            InfoBox(13, 226, 13 + 97.8f, 226 + 20, "48. Name, Address, City, State, Zip Code");
            InfoBox(13, 246, 13 + 31, 246 + 8, "49. NPI");
            InfoBox(13 + 31, 246, 13 + 31 + 31, 246 + 8, "50. License Number");
            InfoBox(13 + 31 + 31, 246, 110.8f, 246 + 8, "51. SSN or TIN");
            // The full-width row for box 52 is drawn first, and the 52A box then overlays its
            // right part from x 65.
            InfoBox(13, 254, 110.8f, 254 + 4, "");
            oPrinter.DrawString("52. Phone ", LabelFont, PaintBrush, 13 + 1.2f, 254);
            oPrinter.DrawString("Number", LabelFont, PaintBrush, 13 + 4, 254 + 2);
            InfoBox(65, 254, 110.8f, 254 + 4, "");
            oPrinter.DrawString("52A. Additional", LabelFont, PaintBrush, 65 + 0.8f, 254);
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 65 + 5, 254 + 2);

            // 2nd section with lots of boxes    
            MainBox(13 + 97.8f, 180, 13 + 97.8f + 96.2f, 180 + 39, "ANCILLARY CLAIM/TREATMENT INFORMATION", "", "");

            InfoBox(110.8f, 180 + 3.5f, 110.8f + 57, 191.5f, "38. Place of Treatment");
            // Small entry box into which WriteHeader prints the place-of-treatment value, at x
            // 134, y 184.
            oPrinter.DrawRectangle(DrawPen, 110.8f + 22.2f, 183.8f, 6, 2.6f);
            oPrinter.DrawString("(e.g. 11=office; 22=O/P Hospital)", LabelFont5, PaintBrush, 140, 184.3f);
            oPrinter.DrawString("(Use \"Place of Service Codes for Professional Claims\")", LabelFont5, PaintBrush, 117, 187.8f);

            InfoBox(110.8f + 57, 180 + 3.5f, 207, 191.5f, "39. Enclosures (Y or N)");
            CheckBox(185.5f, 188, "");

            InfoBox(110.8f, 191.5f, 166, 199.5f, "40. Is Treatment for Orthodontics?");
            CheckBox(114.8f, 195.3f, "No (Skip 41-42)");
            CheckBox(136.8f, 195.3f, "Yes (Complete 41-42)");

            InfoBox(166, 191.5f, 207, 199.5f, "41.Date Appliance Placed (MM/DD/CCYY)");

            InfoBox(110.8f, 199.5f, 135, 207.5f, "42. Months of Treatment");
            oPrinter.DrawString("Remaining", LabelFont, PaintBrush, 115, 202);
            InfoBox(135, 199.5f, 166, 207.5f, "43. Replacement of Prosthesis");
            CheckBox(136.3f, 203.5f, "No");
            CheckBox(144, 203.5f, "Yes (Complete 44)");

            InfoBox(166, 199.5f, 207, 207.5f, "44.Date of Prior Placement (MM/DD/CCYY)");

            InfoBox(110.8f, 207.5f, 207, 215.5f, "45. Treatment Resulting from");
            CheckBox(114.8f, 212, "Occupational illness/injury");
            CheckBox(150.8f, 212, "Auto accident");
            CheckBox(174.8f, 212, "Other accident");

            InfoBox(110.8f, 215.5f, 174, 219, "46. Date of Accident (MM/DD/CCYY)");
            InfoBox(174, 215.5f, 207, 219, "47. Auto Accident State");

            MainBox(110.8f, 219, 207, 258, "TREATING DENTIST AND TREATMENT LOCATION INFORMATION", "", "");
            InfoBox(110.8f, 222.5f, 207, 239, "53. I hereby certify that the procedures as indicated by date are in progress (for procedures that");
            oPrinter.DrawString("require multiple visits) or have been completed.", LabelFont, PaintBrush, 115, 225);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 112, 233);
            oPrinter.DrawLine(DrawPen, 114, 235, 204, 235);
            oPrinter.DrawString("Signed (Treating Dentist)                                                                                    Date", LabelFont, PaintBrush, 112, 236);

            InfoBox(110.8f, 239, 155.8f, 243.5f, "54. NPI");
            InfoBox(155.8f, 239, 207, 243.5f, "55. License Number");
            // Box 56 spans the full width of the section, and 56A is drawn over its right half
            // afterwards, so the specialty code label sits inside the address box.
            InfoBox(110.8f, 243.5f, 207, 254, "56. Address, City, State, Zip Code");

            InfoBox(155.8f, 243.5f, 207, 248, "56A. Provider");
            oPrinter.DrawString("Specialty Code", LabelFont, PaintBrush, 157, 246);

            InfoBox(110.8f, 254, 158.8f, 258, "57. Phone Number");
            InfoBox(158.8f, 254, 207, 258, "");
            oPrinter.DrawString("58. Additional", LabelFont, PaintBrush, 159.6f, 254);
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 163.5f, 256);

            //last headline text
            oPrinter.DrawString("J430D (Same as ADA Dental Claim form - J430, J431, J432, J433, J434)", LabelFont, PaintBrush, 16, 261.5f);
            oPrinter.DrawString("To Reorder call 800.947.4746", LabelFont, PaintBrush, 176, 259.5f);
            oPrinter.DrawString("or go online at www.adacatalog.org", LabelFont, PaintBrush, 176, 261.5f);

        }

        /// <summary>
        /// Prints the label 0.8 units right of and 0.5 units below the top-left corner, then draws
        /// the rectangle from (x1, y1) with width x2 - x1 and height y2 - y1. Boxes that share an
        /// edge draw that edge twice at the same coordinates.
        /// </summary>
        public void InfoBox(float x1, float y1, float x2, float y2, string headLine)
        {

            oPrinter.DrawString(headLine, LabelFont, PaintBrush, x1 + .8f, y1 + .5f);
            oPrinter.DrawRectangle(DrawPen, x1, y1, x2 - x1, y2 - y1);

        }

        /// <summary>
        /// Prints all claim-level data in the same section order as the form, reading numbered
        /// fields of the claim array. Many boxes are chosen by a qualifier code in one field paired
        /// with a value in the next, for example field 28 qualifiers with field 29 IDs. Besides
        /// drawing, it sets strRendering, which decides which provider supplies the
        /// treating-dentist name, IDs and specialty code later in the same call.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            int ictr;
            // The banner is printed only when value 2,4 contains "5010" together with one of
            // "298", "299" or "300".
            string stringValue = ClaimItem.Value(2, 4).StringValue;
            if (stringValue.Contains("5010") && (stringValue.Contains("298") || stringValue.Contains("299") || stringValue.Contains("300")))
                oPrinter.DrawString("Post Adjudicated Claim", PrintForms.Arial.CreateFont(18.2f, FontStyle.Bold), PrintForms.BlackBrush, 80, 4);

            WriteExtraInfo(ClaimItem);

            //Type of Transaction
            CheckedBoxSmall(ClaimItem.Field(109).StringValue == "PB" ? 50 : 13 + 3.5f, 16.5f + 3.8f);
            if (ClaimItem.Field(119).StringValue == "01")
                CheckedBoxSmall(13 + 3.5f, 16.5f + 7.5f);

            int loc;
            // Box 2 shows the value paired with the first "G3" qualifier in field 134, with Locate
            // supplying its index into field 135.
            if (ClaimItem.Field(134).Locate("G3", out loc, "AL"))
                oPrinter.DrawString(ClaimItem.Value(135, loc).StringValue, DataFont, PrintForms.BlackBrush, 13 + 1.5f, 32);

            //Insurance Company1
            int ins_no = 1;
            // Vertical shift of 4 units for the city line when a second address line exists. The
            // same variable is reused for the subscriber and patient blocks.
            int extra = 0;

            oPrinter.DrawString(ClaimItem.Value(80, ins_no).StringValue, DataFont, PrintForms.BlackBrush, 13 + 1.5f, 43);
            oPrinter.DrawString(ClaimItem.SubValue(83, ins_no, 1).StringValue, DataFont, PrintForms.BlackBrush, 13 + 1.5f, 43 + 4);

            if (ClaimItem.SubValue(83, ins_no, 2).StringValue != "")
            {
                extra = 4;
                oPrinter.DrawString(ClaimItem.SubValue(83, ins_no, 2).StringValue, DataFont, PrintForms.BlackBrush, 13 + 1.5f, 47 + 4);
            }
            // Builds the line "city, state zip" and trims leading and trailing spaces and commas,
            // so missing parts leave no stray separators. For example, with an empty first part,
            // ", IL 62701" trims to "IL 62701".
            string strTemp = ClaimItem.Value(84, ins_no).StringValue + ", " + ClaimItem.Value(85, ins_no).StringValue + " " + ClaimItem.Value(86, ins_no).StringValue;
            oPrinter.DrawString(strTemp.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 13 + 1.5f, 47 + extra + 4);

            // SUBSCRIBER INFORM
            Font fntUsed = DataFont;

            // The Other Coverage section is filled only when field 50 has a non-empty entry at
            // index 2. The box 10 relationship mark below is decided outside this check.
            if (ClaimItem.Value(50, 2).StringValue != "")
            {
                // "17" in value 53,2 checks the Dental box at x 25; any other value checks Medical
                // at x 45.
                CheckedBoxSmall(ClaimItem.Value(53, 2).StringValue == "17" ? 25 : 45, 64);

                strTemp = ClaimItem.Value(65, 2).StringValue;
                // IDs longer than 10 characters switch to the smaller DataFont2 so they fit inside
                // box 8.
                if (strTemp.Length > 10) fntUsed = DataFont2;
                oPrinter.DrawString(strTemp, fntUsed, PrintForms.BlackBrush, 68.5f, 76 + 4);

                strTemp = ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue;
                // The name is cut to 29 characters so it stays inside box 5.
                if (strTemp.Length > 29) strTemp = strTemp.Substring(0, 29);
                oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 13 + 1, 72.5f);

                // Oconv with the "D4/" conversion turns the stored date into slash-separated text
                // with a four-digit year for box 6.
                oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 2), DataFont, PrintForms.BlackBrush, 13 + 1, 80);
                // Holds the y coordinate of the gender marks, despite its name.
                float xPos = 79.7f;
                switch (ClaimItem.Value(71, 2).StringValue)
                {
                    case "F":
                        CheckedBoxSmall(57.5f, xPos); break;
                    case "M":
                        CheckedBoxSmall(50.5f, xPos); break;
                }

                strTemp = ClaimItem.Value(52, 2).StringValue;
                // Box 9 switches to DataFont2 for plan numbers over 10 characters.
                fntUsed = strTemp.Length > 10 ? fntUsed = DataFont2 : DataFont;
                oPrinter.DrawString(strTemp, fntUsed, PrintForms.BlackBrush, 13 + 1, (84 + 4));
            }

            float x = 84f + 4f;

            // Box 10 relationship for the second insured: "18" marks Self, "01" Spouse and "19"
            // Dependent, an empty code marks nothing, and any other code marks Other. The marks
            // sit about 0.5 units right of the checkboxes drawn at x 50, 62, 76 and 93.
            switch (ClaimItem.Value(54, 2).StringValue)
            {
                case "18": CheckedBoxSmall(50.5f, x); break;
                case "01": CheckedBoxSmall(13 + 18.5f + 31, x); break;
                case "19": CheckedBoxSmall(76.5f, x); break;
                case "": break;
                default: CheckedBoxSmall(93.8f, x); break;
            }


            // PATIENT
            strTemp = ClaimItem.Value(60, ins_no).StringValue + ", " + ClaimItem.Value(61, ins_no).StringValue + " " + ClaimItem.Value(62, ins_no).StringValue + " " + ClaimItem.Value(63, ins_no).StringValue;

            // Box 12 name line built from index 1 of fields 60 to 63.
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 112.5f, 35);

            oPrinter.DrawString(ClaimItem.SubValue(66, ins_no, 1).StringValue, DataFont, PrintForms.BlackBrush, 112.5f, (39));
            extra = 0;
            if (ClaimItem.SubValue(66, ins_no, 2).StringValue != "")
            {
                extra = 4;
                oPrinter.DrawString(ClaimItem.SubValue(66, ins_no, 2).StringValue, DataFont, PrintForms.BlackBrush, 112.5f, (39 + 4));
            }
            // Unidata.SVM separators inside the third part are replaced by spaces, so the city
            // line prints as one line.
            strTemp = ClaimItem.Value(67, ins_no).StringValue + ", " + ClaimItem.Value(68, ins_no).StringValue + " " + ClaimItem.Value(69, ins_no).StringValue.Replace(Unidata.SVM, " ");
            oPrinter.DrawString(strTemp.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 112.5f, (39 + 4) + extra);
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 1), DataFont, PrintForms.BlackBrush, 112.5f, 55);

            float xx = 55.5f;

            if (ClaimItem.Value(71, 1).StringValue == "M")
                CheckedBoxSmall(149.3f, xx);
            else if (ClaimItem.Value(71, 1).StringValue == "F")
                CheckedBoxSmall(156.3f, xx);

            // Box 15 takes the first insured's ID from value 65,1.
            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, DataFont, PrintForms.BlackBrush, 164.5f, 55);

            // Fields 51 and 52 of the first insured fill boxes 16 and 17; 32 units is the distance
            // from box 16's left edge to inside box 17.
            oPrinter.DrawString(ClaimItem.Value(51, ins_no).StringValue, DataFont, PrintForms.BlackBrush, 112.5f, (63));
            oPrinter.DrawString(ClaimItem.Value(52, ins_no).StringValue, DataFont, PrintForms.BlackBrush, 112.5f + 32, (63));


            // Box 18 uses the same code-to-checkbox mapping as box 10, but with the first
            // insured's code and marks at x 115.5 to 163.6.
            x = 76.3f;
            switch (ClaimItem.Value(54, ins_no).StringValue)
            {
                case "18": CheckedBoxSmall(115.5f, x); break;
                case "01": CheckedBoxSmall(127.5f, x); break;
                case "19": CheckedBoxSmall(141.5f, x); break;
                case "": break;
                default: CheckedBoxSmall(163.6f, x); break;

            }

            // SPONSOR
            strTemp = (ClaimItem.Value(90, ins_no).StringValue + ", " + ClaimItem.Value(91, ins_no).StringValue + " " + ClaimItem.Value(92, ins_no).StringValue + " " + ClaimItem.Value(93, ins_no).StringValue).Trim(new char[] { ' ', ',' });
            // Patient block, box 20: the name comes from fields 90 to 93 and the address from
            // fields 96 to 99, laid out like the subscriber block with the same 4-unit shift for a
            // second address line.
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 112.5f, (83));

            oPrinter.DrawString(ClaimItem.SubValue(96, ins_no, 1).StringValue, DataFont, PrintForms.BlackBrush, 112.5f, (87));
            extra = 0;
            if (ClaimItem.SubValue(96, ins_no, 2).StringValue != "")
            {
                extra = 4;
                oPrinter.DrawString(ClaimItem.SubValue(96, ins_no, 2).StringValue, DataFont, PrintForms.BlackBrush, 112.5f, (87 + 4));
            }
            strTemp = (ClaimItem.Value(97, ins_no).StringValue + ", " + ClaimItem.Value(98, ins_no).StringValue + " " + ClaimItem.Value(99, ins_no).StringValue.Replace(Unidata.SVM, " ")).Trim(new char[] { ' ', ',' });
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 112.5f, (87 + 4 + extra));
            // Box 21 date of birth from field 102, converted with the same "D4/" conversion as the
            // other dates.
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 102, 1), DataFont, PrintForms.BlackBrush, 112.5f, 104.2f);

            x = 104.2f + .5f;
            if (ClaimItem.Value(103, 1).StringValue == "M")
                CheckedBoxSmall(149.3f, x);
            else if (ClaimItem.Value(103, 1).StringValue == "F")
                CheckedBoxSmall(156.3f, x);


            // Box 23 patient account number, placed at the same y as the date of birth.
            oPrinter.DrawString(ClaimItem.Field(110).StringValue, DataFont, PrintForms.BlackBrush, 164.5f, 104.2f);


            //Missing teeth    For YES/NO
            int iEnd = ClaimItem.Field(162).count;
            string str;

            // Marks box 33 for each entry of field 162 whose sub-value 2 is "M" and whose
            // sub-value 1 is a number from 1 to 32; blank, non-numeric or out-of-range numbers are
            // skipped. Integer division by 17 gives row 0 for teeth 1 to 16 and row 1 for 17 to
            // 32, and the lower row runs right to left. For example, tooth 20 maps to column 33 -
            // 20 = 13, so x = 75 and y = 168, under its printed label.
            for (ictr = 1; ictr <= iEnd; ictr++)
            {
                if (ClaimItem.SubValue(162, ictr, 2).StringValue != "M")
                    continue;
                str = ClaimItem.SubValue(162, ictr, 1).StringValue;
                if (str == "" || !(StringFunc.IsNumeric(str))) continue;
                long toothNumber = Convert.ToInt64(str);
                if (toothNumber > 32 || toothNumber < 1) continue;
                long rowNum = toothNumber / 17;
                long convNum = rowNum == 0 ? toothNumber : 33 - toothNumber;

                long toothX = 10 + 5 * convNum;
                long toothY = 164 + 4 * rowNum;

                CheckedBoxSmall(toothX, toothY);

            }

            // 34. Diagnosis Code
            str = ClaimItem.Value(180, 3).StringValue;
            // Box 34 is filled only when value 180,3 is non-empty. A value starting with "A"
            // prints "A" and "B" side by side, making "AB"; any other value prints "B" alone.
            if (str != "")
            {
                if (str.StartsWith("A"))
                {
                    oPrinter.DrawString("A", DataFont, PrintForms.BlackBrush, 13 + 85.2f + 28 + .2f - .2f, 160.4f);
                    oPrinter.DrawString("B", DataFont, PrintForms.BlackBrush, 128.8f, 160.4f);
                }
                else
                    oPrinter.DrawString("B", DataFont, PrintForms.BlackBrush, 126.2f, 160.4f);

                // Slot A takes value 180,1, and the positions put sub-value 1 of field 184 entries
                // 1, 2 and 3 into slots B, C and D respectively.
                oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue, DataFont, PrintForms.BlackBrush, 129, 164.8f);
                oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, PrintForms.BlackBrush, 154, 164.8f);
                oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, PrintForms.BlackBrush, 129, 168.6f);
                oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, PrintForms.BlackBrush, 154, 168.6f);
            }

            // 32. Proc.
            for (ictr = 1; ictr <= ClaimItem.Field(136).count; ictr++)
            {
                // Only the first two entries of field 136 are printed, at y 172.5 and 176, inside
                // the remarks box.
                if (ictr == 3) break;
                oPrinter.DrawString(ClaimItem.SubValue(136, ictr, 2).StringValue, DataFont, PrintForms.BlackBrush, 28, 169 + ictr * 3.5f);
            }

            str = ClaimItem.Value(116, 1).StringValue;
            switch (str)
            {
                case "Y": str = "Yes, Signature on file"; break;
                case "I": str = "Informed Consent to Release Information"; break;
                case "N": str = "No, Provider is Not Allowed to Release Data"; break;

            }
            oPrinter.DrawString(str, DataFont, PrintForms.BlackBrush, 13 + 3.5f + 1, 196);

            // Box 37 uses its own code set, Y, N and W, from value 115,1; other codes print
            // unchanged.
            str = ClaimItem.Value(115, 1).StringValue;
            switch (str)
            {
                case "Y": str = "Yes, Signature on file"; break;
                case "N": str = "No"; break;
                case "W": str = "Not Applicable"; break;

            }
            oPrinter.DrawString(str, DataFont, PrintForms.BlackBrush, 13 + 3.5f + 1, 212);

            // Box 38 place of treatment, printed in the small entry box with DataFont2.
            oPrinter.DrawString(ClaimItem.Value(112, 1).StringValue, DataFont2, PrintForms.BlackBrush, 134, 184);

            // Any entry in field 128 checks Enclosures; the entry itself is not printed.
            if (ClaimItem.Field(128).count > 0)
                CheckedBoxSmall(185.5f, 187);

            // Box 40 always gets a mark: Yes at x 137.4 when field 161 has entries, otherwise No.
            x = ClaimItem.Field(161).count > 0 ? 137.4f : 115.4f;
            CheckedBoxSmall(x, 194.45f);

            // 41. Date Appliance Placed
            if (ClaimItem.Field(122).Locate("452", out loc, "AL"))
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, loc).StringValue, ClaimItem.Value(123, loc).StringValue),
                                                        DataFont, PrintForms.BlackBrush, 176, 195);

            // 42. Months of Treatment
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, DataFont, PrintForms.BlackBrush, 116, 203.5f);

            // 45. Treatment Resulting From
            xx = 211.3f;
            // Box 45 can receive several marks, because AA (auto), OA (other) and EM
            // (occupational) in field 118 are each tested separately. Box 41 above and box 46
            // below format the field 124 value found at the index where field 122 holds the given
            // qualifier, using field 123 as the format.
            if (ClaimItem.Field(118).Locate("AA", out loc, "AL")) CheckedBoxSmall(151.7f, xx);
            if (ClaimItem.Field(118).Locate("OA", out loc, "AL")) CheckedBoxSmall(175.3f, xx);
            if (ClaimItem.Field(118).Locate("EM", out loc, "AL")) CheckedBoxSmall(115.4f, xx);

            // 46. Date of Accident
            if (ClaimItem.Field(122).Locate("439", out loc, "AL"))
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, loc).StringValue, ClaimItem.Value(123, loc).StringValue),
                                                        DataFont, PrintForms.BlackBrush, 145, 215.3f);

            // 47. Auto Accident State
            oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, PrintForms.BlackBrush, 176 + 22, 215.3f);

            // Billing Dentist or Do

            strTemp = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue).Trim(new char[] { ' ', ',' });
            // Box 48 for the billing dentist: the name comes from fields 18 to 20, address lines
            // from value 24, and the city line from fields 25 to 27, with the 4-unit shift when a
            // second line exists.
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 14.5f, 229);
            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, DataFont, PrintForms.BlackBrush, 14.5f, 233);

            extra = 0;
            if (ClaimItem.Value(24, 2).StringValue != "")
            {
                extra = 4;
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, DataFont, PrintForms.BlackBrush, 14.5f, 237);
            }

            strTemp = (ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue).Trim(new char[] { ' ', ',' });
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 14.5f, 237 + extra);

            // Box 51: when value 40,1 is present the pay-to identifiers are used, otherwise the
            // billing ones. Qualifier 24 or 34 prints the paired ID directly. XX, which marks the
            // NPI in box 49, instead searches the secondary IDs for SY and then EI, and falls back
            // to "No Tax ID given". Any other qualifier leaves the box empty.
            strTemp = "";

            if (ClaimItem.Value(40, 1).StringValue != "")
            {
                switch (ClaimItem.Value(39, 1).StringValue)
                {
                    case "24":
                        strTemp = ClaimItem.Value(40, 1).StringValue;
                        break;
                    case "34":
                        strTemp = ClaimItem.Value(40, 1).StringValue;
                        break;
                    case "XX":
                        if (ClaimItem.Value(45, 1).Locate("SY", out loc, "AL"))
                            strTemp = ClaimItem.SubValue(46, 1, loc).StringValue;
                        else if (ClaimItem.Value(45, 1).Locate("EI", out loc, "AL"))
                            strTemp = ClaimItem.SubValue(46, 1, loc).StringValue;
                        else
                            strTemp = "No Tax ID given";

                        break;
                }

            }
            else
            {
                switch (ClaimItem.Field(22).StringValue)
                {
                    case "24":
                        strTemp = ClaimItem.Field(23).StringValue;
                        break;
                    case "34":
                        strTemp = ClaimItem.Field(23).StringValue;
                        break;
                    case "XX":
                        if (ClaimItem.Field(28).Locate("SY", out loc, "AL"))
                            strTemp = ClaimItem.Value(29, loc).StringValue;
                        else if (ClaimItem.Field(28).Locate("EI", out loc, "AL"))
                            strTemp = ClaimItem.Value(29, loc).StringValue;
                        else strTemp = "No Tax ID given";

                        break;
                }

            }
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 77, 249);


            // Box 50 license number: the billing ID qualified 1E, or else 0B, at x 45.
            float y2 = 249;
            x = 45;
            if (ClaimItem.Field(28).Locate("1E", out loc, "AL"))
                oPrinter.DrawString(ClaimItem.Value(29, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);
            else if (ClaimItem.Field(28).Locate("0B", out loc, "AL"))
                oPrinter.DrawString(ClaimItem.Value(29, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);

            // Chooses the provider for the treating-dentist section. An "82" entry in value 220,1
            // selects Rendering and records its index in billProviderLoc; otherwise "PT" in value
            // 17,1 selects PayTo and any other value selects Billing.
            int billProviderLoc;
            if (ClaimItem.Value(220, 1).Locate("82", out billProviderLoc, "AL")) //Loop_PRV_BillingProvider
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

            // Box 52 phone: the value paired with the first TE qualifier in field 31, formatted
            // through the mask.
            if (ClaimItem.Field(31).Locate("TE", out loc, "AL"))
                oPrinter.DrawString(StringFunc.Format(ClaimItem.Value(32, loc), "(@@@) @@@-@@@@"), DataFont,
                    PrintForms.BlackBrush, 32, 254);

            // Name line for box 53 from the chosen provider; in Rendering mode it uses sub-values
            // 2, 3, 4 and 6 of field 221 at billProviderLoc.
            switch (strRendering)
            {
                case "Rendering":
                    strTemp = ClaimItem.TextValue(221, 1, billProviderLoc, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, billProviderLoc, 3).StringValue + " " +
                               ClaimItem.TextValue(221, 1, billProviderLoc, 4).StringValue + " " + ClaimItem.TextValue(221, 1, billProviderLoc, 6).StringValue;
                    break;
                case "Billing":
                    strTemp = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue;
                    break;
                case "PayTo":
                    strTemp = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue + " " + ClaimItem.Value(38, 1).StringValue;
                    break;
            }

            y2 = 231;
            oPrinter.DrawString(strTemp.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 115, y2);

            // The date beside the box 53 signature comes from parsing the "D4/" text of value 3,1
            // and reprinting it as MM/dd/yyyy; if parsing fails, nothing is drawn.
            DateTime result;
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", 3, 1), StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out result))
                oPrinter.DrawString(result.ToString("MM/dd/yyyy", StringFunc.EngCulture), DataFont, PrintForms.BlackBrush, 175, 231);

            // Box 55 license number for the chosen provider, with 1E preferred over 0B; each mode
            // reads its own qualifier and ID fields.
            x = 176;
            y2 = 239.7f;

            switch (strRendering)
            {
                case "Rendering":
                    if (ClaimItem.SubValue(227, 1, billProviderLoc).Locate("1E", out loc, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, billProviderLoc, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);
                    else if (ClaimItem.SubValue(227, 1, billProviderLoc).Locate("0B", out loc, "AL"))
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, billProviderLoc, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);
                    break;
                case "Billing":
                    if (ClaimItem.Field(28).Locate("1E", out loc, "AL"))
                        oPrinter.DrawString(ClaimItem.Value(29, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);
                    else if (ClaimItem.Field(28).Locate("0B", out loc, "AL"))
                        oPrinter.DrawString(ClaimItem.Value(29, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);
                    break;
                case "PayTo":
                    if (ClaimItem.Value(45, 1).Locate("1E", out loc, "AL"))
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);
                    else if (ClaimItem.Value(45, 1).Locate("0B", out loc, "AL"))
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, loc).StringValue, DataFont, PrintForms.BlackBrush, x, y2);
                    break;
            }


            // Box 32 total fee: field 111 is formatted with the MR2 conversion and right-aligned
            // to x 205 by moving left 1.5 units per character, so 7 characters start at 194.5.
            strTemp = ClaimItem.Oconv("MR2", 111);
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 205 - strTemp.Length * 1.5f, 168.5f);
            // The page number goes near the top of the page, at (80, 2).
            PrintPageNumber(80f, 2f);

            // ID qualifier 
            if (ClaimItem.Field(22).StringValue == "XX")
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont,
                    PrintForms.BlackBrush, 14.5f, 249);

            // Billing Provider 2
            strTemp = " EI 1E 0B";
            // Box 52A shows the first billing ID whose qualifier is not a substring of " EI 1E
            // 0B". Because the test is substring containment, an empty qualifier also matches and
            // is skipped.
            for (ictr = 1; ictr <= ClaimItem.Field(28).count; ictr++)
            {
                if ((strTemp.Contains(ClaimItem.Value(28, ictr).StringValue)) == false)
                {
                    x = 82;
                    oPrinter.DrawString(ClaimItem.Value(29, ictr).StringValue, DataFont, PrintForms.BlackBrush, x, 254);
                    break;
                }
            }

            // billProviderLoc is reset and located again the same way as above, giving the
            // rendering index in Rendering mode and 0 otherwise.
            strTemp = ""; billProviderLoc = 0;
            if (strRendering == "Rendering")
                ClaimItem.Value(220, 1).Locate("82", out billProviderLoc, "AL");

            // Box 54 NPI of the chosen provider, printed only when its qualifier is XX; otherwise
            // an empty string is drawn.
            switch (strRendering)
            {
                case "Rendering":
                    if (ClaimItem.TextValue(221, 1, billProviderLoc, 7).StringValue == "XX") // ID qualifier 
                        strTemp = ClaimItem.TextValue(221, 1, billProviderLoc, 8).StringValue;
                    break;
                case "Billing":
                    if (ClaimItem.Field(22).StringValue == "XX")
                        strTemp = ClaimItem.Field(23).StringValue;
                    break;
                case "PayTo":
                    if (ClaimItem.Value(39, 1).StringValue == "XX")
                        strTemp = ClaimItem.Value(40, 1).StringValue;
                    break;
            }
            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 125, 239.7f);

            // Box 56A specialty code: sub-value 3 of field 224 in Rendering mode, or value 17,3
            // for Billing and PayTo.
            switch (strRendering)
            {
                case "Rendering": //DN
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, billProviderLoc, 3).StringValue, DataFont, PrintForms.BlackBrush,
                        180, 244);
                    break;
                case "Billing":
                case "PayTo":
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, PrintForms.BlackBrush,
                        180, 244);
                    break;
            }

            // Box 58, in Rendering mode only: the first secondary ID of the rendering entry whose
            // qualifier is neither 1E nor 0B, drawn at x 175.
            y2 = 254;
            x = 176;
            // 1E TE EI 0B (Rendering)
            if (strRendering == "Rendering")
            {
                for (ictr = 1; ictr <= ClaimItem.SubValue(227, 1, billProviderLoc).count; ictr++)
                {
                    if ((string)ClaimItem.TextValue(227, 1, billProviderLoc, ictr) != "1E" && (string)ClaimItem.TextValue(227, 1, billProviderLoc, ictr) != "0B")
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, billProviderLoc, ictr).StringValue, DataFont, PrintForms.BlackBrush, x - 1, y2);
                        break;
                    }
                }
            }
            // Box 56 address: four fields joined with ", " and not trimmed, so empty parts still
            // leave their separators.
            strTemp = ClaimItem.Field(24).StringValue + ", "
                + ClaimItem.Field(25).StringValue + ", "
                + ClaimItem.Field(26).StringValue + ", "
                + ClaimItem.Field(27).StringValue;

            oPrinter.DrawString(strTemp, DataFont, PrintForms.BlackBrush, 114, 249);
        }
        /// <summary>
        /// Fills the five header rows at x 135. In order, they are: value 1,1; the "D4/" date of
        /// value 3,1 reprinted as yyyyMMdd; the value paired with the F8 qualifier of field 134;
        /// sub-value 2,1,3; and value 112,3 followed by its filing-code dictionary description.
        /// </summary>
        public void WriteExtraInfo(DynamicArray ClaimItem)
        {
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont2, PrintForms.BlackBrush, 135, 9.5f);

            string Temp = ClaimItem.Oconv("D4/", 3, 1);
            // A date that fails to parse leaves the Create Date row empty.
            if (DateTime.TryParse(Temp, StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out DateTime dtVal))
                oPrinter.DrawString(dtVal.ToString("yyyyMMdd"), DataFont2, PrintForms.BlackBrush, 135, 13.5f);

            int loc;
            if (ClaimItem.Field(134).Locate("F8", out loc, "AL"))
                oPrinter.DrawString(ClaimItem.Value(135, loc).StringValue, DataFont2, PrintForms.BlackBrush, 135, 17.5f);

            oPrinter.DrawString(ClaimItem.SubValue(2, 1, 3).StringValue, DataFont2, PrintForms.BlackBrush, 135, 21.5f);

            Temp = ClaimItem.Value(112, 3).StringValue;
            // Prints as the code, then "- ", then the looked-up description.
            Temp = Temp + "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, Temp);
            oPrinter.DrawString(Temp, DataFont2, PrintForms.BlackBrush, 135, 25);

        }
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string strTemp;
            int ictr;

            int detailLevel;
            string stp = "";
            string stp2 = "";

            float xxx = 16.5f, yyy = 120.5f + (detailNumber - 1 - (detailNumber - 1) / 10 * 10) * 4;

            // Box 24 date: the line's own field 306 entry qualified 472, 452 or 446 is tried
            // first, in that order. Otherwise the claim-level field 122 entry qualified 472, 452
            // or 435 is used, which gives every line the same date. If neither is found, the box
            // stays empty.
            if (ClaimItem.Value(306, detailNumber).Locate("472", out detailLevel, "AL") ||
                ClaimItem.Value(306, detailNumber).Locate("452", out detailLevel, "AL") ||
                ClaimItem.Value(306, detailNumber).Locate("446", out detailLevel, "AL"))
            {
                strTemp = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, detailLevel).StringValue,
                    ClaimItem.SubValue(307, detailNumber, detailLevel).StringValue), 1, "-");

                if (!string.IsNullOrEmpty(strTemp))
                    oPrinter.DrawString(strTemp, DataFont2, PrintForms.BlackBrush, xxx, yyy);
            }
            else if (ClaimItem.Field(122).Locate("472", out detailLevel, "AL") ||
                ClaimItem.Field(122).Locate("452", out detailLevel, "AL") ||
                 ClaimItem.Field(122).Locate("435", out detailLevel, "AL"))
            {
                strTemp = StringFunc.DateFormat(ClaimItem.Value(124, detailLevel).StringValue, ClaimItem.Value(123, detailLevel).StringValue);
                if (!string.IsNullOrEmpty(strTemp))
                    oPrinter.DrawString(strTemp, DataFont2, PrintForms.BlackBrush, xxx, yyy);
            }

            // 25. Area of Oral Cavity
            oPrinter.DrawString(ClaimItem.Value(292, detailNumber).StringValue.Replace(Unidata.SVM, " "), DataFont2, PrintForms.BlackBrush, 43, yyy);

            // 26 & 28
            oPrinter.DrawString(ClaimItem.TextValue(293, detailNumber, 1, 1).StringValue, DataFont2, PrintForms.BlackBrush, 51, yyy);
            // Field 293 holds one entry per tooth. Sub-value 1 of the first entry goes to box 26,
            // and sub-values 2 and 3 of every entry are joined with spaces into boxes 27 and 28;
            // for example, teeth 3 and 14 give "3 14". In the surface text, Convert.ToChar(250) is
            // replaced by ':'.
            for (ictr = 1; ictr <= ClaimItem.Value(293, detailNumber).count; ictr++)
            {
                stp = stp + ClaimItem.TextValue(293, detailNumber, ictr, 2).StringValue + " ";
                stp2 = stp2 + ClaimItem.TextValue(293, detailNumber, ictr, 3).StringValue.Replace(Convert.ToChar(250), ':') + " ";
            }
            stp = stp.Trim();
            if (stp != "")
                oPrinter.DrawString(stp, DataFont2, PrintForms.BlackBrush, 57.5f, yyy);

            stp2 = stp2.Trim();
            if (stp2 != "")
                oPrinter.DrawString(stp2, DataFont2, PrintForms.BlackBrush, 86.5f, yyy);

            // 29.
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, DataFont2, PrintForms.BlackBrush, 101, yyy);

            // 29a.
            string strDesc_all = "";
            // Box 29a joins sub-values 3 to 6 of field 298, each followed by a space, so empty
            // pointers still add a space.
            for (ictr = 3; ictr <= 6; ictr++)
            {
                strDesc_all = strDesc_all + ClaimItem.SubValue(298, detailNumber, ictr).StringValue + " ";
            }
            oPrinter.DrawString(strDesc_all, DataFont2, PrintForms.BlackBrush, 114.5f, yyy);

            // 29b.
            strTemp = ClaimItem.Value(301, detailNumber).StringValue;
            // Box 29b quantity is right-aligned to x 131 at 1.3 units per character, so "12"
            // starts at 128.4.
            oPrinter.DrawString(strTemp, DataFont2, PrintForms.BlackBrush, 131 - strTemp.Length * 1.3f, yyy);

            // 30. Description
            strTemp = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
            // Box 30 prefers sub-value 7 of field 298. When that is empty, it falls back to the
            // procedure code with its first character replaced by "D" unless it is already "D", so
            // "X1110" becomes "D1110". The text is cut to 26 characters to fit the column.
            if (strTemp == "")
            {
                strTemp = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
                if (!(strTemp == ""))
                {
                    if (strTemp.Substring(0, 1) != "D")
                        strTemp = "D" + strTemp.Substring(1);
                }
            }
            if (strTemp.Length > 26) strTemp = strTemp.Substring(0, 26);

            oPrinter.DrawString(strTemp, DataFont2, PrintForms.BlackBrush, 132.5f, yyy);

            // 31. Fee
            strTemp = ClaimItem.Oconv("MR2", new int[] { 299, detailNumber });
            // Box 31 fee uses the MR2 conversion of field 299 for this line and is right-aligned
            // to x 205, like the total fee.
            oPrinter.DrawString(strTemp, DataFont2, PrintForms.BlackBrush, 205 - strTemp.Length * 1.3f, yyy);
        }
        #endregion
    }
}
