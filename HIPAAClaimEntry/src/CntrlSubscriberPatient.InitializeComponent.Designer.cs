using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

namespace HIPAAClaimEntry
{
    internal partial class CntrlSubscriberPatient : System.Windows.Forms.UserControl, Classes.IClaimControl, Classes.IMovableControl
    {

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSubHelp = new System.Windows.Forms.Button();
            this.cmbSubState = new System.Windows.Forms.ComboBox();
            this.txtSubZip = new System.Windows.Forms.TextBox();
            this.txtSubCity = new System.Windows.Forms.TextBox();
            this.txtSubLastName = new System.Windows.Forms.TextBox();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.cmbInsuranceType = new System.Windows.Forms.ComboBox();
            this.cmbResponsibility = new System.Windows.Forms.ComboBox();
            this.txtSubFirstName = new System.Windows.Forms.TextBox();
            this.txtSubMiddle = new System.Windows.Forms.TextBox();
            this.txtSubSuffix = new System.Windows.Forms.TextBox();
            this.chkPregnancy = new System.Windows.Forms.CheckBox();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.txtPat08 = new System.Windows.Forms.TextBox();
            this.grpPatPAT = new System.Windows.Forms.GroupBox();
            this.dpPatDeath = new HipaaCustomControls.DatePickerWithNull();
            this.lblPatDeath = new System.Windows.Forms.Label();
            this.lblPat08 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtSubID = new System.Windows.Forms.TextBox();
            this.btnPatHelp = new System.Windows.Forms.Button();
            this.cmbSubIDQual = new System.Windows.Forms.ComboBox();
            this.cmbRelationship = new System.Windows.Forms.ComboBox();
            this.btnPatientSave = new System.Windows.Forms.Button();
            this.btnPatientClear = new System.Windows.Forms.Button();
            this.grpPatient = new System.Windows.Forms.GroupBox();
            this.chkIsAddress = new System.Windows.Forms.CheckBox();
            this.dpBirthdate = new HipaaCustomControls.DatePickerWithNull();
            this.panelPatPER = new System.Windows.Forms.Panel();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtExtension = new System.Windows.Forms.TextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtContact = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblExtension = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtMiddle = new System.Windows.Forms.TextBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.cmbIDQual = new System.Windows.Forms.ComboBox();
            this.txtAdd1 = new System.Windows.Forms.TextBox();
            this.txtAdd2 = new System.Windows.Forms.TextBox();
            this.cmbGender = new System.Windows.Forms.ComboBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblRelationship = new System.Windows.Forms.Label();
            this.starRelationship = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblIDType = new System.Windows.Forms.Label();
            this.lblAdd1 = new System.Windows.Forms.Label();
            this.lblAdd2 = new System.Windows.Forms.Label();
            this.Label42 = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.starFirstName = new System.Windows.Forms.Label();
            this.Label45 = new System.Windows.Forms.Label();
            this.starGender = new System.Windows.Forms.Label();
            this.starState = new System.Windows.Forms.Label();
            this.starCity = new System.Windows.Forms.Label();
            this.starLastName = new System.Windows.Forms.Label();
            this.starZip = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.starAdd1 = new System.Windows.Forms.Label();
            this.txtSubAdd1 = new System.Windows.Forms.TextBox();
            this.txtSubAdd2 = new System.Windows.Forms.TextBox();
            this.cmbSubGender = new System.Windows.Forms.ComboBox();
            this.btnInsClear = new System.Windows.Forms.Button();
            this.btnInsSave = new System.Windows.Forms.Button();
            this.grpSubPAT = new System.Windows.Forms.GroupBox();
            this.chkSubPregnancy = new System.Windows.Forms.CheckBox();
            this.dpSubDeath = new HipaaCustomControls.DatePickerWithNull();
            this.txtSubPat08 = new System.Windows.Forms.TextBox();
            this.lblSubPat08 = new System.Windows.Forms.Label();
            this.lblSubDeath = new System.Windows.Forms.Label();
            this.tabPagePatient = new System.Windows.Forms.TabPage();
            this._refPatCntrl = new HIPAAEntryUtils.CntrlRefGrid();
            this.lblSubCity = new System.Windows.Forms.Label();
            this.txtPayerID = new System.Windows.Forms.TextBox();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.cmbFiling = new System.Windows.Forms.ComboBox();
            this.cmbPayerIDQual = new System.Windows.Forms.ComboBox();
            this.grpPolicyInfo = new System.Windows.Forms.GroupBox();
            this.txtGroupNo = new System.Windows.Forms.TextBox();
            this.cmbCOB = new System.Windows.Forms.ComboBox();
            this.lblCOB = new System.Windows.Forms.Label();
            this.lblFiling = new System.Windows.Forms.Label();
            this.lblInsuranceType = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.lblGroupNo = new System.Windows.Forms.Label();
            this.lblResponsibility = new System.Windows.Forms.Label();
            this.starResponsibility = new System.Windows.Forms.Label();
            this.starCOB_Ins = new System.Windows.Forms.Label();
            this.grpPayerInfo = new System.Windows.Forms.GroupBox();
            this.cmbPayerState = new System.Windows.Forms.ComboBox();
            this.txtPayerZip = new System.Windows.Forms.TextBox();
            this.txtPayerCity = new System.Windows.Forms.TextBox();
            this.txtPayerAddr1 = new System.Windows.Forms.TextBox();
            this.txtPayerAddr2 = new System.Windows.Forms.TextBox();
            this.lblPayerState = new System.Windows.Forms.Label();
            this.lblPayerCity = new System.Windows.Forms.Label();
            this.lblPayerAddr1 = new System.Windows.Forms.Label();
            this.lblPayerAddr2 = new System.Windows.Forms.Label();
            this.starPayerState = new System.Windows.Forms.Label();
            this.starPayerCity = new System.Windows.Forms.Label();
            this.starPayerZip = new System.Windows.Forms.Label();
            this.lblPayerZip = new System.Windows.Forms.Label();
            this.txtPayerLastName = new System.Windows.Forms.TextBox();
            this.lblPayerID = new System.Windows.Forms.Label();
            this.lblPayerIDQual = new System.Windows.Forms.Label();
            this.lblPayerLastName = new System.Windows.Forms.Label();
            this.starPayerID = new System.Windows.Forms.Label();
            this.starPayerIDQual = new System.Windows.Forms.Label();
            this.starPayerLastName = new System.Windows.Forms.Label();
            this.btnClearPayer = new System.Windows.Forms.Button();
            this.tabCntrl = new System.Windows.Forms.TabControl();
            this.tabPagePolicy = new System.Windows.Forms.TabPage();
            this._refPayerCntrl = new HIPAAEntryUtils.CntrlRefGrid();
            this.btnSavePayer = new System.Windows.Forms.Button();
            this.btnHelpPayer = new System.Windows.Forms.Button();
            this.tabPageSubscriber = new System.Windows.Forms.TabPage();
            this._refSubCntrl = new HIPAAEntryUtils.CntrlRefGrid();
            this.grpSubscriber = new System.Windows.Forms.GroupBox();
            this.chkSubIsPatient = new System.Windows.Forms.CheckBox();
            this.panelSubPER = new System.Windows.Forms.Panel();
            this.txtSubPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtSubExtension = new System.Windows.Forms.TextBox();
            this.lblSubContact = new System.Windows.Forms.Label();
            this.txtSubContact = new System.Windows.Forms.TextBox();
            this.lblSubPhone = new System.Windows.Forms.Label();
            this.lblSubExtension = new System.Windows.Forms.Label();
            this.dpSubBirthDate = new HipaaCustomControls.DatePickerWithNull();
            this.starSubLastName = new System.Windows.Forms.Label();
            this.lblSubZip = new System.Windows.Forms.Label();
            this.lblSubLastName = new System.Windows.Forms.Label();
            this.lblSubFirstName = new System.Windows.Forms.Label();
            this.lblSubMiddle = new System.Windows.Forms.Label();
            this.lblSubSuffix = new System.Windows.Forms.Label();
            this.lblSubID = new System.Windows.Forms.Label();
            this.lblSubIDQual = new System.Windows.Forms.Label();
            this.lblSubAdd1 = new System.Windows.Forms.Label();
            this.lblSubAdd2 = new System.Windows.Forms.Label();
            this.lblSubBirthDate = new System.Windows.Forms.Label();
            this.lblSubGender = new System.Windows.Forms.Label();
            this.starSubIDQual = new System.Windows.Forms.Label();
            this.starSubAdd1 = new System.Windows.Forms.Label();
            this.starSubCity = new System.Windows.Forms.Label();
            this.starSubState = new System.Windows.Forms.Label();
            this.starSubZip = new System.Windows.Forms.Label();
            this.starSubID = new System.Windows.Forms.Label();
            this.lblSubState = new System.Windows.Forms.Label();
            this.starBirth = new System.Windows.Forms.Label();
            this.starGenderSub = new System.Windows.Forms.Label();
            this.grpPatPAT.SuspendLayout();
            this.grpPatient.SuspendLayout();
            this.panelPatPER.SuspendLayout();
            this.grpSubPAT.SuspendLayout();
            this.tabPagePatient.SuspendLayout();
            this.grpPolicyInfo.SuspendLayout();
            this.grpPayerInfo.SuspendLayout();
            this.tabCntrl.SuspendLayout();
            this.tabPagePolicy.SuspendLayout();
            this.tabPageSubscriber.SuspendLayout();
            this.grpSubscriber.SuspendLayout();
            this.panelSubPER.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubHelp
            // 
            this.btnSubHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSubHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSubHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubHelp.Location = new System.Drawing.Point(731, 208);
            this.btnSubHelp.Name = "btnSubHelp";
            this.btnSubHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSubHelp.Size = new System.Drawing.Size(65, 41);
            this.btnSubHelp.TabIndex = 38;
            this.btnSubHelp.Text = "Help";
            this.btnSubHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSubHelp.UseVisualStyleBackColor = false;
            // 
            // cmbSubState
            // 
            this.cmbSubState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSubState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSubState.BackColor = System.Drawing.Color.LightCyan;
            this.cmbSubState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSubState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSubState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSubState.Location = new System.Drawing.Point(528, 172);
            this.cmbSubState.Name = "cmbSubState";
            this.cmbSubState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSubState.Size = new System.Drawing.Size(73, 24);
            this.cmbSubState.TabIndex = 13;
            this.cmbSubState.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // txtSubZip
            // 
            this.txtSubZip.AcceptsReturn = true;
            this.txtSubZip.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubZip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubZip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubZip.Location = new System.Drawing.Point(104, 172);
            this.txtSubZip.MaxLength = 15;
            this.txtSubZip.Name = "txtSubZip";
            this.txtSubZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubZip.Size = new System.Drawing.Size(121, 22);
            this.txtSubZip.TabIndex = 11;
            this.txtSubZip.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            this.txtSubZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtInsZip_KeyPress);
            this.txtSubZip.Validated += new System.EventHandler(this.TxtSubZip_Validated);
            // 
            // txtSubCity
            // 
            this.txtSubCity.AcceptsReturn = true;
            this.txtSubCity.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubCity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubCity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubCity.Location = new System.Drawing.Point(272, 172);
            this.txtSubCity.MaxLength = 30;
            this.txtSubCity.Name = "txtSubCity";
            this.txtSubCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubCity.Size = new System.Drawing.Size(185, 22);
            this.txtSubCity.TabIndex = 12;
            this.txtSubCity.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // txtSubLastName
            // 
            this.txtSubLastName.AcceptsReturn = true;
            this.txtSubLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtSubLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubLastName.Location = new System.Drawing.Point(104, 16);
            this.txtSubLastName.MaxLength = 35;
            this.txtSubLastName.Name = "txtSubLastName";
            this.txtSubLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubLastName.Size = new System.Drawing.Size(281, 22);
            this.txtSubLastName.TabIndex = 0;
            this.txtSubLastName.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            this.txtSubLastName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSubLastName_KeyDown);
            this.txtSubLastName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TxtSubLastName_MouseDoubleClick);
            this.txtSubLastName.Validated += new System.EventHandler(this.TxtSubLastName_Validated);
            // 
            // cmbInsuranceType
            // 
            this.cmbInsuranceType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbInsuranceType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbInsuranceType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInsuranceType.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbInsuranceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbInsuranceType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbInsuranceType.Items.AddRange(new object[] {
            "12 - Medicare Secondary Working Aged Beneficiary",
            "13 - Medicare Secondary End-Stage Renal Disease Beneficiary ",
            "14 - Medicare Secondary, No-fault Insurance ",
            "15 - Medicare Secondary Worker\'s Compensation",
            "16 - Medicare Secondary Pubic Health Service",
            "41 - Medicare Secondary Black Lung",
            "42 - Medicare Secondary Veteran\'s Administration",
            "43 - Medicare Secondary Disabled Beneficiary Under Age 65",
            "47 - Medicare Secondary, Other Liability Insurance is Primary"});
            this.cmbInsuranceType.Location = new System.Drawing.Point(120, 86);
            this.cmbInsuranceType.Name = "cmbInsuranceType";
            this.cmbInsuranceType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInsuranceType.Size = new System.Drawing.Size(262, 24);
            this.cmbInsuranceType.TabIndex = 12;
            this.cmbInsuranceType.Tag = "Insurance Type";
            this.ToolTipMain.SetToolTip(this.cmbInsuranceType, "Required for Medicare as Secondary insurance");
            // 
            // cmbResponsibility
            // 
            this.cmbResponsibility.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbResponsibility.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbResponsibility.BackColor = System.Drawing.Color.LightCyan;
            this.cmbResponsibility.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbResponsibility.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbResponsibility.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbResponsibility.Location = new System.Drawing.Point(144, 15);
            this.cmbResponsibility.Name = "cmbResponsibility";
            this.cmbResponsibility.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbResponsibility.Size = new System.Drawing.Size(305, 24);
            this.cmbResponsibility.TabIndex = 1;
            this.cmbResponsibility.Tag = "Payer Responsibility";
            this.ToolTipMain.SetToolTip(this.cmbResponsibility, "Determines the role of the destination payer for this claim");
            // 
            // txtSubFirstName
            // 
            this.txtSubFirstName.AcceptsReturn = true;
            this.txtSubFirstName.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubFirstName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubFirstName.Location = new System.Drawing.Point(477, 16);
            this.txtSubFirstName.MaxLength = 25;
            this.txtSubFirstName.Name = "txtSubFirstName";
            this.txtSubFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubFirstName.Size = new System.Drawing.Size(292, 22);
            this.txtSubFirstName.TabIndex = 1;
            this.txtSubFirstName.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // txtSubMiddle
            // 
            this.txtSubMiddle.AcceptsReturn = true;
            this.txtSubMiddle.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubMiddle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubMiddle.Location = new System.Drawing.Point(104, 48);
            this.txtSubMiddle.MaxLength = 25;
            this.txtSubMiddle.Name = "txtSubMiddle";
            this.txtSubMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubMiddle.Size = new System.Drawing.Size(121, 22);
            this.txtSubMiddle.TabIndex = 3;
            this.txtSubMiddle.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // txtSubSuffix
            // 
            this.txtSubSuffix.AcceptsReturn = true;
            this.txtSubSuffix.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubSuffix.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubSuffix.Location = new System.Drawing.Point(272, 48);
            this.txtSubSuffix.MaxLength = 10;
            this.txtSubSuffix.Name = "txtSubSuffix";
            this.txtSubSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubSuffix.Size = new System.Drawing.Size(113, 22);
            this.txtSubSuffix.TabIndex = 4;
            this.txtSubSuffix.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // chkPregnancy
            // 
            this.chkPregnancy.AutoSize = true;
            this.chkPregnancy.BackColor = System.Drawing.SystemColors.Control;
            this.chkPregnancy.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPregnancy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkPregnancy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkPregnancy.Location = new System.Drawing.Point(263, 22);
            this.chkPregnancy.Name = "chkPregnancy";
            this.chkPregnancy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPregnancy.Size = new System.Drawing.Size(138, 20);
            this.chkPregnancy.TabIndex = 2;
            this.chkPregnancy.Text = "Patient is Pregnant";
            this.chkPregnancy.UseVisualStyleBackColor = false;
            this.chkPregnancy.CheckedChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtZip
            // 
            this.txtZip.AcceptsReturn = true;
            this.txtZip.BackColor = System.Drawing.Color.LightCyan;
            this.txtZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtZip.Location = new System.Drawing.Point(95, 196);
            this.txtZip.MaxLength = 10;
            this.txtZip.Name = "txtZip";
            this.txtZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtZip.Size = new System.Drawing.Size(105, 22);
            this.txtZip.TabIndex = 11;
            this.txtZip.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            this.txtZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtZip_KeyPress);
            this.txtZip.Validated += new System.EventHandler(this.TxtZip_Validated);
            // 
            // txtPat08
            // 
            this.txtPat08.AcceptsReturn = true;
            this.txtPat08.BackColor = System.Drawing.SystemColors.Window;
            this.txtPat08.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPat08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPat08.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPat08.Location = new System.Drawing.Point(142, 21);
            this.txtPat08.MaxLength = 0;
            this.txtPat08.Name = "txtPat08";
            this.txtPat08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPat08.Size = new System.Drawing.Size(105, 22);
            this.txtPat08.TabIndex = 1;
            this.txtPat08.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            this.txtPat08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPat08_KeyPress);
            // 
            // grpPatPAT
            // 
            this.grpPatPAT.BackColor = System.Drawing.SystemColors.Control;
            this.grpPatPAT.Controls.Add(this.dpPatDeath);
            this.grpPatPAT.Controls.Add(this.chkPregnancy);
            this.grpPatPAT.Controls.Add(this.txtPat08);
            this.grpPatPAT.Controls.Add(this.lblPatDeath);
            this.grpPatPAT.Controls.Add(this.lblPat08);
            this.grpPatPAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPatPAT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPatPAT.Location = new System.Drawing.Point(8, 264);
            this.grpPatPAT.Name = "grpPatPAT";
            this.grpPatPAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPatPAT.Size = new System.Drawing.Size(629, 57);
            this.grpPatPAT.TabIndex = 38;
            this.grpPatPAT.TabStop = false;
            this.grpPatPAT.Text = "Optional Patient Information";
            // 
            // dpPatDeath
            // 
            this.dpPatDeath.Cursor = System.Windows.Forms.Cursors.Default;
            this.dpPatDeath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpPatDeath.Location = new System.Drawing.Point(495, 20);
            this.dpPatDeath.Margin = new System.Windows.Forms.Padding(4);
            this.dpPatDeath.Name = "dpPatDeath";
            this.dpPatDeath.Size = new System.Drawing.Size(122, 22);
            this.dpPatDeath.TabIndex = 4;
            this.dpPatDeath.Validated += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // lblPatDeath
            // 
            this.lblPatDeath.AutoSize = true;
            this.lblPatDeath.BackColor = System.Drawing.SystemColors.Control;
            this.lblPatDeath.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPatDeath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPatDeath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPatDeath.Location = new System.Drawing.Point(407, 24);
            this.lblPatDeath.Name = "lblPatDeath";
            this.lblPatDeath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPatDeath.Size = new System.Drawing.Size(90, 16);
            this.lblPatDeath.TabIndex = 3;
            this.lblPatDeath.Text = "Date of Death";
            // 
            // lblPat08
            // 
            this.lblPat08.AutoSize = true;
            this.lblPat08.BackColor = System.Drawing.SystemColors.Control;
            this.lblPat08.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPat08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPat08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPat08.Location = new System.Drawing.Point(8, 24);
            this.lblPat08.Name = "lblPat08";
            this.lblPat08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPat08.Size = new System.Drawing.Size(130, 16);
            this.lblPat08.TabIndex = 0;
            this.lblPat08.Text = "New Born Weight (g)";
            this.lblPat08.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCity
            // 
            this.txtCity.AcceptsReturn = true;
            this.txtCity.BackColor = System.Drawing.Color.LightCyan;
            this.txtCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCity.Location = new System.Drawing.Point(264, 196);
            this.txtCity.MaxLength = 30;
            this.txtCity.Name = "txtCity";
            this.txtCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCity.Size = new System.Drawing.Size(185, 20);
            this.txtCity.TabIndex = 12;
            this.txtCity.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtSubID
            // 
            this.txtSubID.AcceptsReturn = true;
            this.txtSubID.BackColor = System.Drawing.Color.LightCyan;
            this.txtSubID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubID.Location = new System.Drawing.Point(562, 76);
            this.txtSubID.MaxLength = 30;
            this.txtSubID.Name = "txtSubID";
            this.txtSubID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubID.Size = new System.Drawing.Size(207, 22);
            this.txtSubID.TabIndex = 8;
            this.txtSubID.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            this.txtSubID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSubID_KeyDown);
            this.txtSubID.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TxtSubID_MouseDoubleClick);
            this.txtSubID.Validated += new System.EventHandler(this.TxtSubID_Validated);
            // 
            // btnPatHelp
            // 
            this.btnPatHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnPatHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPatHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPatHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPatHelp.Location = new System.Drawing.Point(729, 224);
            this.btnPatHelp.Name = "btnPatHelp";
            this.btnPatHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPatHelp.Size = new System.Drawing.Size(65, 41);
            this.btnPatHelp.TabIndex = 41;
            this.btnPatHelp.Text = "Help";
            this.btnPatHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPatHelp.UseVisualStyleBackColor = false;
            // 
            // cmbSubIDQual
            // 
            this.cmbSubIDQual.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSubIDQual.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSubIDQual.BackColor = System.Drawing.Color.LightCyan;
            this.cmbSubIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSubIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSubIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSubIDQual.Location = new System.Drawing.Point(104, 76);
            this.cmbSubIDQual.Name = "cmbSubIDQual";
            this.cmbSubIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSubIDQual.Size = new System.Drawing.Size(370, 24);
            this.cmbSubIDQual.TabIndex = 7;
            this.cmbSubIDQual.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // cmbRelationship
            // 
            this.cmbRelationship.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbRelationship.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRelationship.BackColor = System.Drawing.Color.LightCyan;
            this.cmbRelationship.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbRelationship.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbRelationship.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRelationship.Location = new System.Drawing.Point(96, 16);
            this.cmbRelationship.Name = "cmbRelationship";
            this.cmbRelationship.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbRelationship.Size = new System.Drawing.Size(305, 24);
            this.cmbRelationship.TabIndex = 0;
            this.cmbRelationship.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // btnPatientSave
            // 
            this.btnPatientSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnPatientSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPatientSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPatientSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPatientSave.Location = new System.Drawing.Point(649, 280);
            this.btnPatientSave.Name = "btnPatientSave";
            this.btnPatientSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPatientSave.Size = new System.Drawing.Size(65, 41);
            this.btnPatientSave.TabIndex = 39;
            this.btnPatientSave.Text = "Save";
            this.btnPatientSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPatientSave.UseVisualStyleBackColor = false;
            this.btnPatientSave.Click += new System.EventHandler(this.BtnPatientSave_Click);
            // 
            // btnPatientClear
            // 
            this.btnPatientClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnPatientClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPatientClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPatientClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPatientClear.Location = new System.Drawing.Point(729, 280);
            this.btnPatientClear.Name = "btnPatientClear";
            this.btnPatientClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPatientClear.Size = new System.Drawing.Size(65, 41);
            this.btnPatientClear.TabIndex = 40;
            this.btnPatientClear.Text = "Clear";
            this.btnPatientClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPatientClear.UseVisualStyleBackColor = false;
            this.btnPatientClear.Click += new System.EventHandler(this.BtnPatientClear_Click);
            // 
            // grpPatient
            // 
            this.grpPatient.BackColor = System.Drawing.SystemColors.Control;
            this.grpPatient.Controls.Add(this.chkIsAddress);
            this.grpPatient.Controls.Add(this.dpBirthdate);
            this.grpPatient.Controls.Add(this.panelPatPER);
            this.grpPatient.Controls.Add(this.btnPatHelp);
            this.grpPatient.Controls.Add(this.cmbState);
            this.grpPatient.Controls.Add(this.cmbRelationship);
            this.grpPatient.Controls.Add(this.btnPatientSave);
            this.grpPatient.Controls.Add(this.btnPatientClear);
            this.grpPatient.Controls.Add(this.grpPatPAT);
            this.grpPatient.Controls.Add(this.txtZip);
            this.grpPatient.Controls.Add(this.txtCity);
            this.grpPatient.Controls.Add(this.txtFirstName);
            this.grpPatient.Controls.Add(this.txtMiddle);
            this.grpPatient.Controls.Add(this.txtSuffix);
            this.grpPatient.Controls.Add(this.cmbIDQual);
            this.grpPatient.Controls.Add(this.txtAdd1);
            this.grpPatient.Controls.Add(this.txtAdd2);
            this.grpPatient.Controls.Add(this.cmbGender);
            this.grpPatient.Controls.Add(this.txtLastName);
            this.grpPatient.Controls.Add(this.txtID);
            this.grpPatient.Controls.Add(this.lblRelationship);
            this.grpPatient.Controls.Add(this.starRelationship);
            this.grpPatient.Controls.Add(this.lblState);
            this.grpPatient.Controls.Add(this.lblCity);
            this.grpPatient.Controls.Add(this.lblLastName);
            this.grpPatient.Controls.Add(this.lblFirstName);
            this.grpPatient.Controls.Add(this.lblMiddle);
            this.grpPatient.Controls.Add(this.lblSuffix);
            this.grpPatient.Controls.Add(this.lblID);
            this.grpPatient.Controls.Add(this.lblIDType);
            this.grpPatient.Controls.Add(this.lblAdd1);
            this.grpPatient.Controls.Add(this.lblAdd2);
            this.grpPatient.Controls.Add(this.Label42);
            this.grpPatient.Controls.Add(this.lblGender);
            this.grpPatient.Controls.Add(this.starFirstName);
            this.grpPatient.Controls.Add(this.Label45);
            this.grpPatient.Controls.Add(this.starGender);
            this.grpPatient.Controls.Add(this.starState);
            this.grpPatient.Controls.Add(this.starCity);
            this.grpPatient.Controls.Add(this.starLastName);
            this.grpPatient.Controls.Add(this.starZip);
            this.grpPatient.Controls.Add(this.lblZip);
            this.grpPatient.Controls.Add(this.starAdd1);
            this.grpPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPatient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPatient.Location = new System.Drawing.Point(8, 7);
            this.grpPatient.Name = "grpPatient";
            this.grpPatient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPatient.Size = new System.Drawing.Size(806, 330);
            this.grpPatient.TabIndex = 0;
            this.grpPatient.TabStop = false;

            // 
            // chkIsAddress
            // 
            this.chkIsAddress.AutoSize = true;
            this.chkIsAddress.BackColor = System.Drawing.SystemColors.Control;
            this.chkIsAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkIsAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkIsAddress.ForeColor = System.Drawing.Color.Black;
            this.chkIsAddress.Location = new System.Drawing.Point(596, 140);
            this.chkIsAddress.Name = "chkIsAddress";
            this.chkIsAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkIsAddress.Size = new System.Drawing.Size(151, 36);
            this.chkIsAddress.TabIndex = 0;
            this.chkIsAddress.Text = "Patient has the same\nAddress as Insured";
            this.chkIsAddress.UseVisualStyleBackColor = false;
            this.chkIsAddress.CheckedChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // dpBirthdate
            // 
            this.dpBirthdate.BackColor = System.Drawing.Color.LightCyan;
            this.dpBirthdate.Cursor = System.Windows.Forms.Cursors.Default;
            this.dpBirthdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpBirthdate.Location = new System.Drawing.Point(487, 76);
            this.dpBirthdate.Margin = new System.Windows.Forms.Padding(4);
            this.dpBirthdate.Name = "dpBirthdate";
            this.dpBirthdate.Size = new System.Drawing.Size(122, 22);
            this.dpBirthdate.TabIndex = 5;
            this.dpBirthdate.Validated += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // panelPatPER
            // 
            this.panelPatPER.Controls.Add(this.txtPhone);
            this.panelPatPER.Controls.Add(this.txtExtension);
            this.panelPatPER.Controls.Add(this.lblContact);
            this.panelPatPER.Controls.Add(this.txtContact);
            this.panelPatPER.Controls.Add(this.lblPhone);
            this.panelPatPER.Controls.Add(this.lblExtension);
            this.panelPatPER.Location = new System.Drawing.Point(6, 224);
            this.panelPatPER.Name = "panelPatPER";
            this.panelPatPER.Size = new System.Drawing.Size(631, 37);
            this.panelPatPER.TabIndex = 37;
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            this.txtPhone.Location = new System.Drawing.Point(412, 9);
            this.txtPhone.Mask = "(999) 000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(112, 22);
            this.txtPhone.TabIndex = 3;
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPhone.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtExtension
            // 
            this.txtExtension.BackColor = System.Drawing.SystemColors.Window;
            this.txtExtension.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtExtension.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtExtension.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExtension.Location = new System.Drawing.Point(572, 9);
            this.txtExtension.MaxLength = 10;
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtExtension.Size = new System.Drawing.Size(42, 22);
            this.txtExtension.TabIndex = 5;
            this.txtExtension.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.BackColor = System.Drawing.SystemColors.Control;
            this.lblContact.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblContact.Location = new System.Drawing.Point(30, 12);
            this.lblContact.Name = "lblContact";
            this.lblContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContact.Size = new System.Drawing.Size(56, 16);
            this.lblContact.TabIndex = 0;
            this.lblContact.Text = "Contact:";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtContact
            // 
            this.txtContact.AcceptsReturn = true;
            this.txtContact.BackColor = System.Drawing.Color.White;
            this.txtContact.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContact.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtContact.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtContact.Location = new System.Drawing.Point(89, 9);
            this.txtContact.MaxLength = 60;
            this.txtContact.Name = "txtContact";
            this.txtContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtContact.Size = new System.Drawing.Size(260, 22);
            this.txtContact.TabIndex = 1;
            this.txtContact.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.BackColor = System.Drawing.SystemColors.Control;
            this.lblPhone.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhone.Location = new System.Drawing.Point(360, 12);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPhone.Size = new System.Drawing.Size(50, 16);
            this.lblPhone.TabIndex = 2;
            this.lblPhone.Text = "Phone:";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblExtension
            // 
            this.lblExtension.AutoSize = true;
            this.lblExtension.BackColor = System.Drawing.SystemColors.Control;
            this.lblExtension.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExtension.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExtension.Location = new System.Drawing.Point(538, 12);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblExtension.Size = new System.Drawing.Size(32, 16);
            this.lblExtension.TabIndex = 4;
            this.lblExtension.Text = "Ext.:";
            this.lblExtension.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbState
            // 
            this.cmbState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbState.BackColor = System.Drawing.Color.LightCyan;
            this.cmbState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbState.Location = new System.Drawing.Point(504, 196);
            this.cmbState.Name = "cmbState";
            this.cmbState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbState.Size = new System.Drawing.Size(73, 24);
            this.cmbState.TabIndex = 13;
            this.cmbState.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtFirstName
            // 
            this.txtFirstName.AcceptsReturn = true;
            this.txtFirstName.BackColor = System.Drawing.Color.LightCyan;
            this.txtFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFirstName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFirstName.Location = new System.Drawing.Point(487, 45);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstName.Size = new System.Drawing.Size(307, 22);
            this.txtFirstName.TabIndex = 2;
            this.txtFirstName.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtMiddle
            // 
            this.txtMiddle.AcceptsReturn = true;
            this.txtMiddle.BackColor = System.Drawing.SystemColors.Window;
            this.txtMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMiddle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMiddle.Location = new System.Drawing.Point(96, 80);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMiddle.Size = new System.Drawing.Size(177, 22);
            this.txtMiddle.TabIndex = 3;
            this.txtMiddle.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtSuffix
            // 
            this.txtSuffix.AcceptsReturn = true;
            this.txtSuffix.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSuffix.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuffix.Location = new System.Drawing.Point(320, 80);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuffix.Size = new System.Drawing.Size(81, 22);
            this.txtSuffix.TabIndex = 4;
            this.txtSuffix.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // cmbIDQual
            // 
            this.cmbIDQual.BackColor = System.Drawing.SystemColors.Window;
            this.cmbIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbIDQual.Items.AddRange(new object[] {
            "MI - Member Identification Number",
            "ZZ - Mutually Defined"});
            this.cmbIDQual.Location = new System.Drawing.Point(96, 108);
            this.cmbIDQual.Name = "cmbIDQual";
            this.cmbIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbIDQual.Size = new System.Drawing.Size(305, 24);
            this.cmbIDQual.TabIndex = 7;
            this.cmbIDQual.Tag = "ID Type";
            // 
            // txtAdd1
            // 
            this.txtAdd1.AcceptsReturn = true;
            this.txtAdd1.BackColor = System.Drawing.Color.LightCyan;
            this.txtAdd1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd1.Location = new System.Drawing.Point(96, 144);
            this.txtAdd1.MaxLength = 55;
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd1.Size = new System.Drawing.Size(481, 22);
            this.txtAdd1.TabIndex = 9;
            this.txtAdd1.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtAdd2
            // 
            this.txtAdd2.AcceptsReturn = true;
            this.txtAdd2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdd2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd2.Location = new System.Drawing.Point(96, 168);
            this.txtAdd2.MaxLength = 55;
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd2.Size = new System.Drawing.Size(481, 22);
            this.txtAdd2.TabIndex = 10;
            this.txtAdd2.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // cmbGender
            // 
            this.cmbGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGender.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGender.BackColor = System.Drawing.Color.LightCyan;
            this.cmbGender.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbGender.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbGender.Items.AddRange(new object[] {
            "M - Male",
            "F - Female",
            "U - Unknow"});
            this.cmbGender.Location = new System.Drawing.Point(685, 77);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbGender.Size = new System.Drawing.Size(108, 24);
            this.cmbGender.TabIndex = 6;
            this.cmbGender.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLastName.Location = new System.Drawing.Point(96, 48);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLastName.Size = new System.Drawing.Size(305, 22);
            this.txtLastName.TabIndex = 1;
            this.txtLastName.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            this.txtLastName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtLastName_KeyDown);
            this.txtLastName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TxtLastName_MouseDoubleClick);
            this.txtLastName.Validated += new System.EventHandler(this.TxtLastName_Validated);
            // 
            // txtID
            // 
            this.txtID.AcceptsReturn = true;
            this.txtID.BackColor = System.Drawing.SystemColors.Window;
            this.txtID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID.Location = new System.Drawing.Point(487, 107);
            this.txtID.MaxLength = 30;
            this.txtID.Name = "txtID";
            this.txtID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtID.Size = new System.Drawing.Size(307, 22);
            this.txtID.TabIndex = 8;
            this.txtID.TextChanged += new System.EventHandler(this.TxtBoxPatient_Changed);
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtID_KeyDown);
            this.txtID.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TxtID_MouseDoubleClick);
            this.txtID.Validated += new System.EventHandler(this.TxtID_Validated);
            // 
            // lblRelationship
            // 
            this.lblRelationship.AutoSize = true;
            this.lblRelationship.BackColor = System.Drawing.SystemColors.Control;
            this.lblRelationship.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRelationship.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRelationship.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRelationship.Location = new System.Drawing.Point(8, 19);
            this.lblRelationship.Name = "lblRelationship";
            this.lblRelationship.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRelationship.Size = new System.Drawing.Size(86, 16);
            this.lblRelationship.TabIndex = 0;
            this.lblRelationship.Text = "Relationship:";
            this.lblRelationship.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starRelationship
            // 
            this.starRelationship.AutoSize = true;
            this.starRelationship.BackColor = System.Drawing.SystemColors.Control;
            this.starRelationship.Cursor = System.Windows.Forms.Cursors.Default;
            this.starRelationship.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starRelationship.ForeColor = System.Drawing.Color.Red;
            this.starRelationship.Location = new System.Drawing.Point(400, 16);
            this.starRelationship.Name = "starRelationship";
            this.starRelationship.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starRelationship.Size = new System.Drawing.Size(14, 16);
            this.starRelationship.TabIndex = 2;
            this.starRelationship.Text = "*";
            this.starRelationship.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.SystemColors.Control;
            this.lblState.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblState.Location = new System.Drawing.Point(463, 199);
            this.lblState.Name = "lblState";
            this.lblState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblState.Size = new System.Drawing.Size(42, 16);
            this.lblState.TabIndex = 31;
            this.lblState.Text = "State:";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.BackColor = System.Drawing.SystemColors.Control;
            this.lblCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCity.Location = new System.Drawing.Point(225, 199);
            this.lblCity.Name = "lblCity";
            this.lblCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCity.Size = new System.Drawing.Size(33, 16);
            this.lblCity.TabIndex = 28;
            this.lblCity.Text = "City:";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.BackColor = System.Drawing.SystemColors.Control;
            this.lblLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLastName.Location = new System.Drawing.Point(18, 51);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLastName.Size = new System.Drawing.Size(76, 16);
            this.lblLastName.TabIndex = 3;
            this.lblLastName.Text = "Last Name:";
            this.lblLastName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.BackColor = System.Drawing.SystemColors.Control;
            this.lblFirstName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirstName.Location = new System.Drawing.Point(451, 51);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFirstName.Size = new System.Drawing.Size(36, 16);
            this.lblFirstName.TabIndex = 6;
            this.lblFirstName.Text = "First:";
            this.lblFirstName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.BackColor = System.Drawing.SystemColors.Control;
            this.lblMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMiddle.Location = new System.Drawing.Point(41, 83);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMiddle.Size = new System.Drawing.Size(52, 16);
            this.lblMiddle.TabIndex = 9;
            this.lblMiddle.Text = "Middle:";
            this.lblMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.BackColor = System.Drawing.SystemColors.Control;
            this.lblSuffix.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSuffix.Location = new System.Drawing.Point(277, 83);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuffix.Size = new System.Drawing.Size(42, 16);
            this.lblSuffix.TabIndex = 11;
            this.lblSuffix.Text = "Suffix:";
            this.lblSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.BackColor = System.Drawing.SystemColors.Control;
            this.lblID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblID.Location = new System.Drawing.Point(419, 110);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblID.Size = new System.Drawing.Size(68, 16);
            this.lblID.TabIndex = 21;
            this.lblID.Text = "Patient ID:";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIDType
            // 
            this.lblIDType.AutoSize = true;
            this.lblIDType.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIDType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIDType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIDType.Location = new System.Drawing.Point(35, 111);
            this.lblIDType.Name = "lblIDType";
            this.lblIDType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIDType.Size = new System.Drawing.Size(59, 16);
            this.lblIDType.TabIndex = 19;
            this.lblIDType.Text = "ID Type:";
            this.lblIDType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAdd1
            // 
            this.lblAdd1.AutoSize = true;
            this.lblAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.lblAdd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAdd1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdd1.Location = new System.Drawing.Point(22, 147);
            this.lblAdd1.Name = "lblAdd1";
            this.lblAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAdd1.Size = new System.Drawing.Size(72, 16);
            this.lblAdd1.TabIndex = 23;
            this.lblAdd1.Text = "Address 1:";
            this.lblAdd1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAdd2
            // 
            this.lblAdd2.AutoSize = true;
            this.lblAdd2.BackColor = System.Drawing.SystemColors.Control;
            this.lblAdd2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAdd2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdd2.Location = new System.Drawing.Point(24, 171);
            this.lblAdd2.Name = "lblAdd2";
            this.lblAdd2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAdd2.Size = new System.Drawing.Size(69, 16);
            this.lblAdd2.TabIndex = 26;
            this.lblAdd2.Text = "Address 2";
            this.lblAdd2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.BackColor = System.Drawing.SystemColors.Control;
            this.Label42.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label42.Location = new System.Drawing.Point(423, 77);
            this.Label42.Name = "Label42";
            this.Label42.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label42.Size = new System.Drawing.Size(64, 16);
            this.Label42.TabIndex = 13;
            this.Label42.Text = "Birthdate:";
            this.Label42.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = true;
            this.lblGender.BackColor = System.Drawing.SystemColors.Control;
            this.lblGender.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGender.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGender.Location = new System.Drawing.Point(626, 80);
            this.lblGender.Name = "lblGender";
            this.lblGender.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGender.Size = new System.Drawing.Size(56, 16);
            this.lblGender.TabIndex = 16;
            this.lblGender.Text = "Gender:";
            this.lblGender.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starFirstName
            // 
            this.starFirstName.AutoSize = true;
            this.starFirstName.BackColor = System.Drawing.Color.Transparent;
            this.starFirstName.Cursor = System.Windows.Forms.Cursors.Default;
            this.starFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starFirstName.ForeColor = System.Drawing.Color.Red;
            this.starFirstName.Location = new System.Drawing.Point(793, 48);
            this.starFirstName.Name = "starFirstName";
            this.starFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starFirstName.Size = new System.Drawing.Size(14, 16);
            this.starFirstName.TabIndex = 8;
            this.starFirstName.Text = "*";
            this.starFirstName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label45
            // 
            this.Label45.AutoSize = true;
            this.Label45.BackColor = System.Drawing.SystemColors.Control;
            this.Label45.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label45.ForeColor = System.Drawing.Color.Red;
            this.Label45.Location = new System.Drawing.Point(611, 75);
            this.Label45.Name = "Label45";
            this.Label45.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label45.Size = new System.Drawing.Size(14, 16);
            this.Label45.TabIndex = 15;
            this.Label45.Text = "*";
            this.Label45.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starGender
            // 
            this.starGender.AutoSize = true;
            this.starGender.BackColor = System.Drawing.Color.Transparent;
            this.starGender.Cursor = System.Windows.Forms.Cursors.Default;
            this.starGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starGender.ForeColor = System.Drawing.Color.Red;
            this.starGender.Location = new System.Drawing.Point(793, 73);
            this.starGender.Name = "starGender";
            this.starGender.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starGender.Size = new System.Drawing.Size(14, 16);
            this.starGender.TabIndex = 18;
            this.starGender.Text = "*";
            this.starGender.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starState
            // 
            this.starState.AutoSize = true;
            this.starState.BackColor = System.Drawing.SystemColors.Control;
            this.starState.Cursor = System.Windows.Forms.Cursors.Default;
            this.starState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starState.ForeColor = System.Drawing.Color.Red;
            this.starState.Location = new System.Drawing.Point(576, 196);
            this.starState.Name = "starState";
            this.starState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starState.Size = new System.Drawing.Size(14, 16);
            this.starState.TabIndex = 33;
            this.starState.Text = "*";
            this.starState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCity
            // 
            this.starCity.AutoSize = true;
            this.starCity.BackColor = System.Drawing.SystemColors.Control;
            this.starCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCity.ForeColor = System.Drawing.Color.Red;
            this.starCity.Location = new System.Drawing.Point(448, 196);
            this.starCity.Name = "starCity";
            this.starCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCity.Size = new System.Drawing.Size(14, 16);
            this.starCity.TabIndex = 30;
            this.starCity.Text = "*";
            this.starCity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starLastName
            // 
            this.starLastName.AutoSize = true;
            this.starLastName.BackColor = System.Drawing.SystemColors.Control;
            this.starLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.starLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starLastName.ForeColor = System.Drawing.Color.Red;
            this.starLastName.Location = new System.Drawing.Point(400, 48);
            this.starLastName.Name = "starLastName";
            this.starLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starLastName.Size = new System.Drawing.Size(14, 16);
            this.starLastName.TabIndex = 5;
            this.starLastName.Text = "*";
            this.starLastName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starZip
            // 
            this.starZip.AutoSize = true;
            this.starZip.BackColor = System.Drawing.SystemColors.Control;
            this.starZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.starZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starZip.ForeColor = System.Drawing.Color.Red;
            this.starZip.Location = new System.Drawing.Point(199, 196);
            this.starZip.Name = "starZip";
            this.starZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starZip.Size = new System.Drawing.Size(14, 16);
            this.starZip.TabIndex = 36;
            this.starZip.Text = "*";
            this.starZip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.BackColor = System.Drawing.SystemColors.Control;
            this.lblZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZip.Location = new System.Drawing.Point(59, 199);
            this.lblZip.Name = "lblZip";
            this.lblZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblZip.Size = new System.Drawing.Size(30, 16);
            this.lblZip.TabIndex = 34;
            this.lblZip.Text = "Zip:";
            this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starAdd1
            // 
            this.starAdd1.AutoSize = true;
            this.starAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.starAdd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.starAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starAdd1.ForeColor = System.Drawing.Color.Red;
            this.starAdd1.Location = new System.Drawing.Point(576, 144);
            this.starAdd1.Name = "starAdd1";
            this.starAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starAdd1.Size = new System.Drawing.Size(14, 16);
            this.starAdd1.TabIndex = 25;
            this.starAdd1.Text = "*";
            this.starAdd1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSubAdd1
            // 
            this.txtSubAdd1.AcceptsReturn = true;
            this.txtSubAdd1.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubAdd1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubAdd1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubAdd1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubAdd1.Location = new System.Drawing.Point(104, 112);
            this.txtSubAdd1.MaxLength = 55;
            this.txtSubAdd1.Name = "txtSubAdd1";
            this.txtSubAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubAdd1.Size = new System.Drawing.Size(487, 22);
            this.txtSubAdd1.TabIndex = 9;
            this.txtSubAdd1.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // txtSubAdd2
            // 
            this.txtSubAdd2.AcceptsReturn = true;
            this.txtSubAdd2.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubAdd2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubAdd2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubAdd2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubAdd2.Location = new System.Drawing.Point(104, 144);
            this.txtSubAdd2.MaxLength = 55;
            this.txtSubAdd2.Name = "txtSubAdd2";
            this.txtSubAdd2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubAdd2.Size = new System.Drawing.Size(487, 22);
            this.txtSubAdd2.TabIndex = 10;
            this.txtSubAdd2.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // cmbSubGender
            // 
            this.cmbSubGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSubGender.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSubGender.BackColor = System.Drawing.Color.LightCyan;
            this.cmbSubGender.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSubGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSubGender.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSubGender.Items.AddRange(new object[] {
            "M - Male",
            "F - Female",
            "U - Unknow"});
            this.cmbSubGender.Location = new System.Drawing.Point(664, 48);
            this.cmbSubGender.Name = "cmbSubGender";
            this.cmbSubGender.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSubGender.Size = new System.Drawing.Size(105, 24);
            this.cmbSubGender.TabIndex = 6;
            this.cmbSubGender.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // btnInsClear
            // 
            this.btnInsClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnInsClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnInsClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnInsClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInsClear.Location = new System.Drawing.Point(731, 256);
            this.btnInsClear.Name = "btnInsClear";
            this.btnInsClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnInsClear.Size = new System.Drawing.Size(65, 41);
            this.btnInsClear.TabIndex = 37;
            this.btnInsClear.Text = "Clear";
            this.btnInsClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnInsClear.UseVisualStyleBackColor = false;
            this.btnInsClear.Click += new System.EventHandler(this.BtnInsClear_Click);
            // 
            // btnInsSave
            // 
            this.btnInsSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnInsSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnInsSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnInsSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInsSave.Location = new System.Drawing.Point(659, 256);
            this.btnInsSave.Name = "btnInsSave";
            this.btnInsSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnInsSave.Size = new System.Drawing.Size(65, 41);
            this.btnInsSave.TabIndex = 36;
            this.btnInsSave.Text = "Save";
            this.btnInsSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnInsSave.UseVisualStyleBackColor = false;
            this.btnInsSave.Click += new System.EventHandler(this.BtnInsSave_Click);
            // 
            // grpSubPAT
            // 
            this.grpSubPAT.BackColor = System.Drawing.SystemColors.Control;
            this.grpSubPAT.Controls.Add(this.chkSubPregnancy);
            this.grpSubPAT.Controls.Add(this.dpSubDeath);
            this.grpSubPAT.Controls.Add(this.txtSubPat08);
            this.grpSubPAT.Controls.Add(this.lblSubPat08);
            this.grpSubPAT.Controls.Add(this.lblSubDeath);
            this.grpSubPAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpSubPAT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSubPAT.Location = new System.Drawing.Point(26, 243);
            this.grpSubPAT.Name = "grpSubPAT";
            this.grpSubPAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpSubPAT.Size = new System.Drawing.Size(621, 57);
            this.grpSubPAT.TabIndex = 34;
            this.grpSubPAT.TabStop = false;
            this.grpSubPAT.Text = "Optional Information";
            // 
            // chkSubPregnancy
            // 
            this.chkSubPregnancy.AutoSize = true;
            this.chkSubPregnancy.BackColor = System.Drawing.SystemColors.Control;
            this.chkSubPregnancy.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSubPregnancy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkSubPregnancy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSubPregnancy.Location = new System.Drawing.Point(231, 23);
            this.chkSubPregnancy.Name = "chkSubPregnancy";
            this.chkSubPregnancy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSubPregnancy.Size = new System.Drawing.Size(138, 20);
            this.chkSubPregnancy.TabIndex = 52;
            this.chkSubPregnancy.Text = "Patient is Pregnant";
            this.chkSubPregnancy.UseVisualStyleBackColor = false;
            this.chkSubPregnancy.CheckedChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // dpSubDeath
            // 
            this.dpSubDeath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpSubDeath.Location = new System.Drawing.Point(476, 21);
            this.dpSubDeath.Margin = new System.Windows.Forms.Padding(4);
            this.dpSubDeath.Name = "dpSubDeath";
            this.dpSubDeath.Size = new System.Drawing.Size(126, 22);
            this.dpSubDeath.TabIndex = 5;
            this.dpSubDeath.Validated += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // txtSubPat08
            // 
            this.txtSubPat08.AcceptsReturn = true;
            this.txtSubPat08.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubPat08.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubPat08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubPat08.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubPat08.Location = new System.Drawing.Point(144, 24);
            this.txtSubPat08.MaxLength = 0;
            this.txtSubPat08.Name = "txtSubPat08";
            this.txtSubPat08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubPat08.Size = new System.Drawing.Size(57, 22);
            this.txtSubPat08.TabIndex = 1;
            this.txtSubPat08.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            this.txtSubPat08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtInsPat08_KeyPress);
            // 
            // lblSubPat08
            // 
            this.lblSubPat08.AutoSize = true;
            this.lblSubPat08.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubPat08.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubPat08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubPat08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubPat08.Location = new System.Drawing.Point(8, 27);
            this.lblSubPat08.Name = "lblSubPat08";
            this.lblSubPat08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubPat08.Size = new System.Drawing.Size(133, 16);
            this.lblSubPat08.TabIndex = 0;
            this.lblSubPat08.Text = "New Born Weight (g):";
            this.lblSubPat08.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubDeath
            // 
            this.lblSubDeath.AutoSize = true;
            this.lblSubDeath.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubDeath.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubDeath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubDeath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubDeath.Location = new System.Drawing.Point(383, 24);
            this.lblSubDeath.Name = "lblSubDeath";
            this.lblSubDeath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubDeath.Size = new System.Drawing.Size(90, 16);
            this.lblSubDeath.TabIndex = 4;
            this.lblSubDeath.Text = "Date of Death";
            // 
            // tabPagePatient
            // 
            this.tabPagePatient.Controls.Add(this._refPatCntrl);
            this.tabPagePatient.Controls.Add(this.grpPatient);
            this.tabPagePatient.Location = new System.Drawing.Point(4, 34);
            this.tabPagePatient.Name = "tabPagePatient";
            this.tabPagePatient.Size = new System.Drawing.Size(824, 485);
            this.tabPagePatient.TabIndex = 2;
            this.tabPagePatient.Text = "Patient Information";
            // 
            // _refPatCntrl
            // 
            this._refPatCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._refPatCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refPatCntrl.Location = new System.Drawing.Point(8, 343);
            this._refPatCntrl.MaxRefQuantity = 0;
            this._refPatCntrl.Name = "_refPatCntrl";
            this._refPatCntrl.Size = new System.Drawing.Size(807, 139);
            this._refPatCntrl.TabIndex = 3;
            // 
            // lblSubCity
            // 
            this.lblSubCity.AutoSize = true;
            this.lblSubCity.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubCity.Location = new System.Drawing.Point(239, 174);
            this.lblSubCity.Name = "lblSubCity";
            this.lblSubCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubCity.Size = new System.Drawing.Size(30, 16);
            this.lblSubCity.TabIndex = 24;
            this.lblSubCity.Text = "City";
            this.lblSubCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPayerID
            // 
            this.txtPayerID.AcceptsReturn = true;
            this.txtPayerID.BackColor = System.Drawing.Color.LightCyan;
            this.txtPayerID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPayerID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPayerID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPayerID.Location = new System.Drawing.Point(120, 73);
            this.txtPayerID.MaxLength = 0;
            this.txtPayerID.Name = "txtPayerID";
            this.txtPayerID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPayerID.Size = new System.Drawing.Size(278, 22);
            this.txtPayerID.TabIndex = 2;
            this.txtPayerID.TextChanged += new System.EventHandler(this.TxtPayerID_TextChanged);
            this.txtPayerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPayerID_KeyDown);
            this.txtPayerID.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TxtPayerID_MouseDoubleClick);
            this.txtPayerID.Validated += new System.EventHandler(this.TxtPayerID_Validated);
            // 
            // txtGroupName
            // 
            this.txtGroupName.AcceptsReturn = true;
            this.txtGroupName.BackColor = System.Drawing.SystemColors.Window;
            this.txtGroupName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGroupName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtGroupName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGroupName.Location = new System.Drawing.Point(506, 49);
            this.txtGroupName.MaxLength = 60;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGroupName.Size = new System.Drawing.Size(285, 22);
            this.txtGroupName.TabIndex = 9;
            // 
            // cmbFiling
            // 
            this.cmbFiling.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFiling.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFiling.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFiling.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbFiling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbFiling.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFiling.Location = new System.Drawing.Point(506, 86);
            this.cmbFiling.Name = "cmbFiling";
            this.cmbFiling.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbFiling.Size = new System.Drawing.Size(285, 24);
            this.cmbFiling.TabIndex = 15;
            this.cmbFiling.Tag = "Claim Filing Code";
            // 
            // cmbPayerIDQual
            // 
            this.cmbPayerIDQual.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPayerIDQual.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPayerIDQual.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPayerIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbPayerIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbPayerIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPayerIDQual.Items.AddRange(new object[] {
            "PI - Payor ID",
            "XV - Health Care Financing Administration Plan ID"});
            this.cmbPayerIDQual.Location = new System.Drawing.Point(120, 43);
            this.cmbPayerIDQual.Name = "cmbPayerIDQual";
            this.cmbPayerIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbPayerIDQual.Size = new System.Drawing.Size(278, 24);
            this.cmbPayerIDQual.TabIndex = 1;
            this.cmbPayerIDQual.TextChanged += new System.EventHandler(this.CmbPayerIDQual_TextChanged);
            // 
            // grpPolicyInfo
            // 
            this.grpPolicyInfo.BackColor = System.Drawing.SystemColors.Control;
            this.grpPolicyInfo.Controls.Add(this.lblCOB);
            this.grpPolicyInfo.Controls.Add(this.txtGroupName);
            this.grpPolicyInfo.Controls.Add(this.txtGroupNo);
            this.grpPolicyInfo.Controls.Add(this.cmbResponsibility);
            this.grpPolicyInfo.Controls.Add(this.lblFiling);
            this.grpPolicyInfo.Controls.Add(this.lblInsuranceType);
            this.grpPolicyInfo.Controls.Add(this.lblGroupName);
            this.grpPolicyInfo.Controls.Add(this.lblGroupNo);
            this.grpPolicyInfo.Controls.Add(this.lblResponsibility);
            this.grpPolicyInfo.Controls.Add(this.starResponsibility);
            this.grpPolicyInfo.Controls.Add(this.cmbFiling);
            this.grpPolicyInfo.Controls.Add(this.starCOB_Ins);
            this.grpPolicyInfo.Controls.Add(this.cmbCOB);
            this.grpPolicyInfo.Controls.Add(this.cmbInsuranceType);
            this.grpPolicyInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPolicyInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPolicyInfo.Location = new System.Drawing.Point(8, 5);
            this.grpPolicyInfo.Name = "grpPolicyInfo";
            this.grpPolicyInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPolicyInfo.Size = new System.Drawing.Size(803, 121);
            this.grpPolicyInfo.TabIndex = 0;
            this.grpPolicyInfo.TabStop = false;
            this.grpPolicyInfo.Text = "Policy Information";
            // 
            // lblCOB
            // 
            this.lblCOB.AutoSize = true;
            this.lblCOB.BackColor = System.Drawing.SystemColors.Control;
            this.lblCOB.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCOB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCOB.Location = new System.Drawing.Point(44, 89);
            this.lblCOB.Name = "lblCOB";
            this.lblCOB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOB.Size = new System.Drawing.Size(75, 16);
            this.lblCOB.TabIndex = 11;
            this.lblCOB.Text = "COB Code:";
            this.lblCOB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGroupNo
            // 
            this.txtGroupNo.AcceptsReturn = true;
            this.txtGroupNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtGroupNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGroupNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGroupNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtGroupNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGroupNo.Location = new System.Drawing.Point(120, 49);
            this.txtGroupNo.MaxLength = 30;
            this.txtGroupNo.Name = "txtGroupNo";
            this.txtGroupNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGroupNo.Size = new System.Drawing.Size(262, 22);
            this.txtGroupNo.TabIndex = 7;
            // 
            // lblFiling
            // 
            this.lblFiling.AutoSize = true;
            this.lblFiling.BackColor = System.Drawing.SystemColors.Control;
            this.lblFiling.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFiling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFiling.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFiling.Location = new System.Drawing.Point(391, 89);
            this.lblFiling.Name = "lblFiling";
            this.lblFiling.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFiling.Size = new System.Drawing.Size(113, 16);
            this.lblFiling.TabIndex = 14;
            this.lblFiling.Text = "ClaimFiling Code:";
            this.lblFiling.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInsuranceType
            // 
            this.lblInsuranceType.AutoSize = true;
            this.lblInsuranceType.BackColor = System.Drawing.SystemColors.Control;
            this.lblInsuranceType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInsuranceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInsuranceType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInsuranceType.Location = new System.Drawing.Point(14, 89);
            this.lblInsuranceType.Name = "lblInsuranceType";
            this.lblInsuranceType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInsuranceType.Size = new System.Drawing.Size(104, 16);
            this.lblInsuranceType.TabIndex = 10;
            this.lblInsuranceType.Text = "Insurance Type:";
            this.lblInsuranceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.BackColor = System.Drawing.SystemColors.Control;
            this.lblGroupName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroupName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGroupName.Location = new System.Drawing.Point(416, 52);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGroupName.Size = new System.Drawing.Size(88, 16);
            this.lblGroupName.TabIndex = 8;
            this.lblGroupName.Text = "Group Name:";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGroupNo
            // 
            this.lblGroupNo.AutoSize = true;
            this.lblGroupNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblGroupNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGroupNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroupNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGroupNo.Location = new System.Drawing.Point(19, 52);
            this.lblGroupNo.Name = "lblGroupNo";
            this.lblGroupNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGroupNo.Size = new System.Drawing.Size(99, 16);
            this.lblGroupNo.TabIndex = 6;
            this.lblGroupNo.Text = "Group Number:";
            this.lblGroupNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblResponsibility
            // 
            this.lblResponsibility.AutoSize = true;
            this.lblResponsibility.BackColor = System.Drawing.SystemColors.Control;
            this.lblResponsibility.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblResponsibility.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblResponsibility.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResponsibility.Location = new System.Drawing.Point(8, 18);
            this.lblResponsibility.Name = "lblResponsibility";
            this.lblResponsibility.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblResponsibility.Size = new System.Drawing.Size(135, 16);
            this.lblResponsibility.TabIndex = 0;
            this.lblResponsibility.Text = "Payer Responsibility:";
            this.lblResponsibility.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starResponsibility
            // 
            this.starResponsibility.AutoSize = true;
            this.starResponsibility.BackColor = System.Drawing.SystemColors.Control;
            this.starResponsibility.Cursor = System.Windows.Forms.Cursors.Default;
            this.starResponsibility.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starResponsibility.ForeColor = System.Drawing.Color.Red;
            this.starResponsibility.Location = new System.Drawing.Point(448, 15);
            this.starResponsibility.Name = "starResponsibility";
            this.starResponsibility.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starResponsibility.Size = new System.Drawing.Size(14, 16);
            this.starResponsibility.TabIndex = 2;
            this.starResponsibility.Text = "*";
            this.starResponsibility.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCOB_Ins
            // 
            this.starCOB_Ins.AutoSize = true;
            this.starCOB_Ins.BackColor = System.Drawing.SystemColors.Control;
            this.starCOB_Ins.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCOB_Ins.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCOB_Ins.ForeColor = System.Drawing.Color.Red;
            this.starCOB_Ins.Location = new System.Drawing.Point(379, 86);
            this.starCOB_Ins.Name = "starCOB_Ins";
            this.starCOB_Ins.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCOB_Ins.Size = new System.Drawing.Size(14, 16);
            this.starCOB_Ins.TabIndex = 13;
            this.starCOB_Ins.Text = "*";
            this.starCOB_Ins.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbCOB
            // 
            this.cmbCOB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCOB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCOB.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCOB.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCOB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCOB.Items.AddRange(new object[] {
            "1 - Coordination of Benefits",
            "6 - No Coordination of Benefits"});
            this.cmbCOB.Location = new System.Drawing.Point(120, 86);
            this.cmbCOB.Name = "cmbCOB";
            this.cmbCOB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCOB.Size = new System.Drawing.Size(262, 24);
            this.cmbCOB.TabIndex = 84;
            this.cmbCOB.Tag = "COB Code";
            // 
            // grpPayerInfo
            // 
            this.grpPayerInfo.BackColor = System.Drawing.SystemColors.Control;
            this.grpPayerInfo.Controls.Add(this.cmbPayerState);
            this.grpPayerInfo.Controls.Add(this.txtPayerZip);
            this.grpPayerInfo.Controls.Add(this.txtPayerCity);
            this.grpPayerInfo.Controls.Add(this.txtPayerAddr1);
            this.grpPayerInfo.Controls.Add(this.txtPayerAddr2);
            this.grpPayerInfo.Controls.Add(this.lblPayerState);
            this.grpPayerInfo.Controls.Add(this.lblPayerCity);
            this.grpPayerInfo.Controls.Add(this.lblPayerAddr1);
            this.grpPayerInfo.Controls.Add(this.lblPayerAddr2);
            this.grpPayerInfo.Controls.Add(this.starPayerState);
            this.grpPayerInfo.Controls.Add(this.starPayerCity);
            this.grpPayerInfo.Controls.Add(this.starPayerZip);
            this.grpPayerInfo.Controls.Add(this.lblPayerZip);
            this.grpPayerInfo.Controls.Add(this.txtPayerID);
            this.grpPayerInfo.Controls.Add(this.cmbPayerIDQual);
            this.grpPayerInfo.Controls.Add(this.txtPayerLastName);
            this.grpPayerInfo.Controls.Add(this.lblPayerID);
            this.grpPayerInfo.Controls.Add(this.lblPayerIDQual);
            this.grpPayerInfo.Controls.Add(this.lblPayerLastName);
            this.grpPayerInfo.Controls.Add(this.starPayerID);
            this.grpPayerInfo.Controls.Add(this.starPayerIDQual);
            this.grpPayerInfo.Controls.Add(this.starPayerLastName);
            this.grpPayerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPayerInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPayerInfo.Location = new System.Drawing.Point(8, 128);
            this.grpPayerInfo.Name = "grpPayerInfo";
            this.grpPayerInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPayerInfo.Size = new System.Drawing.Size(616, 185);
            this.grpPayerInfo.TabIndex = 0;
            this.grpPayerInfo.TabStop = false;
            this.grpPayerInfo.Text = "Payer Information";
            // 
            // cmbPayerState
            // 
            this.cmbPayerState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPayerState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPayerState.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPayerState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbPayerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbPayerState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPayerState.Location = new System.Drawing.Point(521, 153);
            this.cmbPayerState.Name = "cmbPayerState";
            this.cmbPayerState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbPayerState.Size = new System.Drawing.Size(73, 24);
            this.cmbPayerState.TabIndex = 7;
            this.cmbPayerState.Validated += new System.EventHandler(this.CmbPayerState_Validated);
            // 
            // txtPayerZip
            // 
            this.txtPayerZip.AcceptsReturn = true;
            this.txtPayerZip.BackColor = System.Drawing.Color.LightCyan;
            this.txtPayerZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPayerZip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayerZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPayerZip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPayerZip.Location = new System.Drawing.Point(121, 153);
            this.txtPayerZip.MaxLength = 10;
            this.txtPayerZip.Name = "txtPayerZip";
            this.txtPayerZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPayerZip.Size = new System.Drawing.Size(114, 22);
            this.txtPayerZip.TabIndex = 5;
            this.txtPayerZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPayerZip_KeyPress);
            this.txtPayerZip.Validated += new System.EventHandler(this.TxtPayerZip_Validated);
            // 
            // txtPayerCity
            // 
            this.txtPayerCity.AcceptsReturn = true;
            this.txtPayerCity.BackColor = System.Drawing.Color.LightCyan;
            this.txtPayerCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPayerCity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayerCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPayerCity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPayerCity.Location = new System.Drawing.Point(277, 153);
            this.txtPayerCity.MaxLength = 30;
            this.txtPayerCity.Name = "txtPayerCity";
            this.txtPayerCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPayerCity.Size = new System.Drawing.Size(185, 20);
            this.txtPayerCity.TabIndex = 6;
            this.txtPayerCity.Validated += new System.EventHandler(this.TxtPayerCity_Validated);
            // 
            // txtPayerAddr1
            // 
            this.txtPayerAddr1.AcceptsReturn = true;
            this.txtPayerAddr1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPayerAddr1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPayerAddr1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayerAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPayerAddr1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPayerAddr1.Location = new System.Drawing.Point(121, 101);
            this.txtPayerAddr1.MaxLength = 55;
            this.txtPayerAddr1.Name = "txtPayerAddr1";
            this.txtPayerAddr1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPayerAddr1.Size = new System.Drawing.Size(433, 22);
            this.txtPayerAddr1.TabIndex = 3;
            this.txtPayerAddr1.Validated += new System.EventHandler(this.TxtPayerAddr1_Validated);
            // 
            // txtPayerAddr2
            // 
            this.txtPayerAddr2.AcceptsReturn = true;
            this.txtPayerAddr2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPayerAddr2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPayerAddr2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayerAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPayerAddr2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPayerAddr2.Location = new System.Drawing.Point(121, 125);
            this.txtPayerAddr2.MaxLength = 55;
            this.txtPayerAddr2.Name = "txtPayerAddr2";
            this.txtPayerAddr2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPayerAddr2.Size = new System.Drawing.Size(433, 22);
            this.txtPayerAddr2.TabIndex = 4;
            this.txtPayerAddr2.Validated += new System.EventHandler(this.TxtPayerAddr2_Validated);
            // 
            // lblPayerState
            // 
            this.lblPayerState.AutoSize = true;
            this.lblPayerState.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerState.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerState.Location = new System.Drawing.Point(473, 156);
            this.lblPayerState.Name = "lblPayerState";
            this.lblPayerState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerState.Size = new System.Drawing.Size(42, 16);
            this.lblPayerState.TabIndex = 16;
            this.lblPayerState.Text = "State:";
            this.lblPayerState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPayerCity
            // 
            this.lblPayerCity.AutoSize = true;
            this.lblPayerCity.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerCity.Location = new System.Drawing.Point(241, 156);
            this.lblPayerCity.Name = "lblPayerCity";
            this.lblPayerCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerCity.Size = new System.Drawing.Size(33, 16);
            this.lblPayerCity.TabIndex = 13;
            this.lblPayerCity.Text = "City:";
            this.lblPayerCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPayerAddr1
            // 
            this.lblPayerAddr1.AutoSize = true;
            this.lblPayerAddr1.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerAddr1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerAddr1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerAddr1.Location = new System.Drawing.Point(47, 104);
            this.lblPayerAddr1.Name = "lblPayerAddr1";
            this.lblPayerAddr1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerAddr1.Size = new System.Drawing.Size(72, 16);
            this.lblPayerAddr1.TabIndex = 9;
            this.lblPayerAddr1.Text = "Address 1:";
            this.lblPayerAddr1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPayerAddr2
            // 
            this.lblPayerAddr2.AutoSize = true;
            this.lblPayerAddr2.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerAddr2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerAddr2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerAddr2.Location = new System.Drawing.Point(45, 128);
            this.lblPayerAddr2.Name = "lblPayerAddr2";
            this.lblPayerAddr2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerAddr2.Size = new System.Drawing.Size(72, 16);
            this.lblPayerAddr2.TabIndex = 11;
            this.lblPayerAddr2.Text = "Address 2:";
            this.lblPayerAddr2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starPayerState
            // 
            this.starPayerState.AutoSize = true;
            this.starPayerState.BackColor = System.Drawing.SystemColors.Control;
            this.starPayerState.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPayerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPayerState.ForeColor = System.Drawing.Color.Red;
            this.starPayerState.Location = new System.Drawing.Point(594, 151);
            this.starPayerState.Name = "starPayerState";
            this.starPayerState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPayerState.Size = new System.Drawing.Size(14, 16);
            this.starPayerState.TabIndex = 18;
            this.starPayerState.Text = "*";
            this.starPayerState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starPayerCity
            // 
            this.starPayerCity.AutoSize = true;
            this.starPayerCity.BackColor = System.Drawing.SystemColors.Control;
            this.starPayerCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPayerCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPayerCity.ForeColor = System.Drawing.Color.Red;
            this.starPayerCity.Location = new System.Drawing.Point(461, 151);
            this.starPayerCity.Name = "starPayerCity";
            this.starPayerCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPayerCity.Size = new System.Drawing.Size(14, 16);
            this.starPayerCity.TabIndex = 15;
            this.starPayerCity.Text = "*";
            this.starPayerCity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starPayerZip
            // 
            this.starPayerZip.AutoSize = true;
            this.starPayerZip.BackColor = System.Drawing.SystemColors.Control;
            this.starPayerZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPayerZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPayerZip.ForeColor = System.Drawing.Color.Red;
            this.starPayerZip.Location = new System.Drawing.Point(233, 149);
            this.starPayerZip.Name = "starPayerZip";
            this.starPayerZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPayerZip.Size = new System.Drawing.Size(14, 16);
            this.starPayerZip.TabIndex = 21;
            this.starPayerZip.Text = "*";
            this.starPayerZip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPayerZip
            // 
            this.lblPayerZip.AutoSize = true;
            this.lblPayerZip.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerZip.Location = new System.Drawing.Point(85, 156);
            this.lblPayerZip.Name = "lblPayerZip";
            this.lblPayerZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerZip.Size = new System.Drawing.Size(30, 16);
            this.lblPayerZip.TabIndex = 19;
            this.lblPayerZip.Text = "Zip:";
            this.lblPayerZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPayerLastName
            // 
            this.txtPayerLastName.AcceptsReturn = true;
            this.txtPayerLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtPayerLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPayerLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayerLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPayerLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPayerLastName.Location = new System.Drawing.Point(120, 16);
            this.txtPayerLastName.MaxLength = 0;
            this.txtPayerLastName.Name = "txtPayerLastName";
            this.txtPayerLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPayerLastName.Size = new System.Drawing.Size(482, 22);
            this.txtPayerLastName.TabIndex = 0;
            this.txtPayerLastName.TextChanged += new System.EventHandler(this.TxtPayerLastName_TextChanged);
            this.txtPayerLastName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPayerLastName_KeyDown);
            this.txtPayerLastName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TxtPayerLastName_MouseDoubleClick);
            this.txtPayerLastName.Validated += new System.EventHandler(this.TxtPayerLastName_Validated);
            // 
            // lblPayerID
            // 
            this.lblPayerID.AutoSize = true;
            this.lblPayerID.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerID.Location = new System.Drawing.Point(54, 76);
            this.lblPayerID.Name = "lblPayerID";
            this.lblPayerID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerID.Size = new System.Drawing.Size(63, 16);
            this.lblPayerID.TabIndex = 6;
            this.lblPayerID.Text = "Payer ID:";
            // 
            // lblPayerIDQual
            // 
            this.lblPayerIDQual.AutoSize = true;
            this.lblPayerIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerIDQual.Location = new System.Drawing.Point(38, 46);
            this.lblPayerIDQual.Name = "lblPayerIDQual";
            this.lblPayerIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerIDQual.Size = new System.Drawing.Size(76, 16);
            this.lblPayerIDQual.TabIndex = 3;
            this.lblPayerIDQual.Text = "ID Qualifier:";
            // 
            // lblPayerLastName
            // 
            this.lblPayerLastName.AutoSize = true;
            this.lblPayerLastName.BackColor = System.Drawing.SystemColors.Control;
            this.lblPayerLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayerLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayerLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPayerLastName.Location = new System.Drawing.Point(27, 19);
            this.lblPayerLastName.Name = "lblPayerLastName";
            this.lblPayerLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPayerLastName.Size = new System.Drawing.Size(87, 16);
            this.lblPayerLastName.TabIndex = 0;
            this.lblPayerLastName.Text = "Payer Name:";
            // 
            // starPayerID
            // 
            this.starPayerID.AutoSize = true;
            this.starPayerID.BackColor = System.Drawing.SystemColors.Control;
            this.starPayerID.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPayerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPayerID.ForeColor = System.Drawing.Color.Red;
            this.starPayerID.Location = new System.Drawing.Point(396, 73);
            this.starPayerID.Name = "starPayerID";
            this.starPayerID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPayerID.Size = new System.Drawing.Size(14, 16);
            this.starPayerID.TabIndex = 8;
            this.starPayerID.Text = "*";
            this.starPayerID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starPayerIDQual
            // 
            this.starPayerIDQual.AutoSize = true;
            this.starPayerIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.starPayerIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPayerIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPayerIDQual.ForeColor = System.Drawing.Color.Red;
            this.starPayerIDQual.Location = new System.Drawing.Point(396, 43);
            this.starPayerIDQual.Name = "starPayerIDQual";
            this.starPayerIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPayerIDQual.Size = new System.Drawing.Size(14, 16);
            this.starPayerIDQual.TabIndex = 5;
            this.starPayerIDQual.Text = "*";
            this.starPayerIDQual.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starPayerLastName
            // 
            this.starPayerLastName.AutoSize = true;
            this.starPayerLastName.BackColor = System.Drawing.Color.Transparent;
            this.starPayerLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPayerLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPayerLastName.ForeColor = System.Drawing.Color.Red;
            this.starPayerLastName.Location = new System.Drawing.Point(602, 13);
            this.starPayerLastName.Name = "starPayerLastName";
            this.starPayerLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPayerLastName.Size = new System.Drawing.Size(14, 16);
            this.starPayerLastName.TabIndex = 2;
            this.starPayerLastName.Text = "*";
            this.starPayerLastName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClearPayer
            // 
            this.btnClearPayer.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearPayer.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClearPayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearPayer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearPayer.Location = new System.Drawing.Point(745, 272);
            this.btnClearPayer.Name = "btnClearPayer";
            this.btnClearPayer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClearPayer.Size = new System.Drawing.Size(65, 41);
            this.btnClearPayer.TabIndex = 4;
            this.btnClearPayer.Text = "Clear";
            this.btnClearPayer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearPayer.UseVisualStyleBackColor = false;
            this.btnClearPayer.Click += new System.EventHandler(this.BtnClearPayer_Click);
            // 
            // tabCntrl
            // 
            this.tabCntrl.Controls.Add(this.tabPagePolicy);
            this.tabCntrl.Controls.Add(this.tabPageSubscriber);
            this.tabCntrl.Controls.Add(this.tabPagePatient);
            this.tabCntrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCntrl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabCntrl.ForeColor = System.Drawing.Color.Blue;
            this.tabCntrl.ItemSize = new System.Drawing.Size(265, 30);
            this.tabCntrl.Location = new System.Drawing.Point(0, 0);
            this.tabCntrl.Multiline = true;
            this.tabCntrl.Name = "tabCntrl";
            this.tabCntrl.SelectedIndex = 0;
            this.tabCntrl.Size = new System.Drawing.Size(832, 523);
            this.tabCntrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCntrl.TabIndex = 0;
            this.tabCntrl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabCntrl_DrawItem);
            this.tabCntrl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabCntrl_Selecting);
            this.tabCntrl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabCntrl_Selected);
            this.tabCntrl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabCntrl_Deselecting);
            // 
            // tabPagePolicy
            // 
            this.tabPagePolicy.Controls.Add(this._refPayerCntrl);
            this.tabPagePolicy.Controls.Add(this.btnClearPayer);
            this.tabPagePolicy.Controls.Add(this.btnSavePayer);
            this.tabPagePolicy.Controls.Add(this.grpPayerInfo);
            this.tabPagePolicy.Controls.Add(this.grpPolicyInfo);
            this.tabPagePolicy.Controls.Add(this.btnHelpPayer);
            this.tabPagePolicy.Location = new System.Drawing.Point(4, 34);
            this.tabPagePolicy.Name = "tabPagePolicy";
            this.tabPagePolicy.Size = new System.Drawing.Size(824, 485);
            this.tabPagePolicy.TabIndex = 0;
            this.tabPagePolicy.Text = "Insurance Information";
            // 
            // _refPayerCntrl
            // 
            this._refPayerCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._refPayerCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refPayerCntrl.Location = new System.Drawing.Point(8, 316);
            this._refPayerCntrl.MaxRefQuantity = 0;
            this._refPayerCntrl.Name = "_refPayerCntrl";
            this._refPayerCntrl.Size = new System.Drawing.Size(803, 158);
            this._refPayerCntrl.TabIndex = 5;
            // 
            // btnSavePayer
            // 
            this.btnSavePayer.BackColor = System.Drawing.SystemColors.Control;
            this.btnSavePayer.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSavePayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSavePayer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSavePayer.Location = new System.Drawing.Point(663, 272);
            this.btnSavePayer.Name = "btnSavePayer";
            this.btnSavePayer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSavePayer.Size = new System.Drawing.Size(65, 41);
            this.btnSavePayer.TabIndex = 3;
            this.btnSavePayer.Text = "Save";
            this.btnSavePayer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSavePayer.UseVisualStyleBackColor = false;
            this.btnSavePayer.Click += new System.EventHandler(this.BtnSavePayer_Click);
            // 
            // btnHelpPayer
            // 
            this.btnHelpPayer.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpPayer.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelpPayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpPayer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelpPayer.Location = new System.Drawing.Point(745, 207);
            this.btnHelpPayer.Name = "btnHelpPayer";
            this.btnHelpPayer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelpPayer.Size = new System.Drawing.Size(65, 41);
            this.btnHelpPayer.TabIndex = 2;
            this.btnHelpPayer.Text = "Help";
            this.btnHelpPayer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelpPayer.UseVisualStyleBackColor = false;
            // 
            // tabPageSubscriber
            // 
            this.tabPageSubscriber.Controls.Add(this._refSubCntrl);
            this.tabPageSubscriber.Controls.Add(this.grpSubscriber);
            this.tabPageSubscriber.Location = new System.Drawing.Point(4, 34);
            this.tabPageSubscriber.Name = "tabPageSubscriber";
            this.tabPageSubscriber.Size = new System.Drawing.Size(824, 485);
            this.tabPageSubscriber.TabIndex = 1;
            this.tabPageSubscriber.Text = "Subscriber Information";
            // 
            // _refSubCntrl
            // 
            this._refSubCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._refSubCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refSubCntrl.Location = new System.Drawing.Point(8, 316);
            this._refSubCntrl.MaxRefQuantity = 0;
            this._refSubCntrl.Name = "_refSubCntrl";
            this._refSubCntrl.Size = new System.Drawing.Size(806, 166);
            this._refSubCntrl.TabIndex = 3;
            // 
            // grpSubscriber
            // 
            this.grpSubscriber.BackColor = System.Drawing.SystemColors.Control;
            this.grpSubscriber.Controls.Add(this.chkSubIsPatient);
            this.grpSubscriber.Controls.Add(this.panelSubPER);
            this.grpSubscriber.Controls.Add(this.dpSubBirthDate);
            this.grpSubscriber.Controls.Add(this.btnSubHelp);
            this.grpSubscriber.Controls.Add(this.cmbSubState);
            this.grpSubscriber.Controls.Add(this.txtSubZip);
            this.grpSubscriber.Controls.Add(this.txtSubCity);
            this.grpSubscriber.Controls.Add(this.txtSubLastName);
            this.grpSubscriber.Controls.Add(this.txtSubFirstName);
            this.grpSubscriber.Controls.Add(this.txtSubMiddle);
            this.grpSubscriber.Controls.Add(this.txtSubSuffix);
            this.grpSubscriber.Controls.Add(this.txtSubID);
            this.grpSubscriber.Controls.Add(this.cmbSubIDQual);
            this.grpSubscriber.Controls.Add(this.txtSubAdd1);
            this.grpSubscriber.Controls.Add(this.txtSubAdd2);
            this.grpSubscriber.Controls.Add(this.cmbSubGender);
            this.grpSubscriber.Controls.Add(this.btnInsClear);
            this.grpSubscriber.Controls.Add(this.btnInsSave);
            this.grpSubscriber.Controls.Add(this.starSubLastName);
            this.grpSubscriber.Controls.Add(this.lblSubZip);
            this.grpSubscriber.Controls.Add(this.lblSubCity);
            this.grpSubscriber.Controls.Add(this.lblSubLastName);
            this.grpSubscriber.Controls.Add(this.lblSubFirstName);
            this.grpSubscriber.Controls.Add(this.lblSubMiddle);
            this.grpSubscriber.Controls.Add(this.lblSubSuffix);
            this.grpSubscriber.Controls.Add(this.lblSubID);
            this.grpSubscriber.Controls.Add(this.lblSubIDQual);
            this.grpSubscriber.Controls.Add(this.lblSubAdd1);
            this.grpSubscriber.Controls.Add(this.lblSubAdd2);
            this.grpSubscriber.Controls.Add(this.lblSubBirthDate);
            this.grpSubscriber.Controls.Add(this.lblSubGender);
            this.grpSubscriber.Controls.Add(this.starSubIDQual);
            this.grpSubscriber.Controls.Add(this.starSubAdd1);
            this.grpSubscriber.Controls.Add(this.starSubCity);
            this.grpSubscriber.Controls.Add(this.starSubState);
            this.grpSubscriber.Controls.Add(this.starSubZip);
            this.grpSubscriber.Controls.Add(this.starSubID);
            this.grpSubscriber.Controls.Add(this.lblSubState);
            this.grpSubscriber.Controls.Add(this.grpSubPAT);
            this.grpSubscriber.Controls.Add(this.starBirth);
            this.grpSubscriber.Controls.Add(this.starGenderSub);
            this.grpSubscriber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSubscriber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSubscriber.Location = new System.Drawing.Point(8, 7);
            this.grpSubscriber.Name = "grpSubscriber";
            this.grpSubscriber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpSubscriber.Size = new System.Drawing.Size(806, 305);
            this.grpSubscriber.TabIndex = 0;
            this.grpSubscriber.TabStop = false;
            // 
            // chkSubIsPatient
            // 
            this.chkSubIsPatient.AutoSize = true;
            this.chkSubIsPatient.Checked = true;
            this.chkSubIsPatient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubIsPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkSubIsPatient.Location = new System.Drawing.Point(641, 111);
            this.chkSubIsPatient.Name = "chkSubIsPatient";
            this.chkSubIsPatient.Size = new System.Drawing.Size(128, 20);
            this.chkSubIsPatient.TabIndex = 86;
            this.chkSubIsPatient.Text = "Insured is Patient";
            this.chkSubIsPatient.UseVisualStyleBackColor = true;
            this.chkSubIsPatient.CheckedChanged += new System.EventHandler(this.ChkSubIsPatient_CheckedChanged);
            // 
            // panelSubPER
            // 
            this.panelSubPER.Controls.Add(this.txtSubPhone);
            this.panelSubPER.Controls.Add(this.txtSubExtension);
            this.panelSubPER.Controls.Add(this.lblSubContact);
            this.panelSubPER.Controls.Add(this.txtSubContact);
            this.panelSubPER.Controls.Add(this.lblSubPhone);
            this.panelSubPER.Controls.Add(this.lblSubExtension);
            this.panelSubPER.Location = new System.Drawing.Point(16, 201);
            this.panelSubPER.Name = "panelSubPER";
            this.panelSubPER.Size = new System.Drawing.Size(631, 37);
            this.panelSubPER.TabIndex = 33;
            // 
            // txtSubPhone
            // 
            this.txtSubPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            this.txtSubPhone.Location = new System.Drawing.Point(419, 9);
            this.txtSubPhone.Mask = "(999) 000-0000";
            this.txtSubPhone.Name = "txtSubPhone";
            this.txtSubPhone.Size = new System.Drawing.Size(112, 22);
            this.txtSubPhone.TabIndex = 3;
            this.txtSubPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtSubPhone.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // txtSubExtension
            // 
            this.txtSubExtension.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubExtension.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubExtension.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubExtension.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubExtension.Location = new System.Drawing.Point(579, 9);
            this.txtSubExtension.MaxLength = 10;
            this.txtSubExtension.Name = "txtSubExtension";
            this.txtSubExtension.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubExtension.Size = new System.Drawing.Size(42, 22);
            this.txtSubExtension.TabIndex = 5;
            this.txtSubExtension.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // lblSubContact
            // 
            this.lblSubContact.AutoSize = true;
            this.lblSubContact.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubContact.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubContact.Location = new System.Drawing.Point(30, 12);
            this.lblSubContact.Name = "lblSubContact";
            this.lblSubContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubContact.Size = new System.Drawing.Size(56, 16);
            this.lblSubContact.TabIndex = 0;
            this.lblSubContact.Text = "Contact:";
            this.lblSubContact.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSubContact
            // 
            this.txtSubContact.AcceptsReturn = true;
            this.txtSubContact.BackColor = System.Drawing.Color.White;
            this.txtSubContact.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubContact.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSubContact.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubContact.Location = new System.Drawing.Point(89, 9);
            this.txtSubContact.MaxLength = 60;
            this.txtSubContact.Name = "txtSubContact";
            this.txtSubContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubContact.Size = new System.Drawing.Size(260, 22);
            this.txtSubContact.TabIndex = 1;
            this.txtSubContact.TextChanged += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // lblSubPhone
            // 
            this.lblSubPhone.AutoSize = true;
            this.lblSubPhone.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubPhone.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubPhone.Location = new System.Drawing.Point(367, 12);
            this.lblSubPhone.Name = "lblSubPhone";
            this.lblSubPhone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubPhone.Size = new System.Drawing.Size(50, 16);
            this.lblSubPhone.TabIndex = 2;
            this.lblSubPhone.Text = "Phone:";
            this.lblSubPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubExtension
            // 
            this.lblSubExtension.AutoSize = true;
            this.lblSubExtension.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubExtension.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubExtension.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubExtension.Location = new System.Drawing.Point(545, 12);
            this.lblSubExtension.Name = "lblSubExtension";
            this.lblSubExtension.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubExtension.Size = new System.Drawing.Size(32, 16);
            this.lblSubExtension.TabIndex = 4;
            this.lblSubExtension.Text = "Ext.:";
            this.lblSubExtension.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dpSubBirthDate
            // 
            this.dpSubBirthDate.BackColor = System.Drawing.Color.LightCyan;
            this.dpSubBirthDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpSubBirthDate.Location = new System.Drawing.Point(477, 48);
            this.dpSubBirthDate.Margin = new System.Windows.Forms.Padding(4);
            this.dpSubBirthDate.Name = "dpSubBirthDate";
            this.dpSubBirthDate.Size = new System.Drawing.Size(122, 22);
            this.dpSubBirthDate.TabIndex = 5;
            this.dpSubBirthDate.Validated += new System.EventHandler(this.TxtBoxSubscriber_Changed);
            // 
            // starSubLastName
            // 
            this.starSubLastName.AutoSize = true;
            this.starSubLastName.BackColor = System.Drawing.SystemColors.Control;
            this.starSubLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSubLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSubLastName.ForeColor = System.Drawing.Color.Red;
            this.starSubLastName.Location = new System.Drawing.Point(384, 16);
            this.starSubLastName.Name = "starSubLastName";
            this.starSubLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSubLastName.Size = new System.Drawing.Size(14, 16);
            this.starSubLastName.TabIndex = 2;
            this.starSubLastName.Text = "*";
            this.starSubLastName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSubZip
            // 
            this.lblSubZip.AutoSize = true;
            this.lblSubZip.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubZip.Location = new System.Drawing.Point(71, 178);
            this.lblSubZip.Name = "lblSubZip";
            this.lblSubZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubZip.Size = new System.Drawing.Size(27, 16);
            this.lblSubZip.TabIndex = 29;
            this.lblSubZip.Text = "Zip";
            this.lblSubZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubLastName
            // 
            this.lblSubLastName.AutoSize = true;
            this.lblSubLastName.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubLastName.Location = new System.Drawing.Point(28, 18);
            this.lblSubLastName.Name = "lblSubLastName";
            this.lblSubLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubLastName.Size = new System.Drawing.Size(73, 16);
            this.lblSubLastName.TabIndex = 0;
            this.lblSubLastName.Text = "Last Name";
            this.lblSubLastName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubFirstName
            // 
            this.lblSubFirstName.AutoSize = true;
            this.lblSubFirstName.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubFirstName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubFirstName.Location = new System.Drawing.Point(401, 19);
            this.lblSubFirstName.Name = "lblSubFirstName";
            this.lblSubFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubFirstName.Size = new System.Drawing.Size(73, 16);
            this.lblSubFirstName.TabIndex = 3;
            this.lblSubFirstName.Text = "First Name";
            this.lblSubFirstName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubMiddle
            // 
            this.lblSubMiddle.AutoSize = true;
            this.lblSubMiddle.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubMiddle.Location = new System.Drawing.Point(52, 50);
            this.lblSubMiddle.Name = "lblSubMiddle";
            this.lblSubMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubMiddle.Size = new System.Drawing.Size(49, 16);
            this.lblSubMiddle.TabIndex = 5;
            this.lblSubMiddle.Text = "Middle";
            this.lblSubMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubSuffix
            // 
            this.lblSubSuffix.AutoSize = true;
            this.lblSubSuffix.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubSuffix.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubSuffix.Location = new System.Drawing.Point(227, 51);
            this.lblSubSuffix.Name = "lblSubSuffix";
            this.lblSubSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubSuffix.Size = new System.Drawing.Size(42, 16);
            this.lblSubSuffix.TabIndex = 7;
            this.lblSubSuffix.Text = "Suffix:";
            this.lblSubSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubID
            // 
            this.lblSubID.AutoSize = true;
            this.lblSubID.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubID.Location = new System.Drawing.Point(492, 79);
            this.lblSubID.Name = "lblSubID";
            this.lblSubID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubID.Size = new System.Drawing.Size(68, 16);
            this.lblSubID.TabIndex = 16;
            this.lblSubID.Text = "Insured ID";
            this.lblSubID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubIDQual
            // 
            this.lblSubIDQual.AutoSize = true;
            this.lblSubIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubIDQual.Location = new System.Drawing.Point(48, 79);
            this.lblSubIDQual.Name = "lblSubIDQual";
            this.lblSubIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubIDQual.Size = new System.Drawing.Size(56, 16);
            this.lblSubIDQual.TabIndex = 13;
            this.lblSubIDQual.Text = "ID Type";
            this.lblSubIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubAdd1
            // 
            this.lblSubAdd1.AutoSize = true;
            this.lblSubAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubAdd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubAdd1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubAdd1.Location = new System.Drawing.Point(32, 114);
            this.lblSubAdd1.Name = "lblSubAdd1";
            this.lblSubAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubAdd1.Size = new System.Drawing.Size(69, 16);
            this.lblSubAdd1.TabIndex = 19;
            this.lblSubAdd1.Text = "Address 1";
            this.lblSubAdd1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubAdd2
            // 
            this.lblSubAdd2.AutoSize = true;
            this.lblSubAdd2.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubAdd2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubAdd2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubAdd2.Location = new System.Drawing.Point(32, 146);
            this.lblSubAdd2.Name = "lblSubAdd2";
            this.lblSubAdd2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubAdd2.Size = new System.Drawing.Size(69, 16);
            this.lblSubAdd2.TabIndex = 22;
            this.lblSubAdd2.Text = "Address 2";
            this.lblSubAdd2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubBirthDate
            // 
            this.lblSubBirthDate.AutoSize = true;
            this.lblSubBirthDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubBirthDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubBirthDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubBirthDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubBirthDate.Location = new System.Drawing.Point(417, 50);
            this.lblSubBirthDate.Name = "lblSubBirthDate";
            this.lblSubBirthDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubBirthDate.Size = new System.Drawing.Size(57, 16);
            this.lblSubBirthDate.TabIndex = 9;
            this.lblSubBirthDate.Text = "Birthday";
            this.lblSubBirthDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSubGender
            // 
            this.lblSubGender.AutoSize = true;
            this.lblSubGender.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubGender.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubGender.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubGender.Location = new System.Drawing.Point(605, 51);
            this.lblSubGender.Name = "lblSubGender";
            this.lblSubGender.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubGender.Size = new System.Drawing.Size(53, 16);
            this.lblSubGender.TabIndex = 11;
            this.lblSubGender.Text = "Gender";
            this.lblSubGender.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starSubIDQual
            // 
            this.starSubIDQual.AutoSize = true;
            this.starSubIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.starSubIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSubIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSubIDQual.ForeColor = System.Drawing.Color.Red;
            this.starSubIDQual.Location = new System.Drawing.Point(472, 76);
            this.starSubIDQual.Name = "starSubIDQual";
            this.starSubIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSubIDQual.Size = new System.Drawing.Size(14, 16);
            this.starSubIDQual.TabIndex = 15;
            this.starSubIDQual.Text = "*";
            this.starSubIDQual.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starSubAdd1
            // 
            this.starSubAdd1.AutoSize = true;
            this.starSubAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.starSubAdd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSubAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSubAdd1.ForeColor = System.Drawing.Color.Red;
            this.starSubAdd1.Location = new System.Drawing.Point(592, 112);
            this.starSubAdd1.Name = "starSubAdd1";
            this.starSubAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSubAdd1.Size = new System.Drawing.Size(14, 16);
            this.starSubAdd1.TabIndex = 21;
            this.starSubAdd1.Text = "*";
            this.starSubAdd1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starSubCity
            // 
            this.starSubCity.AutoSize = true;
            this.starSubCity.BackColor = System.Drawing.SystemColors.Control;
            this.starSubCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSubCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSubCity.ForeColor = System.Drawing.Color.Red;
            this.starSubCity.Location = new System.Drawing.Point(456, 170);
            this.starSubCity.Name = "starSubCity";
            this.starSubCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSubCity.Size = new System.Drawing.Size(14, 16);
            this.starSubCity.TabIndex = 26;
            this.starSubCity.Text = "*";
            this.starSubCity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starSubState
            // 
            this.starSubState.AutoSize = true;
            this.starSubState.BackColor = System.Drawing.SystemColors.Control;
            this.starSubState.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSubState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSubState.ForeColor = System.Drawing.Color.Red;
            this.starSubState.Location = new System.Drawing.Point(600, 170);
            this.starSubState.Name = "starSubState";
            this.starSubState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSubState.Size = new System.Drawing.Size(14, 16);
            this.starSubState.TabIndex = 30;
            this.starSubState.Text = "*";
            this.starSubState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starSubZip
            // 
            this.starSubZip.AutoSize = true;
            this.starSubZip.BackColor = System.Drawing.SystemColors.Control;
            this.starSubZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSubZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSubZip.ForeColor = System.Drawing.Color.Red;
            this.starSubZip.Location = new System.Drawing.Point(224, 169);
            this.starSubZip.Name = "starSubZip";
            this.starSubZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSubZip.Size = new System.Drawing.Size(14, 16);
            this.starSubZip.TabIndex = 32;
            this.starSubZip.Text = "*";
            this.starSubZip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starSubID
            // 
            this.starSubID.AutoSize = true;
            this.starSubID.BackColor = System.Drawing.SystemColors.Control;
            this.starSubID.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSubID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSubID.ForeColor = System.Drawing.Color.Red;
            this.starSubID.Location = new System.Drawing.Point(768, 76);
            this.starSubID.Name = "starSubID";
            this.starSubID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSubID.Size = new System.Drawing.Size(14, 16);
            this.starSubID.TabIndex = 18;
            this.starSubID.Text = "*";
            this.starSubID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSubState
            // 
            this.lblSubState.AutoSize = true;
            this.lblSubState.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubState.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSubState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubState.Location = new System.Drawing.Point(486, 175);
            this.lblSubState.Name = "lblSubState";
            this.lblSubState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubState.Size = new System.Drawing.Size(39, 16);
            this.lblSubState.TabIndex = 27;
            this.lblSubState.Text = "State";
            this.lblSubState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starBirth
            // 
            this.starBirth.AutoSize = true;
            this.starBirth.BackColor = System.Drawing.SystemColors.Control;
            this.starBirth.Cursor = System.Windows.Forms.Cursors.Default;
            this.starBirth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starBirth.ForeColor = System.Drawing.Color.Red;
            this.starBirth.Location = new System.Drawing.Point(598, 46);
            this.starBirth.Name = "starBirth";
            this.starBirth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starBirth.Size = new System.Drawing.Size(14, 16);
            this.starBirth.TabIndex = 87;
            this.starBirth.Text = "*";
            this.starBirth.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starGenderSub
            // 
            this.starGenderSub.AutoSize = true;
            this.starGenderSub.BackColor = System.Drawing.SystemColors.Control;
            this.starGenderSub.Cursor = System.Windows.Forms.Cursors.Default;
            this.starGenderSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starGenderSub.ForeColor = System.Drawing.Color.Red;
            this.starGenderSub.Location = new System.Drawing.Point(768, 46);
            this.starGenderSub.Name = "starGenderSub";
            this.starGenderSub.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starGenderSub.Size = new System.Drawing.Size(14, 16);
            this.starGenderSub.TabIndex = 88;
            this.starGenderSub.Text = "*";
            this.starGenderSub.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CntrlSubscriberPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCntrl);
            this.Name = "CntrlSubscriberPatient";
            this.Size = new System.Drawing.Size(832, 523);
            this.grpPatPAT.ResumeLayout(false);
            this.grpPatPAT.PerformLayout();
            this.grpPatient.ResumeLayout(false);
            this.grpPatient.PerformLayout();
            this.panelPatPER.ResumeLayout(false);
            this.panelPatPER.PerformLayout();
            this.grpSubPAT.ResumeLayout(false);
            this.grpSubPAT.PerformLayout();
            this.tabPagePatient.ResumeLayout(false);
            this.grpPolicyInfo.ResumeLayout(false);
            this.grpPolicyInfo.PerformLayout();
            this.grpPayerInfo.ResumeLayout(false);
            this.grpPayerInfo.PerformLayout();
            this.tabCntrl.ResumeLayout(false);
            this.tabPagePolicy.ResumeLayout(false);
            this.tabPageSubscriber.ResumeLayout(false);
            this.grpSubscriber.ResumeLayout(false);
            this.grpSubscriber.PerformLayout();
            this.panelSubPER.ResumeLayout(false);
            this.panelSubPER.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
