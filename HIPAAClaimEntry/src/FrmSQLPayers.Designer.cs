using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HipaaCustomControls;

namespace HIPAAClaimEntry
{
    partial class FrmSQLPayers
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FrmSQLPayers));
            button3 = new Button();
            btnClearQuery = new Button();
            txtQuery = new EdiTextBox();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            splitContainer1 = new SplitContainer();
            dgvPayers = new DataGridView();
            ColumnID = new DataGridViewTextBoxColumn();
            ColumnName = new DataGridViewTextBoxColumn();
            ColumnPID = new DataGridViewTextBoxColumn();
            btnDeletePayer = new Button();
            btnSavePayer = new Button();
            gbInformation = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            txtIDQual = new TextBox();
            lblReqLastName = new Label();
            cmbState = new ComboBox();
            lblIDType = new Label();
            lblReqState = new Label();
            txtCity = new TextBox();
            txtZip = new TextBox();
            lblReqCity = new Label();
            lblReqAddress = new Label();
            lblReqZip = new Label();
            txtLastName = new TextBox();
            starLast = new Label();
            lblReqID = new Label();
            txtID = new TextBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            txtReqAddress1 = new TextBox();
            txtReqAddress2 = new TextBox();
            grpReqRef = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            txtFederalTaxID = new TextBox();
            label6 = new Label();
            txtClaimOfficeNo = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label5 = new Label();
            txtPayerIDNo = new TextBox();
            txtNAICCode = new TextBox();
            bindingNavigator1 = new BindingNavigator(components);
            bindingNavigatorCountItem1 = new ToolStripLabel();
            bindingNavigatorMoveFirstItem1 = new ToolStripButton();
            bindingNavigatorMovePreviousItem1 = new ToolStripButton();
            bindingNavigatorSeparator3 = new ToolStripSeparator();
            bindingNavigatorPositionItem1 = new ToolStripTextBox();
            bindingNavigatorSeparator4 = new ToolStripSeparator();
            bindingNavigatorMoveNextItem1 = new ToolStripButton();
            bindingNavigatorMoveLastItem1 = new ToolStripButton();
            bindingNavigatorSeparator5 = new ToolStripSeparator();
            tsbNewPayer = new ToolStripButton();
            tabPage2 = new TabPage();
            groupBox2 = new GroupBox();
            dataGridViewQuery = new DataGridView();
            Field = new DataGridViewTextBoxColumn();
            UseInQuery = new DataGridViewCheckBoxColumn();
            Condition = new DataGridViewComboBoxColumn();
            Criteria = new DataGridViewTextBoxColumn();
            Or = new DataGridViewTextBoxColumn();
            bindingSourceClaims = new BindingSource(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)dgvPayers).BeginInit();
            gbInformation.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            grpReqRef.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)bindingNavigator1).BeginInit();
            bindingNavigator1.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)dataGridViewQuery).BeginInit();
            ((ISupportInitialize)bindingSourceClaims).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // button3
            // 
            button3.Dock = DockStyle.Fill;
            button3.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            button3.Location = new Point(686, 3);
            button3.Name = "button3";
            button3.Size = new Size(174, 26);
            button3.TabIndex = 4;
            button3.Text = "Execute Query";
            button3.UseVisualStyleBackColor = true;
            button3.Click += Button3_Click;
            // 
            // btnClearQuery
            // 
            btnClearQuery.Dock = DockStyle.Fill;
            btnClearQuery.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            btnClearQuery.Location = new Point(686, 35);
            btnClearQuery.Name = "btnClearQuery";
            btnClearQuery.Size = new Size(174, 27);
            btnClearQuery.TabIndex = 5;
            btnClearQuery.Text = "Clear Query";
            btnClearQuery.UseVisualStyleBackColor = true;
            btnClearQuery.Click += BtnClearQuery_Click;
            // 
            // txtQuery
            // 
            txtQuery.BorderStyle = BorderStyle.FixedSingle;
            txtQuery.Dock = DockStyle.Fill;
            txtQuery.FontSize = 13D;
            txtQuery.Location = new Point(4, 4);
            txtQuery.Margin = new Padding(4);
            txtQuery.Name = "txtQuery";
            tableLayoutPanel1.SetRowSpan(txtQuery, 2);
            txtQuery.Size = new Size(675, 57);
            txtQuery.TabIndex = 3;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            tabControl1.Location = new Point(5, 71);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(874, 445);
            tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.Controls.Add(splitContainer1);
            tabPage1.Location = new Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(866, 416);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Stored Payers";
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(dgvPayers);
            splitContainer1.Panel1.Font = new Font("Arial", 9.75F);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(btnDeletePayer);
            splitContainer1.Panel2.Controls.Add(btnSavePayer);
            splitContainer1.Panel2.Controls.Add(gbInformation);
            splitContainer1.Panel2.Controls.Add(bindingNavigator1);
            splitContainer1.Size = new Size(860, 410);
            splitContainer1.SplitterDistance = 116;
            splitContainer1.TabIndex = 0;
            // 
            // dgvPayers
            // 
            dgvPayers.AllowUserToAddRows = false;
            dgvPayers.AllowUserToDeleteRows = false;
            dgvPayers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPayers.Columns.AddRange(new DataGridViewColumn[] { ColumnID, ColumnName, ColumnPID });
            dgvPayers.Dock = DockStyle.Fill;
            dgvPayers.Location = new Point(0, 0);
            dgvPayers.MultiSelect = false;
            dgvPayers.Name = "dgvPayers";
            dgvPayers.ReadOnly = true;
            dgvPayers.RowHeadersVisible = false;
            dgvPayers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPayers.ShowCellToolTips = false;
            dgvPayers.ShowEditingIcon = false;
            dgvPayers.ShowRowErrors = false;
            dgvPayers.Size = new Size(860, 116);
            dgvPayers.TabIndex = 0;
            // 
            // ColumnID
            // 
            ColumnID.DataPropertyName = "ID";
            ColumnID.HeaderText = "ID";
            ColumnID.Name = "ColumnID";
            ColumnID.ReadOnly = true;
            ColumnID.Width = 30;
            // 
            // ColumnName
            // 
            ColumnName.DataPropertyName = "PayerName";
            ColumnName.HeaderText = "Payer Name";
            ColumnName.Name = "ColumnName";
            ColumnName.ReadOnly = true;
            ColumnName.Width = 250;
            // 
            // ColumnPID
            // 
            ColumnPID.DataPropertyName = "PayerID";
            ColumnPID.HeaderText = "Payer ID";
            ColumnPID.Name = "ColumnPID";
            ColumnPID.ReadOnly = true;
            // 
            // btnDeletePayer
            // 
            btnDeletePayer.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnDeletePayer.Location = new Point(5, 250);
            btnDeletePayer.Name = "btnDeletePayer";
            btnDeletePayer.Size = new Size(228, 25);
            btnDeletePayer.TabIndex = 25;
            btnDeletePayer.Text = "Delete Payer";
            btnDeletePayer.UseVisualStyleBackColor = true;
            btnDeletePayer.Click += BtnDeletePayer_Click;
            // 
            // btnSavePayer
            // 
            btnSavePayer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnSavePayer.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnSavePayer.Location = new Point(627, 250);
            btnSavePayer.Name = "btnSavePayer";
            btnSavePayer.Size = new Size(228, 25);
            btnSavePayer.TabIndex = 24;
            btnSavePayer.Text = "Save Payer into Database";
            btnSavePayer.UseVisualStyleBackColor = true;
            btnSavePayer.Click += BtnSavePayer_Click;
            // 
            // gbInformation
            // 
            gbInformation.BackColor = SystemColors.Control;
            gbInformation.Controls.Add(tableLayoutPanel2);
            gbInformation.Controls.Add(grpReqRef);
            gbInformation.Dock = DockStyle.Fill;
            gbInformation.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            gbInformation.ForeColor = SystemColors.ControlText;
            gbInformation.Location = new Point(0, 25);
            gbInformation.Name = "gbInformation";
            gbInformation.Padding = new Padding(0);
            gbInformation.RightToLeft = RightToLeft.No;
            gbInformation.Size = new Size(860, 265);
            gbInformation.TabIndex = 0;
            gbInformation.TabStop = false;
            gbInformation.Text = "Payer Information";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            tableLayoutPanel2.ColumnCount = 6;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanel2.Controls.Add(txtIDQual, 1, 1);
            tableLayoutPanel2.Controls.Add(lblReqLastName, 0, 0);
            tableLayoutPanel2.Controls.Add(cmbState, 5, 3);
            tableLayoutPanel2.Controls.Add(lblIDType, 0, 1);
            tableLayoutPanel2.Controls.Add(lblReqState, 4, 3);
            tableLayoutPanel2.Controls.Add(txtCity, 3, 3);
            tableLayoutPanel2.Controls.Add(txtZip, 1, 3);
            tableLayoutPanel2.Controls.Add(lblReqCity, 2, 3);
            tableLayoutPanel2.Controls.Add(lblReqAddress, 0, 2);
            tableLayoutPanel2.Controls.Add(lblReqZip, 0, 3);
            tableLayoutPanel2.Controls.Add(txtLastName, 1, 0);
            tableLayoutPanel2.Controls.Add(starLast, 4, 0);
            tableLayoutPanel2.Controls.Add(lblReqID, 3, 1);
            tableLayoutPanel2.Controls.Add(txtID, 4, 1);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 1, 2);
            tableLayoutPanel2.Location = new Point(-1, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.Size = new Size(864, 118);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // txtIDQual
            // 
            txtIDQual.AcceptsReturn = true;
            txtIDQual.BackColor = SystemColors.Window;
            txtIDQual.CharacterCasing = CharacterCasing.Upper;
            txtIDQual.Cursor = Cursors.IBeam;
            txtIDQual.Dock = DockStyle.Fill;
            txtIDQual.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtIDQual.ForeColor = SystemColors.WindowText;
            txtIDQual.Location = new Point(73, 33);
            txtIDQual.MaxLength = 0;
            txtIDQual.Name = "txtIDQual";
            txtIDQual.ReadOnly = true;
            txtIDQual.RightToLeft = RightToLeft.No;
            txtIDQual.Size = new Size(124, 22);
            txtIDQual.TabIndex = 4;
            txtIDQual.Text = "PR";
            // 
            // lblReqLastName
            // 
            lblReqLastName.Anchor = AnchorStyles.Left;
            lblReqLastName.AutoSize = true;
            lblReqLastName.BackColor = SystemColors.Control;
            lblReqLastName.Cursor = Cursors.Default;
            lblReqLastName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblReqLastName.ForeColor = SystemColors.ControlText;
            lblReqLastName.Location = new Point(3, 7);
            lblReqLastName.Name = "lblReqLastName";
            lblReqLastName.RightToLeft = RightToLeft.No;
            lblReqLastName.Size = new Size(46, 16);
            lblReqLastName.TabIndex = 0;
            lblReqLastName.Text = "Name:";
            // 
            // cmbState
            // 
            cmbState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbState.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbState.Dock = DockStyle.Fill;
            cmbState.Font = new Font("Arial", 9.75F);
            cmbState.Location = new Point(670, 93);
            cmbState.Name = "cmbState";
            cmbState.Size = new Size(191, 24);
            cmbState.TabIndex = 15;
            // 
            // lblIDType
            // 
            lblIDType.Anchor = AnchorStyles.Left;
            lblIDType.AutoSize = true;
            lblIDType.BackColor = SystemColors.Control;
            lblIDType.Cursor = Cursors.Default;
            lblIDType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            lblIDType.ForeColor = SystemColors.ControlText;
            lblIDType.Location = new Point(3, 37);
            lblIDType.Name = "lblIDType";
            lblIDType.RightToLeft = RightToLeft.No;
            lblIDType.Size = new Size(59, 16);
            lblIDType.TabIndex = 3;
            lblIDType.Text = "ID Type:";
            lblIDType.TextAlign = ContentAlignment.TopRight;
            // 
            // lblReqState
            // 
            lblReqState.Anchor = AnchorStyles.Left;
            lblReqState.AutoSize = true;
            lblReqState.BackColor = SystemColors.Control;
            lblReqState.Cursor = Cursors.Default;
            lblReqState.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblReqState.ForeColor = SystemColors.ControlText;
            lblReqState.Location = new Point(600, 97);
            lblReqState.Name = "lblReqState";
            lblReqState.RightToLeft = RightToLeft.No;
            lblReqState.Size = new Size(43, 16);
            lblReqState.TabIndex = 14;
            lblReqState.Text = "State:";
            // 
            // txtCity
            // 
            txtCity.AcceptsReturn = true;
            txtCity.BackColor = SystemColors.Window;
            txtCity.CharacterCasing = CharacterCasing.Upper;
            txtCity.Cursor = Cursors.IBeam;
            txtCity.Dock = DockStyle.Fill;
            txtCity.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtCity.ForeColor = SystemColors.WindowText;
            txtCity.Location = new Point(273, 93);
            txtCity.MaxLength = 0;
            txtCity.Name = "txtCity";
            txtCity.RightToLeft = RightToLeft.No;
            txtCity.Size = new Size(321, 22);
            txtCity.TabIndex = 13;
            // 
            // txtZip
            // 
            txtZip.AcceptsReturn = true;
            txtZip.BackColor = SystemColors.Window;
            txtZip.CharacterCasing = CharacterCasing.Upper;
            txtZip.Cursor = Cursors.IBeam;
            txtZip.Dock = DockStyle.Fill;
            txtZip.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtZip.ForeColor = SystemColors.WindowText;
            txtZip.Location = new Point(73, 93);
            txtZip.MaxLength = 0;
            txtZip.Name = "txtZip";
            txtZip.RightToLeft = RightToLeft.No;
            txtZip.Size = new Size(124, 22);
            txtZip.TabIndex = 11;
            txtZip.Validated += TxtZip_Validated;
            // 
            // lblReqCity
            // 
            lblReqCity.Anchor = AnchorStyles.Left;
            lblReqCity.AutoSize = true;
            lblReqCity.BackColor = SystemColors.Control;
            lblReqCity.Cursor = Cursors.Default;
            lblReqCity.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblReqCity.ForeColor = SystemColors.ControlText;
            lblReqCity.Location = new Point(203, 97);
            lblReqCity.Name = "lblReqCity";
            lblReqCity.RightToLeft = RightToLeft.No;
            lblReqCity.Size = new Size(35, 16);
            lblReqCity.TabIndex = 12;
            lblReqCity.Text = "City:";
            // 
            // lblReqAddress
            // 
            lblReqAddress.Anchor = AnchorStyles.Left;
            lblReqAddress.AutoSize = true;
            lblReqAddress.BackColor = SystemColors.Control;
            lblReqAddress.Cursor = Cursors.Default;
            lblReqAddress.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblReqAddress.ForeColor = SystemColors.ControlText;
            lblReqAddress.Location = new Point(3, 67);
            lblReqAddress.Name = "lblReqAddress";
            lblReqAddress.RightToLeft = RightToLeft.No;
            lblReqAddress.Size = new Size(60, 16);
            lblReqAddress.TabIndex = 7;
            lblReqAddress.Text = "Address:";
            // 
            // lblReqZip
            // 
            lblReqZip.Anchor = AnchorStyles.Left;
            lblReqZip.AutoSize = true;
            lblReqZip.BackColor = SystemColors.Control;
            lblReqZip.Cursor = Cursors.Default;
            lblReqZip.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblReqZip.ForeColor = SystemColors.ControlText;
            lblReqZip.Location = new Point(3, 97);
            lblReqZip.Name = "lblReqZip";
            lblReqZip.RightToLeft = RightToLeft.No;
            lblReqZip.Size = new Size(29, 16);
            lblReqZip.TabIndex = 10;
            lblReqZip.Text = "Zip:";
            // 
            // txtLastName
            // 
            txtLastName.AcceptsReturn = true;
            txtLastName.BackColor = Color.LightCyan;
            txtLastName.CharacterCasing = CharacterCasing.Upper;
            tableLayoutPanel2.SetColumnSpan(txtLastName, 3);
            txtLastName.Cursor = Cursors.IBeam;
            txtLastName.Dock = DockStyle.Fill;
            txtLastName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtLastName.ForeColor = SystemColors.WindowText;
            txtLastName.Location = new Point(73, 3);
            txtLastName.MaxLength = 60;
            txtLastName.Name = "txtLastName";
            txtLastName.RightToLeft = RightToLeft.No;
            txtLastName.Size = new Size(521, 22);
            txtLastName.TabIndex = 1;
            // 
            // starLast
            // 
            starLast.AutoSize = true;
            starLast.BackColor = SystemColors.Control;
            starLast.Cursor = Cursors.Default;
            starLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            starLast.ForeColor = Color.Red;
            starLast.Location = new Point(600, 0);
            starLast.Name = "starLast";
            starLast.RightToLeft = RightToLeft.No;
            starLast.Size = new Size(14, 16);
            starLast.TabIndex = 2;
            starLast.Text = "*";
            starLast.TextAlign = ContentAlignment.TopRight;
            // 
            // lblReqID
            // 
            lblReqID.Anchor = AnchorStyles.Right;
            lblReqID.AutoSize = true;
            lblReqID.BackColor = SystemColors.Control;
            lblReqID.Cursor = Cursors.Default;
            lblReqID.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblReqID.ForeColor = SystemColors.ControlText;
            lblReqID.Location = new Point(570, 37);
            lblReqID.Name = "lblReqID";
            lblReqID.RightToLeft = RightToLeft.No;
            lblReqID.Size = new Size(24, 16);
            lblReqID.TabIndex = 5;
            lblReqID.Text = "ID:";
            // 
            // txtID
            // 
            txtID.AcceptsReturn = true;
            txtID.BackColor = SystemColors.Window;
            txtID.CharacterCasing = CharacterCasing.Upper;
            tableLayoutPanel2.SetColumnSpan(txtID, 2);
            txtID.Cursor = Cursors.IBeam;
            txtID.Dock = DockStyle.Fill;
            txtID.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtID.ForeColor = SystemColors.WindowText;
            txtID.Location = new Point(600, 33);
            txtID.MaxLength = 80;
            txtID.Name = "txtID";
            txtID.RightToLeft = RightToLeft.No;
            txtID.Size = new Size(261, 22);
            txtID.TabIndex = 6;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel3, 5);
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(txtReqAddress1, 0, 0);
            tableLayoutPanel3.Controls.Add(txtReqAddress2, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(70, 60);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(794, 30);
            tableLayoutPanel3.TabIndex = 22;
            // 
            // txtReqAddress1
            // 
            txtReqAddress1.AcceptsReturn = true;
            txtReqAddress1.BackColor = SystemColors.Window;
            txtReqAddress1.CharacterCasing = CharacterCasing.Upper;
            txtReqAddress1.Cursor = Cursors.IBeam;
            txtReqAddress1.Dock = DockStyle.Fill;
            txtReqAddress1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtReqAddress1.ForeColor = SystemColors.WindowText;
            txtReqAddress1.Location = new Point(3, 3);
            txtReqAddress1.MaxLength = 55;
            txtReqAddress1.Name = "txtReqAddress1";
            txtReqAddress1.RightToLeft = RightToLeft.No;
            txtReqAddress1.Size = new Size(391, 22);
            txtReqAddress1.TabIndex = 8;
            // 
            // txtReqAddress2
            // 
            txtReqAddress2.AcceptsReturn = true;
            txtReqAddress2.BackColor = SystemColors.Window;
            txtReqAddress2.CharacterCasing = CharacterCasing.Upper;
            txtReqAddress2.Cursor = Cursors.IBeam;
            txtReqAddress2.Dock = DockStyle.Fill;
            txtReqAddress2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtReqAddress2.ForeColor = SystemColors.WindowText;
            txtReqAddress2.Location = new Point(400, 3);
            txtReqAddress2.MaxLength = 55;
            txtReqAddress2.Name = "txtReqAddress2";
            txtReqAddress2.RightToLeft = RightToLeft.No;
            txtReqAddress2.Size = new Size(391, 22);
            txtReqAddress2.TabIndex = 9;
            // 
            // grpReqRef
            // 
            grpReqRef.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpReqRef.Controls.Add(tableLayoutPanel4);
            grpReqRef.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            grpReqRef.Location = new Point(4, 140);
            grpReqRef.Name = "grpReqRef";
            grpReqRef.Size = new Size(853, 80);
            grpReqRef.TabIndex = 39;
            grpReqRef.TabStop = false;
            grpReqRef.Text = "Additional Identifiers:";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 4;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(txtFederalTaxID, 3, 1);
            tableLayoutPanel4.Controls.Add(label6, 2, 1);
            tableLayoutPanel4.Controls.Add(txtClaimOfficeNo, 3, 0);
            tableLayoutPanel4.Controls.Add(label1, 0, 0);
            tableLayoutPanel4.Controls.Add(label2, 0, 1);
            tableLayoutPanel4.Controls.Add(label5, 2, 0);
            tableLayoutPanel4.Controls.Add(txtPayerIDNo, 1, 0);
            tableLayoutPanel4.Controls.Add(txtNAICCode, 1, 1);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 17);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.Size = new Size(847, 60);
            tableLayoutPanel4.TabIndex = 16;
            // 
            // txtFederalTaxID
            // 
            txtFederalTaxID.AcceptsReturn = true;
            txtFederalTaxID.BackColor = SystemColors.Window;
            txtFederalTaxID.CharacterCasing = CharacterCasing.Upper;
            txtFederalTaxID.Cursor = Cursors.IBeam;
            txtFederalTaxID.Dock = DockStyle.Fill;
            txtFederalTaxID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            txtFederalTaxID.ForeColor = SystemColors.WindowText;
            txtFederalTaxID.Location = new Point(541, 33);
            txtFederalTaxID.MaxLength = 256;
            txtFederalTaxID.Name = "txtFederalTaxID";
            txtFederalTaxID.RightToLeft = RightToLeft.No;
            txtFederalTaxID.Size = new Size(303, 22);
            txtFederalTaxID.TabIndex = 23;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.BackColor = SystemColors.Control;
            label6.Cursor = Cursors.Default;
            label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            label6.ForeColor = SystemColors.ControlText;
            label6.Location = new Point(421, 37);
            label6.Name = "label6";
            label6.RightToLeft = RightToLeft.No;
            label6.Size = new Size(100, 16);
            label6.TabIndex = 22;
            label6.Text = "Federal Tax ID:";
            label6.TextAlign = ContentAlignment.TopRight;
            // 
            // txtClaimOfficeNo
            // 
            txtClaimOfficeNo.AcceptsReturn = true;
            txtClaimOfficeNo.BackColor = SystemColors.Window;
            txtClaimOfficeNo.CharacterCasing = CharacterCasing.Upper;
            txtClaimOfficeNo.Cursor = Cursors.IBeam;
            txtClaimOfficeNo.Dock = DockStyle.Fill;
            txtClaimOfficeNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            txtClaimOfficeNo.ForeColor = SystemColors.WindowText;
            txtClaimOfficeNo.Location = new Point(541, 3);
            txtClaimOfficeNo.MaxLength = 256;
            txtClaimOfficeNo.Name = "txtClaimOfficeNo";
            txtClaimOfficeNo.RightToLeft = RightToLeft.No;
            txtClaimOfficeNo.Size = new Size(303, 22);
            txtClaimOfficeNo.TabIndex = 19;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.BackColor = SystemColors.Control;
            label1.Cursor = Cursors.Default;
            label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(3, 7);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new Size(84, 16);
            label1.TabIndex = 16;
            label1.Text = "Payer ID No:";
            label1.TextAlign = ContentAlignment.TopRight;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.BackColor = SystemColors.Control;
            label2.Cursor = Cursors.Default;
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            label2.ForeColor = SystemColors.ControlText;
            label2.Location = new Point(3, 37);
            label2.Name = "label2";
            label2.RightToLeft = RightToLeft.No;
            label2.Size = new Size(78, 16);
            label2.TabIndex = 20;
            label2.Text = "NAIC Code:";
            label2.TextAlign = ContentAlignment.TopRight;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.BackColor = SystemColors.Control;
            label5.Cursor = Cursors.Default;
            label5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            label5.ForeColor = SystemColors.ControlText;
            label5.Location = new Point(421, 7);
            label5.Name = "label5";
            label5.RightToLeft = RightToLeft.No;
            label5.Size = new Size(103, 16);
            label5.TabIndex = 18;
            label5.Text = "Claim Office No:";
            label5.TextAlign = ContentAlignment.TopRight;
            // 
            // txtPayerIDNo
            // 
            txtPayerIDNo.AcceptsReturn = true;
            txtPayerIDNo.BackColor = SystemColors.Window;
            txtPayerIDNo.CharacterCasing = CharacterCasing.Upper;
            txtPayerIDNo.Cursor = Cursors.IBeam;
            txtPayerIDNo.Dock = DockStyle.Fill;
            txtPayerIDNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            txtPayerIDNo.ForeColor = SystemColors.WindowText;
            txtPayerIDNo.Location = new Point(113, 3);
            txtPayerIDNo.MaxLength = 256;
            txtPayerIDNo.Name = "txtPayerIDNo";
            txtPayerIDNo.RightToLeft = RightToLeft.No;
            txtPayerIDNo.Size = new Size(302, 22);
            txtPayerIDNo.TabIndex = 17;
            // 
            // txtNAICCode
            // 
            txtNAICCode.AcceptsReturn = true;
            txtNAICCode.BackColor = SystemColors.Window;
            txtNAICCode.CharacterCasing = CharacterCasing.Upper;
            txtNAICCode.Cursor = Cursors.IBeam;
            txtNAICCode.Dock = DockStyle.Fill;
            txtNAICCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            txtNAICCode.ForeColor = SystemColors.WindowText;
            txtNAICCode.Location = new Point(113, 33);
            txtNAICCode.MaxLength = 256;
            txtNAICCode.Name = "txtNAICCode";
            txtNAICCode.RightToLeft = RightToLeft.No;
            txtNAICCode.Size = new Size(302, 22);
            txtNAICCode.TabIndex = 21;
            // 
            // bindingNavigator1
            // 
            bindingNavigator1.AddNewItem = null;
            bindingNavigator1.CountItem = bindingNavigatorCountItem1;
            bindingNavigator1.DeleteItem = null;
            bindingNavigator1.GripStyle = ToolStripGripStyle.Hidden;
            bindingNavigator1.Items.AddRange(new ToolStripItem[] { bindingNavigatorMoveFirstItem1, bindingNavigatorMovePreviousItem1, bindingNavigatorSeparator3, bindingNavigatorPositionItem1, bindingNavigatorCountItem1, bindingNavigatorSeparator4, bindingNavigatorMoveNextItem1, bindingNavigatorMoveLastItem1, bindingNavigatorSeparator5, tsbNewPayer });
            bindingNavigator1.Location = new Point(0, 0);
            bindingNavigator1.MoveFirstItem = bindingNavigatorMoveFirstItem1;
            bindingNavigator1.MoveLastItem = bindingNavigatorMoveLastItem1;
            bindingNavigator1.MoveNextItem = bindingNavigatorMoveNextItem1;
            bindingNavigator1.MovePreviousItem = bindingNavigatorMovePreviousItem1;
            bindingNavigator1.Name = "bindingNavigator1";
            bindingNavigator1.PositionItem = bindingNavigatorPositionItem1;
            bindingNavigator1.Size = new Size(860, 25);
            bindingNavigator1.TabIndex = 0;
            bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem1
            // 
            bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            bindingNavigatorCountItem1.Size = new Size(35, 22);
            bindingNavigatorCountItem1.Text = "of {0}";
            bindingNavigatorCountItem1.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem1
            // 
            bindingNavigatorMoveFirstItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveFirstItem1.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem1.Image");
            bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
            bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveFirstItem1.Size = new Size(23, 22);
            bindingNavigatorMoveFirstItem1.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem1
            // 
            bindingNavigatorMovePreviousItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMovePreviousItem1.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem1.Image");
            bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMovePreviousItem1.Size = new Size(23, 22);
            bindingNavigatorMovePreviousItem1.Text = "Move previous";
            // 
            // bindingNavigatorSeparator3
            // 
            bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            bindingNavigatorSeparator3.Size = new Size(6, 25);
            // 
            // bindingNavigatorPositionItem1
            // 
            bindingNavigatorPositionItem1.AccessibleName = "Position";
            bindingNavigatorPositionItem1.AutoSize = false;
            bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
            bindingNavigatorPositionItem1.Size = new Size(50, 23);
            bindingNavigatorPositionItem1.Text = "0";
            bindingNavigatorPositionItem1.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator4
            // 
            bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
            bindingNavigatorSeparator4.Size = new Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            bindingNavigatorMoveNextItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveNextItem1.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem1.Image");
            bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveNextItem1.Size = new Size(23, 22);
            bindingNavigatorMoveNextItem1.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            bindingNavigatorMoveLastItem1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem1.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem1.Image");
            bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem1.Size = new Size(23, 22);
            bindingNavigatorMoveLastItem1.Text = "Move last";
            // 
            // bindingNavigatorSeparator5
            // 
            bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
            bindingNavigatorSeparator5.Size = new Size(6, 25);
            // 
            // tsbNewPayer
            // 
            tsbNewPayer.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbNewPayer.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            tsbNewPayer.ImageTransparentColor = Color.Magenta;
            tsbNewPayer.Name = "tsbNewPayer";
            tsbNewPayer.Size = new Size(71, 22);
            tsbNewPayer.Text = "New Payer";
            tsbNewPayer.Click += TsbNewPayer_Click;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Location = new Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(866, 416);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Define Query";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dataGridViewQuery);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Font = new Font("Arial", 9F);
            groupBox2.Location = new Point(3, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(860, 410);
            groupBox2.TabIndex = 103;
            groupBox2.TabStop = false;
            // 
            // dataGridViewQuery
            // 
            dataGridViewQuery.AllowUserToAddRows = false;
            dataGridViewQuery.AllowUserToDeleteRows = false;
            dataGridViewQuery.AllowUserToResizeColumns = false;
            dataGridViewQuery.AllowUserToResizeRows = false;
            dataGridViewQuery.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewQuery.Columns.AddRange(new DataGridViewColumn[] { Field, UseInQuery, Condition, Criteria, Or });
            dataGridViewQuery.Dock = DockStyle.Fill;
            dataGridViewQuery.Location = new Point(3, 17);
            dataGridViewQuery.Name = "dataGridViewQuery";
            dataGridViewQuery.RowHeadersVisible = false;
            dataGridViewQuery.RowTemplate.Resizable = DataGridViewTriState.False;
            dataGridViewQuery.ScrollBars = ScrollBars.None;
            dataGridViewQuery.Size = new Size(854, 390);
            dataGridViewQuery.TabIndex = 1;
            // 
            // Field
            // 
            Field.HeaderText = "Field";
            Field.Name = "Field";
            Field.ReadOnly = true;
            Field.Resizable = DataGridViewTriState.False;
            Field.SortMode = DataGridViewColumnSortMode.NotSortable;
            Field.Width = 170;
            // 
            // UseInQuery
            // 
            UseInQuery.HeaderText = "Use in query";
            UseInQuery.Name = "UseInQuery";
            UseInQuery.Resizable = DataGridViewTriState.False;
            UseInQuery.Width = 90;
            // 
            // Condition
            // 
            Condition.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            Condition.HeaderText = "Condition";
            Condition.Items.AddRange(new object[] { "=", "<>", "!=", "like" });
            Condition.Name = "Condition";
            Condition.Width = 90;
            // 
            // Criteria
            // 
            Criteria.HeaderText = "Criteria";
            Criteria.Name = "Criteria";
            Criteria.Width = 240;
            // 
            // Or
            // 
            Or.HeaderText = "Or";
            Or.Name = "Or";
            Or.Width = 240;
            // 
            // bindingSourceClaims
            // 
            bindingSourceClaims.CurrentChanged += BindingSourceClaims_CurrentChanged;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel1.Controls.Add(button3, 1, 0);
            tableLayoutPanel1.Controls.Add(txtQuery, 0, 0);
            tableLayoutPanel1.Controls.Add(btnClearQuery, 1, 1);
            tableLayoutPanel1.Location = new Point(5, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(863, 65);
            tableLayoutPanel1.TabIndex = 1;
            
            // 
            // FrmSQLPayers
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(877, 518);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(tabControl1);
            MinimumSize = new Size(885, 549);
            Name = "FrmSQLPayers";
            Text = "Stored Payers";
            Load += FrmSQLPayers_Load;
            HelpRequested += FrmSQLPayers_HelpRequested;
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)dgvPayers).EndInit();
            gbInformation.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            grpReqRef.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)bindingNavigator1).EndInit();
            bindingNavigator1.ResumeLayout(false);
            bindingNavigator1.PerformLayout();
            tabPage2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewQuery).EndInit();
            ((ISupportInitialize)bindingSourceClaims).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #region Component Designer generated code
        private Button button3;
        private Button btnClearQuery;
        private EdiTextBox txtQuery;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private SplitContainer splitContainer1;
        internal DataGridView dgvPayers;
        public GroupBox gbInformation;
        private Button btnSavePayer;
        private GroupBox grpReqRef;
        private Label label6;
        private TextBox txtFederalTaxID;
        private Label label5;
        private TextBox txtClaimOfficeNo;
        private Label label2;
        private TextBox txtNAICCode;
        private Label label1;
        private TextBox txtPayerIDNo;
        private ComboBox cmbState;
        private Label lblIDType;
        public TextBox txtIDQual;
        public TextBox txtReqAddress2;
        public TextBox txtZip;
        public TextBox txtCity;
        public TextBox txtReqAddress1;
        public TextBox txtLastName;
        public TextBox txtID;
        public Label lblReqZip;
        public Label lblReqState;
        public Label lblReqCity;
        public Label lblReqAddress;
        public Label lblReqLastName;
        public Label lblReqID;
        private Label starLast;
        private BindingNavigator bindingNavigator1;
        private ToolStripLabel bindingNavigatorCountItem1;
        private ToolStripButton bindingNavigatorMoveFirstItem1;
        private ToolStripButton bindingNavigatorMovePreviousItem1;
        private ToolStripSeparator bindingNavigatorSeparator3;
        private ToolStripTextBox bindingNavigatorPositionItem1;
        private ToolStripSeparator bindingNavigatorSeparator4;
        private ToolStripButton bindingNavigatorMoveNextItem1;
        private ToolStripButton bindingNavigatorMoveLastItem1;
        private ToolStripSeparator bindingNavigatorSeparator5;
        private ToolStripButton tsbNewPayer;
        private TabPage tabPage2;
        private GroupBox groupBox2;
        private DataGridView dataGridViewQuery;
        private DataGridViewTextBoxColumn Field;
        private DataGridViewCheckBoxColumn UseInQuery;
        private DataGridViewComboBoxColumn Condition;
        private DataGridViewTextBoxColumn Criteria;
        private DataGridViewTextBoxColumn Or;
        private BindingSource bindingSourceClaims;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnPID;
        private Button btnDeletePayer;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        #endregion
    }
}
