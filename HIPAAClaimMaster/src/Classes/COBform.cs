/*
 * Draws the coordination-of-benefits pages for one claim onto the oPrinter surface: first a block
 * of sections for each payer, then a line-level block for each service line. PrintForm calls the
 * Paint methods in a fixed order. Each one checks whether its content fits above the 255-unit page
 * bottom and returns false when it does not, which ends the run. Progress is kept in fields (the
 * payer index, currentSection, currentSubSection, the start* loop indexes and the
 * functionsLineCOBinfo markers), so a later PrintForm call skips what was already drawn. Boxes are
 * closed by PaintBox and CheckForNewPage from the tops kept in currentTopY and LineSVDTop.
 */
using System;
using System.Drawing;
using System.Linq;

using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Every line, box and label drawn here goes through oPrinter, DrawPen and PaintBrush, which
    /// are not declared in this class. The fonts are created once in Initialize and reused by every
    /// call.
    /// </summary>
    public class COBform : PrintForms
    {
        private Font HeaderFont;
        private Font LabelFont;
        private Font SubHeaderFont;
        private Font DataFont;
        /// <summary>
        /// Vertical position of the next row to draw; most rows add 5, and CheckForNewPage treats
        /// 255 as the bottom of the page. It is public, and within this class only
        /// InitializeLocalVars puts it back at 10.
        /// </summary>
        public int currentPositionY;
        /// <summary>
        /// Top of the box that is currently open. PaintBox and the overflow branches of
        /// CheckForNewPage draw from currentTopY - 2 down to currentPositionY.
        /// </summary>
        private int currentTopY;
        /// <summary>
        /// Top of the current service-line payer block. It is set in PaintLineSVD and used for the
        /// border drawn around the 15–32 column.
        /// </summary>
        private int LineSVDTop;
        /// <summary>
        /// Index of the payer being drawn; every payer-level read uses it as the value position, as
        /// in Claim.Value(50, mintPayer).
        /// </summary>
        private int mintPayer;
        /// <summary>
        /// Service line being drawn by PaintLineCOBInfo; the line painters read values at this
        /// position and build their progress keys from it.
        /// </summary>
        private int mintLine;
        /// <summary>
        /// Loop starts for PaintLineCOBInfo's line, payer-block and adjustment loops. Each moves
        /// past an item once that item is finished and goes back to 1 when its loop completes.
        /// </summary>
        private int startLine;
        private int startSVD;
        private int startLineCAS;
        private int[] functionsLineCOBinfo;
        private DynamicArray Claim;
        /// <summary>
        /// First payer index that PrintForm draws. It starts at 2, so position 1 of field 50 is not
        /// visited by the payer loop, and it moves past each payer whose sections all fit.
        /// </summary>
        private int startPayer;
        /// <summary>
        /// Next payer-level step: PaintSBR runs at 0, PaintOI at 1 and so on up to PaintMOA at 8,
        /// and PaintLineCOBHeader moves it to 10. Each painter skips itself when the value is above
        /// its own step and sets the next step when it finishes.
        /// </summary>
        private int currentSection;
        /// <summary>
        /// Adjustment row from which PaintCAS resumes after its rows ran out of page; it goes back
        /// to 1 when the table completes.
        /// </summary>
        private int currentSubSection;
        /// <summary>
        /// Picks the service-line header layout in PaintLineSVDHeader: "I", "P" or "D". Any other
        /// value, null included, draws no header but still marks the line as done.
        /// </summary>
        public string ClaimType;

        /// <summary>
        /// Returns every layout and progress field to its starting value, so the next claim begins
        /// at y 10 with payer 2 and cleared markers. Array.Clear throws ArgumentNullException when
        /// the array is null, which is why Initialize allocates functionsLineCOBinfo before calling
        /// this.
        /// </summary>
        private void InitializeLocalVars()
        {
            currentPositionY = 10;
            currentTopY = 10;
            LineSVDTop = 10;
            startPayer = 2;
            currentSection = 0;
            currentSubSection = 1;
            startLine = 1;
            startSVD = 1;
            startLineCAS = 1;
            Array.Clear(functionsLineCOBinfo, 0, 7);
        }
        /// <summary>
        /// Shared by both constructors: creates the four fonts and the seven-slot marker array,
        /// then resets state. The array must exist before InitializeLocalVars clears it.
        /// </summary>
        private void Initialize()
        {
            HeaderFont = new Font("Arial", 12f, FontStyle.Bold);
            LabelFont = new Font("Arial", 8.6f, FontStyle.Regular);
            SubHeaderFont = new Font("Arial", 10.5f, FontStyle.Bold);
            DataFont = new Font("Arial", 8.6f, FontStyle.Bold);
            functionsLineCOBinfo = new int[7];
            InitializeLocalVars();
        }
        /// <summary>
        /// Hands gr to the PrintForms constructor together with the objects from
        /// RegistryWrapper.GetRegistryWrapper and Log.GetLog; the constructor below passes no
        /// Graphics.
        /// </summary>
        public COBform(Graphics gr) : base(gr, RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
        {
            Initialize();
        }
        public COBform() : base(RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
        {
            Initialize();
        }

        /// <summary>
        /// Draws as much of ClaimItem as fits and returns true once every payer and the line-level
        /// block are done, or false when a section did not fit. On false the progress fields keep
        /// their values, so a later call skips the sections already drawn. On true they are reset
        /// for the next claim.
        /// </summary>
        public bool PrintForm(DynamicArray ClaimItem)
        {
            Claim = ClaimItem;
            mintPayer = 0;
            mintLine = 0;
            // flag starts true so that a claim with fewer values in field 50 than startPayer,
            // where the loop body never runs, goes straight to the line-level block.
            bool flag = true;

            mintPayer = startPayer;
            // Walks payers from startPayer up to the count of field 50; with three values and
            // startPayer 2, payers 2 and 3 are drawn. A section call returns true after drawing or
            // when currentSection shows it is already done. The first false breaks out with flag
            // still false.
            while (mintPayer <= Claim.Field(50).count)
            {
                flag = false;
                if (!PaintSBR())
                {
                    break;
                }
                if (!PaintOI())
                {
                    break;
                }
                if (!PaintPayer())
                {
                    break;
                }
                if (!PaintSubscriber())
                {
                    break;
                }
                if (!PaintPatient())
                {
                    break;
                }
                if (!PaintAMT())
                {
                    break;
                }
                if (!PaintCAS())
                {
                    break;
                }
                if (!PaintMIA())
                {
                    break;
                }
                if (!PaintMOA())
                {
                    break;
                }
                // The payer counts as finished only after all nine sections fit. startPayer then
                // points at the following payer, and currentSection goes back to 0 so that payer's
                // heading gets drawn.
                flag = true;
                startPayer = mintPayer + 1;
                currentSection = 0;
                mintPayer++;
            }
            // flag is true here only when the last payer finished or no payer was left to draw.
            if (flag)
            {
                if (!PaintLineCOBInfo())
                {
                    // The line-level block did not fit. Both box tops return to 10, while
                    // startLine, startSVD, startLineCAS and the markers keep their values for the
                    // next call.
                    currentTopY = 10;
                    LineSVDTop = 10;
                    return false;
                }
                currentSection = 0;
                // The whole claim is done; resetting lets the same object draw another claim.
                InitializeLocalVars();
            }
            else
            {
                // A payer section did not fit. startPayer and currentSection still point at it, so
                // the next call starts again from that section.
                currentTopY = 10;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the open 195-wide box spanning x 5 to 200, then leaves a 2-unit gap and starts
        /// the next box there. With currentTopY 20 and currentPositionY 50, the rectangle starts at
        /// y 18 with height 30, and both fields become 52.
        /// </summary>
        private void PaintBox()
        {
            oPrinter.DrawRectangle(DrawPen, 5, currentTopY - 2, 195, currentPositionY - currentTopY);
            currentPositionY = currentPositionY + 2;
            currentTopY = currentPositionY;
        }

        /// <summary>
        /// Returns true when SegmentLength more units would pass y 255. Before returning, it closes
        /// the borders that the named segment leaves open. With currentPositionY 248 and
        /// SegmentLength 10, the total of 258 exceeds 255 and it returns true, while 245 + 10 = 255
        /// still fits. Names with no case here, such as "Patient" or the empty default, close
        /// nothing.
        /// </summary>
        private bool CheckForNewPage(int SegmentLength, string segment="")
        {
            if (currentPositionY + SegmentLength > 255)
            {
                switch (segment)
                {
                    // Inside a service-line block, both the 5–15 line-number column and the 15–32
                    // payer column are still open, so both get partial borders.
                    case "LineCAS":
                    case "LineCASHeader":
                    case "LineSVD":
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY - 2, 10, currentPositionY - currentTopY);
                        oPrinter.DrawRectangle(DrawPen, 15, LineSVDTop - 2, 17, currentPositionY - LineSVDTop);
                        break;
                    case "LineSVDHeader":
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY - 2, 10, currentPositionY - currentTopY);
                        break;
                    case "Payer":
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY - 2, 195, currentPositionY - currentTopY);
                        break;
                    // "OI" runs PaintBox, which also moves currentPositionY and currentTopY down
                    // by 2 before the caller stops.
                    case "OI":
                        PaintBox();
                        break;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Draws the payer heading and the first two rows of the payer box. It asks for 15 units,
        /// then draws the heading (8 units) and two 5-unit rows. The heading stays outside the box
        /// because currentTopY is set below it.
        /// </summary>
        private bool PaintSBR()
        {
            string mstrData = "";

            if (currentSection > 0)
            {
                return true;
            }
            if (CheckForNewPage(15))
            {
                return false;
            }
            oPrinter.DrawString($"COB Information: Payer {mintPayer.ToString()}", HeaderFont, Brushes.Black, 8, currentPositionY);
            currentPositionY = currentPositionY + 8;
            currentTopY = currentPositionY;
            oPrinter.DrawString("Payer Sequence:", LabelFont, PaintBrush, 8, currentPositionY);
            // Codes other than P, S and T leave mstrData empty, so nothing is drawn after the
            // label.
            switch (Claim.Value(50, mintPayer).StringValue)
            {
                case "P":
                    mstrData = "Primary";
                    break;
                case "S":
                    mstrData = "Secondary";
                    break;
                case "T":
                    mstrData = "Tertiary";
                    break;
            }

            oPrinter.DrawString(mstrData, DataFont, Brushes.Black, 35, currentPositionY);
            oPrinter.DrawString("Patient’s Relationship to Insured:", LabelFont, PaintBrush, 70, currentPositionY);
            mstrData = DictionariesMethods.RefLookUpInDict(Dictionaries.RelationshipCode, Claim.Value(54, mintPayer).StringValue);
            // Two statements share this line; the second moves the position down to the next row.
            oPrinter.DrawString(mstrData, DataFont, Brushes.Black, 120, currentPositionY); currentPositionY += 5;
            oPrinter.DrawString("Insurance Group No:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString(Claim.Value(51, mintPayer).StringValue, DataFont, Brushes.Black, 39, currentPositionY);
            oPrinter.DrawString("Group Name:", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString(Claim.Value(52, mintPayer).StringValue, DataFont, Brushes.Black, 91, currentPositionY);
            oPrinter.DrawString("Filing Code:", LabelFont, PaintBrush, 130, currentPositionY);
            mstrData = DictionariesMethods.RefLookUpInDict(Dictionaries.FilingIndicatorCode, Claim.Value(53, mintPayer).StringValue);
            oPrinter.DrawString(mstrData, DataFont, Brushes.Black, 149, currentPositionY);
            currentPositionY +=5;

            currentSection = 1;
            return true;
        }
        /// <summary>
        /// Draws the benefits and release row and, when field 117 has a value, the signature-source
        /// row. Its height is estimated from text lengths: 5 + (length / 65) * 5 for the release
        /// text, plus 5 + (length / 97) * 5 when a signature-source text exists. A 140-character
        /// release text gives 5 + 2 * 5 = 15 and prints as pieces of 65, 65 and 10 characters.
        /// </summary>
        private bool PaintOI()
        {
            if (currentSection > 1)
            {
                return true;
            }
            int intLine;
            string strAssignment = "";
            string strReleaseSource = "";
            // strAssignment holds the InfoReleaseCode text for field 116 and is drawn at x 105
            // beside the "Release of Information:" label. The YesNo text for field 115 goes at x
            // 45 beside "Assignment of Benefits:".
            strAssignment = DictionariesMethods.RefLookUpInDict(Dictionaries.InfoReleaseCode, Claim.Value(116, mintPayer).StringValue);
            strReleaseSource = DictionariesMethods.RefLookUpInDict(Dictionaries.SignatureSource, Claim.Value(117, mintPayer).StringValue);
            intLine = 5 + (strAssignment.Length / 65) * 5;
            if (!string.IsNullOrEmpty(strReleaseSource)) intLine = 5 + intLine + (strReleaseSource.Length / 97) * 5;
            // The "OI" name makes CheckForNewPage call PaintBox before it reports a full page.
            if (CheckForNewPage(intLine,"OI"))
            {
                return false;
            }
            oPrinter.DrawString("Assignment of Benefits:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Release of Information:", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.YesNo, Claim.Value(115, mintPayer).StringValue), DataFont, Brushes.Black, 45, currentPositionY);
            if (string.IsNullOrEmpty(strAssignment))
            {
                currentPositionY +=5;
            }
            else
            {
                // Cuts at exactly 65 characters, even in the middle of a word, and moves down 5
                // for each piece.
                while (!(string.IsNullOrEmpty(strAssignment)))
                {
                    if (strAssignment.Length > 65)
                    {
                        oPrinter.DrawString(strAssignment.Substring(0, 65), DataFont, Brushes.Black, 105, currentPositionY);
                        strAssignment = strAssignment.Substring(65);
                    }
                    else
                    {
                        oPrinter.DrawString(strAssignment, DataFont, Brushes.Black, 105, currentPositionY);
                        strAssignment = "";
                    }
                    currentPositionY +=5;
                }
            }
            // The label depends on the raw field 117, while the wrap loop below works on the
            // looked-up text.
            if (!string.IsNullOrEmpty(Claim.Value(117, mintPayer).StringValue))
            {
                oPrinter.DrawString("Patient Signature Source:", LabelFont, PaintBrush, 8, currentPositionY);
                while (!(string.IsNullOrEmpty(strReleaseSource)))
                {
                    if (strReleaseSource.Length > 97)
                    {
                        oPrinter.DrawString(strReleaseSource.Substring(0, 97), DataFont, Brushes.Black, 48, currentPositionY);
                        strReleaseSource = strReleaseSource.Substring(97);
                    }
                    else
                    {
                        oPrinter.DrawString(strReleaseSource, DataFont, Brushes.Black, 48, currentPositionY);
                        strReleaseSource = "";
                    }
                    currentPositionY +=5;
                }
            }
            
            currentSection = 2;

            return true;
        }
        /// <summary>
        /// Draws the payer name row, optional address and city rows, and a two-column grid of
        /// reference entries, then closes the box started in PaintSBR. It asks for 5 for the first
        /// row, 5 for each optional row and 5 for each entry in field 87. Convert.ToInt32(count +
        /// 0.3f) rounds back to count, so three entries ask for 15 even though they fill two rows.
        /// </summary>
        private bool PaintPayer()
        {
            if (currentSection > 2)
            {
                return true;
            }
            int intY = 0, i;
            intY = 5;
            if (!string.IsNullOrEmpty(Claim.Value(83, mintPayer).StringValue)) intY +=5;
            if (!string.IsNullOrEmpty(Claim.Value(84, mintPayer).StringValue)) intY +=5;
            intY += Convert.ToInt32((Claim.Value(87, mintPayer).count) + 0.3f) * 5;
            // "Payer" makes an overflow draw the partial 195-wide border down to currentPositionY.
            if (CheckForNewPage(intY, "Payer"))
            {
                return false;
            }
            oPrinter.DrawString("Payer's Name:", LabelFont, PaintBrush, 8, currentPositionY);
            // The field 81 REFCode text is drawn in the label font at x 92, between the field 80
            // value at x 30 and the field 82 value at x 120.
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(81, mintPayer).StringValue), LabelFont, PaintBrush, 92, currentPositionY);
            oPrinter.DrawString("Claim Adjudication Date:", LabelFont, PaintBrush, 140, currentPositionY);
            oPrinter.DrawString(Claim.Value(80, mintPayer).StringValue, DataFont, Brushes.Black, 30, currentPositionY);
            oPrinter.DrawString(Claim.Value(82, mintPayer).StringValue, DataFont, Brushes.Black, 120, currentPositionY);
            // Field 89 is converted through Claim.Oconv with the D4/ code; the statement after it
            // on this line moves down to the next row.
            oPrinter.DrawString(Claim.Oconv("D4/",new int[] { 89, mintPayer }), DataFont, Brushes.Black, 179, currentPositionY); currentPositionY +=5;
            if (!string.IsNullOrEmpty(Claim.Value(83, mintPayer).StringValue))
            {
                oPrinter.DrawString("Address", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(83, mintPayer).StringValue.Replace(Unidata.SVM, " "), DataFont, Brushes.Black, 30, currentPositionY);
                currentPositionY +=5;
            }
            if (!string.IsNullOrEmpty(Claim.Value(84, mintPayer).StringValue))
            {
                oPrinter.DrawString("City", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("State", LabelFont, PaintBrush, 70, currentPositionY);
                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 90, currentPositionY);
                oPrinter.DrawString(Claim.Value(84, mintPayer).StringValue, DataFont, Brushes.Black, 30, currentPositionY);
                oPrinter.DrawString(Claim.Value(85, mintPayer).StringValue, DataFont, Brushes.Black, 80, currentPositionY);
                oPrinter.DrawString(Claim.Value(86, mintPayer).StringValue, DataFont, Brushes.Black, 100, currentPositionY);
                currentPositionY +=5;
            }
            // A 2-unit gap before the grid, matching the -2 offset each grid rectangle uses.
            currentPositionY +=2;
            if (!string.IsNullOrEmpty(Claim.Value(87, mintPayer).StringValue))
            {
                // Entries pair up in 5-unit rows. Odd entries draw a full 195-wide rectangle and
                // put text at x 8 and 60. Even entries draw a 97.5-wide rectangle, which places
                // the divider at x 102.5, and put text at x 103 and 155. Each odd entry after the
                // first starts a new row, so five entries fill rows holding entries 1–2, 3–4 and
                // 5.
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 5);
                for (i = 1; i <= Claim.Value(87,mintPayer).count; i++)
                {
                    if (i % 2== 1 && i != 1)
                    {
                        currentPositionY +=5;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 5);
                    }
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2,((i % 2) + 1) * 97.5f, 5);
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(87,mintPayer,i).StringValue), LabelFont, PaintBrush, 8 + (((i + 1) % 2) * 95), currentPositionY);
                    oPrinter.DrawString(Claim.SubValue(88,mintPayer,i).StringValue, DataFont, Brushes.Black, 60 + (((i + 1) % 2) * 95), currentPositionY);
                }
                currentPositionY +=5;
            }
            PaintBox();
            currentSection = 3;

            return true;
        }
        /// <summary>
        /// Draws the insured name row, then the date of birth and gender, identifier, address and
        /// city rows when their fields hold values, then a reference grid from fields 72 and 73
        /// laid out as in PaintPayer. It asks for 5, plus 5 per optional row, plus 5 per entry of
        /// field 72. No segment name is passed, so an overflow closes no border.
        /// </summary>
        private bool PaintSubscriber()
        {
            if (currentSection > 3)
            {
                return true;
            }
            int Y, i;
            Y = 5;
            if (!string.IsNullOrEmpty(Claim.Value(70, mintPayer).StringValue)) Y +=5;
            if (!string.IsNullOrEmpty(Claim.Value(64, mintPayer).StringValue)) Y +=5;
            if (!string.IsNullOrEmpty(Claim.Value(66, mintPayer).StringValue)) Y +=5;
            if (!string.IsNullOrEmpty(Claim.Value(67, mintPayer).StringValue)) Y +=5;
            Y += Convert.ToInt32(Claim.Value(72, mintPayer).count + 0.3) * 5;
            if (CheckForNewPage(Y))
            {
                return false;
            }
            oPrinter.DrawString("Insured Last Name:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 102, currentPositionY);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 150, currentPositionY);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, currentPositionY);
            oPrinter.DrawString(Claim.Value(60, mintPayer).StringValue, DataFont, Brushes.Black, 38, currentPositionY);
            oPrinter.DrawString(Claim.Value(61, mintPayer).StringValue, DataFont, Brushes.Black, 110, currentPositionY);
            oPrinter.DrawString(Claim.Value(62, mintPayer).StringValue, DataFont, Brushes.Black, 162, currentPositionY);
            oPrinter.DrawString(Claim.Value(63, mintPayer).StringValue, DataFont, Brushes.Black, 190, currentPositionY);
            currentPositionY +=5;
            if (!string.IsNullOrEmpty(Claim.Value(70,mintPayer).StringValue))
            {
                oPrinter.DrawString("Subscriber's DOB:", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("Subscriber's Gender:", LabelFont, PaintBrush, 70, currentPositionY);
                // Field 70 is converted through Claim.Oconv with the D4/ code, and field 71 is
                // shown through the GenderCode lookup.
                oPrinter.DrawString(Claim.Oconv("D4/", new int[]{ 70, mintPayer}), DataFont, Brushes.Black, 38, currentPositionY);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.GenderCode, Claim.Value(71,mintPayer).StringValue), DataFont, Brushes.Black, 104, currentPositionY);
                currentPositionY +=5;
            }

            if (!string.IsNullOrEmpty(Claim.Value(64, mintPayer).StringValue))
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, Claim.Value(64, mintPayer).StringValue), LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(65, mintPayer).StringValue, DataFont, Brushes.Black, 55, currentPositionY);
                currentPositionY +=5;
            }

            if (!string.IsNullOrEmpty(Claim.Value(66, mintPayer).StringValue) && !string.IsNullOrEmpty(Claim.Value(66, mintPayer).StringValue))
            {
                oPrinter.DrawString("Address", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(66, mintPayer).StringValue.Replace(Unidata.SVM," "), DataFont, Brushes.Black, 22, currentPositionY);
                currentPositionY +=5;
            }
            if (!string.IsNullOrEmpty(Claim.Value(67, mintPayer).StringValue))
            {
                oPrinter.DrawString("City", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("State", LabelFont, PaintBrush, 70, currentPositionY);
                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 90, currentPositionY);
                oPrinter.DrawString(Claim.Value(67, mintPayer).StringValue, DataFont, Brushes.Black, 22, currentPositionY);
                oPrinter.DrawString(Claim.Value(68, mintPayer).StringValue, DataFont, Brushes.Black, 80, currentPositionY);
                // Zip is read as sub-value 1 of field 69.
                oPrinter.DrawString(Claim.SubValue(69, mintPayer,1).StringValue, DataFont, Brushes.Black, 100, currentPositionY);
                currentPositionY +=5;
            }
            if (!string.IsNullOrEmpty(Claim.Value(72,mintPayer).StringValue))
            {
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 5);
                for (i = 1; i <= Claim.Value(72,mintPayer).count;i++)
                {
                    // Written as i > 1 with (i - 1) even, this is the same rule as in PaintPayer:
                    // entries 3, 5, 7 and so on start a new row.
                    if (i > 1 && ((i - 1) % 2) == 0)
                    {
                        currentPositionY +=5;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 5);
                    }
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, ((i % 2) + 1) * 97.5f, 5);
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(72,mintPayer,i).StringValue), LabelFont, PaintBrush, 8 + (((i + 1) % 2) * 95), currentPositionY);
                    oPrinter.DrawString(Claim.SubValue(73,mintPayer,i).StringValue, DataFont, Brushes.Black, 50 + (((i + 1) % 2) * 95), currentPositionY);
                }
                currentPositionY +=5;
            }

            // A 2-unit gap before PaintBox, which adds 2 more when it closes the box.
            currentPositionY +=2;
            PaintBox();
            currentSection = 4;

            return true;
        }
        /// <summary>
        /// Draws the patient block in the same layout as PaintSubscriber. The name row is followed
        /// by a 7-unit step. The identifier (fields 94/95), address (356) and city (357) rows
        /// follow when present, then the reference grid from fields 100 and 101 with a 7-unit step
        /// after it. The "Patient" name has no case in CheckForNewPage, so an overflow closes no
        /// border.
        /// </summary>
        private bool PaintPatient()
        {
            if (currentSection > 4)
            {
                return true;
            }
            int intY, i;
            intY = 5;
            if (!string.IsNullOrEmpty(Claim.Value(94,mintPayer).StringValue)) intY +=5;
            if (!string.IsNullOrEmpty(Claim.Value(356,mintPayer).StringValue)) intY +=5;
            if (!string.IsNullOrEmpty(Claim.Value(357,mintPayer).StringValue)) intY +=5;
            intY += Convert.ToInt32((Claim.Value(100,mintPayer).count) + 0.3f) * 5;
            if (CheckForNewPage(intY, "Patient"))
            {
                return false;
            }
            oPrinter.DrawString("Patient Last Name:", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 102, currentPositionY);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 150, currentPositionY);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, currentPositionY);
            oPrinter.DrawString(Claim.Value(90,mintPayer).StringValue, DataFont, Brushes.Black, 38, currentPositionY);
            oPrinter.DrawString(Claim.Value(91,mintPayer).StringValue, DataFont, Brushes.Black, 110, currentPositionY);
            oPrinter.DrawString(Claim.Value(92,mintPayer).StringValue, DataFont, Brushes.Black, 162, currentPositionY);
            oPrinter.DrawString(Claim.Value(93,mintPayer).StringValue, DataFont, Brushes.Black, 190, currentPositionY);
            // A 7-unit step here, where the other blocks use 5 after the name row.
            currentPositionY +=7;
            if (!string.IsNullOrEmpty(Claim.Value(94,mintPayer).StringValue))
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, Claim.Value(94,mintPayer).StringValue), LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(95,mintPayer).StringValue, DataFont, Brushes.Black, 38, currentPositionY);
                currentPositionY +=5;
            }
            if (!string.IsNullOrEmpty(Claim.Value(356,mintPayer).StringValue))
            {
                oPrinter.DrawString("Address", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString(Claim.Value(356,mintPayer).StringValue.Replace(Unidata.SVM," "), DataFont, Brushes.Black, 30, currentPositionY);
                currentPositionY +=5;
            }
            if (!string.IsNullOrEmpty(Claim.Value(357,mintPayer).StringValue))
            {
                oPrinter.DrawString("City", LabelFont, PaintBrush, 8, currentPositionY);
                oPrinter.DrawString("State", LabelFont, PaintBrush, 70, currentPositionY);
                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 90, currentPositionY);
                // City, state and zip are sub-values 1, 2 and 3 of the single field 357.
                oPrinter.DrawString(Claim.SubValue(357,mintPayer,1).StringValue, DataFont, Brushes.Black, 30, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(357,mintPayer,2).StringValue, DataFont, Brushes.Black, 80, currentPositionY);
                oPrinter.DrawString(Claim.SubValue(357,mintPayer,3).StringValue, DataFont, Brushes.Black, 100, currentPositionY);
                currentPositionY +=5;
            }
            
            if (!string.IsNullOrEmpty(Claim.Value(100,mintPayer).StringValue))
            {
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 5);
                for (i = 1; i <= Claim.Value(100,mintPayer).count; i++)
                {
                    if (i % 2 == 1 && i != 1)
                    {
                        currentPositionY +=5;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 5);
                    }
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, ((i % 2) + 1) * 97.5f, 5);
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(100,mintPayer,i).StringValue), LabelFont, PaintBrush, 8 + (((i + 1) % 2) * 95), currentPositionY);
                    oPrinter.DrawString(Claim.SubValue(101,mintPayer,i).StringValue, DataFont, Brushes.Black, 60 + (((i + 1) % 2) * 95), currentPositionY);
                }
                currentPositionY +=7;
            }
            PaintBox();
            currentSection = 5;

            return true;
        }
        /// <summary>
        /// Draws the amount grid from fields 284 (qualifier) and 285 (amount), two entries to a
        /// 7-unit row, in its own box. When field 284 is empty nothing is drawn, and the section is
        /// still marked done.
        /// </summary>
        private bool PaintAMT()
        {
            if (currentSection > 5)
            {
                return true;
            }
            int i;
            if (!string.IsNullOrEmpty(Claim.Value(284, mintPayer).StringValue))
            {
                // Estimates the number of rows as (count + 0.6) / 2, rounded. For example, 1 entry
                // gives 1 row (0.8), 3 give 2 rows (1.8) and 4 give 2 rows (2.3); each row is
                // reserved at 7 units.
                if (CheckForNewPage(Convert.ToInt32((Claim.Value(284, mintPayer).count + 0.6) / 2) * 7))
                {
                    return false;
                }
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 7);
                for (i = 1; i <= Claim.Value(284, mintPayer).count; i++)
                {
                    // Same pairing as the other grids, written as i > 2: entries 3, 5, 7 and so on
                    // start a new 7-unit row.
                    if (i % 2 == 1 && i > 2)
                    {
                        currentPositionY +=7;
                        oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 195, 7);
                    }
                    oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, ((i % 2) + 1) * 97.5f, 7);
                    // The label is the AmountQualifierCode text followed by a colon. The amount at
                    // x 70 or 165 is field 285 converted with MR2 and formatted by
                    // StringFunc.FormatC.
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.AmountQualifierCode, Claim.SubValue(284, mintPayer, i).StringValue) + ":", LabelFont, PaintBrush, 8 + (((i + 1) % 2) * 95), currentPositionY);
                    oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2",new int[]{ 285, mintPayer, i} )), DataFont, Brushes.Black, 70 + (((i + 1) % 2) * 95), currentPositionY);
                }
                currentPositionY = currentPositionY + 7;
                PaintBox();
            }
            currentSection = 6;
            return true;
        }
        /// <summary>
        /// Draws the claim-level adjustment table: a heading, a column header, one row per value of
        /// field 210 with a wrapped reason, and a total row. Rows resume from currentSubSection, so
        /// on a later call the heading and column header are drawn again and only the remaining
        /// rows follow. When field 210 is empty the section stays at 6, which still lets PaintMIA
        /// run because its guard only skips values above 7.
        /// </summary>
        private bool PaintCAS()
        {
            if (currentSection > 6)
            {
                return true;
            }
            if (string.IsNullOrEmpty(Claim.Value(210,mintPayer).StringValue))
            {
                currentSection = 6;
                return true;
            }
            // 15 covers the heading (9) and the column header (5), with 1 unit to spare; each row
            // is checked on its own below.
            if (CheckForNewPage(15))
            {
                return false;
            }
            // The box that PaintBox closes after the rows starts at the heading.
            currentTopY = currentPositionY;
            int i;
            oPrinter.DrawString("Claim Level Adjudication Information:", SubHeaderFont, PaintBrush, 8, currentPositionY);
            currentPositionY +=9;
            // Column boxes are number 5–9, group 9–55, reason 55–170, amount 170–190 and quantity
            // 190–200. Each row below redraws the same boxes at its own height.
            oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 4, 5);
            oPrinter.DrawRectangle(DrawPen, 9, currentPositionY - 2, 46, 5);
            oPrinter.DrawString("Adjustment Group", LabelFont, PaintBrush, 13, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 55, currentPositionY - 2, 115, 5);
            oPrinter.DrawString("Adjustment Reason", LabelFont, PaintBrush, 56, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 170, currentPositionY - 2, 20, 5);
            oPrinter.DrawString("Amt.", LabelFont, PaintBrush, 171, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 190, currentPositionY - 2, 10, 5);
            oPrinter.DrawString("Qty", LabelFont, PaintBrush, 191, currentPositionY);
            currentPositionY +=5;
            string strReason;
            int startY;
            string strGroup = "";
            int tempY, j;
            int l;
            string Sum;
            for (i = currentSubSection; i <= Claim.Value(210,mintPayer).count; i++)
            {
                startY = 5;
                // The reason text is the field 211 code, a dash and its AdjustmentReason text. Its
                // estimated height is 5 + (length / 70) * 5, so a 150-character reason asks for
                // 15.
                strReason = Claim.SubValue(211,mintPayer,i).StringValue + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReason,Claim.SubValue(211,mintPayer,i).StringValue);
                startY += (strReason.Length / 70) * 5;
                if (CheckForNewPage(startY))
                {
                    return false;
                }
                // Advanced before drawing, so if a later row fails its check, the next call starts
                // at that later row rather than redrawing this one.
                currentSubSection++;
                oPrinter.DrawString(i.ToString(), DataFont, Brushes.Black, 6, currentPositionY);
                strGroup = Claim.SubValue(210,mintPayer,i).StringValue + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReasonGroup,Claim.SubValue(210,mintPayer,i).StringValue);
                oPrinter.DrawString(strGroup, DataFont, Brushes.Black, 10, currentPositionY);
                tempY = 0;
                // The widest MR2 text among the amounts of all field 210 entries, plus 2, used to
                // right-align each amount; it is recomputed on every row.
                int maxLengthOfSubValue212 = Enumerable.Range(1, Claim.Value(210, mintPayer).count)
                    .Select(n => Claim.Oconv("MR2", new int[] { 212, mintPayer, n }).ToString().Length).ToList()
                    .Max() + 2;
                while (!(string.IsNullOrEmpty(strReason)))
                {
                    // For text of 70 characters or more, searches positions 70 down to 56 for a
                    // space and cuts after it. If none is found, the loop leaves j at 55 and the
                    // cut falls mid-word. Shorter text uses 70 and prints whole.
                    if (strReason.Length >= 70)
                    {
                        j = 70;
                        for (j = 70; j >= 56; j--)
                        {
                            if (strReason.Substring(j - 1, 1) == " ")
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        j = 70;
                    }
                    if (strReason.Length > j)
                    {
                        oPrinter.DrawString(strReason.Substring(0, j), DataFont, Brushes.Black, 56, currentPositionY + tempY);
                        strReason = strReason.Substring(j);
                    }
                    else
                    {
                        oPrinter.DrawString(strReason, DataFont, Brushes.Black, 56, currentPositionY + tempY);
                        strReason = "";
                    }
                    // tempY grows by 5 for each extra line, so the row's boxes below are drawn 5 +
                    // tempY tall.
                    if (!(string.IsNullOrEmpty(strReason))) tempY +=5;
                }
                // Pass 1 draws the amount and pass 2 the field 213 quantity; pass 3 matches no
                // case.
                for (l = 1; l <= 3; l++)
                {
                    switch (l)
                    {
                        case 1:
                            Sum = StringFunc.FormatC(Claim.Oconv("MR2",new int[]{ 212, mintPayer, i }));
                            // Right-aligns by shifting 1.5 per missing character: with
                            // maxLengthOfSubValue212 at 8 and Sum "12.50", x = 171 + 3 * 1.5 =
                            // 175.5.
                            oPrinter.DrawString(Sum, DataFont, Brushes.Black, 171 + ((maxLengthOfSubValue212 - Sum.Length) * 1.5f), currentPositionY);
                            break;
                        case 2:
                            oPrinter.DrawString(Claim.SubValue(213,mintPayer,i).StringValue, DataFont, Brushes.Black, 191, currentPositionY);
                            break;
                    }
                }
                oPrinter.DrawRectangle(DrawPen, 5, currentPositionY - 2, 4, 5 + tempY);
                oPrinter.DrawRectangle(DrawPen, 9, currentPositionY - 2, 46, 5 + tempY);
                oPrinter.DrawRectangle(DrawPen, 55, currentPositionY - 2, 115, 5 + tempY);
                oPrinter.DrawRectangle(DrawPen, 170, currentPositionY - 2, 20, 5 + tempY);
                oPrinter.DrawRectangle(DrawPen, 190, currentPositionY - 2, 10, 5 + tempY);
                currentPositionY += 5 + tempY;
            }
            // Total of all adjustment amounts, with each MR2 text parsed by decimal.Parse, which
            // throws FormatException on text that is not a number.
            string strTemp = StringFunc.FormatC(Enumerable.Range(1, Claim.Value(210, mintPayer).count)
                .Sum(n => decimal.Parse(Claim.Oconv("MR2", new int[] { 212, mintPayer, n }))).ToString());
            PaintBox();
            // PaintBox added 2 after closing the box; taking it back puts the total row directly
            // under the table.
            currentPositionY -=2;
            oPrinter.DrawRectangle(DrawPen, 55, currentPositionY - 2, 115, 5);
            oPrinter.DrawString("Total Deductions", DataFont, Brushes.Black, 143, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 170, currentPositionY - 2, 20, 5);
            oPrinter.DrawString(strTemp, DataFont, Brushes.Black, 171, currentPositionY);
            currentPositionY +=10;
            currentSubSection = 1;
            currentSection = 7;

            return true;
        }
        /// <summary>
        /// Draws the inpatient values from sub-values of field 146 in three columns over seven
        /// rows, then up to five wrapped remarks, all in one box. It asks for 40 (the heading and
        /// seven rows at 5 each) plus 5 + (length / 100) * 5 for each remark. When field 146 is
        /// empty the section stays at 7, which PaintMOA's guard still lets run.
        /// </summary>
        private bool PaintMIA()
        {
            if (currentSection > 7)
            {
                return true;
            }
            if (string.IsNullOrEmpty(Claim.Value(146,mintPayer).StringValue))
            {
                currentSection = 7;
                return true;
            }
            int intY = 40, intZ, i;
            string [] strRemark = new string[5];
            // Remark slot 0 comes from sub-value 5, and slots 1–4 come from sub-values 20–23 (i +
            // 19). Each non-empty code is extended with its RemarkCodes text.
            strRemark[0] = Claim.SubValue(146,mintPayer,5).StringValue;
            if (!string.IsNullOrEmpty(strRemark[0]))
            {
                strRemark[0] = strRemark[0] + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.RemarkCodes, Claim.SubValue(146,mintPayer,5).StringValue);
                intY += 5 + (strRemark[0].Length / 100) * 5;
            }
            for (i = 1; i <= 4; i++)
            {
                strRemark[i] = Claim.SubValue(146,mintPayer,i + 19).StringValue;
                if (!string.IsNullOrEmpty(strRemark[i]))
                {
                    strRemark[i] = strRemark[i] + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.RemarkCodes, Claim.SubValue(146,mintPayer,i + 19).StringValue);
                    intY += (5 + (strRemark[i].Length / 100) * 5);
                }
            }
            if (CheckForNewPage(intY))
            {
                return false;
            }
            oPrinter.DrawString("Medicare Inpatient Adjudication Information:", SubHeaderFont, PaintBrush, 8, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("Covered Days or Visits: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Lifetime Reserve Days: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Lifetime Psychiatric Days: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146,mintPayer,1).StringValue, DataFont, Brushes.Black, 52, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146,mintPayer,2).StringValue, DataFont, Brushes.Black, 115, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(146,mintPayer,3).StringValue, DataFont, Brushes.Black, 181, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("DRG Amount: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("PPS-Capital Exception Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Disproportional Share Amt: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,4).StringValue), DataFont, Brushes.Black, 52, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,6).StringValue), DataFont, Brushes.Black, 181, currentPositionY);
            // Value positions are not in sub-value order: 24 sits under the middle label at x 115,
            // and 6 under the right label at x 181.
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,24).StringValue), DataFont, Brushes.Black, 115, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("MSP Pass-through Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Total PPS Capital Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("PPS-Capital FSP DRG Amt: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,7).StringValue), DataFont, Brushes.Black, 52, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,8).StringValue), DataFont, Brushes.Black, 115, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,9).StringValue), DataFont, Brushes.Black, 181, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("PPS-Capital HSP DRG Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("PPS-Capital DSH DRG Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Old Capital Amount: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,10).StringValue), DataFont, Brushes.Black, 52, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,11).StringValue), DataFont, Brushes.Black, 115, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,12).StringValue), DataFont, Brushes.Black, 181, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("PPS-Capital IME Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("PPS-Operating HSP DRG Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Cost Report Day Count: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,13).StringValue), DataFont, Brushes.Black, 52, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,14).StringValue), DataFont, Brushes.Black, 115, currentPositionY);
            // Sub-value 15 is printed as stored, without FormatC.
            oPrinter.DrawString(Claim.SubValue(146,mintPayer,15).StringValue, DataFont, Brushes.Black, 181, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("PPS-Operating FSP DRG Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Claim PPS Capital Outlier Amt: ", LabelFont, PaintBrush, 70, currentPositionY);
            oPrinter.DrawString("Indirect Teaching Amt: ", LabelFont, PaintBrush, 135, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,16).StringValue), DataFont, Brushes.Black, 52, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,17).StringValue), DataFont, Brushes.Black, 115, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,18).StringValue), DataFont, Brushes.Black, 181, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("Nonpayable Prof. Comp. Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(146,mintPayer,19).StringValue), DataFont, Brushes.Black, 52, currentPositionY);
            currentPositionY +=5;
            intZ = 0;
            for (i = 0; i <= 4; i++)
            {
                if (!string.IsNullOrEmpty(strRemark[i]))
                {
                    oPrinter.DrawString("Remark:", LabelFont, PaintBrush, 8, currentPositionY);
                    while (!string.IsNullOrEmpty(strRemark[i]))
                    {
                        // Lines hold up to 112 characters. Longer text is cut after the last space
                        // between positions 98 and 112, or at 97 characters when there is none. A
                        // 150-character remark with a space at position 105 prints 105 characters,
                        // then the remaining 45.
                        if (strRemark[i].Length > 112)
                        {
                            for (intZ = 112; intZ >= 98; intZ--)
                            {
                                if (strRemark[i].Substring(intZ - 1, 1) == " ")
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            intZ = Math.Min(112, strRemark[i].Length);
                        }
                        oPrinter.DrawString(strRemark[i].Substring(0, intZ), DataFont, Brushes.Black, 25, currentPositionY);
                        currentPositionY +=5;
                        // Stops once the printed piece was the whole remaining text; each piece
                        // has already moved the position down 5.
                        if (strRemark[i].Length == intZ)
                        {
                            break;
                        }
                        strRemark[i] = strRemark[i].Substring(intZ);
                    }
                }
            }
            PaintBox();
            currentSection = 8;

            return true;
        }
        /// <summary>
        /// Draws the outpatient values from field 145: two values on the first row, up to five
        /// remarks from sub-values 3–7, and two amounts from sub-values 8 and 9. It asks for 20 for
        /// the fixed rows plus 5 + (length / 100) * 5 per remark. currentTopY is reset at the
        /// heading, so the box closed at the end covers this section alone.
        /// </summary>
        private bool PaintMOA()
        {
            if (currentSection > 8)
            {
                return true;
            }
            if (string.IsNullOrEmpty(Claim.Value(145, mintPayer).StringValue))
            {
                currentSection = 9;
                return true;
            }
            int intY, i, intZ;
            intY = 20;
            string[] strRemark = new string[5];
            for (i = 0; i <= 4; i++)
            {
                strRemark[i] = Claim.SubValue(145,mintPayer,i + 3).StringValue;
                if (!string.IsNullOrEmpty(strRemark[i]))
                {
                    strRemark[i] = strRemark[i] + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.RemarkCodes,Claim.SubValue(145,mintPayer,i + 3).StringValue);
                    intY += 5 + (strRemark[i].Length / 100)*5;
                }
            }
            if (CheckForNewPage(intY))
            {
                return false;
            }
            currentTopY = currentPositionY;
            oPrinter.DrawString("Medicare Outpatient Adjudication Information:", SubHeaderFont, PaintBrush, 8, currentPositionY);
            currentPositionY +=5;
            oPrinter.DrawString("Outpatient Reimbursement Rate: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("HCPCS Payable Amount: ", LabelFont, PaintBrush, 100, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(145,mintPayer,1).StringValue), DataFont, Brushes.Black, 58, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(145,mintPayer,2).StringValue), DataFont, Brushes.Black, 138, currentPositionY);
            intZ = 0;
            for (i = 0; i <= 4; i++)
            {
                if (!string.IsNullOrEmpty(strRemark[i]))
                {
                    // Each remark starts on a new row. Inside the wrap loop the step comes only
                    // between pieces, so the last piece leaves the position on its own row for the
                    // next remark or the final row.
                    currentPositionY +=5;
                    oPrinter.DrawString("Remark: ", LabelFont, PaintBrush, 8, currentPositionY);
                    while (!string.IsNullOrEmpty(strRemark[i]))
                    {
                        if (strRemark[i].Length > 112)
                        {
                            for (intZ = 112; intZ >= 98; intZ--)
                            {
                                if (strRemark[i].Substring(intZ - 1, 1) == " ")
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Same 112/98 wrap rule as PaintMIA; the <= test ends the loop once
                            // the whole remainder has been printed.
                            intZ = Math.Min(strRemark[i].Length, 112);
                        }
                        oPrinter.DrawString(strRemark[i].Substring(0, intZ), DataFont, Brushes.Black, 25, currentPositionY);
                        if (strRemark[i].Length <= intZ)
                        {
                            break;
                        }
                        currentPositionY +=5;
                        strRemark[i] = strRemark[i].Substring(intZ);
                    }
                }
            }
            currentPositionY +=5;
            oPrinter.DrawString("'End Stage Renal Disease' Payment Amt: ", LabelFont, PaintBrush, 8, currentPositionY);
            oPrinter.DrawString("Non-Payable Professional Amount: ", LabelFont, PaintBrush, 100, currentPositionY);
            // Sub-values 8 and 9 share the last row; the 10 afterwards leaves room before the box
            // closes.
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(145,mintPayer, 8).StringValue), DataFont, Brushes.Black, 70, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.SubValue(145,mintPayer,9).StringValue), DataFont, Brushes.Black, 155, currentPositionY);
            currentPositionY +=10;
            
            PaintBox();
            currentSection = 9;
            return true;
        }
        /// <summary>
        /// Draws the line-level part for every value of field 290 that has a value in field 311.
        /// For each such line it draws the line header, the approved amount and each payer block
        /// (the sub-values of field 311), with that block's adjustment header and rows from field
        /// 317. Any painter returning false ends the call at once, and the start indexes and
        /// markers let the next call pick up the unfinished piece. When field 311 is empty for the
        /// whole claim, it returns true without drawing.
        /// </summary>
        private bool PaintLineCOBInfo()
        {
            if (string.IsNullOrEmpty(Claim.Field(311).StringValue))
            {
                return true;
            }
            if (!PaintLineCOBHeader())
            {
                return false;
            }
            int intTemp = 0;
            for (mintLine = startLine; mintLine <= Claim.Field(290).count; mintLine++)
            {
                if (!string.IsNullOrEmpty(Claim.Value(311, mintLine).StringValue))
                {
                    if (!PaintLineSVDHeader())
                    {
                        return false;
                    }
                    if (!PaintLineAMT())
                    {
                        return false;
                    }
                    // Payer blocks of this line, resuming at startSVD.
                    for (int mintSVD = startSVD; mintSVD <= Claim.Value(311,mintLine).count; mintSVD++)
                    {
                        if (!PaintLineSVD(mintSVD))
                        {
                            return false;
                        }
                        if (!string.IsNullOrEmpty(Claim.SubValue(317, mintLine, mintSVD).StringValue))
                        {
                            if (!PaintLineCASHeader(mintSVD))
                            {
                                return false;
                            }
                            // Adjustment rows resume at startLineCAS, which moves past each row
                            // drawn and goes back to 1 after the last.
                            for (int mintLineCAS = startLineCAS; mintLineCAS <= Claim.SubValue(317,mintLine,mintSVD).count; mintLineCAS++)
                            {
                                if (!PaintLineCAS(mintSVD,mintLineCAS))
                                {
                                    return false;
                                }
                                startLineCAS = mintLineCAS + 1;
                            }
                            startLineCAS = 1;
                        }
                        intTemp = mintLine * 100 + mintSVD;
                        if (functionsLineCOBinfo[5] < intTemp)
                        {
                            oPrinter.DrawRectangle(DrawPen, 15, LineSVDTop - 2, 17, currentPositionY - LineSVDTop);
                            startSVD = mintSVD + 1;
                            functionsLineCOBinfo[5] = intTemp;
                        }
                    }
                    startSVD = 1;
                    // Once per line, closes the 5–15 line-number border and, unless this is the
                    // last value of field 290, draws a thin separator from x 5 to 200. The using
                    // statement disposes the pen.
                    if (functionsLineCOBinfo[6] < mintLine)
                    {
                        oPrinter.DrawRectangle(DrawPen, 5, currentTopY - 2, 10, currentPositionY - currentTopY);
                        if (mintLine < Claim.Field(290).count)
                        {
                            using (Pen separatorPen = new Pen(PaintBrush, 0.5f)) oPrinter.DrawLine(separatorPen, 5, currentPositionY, 200, currentPositionY);
                        }
                        functionsLineCOBinfo[6] = mintLine;
                    }
                }
                // Lines without a field 311 value draw nothing but still advance startLine.
                startLine = mintLine + 1;
            }
            // All lines are done: the loop start returns to 1 and a new box area opens 2 below.
            startLine = 1;
            currentPositionY +=2;
            currentTopY = currentPositionY;
            return true;
        }
        /// <summary>
        /// Draws the line-level heading once per claim; currentSection 10 marks it as done so later
        /// calls skip it. currentTopY is set below the heading, where the first line-number border
        /// begins.
        /// </summary>
        private bool PaintLineCOBHeader()
        {
            if (currentSection > 9)
            {
                return true;
            }
            if (CheckForNewPage(5))
            {
                return false;
            }
            oPrinter.DrawString("Line Level COB Information", HeaderFont, Brushes.Black, 6, currentPositionY);
            currentPositionY +=5;
            currentTopY = currentPositionY;
            currentSection = 10;

            return true;
        }
        /// <summary>
        /// Draws the service-line header once per line, with slot 0 holding the last line done. It
        /// asks for 25 units and passes "LineSVDHeader" so an overflow closes the open line-number
        /// border.
        /// </summary>
        private bool PaintLineSVDHeader()
        {
            if (functionsLineCOBinfo[0] >= mintLine)
            {
                return true;
            }
            if (CheckForNewPage(25, "LineSVDHeader"))
            {
                return false;
            }
            switch (ClaimType)
            {
                case "I":
                    PaintInstSVDHeader();
                    break;
                case "P":
                    PaintProfSVDHeader();
                    break;
                case "D":
                    PaintDentalSVDHeader();
                    break;
            }
            functionsLineCOBinfo[0] = mintLine;

            return true;

        }
        /// <summary>
        /// Draws a labeled cell: a 5-tall box holding the label at the current row and an empty
        /// 5-tall box directly below it for the value. Callers then move down 5 and write values
        /// into the lower boxes. The width is XStop - XStart, so ("Rev Code", 15, 32) draws boxes
        /// 17 wide.
        /// </summary>
        private void PaintSectionOfSVD(string text, int XStart, int XStop)
        {
            int intWidth = XStop - XStart;
            oPrinter.DrawRectangle(DrawPen, XStart, currentPositionY - 2, intWidth, 5);
            oPrinter.DrawString(text, LabelFont, PaintBrush, XStart, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, XStart, currentPositionY - 2 + 5, intWidth, 5);
        }
        /// <summary>
        /// Institutional layout. PaintLineSVDHeader has already checked 25 units at the same
        /// position, so this check does not fire when called from there.
        /// </summary>
        private void PaintInstSVDHeader()
        {
            if (CheckForNewPage(25))
            {
                return;
            }
            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, currentPositionY);
            PaintSectionOfSVD("Rev Code", 15, 32);
            PaintSectionOfSVD("Proc Cd", 32, 47);
            PaintSectionOfSVD("Mods", 47, 90);
            PaintSectionOfSVD("From Date", 90, 115);
            PaintSectionOfSVD("To Date", 115, 140);
            PaintSectionOfSVD("Units", 140, 160);
            PaintSectionOfSVD("Charges", 160, 180);
            PaintSectionOfSVD("Not Covered", 180, 200);
            currentPositionY += 5;
            oPrinter.DrawString(mintLine.ToString(), DataFont, Brushes.Black, 6, currentPositionY);
            oPrinter.DrawString(Claim.Value(297, mintLine).StringValue, DataFont, Brushes.Black, 16, currentPositionY);
            // Field 313 is split on Unidata.SVM. Element 0 is not printed, element 1 goes at x 33,
            // and each further element i goes at 38.6 + 4.7 * i, so elements 2 and 3 land at 48
            // and 52.7.
            string[] strTemp = Claim.Value(313, mintLine).StringValue.Split(Convert.ToChar(Unidata.SVM));
            if (strTemp.Length > 1)
            {
                oPrinter.DrawString(strTemp[1], DataFont, Brushes.Black, 33, currentPositionY);
            }
            int i;
            string strTemp2;
            for (i = 2; i < strTemp.Length; i++)
            {
                oPrinter.DrawString(strTemp[i], DataFont, Brushes.Black, 38.6f + (4.7f * i), currentPositionY);
            }
            // Locate searches the values of field 306 for "472", and its out value is used as the
            // position of the date sub-values. The date formatted from fields 308 and 307 is split
            // on "-", with part 1 drawn as the from date and part 2 as the to date. When nothing
            // is found, no dates are drawn.
            if (Claim.Value(306, mintLine).Locate("472", out  i,"AL"))
            {
                strTemp2 = StringFunc.Range(StringFunc.DateFormat(Claim.SubValue(308,mintLine,i).StringValue,Claim.SubValue(307,mintLine,i).StringValue), 1, "-");
                oPrinter.DrawString(strTemp2, DataFont, Brushes.Black, 91, currentPositionY);
                strTemp2 = StringFunc.Range(StringFunc.DateFormat(Claim.SubValue(308,mintLine,i).StringValue,Claim.SubValue(307,mintLine,i).StringValue), 2, "-");
                oPrinter.DrawString(strTemp2, DataFont, Brushes.Black, 116, currentPositionY);
            }
            // The units cell shows field 301 and field 300 joined by a space.
            oPrinter.DrawString(Claim.Value(301,mintLine).StringValue + " " + Claim.Value(300,mintLine).StringValue, DataFont, Brushes.Black, 141, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2",new int[]{299,mintLine})), DataFont, Brushes.Black, 161, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2", new int[]{303, mintLine})), DataFont, Brushes.Black, 181, currentPositionY);
            currentPositionY +=5;
        }
        /// <summary>
        /// Professional layout: the procedure code is sub-value 2 of field 298, and modifiers are
        /// sub-values 3–6 at x 19 + 5 * i, which is 34, 39, 44 and 49.
        /// </summary>
        private void PaintProfSVDHeader()
        {
            if (CheckForNewPage(25))
            {
                return;
            }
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
            oPrinter.DrawString(mintLine.ToString(), DataFont, Brushes.Black, 6, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(298, mintLine, 2).StringValue, DataFont, Brushes.Black, 16, currentPositionY);
            int i;
            for (i = 3; i <= 6; i++)
            {
                oPrinter.DrawString(Claim.SubValue(298, mintLine, i).StringValue, DataFont, Brushes.Black, 19 + (5 * i), currentPositionY);
            }
            oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2", new int[]{299, mintLine})), DataFont, Brushes.Black, 68, currentPositionY);
            string strTemp;
            if (Claim.Value(306, mintLine).Locate("472", out i, "AL"))
            {
                strTemp = StringFunc.Range(StringFunc.DateFormat(Claim.SubValue(308, mintLine, i).StringValue, Claim.SubValue(307, mintLine, i).StringValue),1,"-");
                oPrinter.DrawString(strTemp, DataFont, Brushes.Black, 91, currentPositionY);
                strTemp = StringFunc.Range(StringFunc.DateFormat(Claim.SubValue(308, mintLine, i).StringValue, Claim.SubValue(307, mintLine, i).StringValue), 2, "-");
                oPrinter.DrawString(strTemp, DataFont, Brushes.Black, 116, currentPositionY);
            }
            // Fields 296, 294, 293 and 292 fill the facility, EMG, EPSDT and family planning cells
            // in that order.
            oPrinter.DrawString(Claim.Value(301,mintLine).StringValue + " " + Claim.Value(300,mintLine).StringValue, DataFont, Brushes.Black, 141, currentPositionY);
            oPrinter.DrawString(Claim.Value(296, mintLine).StringValue, DataFont, Brushes.Black, 152, currentPositionY);
            oPrinter.DrawString(Claim.Value(294, mintLine).StringValue, DataFont, Brushes.Black, 165, currentPositionY);
            oPrinter.DrawString(Claim.Value(293, mintLine).StringValue, DataFont, Brushes.Black, 174, currentPositionY);
            oPrinter.DrawString(Claim.Value(292, mintLine).StringValue, DataFont, Brushes.Black, 187, currentPositionY);
            currentPositionY +=5;
        }
        /// <summary>
        /// Dental layout, sharing its first columns with the professional layout. Field 292 has its
        /// SVM marks turned into colons, and the tooth cell joins TextValue(293, mintLine, i, 3)
        /// for each i up to the count of field 293 at this line.
        /// </summary>
        private void PaintDentalSVDHeader()
        {
            if (CheckForNewPage(25))
            {
                return;
            }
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
            oPrinter.DrawString(mintLine.ToString(), DataFont, Brushes.Black, 6, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(298,mintLine,2).StringValue, DataFont, Brushes.Black, 16, currentPositionY);
            int i;
            for (i = 3; i <= 6; i++)
            {
                oPrinter.DrawString(Claim.SubValue(298, mintLine, i).StringValue, DataFont, Brushes.Black, 19 + (5 * i), currentPositionY);
            }
            oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2",new int[]{299, mintLine})), DataFont, Brushes.Black, 68, currentPositionY);
            string strTemp;
            if (Claim.Value(306, mintLine).Locate("472", out i, "AL"))
            {
                strTemp = StringFunc.Range(StringFunc.DateFormat(Claim.SubValue(308, mintLine, i).StringValue, Claim.SubValue(307, mintLine, i).StringValue), 1, "-");
                oPrinter.DrawString(strTemp, DataFont, Brushes.Black, 91, currentPositionY);
                strTemp = StringFunc.Range(StringFunc.DateFormat(Claim.SubValue(308, mintLine, i).StringValue, Claim.SubValue(307, mintLine, i).StringValue), 2, "-");
                oPrinter.DrawString(strTemp, DataFont, Brushes.Black, 116, currentPositionY);
            }
            oPrinter.DrawString(Claim.Value(301,mintLine).StringValue + " " + Claim.Value(300,mintLine).StringValue, DataFont, Brushes.Black, 141, currentPositionY);
            oPrinter.DrawString(Claim.Value(296,mintLine).StringValue, DataFont, Brushes.Black, 152, currentPositionY);
            oPrinter.DrawString(Claim.Value(292,mintLine).StringValue.Replace(Unidata.SVM,":"), DataFont, Brushes.Black, 165, currentPositionY);
            strTemp = "";
            for (i = 1; i <= Claim.Value(293, mintLine).count; i++)
            {
                strTemp = strTemp + " " + Claim.TextValue(293,mintLine, i, 3).StringValue;
            }
            // Trim removes the leading space left by the join.
            strTemp = strTemp.Trim();
            oPrinter.DrawString(strTemp, DataFont, Brushes.Black, 185, currentPositionY);
            currentPositionY +=5;
        }
        /// <summary>
        /// Draws the approved amount row when Locate finds "AAE" in field 309, using the field 310
        /// amount at the found position. Slot 1 is set even when nothing is drawn, so the search
        /// runs once per line.
        /// </summary>
        private bool PaintLineAMT()
        {
            if (functionsLineCOBinfo[1] >= mintLine)
            {
                return true;
            }
            int i;
            if (Claim.Value(309, mintLine).Locate("AAE", out  i,"AL"))
            {
                if (CheckForNewPage(5))
                {
                    return false;
                }
                oPrinter.DrawRectangle(DrawPen, 15, currentPositionY - 2, 185, 5);
                oPrinter.DrawString("Approved Amount", LabelFont, PaintBrush, 16, currentPositionY);
                oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2",new int[]{310, mintLine, i})), DataFont, Brushes.Black, 46, currentPositionY);
                currentPositionY +=5;
            }
            functionsLineCOBinfo[1] = mintLine;

            return true;
        }
        /// <summary>
        /// Draws one payer block for the line. The first cell row carries the payer ID, name,
        /// procedure codes and revenue code. The second carries the paid amount, paid quantity,
        /// bundling value, adjudication date and remaining liability. It asks for 20 units, the
        /// four 5-unit rows, and LineSVDTop marks the block top for the 15–32 border.
        /// </summary>
        private bool PaintLineSVD(int mintSVD)
        {
            if (functionsLineCOBinfo[2] >= mintLine * 100 + mintSVD)
            {
                return true;
            }
            if (string.IsNullOrEmpty(Claim.Value(311,mintLine).StringValue))
            {
                return true;
            }
            if (CheckForNewPage(20,"LineSVD"))
            {
                return false;
            }
            LineSVDTop = currentPositionY;
            oPrinter.DrawString("Payer ID", LabelFont, PaintBrush, 16, currentPositionY);
            PaintSectionOfSVD("Payer Name", 32, 130);
            PaintSectionOfSVD("Proc Code", 130, 151);
            PaintSectionOfSVD("Modifiers", 151, 180);
            PaintSectionOfSVD("Rev Code", 180, 200);
            currentPositionY +=5;
            string strPT = Claim.SubValue(311,mintLine,mintSVD).StringValue;
            oPrinter.DrawString(strPT, DataFont, Brushes.Black, 16, currentPositionY);
            // Finds the payer name by scanning positions up to the count of field 80 for a field
            // 82 value equal to this block's ID. It prints that position's field 80 value cut to
            // 45 characters; with no match only the ID is shown.
            for (int intTemp = 1; intTemp <= Claim.Field(80).count; intTemp++)
            {
                if (Claim.Value(82,intTemp).StringValue == strPT)
                {
                    strPT = Claim.Value(80,intTemp).StringValue;
                    if (strPT.Length > 45)
                    {
                        strPT = strPT.Substring(0, 45);
                    }
                    oPrinter.DrawString(strPT, DataFont, Brushes.Black, 33, currentPositionY);
                    break;
                }
            }
            // This split uses Unidata.TM, where the institutional header splits on SVM. Element 1
            // goes at x 131 and each element i from 2 at 142 + 4.7 * i.
            string[] strTemp = Claim.SubValue(313,mintLine,mintSVD).StringValue.Split(Convert.ToChar(Unidata.TM));
            if (strTemp.Length > 1)
            {
                oPrinter.DrawString(strTemp[1], DataFont, Brushes.Black, 131, currentPositionY);
                for (int i = 2; i < strTemp.Length; i++)
                {
                    oPrinter.DrawString(strTemp[i], DataFont, Brushes.Black, 142 + (4.7f * i), currentPositionY);
                }
            }
            oPrinter.DrawString(Claim.SubValue(314,mintLine,mintSVD).StringValue, DataFont, Brushes.Black, 181, currentPositionY);
            currentPositionY +=5;

            PaintSectionOfSVD("Payer Paid", 32, 60);
            PaintSectionOfSVD("Paid Qty", 60, 80);
            PaintSectionOfSVD("Bndl/Unb.", 80, 110);
            PaintSectionOfSVD("Adjud. Date", 110, 135);
            PaintSectionOfSVD("Remain.Patient Liability", 135, 170);
            // The empty label still draws the two boxes that complete the row to x 200.
            PaintSectionOfSVD("", 170, 200);
            currentPositionY +=5;
            oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2",new int[]{312,mintLine,mintSVD})), DataFont, Brushes.Black, 33, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(315,mintLine,mintSVD).StringValue, DataFont, Brushes.Black, 61, currentPositionY);
            oPrinter.DrawString(Claim.SubValue(316,mintLine,mintSVD).StringValue, DataFont, Brushes.Black, 81, currentPositionY);
            oPrinter.DrawString(Claim.Oconv("D4/",new int[]{321, mintLine, mintSVD}), DataFont, Brushes.Black, 111, currentPositionY);
            oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2",new int[]{324, mintLine, mintSVD})), DataFont, Brushes.Black, 136, currentPositionY);
            currentPositionY +=5;
            functionsLineCOBinfo[2] = mintLine * 100 + mintSVD;

            return true;
        }
        /// <summary>
        /// Draws the adjustment column header once per block, with columns shifted to start at x
        /// 32: number 32–36, group 36–83, reason 83–170, amount 170–190, quantity 190–200.
        /// "LineCASHeader" makes an overflow close both open left borders.
        /// </summary>
        private bool PaintLineCASHeader(int mintSVD)
        {
            if (functionsLineCOBinfo[3] >= mintLine * 100 + mintSVD)
            {
                return true;
            }
            if (CheckForNewPage(10, "LineCASHeader"))
            {
                return false;
            }
            oPrinter.DrawRectangle(DrawPen, 32, currentPositionY - 2, 4, 5);
            oPrinter.DrawRectangle(DrawPen, 36, currentPositionY - 2, 47, 5);
            oPrinter.DrawString("Adjustment Group", LabelFont, PaintBrush, 37, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 83, currentPositionY - 2, 87, 5);
            oPrinter.DrawString("Adjustment Reason", LabelFont, PaintBrush, 84, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 170, currentPositionY - 2, 20, 5);
            oPrinter.DrawString("Amt.", LabelFont, PaintBrush, 171, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 190, currentPositionY - 2, 10, 5);
            oPrinter.DrawString("Qty", LabelFont, PaintBrush, 191, currentPositionY);
            currentPositionY +=5;
            functionsLineCOBinfo[3] = mintLine * 100 + mintSVD;

            return true;
        }
        private bool PaintLineCAS(int mintSVD,int mintLineCAS)
        {
            if (functionsLineCOBinfo[4] >= mintLine * 10000 + mintSVD * 100 + mintLineCAS)
            {
                return true;
            }
            string strTemp = Claim.TextValue(318,mintLine,mintSVD,mintLineCAS).StringValue;
            strTemp = strTemp + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReason,strTemp);
            // Estimated height is 5 + (length / 54) * 5, so a 120-character reason asks for 15.
            int i = 5 + (strTemp.Length / 54) * 5;
            if (CheckForNewPage(i, "LineCAS"))
            {
                return false;
            }
            oPrinter.DrawString(mintLineCAS.ToString(), DataFont, Brushes.Black, 33, currentPositionY);
            string strGroup = Claim.TextValue(317,mintLine,mintSVD,mintLineCAS).StringValue;
            oPrinter.DrawString(strGroup + " - " + DictionariesMethods.RefLookUpInDict(Dictionaries.AdjustmentReasonGroup,strGroup), DataFont, Brushes.Black, 37, currentPositionY);
            int tempY = 0;
            int intLen = 0;
            while (!(string.IsNullOrEmpty(strTemp)))
            {
                // Narrower wrap: at 55 characters or more, cut after the last space between
                // positions 41 and 55, or at 40 characters when none is found. Shorter text prints
                // whole.
                if (strTemp.Length >= 55)
                {
                    for (intLen = 55; intLen >= 41; intLen--)
                    {
                        if (strTemp.Substring(intLen - 1, 1) == " ")
                        {
                            break;
                        }
                    }
                }
                else
                {
                    intLen = 55;
                }
                if (strTemp.Length > intLen)
                {
                    oPrinter.DrawString(strTemp.Substring(0, intLen), DataFont, Brushes.Black, 84, currentPositionY + tempY);
                    strTemp = strTemp.Substring(intLen);
                }
                else
                {
                    oPrinter.DrawString(strTemp, DataFont, Brushes.Black, 84, currentPositionY + tempY);
                    strTemp = "";
                }
                if (!(string.IsNullOrEmpty(strTemp))) tempY +=5;
            }
            StringFormat format = new StringFormat { Alignment = StringAlignment.Far };
            // The amount is right-aligned with StringAlignment.Far inside a 20-wide rectangle from
            // x 170, instead of the character-count shift PaintCAS uses.
            oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2",new int[] { 319, mintLine, mintSVD, mintLineCAS })), DataFont, Brushes.Black, new RectangleF(170, currentPositionY, 20, 5), format);
            oPrinter.DrawString(Claim.TextValue(320,mintLine,mintSVD,mintLineCAS).StringValue, DataFont, Brushes.Black, 191, currentPositionY);
            oPrinter.DrawRectangle(DrawPen, 32, currentPositionY - 2, 4, 5 + tempY);
            oPrinter.DrawRectangle(DrawPen, 36, currentPositionY - 2, 47, 5 + tempY);
            oPrinter.DrawRectangle(DrawPen, 83, currentPositionY - 2, 87, 5 + tempY);
            oPrinter.DrawRectangle(DrawPen, 170, currentPositionY - 2, 20, 5 + tempY);
            oPrinter.DrawRectangle(DrawPen, 190, currentPositionY - 2, 10, 5 + tempY);
            // Moves down by the row's full height, including any extra reason lines, before
            // recording the row in slot 4.
            currentPositionY += 5 + tempY;
            functionsLineCOBinfo[4] = mintLine * 10000 + mintSVD * 100 + mintLineCAS;
            return true;
        }
    }
}
