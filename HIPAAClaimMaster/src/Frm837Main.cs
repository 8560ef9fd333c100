/*
 * The main window's code: each menu item, toolbar button and switch of Frm837Main.Designer.cs
 * hands its job to the existing classes (Commands837 for a run, the forms of 004/005/006, the
 * EDI_Exchange and licence classes). A run goes on a worker thread, since Commands837 asks this
 * window (Application.OpenForms[0]) through Invoke for the next claim. The dialogs the commit lacks
 * are FrmFields over the settings keys the classes read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EDI_Exchange.Classes;
using HIPAABase;
using HIPAABase.License;
using HIPAABase.Messages;
using HIPAAClaimEntry;
using HIPAAClaimEntry.Classes;
using HIPAAClaimMaster.Classes;
using HIPAAClaimMaster.DataImport;
using HIPAAUtilities;

namespace HIPAAClaimMaster
{
    public partial class Frm837Main : Form
    {
        private IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripProgressBar ProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel tsbImgValidation;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbOpen;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbRun;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbNext;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbEdiEditor;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton tsbGetFiles;
        private ToolStripButton tsbInbox;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tsbSetup;
        private ToolStripButton tsbHelp;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbInfoBar;
        private Panel panelInfo;
        private Button btnExit;
        private CheckBox chkCompliance;
        private Button btnRun;
        private GroupBox groupBox3;
        private TextBox txtFileCount;
        private TextBox txtAmount;
        private Label lblFileCount;
        private Label label2;
        private TextBox txtCounter;
        private Label label1;
        private GroupBox groupBox2;
        private RadioButton optReporting;
        private RadioButton optDental;
        private RadioButton optInstitutional;
        private RadioButton optProfessional;
        private GroupBox groupBox1;
        private CheckBox chkDataImport;
        private GroupBox grpOutputMode;
        private RadioButton optExcel;
        private RadioButton optFile;
        private RadioButton optScreen;
        private RadioButton optPrinter;
        private PictureBox pictureBox1;
        private MenuStrip MenuMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openSampleFileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem openDirectoryToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem create277CAFromFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem selectPrinterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem formsToolStripMenuItem;
        private ToolStripMenuItem documentInfoToolStripMenuItem;
        private ToolStripMenuItem hCFA1500ToolStripMenuItem;
        private ToolStripMenuItem cMS1500NFIToolStripMenuItem;
        private ToolStripMenuItem menuItemCMS1500_0212;
        private ToolStripMenuItem uB92ToolStripMenuItem;
        private ToolStripMenuItem uB04NPIToolStripMenuItem;
        private ToolStripMenuItem aDA2000ToolStripMenuItem;
        private ToolStripMenuItem aDA2004ToolStripMenuItem;
        private ToolStripMenuItem aDA2006NPIToolStripMenuItem;
        private ToolStripMenuItem aDA2012ToolStripMenuItem;
        private ToolStripMenuItem aDA2019ToolStripMenuItem;
        private ToolStripMenuItem aDA2024ToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem eDIEditorToolStripMenuItem;
        private ToolStripMenuItem infoBarTsmItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripMenuItem defineSearchToolStripMenuItem;
        private ToolStripMenuItem claimEntryEditToolStripMenuItem;
        private ToolStripMenuItem professionalClaimToolStripMenuItem;
        private ToolStripMenuItem institutionalClaimToolStripMenuItem;
        private ToolStripMenuItem dentalClaimToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem claimEntryEditCodeSetsToolStripMenuItem;
        private ToolStripMenuItem tsmAdjustmentReason;
        private ToolStripMenuItem admissionTypeToolStripMenuItem;
        private ToolStripMenuItem admissionSourceToolStripMenuItem;
        private ToolStripMenuItem amountQualifierCodeToolStripMenuItem1;
        private ToolStripMenuItem conditionCodesToolStripMenuItem;
        private ToolStripMenuItem diagnosisCodesToolStripMenuItem;
        private ToolStripMenuItem dTPCodesToolStripMenuItem;
        private ToolStripMenuItem entityCodesToolStripMenuItem;
        private ToolStripMenuItem facilityTypesToolStripMenuItem;
        private ToolStripMenuItem filingIndicatorCodesToolStripMenuItem;
        private ToolStripMenuItem iDCodesToolStripMenuItem;
        private ToolStripMenuItem infoReleaseCodesToolStripMenuItem;
        private ToolStripMenuItem modifiersToolStripMenuItem;
        private ToolStripMenuItem occurrenceCodesToolStripMenuItem;
        private ToolStripMenuItem occurrenceSpanCodesToolStripMenuItem;
        private ToolStripMenuItem patientStatusCodesToolStripMenuItem;
        private ToolStripMenuItem placeOfServiceCodesToolStripMenuItem;
        private ToolStripMenuItem procedureCodesToolStripMenuItem;
        private ToolStripMenuItem providerCodesToolStripMenuItem;
        private ToolStripMenuItem providerTaxonomyToolStripMenuItem;
        private ToolStripMenuItem rEFCodesToolStripMenuItem;
        private ToolStripMenuItem remarkCodesToolStripMenuItem1;
        private ToolStripMenuItem relationshipCodesToolStripMenuItem;
        private ToolStripMenuItem reportTypeCodesToolStripMenuItem;
        private ToolStripMenuItem toothNumberingCodesToolStripMenuItem;
        private ToolStripMenuItem treatmentCodesToolStripMenuItem;
        private ToolStripMenuItem zIPCodesToolStripMenuItem;
        private ToolStripMenuItem claimEntrySettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem storedPatientsToolStripMenuItem;
        private ToolStripMenuItem storedPayersToolStripMenuItem;
        private ToolStripMenuItem storedProvidersToolStripMenuItem;
        private ToolStripMenuItem createTablesForEntitiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem dataImportToolStripMenuItem;
        private ToolStripMenuItem connectionAndFieldsToolStripMenuItem;
        private ToolStripMenuItem exportedDataToolStripMenuItem;
        private ToolStripMenuItem createSQLTablesToolStripMenuItem;
        private ToolStripMenuItem codeLookupTableToolStripMenuItem;
        private ToolStripMenuItem fieldMappingsToolStripMenuItem;
        private ToolStripSeparator tsSeparatorCreateEdi;
        private ToolStripMenuItem create837EDIFilesToolStripMenuItem;
        private ToolStripMenuItem delimitersSetupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem create277CAToolStripMenuItem;
        private ToolStripMenuItem cASetupToolStripMenuItem;
        private ToolStripMenuItem cAClaimStatusToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem openDashboardToolStripMenuItem;
        private ToolStripMenuItem dashboardSetupToolStripMenuItem;
        private ToolStripMenuItem dashboardControlPanelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem requestDashboardLicenseToolStripMenuItem;
        private ToolStripMenuItem enterDashboardKeyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem removeDashboardTablesToolStripMenuItem;
        private ToolStripMenuItem excelImportToolStripMenuItem;
        private ToolStripMenuItem importMethod1ToolStripMenuItem;
        private ToolStripMenuItem spreadSheetImportMappingToolStripMenuItem;
        private ToolStripMenuItem createSQLTableToolStripMenuItem;
        private ToolStripMenuItem importMethod2ToolStripMenuItem;
        private ToolStripMenuItem spreadSheetImportSetiUpToolStripMenuItem;
        private ToolStripMenuItem spreadSheetImportToolStripMenuItem;
        private ToolStripMenuItem exportToSpreadSheetToolStripMenuItem;
        private ToolStripMenuItem newImportEngineToolStripMenuItem;
        private ToolStripMenuItem codeSetsToolStripMenuItem;
        private ToolStripMenuItem logsToolStripMenuItem;
        private ToolStripMenuItem dailyLogsToolStripMenuItem;
        private ToolStripMenuItem statisticsToolStripMenuItem;
        private ToolStripMenuItem imageToolStripMenuItem;
        private ToolStripMenuItem imageViewerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem imageFileOptionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem imageIndexFileToolStripMenuItem1;
        private ToolStripMenuItem createImageIndexTableToolStripMenuItem1;
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem specificOptionsToolStripMenuItem;
        private ToolStripMenuItem claimFormsToolStripMenuItem;
        private ToolStripMenuItem configureAdditionalInfoPagesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem companySetupToolStripMenuItem;
        private ToolStripMenuItem createCompanySetupTableToolStripMenuItem;
        private ToolStripMenuItem eDIToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem hIPAAClaimPrinterHelpToolStripMenuItem;
        private ToolStripMenuItem viewManualToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem downloadUpdateToolStripMenuItem;
        private ToolStripMenuItem projectHistoryToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem reportIssueToolStripMenuItem;
        private ToolStripMenuItem deIdentifyUtilityToolStripMenuItem;
        private ToolStripMenuItem settingsManagerToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem controlFeaturesToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private PrintDialog selectPrinterDlg;
        private ToolTip toolTipFileName;
        private ImageList imgLstVerif;
        private ContextMenuStrip cmsFeatures;
        private ToolStripMenuItem featuresAndLicensesToolStripMenuItem1;
        /// <summary>
        /// The shared settings store: the indexer reads and writes named values, and reads go
        /// through Convert.ToString, so a value that is not set comes back as an empty string
        /// rather than null.
        /// </summary>
        private readonly RegistryWrapper _reg = RegistryWrapper.GetRegistryWrapper();
        /// <summary>
        /// The command of the last job started. It stays after the job ends, so that the Next
        /// button and Document Info can still reach its preview and page. It is null when that job
        /// was started without a command, which is why every use checks for null.
        /// </summary>
        private Commands837 _cmd;
        /// <summary>
        /// Non-null only while a job runs. It keeps the Run button and its toolbar twin disabled.
        /// JobFinished clears it on the UI thread.
        /// </summary>
        private Thread _worker;
        /// <summary>
        /// The file or folder chosen for the next run. It is null until one is chosen, and Run
        /// stays disabled while it is null.
        /// </summary>
        private string _path;
        /// <summary>
        /// Null means no search. DefineSearch stores null rather than an empty dictionary, so
        /// BtnRun_Click can turn the search on whenever the field is non-null.
        /// </summary>
        private Dictionary<string, string> _searchOptions;

        /// <summary>
        /// Read from Program.License on every use, so each check sees whatever licence object that
        /// property holds at the time.
        /// </summary>
        private static ProgramLicense License => Program.License;

        public Frm837Main()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed components are disposed, and only when called from Dispose(), not
            // from a finalizer.
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }

        #region Form, toolbar and run

        private void Frm837Main_Load(object sender, EventArgs e)
        {
            // Help is set up before anything else in Load. The code tables are then attached to
            // the Code Sets menu item; the Dictionaries instance is not kept, so only what its
            // constructor does with that item matters.
            HipaaHelp.SetHelp();
            new Dictionaries(codeSetsToolStripMenuItem);
            // These two items are added at run time, each with its handler. The inbox toolbar
            // button is wired here as well, so the menu item and the button run the same inbox
            // job.
            eDIToolStripMenuItem.DropDownItems.Add("Trading Partners", null, TradingPartnersToolStripMenuItem_Click);
            eDIToolStripMenuItem.DropDownItems.Add("Process Inbox", null, TsbInbox_Click);
            tsbInbox.Click += TsbInbox_Click;
            // Get Files starts no transfer. It only tells where files from trading partners land,
            // as named by the exchange's inbox folder.
            tsbGetFiles.Click += (s, a) => HIPAAMessageBox.ShowInformation("Files from trading partners arrive in the inbox: " + EdiExchange.GetInboxDir(), "Get Files");

            // The info bar is shown when the InfoBar setting has never been saved. Once it is
            // saved, it follows that value: "False" hides it, and the menu check mark always
            // mirrors the panel.
            panelInfo.Visible = infoBarTsmItem.Checked = _reg["InfoBar"] == null || _reg.BooleanValue("InfoBar");
            // OutputMode holds the Name of the radio button last checked, for example
            // "optPrinter". Each button is checked only when its name matches, and Screen is the
            // fallback when nothing matches.
            var mode = Convert.ToString(_reg["OutputMode"]);
            foreach (var opt in new[] { optScreen, optPrinter, optFile, optExcel })
                opt.Checked = opt.Name == mode;
            if (!grpOutputMode.Controls.OfType<RadioButton>().Any(o => o.Checked))
                optScreen.Checked = true;
            // Run stays off until SetPath gives a path, and Next stays off until a screen run
            // starts.
            btnRun.Enabled = tsbRun.Enabled = tsbNext.Enabled = false;
            // Document Info needs a finished run whose command reports CanPrintDocInfo, so it
            // starts off disabled.
            documentInfoToolStripMenuItem.Enabled = false;

            // These items are hidden, not just disabled, when the feature is not licensed. The
            // three 277CA entries share one licence flag.
            create837EDIFilesToolStripMenuItem.Visible = License.CreateFilesIsLicensed;
            create277CAToolStripMenuItem.Visible = create277CAFromFileToolStripMenuItem.Visible = cASetupToolStripMenuItem.Visible = License.Feature1_001IsLicensed;
            // The status icon is picked by key from the image list: "yes" when the licence is
            // valid, otherwise "no". Its tooltip carries the licence's own message.
            tsbImgValidation.Image = imgLstVerif.Images[License.IsValid ? "yes" : "no"];
            tsbImgValidation.ToolTipText = License.ValidationMessage;
            toolStripStatusLabel1.Text = "";
            // This status label is shown only when the exchange reports missing updates.
            toolStripStatusLabel3.Visible = EdiExchange.CheckMissingUpdates();
        }

        private void Frm837Main_Activated(object sender, EventArgs e)
        {
            // Activated runs each time the window regains focus, for example after a modal dialog
            // closes. It re-derives the Run state: a path must be chosen and no job may be
            // running.
            btnRun.Enabled = tsbRun.Enabled = _path != null && _worker == null;
        }

        private void Frm837Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The windows it owns close with it, as on .NET (Mono leaves them open).
            foreach (var owned in OwnedForms)
                owned.Close();
            // Stopping comes first, so that a running job sees the stop flags before the code
            // lookup connection and the log file are closed under it. The worker is a background
            // thread, so it does not keep the process alive once the window is gone.
            StopJob();
            DatabaseWrapper.CloseCodeLookupConnection();
            Log.GetLog().CloseLogFile();
        }

        private void StopJob()
        {
            // Stop is sent to the current command, if there is one. The static flags also reach
            // inbox and 837-creation jobs, which were started without a command of their own.
            _cmd?.Stop();
            EdiExchange.StopFlag = true;
            Create837.StopFlag = true;
        }

        private void Frm837Main_HelpRequested(object sender, HelpEventArgs hlpevent) => HelpBase.ShowHelp(this, "introduction.htm");

        private void HIPAAClaimPrinterHelpToolStripMenuItem_Click(object sender, EventArgs e) => HelpBase.ShowHelp(this, "introduction.htm");

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e) => Close();

        private void btnExit_Click(object sender, EventArgs e) => Close();

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder remembered from the last open and lists every file,
            // since 837 files come with any extension.
            using (var dlg = new OpenFileDialog { Title = "Open 837 file", InitialDirectory = Convert.ToString(_reg["LastDirectory"]), Filter = "All files (*.*)|*.*" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    SetPath(dlg.FileName);
        }

        private void OpenDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog { SelectedPath = Convert.ToString(_reg["LastDirectory"]) })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    SetPath(dlg.SelectedPath);
        }

        /// <summary>
        /// The bundled sample is expected under Samples in the program folder. SetPath does not
        /// check that it exists.
        /// </summary>
        private void OpenSampleFileToolStripMenuItem_Click(object sender, EventArgs e) =>
            SetPath(Path.Combine(Application.StartupPath, "Samples", "Sample837P.txt"));

        /// <summary>The file or folder the next run works on; a folder shows its file count.</summary>
        private void SetPath(string path)
        {
            _path = path;
            // A folder is recognised by Directory.Exists; anything else, including a path that
            // does not exist, is handled as a single file.
            bool isDir = Directory.Exists(path);
            // LastDirectory becomes the folder itself, or the folder that contains the chosen
            // file.
            _reg["LastDirectory"] = isDir ? path : Path.GetDirectoryName(path);
            toolStripStatusLabel1.Text = path;
            toolTipFileName.SetToolTip(panelInfo, path);
            // Only files directly in the folder are counted, not those in subfolders. A single
            // file counts as 1.
            txtFileCount.Text = isDir ? Directory.GetFiles(path).Length.ToString() : "1";
            // A new path re-enables Run only when no job is running; otherwise JobFinished enables
            // it later.
            btnRun.Enabled = tsbRun.Enabled = _worker == null;
        }

        private void BtnRun_Click(object sender, EventArgs e)
        {
            // Each output choice becomes a flag on the command. Screen, Printer and Excel come
            // from the radio buttons, and database export and compliance checking come from the
            // two check boxes.
            var cmd = new Commands837 {
                Path = _path,
                NeedToShowOnScreen = optScreen.Checked,
                NeedToPrintForm = optPrinter.Checked,
                NeedToExportToExcel = optExcel.Checked,
                NeedToExportToDb = chkDataImport.Checked,
                NeedToCheckOnCompliance = chkCompliance.Checked
            };
            // File output writes images. The ImageFormat setting must be exactly "PDF" for PDF
            // output; any other value, including an empty one, gives TIFF.
            if (optFile.Checked) {
                cmd.NeedToCreatePdf = Convert.ToString(_reg["ImageFormat"]) == "PDF";
                cmd.NeedToCreateTiff = !cmd.NeedToCreatePdf;
            }
            // A defined search is handed to the command as the same key/value pairs that were
            // entered in Define Search.
            if (_searchOptions != null) {
                cmd.NeedSearch = true;
                cmd.SearchOptions = _searchOptions;
            }
            // Next pages the on-screen preview, so it is enabled only for screen output;
            // JobFinished turns it off again.
            tsbNext.Enabled = optScreen.Checked;
            // Execute runs only when Initialize succeeds. A failed Initialize ends the job
            // quietly, and JobFinished still resets the buttons.
            RunJob(cmd, () => {
                if (cmd.Initialize())
                    cmd.Execute();
            });
        }

        /// <summary>Runs a job on a worker thread; the counters are shown when it ends.</summary>
        private void RunJob(Commands837 cmd, Action job)
        {
            // _cmd is set before the thread starts, so Next and Stop can reach the command while
            // the job is running. For jobs started with null it is cleared, so no stale command
            // from an earlier run stays reachable.
            _cmd = cmd;
            btnRun.Enabled = tsbRun.Enabled = false;
            toolStripStatusLabel2.Text = "Processing...";
            // Any exception in the job is logged rather than lost with the thread. The finally
            // block always queues JobFinished on the UI thread through BeginInvoke, so the buttons
            // come back even after a failure.
            _worker = new Thread(() => {
                try {
                    job();
                } catch (Exception ex) {
                    Log.GetLog().ErrorMessage(ex);
                } finally {
                    BeginInvoke(new Action(() => JobFinished(cmd)));
                }
            }) { IsBackground = true };
            // The worker runs as STA because the job can show Windows Forms windows and dialogs,
            // such as the print preview, which need a single-threaded apartment.
            _worker.SetApartmentState(ApartmentState.STA);
            _worker.Start();
        }

        private void JobFinished(Commands837 cmd)
        {
            // JobFinished runs on the UI thread, so clearing _worker here cannot race with the
            // Activated and SetPath checks that read it.
            _worker = null;
            btnRun.Enabled = tsbRun.Enabled = _path != null;
            tsbNext.Enabled = false;
            // Jobs without a command (creating 837 or 277CA files, spreadsheet import) end here
            // with their counters unchanged.
            if (cmd == null)
                return;
            txtCounter.Text = cmd.ClaimCounter.ToString();
            // "N2" uses the current culture. For example, 1234.5 is shown as "1,234.50" under an
            // English culture.
            txtAmount.Text = cmd.TotalAmount.ToString("N2");
            // RecordTime is shown with up to three decimals; for example, 0.12345 gives "0.123".
            toolStripStatusLabel2.Text = "Processing " + cmd.RecordTime.ToString("0.###") + " seconds per Claim";
            // The claim type letter checks the matching claim type button. A type other than P, I,
            // D or R leaves all four unchecked.
            optProfessional.Checked = cmd.ClaimType == "P";
            optInstitutional.Checked = cmd.ClaimType == "I";
            optDental.Checked = cmd.ClaimType == "D";
            optReporting.Checked = cmd.ClaimType == "R";
            documentInfoToolStripMenuItem.Enabled = cmd.CanPrintDocInfo;
        }

        /// <summary>
        /// Next is handed to the preview window's own Next button, when the current command has a
        /// preview.
        /// </summary>
        private void TsbNext_Click(object sender, EventArgs e) => _cmd?.FrmPrintPreview?.BtnNext_Click(sender, e);

        private void TsbInbox_Click(object sender, EventArgs e)
        {
            // An empty command is given to the inbox job so that its counters and claim type
            // appear in the info panel when it ends.
            var cmd = new Commands837();
            RunJob(cmd, () => EdiExchange.AutoprocessInbox(DatabaseSettings.GetCommonDatabaseSettings(""), cmd));
        }

        private void OutputMode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well. Only the newly checked
            // one is stored, so OutputMode always names the current mode.
            var opt = (RadioButton)sender;
            if (opt.Checked)
                _reg["OutputMode"] = opt.Name;
        }

        /// <summary>Export to the database needs a connection tested in Connection and Fields.</summary>
        private void ChkDataImport_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the box inside its own handler raises CheckedChanged again. That second
            // call sees Checked false and does nothing.
            if (chkDataImport.Checked && !_reg.BooleanValue("Tested")) {
                HIPAAMessageBox.ShowWarning("The database connection is not tested. Set it up in Data Base > Connection and Fields.", "Data Import");
                chkDataImport.Checked = false;
            }
        }

        private void InfoBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The panel and the menu check mark are flipped together. The stored value is "True"
            // or "False", as bool.ToString gives it, which is what Load reads back.
            panelInfo.Visible = infoBarTsmItem.Checked = !panelInfo.Visible;
            _reg["InfoBar"] = panelInfo.Visible.ToString();
        }

        private void TsbInfoBar_Click(object sender, EventArgs e) => InfoBarToolStripMenuItem_Click(sender, e);

        /// <summary>
        /// The Setup toolbar button opens the same Options dialog as the menu item.
        /// </summary>
        private void TsbSetup_Click(object sender, EventArgs e) => OptionsToolStripMenuItem_Click(sender, e);

        /// <summary>
        /// Any mouse button released on the licence icon opens the features menu at the cursor.
        /// </summary>
        private void TsbImgValidation_MouseUp(object sender, MouseEventArgs e) => cmsFeatures.Show(Cursor.Position);

        #endregion

        #region File, Forms, View

        private void create277CAFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Title = "837 file for the 277CA" }) {
                // Cancelling either the file dialog or the partner prompt ends here. The 277CA is
                // created on the UI thread, not through RunJob, so the window waits until it is
                // done.
                if (dlg.ShowDialog(this) != DialogResult.OK || !AskPartner(out var tp))
                    return;
                // The file's name without its folder is passed as the second argument, next to its
                // full path and the chosen partner.
                new Create277CAManual(null).Create277CAFromFile(dlg.FileName, Path.GetFileName(dlg.FileName), tp);
            }
        }

        /// <summary>The partner whose ID is given, set up (a new ID adds one) in the exchange's TradingPartners.xml.</summary>
        private void TradingPartnersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty ID opens nothing. Any other ID opens the partner dialog for that ID.
            using (var frm = new FrmFields("Trading Partner", new[] { "Trading partner ID" }))
                if (frm.ShowDialog(this) == DialogResult.OK && frm.Values[0] != "")
                    using (var tp = new FrmTradingPartner())
                        tp.ShowDialog(frm.Values[0]);
        }

        private bool AskPartner(out TradingPartnerUtility tp)
        {
            // tp is set to null first, because an out parameter must be assigned even when the
            // prompt is cancelled. The && chain returns false on cancel, on a failed lookup, or
            // when the lookup gives no utility.
            tp = null;
            using (var frm = new FrmFields("Trading Partner", new[] { "Trading partner ID" }))
                return frm.ShowDialog(this) == DialogResult.OK
                    && TradingPartner.GetTPUtilityFromID(frm.Values[0], ref tp, true) && tp != null;
        }

        private void SelectPrinterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens on the printer saved earlier, when there is one; on OK its choice
            // replaces the saved name.
            var name = Convert.ToString(_reg["PrinterName"]);
            if (!string.IsNullOrEmpty(name))
                selectPrinterDlg.PrinterSettings.PrinterName = name;
            if (selectPrinterDlg.ShowDialog(this) == DialogResult.OK)
                _reg["PrinterName"] = selectPrinterDlg.PrinterSettings.PrinterName;
        }

        private void DocumentInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This repeats the check that enables the menu item, because _cmd may have been
            // replaced by a job that cannot print document info.
            if (_cmd != null && _cmd.CanPrintDocInfo)
                ShowInPreview(_cmd.DocInfo_printPage, FormTypes.DocInfo);
        }

        /// <summary>The empty paper form in the preview, where it can be printed.</summary>
        private void ShowBlankForm(HIPPAForms form) => ShowInPreview((s, e) => {
            // Each printed page brings its own Graphics, so the form is pointed at it before it
            // draws.
            form.SetGraphics(e.Graphics);
            form.PaintForm();
        }, FormTypes.BlankForm);

        private void ShowInPreview(PrintPageEventHandler printPage, FormTypes formType)
        {
            // The PrintDocument is created per call, with the given page handler. The preview
            // shows it modally, for the given form type, and the preview is disposed when it
            // closes.
            var doc = new PrintDocument();
            doc.PrintPage += printPage;
            using (var frm = new FrmPrintPreview { ShowOnlyForm = true, ClaimDoc = doc }) {
                frm.Document = doc;
                frm.ShowDialog(this, formType);
            }
        }

        /// <summary>
        /// Each menu item draws a new, empty instance of its paper form in the preview.
        /// </summary>
        private void HCFA1500ToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new HCFA1500form(false));
        private void CMS1500NFIToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new CMS1500form(false));
        private void MenuItemCMS1500_0212_Click(object sender, EventArgs e) => ShowBlankForm(new CMS1500_0212form(false));
        private void UB92ToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new UB92form());
        private void UB04NPIToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new UB04form());
        private void ADA2000ToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new ADA2000form());
        private void ADA2004ToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new ADA2004form());
        private void ADA2006NPIToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new ADA2006form());
        private void ADA2012ToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new ADA2012form());
        private void aDA2019ToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new ADA2019form());
        private void aDA2024ToolStripMenuItem_Click(object sender, EventArgs e) => ShowBlankForm(new ADA2024form());

        private void EDIEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The editor can switch to another file through the ref arguments. A different,
            // non-empty file it returns becomes the path for the next run.
            var file = _path ?? "";
            var shortName = Path.GetFileName(file);
            Commands837.ShowEdiEditor(this, ref file, ref shortName);
            if (!string.IsNullOrEmpty(file) && file != _path)
                SetPath(file);
        }

        private void TsbEdiEditor_Click(object sender, EventArgs e) => EDIEditorToolStripMenuItem_Click(sender, e);

        /// <summary>Search pairs as on the command line (Claim=123|Payer=A1); empty turns the search off.</summary>
        private void DefineSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current pairs are rebuilt as text in the same key=value|key=value form, so the
            // dialog opens showing them.
            var current = _searchOptions == null ? "" : string.Join("|", _searchOptions.Select(p => p.Key + "=" + p.Value));
            using (var frm = new FrmFields("Define Search", new[] { "Search (key=value|key=value)" }, new[] { current })) {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                // Parsing example: "Claim=123| Payer = A1|bad|=x" gives Claim→123 and Payer→A1.
                // "bad" has no '=', and "=x" has an empty key, so both are dropped. A value may
                // itself contain '=', since only the first one splits. A key given twice makes
                // ToDictionary throw.
                var pairs = frm.Values[0].Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                    .Where(p => p.IndexOf('=') > 0)
                    .ToDictionary(p => p.Substring(0, p.IndexOf('=')).Trim(), p => p.Substring(p.IndexOf('=') + 1).Trim());
                // Text that yields no pairs, such as an empty field, turns the search off by
                // storing null.
                _searchOptions = pairs.Count > 0 ? pairs : null;
            }
        }

        #endregion

        #region Claim Entry/Edit

        private bool ClaimEntryIsLicensed()
        {
            // A missing licence warns and returns false, so every Claim Entry path stops right
            // after the message.
            if (!License.ClaimEntryIsLicensed)
                HIPAAMessageBox.ShowWarning("License for Claim Entry is not valid!", "Claim Entry");
            return License.ClaimEntryIsLicensed;
        }

        private void OpenClaimEntry(ClaimTypes type)
        {
            // The claim entry window gets the common database settings and Commands837's print and
            // save methods as callbacks. It is shown modeless, owned by this window.
            if (ClaimEntryIsLicensed())
                new FrmClaimEntry(type, DatabaseSettings.GetCommonDatabaseSettings(""), Commands837.PrintClaim, Commands837.SaveClaim, License.EdiExchangeIsLicensed).Show(this);
        }

        private void ProfessionalClaimToolStripMenuItem_Click(object sender, EventArgs e) => OpenClaimEntry(ClaimTypes.Professional);
        private void InstitutionalClaimToolStripMenuItem_Click(object sender, EventArgs e) => OpenClaimEntry(ClaimTypes.Institutional);
        private void DentalClaimToolStripMenuItem_Click(object sender, EventArgs e) => OpenClaimEntry(ClaimTypes.Dental);

        /// <summary>HIPAAClaimEntry's code-table and settings dialogs are internal to it: they are made by name.</summary>
        private void ShowClaimEntryForm(string typeName, params object[] args)
        {
            // Passing true makes GetType throw when no type of that name exists in the claim entry
            // assembly. CreateInstance then picks the constructor that matches the arguments
            // given, and the dialog is modal and disposed afterwards.
            var type = typeof(FrmClaimEntry).Assembly.GetType("HIPAAClaimEntry." + typeName, true);
            using (var frm = (Form)Activator.CreateInstance(type, args))
                frm.ShowDialog(this);
        }

        /// <summary>FrmProviderCodes shows the table of the code file DictionariesEntry finds (as FrmSQLPayers makes one first).</summary>
        private void CodeTable(string tableName)
        {
            // The DictionariesEntry instance is not kept; only the work of its constructor is
            // needed before the code table dialog opens.
            new DictionariesEntry();
            ShowClaimEntryForm("FrmProviderCodes", tableName);
        }

        /// <summary>
        /// Table names are passed exactly as written, including case, for example "DIAGNOSIS" next
        /// to "DTPCode".
        /// </summary>
        private void TsmAdjustmentReason_Click(object sender, EventArgs e) => CodeTable("AdjustmentReason");
        private void AdmissionTypeToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("AdmissionType");
        private void AdmissionSourceToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("AdmissionSource");
        private void AmountQualifierCodeToolStripMenuItem1_Click(object sender, EventArgs e) => CodeTable("AmountQualifierCode");
        private void ConditionCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("ConditionCode");
        private void DiagnosisCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("DIAGNOSIS");
        private void DTPCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("DTPCode");
        private void EntityCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("EntityCode");
        private void FacilityTypesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("FacilityTypes");
        private void FilingIndicatorCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("FilingIndicatorCode");
        private void IDCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("IDCode");
        private void InfoReleaseCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("InfoReleaseCode");
        private void ModifiersToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("Modifiers");
        private void OccurrenceCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("OccurrenceCodes");
        private void OccurrenceSpanCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("OccurrenceSpanCodes");
        private void PatientStatusCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("PatientStatus");
        private void PlaceOfServiceCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("PlaceOfService");
        private void ProcedureCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("ProcedureCodes");
        private void ProviderCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("ProviderCode");
        private void ProviderTaxonomyToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("ProviderTaxonomy");
        private void REFCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("REFCode");
        private void RemarkCodesToolStripMenuItem1_Click(object sender, EventArgs e) => CodeTable("RemarkCodes");
        private void RelationshipCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("RelationshipCode");
        private void ReportTypeCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("ReportTypeCode");
        private void ToothNumberingCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("ToothNumbering");
        private void TreatmentCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("TreatmentCodes");
        private void ZIPCodesToolStripMenuItem_Click(object sender, EventArgs e) => CodeTable("ZIPCodes");

        /// <summary>
        /// The claim entry settings dialog is created by name with no constructor arguments.
        /// </summary>
        private void ClaimEntrySettingsToolStripMenuItem_Click(object sender, EventArgs e) => ShowClaimEntryForm("FrmClaimEntrySetup");

        private void StoredPayersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The payer dialog is given an already opened production connection and the shared
            // log.
            using (var frm = new FrmSQLPayers(OpenDatabase(), Log.GetLog()))
                frm.ShowDialog(this);
        }

        /// <summary>
        /// Both lists are plain SELECT * queries shown in a grid.
        /// </summary>
        private void StoredPatientsToolStripMenuItem_Click(object sender, EventArgs e) => ShowTable("Stored Patients", "SELECT * FROM StoredPatient");
        private void StoredProvidersToolStripMenuItem_Click(object sender, EventArgs e) => ShowTable("Stored Providers", "SELECT * FROM StoredProvider");

        /// <summary>The stored patient, payer and provider tables (HIPAAClaimEntry's script, MySQL).</summary>
        private void CreateTablesForEntitiesToolStripMenuItem_Click(object sender, EventArgs e) =>
            RunScript(File.ReadAllText(Path.Combine(Application.StartupPath, "Database", "StoredEntities.MySQL.sql")));

        #endregion

        #region Data Base

        private DatabaseWrapper OpenDatabase()
        {
            // Each call opens a new production connection; callers that run statements close it
            // themselves.
            var db = new DatabaseWrapper();
            db.OpenProductionSQLConnection();
            return db;
        }

        /// <summary>A query's rows in a grid; errors go to the log and its message.</summary>
        private FrmView ShowTable(string title, string query)
        {
            try {
                // Errors from opening the connection or running the query land in the catch block.
                // The caller then gets null and must check for it before using the grid.
                var frm = new FrmView(title, OpenDatabase().GetData(query));
                frm.Show(this);
                return frm;
            } catch (Exception ex) {
                Log.GetLog().ErrorMessage(ex);
                return null;
            }
        }

        /// <summary>Runs each statement of a script on the production database.</summary>
        private void RunScript(string script)
        {
            try {
                var db = OpenDatabase();
                // Statements are split at every ';'. A ';' inside a literal would cut a statement
                // in two, and pieces that are only whitespace are skipped. For example, the two
                // CREATE TABLE statements of the mapping script run as two commands.
                foreach (var statement in script.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Trim().Length > 0))
                    db.ExecuteCommand(statement, false);
                db.CloseConnection();
                // The success message shows only when every statement has run. The first failing
                // one jumps to the log, and the statements after it are not run.
                HIPAAMessageBox.ShowSuccess("Tables are created.", "Create Tables");
            } catch (Exception ex) {
                Log.GetLog().ErrorMessage(ex);
            }
        }

        private void ConnectionAndFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSQLSetup())
                frm.ShowDialog(this);
        }

        /// <summary>The exported claims; a double-click opens one in claim entry.</summary>
        private void ExportedDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The table name comes from the ClaimHeader setting. A failed query returns null, and
            // no grid handler is added.
            var frm = ShowTable("Claims in Database", "SELECT * FROM " + _reg.RegistryValue("ClaimHeader"));
            if (frm == null)
                return;
            frm.Grid.CellDoubleClick += (s, a) => {
                // A negative row index means the header was double-clicked.
                if (a.RowIndex < 0)
                    return;
                // The first column of the row is taken as the claim ID, and the claim is loaded as
                // professional ("P").
                var id = Convert.ToString(frm.Grid.Rows[a.RowIndex].Cells[0].Value);
                var claim = Commands837.GetClaimFromDb(id, "P");
                // The licence is checked only after the claim has loaded, so a missing claim shows
                // no licence warning.
                if (claim == null || !ClaimEntryIsLicensed())
                    return;
                // Opened with its ID, so that saving updates this record.
                var entry = new FrmClaimEntry(DatabaseSettings.GetCommonDatabaseSettings(""), Commands837.PrintClaim, Commands837.SaveClaim, License.EdiExchangeIsLicensed);
                // The claim, its ID and type are passed together, so the window edits that stored
                // record rather than a new one.
                entry.SetClaimFromDB(claim, id, "P");
                entry.Show(this);
            };
        }

        /// <summary>
        /// The table creation window is modeless.
        /// </summary>
        private void CreateSQLTablesToolStripMenuItem_Click(object sender, EventArgs e) => new FrmCreateTable().Show(this);

        private void CodeLookupTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmCodeLookup())
                frm.ShowDialog(this);
        }

        private void EditSettings(string title, params string[] keys)
        {
            // FrmFields edits the named settings keys directly in the settings store, in the order
            // given.
            using (var frm = new FrmFields(title, _reg, keys))
                frm.ShowDialog(this);
        }

        /// <summary>
        /// The two mapping lists are edited as settings keys.
        /// </summary>
        private void FieldMappingsToolStripMenuItem_Click(object sender, EventArgs e) => EditSettings("Field Mappings", "ExcelHeaderFields", "ExcelTableFields");

        private void Create837EDIFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is already hidden without this licence; this check also covers any
            // other way of reaching the handler.
            if (!License.CreateFilesIsLicensed) {
                HIPAAMessageBox.ShowWarning("License for Create files is not valid!", "Create 837 EDI Files");
                return;
            }
            using (var frm = new FrmFields("Create 837 EDI Files", new[] { "Query", "File name", "Trading partner ID", "Send (Y/N)", "Test database (T)" })) {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                // v keeps the entered values after the dialog is disposed, and the worker reads
                // only this array, not the dialog. The order is query, file name, partner ID, send
                // and test database.
                var v = frm.Values;
                // The first argument is false only when the fifth field is "T" in either case.
                // Send is true only for "Y" in either case. There is no command, so JobFinished
                // shows no counters.
                RunJob(null, () => Create837.CreateFile(v[4].ToUpper() != "T", v[0], v[1], v[2], v[3].ToUpper() == "Y"));
            }
        }

        /// <summary>
        /// The envelope and receiver values are edited as plain settings keys.
        /// </summary>
        private void DelimitersSetupToolStripMenuItem_Click(object sender, EventArgs e) => EditSettings("Delimiters Setup", "ISA", "GS", "BHT", "ReceiverName");

        private void Create277CAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmFields("Create 277CA", new[] { "Query", "Test database (T)" })) {
                // The query dialog comes first, then the partner prompt; cancelling either one
                // starts nothing.
                if (frm.ShowDialog(this) != DialogResult.OK || !AskPartner(out var tp))
                    return;
                var v = frm.Values;
                // As for 837 files, "T" in either case gives false as the second argument. The job
                // runs without a command.
                RunJob(null, () => new Create277CAManual(null).Create277CAFromQuery(v[0], v[1].ToUpper() != "T", tp));
            }
        }

        /// <summary>
        /// These are the keys Frm277CASetup.GetDefaultValues reads, plus the two switches of the
        /// 277CA run.
        /// </summary>
        private void CASetupToolStripMenuItem_Click(object sender, EventArgs e) =>
            EditSettings("277CA Setup", "CategoryDefault", "StatusDefault", "chbxSplitClaimIfFileNameChanged", "chbxPopulateEmptyClaimsWithDefaults");

        /// <summary>
        /// This lists the same claim header table as Exported Data, without the double-click
        /// handler.
        /// </summary>
        private void cAClaimStatusToolStripMenuItem_Click(object sender, EventArgs e) =>
            ShowTable("277CA Claim Status", "SELECT * FROM " + _reg.RegistryValue("ClaimHeader"));

        #endregion

        #region Dashboard

        /// <summary>The dashboard is ReportBuilderTool's web program, running at the address the DashboardAddress setting names (its licence check is its own).</summary>
        private void openDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A TCP connection to the address's host and port tests whether the dashboard is up.
            // An address without a port uses its scheme's default, for example 80 for http.
            var url = _reg.RegistryValue("DashboardAddress");
            try {
                var uri = new Uri(url);
                using (var client = new System.Net.Sockets.TcpClient())
                    client.Connect(uri.Host, uri.Port);
            } catch (Exception) {
                // Any failure lands here: an empty or malformed address, an unknown host, or a
                // refused connection. The message gives the command that starts the dashboard at
                // this address.
                HIPAAMessageBox.ShowWarning("The dashboard is not running at " + url + ". Start it: cd ReportBuilderTool && dotnet run --urls " + url, "Dashboard");
                return;
            }
            Open(url, "in a browser", "Dashboard");
        }

        /// <summary>Creates the dashboard's views over the claim database (SQL Server).</summary>
        private void dashboardSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog suggests "ReportBuilder" as the dashboard database and the configured
            // claim database, and both can be changed.
            var db = DatabaseSettings.GetCommonDatabaseSettings("");
            using (var frm = new FrmFields("Dashboard Setup", new[] { "Dashboard database", "Claim database" }, new[] { "ReportBuilder", db.Database })) {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                try {
                    using (var views = new Dashbord_Classes.SQLViewHelper(db, frm.Values[0], frm.Values[1])) {
                        // The views need the dashboard's own tables, so setup stops with a warning
                        // when they are absent.
                        if (!views.CheckRequiredObjects()) {
                            HIPAAMessageBox.ShowWarning("The dashboard database lacks its tables; start the dashboard once first.", "Dashboard Setup");
                            return;
                        }
                        // The four views are created in this order. DashboardSetupFinished is set
                        // only after the helper has been disposed and all four have succeeded; an
                        // exception leaves it unset and goes to the log.
                        views.CreateClaimsView();
                        views.CreatePatientsView();
                        views.CreateProcedureCodeAmountStatisticsViewCM();
                        views.CreateRevenueCodeAmountStatisticsViewCM();
                    }
                    _reg["DashboardSetupFinished"] = "True";
                } catch (Exception ex) {
                    Log.GetLog().ErrorMessage(ex);
                }
            }
        }

        /// <summary>A dashboard super-admin signs in before the dashboard's tools open.</summary>
        private bool ValidateDashboardAdmin()
        {
            try {
                var db = DatabaseSettings.GetCommonDatabaseSettings("");
                // The dialog is prefilled with the first super-admin found. When none is found,
                // the dialog is never shown, because !found short-circuits before ShowDialog.
                var admin = EFIdentityPasswordHashHelper.GetFirstSuperAdmin(db, out bool found);
                using (var frm = new FrmFields("Dashboard Administrator", new[] { "User", "Password" }, new[] { admin, "" })) {
                    if (!found || frm.ShowDialog(this) != DialogResult.OK)
                        return false;
                    // A wrong user or password warns and then falls through to return false.
                    // Exceptions are logged and also give false.
                    if (EFIdentityPasswordHashHelper.ValidateUser(frm.Values[0], frm.Values[1], db))
                        return true;
                    HIPAAMessageBox.ShowWarning("User name or password is not valid.", "Dashboard");
                }
            } catch (Exception ex) {
                Log.GetLog().ErrorMessage(ex);
            }
            return false;
        }

        private void dashboardControlPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The control panel is the dashboard itself, opened only after an administrator has
            // signed in.
            if (ValidateDashboardAdmin())
                openDashboardToolStripMenuItem_Click(sender, e);
        }

        /// <summary>The dashboard licence through HIPAADashboardLicensingStd; its licence server is a stand-in that refuses.</summary>
        private void DashboardLicense(bool reactivate)
        {
            // The second argument is true for Request and false for Enter Key. The message shows
            // whether the licence is valid, together with the volume ID as the machine ID.
            var license = HIPAADashBoardLicensingStd.DashboardLicense.DefineLicense(new HIPAADashboardLicensingStd.Data.SettingsProvider(), reactivate, true);
            HIPAAMessageBox.ShowInformation("Dashboard license is " + (license.LicenseValid ? "valid." : "not valid.")
                + Environment.NewLine + "Machine ID: " + license.VolumeID, "Dashboard License");
        }

        private void requestDashboardLicenseToolStripMenuItem_Click(object sender, EventArgs e) => DashboardLicense(true);

        private void enterDashboardKeyToolStripMenuItem_Click(object sender, EventArgs e) => DashboardLicense(false);

        private void removeDashboardTablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Dropping tables requires the administrator sign-in. Only the two tables named here,
            // with their constraints, are dropped.
            if (!ValidateDashboardAdmin())
                return;
            try {
                Dashbord_Classes.SQLDropHelper.DropTablesAndConstraints(new List<string> { "ClaimsTracker", "RelationshipCodeLookup" }, DatabaseSettings.GetCommonDatabaseSettings(""));
            } catch (Exception ex) {
                Log.GetLog().ErrorMessage(ex);
            }
        }

        #endregion

        #region SpreadSheet

        /// <summary>Spreadsheet import is a licensed feature (Feature1_004).</summary>
        private void excelImportToolStripMenuItem_Click(object sender, EventArgs e) =>
            importMethod1ToolStripMenuItem.Enabled = importMethod2ToolStripMenuItem.Enabled = newImportEngineToolStripMenuItem.Enabled = License.Feature1_004IsLicensed;

        private void spreadSheetImportMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mapping dialog is modal and disposed afterwards.
            using (var frm = new FrmImportExcelData())
                frm.ShowDialog(this);
        }

        /// <summary>The tables FrmImportExcelData saves its mappings in (its SQL is SQL Server's: OUTPUT INSERTED).</summary>
        private const string ImportMappingTablesScript =
            "CREATE TABLE Import_FieldMaster (ImportFieldMasterId INT IDENTITY PRIMARY KEY, UpalodFileName VARCHAR(255), FileSaveAsFileName VARCHAR(255));" +
            "CREATE TABLE Import_FieldMapping (ImportFieldMappingId INT IDENTITY PRIMARY KEY, ImportFieldMasterId INT NOT NULL, OriginalField VARCHAR(255), MappingField VARCHAR(255))";

        /// <summary>
        /// The mapping tables are created through RunScript, which splits them at the ';' between
        /// the two statements.
        /// </summary>
        private void createSQLTableToolStripMenuItem_Click(object sender, EventArgs e) => RunScript(ImportMappingTablesScript);

        private void spreadSheetImportSetiUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The import setup dialog is modal and disposed afterwards.
            using (var frm = new FrmExcelImportSetup())
                frm.ShowDialog(this);
        }

        private void spreadSheetImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Title = "Spreadsheet to import", Filter = "Spreadsheets (*.xlsx;*.xls;*.csv)|*.xlsx;*.xls;*.csv" }) {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                var file = dlg.FileName;
                // InSingleSheet set to "M" means several sheets; any other value, including an
                // unset one, means a single sheet. Both flags are read here on the UI thread,
                // because the worker must not read controls.
                bool singleSheet = Convert.ToString(_reg["InSingleSheet"]) != "M", compliance = chkCompliance.Checked;
                RunJob(null, () => {
                    // A failed import logs the error the importer reports. There is no command, so
                    // the counters stay unchanged.
                    if (!new Import837().ImportData(file, singleSheet, true, compliance, true, true, out var error))
                        Log.GetLog().ErrorMessage(error, "Spreadsheet Import");
                });
            }
        }

        private void exportToSpreadSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checking Excel also stores it as the output mode through OutputMode_CheckedChanged.
            optExcel.Checked = true;
            // With no path yet, the open dialog is shown. If it is cancelled, _path stays null and
            // no run starts.
            if (_path == null)
                OpenToolStripMenuItem_Click(sender, e);
            if (_path != null)
                BtnRun_Click(sender, e);
        }

        /// <summary>CALMEZOUI's import engine over the claim tables (the CM layout, samples and templates SolneVio embeds).</summary>
        private void newImportEngineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var asm = typeof(SolneVio.SQLToStructure).Assembly;
            var names = asm.GetManifestResourceNames();
            // Resource returns the first embedded resource whose name contains ".CM." followed by
            // the part, or null when there is none. Resources maps every full resource name in
            // that folder to its stream.
            Stream Resource(string part) => names.Where(r => r.Contains(".CM." + part)).Select(r => asm.GetManifestResourceStream(r)).FirstOrDefault();
            Dictionary<string, Stream> Resources(string folder) => names.Where(r => r.Contains(".CM." + folder + ".")).ToDictionary(r => r, r => asm.GetManifestResourceStream(r));
            var settings = new CALMEZO.UI.ImportExcelSettings(Resource("Samples.CleanSample"), Resource("Samples.ErrorSample"), Resource("Documentation."),
                Resources("AllowedValues"), null, Resources("docs"), Resource("Templates.Template.xlsx"), Resource("Templates.Template.csv"));
            var db = DatabaseSettings.GetCommonDatabaseSettings("");
            // A ServerType containing "MySQL" selects the MySQL engine; any other server type
            // selects MSSQL. The connection values come from the common database settings.
            var info = new SolneVio.Services.DatabaseInfo(db.ServerType.Contains("MySQL") ? SolneVio.Services.DbEngine.MYSQL : SolneVio.Services.DbEngine.MSSQL,
                db.DSN, db.Database, db.Username, db.Password, false, db.Port);
            // The import window gets the CM table structure, the connection and the settings, and
            // it is shown modally.
            using (var frm = new CALMEZO.UI.ImportExcelForm(SolneVio.SQLToStructure.GetStructure(SolneVio.SQLToStructure.ApplicationTableStructure.CM), info, settings))
                frm.ShowDialog(this);
        }

        #endregion

        #region Logs, Image

        private void DailyLogsToolStripMenuItem_Click(object sender, EventArgs e) => ShowLog(false);

        private void StatisticsToolStripMenuItem_Click(object sender, EventArgs e) => ShowLog(true);

        /// <summary>Today's log, or only its statistics lines (seconds per claim, claim counts).</summary>
        private void ShowLog(bool statistics)
        {
            // Only the current log file is read. When it is missing, a message is shown instead of
            // an empty window.
            var file = Log.GetLog().LogFileName;
            if (!File.Exists(file)) {
                HIPAAMessageBox.ShowInformation("There is no log for today.", "Logs");
                return;
            }
            var lines = File.ReadAllLines(file);
            if (statistics)
                lines = lines.Where(l => l.IndexOf("claim", StringComparison.OrdinalIgnoreCase) >= 0 && l.Any(char.IsDigit)).ToArray();
            new FrmView(statistics ? "Statistics" : "Daily Log", string.Join(Environment.NewLine, lines)).Show(this);
        }

        private void ImageViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The viewer opens in the image output folder and offers TIFF and PDF files, which are
            // opened through Open.
            using (var dlg = new OpenFileDialog { InitialDirectory = Convert.ToString(_reg["ImageOutfileDir"]), Filter = "Images (*.tif;*.tiff;*.pdf)|*.tif;*.tiff;*.pdf" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Open(dlg.FileName);
        }

        /// <summary>
        /// The image output keys are edited as settings.
        /// </summary>
        private void ImageFileOptionsToolStripMenuItem_Click(object sender, EventArgs e) =>
            EditSettings("Image File Options", "ImageOutfileDir", "ImageFormat", "MultiImageFile", "ImageID", "AddTimeStampToFileName", "ImageFolder");

        /// <summary>
        /// The image index keys, including the connection values used by OpenImageIndexConnection,
        /// are edited as settings.
        /// </summary>
        private void ImageIndexFileToolStripMenuItem1_Click(object sender, EventArgs e) =>
            EditSettings("Image Index File Options", "ImageIndex", "Mode", "CreateImageInfoFile", "ImageInfoDir", "WriteImageInfoRecord", "ImageIndexType",
                "ImageIndexDSN", "ImageIndexDatabase", "ImageIndexUsername", "ImageIndexPassword", "ImageIndexPort", "ImageIndexTable");

        /// <summary>
        /// The image index table from the index fields (ImageIndex: field, and a column
        /// definition or a column name) on the image index connection.
        /// </summary>
        private void CreateImageIndexTableToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var table = Convert.ToString(_reg["ImageIndexTable"]);
            // Without a table name no SQL is built, and the user is pointed to the options dialog.
            if (string.IsNullOrEmpty(table)) {
                HIPAAMessageBox.ShowWarning("Set the image index table in Image > Image Index File Options.", "Create Image Index Table");
                return;
            }
            var fields = _reg.GetFieldInArray("ImageIndex");
            var columns = "";
            // The fields are indexed from 1, with the field in position 1 and the column in
            // position 2. An empty column falls back to the field's own name.
            for (var i = 1; i <= fields.Count(); i++) {
                var column = fields.Value(i, 2).StringValue.Trim();
                if (column == "")
                    column = fields.Value(i, 1).StringValue.Trim();
                // A column with a space is taken as a full definition, such as "Amount
                // DECIMAL(10,2)". A bare name gets VARCHAR(255); for example, "PatientName"
                // becomes "PatientName VARCHAR(255)". Each column is prefixed with ", " to follow
                // the ID column.
                columns += ", " + (column.Contains(" ") ? column : column + " VARCHAR(255)");
            }
            try {
                var db = new DatabaseWrapper();
                db.OpenImageIndexConnection();
                // The identity keyword depends on the engine. For example, the SQL Server form is
                // "CREATE TABLE Idx (ID INT IDENTITY PRIMARY KEY, PatientName VARCHAR(255))". With
                // no index fields, the table has only ID.
                var identity = db.IsMySql ? "AUTO_INCREMENT" : "IDENTITY";
                db.ExecuteCommand("CREATE TABLE " + table + " (ID INT " + identity + " PRIMARY KEY" + columns + ")", false);
                db.CloseConnection();
                HIPAAMessageBox.ShowSuccess("Table " + table + " is created.", "Create Image Index Table");
            } catch (Exception ex) {
                Log.GetLog().ErrorMessage(ex);
            }
        }

        #endregion

        #region Setup

        private void OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The general options dialog is modal; the Setup toolbar button also lands here.
            using (var frm = new FrmSetup())
                frm.ShowDialog(this);
        }

        private void SpecificOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The program-specific options dialog is modal and disposed afterwards.
            using (var frm = new FrmOtherOptions())
                frm.ShowDialog(this);
        }

        /// <summary>
        /// The form selection per claim type, the scales and the page margins are edited as
        /// settings keys.
        /// </summary>
        private void ClaimFormsToolStripMenuItem_Click(object sender, EventArgs e) =>
            EditSettings("Claim Forms", "AutoForm", "Professional", "ProfessionalNoForm", "Institutional", "InstitutionalNoForm", "Dental", "DentalNoForm",
                "ProfScale", "ProfScale0212", "UB04Scale", "DentScale", "MarginLeft", "MarginRight", "MarginTop", "MarginBottom");

        /// <summary>
        /// Each claim type has its own key for additional info pages.
        /// </summary>
        private void ConfigureAdditionalInfoPagesToolStripMenuItem_Click(object sender, EventArgs e) =>
            EditSettings("Additional Info Pages", "ProfessionalAddI", "InstitutionalAddI", "DentalAddI", "ReportingAddI");

        private void CompanySetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The company setup dialog is modal and disposed afterwards.
            using (var frm = new FrmCompanySetup())
                frm.ShowDialog(this);
        }

        /// <summary>
        /// This opens the same table creation window as Create SQL Tables.
        /// </summary>
        private void CreateCompanySetupTableToolStripMenuItem_Click(object sender, EventArgs e) => new FrmCreateTable().Show(this);

        #endregion

        #region Help

        /// <summary>
        /// The manual is expected in the Help folder under the program folder; OpenFile warns when
        /// it is not there.
        /// </summary>
        private void ViewManualToolStripMenuItem_Click(object sender, EventArgs e) => OpenFile(Path.Combine(Application.StartupPath, "Help", "HIPAAClaimMaster.pdf"));

        private static void OpenFile(string file)
        {
            // Existence is checked first, so a missing file gets a plain warning instead of an
            // error from Open.
            if (File.Exists(file))
                Open(file);
            else
                HIPAAMessageBox.ShowWarning(file + " is not installed.", "");
        }

        /// <summary>Opens the file or address through the platform; where no program opens it (Mono here), says how to open it.</summary>
        private static void Open(string file, string how = "with a program that reads it", string title = "")
        {
            try {
                // The file or address goes to the platform, which opens it with its associated
                // program.
                Process.Start(file);
            } catch (Exception ex) {
                // Any failure to start a program becomes an information message that names the
                // file, the way to open it and the error text.
                HIPAAMessageBox.ShowInformation("Open " + file + " " + how + "; it can't be opened here: " + ex.Message, title);
            }
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var asm = Assembly.GetExecutingAssembly();
            HIPAAMessageBox.ShowInformation(Application.ProductName + " " + asm.GetName().Version + Environment.NewLine
                + asm.GetCustomAttribute<AssemblyDescriptionAttribute>().Description + Environment.NewLine
                + asm.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, "About");
        }

        /// <summary>
        /// The history file is opened from the Help folder like the manual.
        /// </summary>
        private void ProjectHistoryToolStripMenuItem_Click(object sender, EventArgs e) => OpenFile(Path.Combine(Application.StartupPath, "Help", "History.txt"));

        /// <summary>The update server is a stand-in (EdiExchange.CheckMissingUpdates): it finds no update.</summary>
        private void DownloadUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A message appears only when no update is missing; otherwise nothing is shown here.
            if (!EdiExchange.CheckMissingUpdates())
                HIPAAMessageBox.ShowInformation("No update is available.", "Check For Updates");
        }

        /// <summary>There is no support server here: the report is written into the log.</summary>
        private void ReportIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both fields go into one log event; nothing is sent anywhere.
            using (var frm = new FrmFields("Report an Issue", new[] { "Your e-mail", "Issue" }))
                if (frm.ShowDialog(this) == DialogResult.OK)
                    Log.GetLog().LogEvent("Issue report from " + frm.Values[0] + ": " + frm.Values[1]);
        }

        /// <summary>
        /// The three companion programs are started from the program folder, each with a warning
        /// when it is not installed.
        /// </summary>
        private void DeIdentifyUtilityToolStripMenuItem_Click(object sender, EventArgs e) => OpenFile(Path.Combine(Application.StartupPath, "HIPAAsuiteDeIdentify.exe"));
        private void settingsManagerToolStripMenuItem_Click(object sender, EventArgs e) => OpenFile(Path.Combine(Application.StartupPath, "HIPAAsuiteSettingsManager.exe"));
        private void toolStripMenuItem1_Click(object sender, EventArgs e) => OpenFile(Path.Combine(Application.StartupPath, "HIPAAsuiteTroubleshooter.exe"));

        private void ControlFeaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The licence dialog is given the current licence object and is modal.
            using (var frm = new FrmProgramLicense(License))
                frm.ShowDialog(this);
        }

        #endregion
    }
}
