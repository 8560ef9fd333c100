/*
 * Prints the ADA 2000 dental claim form. PaintForm draws the blank form: its boxes, captions and
 * tooth chart. WriteHeader fills in the claim-level data from a DynamicArray claim item, and
 * ExtractDetail prints one service line into a row chosen from its detail number. Drawing goes
 * through members inherited from ADAforms: oPrinter, the brushes, DrawPen, the shared fonts and
 * the box helpers. Every position is in the form's own units. The page holds eight service lines
 * (nLinesPerPage), and both PaintForm's grid and ExtractDetail's row math depend on that. The
 * tooth labels drawn by PaintForm and the missing-tooth marks set by WriteHeader use the same
 * numbering formulas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using HIPAAUtilities;
using DynamicArrayNamespace;


namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// ADAforms supplies the drawing surface, the fonts, the check-box and box helpers, paging and
    /// the registry settings; this subclass only sets the line count and the 2000 layout.
    /// </summary>
    class ADA2000form : ADAforms
    {
        /// <summary>
        /// Kept as a field because PaintForm uses it for the Sender ID and Orig. Ref. No captions
        /// and WriteHeader uses it for the Clearing House and Repricer captions; unlike the
        /// per-call fonts it is not disposed in this class.
        /// </summary>
        private Font MicroLabel;
        /// <summary>
        /// Both constructors call this, so the line count and MicroLabel are set whichever base
        /// constructor runs.
        /// </summary>
        private void Initialize()
        {
            nLinesPerPage = 8;
            MicroLabel = new Font("Arial", 6.5F, FontStyle.Regular);
        }

        /// <summary>
        /// This overload hands the given Graphics to the base constructor; the parameterless one
        /// below leaves the surface to the base.
        /// </summary>
        public ADA2000form(Graphics gr) : base(gr)
        {
            Initialize();
        }

        public ADA2000form() : base()
        {
            Initialize();
        }

        /// <summary>
        /// The fonts created in this method are local and released at its end; layout coordinates
        /// are passed to InfoBox and MainBox as left, top, right, bottom.
        /// </summary>
        public override void PaintForm()
        {
            ScaleImage("DentScale", 1.0F);
            // The DentalNoForm setting skips drawing the blank form, presumably for printing onto
            // preprinted stock. ScaleImage still runs first so data placement is unchanged.
            if (Convert.ToBoolean(reg["DentalNoForm"]))
                return;
            // These four fonts exist only for this call and are disposed after the last caption is
            // drawn.
            Font HeaderFont = new Font("Arial", 10.0F, FontStyle.Bold);
            Font HeaderFont1 = new Font("Arial Narrow", 8.0F, FontStyle.Regular);
            Font MiniLabel = new Font("Arial", 5.5F, FontStyle.Regular);
            Font SmallLabel = new Font("Arial", 6.0F, FontStyle.Bold);
            oPrinter.DrawString("Dental Claim Form", HeaderFont, PaintBrush, 11F, 11F);
            oPrinter.DrawString(Convert.ToChar(169).ToString() + "American Dental Association, 1999 version 2000", HeaderFont1, PaintBrush, 11F, 17F);
            oPrinter.DrawString("Sender ID: ", MicroLabel, PaintBrush, 106F, 6F);
            oPrinter.DrawString("Orig. Ref. No: ", MicroLabel, PaintBrush, 106F, 14F);
            // The top section frame; the InfoBox cells that follow subdivide it, and boxes 3 to 7
            // share the right edge at 192.
            MainBox(11F, 21F, 192F, 38F, "", "", "");
            InfoBox(11F, 21F, 78F, 26.7F, "");
            InfoBox(11F, 26.7F, 78F, 38F, "");
            InfoBox(78F, 21F, 192F, 26.7F, "3. Carrier Name");
            InfoBox(78F, 26.7F, 192F, 33F, "4. Carrier Address");
            InfoBox(78F, 33F, 166F, 38F, "5. City");
            InfoBox(153F, 33F, 166F, 38F, "6. State");
            InfoBox(166F, 33F, 192F, 38F, "7. Zip");
            CheckBox2(15F, 22F, "1.     Dentist's pre-treatment estimate       Specialty");
            CheckBox2(15F, 25F, "Dentist's statement of actual services");
            CheckBox2(15F, 28F, "2.     Medicaid Claim");
            CheckBox2(15F, 31F, "Electronic Claim #");
            oPrinter.DrawString("Prior Authorization #", MiniLabel, PaintBrush, 39F, 28F);
            MainBox(11F, 40F, 192F, 61F, "", "", "");
            // With left equal to right this box has zero width, so it shows as the vertical rule
            // that sets off the side label column between 11 and 16.
            MainBox(16F, 40F, 16F, 61F, "", "", "");
            string PatientAssignment = "PATIENT";
            // x is reused by every later loop in this method, so each loop resets it before use.
            int x = 1;
            // The vertical side label is drawn one letter at a time. Starting x at 1 offsets the
            // first letter by one step below the box top.
            for (; x <= PatientAssignment.Length; x++)
            {
                // Letters step 2.5 units down: with 7 letters the last one sits at 39.5 + 7 * 2.5
                // = 57, inside the box that ends at 61.
                oPrinter.DrawString(PatientAssignment[x-1].ToString(), SmallLabel, PaintBrush, 13F, 39.5F + x * 2.5F);
            }

            InfoBox(16F, 40F, 81F, 47F, "8. Patient Name (Last, First, Middle)");
            InfoBox(81F, 40F, 130F, 47F, "9. Address");
            InfoBox(130F, 40F, 180F, 47F, "10. City");
            InfoBox(180F, 40F, 192F, 47F, "11. State");
            InfoBox(16F, 47F, 50F, 54F, "12. Date of Birth (MM/DD/YYYY)");
            InfoBox(50F, 47F, 93F, 54F, "13. Patient ID #");
            InfoBox(93F, 47F, 107F, 54F, "14. Sex");
            CheckBox2(95F, 51F, "M");
            CheckBox2(101F, 51F, "F");
            InfoBox(107F, 47F, 158F, 54F, "15. Phone Number");
            InfoBox(158F, 47F, 192F, 54F, "16. Zip Code");
            InfoBox(16F, 54F, 107F, 61F, "17. Relationship to Subscriber/Employee");
            CheckBox2(18F, 58F, "Self");
            CheckBox2(23.5F, 58F, "Spouse");
            CheckBox2(33F, 58F, "Child");
            CheckBox2(40F, 58F, "Other________________________________");
            InfoBox(107F, 54F, 192F, 61F, "18. Employer/School");
            oPrinter.DrawString("Name__________________________Address_______________________", MiniLabel, PaintBrush, 110F, 58F);
            // The subscriber frame runs from 63 to 117, and the other-policies frame drawn next
            // covers only its right half down to 91, above boxes 39 to 41.
            MainBox(11F, 63F, 192F, 117F, "", "", "");
            MainBox(16F, 63F, 16F, 117F, "", "", "");
            MainBox(102F, 63F, 192F, 91F, "", "", "");
            MainBox(107F, 63F, 107F, 91F, "", "", "");
            PatientAssignment = "SUBSCRIBER/EMPLOYEE";
            x = 1;
            for (; x <= PatientAssignment.Length; x++)
            {
                // The 19 letters of SUBSCRIBER/EMPLOYEE end at 63 + 19 * 2.5 = 110.5, just inside
                // the frame bottom at 117.
                oPrinter.DrawString(PatientAssignment[x-1].ToString(), SmallLabel, PaintBrush, 13F, 63F + x * 2.5F);
            }

            PatientAssignment = "OTHER POLICIES";
            x = 1;
            for (; x <= PatientAssignment.Length; x++)
            {
                // The step here is 1.9 so that 14 letters fit the shorter frame: the last ends at
                // 61 + 14 * 1.9 = 87.6, above its bottom at 91.
                oPrinter.DrawString(PatientAssignment[x-1].ToString(), SmallLabel, PaintBrush, 104F, 61F + x * 1.9F);
            }

            InfoBox(16F, 63F, 43F, 70F, "19. Subs/Empl. ID#/SS#");
            InfoBox(43F, 63F, 85F, 70F, "20. Group Name");
            InfoBox(85F, 63F, 102F, 70F, "21. Group #");
            InfoBox(107F, 63F, 168F, 70F, "31. Is Patient covered by another plan for services listed on this form?");
            CheckBox2(108F, 67F, "No (Skip 32-37)");
            CheckBox2(129F, 67F, "Yes");
            CheckBox2(136F, 67F, "Dental or");
            CheckBox2(148F, 67F, "Medical");
            InfoBox(168F, 63F, 192F, 70F, "32. Policy #");
            InfoBox(16F, 70F, 102F, 77F, "22. Subscriber/Employee Name (Last, First, Middle)");
            InfoBox(107F, 70F, 192F, 77F, "33. Other Subscriber's Name (If Different)");
            InfoBox(16F, 77F, 78F, 84F, "23. Address");
            InfoBox(78F, 77F, 102F, 84F, "24. Phone Number");
            InfoBox(107F, 77F, 146F, 84F, "34 Date of Birth (MM/DD/YYYY)");
            InfoBox(146F, 77F, 163F, 84F, "35. Sex");
            CheckBox2(148F, 81F, "M");
            CheckBox2(157F, 81F, "F");
            InfoBox(163F, 77F, 192F, 84F, "36. Program Name");
            InfoBox(16F, 84F, 65F, 91F, "25. City");
            InfoBox(65F, 84F, 78F, 91F, "26. State");
            InfoBox(78F, 84F, 102F, 91F, "27. Zip Code");
            // Item 37 has no InfoBox; its caption and name line are drawn as text inside the
            // other-policies frame.
            oPrinter.DrawString("37. Employer/School", LabelFont, PaintBrush, 110F, 84.5F);
            oPrinter.DrawString("Name__________________________Address_______________________", LabelFont, PaintBrush, 110F, 88F);
            InfoBox(16F, 91F, 58F, 98F, "28. Date of Birth (MM/DD/YYYY)");
            InfoBox(58F, 91F, 92F, 98F, "29. Maritial Status");
            CheckBox2(60F, 94.5F, "Married");
            CheckBox2(69F, 94.5F, "Single");
            CheckBox2(79F, 94.5F, "Other");
            InfoBox(92F, 91F, 107F, 98F, "30. Sex");
            CheckBox2(94F, 94.5F, "M");
            CheckBox2(99F, 94.5F, "F");
            InfoBox(107F, 91F, 192F, 98F, "38. Subscriber/Employee Status");
            CheckBox2(109F, 94.5F, "Employed");
            CheckBox2(120F, 94.5F, "Part-time Status");
            CheckBox2(138F, 94.5F, "Full-time Student");
            CheckBox2(156F, 94.5F, "Part-time Student");
            oPrinter.DrawLine(DrawPen, 16F, 84F, 16F, 117F);
            oPrinter.DrawString("39. I have been informed of the treatment plan and associated fees. I agree to be responsible for all", LabelFont, PaintBrush, 18F, 98.5F);
            oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless the treating dentist", LabelFont, PaintBrush, 18F, 100.3F);
            oPrinter.DrawString("or dental practice has a contractual agreement with my plan prohibiting all or a portion of such charges.", LabelFont, PaintBrush, 18F, 102.1F);
            oPrinter.DrawString("To the extent permitted under applicable law, I authorize release to the carrier of any information and", LabelFont, PaintBrush, 18F, 103.9F);
            oPrinter.DrawString("documentation relating to this claim and/or any request for pre-treatment estimate without any further", LabelFont, PaintBrush, 18F, 105.7F);
            oPrinter.DrawString("authorization in the future.", LabelFont, PaintBrush, 18F, 107.5F);
            oPrinter.DrawString("X_______________________________________________________________________________", LabelFont, PaintBrush, 18F, 112F);
            oPrinter.DrawString("Signed (Patient/Guardian)                                                  Date (MM/DD/YYYY", LabelFont, PaintBrush, 18F, 114.5F);
            InfoBox(107F, 98F, 192F, 105F, "40. Employer/School");
            oPrinter.DrawString("Name______________________________________Adress___________________________", LabelFont, PaintBrush, 108F, 102F);
            // DrawRectangle takes width and height rather than right and bottom: 107 + 85 = 192
            // and 105 + 12 = 117 close the box for item 41.
            oPrinter.DrawRectangle(DrawPen, 107F, 105F, 85F, 12F);
            oPrinter.DrawString("41. I hereby authorize payment of the dental benefits otherwise payable to me directly to the", LabelFont, PaintBrush, 108F, 105.5F);
            oPrinter.DrawString("below named dental entity.", LabelFont, PaintBrush, 108F, 107.5F);
            oPrinter.DrawString("X___________________________________________________________________", LabelFont, PaintBrush, 108F, 112F);
            oPrinter.DrawString("Signed (Employee/Subscriber)                               Date (MM/DD/YYYY", LabelFont, PaintBrush, 108F, 114.5F);
            MainBox(11F, 119F, 192F, 154F, "", "", "");
            MainBox(16F, 119F, 16F, 154F, "", "", "");
            PatientAssignment = "BILLING DENTIST";
            x = 1;
            for (; x <= PatientAssignment.Length; x++)
            {
                // This label uses LabelFont and a 2.1 step; the 15 letters end at 119 + 15 * 2.1 =
                // 150.5, inside the frame that ends at 154.
                oPrinter.DrawString(PatientAssignment[x-1].ToString(), LabelFont, PaintBrush, 13F, 119F + x * 2.1F);
            }

            InfoBox(16F, 119F, 63F, 126F, "41. Name of Billing Dentist or Dental Entity");
            InfoBox(91.5F, 119F, 110F, 126F, "42. Phone Number");
            InfoBox(110F, 119F, 128F, 126F, "43. Fax");
            InfoBox(128F, 119F, 154F, 126F, "44. Provider ID #");
            InfoBox(154F, 119F, 192F, 126F, "45. Dentist Soc. Sec. or T.I.N.");
            InfoBox(16F, 126F, 91.5F, 133F, "46. Address");
            InfoBox(91.5F, 126F, 121F, 133F, "47. Dentist Lincense # /State");
            InfoBox(121F, 126F, 152F, 133F, "48. First visit of current");
            oPrinter.DrawString("series", LabelFont, PaintBrush, 123F, 129.5F);
            InfoBox(152F, 126F, 192F, 133F, "49. Place of Treatment");
            CheckBox2(154F, 129.5F, "Office");
            CheckBox2(162F, 129.5F, "Hosp.");
            CheckBox2(170F, 129.5F, "ECF");
            CheckBox2(178F, 129.5F, "Other");
            InfoBox(16F, 133F, 60F, 140F, "50. City");
            InfoBox(60F, 133F, 73F, 140F, "51. State");
            InfoBox(73F, 133F, 91.5F, 140F, "52. Zip Code");
            InfoBox(91.5F, 133F, 142F, 140F, "53. Radiographs or models enclosed?");
            CheckBox2(93.5F, 136.5F, "Yes. How Many?_______");
            CheckBox2(120F, 136.5F, "No");
            InfoBox(142F, 133F, 192F, 147F, "54. Is treatment for orthodontics?");
            CheckBox2(174F, 133.5F, "Yes");
            CheckBox2(181F, 133.5F, "No");
            oPrinter.DrawString("If service already commenced:", LabelFont, PaintBrush, 144F, 137F);
            oPrinter.DrawString("Date appliances placed          Total mos. of treatment", LabelFont, PaintBrush, 144F, 141F);
            oPrinter.DrawString("_____________________        remaining", LabelFont, PaintBrush, 144F, 144F);

            // The spaces inside the caption push the two follow-up questions to the right; the
            // next line uses matching spacing so its blanks fall under them.
            InfoBox(16F, 140F, 142F, 147F, "55. If prothesis (crown, bridge, dentures), is this                If no, reason for replacement:                          Date of prior placement:");
            oPrinter.DrawString("initial placement?                                                           _______________________                             ____________________", LabelFont, PaintBrush, 18F, 144F);
            CheckBox2(35F, 144F, "Yes");
            CheckBox2(42F, 144F, "No");
            InfoBox(16F, 147F, 91.5F, 154F, "56. Is treatment result of occupational illness or injury?");
            CheckBox2(67F, 147.5F, "Yes");
            CheckBox2(74F, 147.5F, "No");
            oPrinter.DrawString("Brief Description and dates ________________________________________", LabelFont, PaintBrush, 18F, 151F);
            InfoBox(91.5F, 147F, 192F, 154F, "57. Is treatment result of:");
            CheckBox2(115F, 147.5F, "auto accident?");
            CheckBox2(130F, 147.5F, "other accident?");
            CheckBox2(146F, 147.5F, "neither");
            oPrinter.DrawString("Brief Description and dates ________________________________________", LabelFont, PaintBrush, 93F, 151F);
            // The treatment frame spans 156 to 233; the fee rows drawn later end exactly at 233.
            MainBox(11F, 156F, 192F, 233F, "", "", "");

            // Equal top and bottom give a zero-height box, drawn as the rule under the diagnosis
            // index line.
            MainBox(11F, 163F, 192F, 163F, "", "", "");
            oPrinter.DrawString("58. Diagnosis Code Index", LabelFont, PaintBrush, 13F, 157F);
            // Slot 8 starts at 13 + 7 * 22 = 167, the same x where the Admin. Use Only box begins.
            for (x = 1; x <= 8; x++)
            {
                // The eight diagnosis slots are spaced 22 units apart across the width.
                oPrinter.DrawString(x.ToString() + ".__________", LabelFont, PaintBrush, 13 + (x - 1) * 22, 160F);
            }

            InfoBox(11F, 163F, 167F, 166F, "59. Examination and treatment plans - List teeth in order");
            // This draws nine rows: row 0 is the column header and rows 1..8 are the numbered
            // service lines, matching nLinesPerPage.
            for (x = 0; x <= 8; x++)
            {
                // Each cell starts where the previous one ends (11+20=31, 31+12=43, 43+14=57,
                // 57+20=77, 77+19=96, 96+5=101, 101+51=152, 152+15=167), so the grid is continuous
                // up to the admin column. Row 8 ends at 166 + 9 * 4.25 = 204.25, where item 60
                // begins.
                oPrinter.DrawRectangle(DrawPen, 11F, 166F + x * 4.25F, 20F, 4.25F);
                oPrinter.DrawRectangle(DrawPen, 31F, 166F + x * 4.25F, 12F, 4.25F);
                oPrinter.DrawRectangle(DrawPen, 43F, 166F + x * 4.25F, 14F, 4.25F);
                oPrinter.DrawRectangle(DrawPen, 57F, 166F + x * 4.25F, 20F, 4.25F);
                oPrinter.DrawRectangle(DrawPen, 77F, 166F + x * 4.25F, 19F, 4.25F);
                oPrinter.DrawRectangle(DrawPen, 96F, 166F + x * 4.25F, 5F, 4.25F);
                oPrinter.DrawRectangle(DrawPen, 101F, 166F + x * 4.25F, 51F, 4.25F);
                oPrinter.DrawRectangle(DrawPen, 152F, 166F + x * 4.25F, 15F, 4.25F);
                // Row numbers are printed in the Date, Procedure, Description and Fee columns, at
                // the left edge of each cell.
                if (x > 0)
                {
                    oPrinter.DrawString(x.ToString() + ".", LabelFont, PaintBrush, 12F, 167.5F + x * 4.25F);
                    oPrinter.DrawString(x.ToString() + ".", LabelFont, PaintBrush, 78F, 167.5F + x * 4.25F);
                    oPrinter.DrawString(x.ToString() + ".", LabelFont, PaintBrush, 102F, 167.5F + x * 4.25F);
                    oPrinter.DrawString(x.ToString() + ".", LabelFont, PaintBrush, 153F, 167.5F + x * 4.25F);
                }
            }

            // These rules start at 170.25, the bottom of header row 0, and end at 204.25, the
            // bottom of row 8. The three at 14, 18.5 and 23 split the date cell into its number,
            // Mo, Day and Year parts. The ones at 80, 104 and 155 set the row numbers apart from
            // the entries.
            oPrinter.DrawLine(DrawPen, 14F, 170.25F, 14F, 204.25F);
            oPrinter.DrawLine(DrawPen, 18.5F, 170.25F, 18.5F, 204.25F);
            oPrinter.DrawLine(DrawPen, 23F, 170.25F, 23F, 204.25F);
            oPrinter.DrawLine(DrawPen, 80F, 170.25F, 80F, 204.25F);
            oPrinter.DrawLine(DrawPen, 104F, 170.25F, 104F, 204.25F);
            oPrinter.DrawLine(DrawPen, 155F, 170.25F, 155F, 204.25F);
            oPrinter.DrawString("Date service complete", LabelFont, PaintBrush, 12F, 166.5F);
            oPrinter.DrawString("Mo.  Day  Year", LabelFont, PaintBrush, 15F, 168.5F);
            oPrinter.DrawString("Tooth", LabelFont, PaintBrush, 35F, 167.5F);
            oPrinter.DrawString("Surface", LabelFont, PaintBrush, 47F, 167.5F);
            oPrinter.DrawString("Diagnosis Index #", LabelFont, PaintBrush, 58F, 167.5F);
            oPrinter.DrawString("Procedure Code", LabelFont, PaintBrush, 80F, 167.5F);
            oPrinter.DrawString("Qty", LabelFont, PaintBrush, 97F, 167.5F);
            oPrinter.DrawString("Description", LabelFont, PaintBrush, 123F, 167.5F);
            oPrinter.DrawString("Fee", LabelFont, PaintBrush, 158F, 167.5F);
            // The admin box covers only the header row height, 163 to 170.25, beside the grid.
            InfoBox(167F, 163F, 192F, 170.25F, "Admin. Use Only");
            InfoBox(11F, 204.25F, 124F, 209F, "60. Identify all missing teeth with 'X' using the Universal/National System");
            oPrinter.DrawString("Permanent", LabelFont, PaintBrush, 41F, 207F);
            oPrinter.DrawString("Primary", LabelFont, PaintBrush, 101F, 207F);
            InfoBox(124F, 204.25F, 152F, 209F, "Total Fee");
            // This is the fee cell paired with the Total Fee caption, 152 + 15 = 167 wide like the
            // Fee column above.
            oPrinter.DrawRectangle(DrawPen, 152F, 204.25F, 15F, 4.75F);
            // S is the tooth position within a block; it is reset to 1 before each inner loop
            // because the loops share it.
            short S = 1;
            for (x = 0; x <= 1; x++)
            {
                // Two chart rows at y 209 and 213, each 4 high. The blocks run 11-50 (permanent
                // 1-8), 50-87 (permanent 9-16), 87-105.5 and 105.5-124 (primary letters), then the
                // 124-152 caption cell and the 152-167 amount cell.
                oPrinter.DrawRectangle(DrawPen, 11F, 209 + x * 4, 39F, 4F);
                oPrinter.DrawRectangle(DrawPen, 50F, 209 + x * 4, 37F, 4F);
                oPrinter.DrawRectangle(DrawPen, 87F, 209 + x * 4, 18.5F, 4F);
                oPrinter.DrawRectangle(DrawPen, 105.5F, 209 + x * 4, 18.5F, 4F);
                oPrinter.DrawRectangle(DrawPen, 124F, 209 + x * 4, 28F, 4F);
                oPrinter.DrawRectangle(DrawPen, 152F, 209 + x * 4, 15F, 4F);
                S = 1;
                for (; S <= 8; S++)
                {
                    // Tooth numbers in the missing-teeth chart: for row x=0 the left block prints
                    // S (1..8); for row x=1 it prints S+33-2S = 33-S, so 32 down to 25. This
                    // places upper teeth 1-16 on the top row and lower teeth 32-17 beneath them in
                    // reverse order.
                    oPrinter.DrawString((S + x * (33 - 2 * S)).ToString(), LabelFont, PaintBrush, 15F + (S - 1) * 4.25F, 210 + x * 4);
                    // Right block of permanent teeth: row 0 gives S+8 (9..16), row 1 gives
                    // S+8+17-2S = 25-S (24 down to 17). Changing 17 here would misalign the lower
                    // row against the upper one.
                    oPrinter.DrawString((S + 8 + x * (17 - 2 * S)).ToString(), LabelFont, PaintBrush, 53F + (S - 1) * 4.25F, 210 + x * 4);
                }

                S = 1;
                // Five letters per primary block at a 3-unit step; the first block starts at x 90
                // and the second at 108.
                for (; S <= 5; S++)
                {
                    // Primary teeth as letters: 64+S yields 'A'..'E' on row 0; row 1 adds 21-2S,
                    // giving 85-S, so 'T' down to 'P'. The character code arithmetic must stay in
                    // step with the matching check in WriteHeader.
                    oPrinter.DrawString(Convert.ToChar(64 + S + x * (21 - 2 * S)).ToString(), LabelFont, PaintBrush, 90 + (S - 1) * 3, 210 + x * 4);
                    // Second primary block: 69+S gives 'F'..'J' on row 0; row 1 gives 80-S, so 'O'
                    // down to 'K'.
                    oPrinter.DrawString(Convert.ToChar(69 + S + x * (11 - 2 * S)).ToString(), LabelFont, PaintBrush, 108 + (S - 1) * 3, 210 + x * 4);
                }
            }

            oPrinter.DrawString("Payment by other plan", LabelFont, PaintBrush, 126F, 210F);
            oPrinter.DrawString("Max. Allowable", LabelFont, PaintBrush, 126F, 214F);
            // Four rows at 217, 221, 225 and 229, each 4 high, so the last ends at 233 with the
            // treatment frame; the captions drawn below sit 1 unit inside each row.
            for (x = 0; x <= 3; x++)
            {
                oPrinter.DrawRectangle(DrawPen, 124F, 217 + x * 4, 28F, 4F);
                oPrinter.DrawRectangle(DrawPen, 152F, 217 + x * 4, 15F, 4F);
            }

            oPrinter.DrawString("61. Remarks for unusual services", LabelFont, PaintBrush, 13F, 217.5F);
            oPrinter.DrawString("Deductible", LabelFont, PaintBrush, 126F, 218F);
            oPrinter.DrawString("Carrier %", LabelFont, PaintBrush, 126F, 222F);
            oPrinter.DrawString("Carrier pays", LabelFont, PaintBrush, 126F, 226F);
            oPrinter.DrawString("Patient pays", LabelFont, PaintBrush, 126F, 230F);
            // The certification frame spans 235 to 249; boxes 63 to 65 fill its right part from x
            // 118.
            MainBox(11F, 235F, 192F, 249F, "", "", "");
            oPrinter.DrawString("62. I hereby certify that the procedure as indicated by date have been completed and that the fees submitted are the", LabelFont, PaintBrush, 13F, 235.5F);
            oPrinter.DrawString("actual fees I have charged and intend to collect for those procedures.  For pre-treatment estimates, the fees submitted", LabelFont, PaintBrush, 13F, 237.6F);
            oPrinter.DrawString("are the actural fees I intend to collect for those procedures.", LabelFont, PaintBrush, 13F, 239.7F);
            oPrinter.DrawString("_______________________________________________________________________________________________", LabelFont, PaintBrush, 13F, 244.5F);
            oPrinter.DrawString("Print Name of Treating Dentist                Signature of Treating Dentist                            License Number               Date", LabelFont, PaintBrush, 13F, 246.5F);
            InfoBox(118F, 235F, 192F, 241F, "63. Address where treatment was performed");
            InfoBox(118F, 241F, 161F, 249F, "64. City");
            InfoBox(161F, 241F, 174F, 249F, "65. State");
            oPrinter.DrawString("66. Zip Code", LabelFont, PaintBrush, 176F, 241.5F);
            // Only the fonts created in this call are disposed; MicroLabel and the inherited fonts
            // stay alive for WriteHeader and later pages.
            HeaderFont.Dispose();
            HeaderFont1.Dispose();
            MiniLabel.Dispose();
            SmallLabel.Dispose();
        }

        /// <summary>
        /// Reads claim-level values from ClaimItem by field, value and subvalue position and draws
        /// them into the boxes that PaintForm laid out. Most check marks use x positions that match
        /// the CheckBox2 calls there. Text positions are the top-left corners of the strings.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            string svalue;
            bool bFound;
            // X serves both as the position returned by Locate and as a loop index, so each use
            // sets it again before reading it.
            int X;
            int i;
            int m;
            // Two local header fonts (10pt and 11pt bold) that are disposed at the end; any larger
            // font made for a long value is disposed right after it is drawn.
            Font HeaderFont = new Font("Arial", 10.0F, FontStyle.Bold);
            Font HeaderFont1 = new Font("Arial", 11.0F, FontStyle.Bold);
            // The carrier name comes from subvalue 279 when present; otherwise it falls back to
            // value 3 of field 17.
            svalue = ClaimItem.SubValue(279, 1, 3).StringValue;
            if (string.IsNullOrEmpty(svalue))
                svalue = ClaimItem.Value(17, 3).StringValue;
            oPrinter.DrawString(svalue, DataFont2, Brushes.Black, 56.5F, 21F);
            // "PB" marks the pre-treatment estimate box; every other value marks actual services,
            // so one of the two boxes is always checked.
            if (ClaimItem.Field(109).StringValue == "PB")
            {
                CheckedBoxSmall(15F, 20.7F);
            }
            else
            {
                CheckedBoxSmall(15F, 23.5F);
            }

            // Value 1 of field 1 is printed after the Sender ID caption at x 132, 0.5 higher than
            // the caption.
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont, Brushes.Black, 132F, 5.5F);
            // Sender-side IDs are looked up by qualifier in field 134 and their values read from
            // the same position in 135. D9 (clearing house) is preferred over 9A (repricer), and
            // only one of them is printed on that line.
            if (ClaimItem.Field(134).Locate("D9", out X, "AL"))
            {
                oPrinter.DrawString("Clearing House ID: ", MicroLabel, PaintBrush, 106F, 10F);
                oPrinter.DrawString(ClaimItem.Value(135, X).StringValue, DataFont, Brushes.Black, 132F, 9.5F);
            }
            else if (ClaimItem.Field(134).Locate("9A", out X, "AL"))
            {
                oPrinter.DrawString("Repricer's ID: ", MicroLabel, PaintBrush, 106F, 10F);
                oPrinter.DrawString(ClaimItem.Value(135, X).StringValue, DataFont, Brushes.Black, 132F, 9.5F);
            }

            // The F8 reference is printed on the Orig. Ref. No row, at the same x as the sender
            // ID.
            if (ClaimItem.Field(134).Locate("F8", out X, "AL"))
                oPrinter.DrawString(ClaimItem.Value(135, X).StringValue, DataFont, Brushes.Black, 132F, 13.5F);

            if (ClaimItem.Field(134).Locate("G3", out X, "AL"))
                oPrinter.DrawString(ClaimItem.Value(135, X).StringValue, DataFont, Brushes.Black, 57F, 27F);

            // Field 110 lands on the row of the Electronic Claim # check box, just right of its
            // caption.
            oPrinter.DrawString(ClaimItem.Field(110).StringValue, DataFont, Brushes.Black, 34F, 30.5F);
            // The carrier address comes from value 1 of fields 83 to 86 into boxes 4 to 7, with
            // the zip passed through StringFunc.Zip.
            oPrinter.DrawString(ClaimItem.Value(80, 1).StringValue, HeaderFont, Brushes.Black, 98F, 22F);
            oPrinter.DrawString(ClaimItem.Value(83, 1).StringValue, HeaderFont, Brushes.Black, 98F, 28F);
            oPrinter.DrawString(ClaimItem.Value(84, 1).StringValue, HeaderFont, Brushes.Black, 90F, 33.5F);
            oPrinter.DrawString(ClaimItem.Value(85, 1).StringValue, HeaderFont, Brushes.Black, 160F, 33.5F);
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.Value(86, 1).StringValue), HeaderFont, Brushes.Black, 173F, 33.5F);
            // Built as last, comma, first, space, middle from fields 90, 91 and 92; with all three
            // empty the string is still ", " and is drawn.
            svalue = ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue;
            // Name strings are cut to 29 characters to fit the name box at this font.
            if (svalue.Length > 29)
                svalue = svalue.Substring(0, 29);

            oPrinter.DrawString(svalue, HeaderFont, Brushes.Black, 17.5F, 43F);
            // When there is a second address line, both lines are printed in the smaller
            // DataFont2, stacked in the box; otherwise the single line is printed larger and cut
            // to 24 characters.
            if (string.IsNullOrEmpty(ClaimItem.Value(96, 2).StringValue))
            {
                svalue = ClaimItem.Value(96, 1).StringValue;
                if (!string.IsNullOrEmpty(svalue))
                {
                    // The IsNullOrEmpty test and Math.Min keep the cut within the string's length.
                    oPrinter.DrawString(svalue.Substring(0, Math.Min(svalue.Length, 24)), HeaderFont, Brushes.Black, 83F, 43F);
                }
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Value(96, 1).StringValue, DataFont2, Brushes.Black, 83F, 41.5F);
                oPrinter.DrawString(ClaimItem.Value(96, 2).StringValue, DataFont2, Brushes.Black, 83F, 44F);
            }

            oPrinter.DrawString(ClaimItem.Value(97, 1).StringValue, HeaderFont1, Brushes.Black, 131F, 43F);
            oPrinter.DrawString(ClaimItem.Value(98, 1).StringValue, HeaderFont1, Brushes.Black, 183F, 43F);
            // The patient zip comes from the first subvalue of field 99; the birth date comes from
            // field 102 through the D4/ conversion.
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(99, 1, 1).StringValue), HeaderFont1, Brushes.Black, 160F, 49.5F);
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new[]{102, 1}), HeaderFont1, Brushes.Black, 17.5F, 49.5F);
            oPrinter.DrawString(ClaimItem.Value(95, 1).StringValue, HeaderFont1, Brushes.Black, 53F, 49.5F);
            float CheckX = 0.0F;
            float CheckY = 49.5F;
            // F marks the box at 101 and M the box at 95, matching the F and M check boxes of item
            // 14; any other value leaves both empty.
            if (ClaimItem.Value(103, 1).StringValue == "F")
            {
                CheckedBoxSmall(101F, CheckY);
            }
            else if (ClaimItem.Value(103, 1).StringValue == "M")
            {
                CheckedBoxSmall(95F, CheckY);
            }

            // 40 is the x of the Other check box in item 17, so the "x" and the relationship text
            // are printed over that box.
            CheckX = 40F;
            CheckY = 56F;
            // An empty relationship is treated like "18" (Self). Codes not mapped to a box and not
            // in RelationshipCode print nothing.
            if (string.IsNullOrEmpty(ClaimItem.Field(54).StringValue) || ClaimItem.Field(54).StringValue == "18")
            {
                CheckedBoxSmall(17.5F, CheckY);
            }
            else if (ClaimItem.Field(54).StringValue == "01")
            {
                CheckedBoxSmall(23F, CheckY);
            }
            else if (ClaimItem.Field(54).StringValue == "19")
            {
                CheckedBoxSmall(33F, CheckY);
            }
            else if (Dictionaries.RelationshipCode.TryGetValue(ClaimItem.Field(54).StringValue, out var switchExpr))
            {
                oPrinter.DrawString("x      " + switchExpr, DataFont, Brushes.Black, CheckX, CheckY);
            }

            // Subscriber ID from field 65, group name from field 52 cut to 19 characters for box
            // 20, group number from field 51.
            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, HeaderFont1, Brushes.Black, 17.5F, 66F);
            svalue = ClaimItem.Value(52, 1).StringValue;
            if (!string.IsNullOrEmpty(svalue))
            {
                oPrinter.DrawString(svalue.Substring(0, Math.Min(svalue.Length, 19)), HeaderFont1, Brushes.Black, 44F, 66F);
            }

            oPrinter.DrawString(ClaimItem.Value(51, 1).StringValue, HeaderFont1, Brushes.Black, 85.3F, 66F);
            // Same name layout as the patient, from value 1 of fields 60 to 62.
            svalue = ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue;
            if (svalue.Length > 29)
                svalue = svalue.Substring(0, 29);

            oPrinter.DrawString(svalue, HeaderFont1, Brushes.Black, 17.5F, 72.5F);
            // The two address lines are subvalues 1 and 2 of the first value of field 66; with no
            // second line the first prints in the larger font.
            if (string.IsNullOrEmpty(ClaimItem.SubValue(66, 1, 2).StringValue))
            {
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, HeaderFont1, Brushes.Black, 17.5F, 79F);
            }
            else
            {
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, DataFont2, Brushes.Black, 17.5F, 78F);
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 2).StringValue, DataFont2, Brushes.Black, 17.5F, 80.8F);
            }

            // City, state and zip for items 25 to 27 from fields 67 to 69; the birth date comes
            // from field 70 through D4/.
            oPrinter.DrawString(ClaimItem.Value(67, 1).StringValue, HeaderFont1, Brushes.Black, 17.5F, 86F);
            oPrinter.DrawString(ClaimItem.Value(68, 1).StringValue, HeaderFont1, Brushes.Black, 67F, 86F);
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(69, 1, 1).StringValue), HeaderFont1, Brushes.Black, 82F, 86F);
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new[]{70, 1}), HeaderFont1, Brushes.Black, 17.5F, 93.5F);
            CheckY = 93F;
            // F marks 99 and M marks 93, under the F and M check boxes of item 30; any other value
            // leaves both empty.
            if (ClaimItem.Value(71, 1).StringValue == "F")
            {
                CheckedBoxSmall(99F, CheckY);
            }
            else if (ClaimItem.Value(71, 1).StringValue == "M")
            {
                CheckedBoxSmall(93F, CheckY);
            }

            // Row of the item 31 boxes: Yes at 129 when a second payer exists, otherwise No (Skip
            // 32-37) at 108.
            CheckY = 65.5F;
            // smallfont only ever points at fonts owned elsewhere in this block, so it is not
            // disposed here.
            Font smallfont = HeaderFont1;
            // Other coverage is detected by the presence of a second payer entry (value 2 of field
            // 50). All the other-policy fields then read index 2 of the same fields used for the
            // primary subscriber.
            if (!string.IsNullOrEmpty(ClaimItem.Value(50, 2).StringValue))
            {
                CheckedBoxSmall(129F, CheckY);
                svalue = ClaimItem.Value(65, 2).StringValue;
                // Long policy numbers switch to DataFont2 so they fit the narrow box 32.
                if (svalue.Length > 10)
                    smallfont = DataFont2;

                oPrinter.DrawString(svalue, smallfont, Brushes.Black, 168.5F, 66F);
                svalue = ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue;
                if (svalue.Length > 29)
                    svalue = svalue.Substring(0, 29);

                // The other subscriber's name and birth date use the 10pt HeaderFont, one size
                // below the primary subscriber's.
                oPrinter.DrawString(svalue, HeaderFont, Brushes.Black, 108F, 72.5F);
                oPrinter.DrawString(ClaimItem.Oconv("D4/", new[]{70, 2}), HeaderFont, Brushes.Black, 108F, 80F);
                CheckY = 80F;
                // F marks 157 and M marks 148, matching item 35's check boxes.
                if (ClaimItem.Value(71, 2).StringValue == "F")
                {
                    CheckedBoxSmall(157F, CheckY);
                }
                else if (ClaimItem.Value(71, 2).StringValue == "M")
                {
                    CheckedBoxSmall(148F, CheckY);
                }

                smallfont = HeaderFont;
                if (ClaimItem.Value(52, 2).StringValue.Length > 10)
                    smallfont = DataFont2;

                // Index 2 of field 52 fills box 36, Program Name, and uses DataFont2 when longer
                // than 10 characters.
                oPrinter.DrawString(ClaimItem.Value(52, 2).StringValue, smallfont, Brushes.Black, 164F, 80F);
            }
            else
            {
                CheckedBoxSmall(108F, CheckY);
            }

            // Field 116 feeds the patient signature line of item 39; Y and N become sentences, and
            // any other value prints as stored.
            svalue = ClaimItem.Value(116, 1).StringValue;
            switch (svalue)
            {
                case "Y":
                    svalue = "Yes, Signature on file";
                    break;
                case "N":
                    svalue = "No, Provider is Not Allowed to Release Data";
                    break;
            }

            oPrinter.DrawString(svalue, HeaderFont1, Brushes.Black, 19.5F, 109.5F);
            // Field 115 feeds the subscriber signature line of item 41, with Y, N and W mapped and
            // other values printed as stored.
            svalue = ClaimItem.Value(115, 1).StringValue;
            switch (svalue)
            {
                case "Y":
                    svalue = "Yes, Signature on file";
                    break;
                case "N":
                    svalue = "No";
                    break;
                case "W":
                    svalue = "Not Applicable";
                    break;
            }

            oPrinter.DrawString(svalue, HeaderFont1, Brushes.Black, 110F, 109.5F);
            // The billing dentist name from field 18 is cut to 23 characters for box 41.
            svalue = ClaimItem.Field(18).StringValue;
            if (!string.IsNullOrEmpty(svalue))
            {
                oPrinter.DrawString(svalue.Substring(0, Math.Min(svalue.Length, 23)), HeaderFont1, Brushes.Black, 17.5F, 122F);
            }

            // The phone is fields 19 and 20 joined by a space; the joined string always holds that
            // space, so with both empty a single space is drawn, and the text is cut to 17
            // characters.
            svalue = ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
            if (!string.IsNullOrEmpty(svalue))
            {
                oPrinter.DrawString(svalue.Substring(0, Math.Min(svalue.Length, 17)), HeaderFont1, Brushes.Black, 64F, 122F);
            }

            CheckX = 130F;
            CheckY = 122F;
            // The provider ID prefers qualifier 1D over G2.
            if (ClaimItem.Field(28).Locate("1D", out X, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, X).StringValue, HeaderFont1, Brushes.Black, CheckX, CheckY);
            }
            else if (ClaimItem.Field(28).Locate("G2", out X, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, X).StringValue, HeaderFont1, Brushes.Black, CheckX, CheckY);
            }

            CheckX = 155F;
            CheckY = 122F;
            svalue = "";
            // Qualifier 24 formats the ID as an EIN (2-7 digits); 34 formats it as an SSN (3-2-4).
            // Any other value prints the raw text.
            if (ClaimItem.Field(22).StringValue == "24")
            {
                // The EIN prints in HeaderFont1, the SSN in the smaller DataFont, and any other
                // qualifier prints the raw text in HeaderFont1.
                svalue = StringFunc.Format(ClaimItem.Field(23).StringValue, "@@-@@@@@@@");
                oPrinter.DrawString(svalue, HeaderFont1, Brushes.Black, CheckX, CheckY);
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
                oPrinter.DrawString(StringFunc.Format(ClaimItem.Field(23).StringValue, "@@@-@@-@@@@"), DataFont, Brushes.Black, CheckX, CheckY);
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, HeaderFont1, Brushes.Black, CheckX, CheckY);
            }

            // The billing address follows the same rule as the patient's: one line is cut to 35
            // characters in the larger font, two lines print stacked in DataFont2.
            if (string.IsNullOrEmpty(ClaimItem.Value(24, 2).StringValue))
            {
                svalue = ClaimItem.Value(24, 1).StringValue;
                if (!string.IsNullOrEmpty(svalue))
                    oPrinter.DrawString(svalue.Substring(0, Math.Min(svalue.Length, 35)), HeaderFont1, Brushes.Black, 17.5F, 128.5F);
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, DataFont2, Brushes.Black, 17.5F, 127.5F);
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, DataFont2, Brushes.Black, 17.5F, 130F);
            }

            CheckX = 95.0F;
            CheckY = 128.5F;
            // Set only when the rendering-provider lookup printed a license, so the field 28
            // fallback runs only when it did not.
            bool Assigned = false;
            // The license number first comes from the rendering-provider entry (qualifier 82)
            // using 1E or 0B. Only if that yields nothing does it fall back to the billing
            // provider's field 28.
            if (ClaimItem.Value(220, 1).Locate("82", out X, "AL"))
            {
                // For the matched provider, subvalues of field 227 hold its REF qualifiers and
                // field 228 holds the values at the same positions Q.
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(227, 1, X).StringValue))
                {
                    int Q;
                    // With || short-circuiting, Q comes from 1E when it is present and from 0B
                    // only when 1E is not found.
                    if (ClaimItem.SubValue(227, 1, X).Locate("1E", out Q, "AL") || ClaimItem.SubValue(227, 1, X).Locate("0B", out Q, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, X, Q).StringValue, HeaderFont1, Brushes.Black, CheckX, CheckY);
                        Assigned = true;
                    }
                }
            }

            if (Assigned == false)
            {
                // Same 1E-before-0B order, applied to the billing provider's qualifiers in field
                // 28 and values in field 29.
                if (ClaimItem.Field(28).Locate("1E", out X, "AL") || ClaimItem.Field(28).Locate("0B", out X, "AL"))
                {
                    oPrinter.DrawString(ClaimItem.Value(29, X).StringValue, HeaderFont1, Brushes.Black, CheckX, CheckY);
                }
            }

            // The marks at 154, 162 and 178 sit on item 49's Office, Hosp. and Other boxes.
            CheckY = 128.0F;
            string svalue1 = ClaimItem.Value(112, 1).StringValue;
            // Place of service 11 checks Office and 21/22 check Hospital. Every other code,
            // including empty, checks Other; ECF is never checked.
            switch (svalue1)
            {
                case "11":
                    CheckedBoxSmall(154F, CheckY);
                    break;
                case "21":
                case "22":
                    CheckedBoxSmall(162F, CheckY);
                    break;
                default:
                    CheckedBoxSmall(178F, CheckY);
                    break;
            }

            // City from field 25 cut to 23 characters and state from field 26, for boxes 50 and
            // 51.
            svalue = ClaimItem.Field(25).StringValue;
            if (!string.IsNullOrEmpty(svalue))
                oPrinter.DrawString(svalue.Substring(0, Math.Min(svalue.Length, 23)), HeaderFont1, Brushes.Black, 17.5F, 135F);

            oPrinter.DrawString(ClaimItem.Field(26).StringValue, HeaderFont1, Brushes.Black, 61F, 135F);
            // A zip longer than 5 characters prints in a new 8.5pt bold font shifted 1 unit left.
            // The second Length test picks exactly the case where that font was created, so only
            // that font is disposed, not the inherited DataFont.
            svalue = ClaimItem.Value(27, 1).StringValue;
            smallfont = DataFont;
            if (svalue.Length > 5)
            {
                smallfont = new Font("Arial", 8.5F, FontStyle.Bold);
                CheckX = 74F;
                CheckY = 135.5F;
            }
            else
            {
                CheckX = 75F;
                CheckY = 135F;
            }

            oPrinter.DrawString(StringFunc.Zip(svalue), smallfont, Brushes.Black, CheckX, CheckY);
            if (svalue.Length > 5)
                smallfont.Dispose();
            CheckY = 135.0F;
            bFound = false;
            // X is reused here as the index over the field 128 entries; with no entries the loop
            // does not run and No is checked.
            for (X = 1; X <= ClaimItem.Field(128).count; X++)
            {
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(128, X, 1).StringValue))
                {
                    // Any attachment of type "DA" or starting with "R" counts as radiographs or
                    // models; otherwise "No" is checked. Substring(0,1) is safe here because the
                    // empty case is excluded above.
                    if (ClaimItem.SubValue(128, X, 1).StringValue == "DA" || ClaimItem.SubValue(128, X, 1).StringValue.Substring(0, 1) == "R")
                    {
                        CheckedBoxSmall(93F, CheckY);
                        bFound = true;
                        break;
                    }
                }
            }

            if (bFound == false)
            {
                CheckedBoxSmall(120F, CheckY);
            }

            // Field 161 value 3 answers item 54: Y marks Yes, N marks No, and any other value
            // leaves both empty.
            if (ClaimItem.Value(161, 3).StringValue == "Y")
            {
                CheckedBoxSmall(173.5F, 132F);
            }
            else if (ClaimItem.Value(161, 3).StringValue == "N")
            {
                CheckedBoxSmall(181F, 132F);
            }

            // The 452 date, built from fields 124 and 123 at the same position, goes under "Date
            // appliances placed".
            if (ClaimItem.Field(122).Locate("452", out X, "AL"))
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, X).StringValue, ClaimItem.Value(123, X).StringValue), HeaderFont1, Brushes.Black, 145F, 142F);

            // Value 2 of field 161 is printed near "Total mos. of treatment", at the right of item
            // 54.
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, HeaderFont1, Brushes.Black, 181F, 142.5F);
            bFound = false;
            // An EM code in field 118 answers item 56 Yes; its absence checks No.
            if (ClaimItem.Field(118).Locate("EM", out X, "AL"))
            {
                CheckedBoxSmall(67F, 146F);
                bFound = true;
            }
            else
            {
                CheckedBoxSmall(74F, 146F);
            }

            // The accident date (439) is printed only when the matching box was checked, and is
            // reused for both questions 56 and 57.
            if (ClaimItem.Field(122).Locate("439", out X, "AL") && bFound)
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, X).StringValue, ClaimItem.Value(123, X).StringValue), HeaderFont1, Brushes.Black, 52F, 148F);

            bFound = false;
            // AA is tested before OA, so a claim holding both is marked as an auto accident;
            // neither code checks neither.
            if (ClaimItem.Field(118).Locate("AA", out X, "AL"))
            {
                CheckedBoxSmall(115F, 146F);
                bFound = true;
            }
            else if (ClaimItem.Field(118).Locate("OA", out X, "AL"))
            {
                CheckedBoxSmall(130F, 146F);
                bFound = true;
            }
            else
            {
                CheckedBoxSmall(146F, 146F);
            }

            if (ClaimItem.Field(122).Locate("439", out X, "AL") && bFound)
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, X).StringValue, ClaimItem.Value(123, X).StringValue), HeaderFont1, Brushes.Black, 125F, 148F);

            // Each field 162 entry gives a tooth in subvalue 1 and a flag in subvalue 2; empty
            // tooth entries are skipped.
            for (m = 1; m <= ClaimItem.Field(162).count; m++)
            {
                svalue = ClaimItem.SubValue(162, m, 1).StringValue;
                if (!string.IsNullOrEmpty(svalue))
                {
                    for (X = 0; X <= 1; X++)
                    {
                        // Numeric entries 1..32 are permanent teeth; entries outside that range
                        // are silently skipped. Non-numeric entries are treated as primary-tooth
                        // letters only when they are a single character.
                        if (StringFunc.IsNumeric(svalue))
                        {
                            // Example: entry "30" flagged M matches only X = 1, i = 3 (3 + 1 * 27
                            // = 30), so the mark goes at 15.5 + 2 * 4.25 = 24, y 213, over the
                            // label PaintForm drew at 23.5.
                            long N = Convert.ToInt64(svalue);
                            if (N <= 32L && N >= 1L)
                            {
                                // These tests use the same formulas as the chart printed in
                                // PaintForm, so a tooth number is marked exactly where its label
                                // was drawn. Changing either side alone puts the X on the wrong
                                // tooth.
                                for (i = 1; i <= 8; i++)
                                {
                                    // Only entries whose second subvalue is "M" get marked. The X
                                    // loop tries both rows because the number alone does not say
                                    // which row it is on.
                                    if (N == i + X * (33 - 2 * i) && ClaimItem.SubValue(162, m, 2).StringValue == "M")
                                        CheckedBoxSmall(15.5F + (i - 1) * 4.25F, 209 + X * 4);

                                    // Example: entry "20" matches X = 1, i = 5 (5 + 8 + 7 = 20),
                                    // giving x 53.5 + 4 * 4.25 = 70.5 on the lower row.
                                    if (N == i + 8 + X * (17 - 2 * i) && ClaimItem.SubValue(162, m, 2).StringValue == "M")
                                        CheckedBoxSmall(53.5F + (i - 1) * 4.25F, 209 + X * 4);
                                }
                            }
                        }
                        else if (svalue.Length == 1)
                        {
                            // The character code is compared against the letter formulas from the
                            // chart, for example 'T' (84) matching row 1, i=1: 64+1+19.
                            int nval = Convert.ToChar(svalue);
                            for (i = 1; i <= 5; i++)
                            {
                                if (nval == 64 + i + X * (21 - 2 * i) && ClaimItem.SubValue(162, m, 2).StringValue == "M")
                                    CheckedBoxSmall(90 + (i - 1) * 3, 209 + X * 4);

                                // Example: 'K' (75) matches X = 1, i = 5 (69 + 5 + 1 = 75),
                                // marking x 108 + 12 = 120 on the lower row of the second primary
                                // block.
                                if (nval == 69 + i + X * (11 - 2 * i) && ClaimItem.SubValue(162, m, 2).StringValue == "M")
                                    CheckedBoxSmall(108 + (i - 1) * 3, 209 + X * 4);
                            }
                        }
                    }
                }
            }

            // Subvalues 1 and 2 of each field 136 entry are joined with ": ". Row y is 216.5 + X *
            // 3, so rows 1 to 4 fall at 219.5 to 228.5 under the item 61 caption.
            for (X = 1; X <= ClaimItem.Field(136).count; X++)
            {
                // Only the first four remark lines fit in the remarks area. Lines over 60
                // characters switch to a 7pt font.
                if (X > 4)
                    break;

                svalue = ClaimItem.SubValue(136, X, 1).StringValue + ": " + ClaimItem.SubValue(136, X, 2).StringValue;
                if (svalue.Length > 60)
                {
                    // The 7pt font is created only for long lines and released right after
                    // drawing, while DataFont2 is left alone.
                    smallfont = new Font("Arial", 7.0F, FontStyle.Bold);
                }
                else
                {
                    smallfont = DataFont2;
                }

                oPrinter.DrawString(svalue, smallfont, Brushes.Black, 13.5F, 216.5F + X * 3);
                if (svalue.Length > 60)
                    smallfont.Dispose();
            }

            // The F5 amount lands at y 229, the Patient pays row of the fee column.
            if (ClaimItem.Field(132).Locate("F5", out X, "AL"))
                oPrinter.DrawString(ClaimItem.Oconv("MR2", new[]{133, X}), HeaderFont1, Brushes.Black, 153F, 229F);

            // The total fee prints only on the last page, so multi-page claims show a single
            // total.
            if (PageNumber == MaxPage)
                oPrinter.DrawString(ClaimItem.Oconv("MR2", new[]{111}), HeaderFont1, Brushes.Black, 153F, 205F);

            // The treating dentist's name is TextValue part 2 of field 221 for the 82 entry. Parts
            // 3, 4 and 6 are appended only when part 3 is not empty. The result is trimmed and cut
            // to 20 characters.
            if (ClaimItem.Value(220, 1).Locate("82", out X, "AL"))
            {
                svalue = ClaimItem.TextValue(221, 1, X, 2).StringValue;
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, X, 3).StringValue))
                    svalue = svalue + ", " + ClaimItem.TextValue(221, 1, X, 3).StringValue + " " + ClaimItem.TextValue(221, 1, X, 4).StringValue + " " + ClaimItem.TextValue(221, 1, X, 6).StringValue;

                svalue = svalue.Trim();
                if (svalue.Length > 20)
                    svalue = svalue.Substring(0, 20);

                oPrinter.DrawString(svalue, HeaderFont1, Brushes.Black, 13.5F, 242F);
            }

            // The license on the signature line takes only qualifier 1E; there is no 0B fallback
            // here, unlike box 47.
            if (ClaimItem.Value(220, 1).Locate("82", out X, "AL"))
            {
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(227, 1, X).StringValue))
                {
                    if (ClaimItem.SubValue(227, 1, X).Locate("1E", out int Q, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, X, Q).StringValue, HeaderFont1, Brushes.Black, 77F, 242F);
                    }
                }
            }

            // The signature date is the 472 date from field 122 when present, otherwise field 3
            // through D4/.
            if (ClaimItem.Field(122).Locate("472", out X, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, X).StringValue, ClaimItem.Value(123, X).StringValue), HeaderFont1, Brushes.Black, 100F, 242F);
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Oconv("D4/", new[]{3}), HeaderFont1, Brushes.Black, 100F, 242F);
            }

            // The service-facility address uses qualifier FA or else 77. Both Locate calls write
            // to X, so X holds whichever one matched.
            if (ClaimItem.Value(220, 1).Locate("FA", out X, "AL") || ClaimItem.Value(220, 1).Locate("77", out X, "AL"))
            {
                // Part 1 of field 222 is the street, printed in box 63; parts 1 to 3 of field 223
                // go at x 120, 164 and 178, the city, state and zip cells below it.
                oPrinter.DrawString(ClaimItem.TextValue(222, 1, X, 1).StringValue, HeaderFont1, Brushes.Black, 120F, 237F);
                oPrinter.DrawString(ClaimItem.TextValue(223, 1, X, 1).StringValue, HeaderFont1, Brushes.Black, 120F, 244F);
                oPrinter.DrawString(ClaimItem.TextValue(223, 1, X, 2).StringValue, HeaderFont1, Brushes.Black, 164F, 244F);
                oPrinter.DrawString(ClaimItem.TextValue(223, 1, X, 3).StringValue, HeaderFont1, Brushes.Black, 178F, 244F);
            }

            // The page number is drawn near the top of the page at x 80, with null as the third
            // argument.
            PrintPageNumber(80F, 2F, null);
            HeaderFont.Dispose();
            HeaderFont1.Dispose();
        }

        /// <summary>
        /// detailNumber is 1-based and counts across pages; the row is chosen from it modulo 8, so
        /// the caller decides which eight lines share a page.
        /// </summary>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string svalue;
            string[] sVec;
            // x 15 puts the date just right of the row number at 12 and the rule at 14.
            float dtoPosition = 15.0F;
            // Service lines wrap every 8 details, since each page holds nLinesPerPage = 8 rows.
            // For example, detail 10 gives (9 - 9/8*8) = 1, so it lands on the second row at 170.5
            // + 4.25 = 174.75.
            float lineY = 170.5F + (detailNumber - 1 - (detailNumber - 1) / 8 * 8) * 4.25F;
            // The line-level date qualifiers are checked first (472, then 452, then 446). Only
            // when none is present does it fall back to the claim-level dates in field 122, where
            // 435 replaces 446.
            if (ClaimItem.Value(306, detailNumber).Locate("472", out int p, "AL") || ClaimItem.Value(306, detailNumber).Locate("452", out p, "AL") || ClaimItem.Value(306, detailNumber).Locate("446", out p, "AL"))
            {
                // Range(...,1,"-") keeps the first part of a possible date range, so only the
                // start date is printed. The split on '/' expects three parts to spread the date
                // across the Mo/Day/Year columns.
                svalue = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, p).StringValue, ClaimItem.SubValue(307, detailNumber, p).StringValue), 1, "-");
                if (!string.IsNullOrEmpty(svalue))
                {
                    sVec = svalue.Split('/');
                    oPrinter.DrawString(sVec[0] + "  " + sVec[1] + " " + sVec[2], DataFont2, Brushes.Black, dtoPosition, lineY);
                }
            }
            else if (ClaimItem.Field(122).Locate("472", out p, "AL") || ClaimItem.Field(122).Locate("452", out p, "AL") || ClaimItem.Field(122).Locate("435", out p, "AL"))
            {
                // This fallback splits DateFormat's result directly, without the Range step used
                // for line-level dates.
                svalue = StringFunc.DateFormat(ClaimItem.Value(124, p).StringValue, ClaimItem.Value(123, p).StringValue);
                if (!string.IsNullOrEmpty(svalue))
                {
                    sVec = svalue.Split('/');
                    oPrinter.DrawString(sVec[0] + "  " + sVec[1] + " " + sVec[2], DataFont2, Brushes.Black, dtoPosition, lineY);
                }
            }

            svalue = "";
            // Part 2 of each tooth entry in field 293 for this line is joined with spaces; for
            // example, entries 3 and 14 give "3 14" once the leading space is trimmed.
            for (p = 1; p <= ClaimItem.Value(293, detailNumber).count; p++)
            {
                svalue = svalue + " " + ClaimItem.TextValue(293, detailNumber, p, 2).StringValue;
            }

            lineY = 170.5F + (detailNumber - 1 - (detailNumber - 1) / 8 * 8) * 4.25F;
            svalue = svalue.Trim();
            if (!string.IsNullOrEmpty(svalue))
            {
                // Teeth print at x 32 in the Tooth column and surfaces at 44 in the Surface
                // column, both in DataFont2.
                oPrinter.DrawString(svalue, DataFont2, Brushes.Black, 32F, lineY);
            }

            svalue = "";
            for (p = 1; p <= ClaimItem.Value(293, detailNumber).count; p++)
            {
                // Character 250 is removed from surface codes before joining, so that separator
                // does not print in the Surface column.
                svalue = svalue + " " + ClaimItem.TextValue(293, detailNumber, p, 3).StringValue.Replace(Convert.ToChar(250).ToString(), "");
            }

            svalue = svalue.Trim();
            if (!string.IsNullOrEmpty(svalue))
            {
                oPrinter.DrawString(svalue, DataFont2, Brushes.Black, 44F, lineY);
            }

            // The procedure code as stored (field 298, subvalue 2) prints in the Procedure Code
            // column, and the quantity from field 301 prints in the Qty column at 98.
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, DataFont2, Brushes.Black, 81F, lineY);
            oPrinter.DrawString(ClaimItem.Value(301, detailNumber).StringValue, DataFont2, Brushes.Black, 98F, lineY);
            // The procedure code is forced to start with "D" before the description lookup,
            // replacing whatever first character it had. The column at x=81 still prints the code
            // as stored.
            svalue = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            // Example: a stored code "00120" is looked up as "D0120"; a code already starting with
            // D is used unchanged.
            if (!string.IsNullOrEmpty(svalue) && svalue.Substring(0, 1) != "D")
                svalue = "D" + svalue.Substring(1);

            // The text returned by CodeLookup is used as the Description column entry.
            svalue = DatabaseWrapper.CodeLookup(svalue);
            // The description is cut to 26 characters to stay inside the Description box, which is
            // 51 units wide.
            if (svalue.Length > 26)
                svalue = svalue.Substring(0, 26);

            oPrinter.DrawString(svalue, DataFont2, Brushes.Black, 105F, lineY);
            // The fee from field 299 goes through MR2 and prints at 155.5, just right of the row
            // number in the Fee column.
            oPrinter.DrawString(ClaimItem.Oconv("MR2", new[]{299, detailNumber}), DataFont2, Brushes.Black, 155.5F, lineY);
        }
    }
}
