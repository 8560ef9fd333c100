/*
 * Draws claim forms onto PDF pages with PdfSharp and saves them either as one document per claim
 * or as one shared document for the whole run. Initialize runs the base setup and then reads the
 * compression switch. Print stores the claim and forms in shared fields, draws the main form, the
 * additional-information form and the COB form in that order through PrintPagesPdf, writes
 * optional keywords and image info, and records the output location in the claim. In one-file mode
 * the shared document is saved and reopened at intervals, and Finish writes what remains and logs
 * a summary.
 */
using System;
using System.Drawing.Printing;
using DynamicArrayNamespace;
using HIPAAUtilities;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace HIPAAClaimMaster.Classes
{
  /// <summary>
  /// Class for printing documents to Portable Document File (PDF) format
  /// </summary>
  public class PrintPdf837 : PrintTiffOrPdf837
  {
    /// <summary>
    /// Pdf document to export
    /// </summary>
    private PdfDocument _pdfFDocument;

    /// <summary>
    /// Set from the UsePdfCompression registry value in Initialize and applied to
    /// CompressContentStreams just before each save; it stays false when the value is absent.
    /// </summary>
    private bool _useCompression;
    /// <summary>
    /// Pages added since the document was created or last saved; PrintPagesPdf raises it and every
    /// save resets it to zero.
    /// </summary>
    private int _pageCount;
    /// <summary>
    /// Checked only after a whole claim is drawn, so a save can happen past the limit: 998 pages
    /// followed by a 5-page claim gives 1003 and triggers the save.
    /// </summary>
    private const int SaveInterval = 1000; // in pages

    public PrintPdf837(bool needSearch)
    {
      // Stored in upper case; Print lower-cases it for the extension, so per-claim files end in
      // ".pdf".
      _imageFormat = "PDF";
      NeedSearch = needSearch;
    }

    public override bool Initialize()
    {
      // Compression is read only when the base initialization succeeds; otherwise the base's false
      // is returned unchanged.
      bool result = base.Initialize();
      if (result)
      {
        RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();
        _useCompression = false;
        if (reg["UsePdfCompression"] != null)
          _useCompression = Convert.ToBoolean(reg["UsePdfCompression"]);
      }
      return result;
    }

    /// <summary>
    /// Print all pages of the printed form as a graphic image
    /// </summary>
    /// <param name="form"></param>
    private void PrintPagesPdf(PrintForms form)
    {
      if (StopFlag)
        return;
      // Letter Portrait
      var page = _pdfFDocument.AddPage();
      // Each call adds exactly one Letter portrait page, and the form draws on it through an
      // XGraphics bound to that page, so SetGraphics must come before PrintPageInForm.
      page.Size = PageSize.Letter;
      XGraphics gr = XGraphics.FromPdfPage(page);
      form.SetGraphics(gr);

      // increase page count
      _pageCount++;

      bool moreData = false;
      // HIPPAForms is tried first and AddIform only if that cast fails; the COBform test below
      // runs either way, and a match replaces moreData.
      HIPPAForms frmToPrint = form as HIPPAForms;
      if (frmToPrint != null)
        moreData = PrintPageInForm(frmToPrint);
      else
      {
        AddIform frmAddI = form as AddIform;
        if (frmAddI != null)
          moreData = PrintPageInForm(frmAddI);
      }
      COBform frmCob = form as COBform;
      if (frmCob != null)
        moreData = PrintPageInForm(frmCob);

      // A stop request after drawing keeps the page already added but ends the recursion.
      if (StopFlag) 
        return;
      // Recursion goes one level per page while the form reports more data, so a form of N pages
      // nests N calls deep.
      if (moreData)
        PrintPagesPdf(form);
    }

    public override bool Print(DynamicArray itemClaim, HIPPAForms frmToPrint, COBform cobForm, AddIform addiForm)
    {
      try
      {
        // A stop request is reported as success, and the claim is not counted.
        if (StopFlag) 
          return true;
        // Kept in fields because WriteImageInfoKeywords, WriteImageInfo and WriteImageInfoRecord
        // read the current claim and forms from them.
        _itemClaim = itemClaim;
        _frmToPrint = frmToPrint;
        _frmAddI = addiForm;
        _frmCob = cobForm;

        // Per-claim mode names and starts a fresh document for every claim; one-file mode keeps
        // appending to the same document across calls until Finish saves it.
        if (!OneFile) // create a new file for a new claim
        {
          _imageFileName = GenerateImageFileName("") + "." + _imageFormat.ToLower();
          _pdfFDocument = new PdfDocument();

        }
        else if (_pdfFDocument == null) // create a new file only if it is not created yet
        {
          _pdfFDocument = new PdfDocument();
        }

        if (_frmToPrint != null)
        {
          // The main form is prepared with the claim data, the additional-information form is
          // prepared without it, and the COB form is drawn with no prepare or end step.
          _frmToPrint.PrepareToPrintForm(itemClaim);
          PrintPagesPdf(_frmToPrint);
          _frmToPrint.EndPrintForm();
        }
        if (_frmAddI != null)
        {
          _frmAddI.PrepareToPrintForm();
          PrintPagesPdf(_frmAddI);
          _frmAddI.EndPrintForm();
        }
        if (_frmCob != null)
        {
          PrintPagesPdf(_frmCob);
        }

        // A stop during drawing skips keywords, image info and the save, so the partly drawn
        // document is not written by this call.
        if (StopFlag)
          return true;
        // write keywords for not-one-file mode only
        string claimType = _itemClaim.Field(130).StringValue; // "P", "D", "I"
        if (!OneFile)
          WriteImageInfoKeywords(claimType);

        if (_writeImageInfoFile)
          WriteImageInfo(claimType);
        if (_writeImageInfoRecord)
          WriteImageInfoRecord(claimType);
        // Value(13,1) and Value(13,2) receive the directory and the file name used for this
        // claim's output; the directory is stored as is, with any trailing separator.
        itemClaim.Value(13, 1).StringValue = _outputDir; // set the output directory
        itemClaim.Value(13, 2).StringValue = _imageFileName; // set the name of image file

        // save (for not OneFile)
        if (!OneFile)
        {
          _pdfFDocument.Options.CompressContentStreams = _useCompression;
          // The path is a plain concatenation, so _outputDir must already end with a separator.
          var fullPath = _outputDir + _imageFileName;
          _pdfFDocument.Save(fullPath);
          _pdfFDocument.Dispose();
          // Clearing the field makes the next claim create a new document, and the page count
          // restarts at zero.
          _pdfFDocument = null;

          // Each full path is collected for the summary that Finish logs.
          _imageFileNames.Add(fullPath);
          _pageCount = 0;
        } 

        // save every 1000 pages
        else if (_pageCount >= SaveInterval)
        {
          // save pdf document
          _pdfFDocument.Options.CompressContentStreams = _useCompression;
          // The shared document is written in full and released, then reopened from disk in Modify
          // mode, so later claims append pages to the saved file.
          var fullPath = _outputDir + _imageFileName;
          _pdfFDocument.Save(fullPath);
          _pdfFDocument.Dispose();

          // clean memory
          ClearMemory();

          // open file again and get pointer to it
          _pdfFDocument = PdfReader.Open(fullPath, PdfDocumentOpenMode.Modify);
          _pageCount = 0;
        }
      }
      catch (ApplicationException appEx)
      {
        // An ApplicationException is logged by its message only, while any other exception is
        // logged whole; both report failure and leave the claim uncounted.
        Log.GetLog().ErrorMessage(appEx.Message);
        return false;
      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
        return false;
      }
      // Only claims that reach this point are counted; early stop returns and caught exceptions
      // skip the increment.
      NumberOfClaims++;
      return true;
    }

    // Finalize printing.
    public override void Finish()
    {
      string msg;      
      // One-file mode saves the shared document once more here, which covers pages added since the
      // last interval save; with no document, nothing is written.
      if (OneFile)
      {
        if (_pdfFDocument != null)
        {
          _pdfFDocument.Options.CompressContentStreams = _useCompression;

          _pdfFDocument.Save(_outputDir + _imageFileName);
          _pdfFDocument.Dispose();
          ClearMemory();
        }
        // Three wordings: one claim, zero claims with a note that no file was created, and the
        // plural; for example, NumberOfClaims 3 gives "3 claims were exported to a file" followed
        // by the name.
        msg = NumberOfClaims == 1 ? "\t" + NumberOfClaims + " claim was exported to a file " + _imageFileName : 
          NumberOfClaims == 0 ? "\t" + NumberOfClaims + " claim were exported to a file. File is not created" : "\t" + NumberOfClaims + " claims were exported to a file " + _imageFileName;
        Log.GetLog().LogEvent(msg);
        // reset page counter
        _pageCount = 0;
      }
      else
      {
        // One claim shows its single path inline; more claims put each collected path on its own
        // indented line.
        msg = NumberOfClaims == 1 ? "\t" + NumberOfClaims + " pdf-file was created: " + _imageFileNames[0] : "\t" + NumberOfClaims + " pdf-files were created:";
        if (NumberOfClaims > 1)
          foreach (var imageFileName in _imageFileNames)
            msg += Environment.NewLine + "\t\t" + imageFileName;
        Log.GetLog().LogEvent(msg);
      }

    }

    /// <summary>
    /// Write image info to keywords of Pdf document. This function called only
    /// in not-one-file mode
    /// </summary>
    private void WriteImageInfoKeywords(string claimType)
    {
      // Keywords describe a single claim, so one-file mode returns without writing them.
      if (OneFile) 
        return;
      try
      {
        // get collections from registry
        var infoCollections = LoadCollections();

        // generate DocumentInfo.Keywords
        string docKeywords = "";
        // Each selected registry entry appends its value in a fixed order, joined with "; ". For
        // example, with only EDIFilename and ClaimItemNo selected the result is the field 11 text,
        // "; ", then the field 110 text; without EDIFilename the string starts with "; ".
        if (infoCollections.ContainsKey("EDIFilename"))
          docKeywords = _itemClaim.Field(11).StringValue;
        if (infoCollections.ContainsKey("ImageFilename"))
          docKeywords += "; " + _outputDir + _imageFileName;
        if (infoCollections.ContainsKey("ClaimItemNo"))
          docKeywords += "; " + _itemClaim.Field(110).StringValue;

        if (infoCollections.ContainsKey("TradingPartnerID"))
          docKeywords += "; " + _itemClaim.Value(1, 2).StringValue;
        if (infoCollections.ContainsKey("ReceiveDate"))
          docKeywords += "; " + _itemClaim.Oconv("D4/", 4);

        if (infoCollections.ContainsKey("BillProvID"))
          docKeywords += "; " + _itemClaim.Field(23).StringValue;
        if (infoCollections.ContainsKey("BillProvLast"))
          docKeywords += "; " + _itemClaim.Field(18).StringValue;
        if (infoCollections.ContainsKey("BillProvFirst"))
          docKeywords += "; " + _itemClaim.Field(19).StringValue;

        if (infoCollections.ContainsKey("SubscriberLast"))
          docKeywords += "; " + _itemClaim.Value(60, 1).StringValue;
        if (infoCollections.ContainsKey("SubscriberFirst"))
          docKeywords += "; " + _itemClaim.Value(61, 1).StringValue;
        if (infoCollections.ContainsKey("SubscriberMiddle"))
          docKeywords += "; " + _itemClaim.Value(62, 1).StringValue;
        if (infoCollections.ContainsKey("SubscriberID"))
          docKeywords += "; " + _itemClaim.Value(65, 1).StringValue;

        if (infoCollections.ContainsKey("PatientLast"))
          docKeywords += "; " + _itemClaim.Value(90, 1).StringValue;
        if (infoCollections.ContainsKey("PatientFirst"))
          docKeywords += "; " + _itemClaim.Value(91, 1).StringValue;
        if (infoCollections.ContainsKey("PatientMiddle"))
          docKeywords += "; " + _itemClaim.Value(92, 1).StringValue;
        if (infoCollections.ContainsKey("PatientID"))
          docKeywords += "; " + _itemClaim.Value(95, 1).StringValue;
        if (infoCollections.ContainsKey("PatientDOB"))
          docKeywords += "; " + _itemClaim.Oconv("D4/", 102, 1);
        if (infoCollections.ContainsKey("PatientSex"))
          docKeywords += "; " + _itemClaim.Value(103, 1).StringValue;

        if (infoCollections.ContainsKey("Amount"))
          docKeywords += "; " + _itemClaim.Oconv("MR2", 111); // Total claim amount
        int i;
        // If the qualifier is not found, placeholders still add "; " so later entries keep their
        // positions, one for each selected date part.
        if (infoCollections.ContainsKey("ServiceDateFrom") || infoCollections.ContainsKey("ServiceDateTo"))
        {
          if (claimType == "P" || claimType == "D")
          {
            // Statement From date
            if (_itemClaim.Field(122).Locate("472", out i, "AL"))
              // Qual=='472'
            {
              // DateFormat is given the field 124 value and the field 123 value at the located
              // position, and the result is split on "-": part 1 gives From and part 2 gives To.
              if (infoCollections.ContainsKey("ServiceDateFrom"))
                docKeywords += "; " + StringFunc.Range(StringFunc.DateFormat(_itemClaim.Value(124, i).StringValue,
                  _itemClaim.Value(123, i).StringValue), 1, "-");
              if (infoCollections.ContainsKey("ServiceDateTo"))
                docKeywords += "; " + StringFunc.Range(StringFunc.DateFormat(_itemClaim.Value(124, i).StringValue,
                  _itemClaim.Value(123, i).StringValue), 2, "-");
            }
            else
            {
              // The fallback indexes subvalues of fields 307 and 308, within value 1, by the
              // position found in field 306.
              if (_itemClaim.Value(306, 1).Locate("472", out i, "AL"))
                // Qual=='472'
              {
                // This branch adds the From part only when ServiceDateFrom is selected.
                if (infoCollections.ContainsKey("ServiceDateFrom"))
                  docKeywords += "; " +
                               StringFunc.Range(StringFunc.DateFormat(_itemClaim.SubValue(308, 1, i).StringValue,
                               _itemClaim.SubValue(307, 1, i).StringValue), 1, "-");
                if (infoCollections.ContainsKey("ServiceDateTo"))
                  docKeywords += "; " +
                                 StringFunc.Range(StringFunc.DateFormat(_itemClaim.SubValue(308, 1, i).StringValue,
                                 _itemClaim.SubValue(307, 1, i).StringValue), 2, "-");
              }
              else
              {
                if (infoCollections.ContainsKey("ServiceDateFrom"))
                  docKeywords += "; ";
                if (infoCollections.ContainsKey("ServiceDateTo"))
                  docKeywords += "; ";
              }
            }
          }
          else if (claimType == "I")
          {
            // Statement From date
            if (_itemClaim.Field(122).Locate("434", out i, "AL")) // Qual=='434'
            {
              if (infoCollections.ContainsKey("ServiceDateFrom"))
                docKeywords += "; " + StringFunc.Range(StringFunc.DateFormat(_itemClaim.Value(124, i).StringValue,
                  _itemClaim.Value(123, i).StringValue), 1, "-");
              if (infoCollections.ContainsKey("ServiceDateTo"))
                docKeywords += "; " + StringFunc.Range(StringFunc.DateFormat(_itemClaim.Value(124, i).StringValue,
                  _itemClaim.Value(123, i).StringValue), 2, "-");
            }
            else
            {
              if (infoCollections.ContainsKey("ServiceDateFrom"))
                docKeywords += "; ";
              if (infoCollections.ContainsKey("ServiceDateTo"))
                docKeywords += "; ";
            }
          }
        }

        // Field 134 is searched for the qualifier, and the field 135 value at the same position is
        // used; a miss still adds an empty "; " slot.
        if (infoCollections.ContainsKey("ClearingHouseID"))
          if (_itemClaim.Field(134).Locate("D9", out i, "AL"))
          // Qual=='D9'
            docKeywords += "; " + _itemClaim.Value(135, i).StringValue;
          else
            docKeywords += "; ";
        // Same lookup as above with a different qualifier, so a miss again leaves an empty slot.
        if (infoCollections.ContainsKey("OrigRefNo"))
          if (_itemClaim.Field(134).Locate("F8", out i, "AL"))
          // Qual=='F8'
            docKeywords += "; " + _itemClaim.Value(135, i).StringValue;
          else
            docKeywords += "; ";

        // Assigned only after every part is built; an exception on the way is logged, leaves the
        // keywords untouched and does not fail the print.
        _pdfFDocument.Info.Keywords = docKeywords;
      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
      }
    }

  }
}
