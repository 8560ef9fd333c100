namespace HIPAAClaimEntry.ProviderControls
{
    partial class CntrlAmbulance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpPickUp = new System.Windows.Forms.GroupBox();
            this.txtAddPickUp2 = new System.Windows.Forms.TextBox();
            this.txtAddPickUp1 = new System.Windows.Forms.TextBox();
            this.cmbStatePickUp = new System.Windows.Forms.ComboBox();
            this.txtZipPickUp = new System.Windows.Forms.TextBox();
            this.txtCityPickUp = new System.Windows.Forms.TextBox();
            this.btnClearPickUp = new System.Windows.Forms.Button();
            this.btnSavePickUp = new System.Windows.Forms.Button();
            this.lblStateP = new System.Windows.Forms.Label();
            this.lblZipP = new System.Windows.Forms.Label();
            this.lblCityP = new System.Windows.Forms.Label();
            this.lblAddress2P = new System.Windows.Forms.Label();
            this.lblAddress1P = new System.Windows.Forms.Label();
            this.starAddress1P = new System.Windows.Forms.Label();
            this.starCityP = new System.Windows.Forms.Label();
            this.txtAddDropOff2 = new System.Windows.Forms.TextBox();
            this.txtAddDropOff1 = new System.Windows.Forms.TextBox();
            this.cmbStateDropOff = new System.Windows.Forms.ComboBox();
            this.txtZipDropOff = new System.Windows.Forms.TextBox();
            this.txtCityDropOff = new System.Windows.Forms.TextBox();
            this.btnClearDropOff = new System.Windows.Forms.Button();
            this.btnSaveDropOff = new System.Windows.Forms.Button();
            this.lblLastD = new System.Windows.Forms.Label();
            this.lblStateD = new System.Windows.Forms.Label();
            this.lblZipD = new System.Windows.Forms.Label();
            this.lblCityD = new System.Windows.Forms.Label();
            this.lblAddress2D = new System.Windows.Forms.Label();
            this.lblAddress1D = new System.Windows.Forms.Label();
            this.starAddress1D = new System.Windows.Forms.Label();
            this.grpDropOff = new System.Windows.Forms.GroupBox();
            this.txtNameDropOff = new System.Windows.Forms.TextBox();
            this.starCityD = new System.Windows.Forms.Label();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.grpPickUp.SuspendLayout();
            this.grpDropOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPickUp
            // 
            this.grpPickUp.BackColor = System.Drawing.SystemColors.Control;
            this.grpPickUp.Controls.Add(this.txtAddPickUp2);
            this.grpPickUp.Controls.Add(this.txtAddPickUp1);
            this.grpPickUp.Controls.Add(this.cmbStatePickUp);
            this.grpPickUp.Controls.Add(this.txtZipPickUp);
            this.grpPickUp.Controls.Add(this.txtCityPickUp);
            this.grpPickUp.Controls.Add(this.btnClearPickUp);
            this.grpPickUp.Controls.Add(this.btnSavePickUp);
            this.grpPickUp.Controls.Add(this.lblStateP);
            this.grpPickUp.Controls.Add(this.lblZipP);
            this.grpPickUp.Controls.Add(this.lblCityP);
            this.grpPickUp.Controls.Add(this.lblAddress2P);
            this.grpPickUp.Controls.Add(this.lblAddress1P);
            this.grpPickUp.Controls.Add(this.starAddress1P);
            this.grpPickUp.Controls.Add(this.starCityP);
            this.grpPickUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPickUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPickUp.Location = new System.Drawing.Point(8, 6);
            this.grpPickUp.Name = "grpPickUp";
            this.grpPickUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPickUp.Size = new System.Drawing.Size(777, 145);
            this.grpPickUp.TabIndex = 0;
            this.grpPickUp.TabStop = false;
            this.grpPickUp.Text = "Ambulance Pick-Up Location Information";
            // 
            // txtAddPickUp2
            // 
            this.txtAddPickUp2.AcceptsReturn = true;
            this.txtAddPickUp2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddPickUp2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddPickUp2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddPickUp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddPickUp2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddPickUp2.Location = new System.Drawing.Point(472, 24);
            this.txtAddPickUp2.MaxLength = 55;
            this.txtAddPickUp2.Name = "txtAddPickUp2";
            this.txtAddPickUp2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddPickUp2.Size = new System.Drawing.Size(297, 22);
            this.txtAddPickUp2.TabIndex = 4;
            // 
            // txtAddPickUp1
            // 
            this.txtAddPickUp1.AcceptsReturn = true;
            this.txtAddPickUp1.BackColor = System.Drawing.Color.LightCyan;
            this.txtAddPickUp1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddPickUp1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddPickUp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddPickUp1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddPickUp1.Location = new System.Drawing.Point(80, 24);
            this.txtAddPickUp1.MaxLength = 55;
            this.txtAddPickUp1.Name = "txtAddPickUp1";
            this.txtAddPickUp1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddPickUp1.Size = new System.Drawing.Size(305, 22);
            this.txtAddPickUp1.TabIndex = 1;
            // 
            // cmbStatePickUp
            // 
            this.cmbStatePickUp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStatePickUp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStatePickUp.BackColor = System.Drawing.SystemColors.Window;
            this.cmbStatePickUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbStatePickUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbStatePickUp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbStatePickUp.Location = new System.Drawing.Point(680, 64);
            this.cmbStatePickUp.Name = "cmbStatePickUp";
            this.cmbStatePickUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbStatePickUp.Size = new System.Drawing.Size(89, 24);
            this.cmbStatePickUp.TabIndex = 9;
            this.cmbStatePickUp.Tag = "Pick-up State";
            // 
            // txtZipPickUp
            // 
            this.txtZipPickUp.AcceptsReturn = true;
            this.txtZipPickUp.BackColor = System.Drawing.SystemColors.Window;
            this.txtZipPickUp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZipPickUp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtZipPickUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZipPickUp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtZipPickUp.Location = new System.Drawing.Point(80, 64);
            this.txtZipPickUp.MaxLength = 9;
            this.txtZipPickUp.Name = "txtZipPickUp";
            this.txtZipPickUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtZipPickUp.Size = new System.Drawing.Size(137, 22);
            this.txtZipPickUp.TabIndex = 6;
            this.txtZipPickUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtZipPickUp_KeyPress);
            this.txtZipPickUp.Validated += new System.EventHandler(this.TxtZipPickUp_Validated);
            // 
            // txtCityPickUp
            // 
            this.txtCityPickUp.AcceptsReturn = true;
            this.txtCityPickUp.BackColor = System.Drawing.Color.LightCyan;
            this.txtCityPickUp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCityPickUp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCityPickUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCityPickUp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCityPickUp.Location = new System.Drawing.Point(288, 64);
            this.txtCityPickUp.MaxLength = 30;
            this.txtCityPickUp.Name = "txtCityPickUp";
            this.txtCityPickUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCityPickUp.Size = new System.Drawing.Size(305, 22);
            this.txtCityPickUp.TabIndex = 7;
            // 
            // btnClearPickUp
            // 
            this.btnClearPickUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearPickUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClearPickUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearPickUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearPickUp.Location = new System.Drawing.Point(712, 96);
            this.btnClearPickUp.Name = "btnClearPickUp";
            this.btnClearPickUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClearPickUp.Size = new System.Drawing.Size(57, 41);
            this.btnClearPickUp.TabIndex = 19;
            this.btnClearPickUp.Text = "Clear";
            this.btnClearPickUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearPickUp.UseVisualStyleBackColor = false;
            this.btnClearPickUp.Click += new System.EventHandler(this.BtnClearPickUp_Click);
            // 
            // btnSavePickUp
            // 
            this.btnSavePickUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnSavePickUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSavePickUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSavePickUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSavePickUp.Location = new System.Drawing.Point(648, 96);
            this.btnSavePickUp.Name = "btnSavePickUp";
            this.btnSavePickUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSavePickUp.Size = new System.Drawing.Size(57, 41);
            this.btnSavePickUp.TabIndex = 18;
            this.btnSavePickUp.Text = "Save";
            this.btnSavePickUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSavePickUp.UseVisualStyleBackColor = false;
            this.btnSavePickUp.Click += new System.EventHandler(this.BtnSavePickUp_Click);
            // 
            // lblStateP
            // 
            this.lblStateP.AutoSize = true;
            this.lblStateP.BackColor = System.Drawing.SystemColors.Control;
            this.lblStateP.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStateP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStateP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStateP.Location = new System.Drawing.Point(638, 67);
            this.lblStateP.Name = "lblStateP";
            this.lblStateP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStateP.Size = new System.Drawing.Size(39, 16);
            this.lblStateP.TabIndex = 8;
            this.lblStateP.Text = "State";
            this.lblStateP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZipP
            // 
            this.lblZipP.AutoSize = true;
            this.lblZipP.BackColor = System.Drawing.SystemColors.Control;
            this.lblZipP.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblZipP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZipP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZipP.Location = new System.Drawing.Point(47, 67);
            this.lblZipP.Name = "lblZipP";
            this.lblZipP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblZipP.Size = new System.Drawing.Size(27, 16);
            this.lblZipP.TabIndex = 11;
            this.lblZipP.Text = "Zip";
            this.lblZipP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCityP
            // 
            this.lblCityP.AutoSize = true;
            this.lblCityP.BackColor = System.Drawing.SystemColors.Control;
            this.lblCityP.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCityP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCityP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCityP.Location = new System.Drawing.Point(255, 66);
            this.lblCityP.Name = "lblCityP";
            this.lblCityP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCityP.Size = new System.Drawing.Size(30, 16);
            this.lblCityP.TabIndex = 5;
            this.lblCityP.Text = "City";
            this.lblCityP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress2P
            // 
            this.lblAddress2P.AutoSize = true;
            this.lblAddress2P.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress2P.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress2P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress2P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress2P.Location = new System.Drawing.Point(403, 27);
            this.lblAddress2P.Name = "lblAddress2P";
            this.lblAddress2P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress2P.Size = new System.Drawing.Size(66, 16);
            this.lblAddress2P.TabIndex = 3;
            this.lblAddress2P.Text = "Address2";
            this.lblAddress2P.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress1P
            // 
            this.lblAddress1P.AutoSize = true;
            this.lblAddress1P.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress1P.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress1P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress1P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress1P.Location = new System.Drawing.Point(8, 26);
            this.lblAddress1P.Name = "lblAddress1P";
            this.lblAddress1P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress1P.Size = new System.Drawing.Size(69, 16);
            this.lblAddress1P.TabIndex = 0;
            this.lblAddress1P.Text = "Address 1";
            this.lblAddress1P.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starAddress1P
            // 
            this.starAddress1P.AutoSize = true;
            this.starAddress1P.BackColor = System.Drawing.SystemColors.Control;
            this.starAddress1P.Cursor = System.Windows.Forms.Cursors.Default;
            this.starAddress1P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starAddress1P.ForeColor = System.Drawing.Color.Red;
            this.starAddress1P.Location = new System.Drawing.Point(384, 24);
            this.starAddress1P.Name = "starAddress1P";
            this.starAddress1P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starAddress1P.Size = new System.Drawing.Size(14, 16);
            this.starAddress1P.TabIndex = 2;
            this.starAddress1P.Text = "*";
            this.starAddress1P.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCityP
            // 
            this.starCityP.AutoSize = true;
            this.starCityP.BackColor = System.Drawing.SystemColors.Control;
            this.starCityP.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCityP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCityP.ForeColor = System.Drawing.Color.Red;
            this.starCityP.Location = new System.Drawing.Point(592, 64);
            this.starCityP.Name = "starCityP";
            this.starCityP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCityP.Size = new System.Drawing.Size(14, 16);
            this.starCityP.TabIndex = 7;
            this.starCityP.Text = "*";
            this.starCityP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAddDropOff2
            // 
            this.txtAddDropOff2.AcceptsReturn = true;
            this.txtAddDropOff2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddDropOff2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddDropOff2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddDropOff2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddDropOff2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddDropOff2.Location = new System.Drawing.Point(472, 64);
            this.txtAddDropOff2.MaxLength = 55;
            this.txtAddDropOff2.Name = "txtAddDropOff2";
            this.txtAddDropOff2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddDropOff2.Size = new System.Drawing.Size(297, 22);
            this.txtAddDropOff2.TabIndex = 6;
            // 
            // txtAddDropOff1
            // 
            this.txtAddDropOff1.AcceptsReturn = true;
            this.txtAddDropOff1.BackColor = System.Drawing.Color.LightCyan;
            this.txtAddDropOff1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddDropOff1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddDropOff1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddDropOff1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddDropOff1.Location = new System.Drawing.Point(80, 64);
            this.txtAddDropOff1.MaxLength = 55;
            this.txtAddDropOff1.Name = "txtAddDropOff1";
            this.txtAddDropOff1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddDropOff1.Size = new System.Drawing.Size(305, 22);
            this.txtAddDropOff1.TabIndex = 3;
            // 
            // cmbStateDropOff
            // 
            this.cmbStateDropOff.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStateDropOff.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStateDropOff.BackColor = System.Drawing.SystemColors.Window;
            this.cmbStateDropOff.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbStateDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbStateDropOff.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbStateDropOff.Location = new System.Drawing.Point(680, 104);
            this.cmbStateDropOff.Name = "cmbStateDropOff";
            this.cmbStateDropOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbStateDropOff.Size = new System.Drawing.Size(89, 24);
            this.cmbStateDropOff.TabIndex = 12;
            this.cmbStateDropOff.Tag = "Drop-Off State";
            // 
            // txtZipDropOff
            // 
            this.txtZipDropOff.AcceptsReturn = true;
            this.txtZipDropOff.BackColor = System.Drawing.SystemColors.Window;
            this.txtZipDropOff.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZipDropOff.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtZipDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZipDropOff.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtZipDropOff.Location = new System.Drawing.Point(80, 104);
            this.txtZipDropOff.MaxLength = 9;
            this.txtZipDropOff.Name = "txtZipDropOff";
            this.txtZipDropOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtZipDropOff.Size = new System.Drawing.Size(137, 22);
            this.txtZipDropOff.TabIndex = 8;
            this.txtZipDropOff.TextChanged += new System.EventHandler(this.TxtZipDropOff_TextChanged);
            this.txtZipDropOff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtZipDropOff_KeyPress);
            // 
            // txtCityDropOff
            // 
            this.txtCityDropOff.AcceptsReturn = true;
            this.txtCityDropOff.BackColor = System.Drawing.Color.LightCyan;
            this.txtCityDropOff.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCityDropOff.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCityDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCityDropOff.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCityDropOff.Location = new System.Drawing.Point(288, 104);
            this.txtCityDropOff.MaxLength = 30;
            this.txtCityDropOff.Name = "txtCityDropOff";
            this.txtCityDropOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCityDropOff.Size = new System.Drawing.Size(305, 22);
            this.txtCityDropOff.TabIndex = 10;
            // 
            // btnClearDropOff
            // 
            this.btnClearDropOff.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearDropOff.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClearDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearDropOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearDropOff.Location = new System.Drawing.Point(712, 136);
            this.btnClearDropOff.Name = "btnClearDropOff";
            this.btnClearDropOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClearDropOff.Size = new System.Drawing.Size(57, 41);
            this.btnClearDropOff.TabIndex = 21;
            this.btnClearDropOff.Text = "Clear";
            this.btnClearDropOff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearDropOff.UseVisualStyleBackColor = false;
            this.btnClearDropOff.Click += new System.EventHandler(this.BtnClearDropOff_Click);
            // 
            // btnSaveDropOff
            // 
            this.btnSaveDropOff.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveDropOff.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSaveDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSaveDropOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveDropOff.Location = new System.Drawing.Point(648, 136);
            this.btnSaveDropOff.Name = "btnSaveDropOff";
            this.btnSaveDropOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSaveDropOff.Size = new System.Drawing.Size(57, 41);
            this.btnSaveDropOff.TabIndex = 20;
            this.btnSaveDropOff.Text = "Save";
            this.btnSaveDropOff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveDropOff.UseVisualStyleBackColor = false;
            this.btnSaveDropOff.Click += new System.EventHandler(this.BtnSaveDropOff_Click);
            // 
            // lblLastD
            // 
            this.lblLastD.AutoSize = true;
            this.lblLastD.BackColor = System.Drawing.SystemColors.Control;
            this.lblLastD.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLastD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLastD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLastD.Location = new System.Drawing.Point(16, 27);
            this.lblLastD.Name = "lblLastD";
            this.lblLastD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLastD.Size = new System.Drawing.Size(118, 16);
            this.lblLastD.TabIndex = 0;
            this.lblLastD.Text = "Last / Organization";
            // 
            // lblStateD
            // 
            this.lblStateD.AutoSize = true;
            this.lblStateD.BackColor = System.Drawing.SystemColors.Control;
            this.lblStateD.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStateD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStateD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStateD.Location = new System.Drawing.Point(638, 107);
            this.lblStateD.Name = "lblStateD";
            this.lblStateD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStateD.Size = new System.Drawing.Size(39, 16);
            this.lblStateD.TabIndex = 11;
            this.lblStateD.Text = "State";
            this.lblStateD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZipD
            // 
            this.lblZipD.AutoSize = true;
            this.lblZipD.BackColor = System.Drawing.SystemColors.Control;
            this.lblZipD.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblZipD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZipD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZipD.Location = new System.Drawing.Point(47, 107);
            this.lblZipD.Name = "lblZipD";
            this.lblZipD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblZipD.Size = new System.Drawing.Size(27, 16);
            this.lblZipD.TabIndex = 7;
            this.lblZipD.Text = "Zip";
            this.lblZipD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCityD
            // 
            this.lblCityD.AutoSize = true;
            this.lblCityD.BackColor = System.Drawing.SystemColors.Control;
            this.lblCityD.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCityD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCityD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCityD.Location = new System.Drawing.Point(255, 107);
            this.lblCityD.Name = "lblCityD";
            this.lblCityD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCityD.Size = new System.Drawing.Size(30, 16);
            this.lblCityD.TabIndex = 9;
            this.lblCityD.Text = "City";
            this.lblCityD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress2D
            // 
            this.lblAddress2D.AutoSize = true;
            this.lblAddress2D.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress2D.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress2D.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress2D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress2D.Location = new System.Drawing.Point(404, 67);
            this.lblAddress2D.Name = "lblAddress2D";
            this.lblAddress2D.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress2D.Size = new System.Drawing.Size(66, 16);
            this.lblAddress2D.TabIndex = 5;
            this.lblAddress2D.Text = "Address2";
            this.lblAddress2D.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress1D
            // 
            this.lblAddress1D.AutoSize = true;
            this.lblAddress1D.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress1D.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress1D.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress1D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress1D.Location = new System.Drawing.Point(8, 67);
            this.lblAddress1D.Name = "lblAddress1D";
            this.lblAddress1D.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress1D.Size = new System.Drawing.Size(69, 16);
            this.lblAddress1D.TabIndex = 2;
            this.lblAddress1D.Text = "Address 1";
            this.lblAddress1D.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starAddress1D
            // 
            this.starAddress1D.AutoSize = true;
            this.starAddress1D.BackColor = System.Drawing.SystemColors.Control;
            this.starAddress1D.Cursor = System.Windows.Forms.Cursors.Default;
            this.starAddress1D.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starAddress1D.ForeColor = System.Drawing.Color.Red;
            this.starAddress1D.Location = new System.Drawing.Point(384, 64);
            this.starAddress1D.Name = "starAddress1D";
            this.starAddress1D.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starAddress1D.Size = new System.Drawing.Size(14, 16);
            this.starAddress1D.TabIndex = 4;
            this.starAddress1D.Text = "*";
            this.starAddress1D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grpDropOff
            // 
            this.grpDropOff.BackColor = System.Drawing.SystemColors.Control;
            this.grpDropOff.Controls.Add(this.txtAddDropOff2);
            this.grpDropOff.Controls.Add(this.txtNameDropOff);
            this.grpDropOff.Controls.Add(this.txtAddDropOff1);
            this.grpDropOff.Controls.Add(this.cmbStateDropOff);
            this.grpDropOff.Controls.Add(this.txtZipDropOff);
            this.grpDropOff.Controls.Add(this.txtCityDropOff);
            this.grpDropOff.Controls.Add(this.btnClearDropOff);
            this.grpDropOff.Controls.Add(this.btnSaveDropOff);
            this.grpDropOff.Controls.Add(this.lblLastD);
            this.grpDropOff.Controls.Add(this.lblStateD);
            this.grpDropOff.Controls.Add(this.lblZipD);
            this.grpDropOff.Controls.Add(this.lblCityD);
            this.grpDropOff.Controls.Add(this.lblAddress2D);
            this.grpDropOff.Controls.Add(this.lblAddress1D);
            this.grpDropOff.Controls.Add(this.starAddress1D);
            this.grpDropOff.Controls.Add(this.starCityD);
            this.grpDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpDropOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpDropOff.Location = new System.Drawing.Point(8, 157);
            this.grpDropOff.Name = "grpDropOff";
            this.grpDropOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpDropOff.Size = new System.Drawing.Size(777, 185);
            this.grpDropOff.TabIndex = 1;
            this.grpDropOff.TabStop = false;
            this.grpDropOff.Text = "Ambulance Drop-Off Location Information";
            // 
            // txtNameDropOff
            // 
            this.txtNameDropOff.AcceptsReturn = true;
            this.txtNameDropOff.BackColor = System.Drawing.SystemColors.Window;
            this.txtNameDropOff.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNameDropOff.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNameDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNameDropOff.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNameDropOff.Location = new System.Drawing.Point(138, 24);
            this.txtNameDropOff.MaxLength = 60;
            this.txtNameDropOff.Name = "txtNameDropOff";
            this.txtNameDropOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNameDropOff.Size = new System.Drawing.Size(633, 22);
            this.txtNameDropOff.TabIndex = 1;
            // 
            // starCityD
            // 
            this.starCityD.AutoSize = true;
            this.starCityD.BackColor = System.Drawing.SystemColors.Control;
            this.starCityD.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCityD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCityD.ForeColor = System.Drawing.Color.Red;
            this.starCityD.Location = new System.Drawing.Point(592, 104);
            this.starCityD.Name = "starCityD";
            this.starCityD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCityD.Size = new System.Drawing.Size(14, 16);
            this.starCityD.TabIndex = 9;
            this.starCityD.Text = "*";
            this.starCityD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CntrlAmbulance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPickUp);
            this.Controls.Add(this.grpDropOff);
            this.Name = "CntrlAmbulance";
            this.Size = new System.Drawing.Size(792, 349);
            this.grpPickUp.ResumeLayout(false);
            this.grpPickUp.PerformLayout();
            this.grpDropOff.ResumeLayout(false);
            this.grpDropOff.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpPickUp;
        private System.Windows.Forms.Label lblLastD;
        private System.Windows.Forms.GroupBox grpDropOff;
        private System.Windows.Forms.TextBox txtAddPickUp2;
        private System.Windows.Forms.TextBox txtAddPickUp1;
        private System.Windows.Forms.ComboBox cmbStatePickUp;
        private System.Windows.Forms.TextBox txtZipPickUp;
        private System.Windows.Forms.TextBox txtCityPickUp;
        private System.Windows.Forms.Button btnClearPickUp;
        private System.Windows.Forms.Button btnSavePickUp;
        private System.Windows.Forms.Label lblStateP;
        private System.Windows.Forms.Label lblZipP;
        private System.Windows.Forms.Label lblCityP;
        private System.Windows.Forms.Label lblAddress2P;
        private System.Windows.Forms.Label lblAddress1P;
        private System.Windows.Forms.Label starAddress1P;
        private System.Windows.Forms.Label starCityP;
        private System.Windows.Forms.TextBox txtAddDropOff2;
        private System.Windows.Forms.TextBox txtAddDropOff1;
        private System.Windows.Forms.ComboBox cmbStateDropOff;
        private System.Windows.Forms.TextBox txtZipDropOff;
        private System.Windows.Forms.TextBox txtCityDropOff;
        private System.Windows.Forms.Button btnClearDropOff;
        private System.Windows.Forms.Button btnSaveDropOff;
        private System.Windows.Forms.Label lblStateD;
        private System.Windows.Forms.Label lblZipD;
        private System.Windows.Forms.Label lblCityD;
        private System.Windows.Forms.Label lblAddress2D;
        private System.Windows.Forms.Label lblAddress1D;
        private System.Windows.Forms.Label starAddress1D;
        private System.Windows.Forms.Label starCityD;
        private System.Windows.Forms.ToolTip ToolTipMain;
        private System.Windows.Forms.TextBox txtNameDropOff;
    }
}
