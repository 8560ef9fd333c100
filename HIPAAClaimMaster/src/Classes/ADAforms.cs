/*
 * Draws a paper dental claim form with System.Drawing and fills it from a claim record held in a
 * DynamicArray, where each item is read by field, value and sub-value number. ADAforms sits on
 * HIPPAForms and uses its inherited drawing surface oPrinter, its brushes, pens and label fonts,
 * and adds its own pens and fonts, set up once in Initialize by both constructors.
 * PaintADAforms_2004_2006 draws the empty grid, WriteHeader_2004_2006 prints the claim-level
 * values, and ExtractDetail_2004_2006 prints one service line into one of ten grid rows. The three
 * methods share no data, but their hard-coded coordinates must stay aligned: every value and "x"
 * mark is placed to land inside a box drawn by the paint method.
 */
using HIPAAClaimMaster.DatabaseLayer;
using HIPAAUtilities;
using System;
using System.Drawing;
using static HIPAAUtilities.StringFunc;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Abstract base for the dental claim layouts. Derived forms must supply PaintForm, WriteHeader
    /// and ExtractDetail, and can build them from the protected drawing helpers and the _2004_2006
    /// methods below.
    /// </summary>
    abstract internal class ADAforms : HIPPAForms
    {
        /// <summary>
        /// Half-width pen used only by MainBox for the section outlines. Inner boxes, grid cells
        /// and separator lines use the inherited DrawPen.
        /// </summary>
        protected Pen DrawPen2;
        /// <summary>
        /// Bold font for section titles and for the "X" at each signature line.
        /// </summary>
        protected Font SubHeaderFont;
        /// <summary>
        /// Main bold font for claim values and for the "x" drawn by CheckedBoxSmall.
        /// </summary>
        protected Font DataFont;
        /// <summary>
        /// Smaller bold font for the service-line rows, and for long insured values that would not
        /// fit in DataFont.
        /// </summary>
        protected Font DataFont2;
        /// <summary>
        /// Set by WriteHeader_2004_2006 to "Rendering", "Billing" or "PayTo". Later in the same
        /// call it picks which provider fields supply the treating-dentist address and license
        /// number.
        /// </summary>
        protected string strRendering;

        abstract public override void PaintForm();
        abstract public override void WriteHeader(DynamicArrayNamespace.DynamicArray ClaimItem);
        abstract public override void ExtractDetail(DynamicArrayNamespace.DynamicArray ClaimItem, int detailNumber);

        /// <summary>
        /// Runs after the base constructor, so the inherited PaintBrush is already available when
        /// DrawPen2 is built from it. It also replaces the inherited HeaderFont and LabelFont with
        /// sizes that fit this layout.
        /// </summary>
        private void Initialize()
        {
            DrawPen2 = new Pen(PaintBrush, 0.5f);
            SubHeaderFont = new Font("Arial", 6.5f, FontStyle.Bold);
            HeaderFont = new Font("Arial", 11, FontStyle.Bold);
            LabelFont = new Font("Arial", 5, FontStyle.Regular);
            DataFont = new Font("Arial", 9, FontStyle.Bold);
            DataFont2 = new Font("Arial", 8, FontStyle.Bold);
            // Ten lines per page matches the ten service rows drawn by PaintADAforms_2004_2006 and
            // the row wrap in ExtractDetail_2004_2006.
            nLinesPerPage = 10;
        }
        /// <summary>
        /// Both constructors call Initialize, so the fonts and pens exist no matter which base
        /// constructor is used.
        /// </summary>
        protected ADAforms(System.Drawing.Graphics gr) : base(gr) { Initialize(); }
        protected ADAforms() : base() { Initialize(); }

        /// <summary>
        /// Draws a titled section frame from corner (x1,y1) to (x2,y2). The title goes at the top
        /// left, and an optional note goes to the right of the title. When a title is given, a
        /// separator is drawn under it so the InfoBoxes inside can start just below.
        /// </summary>
        protected void MainBox(float x1, float y1, float x2, float y2, string text, string comment = "", string comment2 = "")
        {
            oPrinter.DrawRectangle(DrawPen2, x1, y1, x2 - x1, y2 - y1);
            oPrinter.DrawString(text, SubHeaderFont, PaintBrush, x1 + 1.2f, y1 + 0.5f);
            // The note is placed by estimating the title width at 1.5 units per character. For
            // example, "OTHER COVERAGE" (14 characters) at x1 = 13 puts the note at x = 34.
            oPrinter.DrawString(comment, LabelFont, PaintBrush, x1 + text.Length * 1.5f, y1 + 1);
            // A section with no title gets neither the second note line nor a separator.
            if (!String.IsNullOrEmpty(text))
            {
                if (String.IsNullOrEmpty(comment2))
                {
                    // Without a second note, the header band is 3.5 deep. For example, the HEADER
                    // INFORMATION section at y1 = 13 is split at 16.5, where its first InfoBox
                    // begins.
                    oPrinter.DrawLine(DrawPen, x1, y1 + 3.5f, x2, y1 + 3.5f);
                }
                else
                {
                    // A second note adds a line below the title and deepens the header band to 7.
                    // The billing dentist section at 219 therefore starts its first InfoBox at
                    // 226.
                    oPrinter.DrawString(comment2, LabelFont, PaintBrush, x1 + 1.2f, y1 + 4.5f);
                    oPrinter.DrawLine(DrawPen, x1, y1 + 7, x2, y1 + 7);
                }
            }

        }

        /// <summary>
        /// Empty 2.6-unit check square with its label 3.2 units to the right. CheckedBoxSmall marks
        /// it by drawing "x" about 0.5 units inside its left edge.
        /// </summary>
        protected void CheckBox(float X, float Y, string Text = "")
        {
            oPrinter.DrawRectangle(DrawPen, X, Y, 2.6f, 2.6f);
            oPrinter.DrawString(Text, LabelFont, PaintBrush, X + 3.2f, Y + 0.5f);
        }

        /// <summary>
        /// Smaller 1.5-unit variant of CheckBox, with the label 1.8 units to the right.
        /// </summary>
        protected void CheckBox2(float X, float Y, string Text = "")
        {
            oPrinter.DrawRectangle(DrawPen, X, Y, 1.5f, 1.5f);
            oPrinter.DrawString(Text, LabelFont, PaintBrush, X + 1.8f, Y);
        }

        /// <summary>
        /// Marks a box by drawing a lowercase "x" in DataFont at (x, y). Callers pass coordinates
        /// slightly inside the matching CheckBox, for example 16.5 for the box drawn at 16.
        /// </summary>
        protected void CheckedBoxSmall(float x, float y)
        {
            oPrinter.DrawString("x", DataFont, Brushes.Black, x, y);
        }

        /// <summary>
        /// Draws the blank form: title block, sender fields, every numbered section and box, the
        /// ten-row service grid, the missing-teeth chart and the footer. It reads no claim data, so
        /// it can be drawn before or after the data methods.
        /// </summary>
        protected void PaintADAforms_2004_2006()
        {
            // These two fonts are local and are disposed right after their last use. The form
            // title further down uses the HeaderFont field instead.
            Font SmallFont = new Font("Arial", 7, FontStyle.Regular);
            Font LargeFont = new Font("Castellar", 12, FontStyle.Regular);

            oPrinter.DrawString("Sender ID: ", SmallFont, PaintBrush, 112.0f, 10f);
            oPrinter.DrawString("Create Date:", SmallFont, PaintBrush, 112.0f, 14f);
            oPrinter.DrawString("Orig. Ref. No: ", SmallFont, PaintBrush, 112.0f, 18f);
            oPrinter.DrawString("Submitter's Name: ", SmallFont, PaintBrush, 112.0f, 22f);

            oPrinter.DrawString("ADA", LargeFont, PaintBrush, 13, 8);
            SmallFont.Dispose();
            LargeFont.Dispose();
            oPrinter.DrawString("Dental Claim Form", HeaderFont, PaintBrush, 24, 8.3f);

            // Each section is a MainBox followed by InfoBoxes that begin at the separator, 3.5
            // below the section top.
            MainBox(13, 13, 110.8f, 36.5f, "HEADER INFORMATION");
            InfoBox(13, 16.5f, 110.8f, 28.5f, "1. Type of Transaction (Check all applicable boxes)");
            CheckBox(16, 21, "Statement of Actual Services");
            CheckBox(49.5f, 21, "Request for Predetermination/Preauthorization");
            CheckBox(16, 24.8f, "EPSDT/Title XIX");
            InfoBox(13, 28.5f, 110.8f, 36.5f, "2. Predetermination/Preauthorization Number");

            MainBox(13, 36.5f, 110.8f, 60.5f, "PRIMARY PAYER INFORMATION");
            InfoBox(13, 40, 110.8f, 60.5f, "3. Name, Address, City, State, Zip Code");

            MainBox(13, 60.5f, 110.8f, 109, "OTHER COVERAGE");
            InfoBox(13, 64, 110.8f, 68f, "4. Other Dental or Medical Coverage?");
            CheckBox(52, 64.5f, "No (Skip 5-11)");
            CheckBox(77, 64.5f, "Yes (Complete 5-11)");
            InfoBox(13, 68f, 110.8f, 76, "5. Other Insured's Name (Last, First, Middle Suffix)");
            InfoBox(13, 76, 48, 84, "6. Date of Birth (MM/DD/CCYY)");
            InfoBox(48, 76, 66, 84, "7. Gender");
            CheckBox(50, 80.5f, "M");
            CheckBox(57, 80.5f, "F");
            InfoBox(66, 76, 110.8f, 84, "8. Subscriber Identifier (SSN or ID#)");
            InfoBox(13, 84, 48, 92, "9. Plan/Group Number");
            InfoBox(48, 84, 110.8f, 92, "10. Patient's Relationship to Other Insured (Check applicable box)");
            CheckBox(50, 88.5f, "Self");
            CheckBox(62, 88.5f, "Spouse");
            CheckBox(76, 88.5f, "Dependent");
            CheckBox(93, 88.5f, "Other");
            InfoBox(13, 92, 110.8f, 109, "11. Other Carrier Name, Address, City, State, Zip Code");

            MainBox(110.8f, 28.5f, 207, 69, "PRIMARY INSURED INFORMATION");
            InfoBox(110.8f, 32, 207, 52.2f, "12. Name (Last, First, Middle Initial, Suffix),Address, City, State, Zip Code");
            InfoBox(110.8f, 52.2f, 145.5f, 60, "13. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5f, 52.2f, 163.3f, 60, "14. Gender");
            CheckBox(148.8f, 56.2f, "M");
            CheckBox(155.8f, 56.2f, "F");
            InfoBox(163.3f, 52.2f, 207, 60, "15. Subscriber Identifier (SSN or ID#)");
            InfoBox(110.8f, 60, 142.8f, 69, "16. Plan/Group Number");
            InfoBox(142.8f, 60, 207, 69, "17. Group Name");

            MainBox(110.8f, 69, 207, 109, "PATIENT INFORMATION");
            InfoBox(110.8f, 72.5f, 177.3f, 80.5f, "18. Patient's Relationship to Other Insured (Check applicable box)");
            CheckBox(115, 77.3f, "Self");
            CheckBox(127, 77.3f, "Spouse");
            CheckBox(141, 77.3f, "Dependent Child");
            CheckBox(163, 77.3f, "Other");
            InfoBox(177.3f, 72.5f, 207, 80.5f, "19. Student Status");
            CheckBox(182, 77.3f, "FTS");
            CheckBox(194, 77.3f, "PTS");
            InfoBox(110.8f, 80.5f, 207, 101, "20. Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            InfoBox(110.8f, 101, 145.5f, 109, "21. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5f, 101, 163.3f, 109, "22. Gender");
            CheckBox(148.8f, 105.5f, "M");
            CheckBox(155.8f, 105.5f, "F");
            InfoBox(163.3f, 101, 207, 109, "23. Patient ID/Account # (Assigned by Dentist)");

            MainBox(13, 109, 207, 160.5f, "RECORD OF SERVICES PROVIDED");
            // Header row of the service grid: a narrow line-number column, then columns 24 to 31.
            // The x-positions here set where ExtractDetail_2004_2006 draws each value.
            oPrinter.DrawRectangle(DrawPen, 13, 112.5f, 3, 8);
            oPrinter.DrawRectangle(DrawPen, 16, 112.5f, 26, 8);
            oPrinter.DrawString("24. Procedure Date", LabelFont, PaintBrush, 19, 114.5f);
            oPrinter.DrawString("(MM/DD/CCYY)", LabelFont, PaintBrush, 21, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 42, 112.5f, 7, 8);
            oPrinter.DrawString("25. Area", LabelFont, PaintBrush, 42.2f, 113.5f);
            oPrinter.DrawString("of Oral", LabelFont, PaintBrush, 43.5f, 115.5f);
            oPrinter.DrawString("Cavity", LabelFont, PaintBrush, 43.5f, 117.5f);
            oPrinter.DrawRectangle(DrawPen, 49, 112.5f, 7, 8);
            oPrinter.DrawString("26.", LabelFont, PaintBrush, 50.5f, 113.5f);
            oPrinter.DrawString("Tooth", LabelFont, PaintBrush, 49.5f, 115.5f);
            oPrinter.DrawString("System", LabelFont, PaintBrush, 49.5f, 117.5f);
            oPrinter.DrawRectangle(DrawPen, 56, 112.5f, 29, 8);
            oPrinter.DrawString("27. Tooth Number(s)", LabelFont, PaintBrush, 61, 114.5f);
            oPrinter.DrawString("or Letter(s)", LabelFont, PaintBrush, 65, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 85, 112.5f, 14.5f, 8);
            oPrinter.DrawString("28. Tooth", LabelFont, PaintBrush, 88, 114.5f);
            oPrinter.DrawString("Surface", LabelFont, PaintBrush, 89, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 99.5f, 112.5f, 14.5f, 8);
            oPrinter.DrawString("29. Procedure", LabelFont, PaintBrush, 100.5f, 114.5f);
            oPrinter.DrawString("Code", LabelFont, PaintBrush, 105f, 116.8f);
            oPrinter.DrawRectangle(DrawPen, 114, 112.5f, 76, 8);
            oPrinter.DrawString("30. Description", LabelFont, PaintBrush, 145f, 115.5f);
            oPrinter.DrawRectangle(DrawPen, 190, 112.5f, 17, 8);
            oPrinter.DrawString("31. Fee", LabelFont, PaintBrush, 195, 115.5f);

            // Row i has its top at 116.5 + 4·i. Row 1 starts at 120.5 and row 10 ends at 160.5,
            // where the missing-teeth section begins. Each row's number is printed in the narrow
            // first column.
            for (short i = 1; i <= 10; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 13, 116.5f + i * 4, 3, 4);
                oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, 13.2f, 118.5f + i * 4);
                oPrinter.DrawRectangle(DrawPen, 16, 116.5f + i * 4, 26, 4);
                oPrinter.DrawRectangle(DrawPen, 42, 116.5f + i * 4, 7, 4);
                oPrinter.DrawRectangle(DrawPen, 49, 116.5f + i * 4, 7, 4);
                oPrinter.DrawRectangle(DrawPen, 56, 116.5f + i * 4, 29, 4);
                oPrinter.DrawRectangle(DrawPen, 85, 116.5f + i * 4, 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 99.5f, 116.5f + i * 4, 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 114, 116.5f + i * 4, 76, 4);
                oPrinter.DrawRectangle(DrawPen, 190, 116.5f + i * 4, 17, 4);
            }

            MainBox(13, 160.5f, 177, 172, "MISSING TEETH INFORMATION");
            oPrinter.DrawString("34. (Place an 'X' on each missing tooth)", LabelFont, PaintBrush, 14, 167);
            // The leading spaces in these labels spread the numbers across their boxes. The upper
            // permanent row reads 1–16 left to right, the lower row reads 32–17, and the primary
            // rows read A–J above and T–K below. WriteHeader_2004_2006 computes its "x" marks in
            // this same order.
            InfoBox(51.2f, 160.5f, 128, 164, "                                                                 Permanent");
            InfoBox(128, 160.5f, 177, 164, "                                      Primary");
            InfoBox(51.2f, 164, 89.6f, 168, "  1       2       3       4       5       6       7       8");
            InfoBox(89.6f, 164, 128, 168, "  9     10     11     12     13     14     15     16");
            InfoBox(89.6f, 168, 128, 172, " 24     23     22     21     20     19     18     17");
            InfoBox(51.2f, 168, 89.6f, 172, " 32     31     30     29     28     27     26     25");
            InfoBox(128, 164, 152.5f, 168, " A       B       C       D       E");
            InfoBox(128, 168, 152.5f, 172, " T       S       R       Q       P");
            InfoBox(152.5f, 164, 177, 168, " F       G       H       I       J");
            InfoBox(152.5f, 168, 177, 172, " O       N       M       L       K");
            InfoBox(177, 160.5f, 190, 168, "32. Other");
            oPrinter.DrawString("Fee(s)", LabelFont, PaintBrush, 179.2f, 163);
            // Empty boxes for the other-fee and total-fee values. WriteHeader_2004_2006
            // right-aligns the total near x = 205.
            oPrinter.DrawRectangle(DrawPen, 190, 160.5f, 17, 7.5f);
            InfoBox(177, 168, 190, 172, "33.Total Fee");
            oPrinter.DrawRectangle(DrawPen, 190, 168, 17, 4);
            oPrinter.DrawRectangle(DrawPen, 13, 172, 194, 8);
            oPrinter.DrawString("35. Remarks", LabelFont, PaintBrush, 14, 173.4f);

            MainBox(13, 180, 110.8f, 219, "AUTHORIZATIONS");
            InfoBox(13, 183.5f, 110.8f, 204, "36. I have been informed of the treatment plan and associated fees. I agree to be responsible for all");
            oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless prohibited by law, or", LabelFont, PaintBrush, 14.2f, 186);
            oPrinter.DrawString("the treating dentist or dental practice has a contractual agreement with my plan prohibiting all or a portion of", LabelFont, PaintBrush, 14.2f, 188);
            oPrinter.DrawString("such charges. To the extent permitted by law, I consent to your use and disclosure of my protected health", LabelFont, PaintBrush, 14.2f, 190);
            oPrinter.DrawString("information to carry out payment activities in connection with this claim.", LabelFont, PaintBrush, 14.2f, 192);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2f, 197.5f);
            oPrinter.DrawLine(DrawPen, 16, 199.5f, 107, 199.5f);
            oPrinter.DrawString("Patient/Guardian signature                                                                                    Date", LabelFont, PaintBrush, 14.2f, 200);
            InfoBox(13, 204, 110.8f, 219, "37. I hereby authorize and direct payment of the dental benefits otherwise payable to me, directly to the below");
            oPrinter.DrawString("named dentist or dental entity.", LabelFont, PaintBrush, 14.2f, 206.5f);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2f, 213.5f);
            oPrinter.DrawLine(DrawPen, 16, 215.5f, 107, 215.5f);
            oPrinter.DrawString("Subscriber signature                                                                                              Date", LabelFont, PaintBrush, 14.2f, 216);

            // This section passes two notes, so its header band is 7 deep and box 48 starts at 226
            // instead of 222.5.
            MainBox(13, 219, 110.8f, 258, "BILLING DENTIST OR DENTAL ENTITY", "(Leave blank if dentist or dental entity is not submitting", "claim on behalf of the patient/subscriber)");
            InfoBox(13, 226, 110.8f, 246, "48. Name, Address, City, State, Zip Code");
            InfoBox(44, 246, 75, 254, "50. License Number");
            InfoBox(75, 246, 110.8f, 254, "51. SSN or TIN");
            InfoBox(13, 254, 110.8f, 258, "52. Phone Number");

            MainBox(110.8f, 180, 207, 219, "ANCILLARY CLAIM/TREATMENT INFORMATION");
            InfoBox(110.8f, 183.5f, 167.8f, 191.5f, "38. Place of Treatment (Check applicable Box)");
            CheckBox(114.8f, 188, "Provider's Office");
            CheckBox(133.8f, 188, "Hospital");
            CheckBox(146, 188, "ECF");
            CheckBox(155, 188, "Other");
            InfoBox(167.8f, 183.5f, 207, 191.5f, "39. Number of Enclosures (00 to 99)");
            oPrinter.DrawString("Radiograph(s)   Oral Image(s)    Model(s)", LabelFont, PaintBrush, 172f, 186);
            oPrinter.DrawRectangle(DrawPen, 173.5f, 188, 5, 2.8f);
            oPrinter.DrawRectangle(DrawPen, 185.5f, 188, 4.8f, 2.8f);
            oPrinter.DrawRectangle(DrawPen, 197.5f, 188, 4.8f, 2.8f);
            InfoBox(110.8f, 191.5f, 166, 199.5f, "40. Is Treatment for Orthodontics?");
            CheckBox(114.8f, 195.3f, "No (Skip 41-42)");
            CheckBox(136.8f, 195.3f, "Yes (Complete 41-42)");
            InfoBox(166, 191.5f, 207, 199.5f, "41. Date Appliance Placed (MM/DD/CCYY)");
            InfoBox(110.8f, 199.5f, 135, 207.5f, "42. Months of Treatment");
            oPrinter.DrawString("Remaining", LabelFont, PaintBrush, 115, 202);
            InfoBox(135, 199.5f, 166, 207.5f, "43. Replacement of Prosthesis?");
            CheckBox(136.3f, 203.5f, "No");
            CheckBox(144, 203.5f, "Yes (Complete 44)");
            InfoBox(166, 199.5f, 207, 207.5f, "44. Date Prior Placement (MM/DD/CCYY)");
            InfoBox(110.8f, 207.5f, 207, 215.5f, "45. Treatment Resulting from (Check applicable box)");
            CheckBox(114.8f, 212, "Occupational illness/injury");
            CheckBox(150.8f, 212, "Auto accident");
            CheckBox(174.8f, 212, "Other accident");
            InfoBox(110.8f, 215.5f, 174, 219, "46. Date of Accident (MM/DD/CCYY)");
            InfoBox(174, 215.5f, 207, 219, "47. Auto Accident State");

            MainBox(110.8f, 219, 207, 258, "TREATING DENTIST AND TREATMENT LOCATION INFORMATION");
            // Each long certification or consent text is a labelled InfoBox whose continuation
            // lines are drawn as separate strings about 2 units apart.
            InfoBox(110.8f, 222.5f, 207, 239, "53. I hereby certify that the procedures as indicated by date are in progress (for procedures that require multiple");
            oPrinter.DrawString("visits) or have been completed and that the fees submitted are the actual fees I have charged and intend to", LabelFont, PaintBrush, 112, 225);
            oPrinter.DrawString("collect for those procedures.", LabelFont, PaintBrush, 112, 227);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 112, 233);
            oPrinter.DrawLine(DrawPen, 114, 235, 204, 235);
            oPrinter.DrawString("Signed (Treating Dentist)                                                                                    Date", LabelFont, PaintBrush, 112, 236);
            InfoBox(155.8f, 239, 207, 243.5f, "55. License Number");
            InfoBox(110.8f, 243.5f, 207, 254, "56. Address, City, State, Zip Code");
            InfoBox(110.8f, 254, 158.8f, 258, "57. Phone Number");

            oPrinter.DrawString("J515 (Same as ADA Dental Claim form - J516, J517, J518, J519)", LabelFont, PaintBrush, 16, 261.5f);
            oPrinter.DrawString("To Reorder call 1-800-947-4746", LabelFont, PaintBrush, 176, 259.5f);
            oPrinter.DrawString("or go online at www.adacatalog.org", LabelFont, PaintBrush, 176, 261.5f);
        }
        /// <summary>
        /// Fills the claim-level boxes of the form from ClaimItem. The fields read are: sender and
        /// submitter data, transaction type, payer, primary insured, patient, missing teeth,
        /// remarks, authorizations, billing provider, treating-dentist block, ancillary answers,
        /// other coverage and total fee. Nothing is drawn for empty or missing sub-values other
        /// than blank strings. The method ends by printing the page number.
        /// </summary>
        protected void WriteHeader_2004_2006(DynamicArrayNamespace.DynamicArray ClaimItem)
        {
            // These counters are reused for unrelated purposes through the method: locate
            // positions, loop indexes, vertical offsets and enclosure counts.
            Int32 p1, p2, p4, p5;
            Int32 n1 = 0;
            DateTime P9;

            //See if this is a post adjudicated claim
            if (Handlers837.PostAdjudicatedClaim(ClaimItem.Value(2, 4).StringValue))
            {
                // The larger font exists only for this banner and is disposed when the using
                // statement ends.
                using (Font bigFont = new Font("Arial", 13, FontStyle.Bold))
                    oPrinter.DrawString("Post Adjudicated Claim", bigFont, Brushes.Black, 80.0f, 4);
            }

            // Sender ID, drawn beside its "Sender ID:" label at 112.
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont, Brushes.Black, 135, 9.5f);

            string sDate;
            // Field 3 value 1 is converted with the "D4/" code and parsed with EngCulture. If
            // parsing fails, no create date is drawn. The same value is drawn again later in
            // MM/dd/yyyy form.
            sDate = ClaimItem.Oconv("D4/", new int[] { 3, 1 });
            if (DateTime.TryParse(sDate, EngCulture, System.Globalization.DateTimeStyles.None, out P9)) { oPrinter.DrawString(P9.ToString("yyyyMMdd"), DataFont, Brushes.Black, 135, 13.5f); }

            //Original reference
            if (ClaimItem.Field(134).Locate("F8", out p1, "AL"))
            {
                // Locating "F8" in field 134 gives the position of the matching value in field
                // 135, which is printed as the original reference number.
                oPrinter.DrawString(ClaimItem.Value(135, p1).StringValue, DataFont, Brushes.Black, 135, 17.5f);
            }

            oPrinter.DrawString(ClaimItem.SubValue(2, 1, 3).StringValue, DataFont, Brushes.Black, 135, 21.5f);

            //Transaction type
            if (ClaimItem.Field(109).StringValue == "PB")
            {
                // "PB" marks the predetermination/preauthorization box at 49.5. Any other value,
                // including empty, marks "Statement of Actual Services".
                CheckedBoxSmall(50, 20.3f);
            }
            else
            {
                CheckedBoxSmall(16.5f, 20.3f);
            }

            // Only "01" marks the EPSDT/Title XIX box. Other values leave it empty.
            if (ClaimItem.Field(119).StringValue == "01")
            {
                CheckedBoxSmall(16.5f, 24);
            }

            //****
            if (ClaimItem.Field(134).Locate("G3", out p1, "AL"))
            {
                // The "G3" entry from the same 134/135 pair fills box 2.
                oPrinter.DrawString(ClaimItem.Value(135, p1).StringValue, DataFont, Brushes.Black, 14.5f, 32);
            }

            //****
            if (!ClaimItem.Field(50).Locate("P", out p2, "AL")) { p2 = 1; }

            // p2 is the position of "P" in field 50, or 1 if it is absent. It selects which value
            // of the payer and insured fields below is printed. p5 then becomes a vertical shift
            // for optional second address lines.
            p5 = 0;
            oPrinter.DrawString(ClaimItem.Value(80, p2).StringValue, DataFont, Brushes.Black, 14.5f, 43);
            oPrinter.DrawString(ClaimItem.SubValue(83, p2, 1).StringValue, DataFont, Brushes.Black, 14.5f, 47);
            if (!String.IsNullOrEmpty(ClaimItem.SubValue(83, p2, 2).StringValue))
            {
                // A second address line shifts the city/state/zip line from 51 down to 55.
                p5 = 4;
                oPrinter.DrawString(ClaimItem.SubValue(83, p2, 2).StringValue, DataFont, Brushes.Black, 14.5f, 51);
            }
            sDate = ClaimItem.Value(84, p2).StringValue + ", " + ClaimItem.Value(85, p2).StringValue + " " + ClaimItem.Value(86, p2).StringValue;
            // Trimming spaces and commas tidies joins with missing parts. For example, empty city,
            // state and zip give ", " and then "", while only state "TX" gives ", TX " and then
            // "TX".
            oPrinter.DrawString(sDate.Trim(new char[] { ' ', ',' }), DataFont, Brushes.Black, 14.5f, 51 + p5);
            /****/
            sDate = ClaimItem.Value(60, p2).StringValue + ", " + ClaimItem.Value(61, p2).StringValue + " " + ClaimItem.Value(62, p2).StringValue + " " + ClaimItem.Value(63, p2).StringValue;
            // Insured name parts in box 12, joined with a comma after the first part. Unlike the
            // other joins, this one is not trimmed.
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 112.5f, 35);
            oPrinter.DrawString(ClaimItem.SubValue(66, p2, 1).StringValue, DataFont, Brushes.Black, 112.5f, 39);
            p5 = 0;
            if (!String.IsNullOrEmpty(ClaimItem.SubValue(66, p2, 2).StringValue))
            {
                p5 = 4;
                oPrinter.DrawString(ClaimItem.SubValue(66, p2, 2).StringValue, DataFont, Brushes.Black, 112.5f, 43);
            }
            // Sub-value marks inside the zip value are turned into spaces before joining.
            sDate = ClaimItem.Value(67, p2).StringValue + ", " + ClaimItem.Value(68, p2).StringValue + " " + ClaimItem.Value(69, p2).StringValue.Replace(Unidata.SVM, " ");
            oPrinter.DrawString(sDate.Trim(new char[] { ' ', ',' }), DataFont, Brushes.Black, 112.5f, 43 + p5);
            //****  
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 70, 1 }), DataFont, Brushes.Black, 112.5f, 55);
            // "M" and "F" mark the gender boxes drawn at 148.8 and 155.8. Any other value marks
            // neither box.
            nPtY = 55.5f;
            if (ClaimItem.Value(71, 1).StringValue == "M")
            {
                CheckedBoxSmall(149.3f, nPtY);
            }
            else if (ClaimItem.Value(71, 1).StringValue == "F")
            {
                CheckedBoxSmall(156.3f, nPtY);
            }

            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, DataFont, Brushes.Black, 164.5f, 55);
            oPrinter.DrawString(ClaimItem.Value(51, p2).StringValue, DataFont, Brushes.Black, 112.5f, 63);
            oPrinter.DrawString(ClaimItem.Value(52, p2).StringValue, DataFont, Brushes.Black, 144.5f, 63);

            //****  
            nPtY = 76.3f;
            // The codes map to the box-18 check positions drawn by the paint method: "18" Self,
            // "01" Spouse, "19" Dependent Child. Empty means no mark, and any other code marks
            // Other.
            switch (ClaimItem.Value(54, p2).StringValue)
            {
                case "18":
                    CheckedBoxSmall(115.5f, nPtY);
                    break;
                case "01":
                    CheckedBoxSmall(127.5f, nPtY);
                    break;
                case "19":
                    CheckedBoxSmall(141.5f, nPtY);
                    break;
                case "":
                    break;
                default:
                    CheckedBoxSmall(163.6f, nPtY);
                    break;
            }

            // The patient name and address in box 20 follow the same layout as the insured block
            // in box 12.
            sDate = (ClaimItem.Value(90, p2).StringValue + ", " + ClaimItem.Value(91, p2).StringValue + " " + ClaimItem.Value(92, p2).StringValue + " " + ClaimItem.Value(93, p2).StringValue).Trim(new char[] { ' ', ',' }); ;
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 112.5f, 83);

            oPrinter.DrawString(ClaimItem.SubValue(96, p2, 1).StringValue, DataFont, Brushes.Black, 112.5f, 87);
            p5 = 0;
            if (!String.IsNullOrEmpty(ClaimItem.SubValue(96, p2, 2).StringValue))
            {
                p5 = 4;
                oPrinter.DrawString(ClaimItem.SubValue(96, p2, 2).StringValue, DataFont, Brushes.Black, 112.5f, 91);
            }
            sDate = (ClaimItem.Value(97, p2).StringValue + ", " + ClaimItem.Value(98, p2).StringValue + " " + ClaimItem.Value(99, p2).StringValue.Replace(Unidata.SVM, " ")).Trim(new char[] { ' ', ',' });
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 112.5f, 91 + p5);
            //****  
            oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 102, 1 }), DataFont, Brushes.Black, 112.5f, 104.2f);
            // The patient gender row uses the same x-positions as the insured gender row.
            nPtY = 104.7f;
            if (ClaimItem.Value(103, 1).StringValue == "M")
            {
                CheckedBoxSmall(149.3f, nPtY);
            }
            else if (ClaimItem.Value(103, 1).StringValue == "F")
            {
                CheckedBoxSmall(156.3f, nPtY);
            }

            //****
            oPrinter.DrawString(ClaimItem.Field(110).StringValue, DataFont, Brushes.Black, 164.5f, 104.2f);
            // blnFound stops the row search once a tooth has been marked.
            float LabelX;
            bool blnFound;
            // Each value of field 162 is one tooth entry. Sub-value 1 is the tooth number or
            // letter, and sub-value 2 must be "M" for a mark to be drawn.
            for (n1 = 1; n1 <= ClaimItem.Field(162).count; n1++)
            {
                sDate = ClaimItem.SubValue(162, n1, 1).StringValue;
                if (!String.IsNullOrEmpty(sDate))
                {
                    blnFound = false;
                    // p1 selects the chart row: 0 for the upper row, 1 for the lower row.
                    for (p1 = 0; p1 <= 1; p1++)
                    {
                        if (StringFunc.IsNumeric(sDate))
                        {
                            Int64 iteeth = Convert.ToInt64(sDate);
                            // Numbers outside 1–32 skip the search, so nothing is drawn for them.
                            if (iteeth > 32 || iteeth < 1) { continue; }

                            for (p2 = 1; p2 <= 16; p2++)
                            {
                                // In the upper row, column p2 holds tooth p2. In the lower row it
                                // holds 33 − p2, which gives 32..17 left to right. For example,
                                // tooth 30 fails in row 0, then matches in row 1 at p2 = 3, so x =
                                // 53 + 2·4.7 = 62.4 and y = 163.5 + 3.8 = 167.3.
                                if (iteeth == p2 + p1 * (33 - 2 * p2))
                                {
                                    if (ClaimItem.SubValue(162, n1, 2).StringValue == "M")
                                    {
                                        CheckedBoxSmall(53.0f + (p2 - 1) * 4.7f, 163.5f + p1 * 3.8f);
                                        blnFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (sDate.Length == 1)
                        {
                            // A single non-numeric character is matched by its character code
                            // against the primary-tooth letters.
                            int i1 = Convert.ToChar(sDate);
                            for (p2 = 1; p2 <= 5; p2++)
                            {
                                // Left half of the primary chart. The upper row is 'A'..'E' (codes
                                // 65 + p2 − 1), and the lower row is 85 − p2, which gives
                                // 'T'..'P'.
                                if (i1 == 64 + p2 + p1 * (21 - 2 * p2) && ClaimItem.SubValue(162, n1, 2).StringValue == "M")
                                {
                                    LabelX = 129.0f + (p2 - 1) * 4.9f;
                                    CheckedBoxSmall(LabelX, 163.5f + p1 * 3.8f);
                                    blnFound = true;
                                    break;
                                }
                                // Right half of the primary chart. The upper row is 'F'..'J'
                                // (codes 70..74), and the lower row is 80 − p2, which gives
                                // 'O'..'K'. For example, 'M' (77) matches row 1 at p2 = 3, so x =
                                // 153 + 2·4.9 = 162.8.
                                if (i1 == 69 + p2 + p1 * (11 - 2 * p2) && ClaimItem.SubValue(162, n1, 2).StringValue == "M")
                                {
                                    LabelX = 153.0f + (p2 - 1) * 4.9f;
                                    CheckedBoxSmall(LabelX, 163.5f + p1 * 3.8f);
                                    blnFound = true;
                                    break;
                                }
                            }
                        }
                        // Once a mark is drawn, the lower row is not searched.
                        if (blnFound) { break; }
                    }
                }
            }

            //********
            for (p1 = 1; p1 <= ClaimItem.Field(136).count; p1++)
            {
                // At most two remarks are printed, at y = 172.5 and 176, to stay inside the
                // remarks box (172–180).
                if (p1 == 3) { break; }
                oPrinter.DrawString(ClaimItem.SubValue(136, p1, 2).StringValue, DataFont, Brushes.Black, 28.0f, 169.0f + p1 * 3.5f);
            }
            //Release of Information
            sDate = ClaimItem.Value(116, 1).StringValue;
            // Known codes are replaced with text. Any other value is printed as it stands.
            switch (sDate)
            {
                case "Y":
                    sDate = "Yes, Signature on file";
                    break;
                case "I":
                    sDate = "Informed Consent to Release Information";
                    break;
                case "N":
                    sDate = "No, Provider is Not Allowed to Release Data";
                    break;
            }
            // Printed beside the "X" on the patient/guardian signature line.
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 17.5f, 196);

            //Accept Assignment
            sDate = ClaimItem.Value(115, 1).StringValue;
            switch (sDate)
            {
                case "Y":
                    sDate = "Yes, Signature on file";
                    break;
                case "N":
                    sDate = "No";
                    break;
                case "W":
                    sDate = "Not Applicable";
                    break;
            }
            // Printed beside the "X" on the subscriber signature line.
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 17.5f, 212);

            // The string from fields 18–20 is drawn at the top of box 48. The address lines and
            // the fields 25–27 line follow 4 units apart.
            sDate = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue).Trim(new char[] { ' ', ',' });
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 14.5f, 229);

            // Position of box 50 (License Number) for the billing license drawn below.
            float nTaxX = 45.0f;
            float nTaxY = 249;

            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, DataFont, Brushes.Black, 14.5f, 233);
            p5 = 0;
            // A second line in field 24 shifts the fields 25–27 line down by 4, the same pattern
            // as the payer block.
            if (!String.IsNullOrEmpty(ClaimItem.Value(24, 2).StringValue))
            {
                p5 = 4;
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, DataFont, Brushes.Black, 14.5f, 237);
            }
            sDate = ( ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue).Trim(new char[] { ' ', ',' });
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 14.5f, 237 + p5);

            // The box-51 tax ID comes from the value-40 set when value 40 is present, and
            // otherwise from fields 22/23. Qualifier "24" or "34" prints the ID directly. "XX"
            // searches the qualifier list for "SY" first, then "EI", and prints the ID at the same
            // position. If neither is found, it prints "No Tax ID given".
            if (!String.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
            {
                if (ClaimItem.Value(39, 1).StringValue == "24")
                {
                    sDate = ClaimItem.Value(40, 1).StringValue;
                }
                else if (ClaimItem.Value(39, 1).StringValue == "34")
                {
                    sDate = ClaimItem.Value(40, 1).StringValue;
                }
                else if (ClaimItem.Value(39, 1).StringValue == "XX")
                {
                    if (ClaimItem.Value(45, 1).Locate("SY", out p2, "AL"))
                    {
                        sDate = ClaimItem.SubValue(46, 1, p2).StringValue;
                    }
                    else if (ClaimItem.Value(45, 1).Locate("EI", out p2, "AL"))
                    {
                        sDate = ClaimItem.SubValue(46, 1, p2).StringValue;
                    }
                    else
                    {
                        sDate = "No Tax ID given";
                    }
                }
            }
            else if (ClaimItem.Field(22).StringValue == "24")
            {
                sDate = ClaimItem.Field(23).StringValue;
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
                sDate = ClaimItem.Field(23).StringValue;
            }
            else if (ClaimItem.Field(22).StringValue == "XX")
            {
                if (ClaimItem.Field(28).Locate("SY", out p2, "AL"))
                {
                    sDate = ClaimItem.Value(29, p2).StringValue;
                }
                else if (ClaimItem.Field(28).Locate("EI", out p2, "AL"))
                {
                    sDate = ClaimItem.Value(29, p2).StringValue;
                }
                else
                {
                    sDate = "No Tax ID given";
                }
            }
            // Printed in box 51 (SSN or TIN), which spans 75–110.8.
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 77.0f, 249);

            // In field 28, "1E" is tried before "0B". Only the first match is printed, and nothing
            // is printed if neither exists.
            if (ClaimItem.Field(28).Locate("1E", out p2, "AL"))
            {                
                oPrinter.DrawString(ClaimItem.Value(29, p2).StringValue, DataFont, Brushes.Black, nTaxX, nTaxY);
            }
            else if (ClaimItem.Field(28).Locate("0B", out p2, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, p2).StringValue, DataFont, Brushes.Black, nTaxX, nTaxY);
            }

            //****************
            Int32 i8;

            // A "82" entry in field 220 selects the rendering provider, and i8 keeps its position
            // for the field 221/227/228 lookups below. Otherwise field 17 "BI" gives Billing, "PT"
            // gives PayTo, and anything else also gives Billing.
            if (ClaimItem.Value(220, 1).Locate("82", out i8, "AL"))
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

            else
            {
                strRendering = "Billing";
            }

            //****
            if (ClaimItem.Field(31).Locate("TE", out p2, "AL"))
            {
                // The phone in field 32, at the position of "TE" in field 31, is shaped with the
                // "(@@@) @@@-@@@@" pattern into box 52.
                oPrinter.DrawString(Format((string)ClaimItem.Value(32, p2), "(@@@) @@@-@@@@"), DataFont, Brushes.Black, 32, 254);
            }

            // Builds the treating-location city line from the provider set chosen above. Each set
            // joins city, state, zip and province, and the result is trimmed before drawing.
            switch (strRendering)
            {
                case "Rendering":
                    //****
                    sDate = ClaimItem.TextValue(221, 1, i8, 2).StringValue +
                            ", " + //City
                            ClaimItem.TextValue(221, 1, i8, 3).StringValue +
                            " " +  //State
                            ClaimItem.TextValue(221, 1, i8, 4).StringValue +
                            " " + //Zip
                            ClaimItem.TextValue(221, 1, i8, 6).StringValue;  //Province
                    break;

                case "Billing":
                    sDate = ClaimItem.Field(18).StringValue + ", " + //City
                            ClaimItem.Field(19).StringValue + " " +  //State
                            ClaimItem.Field(20).StringValue + " " + //Zip
                            ClaimItem.Field(21).StringValue; //Province
                    break;

                case "PayTo":
                    sDate = ClaimItem.Value(35, 1).StringValue + ", " + //City
                            ClaimItem.Value(36, 1).StringValue + " " +  //State
                            ClaimItem.Value(37, 1).StringValue + " " + //Zip
                            ClaimItem.Value(38, 1).StringValue; //Province
                    break;
            }
            oPrinter.DrawString(sDate.Trim(new char[] { ' ', ',' }), DataFont, Brushes.Black, 115, 231);

            // The same date as the create date, reformatted as MM/dd/yyyy next to the treating
            // dentist's signature.
            sDate = ClaimItem.Oconv("D4/", new int[] { 3, 1 });
            if (DateTime.TryParse(sDate, EngCulture, System.Globalization.DateTimeStyles.None, out P9))
            {
                oPrinter.DrawString(P9.ToString("MM/dd/yyyy", EngCulture), DataFont, Brushes.Black, 175, 231);
            }

            //TaxID pickup:
            float taxID_X = 176;
            float taxID_Y = 239.7f;

            // Box 55 license lookup, using the same provider choice. Each branch tries "1E" before
            // "0B". The Rendering branch searches sub-value i8 of field 227 and reads the matching
            // text item of field 228.
            switch (strRendering)
            {
                case "Rendering":
                    if (ClaimItem.SubValue(227, 1, i8).Locate("1E", out p2, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, i8, p2).StringValue, DataFont, Brushes.Black, taxID_X, taxID_Y);
                    }
                    else if (ClaimItem.SubValue(227, 1, i8).Locate("0B", out p2, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, i8, p2).StringValue, DataFont, Brushes.Black, taxID_X, taxID_Y);
                    }
                    break;

                case "Billing":
                    if (ClaimItem.Field(28).Locate("1E", out p2, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, p2).StringValue, DataFont, Brushes.Black, taxID_X, taxID_Y);
                    }
                    else if (ClaimItem.Field(28).Locate("0B", out p2, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, p2).StringValue, DataFont, Brushes.Black, taxID_X, taxID_Y);
                    }
                    break;

                case "PayTo":
                    if (ClaimItem.Value(45, 1).Locate("1E", out p2, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, p2).StringValue, DataFont, Brushes.Black, taxID_X, taxID_Y);
                    }
                    else if (ClaimItem.Value(45, 1).Locate("0B", out p2, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, p2).StringValue, DataFont, Brushes.Black, taxID_X, taxID_Y);
                    }


                    break;
            }

            //***
            nPtY = 187.3f;
            // "11" marks Provider's Office, and "21" or "22" mark Hospital. Every other value,
            // including empty, marks Other, so box 38 always gets a mark.
            switch (ClaimItem.Value(112, 1).StringValue)
            {
                case "11":
                    CheckedBoxSmall(115.4f, nPtY);
                    break;
                case "21":
                case "22":
                    CheckedBoxSmall(134.3f, nPtY);
                    break;
                default:
                    CheckedBoxSmall(155.6f, nPtY);
                    break;
            }

            //****
            p5 = 0;
            // The counters now tally field 128 entries for box 39: "RB"/"RR" count as radiographs
            // (p5), "P6" as oral images (p2) and "DA" as models (p4).
            p2 = 0;
            p4 = 0;
            for (p1 = 1; p1 <= ClaimItem.Field(128).count; p1++)
            {
                switch (ClaimItem.SubValue(128, p1, 1).StringValue)
                {
                    case "RB":
                    case "RR":
                        p5++;
                        break;
                    case "P6":
                        p2++;
                        break;
                    case "DA":
                        p4++;
                        break;
                }
            }
            // Each non-zero count is printed as two digits in its small box, so 3 prints "03". A
            // zero count leaves the box empty.
            if (p5 > 0) { oPrinter.DrawString(p5.ToString("00"), DataFont, Brushes.Black, 174.1f, 187.65f); }
            if (p2 > 0) { oPrinter.DrawString(p2.ToString("00"), DataFont, Brushes.Black, 186.0f, 187.65f); }
            if (p4 > 0) { oPrinter.DrawString(p4.ToString("00"), DataFont, Brushes.Black, 198.0f, 187.65f); }

            // Any value in field 161 marks the orthodontics "Yes" box at 137.4. Otherwise "No" is
            // marked, so box 40 always gets a mark.
            if (ClaimItem.Field(161).count > 0)
            {
                LabelX = 137.4f;
            }
            else
            {
                LabelX = 115.4f;
            }
            CheckedBoxSmall(LabelX, 194.45f);

            // The "452" date entry in field 122 fills box 41 (Date Appliance Placed), built from
            // fields 123 and 124 at the same position.
            if (ClaimItem.Field(122).Locate("452", out p2, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, p2).StringValue, ClaimItem.Value(123, p2).StringValue), DataFont, Brushes.Black, 176, 195);
            }

            // Value 2 of field 161 fills box 42 (Months of Treatment Remaining).
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, DataFont, Brushes.Black, 116, 203.5f);

            //***
            nPtY = 211.3f;
            // Each cause code is checked separately, so several of the box-45 marks can be drawn:
            // "AA" auto, "OA" other and "EM" occupational.
            if (ClaimItem.Field(118).Locate("AA", out p2, "AL"))
            {
                CheckedBoxSmall(151.7f, nPtY);
            }

            if (ClaimItem.Field(118).Locate("OA", out p2, "AL"))
            {
                CheckedBoxSmall(175.3f, nPtY);
            }

            if (ClaimItem.Field(118).Locate("EM", out p2, "AL"))
            {
                CheckedBoxSmall(115.4f, nPtY);
            }

            // The "439" date entry fills box 46 (Date of Accident), and value 4 of field 118 fills
            // box 47 (state).
            if (ClaimItem.Field(122).Locate("439", out p2, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, p2).StringValue, ClaimItem.Value(123, p2).StringValue), DataFont, Brushes.Black, 145, 215.3f);
            }

            oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, Brushes.Black, 198, 215.3f);

            //Patient Sub
            Font UseFont;
            UseFont = DataFont;
            // A second value in field 50 means other coverage exists. In that case "Yes" is marked
            // and boxes 5–9 are filled from value index 2. Otherwise only "No" is marked.
            if (!String.IsNullOrEmpty(ClaimItem.Value(50, 2).StringValue))
            {
                CheckedBoxSmall(77.5f, 63.7f);
                sDate = ClaimItem.Value(65, 2).StringValue;
                // IDs longer than 10 characters switch to the smaller DataFont2 so they fit box 8.
                if (sDate.Length > 10) { UseFont = DataFont2; }
                oPrinter.DrawString(sDate, UseFont, Brushes.Black, 68.5f, 80);
                sDate = ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue;
                // The other-insured name is cut to its first 29 characters. For example, a
                // 35-character join keeps positions 0–28.
                if (sDate.Length > 29) { sDate = sDate.Substring(0, 29); }
                oPrinter.DrawString(sDate, DataFont, Brushes.Black, 14, 72.5f);
                oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 70, 2 }), DataFont, Brushes.Black, 14, 80);
                nPtY = 79.7f;
                if (ClaimItem.Value(71, 2).StringValue == "F")
                {
                    CheckedBoxSmall(57.5f, nPtY);
                }
                else if (ClaimItem.Value(71, 2).StringValue == "M")
                {
                    CheckedBoxSmall(50.5f, nPtY);
                }
                sDate = ClaimItem.Value(52, 2).StringValue;
                // The font is chosen again for the plan/group number, because UseFont may still
                // hold DataFont2 from the ID.
                if (sDate.Length > 10) { UseFont = DataFont2; }
                else { UseFont = DataFont; }
                oPrinter.DrawString(sDate, UseFont, Brushes.Black, 14, 88);
            }
            else
            {
                CheckedBoxSmall(52.5f, 63.7f);
            }
            // Box 10 uses the same code mapping as box 18, with the x-positions of the
            // Self/Spouse/Dependent/Other boxes at 50–93.
            nPtY = 88.0f;
            switch (ClaimItem.Value(54, 2).StringValue)
            {
                case "18":
                    CheckedBoxSmall(50.5f, nPtY);
                    break;
                case "01":
                    CheckedBoxSmall(62.5f, nPtY);
                    break;
                case "19":
                    CheckedBoxSmall(76.5f, nPtY);
                    break;
                case "":
                    break;
                default:
                    CheckedBoxSmall(93.8f, nPtY);
                    break;
            }

            //Total fee
            sDate = ClaimItem.Oconv("MR2", new int[] { 111 });
            // Right-aligned by an estimated 1.5 units per character. For example, "125.00" (6
            // characters) starts at 205 − 9 = 196.
            oPrinter.DrawString(sDate, DataFont, Brushes.Black, 205 - (sDate.Length) * 1.5f, 168.5f);

            // The page number is drawn last, at the top of the page.
            PrintPageNumber(80, 2);
        }
        /// <summary>
        /// Prints service line detailNumber (1-based) into its grid row: date, oral area, tooth
        /// system, teeth, surfaces, procedure code, looked-up description and fee. The caller
        /// decides the page, because only the row within a page of ten is computed here.
        /// </summary>
        protected void ExtractDetail_2004_2006(DynamicArrayNamespace.DynamicArray ClaimItem, int detailNumber)
        {
            string sTemp;
            Int32 n1;
            string sTooth = "";
            string SurfaceList = "";

            float nLabelX;

            nLabelX = 16.5f; //Service Date

            // Row offset is (detailNumber − 1) mod 10, computed with integer division. For
            // example, detail 13 gives 12 − 10 = 2, so y = 120.5 + 8 = 128.5, the top of grid row
            // 3.
            float nMYY = 120.5f + (float)(detailNumber - 1 - (detailNumber - 1) / 10 * 10) * 4;

            Int32 i1;
            // The line-level date comes from the first of "472", "452" or "446" found in value
            // detailNumber of field 306. The || chain stops at the first match, so i1 holds that
            // match's position for fields 307/308.
            if (ClaimItem.Value(306, detailNumber).Locate("472", out i1, "AL") ||
                ClaimItem.Value(306, detailNumber).Locate("452", out i1, "AL") ||
                ClaimItem.Value(306, detailNumber).Locate("446", out i1, "AL"))
            {
                // The formatted date is passed through StringFunc.Range with 1 and "-", and is
                // drawn only if the result is not empty.
                sTemp = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, i1).StringValue, ClaimItem.SubValue(307, detailNumber, i1).StringValue), 1, "-");
                if (!String.IsNullOrEmpty(sTemp))
                {
                    oPrinter.DrawString(sTemp, DataFont2, Brushes.Black, nLabelX, nMYY);
                }
            }
            else if (ClaimItem.Field(122).Locate("472", out i1, "AL") || ClaimItem.Field(122).Locate("452", out i1, "AL") || ClaimItem.Field(122).Locate("435", out i1, "AL"))
            {
                // If the line has none of those codes, the claim-level dates in field 122 are
                // tried with "472", "452" and then "435".
                sTemp = StringFunc.DateFormat(ClaimItem.Value(124, i1).StringValue, ClaimItem.Value(123, i1).StringValue);
                if (!String.IsNullOrEmpty(sTemp))
                {
                    oPrinter.DrawString(sTemp, DataFont2, Brushes.Black, nLabelX, nMYY);
                }
            }
            // The oral cavity area in column 25, with sub-value marks shown as spaces.
            oPrinter.DrawString(ClaimItem.Value(292, detailNumber).StringValue.Replace(Unidata.SVM, " "), DataFont2, Brushes.Black, 43, nMYY);

            // The tooth system comes from the first text item of field 293 for this line.
            oPrinter.DrawString(ClaimItem.TextValue(293, detailNumber, 1, 1).StringValue, DataFont2, Brushes.Black, 51, nMYY);
            // Each sub-value of field 293 adds its tooth (item 2) and surface (item 3) to
            // space-separated lists. Character code 250 in surfaces is drawn as ':'. Lists that
            // are empty after trimming are not drawn.
            for (n1 = 1; n1 <= ClaimItem.Value(293, detailNumber).count; n1++)
            {
                sTooth += ClaimItem.TextValue(293, detailNumber, n1, 2).StringValue + " ";
                SurfaceList += ClaimItem.TextValue(293, detailNumber, n1, 3).StringValue.Replace(Convert.ToChar(250), ':') + " ";
            }
            sTooth = sTooth.Trim();
            if (!String.IsNullOrEmpty(sTooth))
            {
                oPrinter.DrawString(sTooth, DataFont2, Brushes.Black, 57.5f, nMYY);
            }

            SurfaceList = SurfaceList.Trim();
            if (!String.IsNullOrEmpty(SurfaceList))
            {
                oPrinter.DrawString(SurfaceList, DataFont2, Brushes.Black, 86.5f, nMYY);
            }
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, DataFont2, Brushes.Black, 101f, nMYY);
            sTemp = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            if (!String.IsNullOrEmpty(sTemp))
            {
                // A non-empty code whose first character is not "D" has it replaced. For example,
                // "X2140" becomes "D2140", while "D0120" is unchanged. An empty code skips this
                // step.
                if (sTemp.Substring(0, 1) != "D") { sTemp = "D" + sTemp.Substring(1); }
            }

            // The description comes from DatabaseWrapper.CodeLookup and is cut to 26 characters to
            // fit column 30.
            sTemp = DatabaseWrapper.CodeLookup(sTemp);
            if (sTemp.Length > 26)
            {
                sTemp = sTemp.Substring(0, 26);
            }
            oPrinter.DrawString(sTemp, DataFont2, Brushes.Black, 115, nMYY);
            sTemp = ClaimItem.Oconv("MR2", new int[] { 299, detailNumber });

            // The fee is right-aligned at about 1.3 units per character. For example, "80.00" (5
            // characters) starts at 205 − 6.5 = 198.5.
            oPrinter.DrawString(sTemp, DataFont2, Brushes.Black, 205 - sTemp.Length * 1.3f, nMYY);
        }
    }
}
