using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimMaster
{
	public partial class FrmSQLSetup : Form
	{
		/// <summary>
		/// Save buttons start disabled; handlers wired here must exist elsewhere in the class.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSQLSetup));
			this.Frame3 = new GroupBox();
			this.cmdSave = new Button();
			this.SSTab1 = new TabControl();
			this._SSTab1_TabPage0 = new TabPage();
			this.Frame1 = new GroupBox();
			this.txtDetailName = new TextBox();
			this.txtHeaderName = new TextBox();
			this.cboDatabaseType = new ComboBox();
			this.chkConn = new CheckBox();
			this.cmdTestConnection = new Button();
			this.Label7 = new Label();
			this.Label6 = new Label();
			this.Label5 = new Label();
			this.linkCreateTablesP = new LinkLabel();
			this._SSTab1_TabPage1 = new TabPage();
			this.Frame4 = new GroupBox();
			this.btnDeleteTest = new Button();
			this.linkCreateTablesT = new LinkLabel();
			this.cmdConnection = new Button();
			this.chkTestConn = new CheckBox();
			this.cboTestDatabaseType = new ComboBox();
			this.txtTestHeaderName = new TextBox();
			this.txtTestDetailName = new TextBox();
			this.Label12 = new Label();
			this.Label13 = new Label();
			this.Label14 = new Label();
			this.cmdHelp = new Button();
			this.cmdCancel = new Button();
			this.ImageList1 = new ImageList(this.components);
			this.ToolTip1 = new ToolTip(this.components);
			this.Frame5 = new GroupBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.panel1 = new Panel();
			this.cmdDetailAll = new Button();
			this.cmdDetailNone = new Button();
			this.tvwHeader = new TreeView();
			this.tvwDetail = new TreeView();
			this.lblHeader = new Label();
			this.chkSelectedOnly = new CheckBox();
			this.cmdTest = new Button();
			this.cmdSaveFields = new Button();
			this.lblDetail = new Label();
			this.panel2 = new Panel();
			this.cmdHeaderNone = new Button();
			this.cmdHeaderAll = new Button();
			this.groupBox1 = new GroupBox();
			this.pictureBox1 = new PictureBox();
			this.btnWizard = new Button();
			this.Frame3.SuspendLayout();
			this.SSTab1.SuspendLayout();
			this._SSTab1_TabPage0.SuspendLayout();
			this.Frame1.SuspendLayout();
			this._SSTab1_TabPage1.SuspendLayout();
			this.Frame4.SuspendLayout();
			this.Frame5.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();
			// 
			// Frame3
			// 
			this.Frame3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.Frame3.BackColor = SystemColors.Control;
			this.Frame3.Controls.Add(this.cmdHelp);
			this.Frame3.Controls.Add(this.cmdSave);
			this.Frame3.Controls.Add(this.cmdCancel);
			this.Frame3.Controls.Add(this.SSTab1);
			this.Frame3.Font = new Font("Arial", 9.0f, FontStyle.Bold);
			this.Frame3.ForeColor = SystemColors.ControlText;
			this.Frame3.Location = new Point(9, 93);
			this.Frame3.Name = "Frame3";
			this.Frame3.RightToLeft = RightToLeft.No;
			this.Frame3.Size = new Size(394, 576);
			this.Frame3.TabIndex = 3;
			this.Frame3.TabStop = false;
			this.Frame3.Text = "Manual Setup";
			// 
			// cmdSave
			// 
			this.cmdSave.BackColor = SystemColors.Control;
			this.cmdSave.Cursor = Cursors.Default;
			this.cmdSave.Enabled = false;
			this.cmdSave.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdSave.ForeColor = SystemColors.ControlText;
			this.cmdSave.Location = new Point(86, 440);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.RightToLeft = RightToLeft.No;
			this.cmdSave.Size = new Size(225, 33);
			this.cmdSave.TabIndex = 15;
			this.cmdSave.Text = "Save Connection Information";
			this.cmdSave.UseVisualStyleBackColor = false;
			this.cmdSave.Click += new EventHandler(this.CmdSave_Click);
			// 
			// SSTab1
			// 
			this.SSTab1.Controls.Add(this._SSTab1_TabPage0);
			this.SSTab1.Controls.Add(this._SSTab1_TabPage1);
			this.SSTab1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.SSTab1.ItemSize = new Size(42, 27);
			this.SSTab1.Location = new Point(6, 19);
			this.SSTab1.Name = "SSTab1";
			this.SSTab1.SelectedIndex = 1;
			this.SSTab1.Size = new Size(386, 419);
			this.SSTab1.TabIndex = 14;
			this.SSTab1.SelectedIndexChanged += new EventHandler(this.SSTab1_SelectedIndexChanged);
			this.SSTab1.Selecting += new TabControlCancelEventHandler(this.SSTab1_Selecting);
			// 
			// _SSTab1_TabPage0
			// 
			this._SSTab1_TabPage0.Controls.Add(this.Frame1);
			this._SSTab1_TabPage0.Location = new Point(4, 31);
			this._SSTab1_TabPage0.Name = "_SSTab1_TabPage0";
			this._SSTab1_TabPage0.Size = new Size(378, 384);
			this._SSTab1_TabPage0.TabIndex = 0;
			this._SSTab1_TabPage0.Text = "Production Connection";
			// 
			// Frame1
			// 
			this.Frame1.BackColor = SystemColors.Control;
			this.Frame1.Controls.Add(this.txtDetailName);
			this.Frame1.Controls.Add(this.txtHeaderName);
			this.Frame1.Controls.Add(this.cboDatabaseType);
			this.Frame1.Controls.Add(this.chkConn);
			this.Frame1.Controls.Add(this.cmdTestConnection);
			this.Frame1.Controls.Add(this.Label7);
			this.Frame1.Controls.Add(this.Label6);
			this.Frame1.Controls.Add(this.Label5);
			this.Frame1.Controls.Add(this.linkCreateTablesP);
			this.Frame1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Frame1.ForeColor = SystemColors.ControlText;
			this.Frame1.Location = new Point(6, 2);
			this.Frame1.Name = "Frame1";
			this.Frame1.RightToLeft = RightToLeft.No;
			this.Frame1.Size = new Size(371, 379);
			this.Frame1.TabIndex = 33;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Connection Properties";
			// 
			// txtDetailName
			// 
			this.txtDetailName.AcceptsReturn = true;
			this.txtDetailName.BackColor = SystemColors.Window;
			this.txtDetailName.Cursor = Cursors.IBeam;
			this.txtDetailName.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDetailName.ForeColor = SystemColors.WindowText;
			this.txtDetailName.Location = new Point(8, 348);
			this.txtDetailName.MaxLength = 0;
			this.txtDetailName.Name = "txtDetailName";
			this.txtDetailName.RightToLeft = RightToLeft.No;
			this.txtDetailName.Size = new Size(233, 22);
			this.txtDetailName.TabIndex = 7;
			this.txtDetailName.Text = "EDI_ClaimDetail";
			this.txtDetailName.TextChanged += new EventHandler(this.TxtDetailName_TextChanged);
			// 
			// txtHeaderName
			// 
			this.txtHeaderName.AcceptsReturn = true;
			this.txtHeaderName.BackColor = SystemColors.Window;
			this.txtHeaderName.Cursor = Cursors.IBeam;
			this.txtHeaderName.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtHeaderName.ForeColor = SystemColors.WindowText;
			this.txtHeaderName.Location = new Point(8, 300);
			this.txtHeaderName.MaxLength = 0;
			this.txtHeaderName.Name = "txtHeaderName";
			this.txtHeaderName.RightToLeft = RightToLeft.No;
			this.txtHeaderName.Size = new Size(233, 22);
			this.txtHeaderName.TabIndex = 6;
			this.txtHeaderName.Text = "EDI_Claims";
			this.txtHeaderName.TextChanged += new EventHandler(this.TxtHeaderName_TextChanged);
			// 
			// cboDatabaseType
			// 
			this.cboDatabaseType.BackColor = SystemColors.Window;
			this.cboDatabaseType.Cursor = Cursors.Default;
			this.cboDatabaseType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboDatabaseType.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboDatabaseType.ForeColor = SystemColors.WindowText;
			this.cboDatabaseType.Location = new Point(8, 34);
			this.cboDatabaseType.Name = "cboDatabaseType";
			this.cboDatabaseType.RightToLeft = RightToLeft.No;
			this.cboDatabaseType.Size = new Size(233, 24);
			this.cboDatabaseType.TabIndex = 1;
			this.cboDatabaseType.SelectedIndexChanged += new EventHandler(this.CboDatabaseType_SelectedIndexChanged);
			// 
			// chkConn
			// 
			this.chkConn.BackColor = SystemColors.Control;
			this.chkConn.Cursor = Cursors.Default;
			this.chkConn.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkConn.ForeColor = SystemColors.ControlText;
			this.chkConn.Location = new Point(272, 136);
			this.chkConn.Name = "chkConn";
			this.chkConn.RightToLeft = RightToLeft.No;
			this.chkConn.Size = new Size(97, 17);
			this.chkConn.TabIndex = 39;
			this.chkConn.Text = "Checked";
			this.chkConn.UseVisualStyleBackColor = false;
			// 
			// cmdTestConnection
			// 
			this.cmdTestConnection.BackColor = SystemColors.Control;
			this.cmdTestConnection.Cursor = Cursors.Default;
			this.cmdTestConnection.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdTestConnection.ForeColor = SystemColors.ControlText;
			this.cmdTestConnection.Location = new Point(264, 96);
			this.cmdTestConnection.Name = "cmdTestConnection";
			this.cmdTestConnection.RightToLeft = RightToLeft.No;
			this.cmdTestConnection.Size = new Size(97, 25);
			this.cmdTestConnection.TabIndex = 38;
			this.cmdTestConnection.Text = "Test Connection";
			this.cmdTestConnection.UseVisualStyleBackColor = false;
			this.cmdTestConnection.Click += new EventHandler(this.CmdTestConnection_Click);
			// 
			// Label7
			// 
			this.Label7.BackColor = SystemColors.Control;
			this.Label7.Cursor = Cursors.Default;
			this.Label7.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label7.ForeColor = SystemColors.ControlText;
			this.Label7.Location = new Point(8, 332);
			this.Label7.Name = "Label7";
			this.Label7.RightToLeft = RightToLeft.No;
			this.Label7.Size = new Size(233, 17);
			this.Label7.TabIndex = 50;
			this.Label7.Text = "Claim Detail Table Name";
			// 
			// Label6
			// 
			this.Label6.BackColor = SystemColors.Control;
			this.Label6.Cursor = Cursors.Default;
			this.Label6.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label6.ForeColor = SystemColors.ControlText;
			this.Label6.Location = new Point(8, 284);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = RightToLeft.No;
			this.Label6.Size = new Size(217, 17);
			this.Label6.TabIndex = 49;
			this.Label6.Text = "Claim Header Table Name";
			// 
			// Label5
			// 
			this.Label5.BackColor = SystemColors.Control;
			this.Label5.Cursor = Cursors.Default;
			this.Label5.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label5.ForeColor = SystemColors.ControlText;
			this.Label5.Location = new Point(8, 16);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = RightToLeft.No;
			this.Label5.Size = new Size(241, 17);
			this.Label5.TabIndex = 48;
			this.Label5.Text = "Database Type";
			// 
			// linkCreateTablesP
			// 
			this.linkCreateTablesP.BackColor = Color.Transparent;
			this.linkCreateTablesP.Font = new Font("Arial", 9.0f, FontStyle.Bold);
			this.linkCreateTablesP.Location = new Point(248, 300);
			this.linkCreateTablesP.Name = "linkCreateTablesP";
			this.linkCreateTablesP.Size = new Size(125, 70);
			this.linkCreateTablesP.TabIndex = 51;
			this.linkCreateTablesP.TabStop = true;
			this.linkCreateTablesP.Text = "You can create the tables through a separate screen";
			this.linkCreateTablesP.TextAlign = ContentAlignment.MiddleLeft;
			this.linkCreateTablesP.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkCreateTablesP_LinkClicked);
			// 
			// _SSTab1_TabPage1
			// 
			this._SSTab1_TabPage1.Controls.Add(this.Frame4);
			this._SSTab1_TabPage1.Location = new Point(4, 31);
			this._SSTab1_TabPage1.Name = "_SSTab1_TabPage1";
			this._SSTab1_TabPage1.Size = new Size(378, 384);
			this._SSTab1_TabPage1.TabIndex = 1;
			this._SSTab1_TabPage1.Text = "Test Connection";
			// 
			// Frame4
			// 
			this.Frame4.BackColor = SystemColors.Control;
			this.Frame4.Controls.Add(this.btnDeleteTest);
			this.Frame4.Controls.Add(this.linkCreateTablesT);
			this.Frame4.Controls.Add(this.cmdConnection);
			this.Frame4.Controls.Add(this.chkTestConn);
			this.Frame4.Controls.Add(this.cboTestDatabaseType);
			this.Frame4.Controls.Add(this.txtTestHeaderName);
			this.Frame4.Controls.Add(this.txtTestDetailName);
			this.Frame4.Controls.Add(this.Label12);
			this.Frame4.Controls.Add(this.Label13);
			this.Frame4.Controls.Add(this.Label14);
			this.Frame4.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Frame4.ForeColor = SystemColors.ControlText;
			this.Frame4.Location = new Point(6, 3);
			this.Frame4.Name = "Frame4";
			this.Frame4.RightToLeft = RightToLeft.No;
			this.Frame4.Size = new Size(365, 378);
			this.Frame4.TabIndex = 15;
			this.Frame4.TabStop = false;
			this.Frame4.Text = "Connection Properties";
			// 
			// btnDeleteTest
			// 
			this.btnDeleteTest.BackColor = SystemColors.Control;
			this.btnDeleteTest.Cursor = Cursors.Default;
			this.btnDeleteTest.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnDeleteTest.ForeColor = SystemColors.ControlText;
			this.btnDeleteTest.Location = new Point(264, 54);
			this.btnDeleteTest.Name = "btnDeleteTest";
			this.btnDeleteTest.RightToLeft = RightToLeft.No;
			this.btnDeleteTest.Size = new Size(97, 36);
			this.btnDeleteTest.TabIndex = 53;
			this.btnDeleteTest.Text = "Delete Test Settings";
			this.btnDeleteTest.UseVisualStyleBackColor = false;
			this.btnDeleteTest.Click += new EventHandler(this.BtnDeleteTest_Click);
			// 
			// linkCreateTablesT
			// 
			this.linkCreateTablesT.BackColor = Color.Transparent;
			this.linkCreateTablesT.Font = new Font("Arial", 9.0f, FontStyle.Bold);
			this.linkCreateTablesT.Location = new Point(247, 299);
			this.linkCreateTablesT.Name = "linkCreateTablesT";
			this.linkCreateTablesT.Size = new Size(122, 70);
			this.linkCreateTablesT.TabIndex = 52;
			this.linkCreateTablesT.TabStop = true;
			this.linkCreateTablesT.Text = "You can create the tables through a seperate screen";
			this.linkCreateTablesT.TextAlign = ContentAlignment.MiddleLeft;
			this.linkCreateTablesT.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkCreateTablesT_LinkClicked);
			// 
			// cmdConnection
			// 
			this.cmdConnection.BackColor = SystemColors.Control;
			this.cmdConnection.Cursor = Cursors.Default;
			this.cmdConnection.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdConnection.ForeColor = SystemColors.ControlText;
			this.cmdConnection.Location = new Point(264, 96);
			this.cmdConnection.Name = "cmdConnection";
			this.cmdConnection.RightToLeft = RightToLeft.No;
			this.cmdConnection.Size = new Size(97, 25);
			this.cmdConnection.TabIndex = 20;
			this.cmdConnection.Text = "Test Connection";
			this.cmdConnection.UseVisualStyleBackColor = false;
			this.cmdConnection.Click += new EventHandler(this.CmdConnection_Click);
			// 
			// chkTestConn
			// 
			this.chkTestConn.BackColor = SystemColors.Control;
			this.chkTestConn.Cursor = Cursors.Default;
			this.chkTestConn.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkTestConn.ForeColor = SystemColors.ControlText;
			this.chkTestConn.Location = new Point(272, 136);
			this.chkTestConn.Name = "chkTestConn";
			this.chkTestConn.RightToLeft = RightToLeft.No;
			this.chkTestConn.Size = new Size(97, 17);
			this.chkTestConn.TabIndex = 19;
			this.chkTestConn.Text = "Checked";
			this.chkTestConn.UseVisualStyleBackColor = false;
			// 
			// cboTestDatabaseType
			// 
			this.cboTestDatabaseType.BackColor = SystemColors.Window;
			this.cboTestDatabaseType.Cursor = Cursors.Default;
			this.cboTestDatabaseType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTestDatabaseType.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboTestDatabaseType.ForeColor = SystemColors.WindowText;
			this.cboTestDatabaseType.Location = new Point(8, 32);
			this.cboTestDatabaseType.Name = "cboTestDatabaseType";
			this.cboTestDatabaseType.RightToLeft = RightToLeft.No;
			this.cboTestDatabaseType.Size = new Size(233, 24);
			this.cboTestDatabaseType.TabIndex = 1;
			this.cboTestDatabaseType.SelectedIndexChanged += new EventHandler(this.CboTestDatabaseType_SelectedIndexChanged);
			// 
			// txtTestHeaderName
			// 
			this.txtTestHeaderName.AcceptsReturn = true;
			this.txtTestHeaderName.BackColor = SystemColors.Window;
			this.txtTestHeaderName.Cursor = Cursors.IBeam;
			this.txtTestHeaderName.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtTestHeaderName.ForeColor = SystemColors.WindowText;
			this.txtTestHeaderName.Location = new Point(8, 299);
			this.txtTestHeaderName.MaxLength = 0;
			this.txtTestHeaderName.Name = "txtTestHeaderName";
			this.txtTestHeaderName.RightToLeft = RightToLeft.No;
			this.txtTestHeaderName.Size = new Size(233, 22);
			this.txtTestHeaderName.TabIndex = 6;
			this.txtTestHeaderName.Text = "EDI_Claims";
			this.txtTestHeaderName.TextChanged += new EventHandler(this.TxtTestHeaderName_TextChanged);
			// 
			// txtTestDetailName
			// 
			this.txtTestDetailName.AcceptsReturn = true;
			this.txtTestDetailName.BackColor = SystemColors.Window;
			this.txtTestDetailName.Cursor = Cursors.IBeam;
			this.txtTestDetailName.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtTestDetailName.ForeColor = SystemColors.WindowText;
			this.txtTestDetailName.Location = new Point(8, 347);
			this.txtTestDetailName.MaxLength = 0;
			this.txtTestDetailName.Name = "txtTestDetailName";
			this.txtTestDetailName.RightToLeft = RightToLeft.No;
			this.txtTestDetailName.Size = new Size(233, 22);
			this.txtTestDetailName.TabIndex = 7;
			this.txtTestDetailName.Text = "EDI_ClaimDetail";
			this.txtTestDetailName.TextChanged += new EventHandler(this.TxtTestDetailName_TextChanged);
			// 
			// Label12
			// 
			this.Label12.BackColor = SystemColors.Control;
			this.Label12.Cursor = Cursors.Default;
			this.Label12.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label12.ForeColor = SystemColors.ControlText;
			this.Label12.Location = new Point(8, 16);
			this.Label12.Name = "Label12";
			this.Label12.RightToLeft = RightToLeft.No;
			this.Label12.Size = new Size(241, 17);
			this.Label12.TabIndex = 28;
			this.Label12.Text = "Database Type";
			// 
			// Label13
			// 
			this.Label13.BackColor = SystemColors.Control;
			this.Label13.Cursor = Cursors.Default;
			this.Label13.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label13.ForeColor = SystemColors.ControlText;
			this.Label13.Location = new Point(8, 283);
			this.Label13.Name = "Label13";
			this.Label13.RightToLeft = RightToLeft.No;
			this.Label13.Size = new Size(217, 17);
			this.Label13.TabIndex = 27;
			this.Label13.Text = "Claim Header Table Name";
			// 
			// Label14
			// 
			this.Label14.BackColor = SystemColors.Control;
			this.Label14.Cursor = Cursors.Default;
			this.Label14.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label14.ForeColor = SystemColors.ControlText;
			this.Label14.Location = new Point(8, 331);
			this.Label14.Name = "Label14";
			this.Label14.RightToLeft = RightToLeft.No;
			this.Label14.Size = new Size(233, 17);
			this.Label14.TabIndex = 26;
			this.Label14.Text = "Claim Detail Table Name";
			// 
			// cmdHelp
			// 
			this.cmdHelp.BackColor = SystemColors.Control;
			this.cmdHelp.Cursor = Cursors.Default;
			this.cmdHelp.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdHelp.ForeColor = SystemColors.ControlText;
			this.cmdHelp.Location = new Point(314, 440);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.RightToLeft = RightToLeft.No;
			this.cmdHelp.Size = new Size(73, 33);
			this.cmdHelp.TabIndex = 15;
			this.cmdHelp.Text = "Help";
			this.cmdHelp.UseVisualStyleBackColor = false;
			this.cmdHelp.Click += new EventHandler(this.CmdHelp_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = SystemColors.Control;
			this.cmdCancel.Cursor = Cursors.Default;
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdCancel.ForeColor = SystemColors.ControlText;
			this.cmdCancel.Location = new Point(10, 440);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = RightToLeft.No;
			this.cmdCancel.Size = new Size(73, 33);
			this.cmdCancel.TabIndex = 14;
			this.cmdCancel.Text = "Close";
			this.cmdCancel.UseVisualStyleBackColor = false;
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
			this.ImageList1.TransparentColor = Color.FromArgb(192, 192, 192);
			this.ImageList1.Images.SetKeyName(0, "Open");
			this.ImageList1.Images.SetKeyName(1, "Closed");
			// 
			// Frame5
			// 
			this.Frame5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Frame5.BackColor = SystemColors.Control;
			this.Frame5.Controls.Add(this.tableLayoutPanel1);
			this.Frame5.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Frame5.ForeColor = SystemColors.ControlText;
			this.Frame5.Location = new Point(409, 4);
			this.Frame5.Name = "Frame5";
			this.Frame5.RightToLeft = RightToLeft.No;
			this.Frame5.Size = new Size(752, 666);
			this.Frame5.TabIndex = 16;
			this.Frame5.TabStop = false;
			this.Frame5.Text = "Fields to be exported";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.tvwHeader, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tvwDetail, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblHeader, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkSelectedOnly, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.cmdTest, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.cmdSaveFields, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblDetail, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
			this.tableLayoutPanel1.Location = new Point(3, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel1.Size = new Size(745, 647);
			this.tableLayoutPanel1.TabIndex = 54;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cmdDetailAll);
			this.panel1.Controls.Add(this.cmdDetailNone);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(372, 547);
			this.panel1.Margin = new Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(373, 30);
			this.panel1.TabIndex = 55;
			// 
			// cmdDetailAll
			// 
			this.cmdDetailAll.Anchor = AnchorStyles.Left;
			this.cmdDetailAll.BackColor = SystemColors.Control;
			this.cmdDetailAll.Cursor = Cursors.Default;
			this.cmdDetailAll.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdDetailAll.ForeColor = SystemColors.ControlText;
			this.cmdDetailAll.Location = new Point(3, 3);
			this.cmdDetailAll.Name = "cmdDetailAll";
			this.cmdDetailAll.RightToLeft = RightToLeft.No;
			this.cmdDetailAll.Size = new Size(73, 25);
			this.cmdDetailAll.TabIndex = 11;
			this.cmdDetailAll.Text = "Select All";
			this.cmdDetailAll.UseVisualStyleBackColor = false;
			this.cmdDetailAll.Click += new EventHandler(this.CmdDetailAll_Click);
			// 
			// cmdDetailNone
			// 
			this.cmdDetailNone.Anchor = AnchorStyles.Right;
			this.cmdDetailNone.BackColor = SystemColors.Control;
			this.cmdDetailNone.Cursor = Cursors.Default;
			this.cmdDetailNone.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdDetailNone.ForeColor = SystemColors.ControlText;
			this.cmdDetailNone.Location = new Point(289, 3);
			this.cmdDetailNone.Name = "cmdDetailNone";
			this.cmdDetailNone.RightToLeft = RightToLeft.No;
			this.cmdDetailNone.Size = new Size(81, 24);
			this.cmdDetailNone.TabIndex = 12;
			this.cmdDetailNone.Text = "Select None";
			this.cmdDetailNone.UseVisualStyleBackColor = false;
			this.cmdDetailNone.Click += new EventHandler(this.CmdDetailNone_Click);
			// 
			// tvwHeader
			// 
			this.tvwHeader.BorderStyle = BorderStyle.None;
			this.tvwHeader.CheckBoxes = true;
			this.tvwHeader.Dock = DockStyle.Fill;
			this.tvwHeader.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tvwHeader.LabelEdit = true;
			this.tvwHeader.Location = new Point(3, 23);
			this.tvwHeader.Name = "tvwHeader";
			this.tvwHeader.Size = new Size(366, 521);
			this.tvwHeader.TabIndex = 5;
			this.tvwHeader.AfterCheck += new TreeViewEventHandler(this.TvwHeader_AfterCheck);
			// 
			// tvwDetail
			// 
			this.tvwDetail.BorderStyle = BorderStyle.None;
			this.tvwDetail.CheckBoxes = true;
			this.tvwDetail.Dock = DockStyle.Fill;
			this.tvwDetail.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tvwDetail.LabelEdit = true;
			this.tvwDetail.Location = new Point(375, 23);
			this.tvwDetail.Name = "tvwDetail";
			this.tvwDetail.Size = new Size(367, 521);
			this.tvwDetail.TabIndex = 6;
			this.tvwDetail.AfterCheck += new TreeViewEventHandler(this.TvwDetail_AfterCheck);
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = SystemColors.Control;
			this.lblHeader.Cursor = Cursors.Default;
			this.lblHeader.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblHeader.ForeColor = SystemColors.ControlText;
			this.lblHeader.Location = new Point(3, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.RightToLeft = RightToLeft.No;
			this.lblHeader.Size = new Size(281, 17);
			this.lblHeader.TabIndex = 7;
			this.lblHeader.Text = "Header";
			// 
			// chkSelectedOnly
			// 
			this.chkSelectedOnly.Anchor = AnchorStyles.None;
			this.chkSelectedOnly.BackColor = SystemColors.Control;
			this.tableLayoutPanel1.SetColumnSpan(this.chkSelectedOnly, 2);
			this.chkSelectedOnly.Cursor = Cursors.Default;
			this.chkSelectedOnly.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.chkSelectedOnly.ForeColor = SystemColors.ControlText;
			this.chkSelectedOnly.Location = new Point(272, 583);
			this.chkSelectedOnly.Name = "chkSelectedOnly";
			this.chkSelectedOnly.RightToLeft = RightToLeft.No;
			this.chkSelectedOnly.Size = new Size(201, 17);
			this.chkSelectedOnly.TabIndex = 52;
			this.chkSelectedOnly.Text = "Show selected Fields only";
			this.chkSelectedOnly.UseVisualStyleBackColor = false;
			this.chkSelectedOnly.CheckedChanged += new EventHandler(this.ChkSelectedOnly_CheckedChanged);
			// 
			// cmdTest
			// 
			this.cmdTest.Anchor = AnchorStyles.Left;
			this.cmdTest.BackColor = SystemColors.Control;
			this.cmdTest.Cursor = Cursors.Default;
			this.cmdTest.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdTest.ForeColor = SystemColors.ControlText;
			this.cmdTest.Location = new Point(3, 610);
			this.cmdTest.Name = "cmdTest";
			this.cmdTest.RightToLeft = RightToLeft.No;
			this.cmdTest.Size = new Size(145, 33);
			this.cmdTest.TabIndex = 53;
			this.cmdTest.Text = "Test Configuration";
			this.cmdTest.UseVisualStyleBackColor = false;
			this.cmdTest.Click += new EventHandler(this.CmdTest_Click);
			// 
			// cmdSaveFields
			// 
			this.cmdSaveFields.Anchor = AnchorStyles.Right;
			this.cmdSaveFields.BackColor = SystemColors.Control;
			this.cmdSaveFields.Cursor = Cursors.Default;
			this.cmdSaveFields.Enabled = false;
			this.cmdSaveFields.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdSaveFields.ForeColor = SystemColors.ControlText;
			this.cmdSaveFields.Location = new Point(549, 610);
			this.cmdSaveFields.Name = "cmdSaveFields";
			this.cmdSaveFields.RightToLeft = RightToLeft.No;
			this.cmdSaveFields.Size = new Size(193, 33);
			this.cmdSaveFields.TabIndex = 51;
			this.cmdSaveFields.Text = "Save Field Configuration";
			this.cmdSaveFields.UseVisualStyleBackColor = false;
			this.cmdSaveFields.Click += new EventHandler(this.CmdSaveFields_Click);
			// 
			// lblDetail
			// 
			this.lblDetail.BackColor = SystemColors.Control;
			this.lblDetail.Cursor = Cursors.Default;
			this.lblDetail.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDetail.ForeColor = SystemColors.ControlText;
			this.lblDetail.Location = new Point(375, 0);
			this.lblDetail.Name = "lblDetail";
			this.lblDetail.RightToLeft = RightToLeft.No;
			this.lblDetail.Size = new Size(281, 20);
			this.lblDetail.TabIndex = 8;
			this.lblDetail.Text = "Detail";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cmdHeaderNone);
			this.panel2.Controls.Add(this.cmdHeaderAll);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 547);
			this.panel2.Margin = new Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(372, 30);
			this.panel2.TabIndex = 56;
			// 
			// cmdHeaderNone
			// 
			this.cmdHeaderNone.Anchor = AnchorStyles.Right;
			this.cmdHeaderNone.BackColor = SystemColors.Control;
			this.cmdHeaderNone.Cursor = Cursors.Default;
			this.cmdHeaderNone.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdHeaderNone.ForeColor = SystemColors.ControlText;
			this.cmdHeaderNone.Location = new Point(289, 3);
			this.cmdHeaderNone.Name = "cmdHeaderNone";
			this.cmdHeaderNone.RightToLeft = RightToLeft.No;
			this.cmdHeaderNone.Size = new Size(81, 24);
			this.cmdHeaderNone.TabIndex = 10;
			this.cmdHeaderNone.Text = "Select None";
			this.cmdHeaderNone.UseVisualStyleBackColor = false;
			this.cmdHeaderNone.Click += new EventHandler(this.CmdHeaderNone_Click);
			// 
			// cmdHeaderAll
			// 
			this.cmdHeaderAll.BackColor = SystemColors.Control;
			this.cmdHeaderAll.Cursor = Cursors.Default;
			this.cmdHeaderAll.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdHeaderAll.ForeColor = SystemColors.ControlText;
			this.cmdHeaderAll.Location = new Point(3, 3);
			this.cmdHeaderAll.Name = "cmdHeaderAll";
			this.cmdHeaderAll.RightToLeft = RightToLeft.No;
			this.cmdHeaderAll.Size = new Size(73, 24);
			this.cmdHeaderAll.TabIndex = 9;
			this.cmdHeaderAll.Text = "Select All";
			this.cmdHeaderAll.UseVisualStyleBackColor = false;
			this.cmdHeaderAll.Click += new EventHandler(this.CmdHeaderAll_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = SystemColors.Control;
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.btnWizard);
			this.groupBox1.Font = new Font("Arial", 9.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.groupBox1.ForeColor = SystemColors.ControlText;
			this.groupBox1.Location = new Point(9, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = RightToLeft.No;
			this.groupBox1.Size = new Size(394, 83);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Wizard Setup";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox1.Location = new Point(14, 18);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(70, 57);
			this.pictureBox1.TabIndex = 68;
			this.pictureBox1.TabStop = false;
			// 
			// btnWizard
			// 
			this.btnWizard.Font = new Font("Arial", 9.75f, FontStyle.Bold);
			this.btnWizard.Location = new Point(111, 18);
			this.btnWizard.Name = "btnWizard";
			this.btnWizard.Size = new Size(259, 57);
			this.btnWizard.TabIndex = 67;
			this.btnWizard.Text = "Database Connection Wizard";
			this.btnWizard.UseVisualStyleBackColor = false;
			this.btnWizard.Click += new EventHandler(this.btnWizard_Click);
			// 
			// FrmSQLSetup
			// 
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new Size(1173, 682);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.Frame3);
			this.Controls.Add(this.Frame5);
			this.MinimumSize = new Size(1024, 672);
			this.Name = "FrmSQLSetup";
			this.Text = "Database Server Setup for OLE/ODBC Connection";
			this.FormClosing += new FormClosingEventHandler(this.FrmSQLSetup_FormClosing);
			this.Load += new EventHandler(this.FrmSQLSetup_Load);
			this.HelpRequested += new HelpEventHandler(this.FrmSQLSetup_HelpRequested);
			this.Frame3.ResumeLayout(false);
			this.SSTab1.ResumeLayout(false);
			this._SSTab1_TabPage0.ResumeLayout(false);
			this.Frame1.ResumeLayout(false);
			this.Frame1.PerformLayout();
			this._SSTab1_TabPage1.ResumeLayout(false);
			this.Frame4.ResumeLayout(false);
			this.Frame4.PerformLayout();
			this.Frame5.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.ResumeLayout(false);
		}
	}
}
