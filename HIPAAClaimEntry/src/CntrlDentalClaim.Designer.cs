#pragma warning disable IDE0044, IDE1006, CS0108, CA1416, CS8618, CS0414, CS0162, CS0219, CS8625, CS0067

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimEntry
{
    internal partial class CntrlDentalClaim : UserControl, HIPAAClaimEntry.Classes.IClaimControl
    {
        private IContainer components;
        public ToolTip ToolTipMain;
        public CheckBox chkDN1_3;
        public TextBox txtDN1_1;
        public TextBox txtDN1_2;
        public TextBox txtDiagOther;
        public TextBox txtPriDiag;
        public CheckBox chkOther;
        public CheckBox chkEmployment;
        public CheckBox chkAuto;
        public ComboBox cmbRefIDQual;
        public TextBox txtRefID;
        public TextBox txtK3;
        public TextBox txtNTE;
        public TabControl TabCntrlDental;
        public TabPage tabCntrlDental_Claim;
        public GroupBox grpMainClaimDetails;
        public HipaaCustomControls.DatePickerWithNull dpReceivedDate;
        public Label lblReceivedDate;
        public GroupBox grpTreatmentCause;
        public TextBox txtCountry;
        public ComboBox cmbState;
        public Label lblCountry;
        public Label lblState;
        public Button btnHelp_1;
        public ComboBox cmbCLM08;
        public ComboBox cmbCLM06;
        public CheckBox chkPredetermination;
        public TextBox txtPatientPaid;
        public Button btnClaimClear;
        public Button btnClaimSave;
        public ComboBox cmbCLM20;
        public ComboBox cmbCLM12;
        public ComboBox cmbCLM09;
        public ComboBox cmbCLM05_3;
        public ComboBox cmbCLM07;
        public ComboBox cmbCLM05_1;
        public TextBox txtCLM01;
        public TextBox txtCLM02;
        public Label lblCLM08;
        public Label lblCLM06;
        public Label starCLM06;
        public Label starCLM08;
        public Label lblPatientPaid;
        public Label starCLM09;
        public Label starCLM07;
        public Label starCLM05_1;
        public Label starCLM05_3;
        public Label starCLM02;
        public Label starCLM01;
        public Label lblCLM20;
        public Label lblCLM12;
        public Label lblCLM09;
        public Label lblCLM05_3;
        public Label lblCLM07;
        public Label lblCLM05_1;
        public Label lblCLM01;
        public Label lblCLM02;
        public TabPage tabCntrlDental_AddI;
        public GroupBox grpNTE;
        public Button btnNTESave;
        public Button btnNTEClear;
        public GroupBox grpK3;
        public Button btnK3Save;
        public Button btnK3Clear;
        public GroupBox grpREF;
        public Button btnHelp_7;
        public Button btnRefDelete;
        public Button btnRefSave;
        public ListView lstREF;
        public ColumnHeader lstREF_Qual;
        public ColumnHeader lstREF_ID;
        public Label lblRefIDQual;
        public Label lblRefID;
        public GroupBox grpAdditionalDate;
        public HipaaCustomControls.DatePickerWithNull dpDateTo;
        public HipaaCustomControls.DatePickerWithNull dpDate;
        public Button btnHelp_0;
        public ComboBox cmbDates;
        public Button btnDateSave;
        public Button btnDateDelete;
        public ListView lstDate;
        public ColumnHeader lstDate_Qual;
        public ColumnHeader lstDate_Date;
        public Label lblDateTo;
        public Label lblDates;
        public Label lblDate;
        public TabPage tabCntrlDental_Treatment;
        public GroupBox grpDN1;
        public Button btnDN1Help;
        public Button btnDN1Clear;
        public Button btnDN1Save;
        public Label lblDN1_1;
        public Label lblDN1_2;
        public TabPage tabCntrlDental_Tooth;
        public Button btnHelp_3;
        public GroupBox grpToothStatus;
        public ComboBox cmbToothNumber;
        public ComboBox cmbToothStatus;
        public Button btnToothDelete;
        public Button btnToothSave;
        public ListView lstTooth;
        public ColumnHeader _lstTooth_ColumnHeader_1;
        public ColumnHeader _lstTooth_ColumnHeader_2;
        public Label lblToothStatus;
        public Label lblToothNumber;
        public TabPage tabCntrlDental_PWK;
        public Button btnPWKHelp;
        public GroupBox grpContactInformation;
        public Button btnCN1Save;
        public Button btnCN1Clear;
        public TextBox txtCN1_6;
        public TextBox txtCN1_5;
        public TextBox txtCN1_4;
        public TextBox txtCN1_3;
        public TextBox txtCN1_2;
        public ComboBox cmbCN1_1;
        public Label starCN1_1;
        public Label lblCN1_6;
        public Label lblCN1_5;
        public Label lblCN1_4;
        public Label lblCN1_3;
        public Label lblCN1_2;
        public Label lblCN1_1;
        public GroupBox grpPWK;
        public ListView lstPWK;
        public ColumnHeader lstPWK_ReportType;
        public ColumnHeader lstPWK_Transmission;
        public ColumnHeader lstPWK_ControlNo;
        public Button btnPWKDelete;
        public Button btnPWKSave;
        public TextBox txtPWKControlNo;
        public Label lblPWKControlNo;
        public Label lblPWKTrans;
        public Label lblPWKReport;
        public ComboBox cmbPWKReport;
        public ComboBox cmbPWKTrans;
        public Label starPWKTrans;
        public Label starPWKReport;
        public Label starPWKControlNo;
        public TabPage tabCntrlDental_Repricing;
        public GroupBox grpRepricing;
        public Button btnHCPHelp;
        public Button btnHCPSave;
        public Button btnHCPClear;
        public ComboBox cmbHCP01;
        public TextBox txtHCP02;
        public TextBox txtHCP03;
        public TextBox txtHCP04;
        public TextBox txtHCP05;
        public TextBox txtHCP06;
        public ComboBox cmbHCP13;
        public ComboBox cmbHCP14;
        public ComboBox cmbHCP15;
        public Label lblHCP01;
        public Label lblHCP02;
        public Label lblHCP03;
        public Label lblHCP04;
        public Label lblHCP05;
        public Label lblHCP06;
        public Label lblHCP13;
        public Label lblHCP14;
        public Label lblHCP15;
        public Label starHCP01;
        public Label starHCP02;
        public TabPage tabCntrlDental_Diagnosis;
        public GroupBox grpOtherDiagnosis;
        public Button btnDiagOtherDelete;
        public Button btnDiagOtherSave;
        public ComboBox cmbDiagOtherType;
        public ListView lstDiagOther;
        public ColumnHeader lstDiagOther_Type;
        public ColumnHeader lstDiagOther_Code;
        public ColumnHeader lstDiagOther_Desc;
        public Label lblDiagOther;
        public Label lblRFV_4;
        public GroupBox grpPrincipalDiagnosis;
        public Label lblPriDiagDesc;
        public Label lblPriDiagType;
        public TextBox txtPriDiagDesc;
        public Button btnPrinDiagClear;
        public Button btnPrinDiagSave;
        public ComboBox cmbPriDiagType;
        public Label starPriDiag;
        public Label lblPriDiag;
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTipMain = new ToolTip(this.components);
            this.chkDN1_3 = new CheckBox();
            this.txtDN1_1 = new TextBox();
            this.txtDN1_2 = new TextBox();
            this.txtDiagOther = new TextBox();
            this.txtPriDiag = new TextBox();
            this.chkOther = new CheckBox();
            this.chkEmployment = new CheckBox();
            this.chkAuto = new CheckBox();
            this.cmbRefIDQual = new ComboBox();
            this.txtRefID = new TextBox();
            this.txtK3 = new TextBox();
            this.txtNTE = new TextBox();
            this.TabCntrlDental = new TabControl();
            this.tabCntrlDental_Claim = new TabPage();
            this.grpMainClaimDetails = new GroupBox();
            this.dpReceivedDate = new HipaaCustomControls.DatePickerWithNull();
            this.lblReceivedDate = new Label();
            this.grpTreatmentCause = new GroupBox();
            this.txtCountry = new TextBox();
            this.cmbState = new ComboBox();
            this.lblCountry = new Label();
            this.lblState = new Label();
            this.btnHelp_1 = new Button();
            this.cmbCLM08 = new ComboBox();
            this.cmbCLM06 = new ComboBox();
            this.chkPredetermination = new CheckBox();
            this.txtPatientPaid = new TextBox();
            this.btnClaimClear = new Button();
            this.btnClaimSave = new Button();
            this.cmbCLM20 = new ComboBox();
            this.cmbCLM12 = new ComboBox();
            this.cmbCLM09 = new ComboBox();
            this.cmbCLM05_3 = new ComboBox();
            this.cmbCLM07 = new ComboBox();
            this.cmbCLM05_1 = new ComboBox();
            this.txtCLM01 = new TextBox();
            this.txtCLM02 = new TextBox();
            this.lblCLM08 = new Label();
            this.lblCLM06 = new Label();
            this.starCLM06 = new Label();
            this.starCLM08 = new Label();
            this.lblPatientPaid = new Label();
            this.starCLM09 = new Label();
            this.starCLM07 = new Label();
            this.starCLM05_1 = new Label();
            this.starCLM05_3 = new Label();
            this.starCLM02 = new Label();
            this.starCLM01 = new Label();
            this.lblCLM20 = new Label();
            this.lblCLM12 = new Label();
            this.lblCLM09 = new Label();
            this.lblCLM05_3 = new Label();
            this.lblCLM07 = new Label();
            this.lblCLM05_1 = new Label();
            this.lblCLM01 = new Label();
            this.lblCLM02 = new Label();
            this.tabCntrlDental_AddI = new TabPage();
            this.grpNTE = new GroupBox();
            this.btnNTESave = new Button();
            this.btnNTEClear = new Button();
            this.grpK3 = new GroupBox();
            this.btnK3Save = new Button();
            this.btnK3Clear = new Button();
            this.grpREF = new GroupBox();
            this.btnHelp_7 = new Button();
            this.btnRefDelete = new Button();
            this.btnRefSave = new Button();
            this.lstREF = new ListView();
            this.lstREF_Qual = new ColumnHeader();
            this.lstREF_ID = new ColumnHeader();
            this.lblRefIDQual = new Label();
            this.lblRefID = new Label();
            this.grpAdditionalDate = new GroupBox();
            this.dpDateTo = new HipaaCustomControls.DatePickerWithNull();
            this.dpDate = new HipaaCustomControls.DatePickerWithNull();
            this.btnHelp_0 = new Button();
            this.cmbDates = new ComboBox();
            this.btnDateSave = new Button();
            this.btnDateDelete = new Button();
            this.lstDate = new ListView();
            this.lstDate_Qual = new ColumnHeader();
            this.lstDate_Date = new ColumnHeader();
            this.lblDateTo = new Label();
            this.lblDates = new Label();
            this.lblDate = new Label();
            this.tabCntrlDental_Treatment = new TabPage();
            this.grpDN1 = new GroupBox();
            this.btnDN1Help = new Button();
            this.btnDN1Clear = new Button();
            this.btnDN1Save = new Button();
            this.lblDN1_1 = new Label();
            this.lblDN1_2 = new Label();
            this.tabCntrlDental_Tooth = new TabPage();
            this.btnHelp_3 = new Button();
            this.grpToothStatus = new GroupBox();
            this.cmbToothNumber = new ComboBox();
            this.cmbToothStatus = new ComboBox();
            this.btnToothDelete = new Button();
            this.btnToothSave = new Button();
            this.lstTooth = new ListView();
            this._lstTooth_ColumnHeader_1 = new ColumnHeader();
            this._lstTooth_ColumnHeader_2 = new ColumnHeader();
            this.lblToothStatus = new Label();
            this.lblToothNumber = new Label();
            this.tabCntrlDental_PWK = new TabPage();
            this.btnPWKHelp = new Button();
            this.grpContactInformation = new GroupBox();
            this.btnCN1Save = new Button();
            this.btnCN1Clear = new Button();
            this.txtCN1_6 = new TextBox();
            this.txtCN1_5 = new TextBox();
            this.txtCN1_4 = new TextBox();
            this.txtCN1_3 = new TextBox();
            this.txtCN1_2 = new TextBox();
            this.cmbCN1_1 = new ComboBox();
            this.starCN1_1 = new Label();
            this.lblCN1_6 = new Label();
            this.lblCN1_5 = new Label();
            this.lblCN1_4 = new Label();
            this.lblCN1_3 = new Label();
            this.lblCN1_2 = new Label();
            this.lblCN1_1 = new Label();
            this.grpPWK = new GroupBox();
            this.lstPWK = new ListView();
            this.lstPWK_ReportType = new ColumnHeader();
            this.lstPWK_Transmission = new ColumnHeader();
            this.lstPWK_ControlNo = new ColumnHeader();
            this.btnPWKDelete = new Button();
            this.btnPWKSave = new Button();
            this.txtPWKControlNo = new TextBox();
            this.lblPWKControlNo = new Label();
            this.lblPWKTrans = new Label();
            this.lblPWKReport = new Label();
            this.cmbPWKReport = new ComboBox();
            this.cmbPWKTrans = new ComboBox();
            this.starPWKTrans = new Label();
            this.starPWKReport = new Label();
            this.starPWKControlNo = new Label();
            this.tabCntrlDental_Repricing = new TabPage();
            this.grpRepricing = new GroupBox();
            this.btnHCPHelp = new Button();
            this.btnHCPSave = new Button();
            this.btnHCPClear = new Button();
            this.cmbHCP01 = new ComboBox();
            this.txtHCP02 = new TextBox();
            this.txtHCP03 = new TextBox();
            this.txtHCP04 = new TextBox();
            this.txtHCP05 = new TextBox();
            this.txtHCP06 = new TextBox();
            this.cmbHCP13 = new ComboBox();
            this.cmbHCP14 = new ComboBox();
            this.cmbHCP15 = new ComboBox();
            this.lblHCP01 = new Label();
            this.lblHCP02 = new Label();
            this.lblHCP03 = new Label();
            this.lblHCP04 = new Label();
            this.lblHCP05 = new Label();
            this.lblHCP06 = new Label();
            this.lblHCP13 = new Label();
            this.lblHCP14 = new Label();
            this.lblHCP15 = new Label();
            this.starHCP01 = new Label();
            this.starHCP02 = new Label();
            this.tabCntrlDental_Diagnosis = new TabPage();
            this.grpOtherDiagnosis = new GroupBox();
            this.btnDiagOtherDelete = new Button();
            this.btnDiagOtherSave = new Button();
            this.cmbDiagOtherType = new ComboBox();
            this.lstDiagOther = new ListView();
            this.lstDiagOther_Type = new ColumnHeader();
            this.lstDiagOther_Code = new ColumnHeader();
            this.lstDiagOther_Desc = new ColumnHeader();
            this.lblDiagOther = new Label();
            this.lblRFV_4 = new Label();
            this.grpPrincipalDiagnosis = new GroupBox();
            this.lblPriDiagDesc = new Label();
            this.lblPriDiagType = new Label();
            this.txtPriDiagDesc = new TextBox();
            this.btnPrinDiagClear = new Button();
            this.btnPrinDiagSave = new Button();
            this.cmbPriDiagType = new ComboBox();
            this.starPriDiag = new Label();
            this.lblPriDiag = new Label();
            this.TabCntrlDental.SuspendLayout();
            this.tabCntrlDental_Claim.SuspendLayout();
            this.grpMainClaimDetails.SuspendLayout();
            this.grpTreatmentCause.SuspendLayout();
            this.tabCntrlDental_AddI.SuspendLayout();
            this.grpNTE.SuspendLayout();
            this.grpK3.SuspendLayout();
            this.grpREF.SuspendLayout();
            this.grpAdditionalDate.SuspendLayout();
            this.tabCntrlDental_Treatment.SuspendLayout();
            this.grpDN1.SuspendLayout();
            this.tabCntrlDental_Tooth.SuspendLayout();
            this.grpToothStatus.SuspendLayout();
            this.tabCntrlDental_PWK.SuspendLayout();
            this.grpContactInformation.SuspendLayout();
            this.grpPWK.SuspendLayout();
            this.tabCntrlDental_Repricing.SuspendLayout();
            this.grpRepricing.SuspendLayout();
            this.tabCntrlDental_Diagnosis.SuspendLayout();
            this.grpOtherDiagnosis.SuspendLayout();
            this.grpPrincipalDiagnosis.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDN1_3
            // 
            this.chkDN1_3.AutoSize = true;
            this.chkDN1_3.BackColor = System.Drawing.SystemColors.Control;
            this.chkDN1_3.Cursor = Cursors.Default;
            this.chkDN1_3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkDN1_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDN1_3.Location = new Point(185, 93);
            this.chkDN1_3.Name = "chkDN1_3";
            this.chkDN1_3.RightToLeft = RightToLeft.No;
            this.chkDN1_3.Size = new Size(543, 29);
            this.chkDN1_3.TabIndex = 4;
            this.chkDN1_3.Text = "Services reported on the claim are for orthodontic purposes";
            this.ToolTipMain.SetToolTip(this.chkDN1_3, "ADA 2000  Field 52");
            this.chkDN1_3.UseVisualStyleBackColor = false;
            // 
            // txtDN1_1
            // 
            this.txtDN1_1.AcceptsReturn = true;
            this.txtDN1_1.BackColor = System.Drawing.SystemColors.Window;
            this.txtDN1_1.CharacterCasing = CharacterCasing.Upper;
            this.txtDN1_1.Cursor = Cursors.IBeam;
            this.txtDN1_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtDN1_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDN1_1.Location = new Point(370, 27);
            this.txtDN1_1.MaxLength = 0;
            this.txtDN1_1.Name = "txtDN1_1";
            this.txtDN1_1.RightToLeft = RightToLeft.No;
            this.txtDN1_1.Size = new Size(118, 26);
            this.txtDN1_1.TabIndex = 0;
            this.txtDN1_1.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtDN1_1, "ADA 2000  Field 52");
            this.txtDN1_1.KeyPress += new KeyPressEventHandler(this.TxtDN1_1_KeyPress);
            // 
            // txtDN1_2
            // 
            this.txtDN1_2.AcceptsReturn = true;
            this.txtDN1_2.BackColor = System.Drawing.SystemColors.Window;
            this.txtDN1_2.CharacterCasing = CharacterCasing.Upper;
            this.txtDN1_2.Cursor = Cursors.IBeam;
            this.txtDN1_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtDN1_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDN1_2.Location = new Point(370, 59);
            this.txtDN1_2.MaxLength = 0;
            this.txtDN1_2.Name = "txtDN1_2";
            this.txtDN1_2.RightToLeft = RightToLeft.No;
            this.txtDN1_2.Size = new Size(118, 26);
            this.txtDN1_2.TabIndex = 1;
            this.txtDN1_2.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtDN1_2, "ADA 2000  Field 52");
            this.txtDN1_2.KeyPress += new KeyPressEventHandler(this.TxtDN1_2_KeyPress);
            // 
            // txtDiagOther
            // 
            this.txtDiagOther.AcceptsReturn = true;
            this.txtDiagOther.BackColor = System.Drawing.Color.White;
            this.txtDiagOther.CharacterCasing = CharacterCasing.Upper;
            this.txtDiagOther.Cursor = Cursors.IBeam;
            this.txtDiagOther.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtDiagOther.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDiagOther.Location = new Point(610, 19);
            this.txtDiagOther.MaxLength = 0;
            this.txtDiagOther.Name = "txtDiagOther";
            this.txtDiagOther.RightToLeft = RightToLeft.No;
            this.txtDiagOther.Size = new Size(97, 26);
            this.txtDiagOther.TabIndex = 2;
            this.ToolTipMain.SetToolTip(this.txtDiagOther, "UB92  Field 68 through 75");
            this.txtDiagOther.Validating += new System.ComponentModel.CancelEventHandler(this.TxtDiagOther_Validating);
            // 
            // txtPriDiag
            // 
            this.txtPriDiag.AcceptsReturn = true;
            this.txtPriDiag.BackColor = System.Drawing.Color.LightCyan;
            this.txtPriDiag.CharacterCasing = CharacterCasing.Upper;
            this.txtPriDiag.Cursor = Cursors.IBeam;
            this.txtPriDiag.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtPriDiag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPriDiag.Location = new Point(173, 24);
            this.txtPriDiag.MaxLength = 38;
            this.txtPriDiag.Name = "txtPriDiag";
            this.txtPriDiag.RightToLeft = RightToLeft.No;
            this.txtPriDiag.Size = new Size(73, 26);
            this.txtPriDiag.TabIndex = 1;
            this.ToolTipMain.SetToolTip(this.txtPriDiag, "UB92  Field 67");
            this.txtPriDiag.Validating += new System.ComponentModel.CancelEventHandler(this.TxtPriDiag_Validating);
            // 
            // chkOther
            // 
            this.chkOther.AutoSize = true;
            this.chkOther.BackColor = System.Drawing.SystemColors.Control;
            this.chkOther.CheckAlign = ContentAlignment.MiddleRight;
            this.chkOther.Cursor = Cursors.Default;
            this.chkOther.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOther.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOther.Location = new Point(20, 69);
            this.chkOther.Name = "chkOther";
            this.chkOther.RightToLeft = RightToLeft.No;
            this.chkOther.Size = new Size(143, 24);
            this.chkOther.TabIndex = 6;
            this.chkOther.Text = "Other Accident";
            this.ToolTipMain.SetToolTip(this.chkOther, "HCFA Field 10c");
            this.chkOther.UseVisualStyleBackColor = false;
            // 
            // chkEmployment
            // 
            this.chkEmployment.AutoSize = true;
            this.chkEmployment.BackColor = System.Drawing.SystemColors.Control;
            this.chkEmployment.CheckAlign = ContentAlignment.MiddleRight;
            this.chkEmployment.Cursor = Cursors.Default;
            this.chkEmployment.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkEmployment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkEmployment.Location = new Point(24, 45);
            this.chkEmployment.Name = "chkEmployment";
            this.chkEmployment.RightToLeft = RightToLeft.No;
            this.chkEmployment.Size = new Size(132, 24);
            this.chkEmployment.TabIndex = 5;
            this.chkEmployment.Text = "Employement";
            this.ToolTipMain.SetToolTip(this.chkEmployment, "HCFA Field 10a");
            this.chkEmployment.UseVisualStyleBackColor = false;
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.BackColor = System.Drawing.SystemColors.Control;
            this.chkAuto.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAuto.Cursor = Cursors.Default;
            this.chkAuto.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkAuto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAuto.Location = new Point(25, 21);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.RightToLeft = RightToLeft.No;
            this.chkAuto.Size = new Size(135, 24);
            this.chkAuto.TabIndex = 0;
            this.chkAuto.Text = "Auto Accident";
            this.ToolTipMain.SetToolTip(this.chkAuto, "HCFA Field 10b");
            this.chkAuto.UseVisualStyleBackColor = false;
            this.chkAuto.CheckedChanged += new System.EventHandler(this.ChkAuto_CheckedChanged);
            // 
            // cmbRefIDQual
            // 
            this.cmbRefIDQual.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbRefIDQual.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbRefIDQual.BackColor = System.Drawing.SystemColors.Window;
            this.cmbRefIDQual.Cursor = Cursors.Default;
            this.cmbRefIDQual.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbRefIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRefIDQual.Items.AddRange(new object[] { "9C - Adjusted Repriced Claim Reference Number", "9A - Repriced Claim Referrence Number", "D9 - Claim Number", "DD - Document Identification Code", "F8 - Original Reference Number", "LX - Qualified Products List", "4N - Special Payment Reference Number", "G4 - PRO Approval Number", "9F - Referral Number", "G1 - Prior Authorization Number", "P4 - Project Code", "EA - Medical Record ID Number" });
            this.cmbRefIDQual.Location = new Point(445, 31);
            this.cmbRefIDQual.Name = "cmbRefIDQual";
            this.cmbRefIDQual.RightToLeft = RightToLeft.No;
            this.cmbRefIDQual.Size = new Size(341, 28);
            this.cmbRefIDQual.TabIndex = 2;
            this.ToolTipMain.SetToolTip(this.cmbRefIDQual, "not on UB92");
            // 
            // txtRefID
            // 
            this.txtRefID.AcceptsReturn = true;
            this.txtRefID.BackColor = System.Drawing.Color.White;
            this.txtRefID.CharacterCasing = CharacterCasing.Upper;
            this.txtRefID.Cursor = Cursors.IBeam;
            this.txtRefID.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtRefID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRefID.Location = new Point(505, 61);
            this.txtRefID.MaxLength = 50;
            this.txtRefID.Name = "txtRefID";
            this.txtRefID.RightToLeft = RightToLeft.No;
            this.txtRefID.Size = new Size(281, 26);
            this.txtRefID.TabIndex = 4;
            this.ToolTipMain.SetToolTip(this.txtRefID, "not on UB92");
            // 
            // txtK3
            // 
            this.txtK3.AcceptsReturn = true;
            this.txtK3.BackColor = System.Drawing.SystemColors.Window;
            this.txtK3.CharacterCasing = CharacterCasing.Upper;
            this.txtK3.Cursor = Cursors.IBeam;
            this.txtK3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtK3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtK3.Location = new Point(8, 15);
            this.txtK3.MaxLength = 0;
            this.txtK3.Multiline = true;
            this.txtK3.Name = "txtK3";
            this.txtK3.RightToLeft = RightToLeft.No;
            this.txtK3.Size = new Size(710, 79);
            this.txtK3.TabIndex = 0;
            this.ToolTipMain.SetToolTip(this.txtK3, "not on UB92");
            // 
            // txtNTE
            // 
            this.txtNTE.AcceptsReturn = true;
            this.txtNTE.BackColor = System.Drawing.SystemColors.Window;
            this.txtNTE.CharacterCasing = CharacterCasing.Upper;
            this.txtNTE.Cursor = Cursors.IBeam;
            this.txtNTE.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtNTE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNTE.Location = new Point(8, 15);
            this.txtNTE.MaxLength = 0;
            this.txtNTE.Multiline = true;
            this.txtNTE.Name = "txtNTE";
            this.txtNTE.RightToLeft = RightToLeft.No;
            this.txtNTE.Size = new Size(710, 79);
            this.txtNTE.TabIndex = 0;
            this.ToolTipMain.SetToolTip(this.txtNTE, "not on UB92");
            // 
            // TabCntrlDental
            // 
            this.TabCntrlDental.Controls.Add(this.tabCntrlDental_Claim);
            this.TabCntrlDental.Controls.Add(this.tabCntrlDental_AddI);
            this.TabCntrlDental.Controls.Add(this.tabCntrlDental_Treatment);
            this.TabCntrlDental.Controls.Add(this.tabCntrlDental_Tooth);
            this.TabCntrlDental.Controls.Add(this.tabCntrlDental_PWK);
            this.TabCntrlDental.Controls.Add(this.tabCntrlDental_Repricing);
            this.TabCntrlDental.Controls.Add(this.tabCntrlDental_Diagnosis);
            this.TabCntrlDental.Dock = DockStyle.Fill;
            this.TabCntrlDental.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.TabCntrlDental.Font = new Font("Microsoft Sans Serif", 9.75f);
            this.TabCntrlDental.ForeColor = System.Drawing.Color.Blue;
            this.TabCntrlDental.ItemSize = new Size(112, 30);
            this.TabCntrlDental.Location = new Point(0, 0);
            this.TabCntrlDental.Multiline = true;
            this.TabCntrlDental.Name = "TabCntrlDental";
            this.TabCntrlDental.Padding = new Point(9, 3);
            this.TabCntrlDental.SelectedIndex = 0;
            this.TabCntrlDental.Size = new Size(832, 523);
            this.TabCntrlDental.TabIndex = 0;
            this.TabCntrlDental.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabCntrlDental_DrawItem);
            this.TabCntrlDental.Deselecting += new TabControlCancelEventHandler(this.TabCntrlDental_Deselecting);
            // 
            // tabCntrlDental_Claim
            // 
            this.tabCntrlDental_Claim.Controls.Add(this.grpMainClaimDetails);
            this.tabCntrlDental_Claim.Location = new Point(4, 64);
            this.tabCntrlDental_Claim.Name = "tabCntrlDental_Claim";
            this.tabCntrlDental_Claim.Size = new Size(824, 455);
            this.tabCntrlDental_Claim.TabIndex = 0;
            this.tabCntrlDental_Claim.Text = "Claim Details";
            // 
            // grpMainClaimDetails
            // 
            this.grpMainClaimDetails.BackColor = System.Drawing.SystemColors.Control;
            this.grpMainClaimDetails.Controls.Add(this.dpReceivedDate);
            this.grpMainClaimDetails.Controls.Add(this.lblReceivedDate);
            this.grpMainClaimDetails.Controls.Add(this.grpTreatmentCause);
            this.grpMainClaimDetails.Controls.Add(this.btnHelp_1);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM08);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM06);
            this.grpMainClaimDetails.Controls.Add(this.chkPredetermination);
            this.grpMainClaimDetails.Controls.Add(this.txtPatientPaid);
            this.grpMainClaimDetails.Controls.Add(this.btnClaimClear);
            this.grpMainClaimDetails.Controls.Add(this.btnClaimSave);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM20);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM12);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM09);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM05_3);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM07);
            this.grpMainClaimDetails.Controls.Add(this.cmbCLM05_1);
            this.grpMainClaimDetails.Controls.Add(this.txtCLM01);
            this.grpMainClaimDetails.Controls.Add(this.txtCLM02);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM08);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM06);
            this.grpMainClaimDetails.Controls.Add(this.starCLM06);
            this.grpMainClaimDetails.Controls.Add(this.starCLM08);
            this.grpMainClaimDetails.Controls.Add(this.lblPatientPaid);
            this.grpMainClaimDetails.Controls.Add(this.starCLM09);
            this.grpMainClaimDetails.Controls.Add(this.starCLM07);
            this.grpMainClaimDetails.Controls.Add(this.starCLM05_1);
            this.grpMainClaimDetails.Controls.Add(this.starCLM05_3);
            this.grpMainClaimDetails.Controls.Add(this.starCLM02);
            this.grpMainClaimDetails.Controls.Add(this.starCLM01);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM20);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM12);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM09);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM05_3);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM07);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM05_1);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM01);
            this.grpMainClaimDetails.Controls.Add(this.lblCLM02);
            this.grpMainClaimDetails.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpMainClaimDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpMainClaimDetails.Location = new Point(7, 0);
            this.grpMainClaimDetails.Name = "grpMainClaimDetails";
            this.grpMainClaimDetails.RightToLeft = RightToLeft.No;
            this.grpMainClaimDetails.Size = new Size(744, 432);
            this.grpMainClaimDetails.TabIndex = 0;
            this.grpMainClaimDetails.TabStop = false;
            // 
            // dpReceivedDate
            // 
            this.dpReceivedDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.dpReceivedDate.Location = new Point(603, 332);
            this.dpReceivedDate.Margin = new Padding(4);
            this.dpReceivedDate.Name = "dpReceivedDate";
            this.dpReceivedDate.Size = new Size(118, 22);
            this.dpReceivedDate.TabIndex = 38;
            // 
            // lblReceivedDate
            // 
            this.lblReceivedDate.AutoSize = true;
            this.lblReceivedDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblReceivedDate.Cursor = Cursors.Default;
            this.lblReceivedDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblReceivedDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblReceivedDate.Location = new Point(437, 332);
            this.lblReceivedDate.Name = "lblReceivedDate";
            this.lblReceivedDate.RightToLeft = RightToLeft.No;
            this.lblReceivedDate.Size = new Size(172, 20);
            this.lblReceivedDate.TabIndex = 37;
            this.lblReceivedDate.Text = "Claim Received Date:";
            this.lblReceivedDate.TextAlign = ContentAlignment.TopRight;
            // 
            // grpTreatmentCause
            // 
            this.grpTreatmentCause.BackColor = System.Drawing.SystemColors.Control;
            this.grpTreatmentCause.Controls.Add(this.txtCountry);
            this.grpTreatmentCause.Controls.Add(this.chkOther);
            this.grpTreatmentCause.Controls.Add(this.chkEmployment);
            this.grpTreatmentCause.Controls.Add(this.cmbState);
            this.grpTreatmentCause.Controls.Add(this.chkAuto);
            this.grpTreatmentCause.Controls.Add(this.lblCountry);
            this.grpTreatmentCause.Controls.Add(this.lblState);
            this.grpTreatmentCause.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpTreatmentCause.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpTreatmentCause.Location = new Point(11, 280);
            this.grpTreatmentCause.Name = "grpTreatmentCause";
            this.grpTreatmentCause.RightToLeft = RightToLeft.No;
            this.grpTreatmentCause.Size = new Size(412, 95);
            this.grpTreatmentCause.TabIndex = 36;
            this.grpTreatmentCause.TabStop = false;
            this.grpTreatmentCause.Text = "Related Causes:";
            // 
            // txtCountry
            // 
            this.txtCountry.AcceptsReturn = true;
            this.txtCountry.BackColor = System.Drawing.SystemColors.Window;
            this.txtCountry.CharacterCasing = CharacterCasing.Upper;
            this.txtCountry.Cursor = Cursors.IBeam;
            this.txtCountry.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCountry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCountry.Location = new Point(296, 46);
            this.txtCountry.MaxLength = 3;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.RightToLeft = RightToLeft.No;
            this.txtCountry.Size = new Size(81, 26);
            this.txtCountry.TabIndex = 4;
            this.txtCountry.Visible = false;
            // 
            // cmbState
            // 
            this.cmbState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbState.BackColor = System.Drawing.SystemColors.Window;
            this.cmbState.Cursor = Cursors.Default;
            this.cmbState.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbState.Items.AddRange(new object[] { "AL", "AK", "AR", "AZ", "CA", "CO", "CT", "DC", "DE", "FL", "GA", "IA", "ID", "IL", "IN", "KS", "LA", "MA", "MD", "ME", "MI", "MO", "MS", "MT", "ND", "NC", "NE", "NH", "NJ", "NM", "NV", "NY", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VA", "VT", "WA", "WI", "WV", "WY" });
            this.cmbState.Location = new Point(296, 20);
            this.cmbState.Name = "cmbState";
            this.cmbState.RightToLeft = RightToLeft.No;
            this.cmbState.Size = new Size(81, 28);
            this.cmbState.TabIndex = 2;
            this.cmbState.Tag = "Auto Accident State";
            this.cmbState.Visible = false;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.BackColor = System.Drawing.SystemColors.Control;
            this.lblCountry.Cursor = Cursors.Default;
            this.lblCountry.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCountry.Location = new Point(189, 49);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.RightToLeft = RightToLeft.No;
            this.lblCountry.Size = new Size(138, 20);
            this.lblCountry.TabIndex = 3;
            this.lblCountry.Text = "in which Country:";
            this.lblCountry.Visible = false;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.SystemColors.Control;
            this.lblState.Cursor = Cursors.Default;
            this.lblState.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblState.Location = new Point(173, 23);
            this.lblState.Name = "lblState";
            this.lblState.RightToLeft = RightToLeft.No;
            this.lblState.Size = new Size(160, 20);
            this.lblState.TabIndex = 1;
            this.lblState.Text = "if so, in which State:";
            this.lblState.Visible = false;
            // 
            // btnHelp_1
            // 
            this.btnHelp_1.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_1.Cursor = Cursors.Default;
            this.btnHelp_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnHelp_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_1.Location = new Point(10, 381);
            this.btnHelp_1.Name = "btnHelp_1";
            this.btnHelp_1.RightToLeft = RightToLeft.No;
            this.btnHelp_1.Size = new Size(73, 41);
            this.btnHelp_1.TabIndex = 33;
            this.btnHelp_1.Text = "Help";
            this.btnHelp_1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp_1.UseVisualStyleBackColor = false;
            // 
            // cmbCLM08
            // 
            this.cmbCLM08.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM08.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM08.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM08.Cursor = Cursors.Default;
            this.cmbCLM08.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM08.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM08.Location = new Point(566, 50);
            this.cmbCLM08.Name = "cmbCLM08";
            this.cmbCLM08.RightToLeft = RightToLeft.No;
            this.cmbCLM08.Size = new Size(155, 28);
            this.cmbCLM08.TabIndex = 10;
            this.cmbCLM08.Tag = "Subscriber assigns Benefits to Provider";
            // 
            // cmbCLM06
            // 
            this.cmbCLM06.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM06.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM06.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM06.Cursor = Cursors.Default;
            this.cmbCLM06.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM06.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM06.Items.AddRange(new object[] { "Yes", "No" });
            this.cmbCLM06.Location = new Point(200, 50);
            this.cmbCLM06.Name = "cmbCLM06";
            this.cmbCLM06.RightToLeft = RightToLeft.No;
            this.cmbCLM06.Size = new Size(81, 28);
            this.cmbCLM06.TabIndex = 7;
            this.cmbCLM06.Tag = "Provider's Signature is on File";
            // 
            // chkPredetermination
            // 
            this.chkPredetermination.AutoSize = true;
            this.chkPredetermination.BackColor = System.Drawing.SystemColors.Control;
            this.chkPredetermination.Cursor = Cursors.Default;
            this.chkPredetermination.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkPredetermination.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkPredetermination.Location = new Point(440, 295);
            this.chkPredetermination.Name = "chkPredetermination";
            this.chkPredetermination.RightToLeft = RightToLeft.No;
            this.chkPredetermination.Size = new Size(338, 29);
            this.chkPredetermination.TabIndex = 31;
            this.chkPredetermination.Text = "Predetermination of Dental Benefits";
            this.chkPredetermination.UseVisualStyleBackColor = false;
            // 
            // txtPatientPaid
            // 
            this.txtPatientPaid.AcceptsReturn = true;
            this.txtPatientPaid.BackColor = System.Drawing.SystemColors.Window;
            this.txtPatientPaid.Cursor = Cursors.IBeam;
            this.txtPatientPaid.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtPatientPaid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPatientPaid.Location = new Point(629, 210);
            this.txtPatientPaid.MaxLength = 18;
            this.txtPatientPaid.Name = "txtPatientPaid";
            this.txtPatientPaid.RightToLeft = RightToLeft.No;
            this.txtPatientPaid.Size = new Size(92, 26);
            this.txtPatientPaid.TabIndex = 27;
            this.txtPatientPaid.TextAlign = HorizontalAlignment.Right;
            this.txtPatientPaid.KeyPress += new KeyPressEventHandler(this.TxtPatientPaid_KeyPress);
            // 
            // btnClaimClear
            // 
            this.btnClaimClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClaimClear.CausesValidation = false;
            this.btnClaimClear.Cursor = Cursors.Default;
            this.btnClaimClear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnClaimClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClaimClear.Location = new Point(658, 381);
            this.btnClaimClear.Name = "btnClaimClear";
            this.btnClaimClear.RightToLeft = RightToLeft.No;
            this.btnClaimClear.Size = new Size(65, 41);
            this.btnClaimClear.TabIndex = 35;
            this.btnClaimClear.Text = "Clear";
            this.btnClaimClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClaimClear.UseVisualStyleBackColor = false;
            this.btnClaimClear.Click += new System.EventHandler(this.CmdClaimClear_Click);
            // 
            // btnClaimSave
            // 
            this.btnClaimSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnClaimSave.Cursor = Cursors.Default;
            this.btnClaimSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnClaimSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClaimSave.Location = new Point(586, 381);
            this.btnClaimSave.Name = "btnClaimSave";
            this.btnClaimSave.RightToLeft = RightToLeft.No;
            this.btnClaimSave.Size = new Size(65, 41);
            this.btnClaimSave.TabIndex = 34;
            this.btnClaimSave.Text = "Save";
            this.btnClaimSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClaimSave.UseVisualStyleBackColor = false;
            this.btnClaimSave.Click += new System.EventHandler(this.CmdClaimSave_Click);
            // 
            // cmbCLM20
            // 
            this.cmbCLM20.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM20.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM20.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCLM20.Cursor = Cursors.Default;
            this.cmbCLM20.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM20.Items.AddRange(new object[] { "1 - Proof of Eligibility Unknown or Unavailable", "2 - Litigation", "3 - Authorization Delays", "4 - Delay in Certifying Provider", "5 - Delay in Supplying Billng Forms", "6 - Delay in Delivery of Custom", "7 - Third Party ProcessingDelay", "8 - Delay in Eligibility Determination", "9 - Original Claim Rejected ", "10 - Administration Delay in the Prior Approval Process", "11 - other" });
            this.cmbCLM20.Location = new Point(160, 250);
            this.cmbCLM20.Name = "cmbCLM20";
            this.cmbCLM20.RightToLeft = RightToLeft.No;
            this.cmbCLM20.Size = new Size(353, 28);
            this.cmbCLM20.TabIndex = 29;
            this.cmbCLM20.Tag = "Delay Reason";
            // 
            // cmbCLM12
            // 
            this.cmbCLM12.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM12.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM12.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCLM12.Cursor = Cursors.Default;
            this.cmbCLM12.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM12.Items.AddRange(new object[] { "01 - Early & Periodic Screening, Diagnosis, and Treatment ", "02 - Physically Handicapped Children's Program", "03 - Special Federal Funding", "05 - Disability" });
            this.cmbCLM12.Location = new Point(160, 210);
            this.cmbCLM12.Name = "cmbCLM12";
            this.cmbCLM12.RightToLeft = RightToLeft.No;
            this.cmbCLM12.Size = new Size(353, 28);
            this.cmbCLM12.TabIndex = 25;
            this.cmbCLM12.Tag = "Special Program Code";
            // 
            // cmbCLM09
            // 
            this.cmbCLM09.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM09.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM09.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM09.Cursor = Cursors.Default;
            this.cmbCLM09.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM09.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM09.Location = new Point(264, 170);
            this.cmbCLM09.Name = "cmbCLM09";
            this.cmbCLM09.RightToLeft = RightToLeft.No;
            this.cmbCLM09.Size = new Size(457, 28);
            this.cmbCLM09.TabIndex = 22;
            this.cmbCLM09.Tag = "Patient agrees to Release of Information";
            // 
            // cmbCLM05_3
            // 
            this.cmbCLM05_3.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM05_3.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM05_3.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM05_3.Cursor = Cursors.Default;
            this.cmbCLM05_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM05_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM05_3.Items.AddRange(new object[] { "1 - ORIGINAL", "6 - CORRECTED", "7 - REPLACEMENT", "8 - VOID (Void/Cancel of Prior Claim)" });
            this.cmbCLM05_3.Location = new Point(176, 90);
            this.cmbCLM05_3.Name = "cmbCLM05_3";
            this.cmbCLM05_3.RightToLeft = RightToLeft.No;
            this.cmbCLM05_3.Size = new Size(217, 28);
            this.cmbCLM05_3.TabIndex = 13;
            this.cmbCLM05_3.Tag = "Claim Submission Reason";
            // 
            // cmbCLM07
            // 
            this.cmbCLM07.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM07.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM07.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM07.Cursor = Cursors.Default;
            this.cmbCLM07.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM07.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM07.Location = new Point(264, 130);
            this.cmbCLM07.Name = "cmbCLM07";
            this.cmbCLM07.RightToLeft = RightToLeft.No;
            this.cmbCLM07.Size = new Size(457, 28);
            this.cmbCLM07.TabIndex = 19;
            this.cmbCLM07.Tag = "Provider Accepts Medicare Assignments";
            // 
            // cmbCLM05_1
            // 
            this.cmbCLM05_1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCLM05_1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCLM05_1.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM05_1.Cursor = Cursors.Default;
            this.cmbCLM05_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCLM05_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM05_1.Items.AddRange(new object[] { "11 - Office", "12 - Home", "21 -  Inpatient Hospital", "22 - Outpatient Hospital", "31 - Skilled Nursing Facility", "35 - Adult Living Care Facility" });
            this.cmbCLM05_1.Location = new Point(504, 90);
            this.cmbCLM05_1.Name = "cmbCLM05_1";
            this.cmbCLM05_1.RightToLeft = RightToLeft.No;
            this.cmbCLM05_1.Size = new Size(217, 28);
            this.cmbCLM05_1.TabIndex = 16;
            this.cmbCLM05_1.Tag = "Facility Type";
            // 
            // txtCLM01
            // 
            this.txtCLM01.AcceptsReturn = true;
            this.txtCLM01.BackColor = System.Drawing.Color.LightCyan;
            this.txtCLM01.CharacterCasing = CharacterCasing.Upper;
            this.txtCLM01.Cursor = Cursors.IBeam;
            this.txtCLM01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCLM01.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCLM01.Location = new Point(176, 21);
            this.txtCLM01.MaxLength = 38;
            this.txtCLM01.Name = "txtCLM01";
            this.txtCLM01.RightToLeft = RightToLeft.No;
            this.txtCLM01.Size = new Size(217, 26);
            this.txtCLM01.TabIndex = 1;
            this.txtCLM01.Validating += new System.ComponentModel.CancelEventHandler(this.TxtCLM01_Validating);
            // 
            // txtCLM02
            // 
            this.txtCLM02.AcceptsReturn = true;
            this.txtCLM02.BackColor = System.Drawing.Color.LightCyan;
            this.txtCLM02.Cursor = Cursors.IBeam;
            this.txtCLM02.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCLM02.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCLM02.Location = new Point(624, 21);
            this.txtCLM02.MaxLength = 18;
            this.txtCLM02.Name = "txtCLM02";
            this.txtCLM02.RightToLeft = RightToLeft.No;
            this.txtCLM02.Size = new Size(97, 26);
            this.txtCLM02.TabIndex = 4;
            this.txtCLM02.TextAlign = HorizontalAlignment.Right;
            this.txtCLM02.TextChanged += new System.EventHandler(this.TxtCLM02_TextChanged);
            this.txtCLM02.KeyPress += new KeyPressEventHandler(this.TxtCLM02_KeyPress);
            // 
            // lblCLM08
            // 
            this.lblCLM08.AutoSize = true;
            this.lblCLM08.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM08.Cursor = Cursors.Default;
            this.lblCLM08.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM08.Location = new Point(315, 53);
            this.lblCLM08.Name = "lblCLM08";
            this.lblCLM08.RightToLeft = RightToLeft.No;
            this.lblCLM08.Size = new Size(311, 20);
            this.lblCLM08.TabIndex = 9;
            this.lblCLM08.Text = "Subscriber assigns Benefits to Provider:";
            // 
            // lblCLM06
            // 
            this.lblCLM06.AutoSize = true;
            this.lblCLM06.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM06.Cursor = Cursors.Default;
            this.lblCLM06.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM06.Location = new Point(8, 53);
            this.lblCLM06.Name = "lblCLM06";
            this.lblCLM06.RightToLeft = RightToLeft.No;
            this.lblCLM06.Size = new Size(238, 20);
            this.lblCLM06.TabIndex = 6;
            this.lblCLM06.Text = "Provider's Signature is on File:";
            // 
            // starCLM06
            // 
            this.starCLM06.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM06.Cursor = Cursors.Default;
            this.starCLM06.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starCLM06.ForeColor = System.Drawing.Color.Red;
            this.starCLM06.Location = new Point(280, 50);
            this.starCLM06.Name = "starCLM06";
            this.starCLM06.RightToLeft = RightToLeft.No;
            this.starCLM06.Size = new Size(17, 17);
            this.starCLM06.TabIndex = 8;
            this.starCLM06.Text = "*";
            this.starCLM06.TextAlign = ContentAlignment.TopCenter;
            // 
            // starCLM08
            // 
            this.starCLM08.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM08.Cursor = Cursors.Default;
            this.starCLM08.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starCLM08.ForeColor = System.Drawing.Color.Red;
            this.starCLM08.Location = new Point(720, 50);
            this.starCLM08.Name = "starCLM08";
            this.starCLM08.RightToLeft = RightToLeft.No;
            this.starCLM08.Size = new Size(17, 17);
            this.starCLM08.TabIndex = 11;
            this.starCLM08.Text = "*";
            this.starCLM08.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblPatientPaid
            // 
            this.lblPatientPaid.AutoSize = true;
            this.lblPatientPaid.BackColor = System.Drawing.SystemColors.Control;
            this.lblPatientPaid.Cursor = Cursors.Default;
            this.lblPatientPaid.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblPatientPaid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPatientPaid.Location = new Point(519, 213);
            this.lblPatientPaid.Name = "lblPatientPaid";
            this.lblPatientPaid.RightToLeft = RightToLeft.No;
            this.lblPatientPaid.Size = new Size(143, 20);
            this.lblPatientPaid.TabIndex = 26;
            this.lblPatientPaid.Text = "Patient Paid Amt.:";
            // 
            // starCLM09
            // 
            this.starCLM09.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM09.Cursor = Cursors.Default;
            this.starCLM09.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starCLM09.ForeColor = System.Drawing.Color.Red;
            this.starCLM09.Location = new Point(720, 169);
            this.starCLM09.Name = "starCLM09";
            this.starCLM09.RightToLeft = RightToLeft.No;
            this.starCLM09.Size = new Size(17, 17);
            this.starCLM09.TabIndex = 23;
            this.starCLM09.Text = "*";
            this.starCLM09.TextAlign = ContentAlignment.TopCenter;
            // 
            // starCLM07
            // 
            this.starCLM07.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM07.Cursor = Cursors.Default;
            this.starCLM07.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starCLM07.ForeColor = System.Drawing.Color.Red;
            this.starCLM07.Location = new Point(720, 129);
            this.starCLM07.Name = "starCLM07";
            this.starCLM07.RightToLeft = RightToLeft.No;
            this.starCLM07.Size = new Size(17, 17);
            this.starCLM07.TabIndex = 20;
            this.starCLM07.Text = "*";
            this.starCLM07.TextAlign = ContentAlignment.TopCenter;
            // 
            // starCLM05_1
            // 
            this.starCLM05_1.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM05_1.Cursor = Cursors.Default;
            this.starCLM05_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starCLM05_1.ForeColor = System.Drawing.Color.Red;
            this.starCLM05_1.Location = new Point(720, 90);
            this.starCLM05_1.Name = "starCLM05_1";
            this.starCLM05_1.RightToLeft = RightToLeft.No;
            this.starCLM05_1.Size = new Size(17, 17);
            this.starCLM05_1.TabIndex = 17;
            this.starCLM05_1.Text = "*";
            this.starCLM05_1.TextAlign = ContentAlignment.TopCenter;
            // 
            // starCLM05_3
            // 
            this.starCLM05_3.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM05_3.Cursor = Cursors.Default;
            this.starCLM05_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starCLM05_3.ForeColor = System.Drawing.Color.Red;
            this.starCLM05_3.Location = new Point(392, 90);
            this.starCLM05_3.Name = "starCLM05_3";
            this.starCLM05_3.RightToLeft = RightToLeft.No;
            this.starCLM05_3.Size = new Size(17, 17);
            this.starCLM05_3.TabIndex = 14;
            this.starCLM05_3.Text = "*";
            this.starCLM05_3.TextAlign = ContentAlignment.TopCenter;
            // 
            // starCLM02
            // 
            this.starCLM02.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM02.Cursor = Cursors.Default;
            this.starCLM02.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starCLM02.ForeColor = System.Drawing.Color.Red;
            this.starCLM02.Location = new Point(720, 21);
            this.starCLM02.Name = "starCLM02";
            this.starCLM02.RightToLeft = RightToLeft.No;
            this.starCLM02.Size = new Size(17, 17);
            this.starCLM02.TabIndex = 5;
            this.starCLM02.Text = "*";
            this.starCLM02.TextAlign = ContentAlignment.TopCenter;
            // 
            // starCLM01
            // 
            this.starCLM01.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM01.Cursor = Cursors.Default;
            this.starCLM01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.starCLM01.ForeColor = System.Drawing.Color.Red;
            this.starCLM01.Location = new Point(397, 23);
            this.starCLM01.Name = "starCLM01";
            this.starCLM01.RightToLeft = RightToLeft.No;
            this.starCLM01.Size = new Size(9, 17);
            this.starCLM01.TabIndex = 2;
            this.starCLM01.Text = "*";
            this.starCLM01.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblCLM20
            // 
            this.lblCLM20.AutoSize = true;
            this.lblCLM20.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM20.Cursor = Cursors.Default;
            this.lblCLM20.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM20.Location = new Point(56, 253);
            this.lblCLM20.Name = "lblCLM20";
            this.lblCLM20.RightToLeft = RightToLeft.No;
            this.lblCLM20.Size = new Size(119, 20);
            this.lblCLM20.TabIndex = 28;
            this.lblCLM20.Text = "Delay Reason:";
            this.lblCLM20.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCLM12
            // 
            this.lblCLM12.AutoSize = true;
            this.lblCLM12.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM12.Cursor = Cursors.Default;
            this.lblCLM12.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM12.Location = new Point(8, 210);
            this.lblCLM12.Name = "lblCLM12";
            this.lblCLM12.RightToLeft = RightToLeft.No;
            this.lblCLM12.Size = new Size(182, 20);
            this.lblCLM12.TabIndex = 24;
            this.lblCLM12.Text = "Special Program Code:";
            this.lblCLM12.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCLM09
            // 
            this.lblCLM09.AutoSize = true;
            this.lblCLM09.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM09.Cursor = Cursors.Default;
            this.lblCLM09.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM09.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM09.Location = new Point(13, 170);
            this.lblCLM09.Name = "lblCLM09";
            this.lblCLM09.RightToLeft = RightToLeft.No;
            this.lblCLM09.Size = new Size(314, 20);
            this.lblCLM09.TabIndex = 21;
            this.lblCLM09.Text = "Patient agrees to Release of Information:";
            this.lblCLM09.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCLM05_3
            // 
            this.lblCLM05_3.AutoSize = true;
            this.lblCLM05_3.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM05_3.Cursor = Cursors.Default;
            this.lblCLM05_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM05_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM05_3.Location = new Point(7, 93);
            this.lblCLM05_3.Name = "lblCLM05_3";
            this.lblCLM05_3.RightToLeft = RightToLeft.No;
            this.lblCLM05_3.Size = new Size(211, 20);
            this.lblCLM05_3.TabIndex = 12;
            this.lblCLM05_3.Text = "Claim Submission Reason:";
            this.lblCLM05_3.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCLM07
            // 
            this.lblCLM07.AutoSize = true;
            this.lblCLM07.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM07.Cursor = Cursors.Default;
            this.lblCLM07.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM07.Location = new Point(8, 130);
            this.lblCLM07.Name = "lblCLM07";
            this.lblCLM07.RightToLeft = RightToLeft.No;
            this.lblCLM07.Size = new Size(318, 20);
            this.lblCLM07.TabIndex = 18;
            this.lblCLM07.Text = "Provider Accepts Medicare Assignments:";
            this.lblCLM07.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCLM05_1
            // 
            this.lblCLM05_1.AutoSize = true;
            this.lblCLM05_1.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM05_1.Cursor = Cursors.Default;
            this.lblCLM05_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM05_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM05_1.Location = new Point(415, 93);
            this.lblCLM05_1.Name = "lblCLM05_1";
            this.lblCLM05_1.RightToLeft = RightToLeft.No;
            this.lblCLM05_1.Size = new Size(108, 20);
            this.lblCLM05_1.TabIndex = 15;
            this.lblCLM05_1.Text = "Facility Type:";
            this.lblCLM05_1.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCLM01
            // 
            this.lblCLM01.AutoSize = true;
            this.lblCLM01.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM01.Cursor = Cursors.Default;
            this.lblCLM01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM01.Location = new Point(73, 23);
            this.lblCLM01.Name = "lblCLM01";
            this.lblCLM01.RightToLeft = RightToLeft.No;
            this.lblCLM01.Size = new Size(132, 20);
            this.lblCLM01.TabIndex = 0;
            this.lblCLM01.Text = "Patient Account:";
            this.lblCLM01.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCLM02
            // 
            this.lblCLM02.AutoSize = true;
            this.lblCLM02.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM02.Cursor = Cursors.Default;
            this.lblCLM02.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCLM02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM02.Location = new Point(529, 21);
            this.lblCLM02.Name = "lblCLM02";
            this.lblCLM02.RightToLeft = RightToLeft.No;
            this.lblCLM02.Size = new Size(110, 20);
            this.lblCLM02.TabIndex = 3;
            this.lblCLM02.Text = "Total Charge:";
            this.lblCLM02.TextAlign = ContentAlignment.TopRight;
            // 
            // tabCntrlDental_AddI
            // 
            this.tabCntrlDental_AddI.Controls.Add(this.grpNTE);
            this.tabCntrlDental_AddI.Controls.Add(this.grpK3);
            this.tabCntrlDental_AddI.Controls.Add(this.grpREF);
            this.tabCntrlDental_AddI.Controls.Add(this.grpAdditionalDate);
            this.tabCntrlDental_AddI.Location = new Point(4, 64);
            this.tabCntrlDental_AddI.Name = "tabCntrlDental_AddI";
            this.tabCntrlDental_AddI.Size = new Size(824, 455);
            this.tabCntrlDental_AddI.TabIndex = 1;
            this.tabCntrlDental_AddI.Text = "Claim Additional Information";
            // 
            // grpNTE
            // 
            this.grpNTE.BackColor = System.Drawing.SystemColors.Control;
            this.grpNTE.Controls.Add(this.btnNTESave);
            this.grpNTE.Controls.Add(this.btnNTEClear);
            this.grpNTE.Controls.Add(this.txtNTE);
            this.grpNTE.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpNTE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpNTE.Location = new Point(8, 282);
            this.grpNTE.Name = "grpNTE";
            this.grpNTE.RightToLeft = RightToLeft.No;
            this.grpNTE.Size = new Size(797, 98);
            this.grpNTE.TabIndex = 4;
            this.grpNTE.TabStop = false;
            this.grpNTE.Text = "Remarks";
            // 
            // btnNTESave
            // 
            this.btnNTESave.BackColor = System.Drawing.SystemColors.Control;
            this.btnNTESave.Cursor = Cursors.Default;
            this.btnNTESave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnNTESave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNTESave.Location = new Point(729, 15);
            this.btnNTESave.Name = "btnNTESave";
            this.btnNTESave.RightToLeft = RightToLeft.No;
            this.btnNTESave.Size = new Size(57, 39);
            this.btnNTESave.TabIndex = 1;
            this.btnNTESave.Text = "Save";
            this.btnNTESave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNTESave.UseVisualStyleBackColor = false;
            this.btnNTESave.Click += new System.EventHandler(this.BtnNTESave_Click);
            // 
            // btnNTEClear
            // 
            this.btnNTEClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnNTEClear.Cursor = Cursors.Default;
            this.btnNTEClear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnNTEClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNTEClear.Location = new Point(729, 56);
            this.btnNTEClear.Name = "btnNTEClear";
            this.btnNTEClear.RightToLeft = RightToLeft.No;
            this.btnNTEClear.Size = new Size(57, 36);
            this.btnNTEClear.TabIndex = 2;
            this.btnNTEClear.Text = "Clear";
            this.btnNTEClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNTEClear.UseVisualStyleBackColor = false;
            this.btnNTEClear.Click += new System.EventHandler(this.BtnNTEClear_Click);
            // 
            // grpK3
            // 
            this.grpK3.BackColor = System.Drawing.SystemColors.Control;
            this.grpK3.Controls.Add(this.btnK3Save);
            this.grpK3.Controls.Add(this.btnK3Clear);
            this.grpK3.Controls.Add(this.txtK3);
            this.grpK3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpK3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpK3.Location = new Point(8, 382);
            this.grpK3.Name = "grpK3";
            this.grpK3.RightToLeft = RightToLeft.No;
            this.grpK3.Size = new Size(797, 98);
            this.grpK3.TabIndex = 3;
            this.grpK3.TabStop = false;
            this.grpK3.Text = "File Information";
            // 
            // btnK3Save
            // 
            this.btnK3Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnK3Save.Cursor = Cursors.Default;
            this.btnK3Save.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnK3Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnK3Save.Location = new Point(729, 15);
            this.btnK3Save.Name = "btnK3Save";
            this.btnK3Save.RightToLeft = RightToLeft.No;
            this.btnK3Save.Size = new Size(57, 39);
            this.btnK3Save.TabIndex = 1;
            this.btnK3Save.Text = "Save";
            this.btnK3Save.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnK3Save.UseVisualStyleBackColor = false;
            this.btnK3Save.Click += new System.EventHandler(this.BtnK3Save_Click);
            // 
            // btnK3Clear
            // 
            this.btnK3Clear.BackColor = System.Drawing.SystemColors.Control;
            this.btnK3Clear.Cursor = Cursors.Default;
            this.btnK3Clear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnK3Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnK3Clear.Location = new Point(729, 56);
            this.btnK3Clear.Name = "btnK3Clear";
            this.btnK3Clear.RightToLeft = RightToLeft.No;
            this.btnK3Clear.Size = new Size(57, 36);
            this.btnK3Clear.TabIndex = 2;
            this.btnK3Clear.Text = "Clear";
            this.btnK3Clear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnK3Clear.UseVisualStyleBackColor = false;
            this.btnK3Clear.Click += new System.EventHandler(this.BtnK3Clear_Click);
            // 
            // grpREF
            // 
            this.grpREF.BackColor = System.Drawing.SystemColors.Control;
            this.grpREF.Controls.Add(this.btnHelp_7);
            this.grpREF.Controls.Add(this.cmbRefIDQual);
            this.grpREF.Controls.Add(this.btnRefDelete);
            this.grpREF.Controls.Add(this.btnRefSave);
            this.grpREF.Controls.Add(this.txtRefID);
            this.grpREF.Controls.Add(this.lstREF);
            this.grpREF.Controls.Add(this.lblRefIDQual);
            this.grpREF.Controls.Add(this.lblRefID);
            this.grpREF.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpREF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpREF.Location = new Point(8, 3);
            this.grpREF.Name = "grpREF";
            this.grpREF.RightToLeft = RightToLeft.No;
            this.grpREF.Size = new Size(797, 134);
            this.grpREF.TabIndex = 2;
            this.grpREF.TabStop = false;
            this.grpREF.Text = "Secondary Claim Identifiers";
            // 
            // btnHelp_7
            // 
            this.btnHelp_7.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_7.Cursor = Cursors.Default;
            this.btnHelp_7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnHelp_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_7.Location = new Point(445, 89);
            this.btnHelp_7.Name = "btnHelp_7";
            this.btnHelp_7.RightToLeft = RightToLeft.No;
            this.btnHelp_7.Size = new Size(65, 41);
            this.btnHelp_7.TabIndex = 7;
            this.btnHelp_7.Text = "Help";
            this.btnHelp_7.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp_7.UseVisualStyleBackColor = false;
            // 
            // btnRefDelete
            // 
            this.btnRefDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefDelete.Cursor = Cursors.Default;
            this.btnRefDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnRefDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRefDelete.Location = new Point(724, 89);
            this.btnRefDelete.Name = "btnRefDelete";
            this.btnRefDelete.RightToLeft = RightToLeft.No;
            this.btnRefDelete.Size = new Size(62, 41);
            this.btnRefDelete.TabIndex = 6;
            this.btnRefDelete.Text = "Delete";
            this.btnRefDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefDelete.UseVisualStyleBackColor = false;
            this.btnRefDelete.Click += new System.EventHandler(this.BtnRefDelete_Click);
            // 
            // btnRefSave
            // 
            this.btnRefSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefSave.Cursor = Cursors.Default;
            this.btnRefSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnRefSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRefSave.Location = new Point(661, 89);
            this.btnRefSave.Name = "btnRefSave";
            this.btnRefSave.RightToLeft = RightToLeft.No;
            this.btnRefSave.Size = new Size(57, 41);
            this.btnRefSave.TabIndex = 5;
            this.btnRefSave.Text = "Add";
            this.btnRefSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefSave.UseVisualStyleBackColor = false;
            this.btnRefSave.Click += new System.EventHandler(this.BtnRefSave_Click);
            // 
            // lstREF
            // 
            this.lstREF.BackColor = System.Drawing.SystemColors.Window;
            this.lstREF.Columns.AddRange(new ColumnHeader[] { this.lstREF_Qual, this.lstREF_ID });
            this.lstREF.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.lstREF.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstREF.FullRowSelect = true;
            this.lstREF.GridLines = true;
            this.lstREF.HideSelection = false;
            this.lstREF.LabelEdit = true;
            this.lstREF.Location = new Point(8, 16);
            this.lstREF.Name = "lstREF";
            this.lstREF.Size = new Size(428, 112);
            this.lstREF.TabIndex = 0;
            this.lstREF.UseCompatibleStateImageBehavior = false;
            this.lstREF.View = View.Details;
            this.lstREF.DoubleClick += new System.EventHandler(this.LstREF_DoubleClick);
            // 
            // lstREF_Qual
            // 
            this.lstREF_Qual.Text = "Secondary ID Qualifier";
            this.lstREF_Qual.Width = 259;
            // 
            // lstREF_ID
            // 
            this.lstREF_ID.Text = "ID Code";
            this.lstREF_ID.Width = 145;
            // 
            // lblRefIDQual
            // 
            this.lblRefIDQual.AutoSize = true;
            this.lblRefIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblRefIDQual.Cursor = Cursors.Default;
            this.lblRefIDQual.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblRefIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRefIDQual.Location = new Point(442, 16);
            this.lblRefIDQual.Name = "lblRefIDQual";
            this.lblRefIDQual.RightToLeft = RightToLeft.No;
            this.lblRefIDQual.Size = new Size(94, 20);
            this.lblRefIDQual.TabIndex = 1;
            this.lblRefIDQual.Text = "ID Qualifier";
            this.lblRefIDQual.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRefID
            // 
            this.lblRefID.AutoSize = true;
            this.lblRefID.BackColor = System.Drawing.SystemColors.Control;
            this.lblRefID.Cursor = Cursors.Default;
            this.lblRefID.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblRefID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRefID.Location = new Point(442, 64);
            this.lblRefID.Name = "lblRefID";
            this.lblRefID.RightToLeft = RightToLeft.No;
            this.lblRefID.Size = new Size(70, 20);
            this.lblRefID.TabIndex = 3;
            this.lblRefID.Text = "ID Code";
            this.lblRefID.TextAlign = ContentAlignment.TopRight;
            // 
            // grpAdditionalDate
            // 
            this.grpAdditionalDate.BackColor = System.Drawing.SystemColors.Control;
            this.grpAdditionalDate.Controls.Add(this.dpDateTo);
            this.grpAdditionalDate.Controls.Add(this.dpDate);
            this.grpAdditionalDate.Controls.Add(this.btnHelp_0);
            this.grpAdditionalDate.Controls.Add(this.cmbDates);
            this.grpAdditionalDate.Controls.Add(this.btnDateSave);
            this.grpAdditionalDate.Controls.Add(this.btnDateDelete);
            this.grpAdditionalDate.Controls.Add(this.lstDate);
            this.grpAdditionalDate.Controls.Add(this.lblDateTo);
            this.grpAdditionalDate.Controls.Add(this.lblDates);
            this.grpAdditionalDate.Controls.Add(this.lblDate);
            this.grpAdditionalDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpAdditionalDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpAdditionalDate.Location = new Point(8, 139);
            this.grpAdditionalDate.Name = "grpAdditionalDate";
            this.grpAdditionalDate.RightToLeft = RightToLeft.No;
            this.grpAdditionalDate.Size = new Size(797, 141);
            this.grpAdditionalDate.TabIndex = 1;
            this.grpAdditionalDate.TabStop = false;
            this.grpAdditionalDate.Text = "Additional Dates";
            // 
            // dpDateTo
            // 
            this.dpDateTo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.dpDateTo.Location = new Point(668, 63);
            this.dpDateTo.Margin = new Padding(4);
            this.dpDateTo.Name = "dpDateTo";
            this.dpDateTo.Size = new Size(118, 22);
            this.dpDateTo.TabIndex = 114;
            // 
            // dpDate
            // 
            this.dpDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.dpDate.Location = new Point(483, 63);
            this.dpDate.Margin = new Padding(4);
            this.dpDate.Name = "dpDate";
            this.dpDate.Size = new Size(118, 22);
            this.dpDate.TabIndex = 113;
            // 
            // btnHelp_0
            // 
            this.btnHelp_0.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_0.Cursor = Cursors.Default;
            this.btnHelp_0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnHelp_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_0.Location = new Point(447, 92);
            this.btnHelp_0.Name = "btnHelp_0";
            this.btnHelp_0.RightToLeft = RightToLeft.No;
            this.btnHelp_0.Size = new Size(65, 41);
            this.btnHelp_0.TabIndex = 4;
            this.btnHelp_0.Text = "Help";
            this.btnHelp_0.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp_0.UseVisualStyleBackColor = false;
            // 
            // cmbDates
            // 
            this.cmbDates.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbDates.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbDates.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDates.Cursor = Cursors.Default;
            this.cmbDates.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbDates.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDates.Items.AddRange(new object[] { "435 - Admission", "096 - Discharge", "330 - Referral", "439 - Accident", "472 - Service" });
            this.cmbDates.Location = new Point(445, 32);
            this.cmbDates.Name = "cmbDates";
            this.cmbDates.RightToLeft = RightToLeft.No;
            this.cmbDates.Size = new Size(341, 28);
            this.cmbDates.TabIndex = 1;
            this.cmbDates.SelectedIndexChanged += new System.EventHandler(this.CmbDates_SelectedIndexChanged);
            // 
            // btnDateSave
            // 
            this.btnDateSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnDateSave.Cursor = Cursors.Default;
            this.btnDateSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnDateSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDateSave.Location = new Point(661, 92);
            this.btnDateSave.Name = "btnDateSave";
            this.btnDateSave.RightToLeft = RightToLeft.No;
            this.btnDateSave.Size = new Size(57, 41);
            this.btnDateSave.TabIndex = 5;
            this.btnDateSave.Text = "Add";
            this.btnDateSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDateSave.UseVisualStyleBackColor = false;
            this.btnDateSave.Click += new System.EventHandler(this.CmdDateSave_Click);
            // 
            // btnDateDelete
            // 
            this.btnDateDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDateDelete.CausesValidation = false;
            this.btnDateDelete.Cursor = Cursors.Default;
            this.btnDateDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnDateDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDateDelete.Location = new Point(724, 92);
            this.btnDateDelete.Name = "btnDateDelete";
            this.btnDateDelete.RightToLeft = RightToLeft.No;
            this.btnDateDelete.Size = new Size(62, 41);
            this.btnDateDelete.TabIndex = 6;
            this.btnDateDelete.Text = "Delete";
            this.btnDateDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDateDelete.UseVisualStyleBackColor = false;
            this.btnDateDelete.Click += new System.EventHandler(this.CmdDateDelete_Click);
            // 
            // lstDate
            // 
            this.lstDate.BackColor = System.Drawing.SystemColors.Window;
            this.lstDate.Columns.AddRange(new ColumnHeader[] { this.lstDate_Qual, this.lstDate_Date });
            this.lstDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.lstDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDate.FullRowSelect = true;
            this.lstDate.GridLines = true;
            this.lstDate.HideSelection = false;
            this.lstDate.LabelEdit = true;
            this.lstDate.Location = new Point(8, 16);
            this.lstDate.Name = "lstDate";
            this.lstDate.Size = new Size(428, 117);
            this.lstDate.TabIndex = 0;
            this.lstDate.UseCompatibleStateImageBehavior = false;
            this.lstDate.View = View.Details;
            this.lstDate.DoubleClick += new System.EventHandler(this.LstDate_DoubleClick);
            // 
            // lstDate_Qual
            // 
            this.lstDate_Qual.Text = "Date Qualifier";
            this.lstDate_Qual.Width = 220;
            // 
            // lstDate_Date
            // 
            this.lstDate_Date.Text = "Date or Period";
            this.lstDate_Date.Width = 198;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.BackColor = System.Drawing.SystemColors.Control;
            this.lblDateTo.Cursor = Cursors.Default;
            this.lblDateTo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblDateTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDateTo.Location = new Point(608, 66);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.RightToLeft = RightToLeft.No;
            this.lblDateTo.Size = new Size(74, 20);
            this.lblDateTo.TabIndex = 103;
            this.lblDateTo.Text = "Date To:";
            this.lblDateTo.Visible = false;
            // 
            // lblDates
            // 
            this.lblDates.AutoSize = true;
            this.lblDates.BackColor = System.Drawing.SystemColors.Control;
            this.lblDates.Cursor = Cursors.Default;
            this.lblDates.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblDates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDates.Location = new Point(442, 13);
            this.lblDates.Name = "lblDates";
            this.lblDates.RightToLeft = RightToLeft.No;
            this.lblDates.Size = new Size(113, 20);
            this.lblDates.TabIndex = 76;
            this.lblDates.Text = "Date Qualifier";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblDate.Cursor = Cursors.Default;
            this.lblDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDate.Location = new Point(442, 66);
            this.lblDate.Name = "lblDate";
            this.lblDate.RightToLeft = RightToLeft.No;
            this.lblDate.Size = new Size(50, 20);
            this.lblDate.TabIndex = 74;
            this.lblDate.Text = "Date:";
            // 
            // tabCntrlDental_Treatment
            // 
            this.tabCntrlDental_Treatment.Controls.Add(this.grpDN1);
            this.tabCntrlDental_Treatment.Location = new Point(4, 64);
            this.tabCntrlDental_Treatment.Name = "tabCntrlDental_Treatment";
            this.tabCntrlDental_Treatment.Size = new Size(824, 455);
            this.tabCntrlDental_Treatment.TabIndex = 2;
            this.tabCntrlDental_Treatment.Text = "Orthodontic Treatment";
            // 
            // grpDN1
            // 
            this.grpDN1.BackColor = System.Drawing.SystemColors.Control;
            this.grpDN1.Controls.Add(this.btnDN1Help);
            this.grpDN1.Controls.Add(this.btnDN1Clear);
            this.grpDN1.Controls.Add(this.chkDN1_3);
            this.grpDN1.Controls.Add(this.txtDN1_1);
            this.grpDN1.Controls.Add(this.txtDN1_2);
            this.grpDN1.Controls.Add(this.btnDN1Save);
            this.grpDN1.Controls.Add(this.lblDN1_1);
            this.grpDN1.Controls.Add(this.lblDN1_2);
            this.grpDN1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpDN1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpDN1.Location = new Point(24, 3);
            this.grpDN1.Name = "grpDN1";
            this.grpDN1.RightToLeft = RightToLeft.No;
            this.grpDN1.Size = new Size(777, 196);
            this.grpDN1.TabIndex = 0;
            this.grpDN1.TabStop = false;
            this.grpDN1.Text = "Orthodontic Total Months of Treatment";
            // 
            // btnDN1Help
            // 
            this.btnDN1Help.BackColor = System.Drawing.SystemColors.Control;
            this.btnDN1Help.Cursor = Cursors.Default;
            this.btnDN1Help.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnDN1Help.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDN1Help.Location = new Point(6, 141);
            this.btnDN1Help.Name = "btnDN1Help";
            this.btnDN1Help.RightToLeft = RightToLeft.No;
            this.btnDN1Help.Size = new Size(65, 41);
            this.btnDN1Help.TabIndex = 5;
            this.btnDN1Help.Text = "Help";
            this.btnDN1Help.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDN1Help.UseVisualStyleBackColor = false;
            // 
            // btnDN1Clear
            // 
            this.btnDN1Clear.BackColor = System.Drawing.SystemColors.Control;
            this.btnDN1Clear.CausesValidation = false;
            this.btnDN1Clear.Cursor = Cursors.Default;
            this.btnDN1Clear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnDN1Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDN1Clear.Location = new Point(710, 141);
            this.btnDN1Clear.Name = "btnDN1Clear";
            this.btnDN1Clear.RightToLeft = RightToLeft.No;
            this.btnDN1Clear.Size = new Size(57, 41);
            this.btnDN1Clear.TabIndex = 7;
            this.btnDN1Clear.Text = "Clear";
            this.btnDN1Clear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDN1Clear.UseVisualStyleBackColor = false;
            this.btnDN1Clear.Click += new System.EventHandler(this.CmdDN1Clear_Click);
            // 
            // btnDN1Save
            // 
            this.btnDN1Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnDN1Save.Cursor = Cursors.Default;
            this.btnDN1Save.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnDN1Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDN1Save.Location = new Point(647, 141);
            this.btnDN1Save.Name = "btnDN1Save";
            this.btnDN1Save.RightToLeft = RightToLeft.No;
            this.btnDN1Save.Size = new Size(57, 41);
            this.btnDN1Save.TabIndex = 6;
            this.btnDN1Save.Text = "Save";
            this.btnDN1Save.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDN1Save.UseVisualStyleBackColor = false;
            this.btnDN1Save.Click += new System.EventHandler(this.CmdDN1Save_Click);
            // 
            // lblDN1_1
            // 
            this.lblDN1_1.AutoSize = true;
            this.lblDN1_1.BackColor = System.Drawing.SystemColors.Control;
            this.lblDN1_1.Cursor = Cursors.Default;
            this.lblDN1_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblDN1_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDN1_1.Location = new Point(182, 30);
            this.lblDN1_1.Name = "lblDN1_1";
            this.lblDN1_1.RightToLeft = RightToLeft.No;
            this.lblDN1_1.Size = new Size(211, 20);
            this.lblDN1_1.TabIndex = 49;
            this.lblDN1_1.Text = "Total Months of Treatment:";
            this.lblDN1_1.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDN1_2
            // 
            this.lblDN1_2.AutoSize = true;
            this.lblDN1_2.BackColor = System.Drawing.SystemColors.Control;
            this.lblDN1_2.Cursor = Cursors.Default;
            this.lblDN1_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblDN1_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDN1_2.Location = new Point(182, 62);
            this.lblDN1_2.Name = "lblDN1_2";
            this.lblDN1_2.RightToLeft = RightToLeft.No;
            this.lblDN1_2.Size = new Size(234, 20);
            this.lblDN1_2.TabIndex = 48;
            this.lblDN1_2.Text = "Treatment Months Remaining:";
            this.lblDN1_2.TextAlign = ContentAlignment.TopRight;
            // 
            // tabCntrlDental_Tooth
            // 
            this.tabCntrlDental_Tooth.Controls.Add(this.btnHelp_3);
            this.tabCntrlDental_Tooth.Controls.Add(this.grpToothStatus);
            this.tabCntrlDental_Tooth.Location = new Point(4, 64);
            this.tabCntrlDental_Tooth.Name = "tabCntrlDental_Tooth";
            this.tabCntrlDental_Tooth.Size = new Size(824, 455);
            this.tabCntrlDental_Tooth.TabIndex = 3;
            this.tabCntrlDental_Tooth.Text = "Tooth Status";
            // 
            // btnHelp_3
            // 
            this.btnHelp_3.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_3.Cursor = Cursors.Default;
            this.btnHelp_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnHelp_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_3.Location = new Point(16, 388);
            this.btnHelp_3.Name = "btnHelp_3";
            this.btnHelp_3.RightToLeft = RightToLeft.No;
            this.btnHelp_3.Size = new Size(73, 33);
            this.btnHelp_3.TabIndex = 1;
            this.btnHelp_3.Text = "Help";
            this.btnHelp_3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp_3.UseVisualStyleBackColor = false;
            // 
            // grpToothStatus
            // 
            this.grpToothStatus.BackColor = System.Drawing.SystemColors.Control;
            this.grpToothStatus.Controls.Add(this.cmbToothNumber);
            this.grpToothStatus.Controls.Add(this.cmbToothStatus);
            this.grpToothStatus.Controls.Add(this.btnToothDelete);
            this.grpToothStatus.Controls.Add(this.btnToothSave);
            this.grpToothStatus.Controls.Add(this.lstTooth);
            this.grpToothStatus.Controls.Add(this.lblToothStatus);
            this.grpToothStatus.Controls.Add(this.lblToothNumber);
            this.grpToothStatus.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpToothStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpToothStatus.Location = new Point(16, 3);
            this.grpToothStatus.Name = "grpToothStatus";
            this.grpToothStatus.RightToLeft = RightToLeft.No;
            this.grpToothStatus.Size = new Size(777, 379);
            this.grpToothStatus.TabIndex = 0;
            this.grpToothStatus.TabStop = false;
            // 
            // cmbToothNumber
            // 
            this.cmbToothNumber.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbToothNumber.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbToothNumber.BackColor = System.Drawing.SystemColors.Window;
            this.cmbToothNumber.Cursor = Cursors.Default;
            this.cmbToothNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbToothNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbToothNumber.Location = new Point(480, 32);
            this.cmbToothNumber.Name = "cmbToothNumber";
            this.cmbToothNumber.RightToLeft = RightToLeft.No;
            this.cmbToothNumber.Size = new Size(288, 28);
            this.cmbToothNumber.TabIndex = 2;
            // 
            // cmbToothStatus
            // 
            this.cmbToothStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbToothStatus.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbToothStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cmbToothStatus.Cursor = Cursors.Default;
            this.cmbToothStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbToothStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbToothStatus.Items.AddRange(new object[] { "E - To Be Extracted", "I - Impacted", "M -  Missing" });
            this.cmbToothStatus.Location = new Point(480, 78);
            this.cmbToothStatus.Name = "cmbToothStatus";
            this.cmbToothStatus.RightToLeft = RightToLeft.No;
            this.cmbToothStatus.Size = new Size(288, 28);
            this.cmbToothStatus.TabIndex = 4;
            // 
            // btnToothDelete
            // 
            this.btnToothDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnToothDelete.CausesValidation = false;
            this.btnToothDelete.Cursor = Cursors.Default;
            this.btnToothDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnToothDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnToothDelete.Location = new Point(704, 136);
            this.btnToothDelete.Name = "btnToothDelete";
            this.btnToothDelete.RightToLeft = RightToLeft.No;
            this.btnToothDelete.Size = new Size(64, 41);
            this.btnToothDelete.TabIndex = 6;
            this.btnToothDelete.Text = "Delete";
            this.btnToothDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnToothDelete.UseVisualStyleBackColor = false;
            this.btnToothDelete.Click += new System.EventHandler(this.CmdToothDelete_Click);
            // 
            // btnToothSave
            // 
            this.btnToothSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnToothSave.Cursor = Cursors.Default;
            this.btnToothSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnToothSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnToothSave.Location = new Point(641, 136);
            this.btnToothSave.Name = "btnToothSave";
            this.btnToothSave.RightToLeft = RightToLeft.No;
            this.btnToothSave.Size = new Size(57, 41);
            this.btnToothSave.TabIndex = 5;
            this.btnToothSave.Text = "Add";
            this.btnToothSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnToothSave.UseVisualStyleBackColor = false;
            this.btnToothSave.Click += new System.EventHandler(this.CmdToothSave_Click);
            // 
            // lstTooth
            // 
            this.lstTooth.BackColor = System.Drawing.SystemColors.Window;
            this.lstTooth.Columns.AddRange(new ColumnHeader[] { this._lstTooth_ColumnHeader_1, this._lstTooth_ColumnHeader_2 });
            this.lstTooth.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.lstTooth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstTooth.FullRowSelect = true;
            this.lstTooth.GridLines = true;
            this.lstTooth.HideSelection = false;
            this.lstTooth.LabelEdit = true;
            this.lstTooth.Location = new Point(16, 16);
            this.lstTooth.Name = "lstTooth";
            this.lstTooth.Size = new Size(425, 357);
            this.lstTooth.TabIndex = 0;
            this.lstTooth.UseCompatibleStateImageBehavior = false;
            this.lstTooth.View = View.Details;
            this.lstTooth.DoubleClick += new System.EventHandler(this.LstTooth_DoubleClick);
            // 
            // _lstTooth_ColumnHeader_1
            // 
            this._lstTooth_ColumnHeader_1.Text = "Tooth Number";
            this._lstTooth_ColumnHeader_1.Width = 134;
            // 
            // _lstTooth_ColumnHeader_2
            // 
            this._lstTooth_ColumnHeader_2.Text = "Tooth Status Code";
            this._lstTooth_ColumnHeader_2.Width = 214;
            // 
            // lblToothStatus
            // 
            this.lblToothStatus.AutoSize = true;
            this.lblToothStatus.BackColor = System.Drawing.SystemColors.Control;
            this.lblToothStatus.Cursor = Cursors.Default;
            this.lblToothStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblToothStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblToothStatus.Location = new Point(477, 59);
            this.lblToothStatus.Name = "lblToothStatus";
            this.lblToothStatus.RightToLeft = RightToLeft.No;
            this.lblToothStatus.Size = new Size(148, 20);
            this.lblToothStatus.TabIndex = 3;
            this.lblToothStatus.Text = "Tooth Status Code";
            // 
            // lblToothNumber
            // 
            this.lblToothNumber.AutoSize = true;
            this.lblToothNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lblToothNumber.Cursor = Cursors.Default;
            this.lblToothNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblToothNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblToothNumber.Location = new Point(477, 13);
            this.lblToothNumber.Name = "lblToothNumber";
            this.lblToothNumber.RightToLeft = RightToLeft.No;
            this.lblToothNumber.Size = new Size(115, 20);
            this.lblToothNumber.TabIndex = 1;
            this.lblToothNumber.Text = "Tooth Number";
            // 
            // tabCntrlDental_PWK
            // 
            this.tabCntrlDental_PWK.Controls.Add(this.btnPWKHelp);
            this.tabCntrlDental_PWK.Controls.Add(this.grpContactInformation);
            this.tabCntrlDental_PWK.Controls.Add(this.grpPWK);
            this.tabCntrlDental_PWK.Location = new Point(4, 64);
            this.tabCntrlDental_PWK.Name = "tabCntrlDental_PWK";
            this.tabCntrlDental_PWK.Size = new Size(824, 455);
            this.tabCntrlDental_PWK.TabIndex = 4;
            this.tabCntrlDental_PWK.Text = "Paperwork";
            // 
            // btnPWKHelp
            // 
            this.btnPWKHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnPWKHelp.Cursor = Cursors.Default;
            this.btnPWKHelp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnPWKHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPWKHelp.Location = new Point(6, 423);
            this.btnPWKHelp.Name = "btnPWKHelp";
            this.btnPWKHelp.RightToLeft = RightToLeft.No;
            this.btnPWKHelp.Size = new Size(62, 41);
            this.btnPWKHelp.TabIndex = 12;
            this.btnPWKHelp.Text = "Help";
            this.btnPWKHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPWKHelp.UseVisualStyleBackColor = false;
            // 
            // grpContactInformation
            // 
            this.grpContactInformation.BackColor = System.Drawing.SystemColors.Control;
            this.grpContactInformation.Controls.Add(this.btnCN1Save);
            this.grpContactInformation.Controls.Add(this.btnCN1Clear);
            this.grpContactInformation.Controls.Add(this.txtCN1_6);
            this.grpContactInformation.Controls.Add(this.txtCN1_5);
            this.grpContactInformation.Controls.Add(this.txtCN1_4);
            this.grpContactInformation.Controls.Add(this.txtCN1_3);
            this.grpContactInformation.Controls.Add(this.txtCN1_2);
            this.grpContactInformation.Controls.Add(this.cmbCN1_1);
            this.grpContactInformation.Controls.Add(this.starCN1_1);
            this.grpContactInformation.Controls.Add(this.lblCN1_6);
            this.grpContactInformation.Controls.Add(this.lblCN1_5);
            this.grpContactInformation.Controls.Add(this.lblCN1_4);
            this.grpContactInformation.Controls.Add(this.lblCN1_3);
            this.grpContactInformation.Controls.Add(this.lblCN1_2);
            this.grpContactInformation.Controls.Add(this.lblCN1_1);
            this.grpContactInformation.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.grpContactInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpContactInformation.Location = new Point(6, 293);
            this.grpContactInformation.Name = "grpContactInformation";
            this.grpContactInformation.RightToLeft = RightToLeft.No;
            this.grpContactInformation.Size = new Size(810, 116);
            this.grpContactInformation.TabIndex = 1;
            this.grpContactInformation.TabStop = false;
            this.grpContactInformation.Text = "Contract Information";
            // 
            // btnCN1Save
            // 
            this.btnCN1Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnCN1Save.Cursor = Cursors.Default;
            this.btnCN1Save.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnCN1Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCN1Save.Location = new Point(739, 17);
            this.btnCN1Save.Name = "btnCN1Save";
            this.btnCN1Save.RightToLeft = RightToLeft.No;
            this.btnCN1Save.Size = new Size(65, 41);
            this.btnCN1Save.TabIndex = 11;
            this.btnCN1Save.Text = "Save";
            this.btnCN1Save.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCN1Save.UseVisualStyleBackColor = false;
            this.btnCN1Save.Click += new System.EventHandler(this.BtnCN1Save_Click);
            // 
            // btnCN1Clear
            // 
            this.btnCN1Clear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCN1Clear.CausesValidation = false;
            this.btnCN1Clear.Cursor = Cursors.Default;
            this.btnCN1Clear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnCN1Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCN1Clear.Location = new Point(739, 64);
            this.btnCN1Clear.Name = "btnCN1Clear";
            this.btnCN1Clear.RightToLeft = RightToLeft.No;
            this.btnCN1Clear.Size = new Size(65, 41);
            this.btnCN1Clear.TabIndex = 12;
            this.btnCN1Clear.Text = "Clear";
            this.btnCN1Clear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCN1Clear.UseVisualStyleBackColor = false;
            this.btnCN1Clear.Click += new System.EventHandler(this.BtnCN1Clear_Click);
            // 
            // txtCN1_6
            // 
            this.txtCN1_6.AcceptsReturn = true;
            this.txtCN1_6.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_6.CharacterCasing = CharacterCasing.Upper;
            this.txtCN1_6.Cursor = Cursors.IBeam;
            this.txtCN1_6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCN1_6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_6.Location = new Point(192, 83);
            this.txtCN1_6.MaxLength = 30;
            this.txtCN1_6.Name = "txtCN1_6";
            this.txtCN1_6.RightToLeft = RightToLeft.No;
            this.txtCN1_6.Size = new Size(209, 26);
            this.txtCN1_6.TabIndex = 9;
            // 
            // txtCN1_5
            // 
            this.txtCN1_5.AcceptsReturn = true;
            this.txtCN1_5.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_5.CharacterCasing = CharacterCasing.Upper;
            this.txtCN1_5.Cursor = Cursors.IBeam;
            this.txtCN1_5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCN1_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_5.Location = new Point(601, 83);
            this.txtCN1_5.MaxLength = 6;
            this.txtCN1_5.Name = "txtCN1_5";
            this.txtCN1_5.RightToLeft = RightToLeft.No;
            this.txtCN1_5.Size = new Size(85, 26);
            this.txtCN1_5.TabIndex = 10;
            this.txtCN1_5.TextAlign = HorizontalAlignment.Right;
            this.txtCN1_5.KeyPress += new KeyPressEventHandler(this.TxtCN1_5_KeyPress);
            // 
            // txtCN1_4
            // 
            this.txtCN1_4.AcceptsReturn = true;
            this.txtCN1_4.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_4.CharacterCasing = CharacterCasing.Upper;
            this.txtCN1_4.Cursor = Cursors.IBeam;
            this.txtCN1_4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCN1_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_4.Location = new Point(192, 52);
            this.txtCN1_4.MaxLength = 50;
            this.txtCN1_4.Name = "txtCN1_4";
            this.txtCN1_4.RightToLeft = RightToLeft.No;
            this.txtCN1_4.Size = new Size(209, 26);
            this.txtCN1_4.TabIndex = 3;
            // 
            // txtCN1_3
            // 
            this.txtCN1_3.AcceptsReturn = true;
            this.txtCN1_3.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_3.CharacterCasing = CharacterCasing.Upper;
            this.txtCN1_3.Cursor = Cursors.IBeam;
            this.txtCN1_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCN1_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_3.Location = new Point(601, 52);
            this.txtCN1_3.MaxLength = 6;
            this.txtCN1_3.Name = "txtCN1_3";
            this.txtCN1_3.RightToLeft = RightToLeft.No;
            this.txtCN1_3.Size = new Size(85, 26);
            this.txtCN1_3.TabIndex = 8;
            this.txtCN1_3.TextAlign = HorizontalAlignment.Right;
            this.txtCN1_3.KeyPress += new KeyPressEventHandler(this.TxtCN1_3_KeyPress);
            // 
            // txtCN1_2
            // 
            this.txtCN1_2.AcceptsReturn = true;
            this.txtCN1_2.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_2.CharacterCasing = CharacterCasing.Upper;
            this.txtCN1_2.Cursor = Cursors.IBeam;
            this.txtCN1_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtCN1_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_2.Location = new Point(601, 21);
            this.txtCN1_2.MaxLength = 18;
            this.txtCN1_2.Name = "txtCN1_2";
            this.txtCN1_2.RightToLeft = RightToLeft.No;
            this.txtCN1_2.Size = new Size(85, 26);
            this.txtCN1_2.TabIndex = 6;
            this.txtCN1_2.TextAlign = HorizontalAlignment.Right;
            this.txtCN1_2.KeyPress += new KeyPressEventHandler(this.TxtCN1_2_KeyPress);
            // 
            // cmbCN1_1
            // 
            this.cmbCN1_1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCN1_1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCN1_1.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCN1_1.Cursor = Cursors.Default;
            this.cmbCN1_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbCN1_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCN1_1.Items.AddRange(new object[] { "02 - Per Diem", "03 - Variable Per Diem", "04 - Flat", "05 - Capitated", "06 - Percent", "09 - Other" });
            this.cmbCN1_1.Location = new Point(192, 18);
            this.cmbCN1_1.Name = "cmbCN1_1";
            this.cmbCN1_1.RightToLeft = RightToLeft.No;
            this.cmbCN1_1.Size = new Size(209, 28);
            this.cmbCN1_1.TabIndex = 1;
            // 
            // starCN1_1
            // 
            this.starCN1_1.BackColor = System.Drawing.SystemColors.Control;
            this.starCN1_1.Cursor = Cursors.Default;
            this.starCN1_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.starCN1_1.ForeColor = System.Drawing.Color.Red;
            this.starCN1_1.Location = new Point(400, 18);
            this.starCN1_1.Name = "starCN1_1";
            this.starCN1_1.RightToLeft = RightToLeft.No;
            this.starCN1_1.Size = new Size(17, 17);
            this.starCN1_1.TabIndex = 126;
            this.starCN1_1.Text = "*";
            this.starCN1_1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblCN1_6
            // 
            this.lblCN1_6.AutoSize = true;
            this.lblCN1_6.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_6.Cursor = Cursors.Default;
            this.lblCN1_6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCN1_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_6.Location = new Point(26, 86);
            this.lblCN1_6.Name = "lblCN1_6";
            this.lblCN1_6.RightToLeft = RightToLeft.No;
            this.lblCN1_6.Size = new Size(209, 20);
            this.lblCN1_6.TabIndex = 4;
            this.lblCN1_6.Text = "Contract Version Identifier:";
            // 
            // lblCN1_5
            // 
            this.lblCN1_5.AutoSize = true;
            this.lblCN1_5.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_5.Cursor = Cursors.Default;
            this.lblCN1_5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCN1_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_5.Location = new Point(417, 86);
            this.lblCN1_5.Name = "lblCN1_5";
            this.lblCN1_5.RightToLeft = RightToLeft.No;
            this.lblCN1_5.Size = new Size(224, 20);
            this.lblCN1_5.TabIndex = 9;
            this.lblCN1_5.Text = "Terms Discount Percentage:";
            // 
            // lblCN1_4
            // 
            this.lblCN1_4.AutoSize = true;
            this.lblCN1_4.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_4.Cursor = Cursors.Default;
            this.lblCN1_4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCN1_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_4.Location = new Point(91, 55);
            this.lblCN1_4.Name = "lblCN1_4";
            this.lblCN1_4.RightToLeft = RightToLeft.No;
            this.lblCN1_4.Size = new Size(122, 20);
            this.lblCN1_4.TabIndex = 2;
            this.lblCN1_4.Text = "Contract Code:";
            // 
            // lblCN1_3
            // 
            this.lblCN1_3.AutoSize = true;
            this.lblCN1_3.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_3.Cursor = Cursors.Default;
            this.lblCN1_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCN1_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_3.Location = new Point(462, 55);
            this.lblCN1_3.Name = "lblCN1_3";
            this.lblCN1_3.RightToLeft = RightToLeft.No;
            this.lblCN1_3.Size = new Size(168, 20);
            this.lblCN1_3.TabIndex = 7;
            this.lblCN1_3.Text = "Contract Percentage:";
            // 
            // lblCN1_2
            // 
            this.lblCN1_2.AutoSize = true;
            this.lblCN1_2.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_2.Cursor = Cursors.Default;
            this.lblCN1_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCN1_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_2.Location = new Point(480, 24);
            this.lblCN1_2.Name = "lblCN1_2";
            this.lblCN1_2.RightToLeft = RightToLeft.No;
            this.lblCN1_2.Size = new Size(145, 20);
            this.lblCN1_2.TabIndex = 5;
            this.lblCN1_2.Text = "Monetary Amount:";
            // 
            // lblCN1_1
            // 
            this.lblCN1_1.AutoSize = true;
            this.lblCN1_1.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_1.Cursor = Cursors.Default;
            this.lblCN1_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCN1_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_1.Location = new Point(93, 21);
            this.lblCN1_1.Name = "lblCN1_1";
            this.lblCN1_1.RightToLeft = RightToLeft.No;
            this.lblCN1_1.Size = new Size(119, 20);
            this.lblCN1_1.TabIndex = 0;
            this.lblCN1_1.Text = "Contract Type:";
            // 
            // grpPWK
            // 
            this.grpPWK.BackColor = System.Drawing.SystemColors.Control;
            this.grpPWK.Controls.Add(this.lstPWK);
            this.grpPWK.Controls.Add(this.btnPWKDelete);
            this.grpPWK.Controls.Add(this.btnPWKSave);
            this.grpPWK.Controls.Add(this.txtPWKControlNo);
            this.grpPWK.Controls.Add(this.lblPWKControlNo);
            this.grpPWK.Controls.Add(this.lblPWKTrans);
            this.grpPWK.Controls.Add(this.lblPWKReport);
            this.grpPWK.Controls.Add(this.cmbPWKReport);
            this.grpPWK.Controls.Add(this.cmbPWKTrans);
            this.grpPWK.Controls.Add(this.starPWKTrans);
            this.grpPWK.Controls.Add(this.starPWKReport);
            this.grpPWK.Controls.Add(this.starPWKControlNo);
            this.grpPWK.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.grpPWK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPWK.Location = new Point(6, 3);
            this.grpPWK.Name = "grpPWK";
            this.grpPWK.RightToLeft = RightToLeft.No;
            this.grpPWK.Size = new Size(810, 281);
            this.grpPWK.TabIndex = 0;
            this.grpPWK.TabStop = false;
            this.grpPWK.Text = "Paperwork";
            // 
            // lstPWK
            // 
            this.lstPWK.BackColor = System.Drawing.SystemColors.Window;
            this.lstPWK.Columns.AddRange(new ColumnHeader[] { this.lstPWK_ReportType, this.lstPWK_Transmission, this.lstPWK_ControlNo });
            this.lstPWK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.lstPWK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstPWK.FullRowSelect = true;
            this.lstPWK.GridLines = true;
            this.lstPWK.HideSelection = false;
            this.lstPWK.Location = new Point(8, 101);
            this.lstPWK.Name = "lstPWK";
            this.lstPWK.Size = new Size(796, 169);
            this.lstPWK.TabIndex = 11;
            this.lstPWK.UseCompatibleStateImageBehavior = false;
            this.lstPWK.View = View.Details;
            this.lstPWK.DoubleClick += new System.EventHandler(this.LstPWK_DoubleClick);
            // 
            // lstPWK_ReportType
            // 
            this.lstPWK_ReportType.Text = "Report Type";
            this.lstPWK_ReportType.Width = 298;
            // 
            // lstPWK_Transmission
            // 
            this.lstPWK_Transmission.Text = "Transmission Method";
            this.lstPWK_Transmission.Width = 309;
            // 
            // lstPWK_ControlNo
            // 
            this.lstPWK_ControlNo.Text = "Control Number";
            this.lstPWK_ControlNo.Width = 159;
            // 
            // btnPWKDelete
            // 
            this.btnPWKDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnPWKDelete.CausesValidation = false;
            this.btnPWKDelete.Cursor = Cursors.Default;
            this.btnPWKDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnPWKDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPWKDelete.Location = new Point(569, 54);
            this.btnPWKDelete.Name = "btnPWKDelete";
            this.btnPWKDelete.RightToLeft = RightToLeft.No;
            this.btnPWKDelete.Size = new Size(62, 41);
            this.btnPWKDelete.TabIndex = 10;
            this.btnPWKDelete.Text = "Delete";
            this.btnPWKDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPWKDelete.UseVisualStyleBackColor = false;
            this.btnPWKDelete.Click += new System.EventHandler(this.BtnPWKDelete_Click);
            // 
            // btnPWKSave
            // 
            this.btnPWKSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnPWKSave.Cursor = Cursors.Default;
            this.btnPWKSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnPWKSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPWKSave.Location = new Point(500, 54);
            this.btnPWKSave.Name = "btnPWKSave";
            this.btnPWKSave.RightToLeft = RightToLeft.No;
            this.btnPWKSave.Size = new Size(62, 41);
            this.btnPWKSave.TabIndex = 9;
            this.btnPWKSave.Text = "Add";
            this.btnPWKSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPWKSave.UseVisualStyleBackColor = false;
            this.btnPWKSave.Click += new System.EventHandler(this.BtnPWKSave_Click);
            // 
            // txtPWKControlNo
            // 
            this.txtPWKControlNo.AcceptsReturn = true;
            this.txtPWKControlNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtPWKControlNo.CharacterCasing = CharacterCasing.Upper;
            this.txtPWKControlNo.Cursor = Cursors.IBeam;
            this.txtPWKControlNo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtPWKControlNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPWKControlNo.Location = new Point(191, 73);
            this.txtPWKControlNo.MaxLength = 80;
            this.txtPWKControlNo.Name = "txtPWKControlNo";
            this.txtPWKControlNo.RightToLeft = RightToLeft.No;
            this.txtPWKControlNo.Size = new Size(274, 26);
            this.txtPWKControlNo.TabIndex = 7;
            // 
            // lblPWKControlNo
            // 
            this.lblPWKControlNo.AutoSize = true;
            this.lblPWKControlNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblPWKControlNo.Cursor = Cursors.Default;
            this.lblPWKControlNo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblPWKControlNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPWKControlNo.Location = new Point(15, 76);
            this.lblPWKControlNo.Name = "lblPWKControlNo";
            this.lblPWKControlNo.RightToLeft = RightToLeft.No;
            this.lblPWKControlNo.Size = new Size(217, 20);
            this.lblPWKControlNo.TabIndex = 6;
            this.lblPWKControlNo.Text = "Attachment Control Number";
            // 
            // lblPWKTrans
            // 
            this.lblPWKTrans.AutoSize = true;
            this.lblPWKTrans.BackColor = System.Drawing.SystemColors.Control;
            this.lblPWKTrans.Cursor = Cursors.Default;
            this.lblPWKTrans.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblPWKTrans.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPWKTrans.Location = new Point(20, 47);
            this.lblPWKTrans.Name = "lblPWKTrans";
            this.lblPWKTrans.RightToLeft = RightToLeft.No;
            this.lblPWKTrans.Size = new Size(143, 20);
            this.lblPWKTrans.TabIndex = 3;
            this.lblPWKTrans.Text = "Way to get report:";
            // 
            // lblPWKReport
            // 
            this.lblPWKReport.AutoSize = true;
            this.lblPWKReport.BackColor = System.Drawing.SystemColors.Control;
            this.lblPWKReport.Cursor = Cursors.Default;
            this.lblPWKReport.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblPWKReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPWKReport.Location = new Point(11, 16);
            this.lblPWKReport.Name = "lblPWKReport";
            this.lblPWKReport.RightToLeft = RightToLeft.No;
            this.lblPWKReport.Size = new Size(149, 20);
            this.lblPWKReport.TabIndex = 0;
            this.lblPWKReport.Text = "Report Type Code:";
            this.lblPWKReport.TextAlign = ContentAlignment.TopRight;
            // 
            // cmbPWKReport
            // 
            this.cmbPWKReport.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbPWKReport.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbPWKReport.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPWKReport.Cursor = Cursors.Default;
            this.cmbPWKReport.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbPWKReport.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPWKReport.Location = new Point(136, 13);
            this.cmbPWKReport.Name = "cmbPWKReport";
            this.cmbPWKReport.RightToLeft = RightToLeft.No;
            this.cmbPWKReport.Size = new Size(329, 28);
            this.cmbPWKReport.TabIndex = 1;
            // 
            // cmbPWKTrans
            // 
            this.cmbPWKTrans.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbPWKTrans.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbPWKTrans.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPWKTrans.Cursor = Cursors.Default;
            this.cmbPWKTrans.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbPWKTrans.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPWKTrans.Items.AddRange(new object[] { "AA - Available on Request at Provider Site", "BM - By Mail", "EL - Electronically Only", "EM - E-Mail", "FX - By Fax" });
            this.cmbPWKTrans.Location = new Point(136, 43);
            this.cmbPWKTrans.Name = "cmbPWKTrans";
            this.cmbPWKTrans.RightToLeft = RightToLeft.No;
            this.cmbPWKTrans.Size = new Size(329, 28);
            this.cmbPWKTrans.TabIndex = 4;
            this.cmbPWKTrans.SelectedIndexChanged += new System.EventHandler(this.CmbPWKTrans_SelectedIndexChanged);
            // 
            // starPWKTrans
            // 
            this.starPWKTrans.BackColor = System.Drawing.SystemColors.Control;
            this.starPWKTrans.Cursor = Cursors.Default;
            this.starPWKTrans.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.starPWKTrans.ForeColor = System.Drawing.Color.Red;
            this.starPWKTrans.Location = new Point(463, 42);
            this.starPWKTrans.Name = "starPWKTrans";
            this.starPWKTrans.RightToLeft = RightToLeft.No;
            this.starPWKTrans.Size = new Size(15, 17);
            this.starPWKTrans.TabIndex = 5;
            this.starPWKTrans.Text = "*";
            this.starPWKTrans.TextAlign = ContentAlignment.TopCenter;
            // 
            // starPWKReport
            // 
            this.starPWKReport.BackColor = System.Drawing.SystemColors.Control;
            this.starPWKReport.Cursor = Cursors.Default;
            this.starPWKReport.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.starPWKReport.ForeColor = System.Drawing.Color.Red;
            this.starPWKReport.Location = new Point(462, 13);
            this.starPWKReport.Name = "starPWKReport";
            this.starPWKReport.RightToLeft = RightToLeft.No;
            this.starPWKReport.Size = new Size(16, 19);
            this.starPWKReport.TabIndex = 2;
            this.starPWKReport.Text = "*";
            this.starPWKReport.TextAlign = ContentAlignment.TopCenter;
            // 
            // starPWKControlNo
            // 
            this.starPWKControlNo.BackColor = System.Drawing.SystemColors.Control;
            this.starPWKControlNo.Cursor = Cursors.Default;
            this.starPWKControlNo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.starPWKControlNo.ForeColor = System.Drawing.Color.Red;
            this.starPWKControlNo.Location = new Point(463, 72);
            this.starPWKControlNo.Name = "starPWKControlNo";
            this.starPWKControlNo.RightToLeft = RightToLeft.No;
            this.starPWKControlNo.Size = new Size(15, 17);
            this.starPWKControlNo.TabIndex = 8;
            this.starPWKControlNo.Text = "*";
            this.starPWKControlNo.TextAlign = ContentAlignment.TopCenter;
            this.starPWKControlNo.Visible = false;
            // 
            // tabCntrlDental_Repricing
            // 
            this.tabCntrlDental_Repricing.Controls.Add(this.grpRepricing);
            this.tabCntrlDental_Repricing.Location = new Point(4, 64);
            this.tabCntrlDental_Repricing.Name = "tabCntrlDental_Repricing";
            this.tabCntrlDental_Repricing.Size = new Size(824, 455);
            this.tabCntrlDental_Repricing.TabIndex = 5;
            this.tabCntrlDental_Repricing.Text = "Repricing";
            // 
            // grpRepricing
            // 
            this.grpRepricing.BackColor = System.Drawing.SystemColors.Control;
            this.grpRepricing.Controls.Add(this.btnHCPHelp);
            this.grpRepricing.Controls.Add(this.btnHCPSave);
            this.grpRepricing.Controls.Add(this.btnHCPClear);
            this.grpRepricing.Controls.Add(this.cmbHCP01);
            this.grpRepricing.Controls.Add(this.txtHCP02);
            this.grpRepricing.Controls.Add(this.txtHCP03);
            this.grpRepricing.Controls.Add(this.txtHCP04);
            this.grpRepricing.Controls.Add(this.txtHCP05);
            this.grpRepricing.Controls.Add(this.txtHCP06);
            this.grpRepricing.Controls.Add(this.cmbHCP13);
            this.grpRepricing.Controls.Add(this.cmbHCP14);
            this.grpRepricing.Controls.Add(this.cmbHCP15);
            this.grpRepricing.Controls.Add(this.lblHCP01);
            this.grpRepricing.Controls.Add(this.lblHCP02);
            this.grpRepricing.Controls.Add(this.lblHCP03);
            this.grpRepricing.Controls.Add(this.lblHCP04);
            this.grpRepricing.Controls.Add(this.lblHCP05);
            this.grpRepricing.Controls.Add(this.lblHCP06);
            this.grpRepricing.Controls.Add(this.lblHCP13);
            this.grpRepricing.Controls.Add(this.lblHCP14);
            this.grpRepricing.Controls.Add(this.lblHCP15);
            this.grpRepricing.Controls.Add(this.starHCP01);
            this.grpRepricing.Controls.Add(this.starHCP02);
            this.grpRepricing.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpRepricing.ForeColor = System.Drawing.Color.Black;
            this.grpRepricing.Location = new Point(14, 3);
            this.grpRepricing.Name = "grpRepricing";
            this.grpRepricing.RightToLeft = RightToLeft.No;
            this.grpRepricing.Size = new Size(797, 337);
            this.grpRepricing.TabIndex = 1;
            this.grpRepricing.TabStop = false;
            this.grpRepricing.Text = "Claim Pricing/Repricing Information";
            // 
            // btnHCPHelp
            // 
            this.btnHCPHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHCPHelp.Cursor = Cursors.Default;
            this.btnHCPHelp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnHCPHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHCPHelp.Location = new Point(6, 295);
            this.btnHCPHelp.Name = "btnHCPHelp";
            this.btnHCPHelp.RightToLeft = RightToLeft.No;
            this.btnHCPHelp.Size = new Size(73, 33);
            this.btnHCPHelp.TabIndex = 32;
            this.btnHCPHelp.Text = "Help";
            this.btnHCPHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHCPHelp.UseVisualStyleBackColor = false;
            // 
            // btnHCPSave
            // 
            this.btnHCPSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnHCPSave.Cursor = Cursors.Default;
            this.btnHCPSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnHCPSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHCPSave.Location = new Point(654, 287);
            this.btnHCPSave.Name = "btnHCPSave";
            this.btnHCPSave.RightToLeft = RightToLeft.No;
            this.btnHCPSave.Size = new Size(65, 41);
            this.btnHCPSave.TabIndex = 30;
            this.btnHCPSave.Text = "Save";
            this.btnHCPSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHCPSave.UseVisualStyleBackColor = false;
            this.btnHCPSave.Click += new System.EventHandler(this.BtnHCPSave_Click);
            // 
            // btnHCPClear
            // 
            this.btnHCPClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnHCPClear.Cursor = Cursors.Default;
            this.btnHCPClear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnHCPClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHCPClear.Location = new Point(726, 287);
            this.btnHCPClear.Name = "btnHCPClear";
            this.btnHCPClear.RightToLeft = RightToLeft.No;
            this.btnHCPClear.Size = new Size(65, 41);
            this.btnHCPClear.TabIndex = 31;
            this.btnHCPClear.Text = "Clear";
            this.btnHCPClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHCPClear.UseVisualStyleBackColor = false;
            this.btnHCPClear.Click += new System.EventHandler(this.BtnHCPClear_Click);
            // 
            // cmbHCP01
            // 
            this.cmbHCP01.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbHCP01.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbHCP01.BackColor = System.Drawing.Color.LightCyan;
            this.cmbHCP01.Cursor = Cursors.Default;
            this.cmbHCP01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbHCP01.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHCP01.Items.AddRange(new object[] { "00 - Zero Pricing", "01 - Priced as Billed at 100%", "02 - Priced at the Standard Fee Schedule", "03 - Priced at a Contractual Percentage", "04 - Bundled Pricing", "05 - Peer Review Pricing", "07 - Flat Rate Pricing", "08 - Combination pricing", "09 - Maternity Pricing", "10 - Other Pricing", "11 - Lower of Cost", "12 - Ratio of Cost", "13 - Cost Reimbursed", "14 - Adjustment Pricing" });
            this.cmbHCP01.Location = new Point(240, 28);
            this.cmbHCP01.Name = "cmbHCP01";
            this.cmbHCP01.RightToLeft = RightToLeft.No;
            this.cmbHCP01.Size = new Size(377, 28);
            this.cmbHCP01.TabIndex = 1;
            this.cmbHCP01.Tag = "Pricing Methodology";
            // 
            // txtHCP02
            // 
            this.txtHCP02.AcceptsReturn = true;
            this.txtHCP02.BackColor = System.Drawing.Color.LightCyan;
            this.txtHCP02.CharacterCasing = CharacterCasing.Upper;
            this.txtHCP02.Cursor = Cursors.IBeam;
            this.txtHCP02.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtHCP02.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHCP02.Location = new Point(240, 68);
            this.txtHCP02.MaxLength = 18;
            this.txtHCP02.Name = "txtHCP02";
            this.txtHCP02.RightToLeft = RightToLeft.No;
            this.txtHCP02.Size = new Size(129, 26);
            this.txtHCP02.TabIndex = 4;
            this.txtHCP02.TextAlign = HorizontalAlignment.Right;
            this.txtHCP02.KeyPress += new KeyPressEventHandler(this.TxtHCP02_KeyPress);
            // 
            // txtHCP03
            // 
            this.txtHCP03.AcceptsReturn = true;
            this.txtHCP03.BackColor = System.Drawing.Color.White;
            this.txtHCP03.CharacterCasing = CharacterCasing.Upper;
            this.txtHCP03.Cursor = Cursors.IBeam;
            this.txtHCP03.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtHCP03.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHCP03.Location = new Point(488, 68);
            this.txtHCP03.MaxLength = 18;
            this.txtHCP03.Name = "txtHCP03";
            this.txtHCP03.RightToLeft = RightToLeft.No;
            this.txtHCP03.Size = new Size(129, 26);
            this.txtHCP03.TabIndex = 7;
            this.txtHCP03.TextAlign = HorizontalAlignment.Right;
            this.txtHCP03.KeyPress += new KeyPressEventHandler(this.TxtHCP03_KeyPress);
            // 
            // txtHCP04
            // 
            this.txtHCP04.AcceptsReturn = true;
            this.txtHCP04.BackColor = System.Drawing.Color.White;
            this.txtHCP04.CharacterCasing = CharacterCasing.Upper;
            this.txtHCP04.Cursor = Cursors.IBeam;
            this.txtHCP04.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtHCP04.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHCP04.Location = new Point(240, 100);
            this.txtHCP04.MaxLength = 30;
            this.txtHCP04.Name = "txtHCP04";
            this.txtHCP04.RightToLeft = RightToLeft.No;
            this.txtHCP04.Size = new Size(377, 26);
            this.txtHCP04.TabIndex = 9;
            // 
            // txtHCP05
            // 
            this.txtHCP05.AcceptsReturn = true;
            this.txtHCP05.BackColor = System.Drawing.Color.White;
            this.txtHCP05.CharacterCasing = CharacterCasing.Upper;
            this.txtHCP05.Cursor = Cursors.IBeam;
            this.txtHCP05.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtHCP05.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHCP05.Location = new Point(240, 132);
            this.txtHCP05.MaxLength = 9;
            this.txtHCP05.Name = "txtHCP05";
            this.txtHCP05.RightToLeft = RightToLeft.No;
            this.txtHCP05.Size = new Size(129, 26);
            this.txtHCP05.TabIndex = 11;
            this.txtHCP05.TextAlign = HorizontalAlignment.Right;
            this.txtHCP05.KeyPress += new KeyPressEventHandler(this.TxtHCP05_KeyPress);
            // 
            // txtHCP06
            // 
            this.txtHCP06.AcceptsReturn = true;
            this.txtHCP06.BackColor = System.Drawing.Color.White;
            this.txtHCP06.CharacterCasing = CharacterCasing.Upper;
            this.txtHCP06.Cursor = Cursors.IBeam;
            this.txtHCP06.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtHCP06.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHCP06.Location = new Point(240, 164);
            this.txtHCP06.MaxLength = 30;
            this.txtHCP06.Name = "txtHCP06";
            this.txtHCP06.RightToLeft = RightToLeft.No;
            this.txtHCP06.Size = new Size(377, 26);
            this.txtHCP06.TabIndex = 15;
            // 
            // cmbHCP13
            // 
            this.cmbHCP13.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbHCP13.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbHCP13.BackColor = System.Drawing.Color.White;
            this.cmbHCP13.Cursor = Cursors.Default;
            this.cmbHCP13.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbHCP13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHCP13.Items.AddRange(new object[] { "T1 - Can not Identify Provider as TPO", "T2 - Can not Identify Payer as TPO", "T3 - Can not Identify Insured as TPO", "T4 - Payer Name or Identifier Missing", "T5 - Certification Information Missing", "T6 - Claim does not contain enough information for repricing" });
            this.cmbHCP13.Location = new Point(240, 193);
            this.cmbHCP13.Name = "cmbHCP13";
            this.cmbHCP13.RightToLeft = RightToLeft.No;
            this.cmbHCP13.Size = new Size(377, 28);
            this.cmbHCP13.TabIndex = 25;
            // 
            // cmbHCP14
            // 
            this.cmbHCP14.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbHCP14.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbHCP14.BackColor = System.Drawing.Color.White;
            this.cmbHCP14.Cursor = Cursors.Default;
            this.cmbHCP14.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbHCP14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHCP14.Items.AddRange(new object[] { "1 - Procedure Followed", "2 - Not Followed", "3 - Not Medically Necessary", "4 - Not Followed Other", "5 - Emergency Admit to Non Network Hospital" });
            this.cmbHCP14.Location = new Point(240, 225);
            this.cmbHCP14.Name = "cmbHCP14";
            this.cmbHCP14.RightToLeft = RightToLeft.No;
            this.cmbHCP14.Size = new Size(377, 28);
            this.cmbHCP14.TabIndex = 27;
            this.cmbHCP14.Tag = "Policy Compliance";
            // 
            // cmbHCP15
            // 
            this.cmbHCP15.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbHCP15.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbHCP15.BackColor = System.Drawing.Color.White;
            this.cmbHCP15.Cursor = Cursors.Default;
            this.cmbHCP15.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbHCP15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHCP15.Items.AddRange(new object[] { "1 - Non-Network Professional Provider in Network Hospital", "2 - Emergency Care", "3 - Services or Specialist not in Network", "4 - Out of Service Area", "5 - State Mandates", "6 - Other" });
            this.cmbHCP15.Location = new Point(240, 257);
            this.cmbHCP15.Name = "cmbHCP15";
            this.cmbHCP15.RightToLeft = RightToLeft.No;
            this.cmbHCP15.Size = new Size(377, 28);
            this.cmbHCP15.TabIndex = 29;
            this.cmbHCP15.Tag = "Exception";
            // 
            // lblHCP01
            // 
            this.lblHCP01.AutoSize = true;
            this.lblHCP01.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP01.Cursor = Cursors.Default;
            this.lblHCP01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP01.Location = new Point(104, 32);
            this.lblHCP01.Name = "lblHCP01";
            this.lblHCP01.RightToLeft = RightToLeft.No;
            this.lblHCP01.Size = new Size(165, 20);
            this.lblHCP01.TabIndex = 0;
            this.lblHCP01.Text = "Pricing Methodology:";
            this.lblHCP01.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP02
            // 
            this.lblHCP02.AutoSize = true;
            this.lblHCP02.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP02.Cursor = Cursors.Default;
            this.lblHCP02.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP02.Location = new Point(131, 72);
            this.lblHCP02.Name = "lblHCP02";
            this.lblHCP02.RightToLeft = RightToLeft.No;
            this.lblHCP02.Size = new Size(134, 20);
            this.lblHCP02.TabIndex = 3;
            this.lblHCP02.Text = "Allowed Amount:";
            this.lblHCP02.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP03
            // 
            this.lblHCP03.AutoSize = true;
            this.lblHCP03.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP03.Cursor = Cursors.Default;
            this.lblHCP03.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP03.Location = new Point(393, 69);
            this.lblHCP03.Name = "lblHCP03";
            this.lblHCP03.RightToLeft = RightToLeft.No;
            this.lblHCP03.Size = new Size(112, 20);
            this.lblHCP03.TabIndex = 6;
            this.lblHCP03.Text = "Savings Amt.:";
            this.lblHCP03.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP04
            // 
            this.lblHCP04.AutoSize = true;
            this.lblHCP04.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP04.Cursor = Cursors.Default;
            this.lblHCP04.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP04.Location = new Point(38, 104);
            this.lblHCP04.Name = "lblHCP04";
            this.lblHCP04.RightToLeft = RightToLeft.No;
            this.lblHCP04.Size = new Size(254, 20);
            this.lblHCP04.TabIndex = 8;
            this.lblHCP04.Text = "Repricing Organization Identifier:";
            this.lblHCP04.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP05
            // 
            this.lblHCP05.AutoSize = true;
            this.lblHCP05.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP05.Cursor = Cursors.Default;
            this.lblHCP05.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP05.Location = new Point(198, 136);
            this.lblHCP05.Name = "lblHCP05";
            this.lblHCP05.RightToLeft = RightToLeft.No;
            this.lblHCP05.Size = new Size(49, 20);
            this.lblHCP05.TabIndex = 10;
            this.lblHCP05.Text = "Rate:";
            this.lblHCP05.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP06
            // 
            this.lblHCP06.AutoSize = true;
            this.lblHCP06.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP06.Cursor = Cursors.Default;
            this.lblHCP06.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP06.Location = new Point(100, 168);
            this.lblHCP06.Name = "lblHCP06";
            this.lblHCP06.RightToLeft = RightToLeft.No;
            this.lblHCP06.Size = new Size(168, 20);
            this.lblHCP06.TabIndex = 14;
            this.lblHCP06.Text = "Approved APG Code:";
            this.lblHCP06.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP13
            // 
            this.lblHCP13.AutoSize = true;
            this.lblHCP13.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP13.Cursor = Cursors.Default;
            this.lblHCP13.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP13.Location = new Point(137, 197);
            this.lblHCP13.Name = "lblHCP13";
            this.lblHCP13.RightToLeft = RightToLeft.No;
            this.lblHCP13.Size = new Size(124, 20);
            this.lblHCP13.TabIndex = 24;
            this.lblHCP13.Tag = "Reject Reason";
            this.lblHCP13.Text = "Reject Reason:";
            this.lblHCP13.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP14
            // 
            this.lblHCP14.AutoSize = true;
            this.lblHCP14.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP14.Cursor = Cursors.Default;
            this.lblHCP14.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP14.Location = new Point(115, 229);
            this.lblHCP14.Name = "lblHCP14";
            this.lblHCP14.RightToLeft = RightToLeft.No;
            this.lblHCP14.Size = new Size(152, 20);
            this.lblHCP14.TabIndex = 26;
            this.lblHCP14.Text = "Policy Compliance:";
            this.lblHCP14.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHCP15
            // 
            this.lblHCP15.AutoSize = true;
            this.lblHCP15.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP15.Cursor = Cursors.Default;
            this.lblHCP15.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblHCP15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP15.Location = new Point(168, 261);
            this.lblHCP15.Name = "lblHCP15";
            this.lblHCP15.RightToLeft = RightToLeft.No;
            this.lblHCP15.Size = new Size(87, 20);
            this.lblHCP15.TabIndex = 28;
            this.lblHCP15.Text = "Exception:";
            this.lblHCP15.TextAlign = ContentAlignment.TopRight;
            // 
            // starHCP01
            // 
            this.starHCP01.BackColor = System.Drawing.SystemColors.Control;
            this.starHCP01.Cursor = Cursors.Default;
            this.starHCP01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.starHCP01.ForeColor = System.Drawing.Color.Red;
            this.starHCP01.Location = new Point(619, 28);
            this.starHCP01.Name = "starHCP01";
            this.starHCP01.RightToLeft = RightToLeft.No;
            this.starHCP01.Size = new Size(9, 17);
            this.starHCP01.TabIndex = 2;
            this.starHCP01.Text = "*";
            this.starHCP01.TextAlign = ContentAlignment.TopCenter;
            // 
            // starHCP02
            // 
            this.starHCP02.BackColor = System.Drawing.SystemColors.Control;
            this.starHCP02.Cursor = Cursors.Default;
            this.starHCP02.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.starHCP02.ForeColor = System.Drawing.Color.Red;
            this.starHCP02.Location = new Point(369, 68);
            this.starHCP02.Name = "starHCP02";
            this.starHCP02.RightToLeft = RightToLeft.No;
            this.starHCP02.Size = new Size(9, 17);
            this.starHCP02.TabIndex = 5;
            this.starHCP02.Text = "*";
            this.starHCP02.TextAlign = ContentAlignment.TopCenter;
            // 
            // tabCntrlDental_Diagnosis
            // 
            this.tabCntrlDental_Diagnosis.Controls.Add(this.grpOtherDiagnosis);
            this.tabCntrlDental_Diagnosis.Controls.Add(this.grpPrincipalDiagnosis);
            this.tabCntrlDental_Diagnosis.Location = new Point(4, 64);
            this.tabCntrlDental_Diagnosis.Name = "tabCntrlDental_Diagnosis";
            this.tabCntrlDental_Diagnosis.Size = new Size(824, 455);
            this.tabCntrlDental_Diagnosis.TabIndex = 6;
            this.tabCntrlDental_Diagnosis.Text = "Diagnosis";
            // 
            // grpOtherDiagnosis
            // 
            this.grpOtherDiagnosis.BackColor = System.Drawing.SystemColors.Control;
            this.grpOtherDiagnosis.Controls.Add(this.txtDiagOther);
            this.grpOtherDiagnosis.Controls.Add(this.btnDiagOtherDelete);
            this.grpOtherDiagnosis.Controls.Add(this.btnDiagOtherSave);
            this.grpOtherDiagnosis.Controls.Add(this.cmbDiagOtherType);
            this.grpOtherDiagnosis.Controls.Add(this.lstDiagOther);
            this.grpOtherDiagnosis.Controls.Add(this.lblDiagOther);
            this.grpOtherDiagnosis.Controls.Add(this.lblRFV_4);
            this.grpOtherDiagnosis.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpOtherDiagnosis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpOtherDiagnosis.Location = new Point(10, 148);
            this.grpOtherDiagnosis.Name = "grpOtherDiagnosis";
            this.grpOtherDiagnosis.RightToLeft = RightToLeft.No;
            this.grpOtherDiagnosis.Size = new Size(804, 136);
            this.grpOtherDiagnosis.TabIndex = 1;
            this.grpOtherDiagnosis.TabStop = false;
            this.grpOtherDiagnosis.Text = "Other Diagnosis";
            // 
            // btnDiagOtherDelete
            // 
            this.btnDiagOtherDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiagOtherDelete.Cursor = Cursors.Default;
            this.btnDiagOtherDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnDiagOtherDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDiagOtherDelete.Location = new Point(736, 81);
            this.btnDiagOtherDelete.Name = "btnDiagOtherDelete";
            this.btnDiagOtherDelete.RightToLeft = RightToLeft.No;
            this.btnDiagOtherDelete.Size = new Size(62, 41);
            this.btnDiagOtherDelete.TabIndex = 6;
            this.btnDiagOtherDelete.Text = "Delete";
            this.btnDiagOtherDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDiagOtherDelete.UseVisualStyleBackColor = false;
            this.btnDiagOtherDelete.Click += new System.EventHandler(this.CmdDiagOtherDelete_Click);
            // 
            // btnDiagOtherSave
            // 
            this.btnDiagOtherSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiagOtherSave.Cursor = Cursors.Default;
            this.btnDiagOtherSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnDiagOtherSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDiagOtherSave.Location = new Point(672, 81);
            this.btnDiagOtherSave.Name = "btnDiagOtherSave";
            this.btnDiagOtherSave.RightToLeft = RightToLeft.No;
            this.btnDiagOtherSave.Size = new Size(57, 41);
            this.btnDiagOtherSave.TabIndex = 5;
            this.btnDiagOtherSave.Text = "Save";
            this.btnDiagOtherSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDiagOtherSave.UseVisualStyleBackColor = false;
            this.btnDiagOtherSave.Click += new System.EventHandler(this.CmdDiagOtherSave_Click);
            // 
            // cmbDiagOtherType
            // 
            this.cmbDiagOtherType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbDiagOtherType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbDiagOtherType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDiagOtherType.Cursor = Cursors.Default;
            this.cmbDiagOtherType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbDiagOtherType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDiagOtherType.Location = new Point(610, 47);
            this.cmbDiagOtherType.Name = "cmbDiagOtherType";
            this.cmbDiagOtherType.RightToLeft = RightToLeft.No;
            this.cmbDiagOtherType.Size = new Size(188, 28);
            this.cmbDiagOtherType.TabIndex = 4;
            // 
            // lstDiagOther
            // 
            this.lstDiagOther.BackColor = System.Drawing.SystemColors.Window;
            this.lstDiagOther.Columns.AddRange(new ColumnHeader[] { this.lstDiagOther_Type, this.lstDiagOther_Code, this.lstDiagOther_Desc });
            this.lstDiagOther.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.lstDiagOther.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDiagOther.FullRowSelect = true;
            this.lstDiagOther.GridLines = true;
            this.lstDiagOther.HideSelection = false;
            this.lstDiagOther.LabelEdit = true;
            this.lstDiagOther.Location = new Point(8, 16);
            this.lstDiagOther.Name = "lstDiagOther";
            this.lstDiagOther.Size = new Size(549, 106);
            this.lstDiagOther.TabIndex = 0;
            this.lstDiagOther.UseCompatibleStateImageBehavior = false;
            this.lstDiagOther.View = View.Details;
            this.lstDiagOther.DoubleClick += new System.EventHandler(this.LstDiagOther_DoubleClick);
            // 
            // lstDiagOther_Type
            // 
            this.lstDiagOther_Type.Text = "Type";
            this.lstDiagOther_Type.Width = 81;
            // 
            // lstDiagOther_Code
            // 
            this.lstDiagOther_Code.Text = "Code";
            this.lstDiagOther_Code.Width = 81;
            // 
            // lstDiagOther_Desc
            // 
            this.lstDiagOther_Desc.Text = "Description";
            this.lstDiagOther_Desc.Width = 382;
            // 
            // lblDiagOther
            // 
            this.lblDiagOther.AutoSize = true;
            this.lblDiagOther.BackColor = System.Drawing.SystemColors.Control;
            this.lblDiagOther.Cursor = Cursors.Default;
            this.lblDiagOther.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblDiagOther.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiagOther.Location = new Point(563, 22);
            this.lblDiagOther.Name = "lblDiagOther";
            this.lblDiagOther.RightToLeft = RightToLeft.No;
            this.lblDiagOther.Size = new Size(53, 20);
            this.lblDiagOther.TabIndex = 1;
            this.lblDiagOther.Text = "Code:";
            // 
            // lblRFV_4
            // 
            this.lblRFV_4.AutoSize = true;
            this.lblRFV_4.BackColor = System.Drawing.SystemColors.Control;
            this.lblRFV_4.Cursor = Cursors.Default;
            this.lblRFV_4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblRFV_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRFV_4.Location = new Point(563, 50);
            this.lblRFV_4.Name = "lblRFV_4";
            this.lblRFV_4.RightToLeft = RightToLeft.No;
            this.lblRFV_4.Size = new Size(50, 20);
            this.lblRFV_4.TabIndex = 3;
            this.lblRFV_4.Text = "Type:";
            // 
            // grpPrincipalDiagnosis
            // 
            this.grpPrincipalDiagnosis.BackColor = System.Drawing.SystemColors.Control;
            this.grpPrincipalDiagnosis.Controls.Add(this.lblPriDiagDesc);
            this.grpPrincipalDiagnosis.Controls.Add(this.lblPriDiagType);
            this.grpPrincipalDiagnosis.Controls.Add(this.txtPriDiagDesc);
            this.grpPrincipalDiagnosis.Controls.Add(this.btnPrinDiagClear);
            this.grpPrincipalDiagnosis.Controls.Add(this.btnPrinDiagSave);
            this.grpPrincipalDiagnosis.Controls.Add(this.txtPriDiag);
            this.grpPrincipalDiagnosis.Controls.Add(this.cmbPriDiagType);
            this.grpPrincipalDiagnosis.Controls.Add(this.starPriDiag);
            this.grpPrincipalDiagnosis.Controls.Add(this.lblPriDiag);
            this.grpPrincipalDiagnosis.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.grpPrincipalDiagnosis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPrincipalDiagnosis.Location = new Point(16, 15);
            this.grpPrincipalDiagnosis.Name = "grpPrincipalDiagnosis";
            this.grpPrincipalDiagnosis.RightToLeft = RightToLeft.No;
            this.grpPrincipalDiagnosis.Size = new Size(798, 127);
            this.grpPrincipalDiagnosis.TabIndex = 0;
            this.grpPrincipalDiagnosis.TabStop = false;
            this.grpPrincipalDiagnosis.Text = "Principal Diagnosis";
            // 
            // lblPriDiagDesc
            // 
            this.lblPriDiagDesc.AutoSize = true;
            this.lblPriDiagDesc.BackColor = System.Drawing.SystemColors.Control;
            this.lblPriDiagDesc.Cursor = Cursors.Default;
            this.lblPriDiagDesc.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblPriDiagDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPriDiagDesc.Location = new Point(24, 55);
            this.lblPriDiagDesc.Name = "lblPriDiagDesc";
            this.lblPriDiagDesc.RightToLeft = RightToLeft.No;
            this.lblPriDiagDesc.Size = new Size(180, 20);
            this.lblPriDiagDesc.TabIndex = 5;
            this.lblPriDiagDesc.Text = "Diagnosis Description:";
            this.lblPriDiagDesc.TextAlign = ContentAlignment.TopRight;
            // 
            // lblPriDiagType
            // 
            this.lblPriDiagType.AutoSize = true;
            this.lblPriDiagType.BackColor = System.Drawing.SystemColors.Control;
            this.lblPriDiagType.Cursor = Cursors.Default;
            this.lblPriDiagType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblPriDiagType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPriDiagType.Location = new Point(286, 27);
            this.lblPriDiagType.Name = "lblPriDiagType";
            this.lblPriDiagType.RightToLeft = RightToLeft.No;
            this.lblPriDiagType.Size = new Size(200, 20);
            this.lblPriDiagType.TabIndex = 3;
            this.lblPriDiagType.Text = "Principal Diagnosis Type:";
            this.lblPriDiagType.TextAlign = ContentAlignment.TopRight;
            // 
            // txtPriDiagDesc
            // 
            this.txtPriDiagDesc.AcceptsReturn = true;
            this.txtPriDiagDesc.BackColor = System.Drawing.Color.White;
            this.txtPriDiagDesc.CharacterCasing = CharacterCasing.Upper;
            this.txtPriDiagDesc.Cursor = Cursors.IBeam;
            this.txtPriDiagDesc.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.txtPriDiagDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPriDiagDesc.Location = new Point(173, 52);
            this.txtPriDiagDesc.MaxLength = 38;
            this.txtPriDiagDesc.Name = "txtPriDiagDesc";
            this.txtPriDiagDesc.ReadOnly = true;
            this.txtPriDiagDesc.RightToLeft = RightToLeft.No;
            this.txtPriDiagDesc.Size = new Size(619, 26);
            this.txtPriDiagDesc.TabIndex = 6;
            this.txtPriDiagDesc.TabStop = false;
            // 
            // btnPrinDiagClear
            // 
            this.btnPrinDiagClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrinDiagClear.Cursor = Cursors.Default;
            this.btnPrinDiagClear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnPrinDiagClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrinDiagClear.Location = new Point(735, 80);
            this.btnPrinDiagClear.Name = "btnPrinDiagClear";
            this.btnPrinDiagClear.RightToLeft = RightToLeft.No;
            this.btnPrinDiagClear.Size = new Size(57, 41);
            this.btnPrinDiagClear.TabIndex = 8;
            this.btnPrinDiagClear.Text = "Clear";
            this.btnPrinDiagClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPrinDiagClear.UseVisualStyleBackColor = false;
            this.btnPrinDiagClear.Click += new System.EventHandler(this.CmdPrinDiagClear_Click);
            // 
            // btnPrinDiagSave
            // 
            this.btnPrinDiagSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrinDiagSave.Cursor = Cursors.Default;
            this.btnPrinDiagSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnPrinDiagSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrinDiagSave.Location = new Point(671, 80);
            this.btnPrinDiagSave.Name = "btnPrinDiagSave";
            this.btnPrinDiagSave.RightToLeft = RightToLeft.No;
            this.btnPrinDiagSave.Size = new Size(57, 41);
            this.btnPrinDiagSave.TabIndex = 7;
            this.btnPrinDiagSave.Text = "Save";
            this.btnPrinDiagSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPrinDiagSave.UseVisualStyleBackColor = false;
            this.btnPrinDiagSave.Click += new System.EventHandler(this.CmdPrinDiagSave_Click);
            // 
            // cmbPriDiagType
            // 
            this.cmbPriDiagType.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPriDiagType.Cursor = Cursors.Default;
            this.cmbPriDiagType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cmbPriDiagType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPriDiagType.Location = new Point(453, 24);
            this.cmbPriDiagType.Name = "cmbPriDiagType";
            this.cmbPriDiagType.RightToLeft = RightToLeft.No;
            this.cmbPriDiagType.Size = new Size(198, 28);
            this.cmbPriDiagType.TabIndex = 4;
            this.cmbPriDiagType.SelectedIndexChanged += new System.EventHandler(this.CmbPriDiagType_SelectedIndexChanged);
            // 
            // starPriDiag
            // 
            this.starPriDiag.BackColor = System.Drawing.SystemColors.Control;
            this.starPriDiag.Cursor = Cursors.Default;
            this.starPriDiag.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.starPriDiag.ForeColor = System.Drawing.Color.Red;
            this.starPriDiag.Location = new Point(248, 24);
            this.starPriDiag.Name = "starPriDiag";
            this.starPriDiag.RightToLeft = RightToLeft.No;
            this.starPriDiag.Size = new Size(9, 17);
            this.starPriDiag.TabIndex = 2;
            this.starPriDiag.Text = "*";
            this.starPriDiag.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblPriDiag
            // 
            this.lblPriDiag.AutoSize = true;
            this.lblPriDiag.BackColor = System.Drawing.SystemColors.Control;
            this.lblPriDiag.Cursor = Cursors.Default;
            this.lblPriDiag.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblPriDiag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPriDiag.Location = new Point(6, 27);
            this.lblPriDiag.Name = "lblPriDiag";
            this.lblPriDiag.RightToLeft = RightToLeft.No;
            this.lblPriDiag.Size = new Size(203, 20);
            this.lblPriDiag.TabIndex = 0;
            this.lblPriDiag.Text = "Principal Diagnosis Code:";
            this.lblPriDiag.TextAlign = ContentAlignment.TopRight;
            // 
            // CntrlDentalClaim
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabCntrlDental);
            this.Cursor = Cursors.Default;
            this.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Location = new Point(4, 23);
            this.Name = "CntrlDentalClaim";
            this.RightToLeft = RightToLeft.No;
            this.Size = new Size(832, 523);
            this.Load += new System.EventHandler(this.FrmDentalClaim_Load);
            this.TabCntrlDental.ResumeLayout(false);
            this.tabCntrlDental_Claim.ResumeLayout(false);
            this.grpMainClaimDetails.ResumeLayout(false);
            this.grpMainClaimDetails.PerformLayout();
            this.grpTreatmentCause.ResumeLayout(false);
            this.grpTreatmentCause.PerformLayout();
            this.tabCntrlDental_AddI.ResumeLayout(false);
            this.grpNTE.ResumeLayout(false);
            this.grpNTE.PerformLayout();
            this.grpK3.ResumeLayout(false);
            this.grpK3.PerformLayout();
            this.grpREF.ResumeLayout(false);
            this.grpREF.PerformLayout();
            this.grpAdditionalDate.ResumeLayout(false);
            this.grpAdditionalDate.PerformLayout();
            this.tabCntrlDental_Treatment.ResumeLayout(false);
            this.grpDN1.ResumeLayout(false);
            this.grpDN1.PerformLayout();
            this.tabCntrlDental_Tooth.ResumeLayout(false);
            this.grpToothStatus.ResumeLayout(false);
            this.grpToothStatus.PerformLayout();
            this.tabCntrlDental_PWK.ResumeLayout(false);
            this.grpContactInformation.ResumeLayout(false);
            this.grpContactInformation.PerformLayout();
            this.grpPWK.ResumeLayout(false);
            this.grpPWK.PerformLayout();
            this.tabCntrlDental_Repricing.ResumeLayout(false);
            this.grpRepricing.ResumeLayout(false);
            this.grpRepricing.PerformLayout();
            this.tabCntrlDental_Diagnosis.ResumeLayout(false);
            this.grpOtherDiagnosis.ResumeLayout(false);
            this.grpOtherDiagnosis.PerformLayout();
            this.grpPrincipalDiagnosis.ResumeLayout(false);
            this.grpPrincipalDiagnosis.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore IDE0044, IDE1006, CS0108, CA1416, CS8618, CS0414, CS0162, CS0219, CS8625, CS0067
