namespace HIPAAClaimEntry.ProviderControls
{
    internal partial class CntrlFacility
    {
        private System.Windows.Forms.Label starEntity;
        private System.Windows.Forms.Label starName;
        private System.Windows.Forms.Label starAddress;
        private System.Windows.Forms.Label starCity;
        private System.Windows.Forms.Label starState;
        private System.Windows.Forms.Label starZip;
        private System.Windows.Forms.TextBox txtExt;
        private System.Windows.Forms.TextBox txtContact;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.ComboBox cmbEntityCode;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.ComboBox cmbIDQual;
        private System.Windows.Forms.TextBox txtIDCode;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblEntityCode;
        private System.Windows.Forms.Label lblLast;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Label lblIDQual;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ToolTip ToolTipMain;
        private System.Windows.Forms.Panel panelPER;
        private System.Windows.Forms.MaskedTextBox txtPhone;
        private System.Windows.Forms.Panel panelAddress;
        private HIPAAEntryUtils.CntrlRefGrid _refCntrl;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtExt = new System.Windows.Forms.TextBox();
            this.txtContact = new System.Windows.Forms.TextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.cmbEntityCode = new System.Windows.Forms.ComboBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.cmbIDQual = new System.Windows.Forms.ComboBox();
            this.txtIDCode = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.lblExtension = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblEntityCode = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblIDQual = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.panelAddress = new System.Windows.Forms.Panel();
            this.lblState = new System.Windows.Forms.Label();
            this.starAddress = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.starCity = new System.Windows.Forms.Label();
            this.starState = new System.Windows.Forms.Label();
            this.starZip = new System.Windows.Forms.Label();
            this.panelPER = new System.Windows.Forms.Panel();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.starEntity = new System.Windows.Forms.Label();
            this.starName = new System.Windows.Forms.Label();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this._refCntrl = new HIPAAEntryUtils.CntrlRefGrid();
            this.grpName.SuspendLayout();
            this.panelAddress.SuspendLayout();
            this.panelPER.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtExt
            // 
            this.txtExt.BackColor = System.Drawing.SystemColors.Window;
            this.txtExt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtExt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtExt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExt.Location = new System.Drawing.Point(712, 10);
            this.txtExt.MaxLength = 10;
            this.txtExt.Name = "txtExt";
            this.txtExt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtExt.Size = new System.Drawing.Size(42, 22);
            this.txtExt.TabIndex = 5;
            this.txtExt.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtContact
            // 
            this.txtContact.AcceptsReturn = true;
            this.txtContact.BackColor = System.Drawing.Color.White;
            this.txtContact.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContact.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtContact.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtContact.Location = new System.Drawing.Point(89, 9);
            this.txtContact.MaxLength = 60;
            this.txtContact.Name = "txtContact";
            this.txtContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtContact.Size = new System.Drawing.Size(385, 22);
            this.txtContact.TabIndex = 1;
            this.txtContact.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp.Location = new System.Drawing.Point(8, 240);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp.Size = new System.Drawing.Size(73, 33);
            this.btnHelp.TabIndex = 29;
            this.btnHelp.Text = "Help";
            this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = false;
            // 
            // cmbState
            // 
            this.cmbState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbState.BackColor = System.Drawing.Color.LightCyan;
            this.cmbState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbState.Location = new System.Drawing.Point(538, 53);
            this.cmbState.Name = "cmbState";
            this.cmbState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbState.Size = new System.Drawing.Size(81, 24);
            this.cmbState.TabIndex = 5;
            this.cmbState.Tag = "Facility State";
            this.cmbState.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // cmbEntityCode
            // 
            this.cmbEntityCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbEntityCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbEntityCode.BackColor = System.Drawing.Color.LightCyan;
            this.cmbEntityCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbEntityCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbEntityCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEntityCode.Location = new System.Drawing.Point(96, 29);
            this.cmbEntityCode.Name = "cmbEntityCode";
            this.cmbEntityCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbEntityCode.Size = new System.Drawing.Size(155, 24);
            this.cmbEntityCode.TabIndex = 1;
            this.cmbEntityCode.Tag = "Facility Code";
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLastName.Location = new System.Drawing.Point(394, 29);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLastName.Size = new System.Drawing.Size(367, 22);
            this.txtLastName.TabIndex = 4;
            this.txtLastName.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // cmbIDQual
            // 
            this.cmbIDQual.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIDQual.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIDQual.BackColor = System.Drawing.Color.White;
            this.cmbIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbIDQual.Items.AddRange(new object[] {
            "24 - Employer's Identification Number",
            "34 - Social Security Number",
            "XX - National Provider Identifier"});
            this.cmbIDQual.Location = new System.Drawing.Point(96, 59);
            this.cmbIDQual.Name = "cmbIDQual";
            this.cmbIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbIDQual.Size = new System.Drawing.Size(302, 24);
            this.cmbIDQual.TabIndex = 7;
            this.cmbIDQual.Tag = "Facility ID Qualifier";
            this.cmbIDQual.SelectedIndexChanged += new System.EventHandler(this.CmbIDQual_SelectedIndexChanged);
            this.cmbIDQual.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtIDCode
            // 
            this.txtIDCode.AcceptsReturn = true;
            this.txtIDCode.BackColor = System.Drawing.Color.White;
            this.txtIDCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIDCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtIDCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtIDCode.Location = new System.Drawing.Point(473, 59);
            this.txtIDCode.MaxLength = 0;
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtIDCode.Size = new System.Drawing.Size(288, 22);
            this.txtIDCode.TabIndex = 9;
            this.txtIDCode.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(624, 232);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSave.Size = new System.Drawing.Size(65, 41);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "&Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.CausesValidation = false;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(704, 232);
            this.btnClear.Name = "btnClear";
            this.btnClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClear.Size = new System.Drawing.Size(65, 41);
            this.btnClear.TabIndex = 31;
            this.btnClear.Text = "&Clear";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // txtAddress1
            // 
            this.txtAddress1.AcceptsReturn = true;
            this.txtAddress1.BackColor = System.Drawing.Color.LightCyan;
            this.txtAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddress1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddress1.Location = new System.Drawing.Point(90, 2);
            this.txtAddress1.MaxLength = 55;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddress1.Size = new System.Drawing.Size(529, 22);
            this.txtAddress1.TabIndex = 1;
            this.txtAddress1.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtAddress2
            // 
            this.txtAddress2.AcceptsReturn = true;
            this.txtAddress2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddress2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddress2.Location = new System.Drawing.Point(91, 27);
            this.txtAddress2.MaxLength = 55;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddress2.Size = new System.Drawing.Size(528, 22);
            this.txtAddress2.TabIndex = 2;
            this.txtAddress2.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtCity
            // 
            this.txtCity.AcceptsReturn = true;
            this.txtCity.BackColor = System.Drawing.Color.LightCyan;
            this.txtCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCity.Location = new System.Drawing.Point(234, 53);
            this.txtCity.MaxLength = 30;
            this.txtCity.Name = "txtCity";
            this.txtCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCity.Size = new System.Drawing.Size(249, 22);
            this.txtCity.TabIndex = 4;
            this.txtCity.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtZip
            // 
            this.txtZip.AcceptsReturn = true;
            this.txtZip.BackColor = System.Drawing.Color.LightCyan;
            this.txtZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtZip.Location = new System.Drawing.Point(90, 53);
            this.txtZip.MaxLength = 13;
            this.txtZip.Name = "txtZip";
            this.txtZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtZip.Size = new System.Drawing.Size(89, 22);
            this.txtZip.TabIndex = 3;
            this.txtZip.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtZip_KeyPress);
            this.txtZip.Validated += new System.EventHandler(this.TxtZip_Validated);
            // 
            // lblExtension
            // 
            this.lblExtension.AutoSize = true;
            this.lblExtension.BackColor = System.Drawing.SystemColors.Control;
            this.lblExtension.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExtension.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExtension.Location = new System.Drawing.Point(678, 13);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblExtension.Size = new System.Drawing.Size(32, 16);
            this.lblExtension.TabIndex = 4;
            this.lblExtension.Text = "Ext.:";
            this.lblExtension.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.BackColor = System.Drawing.SystemColors.Control;
            this.lblPhone.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhone.Location = new System.Drawing.Point(478, 13);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPhone.Size = new System.Drawing.Size(50, 16);
            this.lblPhone.TabIndex = 2;
            this.lblPhone.Text = "Phone:";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.BackColor = System.Drawing.SystemColors.Control;
            this.lblContact.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblContact.Location = new System.Drawing.Point(30, 12);
            this.lblContact.Name = "lblContact";
            this.lblContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContact.Size = new System.Drawing.Size(56, 16);
            this.lblContact.TabIndex = 0;
            this.lblContact.Text = "Contact:";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEntityCode
            // 
            this.lblEntityCode.AutoSize = true;
            this.lblEntityCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblEntityCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEntityCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEntityCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEntityCode.Location = new System.Drawing.Point(6, 32);
            this.lblEntityCode.Name = "lblEntityCode";
            this.lblEntityCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEntityCode.Size = new System.Drawing.Size(89, 16);
            this.lblEntityCode.TabIndex = 0;
            this.lblEntityCode.Text = "Facility Code:";
            this.lblEntityCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.SystemColors.Control;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLast.Location = new System.Drawing.Point(268, 32);
            this.lblLast.Name = "lblLast";
            this.lblLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLast.Size = new System.Drawing.Size(126, 16);
            this.lblLast.TabIndex = 3;
            this.lblLast.Text = "Organization Name:";
            this.lblLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.SystemColors.Control;
            this.lblID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblID.Location = new System.Drawing.Point(406, 62);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblID.Size = new System.Drawing.Size(67, 16);
            this.lblID.TabIndex = 8;
            this.lblID.Text = "Facility ID:";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress1.Location = new System.Drawing.Point(16, 5);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress1.Size = new System.Drawing.Size(72, 16);
            this.lblAddress1.TabIndex = 10;
            this.lblAddress1.Text = "Address 1:";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIDQual
            // 
            this.lblIDQual.AutoSize = true;
            this.lblIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIDQual.Location = new System.Drawing.Point(18, 62);
            this.lblIDQual.Name = "lblIDQual";
            this.lblIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIDQual.Size = new System.Drawing.Size(76, 16);
            this.lblIDQual.TabIndex = 6;
            this.lblIDQual.Text = "ID Qualifier:";
            this.lblIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress2.Location = new System.Drawing.Point(16, 30);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress2.Size = new System.Drawing.Size(69, 16);
            this.lblAddress2.TabIndex = 13;
            this.lblAddress2.Text = "Address2:";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.BackColor = System.Drawing.SystemColors.Control;
            this.lblCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCity.Location = new System.Drawing.Point(199, 56);
            this.lblCity.Name = "lblCity";
            this.lblCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCity.Size = new System.Drawing.Size(33, 16);
            this.lblCity.TabIndex = 15;
            this.lblCity.Text = "City:";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpName
            // 
            this.grpName.BackColor = System.Drawing.SystemColors.Control;
            this.grpName.Controls.Add(this.panelAddress);
            this.grpName.Controls.Add(this.panelPER);
            this.grpName.Controls.Add(this.btnHelp);
            this.grpName.Controls.Add(this.cmbEntityCode);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.cmbIDQual);
            this.grpName.Controls.Add(this.txtIDCode);
            this.grpName.Controls.Add(this.btnSave);
            this.grpName.Controls.Add(this.btnClear);
            this.grpName.Controls.Add(this.lblEntityCode);
            this.grpName.Controls.Add(this.lblLast);
            this.grpName.Controls.Add(this.lblIDQual);
            this.grpName.Controls.Add(this.lblID);
            this.grpName.Controls.Add(this.starEntity);
            this.grpName.Controls.Add(this.starName);
            this.grpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpName.Location = new System.Drawing.Point(7, 8);
            this.grpName.Name = "grpName";
            this.grpName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpName.Size = new System.Drawing.Size(777, 281);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Service Facility Information";
            // 
            // panelAddress
            // 
            this.panelAddress.Controls.Add(this.lblAddress1);
            this.panelAddress.Controls.Add(this.lblState);
            this.panelAddress.Controls.Add(this.starAddress);
            this.panelAddress.Controls.Add(this.lblZip);
            this.panelAddress.Controls.Add(this.cmbState);
            this.panelAddress.Controls.Add(this.lblCity);
            this.panelAddress.Controls.Add(this.lblAddress2);
            this.panelAddress.Controls.Add(this.txtZip);
            this.panelAddress.Controls.Add(this.txtCity);
            this.panelAddress.Controls.Add(this.txtAddress2);
            this.panelAddress.Controls.Add(this.txtAddress1);
            this.panelAddress.Controls.Add(this.starCity);
            this.panelAddress.Controls.Add(this.starState);
            this.panelAddress.Controls.Add(this.starZip);
            this.panelAddress.Location = new System.Drawing.Point(6, 86);
            this.panelAddress.Name = "panelAddress";
            this.panelAddress.Size = new System.Drawing.Size(765, 106);
            this.panelAddress.TabIndex = 0;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.SystemColors.Control;
            this.lblState.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblState.Location = new System.Drawing.Point(494, 56);
            this.lblState.Name = "lblState";
            this.lblState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblState.Size = new System.Drawing.Size(42, 16);
            this.lblState.TabIndex = 1;
            this.lblState.Text = "State:";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starAddress
            // 
            this.starAddress.AutoSize = true;
            this.starAddress.BackColor = System.Drawing.SystemColors.Control;
            this.starAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.starAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starAddress.ForeColor = System.Drawing.Color.Red;
            this.starAddress.Location = new System.Drawing.Point(619, 7);
            this.starAddress.Name = "starAddress";
            this.starAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starAddress.Size = new System.Drawing.Size(14, 16);
            this.starAddress.TabIndex = 12;
            this.starAddress.Text = "*";
            this.starAddress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.BackColor = System.Drawing.SystemColors.Control;
            this.lblZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZip.Location = new System.Drawing.Point(54, 56);
            this.lblZip.Name = "lblZip";
            this.lblZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblZip.Size = new System.Drawing.Size(30, 16);
            this.lblZip.TabIndex = 21;
            this.lblZip.Text = "Zip:";
            this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starCity
            // 
            this.starCity.AutoSize = true;
            this.starCity.BackColor = System.Drawing.SystemColors.Control;
            this.starCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCity.ForeColor = System.Drawing.Color.Red;
            this.starCity.Location = new System.Drawing.Point(481, 52);
            this.starCity.Name = "starCity";
            this.starCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCity.Size = new System.Drawing.Size(14, 16);
            this.starCity.TabIndex = 17;
            this.starCity.Text = "*";
            this.starCity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starState
            // 
            this.starState.AutoSize = true;
            this.starState.BackColor = System.Drawing.SystemColors.Control;
            this.starState.Cursor = System.Windows.Forms.Cursors.Default;
            this.starState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starState.ForeColor = System.Drawing.Color.Red;
            this.starState.Location = new System.Drawing.Point(618, 52);
            this.starState.Name = "starState";
            this.starState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starState.Size = new System.Drawing.Size(14, 16);
            this.starState.TabIndex = 20;
            this.starState.Text = "*";
            this.starState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starZip
            // 
            this.starZip.AutoSize = true;
            this.starZip.BackColor = System.Drawing.SystemColors.Control;
            this.starZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.starZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starZip.ForeColor = System.Drawing.Color.Red;
            this.starZip.Location = new System.Drawing.Point(178, 52);
            this.starZip.Name = "starZip";
            this.starZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starZip.Size = new System.Drawing.Size(14, 16);
            this.starZip.TabIndex = 23;
            this.starZip.Text = "*";
            this.starZip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelPER
            // 
            this.panelPER.Controls.Add(this.txtPhone);
            this.panelPER.Controls.Add(this.txtExt);
            this.panelPER.Controls.Add(this.lblContact);
            this.panelPER.Controls.Add(this.txtContact);
            this.panelPER.Controls.Add(this.lblPhone);
            this.panelPER.Controls.Add(this.lblExtension);
            this.panelPER.Location = new System.Drawing.Point(6, 195);
            this.panelPER.Name = "panelPER";
            this.panelPER.Size = new System.Drawing.Size(765, 37);
            this.panelPER.TabIndex = 28;
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtPhone.Location = new System.Drawing.Point(530, 10);
            this.txtPhone.Mask = "(999) 000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(141, 22);
            this.txtPhone.TabIndex = 3;
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPhone.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // starEntity
            // 
            this.starEntity.AutoSize = true;
            this.starEntity.BackColor = System.Drawing.SystemColors.Control;
            this.starEntity.Cursor = System.Windows.Forms.Cursors.Default;
            this.starEntity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starEntity.ForeColor = System.Drawing.Color.Red;
            this.starEntity.Location = new System.Drawing.Point(252, 27);
            this.starEntity.Name = "starEntity";
            this.starEntity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starEntity.Size = new System.Drawing.Size(14, 16);
            this.starEntity.TabIndex = 2;
            this.starEntity.Text = "*";
            this.starEntity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starName
            // 
            this.starName.AutoSize = true;
            this.starName.BackColor = System.Drawing.SystemColors.Control;
            this.starName.Cursor = System.Windows.Forms.Cursors.Default;
            this.starName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starName.ForeColor = System.Drawing.Color.Red;
            this.starName.Location = new System.Drawing.Point(760, 27);
            this.starName.Name = "starName";
            this.starName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starName.Size = new System.Drawing.Size(14, 16);
            this.starName.TabIndex = 5;
            this.starName.Text = "*";
            this.starName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _refCntrl
            // 
            this._refCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._refCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refCntrl.Location = new System.Drawing.Point(7, 295);
            this._refCntrl.MaxRefQuantity = 0;
            this._refCntrl.Name = "_refCntrl";
            this._refCntrl.Size = new System.Drawing.Size(776, 166);
            this._refCntrl.TabIndex = 2;
            // 
            // CntrlFacility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._refCntrl);
            this.Controls.Add(this.grpName);
            this.Name = "CntrlFacility";
            this.Size = new System.Drawing.Size(824, 491);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.panelAddress.ResumeLayout(false);
            this.panelAddress.PerformLayout();
            this.panelPER.ResumeLayout(false);
            this.panelPER.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
