using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HIPAAUtilities;
using HIPAAEntryUtils;
using CodeSets;

namespace HIPAAClaimEntry;

internal partial class CntrlProfessionalClaim : UserControl, Classes.IClaimControl, Classes.IMovableControl
{
    /// <summary>
    /// This provides a part of the Designer Generated InitializeComponent
    /// method, which was split into multiple methods.
    /// </summary>
    private void InitializeComponentPart4()
    {
        //
        // grpHomeHealthInfo
        //
        this.grpHomeHealthInfo.Controls.Add(this.txtCR703);
        this.grpHomeHealthInfo.Controls.Add(this.lblCR703);
        this.grpHomeHealthInfo.Controls.Add(this.lblCR702);
        this.grpHomeHealthInfo.Controls.Add(this.lblCR701);
        this.grpHomeHealthInfo.Controls.Add(this.starCR701);
        this.grpHomeHealthInfo.Controls.Add(this.starCR702);
        this.grpHomeHealthInfo.Controls.Add(this.starCR703);
        this.grpHomeHealthInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.grpHomeHealthInfo.ForeColor = System.Drawing.SystemColors.ControlText;
        this.grpHomeHealthInfo.Location = new System.Drawing.Point(8, 5);
        this.grpHomeHealthInfo.Name = "grpHomeHealthInfo";
        this.grpHomeHealthInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.grpHomeHealthInfo.Size = new System.Drawing.Size(769, 136);
        this.grpHomeHealthInfo.TabIndex = 0;
        this.grpHomeHealthInfo.TabStop = false;
        this.grpHomeHealthInfo.Text = "Home Health Care Plan Information";
        //
        // btnCR7Help
        //
        this.btnCR7Help.BackColor = System.Drawing.SystemColors.Control;
        this.btnCR7Help.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCR7Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCR7Help.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCR7Help.Location = new System.Drawing.Point(8, 89);
        this.btnCR7Help.Name = "btnCR7Help";
        this.btnCR7Help.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCR7Help.Size = new System.Drawing.Size(65, 41);
        this.btnCR7Help.TabIndex = 9;
        this.btnCR7Help.Text = "Help";
        this.btnCR7Help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCR7Help.UseVisualStyleBackColor = false;
        //
        // btnCR7Save
        //
        this.btnCR7Save.BackColor = System.Drawing.SystemColors.Control;
        this.btnCR7Save.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCR7Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCR7Save.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCR7Save.Location = new System.Drawing.Point(627, 89);
        this.btnCR7Save.Name = "btnCR7Save";
        this.btnCR7Save.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCR7Save.Size = new System.Drawing.Size(65, 41);
        this.btnCR7Save.TabIndex = 10;
        this.btnCR7Save.Text = "Save";
        this.btnCR7Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCR7Save.UseVisualStyleBackColor = false;
        this.btnCR7Save.Click += new System.EventHandler(this.BtnCR7Save_Click);
        //
        // btnCR7Clear
        //
        this.btnCR7Clear.BackColor = System.Drawing.SystemColors.Control;
        this.btnCR7Clear.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCR7Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCR7Clear.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCR7Clear.Location = new System.Drawing.Point(698, 88);
        this.btnCR7Clear.Name = "btnCR7Clear";
        this.btnCR7Clear.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCR7Clear.Size = new System.Drawing.Size(65, 41);
        this.btnCR7Clear.TabIndex = 11;
        this.btnCR7Clear.Text = "Clear";
        this.btnCR7Clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCR7Clear.UseVisualStyleBackColor = false;
        this.btnCR7Clear.Click += new System.EventHandler(this.BtnCR7Clear_Click);
        //
        // cmbCR701
        //
        this.cmbCR701.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCR701.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCR701.BackColor = System.Drawing.Color.LightCyan;
        this.cmbCR701.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCR701.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCR701.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCR701.Items.AddRange(new object[] {
            "AI - Home Health Aide",
            "MS - Medical Social Worker",
            "OT - Occupational Therapy",
            "PT - Physical Therapy",
            "SN - Skilled Nursing",
            "ST - Speech Therapy"});
        this.cmbCR701.Location = new System.Drawing.Point(128, 24);
        this.cmbCR701.Name = "cmbCR701";
        this.cmbCR701.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCR701.Size = new System.Drawing.Size(281, 24);
        this.cmbCR701.TabIndex = 1;
        this.cmbCR701.Tag = "Discipline Type";
        //
        // txtCR702
        //
        this.txtCR702.AcceptsReturn = true;
        this.txtCR702.BackColor = System.Drawing.Color.LightCyan;
        this.txtCR702.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.txtCR702.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.txtCR702.ForeColor = System.Drawing.SystemColors.WindowText;
        this.txtCR702.Location = new System.Drawing.Point(232, 56);
        this.txtCR702.MaxLength = 0;
        this.txtCR702.Name = "txtCR702";
        this.txtCR702.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.txtCR702.Size = new System.Drawing.Size(41, 22);
        this.txtCR702.TabIndex = 4;
        this.txtCR702.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtCR702.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR702_KeyPress);
        //
        // txtCR703
        //
        this.txtCR703.AcceptsReturn = true;
        this.txtCR703.BackColor = System.Drawing.Color.LightCyan;
        this.txtCR703.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.txtCR703.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.txtCR703.ForeColor = System.Drawing.SystemColors.WindowText;
        this.txtCR703.Location = new System.Drawing.Point(632, 56);
        this.txtCR703.MaxLength = 0;
        this.txtCR703.Name = "txtCR703";
        this.txtCR703.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.txtCR703.Size = new System.Drawing.Size(41, 22);
        this.txtCR703.TabIndex = 7;
        this.txtCR703.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtCR703.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR703_KeyPress);
        //
        // lblCR703
        //
        this.lblCR703.AutoSize = true;
        this.lblCR703.BackColor = System.Drawing.SystemColors.Control;
        this.lblCR703.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCR703.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCR703.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCR703.Location = new System.Drawing.Point(332, 59);
        this.lblCR703.Name = "lblCR703";
        this.lblCR703.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCR703.Size = new System.Drawing.Size(294, 16);
        this.lblCR703.TabIndex = 6;
        this.lblCR703.Text = "Total Visits Projected for this Certification Period:";
        this.lblCR703.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCR702
        //
        this.lblCR702.AutoSize = true;
        this.lblCR702.BackColor = System.Drawing.SystemColors.Control;
        this.lblCR702.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCR702.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCR702.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCR702.Location = new System.Drawing.Point(17, 59);
        this.lblCR702.Name = "lblCR702";
        this.lblCR702.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCR702.Size = new System.Drawing.Size(217, 16);
        this.lblCR702.TabIndex = 3;
        this.lblCR702.Text = "Total Visits Rendered for this claim:";
        //
        // lblCR701
        //
        this.lblCR701.AutoSize = true;
        this.lblCR701.BackColor = System.Drawing.SystemColors.Control;
        this.lblCR701.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCR701.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCR701.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCR701.Location = new System.Drawing.Point(17, 27);
        this.lblCR701.Name = "lblCR701";
        this.lblCR701.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCR701.Size = new System.Drawing.Size(105, 16);
        this.lblCR701.TabIndex = 0;
        this.lblCR701.Text = "Discipline Type:";
        //
        // starCR701
        //
        this.starCR701.BackColor = System.Drawing.SystemColors.Control;
        this.starCR701.Cursor = System.Windows.Forms.Cursors.Default;
        this.starCR701.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.starCR701.ForeColor = System.Drawing.Color.Red;
        this.starCR701.Location = new System.Drawing.Point(406, 24);
        this.starCR701.Name = "starCR701";
        this.starCR701.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.starCR701.Size = new System.Drawing.Size(14, 27);
        this.starCR701.TabIndex = 2;
        this.starCR701.Text = "*";
        this.starCR701.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        //
        // starCR702
        //
        this.starCR702.BackColor = System.Drawing.SystemColors.Control;
        this.starCR702.Cursor = System.Windows.Forms.Cursors.Default;
        this.starCR702.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.starCR702.ForeColor = System.Drawing.Color.Red;
        this.starCR702.Location = new System.Drawing.Point(273, 56);
        this.starCR702.Name = "starCR702";
        this.starCR702.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.starCR702.Size = new System.Drawing.Size(15, 22);
        this.starCR702.TabIndex = 5;
        this.starCR702.Text = "*";
        this.starCR702.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        //
        // starCR703
        //
        this.starCR703.BackColor = System.Drawing.SystemColors.Control;
        this.starCR703.Cursor = System.Windows.Forms.Cursors.Default;
        this.starCR703.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.starCR703.ForeColor = System.Drawing.Color.Red;
        this.starCR703.Location = new System.Drawing.Point(669, 54);
        this.starCR703.Name = "starCR703";
        this.starCR703.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.starCR703.Size = new System.Drawing.Size(18, 24);
        this.starCR703.TabIndex = 8;
        this.starCR703.Text = "*";
        this.starCR703.TextAlign = System.Drawing.ContentAlignment.TopCenter;

        //
        // tabPageCertifications
        //
        this.tabPageCertifications.Controls.Add(this.tabCntlCertifications);
        this.tabPageCertifications.Location = new System.Drawing.Point(4, 28);
        this.tabPageCertifications.Name = "tabPageCertifications";
        this.tabPageCertifications.Size = new System.Drawing.Size(816, 453);
        this.tabPageCertifications.TabIndex = 3;
        this.tabPageCertifications.Text = "Certifications";
        //
        // tabCntlCertifications
        //
        this.tabCntlCertifications.CausesValidation = false;
        this.tabCntlCertifications.Controls.Add(this.tabPageAmbulanceCert);
        this.tabCntlCertifications.Controls.Add(this.tabPagePatCondition);
        this.tabCntlCertifications.Controls.Add(this.tabPageHomebound);
        this.tabCntlCertifications.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabCntlCertifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tabCntlCertifications.ItemSize = new System.Drawing.Size(260, 18);
        this.tabCntlCertifications.Location = new System.Drawing.Point(0, 0);
        this.tabCntlCertifications.Multiline = true;
        this.tabCntlCertifications.Name = "tabCntlCertifications";
        this.tabCntlCertifications.Padding = new System.Drawing.Point(3, 3);
        this.tabCntlCertifications.SelectedIndex = 0;
        this.tabCntlCertifications.Size = new System.Drawing.Size(816, 453);
        this.tabCntlCertifications.SizeMode = TabSizeMode.Fixed;
        this.tabCntlCertifications.TabIndex = 0;
        //
        // tabPageAmbulanceCert
        //
        this.tabPageAmbulanceCert.Controls.Add(this.grpAmbulanceCert);
        this.tabPageAmbulanceCert.Location = new System.Drawing.Point(4, 22);
        this.tabPageAmbulanceCert.Name = "tabPageAmbulanceCert";
        this.tabPageAmbulanceCert.Size = new System.Drawing.Size(808, 427);
        this.tabPageAmbulanceCert.TabIndex = 0;
        this.tabPageAmbulanceCert.Text = "Ambulance Certification";
        //
        // grpAmbulanceCert
        //
        this.grpAmbulanceCert.BackColor = System.Drawing.SystemColors.Control;
        this.grpAmbulanceCert.Controls.Add(this.btnCRCHelp);
        this.grpAmbulanceCert.Controls.Add(this.btnCRCDelete);
        this.grpAmbulanceCert.Controls.Add(this.cmbCRC07);
        this.grpAmbulanceCert.Controls.Add(this.cmbCRC06);
        this.grpAmbulanceCert.Controls.Add(this.cmbCRC05);
        this.grpAmbulanceCert.Controls.Add(this.cmbCRC04);
        this.grpAmbulanceCert.Controls.Add(this.chkCRC02);
        this.grpAmbulanceCert.Controls.Add(this.cmbCRC03);
        this.grpAmbulanceCert.Controls.Add(this.btnCRCSave);
        this.grpAmbulanceCert.Controls.Add(this.lstAmbulanceCert);
        this.grpAmbulanceCert.Controls.Add(this.lblCRC07);
        this.grpAmbulanceCert.Controls.Add(this.lblCRC06);
        this.grpAmbulanceCert.Controls.Add(this.lblCRC05);
        this.grpAmbulanceCert.Controls.Add(this.lblCRC04);
        this.grpAmbulanceCert.Controls.Add(this.lblCRC03);
        this.grpAmbulanceCert.Controls.Add(this.starCRC03);
        this.grpAmbulanceCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grpAmbulanceCert.ForeColor = System.Drawing.SystemColors.ControlText;
        this.grpAmbulanceCert.Location = new System.Drawing.Point(8, 4);
        this.grpAmbulanceCert.Name = "grpAmbulanceCert";
        this.grpAmbulanceCert.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.grpAmbulanceCert.Size = new System.Drawing.Size(769, 385);
        this.grpAmbulanceCert.TabIndex = 0;
        this.grpAmbulanceCert.TabStop = false;
        //
        // btnCRCHelp
        //
        this.btnCRCHelp.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCHelp.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCHelp.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCHelp.Location = new System.Drawing.Point(8, 344);
        this.btnCRCHelp.Name = "btnCRCHelp";
        this.btnCRCHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCHelp.Size = new System.Drawing.Size(73, 33);
        this.btnCRCHelp.TabIndex = 13;
        this.btnCRCHelp.Text = "Help";
        this.btnCRCHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCRCHelp.UseVisualStyleBackColor = false;
        //
        // btnCRCDelete
        //
        this.btnCRCDelete.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCDelete.CausesValidation = false;
        this.btnCRCDelete.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCDelete.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCDelete.Location = new System.Drawing.Point(688, 336);
        this.btnCRCDelete.Name = "btnCRCDelete";
        this.btnCRCDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCDelete.Size = new System.Drawing.Size(65, 41);
        this.btnCRCDelete.TabIndex = 15;
        this.btnCRCDelete.Text = "&Delete";
        this.btnCRCDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCRCDelete.UseVisualStyleBackColor = false;
        this.btnCRCDelete.Click += new System.EventHandler(this.BtnCRCDelete_Click);
        //
        // cmbCRC07
        //
        this.cmbCRC07.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRC07.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRC07.BackColor = System.Drawing.Color.White;
        this.cmbCRC07.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRC07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRC07.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRC07.Location = new System.Drawing.Point(480, 224);
        this.cmbCRC07.Name = "cmbCRC07";
        this.cmbCRC07.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRC07.Size = new System.Drawing.Size(273, 24);
        this.cmbCRC07.TabIndex = 12;
        //
        // cmbCRC06
        //
        this.cmbCRC06.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRC06.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRC06.BackColor = System.Drawing.Color.White;
        this.cmbCRC06.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRC06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRC06.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRC06.Location = new System.Drawing.Point(480, 184);
        this.cmbCRC06.Name = "cmbCRC06";
        this.cmbCRC06.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRC06.Size = new System.Drawing.Size(273, 24);
        this.cmbCRC06.TabIndex = 10;
        //
        // cmbCRC05
        //
        this.cmbCRC05.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRC05.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRC05.BackColor = System.Drawing.Color.White;
        this.cmbCRC05.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRC05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRC05.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRC05.Location = new System.Drawing.Point(480, 144);
        this.cmbCRC05.Name = "cmbCRC05";
        this.cmbCRC05.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRC05.Size = new System.Drawing.Size(273, 24);
        this.cmbCRC05.TabIndex = 8;
        //
        // cmbCRC04
        //
        this.cmbCRC04.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRC04.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRC04.BackColor = System.Drawing.Color.White;
        this.cmbCRC04.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRC04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRC04.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRC04.Location = new System.Drawing.Point(480, 104);
        this.cmbCRC04.Name = "cmbCRC04";
        this.cmbCRC04.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRC04.Size = new System.Drawing.Size(273, 24);
        this.cmbCRC04.TabIndex = 6;
        //
        // chkCRC02
        //
        this.chkCRC02.AutoSize = true;
        this.chkCRC02.BackColor = System.Drawing.SystemColors.Control;
        this.chkCRC02.Cursor = System.Windows.Forms.Cursors.Default;
        this.chkCRC02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.chkCRC02.ForeColor = System.Drawing.SystemColors.ControlText;
        this.chkCRC02.Location = new System.Drawing.Point(408, 24);
        this.chkCRC02.Name = "chkCRC02";
        this.chkCRC02.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.chkCRC02.Size = new System.Drawing.Size(288, 20);
        this.chkCRC02.TabIndex = 1;
        this.chkCRC02.Text = "The following conditions apply/ do not apply";
        this.chkCRC02.UseVisualStyleBackColor = false;
        //
        // cmbCRC03
        //
        this.cmbCRC03.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRC03.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRC03.BackColor = System.Drawing.Color.LightCyan;
        this.cmbCRC03.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRC03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRC03.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRC03.Location = new System.Drawing.Point(480, 64);
        this.cmbCRC03.Name = "cmbCRC03";
        this.cmbCRC03.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRC03.Size = new System.Drawing.Size(273, 24);
        this.cmbCRC03.TabIndex = 3;
        //
        // btnCRCSave
        //
        this.btnCRCSave.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCSave.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCSave.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCSave.Location = new System.Drawing.Point(616, 336);
        this.btnCRCSave.Name = "btnCRCSave";
        this.btnCRCSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCSave.Size = new System.Drawing.Size(65, 41);
        this.btnCRCSave.TabIndex = 14;
        this.btnCRCSave.Text = "&Save";
        this.btnCRCSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCRCSave.UseVisualStyleBackColor = false;
        this.btnCRCSave.Click += new System.EventHandler(this.BtnCRCSave_Click);
        //
        // lstAmbulanceCert
        //
        this.lstAmbulanceCert.BackColor = System.Drawing.SystemColors.Window;
        this.lstAmbulanceCert.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lstAmbunanceCert_No,
            this.lstAmbulanceCert_Apply,
            this.lstAmbulanceCert_Indicator});
        this.lstAmbulanceCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lstAmbulanceCert.ForeColor = System.Drawing.SystemColors.WindowText;
        this.lstAmbulanceCert.FullRowSelect = true;
        this.lstAmbulanceCert.GridLines = true;
        this.lstAmbulanceCert.HideSelection = false;
        this.lstAmbulanceCert.Location = new System.Drawing.Point(8, 16);
        this.lstAmbulanceCert.Name = "lstAmbulanceCert";
        this.lstAmbulanceCert.Size = new System.Drawing.Size(361, 265);
        this.lstAmbulanceCert.TabIndex = 0;
        this.lstAmbulanceCert.UseCompatibleStateImageBehavior = false;
        this.lstAmbulanceCert.View = System.Windows.Forms.View.Details;
        this.lstAmbulanceCert.DoubleClick += new System.EventHandler(this.LstAmbulanceCert_DoubleClick);
        //
        // lstAmbunanceCert_No
        //
        this.lstAmbunanceCert_No.Text = "Number";
        this.lstAmbunanceCert_No.Width = 54;
        //
        // lstAmbulanceCert_Apply
        //
        this.lstAmbulanceCert_Apply.Text = "Applies Y/N";
        this.lstAmbulanceCert_Apply.Width = 67;
        //
        // lstAmbulanceCert_Indicator
        //
        this.lstAmbulanceCert_Indicator.Text = "Condition Indicator";
        this.lstAmbulanceCert_Indicator.Width = 234;
        //
        // lblCRC07
        //
        this.lblCRC07.AutoSize = true;
        this.lblCRC07.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRC07.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRC07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRC07.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRC07.Location = new System.Drawing.Point(400, 227);
        this.lblCRC07.Name = "lblCRC07";
        this.lblCRC07.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRC07.Size = new System.Drawing.Size(74, 16);
        this.lblCRC07.TabIndex = 11;
        this.lblCRC07.Text = "Condition 5";
        this.lblCRC07.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRC06
        //
        this.lblCRC06.AutoSize = true;
        this.lblCRC06.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRC06.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRC06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRC06.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRC06.Location = new System.Drawing.Point(400, 187);
        this.lblCRC06.Name = "lblCRC06";
        this.lblCRC06.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRC06.Size = new System.Drawing.Size(74, 16);
        this.lblCRC06.TabIndex = 9;
        this.lblCRC06.Text = "Condition 4";
        this.lblCRC06.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRC05
        //
        this.lblCRC05.AutoSize = true;
        this.lblCRC05.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRC05.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRC05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRC05.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRC05.Location = new System.Drawing.Point(400, 147);
        this.lblCRC05.Name = "lblCRC05";
        this.lblCRC05.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRC05.Size = new System.Drawing.Size(74, 16);
        this.lblCRC05.TabIndex = 7;
        this.lblCRC05.Text = "Condition 3";
        this.lblCRC05.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRC04
        //
        this.lblCRC04.AutoSize = true;
        this.lblCRC04.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRC04.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRC04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRC04.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRC04.Location = new System.Drawing.Point(400, 107);
        this.lblCRC04.Name = "lblCRC04";
        this.lblCRC04.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRC04.Size = new System.Drawing.Size(74, 16);
        this.lblCRC04.TabIndex = 5;
        this.lblCRC04.Text = "Condition 2";
        this.lblCRC04.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRC03
        //
        this.lblCRC03.AutoSize = true;
        this.lblCRC03.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRC03.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRC03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRC03.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRC03.Location = new System.Drawing.Point(400, 67);
        this.lblCRC03.Name = "lblCRC03";
        this.lblCRC03.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRC03.Size = new System.Drawing.Size(74, 16);
        this.lblCRC03.TabIndex = 2;
        this.lblCRC03.Text = "Condition 1";
        this.lblCRC03.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // starCRC03
        //
        this.starCRC03.BackColor = System.Drawing.SystemColors.Control;
        this.starCRC03.Cursor = System.Windows.Forms.Cursors.Default;
        this.starCRC03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.starCRC03.ForeColor = System.Drawing.Color.Red;
        this.starCRC03.Location = new System.Drawing.Point(751, 62);
        this.starCRC03.Name = "starCRC03";
        this.starCRC03.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.starCRC03.Size = new System.Drawing.Size(15, 18);
        this.starCRC03.TabIndex = 4;
        this.starCRC03.Text = "*";
        this.starCRC03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        //
        // tabPagePatCondition
        //
        this.tabPagePatCondition.Controls.Add(this.grpPatCondition);
        this.tabPagePatCondition.Location = new System.Drawing.Point(4, 22);
        this.tabPagePatCondition.Name = "tabPagePatCondition";
        this.tabPagePatCondition.Size = new System.Drawing.Size(808, 427);
        this.tabPagePatCondition.TabIndex = 1;
        this.tabPagePatCondition.Text = "Patient Condition Information: Vision";
        //
        // grpPatCondition
        //
        this.grpPatCondition.BackColor = System.Drawing.SystemColors.Control;
        this.grpPatCondition.Controls.Add(this.btnCRCPHelp);
        this.grpPatCondition.Controls.Add(this.chkCRCP_2);
        this.grpPatCondition.Controls.Add(this.cmbCRCP_1);
        this.grpPatCondition.Controls.Add(this.cmbCRCP_3);
        this.grpPatCondition.Controls.Add(this.cmbCRCP_4);
        this.grpPatCondition.Controls.Add(this.cmbCRCP_5);
        this.grpPatCondition.Controls.Add(this.cmbCRCP_6);
        this.grpPatCondition.Controls.Add(this.cmbCRCP_7);
        this.grpPatCondition.Controls.Add(this.btnCRCPDelete);
        this.grpPatCondition.Controls.Add(this.btnCRCPSave);
        this.grpPatCondition.Controls.Add(this.lstPatCondition);
        this.grpPatCondition.Controls.Add(this.starCRCP_3);
        this.grpPatCondition.Controls.Add(this.lblCRCP_1);
        this.grpPatCondition.Controls.Add(this.starCRCP_1);
        this.grpPatCondition.Controls.Add(this.lblCRCP_3);
        this.grpPatCondition.Controls.Add(this.lblCRCP_4);
        this.grpPatCondition.Controls.Add(this.lblCRCP_5);
        this.grpPatCondition.Controls.Add(this.lblCRCP_6);
        this.grpPatCondition.Controls.Add(this.lblCRCP_7);
        this.grpPatCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grpPatCondition.ForeColor = System.Drawing.SystemColors.ControlText;
        this.grpPatCondition.Location = new System.Drawing.Point(6, 3);
        this.grpPatCondition.Name = "grpPatCondition";
        this.grpPatCondition.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.grpPatCondition.Size = new System.Drawing.Size(787, 299);
        this.grpPatCondition.TabIndex = 0;
        this.grpPatCondition.TabStop = false;
        //
        // btnCRCPHelp
        //
        this.btnCRCPHelp.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCPHelp.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCPHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCPHelp.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCPHelp.Location = new System.Drawing.Point(8, 260);
        this.btnCRCPHelp.Name = "btnCRCPHelp";
        this.btnCRCPHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCPHelp.Size = new System.Drawing.Size(73, 33);
        this.btnCRCPHelp.TabIndex = 16;
        this.btnCRCPHelp.Text = "Help";
        this.btnCRCPHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCRCPHelp.UseVisualStyleBackColor = false;
        this.btnCRCPHelp.Click += new System.EventHandler(this.BtnCRCPHelp_Click);
        //
        // chkCRCP_2
        //
        this.chkCRCP_2.BackColor = System.Drawing.SystemColors.Control;
        this.chkCRCP_2.Cursor = System.Windows.Forms.Cursors.Default;
        this.chkCRCP_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.chkCRCP_2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.chkCRCP_2.Location = new System.Drawing.Point(434, 48);
        this.chkCRCP_2.Name = "chkCRCP_2";
        this.chkCRCP_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.chkCRCP_2.Size = new System.Drawing.Size(313, 25);
        this.chkCRCP_2.TabIndex = 4;
        this.chkCRCP_2.Text = "The following conditions apply/ do not apply";
        this.chkCRCP_2.UseVisualStyleBackColor = false;
        //
        // cmbCRCP_1
        //
        this.cmbCRCP_1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCP_1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCP_1.BackColor = System.Drawing.Color.LightCyan;
        this.cmbCRCP_1.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCP_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCP_1.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCP_1.Items.AddRange(new object[] {
            "E1 - Spectacle Lenses",
            "E2 - Contact Lenses",
            "E3 - Spectacle Frames"});
        this.cmbCRCP_1.Location = new System.Drawing.Point(506, 16);
        this.cmbCRCP_1.Name = "cmbCRCP_1";
        this.cmbCRCP_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCP_1.Size = new System.Drawing.Size(249, 24);
        this.cmbCRCP_1.TabIndex = 2;
        //
        // cmbCRCP_3
        //
        this.cmbCRCP_3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCP_3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCP_3.BackColor = System.Drawing.Color.LightCyan;
        this.cmbCRCP_3.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCP_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCP_3.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCP_3.Items.AddRange(new object[] {
            "L1 - General Standard of 20 Degree ",
            "L2 - Replacement Due to Loss or Theft",
            "L3 -  Replacement Due to Breakage or Damage",
            "L4 - Replacement Due to Patient Preference",
            "L5 - Replacement Due to Medical Reason"});
        this.cmbCRCP_3.Location = new System.Drawing.Point(506, 88);
        this.cmbCRCP_3.Name = "cmbCRCP_3";
        this.cmbCRCP_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCP_3.Size = new System.Drawing.Size(249, 24);
        this.cmbCRCP_3.TabIndex = 6;
        //
        // cmbCRCP_4
        //
        this.cmbCRCP_4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCP_4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCP_4.BackColor = System.Drawing.Color.White;
        this.cmbCRCP_4.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCP_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCP_4.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCP_4.Items.AddRange(new object[] {
            "L1 - General Standard of 20 Degree ",
            "L2 - Replacement Due to Loss or Theft",
            "L3 -  Replacement Due to Breakage or Damage",
            "L4 - Replacement Due to Patient Preference",
            "L5 - Replacement Due to Medical Reason"});
        this.cmbCRCP_4.Location = new System.Drawing.Point(506, 120);
        this.cmbCRCP_4.Name = "cmbCRCP_4";
        this.cmbCRCP_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCP_4.Size = new System.Drawing.Size(249, 24);
        this.cmbCRCP_4.TabIndex = 9;
        //
        // cmbCRCP_5
        //
        this.cmbCRCP_5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCP_5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCP_5.BackColor = System.Drawing.Color.White;
        this.cmbCRCP_5.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCP_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCP_5.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCP_5.Items.AddRange(new object[] {
            "L1 - General Standard of 20 Degree ",
            "L2 - Replacement Due to Loss or Theft",
            "L3 -  Replacement Due to Breakage or Damage",
            "L4 - Replacement Due to Patient Preference",
            "L5 - Replacement Due to Medical Reason"});
        this.cmbCRCP_5.Location = new System.Drawing.Point(506, 152);
        this.cmbCRCP_5.Name = "cmbCRCP_5";
        this.cmbCRCP_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCP_5.Size = new System.Drawing.Size(249, 24);
        this.cmbCRCP_5.TabIndex = 11;
        //
        // cmbCRCP_6
        //
        this.cmbCRCP_6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCP_6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCP_6.BackColor = System.Drawing.Color.White;
        this.cmbCRCP_6.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCP_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCP_6.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCP_6.Items.AddRange(new object[] {
            "L1 - General Standard of 20 Degree ",
            "L2 - Replacement Due to Loss or Theft",
            "L3 -  Replacement Due to Breakage or Damage",
            "L4 - Replacement Due to Patient Preference",
            "L5 - Replacement Due to Medical Reason"});
        this.cmbCRCP_6.Location = new System.Drawing.Point(506, 184);
        this.cmbCRCP_6.Name = "cmbCRCP_6";
        this.cmbCRCP_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCP_6.Size = new System.Drawing.Size(249, 24);
        this.cmbCRCP_6.TabIndex = 13;
        //
        // cmbCRCP_7
        //
        this.cmbCRCP_7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCP_7.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCP_7.BackColor = System.Drawing.Color.White;
        this.cmbCRCP_7.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCP_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCP_7.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCP_7.Items.AddRange(new object[] {
            "L1 - General Standard of 20 Degree ",
            "L2 - Replacement Due to Loss or Theft",
            "L3 -  Replacement Due to Breakage or Damage",
            "L4 - Replacement Due to Patient Preference",
            "L5 - Replacement Due to Medical Reason"});
        this.cmbCRCP_7.Location = new System.Drawing.Point(506, 216);
        this.cmbCRCP_7.Name = "cmbCRCP_7";
        this.cmbCRCP_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCP_7.Size = new System.Drawing.Size(249, 24);
        this.cmbCRCP_7.TabIndex = 15;
        //
        // btnCRCPDelete
        //
        this.btnCRCPDelete.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCPDelete.CausesValidation = false;
        this.btnCRCPDelete.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCPDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCPDelete.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCPDelete.Location = new System.Drawing.Point(716, 250);
        this.btnCRCPDelete.Name = "btnCRCPDelete";
        this.btnCRCPDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCPDelete.Size = new System.Drawing.Size(65, 41);
        this.btnCRCPDelete.TabIndex = 18;
        this.btnCRCPDelete.Text = "&Delete";
        this.btnCRCPDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCRCPDelete.UseVisualStyleBackColor = false;
        this.btnCRCPDelete.Click += new System.EventHandler(this.BtnCRCPDelete_Click);
        //
        // btnCRCPSave
        //
        this.btnCRCPSave.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCPSave.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCPSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCPSave.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCPSave.Location = new System.Drawing.Point(636, 250);
        this.btnCRCPSave.Name = "btnCRCPSave";
        this.btnCRCPSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCPSave.Size = new System.Drawing.Size(65, 41);
        this.btnCRCPSave.TabIndex = 17;
        this.btnCRCPSave.Text = "&Save";
        this.btnCRCPSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCRCPSave.UseVisualStyleBackColor = false;
        this.btnCRCPSave.Click += new System.EventHandler(this.BtnCRCPSave_Click);
        //
        // lstPatCondition
        //
        this.lstPatCondition.BackColor = System.Drawing.SystemColors.Window;
        this.lstPatCondition.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lstPatCondition_Category,
            this.lstPatCondition_Apply,
            this.lstPatCondition_Indicator});
        this.lstPatCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lstPatCondition.ForeColor = System.Drawing.SystemColors.WindowText;
        this.lstPatCondition.FullRowSelect = true;
        this.lstPatCondition.GridLines = true;
        this.lstPatCondition.HideSelection = false;
        this.lstPatCondition.Location = new System.Drawing.Point(8, 16);
        this.lstPatCondition.Name = "lstPatCondition";
        this.lstPatCondition.Size = new System.Drawing.Size(384, 225);
        this.lstPatCondition.TabIndex = 0;
        this.lstPatCondition.UseCompatibleStateImageBehavior = false;
        this.lstPatCondition.View = System.Windows.Forms.View.Details;
        this.lstPatCondition.DoubleClick += new System.EventHandler(this.LstPatCondition_DoubleClick);
        //
        // lstPatCondition_Category
        //
        this.lstPatCondition_Category.Text = "Category";
        this.lstPatCondition_Category.Width = 67;
        //
        // lstPatCondition_Apply
        //
        this.lstPatCondition_Apply.Text = "Yes/No Condition";
        this.lstPatCondition_Apply.Width = 67;
        //
        // lstPatCondition_Indicator
        //
        this.lstPatCondition_Indicator.Text = "Condition Indicator";
        this.lstPatCondition_Indicator.Width = 223;
        //
        // starCRCP_3
        //
        this.starCRCP_3.BackColor = System.Drawing.SystemColors.Control;
        this.starCRCP_3.Cursor = System.Windows.Forms.Cursors.Default;
        this.starCRCP_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.starCRCP_3.ForeColor = System.Drawing.Color.Red;
        this.starCRCP_3.Location = new System.Drawing.Point(754, 88);
        this.starCRCP_3.Name = "starCRCP_3";
        this.starCRCP_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.starCRCP_3.Size = new System.Drawing.Size(11, 20);
        this.starCRCP_3.TabIndex = 7;
        this.starCRCP_3.Text = "*";
        this.starCRCP_3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        //
        // lblCRCP_1
        //
        this.lblCRCP_1.AutoSize = true;
        this.lblCRCP_1.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCP_1.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCP_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCP_1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCP_1.Location = new System.Drawing.Point(398, 20);
        this.lblCRCP_1.Name = "lblCRCP_1";
        this.lblCRCP_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCP_1.Size = new System.Drawing.Size(106, 16);
        this.lblCRCP_1.TabIndex = 1;
        this.lblCRCP_1.Text = "Vision Category:";
        this.lblCRCP_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // starCRCP_1
        //
        this.starCRCP_1.BackColor = System.Drawing.SystemColors.Control;
        this.starCRCP_1.Cursor = System.Windows.Forms.Cursors.Default;
        this.starCRCP_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.starCRCP_1.ForeColor = System.Drawing.Color.Red;
        this.starCRCP_1.Location = new System.Drawing.Point(754, 16);
        this.starCRCP_1.Name = "starCRCP_1";
        this.starCRCP_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.starCRCP_1.Size = new System.Drawing.Size(11, 20);
        this.starCRCP_1.TabIndex = 3;
        this.starCRCP_1.Text = "*";
        this.starCRCP_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        //
        // lblCRCP_3
        //
        this.lblCRCP_3.AutoSize = true;
        this.lblCRCP_3.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCP_3.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCP_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCP_3.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCP_3.Location = new System.Drawing.Point(427, 92);
        this.lblCRCP_3.Name = "lblCRCP_3";
        this.lblCRCP_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCP_3.Size = new System.Drawing.Size(77, 16);
        this.lblCRCP_3.TabIndex = 5;
        this.lblCRCP_3.Text = "Condition 1:";
        this.lblCRCP_3.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRCP_4
        //
        this.lblCRCP_4.AutoSize = true;
        this.lblCRCP_4.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCP_4.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCP_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCP_4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCP_4.Location = new System.Drawing.Point(427, 124);
        this.lblCRCP_4.Name = "lblCRCP_4";
        this.lblCRCP_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCP_4.Size = new System.Drawing.Size(77, 16);
        this.lblCRCP_4.TabIndex = 8;
        this.lblCRCP_4.Text = "Condition 2:";
        this.lblCRCP_4.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRCP_5
        //
        this.lblCRCP_5.AutoSize = true;
        this.lblCRCP_5.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCP_5.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCP_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCP_5.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCP_5.Location = new System.Drawing.Point(427, 156);
        this.lblCRCP_5.Name = "lblCRCP_5";
        this.lblCRCP_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCP_5.Size = new System.Drawing.Size(77, 16);
        this.lblCRCP_5.TabIndex = 10;
        this.lblCRCP_5.Text = "Condition 3:";
        this.lblCRCP_5.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRCP_6
        //
        this.lblCRCP_6.AutoSize = true;
        this.lblCRCP_6.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCP_6.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCP_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCP_6.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCP_6.Location = new System.Drawing.Point(427, 188);
        this.lblCRCP_6.Name = "lblCRCP_6";
        this.lblCRCP_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCP_6.Size = new System.Drawing.Size(77, 16);
        this.lblCRCP_6.TabIndex = 12;
        this.lblCRCP_6.Text = "Condition 4:";
        this.lblCRCP_6.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRCP_7
        //
        this.lblCRCP_7.AutoSize = true;
        this.lblCRCP_7.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCP_7.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCP_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCP_7.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCP_7.Location = new System.Drawing.Point(427, 220);
        this.lblCRCP_7.Name = "lblCRCP_7";
        this.lblCRCP_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCP_7.Size = new System.Drawing.Size(77, 16);
        this.lblCRCP_7.TabIndex = 14;
        this.lblCRCP_7.Text = "Condition 5:";
        this.lblCRCP_7.TextAlign = System.Drawing.ContentAlignment.TopRight;

        //
        // tabPageHomebound
        //
        this.tabPageHomebound.Controls.Add(this.grpEPSDT);
        this.tabPageHomebound.Controls.Add(this.grpHomeboundIndicator);
        this.tabPageHomebound.Location = new System.Drawing.Point(4, 22);
        this.tabPageHomebound.Name = "tabPageHomebound";
        this.tabPageHomebound.Size = new System.Drawing.Size(808, 427);
        this.tabPageHomebound.TabIndex = 2;
        this.tabPageHomebound.Text = "Homebound Indicator, EPSDT Referral";
        //
        // grpEPSDT  (EPSDT Referral GroupBox)
        //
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
        this.grpEPSDT.Location = new System.Drawing.Point(8, 165);
        this.grpEPSDT.Name = "grpEPSDT";
        this.grpEPSDT.Size = new System.Drawing.Size(790, 188);
        this.grpEPSDT.TabIndex = 1;
        this.grpEPSDT.TabStop = false;
        this.grpEPSDT.Text = "EPSDT Referral";
        //
        // cmbCRCE05
        //
        this.cmbCRCE05.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCE05.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCE05.BackColor = System.Drawing.Color.White;
        this.cmbCRCE05.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCE05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCE05.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCE05.Items.AddRange(new object[] {
            "AV - Available - Not Used",
            "NU - Not Used",
            "S2 - Under Treatment",
            "ST - New Services Requested"});
        this.cmbCRCE05.Location = new System.Drawing.Point(308, 104);
        this.cmbCRCE05.Name = "cmbCRCE05";
        this.cmbCRCE05.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCE05.Size = new System.Drawing.Size(273, 24);
        this.cmbCRCE05.TabIndex = 7;
        this.cmbCRCE05.Tag = "EPSDT Referral Condition 3";
        //
        // cmbCRCE04
        //
        this.cmbCRCE04.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCE04.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCE04.BackColor = System.Drawing.Color.White;
        this.cmbCRCE04.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCE04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCE04.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCE04.Items.AddRange(new object[] {
            "AV - Available - Not Used",
            "NU - Not Used",
            "S2 - Under Treatment",
            "ST - New Services Requested"});
        this.cmbCRCE04.Location = new System.Drawing.Point(308, 74);
        this.cmbCRCE04.Name = "cmbCRCE04";
        this.cmbCRCE04.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCE04.Size = new System.Drawing.Size(273, 24);
        this.cmbCRCE04.TabIndex = 5;
        this.cmbCRCE04.Tag = "EPSDT Referral Condition 2";
        //
        // chkCRCE02
        //
        this.chkCRCE02.AutoSize = true;
        this.chkCRCE02.BackColor = System.Drawing.SystemColors.Control;
        this.chkCRCE02.Cursor = System.Windows.Forms.Cursors.Default;
        this.chkCRCE02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.chkCRCE02.ForeColor = System.Drawing.SystemColors.ControlText;
        this.chkCRCE02.Location = new System.Drawing.Point(231, 19);
        this.chkCRCE02.Name = "chkCRCE02";
        this.chkCRCE02.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.chkCRCE02.Size = new System.Drawing.Size(278, 20);
        this.chkCRCE02.TabIndex = 0;
        this.chkCRCE02.Text = "An EPSDT referral was given to the patient";
        this.chkCRCE02.UseVisualStyleBackColor = false;
        this.chkCRCE02.CheckedChanged += new System.EventHandler(this.ChkCRCE02_CheckedChanged);
        //
        // cmbCRCE03
        //
        this.cmbCRCE03.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cmbCRCE03.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbCRCE03.BackColor = System.Drawing.Color.LightCyan;
        this.cmbCRCE03.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmbCRCE03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.cmbCRCE03.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbCRCE03.Items.AddRange(new object[] {
            "AV - Available - Not Used",
            "NU - Not Used",
            "S2 - Under Treatment",
            "ST - New Services Requested"});
        this.cmbCRCE03.Location = new System.Drawing.Point(308, 44);
        this.cmbCRCE03.Name = "cmbCRCE03";
        this.cmbCRCE03.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmbCRCE03.Size = new System.Drawing.Size(273, 24);
        this.cmbCRCE03.TabIndex = 2;
        this.cmbCRCE03.Tag = "EPSDT Referral Condition 1";
        this.cmbCRCE03.SelectedIndexChanged += new System.EventHandler(this.CmbCRCE03_SelectedIndexChanged);
        //
        // lblCRCE05
        //
        this.lblCRCE05.AutoSize = true;
        this.lblCRCE05.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCE05.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCE05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCE05.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCE05.Location = new System.Drawing.Point(228, 107);
        this.lblCRCE05.Name = "lblCRCE05";
        this.lblCRCE05.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCE05.Size = new System.Drawing.Size(74, 16);
        this.lblCRCE05.TabIndex = 6;
        this.lblCRCE05.Text = "Condition 3";
        this.lblCRCE05.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRCE04
        //
        this.lblCRCE04.AutoSize = true;
        this.lblCRCE04.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCE04.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCE04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCE04.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCE04.Location = new System.Drawing.Point(228, 77);
        this.lblCRCE04.Name = "lblCRCE04";
        this.lblCRCE04.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCE04.Size = new System.Drawing.Size(74, 16);
        this.lblCRCE04.TabIndex = 4;
        this.lblCRCE04.Text = "Condition 2";
        this.lblCRCE04.TextAlign = System.Drawing.ContentAlignment.TopRight;
        //
        // lblCRCE03
        //
        this.lblCRCE03.AutoSize = true;
        this.lblCRCE03.BackColor = System.Drawing.SystemColors.Control;
        this.lblCRCE03.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblCRCE03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCRCE03.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblCRCE03.Location = new System.Drawing.Point(228, 47);
        this.lblCRCE03.Name = "lblCRCE03";
        this.lblCRCE03.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblCRCE03.Size = new System.Drawing.Size(74, 16);
        this.lblCRCE03.TabIndex = 1;
        this.lblCRCE03.Text = "Condition 1";
        this.lblCRCE03.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // btnCRCEClear
        this.btnCRCEClear.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCEClear.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCEClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCEClear.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCEClear.Location = new System.Drawing.Point(719, 136);
        this.btnCRCEClear.Name = "btnCRCEClear";
        this.btnCRCEClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCEClear.Size = new System.Drawing.Size(65, 41);
        this.btnCRCEClear.TabIndex = 9;
        this.btnCRCEClear.Text = "Clear";
        this.btnCRCEClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnCRCEClear.UseVisualStyleBackColor = false;
        this.btnCRCEClear.Click += new System.EventHandler(this.BtnCRCEClear_Click);
        // btnCRCEHelp
        this.btnCRCEHelp.BackColor = System.Drawing.SystemColors.Control;
        this.btnCRCEHelp.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnCRCEHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnCRCEHelp.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnCRCEHelp.Location = new System.Drawing.Point(7, 144);
        this.btnCRCEHelp.Name = "btnCRCEHelp";
        this.btnCRCEHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnCRCEHelp.Size = new System.Drawing.Size(73, 33);
        this.btnCRCEHelp.TabIndex = 10;
        this.btnCRCEHelp.Text = "Help";
    }
}
