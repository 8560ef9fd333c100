/*
 * Prints one claim status request record (a DynamicArray) as a form laid out on a vertical cursor,
 * _segmentHeight, which each painter draws at and then moves down. Each page, Print_ClaimRequest
 * paints the header and index, then the payer/receiver, provider, subscriber/patient and claim
 * boxes, then the claim lines. When the lines do not fit, the line index is kept in
 * _currentPosition and mClaimsNewPage is set. The next page then skips the fixed sections and
 * resumes the lines at that index. PrintPage returns true once the record is finished, and the
 * PrintPage event handler turns that into HasMorePages.
 */
using System;


using DynamicArrayNamespace;


using HIPAAPrinter.kernel837;
using HIPAAUtilities;
using SixLabors.Fonts;

namespace HIPAAPrinter.kernelCS
{
    public class PrintForm276 : PrintFormCS
    {
        /// <summary>
        /// True while a page overflowed inside the line list; PaintPayerAndReceiver, PaintProvider,
        /// PaintPatient and PaintClaim return at once while it is set, so a continuation page
        /// carries only the header, index and remaining lines. PaintLineRequest also omits its
        /// section title then.
        /// </summary>
        private bool mClaimsNewPage;

        public PrintForm276(string shortFileName, PrintColor printColor, Font headerFont, Font labelFont, Font dataFont, Font Arial16Font, float CharWidth = 1.68F, float DrawPenWidth = 2.0F) : base(shortFileName, printColor, headerFont, labelFont, dataFont, Arial16Font, CharWidth, DrawPenWidth)
        {
        }
        /// <summary>
        /// Same as the other constructor but forwards an empty string as the short file name to the
        /// base class.
        /// </summary>
        public PrintForm276(PrintColor printColor, Font headerFont, Font labelFont, Font dataFont, Font Arial16Font, float CharWidth = 1.68F, float DrawPenWidth = 2.0F) : base("", printColor, headerFont, labelFont, dataFont, Arial16Font, CharWidth, DrawPenWidth)
        {
        }

        /// <summary>
        /// Exposes the record held by the base class; this form reads no other record.
        /// </summary>
        public override DynamicArray CurrentRecord
        {
            get
            {
                return base._record;
            }
        }

        public override void BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.BeginPrint();
        }

        public override void EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.EndPrint();
        }

        public override void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // PrintPage() returns true when the record is finished, so the negation asks the print
            // system for another page only while line items remain.
            e.HasMorePages = !this.PrintPage();
        }
        public override void BeginPrint()
        {
            //Do nothing for this print form
        }
        public override bool PrintPage()
        {
            return this.Print_ClaimRequest();
        }
        public override void EndPrint()
        {
            //Do nothing for this print form
        }
        /// <summary>
        /// Returns true when every line item has been printed, false when another page is needed;
        /// PaintHeader and PaintIndex run on every page, including continuation pages.
        /// </summary>
        protected bool Print_ClaimRequest()
        {
            try
            {
                this.Initialize();

                this.PaintHeader(this._record, this._shortFileName, false, false);
                this.PaintIndex(false, false);

                this.PaintPayerAndReceiver(this._record);
                this.PaintProvider(this._record);
                this.PaintPatient(this._record);
                this.PaintClaim(this._record);
                // On overflow the flag makes the next call skip the fixed sections, and MaxPage
                // grows by one per extra page so page counts stay in step with the pages produced.
                if (this.PaintLineRequest(this._record) == false)
                {
                    this.mClaimsNewPage = true;
                    this.MaxPage = this.MaxPage + 1;
                    return false;
                }
                else
                {
                    this.mClaimsNewPage = false;
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception ends the print job (true means no more pages) and resets the line
                // cursor and flag, so a later print of a record starts from the first line.
                this._currentId = 1;
                this.mClaimsNewPage = false;
                this._currentPosition = 1;
                return true;
            }
        }
        /// <summary>
        /// Draws one row inside a grey band with the provider name built from values 4, 5, 7 and 3
        /// of field 30, then the identifier. Trim removes the separating spaces when leading or
        /// trailing parts are empty.
        /// </summary>
        protected void PaintProvider(DynamicArray claimItem)
        {
            if (this.mClaimsNewPage)
            {
                return;
            }

            // The band starts 2 units above the text baseline and is 6 units tall, so it covers
            // the single 8-unit row drawn below.
            this.DrawGreyRectangle(this._segmentHeight - 2f, 6f);

            this.oPrinter.DrawString("Provider Name:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
            string stemp = claimItem.Value(30, 4).StringValue + " " + claimItem.Value(30, 5).StringValue + " " + claimItem.Value(30, 7).StringValue + " " + claimItem.Value(30, 3).StringValue;
            stemp = stemp.Trim();

            this.oPrinter.DrawString(stemp, base._dataFont, PrintForms.BlackBrush, 37f, this._segmentHeight);

            string refLabel;

            // The appended colon doubles as an emptiness test: when the lookup of the qualifier in
            // value 8 yields an empty string, the label is just ":" and the identifier pair is
            // skipped.
            refLabel = DictionaryCS.GetIDCode(claimItem.Value(30, 8).StringValue) + ":";
            if (refLabel != ":")
            {
                this.oPrinter.DrawString(refLabel, base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
                // The data x position comes from DefineRefPosition, given the label, the label x
                // (110) and the default data x (130).
                this.oPrinter.DrawString(claimItem.Value(30, 9).StringValue, base._dataFont, PrintForms.BlackBrush, DefineRefPosition(refLabel, 110, 130), this._segmentHeight);
            }

            this._segmentHeight += 8;
        }
        /// <summary>
        /// Builds a bordered box: a payer/receiver name row, an identifier row, and, when field 15
        /// or 16 holds data, two contact rows. Failures are swallowed, so on an error the box
        /// border may not be drawn while _segmentHeight keeps whatever advance was already made.
        /// </summary>
        protected void PaintPayerAndReceiver(DynamicArray claimItem)
        {
            if (this.mClaimsNewPage)
            {
                return;
            }

            try
            {
                // The border's top is taken before the one-unit nudge, so the first text row sits
                // one unit inside the box.
                float top = this._segmentHeight;
                this._segmentHeight++;
                this.oPrinter.DrawString("Payer:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
                this.oPrinter.DrawString(claimItem.Value(20, 2).StringValue, base._dataFont, PrintForms.BlackBrush, 23f, this._segmentHeight);

                this.oPrinter.DrawString("Receiver:", base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
                string stemp = claimItem.Value(25, 4).StringValue + " " + claimItem.Value(25, 5).StringValue + " " + claimItem.Value(25, 7).StringValue + " " + claimItem.Value(25, 3).StringValue;
                stemp = stemp.Trim();
                this.oPrinter.DrawString(stemp, base._dataFont, PrintForms.BlackBrush, 130f, this._segmentHeight);

                this._segmentHeight += 5;

                string refLabel;

                refLabel = DictionaryCS.GetIDCode(claimItem.Value(20, 3).StringValue) + ":";
                if (refLabel != ":") //info exist
                {
                    this.oPrinter.DrawString(refLabel, base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
                    this.oPrinter.DrawString(claimItem.Value(20, 4).StringValue, base._dataFont, PrintForms.BlackBrush, DefineRefPosition(refLabel, 10, 23), this._segmentHeight);
                }
                refLabel = DictionaryCS.GetIDCode(claimItem.Value(25, 8).StringValue) + ":";
                if (refLabel != ":") //info exist
                {
                    this.oPrinter.DrawString(refLabel, base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
                    this.oPrinter.DrawString(claimItem.Value(25, 9).StringValue, base._dataFont, PrintForms.BlackBrush, DefineRefPosition(refLabel, 110, 130), this._segmentHeight);
                }
                this._segmentHeight += 5;

                // Field 16 holds contact qualifiers and field 17 the matching numbers at the same
                // value positions; each Locate returns the position pos used to read value 17.
                if (claimItem.Field(15).StringValue != "" || claimItem.Field(16).StringValue != "")
                {
                    int pos;
                    this.oPrinter.DrawString("Payer Contact:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
                    this.oPrinter.DrawString(claimItem.Field(15).StringValue, base._dataFont, PrintForms.BlackBrush, 32f, this._segmentHeight);
                    if (claimItem.Field(16).Locate("ED", out pos, "AL"))
                    {
                        this.oPrinter.DrawString("EDI Access No:", base._labelFont, this.PaintBrush, 130f, this._segmentHeight);
                        this.oPrinter.DrawString(claimItem.Value(17, pos).StringValue, base._dataFont, PrintForms.BlackBrush, 155f, this._segmentHeight);
                    }
                    this._segmentHeight += 5;
                    string phone = "";
                    if (claimItem.Field(16).Locate("TE", out pos, "AL"))
                    {
                        // Tel row: a found TE number is formatted by StringFunc.Phone; an EX value
                        // is appended even without TE, giving for example " Ext. 123" alone.
                        phone = StringFunc.Phone(claimItem.Value(17, pos).StringValue);
                    }
                    if (claimItem.Field(16).Locate("EX", out pos, "AL"))
                    {
                        phone = phone + " Ext. " + claimItem.Value(17, pos).StringValue;
                    }
                    this.oPrinter.DrawString("Tel:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
                    if (phone != "")
                    {
                        this.oPrinter.DrawString(phone, base._dataFont, PrintForms.BlackBrush, 17f, this._segmentHeight);
                    }
                    // phone is cleared so a telephone number is never printed in the Fax slot when
                    // no FX qualifier exists.
                    phone = "";
                    if (claimItem.Field(16).Locate("FX", out pos, "AL"))
                    {
                        phone = StringFunc.Phone(claimItem.Value(17, pos).StringValue);
                    }
                    this.oPrinter.DrawString("Fax:", base._labelFont, this.PaintBrush, 60f, this._segmentHeight);
                    if (phone != "")
                    {
                        this.oPrinter.DrawString(phone, base._dataFont, PrintForms.BlackBrush, 70f, this._segmentHeight);
                    }
                    this.oPrinter.DrawString("Email:", base._labelFont, this.PaintBrush, 100f, this._segmentHeight);
                    if (claimItem.Field(16).Locate("EM", out pos, "AL"))
                    {
                        this.oPrinter.DrawString(claimItem.Value(17, pos).StringValue, base._dataFont, PrintForms.BlackBrush, 132f, this._segmentHeight);
                    }
                    this._segmentHeight += 5;
                }

                // Border spans x 8 to 208 and from the saved top to the current cursor, so its
                // height follows how many rows were actually printed.
                this.oPrinter.DrawRectangle(this.DrawPen, 8f, top, 200f, this._segmentHeight - top);
                this._segmentHeight += 3;
            }
            catch (Exception)
            {
                //can not print some info skip it
            }
        }

        /// <summary>
        /// Subscriber block from fields 43 to 59, then a patient block only when field 75 (the
        /// patient last name slot of the name concatenation) is non-empty. Name parts are joined as
        /// values 44, 45, 46 then 43 (or 76, 77, 78 then 75).
        /// </summary>
        protected void PaintPatient(DynamicArray claimItem)
        {
            if (this.mClaimsNewPage)
            {
                return;
            }

            // The border top is one unit above the first row, matching the one-unit inset the
            // payer box gets by moving the cursor.
            float top = this._segmentHeight - 1f;

            this.oPrinter.DrawString("Subscriber Name:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
            string stemp = claimItem.Field(44).StringValue + " " + claimItem.Field(45).StringValue + " " + claimItem.Field(46).StringValue + " " + claimItem.Field(43).StringValue;
            stemp = stemp.Trim();

            this.oPrinter.DrawString(stemp, base._dataFont, PrintForms.BlackBrush, 42f, this._segmentHeight);

            string refLabel;

            refLabel = DictionaryCS.GetIDCode(claimItem.Field(47).StringValue) + ":";
            if (refLabel != ":")
            {
                this.oPrinter.DrawString(refLabel, base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
                this.oPrinter.DrawString(claimItem.Field(48).StringValue, base._dataFont, PrintForms.BlackBrush, DefineRefPosition(refLabel, 110, 130), this._segmentHeight);
            }
            this._segmentHeight += 5;

            this.oPrinter.DrawString("Subscriber DOB:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
            // Oconv with the D4/ code converts the stored date in field 58 for display; the same
            // call is used for the patient date in field 90.
            this.oPrinter.DrawString(claimItem.Oconv("D4/", 58), base._dataFont, PrintForms.BlackBrush, 42f, this._segmentHeight);

            this.oPrinter.DrawString("Subscriber Sex:", base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
            this.oPrinter.DrawString(DictionaryCS.GetGenderCode(claimItem.Field(59).StringValue), base._dataFont, PrintForms.BlackBrush, 145f, this._segmentHeight);

            this._segmentHeight += 5;

            if (claimItem.Field(75).StringValue != "")
            {
                this.oPrinter.DrawString("Patient Name:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
                stemp = claimItem.Field(76).StringValue + " " + claimItem.Field(77).StringValue + " " + claimItem.Field(78).StringValue + " " + claimItem.Field(75).StringValue;
                stemp = stemp.Trim();
                this.oPrinter.DrawString(stemp, base._dataFont, PrintForms.BlackBrush, 42f, this._segmentHeight);

                refLabel = DictionaryCS.GetIDCode(claimItem.Field(79).StringValue) + ":";
                if (refLabel != ":")
                {
                    this.oPrinter.DrawString(refLabel, base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
                    this.oPrinter.DrawString(claimItem.Field(80).StringValue, base._dataFont, PrintForms.BlackBrush, DefineRefPosition(refLabel, 110, 130), this._segmentHeight);
                }

                this._segmentHeight += 5;

                this.oPrinter.DrawString("Patient DOB:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
                this.oPrinter.DrawString(claimItem.Oconv("D4/", 90), base._dataFont, PrintForms.BlackBrush, 42f, this._segmentHeight);

                this.oPrinter.DrawString("Patient Sex:", base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
                this.oPrinter.DrawString(DictionaryCS.GetGenderCode(claimItem.Field(91).StringValue), base._dataFont, PrintForms.BlackBrush, 145f, this._segmentHeight);
                this._segmentHeight += 5;
            }

            this.oPrinter.DrawRectangle(this.DrawPen, 8f, top, 200f, this._segmentHeight - top);

            this._segmentHeight += 3;
        }
        /// <summary>
        /// Claim box: trace number, then references laid out two per row, then an optional service
        /// date and charges row.
        /// </summary>
        protected void PaintClaim(DynamicArray claimItem)
        {
            if (this.mClaimsNewPage)
            {
                return;
            }

            float top = this._segmentHeight - 1f;

            this.oPrinter.DrawString("Trace Number:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);
            this.oPrinter.DrawString(claimItem.Field(40).StringValue, base._dataFont, PrintForms.BlackBrush, 40f, this._segmentHeight);

            string refLabel;

            //Other reference information

            if (claimItem.Field(38).StringValue != "") //some more references
            {
                // Field 38 holds reference qualifiers and field 39 the matching values by
                // position. column alternates 0,1: i=1 starts a new row at x 10, i=2 shares it at
                // x 110, i=3 starts another row; so three references take two rows below the trace
                // number.
                for (int i = 1; i <= claimItem.Field(38).count; i++)
                {
                    int column = (i - 1) % 2;
                    if (column == 0) //every other line
                    {
                        this._segmentHeight += 5;
                    }
                    refLabel = DictionaryCS.GetREFcode(claimItem.Value(38, i).StringValue) + ":";

                    this.oPrinter.DrawString(refLabel, base._labelFont, this.PaintBrush, 10 + column * 100, this._segmentHeight);
                    this.oPrinter.DrawString(claimItem.Value(39, i).StringValue, base._dataFont, PrintForms.BlackBrush, DefineRefPosition(refLabel, 10 + column * 100, 40 + column * 100), this._segmentHeight);

                }
            }
            // Closes the last reference row or, when there are none, the trace number row.
            this._segmentHeight += 5;
            // The row appears when either a start date (63) or charges (65) exist; the end date in
            // 64 is appended as a range only when present.
            if (claimItem.Field(63).StringValue != "" || claimItem.Field(65).StringValue != "")
            {
                this.oPrinter.DrawString("Service Date:", base._labelFont, this.PaintBrush, 10f, this._segmentHeight);

                string sdate = claimItem.Oconv("D4/", 63);
                if (claimItem.Field(64).StringValue != "")
                {
                    sdate = sdate + " - " + claimItem.Oconv("D4/", 64);
                }
                this.oPrinter.DrawString(sdate, base._dataFont, PrintForms.BlackBrush, 40f, this._segmentHeight);

                this.oPrinter.DrawString("Submitted Charges:", base._labelFont, this.PaintBrush, 110f, this._segmentHeight);
                this.oPrinter.DrawString(claimItem.Oconv("MR2", 65), base._dataFont, PrintForms.BlackBrush, 152f, this._segmentHeight);

                this._segmentHeight += 5;
            }

            this.oPrinter.DrawRectangle(this.DrawPen, 8f, top, 200f, this._segmentHeight - top);
            this._segmentHeight += 5;
        }

        //Print the line request for payer
        protected bool PaintLineRequest(DynamicArray claimItem)
        {
            if (claimItem.Field(66).count == 0)
            {
                return true;
            }

            // The title is printed only on the first page of the record, not on continuation
            // pages.
            if (this.mClaimsNewPage == false)
            {
                this.oPrinter.DrawString("Claim Line Information", base._headerFont, PrintForms.BlackBrush, 8f, this._segmentHeight);
                this._segmentHeight += 5;
            }

            float top;
            string stemp;
            for (int i = this._currentPosition; i <= claimItem.Field(66).count; i++)  //for line item
            {
                // Each line is checked before drawing with the value 12, which covers the two
                // 6-unit rows a line can take, so a line is never split across pages.
                if (this.CheckForNewPage(12))
                {
                    this._currentPosition = i;
                    return false;
                }
                top = this._segmentHeight;
                this._segmentHeight++;
                //Line number
                this.oPrinter.DrawString(i.ToString(), base._dataFont, PrintForms.BlackBrush, 8f, this._segmentHeight);

                //Procedure code
                this.oPrinter.DrawString("Proc.:", base._labelFont, this.PaintBrush, 14f, this._segmentHeight);
                // Subvalue marks inside a procedure code are shown as colons, so a composite code
                // prints on one line.
                this.oPrinter.DrawString(claimItem.Value(66, i).StringValue.Replace(Unidata.SVM, ":"), base._dataFont, PrintForms.BlackBrush, 23f, this._segmentHeight);

                // The four cells on the first row start at x 13, 62, 111 and 160 with widths 49,
                // 49, 49 and 48, so together they run from 13 to 208 like the outer border.
                this.oPrinter.DrawRectangle(this.DrawPen, 13f, this._segmentHeight - 1f, 49f, 6f);

                //Amount Charge

                this.oPrinter.DrawString("Charge:", base._labelFont, this.PaintBrush, 63f, this._segmentHeight);
                // The line charge in field 67 goes through Oconv with the MR2 code and then
                // StringFunc.FormatC before printing.
                this.oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", 67, i).ToString()), base._dataFont, PrintForms.BlackBrush, 78f, this._segmentHeight);

                this.oPrinter.DrawRectangle(this.DrawPen, 62f, this._segmentHeight - 1f, 49f, 6f);

                //Revenue Code

                this.oPrinter.DrawString("Rev Code:", base._labelFont, this.PaintBrush, 112f, this._segmentHeight);
                this.oPrinter.DrawString(claimItem.Value(68, i).StringValue, base._dataFont, PrintForms.BlackBrush, 130f, this._segmentHeight);

                this.oPrinter.DrawRectangle(this.DrawPen, 111f, this._segmentHeight - 1f, 49f, 6f);

                //units

                this.oPrinter.DrawString("Units:", base._labelFont, this.PaintBrush, 161f, this._segmentHeight);
                this.oPrinter.DrawString(claimItem.Value(69, i).StringValue, base._dataFont, PrintForms.BlackBrush, 177f, this._segmentHeight);

                this.oPrinter.DrawRectangle(this.DrawPen, 160f, this._segmentHeight - 1f, 48f, 6f);
                this._segmentHeight += 6;

                // The second row is drawn only when a control number (70) or line start date (71)
                // exists; the box drawn at 393 spans the full width over both cells.
                if (claimItem.Value(70, i).StringValue != "" || claimItem.Value(71, i).StringValue != "")
                {
                    this.oPrinter.DrawString("Provider's Line Item Control No:", base._labelFont, this.PaintBrush, 14f, this._segmentHeight);
                    this.oPrinter.DrawString(claimItem.Value(70, i).StringValue, base._dataFont, PrintForms.BlackBrush, 63f, this._segmentHeight);

                    this.oPrinter.DrawRectangle(this.DrawPen, 13f, this._segmentHeight - 1f, 113f, 6f);

                    this.oPrinter.DrawString("Line Service Date:", base._labelFont, this.PaintBrush, 127f, this._segmentHeight);

                    stemp = claimItem.Oconv("D4/", 71, i);
                    if (claimItem.Value(72, i).StringValue != "")
                    {
                        stemp = stemp + " - " + claimItem.Oconv("D4/", 72, i);
                    }
                    this.oPrinter.DrawString(stemp, base._dataFont, PrintForms.BlackBrush, 157f, this._segmentHeight);
                    this.oPrinter.DrawRectangle(this.DrawPen, 13f, this._segmentHeight - 1f, 195f, 6f);
                    this._segmentHeight += 6;
                }
                // Trace for a one-row line starting at top t: text at t+1, row end at t+7, minus
                // one gives t+6, so the borders are 6 high; with the second row they end at t+12.
                // The 0.5 gap afterwards separates consecutive lines.
                this._segmentHeight--;

                this.oPrinter.DrawRectangle(this.DrawPen, 13f, top, 195f, this._segmentHeight - top);
                this.oPrinter.DrawRectangle(this.DrawPen, 8f, top, 200f, this._segmentHeight - top);
                this._segmentHeight += 0.5f;
            }

            // Reached only when every line fit: adds space below the section and rewinds the line
            // cursor for the next record.
            this._segmentHeight += 3;
            this._currentPosition = 1;
            return true;
        }

        /// <summary>
        /// Both graphics setters are empty overrides; drawing goes through oPrinter instead.
        /// </summary>
        public override void SetGraphics(PdfSharp.Drawing.XGraphics gr)
        {
            //Not used by this class
        }
        public override void SetGraphics(System.Drawing.Graphics gr)
        {
            //Not used by this class
        }
    }
}
