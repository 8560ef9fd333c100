using System;
using System.Windows.Forms;

namespace EDI_Exchange.Classes
{
    /// <summary>
    /// The exchange setup: its data folder (Inbox, Processed, Outbox... live under it) and, unless
    /// only the folders are asked for, whether the exchange is used and how outgoing files are checked.
    /// </summary>
    public class FrmExchangeSetup : Form
    {
        private readonly TextBox _folder = new TextBox { Width = 380 };
        private readonly CheckBox _used = new CheckBox { Text = "Use EDI Exchange", AutoSize = true };
        private readonly CheckBox _check = new CheckBox { Text = "Check outgoing files on compliance", AutoSize = true };
        private readonly CheckBox _halt = new CheckBox { Text = "Halt outgoing files with errors", AutoSize = true };

        /// <summary>The processed-files folder as the dialog left it.</summary>
        public static string ProcessedFileDir => EdiExchange.GetProcessedFileDir();

        /// <summary>The outbox as the dialog left it.</summary>
        public static string OutboxDir => FileNames.DefaultOutbox.GetOutboxDir();

        public FrmExchangeSetup(bool foldersOnly)
        {
            Text = "EDI Exchange Setup";
            Width = 460;
            Height = 220;
            var reg = Registry.GetRegistryWrapper();
            _folder.Text = EdiExchange.DataFolder;
            _used.Checked = reg.BooleanValue("EdiExchangeIsUsed");
            _check.Checked = reg.BooleanValue("CheckOnComplianceOutgoingFiles");
            _halt.Checked = reg.BooleanValue("HaltOutgoingFiles");
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.Add(new Label { Text = "Data folder", AutoSize = true });
            panel.Controls.Add(_folder);
            if (!foldersOnly)
                panel.Controls.AddRange(new Control[] { _used, _check, _halt });
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += Ok_Click;
            panel.Controls.Add(ok);
            AcceptButton = ok;
            Controls.Add(panel);
            _foldersOnly = foldersOnly;
        }

        private readonly bool _foldersOnly;

        private void Ok_Click(object sender, EventArgs e)
        {
            var reg = Registry.GetRegistryWrapper();
            reg["DataFolder"] = _folder.Text;
            if (_foldersOnly)
                return;
            reg["EdiExchangeIsUsed"] = _used.Checked;
            reg["CheckOnComplianceOutgoingFiles"] = _check.Checked;
            reg["HaltOutgoingFiles"] = _halt.Checked;
        }
    }
}
