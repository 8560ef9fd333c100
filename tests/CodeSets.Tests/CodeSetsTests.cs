/*
 * Tests the code-set layer against a local MariaDB reached through the "MySQL" type. The static
 * constructor rebuilds a scratch database and writes the common connection settings that Codeset
 * reads. It then creates three tables by running the create-table dialog's own script. Each test
 * builds Codeset objects on those tables and checks lookups, saving, grid edits, zip lookups and
 * dental filtering, plus file import through FrmProcedureCodes and code picking through
 * FrmChooseCodes. Field and Call reach private form members by reflection so handlers run as if
 * the user had acted. The static constructor runs once per run, so rows saved by one test stay
 * visible to the others.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CodeSets;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using Xunit;

// The code tables live in MariaDB on this machine (scripts/start-db.sh), reached as "MySQL".
public class CodeSetsTests
{
    /// <summary>
    /// Dropped and created again on every run, so each run starts from empty tables.
    /// </summary>
    const string Db = "hipaa_codesets";
    /// <summary>
    /// One logger, writing under the temp folder, is handed to every Codeset and form in these
    /// tests.
    /// </summary>
    static readonly LogUtil Log = new LogUtil(null, Path.Combine(Path.GetTempPath(), "codesets-log")) { WithoutMessage = true };

    /// <summary>
    /// Its constructor calls CommonDatabaseKeys, so the indexer writes in the static constructor go
    /// to the common keys rather than a program-specific set.
    /// </summary>
    class ProgramSettings : RegistryUtil
    {
        public ProgramSettings() { CommonDatabaseKeys(); }
    }

    /// <summary>
    /// Runs once, before the first test. The order matters: the database must exist and the
    /// settings must be written before any Codeset is built, because each Codeset connects through
    /// those settings.
    /// </summary>
    static CodeSetsTests()
    {
        // None of the arguments names Db, because this connection has to work before that database
        // exists.
        var server = new DatabaseSettings("MySQL", "127.0.0.1", "", "hipaa", "hipaa", true, "3306", true);
        var db = new DatabaseUtil(server, true, false, false);
        db.OpenSQLConnection(server);
        // Dropping first makes the CREATE below succeed even when an earlier run left the database
        // behind.
        db.ExecuteCommand("DROP DATABASE IF EXISTS " + Db, false);
        db.ExecuteCommand("CREATE DATABASE " + Db, false);
        db.CloseSQLConnection();
        // the program's common database settings, where every Codeset reads them
        var reg = new ProgramSettings();
        reg["Type"] = "MySQL";
        reg["DSN"] = "127.0.0.1";
        reg["Port"] = "3306";
        reg["Database"] = Db;
        reg["Username"] = "hipaa";
        // The password is written encrypted, and the flag on the next line tells the reader to
        // decrypt it.
        reg["Password"] = EncryptionUtil.SetEncryptedString("hipaa");
        reg["PasswordEncrypted"] = true;
        // These three tables are the ones the later tests use without creating them. ZIPCodes uses
        // the constructor that also names its zip, state and city columns.
        CreateTable(new Codeset("DIAGNOSIS", "Diagnosis Codes", Log));
        CreateTable(new Codeset("ZIPCodes", "Zip Codes", "ZipCode", "State", "City", Log));
        CreateTable(new Codeset("ProcedureCodes", "Procedure Codes", Log));
    }

    /// <summary>The create-table dialog of a missing table: its script, run on the database.</summary>
    static string CreateTable(Codeset codes)
    {
        // The dialog is disposed when the block ends, after the script has run and its text has
        // been captured.
        using (var frm = new FrmCreateCodeTables(codes))
        {
            // Single throws if the dialog holds no ScriptControl or more than one, so the test
            // fails loudly instead of running the wrong script.
            var script = AllControls(frm).OfType<ScriptControl>().Single();
            var error = script.RunScript();
            Assert.Null(error);
            // Confirms, through the same Codeset, that the table now exists on the server.
            Assert.True(codes.CheckTable());
            return script.Script;
        }
    }

    /// <summary>
    /// Depth-first walk that yields each child and then all of that child's descendants, so
    /// controls nested in panels or tabs are found.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Control> AllControls(Control c) =>
        c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

    [Fact]
    public void MissingUserNamedTableIsFoundAndCreatedFromTheCodeTableScript()
    {
        // MyProcedures is not among the tables the static constructor made, so this Codeset
        // reports its table as missing and every lookup fails.
        var codes = new Codeset("MyProcedures", "Procedure Codes", Log, false);
        Assert.True(codes.CodesetTableNotFound);
        Assert.False(codes.TryGetValue("99213", out _));

        // The generated script uses the Codeset's own table name, not the kind it was given
        // ("Procedure Codes"), as the Contains check shows.
        var script = CreateTable(codes);
        Assert.Contains("CREATE TABLE MyProcedures", script);
        // The same instance sees the new table without being rebuilt.
        Assert.False(codes.CodesetTableNotFound);
        Assert.True(codes.SaveCodeToDatabase("99213", "Office visit", "OV", "CPT"));
        Assert.Equal("Office visit", DictionariesWithCodeSets.RefLookUpInDict("99213", codes));
    }

    [Fact]
    public void LookupRetriesWithoutDotsThenFallsBackToKeyOrEmpty()
    {
        var diagnosis = new Codeset("DIAGNOSIS", "Diagnosis Codes", Log);
        Assert.True(diagnosis.SaveCodeToDatabase("25000", "Diabetes", "ICD9"));
        Assert.True(diagnosis.SaveCodeToDatabase("E119", "Type 2 diabetes", "ICD10"));

        // "250.00" is not stored, so the lookup retries with the dots removed, "25000", which
        // finds "Diabetes".
        Assert.Equal("Diabetes", DictionariesWithCodeSets.RefLookUpInDict("250.00", diagnosis));
        Assert.Equal("Type 2 diabetes", DictionariesWithCodeSets.RefLookUpInDict("E11.9", "ICD10", diagnosis));
        // E119 was saved as ICD10, so a lookup restricted to ICD9 misses and returns the key
        // exactly as passed, dots included.
        Assert.Equal("E11.9", DictionariesWithCodeSets.RefLookUpInDict("E11.9", "ICD9", diagnosis));
        // With the false flag, a miss returns an empty string instead of the key.
        Assert.Equal("", DictionariesWithCodeSets.RefLookUpInDict("X.1", diagnosis, false));
        Assert.False(diagnosis.SaveCodeToDatabase("25000", "again", "ICD9")); // duplicate key
    }

    [Fact]
    public void GridEditsAreSavedBack()
    {
        var diagnosis = new Codeset("DIAGNOSIS", "Diagnosis Codes", Log);
        diagnosis.SaveCodeToDatabase("D1", "old", "ICD10");
        // The returned table is tracked, so edited and added rows are what SaveChangesInDatabase
        // writes back.
        var table = diagnosis.GetDataTable(false);
        table.Rows.Cast<System.Data.DataRow>().Single(r => (string)r["CODE"] == "D1")["DESCRIPTION"] = "new";
        // Values follow the table's column order: code, description, an empty third column, then
        // type.
        table.Rows.Add("D2", "added", "", "ICD10");
        diagnosis.SaveChangesInDatabase();
        diagnosis.CloseConnection();

        // These lookups run after the connection is closed, so they read back what was written to
        // the database.
        Assert.True(diagnosis.TryGetValue("D1", out var d1));
        Assert.Equal("new", d1);
        Assert.True(diagnosis.TryGetValue("D2", out var d2));
        Assert.Equal("added", d2);
    }

    [Fact]
    public void ZipGivesCityAndState()
    {
        var zip = new Codeset("ZIPCodes", "Zip Codes", "ZipCode", "State", "City", Log);
        Assert.True(zip.SaveZipToDatabase("10001", "New York", "NY"));
        // For a zip table the out values are the city and the state, taken from the columns named
        // in the constructor.
        Assert.True(zip.TryGetValueType("10001", out var city, out var state));
        Assert.Equal(("New York", "NY"), (city, state));
        // An unknown zip returns false.
        Assert.False(zip.TryGetValueType("99999", out _, out _));
    }

    [Fact]
    public void DentalTableHoldsOnlyAda()
    {
        var procedures = new Codeset("ProcedureCodes", "Procedure Codes", Log, false);
        // The table is shared with ChooserHandsBackTheDoubleClickedCode, which adds a CPT row.
        // Assert.All must therefore hold whatever other rows are present.
        procedures.SaveCodeToDatabase("D0120", "Periodic oral evaluation", "", "ADA");
        procedures.SaveCodeToDatabase("99214", "Office visit 25", "", "CPT");
        var dental = procedures.GetDentalDataTable(true);
        Assert.All(dental.Rows.Cast<System.Data.DataRow>(), r => Assert.Equal("ADA", r["TYPE"]));
        Assert.Contains(dental.Rows.Cast<System.Data.DataRow>(), r => (string)r["CODE"] == "D0120");
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelled control name fails here with a
    /// NullReferenceException.
    /// </summary>
    static object Field(object o, string name) =>
        o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Passes the form as sender and EventArgs.Empty, the shape of a standard WinForms handler. A
    /// handler with any other signature makes Invoke throw.
    /// </summary>
    static void Call(object o, string name) =>
        o.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(o, new object[] { o, EventArgs.Empty });

    [Fact]
    public void DelimitedFileIsImportedIntoTheTableShownInTheGrid()
    {
        var revenue = new Codeset("RevenueCodes", "Revenue Codes", Log, false);
        // Creates the table through the same dialog path if it is missing, which it is after the
        // database has been rebuilt.
        if (revenue.CodesetTableNotFound) CreateTable(revenue);
        var file = Path.Combine(Path.GetTempPath(), "revenue-codes.csv");
        // The fields are numbered from 1: field 1 is the code and field 3 the description. With
        // the header line skipped and the last line having an empty code, only 0450 and 0300
        // should load, giving the 2 checked below.
        File.WriteAllLines(file, new[] { "Code;Name;Description", "0450;ER;ER visit", "0300;LAB;Laboratory", ";x;no code" });

        using (var frm = new FrmProcedureCodes(revenue, Log))
        {
            // Showing the form creates its controls, which the grid needs before its bound rows
            // exist.
            frm.Show();
            ((TextBox)Field(frm, "txtPathCPT")).Text = file;
            ((TextBox)Field(frm, "txtDelimiter")).Text = ";";
            ((TextBox)Field(frm, "txtCodeField")).Text = "1";
            ((TextBox)Field(frm, "txtDescField")).Text = "3";
            ((CheckBox)Field(frm, "chkFirstLineCPTHeader")).Checked = true;
            var type = (ComboBox)Field(frm, "cmbTypeDelim");
            // Uses CPT when the combo lists it and falls back to the first entry otherwise.
            type.SelectedIndex = type.Items.IndexOf("CPT") >= 0 ? type.Items.IndexOf("CPT") : 0;
            Call(frm, "BtnLoadCPTFile_Click");
            Assert.Equal("2", ((TextBox)Field(frm, "txtRecordsLoaded")).Text);
            // The grid shows the table's rows and their count; an edit in it is saved.
            Assert.Equal("2", ((Label)Field(frm, "lblRowCount")).Text);
            var grid = (DataGridView)Field(frm, "dgvCodes");
            // 0300 sorts before 0450, so row 0 is Laboratory and row 1, edited next, is the ER
            // visit.
            Assert.Equal("Laboratory", grid.Rows[0].Cells["DESCRIPTION"].Value);
            grid.Rows[1].Cells["DESCRIPTION"].Value = "Emergency room";
            // The edit is checked after the form is disposed, through the database, at the end of
            // the test.
            Call(frm, "DgvCodes_Validated");
            // Brackets and wildcards typed in a filter box are matched as themselves.
            var filter = (TextBox)Field(frm, "txtDescriptionFilter");
            filter.ForeColor = System.Drawing.Color.Black;
            // None of the descriptions contains these characters. Read as patterns, "%" would
            // match every row and "m*" would match "Emergency room", so a count of 0 means each
            // one was matched literally.
            foreach (var text in new[] { "[", "m*", "%" })
            {
                filter.Text = text;
                Call(frm, "TxtCodeFilter_TextChanged");
                Assert.Equal(0, ((BindingSource)Field(frm, "bindingSourceDgv")).Count);
            }
        }
        // Both rows are read back from the database after the form is gone. This shows the import
        // and the grid edit were both persisted.
        Assert.Equal("Emergency room", DictionariesWithCodeSets.RefLookUpInDict("0450", revenue));
        Assert.Equal("Laboratory", DictionariesWithCodeSets.RefLookUpInDict("0300", revenue));
    }

    /// <summary>Runs the call, answering OK to each message box it shows; returns how many it showed.</summary>
    static int AnsweringOk(Action call)
    {
        var shown = 0;
        // A Forms timer ticks on the UI thread whenever a message loop runs, including the loop of
        // a modal dialog. That lets it act while call is blocked inside a box.
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy because answering a form closes it, which changes OpenForms.
                // The DialogResult.None check keeps a box that is already closing from being
                // counted twice.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None).ToList())
                {
                    shown++;
                    // Setting DialogResult on a modal form closes it, which returns control to the
                    // code that showed it.
                    box.DialogResult = DialogResult.OK;
                }
            };
            // The timer is disposed when call returns, so it stops ticking once the call is done.
            timer.Start();
            call();
        }
        return shown;
    }

    [Fact]
    public void ZipFileSkipsZipsThatATableWithStatesHolds()
    {
        // This uses the same ZIPCodes table as ZipGivesCityAndState.
        var zips = new Codeset("ZIPCodes", "Zip Codes", "ZipCode", "State", "City", Log, true);
        Assert.True(zips.SaveZipToDatabase("20001", "Washington", "DC"));
        var file = Path.Combine(Path.GetTempPath(), "zip-codes.csv");
        // The panel's default fields: ZIP 2, city 4, state 5, location type 6, with a header line.
        File.WriteAllLines(file, new[] { "Type,Zip,Kind,City,State,Location", "STANDARD,20001,,WASHINGTON,DC,PRIMARY", "STANDARD,20002,,WASHINGTON,DC,PRIMARY" });

        using (var frm = new FrmProcedureCodes(zips, Log))
        {
            frm.Show();
            ((TextBox)Field(frm, "txtPathZip")).Text = file;
            // 20001 is already stored, so exactly one box is shown for it and that line is not
            // loaded.
            Assert.Equal(1, AnsweringOk(() => Call(frm, "BtnLoadZipFile_Click"))); // "already contains 20001", skipped
            Assert.Equal("1", ((TextBox)Field(frm, "txtRecordsLoaded")).Text);
        }
        // The city and state come from fields 4 and 5 of the file line, kept in the file's upper
        // case.
        Assert.True(zips.TryGetValueType("20002", out var city, out var state));
        Assert.Equal(("WASHINGTON", "DC"), (city, state));
    }

    [Fact]
    public void ChooserHandsBackTheDoubleClickedCode()
    {
        var procedures = new Codeset("ProcedureCodes", "Procedure Codes", Log, false);
        procedures.SaveCodeToDatabase("99215", "Office visit 40", "", "CPT");
        // With true the table keeps its type column, which the first pass expects to get back as
        // "CPT".
        var table = procedures.GetDataTable(true); // as claim entry's lines pass it
        foreach (var type in new[] { "CPT", "" })
        {
            // The second pass projects to code and description only (false keeps duplicate rows),
            // so the chooser has no type column and must report an empty Type.
            if (type == "") table = table.DefaultView.ToTable(false, "CODE", "DESCRIPTION");
            using (var frm = new FrmChooseCodes(table))
            {
                frm.Show();
                var grid = (DataGridView)Field(frm, "dgvCodes");
                // Cells[0] is taken by position because the projected table keeps the code as its
                // first column.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "99215").Cells[0];
                Call(frm, "DgvCodes_DoubleClick");
                Assert.Equal(("99215", "Office visit 40", type), (frm.Code, frm.Description, frm.Type));
            }
        }
    }
}
