/*
 * Draws a dental claim form on oPrinter and fills it from one claim record held in a DynamicArray.
 * PaintForm sets the page scale and, unless the DentalNoForm setting is true, draws the blank
 * layout through PaintADAforms_2024, which is built from MainBox, InfoBox and CheckBox calls.
 * WriteHeader prints the claim-level data into those boxes, starting with the top-right block in
 * WriteExtraInfo, and ExtractDetail prints one service line into one of the ten rows of the
 * procedure grid. All drawing shares the fonts set in Initialize and the printer, pens and brushes
 * of the base class, and WriteHeader sets strRendering to choose which provider fills the treating
 * dentist block. Every position is a fixed coordinate, so a box moved in the layout must be moved
 * in the data code as well.
 */
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Supplies both the layout and the data placement for this form; PaintForm, WriteHeader and
    /// ExtractDetail override base members, so the form can be driven through the ADAforms type.
    /// </summary>
    internal class ADA2024form : ADAforms
    {
        /// <summary>
        /// Five-point font for the smallest captions, such as "(Assigned by Plan)" and the
        /// procedure grid column headings; it is created in Initialize and kept for the life of the
        /// form.
        /// </summary>
        protected Font LabelFont5;

        /// <summary>
        /// Called from both constructors so that, however the form is built, LabelFont and
        /// LabelFont5 hold these fonts before any drawing uses them.
        /// </summary>
        private void Initialize()
        {
            // Assigning LabelFont here replaces any font it already held, so every InfoBox caption
            // on this form is six-point Arial.
            LabelFont = new Font("Arial", 6f, FontStyle.Regular);
            LabelFont5 = new Font("Arial", 5f, FontStyle.Regular);
        }
        /// <summary>
        /// Hands the Graphics surface to the base constructor first, then sets the fonts.
        /// </summary>
        public ADA2024form(Graphics gr) : base(gr)
        {
            Initialize();
        }

        /// <summary>
        /// Builds the form without a Graphics argument through the base parameterless constructor,
        /// then sets the fonts the same way.
        /// </summary>
        public ADA2024form()
        {
            Initialize();
        }

        public override void PaintForm()
        {
            // The scale is set before the setting is checked, so it applies even when the
            // background is skipped and only data is drawn afterwards.
            ScaleImage("DentScale", 1f);
            // Convert.ToBoolean turns a null value into false, so the layout is drawn unless the
            // setting is present and true.
            if (Convert.ToBoolean(reg["DentalNoForm"]))
            {
                //do not print background 
                return;
            }
            // The notice goes at y 258.5, just below the bottom row of boxes, which ends at 258.
            PaintADAforms_2024();
            oPrinter.DrawString("For Illustration purposes only. Not for Claim Submission", SubHeaderFont, PaintBrush, 13, 258.5f);
        }

        /// <summary>
        /// Draws a reference grid in the same coordinate space as every fixed position here: gray
        /// lines every 5 units from 5 to 270 down the page and from 5 to 210 across it, each
        /// labelled with its value.
        /// </summary>
        private void Grid()
        {
            Pen p1 = new Pen(Color.Gray, .05f);
            SolidBrush myBrush = new SolidBrush(Color.Gray); //the color of the number

            // Each pass writes the row label at x 3 and a line across the page; for i = 5 the line
            // runs from (5, 5) to (210, 5).
            for (int i = 5; i <= 270; i = i + 5)
            {
                oPrinter.DrawString(i.ToString(), LabelFont, myBrush, 3, i);
                oPrinter.DrawLine(p1, 5, i, 210, i);
            }
            // Column pass: labels go along y 3 and lines run down to y 270.
            for (int i = 5; i <= 210; i = i + 5)
            {
                oPrinter.DrawString(i.ToString(), LabelFont, myBrush, i, 3);
                oPrinter.DrawLine(p1, i, 5, i, 270);
            }
        }

        /// <summary>
        /// Draws every static part of the form in page order: header, insurance plan, other
        /// coverage, policyholder, patient, the ten-row procedure grid, missing teeth and diagnosis
        /// boxes, authorizations, billing dentist, ancillary information and treating dentist. The
        /// two local fonts are disposed at the end; the font fields stay alive for WriteHeader and
        /// ExtractDetail.
        /// </summary>
        protected void PaintADAforms_2024()
        {
            // Created for this method only and disposed at its end, so nothing drawn later may
            // keep a reference to them.
            Font LabelFont7 = new Font("Arial", 7f, FontStyle.Regular);           
           
            Font LabelFont11 = new Font("Arial",11f, FontStyle.Regular);
            Stopwatch objWatch = new Stopwatch();
            objWatch.Start();
            // Captions of the top-right header block; WriteExtraInfo prints the matching values at
            // x 135 on rows 9.5, 13.5, 17.5, 21.5 and 25.
            oPrinter.DrawString("Sender ID: ", LabelFont7, PaintBrush, 112, 10);
            oPrinter.DrawString("Create Date:", LabelFont7, PaintBrush, 112, 14);
            oPrinter.DrawString("Orig. Ref. No: ", LabelFont7, PaintBrush, 112, 18);
            oPrinter.DrawString("Submitter's Name: ", LabelFont7, PaintBrush, 112, 21.5f);
            oPrinter.DrawString("Frequency Type: ", LabelFont7, PaintBrush, 112, 25);
            // The title pieces all sit on y 8.3 and are placed by hand, so a change of font size
            // or wording can make them overlap.
            oPrinter.DrawString("ADA", HeaderFont, PaintBrush, 13, 8.3f);
            oPrinter.DrawString("American Dental Association", LabelFont11, PaintBrush, 24, 8.3f);
            oPrinter.DrawString("®", LabelFont7, PaintBrush, 72, 8.3f);
            oPrinter.DrawString("Dental Claim Form", HeaderFont, PaintBrush, 78, 8.3f);

            //-------------------------------------------------------------------------------------
            //                              Transaction Information
            //-------------------------------------------------------------------------------------

            MainBox(13, 13, 110.8f, 36.5f, "HEADER INFORMATION", "", "");
            
            objWatch.Stop();

            // MainBox draws a section frame and title; InfoBox then draws each numbered field as a
            // rectangle between the two corner points with its caption near the top-left corner.
            InfoBox(13, 16.5f, 110.8f, 28.5f, "1. Type of Transaction (Check all applicable boxes)");
            // WriteHeader ticks these boxes with CheckedBoxSmall at slightly shifted points (16.5
            // or 50 on y 20.3, and 16.5 on y 24), so moving a checkbox here means moving its tick
            // as well.
            CheckBox(16, 21, "Statement of Actual Services");
            CheckBox(49.5f, 21, "Request for Predetermination/Preauthorization");
            CheckBox(16, 24.8f, "EPSDT/Title XIX");
            // WriteHeader prints the value for qualifier G3 from field 134 at (14.5, 32), which
            // falls inside this box.
            InfoBox(13, 28.5f, 110.8f, 36.5f, "2. Predetermination/Preauthorization Number");

            //-------------------------------------------------------------------------------------
            //                              Insurance Company/Dental Benefit Plan Information
            //-------------------------------------------------------------------------------------

            MainBox(13, 36.5f, 110.8f, 60.5f, "INSURANCE COMPANY/DENTAL BENEFIT PLAN INFORMATION", "", "");
            // WriteHeader prints the name, street lines and city/state/zip into this box at y 43,
            // 47 and 51, or 55 when the street has a second line.
            InfoBox(13, 40, 110.8f, 60.5f, "3. Company/Plan Name, Address, City, State, Zip Code");
            // The value from Value(82, 1) is printed at (30, 56.5), inside this box.
            InfoBox(13, 56, 110.8f, 60.5f, "3a. Payer ID");

            //-------------------------------------------------------------------------------------
            //                              OTHER COVERAGE
            //-------------------------------------------------------------------------------------

            MainBox(13, 60.5f, 110.8f, 109, "OTHER COVERAGE", "", "");
            // Continues the section title on the same line, to the right of the text MainBox drew.
            oPrinter.DrawString("(Mark applicable box and complete items 5-11. If none, leave blank.)", LabelFont, PaintBrush, 38, 61);
            InfoBox(13, 64, 110.8f, 68, "4. Dental?");
            // The checkboxes carry no label so that "Medical?" can be drawn between them;
            // WriteHeader ticks x 25 when Value(53, 2) is "17" and x 45 for any other value.
            CheckBox(25, 64.5f, "");
            oPrinter.DrawString("Medical?", LabelFont, PaintBrush, 35, 64.5f);
            CheckBox(45, 64.5f, "");
            oPrinter.DrawString("(If both, complete 5-11 for dental only.)", LabelFont, PaintBrush, 60, 64.5f);
            InfoBox(13, 68, 110.8f, 76, "5. Name of Policyholder/Subscriber in #4 (Last, First, Middle Initial, Suffix)");
            InfoBox(13, 76, 48, 84, "6. Date of Birth (MM/DD/CCYY)");
            InfoBox(48, 76, 66, 84, "7. Gender");
            // WriteHeader ticks 49 for M, 55 for F and 61 for any other value, empty included.
            CheckBox(48.5f, 80.5f, "M");
            CheckBox(54.5f, 80.5f, "F");
            CheckBox(60.5f, 80.5f, "U");
            InfoBox(66, 76, 110.8f, 84, "8. Policyholder/Subscriber ID");
            // Drawn after InfoBox in the smaller font so the note fits beside the box 8 caption.
            oPrinter.DrawString(" (Assigned by Plan)", LabelFont5, PaintBrush, 93, 77);
            InfoBox(13, 84, 48, 92, "9. Plan/Group Number");
            InfoBox(48, 84, 110.8f, 92, "10. Patient's Relationship to Person named in #5");
            // WriteHeader ticks these from Value(54, 2): 18 gives Self at 50.5, 01 Spouse at 62.5,
            // 19 Dependent at 76.5, empty ticks nothing, and any other code ticks Other at 93.8.
            CheckBox(50, 88.5f, "Self");
            CheckBox(62, 88.5f, "Spouse");
            CheckBox(76, 88.5f, "Dependent");
            CheckBox(93, 88.5f, "Other");
            // Box 11a is drawn inside the bottom of box 11, from y 105 to 109, so the two
            // rectangles share their lower edge.
            InfoBox(13, 92, 110.8f, 109, "11. Other Insurance Company/Dental Benefit Plan Name, Address, City, State, Zip Code");
            InfoBox(13, 105, 110.8f, 109, "11a. Other Payer ID");

            //-------------------------------------------------------------------------------------
            //                              INSURED INFORMATION
            //-------------------------------------------------------------------------------------

            MainBox(110.8f, 28.5f, 207, 69, "POLICYHOLDER/SUBSCRIBER INFORMATION", "", ""); //Insurance Title
            // The right column starts at x 110.8, exactly where the left column ends, so the two
            // halves share one border.
            oPrinter.DrawString("(For Insurance Company Named in #3)", LabelFont, PaintBrush, 170, 29);
            // WriteHeader fills this box with the primary insured name at y 35, street lines at 39
            // and 43, and city/state/zip at 43 or 47.
            InfoBox(110.8f, 32, 207, 52.2f, "12.Policyholder/Subscriber Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code"); //Insurance Name
            InfoBox(110.8f, 52.2f, 145.5f, 60, "13. Date of Birth (MM/DD/CCYY)"); //Insurance DOB
            InfoBox(145.5f, 52.2f, 163.3f, 60, "14. Gender"); //Insurance Sex
            // Ticked from Value(71, 1): M at 146.5, F at 152.5, anything else at 157.5.
            CheckBox(146.5f, 56.2f, "M");
            CheckBox(152.5f, 56.2f, "F");
            CheckBox(157.5f, 56.2f, "U");
            InfoBox(163.3f, 52.2f, 207, 60, "15. Policyholder/Subscriber ID"); //Insurance ID
            oPrinter.DrawString(" (Assigned by Plan)", LabelFont5, PaintBrush, 190.4f, 53.2f);
            InfoBox(110.8f, 60, 142.8f, 69, "16. Plan/Group Number"); //Insurance Info
            InfoBox(142.8f, 60, 207, 69, "17. Employer Name"); //Insurance Details

            //-------------------------------------------------------------------------------------
            //                              PATIENT INFORMATION
            //-------------------------------------------------------------------------------------
            MainBox(110.8f, 69, 207, 109, "PATIENT INFORMATION", "", "");
            // WriteHeader ticks these from Value(54, 1) at 115.5, 127.5, 141.5 or 163.6 using the
            // same codes as box 10, and ticks nothing when the value is empty.
            InfoBox(110.8f, 72.5f, 177.3f, 80.5f, "18. Relationship to Policyholder/Subscriber in #12 Above");
            CheckBox(115, 77.3f, "Self"); //Patient Relationship
            CheckBox(127, 77.3f, "Spouse");
            CheckBox(141, 77.3f, "Dependent Child");
            CheckBox(163, 77.3f, "Other");
            // The word "Use" is drawn on a second line because box 19 is only 29.7 units wide
            // (177.3 to 207).
            InfoBox(177.3f, 72.5f, 207, 80.5f, "19. Reserved For Future"); //Information Backup Flag
            oPrinter.DrawString("Use", LabelFont, PaintBrush, 181.8f, 75.7f); //Reserved for Future Use
            // Filled from fields 90 to 93 for the name, 96 for the street lines and 97 to 99 for
            // city, state and zip.
            InfoBox(110.8f, 80.5f, 207, 101, "20. Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            InfoBox(110.8f, 101, 145.5f, 109, "21. Date of Birth (MM/DD/CCYY)"); //Patient DOB
            InfoBox(145.5f, 101, 163, 109, "22. Gender"); //Patient Sex
            CheckBox(146.5f, 105.5f, "M");
            CheckBox(152.5f, 105.5f, "F");
            CheckBox(157.5f, 105.5f, "U");
            // WriteHeader prints Field(110) at (164.5, 104.2) inside this box.
            InfoBox(163, 101, 207, 109, "23.Patient ID/Account # (Assigned by Dentist)"); //Account Number

            //-------------------------------------------------------------------------------------
            //                              DENTAL RECORDS
            //-------------------------------------------------------------------------------------
            MainBox(13, 109, 207, 160.5f, "RECORD OF SERVICES PROVIDED", "", "");
            // Header row of the procedure grid: a 3-wide numbering column, then one rectangle per
            // column whose x and width must match the rows drawn below and the x positions used by
            // ExtractDetail.
            oPrinter.DrawRectangle(DrawPen, 13, 112.5f, 3, 8);
            oPrinter.DrawRectangle(DrawPen, 16, 112.5f, 26, 8);
            oPrinter.DrawString("24. Procedure Date", LabelFont5, PaintBrush, 19, 114.5f);
            oPrinter.DrawString("(MM/DD/CCYY)", LabelFont5, PaintBrush, 21, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 42, 112.5f, 7, 8);
            oPrinter.DrawString("25.Area", LabelFont5, PaintBrush, 42.2f, 113.5f);
            oPrinter.DrawString("of Oral", LabelFont5, PaintBrush, 43, 115.5f);
            oPrinter.DrawString("Cavity", LabelFont5, PaintBrush, 43, 117.5f);
            oPrinter.DrawRectangle(DrawPen, 49, 112.5f, 7, 8);
            oPrinter.DrawString("26.", LabelFont5, PaintBrush, 51, 113.5f);
            oPrinter.DrawString("Tooth", LabelFont5, PaintBrush, 49.5f, 115.5f);
            oPrinter.DrawString("System", LabelFont5, PaintBrush, 49.5f, 117.5f);
            oPrinter.DrawRectangle(DrawPen, 56, 112.5f, 29, 8);
            oPrinter.DrawString("27. Tooth Number(s)", LabelFont5, PaintBrush, 61, 114.5f);
            oPrinter.DrawString("or Letter(s)", LabelFont5, PaintBrush, 65, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 85, 112.5f, 14.5f, 8);
            oPrinter.DrawString("28. Tooth", LabelFont5, PaintBrush, 88, 114.5f);
            oPrinter.DrawString("Surface", LabelFont5, PaintBrush, 89, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 99.5f, 112.5f, 14.5f, 8);
            oPrinter.DrawString("29. Procedure", LabelFont5, PaintBrush, 100.5f, 114.5f);
            oPrinter.DrawString("Code", LabelFont5, PaintBrush, 105, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 114, 112.5f, 12, 8);
            oPrinter.DrawString("29a. Diag.", LabelFont5, PaintBrush, 115, 114.5f);
            oPrinter.DrawString("Pointer", LabelFont5, PaintBrush, 116.5f, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 126, 112.5f, 6, 8);
            oPrinter.DrawString("29b.", LabelFont5, PaintBrush, 127, 114.5f);
            oPrinter.DrawString("Qty.", LabelFont5, PaintBrush, 127, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 132, 112.5f, 58, 8);
            oPrinter.DrawString("30. Description", LabelFont5, PaintBrush, 155, 115.5f);
            oPrinter.DrawRectangle(DrawPen, 190, 112.5f, 17, 8);
            oPrinter.DrawString("31. Fee", LabelFont5, PaintBrush, 195, 115.5f);
            // Row n has its top at 116.5 + 4n, so row 1 starts at 120.5 right under the 8-high
            // header and row 10 ends at 160.5, where the next section begins.
            short sati=0;
            for (sati = 1; sati <= 10; sati++)
            {
                oPrinter.DrawRectangle(DrawPen, 13, 116.5f + (sati * 4), 3, 4);
                // The row number sits 1.5 below the row top, at y 118 + 4n.
                oPrinter.DrawString(sati.ToString(), LabelFont, PaintBrush, 13.2f, 118 + (sati * 4));
                oPrinter.DrawRectangle(DrawPen, 16, 116.5f + (sati * 4), 26, 4);
                oPrinter.DrawRectangle(DrawPen, 42, 116.5f + (sati * 4), 7, 4);
                oPrinter.DrawRectangle(DrawPen, 49, 116.5f + (sati * 4), 7, 4);
                oPrinter.DrawRectangle(DrawPen, 56, 116.5f + (sati * 4), 29, 4);
                oPrinter.DrawRectangle(DrawPen, 85, 116.5f + (sati * 4), 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 99.5f, 116.5f + (sati * 4), 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 114, 116.5f + (sati * 4), 12, 4);
                oPrinter.DrawRectangle(DrawPen, 126, 116.5f + (sati * 4), 6, 4);
                oPrinter.DrawRectangle(DrawPen, 132, 116.5f + (sati * 4), 58, 4);
                oPrinter.DrawRectangle(DrawPen, 190, 116.5f + (sati * 4), 17, 4);
            }

            //-------------------------------------------------------------------------------------
            //                              DENTAL BOXES
            //-------------------------------------------------------------------------------------

            MainBox(13, 160.5f, 207, 180, "", "", "");
            // Three stacked 4-high rows: the caption row, then the upper and lower rows of tooth
            // numbers.
            InfoBox(13, 160.5f, 95, 164, "33. Missing Teeth Information (Place an 'X' on each missing tooth)");
            InfoBox(13, 164, 95, 168, "");
            InfoBox(13, 168, 95, 172, "");

            // Column i sits at x 10 + 5i, with i (1 to 16) in the upper row and 33 − i (32 to 17)
            // in the lower row, so tooth 1 and tooth 32 share x 15; WriteHeader uses the same
            // mapping for its marks.
            for (int i = 1; i <= 16; i++)
            {
                int point_x = 10 + (i * 5);
                oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, point_x, 165f);
                oPrinter.DrawString((33 - i).ToString(), LabelFont, PaintBrush, point_x, 169f);
            }

            // WriteHeader writes "A" and "B" at 126.2 and 128.8 on y 160.4, over these two
            // checkboxes, when diagnosis data exists.
            InfoBox(95, 160.5f, 177, 164, "34. Diagnosis Code List Qualifier            (ICD-10 = AB)");
            CheckBox(126.4f, 160.8f, "");
            CheckBox(129, 160.8f, "");
            InfoBox(95, 164, 177, 172, "34a. Diagnosis Code(s)");
            oPrinter.DrawString("(Primary Diagnosis in \" \")", LabelFont, PaintBrush, 96, 169.4f);
            // The using block disposes the bold font straight after the one DrawString it covers.
            using (Font boldLabelFont = new Font(LabelFont, FontStyle.Bold))
                oPrinter.DrawString("A", boldLabelFont, PaintBrush, 116, 169.4f);
            // Slot letters for the four diagnosis codes; WriteHeader prints code A at (129,
            // 164.8), C at (154, 164.8), B at (129, 168.6) and D at (154, 168.6).
            oPrinter.DrawString("A", LabelFont, PaintBrush, 126.4f, 165.5f);
            oPrinter.DrawString("C", LabelFont, PaintBrush, 151f, 165.5f);
            oPrinter.DrawString("B", LabelFont, PaintBrush, 126.4f, 169.4f);
            oPrinter.DrawString("D", LabelFont, PaintBrush, 151f, 169.4f);

            // Each underline starts at m or m2 and runs lengthM units, so the left pair spans
            // 128.5 to 148.5 and the right pair 153 to 173, first at y 167.8 and then at 171.5.
            float m = 128.5f;     // x-coordinate for top-right line
            float m2 = 153f;      // x-coordinate for top-left line
            int lengthM = 20;    // length for x-coordinate 
            float n = 167.8f;     // y-coordinate for top-right line
            float n2 = 171.5f;    // y-coordinate for bottom-left line

            // Repeat drawing lines twice (for different rectangles)
            oPrinter.DrawLine(DrawPen, m, n, m + lengthM, n);  // Top right of Boxes 25
            oPrinter.DrawLine(DrawPen, m2, n, m2 + lengthM, n);  // Top left of Boxes 25
            // n must change between the two pairs; the first pair has already been drawn with the
            // old value.
            n = n2; // Update y-coordinate for bottom-left line
            oPrinter.DrawLine(DrawPen, m, n, m + lengthM, n);  // Bottom right of Boxes 25
            oPrinter.DrawLine(DrawPen, m2, n, m2 + lengthM, n);   // Bottom left of Boxes 25

            // The fee cell beside this caption box is a 17-wide rectangle split by a line at y
            // 164.
            InfoBox(177, 160.5f, 190, 168, "31a. Other");
            oPrinter.DrawLine(DrawPen, 190, 164, 207, 164);
            oPrinter.DrawString("Fee(s)", LabelFont, PaintBrush, 182f, 163f);
            oPrinter.DrawRectangle(DrawPen, 190, 160.5f, 17, 7.5f);
            // WriteHeader right-aligns the total from field 111 against x 205 at y 168.5 in the
            // cell drawn next.
            InfoBox(177f, 168, 190, 172, "32.Total Fee");
            oPrinter.DrawRectangle(DrawPen, 190, 168, 17, 4);
            // Remarks spans the full width, 13 to 207 (13 + 194).
            oPrinter.DrawRectangle(DrawPen, 13, 172, 194, 8);
            oPrinter.DrawString("35. Remarks", LabelFont, PaintBrush, 14, 173.4f);

            //-------------------------------------------------------------------------------------
            //                              TREATMENT AUTHORIZATION
            //----------------------------------------------------------------------------------
            MainBox(13, 180, 110.8f, 219, "AUTHORIZATIONS", "", "");
            // InfoBox draws the first caption line at x 13.8 (13 + 0.8), so m3 lines up the
            // wrapped lines under it.
            float m3 = 13.8f;
            InfoBox(13, 183.5f, 110.8f, 204, "36. I have been informed of the treatment plan and associated fees. I agree to be responsible for all");
            oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless prohibited by", LabelFont, PaintBrush, m3, 186);
            oPrinter.DrawString("law, or the treating dentist or dental practice has a contractual agreement with my plan prohibiting all", LabelFont, PaintBrush, m3, 188);
            oPrinter.DrawString("or a portion of such charges. To the extent permitted by law, I consent to your use and disclosure", LabelFont, PaintBrush, m3, 190);
            oPrinter.DrawString("of my protected health information to carry out payment activities in connection with this claim.", LabelFont, PaintBrush, m3, 192);
            // Signature row: an "X", a rule from 16 to 107 and a caption whose inner spaces push
            // "Date" toward the right end of the rule; WriteHeader prints the release wording at
            // (17.5, 196) just above the rule.
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2f, 197.5f);
            oPrinter.DrawLine(DrawPen, 16, 199.5f, 107, 199.5f);
            oPrinter.DrawString("Patient/Guardian signature                                                                                    Date", LabelFont, PaintBrush, 14.2f, 200);
            InfoBox(13, 204, 110.8f, 219, "37. I hereby authorize and direct payment of the dental benefits otherwise payable to me, directly");
            oPrinter.DrawString("to the below named dentist or dental entity.", LabelFont, PaintBrush, 15, 206.5f);
            // WriteHeader prints the assignment wording at (17.5, 212) just above this rule.
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2f, 213.5f);
            oPrinter.DrawLine(DrawPen, 16, 215.5f, 107, 215.5f);
            oPrinter.DrawString("Subscriber signature                                                                                              Date", LabelFont, PaintBrush, 14.2f, 216);

            //-------------------------------------------------------------------------------------
            //                              BILLING DENTIST OR DENTAL ENTITY
            //-------------------------------------------------------------------------------------
            MainBox(13, 219, 110.8f, 258, "BILLING DENTIST OR DENTAL ENTITY", "(Leave blank if dentist or dental entity is not", " ");
            // Second line of the subtitle that MainBox received as its sixth argument.
            oPrinter.DrawString("submitting claim on behalf of the patient or insured/subscriber.)", LabelFont, PaintBrush, 14.2f, 223);
            InfoBox(13, 226, 110.8f, 246, "48. Name, Address, City, State, Zip Code");
            // Boxes 49 to 51 split the row at x 44 and 75; WriteHeader prints an NPI at (14.5,
            // 249), a license value at (45, 249) and the tax ID at (77, 249).
            InfoBox(13, 246, 44, 254, "49. NPI");
            InfoBox(44, 246, 75, 254, "50. License Number");
            InfoBox(75, 246, 110.8f, 254, "51. SSN or TIN");
            // The phone row is one 4-high box with a second box from x 65 for 52A; both captions
            // are drawn by hand on two lines at y 254 and 256 because the row is too short for an
            // InfoBox caption plus data.
            InfoBox(13, 254, 110.8f, 258, ""); 
            oPrinter.DrawString("52. Phone ", LabelFont, PaintBrush, 14.2f, 254);
            oPrinter.DrawString("Number", LabelFont, PaintBrush, 17, 256);
            InfoBox(65, 254, 110.8f, 258, "");
            oPrinter.DrawString("52A. Additional", LabelFont, PaintBrush, 65.8f, 254);
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 70, 256);

            //-------------------------------------------------------------------------------------
            //                              CLAIM INFORMATION
            //-------------------------------------------------------------------------------------
            MainBox(110.8f, 180, 207, 219, "ANCILLARY CLAIM/TREATMENT INFORMATION", "", "");
            InfoBox(110.8f, 183.5f, 167.8f, 191.5f, "38. Place of Treatment");
            // WriteHeader prints Value(112, 1) at (134, 184), inside this small box.
            oPrinter.DrawRectangle(DrawPen, 133, 183.8f, 6, 2.6f);
            oPrinter.DrawString("(e.g. 11=office; 22=O/P Hospital)", LabelFont5, PaintBrush, 140, 184.3f);
            oPrinter.DrawString("(Use \"Place of Service Codes for Professional Claims\")", LabelFont5, PaintBrush, 117, 187.8f);
            // Box 39a (187.5 to 191.5) is drawn over the lower half of box 39 (183.5 to 191.5);
            // WriteHeader ticks the checkbox at 191 when field 128 has any value.
            InfoBox(167.8f, 183.5f, 207, 191.5f, "39. Enclosures (Y or N)");
            CheckBox(191, 184, "");
            InfoBox(167.8f, 187.5f, 207, 191.5f, "39a. Date Last SRP");
            // WriteHeader ticks No at 115.4 or Yes at 137.4 on y 194.45, choosing Yes when
            // Field(161) has any value.
            InfoBox(110.8f, 191.5f, 166, 199.5f, "40. Is Treatment for Orthodontics?");
            CheckBox(114.8f, 195.3f, "No (Skip 41-42)");
            CheckBox(136.8f, 195.3f, "Yes (Complete 41-42)");
            // WriteHeader prints the date for qualifier 452 at (176, 195), inside this box.
            InfoBox(166, 191.5f, 207, 199.5f, "41.Date Appliance Placed (MM/DD/CCYY)");
            // WriteHeader prints Value(161, 2) at (116, 203.5), inside this box under "Remaining".
            InfoBox(110.8f, 199.5f, 135, 207.5f, "42. Months of Treatment");
            oPrinter.DrawString("Remaining", LabelFont, PaintBrush, 115, 202);
            InfoBox(135, 199.5f, 166, 207.5f, "43. Replacement of Prosthesis");
            CheckBox(136.3f, 203.5f, "No");
            CheckBox(144, 203.5f, "Yes (Complete 44)");
            InfoBox(166, 199.5f, 207, 207.5f, "44.Date of Prior Placement (MM/DD/CCYY)");
            // WriteHeader ticks these from Field(118): AA at 151.7 beside "Auto accident", OA at
            // 175.3 beside "Other accident" and EM at 115.4 beside "Occupational illness/injury";
            // each found code ticks its own box, so more than one can be marked.
            InfoBox(110.8f, 207.5f, 207, 215.5f, "45. Treatment Resulting from");
            CheckBox(114.8f, 212, "Occupational illness/injury");
            CheckBox(150.8f, 212, "Auto accident");
            CheckBox(174.8f, 212, "Other accident");
            InfoBox(110.8f, 215.5f, 174, 219, "46. Date of Accident (MM/DD/CCYY)");
            InfoBox(174, 215.5f, 207, 219, "47. Auto Accident State");

            //-------------------------------------------------------------------------------------
            //                              Treating Dentist
            //-------------------------------------------------------------------------------------
            MainBox(110.8f, 219, 207, 258, "TREATING DENTIST AND TREATMENT LOCATION INFORMATION", "", "");
            // Caption 53 wraps onto a second line at x 115; WriteHeader prints the provider
            // address at (115, 227.5) and the claim date at (175, 227.5), just above the signature
            // rule at y 230.
            InfoBox(110.8f, 222.5f, 207, 239, "53. I hereby certify that the procedures as indicated by date are in progress (for procedures that");
            oPrinter.DrawString("require multiple visits) or have been completed.", LabelFont, PaintBrush, 115, 225);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 112, 228);
            oPrinter.DrawLine(DrawPen, 114, 230, 204, 230);
            oPrinter.DrawString("Signed (Treating Dentist)                                                                                    Date", LabelFont, PaintBrush, 112, 231);
            // Box 53a overlaps the bottom of box 53, from y 235 to 239.
            InfoBox(110.8f, 235, 207, 239, "53a. Locum Tenens Treating Dentist?");
            CheckBox(148, 235.6f, "");
            InfoBox(110.8f, 239, 155.8f, 243.5f, "54. NPI");
            InfoBox(155.8f, 239, 207, 243.5f, "55. License Number");
            // Box 56 spans 243.5 to 254 across the full width, and box 56A is then drawn over its
            // upper right part, 155.8 to 207 by 243.5 to 248.
            InfoBox(110.8f, 243.5f, 207, 254, "56. Address, City, State, Zip Code");
            InfoBox(155.8f, 243.5f, 207, 248, "56A. Provider");
            oPrinter.DrawString("Specialty Code", LabelFont, PaintBrush, 157, 246);
            InfoBox(110.8f, 254, 158.8f, 258, "57. Phone Number");
            InfoBox(158.8f, 254, 207, 258, "");
            oPrinter.DrawString("58. Additional", LabelFont, PaintBrush, 159.6f, 254);
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 163.5f, 256);
            // Only the two local fonts are disposed; LabelFont and LabelFont5 are fields and are
            // used again by later drawing.
            LabelFont7.Dispose();
            LabelFont11.Dispose();
        }

        /// <summary>
        /// Caption at 0.8 right and 0.5 down from the top-left corner, then the rectangle, whose
        /// width and height are x2 − x1 and y2 − y1; for example InfoBox(13, 76, 48, 84, ...) draws
        /// a 35 × 8 box with its caption at (13.8, 76.5). An empty caption still draws an empty
        /// string.
        /// </summary>
        protected void InfoBox(float x1, float y1, float x2, float y2, string headLine)
        {
            oPrinter.DrawString(headLine, LabelFont, PaintBrush, x1 + 0.8f, y1 + 0.5f);
            oPrinter.DrawRectangle(DrawPen, x1, y1, (x2 - x1), (y2 - y1));
        }

        /// <summary>
        /// Prints the claim-level data onto the painted layout. Values are read by field number and
        /// position through Field, Value, SubValue, TextValue and Oconv; for coded lists, Locate
        /// finds a qualifier in one field and the found position then reads the matching entry in a
        /// companion field. The method also sets strRendering, which selects whose data fills the
        /// treating dentist block. Most values are drawn without a check, so an empty field draws
        /// an empty string.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            //Testing Top Bar '837' 
            if (Handlers837.PostAdjudicatedClaim(ClaimItem.Value(2, 4).StringValue))
            {
                // Banner at y 4, above the title, drawn only when PostAdjudicatedClaim returns
                // true for Value(2, 4); the bold font is disposed after the draw.
                using (Font adjudicatedFont = new Font("Arial", 13f, FontStyle.Bold))
                    oPrinter.DrawString("Post Adjudicated Claim", adjudicatedFont, Brushes.Black, 80, 4);
            }

            // The top-right header values are printed first, independent of the rest of the claim.
            WriteExtraInfo(ClaimItem);

            //Check Box for Institutional(PB) or Professional(DT) 
            CheckedBoxSmall(ClaimItem.Field(109).StringValue == "PB" ? 50 : 16.5f, 20.3f);             
            //Check Box for Claim Transaction Type
            if (ClaimItem.Field(119).StringValue == "01") { CheckedBoxSmall(16.5f, 24f); } //Claim Transaction Type
    
            //-----------------------------------------------------------------------------------------------
            // 3. Company/Plan Name, Address, City, State, Zip Code && 3a. Payer ID
            //-----------------------------------------------------------------------------------------------

            if (ClaimItem.Field(134).Locate("G3", out int positionB, "AL")) {
                // Prints only when G3 is found in field 134; the found position picks the value in
                // field 135.
                oPrinter.DrawString(ClaimItem.Value(135, positionB).StringValue, DataFont, Brushes.Black, 14.5f, 32); //Payer ID
            }

            // position picks which value of the multi-valued fields 80 to 86 is read: 1 here, 2
            // later for box 11. dX is the downward shift used when an address has a second street
            // line.
            int position = 1;
            int dX = 0;

            //                              LOADS BILLING PROVIDER ADDRESS
            //-----------------------------------------------------------------------------------------------------
            // Loads Provider Name
            //-----------------------------------------------------------------------------------------------------

            oPrinter.DrawString(ClaimItem.Value(80, position).StringValue, DataFont, Brushes.Black, 14.5f, 43); //                                    
            // Loads first address line
            oPrinter.DrawString(ClaimItem.SubValue(83, position, 1).StringValue, DataFont, Brushes.Black, 14.5f, 47); //
            //Loads Street Information & Adjust Downward spacing if two lines
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(83, position, 2).StringValue))
            {
                // A second street line moves city/state/zip from y 51 to 55.
                dX = 4;
                oPrinter.DrawString(ClaimItem.SubValue(83, position, 2).StringValue, DataFont, Brushes.Black, 14.5f, (47 + dX)); //Street Information
            }
            //Loads City, State & Zip Code 
            string strData = ClaimItem.Value(84, position).StringValue + ", " + ClaimItem.Value(85, position).StringValue + " " + ClaimItem.Value(86, position).StringValue;
            // Trim only removes separators at the ends: an empty city with state NV and zip 89501
            // builds ", NV 89501", which prints as "NV 89501", and all-empty parts print nothing.
            oPrinter.DrawString(strData.Trim(' ', ','), DataFont, Brushes.Black, 14.5f, 51f + dX); //City, State & Zip, one line lower if the street has two lines
            // Phone value from Value(82, 1), placed in box 3a.
            oPrinter.DrawString(ClaimItem.Value(82, 1).StringValue, DataFont, Brushes.Black, 30, 56.5f); //Phone Number
        
            //-----------------------------------------------------------------------------------------------------
            // InsuredData Payer Name,ID and Address
            //-----------------------------------------------------------------------------------------------------
            //Loads Payer ID
   
            if (!string.IsNullOrEmpty(ClaimItem.Value(50, 2).StringValue)) //If data exists, proceed to load other coverage
            {
                // The other coverage block is filled only when Value(50, 2) is non-empty; position
                // + 1 reads the second value of each field.
                CheckedBoxSmall(ClaimItem.Value(53, 2).StringValue == "17" ? 25 : 45, 64);
                strData = ClaimItem.Value(65, position + 1).StringValue;
                // Values over 10 characters switch to DataFont2 so they fit in box 8; an
                // 11-character ID prints in DataFont2, a 10-character one in DataFont.
                var font = strData.Length > 10 ? DataFont2 : DataFont;
                oPrinter.DrawString(strData, font, Brushes.Black, 68.5f, 80); //Insurance Payer ID        
                // Name from fields 60 to 62, cut to its first 29 characters so it stays inside box
                // 5.
                strData = ClaimItem.Value(60, position + 1).StringValue + ", " + ClaimItem.Value(61, position + 1).StringValue + " " + ClaimItem.Value(62, position + 1).StringValue;
                if (strData.Length > 29) { strData = strData.Substring(0, 29); }
                oPrinter.DrawString(strData, DataFont, Brushes.Black, 14f, 72.5f); //Insurance Payer Name            
                // Oconv with the "D4/" conversion turns the second value of field 70 into the text
                // shown in box 6.
                oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, position + 1), DataFont, Brushes.Black, 14f, 80); //Dependent Date of Birth
                float dY = 79.7f;
                // F ticks 55, M ticks 49, and any other value, empty included, ticks the U box at
                // 61.
                switch (ClaimItem.Value(71, position + 1).StringValue)
                { //Dependent Gender
                    case "F":
                        CheckedBoxSmall(55f, dY);
                        break;
                    case "M":
                        CheckedBoxSmall(49f, dY);
                        break;
                    default:
                        CheckedBoxSmall(61f, dY);
                        break;
                }
                // Printed at (14, 88), inside box 9, with the same length rule for the font.
                strData = ClaimItem.Value(52, position + 1).StringValue;
                font =  strData.Length > 10 ? DataFont2 : DataFont; //Determines if the ID field is long
                oPrinter.DrawString(strData, font, Brushes.Black, 14f, 88); //Dependent ID
            }
          //-----------------------------------------------------------------------------------------------------
          // Patient Relationship
          //-----------------------------------------------------------------------------------------------------
            float dY2 = 88;
            // Runs whether or not the other coverage block above was filled; an empty Value(54, 2)
            // ticks nothing.
            switch (ClaimItem.Value(54, position + 1).StringValue)
            {
                case "18":
                    CheckedBoxSmall(50.5f, dY2);
                    break;
                case "01":
                    CheckedBoxSmall(62.5f, dY2);
                    break;
                case "19":
                    CheckedBoxSmall(76.5f, dY2);
                    break;
                case "":
                    break;
                default:
                    CheckedBoxSmall(93.8f, dY2);
                    break;
            }
            // The second value of fields 80 to 86 fills box 11, and only when its name is
            // non-empty.
            position = 2;
            if (!string.IsNullOrEmpty(ClaimItem.Value(80, position).StringValue))
            {                
                oPrinter.DrawString(ClaimItem.Value(80, position).StringValue, DataFont, Brushes.Black, 14.5f, 95f); //Provider Name                                            
                oPrinter.DrawString(ClaimItem.SubValue(83, position, 1).StringValue, DataFont, Brushes.Black, 14.5f, 99f); // Other Payer ID                
                // A second street line takes y 103, and city, state and zip are drawn at 103 + dX.
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(83, position, 2).StringValue))
                {
                    dX = 4;
                    oPrinter.DrawString(ClaimItem.SubValue(83, position, 2).StringValue, DataFont, Brushes.Black, 14.5f, 103f); //Street Information
                }
                //Loads City, State & Zip Code  
                strData = ClaimItem.Value(84, position).StringValue + ", " + ClaimItem.Value(85, position).StringValue + " " + ClaimItem.Value(86, position).StringValue;
                oPrinter.DrawString(strData.Trim(' ', ','), DataFont, Brushes.Black, 14.5f, 103f + dX); //Other Payer City, State & Zip 
                // Phone from Value(82, 2), placed in box 11a.
                oPrinter.DrawString(ClaimItem.Value(82, position).StringValue, DataFont, Brushes.Black, 40, 105.5f); //Other Payer Phone
            }

            //-----------------------------------------------------------------------------------------------------
           // POLICYHOLDER/SUBSCRIBER INFORMATION
            //-----------------------------------------------------------------------------------------------------
            position = 1;

            //Insurance Address
            strData = ClaimItem.Value(60, position).StringValue + ", " + ClaimItem.Value(61, position).StringValue + " " + ClaimItem.Value(62, position).StringValue + " " + ClaimItem.Value(63, position).StringValue;
            // This name line is not trimmed, so empty parts leave their commas and spaces in the
            // printed text.
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 112.5f, 35); //Insurance Name           
            oPrinter.DrawString(ClaimItem.SubValue(66, position, 1).StringValue, DataFont, Brushes.Black, 112.5f, 39); //Insurance Address
            // dX is reset before each address block in this half, so the shift from an earlier
            // block does not apply here.
            dX = 0;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(66, position, 2).StringValue))
            {
                dX = 4;
                oPrinter.DrawString(ClaimItem.SubValue(66, position, 2).StringValue, DataFont, Brushes.Black, 112.5f, (39 + dX)); //Insurance Address
            }
            //Loads City, State & Zip Code  
            strData = ClaimItem.Value(67, position).StringValue + ", " + ClaimItem.Value(68, position).StringValue + " " + ClaimItem.Value(69, position).StringValue.Replace(Unidata.SVM, " ");
            // Subvalue marks inside the zip value become spaces before printing, so a zip stored
            // in parts prints as one spaced string.
            oPrinter.DrawString(strData.Trim(' ', ','), DataFont, Brushes.Black, 112.5f, (43 + dX)); //Insurance City, State & Zip 

            // Insured DOB 
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, position), DataFont, Brushes.Black, 112.5f, 55);
            // c is the shared y of the three gender ticks for box 14.
            float c = 55.5f;
            //Insured Gender
            if (ClaimItem.Value(71, position).StringValue == "M") { CheckedBoxSmall(146.5f, c); } 
            else if (ClaimItem.Value(71, position).StringValue == "F")  { CheckedBoxSmall(152.5f, c); }
            else { CheckedBoxSmall(157.5f, c); }         
            // Values at position 1 of fields 65, 51 and 52 fill boxes 15, 16 and 17.
            oPrinter.DrawString(ClaimItem.Value(65, position).StringValue, DataFont, Brushes.Black, 164.5f, 55); //Insurance ID
            oPrinter.DrawString(ClaimItem.Value(51, position).StringValue, DataFont, Brushes.Black, 112.5f, 63); //Insurance Plan Number
            oPrinter.DrawString(ClaimItem.Value(52, position).StringValue, DataFont, Brushes.Black, 144.5f, 63); //Insurance Employer Name
            //-----------------------------------------------------------------------------------------------------
            // Insured -PATIENT- Relationship
            //-----------------------------------------------------------------------------------------------------
            float d = 76.3f;
            // Same codes as box 10 but read from Value(54, 1) and ticked in box 18.
            switch (ClaimItem.Value(54, position).StringValue)
            {
                case "18":
                    CheckedBoxSmall(115.5f, d); 
                    break;
                case "01":
                    CheckedBoxSmall(127.5f, d);
                    break;
                case "19":
                    CheckedBoxSmall(141.5f, d);
                    break;
                case "":
                    break;
                default:
                    CheckedBoxSmall(163.6f, d);                    
                    break;
            }
            //*******************************************************************************************************
            //                          Patient Informationstart
            //******************************************************************************************************* 
            //Loads Patient Address 
            strData = (ClaimItem.Value(90, position).StringValue + ", " + ClaimItem.Value(91, (position)).StringValue + " " + ClaimItem.Value(92, position).StringValue + " " + ClaimItem.Value(93, position).StringValue).Trim(' ', ',');
            // Box 20 gets the patient name at y 83, street lines at 87 and 91, and city/state/zip
            // at 91 or 95.
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 112.5f, 83); //Patient Name        
            oPrinter.DrawString(ClaimItem.SubValue(96, position, 1).StringValue, DataFont, Brushes.Black, 112.5f, 87); //Patient Address
            dX = 0;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(96, position, 2).StringValue))
            {
                dX = 4;
                oPrinter.DrawString(ClaimItem.SubValue(96, position, 2).StringValue, DataFont, Brushes.Black, 112.5f, (87 + dX)); //Patient Address
            }
            //Loads City, State & Zip Code  
            strData = (ClaimItem.Value(97, position).StringValue + ", " + ClaimItem.Value(98, position).StringValue + " " + ClaimItem.Value(99, position).StringValue.Replace(Unidata.SVM, " ")).Trim(' ', ',');
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 112.5f, (91 + dX)); //Patient City, State & Zip 

            // Patient date and gender come from fields 102 and 103; the ticks use the same x
            // positions as box 14, at y 104.7.
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 102, position), DataFont, Brushes.Black, 112.5f, 104.2f); //Patient Birthdate
            c = 104.7f;
            //Patient Gender
            if (ClaimItem.Value(103, position).StringValue == "M") { CheckedBoxSmall(146.5f, c); } 
            else if (ClaimItem.Value(103, position).StringValue == "F") { CheckedBoxSmall(152.5f, c); }
            else { CheckedBoxSmall(157.5f, c); }
            // Field(110) is printed as a whole field rather than one of its values.
            oPrinter.DrawString(ClaimItem.Field(110).StringValue, DataFont, Brushes.Black, 164.5f, 104.2f); //Patient ID

            //*******************************************************************************************************
            //                          Patient - Dental History
            //******************************************************************************************************* 
            int max = ClaimItem.Field(162).count;
            //---------------- MARKS THE TEETH THAT ARE MISSING IN GRID BOX  -----------------
            for (int s = 1; s <= max; s++)
            {
                // Each value of field 162 is one tooth entry; only entries whose second subvalue
                // is exactly "M" place a mark.
                if (ClaimItem.SubValue(162, s, 2).StringValue != "M")
                    continue;
                else
                {
                    strData = ClaimItem.SubValue(162, s, 1).StringValue;
                    // The first subvalue must be numeric and between 1 and 32; any other entry is
                    // skipped without notice.
                    if (!string.IsNullOrEmpty(strData) && StringFunc.IsNumeric(strData))
                    {
                        long x = Convert.ToInt64(strData);
                        if (x <= 32 && x >= 1)
                        {
                            // Integer division gives y 0 for teeth 1 to 16 and 1 for teeth 17 to
                            // 32. Tooth 3: column 3, x 25, y 164; tooth 30: column 33 − 30 = 3, x
                            // 25, y 168, so both marks fall under the labels drawn at x 25.
                            long y = x / 17;
                            var point_y = y == 0 ? x : 33 - x; //Take the 33 subtract the value of x if teeth are in the bottom row if not just take our x value
                            var point_x = 10 + (5 * point_y); // Determines X value as base 10 plus 5 times the column
                            var point_yr = 164 + (4 * y ); // Determines Y value as base 164 plus 4 for the bottom row
                            CheckedBoxSmall(point_x, point_yr); //draws a box under the tooth                        
                        }
                    } 
                }
            }
            //-------------------------   ADA DENTAL SET 1 ------------------------------
            if (!string.IsNullOrEmpty(ClaimItem.Value(180, 3).StringValue))
            {
                // Codes print only when Value(180, 3) is non-empty; A comes from Value(180, 1),
                // and B, C and D from the first subvalue of values 1, 2 and 3 of field 184.
                oPrinter.DrawString("A", DataFont, Brushes.Black, 126.20f, 160.40f); // Diagnosis Checkboxes
                oPrinter.DrawString("B", DataFont, Brushes.Black, 128.8f, 160.4f); 
                oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue, DataFont, Brushes.Black, (129f), 164.8f); // Diagnosis Code A 
                oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, Brushes.Black, 154f, 164.8f); // Diagnosis Code C
                oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, Brushes.Black, 129f, 168.6f); // Diagnosis Code B
                oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, Brushes.Black, 154f, 168.6f); // Diagnosis Code D
            }

            //Prints up to two tooth related codes that are found in positon 136 centered vertically             
            for (int s = 1; s <= ClaimItem.Field(136).count; s++)
            {
                // Stops after two entries; entry s prints the second subvalue of field 136 at y
                // 169 + 3.5s, so 172.5 and 176, inside the remarks box.
                if (s == 3)
                {
                    break;
                }
                oPrinter.DrawString(ClaimItem.SubValue(136, s, 2).StringValue, DataFont, Brushes.Black, 28f, (169f + (s * 3.5f)));
            }

            //-------------------------  ADA PERMISION BLOCK  -----------------------------
            strData = ClaimItem.Value(116, 1).StringValue;
            switch (strData) //Authorize me release claim information
            {
                case "Y":
                    strData = "Yes, Signature on file";
                    break;
                case "I":
                    strData = "Informed Consent to Release Information";
                    break;
                case "N":
                    strData = "No, Provider is Not Allowed to Release Data";
                    break;
            }
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 17.5f, 196f);

            // Y, N and W are replaced by wording; any other code prints as stored.
            strData = ClaimItem.Value(115, 1).StringValue;
            switch (strData) //Authorize me assignment benefits
            {
                case "Y":
                    strData = "Yes, Signature on file";
                    break;
                case "N":
                    strData = "No";
                    break;
                case "W":
                    strData = "Not Applicable";
                    break;
            }
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 17.5f, 212f);

            // Printed in DataFont2 so it fits the small box beside caption 38.
            oPrinter.DrawString(ClaimItem.Value(112, 1).StringValue, DataFont2, Brushes.Black, 134f, 184); //Signator Name

            // Any value at all in field 128 ticks the box 39 checkbox.
            if (ClaimItem.Field(128).count > 0)
            {  //Enclosure
                CheckedBoxSmall(191f, 183.5f);
            }
            //Prints Date of Last SRP
            float d1 = ClaimItem.Field(161).count > 0 ? 137.4f : 115.4f; //Determintes location to paint legeds in DOL
            // Ticks box 40: Yes at 137.4 when Field(161) has any value, No at 115.4 otherwise.
            CheckedBoxSmall(d1, 194.45f);
           
            // Qualifier 452 in field 122 gives the position whose date format in field 123 and
            // date in field 124 go to StringFunc.DateFormat; nothing prints when 452 is absent.
            if (ClaimItem.Field(122).Locate("452", out positionB, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, positionB).StringValue, ClaimItem.Value(123, positionB).StringValue), DataFont, Brushes.Black, 176f, 195f); //Date Last SRP   
            }
            //-------------------------   ADA DENTAL TREATMENT  ------------------------------
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, DataFont, Brushes.Black, 116f, 203.5f); //Prior Placement

            //Print placement value and locations from positions 118  
            float d3 = 211.3f;
            //Oral Illness/OCC
            if (ClaimItem.Field(118).Locate("AA", out positionB, "AL")) { CheckedBoxSmall(151.7f, d3); }            
            //Auto Accident
            if (ClaimItem.Field(118).Locate("OA", out positionB, "AL")) { CheckedBoxSmall(175.3f, d3); }
            //Other Accident
            if (ClaimItem.Field(118).Locate("EM", out positionB, "AL")) { CheckedBoxSmall(115.4f, d3); }

            // Qualifier 439 in field 122 picks the date printed at (145, 215.3) in box 46,
            // formatted the same way as the 452 date.
            if (ClaimItem.Field(122).Locate("439", out positionB, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, positionB).StringValue, ClaimItem.Value(123, positionB).StringValue), DataFont, Brushes.Black, 145f, 215.3f); //Date of Accident      
            }            
            // Value(118, 4) is printed at (198, 215.3), inside box 47.
            oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, Brushes.Black, 198f, 215.3f); // Other Accident

            //Prints Subscriber Address, Select zip vale on 22
            strData = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue).Trim(' ', ',');
            // Box 48 starts with fields 18 to 20, trimmed at the ends, at y 229, then Value(24, 1)
            // at 233.
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 14.5f, 229);
            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, DataFont, Brushes.Black, 14.5f, 233); //NPI 
            
            // When Value(24, 2) is present it takes y 237, and the city line below is drawn at 237
            // + dX.
            if (!string.IsNullOrEmpty(ClaimItem.Value(24, 2).StringValue))
            {
                dX = 4;
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, DataFont, Brushes.Black, 14.5f, 237); //Taxonomy Code
            }
            // City, state and zip for box 48 come from fields 25, 26 and the first value of field
            // 27.
            strData = (ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue).Trim(' ', ',');                     
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 14.5f, (237 + dX)); //NPI 
            //Determines TAX ID  
            //-------------------------------------
            //  Loads Rendering Provider Tax ID
            //-------------------------------------
            strData = string.Empty;
            // Tax ID for box 51: qualifier 24 or 34 prints the ID itself; XX prints the value
            // paired with SY, or failing that EI, or else "No Tax ID given"; any other qualifier
            // leaves the box empty. This branch reads Value(39, 1) and Value(40, 1) with the
            // reference list in Value(45, 1) and SubValue(46, 1, n).
            if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue)) //Secondary 
            {
                if (ClaimItem.Value(39, 1).StringValue == "24") { strData = ClaimItem.Value(40, 1).StringValue; }
                else if (ClaimItem.Value(39, 1).StringValue == "34") { strData = ClaimItem.Value(40, 1).StringValue; }
                else if (ClaimItem.Value(39, 1).StringValue == "XX") //If group NPI is missing then assume that higher level is group level 
                {
                    if (ClaimItem.Value(45, 1).Locate("SY", out positionB, "AL"))
                    {
                        strData = ClaimItem.SubValue(46, 1, positionB).StringValue;
                    }
                    else
                    {
                        strData = ClaimItem.Value(45, 1).Locate("EI", out positionB, "AL") ? ClaimItem.SubValue(46, 1, positionB).StringValue : "No Tax ID given" ;
                    }
                }
            }
            else //Primary Payer
            {
                // Same rules as the branch above, but with the qualifier and ID in fields 22 and
                // 23 and the reference list in fields 28 and 29.
                if (ClaimItem.Field(22).StringValue == "24") { strData = ClaimItem.Field(23).StringValue; }
                else if (ClaimItem.Field(22).StringValue == "34") { strData = ClaimItem.Field(23).StringValue; }
                else if (ClaimItem.Field(22).StringValue == "XX") //If group NPI is missing then assume that higher level is group level 
                {                    
                    if (ClaimItem.Field(28).Locate("SY", out positionB, "AL"))
                    {
                        strData = ClaimItem.Value(29, positionB).StringValue;
                    }
                    else
                    {
                        strData = ClaimItem.Field(28).Locate("EI", out positionB, "AL") ? ClaimItem.Value(29, positionB).StringValue : "No Tax ID given" ;
                    }
                }
            }
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 77, 249); //TIN or NPI Number

            // 1E is tried before 0B; only the first found value is printed, at (45, 249) in box
            // 50.
            float d2 = 45f;
            float d5 = 249f;
            if (ClaimItem.Field(28).Locate("1E", out positionB, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, positionB).StringValue, DataFont, Brushes.Black, d2, d5); //State License                         
            }
            else if (ClaimItem.Field(28).Locate("0B", out positionB, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, positionB).StringValue, DataFont, Brushes.Black, d2, d5); //State Taxonomy Code
            }

            // Entity code 82 in Value(220, 1) selects Rendering and leaves its position in
            // positionR for the reads of fields 221, 224, 227 and 228 below; otherwise BI or PT in
            // Value(17, 1) selects Billing or PayTo, and anything else falls back to Billing.
            if (ClaimItem.Value(220, 1).Locate("82", out int positionR, "AL"))
            {
                strRendering = "Rendering";
            }
            else if (ClaimItem.Value(17, 1).StringValue == "BI")
            {
                strRendering = "Billing";
            }
            else if (ClaimItem.Value(17, 1).StringValue == "PT")
            {                
                strRendering = "PayTo";
            }
            else { strRendering = "Billing"; } //Defualt Option if unknown 

            //*******************************************************************************************************
            //                       Authorizations for Payer and Billing Provider2
            //******************************************************************************************************* 

            //Prints the Phone number
            if (ClaimItem.Field(31).Locate("TE", out positionB, "AL"))
            {
                // Only the value paired with qualifier TE in field 31 prints, passed to
                // StringFunc.Format with the phone mask.
                oPrinter.DrawString(StringFunc.Format((string)ClaimItem.Value(32, positionB), "(@@@) @@@-@@@@"), DataFont, Brushes.Black, 32, 254);
            }           
            // The box 53 address comes from the selected provider: text parts 2, 3, 4 and 6 of
            // field 221 at positionR for Rendering, fields 18 to 21 for Billing, and the first
            // values of fields 35 to 38 for PayTo.
            switch (strRendering) { 
                case "Rendering":
                    //-------------------------------------
                    //  Prints the Rendering Provider ADDRESS
                    //-------------------------------------
                    strData = ClaimItem.TextValue(221, 1, positionR, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, positionR, 3).StringValue + " " + ClaimItem.TextValue(221, 1, positionR, 4).StringValue + " " + ClaimItem.TextValue(221, 1, positionR, 6).StringValue;
                    break;
                case "Billing":
                     //-------------------------------------
                    //  Prints the Billing Provider ADDRESS
                    //-------------------------------------
                    strData = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue;
                    break;
                case "PayTo":
                     //-------------------------------------
                    //  Prints the Payer Provider ADDRESS
                    //-------------------------------------
                    strData = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue + " " + ClaimItem.Value(38, 1).StringValue;
                    break;
            }
            // Trimmed at the ends so missing parts leave no leading or trailing separators.
            oPrinter.DrawString(strData.Trim(' ', ','), DataFont, Brushes.Black, 115, 227.5f);           
          
            // The claim date from field 3 prints only when it parses under StringFunc.EngCulture;
            // it is rewritten as MM/dd/yyyy, so day 2 of month 3 prints as 03/02 followed by the
            // four-digit year.
            if (System.DateTime.TryParse(ClaimItem.Oconv("D4/", 3, 1), StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out System.DateTime outDateTimeObject))
            {                
                oPrinter.DrawString(outDateTimeObject.ToString("MM/dd/yyyy", StringFunc.EngCulture), DataFont, Brushes.Black, 175, 227.5f); //Claim Date
            }

            // Box 55 license for the selected provider: 1E is tried before 0B, and the value goes
            // to (176, 239.7).
            float positiony_block2 = 239.7f;
            float positionx_block2 = 176;
            switch (strRendering)
            {
                case "Rendering":
                    //Prints the Rendering Provider Block                    
                    if (ClaimItem.SubValue(227, 1, positionR).Locate("1E", out positionB, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, positionR, positionB).StringValue, DataFont, Brushes.Black, positionx_block2, positiony_block2);
                    }
                    else if (ClaimItem.SubValue(227, 1, positionR).Locate("0B", out positionB, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, positionR, positionB).StringValue, DataFont, Brushes.Black, positionx_block2, positiony_block2);
                    }
                    break;
                case "Billing":
                    //Prints the Billing Provider Block					
                    if (ClaimItem.Field(28).Locate("1E", out positionB, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, positionB).StringValue, DataFont, Brushes.Black, positionx_block2, positiony_block2); //30 State License Number
                    }
                    else if (ClaimItem.Field(28).Locate("0B", out positionB, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, positionB).StringValue, DataFont, Brushes.Black, positionx_block2, positiony_block2); //30 State Taxonomy
                    }
                    break;
                case "PayTo":
                    //Prints the Payer Provider
                    if (ClaimItem.Value(45, 1).Locate("1E", out positionB, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, positionB).StringValue, DataFont, Brushes.Black, positionx_block2, positiony_block2); //30 State Taxonomy
                    }
                    else if (ClaimItem.Value(45, 1).Locate("0B", out positionB, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, positionB).StringValue, DataFont, Brushes.Black, positionx_block2, positiony_block2);
                    }
                    break;
            }
                    //Prints the Total Fee 
            strData = ClaimItem.Oconv("MR2", 111);
            // Right-aligns against x 205 by moving left 1.5 units per character: a 6-character
            // result such as "125.00" starts at x 196.
            oPrinter.DrawString(strData, DataFont, Brushes.Black, (205 - (strData.Length * 1.5f)), 168.5f);
            // Page number at (80, 2), near the top of the page.
            PrintPageNumber(80f, 2f);
                        
            // When Field(22) is XX, Field(23) is printed in box 49 at (14.5, 249).
            if (ClaimItem.Field(22).StringValue == "XX") { oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 14.5f, 249f); } //Group NPI for Billing Provider 
            
            //*******************************************************************************************************
            //                          BILLER/Group TIN2
            //*******************************************************************************************************
            strData = " " + "EI" + " " + "1E" + " " + "0B";
            // Prints the field 29 value of the first field 28 qualifier that is not EI, 1E or 0B
            // at (82, 254), in box 52A, then stops; the test is a substring check, so an empty
            // qualifier is also skipped.
            for (position = 1; position <= ClaimItem.Field(28).count; position++)
            {
                if (strData.Contains(ClaimItem.Value(28, position).StringValue)) continue;
                oPrinter.DrawString(ClaimItem.Value(29, position).StringValue, DataFont, Brushes.Black, 82, 254f); //Qualifier number for Provider Type License this is service Provider 
                break;
            }
            //*******************************************************************************************************
            //                              Fill In Rendering Provider info & ID value
            //*******************************************************************************************************
            strData = "";           
            // positionR is reset and located again, so only the Rendering case reads a position
            // from it.
            positionR = 0;
            if (strRendering == "Rendering") { ClaimItem.Value(220, 1).Locate("82", out positionR, "AL"); }
            // Box 54 NPI: the selected provider's ID prints only when its qualifier is XX;
            // otherwise an empty string is drawn at (125, 239.7).
            switch (strRendering)
            {
                case "Rendering":
                    //Loads Rendering Provider ID Value
                    if (ClaimItem.TextValue(221, 1, positionR, 7).StringValue == "XX")
                    {
                        strData = ClaimItem.TextValue(221, 1, positionR, 8).StringValue;  //Group ID for Rendering
                    }
                    break;
                case "Billing":
                    //Loads Billing Provider ID Value
                    if (ClaimItem.Field(22).StringValue == "XX")
                    {
                        strData = ClaimItem.Field(23).StringValue; //Group ID 
                    }
                    break;

                case "PayTo":
                    //Loads Payer ID Value
                    if (ClaimItem.Value(39, 1).StringValue == "XX")
                    {
                        strData = ClaimItem.Value(40, 1).StringValue;
                    }
                    break;
            }
                          
            oPrinter.DrawString(strData, DataFont, Brushes.Black, 125, 239.7f); //Group ID 
            // Box 56A at (180, 244) gets text part 3 of field 224 for Rendering, and Value(17, 3)
            // for both Billing and PayTo.
            switch (strRendering)
            {
                case "Rendering":
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, positionR, 3).StringValue, DataFont, Brushes.Black, 180, 244);  //Rendering Provider Qualifier
                    break;
                case "Billing":
                    //Prints Billing Provider Type 
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, Brushes.Black, 180, 244);
                    break;
                case "PayTo":
                    //Prints Payer Provider Type 
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, Brushes.Black, 180, 244);
                    break;
            }
            //*******************************************************************************************************
            //                  TAXONOMY for Rendering Provider
            //*******************************************************************************************************
            if (strRendering == "Rendering")
            {
                // For a rendering provider, the first field 227 reference that is neither 1E nor
                // 0B has its field 228 value printed at (175, 254) in box 58, then the loop stops.
                for (position = 1; position <= ClaimItem.SubValue(227, 1, positionR).count; position++)
                {                    
                    if ((string)ClaimItem.TextValue(227, 1, positionR, position) == "1E") continue;
                    if ((string)ClaimItem.TextValue(227, 1, positionR, position) == "0B") continue;
                    oPrinter.DrawString(ClaimItem.TextValue(228, 1, positionR, position).StringValue, DataFont, Brushes.Black, 175, 254f); 
                    break;
                }
            }
            //*******************************************************************************************************
            //                  Group Provider Name
            //*******************************************************************************************************
            try
            {
                // Entity code 77 in Value(220, 1) points at a group whose name from field 222 and
                // address parts 1 to 3 from field 223 are joined with commas and printed in
                // DataFont2 at (114, 249), inside box 56. Any exception while reading or drawing
                // is caught and ignored, so the space simply stays blank.
                if (ClaimItem.Value(220, 1).Locate("77", out int positionT, "AL"))
                {
                    strData = string.Format("{0}, {1},", ClaimItem.TextValue(222, 1, positionT, 1).StringValue, ClaimItem.TextValue(223, 1, positionT, 1)) + string.Format(" {0}, {1}", ClaimItem.TextValue(223, 1, positionT, 2), ClaimItem.TextValue(223, 1, positionT, 3));
                    oPrinter.DrawString(strData, DataFont2, Brushes.Black, 114, 249);
                }
            } catch {
                /*
                 * MISSING GROUP NAME
                 */
            }
            
        }

        /// <summary>
        /// Fills the top-right header block, all in DataFont2 at x 135: claim ID from Value(1, 1),
        /// claim date as yyyyMMdd, the field 135 value for qualifier F8 in field 134, SubValue(2,
        /// 1, 3), and the filing code with its description.
        /// </summary>
        private void WriteExtraInfo(DynamicArray ClaimItem)
        {
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont2, Brushes.Black, 135, 9.5f); //Claim ID number
            string strData = ClaimItem.Oconv("D4/", 3, 1);
            if (DateTime.TryParse(strData, StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out DateTime dd))
            {
                // Same source as the date in box 53, but written as yyyyMMdd, so day 2 of month 3
                // prints as the year followed by 0302; nothing prints if the text does not parse.
                oPrinter.DrawString(dd.ToString("yyyyMMdd"), DataFont2, Brushes.Black, 135, 13.5f); //Claim Date
            }
            if (ClaimItem.Field(134).Locate("F8", out int i, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(135, i).StringValue, DataFont2, Brushes.Black, 135, 17.5f); //Payer Claim Control Number
            }
            oPrinter.DrawString(ClaimItem.SubValue(2,1,3).StringValue, DataFont2, Brushes.Black, 135, 21.5f); //Form ID
            strData = ClaimItem.Value(112, 3).StringValue; // Insurance Filing Code
            // The code is followed by "- " and whatever RefLookUpInDict returns for it from the
            // FilingCode dictionary.
            strData = strData + "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, strData);
            oPrinter.DrawString(strData, DataFont2, Brushes.Black, 135, 25); //Insurance Filling Code
        }

        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string strData;
            var strProcs = "";
            var strMods = "";
            float xpoint = 16.5f;
            float ypoint = 120.5f + ((detailNumber - 1 - ((detailNumber - 1) / 10) * 10) * 4);
            //*******************************************************************************************************
            //                                          Service Line Detail 376/109
            //*******************************************************************************************************
            if (ClaimItem.Value(306, detailNumber).Locate("472", out int i, "AL") || ClaimItem.Value(306, detailNumber).Locate("452", out i, "AL") || ClaimItem.Value(306, detailNumber).Locate("446", out i, "AL"))
            {
                // The line's own qualifiers in field 306 are tried in order 472, 452, 446; the
                // date built from fields 307 and 308 is passed through StringFunc.Range with 1 and
                // "-" and printed only when non-empty.
                strData = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, i).StringValue, ClaimItem.SubValue(307, detailNumber, i).StringValue), 1, "-");
                if (!string.IsNullOrEmpty(strData))
                {
                    oPrinter.DrawString(strData, DataFont2, Brushes.Black, (xpoint + 0), ypoint); //372/152       
                }
            }
            else if (ClaimItem.Field(122).Locate("472", out i, "AL") || ClaimItem.Field(122).Locate("452", out i, "AL") || ClaimItem.Field(122).Locate("435", out i, "AL"))
            {
                // With no line-level date, claim-level qualifiers 472, 452 and 435 in field 122
                // are tried, using fields 123 and 124.
                strData = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue);
                if (!string.IsNullOrEmpty(strData))
                {
                    oPrinter.DrawString(strData, DataFont2, Brushes.Black, (xpoint + 0), ypoint); //372/152       
                }
            }
            // Tooth values from field 292, with subvalue marks turned into spaces, go to x 43 in
            // column 25, and the first text part of field 293 to x 51 in column 26.
            oPrinter.DrawString(ClaimItem.Value(292, detailNumber).StringValue.Replace(Unidata.SVM, " "), DataFont2, Brushes.Black, 43, ypoint); //364/109 Tooth No           
            oPrinter.DrawString(ClaimItem.TextValue(293, detailNumber, 1, 1).StringValue, DataFont2, Brushes.Black, (51), ypoint); //366

            //*******************************************************************************************************
            //                                      Procedures Codes   and Services
            //*******************************************************************************************************

            for (i = 1; i <= ClaimItem.Value(293, detailNumber).count; i++)
            {
                // Each value of field 293 adds its second text part to the procedure list and its
                // third to the modifier list, each followed by a space; characters with code 250
                // in a modifier become colons.
                strProcs = strProcs + ClaimItem.TextValue(293, detailNumber, i, 2).StringValue + " ";
                strMods = strMods + ClaimItem.TextValue(293, detailNumber, i, 3).StringValue.Replace(Convert.ToChar(250), ':') + " ";
            }
            // Trim drops the trailing space, and an empty list is not drawn; procedures go to x
            // 57.5 in column 27 and modifiers to x 86.5 in column 28.
            strProcs = strProcs.Trim();
            if (!string.IsNullOrEmpty(strProcs))
            {
                oPrinter.DrawString(strProcs, DataFont2, Brushes.Black, 57.5f, ypoint); //366                
            }
            strMods = strMods.Trim();
            if (!string.IsNullOrEmpty(strMods))
            {
                oPrinter.DrawString(strMods, DataFont2, Brushes.Black, 86.5f, ypoint); //368
            }
            // The second subvalue of field 298 goes to x 101 in column 29; subvalues 3 to 6 are
            // then joined with spaces for x 114.5 in column 29a.
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, DataFont2, Brushes.Black, 101, ypoint); //369 Line diag
            strData = "";
            for (i = 3; i <= 6; i++)
            {
                strData = strData + ClaimItem.SubValue(298, detailNumber, i).StringValue + " ";
            }
            oPrinter.DrawString(strData, DataFont2, Brushes.Black, 114.5f, ypoint); //370 
            strData = ClaimItem.Value(301, detailNumber).StringValue;
            // Right-aligned near x 131 at 1.3 units per character: "2" starts at 129.7 and "12" at
            // 128.4.
            oPrinter.DrawString(strData, DataFont2, Brushes.Black, (131 - ((strData.Length) * 1.3f)), ypoint); //372/152  Units
            // The description comes from subvalue 7 of field 298; when that is empty, the code in
            // subvalue 2 is looked up instead.
            strData = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
            if (string.IsNullOrEmpty(strData))
            {
                strData = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
                // A code not starting with "D" has its first character replaced by "D", so "01110"
                // becomes "D1110"; the && keeps Substring from running on an empty code.
                if (!string.IsNullOrEmpty(strData) && strData.Substring(0, 1) != "D")
                {
                    strData = "D" + strData.Substring(1);
                }
                // The lookup result replaces the code, so the printed text is whatever
                // DatabaseWrapper.CodeLookup returns.
                strData = DatabaseWrapper.CodeLookup(strData);
            }
            // Cut to 26 characters so the text stays inside the 58-wide description column.
            if (strData.Length > 26) { strData = strData.Substring(0, 26); }
            oPrinter.DrawString(strData, DataFont2, Brushes.Black, 132.5f, ypoint); //370 
            //*******************************************************************************************************
            //                                      TOTAL FEES for LINE
            //*******************************************************************************************************
            strData = ClaimItem.Oconv("MR2", 299, detailNumber);
            // Line fee from field 299 is right-aligned like the units: a 6-character result starts
            // at 205 − 7.8 = 197.2.
            oPrinter.DrawString(strData, DataFont2, Brushes.Black, 205 - ((strData.Length) * 1.3f), ypoint); //372/152
        }
    }
}
