/*
 * Shared setup and helpers for the start tests, along with command-line tests and the first window
 * tests. The static constructor turns logging on, builds the refused licence into Program.License
 * and copies the sample 837 into a temp folder. Run calls Program's private WorkWithCommandLine
 * and returns only the log text that call appended, so tests assert on log lines. For window
 * tests, NewMain shows a Frm837Main, Call and Field reach its private handlers and fields by
 * reflection, and WithDialog answers a modal dialog from a timer on the same thread while the
 * handler that opened it is still blocked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using HIPAABase.License;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities;
using Xunit;

namespace HIPAAClaimMaster.StartTests
{
    /// <summary>
    /// The jobs as Program and Frm837Main join them. The licence server (a stand-in) refuses, so
    /// Main stops at the licence check; the tests give Program the refused licence it builds and
    /// call the guarded job code behind the check directly.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Imported by the other test classes through using static, so a setting one test writes is
        /// seen by the next unless it is put back.
        /// </summary>
        internal static readonly RegistryWrapper Reg = RegistryWrapper.GetRegistryWrapper();
        internal static readonly LogUtil Log;
        internal static readonly string Dir = Path.Combine(Path.GetTempPath(), "hcm-start-tests");
        internal static readonly string File837 = Path.Combine(Dir, "claim.837");

        static StartTests()
        {
            LogUtil.FormIsVisible = false;
            Reg["Log"] = "True";
            Reg["RecordsOnlyInLog"] = "True";
            Reg["ProcessedFiles"] = "Leave";
            // Found by reflection, by name, as Log.GetLog in the program's assembly; the cast
            // requires that object to be a LogUtil.
            Log = (LogUtil)typeof(Program).Assembly.GetType("HIPAAClaimMaster.Classes.Log").GetMethod("GetLog").Invoke(null, null);
            // Set before any test calls WorkWithCommandLine or Main, so the licensed jobs see the
            // licence the program itself builds.
            Program.License = ProgramLicenseCreator.License837(Log, Reg);
            Directory.CreateDirectory(Dir);
            // Overwritten at each start, so File837 begins as an exact copy of the sample.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Samples", "Sample837P.txt"), File837, true);
        }

        /// <summary>Runs one command line through WorkWithCommandLine and returns what it logged.</summary>
        internal static string Run(bool firstInstance, params string[] args)
        {
            // The log's length in characters before the call; the text after it is this command
            // line's output. When no log exists yet, 0 makes the whole file the result.
            var before = File.Exists(Log.LogFileName) ? File.ReadAllText(Log.LogFileName).Length : 0;
            // Arguments go in as (args, firstInstance, Log); firstInstance false lets a test take
            // the branch for a second running copy.
            typeof(Program).GetMethod("WorkWithCommandLine", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { args, firstInstance, Log });
            return File.ReadAllText(Log.LogFileName).Substring(before);
        }

        internal static string Run(params string[] args) => Run(true, args);

        internal static string NewDir(string name)
        {
            // Deleted with its contents and created again, so a test gets an empty folder even
            // when an earlier run left files in it.
            var dir = Path.Combine(Dir, name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The spreadsheet export into a fresh folder: header and line fields, xlsx.</summary>
        internal static string SheetDir()
        {
            var dir = NewDir("sheet");
            // Each DynamicArray holds a group name in row 1 and a field path "Group\Field" in row
            // 2: Claim\ClaimNo for the header and Lines\ProcedureCode for the lines.
            var header = new DynamicArray();
            header.Value(1, 1).StringValue = "Claim";
            header.Value(2, 1).StringValue = "Claim\\ClaimNo";
            var lines = new DynamicArray();
            lines.Value(1, 1).StringValue = "Lines";
            lines.Value(2, 1).StringValue = "Lines\\ProcedureCode";
            Reg.SetFieldInArray("ExcelHeaderFields", header);
            Reg.SetFieldInArray("ExcelTableFields", lines);
            Reg["ExcelFiles"] = dir;
            // The export writes csv into a single sheet ("S"), which tests read back as plain
            // text.
            Reg["SpreadsheetFormat"] = "csv";
            Reg["InSingleSheet"] = "S";
            return dir;
        }

        [Fact]
        public void MainStopsAtTheRefusedLicence()
        {
            var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Main is given "auto" and is expected to return -1 and log an abort at the refused
            // licence.
            Assert.Equal(-1, main.Invoke(null, new object[] { new[] { "auto" } }));
            Assert.Contains("Aborting", File.ReadAllText(Log.LogFileName));
            // The licence from the static constructor refuses a key and reports all three features
            // checked here as unlicensed.
            Assert.False(Program.License.Validate("TEST-KEY-0001"));
            Assert.False(Program.License.CreateFilesIsLicensed || Program.License.DatabaseIsLicensed || Program.License.Feature1_001IsLicensed);
        }

        [Fact]
        public void SpreadsheetExportFromTheCommandLine()
        {
            var dir = SheetDir();
            // Searched for the second of two claims: the one found fills the sheet from its first row.
            var two = Path.Combine(NewDir("two"), "two.837");
            // The inserted CLM, LX and SV1 segments raise the SE count from 26 to 29, which makes
            // a second claim, CLAIM002, with one line.
            File.WriteAllText(two, File.ReadAllText(File837).Replace("SE*26*", "CLM*CLAIM002*70***11:B:1*Y*A*Y*Y~LX*1~SV1*HC:99212*70*UN*1***1~SE*29*"));
            // Arguments: the file, "SE", an empty third value, then the search "ClaimNo=CLAIM002";
            // one of the two claims matches.
            Assert.Contains("1 claim was found", Run(two, "SE", "", "ClaimNo=CLAIM002"));
            var csv = File.ReadAllText(Directory.GetFiles(dir).Single());
            // The row starts at 1, and CLAIM001 appears nowhere, so the unmatched claim was left
            // out.
            Assert.Contains("1,CLAIM002,", csv);
            Assert.DoesNotContain("CLAIM001", csv);
        }

        [Fact]
        public void AutoprocessAndComplianceCheckOfAFile()
        {
            Assert.Contains("Processing started", Run("auto", File837));
            // EDI Exchange keeps its own settings; DataFolder is pointed at a fresh exchange
            // folder and put back in the finally block.
            var ediReg = EDI_Exchange.Classes.Registry.GetRegistryWrapper();
            var folder = ediReg["DataFolder"];
            var dir = NewDir("check");
            var exchange = Directory.CreateDirectory(Path.Combine(dir, "exchange")).FullName;
            ediReg["DataFolder"] = exchange;
            File.Copy(File837, Path.Combine(dir, "good.837"));
            // bad.837 differs from good.837 only in its SE count: 9 against the 26 segments
            // actually present, which the compliance check reports.
            File.WriteAllText(Path.Combine(dir, "bad.837"), File.ReadAllText(File837).Replace("SE*26", "SE*9"));
            // The trading partner RECEIVERID is written as a serialized list in the exchange
            // folder, so the good file has a partner to be sent to.
            using (var stream = File.Create(Path.Combine(exchange, "TradingPartners.xml")))
                new XmlSerializer(typeof(List<TradingPartnerUtility>)).Serialize(stream, new List<TradingPartnerUtility> { new TradingPartnerUtility { TradingPartnerId = "RECEIVERID" } });
            try {
                // The folder is processed as a whole; exchange is a subfolder, so the two 837
                // files are what gets counted.
                var log = Run(dir, "CheckAndSend", "y", "y");
                Assert.Contains("Processing 2 Files.", log);
                Assert.Contains("SE01 is 9, the transaction set has 26 segments", log);
                var acks = Path.Combine(exchange, "Outbox", "SUBMITTERID");
                // The good file gets an accepting 999 and the bad one a rejecting 999, both under
                // Outbox\SUBMITTERID, and only the good file is expected under Sent\RECEIVERID.
                Assert.Contains("AK2*837*0001*005010X222A1~IK5*A~AK9*A*1*1*1~", File.ReadAllText(Path.Combine(acks, "good.999")));
                Assert.Contains("IK5*R*5~AK9*R*1*1*0~", File.ReadAllText(Path.Combine(acks, "bad.999")));
                Assert.True(File.Exists(Path.Combine(exchange, "Sent", "RECEIVERID", "good.837")));
            } finally {
                ediReg["DataFolder"] = folder;
            }
        }

        [Fact]
        public void LicensedJobsStopUnlicensed()
        {
            // Each licensed job is expected to log its own licence refusal.
            Assert.Contains("Create 277CA files feature is not licensed", Run("277", "select * from EDI_Claims", "TP01"));
            Assert.Contains("License for Create files is not valid!", Run("", "QE", "select * from EDI_Claims", "TP01"));
            Assert.Contains("License for work with database is not valid!", Run(File837, "X"));
            Assert.Contains("License for image creation is not valid!", Run("", "QF", "image", "select * from EDI_Claims"));
        }

        [Fact]
        public void SetCompanyNeedsACompanyThatIsSetUp()
        {
            // The whole command is passed as one argument string here.
            Assert.Contains("Company with ID 'NOSUCH' is not set up.", Run("EDI_Exchange SetCompany NOSUCH"));
        }

        [Fact]
        public void ArgumentRules()
        {
            // With firstInstance false the program is expected to log that another instance is
            // running.
            Assert.Contains("Another instance of the program is running", Run(false, File837));
            Assert.Contains("Not enough parameters in command line for work with Query", Run("", "QP", "image"));
            Assert.Contains("Unrecognized second parameter 'QZ'", Run("", "QZ", "a", "b"));
            // "Claim|Payer" is expected to be refused as a search for the S command.
            Assert.Contains("Search options in command line are set incorrectly", Run(File837, "S", "", "Claim|Payer"));
            // A path that does not exist is expected to be refused by CheckAndSend's path check.
            Assert.Contains("Invalid file/directory path specified", Run(Path.Combine(Dir, "missing"), "CheckAndSend"));
        }

        // ---- window jobs through Frm837Main's handlers (under Xvfb) ----

        internal static Frm837Main NewMain()
        {
            // Shown and pumped once, so handles exist before handlers or Invoke are used on the
            // window.
            var frm = new Frm837Main();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>Checks that the window can be seen: the screen inside it changes when it is hidden.</summary>
        internal static T Seen<T>(T window) where T : Form
        {
            // Only the part of the client area that lies on the primary screen is compared; a
            // window wholly off screen gives an empty rectangle, and the Bitmap constructor then
            // throws ArgumentException.
            var area = Rectangle.Intersect(window.RectangleToScreen(window.ClientRectangle), Screen.PrimaryScreen.Bounds);
            Func<byte[]> screen = () => {
                // Five rounds of DoEvents with 50 ms sleeps, about 250 ms, give the window time to
                // paint or disappear before the screen is copied.
                for (var i = 0; i < 5; i++) {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                using (var shot = new Bitmap(area.Width, area.Height))
                using (var stream = new MemoryStream()) {
                    using (var g = Graphics.FromImage(shot))
                        g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                    // Saved as BMP, so the comparison below is over pixel bytes rather than Bitmap
                    // objects.
                    shot.Save(stream, ImageFormat.Bmp);
                    return stream.ToArray();
                }
            };
            var shown = screen();
            window.Hide();
            var hidden = screen();
            window.Show();
            // If the bytes are the same shown and hidden, nothing on screen came from the window;
            // the window is shown again before returning so later steps can use it.
            Assert.False(shown.SequenceEqual(hidden), window.Text + " is not seen");
            return window;
        }

        /// <summary>
        /// Handlers take (sender, EventArgs); the window itself is the sender and EventArgs.Empty
        /// is the event data.
        /// </summary>
        internal static void Call(Form frm, string handler) =>
            frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty });

        /// <summary>
        /// A misspelled name makes GetField return null and GetValue throw NullReferenceException;
        /// a wrong T makes the cast throw.
        /// </summary>
        internal static T Field<T>(Form frm, string name) =>
            (T)frm.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);

        /// <summary>Calls a handler that opens a modal window; act gets the window, which is then closed.</summary>
        internal static void WithDialog(Form owner, string handler, Action<Form> act)
        {
            Form seen = null;
            Exception failure = null;
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside ShowDialog's modal loop, so it can reach the dialog while Call below is still
            // blocked.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => {
                // The last visible window that is not a main window is taken as the dialog; until
                // one appears the tick returns and tries again 200 ms later.
                seen = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is Frm837Main));
                if (seen == null)
                    return;
                // Stopped before act runs, so the same dialog is not answered twice.
                timer.Stop();
                try {
                    act(seen);
                } catch (Exception ex) {
                    // Held instead of thrown so it does not escape into the dialog's message loop;
                    // it is rethrown once the handler has returned.
                    failure = ex;
                }
                // Closed even when act failed, so the blocked handler returns and the failure can
                // be rethrown.
                seen.Close();
            };
            timer.Start();
            try {
                Call(owner, handler);
            } finally {
                // Disposed whether or not the handler threw, so no tick fires into a later test.
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
            // Fails when the handler returned without any dialog being found.
            Assert.NotNull(seen);
        }

        [Fact]
        public void RunFromTheWindowExportsTheOpenFile()
        {
            var dir = SheetDir();
            using (var frm = NewMain()) {
                frm.GetType().GetMethod("SetPath", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { File837 });
                Field<RadioButton>(frm, "optExcel").Checked = true;
                Call(frm, "BtnRun_Click");
                // Join waits for the export on the worker thread; _worker may already be null,
                // hence the ?. operator.
                Field<System.Threading.Thread>(frm, "_worker")?.Join();
                // Lets the window process what the run left queued before the counter is read.
                Application.DoEvents();
                Assert.Equal("1", Field<TextBox>(frm, "txtCounter").Text);
                Assert.True(Field<RadioButton>(frm, "optProfessional").Checked);
                Assert.Contains("CLAIM001", File.ReadAllText(Directory.GetFiles(dir).Single()));
            }
        }

        [Fact]
        public void InfoBarAndSettingsDialogs()
        {
            using (var frm = NewMain()) {
                // Compared with the starting state, so the test holds whichever way the setting
                // began; the new state must also be saved as InfoBar.
                var shown = Field<Panel>(frm, "panelInfo").Visible;
                Call(frm, "InfoBarToolStripMenuItem_Click");
                Assert.Equal(!shown, Field<Panel>(frm, "panelInfo").Visible);
                Assert.Equal((!shown).ToString(), Reg.RegistryValue("InfoBar"));

                // ReceiverName is a direct child of the fields dialog; OK is expected to store it
                // in the registry.
                WithDialog(frm, "DelimitersSetupToolStripMenuItem_Click", d => {
                    d.Controls.Find("ReceiverName", false)[0].Text = "RECEIVER";
                    ((FrmFields)d).DialogResult = DialogResult.OK;
                });
                Assert.Equal("RECEIVER", Reg.RegistryValue("ReceiverName"));

                WithDialog(frm, "ControlFeaturesToolStripMenuItem_Click", d => Assert.IsType<FrmProgramLicense>(d));
                WithDialog(frm, "OptionsToolStripMenuItem_Click", d => Assert.IsType<FrmSetup>(d));
                // The box is saved with btnSave, and opening the dialog again must show it still
                // checked, so the value was kept.
                WithDialog(frm, "SpecificOptionsToolStripMenuItem_Click", d => {
                    ((CheckBox)d.Controls.Find("chkAdjust24D", true)[0]).Checked = true;
                    ((Button)d.Controls.Find("btnSave", true)[0]).PerformClick();
                });
                WithDialog(frm, "SpecificOptionsToolStripMenuItem_Click", d => Assert.True(((CheckBox)d.Controls.Find("chkAdjust24D", true)[0]).Checked));
            }
        }
    }
}
