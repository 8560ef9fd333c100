/*
 * Assigns the screen's controls their fonts, positions, sizes and tab order, and hooks their save,
 * clear, key and selection handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;




using HIPAABase;
using HIPAAEntryUtils;
using CodeSets;
using HIPAAUtilities;
using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry
{
    internal partial class CntrlInstitutionalClaim : UserControl, IClaimControl, IMovableControl
    {
        /// <summary>
        /// Every control field must already be constructed before this runs.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.dpDiagDate4.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpDiagDate4.Name = "dpDiagDate4";
            this.dpDiagDate4.Size = new System.Drawing.Size(156, 27);
            this.dpDiagDate4.TabIndex = 11;
            this.dpDiagDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpDiagDate3.Location = new System.Drawing.Point(584, 66);
            this.dpDiagDate3.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpDiagDate3.Name = "dpDiagDate3";
            this.dpDiagDate3.Size = new System.Drawing.Size(156, 27);
            this.dpDiagDate3.TabIndex = 9;
            this.dpDiagDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpDiagDate2.Location = new System.Drawing.Point(384, 66);
            this.dpDiagDate2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpDiagDate2.Name = "dpDiagDate2";
            this.dpDiagDate2.Size = new System.Drawing.Size(156, 27);
            this.dpDiagDate2.TabIndex = 7;
            this.dpDiagDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpDiagDate1.Location = new System.Drawing.Point(184, 66);
            this.dpDiagDate1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpDiagDate1.Name = "dpDiagDate1";
            this.dpDiagDate1.Size = new System.Drawing.Size(156, 27);
            this.dpDiagDate1.TabIndex = 5;
            this.dpAdmissionBeginDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpAdmissionBeginDate.Location = new System.Drawing.Point(212, 161);
            this.dpAdmissionBeginDate.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpAdmissionBeginDate.Name = "dpAdmissionBeginDate";
            this.dpAdmissionBeginDate.Size = new System.Drawing.Size(156, 27);
            this.dpAdmissionBeginDate.TabIndex = 19;
            this.dpAdmissionEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpAdmissionEndDate.Location = new System.Drawing.Point(431, 161);
            this.dpAdmissionEndDate.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpAdmissionEndDate.Name = "dpAdmissionEndDate";
            this.dpAdmissionEndDate.Size = new System.Drawing.Size(156, 27);
            this.dpAdmissionEndDate.TabIndex = 21;
            this.dpLastVisitDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpLastVisitDate.Location = new System.Drawing.Point(184, 118);
            this.dpLastVisitDate.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpLastVisitDate.Name = "dpLastVisitDate";
            this.dpLastVisitDate.Size = new System.Drawing.Size(156, 27);
            this.dpLastVisitDate.TabIndex = 13;
            this.dpSurgeryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpSurgeryDate.Location = new System.Drawing.Point(500, 118);
            this.dpSurgeryDate.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dpSurgeryDate.Name = "dpSurgeryDate";
            this.dpSurgeryDate.Size = new System.Drawing.Size(156, 27);
            this.dpSurgeryDate.TabIndex = 15;
            dpServiceFromDate.BackColor = System.Drawing.Color.LightCyan;
            dpServiceFromDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            dpServiceFromDate.Location = new System.Drawing.Point(184, 21);
            dpServiceFromDate.Margin = new Padding(5, 5, 5, 5);
            dpServiceFromDate.Name = "dpServiceFromDate";
            dpServiceFromDate.Size = new Size(156, 27);
            dpServiceFromDate.TabIndex = 1;
            lblServiceFromDate.AutoSize = true;
            lblServiceFromDate.BackColor = System.Drawing.SystemColors.Control;
            lblServiceFromDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblServiceFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblServiceFromDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblServiceFromDate.Location = new System.Drawing.Point(11, 23);
            lblServiceFromDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblServiceFromDate.Name = "lblServiceFromDate";
            lblServiceFromDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblServiceFromDate.Size = new System.Drawing.Size(159, 20);
            lblServiceFromDate.TabIndex = 0;
            lblServiceFromDate.Text = "Service Begin Date:";
            lblServiceFromDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDiagnosisDate.AutoSize = true;
            lblDiagnosisDate.BackColor = System.Drawing.SystemColors.Control;
            lblDiagnosisDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblDiagnosisDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblDiagnosisDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDiagnosisDate.Location = new System.Drawing.Point(345, 23);
            lblDiagnosisDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDiagnosisDate.Name = "lblDiagnosisDate";
            lblDiagnosisDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDiagnosisDate.Size = new System.Drawing.Size(228, 20);
            lblDiagnosisDate.TabIndex = 2;
            lblDiagnosisDate.Text = "Onset of Principal Diagnosis:";
            lblDiagnosisDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblSurgeryDate.AutoSize = true;
            lblSurgeryDate.BackColor = System.Drawing.SystemColors.Control;
            lblSurgeryDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblSurgeryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblSurgeryDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSurgeryDate.Location = new System.Drawing.Point(375, 123);
            lblSurgeryDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSurgeryDate.Name = "lblSurgeryDate";
            lblSurgeryDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSurgeryDate.Size = new System.Drawing.Size(113, 20);
            lblSurgeryDate.TabIndex = 14;
            lblSurgeryDate.Text = "Surgery Date:";
            lblSurgeryDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblPhysicianOrderDate.AutoSize = true;
            lblPhysicianOrderDate.BackColor = System.Drawing.SystemColors.Control;
            lblPhysicianOrderDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblPhysicianOrderDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblPhysicianOrderDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPhysicianOrderDate.Location = new System.Drawing.Point(687, 123);
            lblPhysicianOrderDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPhysicianOrderDate.Name = "lblPhysicianOrderDate";
            lblPhysicianOrderDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblPhysicianOrderDate.Size = new System.Drawing.Size(170, 20);
            lblPhysicianOrderDate.TabIndex = 16;
            lblPhysicianOrderDate.Text = "Physician Order Date";
            lblPhysicianOrderDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblLastVisitDate.AutoSize = true;
            lblLastVisitDate.BackColor = System.Drawing.SystemColors.Control;
            lblLastVisitDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblLastVisitDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblLastVisitDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLastVisitDate.Location = new System.Drawing.Point(11, 122);
            lblLastVisitDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLastVisitDate.Name = "lblLastVisitDate";
            lblLastVisitDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLastVisitDate.Size = new System.Drawing.Size(145, 20);
            lblLastVisitDate.TabIndex = 12;
            lblLastVisitDate.Text = "Date of Last Visit:";
            lblLastVisitDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblPhysicianDate.AutoSize = true;
            lblPhysicianDate.BackColor = System.Drawing.SystemColors.Control;
            lblPhysicianDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblPhysicianDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblPhysicianDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPhysicianDate.Location = new System.Drawing.Point(640, 166);
            lblPhysicianDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPhysicianDate.Name = "lblPhysicianDate";
            lblPhysicianDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblPhysicianDate.Size = new System.Drawing.Size(222, 20);
            lblPhysicianDate.TabIndex = 22;
            lblPhysicianDate.Text = "Last Contact with Physician:";
            lblPhysicianDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblAdmissionBeginDate.AutoSize = true;
            lblAdmissionBeginDate.BackColor = System.Drawing.SystemColors.Control;
            lblAdmissionBeginDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblAdmissionBeginDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblAdmissionBeginDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAdmissionBeginDate.Location = new System.Drawing.Point(11, 166);
            lblAdmissionBeginDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblAdmissionBeginDate.Name = "lblAdmissionBeginDate";
            lblAdmissionBeginDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAdmissionBeginDate.Size = new System.Drawing.Size(193, 20);
            lblAdmissionBeginDate.TabIndex = 18;
            lblAdmissionBeginDate.Text = "Last Admission    Begin:";
            lblAdmissionBeginDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblAdmissionEndDate.AutoSize = true;
            lblAdmissionEndDate.BackColor = System.Drawing.SystemColors.Control;
            lblAdmissionEndDate.Cursor = System.Windows.Forms.Cursors.Default;
            lblAdmissionEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblAdmissionEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAdmissionEndDate.Location = new System.Drawing.Point(375, 166);
            lblAdmissionEndDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblAdmissionEndDate.Name = "lblAdmissionEndDate";
            lblAdmissionEndDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAdmissionEndDate.Size = new System.Drawing.Size(43, 20);
            lblAdmissionEndDate.TabIndex = 20;
            lblAdmissionEndDate.Text = "End:";
            lblAdmissionEndDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDiagDate1.AutoSize = true;
            lblDiagDate1.BackColor = System.Drawing.SystemColors.Control;
            lblDiagDate1.Cursor = System.Windows.Forms.Cursors.Default;
            lblDiagDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblDiagDate1.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDiagDate1.Location = new System.Drawing.Point(11, 73);
            lblDiagDate1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDiagDate1.Name = "lblDiagDate1";
            lblDiagDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDiagDate1.Size = new System.Drawing.Size(163, 20);
            lblDiagDate1.TabIndex = 4;
            lblDiagDate1.Text = "Diagnosis Dates:   1";
            lblDiagDate1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblDiagDate3.AutoSize = true;
            lblDiagDate3.BackColor = System.Drawing.SystemColors.Control;
            lblDiagDate3.Cursor = System.Windows.Forms.Cursors.Default;
            lblDiagDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblDiagDate3.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDiagDate3.Location = new System.Drawing.Point(560, 70);
            lblDiagDate3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDiagDate3.Name = "lblDiagDate3";
            lblDiagDate3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDiagDate3.Size = new System.Drawing.Size(18, 20);
            lblDiagDate3.TabIndex = 8;
            lblDiagDate3.Text = "3";
            lblDiagDate3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDiagDate2.AutoSize = true;
            lblDiagDate2.BackColor = System.Drawing.SystemColors.Control;
            lblDiagDate2.Cursor = System.Windows.Forms.Cursors.Default;
            lblDiagDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblDiagDate2.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDiagDate2.Location = new System.Drawing.Point(359, 70);
            lblDiagDate2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDiagDate2.Name = "lblDiagDate2";
            lblDiagDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDiagDate2.Size = new System.Drawing.Size(18, 20);
            lblDiagDate2.TabIndex = 6;
            lblDiagDate2.Text = "2";
            lblDiagDate2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDiagDate4.AutoSize = true;
            lblDiagDate4.BackColor = System.Drawing.SystemColors.Control;
            lblDiagDate4.Cursor = System.Windows.Forms.Cursors.Default;
            lblDiagDate4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblDiagDate4.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDiagDate4.Location = new System.Drawing.Point(760, 69);
            lblDiagDate4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDiagDate4.Name = "lblDiagDate4";
            lblDiagDate4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDiagDate4.Size = new System.Drawing.Size(18, 20);
            lblDiagDate4.TabIndex = 10;
            lblDiagDate4.Text = "4";
            lblDiagDate4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            btnHelp_8.BackColor = System.Drawing.SystemColors.Control;
            btnHelp_8.Cursor = System.Windows.Forms.Cursors.Default;
            btnHelp_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            btnHelp_8.ForeColor = System.Drawing.SystemColors.ControlText;
            btnHelp_8.Location = new System.Drawing.Point(11, 410);
            btnHelp_8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnHelp_8.Name = "btnHelp_8";
            btnHelp_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnHelp_8.Size = new System.Drawing.Size(97, 50);
            btnHelp_8.TabIndex = 4;
            btnHelp_8.Text = "Help";
            btnHelp_8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnHelp_8.UseVisualStyleBackColor = false;
            this.tabPageHomePlan.Controls.Add(this.grpCR7);
            this.tabPageHomePlan.Controls.Add(this.btnHelp_9);
            this.tabPageHomePlan.Location = new System.Drawing.Point(4, 25);
            this.tabPageHomePlan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPageHomePlan.Name = "tabPageHomePlan";
            this.tabPageHomePlan.Size = new System.Drawing.Size(1091, 568);
            this.tabPageHomePlan.TabIndex = 1;
            this.tabPageHomePlan.Text = "Home Plan";
            this.grpCR7.BackColor = System.Drawing.SystemColors.Control;
            this.grpCR7.Controls.Add(this.cmbCR701);
            this.grpCR7.Controls.Add(this.btnCRC7Delete);
            this.grpCR7.Controls.Add(this.btnCRC7Save);
            this.grpCR7.Controls.Add(this.txtCR702);
            this.grpCR7.Controls.Add(this.txtCR703);
            this.grpCR7.Controls.Add(this.lblCR701);
            this.grpCR7.Controls.Add(this.lblCRC702);
            this.grpCR7.Controls.Add(this.lblCRC703);
            this.grpCR7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpCR7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpCR7.Location = new System.Drawing.Point(21, 21);
            this.grpCR7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpCR7.Name = "grpCR7";
            this.grpCR7.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpCR7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpCR7.Size = new System.Drawing.Size(1031, 228);
            this.grpCR7.TabIndex = 0;
            this.grpCR7.TabStop = false;
            this.grpCR7.Text = "Home Health Care Plan Information";
            this.cmbCR701.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCR701.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCR701.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCR701.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCR701.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCR701.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCR701.Items.AddRange(new object[] {
                "AI - Home Health Aide",
                "MS - Medical Social Worker",
                "OT - Occupational Therapy",
                "PT - Physical Therapy",
                "SN - Skilled Nursing",
                "ST - Speech Therapy"});
            this.cmbCR701.Location = new System.Drawing.Point(448, 49);
            this.cmbCR701.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCR701.Name = "cmbCR701";
            this.cmbCR701.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCR701.Size = new System.Drawing.Size(416, 28);
            this.cmbCR701.TabIndex = 1;
            this.btnCRC7Delete.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRC7Delete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRC7Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRC7Delete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRC7Delete.Location = new System.Drawing.Point(936, 170);
            this.btnCRC7Delete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRC7Delete.Name = "btnCRC7Delete";
            this.btnCRC7Delete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRC7Delete.Size = new System.Drawing.Size(87, 50);
            this.btnCRC7Delete.TabIndex = 7;
            this.btnCRC7Delete.Text = "Clear";
            this.btnCRC7Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRC7Delete.UseVisualStyleBackColor = false;
            this.btnCRC7Delete.Click += new System.EventHandler(this.BtnCRC7Delete_Click);
            this.btnCRC7Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRC7Save.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRC7Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRC7Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRC7Save.Location = new System.Drawing.Point(833, 170);
            this.btnCRC7Save.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRC7Save.Name = "btnCRC7Save";
            this.btnCRC7Save.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRC7Save.Size = new System.Drawing.Size(87, 50);
            this.btnCRC7Save.TabIndex = 6;
            this.btnCRC7Save.Text = "Save";
            this.btnCRC7Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRC7Save.UseVisualStyleBackColor = false;
            this.btnCRC7Save.Click += new System.EventHandler(this.BtnCRC7Save_Click);
            this.txtCR702.AcceptsReturn = true;
            this.txtCR702.BackColor = System.Drawing.Color.LightCyan;
            this.txtCR702.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCR702.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCR702.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCR702.Location = new System.Drawing.Point(448, 89);
            this.txtCR702.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtCR702.MaxLength = 9;
            this.txtCR702.Name = "txtCR702";
            this.txtCR702.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCR702.Size = new System.Drawing.Size(75, 26);
            this.txtCR702.TabIndex = 3;
            this.txtCR702.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCR702.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR702_KeyPress);
            this.txtCR703.AcceptsReturn = true;
            this.txtCR703.BackColor = System.Drawing.Color.LightCyan;
            this.txtCR703.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCR703.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCR703.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCR703.Location = new System.Drawing.Point(448, 128);
            this.txtCR703.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtCR703.MaxLength = 9;
            this.txtCR703.Name = "txtCR703";
            this.txtCR703.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCR703.Size = new System.Drawing.Size(75, 26);
            this.txtCR703.TabIndex = 5;
            this.txtCR703.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCR703.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR703_KeyPress);
            this.lblCR701.AutoSize = true;
            this.lblCR701.BackColor = System.Drawing.SystemColors.Control;
            this.lblCR701.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCR701.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCR701.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCR701.Location = new System.Drawing.Point(241, 53);
            this.lblCR701.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCR701.Name = "lblCR701";
            this.lblCR701.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCR701.Size = new System.Drawing.Size(183, 20);
            this.lblCR701.TabIndex = 0;
            this.lblCR701.Text = "Medical Disipline Type:";
            this.lblCR701.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCRC702.AutoSize = true;
            this.lblCRC702.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC702.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC702.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC702.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC702.Location = new System.Drawing.Point(117, 92);
            this.lblCRC702.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC702.Name = "lblCRC702";
            this.lblCRC702.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC702.Size = new System.Drawing.Size(312, 20);
            this.lblCRC702.TabIndex = 2;
            this.lblCRC702.Text = "Total Visits Prior to Recertification Date:";
            this.lblCRC702.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCRC703.AutoSize = true;
            this.lblCRC703.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC703.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC703.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC703.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC703.Location = new System.Drawing.Point(47, 128);
            this.lblCRC703.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC703.Name = "lblCRC703";
            this.lblCRC703.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC703.Size = new System.Drawing.Size(377, 20);
            this.lblCRC703.TabIndex = 4;
            this.lblCRC703.Text = "Total Visits Projected During Certification Period:";
            this.lblCRC703.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnHelp_9.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_9.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_9.Location = new System.Drawing.Point(21, 405);
            this.btnHelp_9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnHelp_9.Name = "btnHelp_9";
            this.btnHelp_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp_9.Size = new System.Drawing.Size(87, 50);
            this.btnHelp_9.TabIndex = 1;
            this.btnHelp_9.Text = "Help";
            this.btnHelp_9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp_9.UseVisualStyleBackColor = false;
            this.tabPageHomeStatus.Controls.Add(this.grpEPSDT);
            this.tabPageHomeStatus.Location = new System.Drawing.Point(4, 25);
            this.tabPageHomeStatus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPageHomeStatus.Name = "tabPageHomeStatus";
            this.tabPageHomeStatus.Size = new System.Drawing.Size(1091, 568);
            this.tabPageHomeStatus.TabIndex = 2;
            this.tabPageHomeStatus.Text = "Home Status";
            this.grpEPSDT.Controls.Add(this.cmbCRCE05);
            this.grpEPSDT.Controls.Add(this.cmbCRCE04);
            this.grpEPSDT.Controls.Add(this.chkCRCE02);
            this.grpEPSDT.Controls.Add(this.cmbCRCE03);
            this.grpEPSDT.Controls.Add(this.lblCRCE05);
            this.grpEPSDT.Controls.Add(this.lblCRCE04);
            this.grpEPSDT.Controls.Add(this.lblCRCE03);
            this.grpEPSDT.Controls.Add(this.btnCRCEClear);
            this.grpEPSDT.Controls.Add(this.btnCRCEHelp);
            this.grpEPSDT.Controls.Add(this.btnCRCESave);
            this.grpEPSDT.Controls.Add(this.starCRCE03);
            this.grpEPSDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEPSDT.Location = new System.Drawing.Point(17, 4);
            this.grpEPSDT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpEPSDT.Name = "grpEPSDT";
            this.grpEPSDT.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpEPSDT.Size = new System.Drawing.Size(1053, 231);
            this.grpEPSDT.TabIndex = 0;
            this.grpEPSDT.TabStop = false;
            this.grpEPSDT.Text = "EPSDT Referral";
            this.cmbCRCE05.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRCE05.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRCE05.BackColor = System.Drawing.Color.White;
            this.cmbCRCE05.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRCE05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRCE05.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRCE05.Items.AddRange(new object[] {
                "AV - Available - Not Used",
                "NU - Not Used",
                "S2 - Under Treatment",
                "ST - New Services Requested"});
            this.cmbCRCE05.Location = new System.Drawing.Point(411, 128);
            this.cmbCRCE05.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRCE05.Name = "cmbCRCE05";
            this.cmbCRCE05.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRCE05.Size = new System.Drawing.Size(363, 28);
            this.cmbCRCE05.TabIndex = 7;
            this.cmbCRCE05.Tag = "EPSDT Referral Condition 3";
            this.cmbCRCE04.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRCE04.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRCE04.BackColor = System.Drawing.Color.White;
            this.cmbCRCE04.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRCE04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRCE04.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRCE04.Items.AddRange(new object[] {
                "AV - Available - Not Used",
                "NU - Not Used",
                "S2 - Under Treatment",
                "ST - New Services Requested"});
            this.cmbCRCE04.Location = new System.Drawing.Point(411, 91);
            this.cmbCRCE04.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRCE04.Name = "cmbCRCE04";
            this.cmbCRCE04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRCE04.Size = new System.Drawing.Size(363, 28);
            this.cmbCRCE04.TabIndex = 5;
            this.cmbCRCE04.Tag = "EPSDT Referral Condition 2";
            this.chkCRCE02.AutoSize = true;
            this.chkCRCE02.BackColor = System.Drawing.SystemColors.Control;
            this.chkCRCE02.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkCRCE02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCRCE02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCRCE02.Location = new System.Drawing.Point(308, 23);
            this.chkCRCE02.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkCRCE02.Name = "chkCRCE02";
            this.chkCRCE02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCRCE02.Size = new System.Drawing.Size(352, 24);
            this.chkCRCE02.TabIndex = 0;
            this.chkCRCE02.Text = "An EPSDT referral was given to the patient";
            this.chkCRCE02.UseVisualStyleBackColor = false;
            this.chkCRCE02.CheckedChanged += new System.EventHandler(this.ChkCRCE02_CheckedChanged);
            this.cmbCRCE03.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRCE03.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRCE03.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCRCE03.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRCE03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRCE03.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRCE03.Items.AddRange(new object[] {
                "AV - Available - Not Used",
                "NU - Not Used",
                "S2 - Under Treatment",
                "ST - New Services Requested"});
            this.cmbCRCE03.Location = new System.Drawing.Point(411, 54);
            this.cmbCRCE03.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRCE03.Name = "cmbCRCE03";
            this.cmbCRCE03.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRCE03.Size = new System.Drawing.Size(363, 28);
            this.cmbCRCE03.TabIndex = 2;
            this.cmbCRCE03.Tag = "EPSDT Referral Condition 1";
            this.cmbCRCE03.SelectedIndexChanged += new System.EventHandler(this.CmbCRCE03_SelectedIndexChanged);
            this.lblCRCE05.AutoSize = true;
            this.lblCRCE05.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRCE05.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRCE05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRCE05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRCE05.Location = new System.Drawing.Point(304, 132);
            this.lblCRCE05.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRCE05.Name = "lblCRCE05";
            this.lblCRCE05.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRCE05.Size = new System.Drawing.Size(93, 20);
            this.lblCRCE05.TabIndex = 6;
            this.lblCRCE05.Text = "Condition 3";
            this.lblCRCE05.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCRCE04.AutoSize = true;
            this.lblCRCE04.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRCE04.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRCE04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRCE04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRCE04.Location = new System.Drawing.Point(304, 95);
            this.lblCRCE04.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRCE04.Name = "lblCRCE04";
            this.lblCRCE04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRCE04.Size = new System.Drawing.Size(93, 20);
            this.lblCRCE04.TabIndex = 4;
            this.lblCRCE04.Text = "Condition 2";
            this.lblCRCE04.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCRCE03.AutoSize = true;
            this.lblCRCE03.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRCE03.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRCE03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRCE03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRCE03.Location = new System.Drawing.Point(304, 58);
            this.lblCRCE03.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRCE03.Name = "lblCRCE03";
            this.lblCRCE03.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRCE03.Size = new System.Drawing.Size(93, 20);
            this.lblCRCE03.TabIndex = 1;
            this.lblCRCE03.Text = "Condition 1";
            this.lblCRCE03.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnCRCEClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCEClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCEClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCEClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCEClear.Location = new System.Drawing.Point(959, 167);
            this.btnCRCEClear.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRCEClear.Name = "btnCRCEClear";
            this.btnCRCEClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCEClear.Size = new System.Drawing.Size(87, 50);
            this.btnCRCEClear.TabIndex = 9;
            this.btnCRCEClear.Text = "Clear";
            this.btnCRCEClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCEClear.UseVisualStyleBackColor = false;
            this.btnCRCEClear.Click += new System.EventHandler(this.BtnCRCEClear_Click);
            this.btnCRCEHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCEHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCEHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCEHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCEHelp.Location = new System.Drawing.Point(9, 177);
            this.btnCRCEHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRCEHelp.Name = "btnCRCEHelp";
            this.btnCRCEHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCEHelp.Size = new System.Drawing.Size(97, 41);
            this.btnCRCEHelp.TabIndex = 10;
            this.btnCRCEHelp.Text = "Help";
            this.btnCRCEHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCEHelp.UseVisualStyleBackColor = false;
            this.btnCRCESave.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCESave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCESave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCESave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCESave.Location = new System.Drawing.Point(864, 167);
            this.btnCRCESave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRCESave.Name = "btnCRCESave";
            this.btnCRCESave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCESave.Size = new System.Drawing.Size(87, 50);
            this.btnCRCESave.TabIndex = 8;
            this.btnCRCESave.Text = "Save";
            this.btnCRCESave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCESave.UseVisualStyleBackColor = false;
            this.btnCRCESave.Click += new System.EventHandler(this.BtnCRCESave_Click);
            this.starCRCE03.BackColor = System.Drawing.SystemColors.Control;
            this.starCRCE03.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCRCE03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCRCE03.ForeColor = System.Drawing.Color.Red;
            this.starCRCE03.Location = new System.Drawing.Point(772, 52);
            this.starCRCE03.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.starCRCE03.Name = "starCRCE03";
            this.starCRCE03.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCRCE03.Size = new System.Drawing.Size(20, 22);
            this.starCRCE03.TabIndex = 3;
            this.starCRCE03.Text = "*";
            this.starCRCE03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tabPageCRC4010.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCRC4010.Controls.Add(this.tabCntlCertifications);
            this.tabPageCRC4010.Location = new System.Drawing.Point(4, 25);
            this.tabPageCRC4010.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPageCRC4010.Name = "tabPageCRC4010";
            this.tabPageCRC4010.Size = new System.Drawing.Size(1091, 568);
            this.tabPageCRC4010.TabIndex = 8;
            this.tabPageCRC4010.Text = "Home Status";
            this.tabCntlCertifications.CausesValidation = false;
            this.tabCntlCertifications.Controls.Add(this.tabPageAmbulanceCert);
            this.tabCntlCertifications.Controls.Add(this.tabPagePatCondition);
            this.tabCntlCertifications.Controls.Add(this.tabPageHomebound);
            this.tabCntlCertifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCntlCertifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCntlCertifications.ItemSize = new System.Drawing.Size(260, 18);
            this.tabCntlCertifications.Location = new System.Drawing.Point(0, 0);
            this.tabCntlCertifications.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabCntlCertifications.Multiline = true;
            this.tabCntlCertifications.Name = "tabCntlCertifications";
            this.tabCntlCertifications.Padding = new System.Drawing.Point(3, 3);
            this.tabCntlCertifications.SelectedIndex = 0;
            this.tabCntlCertifications.Size = new System.Drawing.Size(1091, 568);
            this.tabCntlCertifications.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCntlCertifications.TabIndex = 0;
            this.tabPageAmbulanceCert.Controls.Add(this.grpAmbulanceCert);
            this.tabPageAmbulanceCert.Location = new System.Drawing.Point(4, 22);
            this.tabPageAmbulanceCert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPageAmbulanceCert.Name = "tabPageAmbulanceCert";
            this.tabPageAmbulanceCert.Size = new System.Drawing.Size(1083, 542);
            this.tabPageAmbulanceCert.TabIndex = 0;
            this.tabPageAmbulanceCert.Text = "Home Functional Limitations";
            this.grpAmbulanceCert.BackColor = System.Drawing.SystemColors.Control;
            this.grpAmbulanceCert.Controls.Add(this.btnCRCLHelp);
            this.grpAmbulanceCert.Controls.Add(this.btnCRCLDelete);
            this.grpAmbulanceCert.Controls.Add(this.cmbCRC07L);
            this.grpAmbulanceCert.Controls.Add(this.cmbCRC06L);
            this.grpAmbulanceCert.Controls.Add(this.cmbCRC05L);
            this.grpAmbulanceCert.Controls.Add(this.cmbCRC04L);
            this.grpAmbulanceCert.Controls.Add(this.chkCRC02L);
            this.grpAmbulanceCert.Controls.Add(this.cmbCRC03L);
            this.grpAmbulanceCert.Controls.Add(this.btnCRCLSave);
            this.grpAmbulanceCert.Controls.Add(this.lstCRCL);
            this.grpAmbulanceCert.Controls.Add(this.lblCRC07L);
            this.grpAmbulanceCert.Controls.Add(this.lblCRC06L);
            this.grpAmbulanceCert.Controls.Add(this.lblCRC05L);
            this.grpAmbulanceCert.Controls.Add(this.lblCRC04L);
            this.grpAmbulanceCert.Controls.Add(this.lblCRC03L);
            this.grpAmbulanceCert.Controls.Add(this.starCRC03L);
            this.grpAmbulanceCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAmbulanceCert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpAmbulanceCert.Location = new System.Drawing.Point(27, 4);
            this.grpAmbulanceCert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpAmbulanceCert.Name = "grpAmbulanceCert";
            this.grpAmbulanceCert.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpAmbulanceCert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpAmbulanceCert.Size = new System.Drawing.Size(1025, 474);
            this.grpAmbulanceCert.TabIndex = 0;
            this.grpAmbulanceCert.TabStop = false;
            this.btnCRCLHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCLHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCLHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCLHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCLHelp.Location = new System.Drawing.Point(11, 423);
            this.btnCRCLHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRCLHelp.Name = "btnCRCLHelp";
            this.btnCRCLHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCLHelp.Size = new System.Drawing.Size(97, 41);
            this.btnCRCLHelp.TabIndex = 13;
            this.btnCRCLHelp.Text = "Help";
            this.btnCRCLHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCLHelp.UseVisualStyleBackColor = false;
            this.btnCRCLDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCLDelete.CausesValidation = false;
            this.btnCRCLDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCLDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCLDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCLDelete.Location = new System.Drawing.Point(917, 414);
            this.btnCRCLDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRCLDelete.Name = "btnCRCLDelete";
            this.btnCRCLDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCLDelete.Size = new System.Drawing.Size(87, 50);
            this.btnCRCLDelete.TabIndex = 15;
            this.btnCRCLDelete.Text = "&Delete";
            this.btnCRCLDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCLDelete.UseVisualStyleBackColor = false;
            this.btnCRCLDelete.Click += new System.EventHandler(this.BtnCRCLDelete_Click);
            this.cmbCRC07L.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC07L.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC07L.BackColor = System.Drawing.Color.White;
            this.cmbCRC07L.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC07L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC07L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC07L.Items.AddRange(new object[] {
                "AA - Amputation",
                "AL - Ambulation Limitations",
                "BL - Bowel Limitations",
                "CO - Contracture",
                "DY - Dyspnea With Minimal Exertion",
                "EL - Endurance Limitations",
                "HL - Hearing Limitations",
                "LB - Legally Blind",
                "OL - Other Limitation",
                "PA - Oaraktsus",
                "SL - Speech Limitations"});
            this.cmbCRC07L.Location = new System.Drawing.Point(640, 276);
            this.cmbCRC07L.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRC07L.Name = "cmbCRC07L";
            this.cmbCRC07L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC07L.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC07L.TabIndex = 12;
            this.cmbCRC06L.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC06L.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC06L.BackColor = System.Drawing.Color.White;
            this.cmbCRC06L.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC06L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC06L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC06L.Items.AddRange(new object[] {
                "AA - Amputation",
                "AL - Ambulation Limitations",
                "BL - Bowel Limitations",
                "CO - Contracture",
                "DY - Dyspnea With Minimal Exertion",
                "EL - Endurance Limitations",
                "HL - Hearing Limitations",
                "LB - Legally Blind",
                "OL - Other Limitation",
                "PA - Oaraktsus",
                "SL - Speech Limitations"});
            this.cmbCRC06L.Location = new System.Drawing.Point(640, 226);
            this.cmbCRC06L.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRC06L.Name = "cmbCRC06L";
            this.cmbCRC06L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC06L.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC06L.TabIndex = 10;
            this.cmbCRC05L.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC05L.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC05L.BackColor = System.Drawing.Color.White;
            this.cmbCRC05L.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC05L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC05L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC05L.Items.AddRange(new object[] {
                "AA - Amputation",
                "AL - Ambulation Limitations",
                "BL - Bowel Limitations",
                "CO - Contracture",
                "DY - Dyspnea With Minimal Exertion",
                "EL - Endurance Limitations",
                "HL - Hearing Limitations",
                "LB - Legally Blind",
                "OL - Other Limitation",
                "PA - Oaraktsus",
                "SL - Speech Limitations"});
            this.cmbCRC05L.Location = new System.Drawing.Point(640, 177);
            this.cmbCRC05L.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRC05L.Name = "cmbCRC05L";
            this.cmbCRC05L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC05L.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC05L.TabIndex = 8;
            this.cmbCRC04L.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC04L.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC04L.BackColor = System.Drawing.Color.White;
            this.cmbCRC04L.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC04L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC04L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC04L.Items.AddRange(new object[] {
                "AA - Amputation",
                "AL - Ambulation Limitations",
                "BL - Bowel Limitations",
                "CO - Contracture",
                "DY - Dyspnea With Minimal Exertion",
                "EL - Endurance Limitations",
                "HL - Hearing Limitations",
                "LB - Legally Blind",
                "OL - Other Limitation",
                "PA - Oaraktsus",
                "SL - Speech Limitations"});
            this.cmbCRC04L.Location = new System.Drawing.Point(640, 128);
            this.cmbCRC04L.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRC04L.Name = "cmbCRC04L";
            this.cmbCRC04L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC04L.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC04L.TabIndex = 6;
            this.chkCRC02L.AutoSize = true;
            this.chkCRC02L.BackColor = System.Drawing.SystemColors.Control;
            this.chkCRC02L.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkCRC02L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCRC02L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCRC02L.Location = new System.Drawing.Point(544, 30);
            this.chkCRC02L.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkCRC02L.Name = "chkCRC02L";
            this.chkCRC02L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCRC02L.Size = new System.Drawing.Size(354, 24);
            this.chkCRC02L.TabIndex = 1;
            this.chkCRC02L.Text = "The following conditions apply/ do not apply";
            this.chkCRC02L.UseVisualStyleBackColor = false;
            this.cmbCRC03L.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC03L.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC03L.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCRC03L.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC03L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC03L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC03L.Items.AddRange(new object[] {
                "AA - Amputation",
                "AL - Ambulation Limitations",
                "BL - Bowel Limitations",
                "CO - Contracture",
                "DY - Dyspnea With Minimal Exertion",
                "EL - Endurance Limitations",
                "HL - Hearing Limitations",
                "LB - Legally Blind",
                "OL - Other Limitation",
                "PA - Oaraktsus",
                "SL - Speech Limitations"});
            this.cmbCRC03L.Location = new System.Drawing.Point(640, 79);
            this.cmbCRC03L.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbCRC03L.Name = "cmbCRC03L";
            this.cmbCRC03L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC03L.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC03L.TabIndex = 3;
            this.btnCRCLSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCLSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCLSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCLSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCLSave.Location = new System.Drawing.Point(821, 414);
            this.btnCRCLSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCRCLSave.Name = "btnCRCLSave";
            this.btnCRCLSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCLSave.Size = new System.Drawing.Size(87, 50);
            this.btnCRCLSave.TabIndex = 14;
            this.btnCRCLSave.Text = "&Save";
            this.btnCRCLSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCLSave.UseVisualStyleBackColor = false;
            this.btnCRCLSave.Click += new System.EventHandler(this.BtnCRCLSave_Click);
            this.lstCRCL.BackColor = System.Drawing.SystemColors.Window;
            this.lstCRCL.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.lstCRCL_Num,
                this.lstCRCL_Apply,
                this.lstCRCL_Condition});
            this.lstCRCL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstCRCL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstCRCL.FullRowSelect = true;
            this.lstCRCL.GridLines = true;
            this.lstCRCL.HideSelection = false;
            this.lstCRCL.Location = new System.Drawing.Point(11, 20);
            this.lstCRCL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lstCRCL.Name = "lstCRCL";
            this.lstCRCL.Size = new System.Drawing.Size(513, 374);
            this.lstCRCL.TabIndex = 0;
            this.lstCRCL.UseCompatibleStateImageBehavior = false;
            this.lstCRCL.View = System.Windows.Forms.View.Details;
            this.lstCRCL.DoubleClick += new System.EventHandler(this.LstCRCL_DoubleClick);
            this.lstCRCL_Num.Text = "Num";
            this.lstCRCL_Num.Width = 37;
            this.lstCRCL_Apply.Text = "Applies Y/N";
            this.lstCRCL_Apply.Width = 61;
            this.lstCRCL_Condition.Text = "Limitations";
            this.lstCRCL_Condition.Width = 281;
            this.lblCRC07L.AutoSize = true;
            this.lblCRC07L.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC07L.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC07L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC07L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC07L.Location = new System.Drawing.Point(533, 279);
            this.lblCRC07L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC07L.Name = "lblCRC07L";
            this.lblCRC07L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC07L.Size = new System.Drawing.Size(93, 20);
            this.lblCRC07L.TabIndex = 11;
            this.lblCRC07L.Text = "Condition 5";
            this.lblCRC07L.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCRC06L.AutoSize = true;
            this.lblCRC06L.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC06L.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
