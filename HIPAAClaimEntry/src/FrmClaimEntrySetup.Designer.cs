using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimEntry
{
    partial class FrmClaimEntrySetup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpOptions = new GroupBox { Text = "Settings", Location = new Point(10, 10), Size = new Size(330, 320) };
            this.grpColors = new GroupBox { Text = "Tab Colors", Location = new Point(350, 10), Size = new Size(280, 350) };
            this.colorDialog = new ColorDialog();
            this.btnDefaultColors = new Button { Text = "Default Colors", Location = new Point(10, 340), Size = new Size(120, 28) };
            this.btnOK = new Button { Text = "OK", Location = new Point(460, 375), Size = new Size(80, 28) };
            this.btnCancel = new Button { Text = "Cancel", Location = new Point(550, 375), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            this.btnDefaultColors.Click += new System.EventHandler(this.BtnDefaultColors_Click);
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.Controls.AddRange(new Control[] { grpOptions, grpColors, btnDefaultColors, btnOK, btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(640, 415);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClaimEntrySetup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Claim Entry Settings";
        }

        private GroupBox grpOptions;
        private GroupBox grpColors;
        private ColorDialog colorDialog;
        private Button btnDefaultColors;
        private Button btnOK;
        private Button btnCancel;
    }
}
