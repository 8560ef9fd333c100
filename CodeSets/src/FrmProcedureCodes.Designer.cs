namespace CodeSets
{
    partial class FrmProcedureCodes
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpErrorMessage = new System.Windows.Forms.GroupBox();
            this.btnCreateTable = new System.Windows.Forms.Button();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.txtCodeFilter = new System.Windows.Forms.TextBox();
            this.txtDescriptionFilter = new System.Windows.Forms.TextBox();
            this.btnLoadTxt = new System.Windows.Forms.Button();
            this.lblRecordsLoaded = new System.Windows.Forms.Label();
            this.txtRecordsLoaded = new System.Windows.Forms.TextBox();
            this.btnLoadXlsx = new System.Windows.Forms.Button();
            this.lblErrors = new System.Windows.Forms.Label();
            this.dgvCodes = new System.Windows.Forms.DataGridView();
            this.bindingSourceDgv = new System.Windows.Forms.BindingSource(this.components);
            this.grpCount = new System.Windows.Forms.GroupBox();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.lblRecordsInTable = new System.Windows.Forms.Label();
            this.grpLoadCodes = new System.Windows.Forms.GroupBox();
            this.chkFirstLineHeader = new System.Windows.Forms.CheckBox();
            this.btnTry = new System.Windows.Forms.Button();
            this.pnlType = new System.Windows.Forms.Panel();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.panelShortDesc = new System.Windows.Forms.Panel();
            this.rbToPositionShortDesc = new System.Windows.Forms.RadioButton();
            this.txtFirstSymbShortDesc = new System.Windows.Forms.TextBox();
            this.rbToEOLShortDesc = new System.Windows.Forms.RadioButton();
            this.txtLastSymbShortDesc = new System.Windows.Forms.TextBox();
            this.lblFirstSymbShortDesc = new System.Windows.Forms.Label();
            this.chkShortDesc = new System.Windows.Forms.CheckBox();
            this.lblType = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbToEOL = new System.Windows.Forms.RadioButton();
            this.rbToPosition = new System.Windows.Forms.RadioButton();
            this.btnLoad = new System.Windows.Forms.Button();
            this.lblFirstSymbDesc = new System.Windows.Forms.Label();
            this.txtLastSymbDesc = new System.Windows.Forms.TextBox();
            this.txtFirstSymbDesc = new System.Windows.Forms.TextBox();
            this.lblLastSymbCodes = new System.Windows.Forms.Label();
            this.lblFirstSymbCodes = new System.Windows.Forms.Label();
            this.txtLastSymbCodes = new System.Windows.Forms.TextBox();
            this.txtFirstSymbCodes = new System.Windows.Forms.TextBox();
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblLoad = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblCodes = new System.Windows.Forms.Label();
            this.grpLoadCPT = new System.Windows.Forms.GroupBox();
            this.btnTryDelim = new System.Windows.Forms.Button();
            this.pnlTypeDelim = new System.Windows.Forms.Panel();
            this.cmbTypeDelim = new System.Windows.Forms.ComboBox();
            this.lblTypeDelim = new System.Windows.Forms.Label();
            this.chkFirstLineCPTHeader = new System.Windows.Forms.CheckBox();
            this.txtDelimiter = new System.Windows.Forms.TextBox();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.btnCancelCPT = new System.Windows.Forms.Button();
            this.btnLoadCPTFile = new System.Windows.Forms.Button();
            this.lblDescField = new System.Windows.Forms.Label();
            this.txtDescField = new System.Windows.Forms.TextBox();
            this.lblCodeField = new System.Windows.Forms.Label();
            this.txtCodeField = new System.Windows.Forms.TextBox();
            this.lblDescCPT = new System.Windows.Forms.Label();
            this.lblCodeCPT = new System.Windows.Forms.Label();
            this.btnChooseFileCPT = new System.Windows.Forms.Button();
            this.txtPathCPT = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.grpZip = new System.Windows.Forms.GroupBox();
            this.lblPrimaryField = new System.Windows.Forms.Label();
            this.txtPrimaryField = new System.Windows.Forms.TextBox();
            this.chkPrimary = new System.Windows.Forms.CheckBox();
            this.lblStateField = new System.Windows.Forms.Label();
            this.btnTryDelimZip = new System.Windows.Forms.Button();
            this.txtStateField = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.chkFirstLineZipHeader = new System.Windows.Forms.CheckBox();
            this.txtDelimiterZip = new System.Windows.Forms.TextBox();
            this.lblDelimiterZip = new System.Windows.Forms.Label();
            this.btnCancelLoadZip = new System.Windows.Forms.Button();
            this.btnLoadZipFile = new System.Windows.Forms.Button();
            this.lblCityField = new System.Windows.Forms.Label();
            this.txtCityField = new System.Windows.Forms.TextBox();
            this.lblZipField = new System.Windows.Forms.Label();
            this.txtZipField = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.btnChooseFileZip = new System.Windows.Forms.Button();
            this.txtPathZip = new System.Windows.Forms.TextBox();
            this.lblLoadZip = new System.Windows.Forms.Label();
            this.grpErrorMessage.SuspendLayout();
            this.grpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDgv)).BeginInit();
            this.grpCount.SuspendLayout();
            this.grpLoadCodes.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.panelShortDesc.SuspendLayout();
            this.grpLoadCPT.SuspendLayout();
            this.pnlTypeDelim.SuspendLayout();
            this.grpZip.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpErrorMessage
            // 
            this.grpErrorMessage.Controls.Add(this.btnCreateTable);
            this.grpErrorMessage.Controls.Add(this.grpSearch);
            this.grpErrorMessage.Controls.Add(this.btnLoadTxt);
            this.grpErrorMessage.Controls.Add(this.lblRecordsLoaded);
            this.grpErrorMessage.Controls.Add(this.txtRecordsLoaded);
            this.grpErrorMessage.Controls.Add(this.btnLoadXlsx);
            this.grpErrorMessage.Controls.Add(this.lblErrors);
            this.grpErrorMessage.Location = new System.Drawing.Point(4, -3);
            this.grpErrorMessage.Name = "grpErrorMessage";
            this.grpErrorMessage.Size = new System.Drawing.Size(734, 88);
            this.grpErrorMessage.TabIndex = 0;
            this.grpErrorMessage.TabStop = false;
            // 
            // btnCreateTable
            // 
            this.btnCreateTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCreateTable.Location = new System.Drawing.Point(220, 50);
            this.btnCreateTable.Name = "btnCreateTable";
            this.btnCreateTable.Size = new System.Drawing.Size(328, 25);
            this.btnCreateTable.TabIndex = 1;
            this.btnCreateTable.Text = "Create table ";
            this.btnCreateTable.UseVisualStyleBackColor = false;
            this.btnCreateTable.Click += new System.EventHandler(this.BtnCreateTable_Click);
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.btnClearFilter);
            this.grpSearch.Controls.Add(this.txtCodeFilter);
            this.grpSearch.Controls.Add(this.txtDescriptionFilter);
            this.grpSearch.Location = new System.Drawing.Point(39, 41);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(624, 42);
            this.grpSearch.TabIndex = 11;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "Search Codes";
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearFilter.Location = new System.Drawing.Point(597, 13);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(22, 22);
            this.btnClearFilter.TabIndex = 12;
            this.btnClearFilter.Text = "X";
            this.btnClearFilter.UseVisualStyleBackColor = false;
            this.btnClearFilter.Click += new System.EventHandler(this.BtnClearFilter_Click);
            // 
            // txtCodeFilter
            // 
            this.txtCodeFilter.ForeColor = System.Drawing.Color.Gray;
            this.txtCodeFilter.Location = new System.Drawing.Point(7, 14);
            this.txtCodeFilter.Name = "txtCodeFilter";
            this.txtCodeFilter.Size = new System.Drawing.Size(80, 20);
            this.txtCodeFilter.TabIndex = 10;
            this.txtCodeFilter.Enter += new System.EventHandler(this.TxtCodeFilter_Enter);
            this.txtCodeFilter.Leave += new System.EventHandler(this.TxtCodeFilter_Leave);
            // 
            // txtDescriptionFilter
            // 
            this.txtDescriptionFilter.ForeColor = System.Drawing.Color.Gray;
            this.txtDescriptionFilter.Location = new System.Drawing.Point(93, 14);
            this.txtDescriptionFilter.Name = "txtDescriptionFilter";
            this.txtDescriptionFilter.Size = new System.Drawing.Size(502, 20);
            this.txtDescriptionFilter.TabIndex = 9;
            this.txtDescriptionFilter.Enter += new System.EventHandler(this.TxtDescriptionFilter_Enter);
            this.txtDescriptionFilter.Leave += new System.EventHandler(this.TxtDescriptionFilter_Leave);
            // 
            // btnLoadTxt
            // 
            this.btnLoadTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLoadTxt.Location = new System.Drawing.Point(150, 12);
            this.btnLoadTxt.Name = "btnLoadTxt";
            this.btnLoadTxt.Size = new System.Drawing.Size(149, 23);
            this.btnLoadTxt.TabIndex = 8;
            this.btnLoadTxt.Text = "Load from TXT file";
            this.btnLoadTxt.UseVisualStyleBackColor = true;
            this.btnLoadTxt.Click += new System.EventHandler(this.BtnLoadTxt_Click);
            // 
            // lblRecordsLoaded
            // 
            this.lblRecordsLoaded.AutoSize = true;
            this.lblRecordsLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRecordsLoaded.Location = new System.Drawing.Point(482, 16);
            this.lblRecordsLoaded.Name = "lblRecordsLoaded";
            this.lblRecordsLoaded.Size = new System.Drawing.Size(106, 16);
            this.lblRecordsLoaded.TabIndex = 4;
            this.lblRecordsLoaded.Text = "Records loaded";
            this.lblRecordsLoaded.Visible = false;
            // 
            // txtRecordsLoaded
            // 
            this.txtRecordsLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtRecordsLoaded.Location = new System.Drawing.Point(370, 13);
            this.txtRecordsLoaded.Name = "txtRecordsLoaded";
            this.txtRecordsLoaded.Size = new System.Drawing.Size(111, 22);
            this.txtRecordsLoaded.TabIndex = 3;
            this.txtRecordsLoaded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordsLoaded.Visible = false;
            // 
            // btnLoadXlsx
            // 
            this.btnLoadXlsx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLoadXlsx.Location = new System.Drawing.Point(10, 12);
            this.btnLoadXlsx.Name = "btnLoadXlsx";
            this.btnLoadXlsx.Size = new System.Drawing.Size(134, 23);
            this.btnLoadXlsx.TabIndex = 2;
            this.btnLoadXlsx.Text = "Load from XLSX file";
            this.btnLoadXlsx.UseVisualStyleBackColor = true;
            this.btnLoadXlsx.Click += new System.EventHandler(this.BtnLoadXlsx_Click);
            // 
            // lblErrors
            // 
            this.lblErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblErrors.ForeColor = System.Drawing.Color.Red;
            this.lblErrors.Location = new System.Drawing.Point(9, 12);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(580, 44);
            this.lblErrors.TabIndex = 0;
            this.lblErrors.Text = "Error Description";
            this.lblErrors.Visible = false;
            // 
            // dgvCodes
            // 
            this.dgvCodes.AllowUserToResizeRows = false;
            this.dgvCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCodes.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCodes.DataSource = this.bindingSourceDgv;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCodes.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCodes.Location = new System.Drawing.Point(4, 91);
            this.dgvCodes.Name = "dgvCodes";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCodes.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCodes.ShowCellErrors = false;
            this.dgvCodes.ShowCellToolTips = false;
            this.dgvCodes.ShowEditingIcon = false;
            this.dgvCodes.ShowRowErrors = false;
            this.dgvCodes.Size = new System.Drawing.Size(1009, 400);
            this.dgvCodes.TabIndex = 1;
            this.dgvCodes.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DgvCodes_UserAddedRow);
            this.dgvCodes.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DgvCodes_UserDeletedRow);
            this.dgvCodes.Validated += new System.EventHandler(this.DgvCodes_Validated);
            // 
            // grpCount
            // 
            this.grpCount.Controls.Add(this.lblRowCount);
            this.grpCount.Controls.Add(this.lblRecordsInTable);
            this.grpCount.Location = new System.Drawing.Point(741, -3);
            this.grpCount.Name = "grpCount";
            this.grpCount.Size = new System.Drawing.Size(133, 88);
            this.grpCount.TabIndex = 2;
            this.grpCount.TabStop = false;
            // 
            // lblRowCount
            // 
            this.lblRowCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRowCount.Location = new System.Drawing.Point(16, 59);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(100, 23);
            this.lblRowCount.TabIndex = 1;
            this.lblRowCount.Text = "label2";
            this.lblRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRecordsInTable
            // 
            this.lblRecordsInTable.AutoSize = true;
            this.lblRecordsInTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRecordsInTable.Location = new System.Drawing.Point(8, 12);
            this.lblRecordsInTable.Name = "lblRecordsInTable";
            this.lblRecordsInTable.Size = new System.Drawing.Size(119, 32);
            this.lblRecordsInTable.TabIndex = 0;
            this.lblRecordsInTable.Text = "Number of records\r\nin table";
            this.lblRecordsInTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpLoadCodes
            // 
            this.grpLoadCodes.Controls.Add(this.chkFirstLineHeader);
            this.grpLoadCodes.Controls.Add(this.btnTry);
            this.grpLoadCodes.Controls.Add(this.pnlType);
            this.grpLoadCodes.Controls.Add(this.panelShortDesc);
            this.grpLoadCodes.Controls.Add(this.lblType);
            this.grpLoadCodes.Controls.Add(this.btnCancel);
            this.grpLoadCodes.Controls.Add(this.rbToEOL);
            this.grpLoadCodes.Controls.Add(this.rbToPosition);
            this.grpLoadCodes.Controls.Add(this.btnLoad);
            this.grpLoadCodes.Controls.Add(this.lblFirstSymbDesc);
            this.grpLoadCodes.Controls.Add(this.txtLastSymbDesc);
            this.grpLoadCodes.Controls.Add(this.txtFirstSymbDesc);
            this.grpLoadCodes.Controls.Add(this.lblLastSymbCodes);
            this.grpLoadCodes.Controls.Add(this.lblFirstSymbCodes);
            this.grpLoadCodes.Controls.Add(this.txtLastSymbCodes);
            this.grpLoadCodes.Controls.Add(this.txtFirstSymbCodes);
            this.grpLoadCodes.Controls.Add(this.btnChooseFile);
            this.grpLoadCodes.Controls.Add(this.txtPath);
            this.grpLoadCodes.Controls.Add(this.lblLoad);
            this.grpLoadCodes.Controls.Add(this.lblDesc);
            this.grpLoadCodes.Controls.Add(this.lblCodes);
            this.grpLoadCodes.Location = new System.Drawing.Point(4, 85);
            this.grpLoadCodes.Name = "grpLoadCodes";
            this.grpLoadCodes.Size = new System.Drawing.Size(734, 143);
            this.grpLoadCodes.TabIndex = 3;
            this.grpLoadCodes.TabStop = false;
            this.grpLoadCodes.Visible = false;
            // 
            // chkFirstLineHeader
            // 
            this.chkFirstLineHeader.AutoSize = true;
            this.chkFirstLineHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkFirstLineHeader.Location = new System.Drawing.Point(10, 69);
            this.chkFirstLineHeader.Name = "chkFirstLineHeader";
            this.chkFirstLineHeader.Size = new System.Drawing.Size(201, 19);
            this.chkFirstLineHeader.TabIndex = 3;
            this.chkFirstLineHeader.Text = "First line in file contains headers";
            this.chkFirstLineHeader.UseVisualStyleBackColor = true;
            // 
            // btnTry
            // 
            this.btnTry.Location = new System.Drawing.Point(281, 111);
            this.btnTry.Name = "btnTry";
            this.btnTry.Size = new System.Drawing.Size(149, 23);
            this.btnTry.TabIndex = 23;
            this.btnTry.Text = "Try One Line";
            this.btnTry.UseVisualStyleBackColor = true;
            this.btnTry.Click += new System.EventHandler(this.BtnTry_Click);
            // 
            // pnlType
            // 
            this.pnlType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlType.Controls.Add(this.cmbType);
            this.pnlType.Location = new System.Drawing.Point(84, 40);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new System.Drawing.Size(119, 23);
            this.pnlType.TabIndex = 22;
            // 
            // cmbType
            // 
            this.cmbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(0, 0);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(117, 21);
            this.cmbType.TabIndex = 21;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.CmbType_SelectedIndexChanged);
            // 
            // panelShortDesc
            // 
            this.panelShortDesc.Controls.Add(this.rbToPositionShortDesc);
            this.panelShortDesc.Controls.Add(this.txtFirstSymbShortDesc);
            this.panelShortDesc.Controls.Add(this.rbToEOLShortDesc);
            this.panelShortDesc.Controls.Add(this.txtLastSymbShortDesc);
            this.panelShortDesc.Controls.Add(this.lblFirstSymbShortDesc);
            this.panelShortDesc.Controls.Add(this.chkShortDesc);
            this.panelShortDesc.Location = new System.Drawing.Point(185, 81);
            this.panelShortDesc.Name = "panelShortDesc";
            this.panelShortDesc.Size = new System.Drawing.Size(542, 24);
            this.panelShortDesc.TabIndex = 18;
            // 
            // rbToPositionShortDesc
            // 
            this.rbToPositionShortDesc.AutoSize = true;
            this.rbToPositionShortDesc.Checked = true;
            this.rbToPositionShortDesc.Location = new System.Drawing.Point(307, 3);
            this.rbToPositionShortDesc.Name = "rbToPositionShortDesc";
            this.rbToPositionShortDesc.Size = new System.Drawing.Size(73, 17);
            this.rbToPositionShortDesc.TabIndex = 2;
            this.rbToPositionShortDesc.TabStop = true;
            this.rbToPositionShortDesc.Text = "to position";
            this.rbToPositionShortDesc.UseVisualStyleBackColor = true;
            this.rbToPositionShortDesc.CheckedChanged += new System.EventHandler(this.RbToPositionShortDesc_CheckedChanged);
            // 
            // txtFirstSymbShortDesc
            // 
            this.txtFirstSymbShortDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirstSymbShortDesc.Location = new System.Drawing.Point(233, 1);
            this.txtFirstSymbShortDesc.Name = "txtFirstSymbShortDesc";
            this.txtFirstSymbShortDesc.Size = new System.Drawing.Size(64, 20);
            this.txtFirstSymbShortDesc.TabIndex = 1;
            this.txtFirstSymbShortDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // rbToEOLShortDesc
            // 
            this.rbToEOLShortDesc.AutoSize = true;
            this.rbToEOLShortDesc.Location = new System.Drawing.Point(451, 2);
            this.rbToEOLShortDesc.Name = "rbToEOLShortDesc";
            this.rbToEOLShortDesc.Size = new System.Drawing.Size(86, 17);
            this.rbToEOLShortDesc.TabIndex = 4;
            this.rbToEOLShortDesc.Text = "to end of line";
            this.rbToEOLShortDesc.UseVisualStyleBackColor = true;
            // 
            // txtLastSymbShortDesc
            // 
            this.txtLastSymbShortDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastSymbShortDesc.Location = new System.Drawing.Point(381, 1);
            this.txtLastSymbShortDesc.Name = "txtLastSymbShortDesc";
            this.txtLastSymbShortDesc.Size = new System.Drawing.Size(64, 20);
            this.txtLastSymbShortDesc.TabIndex = 3;
            this.txtLastSymbShortDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // lblFirstSymbShortDesc
            // 
            this.lblFirstSymbShortDesc.AutoSize = true;
            this.lblFirstSymbShortDesc.Location = new System.Drawing.Point(163, 5);
            this.lblFirstSymbShortDesc.Name = "lblFirstSymbShortDesc";
            this.lblFirstSymbShortDesc.Size = new System.Drawing.Size(66, 13);
            this.lblFirstSymbShortDesc.TabIndex = 0;
            this.lblFirstSymbShortDesc.Text = "from position";
            // 
            // chkShortDesc
            // 
            this.chkShortDesc.AutoSize = true;
            this.chkShortDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkShortDesc.Location = new System.Drawing.Point(41, 3);
            this.chkShortDesc.Name = "chkShortDesc";
            this.chkShortDesc.Size = new System.Drawing.Size(128, 17);
            this.chkShortDesc.TabIndex = 17;
            this.chkShortDesc.Text = "Short Description:";
            this.chkShortDesc.UseVisualStyleBackColor = true;
            this.chkShortDesc.CheckedChanged += new System.EventHandler(this.ChkShortDesc_CheckedChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblType.Location = new System.Drawing.Point(7, 44);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(72, 13);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Code Type:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(578, 111);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(149, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // rbToEOL
            // 
            this.rbToEOL.AutoSize = true;
            this.rbToEOL.Location = new System.Drawing.Point(636, 60);
            this.rbToEOL.Name = "rbToEOL";
            this.rbToEOL.Size = new System.Drawing.Size(86, 17);
            this.rbToEOL.TabIndex = 16;
            this.rbToEOL.TabStop = true;
            this.rbToEOL.Text = "to end of line";
            this.rbToEOL.UseVisualStyleBackColor = true;
            // 
            // rbToPosition
            // 
            this.rbToPosition.AutoSize = true;
            this.rbToPosition.Location = new System.Drawing.Point(492, 61);
            this.rbToPosition.Name = "rbToPosition";
            this.rbToPosition.Size = new System.Drawing.Size(73, 17);
            this.rbToPosition.TabIndex = 14;
            this.rbToPosition.TabStop = true;
            this.rbToPosition.Text = "to position";
            this.rbToPosition.UseVisualStyleBackColor = true;
            this.rbToPosition.CheckedChanged += new System.EventHandler(this.RbToPosition_CheckedChanged);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(430, 111);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(149, 23);
            this.btnLoad.TabIndex = 19;
            this.btnLoad.Text = "Load Codes";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.BtnLoad_Click);
            // 
            // lblFirstSymbDesc
            // 
            this.lblFirstSymbDesc.AutoSize = true;
            this.lblFirstSymbDesc.Location = new System.Drawing.Point(348, 63);
            this.lblFirstSymbDesc.Name = "lblFirstSymbDesc";
            this.lblFirstSymbDesc.Size = new System.Drawing.Size(66, 13);
            this.lblFirstSymbDesc.TabIndex = 12;
            this.lblFirstSymbDesc.Text = "from position";
            // 
            // txtLastSymbDesc
            // 
            this.txtLastSymbDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastSymbDesc.Location = new System.Drawing.Point(566, 59);
            this.txtLastSymbDesc.Name = "txtLastSymbDesc";
            this.txtLastSymbDesc.Size = new System.Drawing.Size(64, 20);
            this.txtLastSymbDesc.TabIndex = 15;
            this.txtLastSymbDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // txtFirstSymbDesc
            // 
            this.txtFirstSymbDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirstSymbDesc.Location = new System.Drawing.Point(418, 59);
            this.txtFirstSymbDesc.Name = "txtFirstSymbDesc";
            this.txtFirstSymbDesc.Size = new System.Drawing.Size(64, 20);
            this.txtFirstSymbDesc.TabIndex = 13;
            this.txtFirstSymbDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // lblLastSymbCodes
            // 
            this.lblLastSymbCodes.AutoSize = true;
            this.lblLastSymbCodes.Location = new System.Drawing.Point(507, 40);
            this.lblLastSymbCodes.Name = "lblLastSymbCodes";
            this.lblLastSymbCodes.Size = new System.Drawing.Size(55, 13);
            this.lblLastSymbCodes.TabIndex = 9;
            this.lblLastSymbCodes.Text = "to position";
            // 
            // lblFirstSymbCodes
            // 
            this.lblFirstSymbCodes.AutoSize = true;
            this.lblFirstSymbCodes.Location = new System.Drawing.Point(348, 40);
            this.lblFirstSymbCodes.Name = "lblFirstSymbCodes";
            this.lblFirstSymbCodes.Size = new System.Drawing.Size(66, 13);
            this.lblFirstSymbCodes.TabIndex = 7;
            this.lblFirstSymbCodes.Text = "from position";
            // 
            // txtLastSymbCodes
            // 
            this.txtLastSymbCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastSymbCodes.Location = new System.Drawing.Point(566, 37);
            this.txtLastSymbCodes.Name = "txtLastSymbCodes";
            this.txtLastSymbCodes.Size = new System.Drawing.Size(64, 20);
            this.txtLastSymbCodes.TabIndex = 10;
            this.txtLastSymbCodes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // txtFirstSymbCodes
            // 
            this.txtFirstSymbCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirstSymbCodes.Location = new System.Drawing.Point(418, 36);
            this.txtFirstSymbCodes.Name = "txtFirstSymbCodes";
            this.txtFirstSymbCodes.Size = new System.Drawing.Size(64, 20);
            this.txtFirstSymbCodes.TabIndex = 8;
            this.txtFirstSymbCodes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChooseFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnChooseFile.Location = new System.Drawing.Point(696, 11);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(31, 20);
            this.btnChooseFile.TabIndex = 2;
            this.btnChooseFile.Text = "...";
            this.btnChooseFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler(this.BtnChooseFile_Click);
            // 
            // txtPath
            // 
            this.txtPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.Location = new System.Drawing.Point(158, 11);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(539, 20);
            this.txtPath.TabIndex = 1;
            this.txtPath.Validating += new System.ComponentModel.CancelEventHandler(this.TxtPath_Validating);
            // 
            // lblLoad
            // 
            this.lblLoad.AutoSize = true;
            this.lblLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLoad.Location = new System.Drawing.Point(7, 14);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(145, 15);
            this.lblLoad.TabIndex = 0;
            this.lblLoad.Text = "Load Codes from text file:";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDesc.Location = new System.Drawing.Point(224, 63);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(107, 13);
            this.lblDesc.TabIndex = 11;
            this.lblDesc.Text = "Long Description:";
            // 
            // lblCodes
            // 
            this.lblCodes.AutoSize = true;
            this.lblCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCodes.Location = new System.Drawing.Point(224, 40);
            this.lblCodes.Name = "lblCodes";
            this.lblCodes.Size = new System.Drawing.Size(46, 13);
            this.lblCodes.TabIndex = 6;
            this.lblCodes.Text = "Codes:";
            // 
            // grpLoadCPT
            // 
            this.grpLoadCPT.Controls.Add(this.btnTryDelim);
            this.grpLoadCPT.Controls.Add(this.pnlTypeDelim);
            this.grpLoadCPT.Controls.Add(this.lblTypeDelim);
            this.grpLoadCPT.Controls.Add(this.chkFirstLineCPTHeader);
            this.grpLoadCPT.Controls.Add(this.txtDelimiter);
            this.grpLoadCPT.Controls.Add(this.lblDelimiter);
            this.grpLoadCPT.Controls.Add(this.btnCancelCPT);
            this.grpLoadCPT.Controls.Add(this.btnLoadCPTFile);
            this.grpLoadCPT.Controls.Add(this.lblDescField);
            this.grpLoadCPT.Controls.Add(this.txtDescField);
            this.grpLoadCPT.Controls.Add(this.lblCodeField);
            this.grpLoadCPT.Controls.Add(this.txtCodeField);
            this.grpLoadCPT.Controls.Add(this.lblDescCPT);
            this.grpLoadCPT.Controls.Add(this.lblCodeCPT);
            this.grpLoadCPT.Controls.Add(this.btnChooseFileCPT);
            this.grpLoadCPT.Controls.Add(this.txtPathCPT);
            this.grpLoadCPT.Controls.Add(this.lblFile);
            this.grpLoadCPT.Location = new System.Drawing.Point(4, 229);
            this.grpLoadCPT.Name = "grpLoadCPT";
            this.grpLoadCPT.Size = new System.Drawing.Size(734, 96);
            this.grpLoadCPT.TabIndex = 21;
            this.grpLoadCPT.TabStop = false;
            this.grpLoadCPT.Visible = false;
            // 
            // btnTryDelim
            // 
            this.btnTryDelim.Location = new System.Drawing.Point(281, 63);
            this.btnTryDelim.Name = "btnTryDelim";
            this.btnTryDelim.Size = new System.Drawing.Size(149, 23);
            this.btnTryDelim.TabIndex = 24;
            this.btnTryDelim.Text = "Try One Line";
            this.btnTryDelim.UseVisualStyleBackColor = true;
            this.btnTryDelim.Click += new System.EventHandler(this.BtnTryDelim_Click);
            // 
            // pnlTypeDelim
            // 
            this.pnlTypeDelim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTypeDelim.Controls.Add(this.cmbTypeDelim);
            this.pnlTypeDelim.Location = new System.Drawing.Point(81, 59);
            this.pnlTypeDelim.Name = "pnlTypeDelim";
            this.pnlTypeDelim.Size = new System.Drawing.Size(122, 24);
            this.pnlTypeDelim.TabIndex = 25;
            // 
            // cmbTypeDelim
            // 
            this.cmbTypeDelim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbTypeDelim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTypeDelim.FormattingEnabled = true;
            this.cmbTypeDelim.Location = new System.Drawing.Point(0, 0);
            this.cmbTypeDelim.Name = "cmbTypeDelim";
            this.cmbTypeDelim.Size = new System.Drawing.Size(120, 21);
            this.cmbTypeDelim.TabIndex = 21;
            // 
            // lblTypeDelim
            // 
            this.lblTypeDelim.AutoSize = true;
            this.lblTypeDelim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTypeDelim.Location = new System.Drawing.Point(7, 64);
            this.lblTypeDelim.Name = "lblTypeDelim";
            this.lblTypeDelim.Size = new System.Drawing.Size(72, 13);
            this.lblTypeDelim.TabIndex = 24;
            this.lblTypeDelim.Text = "Code Type:";
            // 
            // chkFirstLineCPTHeader
            // 
            this.chkFirstLineCPTHeader.AutoSize = true;
            this.chkFirstLineCPTHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkFirstLineCPTHeader.Location = new System.Drawing.Point(8, 37);
            this.chkFirstLineCPTHeader.Name = "chkFirstLineCPTHeader";
            this.chkFirstLineCPTHeader.Size = new System.Drawing.Size(201, 19);
            this.chkFirstLineCPTHeader.TabIndex = 23;
            this.chkFirstLineCPTHeader.Text = "First line in file contains headers";
            this.chkFirstLineCPTHeader.UseVisualStyleBackColor = true;
            // 
            // txtDelimiter
            // 
            this.txtDelimiter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelimiter.Location = new System.Drawing.Point(305, 37);
            this.txtDelimiter.MaxLength = 1;
            this.txtDelimiter.Name = "txtDelimiter";
            this.txtDelimiter.Size = new System.Drawing.Size(25, 20);
            this.txtDelimiter.TabIndex = 22;
            this.txtDelimiter.Text = ",";
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDelimiter.Location = new System.Drawing.Point(239, 39);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(60, 13);
            this.lblDelimiter.TabIndex = 21;
            this.lblDelimiter.Text = "Delimiter:";
            // 
            // btnCancelCPT
            // 
            this.btnCancelCPT.Location = new System.Drawing.Point(579, 63);
            this.btnCancelCPT.Name = "btnCancelCPT";
            this.btnCancelCPT.Size = new System.Drawing.Size(149, 23);
            this.btnCancelCPT.TabIndex = 20;
            this.btnCancelCPT.Text = "Cancel";
            this.btnCancelCPT.UseVisualStyleBackColor = true;
            this.btnCancelCPT.Click += new System.EventHandler(this.BtnCancelCPT_Click);
            // 
            // btnLoadCPTFile
            // 
            this.btnLoadCPTFile.Location = new System.Drawing.Point(430, 63);
            this.btnLoadCPTFile.Name = "btnLoadCPTFile";
            this.btnLoadCPTFile.Size = new System.Drawing.Size(149, 23);
            this.btnLoadCPTFile.TabIndex = 19;
            this.btnLoadCPTFile.Text = "Load Codes";
            this.btnLoadCPTFile.UseVisualStyleBackColor = true;
            this.btnLoadCPTFile.Click += new System.EventHandler(this.BtnLoadCPTFile_Click);
            // 
            // lblDescField
            // 
            this.lblDescField.AutoSize = true;
            this.lblDescField.Location = new System.Drawing.Point(600, 39);
            this.lblDescField.Name = "lblDescField";
            this.lblDescField.Size = new System.Drawing.Size(29, 13);
            this.lblDescField.TabIndex = 12;
            this.lblDescField.Text = "field:";
            // 
            // txtDescField
            // 
            this.txtDescField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescField.Location = new System.Drawing.Point(633, 37);
            this.txtDescField.Name = "txtDescField";
            this.txtDescField.Size = new System.Drawing.Size(64, 20);
            this.txtDescField.TabIndex = 13;
            this.txtDescField.Text = "3";
            this.txtDescField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // lblCodeField
            // 
            this.lblCodeField.AutoSize = true;
            this.lblCodeField.Location = new System.Drawing.Point(406, 39);
            this.lblCodeField.Name = "lblCodeField";
            this.lblCodeField.Size = new System.Drawing.Size(29, 13);
            this.lblCodeField.TabIndex = 7;
            this.lblCodeField.Text = "field:";
            // 
            // txtCodeField
            // 
            this.txtCodeField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodeField.Location = new System.Drawing.Point(441, 37);
            this.txtCodeField.Name = "txtCodeField";
            this.txtCodeField.Size = new System.Drawing.Size(64, 20);
            this.txtCodeField.TabIndex = 8;
            this.txtCodeField.Text = "1";
            this.txtCodeField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWithNumbers_KeyPress);
            // 
            // lblDescCPT
            // 
            this.lblDescCPT.AutoSize = true;
            this.lblDescCPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDescCPT.Location = new System.Drawing.Point(523, 39);
            this.lblDescCPT.Name = "lblDescCPT";
            this.lblDescCPT.Size = new System.Drawing.Size(71, 13);
            this.lblDescCPT.TabIndex = 11;
            this.lblDescCPT.Text = "Description";
            // 
            // lblCodeCPT
            // 
            this.lblCodeCPT.AutoSize = true;
            this.lblCodeCPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCodeCPT.Location = new System.Drawing.Point(358, 39);
            this.lblCodeCPT.Name = "lblCodeCPT";
            this.lblCodeCPT.Size = new System.Drawing.Size(42, 13);
            this.lblCodeCPT.TabIndex = 6;
            this.lblCodeCPT.Text = "Codes";
            // 
            // btnChooseFileCPT
            // 
            this.btnChooseFileCPT.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChooseFileCPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnChooseFileCPT.Location = new System.Drawing.Point(696, 11);
            this.btnChooseFileCPT.Name = "btnChooseFileCPT";
            this.btnChooseFileCPT.Size = new System.Drawing.Size(31, 20);
            this.btnChooseFileCPT.TabIndex = 2;
            this.btnChooseFileCPT.Text = "...";
            this.btnChooseFileCPT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChooseFileCPT.UseVisualStyleBackColor = true;
            this.btnChooseFileCPT.Click += new System.EventHandler(this.BtnChooseFileCPT_Click);
            // 
            // txtPathCPT
            // 
            this.txtPathCPT.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtPathCPT.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPathCPT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPathCPT.Location = new System.Drawing.Point(158, 11);
            this.txtPathCPT.Name = "txtPathCPT";
            this.txtPathCPT.Size = new System.Drawing.Size(539, 20);
            this.txtPathCPT.TabIndex = 1;
            this.txtPathCPT.Validating += new System.ComponentModel.CancelEventHandler(this.TxtPathCPT_Validating);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFile.Location = new System.Drawing.Point(7, 14);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(145, 15);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "Load Codes from text file:";
            // 
            // grpZip
            // 
            this.grpZip.Controls.Add(this.lblPrimaryField);
            this.grpZip.Controls.Add(this.txtPrimaryField);
            this.grpZip.Controls.Add(this.chkPrimary);
            this.grpZip.Controls.Add(this.lblStateField);
            this.grpZip.Controls.Add(this.btnTryDelimZip);
            this.grpZip.Controls.Add(this.txtStateField);
            this.grpZip.Controls.Add(this.lblState);
            this.grpZip.Controls.Add(this.chkFirstLineZipHeader);
            this.grpZip.Controls.Add(this.txtDelimiterZip);
            this.grpZip.Controls.Add(this.lblDelimiterZip);
            this.grpZip.Controls.Add(this.btnCancelLoadZip);
            this.grpZip.Controls.Add(this.btnLoadZipFile);
            this.grpZip.Controls.Add(this.lblCityField);
            this.grpZip.Controls.Add(this.txtCityField);
            this.grpZip.Controls.Add(this.lblZipField);
            this.grpZip.Controls.Add(this.txtZipField);
            this.grpZip.Controls.Add(this.lblCity);
            this.grpZip.Controls.Add(this.lblZip);
            this.grpZip.Controls.Add(this.btnChooseFileZip);
            this.grpZip.Controls.Add(this.txtPathZip);
            this.grpZip.Controls.Add(this.lblLoadZip);
            this.grpZip.Location = new System.Drawing.Point(4, 326);
            this.grpZip.Name = "grpZip";
            this.grpZip.Size = new System.Drawing.Size(734, 96);
            this.grpZip.TabIndex = 27;
            this.grpZip.TabStop = false;
            this.grpZip.Visible = false;
            // 
            // lblPrimaryField
            // 
            this.lblPrimaryField.AutoSize = true;
            this.lblPrimaryField.Location = new System.Drawing.Point(161, 65);
            this.lblPrimaryField.Name = "lblPrimaryField";
            this.lblPrimaryField.Size = new System.Drawing.Size(97, 13);
            this.lblPrimaryField.TabIndex = 29;
            this.lblPrimaryField.Text = "LocationType field:";
            // 
            // txtPrimaryField
            // 
            this.txtPrimaryField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrimaryField.Location = new System.Drawing.Point(268, 62);
            this.txtPrimaryField.Name = "txtPrimaryField";
            this.txtPrimaryField.Size = new System.Drawing.Size(38, 20);
            this.txtPrimaryField.TabIndex = 30;
            this.txtPrimaryField.Text = "6";
            // 
            // chkPrimary
            // 
            this.chkPrimary.AutoSize = true;
            this.chkPrimary.Checked = true;
            this.chkPrimary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkPrimary.Location = new System.Drawing.Point(8, 61);
            this.chkPrimary.Name = "chkPrimary";
            this.chkPrimary.Size = new System.Drawing.Size(154, 19);
            this.chkPrimary.TabIndex = 28;
            this.chkPrimary.Text = "Use only Primary codes";
            this.chkPrimary.UseVisualStyleBackColor = true;
            this.chkPrimary.CheckedChanged += new System.EventHandler(this.ChkPrimary_CheckedChanged);
            // 
            // lblStateField
            // 
            this.lblStateField.AutoSize = true;
            this.lblStateField.Location = new System.Drawing.Point(626, 40);
            this.lblStateField.Name = "lblStateField";
            this.lblStateField.Size = new System.Drawing.Size(29, 13);
            this.lblStateField.TabIndex = 27;
            this.lblStateField.Text = "field:";
            // 
            // btnTryDelimZip
            // 
            this.btnTryDelimZip.Location = new System.Drawing.Point(332, 62);
            this.btnTryDelimZip.Name = "btnTryDelimZip";
            this.btnTryDelimZip.Size = new System.Drawing.Size(131, 23);
            this.btnTryDelimZip.TabIndex = 24;
            this.btnTryDelimZip.Text = "Try One Line";
            this.btnTryDelimZip.UseVisualStyleBackColor = true;
            this.btnTryDelimZip.Click += new System.EventHandler(this.BtnTryDelimZip_Click);
            // 
            // txtStateField
            // 
            this.txtStateField.Location = new System.Drawing.Point(657, 36);
            this.txtStateField.Name = "txtStateField";
            this.txtStateField.Size = new System.Drawing.Size(69, 20);
            this.txtStateField.TabIndex = 26;
            this.txtStateField.Text = "5";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblState.Location = new System.Drawing.Point(591, 40);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(37, 13);
            this.lblState.TabIndex = 24;
            this.lblState.Text = "State";
            // 
            // chkFirstLineZipHeader
            // 
            this.chkFirstLineZipHeader.AutoSize = true;
            this.chkFirstLineZipHeader.Checked = true;
            this.chkFirstLineZipHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFirstLineZipHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkFirstLineZipHeader.Location = new System.Drawing.Point(8, 37);
            this.chkFirstLineZipHeader.Name = "chkFirstLineZipHeader";
            this.chkFirstLineZipHeader.Size = new System.Drawing.Size(201, 19);
            this.chkFirstLineZipHeader.TabIndex = 23;
            this.chkFirstLineZipHeader.Text = "First line in file contains headers";
            this.chkFirstLineZipHeader.UseVisualStyleBackColor = true;
            // 
            // txtDelimiterZip
            // 
            this.txtDelimiterZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelimiterZip.Location = new System.Drawing.Point(281, 38);
            this.txtDelimiterZip.MaxLength = 1;
            this.txtDelimiterZip.Name = "txtDelimiterZip";
            this.txtDelimiterZip.Size = new System.Drawing.Size(25, 20);
            this.txtDelimiterZip.TabIndex = 22;
            this.txtDelimiterZip.Text = ",";
            // 
            // lblDelimiterZip
            // 
            this.lblDelimiterZip.AutoSize = true;
            this.lblDelimiterZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDelimiterZip.Location = new System.Drawing.Point(215, 41);
            this.lblDelimiterZip.Name = "lblDelimiterZip";
            this.lblDelimiterZip.Size = new System.Drawing.Size(60, 13);
            this.lblDelimiterZip.TabIndex = 21;
            this.lblDelimiterZip.Text = "Delimiter:";
            // 
            // btnCancelLoadZip
            // 
            this.btnCancelLoadZip.Location = new System.Drawing.Point(595, 62);
            this.btnCancelLoadZip.Name = "btnCancelLoadZip";
            this.btnCancelLoadZip.Size = new System.Drawing.Size(131, 23);
            this.btnCancelLoadZip.TabIndex = 20;
            this.btnCancelLoadZip.Text = "Cancel";
            this.btnCancelLoadZip.UseVisualStyleBackColor = true;
            this.btnCancelLoadZip.Click += new System.EventHandler(this.BtnCancelLoadZip_Click);
            // 
            // btnLoadZipFile
            // 
            this.btnLoadZipFile.Location = new System.Drawing.Point(463, 62);
            this.btnLoadZipFile.Name = "btnLoadZipFile";
            this.btnLoadZipFile.Size = new System.Drawing.Size(131, 23);
            this.btnLoadZipFile.TabIndex = 19;
            this.btnLoadZipFile.Text = "Load Codes";
            this.btnLoadZipFile.UseVisualStyleBackColor = true;
            this.btnLoadZipFile.Click += new System.EventHandler(this.BtnLoadZipFile_Click);
            // 
            // lblCityField
            // 
            this.lblCityField.AutoSize = true;
            this.lblCityField.Location = new System.Drawing.Point(485, 40);
            this.lblCityField.Name = "lblCityField";
            this.lblCityField.Size = new System.Drawing.Size(29, 13);
            this.lblCityField.TabIndex = 12;
            this.lblCityField.Text = "field:";
            // 
            // txtCityField
            // 
            this.txtCityField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCityField.Location = new System.Drawing.Point(518, 37);
            this.txtCityField.Name = "txtCityField";
            this.txtCityField.Size = new System.Drawing.Size(58, 20);
            this.txtCityField.TabIndex = 13;
            this.txtCityField.Text = "4";
            // 
            // lblZipField
            // 
            this.lblZipField.AutoSize = true;
            this.lblZipField.Location = new System.Drawing.Point(353, 40);
            this.lblZipField.Name = "lblZipField";
            this.lblZipField.Size = new System.Drawing.Size(29, 13);
            this.lblZipField.TabIndex = 7;
            this.lblZipField.Text = "field:";
            // 
            // txtZipField
            // 
            this.txtZipField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZipField.Location = new System.Drawing.Point(385, 37);
            this.txtZipField.Name = "txtZipField";
            this.txtZipField.Size = new System.Drawing.Size(58, 20);
            this.txtZipField.TabIndex = 8;
            this.txtZipField.Text = "2";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCity.Location = new System.Drawing.Point(456, 40);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(28, 13);
            this.lblCity.TabIndex = 11;
            this.lblCity.Text = "City";
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZip.Location = new System.Drawing.Point(329, 40);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(27, 13);
            this.lblZip.TabIndex = 6;
            this.lblZip.Text = "ZIP";
            // 
            // btnChooseFileZip
            // 
            this.btnChooseFileZip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChooseFileZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnChooseFileZip.Location = new System.Drawing.Point(696, 11);
            this.btnChooseFileZip.Name = "btnChooseFileZip";
            this.btnChooseFileZip.Size = new System.Drawing.Size(31, 20);
            this.btnChooseFileZip.TabIndex = 2;
            this.btnChooseFileZip.Text = "...";
            this.btnChooseFileZip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChooseFileZip.UseVisualStyleBackColor = true;
            this.btnChooseFileZip.Click += new System.EventHandler(this.BtnChooseFileZip_Click);
            // 
            // txtPathZip
            // 
            this.txtPathZip.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtPathZip.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPathZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPathZip.Location = new System.Drawing.Point(158, 11);
            this.txtPathZip.Name = "txtPathZip";
            this.txtPathZip.Size = new System.Drawing.Size(539, 20);
            this.txtPathZip.TabIndex = 1;
            // 
            // lblLoadZip
            // 
            this.lblLoadZip.AutoSize = true;
            this.lblLoadZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLoadZip.Location = new System.Drawing.Point(7, 14);
            this.lblLoadZip.Name = "lblLoadZip";
            this.lblLoadZip.Size = new System.Drawing.Size(145, 15);
            this.lblLoadZip.TabIndex = 0;
            this.lblLoadZip.Text = "Load Codes from text file:";
            // 
            // FrmProcedureCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 495);
            this.Controls.Add(this.grpZip);
            this.Controls.Add(this.grpLoadCPT);
            this.Controls.Add(this.grpLoadCodes);
            this.Controls.Add(this.dgvCodes);
            this.Controls.Add(this.grpErrorMessage);
            this.Controls.Add(this.grpCount);
            this.Name = "FrmProcedureCodes";
            this.ShowIcon = false;
            this.Text = "Procedure Codes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProcedureCodes_FormClosing);
            this.Load += new System.EventHandler(this.FrmProcedureCodes_Load);
            this.grpErrorMessage.ResumeLayout(false);
            this.grpErrorMessage.PerformLayout();
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDgv)).EndInit();
            this.grpCount.ResumeLayout(false);
            this.grpCount.PerformLayout();
            this.grpLoadCodes.ResumeLayout(false);
            this.grpLoadCodes.PerformLayout();
            this.pnlType.ResumeLayout(false);
            this.panelShortDesc.ResumeLayout(false);
            this.panelShortDesc.PerformLayout();
            this.grpLoadCPT.ResumeLayout(false);
            this.grpLoadCPT.PerformLayout();
            this.pnlTypeDelim.ResumeLayout(false);
            this.grpZip.ResumeLayout(false);
            this.grpZip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpErrorMessage;
        private System.Windows.Forms.DataGridView dgvCodes;
        private System.Windows.Forms.Label lblErrors;
        private System.Windows.Forms.Button btnCreateTable;
        private System.Windows.Forms.GroupBox grpCount;
        private System.Windows.Forms.Label lblRowCount;
        private System.Windows.Forms.Label lblRecordsInTable;
        private System.Windows.Forms.Button btnLoadXlsx;
        private System.Windows.Forms.GroupBox grpLoadCodes;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Label lblFirstSymbDesc;
        private System.Windows.Forms.TextBox txtLastSymbDesc;
        private System.Windows.Forms.TextBox txtFirstSymbDesc;
        private System.Windows.Forms.Label lblLastSymbCodes;
        private System.Windows.Forms.Label lblFirstSymbCodes;
        private System.Windows.Forms.TextBox txtLastSymbCodes;
        private System.Windows.Forms.TextBox txtFirstSymbCodes;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblCodes;
        private System.Windows.Forms.CheckBox chkFirstLineHeader;
        private System.Windows.Forms.Button btnChooseFile;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.RadioButton rbToPosition;
        private System.Windows.Forms.RadioButton rbToEOL;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblRecordsLoaded;
        private System.Windows.Forms.TextBox txtRecordsLoaded;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.RadioButton rbToEOLShortDesc;
        private System.Windows.Forms.RadioButton rbToPositionShortDesc;
        private System.Windows.Forms.Label lblFirstSymbShortDesc;
        private System.Windows.Forms.TextBox txtLastSymbShortDesc;
        private System.Windows.Forms.TextBox txtFirstSymbShortDesc;
        private System.Windows.Forms.CheckBox chkShortDesc;
        private System.Windows.Forms.Panel panelShortDesc;
        private System.Windows.Forms.GroupBox grpLoadCPT;
        private System.Windows.Forms.TextBox txtDelimiter;
        private System.Windows.Forms.Label lblDelimiter;
        private System.Windows.Forms.Button btnCancelCPT;
        private System.Windows.Forms.Button btnLoadCPTFile;
        private System.Windows.Forms.Label lblDescField;
        private System.Windows.Forms.TextBox txtDescField;
        private System.Windows.Forms.Label lblCodeField;
        private System.Windows.Forms.TextBox txtCodeField;
        private System.Windows.Forms.Label lblDescCPT;
        private System.Windows.Forms.Label lblCodeCPT;
        private System.Windows.Forms.Button btnChooseFileCPT;
        private System.Windows.Forms.TextBox txtPathCPT;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.CheckBox chkFirstLineCPTHeader;
        private System.Windows.Forms.Button btnLoadTxt;
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Panel pnlTypeDelim;
        private System.Windows.Forms.Label lblTypeDelim;
        private System.Windows.Forms.Button btnTry;
        private System.Windows.Forms.Button btnTryDelim;
        private System.Windows.Forms.TextBox txtDescriptionFilter;
        private System.Windows.Forms.TextBox txtCodeFilter;
        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.ComboBox cmbTypeDelim;
        private System.Windows.Forms.GroupBox grpZip;
        private System.Windows.Forms.Label lblStateField;
        private System.Windows.Forms.Button btnTryDelimZip;
        private System.Windows.Forms.TextBox txtStateField;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.CheckBox chkFirstLineZipHeader;
        private System.Windows.Forms.TextBox txtDelimiterZip;
        private System.Windows.Forms.Label lblDelimiterZip;
        private System.Windows.Forms.Button btnCancelLoadZip;
        private System.Windows.Forms.Button btnLoadZipFile;
        private System.Windows.Forms.Label lblCityField;
        private System.Windows.Forms.TextBox txtCityField;
        private System.Windows.Forms.Label lblZipField;
        private System.Windows.Forms.TextBox txtZipField;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.Button btnChooseFileZip;
        private System.Windows.Forms.TextBox txtPathZip;
        private System.Windows.Forms.Label lblLoadZip;
        private System.Windows.Forms.Label lblPrimaryField;
        private System.Windows.Forms.TextBox txtPrimaryField;
        private System.Windows.Forms.CheckBox chkPrimary;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.BindingSource bindingSourceDgv;
    }
}
