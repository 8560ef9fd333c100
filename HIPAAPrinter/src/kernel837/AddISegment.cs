/*
 * Draws sections of a claim's additional-information pages onto a HipaaGraphics surface, each
 * section being an AddISegment subclass that takes its fonts, pens and claim data from an
 * AddIform. All sections share one static vertical cursor, mImageHeight, which advances 5 per text
 * row. CheckForNewPage resets the cursor to 10 when a block would pass 255 and reports the break.
 * Paint runs the section's _Paint and remembers success, so a section that returned false runs
 * again on the next Paint call. FormIdCodes keeps line, form and entry positions so it can
 * continue where it stopped.
 */
using System;

using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.Fonts;

using HIPAAUtilities;
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;


namespace HIPAAPrinter.kernel837
{
    #region AddISegment
    public abstract class AddISegment
    {
        public AddISegment(AddIform frm)
        {
            // The black brush is built from System.Drawing's Black components converted to an
            // ImageSharp colour, because drawing goes through ImageSharp brushes.
            BlackBrush = new SolidBrush(Color.FromPixel(new Rgba32(System.Drawing.Color.Black.R, 
                                                                System.Drawing.Color.Black.G, 
                                                                System.Drawing.Color.Black.B,
                                                                System.Drawing.Color.Black.A))); 

            // Fonts, pens and claim data are taken once here; the graphics target is fetched
            // later, in Paint.
            addIform = frm;
            Claim = addIform.Claim;
            DrawPen = addIform.DrawPen;
            PaintBrush = addIform.PaintBrush;
            HeaderFont = addIform.HeaderFont;
            LabelFont = addIform.LabelFont;
            DataFont = addIform.DataFont;

            alreadyPainted = false;
        }

        // make sure there is enough room on the page for the additional information
        public static bool CheckForNewPage(int segmentLength)
        {
            // 255 is the lowest cursor value a block may reach. For example, cursor 245 plus a
            // 15-unit block gives 260, so the cursor is set back to 10 and true is returned.
            // Because the method is static, it changes the shared cursor even when the caller then
            // draws nothing.
            if(mImageHeight + segmentLength > 255 ) 
            {
                mImageHeight = 10;
                return true;
            }

            return false;
        }
        public bool Paint()
        {
            // A section that has already completed draws nothing more and still reports success.
            if(alreadyPainted) return true;

            // oPrinter is refreshed from the form on every call, so a section resumed after a page
            // break draws on whatever surface the form holds at that time.
            oPrinter = addIform.oPrinter;
            // A false result leaves alreadyPainted false, so the next Paint call runs _Paint
            // again.
            alreadyPainted = _Paint();
            return alreadyPainted;
        }
        public void DrawLabel(string label, float xPos, float yPos) 
        {
            oPrinter.DrawString(label, LabelFont, PaintBrush, xPos, yPos); 
        }
        /// <summary>
        /// These overloads use the shared cursor as the y position, so labels and values drawn one
        /// after another stay on the same row until the caller adds 5.
        /// </summary>
        public void DrawLabel(string label, float xPos) 
        {
            DrawLabel(label, xPos, mImageHeight); 
        }
        public void DrawText(string text, float xPos, float yPos)
        {
            oPrinter.DrawString(text, DataFont, BlackBrush, xPos, yPos); 
        }
        public void DrawText(string text, float xPos)
        {
            DrawText(text, xPos, mImageHeight); 
        }

        /// <summary>
        /// Shared by every section instance, so where one section stops is where the next begins.
        /// The "mImageHeight &gt; 10" checks elsewhere add a 10-unit gap before a section, except
        /// when the cursor sits at 10 after a page reset.
        /// </summary>
        public static int mImageHeight = 11;  
        public AddIform     addIform;
        public HipaaGraphics oPrinter;
        public DynamicArray Claim;
        public Pen          DrawPen;
        public IBrush        PaintBrush;
        public IBrush        BlackBrush;
        public Font        HeaderFont;
        public Font        LabelFont;
        public Font        DataFont;

        public bool alreadyPainted;
        public abstract bool _Paint();
        
    }// end-AddISegment class
    #endregion AddISegment
    
    #region Form Identification Codes
    /// <summary>
    /// Prints form identification codes for each claim line, with their supporting documentation
    /// entries. The three start positions are the loop indices for claim line (x), form code (y)
    /// and entry (z). Each is saved as its item completes, so a call cut off by a page break
    /// resumes there.
    /// </summary>
    public class FormIdCodes : AddISegment
    {
        public int _startXPosition;
        public int _startYPosition;
        public int _startZPosition;
        public bool _headerPrinted;
        public bool _subheaderPrinted;

        public FormIdCodes(AddIform frm) : base(frm)
        {
            _startXPosition = 1;
            _startYPosition = 1;
            _startZPosition = 1;
            _headerPrinted = false;
        }
        public override bool _Paint()
        {
            //check if field is empty
            if (string.IsNullOrEmpty(Claim.Field(370).StringValue)) return true;
       
            // make sure there is enough room on the page for the additional information
            if(CheckForNewPage(15)) return false;

            // A page reset leaves the cursor at 10, so a resumed call adds no gap.
            if(mImageHeight > 10)
            {
                mImageHeight += 10;
            }

            // _headerPrinted persists across calls, so the title appears once even when the
            // section spans pages.
            if(_headerPrinted == false ) 
            {
                oPrinter.DrawString("Line Level - Form Identification Codes",
                HeaderFont, BlackBrush, 18, AddISegment.mImageHeight);
                AddISegment.mImageHeight += 5;
                _headerPrinted = true;
            }
            // Copies fields 370 to 376 into fields 1 to 7 of a local array so the indexes below
            // line up. Field 1 holds the form code qualifier and field 2 the form identifier.
            // Fields 3 to 7 hold each entry's assigned ID, yes/no response, reference ID, date and
            // percentage, stored as values per line, subvalues per form and text values per entry.
            DynamicArray aForms =  new DynamicArray();
            aForms.Field(1).StringValue = Claim.Field(370).StringValue;
            aForms.Field(2).StringValue = Claim.Field(371).StringValue;
            aForms.Field(3).StringValue = Claim.Field(372).StringValue;
            aForms.Field(4).StringValue = Claim.Field(373).StringValue;
            aForms.Field(5).StringValue = Claim.Field(374).StringValue;
            aForms.Field(6).StringValue = Claim.Field(375).StringValue;
            aForms.Field(7).StringValue = Claim.Field(376).StringValue;

            for(int x = _startXPosition; x <= addIform.LineCount; x++)
            {
                // Claim lines without form codes get no block.
                if(string.IsNullOrEmpty(aForms.Value(1,x).StringValue)) continue;

                // top marks the start of this claim line's block and is used for its "Line n"
                // cell.
                int top = mImageHeight;
                for (int y = _startYPosition; y <= aForms.Value(1, x).count; y++)
                {
                    // bottom is captured before the fit check so that, on a break, the "Line n"
                    // cell closes at the last drawn row rather than at the reset cursor.
                    int bottom = mImageHeight;

                    // On a break the positions still point at this form, so the next call starts
                    // it afresh on the new page; the partial line cell is closed here first.
                    if(CheckForNewPage(15))
                    {
                        oPrinter.DrawString("Line " + x.ToString(), LabelFont, PaintBrush, 8, top);
                        oPrinter.DrawRectangle(DrawPen, 5, top, 15, bottom - top);
                        return false;
                    }

                    // _subheaderPrinted stays true when a break falls among this form's entries,
                    // so the resumed call does not print the form code row again.
                    if(_subheaderPrinted == false)
                    {
                        oPrinter.DrawString("Form ID Code: ", LabelFont, PaintBrush, 21, mImageHeight);

                        string formCode;
                        // "AS" and "UT" get spelled-out labels. Any other qualifier is shown raw;
                        // for example, qualifier "XY" with identifier "12" prints "XY - 12".
                        switch (aForms.SubValue(1,x,y).StringValue)
                        {
                            case "AS":
                                formCode = "Form Type Code" + "   " + aForms.SubValue(2,x,y).StringValue;
                                break;
                            case "UT":
                                formCode = "CMS DMERC CMN Forms Code" + "   " + aForms.SubValue(2,x,y).StringValue;
                                break;
                            default:
                                formCode = aForms.SubValue(1,x,y).StringValue + " - " + aForms.SubValue(2,x,y).StringValue;
                                break;
                        }

                        oPrinter.DrawString(formCode, DataFont, BlackBrush, 45, AddISegment.mImageHeight);
                        AddISegment.mImageHeight += 5;
                        // Frames from the claim line's top down to below the form code row.
                        oPrinter.DrawRectangle(DrawPen, 20, top, 180, AddISegment.mImageHeight - top);
                        _subheaderPrinted = true;

                    }
              
                    // Entries resume at _startZPosition, which is 1 except after a break in the
                    // middle of this form.
                    for(int z = _startZPosition; z <= aForms.SubValue(3,x,y).count; z++)
                    {
                        //some fields may be empty
                        if(string.IsNullOrEmpty(aForms.TextValue(3,x,y,z).StringValue))
                        {
                            continue;
                        }


                        // Each entry takes two 5-unit rows, hence the 10-unit check.
                        bottom = mImageHeight;
                        if(CheckForNewPage(10))
                        {
                            oPrinter.DrawString("Line " + x.ToString(), LabelFont, PaintBrush, 8, top);
                            oPrinter.DrawRectangle(DrawPen, 5, top, 15, bottom - top);
                            return false;
                        }
                       
                        int inner_top = mImageHeight;
                        
                        oPrinter.DrawString(z.ToString(), DataFont, BlackBrush, 21, AddISegment.mImageHeight);
                        oPrinter.DrawString("Supporting Documentation Assigned ID: ", LabelFont, PaintBrush, 26, AddISegment.mImageHeight);
                        oPrinter.DrawString(aForms.TextValue(3,x,y,z).StringValue, DataFont, BlackBrush, 85, AddISegment.mImageHeight);
                        oPrinter.DrawString("Question Response: ", LabelFont, PaintBrush, 130, AddISegment.mImageHeight);
                        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.YesNo, aForms.TextValue(4,x,y,z).StringValue), DataFont, BlackBrush, 165, AddISegment.mImageHeight);
                        AddISegment.mImageHeight += 5;
                        oPrinter.DrawString("Reference ID: ", LabelFont, PaintBrush, 26, AddISegment.mImageHeight);
                        oPrinter.DrawString(aForms.TextValue(5,x,y,z).StringValue, DataFont, BlackBrush, 50, AddISegment.mImageHeight);
                        oPrinter.DrawString("Date: ", LabelFont, PaintBrush, 130, AddISegment.mImageHeight);
						oPrinter.DrawString(HIPAAUtilities.StringFunc.DateFormat(aForms.TextValue(6,x,y,z).StringValue,"D8"), DataFont, BlackBrush, 140, AddISegment.mImageHeight);
                        oPrinter.DrawString("Allow/Chrg Percent: ", LabelFont, PaintBrush, 160, AddISegment.mImageHeight);
                        oPrinter.DrawString(aForms.TextValue(7,x,y,z).StringValue, DataFont, BlackBrush, 190, AddISegment.mImageHeight);

                        AddISegment.mImageHeight += 5;

                        // A 5-wide cell holds the entry number and a 175-wide cell its details;
                        // together they match the 180-wide form box.
                        oPrinter.DrawRectangle(DrawPen, 20, inner_top, 5, AddISegment.mImageHeight - inner_top);
                        oPrinter.DrawRectangle(DrawPen, 25, inner_top, 175, AddISegment.mImageHeight - inner_top);

                        // Saved after each drawn entry, so a break on the next entry resumes right
                        // after this one.
                        _startZPosition = z + 1;
                    }
                    // Once all entries of form y are drawn, the next form starts from its first
                    // entry and gets its code row.
                    _startYPosition = y + 1;
                    _startZPosition = 1;
                    _subheaderPrinted = false;

                }
                // Closes the "Line n" cell for this line's block on the current page, then moves
                // to the next line with the form and entry positions reset.
                oPrinter.DrawString("Line " + x.ToString(), LabelFont, PaintBrush, 8, top);
                oPrinter.DrawRectangle(DrawPen, 5, top, 15, AddISegment.mImageHeight - top);
                _startXPosition = x + 1;
                _startYPosition = 1;
                _startZPosition = 1;
            }
        // Reaching here means every line was drawn, so Paint skips later calls.
        return true;

        }//end-_Paint
    }//end-FormIdCodes class
    #endregion Form Identification Codes

    #region Envelope
    /// <summary>
    /// Prints interchange, group and transaction header data from the form's ISA, GS and BHT
    /// arrays, plus the submitter and receiver names. It does no fit check and always returns true.
    /// </summary>
    public  class Envelope : AddISegment
    {

        public Envelope(AddIform frm) : base(frm){}

        public override bool _Paint()
        {
            // Always adds the 10-unit gap, even at the top of a page.
            AddISegment.mImageHeight += 10;
            oPrinter.DrawString("EDI Envelope Data", HeaderFont, BlackBrush, 8, mImageHeight);
            AddISegment.mImageHeight += 5;

            int top = AddISegment.mImageHeight ;

            // The box starts at top; this extra unit pads the first row inside it.
            AddISegment.mImageHeight++;
            oPrinter.DrawString("Sender's ID:", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("Receiver's ID:", LabelFont, PaintBrush, 60, mImageHeight);
            oPrinter.DrawString("Interchange Date and Time:", LabelFont, PaintBrush, 125, mImageHeight);
            // Each ID is shown as two array elements joined by a space. Dates and times go through
            // StringFunc.DateFormat with the "D6", "D8" or "TM" format codes.
            oPrinter.DrawString(addIform.ISA_Array[5] + " " + addIform.ISA_Array[6], DataFont, BlackBrush, 28, mImageHeight);
            oPrinter.DrawString(addIform.ISA_Array[7] + " " + addIform.ISA_Array[8], DataFont, BlackBrush, 82, mImageHeight);
            oPrinter.DrawString(HIPAAUtilities.StringFunc.DateFormat(addIform.ISA_Array[9],"D6") + " " +
                                HIPAAUtilities.StringFunc.DateFormat(addIform.ISA_Array[10],"TM"), DataFont, BlackBrush, 167, mImageHeight);
            AddISegment.mImageHeight += 5;
            oPrinter.DrawString("Appl. Sender's Code:", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("Appl. Receiver's Code:", LabelFont, PaintBrush, 60, mImageHeight);
            oPrinter.DrawString("Group Date and Time:", LabelFont, PaintBrush, 125, mImageHeight);
            oPrinter.DrawString(addIform.GS_Array[2], DataFont, BlackBrush, 39, mImageHeight);
            oPrinter.DrawString(addIform.GS_Array[3], DataFont, BlackBrush, 93, mImageHeight);
            oPrinter.DrawString(HIPAAUtilities.StringFunc.DateFormat(addIform.GS_Array[4],"D8") + " " +
                                HIPAAUtilities.StringFunc.DateFormat(addIform.GS_Array[5],"TM"), DataFont, BlackBrush, 167, mImageHeight);
            AddISegment.mImageHeight += 5;
            oPrinter.DrawString("Transaction Purpose:", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("Transaction ID:", LabelFont, PaintBrush, 60, mImageHeight);
            oPrinter.DrawString("Create Date and Time:", LabelFont, PaintBrush, 125, mImageHeight);

            float mXPos = 40;

            // Only purpose codes "00" and "18" produce text; any other value leaves the field
            // blank, as "CH" and "RP" do below.
            switch (addIform.BHT_Array[2])
            {
                case "00":
                    oPrinter.DrawString("Original", DataFont, BlackBrush, mXPos, mImageHeight);
                    break;
                case "18":
                    oPrinter.DrawString("Reissue", DataFont, BlackBrush, mXPos, mImageHeight);
                    break;
            }

            oPrinter.DrawString(addIform.BHT_Array[3], DataFont, BlackBrush, 83, mImageHeight);
            oPrinter.DrawString(HIPAAUtilities.StringFunc.DateFormat(addIform.BHT_Array[4], "D8") + " " +
                                HIPAAUtilities.StringFunc.DateFormat(addIform.BHT_Array[5], "TM"), DataFont, BlackBrush, 167, mImageHeight);
            AddISegment.mImageHeight += 5;
            oPrinter.DrawString("Claim or Encounter:", LabelFont, PaintBrush, 8, mImageHeight);

            mXPos = 40;
            switch (addIform.BHT_Array[6])
            {
                case "CH":
                    oPrinter.DrawString("CH - Claim", DataFont, BlackBrush, mXPos, mImageHeight);
                    break;
                case "RP":
                    oPrinter.DrawString("RP - Encounter", DataFont, BlackBrush, mXPos, mImageHeight);
                    break;
            }

            oPrinter.DrawString("EDI Filename:", LabelFont, PaintBrush, 65, mImageHeight);
            oPrinter.DrawString(Claim.Field(11).StringValue, DataFont, BlackBrush, 87, mImageHeight);
            AddISegment.mImageHeight += 5;

            oPrinter.DrawString("Submitter Name:", LabelFont, PaintBrush, 8, mImageHeight);

            // The name is the third subvalue of field 2 value 1. When the second subvalue is "1",
            // the fourth is appended after a comma, so "LAST" and "FIRST" give "LAST, FIRST".
            string submittersName = Claim.SubValue(2, 1, 3).StringValue;
            if (Claim.SubValue(2, 1, 2).StringValue == "1")
            {
                submittersName += ", " + Claim.SubValue(2, 1, 4).StringValue;
            }
            // ShowName may move the cursor for long names, so the ETIN lands on the name's last
            // row.
            ShowName(submittersName);

            oPrinter.DrawString("ETIN:", LabelFont, PaintBrush, 125, mImageHeight);
            oPrinter.DrawString(Claim.SubValue(2, 1, 9).StringValue, DataFont, BlackBrush, 140, mImageHeight);
            
            AddISegment.mImageHeight += 5;
            oPrinter.DrawString("Receiver's Name:", LabelFont, PaintBrush, 8, mImageHeight);

            string receiversName =  Claim.SubValue(2,3,3).StringValue;
            if(Claim.SubValue(2,3,2).StringValue == "1") {
                receiversName += ", " + Claim.SubValue(2,3,4).StringValue;
            }
            ShowName(receiversName);

            oPrinter.DrawString("ETIN:", LabelFont, PaintBrush, 125, mImageHeight);
            oPrinter.DrawString(Claim.SubValue(2,3,9).StringValue, DataFont, BlackBrush, 140, mImageHeight);

            // The cursor is not advanced after the last row, so 5 is added to the height to
            // include it.
            oPrinter.DrawRectangle(DrawPen, 5, top, 195, AddISegment.mImageHeight - top + 5);
            
            return true;
	    }//end-_Paint
        /// <summary>
        /// Names over 42 characters are split by StringFunc.Split at 42. The cursor moves down
        /// after every piece but the last, leaving that row open for the caller's ETIN at x 125, so
        /// a 30-character name stays one piece and moves nothing. If the last piece is itself
        /// longer than 42, the cursor moves after it too.
        /// </summary>
        public void ShowName(string name) 
        {
            string[] s;

            if (name.Length > 42)
            {
                s = HIPAAUtilities.StringFunc.Split(name, 42);
            } 
            else 
            {
                s = new string[] {name};
            }

            int lastIndex = s.Length - 1;

            for (int x = 0; x < s.Length; x++)
            {
                oPrinter.DrawString(s[x], DataFont, BlackBrush, 40, mImageHeight);
                if(x != lastIndex || s[x].Length > 42)
                {
                    AddISegment.mImageHeight += 5;
                }
            }

        }

    }//end-Envelope class
    #endregion Envelope

    #region billing provider
    /// <summary>
    /// Prints a provider's reference IDs, taxonomy code and contacts under a header name, "Billing
    /// Provider" by default. On CMS-1500 output, when field 34 holds "87" and the box-33 flag is
    /// off, it prints the full name and address block instead of the filtered ID list.
    /// </summary>
    public class BillingProvider : AddISegment
    {
        public readonly string _providerName;
        public readonly bool noPayToProviderInBox33CMS;
        
        public BillingProvider(AddIform frm, bool NoPayToProviderInBox33CMS) : base(frm)
        {
            _providerName = "Billing Provider";
            this.noPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
        } 
		public BillingProvider(AddIform frm, string name, bool NoPayToProviderInBox33CMS) : base(frm)
        {
            _providerName = name;
            this.noPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
        } 

        /// <summary>
        /// Draws name parts, address, city/state/zip, an optional ID row and every reference ID
        /// pair, without any fit check. First, middle, suffix, country and subdivision appear only
        /// when present.
        /// </summary>
        public void PrintAllInfo()
        {
            DrawLabel("Name:", 8); 
            DrawText(Claim.Field(18).StringValue, 25);
            if(!string.IsNullOrEmpty(Claim.Field(19).StringValue)){
                DrawLabel("First:", 60);
                DrawText(Claim.Field(19).StringValue, 80);
            }
            if(!string.IsNullOrEmpty(Claim.Field(20).StringValue)){
                DrawLabel("Middle:", 120);
                DrawText(Claim.Field(20).StringValue, 140);
            }
            if(!string.IsNullOrEmpty(Claim.Field(21).StringValue)){
                DrawLabel("Suffix:", 180);
                DrawText(Claim.Field(21).StringValue, 190);
            }

            AddISegment.mImageHeight += 5;
            DrawLabel("Address:", 8); 
            // Address lines separated by value marks are joined with spaces onto one row.
            DrawText(Claim.Field(24).StringValue.Replace(Unidata.VM," "), 25);

            AddISegment.mImageHeight += 5;
            DrawLabel("City:", 8);
            DrawLabel("State:", 70);
            DrawLabel("Zip:", 110);

            DrawText(Claim.Field(25).StringValue, 25); 
            DrawText(Claim.Field(26).StringValue, 80);
            DrawText(Claim.Value(27,1).StringValue, 120);

            if(!string.IsNullOrEmpty(Claim.Value(27,2).StringValue))
            {
                DrawLabel("Country:", 140);
                DrawText(Claim.Value(27,2).StringValue, 150);
            }
            if(!string.IsNullOrEmpty(Claim.Value(27,3).StringValue))
            {
                DrawLabel("Subdivision:", 160);
                DrawText(Claim.Value(27,3).StringValue, 175);
            }

            AddISegment.mImageHeight += 5;
            if(!string.IsNullOrEmpty(Claim.Field(23).StringValue))
            {
                // The ID row's label comes from Dictionaries.IDCode, keyed by the qualifier in
                // field 22.
                DrawLabel(Dictionaries.IDCode[Claim.Field(22).StringValue], 8);
                DrawText(Claim.Field(23).StringValue, 70);

                AddISegment.mImageHeight += 5;
            }

            // Odd x goes in the left column and even x in the right. The cursor drops after each
            // right-hand entry except the last, and the final +5 closes the last row. For example,
            // 3 IDs advance twice and 2 IDs once.
            int total = Claim.Field(28).count;
            int oddOrEven = 1;
            for(int x = 1; x <= total; x++ )
            {
                oddOrEven = (x + 1) % 2;
                int xPos = oddOrEven * 100; // is this the left or right column?
                DrawLabel(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(28,x).StringValue), 8 + xPos);
                DrawText(Claim.Value(29, x).StringValue, 65 + xPos);
                if(oddOrEven == 1 && x < total) AddISegment.mImageHeight += 5;
            }

            AddISegment.mImageHeight += 5;
        }

        public override bool _Paint()
        {
            // With no reference IDs the whole section is skipped, including taxonomy and contacts.
            if(string.IsNullOrEmpty(Claim.Field(28).StringValue)) return true;
            
            // make sure there is enough room on the page for the additional information
            if(CheckForNewPage( (Claim.Field(28).count * 5)/2 + 15 )) return false;

            // mTop is both the header trigger for PrintHeaderIfNecessary and the base of the
            // closing box.
            int mTop = mImageHeight;
            int startingPoint = 1;

            // For institutional claims printed on the UB-04 form, the first three reference IDs
            // are not listed here.
            if((addIform.ClaimType == "I") && (addIform.StrFormToPrint == "ub04"))
            {
                startingPoint = 4;
            } 

            // no33morePrnted records that the full block was printed. That replaces the filtered
            // ID list and forces the contacts to print.
            bool no33morePrnted =  false;
            if(addIform.StrFormToPrint == "cms1500") {
                if (noPayToProviderInBox33CMS == false) {
                    // Run Through field 34 looking for '87' (no letter after)
                    int currFmVm;
                    if (Claim.Field(34).Locate("87", out currFmVm, "AL")) {
                        PrintHeaderIfNecessary(mTop);
                        PrintAllInfo();
                        no33morePrnted = true;
                    }
                }
            }
            int count = 0;

            if (!no33morePrnted) {
                // With an "XX" qualifier (NPI in X12) the "EI" and "SY" IDs are left out;
                // otherwise "G2", "N5" and "1G" are. Both lists use the two-column count seen in
                // AMT: the cursor moves after each even entry, and once more if the count ends
                // odd.
                if (Claim.Field(22).StringValue == "XX") {
                    for(int x = startingPoint; x <= Claim.Field(28).count; x++ ) {
                        if ((string) Claim.Value(28,x) != "EI" && Claim.Value(28,x).StringValue != "SY")
                        {
                            count = count + 1;
                            PrintHeaderIfNecessary(mTop);
                            //Need to print out the reference ID that their value
                            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(28,x).StringValue),
                                LabelFont, PaintBrush, 8 + ((count + 1) % 2) * 100, mImageHeight);
                            oPrinter.DrawString(Claim.Value(29,x).StringValue, DataFont, BlackBrush, 65 + ((count + 1) % 2) * 100, mImageHeight);
                            if((count + 1) % 2 == 1) mImageHeight += 5;
                        }
                    }
                    if ((count + 1) % 2 == 0 && count > 0) mImageHeight += 5;
                }
                else 
                {
               
                    //Adjust to print all of the other reference IDs
                    for(int x = startingPoint; x <= Claim.Field(28).count; x++)
                    {
                        if ((string) Claim.Value(28,x) != "G2" && Claim.Value(28,x).StringValue != "N5"
                            && Claim.Value(28,x).StringValue != "1G") {
                            // we need to print these
                            count = count + 1;
                            PrintHeaderIfNecessary(mTop);
                            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(28,x).StringValue),
                                LabelFont, PaintBrush, 8 + ((count + 1) % 2) * 100, mImageHeight);
                            oPrinter.DrawString(Claim.Value(29,x).StringValue, DataFont, BlackBrush, 65 + ((count + 1) % 2) * 100, mImageHeight);
                            if((count + 1) % 2 == 1) AddISegment.mImageHeight += 5;
                        }
                    }

                    if ((count + 1) % 2 == 0 && count > 0) AddISegment.mImageHeight += 5;

                }// end- else

            }//end-if
            // The taxonomy row appears here only when field 17 is "BI"; PayToProvider handles
            // "PT".
            if (Claim.Value(17,1).StringValue == "BI")
            {
                PrintHeaderIfNecessary(mTop);
                oPrinter.DrawString("Billing Provider's Taxonomy Code", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(Claim.Value(17,3).StringValue, DataFont, BlackBrush, 60, mImageHeight);
                AddISegment.mImageHeight += 5;
            }

            
            bool foundComms = false; 

            // Contacts print after the full block, when there are several, or when the single one
            // is not "TE". A lone telephone entry is therefore left out.
            int numOfCommsSegments = Claim.Field(31).count;

            if(no33morePrnted) { // print the contacts.
                foundComms = true;
            } else {
                if(numOfCommsSegments == 1) {
                    if(Claim.Value(31,1).StringValue != "TE") {
                        foundComms = true;
                    }
                } else if(numOfCommsSegments > 1) {
                    foundComms = true;
                }
            }

            if (foundComms == true)
            {
                // Need to print the communication segments
                PrintHeaderIfNecessary(mTop);
                int x;
                // x is declared outside the loop so its final value, the count plus 1, can show
                // whether the last row was half full.
                for(x = 1; x <= numOfCommsSegments; x++)
                {
                    string commText = "";
                    switch(Claim.Value(31,x).StringValue)
                    {
                        case "EX":
                        {
                            commText = "Telephone Extension: ";
                            break;
                        }

                        case "EM":
                        {
                            commText = "Electronic Mail: ";
                            break;
                        }

                        case "FX":
                        {
                            commText = "Facsimile: ";
                            break;
                        }

                        case "TE":
                        {
                            commText = "Telephone: ";
                            break;
                        }
                    }

                    // Entries alternate columns by (x - 1) % 2. An unlisted qualifier gets an
                    // empty label, while its number is still formatted by StringFunc.Phone.
                    oPrinter.DrawString(commText, LabelFont, PaintBrush, 8 + ((x - 1) % 2) * 100, mImageHeight);
                    oPrinter.DrawString(  StringFunc.Phone(Claim.Value(32,x).StringValue), DataFont, BlackBrush, 65 + ((x - 1) % 2) * 100,  mImageHeight);
                    if(x % 2 == 0)  AddISegment.mImageHeight += 5;
                }

                // After 3 contacts x is 4, so the half row gets its 5; after 2, x is 3 and the row
                // was already closed.
                if((x % 2 == 0)) AddISegment.mImageHeight += 5;

            }

            if (AddISegment.mImageHeight > mTop)
            {
                // The box starts below the header. It skips 15 when a 10-unit gap and a 5-unit
                // header came first, and 5 when the section began at the page top without a gap.
                oPrinter.DrawRectangle(DrawPen, 5, mTop + (mTop > 10 ? 15 : 5), 195, AddISegment.mImageHeight - mTop - (mTop > 10 ? 15 : 5));
            }

            return true;
        }//end-_Paint

        public void PrintHeaderIfNecessary(int mTopHeight) 
        {
            // Prints only while the cursor still equals mTopHeight, that is, before this section
            // has drawn anything, so callers may invoke it before every item.
            if (AddISegment.mImageHeight != mTopHeight) return;

            if(mImageHeight > 10)
            {
                mImageHeight += 10;
            }
            oPrinter.DrawString( this._providerName, HeaderFont, BlackBrush, 8, mImageHeight); 
            AddISegment.mImageHeight += 5;
        }
    }
    #endregion billing provider

    #region pay to provider
    public class PayToProvider : AddISegment
    {
        public PayToProvider(AddIform frm) : base(frm){} 

        public override bool _Paint()
        {
            // With no city in field 42 there is no pay-to or remittance block.
            if(string.IsNullOrEmpty(Claim.Value(42, 1).StringValue)) return true;
        
            // The gap is added before the fit check; if a break follows, the cursor is reset to 10
            // anyway.
            if(mImageHeight > 10)
            {
                mImageHeight += 10;
            }

            int sizeNeeded = 25;

            // count * 2 / 2 * 5 equals count * 5 in integer arithmetic, so 3 reference IDs reserve
            // 25 + 15 = 40.
            sizeNeeded += Claim.Value(45,1).count * 2 / 2 * 5;

            if(CheckForNewPage(sizeNeeded)) return false;

            int top;
            // Without a name in field 35 the block is titled "Remittance Address" and has no name
            // row; with one it is titled "Pay To Provider" and the name row follows.
            if(string.IsNullOrEmpty(Claim.Value(35, 1).StringValue))
            {
                oPrinter.DrawString("Remittance Address", HeaderFont, BlackBrush, 8, mImageHeight);
                AddISegment.mImageHeight += 5;
                top = AddISegment.mImageHeight;
            }
            else
            {

                oPrinter.DrawString("Pay To Provider", HeaderFont, BlackBrush, 8, mImageHeight);
                AddISegment.mImageHeight += 5;
                top = mImageHeight;

                oPrinter.DrawString("Name:", LabelFont , PaintBrush, 8, mImageHeight);
                // Each label needs the parts before it, so "Middle:" appears only with both first
                // and middle names. The values below are drawn in every case.
                if(!string.IsNullOrEmpty(Claim.Value(36, 1).StringValue))
                {       
                    oPrinter.DrawString("First:", LabelFont , PaintBrush, 60, mImageHeight);
                    if(!string.IsNullOrEmpty(Claim.Value(37, 1).StringValue)) 
                    {
                        oPrinter.DrawString("Middle:", LabelFont , PaintBrush, 120, mImageHeight);
                        if(!string.IsNullOrEmpty(Claim.Value(38, 1).StringValue))
                        {
                        oPrinter.DrawString("Suffix:", LabelFont , PaintBrush, 180, mImageHeight);
                        }
                    }
                }
                oPrinter.DrawString(Claim.Value(35, 1).StringValue, DataFont, BlackBrush, 25, mImageHeight);
                oPrinter.DrawString(Claim.Value(36, 1).StringValue, DataFont, BlackBrush, 80, mImageHeight);
                oPrinter.DrawString(Claim.Value(37, 1).StringValue, DataFont, BlackBrush, 140, mImageHeight);
                oPrinter.DrawString(Claim.Value(38, 1).StringValue, DataFont, BlackBrush, 190, mImageHeight);
                AddISegment.mImageHeight += 5;

            }
            oPrinter.DrawString("Address:", LabelFont, PaintBrush, 8, mImageHeight);
            // Subvalue-separated address parts are joined with spaces onto one row.
            oPrinter.DrawString(Claim.Value(41,1).StringValue.Replace(Unidata.SVM," "), DataFont, BlackBrush, 25, mImageHeight);

            AddISegment.mImageHeight += 5;
            oPrinter.DrawString("City:", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("State", LabelFont, PaintBrush, 70, mImageHeight);
            oPrinter.DrawString("Zip", LabelFont, PaintBrush, 110, mImageHeight);
            oPrinter.DrawString(Claim.Value(42,1).StringValue, DataFont, BlackBrush, 25, mImageHeight);
            oPrinter.DrawString(Claim.Value(43,1).StringValue, DataFont, BlackBrush, 80, mImageHeight);
            oPrinter.DrawString(Claim.Value(44,1).StringValue, DataFont, BlackBrush, 120, mImageHeight);

            AddISegment.mImageHeight += 5;

            if(!string.IsNullOrEmpty(Claim.Value(40,1).StringValue))
            {
                oPrinter.DrawString(Dictionaries.IDCode[Claim.Value(39, 1).StringValue], LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(Claim.Value(40, 1).StringValue, DataFont, BlackBrush, 70, mImageHeight);
                AddISegment.mImageHeight += 5;
            }

            // Two columns again: the cursor drops after each right-hand entry and after the last
            // one, so 3 IDs take two rows and 2 IDs one.
            for(int x = 1; x <= Claim.Value(45, 1).count; x++)
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(45,1,x).StringValue),
                    LabelFont, PaintBrush, 8 + ((x + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(46,1,x).StringValue, DataFont, BlackBrush, 65 + ((x + 1) % 2) * 100, mImageHeight);
                if(((x + 1) % 2 == 1) || (x == Claim.Value(45, 1).count)) AddISegment.mImageHeight += 5;
            }

            // "PT" in field 17 shows the taxonomy code here, under the same label BillingProvider
            // uses.
            if (Claim.Value(17,1).StringValue == "PT")
            {
                oPrinter.DrawString("Billing Provider's Taxonomy Code", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(Claim.Value(17,3).StringValue, DataFont, BlackBrush, 60, mImageHeight);
                AddISegment.mImageHeight += 5;
            }

            // The box starts at top, below the title.
            if (AddISegment.mImageHeight > top)
            {
                oPrinter.DrawRectangle(DrawPen, 5, top, 195, AddISegment.mImageHeight - top);
            }


            return true;

        }//end-_Paint
    }//end-PayToProvider class
    #endregion pay to provider

}// end-namespace HIPAAPrinter.kernel837
