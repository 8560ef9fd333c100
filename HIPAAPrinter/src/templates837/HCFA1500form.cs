/*
 * Draws a HCFA 1500 health insurance claim form onto an image and fills it from one claim record.
 * PaintForm lays out the blank form at fixed coordinates: boxes 1 to 33 and a service-line grid of
 * six rows. WriteHeader writes claim-level data into those boxes, and ExtractDetail writes one
 * service line into its row. Data is read from the DynamicArray claim by numeric field, value and
 * subvalue positions. Qualifier fields are searched with Locate, and the position found selects
 * the matching value in a parallel field. Amount boxes 28 to 30 are written only on the last page.
 * IndependantLabFlag and DataFont, set in Initialize, are shared by the drawing methods.
 */
using System;
using System.Linq;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAPrinter.kernel837;

using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.Fonts;
using SharpPoint = SixLabors.ImageSharp.PointF;
using SharpRectangle = SixLabors.ImageSharp.Rectangle;
using SharpSize = SixLabors.ImageSharp.Size;

namespace HIPAAPrinter.templates837
{
   public class HCFA1500form : HIPPAForms
    {
        /// <summary>
        /// Decides which Box 20 "Outside lab" checkbox WriteHeader marks: x 129 (YES) when true, x
        /// 141 (NO) when false.
        /// </summary>
        public Boolean IndependantLabFlag;
        public Font DataFont;

        public void Initialize(Boolean indLabFl)
        {

            IndependantLabFlag = indLabFl;

            // 37.8 is 9 × 4.2, the same scale WriteHeader uses when it builds its own fonts, so
            // DataFont has the same size as IndicatorFont there.
            DataFont = PrintForms.Arial.CreateFont(37.8f, FontStyle.Bold);

            // Matches the six service rows PaintForm draws: one row at y 178 plus five rows from y
            // 184 to 216.
            nLinesPerPage = 6;
        }

        public HCFA1500form(Boolean indLabFl, PrintColor printColor)
            : base(printColor)
        {
            Initialize(indLabFl);
        }

        public HCFA1500form(Image<Rgba32> gr, PrintColor printColor, Boolean watermark, Boolean indLabFl)
            : base(gr, printColor)
        {
            Initialize(indLabFl);
        }

        public override void PaintForm(Boolean ProfessionalNoForm, float scale)
        {
            // Returns before anything is drawn and before ScaleImage, so the image is left exactly
            // as it was passed in.
            if (ProfessionalNoForm)
            {
                return;
            }

            // Four solid black bars in the top header area, at heights 5, 2, 2 and 5.
            oPrinter.FillRectangle(PrintForms.BlackBrush, 36, 8, 49, 5);
            oPrinter.FillRectangle(PrintForms.BlackBrush, 36, 15, 49, 2);
            oPrinter.FillRectangle(PrintForms.BlackBrush, 36, 19, 49, 2);
            oPrinter.FillRectangle(PrintForms.BlackBrush, 36, 23, 49, 5);

            oPrinter.DrawString("HEALTH INSURANCE CLAIM FORM", HeaderFont, PaintBrush, 103, 28);
            // ===========
            oPrinter.DrawString("Sender's EDI No: ", LabelFont, PaintBrush, 106, 10);
            // Six adjacent 2.2-wide rectangles in two groups of three, one group near the left
            // edge and one near the right edge of the page.
            oPrinter.DrawRectangle(DrawPen, 9, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 11.2f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 13.4f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 190.4f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 192.6f, 30, 2.2f, 3);
            oPrinter.DrawRectangle(DrawPen, 194.8f, 30, 2.2f, 3);

            // Box 1
            InfoBox(8, 33, 125, 41, "1.  MEDICARE");

            // Program-type checkboxes for Box 1; WriteHeader marks them with CheckedBox at nearly
            // the same x values (8, 25, 42, 62, 79, 98, 113).
            CheckBox(8.3f, 37, "(Medicare #)");
            CheckBox(25, 37, "(Medicaid #)");
            CheckBox(42, 37, "(Sponsor's SSN)");
            CheckBox(62.5f, 37, "(VA File #)");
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

            InfoBox(125, 33, 197, 41, "1a. INSURED'S I.D. NUMBER                           (For Program in Item 1)");

            // Box 2
            InfoBox(8, 41, 76, 49, "2. PATIENT'S NAME (Last Name,First Name, Middle Initial)");

            // Box 3
            InfoBox(76, 41, 125, 49, "3. PATIENT'S BIRTH DATE          SEX");
            CheckBox(106, 45, "M", "Left");
            CheckBox(118, 45, "F", "Left");

            // Box 4
            InfoBox(125, 41, 197, 49, "4. INSURED'S NAME(Last Name,First Name ,Middle Initial)");

            // Box 5
            InfoBox(8, 49, 76, 57, "5. PATIENT'S ADDRESS (No.,Street)");
            InfoBox(8, 57, 68, 65, "CITY");
            InfoBox(68, 57, 76, 65, "STATE");
            InfoBox(8, 65, 39, 73, "ZIP CODE");
            InfoBox(39, 65, 76, 73, "TELEPHONE");

            // Box 6
            InfoBox(76, 49, 125, 57, "6. PATIENT'S RELATIONSHIP TO INSURED");
            CheckBox(84, 53, "Self", "Left");
            CheckBox(96, 53, "Spouse", "Left");
            CheckBox(106, 53, "Child", "Left");
            CheckBox(118, 53, "Other", "Left");

            // Box 7
            InfoBox(125, 49, 197, 57, "7. INSURED'S ADDRESS (No.,Street)");
            InfoBox(125, 57, 181, 65, "CITY");
            InfoBox(181, 57, 197, 65, "STATE");
            InfoBox(125, 65, 156, 73, "ZIP CODE");
            InfoBox(156, 65, 197, 73, "TELEPHONE");

            // Box 8
            InfoBox(76, 57, 125, 73, "8. PATIENT'S STATUS");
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

            // Box 9
            InfoBox(8, 73, 76, 81, "9. OTHER INSURED'S NAME (Last,First, Middle Initial)");
            InfoBox(8, 81, 76, 89, "a. OTHER INSURED'S POLICY OR GROUP NUMBER");
            InfoBox(8, 89, 76, 97, "b. OTHER INSURED'S DATE OF BIRTH               SEX");
            CheckBox(48, 92.8f, "M", "Left");
            CheckBox(62, 92.8f, "F", "Left");
            InfoBox(8, 97, 76, 105, "c. EMPLOYER'S NAME OR SCHOOL NAME");

            // Box 10
            InfoBox(76, 73, 125, 105, "10. IS PATIENT'S CONDITION RELATED TO:");

            oPrinter.DrawString("a. EMPLOYMENT? (Current or Previous)", LabelFont, PaintBrush, 80, 81);
            CheckBox(89, 84.3f, "YES");
            CheckBox(103.5f, 84.3f, "NO");
            oPrinter.DrawString("b. AUTO ACCIDENT              PLACE (State)", LabelFont, PaintBrush, 80, 89);
            CheckBox(89, 92.3f, "YES");
            CheckBox(103.5f, 92.3f, "NO");
            // Draws the blank that the fourth value of field 118 is written into by WriteHeader,
            // at (114, 92).
            oPrinter.DrawString("|_____|", LabelFont, PaintBrush, 114, 93.5f);
            oPrinter.DrawString("c. OTHER ACCIDENT", LabelFont, PaintBrush, 80, 97);
            CheckBox(89, 100.3f, "YES");
            CheckBox(103.5f, 100.3f, "NO");

            InfoBox(76, 105, 125, 113, "10d. RESERVED FOR LOCAL USE");

            // Box 11
            InfoBox(125, 73, 197, 81, "11. INSURED'S POLICY GROUP OR FECA NUMBER");
            InfoBox(125, 81, 197, 89, "a. INSURED'S DATE OF BIRTH                      SEX");
            CheckBox(168, 84.3f, "M", "Left");
            CheckBox(185, 84.3f, "F", "Left");
            InfoBox(125, 89, 197, 97, "b. EMPLOYER'S NAME OR SCHOOL NAME");
            InfoBox(125, 97, 197, 105, "c. INSURANCE PLAN NAME OR PROGRAM NAME");
            InfoBox(8, 105, 76, 113, "d. INSURANCE PLAN NAME OR PROGRAM NAME");
            InfoBox(125, 105, 197, 113, "d. IS THERE ANOTHER HEALTH BENEFIT PLAN?");
            CheckBox(130, 109.3f, "YES");
            CheckBox(142, 109.3f, "NO       if (yes,return to and complete item 9 a-d");

            // Box 12
            InfoBox(8, 113, 125, 128, "12. PATIENT'S OR AUTHORIZED PERSON'S SIGNATURE");
            oPrinter.DrawString("Source                             Release Cert.                                              Date", LabelFont, PaintBrush, 14, 117);
            // Box 13
            InfoBox(125, 113, 197, 128, "13. INSURED'S OR AUTHORIZED PERSON'S SIGNATURE");
            oPrinter.DrawString("Payment Assignment Cert. Indicator", LabelFont, PaintBrush, 127, 119);

            // A filled bar 0.5 tall across the full 189 width, separating Boxes 1 to 13 from Boxes
            // 14 onward; Box 14 starts just below it at 128.5.
            oPrinter.FillRectangle(PaintBrush, 8, 128, 189, 0.5f);
            // Box 14
            InfoBox(8, 128.5f, 72, 136.5f, "14. DATE OF CURRENT ");
            oPrinter.DrawString("ILLNESS (First Symtom) OR", LabelFont, PaintBrush, 45, 129);
            oPrinter.DrawString("INJURY (Accident) OR", LabelFont, PaintBrush, 45, 131);
            oPrinter.DrawString("PREGNANCY (LMP)", LabelFont, PaintBrush, 45, 133);
            // Box 15
            InfoBox(72, 128.5f, 125, 136.5f, "15. IF PATIENT HAS HADS SAME OR SIMILAR ILLNESS");
            oPrinter.DrawString("GIVE FIRST DATE", LabelFont, PaintBrush, 79, 132);
            // Box 16
            InfoBox(125, 128.5f, 197, 136.5f, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION");
            oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 134);
            // Box 17
            InfoBox(8, 136.5f, 72, 144.5f, "17. NAME OF REFERRING PROVIDER OR OTHER SOURCE");
            InfoBox(72, 136.5f, 125, 144.5f, "17a. I.D. NUMBER OF REFERRING PHYSICIAN");
            // Box 18
            InfoBox(125, 136.5f, 197, 144.5f, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES");
            oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 142);
            // Box 19
            InfoBox(8, 144.5f, 125, 152.5f, "19. RESERVED FOR LOCAL USE");
            InfoBox(125, 144.5f, 197, 152.5f, "20. OUTSIDE LAB?                          $ CHARGES");
            CheckBox(129.5f, 148.2f, "YES");
            CheckBox(141.5f, 148.2f, "NO");
            // Box 21
            InfoBox(8, 152.5f, 125, 168.5f, "21. DIAGNOSIS OR NATURE OF ILLNESS OR INJURY (Relate Items 1,2,3 or 4 to Item 24e by Line)");
            // Labels for diagnosis slots 1 to 4; WriteHeader adds labels 5 to 8 only when the
            // claim has more diagnosis values.
            oPrinter.DrawString("1...", LabelFont, PaintBrush, 11, 159);
            oPrinter.DrawString("2...", LabelFont, PaintBrush, 11, 166);
            oPrinter.DrawString("4...", LabelFont, PaintBrush, 77, 166);
            oPrinter.DrawString("3...", LabelFont, PaintBrush, 77, 159);
            // Box 22
            InfoBox(125, 152.5f, 197, 160.5f, "22. MEDICAID RESUBMISSION");
            oPrinter.DrawString("CODE                  ", LabelFont, PaintBrush, 132, 155);
            oPrinter.DrawString("|  ORIGINAL REF. NO.", LabelFont, PaintBrush, 164, 154);
            // Box 23
            InfoBox(125, 160.5f, 197, 168.5f, "23. PRIOR AUTHORIZATION NUMBER");

            // Box 24
            oPrinter.DrawRectangle(DrawPen, 8, 168.5f, 189, 2.8f);
            oPrinter.DrawString("24.       A", LabelFont, PaintBrush, 10, 168.5f);
            oPrinter.DrawString("B", LabelFont, PaintBrush, 53, 168.5f);
            oPrinter.DrawString("C", LabelFont, PaintBrush, 61, 168.5f);
            oPrinter.DrawString("D", LabelFont, PaintBrush, 86, 168.5f);
            oPrinter.DrawString("E", LabelFont, PaintBrush, 117, 168.5f);
            oPrinter.DrawString("F", LabelFont, PaintBrush, 137, 168.5f);
            oPrinter.DrawString("G", LabelFont, PaintBrush, 153, 168.5f);
            oPrinter.DrawString("H", LabelFont, PaintBrush, 160, 168.5f);
            oPrinter.DrawString("I", LabelFont, PaintBrush, 167, 168.5f);
            oPrinter.DrawString("J", LabelFont, PaintBrush, 173, 168.5f);
            oPrinter.DrawString("K", LabelFont, PaintBrush, 187, 168.5f);
            //================================================
            oPrinter.DrawRectangle(DrawPen, 8, 171, 43, 7);
            oPrinter.DrawRectangle(DrawPen, 51, 171, 7.5f, 7);
            oPrinter.DrawRectangle(DrawPen, 58.5f, 171, 7.5f, 7);
            oPrinter.DrawRectangle(DrawPen, 66, 171, 42, 7);
            oPrinter.DrawRectangle(DrawPen, 108, 171, 17, 7);
            oPrinter.DrawRectangle(DrawPen, 125, 171, 24, 7);
            oPrinter.DrawRectangle(DrawPen, 149, 171, 7, 7);
            oPrinter.DrawRectangle(DrawPen, 156, 171, 7, 7);
            oPrinter.DrawRectangle(DrawPen, 163, 171, 7, 7);
            oPrinter.DrawRectangle(DrawPen, 170, 171, 7, 7);
            oPrinter.DrawRectangle(DrawPen, 177, 171, 20, 7);

            oPrinter.DrawString("Date(s) of Service", LabelFont, PaintBrush, 19, 172);
            oPrinter.DrawString("Place", LabelFont, PaintBrush, 51, 172);
            oPrinter.DrawString("Type", LabelFont, PaintBrush, 59.5f, 172);
            oPrinter.DrawString("Procedures, Services or Supplies", LabelFont, PaintBrush, 67, 172);
            oPrinter.DrawString("Diagnosis", LabelFont, PaintBrush, 112, 172);
            oPrinter.DrawString("Days", LabelFont, PaintBrush, 149.3f, 172);
            oPrinter.DrawString("EPS", LabelFont, PaintBrush, 157, 172);
            oPrinter.DrawString("Repriced Amt", LabelFont, PaintBrush, 178, 172);

            oPrinter.DrawString("From                 To", LabelFont, PaintBrush, 16, 174);
            oPrinter.DrawString("CPT/HCPCS         Modifier", LabelFont, PaintBrush, 68, 174);
            oPrinter.DrawString("Code", LabelFont, PaintBrush, 114, 174);
            oPrinter.DrawString("$ Charges", LabelFont, PaintBrush, 131, 174);
            oPrinter.DrawString("Units", LabelFont, PaintBrush, 149.3f, 174);
            oPrinter.DrawString("DT", LabelFont, PaintBrush, 158, 174);
            oPrinter.DrawString("EMG", LabelFont, PaintBrush, 163.5f, 174);
            oPrinter.DrawString("COB", LabelFont, PaintBrush, 171, 174);
            oPrinter.DrawString("Repriced", LabelFont, PaintBrush, 182, 174);


            // 1
            oPrinter.DrawRectangle(DrawPen, 8, 178, 22, 6);
            oPrinter.DrawRectangle(DrawPen, 30, 178, 21, 6);
            oPrinter.DrawRectangle(DrawPen, 51, 178, 7.5f, 6);
            oPrinter.DrawRectangle(DrawPen, 58.5f, 178, 7.5f, 6);
            oPrinter.DrawRectangle(DrawPen, 66, 178, 42, 6);
            oPrinter.DrawRectangle(DrawPen, 108, 178, 17, 6);
            oPrinter.DrawRectangle(DrawPen, 125, 178, 24, 6);
            oPrinter.DrawRectangle(DrawPen, 149, 178, 7, 6);
            oPrinter.DrawRectangle(DrawPen, 156, 178, 7, 6);
            oPrinter.DrawRectangle(DrawPen, 163, 178, 7, 6);
            oPrinter.DrawRectangle(DrawPen, 170, 178, 7, 6);
            oPrinter.DrawRectangle(DrawPen, 177f, 178, 20, 6);

            // Five more rows, 8 tall, at y 184, 192, 200, 208 and 216; the last ends at 224, where
            // Box 25 begins.
            for (int line = 0; line < 5; line++)
            {

                oPrinter.DrawRectangle(DrawPen, 8, 184 + (line * 8), 22, 8);
                oPrinter.DrawRectangle(DrawPen, 30, 184 + (line * 8), 21, 8);
                oPrinter.DrawRectangle(DrawPen, 51, 184 + (line * 8), 7.5f, 8);
                oPrinter.DrawRectangle(DrawPen, 58.5f, 184 + (line * 8), 7.5f, 8);
                oPrinter.DrawRectangle(DrawPen, 66, 184 + (line * 8), 42, 8);
                oPrinter.DrawRectangle(DrawPen, 108, 184 + (line * 8), 17, 8);
                oPrinter.DrawRectangle(DrawPen, 125, 184 + (line * 8), 24, 8);
                oPrinter.DrawRectangle(DrawPen, 149, 184 + (line * 8), 7, 8);
                oPrinter.DrawRectangle(DrawPen, 156, 184 + (line * 8), 7, 8);
                oPrinter.DrawRectangle(DrawPen, 163, 184 + (line * 8), 7, 8);
                oPrinter.DrawRectangle(DrawPen, 170, 184 + (line * 8), 7, 8);
                oPrinter.DrawRectangle(DrawPen, 177f, 184 + (line * 8), 20, 8);


            }
            InfoBox(8, 224, 61, 232, "25. FEDERAL TAX I.D. NUMBER");
            CheckBox(46.5f, 228.3f, "SSN", "Above");
            CheckBox(51.5f, 228.3f, "EIN", "Above");

            InfoBox(61, 224, 96, 232, "26. PATIENT'S ACCOUNT NO.");
            InfoBox(96, 224, 125, 232, "27. ACCEPT ASSIGNMENT?");
            CheckBox(97, 228.3f, "YES");
            CheckBox(108.5f, 228.3f, "NO");
            InfoBox(125, 224, 154, 232, "28. TOTAL CHARGE");
            InfoBox(154, 224, 177, 232, "29. AMOUNT PAID");
            InfoBox(177, 224, 197, 232, "30. BALANCE DUE");
            InfoBox(8, 232, 61, 252, "31. RENDERING PROVIDER");
            oPrinter.DrawString("On File                                Date", LabelFont, PaintBrush, 16, 241);
            InfoBox(61, 232, 125, 252, "32. Name and Address of Facility of Service");
            InfoBox(125, 232, 197, 252, "33. Physician's, Supplier's Billing Name and Address");
            oPrinter.DrawString("PIN#", LabelFont, PaintBrush, 125.5f, 249);
            oPrinter.DrawString("UPIN", LabelFont, PaintBrush, 161, 249);

            // Closing bar under Boxes 31 to 33, matching the one at y 128.
            oPrinter.FillRectangle(PaintBrush, 8, 252, 189, 0.5f);

            // Scaling is the last step, so it applies to everything drawn above.
            ScaleImage(scale);
        }

        public override void WriteHeader(DynamicArray ClaimItem)
        {

            // 8 × 4.2 and 9 × 4.2; SmlFont is used when a value is too long for its box,
            // IndicatorFont for the lower boxes and Box 31.
            Font SmlFont = PrintForms.Arial.CreateFont(8 * 4.2f, FontStyle.Bold);
            Font IndicatorFont = PrintForms.Arial.CreateFont(9 * 4.2f, FontStyle.Bold);

            var claim = new Claim(ClaimItem);
            // Calculate has to run before the totals are read in Boxes 29 and 30, which use
            // PaymentsByOthers, PatientPaid and Benefit.
            claim.Calculate();

            // ==================================================================
            oPrinter.DrawString(ClaimItem.Value(1,1).StringValue, HeaderFont, PrintForms.BlackBrush, 137, 9);

            // ==================================================================
            // Determine who received the claim - Clearing House, Repricer or Payor
            int id;
            // Only the first match of D9, then 9C, then 9A in field 134 is shown; id is the
            // position found there and picks the matching value of field 135.
            if (ClaimItem.Field(134).Locate("D9", out id))
            {
                oPrinter.DrawString("Clearing House ID: ", LabelFont, PaintBrush, 106, 15);
                oPrinter.DrawString(ClaimItem.Value(135, id).StringValue, HeaderFont, PrintForms.BlackBrush, 137, 14);
            }
            else if (ClaimItem.Field(134).Locate("9C", out id))
            {
                oPrinter.DrawString("Adj. Repriced Claim No: ", LabelFont, PaintBrush, 106, 24);
                oPrinter.DrawString(ClaimItem.Value(135, id).StringValue, HeaderFont, PrintForms.BlackBrush, 137, 23);
            }
            else if (ClaimItem.Field(134).Locate("9A", out id))
            {
                oPrinter.DrawString("Repricer's Claim No: ", LabelFont, PaintBrush, 106, 24);
                oPrinter.DrawString(ClaimItem.Value(135, id).StringValue, HeaderFont, PrintForms.BlackBrush, 137, 23);
            }

            // ==================================================================
            switch (ClaimItem.Value(53, 1).StringValue)
            {
                case "MB":
                    CheckedBox(8, 36.6f);
                    break;
                case "MC":
                    CheckedBox(25, 36.6f);
                    break;
                case "CH":
                    CheckedBox(42, 36.6f);
                    break;
                case "VA":
                    CheckedBox(62, 36.6f);
                    break;
                case "09":
                case "BL":
                case "CI":
                case "HM":
                    CheckedBox(79, 36.6f);
                    break;
                default:
                    CheckedBox(113, 36.6f);
                    break;
            }
            // ----------------------------
            if (ClaimItem.Value(137, 1).StringValue == "41")
            {
                CheckedBox(98, 36.6f);
            }
            else if (ClaimItem.Value(137, 1).StringValue == "12")
            {
                CheckedBox(79, 36.6f);
            }

            // ----------------------------
            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, HeaderFont, PrintForms.BlackBrush, 129, 36);

            // ----------------------------
            var subsName = (ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " +
                         ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
            // With every name part empty, the joined text is ",   ", which trims to ","; it is
            // cleared so a lone comma is not printed. A missing last name alone still leaves a
            // leading ", ".
            if (subsName == ",")
            {
                subsName = "";
            }
            oPrinter.DrawString(subsName, HeaderFont, PrintForms.BlackBrush, 11, 44);

            // Box 3

            oPrinter.DrawString(ClaimItem.Oconv("D4/", new[] { 102 }), DataFont, PrintForms.BlackBrush, 80, 44);
            // Only "M" or "F" marks a sex box; any other value leaves both empty.
            switch (ClaimItem.Field(103).StringValue)
            {
                case "M":
                    CheckedBox(105.5f, 44.5f);
                    break;
                case "F":
                    CheckedBox(117.5f, 44.5f);
                    break;
            }
            // Value 1 of fields 60 to 63 goes in Box 4; value 2 of the same fields is written
            // later in Box 9.
            var name = (ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " +
                        ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue).Trim();
            if (name == ",")
            {
                name = "";
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 129, 44);

            // ========


            // Box 5
            if (ClaimItem.Field(96).StringValue.Length < 36)
            {
                oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " "),
                                    DataFont, PrintForms.BlackBrush, 11, 52);
            }
            else
            {
                if (!String.IsNullOrEmpty(ClaimItem.Value(96, 2).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.Value(96, 1).StringValue, SmlFont, PrintForms.BlackBrush, 11, 51);
                    oPrinter.DrawString(ClaimItem.Value(96, 2).StringValue, SmlFont, PrintForms.BlackBrush, 11, 53.6f);
                }
                else
                {
                    oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " ").Substring(0, 36), SmlFont, PrintForms.BlackBrush, 11, 51);
                    oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " ").Substring(36), SmlFont, PrintForms.BlackBrush, 11, 53.6f);
                }
            }
            // Same two-line rule for the insured's address in Box 7, except that it works on
            // Value(66,1) and splits it by subvalue marks and subvalues.
            if (ClaimItem.Value(66, 1).StringValue.Length < 36)
            {
                oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " "),
                                    DataFont, PrintForms.BlackBrush, 129, 52);
            }
            else
            {
                if (!String.IsNullOrEmpty(ClaimItem.SubValue(66, 1, 2).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, SmlFont, PrintForms.BlackBrush, 129, 51);
                    oPrinter.DrawString(ClaimItem.SubValue(66, 1, 2).StringValue, SmlFont, PrintForms.BlackBrush, 129, 53.6f);
                }
                else
                {
                    oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " ").Substring(0, 36),
                                SmlFont, PrintForms.BlackBrush, 129, 51);
                    oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " ").Substring(36),
                                SmlFont, PrintForms.BlackBrush, 129, 53.6f);
                }
            }

            // Box 6
            float xRelat;
            // "18", "01" and "19" pick the first three relationship boxes; every other code,
            // including an empty one, marks the last box, so Box 6 always gets exactly one mark.
            switch (ClaimItem.Value(54, 1).StringValue)
            {
                case "18":
                    xRelat = 83.5f;
                    break;
                case "01":
                    xRelat = 95.5f;
                    break;
                case "19":
                    xRelat = 105.5f;
                    break;
                default:
                    xRelat = 117.5f;
                    break;
            }
            CheckedBox(xRelat, 52.5f);

            // City and state come from fields 97 and 98 for the patient and from value 1 of fields
            // 67 and 68 for the insured, at matching positions on each side.
            oPrinter.DrawString(ClaimItem.Field(97).StringValue, DataFont, PrintForms.BlackBrush, 11, 60);
            oPrinter.DrawString(ClaimItem.Value(67, 1).StringValue, DataFont, PrintForms.BlackBrush, 129, 60);

            oPrinter.DrawString(ClaimItem.Field(98).StringValue, DataFont, PrintForms.BlackBrush, 69, 60);
            oPrinter.DrawString(ClaimItem.Value(68, 1).StringValue, DataFont, PrintForms.BlackBrush, 182, 60);

            // Only the first subvalue of value 1 is used for each ZIP code, formatted by
            // StringFunc.Zip.
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(99, 1, 1).StringValue), DataFont, PrintForms.BlackBrush, 11, 68);
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(69, 1, 1).StringValue), DataFont, PrintForms.BlackBrush, 129, 68);

            // Value 2 of the insured-name fields fills Box 9, built and cleared the same way as
            // the Box 2 and Box 4 names.
            var name2 = (ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " +
                       ClaimItem.Value(62, 2).StringValue + " " + ClaimItem.Value(63, 2).StringValue).Trim();
            if (name2 == ",")
            {
                name2 = "";
            }
            oPrinter.DrawString(name2, DataFont, PrintForms.BlackBrush, 11, 76);
            // Box 9a joins value 2 of fields 51 and 65 with a space, so a single space is drawn
            // when both are empty.
            oPrinter.DrawString(ClaimItem.Value(51, 2).StringValue + " " + ClaimItem.Value(65, 2).StringValue, DataFont, PrintForms.BlackBrush, 11, 84);
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new[] { 70, 2 }), DataFont, PrintForms.BlackBrush, 11, 92);

            switch (ClaimItem.Value(71, 2).StringValue)
            {
                case "M":
                    CheckedBox(48, 92.4f);
                    break;
                case "F":
                    CheckedBox(62, 92.4f);
                    break;
            }
            // Box 9d uses Value(52,2) and falls back to Value(80,2) when it is empty; more than 26
            // characters switches to SmlFont but is not cut.
            name = ClaimItem.Value(52, 2).StringValue;
            if (String.IsNullOrEmpty(name))
            {
                name = ClaimItem.Value(80, 2).StringValue;
            }
            if (name.Length > 26)
            {
                oPrinter.DrawString(name, SmlFont, PrintForms.BlackBrush, 11, 108);
            }
            else
            {
                oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 11, 108);
            }

            // Box 11
            name = ClaimItem.Value(51, 1).StringValue + " " + ClaimItem.Value(52, 1).StringValue;
            if (name.Length > 40)
            {
                oPrinter.DrawString(name.Substring(0, 40), SmlFont, PrintForms.BlackBrush, 129, 75.2f);
                oPrinter.DrawString(name.Substring(40), SmlFont, PrintForms.BlackBrush, 129, 77.8f);
            }
            else
            {
                oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 129, 76);
            }

            oPrinter.DrawString(ClaimItem.Oconv("D4/", new[] { 70, 1 }), DataFont, PrintForms.BlackBrush, 129, 84);
            switch (ClaimItem.Value(71, 1).StringValue)
            {
                case "M":
                    CheckedBox(167.5f, 83.8f);
                    break;
                case "F":
                    CheckedBox(184.5f, 83.8f);
                    break;
            }
            // Box 11c uses the same fallback from field 52 to field 80 as Box 9d, but with value 1
            // and the 40-character split used for Box 11.
            name = ClaimItem.Value(52, 1).StringValue;
            if (String.IsNullOrEmpty(name))
            {
                name = ClaimItem.Value(80, 1).StringValue;
            }
            if (name.Length > 40)
            {
                oPrinter.DrawString(name.Substring(0, 40), SmlFont, PrintForms.BlackBrush, 129, 99.2f);
                oPrinter.DrawString(name.Substring(40), SmlFont, PrintForms.BlackBrush, 129, 101.8f);
            }
            else
            {
                oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 129, 100);
            }
            // Box 11d is answered from the data: YES when Value(60,2), the other insured's last
            // name, is present, otherwise NO.
            if (String.IsNullOrEmpty(ClaimItem.Value(60, 2).StringValue))
            {
                CheckedBox(141.5f, 109);
            }
            else
            {
                CheckedBox(129.5f, 109);
            }
            // Each AA, EM or OA value of field 118 marks its YES box, and a repeated code only
            // marks the same box again. After the loop, each of the three questions that had no
            // code gets its NO box, so every question ends up with one mark.
            Boolean isAutoAccind = false, isEmployment = false, isOtherAccident = false;
            for (int i = 1; i <= ClaimItem.Field(118).count; i++)
            {
                switch (ClaimItem.Value(118, i).StringValue)
                {
                    case "AA":
                        CheckedBox(88.5f, 92);
                        isAutoAccind = true;
                        break;
                    case "EM":
                        CheckedBox(88.5f, 84);
                        isEmployment = true;
                        break;
                    case "OA":
                        CheckedBox(88.5f, 100);
                        isOtherAccident = true;
                        break;
                }
            }
            if (!isAutoAccind)
            {
                CheckedBox(103, 92);
            }
            if (!isEmployment)
            {
                CheckedBox(103, 84);
            }
            if (!isOtherAccident)
            {
                CheckedBox(103, 100);
            }

            // Always the fourth value of field 118, written in the state blank of Box 10b whatever
            // the codes are.
            oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, PrintForms.BlackBrush, 114, 92);

            // Box 12
            switch (ClaimItem.Value(117, 1).StringValue)
            {
                case "B":
                    oPrinter.DrawString("Signed Forms on File", DataFont, PrintForms.BlackBrush, 12, 120);
                    oPrinter.DrawString("Signed Forms on File", DataFont, PrintForms.BlackBrush, 129, 120);
                    break;
                case "C":
                    oPrinter.DrawString("Signed Form on file", DataFont, PrintForms.BlackBrush, 12, 120);
                    break;
                case "M":
                    oPrinter.DrawString("Signed Form on file", DataFont, PrintForms.BlackBrush, 12, 120);
                    break;
                case "P":
                    oPrinter.DrawString("Signature generated By Provider", DataFont, PrintForms.BlackBrush, 12, 120);
                    break;
                case "S":
                    oPrinter.DrawString("Signed Form on file", DataFont, PrintForms.BlackBrush, 12, 120);
                    break;
            }

            var isRelease = "";
            // Maps the Value(116,1) code to a sentence; an unknown or empty code leaves isRelease
            // empty, so an empty string is drawn.
            switch (ClaimItem.Value(116, 1).StringValue)
            {
                case "A":
                    isRelease = "Release of Information on File";
                    break;
                case "I":
                    isRelease = "Informed Consent to Release Information";
                    break;
                case "M":
                    isRelease = "Limited or Restricted Ability";
                    break;
                case "N":
                    isRelease = "No, Provider is Not Allowed to Release Data";
                    break;
                case "O":
                    isRelease = "On file at Payor or at Plan Sponsor";
                    break;
                case "Y":
                    isRelease = "Yes, Provider has a Signed Statement Permitting Release";
                    break;
            }
            oPrinter.DrawString(isRelease, DataFont, PrintForms.BlackBrush, 12, 124);

            name = "";
            // Y, N and W give the Box 13 text; any other value leaves name empty.
            if (ClaimItem.Value(115, 1).StringValue == "Y")
            {
                name = "Yes, Benefits are Assigned";
            }
            else if (ClaimItem.Value(115, 1).StringValue == "N")
            {
                name = "No , Benefits are not assigned";
            }
            else if (ClaimItem.Value(115, 1).StringValue == "W")
            {
                name = "Not Applicable";
            }

            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 129, 124);

            // ----------
            name = "";
            // Field 122 holds date qualifiers; the position found picks the date in field 124 and
            // its format in field 123 for StringFunc.DateFormat. 431 fills Box 14, 438 Box 15, and
            // 297 and 296 the From and To of Box 16. name is reset before each lookup so a date
            // never carries over to the next box.
            if (ClaimItem.Field(122).Locate("431", out id))
            {
                name = StringFunc.DateFormat(ClaimItem.Value(124, id).StringValue, ClaimItem.Value(123, id).StringValue);
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 11, 132);
            name = "";
            if (ClaimItem.Field(122).Locate("438", out id))
            {
                name = StringFunc.DateFormat(ClaimItem.Value(124, id).StringValue, ClaimItem.Value(123, id).StringValue);
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 100, 132);
            name = "";
            if (ClaimItem.Field(122).Locate("297", out id))
            {
                name = StringFunc.DateFormat(ClaimItem.Value(124, id).StringValue, ClaimItem.Value(123, id).StringValue);
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 144, 132);
            name = "";
            if (ClaimItem.Field(122).Locate("296", out id))
            {
                name = StringFunc.DateFormat(ClaimItem.Value(124, id).StringValue, ClaimItem.Value(123, id).StringValue);
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 176, 132);

            // The || only tries P3 when DN is absent, so id points to whichever was found first.
            // The name uses parts 2, 3, 4 and 6, then trims spaces and commas from both ends so
            // missing parts leave no stray separator.
            if (ClaimItem.Value(220, 1).Locate("DN", out id) || ClaimItem.Value(220, 1).Locate("P3", out id))
            {
                name = (ClaimItem.TextValue(221, 1, id, 2).StringValue + ", " +
                        ClaimItem.TextValue(221, 1, id, 3).StringValue + " " +
                        ClaimItem.TextValue(221, 1, id, 4).StringValue + " " +
                        ClaimItem.TextValue(221, 1, id, 6).StringValue).Trim(' ', ',');

                oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 11, 140);

                // Box 17a uses part 8 of the same entry, or part 1 of field 228 at that position
                // when part 8 is empty.
                if (!String.IsNullOrEmpty(ClaimItem.TextValue(221, 1, id, 8).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.TextValue(221, 1, id, 8).StringValue, DataFont, PrintForms.BlackBrush,
                        79, 140);
                }
                else
                {
                    if (!String.IsNullOrEmpty(ClaimItem.TextValue(228, 1, id, 1).StringValue))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, id, 1).StringValue, DataFont,
                                            PrintForms.BlackBrush, 79, 140);
                    }
                }
            }
            // name is reset here because the referring-provider block above may have left a name
            // in it.
            name = "";
            // 435 and 096 fill the From and To dates of Box 18 at x 144 and 176.
            if (ClaimItem.Field(122).Locate("435", out id))
            {
                name = StringFunc.DateFormat(ClaimItem.Value(124, id).StringValue, ClaimItem.Value(123, id).StringValue);
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 144, 140);

            name = "";
            if (ClaimItem.Field(122).Locate("096", out id))
            {
                name = StringFunc.DateFormat(ClaimItem.Value(124, id).StringValue, ClaimItem.Value(123, id).StringValue);
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 176, 140);

            // Box 19 and 20
            if (!String.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
            {
                // At most four values of field 136 are printed, with subvalue marks shown as ": ",
                // one per line at y 140 + 2.3 + 2i, which gives 144.3 for i = 1 and 150.3 for i =
                // 4.
                for (int i = 1; i <= ClaimItem.Field(136).count; i++)
                {
                    if (i > 4) break;
                    oPrinter.DrawString(ClaimItem.Value(136, i).StringValue.Replace(Unidata.SVM, ": "),
                                LabelFont, PrintForms.BlackBrush, 42, 140 + 2.3f + (2 * i));
                }
            }
            CheckedBox(IndependantLabFlag ? 129 : 141, 148);
            // -------
            long total = 0;

            // Box 20 charges: each non-empty value of field 327 is added as a whole number by
            // Convert.ToInt64, so each must be integer text. The sum goes through the "MR2"
            // conversion and is drawn in C2 currency format of the current culture only if the
            // result parses as a double.
            if (!String.IsNullOrEmpty(ClaimItem.Field(327).StringValue))
            {
                for (int i = 1; i <= ClaimItem.Field(327).count; i++)
                {
                    if (!String.IsNullOrEmpty(ClaimItem.Value(327, i).StringValue))
                    {
                        total += Convert.ToInt64(ClaimItem.Value(327, i).StringValue);
                    }
                }
                if (Double.TryParse(DynamicArray.OconvStr(total.ToString(), "MR2"), out var y))
                {
                    oPrinter.DrawString(y.ToString("C2"), DataFont, PrintForms.BlackBrush, 172, 148);
                }
            }
            // -----------------------
            oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue, DataFont, PrintForms.BlackBrush, 18, 158);
            oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, PrintForms.BlackBrush, 18, 164);

            oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, PrintForms.BlackBrush, 86, 158);
            oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, PrintForms.BlackBrush, 86, 164);

            // Values 4 to 7 of field 184 each add a label ("5..." to "8...") and their first
            // subvalue only when that value is present.
            if (!String.IsNullOrEmpty(ClaimItem.Value(184, 4).StringValue))
            {
                oPrinter.DrawString("5...", LabelFont, PaintBrush, 44, 159);
                oPrinter.DrawString(ClaimItem.SubValue(184, 4, 1).StringValue, DataFont, PrintForms.BlackBrush, 51, 158);
            }
            if (!String.IsNullOrEmpty(ClaimItem.Value(184, 5).StringValue))
            {
                oPrinter.DrawString("6...", LabelFont, PaintBrush, 44, 166);
                oPrinter.DrawString(ClaimItem.SubValue(184, 5, 1).StringValue, DataFont, PrintForms.BlackBrush, 51, 164);
            }
            if (!String.IsNullOrEmpty(ClaimItem.Value(184, 6).StringValue))
            {
                oPrinter.DrawString("7...", LabelFont, PaintBrush, 106, 159);
                oPrinter.DrawString(ClaimItem.SubValue(184, 6, 1).StringValue, DataFont, PrintForms.BlackBrush, 113, 158);
            }
            if (!String.IsNullOrEmpty(ClaimItem.Value(184, 7).StringValue))
            {
                oPrinter.DrawString("8...", LabelFont, PaintBrush, 106, 166);
                oPrinter.DrawString(ClaimItem.SubValue(184, 7, 1).StringValue, DataFont, PrintForms.BlackBrush, 113, 164);
            }

            // F8 in field 134 fills the original reference number in Box 22 from field 135, in
            // SmlFont above 15 characters; G1 fills Box 23.
            if (ClaimItem.Field(134).Locate("F8", out id))
            {
                name = ClaimItem.Value(135, id).StringValue;
                if (name.Length > 15)
                {
                    oPrinter.DrawString(name, SmlFont, PrintForms.BlackBrush, 166, 156.5f);
                }
                else
                {
                    oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, 166, 156.5f);
                }
            }
            if (ClaimItem.Field(134).Locate("G1", out id))
            {
                oPrinter.DrawString(ClaimItem.Value(135, id).StringValue, DataFont, PrintForms.BlackBrush, 129, 164);
            }

            // Box 25
            Boolean useBillingProviderId = false;
            // Box 25 first tries the value-1 entries of fields 39, 40, 45 and 46. With qualifier
            // "XX" or none, Value(45,1) is searched for SY (SSN box at x 46) or EI (EIN box at x
            // 51). "24" marks EIN and "34" marks SSN, both printing Value(40,1). Any other outcome
            // sets useBillingProviderId.
            if (!String.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue) || !String.IsNullOrEmpty(ClaimItem.Value(46, 1).StringValue))
            {
                if (ClaimItem.Value(39, 1).StringValue == "XX" || String.IsNullOrEmpty(ClaimItem.Value(39, 1).StringValue))
                {
                    if (ClaimItem.Value(45, 1).Locate("SY", out id))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, id).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                        CheckedBox(46, 228);
                    }
                    else if (ClaimItem.Value(45, 1).Locate("EI", out id))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, id).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                        CheckedBox(51, 228);
                    }
                    else
                    {
                        useBillingProviderId = true;
                    }
                }
                else if (ClaimItem.Value(39, 1).StringValue == "24")
                {
                    oPrinter.DrawString(ClaimItem.Value(40, 1).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                    CheckedBox(51, 228);
                }
                else if (ClaimItem.Value(39, 1).StringValue == "34")
                {
                    oPrinter.DrawString(ClaimItem.Value(40, 1).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                    CheckedBox(46, 228);
                }
                else
                {
                    useBillingProviderId = true;
                }
            }
            else
            {
                useBillingProviderId = true;
            }
            // The fallback repeats the same pattern with fields 22, 23, 28 and 29, and prints "No
            // ID given" when nothing matches, so Box 25 always gets some text.
            if (useBillingProviderId)
            {
                if (ClaimItem.Field(22).StringValue == "XX" || String.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
                {
                    if (ClaimItem.Field(28).Locate("SY", out id))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, id).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                        CheckedBox(46, 228);
                    }
                    else if (ClaimItem.Field(28).Locate("EI", out id))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, id).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                        CheckedBox(51, 228);
                    }
                    else
                    {
                        oPrinter.DrawString("No ID given", DataFont, PrintForms.BlackBrush, 11, 228);
                    }
                }
                else if (ClaimItem.Field(22).StringValue == "24")
                {
                    oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                    CheckedBox(51, 228);
                }
                else if (ClaimItem.Field(22).StringValue == "34")
                {
                    oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, PrintForms.BlackBrush, 11, 228);
                    CheckedBox(46, 228);
                }
                else
                {
                    oPrinter.DrawString("No ID given", DataFont, PrintForms.BlackBrush, 11, 228);
                }
            }

            // Box 26
            name = ClaimItem.Field(110).StringValue;
            // Account numbers under 16 characters use DataFont and longer ones use SmlFont,
            // without cutting.
            oPrinter.DrawString(name, name.Length < 16 ? DataFont : SmlFont, PrintForms.BlackBrush, 62.5f, 228);

            // Box 27
            switch (ClaimItem.Field(114).StringValue)
            {
                case "A":
                case "B":
                    CheckedBox(96.5f, 228);
                    break;
                case "C":
                    CheckedBox(108, 228);
                    break;
            }

            // Box 28
            double amount;
            // Boxes 28 to 30 are written only when PageNumber equals MaxPage, so totals appear
            // only on the last page of the claim.
            if (PageNumber == MaxPage)
            {
                name = ClaimItem.Oconv("MR2", new[] { 111 });
                if (Double.TryParse(name, out amount))
                {
                    oPrinter.DrawString(amount.ToString("C2"), DataFont, PrintForms.BlackBrush, new RectangleF(125, 224, 29, 8), formatNum);
                }
            }

            // Box 29
            if (PageNumber == MaxPage)
            {
                // Box 29 is drawn only when the amounts from other payers and from the patient add
                // up to more than zero.
                if (claim.PaymentsByOthers > 0 || claim.PatientPaid > 0)
                {
                    name = DynamicArray.OconvStr((claim.PaymentsByOthers + claim.PatientPaid).ToString(), "MR2");
                    if (Double.TryParse(name, out amount))
                    {
                        oPrinter.DrawString(amount.ToString("C2"), DataFont, PrintForms.BlackBrush, new RectangleF(154, 224, 23, 8), formatNum);
                    }
                }
            }

            // Box 30
            if (PageNumber == MaxPage)
            {
                // Box 30 reads Value(142,2). Text that parses is reformatted as C2, while text
                // that does not parse is printed as it is. Only an empty value falls back to
                // claim.Benefit through the "MR2" conversion.
                name = ClaimItem.Value(142, 2).StringValue;
                if (Double.TryParse(name, out amount))
                {
                    name = amount.ToString("C2");
                }
                if (String.IsNullOrEmpty(name))
                {
                    name = DynamicArray.OconvStr(claim.Benefit.ToString(), "MR2");
                    if (Double.TryParse(name, out amount))
                    {
                        name = amount.ToString("C2");
                    }
                }
                // Up to 9 characters, such as "$1,234.56", use formatNum; a 10-character
                // "$12,345.67" uses a copy aligned Near, so it starts at the box's left edge. The
                // copy is disposed after drawing and formatNum is left unchanged.
                if (name.Length <= 9)
                {
                    oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, new RectangleF(177, 224, 21, 8), formatNum);
                }
                else
                {
                    using (var leftFormat = new StringFormat(formatNum))
                    {
                        leftFormat.Alignment = System.Drawing.StringAlignment.Near;
                        oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, new RectangleF(177, 224, 21, 8), leftFormat);
                    }
                }
            }

            // Box 31
            int providerIndex;
            // providerIndex is the position of "82" in Value(220,1). That entry's name uses parts
            // 2 to 4 of field 221, cut to 23 characters, and its specialty uses part 3 of field
            // 224.
            if (ClaimItem.Value(220, 1).Locate("82", out providerIndex))
            {
                name = ClaimItem.TextValue(221, 1, providerIndex, 2).StringValue + ", " +
                       ClaimItem.TextValue(221, 1, providerIndex, 3).StringValue + " " +
                       ClaimItem.TextValue(221, 1, providerIndex, 4).StringValue;
                if (name.Trim() == ",")
                {
                    name = "";
                }
                if (!String.IsNullOrEmpty(name))
                {
                    oPrinter.DrawString(name.Substring(0, Math.Min(23, name.Length)), IndicatorFont, PrintForms.BlackBrush, 8.5f, 234.5f);
                }
                if (!String.IsNullOrEmpty(ClaimItem.TextValue(224, 1, providerIndex, 3).StringValue))
                {
                    oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10, 238);
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, providerIndex, 3).StringValue, SmlFont, PrintForms.BlackBrush, 25, 237.5f);
                }
            }
            else
            {
                // Zero marks that no "82" entry was found, and the PIN and UPIN blocks below test
                // providerIndex > 0 for this. The name then comes from fields 18 to 20 when
                // Value(17,1) is "BI", from value 1 of fields 35 to 37 when it is "PT", and is
                // empty otherwise.
                providerIndex = 0;
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                {
                    name = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
                }
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                {
                    name = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue;
                }
                else
                {
                    name = "";
                }
                if (name.Trim() == ",")
                {
                    name = "";
                }
                if (!String.IsNullOrEmpty(name))
                {
                    oPrinter.DrawString(name.Substring(0, Math.Min(23, name.Length)), SmlFont, PrintForms.BlackBrush, 8.5f, 234.5f);
                    oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10, 238);
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, SmlFont, PrintForms.BlackBrush, 25, 237.5f);
                }
            }
            // Written on the line where PaintForm drew "On File ... Date" in Box 31: the date from
            // Value(3,1) in SmlFont at x 41, and field 113 at x 11.
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new[] { 3, 1 }), SmlFont, PrintForms.BlackBrush, 41, 246);
            name = ClaimItem.Field(113).StringValue;
            if (name == "Y")
            {
                name = "Yes";
            }
            oPrinter.DrawString(name, IndicatorFont, PrintForms.BlackBrush, 11, 246);

            // Box 32
            if (ClaimItem.Value(220, 1).Locate("FA", out id) || ClaimItem.Value(220, 1).Locate("77", out id) ||
                ClaimItem.Value(220, 1).Locate("LI", out id) || ClaimItem.Value(220, 1).Locate("TL", out id))
            {
                name = ClaimItem.TextValue(221, 1, id, 2).StringValue;
                if (!String.IsNullOrEmpty(name))
                {
                    oPrinter.DrawString(name.Substring(0, Math.Min(31, name.Length)), IndicatorFont, PrintForms.BlackBrush, 62, 234.5f);
                }
                name = ClaimItem.SubValue(222, 1, id).StringValue.Replace(Unidata.TM, " ");
                if (!String.IsNullOrEmpty(name))
                {
                    oPrinter.DrawString(name.Substring(0, Math.Min(31, name.Length)), IndicatorFont, PrintForms.BlackBrush, 62, 240);
                }
                name = ClaimItem.TextValue(223, 1, id, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, id, 2).StringValue + " " +
                       ClaimItem.TextValue(223, 1, id, 3).StringValue;
                if (name.Trim() == ",")
                {
                    name = "";
                }
                if (!String.IsNullOrEmpty(name))
                {
                    oPrinter.DrawString(name.Substring(0, Math.Min(31, name.Length)), IndicatorFont, PrintForms.BlackBrush, 62, 245.5f);
                }
            }

            // Box 33
            name = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " +
                    ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim();
            // The whitespace trim runs first, so trailing commas are exposed: only field 18
            // "Clinic" gives "Clinic,   ", then "Clinic,", then "Clinic".
            name = name.Trim(',');
            if (!String.IsNullOrEmpty(name))
            {
                oPrinter.DrawString(name.Substring(0, Math.Min(31, name.Length)), IndicatorFont, PrintForms.BlackBrush, 128, 234.5f);
            }
            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue, IndicatorFont, PrintForms.BlackBrush, 128, 238);
            name = ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
            if (name.Trim() == ",")
            {
                name = "";
            }
            oPrinter.DrawString(name, IndicatorFont, PrintForms.BlackBrush, 128, 241.5f);
            name = "";
            // TE and FX in field 31 pick phone and fax numbers from field 32, formatted with the
            // mask "(@@@) @@@-@@@@". With only a fax, the text starts with "  Fax: ".
            if (ClaimItem.Field(31).Locate("TE", out id))
            {
                name = "Tel: " + StringFunc.Format(ClaimItem.Value(32, id).StringValue, "(@@@) @@@-@@@@");
            }
            if (ClaimItem.Field(31).Locate("FX", out id))
            {
                name = name + "  Fax: " + StringFunc.Format(ClaimItem.Value(32, id).StringValue, "(@@@) @@@-@@@@");
            }
            oPrinter.DrawString(name, IndicatorFont, PrintForms.BlackBrush, 128, 245);

            // PIN
            if (providerIndex > 0)
            {
                if (ClaimItem.SubValue(227, 1, providerIndex).Locate("G2", out id))
                {
                    oPrinter.DrawString(ClaimItem.TextValue(228, 1, providerIndex, id).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                }
                else if (ClaimItem.SubValue(227, 1, providerIndex).Locate("N5", out id))
                {
                    oPrinter.DrawString(ClaimItem.TextValue(228, 1, providerIndex, id).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                }
                else
                {
                    oPrinter.DrawString(ClaimItem.TextValue(221, 1, providerIndex, 8).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                }
            }
            else
            {
                // Without an "82" entry, "BI" searches fields 28 and 29 and falls back to field
                // 23; "PT" searches fields 45 and 46 and falls back to field 40. Any other
                // Value(17,1) leaves the PIN empty.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                {
                    if (ClaimItem.Field(28).Locate("G2", out id))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, id).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                    }
                    else if (ClaimItem.Field(28).Locate("N5", out id))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, id).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                    }
                    else
                    {
                        oPrinter.DrawString(ClaimItem.Field(23).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                    }
                }
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                {
                    if (ClaimItem.Field(45).Locate("G2", out id))
                    {
                        oPrinter.DrawString(ClaimItem.Value(46, id).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                    }
                    else if (ClaimItem.Field(45).Locate("N5", out id))
                    {
                        oPrinter.DrawString(ClaimItem.Value(46, id).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                    }
                    else
                    {
                        oPrinter.DrawString(ClaimItem.Field(40).StringValue, IndicatorFont, PrintForms.BlackBrush, 135, 248.5f);
                    }
                }
            }

            // UPIN
            name = "";
            // UPIN uses qualifier 1G in the same places as the PIN lookup, with no fallback, so
            // name stays empty when 1G is absent.
            if (providerIndex > 0)
            {
                if (ClaimItem.SubValue(227, 1, providerIndex).Locate("1G", out id))
                {
                    name = ClaimItem.TextValue(228, 1, providerIndex, id).StringValue;
                }
            }
            else
            {
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                {
                    if (ClaimItem.Field(28).Locate("1G", out id))
                    {
                        name = ClaimItem.Value(29, id).StringValue;
                    }
                }
                else if (ClaimItem.Value(17, 1).StringValue == "PT")
                {
                    if (ClaimItem.Field(45).Locate("1G", out id))
                    {
                        name = ClaimItem.Value(46, id).StringValue;
                    }
                }
                else
                {
                    name = "";
                }
            }
            oPrinter.DrawString(name, IndicatorFont, PrintForms.BlackBrush, 170, 248.5f);

            // Only the exact value "T" in field 12 prints the large "TEST CLAIM" text, at 14 × 4.2
            // bold.
            if (ClaimItem.Field(12).StringValue == "T")
            {
                oPrinter.DrawString("TEST CLAIM", PrintForms.Arial.CreateFont(14 * 4.2f, FontStyle.Bold), PrintForms.BlackBrush, 90, 260);
            }

            name = ClaimItem.Value(112, 3).StringValue;
            // The third value of field 112 is followed by "- " and its text from the FilingCode
            // dictionary; this is drawn even when the value is empty.
            name = name + "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, name);

            oPrinter.DrawString(name, IndicatorFont, PrintForms.BlackBrush, 150, 253);


            // Page number
            PrintPageNumber(65, 3.5f, null);


        }

        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string name;

            // Works out the row within the page as (detailNumber - 1) mod LinesPerPage using
            // integer division. With LinesPerPage 6, detail 8 gives 7 - 6 = 1, so y = 179 + 8 =
            // 187, inside the second printed row (184 to 192).
            var y = 179 + ((detailNumber - 1 - (((detailNumber - 1) / LinesPerPage) * LinesPerPage)) * 8);
            float x;

            // 24a - 306
            if (ClaimItem.Value(306, detailNumber).Locate("472", out var dateIndex))
            {
                x = 9;
                name = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, dateIndex),
                                                            ClaimItem.SubValue(307, detailNumber, dateIndex)), 1, "-");
                oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, x, y);
                x = 31;
                name = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, dateIndex),
                                                            ClaimItem.SubValue(307, detailNumber, dateIndex)), 2, "-");
                oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, x, y);
            }

            // 24b  - 296
            x = 52;
            // A line without its own value in field 296 falls back to the claim-level
            // Value(112,1).
            name = ClaimItem.Value(296, detailNumber).StringValue;
            if (String.IsNullOrEmpty(name))
            {
                name = ClaimItem.Value(112, 1).StringValue;
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, x, y);

            // 24c - 298
            x = 67;
            // Field 298 subvalue 2 is written at x 67, the start of the procedure column, and
            // subvalues 3 and 4 further right in the same column at 88 and 95.5.
            name = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, x, y);

            // 24d - 298
            x = 88;
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 3).StringValue, DataFont, PrintForms.BlackBrush, x, y);

            x = 95.5f;
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 4).StringValue, DataFont, PrintForms.BlackBrush, x, y);

            // 24 E  -  295
            x = 109;
            // Pointers in field 295 are shown with their subvalue marks turned into commas, in the
            // column starting at x 108.
            oPrinter.DrawString(ClaimItem.Value(295, detailNumber).StringValue.Replace(Unidata.SVM, ","), DataFont, PrintForms.BlackBrush, x, y);

            // 24 F - 299
            name = ClaimItem.Oconv("MR2", new[] { 299, detailNumber });
            if (Double.TryParse(name, out var v))
            {
                name = v.ToString("C2");
            }
            // The charge is right-aligned by estimating 1.4 units per character: "$123.45" has 7
            // characters, so it starts at 144 - 9.8 = 134.2 and ends near 144.
            x = 144 - (name.Length * 1.4f);
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, x, y);

            // 24 G - 301
            x = 150;
            oPrinter.DrawString(ClaimItem.Value(301, detailNumber).StringValue, DataFont, PrintForms.BlackBrush, x, y);

            // 24H - 293
            x = 157;
            // An empty value takes "Y" only when field 119 is exactly "01"; otherwise the column
            // stays blank.
            name = ClaimItem.Value(293, detailNumber);
            if (String.IsNullOrEmpty(name))
            {
                if ((string)ClaimItem.Field(119) == "01")
                {
                    name = "Y";
                }
            }
            oPrinter.DrawString(name, DataFont, PrintForms.BlackBrush, x, y);

            // 24 I - 294
            x = 164;
            oPrinter.DrawString(ClaimItem.Value(294, detailNumber).StringValue, DataFont, PrintForms.BlackBrush, x, y);

            // 24 J - 291
            x = 171;
            oPrinter.DrawString(ClaimItem.Value(291, detailNumber).StringValue, DataFont, PrintForms.BlackBrush, x, y);

            // 24K - 342
            x = 178;
            // Subvalue 2 of field 342 is printed in C2 format only when it parses as a number;
            // other text draws nothing.
            if (Double.TryParse(ClaimItem.SubValue(342, detailNumber, 2).StringValue, out v))
            {
                oPrinter.DrawString(v.ToString("C2"), DataFont, PrintForms.BlackBrush, x, y);
            }
        }
    }
}
