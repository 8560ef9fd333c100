/*
 * Sets the position, font, text, tooltip and event handlers of each claim-entry label, combo box,
 * text box, button and diagnosis tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry
{
    internal partial class CntrlInstitutionalClaim : UserControl, IClaimControl, IMovableControl
    {
        /// <summary>
        /// Expects every control field to be already constructed, since it only sets properties,
        /// adds child controls and attaches handlers.
        /// </summary>
        private void InitializeComponentPart2()
        {
            lblAdmissionHour.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblAdmissionHour.ForeColor = SystemColors.ControlText;
            lblAdmissionHour.Location = new Point(337, 23);
            lblAdmissionHour.Margin = new Padding(4, 0, 4, 0);
            lblAdmissionHour.Name = "lblAdmissionHour";
            lblAdmissionHour.RightToLeft = RightToLeft.No;
            lblAdmissionHour.Size = new Size(51, 20);
            lblAdmissionHour.TabIndex = 2;
            lblAdmissionHour.Text = "Hour:";
            lblAdmissionHour.TextAlign = ContentAlignment.TopRight;
            //
            // lblAdmissionDate
            //
            lblAdmissionDate.AutoSize = true;
            lblAdmissionDate.BackColor = SystemColors.Control;
            lblAdmissionDate.Cursor = Cursors.Default;
            lblAdmissionDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblAdmissionDate.ForeColor = SystemColors.ControlText;
            lblAdmissionDate.Location = new Point(21, 23);
            lblAdmissionDate.Margin = new Padding(4, 0, 4, 0);
            lblAdmissionDate.Name = "lblAdmissionDate";
            lblAdmissionDate.RightToLeft = RightToLeft.No;
            lblAdmissionDate.Size = new Size(143, 20);
            lblAdmissionDate.TabIndex = 0;
            lblAdmissionDate.Text = "Admission   Date:";
            lblAdmissionDate.TextAlign = ContentAlignment.TopRight;
            //
            // lblPatientStatus
            //
            lblPatientStatus.AutoSize = true;
            lblPatientStatus.BackColor = SystemColors.Control;
            lblPatientStatus.Cursor = Cursors.Default;
            lblPatientStatus.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblPatientStatus.ForeColor = SystemColors.ControlText;
            lblPatientStatus.Location = new Point(27, 98);
            lblPatientStatus.Margin = new Padding(4, 0, 4, 0);
            lblPatientStatus.Name = "lblPatientStatus";
            lblPatientStatus.RightToLeft = RightToLeft.No;
            lblPatientStatus.Size = new Size(119, 20);
            lblPatientStatus.TabIndex = 10;
            lblPatientStatus.Text = "Patient Status:";
            lblPatientStatus.TextAlign = ContentAlignment.TopRight;
            //
            // lblAdmissionSource
            //
            lblAdmissionSource.AutoSize = true;
            lblAdmissionSource.BackColor = SystemColors.Control;
            lblAdmissionSource.Cursor = Cursors.Default;
            lblAdmissionSource.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblAdmissionSource.ForeColor = SystemColors.ControlText;
            lblAdmissionSource.Location = new Point(475, 63);
            lblAdmissionSource.Margin = new Padding(4, 0, 4, 0);
            lblAdmissionSource.Name = "lblAdmissionSource";
            lblAdmissionSource.RightToLeft = RightToLeft.No;
            lblAdmissionSource.Size = new Size(67, 20);
            lblAdmissionSource.TabIndex = 8;
            lblAdmissionSource.Text = "Source:";
            lblAdmissionSource.TextAlign = ContentAlignment.TopRight;
            //
            // lblAdmissionType
            //
            lblAdmissionType.AutoSize = true;
            lblAdmissionType.BackColor = SystemColors.Control;
            lblAdmissionType.Cursor = Cursors.Default;
            lblAdmissionType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblAdmissionType.ForeColor = SystemColors.ControlText;
            lblAdmissionType.Location = new Point(21, 63);
            lblAdmissionType.Margin = new Padding(4, 0, 4, 0);
            lblAdmissionType.Name = "lblAdmissionType";
            lblAdmissionType.RightToLeft = RightToLeft.No;
            lblAdmissionType.Size = new Size(128, 20);
            lblAdmissionType.TabIndex = 6;
            lblAdmissionType.Text = "AdmissionType:";
            lblAdmissionType.TextAlign = ContentAlignment.TopRight;
            //
            // btnClaimClear
            //
            btnClaimClear.BackColor = SystemColors.Control;
            btnClaimClear.Cursor = Cursors.Default;
            btnClaimClear.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnClaimClear.ForeColor = SystemColors.ControlText;
            btnClaimClear.Location = new Point(939, 511);
            btnClaimClear.Margin = new Padding(4, 4, 4, 4);
            btnClaimClear.Name = "btnClaimClear";
            btnClaimClear.RightToLeft = RightToLeft.No;
            btnClaimClear.Size = new Size(87, 50);
            btnClaimClear.TabIndex = 50;
            btnClaimClear.Text = "Clear";
            btnClaimClear.TextImageRelation = TextImageRelation.ImageAboveText;
            btnClaimClear.UseVisualStyleBackColor = false;
            btnClaimClear.Click += new EventHandler(BtnClaimClear_Click);
            //
            // btnClaimSave
            //
            btnClaimSave.BackColor = SystemColors.Control;
            btnClaimSave.Cursor = Cursors.Default;
            btnClaimSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnClaimSave.ForeColor = SystemColors.ControlText;
            btnClaimSave.Location = new Point(844, 511);
            btnClaimSave.Margin = new Padding(4, 4, 4, 4);
            btnClaimSave.Name = "btnClaimSave";
            btnClaimSave.RightToLeft = RightToLeft.No;
            btnClaimSave.Size = new Size(87, 50);
            btnClaimSave.TabIndex = 49;
            btnClaimSave.Text = "Save";
            btnClaimSave.TextImageRelation = TextImageRelation.ImageAboveText;
            btnClaimSave.UseVisualStyleBackColor = false;
            btnClaimSave.Click += new EventHandler(BtnClaimSave_Click);
            //
            // cmbCLM20
            //
            cmbCLM20.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCLM20.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCLM20.BackColor = SystemColors.Window;
            cmbCLM20.Cursor = Cursors.Default;
            cmbCLM20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            cmbCLM20.ForeColor = SystemColors.WindowText;
            cmbCLM20.Items.AddRange(new object[] {
                "1 - Proof of Eligibility Unknown or Unavailable",
                "2 - Litigation",
                "3 - Authorization Delays",
                "4 - Delay in Certifying Provider",
                "5 - Delay in Supplying Billng Forms",
                "6 - Delay in Delivery of Custom",
                "7 - Third Party ProcessingDelay",
                "8 - Delay in Eligibility Determination",
                "9 - Original Claim Rejected ",
                "10 - Administration Delay in the Prior Approval Process",
                "11 - other"});
            cmbCLM20.Location = new Point(665, 105);
            cmbCLM20.Margin = new Padding(4, 4, 4, 4);
            cmbCLM20.Name = "cmbCLM20";
            cmbCLM20.RightToLeft = RightToLeft.No;
            cmbCLM20.Size = new Size(359, 28);
            cmbCLM20.TabIndex = 18;
            cmbCLM20.Tag = "Delay Reason";
            ToolTipMain.SetToolTip(cmbCLM20, "not on UB92");
            //
            // cmbCLM09
            //
            cmbCLM09.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCLM09.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCLM09.BackColor = Color.LightCyan;
            cmbCLM09.Cursor = Cursors.Default;
            cmbCLM09.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            cmbCLM09.ForeColor = SystemColors.WindowText;
            cmbCLM09.Location = new Point(203, 151);
            cmbCLM09.Margin = new Padding(4, 4, 4, 4);
            cmbCLM09.Name = "cmbCLM09";
            cmbCLM09.RightToLeft = RightToLeft.No;
            cmbCLM09.Size = new Size(821, 28);
            cmbCLM09.TabIndex = 20;
            cmbCLM09.Tag = "Info Release Code";
            ToolTipMain.SetToolTip(cmbCLM09, "UB92  Field 52");
            //
            // cmbCLM05_3
            //
            cmbCLM05_3.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCLM05_3.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCLM05_3.BackColor = Color.LightCyan;
            cmbCLM05_3.Cursor = Cursors.Default;
            cmbCLM05_3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            cmbCLM05_3.ForeColor = SystemColors.WindowText;
            cmbCLM05_3.Items.AddRange(new object[] {
                "1 - Original Admit thru Discharge",
                "2 - interim – first claim",
                "3 - interim – continuing claim",
                "4 - interim – final claim",
                "6 - Corrected",
                "7 - Replacement",
                "8 - Void"});
            cmbCLM05_3.Location = new Point(665, 59);
            cmbCLM05_3.Margin = new Padding(4, 4, 4, 4);
            cmbCLM05_3.Name = "cmbCLM05_3";
            cmbCLM05_3.RightToLeft = RightToLeft.No;
            cmbCLM05_3.Size = new Size(359, 28);
            cmbCLM05_3.TabIndex = 12;
            cmbCLM05_3.Tag = "Bill Type";
            ToolTipMain.SetToolTip(cmbCLM05_3, "UB92 Field 4 - right");
            //
            // cmbCLM07
            //
            cmbCLM07.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCLM07.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCLM07.BackColor = Color.LightCyan;
            cmbCLM07.Cursor = Cursors.Default;
            cmbCLM07.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            cmbCLM07.ForeColor = SystemColors.WindowText;
            cmbCLM07.Location = new Point(203, 105);
            cmbCLM07.Margin = new Padding(4, 4, 4, 4);
            cmbCLM07.Name = "cmbCLM07";
            cmbCLM07.RightToLeft = RightToLeft.No;
            cmbCLM07.Size = new Size(292, 28);
            cmbCLM07.TabIndex = 15;
            cmbCLM07.Tag = "Medicare Assignment";
            ToolTipMain.SetToolTip(cmbCLM07, "UB92  Field 53");
            //
            // cmbCLM05_1
            //
            cmbCLM05_1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCLM05_1.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCLM05_1.BackColor = Color.LightCyan;
            cmbCLM05_1.Cursor = Cursors.Default;
            cmbCLM05_1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            cmbCLM05_1.ForeColor = SystemColors.WindowText;
            cmbCLM05_1.Location = new Point(171, 60);
            cmbCLM05_1.Margin = new Padding(4, 4, 4, 4);
            cmbCLM05_1.Name = "cmbCLM05_1";
            cmbCLM05_1.RightToLeft = RightToLeft.No;
            cmbCLM05_1.Size = new Size(373, 28);
            cmbCLM05_1.TabIndex = 9;
            cmbCLM05_1.Tag = "Facility Type";
            ToolTipMain.SetToolTip(cmbCLM05_1, "UB92 Field 4 - left");
            //
            // txtCLM01
            //
            txtCLM01.AcceptsReturn = true;
            txtCLM01.BackColor = Color.LightCyan;
            txtCLM01.CharacterCasing = CharacterCasing.Upper;
            txtCLM01.Cursor = Cursors.IBeam;
            txtCLM01.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtCLM01.ForeColor = SystemColors.WindowText;
            txtCLM01.Location = new Point(171, 20);
            txtCLM01.Margin = new Padding(4, 4, 4, 4);
            txtCLM01.MaxLength = 38;
            txtCLM01.Name = "txtCLM01";
            txtCLM01.RightToLeft = RightToLeft.No;
            txtCLM01.Size = new Size(203, 26);
            txtCLM01.TabIndex = 1;
            ToolTipMain.SetToolTip(txtCLM01, "UB92  Field 3");
            txtCLM01.Validating += new CancelEventHandler(TxtCLM01_Validating);
            //
            // txtCLM02
            //
            txtCLM02.AcceptsReturn = true;
            txtCLM02.BackColor = Color.LightCyan;
            txtCLM02.CharacterCasing = CharacterCasing.Upper;
            txtCLM02.Cursor = Cursors.IBeam;
            txtCLM02.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtCLM02.ForeColor = SystemColors.WindowText;
            txtCLM02.Location = new Point(917, 20);
            txtCLM02.Margin = new Padding(4, 4, 4, 4);
            txtCLM02.MaxLength = 18;
            txtCLM02.Name = "txtCLM02";
            txtCLM02.RightToLeft = RightToLeft.No;
            txtCLM02.Size = new Size(107, 26);
            txtCLM02.TabIndex = 6;
            txtCLM02.TextAlign = HorizontalAlignment.Right;
            ToolTipMain.SetToolTip(txtCLM02, "UB92  Field 55");
            txtCLM02.TextChanged += new EventHandler(TxtCLM02_TextChanged);
            txtCLM02.KeyPress += new KeyPressEventHandler(TxtCLM02_KeyPress);
            //
            // txtPatientRecord
            //
            txtPatientRecord.AcceptsReturn = true;
            txtPatientRecord.BackColor = Color.White;
            txtPatientRecord.CharacterCasing = CharacterCasing.Upper;
            txtPatientRecord.Cursor = Cursors.IBeam;
            txtPatientRecord.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtPatientRecord.ForeColor = SystemColors.WindowText;
            txtPatientRecord.Location = new Point(576, 20);
            txtPatientRecord.Margin = new Padding(4, 4, 4, 4);
            txtPatientRecord.MaxLength = 18;
            txtPatientRecord.Name = "txtPatientRecord";
            txtPatientRecord.RightToLeft = RightToLeft.No;
            txtPatientRecord.Size = new Size(213, 26);
            txtPatientRecord.TabIndex = 4;
            ToolTipMain.SetToolTip(txtPatientRecord, "UB92  Field 23");
            //
            // txtPayerEst
            //
            txtPayerEst.AcceptsReturn = true;
            txtPayerEst.BackColor = SystemColors.Window;
            txtPayerEst.CharacterCasing = CharacterCasing.Upper;
            txtPayerEst.Cursor = Cursors.IBeam;
            txtPayerEst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtPayerEst.ForeColor = SystemColors.WindowText;
            txtPayerEst.Location = new Point(412, 322);
            txtPayerEst.Margin = new Padding(4, 4, 4, 4);
            txtPayerEst.MaxLength = 0;
            txtPayerEst.Name = "txtPayerEst";
            txtPayerEst.RightToLeft = RightToLeft.No;
            txtPayerEst.Size = new Size(96, 26);
            txtPayerEst.TabIndex = 42;
            txtPayerEst.TextAlign = HorizontalAlignment.Right;
            ToolTipMain.SetToolTip(txtPayerEst, "UB92  Field 55");
            txtPayerEst.KeyPress += new KeyPressEventHandler(TxtPayerEst_KeyPress);
            //
            // txtPatientEst
            //
            txtPatientEst.AcceptsReturn = true;
            txtPatientEst.BackColor = SystemColors.Window;
            txtPatientEst.CharacterCasing = CharacterCasing.Upper;
            txtPatientEst.Cursor = Cursors.IBeam;
            txtPatientEst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtPatientEst.ForeColor = SystemColors.WindowText;
            txtPatientEst.Location = new Point(669, 322);
            txtPatientEst.Margin = new Padding(4, 4, 4, 4);
            txtPatientEst.MaxLength = 0;
            txtPatientEst.Name = "txtPatientEst";
            txtPatientEst.RightToLeft = RightToLeft.No;
            txtPatientEst.Size = new Size(85, 26);
            txtPatientEst.TabIndex = 44;
            txtPatientEst.TextAlign = HorizontalAlignment.Right;
            ToolTipMain.SetToolTip(txtPatientEst, "UB92  Field 57");
            txtPatientEst.KeyPress += new KeyPressEventHandler(TxtPatientEst_KeyPress);
            //
            // txtPatientAmt
            //
            txtPatientAmt.AcceptsReturn = true;
            txtPatientAmt.BackColor = SystemColors.Window;
            txtPatientAmt.CharacterCasing = CharacterCasing.Upper;
            txtPatientAmt.Cursor = Cursors.IBeam;
            txtPatientAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtPatientAmt.ForeColor = SystemColors.WindowText;
            txtPatientAmt.Location = new Point(171, 322);
            txtPatientAmt.Margin = new Padding(4, 4, 4, 4);
            txtPatientAmt.MaxLength = 0;
            txtPatientAmt.Name = "txtPatientAmt";
            txtPatientAmt.RightToLeft = RightToLeft.No;
            txtPatientAmt.Size = new Size(96, 26);
            txtPatientAmt.TabIndex = 40;
            txtPatientAmt.TextAlign = HorizontalAlignment.Right;
            ToolTipMain.SetToolTip(txtPatientAmt, "UB92  Field 57");
            //
            // txtCreditAmt
            //
            txtCreditAmt.AcceptsReturn = true;
            txtCreditAmt.BackColor = SystemColors.Window;
            txtCreditAmt.CharacterCasing = CharacterCasing.Upper;
            txtCreditAmt.Cursor = Cursors.IBeam;
            txtCreditAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtCreditAmt.ForeColor = SystemColors.WindowText;
            txtCreditAmt.Location = new Point(939, 322);
            txtCreditAmt.Margin = new Padding(4, 4, 4, 4);
            txtCreditAmt.MaxLength = 0;
            txtCreditAmt.Name = "txtCreditAmt";
            txtCreditAmt.RightToLeft = RightToLeft.No;
            txtCreditAmt.Size = new Size(85, 26);
            txtCreditAmt.TabIndex = 46;
            txtCreditAmt.TextAlign = HorizontalAlignment.Right;
            ToolTipMain.SetToolTip(txtCreditAmt, "Not in UB92");
            txtCreditAmt.KeyPress += new KeyPressEventHandler(TxtCreditAmt_KeyPress);
            //
            // lblRepricerReceivedDate
            //
            lblRepricerReceivedDate.AutoSize = true;
            lblRepricerReceivedDate.BackColor = SystemColors.Control;
            lblRepricerReceivedDate.Cursor = Cursors.Default;
            lblRepricerReceivedDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblRepricerReceivedDate.ForeColor = SystemColors.ControlText;
            lblRepricerReceivedDate.Location = new Point(661, 286);
            lblRepricerReceivedDate.Margin = new Padding(4, 0, 4, 0);
            lblRepricerReceivedDate.Name = "lblRepricerReceivedDate";
            lblRepricerReceivedDate.RightToLeft = RightToLeft.No;
            lblRepricerReceivedDate.Size = new Size(188, 20);
            lblRepricerReceivedDate.TabIndex = 37;
            lblRepricerReceivedDate.Text = "Repricer Received Date";
            //
            // lblCLM08
            //
            lblCLM08.AutoSize = true;
            lblCLM08.BackColor = SystemColors.Control;
            lblCLM08.Cursor = Cursors.Default;
            lblCLM08.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM08.ForeColor = SystemColors.ControlText;
            lblCLM08.Location = new Point(448, 202);
            lblCLM08.Margin = new Padding(4, 0, 4, 0);
            lblCLM08.Name = "lblCLM08";
            lblCLM08.RightToLeft = RightToLeft.No;
            lblCLM08.Size = new Size(311, 20);
            lblCLM08.TabIndex = 25;
            lblCLM08.Text = "Subscriber assigns Benefits to Provider:";
            //
            // lblCLM06
            //
            lblCLM06.AutoSize = true;
            lblCLM06.BackColor = SystemColors.Control;
            lblCLM06.Cursor = Cursors.Default;
            lblCLM06.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM06.ForeColor = SystemColors.ControlText;
            lblCLM06.Location = new Point(11, 201);
            lblCLM06.Margin = new Padding(4, 0, 4, 0);
            lblCLM06.Name = "lblCLM06";
            lblCLM06.RightToLeft = RightToLeft.No;
            lblCLM06.Size = new Size(238, 20);
            lblCLM06.TabIndex = 22;
            lblCLM06.Text = "Provider's Signature is on File:";
            //
            // starCLM06
            //
            starCLM06.BackColor = SystemColors.Control;
            starCLM06.Cursor = Cursors.Default;
            starCLM06.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM06.ForeColor = Color.Red;
            starCLM06.Location = new Point(373, 197);
            starCLM06.Margin = new Padding(4, 0, 4, 0);
            starCLM06.Name = "starCLM06";
            starCLM06.RightToLeft = RightToLeft.No;
            starCLM06.Size = new Size(23, 21);
            starCLM06.TabIndex = 24;
            starCLM06.Text = "*";
            starCLM06.TextAlign = ContentAlignment.TopCenter;
            //
            // starCLM08
            //
            starCLM08.BackColor = SystemColors.Control;
            starCLM08.Cursor = Cursors.Default;
            starCLM08.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM08.ForeColor = Color.Red;
            starCLM08.Location = new Point(1027, 197);
            starCLM08.Margin = new Padding(4, 0, 4, 0);
            starCLM08.Name = "starCLM08";
            starCLM08.RightToLeft = RightToLeft.No;
            starCLM08.Size = new Size(12, 21);
            starCLM08.TabIndex = 27;
            starCLM08.Text = "*";
            starCLM08.TextAlign = ContentAlignment.TopCenter;
            //
            // starCLM09
            //
            starCLM09.BackColor = SystemColors.Control;
            starCLM09.Cursor = Cursors.Default;
            starCLM09.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM09.ForeColor = Color.Red;
            starCLM09.Location = new Point(1025, 150);
            starCLM09.Margin = new Padding(4, 0, 4, 0);
            starCLM09.Name = "starCLM09";
            starCLM09.RightToLeft = RightToLeft.No;
            starCLM09.Size = new Size(15, 21);
            starCLM09.TabIndex = 21;
            starCLM09.Text = "*";
            starCLM09.TextAlign = ContentAlignment.TopCenter;
            //
            // starCLM07
            //
            starCLM07.BackColor = SystemColors.Control;
            starCLM07.Cursor = Cursors.Default;
            starCLM07.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM07.ForeColor = Color.Red;
            starCLM07.Location = new Point(496, 105);
            starCLM07.Margin = new Padding(4, 0, 4, 0);
            starCLM07.Name = "starCLM07";
            starCLM07.RightToLeft = RightToLeft.No;
            starCLM07.Size = new Size(23, 21);
            starCLM07.TabIndex = 16;
            starCLM07.Text = "*";
            starCLM07.TextAlign = ContentAlignment.TopCenter;
            //
            // starCLM05_3
            //
            starCLM05_3.BackColor = SystemColors.Control;
            starCLM05_3.Cursor = Cursors.Default;
            starCLM05_3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM05_3.ForeColor = Color.Red;
            starCLM05_3.Location = new Point(1027, 58);
            starCLM05_3.Margin = new Padding(4, 0, 4, 0);
            starCLM05_3.Name = "starCLM05_3";
            starCLM05_3.RightToLeft = RightToLeft.No;
            starCLM05_3.Size = new Size(12, 21);
            starCLM05_3.TabIndex = 13;
            starCLM05_3.Text = "*";
            starCLM05_3.TextAlign = ContentAlignment.TopCenter;
            //
            // starCLM05_1
            //
            starCLM05_1.BackColor = SystemColors.Control;
            starCLM05_1.Cursor = Cursors.Default;
            starCLM05_1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM05_1.ForeColor = Color.Red;
            starCLM05_1.Location = new Point(544, 60);
            starCLM05_1.Margin = new Padding(4, 0, 4, 0);
            starCLM05_1.Name = "starCLM05_1";
            starCLM05_1.RightToLeft = RightToLeft.No;
            starCLM05_1.Size = new Size(23, 21);
            starCLM05_1.TabIndex = 10;
            starCLM05_1.Text = "*";
            starCLM05_1.TextAlign = ContentAlignment.TopCenter;
            //
            // starCLM02
            //
            starCLM02.BackColor = SystemColors.Control;
            starCLM02.Cursor = Cursors.Default;
            starCLM02.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM02.ForeColor = Color.Red;
            starCLM02.Location = new Point(1025, 18);
            starCLM02.Margin = new Padding(4, 0, 4, 0);
            starCLM02.Name = "starCLM02";
            starCLM02.RightToLeft = RightToLeft.No;
            starCLM02.Size = new Size(12, 21);
            starCLM02.TabIndex = 7;
            starCLM02.Text = "*";
            starCLM02.TextAlign = ContentAlignment.TopCenter;
            //
            // starCLM01
            //
            starCLM01.BackColor = SystemColors.Control;
            starCLM01.Cursor = Cursors.Default;
            starCLM01.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            starCLM01.ForeColor = Color.Red;
            starCLM01.Location = new Point(373, 20);
            starCLM01.Margin = new Padding(4, 0, 4, 0);
            starCLM01.Name = "starCLM01";
            starCLM01.RightToLeft = RightToLeft.No;
            starCLM01.Size = new Size(12, 21);
            starCLM01.TabIndex = 2;
            starCLM01.Text = "*";
            starCLM01.TextAlign = ContentAlignment.TopCenter;
            //
            // lblEndDate
            //
            lblEndDate.AutoSize = true;
            lblEndDate.BackColor = SystemColors.Control;
            lblEndDate.Cursor = Cursors.Default;
            lblEndDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblEndDate.ForeColor = SystemColors.ControlText;
            lblEndDate.Location = new Point(393, 242);
            lblEndDate.Margin = new Padding(4, 0, 4, 0);
            lblEndDate.Name = "lblEndDate";
            lblEndDate.RightToLeft = RightToLeft.No;
            lblEndDate.Size = new Size(48, 20);
            lblEndDate.TabIndex = 34;
            lblEndDate.Text = "Thru:";
            lblEndDate.TextAlign = ContentAlignment.TopRight;
            //
            // lblBeginDate
            //
            lblBeginDate.AutoSize = true;
            lblBeginDate.BackColor = SystemColors.Control;
            lblBeginDate.Cursor = Cursors.Default;
            lblBeginDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblBeginDate.ForeColor = SystemColors.ControlText;
            lblBeginDate.Location = new Point(13, 242);
            lblBeginDate.Margin = new Padding(4, 0, 4, 0);
            lblBeginDate.Name = "lblBeginDate";
            lblBeginDate.RightToLeft = RightToLeft.No;
            lblBeginDate.Size = new Size(189, 20);
            lblBeginDate.TabIndex = 31;
            lblBeginDate.Text = "Statement Dates  From:";
            lblBeginDate.TextAlign = ContentAlignment.TopRight;
            //
            // lblCLM20
            //
            lblCLM20.AutoSize = true;
            lblCLM20.BackColor = SystemColors.Control;
            lblCLM20.Cursor = Cursors.Default;
            lblCLM20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM20.ForeColor = SystemColors.ControlText;
            lblCLM20.Location = new Point(527, 110);
            lblCLM20.Margin = new Padding(4, 0, 4, 0);
            lblCLM20.Name = "lblCLM20";
            lblCLM20.RightToLeft = RightToLeft.No;
            lblCLM20.Size = new Size(119, 20);
            lblCLM20.TabIndex = 17;
            lblCLM20.Text = "Delay Reason:";
            lblCLM20.TextAlign = ContentAlignment.TopRight;
            //
            // lblCLM09
            //
            lblCLM09.AutoSize = true;
            lblCLM09.BackColor = SystemColors.Control;
            lblCLM09.Cursor = Cursors.Default;
            lblCLM09.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM09.ForeColor = SystemColors.ControlText;
            lblCLM09.Location = new Point(11, 155);
            lblCLM09.Margin = new Padding(4, 0, 4, 0);
            lblCLM09.Name = "lblCLM09";
            lblCLM09.RightToLeft = RightToLeft.No;
            lblCLM09.Size = new Size(142, 20);
            lblCLM09.TabIndex = 19;
            lblCLM09.Text = "Info Relase Code:";
            lblCLM09.TextAlign = ContentAlignment.TopRight;
            //
            // lblCLM05_3
            //
            lblCLM05_3.AutoSize = true;
            lblCLM05_3.BackColor = SystemColors.Control;
            lblCLM05_3.Cursor = Cursors.Default;
            lblCLM05_3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM05_3.ForeColor = SystemColors.ControlText;
            lblCLM05_3.Location = new Point(572, 63);
            lblCLM05_3.Margin = new Padding(4, 0, 4, 0);
            lblCLM05_3.Name = "lblCLM05_3";
            lblCLM05_3.RightToLeft = RightToLeft.No;
            lblCLM05_3.Size = new Size(79, 20);
            lblCLM05_3.TabIndex = 11;
            lblCLM05_3.Text = "Bill Type:";
            lblCLM05_3.TextAlign = ContentAlignment.TopRight;
            //
            // lblCLM07
            //
            lblCLM07.AutoSize = true;
            lblCLM07.BackColor = SystemColors.Control;
            lblCLM07.Cursor = Cursors.Default;
            lblCLM07.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM07.ForeColor = SystemColors.ControlText;
            lblCLM07.Location = new Point(11, 110);
            lblCLM07.Margin = new Padding(4, 0, 4, 0);
            lblCLM07.Name = "lblCLM07";
            lblCLM07.RightToLeft = RightToLeft.No;
            lblCLM07.Size = new Size(176, 20);
            lblCLM07.TabIndex = 14;
            lblCLM07.Text = "Medicare Assignment:";
            lblCLM07.TextAlign = ContentAlignment.TopRight;
            //
            // lblCLM05_1
            //
            lblCLM05_1.AutoSize = true;
            lblCLM05_1.BackColor = SystemColors.Control;
            lblCLM05_1.Cursor = Cursors.Default;
            lblCLM05_1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM05_1.ForeColor = SystemColors.ControlText;
            lblCLM05_1.Location = new Point(11, 63);
            lblCLM05_1.Margin = new Padding(4, 0, 4, 0);
            lblCLM05_1.Name = "lblCLM05_1";
            lblCLM05_1.RightToLeft = RightToLeft.No;
            lblCLM05_1.Size = new Size(108, 20);
            lblCLM05_1.TabIndex = 8;
            lblCLM05_1.Text = "Facility Type:";
            lblCLM05_1.TextAlign = ContentAlignment.TopRight;
            //
            // lblCLM01
            //
            lblCLM01.AutoSize = true;
            lblCLM01.BackColor = SystemColors.Control;
            lblCLM01.Cursor = Cursors.Default;
            lblCLM01.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM01.ForeColor = SystemColors.ControlText;
            lblCLM01.Location = new Point(11, 23);
            lblCLM01.Margin = new Padding(4, 0, 4, 0);
            lblCLM01.Name = "lblCLM01";
            lblCLM01.RightToLeft = RightToLeft.No;
            lblCLM01.Size = new Size(151, 20);
            lblCLM01.TabIndex = 0;
            lblCLM01.Text = "Patient Control No:";
            lblCLM01.TextAlign = ContentAlignment.TopRight;
            //
            // lblCLM02
            //
            lblCLM02.AutoSize = true;
            lblCLM02.BackColor = SystemColors.Control;
            lblCLM02.Cursor = Cursors.Default;
            lblCLM02.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCLM02.ForeColor = SystemColors.ControlText;
            lblCLM02.Location = new Point(799, 23);
            lblCLM02.Margin = new Padding(4, 0, 4, 0);
            lblCLM02.Name = "lblCLM02";
            lblCLM02.RightToLeft = RightToLeft.No;
            lblCLM02.Size = new Size(110, 20);
            lblCLM02.TabIndex = 5;
            lblCLM02.Text = "Total Charge:";
            lblCLM02.TextAlign = ContentAlignment.TopRight;
            //
            // lblPatientRecord
            //
            lblPatientRecord.AutoSize = true;
            lblPatientRecord.BackColor = SystemColors.Control;
            lblPatientRecord.Cursor = Cursors.Default;
            lblPatientRecord.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblPatientRecord.ForeColor = SystemColors.ControlText;
            lblPatientRecord.Location = new Point(397, 23);
            lblPatientRecord.Margin = new Padding(4, 0, 4, 0);
            lblPatientRecord.Name = "lblPatientRecord";
            lblPatientRecord.RightToLeft = RightToLeft.No;
            lblPatientRecord.Size = new Size(157, 20);
            lblPatientRecord.TabIndex = 3;
            lblPatientRecord.Text = "Medical Record No:";
            lblPatientRecord.TextAlign = ContentAlignment.TopRight;
            //
            // lblPayerEst
            //
            lblPayerEst.AutoSize = true;
            lblPayerEst.BackColor = SystemColors.Control;
            lblPayerEst.Cursor = Cursors.Default;
            lblPayerEst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblPayerEst.ForeColor = SystemColors.ControlText;
            lblPayerEst.Location = new Point(272, 326);
            lblPayerEst.Margin = new Padding(4, 0, 4, 0);
            lblPayerEst.Name = "lblPayerEst";
            lblPayerEst.RightToLeft = RightToLeft.No;
            lblPayerEst.Size = new Size(136, 20);
            lblPayerEst.TabIndex = 41;
            lblPayerEst.Text = "Est. Amount Due";
            lblPayerEst.TextAlign = ContentAlignment.TopRight;
            //
            // lblPatientEst
            //
            lblPatientEst.AutoSize = true;
            lblPatientEst.BackColor = SystemColors.Control;
            lblPatientEst.Cursor = Cursors.Default;
            lblPatientEst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblPatientEst.ForeColor = SystemColors.ControlText;
            lblPatientEst.Location = new Point(519, 326);
            lblPatientEst.Margin = new Padding(4, 0, 4, 0);
            lblPatientEst.Name = "lblPatientEst";
            lblPatientEst.RightToLeft = RightToLeft.No;
            lblPatientEst.Size = new Size(146, 20);
            lblPatientEst.TabIndex = 43;
            lblPatientEst.Text = "Due From Patient:";
            lblPatientEst.TextAlign = ContentAlignment.TopRight;
            //
            // lblPatientAmt
            //
            lblPatientAmt.AutoSize = true;
            lblPatientAmt.BackColor = SystemColors.Control;
            lblPatientAmt.Cursor = Cursors.Default;
            lblPatientAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblPatientAmt.ForeColor = SystemColors.ControlText;
            lblPatientAmt.Location = new Point(11, 326);
            lblPatientAmt.Margin = new Padding(4, 0, 4, 0);
            lblPatientAmt.Name = "lblPatientAmt";
            lblPatientAmt.RightToLeft = RightToLeft.No;
            lblPatientAmt.Size = new Size(138, 20);
            lblPatientAmt.TabIndex = 39;
            lblPatientAmt.Text = "Patient Paid Amt.";
            lblPatientAmt.TextAlign = ContentAlignment.TopRight;
            //
            // lblCreditAmt
            //
            lblCreditAmt.AutoSize = true;
            lblCreditAmt.BackColor = SystemColors.Control;
            lblCreditAmt.Cursor = Cursors.Default;
            lblCreditAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblCreditAmt.ForeColor = SystemColors.ControlText;
            lblCreditAmt.Location = new Point(767, 326);
            lblCreditAmt.Margin = new Padding(4, 0, 4, 0);
            lblCreditAmt.Name = "lblCreditAmt";
            lblCreditAmt.RightToLeft = RightToLeft.No;
            lblCreditAmt.Size = new Size(162, 20);
            lblCreditAmt.TabIndex = 45;
            lblCreditAmt.Text = "Credit Card Amount:";
            lblCreditAmt.TextAlign = ContentAlignment.TopRight;
            ToolTipMain.SetToolTip(lblCreditAmt, "Not on UB92");
            //
            // tabCntrlClaim_Diagnosis
            //
            tabCntrlClaim_Diagnosis.Controls.Add(tabCntrlDiagnosis);
            tabCntrlClaim_Diagnosis.Location = new Point(4, 34);
            tabCntrlClaim_Diagnosis.Margin = new Padding(4, 4, 4, 4);
            tabCntrlClaim_Diagnosis.Name = "tabCntrlClaim_Diagnosis";
            tabCntrlClaim_Diagnosis.Size = new Size(1101, 606);
            tabCntrlClaim_Diagnosis.TabIndex = 1;
            tabCntrlClaim_Diagnosis.Text = "Diagnosis, Procedures etc.";
            //
            // tabCntrlDiagnosis
            //
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_Diagnosis);
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_Ecodes);
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_OtherDiagnosis);
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_Procedure);
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_Occurence);
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_Value);
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_Condition);
            tabCntrlDiagnosis.Controls.Add(tabCntrlDiag_Treatment);
            tabCntrlDiagnosis.Dock = DockStyle.Fill;
            tabCntrlDiagnosis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            tabCntrlDiagnosis.ForeColor = Color.FromArgb(0, 192, 0);
            tabCntrlDiagnosis.ItemSize = new Size(105, 22);
            tabCntrlDiagnosis.Location = new Point(0, 0);
            tabCntrlDiagnosis.Margin = new Padding(4, 4, 4, 4);
            tabCntrlDiagnosis.Name = "tabCntrlDiagnosis";
            tabCntrlDiagnosis.Padding = new Point(9, 3);
            tabCntrlDiagnosis.SelectedIndex = 0;
            tabCntrlDiagnosis.Size = new Size(1101, 606);
            tabCntrlDiagnosis.TabIndex = 0;
            ToolTipMain.SetToolTip(tabCntrlDiagnosis, "UB92 Fields 67 through 77");
            //
            // tabCntrlDiag_Diagnosis
            //
            tabCntrlDiag_Diagnosis.Controls.Add(grpReasonForVisit);
            tabCntrlDiag_Diagnosis.Controls.Add(grpPrincipalDiagnosis);
            tabCntrlDiag_Diagnosis.Location = new Point(4, 26);
            tabCntrlDiag_Diagnosis.Margin = new Padding(4, 4, 4, 4);
            tabCntrlDiag_Diagnosis.Name = "tabCntrlDiag_Diagnosis";
            tabCntrlDiag_Diagnosis.Size = new Size(1093, 576);
            tabCntrlDiag_Diagnosis.TabIndex = 0;
            tabCntrlDiag_Diagnosis.Text = "Diagnosis Codes";
            //
            // grpReasonForVisit
            //
            grpReasonForVisit.BackColor = SystemColors.Control;
            grpReasonForVisit.Controls.Add(btnRFVSave);
            grpReasonForVisit.Controls.Add(btnRFVDelete);
            grpReasonForVisit.Controls.Add(txtReasonForVisit);
            grpReasonForVisit.Controls.Add(lstReasonForVisit);
            grpReasonForVisit.Controls.Add(lblReasonForVisit);
            grpReasonForVisit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            grpReasonForVisit.ForeColor = SystemColors.ControlText;
            grpReasonForVisit.Location = new Point(11, 254);
            grpReasonForVisit.Margin = new Padding(4, 4, 4, 4);
            grpReasonForVisit.Name = "grpReasonForVisit";
            grpReasonForVisit.Padding = new Padding(4, 4, 4, 4);
            grpReasonForVisit.RightToLeft = RightToLeft.No;
            grpReasonForVisit.Size = new Size(1063, 133);
            grpReasonForVisit.TabIndex = 1;
            grpReasonForVisit.TabStop = false;
            grpReasonForVisit.Text = "Reason For Visit";
            //
            // btnRFVSave
            //
            btnRFVSave.BackColor = SystemColors.Control;
            btnRFVSave.Cursor = Cursors.Default;
            btnRFVSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnRFVSave.ForeColor = SystemColors.ControlText;
            btnRFVSave.Location = new Point(9, 84);
            btnRFVSave.Margin = new Padding(4, 4, 4, 4);
            btnRFVSave.Name = "btnRFVSave";
            btnRFVSave.RightToLeft = RightToLeft.No;
            btnRFVSave.Size = new Size(76, 38);
            btnRFVSave.TabIndex = 1;
            btnRFVSave.Text = "Add";
            btnRFVSave.TextImageRelation = TextImageRelation.ImageAboveText;
            btnRFVSave.UseVisualStyleBackColor = false;
            btnRFVSave.Click += new EventHandler(BtnRFVSave_Click);
            //
            // btnRFVDelete
            //
            btnRFVDelete.BackColor = SystemColors.Control;
            btnRFVDelete.Cursor = Cursors.Default;
            btnRFVDelete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnRFVDelete.ForeColor = SystemColors.ControlText;
            btnRFVDelete.Location = new Point(99, 84);
            btnRFVDelete.Margin = new Padding(4, 4, 4, 4);
            btnRFVDelete.Name = "btnRFVDelete";
            btnRFVDelete.RightToLeft = RightToLeft.No;
            btnRFVDelete.Size = new Size(83, 38);
            btnRFVDelete.TabIndex = 2;
            btnRFVDelete.Text = "Delete";
            btnRFVDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            btnRFVDelete.UseVisualStyleBackColor = false;
            btnRFVDelete.Click += new EventHandler(BtnRFVDelete_Click);
            //
            // txtReasonForVisit
            //
            txtReasonForVisit.AcceptsReturn = true;
            txtReasonForVisit.BackColor = Color.White;
            txtReasonForVisit.CharacterCasing = CharacterCasing.Upper;
            txtReasonForVisit.Cursor = Cursors.IBeam;
            txtReasonForVisit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            txtReasonForVisit.ForeColor = SystemColors.WindowText;
            txtReasonForVisit.Location = new Point(8, 50);
            txtReasonForVisit.Margin = new Padding(4, 4, 4, 4);
            txtReasonForVisit.MaxLength = 0;
            txtReasonForVisit.Name = "txtReasonForVisit";
            txtReasonForVisit.RightToLeft = RightToLeft.No;
            txtReasonForVisit.Size = new Size(172, 26);
            txtReasonForVisit.TabIndex = 0;
            ToolTipMain.SetToolTip(txtReasonForVisit, "UB92  Field 68 through 75");
            txtReasonForVisit.Validating += new CancelEventHandler(TxtReasonForVisit_Validating);
            //
            // lstReasonForVisit
            //
            lstReasonForVisit.BackColor = SystemColors.Window;
            lstReasonForVisit.Columns.AddRange(new ColumnHeader[] {
                lstReasonForVisit_Code,
                lstReasonForVisit_Desc});
            lstReasonForVisit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            lstReasonForVisit.ForeColor = SystemColors.WindowText;
            lstReasonForVisit.FullRowSelect = true;
            lstReasonForVisit.GridLines = true;
            lstReasonForVisit.HideSelection = false;
            lstReasonForVisit.Location = new Point(189, 17);
            lstReasonForVisit.Margin = new Padding(4, 4, 4, 4);
            lstReasonForVisit.Name = "lstReasonForVisit";
            lstReasonForVisit.Size = new Size(863, 104);
            lstReasonForVisit.TabIndex = 3;
            lstReasonForVisit.UseCompatibleStateImageBehavior = false;
            lstReasonForVisit.View = View.Details;
            lstReasonForVisit.DoubleClick += new EventHandler(LstReasonForVisit_DoubleClick);
            //
            // lstReasonForVisit_Code
            //
            lstReasonForVisit_Code.Text = "RFV Code";
            lstReasonForVisit_Code.Width = 109;
            //
            // lstReasonForVisit_Desc
            //
            lstReasonForVisit_Desc.Text = "Description";
            lstReasonForVisit_Desc.Width = 520;
            //
            // lblReasonForVisit
            //
            lblReasonForVisit.AutoSize = true;
            lblReasonForVisit.BackColor = SystemColors.Control;
            lblReasonForVisit.Cursor = Cursors.Default;
            lblReasonForVisit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblReasonForVisit.ForeColor = SystemColors.ControlText;
            lblReasonForVisit.Location = new Point(8, 30);
            lblReasonForVisit.Margin = new Padding(4, 0, 4, 0);
            lblReasonForVisit.Name = "lblReasonForVisit";
            lblReasonForVisit.RightToLeft = RightToLeft.No;
            lblReasonForVisit.Size = new Size(134, 20);
            lblReasonForVisit.TabIndex = 4;
            lblReasonForVisit.Text = "Reason For Visit";
            //
            // grpPrincipalDiagnosis
            //
            grpPrincipalDiagnosis.BackColor = SystemColors.Control;
            grpPrincipalDiagnosis.Controls.Add(rdICD10);
            grpPrincipalDiagnosis.Controls.Add(rdICD9);
            grpPrincipalDiagnosis.Controls.Add(cmbPriDiagIndicator);
            grpPrincipalDiagnosis.Controls.Add(lblPriDiagIndicator);
            grpPrincipalDiagnosis.Controls.Add(lblPriDiagDesc);
            grpPrincipalDiagnosis.Controls.Add(btnHelp_2);
            grpPrincipalDiagnosis.Controls.Add(txtEcode4010);
            grpPrincipalDiagnosis.Controls.Add(txtPriDiag);
            grpPrincipalDiagnosis.Controls.Add(btnPrinDiagSave);
            grpPrincipalDiagnosis.Controls.Add(btnPrinDiagClear);
            grpPrincipalDiagnosis.Controls.Add(txtPriDiagDesc);
            grpPrincipalDiagnosis.Controls.Add(txtEcodeDesc4010);
            grpPrincipalDiagnosis.Controls.Add(txtAdmDiagDesc);
            grpPrincipalDiagnosis.Controls.Add(txtAdmDiag);
            grpPrincipalDiagnosis.Controls.Add(txtDiagDrgCode);
            grpPrincipalDiagnosis.Controls.Add(txtDiagDrg);
            grpPrincipalDiagnosis.Controls.Add(lblEcode4010);
            grpPrincipalDiagnosis.Controls.Add(lblPriDiag);
            grpPrincipalDiagnosis.Controls.Add(starPriDiag);
            grpPrincipalDiagnosis.Controls.Add(lblAdmDiag);
            grpPrincipalDiagnosis.Controls.Add(lblDiagDrg);
            grpPrincipalDiagnosis.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grpPrincipalDiagnosis.ForeColor = SystemColors.ControlText;
            grpPrincipalDiagnosis.Location = new Point(11, 1);
            grpPrincipalDiagnosis.Margin = new Padding(4, 4, 4, 4);
            grpPrincipalDiagnosis.Name = "grpPrincipalDiagnosis";
            grpPrincipalDiagnosis.Padding = new Padding(4, 4, 4, 4);
            grpPrincipalDiagnosis.RightToLeft = RightToLeft.No;
            grpPrincipalDiagnosis.Size = new Size(1063, 245);
            grpPrincipalDiagnosis.TabIndex = 0;
            grpPrincipalDiagnosis.TabStop = false;
            //
            // rdICD10
            //
            rdICD10.AutoSize = true;
            rdICD10.Checked = true;
            rdICD10.Location = new Point(519, 203);
            rdICD10.Margin = new Padding(4, 4, 4, 4);
            rdICD10.Name = "rdICD10";
            rdICD10.Size = new Size(72, 21);
            rdICD10.TabIndex = 18;
            rdICD10.TabStop = true;
            rdICD10.Text = "ICD-10";
            rdICD10.UseVisualStyleBackColor = true;
            //
            // rdICD9
            //
            rdICD9.AutoSize = true;
            rdICD9.Location = new Point(421, 203);
            rdICD9.Margin = new Padding(4, 4, 4, 4);
            rdICD9.Name = "rdICD9";
            rdICD9.Size = new Size(64, 21);
            rdICD9.TabIndex = 17;
            rdICD9.Text = "ICD-9";
            rdICD9.UseVisualStyleBackColor = true;
            //
            // cmbPriDiagIndicator
            //
            cmbPriDiagIndicator.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbPriDiagIndicator.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbPriDiagIndicator.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            cmbPriDiagIndicator.FormattingEnabled = true;
            cmbPriDiagIndicator.Items.AddRange(new object[] {
                "N - No",
                "U - Unknown",
                "W - Not Applicable",
                "Y - Yes"});
            cmbPriDiagIndicator.Location = new Point(621, 15);
            cmbPriDiagIndicator.Margin = new Padding(4, 4, 4, 4);
            cmbPriDiagIndicator.Name = "cmbPriDiagIndicator";
            cmbPriDiagIndicator.Size = new Size(272, 28);
            cmbPriDiagIndicator.TabIndex = 1;
            cmbPriDiagIndicator.Tag = "Present on Admission Indicator";
            //
            // lblPriDiagIndicator
            //
            lblPriDiagIndicator.AutoSize = true;
            lblPriDiagIndicator.BackColor = SystemColors.Control;
            lblPriDiagIndicator.Cursor = Cursors.Default;
            lblPriDiagIndicator.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblPriDiagIndicator.ForeColor = SystemColors.ControlText;
            lblPriDiagIndicator.Location = new Point(353, 21);
            lblPriDiagIndicator.Margin = new Padding(4, 0, 4, 0);
            lblPriDiagIndicator.Name = "lblPriDiagIndicator";
            lblPriDiagIndicator.RightToLeft = RightToLeft.No;
            lblPriDiagIndicator.Size = new Size(247, 20);
            lblPriDiagIndicator.TabIndex = 3;
            lblPriDiagIndicator.Text = "Present on Admission Indicator:";
            //
            // lblPriDiagDesc
            //
            lblPriDiagDesc.AutoSize = true;
            lblPriDiagDesc.BackColor = SystemColors.Control;
            lblPriDiagDesc.Cursor = Cursors.Default;
            lblPriDiagDesc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblPriDiagDesc.ForeColor = SystemColors.ControlText;
            lblPriDiagDesc.Location = new Point(120, 54);
            lblPriDiagDesc.Margin = new Padding(4, 0, 4, 0);
            lblPriDiagDesc.Name = "lblPriDiagDesc";
        }
    }
}
