using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimEntry.ProviderControls
{
    partial class CntrlPurchasedProvider
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Adds a caption and its input to the name group at the given row and column.</summary>
        private T AddField<T>(string caption, T input, int column, int row, int width, Label label = null) where T : Control
        {
            label = label ?? new Label();
            label.AutoSize = true;
            label.Text = caption;
            label.Location = new Point(10 + column * 390, 25 + row * 30);
            input.Location = new Point(150 + column * 390, 22 + row * 30);
            input.Size = new Size(width, 22);
            grpName.Controls.Add(label);
            grpName.Controls.Add(input);
            return input;
        }

        private void InitializeComponent()
        {
            this.grpName = new GroupBox { Text = "Purchased Service Provider (NM1)", Location = new Point(3, 3), Size = new Size(790, 120) };
            this.lblIDQual = new Label();
            this.lblID = new Label();
            this.txtLastName = AddField("Last/Org Name:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 0, 220);
            this.txtFirstName = AddField("First Name:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 1, 0, 200);
            this.txtMiddle = AddField("Middle Name:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 1, 120);
            this.txtSuffix = AddField("Suffix:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 1, 1, 80);
            this.cmbIDQual = AddField("ID Qualifier:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 0, 2, 220, lblIDQual);
            this.txtID = AddField("ID:", new TextBox(), 1, 2, 160, lblID);
            this._refCntrl = new HIPAAEntryUtils.CntrlRefGrid { Location = new Point(3, 128), Size = new Size(500, 150) };
            this.btnSave = new Button { Text = "Save", Location = new Point(513, 128), Size = new Size(80, 28) };
            this.btnClear = new Button { Text = "Clear", Location = new Point(513, 162), Size = new Size(80, 28), CausesValidation = false };
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            this.cmbIDQual.SelectedIndexChanged += new System.EventHandler(this.CmbIDQual_SelectedIndexChanged);
            foreach (Control control in grpName.Controls)
                if (!(control is Label)) control.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.Controls.AddRange(new Control[] { grpName, _refCntrl, btnSave, btnClear });
            this.Name = "CntrlPurchasedProvider";
            this.Size = new Size(800, 290);
        }

        private GroupBox grpName;
        private Label lblIDQual;
        private Label lblID;
        private TextBox txtLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddle;
        private TextBox txtSuffix;
        private ComboBox cmbIDQual;
        private TextBox txtID;
        private HIPAAEntryUtils.CntrlRefGrid _refCntrl;
        private Button btnSave;
        private Button btnClear;
    }
}
