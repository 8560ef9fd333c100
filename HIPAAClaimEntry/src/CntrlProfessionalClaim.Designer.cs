namespace HIPAAClaimEntry
{
    partial class CntrlProfessionalClaim : System.Windows.Forms.UserControl, Classes.IClaimControl, Classes.IMovableControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // grpCLM
            //
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.txtCLM02);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM08);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM06);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM06);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM08);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM10);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM09);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM07);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM05_1);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM02);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM01);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM20);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM12);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM09);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM10);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM05_3);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM07);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM05_1);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM01);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.lblCLM02);
            this.grpCLM.Controls.Add((System.Windows.Forms.Control)this.starCLM05_3);
            this.grpCLM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCLM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpCLM.Location = new System.Drawing.Point(6, 3);
            this.grpCLM.Name = "grpCLM";
            this.grpCLM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpCLM.Size = new System.Drawing.Size(769, 433);
            this.grpCLM.TabIndex = 0;
            this.grpCLM.TabStop = false;
            // 
            // btnHelpCLM
            // 
            this.btnHelpCLM.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpCLM.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelpCLM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpCLM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelpCLM.Location = new System.Drawing.Point(688, 320);
            this.btnHelpCLM.Name = "btnHelpCLM";
            this.btnHelpCLM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelpCLM.Size = new System.Drawing.Size(65, 41);
            this.btnHelpCLM.TabIndex = 34;
            this.btnHelpCLM.Text = "Help";
            this.btnHelpCLM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelpCLM.UseVisualStyleBackColor = false;
            // 
            // cmbCLM06
            // 
            this.cmbCLM06.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM06.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM06.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM06.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM06.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM06.Items.AddRange(new object[] { "Yes", "No" });
            this.cmbCLM06.Location = new System.Drawing.Point(200, 48);
            this.cmbCLM06.Name = "cmbCLM06";
            this.cmbCLM06.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM06.Size = new System.Drawing.Size(81, 24);
            this.cmbCLM06.TabIndex = 7;
            this.cmbCLM06.Tag = "Provider\'s Signature is on File";
            // 
            // cmbCLM08
            // 
            this.cmbCLM08.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM08.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM08.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM08.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM08.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM08.Location = new System.Drawing.Point(632, 48);
            this.cmbCLM08.Name = "cmbCLM08";
            this.cmbCLM08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM08.Size = new System.Drawing.Size(121, 24);
            this.cmbCLM08.TabIndex = 10;
            this.cmbCLM08.Tag = "Subscriber assigns Benefits to Provider";
            // 
            // btnClaimClear
            // 
            this.btnClaimClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClaimClear.CausesValidation = false;
            this.btnClaimClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClaimClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClaimClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClaimClear.Location = new System.Drawing.Point(688, 384);
            this.btnClaimClear.Name = "btnClaimClear";
            this.btnClaimClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClaimClear.Size = new System.Drawing.Size(65, 41);
            this.btnClaimClear.TabIndex = 33;
            this.btnClaimClear.Text = "Clear";
            this.btnClaimClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClaimClear.UseVisualStyleBackColor = false;
            this.btnClaimClear.Click += new System.EventHandler(this.BtnClaimClear_Click);
            // 
            // btnClaimSave
            // 
            this.btnClaimSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnClaimSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClaimSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClaimSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClaimSave.Location = new System.Drawing.Point(617, 384);
            this.btnClaimSave.Name = "btnClaimSave";
            this.btnClaimSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClaimSave.Size = new System.Drawing.Size(65, 41);
            this.btnClaimSave.TabIndex = 32;
            this.btnClaimSave.Text = "Save";
            this.btnClaimSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClaimSave.UseVisualStyleBackColor = false;
            this.btnClaimSave.Click += new System.EventHandler(this.BtnClaimSave_Click);
            // 
            // grpTreatmentCause
            // 
            this.grpTreatmentCause.BackColor = System.Drawing.SystemColors.Control;
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.txtCountry);
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.chkAnotherResponsible);
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.chkOther);
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.chkEmployment);
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.cmbState);
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.chkAuto);
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.lblCountry);
            this.grpTreatmentCause.Controls.Add((System.Windows.Forms.Control)this.lblState);
            this.grpTreatmentCause.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpTreatmentCause.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpTreatmentCause.Location = new System.Drawing.Point(13, 320);
            this.grpTreatmentCause.Name = "grpTreatmentCause";
            this.grpTreatmentCause.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpTreatmentCause.Size = new System.Drawing.Size(481, 105);
            this.grpTreatmentCause.TabIndex = 31;
            this.grpTreatmentCause.TabStop = false;
            this.grpTreatmentCause.Text = "Is Treatment caused by:";
            // 
            // txtCountry
            // 
            this.txtCountry.AcceptsReturn = true;
            this.txtCountry.BackColor = System.Drawing.SystemColors.Window;
            this.txtCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountry.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCountry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCountry.Location = new System.Drawing.Point(366, 49);
            this.txtCountry.MaxLength = 3;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCountry.Size = new System.Drawing.Size(81, 22);
            this.txtCountry.TabIndex = 4;
            this.txtCountry.Visible = false;
            // 
            // chkAnotherResponsible
            // 
            this.chkAnotherResponsible.AutoSize = true;
            this.chkAnotherResponsible.BackColor = System.Drawing.SystemColors.Control;
            this.chkAnotherResponsible.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAnotherResponsible.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAnotherResponsible.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkAnotherResponsible.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAnotherResponsible.Location = new System.Drawing.Point(248, 80);
            this.chkAnotherResponsible.Name = "chkAnotherResponsible";
            this.chkAnotherResponsible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAnotherResponsible.Size = new System.Drawing.Size(200, 20);
            this.chkAnotherResponsible.TabIndex = 7;
            this.chkAnotherResponsible.Text = "Another Party is Responsible";
            this.ToolTipMain.SetToolTip(this.chkAnotherResponsible, "not in HCFA");
            this.chkAnotherResponsible.UseVisualStyleBackColor = false;
            // 
            // chkOther
            // 
            this.chkOther.AutoSize = true;
            this.chkOther.BackColor = System.Drawing.SystemColors.Control;
            this.chkOther.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOther.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkOther.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOther.Location = new System.Drawing.Point(76, 72);
            this.chkOther.Name = "chkOther";
            this.chkOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkOther.Size = new System.Drawing.Size(114, 20);
            this.chkOther.TabIndex = 6;
            this.chkOther.Text = "Other Accident";
            this.ToolTipMain.SetToolTip(this.chkOther, "HCFA Field 10c");
            this.chkOther.UseVisualStyleBackColor = false;
            // 
            // chkEmployment
            // 
            this.chkEmployment.AutoSize = true;
            this.chkEmployment.BackColor = System.Drawing.SystemColors.Control;
            this.chkEmployment.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEmployment.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkEmployment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkEmployment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkEmployment.Location = new System.Drawing.Point(80, 48);
            this.chkEmployment.Name = "chkEmployment";
            this.chkEmployment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkEmployment.Size = new System.Drawing.Size(110, 20);
            this.chkEmployment.TabIndex = 5;
            this.chkEmployment.Text = "Employement";
            this.ToolTipMain.SetToolTip(this.chkEmployment, "HCFA Field 10a");
            this.chkEmployment.UseVisualStyleBackColor = false;
            // 
            // cmbState
            // 
            this.cmbState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbState.BackColor = System.Drawing.SystemColors.Window;
            this.cmbState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbState.Items.AddRange(new object[] { "AL", "AK", "AR", "AZ", "CA", "CO", "CT", "DC", "DE", "FL", "GA", "IA", "ID", "IL", "IN", "KS", "LA", "MA", "MD", "ME", "MI", "MO", "MS", "MT", "ND", "NC", "NE", "NH", "NJ", "NM", "NV", "NY", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VA", "VT", "WA", "WI", "WV", "WY" });
            this.cmbState.Location = new System.Drawing.Point(366, 23);
            this.cmbState.Name = "cmbState";
            this.cmbState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbState.Size = new System.Drawing.Size(81, 24);
            this.cmbState.TabIndex = 2;
            this.cmbState.Tag = "Treatment State";
            this.cmbState.Visible = false;
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.BackColor = System.Drawing.SystemColors.Control;
            this.chkAuto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAuto.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkAuto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAuto.Location = new System.Drawing.Point(81, 24);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAuto.Size = new System.Drawing.Size(109, 20);
            this.chkAuto.TabIndex = 0;
            this.chkAuto.Text = "Auto Accident";
            this.ToolTipMain.SetToolTip(this.chkAuto, "HCFA Field 10b");
            this.chkAuto.UseVisualStyleBackColor = false;
            this.chkAuto.CheckedChanged += new System.EventHandler(this.ChkAuto_CheckedChanged);
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.BackColor = System.Drawing.SystemColors.Control;
            this.lblCountry.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCountry.Location = new System.Drawing.Point(259, 52);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCountry.Size = new System.Drawing.Size(105, 16);
            this.lblCountry.TabIndex = 3;
            this.lblCountry.Text = "in which Country:";
            this.lblCountry.Visible = false;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.SystemColors.Control;
            this.lblState.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblState.Location = new System.Drawing.Point(243, 26);
            this.lblState.Name = "lblState";
            this.lblState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblState.Size = new System.Drawing.Size(121, 16);
            this.lblState.TabIndex = 1;
            this.lblState.Text = "if so, in which State:";
            this.lblState.Visible = false;
            // 
            // cmbCLM20
            // 
            this.cmbCLM20.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM20.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM20.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCLM20.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM20.Items.AddRange(new object[] { "1 - Proof of Eligibility Unknown or Unavailable", "2 - Litigation", "3 - Authorization Delays", "4 - Delay in Certifying Provider", "5 - Delay in Supplying Billng Forms", "6 - Delay in Delivery of Custom", "7 - Third Party ProcessingDelay", "8 - Delay in Eligibility Determination", "9 - Original Claim Rejected ", "10 - Administration Delay in the Prior Approval Process", "11 - Other" });
            this.cmbCLM20.Location = new System.Drawing.Point(424, 280);
            this.cmbCLM20.Name = "cmbCLM20";
            this.cmbCLM20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM20.Size = new System.Drawing.Size(329, 24);
            this.cmbCLM20.TabIndex = 30;
            this.cmbCLM20.Tag = "Delay Reason";
            this.ToolTipMain.SetToolTip(this.cmbCLM20, "Not in HCFA");
            // 
            // cmbCLM12
            // 
            this.cmbCLM12.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM12.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM12.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCLM12.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM12.Location = new System.Drawing.Point(13, 280);
            this.cmbCLM12.Name = "cmbCLM12";
            this.cmbCLM12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM12.Size = new System.Drawing.Size(380, 24);
            this.cmbCLM12.TabIndex = 28;
            this.cmbCLM12.Tag = "Special Program Indicator";
            this.ToolTipMain.SetToolTip(this.cmbCLM12, "HCFA Field 1");
            // 
            // cmbCLM09
            // 
            this.cmbCLM09.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM09.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM09.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM09.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM09.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM09.Items.AddRange(new object[] { "A - Appropriate Release of Information on File at Provider", "M - The Provider has Limited or Restricted Ability to Release Claim Data", "N - No, Provider is not allowed to Release Data", "O - On file at Payor or at Plan Sponser", "Y - Yes, Provider has a Signed Statement Permitting Release of Medical Billing Data", "I - Informed Consent to Release Medical Information" });
            this.cmbCLM09.Location = new System.Drawing.Point(13, 184);
            this.cmbCLM09.Name = "cmbCLM09";
            this.cmbCLM09.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM09.Size = new System.Drawing.Size(740, 24);
            this.cmbCLM09.TabIndex = 22;
            this.cmbCLM09.Tag = "Patient agrees to Release of Information";
            this.ToolTipMain.SetToolTip(this.cmbCLM09, "HCFA Field 12 ");
            // 
            // cmbCLM10
            // 
            this.cmbCLM10.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM10.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM10.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM10.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM10.Items.AddRange(new object[] { "B - Signature On File", "C - Signed HCFA-15000 Form on File", "M - Signed Authorization Form on File", "P - Signature Generated by Provider", "S - Signature Authorization Form on File" });
            this.cmbCLM10.Location = new System.Drawing.Point(13, 232);
            this.cmbCLM10.Name = "cmbCLM10";
            this.cmbCLM10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM10.Size = new System.Drawing.Size(740, 24);
            this.cmbCLM10.TabIndex = 25;
            this.cmbCLM10.Tag = "Patient Signature is on File";
            // 
            // cmbCLM05_3
            // 
            this.cmbCLM05_3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM05_3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM05_3.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM05_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM05_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM05_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM05_3.Items.AddRange(new object[] { "1 - Original", "7 - Replacement", "8 - Void", "6 - Corrected"});
            this.cmbCLM05_3.Location = new System.Drawing.Point(200, 88);
            this.cmbCLM05_3.Name = "cmbCLM05_3";
            this.cmbCLM05_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM05_3.Size = new System.Drawing.Size(121, 24);
            this.cmbCLM05_3.TabIndex = 13;
            this.cmbCLM05_3.Tag = "Claim Submission Reason";
            this.ToolTipMain.SetToolTip(this.cmbCLM05_3, "Not on HCFA");
            // 
            // cmbCLM07
            // 
            this.cmbCLM07.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM07.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM07.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM07.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM07.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM07.Items.AddRange(new object[] { "A - Assigned", "B - Assignment Accepted on Clinical Lab Services Only", "C - Not Assigned", "P - Patient Refuses to Assign Benefits" });
            this.cmbCLM07.Location = new System.Drawing.Point(13, 136);
            this.cmbCLM07.Name = "cmbCLM07";
            this.cmbCLM07.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM07.Size = new System.Drawing.Size(740, 24);
            this.cmbCLM07.TabIndex = 19;
            this.cmbCLM07.Tag = "Provider accepts Medicare Assignment";
            this.ToolTipMain.SetToolTip(this.cmbCLM07, "HCFA Field 27");
            // 
            // cmbCLM05_1
            // 
            this.cmbCLM05_1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCLM05_1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCLM05_1.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCLM05_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCLM05_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCLM05_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCLM05_1.Location = new System.Drawing.Point(421, 88);
            this.cmbCLM05_1.Name = "cmbCLM05_1";
            this.cmbCLM05_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCLM05_1.Size = new System.Drawing.Size(332, 24);
            this.cmbCLM05_1.TabIndex = 16;
            this.cmbCLM05_1.Tag = "Facility Type";
            this.ToolTipMain.SetToolTip(this.cmbCLM05_1, "Not in HCFA");
            // 
            // txtCLM01
            // 
            this.txtCLM01.AcceptsReturn = true;
            this.txtCLM01.BackColor = System.Drawing.Color.LightCyan;
            this.txtCLM01.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCLM01.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCLM01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCLM01.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCLM01.Location = new System.Drawing.Point(200, 16);
            this.txtCLM01.MaxLength = 38;
            this.txtCLM01.Name = "txtCLM01";
            this.txtCLM01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCLM01.Size = new System.Drawing.Size(185, 22);
            this.txtCLM01.TabIndex = 1;
            this.ToolTipMain.SetToolTip(this.txtCLM01, "HCFA Field 26");
            // 
            // txtCLM02
            // 
            this.txtCLM02.AcceptsReturn = true;
            this.txtCLM02.BackColor = System.Drawing.Color.LightCyan;
            this.txtCLM02.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCLM02.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCLM02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCLM02.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCLM02.Location = new System.Drawing.Point(632, 16);
            this.txtCLM02.MaxLength = 18;
            this.txtCLM02.Name = "txtCLM02";
            this.txtCLM02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCLM02.Size = new System.Drawing.Size(121, 22);
            this.txtCLM02.TabIndex = 4;
            this.txtCLM02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtCLM02, "HCFA Field 28");
            this.txtCLM02.TextChanged += new System.EventHandler(this.TxtCLM02_TextChanged);
            this.txtCLM02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCLM02_KeyPress);
            // 
            // starCLM08
            // 
            this.starCLM08.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM08.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM08.ForeColor = System.Drawing.Color.Red;
            this.starCLM08.Location = new System.Drawing.Point(752, 46);
            this.starCLM08.Name = "starCLM08";
            this.starCLM08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM08.Size = new System.Drawing.Size(13, 9);
            this.starCLM08.TabIndex = 11;
            this.starCLM08.Text = "*";
            this.starCLM08.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCLM06
            // 
            this.starCLM06.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM06.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM06.ForeColor = System.Drawing.Color.Red;
            this.starCLM06.Location = new System.Drawing.Point(280, 46);
            this.starCLM06.Name = "starCLM06";
            this.starCLM06.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM06.Size = new System.Drawing.Size(13, 9);
            this.starCLM06.TabIndex = 8;
            this.starCLM06.Text = "*";
            this.starCLM06.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCLM06
            // 
            this.lblCLM06.AutoSize = true;
            this.lblCLM06.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM06.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM06.Location = new System.Drawing.Point(10, 51);
            this.lblCLM06.Name = "lblCLM06";
            this.lblCLM06.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM06.Size = new System.Drawing.Size(188, 16);
            this.lblCLM06.TabIndex = 6;
            this.lblCLM06.Text = "Provider\'s Signature is on File:";
            // 
            // lblCLM08
            // 
            this.lblCLM08.AutoSize = true;
            this.lblCLM08.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM08.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM08.Location = new System.Drawing.Point(384, 51);
            this.lblCLM08.Name = "lblCLM08";
            this.lblCLM08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM08.Size = new System.Drawing.Size(245, 16);
            this.lblCLM08.TabIndex = 9;
            this.lblCLM08.Text = "Subscriber assigns Benefits to Provider:";
            // 
            // starCLM10
            // 
            this.starCLM10.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM10.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM10.ForeColor = System.Drawing.Color.Red;
            this.starCLM10.Location = new System.Drawing.Point(752, 232);
            this.starCLM10.Name = "starCLM10";
            this.starCLM10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM10.Size = new System.Drawing.Size(13, 9);
            this.starCLM10.TabIndex = 26;
            this.starCLM10.Text = "*";
            this.starCLM10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCLM09
            // 
            this.starCLM09.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM09.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM09.ForeColor = System.Drawing.Color.Red;
            this.starCLM09.Location = new System.Drawing.Point(752, 184);
            this.starCLM09.Name = "starCLM09";
            this.starCLM09.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM09.Size = new System.Drawing.Size(13, 9);
            this.starCLM09.TabIndex = 23;
            this.starCLM09.Text = "*";
            this.starCLM09.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCLM07
            // 
            this.starCLM07.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM07.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM07.ForeColor = System.Drawing.Color.Red;
            this.starCLM07.Location = new System.Drawing.Point(752, 136);
            this.starCLM07.Name = "starCLM07";
            this.starCLM07.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM07.Size = new System.Drawing.Size(13, 9);
            this.starCLM07.TabIndex = 20;
            this.starCLM07.Text = "*";
            this.starCLM07.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCLM05_1
            // 
            this.starCLM05_1.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM05_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM05_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM05_1.ForeColor = System.Drawing.Color.Red;
            this.starCLM05_1.Location = new System.Drawing.Point(752, 86);
            this.starCLM05_1.Name = "starCLM05_1";
            this.starCLM05_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM05_1.Size = new System.Drawing.Size(13, 9);
            this.starCLM05_1.TabIndex = 17;
            this.starCLM05_1.Text = "*";
            this.starCLM05_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCLM02
            // 
            this.starCLM02.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM02.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM02.ForeColor = System.Drawing.Color.Red;
            this.starCLM02.Location = new System.Drawing.Point(752, 14);
            this.starCLM02.Name = "starCLM02";
            this.starCLM02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM02.Size = new System.Drawing.Size(13, 9);
            this.starCLM02.TabIndex = 5;
            this.starCLM02.Text = "*";
            this.starCLM02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starCLM01
            // 
            this.starCLM01.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM01.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM01.ForeColor = System.Drawing.Color.Red;
            this.starCLM01.Location = new System.Drawing.Point(384, 14);
            this.starCLM01.Name = "starCLM01";
            this.starCLM01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM01.Size = new System.Drawing.Size(13, 9);
            this.starCLM01.TabIndex = 2;
            this.starCLM01.Text = "*";
            this.starCLM01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCLM20
            // 
            this.lblCLM20.AutoSize = true;
            this.lblCLM20.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM20.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM20.Location = new System.Drawing.Point(424, 264);
            this.lblCLM20.Name = "lblCLM20";
            this.lblCLM20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM20.Size = new System.Drawing.Size(98, 16);
            this.lblCLM20.TabIndex = 29;
            this.lblCLM20.Text = "Delay Reason:";
            // 
            // lblCLM12
            // 
            this.lblCLM12.AutoSize = true;
            this.lblCLM12.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM12.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM12.Location = new System.Drawing.Point(10, 264);
            this.lblCLM12.Name = "lblCLM12";
            this.lblCLM12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM12.Size = new System.Drawing.Size(166, 16);
            this.lblCLM12.TabIndex = 27;
            this.lblCLM12.Text = "Special Program Indicator:";
            // 
            // lblCLM09
            // 
            this.lblCLM09.AutoSize = true;
            this.lblCLM09.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM09.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM09.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM09.Location = new System.Drawing.Point(10, 165);
            this.lblCLM09.Name = "lblCLM09";
            this.lblCLM09.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM09.Size = new System.Drawing.Size(246, 16);
            this.lblCLM09.TabIndex = 21;
            this.lblCLM09.Text = "Patient agrees to Release of Information";
            this.lblCLM09.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCLM10
            // 
            this.lblCLM10.AutoSize = true;
            this.lblCLM10.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM10.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM10.Location = new System.Drawing.Point(10, 213);
            this.lblCLM10.Name = "lblCLM10";
            this.lblCLM10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM10.Size = new System.Drawing.Size(168, 16);
            this.lblCLM10.TabIndex = 24;
            this.lblCLM10.Text = "Patient Signature is on File:";
            // 
            // lblCLM05_3
            // 
            this.lblCLM05_3.AutoSize = true;
            this.lblCLM05_3.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM05_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM05_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM05_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM05_3.Location = new System.Drawing.Point(29, 91);
            this.lblCLM05_3.Name = "lblCLM05_3";
            this.lblCLM05_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM05_3.Size = new System.Drawing.Size(169, 16);
            this.lblCLM05_3.TabIndex = 12;
            this.lblCLM05_3.Text = "Claim Submission Reason:";
            this.lblCLM05_3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCLM07
            // 
            this.lblCLM07.AutoSize = true;
            this.lblCLM07.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM07.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM07.Location = new System.Drawing.Point(10, 117);
            this.lblCLM07.Name = "lblCLM07";
            this.lblCLM07.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM07.Size = new System.Drawing.Size(246, 16);
            this.lblCLM07.TabIndex = 18;
            this.lblCLM07.Text = "Provider accepts Medicare Assignment:";
            this.lblCLM07.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCLM05_1
            // 
            this.lblCLM05_1.AutoSize = true;
            this.lblCLM05_1.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM05_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM05_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM05_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM05_1.Location = new System.Drawing.Point(336, 92);
            this.lblCLM05_1.Name = "lblCLM05_1";
            this.lblCLM05_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM05_1.Size = new System.Drawing.Size(88, 16);
            this.lblCLM05_1.TabIndex = 15;
            this.lblCLM05_1.Text = "Facility Type:";
            // 
            // lblCLM01
            // 
            this.lblCLM01.AutoSize = true;
            this.lblCLM01.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM01.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM01.Location = new System.Drawing.Point(74, 19);
            this.lblCLM01.Name = "lblCLM01";
            this.lblCLM01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM01.Size = new System.Drawing.Size(124, 16);
            this.lblCLM01.TabIndex = 0;
            this.lblCLM01.Text = "Patient Account No:";
            this.lblCLM01.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCLM02
            // 
            this.lblCLM02.AutoSize = true;
            this.lblCLM02.BackColor = System.Drawing.SystemColors.Control;
            this.lblCLM02.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCLM02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCLM02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCLM02.Location = new System.Drawing.Point(503, 19);
            this.lblCLM02.Name = "lblCLM02";
            this.lblCLM02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLM02.Size = new System.Drawing.Size(126, 16);
            this.lblCLM02.TabIndex = 3;
            this.lblCLM02.Text = "Total Claim Charge:";
            this.lblCLM02.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starCLM05_3
            // 
            this.starCLM05_3.BackColor = System.Drawing.SystemColors.Control;
            this.starCLM05_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCLM05_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCLM05_3.ForeColor = System.Drawing.Color.Red;
            this.starCLM05_3.Location = new System.Drawing.Point(320, 86);
            this.starCLM05_3.Name = "starCLM05_3";
            this.starCLM05_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCLM05_3.Size = new System.Drawing.Size(13, 9);
            this.starCLM05_3.TabIndex = 14;
            this.starCLM05_3.Text = "*";
            this.starCLM05_3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnOtherDiagDelete
            // 
            this.btnOtherDiagDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnOtherDiagDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOtherDiagDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOtherDiagDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOtherDiagDelete.Location = new System.Drawing.Point(71, 122);
            this.btnOtherDiagDelete.Name = "btnOtherDiagDelete";
            this.btnOtherDiagDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOtherDiagDelete.Size = new System.Drawing.Size(62, 41);
            this.btnOtherDiagDelete.TabIndex = 3;
            this.btnOtherDiagDelete.Text = "Delete";
            this.btnOtherDiagDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOtherDiagDelete.UseVisualStyleBackColor = false;
            this.btnOtherDiagDelete.Click += new System.EventHandler(this.BtnOtherDiagDelete_Click);
            // 
            // grpOtherDiagnosis
            // 
            this.grpOtherDiagnosis.BackColor = System.Drawing.SystemColors.Control;
            this.grpOtherDiagnosis.Controls.Add((System.Windows.Forms.Control)this.btnOtherDiagDelete);
            this.grpOtherDiagnosis.Controls.Add((System.Windows.Forms.Control)this.btnOtherDiagSave);
            this.grpOtherDiagnosis.Controls.Add((System.Windows.Forms.Control)this.txtOtherDiagCode);
            this.grpOtherDiagnosis.Controls.Add((System.Windows.Forms.Control)this.lstDiag);
            this.grpOtherDiagnosis.Controls.Add((System.Windows.Forms.Control)this.lblOtherDiagCode);
            this.grpOtherDiagnosis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpOtherDiagnosis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpOtherDiagnosis.Location = new System.Drawing.Point(3, 88);
            this.grpOtherDiagnosis.Name = "grpOtherDiagnosis";
            this.grpOtherDiagnosis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpOtherDiagnosis.Size = new System.Drawing.Size(801, 198);
            this.grpOtherDiagnosis.TabIndex = 1;
            this.grpOtherDiagnosis.TabStop = false;
            this.grpOtherDiagnosis.Text = "Other Diagnosis Code";
            // 
            // txtOtherDiagCode
            // 
            this.txtOtherDiagCode.AcceptsReturn = true;
            this.txtOtherDiagCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtOtherDiagCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOtherDiagCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOtherDiagCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtherDiagCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOtherDiagCode.Location = new System.Drawing.Point(10, 77);
            this.txtOtherDiagCode.MaxLength = 0;
            this.txtOtherDiagCode.Name = "txtOtherDiagCode";
            this.txtOtherDiagCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOtherDiagCode.Size = new System.Drawing.Size(105, 22);
            this.txtOtherDiagCode.TabIndex = 1;
            this.ToolTipMain.SetToolTip(this.txtOtherDiagCode, "HCFA Field 21  2 through 4");
            // 
            // lstDiag
            // 
            this.lstDiag.BackColor = System.Drawing.SystemColors.Window;
            this.lstDiag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.lstDiag_colCode, this.lstDiag_colDesc });
            this.lstDiag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstDiag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDiag.FullRowSelect = true;
            this.lstDiag.GridLines = true;
            this.lstDiag.Location = new System.Drawing.Point(139, 16);
            this.lstDiag.Name = "lstDiag";
            this.lstDiag.Size = new System.Drawing.Size(656, 169);
            this.lstDiag.TabIndex = 4;
            this.lstDiag.UseCompatibleStateImageBehavior = false;
            this.lstDiag.View = System.Windows.Forms.View.Details;
            this.lstDiag.DoubleClick += new System.EventHandler(this.LstDiag_DoubleClick);
            // 
            // lblOtherDiagCode
            // 
            this.lblOtherDiagCode.AutoSize = true;
            this.lblOtherDiagCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblOtherDiagCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOtherDiagCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOtherDiagCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOtherDiagCode.Location = new System.Drawing.Point(10, 58);
            this.lblOtherDiagCode.Name = "lblOtherDiagCode";
            this.lblOtherDiagCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOtherDiagCode.Size = new System.Drawing.Size(105, 16);
            this.lblOtherDiagCode.TabIndex = 0;
            this.lblOtherDiagCode.Text = "Diagnosis Code";
            // 
            // tabPageMainClaim
            // 
            this.tabPageMainClaim.Controls.Add((System.Windows.Forms.Control)this.grpCLM);
            this.tabPageMainClaim.Location = new System.Drawing.Point(4, 34);
            this.tabPageMainClaim.Name = "tabPageMainClaim";
            this.tabPageMainClaim.Size = new System.Drawing.Size(824, 485);
            this.tabPageMainClaim.TabIndex = 0;
            this.tabPageMainClaim.Text = "Claim Details";
            // 
            // tabPageMainDiag
            // 
            this.tabPageMainDiag.Controls.Add((System.Windows.Forms.Control)this.tabCntlHI);
            this.tabPageMainDiag.Location = new System.Drawing.Point(4, 34);
            this.tabPageMainDiag.Name = "tabPageMainDiag";
            this.tabPageMainDiag.Size = new System.Drawing.Size(824, 485);
            this.tabPageMainDiag.TabIndex = 2;
            this.tabPageMainDiag.Text = "Diagnosis, Procedures etc.";
            // 
            // tabCntlHI
            // 
            this.tabCntlHI.Controls.Add((System.Windows.Forms.Control)this.tabPageDiagnosis);
            this.tabCntlHI.Controls.Add((System.Windows.Forms.Control)this.tabPageProcedure);
            this.tabCntlHI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCntlHI.ItemSize = new System.Drawing.Size(200, 21);
            this.tabCntlHI.Location = new System.Drawing.Point(0, 0);
            this.tabCntlHI.Name = "tabCntlHI";
            this.tabCntlHI.SelectedIndex = 0;
            this.tabCntlHI.Size = new System.Drawing.Size(824, 485);
            this.tabCntlHI.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCntlHI.TabIndex = 0;
            // 
            // tabPageDiagnosis
            // 
            this.tabPageDiagnosis.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDiagnosis.Controls.Add((System.Windows.Forms.Control)this.btnDiagHelp);
            this.tabPageDiagnosis.Controls.Add((System.Windows.Forms.Control)this.grpPrincipalDiagnosis);
            this.tabPageDiagnosis.Controls.Add((System.Windows.Forms.Control)this.grpOtherDiagnosis);
            this.tabPageDiagnosis.Location = new System.Drawing.Point(4, 25);
            this.tabPageDiagnosis.Name = "tabPageDiagnosis";
            this.tabPageDiagnosis.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiagnosis.Size = new System.Drawing.Size(816, 456);
            this.tabPageDiagnosis.TabIndex = 0;
            this.tabPageDiagnosis.Text = "Diagnosis";
            // 
            // btnDiagHelp
            // 
            this.btnDiagHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiagHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDiagHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDiagHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDiagHelp.Location = new System.Drawing.Point(6, 292);
            this.btnDiagHelp.Name = "btnDiagHelp";
            this.btnDiagHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDiagHelp.Size = new System.Drawing.Size(73, 41);
            this.btnDiagHelp.TabIndex = 2;
            this.btnDiagHelp.Text = "Help";
            this.btnDiagHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDiagHelp.UseVisualStyleBackColor = false;
            // 
            // tabPageProcedure
            // 
            this.tabPageProcedure.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageProcedure.Controls.Add((System.Windows.Forms.Control)this.button1);
            this.tabPageProcedure.Controls.Add((System.Windows.Forms.Control)this.grpProcedure);
            this.tabPageProcedure.Controls.Add((System.Windows.Forms.Control)this.grpCondition);
            this.tabPageProcedure.Location = new System.Drawing.Point(4, 25);
            this.tabPageProcedure.Name = "tabPageProcedure";
            this.tabPageProcedure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProcedure.Size = new System.Drawing.Size(816, 456);
            this.tabPageProcedure.TabIndex = 1;
            this.tabPageProcedure.Text = "Procedure, Condition";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Cursor = System.Windows.Forms.Cursors.Default;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(7, 353);
            this.button1.Name = "button1";
            this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button1.Size = new System.Drawing.Size(73, 41);
            this.button1.TabIndex = 2;
            this.button1.Text = "Help";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button1.UseVisualStyleBackColor = false;
            // 
            // grpProcedure
            // 
            this.grpProcedure.BackColor = System.Drawing.SystemColors.Control;
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.txtAddProcedureDesc);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.txtAddProcedureCode);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.lblAddProcedureDesc);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.lblAddProcedureCode);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.btnProcedureSave);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.txtProcedureDesc);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.txtProcedureCode);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.lblProcedureDesc);
            this.grpProcedure.Controls.Add((System.Windows.Forms.Control)this.lblProcedureCode);
            this.grpProcedure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpProcedure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpProcedure.Location = new System.Drawing.Point(6, 6);
            this.grpProcedure.Name = "grpProcedure";
            this.grpProcedure.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpProcedure.Size = new System.Drawing.Size(801, 137);
            this.grpProcedure.TabIndex = 0;
            this.grpProcedure.TabStop = false;
            this.grpProcedure.Text = "Anesthesia Related Procedure";
            // 
            // txtAddProcedureDesc
            // 
            this.txtAddProcedureDesc.AcceptsReturn = true;
            this.txtAddProcedureDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddProcedureDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddProcedureDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddProcedureDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddProcedureDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddProcedureDesc.Location = new System.Drawing.Point(155, 100);
            this.txtAddProcedureDesc.MaxLength = 0;
            this.txtAddProcedureDesc.Name = "txtAddProcedureDesc";
            this.txtAddProcedureDesc.ReadOnly = true;
            this.txtAddProcedureDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddProcedureDesc.Size = new System.Drawing.Size(579, 22);
            this.txtAddProcedureDesc.TabIndex = 8;
            // 
            // txtAddProcedureCode
            // 
            this.txtAddProcedureCode.AcceptsReturn = true;
            this.txtAddProcedureCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddProcedureCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddProcedureCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddProcedureCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAddProcedureCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddProcedureCode.Location = new System.Drawing.Point(359, 75);
            this.txtAddProcedureCode.MaxLength = 0;
            this.txtAddProcedureCode.Name = "txtAddProcedureCode";
            this.txtAddProcedureCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddProcedureCode.Size = new System.Drawing.Size(65, 22);
            this.txtAddProcedureCode.TabIndex = 6;
            this.ToolTipMain.SetToolTip(this.txtAddProcedureCode, "HCFA Field 21  1...");
            this.txtAddProcedureCode.Validated += new System.EventHandler(this.TxtAddProcedureCode_Validated);
            // 
            // lblAddProcedureDesc
            // 
            this.lblAddProcedureDesc.AutoSize = true;
            this.lblAddProcedureDesc.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddProcedureDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddProcedureDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddProcedureDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddProcedureDesc.Location = new System.Drawing.Point(9, 101);
            this.lblAddProcedureDesc.Name = "lblAddProcedureDesc";
            this.lblAddProcedureDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddProcedureDesc.Size = new System.Drawing.Size(142, 16);
            this.lblAddProcedureDesc.TabIndex = 7;
            this.lblAddProcedureDesc.Text = "Procedure Description";
            this.lblAddProcedureDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddProcedureCode
            // 
            this.lblAddProcedureCode.AutoSize = true;
            this.lblAddProcedureCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddProcedureCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddProcedureCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddProcedureCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddProcedureCode.Location = new System.Drawing.Point(10, 78);
            this.lblAddProcedureCode.Name = "lblAddProcedureCode";
            this.lblAddProcedureCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddProcedureCode.Size = new System.Drawing.Size(343, 16);
            this.lblAddProcedureCode.TabIndex = 5;
            this.lblAddProcedureCode.Text = "Additional Anesthesia Related Surgical Procedure Code";
            this.lblAddProcedureCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnProcedureSave
            // 
            this.btnProcedureSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnProcedureSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnProcedureSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnProcedureSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnProcedureSave.Location = new System.Drawing.Point(738, 90);
            this.btnProcedureSave.Name = "btnProcedureSave";
            this.btnProcedureSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnProcedureSave.Size = new System.Drawing.Size(57, 41);
            this.btnProcedureSave.TabIndex = 9;
            this.btnProcedureSave.Text = "Save";
            this.btnProcedureSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnProcedureSave.UseVisualStyleBackColor = false;
            this.btnProcedureSave.Click += new System.EventHandler(this.BtnProcedureSave_Click);
            // 
            // txtProcedureDesc
            // 
            this.txtProcedureDesc.AcceptsReturn = true;
            this.txtProcedureDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtProcedureDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProcedureDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtProcedureDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProcedureDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtProcedureDesc.Location = new System.Drawing.Point(153, 47);
            this.txtProcedureDesc.MaxLength = 0;
            this.txtProcedureDesc.Name = "txtProcedureDesc";
            this.txtProcedureDesc.ReadOnly = true;
            this.txtProcedureDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProcedureDesc.Size = new System.Drawing.Size(579, 22);
            this.txtProcedureDesc.TabIndex = 4;
            // 
            // txtProcedureCode
            // 
            this.txtProcedureCode.AcceptsReturn = true;
            this.txtProcedureCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtProcedureCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProcedureCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtProcedureCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProcedureCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtProcedureCode.Location = new System.Drawing.Point(296, 21);
            this.txtProcedureCode.MaxLength = 0;
            this.txtProcedureCode.Name = "txtProcedureCode";
            this.txtProcedureCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProcedureCode.Size = new System.Drawing.Size(65, 22);
            this.txtProcedureCode.TabIndex = 1;
            this.ToolTipMain.SetToolTip(this.txtProcedureCode, "HCFA Field 21  1...");
            this.txtProcedureCode.Validated += new System.EventHandler(this.TxtProcedureCode_Validated);
            // 
            // lblProcedureDesc
            // 
            this.lblProcedureDesc.AutoSize = true;
            this.lblProcedureDesc.BackColor = System.Drawing.SystemColors.Control;
            this.lblProcedureDesc.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
    }
}
