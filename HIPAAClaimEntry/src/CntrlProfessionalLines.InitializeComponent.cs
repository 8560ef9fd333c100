/*
 * Builds the service-line editor's controls, suspending layout while it sets properties and event
 * handlers, then hands the remaining setup to four follow-on methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HipaaCustomControls;
using HIPAAUtilities.Database;
using CodeSets;

namespace HIPAAClaimEntry
{
	internal partial class CntrlProfessionalLines : System.Windows.Forms.UserControl, IClaimControl, IAutocompleteCtrl
	{
		#region CONTROLS
		/// <summary>
		/// All controls are built first, so containers can add a control before that control's own
		/// properties are set.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_lstLine_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
			_lstLine_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
			_lstLine_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
			_lstLine_ColumnHeader_4 = new System.Windows.Forms.ColumnHeader();
			_lstLine_ColumnHeader_5 = new System.Windows.Forms.ColumnHeader();
			_lstLine_ColumnHeader_6 = new System.Windows.Forms.ColumnHeader();
			_lstLine_ColumnHeader_7 = new System.Windows.Forms.ColumnHeader();
			_lstLine_ColumnHeader_8 = new System.Windows.Forms.ColumnHeader();
			lstLine = new System.Windows.Forms.ListView();
			ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
			chkSV112 = new System.Windows.Forms.CheckBox();
			chkSV111 = new System.Windows.Forms.CheckBox();
			chkSV109 = new System.Windows.Forms.CheckBox();
			txtSV104 = new System.Windows.Forms.TextBox();
			cmbSV103 = new System.Windows.Forms.ComboBox();
			cmbSV105 = new System.Windows.Forms.ComboBox();
			chkSV115 = new System.Windows.Forms.CheckBox();
			_SSTab2_TabPage3 = new System.Windows.Forms.TabPage();
			tabCntrlAddI = new System.Windows.Forms.TabControl();
			tabCntrlAddI_Ambulance = new System.Windows.Forms.TabPage();
			grpAmbulanceTransport = new System.Windows.Forms.GroupBox();
			txtQTY2 = new System.Windows.Forms.TextBox();
			txtQTY1 = new System.Windows.Forms.TextBox();
			_btnHelp_4 = new System.Windows.Forms.Button();
			btnCR1Clear = new System.Windows.Forms.Button();
			btnCR1Save = new System.Windows.Forms.Button();
			txtCR102 = new System.Windows.Forms.TextBox();
			cmbCR103 = new System.Windows.Forms.ComboBox();
			cmbCR104 = new System.Windows.Forms.ComboBox();
			txtCR106 = new System.Windows.Forms.TextBox();
			txtCR109 = new System.Windows.Forms.TextBox();
			txtCR110 = new System.Windows.Forms.TextBox();
			lblQTY2 = new System.Windows.Forms.Label();
			lblQTY1 = new System.Windows.Forms.Label();
			descCR106 = new System.Windows.Forms.Label();
			descCR102 = new System.Windows.Forms.Label();
			lblCR102 = new System.Windows.Forms.Label();
			lblCR103 = new System.Windows.Forms.Label();
			lblCR104 = new System.Windows.Forms.Label();
			lblCR106 = new System.Windows.Forms.Label();
			lblCR109 = new System.Windows.Forms.Label();
			lblCR110 = new System.Windows.Forms.Label();
			lblReqCR103 = new System.Windows.Forms.Label();
			starCR104 = new System.Windows.Forms.Label();
			starCR106 = new System.Windows.Forms.Label();
			tabCntrlAddI_Chiropractic = new System.Windows.Forms.TabPage();
			grpSpinalManipulationService = new System.Windows.Forms.GroupBox();
			_btnHelp_5 = new System.Windows.Forms.Button();
			btnCR2Clear = new System.Windows.Forms.Button();
			btnCR2Save = new System.Windows.Forms.Button();
			txtCR210 = new System.Windows.Forms.TextBox();
			txtCR211 = new System.Windows.Forms.TextBox();
			chkCR212 = new System.Windows.Forms.CheckBox();
			lblCR210 = new System.Windows.Forms.Label();
			lblCR211 = new System.Windows.Forms.Label();
			lblCR208 = new System.Windows.Forms.Label();
			starCR208 = new System.Windows.Forms.Label();
			cmbCR208 = new System.Windows.Forms.ComboBox();
			tabCntrlAddI_DME = new System.Windows.Forms.TabPage();
			grpDMECert = new System.Windows.Forms.GroupBox();
			descCR303 = new System.Windows.Forms.Label();
			btnCRC3Clear = new System.Windows.Forms.Button();
			btnCRC3Save = new System.Windows.Forms.Button();
			cmbCR301 = new System.Windows.Forms.ComboBox();
			txtCR303 = new System.Windows.Forms.TextBox();
			lblCR301 = new System.Windows.Forms.Label();
			lblCR303 = new System.Windows.Forms.Label();
			starCR301 = new System.Windows.Forms.Label();
			starCR303 = new System.Windows.Forms.Label();
			grpDMEService = new System.Windows.Forms.GroupBox();
			cmbSV506 = new System.Windows.Forms.ComboBox();
			starSV506 = new System.Windows.Forms.Label();
			lblSV506 = new System.Windows.Forms.Label();
			txtSV504 = new System.Windows.Forms.TextBox();
			starSV504 = new System.Windows.Forms.Label();
			lblSV504 = new System.Windows.Forms.Label();
			txtSV505 = new System.Windows.Forms.TextBox();
			starSV505 = new System.Windows.Forms.Label();
			lblSV505 = new System.Windows.Forms.Label();
			descSV503 = new System.Windows.Forms.Label();
			txtSV503 = new System.Windows.Forms.TextBox();
			starSV503 = new System.Windows.Forms.Label();
			lblSV503 = new System.Windows.Forms.Label();
			btnSV5Clear = new System.Windows.Forms.Button();
			btnSV5Save = new System.Windows.Forms.Button();
			btnHelpDME = new System.Windows.Forms.Button();
			tabCntrlAddI_Oxygen = new System.Windows.Forms.TabPage();
			grpHomeOxygenTherapyInformation = new System.Windows.Forms.GroupBox();
			btnHelpCR5 = new System.Windows.Forms.Button();
			btnCR5Save = new System.Windows.Forms.Button();
			cmbCertType = new System.Windows.Forms.ComboBox();
			txtCertCount = new System.Windows.Forms.TextBox();
			txtBlood = new System.Windows.Forms.TextBox();
			txtOxygen = new System.Windows.Forms.TextBox();
			cmbCR512 = new System.Windows.Forms.ComboBox();
			chkCR513 = new System.Windows.Forms.CheckBox();
			chkCR514 = new System.Windows.Forms.CheckBox();
			chkCR515 = new System.Windows.Forms.CheckBox();
			btnCR5Clear = new System.Windows.Forms.Button();
			lblCertType = new System.Windows.Forms.Label();
			lblCertCount = new System.Windows.Forms.Label();
			lblBlood = new System.Windows.Forms.Label();
			lblOxygen = new System.Windows.Forms.Label();
			lblCR512 = new System.Windows.Forms.Label();
			starCertType = new System.Windows.Forms.Label();
			starCertCount = new System.Windows.Forms.Label();
			starOxygen = new System.Windows.Forms.Label();
			tabCntrlAddI_CRC = new System.Windows.Forms.TabPage();
			SSTab5 = new System.Windows.Forms.TabControl();
			_SSTab5_TabPage0 = new System.Windows.Forms.TabPage();
			FrameAmb = new System.Windows.Forms.GroupBox();
			cmbCRC07 = new System.Windows.Forms.ComboBox();
			lblCRC07 = new System.Windows.Forms.Label();
			cmbCRC06 = new System.Windows.Forms.ComboBox();
			lblCRC06 = new System.Windows.Forms.Label();
			cmbCRC05 = new System.Windows.Forms.ComboBox();
			lblCRC05 = new System.Windows.Forms.Label();
			cmbCRC04 = new System.Windows.Forms.ComboBox();
			lblCRC04 = new System.Windows.Forms.Label();
			chkCRC02 = new System.Windows.Forms.CheckBox();
			_btnHelp_3 = new System.Windows.Forms.Button();
			cmbCRC03 = new System.Windows.Forms.ComboBox();
			btnCRCASave = new System.Windows.Forms.Button();
			btnCRCADelete = new System.Windows.Forms.Button();
			lstAmb = new System.Windows.Forms.ListView();
			lstAmb_Number = new System.Windows.Forms.ColumnHeader();
			lstAmb_Condition = new System.Windows.Forms.ColumnHeader();
			lstAmb_CondIndicator = new System.Windows.Forms.ColumnHeader();
			lblCRC03 = new System.Windows.Forms.Label();
			_SSTab5_TabPage1 = new System.Windows.Forms.TabPage();
			FrameHosp = new System.Windows.Forms.GroupBox();
			btnCRCClear = new System.Windows.Forms.Button();
			_cmdHelp_8 = new System.Windows.Forms.Button();
			cmbH = new System.Windows.Forms.ComboBox();
			cmdCRCSave = new System.Windows.Forms.Button();
			lblH = new System.Windows.Forms.Label();
			_Label81_50 = new System.Windows.Forms.Label();
			_SSTab5_TabPage2 = new System.Windows.Forms.TabPage();
			grpCRC_DME = new System.Windows.Forms.GroupBox();
			cmbCRCD07 = new System.Windows.Forms.ComboBox();
			lblCRCD07 = new System.Windows.Forms.Label();
			cmbCRCD06 = new System.Windows.Forms.ComboBox();
			lblCRCD06 = new System.Windows.Forms.Label();
			cmbCRCD05 = new System.Windows.Forms.ComboBox();
			lblCRCD05 = new System.Windows.Forms.Label();
			cmbCRCD04 = new System.Windows.Forms.ComboBox();
			lblCRCD04 = new System.Windows.Forms.Label();
			cmbCRCD03 = new System.Windows.Forms.ComboBox();
			lblCRCD03 = new System.Windows.Forms.Label();
			chkCRCD02 = new System.Windows.Forms.CheckBox();
			_cmdHelp_9 = new System.Windows.Forms.Button();
			btnCRCDDelete = new System.Windows.Forms.Button();
			btnCRCDSave = new System.Windows.Forms.Button();
			cmbCRCD01 = new System.Windows.Forms.ComboBox();
			lstDME = new System.Windows.Forms.ListView();
			lstDME_Category = new System.Windows.Forms.ColumnHeader();
			lstDME_Condition = new System.Windows.Forms.ColumnHeader();
			lstDME_CondIndicator = new System.Windows.Forms.ColumnHeader();
			lblCRCD01 = new System.Windows.Forms.Label();
			starDme01 = new System.Windows.Forms.Label();
			tabCntrlAddI_Repricing = new System.Windows.Forms.TabPage();
			tabCntrlAddI_HSD = new System.Windows.Forms.TabPage();
			Frame15 = new System.Windows.Forms.GroupBox();
			Frame13 = new System.Windows.Forms.GroupBox();
			cmbHSD08 = new System.Windows.Forms.ComboBox();
			cmbHSD07 = new System.Windows.Forms.ComboBox();
			lblHSD08 = new System.Windows.Forms.Label();
			lblHSD07 = new System.Windows.Forms.Label();
			Frame12 = new System.Windows.Forms.GroupBox();
			txtHSD06 = new System.Windows.Forms.TextBox();
			cmbHSD05 = new System.Windows.Forms.ComboBox();
			Frame11 = new System.Windows.Forms.GroupBox();
			txtHSD04 = new System.Windows.Forms.TextBox();
			cmbHSD03 = new System.Windows.Forms.ComboBox();
			lblHSD03 = new System.Windows.Forms.Label();
			_btnHelp_11 = new System.Windows.Forms.Button();
			txtHSD02 = new System.Windows.Forms.TextBox();
			btnHSDDelete = new System.Windows.Forms.Button();
			btnHSDSave = new System.Windows.Forms.Button();
			lstHSD = new System.Windows.Forms.ListView();
			_lstHSD_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
			_lstHSD_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
			_lstHSD_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
			lblHSD02 = new System.Windows.Forms.Label();
			tabCntrlAddI_PWK = new System.Windows.Forms.TabPage();
			tabNTE = new System.Windows.Forms.TabPage();
			groupBox1 = new System.Windows.Forms.GroupBox();
			btnClearNTE = new System.Windows.Forms.Button();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			btnSaveNTE = new System.Windows.Forms.Button();
			txtNTE_Desc = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			cmbNTE = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			cmdClearTPO_NTE = new System.Windows.Forms.Button();
			label3 = new System.Windows.Forms.Label();
			txtTPO_NTE = new System.Windows.Forms.TextBox();
			cmdSaveTPO_NTE = new System.Windows.Forms.Button();
			_SSTab2_TabPage2 = new System.Windows.Forms.TabPage();
			_SSTab2_TabPage1 = new System.Windows.Forms.TabPage();
			grpAdditionalIdentifiers = new System.Windows.Forms.GroupBox();
			cmbRefQualifier = new System.Windows.Forms.ComboBox();
			btnRefDelete = new System.Windows.Forms.Button();
			btnRefSave = new System.Windows.Forms.Button();
			txtRefCode = new System.Windows.Forms.TextBox();
			lstREF = new System.Windows.Forms.ListView();
			lstREF_IDQual = new System.Windows.Forms.ColumnHeader();
			lstREF_ID = new System.Windows.Forms.ColumnHeader();
			lblRefCode = new System.Windows.Forms.Label();
			lblRefQualifier = new System.Windows.Forms.Label();
			grpServiceLineDates = new System.Windows.Forms.GroupBox();
			dpDate = new HipaaCustomControls.DatePickerWithNull();
			btnDatSave = new System.Windows.Forms.Button();
			btnDatDelete = new System.Windows.Forms.Button();
			cmbDatQualifier = new System.Windows.Forms.ComboBox();
			lstDate = new System.Windows.Forms.ListView();
			_lstDate_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
			_lstDate_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
			lblDatQualifier = new System.Windows.Forms.Label();
			lblDatCode = new System.Windows.Forms.Label();
			grpServiceLinesAmounts = new System.Windows.Forms.GroupBox();
			btnAmtSave = new System.Windows.Forms.Button();
			btnAmtDelete = new System.Windows.Forms.Button();
			cmbAmtQualifier = new System.Windows.Forms.ComboBox();
			txtAmtCode = new System.Windows.Forms.TextBox();
			lstAmt = new System.Windows.Forms.ListView();
			_lstAmt_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
			_lstAmt_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
			lblAmtQualifier = new System.Windows.Forms.Label();
			lblAmtCode = new System.Windows.Forms.Label();
			_SSTab2_TabPage0 = new System.Windows.Forms.TabPage();
			btnNewLine = new System.Windows.Forms.Button();
			grpLineDetails = new System.Windows.Forms.GroupBox();
			btnChooseProcedure = new System.Windows.Forms.Button();
			dpDateTo = new HipaaCustomControls.DatePickerWithNull();
			dpDateFrom = new HipaaCustomControls.DatePickerWithNull();
			txtSV101_7 = new System.Windows.Forms.TextBox();
			cmbSV101_1 = new System.Windows.Forms.ComboBox();
			txtSV101_2 = new System.Windows.Forms.TextBox();
			txtSV101_3 = new System.Windows.Forms.TextBox();
			txtSV101_4 = new System.Windows.Forms.TextBox();
			txtSV101_5 = new System.Windows.Forms.TextBox();
			txtSV101_6 = new System.Windows.Forms.TextBox();
			txtSV102 = new System.Windows.Forms.TextBox();
			txtSV107_1 = new System.Windows.Forms.TextBox();
			txtSV107_2 = new System.Windows.Forms.TextBox();
			txtSV107_3 = new System.Windows.Forms.TextBox();
			txtSV107_4 = new System.Windows.Forms.TextBox();
			lblSV101_7 = new System.Windows.Forms.Label();
			starSV107 = new System.Windows.Forms.Label();
			starSV104 = new System.Windows.Forms.Label();
			lblSV101_1 = new System.Windows.Forms.Label();
			lblSV101_2 = new System.Windows.Forms.Label();
			lblModifier1 = new System.Windows.Forms.Label();
			lblVS105 = new System.Windows.Forms.Label();
			lblSV102 = new System.Windows.Forms.Label();
			lblSV107 = new System.Windows.Forms.Label();
			lblVS103 = new System.Windows.Forms.Label();
			lblSV104 = new System.Windows.Forms.Label();
			lblDateFrom = new System.Windows.Forms.Label();
			lblDateTo = new System.Windows.Forms.Label();
			starSV101_1 = new System.Windows.Forms.Label();
			starSV102 = new System.Windows.Forms.Label();
			starVS103 = new System.Windows.Forms.Label();
			starDateFrom = new System.Windows.Forms.Label();
			starSV101_2 = new System.Windows.Forms.Label();
			btnHelpLineDetails = new System.Windows.Forms.Button();
			btnDelete = new System.Windows.Forms.Button();
			btnSave = new System.Windows.Forms.Button();
			SSTab2 = new System.Windows.Forms.TabControl();
			_SSTab2_TabPage4 = new System.Windows.Forms.TabPage();
			_SSTab2_TabPage3.SuspendLayout();
			tabCntrlAddI.SuspendLayout();
			tabCntrlAddI_Ambulance.SuspendLayout();
			grpAmbulanceTransport.SuspendLayout();
			tabCntrlAddI_Chiropractic.SuspendLayout();
			grpSpinalManipulationService.SuspendLayout();
			tabCntrlAddI_DME.SuspendLayout();
			grpDMECert.SuspendLayout();
			grpDMEService.SuspendLayout();
			tabCntrlAddI_Oxygen.SuspendLayout();
			grpHomeOxygenTherapyInformation.SuspendLayout();
			tabCntrlAddI_CRC.SuspendLayout();
			SSTab5.SuspendLayout();
			_SSTab5_TabPage0.SuspendLayout();
			FrameAmb.SuspendLayout();
			_SSTab5_TabPage1.SuspendLayout();
			FrameHosp.SuspendLayout();
			_SSTab5_TabPage2.SuspendLayout();
			grpCRC_DME.SuspendLayout();
			tabCntrlAddI_HSD.SuspendLayout();
			Frame15.SuspendLayout();
			Frame13.SuspendLayout();
			Frame12.SuspendLayout();
			Frame11.SuspendLayout();
			tabNTE.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			_SSTab2_TabPage1.SuspendLayout();
			grpAdditionalIdentifiers.SuspendLayout();
			grpServiceLineDates.SuspendLayout();
			grpServiceLinesAmounts.SuspendLayout();
			_SSTab2_TabPage0.SuspendLayout();
			grpLineDetails.SuspendLayout();
			SSTab2.SuspendLayout();
			this.SuspendLayout();
			// 
			// _lstLine_ColumnHeader_1
			// 
			this._lstLine_ColumnHeader_1.Text = "No";
			this._lstLine_ColumnHeader_1.Width = 41;
			// 
			// _lstLine_ColumnHeader_2
			// 
			this._lstLine_ColumnHeader_2.Text = "Service From";
			this._lstLine_ColumnHeader_2.Width = 104;
			// 
			// _lstLine_ColumnHeader_3
			// 
			this._lstLine_ColumnHeader_3.Text = "Service To";
			this._lstLine_ColumnHeader_3.Width = 94;
			// 
			// _lstLine_ColumnHeader_4
			// 
			this._lstLine_ColumnHeader_4.Text = "Place";
			this._lstLine_ColumnHeader_4.Width = 54;
			// 
			// _lstLine_ColumnHeader_5
			// 
			this._lstLine_ColumnHeader_5.Text = "Procedures, Service or Supplies, Modifer";
			this._lstLine_ColumnHeader_5.Width = 274;
			// 
			// _lstLine_ColumnHeader_6
			// 
			this._lstLine_ColumnHeader_6.Text = "Charges";
			this._lstLine_ColumnHeader_6.Width = 81;
			// 
			// _lstLine_ColumnHeader_7
			// 
			this._lstLine_ColumnHeader_7.Text = "Diag. Pointer";
			this._lstLine_ColumnHeader_7.Width = 91;
			// 
			// _lstLine_ColumnHeader_8
			// 
			this._lstLine_ColumnHeader_8.Text = "Units";
			this._lstLine_ColumnHeader_8.Width = 61;
			// 
			// lstLine
			// 
			this.lstLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lstLine.BackColor = System.Drawing.Color.Moccasin;
			this.lstLine.CausesValidation = false;
			this.lstLine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lstLine_ColumnHeader_1,
            this._lstLine_ColumnHeader_2,
            this._lstLine_ColumnHeader_3,
            this._lstLine_ColumnHeader_4,
            this._lstLine_ColumnHeader_5,
            this._lstLine_ColumnHeader_6,
            this._lstLine_ColumnHeader_7,
            this._lstLine_ColumnHeader_8});
			this.lstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lstLine.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstLine.FullRowSelect = true;
			this.lstLine.GridLines = true;
			this.lstLine.HideSelection = false;
			this.lstLine.Location = new System.Drawing.Point(0, 358);
			this.lstLine.Name = "lstLine";
			this.lstLine.Size = new System.Drawing.Size(829, 160);
			this.lstLine.TabIndex = 1;
			this.lstLine.UseCompatibleStateImageBehavior = false;
			this.lstLine.View = System.Windows.Forms.View.Details;
			this.lstLine.DoubleClick += new System.EventHandler(this.LstLine_DoubleClick);
			// 
			// chkSV112
			// 
			this.chkSV112.AutoSize = true;
			this.chkSV112.BackColor = System.Drawing.SystemColors.Control;
			this.chkSV112.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSV112.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.chkSV112.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSV112.Location = new System.Drawing.Point(609, 234);
			this.chkSV112.Name = "chkSV112";
			this.chkSV112.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSV112.Size = new System.Drawing.Size(125, 20);
			this.chkSV112.TabIndex = 39;
			this.chkSV112.Text = "Family Planning ";
			this.ToolTipMain.SetToolTip(this.chkSV112, "Not in HCFA");
			this.chkSV112.UseVisualStyleBackColor = false;
			// 
			// chkSV111
			// 
			this.chkSV111.AutoSize = true;
			this.chkSV111.BackColor = System.Drawing.SystemColors.Control;
			this.chkSV111.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSV111.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.chkSV111.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSV111.Location = new System.Drawing.Point(354, 236);
			this.chkSV111.Name = "chkSV111";
			this.chkSV111.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSV111.Size = new System.Drawing.Size(73, 20);
			this.chkSV111.TabIndex = 37;
			this.chkSV111.Text = "EPSDT";
			this.ToolTipMain.SetToolTip(this.chkSV111, "HCFA Column 24 H");
			this.chkSV111.UseVisualStyleBackColor = false;
			// 
			// chkSV109
			// 
			this.chkSV109.AutoSize = true;
			this.chkSV109.BackColor = System.Drawing.SystemColors.Control;
			this.chkSV109.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSV109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.chkSV109.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSV109.Location = new System.Drawing.Point(476, 236);
			this.chkSV109.Name = "chkSV109";
			this.chkSV109.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSV109.Size = new System.Drawing.Size(96, 20);
			this.chkSV109.TabIndex = 38;
			this.chkSV109.Text = "Emergency";
			this.ToolTipMain.SetToolTip(this.chkSV109, "HCFA Column 24I");
			this.chkSV109.UseVisualStyleBackColor = false;
			// 
			// txtSV104
			// 
			this.txtSV104.AcceptsReturn = true;
			this.txtSV104.BackColor = System.Drawing.Color.LightCyan;
			this.txtSV104.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSV104.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtSV104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtSV104.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtSV104.Location = new System.Drawing.Point(314, 198);
			this.txtSV104.MaxLength = 15;
			this.txtSV104.Name = "txtSV104";
			this.txtSV104.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtSV104.Size = new System.Drawing.Size(73, 22);
			this.txtSV104.TabIndex = 31;
			this.ToolTipMain.SetToolTip(this.txtSV104, "HCFA Column 24G");
			this.txtSV104.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSV104_KeyPress);
			// 
			// cmbSV103
			// 
			this.cmbSV103.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSV103.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSV103.BackColor = System.Drawing.Color.LightCyan;
			this.cmbSV103.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSV103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbSV103.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSV103.Items.AddRange(new object[] {
            "UN - Unit",
            "F2 - International Unit",
            "MJ - Minutes"});
			this.cmbSV103.Location = new System.Drawing.Point(500, 198);
			this.cmbSV103.Name = "cmbSV103";
			this.cmbSV103.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbSV103.Size = new System.Drawing.Size(129, 24);
			this.cmbSV103.TabIndex = 34;
			this.ToolTipMain.SetToolTip(this.cmbSV103, "Not in HCFA, but needed.");
			// 
			// cmbSV105
			// 
			this.cmbSV105.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSV105.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSV105.BackColor = System.Drawing.Color.White;
			this.cmbSV105.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSV105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbSV105.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSV105.Location = new System.Drawing.Point(136, 42);
			this.cmbSV105.Name = "cmbSV105";
			this.cmbSV105.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbSV105.Size = new System.Drawing.Size(378, 24);
			this.cmbSV105.TabIndex = 6;
			this.cmbSV105.Tag = "Place";
			this.ToolTipMain.SetToolTip(this.cmbSV105, "HCFA Column 24B");
			// 
			// chkSV115
			// 
			this.chkSV115.AutoSize = true;
			this.chkSV115.BackColor = System.Drawing.SystemColors.Control;
			this.chkSV115.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSV115.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.chkSV115.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSV115.Location = new System.Drawing.Point(86, 234);
			this.chkSV115.Name = "chkSV115";
			this.chkSV115.Size = new System.Drawing.Size(216, 20);
			this.chkSV115.TabIndex = 44;
			this.chkSV115.Text = "Patient was exempt from co-pay";
			this.ToolTipMain.SetToolTip(this.chkSV115, "Not in HCFA");
			this.chkSV115.UseVisualStyleBackColor = false;
			// 
			// _SSTab2_TabPage3
			// 
			this._SSTab2_TabPage3.Controls.Add(this.tabCntrlAddI);
			this._SSTab2_TabPage3.Location = new System.Drawing.Point(4, 31);
			this._SSTab2_TabPage3.Name = "_SSTab2_TabPage3";
			this._SSTab2_TabPage3.Size = new System.Drawing.Size(821, 322);
			this._SSTab2_TabPage3.TabIndex = 3;
			this._SSTab2_TabPage3.Text = "Additional Information";
			// 
			// tabCntrlAddI
			// 
			this.tabCntrlAddI.CausesValidation = false;
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_Ambulance);
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_Chiropractic);
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_DME);
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_Oxygen);
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_CRC);
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_Repricing);
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_HSD);
			this.tabCntrlAddI.Controls.Add(this.tabCntrlAddI_PWK);
			this.tabCntrlAddI.Controls.Add(this.tabNTE);
			this.tabCntrlAddI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCntrlAddI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tabCntrlAddI.ForeColor = System.Drawing.Color.Green;
			this.tabCntrlAddI.ItemSize = new System.Drawing.Size(100, 27);
			this.tabCntrlAddI.Location = new System.Drawing.Point(0, 0);
			this.tabCntrlAddI.Multiline = true;
			this.tabCntrlAddI.Name = "tabCntrlAddI";
			this.tabCntrlAddI.SelectedIndex = 0;
			this.tabCntrlAddI.Size = new System.Drawing.Size(821, 322);
			this.tabCntrlAddI.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabCntrlAddI.TabIndex = 0;
			// 
			// tabCntrlAddI_Ambulance
			// 
			this.tabCntrlAddI_Ambulance.Controls.Add(this.grpAmbulanceTransport);
			this.tabCntrlAddI_Ambulance.Location = new System.Drawing.Point(4, 58);
			this.tabCntrlAddI_Ambulance.Name = "tabCntrlAddI_Ambulance";
			this.tabCntrlAddI_Ambulance.Size = new System.Drawing.Size(813, 260);
			this.tabCntrlAddI_Ambulance.TabIndex = 0;
			this.tabCntrlAddI_Ambulance.Text = "Ambulance ";
			// 
			// grpAmbulanceTransport
			// 
			this.grpAmbulanceTransport.BackColor = System.Drawing.SystemColors.Control;
			this.grpAmbulanceTransport.Controls.Add(this.txtQTY2);
			this.grpAmbulanceTransport.Controls.Add(this.txtQTY1);
			this.grpAmbulanceTransport.Controls.Add(this._btnHelp_4);
			this.grpAmbulanceTransport.Controls.Add(this.btnCR1Clear);
			this.grpAmbulanceTransport.Controls.Add(this.btnCR1Save);
			this.grpAmbulanceTransport.Controls.Add(this.txtCR102);
			this.grpAmbulanceTransport.Controls.Add(this.cmbCR103);
			this.grpAmbulanceTransport.Controls.Add(this.cmbCR104);
			this.grpAmbulanceTransport.Controls.Add(this.txtCR106);
			this.grpAmbulanceTransport.Controls.Add(this.txtCR109);
			this.grpAmbulanceTransport.Controls.Add(this.txtCR110);
			this.grpAmbulanceTransport.Controls.Add(this.lblQTY2);
			this.grpAmbulanceTransport.Controls.Add(this.lblQTY1);
			this.grpAmbulanceTransport.Controls.Add(this.descCR106);
			this.grpAmbulanceTransport.Controls.Add(this.descCR102);
			this.grpAmbulanceTransport.Controls.Add(this.lblCR102);
			this.grpAmbulanceTransport.Controls.Add(this.lblCR103);
			this.grpAmbulanceTransport.Controls.Add(this.lblCR104);
			this.grpAmbulanceTransport.Controls.Add(this.lblCR106);
			this.grpAmbulanceTransport.Controls.Add(this.lblCR109);
			this.grpAmbulanceTransport.Controls.Add(this.lblCR110);
			this.grpAmbulanceTransport.Controls.Add(this.lblReqCR103);
			this.grpAmbulanceTransport.Controls.Add(this.starCR104);
			this.grpAmbulanceTransport.Controls.Add(this.starCR106);
			this.grpAmbulanceTransport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpAmbulanceTransport.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpAmbulanceTransport.Location = new System.Drawing.Point(22, 2);
			this.grpAmbulanceTransport.Name = "grpAmbulanceTransport";
			this.grpAmbulanceTransport.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grpAmbulanceTransport.Size = new System.Drawing.Size(769, 257);
			this.grpAmbulanceTransport.TabIndex = 0;
			this.grpAmbulanceTransport.TabStop = false;
			this.grpAmbulanceTransport.Text = "Ambulance Transport";
			// 
			// txtQTY2
			// 
			this.txtQTY2.AcceptsReturn = true;
			this.txtQTY2.BackColor = System.Drawing.SystemColors.Window;
			this.txtQTY2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtQTY2.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtQTY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtQTY2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtQTY2.Location = new System.Drawing.Point(682, 48);
			this.txtQTY2.MaxLength = 15;
			this.txtQTY2.Name = "txtQTY2";
			this.txtQTY2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtQTY2.Size = new System.Drawing.Size(81, 22);
			this.txtQTY2.TabIndex = 9;
			this.txtQTY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtQTY2.Visible = false;
			this.txtQTY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtQTY2_KeyPress);
			// 
			// txtQTY1
			// 
			this.txtQTY1.AcceptsReturn = true;
			this.txtQTY1.BackColor = System.Drawing.SystemColors.Window;
			this.txtQTY1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtQTY1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtQTY1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtQTY1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtQTY1.Location = new System.Drawing.Point(682, 16);
			this.txtQTY1.MaxLength = 15;
			this.txtQTY1.Name = "txtQTY1";
			this.txtQTY1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtQTY1.Size = new System.Drawing.Size(81, 22);
			this.txtQTY1.TabIndex = 4;
			this.txtQTY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtQTY1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtQTY1_KeyPress);
			// 
			// _btnHelp_4
			// 
			this._btnHelp_4.BackColor = System.Drawing.SystemColors.Control;
			this._btnHelp_4.Cursor = System.Windows.Forms.Cursors.Default;
			this._btnHelp_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._btnHelp_4.ForeColor = System.Drawing.SystemColors.ControlText;
			this._btnHelp_4.Location = new System.Drawing.Point(8, 208);
			this._btnHelp_4.Name = "_btnHelp_4";
			this._btnHelp_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._btnHelp_4.Size = new System.Drawing.Size(57, 41);
			this._btnHelp_4.TabIndex = 21;
			this._btnHelp_4.Text = "Help";
			this._btnHelp_4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnHelp_4.UseVisualStyleBackColor = false;
			// btnCR1Clear
			// 
			this.btnCR1Clear.BackColor = System.Drawing.SystemColors.Control;
			this.btnCR1Clear.CausesValidation = false;
			this.btnCR1Clear.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCR1Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCR1Clear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCR1Clear.Location = new System.Drawing.Point(626, 208);
			this.btnCR1Clear.Name = "btnCR1Clear";
			this.btnCR1Clear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCR1Clear.Size = new System.Drawing.Size(65, 41);
			this.btnCR1Clear.TabIndex = 22;
			this.btnCR1Clear.Text = "&Clear";
			this.btnCR1Clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnCR1Clear.UseVisualStyleBackColor = false;
			this.btnCR1Clear.Click += new System.EventHandler(this.BtnCR1Clear_Click);
			// 
			// btnCR1Save
			// 
			this.btnCR1Save.BackColor = System.Drawing.SystemColors.Control;
			this.btnCR1Save.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCR1Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCR1Save.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCR1Save.Location = new System.Drawing.Point(698, 208);
			this.btnCR1Save.Name = "btnCR1Save";
			this.btnCR1Save.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCR1Save.Size = new System.Drawing.Size(65, 41);
			this.btnCR1Save.TabIndex = 23;
			this.btnCR1Save.Text = "&Save";
			this.btnCR1Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnCR1Save.UseVisualStyleBackColor = false;
			this.btnCR1Save.Click += new System.EventHandler(this.BtnCR1Save_Click);
			// 
			// txtCR102
			// 
			this.txtCR102.AcceptsReturn = true;
			this.txtCR102.BackColor = System.Drawing.Color.White;
			this.txtCR102.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCR102.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCR102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtCR102.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCR102.Location = new System.Drawing.Point(176, 48);
			this.txtCR102.MaxLength = 10;
			this.txtCR102.Name = "txtCR102";
			this.txtCR102.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCR102.Size = new System.Drawing.Size(57, 22);
			this.txtCR102.TabIndex = 6;
			this.txtCR102.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCR102.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR102_KeyPress);
			// 
			// cmbCR103
			// 
			this.cmbCR103.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCR103.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCR103.BackColor = System.Drawing.Color.LightCyan;
			this.cmbCR103.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbCR103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbCR103.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbCR103.Items.AddRange(new object[] {
            "R - Return Trip",
            "T - Transfer Trip",
            "X - Round Trip",
            "I - Initial Trip"});
			this.cmbCR103.Location = new System.Drawing.Point(176, 16);
			this.cmbCR103.Name = "cmbCR103";
			this.cmbCR103.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbCR103.Size = new System.Drawing.Size(225, 24);
			this.cmbCR103.TabIndex = 1;
			// 
			// cmbCR104
			// 
			this.cmbCR104.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCR104.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCR104.BackColor = System.Drawing.Color.LightCyan;
			this.cmbCR104.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbCR104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbCR104.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbCR104.Items.AddRange(new object[] {
            "A - Patient was transported to nearest facility for care ",
            "B - Patient was transported for the benefit of preferred physician",
            "C - Patient was transported for the nearness of family members",
            "D - Patient was transported for the care of a specialist ",
            "E - Patient transferred to rehabilitation facility"});
			this.cmbCR104.Location = new System.Drawing.Point(176, 82);
			this.cmbCR104.Name = "cmbCR104";
			this.cmbCR104.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbCR104.Size = new System.Drawing.Size(497, 24);
			this.cmbCR104.TabIndex = 11;
			// 
			// txtCR106
			// 
			this.txtCR106.AcceptsReturn = true;
			this.txtCR106.BackColor = System.Drawing.Color.LightCyan;
			this.txtCR106.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCR106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtCR106.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCR106.Location = new System.Drawing.Point(176, 112);
			this.txtCR106.MaxLength = 15;
			this.txtCR106.Name = "txtCR106";
			this.txtCR106.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCR106.Size = new System.Drawing.Size(57, 22);
			this.txtCR106.TabIndex = 15;
			this.txtCR106.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCR106.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR106_KeyPress);
			// 
			// txtCR109
			// 
			this.txtCR109.AcceptsReturn = true;
			this.txtCR109.BackColor = System.Drawing.Color.White;
			this.txtCR109.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCR109.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCR109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtCR109.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCR109.Location = new System.Drawing.Point(176, 144);
			this.txtCR109.MaxLength = 80;
			this.txtCR109.Name = "txtCR109";
			this.txtCR109.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCR109.Size = new System.Drawing.Size(497, 22);
			this.txtCR109.TabIndex = 18;
			// 
			// txtCR110
			// 
			this.txtCR110.AcceptsReturn = true;
			this.txtCR110.BackColor = System.Drawing.Color.White;
			this.txtCR110.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCR110.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCR110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtCR110.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCR110.Location = new System.Drawing.Point(176, 176);
			this.txtCR110.MaxLength = 80;
			this.txtCR110.Name = "txtCR110";
			this.txtCR110.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCR110.Size = new System.Drawing.Size(497, 22);
			this.txtCR110.TabIndex = 20;
			// 
			// lblQTY2
			// 
			this.lblQTY2.AutoSize = true;
			this.lblQTY2.BackColor = System.Drawing.SystemColors.Control;
			this.lblQTY2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblQTY2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblQTY2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblQTY2.Location = new System.Drawing.Point(451, 51);
			this.lblQTY2.Name = "lblQTY2";
			this.lblQTY2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblQTY2.Size = new System.Drawing.Size(230, 16);
			this.lblQTY2.TabIndex = 8;
			this.lblQTY2.Text = "Obstetric Anesthesia Additional Units:";
			this.lblQTY2.Visible = false;
			// 
			// lblQTY1
			// 
			this.lblQTY1.AutoSize = true;
			this.lblQTY1.BackColor = System.Drawing.SystemColors.Control;
			this.lblQTY1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblQTY1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblQTY1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblQTY1.Location = new System.Drawing.Point(521, 19);
			this.lblQTY1.Name = "lblQTY1";
			this.lblQTY1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblQTY1.Size = new System.Drawing.Size(160, 16);
			this.lblQTY1.TabIndex = 3;
			this.lblQTY1.Text = "Ambulance Patient Count:";
			// 
			// descCR106
			// 
			this.descCR106.AutoSize = true;
			this.descCR106.BackColor = System.Drawing.SystemColors.Control;
			this.descCR106.Cursor = System.Windows.Forms.Cursors.Default;
			this.descCR106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.descCR106.ForeColor = System.Drawing.SystemColors.ControlText;
			this.descCR106.Location = new System.Drawing.Point(239, 115);
			this.descCR106.Name = "descCR106";
			this.descCR106.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.descCR106.Size = new System.Drawing.Size(40, 16);
			this.descCR106.TabIndex = 16;
			this.descCR106.Text = "Miles";
			// 
			// descCR102
			// 
			this.descCR102.AutoSize = true;
			this.descCR102.BackColor = System.Drawing.SystemColors.Control;
			this.descCR102.Cursor = System.Windows.Forms.Cursors.Default;
			this.descCR102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.descCR102.ForeColor = System.Drawing.SystemColors.ControlText;
			this.descCR102.Location = new System.Drawing.Point(239, 51);
			this.descCR102.Name = "descCR102";
			this.descCR102.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.descCR102.Size = new System.Drawing.Size(54, 16);
			this.descCR102.TabIndex = 7;
			this.descCR102.Text = "Pounds";
			// 
			// lblCR102
			// 
			this.lblCR102.AutoSize = true;
			this.lblCR102.BackColor = System.Drawing.SystemColors.Control;
			this.lblCR102.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCR102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblCR102.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCR102.Location = new System.Drawing.Point(78, 51);
			this.lblCR102.Name = "lblCR102";
			this.lblCR102.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCR102.Size = new System.Drawing.Size(97, 16);
			this.lblCR102.TabIndex = 5;
			this.lblCR102.Text = "Patient Weight:";
			this.lblCR102.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCR103
			// 
			this.lblCR103.AutoSize = true;
			this.lblCR103.BackColor = System.Drawing.SystemColors.Control;
			this.lblCR103.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCR103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblCR103.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCR103.Location = new System.Drawing.Point(70, 19);
			this.lblCR103.Name = "lblCR103";
			this.lblCR103.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCR103.Size = new System.Drawing.Size(105, 16);
			this.lblCR103.TabIndex = 0;
			this.lblCR103.Text = "Transport Code:";
			this.lblCR103.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCR104
			// 
			this.lblCR104.AutoSize = true;
			this.lblCR104.BackColor = System.Drawing.SystemColors.Control;
			this.lblCR104.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCR104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblCR104.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCR104.Location = new System.Drawing.Point(19, 85);
			this.lblCR104.Name = "lblCR104";
			this.lblCR104.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCR104.Size = new System.Drawing.Size(156, 16);
			this.lblCR104.TabIndex = 10;
			this.lblCR104.Text = "Transport Reason Code:";
			this.lblCR104.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCR106
			// 
			this.lblCR106.AutoSize = true;
			this.lblCR106.BackColor = System.Drawing.SystemColors.Control;
			this.lblCR106.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCR106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblCR106.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCR106.Location = new System.Drawing.Point(50, 115);
			this.lblCR106.Name = "lblCR106";
			this.lblCR106.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCR106.Size = new System.Drawing.Size(125, 16);
			this.lblCR106.TabIndex = 13;
			this.lblCR106.Text = "Transport Distance:";
			this.lblCR106.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCR109
			// 
			this.lblCR109.AutoSize = true;
			this.lblCR109.BackColor = System.Drawing.SystemColors.Control;
			this.lblCR109.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCR109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblCR109.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCR109.Location = new System.Drawing.Point(105, 147);
			this.lblCR109.Name = "lblCR109";
			this.lblCR109.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCR109.Size = new System.Drawing.Size(70, 16);
			this.lblCR109.TabIndex = 17;
			this.lblCR109.Text = "Trip Desc:";
			this.lblCR109.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCR110
			// 
			this.lblCR110.AutoSize = true;
			this.lblCR110.BackColor = System.Drawing.SystemColors.Control;
			this.lblCR110.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCR110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblCR110.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCR110.Location = new System.Drawing.Point(57, 179);
			this.lblCR110.Name = "lblCR110";
			this.lblCR110.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCR110.Size = new System.Drawing.Size(118, 16);
			this.lblCR110.TabIndex = 19;
			this.lblCR110.Text = "Stretcher Purpose:";
			this.lblCR110.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblReqCR103
			// 
			this.lblReqCR103.BackColor = System.Drawing.SystemColors.Control;
			this.lblReqCR103.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblReqCR103.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblReqCR103.ForeColor = System.Drawing.Color.Red;
			this.lblReqCR103.Location = new System.Drawing.Point(400, 16);
			this.lblReqCR103.Name = "lblReqCR103";
			this.lblReqCR103.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblReqCR103.Size = new System.Drawing.Size(9, 17);
			this.lblReqCR103.TabIndex = 2;
			this.lblReqCR103.Text = "*";
			this.lblReqCR103.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// starCR104
			// 
			this.starCR104.BackColor = System.Drawing.SystemColors.Control;
			this.starCR104.Cursor = System.Windows.Forms.Cursors.Default;
			this.starCR104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.starCR104.ForeColor = System.Drawing.Color.Red;
			this.starCR104.Location = new System.Drawing.Point(674, 80);
			this.starCR104.Name = "starCR104";
			this.starCR104.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.starCR104.Size = new System.Drawing.Size(13, 21);
			this.starCR104.TabIndex = 12;
			this.starCR104.Text = "*";
			this.starCR104.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// starCR106
			// 
			this.starCR106.BackColor = System.Drawing.SystemColors.Control;
			this.starCR106.Cursor = System.Windows.Forms.Cursors.Default;
			this.starCR106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.starCR106.ForeColor = System.Drawing.Color.Red;
			this.starCR106.Location = new System.Drawing.Point(232, 109);
			this.starCR106.Name = "starCR106";
			this.starCR106.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.starCR106.Size = new System.Drawing.Size(12, 23);
			this.starCR106.TabIndex = 14;
			this.starCR106.Text = "*";
			this.starCR106.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tabCntrlAddI_Chiropractic
			// 
			this.tabCntrlAddI_Chiropractic.Controls.Add(this.grpSpinalManipulationService);
			this.tabCntrlAddI_Chiropractic.Location = new System.Drawing.Point(4, 58);
			this.tabCntrlAddI_Chiropractic.Name = "tabCntrlAddI_Chiropractic";
			this.tabCntrlAddI_Chiropractic.Size = new System.Drawing.Size(813, 260);
			this.tabCntrlAddI_Chiropractic.TabIndex = 1;
			this.tabCntrlAddI_Chiropractic.Text = "Chiropratic";
			// 
			// grpSpinalManipulationService
			// 
			this.grpSpinalManipulationService.BackColor = System.Drawing.SystemColors.Control;
			this.grpSpinalManipulationService.Controls.Add(this._btnHelp_5);
			this.grpSpinalManipulationService.Controls.Add(this.btnCR2Clear);
			this.grpSpinalManipulationService.Controls.Add(this.btnCR2Save);
			this.grpSpinalManipulationService.Controls.Add(this.txtCR210);
			this.grpSpinalManipulationService.Controls.Add(this.txtCR211);
			this.grpSpinalManipulationService.Controls.Add(this.chkCR212);
			this.grpSpinalManipulationService.Controls.Add(this.lblCR210);
			this.grpSpinalManipulationService.Controls.Add(this.lblCR211);
			this.grpSpinalManipulationService.Controls.Add(this.lblCR208);
			this.grpSpinalManipulationService.Controls.Add(this.starCR208);
			this.grpSpinalManipulationService.Controls.Add(this.cmbCR208);
			this.grpSpinalManipulationService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpSpinalManipulationService.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpSpinalManipulationService.Location = new System.Drawing.Point(8, 10);
			this.grpSpinalManipulationService.Name = "grpSpinalManipulationService";
			this.grpSpinalManipulationService.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grpSpinalManipulationService.Size = new System.Drawing.Size(793, 184);
			this.grpSpinalManipulationService.TabIndex = 0;
			this.grpSpinalManipulationService.TabStop = false;
			this.grpSpinalManipulationService.Text = "Spinal Manipulation Service";
			// 
			// _btnHelp_5
			// 
			this._btnHelp_5.BackColor = System.Drawing.SystemColors.Control;
			this._btnHelp_5.Cursor = System.Windows.Forms.Cursors.Default;
			this._btnHelp_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._btnHelp_5.ForeColor = System.Drawing.SystemColors.ControlText;
			this._btnHelp_5.Location = new System.Drawing.Point(6, 132);
			this._btnHelp_5.Name = "_btnHelp_5";
			this._btnHelp_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._btnHelp_5.Size = new System.Drawing.Size(65, 41);
			this._btnHelp_5.TabIndex = 23;
			this._btnHelp_5.Text = "Help";
			this._btnHelp_5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnHelp_5.UseVisualStyleBackColor = false;
			// btnCR2Clear
			// 
			this.btnCR2Clear.BackColor = System.Drawing.SystemColors.Control;
			this.btnCR2Clear.CausesValidation = false;
			this.btnCR2Clear.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCR2Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCR2Clear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCR2Clear.Location = new System.Drawing.Point(650, 132);
			this.btnCR2Clear.Name = "btnCR2Clear";
			this.btnCR2Clear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCR2Clear.Size = new System.Drawing.Size(65, 41);
			this.btnCR2Clear.TabIndex = 24;
			this.btnCR2Clear.Text = "&Clear";
			this.btnCR2Clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnCR2Clear.UseVisualStyleBackColor = false;
			this.btnCR2Clear.Click += new System.EventHandler(this.BtnCR2Clear_Click);
			// 
			// btnCR2Save
			// 
			this.btnCR2Save.BackColor = System.Drawing.SystemColors.Control;
			this.btnCR2Save.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCR2Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCR2Save.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCR2Save.Location = new System.Drawing.Point(722, 132);
			this.btnCR2Save.Name = "btnCR2Save";
			this.btnCR2Save.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCR2Save.Size = new System.Drawing.Size(65, 41);
			this.btnCR2Save.TabIndex = 25;
			this.btnCR2Save.Text = "&Save";
			this.btnCR2Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnCR2Save.UseVisualStyleBackColor = false;
			this.btnCR2Save.Click += new System.EventHandler(this.BtnCR2Save_Click);
			// 
			// txtCR210
			// 
			this.txtCR210.AcceptsReturn = true;
			this.txtCR210.BackColor = System.Drawing.Color.White;
			this.txtCR210.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCR210.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCR210.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtCR210.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCR210.Location = new System.Drawing.Point(288, 50);
			this.txtCR210.MaxLength = 0;
			this.txtCR210.Name = "txtCR210";
			this.txtCR210.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCR210.Size = new System.Drawing.Size(361, 22);
			this.txtCR210.TabIndex = 20;
			// 
			// txtCR211
			// 
			this.txtCR211.AcceptsReturn = true;
			this.txtCR211.BackColor = System.Drawing.Color.White;
			this.txtCR211.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCR211.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCR211.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtCR211.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCR211.Location = new System.Drawing.Point(288, 82);
			this.txtCR211.MaxLength = 0;
			this.txtCR211.Name = "txtCR211";
			this.txtCR211.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCR211.Size = new System.Drawing.Size(361, 22);
			this.txtCR211.TabIndex = 22;
			// 
			// chkCR212
			// 
			this.chkCR212.AutoSize = true;
			this.chkCR212.BackColor = System.Drawing.SystemColors.Control;
			this.chkCR212.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkCR212.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.chkCR212.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkCR212.Location = new System.Drawing.Point(288, 110);
			this.chkCR212.Name = "chkCR212";
			this.chkCR212.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkCR212.Size = new System.Drawing.Size(123, 20);
			this.chkCR212.TabIndex = 18;
			this.chkCR212.Text = "X-Ray available";
			this.chkCR212.UseVisualStyleBackColor = false;
			// 
			// lblCR210
			// 
			this.lblCR210.AutoSize = true;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
		#endregion
	}
}
