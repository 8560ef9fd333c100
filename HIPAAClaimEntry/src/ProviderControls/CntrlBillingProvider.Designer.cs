using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimEntry.ProviderControls
{
    partial class CntrlBillingProvider
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Adds a caption and its input to a group at the given row and column.</summary>
        private static T AddField<T>(GroupBox group, string caption, T input, int column, int row, int width, Label label = null) where T : Control
        {
            label = label ?? new Label();
            label.AutoSize = true;
            label.Text = caption;
            label.Location = new Point(10 + column * 390, 25 + row * 30);
            input.Location = new Point(150 + column * 390, 22 + row * 30);
            input.Size = new Size(width, 22);
            group.Controls.Add(label);
            group.Controls.Add(input);
            return input;
        }

        private void InitializeComponent()
        {
            this.grpName = new GroupBox { Text = "Billing Provider Name (NM1, REF, PRV)", Location = new Point(3, 3), Size = new Size(790, 180) };
            this.grpAddress = new GroupBox { Text = "Address (N3, N4)", Location = new Point(3, 188), Size = new Size(790, 115) };
            this.grpContact = new GroupBox { Text = "Contact (PER)", Location = new Point(3, 308), Size = new Size(790, 115) };
            this.lblIDQual = new Label();
            this.lblID = new Label();
            this.txtLastName = AddField(grpName, "Last/Org Name:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 0, 220);
            this.txtFirstName = AddField(grpName, "First Name:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 1, 0, 200);
            this.txtMiddle = AddField(grpName, "Middle Name:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 1, 120);
            this.txtSuffix = AddField(grpName, "Suffix:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 1, 1, 80);
            this.cmbIDQual = AddField(grpName, "ID Qualifier:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 0, 2, 220, lblIDQual);
            this.txtID = AddField(grpName, "ID:", new TextBox(), 1, 2, 160, lblID);
            this.cmbTaxIDQual = AddField(grpName, "Tax ID Qualifier:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 0, 3, 220);
            this.cmbTaxIDQual.Items.AddRange(new object[] { "EI - Employer's Identification Number", "SY - Social Security Number" });
            this.txtTaxID = AddField(grpName, "Tax ID:", new TextBox(), 1, 3, 160);
            this.starTaxID = new Label { Text = "*", ForeColor = Color.Red, AutoSize = true, Location = new Point(528, 115) };
            this.grpName.Controls.Add(this.starTaxID);
            this.txtTaxonomy = AddField(grpName, "Taxonomy Code:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 4, 120);
            this.txtAddress1 = AddField(grpAddress, "Address 1:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 0, 220);
            this.txtAddress2 = AddField(grpAddress, "Address 2:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 1, 0, 220);
            this.txtCity = AddField(grpAddress, "City:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 1, 160);
            this.cmbState = AddField(grpAddress, "State:", new ComboBox(), 1, 1, 80);
            this.txtZip = AddField(grpAddress, "Zip:", new TextBox(), 0, 2, 100);
            this.txtContact = AddField(grpContact, "Contact Name:", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 0, 220);
            this.txtPhone = AddField(grpContact, "Phone:", new TextBox(), 1, 0, 120);
            this.txtExt = AddField(grpContact, "Extension:", new TextBox(), 0, 1, 80);
            this.txtFax = AddField(grpContact, "Fax:", new TextBox(), 1, 1, 120);
            this.txtEmail = AddField(grpContact, "E-mail:", new TextBox(), 0, 2, 220);
            this.btnSave = new Button { Text = "Save", Location = new Point(3, 430), Size = new Size(80, 28) };
            this.btnClear = new Button { Text = "Clear", Location = new Point(93, 430), Size = new Size(80, 28), CausesValidation = false };
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            this.cmbIDQual.SelectedIndexChanged += new System.EventHandler(this.CmbIDQual_SelectedIndexChanged);
            this.txtZip.Validated += new System.EventHandler(this.TxtZip_Validated);
            foreach (Control group in new Control[] { grpName, grpAddress, grpContact })
                foreach (Control control in group.Controls)
                    if (!(control is Label)) control.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.Controls.AddRange(new Control[] { grpName, grpAddress, grpContact, btnSave, btnClear });
            this.AutoScroll = true;
            this.Name = "CntrlBillingProvider";
            this.Size = new Size(800, 470);
        }

        private GroupBox grpName;
        private GroupBox grpAddress;
        private GroupBox grpContact;
        private Label lblIDQual;
        private Label lblID;
        private Label starTaxID;
        private TextBox txtLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddle;
        private TextBox txtSuffix;
        private ComboBox cmbIDQual;
        private TextBox txtID;
        private ComboBox cmbTaxIDQual;
        private TextBox txtTaxID;
        private TextBox txtTaxonomy;
        private TextBox txtAddress1;
        private TextBox txtAddress2;
        private TextBox txtCity;
        private ComboBox cmbState;
        private TextBox txtZip;
        private TextBox txtContact;
        private TextBox txtPhone;
        private TextBox txtExt;
        private TextBox txtFax;
        private TextBox txtEmail;
        private Button btnSave;
        private Button btnClear;
    }
}
