using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimEntry
{
    partial class FrmDictionaries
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
            this.lblCodeSet = new Label { Text = "Code Set:", AutoSize = true, Location = new Point(10, 13) };
            this.cmbCodeSet = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 10), Size = new Size(260, 24) };
            this.gridCodes = new DataGridView { Location = new Point(10, 42), Size = new Size(660, 380), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.btnSave = new Button { Text = "Save", Location = new Point(500, 430), Size = new Size(80, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.btnCancel = new Button { Text = "Cancel", Location = new Point(590, 430), Size = new Size(80, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            this.cmbCodeSet.SelectedIndexChanged += new System.EventHandler(this.CmbCodeSet_SelectedIndexChanged);
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.Controls.AddRange(new Control[] { lblCodeSet, cmbCodeSet, gridCodes, btnSave, btnCancel });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(680, 468);
            this.Name = "FrmDictionaries";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Claim Entry Code Sets";
        }

        private Label lblCodeSet;
        private ComboBox cmbCodeSet;
        private DataGridView gridCodes;
        private Button btnSave;
        private Button btnCancel;
    }
}
