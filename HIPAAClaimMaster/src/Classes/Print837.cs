/*
 * Sends each claim to the output targets chosen beforehand: screen preview, printer, image, TIFF,
 * PDF and spreadsheet. One of the SetTypeOfPrinting overloads builds and initializes the targets
 * first. Print then picks a paper form from the claim type and registry settings, adds optional
 * page-2 (AddI) and COB forms, and renders them either to the screen alone or to each non-null
 * target. Finish closes the targets when the run is over. The _typeOfPrinting field holds the
 * shared routing state: the value "Screen" makes Print, Finish and Stop use only the screen
 * target.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAAClaimMaster;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes;

/// <summary>
/// Text for one cell, with a cell count (1 by default) and flags that mark it as a record-count
/// cell or a file-name cell.
/// </summary>
public struct RowValue
{
    public string Value;
    public int Cells;
    public bool IsCellRecordCount;
    public bool IsCellFileName;

    public RowValue(string value, int cells = 1, bool cellIsRecordCount = false, bool cellIsFileName = false)
    {
        Value = value;
        Cells = cells;
        IsCellRecordCount = cellIsRecordCount;
        IsCellFileName = cellIsFileName;
    }
}

public class Print837
{
    /// <summary>
    /// Set by ChoosePrintForm from the claim's type field and passed on to the AddI and COB forms.
    /// </summary>
    private string _claimType;
    private readonly RegistryWrapper _reg;
    private readonly Log _log;

    /// <summary>
    /// The per-claim forms. They are built inside Print and disposed and nulled in its finally
    /// block, so they last for one Print call only.
    /// </summary>
    private HIPPAForms _frmToPrint;
    private COBform _frmCob;
    private AddIform _frmAddI;
    private bool _independantLabFlag;
    private DynamicArray _itemClaim;
    private string _shortFileName;

    /// <summary>
    /// When non-empty, this name replaces _shortFileName as the spreadsheet file name. It is also
    /// handed to the image, TIFF and PDF targets and to the spreadsheet Print call.
    /// </summary>
    public string ImageFileNameFromCommandLine;
    /// <summary>
    /// When true, the printer target is built without the printerName passed to SetTypeOfPrinting.
    /// </summary>
    public bool UseDefaultPrinterName;
    public bool canCreateImageIndexFile;
    public bool firstOpenFile;

    #region Print models

    /// <summary>
    /// Created in the constructor and replaced when screen output is requested. Unlike the other
    /// targets, no method shown nulls it.
    /// </summary>
    private PrintScreen837 _prntScreen;
    private PrintPrinter837 _prntPrinter;
    private PrintImage837 _prntImage;
    private PrintTiff837 _prntTiff;
    private PrintPdf837 _prntPdf;
    private PrintExcel837 _prntExcel;
    /// <summary>
    /// Only the value "Screen" changes routing. Any other value, including empty or null, sends
    /// output to the non-screen targets.
    /// </summary>
    private string _typeOfPrinting;

    #endregion

    #region Properties

    public Spreadsheet837 SpreadsheetFile
    {
        get { return _prntExcel == null ? null : _prntExcel.SpreadsheetFile; }
    }

    public bool IndependantLabFlag
    {
        set { _independantLabFlag = value; }
    }

    public string ShortFileName
    {
        set { _shortFileName = value; }
    }

    public string TypeOfPrinting
    {
        get { return _typeOfPrinting; }
        set { _typeOfPrinting = value; }
    }

    public FrmPrintPreview FrmPrintPreview
    {
        get { return _prntScreen == null ? null : _prntScreen.PrintPreview; }
    }

    public PrinterSettings DefaultPrinterSettings
    {
        get { return _prntScreen == null ? null : _prntScreen.DefaultPrinterSettings; }
        // A null value is ignored, so the screen target keeps its current settings.
        set
        {
            if (value != null)
            {
                _prntScreen.DefaultPrinterSettings = value;
            }
        }
    }

    public PageSettings DefaultPageSettings
    {
        get { return _prntScreen == null ? null : _prntScreen.DefaultPageSettings; }
    }

    public bool ShowButtonNexClaim
    {
        // Reads as true when there is no screen target.
        get { return _prntScreen == null || _prntScreen.PrintPreview.ShowButtonNext; }
        set
        {
            if (_prntScreen != null)
            {
                _prntScreen.PrintPreview.ShowButtonNext = value;
            }
        }
    }

    /// <summary>
    /// Passed to the printer target, and narrowed to int for the spreadsheet target.
    /// </summary>
    public long ClaimNumber { get; set; }

    #endregion

    #region constructors

    /// <summary>
    /// Starts in screen mode only when LogUtil.FormIsVisible is set. Otherwise _typeOfPrinting
    /// stays null until a SetTypeOfPrinting call.
    /// </summary>
    public Print837()
    {
        _reg = RegistryWrapper.GetRegistryWrapper();

        _log = Log.GetLog();
        IndependantLabFlag = false;
        if (LogUtil.FormIsVisible)
        {
            _typeOfPrinting = "Screen";
        }
        _prntScreen = new PrintScreen837();
    }

    #endregion

    #region other methods

    /// <summary>
    /// Each requested target is created and initialized in order: printer, image, TIFF, PDF,
    /// spreadsheet. The first failed initialization returns false and leaves the later targets
    /// unbuilt. Example: screen off, printer on and PDF on gives OutputMode "Printer" and two
    /// targets, and Print then sends every claim to both.
    /// </summary>
    public bool SetTypeOfPrinting(bool needToShowOnScreen, bool needToPrintForm, bool needToCreateImage,
        bool needToCreateTiff, bool needToCreatePdf, bool needSearch,
        string printerName, bool needToExportToExcel)
    {
        // Reset first so that an earlier "Screen" choice or earlier targets do not carry over when
        // they are not requested again.
        _typeOfPrinting = "";

        _prntPrinter = null;
        _prntImage = null;
        _prntTiff = null;
        _prntPdf = null;
        _prntExcel = null;

        // Only the spreadsheet target takes this combined name. The other targets get both names
        // separately.
        var fileName = string.IsNullOrEmpty(ImageFileNameFromCommandLine) ? _shortFileName : ImageFileNameFromCommandLine;

        if (needToShowOnScreen)
        {
            _prntScreen = new PrintScreen837();
            _prntScreen.ShortFileName = _shortFileName;
            if (!_prntScreen.Initialize())
            {
                return false;
            }
            // Writes "Screen" to both the registry and the routing field. Printer or file targets
            // built below are still initialized, but Print and Finish skip them while routing is
            // "Screen".
            _reg["OutputMode"] = _typeOfPrinting = "Screen";
        }
        else
        {
            // Records "Image" whenever printing is off, even if only TIFF, PDF or spreadsheet
            // output is requested.
            _reg["OutputMode"] = needToPrintForm ? "Printer" : "Image";
        }

        if (needToPrintForm)
        {
            _prntPrinter = !UseDefaultPrinterName
                ? new PrintPrinter837(printerName) { ShortFileName = _shortFileName }
                : new PrintPrinter837 { ShortFileName = _shortFileName };

            if (!_prntPrinter.Initialize())
            {
                _prntPrinter = null;
                return false;
            }
        }

        if (needToCreateImage)
        {
            _prntImage = new PrintImage837(needSearch) { ShortFileName = _shortFileName, ImageFileNameFromCommandLine = ImageFileNameFromCommandLine };
            if (!_prntImage.Initialize())
            {
                _prntImage = null;
                return false;
            }
        }

        if (needToCreateTiff)
        {
            _prntTiff = new PrintTiff837(needSearch) { ShortFileName = _shortFileName, ImageFileNameFromCommandLine = ImageFileNameFromCommandLine };
            if (!_prntTiff.Initialize())
            {
                _prntTiff = null;
                return false;
            }
        }

        if (needToCreatePdf)
        {
            _prntPdf = new PrintPdf837(needSearch) { ShortFileName = _shortFileName, ImageFileNameFromCommandLine = ImageFileNameFromCommandLine };
            if (!_prntPdf.Initialize())
            {
                _prntPdf = null;
                return false;
            }
        }

        if (needToExportToExcel)
        {
            _prntExcel = new PrintExcel837 { ShortFileName = fileName };

            if (!_prntExcel.Initialize())
            {
                // A failed spreadsheet target is only dropped. The method still returns true.
                _prntExcel = null;
            }
        }

        return true;
    }

    /// <summary>
    /// Selects one output by name. "File" builds an image target, "Screen" reinitializes the
    /// existing screen target, and "Printer" builds a printer target with the parameterless
    /// constructor. Any other name returns false. _prntExcel is not reset here, so a spreadsheet
    /// target built by an earlier call stays active for non-screen printing.
    /// </summary>
    public bool SetTypeOfPrinting(string typeOfPrinting, bool needSearch)
    {
        _typeOfPrinting = "";

        _prntPrinter = null;
        _prntImage = null;
        _prntTiff = null;
        _prntPdf = null;

        switch (typeOfPrinting)
        {
            case "File":
                _prntImage = new PrintImage837(needSearch) { ShortFileName = _shortFileName };
                if (!_prntImage.Initialize())
                {
                    _prntImage = null;
                    return false;
                }
                _reg["OutputMode"] = "Image";
                break;
            case "Screen":
                // The screen target is reused, not rebuilt, and OutputMode is left unchanged.
                if (!_prntScreen.Initialize())
                {
                    return false;
                }
                _typeOfPrinting = "Screen";
                break;
            case "Printer":
                _prntPrinter = new PrintPrinter837 { ShortFileName = _shortFileName };
                if (!_prntPrinter.Initialize())
                {
                    _prntPrinter = null;
                    return false;
                }
                _reg["OutputMode"] = "Printer";
                break;
            default:
                return false;
        }

        return true;
    }

    private bool ChoosePrintForm(out string strFormToPrint)
    {
        strFormToPrint = "";

        if (_itemClaim == null || string.IsNullOrEmpty(_itemClaim.StringValue))
        {
            return false;
        }

        try
        {
            _claimType = _itemClaim.Field((int)Claim837Fields.TypeOfClaim).StringValue;

            // Convert.ToBoolean throws on text it cannot parse. That exception is caught below and
            // counts as a failure.
            var auto = _reg["AutoForm"] == null || Convert.ToBoolean(_reg["AutoForm"]);

            switch (_claimType)
            {
                case "P":
                    const string form_cms1500_0212 = "cms1500_0212";
                    if (auto)
                    {
                        strFormToPrint = form_cms1500_0212;
                    }
                    else
                    {
                        strFormToPrint = _reg["Professional"] == null ? "" : _reg["Professional"].ToString().ToLower();

                        if (string.IsNullOrWhiteSpace(strFormToPrint))
                        {
                            strFormToPrint = form_cms1500_0212;
                        }
                    }
                    break;
                case "I":
                    const string form_ub04 = "ub04";
                    if (auto)
                    {
                        strFormToPrint = form_ub04;
                    }
                    else
                    {
                        strFormToPrint = _reg["Institutional"] == null ? "" : _reg["Institutional"].ToString().ToLower();

                        if (string.IsNullOrWhiteSpace(strFormToPrint))
                        {
                            strFormToPrint = form_ub04;
                        }
                    }
                    break;
                case "D":
                    const string form_ada2019 = "ada2019";
                    if (auto)
                    {
                        strFormToPrint = form_ada2019;
                    }
                    else
                    {
                        strFormToPrint = _reg["Dental"] == null ? "" : _reg["Dental"].ToString().ToLower();

                        if (string.IsNullOrWhiteSpace(strFormToPrint))
                        {
                            strFormToPrint = form_ada2019;
                        }
                    }
                    break;
                case "R":
                    // Both branches yield ub04, so R claims never read a form name from the
                    // registry.
                    strFormToPrint = auto ? form_ub04 : "ub04"; // UB-04 form by default
                    break;
            }

            // Names are matched in lower case. A claim type outside P, I, D and R leaves the name
            // empty, so it reaches the default branch and is logged.
            switch (strFormToPrint.ToLower())
            {
                case "hcfa1500":
                    _frmToPrint = new HCFA1500form(_independantLabFlag);
                    break;
                case "cms1500":
                    _frmToPrint = new CMS1500form(_independantLabFlag);
                    break;
                case "cms1500_0212":
                    // FacsimileMode switches to the fax variant only for cms1500_0212 and ub04.
                    _frmToPrint = !_reg.BooleanValue("FacsimileMode")
                        ? new CMS1500_0212form(_independantLabFlag)
                        : new CMS1500_0212FaxForm(_independantLabFlag);
                    break;
                case "ub92":
                    _frmToPrint = new UB92form();
                    break;
                case "ub04":
                    _frmToPrint = !_reg.BooleanValue("FacsimileMode")
                        ? new UB04form()
                        : new UB04FaxForm();
                    break;
                case "ada2000":
                    _frmToPrint = new ADA2000form();
                    break;
                case "ada2004":
                    _frmToPrint = new ADA2004form();
                    break;
                case "ada2006":
                    _frmToPrint = new ADA2006form();
                    break;
                case "ada2012":
                    _frmToPrint = new ADA2012form();
                    break;
                case "ada2019":
                    _frmToPrint = new ADA2019form();
                    break;
                case "ada2024":
                    _frmToPrint = new ADA2024form();
                    break;
                default:
                    _log.ErrorMessage("Can't find form " + strFormToPrint + ".");
                    return false;
            }

            // A missing or unparsable count leaves serviceLines at 0, which gives 0 pages.
            int.TryParse(_itemClaim.Field((int)Claim837Fields.NumbServiceLines).StringValue, out var serviceLines);

            // UB-92 adds one line to the count before paging.
            if (strFormToPrint.ToLower() == "ub92")
            {
                serviceLines++;
            }

            // Ceiling division. For example, 23 lines at 10 per page gives 2 full pages plus 1 for
            // the remainder, so 3. A LinesPerPage of 0 would throw and be caught as a failure.
            var pages = serviceLines / _frmToPrint.LinesPerPage;
            if (serviceLines % _frmToPrint.LinesPerPage != 0)
            {
                pages++;
            }
            _frmToPrint.MaxPage = pages;

            _frmToPrint.ServiseLines = serviceLines;
        }
        catch (Exception e)
        {
            _log.ErrorMessage(e);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Requires the targets to be set up first, by SetTypeOfPrinting or by the constructor's screen
    /// default. A false return from any step stops at once. The forms are disposed whatever the
    /// outcome.
    /// </summary>
    public bool Print(DynamicArray ClaimItem, string[] IsaArray, string[] GsArray, string[] BhtArray)
    {
        try
        {
            _itemClaim = ClaimItem;
            string formToPrint;

            if (!ChoosePrintForm(out formToPrint))
            {
                return false;
            }

            // Convert.ToBoolean of a null registry value is false, so a missing Addi entry turns
            // the page off outside screen mode. The page is also dropped when it reports no page-2
            // content.
            if (Convert.ToBoolean(_reg["Addi"]) || _typeOfPrinting == "Screen")
            {
                _frmAddI = new AddIform(IsaArray, GsArray, BhtArray)
                {
                    ClaimType = _claimType,
                    StrFormToPrint = formToPrint
                };

                if (!_frmAddI.CheckForPage2Content(ClaimItem))
                {
                    _frmAddI = null;
                }
            }
            else
            {
                _frmAddI = null;
            }

            if (Convert.ToBoolean(_reg["COB"]) || _typeOfPrinting == "Screen")
            {
                // The COB page is built only when the other-insured field holds more than one
                // entry.
                _frmCob = ClaimItem.Field((int)Claim837Fields.NumbOtherInsuredInfo).count > 1
                    ? new COBform { ClaimType = _claimType }
                    : null;
            }
            else
            {
                _frmCob = null;
            }

            if (_typeOfPrinting == "Screen")
            {
                if (!_prntScreen.Print(ClaimItem, _frmToPrint, _frmCob, _frmAddI))
                {
                    return false;
                }
            }
            else
            {
                // Targets run in a fixed order: printer, image, TIFF, PDF, spreadsheet. The first
                // one that returns false skips the rest.
                if (_prntPrinter != null)
                {
                    if (!_prntPrinter.Print(ClaimItem, ClaimNumber, _frmToPrint, _frmCob, _frmAddI))
                    {
                        return false;
                    }
                }

                if (_prntImage != null)
                {
                    if (!_prntImage.Print(ClaimItem, _frmToPrint, _frmCob, _frmAddI))
                    {
                        return false;
                    }
                }
                if (_prntTiff != null)
                {
                    if (!_prntTiff.Print(ClaimItem, _frmToPrint, _frmCob, _frmAddI))
                    {
                        return false;
                    }
                }
                if (_prntPdf != null)
                {
                    if (!_prntPdf.Print(ClaimItem, _frmToPrint, _frmCob, _frmAddI))
                    {
                        return false;
                    }
                }
                if (_prntExcel != null)
                {
                    // The spreadsheet target gets the raw claim data, the command-line name and
                    // the claim number, not the rendered forms.
                    if (!_prntExcel.Print(ClaimItem, ImageFileNameFromCommandLine, (int)ClaimNumber, ""))
                    {
                        return false;
                    }
                }
            }
        }
        catch (Exception e)
        {
            _log.ErrorMessage(e);
            return false;
        }
        finally
        {
            // Runs on success, failure and exception alike, so the next Print call builds fresh
            // forms.
            if (_frmToPrint != null)
            {
                _frmToPrint.Dispose();
                _frmToPrint = null;
            }
            if (_frmAddI != null)
            {
                _frmAddI.Dispose();
                _frmAddI = null;
            }
            if (_frmCob != null)
            {
                _frmCob.Dispose();
                _frmCob = null;
            }
        }

        return true;
    }

    /// <summary>
    /// Non-screen targets are nulled after finishing, so a later Print outputs nothing until
    /// SetTypeOfPrinting rebuilds them. The screen target is kept. One try block covers every
    /// target, so an exception is logged, not rethrown, and leaves the remaining targets
    /// unfinished.
    /// </summary>
    public void Finish()
    {
        try
        {
            if (_typeOfPrinting == "Screen")
            {
                _prntScreen.Finish();
            }
            else
            {
                if (_prntPrinter != null)
                {
                    _prntPrinter.Finish();
                    _prntPrinter = null;
                }

                if (_prntImage != null)
                {
                    _prntImage.Finish();
                    _prntImage = null;
                }
                if (_prntTiff != null)
                {
                    _prntTiff.Finish();
                    _prntTiff = null;
                }
                if (_prntPdf != null)
                {
                    _prntPdf.Finish();
                    _prntPdf = null;
                }
                if (_prntExcel != null)
                {
                    _prntExcel.Finish();
                    _prntExcel = null;
                }
            }
        }
        catch (Exception e)
        {
            _log.ErrorMessage(e);
        }
    }

    /// <summary>
    /// Only the screen, printer and image targets are stopped here. There is no exception handling,
    /// so an exception from a target's Stop reaches the caller.
    /// </summary>
    public void Stop()
    {
        if (_typeOfPrinting == "Screen")
        {
            _prntScreen.Stop();
        }
        else
        {
            if (_prntPrinter != null)
            {
                _prntPrinter.Stop();
            }
            if (_prntImage != null)
            {
                _prntImage.Stop();
            }
        }
    }

    #endregion
}
