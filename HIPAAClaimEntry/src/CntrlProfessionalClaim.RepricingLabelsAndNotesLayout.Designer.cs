namespace HIPAAClaimEntry
{
    partial class CntrlProfessionalClaim
    {
        void InitializeComponentPart6()
        {

            lblHCP06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblHCP06.ForeColor = System.Drawing.SystemColors.ControlText;
            lblHCP06.Location = new System.Drawing.Point(100, 168);
            lblHCP06.Name = "lblHCP06";
            lblHCP06.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblHCP06.Size = new System.Drawing.Size(138, 16);
            lblHCP06.TabIndex = 14;
            lblHCP06.Text = "Approved APG Code:";
            lblHCP06.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHCP13
            // 
            this.lblHCP13.AutoSize = true;
            this.lblHCP13.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP13.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHCP13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHCP13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP13.Location = new System.Drawing.Point(137, 200);
            this.lblHCP13.Name = "lblHCP13";
            this.lblHCP13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHCP13.Size = new System.Drawing.Size(101, 16);
            this.lblHCP13.TabIndex = 16;
            this.lblHCP13.Text = "Reject Reason:";
            this.lblHCP13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHCP14
            // 
            this.lblHCP14.AutoSize = true;
            this.lblHCP14.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP14.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHCP14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHCP14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP14.Location = new System.Drawing.Point(115, 232);
            this.lblHCP14.Name = "lblHCP14";
            this.lblHCP14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHCP14.Size = new System.Drawing.Size(123, 16);
            this.lblHCP14.TabIndex = 18;
            this.lblHCP14.Text = "Policy Compliance:";
            this.lblHCP14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHCP15
            // 
            this.lblHCP15.AutoSize = true;
            this.lblHCP15.BackColor = System.Drawing.SystemColors.Control;
            this.lblHCP15.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHCP15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHCP15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHCP15.Location = new System.Drawing.Point(168, 264);
            this.lblHCP15.Name = "lblHCP15";
            this.lblHCP15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHCP15.Size = new System.Drawing.Size(70, 16);
            this.lblHCP15.TabIndex = 20;
            this.lblHCP15.Text = "Exception:";
            this.lblHCP15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starHCP01
            // 
            this.starHCP01.BackColor = System.Drawing.SystemColors.Control;
            this.starHCP01.Cursor = System.Windows.Forms.Cursors.Default;
            this.starHCP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starHCP01.ForeColor = System.Drawing.Color.Red;
            this.starHCP01.Location = new System.Drawing.Point(619, 28);
            this.starHCP01.Name = "starHCP01";
            this.starHCP01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starHCP01.Size = new System.Drawing.Size(9, 17);
            this.starHCP01.TabIndex = 2;
            this.starHCP01.Text = "*";
            this.starHCP01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starHCP02
            // 
            this.starHCP02.BackColor = System.Drawing.SystemColors.Control;
            this.starHCP02.Cursor = System.Windows.Forms.Cursors.Default;
            this.starHCP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starHCP02.ForeColor = System.Drawing.Color.Red;
            this.starHCP02.Location = new System.Drawing.Point(369, 68);
            this.starHCP02.Name = "starHCP02";
            this.starHCP02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starHCP02.Size = new System.Drawing.Size(9, 17);
            this.starHCP02.TabIndex = 5;
            this.starHCP02.Text = "*";
            this.starHCP02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.groupBox1);
            this.tabPageNotes.Location = new System.Drawing.Point(4, 28);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(816, 453);
            this.tabPageNotes.TabIndex = 6;
            this.tabPageNotes.Text = "Claim Notes";
            this.tabPageNotes.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClearNTE);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnSaveNTE);
            this.groupBox1.Controls.Add(this.txtNTE_Desc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbNTE);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(813, 158);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Claim Notes";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(659, 66);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(9, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "*";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(515, 27);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(9, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSaveNTE
            // 
            this.btnSaveNTE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveNTE.Location = new System.Drawing.Point(137, 104);
            this.btnSaveNTE.Name = "btnSaveNTE";
            this.btnSaveNTE.Size = new System.Drawing.Size(65, 41);
            this.btnSaveNTE.TabIndex = 4;
            this.btnSaveNTE.Text = "&Save";
            this.btnSaveNTE.UseVisualStyleBackColor = true;
            this.btnSaveNTE.Click += new System.EventHandler(this.BtnSaveNTE_Click);
            // 
            // txtNTE_Desc
            // 
            this.txtNTE_Desc.Location = new System.Drawing.Point(137, 66);
            this.txtNTE_Desc.MaxLength = 80;
            this.txtNTE_Desc.Name = "txtNTE_Desc";
            this.txtNTE_Desc.Size = new System.Drawing.Size(520, 22);
            this.txtNTE_Desc.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(18, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description :";
            // 
            // cmbNTE
            // 
            this.cmbNTE.FormattingEnabled = true;
            this.cmbNTE.Items.AddRange(new object[] {
            "ADD - Additional Information",
            "CER - Certification Narrative",
            "DCP - Goals, Rehabilitation Potential, or Discharge Plans",
            "DGN - Diagnosis Description",
            "TPO - Third Party Organization Notes"});
            this.cmbNTE.Location = new System.Drawing.Point(137, 27);
            this.cmbNTE.Name = "cmbNTE";
            this.cmbNTE.Size = new System.Drawing.Size(375, 24);
            this.cmbNTE.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(18, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reference Code :";
            // 
            // tabCntlMain
            // 
            this.tabCntlMain.CausesValidation = false;
            this.tabCntlMain.Controls.Add(this.tabPageMainClaim);
            this.tabCntlMain.Controls.Add(this.tabPageMainAddInfo);
            this.tabCntlMain.Controls.Add(this.tabPageMainDiag);
            this.tabCntlMain.Controls.Add(this.tabPageMainSpecialty);
            this.tabCntlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCntlMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabCntlMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabCntlMain.ForeColor = System.Drawing.Color.Blue;
            this.tabCntlMain.ItemSize = new System.Drawing.Size(199, 30);
            this.tabCntlMain.Location = new System.Drawing.Point(0, 0);
            this.tabCntlMain.Name = "tabCntlMain";
            this.tabCntlMain.SelectedIndex = 0;
            this.tabCntlMain.Size = new System.Drawing.Size(832, 523);
            this.tabCntlMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCntlMain.TabIndex = 0;
            this.tabCntlMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabCntltabCntlMain_DrawItem);
            this.tabCntlMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabCntlMain_Selected);
            this.tabCntlMain.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabCntltabCntlMain_Deselecting);
            // 
            // btnClearNTE
            // 
            this.btnClearNTE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearNTE.Location = new System.Drawing.Point(208, 104);
            this.btnClearNTE.Name = "btnClearNTE";
            this.btnClearNTE.Size = new System.Drawing.Size(65, 41);
            this.btnClearNTE.TabIndex = 7;
            this.btnClearNTE.Text = "Clear";
            this.btnClearNTE.UseVisualStyleBackColor = true;
            this.btnClearNTE.Click += new System.EventHandler(this.BtnClearNTE_Click);
            // 
            // CntrlProfessionalClaim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCntlMain);
            this.Name = "CntrlProfessionalClaim";
            this.Size = new System.Drawing.Size(832, 523);
            this.tabPageMainAddInfo.ResumeLayout(false);
            this.tabPageMainAddInfo.PerformLayout();
            this.grpREF.ResumeLayout(false);
            this.grpREF.PerformLayout();
            this.grpDTP.ResumeLayout(false);
            this.grpDTP.PerformLayout();
            this.grpAMT.ResumeLayout(false);
            this.grpAMT.PerformLayout();
            this.grpPrincipalDiagnosis.ResumeLayout(false);
            this.grpPrincipalDiagnosis.PerformLayout();
            this.grpCLM.ResumeLayout(false);
            this.grpCLM.PerformLayout();
            this.grpTreatmentCause.ResumeLayout(false);
            this.grpTreatmentCause.PerformLayout();
            this.grpOtherDiagnosis.ResumeLayout(false);
            this.grpOtherDiagnosis.PerformLayout();
            this.tabPageMainClaim.ResumeLayout(false);
            this.tabPageMainDiag.ResumeLayout(false);
            this.tabCntlHI.ResumeLayout(false);
            this.tabPageDiagnosis.ResumeLayout(false);
            this.tabPageProcedure.ResumeLayout(false);
            this.grpProcedure.ResumeLayout(false);
            this.grpProcedure.PerformLayout();
            this.grpCondition.ResumeLayout(false);
            this.grpCondition.PerformLayout();
            this.tabPageMainSpecialty.ResumeLayout(false);
            this.tabCntlSpecialty.ResumeLayout(false);
            this.tabPageAmbulance.ResumeLayout(false);
            this.grpAmbulance.ResumeLayout(false);
            this.grpAmbulance.PerformLayout();
            this.tabPageChiropractic.ResumeLayout(false);
            this.grpChiropractic.ResumeLayout(false);
            this.grpChiropractic.PerformLayout();
            this.tabPageHomeHealth.ResumeLayout(false);
            this.grpHCSDelivery.ResumeLayout(false);
            this.grpTimeOfService.ResumeLayout(false);
            this.grpTimeOfService.PerformLayout();
            this.grpVisits.ResumeLayout(false);
            this.grpVisits.PerformLayout();
            this.grpFrequency.ResumeLayout(false);
            this.grpFrequency.PerformLayout();
            this.grpDuration.ResumeLayout(false);
            this.grpDuration.PerformLayout();
            this.grpHomeHealthInfo.ResumeLayout(false);
            this.grpHomeHealthInfo.PerformLayout();
            this.tabPageCertifications.ResumeLayout(false);
            this.tabCntlCertifications.ResumeLayout(false);
            this.tabPageAmbulanceCert.ResumeLayout(false);
            this.grpAmbulanceCert.ResumeLayout(false);
            this.grpAmbulanceCert.PerformLayout();
            this.tabPagePatCondition.ResumeLayout(false);
            this.grpPatCondition.ResumeLayout(false);
            this.grpPatCondition.PerformLayout();
            this.tabPageHomebound.ResumeLayout(false);
            this.grpEPSDT.ResumeLayout(false);
            this.grpEPSDT.PerformLayout();
            this.grpHomeboundIndicator.ResumeLayout(false);
            this.grpHomeboundIndicator.PerformLayout();
            this.tabPagePWK.ResumeLayout(false);
            this.grpContactInformation.ResumeLayout(false);
            this.grpContactInformation.PerformLayout();
            this.grpPWK.ResumeLayout(false);
            this.grpPWK.PerformLayout();
            this.tabPageRepricing.ResumeLayout(false);
            this.grpRepricing.ResumeLayout(false);
            this.grpRepricing.PerformLayout();
            this.tabPageNotes.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabCntlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
