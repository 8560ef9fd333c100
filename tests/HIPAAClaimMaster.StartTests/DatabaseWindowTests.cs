/*
 * Drives the claim-entry and database menu items of the main window against a local MariaDB
 * database, handling the modal windows they open along the way. The constructor creates a fresh
 * database with claim and code tables, copies ClaimEntry.xml into place, and points the registry
 * settings at them through Set. Set remembers each setting's first value so that Dispose can write
 * it back before dropping the database. Modal runs a call while a timer acts on each modal window
 * that appears: it passes the window to the next step the test gave, answers message boxes, and
 * records each window's caption and text for the test to compare. The helpers Sql, Count, Get and
 * Click carry out the queries and control lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAClaimEntry;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities;
using MySqlConnector;
using Xunit;
using static HIPAAClaimMaster.StartTests.StartTests;

namespace HIPAAClaimMaster.StartTests
{
    /// <summary>
    /// The claim-entry and Data Base jobs of Frm837Main under Xvfb. The production database is
    /// MariaDB as server type "MySQL", in this class's own database (dropped after each test);
    /// the settings a test changes are put back.
    /// </summary>
    public class DatabaseWindowTests : IDisposable
    {
        /// <summary>
        /// This database is created and dropped by every test, so the tests only work one at a
        /// time, as the assembly setting requires.
        /// </summary>
        private const string Db = "hcm_window_db";
        private readonly Dictionary<string, object> _saved = new Dictionary<string, object>();

        public DatabaseWindowTests()
        {
            // Passing an empty database name connects without selecting one, since the database
            // may not exist yet.
            Sql("DROP DATABASE IF EXISTS " + Db + "; CREATE DATABASE " + Db, "");
            Sql("CREATE TABLE claims (ID INT AUTO_INCREMENT PRIMARY KEY, ClaimNo VARCHAR(40), Filename VARCHAR(100), PatientLast VARCHAR(60), ClaimType VARCHAR(2), ClaimAction VARCHAR(5));"
                + "CREATE TABLE claim_lines (ID INT AUTO_INCREMENT PRIMARY KEY, ClaimID INT, ProcedureCode VARCHAR(20));"
                + "CREATE TABLE ZIPCodes (ZipCode VARCHAR(10), State VARCHAR(2), City VARCHAR(60));" // the code tables claim entry looks up
                + "CREATE TABLE RevenueCodes (CODE VARCHAR(10), DESCRIPTION VARCHAR(255))");
            // Each setting is changed through Set so that its earlier value is saved. The three
            // code-table keys are cleared with null.
            foreach (var (key, value) in new[] { ("Type", "MySQL"), ("DSN", "127.0.0.1"), ("Port", "3306"), ("Database", Db), ("Username", "hipaa"),
                         ("Password", "hipaa"), ("PasswordEncrypted", "False"), ("DirectConnection", "True"), ("ClaimHeader", "claims"), ("ClaimDetail", "claim_lines"),
                         ("ClaimFields", Fields("ClaimData\\ClaimNo", "FileData\\Filename", "Patient\\PatientLast", "ClaimData\\ClaimType")), // the tree's groups
                         ("ClaimDetailFields", Fields("Service Information\\ClaimID", "Service Information\\ProcedureCode")), ("CodeTable", null), ("CodeField", null), ("CodeDescription", null) })
                Set(key, value);
            // Claim entry's code file, where an installed program keeps it (ProgramData).
            var config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "HIPAASuite", Application.ProductName, "Configuration");
            Directory.CreateDirectory(config);
            // The copy overwrites any ClaimEntry.xml left by an earlier test.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Configuration", "ClaimEntry.xml"), Path.Combine(config, "ClaimEntry.xml"), true);
        }

        public void Dispose()
        {
            // Restores only the keys that Set touched, each to the value it had before the first
            // change.
            foreach (var saved in _saved)
                Reg[saved.Key] = saved.Value;
            Sql("DROP DATABASE IF EXISTS " + Db, "");
        }

        private void Set(string key, object value)
        {
            // Only the first change of a key records the old value, so a key set twice still goes
            // back to its original.
            if (!_saved.ContainsKey(key))
                _saved[key] = Reg[key];
            Reg[key] = value;
        }

        /// <summary>
        /// Puts the entries in fields numbered from 1. For example, Fields("A", "B") puts A in
        /// field 1 and B in field 2, then returns the whole array as one string.
        /// </summary>
        private static string Fields(params string[] fields)
        {
            var list = new DynamicArray();
            for (int i = 0; i < fields.Length; i++)
                list.Value(i + 1, 1).StringValue = fields[i];
            return list.StringValue;
        }

        /// <summary>
        /// Runs the text as one command in a new connection and returns the first column of the
        /// first row, or null when there is no result.
        /// </summary>
        private static object Sql(string sql, string database = Db)
        {
            using (var db = new MySqlConnection("Server=127.0.0.1;Port=3306;User ID=hipaa;Password=hipaa;Database=" + database)) {
                db.Open();
                using (var cmd = new MySqlCommand(sql, db))
                    return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The table text is pasted after FROM, so it can carry a WHERE clause, as in "claim_lines
        /// WHERE ClaimID = 5".
        /// </summary>
        private static long Count(string table) => Convert.ToInt64(Sql("SELECT COUNT(*) FROM " + table));

        /// <summary>
        /// Runs the call while the modal windows it opens are handled: each new window is given to
        /// the next step and then closed, message boxes are answered Yes; returns their captions and
        /// texts. After a minute everything still open is cancelled, so nothing hangs.
        /// </summary>
        private static List<string> Modal(Action call, params Action<Form>[] steps)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            var next = 0;
            Exception failure = null;
            var watch = Stopwatch.StartNew();
            using (var timer = new Timer { Interval = 100 }) {
                timer.Tick += (s, e) => {
                    // Only the last visible modal window in the open-forms list is handled on each
                    // tick.
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // A window that was already handled is skipped until 60 seconds have passed.
                    // After that it is handled again so it can be closed by force.
                    if (top == null || !handled.Add(top) && watch.Elapsed.TotalSeconds < 60) {
                        return;
                    }
                    // Message boxes are recognised by the type name of their form. Their text
                    // comes from the private field msgbox_text.
                    var box = top.GetType().Name == "MessageBoxForm";
                    seen.Add(top.Text + ": " + (box ? top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top) : ""));
                    // Steps go only to windows that are not message boxes, one step per window in
                    // the order given. After 60 seconds no step is given.
                    var step = !box && next < steps.Length && watch.Elapsed.TotalSeconds < 60 ? steps[next++] : null;
                    // Acted on after the tick, so that the boxes a step opens are answered too.
                    top.BeginInvoke((Action)(() => {
                        try {
                            step?.Invoke(top);
                        } catch (Exception ex) {
                            // Only the first exception is kept, and it is rethrown once the call
                            // returns.
                            failure = failure ?? ex;
                        }
                        // A window the step left open is closed with Yes if it is a message box
                        // and with Cancel otherwise. After the timeout it is closed even if it
                        // already has a result.
                        if (top.DialogResult == DialogResult.None || watch.Elapsed.TotalSeconds >= 60)
                            top.DialogResult = box ? DialogResult.Yes : DialogResult.Cancel;
                    }));
                };
                timer.Start();
                // The call runs on this thread. A modal window it shows runs its own message loop,
                // which keeps the timer ticking.
                call();
                // Runs the posted work that is still waiting before the timer is disposed.
                Application.DoEvents();
            }
            // Throwing here makes a failed assertion inside a step fail the test.
            if (failure != null)
                throw failure;
            return seen;
        }

        /// <summary>
        /// Calls the named handler of the form through Call while its windows are handled.
        /// </summary>
        private static List<string> Modal(Form owner, string handler, params Action<Form>[] steps) => Modal(() => Call(owner, handler), steps);

        private static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static void Click(object owner, string button) => Get<Button>(owner, button).PerformClick();

        /// <summary>
        /// The stored-entities script is read once from the Database folder beside the program.
        /// </summary>
        private static readonly string EntitiesScript = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Database", "StoredEntities.MySQL.sql"));

        /// <summary>The sample professional claim as the parser hands it on.</summary>
        private static DynamicArray SampleClaim()
        {
            // Parses File837 and keeps the claim passed on by the ClaimIsReady event. If the event
            // fires more than once, the last claim wins. If it never fires, the method returns
            // null.
            var hndl = new Handlers837(false) { ShortFileName = "claim.837" };
            DynamicArray claim = null;
            // The claim is rebuilt from its string value, giving the test its own DynamicArray.
            hndl.ClaimIsReady += (s, e) => claim = new DynamicArray(hndl.ItemClaim.StringValue);
            hndl.Parse(File837);
            return claim;
        }

        [Fact]
        public void ClaimEntryStopsAtItsLicenceAndSavesThroughCommands837()
        {
            using (var frm = NewMain()) {
                // None of the three claim types opens claim entry, and each shows just the licence
                // message.
                foreach (var handler in new[] { "ProfessionalClaimToolStripMenuItem_Click", "InstitutionalClaimToolStripMenuItem_Click", "DentalClaimToolStripMenuItem_Click" })
                    Assert.Equal(new[] { "Claim Entry: License for Claim Entry is not valid!" }, Modal(frm, handler));
                Assert.Empty(frm.OwnedForms);

                // Behind the check: the window OpenClaimEntry makes, with the claim the parser read.
                Sql(EntitiesScript);
                FrmClaimEntry entry = null;
                var said = Modal(() => {
                    // Constructing the window directly skips the licence check in the menu
                    // handlers.
                    entry = new FrmClaimEntry(SampleClaim(), DatabaseSettings.GetCommonDatabaseSettings(""), Commands837.PrintClaim, Commands837.SaveClaim, false);
                    entry.Show(frm);
                    Seen(entry);
                    entry.tabControlMain.SelectedIndex = 1;
                    Application.DoEvents();
                    entry.btnSave.PerformClick();
                });
                // The ID comes from the row the save inserted, and both the message and the
                // caption must name it.
                var id = Convert.ToString(Sql("SELECT ID FROM claims WHERE ClaimNo = 'CLAIM001'"));
                Assert.Equal(new[] { "Success!: The claim has been saved with ID " + id }, said);
                Assert.Equal("Edit Professional Claim : " + id, entry.Text);
                Assert.Equal("DOE", Sql("SELECT PatientLast FROM claims WHERE ID = " + id));
                // The sample claim has two service lines, each saved with the header's ID.
                Assert.Equal(2L, Count("claim_lines WHERE ClaimID = " + id));

                // Saved again it updates that record; Save as New adds one.
                Assert.Equal(new[] { ": Claim saved successfully" }, Modal(() => entry.btnSave.PerformClick()));
                // A second Save updates the same row, so there is still only one claim.
                Assert.Equal(1L, Count("claims"));
                Modal(() => entry.btnSaveAsNew.PerformClick());
                Assert.Equal(2L, Count("claims"));
                entry.Close();
            }
        }

        [Fact]
        public void CodeTablesAndClaimEntrySettingsOpenFromTheMenu()
        {
            using (var frm = NewMain()) {
                // Clearing the path makes the code tables locate ClaimEntry.xml again.
                DictionariesUtil.filePath = null; // as started: claim entry not opened yet
                // The place-of-service table of ClaimEntry.xml (its 45 rows).
                Modal(frm, "PlaceOfServiceCodesToolStripMenuItem_Click", d => {
                    Assert.Equal("FrmProviderCodes", d.GetType().Name);
                    var grid = Get<DataGridView>(d, "dataGridView1");
                    Assert.Equal(45, grid.Rows.Count);
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "11" && !string.IsNullOrEmpty(r.Cells[1].Value as string));
                });
                Modal(frm, "ClaimEntrySettingsToolStripMenuItem_Click", d => Assert.Equal("FrmClaimEntrySetup", d.GetType().Name));
            }
        }

        [Fact]
        public void EntityTablesAreCreatedAndStoredEntitiesShown()
        {
            using (var frm = NewMain()) {
                // The handler reads the script beside the program (Application.StartupPath: the runner's folder here) and runs it.
                Assert.Equal(new[] { "Create Tables: Tables are created." }, Modal(() => frm.GetType().GetMethod("RunScript", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { EntitiesScript })));
                // The count of Stored tables in this database must be 3.
                Assert.Equal(3L, Count("information_schema.tables WHERE table_schema = '" + Db + "' AND table_type = 'BASE TABLE' AND table_name LIKE 'Stored%'"));

                Sql("INSERT INTO StoredPatient (ID, PatientLastName) VALUES (1, 'ROE')");
                Call(frm, "StoredPatientsToolStripMenuItem_Click");
                Call(frm, "StoredProvidersToolStripMenuItem_Click");
                // Both views are passed through Seen before their grids are read.
                var views = frm.OwnedForms.OfType<FrmView>().Select(Seen).ToList();
                Assert.Equal(new[] { "Stored Patients", "Stored Providers" }, views.Select(v => v.Text));
                Assert.Equal("ROE", views[0].Grid.Rows[0].Cells["PatientLastName"].Value);
                // No provider rows were inserted, so the providers grid has no rows.
                Assert.Empty(views[1].Grid.Rows.Cast<DataGridViewRow>());

                Modal(frm, "StoredPayersToolStripMenuItem_Click", d => Assert.IsType<FrmSQLPayers>(d));
            }
        }

        [Fact]
        public void ConnectionAndFieldsSavesTheSettingsThatTheExportUses()
        {
            // claims2 gets the same columns as claims, so the field list stays valid after the
            // header table is switched.
            Sql("CREATE TABLE claims2 LIKE claims");
            // Clears the "Tested" setting for this test. Dispose puts it back.
            Set("Tested", null);
            List<string> said;
            using (var frm = NewMain())
                said = Modal(frm, "ConnectionAndFieldsToolStripMenuItem_Click", d => {
                    var setup = Assert.IsType<FrmSQLSetup>(d);
                    Assert.Equal("MySQL", setup.cboDatabaseType.Text);
                    Assert.Equal("claims", setup.txtHeaderName.Text);
                    setup.txtHeaderName.Text = "claims2";
                    setup.cmdSave.PerformClick();
                    // The fields checked (from the saved list): tested against the tables, then saved.
                    setup.cmdTestConnection.PerformClick();
                    setup.cmdTest.PerformClick();
                    setup.cmdSaveFields.PerformClick();
                });
            Assert.Contains(": Setup checks okay!", said);
            // The header table change reached the registry, while the server type kept "MySQL".
            Assert.Equal("claims2", Reg.RegistryValue("ClaimHeader"));
            Assert.Equal("MySQL", Reg.RegistryValue("Type"));

            // The export takes the columns of the fields the dialog saved (with their tree captions).
            var export = new DatabaseExport();
            // The export uses the saved settings: the header row goes to claims2 and the lines
            // still go to claim_lines.
            Assert.True(export.WriteSQLClaimRecord(SampleClaim(), "1", "P"));
            export.Finish();
            Assert.Equal("DOE", Sql("SELECT PatientLast FROM claims2 WHERE ClaimNo = 'CLAIM001'"));
            Assert.Equal(2L, Count("claim_lines"));
        }

        [Fact]
        public void ClaimsInTheDatabaseOpenInClaimEntryAndShowTheirStatus()
        {
            // Creates the stored-entity tables before one sample claim is exported into claims.
            Sql(EntitiesScript);
            var export = new DatabaseExport();
            Assert.True(export.WriteSQLClaimRecord(SampleClaim(), "1", "P"));
            export.Finish();
            using (var frm = NewMain()) {
                Call(frm, "ExportedDataToolStripMenuItem_Click");
                Call(frm, "cAClaimStatusToolStripMenuItem_Click");
                var views = frm.OwnedForms.OfType<FrmView>().Select(Seen).ToList();
                Assert.Equal(new[] { "Claims in Database", "277CA Claim Status" }, views.Select(v => v.Text));
                // Both views list the exported claim in their first row.
                Assert.All(views, v => Assert.Equal("CLAIM001", v.Grid.Rows[0].Cells["ClaimNo"].Value));

                // A double-click edits the claim: claim entry, behind its licence check.
                Assert.Equal(new[] { "Claim Entry: License for Claim Entry is not valid!" }, Modal(() => typeof(DataGridView)
                    .GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(views[0].Grid, new object[] { new DataGridViewCellEventArgs(0, 0) })));
                // After the licence message, no claim entry window is left owned by the main
                // window.
                Assert.Empty(frm.OwnedForms.OfType<FrmClaimEntry>());
                var id = Convert.ToString(views[0].Grid.Rows[0].Cells[0].Value);
                Modal(() => {
                    // Loads the claim by the ID from the grid's first cell and opens it the way an
                    // edit would, but without the licence check.
                    using (var entry = new FrmClaimEntry(DatabaseSettings.GetCommonDatabaseSettings(""), Commands837.PrintClaim, Commands837.SaveClaim, false)) {
                        entry.SetClaimFromDB(Commands837.GetClaimFromDb(id, "P"), id, "P");
                        entry.Show(frm);
                        Seen(entry);
                        Assert.Equal("Edit Professional Claim : " + id, entry.Text);
                    }
                });
            }
        }

        [Fact]
        public void CreateTablesShowsTheScriptsOfTheServerTypeAndFields()
        {
            using (var frm = NewMain()) {
                Call(frm, "CreateSQLTablesToolStripMenuItem_Click");
                var create = Seen(frm.OwnedForms.OfType<FrmCreateTable>().Single());
                // The selected server type follows the "Type" setting, which the constructor set
                // to "MySQL".
                Assert.True(create.optMySQL.Checked); // the server type "MySQL" that Connection and Fields saves
                var claims = Get<List<ScriptControl>>(create, "scriptControls")[0];
                Assert.Contains("ID INT AUTO_INCREMENT PRIMARY KEY," + Environment.NewLine + "    ClaimNo VARCHAR(255) NULL,", claims.Script);
                // RunScript is expected to return null. The count that follows only works if the
                // script created EDI_Claims, which holds no rows yet.
                Assert.Null(claims.RunScript());
                Assert.Equal(0L, Count("EDI_Claims"));
                create.Close();
            }
            // From the test-database link of the setup: the test server type picks the scripts.
            Set("TypeT", "ODBC");
            using (var create = new FrmCreateTable("T"))
                Assert.True(create.optMySQL.Checked);
        }

        [Fact]
        public void CodeLookupTakesAStringCodeTable()
        {
            // The table has two string columns and one INT column, so there is a column of each
            // kind for the description check.
            Sql("CREATE TABLE codes (Code VARCHAR(10), Descr VARCHAR(60), Amount INT)");
            using (var frm = NewMain()) {
                var said = Modal(frm, "CodeLookupTableToolStripMenuItem_Click", d => {
                    Get<TextBox>(d, "txtTableName").Text = "codes";
                    Click(d, "btnOpenTable");
                    Click(d, "btnOpenTable");
                    // All three columns of codes are offered as code fields.
                    Assert.Equal(3, Get<ComboBox>(d, "cboCodeField").Items.Count);
                    Get<ComboBox>(d, "cboCodeDescription").Text = "Amount";
                    Click(d, "btnSave");
                    // Saving with the INT column as description is refused, and the dialog stays
                    // open.
                    Assert.True(d.Visible);
                    Get<ComboBox>(d, "cboCodeDescription").Text = "Descr";
                    Click(d, "btnSave");
                });
                Assert.Contains(": Field 'Amount' has invalid datatype. Allowed only string datatypes.", said);
            }
            // The second save wrote the table, code field and description column to the registry.
            Assert.Equal(new[] { "codes", "Code", "Descr" }, new[] { "CodeTable", "CodeField", "CodeDescription" }.Select(Reg.RegistryValue));
        }

        [Fact]
        public void FileCreationStopsAtItsLicenceAndSetupsEditTheirKeys()
        {
            using (var frm = NewMain()) {
                Assert.Equal(new[] { "Create 837 EDI Files: License for Create files is not valid!" }, Modal(frm, "Create837EDIFilesToolStripMenuItem_Click"));
                // The 277CA items are hidden unlicensed, and the class behind them refuses too.
                Assert.False(Field<ToolStripMenuItem>(frm, "create277CAToolStripMenuItem").Available);
                Assert.False(Field<ToolStripMenuItem>(frm, "cASetupToolStripMenuItem").Available);
                // The class is internal to the program, so it is created by reflection with a null
                // argument. Its query run then returns false.
                var create277 = Activator.CreateInstance(typeof(Program).Assembly.GetType("HIPAAClaimMaster.Classes.Create277CAManual"), new object[] { null });
                Assert.False((bool)create277.GetType().GetMethod("Create277CAFromQuery").Invoke(create277, new object[] { "SELECT ID FROM claims", true, null }));

                // The setup dialogs are only checked for one of their controls, and are then
                // closed by Cancel.
                Modal(frm, "CASetupToolStripMenuItem_Click", d => Assert.NotEmpty(d.Controls.Find("chbxPopulateEmptyClaimsWithDefaults", false)));
                Modal(frm, "FieldMappingsToolStripMenuItem_Click", d => Assert.NotEmpty(d.Controls.Find("ExcelTableFields", false)));
            }
        }
    }
}
