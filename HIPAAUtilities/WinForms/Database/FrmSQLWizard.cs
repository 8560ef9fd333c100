/*
 * A one-page setup wizard: the user picks a server type, fills the connection panel and names each
 * table. SetCompanySetupConfigs must run before Finish, because it supplies the settings store
 * that Finish writes to. Finish validates the panel, saves every setting, opens a DatabaseUtil and
 * hands it to the caller's check. The form closes with OK only when that check passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HIPAAUtilities.Database
{
    /// <summary>
    /// The database setup wizard in one page: server type, connection and the name of each table.
    /// Finish saves them, opens the database and lets the caller's field check decide (it also
    /// saves the fields); OK only when the check passes.
    /// </summary>
    public partial class FrmSQLWizard : Form
    {
        /// <summary>
        /// Matched by index with _tableNames, so both lists keep the same order and count.
        /// </summary>
        private readonly List<DbTable> _tables;
        /// <summary>
        /// Gets true for either Oracle type, plus the open database. Returns whether the tables
        /// pass.
        /// </summary>
        private readonly Func<bool, DatabaseUtil, bool> _checkFields;
        private readonly ComboBox _type = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 8), Size = new Size(233, 21) };
        private readonly ConnectionPanelWithOracle _panel;
        private readonly List<TextBox> _tableNames = new List<TextBox>();
        private RegistryUtil _reg;
        private LogUtil _log;
        private string _helpTopic;

        public FrmSQLWizard(List<DbTable> tables, Func<bool, DatabaseUtil, bool> checkFields, object createTables, bool testConnection, bool createDatabase)
        {
            _tables = tables;
            _checkFields = checkFields;
            Text = "Database Setup Wizard";
            StartPosition = FormStartPosition.CenterParent;
            // A throwaway instance that only supplies the type names and the integrated-security
            // label.
            var db = new DatabaseUtil(false, true, true);
            _type.Items.AddRange(db.GetDatabaseTypes());
            _panel = new ConnectionPanelWithOracle(db.DatabaseTypes["MSSQLServerI"]) { Location = new Point(8, 40), Size = new Size(233, 190) };
            _type.SelectedIndexChanged += (s, e) => _panel.ChangeControlForDBType(_type.Text);
            Controls.AddRange(new Control[] { new Label { Text = "Database type", Location = new Point(8, 11), AutoSize = true }, _type, _panel });
            // Table rows start at y 235, 28 pixels apart. With two tables, the buttons sit at y
            // 291 and the client height is 333.
            var y = 235;
            foreach (var table in tables) {
                Controls.Add(new Label { Text = table.Caption + " table", Location = new Point(8, y + 3), Size = new Size(120, 20) });
                var name = new TextBox { Location = new Point(130, y), Size = new Size(193, 20), Text = table.DefaultName };
                _tableNames.Add(name);
                Controls.Add(name);
                y += 28;
            }
            var finish = new Button { Text = "Finish", Location = new Point(167, y + 8) };
            finish.Click += Finish_Click;
            var cancel = new Button { Text = "Cancel", Location = new Point(248, y + 8), DialogResult = DialogResult.Cancel };
            var help = new Button { Text = "Help", Location = new Point(8, y + 8) };
            help.Click += (s, e) => HelpRequestedTopic();
            Controls.AddRange(new Control[] { finish, cancel, help });
            CancelButton = cancel;
            ClientSize = new Size(335, y + 42);
        }

        /// <summary>The settings store, log and help topic the wizard works with.</summary>
        public void SetCompanySetupConfigs(RegistryUtil reg, LogUtil log, string helpTopic, object companyForm, bool askCompany, bool saveConnection, bool saveTables)
        {
            _reg = reg;
            _log = log;
            _helpTopic = helpTopic;
            _type.Text = reg.RegistryValue("Type");
            _panel.LoadSettingsFromReg(reg);
            for (int i = 0; i < _tables.Count; i++)
                if (!reg.IsNullOrEmpty(_tables[i].RegTableKey))
                    _tableNames[i].Text = reg.RegistryValue(_tables[i].RegTableKey);
        }

        private void HelpRequestedTopic() => Help.ShowHelp(this, "", HelpNavigator.Topic, _helpTopic);

        /// <summary>
        /// The order is validate, save, connect, check. The settings are saved before the test, so
        /// a failed test still keeps them.
        /// </summary>
        private void Finish_Click(object sender, EventArgs e)
        {
            // A true result means the panel reported an error, and the form stays open.
            if (_panel.CheckSettingsOnErrors(_type.Text))
                return;
            _reg["Type"] = _type.Text;
            _reg["DSN"] = _panel.DSN;
            _reg["Database"] = _panel.Database;
            _reg["Username"] = _panel.User;
            // The flag tells readers that Password holds an encrypted value.
            _reg["PasswordEncrypted"] = true;
            _reg["Password"] = EncryptionUtil.SetEncryptedString(_panel.Password);
            _reg["Port"] = _panel.Port;
            _reg["DirectConnection"] = _panel.IsDirect;
            for (int i = 0; i < _tables.Count; i++)
                _reg[_tables[i].RegTableKey] = _tableNames[i].Text.Trim();
            try {
                // Uses the panel's plain password, not the encrypted one that was saved.
                var db = new DatabaseUtil(new DatabaseSettings(_type.Text, _panel.DSN, _panel.Database, _panel.User, _panel.Password, _panel.IsDirect, _panel.Port, false));
                db.OpenSQLConnection(db.DbSettings);
                var ok = _checkFields(_type.Text.Contains("Oracle"), db);
                db.CloseConnection();
                // The check result is recorded whether or not it passed.
                _reg["Tested"] = ok;
                if (ok) {
                    DialogResult = DialogResult.OK;
                    Close();
                } else
                    MessageBox.Show("The tables lack fields the program needs; see Connection and Fields.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } catch (Exception ex) {
                // A failed connection or check is only logged; the form stays open and Tested is
                // not written.
                _log?.ErrorMessage(ex);
            }
        }
    }
}
