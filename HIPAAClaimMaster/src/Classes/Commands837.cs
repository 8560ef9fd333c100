/*
 * Runs 837 claim processing for two kinds of input: EDI files or directories, and claims loaded
 * from the database. Each claim is sent to whichever actions are enabled, such as screen display,
 * printing, image, TIFF or PDF creation, spreadsheet export and database export. Initialize must
 * succeed before Execute; it drops unlicensed actions, requires at least one action, checks paths
 * and settings, and in EDI exchange mode builds the compliance checker and optionally a 277CA
 * builder. For files, ParseFile creates a Handlers837 whose ClaimIsReady event reaches
 * Hndl_ClaimIsReady once per claim, and whose FinishParsing event leads to EndWorkWithFile for
 * per-file wrap-up. The fields _stopFlag, _isFirstClaim, _hndl and _prnt are shared by all of
 * these paths, and Stop works only by setting flags that the loops and handlers check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using HIPAABase.Messages;
using HIPAACustomControls;
using HIPAAUtilities;
using HIPAAUtilities.CreateFiles;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Adds 837-specific parsing, printing and export on top of the shared EdiCommands flow;
    /// inherited action flags such as NeedToPrintForm and NeedToExportToDb choose what happens to
    /// each claim.
    /// </summary>
    public class Commands837 : EdiCommands
    {
        /// <summary>
        /// ParseFile reads the keys ClaimNo, PatientID, PatientLast, SubscriberLast, SubscriberID
        /// and BillProvID. The options reach the handler only when NeedSearch is true.
        /// </summary>
        public Dictionary<string, string> SearchOptions;
        /// <summary>
        /// Created once in the constructor and reused for every claim and run; Finish is called at
        /// the end of each file, query run, single claim and Stop.
        /// </summary>
        private readonly Print837 _prnt;
        /// <summary>
        /// Lets NextClaim run on the UI thread through Invoke, because Hndl_ClaimIsReady can be
        /// raised from a non-UI thread.
        /// </summary>
        private delegate DialogResult NextClaimDelegate();
        /// <summary>
        /// Replaced for each parsed file in ParseFile and null before the first one. The properties
        /// below and DocInfo_printPage read it.
        /// </summary>
        private Handlers837 _hndl;
        /// <summary>
        /// Set up on the first valid claim of a file: set to null when database export is off,
        /// created when it is on and still null, otherwise reused. It is finished in
        /// EndWorkWithFile.
        /// </summary>
        private DatabaseExport _sqlExp;
        /// <summary>
        /// Exists only in EDI exchange mode and stays null if its constructor throws. Compliance
        /// checking, trading-partner folders and the transaction log all depend on it.
        /// </summary>
        private ComplianceCheck _chk;
        /// <summary>
        /// Created only in EDI exchange autoprocess with the licensed feature; it collects every
        /// claim and then sends the 277CA when the file ends.
        /// </summary>
        private Create277CA _create277;

        /// <summary>
        /// When true, Initialize does not require an action flag, because the actions are taken
        /// from one of the four settings below, chosen by claim type on the first claim of each
        /// file.
        /// </summary>
        public bool IsAutoprocess;
        public AutoprocessSettings ProfSettings;
        public AutoprocessSettings InstSettings;
        public AutoprocessSettings DentSettings;
        public AutoprocessSettings ReportSettings;
        public bool NeedSearch { get; set; }
        public bool NeedToCreateTiff { get; set; }
        public bool NeedToCreatePdf { get; set; }
        /// <summary>
        /// Passes straight through to the shared printer object; the getter returns null and the
        /// setter does nothing if _prnt is null.
        /// </summary>
        public PrinterSettings DefaultPrinterSettings
        {
            get => _prnt?.DefaultPrinterSettings;
            set
            {
                if (_prnt != null)
                    _prnt.DefaultPrinterSettings = value;
            }
        }
        public PageSettings DefaultPageSettings => _prnt?.DefaultPageSettings;
        public FrmPrintPreview FrmPrintPreview => _prnt?.FrmPrintPreview;
        /// <summary>
        /// DocInfo_printPage reads the envelope arrays of _hndl, so document info can be printed
        /// only after a file has been parsed.
        /// </summary>
        public bool CanPrintDocInfo => _hndl != null;
        public string ImageFileNameFromCommandLine { get; set; }
        /// <summary>
        /// These fall back to "", 0 and 0.0 until the first file creates _hndl.
        /// </summary>
        public string ClaimType => _hndl != null ? _hndl.ClaimType : "";
        public long ClaimCounter => _hndl?.ClaimCounter ?? 0;
        public double TotalAmount => _hndl?.TotalAmount ?? 0.0;
        /// <summary>
        /// Path to a processed file
        /// </summary>
        public string FilePath => FileName;

        /// <summary>
        /// Log messages are suppressed when no form is visible or the registry value
        /// RecordsOnlyInLog is true. Without a visible form a Dictionaries instance is constructed,
        /// and the instance is not kept.
        /// </summary>
        public Commands837()
        {
            _log = Log.GetLog();
            Reg = RegistryWrapper.GetRegistryWrapper();
            _log.WithoutMessage = !LogUtil.FormIsVisible || Convert.ToBoolean(Reg["RecordsOnlyInLog"]);
            _prnt = new Print837();
            if (!LogUtil.FormIsVisible)
                new Dictionaries();
        }

        public override bool Initialize() => Initialize(false);
 

        /// <summary>
        /// Returns false when no action remains or a path or settings check fails. workWithQuery
        /// true is the database path: it skips all file and EDI exchange setup and only calls
        /// CheckEvaluation.
        /// </summary>
        public bool Initialize(bool workWithQuery)
        {
            _log.WithoutMessage = !LogUtil.FormIsVisible || Convert.ToBoolean(Reg["RecordsOnlyInLog"]);

            // Unlicensed actions are switched off with an error message instead of failing the
            // run, so the check further down may then find no action left.
            if (NeedToCreatePdf || NeedToCreateTiff || NeedToCreateImage)
                if (!Program.License.CreateImagesIsLicensed)
                {
                    _log.ErrorMessage("License for image creation is not valid! Images will not be created.");
                    NeedToCreateTiff = false;
                    NeedToCreatePdf = false;
                    NeedToCreateImage = false;
                }

            if (NeedToExportToDb)
                if (!Program.License.DatabaseIsLicensed)
                {
                    _log.ErrorMessage("License for work with database is not valid! Records will not be exported to database.");
                    NeedToExportToDb = false;
                }

            // Autoprocess runs pass here even with every flag off, because their flags are only
            // filled from per-type settings when the first claim arrives.
            if (!IsAutoprocess
                && !NeedToShowOnScreen
                && !NeedToPrintForm && !NeedToCreateImage
                && !NeedToExportToDb && !NeedToCreateTiff
                && !NeedToCreatePdf && !NeedToExportToExcel)
            {
                _log.ErrorMessage("No action is selected for file or directory!");
                return false;
            }

            if (workWithQuery)
                CheckEvaluation();
            else
            {
                if (!CheckPath())
                    return false;

                // ProcessedFolder is set before CheckSettings runs, so the settings check sees the
                // EDI exchange processed directory.
                if (EdiExchange.EdiExchangeIsUsed)
                    ProcessedFolder = EdiExchange.GetProcessedFileDir();
                
                if (!CheckSettings(EdiExchange.EdiExchangeIsUsed))
                    return false;

                if (EdiExchange.EdiExchangeIsUsed)
                {
                    // A failing compliance checker does not stop initialization; an error is
                    // logged only if compliance checking was requested, and _chk stays null.
                    try
                    {
                        _chk = new ComplianceCheck(NeedToShowOnScreen);
                    }
                    catch
                    {
                        if (NeedToCheckOnCompliance)
                            _log.ErrorMessage("Can't check on compliance");
                    }

                    if (Program.License.Feature1_001IsLicensed && IsAutoprocess)
                        _create277 = new Create277CA();
                }
            }
            // These log modes stay set for the whole run; Execute, ExecuteQuery and
            // ProcessSingleClaim reset them at the end.
            _log.ShowOnlyOnScreen = NeedToShowOnScreen;
            _log.FileProcessing = true;
            return true;
        }

        /// <summary>
        /// Stays null or empty unless SetCustomPrinter or autoprocess settings give a name.
        /// ExecuteQuery then asks the printer object for the default printer.
        /// </summary>
        private string _printerName;
        public void SetCustomPrinter(string newPrinterName) => _printerName = newPrinterName;

        /// <summary>
        /// Set to true at the start of each file, query run or single claim, so that printer and
        /// action setup runs once, on the first claim that passes validation.
        /// </summary>
        private bool _isFirstClaim;
        public override void Autoprocess()
        {
            // Autoprocess scans the 837 subfolder of the EDI exchange inbox.
            Path = EdiExchange.GetInboxDir() + "\\837";
            AutoprocessInternal();
        }

        /// <summary>
        /// Leaves without action if stopped or if any of the four autoprocess settings is missing.
        /// IsAutoprocess is set before Initialize so its check for at least one action passes.
        /// </summary>
        private void AutoprocessInternal()
        {
            if (_stopFlag)
                return;

            if (!EdiAutoprocess.AutoProcessSettings837(out ProfSettings, out InstSettings, out DentSettings, out ReportSettings))
            {
                _log.ErrorMessage("You have not set Autoprocess Options!");
                return;
            }

            IsAutoprocess = true;
            if (Initialize())
                Execute();
        }

        /// <summary>
        /// Same flow as Autoprocess, but Path names one file instead of the inbox directory.
        /// </summary>
        public override void AutoprocessOneFile(string pathToFile)
        {
            Path = pathToFile;
            AutoprocessInternal();
        }

        /// <summary>
        /// Dispatches to directory or single-file processing, then resets shared state: it closes
        /// the code lookup connection, clears the log modes, disposes the compliance checker and
        /// clears _stopFlag so the next run is not blocked.
        /// </summary>
        public override void Execute()
        {
            LogUtil.NewLogItem();

            if (UseDirectory)
                ProcessEdiDirectory();
            else ParseFile();
            DatabaseWrapper.CloseCodeLookupConnection();
            _log.ShowOnlyOnScreen = false;
            _log.FileProcessing = false;
            _chk?.Dispose();
            _stopFlag = false;
        }

        /// <summary>
        /// Runs a user-supplied query whose rows are claim IDs and processes each claim through
        /// ProcessClaim. isLiveConnection is passed on unchanged to SqlToArray.GetClaims.
        /// </summary>
        public void ExecuteQuery(string query, bool isLiveConnection)
        {
            LogUtil.NewLogItem();

            _stopFlag = false;
            var numberOfRecords = 0;

            if (String.IsNullOrWhiteSpace(query))
            {
                _log.ErrorMessage("Query is empty!");
                return;
            }

            _log.LogEvent("Query: " + Environment.NewLine + query);

            // Only the leading keyword is checked, ignoring case and surrounding whitespace; for
            // example "  select id from x" passes, while "WITH q AS (...) SELECT ..." is rejected.
            if (!query.Trim().ToUpper().StartsWith("SELECT"))
            {
                _log.ErrorMessage("Query is not a SQL SELECT statement!");
                return;
            }


            try
            {
                if (_stopFlag)
                    return;
                StartTiming();
                _log.LogEvent("Processing started at " + StartFileTime + "; User: " + WindowsIdentity.GetCurrent().Name + Environment.NewLine);

                _isFirstClaim = true;
                var s2A = new SqlToArray();
                // keysAr holds one claim ID per field and is indexed from 1, matching the loop
                // below.
                DynamicArray keysAr = s2A.GetClaims(0, query, isLiveConnection);
                if (_stopFlag)
                    return;

                if (keysAr == null) return;
                _log.LogEvent("Number of found claims: " + keysAr.Count());
                // An empty StringValue means no IDs were returned, so the run ends right after
                // logging the count.
                if (String.IsNullOrEmpty(keysAr.StringValue))
                    return;

                if (_stopFlag)
                    return;

                _log.LogEvent("");

                numberOfRecords = keysAr.Count();
                // Confirmation is asked only with a visible form. The wording is chosen in this
                // order: spreadsheet, then print, then images. For example, printing 12 records
                // asks "You are about to print 12 records. Are you sure?".
                if (LogUtil.FormIsVisible)
                {
                    string s = string.Empty;
                    string title = string.Empty;
                    if (NeedToExportToExcel)
                        s = "create SpreadSheet files with";
                    else
                        s = NeedToPrintForm ? "print" : "create image files with";

                    if (NeedToExportToExcel)
                        title = "Confirm Create SpreadSheet Files";
                    else
                        title = NeedToPrintForm ? "Confirm Print" : "Confirm Create Images";

                    if (HIPAAMessageBox.ShowConfirmation(String.Format("You are about to {0} {1} records. Are you sure?", s, numberOfRecords),
                        title, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return;
                }

                // Raises the log offset while claims are processed; it goes back to 0 after the
                // loop even when an exception ends it.
                LogUtil.Offset = 1;

                for (int i = 1; i <= numberOfRecords; i++)
                {
                    if (_stopFlag)
                        break;
                    // A MaxClaimsQuantity of 0 means no limit. With 5, records 1 to 5 are
                    // processed, and at i = 6 the run logs "limited to 5 claims" and stops.
                    if (MaxClaimsQuantity > 0 && i > MaxClaimsQuantity)
                    {
                        string msg = string.Format("The trial version of this software is limited to {0} claim{1}", MaxClaimsQuantity, MaxClaimsQuantity > 1 ? "s" : "");
                        _log.ErrorMessage(msg);
                        break;
                    }

                    string id = keysAr.Field(i).StringValue;

                    // A missing record is logged and skipped without stopping the run.
                    DynamicArray claim = s2A.ItemFromSQL(id, false, true);
                    if (claim == null)
                    {
                        _log.ErrorMessage("Can't find the record with ID: " + id);
                        continue;
                    }

                    // The printer is set up once, from the first record actually found.
                    // UseDefaultPrinterName is true only when no custom printer name was given.
                    if (_isFirstClaim)
                    {
                        _prnt.UseDefaultPrinterName = string.IsNullOrEmpty(_printerName);
                        _prnt.ImageFileNameFromCommandLine = ImageFileNameFromCommandLine;
                        _prnt.ShortFileName = "ClaimsFromDB";
                        // If the printer object rejects the action set, the whole run stops,
                        // because every later claim would fail the same way.
                        if (!_prnt.SetTypeOfPrinting(NeedToShowOnScreen, NeedToPrintForm, NeedToCreateImage, NeedToCreateTiff, NeedToCreatePdf, NeedSearch, _printerName, NeedToExportToExcel))
                        {
                            _log.ErrorMessage("No action is selected to perform on records.");
                            _stopFlag = true;
                            break;
                        }
                    
                        if (NeedToPrintForm) _log.LogEvent("Claims will be printed" + Environment.NewLine);
                        if (NeedToCreateImage || NeedToCreateTiff || NeedToCreatePdf) 
                            _log.LogEvent("Claim Images will be created" + Environment.NewLine);
                        _isFirstClaim = false;
                    }

                    // The provider's claim ID for the log is read from field 110 of the loaded
                    // claim.
                    _log.LogEvent($"Processing Claim with ID {id}, provider’s claim ID {claim.Field(110).StringValue}");
                    // A failing claim ends the run; ProcessClaim has already logged the reason.
                    if (!ProcessClaim(claim, i))
                    {
                        _stopFlag = true;
                        break;
                    }
                }
            }
            catch (ApplicationException ex)
            {
                _log.ErrorMessage(ex.Message);
                _stopFlag = true;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                _stopFlag = true;
            }

            _log.LogEvent("");

            LogUtil.Offset = 0;

            // Finish is called whatever the outcome, so pending print or image output is closed.
            if (_prnt != null)
                _prnt.Finish();
            
            // The processing time summary is written only for runs that were not stopped or
            // interrupted by an error.
            if (!_stopFlag)
            {
                _log.ProcessingTimeResultInLog(numberOfRecords, StartFileTime, true);
            }
            _log.LogEvent("Processing ended at " + DateTime.Now.ToString("HH:mm:ss"));
            _log.LogEvent("");
            DatabaseWrapper.CloseCodeLookupConnection();
            _log.ShowOnlyOnScreen = false;
            _log.FileProcessing = false;
        }

        /// <summary>
        /// Processes one in-memory claim as claim number 1 and returns false if no action is
        /// enabled, ProcessClaim fails or an exception occurs. A non-empty customFileName replaces
        /// ImageFileNameFromCommandLine for image naming.
        /// </summary>
        public bool ProcessSingleClaim(DynamicArray claim, string customFileName = "")
        {
            LogUtil.NewLogItem();
            _stopFlag = false;
            bool retValue;
            try
            {
                _isFirstClaim = true;
                LogUtil.Offset = 1;

                _prnt.ImageFileNameFromCommandLine = customFileName;
                _prnt.ShortFileName = "ClaimsFromDB";
                if (!_prnt.SetTypeOfPrinting(NeedToShowOnScreen, NeedToPrintForm, NeedToCreateImage, NeedToCreateTiff, NeedToCreatePdf, NeedSearch, _printerName, NeedToExportToExcel))
                {
                    _log.ErrorMessage("No action is selected to perform on record.");
                    return false;
                }
                retValue = ProcessClaim(claim, 1);
            }
            catch (ApplicationException ex)
            {
                _log.ErrorMessage(ex.Message);
                retValue = false;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                retValue = false;
            }

            _log.LogEvent("");

            LogUtil.Offset = 0;

            if (_prnt != null)
                _prnt.Finish();
            DatabaseWrapper.CloseCodeLookupConnection();
            _log.ShowOnlyOnScreen = false;
            _log.FileProcessing = false;
            return retValue;
        }

        /// <summary>
        /// Output step for claims that come from the database rather than from an EDI file. Returns
        /// false when stopped or on any exception, which makes ExecuteQuery end its loop.
        /// </summary>
        private bool ProcessClaim(DynamicArray claim, long claimNo)
        {
            if (_stopFlag)
            {
                _log.ErrorMessage("Process was stopped by user.");
                return false;
            }

            try
            {
                // Nothing is rendered when only screen display is selected; the timing, event and
                // collection steps below still run.
                if (NeedToCreateImage || NeedToCreatePdf || NeedToCreateTiff || NeedToPrintForm || NeedToExportToExcel)
                {
                    _prnt.ClaimNumber = claimNo;
                    //If QB appears in DTP 050 - loop, it is an "Independent Lab Claim"
                    bool indLab = claim.Field(220).StringValue.Contains("QB") ||
                                    claim.Field(150).StringValue.Trim(new[] { Unidata.VM[0], ' ' }).Length > 0;
                    // The field 346 scan runs only if fields 220 and 150 did not already set the
                    // flag. It checks every value and subvalue for an exact "QB"; a hit at value
                    // 2, subvalue 3, for example, sets the flag and leaves both loops.
                    if (indLab == false)
                        for (int i1 = 1, u = claim.Field(346).count; i1 <= u; i1++)
                        {
                            for (int j1 = 1, v = claim.Value(346, i1).count; j1 <= v; j1++)
                                if (claim.TextValue(346, i1, j1, 1).StringValue == "QB")
                                {
                                    indLab = true;
                                    break;
                                }
                            if (indLab)
                                break;
                        }

                    _prnt.IndependantLabFlag = indLab;
#pragma warning disable 168
                    string[] bhtNames;
                    string[] providerNames;
                    string[] st;
#pragma warning restore 168
                    // The arrays are sized 17, 9 and 7 and go to Print in the same positions as
                    // IsaArray, GsArray and BhtArray in Hndl_ClaimIsReady. Only indices 5 and 6 of
                    // the first and 3 to 6 of the third are filled from claim fields; all other
                    // entries stay null.
                    bhtNames = new string[17];
                    providerNames = new string[9];
                    st = new string[7];

                    bhtNames[5] = (string)claim.Value(1, 2); // tax ID
                    bhtNames[6] = (string)claim.Value(1, 1); // provider number
                    st[3] = claim.Value(15, 3).StringValue;
                    st[4] = claim.Value(3, 1).StringValue;
                    st[5] = claim.Value(3, 2).StringValue;
                    st[6] = claim.Value(15, 6).StringValue;
                    _prnt.Print(claim, bhtNames, providerNames, st);
                }

                CalculateRecordTime();

                // In screen mode RecordPrintingIsReady is not raised here.
                if (!NeedToShowOnScreen)
                    InvokeRecordPrintingIsReady(EventArgs.Empty);

                // A full collection after each claim, with finalizers run between the two passes,
                // so objects released by finalizers are collected before the next claim.
                GC.Collect(); GC.WaitForPendingFinalizers(); GC.Collect();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
            return true;
        }

        private Thread _complianceThread;
        /// <summary>
        /// False until a compliance thread has been started; after that, true while the thread is
        /// running.
        /// </summary>
        public override bool CheckingOnCompliance
        {
            get
            {
                if (_complianceThread == null) return false;

                return _complianceThread.IsAlive;
            }
        }

        /// <summary>
        /// Runs only in EDI exchange mode with compliance requested and a checker available. The
        /// worker's events are forwarded through the base-class Invoke methods. The thread is
        /// background, so it does not keep the process alive, and it uses an STA apartment.
        /// </summary>
        public override void StartComplianceCheck()
        {
            try
            {
                if (!EdiExchange.EdiExchangeIsUsed)
                    return;
                if (!NeedToCheckOnCompliance || _chk == null)
                    return;

                var worker = new ComplianceCheckWorker(_chk, Path, FileName, UseDirectory);
                worker.FileIsChecked += ComplianceWorker_FileIsChecked;
                worker.CheckIsFinished += ComplianceWorker_CheckIsFinished;
                _complianceThread = new Thread(worker.ComplianceCheckProcess);
                _complianceThread.SetApartmentState(ApartmentState.STA);
                _complianceThread.IsBackground = true;
                _complianceThread.Start();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
            }
        }

        /// <summary>
        /// Sets a static flag on ComplianceCheck and returns without waiting for the thread to end.
        /// </summary>
        public override void CancelComplianceCheck()
        {
            ComplianceCheck.StopProcess = true;
            _log.LogEvent("Process aborted by user.");
        }

        private void ComplianceWorker_CheckIsFinished(object sender, EventArgs e) => InvokeCheckIsFinished();
        private void ComplianceWorker_FileIsChecked(object sender, EventArgs e) => InvokeFileIsChecked(e);

        /// <summary>
        /// Parses one EDI file; the handler events do the per-claim and per-file work. A missing
        /// file ends quietly, or moves on to the next file in directory mode.
        /// </summary>
        protected override void ParseFile()
        {
            try
            {
                if (!File.Exists(FileName))
                {
                    if (UseDirectory)
                        ProcessFilesInEdiDirectory();

                    return;
                }

                if (_stopFlag)
                    return;

                InvokeStartParseFile(EventArgs.Empty);
                 StartTiming();

                if (!NeedToShowOnScreen)
                    _log.LogEvent("File '" + ShortFileName + "' processing started at " + StartFileTime);

                // A new handler is made for each file, with its constructor flag true when nothing
                // is shown on screen. All events and limits are wired before Parse is called.
                _hndl = new Handlers837(!NeedToShowOnScreen){ ShortFileName = ShortFileName};
                _hndl.ClaimIsReady += Hndl_ClaimIsReady;
                _hndl.FinishParsing += Hndl_FinishParsing;
                _hndl.MaxClaimsQuantity = MaxClaimsQuantity;
                _hndl.MaxClaimQuantityExceeded += Hndl_MaxClaimQuantityExceeded;
                if (NeedSearch)
                {
                    _hndl.NeedSearch = true;
                    _hndl.SearchOptions = SearchOptions;
                    _hndl.SearchIDCodes = new List<string>();

                    if (SearchOptions != null)
                    {
                        _log.LogEvent("\tSearch conditions are:");
                        if (SearchOptions.ContainsKey("ClaimNo"))
                        {
                            // Claim numbers are split on '#' and trimmed; "A1 # B2" gives two
                            // codes, and "A1##B2" also adds an empty code.
                            foreach (var code in SearchOptions["ClaimNo"].Split(new[] { '#' }))
                                _hndl.SearchIDCodes.Add(code.Trim());

                            _log.LogEvent("\t\tSearch for " + _hndl.SearchIDCodes.Count + " codes");
                        }
                        if (SearchOptions.ContainsKey("PatientID"))
                            _log.LogEvent("\t\tPatient ID = '" + SearchOptions["PatientID"] + "'");
                        if (SearchOptions.ContainsKey("PatientLast"))
                            _log.LogEvent("\t\tPatient Last Name = '" + SearchOptions["PatientLast"] + "'");
                        if (SearchOptions.ContainsKey("SubscriberLast"))
                            _log.LogEvent("\t\tSubscriber Last Name = '" + SearchOptions["SubscriberLast"] + "'");
                        if (SearchOptions.ContainsKey("SubscriberID"))
                            _log.LogEvent("\t\tSubscriber ID ='" + SearchOptions["SubscriberID"] + "'");
                        if (SearchOptions.ContainsKey("BillProvID"))
                            _log.LogEvent("\t\tBilling Provider ID = '" + SearchOptions["BillProvID"] + "'");
                    }
                }
                // Reset before parsing so the first valid claim of this file triggers setup again
                // in Hndl_ClaimIsReady.
                _isFirstClaim = true;
                _hndl.Parse(FileName);
            }
            catch (ApplicationException ex)
            {
                // A parse failure marks the file as not loaded and keeps its message for the
                // transaction log. EndWorkWithFile still runs, so output is finished and directory
                // processing goes on.
                _log.ErrorMessage(ex.Message);
                _isLoadFile = false;
                if (!String.IsNullOrWhiteSpace(ex.Message))
                    _errorMsg = ex.Message;
                EndWorkWithFile();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                _isLoadFile = false;
                if (!String.IsNullOrWhiteSpace(ex.Message))
                    _errorMsg = ex.Message;
                EndWorkWithFile();
            }
        }

        /// <summary>
        /// Opens the shared EDI editor with this module's help topic names; fileName and
        /// shortFileName are passed by reference to ShowEditor.
        /// </summary>
        public static void ShowEdiEditor(IWin32Window owner, ref string fileName, ref string shortFileName)
        {
            var log = Log.GetLog();
            EdiCommands.ShowEditor(owner, ref fileName, ref shortFileName, @"ediviewerandeditor.htm",
                @"bug_tracking_and_issue_submiss.htm", log);
        }

        /// <summary>
        /// Per-file wrap-up, reached from FinishParsing or from a parse failure. It closes output
        /// and 277CA, moves or deletes the file, writes the transaction log and then continues with
        /// the directory.
        /// </summary>
        protected void EndWorkWithFile()
        {
            // The search summary is logged only for search runs outside screen mode that saw at
            // least one claim; for example, 3 valid claims log "3 claims were found that meet
            // search criteria".
            if (!NeedToShowOnScreen && _hndl.NeedSearch && _hndl.ClaimCounter > 0)
            {
                if (_hndl.ValidClaimsCount == 1)
                    _log.LogEvent("\t" + _hndl.ValidClaimsCount + " claim was found that meets search criteria");
                else if (_hndl.ValidClaimsCount > 0)
                    _log.LogEvent("\t" + _hndl.ValidClaimsCount + " claims were found that meet search criteria");
                else
                    _log.LogEvent("\tNo claims were found that meet search criteria");
            }
            if (_prnt != null)
                _prnt.Finish();

            // In screen mode the method ends here: no 277CA, no file move, no transaction log, no
            // FileIsReady event and no next directory file.
            if (NeedToShowOnScreen) return;

            if (Program.License.Feature1_001IsLicensed)
                if (_create277 != null)
                {
                    // The 277CA is given element 3 of the source file's BHT segment before it is
                    // wrapped and sent.
                    _create277.SourceBHT = _hndl.BhtArray[3];
                    _create277.WrapAndSend277(true, false);
                }

            var log = Log.GetLog();
            // The file is moved or deleted only when the run was not stopped and ShowNextClaim is
            // still true. In EDI exchange mode the target folder is first chosen for the file's
            // trading partner.
            if (!_stopFlag && _hndl.ShowNextClaim)
            {
                log.ProcessingInLogFile(ShortFileName, _hndl.ClaimCounter, _hndl.ClaimLineCounter, NeedSearch);
                log.ProcessingTimeResultInLog(_hndl.ClaimCounter, StartFileTime, false);
                if (EdiExchange.EdiExchangeIsUsed && _chk != null)
                    ProcessedFolder = EdiExchange.GetProcessedFileDirForTP(_hndl.TraidingPartnerID, "837", _chk.Sql, "");
                DeleteOrRemoveFile();
            }
            // The transaction log is written in one of three forms: with the first exported record
            // ID and claim count, with an empty ID and 0 when nothing was exported, or with an
            // empty ID and 0 when the exporter is null.
            if (NeedToExportToDb)
            {
                if (_sqlExp != null)
                {
                    if (!_stopFlag && EdiExchange.EdiExchangeIsUsed)
                    {
                        if (_sqlExp.RecordIDs != null && !String.IsNullOrEmpty(_sqlExp.RecordIDs.StringValue))
                        {
                            _chk.WriteProcessingInTransLog(_hndl.TraidingPartnerID, ShortFileName, "837",
                                                           _sqlExp.RecordIDs.Field(1).StringValue, //First record ID
                                                           _sqlExp.NumberOfClaims, "", _StartDateTime,
                                                           DateTime.Now, _hndl.EdiVersion, _isLoadFile, _filePath,
                                                           _errorMsg, "");
                        }
                        else
                            _chk.WriteProcessingInTransLog(_hndl.TraidingPartnerID, ShortFileName, "837",
                                                           string.Empty, 0,
                                                           "", _StartDateTime, DateTime.Now, _hndl.EdiVersion,
                                                           _isLoadFile, _filePath, _errorMsg, "");
                    }

                    // The exporter is finished whether or not the log entry was written, including
                    // after a stop.
                    _sqlExp.Finish();
                }
                else
                {
                    _chk?.WriteProcessingInTransLog(_hndl.TraidingPartnerID, ShortFileName, "837", string.Empty, 0,
                                                   "", _StartDateTime, DateTime.Now, _hndl.EdiVersion,
                                                   _isLoadFile, _filePath, _errorMsg, "");
                }
            }

            log.LogEvent("");
            InvokeFileIsReady(EventArgs.Empty);
            // A stop is used up here so later files and runs are not blocked, and directory
            // processing continues only when the run was not stopped.
            if (_stopFlag) { _stopFlag = false; return ; }
            if (UseDirectory)
                ProcessFilesInEdiDirectory();
        }

        /// <summary>
        /// Reaching the end of parsing counts as a successful load, so the flag and the error text
        /// are reset before wrap-up. Errors during wrap-up are logged and not passed back to the
        /// handler.
        /// </summary>
        private void Hndl_FinishParsing(object sender, EventArgs e)
        {
            try
            {
                _isLoadFile = true;
                _errorMsg = String.Empty;
                EndWorkWithFile();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
            }
        }

        private DialogResult NextClaim() => HIPAAMessageBox.ShowConfirmation("Next Claim?", "Choice!", MessageBoxButtons.YesNo);

        /// <summary>
        /// Overrides only four action flags, leaving screen, TIFF and PDF flags unchanged. The
        /// printer name is taken only when printing is on.
        /// </summary>
        private void SetSettingsForAutoprocess(AutoprocessSettings settings)
        {
            NeedToCreateImage = settings.NeedToCreateImage;
            NeedToExportToDb = settings.NeedToExportToDb;
            NeedToPrintForm = settings.NeedToPrintForm;
            NeedToExportToExcel = settings.NeedToExportToExcel;
            if (NeedToPrintForm)
                _printerName = settings.PrinterName;
        }

        /// <summary>
        /// Runs once for every parsed claim. RecordParsingIsReady is raised even for invalid
        /// claims, because it comes before the validity check.
        /// </summary>
        private void Hndl_ClaimIsReady(object sender, EventArgs e)
        {
            if (_stopFlag)
                return;

            InvokeRecordParsingIsReady(e);

            if (_hndl.ClaimIsNotValid)
            {
                return;
            }
            if (_isFirstClaim)
            {
                if (IsAutoprocess)
                {
                    // Claim type codes P, I, D and R select the settings. Any other code returns
                    // without setup, so _isFirstClaim stays true and the next claim tries again.
                    switch (_hndl.ClaimType)
                    {
                        case "P":
                            SetSettingsForAutoprocess(ProfSettings);
                            break;
                        case "I":
                            SetSettingsForAutoprocess(InstSettings);
                            break;
                        case "D":
                            SetSettingsForAutoprocess(DentSettings);
                            break;
                        case "R":
                            SetSettingsForAutoprocess(ReportSettings);
                            break;
                        default: return;
                    }

                    // With no action set, ShowNextClaim stays false, because the later check also
                    // finds no action. EndWorkWithFile therefore does not move or delete this
                    // file.
                    if (!NeedToShowOnScreen && !NeedToPrintForm && !NeedToCreateImage && !NeedToExportToDb && !NeedToCreateTiff && !NeedToCreatePdf && !NeedToExportToExcel)
                    {
                        _log.LogEvent("\tNo action is set for current file in autoprocess");
                        _hndl.ShowNextClaim = false;
                    }
                }

                // Autoprocess uses the printer named in its settings, while interactive runs ask
                // the printer object for the default printer.
                _prnt.UseDefaultPrinterName = !IsAutoprocess;
                _prnt.ShortFileName = ShortFileName;
                _prnt.ImageFileNameFromCommandLine = ImageFileNameFromCommandLine;
                // If the action set is rejected, the handler is told to stop. In directory mode
                // the next file is started at once.
                if (!_prnt.SetTypeOfPrinting(NeedToShowOnScreen, NeedToPrintForm, NeedToCreateImage, NeedToCreateTiff, NeedToCreatePdf, NeedSearch, _printerName, NeedToExportToExcel))
                {
                    _hndl.Stop = true;
                    if (UseDirectory)
                        ProcessFilesInEdiDirectory();

                    return;
                }

                // ISA element 15 is the X12 usage indicator: "T" is logged as a test file, and any
                // other value as production.
                if (_hndl.ShowNextClaim)
                    if (_hndl.IsaArray[15] == "T")
                        _log.LogEvent("\tThe file is marked 'Test'");
                    else
                        _log.LogEvent("\tThe file is marked 'Production'");

                if (NeedToPrintForm) _log.LogEvent("\tClaims will be printed");
                if (NeedToCreateImage) _log.LogEvent("\tClaim Images will be created");
                if (NeedToExportToDb) _log.LogEvent("\tClaim Records will be exported");
                if (NeedToExportToExcel) _log.LogEvent("\tClaim Records will be exported");
                // The exporter follows the current file's export setting; an existing exporter is
                // kept for reuse.
                if (!NeedToExportToDb)
                    _sqlExp = null;
                else if (_sqlExp == null)
                    _sqlExp = new DatabaseExport();

                // The 277CA builder is primed with GS element 8 and the trading partner of this
                // file.
                if (Program.License.Feature1_001IsLicensed)
                    if (_create277 != null)
                        _create277.InitializeAutoprocess(ShortFileName, _hndl.GsArray[8], _hndl.TraidingPartnerID, "");

                _isFirstClaim = false;
            }
            try
            {
                // Local copy of the screen flag, so that a "No" answer can turn off the
                // ShowNextClaim decision below without changing NeedToShowOnScreen.
                bool show = NeedToShowOnScreen;
                if (NeedToShowOnScreen || NeedToCreateImage || NeedToCreatePdf || NeedToCreateTiff || NeedToPrintForm || NeedToExportToExcel)
                {
                    // Claims are numbered by the count of valid claims, so invalid claims leave no
                    // gaps in the numbering.
                    _prnt.ClaimNumber = _hndl.ValidClaimsCount;
                    _prnt.IndependantLabFlag = _hndl.IndependantLabFlag;
                    var create = _prnt.Print(_hndl.ItemClaim, _hndl.IsaArray, _hndl.GsArray, _hndl.BhtArray);

                    // In screen mode, when Print returns false, the user is asked on the UI thread
                    // of the first open form whether to continue. Any answer other than Yes ends
                    // further display.
                    if (NeedToShowOnScreen && !create)
                    {
                        InvokeRecordPrintingIsReady(e);
                        var myDialogResult = (DialogResult)Application.OpenForms[0].Invoke(new NextClaimDelegate(NextClaim));
                        if (myDialogResult != DialogResult.Yes)
                        {
                            show = false;
                            _hndl.ShowNextClaim = false;
                        }
                    }
                }

                if (Program.License.Feature1_001IsLicensed)
                    if (_create277 != null)
                        _create277.AddClaimInformation(_hndl.ItemClaim, null);

                // A missing exporter or a failed write switches database export off for the rest
                // of this file. The flag stays off on this object afterwards.
                if (NeedToExportToDb)
                {
                    if (_sqlExp == null)
                        NeedToExportToDb = false;
                    else if (!_sqlExp.WriteSQLClaimRecord(_hndl.ItemClaim, _hndl.ClaimCounter.ToString(StringFunc.EngCulture), _hndl.IsaArray[15]))
                        NeedToExportToDb = false;
                }

                // Any remaining action turns ShowNextClaim back on. For example, if the user
                // answered No but images are also being created, parsing goes on.
                if (show || NeedToCreateImage || NeedToCreatePdf || NeedToCreateTiff || NeedToPrintForm || NeedToExportToDb || NeedToExportToExcel)
                    _hndl.ShowNextClaim = true;

                CalculateRecordTime();

                if (!NeedToShowOnScreen)
                    InvokeRecordPrintingIsReady(e);

                GC.Collect(); GC.WaitForPendingFinalizers(); GC.Collect();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
            }
        }

        /// <summary>
        /// Sets both file names before the base move-or-delete, so it works on a file other than
        /// the one last processed.
        /// </summary>
        public void DeleteOrRemoveFile(string fileName, string shortFileName)
        {
            FileName = fileName;
            ShortFileName = shortFileName;
            DeleteOrRemoveFile();
        }

        /// <summary>
        /// PrintPage handler that draws the envelope segments of the last parsed file. The DocInfo
        /// is disposed after each page is painted.
        /// </summary>
        public void DocInfo_printPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                var docInfo = new DocInfo(e.Graphics, _hndl.IsaArray, _hndl.GsArray, _hndl.StArray, _hndl.SeArray, _hndl.GeArray, _hndl.BhtArray);
                docInfo.PaintForm();
                docInfo.Dispose();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
            }
        }

        /// <summary>
        /// Stopping only sets flags and stops output; loops and handlers check _stopFlag and end at
        /// their next check. auto true logs the abort time instead of a user abort.
        /// </summary>
        public override void Stop(bool auto = false)
        {
            if (auto)
                _log.LogEvent("\tProcess was aborted at " + DateTime.Now);
            else
                _log.LogEvent("\tProcess was aborted by user");
            _stopFlag = true;
            if (_hndl != null) _hndl.Stop = true;

            if (_prnt == null) return;
            _prnt.Stop();
            _prnt.Finish();
        }

        /// <summary>
        /// Shows one claim on screen with a new printer object, independent of any running
        /// instance. The empty 17, 9 and 7 element arrays take the places of the envelope arrays.
        /// </summary>
        public static void PrintClaim(DynamicArray itemClaim)
        {
            try
            {
                var prnt = new Print837 { canCreateImageIndexFile = false, firstOpenFile = true, ShowButtonNexClaim = false };
                prnt.SetTypeOfPrinting("Screen", false);
                prnt.Print(itemClaim, new string[17], new string[9], new string[7]);
            }
            catch (Exception ex)
            {
                Log.GetLog().ErrorMessage(ex);
            }
        }

        /// <summary>
        /// Sends the claim data to database. Before it calls CheckDynArrayOnCompliance() method that checks the data on compliance.
        /// If warnings were generated - a user can choose to do not save record.
        /// If id doesn't set(empty) method writes record to database (new record). 
        /// Else - updates existed record in database.
        /// </summary>
        /// <param name="itemClaim">Claim data</param>
        /// <param name="id">Id of the claim</param>
        /// <param name="connectionType">Connection type</param>
        /// <param name="checkOnCompliance">Needs to check on compiance or not</param>
        /// <param name="saveWithWarnings">Needs to save when there are warnings or not</param>
        /// <returns></returns>
        public static bool SaveClaim(DynamicArray itemClaim, ref string id, string connectionType, bool checkOnCompliance, bool saveWithWarnings)
        {
            try
            {
                Log.GetLog().FileProcessing = true;
                var warning = false;
                // The non-short-circuit & evaluates both operands; compliance is checked only in
                // EDI exchange mode when requested.
                if (EdiExchange.EdiExchangeIsUsed & checkOnCompliance)
                    warning = !Create837.CheckDynArrayOnCompliance(itemClaim);

                if (warning && !saveWithWarnings)
                {
                    HIPAAMessageBox.ShowWarning("Warnings were found during validation. Claim is not saved", "");
                    return false;
                }

                var sqlExp = new DatabaseExport();
                if (String.IsNullOrEmpty(id))
                {
                    // A new record is written with record counter "1", and the new ID is returned
                    // to the caller through id.
                    if (sqlExp.WriteSQLClaimRecord(itemClaim, "1", connectionType))
                    {
                        id = sqlExp.CurrentRecordID;
                        HIPAAMessageBox.ShowInformation("The claim has been saved with ID " + id, "Success!");
                        return true;

                    }
                    else
                    {
                        HIPAAMessageBox.ShowError("Unable to save Claim", "");
                        return false;
                    }


                }

                else
                {
                    bool retVal = sqlExp.EditSQLClaimRecord(itemClaim, id, connectionType, false, "");
                    HIPAAMessageBox.ShowInformation(retVal ? "Claim saved successfully" : "Unable to save Claim", "");
                    return retVal;
                }
            }
            catch (Exception ex)
            {
                Log.GetLog().ErrorMessage(ex);
                return false;
            }
            finally { Log.GetLog().FileProcessing = false; }

        }

        /// <summary>
        /// Returns null after logging if loading throws; a null from ItemFromSQL is also returned
        /// unchanged.
        /// </summary>
        public static DynamicArray GetClaimFromDb(string id, string connectionType)
        {
            try
            {
                var sqlToDyn = new SqlToArray();
                return sqlToDyn.ItemFromSQL(id, connectionType);
            }
            catch (Exception ex)
            {
                Log.GetLog().ErrorMessage(ex);
                return null;
            }
        }
    }
}
