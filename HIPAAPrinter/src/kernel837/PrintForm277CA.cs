/*
 * Prints claim status responses, in a 277 or 277CA layout, as a flow of framed sections that are
 * drawn top to bottom at a running vertical position, SegmentHeight. Each page request goes
 * through PrintPage to Print_ClaimResponse. That method draws the title block once per record,
 * then runs the five section painters in headerSegments in order, then the service-line
 * adjudication. A painter that runs short of room (CheckForNewPage, limit 270) returns false and
 * leaves resume fields (_headerSegmentsPrinted, _stcPos, _currentPosition, _headerIsPrinted,
 * _lineHeaderIsPrinted) set, so the next page call picks up at the same item. BeginPrint must run
 * before the first page, and either SetRecord or SetRecordSet must choose the record source first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAUtilities.Print;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Processing;

namespace HIPAAPrinter.kernel837
{
  public partial class PrintForm277CA : PrintForms
  {
    /// <summary>
    /// Stores the file name shown in the header and the four fonts used by the painters; CharWidth
    /// and DrawPenWidth go to the base class.
    /// </summary>
    public PrintForm277CA(string shortFileName, PrintColor printColor, Font headerFont, Font labelFont, Font dataFont, Font Arial16Font, float CharWidth = 1.68f, float DrawPenWidth = 2.0f) : base(printColor, CharWidth, DrawPenWidth)
    {
      _shortFileName = shortFileName;
      _headerFont = headerFont;
      _labelFont = labelFont;
      _dataFont = dataFont;
      _Arial16Font = Arial16Font;
    }

    /// <summary>
    /// Single-record mode: clearing _records makes Print_ClaimResponse print this record and return
    /// true after it, and the record is never disposed here, so the caller keeps ownership.
    /// </summary>
    public void SetRecord(DynamicArray record, long currentID)
    {
      _record = record;
      _currentId = currentID;
      _records = null;
    }

    /// <summary>
    /// Multi-record mode: records are looked up by _currentId from 1 up to records.Count, so keys
    /// must run 1..Count. Any previously set single record is disposed so Print_ClaimResponse reads
    /// from the dictionary instead.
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
    /// Called at the start of every Print_ClaimResponse call; it has no body.
    /// </summary>
    public void Initialize()
    {
    }
    /// <summary>
    /// Called from the exception path of Print_ClaimResponse before rethrowing; it has no body.
    /// </summary>
    public void DisposeFonts()
    {
    }

    /// <summary>
    /// Reset Variables
    /// </summary>
    public void ResetVariables()
    {
      // Only the service-line cursor is reset; BeginPrint resets the remaining cursors.
      _currentPosition = 1;
    }

    /// <summary>
    /// Page-break test used by every painter before drawing a block of estimated height. Example:
    /// SegmentHeight 250 with segmentLength 25 gives 275 &gt; 270, so the position is moved to 10
    /// (top of the next page) and true is returned; 245 + 25 = 270 still fits.
    /// </summary>
    public bool CheckForNewPage(int segmentLength)
    {
      if (SegmentHeight + segmentLength > 270)
      {
        SegmentHeight = 10;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Label text goes in the label font with PaintBrush at the current row.
    /// </summary>
    public void DrawLabel(string text, float xPos)
    {
      oPrinter.DrawString(text, _labelFont, PaintBrush, xPos, SegmentHeight);
    }
    /// <summary>
    /// Data text goes in the data font in black at the current row.
    /// </summary>
    public void DrawText(string text, float xPos)
    {
      oPrinter.DrawString(text, _dataFont, BlackBrush, xPos, SegmentHeight);
    }
    /// <summary>
    /// Draws the title, rule and the file/partner/date/transaction block, framed from y 5. Trace
    /// with a file name: 18 → 23 → 28 → 33, frame height 28, then 36 for the next section. Fields
    /// 2, 7/8 and 12 supply partner ID, date/time and transaction ID. Exceptions thrown while
    /// drawing are caught and ignored, so printing continues.
    /// </summary>
    public void PaintHeader(DynamicArray currentItem, string shortFileName)
    {
      try
      {
        SegmentHeight = 10;
        // On a continuation page only the position reset to 10 happens.
        if (mClaimsNewPage) return;
        oPrinter.DrawString("Claim Status Information", _Arial16Font, PaintBrush, 85, 6);
        oPrinter.DrawLine(new Pen(PaintBrush, 1), 8, 15, 208, 15);

        SegmentHeight = 18;

        if (!string.IsNullOrEmpty(shortFileName))
        {
          oPrinter.DrawString("Filename:", _labelFont, PaintBrush, 10, SegmentHeight);
          oPrinter.DrawString(shortFileName, _dataFont, BlackBrush, 40, SegmentHeight);
          SegmentHeight += 5;
        }

        oPrinter.DrawString("Trading Partner ID:", _labelFont, PaintBrush, 10, SegmentHeight);
        oPrinter.DrawString(currentItem.Field(2).StringValue, _dataFont, BlackBrush, 40, SegmentHeight);

        oPrinter.DrawString("Document Date:", _labelFont, PaintBrush, 110, SegmentHeight);
        oPrinter.DrawString(currentItem.Oconv("D4/", 7) + " " + currentItem.Oconv("MT", 8), _dataFont, BlackBrush, 142, SegmentHeight);

        SegmentHeight += 5;

        oPrinter.DrawString("Transaction ID:", _labelFont, PaintBrush, 10, SegmentHeight);
        oPrinter.DrawString(currentItem.Field(12).StringValue, _dataFont, BlackBrush, 40, SegmentHeight);

        SegmentHeight += 5;
        oPrinter.DrawRectangle(DrawPen, 8, 5, 200, SegmentHeight - 5);
        SegmentHeight += 3;
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Draws the record title between two bold bars: "Claim Acknowledgment N" for CA records,
    /// otherwise "Response N" or "Request N", where N is _currentId. The bar positions differ per
    /// variant to frame the different text widths.
    /// </summary>
    public void PaintIndex(bool isResponse, bool isCA)
    {
      if (mClaimsNewPage) return;
      if (isCA)
      {
        BoldLine(20, 55);
        BoldLine(138, 55);
        oPrinter.DrawString("Claim Acknowledgment   " + _currentId.ToString(), _Arial16Font, BlackBrush, 80, SegmentHeight);
      }
      else
      {
        BoldLine(20, 70);
        BoldLine(124, 64);
        string strResponse = isResponse
                               ? "Response "
                               : "Request ";
        oPrinter.DrawString(strResponse + _currentId.ToString(), _Arial16Font, BlackBrush, 95, SegmentHeight);
      }
      SegmentHeight += 7;
    }

    public void BoldLine(int start, int length)
    {
      // A filled bar 1.5 units high, 1.5 below the current row, so it sits at mid-height of the
      // title text.
      oPrinter.FillRectangle(BlackBrush, start, SegmentHeight + 1.5f, length, 1.5f);
    }

    /// <summary>
    /// Light gray fill plus frame across the same x 8..208 span that every other section box uses.
    /// </summary>
    public void DrawGreyRectangle(float yStart, float height)
    {
      oPrinter.FillRectangle(LightGrayBrush, 8, yStart, 200, height);
      oPrinter.DrawRectangle(DrawPen, 8, yStart, 200, height);
    }

    /// <summary>
    /// Draws one category/status/entity group. It returns without moving when category and status
    /// are both empty. Each row starts 5 lower (5 + 5, plus 3 for an entity), so the caller adds
    /// the gap after the last row.
    /// </summary>
    public void PaintClaimStatus(string claimCategory, string claimStatus, string entity)
    {
      if (string.IsNullOrEmpty(claimCategory) && string.IsNullOrEmpty(claimStatus)) return;
      SegmentHeight += 5;

      oPrinter.DrawString("a. Claims Category:", _labelFont, PaintBrush, 10, SegmentHeight);
      // The category lookup text is cut at the first "-" and is shown only when longer than one
      // character.
      string temp = DictionaryCS.StatusCategory[claimCategory];
      if (temp.Length > 1)
      {
        oPrinter.DrawString(Unidata.Field(temp, "-", 1), _dataFont, BlackBrush, 39, SegmentHeight);
      }
      SegmentHeight += 5;

      oPrinter.DrawString("b. Claims Status:", _labelFont, PaintBrush, 10, SegmentHeight);
      temp = DictionariesMethods.RefLookUpInDict(DictionaryCS.ClaimStatusCode, claimStatus);
      if (temp.Length > 1)
      {
        oPrinter.DrawString(temp, _dataFont, BlackBrush, 39, SegmentHeight);
      }

      if (!string.IsNullOrEmpty(entity))
      {
        SegmentHeight += 3;
        oPrinter.DrawString("Entity", _labelFont, PaintBrush, 14, SegmentHeight);
        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(DictionaryCS.EntityCode, entity), _dataFont, BlackBrush, 39, SegmentHeight);
      }
    }
    /// <summary>
    /// Computes the x where a value follows a label of typeRef starting at pos. It uses 1.9 units
    /// per character up to 20 characters and 1.6 beyond, caps the result at pos + 80 and raises it
    /// to minpos. Example: "NPI:" at 110 gives 117.6, raised to 130; a 30-character label gives
    /// 158; a 60-character one is capped at 190. An empty label returns pos without the minpos
    /// floor.
    /// </summary>
    public static float DefineRefPosition(string typeRef, float pos, float minpos)
    {
      float pos2;
      if (string.IsNullOrEmpty(typeRef)) pos2 = pos;
      else
      {
        if (typeRef.Length > 20) pos2 = pos + typeRef.Length * 1.6f;
        else pos2 = pos + typeRef.Length * 1.9f;
        if (pos2 > pos + 80) pos2 = pos + 80;
        if (pos2 < minpos) return minpos;
      }
      return pos2;
    }

    /// <summary>
    /// The record set by SetRecord; null in multi-record mode.
    /// </summary>
    public DynamicArray CurrentRecord
    {
      get
      {
        return _record;
      }
    }

    public int ServiseLines { get; set; }

    /// <summary>
    /// Adapter so a PrintDocument BeginPrint event can be wired directly.
    /// </summary>
    public void BeginPrint(object sender, PrintEventArgs e)
    {
      BeginPrint();
    }

    /// <summary>
    /// Adapter for the PrintDocument EndPrint event.
    /// </summary>
    public void EndPrint(object sender, PrintEventArgs e)
    {
      EndPrint();
    }

    public void SetGraphics(System.Drawing.Graphics gr)
    {
      //Not used by this class
    }

    /// <summary>
    /// PrintPage() returns true when the job is finished, so more pages are requested while it
    /// returns false.
    /// </summary>
    public void PrintPage(object sender, PrintPageEventArgs e)
    {
      SetGraphics(e.Graphics);
      e.HasMorePages = !PrintPage();

    }

    /// <summary>
    /// Resets every resume cursor and flag before the first page; _currentId is left as set by
    /// SetRecord or SetRecordSet.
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
    /// Rebuilds the ordered section painters and restarts at the first one. The list order is the
    /// print order, and _headerSegmentsPrinted indexes into it across pages.
    /// </summary>
    public void ResetHeaderSegments()
    {
      _headerSegmentsPrinted = 0;
      headerSegments = new List<PrintSegment>
      {
        new PrintSegment(PaintPayer),
        new PrintSegment(PaintReceiver),
        new PrintSegment(PaintProviderResponse),
        new PrintSegment(PaintPatient),
        new PrintSegment(PaintClaim)
      };
    }

    /// <summary>
    /// True means the whole job is printed; false means call again for another page.
    /// </summary>
    public bool PrintPage()
    {
      return Print_ClaimResponse();
    }

    public void EndPrint()
    {
    }

    public event EventHandler<RecordPrintedEventArgs> RecordIsPrinted;
    /// <summary>
    /// Raised only in single-record mode, after that record has printed completely.
    /// </summary>
    public void OnRecordIsPrinted(RecordPrintedEventArgs e)
    {
      RecordIsPrinted?.Invoke(this, e);
    }


    /// <summary>
    /// True once the title block for the current record is drawn; cleared when the record finishes
    /// so the next record gets its own.
    /// </summary>
    public bool _claimStatusHeaderPrinted = false;
    public List<PrintSegment> headerSegments;
    /// <summary>
    /// Index in headerSegments of the next section to print; it survives page breaks so finished
    /// sections are not repeated.
    /// </summary>
    public int _headerSegmentsPrinted;
    /// <summary>
    /// Shared by PaintReceiver, PaintProviderResponse, PaintClaim and PaintLineResponse: true means
    /// the current section's top block is drawn, so a resumed call goes straight to its repeating
    /// items.
    /// </summary>
    public bool _headerIsPrinted = false;
    /// <summary>
    /// True once the current service line's header rows are drawn, so a page break inside its
    /// adjustments does not redraw them.
    /// </summary>
    public bool _lineHeaderIsPrinted = false;
    /// <summary>
    /// Selects the acknowledgment layout; set per page from field 13.
    /// </summary>
    public bool _isCA = false;
    public Dictionary<long, string> _records = null;
    public DynamicArray _record = null;
    /// <summary>
    /// Set when the service-line section overflows a page, and cleared when the record finishes;
    /// PaintHeader and PaintIndex skip drawing while it is set.
    /// </summary>
    public bool mClaimsNewPage;
    /// <summary>
    /// 1-based record number, used as the dictionary key in multi-record mode and printed in the
    /// title.
    /// </summary>
    public long _currentId = 1;
    /// <summary>
    /// 1-based service line at which PaintLineResponse resumes.
    /// </summary>
    public int _currentPosition = 1;
    /// <summary>
    /// Current vertical drawing position; painters advance it as they draw, and CheckForNewPage
    /// resets it to 10 on a break.
    /// </summary>
    public float SegmentHeight;
    public float SegmentHeightFactor = 0;

    /// <summary>
    /// Prints as much of the current record as fits on one page. It returns true when the job is
    /// done, and false after a page break or after finishing a record that is not the last in the
    /// set.
    /// </summary>
    public bool Print_ClaimResponse()
    {
      DynamicArray claimsItem = null;
      // In multi-record mode the record is parsed from its string on each call and disposed in
      // finally; in single-record mode the caller's record is used and kept.
      bool ownsItem = _record == null;
      try
      {
        Initialize();
        claimsItem = _record != null ? _record : new DynamicArray(_records[_currentId]);
        // Field 13 containing "X214" marks an acknowledgment and switches every painter to its CA
        // rows.
        _isCA = claimsItem.Field(13).StringValue.Contains("X214");

        // Runs once per record. On a continuation page CheckForNewPage has already moved the
        // position to 10, so the sections resume at the top without a title.
        if (!_claimStatusHeaderPrinted)
        {
          PaintHeader(claimsItem, _shortFileName);
          PaintIndex(true, _isCA);
          _claimStatusHeaderPrinted = true;
          ResetHeaderSegments();
        }

        // A false return stops the page with the index still on the unfinished section, so the
        // next call re-enters that same section.
        for (; _headerSegmentsPrinted < headerSegments.Count; _headerSegmentsPrinted++)
          if (!headerSegments[_headerSegmentsPrinted].Print(claimsItem)) return false;

        // The section loop is already complete here, so the following call goes straight back into
        // PaintLineResponse at its saved line and adjustment.
        if (!PaintLineResponse(claimsItem))
        {
          mClaimsNewPage = true;
          MaxPage++;
          return false;
        }

        mClaimsNewPage = false;
        _claimStatusHeaderPrinted = false;

        // In multi-record mode every record ends its page. Example with 3 records: ids 1 and 2
        // return false (new page, next id) and id 3 resets the cursors and returns true.
        if (_records != null)
        {
          if (_currentId == _records.Count)
          {
            _currentId = 1;
            _currentPosition = 1;
            return true;
          }

          _currentId++;
          MaxPage++;
          return false;
        }

        OnRecordIsPrinted(new RecordPrintedEventArgs(claimsItem));
        return true;
      }
      catch (Exception)
      {
        _currentId = 1;
        DisposeFonts();
        throw;
      }
      finally
      {
        // Disposes only a record created in this call.
        if (ownsItem) claimsItem?.Dispose();
      }
    }

    /// <summary>
    /// Draws the payer box and never asks for a new page, so it always returns true. Field 20 holds
    /// the name (2), ID qualifier (3) and ID (4); a qualifier with no IDCode text leaves typeRes as
    /// ":" and the ID row is skipped. Exceptions are caught, and true is still returned.
    /// </summary>
    public bool PaintPayer(DynamicArray claimItem)
    {
      try
      {
        float initialPos = SegmentHeight;
        SegmentHeight+=1;

        oPrinter.DrawString("Payer:", _labelFont, PaintBrush, 10, SegmentHeight);
        oPrinter.DrawString(claimItem.Value(20, 2).StringValue, _dataFont, BlackBrush, 23, SegmentHeight);

        string typeRes = DictionaryCS.IDCode[claimItem.Value(20, 3).StringValue] + ":";
        if (typeRes != ":")
        {
          oPrinter.DrawString(typeRes, _labelFont, PaintBrush, 110, SegmentHeight);
          oPrinter.DrawString(claimItem.Value(20, 4).StringValue, _dataFont, BlackBrush, DefineRefPosition(typeRes, 110, 130), SegmentHeight);
        }
        SegmentHeight += 5;

        // Field 16 holds communication qualifiers and field 17 the numbers at the same positions.
        // Locate finds the position of "ED", "TE", "EX", "FX" or "EM" so the matching field 17
        // value is printed.
        if (!string.IsNullOrEmpty(claimItem.Field(15).StringValue) || !string.IsNullOrEmpty(claimItem.Field(16).StringValue))
        {
          oPrinter.DrawString("Payer Contact:", _labelFont, PaintBrush, 10, SegmentHeight);
          oPrinter.DrawString(claimItem.Field(15).StringValue, _dataFont, BlackBrush, 32, SegmentHeight);
          int pos;
          if (claimItem.Field(16).Locate("ED", out pos, "AL"))
          {
            oPrinter.DrawString("EDI Access No:", _labelFont, PaintBrush, 130, SegmentHeight);
            oPrinter.DrawString(claimItem.Value(17, pos).StringValue, _dataFont, BlackBrush, 155, SegmentHeight);
          }

          SegmentHeight += 5;
          string temp = "";
          // A phone number is formatted first, and an extension is appended to it; the extension
          // alone prints when no phone is found.
          if (claimItem.Field(16).Locate("TE", out pos, "AL")) temp = StringFunc.Phone(claimItem.Value(17, pos).StringValue);
          if (claimItem.Field(16).Locate("EX", out pos, "AL")) temp += " Ext. " + claimItem.Value(17, pos).StringValue;
          oPrinter.DrawString("Tel:", _labelFont, PaintBrush, 10, SegmentHeight);
          if (!string.IsNullOrEmpty(temp)) oPrinter.DrawString(temp, _dataFont, BlackBrush, 17, SegmentHeight);

          temp = "";
          if (claimItem.Field(16).Locate("FX", out pos, "AL")) temp = StringFunc.Phone(claimItem.Value(17, pos).StringValue);
          oPrinter.DrawString("Fax:", _labelFont, PaintBrush, 60, SegmentHeight);
          if (!string.IsNullOrEmpty(temp)) oPrinter.DrawString(temp, _dataFont, BlackBrush, 70, SegmentHeight);

          oPrinter.DrawString("Email:", _labelFont, PaintBrush, 100, SegmentHeight);
          if (claimItem.Field(16).Locate("EM", out pos, "AL"))
          {
            oPrinter.DrawString(claimItem.Value(17, pos).StringValue, _dataFont, BlackBrush, 132, SegmentHeight);
          }
          SegmentHeight += 5;
        }

        // Acknowledgments add the control ID (field 21) and the received and process dates (field
        // 22, values 1 and 2).
        if (_isCA)
        {
          DrawLabel("Transmission Receipt Control ID:", 10);
          DrawText(claimItem.Field(21).StringValue, 60);

          SegmentHeight += 5;

          DrawLabel("Received Date:", 10);
          DrawText(StringFunc.DateFormat(claimItem.Value(22, 1).StringValue, "D8"), 40);

          DrawLabel("Process Date:", 110);
          DrawText(StringFunc.DateFormat(claimItem.Value(22, 2).StringValue, "D8"), 140);

          SegmentHeight += 5;
        }


        // The frame is sized from the starting position to wherever the optional rows ended.
        oPrinter.DrawRectangle(DrawPen, 8, initialPos, 200, SegmentHeight - initialPos);
        SegmentHeight += 3;
      }
      catch (Exception) { }
      return true;
    }

    /// <summary>
    /// Draws the receiver block once, then its status items from field 27 through PaintSTC. A false
    /// from PaintSTC leaves _headerIsPrinted true, so the next page prints only the remaining
    /// items. The block itself has no room check.
    /// </summary>
    public bool PaintReceiver(DynamicArray claimItem)
    {
      try
      {
        if (!_headerIsPrinted)
        {
          float initialPos = SegmentHeight;
          SegmentHeight+=1;

          oPrinter.DrawString("Receiver:", _labelFont, PaintBrush, 10, SegmentHeight);

          // Name parts from field 25 values 4, 5, 7 and 3 are joined with spaces; Trim only
          // removes leading and trailing gaps from empty parts.
          string temp = (claimItem.Value(25, 4).StringValue + " " + claimItem.Value(25, 5).StringValue + " " + claimItem.Value(25, 7).StringValue + " " + claimItem.Value(25, 3).StringValue).Trim();
          oPrinter.DrawString(temp, _dataFont, BlackBrush, 30, SegmentHeight);

          string typeRes = DictionaryCS.IDCode[claimItem.Value(25, 8).StringValue] + ":"; ;
          if (typeRes != ":")
          {
            oPrinter.DrawString(typeRes, _labelFont, PaintBrush, 110, SegmentHeight);
            oPrinter.DrawString(claimItem.Value(25, 9).StringValue, _dataFont, BlackBrush, DefineRefPosition(typeRes, 110, 130), SegmentHeight);
          }
          SegmentHeight += 5;

          // The trace number from field 26 gets its own row, since addLine defaults to true.
          PaintTRN(claimItem.Field(26).StringValue);

          // Acknowledgments add quantity totals (field 28) and amount totals (field 29), each row
          // only when its field is non-empty.
          if (_isCA)
          {
            if (!string.IsNullOrEmpty(claimItem.Field(28).StringValue))
            {
              DrawLabel("Total Accepted Quantity:", 10);
              DrawText(claimItem.Value(28, 1).StringValue, 50);

              DrawLabel("Total Rejected Quantity:", 110);
              DrawText(claimItem.Value(28, 2).StringValue, 150);
              SegmentHeight += 5;
            }
            if (!string.IsNullOrEmpty(claimItem.Field(29).StringValue))
            {
              DrawLabel("Total Accepted Amount:", 10);
              DrawText(claimItem.Value(29, 1).StringValue.FormatC(), 50);

              DrawLabel("Total Rejected Amount:", 110);
              DrawText(claimItem.Value(29, 2).StringValue.FormatC(), 150);
              SegmentHeight += 5;
            }
          }

          oPrinter.DrawRectangle(DrawPen, 8, initialPos, 200, SegmentHeight - initialPos);

          _headerIsPrinted = true;
        }

        if (!PaintSTC(claimItem, 27)) return false;

        SegmentHeight += 3;
      }
      catch (Exception) { }
      // Cleared so the next section starts with its own top block.
      _headerIsPrinted = false;
      return true;
    }
    /// <summary>
    /// 1-based index of the next repeated item to draw, shared by PaintSTC, the status groups in
    /// PaintClaim and the adjustments in PaintLineResponse; each resets it to 1 when its loop
    /// completes.
    /// </summary>
    public int _stcPos;

    /// <summary>
    /// Draws one framed box per value of fieldIndex (27 for receiver, 32 for provider). Subvalue 1
    /// is the effective date, 5 the action code, 6 the charges and 8 a message; subvalues 2..4 each
    /// hold a category/status/entity triple. On a page break the item number is saved and false is
    /// returned.
    /// </summary>
    public bool PaintSTC(DynamicArray claimItem, int fieldIndex)
    {
      int count = claimItem.Field(fieldIndex).count;
      for (int i = _stcPos; i <= count; i++)
      {
        // countCat is the highest of subvalues 4, 3, 2 that is non-empty, or 0 when none is.
        int countCat = 0;
        for (int j = 4; j >= 2; j--)
        {
          if (!string.IsNullOrEmpty(claimItem.SubValue(fieldIndex, i, j).StringValue))
          {
            countCat = j;
            break;
          }
        }
        // Estimated height is 6 plus 13 per status triple beyond the first; with countCat 3 that
        // is 6 + 26 = 32.
        if (CheckForNewPage(6 + (countCat - 1) * 13))
        {
          _stcPos = i;
          return false;
        }
        float initialPos = SegmentHeight;
        SegmentHeight+=1;

        oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 10, SegmentHeight);
        oPrinter.DrawString(claimItem.Oconv("D4/", fieldIndex, i, 1), _dataFont, BlackBrush, 35, SegmentHeight);
        if (_isCA)
        {
          DrawLabel("Action:", 65);
          string actionDesc = "";
          // The action code mapping is the same as GetActionDesc: "U" gives Reject, "WQ" gives
          // Accept, and any other code prints empty.
          if (claimItem.SubValue(fieldIndex, i, 5).StringValue == "U") actionDesc = "Reject";
          else if (claimItem.SubValue(fieldIndex, i, 5).StringValue == "WQ") actionDesc = "Accept";
          DrawText(actionDesc, 77);

          DrawLabel("Total Submitted Charges:", 130);
          DrawText(claimItem.SubValue(fieldIndex, i, 6).StringValue.FormatC(), 168);
        }
        for (int j = 2; j <= countCat; j++) PaintClaimStatus(claimItem.TextValue(fieldIndex, i, j, 1).StringValue, claimItem.TextValue(fieldIndex, i, j, 2).StringValue, claimItem.TextValue(fieldIndex, i, j, 3).StringValue);
        SegmentHeight += 5;
        // Only the two field numbers used by the callers print a message line.
        if (fieldIndex == 32) PrintMessage(claimItem.SubValue(32, i, 8).StringValue);
        if (fieldIndex == 27) PrintMessage(claimItem.SubValue(27, i, 8).StringValue);
        oPrinter.DrawRectangle(DrawPen, 8, initialPos, 200, SegmentHeight - initialPos);
      }
      // All items drew, so the next PaintSTC call starts at the first item.
      _stcPos = 1;
      _headerIsPrinted = false;
      return true;
    }

    /// <summary>
    /// Draws the provider block on a grey background, then the provider status items from field 32.
    /// The block height is computed first so the background can be filled before the text is drawn
    /// over it.
    /// </summary>
    public bool PaintProviderResponse(DynamicArray claimItem)
    {
      if (!_headerIsPrinted)
      {
        // Height is 6, plus 5 for a trace number and, for CA records, plus 5 for each totals row.
        // Example: CA with trace and both totals gives 21, matching 1 + 5 + 5 + 5 + 5 of actual
        // advances.
        int height = 6;
        string trn = claimItem.Field(31).StringValue;
        if (!string.IsNullOrEmpty(trn))
        {
          height += 5;
        }

        bool isTotalCountIsPresent = false;
        bool isTotalAmountIsPresent = false;
        if (_isCA)
        {
          isTotalCountIsPresent = !string.IsNullOrEmpty(claimItem.Field(34).StringValue);
          isTotalAmountIsPresent = !string.IsNullOrEmpty(claimItem.Field(35).StringValue);

          if (isTotalCountIsPresent)
          {
            height += 5;
          }
          if (isTotalAmountIsPresent)
          {
            height += 5;
          }
        }

        if (CheckForNewPage(height)) return false;

        DrawGreyRectangle(SegmentHeight, height);
        SegmentHeight+=1;

        oPrinter.DrawString("Provider Name:", _labelFont, PaintBrush, 10, SegmentHeight);
        // Name parts from field 30 values 4, 5, 7 and 3, joined the same way as the receiver name.
        string temp = (claimItem.Value(30, 4).StringValue + " " + claimItem.Value(30, 5).StringValue + " " + claimItem.Value(30, 7).StringValue + " " + claimItem.Value(30, 3).StringValue).Trim();
        oPrinter.DrawString(temp, _dataFont, BlackBrush, 37, SegmentHeight);

        string typeRes = DictionaryCS.IDCode[claimItem.Value(30, 8).StringValue] + ":";
        if (typeRes != ":")
        {
          oPrinter.DrawString(typeRes, _labelFont, PaintBrush, 110, SegmentHeight);
          oPrinter.DrawString(claimItem.Value(30, 9).StringValue, _dataFont, BlackBrush, DefineRefPosition(typeRes, 110, 130), SegmentHeight);
        }

        SegmentHeight += 5;

        // addLine false keeps the trace number on the same row; the CA commercial-number row at x
        // 110 or the else branch's +5 closes that row.
        PaintTRN(trn, false);

        if (_isCA)
        {
          if (!string.IsNullOrEmpty(claimItem.Field(33).StringValue))
          {
            DrawLabel("Provider Commercial No: ", 110);
            DrawText(claimItem.Field(33).StringValue, 150);
          }
          SegmentHeight += 5;

          if (isTotalCountIsPresent)
          {
            DrawLabel("Total Accepted Quantity:", 10);
            DrawText(claimItem.Value(34, 1).StringValue, 50);

            DrawLabel("Total Rejected Quantity:", 110);
            DrawText(claimItem.Value(34, 2).StringValue, 150);
            SegmentHeight += 5;
          }


          if (isTotalAmountIsPresent)
          {
            DrawLabel("Total Accepted Amount:", 10);
            DrawText(claimItem.Value(35, 1).StringValue.FormatC(), 50);

            DrawLabel("Total Rejected Amount:", 110);
            DrawText(claimItem.Value(35, 2).StringValue.FormatC(), 150);
            SegmentHeight += 5;
          }
        }
        else
        {
          SegmentHeight += 5;
        }

        _headerIsPrinted = true;
      }

      // A page break here keeps _headerIsPrinted true, so the grey block is not redrawn on resume.
      if (!PaintSTC(claimItem, 32)) return false;

      SegmentHeight += 5;
      _headerIsPrinted = false;
      return true;
    }

    /// <summary>
    /// Draws nothing and does not move when the trace number is empty.
    /// </summary>
    public void PaintTRN(string trnNumber, bool addLine = true)
    {
      if (string.IsNullOrEmpty(trnNumber)) return;

      oPrinter.DrawString("Trace Number:", _labelFont, PaintBrush, 10, SegmentHeight);
      oPrinter.DrawString(trnNumber, _dataFont, BlackBrush, 37, SegmentHeight);

      // Callers that put more text on the same row pass false and advance themselves.
      if (addLine)
      {
        SegmentHeight += 5;
      }
    }

    /// <summary>
    /// Draws the subscriber or patient box (fields 43–48, 58–59), plus a second patient box when
    /// field 75 is present (fields 75–80, 90–91). On a page break it returns false and the whole
    /// box is drawn again on the next page.
    /// </summary>
    public bool PaintPatient(DynamicArray claimItem)
    {
      // Starting one unit above the text row makes the frame enclose the first line.
      float initialPos = SegmentHeight - 1;
      string dob1 = claimItem.Oconv("D4/", 58);
      string fName = claimItem.Field(75).StringValue;
      string dob2 = claimItem.Oconv("D4/", 90);

      // Height is 8, plus 5 for the first DOB, plus 5 for a second name and 5 more for its DOB.
      // Example: first DOB and second name without DOB give 8 + 5 + 5 = 18.
      int height = 8 + (!string.IsNullOrEmpty(dob1) ? 5 : 0) + (!string.IsNullOrEmpty(fName) ? (5 + (!string.IsNullOrEmpty(dob2) ? 5 : 0)) : 0);
      if (CheckForNewPage(height)) return false;

      string patType;
      // The first person is labelled Patient for CA records and Subscriber otherwise.
      if (_isCA) patType = "Patient";
      else patType = "Subscriber";

      oPrinter.DrawString(patType + " Name:", _labelFont, PaintBrush, 10, SegmentHeight);

      string temp = (claimItem.Field(44).StringValue + " " + claimItem.Field(45).StringValue + " " + claimItem.Field(46).StringValue + " " + claimItem.Field(43).StringValue).Trim();
      oPrinter.DrawString(temp, _dataFont, BlackBrush, 42, SegmentHeight);

      temp = DictionaryCS.IDCode[claimItem.Field(47).StringValue] + ":";
      if (temp != ":")
      {
        oPrinter.DrawString(temp, _labelFont, PaintBrush, 110, SegmentHeight);
        oPrinter.DrawString(claimItem.Field(48).StringValue, _dataFont, BlackBrush, DefineRefPosition(temp, 110, 42), SegmentHeight);
      }

      SegmentHeight += 5;

      if (!string.IsNullOrEmpty(dob1))
      {
        oPrinter.DrawString(patType + " DOB:", _labelFont, PaintBrush, 10, SegmentHeight);
        oPrinter.DrawString(dob1, _dataFont, BlackBrush, 42, SegmentHeight);

        oPrinter.DrawString(patType + " Sex:", _labelFont, PaintBrush, 110, SegmentHeight);
        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(DictionaryCS.GenderCode, claimItem.Field(59).StringValue), _dataFont, BlackBrush, 145, SegmentHeight);

        SegmentHeight += 5;
      }

      if (!string.IsNullOrEmpty(fName))
      {

        oPrinter.DrawString("Patient Name:", _labelFont, PaintBrush, 10, SegmentHeight);
        temp = (claimItem.Field(76).StringValue + " " + claimItem.Field(77).StringValue + " " + claimItem.Field(78).StringValue + " " + fName).Trim();
        oPrinter.DrawString(temp, _dataFont, BlackBrush, 42, SegmentHeight);
        temp = DictionaryCS.IDCode[claimItem.Field(79).StringValue] + ":";
        if (temp != ":")
        {
          oPrinter.DrawString(temp, _labelFont, PaintBrush, 110, SegmentHeight);
          oPrinter.DrawString(claimItem.Field(80).StringValue, _dataFont, BlackBrush, DefineRefPosition(temp, 110, 42), SegmentHeight);
        }
        SegmentHeight += 5;

        if (!string.IsNullOrEmpty(dob2))
        {
          oPrinter.DrawString("Patient DOB:", _labelFont, PaintBrush, 10, SegmentHeight);
          oPrinter.DrawString(dob2, _dataFont, BlackBrush, 42, SegmentHeight);

          oPrinter.DrawString("Patient Sex:", _labelFont, PaintBrush, 110, SegmentHeight);
          oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(DictionaryCS.GenderCode, claimItem.Field(91).StringValue), _dataFont, BlackBrush, 145, SegmentHeight);
          SegmentHeight += 5;
        }
      }

      oPrinter.DrawRectangle(DrawPen, 8, initialPos, 200, SegmentHeight - initialPos);
      SegmentHeight += 2;
      return true;
    }
    /// <summary>
    /// Maps an action code to its label; any code other than "U" or "WQ" gives an empty string.
    /// </summary>
    public static string GetActionDesc(string code)
    {

      if (code == "U")
        return "Reject";
      if (code == "WQ")
        return "Accept";
      return "";
    }
    /// <summary>
    /// Draws the claim block (trace number, reference pairs, service dates) once, then one box per
    /// claim status group from field 100 onward, resuming at _stcPos after a page break.
    /// </summary>
    public bool PaintClaim(DynamicArray claimItem)
    {
      float initialPos = SegmentHeight - 1;
      if (!_headerIsPrinted)
      {
        int count = claimItem.Field(38).count;
        string fromDate = claimItem.Oconv("D4/", 63);
        // References print two per row. Example: 3 references give 5 + 5 × 2 = 15, or 20 with a
        // service date.
        int height = 5 + 5 * (int)Math.Ceiling(count / 2d) + (!string.IsNullOrEmpty(fromDate) ? 5 : 0);
        if (CheckForNewPage(height)) return false;

        oPrinter.DrawString("Trace Number:", _labelFont, PaintBrush, 10, SegmentHeight);
        oPrinter.DrawString(claimItem.Field(40).StringValue, _dataFont, BlackBrush, 40, SegmentHeight);

        _headerIsPrinted = true;

        for (int i = 1; i <= count; i++)
        {
          // Odd i (width 0) starts a new row at x 10; even i goes on the same row at x 110.
          int width = (i - 1) % 2;
          if (width == 0) SegmentHeight += 5;
          // Field 38 holds reference qualifiers looked up in REFcode, and field 39 the values at
          // the same positions.
          string typeRes = DictionariesMethods.RefLookUpInDict(DictionaryCS.REFcode, claimItem.Value(38, i).StringValue) + ":";
          oPrinter.DrawString(typeRes, _labelFont, PaintBrush, 10 + width * 100, SegmentHeight);
          oPrinter.DrawString(claimItem.Value(39, i).StringValue, _dataFont, BlackBrush, DefineRefPosition(typeRes, 10 + width * 100, 40 + width * 100), SegmentHeight);
        }
        SegmentHeight += 5;

        if (!string.IsNullOrEmpty(fromDate))
        {
          oPrinter.DrawString("Service Date:", _labelFont, PaintBrush, 10, SegmentHeight);
          // A non-empty end date in field 64 turns the single date into a "from - to" range.
          if (!string.IsNullOrEmpty(claimItem.Field(64).StringValue))
            fromDate = fromDate + " - " + claimItem.Oconv("D4/", 64);
          oPrinter.DrawString(fromDate, _dataFont, BlackBrush, 40, SegmentHeight);
          SegmentHeight += 5;
        }
        oPrinter.DrawRectangle(DrawPen, 8, initialPos, 200, SegmentHeight - initialPos);
        _headerIsPrinted = true;
      }

      // Each value of field 100 is one status group. Its subvalues in fields 100–102 are
      // category/status/entity triples, and fields 103–111 hold that group's dates, amounts,
      // payment, EFT, action and message.
      for (int i = _stcPos; i <= claimItem.Field(100).count; i++)
      {
        string paymentMethodCode = claimItem.Value(107, i).StringValue;
        string paymentAdjudicationDate = claimItem.Oconv("D4/", 106, i);
        string eftNumber = claimItem.Value(109, i).StringValue;
        string eftDate = claimItem.Oconv("D4/", 108, i);

        int countCat = claimItem.Value(100, i).count;
        // Each triple reserves 13, plus 5 for each optional payment or EFT row. Example: 2 triples
        // with payment data give 6 + 26 + 5 = 37.
        int height = 6 + countCat * 13;
        if (!string.IsNullOrEmpty(paymentMethodCode) || !string.IsNullOrEmpty(paymentAdjudicationDate)) height += 5;
        if (!string.IsNullOrEmpty(eftNumber) || !string.IsNullOrEmpty(eftDate)) height += 5;

        if (CheckForNewPage(height))
        {
          _stcPos = i;
          return false;
        }
        float prhigh = SegmentHeight;
        SegmentHeight+=1;

        // CA records show effective date, action and charge; other records show charged, paid and
        // effective date.
        if (_isCA)
        {
          DrawLabel("Effective Date:", 10);
          DrawText(claimItem.Oconv("D4/", 103, i), 35);

          DrawLabel("Action:", 65);
          DrawText(GetActionDesc(claimItem.Value(110, i).StringValue), 77);

          DrawLabel("Charged Amount:", 130);
          DrawText(claimItem.Oconv("MR2", 104, i).FormatC(), 165);
        }
        else
        {
          oPrinter.DrawString("Charged Amount:", _labelFont, PaintBrush, 10, SegmentHeight);
          oPrinter.DrawString(claimItem.Oconv("MR2", 104, i).FormatC(), _dataFont, BlackBrush, 40, SegmentHeight);

          oPrinter.DrawString("Paid Amount:", _labelFont, PaintBrush, 80, SegmentHeight);
          oPrinter.DrawString(claimItem.Oconv("MR2", 105, i).FormatC(), _dataFont, BlackBrush, 105, SegmentHeight);

          oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 140, SegmentHeight);
          oPrinter.DrawString(claimItem.Oconv("D4/", 103, i), _dataFont, BlackBrush, 185, SegmentHeight);
        }

        if (!string.IsNullOrEmpty(paymentMethodCode) || !string.IsNullOrEmpty(paymentAdjudicationDate))
        {
          SegmentHeight += 5;
          oPrinter.DrawString("Payment Method:", _labelFont, PaintBrush, 10, SegmentHeight);
          oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(DictionaryCS.PaymentMethod, paymentMethodCode), _dataFont, BlackBrush, 40, SegmentHeight);

          oPrinter.DrawString("Pay/Adjudication Date:", _labelFont, PaintBrush, 140, SegmentHeight);
          oPrinter.DrawString(paymentAdjudicationDate, _dataFont, BlackBrush, 185, SegmentHeight);
        }

        if (!string.IsNullOrEmpty(eftNumber) || !string.IsNullOrEmpty(eftDate))
        {
          SegmentHeight += 5;
          oPrinter.DrawString("Check/EFT No:", _labelFont, PaintBrush, 10, SegmentHeight);
          oPrinter.DrawString(eftNumber, _dataFont, BlackBrush, 40, SegmentHeight);

          oPrinter.DrawString("Check/EFT Date:", _labelFont, PaintBrush, 140, SegmentHeight);
          oPrinter.DrawString(eftDate, _dataFont, BlackBrush, 185, SegmentHeight);
        }
        for (int j = 1; j <= countCat; j++) PaintClaimStatus(claimItem.SubValue(100, i, j).StringValue, claimItem.SubValue(101, i, j).StringValue, claimItem.SubValue(102, i, j).StringValue);
        SegmentHeight += 5;
        PrintMessage(claimItem.Value(111, i).StringValue);
        oPrinter.DrawRectangle(DrawPen, 8, prhigh, 200, SegmentHeight - prhigh);
      }
      // Resets the shared item cursor and header flag for the next section.
      SegmentHeight += 5;
      _headerIsPrinted = false;
      _stcPos = 1;
      return true;
    }

    /// <summary>
    /// Prints the service-line section: a heading, then for each line in field 66 a header block
    /// and its adjustments from field 120. It resumes at _currentPosition and _stcPos after a page
    /// break. With no service lines it returns true without drawing.
    /// </summary>
    public bool PaintLineResponse(DynamicArray claimItem)
    {
      if (claimItem.Field(66).count == 0) return true;

      if (!_headerIsPrinted)
      {
        // 39 units leave room for the heading plus a first line header, so the heading is not left
        // alone at a page bottom.
        if (CheckForNewPage(39)) return false;

        oPrinter.DrawString("Claim Line Adjudication", _headerFont, BlackBrush, 8, SegmentHeight);
        SegmentHeight += 5;
        _headerIsPrinted = true;
        _currentPosition = 1;
      }

      for (int n = _currentPosition; n <= claimItem.Field(66).count; n++)
      {
        float initialPos = SegmentHeight;
        SegmentHeight+=1;

        // The line header is drawn once per line; a resumed line skips to its remaining
        // adjustments.
        if (!_lineHeaderIsPrinted)
        {
          // The line header needs 34 units; on a break, the same line is redrawn from its header
          // on the next page.
          if (CheckForNewPage(34))
          {
            _currentPosition = n;
            return false;
          }
          oPrinter.DrawString(n.ToString(), _dataFont, BlackBrush, 9, SegmentHeight);
          oPrinter.DrawString("Proc.:", _labelFont, PaintBrush, 14, SegmentHeight);
          // Subvalue marks inside the procedure value are replaced with ":", so a composite code
          // prints as one colon-joined string.
          oPrinter.DrawString(claimItem.Value(66, n).StringValue.Replace(Unidata.SVM, ":"), _dataFont, BlackBrush, 23, SegmentHeight);
          oPrinter.DrawRectangle(DrawPen, 13, SegmentHeight - 1, 37, 6);
          oPrinter.DrawString("Charge:", _labelFont, PaintBrush, 51, SegmentHeight);
          oPrinter.DrawString(claimItem.Oconv("MR2", 124, n).FormatC(), _dataFont, BlackBrush, 64, SegmentHeight);
          oPrinter.DrawRectangle(DrawPen, 50, SegmentHeight - 1, 38, 6);
          oPrinter.DrawString("Paid:", _labelFont, PaintBrush, 89, SegmentHeight);
          oPrinter.DrawString(claimItem.Oconv("MR2", 125, n).FormatC(), _dataFont, BlackBrush, 97, SegmentHeight);
          oPrinter.DrawRectangle(DrawPen, 88, SegmentHeight - 1, 39, 6);
          oPrinter.DrawString("Rev Code:", _labelFont, PaintBrush, 128, SegmentHeight);
          oPrinter.DrawString(claimItem.Value(68, n).StringValue, _dataFont, BlackBrush, 146, SegmentHeight);
          oPrinter.DrawRectangle(DrawPen, 127, SegmentHeight - 1, 37, 6);
          oPrinter.DrawString("Units:", _labelFont, PaintBrush, 165, SegmentHeight);
          oPrinter.DrawString(claimItem.Value(69, n).StringValue, _dataFont, BlackBrush, 177, SegmentHeight);
          oPrinter.DrawRectangle(DrawPen, 13, SegmentHeight - 1, 195, 6);

          // A statement-from date in field 71 adds a row, with a to-date from field 72 when
          // present.
          if (!string.IsNullOrEmpty(claimItem.Value(71, n).StringValue))
          {
            SegmentHeight += 6;
            oPrinter.DrawString("Line Statement From:", _labelFont, PaintBrush, 14, SegmentHeight);
            oPrinter.DrawString(claimItem.Oconv("D4/", 71, n), _dataFont, BlackBrush, 55, SegmentHeight);

            if (!string.IsNullOrEmpty(claimItem.Value(72, n).StringValue))
            {
              oPrinter.DrawString("Line Statement To:", _labelFont, PaintBrush, 100, SegmentHeight);
              oPrinter.DrawString(claimItem.Oconv("D4/", 72, n), _dataFont, BlackBrush, 142, SegmentHeight);
            }
            oPrinter.DrawRectangle(DrawPen, 13, SegmentHeight - 1, 195, 6);
          }

          string provControlNumber = claimItem.Value(73, n).StringValue;
          // Field 70 holds the line control number and field 73 a pharmacy prescription number;
          // the row appears when either is set.
          if (!string.IsNullOrEmpty(claimItem.Value(70, n).StringValue) || !string.IsNullOrEmpty(provControlNumber))
          {
            SegmentHeight += 6;
            oPrinter.DrawString("Provider's Line Item Control No:", _labelFont, PaintBrush, 14, SegmentHeight);
            oPrinter.DrawString(claimItem.Value(70, n).StringValue, _dataFont, BlackBrush, 61, SegmentHeight);
            oPrinter.DrawRectangle(DrawPen, 110, SegmentHeight - 1, 98, 6);
            oPrinter.DrawRectangle(DrawPen, 13, SegmentHeight - 1, 195, 6);

            if (!string.IsNullOrEmpty(provControlNumber))
            {
              DrawLabel("Pharmacy Prescription No:", 111);
              DrawText(provControlNumber, 150);
            }
          }
          SegmentHeight += 6;
          _lineHeaderIsPrinted = true;
        }

        // Each subvalue of field 120 for this line is one adjustment, with the parallel fields
        // 121–134 holding its codes, dates and comments.
        int countADJ = claimItem.Value(120, n).count;

        for (int i = _stcPos; i <= countADJ; i++)
        {
          float initPos = SegmentHeight;

          string paymentMethod = claimItem.SubValue(126, n, i).StringValue;
          string eftNumber = claimItem.SubValue(130, n, i).StringValue;
          string provComments = claimItem.SubValue(134, n, i).StringValue;
          string[] messages = StringFunc.Split(provComments, 64);

          // Reserves 15, plus 15 for a payment group, plus 15 for an EFT group, plus 5 per comment
          // line. Example: payment present, no EFT and a comment split into 2 lines gives 15 + 15
          // + 10 = 40.
          if (CheckForNewPage(15 + (string.IsNullOrEmpty(paymentMethod) ? 0 : 15) + (string.IsNullOrEmpty(eftNumber) ? 0 : 15) + (string.IsNullOrEmpty(provComments) ? 0 : messages.Length * 5)))
          {
            // Closes the line's partial boxes at the last finished adjustment before leaving for
            // the next page.
            oPrinter.DrawRectangle(DrawPen, 13, initialPos, 195, initPos - initialPos - 1);
            oPrinter.DrawRectangle(DrawPen, 8, initialPos, 200, initPos - initialPos - 1);

            _currentPosition = n;
            _stcPos = i;
            return false;
          }

          float pr2high = SegmentHeight - 1;
          oPrinter.DrawString("Effective Date:", _labelFont, PaintBrush, 155, SegmentHeight);
          oPrinter.DrawString(claimItem.Oconv("D4/", 123, n, i), _dataFont, BlackBrush, 180, SegmentHeight);
          // Status, payment and EFT triples are each drawn only when their first code is
          // non-empty.
          PaintLineClaimStatus(claimItem.SubValue(120, n, i).StringValue, claimItem.SubValue(121, n, i).StringValue, claimItem.SubValue(122, n, i).StringValue);
          PaintLineClaimStatus(paymentMethod, claimItem.SubValue(127, n, i).StringValue, claimItem.SubValue(128, n, i).StringValue);
          PaintLineClaimStatus(eftNumber, claimItem.SubValue(131, n, i).StringValue, claimItem.SubValue(132, n, i).StringValue);
          PrintMessage(provComments);
          oPrinter.DrawRectangle(DrawPen, 13, pr2high, 195, SegmentHeight - pr2high - 1);
        }
        // The next line starts at its first adjustment.
        _stcPos = 1;
        oPrinter.DrawRectangle(DrawPen, 13, initialPos, 195, SegmentHeight - initialPos);
        oPrinter.DrawRectangle(DrawPen, 8, initialPos, 200, SegmentHeight - initialPos);
        _lineHeaderIsPrinted = false;
      }
      // Resets the line cursor and header flag so a later record starts this section fresh.
      SegmentHeight += 3;
      _currentPosition = 1;
      _headerIsPrinted = false;
      return true;
    }

    /// <summary>
    /// Draws one line-level category/status/entity group, returning without moving when the
    /// category is empty. Unlike PaintClaimStatus, it advances after each row and draws the lookups
    /// without a length check: 10 units, or 15 with an entity.
    /// </summary>
    public void PaintLineClaimStatus(string categoryCode, string statusCode, string entityCode)
    {
      if (string.IsNullOrEmpty(categoryCode)) return;

      oPrinter.DrawString("a. Line Category:", _labelFont, PaintBrush, 15, SegmentHeight);
      string temp = DictionaryCS.StatusCategory[categoryCode];
      oPrinter.DrawString(Unidata.Field(temp, "-", 1), _dataFont, BlackBrush, 45, SegmentHeight);
      SegmentHeight += 5;

      oPrinter.DrawString("b. Line Status:", _labelFont, PaintBrush, 15, SegmentHeight);
      temp = DictionariesMethods.RefLookUpInDict(DictionaryCS.ClaimStatusCode, statusCode);
      oPrinter.DrawString(temp, _dataFont, BlackBrush, 45, SegmentHeight);
      SegmentHeight += 5;

      if (!string.IsNullOrEmpty(entityCode))
      {
        oPrinter.DrawString("c. Entity:", _labelFont, PaintBrush, 15, SegmentHeight);
        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(DictionaryCS.EntityCode, entityCode), _dataFont, BlackBrush, 45, SegmentHeight);
        SegmentHeight += 5;
      }
    }
    /// <summary>
    /// Splits the message into chunks with a limit of 64 and prints them in a column at x 30, 5
    /// apart, after a "Message:" label on the first row. An empty message draws nothing and leaves
    /// the position unchanged.
    /// </summary>
    public void PrintMessage(string Message)
    {
      if (string.IsNullOrEmpty(Message)) return;
      string[] messageLines = StringFunc.Split(Message, 64);
      DrawLabel("Message:", 14);
      foreach (string str in messageLines)
      {
        DrawText(str, 30);
        SegmentHeight += 5;
      }
    }
  }
}
