/*
 * Draws the coordination-of-benefits pages for one claim held in a DynamicArray onto the base
 * PrintForms printer: a block for each payer, then line-level blocks for each service line.
 * PrintForm sets the order. For each payer from startPayer it runs the nine claim-level painters
 * in a fixed sequence, then PaintLineCOBInfo walks lines, their SVD entries and each entry's CAS
 * rows. Each painter first measures its height and asks CheckForNewPage, which closes open boxes
 * and returns true once the 255 limit would be passed; the painter then returns false and the
 * whole chain unwinds. Progress is kept in public fields (currentSection, currentSubSection,
 * startPayer, startLine, startSVD, startLineCAS and the functionsLineCOBinfo markers), so a
 * repeated PrintForm call resumes where the full page stopped.
 */
using System;
using System.Linq;
using HIPAAUtilities;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using DynamicArrayNamespace;

namespace HIPAAPrinter.kernel837
{
    /// <summary>
    /// All layout and resume state lives in instance fields, so one instance paints one claim at a
    /// time; InitializeLocalVars resets that state, and PrintForm calls it only after a claim has
    /// finished completely.
    /// </summary>
    public class COBform : PrintForms
    {
        //Fonts
        public Font HeaderFont;
        /// <summary>
        /// LabelFont and DataFont have the same size; labels use regular weight with PaintBrush,
        /// data uses bold weight with BlackBrush.
        /// </summary>
        public Font LabelFont;
        public Font SubHeaderFont;
        public Font DataFont;

        //Placement variables
        public int currentPositionY;
        /// <summary>
        /// Top edge of the box being built. PaintBox frames from here down to currentPositionY,
        /// then moves this below the finished box.
        /// </summary>
        public int currentTopY;
        /// <summary>
        /// Top of the narrow column box (x 15 to 32) around the SVD entry being painted;
        /// PaintLineSVD sets it, and it is closed when that entry ends or a page breaks.
        /// </summary>
        public int LineSVDTop;

        //Loop variables that must be preserved between pages
        public int mintPayer;
        /// <summary>
        /// Current service-line index inside PaintLineCOBInfo; the line painters read it from here
        /// rather than taking it as a parameter.
        /// </summary>
        public int mintLine;
        /// <summary>
        /// First service line to paint on the next PaintLineCOBInfo call; it moves past each
        /// finished line so a page break resumes at the unfinished one.
        /// </summary>
        public int startLine;
        /// <summary>
        /// First SVD entry to paint for the current line on resume; PaintLineCOBInfo resets it to 1
        /// when it moves to the next line.
        /// </summary>
        public int startSVD;
        /// <summary>
        /// First CAS row of the current SVD entry to paint on resume; it is advanced only after a
        /// row succeeds.
        /// </summary>
        public int startLineCAS;
        /// <summary>
        /// Seven high-water markers, one per line-level step: [0] SVD header, [1] line amount and
        /// [6] line box hold a line number; [2] SVD, [3] CAS header and [5] SVD box hold
        /// line*100+SVD; [4] holds line*10000+SVD*100+CAS. Each step skips itself when its marker
        /// already reaches the current key, so nothing is drawn twice after a resume.
        /// </summary>
        public int[] functionsLineCOBinfo;

        //Claim local variables
        public DynamicArray Claim;
        /// <summary>
        /// First payer value of field 50 that PrintForm paints; it moves to the next payer only
        /// after all nine sections of a payer are done.
        /// </summary>
        public int  startPayer;
        /// <summary>
        /// Number of claim-level sections already finished for the current payer (0 to 9), or 10
        /// once the line-level heading is printed; each Paint method returns early when this is
        /// past its own step.
        /// </summary>
        public int currentSection;
        /// <summary>
        /// Next CAS row of the claim-level adjudication table, used by PaintCAS to resume a table
        /// split across pages.
        /// </summary>
        public int currentSubSection;
        /// <summary>
        /// Picks the SVD header layout in PaintLineSVDHeader. Nothing in this class assigns it:
        /// "I", "P" and "D" select a layout, and any other value, null included, draws no header.
        /// </summary>
        public string ClaimType;

        /// <summary>
        /// Restores every resume field to its starting state so the next claim starts from its
        /// first payer, section and line.
        /// </summary>
        public void InitializeLocalVars()
        {
            // The cursor and both box tops restart at 10, the same top position PrintForm uses
            // after a page break.
            currentPositionY = 10;
            currentTopY = 10;
            LineSVDTop = 10;
            // The payer loop starts at value 2 of field 50, so value 1 is not painted by this
            // form.
            startPayer = 2;
            currentSection = 0;
            // Section 0 means nothing of the current payer is drawn yet, and subsection 1 is the
            // first CAS row.
            currentSubSection = 1;

            startLine = 1;
            startSVD = 1;
            startLineCAS = 1;
            // Needs functionsLineCOBinfo to be allocated already; Initialize creates it before
            // calling here, and swapping that order would make Array.Clear fail on a null array.
            Array.Clear(functionsLineCOBinfo, 0, 7);
        }
        /// <summary>
        /// Builds the fonts and the marker array once per instance, then resets the layout state.
        /// </summary>
        public void Initialize()
        {
            // Point sizes are all scaled by the same 3.6 factor, so the sizes keep the proportions
            // of 12, 8.6 and 10.5.
            HeaderFont = PrintForms.Arial.CreateFont(12 * 3.6f, FontStyle.Bold);
            LabelFont = PrintForms.Arial.CreateFont(8.6f * 3.6f, FontStyle.Regular);
            SubHeaderFont = PrintForms.Arial.CreateFont(10.5f * 3.6f, FontStyle.Bold);
            DataFont = PrintForms.Arial.CreateFont(8.6f * 3.6f, FontStyle.Bold);
            // Allocated before InitializeLocalVars runs, because that method clears this array.
            functionsLineCOBinfo = new int[7];
            InitializeLocalVars();
        }
        public COBform(PrintColor printColor) : base(printColor, 1.68f, 2.0f)
        {
            // The fonts and state must exist before any PrintForm call, so the constructor sets
            // them up immediately.
            Initialize();
        }
        /// <summary>
        /// Paints as much of the claim as fits on the current page. It returns true when every
        /// payer section and the line-level block are finished, and false when a page filled up.
        /// The resume fields are left pointing at the unfinished part, so calling again with the
        /// same claim continues there.
        /// </summary>
        public bool PrintForm(DynamicArray ClaimItem)
        {
            // Kept in a field because every painter reads the claim from Claim rather than from a
            // parameter.
            Claim = ClaimItem;
            mintPayer = 0;
            mintLine = 0;
            // Starts true so that a call with no payers left (startPayer past the count, as on a
            // resume after all payers are done) goes straight to the line-level block.
            bool sectionsPrinted = true;
            // Loops over the payer values of field 50, starting at startPayer so payers finished
            // on earlier pages are skipped.
            for (mintPayer = startPayer; mintPayer <= Claim.Field(50).count; mintPayer++)
            {
                sectionsPrinted = false;
                // Each painter skips itself if currentSection shows it is already done, so a
                // resumed payer restarts at the first unfinished section; a false result leaves
                // sectionsPrinted false.
                if (!PaintSBR()) { break; };
                if (!PaintOI()) { break; };
                if (!PaintPayer()) { break; };
                if (!PaintSubscriber()) { break; };
                if (!PaintPatient()) { break; };
                if (!PaintAMT()) { break; };
                if (!PaintCAS()) { break; };
                if (!PaintMIA()) { break; };
                if (!PaintMOA()) { break; };

                // Reached only when all nine sections fit. The next payer becomes the resume point
                // and its sections restart from 0.
                sectionsPrinted = true;
                startPayer = mintPayer + 1;
                currentSection = 0;
            }
            // Line-level info is painted only after the payer loop completed without a break.
            if (sectionsPrinted)
            {
                // A page break inside the line block resets both box tops to 10 so the boxes on
                // the next page start at the top. On the next call startPayer is already past the
                // last payer, so control comes straight back here.
                if (!PaintLineCOBInfo())
                {
                    currentTopY = 10;
                    LineSVDTop = 10;
                    return false;
                }
                currentSection = 0;
                // The claim is complete, so every resume field goes back to its start for the next
                // claim.
                InitializeLocalVars();
            }
            else { currentTopY = 10; return false; }
            return true;
        }
        /// <summary>
        /// Paints the box around the sections
        /// </summary>
        public void PaintBox()
        {
            // Frames the full printable width (x 5 to 200) from the open box top down to the
            // cursor, then leaves a 2-unit gap before the next box begins.
            oPrinter.DrawRectangle(DrawPen, 5, currentTopY, 195, currentPositionY - currentTopY);
            currentPositionY += 2;
            currentTopY = currentPositionY;
        }
        /// <summary>
        /// If the current position leads to a new page, then it paints the appropriate box around the coordinates
        /// </summary>
        public bool CheckForNewPage(int SegmentLength, string segment = "")
        {
            //If printing the section would take us to the end of the page
            if (currentPositionY + SegmentLength > 255)
            {
                // The segment name decides which open boxes are closed on the full page before the
                // caller bails out; any other name, or none, closes nothing.
                switch (segment)
                {
                    // Inside a line's CAS rows or SVD entry, both the line-number column (x 5 to
                    // 15) and the SVD column (x 15 to 32) are open, so both are drawn down to the
                    // cursor.
                    case "LineCAS":
                    case "LineCASHeader":
                    case "LineSVD":
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY, 10, currentPositionY - currentTopY);
                        oPrinter.DrawRectangle(DrawPen, 15, LineSVDTop, 17, currentPositionY - LineSVDTop);
                        break;
                    // Before the SVD header is drawn, only the line-number column is open.
                    case "LineSVDHeader":
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY, 10, currentPositionY - currentTopY);
                        break;
                    // Closes the payer box without PaintBox, so the cursor and currentTopY stay
                    // where they are.
                    case "Payer":
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY, 195, currentPositionY - currentTopY);
                        break;
                    // Closes the box through PaintBox, which also moves the cursor down 2 units
                    // and sets a new box top.
                    case "OI":
                        PaintBox();
                        break;

                }

                // True whenever the limit would be passed, whatever the segment; callers treat it
                // as "stop and resume on the next page".
                return true;
            }
            return false;
        }
        /// <summary>
        /// Paints the first section of the Other Payer Co Information
        /// </summary>
        public bool PaintSBR()
        {
            string sText = "";

            // Section 0 only; once the heading and first two rows are drawn, a resumed call skips
            // straight past this.
            if (currentSection > 0) return true;
            // 15 units cover the heading and the two data rows below it.
            if (CheckForNewPage(15)) return false;
            
            //Header
            oPrinter.DrawString("COB Information: Payer " + mintPayer.ToString(), HeaderFont, BlackBrush, 8, currentPositionY);
            // The box top is set below the heading, so the heading stays outside the frame that
            // PaintPayer's PaintBox later closes.
            currentPositionY += 5;
            currentTopY = currentPositionY;

            //First two lines
            oPrinter.DrawString("Payer Sequence:", LabelFont, PaintBrush, 8, currentPositionY);
            // Only "P", "S" and "T" get a word; any other code leaves sText empty and prints
            // nothing beside the label.
            switch (Claim.Value(50,mintPayer).StringValue)
            {
                case "P":  sText = "Primary"; break;
                case "S":  sText = "Secondary"; break;
                case "T":  sText = "Tertiary"; break;
                default:
                    break;
            }
            oPrinter.DrawString(sText, DataFont, BlackBrush, 35, currentPositionY);
            oPrinter.DrawString("Patient’s Relationship to Insured:", LabelFont, PaintBrush, 70, currentPositionY);
            // Codes are shown through dictionary lookups here, while the group number and group
            // name on the next row print raw.
            sText = DictionariesMethods.RefLookUpInDict(Dictionaries.RelationshipCode, Claim.Value(54,mintPayer).StringValue);
            oPrinter.DrawString(sText, DataFont, BlackBrush, 120, currentPositionY);
            currentPositionY += 5;
            oPrinter.DrawString("Insurance Group No:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString(Claim.Value(51, mintPayer).StringValue, DataFont, BlackBrush, 39, currentPositionY);
            oPrinter.DrawString("Group Name:", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString(Claim.Value(52, mintPayer).StringValue, DataFont, BlackBrush, 91, currentPositionY);
            oPrinter.DrawString("Filing Code:", LabelFont, PaintBrush, 130, currentPositionY);
            sText = DictionariesMethods.RefLookUpInDict(Dictionaries.FilingIndicatorCode, Claim.Value(53,mintPayer).StringValue);
            oPrinter.DrawString(sText, DataFont, BlackBrush, 149, currentPositionY);
            currentPositionY += 5;
            // Marks the SBR part done, so a page break in any later section does not repeat it.
            currentSection = 1;

            return true;
        }

        /// <summary>
        /// Paints the assignment of benefits and the release of information portion of the COB Form
        /// </summary>
        public bool PaintOI()
        {
            int newHeight;

            // Runs only for sections 0 and 1, so it is skipped after it has printed.
            if (currentSection > 1) return true;

            //Calculating if we have to jump to the next page

            string sText1 = DictionariesMethods.RefLookUpInDict(Dictionaries.InfoReleaseCode, Claim.Value(116,mintPayer).StringValue);
            string sText2 = DictionariesMethods.RefLookUpInDict(Dictionaries.SignatureSource, Claim.Value(117, mintPayer).StringValue);

            // Reserves 5 per 65 characters after the first row; a 140-character description gives
            // 5 + 2*5 = 15, matching the three rows (65, 65, 10) the loop below prints.
            newHeight = 5 + (sText1.Length / 65) * 5;
            // The signature block adds its own first row plus 5 per 97 characters, and only when
            // its description is not empty.
            if (!string.IsNullOrEmpty(sText2)) newHeight = 5 + newHeight + (sText2.Length / 97) * 5;

            // "OI" makes CheckForNewPage close the open box through PaintBox before the page ends.
            if (CheckForNewPage(newHeight, "OI")) return false;

            //Assignment
            oPrinter.DrawString("Assignment of Benefits:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Release of Information:", LabelFont, PaintBrush, 70, currentPositionY);
            // The yes/no value shares the row with both labels; the release description starts at
            // x 105 on the same row.
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.YesNo, Claim.Value(115,mintPayer).StringValue), DataFont, BlackBrush, 45, currentPositionY);
            // With no release description the row still takes 5 units, so the following rows do
            // not overprint it.
            if (string.IsNullOrEmpty(sText1))
            {
                currentPositionY += 5;
            }
            else
            {
                // Cuts the description into 65-character pieces at x 105, one row each, with no
                // attempt to break at spaces.
                while (!string.IsNullOrEmpty(sText1))
                {
                    if (sText1.Length > 65)
                    {
                        oPrinter.DrawString(sText1.Substring(0, 65), DataFont, BlackBrush, 105, currentPositionY);
                        sText1 = sText1.Substring(65);
                    }
                    else
                    {
                        oPrinter.DrawString(sText1, DataFont, BlackBrush, 105, currentPositionY);
                        sText1 = "";
                    }
                    currentPositionY += 5;
                }
            }
            // The label prints when the raw code in field 117 is present; the wrapped text beside
            // it is the looked-up description, 97 characters per row at x 48.
            if (!string.IsNullOrEmpty(Claim.Value(117, mintPayer).StringValue))
            {
                oPrinter.DrawString("Patient Signature Source:", LabelFont, PaintBrush, 8, currentPositionY);
                while (!string.IsNullOrEmpty(sText2))
                {
                    if (sText2.Length > 97)
                    {
                        oPrinter.DrawString(sText2.Substring(0, 97), DataFont, BlackBrush, 48, currentPositionY);
                        sText2 = sText2.Substring(97);
                    }
                    else
                    {
                        oPrinter.DrawString(sText2, DataFont, BlackBrush, 48, currentPositionY);
                        sText2 = "";
                    }
                    currentPositionY += 5;
                }
            }
            // Marks OI done; the box these rows belong to is closed by PaintPayer.
            currentSection = 2;
            return true;
        }
        /// <summary>
        /// Paints the payer portion of the Other Payer COB Information
        /// </summary>
        public bool PaintPayer()
        {
            int newHeight;

            // Runs for sections up to 2; after it has printed, a resumed call moves on to the
            // subscriber.
            if (currentSection > 2) return true;
            // One row for the name line, plus a row for each optional address and city line that
            // has data.
            newHeight = 5;
            if (!string.IsNullOrEmpty(Claim.Value(83, mintPayer).StringValue)) newHeight+=5;
            if (!string.IsNullOrEmpty(Claim.Value(84, mintPayer).StringValue)) newHeight+=5;
            // Adds 5 per other id in field 87 (count plus 0.3 rounds back to the count); three ids
            // reserve 15 even though they draw in two rows.
            newHeight += Convert.ToInt32(Claim.Value(87, mintPayer).count + 0.3f) * 5;
            // "Payer" closes the open payer box at the bottom of the full page without moving the
            // cursor.
            if (CheckForNewPage(newHeight, "Payer")) return false;

            //1st line
            oPrinter.DrawString("Payer's Name:", LabelFont, PaintBrush, 8, currentPositionY);
            // The REF-code description of field 81 prints in the label font at x 92, between the
            // name value at x 30 and field 82 at x 120.
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(81, mintPayer).StringValue), LabelFont, PaintBrush, 92, currentPositionY);
            oPrinter.DrawString("Claim Adjudication Date:", LabelFont, PaintBrush, 140, currentPositionY);
            oPrinter.DrawString(Claim.Value(80, mintPayer).StringValue, DataFont, BlackBrush, 30, currentPositionY);
            oPrinter.DrawString(Claim.Value(82, mintPayer).StringValue, DataFont, BlackBrush, 120, currentPositionY);
            // Field 89 is converted with the "D4/" date format before it is drawn under the
            // adjudication date label at x 179.
            oPrinter.DrawString(Claim.Oconv("D4/", 89, mintPayer), DataFont, BlackBrush, 179, currentPositionY);
            currentPositionY += 5;

            //address line
            if(!string.IsNullOrEmpty(Claim.Value(83,mintPayer).StringValue))
            { 
                oPrinter.DrawString("Address", LabelFont, PaintBrush, 8, currentPositionY);
                // Multi-part address values are joined on one row by replacing each SVM separator
                // with a space.
                oPrinter.DrawString(Claim.Value(83, mintPayer).StringValue.Replace(Unidata.SVM, " "), DataFont, BlackBrush, 30, currentPositionY);
                currentPositionY += 5;
            }

            //City, State, Zip Line
            if (!string.IsNullOrEmpty(Claim.Value(84, mintPayer).StringValue))
            {
                oPrinter.DrawString("City", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("State", LabelFont, PaintBrush, 70, currentPositionY);
                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 90, currentPositionY);
                oPrinter.DrawString(Claim.Value(84, mintPayer).StringValue, DataFont, BlackBrush, 30, currentPositionY);
                oPrinter.DrawString(Claim.Value(85, mintPayer).StringValue, DataFont, BlackBrush, 80, currentPositionY);
                oPrinter.DrawString(Claim.Value(86, mintPayer).StringValue, DataFont, BlackBrush, 100, currentPositionY);
                currentPositionY += 5;
            }
            //Other id lines
            if (!string.IsNullOrEmpty(Claim.Value(87, mintPayer).StringValue))
            {
                // The first row's outer frame is drawn before the loop; later rows get theirs when
                // an odd index starts a new row.
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                // Ids are laid out two per row: odd indexes on the left half, even ones on the
                // right.
                for (int x = 1; x <= Claim.Value(87, mintPayer).count; x++)
                {
                    // Every odd index after the first opens a new row; ids 3 and 4 share row two,
                    // ids 5 and 6 row three.
                    if (x %2 == 1 && x != 1)
                    {
                        currentPositionY += 5;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                    }
                    // Odd ids redraw the full 195-wide frame and even ids draw a 97.5-wide box
                    // over the left half, which puts the divider between the two columns at x
                    // 102.5.
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, ((x % 2) + 1) * 97.5f, 5);
                    // ((x+1)%2)*95 is 0 for odd x and 95 for even x, so labels land at x 8 or 103
                    // and values at x 60 or 155.
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(87, mintPayer, x).StringValue), LabelFont, PaintBrush, 8 + ((x + 1) %2) * 95, currentPositionY);
                    oPrinter.DrawString(Claim.SubValue(88, mintPayer, x).StringValue, DataFont, BlackBrush, 60 + ((x + 1) %2) * 95, currentPositionY);
                }
                // Moves past the last row of ids, whether that row holds one id or two.
                currentPositionY += 5;
            }
            // Closes the box that opened under the payer heading, so SBR, OI and payer rows share
            // one frame when they land on the same page.
            PaintBox();
            currentSection = 3;
            return true;
        }
        /// <summary>
        /// Paints the subscriber information of the Other Payer COB
        /// </summary>
        public bool PaintSubscriber()
        {
            int newHeight;
            // Runs until section 3 is done; after a page break here, the next call starts with
            // this block on a new page.
            if (currentSection > 3) return true;

            // One row for the name line, plus one for each of the four optional lines (DOB,
            // policy, address, city) that has data.
            newHeight = 5;
            if (!string.IsNullOrEmpty(Claim.Value(70, mintPayer).StringValue)) newHeight+=5;
            if (!string.IsNullOrEmpty(Claim.Value(64, mintPayer).StringValue)) newHeight+=5;
            if (!string.IsNullOrEmpty(Claim.Value(66, mintPayer).StringValue)) newHeight+=5;
            if (!string.IsNullOrEmpty(Claim.Value(67, mintPayer).StringValue)) newHeight+=5;
            // Adds 5 per other id in field 72, the same reservation rule the payer block uses.
            newHeight += Convert.ToInt32(Claim.Value(72, mintPayer).count + 0.3) * 5;
            // No segment is passed, so a break here closes no box; the payer box is already closed
            // by PaintBox.
            if (CheckForNewPage(newHeight)) return false;

            ///1st line
            oPrinter.DrawString("Insured Last Name:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 102, currentPositionY);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 150, currentPositionY);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, currentPositionY);
            oPrinter.DrawString(Claim.Value(60,mintPayer).StringValue, DataFont, BlackBrush, 38, currentPositionY);
            oPrinter.DrawString(Claim.Value(61,mintPayer).StringValue, DataFont, BlackBrush, 110, currentPositionY);
            oPrinter.DrawString(Claim.Value(62,mintPayer).StringValue, DataFont, BlackBrush, 162, currentPositionY);
            oPrinter.DrawString(Claim.Value(63,mintPayer).StringValue, DataFont, BlackBrush, 190, currentPositionY);
            currentPositionY += 5;
            
            //DOB
            if (!string.IsNullOrEmpty(Claim.Value(70, mintPayer).StringValue))
            {
                oPrinter.DrawString("Subscriber's DOB:", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("Subscriber's Gender:", LabelFont, PaintBrush, 70, currentPositionY);
                oPrinter.DrawString(Claim.Oconv("D4/", 70, mintPayer), DataFont, BlackBrush, 38, currentPositionY);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.GenderCode, Claim.Value(71, mintPayer).StringValue), DataFont, BlackBrush, 104, currentPositionY);
                currentPositionY += 5;
            }
            //Subscriber Group/Policy
            if (!string.IsNullOrEmpty(Claim.Value(64, mintPayer).StringValue))
            {
                // The label is taken straight from the IDCode dictionary keyed by the field 64
                // code, and field 65 is printed beside it.
                oPrinter.DrawString(Dictionaries.IDCode[Claim.Value(64, mintPayer).StringValue], LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(65, mintPayer).StringValue, DataFont, BlackBrush, 55, currentPositionY);
                currentPositionY += 5;
            }
            //address line
            if (!string.IsNullOrEmpty(Claim.Value(66, mintPayer).StringValue))
            {
                oPrinter.DrawString("Address", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(66, mintPayer).StringValue.Replace(Unidata.SVM, " "), DataFont, BlackBrush, 22, currentPositionY);
                currentPositionY += 5;
            }
            //City, State, Zip Line
            if (! string.IsNullOrEmpty(Claim.Value(67,mintPayer).StringValue))
            { 
                oPrinter.DrawString("City", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("State", LabelFont, PaintBrush, 70, currentPositionY);
                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 90, currentPositionY);
                oPrinter.DrawString(Claim.Value(67,mintPayer).StringValue, DataFont, BlackBrush, 22, currentPositionY);
                oPrinter.DrawString(Claim.Value(68,mintPayer).StringValue, DataFont, BlackBrush, 80, currentPositionY);
                // Only the first sub-value of field 69 is printed under Zip.
                oPrinter.DrawString(Claim.SubValue(69,mintPayer,1).StringValue, DataFont, BlackBrush, 100, currentPositionY);
                currentPositionY += 5;
            }
            //Other id lines
            if (!string.IsNullOrEmpty(Claim.Value(72, mintPayer).StringValue))
            {
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                for (int x = 1; x <= Claim.Value(72, mintPayer).count; x++)
                {
                    // Same pairing rule as the payer ids: odd indexes from 3 upward start a new
                    // framed row. Values here start at x 50 or 145.
                    if (x > 1 && (x-1) % 2 == 0)
                    {
                        currentPositionY += 5;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                    }
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, ((x % 2) + 1) * 97.5f, 5);
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(72, mintPayer, x).StringValue), LabelFont, PaintBrush, 8 + ((x + 1) %2) * 95, currentPositionY);
                    oPrinter.DrawString(Claim.SubValue(73, mintPayer, x).StringValue, DataFont, BlackBrush, 50 + ((x + 1) %2) * 95, currentPositionY);
                }
                currentPositionY += 5;
            }
            // Frames just the subscriber rows, starting from the box top that the previous
            // PaintBox left behind.
            PaintBox();
            currentSection = 4;
            return true;
        }
        /// <summary>
        /// Paints the patient information of the Other Payer COB
        /// </summary>
        public bool PaintPatient()
        {
            int newHeight;

            // Runs until section 4 is done.
            if (currentSection > 4) return true;

            newHeight = 5;
            if (!string.IsNullOrEmpty(Claim.Value(94, mintPayer).StringValue)) newHeight+=5;
            if (!string.IsNullOrEmpty(Claim.Value(356, mintPayer).StringValue)) newHeight+=5;
            if (!string.IsNullOrEmpty(Claim.Value(357, mintPayer).StringValue)) newHeight += 5;
            // Other ids of field 100 reserve 5 each, as in the payer and subscriber blocks.
            newHeight += Convert.ToInt32(Claim.Value(100, mintPayer).count + 0.3f) * 5;
            // "Patient" matches no case in CheckForNewPage, so a break here closes no box.
            if (CheckForNewPage(newHeight, "Patient")) return false;

            //1st line
            oPrinter.DrawString("Patient Last Name:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 102, currentPositionY);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 150, currentPositionY);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, currentPositionY);
            oPrinter.DrawString(Claim.Value(90,mintPayer).StringValue, DataFont, BlackBrush, 38, currentPositionY);
            oPrinter.DrawString(Claim.Value(91,mintPayer).StringValue, DataFont, BlackBrush, 110, currentPositionY);
            oPrinter.DrawString(Claim.Value(92,mintPayer).StringValue, DataFont, BlackBrush, 162, currentPositionY);
            oPrinter.DrawString(Claim.Value(93,mintPayer).StringValue, DataFont, BlackBrush, 190, currentPositionY);
            currentPositionY += 5;

            //Subscriber Group/Policy
            if (!string.IsNullOrEmpty(Claim.Value(94, mintPayer).StringValue))
            {
                // As in the subscriber block, the IDCode dictionary supplies the label for the
                // code in field 94, with field 95 printed at x 38.
                oPrinter.DrawString(Dictionaries.IDCode[Claim.Value(94, mintPayer).StringValue], LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(95, mintPayer).StringValue, DataFont, BlackBrush, 38, currentPositionY);
                currentPositionY += 5;
            }
            //address line
            if (!string.IsNullOrEmpty(Claim.Value(356, mintPayer).StringValue))
            {
                oPrinter.DrawString("Address", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(356, mintPayer).StringValue.Replace(Unidata.SVM, " "), DataFont, BlackBrush, 30, currentPositionY);

                currentPositionY += 5;
            }
            //City, State, Zip Line
            if (!string.IsNullOrEmpty(Claim.Value(357, mintPayer).StringValue))
            { 
                oPrinter.DrawString("City", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("State", LabelFont, PaintBrush, 70, currentPositionY);
                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 90, currentPositionY);
                // City, state and zip are sub-values 1, 2 and 3 of a single field, 357, rather
                // than three separate fields.
                oPrinter.DrawString(Claim.SubValue(357, mintPayer, 1).StringValue, DataFont, BlackBrush, 30, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(357, mintPayer, 2).StringValue, DataFont, BlackBrush, 80, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(357, mintPayer, 3).StringValue, DataFont, BlackBrush, 100, currentPositionY);

                currentPositionY += 5;
            }
            //Other id lines
            if (!string.IsNullOrEmpty(Claim.Value(100, mintPayer).StringValue))
            {
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                for (int x = 1; x <= Claim.Value(100, mintPayer).count; x++)
                {
                    if (x % 2 == 1 && x != 1)
                    {
                        currentPositionY += 5;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                    }
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, ((x % 2) + 1) * 97.5f, 5);
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(100, mintPayer, x).StringValue), LabelFont, PaintBrush, 8 + ((x + 1) %2) * 95, currentPositionY);
                    oPrinter.DrawString(Claim.SubValue(101, mintPayer, x).StringValue, DataFont, BlackBrush, 60 + ((x + 1) %2) * 95, currentPositionY);
                }
                currentPositionY += 5;
            }
            PaintBox();
            currentSection = 5;
            return true;
        }
        /// <summary>
        /// Loops around the amounts
        /// </summary>
        public bool PaintAMT()
        {
            // Runs until section 5 is done.
            if (currentSection > 5) return true;

            // With no amounts in field 284 nothing is drawn, but the section is still marked done
            // below.
            if (!string.IsNullOrEmpty(Claim.Value(284, mintPayer).StringValue))
            {
                // Reserves one 5-unit row per pair of amounts: 3 amounts give (3+0.6)/2 = 1.8,
                // rounded to 2 rows = 10; 1 amount gives 0.8, rounded to 1 row = 5.
                if (CheckForNewPage(Convert.ToInt32((Claim.Value(284, mintPayer).count + 0.6) / 2f) * 5)) return false;

                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                for (int x = 1; x <= Claim.Value(284, mintPayer).count; x++)
                {
                    // Odd indexes from 3 onward open a new framed row, the same two-per-row layout
                    // as the id blocks.
                    if (x % 2 == 1 && x > 2)
                    {
                        currentPositionY += 5;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 195, 5);
                    }
                    // The half-width box for even indexes forms the divider between the left and
                    // right amounts.
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, ((x % 2) + 1) * 97.5f, 5);
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.AmountQualifierCode, Claim.SubValue(284, mintPayer, x).StringValue) + ":", LabelFont, PaintBrush, 8 + ((x + 1) %2) * 95, currentPositionY);
                    // The amount in field 285 is converted with "MR2" and passed through FormatC.
                    // It sits at x 70 or 165, right of its qualifier label.
                    oPrinter.DrawString(Claim.Oconv("MR2", 285, mintPayer, x).FormatC(), DataFont, BlackBrush, 70 + ((x + 1) %2) * 95, currentPositionY);
                }
                currentPositionY += 5;
                // The amounts get their own frame only when some were printed.
                PaintBox();
            }
            // Set whether or not there were amounts, so a resume never reconsiders this block.
            currentSection = 6;
            return true;
        }
        /// <summary>
        /// Loops around the CAS array
        /// </summary>
        public bool PaintCAS()
        {
            
            string sText;
            // Runs until section 6 is done; currentSubSection tracks the row within it.
            if (currentSection > 6) return true;
            // No group codes in field 210 means no table; currentSection stays 6, which PaintMIA's
            // guard still accepts.
            if (string.IsNullOrEmpty(Claim.Value(210, mintPayer).StringValue))
            {
                currentSection = 6;
                return true;
            }

            // 15 units cover the heading, the column header row and at least one data row.
            if (CheckForNewPage(15)) return false;
            // The box starts at the heading. A resume reprints the heading and column header
            // because currentSection is still 6, then continues from currentSubSection.
            currentTopY = currentPositionY;

            //Header
            oPrinter.DrawString("Claim Level Adjudication Information:", SubHeaderFont, PaintBrush, 8, currentPositionY);
            currentPositionY += 5;
            // Columns: row number x 5 to 9, group x 9 to 55, reason x 55 to 170, amount x 170 to
            // 190, quantity x 190 to 200.
            oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 4, 5);
            oPrinter.DrawRectangle(DrawPen, 9, currentPositionY, 46, 5);
            oPrinter.DrawString("Adjustment Group", LabelFont, PaintBrush, 13, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 55, currentPositionY, 115, 5);
            oPrinter.DrawString("Adjustment Reason", LabelFont, PaintBrush, 56, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 170, currentPositionY, 20, 5);
            oPrinter.DrawString("Amt.", LabelFont, PaintBrush, 171, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 190, currentPositionY, 10, 5);
            oPrinter.DrawString("Qty", LabelFont, PaintBrush, 191, currentPositionY);
            currentPositionY += 5;

            int newHeight;
            string sText3 = "";
            int y;
            int z;

            //loop
            for (int x = currentSubSection; x <= Claim.Value(210, mintPayer).count; x++)
            {
                // Each row needs 5 units, plus 5 for every 70 characters of the reason text.
                newHeight = 5;
                // The reason cell shows the code followed by its dictionary description, joined by
                // " - ".
                sText = Claim.SubValue(211, mintPayer, x).StringValue + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReason, Claim.SubValue(211, mintPayer, x).StringValue);
                // For example a 150-character reason reserves 5 + 2*5 = 15 units, room for three
                // wrapped rows.
                newHeight += (sText.Length / 70) * 5;
                // A row that does not fit stops the table here; currentSubSection still points at
                // this row, so it is repainted first on the next page.
                if (CheckForNewPage(newHeight)) return false;
                // Advanced only after the fit check passes, so a resumed call starts at the first
                // row not yet drawn.
                currentSubSection++;

                oPrinter.DrawString(x.ToString(), DataFont, BlackBrush, 6, currentPositionY);
                sText3 = Claim.SubValue(210, mintPayer, x).StringValue + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReasonGroup, Claim.SubValue(210, mintPayer, x).StringValue);
                oPrinter.DrawString(sText3, DataFont, BlackBrush, 10, currentPositionY);
                // Extra vertical offset for wrapped reason rows; the row's cell borders grow by
                // this amount.
                y = 0;
                while (!string.IsNullOrEmpty(sText))
                {
                    // Text of 70 or more characters is cut after a space found at position 70 down
                    // to 56. If none is found the loop ends with z at 55, so the row holds 55
                    // characters.
                    if (sText.Length >= 70)
                    {
                        // For example, with a space at index 60 the loop stops at z = 61 and the
                        // first row holds 61 characters ending in that space.
                        for (z = 70; z >= 56; z--)
                        {
                            if (sText.Substring(z-1, 1) == " ") break;
                        }
                    }
                    else
                    { 
                        // Shorter text fits on one row and is taken whole.
                        z = Math.Min(70, sText.Length);
                    }
                    oPrinter.DrawString(sText.Substring(0, z), DataFont, BlackBrush, 56, currentPositionY + y);
                    // Stops once the whole string was drawn; otherwise the rest moves to the next
                    // wrapped row.
                    if (z != sText.Length) sText = sText.Substring(z); else break;
                    // The offset grows only when text remains, so a one-row reason keeps y at 0
                    // and a 5-unit row.
                    if (!string.IsNullOrEmpty(sText)) y += 5;
                }

                oPrinter.DrawString(Claim.Oconv("MR2", 212, mintPayer, x).FormatC(), DataFont, BlackBrush, 171, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(213, mintPayer, x).StringValue, DataFont, BlackBrush, 191, currentPositionY);
                // All five column borders are redrawn at the full wrapped height, so multi-row
                // reasons stay inside their cells.
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY, 4, 5 + y);
                oPrinter.DrawRectangle(DrawPen, 9, currentPositionY, 46, 5 + y);
                oPrinter.DrawRectangle(DrawPen, 55, currentPositionY, 115, 5 + y);
                oPrinter.DrawRectangle(DrawPen, 170, currentPositionY, 20, 5 + y);
                oPrinter.DrawRectangle(DrawPen, 190, currentPositionY, 10, 5 + y);
                // Moves down past the whole row, including any wrapped rows.
                currentPositionY += 5 + y;
            }

            // Closes the table box from the heading down.
            PaintBox();
            // Back to row 1 so the next payer's table starts at its first row.
            currentSubSection = 1;
            currentSection = 7;
            return true;
        }
        /// <summary>
        /// Paints the Medicare Inpatient Adjudication Information of the COB
        /// </summary>
        public bool PaintMIA()
        {
            int newHeight;
            string[] sRemarks = new string[5];

            // Runs until section 7 is done.
            if (currentSection > 7) return true;
            // With no data in field 146 the block is skipped; currentSection stays 7, which
            // PaintMOA's guard still accepts.
            if (string.IsNullOrEmpty(Claim.Value(146, mintPayer).StringValue))
            {
                currentSection = 7;
                return true;
            }
            // 40 units cover the heading, the covered-days row and six amount rows before any
            // remarks are counted.
            newHeight = 40;
            
            // Sub-value 5 is the first remark; its code gets its RemarkCodes description appended
            // and is measured like the others.
            sRemarks[0] = Claim.SubValue(146, mintPayer, 5).StringValue;
            if (!string.IsNullOrEmpty(sRemarks[0]))
            {
                sRemarks[0] = sRemarks[0] + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.RemarkCodes, Claim.SubValue(146, mintPayer, 5).StringValue);
                newHeight += 5 + (sRemarks[0].Length / 100) * 5;
            }
            // Sub-values 20 to 23 become remarks 1 to 4. Each non-empty one adds 5 units plus 5
            // per 100 characters.
            for (int x = 1; x <= 4; x++)
            {
                sRemarks[x] = Claim.SubValue(146, mintPayer, x + 19).StringValue;
                if (!string.IsNullOrEmpty(sRemarks[x]))
                {
                    sRemarks[x] = sRemarks[x] + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.RemarkCodes, Claim.SubValue(146, mintPayer, x + 19).StringValue);
                    newHeight += 5 + (sRemarks[x].Length / 100) * 5;
                }
            }
            // No segment is given, so a break here closes no box; the last PaintBox already closed
            // the previous block.
            if (CheckForNewPage(newHeight)) return false;
            //Header
            oPrinter.DrawString("Medicare Inpatient Adjudication Information:", SubHeaderFont, PaintBrush, 8, currentPositionY);
            currentPositionY += 5;
            oPrinter.DrawString("Covered Days or Visits: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Lifetime Reserve Days: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Lifetime Psychiatric Days: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 1).StringValue, DataFont, BlackBrush, 52, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 2).StringValue, DataFont, BlackBrush, 115, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 3).StringValue, DataFont, BlackBrush, 181, currentPositionY);
            currentPositionY += 5;

            //1st row
            oPrinter.DrawString("DRG Amount: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("PPS-Capital Exception Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Disproportional Share Amt: ", LabelFont, PaintBrush, 135, currentPositionY);
            // Values go in three columns at x 52, 115 and 181 under labels at x 8, 70 and 135. In
            // this row sub-value 24 fills the middle column and sub-value 6 the right one.
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 4).StringValue.FormatC(), DataFont, BlackBrush, 52, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 6).StringValue.FormatC(), DataFont, BlackBrush, 181, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 24).StringValue.FormatC(), DataFont, BlackBrush, 115, currentPositionY);
            currentPositionY += 5;

            //2nd row
            oPrinter.DrawString("MSP Pass-through Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Total PPS Capital Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("PPS-Capital FSP DRG Amt: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 7).StringValue.FormatC(), DataFont, BlackBrush, 52, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 8).StringValue.FormatC(), DataFont, BlackBrush, 115, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 9).StringValue.FormatC(), DataFont, BlackBrush, 181, currentPositionY);
            currentPositionY += 5;

            //3rd row
            oPrinter.DrawString("PPS-Capital HSP DRG Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("PPS-Capital DSH DRG Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Old Capital Amount: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 10).StringValue.FormatC(), DataFont, BlackBrush, 52, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 11).StringValue.FormatC(), DataFont, BlackBrush, 115, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 12).StringValue.FormatC(), DataFont, BlackBrush, 181, currentPositionY);
            currentPositionY += 5;


            //4th row
            oPrinter.DrawString("PPS-Capital IME Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("PPS-Operating HSP DRG Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Cost Report Day Count: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 13).StringValue.FormatC(), DataFont, BlackBrush, 52, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 14).StringValue.FormatC(), DataFont, BlackBrush, 115, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 15).StringValue, DataFont, BlackBrush, 181, currentPositionY);
            currentPositionY += 5;

            //5th row
            oPrinter.DrawString("PPS-Operating FSP DRG Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Claim PPS Capital Outlier Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Indirect Teaching Amt: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 16).StringValue.FormatC(), DataFont, BlackBrush, 52, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 17).StringValue.FormatC(), DataFont, BlackBrush, 115, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 18).StringValue.FormatC(), DataFont, BlackBrush, 181, currentPositionY);
            currentPositionY += 5;

            //6th row
            oPrinter.DrawString("Nonpayable Prof. Comp. Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146, mintPayer, 19).StringValue.FormatC(), DataFont, BlackBrush, 52, currentPositionY);
            currentPositionY += 5;

            //Remarks
            int lineLength;
            // Remarks 0 to 4 print in order, each with its own "Remark:" label and wrapped text at
            // x 25.
            for (int x = 0; x <= 4; x++)
            {
                if (!string.IsNullOrEmpty(sRemarks[x]))
                {
                    oPrinter.DrawString("Remark:", LabelFont, PaintBrush, 8, currentPositionY);
                    while (!string.IsNullOrEmpty(sRemarks[x]))
                    {
                        // Remarks over 112 characters are cut after a space found at position 112
                        // down to 98; with no space there the loop leaves lineLength at 97.
                        if (sRemarks[x].Length > 112)
                        {
                            // For example, a 130-character remark with no space at indexes 97 to
                            // 111 prints 97 characters, then the remaining 33.
                            for (lineLength = 112; lineLength >= 98; lineLength--)
                            {
                                if (sRemarks[x].Substring(lineLength - 1, 1) == " ") break;
                            }
                        }
                        else
                        {
                            // A remark of 112 characters or fewer is printed whole on one row.
                            lineLength = Math.Min(112, sRemarks[x].Length);
                        }
                        oPrinter.DrawString(sRemarks[x].Substring(0, lineLength), DataFont, BlackBrush, 25, currentPositionY);
                        currentPositionY += 5;
                        // The cursor has already moved 5 for the row just drawn. Once the whole
                        // remark is drawn the loop ends; otherwise the rest goes to the next row.
                        if (sRemarks[x].Length != lineLength) sRemarks[x] = sRemarks[x].Substring(lineLength); else break;
                    }
                }
            }
            // Frames the whole block from the current box top down to the last remark.
            PaintBox();
            currentSection = 8;
            return true;
        }
        /// <summary>
        /// Paints the Medicare Outpatient Adjudication Information of the COB
        /// </summary>
        public bool PaintMOA()
        {
            int newHeight;
            int lineLength;
            string[] sRemarks = new string[5];

            // Runs until section 8 is done.
            if (currentSection > 8) return true;
            // The block appears only when field 145 has data; otherwise the section is simply
            // marked done.
            if (!string.IsNullOrEmpty(Claim.Value(145, mintPayer).StringValue))
            {
                //Medicare Outpatient Adjudication Information
                newHeight = 20;
                // Sub-values 3 to 7 are the five possible remarks. Each non-empty one gets its
                // RemarkCodes description and adds 5 units plus 5 per 100 characters to the base
                // of 20.
                for (int x = 0; x <= 4; x++)
                {
                    sRemarks[x] = Claim.SubValue(145, mintPayer, x + 3).StringValue;
                    if (!string.IsNullOrEmpty(sRemarks[x]))
                    {
                        sRemarks[x] += " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.RemarkCodes, Claim.SubValue(145, mintPayer, x + 3).StringValue);
                        newHeight += 5 + (sRemarks[x].Length / 100) * 5;
                    }
                }

                // No segment, so a break here closes no box.
                if (CheckForNewPage(newHeight)) return false;
                // The box starts at the block's own heading.
                currentTopY = currentPositionY;

                //Header
                oPrinter.DrawString("Medicare Outpatient Adjudication Information:", SubHeaderFont, PaintBrush, 8, currentPositionY);
                currentPositionY += 5;

                //1st row
                oPrinter.DrawString("Outpatient Reimbursement Rate: ", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("HCPCS Payable Amount: ", LabelFont, PaintBrush, 100, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(145, mintPayer, 1).StringValue.FormatC(), DataFont, BlackBrush, 58, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(145, mintPayer, 2).StringValue.FormatC(), DataFont, BlackBrush, 138, currentPositionY);
                // Remarks sit between the first and second amount rows; each one moves the cursor
                // down before its label.
                for (int x = 0; x <= 4; x++)
                {
                    if (!string.IsNullOrEmpty(sRemarks[x]))
                    {
                        // Moving down before each remark, instead of after, keeps the first remark
                        // off the reimbursement-rate row.
                        currentPositionY += 5;
                        oPrinter.DrawString("Remark: ", LabelFont, PaintBrush, 8, currentPositionY);
                        while (!string.IsNullOrEmpty(sRemarks[x]))
                        {
                            // Same wrap rule as the inpatient remarks: a cut after a space at 112
                            // down to 98, otherwise at 97.
                            if (sRemarks[x].Length > 112)
                            {
                                for (lineLength = 112; lineLength >= 98; lineLength--)
                                {
                                    if (sRemarks[x].Substring(lineLength-1,1) == " ") break;
                                }
                            }
                            else
                            {
                                lineLength = Math.Min(sRemarks[x].Length, 112);
                            }
                            oPrinter.DrawString(sRemarks[x].Substring(0, lineLength), DataFont, BlackBrush, 25, currentPositionY);
                            // Moves down only when text remains, so the cursor stays on the last
                            // printed row.
                            if (sRemarks[x].Length > lineLength)
                            {
                                currentPositionY += 5;
                                sRemarks[x] = sRemarks[x].Substring(lineLength);
                            } else
                            {
                                break;
                            }
                        }
                    }
                }
                // Steps past row 1 or the last remark row before the second amount row.
                currentPositionY += 5;
                //2nd row
                oPrinter.DrawString("'End Stage Renal Desease' Payment Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("Non-Payable Professional Amount: ", LabelFont, PaintBrush, 100, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(145, mintPayer, 8).StringValue.FormatC(), DataFont, BlackBrush, 70, currentPositionY);

                oPrinter.DrawString(Claim.SubValue(145, mintPayer, 9).StringValue.FormatC(), DataFont, BlackBrush, 155, currentPositionY);
                currentPositionY += 5;
                // Frames the block from its heading.
                PaintBox();
            }
            // Set whether or not the block was drawn; the payer is now complete and PrintForm
            // moves on.
            currentSection = 9;
            return true;
        }
        /// <summary>
        /// Paints the Line Level COB Info 
        /// </summary>
        public bool PaintLineCOBInfo()
        {
            // Claims with no value in field 311 have no line-level block, and the call counts as
            // complete.
            if (string.IsNullOrEmpty(Claim.Field(311).StringValue)) return true;
            // The heading prints once per claim; after that currentSection is 10 and it is
            // skipped.
            if (!PaintLineCOBHeader()) return false;

            // Combined line/SVD key compared with marker [5] to decide whether this SVD's column
            // box is already drawn.
            int tmpFuncLevelSVD = 0;
            // Lines are counted from field 290, starting at startLine so lines finished on earlier
            // pages are skipped.
            for (mintLine = startLine; mintLine <= Claim.Field(290).count; mintLine++)
            {
                // Lines with no value in field 311 are skipped entirely, with no header or box.
                if (!string.IsNullOrEmpty(Claim.Value(311, mintLine).StringValue))
                {
                    if (!PaintLineSVDHeader()) return false;
                    if (!PaintLineAMT()) return false;
                    // SVD entries resume at startSVD; the header and amount calls above skip
                    // themselves when their markers show this line is done.
                    for (int x = startSVD; x <= Claim.Value(311, mintLine).count; x++)
                    {
                        if (!PaintLineSVD(x)) return false;
                        if (!string.IsNullOrEmpty(Claim.SubValue(317, mintLine, x).StringValue))
                        {
                            if (!PaintLineCASHeader(x)) return false;
                            // CAS rows for one SVD entry resume at startLineCAS.
                            for (int y = startLineCAS; y <= Claim.SubValue(317, mintLine, x).count; y++)
                            {
                                if (!PaintLineCAS(x, y)) return false;
                                // Advanced only after row y succeeds, so a false return leaves
                                // startLineCAS at the row that did not fit.
                                startLineCAS = y + 1;
                            }
                            // Back to 1 so the next SVD entry starts at its first CAS row.
                            startLineCAS = 1;
                        }
                        tmpFuncLevelSVD = mintLine * 100 + x;
                        // Draws the SVD column box (x 15 to 32) once per entry, then makes the
                        // next entry the resume point.
                        if (functionsLineCOBinfo[5] < tmpFuncLevelSVD)
                        {
                            oPrinter.DrawRectangle(DrawPen, 15, LineSVDTop, 17, currentPositionY - LineSVDTop);
                            startSVD = x + 1;
                            functionsLineCOBinfo[5] = tmpFuncLevelSVD;
                        }
                    }
                    // Back to 1 so the next line starts at its first SVD entry.
                    startSVD = 1;
                    // Draws the line-number column box once per line, guarded by marker [6].
                    if (functionsLineCOBinfo[6] < mintLine)
                    {
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY, 10, currentPositionY - currentTopY);
                        // A thin rule across the full width separates this line from the next; it
                        // is left off after the last line counted in field 290.
                        if (mintLine < Claim.Field(290).count) oPrinter.DrawLine(new Pen(PaintBrush, 0.5f), 5, currentPositionY, 200, currentPositionY);
                        functionsLineCOBinfo[6] = mintLine;
                    }
                }
                // Advanced after each line, whether or not it had COB data.
                startLine = mintLine + 1;
            }
            // Reset for the next claim, followed by the same 2-unit gap and new box top that
            // PaintBox leaves.
            startLine = 1;
            currentPositionY += 2;
            currentTopY = currentPositionY;
            return true;
        }
        /// <summary>
        /// Paints the Line Level COB header
        /// </summary>
        public bool PaintLineCOBHeader()
        {
            // Section 10 means the heading is already on the page.
            if (currentSection > 9) return true;
            // Only the 5-unit heading is checked; the first SVD header does its own check.
            if (CheckForNewPage(5)) return false;
            oPrinter.DrawString("Line Level COB Information", HeaderFont, BlackBrush, 6, currentPositionY);
            currentPositionY += 5;
            currentTopY = currentPositionY;
            // Marks the heading printed; the new box top lies under it, so line-number column
            // boxes start below the heading.
            currentSection = 10;
            return true;
        }

        /// <summary>
        /// Prints one SVD header per line, in the layout chosen by ClaimType.
        /// </summary>
        public bool PaintLineSVDHeader()
        {
            // Marker [0] holds the last line whose header printed, so a resumed call does not
            // repeat it.
            if (functionsLineCOBinfo[0] >= mintLine) return true;
            // Reserves 25 units; "LineSVDHeader" closes only the line-number column, since no SVD
            // box is open yet.
            if (CheckForNewPage(25, "LineSVDHeader")) return false;
            // Other ClaimType values draw nothing, but the line is still marked done below.
            switch (ClaimType)
            {
                case "I": PaintInstSVDHeader(); break;
                case "P": PaintProfSVDHeader(); break;
                case "D": PaintDentalSVDHeader(); break;
            }
            // Recorded even if no layout matched, so this line never asks again.
            functionsLineCOBinfo[0] = mintLine;
            return true;
        }
        /// <summary>
        /// Paints a section of the SVD header
        /// </summary>
        public void PaintSectionOfSVD(string text, int XStart, int XStop)
        {
            // For example, ("Rev Code", 15, 32) gives a 17-wide cell.
            int width = XStop - XStart;
            oPrinter.DrawRectangle(DrawPen, XStart, currentPositionY, width, 5);
            oPrinter.DrawString(text, LabelFont, PaintBrush, XStart, currentPositionY);
            // A second, empty cell is framed under the label to hold the data row; the cursor is
            // not moved, so callers advance 5 after the label row and 5 after the data row.
            oPrinter.DrawRectangle(DrawPen, XStart, currentPositionY+5, width, 5);

        }

        /// <summary>
        /// Layout for ClaimType "I".
        /// </summary>
        public void PaintInstSVDHeader()
        {
            // PaintLineSVDHeader has just passed the same 25-unit check at the same position, so
            // this one is false there.
            if (CheckForNewPage(25)) return;
            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, currentPositionY);
            PaintSectionOfSVD("Rev Code", 15, 32);
            PaintSectionOfSVD("Proc Cd", 32, 47);
            PaintSectionOfSVD("Mods", 47, 67);
            PaintSectionOfSVD("Rates", 67, 90);
            PaintSectionOfSVD("From Date", 90, 115);
            PaintSectionOfSVD("To Date", 115, 140);
            PaintSectionOfSVD("Units", 140, 160);
            PaintSectionOfSVD("Charges", 160, 180);
            PaintSectionOfSVD("Not Covered", 180, 200);
            // Drops to the data row inside the empty cells that PaintSectionOfSVD framed.
            currentPositionY += 5;

            //Data
            oPrinter.DrawString(mintLine.ToString(), DataFont, BlackBrush, 6, currentPositionY);
            oPrinter.DrawString(Claim.Value(297, mintLine).StringValue, DataFont, BlackBrush, 16, currentPositionY);

            // Field 298 is split on the SVM separator. Unidata.SVM is a string, and Convert.ToChar
            // accepts it only when it is exactly one character.
            string[] sText = Claim.Value(298, mintLine).StringValue.Split(Convert.ToChar(Unidata.SVM));
            // Piece 0 is not printed; piece 1 goes under Proc Cd at x 33.
            if (sText.Length > 1)
            {
                oPrinter.DrawString(sText[1], DataFont, BlackBrush, 33, currentPositionY);
            }
            for (int x = 2; x < sText.Length; x++)
            {
                // Pieces 2 onward step 4.7 across the Mods column: x 48.0, 52.7, 57.4 for pieces
                // 2, 3 and 4.
                oPrinter.DrawString(sText[x], DataFont, BlackBrush, 38.6f + (x * 4.7f), currentPositionY);
            }
            oPrinter.DrawString(Claim.Oconv("MR2", 302, mintLine).FormatC(), DataFont, BlackBrush, 68, currentPositionY);

            int mintLineAL;
            string tmpString;
            // Dates print only when "472" is found among field 306's values; its position then
            // indexes fields 307 and 308.
            if (Claim.Value(306, mintLine).Locate("472", out mintLineAL, "AL"))
            {
                // The field 308 value is formatted with the field 307 qualifier; Range with "-"
                // then gives the piece for From Date (1) and To Date (2).
                tmpString = Claim.SubValue(308, mintLine, mintLineAL).StringValue.DateFormat(Claim.SubValue(307, mintLine, mintLineAL).StringValue).Range(1,"-");
                oPrinter.DrawString(tmpString, DataFont, BlackBrush, 91, currentPositionY);
                tmpString = Claim.SubValue(308, mintLine, mintLineAL).StringValue.DateFormat(Claim.SubValue(307, mintLine, mintLineAL).StringValue).Range(2,"-");
                oPrinter.DrawString(tmpString, DataFont, BlackBrush, 116, currentPositionY);
            }
            // Fields 301 and 300 share the Units cell, separated by a space.
            oPrinter.DrawString(Claim.Value(301, mintLine).StringValue + " " + Claim.Value(300, mintLine).StringValue, DataFont, BlackBrush, 141, currentPositionY);
            oPrinter.DrawString(Claim.Oconv("MR2", 299, mintLine).FormatC(), DataFont, BlackBrush, 161, currentPositionY);
            oPrinter.DrawString(Claim.Oconv("MR2", 303, mintLine).FormatC(), DataFont, BlackBrush, 181, currentPositionY);

            currentPositionY += 5;
        }
        /// <summary>
        /// Layout for ClaimType "P". It differs from "I" in its column set and in reading procedure
        /// and modifiers as sub-values.
        /// </summary>
        public void PaintProfSVDHeader()
        {
            string tmpString;
            // Already guaranteed by the identical check in PaintLineSVDHeader.
            if (CheckForNewPage(25)) return;

            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, currentPositionY);
            PaintSectionOfSVD("Proc Code", 15, 32);
            PaintSectionOfSVD("Modifiers", 32, 67);
            PaintSectionOfSVD("Charge", 67, 90);
            PaintSectionOfSVD("From Date", 90, 115);
            PaintSectionOfSVD("To Date", 115, 140);
            PaintSectionOfSVD("Units", 140, 151);
            PaintSectionOfSVD("Facility", 151, 164);
            PaintSectionOfSVD("EMG", 164, 173);
            PaintSectionOfSVD("EPSDT", 173, 186);
            PaintSectionOfSVD("Fam Pla", 186, 200);

            currentPositionY += 5;

            //Data
            oPrinter.DrawString(mintLine.ToString(), DataFont, BlackBrush, 6, currentPositionY);
            // Sub-value 2 of field 298 goes under Proc Code.
            oPrinter.DrawString(Claim.SubValue(298, mintLine, 2).StringValue, DataFont, BlackBrush, 16, currentPositionY);

            for (int x = 3; x <= 6; x++)
            {
                // Sub-values 3 to 6 step 5 across Modifiers: x 34, 39, 44, 49.
                oPrinter.DrawString(Claim.SubValue(298, mintLine, x).StringValue, DataFont, BlackBrush, 19 + x * 5, currentPositionY);
            }
            oPrinter.DrawString(Claim.Oconv("MR2", 299, mintLine).FormatC(), DataFont, BlackBrush, 68, currentPositionY);

            int mintLineAL;
            if (Claim.Value(306, mintLine).Locate("472", out mintLineAL, "AL"))
            {
                tmpString = Claim.SubValue(308, mintLine, mintLineAL).StringValue.DateFormat(Claim.SubValue(307, mintLine, mintLineAL).StringValue).Range(1, "-");
                oPrinter.DrawString(tmpString, DataFont, BlackBrush, 91, currentPositionY);
                tmpString = Claim.SubValue(308, mintLine, mintLineAL).StringValue.DateFormat(Claim.SubValue(307, mintLine, mintLineAL).StringValue).Range(2, "-");
                oPrinter.DrawString(tmpString, DataFont, BlackBrush, 116, currentPositionY);
            }
            oPrinter.DrawString(Claim.Value(301, mintLine).StringValue + " " + Claim.Value(300, mintLine).StringValue, DataFont, BlackBrush, 141, currentPositionY);
            // Fields 296, 294, 293 and 292 print raw under Facility, EMG, EPSDT and Fam Pla.
            oPrinter.DrawString(Claim.Value(296, mintLine).StringValue, DataFont, BlackBrush, 152, currentPositionY);
            oPrinter.DrawString(Claim.Value(294, mintLine).StringValue, DataFont, BlackBrush, 165, currentPositionY);
            oPrinter.DrawString(Claim.Value(293, mintLine).StringValue, DataFont, BlackBrush, 174, currentPositionY);
            oPrinter.DrawString(Claim.Value(292, mintLine).StringValue, DataFont, BlackBrush, 187, currentPositionY);

            currentPositionY += 5;
        }
        /// <summary>
        /// Layout for ClaimType "D"; its first columns match "P", but it ends with Designation and
        /// Tooth.
        /// </summary>
        public void PaintDentalSVDHeader()
        {
            string tmpString;
            if (CheckForNewPage(25)) return;

            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, currentPositionY);
            PaintSectionOfSVD("Proc Code", 15, 32);
            PaintSectionOfSVD("Modifiers", 32, 67);
            PaintSectionOfSVD("Charge", 67, 90);
            PaintSectionOfSVD("From Date", 90, 115);
            PaintSectionOfSVD("To Date", 115, 140);
            PaintSectionOfSVD("Units", 140, 151);
            PaintSectionOfSVD("Facility", 151, 164);
            PaintSectionOfSVD("Designation", 164, 184);
            PaintSectionOfSVD("Tooth", 184, 200);
            currentPositionY += 5;

            //Data
            oPrinter.DrawString(mintLine.ToString(), DataFont, BlackBrush, 6, currentPositionY);
            // Procedure and modifiers are read the same way as in the professional layout.
            oPrinter.DrawString(Claim.SubValue(298, mintLine, 2).StringValue, DataFont, BlackBrush, 16, currentPositionY);

            for (int x = 3; x <= 6; x++)
            {
                oPrinter.DrawString(Claim.SubValue(298, mintLine, x).StringValue, DataFont, BlackBrush, 19 + x * 5, currentPositionY);
            }
            oPrinter.DrawString(Claim.Oconv("MR2", 299, mintLine).FormatC(), DataFont, BlackBrush, 68, currentPositionY);

            int mintLineAL;
            if (Claim.Value(306, mintLine).Locate("472", out mintLineAL, "AL"))
            {
                tmpString = Claim.SubValue(308, mintLine, mintLineAL).StringValue.DateFormat(Claim.SubValue(307, mintLine, mintLineAL).StringValue).Range(1, "-");
                oPrinter.DrawString(tmpString, DataFont, BlackBrush, 91, currentPositionY);
                tmpString = Claim.SubValue(308, mintLine, mintLineAL).StringValue.DateFormat(Claim.SubValue(307, mintLine, mintLineAL).StringValue).Range(2, "-");
                oPrinter.DrawString(tmpString, DataFont, BlackBrush, 116, currentPositionY);
            }
            oPrinter.DrawString(Claim.Value(301, mintLine).StringValue + " " + Claim.Value(300, mintLine).StringValue, DataFont, BlackBrush, 141, currentPositionY);
            oPrinter.DrawString(Claim.Value(296, mintLine).StringValue, DataFont, BlackBrush, 152, currentPositionY);
            // Multi-part designation values are joined with ":" in place of each SVM separator.
            oPrinter.DrawString(Claim.Value(292, mintLine).StringValue.Replace(Unidata.SVM, ":"), DataFont, BlackBrush, 165, currentPositionY);
            tmpString = "";
            // Collects sub-value 3 of every value of field 293 into a space-separated list for the
            // Tooth column.
            for (int x = 1; x <= Claim.Value(293, mintLine).count; x++)
            {
                tmpString += " " + Claim.TextValue(293, mintLine, x, 3).StringValue;
            }
            // Trimmed to drop the leading space the loop adds before the first entry.
            tmpString = tmpString.Trim();
            oPrinter.DrawString(tmpString, DataFont, BlackBrush, 185, currentPositionY);
            currentPositionY += 5;
        }
        /// <summary>
        /// Prints the approved amount row for the current line, at most once.
        /// </summary>
        public bool PaintLineAMT()
        {
            int mintLineAAE;
            // Marker [1] holds the last line handled.
            if (functionsLineCOBinfo[1] >= mintLine) return true;
            // The row appears only when "AAE" is found among field 309's values; that position
            // selects the amount in field 310.
            if (Claim.Value(309, mintLine).Locate("AAE", out mintLineAAE, "AL"))
            {
                // No segment, so a break here closes no box.
                if (CheckForNewPage(5)) return false;
                oPrinter.DrawRectangle(DrawPen, 15, currentPositionY, 185, 5);
                oPrinter.DrawString("Approved Amount", LabelFont, PaintBrush, 16, currentPositionY);
                oPrinter.DrawString(Claim.Oconv("MR2", 310, mintLine, mintLineAAE).FormatC(), DataFont, BlackBrush, 46, currentPositionY);
                currentPositionY += 5;
            }
            // Set even when no amount was found, so a resumed call does not search again.
            functionsLineCOBinfo[1] = mintLine;
            return true;
        }

        
        /// <summary>
        /// Paints the two label/data row pairs of one SVD entry and opens its column box.
        /// </summary>
        public bool PaintLineSVD(int mintSVD)
        {
            string sText;
            string[] sArg;
            // Marker [2] uses line*100+SVD, so an entry drawn before a page break is skipped on
            // resume.
            if (functionsLineCOBinfo[2] >= mintLine * 100 + mintSVD) return true;
            // Same condition PaintLineCOBInfo tested before calling, so it does not trigger from
            // there.
            if (string.IsNullOrEmpty(Claim.Value(311, mintLine).StringValue)) return true;
            // 20 units is exactly the four 5-unit rows drawn below; "LineSVD" closes both open
            // columns if they do not fit.
            if (CheckForNewPage(20, "LineSVD")) return false;
            // The SVD column box starts at this entry's first row.
            LineSVDTop = currentPositionY;

            // Drawn as plain text with no cell, because the x 15 to 32 column is framed by the box
            // that starts at LineSVDTop.
            oPrinter.DrawString("Payer ID", LabelFont, PaintBrush, 16, currentPositionY);
            PaintSectionOfSVD("Payer Name", 32, 130);
            PaintSectionOfSVD("Proc Code", 130, 151);
            PaintSectionOfSVD("Modifiers", 151, 180);
            PaintSectionOfSVD("Rev Code", 180, 200);
            currentPositionY += 5;

            sText = Claim.SubValue(311, mintLine, mintSVD).StringValue;
            oPrinter.DrawString(sText, DataFont, BlackBrush, 16, currentPositionY);
            // Finds the payer whose field 82 value equals this payer id and prints that payer's
            // field 80 value; with no match the name cell stays blank.
            for (int x = 1; x <= Claim.Field(80).count; x++)
            {
                if (Claim.Value(82, x).StringValue == sText)
                {
                    sText = Claim.Value(80,x).StringValue;
                    // Names are cut to 45 characters to fit the Payer Name cell.
                    if (sText.Length > 45) { sText = sText.Substring(0, 45); }
                    oPrinter.DrawString(sText, DataFont, BlackBrush, 33, currentPositionY);
                    break;
                }
            }
            // Modifiers are split on the TM separator, which Convert.ToChar needs to be one
            // character.
            sArg = Claim.SubValue(313, mintLine, mintSVD).StringValue.Split(Convert.ToChar(Unidata.TM));

            if (sArg.Length > 1)
            { 
                oPrinter.DrawString(sArg[1], DataFont, BlackBrush, 131, currentPositionY);
                for (int x = 2; x < sArg.Length; x++)
                {
                    // Piece 1 sits at x 131; pieces 2 onward step 4.7 from there: x 151.4, 156.1
                    // for pieces 2 and 3.
                    oPrinter.DrawString(sArg[x], DataFont, BlackBrush, 142 + x * 4.7f, currentPositionY);
                }
            }
            oPrinter.DrawString(Claim.SubValue(314, mintLine, mintSVD).StringValue, DataFont, BlackBrush, 181, currentPositionY);
            currentPositionY += 5;

            PaintSectionOfSVD("Payer Paid", 32, 60);
            PaintSectionOfSVD("Paid Qty", 60, 80);
            PaintSectionOfSVD("Bndl/Unb.", 80, 110);
            PaintSectionOfSVD("Adjud. Date", 110, 135);
            PaintSectionOfSVD("Remain.Patient Liability", 135, 170);
            // An unlabelled cell fills x 170 to 200 so the second row's frame spans the full
            // width.
            PaintSectionOfSVD("", 170, 200);

            currentPositionY += 5;

            oPrinter.DrawString(Claim.Oconv("MR2", 312, mintLine, mintSVD).FormatC(), DataFont, BlackBrush, 33, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(315, mintLine, mintSVD).StringValue, DataFont, BlackBrush, 61, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(316, mintLine, mintSVD).StringValue, DataFont, BlackBrush, 81, currentPositionY);
            oPrinter.DrawString(Claim.Oconv("D4/", 321, mintLine, mintSVD), DataFont, BlackBrush, 111, currentPositionY);
            oPrinter.DrawString(Claim.Oconv("MR2", 324, mintLine, mintSVD).FormatC(), DataFont, BlackBrush, 136, currentPositionY);
            currentPositionY += 5;
            // Recorded only after both rows are drawn.
            functionsLineCOBinfo[2] = mintLine * 100 + mintSVD;
            return true;
        }
        /// <summary>
        /// Prints the CAS column header once per SVD entry.
        /// </summary>
        public bool PaintLineCASHeader(int mintSVD)
        {
            // Marker [3] is keyed line*100+SVD like [2].
            if (functionsLineCOBinfo[3] >= mintLine * 100 + mintSVD) return true;
            // 10 units leave room for the header and at least one CAS row.
            if (CheckForNewPage(10, "LineCASHeader")) return false;

            // These columns are the claim-level CAS layout shifted right to start at x 32: index,
            // group, reason, amount, quantity.
            oPrinter.DrawRectangle(DrawPen, 32, currentPositionY, 4, 5);
            oPrinter.DrawRectangle(DrawPen, 36, currentPositionY, 47, 5);
            oPrinter.DrawString("Adjustment Group", LabelFont, PaintBrush, 37, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 83, currentPositionY, 87, 5);
            oPrinter.DrawString("Adjustment Reason", LabelFont, PaintBrush, 84, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 170, currentPositionY, 20, 5);
            oPrinter.DrawString("Amt.", LabelFont, PaintBrush, 171, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 190, currentPositionY, 10, 5);
            oPrinter.DrawString("Qty", LabelFont, PaintBrush, 191, currentPositionY);
            currentPositionY += 5;
            functionsLineCOBinfo[3] = mintLine * 100 + mintSVD;
            return true;
        }
        /// <summary>
        /// Paints one CAS row of an SVD entry, wrapping its reason text inside the reason cell.
        /// </summary>
        public bool PaintLineCAS(int mintSVD, int mintLineCAS)
        {
            int newHeight;
            int y;
            if (functionsLineCOBinfo[4] >= mintLine * 10000 + mintSVD * 100 + mintLineCAS) return true;
            // The reason code from field 318 gets its AdjustmentReason description appended before
            // measuring.
            string sText = Claim.TextValue(318, mintLine, mintSVD, mintLineCAS).StringValue;
            sText += " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReason, sText);
            // Reserves 5 per 54 characters after the first row; a 120-character reason reserves 5
            // + 2*5 = 15.
            newHeight = 5 + (sText.Length / 54) * 5;

            // "LineCAS" closes the line-number and SVD columns on the full page before returning
            // false.
            if (CheckForNewPage(newHeight, "LineCAS")) return false;

            oPrinter.DrawString(mintLineCAS.ToString(), DataFont, BlackBrush, 33, currentPositionY);
            string sText2 = Claim.TextValue(317, mintLine, mintSVD, mintLineCAS).StringValue;
            oPrinter.DrawString(sText2 + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReasonGroup, sText2), DataFont, BlackBrush, 37, currentPositionY);

            int x = 0;
            while (!string.IsNullOrEmpty(sText))
            {
                // Text of 55 or more characters is cut after a space found at position 55 down to
                // 41. With no space there the loop leaves y at 40.
                if (sText.Length >= 55)
                {
                    for (y = 55; y >= 41; y--)
                    {
                        if (sText.Substring(y - 1, 1) == " ") break;
                    }
                }
                else
                {
                    // Shorter text needs no search; with y at 55, longer than the text, the branch
                    // below prints it whole.
                    y = 55;
                }
                // Reached with a cut point inside the text, the first y characters print and the
                // rest carries to the next row.
                if (sText.Length > y)
                {
                    oPrinter.DrawString(sText.Substring(0, y), DataFont, BlackBrush, 84, currentPositionY + x);
                    sText = sText.Substring(y);
                }
                else
                {
                    oPrinter.DrawString(sText, DataFont, BlackBrush, 84, currentPositionY + x);
                    sText = "";
                }

                // The offset grows only when text remains, so one-row reasons keep a 5-unit row.
                if (!string.IsNullOrEmpty(sText)) x += 5;
            }
            // Far alignment right-aligns the amount inside the 20-wide amount cell (x 170 to 190).
            StringFormat sf = new StringFormat()
            {
                Alignment = System.Drawing.StringAlignment.Far,
            };
            // Field 319 is converted with "MR2" and passed through FormatC.
            oPrinter.DrawString(Claim.Oconv("MR2", 319, mintLine, mintSVD, mintLineCAS).FormatC(), DataFont, BlackBrush,
                new SixLabors.ImageSharp.RectangleF(170, currentPositionY, 20, 5), sf);

            oPrinter.DrawString(Claim.TextValue(320, mintLine, mintSVD, mintLineCAS).StringValue, DataFont, BlackBrush, 191, currentPositionY);
            // Every column border is drawn at the full wrapped height 5 + x.
            oPrinter.DrawRectangle(DrawPen, 32, currentPositionY, 4, 5 + x);
            oPrinter.DrawRectangle(DrawPen, 36, currentPositionY, 47, 5 + x);
            oPrinter.DrawRectangle(DrawPen, 83, currentPositionY, 87, 5 + x);
            oPrinter.DrawRectangle(DrawPen, 170, currentPositionY, 20, 5 + x);
            oPrinter.DrawRectangle(DrawPen, 190, currentPositionY, 10, 5 + x);
            // Moves down past the row and any wrapped rows.
            currentPositionY += 5 + x;
            // Recorded only after the row is fully drawn, so a break before this point repaints
            // the row.
            functionsLineCOBinfo[4] = mintLine * 10000 + mintSVD * 100 + mintLineCAS;

            return true;
        }

    }
}
