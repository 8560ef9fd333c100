/*
 * Lays out claim status responses page by page. Each PrintPage call draws as much of one record as
 * fits and returns true only when printing is finished, so the print loop keeps asking for pages
 * while HasMorePages is true. A record is drawn as a page header and index, then the blocks listed
 * in headerSegments (payer, receiver, provider response, patient, claim) in order, and then the
 * service line section. Blocks that check for room return false when it runs out, and the fields
 * _headerSegmentsPrinted, _headerIsPrinted, _lineHeaderIsPrinted, _stcPos and _currentPosition let
 * the next page continue at the same block, status or line. _segmentHeight is the vertical cursor
 * that the painters draw at and advance, and BeginPrint must run first because it builds
 * headerSegments and resets this state.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using HIPAAPrinter.kernel837;
using HIPAAUtilities;
using HIPAAUtilities.Print;
using SixLabors.Fonts;
using Font = SixLabors.Fonts.Font;

namespace HIPAAPrinter.kernelCS
{
    /// <summary>
    /// Overrides both the PrintDocument event-handler forms and the parameterless forms of
    /// BeginPrint, PrintPage and EndPrint, so it can be driven by a PrintDocument or by a caller
    /// that invokes the parameterless methods directly.
    /// </summary>
    public class PrintForm277 : PrintFormCS
    {
        /// <summary>
        /// Set true when a page stopped inside the service line section, and false once a record's
        /// line section completes; it is public so callers can read it between pages.
        /// </summary>
        public bool mClaimsNewPage;
        /// <summary>
        /// Whether the page header and index of the current record have been drawn. It stays true
        /// across pages while the record is unfinished, so continuation pages skip PaintHeader and
        /// PaintIndex.
        /// </summary>
        private bool _claimStatusHeaderPrinted;
        /// <summary>
        /// Ordered painters for the record's top blocks. BeginPrint builds the list, and it is null
        /// until then.
        /// </summary>
        private List<PrintSegment> headerSegments;
        /// <summary>
        /// Index into headerSegments of the block to draw next. It is kept across pages so finished
        /// blocks are not redrawn, and it is reset to 0 whenever a new record's header is drawn.
        /// </summary>
        private int _headerSegmentsPrinted;
        /// <summary>
        /// Shared by the receiver, provider response, claim and line sections. It becomes true once
        /// a section's heading part is drawn, so a section resumed on a new page draws only its
        /// remaining statuses or lines; each section clears it when it finishes.
        /// </summary>
        private bool _headerIsPrinted;
        /// <summary>
        /// True once the summary rows of the current service line are drawn, so a page break inside
        /// that line's statuses does not redraw them on the next page.
        /// </summary>
        private bool _lineHeaderIsPrinted;
        /// <summary>
        /// Recomputed on every page from field 13 of the record. It selects alternate labels and
        /// extra rows, such as Patient versus Subscriber, the Action column and the totals rows.
        /// </summary>
        private bool _isCA;
        /// <summary>
        /// One-based resume index shared by PaintSTC, PaintClaim's status loop and
        /// PaintLineResponse's status loop. Each sets it to the item that did not fit and resets it
        /// to 1 on completion. Sharing works because a page break returns at once and the next page
        /// resumes the same section.
        /// </summary>
        private int _stcPos;
        public PrintForm277(string shortFileName, PrintColor printColor, Font headerFont, Font labelFont, Font dataFont,
           Font Arial16Font, float CharWidth = 1.68f, float DrawPenWidth = 2)
           : base(shortFileName, printColor, headerFont, labelFont, dataFont, Arial16Font, CharWidth, DrawPenWidth)
        {
        }
        /// <summary>
        /// Same as the other constructor, but it gives the base an empty short file name.
        /// </summary>
        public PrintForm277( PrintColor printColor, Font headerFont, Font labelFont, Font dataFont,
           Font Arial16Font, float CharWidth = 1.68f, float DrawPenWidth = 2)
           : base("", printColor, headerFont, labelFont, dataFont, Arial16Font, CharWidth, DrawPenWidth)
        {
        }

        /// <summary>
        /// Returns only the single record held in _record. When printing from _records,
        /// Print_ClaimResponse builds the record locally and does not store it here.
        /// </summary>
        public override DynamicArrayNamespace.DynamicArray CurrentRecord => _record;

        /// <summary>
        /// Event-handler form used by PrintDocument; it delegates to the parameterless version.
        /// </summary>
        public override void BeginPrint(object sender, PrintEventArgs e)
        {
            BeginPrint();
        }

        public override void EndPrint(object sender, PrintEventArgs e)
        {
            EndPrint();
        }

        /// <summary>
        /// A false result from PrintPage means more output remains, so HasMorePages is set to its
        /// negation and the PrintDocument raises another PrintPage event.
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs e)
        {
            e.HasMorePages = PrintPage() ? false : true;
        }
        public override void BeginPrint()
        {
            // ResetVariables comes from the base. The fields below are this class's own resume
            // state and must start fresh for each print job.
            ResetVariables();
            _stcPos = 1;
            _headerIsPrinted = false;
            _claimStatusHeaderPrinted = false;
            // The order here is the order in which the blocks appear on the page.
            // Print_ClaimResponse walks this list by index, so inserting or reordering entries
            // changes both the layout and the point where a resumed page restarts.
            headerSegments = new List<PrintSegment>
            {
                new PrintSegment((claimsItem) => { return PaintPayer(claimsItem); }),
                new PrintSegment((claimsItem) => { return PaintReceiver(claimsItem); }),
                new PrintSegment((claimsItem) => { return PaintProviderResponse(claimsItem); }),
                new PrintSegment((claimsItem) => { return PaintPatient(claimsItem); }),
                new PrintSegment((claimsItem) => { return PaintClaim(claimsItem); })
            };
        }



        /// <summary>
        /// Returns true only after the last record is finished; false asks for another page.
        /// </summary>
        public override bool PrintPage()
        {
            return Print_ClaimResponse();
        }

        public override void EndPrint()
        {
            // Nothing is released here; the resume state is reset by BeginPrint of the next job.
            return;
        }

        public override void SetGraphics(PdfSharp.Drawing.XGraphics gr)
        {
            //Not used by this class
        }
        public override void SetGraphics(System.Drawing.Graphics gr)
        {
            //Not used by this class
        }

        /// <summary>
        /// Draws one page of the current record and returns true when the whole job is done. Every
        /// false return leaves the cursor fields pointing at the work that remains, so the next
        /// call picks up from there.
        /// </summary>
        private bool Print_ClaimResponse()
        {
            try
            {
                // Called at the start of every page, including continuation pages of the same
                // record.
                Initialize();
                // A single _record takes precedence. Otherwise the entry of _records at
                // _currentId, which runs from 1 up to _records.Count, is wrapped in a new
                // DynamicArray on each page.
                DynamicArrayNamespace.DynamicArray claimsItem = _record ?? new DynamicArrayNamespace.DynamicArray(_records[_currentId]);
                _isCA = claimsItem.Field(13).StringValue.Contains("X214");
                // True only on the first page of a record.
                if (!_claimStatusHeaderPrinted)
                {
                    PaintHeader(claimsItem, _shortFileName, true, _isCA);
                    PaintIndex(true, _isCA);
                    _claimStatusHeaderPrinted = true;
                    _headerSegmentsPrinted = 0;
                }
                // The loop has no initializer, so it continues from the block that ran out of
                // space on the previous page. A false result returns before the index advances, so
                // that block is retried on the next page.
                for (; _headerSegmentsPrinted < headerSegments.Count; _headerSegmentsPrinted++)
                {
                    if (headerSegments[_headerSegmentsPrinted].Print(claimsItem) == false)
                    {
                        return false;
                    }
                }
                // Reached only after all header blocks finish. A false result means a page break
                // inside the line section; MaxPage is increased here but not on a break inside the
                // header blocks.
                if (PaintLineResponse(claimsItem) == false)
                {
                    mClaimsNewPage = true;
                    MaxPage = MaxPage + 1;
                    return false;
                }
                // The record is complete. Clearing _claimStatusHeaderPrinted makes the next record
                // start with a fresh page header.
                mClaimsNewPage = false;
                _claimStatusHeaderPrinted = false;
                if (_records != null)
                {
                    // After the last record both cursors are rewound to 1 so a later print starts
                    // from the beginning, and true ends the job. Example with 3 records: pages
                    // move _currentId from 1 to 2, then 2 to 3, and finishing record 3 triggers
                    // the rewind.
                    if (_currentId == _records.Count)
                    {
                        _currentId = 1;
                        _currentPosition = 1;
                        return true;
                    }
                    // Each following record starts on its own page, because false is returned
                    // right after advancing.
                    _currentId++;
                    MaxPage = MaxPage + 1;
                    return false;
                }
                // With only _record set there is one record, so finishing it ends the job.
                return true;
            }
            catch (Exception)
            {
                // Rewinds to the first record before rethrowing, so a retried print does not start
                // partway through the list.
                _currentId = 1;
                throw;
            }

        }
        /// <summary>
        /// Draws the payer box without checking page space and returns true on every path, so it
        /// never causes a page break. Any exception thrown while drawing is swallowed, which leaves
        /// whatever had been drawn so far.
        /// </summary>
        private bool PaintPayer(DynamicArrayNamespace.DynamicArray claimItem)
        {
            try
            {
                // The box spans from this height to the final cursor position, so its rectangle is
                // drawn last, once the block's height is known.
                float StartBlockHeight = _segmentHeight;
                _segmentHeight = _segmentHeight + 1f;
                oPrinter.DrawString("Payer:", _labelFont, PaintBrush, 10, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(20, 2).StringValue, _dataFont, PrintForms.BlackBrush, 23, _segmentHeight);
                // When GetIDCode returns an empty string, TitleText is just a colon and the ID
                // pair is not drawn.
                string TitleText = DictionaryCS.GetIDCode(claimItem.Value(20, 3).StringValue) + ":";
                if (TitleText != ":")
                {
                    oPrinter.DrawString(TitleText, _labelFont, PaintBrush, 110, _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(20, 4).StringValue, _dataFont, PrintForms.BlackBrush, DefineRefPosition(TitleText, 110, 130), _segmentHeight);
                }
                _segmentHeight = _segmentHeight + 5f;
                // The contact section appears when either field 15 or field 16 has content. The
                // Tel, Fax and Email labels then print even when the matching numbers are absent.
                if (claimItem.Field(15).StringValue != "" || claimItem.Field(16).StringValue != "")
                {
                    oPrinter.DrawString("Payer Contact:", _labelFont, PaintBrush, 10, _segmentHeight);
                    oPrinter.DrawString(claimItem.Field(15).StringValue, _dataFont, PrintForms.BlackBrush, 32, _segmentHeight);
                    // Field 16 holds qualifier codes, and the position Locate finds there indexes
                    // the matching value in field 17. The same pairing is used for TE, EX, FX and
                    // EM below.
                    if (claimItem.Field(16).Locate("ED", out int edPos, "AL"))
                    {
                        oPrinter.DrawString("EDI Access No:", _labelFont, PaintBrush, 130, _segmentHeight);
                        oPrinter.DrawString(claimItem.Value(17, edPos).StringValue, _dataFont, PrintForms.BlackBrush, 155, _segmentHeight);
                    }
                    _segmentHeight = _segmentHeight + 5f;
                    string Text = "";
                    if (claimItem.Field(16).Locate("TE", out int alPos, "AL"))
                    {
                        Text = StringFunc.Phone(claimItem.Value(17, alPos).StringValue);
                    }
                    // The extension is appended even when no TE number was found, which gives text
                    // starting with " Ext.".
                    if (claimItem.Field(16).Locate("EX", out alPos, "AL"))
                    {
                        Text = Text + " Ext. " + claimItem.Value(17, alPos).StringValue;
                    }
                    oPrinter.DrawString("Tel:", _labelFont, PaintBrush, 10, _segmentHeight);
                    if (Text != "")
                    {
                        oPrinter.DrawString(Text, _dataFont, PrintForms.BlackBrush, 17, _segmentHeight);
                    }
                    Text = "";
                    if (claimItem.Field(16).Locate("FX", out alPos, "AL"))
                    {
                        Text = StringFunc.Phone(claimItem.Value(17, alPos).StringValue);
                    }
                    oPrinter.DrawString("Fax:", _labelFont, PaintBrush, 60, _segmentHeight);
                    if (Text != "")
                    {
                        oPrinter.DrawString(Text, _dataFont, PrintForms.BlackBrush, 70, _segmentHeight);
                    }
                    oPrinter.DrawString("Email:", _labelFont, PaintBrush, 100, _segmentHeight);
                    if (claimItem.Field(16).Locate("EM", out alPos, "AL"))
                    {
                        oPrinter.DrawString(claimItem.Value(17, alPos).StringValue, _dataFont, PrintForms.BlackBrush, 132, _segmentHeight);
                    }
                    _segmentHeight = _segmentHeight + 5f;
                }
                // These extra rows are drawn only when _isCA is set. The dates in field 22 are
                // formatted by StringFunc.DateFormat with the D8 code.
                if (_isCA)
                {
                    DrawLabel("Transmission Receipt Control ID:", 10);
                    DrawText(claimItem.Field(21).StringValue, 60);
                    _segmentHeight = _segmentHeight + 5f;
                    DrawLabel("Received Date:", 10);
                    DrawText(StringFunc.DateFormat(claimItem.Value(22, 1).StringValue, "D8"), 40);
                    DrawLabel("Process Date:", 110);
                    DrawText(StringFunc.DateFormat(claimItem.Value(22, 2).StringValue, "D8"), 140);
                    _segmentHeight = _segmentHeight + 5f;
                }
                // Every block in this class is framed at x = 8 with width 200, so the boxes line
                // up down the page.
                oPrinter.DrawRectangle(DrawPen, 8, StartBlockHeight, 200, _segmentHeight - StartBlockHeight);
                _segmentHeight = _segmentHeight + 3f;
            }
            catch (Exception)
            {

            }
            return true;
        }

        /// <summary>
        /// Draws the receiver box once and then the status blocks of field 27 through PaintSTC. It
        /// returns false only when PaintSTC runs out of room; in that case the next page skips the
        /// box and resumes the statuses.
        /// </summary>
        private bool PaintReceiver(DynamicArrayNamespace.DynamicArray claimItem)
        {
            try
            {
                // Skipped on a continuation page, where only the remaining statuses of field 27
                // are drawn.
                if (!_headerIsPrinted)
                {
                    float StartBlockHeight = _segmentHeight;
                    _segmentHeight = _segmentHeight + 1f;
                    oPrinter.DrawString("Receiver:", _labelFont, PaintBrush, 10, _segmentHeight);
                    // Name parts 4, 5, 7 and 3 of field 25 are joined with spaces and trimmed, so
                    // missing parts at either end leave no stray spaces there. A missing part in
                    // the middle still leaves a double space.
                    string Text = (claimItem.Value(25, 4).StringValue + " " + claimItem.Value(25, 5).StringValue + " " + claimItem.Value(25, 7).StringValue + " " + claimItem.Value(25, 3).StringValue).Trim();

                    oPrinter.DrawString(Text, _dataFont, PrintForms.BlackBrush, 30, _segmentHeight);
                    string TitleText = DictionaryCS.GetIDCode(claimItem.Value(25, 8).StringValue) + ":";
                    if (TitleText != ":")
                    {
                        oPrinter.DrawString(TitleText, _labelFont, PaintBrush, 110, _segmentHeight);
                        oPrinter.DrawString(claimItem.Value(25, 9).StringValue, _dataFont, PrintForms.BlackBrush, DefineRefPosition(TitleText, 110, 130), _segmentHeight);
                    }
                    _segmentHeight = _segmentHeight + 5f;
                    // PaintTRN draws nothing and does not advance the cursor when field 26 is
                    // empty.
                    PaintTRN(claimItem.Field(26).StringValue);
                    if (_isCA)
                    {
                        if (claimItem.Field(28).StringValue != "")
                        {
                            DrawLabel("Total Accepted Quantity:", 10);
                            DrawText(claimItem.Value(28, 1).StringValue, 50);
                            DrawLabel("Total Rejected Quantity:", 110);
                            DrawText(claimItem.Value(28, 2).StringValue, 150);
                            _segmentHeight = _segmentHeight + 5f;
                        }
                        if (claimItem.Field(29).StringValue != "")
                        {
                            DrawLabel("Total Accepted Amount:", 10);
                            DrawText(StringFunc.FormatC(claimItem.Value(29, 1).StringValue), 50);
                            DrawLabel("Total Rejected Amount:", 110);
                            DrawText(StringFunc.FormatC(claimItem.Value(29, 2).StringValue), 150);
                            _segmentHeight = _segmentHeight + 5f;
                        }

                    }
                    oPrinter.DrawRectangle(DrawPen, 8, StartBlockHeight, 200, _segmentHeight - StartBlockHeight);
                    // Marks the receiver box as done before the statuses are drawn, so a break in
                    // PaintSTC resumes without redrawing it.
                    _headerIsPrinted = true;
                }
                // A false return leaves the try block directly and skips the reset below, so
                // _headerIsPrinted stays true for the next page.
                if (PaintSTC(claimItem, 27) == false)
                {
                    return false;
                }
                _segmentHeight = _segmentHeight + 3f;
            }
            catch (Exception)
            {

            }
            // Reached on success and also after a swallowed exception, so a failure inside this
            // block is treated as completed.
            _headerIsPrinted = false;
            return true;
        }
        /// <summary>
        /// Draws one boxed block for each value of the given field, starting at _stcPos. Each block
        /// holds an effective date, up to three status groups and a message. When CheckForNewPage
        /// reports no room, it saves the index of the block that did not fit and returns false;
        /// after the last block it resets the cursor and returns true.
        /// </summary>
        private bool PaintSTC(DynamicArrayNamespace.DynamicArray claimItem, int fieldIndex)
        {
            int StatusCount = claimItem.Field(fieldIndex).count;
            for (int i = _stcPos; i <= StatusCount; i++)
            {
                int dataCnt = 0;
                // Finds the highest of subvalues 4, 3 and 2 that is non-empty. dataCnt stays 0
                // when all three are empty, and subvalues 2 through dataCnt are then drawn as
                // status groups.
                for (int k = 4; k >= 2; k--)
                {
                    if (claimItem.SubValue(fieldIndex, i, k).StringValue != "")
                    {
                        dataCnt = k;
                        break;
                    }
                }
                // The space needed is 6 plus 13 per status group. For example, dataCnt 3 gives 6 +
                // 2 × 13 = 32, and dataCnt 0 gives 6 − 13 = −7.
                if (CheckForNewPage(6 + (dataCnt - 1) * 13))
                {
                    _stcPos = i;
                    return false;
                }
                float StartBlockHeight = _segmentHeight;
                _segmentHeight = _segmentHeight + 1f;
                oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 10, _segmentHeight);
                // Subvalue 1 of this value is converted for display with the D4/ conversion code.
                oPrinter.DrawString(claimItem.Oconv("D4/", new int[] { fieldIndex, i, 1 }), _dataFont, PrintForms.BlackBrush, 35, _segmentHeight);
                if (_isCA)
                {
                    DrawLabel("Action:", 65);
                    string Text = "";
                    // Uses the same U/WQ mapping as GetActionDesc, read from subvalue 5. Any other
                    // code leaves the action blank.
                    if (claimItem.SubValue(fieldIndex, i, 5).StringValue == "U")
                    { Text = "Reject"; }
                    else if (claimItem.SubValue(fieldIndex, i, 5).StringValue == "WQ")
                    { Text = "Accept"; }
                    DrawText(Text, 77);
                    DrawLabel("Total Submitted Charges:", 130);
                    DrawText(StringFunc.FormatC(claimItem.SubValue(fieldIndex, i, 6).StringValue), 168);
                }
                for (int j = 2; j <= dataCnt; j++)
                {
                    // Parts 1 to 3 of subvalue j are passed to PaintClaimStatus in that order.
                    PaintClaimStatus(claimItem.TextValue(fieldIndex, i, j, 1).StringValue,
                        claimItem.TextValue(fieldIndex, i, j, 2).StringValue, claimItem.TextValue(fieldIndex, i, j, 3).StringValue);
                }
                _segmentHeight = _segmentHeight + 5f;
                // Messages come from subvalue 8. Only field indices 27 and 32 get a message, and
                // those are the only two indices passed to this method in this class.
                if (fieldIndex == 32)
                {
                    PrintMessage(claimItem.SubValue(32, i, 8).StringValue);
                }
                if (fieldIndex == 27)
                {
                    PrintMessage(claimItem.SubValue(27, i, 8).StringValue);
                }
                oPrinter.DrawRectangle(DrawPen, 8, StartBlockHeight, 200, _segmentHeight - StartBlockHeight);
            }
            // Resetting the cursor here lets the next section that uses _stcPos start from its
            // first item.
            _stcPos = 1;
            _headerIsPrinted = false;
            return true;
        }

        /// <summary>
        /// Draws the provider box as one unit, checked against an estimated height, and then the
        /// status blocks of field 32. It returns false either before the box is drawn or when
        /// PaintSTC breaks; in the second case _headerIsPrinted stays true, so only the statuses
        /// resume.
        /// </summary>
        protected bool PaintProviderResponse(DynamicArrayNamespace.DynamicArray claimItem)
        {
            if (!_headerIsPrinted)
            {
                // Lines estimates the block height before drawing: 6 as a base, 5 for a trace row,
                // and under _isCA 5 per pair of references plus 5 for each totals row present.
                // Example: a trace number, 4 references and both totals give 6 + 5 + 10 + 5 + 5 =
                // 31.
                int Lines = 6;
                string TRN = claimItem.Field(31).StringValue;
                if (TRN != "") { Lines = Lines + 5; }
                bool PaintTotal = false;
                bool PaintAccepted = false;
                if (_isCA)
                {
                    int RefCnt = claimItem.Value(33, 1).count / 2;
                    Lines = Lines + (RefCnt * 5);
                    PaintTotal = claimItem.Field(34).StringValue != "";
                    PaintAccepted = claimItem.Field(35).StringValue != "";
                    if (PaintTotal) { Lines = Lines + 5; }
                    if (PaintAccepted) { Lines = Lines + 5; }
                }
                if (CheckForNewPage(Lines))
                {
                    return false;
                }
                // The grey background is sized from the estimate, not from the height actually
                // drawn.
                DrawGreyRectangle(_segmentHeight, Lines);
                _segmentHeight = _segmentHeight + 1f;
                oPrinter.DrawString("Provider Name:", _labelFont, PaintBrush, 10, _segmentHeight);
                string Text = (claimItem.Value(30, 4).StringValue + " " + claimItem.Value(30, 5).StringValue + " " + claimItem.Value(30, 7).StringValue + " " + claimItem.Value(30, 3).StringValue).Trim();
                oPrinter.DrawString(Text, _dataFont, PrintForms.BlackBrush, 37, _segmentHeight);
                string TitleText = DictionaryCS.GetIDCode(claimItem.Value(30, 8).StringValue) + ":";
                if (TitleText != ":")
                {
                    oPrinter.DrawString(TitleText, _labelFont, PaintBrush, 110, _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(30, 9).StringValue, _dataFont, PrintForms.BlackBrush, DefineRefPosition(TitleText, 110, 130), _segmentHeight);
                }
                _segmentHeight = _segmentHeight + 5f;
                // With addLine false the cursor stays on the trace row. Under _isCA the first
                // reference row therefore shares that row; otherwise the else branch below moves
                // past it.
                PaintTRN(TRN, false);
                if (_isCA)
                {
                    int RefCnt = claimItem.Value(33, 1).count;
                    // References are laid out two per row, at x offsets 0 and 100, and every odd
                    // index after the first opens a new row. Example: i = 1 and 2 fill row one,
                    // and i = 3 starts row two at offset 0.
                    for (int i = 1; i <= RefCnt; i++)
                    {
                        if (i > 1 && i % 2 == 1)
                        {
                            _segmentHeight = _segmentHeight + 5;
                        }
                        int SegmentPosition = 100 * ((i - 1) % 2);
                        // The qualifier is subvalue i of value 1 in field 33, and its text is
                        // subvalue i of value 2.
                        DrawLabel(DictionaryCS.GetREFcode(claimItem.SubValue(33, 1, i)) + ":", SegmentPosition + 10);
                        DrawText(claimItem.SubValue(33, 2, i).StringValue, SegmentPosition + 50);
                    }
                    _segmentHeight = _segmentHeight + 5f;
                    if (PaintTotal)
                    {
                        DrawLabel("Total Accepted Quantity:", 10);
                        DrawText(claimItem.Value(34, 1).StringValue, 50);
                        DrawLabel("Total Rejected Quantity:", 110);
                        DrawText(claimItem.Value(34, 2).StringValue, 150);
                        _segmentHeight = _segmentHeight + 5f;
                    }
                    if (PaintAccepted)
                    {
                        DrawLabel("Total Accepted Amount:", 10);
                        DrawText(StringFunc.FormatC(claimItem.Value(35, 1).StringValue), 50);
                        DrawLabel("Total Rejected Amount:", 110);
                        DrawText(StringFunc.FormatC(claimItem.Value(35, 2).StringValue), 150);
                        _segmentHeight = _segmentHeight + 5f;
                    }


                }
                else
                {
                    _segmentHeight = _segmentHeight + 5f;
                }
                // Set only after the whole provider box is drawn, so a break in the PaintSTC call
                // below resumes at the statuses of field 32.
                _headerIsPrinted = true;
            }
            if (PaintSTC(claimItem, 32) == false)
            {
                return false;
            }
            _segmentHeight = _segmentHeight + 5f;
            _headerIsPrinted = false;
            return true;
        }
        /// <summary>
        /// Draws a trace number row. An empty number draws nothing and leaves the cursor unchanged;
        /// with addLine false the caller must advance past the row itself.
        /// </summary>
        private void PaintTRN(string trnNumber, bool addLine = true)
        {
            if (trnNumber == "") { return; }
            oPrinter.DrawString("Trace Number:", _labelFont, PaintBrush, 10, _segmentHeight);
            oPrinter.DrawString(trnNumber, _dataFont, PrintForms.BlackBrush, 37, _segmentHeight);
            if (addLine)
            {
                _segmentHeight = _segmentHeight + 5f;
            }
        }
        /// <summary>
        /// Draws the subscriber and patient box as one unit. It either fits completely or returns
        /// false before drawing anything, and it keeps no resume state.
        /// </summary>
        private bool PaintPatient(DynamicArrayNamespace.DynamicArray claimItem)
        {
            float StartBlockHeight = _segmentHeight - 1f;
            string PatientDOB = claimItem.Oconv("D4/", new int[] { 58 });
            string PatientLastname = claimItem.Field(75).StringValue;
            string ClaimPDOB = claimItem.Oconv("D4/", new int[] { 90 });
            // Height: 8 as a base, 5 for a DOB row, and, when a second name exists, 5 for it plus
            // 5 more for its DOB row. With everything present this gives 8 + 5 + 5 + 5 = 23.
            int Lines = 8 + (PatientDOB != "" ? 5 : 0) + (PatientLastname != "" ? (5 + (ClaimPDOB != "" ? 5 : 0)) : 0);

            if (CheckForNewPage(Lines))
            {
                return false;
            }
            // The first person is labelled Patient under _isCA and Subscriber otherwise. The
            // second name block, from fields 75 to 80, is always labelled Patient.
            string LabelText = _isCA ? "Patient" : "Subscriber";
            oPrinter.DrawString(LabelText + " Name:", _labelFont, PaintBrush, 10, _segmentHeight);
            string Text = (claimItem.Field(44).StringValue + " " + claimItem.Field(45).StringValue + " " + claimItem.Field(46).StringValue + " " + claimItem.Field(43).StringValue).Trim();
            oPrinter.DrawString(Text, _dataFont, PrintForms.BlackBrush, 42, _segmentHeight);
            string TitleText = DictionaryCS.GetIDCode(claimItem.Field(47).StringValue) + ":";
            if (TitleText != ":")
            {
                oPrinter.DrawString(TitleText, _labelFont, PaintBrush, 110, _segmentHeight);
                oPrinter.DrawString(claimItem.Field(48).StringValue, _dataFont, PrintForms.BlackBrush, DefineRefPosition(TitleText, 110, 42), _segmentHeight);
            }
            _segmentHeight = _segmentHeight + 5f;
            // Sex, from field 59, is shown only next to a DOB.
            if (PatientDOB != "")
            {
                oPrinter.DrawString(LabelText + " DOB:", _labelFont, PaintBrush, 10, _segmentHeight);
                oPrinter.DrawString(PatientDOB, _dataFont, PrintForms.BlackBrush, 42, _segmentHeight);
                oPrinter.DrawString(LabelText + " Sex:", _labelFont, PaintBrush, 110, _segmentHeight);
                oPrinter.DrawString(DictionaryCS.GetGenderCode(claimItem.Field(59).StringValue), _dataFont, PrintForms.BlackBrush, 145, _segmentHeight);
                _segmentHeight = _segmentHeight + 5f;
            }
            // The second person's block depends on the last name in field 75. Its DOB row, from
            // fields 90 and 91, is drawn only inside this block.
            if (PatientLastname != "")
            {
                oPrinter.DrawString("Patient Name:", _labelFont, PaintBrush, 10, _segmentHeight);

                Text = (claimItem.Field(76).StringValue + " " + claimItem.Field(77).StringValue + " " + claimItem.Field(78).StringValue + " " + PatientLastname).Trim();
                oPrinter.DrawString(Text, _dataFont, PrintForms.BlackBrush, 42, _segmentHeight);
                TitleText = DictionaryCS.GetIDCode(claimItem.Field(79).StringValue) + ":";
                if (TitleText != ":")
                {
                    oPrinter.DrawString(TitleText, _labelFont, PaintBrush, 110, _segmentHeight);
                    oPrinter.DrawString(claimItem.Field(80).StringValue, _dataFont, PrintForms.BlackBrush, DefineRefPosition(TitleText, 110, 42), _segmentHeight);
                }
                _segmentHeight = _segmentHeight + 5f;

                if (ClaimPDOB != "")
                {
                    oPrinter.DrawString("Patient DOB:", _labelFont, PaintBrush, 10, _segmentHeight);

                    oPrinter.DrawString(ClaimPDOB, _dataFont, PrintForms.BlackBrush, 42, _segmentHeight);
                    oPrinter.DrawString("Patient Sex:", _labelFont, PaintBrush, 110, _segmentHeight);

                    oPrinter.DrawString(DictionaryCS.GetGenderCode(claimItem.Field(91).StringValue), _dataFont, PrintForms.BlackBrush, 145, _segmentHeight);
                    _segmentHeight = _segmentHeight + 5f;
                }
            }
            oPrinter.DrawRectangle(DrawPen, 8, StartBlockHeight, 200, _segmentHeight - StartBlockHeight);
            _segmentHeight = _segmentHeight + 2f;
            return true;
        }
        /// <summary>
        /// Maps the action code to a label: U gives Reject, WQ gives Accept, and anything else,
        /// including an empty code, gives an empty string.
        /// </summary>
        private string GetActionDesc(string code)
        {
            if (code == "U") { return "Reject"; }
            if (code == "WQ") { return "Accept"; }
            return "";
        }
        /// <summary>
        /// Draws the claim box (trace number, references and service date) and then one boxed
        /// status entry per value of field 100. The heading part fits completely or is skipped for
        /// the page. Status entries resume at _stcPos after a break.
        /// </summary>
        private bool PaintClaim(DynamicArrayNamespace.DynamicArray claimItem)
        {
            // Used only when the heading part is drawn below; on a resumed page the status entries
            // frame themselves with their own boxes.
            float StartBlockHeight = _segmentHeight - 1f;
            if (!_headerIsPrinted)
            {
                int RefCount = claimItem.Field(38).count;
                string ServiceDate = claimItem.Oconv("D4/", new int[] { 63 });
                // References are drawn two per row, so the number of rows is RefCount / 2 rounded
                // up. Example: 3 references and a service date give 5 + 2 × 5 + 5 = 20.
                int Lines = 5 + (int)Math.Ceiling((RefCount / 2.0)) * 5 + (ServiceDate != "" ? 5 : 0);
                if (CheckForNewPage(Lines))
                {
                    return false;
                }
                oPrinter.DrawString("Trace Number:", _labelFont, PaintBrush, 10, _segmentHeight);
                oPrinter.DrawString(claimItem.Field(40).StringValue, _dataFont, PrintForms.BlackBrush, 40, _segmentHeight);
                _headerIsPrinted = true;
                for (int i = 1; i <= RefCount; i++)
                {
                    // 0 is the left column and 1 the right. Each left entry first moves down a
                    // row, so the first reference row lands below the trace number.
                    int SegmentPosition = ((i - 1) % 2);
                    if (SegmentPosition == 0)
                    {
                        _segmentHeight = _segmentHeight + 5;
                    }
                    string TitleText = DictionaryCS.GetREFcode(claimItem.Value(38, i).StringValue) + ":";
                    oPrinter.DrawString(TitleText, _labelFont, PaintBrush, (10f + (SegmentPosition * 100)), _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(39, i).StringValue, _dataFont, PrintForms.BlackBrush,
                        DefineRefPosition(TitleText, 10 + (SegmentPosition * 100), 40 + (SegmentPosition) * 100), _segmentHeight);
                }
                _segmentHeight = _segmentHeight + 5;
                if (ServiceDate != "")
                {
                    oPrinter.DrawString("Service Date:", _labelFont, PaintBrush, 10, _segmentHeight);
                    // An end date in field 64 turns the service date into a range.
                    if (claimItem.Field(64).StringValue != "")
                    {
                        ServiceDate = ServiceDate + " - " + claimItem.Oconv("D4/", new int[] { 64 });
                    }
                    oPrinter.DrawString(ServiceDate, _dataFont, PrintForms.BlackBrush, 40, _segmentHeight);
                    _segmentHeight = _segmentHeight + 5f;
                }
                oPrinter.DrawRectangle(DrawPen, 8, StartBlockHeight, 200, _segmentHeight - StartBlockHeight);
                _headerIsPrinted = true;
            }
            // Each value of field 100 is one status entry in its own box. After a page break the
            // loop restarts at _stcPos.
            for (int i = _stcPos; i <= claimItem.Field(100).count; i++)
            {
                string adjDate = claimItem.Value(107, i).StringValue;
                string claimcDate = claimItem.Oconv("D4/", new int[] { 106, i });
                string checkNumber = claimItem.Value(109, i).StringValue;
                string checkDate = claimItem.Oconv("D4/", new int[] { 108, i });
                int statusCount = claimItem.Value(100, i).count;
                // 6 as a base plus 13 per status, plus 5 for each optional row. Example: 2
                // statuses with both optional rows give 6 + 26 + 5 + 5 = 42.
                int Lines = 6 + (statusCount * 13);
                if (adjDate != "" || claimcDate != "")
                {
                    Lines = Lines + 5;
                }
                if (checkNumber != "" || checkDate != "")
                {
                    Lines = Lines + 5;
                }
                if (CheckForNewPage(Lines))
                {
                    _stcPos = i;
                    return false;
                }
                float StartClaimHeight = _segmentHeight;
                _segmentHeight = _segmentHeight + 1f;

                // Under _isCA the first row shows Effective Date, Action and Charged Amount;
                // otherwise it shows Charged Amount, Paid Amount and Effective Date.
                if (_isCA)
                {
                    DrawLabel("Effective Date:", 10);
                    DrawText(claimItem.Oconv("D4/", new int[] { 103, i }), 35);
                    DrawLabel("Action:", 65);
                    DrawText(GetActionDesc(claimItem.Value(110, i).StringValue), 77);
                    DrawLabel("Charged Amount:", 130);
                    // The MR2 conversion of field 104 is then formatted as currency by
                    // StringFunc.FormatC.
                    DrawText(StringFunc.FormatC(claimItem.Oconv("MR2", new int[] { 104, i })), 165);
                }
                else
                {
                    oPrinter.DrawString("Charged Amount:", _labelFont, PaintBrush, 10, _segmentHeight);
                    oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", new int[] { 104, i })), _dataFont, PrintForms.BlackBrush, 40, _segmentHeight);
                    oPrinter.DrawString("Paid Amount:", _labelFont, PaintBrush, 80, _segmentHeight);
                    oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", new int[] { 105, i })), _dataFont, PrintForms.BlackBrush, 105, _segmentHeight);
                    oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 140, _segmentHeight);
                    oPrinter.DrawString(claimItem.Oconv("D4/", new int[] { 103, i }), _dataFont, PrintForms.BlackBrush, 185, _segmentHeight);
                }
                if (adjDate != "" || claimcDate != "")
                {
                    _segmentHeight = _segmentHeight + 5f;
                    oPrinter.DrawString("Payment Method:", _labelFont, PaintBrush, 10, _segmentHeight);
                    // The value read into adjDate from field 107 goes to GetPaymentMethod, while
                    // the date shown beside it comes from field 106.
                    oPrinter.DrawString(DictionaryCS.GetPaymentMethod(adjDate), _dataFont, PrintForms.BlackBrush, 40, _segmentHeight);
                    oPrinter.DrawString("Pay/Adjudication Date:", _labelFont, PaintBrush, 140, _segmentHeight);
                    oPrinter.DrawString(claimcDate, _dataFont, PrintForms.BlackBrush, 185, _segmentHeight);
                }
                if (checkNumber != "" || checkDate != "")
                {
                    _segmentHeight = _segmentHeight + 5f;
                    oPrinter.DrawString("Check/EFT No:", _labelFont, PaintBrush, 10, _segmentHeight);
                    oPrinter.DrawString(checkNumber, _dataFont, PrintForms.BlackBrush, 40, _segmentHeight);
                    oPrinter.DrawString("Check/EFT Date:", _labelFont, PaintBrush, 140, _segmentHeight);
                    oPrinter.DrawString(checkDate, _dataFont, PrintForms.BlackBrush, 185, _segmentHeight);
                }
                for (int j = 1; j <= statusCount; j++)
                {
                    PaintClaimStatus(claimItem.SubValue(100, i, j).StringValue, claimItem.SubValue(101, i, j).StringValue,
                        claimItem.SubValue(102, i, j).StringValue);
                }
                // The totals rows read fields 28 and 29 without the index i, so every status entry
                // repeats the same values.
                _segmentHeight = _segmentHeight + 5f;
                oPrinter.DrawString("Total Accepted Quantity:", _labelFont, PaintBrush, 10, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(28, 1).StringValue, _dataFont, PrintForms.BlackBrush, 50, _segmentHeight);

                oPrinter.DrawString("Total Rejected Quantity:", _labelFont, PaintBrush, 110, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(28, 2).StringValue, _dataFont, PrintForms.BlackBrush, 150, _segmentHeight);
                // The box is redrawn with a greater height after each section, and each later
                // rectangle shares its top edge with the earlier ones.
                oPrinter.DrawRectangle(DrawPen, 8, StartClaimHeight, 200, _segmentHeight - StartClaimHeight);
                _segmentHeight = _segmentHeight + 5f;

                oPrinter.DrawString("Total Accepted Amount:", _labelFont, PaintBrush, 10, _segmentHeight);
                oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", new int[] { 29, 1 })), _dataFont, PrintForms.BlackBrush, 50, _segmentHeight);
                oPrinter.DrawString("Total Rejected Amount:", _labelFont, PaintBrush, 110, _segmentHeight);
                oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", new int[] { 29, 2 })), _dataFont, PrintForms.BlackBrush, 150, _segmentHeight);
                oPrinter.DrawRectangle(DrawPen, 8, StartClaimHeight, 200, _segmentHeight - StartClaimHeight);
                _segmentHeight = _segmentHeight + 5f;

                PrintMessage(claimItem.Value(111, i).StringValue);

                oPrinter.DrawRectangle(DrawPen, 8, StartClaimHeight, 200, _segmentHeight - StartClaimHeight);
            }
            // Clearing both cursors lets the next record, or the line section that follows, start
            // fresh.
            _segmentHeight = _segmentHeight + 5;
            _headerIsPrinted = false;
            _stcPos = 1;
            return true;
        }

        /// <summary>
        /// Draws the service line section, one boxed group per value of field 66, with each line's
        /// summary rows followed by its statuses. _currentPosition tracks the line and _stcPos the
        /// status within it, and _lineHeaderIsPrinted keeps a line that is split across pages from
        /// repeating its summary. Returns true with nothing drawn when field 66 is empty.
        /// </summary>
        private bool PaintLineResponse(DynamicArrayNamespace.DynamicArray claimItem)
        {
            if (claimItem.Field(66).count == 0)
            {
                return true;
            }
            if (!_headerIsPrinted)
            {
                // The section heading is drawn only when 39 units are free, which is more than the
                // 34 checked for each line.
                if (CheckForNewPage(39))
                {
                    return false;
                }
                oPrinter.DrawString("Claim Line Adjudication", _headerFont, PrintForms.BlackBrush, 8, _segmentHeight);
                _segmentHeight = _segmentHeight + 5;
                _headerIsPrinted = true;
            }
            for (int i = _currentPosition; i <= claimItem.Field(66).count; i++)
            {
                // Set on every iteration, including a resumed line, so the boxes closed on a break
                // span only what this page drew.
                float StartBlockHeight = _segmentHeight;
                _segmentHeight = _segmentHeight + 1;
                if (!_lineHeaderIsPrinted)
                {
                    if (CheckForNewPage(34))
                    {
                        _currentPosition = i;
                        return false;
                    }
                    oPrinter.DrawString(i.ToString(), _dataFont, PrintForms.BlackBrush, 9, _segmentHeight);
                    oPrinter.DrawString("Proc.:", _labelFont, PaintBrush, 14, _segmentHeight);
                    // Subvalue marks in the procedure value are shown as colons.
                    oPrinter.DrawString(claimItem.Value(66, i).StringValue.Replace(Unidata.SVM, ":"), _dataFont, PrintForms.BlackBrush, 23, _segmentHeight);
                    oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 37, 6);
                    oPrinter.DrawString("Charge:", _labelFont, PaintBrush, 51, _segmentHeight);
                    oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", new int[] { 124, i })), _dataFont, PrintForms.BlackBrush, 64, _segmentHeight);
                    oPrinter.DrawRectangle(DrawPen, 50, _segmentHeight - 1, 38, 6);
                    oPrinter.DrawString("Paid:", _labelFont, PaintBrush, 89, _segmentHeight);
                    oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", new int[] { 125, i })), _dataFont, PrintForms.BlackBrush, 97, _segmentHeight);
                    oPrinter.DrawRectangle(DrawPen, 88, _segmentHeight - 1, 39, 6);
                    oPrinter.DrawString("Rev Code:", _labelFont, PaintBrush, 128, _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(68, i).StringValue, _dataFont, PrintForms.BlackBrush, 146, _segmentHeight);
                    oPrinter.DrawRectangle(DrawPen, 127, _segmentHeight - 1, 37, 6);
                    oPrinter.DrawString("Units:", _labelFont, PaintBrush, 165, _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(69, i).StringValue, _dataFont, PrintForms.BlackBrush, 177, _segmentHeight);
                    // A full-width frame around the summary row; the four narrower rectangles
                    // before it box the individual cells.
                    oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 195, 6);
                    if (claimItem.Value(71, i).StringValue != "")
                    {
                        _segmentHeight = _segmentHeight + 6;
                        oPrinter.DrawString("Line Statement From:", _labelFont, PaintBrush, 14, _segmentHeight);
                        oPrinter.DrawString(claimItem.Oconv("D4/", new int[] { 71, i }), _dataFont, PrintForms.BlackBrush, 55, _segmentHeight);
                        if (claimItem.Value(72, i).StringValue != "")
                        {
                            oPrinter.DrawString("Line Statement To:", _labelFont, PaintBrush, 100, _segmentHeight);
                            oPrinter.DrawString(claimItem.Oconv("D4/", new int[] { 72, i }), _dataFont, PrintForms.BlackBrush, 142, _segmentHeight);
                        }
                        oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 195, 6);
                    }
                    string prcNo = claimItem.Value(73, i).StringValue;
                    // The control number row also appears when only the prescription number
                    // exists, and the right-hand cell box is drawn either way.
                    if (claimItem.Value(70, i).StringValue != "" || prcNo != "")
                    {
                        _segmentHeight = _segmentHeight + 6;
                        oPrinter.DrawString("Provider's Line Item Control No:", _labelFont, PaintBrush, 14, _segmentHeight);
                        oPrinter.DrawString(claimItem.Value(70, i).StringValue, _dataFont, PrintForms.BlackBrush, 61, _segmentHeight);
                        oPrinter.DrawRectangle(DrawPen, 110, _segmentHeight - 1, 98, 6);
                        oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 195, 6);
                        if (prcNo != "")
                        {
                            DrawLabel("Pharmacy Prescription No:", 111);
                            DrawText(prcNo, 150);
                        }
                    }
                    _segmentHeight = _segmentHeight + 6;
                    _lineHeaderIsPrinted = true;
                }
                int statusCount = claimItem.Value(120, i).count;
                for (int j = _stcPos; j <= statusCount; j++)
                {
                    float StartPosition = _segmentHeight;
                    string pmCode = claimItem.SubValue(126, i, j).StringValue;
                    string checkNumber = claimItem.SubValue(130, i, j).StringValue;
                    string Message = claimItem.SubValue(118, i, j).StringValue;
                    // StringFunc.Split is called with 64 as its second argument. The number of
                    // pieces it returns sizes the space check at 5 units each.
                    string[] Messages = StringFunc.Split(Message, 64);
                    // 15 as a base, plus 15 for each payment and check status group present, plus
                    // 5 per message piece. Example: a payment code, no check number and a
                    // two-piece message give 15 + 15 + 0 + 10 = 40.
                    if (CheckForNewPage(15 + (pmCode != "" ? 15 : 0) + (checkNumber != "" ? 15 : 0) + (Message == "" ? 0 : Messages.Length * 5)))
                    {
                        // Before breaking, the inner and outer boxes are closed just above this
                        // status so the partial line is framed on this page; _currentPosition and
                        // _stcPos then point at this status.
                        oPrinter.DrawRectangle(DrawPen, 13, StartBlockHeight, 195, StartPosition - StartBlockHeight - 1);
                        oPrinter.DrawRectangle(DrawPen, 8, StartBlockHeight, 200, StartPosition - StartBlockHeight - 1);
                        _currentPosition = i;
                        _stcPos = j;
                        return false;
                    }
                    float StartStatusHeight = _segmentHeight - 1;
                    oPrinter.DrawString("Check/EFT Date:", _labelFont, PaintBrush, 155, _segmentHeight);
                    oPrinter.DrawString(claimItem.Oconv("D4/", new int[] { 123, i, j }), _dataFont, PrintForms.BlackBrush, 180, _segmentHeight);
                    if (Message != "")
                    {
                        PrintMessage(Message);
                    }
                    // Three status groups are drawn in turn, from fields 120–122, 126–128 and
                    // 130–132. PaintLineClaimStatus skips any group whose first code is empty.
                    PaintLineClaimStatus(claimItem.SubValue(120, i, j).StringValue, claimItem.SubValue(121, i, j).StringValue, claimItem.SubValue(122, i, j).StringValue);
                    PaintLineClaimStatus(pmCode, claimItem.SubValue(127, i, j).StringValue, claimItem.SubValue(128, i, j).StringValue);
                    PaintLineClaimStatus(checkNumber, claimItem.SubValue(131, i, j).StringValue, claimItem.SubValue(132, i, j).StringValue);
                    // A second message, from field 134, follows the status groups.
                    PrintMessage(claimItem.SubValue(134, i, j).StringValue);
                    oPrinter.DrawRectangle(DrawPen, 13, StartStatusHeight, 195, _segmentHeight - StartStatusHeight - 1);
                }
                // The line's statuses are done, so the status cursor returns to 1 before the next
                // line.
                _stcPos = 1;
                oPrinter.DrawRectangle(DrawPen, 13, StartBlockHeight, 195, _segmentHeight - StartBlockHeight);
                oPrinter.DrawRectangle(DrawPen, 8, StartBlockHeight, 200, _segmentHeight - StartBlockHeight);
                _lineHeaderIsPrinted = false;
            }
            // All lines are done, so both cursors and the shared heading flag are reset for the
            // next record.
            _segmentHeight = _segmentHeight + 3;
            _currentPosition = 1;
            _headerIsPrinted = false;
            return true;
        }
        /// <summary>
        /// Draws up to three rows of 5 units each: category, status and, when entityCode is set,
        /// entity. An empty category draws nothing and leaves the cursor unchanged.
        /// </summary>
        private void PaintLineClaimStatus(string categoryCode, string statusCode, string entityCode)
        {
            if (categoryCode == "")
            {
                return;
            }
            oPrinter.DrawString("a. Line Category:", _labelFont, PaintBrush, 15, _segmentHeight);
            string TitleText = DictionaryCS.GetStatusCategory(categoryCode);
            // Only the text before the first "-" of the category description is shown.
            oPrinter.DrawString(Unidata.Field(TitleText, "-", 1), _dataFont, PrintForms.BlackBrush, 45, _segmentHeight);
            _segmentHeight = _segmentHeight + 5f;
            oPrinter.DrawString("b. Line Status:", _labelFont, PaintBrush, 15, _segmentHeight);
            TitleText = DictionaryCS.GetClaimStatusCode(statusCode);
            oPrinter.DrawString(TitleText, _dataFont, PrintForms.BlackBrush, 45, _segmentHeight);
            _segmentHeight = _segmentHeight + 5f;
            if (entityCode != "")
            {
                oPrinter.DrawString("c. Entity:", _labelFont, PaintBrush, 15, _segmentHeight);
                oPrinter.DrawString(DictionaryCS.GetEntityCode(entityCode), _dataFont, PrintForms.BlackBrush, 45, _segmentHeight);
                _segmentHeight = _segmentHeight + 5f;
            }
        }
        /// <summary>
        /// The Message label is drawn once, on the row of the first piece, and each piece then gets
        /// its own row. A message split into 3 pieces therefore advances the cursor by 15.
        /// </summary>
        private void PrintMessage(string Message)
        {
            if (string.IsNullOrEmpty(Message))
            {
                return;
            }
            string[] Messages = StringFunc.Split(Message, 64);
            DrawLabel("Message:", 14);
            foreach (string Msg in Messages)
            {
                DrawText(Msg, 30);
                _segmentHeight = _segmentHeight + 5f;
            }
        }
    }
}
