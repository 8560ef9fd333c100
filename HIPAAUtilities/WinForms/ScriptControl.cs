using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HIPAAUtilities.Database;

namespace HIPAAUtilities
{
    /// <summary>
    /// Shows the CREATE script of a table for the dialect chosen by the caller (SQL Server,
    /// MySQL/Generic, Oracle, DB2) and runs it on the database of the settings. Scripts are
    /// embedded *.sql files named &lt;script&gt;&lt;suffix&gt;.sql (suffix SQLServerSuffix, "MySQL", "Oracle",
    /// "DB2") where {TABLE} stands for the table name; a table without a script of its own gets
    /// the ProcedureCodes (code table) script.
    /// </summary>
    public partial class ScriptControl : UserControl
    {
        private const string CodeTableScript = "ProcedureCodes";

        private readonly string _scriptName;
        private readonly Func<bool> _isSqlServer;
        private readonly Func<bool> _isMySqlGeneric;
        private readonly Func<bool> _isOracle;
        private readonly Func<bool> _isDb2;
        private DatabaseSettings _settings;

        private readonly TextBox txtScript;
        private readonly Button btnRun;

        public ScriptControl(string tableName, string scriptName, DatabaseSettings settings, Func<bool> isSqlServer,
            Func<bool> isMySqlGeneric, Func<bool> isOracle, Func<bool> isDb2)
            : this(tableName, scriptName, isSqlServer, isMySqlGeneric, isOracle, isDb2)
        {
            _settings = settings;
        }

        public ScriptControl(string tableName, string scriptName, Func<bool> isSqlServer, Func<bool> isMySqlGeneric,
            Func<bool> isOracle, Func<bool> isDb2)
        {
            TableName = tableName;
            _scriptName = scriptName;
            _isSqlServer = isSqlServer;
            _isMySqlGeneric = isMySqlGeneric;
            _isOracle = isOracle;
            _isDb2 = isDb2;

            txtScript = new TextBox
            {
                Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill,
                Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f)
            };
            btnRun = new Button { Text = "Create Table", Dock = DockStyle.Bottom, Height = 28 };
            btnRun.Click += BtnRun_Click;
            Controls.Add(txtScript);
            Controls.Add(btnRun);
        }

        public string TableName { get; }

        /// <summary>The script-name suffix of the SQL Server scripts.</summary>
        public string SQLServerSuffix { get; set; } = "SQLServer";

        /// <summary>The script text shown (and run).</summary>
        public string Script => txtScript.Text;

        public void SetDbSettings(DatabaseSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Shows the script of the current dialect. With useDatabase and a database name, the
        /// script first switches to that database.
        /// </summary>
        public void LoadScript(bool useDatabase, string database)
        {
            var suffix = _isSqlServer() ? SQLServerSuffix : _isOracle() ? "Oracle" : _isDb2() ? "DB2" : "MySQL";
            var text = _scriptFromFields?.Invoke(suffix) ?? ReadScript(_scriptName + suffix) ?? ReadScript(CodeTableScript + suffix);
            if (text == null)
            {
                txtScript.Text = "";
                btnRun.Enabled = false;
                return;
            }
            text = text.Replace("{TABLE}", TableName);
            if (useDatabase && !string.IsNullOrEmpty(database) && !_isOracle())
                text = (_isDb2() ? "CONNECT TO " : "USE ") + database + ";" + Environment.NewLine + text;
            txtScript.Text = text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            btnRun.Enabled = true;
        }

        private static string ReadScript(string name)
        {
            var assembly = typeof(ScriptControl).Assembly;
            var resource = assembly.GetManifestResourceNames()
                .FirstOrDefault(r => r.Equals("HIPAAUtilities.Scripts." + name + ".sql", StringComparison.OrdinalIgnoreCase));
            if (resource == null)
                return null;
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
                return reader.ReadToEnd();
        }

        /// <summary>The statements of the script: split at ';' line ends and at GO lines.</summary>
        private static List<string> Statements(string script)
        {
            return Regex.Split(script ?? "", @";[ \t]*\r?\n|;[ \t]*$|^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Select(s => s.Trim())
                .Where(s => s.Length > 0)
                .ToList();
        }

        private void BtnRun_Click(object sender, EventArgs e)
        {
            var error = RunScript();
            if (error == null)
                MessageBox.Show("The table " + TableName + " is created.", "Create Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("The table " + TableName + " can't be created:" + Environment.NewLine + error,
                    "Create Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Runs the statements shown on the database of the settings; the error text, or null when it worked.</summary>
        public string RunScript()
        {
            var settings = _settings ?? DatabaseSettings.GetCommonDatabaseSettings(""); // none set: the program's own database
            var db = new DatabaseUtil(settings, true, false, false);
            try
            {
                db.OpenSQLConnection(settings);
                foreach (var statement in Statements(txtScript.Text))
                    db.ExecuteCommand(statement, false);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                db.CloseSQLConnection();
            }
        }
    }
}
