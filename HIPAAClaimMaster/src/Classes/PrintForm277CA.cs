/*
 * Lays out claim status records on printed or PDF pages, one page per PrintPage call, and picks up
 * a record part-way through on the next page; a record counts as an acknowledgment when field 13
 * contains "X214". Print_ClaimResponse drives each page: it draws a title block once per record,
 * runs the five top sections in a fixed list, then draws the claim line section. A section that
 * runs out of room returns false, and the fields _headerSegmentsPrinted, _headerIsPrinted,
 * _stcPos, _currentPosition and _lineHeaderIsPrinted record where to continue. All drawing shares
 * the vertical cursor _segmentHeight, which CheckForNewPage moves back to 10 once a block would
 * pass 270. BeginPrint must run before the first page to reset these positions, and SetRecord or
 * SetRecordSet must supply the data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

using HIPAAUtilities;
using HIPAAUtilities.Print;
using PdfSharp.Drawing;

using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes;


/// <summary>
/// Implements IPrintForm on top of PrintForms, which supplies oPrinter, log, PaintBrush, DrawPen,
/// MaxPage and SetGraphics. All pagination progress lives in instance fields between pages, so an
/// instance carries the progress of one job at a time.
/// </summary>
internal class PrintForm277CA : PrintForms, IPrintForm
{
    /// <summary>
    /// True once the current record's title block and index heading are drawn. It is cleared when a
    /// record finishes, so the next record starts with a fresh title block.
    /// </summary>
    private bool _claimStatusHeaderPrinted = false;

    /// <summary>
    /// Sections drawn after the title block, in print order. ResetHeaderSegments rebuilds this list
    /// at the start of each record.
    /// </summary>
    private List<PrintSegment> headerSegments;
    /// <summary>
    /// Index into headerSegments of the first section not yet finished. It is left on the section
    /// that ran out of room, so the next page resumes there.
    /// </summary>
    private int _headerSegmentsPrinted;
    /// <summary>
    /// Shared by PaintReceiver, PaintProviderResponse, PaintClaim and PaintLineResponse. True when
    /// the fixed top part of the current section is drawn and only its repeating status entries
    /// remain, so a page break among the entries does not redraw the top part.
    /// </summary>
    private bool _headerIsPrinted = false;
    /// <summary>
    /// True when the current claim line's row of procedure, amounts and dates is drawn and only
    /// that line's status entries remain.
    /// </summary>
    private bool _lineHeaderIsPrinted = false;

    /// <summary>
    /// Recomputed from the record on every page. It switches labels and adds the rows that only
    /// acknowledgments show.
    /// </summary>
    private bool _isCA;

    /// <summary>
    /// Record set mode: raw record text keyed by a 1-based id. Ids are walked 1, 2, ... up to
    /// Count, so the keys are expected to be consecutive from 1.
    /// </summary>
    protected Dictionary<long, string> _records;
    /// <summary>
    /// Single record mode. When non-null it takes precedence in Print_ClaimResponse through the ??
    /// operator.
    /// </summary>
    protected DynamicArray _record;

    protected readonly string _shortFileName;

    /// <summary>
    /// Set when the claim lines overflow onto another page. While it is true, PaintHeader and
    /// PaintIndex draw nothing.
    /// </summary>
    private bool mClaimsNewPage = false;

    /// <summary>
    /// 1-based index of the next status entry to draw, shared by PaintSTC, PaintClaim and
    /// PaintLineResponse. It is saved on a page break and set back to 1 when a list of entries is
    /// finished.
    /// </summary>
    private int _stcPos;

    public int ServiseLines { get; set; }
    /// <summary>
    /// 1-based id of the record being printed. In record set mode it is the dictionary key, and
    /// PaintIndex also shows it in the heading.
    /// </summary>
    protected long _currentId = 1;
    /// <summary>
    /// 1-based claim line that PaintLineResponse resumes from after a page break.
    /// </summary>
    protected int _currentPosition = 1;

    public PrintForm277CA(string shortFileName)
        : base((HIPAAUtilities.RegistryUtil)RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
    {
        _shortFileName = shortFileName;
    }

    /// <summary>
    /// Switches to single record mode. Clearing _records makes Print_ClaimResponse use this record
    /// and raise RecordIsPrinted when the record completes.
    /// </summary>
    public void SetRecord(DynamicArray record, long currentID)
    {
        _record = record;
        _currentId = currentID;
        _records = null;
    }

    /// <summary>
    /// Switches to record set mode starting at id 1. The single record is disposed and cleared, so
    /// the ?? in Print_ClaimResponse falls through to the dictionary.
    /// </summary>
    public void SetRecordSet(Dictionary<long, string> records)
    {
        _records = records;
        _currentId = 1;
        if (_record != null)
        {
            _record.Dispose();
            _record = null;
        }
    }

    /// <summary>
    /// Vertical cursor for the next row on the current page. Every Paint method reads it and
    /// advances it.
    /// </summary>
    protected float _segmentHeight;

    protected Font _headerFont;
    protected Font _labelFont;
    protected Font _dataFont;

    protected Brush _blackBrush;

    /// <summary>
    /// Creates the fonts only once: while _headerFont is non-null the call returns at once. The
    /// exception path of Print_ClaimResponse sets _headerFont to null, so the next call builds new
    /// fonts.
    /// </summary>
    protected void Initialize()
    {
        if (_headerFont != null)
        {
            return;
        }

        _headerFont = new Font("Arial", 12, FontStyle.Bold);
        _labelFont = new Font("Arial", 8.7F, FontStyle.Regular);
        _dataFont = new Font("Arial", 8.7F, FontStyle.Bold);
        _blackBrush = Brushes.Black;

        oPrinter.AddToX = 0.0f;
    }

    /// <summary>
    /// Called only from the exception path of Print_ClaimResponse; the normal completion paths keep
    /// the same fonts for later pages.
    /// </summary>
    protected void DisposeFonts()
    {
        if (_headerFont != null)
        {
            _headerFont.Dispose();
        }
        if (_labelFont != null)
        {
            _labelFont.Dispose();
        }
        if (_dataFont != null)
        {
            _dataFont.Dispose();
        }
    }

    /// <summary>
    /// Called from BeginPrint. Only the claim line position is reset here; BeginPrint resets the
    /// other positions itself.
    /// </summary>
    protected void ResetVariables()
    {
        _currentPosition = 1;
    }

    /// <summary>
    /// Tests whether a block of segmentLength would cross the 270 limit. When it would, the cursor
    /// is already moved to 10, the top of the next page, before true is returned, so the caller
    /// must stop drawing on this page. Example: at 260 a 15-high block gives 275, so it returns
    /// true and the cursor becomes 10; at 250 it gives 265, so it returns false and the cursor
    /// stays at 250.
    /// </summary>
    protected bool CheckForNewPage(int segmentLength)
    {
        if (_segmentHeight + segmentLength > 270.0f)
        {
            _segmentHeight = 10.0f;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Labels use the regular font and the base PaintBrush; DrawText values use the bold font in
    /// black, on the same row.
    /// </summary>
    protected void DrawLabel(string text, float xPos)
    {
        oPrinter.DrawString(text, _labelFont, PaintBrush, xPos, _segmentHeight);
    }

    protected void DrawText(string text, float xPos)
    {
        oPrinter.DrawString(text, _dataFont, _blackBrush, xPos, _segmentHeight);
    }

    /// <summary>
    /// Draws the title, a rule, and a boxed block of file and transaction details, leaving the
    /// cursor 3 below the box. Rows step by 5 from 18: with a file name they sit at 18, 23 and 28,
    /// the box spans 5 to 33 and the cursor ends at 36; without one the box ends at 28 and the
    /// cursor at 31. Errors are logged and not rethrown.
    /// </summary>
    protected void PaintHeader(DynamicArray currentItem, string shortFileName)
    {
        const float SHIFT = 5;
        try
        {
            // Set before the early return, so a continuation page still starts its cursor at the
            // top.
            _segmentHeight = 10.0f;

            if (mClaimsNewPage)
            {
                return;
            }

            using (var titleFont = new System.Drawing.Font("Arial", 16, FontStyle.Bold))
            {
                oPrinter.DrawString("Claim Status Information", titleFont, base.PaintBrush, 85.0f, 6.0f);
            }

            using (var linePen = new Pen(PaintBrush, 1.0f))
            {
                oPrinter.DrawLine(linePen, 8.0f, 15.0f, 208.0f, 15.0f);
            }

            _segmentHeight = 18.0f;

            if (!string.IsNullOrEmpty(shortFileName))
            {
                oPrinter.DrawString("Filename:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                oPrinter.DrawString(shortFileName, _dataFont, _blackBrush, 40.0f, _segmentHeight);

                _segmentHeight += SHIFT;
            }

            oPrinter.DrawString("Trading Partner ID:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
            oPrinter.DrawString(currentItem.Field(2).StringValue, _dataFont, _blackBrush, 40.0f, _segmentHeight);

            oPrinter.DrawString("Document Date:", _labelFont, PaintBrush, 110.0f, _segmentHeight);
            oPrinter.DrawString(currentItem.Oconv("D4/", 7) + " " + currentItem.Oconv("MT", 8), _dataFont, _blackBrush, 142.0f, _segmentHeight);

            _segmentHeight += SHIFT;

            oPrinter.DrawString("Transaction ID:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
            oPrinter.DrawString(currentItem.Field(12).StringValue, _dataFont, _blackBrush, 40.0f, _segmentHeight);

            _segmentHeight += SHIFT;


            // The box starts at y 5, around the title, and grows with the rows drawn, so its
            // height is the cursor minus 5.
            oPrinter.DrawRectangle(DrawPen, 8, 5, 200, _segmentHeight - 5);
            _segmentHeight += 3.0f;
        }
        catch (Exception ex)
        {
            log.ErrorMessage(ex);
        }
    }

    /// <summary>
    /// Draws the record heading with the current id between two filled bars, then moves down 7.
    /// Print_ClaimResponse always passes isResponse true, so only the "Response" text of the
    /// non-acknowledgment heading is reached from there.
    /// </summary>
    protected void PaintIndex(bool isResponse, bool isCA)
    {
        if (mClaimsNewPage)
        {
            return;
        }
        var header = new Font("Arial", 12, FontStyle.Bold);

        if (isCA)
        {
            BoldLine(20, 55);
            BoldLine(138, 55);
            oPrinter.DrawString("Claim Acknowledgment   " + _currentId.ToString(), header, _blackBrush, 80.0f, _segmentHeight);
        }
        else
        {
            BoldLine(20, 70);
            BoldLine(124, 64);
            var claimStatusType = isResponse ? "Response " : "Request ";
            oPrinter.DrawString(claimStatusType + _currentId.ToString(), header, _blackBrush, 95.0f, _segmentHeight);
        }

        header.Dispose();

        _segmentHeight += 7.0f;
    }

    /// <summary>
    /// Filled bar 1.5 high, placed 1.5 below the top of the current row and used as a rule beside
    /// the heading text.
    /// </summary>
    private void BoldLine(int start, int length)
    {
        oPrinter.FillRectangle(_blackBrush, start, _segmentHeight + 1.5f, length, 1.5f);
    }

    /// <summary>
    /// Fills first and outlines second, so the border sits on top of the grey. Callers draw their
    /// text after this call so it lands on the grey.
    /// </summary>
    protected void DrawGreyRectangle(float yStart, float height)
    {
        using (SolidBrush greyBrush = new SolidBrush(Color.FromArgb(224, 224, 224)))
        {
            oPrinter.FillRectangle(greyBrush, 8, yStart, 200, height);
        }
        oPrinter.DrawRectangle(DrawPen, 8, yStart, 200, height);
    }

    /// <summary>
    /// Draws up to three rows for one status triple. It moves the cursor 5 before the category row,
    /// 5 before the status row and 3 before the optional entity row, and it leaves the cursor on
    /// the last row drawn, so callers add their own spacing. Nothing is drawn when both the
    /// category and the status are empty.
    /// </summary>
    protected void PaintClaimStatus(string claimCategory, string claimStatus, string entity)
    {
        // Category and status are ESSENTIAL, and only optionall entity
        if (string.IsNullOrEmpty(claimCategory) && string.IsNullOrEmpty(claimStatus))
        {
            return;
        }

        _segmentHeight += 5.0f;
        //Claim status
        oPrinter.DrawString("a. Claims Category:", _labelFont, PaintBrush, 10.0f, _segmentHeight);

        var s = DictionariesMethods.RefLookUpInDict(Dictionaries.ClaimStatusCategory, claimCategory);
        // A lookup of length 1 or less draws no value. For a category, only the part before the
        // first "-" is shown.
        if (s.Length > 1)
            oPrinter.DrawString(HIPAAUtilities.Unidata.Field(s, "-", 1), _dataFont, _blackBrush, 39.0f, _segmentHeight);

        _segmentHeight += 5.0f;
        oPrinter.DrawString("b. Claims Status:", _labelFont, PaintBrush, 10.0f, _segmentHeight);

        s = DictionariesMethods.RefLookUpInDict(Dictionaries.ClaimStatusCode, claimStatus);
        if (s.Length > 1)
            oPrinter.DrawString(s, _dataFont, _blackBrush, 39.0f, _segmentHeight);

        if (!string.IsNullOrEmpty(entity))
        {
            _segmentHeight += 3.0f;
            oPrinter.DrawString("Entity", _labelFont, PaintBrush, 14.0f, _segmentHeight);

            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.EntityCode, entity), _dataFont, _blackBrush, 39.0f, _segmentHeight);
        }
    }

    /// <summary>
    /// Picks the x position for a value printed after the label typeRef that starts at pos. It
    /// allows 1.9 per character, or 1.6 per character when the label is longer than 20, caps the
    /// result at 80 past pos, and never returns less than minpos. Example with pos 110 and minpos
    /// 130: a 10-character label gives 129, raised to 130; 25 characters give 110 + 40 = 150; 60
    /// characters give 206, capped to 190.
    /// </summary>
    protected static float DefineRefPosition(string typeRef, float pos, float minpos)
    {
        if (string.IsNullOrEmpty(typeRef))
        {
            return pos;
        }

        var position = typeRef.Length > 20 ? pos + typeRef.Length * 1.6f : pos + typeRef.Length * 1.9f;
        // If this is a long identifier, give it some breathing room,
        //  but we don't want to run off the printed area.
        if (position > pos + 80.0f)
        {
            position = pos + 80.0f;
        }

        // What was the old position for the rest of the data was?
        //  Account for really, really long ids and for the space between data and next label
        if (position < minpos)
        {
            return minpos;
        }

        return position;
    }

    /// <summary>
    /// The record given to SetRecord; null in record set mode.
    /// </summary>
    public DynamicArray CurrentRecord { get { return _record; } }


    public void BeginPrint(object sender, PrintEventArgs e)
    {
        BeginPrint();
    }

    public void EndPrint(object sender, PrintEventArgs e)
    {
        EndPrint();
    }

    /// <summary>
    /// PrintPage returns true when the job is finished, so its negation tells the print framework
    /// whether another page follows.
    /// </summary>
    public void PrintPage(object sender, PrintPageEventArgs e)
    {
        SetGraphics(e.Graphics);
        e.HasMorePages = !PrintPage();
    }

    /// <summary>
    /// Must run before the first page of a job. It resets the line, status-entry and section
    /// positions, and it marks the title block and top sections as not yet drawn.
    /// </summary>
    public void BeginPrint()
    {
        ResetVariables();

        _stcPos = 1;

        _headerIsPrinted = false;
        _claimStatusHeaderPrinted = false;
        ResetHeaderSegments();
    }


    /// <summary>
    /// Rebuilds the section list in its fixed print order and restarts at the first entry. Each
    /// PrintSegment is built from one of the Paint methods, and its Print result is treated as that
    /// section's finished flag.
    /// </summary>
    private void ResetHeaderSegments()
    {
        _headerSegmentsPrinted = 0;
        headerSegments = new()
        {
            new PrintSegment(PaintPayer),
            new PrintSegment(PaintReceiver),
            new PrintSegment(PaintProviderResponse),
            new PrintSegment(PaintPatient),
            new PrintSegment(PaintClaim)
        };
    }

    /// <summary>
    /// Returns true only when nothing is left to print.
    /// </summary>
    public bool PrintPage() => Print_ClaimResponse();

    public void EndPrint()
    {

    }

    /// <summary>
    /// Raised only in single record mode, after the record's last page is laid out.
    /// </summary>
    public event EventHandler<RecordPrintedEventArgs> RecordIsPrinted;
    private void OnRecordIsPrinted(RecordPrintedEventArgs e)
    {
        RecordIsPrinted?.Invoke(this, e);
    }

    /// <summary>
    /// Lays out one page. In record set mode, the text for _currentId is parsed into a temporary
    /// DynamicArray that the finally block disposes on every page; in single record mode _record is
    /// reused. It returns false whenever another page is needed: a top section ran out of room, the
    /// claim lines ran out of room, or more records remain. It returns true when the single record
    /// or the last record of the set is done, or after an exception has been logged.
    /// </summary>
    private bool Print_ClaimResponse()
    {
        DynamicArray ownedItem = null;
        try
        {
            Initialize();

            // A missing key in _records makes the Dictionary indexer throw KeyNotFoundException,
            // which the catch below logs before the job ends.
            DynamicArray claimsItem = _record ?? (ownedItem = new DynamicArray(_records[_currentId]));

            _isCA = claimsItem.Field(13).StringValue.Contains("X214");

            if (!_claimStatusHeaderPrinted)
            {
                PaintHeader(claimsItem, _shortFileName);
                PaintIndex(isResponse: true, _isCA);
                _claimStatusHeaderPrinted = true;
                // A new record starts here, so the section list is rebuilt and its index goes back
                // to 0.
                ResetHeaderSegments();
            }


            // The first section that returns false stops this page, and the next page goes on
            // from that section; the sections already printed are not drawn again.
            for (; _headerSegmentsPrinted < headerSegments.Count; _headerSegmentsPrinted++)
            {
                if (!headerSegments[_headerSegmentsPrinted].Print(claimsItem))
                {
                    return false;
                }
            }

            if (!PaintLineResponse(claimsItem))
            {
                // Another page is needed for the remaining claim lines, and MaxPage grows by one.
                mClaimsNewPage = true;
                base.MaxPage++;
                return false;
            }
            else
            {
                mClaimsNewPage = false;
                // Record finished: the next call starts a new record with its own title block.
                _claimStatusHeaderPrinted = false;

                if (_records != null)
                {
                    // Ids run from 1 to Count, so reaching Count means the last record has been
                    // printed; the id and line position go back to 1.
                    if (_currentId == _records.Count)
                    {
                        _currentId = 1;
                        _currentPosition = 1;

                        return true;
                    }

                    // Returning false here puts every following record on a fresh page rather than
                    // continuing on the current one.
                    _currentId += 1;

                    // more to print
                    base.MaxPage++;
                    return false;
                }

                OnRecordIsPrinted(new RecordPrintedEventArgs(claimsItem));
                return true;
            }

        }
        catch (Exception ex)
        {
            log.ErrorMessage(ex);
        }
        finally
        {
            ownedItem?.Dispose();
        }

        // Reached only after an exception has been logged. The job ends by returning true and the
        // fonts are released; setting _headerFont to null makes Initialize build new fonts on the
        // next call.
        _currentId = 1;
        DisposeFonts();
        _headerFont = null;
        return true;
    }

    /// <summary>
    /// Draws the payer box: name and ID, an optional contact row with its phone, fax and email row,
    /// and for acknowledgments the receipt control ID and dates. It never checks the page limit and
    /// returns true even after logging an exception, so this section is never split or repeated.
    /// </summary>
    private bool PaintPayer(DynamicArray claimItem)
    {
        try
        {
            float sectionStartHeight = _segmentHeight;

            _segmentHeight += 1.0f;

            oPrinter.DrawString("Payer:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
            oPrinter.DrawString(claimItem.Value(20, 2).StringValue, _dataFont, _blackBrush, 23.0f, _segmentHeight);

            // ":" is appended to the lookup result, so a code with no description yields exactly
            // ":" and the ID label and value are skipped.
            var typeRef = DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, claimItem.Value(20, 3).StringValue) + ":";
            if (typeRef != ":")
            {
                oPrinter.DrawString(typeRef, _labelFont, PaintBrush, 110.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(20, 4).StringValue, _dataFont, _blackBrush, DefineRefPosition(typeRef, 110, 130), _segmentHeight);
            }

            _segmentHeight += 5.0f;

            // Contact name
            if (!string.IsNullOrEmpty(claimItem.Field(15).StringValue) || !string.IsNullOrEmpty(claimItem.Field(16).StringValue))
            {
                // Printed when field 15 or field 16 has data. Field 16 holds communication
                // qualifiers and field 17 the matching numbers at the same positions, so Locate
                // finds a qualifier and its position picks the number.
                oPrinter.DrawString("Payer Contact:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Field(15).StringValue, _dataFont, _blackBrush, 32.0f, _segmentHeight);

                // Access number
                if (claimItem.Field(16).Locate("ED", out int position))
                {
                    oPrinter.DrawString("EDI Access No:", _labelFont, PaintBrush, 130.0f, _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(17, position).StringValue, _dataFont, _blackBrush, 155.0f, _segmentHeight);
                }

                _segmentHeight += 5.0f;

                //Contact telephone, fax and email
                string s = "";
                // Phone:
                if (claimItem.Field(16).Locate("TE", out position))
                {
                    s = StringFunc.Phone(claimItem.Value(17, position).StringValue);
                }
                // Extention
                if (claimItem.Field(16).Locate("EX", out position))
                {
                    s += $@" Ext. {claimItem.Value(17, position).StringValue}";
                }

                oPrinter.DrawString("Tel:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                // some physicians do not have a telephone number
                if (!string.IsNullOrEmpty(s))
                {
                    oPrinter.DrawString(s, _dataFont, _blackBrush, 17.0f, _segmentHeight);
                }

                // Fax Number
                s = "";
                if (claimItem.Field(16).Locate("FX", out position))
                {
                    s = StringFunc.Phone(claimItem.Value(17, position).StringValue);
                }

                oPrinter.DrawString("Fax:", _labelFont, PaintBrush, 60.0f, _segmentHeight);
                // some physicians do not have fax number
                if (!string.IsNullOrEmpty(s))
                {
                    oPrinter.DrawString(s, _dataFont, _blackBrush, 70.0f, _segmentHeight);
                }

                // Email
                oPrinter.DrawString("Email:", _labelFont, PaintBrush, 100.0f, _segmentHeight);
                if (claimItem.Field(16).Locate("EM", out position))
                {
                    oPrinter.DrawString(claimItem.Value(17, position).StringValue, _dataFont, _blackBrush, 132.0f, _segmentHeight);
                }

                _segmentHeight += 5.0f;
            }

            // Rows shown only for acknowledgments. The received and process dates come from values
            // 1 and 2 of field 22.
            if (_isCA)
            {
                DrawLabel("Transmission Receipt Control ID:", 10);
                DrawText(claimItem.Field(21).StringValue, 60);
                _segmentHeight += 5.0f;
                DrawLabel("Received Date:", 10);
                DrawText(StringFunc.DateFormat(claimItem.Value(22, 1).StringValue, "D8"), 40);
                DrawLabel("Process Date:", 110);
                DrawText(StringFunc.DateFormat(claimItem.Value(22, 2).StringValue, "D8"), 140);
                _segmentHeight += 5.0f;
            }

            // Outlines the section from its starting row down to the cursor, then leaves a gap of
            // 3 before the next section.
            oPrinter.DrawRectangle(DrawPen, 8, sectionStartHeight, 200, _segmentHeight - sectionStartHeight);
            _segmentHeight += 3.0f;

        }
        catch (Exception ex)
        {
            log.ErrorMessage(ex);
        }

        return true;
    }

    /// <summary>
    /// Draws the receiver box once, then its status entries from field 27 through PaintSTC. When
    /// PaintSTC runs out of room, this returns false with _headerIsPrinted still true, so the next
    /// page draws only the remaining entries. The flag is cleared on completion, and also after a
    /// logged exception, in which case the section counts as finished.
    /// </summary>
    private bool PaintReceiver(DynamicArray claimItem)
    {
        try
        {
            if (!_headerIsPrinted)
            {
                float sectionStartHeight = _segmentHeight;

                _segmentHeight += 1.0f;

                oPrinter.DrawString("Receiver:", _labelFont, PaintBrush, 10.0f, _segmentHeight);

                // The name parts are joined with spaces and trimmed, which removes outer blanks
                // left by missing first or last parts; empty middle parts still leave double
                // spaces.
                var temp = claimItem.Value(25, 4).StringValue + " " + claimItem.Value(25, 5).StringValue + " " + claimItem.Value(25, 7).StringValue + " " + claimItem.Value(25, 3).StringValue;
                temp = temp.Trim();
                oPrinter.DrawString(temp, _dataFont, _blackBrush, 30.0f, _segmentHeight);

                // Get Qualifier for Id
                var typeRef = DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, claimItem.Value(25, 8).StringValue) + ":";
                if (typeRef != ":")
                {
                    oPrinter.DrawString(typeRef, _labelFont, PaintBrush, 110.0f, _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(25, 9).StringValue, _dataFont, _blackBrush, DefineRefPosition(typeRef, 110, 130), _segmentHeight);
                }

                _segmentHeight += 5.0f;

                // PaintTRN moves down 5 only when a trace number exists.
                PaintTRN(claimItem.Field(26).StringValue);

                if (_isCA)
                {
                    if (!string.IsNullOrEmpty(claimItem.Field(28).StringValue))
                    {
                        DrawLabel("Total Accepted Quantity:", 10);
                        DrawText(claimItem.Value(28, 1).StringValue, 50);
                        DrawLabel("Total Rejected Quantity:", 110);
                        DrawText(claimItem.Value(28, 2).StringValue, 150);
                        _segmentHeight += 5.0f;
                    }
                    if (!string.IsNullOrEmpty(claimItem.Field(29).StringValue))
                    {
                        DrawLabel("Total Accepted Amount:", 10);
                        DrawText(StringFunc.FormatC(claimItem.Value(29, 1).StringValue), 50);
                        DrawLabel("Total Rejected Amount:", 110);
                        DrawText(StringFunc.FormatC(claimItem.Value(29, 2).StringValue), 150);
                        _segmentHeight += 5.0f;
                    }
                }

                // The receiver box is closed before the status entries, which draw their own
                // boxes.
                oPrinter.DrawRectangle(DrawPen, 8, sectionStartHeight, 200, _segmentHeight - sectionStartHeight);
                _headerIsPrinted = true;
            }

            if (!PaintSTC(claimItem, 27))
            {
                return false;
            }

            _segmentHeight += 3.0f;
        }
        catch (Exception ex)
        {
            log.ErrorMessage(ex);
        }

        _headerIsPrinted = false;

        return true;
    }

    /// <summary>
    /// Draws each status entry of the given field from _stcPos on, one box per entry. Subvalues 4
    /// down to 2 are scanned for the last non-empty one, and each subvalue from 2 up to that one
    /// becomes a status triple drawn by PaintClaimStatus. On a page break the entry index is saved
    /// in _stcPos and false is returned; finishing sets _stcPos back to 1 and clears
    /// _headerIsPrinted for the caller.
    /// </summary>
    private bool PaintSTC(DynamicArray claimItem, int fieldIndex)
    {
        var stcQuantity = claimItem.Field(fieldIndex).count;

        for (var i = _stcPos; i <= stcQuantity; i++)
        {
            // Denied or Reject reasons
            var contentToPrint = 0;
            for (int j = 4; j >= 2; j--)
            {
                if (!string.IsNullOrEmpty(claimItem.SubValue(fieldIndex, i, j).StringValue))
                {
                    contentToPrint = j;
                    break;
                }
            }

            // Height estimate: 6, plus 13 for each subvalue position above 1 up to the last
            // non-empty one. Example: when subvalue 3 is the last non-empty one, 6 + 2 * 13 = 32.
            int segmentHeight = 6 + (contentToPrint - 1) * 13;
            if (CheckForNewPage(segmentHeight))
            {
                _stcPos = i;
                return false;
            }

            float sectionStartHeight = _segmentHeight;

            _segmentHeight += 1.0f;
            oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
            oPrinter.DrawString(claimItem.Oconv("D4/", fieldIndex, i, 1), _dataFont, _blackBrush, 35.0f, _segmentHeight);

            if (_isCA)
            {
                DrawLabel("Action:", 65);
                var s = "";
                // U and WQ map to the same text that GetActionDesc returns; any other code leaves
                // the action blank.
                if (claimItem.SubValue(fieldIndex, i, 5).StringValue == "U")
                {
                    s = "Reject";
                }
                else
                {
                    if (claimItem.SubValue(fieldIndex, i, 5).StringValue == "WQ")
                    {
                        s = "Accept";
                    }
                }
                DrawText(s, 77F);
                DrawLabel("Total Submitted Charges:", 130);
                DrawText(StringFunc.FormatC(claimItem.SubValue(fieldIndex, i, 6).StringValue), 168);
            }

            for (var j = 2; j <= contentToPrint; j++)
            {
                // TextValue reaches a fourth level: parts 1, 2 and 3 of subvalue j are the
                // category, status and entity codes.
                PaintClaimStatus(claimItem.TextValue(fieldIndex, i, j, 1).StringValue, claimItem.TextValue(fieldIndex, i, j, 2).StringValue, claimItem.TextValue(fieldIndex, i, j, 3).StringValue);
            }

            _segmentHeight += 5.0f;

            // The message is subvalue 8 of fields 27 and 32; any other field index prints no
            // message.
            if (fieldIndex == 32)
            {
                PrintMessage(claimItem.SubValue(32, i, 8).StringValue);
            }
            if (fieldIndex == 27)
            {
                PrintMessage(claimItem.SubValue(27, i, 8).StringValue);
            }
            oPrinter.DrawRectangle(DrawPen, 8, sectionStartHeight, 200, _segmentHeight - sectionStartHeight);
        }

        _stcPos = 1;
        _headerIsPrinted = false;

        return true;
    }

    /// <summary>
    /// Draws the provider block on a grey background, then the status entries of field 32. The
    /// block height is estimated before drawing: 6, plus 5 for a trace number, plus 5 each for the
    /// acknowledgment totals in fields 34 and 35. Example: an acknowledgment with a trace number
    /// and both totals gives 6 + 5 + 5 + 5 = 21.
    /// </summary>
    protected bool PaintProviderResponse(DynamicArray claimItem)
    {
        if (!_headerIsPrinted)
        {
            int segmentHeight = 6;
            string reference = claimItem.Field(31).StringValue;
            if (!string.IsNullOrEmpty(reference))
            {
                segmentHeight += 5;
            }

            var isTotal34 = false;
            var isTotal35 = false;
            if (_isCA)
            {
                isTotal34 = !string.IsNullOrEmpty(claimItem.Field(34).StringValue);
                isTotal35 = !string.IsNullOrEmpty(claimItem.Field(35).StringValue);
                if (isTotal34)
                {
                    segmentHeight += 5;
                }
                if (isTotal35)
                {
                    segmentHeight += 5;
                }
            }

            if (CheckForNewPage(segmentHeight))
            {
                return false;
            }

            // The grey fill is drawn at the estimated height before any text, so the text is
            // painted on top of it.
            DrawGreyRectangle(_segmentHeight, segmentHeight);

            _segmentHeight += 1;

            oPrinter.DrawString("Provider Name:", _labelFont, PaintBrush, 10.0f, _segmentHeight);

            var temp = claimItem.Value(30, 4).StringValue + " " + claimItem.Value(30, 5).StringValue + " " + claimItem.Value(30, 7).StringValue + " " + claimItem.Value(30, 3).StringValue;
            temp = temp.Trim();
            oPrinter.DrawString(temp, _dataFont, _blackBrush, 37.0f, _segmentHeight);

            var typeRef = DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, claimItem.Value(30, 8).StringValue) + ":";
            if (typeRef != ":")
            {
                oPrinter.DrawString(typeRef, _labelFont, PaintBrush, 110.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(30, 9).StringValue, _dataFont, _blackBrush, DefineRefPosition(typeRef, 110, 130), _segmentHeight);
            }

            _segmentHeight += 5.0f;

            // With addLine false, the trace number shares its row with the commercial number at x
            // 110; both branches below advance that row by 5.
            PaintTRN(reference, false);

            if (_isCA)
            {
                if (!string.IsNullOrEmpty(claimItem.Field(33).StringValue))
                {
                    DrawLabel("Provider Commercial No: ", 110);
                    DrawText(claimItem.Field(33).StringValue, 150);
                }

                _segmentHeight += 5.0f;
                if (isTotal34)
                {
                    DrawLabel("Total Accepted Quantity:", 10);
                    DrawText(claimItem.Value(34, 1).StringValue, 50);
                    DrawLabel("Total Rejected Quantity:", 110);
                    DrawText(claimItem.Value(34, 2).StringValue, 150);
                    _segmentHeight += 5.0f;
                }
                if (isTotal35)
                {
                    DrawLabel("Total Accepted Amount:", 10);
                    DrawText(StringFunc.FormatC(claimItem.Value(35, 1).StringValue), 50);
                    DrawLabel("Total Rejected Amount:", 110);
                    DrawText(StringFunc.FormatC(claimItem.Value(35, 2).StringValue), 150);
                    _segmentHeight += 5.0f;
                }
            }
            else
            {
                _segmentHeight += 5.0f;
            }

            _headerIsPrinted = true;
        }

        // As in PaintReceiver, _headerIsPrinted stays true across a page break, so the next page
        // draws only the remaining entries.
        if (!PaintSTC(claimItem, 32))
        {
            return false;
        }

        _segmentHeight += 5.0f;

        _headerIsPrinted = false;

        return true;
    }

    /// <summary>
    /// Draws a trace number row. With addLine it also moves to the next row; otherwise the caller
    /// advances. An empty number draws nothing and leaves the cursor where it is.
    /// </summary>
    private void PaintTRN(string trnNumber, bool addLine=true)
    {
        if (string.IsNullOrEmpty(trnNumber)) return;
        
        oPrinter.DrawString("Trace Number:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
        oPrinter.DrawString(trnNumber, _dataFont, _blackBrush, 37.0f, _segmentHeight);
        
        if (addLine)
        {
            _segmentHeight += 5.0f;
        }
    }

    /// <summary>
    /// Draws the boxed subscriber or patient block, plus an optional second person block from
    /// fields 75 to 91. Height estimate: 8, plus 5 for the first date of birth, plus 5 for a second
    /// name and 5 more if that person has a date of birth; with all present, 8 + 5 + 5 + 5 = 23.
    /// The whole block is drawn on this page or deferred whole to the next.
    /// </summary>
    private bool PaintPatient(DynamicArray claimItem)
    {
        // The box starts 1 above the first row, so its top line does not touch the text.
        float sectionStartHeight = _segmentHeight - 1;

        string personDOB = claimItem.Oconv("D4/", 58);
        string patName = claimItem.Field(75).StringValue;
        string patDOB = claimItem.Oconv("D4/", 90);

        int segmentHeight = 8
            + (!string.IsNullOrEmpty(personDOB) ? 5 : 0)
            + (!string.IsNullOrEmpty(patName) ? 5 + (!string.IsNullOrEmpty(patDOB) ? 5 : 0) : 0);

        if (CheckForNewPage(segmentHeight))
        {
            return false;
        }

        // Acknowledgments label the first person Patient, and responses label it Subscriber.
        var headerForPerson = _isCA ? "Patient" : "Subscriber";

        oPrinter.DrawString(headerForPerson + " Name:", _labelFont, PaintBrush, 10.0f, _segmentHeight);

        var temp = claimItem.Field(44).StringValue + " " + claimItem.Field(45).StringValue + " " + claimItem.Field(46).StringValue + " " + claimItem.Field(43).StringValue;
        temp = temp.Trim();
        oPrinter.DrawString(temp, _dataFont, _blackBrush, 42.0f, _segmentHeight);

        var typeRef = DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, claimItem.Field(47).StringValue) + ":";
        if (typeRef != ":")
        {
            oPrinter.DrawString(typeRef, _labelFont, PaintBrush, 110.0f, _segmentHeight);
            // DefineRefPosition never returns less than pos, so with pos 110 the minimum of 42 has
            // no effect and the value is placed by label length alone.
            oPrinter.DrawString(claimItem.Field(48).StringValue, _dataFont, _blackBrush, DefineRefPosition(typeRef, 110, 42.0f), _segmentHeight);
        }

        _segmentHeight += 5.0f;

        if (!string.IsNullOrEmpty(personDOB))
        {
            oPrinter.DrawString(headerForPerson + " DOB:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
            oPrinter.DrawString(personDOB, _dataFont, _blackBrush, 42.0f, _segmentHeight);
            oPrinter.DrawString(headerForPerson + " Sex:", _labelFont, PaintBrush, 110.0f, _segmentHeight);
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.GenderCode, claimItem.Field(59).StringValue), _dataFont, _blackBrush, 145.0f, _segmentHeight);

            _segmentHeight += 5.0f;
        }

        // Patient
        if (!string.IsNullOrEmpty(patName))
        {
            // Reached only when field 75 is non-empty. The name is built from fields 76 to 78 with
            // field 75 last, the same order used for fields 44 to 46 and 43.
            oPrinter.DrawString("Patient Name:", _labelFont, PaintBrush, 10.0f, _segmentHeight);

            temp = claimItem.Field(76).StringValue + " " + claimItem.Field(77).StringValue + " " + claimItem.Field(78).StringValue + " " + patName;
            temp = temp.Trim();
            oPrinter.DrawString(temp, _dataFont, _blackBrush, 42.0f, _segmentHeight);

            typeRef = DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, claimItem.Field(79).StringValue) + ":";
            if (typeRef != ":")
            {
                oPrinter.DrawString(typeRef, _labelFont, PaintBrush, 110.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Field(80).StringValue, _dataFont, _blackBrush, DefineRefPosition(typeRef, 110, 42), _segmentHeight);
            }

            _segmentHeight += 5.0f;

            if (!string.IsNullOrEmpty(patDOB))
            {
                oPrinter.DrawString("Patient DOB:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                oPrinter.DrawString(patDOB, _dataFont, _blackBrush, 42.0f, _segmentHeight);
                oPrinter.DrawString("Patient Sex:", _labelFont, PaintBrush, 110.0f, _segmentHeight);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.GenderCode, claimItem.Field(91).StringValue), _dataFont, _blackBrush, 145.0f, _segmentHeight);

                _segmentHeight += 5.0f;
            }
        }

        oPrinter.DrawRectangle(DrawPen, 8, sectionStartHeight, 200, _segmentHeight - sectionStartHeight);

        _segmentHeight += 2.0f;

        return true;
    }

    /// <summary>
    /// Maps an action code to the text shown in PaintClaim's acknowledgment layout; any other code
    /// gives an empty string.
    /// </summary>
    private static string GetActionDesc(string code)
    {
        if (code == "U")
            return "Reject";

        if (code == "WQ")
            return "Accept";

        return "";
    }

    /// <summary>
    /// Draws the claim reference block, then one box per claim-level status entry in field 100. The
    /// reference block is drawn once; _headerIsPrinted stays true, so a page break among the
    /// entries resumes at _stcPos without repeating it. Both the reference block and each entry are
    /// checked against the page limit before they are drawn.
    /// </summary>
    private bool PaintClaim(DynamicArray claimItem)
    {
        float sectionStartHeight = _segmentHeight - 1;

        if (!_headerIsPrinted)
        {
            var refQuantity = claimItem.Field(38).count;
            var dateOfService = claimItem.Oconv("D4/", 63);
            // This counts 5 for the trace row, 5 per pair of references, and 5 for the
            // service date. For example, 3 references with a date give 5 + 10 + 5 = 20.
            int claimRefLength = 5 + 5 * (int)Math.Ceiling(refQuantity / 2d) + (!string.IsNullOrEmpty(dateOfService) ? 5 : 0);

            if (CheckForNewPage(claimRefLength))
            {
                return false;
            }

            // Claim REF
            oPrinter.DrawString("Trace Number:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
            oPrinter.DrawString(claimItem.Field(40).StringValue, _dataFont, _blackBrush, 40.0f, _segmentHeight);

            _headerIsPrinted = true;

            // References go two per row: odd i opens a new row at x 10, and even i goes on the
            // same row at x 110. Each value is placed by DefineRefPosition with a minimum of 30
            // past its label's start.
            for (int i = 1; i <= refQuantity; i++)
            {
                int isOdd = (i - 1) % 2;
                if (isOdd == 0)
                {
                    _segmentHeight += 5.0f;
                }

                var refCode = DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, claimItem.Value(38, i).StringValue) + ":";
                oPrinter.DrawString(refCode, _labelFont, PaintBrush, 10 + isOdd * 100, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(39, i).StringValue, _dataFont, _blackBrush, DefineRefPosition(refCode,10 + isOdd * 100,40 + isOdd * 100), _segmentHeight);
            }
            _segmentHeight += 5.0f;

            // Date of service
            if (!string.IsNullOrEmpty(dateOfService))
            {
                oPrinter.DrawString("Service Date:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                // The end date from field 64 is appended only when present, which turns the date
                // into a range.
                if (!string.IsNullOrEmpty(claimItem.Field(64).StringValue))
                {
                    dateOfService = $"{dateOfService} - {claimItem.Oconv("D4/", 64)}";
                }
                oPrinter.DrawString(dateOfService, _dataFont, _blackBrush, 40.0f, _segmentHeight);

                _segmentHeight += 5.0f;
            }

            oPrinter.DrawRectangle(DrawPen, 8, sectionStartHeight, 200, _segmentHeight - sectionStartHeight);
            _headerIsPrinted = true;
        }

        // Each value of field 100 is one status entry. Its subvalues in fields 100 to 102 are the
        // status triples, and fields 103 to 111 hold the entry's dates, amounts, payment details
        // and message at the same value index.
        var stcQuantity = claimItem.Field(100).count;
        for (int i = _stcPos; i <= stcQuantity; i++)
        {
            var paymentMethod = claimItem.Value(107, i).StringValue;
            var dateOfPayment = claimItem.Oconv("D4/", 106, i);
            var checkNumber = claimItem.Value(109, i).StringValue;
            var checkDate = claimItem.Oconv("D4/", 108, i);

            var statusQuantity = claimItem.Value(100, i).count;

            // Height estimate: 6, plus 13 per triple, plus 5 for a payment row, plus 5 for a check
            // row. Example: 2 triples with a payment method and a check number give 6 + 26 + 5 + 5
            // = 42.
            var segmentHeight = 6 + statusQuantity * 13 + (!string.IsNullOrEmpty(paymentMethod) || !string.IsNullOrEmpty(dateOfPayment) ? 5 : 0) + (!string.IsNullOrEmpty(checkNumber) || !string.IsNullOrEmpty(checkDate) ? 5 : 0);

            if (CheckForNewPage(segmentHeight))
            {
                _stcPos = i;
                return false;
            }

            float sectionStarHeight = _segmentHeight;

            _segmentHeight += 1;

            if (_isCA)
            {
                DrawLabel("Effective Date:", 10);
                DrawText(claimItem.Oconv("D4/", 103, i), 35);

                DrawLabel("Action:", 65);
                DrawText(GetActionDesc(claimItem.Value(110, i).StringValue), 77);

                DrawLabel("Charged Amount:", 130);
                DrawText(StringFunc.FormatC(claimItem.Oconv("MR2", 104, i)), 165);
            }
            else
            {
                oPrinter.DrawString("Charged Amount:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", 104, i)), _dataFont, _blackBrush, 40.0f, _segmentHeight);

                oPrinter.DrawString("Paid Amount:", _labelFont, PaintBrush, 80.0f, _segmentHeight);
                oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", 105, i)), _dataFont, _blackBrush, 105.0f, _segmentHeight);

                oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 140.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Oconv("D4/", 103, i), _dataFont, _blackBrush, 185.0f, _segmentHeight);
            }

            if (!string.IsNullOrEmpty(paymentMethod) || !string.IsNullOrEmpty(dateOfPayment))
            {
                _segmentHeight += 5.0f;

                oPrinter.DrawString("Payment Method:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PaymentMethod, paymentMethod), _dataFont, _blackBrush, 40.0f, _segmentHeight);

                oPrinter.DrawString("Pay/Adjudication Date:", _labelFont, PaintBrush, 140.0f, _segmentHeight);
                oPrinter.DrawString(dateOfPayment, _dataFont, _blackBrush, 185.0f, _segmentHeight);
            }

            if (!string.IsNullOrEmpty(checkNumber) || !string.IsNullOrEmpty(checkDate))
            {
                _segmentHeight += 5.0f;
                oPrinter.DrawString("Check/EFT No:", _labelFont, PaintBrush, 10.0f, _segmentHeight);
                oPrinter.DrawString(checkNumber, _dataFont, _blackBrush, 40.0f, _segmentHeight);

                oPrinter.DrawString("Check/EFT Date:", _labelFont, PaintBrush, 140.0f, _segmentHeight);
                oPrinter.DrawString(checkDate, _dataFont, _blackBrush, 185.0f, _segmentHeight);
            }

            for (int l = 1; l <= statusQuantity; l++)
            {
                PaintClaimStatus(
                    claimItem.SubValue(100, i, l).StringValue,
                    claimItem.SubValue(101, i, l).StringValue,
                    claimItem.SubValue(102, i, l).StringValue);
            }

            _segmentHeight += 5.0f;

            PrintMessage(claimItem.Value(111, i).StringValue);

            oPrinter.DrawRectangle(DrawPen, 8, sectionStarHeight, 200, _segmentHeight - sectionStarHeight);
        }
        // Gap after the last entry. The flags are then reset, so the claim line section starts
        // fresh.
        _segmentHeight += 5.0f;

        _headerIsPrinted = false;
        _stcPos = 1;
        return true;
    }

    /// <summary>
    /// Draws the claim line section: a title once, then for each line in field 66 a boxed row of
    /// procedure, charge, paid amount, revenue code and units, optional date and control number
    /// rows, and that line's status entries. A page break can come before the title (which needs
    /// 39), before a line row (which needs 34) or before any status entry. _currentPosition,
    /// _lineHeaderIsPrinted and _stcPos record the line and entry to resume at. A record with no
    /// lines returns true without drawing anything.
    /// </summary>
    private bool PaintLineResponse(DynamicArray claimItem)
    {
        // Are any lines available?
        var claimLinesQuantity = claimItem.Field(66).count;
        if (claimLinesQuantity == 0)
        {
            return true;
        }

        if (!_headerIsPrinted)
        {
            if (CheckForNewPage(39))
            {
                return false;
            }

            oPrinter.DrawString("Claim Line Adjudication", _headerFont, _blackBrush, 8.0f, _segmentHeight);

            _segmentHeight += 5.0f;

            _headerIsPrinted = true;
            // Set only when the title is first drawn, so a resumed call keeps its saved line.
            _currentPosition = 1;
        }

        for (int lineId = _currentPosition; lineId <= claimLinesQuantity; lineId++)
        {
            // Top of this line's outer boxes on the current page; on a resumed page it is the top
            // of the new page.
            float lineHeaderStartHeight = _segmentHeight;
            _segmentHeight += 1;
            if (!_lineHeaderIsPrinted)
            {

                if (CheckForNewPage(34))
                {
                    _currentPosition = lineId;
                    return false;
                }

                oPrinter.DrawString(lineId.ToString(), _dataFont, _blackBrush, 9.0f, _segmentHeight);

                oPrinter.DrawString("Proc.:", _labelFont, PaintBrush, 14.0f, _segmentHeight);
                // Subvalue marks inside the procedure value are shown as ":", so a composite code
                // prints on one line.
                oPrinter.DrawString(claimItem.Value(66, lineId).StringValue.Replace(Unidata.SVM, ":"), _dataFont, _blackBrush, 23.0f, _segmentHeight);
                oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 37, 6);

                oPrinter.DrawString("Charge:", _labelFont, PaintBrush, 51.0f, _segmentHeight);
                oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", 124, lineId)), _dataFont, _blackBrush, 64.0f, _segmentHeight);
                oPrinter.DrawRectangle(DrawPen, 50, _segmentHeight - 1, 38, 6);

                oPrinter.DrawString("Paid:", _labelFont, PaintBrush, 89.0f, _segmentHeight);
                oPrinter.DrawString(StringFunc.FormatC(claimItem.Oconv("MR2", 125, lineId)), _dataFont, _blackBrush, 97.0f, _segmentHeight);
                oPrinter.DrawRectangle(DrawPen, 88, _segmentHeight - 1, 39, 6);

                oPrinter.DrawString("Rev Code:", _labelFont, PaintBrush, 128.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(68, lineId).StringValue, _dataFont, _blackBrush, 146.0f, _segmentHeight);
                oPrinter.DrawRectangle(DrawPen, 127, _segmentHeight - 1, 37, 6);

                oPrinter.DrawString("Units:", _labelFont, PaintBrush, 165.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Value(69, lineId).StringValue, _dataFont, _blackBrush, 177.0f, _segmentHeight);
                // Outline of the whole row, drawn over the four cell boxes before it.
                oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 195, 6);

                if (!string.IsNullOrEmpty(claimItem.Value(71, lineId).StringValue))
                {
                    _segmentHeight += 6.0f;
                    oPrinter.DrawString("Line Statement From:", _labelFont, PaintBrush, 14.0f, _segmentHeight);
                    oPrinter.DrawString(claimItem.Oconv("D4/", 71, lineId), _dataFont, _blackBrush, 55.0f, _segmentHeight);

                    if (!string.IsNullOrEmpty(claimItem.Value(72, lineId).StringValue))
                    {
                        oPrinter.DrawString("Line Statement To:", _labelFont, PaintBrush, 100.0f, _segmentHeight);
                        oPrinter.DrawString(claimItem.Oconv("D4/", 72, lineId), _dataFont, _blackBrush, 142.0f, _segmentHeight);
                    }
                    oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 195, 6);
                }

                var prescriptionNumber = claimItem.Value(73, lineId).StringValue;
                if (!string.IsNullOrEmpty(claimItem.Value(70, lineId).StringValue) || !string.IsNullOrEmpty(prescriptionNumber))
                {
                    _segmentHeight += 6.0f;
                    oPrinter.DrawString("Provider's Line Item Control No:", _labelFont, PaintBrush, 14.0f, _segmentHeight);
                    oPrinter.DrawString(claimItem.Value(70, lineId).StringValue, _dataFont, _blackBrush, 61.0f, _segmentHeight);
                    oPrinter.DrawRectangle(DrawPen, 110, _segmentHeight - 1, 98, 6);
                    oPrinter.DrawRectangle(DrawPen, 13, _segmentHeight - 1, 195, 6);

                    if (!string.IsNullOrEmpty(prescriptionNumber))
                    {
                        DrawLabel("Pharmacy Prescription No:", 111);
                        DrawText(prescriptionNumber, 150);
                    }
                }

                _segmentHeight += 6.0f;
                _lineHeaderIsPrinted = true;
            }

            // This line's status entries are the subvalues of value lineId in field 120; the
            // parallel fields up to 134 use the same indexes.
            int stcQuantity = claimItem.Value(120, lineId).count;
            for (int stcId = _stcPos; stcId <= stcQuantity; stcId++)
            {
                // Captured before CheckForNewPage, which resets the cursor to 10; the boxes closed
                // on a page break need the old position.
                float sectionHeight = _segmentHeight;

                var currCategory = claimItem.SubValue(126, lineId, stcId).StringValue;
                var currStatus = claimItem.SubValue(130, lineId, stcId).StringValue;
                var currMessage = claimItem.SubValue(134, lineId, stcId).StringValue;
                string[] arrMessage = StringFunc.Split(currMessage);

                // Height estimate: 15, plus 15 each when a category or status code exists, plus 5
                // per message line. Example: a category, no status and a two-line message give 15
                // + 15 + 0 + 10 = 40.
                if (CheckForNewPage(15 +
                    (!string.IsNullOrEmpty(currCategory) ? 15 : 0) +
                    (!string.IsNullOrEmpty(currStatus) ? 15 : 0) +
                    (string.IsNullOrEmpty(currMessage) ? 0 : arrMessage.Length * 5)))
                {
                    // Closes the inner and outer boxes around the part of the line drawn on this
                    // page before leaving. _lineHeaderIsPrinted stays true, so the line row is not
                    // repeated on the next page.
                    oPrinter.DrawRectangle(DrawPen, 13, lineHeaderStartHeight, 195, sectionHeight - lineHeaderStartHeight - 1);
                    oPrinter.DrawRectangle(DrawPen, 8, lineHeaderStartHeight, 200, sectionHeight - lineHeaderStartHeight - 1);

                    // save current line number AND line item status  
                    _currentPosition = lineId;
                    _stcPos = stcId;
                    return false;
                }

                // The entry's box starts 1 above its first row.
                float prevSectionHeight = _segmentHeight - 1;

                oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 155.0f, _segmentHeight);
                oPrinter.DrawString(claimItem.Oconv("D4/", 123, lineId, stcId), _dataFont, _blackBrush, 180.0f, _segmentHeight);

                // Each entry has three triples, from fields 120 to 122, 126 to 128 and 130 to 132;
                // each triple is skipped when its category is empty.
                PaintLineClaimStatus(claimItem.SubValue(120, lineId, stcId).StringValue, claimItem.SubValue(121, lineId, stcId).StringValue, claimItem.SubValue(122, lineId, stcId).StringValue);
                PaintLineClaimStatus(currCategory, claimItem.SubValue(127, lineId, stcId).StringValue, claimItem.SubValue(128, lineId, stcId).StringValue);
                PaintLineClaimStatus(currStatus, claimItem.SubValue(131, lineId, stcId).StringValue, claimItem.SubValue(132, lineId, stcId).StringValue);
                
                PrintMessage(currMessage);

                oPrinter.DrawRectangle(DrawPen, 13, prevSectionHeight, 195, _segmentHeight - prevSectionHeight - 1);
            }

            // Inner and outer boxes from the line's top on this page down to the cursor.
            oPrinter.DrawRectangle(DrawPen, 13, lineHeaderStartHeight, 195, _segmentHeight - lineHeaderStartHeight);
            oPrinter.DrawRectangle(DrawPen, 8, lineHeaderStartHeight, 200, _segmentHeight - lineHeaderStartHeight);

            // Reset for the next line, which starts at its first status entry.
            _lineHeaderIsPrinted = false;
            _stcPos = 1;
        }

        // Section finished: the flags and positions return to their starting values for the next
        // record.
        _segmentHeight += 3;
        _currentPosition = 1;
        _headerIsPrinted = false;
        return true;
    }

    /// <summary>
    /// Line-level form of PaintClaimStatus. It is skipped when the category is empty, moves the
    /// cursor 5 after each row it draws, and adds a third row for an entity. Unlike
    /// PaintClaimStatus, it draws the lookup results whatever their length.
    /// </summary>
    private void PaintLineClaimStatus(string categoryCode, string statusCode, string entityCode)
    {
        if (string.IsNullOrEmpty(categoryCode))
        {
            return;
        }
        // Category
        oPrinter.DrawString("a. Line Category:", _labelFont, PaintBrush, 15.0f, _segmentHeight);
        var statusValue = DictionariesMethods.RefLookUpInDict(Dictionaries.ClaimStatusCategory, categoryCode);
        oPrinter.DrawString(Unidata.Field(statusValue, "-", 1), _dataFont, _blackBrush, 45.0f, _segmentHeight);

        _segmentHeight += 5.0f;
        oPrinter.DrawString("b. Line Status:", _labelFont, PaintBrush, 15.0f, _segmentHeight);

        statusValue = DictionariesMethods.RefLookUpInDict(Dictionaries.ClaimStatusCode, statusCode);
        oPrinter.DrawString(statusValue, _dataFont, _blackBrush, 45.0f, _segmentHeight);

        _segmentHeight += 5.0f;

        if (!string.IsNullOrEmpty(entityCode))
        {
            oPrinter.DrawString("c. Entity:", _labelFont, PaintBrush, 15.0f, _segmentHeight);
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.EntityCode, entityCode), _dataFont, _blackBrush, 45.0f, _segmentHeight);

            _segmentHeight += 5.0f;
        }
    }

    /// <summary>
    /// Splits the message with StringFunc.Split and prints one part per row beside a single label,
    /// moving down 5 per part; empty text draws nothing.
    /// </summary>
    private void PrintMessage(string Message)
    {
        if (string.IsNullOrEmpty(Message))
        {
            return;
        }

        var messageLines = StringFunc.Split(Message);

        DrawLabel("Message:", 14F);

        foreach (var line in messageLines)
        {
            DrawText(line, 30F);
            _segmentHeight += 5.0f;
        }
    }

    /// <summary>
    /// Explicit interface member that passes a System.Drawing surface to the matching base
    /// overload.
    /// </summary>
    void IPrintForm.SetGraphics(Graphics gr)
    {
        base.SetGraphics(gr);
    }

    /// <summary>
    /// Explicit interface member that passes a PdfSharp XGraphics surface to the matching base
    /// overload, so the same layout code can also target a PDF.
    /// </summary>
    void IPrintForm.SetGraphics(XGraphics gr)
    {
        base.SetGraphics(gr);
    }
}
