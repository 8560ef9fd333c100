/*
 * Draws an ADA dental claim form onto an ImageSharp image and fills it from a claim record held in
 * a DynamicArray. PaintADAforms_2004_2006 lays down the blank template of section boxes, labels,
 * check boxes and a ten-row service grid through MainBox, InfoBox and CheckBox.
 * WriteHeader_2004_2006 writes the claim-level values and X marks into that template, and
 * ExtractDetail_2004_2006 writes one service line into a grid row chosen from its detail number.
 * All three work in one coordinate space, so every data position here is paired with a template
 * box drawn by the paint method. Both constructors call Initialize to set the fonts, the heavy pen
 * and the ten-lines-per-page count that the methods share.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DynamicArrayNamespace;
using HIPAAUtilities;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using HIPAAPrinter.kernel837;

namespace HIPAAPrinter.templates837
{
    /// <summary>
    /// Abstract, so only a subclass is ever created; it builds on HIPPAForms, from which it takes
    /// oPrinter, PaintBrush, DrawPen, InfoBox, HeaderFont, LabelFont and nLinesPerPage.
    /// </summary>
    public abstract class ADAforms : HIPPAForms
    {
        /// <summary>
        /// Pen of width 4 used only for MainBox section outlines, so sections stand out from the
        /// thinner DrawPen boxes inside them.
        /// </summary>
        public Pen DrawPen2;
        public Font SubHeaderFont;
        public Font DataFont;
        /// <summary>
        /// Declared with new, so it hides the inherited DataFont2; code in this class reads this
        /// 8-point bold font, smaller than DataFont, for service lines and long IDs.
        /// </summary>
        public new Font DataFont2;
        public Font LabelFont2;
        public Font LogoFont;
        /// <summary>
        /// Set by WriteHeader_2004_2006 to "Rendering", "Billing" or "PayTo"; it picks whose name
        /// and license number fill the treating dentist section, and the value stays on the
        /// instance after the call.
        /// </summary>
        public string strRendering;

        /// <summary>
        /// Sets the fonts, DrawPen2 and the lines-per-page count; every drawing method here depends
        /// on these, so it must run before any of them.
        /// </summary>
        public void Initialize()
        {
            float scaleFactor = 3.4F; // ratio of the point size of the fonts used in original .NET code versus the .NET Core code

            // pens for visible elements of the document
            DrawPen2 = new Pen(PaintBrush, 4F);

            // define Font objects used in printing
            SubHeaderFont = PrintForms.Arial.CreateFont((6.5F * scaleFactor),SixLabors.Fonts.FontStyle.Bold);
            // Each size is a point size times scaleFactor, e.g. 11 * 3.4 = 37.4 for the header and
            // 5 * 3.4 = 17 for box labels; HeaderFont and LabelFont are inherited fields that this
            // assigns.
            HeaderFont = PrintForms.Arial.CreateFont((11F * scaleFactor),SixLabors.Fonts.FontStyle.Bold);
            LabelFont = PrintForms.Arial.CreateFont((5F * scaleFactor), SixLabors.Fonts.FontStyle.Regular);
            DataFont = PrintForms.Arial.CreateFont((9F * scaleFactor), SixLabors.Fonts.FontStyle.Bold);
            DataFont2 = PrintForms.Arial.CreateFont((8F * scaleFactor), SixLabors.Fonts.FontStyle.Bold);
            LabelFont2 = PrintForms.Arial.CreateFont((7F * scaleFactor), SixLabors.Fonts.FontStyle.Regular);

            // The Castellar font is used only for the "ADA" logo text in the paint method.
            LogoFont = PrintForms.Castellar.CreateFont((12F * scaleFactor), SixLabors.Fonts.FontStyle.Regular);

            // Ten matches the ten service rows drawn by PaintADAforms_2004_2006 and the modulo-ten
            // row choice in ExtractDetail_2004_2006, so an eleventh line lands back on row one.
            nLinesPerPage = 10;
        }

        /// <summary>
        /// Initialize runs after the base constructor, so DrawPen2 is built from PaintBrush as it
        /// stands once the base has run.
        /// </summary>
        public ADAforms(PrintColor printColor) : base(printColor)
        {
            Initialize();
        }
        /// <summary>
        /// Same as the other constructor but passes an existing image to the base for drawing onto.
        /// </summary>
        public ADAforms(Image<Rgba32> gr, PrintColor printColor) : base(gr, printColor)
        {
            Initialize();
        }
        /// <summary>
        /// Draws a section box with a bold title in its top-left corner, an optional note after the
        /// title, and a divider under the title block.
        /// </summary>
        public void MainBox(float x1, float y1, float x2, float y2, string text, string comment = "", string comment2 = "")
        {
            // Width and height come from the two corners, e.g. (13, 13) to (110.8, 36.5) gives a
            // 97.8 by 23.5 rectangle.
            oPrinter.DrawRectangle(DrawPen2, x1, y1, x2 - x1, y2 - y1);
            oPrinter.DrawString(text, SubHeaderFont, PaintBrush, x1 + 1.2F, y1 + 0.5F);
            // The note starts an estimated 1.5 units per title character to the right, e.g. a
            // 32-character title at x1 = 13 puts the note at 61; it is drawn even when empty.
            oPrinter.DrawString(comment, LabelFont, PaintBrush, x1 + 1.5F * text.Length , y1 + 1F);

            // With an empty title no divider is drawn, leaving only the outline.
            if (!string.IsNullOrEmpty(text))
            {
                // A one-line title puts the divider at y1 + 3.5, e.g. 13 + 3.5 = 16.5, which is
                // exactly where the first InfoBox of that section starts.
                if (string.IsNullOrEmpty(comment2))
                {
                    oPrinter.DrawLine(DrawPen, x1, y1 + 3.5F, x2, y1 + 3.5F);
                }
                else
                {
                    // A second note line pushes the divider down to y1 + 7; for the billing
                    // section that is 219 + 7 = 226, where box 48 begins.
                    oPrinter.DrawString(comment2, LabelFont, PaintBrush, x1 + 1.2F, y1 + 4.5F);
                    oPrinter.DrawLine(DrawPen, x1, y1 + 7F, x2, y1 + 7F);
                }
            }
        }
        /// <summary>
        /// Draws an empty 2.6-unit square with its label 3.2 units to the right; CheckedBoxSmall
        /// later draws an x about half a unit inside it.
        /// </summary>
        public void CheckBox(float X, float Y, string Text = "")
        {
            oPrinter.DrawRectangle(DrawPen, X, Y, 2.6F, 2.6F);
            oPrinter.DrawString(Text, LabelFont, PaintBrush, X + 3.2F, Y + 0.5F);
        }
        /// <summary>
        /// Smaller 1.5-unit square with its label 2 units to the right and on the same baseline.
        /// </summary>
        public void CheckBox2(float X, float Y, string Text = "")
        {
            oPrinter.DrawRectangle(DrawPen, X, Y, 1.5F, 1.5F);
            oPrinter.DrawString(Text, LabelFont, PaintBrush, X+2F, Y);
        }
        /// <summary>
        /// Marks a box by drawing a lowercase x in DataFont; it always uses the black brush, not
        /// PaintBrush, so marks stay black whatever colour the template uses. Callers pass points
        /// about 0.5 right of the box corner, e.g. box (16, 21) is marked at (16.5, 20.3).
        /// </summary>
        public void CheckedBoxSmall(float x, float y)
        {
            oPrinter.DrawString("x", DataFont, PrintForms.BlackBrush, x, y);
        }

        #region ADA forms

        /// <summary>
        /// Draws the blank template only, with no claim data; the fill methods below assume these
        /// exact coordinates, so moving a box here means moving the matching DrawString or
        /// CheckedBoxSmall call too.
        /// </summary>
        public void PaintADAforms_2004_2006()
        {
            // Write static text first
            oPrinter.DrawString("Sender ID: ", LabelFont2, PaintBrush, 112, 10);
            oPrinter.DrawString("Create Date:", LabelFont2, PaintBrush, 112, 14);
            oPrinter.DrawString("Orig. Ref. No: ", LabelFont2, PaintBrush, 112, 18);
            oPrinter.DrawString("Submitter's Name: ", LabelFont2, PaintBrush, 112, 22);
            oPrinter.DrawString("ADA", LogoFont, PaintBrush, 13, 8);
            oPrinter.DrawString("Dental Claim Form", HeaderFont, PaintBrush, 24, 8.3F);

            // Each MainBox spans a whole section and the InfoBox calls that follow tile its
            // interior; their edges share values (28.5, 36.5, 60.5 and so on) so the lines meet
            // without gaps.
            MainBox(13, 13, 110.8F, 36.5F, "HEADER INFORMATION", "", "");
            InfoBox(13, 16.5F, 110.8F, 28.5F, "1. Type of Transaction (Check all applicable boxes)");
            CheckBox(16, 21, "Statement of Actual Services");
            CheckBox(49.5F, 21, "Request for Predetermination/Preauthorization");
            CheckBox(16, 24.8F, "EPSDT/Title XIX");
            InfoBox(13, 28.5F, 110.8F, 36.5F, "2. Predetermination/Preauthorization Number");

            MainBox(13, 36.5F, 110.8F, 60.5F, "PRIMARY PAYER INFORMATION", "", "");
            // Box 3 is tall (40 to 60.5) because WriteHeader_2004_2006 writes up to four lines of
            // payer name and address into it, starting at y 43.
            InfoBox(13, 40, 110.8F, 60.5F, "3. Name, Address, City, State, Zip Code");

            MainBox(13, 60.5F, 110.8F, 109, "OTHER COVERAGE", "", "");
            InfoBox(13, 64, 110.8F, 68, "4. Other Dental or Medical Coverage?");
            CheckBox(52, 64.5F, "No (Skip 5-11)");
            CheckBox(77, 64.5F, "Yes (Complete 5-11)");
            InfoBox(13, 68, 110.8F, 76, "5. Other Insured's Name (Last, First, Middle Suffix)");
            InfoBox(13, 76, 48, 84, "6. Date of Birth (MM/DD/CCYY)");
            InfoBox(48, 76, 66, 84, "7. Gender");
            CheckBox(50, 80.5F, "M");
            CheckBox(57, 80.5F, "F");
            InfoBox(66, 76, 110.8F, 84, "8. Subscriber Identifier (SSN or ID#)");
            InfoBox(13, 84, 48, 92, "9. Plan/Group Number");
            InfoBox(48, 84, 110.8F, 92, "10. Patient's Relationship to Other Insured (Check applicable box)");
            CheckBox(50, 88.5F, "Self");
            CheckBox(62, 88.5F, "Spouse");
            CheckBox(76, 88.5F, "Dependent");
            CheckBox(93, 88.5F, "Other");
            InfoBox(13, 92, 110.8F, 109, "11. Other Carrier Name, Address, City, State, Zip Code");

            // The right column starts at 28.5, overlapping the height of box 2 on the left, so the
            // two columns have separate y grids.
            MainBox(110.8F, 28.5F, 207, 69, "PRIMARY INSURED INFORMATION", "", "");
            InfoBox(110.8F, 32, 207, 52.2F, "12. Name (Last, First, Middle Initial, Suffix),Address, City, State, Zip Code");
            InfoBox(110.8F, 52.2F, 145.5F, 60, "13. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5F, 52.2F, 163.3F, 60, "14. Gender");
            CheckBox(148.8F, 56.2F, "M");
            CheckBox(155.8F, 56.2F, "F");
            InfoBox(163.3F, 52.2F, 207, 60, "15. Subscriber Identifier (SSN or ID#)");
            InfoBox(110.8F, 60, 142.8F, 69, "16. Plan/Group Number");
            InfoBox(142.8F, 60, 207, 69, "17. Group Name");

            MainBox(110.8F, 69, 207, 109, "PATIENT INFORMATION", "", "");
            // Box 18 check boxes sit at x 115, 127, 141 and 163; the relationship switch in
            // WriteHeader_2004_2006 marks them at those x values plus 0.5.
            InfoBox(110.8F, 72.5F, 177.3F, 80.5F, "18. Patient's Relationship to Other Insured (Check applicable box)");
            CheckBox(115, 77.3F, "Self");
            CheckBox(127, 77.3F, "Spouse");
            CheckBox(141, 77.3F, "Dependent Child");
            CheckBox(163, 77.3F, "Other");
            InfoBox(177.3F, 72.5F, 207, 80.5F, "19. Student Status");
            CheckBox(182, 77.3F, "FTS");
            CheckBox(194, 77.3F, "PTS");
            InfoBox(110.8F, 80.5F, 207, 101, "20. Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            InfoBox(110.8F, 101, 145.5F, 109, "21. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5F, 101, 163.3F, 109, "22. Gender");
            CheckBox(148.8F, 105.5F, "M");
            CheckBox(155.8F, 105.5F, "F");
            InfoBox(163.3F, 101, 207, 109, "23. Patient ID/Account # (Assigned by Dentist)");

            // The service section runs from 109 to 160.5, holding an 8-unit header row at 112.5
            // and ten 4-unit rows below it.
            MainBox(13, 109, 207, 160.5F, "RECORD OF SERVICES PROVIDED", "", "");
            // Write header for record of services provided 
            // Date
            oPrinter.DrawRectangle(DrawPen, 13, 112.5F, 3, 8);
            // The 3-wide cell before the date column holds the row number drawn in each body row.
            oPrinter.DrawRectangle(DrawPen, 16, 112.5F, 26, 8);
            oPrinter.DrawString("24. Procedure Date", LabelFont, PaintBrush, 19, 114.5F);
            oPrinter.DrawString("(MM/DD/CCYY)", LabelFont, PaintBrush, 21, 116.8F);
            // Area
            oPrinter.DrawRectangle(DrawPen, 42, 112.5F, 7, 8);
            oPrinter.DrawString("25. Area", LabelFont, PaintBrush, 42.2F, 113.5F);
            oPrinter.DrawString("of Oral", LabelFont, PaintBrush, 43.5F, 115.5F);
            oPrinter.DrawString("Cavity", LabelFont, PaintBrush, 43.5F, 117.5F);
            // Tooth System
            oPrinter.DrawRectangle(DrawPen, 49, 112.5F, 7, 8);
            oPrinter.DrawString("26.", LabelFont, PaintBrush, 50.5F, 113.5F);
            oPrinter.DrawString("Tooth", LabelFont, PaintBrush, 49.5F, 115.5F);
            oPrinter.DrawString("System", LabelFont, PaintBrush, 49.5F, 117.5F);
            // Tooth Number (s) or Letter (s)
            oPrinter.DrawRectangle(DrawPen, 56, 112.5F, 29, 8);
            oPrinter.DrawString("27. Tooth Number(s)", LabelFont, PaintBrush, 61, 114.5F);
            oPrinter.DrawString("or Letter(s)", LabelFont, PaintBrush, 65, 116.8F);
            // Tooth/Arch Surface
            oPrinter.DrawRectangle(DrawPen, 85, 112.5F, 14.5F, 8);
            oPrinter.DrawString("28. Tooth", LabelFont, PaintBrush, 88, 114.5F);
            oPrinter.DrawString("Surface", LabelFont, PaintBrush, 89, 116.8F);
            // Procedure Code
            oPrinter.DrawRectangle(DrawPen, 99.5F, 112.5F, 14.5F, 8);
            oPrinter.DrawString("29. Procedure", LabelFont, PaintBrush, 100.5F, 114.5F);
            oPrinter.DrawString("Code", LabelFont, PaintBrush, 105, 116.8F);
            // Description (Props Date Etc)
            oPrinter.DrawRectangle(DrawPen, 114, 112.5F, 76, 8);
            oPrinter.DrawString("30. Description", LabelFont, PaintBrush, 145, 115.5F);
            // Fee
            oPrinter.DrawRectangle(DrawPen, 190, 112.5F, 17, 8);
            oPrinter.DrawString("31. Fee", LabelFont, PaintBrush, 195, 115.5F);


            // Write body 
            for (short i = 1; i <= 10; i++)
            {// There are 10 lines of charges to print
                // Date
                oPrinter.DrawRectangle(DrawPen, 13, 116.5F + i * 4, 3, 4F);
                // Row i spans 116.5 + 4i to 120.5 + 4i, so row 1 is 120.5 to 124.5 and row 10 ends
                // at 160.5, the section bottom; ExtractDetail_2004_2006 writes line data at the
                // top of the same rows.
                oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, 13.2f, 118.5F + i * 4);
                oPrinter.DrawRectangle(DrawPen, 16, 116.5F + i * 4, 26, 4);

                // Area
                oPrinter.DrawRectangle(DrawPen, 42, 116.5F + i * 4, 7, 4);
                // Tooth System
                oPrinter.DrawRectangle(DrawPen, 49, 116.5F + i * 4, 7, 4);
                // Tooth Number (s) or Letter (s)
                oPrinter.DrawRectangle(DrawPen, 56, 116.5F + i * 4, 29, 4);
                // Tooth/Arch Surface
                oPrinter.DrawRectangle(DrawPen, 85, 116.5F + i * 4, 14.5F, 4);
                // Procedure Code
                oPrinter.DrawRectangle(DrawPen, 99.5F, 116.5F + i * 4, 14.5F, 4);
                // Description (Props Date Etc)
                oPrinter.DrawRectangle(DrawPen, 114, 116.5F + i * 4, 76, 4);
                // Fee
                oPrinter.DrawRectangle(DrawPen, 190, 116.5F + i * 4, 17, 4);
            }


            // Write header 
            MainBox(13, 160.5F, 177, 172, "MISSING TEETH INFORMATION", "", "");
            // Tooth Chart
            oPrinter.DrawString("34. (Place an 'X' on each missing tooth)", LabelFont, PaintBrush, 14, 167);
            // Leading spaces in these labels act as padding to centre the text within the box.
            InfoBox(51.2F, 160.5F, 128, 164, "                                                                 Permanent");
            InfoBox(128, 160.5F, 177, 164, "                                      Primary");
            // Permanent teeth run 1 to 16 left to right on the top row and 32 down to 17 on the
            // bottom row, so column i holds tooth i above and 33 - i below; the missing-teeth loop
            // in WriteHeader_2004_2006 relies on this layout.
            InfoBox(51.2F, 164, 89.6F, 168, "  1       2       3       4       5       6       7       8");
            InfoBox(89.6F, 164, 128, 168, "  9     10     11     12     13     14     15     16");
            InfoBox(89.6F, 168, 128, 172, " 24     23     22     21     20     19     18     17");
            InfoBox(51.2F, 168, 89.6F, 172, " 32     31     30     29     28     27     26     25");
            // Primary teeth split into two 5-column blocks: A to E over T to P, then F to J over O
            // to K; as letters, column i holds 64 + i above and 85 - i below in the first block.
            InfoBox(128, 164, 152.5F, 168, " A       B       C       D       E");
            InfoBox(128, 168, 152.5F, 172, " T       S       R       Q       P");
            InfoBox(152.5F, 164, 177, 168, " F       G       H       I       J");
            InfoBox(152.5F, 168, 177, 172, " O       N       M       L       K");
            InfoBox(177, 160.5F, 190, 168, "32. Other");
            oPrinter.DrawString("Fee(s)", LabelFont, PaintBrush, 179.2F, 163);
            // Empty cells to the right of labels 32 and 33; the total fee is written right-aligned
            // into the lower one.
            oPrinter.DrawRectangle(DrawPen, 190, 160.5F, 17, 7.5F);
            InfoBox(177, 168, 190, 172, "33.Total Fee");
            oPrinter.DrawRectangle(DrawPen, 190, 168, 17, 4);
            // Remarks
            oPrinter.DrawRectangle(DrawPen, 13, 172, 194, 8);
            oPrinter.DrawString("35. Remarks", LabelFont, PaintBrush, 14f, 173.4F);

            // Write body
            MainBox(13, 180, 110.8F, 219, "AUTHORIZATIONS", "", "");
            // InfoBox draws one label line, so the rest of the consent text is written with
            // separate DrawString calls 2 units apart.
            InfoBox(13, 183.5F, 110.8F, 204, "36. I have been informed of the treatment plan and associated fees. I agree to be responsible for all");
            oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless prohibited by law, or", LabelFont, PaintBrush, 14.2F, 186);
            oPrinter.DrawString("the treating dentist or dental practice has a contractual agreement with my plan prohibiting all or a portion of", LabelFont, PaintBrush, 14.2F, 188);
            oPrinter.DrawString("such charges. To the extent permitted by law, I consent to your use and disclosure of my public health", LabelFont, PaintBrush, 14.2F, 190);
            oPrinter.DrawString("information to carry out payment activities in connection with this claim.", LabelFont, PaintBrush, 14.2F,192);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2F, 197.5F);
            oPrinter.DrawLine(DrawPen, 16, 199.5F, 107, 199.5F);
            oPrinter.DrawString("Patient/Guardian signature                                                                                    Date", LabelFont, PaintBrush, 14.2F, 200);
            InfoBox(13, 204, 110.8F, 219, "37. I hereby authorize and direct payment of the dental benefits otherwise payable to me, directly to the below");
            oPrinter.DrawString("named dentist or dental entity.", LabelFont, PaintBrush, 14.2F, 206.5F);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2F, 213.5F);
            oPrinter.DrawLine(DrawPen, 16, 215.5F, 107, 215.5F);
            oPrinter.DrawString("Subscriber signature                                                                                              Date", LabelFont, PaintBrush, 14.2F, 216);

            // The only section using both note lines, which pushes its divider down to 226.
            MainBox(13, 219, 110.8F, 258, "BILLING DENTIST OR DENTAL ENTITY", "(Leave blank if dentist or dental entity is not submitting", "claim on behalf of the patient/subscriber)");
            InfoBox(13, 226, 110.8F, 246, "48. Name, Address, City, State, Zip Code");
            InfoBox(44, 246, 75, 254, "50. License Number");
            InfoBox(75, 246, 110.8F, 254, "51. SSN or TIN");
            InfoBox(13, 254, 110.8F, 258, "52. Phone Number");

            MainBox(110.8F, 180, 207, 219, "ANCILLARY CLAIM/TREATMENT INFORMATION", "", "");
            InfoBox(110.8F, 183.5F, 167.8F, 191.5F, "38. Place of Treatment (Check applicable Box)");
            CheckBox(114.8F, 188, "Provider's Office");
            CheckBox(133.8F, 188, "Hospital");
            CheckBox(146, 188, "ECF");
            CheckBox(155, 188, "Other");
            InfoBox(167.8F, 183.5F, 207, 191.5F, "39. Number of Enclosures (00 to 99)");
            // The three small cells below receive two-digit counts of attachments from
            // WriteHeader_2004_2006 at x 174.1, 186 and 198.
            oPrinter.DrawString("Radiograph(s)   Oral Image(s)    Model(s)", LabelFont, PaintBrush, 172, 186);
            oPrinter.DrawRectangle(DrawPen, 173.5F, 188, 5, 2.8F);
            oPrinter.DrawRectangle(DrawPen, 185.5F, 188, 4.8F, 2.8F);
            oPrinter.DrawRectangle(DrawPen, 197.5F, 188, 4.8F, 2.8F);
            InfoBox(110.8F, 191.5F, 166, 199.5F, "40. Is Treatment for Orthodontics?");
            CheckBox(114.8F, 195.3F, "No (Skip 41-42)");
            CheckBox(136.8F, 195.3F, "Yes (Complete 41-42)");
            InfoBox(166, 191.5F, 207, 199.5F, "41. Date Appliance Placed (MM/DD/CCYY)");
            InfoBox(110.8F, 199.5F, 135, 207.5F, "42. Months of Treatment");
            oPrinter.DrawString("Remaining", LabelFont, PaintBrush, 115, 202);
            InfoBox(135, 199.5F, 166, 207.5F, "43. Replacement of Prosthesis?");
            CheckBox(136.3F, 203.5F, "No");
            CheckBox(144, 203.5F, "Yes (Complete 44)");
            InfoBox(166, 199.5F, 207, 207.5F, "44. Date Prior Placement (MM/DD/CCYY)");
            InfoBox(110.8F, 207.5F, 207, 215.5F, "45. Treatment Resulting from (Check applicable box)");
            CheckBox(114.8F, 212, "Occupational illness/injury");
            CheckBox(150.8F, 212, "Auto accident");
            CheckBox(174.8F, 212, "Other accident");
            InfoBox(110.8F, 215.5F, 174, 219, "46. Date of Accident (MM/DD/CCYY)");
            InfoBox(174, 215.5F, 207, 219, "47. Auto Accident State");

            MainBox(110.8F, 219, 207, 258, "TREATING DENTIST AND TREATMENT LOCATION INFORMATION", "", "");
            // The signature line at y 235 is where the treating dentist name and date are written
            // just above.
            InfoBox(110.8F, 222.5F, 207, 239, "53. I hereby certify that the procedures as indicated by date are in progress (for procedures that require multiple");
            oPrinter.DrawString("visits) or have been completed and that the fees submitted are the actual fees I have charged and intend to", LabelFont, PaintBrush, 112, 225);
            oPrinter.DrawString("collect for those procedures.", LabelFont, PaintBrush, 112, 227);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 112, 233);
            oPrinter.DrawLine(DrawPen, 114, 235, 204, 235);
            oPrinter.DrawString("Signed (Treating Dentist)                                                                                    Date", LabelFont, PaintBrush, 112, 236);
            InfoBox(155.8F, 239, 207, 243.5F, "55. License Number");
            InfoBox(110.8F, 243.5F, 207, 254, "56. Address, City, State, Zip Code");
            InfoBox(110.8F, 254, 158.8F, 258, "57. Phone Number");

            oPrinter.DrawString("J515 (Same as ADA Dental Claim form - J516, J517, J518, J519)", LabelFont, PaintBrush, 16, 261.5F);
            oPrinter.DrawString("To Reorder call 1-800-947-4746", LabelFont, PaintBrush, 176, 259.5F);
            oPrinter.DrawString("or go online at www.adacatalog.org", LabelFont, PaintBrush, 176, 261.5F);
        }

        /// <summary>
        /// Fills every non-service-line box and check mark from one claim record, finishing with
        /// the page number; positions in ClaimItem are read as field, value and sub-value numbers.
        /// </summary>
        public void WriteHeader_2004_2006(DynamicArray ClaimItem)
        {
            // These are reused for unrelated purposes: Locate positions, the occurrence index,
            // line offsets, coordinates and attachment counters, so each use resets them first.
            int i, w, x, y;
            string tempStr;


            // Write Post Adjudicated if this is a secondary claim.
            string stCOB = ClaimItem.Value(2, 4).StringValue;
            // The banner is drawn only when value 4 of field 2 contains "5010" together with one
            // of "298", "299" or "300"; its 13 * 3.4 = 44.2 font is created on each call.
            if (stCOB.Contains("5010") && (stCOB.Contains("298") || stCOB.Contains("299") || stCOB.Contains("300")))
            {
                oPrinter.DrawString("Post Adjudicated Claim", PrintForms.Arial.CreateFont(13F * 3.4F, SixLabors.Fonts.FontStyle.Bold), PrintForms.BlackBrush, 80, 4);
            }

            // Written at x 135 beside the static "Sender ID:" label at x 112.
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont, PrintForms.BlackBrush, 135, 9.5F);

            tempStr = ClaimItem.Oconv("D4/", 3, 1);
            // If field 3 does not parse as a date in the English culture, the create date is left
            // blank rather than printed raw.
            if (DateTime.TryParse(tempStr, StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out DateTime dCreate))
            {
                oPrinter.DrawString(dCreate.ToString("yyyyMMdd"), DataFont, PrintForms.BlackBrush, 135, 13.5F);
            }

            // Qualifier and value fields are paired by position: the index where "F8" is found in
            // field 134 selects the value in field 135; the same pattern recurs for many field
            // pairs below.
            if (ClaimItem.Field(134).Locate("F8", out w, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(135, w).StringValue, DataFont, PrintForms.BlackBrush, 135, 17.5F);
            }
            oPrinter.DrawString(ClaimItem.SubValue(2, 1, 3).StringValue, DataFont, PrintForms.BlackBrush, 135, 21.5F);

            // Crosses the appropriate Payer box in ADA
            if (ClaimItem.Field(109).StringValue == "PB")
            {
                CheckedBoxSmall(50, 20.3F);
            }
            else
            {
                CheckedBoxSmall(16.5F, 20.3F);
            }

            // "01" in field 119 also marks the EPSDT box; this is independent of the check above.
            if (ClaimItem.Field(119).StringValue == "01")
            {
                CheckedBoxSmall(16.5F, 24);
            }
            if (ClaimItem.Field(134).Locate("G3", out w, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(135, w).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 32);
            }

            // x = 1 selects the first occurrence of each repeating field for the primary payer,
            // insured and patient blocks; the second occurrence is read later for other coverage.
            x = 1;
            y = 0;
            oPrinter.DrawString(ClaimItem.Value(80, x).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 43);
            oPrinter.DrawString(ClaimItem.SubValue(83, x, 1).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 47);
            // A second address line shifts the city line down by y = 4, e.g. from 51 to 55.
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(83, x, 2).StringValue))
            {
                y = 4;
                oPrinter.DrawString(ClaimItem.SubValue(83, x, 2).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 47 + y);
            }

            tempStr = ClaimItem.Value(84, x).StringValue + ", " + ClaimItem.Value(85, x).StringValue + " " + ClaimItem.Value(86, x).StringValue;
            // Trimming spaces and commas cleans up empty parts, e.g. empty city with "NY" and
            // "10001" gives ", NY 10001" and prints as "NY 10001"; all empty prints nothing.
            oPrinter.DrawString(tempStr.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 14.5F, 47 + 4 + y);

            // Four parts are joined as the first, a comma, then the rest separated by spaces,
            // matching the order of box 12's label.
            tempStr = ClaimItem.Value(60, x).StringValue + ", " + ClaimItem.Value(61, x).StringValue + " " + ClaimItem.Value(62, x).StringValue + " " + ClaimItem.Value(63, x).StringValue;
            oPrinter.DrawString(tempStr, DataFont, PrintForms.BlackBrush, 112.5F, 35);

            oPrinter.DrawString(ClaimItem.SubValue(66, x, 1).StringValue, DataFont, PrintForms.BlackBrush, 112.5F, 39);
            // y is reset because the payer block above may have left it at 4.
            y = 0;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(66, x, 2).StringValue))
            {
                y = 4;
                oPrinter.DrawString(ClaimItem.SubValue(66, x, 2).StringValue, DataFont, PrintForms.BlackBrush, 112.5F, 39 + y);
            }

            // Sub-value marks inside value 69 become spaces so a multi-part zip code prints on one
            // line.
            tempStr = ClaimItem.Value(67, x).StringValue + ", " + ClaimItem.Value(68, x).StringValue + " " + ClaimItem.Value(69, x).StringValue.Replace(Unidata.SVM, " ");
            oPrinter.DrawString(tempStr.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 112.5F, 39 + 4 + y);

            oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 1), DataFont, PrintForms.BlackBrush, 112.5F, 51 + 4);

            var tempFloat = 51.5F + 4;
            // Only "M" or "F" marks a gender box; any other value leaves both boxes 14 empty.
            if (ClaimItem.Value(71, 1).StringValue == "M")
            {
                CheckedBoxSmall(149.3F, tempFloat);
            }
            else if (ClaimItem.Value(71, 1).StringValue == "F")
            {
                CheckedBoxSmall(156.3F, tempFloat);
            }

            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, DataFont, PrintForms.BlackBrush, 164.5F, 51 + 4);
            oPrinter.DrawString(ClaimItem.Value(51, x).StringValue, DataFont, PrintForms.BlackBrush, 112.5F, 59 + 4);
            oPrinter.DrawString(ClaimItem.Value(52, x).StringValue, DataFont, PrintForms.BlackBrush, 144.5F, 59 + 4);

            tempFloat = 72.3F + 4;
            // Box 18 mapping: "18" marks Self, "01" Spouse, "19" Dependent Child, empty marks
            // nothing, any other value marks Other; the Student Status boxes are not marked here.
            switch (ClaimItem.Value(54, x).StringValue)
            {
                case "18":
                    CheckedBoxSmall(115.5F, tempFloat);
                    break;
                case "01":
                    CheckedBoxSmall(127.5F, tempFloat);
                    break;
                case "19":
                    CheckedBoxSmall(141.5F, tempFloat);
                    break;
                case "":
                    break;
                default:
                    CheckedBoxSmall(163.6F, tempFloat);
                    break;
            }

            tempStr = ClaimItem.Value(90, x).StringValue + ", " + ClaimItem.Value(91, x).StringValue + " " + ClaimItem.Value(92, x).StringValue + " " + ClaimItem.Value(93, x).StringValue;
            oPrinter.DrawString(tempStr.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 112.5F, 83);

            oPrinter.DrawString(ClaimItem.SubValue(96, x, 1).StringValue, DataFont, PrintForms.BlackBrush, 112.5F, 87);
            y = 0;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(96, x, 2).StringValue))
            {
                y = 4;
                oPrinter.DrawString(ClaimItem.SubValue(96, x, 2).StringValue, DataFont, PrintForms.BlackBrush, 112.5F, 87 + y);
            }

            tempStr = ClaimItem.Value(97, x).StringValue + ", " + ClaimItem.Value(98, x).StringValue + " " + ClaimItem.Value(99, x).StringValue.Replace(Unidata.SVM, " ");
            oPrinter.DrawString(tempStr.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 112.5F, 87 + 4 + y);

            oPrinter.DrawString(ClaimItem.Oconv("D4/", 102, 1), DataFont, PrintForms.BlackBrush, 112.5F, 97.7F + 6.5F);

            tempFloat = 98.2F + 6.5F;
            if (ClaimItem.Value(103, 1).StringValue == "M")
            {
                CheckedBoxSmall(149.3F, tempFloat);
            }
            else if (ClaimItem.Value(103, 1).StringValue == "F")
            {
                CheckedBoxSmall(156.3F, tempFloat);
            }

            oPrinter.DrawString(ClaimItem.Field(110).StringValue, DataFont, PrintForms.BlackBrush, 164.5F, 97.7F + 6.5F);

            // ****************************************Missing Teeth
            for (short j = 1; j <= ClaimItem.Field(162).count; j++)
            {
                tempStr = ClaimItem.SubValue(162, j, 1).StringValue;
                if (string.IsNullOrEmpty(tempStr))
                {
                    continue;
                }

                var B = false;
                // z = 0 tries the top chart row and z = 1 the bottom row; B stops the row search
                // once a mark is drawn.
                for (short z = 0; z <= 1; z++)
                {// Foreach Position(Permant, Secondary)
                    if (tempStr.IsNumeric())
                    {
                        var chrCode = Convert.ToInt64(tempStr);
                        // Numbers outside 1 to 32 match no tooth; continue skips this row and the
                        // next row fails the same test, so nothing is drawn.
                        if (chrCode > 32 || chrCode < 1)
                        {
                            continue;
                        }

                        for (i = 1; i <= 16; i++)
                        {// Foreach ADA Tooth No
                            // The test picks tooth i on the top row and 33 - i on the bottom, e.g.
                            // tooth 30 fails every i for z = 0, then matches i = 3 for z = 1 and
                            // is marked at x 53 + 2 * 4.7 = 62.4, y 163.5 + 3.8 = 167.3.
                            if (chrCode == i + z * (33 - 2 * i) && ClaimItem.SubValue(162, j, 2).StringValue == "M")
                            {
                                CheckedBoxSmall(53F + (i - 1) * 4.7F, 163.5F + z * 3.8F);
                                B = true;
                                break;
                            }
                        }
                    }
                    else if (tempStr.Length == 1)
                    {
                        var chrCode = Convert.ToChar(tempStr);
                        for (i = 1; i <= 5; i++)
                        {// Foreach ADA Tooth No
                            // First block: z = 0 gives 'A' to 'E' (65 to 69) and z = 1 gives 85 -
                            // i, 'T' down to 'P'; e.g. 'R' (82) matches i = 3 on the bottom row,
                            // drawn at x 129 + 2 * 4.9 = 138.8.
                            if (chrCode == 64 + i + z * (21 - 2 * i) && ClaimItem.SubValue(162, j, 2).StringValue == "M")
                            {
                                CheckedBoxSmall(129F + (i - 1) * 4.9F, 163.5F + z * 3.8F);
                                B = true;
                                break;
                            }
                            else if (chrCode == 64 + 5 + i + z * (11 - 2 * i) && ClaimItem.SubValue(162, j, 2).StringValue == "M")
                            {
                                CheckedBoxSmall(153F + (i - 1) * 4.9F, 163.5F + z * 3.8F);
                                B = true;
                                break;
                            }
                        }
                    }
                    if (B)
                    {
                        break;
                    }
                }
            }

            // At most the first two entries of field 136 are printed, at y 172.5 and 176, inside
            // the Remarks box spanning 172 to 180.
            for (i = 1; i <= ClaimItem.Field(136).count; i++)
            {
                if (i == 3)
                {
                    break;
                }
                oPrinter.DrawString(ClaimItem.SubValue(136, i, 2).StringValue, DataFont, PrintForms.BlackBrush, 28, 169 + i * 3.5F);
            }

            tempStr = ClaimItem.Value(116, 1).StringValue;
            switch (tempStr)
            {
                case "Y":
                    tempStr = "Yes, Signature on file";
                    break;
                case "I":
                    tempStr = "Informed Consent to Release Information";
                    break;
                case "N":
                    tempStr = "No, Provider is Not Allowed to Release Data";
                    break;
            }

            oPrinter.DrawString(tempStr, DataFont, PrintForms.BlackBrush, 17.5F, 196);

            // Same idea for box 37 with the codes Y, N and W; other values print unchanged.
            tempStr = ClaimItem.Value(115, 1).StringValue;
            switch (tempStr)
            {
                case "Y":
                    tempStr = "Yes, Signature on file";
                    break;
                case "N":
                    tempStr = "No";
                    break;
                case "W":
                    tempStr = "Not Applicable";
                    break;
            }

            oPrinter.DrawString(tempStr, DataFont, PrintForms.BlackBrush, 17.5F, 212);


            /*{* Dentist *}*/
            tempStr = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
            oPrinter.DrawString(tempStr.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 14.5F, 229);
            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 233);
            y = 0;
            if (!string.IsNullOrEmpty(ClaimItem.Value(24, 2).StringValue))
            {
                y = 4;
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 237);
            }

            tempStr = ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
            oPrinter.DrawString(tempStr.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 14.5F, 237 + y);

            // The box 51 identifier comes from the value 40 set when value 40 is present,
            // otherwise from fields 22, 23, 28 and 29; within each set, qualifier "24" or "34"
            // prints the ID itself, while "XX" looks for an "SY" and then an "EI" secondary ID.
            if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
            {
                if (ClaimItem.Value(39, 1).StringValue == "24")
                {
                    tempStr = ClaimItem.Value(40, 1).StringValue;
                }
                else if (ClaimItem.Value(39, 1).StringValue == "34")
                {
                    tempStr = ClaimItem.Value(40, 1).StringValue;
                }
                else if (ClaimItem.Value(39, 1).StringValue == "XX")
                {
                    if (ClaimItem.Value(45, 1).Locate("SY", out w, "AL"))
                    {
                        tempStr = ClaimItem.SubValue(46, 1, w).StringValue;
                    }
                    else if (ClaimItem.Value(45, 1).Locate("EI", out w, "AL"))
                    {
                        tempStr = ClaimItem.SubValue(46, 1, w).StringValue;
                    }
                    else
                    {
                        tempStr = "No Tax ID given";
                    }
                }
            }
            else
            {
                if (ClaimItem.Field(22).StringValue == "24")
                {
                    tempStr = ClaimItem.Field(23).StringValue;
                }
                else if (ClaimItem.Field(22).StringValue == "34")
                {
                    tempStr = ClaimItem.Field(23).StringValue;
                }
                else if (ClaimItem.Field(22).StringValue == "XX")
                {
                    if (ClaimItem.Field(28).Locate("SY", out w, "AL"))
                    {
                        tempStr = ClaimItem.Value(29, w).StringValue;
                    }
                    else if (ClaimItem.Field(28).Locate("EI", out w, "AL"))
                    {
                        tempStr = ClaimItem.Value(29, w).StringValue;
                    }
                    else
                    {
                        tempStr = "No Tax ID given";
                    }
                }
            }

            // x 77 falls inside box 51, which spans 75 to 110.8 at y 246 to 254.
            x = 77;
            y = 249;
            oPrinter.DrawString(tempStr, DataFont, PrintForms.BlackBrush, x, y);

            // This evaluates to 45, the left edge of box 50 License Number plus one; a "1E" entry
            // in field 28 wins over "0B".
            x = 240 + 45 - 240;
            y = 249;
            if (ClaimItem.Field(28).Locate("1E", out w, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, w).StringValue, DataFont, PrintForms.BlackBrush, x, y);
            }
            else if (ClaimItem.Field(28).Locate("0B", out w, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, w).StringValue, DataFont, PrintForms.BlackBrush, x, y);
            }

            // When "82" is found, i keeps its position and is later used to index fields 221, 227
            // and 228, so i must not be reassigned before the switch statements below.
            if (ClaimItem.Value(220, 1).Locate("82", out i, "AL"))
            {
                strRendering = "Rendering";
            }
            else
            {
                // "BI" and any unmatched value both give "Billing"; only "PT" selects the pay-to
                // details.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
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
            }

            x = 32;
            y = 254;
            // The phone number paired with "TE" is formatted into box 52 at (32, 254).
            if (ClaimItem.Field(31).Locate("TE", out w, "AL"))
            {
                oPrinter.DrawString(StringFunc.Format(ClaimItem.Value(32, w), "(@@@) @@@-@@@@"), DataFont, PrintForms.BlackBrush, x, y);
            }

            // Each case joins four name and address parts the same way as earlier blocks, then the
            // result is trimmed and written above the treating dentist signature line.
            switch (strRendering)
            {
                case "Rendering":
                    tempStr = ClaimItem.TextValue(221, 1, i, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, i, 3).StringValue + " " + ClaimItem.TextValue(221, 1, i, 4).StringValue + " " + ClaimItem.TextValue(221, 1, i, 6).StringValue;
                    break;
                case "Billing":
                    tempStr = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue;
                    break;
                case "PayTo":
                    tempStr = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue + " " + ClaimItem.Value(38, 1).StringValue;
                    break;
            }
            oPrinter.DrawString(tempStr.Trim(new char[] { ' ', ',' }), DataFont, PrintForms.BlackBrush, 115, 231);

            // The signature date reuses field 3, the same value printed as the create date,
            // reformatted as MM/dd/yyyy at x 175.
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", 3, 1), StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out DateTime dProcedure))
            {
                oPrinter.DrawString(dProcedure.ToString("MM/dd/yyyy", HIPAAUtilities.StringFunc.EngCulture), DataFont, PrintForms.BlackBrush, 240 + 175 - 240, 231);
            }
            
            // x 176 and y 239.7 place the license number in box 55, which spans 155.8 to 207 at y
            // 239 to 243.5.
            x = 240 + 176 - 240;
            tempFloat = 239.7F;

            switch (strRendering)
            {
                case "Rendering":
                    // For each source a "1E" entry is preferred and "0B" is the fallback; with
                    // neither, box 55 stays blank.
                    if (ClaimItem.SubValue(227, 1, i).Locate("1E", out w, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, i, w).StringValue, DataFont, PrintForms.BlackBrush, x, tempFloat);
                    }
                    else if (ClaimItem.SubValue(227, 1, i).Locate("0B", out w, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, i, w).StringValue, DataFont, PrintForms.BlackBrush, x, tempFloat);
                    }
                    break;
                case "Billing":
                    if (ClaimItem.Field(28).Locate("1E", out w, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, w).StringValue, DataFont, PrintForms.BlackBrush, x, tempFloat);
                    }
                    else if (ClaimItem.Field(28).Locate("0B", out w, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, w).StringValue, DataFont, PrintForms.BlackBrush, x, tempFloat);
                    }
                    break;
                case "PayTo":
                    if (ClaimItem.Value(45, 1).Locate("1E", out w, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, w).StringValue, DataFont, PrintForms.BlackBrush, x, tempFloat);
                    }
                    else if (ClaimItem.Value(45, 1).Locate("0B", out w, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, w).StringValue, DataFont, PrintForms.BlackBrush, x, tempFloat);
                    }
                    break;
            }

            tempFloat = 187.3F;

            // "11" marks Provider's Office, "21" or "22" mark Hospital, and every other value,
            // including empty, marks Other; no case reaches the ECF box.
            switch (ClaimItem.Value(112, 1).StringValue)
            {
                case "11":
                    CheckedBoxSmall(115.4F, tempFloat);
                    break;
                case "21":
                case "22":
                    CheckedBoxSmall(134.3F, tempFloat);
                    break;
                default:
                    CheckedBoxSmall(155.6F, tempFloat);
                    break;
            }

            // w, x and y are reset to serve as counters; w still holds a Locate position from
            // above otherwise.
            w = 0;
            x = 0;
            y = 0;
            // Counts attachment types in field 128: "RB" and "RR" count as one kind, "P6" and "DA"
            // as the others.
            for (i = 1; i <= ClaimItem.Field(128).count; i++)
            {
                switch (ClaimItem.SubValue(128, i, 1).StringValue)
                {
                    case "RB":
                    case "RR":
                        w++;
                        break;
                    case "P6":
                        x++;
                        break;
                    case "DA":
                        y++;
                        break;
                }
            }

            // Counts print as two digits, e.g. 3 becomes "03", and a zero count leaves its cell
            // empty.
            if (w > 0)
            {
                oPrinter.DrawString(w.ToString("00"), DataFont, PrintForms.BlackBrush, 174.1F, 187.65F);
            }
            if (x > 0)
            {
                oPrinter.DrawString(x.ToString("00"), DataFont, PrintForms.BlackBrush, 186, 187.65F);
            }
            if (y > 0)
            {
                oPrinter.DrawString(y.ToString("00"), DataFont, PrintForms.BlackBrush, 198, 187.65F);
            }

            // Any entry in field 161 marks the Yes box of item 40 at x 137.4, otherwise the No box
            // at 115.4; one of the two is always marked.
            tempFloat = ClaimItem.Field(161).count > 0 ? 115.4F + 22 : 115.4F;
            CheckedBoxSmall(tempFloat, 194.45F);

            if (ClaimItem.Field(122).Locate("452", out i, "AL"))
            {
                // The date paired with "452" in field 122 lands at y 195, inside box 41; values
                // 124 and 123 give the date and its format.
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue), DataFont, PrintForms.BlackBrush, 176, 236 - 1 - 40);
                    
            }

            // The second value of field 161 is written into box 42 at (116, 203.5).
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, DataFont, PrintForms.BlackBrush, 116, 203.5F);

            tempFloat = 211.3F;
            // Each accident type is checked separately, so more than one box can be marked: "AA"
            // Auto, "OA" Other, "EM" Occupational.
            if (ClaimItem.Field(118).Locate("AA", out i, "AL"))
            {
                CheckedBoxSmall(151.7F, tempFloat);
            }
            if (ClaimItem.Field(118).Locate("OA", out i, "AL"))
            {
                CheckedBoxSmall(175.3F, tempFloat);
            }
            if (ClaimItem.Field(118).Locate("EM", out i, "AL"))
            {
                CheckedBoxSmall(115.4F, tempFloat);
            }
            if (ClaimItem.Field(122).Locate("439", out i, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue), DataFont, PrintForms.BlackBrush, 145, 223.3F - 8);
            }
            // Value 4 of field 118 is written into box 47 at x 198.
            oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, PrintForms.BlackBrush, 198, 215.3F);

            var tempFont = DataFont;
            // A non-empty second value of field 50 marks the Yes box of item 4 at x 77.5 and fills
            // boxes 5 to 9 from occurrence 2; otherwise only the No box at x 52.5 is marked.
            if (!string.IsNullOrEmpty(ClaimItem.Value(50, 2).StringValue))
            {
                CheckedBoxSmall(240 + 77.5F - 240, 63.7F);

                tempStr = ClaimItem.Value(65, 2).StringValue;
                // IDs longer than 10 characters switch to the smaller DataFont2 to fit box 8.
                if (tempStr.Length > 10)
                {
                    tempFont = DataFont2;
                }
                oPrinter.DrawString(tempStr, tempFont, PrintForms.BlackBrush, 68.5F, 80);

                tempStr = ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue;
                // The other insured name is cut to 29 characters to fit box 5.
                if (tempStr.Length > 29)
                {
                    tempStr = tempStr.Substring(0, 29);
                }
                oPrinter.DrawString(tempStr, DataFont, PrintForms.BlackBrush, 14, 72.5F);
                oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 2), DataFont, PrintForms.BlackBrush, 14, 80);

                tempFloat = 79.7F;
                // Only "F" or "M" marks a box 7 gender; other values leave both empty.
                if (ClaimItem.Value(71, 2).StringValue == "F")
                {
                    CheckedBoxSmall(57.5F, tempFloat);
                }
                else if (ClaimItem.Value(71, 2).StringValue == "M")
                {
                    CheckedBoxSmall(50.5F, tempFloat);
                }

                tempStr = ClaimItem.Value(52, 2).StringValue;

                // tempFont is chosen again here because the branch above may have left it at
                // DataFont2.
                tempFont = tempStr.Length > 10 ? DataFont2 : DataFont;
                oPrinter.DrawString(tempStr, tempFont, PrintForms.BlackBrush, 14, 88);
            }
            else
            {
                CheckedBoxSmall(52.5F, 63.7F);
            }

            /*{* Subscriber 2 *}*/
            y = 88;
            // Runs whether or not other coverage was found; an empty value marks nothing,
            // otherwise codes map to the box 10 check boxes at x 50, 62, 76 and 93 in the same
            // order as box 18.
            switch (ClaimItem.Value(54, 2).StringValue)
            {
                case "18":
                    CheckedBoxSmall(50.5F, y);
                    break;
                case "01":
                    CheckedBoxSmall(62.5F, y);
                    break;
                case "19":
                    CheckedBoxSmall(76.5F, y);
                    break;
                case "":
                    break;
                default:
                    CheckedBoxSmall(93.8F, y);
                    break;
            }

            // The total fee is right-aligned by estimating 1.5 units per character, e.g. "125.00"
            // starts at 205 - 6 * 1.5 = 196, inside the Total Fee cell at 190 to 207.
            tempStr = ClaimItem.Oconv("MR2", 111);
            oPrinter.DrawString(tempStr, DataFont, PrintForms.BlackBrush, 205 - tempStr.Length * 1.5F, 160.5F + 4 + 4);

            PrintPageNumber(80, 2);
        }

        /// <summary>
        /// Writes service line detailNumber of the claim into one row of the grid; rows repeat
        /// every ten lines, matching nLinesPerPage.
        /// </summary>
        public void ExtractDetail_2004_2006(DynamicArray ClaimItem, int detailNumber)
        {
            string tempStr;
            int i, SubPos;
            string sProcedureCode = "";
            string sModifiers = "";


            // Variable part of the detail segment
            var x = 16.5F;
            var y = 120.5F + ((detailNumber - 1) - (detailNumber - 1) / 10 * 10) * 4;

            // The line's own date is tried first using qualifier 472, 452 or 446 in value 306; its
            // result is passed through StringFunc.Range with 1 and "-" before printing.
            if (ClaimItem.Value(306, detailNumber).Locate("472", out SubPos, "AL") || ClaimItem.Value(306, detailNumber).Locate("452", out SubPos, "AL") || ClaimItem.Value(306, detailNumber).Locate("446", out SubPos, "AL"))
            {
                tempStr = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, SubPos).StringValue, ClaimItem.SubValue(307, detailNumber, SubPos).StringValue), 1, "-");
                if (!string.IsNullOrEmpty(tempStr))
                {
                    oPrinter.DrawString(tempStr, DataFont2, PrintForms.BlackBrush, x, y);
                }
            }
            else
            {
                // Without a line-level date, the claim-level dates in field 122 are used, searched
                // for 472, 452 or 435 in that order.
                if (ClaimItem.Field(122).Locate("472", out SubPos, "AL") || ClaimItem.Field(122).Locate("452", out SubPos, "AL") || ClaimItem.Field(122).Locate("435", out SubPos, "AL"))
                {
                    tempStr = StringFunc.DateFormat(ClaimItem.Value(124, SubPos).StringValue, ClaimItem.Value(123, SubPos).StringValue);
                    if (!string.IsNullOrEmpty(tempStr))
                    {
                        oPrinter.DrawString(tempStr, DataFont2, PrintForms.BlackBrush, x, y);
                    }
                }
            }

            // Sub-value marks become spaces so all area codes print on one line in the area column
            // at x 43.
            oPrinter.DrawString(ClaimItem.Value(292, detailNumber).StringValue.Replace(Unidata.SVM, " "), DataFont2, PrintForms.BlackBrush, 43, y);
            oPrinter.DrawString(ClaimItem.TextValue(293, detailNumber, 1, 1).StringValue, DataFont2, PrintForms.BlackBrush, 51, y);

            // Every value of field 293 adds one tooth number and one surface entry followed by a
            // space, e.g. teeth "8" and "9" build "8 9 " and trim to "8 9".
            for (i = 1; i <= ClaimItem.Value(293, detailNumber).count; i++)
            {
                sProcedureCode = sProcedureCode + ClaimItem.TextValue(293, detailNumber, i, 2).StringValue + " ";
                // Character code 250 inside the surface entry is replaced with ':' before joining.
                sModifiers = sModifiers + ClaimItem.TextValue(293, detailNumber, i, 3).StringValue.Replace((char)250, ':') + " ";
            }

            sProcedureCode = sProcedureCode.Trim();
            if (!string.IsNullOrEmpty(sProcedureCode))
            {
                oPrinter.DrawString(sProcedureCode, DataFont2, PrintForms.BlackBrush, 57.5F, y);
            }

            sModifiers = sModifiers.Trim();
            if (!string.IsNullOrEmpty(sModifiers))
            {
                oPrinter.DrawString(sModifiers, DataFont2, PrintForms.BlackBrush, 86.5F, y);
            }

            // Sub-value 2 of field 298 is printed raw in the procedure code column at x 101.
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, DataFont2, PrintForms.BlackBrush, 101, y);

            tempStr = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
            if (!string.IsNullOrEmpty(tempStr))
            {
                // If the description falls back to the code, its first character is forced to "D",
                // e.g. "X1110" becomes "D1110"; a one-character code becomes just "D".
                if (tempStr.Substring(0, 1) != "D")
                {
                    tempStr = "D" + tempStr.Substring(1);
                }
            }
            // A non-empty sub-value 7 replaces the code-based description entirely.
            if (ClaimItem.SubValue(298, detailNumber, 7).StringValue != "")
            {
                tempStr = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
            }
            // Cut to 26 characters so the text stays within the description column ending at x
            // 190.
            if (tempStr.Length > 26)
            {
                tempStr = tempStr.Substring(0, 26);
            }
            oPrinter.DrawString(tempStr, DataFont2, PrintForms.BlackBrush, 115, y);

            tempStr = ClaimItem.Oconv("MR2", 299, detailNumber);
            // The fee is right-aligned at 1.3 units per character, e.g. "85.00" starts at 205 - 5
            // * 1.3 = 198.5 in the fee column.
            oPrinter.DrawString(tempStr, DataFont2, PrintForms.BlackBrush, 205 - tempStr.Length * 1.3F, y);
        }

        #endregion ADA forms
    }
}
