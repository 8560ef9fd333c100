/*
 * Drives the main window's output and file jobs by calling its private click handlers through
 * reflection, using Field, Call, WithDialog, NewMain and the shared paths from StartTests.
 * BtnRun_Click starts a job on the window's _worker thread. RunWith polls that job's preview from
 * the test thread, reads it and hands it over through Invoke, presses Next Claim, and keeps
 * pumping until _worker is null. PumpUntil puts a time limit on the waits, with a timer that
 * closes modal boxes stuck on this thread, and Logged cuts the shared log down to what one job
 * wrote. Registry settings the dialogs change are snapshotted for each test instance and written
 * back in Dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities;
using MySqlConnector;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;
using static HIPAAClaimMaster.StartTests.StartTests;

namespace HIPAAClaimMaster.StartTests
{
    /// <summary>
    /// The window's output and file jobs through Frm837Main's handlers under Xvfb, printing to the
    /// CUPS printer "PDF" (scripts/start-printer.sh). A run goes on the window's worker thread; its
    /// preview is reached through the job, never through Application.OpenForms, which that thread
    /// changes. Every wait has a time limit, and a job still running after a failure is stopped.
    /// </summary>
    public class OutputWindowTests : IDisposable
    {
        /// <summary>The settings the tests' dialogs write, put back after each test.</summary>
        private static readonly string[] Keys = { "ImageOutfileDir", "ImageFormat", "MultiImageFile", "ImageID", "AddTimeStampToFileName", "ImageFolder",
            "ImageIndex", "Mode", "CreateImageInfoFile", "ImageInfoDir", "WriteImageInfoRecord", "ImageIndexType", "ImageIndexDSN", "ImageIndexDatabase",
            "ImageIndexUsername", "ImageIndexPassword", "ImageIndexPort", "ImageIndexTable", "PrinterName" };
        /// <summary>
        /// Read when xUnit builds the class for a test, so each test starts from the values held
        /// before it ran and Dispose returns to them; a key that was unset comes back as whatever
        /// Reg returned for it, null included.
        /// </summary>
        private readonly object[] _saved = Keys.Select(k => Reg[k]).ToArray();

        public void Dispose()
        {
            // Keys and _saved share one order, because _saved was built from Keys, so position i
            // pairs a key with its saved value.
            for (var i = 0; i < Keys.Length; i++)
                Reg[Keys[i]] = _saved[i];
        }

        /// <summary>
        /// SetPath is private on Frm837Main, so it is reached by reflection; if it is renamed,
        /// GetMethod returns null and Invoke throws NullReferenceException.
        /// </summary>
        private static void SetPath(Frm837Main frm, string path) =>
            frm.GetType().GetMethod("SetPath", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { path });

        /// <summary>
        /// Pumps messages until done() or the time is up. A modal box on this thread (which would
        /// hold the pump) is closed when the time is up, so the wait fails instead of hanging.
        /// </summary>
        private static void PumpUntil(Func<bool> done, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            // The timer ticks on this thread's message loop, so it still fires while a modal box
            // runs its own loop inside DoEvents; with seconds = 60 the first tick comes after 60
            // 000 ms, the same moment the Assert below starts failing.
            using (var timer = new System.Windows.Forms.Timer { Interval = seconds * 1000 }) {
                timer.Tick += (s, e) => {
                    try {
                        // Only modal forms created on this thread (InvokeRequired false) are
                        // closed, and a preview that lives on the worker thread is left alone. An
                        // InvalidOperationException raised while listing or closing is swallowed,
                        // so the tick does not throw into the loop that is running it.
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList())
                            box.Close();
                    } catch (InvalidOperationException) {
                    }
                };
                timer.Start();
                while (!done()) {
                    // Checked before each pump, so once the time is up the wait ends with an
                    // assertion failure instead of looping on.
                    Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                    Application.DoEvents();
                    // The 20 ms sleep keeps the poll from spinning; done() is asked at most about
                    // fifty times a second, less the time DoEvents takes.
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Runs the open file with an output mode; each preview shown is handed to seen on its own
        /// thread, then left with Next Claim (TsbNext_Click). Returns the previews' page labels.
        /// </summary>
        private static string RunWith(Frm837Main frm, string mode, Action<FrmPrintPreview> seen = null)
        {
            // The radio button's field name picks the output mode of the run, such as "optScreen",
            // "optPrinter" or "optFile".
            Field<RadioButton>(frm, mode).Checked = true;
            Call(frm, "BtnRun_Click");
            // The run's preview is reached through this Commands837 object's FrmPrintPreview, not
            // through the forms list the worker thread changes.
            var cmd = Field<Commands837>(frm, "_cmd");
            var pages = "";
            try {
                PumpUntil(() => {
                    var preview = cmd.FrmPrintPreview;
                    // The preview belongs to the worker thread, so its label is read through
                    // Invoke; a preview that is missing, hidden or has no handle yet counts as
                    // nothing shown, an empty label.
                    var label = preview != null && preview.Visible && preview.IsHandleCreated
                        ? (string)preview.Invoke(new Func<string>(() => Field<ToolStripLabel>(preview, "tslPages").Text)) : "";
                    if (label != "") {
                        // Each label is followed by ';', so two one-page claims give "1 / 1;1 /
                        // 1;" and a run that shows no preview gives "".
                        pages += label + ";";
                        if (seen != null)
                            preview.Invoke(new Action(() => seen(preview)));
                        // The shown document is kept for the short wait after Next Claim; without
                        // that wait the outer poll could read the same preview again and count one
                        // claim twice.
                        var shown = preview.Document;
                        Call(frm, "TsbNext_Click");
                        // The next claim may show in the same preview before it is seen hidden.
                        PumpUntil(() => !preview.Visible || preview.Document != shown, 10);
                    }
                    // The run is over when the window clears _worker; until then the poll goes on,
                    // up to PumpUntil's 60 seconds.
                    return Field<Thread>(frm, "_worker") == null;
                });
            } finally {
                // Runs on success and on failure; if a timeout or a failed assert left the worker
                // running, Stop ends the job so it does not keep running into later tests.
                if (Field<Thread>(frm, "_worker") != null)
                    cmd.Stop();
            }
            return pages;
        }

        /// <summary>Opens a modal preview through handler and returns its page label.</summary>
        private static string PreviewPages(Frm837Main frm, string handler)
        {
            // Stays null if WithDialog never runs the action, and WithDialog then fails its own
            // NotNull check before this value is returned.
            string pages = null;
            WithDialog(frm, handler, d => {
                // The label is filled in after the dialog opens, so the action waits up to 10
                // seconds for it inside the dialog's own loop.
                PumpUntil(() => Field<ToolStripLabel>(d, "tslPages").Text != "", 10);
                pages = Field<ToolStripLabel>(d, "tslPages").Text;
            });
            return pages;
        }

        /// <summary>
        /// Depth-first over the control tree: each child is tested, and a child that is not a
        /// matching T is searched in turn. The first hit in Controls order wins, and null comes
        /// back when nothing matches.
        /// </summary>
        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control =>
            parent.Controls.Cast<Control>().Select(c => c is T t && match(t) ? t : Find(c, match)).FirstOrDefault(c => c != null);

        private static void Accept(Form dialog, params string[] values)
        {
            foreach (var pair in values.Select(v => v.Split(new[] { '=' }, 2)))
                dialog.Controls.Find(pair[0], false)[0].Text = pair[1];
            // Setting DialogResult on a modal form ends its modal loop with OK, so ShowDialog
            // returns OK to the handler without any of the dialog's buttons being clicked.
            dialog.DialogResult = DialogResult.OK;
        }

        private static string Logged(Action job)
        {
            // The log's length in characters before the job; a missing log counts as 0. The text
            // after that point is what the job appended, and the file must exist once the job is
            // done or ReadAllText throws.
            var before = File.Exists(Log.LogFileName) ? File.ReadAllText(Log.LogFileName).Length : 0;
            job();
            return File.ReadAllText(Log.LogFileName).Substring(before);
        }

        [Fact]
        public void OpenAFileAFolderAndTheSample()
        {
            using (var frm = NewMain()) {
                WithDialog(frm, "OpenToolStripMenuItem_Click", d => {
                    // In Mono's open-file dialog the combo box with empty text is taken as the
                    // file-name box; after Open the window holds the file in _path and counts one
                    // file.
                    Find<ComboBox>(d, c => c.Text == "").Text = File837;
                    Find<Button>(d, b => b.Text == "Open").PerformClick();
                });
                Assert.Equal(File837, Field<string>(frm, "_path"));
                Assert.Equal("1", Field<TextBox>(frm, "txtFileCount").Text);

                // The folder dialog, accepted as it opens, is expected to choose Dir, the folder
                // of the file just opened, and the file count then matches the number of files in
                // Dir.
                WithDialog(frm, "OpenDirectoryToolStripMenuItem_Click", d => Find<Button>(d, b => b.Text == "OK").PerformClick());
                Assert.Equal(Dir, Field<string>(frm, "_path"));
                Assert.Equal(Directory.GetFiles(Dir).Length.ToString(), Field<TextBox>(frm, "txtFileCount").Text);

                // The path check uses Application.StartupPath, while the content check below reads
                // the sample from the folder of the Program assembly.
                Call(frm, "OpenSampleFileToolStripMenuItem_Click");
                Assert.Equal(Path.Combine(Application.StartupPath, "Samples", "Sample837P.txt"), Field<string>(frm, "_path"));
                Assert.Contains("CLM*CLAIM001", File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Samples", "Sample837P.txt")));
            }
        }

        /// <summary>
        /// The claim's data (black; the form is red) reach the lower half of the page, where box
        /// 24's service lines and box 33 stand.
        /// </summary>
        private static bool DataInLowerHalf(Bitmap page)
        {
            // Starts at the middle row and samples every second pixel in both directions; on a
            // 1000×1000 page that is rows 500 to 998 and at most 125 000 GetPixel calls.
            for (var y = page.Height / 2; y < page.Height; y += 2)
                for (var x = 0; x < page.Width; x += 2) {
                    var c = page.GetPixel(x, y);
                    // A pixel counts as data only when R, G and B are all below 80, so red form
                    // lines, whose R is high, are not counted; the first dark pixel ends the scan.
                    if (c.R < 80 && c.G < 80 && c.B < 80)
                        return true;
                }
            return false;
        }

        private static byte[] Png(Bitmap page)
        {
            using (var stream = new MemoryStream()) {
                // Encoding to PNG turns a page into bytes, and Assert.NotEqual on two byte arrays
                // compares them element by element, so two pages with the same pixels compare
                // equal.
                page.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void ScreenOutputNextClaimAndDocumentInfo()
        {
            using (var frm = NewMain()) {
                // Two claims, each shown in turn.
                var two = Path.Combine(NewDir("two"), "two.837");
                // The sample's SE segment reads SE*26*; the inserted CLM, HI, LX, SV1 and DTP
                // segments come before it, so its count becomes 31 and the file holds a second
                // claim, CLAIM002.
                File.WriteAllText(two, File.ReadAllText(File837).Replace("SE*26*", "CLM*CLAIM002*75***11:B:1*Y*A*Y*Y~HI*ABK:R0602~LX*1~SV1*HC:99214*75*UN*1***1~DTP*472*D8*20231218~SE*31*"));
                SetPath(frm, two);
                // Filled on the preview's thread by the seen callback; new Bitmap makes a copy of
                // the preview image, so a later claim shown in the same preview cannot change an
                // earlier page.
                var pages = new System.Collections.Generic.List<Bitmap>();
                // The page as the preview shows it (Mono's PrintPreviewControl keeps it in page_infos).
                Assert.Equal("1 / 1;1 / 1;", RunWith(frm, "optScreen", p => pages.Add(new Bitmap(((PreviewPageInfo[])typeof(PrintPreviewControl)
                    .GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<PrintPreviewControl>(p, "cntrlPrintPreview")))[0].Image))));
                // The first claim's page must have dark data below the middle, and the two claims'
                // pages must differ, so a blank page or a repeated page fails.
                Assert.True(DataInLowerHalf(pages[0]));
                Assert.NotEqual(Png(pages[0]), Png(pages[1]));
                // After two claims the counter is expected to read 2, with the professional claim
                // type selected.
                Assert.Equal("2", Field<TextBox>(frm, "txtCounter").Text);
                Assert.True(Field<RadioButton>(frm, "optProfessional").Checked);
                // Document Info is expected to open a modal one-page preview.
                Assert.Equal("1 / 1", PreviewPages(frm, "DocumentInfoToolStripMenuItem_Click"));
            }
        }

        [Fact]
        public void DefinedSearchShowsOnlyTheClaimsFound()
        {
            using (var frm = NewMain()) {
                SetPath(frm, File837);
                WithDialog(frm, "DefineSearchToolStripMenuItem_Click", d => {
                    // The first text box of the search dialog, in control order, takes the
                    // condition; "ClaimNo=NOSUCH" matches no claim, so no preview opens and
                    // RunWith returns "".
                    Find<TextBox>(d, t => true).Text = "ClaimNo=NOSUCH";
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal("", RunWith(frm, "optScreen"));
                WithDialog(frm, "DefineSearchToolStripMenuItem_Click", d => {
                    Find<TextBox>(d, t => true).Text = "ClaimNo=CLAIM001";
                    d.DialogResult = DialogResult.OK;
                });
                // With CLAIM001, the sample's claim, the search lets exactly one one-page preview
                // through.
                Assert.Equal("1 / 1;", RunWith(frm, "optScreen"));
            }
        }

        /// <summary>
        /// Flattens PDF content to its string literals. A CString gives its value, an operator
        /// gives the text of its operands, a sequence joins its items' text, and anything else
        /// gives "". A show-text operator whose operand is the string 99213 therefore yields text
        /// containing 99213.
        /// </summary>
        private static string Text(CObject content) => content is CString s ? s.Value
            : content is COperator op ? Text(op.Operands) : content is CSequence seq ? string.Concat(seq.OfType<CObject>().Select(Text)) : "";

        private static int CompletedPrintJobs()
        {
            // Asks CUPS for the completed jobs of the "PDF" queue; each job line starts with the
            // queue name and a dash, as in "PDF-7", and those lines are what is counted.
            using (var lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W completed -o PDF") { RedirectStandardOutput = true, UseShellExecute = false })) {
                var jobs = lpstat.StandardOutput.ReadToEnd().Split('\n').Count(l => l.StartsWith("PDF-"));
                // Output is read to the end before WaitForExit, so a full pipe cannot block lpstat
                // while the test waits for it to exit.
                lpstat.WaitForExit();
                return jobs;
            }
        }

        [Fact]
        public void SelectPrinterAndPrinterOutput()
        {
            using (var frm = NewMain()) {
                WithDialog(frm, "SelectPrinterToolStripMenuItem_Click", d => {
                    // The printer dialog's single combo box is expected to show PDF already; OK
                    // then stores it as PrinterName.
                    Assert.Equal("PDF", Find<ComboBox>(d, c => true).Text);
                    Find<Button>(d, b => b.Text == "OK").PerformClick();
                });
                Assert.Equal("PDF", Reg.RegistryValue("PrinterName"));

                // Counted before the run, so the wait below ends once CUPS reports at least one
                // more completed job.
                var jobs = CompletedPrintJobs();
                SetPath(frm, File837);
                Assert.Contains("1 claim was printed.", Logged(() => RunWith(frm, "optPrinter")));
                PumpUntil(() => CompletedPrintJobs() > jobs);
                // The service line of box 24 (low on the form) is on the printed page cups-pdf wrote.
                var printed = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF")).GetFiles("*.pdf").OrderBy(f => f.LastWriteTime).Last();
                // The newest PDF by write time in the user's PDF folder is taken as this run's
                // output; its first page's content is opened in Import mode and flattened by Text.
                using (var pdf = PdfReader.Open(printed.FullName, PdfDocumentOpenMode.Import))
                    Assert.Contains("99213", Text(ContentReader.ReadContent(pdf.Pages[0])));
            }
        }

        /// <summary>Image files need the image licence, which the licence server refuses.</summary>
        [Fact]
        public void ImageFileOptionsAndFileOutputStopUnlicensed()
        {
            using (var frm = NewMain()) {
                var dir = NewDir("images");
                SetPath(frm, File837);
                // Runs once per format: the options dialog stores both TIFF and PDF, and the
                // licence check refuses the run each time.
                foreach (var format in new[] { "TIFF", "PDF" }) {
                    WithDialog(frm, "ImageFileOptionsToolStripMenuItem_Click", d => Accept(d, "ImageOutfileDir=" + dir, "ImageFormat=" + format, "MultiImageFile=False"));
                    Assert.Equal(format, Reg.RegistryValue("ImageFormat"));
                    Assert.Contains("License for image creation is not valid!", Logged(() => RunWith(frm, "optFile")));
                }
                // Neither refused run leaves a file in the fresh folder.
                Assert.Empty(Directory.GetFiles(dir));
            }
        }

        [Fact]
        public void ImageViewerOpensTheImageFolder()
        {
            // Set before the window opens; the viewer's open dialog is expected to show the folder
            // by its name, "viewer", and to offer the image filter.
            Reg["ImageOutfileDir"] = NewDir("viewer");
            using (var frm = NewMain())
                WithDialog(frm, "ImageViewerToolStripMenuItem_Click", d => {
                    Assert.NotNull(Find<ComboBox>(d, c => c.Text == "viewer"));
                    Assert.NotNull(Find<ComboBox>(d, c => c.Text.StartsWith("Images (*.tif;*.tiff;*.pdf)")));
                });
        }

        [Fact]
        public void ImageIndexOptionsCreateTheIndexTable()
        {
            // Row 1 holds ClaimNo; row 2 holds ImageFile with "FileName VARCHAR(100)" in column 2.
            // The created table is expected to have ID, ClaimNo and FileName, in that order.
            var index = new DynamicArray();
            index.Value(1, 1).StringValue = "ClaimNo";
            index.Value(2, 1).StringValue = "ImageFile";
            index.Value(2, 2).StringValue = "FileName VARCHAR(100)";
            Reg.SetFieldInArray("ImageIndex", index);
            using (var db = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=hipaa_test;User ID=hipaa;Password=hipaa"))
            using (var frm = NewMain()) {
                db.Open();
                // Dropped first so the create below starts with no such table, and dropped again
                // at the end so a later run does not find it.
                new MySqlCommand("DROP TABLE IF EXISTS hcm_image_index", db).ExecuteNonQuery();
                WithDialog(frm, "ImageIndexFileToolStripMenuItem1_Click", d => Accept(d, "ImageIndexType=MySQL", "ImageIndexDSN=127.0.0.1", "ImageIndexPort=3306",
                    "ImageIndexDatabase=hipaa_test", "ImageIndexUsername=hipaa", "ImageIndexPassword=hipaa", "ImageIndexTable=hcm_image_index",
                    "CreateImageInfoFile=False", "WriteImageInfoRecord=False"));
                Assert.Equal("hcm_image_index", Reg.RegistryValue("ImageIndexTable"));
                // The empty action lets WithDialog close whatever window the create handler opens,
                // but a window still has to appear or WithDialog fails.
                WithDialog(frm, "CreateImageIndexTableToolStripMenuItem1_Click", box => { });
                using (var reader = new MySqlCommand("SELECT * FROM hcm_image_index", db).ExecuteReader())
                    Assert.Equal(new[] { "ID", "ClaimNo", "FileName" }, Enumerable.Range(0, reader.FieldCount).Select(reader.GetName));
                new MySqlCommand("DROP TABLE hcm_image_index", db).ExecuteNonQuery();
            }
        }

        [Fact]
        public void EdiEditorShowsTheOpenFile()
        {
            using (var frm = NewMain()) {
                SetPath(frm, File837);
                // The editor's multiline text box is expected to hold the open file's text.
                WithDialog(frm, "EDIEditorToolStripMenuItem_Click", d => Assert.Contains("CLM*CLAIM001", Find<TextBox>(d, t => t.Multiline).Text));
            }
        }

        [Fact]
        public void BlankFormsOfEveryType()
        {
            // Eleven handlers, each expected to open a modal preview of a one-page blank form.
            using (var frm = NewMain())
                foreach (var handler in new[] { "HCFA1500ToolStripMenuItem_Click", "CMS1500NFIToolStripMenuItem_Click", "MenuItemCMS1500_0212_Click",
                             "UB92ToolStripMenuItem_Click", "UB04NPIToolStripMenuItem_Click", "ADA2000ToolStripMenuItem_Click", "ADA2004ToolStripMenuItem_Click",
                             "ADA2006NPIToolStripMenuItem_Click", "ADA2012ToolStripMenuItem_Click", "aDA2019ToolStripMenuItem_Click", "aDA2024ToolStripMenuItem_Click" })
                    Assert.Equal("1 / 1", PreviewPages(frm, handler));
        }
    }
}
