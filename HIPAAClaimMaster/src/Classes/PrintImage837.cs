using System;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
  /// <summary>
  /// Class for printing documents to image format
  /// </summary>
  class PrintImage837 : PrintVariant837
  {
    /// <summary>
    /// Image format (PDF or TIFF)
    /// </summary>
    protected string _imageFormat;
    /// <summary>
    /// Class instance for printing
    /// </summary>
    private PrintTiffOrPdf837 _prntImage;
    private readonly bool _needSearch;

    public string ImageFileNameFromCommandLine { get; set; }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="needSearch"></param>
    public PrintImage837(bool needSearch)
    {
      _needSearch = needSearch;
    }

    /// <summary>
    /// Initialize image printing
    /// </summary>
    /// <returns></returns>
    private bool InitializeImageSettings()
    {
      try
      {
        RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();
        // A preset format is kept; otherwise the registry value is required and must be exactly
        // "TIFF" or "PDF".
        if (string.IsNullOrEmpty(_imageFormat))
        {
          _imageFormat = "";
          if (reg["ImageFormat"] != null)
          {
            _imageFormat = (string)reg["ImageFormat"];
          }
          if (string.IsNullOrEmpty(_imageFormat))
            throw new Exception("Image format is not set!");
        }
        switch (_imageFormat)
        {
          case "TIFF":
            // The short-name and command-line file-name settings must be passed to the new writer
            // here, before its Initialize runs.
            _prntImage = new PrintTiff837(_needSearch) {ShortFileName = _shortFileName, ImageFileNameFromCommandLine = ImageFileNameFromCommandLine};
            break;
          case "PDF":
            _prntImage = new PrintPdf837(_needSearch) { ShortFileName = _shortFileName, ImageFileNameFromCommandLine = ImageFileNameFromCommandLine };
            break;
          default:
            Log.GetLog().ErrorMessage("Image format is not set!");
            return false;
        }
      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Image printing initialization
    /// </summary>
    /// <returns></returns>
    public override bool Initialize()
    {
      if (!InitializeImageSettings())
        return false;
      if (!_prntImage.Initialize())
        return false;
      return true;
    }

    public override bool Print(DynamicArray memberItem, HIPPAForms frmToPrint, COBform cobForm, AddIform addiForm)
    {
      try
      {
        if (StopFlag)
          return true;
        // The writer's bool result is passed back, so a failed claim is reported to the caller;
        // details show in the log.
        if (!_prntImage.Print(memberItem, frmToPrint, cobForm, addiForm))
          return false;
      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
        return false;
      }
      return true;
    }

    // Finalize printing.
    public override void Finish()
    {
      // Throws if Initialize did not create a writer, and cannot be called twice because the
      // writer is set to null after.
      _prntImage.Finish();
      _prntImage = null;
    }
  }
}
