/*
 * Runs every form on one long-lived STA thread that takes queued work from uiWork. WithForm queues
 * a body there, builds the form from fresh resource streams, blocks the test thread until the body
 * ends, then rethrows any failure from it. Inside a body, Get reads private controls by
 * reflection, Click invokes private handlers, WaitFor pumps messages until a condition holds, and
 * WhenOpened acts on a dialog from a timer that keeps ticking inside the dialog's own message
 * loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CALMEZO.UI;
using Microsoft.Win32;
using SolneVio;
using SolneVio.Services;
using Xunit;

namespace CALMEZOUI.Tests
{
    /// <summary>
    /// Each test opens the importer for the ClaimMaster layout (under Xvfb) and drives it through its
    /// menu handlers, with the settings streams taken from SolneVio's files.
    /// </summary>
    public class ImportExcelFormTests
    {
        /// <summary>
        /// Resources are looked up in the assembly that holds SQLToStructure, under the
        /// SolneVio.Resources.CM prefix, so "Samples.CleanSample.xlsx" reads
        /// "SolneVio.Resources.CM.Samples.CleanSample.xlsx". A missing name gives a null stream
        /// rather than an exception.
        /// </summary>
        static Stream Resource(string name) =>
            typeof(SQLToStructure).Assembly.GetManifestResourceStream("SolneVio.Resources.CM." + name);

        // Mono's WinForms posts to the thread that first made a form, so every test uses one UI thread.
        static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

        /// <summary>
        /// The static constructor runs once per test run, so every test shares this single thread
        /// and its forms never cross threads.
        /// </summary>
        static ImportExcelFormTests()
        {
            var thread = new Thread(() =>
            {
                // With this context, continuations the form posts come back to this thread, the
                // one that owns its controls.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // GetConsumingEnumerable blocks between items and never ends, because uiWork is
                // never completed; IsBackground lets the process exit regardless.
                foreach (var work in uiWork.GetConsumingEnumerable()) work();
            }) { IsBackground = true };
            // WinForms needs a single-threaded apartment for dialogs and the clipboard, and the
            // state must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        static void WithForm(Action<ImportExcelForm> body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        // The streams are opened again on each call, so no test sees a stream that
                        // an earlier form already read to its end.
                        var settings = new ImportExcelSettings(Resource("Samples.CleanSample.xlsx"), Resource("Samples.ErrorSample.csv"),
                            Resource("Documentation.ImportDocumentation.xlsx"),
                            new Dictionary<string, Stream> { { "EdiClaim", Resource("AllowedValues.EdiClaim.csv") }, { "EdiClaimDetail", Resource("AllowedValues.EdiClaimDetail.csv") } },
                            null, new Dictionary<string, Stream> { { "Relations", Resource("docs.Relations.csv") } },
                            Resource("Templates.Template.xlsx"), Resource("Templates.Template.csv"));
                        var dbinfo = new DatabaseInfo(DbEngine.MYSQL, null, null, null, null, false, null);
                        using (var form = new ImportExcelForm(SQLToStructure.GetStructure(SQLToStructure.ApplicationTableStructure.CM), dbinfo, settings))
                        {
                            form.Show();
                            body(form);
                        }
                    }
                    catch (Exception e) { failure = e; }
                    finally { done.Set(); }
                });
                // The test thread waits here while the UI thread runs the body; done is set in
                // finally, so a failing body releases the wait too.
                done.Wait();
            }
            // Rethrowing on the test thread is what makes xUnit report the failure; the original
            // exception, with its stack, is kept as the inner one.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Runs on the UI thread itself, so it must pump messages; otherwise work the form posted
        /// to this thread could never run and the condition could never change.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                // After 30 seconds without the condition the test fails with TimeoutException
                // rather than hanging.
                if (clock.Elapsed > TimeSpan.FromSeconds(30)) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs the action once on the first open form that matches, from inside its modal loop.</summary>
        static void WhenOpened(Func<Form, bool> match, Action<Form> action)
        {
            // A WinForms timer ticks on the UI thread even while a modal dialog runs its own loop,
            // so the action can answer a dialog that blocks the handler which opened it. It stops
            // at the first match, so the action runs once.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (dialog == null) return;
                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// GetField gives null for a name that does not exist, so a renamed field shows up as a
        /// NullReferenceException here.
        /// </summary>
        static T Get<T>(ImportExcelForm form, string field) =>
            (T)typeof(ImportExcelForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// The handler gets a null sender and EventArgs.Empty; an exception thrown inside it
        /// arrives wrapped in TargetInvocationException, so the message WithForm rethrows is the
        /// wrapper's, and the real cause is in the inner exceptions.
        /// </summary>
        static void Click(ImportExcelForm form, string handler) =>
            typeof(ImportExcelForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        [Fact]
        public void Opening_ShowsSchemaAndRelationsOfTheFirstTable()
        {
            WithForm(form =>
            {
                var schema = Get<DataGridView>(form, "schemaDgv");
                // The placeholder row for new entries is left out of the count when the grid shows
                // one; 12 rows with AllowUserToAddRows mean 11 schema columns.
                Assert.Equal(11, schema.Rows.Count - (schema.AllowUserToAddRows ? 1 : 0));
                Assert.Equal("Required!", schema.Rows[1].Cells["Nullable"].Value);
                Assert.Equal("CH, RP", schema.Rows[2].Cells["AllowedValues"].Value);
                Assert.Equal("ClaimID", Get<DataGridView>(form, "RelationsDgv").Rows[0].Cells["FK"].Value);
            });
        }

        [Fact]
        public void SampleWithErrors_ShowsTabsAndErrors()
        {
            WithForm(form =>
            {
                var errors = Get<DataGridView>(form, "ErrorsDgv");
                Click(form, "sampleFileWithErrorsToolStripMenuItem_Click");
                // Columns appearing in the errors grid is what marks the end of the load; only
                // then are its rows and the tabs asserted.
                WaitFor(() => errors.Columns.Count > 0);

                // IsNewRow leaves out the placeholder row, so exactly ten error rows are expected.
                Assert.Equal(10, errors.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                Assert.False(Get<ToolStripMenuItem>(form, "exportDataToolStripMenuItem").Enabled);
                var tabs = Get<TabControl>(form, "TablesTabControl");
                Assert.Equal(new[] { "EdiClaim", "EdiClaimDetail" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                tabs.SelectedIndex = 1;
                // Lets the selection-change messages run before the second tab's schema is read.
                Application.DoEvents();
                Assert.Equal("ClaimID", Get<DataGridView>(form, "schemaDgv").Rows[1].Cells["Name"].Value);
                // Parent.Parent of the one shared excelDgv must be the second tab page, so the
                // grid has moved into the tab that is shown.
                Assert.Same(tabs.TabPages[1], Get<DataGridView>(form, "excelDgv").Parent.Parent);
            });
        }

        [Fact]
        public void LoadingAgain_AfterTheSecondTabWasShown_KeepsTheGrids()
        {
            WithForm(form =>
            {
                var errors = Get<DataGridView>(form, "ErrorsDgv");
                var tabs = Get<TabControl>(form, "TablesTabControl");
                Click(form, "sampleFileWithErrorsToolStripMenuItem_Click");
                WaitFor(() => errors.Columns.Count > 0);
                tabs.SelectedIndex = 1;
                Application.DoEvents();

                // The second load starts while tab 1 is selected, which is the case the test
                // checks: the tabs are rebuilt and the grid still sits in the selected tab.
                Click(form, "sampleFileWithErrorsToolStripMenuItem_Click");
                WaitFor(() => errors.Columns.Count > 0);

                Assert.Equal(new[] { "EdiClaim", "EdiClaimDetail" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Same(tabs.SelectedTab, Get<DataGridView>(form, "excelDgv").Parent.Parent);
            });
        }

        [Fact]
        public void CleanSample_PassesAndEnablesImport()
        {
            WithForm(form =>
            {
                string question = null;
                // Any visible form other than the importer counts as the dialog; its caption is
                // captured and No closes it, so the run goes on without the import that a Yes
                // could start.
                WhenOpened(f => f != form && f.Visible, dialog => { question = dialog.Text; dialog.DialogResult = DialogResult.No; });
                Click(form, "sampleFileToolStripMenuItem_Click");
                // The export item becomes enabled only after the validation that raised the
                // dialog, so waiting for it also waits for the dialog.
                WaitFor(() => Get<ToolStripMenuItem>(form, "exportDataToolStripMenuItem").Enabled);

                Assert.Equal("Validation Passed", question);
                Assert.Equal(0, Get<DataGridView>(form, "ErrorsDgv").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            });
        }

        [Fact]
        public void ImportToDatabase_OffersTheOdbcDataSources()
        {
            // A source as ODBC registers it: its key, and its name in the "ODBC Data Sources" key beside it.
            using (Registry.CurrentUser.CreateSubKey(@"Software\ODBC\ODBC.INI\hipaatest")) { }
            // A user data source is registered under its own key and listed by name in "ODBC Data
            // Sources"; both are written before the form opens.
            using (var list = Registry.CurrentUser.CreateSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources")) list.SetValue("hipaatest", "MariaDB Unicode");
            try
            {
                WithForm(form =>
                {
                    Click(form, "exportDataToolStripMenuItem_Click");
                    var picker = Get<ComboBox>(form, "dataSourceComboBox");
                    Assert.True(Get<GroupBox>(form, "dataSourceGroupBox").Visible);
                    // Only names containing "hipaatest" or "data sources" are compared, so other
                    // sources on the machine are ignored, yet the list key's own name must not
                    // show up as a source.
                    Assert.Equal(new[] { "hipaatest" }, picker.Items.Cast<string>().Where(n => n.Contains("hipaatest") || n.Contains("data sources")));

                    Click(form, "Cancel_Click");
                    Assert.False(Get<GroupBox>(form, "dataSourceGroupBox").Visible);
                });
            }
            finally
            {
                // Runs even when the test fails, so the two keys written above do not remain after
                // the test.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ODBC\ODBC.INI\hipaatest");
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ODBC\ODBC.INI\ODBC Data Sources");
            }
        }

        [Fact]
        public void HelpAllowedValues_ShowsOneTabPerTable()
        {
            WithForm(form =>
            {
                string[] tabs = null;
                int rows = 0;
                // The asserts read tabs and rows right after Click, so they rely on the viewer's
                // loop having run this action, and closed it, before the handler returns.
                WhenOpened(f => f is GridViewer, viewer =>
                {
                    var tabControl = viewer.Controls.OfType<TabControl>().Single();
                    tabs = tabControl.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    rows = tabControl.TabPages[0].Controls.OfType<DataGridView>().Single().Rows.Count;
                    viewer.Close();
                });
                Click(form, "allowedValuesToolStripMenuItem_Click");

                Assert.Equal(new[] { "EdiClaim", "EdiClaimDetail" }, tabs);
                Assert.Equal(2, rows);
            });
        }
    }
}
