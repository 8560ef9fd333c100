using System;
using System.Diagnostics;
using System.Drawing.Printing;
using DynamicArrayNamespace;
using HIPAAUtilities;
using RegistryWrapper = HIPAAClaimMaster.Classes.RegistryWrapper;

namespace HIPAAClaimMaster.Classes
{
  /// <summary>
  /// Class for printing documents on printer or preview
  /// </summary>
  public abstract class PrintPrntOrPreview837: PrintVariant837
  {
    protected PrintDocument _claimDoc, _COBDoc, _AddIDoc;

    private readonly HIPAAClaimMaster.Classes.RegistryWrapper _reg;
    private Stopwatch _sw;
    public PrinterSettings DefaultPrinterSettings { get; set; }

    public PageSettings DefaultPageSettings { get; set; }

    protected PrintPrntOrPreview837()
    {
      _reg = RegistryWrapper.GetRegistryWrapper();
      InitializePrinterSettings(true);
    }

    protected PrintPrntOrPreview837(string printerName)
    {
      _reg = RegistryWrapper.GetRegistryWrapper();
      InitializePrinterSettings(false, printerName);
    }

    /// <summary>
    /// Print Print Doc event: print all pages of the Form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ClaimDoc_PrintPage(object sender, PrintPageEventArgs e)
    {
      try
      {
        if (StopFlag)
        {
          // Setting HasMorePages to false ends the print job when a stop is requested.
          e.HasMorePages = false;
          return;
        }
        _frmToPrint.SetGraphics(e.Graphics);
        e.HasMorePages = PrintPageInForm(_frmToPrint);
      }
      catch (Exception ex)
      {
        // Errors are only logged, so HasMorePages keeps its last value and the job stops unless it
        // was already set to true.
        Log.GetLog().ErrorMessage(ex);
      }
    }

    /// <summary>
    /// Print BeginPrint event: init Form for printing
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="eventArgs"></param>
    protected void ClaimDoc_BeginPrint(object sender, PrintEventArgs eventArgs)
    {
      // Runs once for each print job, before the first PrintPage, so the form is prepared for
      // exactly this claim.
      _sw = new Stopwatch();
      _sw.Start();
      _frmToPrint.PrepareToPrintForm(_itemClaim);
    }

    /// <summary>
    /// Print EndPrint event: end print Form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="eventArgs"></param>
    protected void ClaimDoc_EndPrint(object sender, PrintEventArgs eventArgs)
    {
      _frmToPrint.EndPrintForm();
      _sw.Stop();
    }

    /// <summary>
    /// Print AddIDoc event: print all pages of 
    /// AdditionalInformation form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void AddIDoc_PrintPage(object sender, PrintPageEventArgs e)
    {
      try
      {
        if (StopFlag)
        {
          e.HasMorePages = false;
          return;
        }
        _frmAddI.SetGraphics(e.Graphics);
        e.HasMorePages = PrintPageInForm(_frmAddI);

      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
      }
    }

    /// <summary>
    /// Print BeginPrint event for AddIDoc: init AdditionalInformation 
    /// form for printing
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="eventArgs"></param>
    protected void _AddIDoc_BeginPrint(object sender, PrintEventArgs eventArgs)
    {
      _frmAddI.PrepareToPrintForm();
    }

    /// <summary>
    /// Print EndPrint event for AddIDoc: init end AdditionalInformation
    /// form for printing
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="eventArgs"></param>
    protected void _AddIDoc_EndPrint(object sender, PrintEventArgs eventArgs)
    {
      _frmAddI.EndPrintForm();
    }

    /// <summary>
    /// Print COB_Doc event: print all pages of COB form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void COBDoc_PrintPage(object sender, PrintPageEventArgs e)
    {
      try
      {
        if (StopFlag)
        {
          e.HasMorePages = false;
          return;
        }
        _frmCob.SetGraphics(e.Graphics);
        e.HasMorePages = PrintPageInForm(_frmCob);
      }
      catch (Exception ex)
      {
        Log.GetLog().ErrorMessage(ex);
      }
    }

    /// <summary>
    /// End printing
    /// </summary>
    public override void Finish()
    {
      _claimDoc = null;
      _AddIDoc = null;
      _COBDoc = null;
    }


    /// <summary>
    /// Initialize printer settingss
    /// </summary>
    /// <param name="usePrinterNameFromRegistry">use printer name from registry</param>
    private void InitializePrinterSettings(bool usePrinterNameFromRegistry, String printerName="")
    {
      DefaultPrinterSettings = new PrinterSettings();
      // Kept so an invalid printer name falls back to the system default printer.
      string initPrinterName = DefaultPrinterSettings.PrinterName;
      // An empty printer name also makes the constructor use the registry printer, when one is
      // set.
      if (usePrinterNameFromRegistry || string.IsNullOrEmpty(printerName))
      {
      RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();
      if (reg["PrinterName"] != null)
        DefaultPrinterSettings.PrinterName = reg["PrinterName"].ToString();
      }
      else
      {
        DefaultPrinterSettings.PrinterName = printerName;
      }
      if (!DefaultPrinterSettings.IsValid)
        DefaultPrinterSettings.PrinterName = initPrinterName;

      // Paper size is in hundredths of an inch: 850 × 1100 is 8.5 × 11 inch Letter.
      DefaultPageSettings = new PageSettings(DefaultPrinterSettings) {Landscape = false, PaperSize = new PaperSize("Letter", 850, 1100)};
      // Custom margins apply only when all four registry values are present; otherwise every
      // margin is zero.
      DefaultPageSettings.Margins = !String.IsNullOrEmpty(_reg.RegistryValue("MarginLeft")) && !String.IsNullOrEmpty(_reg.RegistryValue("MarginRight")) && !String.IsNullOrEmpty(_reg.RegistryValue("MarginTop")) && !String.IsNullOrEmpty(_reg.RegistryValue("MarginBottom")) ? new Margins(_reg.IntegerValue("MarginLeft"), _reg.IntegerValue("MarginRight"), _reg.IntegerValue("MarginTop"), _reg.IntegerValue("MarginBottom")) : new Margins(0, 0, 0, 0);
    }
  }
}
