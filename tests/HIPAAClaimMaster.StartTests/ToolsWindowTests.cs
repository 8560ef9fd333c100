/*
 * Drives the window's dashboard, spreadsheet import and export, log, setup, help and exit
 * handlers, with the main database settings pointed at hipaa_test on 127.0.0.1. Answer is the core
 * helper: it calls a handler, and a 200 ms timer on the same thread records each modal window the
 * handler opens, runs the matching step from that window's own loop, closes the window, and then
 * joins any _worker the handler started. Ok and Choose are ready-made steps, Sql runs one command
 * on its own connection, and Logged cuts the shared log down to what a handler wrote. Tests that
 * move a folder setting put it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using CALMEZO.UI;
using EDI_Exchange.Classes;
using HIPAAClaimMaster.DataImport;
using HIPAAUtilities;
using MySqlConnector;
using Xunit;
using static HIPAAClaimMaster.StartTests.StartTests;
using Timer = System.Windows.Forms.Timer;

namespace HIPAAClaimMaster.StartTests
{
    /// <summary>
    /// The window's dashboard, spreadsheet, log, setup and help jobs through Frm837Main's handlers,
    /// behind the refused licence; the production database is MariaDB's hipaa_test as "MySQL".
    /// </summary>
    public class ToolsWindowTests
    {
        static ToolsWindowTests()
        {
            // Runs once for the class and writes the main database connection and claim table
            // names into the shared registry; the two code tables are then created, IF NOT EXISTS
            // making a second run do nothing, and sent to the server as one batch.
            foreach (var (key, value) in new[] { ("Type", "MySQL"), ("DSN", "127.0.0.1"), ("Port", "3306"), ("Database", "hipaa_test"),
                         ("Username", "hipaa"), ("Password", "hipaa"), ("PasswordEncrypted", "False"), ("ClaimHeader", "EDI_Claims"), ("ClaimDetail", "EDI_ClaimDetail") })
                Reg[key] = value;
            // The code tables the claim classes look up.
            Sql("CREATE TABLE IF NOT EXISTS RevenueCodes (CODE VARCHAR(10), DESCRIPTION VARCHAR(255));"
                + "CREATE TABLE IF NOT EXISTS ZIPCodes (ZipCode VARCHAR(10), State VARCHAR(2), City VARCHAR(60))");
        }

        private static object Sql(string sql)
        {
            // A new connection for each call; ExecuteScalar returns the first column of the first
            // row, so COUNT(*) comes back as a long (1L below) and a batch of CREATE statements
            // has no row to return.
            using (var db = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=hipaa_test;User ID=hipaa;Password=hipaa")) {
                db.Open();
                using (var cmd = new MySqlCommand(sql, db))
                    return cmd.ExecuteScalar();
            }
        }

        /// <summary>What the action logged.</summary>
        private static string Logged(Action act)
        {
            // Same slicing as Run: the characters appended to the log while act ran. The log must
            // exist afterwards.
            var before = File.Exists(Log.LogFileName) ? File.ReadAllText(Log.LogFileName).Length : 0;
            act();
            return File.ReadAllText(Log.LogFileName).Substring(before);
        }

        /// <summary>
        /// Calls a handler; each modal window it opens goes to the next step (if any) and is then
        /// closed. Returns what each window said: a message box's text, else its title.
        /// </summary>
        private static List<string> Answer(Form frm, string handler, params Action<Form>[] steps)
        {
            var seen = new List<string>();
            // A window stays visible and modal while its step waits in BeginInvoke, so this set
            // keeps later ticks from answering it again.
            var handled = new HashSet<Form>();
            Exception failure = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => {
                // The last visible modal window not yet handled; the main window from NewMain is
                // not modal, so it is passed over.
                var d = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !handled.Contains(f));
                if (d == null)
                    return;
                handled.Add(d);
                // Mono's message box keeps its text in the private field msgbox_text; for other
                // windows GetField gives null, and the title is recorded instead.
                seen.Add(d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(d) as string ?? d.Text);
                // seen.Count is already 1 for the first window, so steps[0] answers it; with two
                // steps, a third window gets no step and is only closed.
                var step = seen.Count <= steps.Length ? steps[seen.Count - 1] : null;
                // From the window's own loop, so that a window the step opens is answered too.
                d.BeginInvoke(new Action(() => {
                    try {
                        step?.Invoke(d);
                    } catch (Exception ex) {
                        // Only the first failure is kept, and it is thrown after the handler
                        // returns.
                        failure = failure ?? ex;
                    }
                    // A step that pressed OK or set DialogResult may already have closed the
                    // window; Visible keeps it from being closed twice.
                    if (d.Visible)
                        d.Close();
                }));
            };
            timer.Start();
            try {
                var method = frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
                // Frm837Main_HelpRequested takes HelpEventArgs instead of EventArgs, so the type
                // of the second parameter decides which argument is built.
                var args = method.GetParameters()[1].ParameterType == typeof(HelpEventArgs) ? new HelpEventArgs(Point.Empty) : EventArgs.Empty;
                method.Invoke(frm, new object[] { frm, args });
                // Waits up to two minutes for a job the handler left on _worker; DoEvents then
                // lets the window apply what the job queued before seen is returned.
                Field<Thread>(frm, "_worker")?.Join(TimeSpan.FromMinutes(2));
                Application.DoEvents();
            } finally {
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
            return seen;
        }

        /// <summary>A step: fills a FrmFields dialog's boxes in order and presses OK.</summary>
        private static Action<Form> Ok(params string[] values) => d => {
            // Direct-child text boxes in control-collection order: values fill the first boxes,
            // extra boxes keep their text, and more values than boxes throws
            // IndexOutOfRangeException. Ok() with no values just accepts.
            var boxes = d.Controls.OfType<TextBox>().ToArray();
            for (int i = 0; i < values.Length; i++)
                boxes[i].Text = values[i];
            d.DialogResult = DialogResult.OK;
        };

        /// <summary>A step: picks the file in Mono's open-file dialog.</summary>
        private static Action<Form> Choose(string file) => d => {
            // The GetType() == typeof(ComboBox) test skips combo box subclasses; the last plain
            // one is taken as the file-name box, which gets the full path before Open is pressed.
            d.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = file;
            d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
        };

        /// <summary>A claim and its line in the layout Import837 reads from a csv (CRLF, as Excel writes it).</summary>
        private const string Claims = "#Header#,ClaimNo\r\n#Detail#,ClaimID,ProcedureCode\r\n#Header#,CLAIM001\r\n#Detail#,CLAIM001,99213\r\n";

        [Fact]
        public void DashboardMenuStopsAtItsLicenceAndItsSqlServerDatabase()
        {
            // Created so the check below can confirm that the remove-tables handler left it in
            // place.
            Sql("CREATE TABLE IF NOT EXISTS ClaimsTracker (ID INT)");
            using (var frm = NewMain()) {
                // The dashboard at the address the setting names: running (no browser opens URLs here), then stopped.
                var web = new TcpListener(IPAddress.Loopback, 0);
                // Port 0 lets the system pick a free port. While listening, the address has
                // something to connect to; once stopped, the same address is expected to give the
                // not-running message.
                web.Start();
                var url = "http://127.0.0.1:" + ((IPEndPoint)web.LocalEndpoint).Port;
                Reg["DashboardAddress"] = url;
                Assert.StartsWith("Open " + url + " in a browser; it can't be opened here: ", Answer(frm, "openDashboardToolStripMenuItem_Click").Single());
                web.Stop();
                Assert.Equal("The dashboard is not running at " + url + ". Start it: cd ReportBuilderTool && dotnet run --urls " + url, Answer(frm, "openDashboardToolStripMenuItem_Click").Single());
                // Cleared so later tests do not find this address.
                Reg["DashboardAddress"] = null;

                // Setup and the admin check (control panel, remove tables) connect through SqlClient: no view
                // is made, no dashboard tool opens and no table is dropped.
                var log = Logged(() => {
                    // Dashboard Setup is answered with a bare OK; the other two handlers are
                    // expected to open no modal window.
                    Assert.Equal(new[] { "Dashboard Setup" }, Answer(frm, "dashboardSetupToolStripMenuItem_Click", Ok()));
                    Assert.Empty(Answer(frm, "dashboardControlPanelToolStripMenuItem_Click"));
                    Assert.Empty(Answer(frm, "removeDashboardTablesToolStripMenuItem_Click"));
                });
                // Splitting on the error text gives one more piece than there are matches, so this
                // asserts the 'port' keyword refusal is in the log exactly three times.
                Assert.Equal(3, log.Split(new[] { "ERROR (System.ArgumentException): Keyword not supported: 'port'." }, StringSplitOptions.None).Length - 1);
                // The setup failed, so it must not be marked finished.
                Assert.NotEqual("True", Reg.RegistryValue("DashboardSetupFinished"));
                // COUNT(*) through ExecuteScalar is a long; 1 means ClaimsTracker is still there.
                Assert.Equal(1L, Sql("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'hipaa_test' AND table_name = 'ClaimsTracker'"));

                // Both licence handlers are expected to answer with the same refusal, which
                // carries a machine ID line.
                foreach (var handler in new[] { "requestDashboardLicenseToolStripMenuItem_Click", "enterDashboardKeyToolStripMenuItem_Click" })
                    Assert.StartsWith("Dashboard license is not valid." + Environment.NewLine + "Machine ID: ", Answer(frm, handler).Single());
            }
        }

        [Fact]
        public void SpreadsheetImportIsLicensedAndItsWindowsWorkBehindTheCheck()
        {
            var dir = NewDir("import");
            var file = Path.Combine(dir, "claims.csv");
            File.WriteAllText(file, Claims);
            using (var frm = NewMain()) {
                Call(frm, "excelImportToolStripMenuItem_Click");
                // With the import licence refused, none of the three import menu items may be
                // enabled once the import menu has been opened.
                Assert.DoesNotContain(new[] { "importMethod1ToolStripMenuItem", "importMethod2ToolStripMenuItem", "newImportEngineToolStripMenuItem" },
                    item => Field<ToolStripMenuItem>(frm, item).Enabled);

                // The mapping handler is expected to open FrmImportExcelData as its dialog.
                WithDialog(frm, "spreadSheetImportMappingToolStripMenuItem_Click", d => Assert.IsType<FrmImportExcelData>(d));
                // The mapping tables' script is SQL Server's (as FrmImportExcelData's SQL is).
                Assert.Contains("You have an error in your SQL syntax", Logged(() => Answer(frm, "createSQLTableToolStripMenuItem_Click")));

                // Single-sheet mode; the import log below is then expected to show
                // IsSingleSheet:True.
                Reg["InSingleSheet"] = "S";
                // Two windows in order: the setup dialog, where the save is pressed, and then the
                // message confirming the saved fields, which is closed without a step.
                Assert.Equal(new[] { "Spreadsheet Import Setup", "Selected field(s) saved successfully" }, Answer(frm, "spreadSheetImportSetiUpToolStripMenuItem_Click", d => {
                    Assert.NotEmpty(((FrmExcelImportSetup)d).tvwHeader.Nodes);
                    ((FrmExcelImportSetup)d).cmdSaveFields.PerformClick();
                }));
                Assert.NotEmpty(Reg.RegistryValue("ClaimFieldsImport"));

                // The open-file dialog is the only window recorded; Choose picks the csv from
                // inside it.
                var log = Logged(() => Assert.Equal(new[] { "Spreadsheet to import" }, Answer(frm, "spreadSheetImportToolStripMenuItem_Click", Choose(file))));
                Assert.Contains("File 'claims.csv' processing started", log);
                Assert.Contains("IsSingleSheet:True", log);
                Assert.Contains("IsFromWindow:True", log);
                // The file's columns are checked against the fields just saved in the setup.
                Assert.Contains("Header Column not exists in Spread sheet:TRADINGPARTNERID", log);
                // The csv has no TRADINGPARTNERID column among its header columns, and the import
                // ends with an invalid-fields error.
                Assert.Contains("ERROR (Spreadsheet Import): Selected file has invalid fields.", log);
            }
        }

        [Fact]
        public void SpreadsheetExportAndTheAdvancedImportEngine()
        {
            var dir = SheetDir();
            using (var frm = NewMain()) {
                frm.GetType().GetMethod("SetPath", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { File837 });
                // The handler is expected to select the spreadsheet output mode and export the
                // open file; Answer's join waits for the job before the file is read.
                Answer(frm, "exportToSpreadSheetToolStripMenuItem_Click");
                Assert.True(Field<RadioButton>(frm, "optExcel").Checked);
                Assert.Contains("CLAIM001", File.ReadAllText(Directory.GetFiles(dir).Single()));

                WithDialog(frm, "newImportEngineToolStripMenuItem_Click", d => {
                    Assert.IsType<ImportExcelForm>(d);
                    // The new import engine's schema grid is expected to list PatientControlNo in
                    // its first column.
                    Assert.Contains(Field<DataGridView>(d, "schemaDgv").Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[0].Value) == "PatientControlNo");
                });
            }
        }

        [Fact]
        public void DailyLogAndStatistics()
        {
            var folder = Log.LogFolder;
            // Pointed at an empty folder so the daily log and statistics start from the two lines
            // written below; put back in the finally block.
            Log.LogFolder = NewDir("log");
            try {
                // The tab-led Statistics line is expected in the statistics view, while the plain
                // line must appear in the daily log and not in the statistics.
                Log.LogEvent("\tStatistics: 1 file(s), 2 claim(s) processed");
                Log.LogEvent("window log line");
                using (var frm = NewMain()) {
                    Call(frm, "DailyLogsToolStripMenuItem_Click");
                    Call(frm, "StatisticsToolStripMenuItem_Click");
                    // Each FrmView the two handlers left owned by the window is checked as visible
                    // on screen and then keyed by its title, with Controls[0] holding its text;
                    // two views with the same title would make ToDictionary throw.
                    var views = frm.OwnedForms.OfType<FrmView>().Select(Seen).ToDictionary(v => v.Text, v => v.Controls[0].Text);
                    Assert.Contains("window log line", views["Daily Log"]);
                    Assert.Contains("2 claim(s) processed", views["Statistics"]);
                    Assert.DoesNotContain("window log line", views["Statistics"]);
                }
            } finally {
                Log.LogFolder = folder;
            }
        }

        [Fact]
        public void SetupWindows()
        {
            var ediReg = EDI_Exchange.Classes.Registry.GetRegistryWrapper();
            var folder = ediReg["DataFolder"];
            var dir = NewDir("exchange");
            ediReg["DataFolder"] = dir;
            // Seeded with one company so the company grid has a first row to edit; the changed
            // name is expected to be saved back to the same file.
            using (var stream = File.Create(Path.Combine(dir, "Companies.xml")))
                new XmlSerializer(typeof(List<CompanySetup>)).Serialize(stream, new List<CompanySetup> { new CompanySetup { ID = "C9", Name = "ACME" } });
            try {
                using (var frm = NewMain()) {
                    // The claim forms dialog is recognised by its ProfScale control, and the
                    // additional pages dialog by DentalAddI.
                    Assert.Equal(new[] { "Claim Forms" }, Answer(frm, "ClaimFormsToolStripMenuItem_Click", d => Assert.NotNull(d.Controls["ProfScale"])));
                    Assert.Equal(new[] { "Additional Info Pages" }, Answer(frm, "ConfigureAdditionalInfoPagesToolStripMenuItem_Click", d => Assert.NotNull(d.Controls["DentalAddI"])));

                    Answer(frm, "CompanySetupToolStripMenuItem_Click", d => {
                        d.Controls.OfType<DataGridView>().Single().Rows[0].Cells["Name"].Value = "WINDOW CO";
                        d.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    });
                    Assert.Contains("WINDOW CO", File.ReadAllText(Path.Combine(dir, "Companies.xml")));

                    // EDI Exchange > Trading Partners: the partner of the ID given, added.
                    Answer(frm, "TradingPartnersToolStripMenuItem_Click", Ok("TP9"), d => {
                        // Second window: the first text box in its first child container gets the
                        // payer name, and its accept button saves; the first window took the
                        // partner ID "TP9".
                        d.Controls[0].Controls.OfType<TextBox>().First().Text = "WINDOW PAYER";
                        d.AcceptButton.PerformClick();
                    });
                    var partners = File.ReadAllText(Path.Combine(dir, "TradingPartners.xml"));
                    Assert.Contains("TP9", partners);
                    Assert.Contains("WINDOW PAYER", partners);

                    Call(frm, "CreateCompanySetupTableToolStripMenuItem_Click");
                    // The create-table window is owned by the main window but not modal, so it is
                    // read from OwnedForms after the handler returns.
                    var create = Seen(frm.OwnedForms.OfType<FrmCreateTable>().Single());
                    // Choosing MySQL is expected to make the COMPANY_SETUP tab's script open with
                    // the table's ID primary key.
                    create.optMySQL.PerformClick();
                    var script = create.Controls.Find("tabControl1", true).OfType<TabControl>().Single().TabPages.Cast<TabPage>()
                        .Single(p => p.Text == "COMPANY_SETUP").Controls.OfType<ScriptControl>().Single().Script;
                    Assert.Contains("CREATE TABLE COMPANY_SETUP (" + Environment.NewLine + "    ID VARCHAR(255) NOT NULL PRIMARY KEY", script);
                }
            } finally {
                ediReg["DataFolder"] = folder;
            }
        }

        [Fact]
        public void HelpAndSuiteTools()
        {
            using (var frm = NewMain()) {
                // Each missing help file or suite tool is expected to be reported in one message
                // ending "is not installed.".
                foreach (var (handler, file) in new[] { ("ViewManualToolStripMenuItem_Click", "HIPAAClaimMaster.pdf"), ("ProjectHistoryToolStripMenuItem_Click", "History.txt"),
                             ("DeIdentifyUtilityToolStripMenuItem_Click", "HIPAAsuiteDeIdentify.exe"), ("settingsManagerToolStripMenuItem_Click", "HIPAAsuiteSettingsManager.exe"),
                             ("toolStripMenuItem1_Click", "HIPAAsuiteTroubleshooter.exe") })
                    Assert.EndsWith(file + " is not installed.", Answer(frm, handler).Single());
                // The help request is expected to name the topic it would have opened.
                Assert.Equal("The help file is not installed." + Environment.NewLine + "Topic: introduction.htm", Answer(frm, "Frm837Main_HelpRequested").Single());
                // A file that no program opens here (no desktop opener under Mono).
                var image = Path.Combine(NewDir("viewer"), "claim.pdf");
                File.WriteAllText(image, "");
                // Index 1: the open-file dialog is the first window, and the message about a file
                // no program opens is the second.
                Assert.StartsWith("Open " + image + " with a program that reads it; it can't be opened here: ", Answer(frm, "ImageViewerToolStripMenuItem_Click", Choose(image))[1]);
                Assert.StartsWith("HIPAA Claim Master 5.1.21.1701", Answer(frm, "AboutToolStripMenuItem_Click").Single());
                Assert.Equal("No update is available.", Answer(frm, "DownloadUpdateToolStripMenuItem_Click").Single());
                // The report's address and text are expected to come back in the log.
                Assert.Contains("Issue report from me@example.com: the form is blank",
                    Logged(() => Answer(frm, "ReportIssueToolStripMenuItem_Click", Ok("me@example.com", "the form is blank"))));
            }
        }

        [Fact]
        public void ExitClosesTheWindowAndStopsTheJobs()
        {
            foreach (var handler in new[] { "ExitToolStripMenuItem_Click", "btnExit_Click" }) {
                // Both stop flags are reset before each exit handler, so the assert below shows
                // that this exit set them.
                EdiExchange.StopFlag = Classes.Create837.StopFlag = false;
                var frm = NewMain();
                // Opens an owned window so the test can check that the exit disposes it together
                // with the main form.
                Call(frm, "CreateSQLTablesToolStripMenuItem_Click");
                var window = frm.OwnedForms.Single();
                Call(frm, handler);
                Assert.True(frm.IsDisposed && window.IsDisposed);
                Assert.True(EdiExchange.StopFlag && Classes.Create837.StopFlag);
            }
            // Left false for later tests.
            EdiExchange.StopFlag = Classes.Create837.StopFlag = false;
        }

        [Fact]
        public void SpreadsheetImportFromTheCommandLine()
        {
            var file = Path.Combine(NewDir("cmdimport"), "claims.csv");
            File.WriteAllText(file, Claims);
            // Field paths sit one per row in column 1: Claim\ClaimNo for the header, and
            // Line\ClaimID and Line\ProcedureCode for the lines.
            var header = new DynamicArrayNamespace.DynamicArray();
            header.Value(1, 1).StringValue = "Claim\\ClaimNo";
            var lines = new DynamicArrayNamespace.DynamicArray();
            lines.Value(1, 1).StringValue = "Line\\ClaimID";
            lines.Value(2, 1).StringValue = "Line\\ProcedureCode";
            Reg.SetFieldInArray("ClaimFieldsImport", header);
            Reg.SetFieldInArray("ClaimDetailFieldsImport", lines);

            // Arguments: the file, "I", "P" and three flag values. The log is expected to echo the
            // options the import took, and the MariaDB syntax error shows the server refused the
            // import's query.
            var log = Run(file, "I", "P", "true", "false", "true");
            Assert.Contains("IsSingleSheet:True", log);
            Assert.Contains("IsValidateDataBeforeSave:False", log);
            Assert.Contains("IsComplianceCheck:True", log);
            Assert.Contains("IsLiveConnection:True", log);
            Assert.Contains("SQL syntax; check the manual that corresponds to your MariaDB server version for the right syntax to use near '1 * FROM EDI_Claims'", log);
        }
    }
}
