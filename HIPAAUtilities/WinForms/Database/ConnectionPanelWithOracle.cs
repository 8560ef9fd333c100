/*
 * Builds a column of labelled text boxes and a direct-connection check box, and forwards every
 * edit in them as this control's TextChanged. ChangeControlForDBType enables or disables boxes
 * from the database type. CheckSettingsOnErrors calls it first, so its User check follows that
 * type. LoadSettingsFromReg fills the boxes from settings, setting PasswordEncrypted before
 * Password so that the stored password is decrypted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HIPAAUtilities.Database
{
    /// <summary>
    /// The connection entry of the setup windows: DSN or server, database, user, password, port
    /// and direct connection. The fields a database type does not use are disabled; TextChanged
    /// tells of every change.
    /// </summary>
    public partial class ConnectionPanelWithOracle : UserControl
    {
        private readonly string _integratedSecurityType;
        private readonly TextBox _dsn = new TextBox(), _database = new TextBox(), _user = new TextBox(), _password = new TextBox { UseSystemPasswordChar = true }, _port = new TextBox();
        private readonly CheckBox _direct = new CheckBox { Text = "Direct connection" };
        private string _dbType = "";

        public ConnectionPanelWithOracle(string integratedSecurityType)
        {
            _integratedSecurityType = integratedSecurityType;
            var y = 0;
            // Each row sits 28 pixels below the last, with the label at x 0 and the box at x 82.
            // The fifth row (Port) is at y 112, and the check box ends up at y 140.
            foreach (var (caption, box) in new (string, Control)[] { ("Server / DSN", _dsn), ("Database", _database), ("User", _user), ("Password", _password), ("Port", _port) }) {
                Controls.Add(new Label { Text = caption, Location = new Point(0, y + 3), Size = new Size(80, 20) });
                box.Location = new Point(82, y);
                box.Size = new Size(145, 20);
                // Raising this control's own TextChanged lets a host listen to one event for all
                // five boxes and the check box.
                box.TextChanged += (s, e) => OnTextChanged(e);
                Controls.Add(box);
                y += 28;
            }
            _direct.Location = new Point(82, y);
            _direct.CheckedChanged += (s, e) => OnTextChanged(e);
            Controls.Add(_direct);
        }

        public string DSN { get => _dsn.Text; set => _dsn.Text = value; }
        public string Database { get => _database.Text; set => _database.Text = value; }
        public string User { get => _user.Text; set => _user.Text = value; }
        public string Port { get => _port.Text; set => _port.Text = value; }
        public bool IsDirect { get => _direct.Checked; set => _direct.Checked = value; }
        /// <summary>The password is kept encrypted in the settings (EncryptionUtil).</summary>
        public bool PasswordEncrypted { get; set; }

        /// <summary>The password in plain text; an encrypted stored one is decrypted on the way in.</summary>
        public string Password
        {
            get => _password.Text;
            // Decryption runs only when PasswordEncrypted is already true, so callers must set
            // that flag first. The getter always returns the plain text in the box.
            set => _password.Text = PasswordEncrypted && !string.IsNullOrEmpty(value) ? EncryptionUtil.GetDecryptedString(value) : value;
        }

        public void ChangeControlForDBType(string dbType)
        {
            _dbType = dbType ?? "";
            // Integrated security is an exact match with the type given to the constructor, and it
            // disables user and password.
            bool integrated = _dbType == _integratedSecurityType;
            _user.Enabled = _password.Enabled = !integrated;
            // These are substring tests. Any type containing "ODBC" disables Port, and only types
            // containing "Oracle" or "DB2" enable the check box.
            _port.Enabled = !_dbType.Contains("ODBC");
            _direct.Enabled = _dbType.Contains("Oracle") || _dbType.Contains("DB2");
        }

        /// <summary>True when a needed value is missing; the missing ones are shown.</summary>
        public bool CheckSettingsOnErrors(string dbType)
        {
            // Runs first so _dbType and the User box's Enabled state match dbType before the
            // checks below read them.
            ChangeControlForDBType(dbType);
            var missing = "";
            if (string.IsNullOrWhiteSpace(dbType))
                missing += "Database type" + Environment.NewLine;
            if (string.IsNullOrWhiteSpace(DSN))
                missing += "Server / DSN" + Environment.NewLine;
            // Database is not required for ODBC types, and the password is never checked.
            if (string.IsNullOrWhiteSpace(Database) && !_dbType.Contains("ODBC"))
                missing += "Database" + Environment.NewLine;
            if (_user.Enabled && string.IsNullOrWhiteSpace(User))
                missing += "User" + Environment.NewLine;
            // No missing entries means the settings are complete: return false without a message.
            if (missing == "")
                return false;
            MessageBox.Show("Please enter:" + Environment.NewLine + missing, "Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        public void LoadSettingsFromReg(RegistryUtil reg)
        {
            // The type is applied first so the enabled states match it. Values are still loaded
            // into disabled boxes.
            ChangeControlForDBType(reg.RegistryValue("Type"));
            DSN = reg.RegistryValue("DSN");
            Database = reg.RegistryValue("Database");
            User = reg.RegistryValue("Username");
            // Read before Password because the Password setter only decrypts when this flag is
            // set.
            PasswordEncrypted = reg.BooleanValue("PasswordEncrypted");
            Password = reg.RegistryValue("Password");
            Port = reg.RegistryValue("Port");
            IsDirect = reg.BooleanValue("DirectConnection");
        }
    }
}
