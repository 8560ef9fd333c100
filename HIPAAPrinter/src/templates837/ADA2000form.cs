/*
 * Draws a dental claim form onto an image and fills it with the data of one claim held in a
 * DynamicArray. PaintForm draws the blank layout: boxes, labels, checkboxes, the service-line grid
 * and the tooth chart. WriteHeader prints the claim-level values (carrier, patient, subscriber,
 * other coverage, billing and treating dentist, missing teeth, remarks, totals) into that layout.
 * ExtractDetail prints one service line into one of the eight grid rows. Both constructors call
 * Initialize to set the line count and a small label font. The fonts, pen, brushes, drawing
 * surface and box helpers come from the ADAforms base. Every data coordinate is matched by hand to
 * the coordinates PaintForm draws, so moving a box means moving its data too.
 */
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Drawing;
using System;
using HIPAAUtilities;

namespace HIPAAPrinter.templates837
{
    /// <summary>
    /// Specialises ADAforms for this form. It overrides the three drawing steps (layout, header
    /// data, detail line) and keeps the form's coordinates, in the same units the base helpers
    /// take, inside each method.
    /// </summary>
    public class ADA2000form : ADAforms
    {
        /// <summary>
        /// Small regular font at 6.5 × fontSize. PaintForm uses it for the sender and reference
        /// captions at the top, and WriteHeader uses it for the clearinghouse or repricer caption.
        /// It is built in Initialize, so it is null until a constructor has run.
        /// </summary>
        public SixLabors.Fonts.Font MicroLabel;
        
        /// <summary>
        /// This property always returns false. PaintForm does not read it; it tests its own
        /// parameter of the same name instead.
        /// </summary>
        public bool DentalNoForm { get{ return false;} }

        /// <summary>
        /// Shared setup run by both constructors. The fontSize field initializer runs before any
        /// constructor body, so the font created here already sees 3.4 and gets a size of 6.5 × 3.4
        /// = 22.1.
        /// </summary>
        public void Initialize()
        {
            // Eight matches the eight numbered rows of the service grid. ExtractDetail also
            // hard-codes 8 when it wraps detail numbers into rows, so both values have to change
            // together.
            this.nLinesPerPage = 8; // line spacing setting for this form
            MicroLabel = PrintForms.Arial.CreateFont((6.5f) * fontSize, FontStyle.Regular);
        }

        /// <summary>
        /// Scale factor applied to every point size on this form. For example, the bold 10-point
        /// name font becomes 34 and the 11-point amount font becomes 37.4.
        /// </summary>
        float fontSize = 3.4f;
        
        /// <summary>
        /// Builds the form with only a print colour and hands it to the base constructor.
        /// Initialize then sets the per-form line count and the label font.
        /// </summary>
        public ADA2000form(PrintColor printColor) : base(printColor)
        {
            Initialize();
        }

        /// <summary>
        /// Builds the form on an existing RGBA image that the base receives together with the
        /// colour. Initialize then runs the same setup as the other constructor.
        /// </summary>
        public ADA2000form(Image<Rgba32> gr, PrintColor printColor) : base(gr, printColor)
        {
            Initialize();
        }

        /// <summary>
        /// Draws the empty form. When DentalNoForm is true, nothing is drawn and ScaleImage is not
        /// called. Otherwise every box and label is drawn in a fixed order, section by section from
        /// top to bottom, and ScaleImage runs last.
        /// </summary>
        public override void PaintForm(bool DentalNoForm, float scale)
        {
            // The true branch is empty, so on this form a request for no form leaves the surface
            // untouched.
            if (DentalNoForm)
            {
            }
            else
            {
                // Fonts that are local to the layout. The form title, the association line, small
                // captions and the vertical section labels each get their own size and weight, all
                // scaled by fontSize.
                SixLabors.Fonts.Font FormNameFont = PrintForms.Arial.CreateFont((10f) * fontSize, FontStyle.Bold);
                SixLabors.Fonts.Font ADA_2_Font = PrintForms.ArialNarrow.CreateFont((8f) * fontSize, FontStyle.Regular);
                SixLabors.Fonts.Font HoverFont = PrintForms.Arial.CreateFont((5.5f) * fontSize, FontStyle.Regular);
                SixLabors.Fonts.Font VLabelFont = PrintForms.Arial.CreateFont((6f) * fontSize, FontStyle.Bold);

                oPrinter.DrawString("Dental Claim Form", FormNameFont, PaintBrush, 11, 11);
                // Char 169 is placed in front of the association's name as a single character.
                oPrinter.DrawString(System.Convert.ToChar(169).ToString() + "American Dental Association, 1999 version 2000", ADA_2_Font, PaintBrush, 11, 17);

                //----Main Rectangles----
                oPrinter.DrawString("Sender ID: ", MicroLabel, PaintBrush, 106, 6);
                // The sender, clearinghouse or repricer, and reference captions sit above the
                // first box at x 106. WriteHeader prints their values at x 132 on the same rows.
                oPrinter.DrawString("Orig. Ref. No: ", MicroLabel, PaintBrush, 106, 14);
                // Top section box spanning y 21–38. Its left half is split into two unlabelled
                // boxes that hold the claim-type and Medicaid checkboxes. The right half is split
                // into carrier name, address, city, state and zip boxes.
                MainBox(11, 21, 192, 38, "", "", "");
                InfoBox(11, 21, 78, 26.7f, "");
                InfoBox(11, 26.7f, 78, 38, "");
                InfoBox(78, 21, 192, 26.7f, "3. Carrier Name");
                InfoBox(78, 26.7f, 192, 33, "4. Carrier Address");
                InfoBox(78, 33, 166, 38, "5. City");
                InfoBox(153, 33, 166, 38, "6. State");
                InfoBox(166, 33, 192, 38, "7. Zip");

                // Each CheckBox2 call draws a box with a caption. WriteHeader later marks these
                // with CheckedBoxSmall at nearby coordinates, for example (15, 20.7) for the first
                // row and (15, 23.5) for the second.
                CheckBox2(15, 22, "1.     Dentist's pre-treatment estimate       Specialty");
                CheckBox2(15, 25, "Dentist's statement of actual services");
                CheckBox2(15, 28, "2.     Medicaid Claim");
                CheckBox2(15, 31, "Electronic Claim #");
                oPrinter.DrawString("Prior Authorization #", HoverFont, PaintBrush, 39, 28);

                // Patient section box spanning y 40–61. The vertical label at x 13 leaves the
                // boxes to start at x 16.
                MainBox(11, 40, 192, 61, "", "", "");
                // Spells the section name down the left margin one letter at a time. The name
                // variable is reused for each later section label.
                string name = "PATIENT";
                for (int i = 1; i <= name.Length; i++)
                {
                    // Letter i is drawn at 39.5 + 2.5·i. For example, the seven letters of PATIENT
                    // land at y 42 through 57.5, which stays inside the 40–61 box.
                    oPrinter.DrawString(name[i - 1].ToString(), VLabelFont, PaintBrush, 13, 39.5f + i * 2.5f);
                }
                InfoBox(16, 40, 81, 47, "8. Patient Name (Last, First, Middle)");
                InfoBox(81, 40, 130, 47, "9. Address");
                InfoBox(130, 40, 180, 47, "10. City");
                InfoBox(180, 40, 192, 47, "11. State");
                InfoBox(16, 47, 50, 54, "12. Date of Birth (MM/DD/YYYY)");
                InfoBox(50, 47, 93, 54, "13. Patient ID #");
                InfoBox(93, 47, 107, 54, "14. Sex");
                CheckBox2(95, 51, "M");
                CheckBox2(101, 51, "F");
                InfoBox(107, 47, 158, 54, "15. Phone Number");
                InfoBox(158, 47, 192, 54, "16. Zip Code");
                InfoBox(16, 54, 107, 61, "17. Relationship to Subscriber/Employee");
                CheckBox2(18, 58, "Self");
                CheckBox2(23.5f, 58, "Spouse");
                CheckBox2(33, 58, "Child");
                CheckBox2(40, 58, "Other________________________________");
                InfoBox(107, 54, 192, 61, "18. Employer/School");
                oPrinter.DrawString("Name__________________________" + "Address_______________________", HoverFont, PaintBrush, 110, 58);

                MainBox(11, 63, 192, 117, "", "", "");
                name = "SUBSCRIBER/EMPLOYEE";
                for (int i = 1; i <= name.Length; i++)
                {
                    // Same vertical lettering starting at y 63. The 19 characters reach y 63 + 19
                    // × 2.5 = 110.5, inside the section's bottom edge of 117.
                    oPrinter.DrawString(name[i - 1].ToString(), VLabelFont, PaintBrush, 13, 63 + i * 2.5f);
                }
                name = "OTHER POLICIES";
                for (int i = 1; i <= name.Length; i++)
                {
                    // The other-coverage label uses a tighter 1.9 step at x 104, between the
                    // subscriber and other-plan columns. Its 14 characters span y 62.9 to 87.6.
                    oPrinter.DrawString(name[i - 1].ToString(), VLabelFont, PaintBrush, 104, 61 + i * 1.9f);
                }
                InfoBox(16, 63, 43, 70, "19. Subs/Empl. ID#/SS#");
                InfoBox(43, 63, 85, 70, "20. Group Name");
                InfoBox(85, 63, 102, 70, "21. Group #");
                // Other-coverage question. WriteHeader marks either Yes at x 129 or No at x 108
                // here. The Dental or Medical boxes are drawn but never marked by this class.
                InfoBox(107, 63, 168, 70, "31. Is Patient covered by another plan for services listed on this form?");
                CheckBox2(108, 67, "No (Skip 32-37)");
                CheckBox2(129, 67, "Yes");
                CheckBox2(136, 67, "Dental or");
                CheckBox2(148, 67, "Medical");
                InfoBox(168, 63, 192, 70, "32. Policy #");
                InfoBox(16, 70, 102, 77, "22. Subscriber/Employee Name (Last, First, Middle)");
                InfoBox(107, 70, 192, 77, "33. Other Subscriber's Name (If Different)");
                InfoBox(16, 77, 78, 84, "23. Address");
                InfoBox(78, 77, 102, 84, "24. Phone Number");
                InfoBox(107, 77, 146, 84, "34 Date of Birth (MM/DD/YYYY)");
                InfoBox(146, 77, 163, 84, "35. Sex");
                CheckBox2(148, 81, "M");
                CheckBox2(157, 81, "F");
                InfoBox(163, 77, 192, 84, "36. Program Name");
                InfoBox(16, 84, 65, 91, "25. City");
                InfoBox(65, 84, 78, 91, "26. State");
                InfoBox(78, 84, 102, 91, "27. Zip Code");
                oPrinter.DrawString("37. Employer/School", LabelFont, PaintBrush, 110, 84.5f);
                oPrinter.DrawString("Name__________________________" + "Address_______________________", LabelFont, PaintBrush, 110, 88);
                InfoBox(16, 91, 58, 98, "28. Date of Birth (MM/DD/YYYY)");
                InfoBox(58, 91, 92, 98, "29. Maritial Status");
                CheckBox2(60, 94.5f, "Married");
                CheckBox2(69, 94.5f, "Single");
                CheckBox2(79, 94.5f, "Other");
                InfoBox(92, 91, 107, 98, "30. Sex");
                CheckBox2(94, 94.5f, "M");
                CheckBox2(99, 94.5f, "F");
                InfoBox(107, 91, 192, 98, "38. Subscriber/Employee Status");
                CheckBox2(109, 94.5f, "Employed");
                CheckBox2(120, 94.5f, "Part-time Status");
                CheckBox2(138, 94.5f, "Full-time Student");
                CheckBox2(156, 94.5f, "Part-time Student");

                // Vertical rule at x 16 that continues the column edge down through the
                // authorization text area, from y 84 to the section bottom at 117.
                oPrinter.DrawLine(DrawPen, 16, 84, 16, 117);
                oPrinter.DrawString("39. I have been informed of the treatment plan and associated fees. I agree to be responsible for all", LabelFont, PaintBrush, 18, 98.5f);
                oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless the treating dentist", LabelFont, PaintBrush, 18, 100.3f);
                oPrinter.DrawString("or dental practice has a contractual agreement with my plan prohibiting all or a portion of such charges.", LabelFont, PaintBrush, 18, 102.1f);
                oPrinter.DrawString("To the extent permitted under applicable law, I authorize release to the carrier of any information and", LabelFont, PaintBrush, 18, 103.9f);
                oPrinter.DrawString("documentation relating to this claim and/or any request for pre-treatment estimate without any further", LabelFont, PaintBrush, 18, 105.7f);
                oPrinter.DrawString("authorization in the future.", LabelFont, PaintBrush, 18, 107.5f);
                oPrinter.DrawString("X_______________________________________________________________________________", LabelFont, PaintBrush, 18, 112);
                oPrinter.DrawString("Signed (Patient/Guardian)" + "                                                  " + "Date (MM/DD/YYYY", LabelFont, PaintBrush, 18, 114.5f);

                InfoBox(107, 98, 192, 105, "40. Employer/School");
                oPrinter.DrawString("Name______________________________________" + "Adress___________________________", LabelFont, PaintBrush, 108, 102);
                // Plain rectangle drawn with width and height (85 × 12), not corner coordinates as
                // InfoBox takes. It covers x 107–192 and y 105–117.
                oPrinter.DrawRectangle(DrawPen, 107, 105, 85, 12);
                oPrinter.DrawString("41. I hereby authorize payment of the dental benefits otherwise payable to me directly to the", LabelFont, PaintBrush, 108, 105.5f);
                oPrinter.DrawString("below named dental entity.", LabelFont, PaintBrush, 108, 107.5f);
                oPrinter.DrawString("X___________________________________________________________________", LabelFont, PaintBrush, 108, 112);
                oPrinter.DrawString("Signed (Employee/Subscriber)" + "                               " + "Date (MM/DD/YYYY", LabelFont, PaintBrush, 108, 114.5f);

                MainBox(11, 119, 192, 154, "", "", "");
                // This vertical label uses LabelFont with a 2.1 step. Its 15 characters run from y
                // 121.1 to 150.5, inside the 119–154 section.
                name = "BILLING DENTIST";
                for (int i = 1; i <= name.Length; i++)
                {
                    oPrinter.DrawString(name[i - 1].ToString(), LabelFont, PaintBrush, 13, 119 + i * 2.1f);
                }
                InfoBox(16, 119, 63, 126, "41. Name of Billing Dentist or Dental Entity");
                InfoBox(91.5f, 119, 110, 126, "42. Phone Number");
                InfoBox(110, 119, 128, 126, "43. Fax");
                InfoBox(128, 119, 154, 126, "44. Provider ID #");
                InfoBox(154, 119, 192, 126, "45. Dentist Soc. Sec. or T.I.N.");
                InfoBox(16, 126, 91.5f, 133, "46. Address");
                InfoBox(91.5f, 126, 121, 133, "47. Dentist Lincense # /State");
                InfoBox(121, 126, 152, 133, "48. First visit of current");
                oPrinter.DrawString("series", LabelFont, PaintBrush, 123, 129.5f);
                InfoBox(152, 126, 192, 133, "49. Place of Treatment");
                CheckBox2(154, 129.5f, "Office");
                CheckBox2(162, 129.5f, "Hosp.");
                CheckBox2(170, 129.5f, "ECF");
                CheckBox2(178, 129.5f, "Other");
                InfoBox(16, 133, 60, 140, "50. City");
                InfoBox(60, 133, 73, 140, "51. State");
                InfoBox(73, 133, 91.5f, 140, "52. Zip Code");

                InfoBox(91.5f, 133, 142, 140, "53. Radiographs or models enclosed?");
                CheckBox2(93.5f, 136.5f, "Yes. How Many?_______");
                CheckBox2(120, 136.5f, "No");
                InfoBox(142, 133, 192, 147, "54. Is treatment for orthodontics?");
                CheckBox2(174, 133.5f, "Yes");
                CheckBox2(181, 133.5f, "No");
                oPrinter.DrawString("If service already commenced:", LabelFont, PaintBrush, 144, 137);
                oPrinter.DrawString("Date appliances placed" + "          " + "Total mos. of treatment", LabelFont, PaintBrush, 144, 141);
                oPrinter.DrawString("_____________________" + "        " + "remaining", LabelFont, PaintBrush, 144, 144);


                // Long run-in caption. The spaces inside the literal push the second and third
                // questions to the right by hand. The following DrawString repeats the same
                // spacing so the blanks line up under each question.
                InfoBox(16, 140, 142, 147, "55. If prothesis (crown, bridge, dentures), is this                " +
                            "If no, reason for replacement:                          " +
                            "Date of prior placement:");
                oPrinter.DrawString("initial placement?" + "                                                           " +
                                        "_______________________" + "                             " +
                                        "____________________", LabelFont, PaintBrush, 18, 144);
                CheckBox2(35, 144, "Yes");
                CheckBox2(42, 144, "No");
                InfoBox(16, 147, 91.5f, 154, "56. Is treatment result of occupational illness or injury?");
                CheckBox2(67, 147.5f, "Yes");
                CheckBox2(74, 147.5f, "No");
                oPrinter.DrawString("Brief Description and dates ________________________________________", LabelFont, PaintBrush, 18, 151);
                InfoBox(91.5f, 147, 192, 154, "57. Is treatment result of:");
                CheckBox2(115, 147.5f, "auto accident?");
                CheckBox2(130, 147.5f, "other accident?");
                CheckBox2(146, 147.5f, "neither");
                oPrinter.DrawString("Brief Description and dates ________________________________________", LabelFont, PaintBrush, 93, 151);

                // Treatment section box spanning y 156–233. It holds the diagnosis index, the
                // service grid, the missing-teeth chart, the remarks area and the fee summary
                // column.
                MainBox(11, 156, 192, 233, "", "", "");
                oPrinter.DrawString("58. Diagnosis Code Index", LabelFont, PaintBrush, 13, 157);
                // Eight diagnosis slots spaced 22 units apart. Slot i starts at x 13 + (i − 1) ×
                // 22, so slot 8 sits at x 167.
                for (int i = 1; i <= 8; i++)
                {
                    oPrinter.DrawString(i.ToString() + ".__________", LabelFont, PaintBrush, 13 + (i - 1) * 22, 160);
                }
                InfoBox(11, 163, 167, 166, "59. Examination and treatment plans - List teeth in order");
                // Nine grid rows 4.25 tall starting at y 166. Row 0 is the header, and rows 1–8
                // hold service lines. The grid ends at 166 + 9 × 4.25 = 204.25, exactly where the
                // tooth-chart boxes begin.
                for (int i = 0; i < 9; i++)
                {
                    // The eight rectangles share each row. Their x and width pairs (11/20, 31/12,
                    // 43/14, 57/20, 77/19, 96/5, 101/51, 152/15) form the date, tooth, surface,
                    // diagnosis, procedure, quantity, description and fee columns.
                    oPrinter.DrawRectangle(DrawPen, 11, System.Convert.ToSingle(166 + i * 4.25), 20, System.Convert.ToSingle(4.25));
                    oPrinter.DrawRectangle(DrawPen, 31, System.Convert.ToSingle(166 + i * 4.25), 12, System.Convert.ToSingle(4.25));
                    oPrinter.DrawRectangle(DrawPen, 43, System.Convert.ToSingle(166 + i * 4.25), 14, System.Convert.ToSingle(4.25));
                    oPrinter.DrawRectangle(DrawPen, 57, System.Convert.ToSingle(166 + i * 4.25), 20, System.Convert.ToSingle(4.25));
                    oPrinter.DrawRectangle(DrawPen, 77, System.Convert.ToSingle(166 + i * 4.25), 19, System.Convert.ToSingle(4.25));
                    oPrinter.DrawRectangle(DrawPen, 96, System.Convert.ToSingle(166 + i * 4.25), 5, System.Convert.ToSingle(4.25));
                    oPrinter.DrawRectangle(DrawPen, 101, System.Convert.ToSingle(166 + i * 4.25), 51, System.Convert.ToSingle(4.25));
                    oPrinter.DrawRectangle(DrawPen, 152, System.Convert.ToSingle(166 + i * 4.25), 15, System.Convert.ToSingle(4.25));
                    // Row 0 holds column headings, so line numbers 1–8 are written only in data
                    // rows. Each number is repeated in the date, procedure, description and fee
                    // columns.
                    if (i > 0)
                    {
                        oPrinter.DrawString(i.ToString() + ".", LabelFont, PaintBrush, 12, 167.5f + i * 4.25f);
                        oPrinter.DrawString(i.ToString() + ".", LabelFont, PaintBrush, 78, 167.5f + i * 4.25f);
                        oPrinter.DrawString(i.ToString() + ".", LabelFont, PaintBrush, 102, 167.5f + i * 4.25f);
                        oPrinter.DrawString(i.ToString() + ".", LabelFont, PaintBrush, 153, 167.5f + i * 4.25f);
                    }
                }

                //-------dividing lines--------
                oPrinter.DrawLine(DrawPen, 14, System.Convert.ToSingle(170.25), 14, System.Convert.ToSingle(204.25));
                // The rules at x 14, 18.5 and 23 divide the date column into month, day and year
                // for rows 1–8 only, from y 170.25 to 204.25. The rules at 80, 104 and 155 run
                // just right of the repeated line numbers.
                oPrinter.DrawLine(DrawPen, System.Convert.ToSingle(18.5), System.Convert.ToSingle(170.25), System.Convert.ToSingle(18.5), System.Convert.ToSingle(204.25));
                oPrinter.DrawLine(DrawPen, 23, System.Convert.ToSingle(170.25), 23, System.Convert.ToSingle(204.25));
                oPrinter.DrawLine(DrawPen, 80, System.Convert.ToSingle(170.25), 80, System.Convert.ToSingle(204.25));
                oPrinter.DrawLine(DrawPen, 104, System.Convert.ToSingle(170.25), 104, System.Convert.ToSingle(204.25));
                oPrinter.DrawLine(DrawPen, 155, System.Convert.ToSingle(170.25), 155, System.Convert.ToSingle(204.25));

                oPrinter.DrawString("Date service complete", LabelFont, PaintBrush, 12, 166.5f);
                oPrinter.DrawString("Mo.  Day  Year", LabelFont, PaintBrush, 15, 168.5f);
                oPrinter.DrawString("Tooth", LabelFont, PaintBrush, 35, 167.5f);
                oPrinter.DrawString("Surface", LabelFont, PaintBrush, 47, 167.5f);
                oPrinter.DrawString("Diagnosis Index #", LabelFont, PaintBrush, 58, 167.5f);
                oPrinter.DrawString("Procedure Code", LabelFont, PaintBrush, 80, 167.5f);
                oPrinter.DrawString("Qty", LabelFont, PaintBrush, 97, 167.5f);
                oPrinter.DrawString("Description", LabelFont, PaintBrush, 123, 167.5f);
                oPrinter.DrawString("Fee", LabelFont, PaintBrush, 158, 167.5f);
                // Box covering the header row and first data row of the narrow right column, x
                // 167–192.
                InfoBox(167, 163, 192, 170.25f, "Admin. Use Only");

                // Tooth chart area. The Permanent and Primary captions sit over the two halves
                // built by the loop below.
                InfoBox(11, 204.25f, 124, 209, "60. Identify all missing teeth with 'X' using the Universal/National System");
                oPrinter.DrawString("Permanent", LabelFont, PaintBrush, 41, 207);
                oPrinter.DrawString("Primary", LabelFont, PaintBrush, 101, 207);

                InfoBox(124, 204.25f, 152, 209, "Total Fee");
                // Total fee value box. WriteHeader prints the claim total at (153, 205) only on
                // the last page.
                oPrinter.DrawRectangle(DrawPen, 152, System.Convert.ToSingle(204.25), 15, System.Convert.ToSingle(4.75));

                // Two chart rows at y 209 and 213. Each row has two permanent-teeth halves (x
                // 11–50 and 50–87), two primary-teeth halves (87–105.5 and 105.5–124), and a
                // fee-summary label and value cell.
                for (short i = 1; i <= 2; i++)
                {
                    oPrinter.DrawRectangle(DrawPen, 11, 209 + (i - 1) * 4, 39, 4);
                    oPrinter.DrawRectangle(DrawPen, 50, 209 + (i - 1) * 4, 37, 4);
                    oPrinter.DrawRectangle(DrawPen, 87, 209 + (i - 1) * 4, 18.5f, 4);
                    oPrinter.DrawRectangle(DrawPen, 105.5f, 209 + (i - 1) * 4, 18.5f, 4);
                    oPrinter.DrawRectangle(DrawPen, 124, 209 + (i - 1) * 4, 28, 4);
                    oPrinter.DrawRectangle(DrawPen, 152, 209 + (i - 1) * 4, 15, 4);

                    short k;
                    // Permanent teeth numbers. In row 1, k + 0 gives 1–8, and the second half's k
                    // + 8 gives 9–16. In row 2, k + (33 − 2k) = 33 − k gives 32 down to 25, and k
                    // + 8 + (17 − 2k) = 25 − k gives 24 down to 17. So the upper arch reads left
                    // to right and the lower arch right to left.
                    for (k = 1; k <= 8; k++)
                    {
                        oPrinter.DrawString((k + (i - 1) * (33 - 2 * k)).ToString(), LabelFont, PaintBrush, 15 + (k - 1) * 4.25f, 210 + (i - 1) * 4);
                        oPrinter.DrawString((k + 8 + (i - 1) * (17 - 2 * k)).ToString(), LabelFont, PaintBrush, 53 + (k - 1) * 4.25f, 210 + (i - 1) * 4);
                    }
                    for (k = 1; k <= 5; k++)
                    {
                        // Primary teeth letters from character codes. Row 1 gives 65–69 (A–E) and
                        // 70–74 (F–J). Row 2 gives 85 − k (T down to P) and 80 − k (O down to K).
                        // WriteHeader uses the same formulas in reverse to place missing-tooth
                        // marks.
                        oPrinter.DrawString(System.Convert.ToChar(64 + k + (i - 1) * (21 - 2 * k)).ToString(), LabelFont, PaintBrush, 90 + (k - 1) * 3, 210 + (i - 1) * 4);
                        oPrinter.DrawString(System.Convert.ToChar(69 + k + (i - 1) * (11 - 2 * k)).ToString(), LabelFont, PaintBrush, 108 + (k - 1) * 3, 210 + (i - 1) * 4);
                    }
                }

                oPrinter.DrawString("Payment by other plan", LabelFont, PaintBrush, 126, 210);
                oPrinter.DrawString("Max. Allowable", LabelFont, PaintBrush, 126, 214);
                // Four more fee-summary rows from y 217, 4 units tall each. They end at 233, the
                // bottom of the treatment section, and take the deductible, carrier percentage,
                // carrier pays and patient pays captions.
                for (int i = 0; i < 4; i++)
                {
                    oPrinter.DrawRectangle(DrawPen, 124, 217 + (i) * 4, 28, 4);
                    oPrinter.DrawRectangle(DrawPen, 152, 217 + (i) * 4, 15, 4);
                }
                oPrinter.DrawString("61. Remarks for unusual services", LabelFont, PaintBrush, 13, 217.5f);
                oPrinter.DrawString("Deductible", LabelFont, PaintBrush, 126, 218);
                oPrinter.DrawString("Carrier %", LabelFont, PaintBrush, 126, 222);
                oPrinter.DrawString("Carrier pays", LabelFont, PaintBrush, 126, 226);
                oPrinter.DrawString("Patient pays", LabelFont, PaintBrush, 126, 230);

                // Treating dentist certification section spanning y 235–249. The signature-line
                // captions are spaced with literal blanks so they sit under the places where
                // WriteHeader prints name, license and date.
                MainBox(11, 235, 192, 249, "", "", "");
                oPrinter.DrawString("62. I hereby certify that the procedure as indicated by date have been completed and that the fees submitted are the", LabelFont, PaintBrush, 13, 235.5f);
                oPrinter.DrawString("actual fees I have charged and intend to collect for those procedures.  For pre-treatment estimates, the fees submitted", LabelFont, PaintBrush, 13, 237.6f);
                oPrinter.DrawString("are the actural fees I intend to collect for those procedures.", LabelFont, PaintBrush, 13, 239.7f);

                oPrinter.DrawString("_______________________________________________________________________________________________", LabelFont, PaintBrush, 13, 244.5f);
                oPrinter.DrawString("Print Name of Treating Dentist" +
                                        "                " + "Signature of Treating Dentist" +
                                        "                            " + "License Number" +
                                        "               " + "Date",
                                LabelFont, PaintBrush, 13, 246.5f);

                InfoBox(118, 235, 192, 241, "63. Address where treatment was performed");
                InfoBox(118, 241, 161, 249, "64. City");
                InfoBox(161, 241, 174, 249, "65. State");
                oPrinter.DrawString("66. Zip Code", LabelFont, PaintBrush, 176, 241.5f);

                // Runs only on the form branch and only after every element has been drawn.
                ScaleImage(scale);
                               
            }
        }
        
        /// <summary>
        /// Prints every claim-level value onto the form. ClaimItem is read by numbered field, value
        /// and subvalue. Where the data has qualifier lists, Locate finds a qualifier and returns
        /// its position in idx, and that position then indexes the paired value field (134/135,
        /// 28/29, 122/123/124, 220/221–228, 132/133). Checkbox choices are drawn with
        /// CheckedBoxSmall, text with DrawString, and long values are cut or given a smaller font
        /// to fit their boxes. It ends by printing the page number.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            string ItemValue;
            bool ItemFound;
            SixLabors.Fonts.Font amtFont;
            SixLabors.Fonts.Font totFont;
            int count;
            int idx, idx2, i;
            // Claim-level bold fonts at 34 and 37.4 points, before any scaling the base applies.
            totFont = PrintForms.Arial.CreateFont(10f * fontSize, FontStyle.Bold);
            amtFont = PrintForms.Arial.CreateFont(11f * fontSize, FontStyle.Bold);

            //ROW 1-Carrier ID Type
            ItemValue = ClaimItem.SubValue(279, 1, 3).StringValue;
            // When subvalue 3 of field 279 is empty, value 3 of field 17 is used instead.
            if (string.IsNullOrEmpty(ItemValue))
            {
                ItemValue = ClaimItem.Value(17, 3).StringValue;
            }
            oPrinter.DrawString(ItemValue, DataFont2, PrintForms.BlackBrush, 56.5f, 21f);

            // "PB" checks the first claim-type box. Any other value, including empty, checks the
            // second box.
            if (ClaimItem.Field(109).StringValue == "PB")
            {
                CheckedBoxSmall(15, 20.7f);
            }
            else
            {
                CheckedBoxSmall(15, 23.5f);
            }
            //ROW 2-Submitter ID
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont, PrintForms.BlackBrush, 132, 5.5f);
            //ROW 3-Clearinghouse ID,Repricer's ID
            if (ClaimItem.Field(134).Locate("D9", out idx, "AL"))
            {
                // Only one of the two captions is drawn. D9 takes precedence over 9A, and each
                // prints the value of field 135 at the position where its qualifier was found in
                // field 134.
                oPrinter.DrawString("Clearing House ID: ", MicroLabel, PaintBrush, 106, 10);
                oPrinter.DrawString(ClaimItem.Value(135, idx).StringValue, DataFont, PrintForms.BlackBrush, 132, 9.5f);
            }
            else if (ClaimItem.Field(134).Locate("9A", out idx, "AL"))
            {
                oPrinter.DrawString("Repricer's ID: ", MicroLabel, PaintBrush, 106, 10);
                oPrinter.DrawString(ClaimItem.Value(135, idx).StringValue, DataFont, PrintForms.BlackBrush, 132, 9.5f);
            }
            //ROW4-orig reference number
            if (ClaimItem.Field(134).Locate("F8", out idx, "AL"))
            {
                // F8 and G3 are searched independently of the clearinghouse branch, so any
                // combination of these rows can appear.
                oPrinter.DrawString(ClaimItem.Value(135, idx).StringValue, DataFont, PrintForms.BlackBrush, 132, 13.5f);
            }
            //ROW6-Carrier ID
            if (ClaimItem.Field(134).Locate("G3", out idx, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(135, idx).StringValue, DataFont, PrintForms.BlackBrush, 57, 27);
            }
            //ROW8-PriorAuth
            oPrinter.DrawString(ClaimItem.Field(110).StringValue, DataFont, PrintForms.BlackBrush, 34, 30.5f);
            //ROW9-Carrier name,carrier address,carrier city,carrier state,carrier zip
            oPrinter.DrawString(ClaimItem.Value(80, 1).StringValue, totFont, PrintForms.BlackBrush, 98, 22);
            // Carrier address, city and state are read from value 1 of fields 83–85. The zip is
            // formatted by StringFunc.Zip before it is drawn.
            oPrinter.DrawString(ClaimItem.Value(83, 1).StringValue, totFont, PrintForms.BlackBrush, 98, 28);
            oPrinter.DrawString(ClaimItem.Value(84, 1).StringValue, totFont, PrintForms.BlackBrush, 90, 33.5f);
            oPrinter.DrawString(ClaimItem.Value(85, 1).StringValue, totFont, PrintForms.BlackBrush, 160, 33.5f);
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.Value(86, 1).StringValue), totFont, PrintForms.BlackBrush, 173, 33.5f);
            //ROW11-Patient name
            ItemValue = ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue;
            // Name is built as "Last, First Middle" and cut to 29 characters. Even with all three
            // parts empty, the ", " separator is still drawn.
            if (ItemValue.Length > 29)
            {
                ItemValue = ItemValue.Substring(0, 29);
            }
            oPrinter.DrawString(ItemValue, totFont, PrintForms.BlackBrush, 17.5f, 43);
            if (string.IsNullOrEmpty(ClaimItem.Value(96, 2).StringValue))
            {
                ItemValue = ClaimItem.Value(96, 1).StringValue;
                if (!string.IsNullOrEmpty(ItemValue))
                {
                    oPrinter.DrawString(ItemValue.Substring(0, Math.Min(ItemValue.Length, 24)), totFont, PrintForms.BlackBrush, 83, 43);
                }
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Value(96, 1).StringValue, DataFont2, PrintForms.BlackBrush, 83, 41.5f);
                oPrinter.DrawString(ClaimItem.Value(96, 2).StringValue, DataFont2, PrintForms.BlackBrush, 83, 44);
            }
            oPrinter.DrawString(ClaimItem.Value(97, 1).StringValue, amtFont, PrintForms.BlackBrush, 131, 43);
            oPrinter.DrawString(ClaimItem.Value(98, 1).StringValue, amtFont, PrintForms.BlackBrush, 183, 43);
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(99,1,1).StringValue), amtFont, PrintForms.BlackBrush, 160, 49.5f);
            // The "D4/" conversion formats the date from field 102 value 1 for the birth-date box.
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 102, 1 }), amtFont, PrintForms.BlackBrush, 17.5f, 49.5f);
            oPrinter.DrawString(ClaimItem.Value(95, 1).StringValue, amtFont, PrintForms.BlackBrush, 53, 49.5f);
            float xpos = 0;
            float ypos = 49.5f;
            // Only "F" and "M" mark a sex box. Any other code leaves both empty.
            if (ClaimItem.Value(103, 1).StringValue == "F")
            {
                CheckedBoxSmall(101, ypos);
            }
            else if (ClaimItem.Value(103, 1).StringValue == "M")
            {
                CheckedBoxSmall(95, ypos);
            }

            // row 12 patient relationship
            xpos = 40; ypos = 56;

            // Empty or "18" checks Self, "01" checks Spouse and "19" checks Child. Any other code
            // is looked up in Dictionaries.RelationshipCode and written as "x" plus its
            // description on the Other line at x 40. A code missing from the dictionary prints
            // nothing.
            if (string.IsNullOrEmpty(ClaimItem.Field(54).StringValue) || (ClaimItem.Field(54).StringValue == "18"))
            {
                CheckedBoxSmall(17.5f, ypos);
            }
            else if (ClaimItem.Field(54).StringValue == "01")
            {
                CheckedBoxSmall(23, ypos);
            }
            else if (ClaimItem.Field(54).StringValue == "19")
            {
                CheckedBoxSmall(33, ypos);
            }
            else if (Dictionaries.RelationshipCode.TryGetValue(ClaimItem.Field(54).StringValue, out ItemValue))
            {
                oPrinter.DrawString("x      " + ItemValue, DataFont, PrintForms.BlackBrush, xpos, ypos);
            }

            //ROW13-Subscriber name,subscriber address,subscriber city,subscriber state,subscriber zip
            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, amtFont, PrintForms.BlackBrush, 17.5f, 66);

            // Group name from field 52 value 1, cut to 19 characters for the group name box.
            ItemValue = ClaimItem.Value(52, 1).StringValue;
            if (!string.IsNullOrEmpty(ItemValue))
            {
                oPrinter.DrawString(ItemValue.Substring(0, Math.Min(ItemValue.Length, 19)), amtFont, PrintForms.BlackBrush, 44, 66);
            }
            oPrinter.DrawString(ClaimItem.Value(51, 1).StringValue, amtFont, PrintForms.BlackBrush, 85.3f, 66);
            // Subscriber name follows the same "Last, First Middle" rule and 29-character limit as
            // the patient name.
            ItemValue = ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue;
            if (ItemValue.Length > 29)
            {
                ItemValue = ItemValue.Substring(0, 29);
            }
            oPrinter.DrawString(ItemValue, amtFont, PrintForms.BlackBrush, 17.5f, 72.5f);
            // Subscriber address uses the same one-line or two-line choice as the patient address,
            // with y 79 for a single line and 78/80.8 for two.
            if (string.IsNullOrEmpty(ClaimItem.SubValue(66, 1, 2).StringValue))
            {
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, amtFont, PrintForms.BlackBrush, 17.5f, 79);
            }
            else
            {
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, DataFont2, PrintForms.BlackBrush, 17.5f, 78);
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 2).StringValue, DataFont2, PrintForms.BlackBrush, 17.5f, 80.8f);
            }
            oPrinter.DrawString(ClaimItem.Value(67, 1).StringValue, amtFont, PrintForms.BlackBrush, 17.5f, 86);
            oPrinter.DrawString(ClaimItem.Value(68, 1).StringValue, amtFont, PrintForms.BlackBrush, 67, 86);
            oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(69, 1, 1).StringValue), amtFont, PrintForms.BlackBrush, 82f, 86f);
            
            // Subscriber birth date and sex come from value 1 of fields 70 and 71. The sex marks
            // sit at x 93 (M) and 99 (F).
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 70, 1 }), amtFont, PrintForms.BlackBrush, 17.5f, 93.5f);
            ypos = 93;
            if (ClaimItem.Value(71, 1).StringValue == "F")
            {
                CheckedBoxSmall(99, ypos);
            }
            else if (ClaimItem.Value(71, 1).StringValue == "M")
            {
                CheckedBoxSmall(93, ypos);
            }

            //ROW14-Additional Subscriber name,additional subscriber address,additional subscriber city,additional subscriber state,additional subscriber zip
            ypos = 65.5f;
            // da holds the font for the current other-coverage value. It starts as the large
            // amount font and drops to DataFont2 for values longer than 10 characters.
            SixLabors.Fonts.Font da = amtFont;
            // A non-empty value 2 in field 50 is treated as a second coverage. It checks Yes and
            // fills the other-policy boxes from value 2 of fields 60–71 and 52. Otherwise only No
            // is checked.
            if (!string.IsNullOrEmpty(ClaimItem.Value(50, 2).StringValue))
            {
                CheckedBoxSmall(129, ypos);
                ItemValue = ClaimItem.Value(65, 2).StringValue;
                // Value 2 of field 65 goes into the policy-number box. For example, an
                // 11-character value switches to DataFont2.
                if (ItemValue.Length > 10)
                {
                    da = DataFont2;
                }
                oPrinter.DrawString(ItemValue, da, PrintForms.BlackBrush, 168.5f, 66);

                ItemValue = ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue;
                if (ItemValue.Length > 29)
                {
                    ItemValue = ItemValue.Substring(0, 29);
                }
                oPrinter.DrawString(ItemValue, totFont, PrintForms.BlackBrush, 108, 72.5f);
                oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 70, 2 }), totFont, PrintForms.BlackBrush, 108, 80);
                ypos = 80;
                if (ClaimItem.Value(71, 2).StringValue == "F")
                {
                    CheckedBoxSmall(157, ypos);
                }
                else if (ClaimItem.Value(71, 2).StringValue == "M")
                {
                    CheckedBoxSmall(148, ypos);
                }
                // Reset before the program name. Without it, the previous choice of DataFont2
                // would carry over.
                da = totFont;
                ItemValue = ClaimItem.Value(52, 2).StringValue;
                if (ItemValue.Length > 10)
                {
                    da = DataFont2;
                }

                oPrinter.DrawString(ItemValue, da, PrintForms.BlackBrush, 164, 80);
            }
            else
            {
                CheckedBoxSmall(108, ypos);
            }
            // Y and N are expanded to sentences for the patient signature line. Any other code is
            // printed as it stands.
            ItemValue = ClaimItem.Value(116, 1).StringValue;
            switch (ItemValue)
            {
                case "Y":
                    ItemValue = "Yes, Signature on file";
                    break;
                case "N":
                    ItemValue = "No, Provider is Not Allowed to Release Data";
                    break;
            }
            oPrinter.DrawString(ItemValue, amtFont, PrintForms.BlackBrush, 19.5f, 109.5f);
            // Assignment of benefits mapping: Y, N and W become readable text, and anything else
            // is printed raw.
            ItemValue = ClaimItem.Value(115, 1).StringValue;
            switch (ItemValue)
            {
                case "Y":
                    ItemValue = "Yes, Signature on file";
                    break;
                case "N":
                    ItemValue = "No";
                    break;
                case "W":
                    ItemValue = "Not Applicable";
                    break;
            }
            oPrinter.DrawString(ItemValue, amtFont, PrintForms.BlackBrush, 110, 109.5f);

            // Billing dentist name from field 18, cut to 23 characters. Fields 19 and 20 are then
            // joined with a space and cut to 17 characters for the next box.
            ItemValue = ClaimItem.Field(18).StringValue;
            if (!string.IsNullOrEmpty(ItemValue))
            {
                oPrinter.DrawString(ItemValue.Substring(0, Math.Min(ItemValue.Length, 23)), amtFont, PrintForms.BlackBrush, 17.5f, 122);
            }
            //ROW16-Billing dentist name
            ItemValue = ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
            if (!string.IsNullOrEmpty(ItemValue))
            {
                oPrinter.DrawString(ItemValue.Substring(0, Math.Min(ItemValue.Length, 17)), amtFont, PrintForms.BlackBrush, 64, 122);
            }

            //ROW16-Provider ID
            xpos = 130; ypos = 122;

            // Provider ID prefers the 1D qualifier in field 28 and falls back to G2. The value
            // comes from field 29 at the found position.
            if (ClaimItem.Field(28).Locate("1D", out idx, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, idx).StringValue, amtFont, PrintForms.BlackBrush, xpos, ypos);
            }
            else if (ClaimItem.Field(28).Locate("G2", out idx, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, idx).StringValue, amtFont, PrintForms.BlackBrush, xpos, ypos);
            }


            //ROW16-Dentist SSN or TIN
            xpos = 155; ypos = 122;

            ItemValue = "";
            // Qualifier "24" formats field 23 with the mask @@-@@@@@@@ and "34" with @@@-@@-@@@@,
            // the latter in the smaller DataFont. Any other qualifier prints the number
            // unformatted.
            if (ClaimItem.Field(22).StringValue == "24")
            {
                ItemValue = StringFunc.Format(ClaimItem.Field(23).StringValue, "@@-@@@@@@@");
                oPrinter.DrawString(ItemValue, amtFont, PrintForms.BlackBrush, xpos, ypos);
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
                oPrinter.DrawString(StringFunc.Format(ClaimItem.Field(23).StringValue, "@@@-@@-@@@@"),
     DataFont, PrintForms.BlackBrush, xpos, ypos);
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, amtFont, PrintForms.BlackBrush, xpos, ypos);
            }

            //ROW17-Billing dentist address
            if (string.IsNullOrEmpty(ClaimItem.Value(24, 2).StringValue))
            {
                // Billing address uses the one-line rule with a 35-character cut, or two stacked
                // DataFont2 lines when value 2 of field 24 exists.
                ItemValue = ClaimItem.Value(24, 1).StringValue;
                if (!string.IsNullOrEmpty(ItemValue))
                {
                    oPrinter.DrawString(ItemValue.Substring(0, Math.Min(ItemValue.Length, 35)), amtFont, PrintForms.BlackBrush, 17.5f, 128.5f);
                }
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, DataFont2, PrintForms.BlackBrush, 17.5f, 127.5f);
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, DataFont2, PrintForms.BlackBrush, 17.5f, 130);
            }

            //ROW18-Dentist license number
            xpos = 95; ypos = 128.5f;

            // The license is looked up first under the "82" entry of field 220 and its subvalue
            // qualifiers in 227 (1E, then 0B), with the text taken from 228. The flag makes fields
            // 28/29 a fallback only when that path printed nothing.
            bool licenseFound = false;
            if (ClaimItem.Value(220, 1).Locate("82", out idx, "AL"))
            {
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(227, 1, idx).StringValue))
                {
                    // With ||, 0B is searched only when 1E is absent, so idx2 ends up pointing at
                    // whichever qualifier was found.
                    if (ClaimItem.SubValue(227, 1, idx).Locate("1E", out idx2, "AL") || ClaimItem.SubValue(227, 1, idx).Locate("0B", out idx2, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, idx, idx2).StringValue, amtFont, PrintForms.BlackBrush, xpos, ypos);
                        licenseFound = true;
                    }
                }

            }
            if (!licenseFound && (ClaimItem.Field(28).Locate("1E", out idx, "AL") || ClaimItem.Field(28).Locate("0B", out idx, "AL")))
            {
                oPrinter.DrawString(ClaimItem.Value(29, idx).StringValue, amtFont, PrintForms.BlackBrush, xpos, ypos);
            }

            //ROW18-Place of Treatment
            ypos = 128;
            // "11" checks Office, and "21" or "22" check Hosp. Every other code, including empty,
            // checks Other, and ECF is never checked.
            switch (ClaimItem.Value(112, 1).StringValue)
            {
                case "11":
                    CheckedBoxSmall(154, ypos);
                    break;
                case "21":
                case "22":
                    CheckedBoxSmall(162, ypos);
                    break;
                default:
                    CheckedBoxSmall(178, ypos);
                    break;
            }

            //ROW19-Billing dentist city, state, zip
            ItemValue = ClaimItem.Field(25).StringValue;
            // Billing city is cut to 23 characters. The state comes from field 26, and the zip
            // from field 27 value 1.
            if (!string.IsNullOrEmpty(ItemValue))
            {
                oPrinter.DrawString(ItemValue.Substring(0, Math.Min(ItemValue.Length, 23)), amtFont, PrintForms.BlackBrush, 17.5f, 135);
            }
            oPrinter.DrawString(ClaimItem.Field(26).StringValue, amtFont, PrintForms.BlackBrush, 61, 135);
            ItemValue = ClaimItem.Value(27, 1).StringValue;
            da = DataFont;
            // A zip longer than 5 characters, such as a 9-digit zip, gets a bold 8.5 × fontSize
            // font and moves 1 unit left. A short zip uses DataFont at x 75.
            if (ItemValue.Length > 5)
            {
                da = PrintForms.Arial.CreateFont(8.5f * fontSize, FontStyle.Bold);
                xpos = 74; ypos = 135.5f;
            }
            else
            {
                xpos = 75; ypos = 135;
            }
            oPrinter.DrawString(StringFunc.Zip(ItemValue), da, PrintForms.BlackBrush, xpos, ypos);

            // radiographs enclosed
            xpos = 93; ypos = 135f;
            // Radiographs default to No. Scanning field 128 stops at the first value whose
            // subvalue 1 is "DA" or starts with "R", which checks Yes.
            ItemFound = false;
            for (idx = 1; idx <= ClaimItem.Field(128).count; idx++)
            {
                // The empty check comes first so that Substring(0, 1) is never called on an empty
                // string.
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(128, idx, 1).StringValue) && (ClaimItem.SubValue(128, idx, 1).StringValue == "DA" || ClaimItem.SubValue(128, idx, 1).StringValue.Substring(0, 1) == "R"))
                {
                    CheckedBoxSmall(xpos, ypos);
                    ItemFound = true;
                    break;
                }
            }
            if (!ItemFound)
            {
                CheckedBoxSmall(120, ypos);
            }

            // orthodontics   
            if (ClaimItem.Value(161, 3).StringValue == "Y")
            {
                // Orthodontics is marked only for "Y" or "N" in value 3 of field 161. Any other
                // value leaves both boxes blank.
                CheckedBoxSmall(173.5f, 132);
            }
            else if (ClaimItem.Value(161, 3).StringValue == "N")
            {
                CheckedBoxSmall(181, 132);
            }

            // The appliance placement date is the field 124/123 pair at the position of qualifier
            // 452 in field 122, formatted by StringFunc.DateFormat. Value 2 of field 161 goes
            // under months remaining.
            if (ClaimItem.Field(122).Locate("452", out idx, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, idx).StringValue, ClaimItem.Value(123, idx).StringValue), amtFont, PrintForms.BlackBrush, 145, 142);
            }
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, amtFont, PrintForms.BlackBrush, 181, 142.5f);

            //treatment for occupational injury or illness

            ItemFound = false;
            // An EM code anywhere in field 118 answers Yes to occupational illness or injury;
            // otherwise No is checked.
            if (ClaimItem.Field(118).Locate("EM", out idx, "AL"))
            {
                CheckedBoxSmall(67, 146);
                ItemFound = true;
            }
            else
            {
                CheckedBoxSmall(74, 146);
            }

            // The date is printed only when the Yes box was checked. Qualifier 439 supplies it,
            // and the accident question below reuses the same qualifier.
            if (ClaimItem.Field(122).Locate("439", out idx, "AL") && ItemFound)
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, idx).StringValue, ClaimItem.Value(123, idx).StringValue), amtFont, PrintForms.BlackBrush, 52, 148);
            }

            //treatment for sickness of accident
            ItemFound = false;
            // AA takes priority over OA. When neither is present, neither is checked.
            if (ClaimItem.Field(118).Locate("AA", out idx, "AL"))
            {
                CheckedBoxSmall(115, 146);
                ItemFound = true;
            }
            else if (ClaimItem.Field(118).Locate("OA", out idx, "AL"))
            {
                CheckedBoxSmall(130, 146);
                ItemFound = true;
            }
            else
            {
                CheckedBoxSmall(146, 146);

            }

            if (ClaimItem.Field(122).Locate("439", out idx, "AL") && ItemFound)
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, idx).StringValue, ClaimItem.Value(123, idx).StringValue), amtFont, PrintForms.BlackBrush, 125, 148);
            }

            // extracted teeth 
            for (i = 1; i <= ClaimItem.Field(162).count; i++)
            {
                // Each value of field 162 is one tooth entry: subvalue 1 is the tooth and subvalue
                // 2 its status. Empty tooth entries are skipped.
                ItemValue = ClaimItem.SubValue(162, i, 1).StringValue;
                if (string.IsNullOrEmpty(ItemValue))
                {

                    continue;
                }
                // idx is the chart row, with 0 for the upper row at y 209 and 1 for the lower at
                // 213. Both rows are tested for each tooth.
                for (idx = 0; idx <= 1; idx++)
                {
                    if (StringFunc.IsNumeric(ItemValue))
                    {
                        long iVal = System.Convert.ToInt64(ItemValue);
                        // Numbers outside 1–32 leave the row loop at once, so nothing is marked
                        // for them.
                        if (iVal > 32 || iVal < 1)
                        {
                            break;
                        }
                        for (idx2 = 1; idx2 <= 8; idx2++)
                        {
                            // Inverts the numbering formulas drawn in PaintForm, and marks only
                            // when status is "M". For example, tooth 30 fails every upper-row
                            // slot; in row 1, 33 − idx2 = 30 gives idx2 = 3, so the mark goes at x
                            // 15.5 + 2 × 4.25 = 24 and y 213.
                            if (iVal == idx2 + idx * (33 - 2 * idx2) && ClaimItem.SubValue(162, i, 2).StringValue == "M")
                            {
                                CheckedBoxSmall(15.5f + (idx2 - 1) * 4.25f, 209 + idx * 4);
                            }
                            if (iVal == idx2 + 8 + idx * (17 - 2 * idx2) && ClaimItem.SubValue(162, i, 2).StringValue == "M")
                            {
                                CheckedBoxSmall(53.5f + (idx2 - 1) * 4.25f, 209 + idx * 4);
                            }
                        }
                    }
                    else
                    {
                        // A non-numeric tooth must be a single character. Its character code is
                        // compared with the letter formulas, so only the uppercase letters A–T can
                        // match.
                        if (ItemValue.Length != 1)
                        {
                            break;
                        }
                        long iVal = System.Convert.ToChar(ItemValue);
                        for (idx2 = 1; idx2 <= 5; idx2++)
                        {
                            // Example: "Q" is 81, and in row 1, 85 − idx2 = 81 gives idx2 = 4.
                            // That places the mark at x 90 + 3 × 3 = 99 and y 213 in the
                            // lower-left primary half.
                            if (iVal == 64 + idx2 + idx * (21 - 2 * idx2) && ClaimItem.SubValue(162, i, 2).StringValue == "M")
                            {
                                CheckedBoxSmall(90 + (idx2 - 1) * 3, 209 + idx * 4);
                            }
                            if (iVal == 69 + idx2 + idx * (11 - 2 * idx2) && ClaimItem.SubValue(162, i, 2).StringValue == "M")
                            {
                                CheckedBoxSmall(108 + (idx2 - 1) * 3, 209 + idx * 4);
                            }
                        }
                    }
                }
            }

            //Remarks
            for (idx = 1; idx <= ClaimItem.Field(136).count; idx++)
            {
                // At most four remark lines fit. They land at y 216.5 + idx × 3, that is 219.5,
                // 222.5, 225.5 and 228.5.
                if (idx > 4)
                {
                    break;
                }
                // Each remark is printed as "subvalue 1: subvalue 2". Lines longer than 60
                // characters get a bold 7 × fontSize font instead of DataFont2. Long lines are not
                // cut.
                ItemValue = ClaimItem.SubValue(136, idx, 1).StringValue + ": " + ClaimItem.SubValue(136, idx, 2).StringValue;
                if (ItemValue.Length > 60)
                {
                    da = PrintForms.Arial.CreateFont(7f * fontSize, FontStyle.Bold);
                }
                else
                {
                    da = DataFont2;
                }
                oPrinter.DrawString(ItemValue, da, PrintForms.BlackBrush, 13.5f, 216.5f + idx * 3);
            }
            //Patient pays
            if (ClaimItem.Field(132).Locate("F5", out idx, "AL"))
            {
                // Patient pays is the field 133 amount at qualifier F5 in field 132, converted
                // with "MR2".
                oPrinter.DrawString(ClaimItem.Oconv("MR2", new int[] { 133, idx }), amtFont, PrintForms.BlackBrush, 153, 229);
            }


            // The claim total from field 111 is printed only when the current page is the last
            // one, so earlier pages of a multi-page claim leave the Total Fee box empty.
            if (PageNumber == MaxPage)
            {
                oPrinter.DrawString(ClaimItem.Oconv("MR2", new int[] { 111 }), amtFont, PrintForms.BlackBrush, 153, 205);
            }

            // Treating dentist name is built from text parts of field 221 at the "82" entry. Part
            // 2 is used alone, or, when part 3 exists, parts 3, 4 and 6 are appended after a
            // comma. The result is trimmed and cut to 20 characters.
            if (ClaimItem.Value(220, 1).Locate("82", out idx, "AL"))
            {
                ItemValue = ClaimItem.TextValue(221, 1, idx, 2).StringValue;
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, idx, 3).StringValue))
                {
                    ItemValue = ItemValue + ", " + ClaimItem.TextValue(221, 1, idx, 3).StringValue + " " +
                            ClaimItem.TextValue(221, 1, idx, 4).StringValue + " " + ClaimItem.TextValue(221, 1, idx, 6).StringValue;
                }
                ItemValue = ItemValue.Trim();
                if (ItemValue.Length > 20)
                {
                    ItemValue = ItemValue.Substring(0, 20);
                }
                oPrinter.DrawString(ItemValue, amtFont, PrintForms.BlackBrush, 13.5f, 242);
            }

            if (ClaimItem.Value(220, 1).Locate("82", out idx, "AL"))
            {
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(227, 1, idx).StringValue))
                {
                    // Here only the 1E qualifier is tried, and count is reused as the found
                    // position.
                    if (ClaimItem.SubValue(227, 1, idx).Locate("1E", out count, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, idx, count).StringValue, amtFont, PrintForms.BlackBrush, 77, 242);
                    }
                }
            }

            // The signature date prefers qualifier 472 in field 122. Failing that, it falls back
            // to field 3 formatted with "D4/".
            if (ClaimItem.Field(122).Locate("472", out idx, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, idx).StringValue, ClaimItem.Value(123, idx).StringValue), amtFont, PrintForms.BlackBrush, 100, 242);
            }
            else
            {
                oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 3 }), amtFont, PrintForms.BlackBrush, 100, 242);
            }
            // Treatment address comes from the FA entry of field 220, or else the 77 entry. Field
            // 222 supplies the street, and parts 1–3 of field 223 fill the city, state and zip
            // boxes.
            if (ClaimItem.Value(220, 1).Locate("FA", out idx, "AL") || ClaimItem.Value(220, 1).Locate("77", out idx, "AL"))
            {
                oPrinter.DrawString(ClaimItem.TextValue(222, 1, idx, 1).StringValue, amtFont, PrintForms.BlackBrush, 120, 237);
                oPrinter.DrawString(ClaimItem.TextValue(223, 1, idx, 1).StringValue, amtFont, PrintForms.BlackBrush, 120, 244);
                oPrinter.DrawString(ClaimItem.TextValue(223, 1, idx, 2).StringValue, amtFont, PrintForms.BlackBrush, 164, 244);
                oPrinter.DrawString(ClaimItem.TextValue(223, 1, idx, 3).StringValue, amtFont, PrintForms.BlackBrush, 178, 244);
            }
            PrintPageNumber(80, 2, null);
        }

        /// <summary>
        /// Prints one service line. The row is picked from detailNumber, wrapping every eight
        /// lines. The method then fills the date, tooth, surface, procedure, quantity, description
        /// and fee columns from the 29x–30x fields at value detailNumber.
        /// </summary>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string ItemValue;
            string[] DateArray;

            int idx;
            // x 15 starts the date text just inside the date column, right of the line number.
            float xpos = 15;
            // Row offset is (detailNumber − 1) mod 8, computed with integer division. For example,
            // detail 10 gives 9 − 8 = 1, so y = 170.5 + 4.25 = 174.75, the second data row.
            float ypos = 170.5f + (detailNumber - 1 - ((detailNumber - 1) / 8) * 8) * 4.25f;

            // Looks for a line-level date under 472, then 452, then 446 in field 306. When none is
            // found, it falls back to the claim-level dates in field 122 under 472, 452 or 435.
            if ((ClaimItem.Value(306, detailNumber).Locate("472", out idx, "AL") || ClaimItem.Value(306, detailNumber).Locate("452", out idx, "AL")) ||
                ClaimItem.Value(306, detailNumber).Locate("446", out idx, "AL"))
            {
                // The formatted date is passed through StringFunc.Range with part 1 and "-" as the
                // delimiter, then split on '/'.
                ItemValue = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, idx).StringValue,
                    ClaimItem.SubValue(307, detailNumber, idx).StringValue), 1, "-");
                if (!string.IsNullOrEmpty(ItemValue))
                {
                    // The first three parts are printed with extra spaces so they fall under the
                    // Mo., Day and Year headings.
                    DateArray = ItemValue.Split('/');
                    oPrinter.DrawString(DateArray[0] + "  " + DateArray[1] + " " + DateArray[2], DataFont2, PrintForms.BlackBrush, xpos, ypos);
                }
            }
            else if (ClaimItem.Field(122).Locate("472", out idx, "AL") || ClaimItem.Field(122).Locate("452", out idx, "AL") || ClaimItem.Field(122).Locate("435", out idx, "AL"))
            {
                ItemValue = StringFunc.DateFormat(ClaimItem.Value(124, idx).StringValue, ClaimItem.Value(123, idx).StringValue);
                if (!string.IsNullOrEmpty(ItemValue))
                {
                    DateArray = ItemValue.Split('/');
                    oPrinter.DrawString(DateArray[0] + "  " + DateArray[1] + " " + DateArray[2], DataFont2, PrintForms.BlackBrush, xpos, ypos);
                }
            }

            ItemValue = "";
            // Tooth column: text part 2 of every value in field 293 for this line, joined with
            // single spaces. Leading and trailing blanks are trimmed.
            for (int j = 1; j <= ClaimItem.Value(293, detailNumber).count; j++)
            {
                ItemValue += " " + ClaimItem.TextValue(293, detailNumber, j, 2).StringValue;
            }
            ypos = 170.5f + (detailNumber - 1 - ((detailNumber - 1) / 8) * 8) * 4.25f;

            ItemValue = ItemValue.Trim();
            if (!string.IsNullOrEmpty(ItemValue))
            {
                oPrinter.DrawString(ItemValue, DataFont2, PrintForms.BlackBrush, 32, ypos);
            }
            ItemValue = "";
            for (int j = 1; j <= ClaimItem.Value(293, detailNumber).count; j++)
            {
                // Surface column is built the same way from part 3, with every character of code
                // 250 removed before joining.
                ItemValue += " " + ClaimItem.TextValue(293, detailNumber, j, 3).StringValue.Replace(System.Convert.ToChar(250).ToString(), "");
            }
            ItemValue = ItemValue.Trim();
            if (!string.IsNullOrEmpty(ItemValue))
            {
                oPrinter.DrawString(ItemValue, DataFont2, PrintForms.BlackBrush, 44, ypos);
            }
            // Procedure code and quantity are printed as they stand, at x 81 and 98.
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, DataFont2, PrintForms.BlackBrush, 81, ypos);
            oPrinter.DrawString(ClaimItem.Value(301, detailNumber).StringValue, DataFont2, PrintForms.BlackBrush, 98, ypos);
            // The description starts from the procedure code. A code that does not begin with "D"
            // has its first character replaced, not prefixed, so "X1110" becomes "D1110".
            ItemValue = ClaimItem.SubValue(298, detailNumber, 2).StringValue;

            if (!string.IsNullOrEmpty(ItemValue))
            {
                if (ItemValue.Substring(0, 1) != "D")
                {
                    ItemValue = "D" + ItemValue.Substring(1);
                }
            }
            // A non-empty subvalue 7 of field 298 replaces that code as the description.
            if (ClaimItem.SubValue(298, detailNumber, 7).StringValue != "")
            {
                ItemValue = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
            }
            // Cut to 26 characters to fit the description column.
            if (ItemValue.Length > 26)
            {
                ItemValue = ItemValue.Substring(0, 26);
            }
            oPrinter.DrawString(ItemValue, DataFont2, PrintForms.BlackBrush, 105, ypos);
            // The line fee is field 299 converted with "MR2" and placed in the fee column at x
            // 155.5.
            oPrinter.DrawString(ClaimItem.Oconv("MR2", new int[] { 299, detailNumber }), DataFont2, PrintForms.BlackBrush, 155.5f, ypos);
        }
    }
}
