/*
 * Draws claim forms into multi-page TIFF files through a TiffUtil built from registry settings.
 * Print stores the claim and forms in shared fields and either opens a new file per claim or opens
 * the shared file name in one-file mode. PrintInTiff then draws the main, additional-information
 * and COB forms in that order via PrintPagesTiff, which turns each page into a bitmap and appends
 * it to the open file. Initialize must succeed before Print, and Finish closes the shared file in
 * one-file mode and logs a summary.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
  /// <summary>
  /// Class for printing documents in tiff format
  /// </summary>
  public class PrintTiff837 : PrintTiffOrPdf837
  {
    /// <summary>
    /// Holds the open TIFF file between OpenFileTiff and CloseFileTiff; every page bitmap is
    /// created by it and saved back into it.
    /// </summary>
    private readonly TiffUtil _tiff;

    public PrintTiff837(bool needSearch)
    {
      // Lower-cased in Print, so per-claim files end in ".tif".
      _imageFormat = "TIF";
      NeedSearch = needSearch;
      _tiff = new TiffUtil(RegistryWrapper.GetRegistryWrapper());
    }


    /// <summary>
    /// Print all pages of the printed form as a graphic image to memorystream
    /// </summary>
    /// <param name="form"></param>
    private void PrintPagesTiff(PrintForms form)
    {
      if (StopFlag)
        return;
      // One bitmap per page, drawn in millimetre units; the finally block disposes it whether or
      // not the page is saved.
      Bitmap bitmap = _tiff.NewImage();
      bool moreData = false;
      try
      {
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
          graphics.PageUnit = GraphicsUnit.Millimeter;
          form.SetGraphics(graphics);
          // HIPPAForms is tried before AddIform, and the separate COBform test sets moreData last
          // when it matches.
          AddIform frmAddI = form as AddIform;
          HIPPAForms frmToPrint = form as HIPPAForms;
          if (frmToPrint != null)
            moreData = PrintPageInForm(frmToPrint);
          else if (frmAddI != null)
            moreData = PrintPageInForm(frmAddI);
          COBform frmCob = form as COBform;
          if (frmCob != null)
            moreData = PrintPageInForm(frmCob);
        }
        // A stop after drawing drops the page: the bitmap is disposed without being appended.
        if (StopFlag)
          return;
        // Save bitmap as tiff
        _tiff.SavePageToTiff(bitmap);
      }
      finally
      {
        bitmap.Dispose();
      }
      // Recursing after the finally block means the previous bitmap is already disposed, so at
      // most one page bitmap exists at a time.
      if (moreData)
        PrintPagesTiff(form);
    }

    private bool PrintInTiff()
    {
      if (StopFlag)
        return true;
      Log log = Log.GetLog();
      try
      {
        if (_frmToPrint != null)
        {
          // The main form is prepared with the claim data; the additional-information form takes
          // none, and the COB form has no prepare or end step.
          _frmToPrint.PrepareToPrintForm(_itemClaim);
          PrintPagesTiff(_frmToPrint);
          _frmToPrint.EndPrintForm();
        }
        if (_frmAddI != null)
        {
          _frmAddI.PrepareToPrintForm();
          PrintPagesTiff(_frmAddI);
          _frmAddI.EndPrintForm();
        }
        if (_frmCob != null)
        {
          PrintPagesTiff(_frmCob);
        }
      }
      catch (Exception ex)
      {
        // Drawing errors are logged here and reported as false; Print uses that result to decide
        // whether the claim is counted.
        log.ErrorMessage(ex);
        return false;
      }
      return true;
    }

    public override bool Initialize()
    {
      // TiffUtil is initialized only after the base succeeds, and its exceptions become a logged
      // false.
      if (!base.Initialize()) 
        return false;
      try
      {
        _tiff.Initialize();
        return true;
      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
        return false;
      }
    }

    public override bool Print(DynamicArray itemClaim, HIPPAForms frmToPrint, COBform cobForm, AddIform addiForm)
    {
      if (StopFlag)
        return true;
      bool printInTiffResult;
      try
      {
        _itemClaim = itemClaim;
        _frmToPrint = frmToPrint;
        _frmAddI = addiForm;
        _frmCob = cobForm;

        // Per-claim mode opens a new file, second argument true, for each claim and closes it
        // right after drawing; one-file mode calls OpenFileTiff with false on the shared name for
        // every claim and leaves closing to Finish.
        if (!OneFile)
        {
          _imageFileName = GenerateImageFileName("") + "." + _imageFormat.ToLower();

          // open file / create a new file for a new claim
          if (!_tiff.OpenFileTiff(_outputDir + _imageFileName, true, null))
          {
            // On failure the shared fields are cleared before returning, so no later step reads
            // this claim.
            Log.GetLog().ErrorMessage("Can't create file " + _imageFileName);
            _itemClaim = null;
            _frmToPrint = null;
            _frmAddI = null;
            _frmCob = null;
            return false;
          }
          // The path is recorded as soon as the file opens, before any page is drawn.
          _imageFileNames.Add(_outputDir + _imageFileName);
          if (StopFlag)
          {
            // A stop at this point still closes the file just opened.
            _tiff.CloseFileTiff();
            return true;
          }
          printInTiffResult = PrintInTiff();
          _tiff.CloseFileTiff();
        }
        else
        {
          if (!_tiff.OpenFileTiff(_outputDir + _imageFileName, false, null))
          {
            Log.GetLog().ErrorMessage("Can't create file " + _imageFileName);
            return false;
          }
          if (StopFlag)
            return true;
          printInTiffResult = PrintInTiff();
        }
        if (StopFlag)
          return true;
        string claimType = _itemClaim.Field(130).StringValue; // "P", "D", "I"
        if (_writeImageInfoFile)
          WriteImageInfo(claimType);
        if (_writeImageInfoRecord)
          WriteImageInfoRecord(claimType);
        // The fields are cleared and a collection is forced between claims; the itemClaim
        // parameter is still written below.
        _itemClaim = null;
        _frmToPrint = null;
        _frmAddI = null;
        _frmCob = null;
        GC.Collect();
        // Trim removes backslashes at both ends, so "C:\Out\" is stored as "C:\Out", while the
        // file name is stored as is.
        itemClaim.Value(13, 1).StringValue = _outputDir.Trim('\\'); // set the output directory
        itemClaim.Value(13, 2).StringValue = _imageFileName; // set the name of image file
      }
      catch (ApplicationException appEx)
      {
        Log.GetLog().ErrorMessage(appEx.Message);
        return false;
      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
        return false;
      }

      // Only a successful drawing pass is counted, and that same result is returned.
      if (printInTiffResult) 
        NumberOfClaims++;
      return printInTiffResult;
    }

    public override void Finish()
    {
      GC.Collect();
      // Per-claim mode has already closed each file, so only the count is logged; one-file mode
      // closes the shared file first and logs any error from closing instead of throwing it.
      if (!OneFile)
      {
        string msg = NumberOfClaims == 1 ? "\t" + NumberOfClaims + " tiff-file was created." : "\t" + NumberOfClaims + " tiff-files were created.";
        Log.GetLog().LogEvent(msg);
      }
      else
      {
        try
        {
          _tiff.CloseFileTiff();
          // Zero claims gives the message saying no file was created; one claim and several claims
          // differ only in wording before the file name.
          string info = NumberOfClaims == 1 ? "\t" + NumberOfClaims + " claim was exported to a file " + _imageFileName : NumberOfClaims == 0 ? "\t" + NumberOfClaims + " claims were exported to a file. File is not created" : "\t" + NumberOfClaims + " claims were exported to a file " + _imageFileName;
          Log.GetLog().LogEvent(info);
        }
        catch (Exception ex)
        {
          Log.GetLog().ErrorMessage(ex);
        }
      }
    }
  }
}
