using System.Drawing;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry; 

partial class CntrlOtherInsured : UserControl, IClaimControl
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		ToolTipMain = new ToolTip(components);

		tabPageAdj = new TabPage();

		tabPageAdj.SuspendLayout();

		tabCntrlMOA = new TabControl();

		tabCntrlMOA.SuspendLayout();

		tabPageClaimLevelAdj = new TabPage();

		tabPageClaimLevelAdj.SuspendLayout();

		grpAdjustments = new GroupBox();

		grpAdjustments.SuspendLayout();

		txtAdjReasonDescription = new TextBox();

		btnCasHelp = new Button();

		cmdAdjReasonChooser = new Button();

		txtAdjAmt = new TextBox();

		cmbAdjGroup = new ComboBox();

		txtAdjReason = new TextBox();

		txtAdjQuantity = new TextBox();

		btnCasSave = new Button();

		btnCasDelete = new Button();

		LstCAS = new ListView();

		_LstCAS_ColumnHeader_1 = new ColumnHeader();

		_LstCAS_ColumnHeader_2 = new ColumnHeader();

		_LstCAS_ColumnHeader_3 = new ColumnHeader();

		_LstCAS_ColumnHeader_4 = new ColumnHeader();

		lblAdjGroup = new Label();

		lblAdjReason = new Label();

		lblAdjAmt = new Label();

		lblAdjQuantity = new Label();

		Label66 = new Label();

		starAdjReason = new Label();

		starAdjAmt = new Label();

		tabPageMOA = new TabPage();

		tabPageMOA.SuspendLayout();

		grpMOA = new GroupBox();

		grpMOA.SuspendLayout();

		btnChooseMOA07 = new Button();

		btnChooseMOA06 = new Button();

		btnChooseMOA05 = new Button();

		btnChooseMOA04 = new Button();

		btnChooseMOA03 = new Button();

		btnMOAHelp = new Button();

		txtMOA4desc = new TextBox();

		txtMOA5desc = new TextBox();

		txtMOA6desc = new TextBox();

		txtMOA7desc = new TextBox();

		txtMOA3desc = new TextBox();

		txtMOA08 = new TextBox();

		txtMOA09 = new TextBox();

		cmdMOAClear = new Button();

		cmdMOASave = new Button();

		txtMOA07 = new TextBox();

		txtMOA06 = new TextBox();

		txtMOA05 = new TextBox();

		txtMOA04 = new TextBox();

		txtMOA03 = new TextBox();

		txtMOA02 = new TextBox();

		txtMOA01 = new TextBox();

		lblMOA08 = new Label();

		lblMOA09 = new Label();

		lblMOA07 = new Label();

		lblMOA06 = new Label();

		lblMOA05 = new Label();

		lblMOA04 = new Label();

		lblMOA03 = new Label();

		lblMOA02 = new Label();

		lblMOA01 = new Label();

		tabPageMIA = new TabPage();

		tabPageMIA.SuspendLayout();

		grpMIA = new GroupBox();

		grpMIA.SuspendLayout();

		btnMiaHelp = new Button();

		lblMIA15 = new Label();

		txtMIA15 = new TextBox();

		btnMiaClear = new Button();

		btnMiaSave = new Button();

		btnChooseMIA23 = new Button();

		lblMIA01 = new Label();

		txtMIA23Desc = new TextBox();

		txtMIA01 = new TextBox();

		txtMIA23 = new TextBox();

		lblMIA03 = new Label();

		lblMIA23 = new Label();

		txtMIA03 = new TextBox();

		btnChooseMIA22 = new Button();

		txtMIA22Desc = new TextBox();

		txtMIA05Desc = new TextBox();

		txtMIA22 = new TextBox();

		lblMIA05 = new Label();

		lblMIA22 = new Label();

		txtMIA05 = new TextBox();

		btnChooseMIA21 = new Button();

		btnChooseMIA05 = new Button();

		txtMIA21Desc = new TextBox();

		lblMIA20 = new Label();

		txtMIA21 = new TextBox();

		txtMIA20 = new TextBox();

		lblMIA21 = new Label();

		txtMIA20Desc = new TextBox();

		btnChooseMIA20 = new Button();

		starMIA01 = new Label();
		groupBox1 = new GroupBox();

		groupBox1.SuspendLayout();

		btnMiaAmtSave = new Button();

		lstMiaAmt = new ListView();

		colType = new ColumnHeader();

		colAmt = new ColumnHeader();

		btnMiaAmtDelete = new Button();

		label2 = new Label();

		label1 = new Label();

		txtMiaAmt = new TextBox();

		cmbMiaAmtType = new ComboBox();
		grpOtherPayer = new GroupBox();

		grpOtherPayer.SuspendLayout();

		panelAddress = new Panel();

		panelAddress.SuspendLayout();

		starPayerState = new Label();

		starPayerZip = new Label();

		txtPayerCity = new TextBox();

		txtPayerAddr1 = new TextBox();

		txtPayerAddr2 = new TextBox();

		cmbPayerState = new ComboBox();

		txtPayerZip = new TextBox();

		lblPayerZip = new Label();

		lblPayerCity = new Label();

		lblPayerAddr1 = new Label();

		lblPayerAddr2 = new Label();

		lblPayerState = new Label();

		starPayerCity = new Label();
		dtpPaidDate = new HipaaCustomControls.DatePickerWithNull();

		txtPayerID = new TextBox();

		cmbPayerIDQual = new ComboBox();

		txtPayerLastName = new TextBox();

		lblPayerID = new Label();

		lblPayerIDQual = new Label();

		lblPayerLastName = new Label();

		starPayerLastName = new Label();

		starPayerID = new Label();

		lblPaidDate = new Label();

		panelPER = new Panel();

		panelPER.SuspendLayout();

		txtFax = new MaskedTextBox();

		txtPhone = new MaskedTextBox();

		txtEmail = new TextBox();

		lblFax = new Label();

		txtExt = new TextBox();

		lblContact = new Label();

		lblPhone = new Label();

		txtContact = new TextBox();

		lblEmail = new Label();

		lblExtension = new Label();
		grpOtherInsurance = new GroupBox();

		grpOtherInsurance.SuspendLayout();

		cmbAssign = new ComboBox();

		cmbRelease = new ComboBox();

		cmbSignature = new ComboBox();

		starAssign = new Label();

		lblAssign = new Label();

		lblRelease = new Label();

		lblSignature = new Label();

		starRelease = new Label();
		grpAMT = new GroupBox();

		grpAMT.SuspendLayout();

		txtAmt = new TextBox();

		cmbAmtQual = new ComboBox();

		btnAmtSave = new Button();

		btnAmtDelete = new Button();

		lstAMT = new ListView();

		lstAmt_colType = new ColumnHeader();

		lstAMT_colAmt = new ColumnHeader();

		lblAmt = new Label();

		lblCOBQual = new Label();

		btnHelpAddInfo = new Button();

		_LstInsured_ColumnHeader_3 = new ColumnHeader();

		_LstInsured_ColumnHeader_2 = new ColumnHeader();

		_LstInsured_ColumnHeader_1 = new ColumnHeader();

		LstInsured = new ListView();

		_LstInsured_ColumnHeader_4 = new ColumnHeader();

		_LstInsured_ColumnHeader_5 = new ColumnHeader();

		tabPageAddInfo = new TabPage();

		tabPageAddInfo.SuspendLayout();
		_refPayerCntrl = new HIPAAEntryUtils.CntrlRefGrid();
		_refSubCntrl = new HIPAAEntryUtils.CntrlRefGrid();
		cmbState = new ComboBox();

		txtZip = new TextBox();

		txtCity = new TextBox();

		btnClearOtherPayer = new Button();

		txtLastName = new TextBox();

		txtGroupName = new TextBox();

		txtFirstName = new TextBox();

		txtPolicyNumber = new TextBox();

		txtMiddle = new TextBox();

		cmbSeq = new ComboBox();

		txtSuffix = new TextBox();

		cmbFiling = new ComboBox();

		lblFiling = new Label();

		txtID = new TextBox();

		cmbIDQual = new ComboBox();

		lblInsuranceType = new Label();

		txtAdd1 = new TextBox();

		txtAdd2 = new TextBox();

		cmbRelationship = new ComboBox();

		cmbGender = new ComboBox();

		cmbInsuranceType = new ComboBox();

		lblZip = new Label();
		grpPolicy = new GroupBox();

		grpPolicy.SuspendLayout();

		lblGroupName = new Label();

		lblPolicyNumber = new Label();

		lblSeq = new Label();

		starInsuranceType = new Label();

		lblRelationship = new Label();

		starSeq = new Label();

		starRelationship = new Label();

		starLastName = new Label();

		btnHelpOtherIns = new Button();

		tabCntrlMain = new TabControl();

		tabCntrlMain.SuspendLayout();

		tabPageOtherInsured = new TabPage();

		tabPageOtherInsured.SuspendLayout();

		btnNew = new Button();

		btnSaveOtherIns = new Button();

		btnDelete = new Button();
		grpSubscriber = new GroupBox();

		grpSubscriber.SuspendLayout();

		starCity = new Label();

		txtSubdivision = new TextBox();

		lblSubdivision = new Label();

		txtCountry = new TextBox();

		lblCountry = new Label();
		dtpBirthDate = new HipaaCustomControls.DatePickerWithNull();

		starIDQual = new Label();

		lblState = new Label();

		lblCity = new Label();

		lblLastName = new Label();

		lblFirstName = new Label();

		lblMiddle = new Label();

		lblSuffix = new Label();

		lblID = new Label();

		lblIDQual = new Label();

		lblAdd1 = new Label();

		lblAdd2 = new Label();

		lblBirthDate = new Label();

		starID = new Label();

		lblGender = new Label();
		tabPageOtherPayer = new TabPage();

		tabPageOtherPayer.SuspendLayout();

		btnSaveOtherPayer = new Button();

		btnHelpOtherPayer = new Button();

		SuspendLayout();
		//tabPageAdj
		//
		tabPageAdj.Controls.Add(tabCntrlMOA);
		tabPageAdj.Location = new System.Drawing.Point(4, 31);
		tabPageAdj.Name = "tabPageAdj";
		tabPageAdj.Size = new System.Drawing.Size(824, 348);
		tabPageAdj.TabIndex = 3;
		tabPageAdj.Text = "Adjudication";
		//
		//tabCntrlMOA
		//
		tabCntrlMOA.Controls.Add(tabPageClaimLevelAdj);
		tabCntrlMOA.Controls.Add(tabPageMOA);
		tabCntrlMOA.Controls.Add(tabPageMIA);

		tabCntrlMOA.Dock = DockStyle.Fill;
		tabCntrlMOA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		tabCntrlMOA.ItemSize = new System.Drawing.Size(265, 18);
		tabCntrlMOA.Location = new System.Drawing.Point(0, 0);
		tabCntrlMOA.Name = "tabCntrlMOA";
		tabCntrlMOA.SelectedIndex = 0;
		tabCntrlMOA.Size = new System.Drawing.Size(824, 348);
		tabCntrlMOA.SizeMode = TabSizeMode.Fixed;
		tabCntrlMOA.TabIndex = 0;
		//tabPageClaimLevelAdj
		//
		tabPageClaimLevelAdj.Controls.Add(grpAdjustments);
		tabPageClaimLevelAdj.Location = new System.Drawing.Point(4, 22);
		tabPageClaimLevelAdj.Name = "tabPageClaimLevelAdj";
		tabPageClaimLevelAdj.Size = new System.Drawing.Size(816, 322);
		tabPageClaimLevelAdj.TabIndex = 0;
		tabPageClaimLevelAdj.Text = "Adjustments";
		//
		//grpAdjustments
		//
		grpAdjustments.BackColor = System.Drawing.SystemColors.Control;
		grpAdjustments.Controls.Add(txtAdjReasonDescription);
		grpAdjustments.Controls.Add(btnCasHelp);
		grpAdjustments.Controls.Add(cmdAdjReasonChooser);
		grpAdjustments.Controls.Add(txtAdjAmt);
		grpAdjustments.Controls.Add(cmbAdjGroup);
		grpAdjustments.Controls.Add(txtAdjReason);
		grpAdjustments.Controls.Add(txtAdjQuantity);
		grpAdjustments.Controls.Add(btnCasSave);
		grpAdjustments.Controls.Add(btnCasDelete);
		grpAdjustments.Controls.Add(LstCAS);
		grpAdjustments.Controls.Add(lblAdjGroup);
		grpAdjustments.Controls.Add(lblAdjReason);
		grpAdjustments.Controls.Add(lblAdjAmt);
		grpAdjustments.Controls.Add(lblAdjQuantity);
		grpAdjustments.Controls.Add(Label66);
		grpAdjustments.Controls.Add(starAdjReason);
		grpAdjustments.Controls.Add(starAdjAmt);

		grpAdjustments.Dock = DockStyle.Fill;
		grpAdjustments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		grpAdjustments.ForeColor = System.Drawing.SystemColors.ControlText;
		grpAdjustments.Location = new System.Drawing.Point(0, 0);
		grpAdjustments.Name = "grpAdjustments";
		grpAdjustments.RightToLeft = RightToLeft.No;
		grpAdjustments.Size = new System.Drawing.Size(816, 322);
		grpAdjustments.TabIndex = 0;
		grpAdjustments.TabStop = false;
		grpAdjustments.Text = "Claim Level Adjustments";
		//
		//txtAdjReasonDescription
		//
		txtAdjReasonDescription.AcceptsReturn = true;
		txtAdjReasonDescription.BackColor = Color.LightCyan;
		txtAdjReasonDescription.Cursor = Cursors.IBeam;
		txtAdjReasonDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtAdjReasonDescription.ForeColor = System.Drawing.SystemColors.WindowText;
		txtAdjReasonDescription.Location = new System.Drawing.Point(505, 88);
		txtAdjReasonDescription.MaxLength = 0;
		txtAdjReasonDescription.Name = "txtAdjReasonDescription";
		txtAdjReasonDescription.ReadOnly = true;
		txtAdjReasonDescription.RightToLeft = RightToLeft.No;
		txtAdjReasonDescription.Size = new System.Drawing.Size(294, 22);
		txtAdjReasonDescription.TabIndex = 16;
		txtAdjReasonDescription.Visible = false;
		//
		//btnCasHelp
		//
		btnCasHelp.BackColor = System.Drawing.SystemColors.Control;
		btnCasHelp.Cursor = Cursors.Default;
		btnCasHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnCasHelp.ForeColor = System.Drawing.SystemColors.ControlText;
		btnCasHelp.Location = new System.Drawing.Point(360, 248);
		btnCasHelp.Name = "btnCasHelp";
		btnCasHelp.RightToLeft = RightToLeft.No;
		btnCasHelp.Size = new System.Drawing.Size(67, 41);
		btnCasHelp.TabIndex = 13;
		btnCasHelp.Text = "&Help";
		btnCasHelp.TextImageRelation = TextImageRelation.ImageAboveText;
		btnCasHelp.UseVisualStyleBackColor = false;
		//
		//cmdAdjReasonChooser
		//
		cmdAdjReasonChooser.BackColor = System.Drawing.SystemColors.Control;
		cmdAdjReasonChooser.CausesValidation = false;
		cmdAdjReasonChooser.Cursor = Cursors.Default;
		cmdAdjReasonChooser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmdAdjReasonChooser.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAdjReasonChooser.Location = new System.Drawing.Point(466, 86);
		cmdAdjReasonChooser.Name = "cmdAdjReasonChooser";
		cmdAdjReasonChooser.RightToLeft = RightToLeft.No;
		cmdAdjReasonChooser.Size = new System.Drawing.Size(33, 26);
		cmdAdjReasonChooser.TabIndex = 7;
		cmdAdjReasonChooser.Text = "...";
		cmdAdjReasonChooser.TextImageRelation = TextImageRelation.ImageAboveText;
		cmdAdjReasonChooser.UseVisualStyleBackColor = false;
		cmdAdjReasonChooser.Click += new System.EventHandler(CmdAdjReasonChooser_Click);
		//
		//txtAdjAmt
		//
		txtAdjAmt.AcceptsReturn = true;
		txtAdjAmt.BackColor = Color.LightCyan;
		txtAdjAmt.CharacterCasing = CharacterCasing.Upper;
		txtAdjAmt.Cursor = Cursors.IBeam;
		txtAdjAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtAdjAmt.ForeColor = System.Drawing.SystemColors.WindowText;
		txtAdjAmt.Location = new System.Drawing.Point(360, 140);
		txtAdjAmt.MaxLength = 0;
		txtAdjAmt.Name = "txtAdjAmt";
		txtAdjAmt.RightToLeft = RightToLeft.No;
		txtAdjAmt.Size = new System.Drawing.Size(97, 22);
		txtAdjAmt.TabIndex = 9;
		txtAdjAmt.TextAlign = HorizontalAlignment.Right;
		txtAdjAmt.KeyPress += new KeyPressEventHandler(TxtAdjAmt_KeyPress);
		txtAdjAmt.Validating += new System.ComponentModel.CancelEventHandler(TxtAdjAmt_Validating);
		//
		//cmbAdjGroup
		//
		cmbAdjGroup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbAdjGroup.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbAdjGroup.BackColor = Color.LightCyan;
		cmbAdjGroup.Cursor = Cursors.Default;
		cmbAdjGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbAdjGroup.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbAdjGroup.Items.AddRange(new object[] {
"CO - Contractual Obligations", 
"CR - Correction and Reversals", 
"OA - Other Adjustments", 
"PI - Payor Initiated Reductions", 
"PR - Patient Responsibility"});
		cmbAdjGroup.Location = new System.Drawing.Point(360, 32);
		cmbAdjGroup.Name = "cmbAdjGroup";
		cmbAdjGroup.RightToLeft = RightToLeft.No;
		cmbAdjGroup.Size = new System.Drawing.Size(423, 24);
		cmbAdjGroup.TabIndex = 2;
		cmbAdjGroup.Tag = "Adjustment Group Code";
		//
		//txtAdjReason
		//
		txtAdjReason.BackColor = Color.LightCyan;
		txtAdjReason.CharacterCasing = CharacterCasing.Upper;
		txtAdjReason.Cursor = Cursors.IBeam;
		txtAdjReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtAdjReason.ForeColor = System.Drawing.SystemColors.WindowText;
		txtAdjReason.Location = new System.Drawing.Point(360, 88);
		txtAdjReason.MaxLength = 0;
		txtAdjReason.Name = "txtAdjReason";
		txtAdjReason.RightToLeft = RightToLeft.No;
		txtAdjReason.Size = new System.Drawing.Size(97, 22);
		txtAdjReason.TabIndex = 5;
		txtAdjReason.Tag = "txtAdjReason";
		//
		//txtAdjQuantity
		//
		txtAdjQuantity.AcceptsReturn = true;
		txtAdjQuantity.BackColor = Color.White;
		txtAdjQuantity.CharacterCasing = CharacterCasing.Upper;
		txtAdjQuantity.Cursor = Cursors.IBeam;
		txtAdjQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtAdjQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
		txtAdjQuantity.Location = new System.Drawing.Point(505, 140);
		txtAdjQuantity.MaxLength = 0;
		txtAdjQuantity.Name = "txtAdjQuantity";
		txtAdjQuantity.RightToLeft = RightToLeft.No;
		txtAdjQuantity.Size = new System.Drawing.Size(49, 22);
		txtAdjQuantity.TabIndex = 12;
		txtAdjQuantity.TextAlign = HorizontalAlignment.Right;
		txtAdjQuantity.KeyPress += new KeyPressEventHandler(TxtAdjQuantity_KeyPress);
		txtAdjQuantity.Validating += new System.ComponentModel.CancelEventHandler(TxtAdjQuantity_Validating);
		//
		//btnCasSave
		//
		btnCasSave.BackColor = System.Drawing.SystemColors.Control;
		btnCasSave.Cursor = Cursors.Default;
		btnCasSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnCasSave.ForeColor = System.Drawing.SystemColors.ControlText;
		btnCasSave.Location = new System.Drawing.Point(654, 250);
		btnCasSave.Name = "btnCasSave";
		btnCasSave.RightToLeft = RightToLeft.No;
		btnCasSave.Size = new System.Drawing.Size(65, 41);
		btnCasSave.TabIndex = 14;
		btnCasSave.Text = "Add";
		btnCasSave.TextImageRelation = TextImageRelation.ImageAboveText;
		btnCasSave.UseVisualStyleBackColor = false;
		btnCasSave.Click += new System.EventHandler(BtnCasSave_Click);
		//
		//btnCasDelete
		//
		btnCasDelete.BackColor = System.Drawing.SystemColors.Control;
		btnCasDelete.Cursor = Cursors.Default;
		btnCasDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnCasDelete.ForeColor = System.Drawing.SystemColors.ControlText;
		btnCasDelete.Location = new System.Drawing.Point(734, 250);
		btnCasDelete.Name = "btnCasDelete";
		btnCasDelete.RightToLeft = RightToLeft.No;
		btnCasDelete.Size = new System.Drawing.Size(65, 41);
		btnCasDelete.TabIndex = 15;
		btnCasDelete.Text = "Delete";
		btnCasDelete.TextImageRelation = TextImageRelation.ImageAboveText;
		btnCasDelete.UseVisualStyleBackColor = false;
		btnCasDelete.Click += new System.EventHandler(BtnCasDelete_Click);
		//
		//LstCAS
		//
		LstCAS.BackColor = System.Drawing.SystemColors.Window;
		LstCAS.Columns.AddRange(new ColumnHeader[] {
_LstCAS_ColumnHeader_1, 
_LstCAS_ColumnHeader_2, 
_LstCAS_ColumnHeader_3, 
_LstCAS_ColumnHeader_4});
		LstCAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		LstCAS.ForeColor = System.Drawing.SystemColors.WindowText;
		LstCAS.FullRowSelect = true;
		LstCAS.GridLines = true;
		LstCAS.HideSelection = false;
		LstCAS.Location = new System.Drawing.Point(8, 16);
		LstCAS.Name = "LstCAS";
		LstCAS.Size = new System.Drawing.Size(345, 273);
		LstCAS.TabIndex = 0;
		LstCAS.UseCompatibleStateImageBehavior = false;
		LstCAS.View = View.Details;
		LstCAS.SelectedIndexChanged += new System.EventHandler(LstCAS_SelectedIndexChanged);
		LstCAS.DoubleClick += new System.EventHandler(LstCAS_DoubleClick);
		//
		//_LstCAS_ColumnHeader_1
		//
		_LstCAS_ColumnHeader_1.Text = "Adj. Group Code";
		_LstCAS_ColumnHeader_1.Width = 113;
		//
		//_LstCAS_ColumnHeader_2
		//
		_LstCAS_ColumnHeader_2.Text = "Reason";
		_LstCAS_ColumnHeader_2.Width = 70;
		//
		//_LstCAS_ColumnHeader_3
		//
		_LstCAS_ColumnHeader_3.Text = "Amt";
		_LstCAS_ColumnHeader_3.Width = 85;
		//
		//_LstCAS_ColumnHeader_4
		//
		_LstCAS_ColumnHeader_4.Text = "QTY";
		_LstCAS_ColumnHeader_4.Width = 65;
		//
		//lblAdjGroup
		//
		lblAdjGroup.AutoSize = true;
		lblAdjGroup.BackColor = System.Drawing.SystemColors.Control;
		lblAdjGroup.Cursor = Cursors.Default;
		lblAdjGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAdjGroup.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAdjGroup.Location = new System.Drawing.Point(360, 16);
		lblAdjGroup.Name = "lblAdjGroup";
		lblAdjGroup.RightToLeft = RightToLeft.No;
		lblAdjGroup.Size = new System.Drawing.Size(153, 16);
		lblAdjGroup.TabIndex = 1;
		lblAdjGroup.Text = " Adjustment Group Code";
		lblAdjGroup.TextAlign = ContentAlignment.TopRight;
		//
		//lblAdjReason
		//
		lblAdjReason.AutoSize = true;
		lblAdjReason.BackColor = System.Drawing.SystemColors.Control;
		lblAdjReason.Cursor = Cursors.Default;
		lblAdjReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAdjReason.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAdjReason.Location = new System.Drawing.Point(360, 72);
		lblAdjReason.Name = "lblAdjReason";
		lblAdjReason.RightToLeft = RightToLeft.No;
		lblAdjReason.Size = new System.Drawing.Size(125, 16);
		lblAdjReason.TabIndex = 4;
		lblAdjReason.Text = "Adjustment Reason";
		//
		//lblAdjAmt
		//
		lblAdjAmt.AutoSize = true;
		lblAdjAmt.BackColor = System.Drawing.SystemColors.Control;
		lblAdjAmt.Cursor = Cursors.Default;
		lblAdjAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAdjAmt.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAdjAmt.Location = new System.Drawing.Point(360, 124);
		lblAdjAmt.Name = "lblAdjAmt";
		lblAdjAmt.RightToLeft = RightToLeft.No;
		lblAdjAmt.Size = new System.Drawing.Size(136, 16);
		lblAdjAmt.TabIndex = 8;
		lblAdjAmt.Text = "Amount of Adjustment";
		//
		//lblAdjQuantity
		//
		lblAdjQuantity.AutoSize = true;
		lblAdjQuantity.BackColor = System.Drawing.SystemColors.Control;
		lblAdjQuantity.Cursor = Cursors.Default;
		lblAdjQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAdjQuantity.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAdjQuantity.Location = new System.Drawing.Point(505, 124);
		lblAdjQuantity.Name = "lblAdjQuantity";
		lblAdjQuantity.RightToLeft = RightToLeft.No;
		lblAdjQuantity.Size = new System.Drawing.Size(112, 16);
		lblAdjQuantity.TabIndex = 11;
		lblAdjQuantity.Text = "Adjusted Quantity";
		//
		//Label66
		//
		Label66.BackColor = System.Drawing.SystemColors.Control;
		Label66.Cursor = Cursors.Default;
		Label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		Label66.ForeColor = Color.Red;
		Label66.Location = new System.Drawing.Point(789, 32);
		Label66.Name = "Label66";
		Label66.RightToLeft = RightToLeft.No;
		Label66.Size = new System.Drawing.Size(10, 21);
		Label66.TabIndex = 3;
		Label66.Text = "*";
		Label66.TextAlign = ContentAlignment.TopCenter;
		//
		//starAdjReason
		//
		starAdjReason.BackColor = System.Drawing.SystemColors.Control;
		starAdjReason.Cursor = Cursors.Default;
		starAdjReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starAdjReason.ForeColor = Color.Red;
		starAdjReason.Location = new System.Drawing.Point(457, 87);
		starAdjReason.Name = "starAdjReason";
		starAdjReason.RightToLeft = RightToLeft.No;
		starAdjReason.Size = new System.Drawing.Size(9, 17);
		starAdjReason.TabIndex = 6;
		starAdjReason.Text = "*";
		starAdjReason.TextAlign = ContentAlignment.TopCenter;
		//
		//starAdjAmt
		//
		starAdjAmt.BackColor = System.Drawing.SystemColors.Control;
		starAdjAmt.Cursor = Cursors.Default;
		starAdjAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starAdjAmt.ForeColor = Color.Red;
		starAdjAmt.Location = new System.Drawing.Point(457, 136);
		starAdjAmt.Name = "starAdjAmt";
		starAdjAmt.RightToLeft = RightToLeft.No;
		starAdjAmt.Size = new System.Drawing.Size(9, 17);
		starAdjAmt.TabIndex = 10;
		starAdjAmt.Text = "*";
		starAdjAmt.TextAlign = ContentAlignment.TopCenter;
		//
		//tabPageMOA
		//
		tabPageMOA.Controls.Add(grpMOA);
		tabPageMOA.Location = new System.Drawing.Point(4, 22);
		tabPageMOA.Name = "tabPageMOA";
		tabPageMOA.Size = new System.Drawing.Size(816, 322);
		tabPageMOA.TabIndex = 1;
		tabPageMOA.Text = "Medicare Outpatient Adjudication";
		//
		//grpMOA
		//
		grpMOA.BackColor = System.Drawing.SystemColors.Control;
		grpMOA.Controls.Add(btnChooseMOA07);
		grpMOA.Controls.Add(btnChooseMOA06);
		grpMOA.Controls.Add(btnChooseMOA05);
		grpMOA.Controls.Add(btnChooseMOA04);
		grpMOA.Controls.Add(btnChooseMOA03);
		grpMOA.Controls.Add(btnMOAHelp);
		grpMOA.Controls.Add(txtMOA4desc);
		grpMOA.Controls.Add(txtMOA5desc);
		grpMOA.Controls.Add(txtMOA6desc);
		grpMOA.Controls.Add(txtMOA7desc);
		grpMOA.Controls.Add(txtMOA3desc);
		grpMOA.Controls.Add(txtMOA08);
		grpMOA.Controls.Add(txtMOA09);
		grpMOA.Controls.Add(cmdMOAClear);
		grpMOA.Controls.Add(cmdMOASave);
		grpMOA.Controls.Add(txtMOA07);
		grpMOA.Controls.Add(txtMOA06);
		grpMOA.Controls.Add(txtMOA05);
		grpMOA.Controls.Add(txtMOA04);
		grpMOA.Controls.Add(txtMOA03);
		grpMOA.Controls.Add(txtMOA02);
		grpMOA.Controls.Add(txtMOA01);
		grpMOA.Controls.Add(lblMOA08);
		grpMOA.Controls.Add(lblMOA09);
		grpMOA.Controls.Add(lblMOA07);
		grpMOA.Controls.Add(lblMOA06);
		grpMOA.Controls.Add(lblMOA05);
		grpMOA.Controls.Add(lblMOA04);
		grpMOA.Controls.Add(lblMOA03);
		grpMOA.Controls.Add(lblMOA02);
		grpMOA.Controls.Add(lblMOA01);

		grpMOA.Dock = DockStyle.Fill;
		grpMOA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		grpMOA.ForeColor = System.Drawing.SystemColors.ControlText;
		grpMOA.Location = new System.Drawing.Point(0, 0);
		grpMOA.Name = "grpMOA";
		grpMOA.RightToLeft = RightToLeft.No;
		grpMOA.Size = new System.Drawing.Size(816, 322);
		grpMOA.TabIndex = 0;
		grpMOA.TabStop = false;
		//
		//btnChooseMOA07
		//
		btnChooseMOA07.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMOA07.CausesValidation = false;
		btnChooseMOA07.Cursor = Cursors.Default;
		btnChooseMOA07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMOA07.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMOA07.Location = new System.Drawing.Point(167, 216);
		btnChooseMOA07.Name = "btnChooseMOA07";
		btnChooseMOA07.RightToLeft = RightToLeft.No;
		btnChooseMOA07.Size = new System.Drawing.Size(29, 22);
		btnChooseMOA07.TabIndex = 30;
		btnChooseMOA07.Text = "...";
		btnChooseMOA07.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMOA07.UseVisualStyleBackColor = false;
		btnChooseMOA07.Click += new System.EventHandler(BtnChooseMOA07_Click);
		//
		//btnChooseMOA06
		//
		btnChooseMOA06.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMOA06.CausesValidation = false;
		btnChooseMOA06.Cursor = Cursors.Default;
		btnChooseMOA06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMOA06.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMOA06.Location = new System.Drawing.Point(167, 184);
		btnChooseMOA06.Name = "btnChooseMOA06";
		btnChooseMOA06.RightToLeft = RightToLeft.No;
		btnChooseMOA06.Size = new System.Drawing.Size(29, 22);
		btnChooseMOA06.TabIndex = 29;
		btnChooseMOA06.Text = "...";
		btnChooseMOA06.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMOA06.UseVisualStyleBackColor = false;
		btnChooseMOA06.Click += new System.EventHandler(BtnChooseMOA06_Click);
		//
		//btnChooseMOA05
		//
		btnChooseMOA05.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMOA05.CausesValidation = false;
		btnChooseMOA05.Cursor = Cursors.Default;
		btnChooseMOA05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMOA05.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMOA05.Location = new System.Drawing.Point(167, 152);
		btnChooseMOA05.Name = "btnChooseMOA05";
		btnChooseMOA05.RightToLeft = RightToLeft.No;
		btnChooseMOA05.Size = new System.Drawing.Size(29, 22);
		btnChooseMOA05.TabIndex = 28;
		btnChooseMOA05.Text = "...";
		btnChooseMOA05.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMOA05.UseVisualStyleBackColor = false;
		btnChooseMOA05.Click += new System.EventHandler(BtnChooseMOA05_Click);
		//
		//btnChooseMOA04
		//
		btnChooseMOA04.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMOA04.CausesValidation = false;
		btnChooseMOA04.Cursor = Cursors.Default;
		btnChooseMOA04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMOA04.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMOA04.Location = new System.Drawing.Point(167, 120);
		btnChooseMOA04.Name = "btnChooseMOA04";
		btnChooseMOA04.RightToLeft = RightToLeft.No;
		btnChooseMOA04.Size = new System.Drawing.Size(29, 22);
		btnChooseMOA04.TabIndex = 27;
		btnChooseMOA04.Text = "...";
		btnChooseMOA04.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMOA04.UseVisualStyleBackColor = false;
		btnChooseMOA04.Click += new System.EventHandler(BtnChooseMOA04_Click);
		//
		//btnChooseMOA03
		//
		btnChooseMOA03.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMOA03.CausesValidation = false;
		btnChooseMOA03.Cursor = Cursors.Default;
		btnChooseMOA03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMOA03.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMOA03.Location = new System.Drawing.Point(167, 87);
		btnChooseMOA03.Name = "btnChooseMOA03";
		btnChooseMOA03.RightToLeft = RightToLeft.No;
		btnChooseMOA03.Size = new System.Drawing.Size(29, 22);
		btnChooseMOA03.TabIndex = 26;
		btnChooseMOA03.Text = "...";
		btnChooseMOA03.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMOA03.UseVisualStyleBackColor = false;
		btnChooseMOA03.Click += new System.EventHandler(BtnChooseMOA03_Click);
		//
		//btnMOAHelp
		//
		btnMOAHelp.BackColor = System.Drawing.SystemColors.Control;
		btnMOAHelp.Cursor = Cursors.Default;
		btnMOAHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnMOAHelp.ForeColor = System.Drawing.SystemColors.ControlText;
		btnMOAHelp.Location = new System.Drawing.Point(8, 256);
		btnMOAHelp.Name = "btnMOAHelp";
		btnMOAHelp.RightToLeft = RightToLeft.No;
		btnMOAHelp.Size = new System.Drawing.Size(65, 41);
		btnMOAHelp.TabIndex = 23;
		btnMOAHelp.Text = "&Help";
		btnMOAHelp.TextImageRelation = TextImageRelation.ImageAboveText;
		btnMOAHelp.UseVisualStyleBackColor = false;
		//
		//txtMOA4desc
		//
		txtMOA4desc.AcceptsReturn = true;
		txtMOA4desc.BackColor = System.Drawing.SystemColors.Window;
		txtMOA4desc.Cursor = Cursors.IBeam;
		txtMOA4desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMOA4desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA4desc.Location = new System.Drawing.Point(197, 120);
		txtMOA4desc.MaxLength = 0;
		txtMOA4desc.Name = "txtMOA4desc";
		txtMOA4desc.ReadOnly = true;
		txtMOA4desc.RightToLeft = RightToLeft.No;
		txtMOA4desc.Size = new System.Drawing.Size(588, 22);
		txtMOA4desc.TabIndex = 13;
		//
		//txtMOA5desc
		//
		txtMOA5desc.AcceptsReturn = true;
		txtMOA5desc.BackColor = System.Drawing.SystemColors.Window;
		txtMOA5desc.Cursor = Cursors.IBeam;
		txtMOA5desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMOA5desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA5desc.Location = new System.Drawing.Point(197, 152);
		txtMOA5desc.MaxLength = 0;
		txtMOA5desc.Name = "txtMOA5desc";
		txtMOA5desc.ReadOnly = true;
		txtMOA5desc.RightToLeft = RightToLeft.No;
		txtMOA5desc.Size = new System.Drawing.Size(588, 22);
		txtMOA5desc.TabIndex = 16;
		//
		//txtMOA6desc
		//
		txtMOA6desc.AcceptsReturn = true;
		txtMOA6desc.BackColor = System.Drawing.SystemColors.Window;
		txtMOA6desc.Cursor = Cursors.IBeam;
		txtMOA6desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMOA6desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA6desc.Location = new System.Drawing.Point(197, 184);
		txtMOA6desc.MaxLength = 0;
		txtMOA6desc.Name = "txtMOA6desc";
		txtMOA6desc.ReadOnly = true;
		txtMOA6desc.RightToLeft = RightToLeft.No;
		txtMOA6desc.Size = new System.Drawing.Size(588, 22);
		txtMOA6desc.TabIndex = 19;
		//
		//txtMOA7desc
		//
		txtMOA7desc.AcceptsReturn = true;
		txtMOA7desc.BackColor = System.Drawing.SystemColors.Window;
		txtMOA7desc.Cursor = Cursors.IBeam;
		txtMOA7desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMOA7desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA7desc.Location = new System.Drawing.Point(197, 216);
		txtMOA7desc.MaxLength = 0;
		txtMOA7desc.Name = "txtMOA7desc";
		txtMOA7desc.ReadOnly = true;
		txtMOA7desc.RightToLeft = RightToLeft.No;
		txtMOA7desc.Size = new System.Drawing.Size(588, 22);
		txtMOA7desc.TabIndex = 22;
		//
		//txtMOA3desc
		//
		txtMOA3desc.AcceptsReturn = true;
		txtMOA3desc.BackColor = System.Drawing.SystemColors.Window;
		txtMOA3desc.Cursor = Cursors.IBeam;
		txtMOA3desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMOA3desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA3desc.Location = new System.Drawing.Point(197, 88);
		txtMOA3desc.MaxLength = 0;
		txtMOA3desc.Name = "txtMOA3desc";
		txtMOA3desc.ReadOnly = true;
		txtMOA3desc.RightToLeft = RightToLeft.No;
		txtMOA3desc.Size = new System.Drawing.Size(587, 22);
		txtMOA3desc.TabIndex = 10;
		//
		//txtMOA08
		//
		txtMOA08.AcceptsReturn = true;
		txtMOA08.BackColor = Color.White;
		txtMOA08.CharacterCasing = CharacterCasing.Upper;
		txtMOA08.Cursor = Cursors.IBeam;
		txtMOA08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA08.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA08.Location = new System.Drawing.Point(664, 16);
		txtMOA08.MaxLength = 18;
		txtMOA08.Name = "txtMOA08";
		txtMOA08.RightToLeft = RightToLeft.No;
		txtMOA08.Size = new System.Drawing.Size(97, 22);
		txtMOA08.TabIndex = 5;
		txtMOA08.TextAlign = HorizontalAlignment.Right;
		txtMOA08.KeyPress += new KeyPressEventHandler(TxtMOA08_KeyPress);
		//
		//txtMOA09
		//
		txtMOA09.AcceptsReturn = true;
		txtMOA09.BackColor = Color.White;
		txtMOA09.CharacterCasing = CharacterCasing.Upper;
		txtMOA09.Cursor = Cursors.IBeam;
		txtMOA09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA09.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA09.Location = new System.Drawing.Point(256, 56);
		txtMOA09.MaxLength = 18;
		txtMOA09.Name = "txtMOA09";
		txtMOA09.RightToLeft = RightToLeft.No;
		txtMOA09.Size = new System.Drawing.Size(97, 22);
		txtMOA09.TabIndex = 7;
		txtMOA09.TextAlign = HorizontalAlignment.Right;
		txtMOA09.KeyPress += new KeyPressEventHandler(TxtMOA09_KeyPress);
		//
		//cmdMOAClear
		//
		cmdMOAClear.BackColor = System.Drawing.SystemColors.Control;
		cmdMOAClear.CausesValidation = false;
		cmdMOAClear.Cursor = Cursors.Default;
		cmdMOAClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmdMOAClear.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdMOAClear.Location = new System.Drawing.Point(720, 258);
		cmdMOAClear.Name = "cmdMOAClear";
		cmdMOAClear.RightToLeft = RightToLeft.No;
		cmdMOAClear.Size = new System.Drawing.Size(65, 41);
		cmdMOAClear.TabIndex = 25;
		cmdMOAClear.Text = "Clear";
		cmdMOAClear.TextImageRelation = TextImageRelation.ImageAboveText;
		cmdMOAClear.UseVisualStyleBackColor = false;
		cmdMOAClear.Click += new System.EventHandler(CmdMOAClear_Click);
		//
		//cmdMOASave
		//
		cmdMOASave.BackColor = System.Drawing.SystemColors.Control;
		cmdMOASave.CausesValidation = false;
		cmdMOASave.Cursor = Cursors.Default;
		cmdMOASave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmdMOASave.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdMOASave.Location = new System.Drawing.Point(649, 258);
		cmdMOASave.Name = "cmdMOASave";
		cmdMOASave.RightToLeft = RightToLeft.No;
		cmdMOASave.Size = new System.Drawing.Size(65, 41);
		cmdMOASave.TabIndex = 24;
		cmdMOASave.Text = "Save";
		cmdMOASave.TextImageRelation = TextImageRelation.ImageAboveText;
		cmdMOASave.UseVisualStyleBackColor = false;
		cmdMOASave.Click += new System.EventHandler(CmdMOASave_Click);
		//
		//txtMOA07
		//
		txtMOA07.AcceptsReturn = true;
		txtMOA07.BackColor = Color.White;
		txtMOA07.CharacterCasing = CharacterCasing.Upper;
		txtMOA07.Cursor = Cursors.IBeam;
		txtMOA07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA07.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA07.Location = new System.Drawing.Point(120, 216);
		txtMOA07.MaxLength = 48;
		txtMOA07.Name = "txtMOA07";
		txtMOA07.RightToLeft = RightToLeft.No;
		txtMOA07.Size = new System.Drawing.Size(47, 22);
		txtMOA07.TabIndex = 21;
		txtMOA07.Tag = "txtMOA07";
		txtMOA07.Leave += new System.EventHandler(TxtMOA07_Leave);
		//
		//txtMOA06
		//
		txtMOA06.AcceptsReturn = true;
		txtMOA06.BackColor = Color.White;
		txtMOA06.CharacterCasing = CharacterCasing.Upper;
		txtMOA06.Cursor = Cursors.IBeam;
		txtMOA06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA06.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA06.Location = new System.Drawing.Point(120, 184);
		txtMOA06.MaxLength = 48;
		txtMOA06.Name = "txtMOA06";
		txtMOA06.RightToLeft = RightToLeft.No;
		txtMOA06.Size = new System.Drawing.Size(47, 22);
		txtMOA06.TabIndex = 18;
		txtMOA06.Tag = "txtMOA06";
		txtMOA06.Leave += new System.EventHandler(TxtMOA06_Leave);
		//
		//txtMOA05
		//
		txtMOA05.AcceptsReturn = true;
		txtMOA05.BackColor = Color.White;
		txtMOA05.CharacterCasing = CharacterCasing.Upper;
		txtMOA05.Cursor = Cursors.IBeam;
		txtMOA05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA05.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA05.Location = new System.Drawing.Point(120, 152);
		txtMOA05.MaxLength = 48;
		txtMOA05.Name = "txtMOA05";
		txtMOA05.RightToLeft = RightToLeft.No;
		txtMOA05.Size = new System.Drawing.Size(47, 22);
		txtMOA05.TabIndex = 15;
		txtMOA05.Tag = "txtMOA05";
		txtMOA05.Leave += new System.EventHandler(TxtMOA05_Leave);
		//
		//txtMOA04
		//
		txtMOA04.AcceptsReturn = true;
		txtMOA04.BackColor = Color.White;
		txtMOA04.CharacterCasing = CharacterCasing.Upper;
		txtMOA04.Cursor = Cursors.IBeam;
		txtMOA04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA04.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA04.Location = new System.Drawing.Point(120, 120);
		txtMOA04.MaxLength = 48;
		txtMOA04.Name = "txtMOA04";
		txtMOA04.RightToLeft = RightToLeft.No;
		txtMOA04.Size = new System.Drawing.Size(47, 22);
		txtMOA04.TabIndex = 12;
		txtMOA04.Tag = "txtMOA04";
		txtMOA04.Leave += new System.EventHandler(TxtMOA04_Leave);
		//
		//txtMOA03
		//
		txtMOA03.AcceptsReturn = true;
		txtMOA03.BackColor = Color.White;
		txtMOA03.CharacterCasing = CharacterCasing.Upper;
		txtMOA03.Cursor = Cursors.IBeam;
		txtMOA03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA03.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA03.Location = new System.Drawing.Point(120, 88);
		txtMOA03.MaxLength = 48;
		txtMOA03.Name = "txtMOA03";
		txtMOA03.RightToLeft = RightToLeft.No;
		txtMOA03.Size = new System.Drawing.Size(47, 22);
		txtMOA03.TabIndex = 9;
		txtMOA03.Tag = "txtMOA03";
		txtMOA03.Leave += new System.EventHandler(TxtMOA03_Leave);
		//
		//txtMOA02
		//
		txtMOA02.AcceptsReturn = true;
		txtMOA02.BackColor = Color.White;
		txtMOA02.CharacterCasing = CharacterCasing.Upper;
		txtMOA02.Cursor = Cursors.IBeam;
		txtMOA02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA02.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA02.Location = new System.Drawing.Point(400, 16);
		txtMOA02.MaxLength = 18;
		txtMOA02.Name = "txtMOA02";
		txtMOA02.RightToLeft = RightToLeft.No;
		txtMOA02.Size = new System.Drawing.Size(97, 22);
		txtMOA02.TabIndex = 3;
		txtMOA02.TextAlign = HorizontalAlignment.Right;
		txtMOA02.KeyPress += new KeyPressEventHandler(TxtMOA02_KeyPress);
		//
		//txtMOA01
		//
		txtMOA01.AcceptsReturn = true;
		txtMOA01.BackColor = Color.White;
		txtMOA01.CharacterCasing = CharacterCasing.Upper;
		txtMOA01.Cursor = Cursors.IBeam;
		txtMOA01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMOA01.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMOA01.Location = new System.Drawing.Point(160, 16);
		txtMOA01.MaxLength = 10;
		txtMOA01.Name = "txtMOA01";
		txtMOA01.RightToLeft = RightToLeft.No;
		txtMOA01.Size = new System.Drawing.Size(49, 22);
		txtMOA01.TabIndex = 1;
		txtMOA01.TextAlign = HorizontalAlignment.Right;
		txtMOA01.KeyPress += new KeyPressEventHandler(TxtMOA01_KeyPress);
		//
		//lblMOA08
		//
		lblMOA08.AutoSize = true;
		lblMOA08.BackColor = System.Drawing.SystemColors.Control;
		lblMOA08.Cursor = Cursors.Default;
		lblMOA08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA08.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA08.Location = new System.Drawing.Point(532, 19);
		lblMOA08.Name = "lblMOA08";
		lblMOA08.RightToLeft = RightToLeft.No;
		lblMOA08.Size = new System.Drawing.Size(128, 16);
		lblMOA08.TabIndex = 4;
		lblMOA08.Text = "ESRD Paid Amount:";
		lblMOA08.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA09
		//
		lblMOA09.AutoSize = true;
		lblMOA09.BackColor = System.Drawing.SystemColors.Control;
		lblMOA09.Cursor = Cursors.Default;
		lblMOA09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA09.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA09.Location = new System.Drawing.Point(16, 59);
		lblMOA09.Name = "lblMOA09";
		lblMOA09.RightToLeft = RightToLeft.No;
		lblMOA09.Size = new System.Drawing.Size(235, 16);
		lblMOA09.TabIndex = 6;
		lblMOA09.Text = "Non-Payable Professional Billed Amt.:";
		lblMOA09.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA07
		//
		lblMOA07.AutoSize = true;
		lblMOA07.BackColor = System.Drawing.SystemColors.Control;
		lblMOA07.Cursor = Cursors.Default;
		lblMOA07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA07.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA07.Location = new System.Drawing.Point(9, 219);
		lblMOA07.Name = "lblMOA07";
		lblMOA07.RightToLeft = RightToLeft.No;
		lblMOA07.Size = new System.Drawing.Size(105, 16);
		lblMOA07.TabIndex = 20;
		lblMOA07.Text = "Remark Code 5:";
		lblMOA07.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA06
		//
		lblMOA06.AutoSize = true;
		lblMOA06.BackColor = System.Drawing.SystemColors.Control;
		lblMOA06.Cursor = Cursors.Default;
		lblMOA06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA06.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA06.Location = new System.Drawing.Point(9, 185);
		lblMOA06.Name = "lblMOA06";
		lblMOA06.RightToLeft = RightToLeft.No;
		lblMOA06.Size = new System.Drawing.Size(105, 16);
		lblMOA06.TabIndex = 17;
		lblMOA06.Text = "Remark Code 4:";
		lblMOA06.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA05
		//
		lblMOA05.AutoSize = true;
		lblMOA05.BackColor = System.Drawing.SystemColors.Control;
		lblMOA05.Cursor = Cursors.Default;
		lblMOA05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA05.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA05.Location = new System.Drawing.Point(9, 155);
		lblMOA05.Name = "lblMOA05";
		lblMOA05.RightToLeft = RightToLeft.No;
		lblMOA05.Size = new System.Drawing.Size(105, 16);
		lblMOA05.TabIndex = 14;
		lblMOA05.Text = "Remark Code 3:";
		lblMOA05.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA04
		//
		lblMOA04.AutoSize = true;
		lblMOA04.BackColor = System.Drawing.SystemColors.Control;
		lblMOA04.Cursor = Cursors.Default;
		lblMOA04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA04.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA04.Location = new System.Drawing.Point(9, 121);
		lblMOA04.Name = "lblMOA04";
		lblMOA04.RightToLeft = RightToLeft.No;
		lblMOA04.Size = new System.Drawing.Size(105, 16);
		lblMOA04.TabIndex = 11;
		lblMOA04.Text = "Remark Code 2:";
		lblMOA04.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA03
		//
		lblMOA03.AutoSize = true;
		lblMOA03.BackColor = System.Drawing.SystemColors.Control;
		lblMOA03.Cursor = Cursors.Default;
		lblMOA03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA03.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA03.Location = new System.Drawing.Point(9, 91);
		lblMOA03.Name = "lblMOA03";
		lblMOA03.RightToLeft = RightToLeft.No;
		lblMOA03.Size = new System.Drawing.Size(105, 16);
		lblMOA03.TabIndex = 8;
		lblMOA03.Text = "Remark Code 1:";
		lblMOA03.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA02
		//
		lblMOA02.AutoSize = true;
		lblMOA02.BackColor = System.Drawing.SystemColors.Control;
		lblMOA02.Cursor = Cursors.Default;
		lblMOA02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA02.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA02.Location = new System.Drawing.Point(235, 19);
		lblMOA02.Name = "lblMOA02";
		lblMOA02.RightToLeft = RightToLeft.No;
		lblMOA02.Size = new System.Drawing.Size(159, 16);
		lblMOA02.TabIndex = 2;
		lblMOA02.Text = "HCPCS Payable Amount:";
		lblMOA02.TextAlign = ContentAlignment.TopRight;
		//
		//lblMOA01
		//
		lblMOA01.AutoSize = true;
		lblMOA01.BackColor = System.Drawing.SystemColors.Control;
		lblMOA01.Cursor = Cursors.Default;
		lblMOA01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMOA01.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMOA01.Location = new System.Drawing.Point(16, 19);
		lblMOA01.Name = "lblMOA01";
		lblMOA01.RightToLeft = RightToLeft.No;
		lblMOA01.Size = new System.Drawing.Size(138, 16);
		lblMOA01.TabIndex = 0;
		lblMOA01.Text = "Reimbursement Rate:";
		lblMOA01.TextAlign = ContentAlignment.TopRight;
		//
		//tabPageMIA
		//
		tabPageMIA.BackColor = System.Drawing.SystemColors.Control;
		tabPageMIA.Controls.Add(grpMIA);
		tabPageMIA.ForeColor = System.Drawing.SystemColors.WindowText;
		tabPageMIA.Location = new System.Drawing.Point(4, 22);
		tabPageMIA.Name = "tabPageMIA";
		tabPageMIA.Padding = new Padding(3);
		tabPageMIA.Size = new System.Drawing.Size(816, 322);
		tabPageMIA.TabIndex = 2;
		tabPageMIA.Text = "Medicare Inpatient Adjudication";
		//
		//grpMIA
		//
		grpMIA.Controls.Add(btnMiaHelp);
		grpMIA.Controls.Add(lblMIA15);
		grpMIA.Controls.Add(txtMIA15);
		grpMIA.Controls.Add(btnMiaClear);
		grpMIA.Controls.Add(btnMiaSave);
		grpMIA.Controls.Add(btnChooseMIA23);
		grpMIA.Controls.Add(lblMIA01);
		grpMIA.Controls.Add(txtMIA23Desc);
		grpMIA.Controls.Add(txtMIA01);
		grpMIA.Controls.Add(txtMIA23);
		grpMIA.Controls.Add(lblMIA03);
		grpMIA.Controls.Add(lblMIA23);
		grpMIA.Controls.Add(txtMIA03);
		grpMIA.Controls.Add(btnChooseMIA22);
		grpMIA.Controls.Add(txtMIA22Desc);
		grpMIA.Controls.Add(txtMIA05Desc);
		grpMIA.Controls.Add(txtMIA22);
		grpMIA.Controls.Add(lblMIA05);
		grpMIA.Controls.Add(lblMIA22);
		grpMIA.Controls.Add(txtMIA05);
		grpMIA.Controls.Add(btnChooseMIA21);
		grpMIA.Controls.Add(btnChooseMIA05);
		grpMIA.Controls.Add(txtMIA21Desc);
		grpMIA.Controls.Add(lblMIA20);
		grpMIA.Controls.Add(txtMIA21);
		grpMIA.Controls.Add(txtMIA20);
		grpMIA.Controls.Add(lblMIA21);
		grpMIA.Controls.Add(txtMIA20Desc);
		grpMIA.Controls.Add(btnChooseMIA20);
		grpMIA.Controls.Add(starMIA01);
		grpMIA.Controls.Add(groupBox1);

		grpMIA.Dock = DockStyle.Fill;
		grpMIA.Location = new System.Drawing.Point(3, 3);
		grpMIA.Name = "grpMIA";
		grpMIA.Size = new System.Drawing.Size(810, 316);
		grpMIA.TabIndex = 0;
		grpMIA.TabStop = false;
		//
		//btnMiaHelp
		//
		btnMiaHelp.BackColor = System.Drawing.SystemColors.Control;
		btnMiaHelp.Cursor = Cursors.Default;
		btnMiaHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnMiaHelp.ForeColor = System.Drawing.SystemColors.ControlText;
		btnMiaHelp.Location = new System.Drawing.Point(9, 280);
		btnMiaHelp.Name = "btnMiaHelp";
		btnMiaHelp.RightToLeft = RightToLeft.No;
		btnMiaHelp.Size = new System.Drawing.Size(65, 32);
		btnMiaHelp.TabIndex = 28;
		btnMiaHelp.Text = "&Help";
		btnMiaHelp.TextImageRelation = TextImageRelation.ImageAboveText;
		btnMiaHelp.UseVisualStyleBackColor = false;
		//
		//lblMIA15
		//
		lblMIA15.AutoSize = true;
		lblMIA15.BackColor = System.Drawing.SystemColors.Control;
		lblMIA15.Cursor = Cursors.Default;
		lblMIA15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA15.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA15.Location = new System.Drawing.Point(588, 16);
		lblMIA15.Name = "lblMIA15";
		lblMIA15.RightToLeft = RightToLeft.No;
		lblMIA15.Size = new System.Drawing.Size(147, 16);
		lblMIA15.TabIndex = 5;
		lblMIA15.Text = "Cost Report Day Count:";
		lblMIA15.TextAlign = ContentAlignment.TopRight;
		//
		//txtMIA15
		//
		txtMIA15.AcceptsReturn = true;
		txtMIA15.BackColor = Color.White;
		txtMIA15.CharacterCasing = CharacterCasing.Upper;
		txtMIA15.Cursor = Cursors.IBeam;
		txtMIA15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA15.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA15.Location = new System.Drawing.Point(737, 13);
		txtMIA15.MaxLength = 15;
		txtMIA15.Name = "txtMIA15";
		txtMIA15.RightToLeft = RightToLeft.No;
		txtMIA15.Size = new System.Drawing.Size(61, 22);
		txtMIA15.TabIndex = 6;
		txtMIA15.TextAlign = HorizontalAlignment.Right;
		txtMIA15.KeyPress += new KeyPressEventHandler(TxtMIAQuantity_KeyPress);
		txtMIA15.Validating += new System.ComponentModel.CancelEventHandler(TxtMIA15_Validating);
		//
		//btnMiaClear
		//
		btnMiaClear.BackColor = System.Drawing.SystemColors.Control;
		btnMiaClear.CausesValidation = false;
		btnMiaClear.Cursor = Cursors.Default;
		btnMiaClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnMiaClear.ForeColor = System.Drawing.SystemColors.ControlText;
		btnMiaClear.Location = new System.Drawing.Point(735, 280);
		btnMiaClear.Name = "btnMiaClear";
		btnMiaClear.RightToLeft = RightToLeft.No;
		btnMiaClear.Size = new System.Drawing.Size(65, 32);
		btnMiaClear.TabIndex = 30;
		btnMiaClear.Text = "Clear";
		btnMiaClear.TextImageRelation = TextImageRelation.ImageAboveText;
		btnMiaClear.UseVisualStyleBackColor = false;
		btnMiaClear.Click += new System.EventHandler(BtnMiaClear_Click);
		//
		//btnMiaSave
		//
		btnMiaSave.BackColor = System.Drawing.SystemColors.Control;
		btnMiaSave.CausesValidation = false;
		btnMiaSave.Cursor = Cursors.Default;
		btnMiaSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnMiaSave.ForeColor = System.Drawing.SystemColors.ControlText;
		btnMiaSave.Location = new System.Drawing.Point(664, 280);
		btnMiaSave.Name = "btnMiaSave";
		btnMiaSave.RightToLeft = RightToLeft.No;
		btnMiaSave.Size = new System.Drawing.Size(65, 32);
		btnMiaSave.TabIndex = 29;
		btnMiaSave.Text = "Save";
		btnMiaSave.TextImageRelation = TextImageRelation.ImageAboveText;
		btnMiaSave.UseVisualStyleBackColor = false;
		btnMiaSave.Click += new System.EventHandler(BtnMiaSave_Click);
		//
		//btnChooseMIA23
		//
		btnChooseMIA23.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMIA23.CausesValidation = false;
		btnChooseMIA23.Cursor = Cursors.Default;
		btnChooseMIA23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMIA23.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMIA23.Location = new System.Drawing.Point(164, 253);
		btnChooseMIA23.Name = "btnChooseMIA23";
		btnChooseMIA23.RightToLeft = RightToLeft.No;
		btnChooseMIA23.Size = new System.Drawing.Size(29, 22);
		btnChooseMIA23.TabIndex = 26;
		btnChooseMIA23.Text = "...";
		btnChooseMIA23.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMIA23.UseVisualStyleBackColor = false;
		btnChooseMIA23.Click += new System.EventHandler(BtnChooseMIA23_Click);
		//
		//lblMIA01
		//
		lblMIA01.AutoSize = true;
		lblMIA01.BackColor = System.Drawing.SystemColors.Control;
		lblMIA01.Cursor = Cursors.Default;
		lblMIA01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA01.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA01.Location = new System.Drawing.Point(8, 16);
		lblMIA01.Name = "lblMIA01";
		lblMIA01.RightToLeft = RightToLeft.No;
		lblMIA01.Size = new System.Drawing.Size(185, 16);
		lblMIA01.TabIndex = 0;
		lblMIA01.Text = "Covered Days or Visits Count:";
		lblMIA01.TextAlign = ContentAlignment.TopRight;
		//
		//txtMIA23Desc
		//
		txtMIA23Desc.AcceptsReturn = true;
		txtMIA23Desc.BackColor = System.Drawing.SystemColors.Window;
		txtMIA23Desc.Cursor = Cursors.IBeam;
		txtMIA23Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMIA23Desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA23Desc.Location = new System.Drawing.Point(194, 254);
		txtMIA23Desc.MaxLength = 0;
		txtMIA23Desc.Name = "txtMIA23Desc";
		txtMIA23Desc.ReadOnly = true;
		txtMIA23Desc.RightToLeft = RightToLeft.No;
		txtMIA23Desc.Size = new System.Drawing.Size(604, 22);
		txtMIA23Desc.TabIndex = 27;
		//
		//txtMIA01
		//
		txtMIA01.AcceptsReturn = true;
		txtMIA01.BackColor = Color.LightCyan;
		txtMIA01.CharacterCasing = CharacterCasing.Upper;
		txtMIA01.Cursor = Cursors.IBeam;
		txtMIA01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA01.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA01.Location = new System.Drawing.Point(194, 13);
		txtMIA01.MaxLength = 15;
		txtMIA01.Name = "txtMIA01";
		txtMIA01.RightToLeft = RightToLeft.No;
		txtMIA01.Size = new System.Drawing.Size(61, 22);
		txtMIA01.TabIndex = 1;
		txtMIA01.TextAlign = HorizontalAlignment.Right;
		txtMIA01.KeyPress += new KeyPressEventHandler(TxtMIAQuantity_KeyPress);
		txtMIA01.Validating += new System.ComponentModel.CancelEventHandler(TxtMIA01_Validating);
		//
		//txtMIA23
		//
		txtMIA23.AcceptsReturn = true;
		txtMIA23.BackColor = Color.White;
		txtMIA23.CharacterCasing = CharacterCasing.Upper;
		txtMIA23.Cursor = Cursors.IBeam;
		txtMIA23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA23.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA23.Location = new System.Drawing.Point(117, 254);
		txtMIA23.MaxLength = 50;
		txtMIA23.Name = "txtMIA23";
		txtMIA23.RightToLeft = RightToLeft.No;
		txtMIA23.Size = new System.Drawing.Size(47, 22);
		txtMIA23.TabIndex = 25;
		txtMIA23.Tag = "txtMIA23";
		//
		//lblMIA03
		//
		lblMIA03.AutoSize = true;
		lblMIA03.BackColor = System.Drawing.SystemColors.Control;
		lblMIA03.Cursor = Cursors.Default;
		lblMIA03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA03.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA03.Location = new System.Drawing.Point(285, 16);
		lblMIA03.Name = "lblMIA03";
		lblMIA03.RightToLeft = RightToLeft.No;
		lblMIA03.Size = new System.Drawing.Size(197, 16);
		lblMIA03.TabIndex = 3;
		lblMIA03.Text = "Lifetime Psychiatric Days Count:";
		lblMIA03.TextAlign = ContentAlignment.TopRight;
		//
		//lblMIA23
		//
		lblMIA23.AutoSize = true;
		lblMIA23.BackColor = System.Drawing.SystemColors.Control;
		lblMIA23.Cursor = Cursors.Default;
		lblMIA23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA23.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA23.Location = new System.Drawing.Point(6, 257);
		lblMIA23.Name = "lblMIA23";
		lblMIA23.RightToLeft = RightToLeft.No;
		lblMIA23.Size = new System.Drawing.Size(105, 16);
		lblMIA23.TabIndex = 24;
		lblMIA23.Text = "Remark Code 5:";
		lblMIA23.TextAlign = ContentAlignment.TopRight;
		//
		//txtMIA03
		//
		txtMIA03.AcceptsReturn = true;
		txtMIA03.BackColor = Color.White;
		txtMIA03.CharacterCasing = CharacterCasing.Upper;
		txtMIA03.Cursor = Cursors.IBeam;
		txtMIA03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA03.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA03.Location = new System.Drawing.Point(484, 13);
		txtMIA03.MaxLength = 15;
		txtMIA03.Name = "txtMIA03";
		txtMIA03.RightToLeft = RightToLeft.No;
		txtMIA03.Size = new System.Drawing.Size(61, 22);
		txtMIA03.TabIndex = 4;
		txtMIA03.TextAlign = HorizontalAlignment.Right;
		txtMIA03.KeyPress += new KeyPressEventHandler(TxtMIAQuantity_KeyPress);
		txtMIA03.Validating += new System.ComponentModel.CancelEventHandler(TxtMIA03_Validating);
		//
		//btnChooseMIA22
		//
		btnChooseMIA22.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMIA22.CausesValidation = false;
		btnChooseMIA22.Cursor = Cursors.Default;
		btnChooseMIA22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMIA22.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMIA22.Location = new System.Drawing.Point(164, 230);
		btnChooseMIA22.Name = "btnChooseMIA22";
		btnChooseMIA22.RightToLeft = RightToLeft.No;
		btnChooseMIA22.Size = new System.Drawing.Size(29, 22);
		btnChooseMIA22.TabIndex = 22;
		btnChooseMIA22.Text = "...";
		btnChooseMIA22.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMIA22.UseVisualStyleBackColor = false;
		btnChooseMIA22.Click += new System.EventHandler(BtnChooseMIA22_Click);
		//
		//txtMIA22Desc
		//
		txtMIA22Desc.AcceptsReturn = true;
		txtMIA22Desc.BackColor = System.Drawing.SystemColors.Window;
		txtMIA22Desc.Cursor = Cursors.IBeam;
		txtMIA22Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMIA22Desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA22Desc.Location = new System.Drawing.Point(194, 231);
		txtMIA22Desc.MaxLength = 0;
		txtMIA22Desc.Name = "txtMIA22Desc";
		txtMIA22Desc.ReadOnly = true;
		txtMIA22Desc.RightToLeft = RightToLeft.No;
		txtMIA22Desc.Size = new System.Drawing.Size(604, 22);
		txtMIA22Desc.TabIndex = 23;
		//
		//txtMIA05Desc
		//
		txtMIA05Desc.AcceptsReturn = true;
		txtMIA05Desc.BackColor = System.Drawing.SystemColors.Window;
		txtMIA05Desc.Cursor = Cursors.IBeam;
		txtMIA05Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMIA05Desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA05Desc.Location = new System.Drawing.Point(194, 162);
		txtMIA05Desc.MaxLength = 0;
		txtMIA05Desc.Name = "txtMIA05Desc";
		txtMIA05Desc.ReadOnly = true;
		txtMIA05Desc.RightToLeft = RightToLeft.No;
		txtMIA05Desc.Size = new System.Drawing.Size(604, 22);
		txtMIA05Desc.TabIndex = 11;
		//
		//txtMIA22
		//
		txtMIA22.AcceptsReturn = true;
		txtMIA22.BackColor = Color.White;
		txtMIA22.CharacterCasing = CharacterCasing.Upper;
		txtMIA22.Cursor = Cursors.IBeam;
		txtMIA22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA22.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA22.Location = new System.Drawing.Point(117, 231);
		txtMIA22.MaxLength = 50;
		txtMIA22.Name = "txtMIA22";
		txtMIA22.RightToLeft = RightToLeft.No;
		txtMIA22.Size = new System.Drawing.Size(47, 22);
		txtMIA22.TabIndex = 21;
		txtMIA22.Tag = "txtMIA22";
		//
		//lblMIA05
		//
		lblMIA05.AutoSize = true;
		lblMIA05.BackColor = System.Drawing.SystemColors.Control;
		lblMIA05.Cursor = Cursors.Default;
		lblMIA05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA05.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA05.Location = new System.Drawing.Point(6, 165);
		lblMIA05.Name = "lblMIA05";
		lblMIA05.RightToLeft = RightToLeft.No;
		lblMIA05.Size = new System.Drawing.Size(105, 16);
		lblMIA05.TabIndex = 8;
		lblMIA05.Text = "Remark Code 1:";
		lblMIA05.TextAlign = ContentAlignment.TopRight;
		//
		//lblMIA22
		//
		lblMIA22.AutoSize = true;
		lblMIA22.BackColor = System.Drawing.SystemColors.Control;
		lblMIA22.Cursor = Cursors.Default;
		lblMIA22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA22.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA22.Location = new System.Drawing.Point(6, 234);
		lblMIA22.Name = "lblMIA22";
		lblMIA22.RightToLeft = RightToLeft.No;
		lblMIA22.Size = new System.Drawing.Size(105, 16);
		lblMIA22.TabIndex = 20;
		lblMIA22.Text = "Remark Code 4:";
		lblMIA22.TextAlign = ContentAlignment.TopRight;
		//
		//txtMIA05
		//
		txtMIA05.AcceptsReturn = true;
		txtMIA05.BackColor = Color.White;
		txtMIA05.CharacterCasing = CharacterCasing.Upper;
		txtMIA05.Cursor = Cursors.IBeam;
		txtMIA05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA05.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA05.Location = new System.Drawing.Point(117, 162);
		txtMIA05.MaxLength = 50;
		txtMIA05.Name = "txtMIA05";
		txtMIA05.RightToLeft = RightToLeft.No;
		txtMIA05.Size = new System.Drawing.Size(47, 22);
		txtMIA05.TabIndex = 9;
		txtMIA05.Tag = "txtMIA05";
		//
		//btnChooseMIA21
		//
		btnChooseMIA21.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMIA21.CausesValidation = false;
		btnChooseMIA21.Cursor = Cursors.Default;
		btnChooseMIA21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMIA21.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMIA21.Location = new System.Drawing.Point(164, 207);
		btnChooseMIA21.Name = "btnChooseMIA21";
		btnChooseMIA21.RightToLeft = RightToLeft.No;
		btnChooseMIA21.Size = new System.Drawing.Size(29, 22);
		btnChooseMIA21.TabIndex = 18;
		btnChooseMIA21.Text = "...";
		btnChooseMIA21.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMIA21.UseVisualStyleBackColor = false;
		btnChooseMIA21.Click += new System.EventHandler(BtnChooseMIA21_Click);
		//
		//btnChooseMIA05
		//
		btnChooseMIA05.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMIA05.CausesValidation = false;
		btnChooseMIA05.Cursor = Cursors.Default;
		btnChooseMIA05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMIA05.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMIA05.Location = new System.Drawing.Point(164, 161);
		btnChooseMIA05.Name = "btnChooseMIA05";
		btnChooseMIA05.RightToLeft = RightToLeft.No;
		btnChooseMIA05.Size = new System.Drawing.Size(29, 22);
		btnChooseMIA05.TabIndex = 10;
		btnChooseMIA05.Text = "...";
		btnChooseMIA05.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMIA05.UseVisualStyleBackColor = false;
		btnChooseMIA05.Click += new System.EventHandler(BtnChooseMIA05_Click);
		//
		//txtMIA21Desc
		//
		txtMIA21Desc.AcceptsReturn = true;
		txtMIA21Desc.BackColor = System.Drawing.SystemColors.Window;
		txtMIA21Desc.Cursor = Cursors.IBeam;
		txtMIA21Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMIA21Desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA21Desc.Location = new System.Drawing.Point(194, 208);
		txtMIA21Desc.MaxLength = 0;
		txtMIA21Desc.Name = "txtMIA21Desc";
		txtMIA21Desc.ReadOnly = true;
		txtMIA21Desc.RightToLeft = RightToLeft.No;
		txtMIA21Desc.Size = new System.Drawing.Size(604, 22);
		txtMIA21Desc.TabIndex = 19;
		//
		//lblMIA20
		//
		lblMIA20.AutoSize = true;
		lblMIA20.BackColor = System.Drawing.SystemColors.Control;
		lblMIA20.Cursor = Cursors.Default;
		lblMIA20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA20.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA20.Location = new System.Drawing.Point(6, 188);
		lblMIA20.Name = "lblMIA20";
		lblMIA20.RightToLeft = RightToLeft.No;
		lblMIA20.Size = new System.Drawing.Size(105, 16);
		lblMIA20.TabIndex = 12;
		lblMIA20.Text = "Remark Code 2:";
		lblMIA20.TextAlign = ContentAlignment.TopRight;
		//
		//txtMIA21
		//
		txtMIA21.AcceptsReturn = true;
		txtMIA21.BackColor = Color.White;
		txtMIA21.CharacterCasing = CharacterCasing.Upper;
		txtMIA21.Cursor = Cursors.IBeam;
		txtMIA21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA21.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA21.Location = new System.Drawing.Point(117, 208);
		txtMIA21.MaxLength = 50;
		txtMIA21.Name = "txtMIA21";
		txtMIA21.RightToLeft = RightToLeft.No;
		txtMIA21.Size = new System.Drawing.Size(47, 22);
		txtMIA21.TabIndex = 17;
		txtMIA21.Tag = "txtMIA21";
		//
		//txtMIA20
		//
		txtMIA20.AcceptsReturn = true;
		txtMIA20.BackColor = Color.White;
		txtMIA20.CharacterCasing = CharacterCasing.Upper;
		txtMIA20.Cursor = Cursors.IBeam;
		txtMIA20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMIA20.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA20.Location = new System.Drawing.Point(117, 185);
		txtMIA20.MaxLength = 50;
		txtMIA20.Name = "txtMIA20";
		txtMIA20.RightToLeft = RightToLeft.No;
		txtMIA20.Size = new System.Drawing.Size(47, 22);
		txtMIA20.TabIndex = 13;
		txtMIA20.Tag = "txtMIA20";
		//
		//lblMIA21
		//
		lblMIA21.AutoSize = true;
		lblMIA21.BackColor = System.Drawing.SystemColors.Control;
		lblMIA21.Cursor = Cursors.Default;
		lblMIA21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMIA21.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMIA21.Location = new System.Drawing.Point(6, 211);
		lblMIA21.Name = "lblMIA21";
		lblMIA21.RightToLeft = RightToLeft.No;
		lblMIA21.Size = new System.Drawing.Size(105, 16);
		lblMIA21.TabIndex = 16;
		lblMIA21.Text = "Remark Code 3:";
		lblMIA21.TextAlign = ContentAlignment.TopRight;
		//
		//txtMIA20Desc
		//
		txtMIA20Desc.AcceptsReturn = true;
		txtMIA20Desc.BackColor = System.Drawing.SystemColors.Window;
		txtMIA20Desc.Cursor = Cursors.IBeam;
		txtMIA20Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		txtMIA20Desc.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMIA20Desc.Location = new System.Drawing.Point(194, 185);
		txtMIA20Desc.MaxLength = 0;
		txtMIA20Desc.Name = "txtMIA20Desc";
		txtMIA20Desc.ReadOnly = true;
		txtMIA20Desc.RightToLeft = RightToLeft.No;
		txtMIA20Desc.Size = new System.Drawing.Size(604, 22);
		txtMIA20Desc.TabIndex = 15;
		//
		//btnChooseMIA20
		//
		btnChooseMIA20.BackColor = System.Drawing.SystemColors.Control;
		btnChooseMIA20.CausesValidation = false;
		btnChooseMIA20.Cursor = Cursors.Default;
		btnChooseMIA20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnChooseMIA20.ForeColor = System.Drawing.SystemColors.ControlText;
		btnChooseMIA20.Location = new System.Drawing.Point(164, 184);
		btnChooseMIA20.Name = "btnChooseMIA20";
		btnChooseMIA20.RightToLeft = RightToLeft.No;
		btnChooseMIA20.Size = new System.Drawing.Size(29, 22);
		btnChooseMIA20.TabIndex = 14;
		btnChooseMIA20.Text = "...";
		btnChooseMIA20.TextImageRelation = TextImageRelation.ImageAboveText;
		btnChooseMIA20.UseVisualStyleBackColor = false;
		btnChooseMIA20.Click += new System.EventHandler(BtnChooseMIA20_Click);
		//
		//starMIA01
		//
		starMIA01.AutoSize = true;
		starMIA01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starMIA01.ForeColor = Color.Red;
		starMIA01.Location = new System.Drawing.Point(253, 13);
		starMIA01.Name = "starMIA01";
		starMIA01.Size = new System.Drawing.Size(14, 16);
		starMIA01.TabIndex = 2;
		starMIA01.Text = "*";
		//
		//groupBox1
		//
		groupBox1.Controls.Add(btnMiaAmtSave);
		groupBox1.Controls.Add(lstMiaAmt);
		groupBox1.Controls.Add(btnMiaAmtDelete);
		groupBox1.Controls.Add(label2);
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(txtMiaAmt);
		groupBox1.Controls.Add(cmbMiaAmtType);
		groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		groupBox1.Location = new System.Drawing.Point(11, 38);
		groupBox1.Name = "groupBox1";
		groupBox1.Size = new System.Drawing.Size(787, 120);
		groupBox1.TabIndex = 7;
		groupBox1.TabStop = false;
		groupBox1.Text = "MIA Amounts";
		//
		//btnMiaAmtSave
		//
		btnMiaAmtSave.BackColor = System.Drawing.SystemColors.Control;
		btnMiaAmtSave.Cursor = Cursors.Default;
		btnMiaAmtSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnMiaAmtSave.ForeColor = System.Drawing.SystemColors.ControlText;
		btnMiaAmtSave.Location = new System.Drawing.Point(645, 75);
		btnMiaAmtSave.Name = "btnMiaAmtSave";
		btnMiaAmtSave.RightToLeft = RightToLeft.No;
		btnMiaAmtSave.Size = new System.Drawing.Size(65, 26);
		btnMiaAmtSave.TabIndex = 5;
		btnMiaAmtSave.Text = "Add";
		btnMiaAmtSave.TextImageRelation = TextImageRelation.ImageAboveText;
		btnMiaAmtSave.UseVisualStyleBackColor = false;
		btnMiaAmtSave.Click += new System.EventHandler(BtnMiaAmtSave_Click);
		//
		//lstMiaAmt
		//
		lstMiaAmt.BackColor = System.Drawing.SystemColors.Window;
		lstMiaAmt.Columns.AddRange(new ColumnHeader[] {
colType, 
colAmt});
		lstMiaAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		lstMiaAmt.ForeColor = System.Drawing.SystemColors.WindowText;
		lstMiaAmt.FullRowSelect = true;
		lstMiaAmt.GridLines = true;
		lstMiaAmt.HideSelection = false;
		lstMiaAmt.Location = new System.Drawing.Point(7, 16);
		lstMiaAmt.Name = "lstMiaAmt";
		lstMiaAmt.Size = new System.Drawing.Size(398, 98);
		lstMiaAmt.TabIndex = 0;
		lstMiaAmt.UseCompatibleStateImageBehavior = false;
		lstMiaAmt.View = View.Details;
		lstMiaAmt.DoubleClick += new System.EventHandler(LstMiaAmt_DoubleClick);
		//
		//colType
		//
		colType.Text = "Type";
		colType.Width = 299;
		//
		//colAmt
		//
		colAmt.Text = "Amount";
		colAmt.Width = 79;
		//
		//btnMiaAmtDelete
		//
		btnMiaAmtDelete.BackColor = System.Drawing.SystemColors.Control;
		btnMiaAmtDelete.Cursor = Cursors.Default;
		btnMiaAmtDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnMiaAmtDelete.ForeColor = System.Drawing.SystemColors.ControlText;
		btnMiaAmtDelete.Location = new System.Drawing.Point(716, 75);
		btnMiaAmtDelete.Name = "btnMiaAmtDelete";
		btnMiaAmtDelete.RightToLeft = RightToLeft.No;
		btnMiaAmtDelete.Size = new System.Drawing.Size(65, 26);
		btnMiaAmtDelete.TabIndex = 6;
		btnMiaAmtDelete.Text = "Delete";
		btnMiaAmtDelete.TextImageRelation = TextImageRelation.ImageAboveText;
		btnMiaAmtDelete.UseVisualStyleBackColor = false;
		btnMiaAmtDelete.Click += new System.EventHandler(BtnMiaAmtDelete_Click);
		//
		//label2
		//
		label2.AutoSize = true;
		label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		label2.Location = new System.Drawing.Point(408, 61);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(56, 16);
		label2.TabIndex = 3;
		label2.Text = "Amount:";
		//
		//label1
		//
		label1.AutoSize = true;
		label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		label1.Location = new System.Drawing.Point(410, 16);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(43, 16);
		label1.TabIndex = 1;
		label1.Text = "Type:";
		//
		//txtMiaAmt
		//
		txtMiaAmt.Location = new System.Drawing.Point(411, 79);
		txtMiaAmt.MaxLength = 18;
		txtMiaAmt.Name = "txtMiaAmt";
		txtMiaAmt.Size = new System.Drawing.Size(100, 22);
		txtMiaAmt.TabIndex = 4;
		txtMiaAmt.TextAlign = HorizontalAlignment.Right;
		txtMiaAmt.KeyPress += new KeyPressEventHandler(TxtMiaAmt_KeyPress);
		//
		//cmbMiaAmtType
		//
		cmbMiaAmtType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbMiaAmtType.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbMiaAmtType.FormattingEnabled = true;
		cmbMiaAmtType.Location = new System.Drawing.Point(411, 34);
		cmbMiaAmtType.Name = "cmbMiaAmtType";
		cmbMiaAmtType.Size = new System.Drawing.Size(370, 24);
		cmbMiaAmtType.TabIndex = 2;
		//
		//grpOtherPayer
		//
		grpOtherPayer.BackColor = System.Drawing.SystemColors.Control;
		grpOtherPayer.Controls.Add(panelAddress);
		grpOtherPayer.Controls.Add(dtpPaidDate);
		grpOtherPayer.Controls.Add(txtPayerID);
		grpOtherPayer.Controls.Add(cmbPayerIDQual);
		grpOtherPayer.Controls.Add(txtPayerLastName);
		grpOtherPayer.Controls.Add(lblPayerID);
		grpOtherPayer.Controls.Add(lblPayerIDQual);
		grpOtherPayer.Controls.Add(lblPayerLastName);
		grpOtherPayer.Controls.Add(starPayerLastName);
		grpOtherPayer.Controls.Add(starPayerID);
		grpOtherPayer.Controls.Add(lblPaidDate);
		grpOtherPayer.Controls.Add(panelPER);

		grpOtherPayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		grpOtherPayer.ForeColor = System.Drawing.SystemColors.ControlText;
		grpOtherPayer.Location = new System.Drawing.Point(8, 10);
		grpOtherPayer.Name = "grpOtherPayer";
		grpOtherPayer.RightToLeft = RightToLeft.No;
		grpOtherPayer.Size = new System.Drawing.Size(449, 273);
		grpOtherPayer.TabIndex = 0;
		grpOtherPayer.TabStop = false;
		grpOtherPayer.Text = "Other Payer";
		//
		//panelAddress
		//
		panelAddress.Controls.Add(starPayerState);
		panelAddress.Controls.Add(starPayerZip);
		panelAddress.Controls.Add(txtPayerCity);
		panelAddress.Controls.Add(txtPayerAddr1);
		panelAddress.Controls.Add(txtPayerAddr2);
		panelAddress.Controls.Add(cmbPayerState);
		panelAddress.Controls.Add(txtPayerZip);
		panelAddress.Controls.Add(lblPayerZip);
		panelAddress.Controls.Add(lblPayerCity);
		panelAddress.Controls.Add(lblPayerAddr1);
		panelAddress.Controls.Add(lblPayerAddr2);
		panelAddress.Controls.Add(lblPayerState);
		panelAddress.Controls.Add(starPayerCity);
		panelAddress.Location = new System.Drawing.Point(18, 108);
		panelAddress.Name = "panelAddress";
		panelAddress.Size = new System.Drawing.Size(424, 118);
		panelAddress.TabIndex = 0;
		//
		//starPayerState
		//
		starPayerState.BackColor = System.Drawing.SystemColors.Control;
		starPayerState.Cursor = Cursors.Default;
		starPayerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starPayerState.ForeColor = Color.Red;
		starPayerState.Location = new System.Drawing.Point(416, 57);
		starPayerState.Name = "starPayerState";
		starPayerState.RightToLeft = RightToLeft.No;
		starPayerState.Size = new System.Drawing.Size(10, 23);
		starPayerState.TabIndex = 46;
		starPayerState.Text = "*";
		starPayerState.TextAlign = ContentAlignment.TopCenter;
		//
		//starPayerZip
		//
		starPayerZip.BackColor = System.Drawing.SystemColors.Control;
		starPayerZip.Cursor = Cursors.Default;
		starPayerZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starPayerZip.ForeColor = Color.Red;
		starPayerZip.Location = new System.Drawing.Point(218, 59);
		starPayerZip.Name = "starPayerZip";
		starPayerZip.RightToLeft = RightToLeft.No;
		starPayerZip.Size = new System.Drawing.Size(10, 23);
		starPayerZip.TabIndex = 45;
		starPayerZip.Text = "*";
		starPayerZip.TextAlign = ContentAlignment.TopCenter;
		//
		//txtPayerCity
		//
		txtPayerCity.AcceptsReturn = true;
		txtPayerCity.BackColor = System.Drawing.SystemColors.Window;
		txtPayerCity.CharacterCasing = CharacterCasing.Upper;
		txtPayerCity.Cursor = Cursors.IBeam;
		txtPayerCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtPayerCity.ForeColor = System.Drawing.SystemColors.WindowText;
		txtPayerCity.Location = new System.Drawing.Point(85, 87);
		txtPayerCity.MaxLength = 30;
		txtPayerCity.Name = "txtPayerCity";
		txtPayerCity.RightToLeft = RightToLeft.No;
		txtPayerCity.Size = new System.Drawing.Size(329, 22);
		txtPayerCity.TabIndex = 4;
		txtPayerCity.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		//
		//txtPayerAddr1
		//
		txtPayerAddr1.AcceptsReturn = true;
		txtPayerAddr1.BackColor = System.Drawing.SystemColors.Window;
		txtPayerAddr1.CharacterCasing = CharacterCasing.Upper;
		txtPayerAddr1.Cursor = Cursors.IBeam;
		txtPayerAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtPayerAddr1.ForeColor = System.Drawing.SystemColors.WindowText;
		txtPayerAddr1.Location = new System.Drawing.Point(85, 3);
		txtPayerAddr1.MaxLength = 55;
		txtPayerAddr1.Name = "txtPayerAddr1";
		txtPayerAddr1.RightToLeft = RightToLeft.No;
		txtPayerAddr1.Size = new System.Drawing.Size(329, 22);
		txtPayerAddr1.TabIndex = 0;
		txtPayerAddr1.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		//
		//txtPayerAddr2
		//
		txtPayerAddr2.AcceptsReturn = true;
		txtPayerAddr2.BackColor = System.Drawing.SystemColors.Window;
		txtPayerAddr2.CharacterCasing = CharacterCasing.Upper;
		txtPayerAddr2.Cursor = Cursors.IBeam;
		txtPayerAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtPayerAddr2.ForeColor = System.Drawing.SystemColors.WindowText;
		txtPayerAddr2.Location = new System.Drawing.Point(85, 31);
		txtPayerAddr2.MaxLength = 55;
		txtPayerAddr2.Name = "txtPayerAddr2";
		txtPayerAddr2.RightToLeft = RightToLeft.No;
		txtPayerAddr2.Size = new System.Drawing.Size(329, 22);
		txtPayerAddr2.TabIndex = 1;
		txtPayerAddr2.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		//
		//cmbPayerState
		//
		cmbPayerState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbPayerState.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbPayerState.BackColor = Color.White;
		cmbPayerState.Cursor = Cursors.Default;
		cmbPayerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbPayerState.ForeColor = Color.Black;
		cmbPayerState.Items.AddRange(new object[] {
"AL", 
"AK", 
"AR", 
"AS", 
"AZ", 
"CA", 
"CO", 
"CT", 
"DC", 
"DE", 
"FL", 
"FM", 
"GA", 
"GU", 
"HI", 
"IA", 
"ID", 
"IL", 
"IN", 
"KS", 
"KY", 
"LA", 
"MA", 
"MD", 
"ME", 
"MI", 
"MN", 
"MO", 
"MP", 
"MS", 
"MT", 
"ND", 
"NC", 
"NE", 
"NH", 
"NJ", 
"NM", 
"NV", 
"NY", 
"OH", 
"OK", 
"OR", 
"PA", 
"PR", 
"PW", 
"RI", 
"SC", 
"SD", 
"TN", 
"TX", 
"UT", 
"VA", 
"VI", 
"VT", 
"WA", 
"WI", 
"WV", 
"WY"});
		cmbPayerState.Location = new System.Drawing.Point(334, 58);
		cmbPayerState.Name = "cmbPayerState";
		cmbPayerState.RightToLeft = RightToLeft.No;
		cmbPayerState.Size = new System.Drawing.Size(81, 24);
		cmbPayerState.TabIndex = 3;
		cmbPayerState.Tag = "Other Payer State";
		cmbPayerState.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		//
		//txtPayerZip
		//
		txtPayerZip.AcceptsReturn = true;
		txtPayerZip.BackColor = System.Drawing.SystemColors.Window;
		txtPayerZip.CharacterCasing = CharacterCasing.Upper;
		txtPayerZip.Cursor = Cursors.IBeam;
		txtPayerZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtPayerZip.ForeColor = System.Drawing.SystemColors.WindowText;
		txtPayerZip.Location = new System.Drawing.Point(85, 59);
		txtPayerZip.MaxLength = 0;
		txtPayerZip.Name = "txtPayerZip";
		txtPayerZip.RightToLeft = RightToLeft.No;
		txtPayerZip.Size = new System.Drawing.Size(129, 22);
		txtPayerZip.TabIndex = 2;
		txtPayerZip.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		txtPayerZip.KeyPress += new KeyPressEventHandler(TxtPayerZip_KeyPress);
		txtPayerZip.Validating += new System.ComponentModel.CancelEventHandler(TxtPayerZip_Validating);
		//
		//lblPayerZip
		//
		lblPayerZip.AutoSize = true;
		lblPayerZip.BackColor = System.Drawing.SystemColors.Control;
		lblPayerZip.Cursor = Cursors.Default;
		lblPayerZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerZip.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerZip.Location = new System.Drawing.Point(49, 59);
		lblPayerZip.Name = "lblPayerZip";
		lblPayerZip.RightToLeft = RightToLeft.No;
		lblPayerZip.Size = new System.Drawing.Size(30, 16);
		lblPayerZip.TabIndex = 42;
		lblPayerZip.Text = "Zip:";
		lblPayerZip.TextAlign = ContentAlignment.TopRight;
		//
		//lblPayerCity
		//
		lblPayerCity.AutoSize = true;
		lblPayerCity.BackColor = System.Drawing.SystemColors.Control;
		lblPayerCity.Cursor = Cursors.Default;
		lblPayerCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerCity.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerCity.Location = new System.Drawing.Point(46, 90);
		lblPayerCity.Name = "lblPayerCity";
		lblPayerCity.RightToLeft = RightToLeft.No;
		lblPayerCity.Size = new System.Drawing.Size(33, 16);
		lblPayerCity.TabIndex = 38;
		lblPayerCity.Text = "City:";
		lblPayerCity.TextAlign = ContentAlignment.TopRight;
		//
		//lblPayerAddr1
		//
		lblPayerAddr1.AutoSize = true;
		lblPayerAddr1.BackColor = System.Drawing.SystemColors.Control;
		lblPayerAddr1.Cursor = Cursors.Default;
		lblPayerAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerAddr1.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerAddr1.Location = new System.Drawing.Point(17, 6);
		lblPayerAddr1.Name = "lblPayerAddr1";
		lblPayerAddr1.RightToLeft = RightToLeft.No;
		lblPayerAddr1.Size = new System.Drawing.Size(62, 16);
		lblPayerAddr1.TabIndex = 34;
		lblPayerAddr1.Text = "Address:";
		lblPayerAddr1.TextAlign = ContentAlignment.TopRight;
		//
		//lblPayerAddr2
		//
		lblPayerAddr2.AutoSize = true;
		lblPayerAddr2.BackColor = System.Drawing.SystemColors.Control;
		lblPayerAddr2.Cursor = Cursors.Default;
		lblPayerAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerAddr2.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerAddr2.Location = new System.Drawing.Point(7, 34);
		lblPayerAddr2.Name = "lblPayerAddr2";
		lblPayerAddr2.RightToLeft = RightToLeft.No;
		lblPayerAddr2.Size = new System.Drawing.Size(72, 16);
		lblPayerAddr2.TabIndex = 36;
		lblPayerAddr2.Text = "Address 2:";
		lblPayerAddr2.TextAlign = ContentAlignment.TopRight;
		//
		//lblPayerState
		//
		lblPayerState.AutoSize = true;
		lblPayerState.BackColor = System.Drawing.SystemColors.Control;
		lblPayerState.Cursor = Cursors.Default;
		lblPayerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerState.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerState.Location = new System.Drawing.Point(290, 61);
		lblPayerState.Name = "lblPayerState";
		lblPayerState.RightToLeft = RightToLeft.No;
		lblPayerState.Size = new System.Drawing.Size(42, 16);
		lblPayerState.TabIndex = 40;
		lblPayerState.Text = "State:";
		lblPayerState.TextAlign = ContentAlignment.TopRight;
		//
		//starPayerCity
		//
		starPayerCity.BackColor = System.Drawing.SystemColors.Control;
		starPayerCity.Cursor = Cursors.Default;
		starPayerCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starPayerCity.ForeColor = Color.Red;
		starPayerCity.Location = new System.Drawing.Point(415, 84);
		starPayerCity.Name = "starPayerCity";
		starPayerCity.RightToLeft = RightToLeft.No;
		starPayerCity.Size = new System.Drawing.Size(10, 23);
		starPayerCity.TabIndex = 44;
		starPayerCity.Text = "*";
		starPayerCity.TextAlign = ContentAlignment.TopCenter;
		//
		//dtpPaidDate
		//
		dtpPaidDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);

		dtpPaidDate.Location = new System.Drawing.Point(302, 236);
		dtpPaidDate.Margin = new Padding(4);
		dtpPaidDate.Name = "dtpPaidDate";
		dtpPaidDate.Size = new System.Drawing.Size(130, 22);
		dtpPaidDate.TabIndex = 23;
		//
		//txtPayerID
		//
		txtPayerID.AcceptsReturn = true;
		txtPayerID.BackColor = Color.LightCyan;
		txtPayerID.CharacterCasing = CharacterCasing.Upper;
		txtPayerID.Cursor = Cursors.IBeam;
		txtPayerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtPayerID.ForeColor = System.Drawing.SystemColors.WindowText;
		txtPayerID.Location = new System.Drawing.Point(104, 82);
		txtPayerID.MaxLength = 0;
		txtPayerID.Name = "txtPayerID";
		txtPayerID.RightToLeft = RightToLeft.No;
		txtPayerID.Size = new System.Drawing.Size(177, 22);
		txtPayerID.TabIndex = 8;
		txtPayerID.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		txtPayerID.KeyDown += new KeyEventHandler(TxtPayerID_KeyDown);
		txtPayerID.MouseDoubleClick += new MouseEventHandler(TxtPayerID_MouseDoubleClick);
		txtPayerID.Validated += new System.EventHandler(TxtPayerID_Validated);
		//
		//cmbPayerIDQual
		//
		cmbPayerIDQual.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbPayerIDQual.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbPayerIDQual.BackColor = Color.LightCyan;
		cmbPayerIDQual.Cursor = Cursors.Default;
		cmbPayerIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbPayerIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbPayerIDQual.Items.AddRange(new object[] {
"PI - Payor ID", 
"XV - Health Care Financing Administration Plan ID"});
		cmbPayerIDQual.Location = new System.Drawing.Point(104, 52);
		cmbPayerIDQual.Name = "cmbPayerIDQual";
		cmbPayerIDQual.RightToLeft = RightToLeft.No;
		cmbPayerIDQual.Size = new System.Drawing.Size(328, 24);
		cmbPayerIDQual.TabIndex = 6;
		cmbPayerIDQual.Tag = "ID Qualifier";
		cmbPayerIDQual.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		//
		//txtPayerLastName
		//
		txtPayerLastName.AcceptsReturn = true;
		txtPayerLastName.BackColor = Color.LightCyan;
		txtPayerLastName.CharacterCasing = CharacterCasing.Upper;
		txtPayerLastName.Cursor = Cursors.IBeam;
		txtPayerLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtPayerLastName.ForeColor = System.Drawing.SystemColors.WindowText;
		txtPayerLastName.Location = new System.Drawing.Point(104, 24);
		txtPayerLastName.MaxLength = 0;
		txtPayerLastName.Name = "txtPayerLastName";
		txtPayerLastName.RightToLeft = RightToLeft.No;
		txtPayerLastName.Size = new System.Drawing.Size(328, 22);
		txtPayerLastName.TabIndex = 1;
		txtPayerLastName.TextChanged += new System.EventHandler(TxtPayer_TextChanged);
		txtPayerLastName.KeyDown += new KeyEventHandler(TxtPayerLastName_KeyDown);
		txtPayerLastName.MouseDoubleClick += new MouseEventHandler(TxtPayerLastName_MouseDoubleClick);
		txtPayerLastName.Validated += new System.EventHandler(TxtPayerLastName_Validated);
		//
		//lblPayerID
		//
		lblPayerID.AutoSize = true;
		lblPayerID.BackColor = System.Drawing.SystemColors.Control;
		lblPayerID.Cursor = Cursors.Default;
		lblPayerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerID.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerID.Location = new System.Drawing.Point(41, 85);
		lblPayerID.Name = "lblPayerID";
		lblPayerID.RightToLeft = RightToLeft.No;
		lblPayerID.Size = new System.Drawing.Size(63, 16);
		lblPayerID.TabIndex = 7;
		lblPayerID.Text = "Payer ID:";
		lblPayerID.TextAlign = ContentAlignment.TopRight;
		//
		//lblPayerIDQual
		//
		lblPayerIDQual.AutoSize = true;
		lblPayerIDQual.BackColor = System.Drawing.SystemColors.Control;
		lblPayerIDQual.Cursor = Cursors.Default;
		lblPayerIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerIDQual.Location = new System.Drawing.Point(27, 55);
		lblPayerIDQual.Name = "lblPayerIDQual";
		lblPayerIDQual.RightToLeft = RightToLeft.No;
		lblPayerIDQual.Size = new System.Drawing.Size(76, 16);
		lblPayerIDQual.TabIndex = 5;
		lblPayerIDQual.Text = "ID Qualifier:";
		lblPayerIDQual.TextAlign = ContentAlignment.TopRight;
		//
		//lblPayerLastName
		//
		lblPayerLastName.AutoSize = true;
		lblPayerLastName.BackColor = System.Drawing.SystemColors.Control;
		lblPayerLastName.Cursor = Cursors.Default;
		lblPayerLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPayerLastName.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPayerLastName.Location = new System.Drawing.Point(56, 24);
		lblPayerLastName.Name = "lblPayerLastName";
		lblPayerLastName.RightToLeft = RightToLeft.No;
		lblPayerLastName.Size = new System.Drawing.Size(48, 16);
		lblPayerLastName.TabIndex = 0;
		lblPayerLastName.Text = "Name:";
		lblPayerLastName.TextAlign = ContentAlignment.TopRight;
		//
		//starPayerLastName
		//
		starPayerLastName.BackColor = System.Drawing.SystemColors.Control;
		starPayerLastName.Cursor = Cursors.Default;
		starPayerLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starPayerLastName.ForeColor = Color.Red;
		starPayerLastName.Location = new System.Drawing.Point(433, 24);
		starPayerLastName.Name = "starPayerLastName";
		starPayerLastName.RightToLeft = RightToLeft.No;
		starPayerLastName.Size = new System.Drawing.Size(9, 17);
		starPayerLastName.TabIndex = 2;
		starPayerLastName.Text = "*";
		starPayerLastName.TextAlign = ContentAlignment.TopCenter;
		//
		//starPayerID
		//
		starPayerID.BackColor = System.Drawing.SystemColors.Control;
		starPayerID.Cursor = Cursors.Default;
		starPayerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starPayerID.ForeColor = Color.Red;
		starPayerID.Location = new System.Drawing.Point(280, 82);
		starPayerID.Name = "starPayerID";
		starPayerID.RightToLeft = RightToLeft.No;
		starPayerID.Size = new System.Drawing.Size(17, 17);
		starPayerID.TabIndex = 9;
		starPayerID.Text = "*";
		starPayerID.TextAlign = ContentAlignment.TopCenter;
		//
		//lblPaidDate
		//
		lblPaidDate.AutoSize = true;
		lblPaidDate.BackColor = System.Drawing.SystemColors.Control;
		lblPaidDate.Cursor = Cursors.Default;
		lblPaidDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPaidDate.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPaidDate.Location = new System.Drawing.Point(231, 239);
		lblPaidDate.Name = "lblPaidDate";
		lblPaidDate.RightToLeft = RightToLeft.No;
		lblPaidDate.Size = new System.Drawing.Size(71, 16);
		lblPaidDate.TabIndex = 22;
		lblPaidDate.Text = "Paid Date:";
		lblPaidDate.TextAlign = ContentAlignment.TopRight;
		//
		//panelPER
		//
		panelPER.Controls.Add(txtFax);
		panelPER.Controls.Add(txtPhone);
		panelPER.Controls.Add(txtEmail);
		panelPER.Controls.Add(lblFax);
		panelPER.Controls.Add(txtExt);
		panelPER.Controls.Add(lblContact);
		panelPER.Controls.Add(lblPhone);
		panelPER.Controls.Add(txtContact);
		panelPER.Controls.Add(lblEmail);
		panelPER.Controls.Add(lblExtension);

		panelPER.Location = new System.Drawing.Point(6, 114);
		panelPER.Name = "panelPER";
		panelPER.Size = new System.Drawing.Size(436, 91);
		panelPER.TabIndex = 24;
		//
		//txtFax
		//
		txtFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
		txtFax.Location = new System.Drawing.Point(317, 33);
		txtFax.Mask = "(999) 000-0000";
		txtFax.Name = "txtFax";
		txtFax.Size = new System.Drawing.Size(116, 22);
		txtFax.TabIndex = 21;
		txtFax.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
		//
		//txtPhone
		//
		txtPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
		txtPhone.Location = new System.Drawing.Point(98, 34);
		txtPhone.Mask = "(999) 000-0000";
		txtPhone.Name = "txtPhone";
		txtPhone.Size = new System.Drawing.Size(110, 22);
		txtPhone.TabIndex = 20;
		txtPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
		//
		//txtEmail
		//
		txtEmail.AcceptsReturn = true;
		txtEmail.BackColor = Color.White;
		txtEmail.CharacterCasing = CharacterCasing.Upper;
		txtEmail.Cursor = Cursors.IBeam;
		txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtEmail.ForeColor = System.Drawing.SystemColors.WindowText;
		txtEmail.Location = new System.Drawing.Point(98, 66);
		txtEmail.MaxLength = 0;
		txtEmail.Name = "txtEmail";
		txtEmail.RightToLeft = RightToLeft.No;
		txtEmail.Size = new System.Drawing.Size(335, 22);
		txtEmail.TabIndex = 19;
		//
		//lblFax
		//
		lblFax.AutoSize = true;
		lblFax.BackColor = System.Drawing.SystemColors.Control;
		lblFax.Cursor = Cursors.Default;
		lblFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblFax.ForeColor = System.Drawing.SystemColors.ControlText;
		lblFax.Location = new System.Drawing.Point(278, 36);
		lblFax.Name = "lblFax";
		lblFax.RightToLeft = RightToLeft.No;
		lblFax.Size = new System.Drawing.Size(33, 16);
		lblFax.TabIndex = 16;
		lblFax.Text = "Fax:";
		lblFax.TextAlign = ContentAlignment.TopRight;
		//
		//txtExt
		//
		txtExt.AcceptsReturn = true;
		txtExt.BackColor = System.Drawing.SystemColors.Window;
		txtExt.CharacterCasing = CharacterCasing.Upper;
		txtExt.Cursor = Cursors.IBeam;
		txtExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtExt.ForeColor = System.Drawing.SystemColors.WindowText;
		txtExt.Location = new System.Drawing.Point(236, 34);
		txtExt.MaxLength = 0;
		txtExt.Name = "txtExt";
		txtExt.RightToLeft = RightToLeft.No;
		txtExt.Size = new System.Drawing.Size(41, 22);
		txtExt.TabIndex = 15;
		//
		//lblContact
		//
		lblContact.AutoSize = true;
		lblContact.BackColor = System.Drawing.SystemColors.Control;
		lblContact.Cursor = Cursors.Default;
		lblContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblContact.ForeColor = System.Drawing.SystemColors.ControlText;
		lblContact.Location = new System.Drawing.Point(0, 5);
		lblContact.Name = "lblContact";
		lblContact.RightToLeft = RightToLeft.No;
		lblContact.Size = new System.Drawing.Size(96, 16);
		lblContact.TabIndex = 10;
		lblContact.Text = "Contact Name:";
		lblContact.TextAlign = ContentAlignment.TopRight;
		//
		//lblPhone
		//
		lblPhone.AutoSize = true;
		lblPhone.BackColor = System.Drawing.SystemColors.Control;
		lblPhone.Cursor = Cursors.Default;
		lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPhone.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPhone.Location = new System.Drawing.Point(47, 37);
		lblPhone.Name = "lblPhone";
		lblPhone.RightToLeft = RightToLeft.No;
		lblPhone.Size = new System.Drawing.Size(50, 16);
		lblPhone.TabIndex = 12;
		lblPhone.Text = "Phone:";
		lblPhone.TextAlign = ContentAlignment.TopRight;
		//
		//txtContact
		//
		txtContact.AcceptsReturn = true;
		txtContact.BackColor = Color.White;
		txtContact.CharacterCasing = CharacterCasing.Upper;
		txtContact.Cursor = Cursors.IBeam;
		txtContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtContact.ForeColor = System.Drawing.SystemColors.WindowText;
		txtContact.Location = new System.Drawing.Point(98, 2);
		txtContact.MaxLength = 0;
		txtContact.Name = "txtContact";
		txtContact.RightToLeft = RightToLeft.No;
		txtContact.Size = new System.Drawing.Size(335, 22);
		txtContact.TabIndex = 11;
		//
		//lblEmail
		//
		lblEmail.AutoSize = true;
		lblEmail.BackColor = System.Drawing.SystemColors.Control;
		lblEmail.Cursor = Cursors.Default;
		lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblEmail.ForeColor = System.Drawing.SystemColors.ControlText;
		lblEmail.Location = new System.Drawing.Point(51, 69);
		lblEmail.Name = "lblEmail";
		lblEmail.RightToLeft = RightToLeft.No;
		lblEmail.Size = new System.Drawing.Size(45, 16);
		lblEmail.TabIndex = 18;
		lblEmail.Text = "Email:";
		lblEmail.TextAlign = ContentAlignment.TopRight;
		//
		//lblExtension
		//
		lblExtension.AutoSize = true;
		lblExtension.BackColor = System.Drawing.SystemColors.Control;
		lblExtension.Cursor = Cursors.Default;
		lblExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		lblExtension.ForeColor = System.Drawing.SystemColors.ControlText;
		lblExtension.Location = new System.Drawing.Point(210, 39);
		lblExtension.Name = "lblExtension";
		lblExtension.RightToLeft = RightToLeft.No;
		lblExtension.Size = new System.Drawing.Size(25, 13);
		lblExtension.TabIndex = 14;
		lblExtension.Text = "Ext.";
		//
		//grpOtherInsurance
		//
		grpOtherInsurance.BackColor = System.Drawing.SystemColors.Control;
		grpOtherInsurance.Controls.Add(cmbAssign);
		grpOtherInsurance.Controls.Add(cmbRelease);
		grpOtherInsurance.Controls.Add(cmbSignature);
		grpOtherInsurance.Controls.Add(starAssign);
		grpOtherInsurance.Controls.Add(lblAssign);
		grpOtherInsurance.Controls.Add(lblRelease);
		grpOtherInsurance.Controls.Add(lblSignature);
		grpOtherInsurance.Controls.Add(starRelease);

		grpOtherInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		grpOtherInsurance.ForeColor = System.Drawing.SystemColors.ControlText;
		grpOtherInsurance.Location = new System.Drawing.Point(463, 10);
		grpOtherInsurance.Name = "grpOtherInsurance";
		grpOtherInsurance.RightToLeft = RightToLeft.No;
		grpOtherInsurance.Size = new System.Drawing.Size(345, 174);
		grpOtherInsurance.TabIndex = 1;
		grpOtherInsurance.TabStop = false;
		grpOtherInsurance.Text = "Other Insurance Coverage Information";
		//
		//cmbAssign
		//
		cmbAssign.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbAssign.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbAssign.BackColor = Color.LightCyan;
		cmbAssign.Cursor = Cursors.Default;
		cmbAssign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbAssign.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbAssign.Items.AddRange(new object[] {
"Y - Yes", 
"N - No", 
"W - Not Applicable"});
		cmbAssign.Location = new System.Drawing.Point(232, 32);
		cmbAssign.Name = "cmbAssign";
		cmbAssign.RightToLeft = RightToLeft.No;
		cmbAssign.Size = new System.Drawing.Size(97, 24);
		cmbAssign.TabIndex = 1;
		cmbAssign.Tag = "Assignment of Benefits";
		//
		//cmbRelease
		//
		cmbRelease.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbRelease.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbRelease.BackColor = Color.LightCyan;
		cmbRelease.Cursor = Cursors.Default;
		cmbRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbRelease.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbRelease.Location = new System.Drawing.Point(16, 80);
		cmbRelease.Name = "cmbRelease";
		cmbRelease.RightToLeft = RightToLeft.No;
		cmbRelease.Size = new System.Drawing.Size(313, 24);
		cmbRelease.TabIndex = 4;
		cmbRelease.Tag = "Release of Patient Information";
		//
		//cmbSignature
		//
		cmbSignature.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbSignature.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbSignature.BackColor = Color.White;
		cmbSignature.Cursor = Cursors.Default;
		cmbSignature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbSignature.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbSignature.Location = new System.Drawing.Point(16, 136);
		cmbSignature.Name = "cmbSignature";
		cmbSignature.RightToLeft = RightToLeft.No;
		cmbSignature.Size = new System.Drawing.Size(313, 24);
		cmbSignature.TabIndex = 7;
		cmbSignature.Tag = "Signature Source";
		//
		//starAssign
		//
		starAssign.BackColor = System.Drawing.SystemColors.Control;
		starAssign.Cursor = Cursors.Default;
		starAssign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starAssign.ForeColor = Color.Red;
		starAssign.Location = new System.Drawing.Point(328, 32);
		starAssign.Name = "starAssign";
		starAssign.RightToLeft = RightToLeft.No;
		starAssign.Size = new System.Drawing.Size(9, 17);
		starAssign.TabIndex = 2;
		starAssign.Text = "*";
		starAssign.TextAlign = ContentAlignment.TopCenter;
		//
		//lblAssign
		//
		lblAssign.AutoSize = true;
		lblAssign.BackColor = System.Drawing.SystemColors.Control;
		lblAssign.Cursor = Cursors.Default;
		lblAssign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAssign.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAssign.Location = new System.Drawing.Point(16, 32);
		lblAssign.Name = "lblAssign";
		lblAssign.RightToLeft = RightToLeft.No;
		lblAssign.Size = new System.Drawing.Size(143, 16);
		lblAssign.TabIndex = 0;
		lblAssign.Text = "Assignment of Benefits";
		//
		//lblRelease
		//
		lblRelease.AutoSize = true;
		lblRelease.BackColor = System.Drawing.SystemColors.Control;
		lblRelease.Cursor = Cursors.Default;
		lblRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblRelease.ForeColor = System.Drawing.SystemColors.ControlText;
		lblRelease.Location = new System.Drawing.Point(16, 64);
		lblRelease.Name = "lblRelease";
		lblRelease.RightToLeft = RightToLeft.No;
		lblRelease.Size = new System.Drawing.Size(186, 16);
		lblRelease.TabIndex = 3;
		lblRelease.Text = "Release of Patient Information";
		lblRelease.TextAlign = ContentAlignment.TopRight;
		//
		//lblSignature
		//
		lblSignature.AutoSize = true;
		lblSignature.BackColor = System.Drawing.SystemColors.Control;
		lblSignature.Cursor = Cursors.Default;
		lblSignature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblSignature.ForeColor = System.Drawing.SystemColors.ControlText;
		lblSignature.Location = new System.Drawing.Point(13, 117);
		lblSignature.Name = "lblSignature";
		lblSignature.RightToLeft = RightToLeft.No;
		lblSignature.Size = new System.Drawing.Size(111, 16);
		lblSignature.TabIndex = 6;
		lblSignature.Text = "Signature Source";
		lblSignature.TextAlign = ContentAlignment.TopRight;
		//
		//starRelease
		//
		starRelease.BackColor = System.Drawing.SystemColors.Control;
		starRelease.Cursor = Cursors.Default;
		starRelease.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starRelease.ForeColor = Color.Red;
		starRelease.Location = new System.Drawing.Point(328, 80);
		starRelease.Name = "starRelease";
		starRelease.RightToLeft = RightToLeft.No;
		starRelease.Size = new System.Drawing.Size(9, 17);
		starRelease.TabIndex = 5;
		starRelease.Text = "*";
		starRelease.TextAlign = ContentAlignment.TopCenter;
		//
		//grpAMT
		//
		grpAMT.BackColor = System.Drawing.SystemColors.Control;
		grpAMT.Controls.Add(txtAmt);
		grpAMT.Controls.Add(cmbAmtQual);
		grpAMT.Controls.Add(btnAmtSave);
		grpAMT.Controls.Add(btnAmtDelete);
		grpAMT.Controls.Add(lstAMT);
		grpAMT.Controls.Add(lblAmt);
		grpAMT.Controls.Add(lblCOBQual);

		grpAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		grpAMT.ForeColor = System.Drawing.SystemColors.ControlText;
		grpAMT.Location = new System.Drawing.Point(8, 202);
		grpAMT.Name = "grpAMT";
		grpAMT.RightToLeft = RightToLeft.No;
		grpAMT.Size = new System.Drawing.Size(777, 113);
		grpAMT.TabIndex = 2;
		grpAMT.TabStop = false;
		grpAMT.Text = "COB Amounts";
		//
		//txtAmt
		//
		txtAmt.AcceptsReturn = true;
		txtAmt.BackColor = System.Drawing.SystemColors.Window;
		txtAmt.CharacterCasing = CharacterCasing.Upper;
		txtAmt.Cursor = Cursors.IBeam;
		txtAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtAmt.ForeColor = System.Drawing.SystemColors.WindowText;
		txtAmt.Location = new System.Drawing.Point(416, 80);
		txtAmt.MaxLength = 0;
		txtAmt.Name = "txtAmt";
		txtAmt.RightToLeft = RightToLeft.No;
		txtAmt.Size = new System.Drawing.Size(105, 22);
		txtAmt.TabIndex = 4;
		txtAmt.TextAlign = HorizontalAlignment.Right;
		txtAmt.KeyPress += new KeyPressEventHandler(TxtAmt_KeyPress);
		txtAmt.Validating += new System.ComponentModel.CancelEventHandler(TxtAmt_Validating);
		//
		//cmbAmtQual
		//
		cmbAmtQual.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbAmtQual.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbAmtQual.BackColor = System.Drawing.SystemColors.Window;
		cmbAmtQual.Cursor = Cursors.Default;
		cmbAmtQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbAmtQual.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbAmtQual.Items.AddRange(new object[] {
"D   - Payor Amount Paid", 
"AAE - Approved Amount", 
"B6  - Allowed - Actual", 
"F2  - Patient Responsibility - Actual", 
"AU  - Coverage Amount", 
"D8  - Discount Amount", 
"DY  - Per Day Limit", 
"F5  - Patient Amount Paid", 
"T   - Tax", 
"T2  - Total Claim Before Taxes"});
		cmbAmtQual.Location = new System.Drawing.Point(416, 32);
		cmbAmtQual.Name = "cmbAmtQual";
		cmbAmtQual.RightToLeft = RightToLeft.No;
		cmbAmtQual.Size = new System.Drawing.Size(355, 24);
		cmbAmtQual.TabIndex = 2;
		//
		//btnAmtSave
		//
		btnAmtSave.BackColor = System.Drawing.SystemColors.Control;
		btnAmtSave.Cursor = Cursors.Default;
		btnAmtSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnAmtSave.ForeColor = System.Drawing.SystemColors.ControlText;
		btnAmtSave.Location = new System.Drawing.Point(624, 74);
		btnAmtSave.Name = "btnAmtSave";
		btnAmtSave.RightToLeft = RightToLeft.No;
		btnAmtSave.Size = new System.Drawing.Size(73, 28);
		btnAmtSave.TabIndex = 5;
		btnAmtSave.Text = "Add";
		btnAmtSave.TextImageRelation = TextImageRelation.ImageAboveText;
		btnAmtSave.UseVisualStyleBackColor = false;
		btnAmtSave.Click += new System.EventHandler(BtnAmtSave_Click);
		//
		//btnAmtDelete
		//
		btnAmtDelete.BackColor = System.Drawing.SystemColors.Control;
		btnAmtDelete.Cursor = Cursors.Default;
		btnAmtDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnAmtDelete.ForeColor = System.Drawing.SystemColors.ControlText;
		btnAmtDelete.Location = new System.Drawing.Point(698, 74);
		btnAmtDelete.Name = "btnAmtDelete";
		btnAmtDelete.RightToLeft = RightToLeft.No;
		btnAmtDelete.Size = new System.Drawing.Size(73, 28);
		btnAmtDelete.TabIndex = 6;
		btnAmtDelete.Text = "Delete";
		btnAmtDelete.TextImageRelation = TextImageRelation.ImageAboveText;
		btnAmtDelete.UseVisualStyleBackColor = false;
		btnAmtDelete.Click += new System.EventHandler(BtnAmtDelete_Click);
		//
		//lstAMT
		//
		lstAMT.BackColor = System.Drawing.SystemColors.Window;
		lstAMT.Columns.AddRange(new ColumnHeader[] {
lstAmt_colType, 
lstAMT_colAmt});
		lstAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		lstAMT.ForeColor = System.Drawing.SystemColors.WindowText;
		lstAMT.FullRowSelect = true;
		lstAMT.GridLines = true;
		lstAMT.Location = new System.Drawing.Point(10, 16);
		lstAMT.Name = "lstAMT";
		lstAMT.Size = new System.Drawing.Size(399, 89);
		lstAMT.TabIndex = 0;
		lstAMT.UseCompatibleStateImageBehavior = false;
		lstAMT.View = View.Details;
		lstAMT.DoubleClick += new System.EventHandler(LstAMT_DoubleClick);
		//
		//lstAmt_colType
		//
		lstAmt_colType.Text = "Amount Type";
		lstAmt_colType.Width = 244;
		//
		//lstAMT_colAmt
		//
		lstAMT_colAmt.Text = "Amount";
		lstAMT_colAmt.TextAlign = HorizontalAlignment.Right;
		lstAMT_colAmt.Width = 136;
		//
		//lblAmt
		//
		lblAmt.AutoSize = true;
		lblAmt.BackColor = System.Drawing.SystemColors.Control;
		lblAmt.Cursor = Cursors.Default;
		lblAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAmt.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAmt.Location = new System.Drawing.Point(417, 64);
		lblAmt.Name = "lblAmt";
		lblAmt.RightToLeft = RightToLeft.No;
		lblAmt.Size = new System.Drawing.Size(53, 16);
		lblAmt.TabIndex = 3;
		lblAmt.Text = "Amount";
		//
		//lblCOBQual
		//
		lblCOBQual.AutoSize = true;
		lblCOBQual.BackColor = System.Drawing.SystemColors.Control;
		lblCOBQual.Cursor = Cursors.Default;
		lblCOBQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblCOBQual.ForeColor = System.Drawing.SystemColors.ControlText;
		lblCOBQual.Location = new System.Drawing.Point(416, 16);
		lblCOBQual.Name = "lblCOBQual";
		lblCOBQual.RightToLeft = RightToLeft.No;
		lblCOBQual.Size = new System.Drawing.Size(94, 16);
		lblCOBQual.TabIndex = 1;
		lblCOBQual.Text = " Qualifier code";
		//
		//btnHelpAddInfo
		//
		btnHelpAddInfo.BackColor = System.Drawing.SystemColors.Control;
		btnHelpAddInfo.Cursor = Cursors.Default;
		btnHelpAddInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnHelpAddInfo.ForeColor = System.Drawing.SystemColors.ControlText;
		btnHelpAddInfo.Location = new System.Drawing.Point(8, 319);
		btnHelpAddInfo.Name = "btnHelpAddInfo";
		btnHelpAddInfo.RightToLeft = RightToLeft.No;
		btnHelpAddInfo.Size = new System.Drawing.Size(65, 26);
		btnHelpAddInfo.TabIndex = 3;
		btnHelpAddInfo.Text = "&Help";
		btnHelpAddInfo.TextImageRelation = TextImageRelation.ImageAboveText;
		btnHelpAddInfo.UseVisualStyleBackColor = false;
		//
		//_LstInsured_ColumnHeader_3
		//
		_LstInsured_ColumnHeader_3.Text = "Insured ID";
		_LstInsured_ColumnHeader_3.Width = 121;
		//
		//_LstInsured_ColumnHeader_2
		//
		_LstInsured_ColumnHeader_2.Text = "Relationship";
		_LstInsured_ColumnHeader_2.Width = 103;
		//
		//_LstInsured_ColumnHeader_1
		//
		_LstInsured_ColumnHeader_1.Text = "Insured Name";
		_LstInsured_ColumnHeader_1.Width = 206;
		//
		//LstInsured
		//
		LstInsured.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
					| AnchorStyles.Left) 
					| AnchorStyles.Right));
		LstInsured.BackColor = Color.FromArgb(255, 215, 175);
		LstInsured.Columns.AddRange(new ColumnHeader[] {
_LstInsured_ColumnHeader_1, 
_LstInsured_ColumnHeader_2, 
_LstInsured_ColumnHeader_3, 
_LstInsured_ColumnHeader_4, 
_LstInsured_ColumnHeader_5});
		LstInsured.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		LstInsured.ForeColor = System.Drawing.SystemColors.WindowText;
		LstInsured.FullRowSelect = true;
		LstInsured.GridLines = true;
		LstInsured.HideSelection = false;
		LstInsured.Location = new System.Drawing.Point(0, 385);
		LstInsured.Name = "LstInsured";
		LstInsured.Size = new System.Drawing.Size(832, 138);
		LstInsured.TabIndex = 1;
		LstInsured.UseCompatibleStateImageBehavior = false;
		LstInsured.View = View.Details;
		LstInsured.SelectedIndexChanged += new System.EventHandler(LstInsured_SelectedIndexChanged);
		LstInsured.Click += new System.EventHandler(LstInsured_Click);
		//
		//_LstInsured_ColumnHeader_4
		//
		_LstInsured_ColumnHeader_4.Text = "Other Payer Name";
		_LstInsured_ColumnHeader_4.Width = 268;
		//
		//_LstInsured_ColumnHeader_5
		//
		_LstInsured_ColumnHeader_5.Text = "Release Code";
		_LstInsured_ColumnHeader_5.Width = 123;
		//
		//tabPageAddInfo
		//
		tabPageAddInfo.Controls.Add(_refPayerCntrl);
		tabPageAddInfo.Controls.Add(_refSubCntrl);
		tabPageAddInfo.Controls.Add(btnHelpAddInfo);
		tabPageAddInfo.Controls.Add(grpAMT);
		tabPageAddInfo.Location = new System.Drawing.Point(4, 31);
		tabPageAddInfo.Name = "tabPageAddInfo";
		tabPageAddInfo.Size = new System.Drawing.Size(824, 348);
		tabPageAddInfo.TabIndex = 2;
		tabPageAddInfo.Text = "Additional Information";
		//
		//_refPayerCntrl
		//
		_refPayerCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		_refPayerCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
		_refPayerCntrl.Location = new System.Drawing.Point(8, 100);
		_refPayerCntrl.MaxRefQuantity = 0;
		_refPayerCntrl.Name = "_refPayerCntrl";
		_refPayerCntrl.Size = new System.Drawing.Size(777, 100);
		_refPayerCntrl.TabIndex = 7;
		//
		//_refSubCntrl
		//
		_refSubCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		_refSubCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
		_refSubCntrl.Location = new System.Drawing.Point(8, 2);
		_refSubCntrl.MaxRefQuantity = 0;
		_refSubCntrl.Name = "_refSubCntrl";
		_refSubCntrl.Size = new System.Drawing.Size(777, 99);
		_refSubCntrl.TabIndex = 6;
		//
		//cmbState
		//
		cmbState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbState.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbState.BackColor = Color.White;
		cmbState.Cursor = Cursors.Default;
		cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbState.ForeColor = Color.Black;
		cmbState.Location = new System.Drawing.Point(287, 235);
		cmbState.Name = "cmbState";
		cmbState.RightToLeft = RightToLeft.No;
		cmbState.Size = new System.Drawing.Size(81, 24);
		cmbState.TabIndex = 11;
		cmbState.Tag = "State";
		cmbState.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//txtZip
		//
		txtZip.AcceptsReturn = true;
		txtZip.BackColor = System.Drawing.SystemColors.Window;
		txtZip.CharacterCasing = CharacterCasing.Upper;
		txtZip.Cursor = Cursors.IBeam;
		txtZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtZip.ForeColor = System.Drawing.SystemColors.WindowText;
		txtZip.Location = new System.Drawing.Point(98, 235);
		txtZip.MaxLength = 0;
		txtZip.Name = "txtZip";
		txtZip.RightToLeft = RightToLeft.No;
		txtZip.Size = new System.Drawing.Size(129, 22);
		txtZip.TabIndex = 10;
		txtZip.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		txtZip.KeyPress += new KeyPressEventHandler(TxtZip_KeyPress);
		txtZip.Validated += new System.EventHandler(TxtZip_Validated);
		//
		//txtCity
		//
		txtCity.AcceptsReturn = true;
		txtCity.BackColor = System.Drawing.SystemColors.Window;
		txtCity.CharacterCasing = CharacterCasing.Upper;
		txtCity.Cursor = Cursors.IBeam;
		txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtCity.ForeColor = System.Drawing.SystemColors.WindowText;
		txtCity.Location = new System.Drawing.Point(97, 264);
		txtCity.MaxLength = 30;
		txtCity.Name = "txtCity";
		txtCity.RightToLeft = RightToLeft.No;
		txtCity.Size = new System.Drawing.Size(329, 22);
		txtCity.TabIndex = 12;
		txtCity.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//btnClearOtherPayer
		//
		btnClearOtherPayer.BackColor = System.Drawing.SystemColors.Control;
		btnClearOtherPayer.CausesValidation = false;
		btnClearOtherPayer.Cursor = Cursors.Default;
		btnClearOtherPayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnClearOtherPayer.ForeColor = System.Drawing.SystemColors.ControlText;
		btnClearOtherPayer.Location = new System.Drawing.Point(743, 242);
		btnClearOtherPayer.Name = "btnClearOtherPayer";
		btnClearOtherPayer.RightToLeft = RightToLeft.No;
		btnClearOtherPayer.Size = new System.Drawing.Size(65, 41);
		btnClearOtherPayer.TabIndex = 4;
		btnClearOtherPayer.Text = "Clear";
		btnClearOtherPayer.TextImageRelation = TextImageRelation.ImageAboveText;
		btnClearOtherPayer.UseVisualStyleBackColor = false;
		btnClearOtherPayer.Click += new System.EventHandler(BtnClear_Click);
		//
		//txtLastName
		//
		txtLastName.AcceptsReturn = true;
		txtLastName.BackColor = Color.LightCyan;
		txtLastName.CharacterCasing = CharacterCasing.Upper;
		txtLastName.Cursor = Cursors.IBeam;
		txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
		txtLastName.Location = new System.Drawing.Point(96, 16);
		txtLastName.MaxLength = 0;
		txtLastName.Name = "txtLastName";
		txtLastName.RightToLeft = RightToLeft.No;
		txtLastName.Size = new System.Drawing.Size(330, 22);
		txtLastName.TabIndex = 0;
		txtLastName.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		txtLastName.KeyDown += new KeyEventHandler(TxtLastName_KeyDown);
		txtLastName.MouseDoubleClick += new MouseEventHandler(TxtLastName_MouseDoubleClick);
		txtLastName.Validated += new System.EventHandler(TxtLastName_Validated);
		//
		//txtGroupName
		//
		txtGroupName.AcceptsReturn = true;
		txtGroupName.BackColor = System.Drawing.SystemColors.Window;
		txtGroupName.CharacterCasing = CharacterCasing.Upper;
		txtGroupName.Cursor = Cursors.IBeam;
		txtGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtGroupName.ForeColor = System.Drawing.SystemColors.WindowText;
		txtGroupName.Location = new System.Drawing.Point(8, 176);
		txtGroupName.MaxLength = 60;
		txtGroupName.Name = "txtGroupName";
		txtGroupName.RightToLeft = RightToLeft.No;
		txtGroupName.Size = new System.Drawing.Size(325, 22);
		txtGroupName.TabIndex = 9;
		//
		//txtFirstName
		//
		txtFirstName.AcceptsReturn = true;
		txtFirstName.BackColor = System.Drawing.SystemColors.Window;
		txtFirstName.CharacterCasing = CharacterCasing.Upper;
		txtFirstName.Cursor = Cursors.IBeam;
		txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
		txtFirstName.Location = new System.Drawing.Point(96, 40);
		txtFirstName.MaxLength = 0;
		txtFirstName.Name = "txtFirstName";
		txtFirstName.RightToLeft = RightToLeft.No;
		txtFirstName.Size = new System.Drawing.Size(330, 22);
		txtFirstName.TabIndex = 1;
		txtFirstName.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//txtPolicyNumber
		//
		txtPolicyNumber.AcceptsReturn = true;
		txtPolicyNumber.BackColor = System.Drawing.SystemColors.Window;
		txtPolicyNumber.CharacterCasing = CharacterCasing.Upper;
		txtPolicyNumber.Cursor = Cursors.IBeam;
		txtPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtPolicyNumber.ForeColor = System.Drawing.SystemColors.WindowText;
		txtPolicyNumber.Location = new System.Drawing.Point(8, 128);
		txtPolicyNumber.MaxLength = 0;
		txtPolicyNumber.Name = "txtPolicyNumber";
		txtPolicyNumber.RightToLeft = RightToLeft.No;
		txtPolicyNumber.Size = new System.Drawing.Size(225, 22);
		txtPolicyNumber.TabIndex = 7;
		//
		//txtMiddle
		//
		txtMiddle.AcceptsReturn = true;
		txtMiddle.BackColor = System.Drawing.SystemColors.Window;
		txtMiddle.CharacterCasing = CharacterCasing.Upper;
		txtMiddle.Cursor = Cursors.IBeam;
		txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
		txtMiddle.Location = new System.Drawing.Point(96, 64);
		txtMiddle.MaxLength = 0;
		txtMiddle.Name = "txtMiddle";
		txtMiddle.RightToLeft = RightToLeft.No;
		txtMiddle.Size = new System.Drawing.Size(169, 22);
		txtMiddle.TabIndex = 2;
		txtMiddle.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//cmbSeq
		//
		cmbSeq.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbSeq.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbSeq.BackColor = Color.LightCyan;
		cmbSeq.Cursor = Cursors.Default;
		cmbSeq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbSeq.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbSeq.Location = new System.Drawing.Point(8, 32);
		cmbSeq.Name = "cmbSeq";
		cmbSeq.RightToLeft = RightToLeft.No;
		cmbSeq.Size = new System.Drawing.Size(325, 24);
		cmbSeq.TabIndex = 1;
		cmbSeq.Tag = "Payer Seq. #";
		cmbSeq.SelectedIndexChanged += new System.EventHandler(CmbSeq_SelectedIndexChanged);
		//
		//txtSuffix
		//
		txtSuffix.AcceptsReturn = true;
		txtSuffix.BackColor = System.Drawing.SystemColors.Window;
		txtSuffix.CharacterCasing = CharacterCasing.Upper;
		txtSuffix.Cursor = Cursors.IBeam;
		txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
		txtSuffix.Location = new System.Drawing.Point(312, 64);
		txtSuffix.MaxLength = 0;
		txtSuffix.Name = "txtSuffix";
		txtSuffix.RightToLeft = RightToLeft.No;
		txtSuffix.Size = new System.Drawing.Size(113, 22);
		txtSuffix.TabIndex = 3;
		txtSuffix.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//cmbFiling
		//
		cmbFiling.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbFiling.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbFiling.BackColor = Color.White;
		cmbFiling.Cursor = Cursors.Default;
		cmbFiling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbFiling.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbFiling.Location = new System.Drawing.Point(8, 264);
		cmbFiling.Name = "cmbFiling";
		cmbFiling.RightToLeft = RightToLeft.No;
		cmbFiling.Size = new System.Drawing.Size(325, 24);
		cmbFiling.TabIndex = 14;
		cmbFiling.Tag = "Filing Code";
		//
		//lblFiling
		//
		lblFiling.AutoSize = true;
		lblFiling.BackColor = System.Drawing.SystemColors.Control;
		lblFiling.Cursor = Cursors.Default;
		lblFiling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblFiling.ForeColor = System.Drawing.SystemColors.ControlText;
		lblFiling.Location = new System.Drawing.Point(8, 248);
		lblFiling.Name = "lblFiling";
		lblFiling.RightToLeft = RightToLeft.No;
		lblFiling.Size = new System.Drawing.Size(79, 16);
		lblFiling.TabIndex = 13;
		lblFiling.Text = "Filing Code:";
		lblFiling.TextAlign = ContentAlignment.TopRight;
		//
		//txtID
		//
		txtID.AcceptsReturn = true;
		txtID.BackColor = Color.LightCyan;
		txtID.CharacterCasing = CharacterCasing.Upper;
		txtID.Cursor = Cursors.IBeam;
		txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtID.ForeColor = System.Drawing.SystemColors.WindowText;
		txtID.Location = new System.Drawing.Point(96, 148);
		txtID.MaxLength = 0;
		txtID.Name = "txtID";
		txtID.RightToLeft = RightToLeft.No;
		txtID.Size = new System.Drawing.Size(185, 22);
		txtID.TabIndex = 7;
		txtID.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		txtID.KeyDown += new KeyEventHandler(TxtID_KeyDown);
		txtID.MouseDoubleClick += new MouseEventHandler(TxtID_MouseDoubleClick);
		txtID.Validated += new System.EventHandler(TxtID_Validated);
		//
		//cmbIDQual
		//
		cmbIDQual.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbIDQual.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbIDQual.BackColor = Color.LightCyan;
		cmbIDQual.Cursor = Cursors.Default;
		cmbIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbIDQual.Location = new System.Drawing.Point(96, 120);
		cmbIDQual.Name = "cmbIDQual";
		cmbIDQual.RightToLeft = RightToLeft.No;
		cmbIDQual.Size = new System.Drawing.Size(330, 24);
		cmbIDQual.TabIndex = 6;
		cmbIDQual.Tag = "ID Type";
		cmbIDQual.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//lblInsuranceType
		//
		lblInsuranceType.AutoSize = true;
		lblInsuranceType.BackColor = System.Drawing.SystemColors.Control;
		lblInsuranceType.Cursor = Cursors.Default;
		lblInsuranceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblInsuranceType.ForeColor = System.Drawing.SystemColors.ControlText;
		lblInsuranceType.Location = new System.Drawing.Point(8, 200);
		lblInsuranceType.Name = "lblInsuranceType";
		lblInsuranceType.RightToLeft = RightToLeft.No;
		lblInsuranceType.Size = new System.Drawing.Size(104, 16);
		lblInsuranceType.TabIndex = 10;
		lblInsuranceType.Text = "Insurance Type:";
		lblInsuranceType.TextAlign = ContentAlignment.TopRight;
		//
		//txtAdd1
		//
		txtAdd1.AcceptsReturn = true;
		txtAdd1.BackColor = System.Drawing.SystemColors.Window;
		txtAdd1.CharacterCasing = CharacterCasing.Upper;
		txtAdd1.Cursor = Cursors.IBeam;
		txtAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtAdd1.ForeColor = System.Drawing.SystemColors.WindowText;
		txtAdd1.Location = new System.Drawing.Point(96, 176);
		txtAdd1.MaxLength = 55;
		txtAdd1.Name = "txtAdd1";
		txtAdd1.RightToLeft = RightToLeft.No;
		txtAdd1.Size = new System.Drawing.Size(329, 22);
		txtAdd1.TabIndex = 8;
		txtAdd1.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//txtAdd2
		//
		txtAdd2.AcceptsReturn = true;
		txtAdd2.BackColor = System.Drawing.SystemColors.Window;
		txtAdd2.CharacterCasing = CharacterCasing.Upper;
		txtAdd2.Cursor = Cursors.IBeam;
		txtAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtAdd2.ForeColor = System.Drawing.SystemColors.WindowText;
		txtAdd2.Location = new System.Drawing.Point(96, 204);
		txtAdd2.MaxLength = 55;
		txtAdd2.Name = "txtAdd2";
		txtAdd2.RightToLeft = RightToLeft.No;
		txtAdd2.Size = new System.Drawing.Size(329, 22);
		txtAdd2.TabIndex = 9;
		txtAdd2.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//cmbRelationship
		//
		cmbRelationship.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbRelationship.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbRelationship.BackColor = Color.LightCyan;
		cmbRelationship.Cursor = Cursors.Default;
		cmbRelationship.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbRelationship.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbRelationship.Location = new System.Drawing.Point(8, 80);
		cmbRelationship.Name = "cmbRelationship";
		cmbRelationship.RightToLeft = RightToLeft.No;
		cmbRelationship.Size = new System.Drawing.Size(325, 24);
		cmbRelationship.TabIndex = 4;
		cmbRelationship.Tag = "Relationship to Patient";
		//
		//cmbGender
		//
		cmbGender.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbGender.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbGender.BackColor = System.Drawing.SystemColors.Window;
		cmbGender.Cursor = Cursors.Default;
		cmbGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbGender.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbGender.Items.AddRange(new object[] {
"M - Male", 
"F - Female", 
"U - Unknow"});
		cmbGender.Location = new System.Drawing.Point(312, 88);
		cmbGender.Name = "cmbGender";
		cmbGender.RightToLeft = RightToLeft.No;
		cmbGender.Size = new System.Drawing.Size(113, 24);
		cmbGender.TabIndex = 5;
		cmbGender.Tag = "Gender";
		cmbGender.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//cmbInsuranceType
		//
		cmbInsuranceType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		cmbInsuranceType.AutoCompleteSource = AutoCompleteSource.ListItems;
		cmbInsuranceType.BackColor = Color.LightCyan;
		cmbInsuranceType.Cursor = Cursors.Default;
		cmbInsuranceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		cmbInsuranceType.ForeColor = System.Drawing.SystemColors.WindowText;
		cmbInsuranceType.Location = new System.Drawing.Point(8, 216);
		cmbInsuranceType.Name = "cmbInsuranceType";
		cmbInsuranceType.RightToLeft = RightToLeft.No;
		cmbInsuranceType.Size = new System.Drawing.Size(325, 24);
		cmbInsuranceType.TabIndex = 11;
		cmbInsuranceType.Tag = "Insurance Type";
		//
		//lblZip
		//
		lblZip.AutoSize = true;
		lblZip.BackColor = System.Drawing.SystemColors.Control;
		lblZip.Cursor = Cursors.Default;
		lblZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblZip.ForeColor = System.Drawing.SystemColors.ControlText;
		lblZip.Location = new System.Drawing.Point(62, 238);
		lblZip.Name = "lblZip";
		lblZip.RightToLeft = RightToLeft.No;
		lblZip.Size = new System.Drawing.Size(30, 16);
		lblZip.TabIndex = 27;
		lblZip.Text = "Zip:";
		lblZip.TextAlign = ContentAlignment.TopRight;
		//
		//grpPolicy
		//
		grpPolicy.BackColor = System.Drawing.SystemColors.Control;
		grpPolicy.Controls.Add(txtGroupName);
		grpPolicy.Controls.Add(txtPolicyNumber);
		grpPolicy.Controls.Add(cmbSeq);
		grpPolicy.Controls.Add(cmbFiling);
		grpPolicy.Controls.Add(cmbInsuranceType);
		grpPolicy.Controls.Add(cmbRelationship);
		grpPolicy.Controls.Add(lblFiling);
		grpPolicy.Controls.Add(lblInsuranceType);
		grpPolicy.Controls.Add(lblGroupName);
		grpPolicy.Controls.Add(lblPolicyNumber);
		grpPolicy.Controls.Add(lblSeq);
		grpPolicy.Controls.Add(starInsuranceType);
		grpPolicy.Controls.Add(lblRelationship);
		grpPolicy.Controls.Add(starSeq);
		grpPolicy.Controls.Add(starRelationship);

		grpPolicy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		grpPolicy.ForeColor = System.Drawing.SystemColors.ControlText;
		grpPolicy.Location = new System.Drawing.Point(457, 6);
		grpPolicy.Name = "grpPolicy";
		grpPolicy.RightToLeft = RightToLeft.No;
		grpPolicy.Size = new System.Drawing.Size(354, 298);
		grpPolicy.TabIndex = 1;
		grpPolicy.TabStop = false;
		grpPolicy.Text = "Other Insured Policy";
		//
		//lblGroupName
		//
		lblGroupName.AutoSize = true;
		lblGroupName.BackColor = System.Drawing.SystemColors.Control;
		lblGroupName.Cursor = Cursors.Default;
		lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblGroupName.ForeColor = System.Drawing.SystemColors.ControlText;
		lblGroupName.Location = new System.Drawing.Point(8, 160);
		lblGroupName.Name = "lblGroupName";
		lblGroupName.RightToLeft = RightToLeft.No;
		lblGroupName.Size = new System.Drawing.Size(88, 16);
		lblGroupName.TabIndex = 8;
		lblGroupName.Text = "Group Name:";
		//
		//lblPolicyNumber
		//
		lblPolicyNumber.AutoSize = true;
		lblPolicyNumber.BackColor = System.Drawing.SystemColors.Control;
		lblPolicyNumber.Cursor = Cursors.Default;
		lblPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblPolicyNumber.ForeColor = System.Drawing.SystemColors.ControlText;
		lblPolicyNumber.Location = new System.Drawing.Point(8, 112);
		lblPolicyNumber.Name = "lblPolicyNumber";
		lblPolicyNumber.RightToLeft = RightToLeft.No;
		lblPolicyNumber.Size = new System.Drawing.Size(99, 16);
		lblPolicyNumber.TabIndex = 6;
		lblPolicyNumber.Text = "Group Number:";
		lblPolicyNumber.TextAlign = ContentAlignment.TopRight;
		//
		//lblSeq
		//
		lblSeq.AutoSize = true;
		lblSeq.BackColor = System.Drawing.SystemColors.Control;
		lblSeq.Cursor = Cursors.Default;
		lblSeq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblSeq.ForeColor = System.Drawing.SystemColors.ControlText;
		lblSeq.Location = new System.Drawing.Point(8, 16);
		lblSeq.Name = "lblSeq";
		lblSeq.RightToLeft = RightToLeft.No;
		lblSeq.Size = new System.Drawing.Size(88, 16);
		lblSeq.TabIndex = 0;
		lblSeq.Text = "Payer Seq. #:";
		lblSeq.TextAlign = ContentAlignment.TopRight;
		//
		//starInsuranceType
		//
		starInsuranceType.BackColor = System.Drawing.SystemColors.Control;
		starInsuranceType.Cursor = Cursors.Default;
		starInsuranceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starInsuranceType.ForeColor = Color.Red;
		starInsuranceType.Location = new System.Drawing.Point(335, 215);
		starInsuranceType.Name = "starInsuranceType";
		starInsuranceType.RightToLeft = RightToLeft.No;
		starInsuranceType.Size = new System.Drawing.Size(9, 17);
		starInsuranceType.TabIndex = 12;
		starInsuranceType.Text = "*";
		starInsuranceType.TextAlign = ContentAlignment.TopCenter;
		//
		//lblRelationship
		//
		lblRelationship.AutoSize = true;
		lblRelationship.BackColor = System.Drawing.SystemColors.Control;
		lblRelationship.Cursor = Cursors.Default;
		lblRelationship.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblRelationship.ForeColor = System.Drawing.SystemColors.ControlText;
		lblRelationship.Location = new System.Drawing.Point(8, 64);
		lblRelationship.Name = "lblRelationship";
		lblRelationship.RightToLeft = RightToLeft.No;
		lblRelationship.Size = new System.Drawing.Size(144, 16);
		lblRelationship.TabIndex = 3;
		lblRelationship.Text = "Relationship to Patient:";
		lblRelationship.TextAlign = ContentAlignment.TopRight;
		//
		//starSeq
		//
		starSeq.BackColor = System.Drawing.SystemColors.Control;
		starSeq.Cursor = Cursors.Default;
		starSeq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starSeq.ForeColor = Color.Red;
		starSeq.Location = new System.Drawing.Point(335, 30);
		starSeq.Name = "starSeq";
		starSeq.RightToLeft = RightToLeft.No;
		starSeq.Size = new System.Drawing.Size(9, 17);
		starSeq.TabIndex = 2;
		starSeq.Text = "*";
		starSeq.TextAlign = ContentAlignment.TopCenter;
		//
		//starRelationship
		//
		starRelationship.BackColor = System.Drawing.SystemColors.Control;
		starRelationship.Cursor = Cursors.Default;
		starRelationship.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starRelationship.ForeColor = Color.Red;
		starRelationship.Location = new System.Drawing.Point(335, 79);
		starRelationship.Name = "starRelationship";
		starRelationship.RightToLeft = RightToLeft.No;
		starRelationship.Size = new System.Drawing.Size(9, 17);
		starRelationship.TabIndex = 5;
		starRelationship.Text = "*";
		starRelationship.TextAlign = ContentAlignment.TopCenter;
		//
		//starLastName
		//
		starLastName.BackColor = System.Drawing.SystemColors.Control;
		starLastName.Cursor = Cursors.Default;
		starLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starLastName.ForeColor = Color.Red;
		starLastName.Location = new System.Drawing.Point(429, 14);
		starLastName.Name = "starLastName";
		starLastName.RightToLeft = RightToLeft.No;
		starLastName.Size = new System.Drawing.Size(9, 17);
		starLastName.TabIndex = 2;
		starLastName.Text = "*";
		starLastName.TextAlign = ContentAlignment.TopCenter;
		//
		//btnHelpOtherIns
		//
		btnHelpOtherIns.BackColor = System.Drawing.SystemColors.Control;
		btnHelpOtherIns.Cursor = Cursors.Default;
		btnHelpOtherIns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnHelpOtherIns.ForeColor = System.Drawing.SystemColors.ControlText;
		btnHelpOtherIns.Location = new System.Drawing.Point(457, 306);
		btnHelpOtherIns.Name = "btnHelpOtherIns";
		btnHelpOtherIns.RightToLeft = RightToLeft.No;
		btnHelpOtherIns.Size = new System.Drawing.Size(65, 33);
		btnHelpOtherIns.TabIndex = 2;
		btnHelpOtherIns.Text = "&Help";
		btnHelpOtherIns.TextImageRelation = TextImageRelation.ImageAboveText;
		btnHelpOtherIns.UseVisualStyleBackColor = false;
		//
		//tabCntrlMain
		//
		tabCntrlMain.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
					| AnchorStyles.Right));
		tabCntrlMain.Controls.Add(tabPageOtherInsured);
		tabCntrlMain.Controls.Add(tabPageOtherPayer);
		tabCntrlMain.Controls.Add(tabPageAddInfo);
		tabCntrlMain.Controls.Add(tabPageAdj);
		tabCntrlMain.DrawMode = TabDrawMode.OwnerDrawFixed;
		tabCntrlMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		tabCntrlMain.ForeColor = Color.Blue;
		tabCntrlMain.ItemSize = new System.Drawing.Size(199, 27);
		tabCntrlMain.Location = new System.Drawing.Point(0, 0);
		tabCntrlMain.Multiline = true;
		tabCntrlMain.Name = "tabCntrlMain";
		tabCntrlMain.SelectedIndex = 0;
		tabCntrlMain.Size = new System.Drawing.Size(832, 383);
		tabCntrlMain.SizeMode = TabSizeMode.Fixed;
		tabCntrlMain.TabIndex = 0;
		tabCntrlMain.DrawItem += new DrawItemEventHandler(TabCntrlMain_DrawItem);
		tabCntrlMain.Deselecting += new TabControlCancelEventHandler(TabCntrlMain_Deselecting);
		//
		//tabPageOtherInsured
		//
		tabPageOtherInsured.BackColor = System.Drawing.SystemColors.Control;
		tabPageOtherInsured.Controls.Add(btnNew);
		tabPageOtherInsured.Controls.Add(btnHelpOtherIns);
		tabPageOtherInsured.Controls.Add(btnSaveOtherIns);
		tabPageOtherInsured.Controls.Add(grpPolicy);
		tabPageOtherInsured.Controls.Add(btnDelete);
		tabPageOtherInsured.Controls.Add(grpSubscriber);
		tabPageOtherInsured.Location = new System.Drawing.Point(4, 31);
		tabPageOtherInsured.Name = "tabPageOtherInsured";
		tabPageOtherInsured.Size = new System.Drawing.Size(824, 348);
		tabPageOtherInsured.TabIndex = 0;
		tabPageOtherInsured.Text = "Other Insured";
		//
		//btnNew
		//
		btnNew.BackColor = System.Drawing.SystemColors.Control;
		btnNew.Cursor = Cursors.Default;
		btnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnNew.ForeColor = System.Drawing.SystemColors.ControlText;
		btnNew.Location = new System.Drawing.Point(605, 306);
		btnNew.Name = "btnNew";
		btnNew.RightToLeft = RightToLeft.No;
		btnNew.Size = new System.Drawing.Size(65, 33);
		btnNew.TabIndex = 5;
		btnNew.Text = "New";
		btnNew.TextImageRelation = TextImageRelation.ImageAboveText;
		btnNew.UseVisualStyleBackColor = false;
		btnNew.Click += new System.EventHandler(BtnNew_Click);
		//
		//btnSaveOtherIns
		//
		btnSaveOtherIns.BackColor = System.Drawing.SystemColors.Control;
		btnSaveOtherIns.Cursor = Cursors.Default;
		btnSaveOtherIns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnSaveOtherIns.ForeColor = System.Drawing.SystemColors.ControlText;
		btnSaveOtherIns.Location = new System.Drawing.Point(676, 306);
		btnSaveOtherIns.Name = "btnSaveOtherIns";
		btnSaveOtherIns.RightToLeft = RightToLeft.No;
		btnSaveOtherIns.Size = new System.Drawing.Size(65, 33);
		btnSaveOtherIns.TabIndex = 3;
		btnSaveOtherIns.Text = "Save";
		btnSaveOtherIns.TextImageRelation = TextImageRelation.ImageAboveText;
		btnSaveOtherIns.UseVisualStyleBackColor = false;
		btnSaveOtherIns.Click += new System.EventHandler(BtnSaveOtherIns_Click);
		//
		//btnDelete
		//
		btnDelete.BackColor = System.Drawing.SystemColors.Control;
		btnDelete.CausesValidation = false;
		btnDelete.Cursor = Cursors.Default;
		btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
		btnDelete.Location = new System.Drawing.Point(747, 306);
		btnDelete.Name = "btnDelete";
		btnDelete.RightToLeft = RightToLeft.No;
		btnDelete.Size = new System.Drawing.Size(65, 33);
		btnDelete.TabIndex = 4;
		btnDelete.Text = "Delete";
		btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
		btnDelete.UseVisualStyleBackColor = false;
		btnDelete.Click += new System.EventHandler(BtnDelete_Click);
		//
		//grpSubscriber
		//
		grpSubscriber.BackColor = System.Drawing.SystemColors.Control;
		grpSubscriber.Controls.Add(starCity);
		grpSubscriber.Controls.Add(txtSubdivision);
		grpSubscriber.Controls.Add(lblSubdivision);
		grpSubscriber.Controls.Add(txtCountry);
		grpSubscriber.Controls.Add(lblCountry);
		grpSubscriber.Controls.Add(dtpBirthDate);
		grpSubscriber.Controls.Add(starIDQual);
		grpSubscriber.Controls.Add(cmbState);
		grpSubscriber.Controls.Add(txtZip);
		grpSubscriber.Controls.Add(txtCity);
		grpSubscriber.Controls.Add(txtLastName);
		grpSubscriber.Controls.Add(txtFirstName);
		grpSubscriber.Controls.Add(txtMiddle);
		grpSubscriber.Controls.Add(txtSuffix);
		grpSubscriber.Controls.Add(txtID);
		grpSubscriber.Controls.Add(cmbIDQual);
		grpSubscriber.Controls.Add(txtAdd1);
		grpSubscriber.Controls.Add(txtAdd2);
		grpSubscriber.Controls.Add(cmbGender);
		grpSubscriber.Controls.Add(starLastName);
		grpSubscriber.Controls.Add(lblZip);
		grpSubscriber.Controls.Add(lblState);
		grpSubscriber.Controls.Add(lblCity);
		grpSubscriber.Controls.Add(lblLastName);
		grpSubscriber.Controls.Add(lblFirstName);
		grpSubscriber.Controls.Add(lblMiddle);
		grpSubscriber.Controls.Add(lblSuffix);
		grpSubscriber.Controls.Add(lblID);
		grpSubscriber.Controls.Add(lblIDQual);
		grpSubscriber.Controls.Add(lblAdd1);
		grpSubscriber.Controls.Add(lblAdd2);
		grpSubscriber.Controls.Add(lblBirthDate);
		grpSubscriber.Controls.Add(starID);
		grpSubscriber.Controls.Add(lblGender);

		grpSubscriber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		grpSubscriber.ForeColor = System.Drawing.SystemColors.ControlText;
		grpSubscriber.Location = new System.Drawing.Point(7, 6);
		grpSubscriber.Name = "grpSubscriber";
		grpSubscriber.RightToLeft = RightToLeft.No;
		grpSubscriber.Size = new System.Drawing.Size(444, 333);
		grpSubscriber.TabIndex = 0;
		grpSubscriber.TabStop = false;
		grpSubscriber.Text = "Other Insured Details";
		//
		//starCity
		//
		starCity.BackColor = System.Drawing.SystemColors.Control;
		starCity.Cursor = Cursors.Default;
		starCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starCity.ForeColor = Color.Red;
		starCity.Location = new System.Drawing.Point(428, 257);
		starCity.Name = "starCity";
		starCity.RightToLeft = RightToLeft.No;
		starCity.Size = new System.Drawing.Size(10, 23);
		starCity.TabIndex = 33;
		starCity.Text = "*";
		starCity.TextAlign = ContentAlignment.TopCenter;
		//
		//txtSubdivision
		//
		txtSubdivision.AcceptsReturn = true;
		txtSubdivision.BackColor = System.Drawing.SystemColors.Window;
		txtSubdivision.CharacterCasing = CharacterCasing.Upper;
		txtSubdivision.Cursor = Cursors.IBeam;
		txtSubdivision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtSubdivision.ForeColor = System.Drawing.SystemColors.WindowText;
		txtSubdivision.Location = new System.Drawing.Point(380, 295);
		txtSubdivision.MaxLength = 3;
		txtSubdivision.Name = "txtSubdivision";
		txtSubdivision.RightToLeft = RightToLeft.No;
		txtSubdivision.Size = new System.Drawing.Size(45, 22);
		txtSubdivision.TabIndex = 32;
		txtSubdivision.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//lblSubdivision
		//
		lblSubdivision.AutoSize = true;
		lblSubdivision.BackColor = System.Drawing.SystemColors.Control;
		lblSubdivision.Cursor = Cursors.Default;
		lblSubdivision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblSubdivision.ForeColor = System.Drawing.SystemColors.ControlText;
		lblSubdivision.Location = new System.Drawing.Point(245, 298);
		lblSubdivision.Name = "lblSubdivision";
		lblSubdivision.RightToLeft = RightToLeft.No;
		lblSubdivision.Size = new System.Drawing.Size(129, 16);
		lblSubdivision.TabIndex = 31;
		lblSubdivision.Text = "Country Subdivision:";
		lblSubdivision.TextAlign = ContentAlignment.TopRight;
		//
		//txtCountry
		//
		txtCountry.AcceptsReturn = true;
		txtCountry.BackColor = System.Drawing.SystemColors.Window;
		txtCountry.CharacterCasing = CharacterCasing.Upper;
		txtCountry.Cursor = Cursors.IBeam;
		txtCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		txtCountry.ForeColor = System.Drawing.SystemColors.WindowText;
		txtCountry.Location = new System.Drawing.Point(96, 295);
		txtCountry.MaxLength = 3;
		txtCountry.Name = "txtCountry";
		txtCountry.RightToLeft = RightToLeft.No;
		txtCountry.Size = new System.Drawing.Size(45, 22);
		txtCountry.TabIndex = 30;
		txtCountry.TextChanged += new System.EventHandler(TxtOtherIns_TextChanged);
		//
		//lblCountry
		//
		lblCountry.AutoSize = true;
		lblCountry.BackColor = System.Drawing.SystemColors.Control;
		lblCountry.Cursor = Cursors.Default;
		lblCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblCountry.ForeColor = System.Drawing.SystemColors.ControlText;
		lblCountry.Location = new System.Drawing.Point(36, 298);
		lblCountry.Name = "lblCountry";
		lblCountry.RightToLeft = RightToLeft.No;
		lblCountry.Size = new System.Drawing.Size(56, 16);
		lblCountry.TabIndex = 29;
		lblCountry.Text = "Country:";
		lblCountry.TextAlign = ContentAlignment.TopRight;
		//
		//dtpBirthDate
		//
		dtpBirthDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);

		dtpBirthDate.Location = new System.Drawing.Point(96, 88);
		dtpBirthDate.Margin = new Padding(4);
		dtpBirthDate.Name = "dtpBirthDate";
		dtpBirthDate.Size = new System.Drawing.Size(134, 22);
		dtpBirthDate.TabIndex = 4;
		//
		//starIDQual
		//
		starIDQual.BackColor = System.Drawing.SystemColors.Control;
		starIDQual.Cursor = Cursors.Default;
		starIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starIDQual.ForeColor = Color.Red;
		starIDQual.Location = new System.Drawing.Point(428, 118);
		starIDQual.Name = "starIDQual";
		starIDQual.RightToLeft = RightToLeft.No;
		starIDQual.Size = new System.Drawing.Size(10, 23);
		starIDQual.TabIndex = 15;
		starIDQual.Text = "*";
		starIDQual.TextAlign = ContentAlignment.TopCenter;
		//
		//lblState
		//
		lblState.AutoSize = true;
		lblState.BackColor = System.Drawing.SystemColors.Control;
		lblState.Cursor = Cursors.Default;
		lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblState.ForeColor = System.Drawing.SystemColors.ControlText;
		lblState.Location = new System.Drawing.Point(239, 238);
		lblState.Name = "lblState";
		lblState.RightToLeft = RightToLeft.No;
		lblState.Size = new System.Drawing.Size(42, 16);
		lblState.TabIndex = 25;
		lblState.Text = "State:";
		lblState.TextAlign = ContentAlignment.TopRight;
		//
		//lblCity
		//
		lblCity.AutoSize = true;
		lblCity.BackColor = System.Drawing.SystemColors.Control;
		lblCity.Cursor = Cursors.Default;
		lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblCity.ForeColor = System.Drawing.SystemColors.ControlText;
		lblCity.Location = new System.Drawing.Point(59, 264);
		lblCity.Name = "lblCity";
		lblCity.RightToLeft = RightToLeft.No;
		lblCity.Size = new System.Drawing.Size(33, 16);
		lblCity.TabIndex = 23;
		lblCity.Text = "City:";
		lblCity.TextAlign = ContentAlignment.TopRight;
		//
		//lblLastName
		//
		lblLastName.AutoSize = true;
		lblLastName.BackColor = System.Drawing.SystemColors.Control;
		lblLastName.Cursor = Cursors.Default;
		lblLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblLastName.ForeColor = System.Drawing.SystemColors.ControlText;
		lblLastName.Location = new System.Drawing.Point(19, 19);
		lblLastName.Name = "lblLastName";
		lblLastName.RightToLeft = RightToLeft.No;
		lblLastName.Size = new System.Drawing.Size(76, 16);
		lblLastName.TabIndex = 0;
		lblLastName.Text = "Last Name:";
		lblLastName.TextAlign = ContentAlignment.TopRight;
		//
		//lblFirstName
		//
		lblFirstName.AutoSize = true;
		lblFirstName.BackColor = System.Drawing.SystemColors.Control;
		lblFirstName.Cursor = Cursors.Default;
		lblFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
		lblFirstName.Location = new System.Drawing.Point(18, 43);
		lblFirstName.Name = "lblFirstName";
		lblFirstName.RightToLeft = RightToLeft.No;
		lblFirstName.Size = new System.Drawing.Size(76, 16);
		lblFirstName.TabIndex = 3;
		lblFirstName.Text = "First Name:";
		lblFirstName.TextAlign = ContentAlignment.TopRight;
		//
		//lblMiddle
		//
		lblMiddle.AutoSize = true;
		lblMiddle.BackColor = System.Drawing.SystemColors.Control;
		lblMiddle.Cursor = Cursors.Default;
		lblMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
		lblMiddle.Location = new System.Drawing.Point(40, 67);
		lblMiddle.Name = "lblMiddle";
		lblMiddle.RightToLeft = RightToLeft.No;
		lblMiddle.Size = new System.Drawing.Size(52, 16);
		lblMiddle.TabIndex = 5;
		lblMiddle.Text = "Middle:";
		lblMiddle.TextAlign = ContentAlignment.TopRight;
		//
		//lblSuffix
		//
		lblSuffix.AutoSize = true;
		lblSuffix.BackColor = System.Drawing.SystemColors.Control;
		lblSuffix.Cursor = Cursors.Default;
		lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
		lblSuffix.Location = new System.Drawing.Point(271, 67);
		lblSuffix.Name = "lblSuffix";
		lblSuffix.RightToLeft = RightToLeft.No;
		lblSuffix.Size = new System.Drawing.Size(42, 16);
		lblSuffix.TabIndex = 7;
		lblSuffix.Text = "Suffix:";
		lblSuffix.TextAlign = ContentAlignment.TopRight;
		//
		//lblID
		//
		lblID.AutoSize = true;
		lblID.BackColor = System.Drawing.SystemColors.Control;
		lblID.Cursor = Cursors.Default;
		lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblID.ForeColor = System.Drawing.SystemColors.ControlText;
		lblID.Location = new System.Drawing.Point(23, 151);
		lblID.Name = "lblID";
		lblID.RightToLeft = RightToLeft.No;
		lblID.Size = new System.Drawing.Size(71, 16);
		lblID.TabIndex = 16;
		lblID.Text = "Insured ID:";
		lblID.TextAlign = ContentAlignment.TopRight;
		//
		//lblIDQual
		//
		lblIDQual.AutoSize = true;
		lblIDQual.BackColor = System.Drawing.SystemColors.Control;
		lblIDQual.Cursor = Cursors.Default;
		lblIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
		lblIDQual.Location = new System.Drawing.Point(35, 125);
		lblIDQual.Name = "lblIDQual";
		lblIDQual.RightToLeft = RightToLeft.No;
		lblIDQual.Size = new System.Drawing.Size(59, 16);
		lblIDQual.TabIndex = 13;
		lblIDQual.Text = "ID Type:";
		lblIDQual.TextAlign = ContentAlignment.TopRight;
		//
		//lblAdd1
		//
		lblAdd1.AutoSize = true;
		lblAdd1.BackColor = System.Drawing.SystemColors.Control;
		lblAdd1.Cursor = Cursors.Default;
		lblAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAdd1.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAdd1.Location = new System.Drawing.Point(33, 179);
		lblAdd1.Name = "lblAdd1";
		lblAdd1.RightToLeft = RightToLeft.No;
		lblAdd1.Size = new System.Drawing.Size(62, 16);
		lblAdd1.TabIndex = 19;
		lblAdd1.Text = "Address:";
		lblAdd1.TextAlign = ContentAlignment.TopRight;
		//
		//lblAdd2
		//
		lblAdd2.AutoSize = true;
		lblAdd2.BackColor = System.Drawing.SystemColors.Control;
		lblAdd2.Cursor = Cursors.Default;
		lblAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblAdd2.ForeColor = System.Drawing.SystemColors.ControlText;
		lblAdd2.Location = new System.Drawing.Point(22, 207);
		lblAdd2.Name = "lblAdd2";
		lblAdd2.RightToLeft = RightToLeft.No;
		lblAdd2.Size = new System.Drawing.Size(72, 16);
		lblAdd2.TabIndex = 21;
		lblAdd2.Text = "Address 2:";
		lblAdd2.TextAlign = ContentAlignment.TopRight;
		//
		//lblBirthDate
		//
		lblBirthDate.AutoSize = true;
		lblBirthDate.BackColor = System.Drawing.SystemColors.Control;
		lblBirthDate.Cursor = Cursors.Default;
		lblBirthDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblBirthDate.ForeColor = System.Drawing.SystemColors.ControlText;
		lblBirthDate.Location = new System.Drawing.Point(30, 91);
		lblBirthDate.Name = "lblBirthDate";
		lblBirthDate.RightToLeft = RightToLeft.No;
		lblBirthDate.Size = new System.Drawing.Size(64, 16);
		lblBirthDate.TabIndex = 9;
		lblBirthDate.Text = "Birthdate:";
		lblBirthDate.TextAlign = ContentAlignment.TopRight;
		//
		//starID
		//
		starID.BackColor = System.Drawing.SystemColors.Control;
		starID.Cursor = Cursors.Default;
		starID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		starID.ForeColor = Color.Red;
		starID.Location = new System.Drawing.Point(280, 147);
		starID.Name = "starID";
		starID.RightToLeft = RightToLeft.No;
		starID.Size = new System.Drawing.Size(17, 17);
		starID.TabIndex = 18;
		starID.Text = "*";
		starID.TextAlign = ContentAlignment.TopCenter;
		//
		//lblGender
		//
		lblGender.AutoSize = true;
		lblGender.BackColor = System.Drawing.SystemColors.Control;
		lblGender.Cursor = Cursors.Default;
		lblGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
		lblGender.ForeColor = System.Drawing.SystemColors.ControlText;
		lblGender.Location = new System.Drawing.Point(257, 91);
		lblGender.Name = "lblGender";
		lblGender.RightToLeft = RightToLeft.No;
		lblGender.Size = new System.Drawing.Size(56, 16);
		lblGender.TabIndex = 11;
		lblGender.Text = "Gender:";
		lblGender.TextAlign = ContentAlignment.TopRight;
		//
		//tabPageOtherPayer
		//
		tabPageOtherPayer.Controls.Add(grpOtherPayer);
		tabPageOtherPayer.Controls.Add(btnSaveOtherPayer);
		tabPageOtherPayer.Controls.Add(btnClearOtherPayer);
		tabPageOtherPayer.Controls.Add(btnHelpOtherPayer);
		tabPageOtherPayer.Controls.Add(grpOtherInsurance);
		tabPageOtherPayer.Location = new System.Drawing.Point(4, 31);
		tabPageOtherPayer.Name = "tabPageOtherPayer";
		tabPageOtherPayer.Size = new System.Drawing.Size(824, 348);
		tabPageOtherPayer.TabIndex = 1;
		tabPageOtherPayer.Text = "Other Payer";
		//
		//btnSaveOtherPayer
		//
		btnSaveOtherPayer.BackColor = System.Drawing.SystemColors.Control;
		btnSaveOtherPayer.Cursor = Cursors.Default;
		btnSaveOtherPayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnSaveOtherPayer.ForeColor = System.Drawing.SystemColors.ControlText;
		btnSaveOtherPayer.Location = new System.Drawing.Point(672, 242);
		btnSaveOtherPayer.Name = "btnSaveOtherPayer";
		btnSaveOtherPayer.RightToLeft = RightToLeft.No;
		btnSaveOtherPayer.Size = new System.Drawing.Size(65, 41);
		btnSaveOtherPayer.TabIndex = 3;
		btnSaveOtherPayer.Text = "Save";
		btnSaveOtherPayer.TextImageRelation = TextImageRelation.ImageAboveText;
		btnSaveOtherPayer.UseVisualStyleBackColor = false;
		btnSaveOtherPayer.Click += new System.EventHandler(BtnSaveOtherPayer_Click);
		//
		//btnHelpOtherPayer
		//
		btnHelpOtherPayer.BackColor = System.Drawing.SystemColors.Control;
		btnHelpOtherPayer.Cursor = Cursors.Default;
		btnHelpOtherPayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
		btnHelpOtherPayer.ForeColor = System.Drawing.SystemColors.ControlText;
		btnHelpOtherPayer.Location = new System.Drawing.Point(463, 242);
		btnHelpOtherPayer.Name = "btnHelpOtherPayer";
		btnHelpOtherPayer.RightToLeft = RightToLeft.No;
		btnHelpOtherPayer.Size = new System.Drawing.Size(65, 41);
		btnHelpOtherPayer.TabIndex = 2;
		btnHelpOtherPayer.Text = "&Help";
		btnHelpOtherPayer.TextImageRelation = TextImageRelation.ImageAboveText;
		btnHelpOtherPayer.UseVisualStyleBackColor = false;
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(LstInsured);
		Controls.Add(tabCntrlMain);
		Name = "CntrlOtherInsured";
		Size = new System.Drawing.Size(832, 523);
		tabPageAdj.ResumeLayout(false);
		tabCntrlMOA.ResumeLayout(false);
		tabPageClaimLevelAdj.ResumeLayout(false);
		grpAdjustments.ResumeLayout(false);
		grpAdjustments.PerformLayout();
		tabPageMOA.ResumeLayout(false);
		grpMOA.ResumeLayout(false);
		grpMOA.PerformLayout();
		tabPageMIA.ResumeLayout(false);
		grpMIA.ResumeLayout(false);
		grpMIA.PerformLayout();
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		grpOtherPayer.ResumeLayout(false);
		grpOtherPayer.PerformLayout();
		panelAddress.ResumeLayout(false);
		panelAddress.PerformLayout();
		panelPER.ResumeLayout(false);
		panelPER.PerformLayout();
		grpOtherInsurance.ResumeLayout(false);
		grpOtherInsurance.PerformLayout();
		grpAMT.ResumeLayout(false);
		grpAMT.PerformLayout();
		tabPageAddInfo.ResumeLayout(false);
		grpPolicy.ResumeLayout(false);
		grpPolicy.PerformLayout();
		tabCntrlMain.ResumeLayout(false);
		tabPageOtherInsured.ResumeLayout(false);
		grpSubscriber.ResumeLayout(false);
		grpSubscriber.PerformLayout();
		tabPageOtherPayer.ResumeLayout(false);
		ResumeLayout(false);
	}
}
