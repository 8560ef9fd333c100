namespace HIPAAClaimEntry {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class CntrlProfessionalLines : UserControl, HIPAAClaimEntry.Classes.IClaimControl, HIPAAUtilities.Database.IAutocompleteCtrl
    {
        private void InitializeComponentPart2()
        {

            //'
            //'lblCR210
            //'
            this.lblCR210.BackColor = System.Drawing.SystemColors.Control;
            this.lblCR210.Cursor = Cursors.Default;
            this.lblCR210.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCR210.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCR210.Location = new System.Drawing.Point(129, 53);
            this.lblCR210.Name = "lblCR210";
            this.lblCR210.RightToLeft = RightToLeft.No;
            this.lblCR210.Size = new System.Drawing.Size(153, 16);
            this.lblCR210.TabIndex = 19;
            this.lblCR210.Text = "Patient Condition Desc1:";
            this.lblCR210.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'lblCR211
            //'
            this.lblCR211.AutoSize = true;
            this.lblCR211.BackColor = System.Drawing.SystemColors.Control;
            this.lblCR211.Cursor = Cursors.Default;
            this.lblCR211.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCR211.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCR211.Location = new System.Drawing.Point(129, 85);
            this.lblCR211.Name = "lblCR211";
            this.lblCR211.RightToLeft = RightToLeft.No;
            this.lblCR211.Size = new System.Drawing.Size(153, 16);
            this.lblCR211.TabIndex = 21;
            this.lblCR211.Text = "Patient Condition Desc2:";
            this.lblCR211.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'lblCR208
            //'
            this.lblCR208.AutoSize = true;
            this.lblCR208.BackColor = System.Drawing.SystemColors.Control;
            this.lblCR208.Cursor = Cursors.Default;
            this.lblCR208.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCR208.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCR208.Location = new System.Drawing.Point(171, 21);
            this.lblCR208.Name = "lblCR208";
            this.lblCR208.RightToLeft = RightToLeft.No;
            this.lblCR208.Size = new System.Drawing.Size(111, 16);
            this.lblCR208.TabIndex = 15;
            this.lblCR208.Text = "Patient Condition:";
            this.lblCR208.TextAlign = System.Drawing.ContentAlignment.TopRight;

            //'
            //'starCR208
            //'
            this.starCR208.BackColor = System.Drawing.SystemColors.Control;
            this.starCR208.Cursor = Cursors.Default;
            this.starCR208.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCR208.ForeColor = System.Drawing.Color.Red;
            this.starCR208.Location = new System.Drawing.Point(651, 17);
            this.starCR208.Name = "starCR208";
            this.starCR208.RightToLeft = RightToLeft.No;
            this.starCR208.Size = new System.Drawing.Size(12, 19);
            this.starCR208.TabIndex = 17;
            this.starCR208.Text = "*";
            this.starCR208.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'cmbCR208
            //'
            this.cmbCR208.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCR208.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCR208.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCR208.Cursor = Cursors.Default;
            this.cmbCR208.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCR208.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCR208.Items.AddRange(new object[] { "C - Chronic Condition", "D - Non-acute", "E - Non-Life Treatening", "F - Routine", "G - Symptomatic", "M - Acute Manifestation of a Chronic Condition", "A - Acute Condition" });
            this.cmbCR208.Location = new System.Drawing.Point(288, 18);
            this.cmbCR208.Name = "cmbCR208";
            this.cmbCR208.RightToLeft = RightToLeft.No;
            this.cmbCR208.Size = new System.Drawing.Size(361, 24);
            this.cmbCR208.TabIndex = 16;
            //'
            //'tabCntrlAddI_DME
            //'
            this.tabCntrlAddI_DME.Controls.Add(this.grpDMECert);
            this.tabCntrlAddI_DME.Controls.Add(this.grpDMEService);
            this.tabCntrlAddI_DME.Controls.Add(this.btnHelpDME);
            this.tabCntrlAddI_DME.Location = new System.Drawing.Point(4, 58);
            this.tabCntrlAddI_DME.Name = "tabCntrlAddI_DME";
            this.tabCntrlAddI_DME.Size = new System.Drawing.Size(813, 260);
            this.tabCntrlAddI_DME.TabIndex = 2;
            this.tabCntrlAddI_DME.Text = "DME";
            //'
            //'grpDMECert
            //'
            this.grpDMECert.BackColor = System.Drawing.SystemColors.Control;
            this.grpDMECert.Controls.Add(this.descCR303);
            this.grpDMECert.Controls.Add(this.btnCRC3Clear);
            this.grpDMECert.Controls.Add(this.btnCRC3Save);
            this.grpDMECert.Controls.Add(this.cmbCR301);
            this.grpDMECert.Controls.Add(this.txtCR303);
            this.grpDMECert.Controls.Add(this.lblCR301);
            this.grpDMECert.Controls.Add(this.lblCR303);
            this.grpDMECert.Controls.Add(this.starCR301);
            this.grpDMECert.Controls.Add(this.starCR303);
            this.grpDMECert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpDMECert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpDMECert.Location = new System.Drawing.Point(453, 19);
            this.grpDMECert.Name = "grpDMECert";
            this.grpDMECert.RightToLeft = RightToLeft.No;
            this.grpDMECert.Size = new System.Drawing.Size(346, 180);
            this.grpDMECert.TabIndex = 0;
            this.grpDMECert.TabStop = false;
            this.grpDMECert.Text = "Durable Medical Equipment Certification";
            //'
            //'descCR303
            //'
            this.descCR303.AutoSize = true;
            this.descCR303.Location = new System.Drawing.Point(203, 80);
            this.descCR303.Name = "descCR303";
            this.descCR303.Size = new System.Drawing.Size(51, 16);
            this.descCR303.TabIndex = 9;
            this.descCR303.Text = "Months";
            //'
            //'btnCRC3Clear
            //'
            this.btnCRC3Clear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRC3Clear.CausesValidation = false;
            this.btnCRC3Clear.Cursor = Cursors.Default;
            this.btnCRC3Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRC3Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRC3Clear.Location = new System.Drawing.Point(189, 133);
            this.btnCRC3Clear.Name = "btnCRC3Clear";
            this.btnCRC3Clear.RightToLeft = RightToLeft.No;
            this.btnCRC3Clear.Size = new System.Drawing.Size(65, 41);
            this.btnCRC3Clear.TabIndex = 7;
            this.btnCRC3Clear.Text = "&Clear";
            this.btnCRC3Clear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCRC3Clear.UseVisualStyleBackColor = false;
            this.btnCRC3Clear.Click += new System.EventHandler(this.BtnCRC3Clear_Click);
            //'
            //'btnCRC3Save
            //'
            this.btnCRC3Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRC3Save.Cursor = Cursors.Default;
            this.btnCRC3Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRC3Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRC3Save.Location = new System.Drawing.Point(261, 133);
            this.btnCRC3Save.Name = "btnCRC3Save";
            this.btnCRC3Save.RightToLeft = RightToLeft.No;
            this.btnCRC3Save.Size = new System.Drawing.Size(65, 41);
            this.btnCRC3Save.TabIndex = 8;
            this.btnCRC3Save.Text = "&Save";
            this.btnCRC3Save.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCRC3Save.UseVisualStyleBackColor = false;
            this.btnCRC3Save.Click += new System.EventHandler(this.BtnCRC3Save_Click);
            //'
            //'cmbCR301
            //'
            this.cmbCR301.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCR301.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCR301.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCR301.Cursor = Cursors.Default;
            this.cmbCR301.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCR301.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCR301.Items.AddRange(new object[] { "I - Initial", "R-  Renewal", "S - Revised" });
            this.cmbCR301.Location = new System.Drawing.Point(13, 43);
            this.cmbCR301.Name = "cmbCR301";
            this.cmbCR301.RightToLeft = RightToLeft.No;
            this.cmbCR301.Size = new System.Drawing.Size(313, 24);
            this.cmbCR301.TabIndex = 1;
            //'
            //'txtCR303
            //'
            this.txtCR303.AcceptsReturn = true;
            this.txtCR303.BackColor = System.Drawing.Color.LightCyan;
            this.txtCR303.CharacterCasing = CharacterCasing.Upper;
            this.txtCR303.Cursor = Cursors.IBeam;
            this.txtCR303.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCR303.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCR303.Location = new System.Drawing.Point(110, 77);
            this.txtCR303.MaxLength = 15;
            this.txtCR303.Name = "txtCR303";
            this.txtCR303.RightToLeft = RightToLeft.No;
            this.txtCR303.Size = new System.Drawing.Size(78, 22);
            this.txtCR303.TabIndex = 4;
            this.txtCR303.TextAlign = HorizontalAlignment.Right;
            this.txtCR303.KeyPress += new KeyPressEventHandler(this.TxtCR303_KeyPress);
            //'
            //'lblCR301
            //'
            this.lblCR301.AutoSize = true;
            this.lblCR301.BackColor = System.Drawing.SystemColors.Control;
            this.lblCR301.Cursor = Cursors.Default;
            this.lblCR301.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCR301.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCR301.Location = new System.Drawing.Point(10, 24);
            this.lblCR301.Name = "lblCR301";
            this.lblCR301.RightToLeft = RightToLeft.No;
            this.lblCR301.Size = new System.Drawing.Size(151, 16);
            this.lblCR301.TabIndex = 0;
            this.lblCR301.Text = "Certification Type Code:";
            this.lblCR301.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'lblCR303
            //'
            this.lblCR303.AutoSize = true;
            this.lblCR303.BackColor = System.Drawing.SystemColors.Control;
            this.lblCR303.Cursor = Cursors.Default;
            this.lblCR303.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCR303.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCR303.Location = new System.Drawing.Point(10, 80);
            this.lblCR303.Name = "lblCR303";
            this.lblCR303.RightToLeft = RightToLeft.No;
            this.lblCR303.Size = new System.Drawing.Size(94, 16);
            this.lblCR303.TabIndex = 3;
            this.lblCR303.Text = "DME Duration:";
            this.lblCR303.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'starCR301
            //'
            this.starCR301.BackColor = System.Drawing.SystemColors.Control;
            this.starCR301.Cursor = Cursors.Default;
            this.starCR301.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCR301.ForeColor = System.Drawing.Color.Red;
            this.starCR301.Location = new System.Drawing.Point(327, 43);
            this.starCR301.Name = "starCR301";
            this.starCR301.RightToLeft = RightToLeft.No;
            this.starCR301.Size = new System.Drawing.Size(13, 18);
            this.starCR301.TabIndex = 2;
            this.starCR301.Text = "*";
            this.starCR301.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'starCR303
            //'
            this.starCR303.BackColor = System.Drawing.SystemColors.Control;
            this.starCR303.Cursor = Cursors.Default;
            this.starCR303.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCR303.ForeColor = System.Drawing.Color.Red;
            this.starCR303.Location = new System.Drawing.Point(190, 76);
            this.starCR303.Name = "starCR303";
            this.starCR303.RightToLeft = RightToLeft.No;
            this.starCR303.Size = new System.Drawing.Size(13, 16);
            this.starCR303.TabIndex = 5;
            this.starCR303.Text = "*";
            this.starCR303.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'grpDMEService
            //'
            this.grpDMEService.Controls.Add(this.cmbSV506);
            this.grpDMEService.Controls.Add(this.starSV506);
            this.grpDMEService.Controls.Add(this.lblSV506);
            this.grpDMEService.Controls.Add(this.txtSV504);
            this.grpDMEService.Controls.Add(this.starSV504);
            this.grpDMEService.Controls.Add(this.lblSV504);
            this.grpDMEService.Controls.Add(this.txtSV505);
            this.grpDMEService.Controls.Add(this.starSV505);
            this.grpDMEService.Controls.Add(this.lblSV505);
            this.grpDMEService.Controls.Add(this.descSV503);
            this.grpDMEService.Controls.Add(this.txtSV503);
            this.grpDMEService.Controls.Add(this.starSV503);
            this.grpDMEService.Controls.Add(this.lblSV503);
            this.grpDMEService.Controls.Add(this.btnSV5Clear);
            this.grpDMEService.Controls.Add(this.btnSV5Save);
            this.grpDMEService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpDMEService.Location = new System.Drawing.Point(8, 19);
            this.grpDMEService.Name = "grpDMEService";
            this.grpDMEService.Size = new System.Drawing.Size(439, 180);
            this.grpDMEService.TabIndex = 7;
            this.grpDMEService.TabStop = false;
            this.grpDMEService.Text = "Durable Medical Equipment Service";
            //'
            //'cmbSV506
            //'
            this.cmbSV506.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV506.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV506.BackColor = System.Drawing.Color.LightCyan;
            this.cmbSV506.Cursor = Cursors.Default;
            this.cmbSV506.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV506.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV506.Items.AddRange(new object[] { "1 - Weekly", "4 - Monthly", "6 - Daily" });
            this.cmbSV506.Location = new System.Drawing.Point(194, 102);
            this.cmbSV506.Name = "cmbSV506";
            this.cmbSV506.RightToLeft = RightToLeft.No;
            this.cmbSV506.Size = new System.Drawing.Size(225, 24);
            this.cmbSV506.TabIndex = 22;
            //'
            //'starSV506
            //'
            this.starSV506.BackColor = System.Drawing.SystemColors.Control;
            this.starSV506.Cursor = Cursors.Default;
            this.starSV506.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSV506.ForeColor = System.Drawing.Color.Red;
            this.starSV506.Location = new System.Drawing.Point(420, 102);
            this.starSV506.Name = "starSV506";
            this.starSV506.RightToLeft = RightToLeft.No;
            this.starSV506.Size = new System.Drawing.Size(13, 18);
            this.starSV506.TabIndex = 23;
            this.starSV506.Text = "*";
            this.starSV506.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'lblSV506
            //'
            this.lblSV506.AutoSize = true;
            this.lblSV506.Location = new System.Drawing.Point(24, 105);
            this.lblSV506.Name = "lblSV506";
            this.lblSV506.Size = new System.Drawing.Size(164, 16);
            this.lblSV506.TabIndex = 21;
            this.lblSV506.Text = "Rental Unit Price Indicator:";
            //'
            //'txtSV504
            //'
            this.txtSV504.AcceptsReturn = true;
            this.txtSV504.BackColor = System.Drawing.Color.LightCyan;
            this.txtSV504.CharacterCasing = CharacterCasing.Upper;
            this.txtSV504.Cursor = Cursors.IBeam;
            this.txtSV504.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV504.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV504.Location = new System.Drawing.Point(194, 47);
            this.txtSV504.MaxLength = 18;
            this.txtSV504.Name = "txtSV504";
            this.txtSV504.RightToLeft = RightToLeft.No;
            this.txtSV504.Size = new System.Drawing.Size(78, 22);
            this.txtSV504.TabIndex = 19;
            this.txtSV504.TextAlign = HorizontalAlignment.Right;
            this.txtSV504.KeyPress += new KeyPressEventHandler(this.TxtSV504_KeyPress);
            //'
            //'starSV504
            //'
            this.starSV504.BackColor = System.Drawing.SystemColors.Control;
            this.starSV504.Cursor = Cursors.Default;
            this.starSV504.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSV504.ForeColor = System.Drawing.Color.Red;
            this.starSV504.Location = new System.Drawing.Point(272, 46);
            this.starSV504.Name = "starSV504";
            this.starSV504.RightToLeft = RightToLeft.No;
            this.starSV504.Size = new System.Drawing.Size(13, 16);
            this.starSV504.TabIndex = 20;
            this.starSV504.Text = "*";
            this.starSV504.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'lblSV504
            //'
            this.lblSV504.AutoSize = true;
            this.lblSV504.Location = new System.Drawing.Point(71, 50);
            this.lblSV504.Name = "lblSV504";
            this.lblSV504.Size = new System.Drawing.Size(117, 16);
            this.lblSV504.TabIndex = 18;
            this.lblSV504.Text = "DME Rental Price:";
            //'
            //'txtSV505
            //'
            this.txtSV505.AcceptsReturn = true;
            this.txtSV505.BackColor = System.Drawing.Color.LightCyan;
            this.txtSV505.CharacterCasing = CharacterCasing.Upper;
            this.txtSV505.Cursor = Cursors.IBeam;
            this.txtSV505.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV505.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV505.Location = new System.Drawing.Point(194, 74);
            this.txtSV505.MaxLength = 18;
            this.txtSV505.Name = "txtSV505";
            this.txtSV505.RightToLeft = RightToLeft.No;
            this.txtSV505.Size = new System.Drawing.Size(78, 22);
            this.txtSV505.TabIndex = 16;
            this.txtSV505.TextAlign = HorizontalAlignment.Right;
            this.txtSV505.KeyPress += new KeyPressEventHandler(this.TxtSV505_KeyPress);
            //'
            //'starSV505
            //'
            this.starSV505.BackColor = System.Drawing.SystemColors.Control;
            this.starSV505.Cursor = Cursors.Default;
            this.starSV505.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSV505.ForeColor = System.Drawing.Color.Red;
            this.starSV505.Location = new System.Drawing.Point(272, 73);
            this.starSV505.Name = "starSV505";
            this.starSV505.RightToLeft = RightToLeft.No;
            this.starSV505.Size = new System.Drawing.Size(13, 16);
            this.starSV505.TabIndex = 17;
            this.starSV505.Text = "*";
            this.starSV505.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'lblSV505
            //'
            this.lblSV505.AutoSize = true;
            this.lblSV505.Location = new System.Drawing.Point(57, 78);
            this.lblSV505.Name = "lblSV505";
            this.lblSV505.Size = new System.Drawing.Size(135, 16);
            this.lblSV505.TabIndex = 15;
            this.lblSV505.Text = "DME Purchase Price:";
            //'
            //'descSV503
            //'
            this.descSV503.AutoSize = true;
            this.descSV503.Location = new System.Drawing.Point(291, 22);
            this.descSV503.Name = "descSV503";
            this.descSV503.Size = new System.Drawing.Size(40, 16);
            this.descSV503.TabIndex = 14;
            this.descSV503.Text = "Days";
            //'
            //'txtSV503
            //'
            this.txtSV503.AcceptsReturn = true;
            this.txtSV503.BackColor = System.Drawing.Color.LightCyan;
            this.txtSV503.CharacterCasing = CharacterCasing.Upper;
            this.txtSV503.Cursor = Cursors.IBeam;
            this.txtSV503.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV503.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV503.Location = new System.Drawing.Point(194, 19);
            this.txtSV503.MaxLength = 15;
            this.txtSV503.Name = "txtSV503";
            this.txtSV503.RightToLeft = RightToLeft.No;
            this.txtSV503.Size = new System.Drawing.Size(78, 22);
            this.txtSV503.TabIndex = 12;
            this.txtSV503.TextAlign = HorizontalAlignment.Right;
            this.txtSV503.KeyPress += new KeyPressEventHandler(this.TxtSV503_KeyPress);
            //'
            //'starSV503
            //'
            this.starSV503.BackColor = System.Drawing.SystemColors.Control;
            this.starSV503.Cursor = Cursors.Default;
            this.starSV503.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSV503.ForeColor = System.Drawing.Color.Red;
            this.starSV503.Location = new System.Drawing.Point(272, 18);
            this.starSV503.Name = "starSV503";
            this.starSV503.RightToLeft = RightToLeft.No;
            this.starSV503.Size = new System.Drawing.Size(13, 16);
            this.starSV503.TabIndex = 13;
            this.starSV503.Text = "*";
            this.starSV503.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'lblSV503
            //'
            this.lblSV503.AutoSize = true;
            this.lblSV503.Location = new System.Drawing.Point(13, 22);
            this.lblSV503.Name = "lblSV503";
            this.lblSV503.Size = new System.Drawing.Size(179, 16);
            this.lblSV503.TabIndex = 11;
            this.lblSV503.Text = "Length of Medical Necessity:";
            //'
            //'btnSV5Clear
            //'
            this.btnSV5Clear.BackColor = System.Drawing.SystemColors.Control;
            this.btnSV5Clear.CausesValidation = false;
            this.btnSV5Clear.Cursor = Cursors.Default;
            this.btnSV5Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSV5Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSV5Clear.Location = new System.Drawing.Point(282, 132);
            this.btnSV5Clear.Name = "btnSV5Clear";
            this.btnSV5Clear.RightToLeft = RightToLeft.No;
            this.btnSV5Clear.Size = new System.Drawing.Size(65, 41);
            this.btnSV5Clear.TabIndex = 9;
            this.btnSV5Clear.Text = "&Clear";
            this.btnSV5Clear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSV5Clear.UseVisualStyleBackColor = false;
            this.btnSV5Clear.Click += new System.EventHandler(this.BtnSV5Clear_Click);
            //'
            //'btnSV5Save
            //'
            this.btnSV5Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnSV5Save.Cursor = Cursors.Default;
            this.btnSV5Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSV5Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSV5Save.Location = new System.Drawing.Point(354, 132);
            this.btnSV5Save.Name = "btnSV5Save";
            this.btnSV5Save.RightToLeft = RightToLeft.No;
            this.btnSV5Save.Size = new System.Drawing.Size(65, 41);
            this.btnSV5Save.TabIndex = 10;
            this.btnSV5Save.Text = "&Save";
            this.btnSV5Save.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSV5Save.UseVisualStyleBackColor = false;
            this.btnSV5Save.Click += new System.EventHandler(this.BtnSV5Save_Click);
            //'
            //'btnHelpDME
            //'
            this.btnHelpDME.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpDME.Cursor = Cursors.Default;
            this.btnHelpDME.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpDME.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelpDME.Location = new System.Drawing.Point(8, 205);
            this.btnHelpDME.Name = "btnHelpDME";
            this.btnHelpDME.RightToLeft = RightToLeft.No;
            this.btnHelpDME.Size = new System.Drawing.Size(65, 36);
            this.btnHelpDME.TabIndex = 6;
            this.btnHelpDME.Text = "Help";
            this.btnHelpDME.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelpDME.UseVisualStyleBackColor = false;
            this.tabCntrlAddI_Oxygen.Controls.Add(this.grpHomeOxygenTherapyInformation);
            this.tabCntrlAddI_Oxygen.Location = new System.Drawing.Point(4, 58);
            this.tabCntrlAddI_Oxygen.Name = "tabCntrlAddI_Oxygen";
            this.tabCntrlAddI_Oxygen.Size = new System.Drawing.Size(813, 260);
            this.tabCntrlAddI_Oxygen.TabIndex = 3;
            this.tabCntrlAddI_Oxygen.Text = "Home Oxygen";
            //'
            //'grpHomeOxygenTherapyInformation
            //'
            this.grpHomeOxygenTherapyInformation.BackColor = System.Drawing.SystemColors.Control;
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.btnHelpCR5);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.btnCR5Save);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.cmbCertType);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.txtCertCount);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.txtBlood);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.txtOxygen);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.cmbCR512);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.chkCR513);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.chkCR514);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.chkCR515);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.btnCR5Clear);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.lblCertType);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.lblCertCount);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.lblBlood);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.lblOxygen);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.lblCR512);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.starCertType);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.starCertCount);
            this.grpHomeOxygenTherapyInformation.Controls.Add(this.starOxygen);
            this.grpHomeOxygenTherapyInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpHomeOxygenTherapyInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpHomeOxygenTherapyInformation.Location = new System.Drawing.Point(32, 7);
            this.grpHomeOxygenTherapyInformation.Name = "grpHomeOxygenTherapyInformation";
            this.grpHomeOxygenTherapyInformation.RightToLeft = RightToLeft.No;
            this.grpHomeOxygenTherapyInformation.Size = new System.Drawing.Size(745, 274);
            this.grpHomeOxygenTherapyInformation.TabIndex = 0;
            this.grpHomeOxygenTherapyInformation.TabStop = false;
            this.grpHomeOxygenTherapyInformation.Text = "Home Oxygen Therapy Information";
            //'
            //'btnHelpCR5
            //'
            this.btnHelpCR5.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpCR5.Cursor = Cursors.Default;
            this.btnHelpCR5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpCR5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelpCR5.Location = new System.Drawing.Point(6, 227);
            this.btnHelpCR5.Name = "btnHelpCR5";
            this.btnHelpCR5.RightToLeft = RightToLeft.No;
            this.btnHelpCR5.Size = new System.Drawing.Size(65, 41);
            this.btnHelpCR5.TabIndex = 16;
            this.btnHelpCR5.Text = "Help";
            this.btnHelpCR5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelpCR5.UseVisualStyleBackColor = false;
            //'
            //'btnCR5Save
            //'
            this.btnCR5Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnCR5Save.Cursor = Cursors.Default;
            this.btnCR5Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCR5Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCR5Save.Location = new System.Drawing.Point(602, 227);
            this.btnCR5Save.Name = "btnCR5Save";
            this.btnCR5Save.RightToLeft = RightToLeft.No;
            this.btnCR5Save.Size = new System.Drawing.Size(65, 41);
            this.btnCR5Save.TabIndex = 17;
            this.btnCR5Save.Text = "&Save";
            this.btnCR5Save.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCR5Save.UseVisualStyleBackColor = false;
            this.btnCR5Save.Click += new System.EventHandler(this.BtnCR5Save_Click);
            //'
            //'cmbCertType
            //'
            this.cmbCertType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCertType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCertType.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCertType.Cursor = Cursors.Default;
            this.cmbCertType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCertType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCertType.Items.AddRange(new object[] { "I - Initial", "R - Renewal", "S - Revised" });
            this.cmbCertType.Location = new System.Drawing.Point(224, 24);
            this.cmbCertType.Name = "cmbCertType";
            this.cmbCertType.RightToLeft = RightToLeft.No;
            this.cmbCertType.Size = new System.Drawing.Size(353, 24);
            this.cmbCertType.TabIndex = 1;
            //'
            //'txtCertCount
            //'
            this.txtCertCount.AcceptsReturn = true;
            this.txtCertCount.BackColor = System.Drawing.Color.LightCyan;
            this.txtCertCount.Cursor = Cursors.IBeam;
            this.txtCertCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCertCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCertCount.Location = new System.Drawing.Point(224, 56);
            this.txtCertCount.MaxLength = 15;
            this.txtCertCount.Name = "txtCertCount";
            this.txtCertCount.RightToLeft = RightToLeft.No;
            this.txtCertCount.Size = new System.Drawing.Size(97, 22);
            this.txtCertCount.TabIndex = 4;
            this.txtCertCount.TextAlign = HorizontalAlignment.Right;
            //'
            //'txtBlood
            //'
            this.txtBlood.AcceptsReturn = true;
            this.txtBlood.BackColor = System.Drawing.Color.White;
            this.txtBlood.Cursor = Cursors.IBeam;
            this.txtBlood.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBlood.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBlood.Location = new System.Drawing.Point(224, 88);
            this.txtBlood.MaxLength = 15;
            this.txtBlood.Name = "txtBlood";
            this.txtBlood.RightToLeft = RightToLeft.No;
            this.txtBlood.Size = new System.Drawing.Size(97, 22);
            this.txtBlood.TabIndex = 7;
            this.txtBlood.TextAlign = HorizontalAlignment.Right;
            //'
            //'txtOxygen
            //'
            this.txtOxygen.AcceptsReturn = true;
            this.txtOxygen.BackColor = System.Drawing.Color.LightCyan;
            this.txtOxygen.Cursor = Cursors.IBeam;
            this.txtOxygen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOxygen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOxygen.Location = new System.Drawing.Point(224, 120);
            this.txtOxygen.MaxLength = 15;
            this.txtOxygen.Name = "txtOxygen";
            this.txtOxygen.RightToLeft = RightToLeft.No;
            this.txtOxygen.Size = new System.Drawing.Size(97, 22);
            this.txtOxygen.TabIndex = 9;
            this.txtOxygen.TextAlign = HorizontalAlignment.Right;
            //'
            //'cmbCR512
            //'
            this.cmbCR512.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCR512.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCR512.BackColor = System.Drawing.Color.White;
            this.cmbCR512.Cursor = Cursors.Default;
            this.cmbCR512.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCR512.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCR512.Items.AddRange(new object[] { "E - Exercising", "R - At rest on room air", "S - Sleeping" });
            this.cmbCR512.Location = new System.Drawing.Point(224, 152);
            this.cmbCR512.Name = "cmbCR512";
            this.cmbCR512.RightToLeft = RightToLeft.No;
            this.cmbCR512.Size = new System.Drawing.Size(353, 24);
            this.cmbCR512.TabIndex = 12;
            //'
            //'chkCR513
            //'
            this.chkCR513.AutoSize = true;
            this.chkCR513.BackColor = System.Drawing.SystemColors.Control;
            this.chkCR513.Cursor = Cursors.Default;
            this.chkCR513.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCR513.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCR513.Location = new System.Drawing.Point(224, 178);
            this.chkCR513.Name = "chkCR513";
            this.chkCR513.RightToLeft = RightToLeft.No;
            this.chkCR513.Size = new System.Drawing.Size(363, 20);
            this.chkCR513.TabIndex = 13;
            this.chkCR513.Text = "Dependent Edema Suggesting Congestive Heart Failure";
            this.chkCR513.UseVisualStyleBackColor = false;
            //'
            //'chkCR514
            //'
            this.chkCR514.AutoSize = true;
            this.chkCR514.BackColor = System.Drawing.SystemColors.Control;
            this.chkCR514.Cursor = Cursors.Default;
            this.chkCR514.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCR514.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCR514.Location = new System.Drawing.Point(224, 200);
            this.chkCR514.Name = "chkCR514";
            this.chkCR514.RightToLeft = RightToLeft.No;
            this.chkCR514.Size = new System.Drawing.Size(223, 20);
            this.chkCR514.TabIndex = 14;
            this.chkCR514.Text = "Pulmonale on Electrocardiogram";
            this.chkCR514.UseVisualStyleBackColor = false;
            //'
            //'chkCR515
            //'
            this.chkCR515.AutoSize = true;
            this.chkCR515.BackColor = System.Drawing.SystemColors.Control;
            this.chkCR515.Cursor = Cursors.Default;
            this.chkCR515.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCR515.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCR515.Location = new System.Drawing.Point(224, 223);
            this.chkCR515.Name = "chkCR515";
            this.chkCR515.RightToLeft = RightToLeft.No;
            this.chkCR515.Size = new System.Drawing.Size(356, 20);
            this.chkCR515.TabIndex = 15;
            this.chkCR515.Text = "Erythrocythemia with a hematorit greater than 56 percent";
            this.chkCR515.UseVisualStyleBackColor = false;
            //'
            //'btnCR5Clear
            //'
            this.btnCR5Clear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCR5Clear.CausesValidation = false;
            this.btnCR5Clear.Cursor = Cursors.Default;
            this.btnCR5Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCR5Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCR5Clear.Location = new System.Drawing.Point(674, 227);
            this.btnCR5Clear.Name = "btnCR5Clear";
            this.btnCR5Clear.RightToLeft = RightToLeft.No;
            this.btnCR5Clear.Size = new System.Drawing.Size(65, 41);
            this.btnCR5Clear.TabIndex = 18;
            this.btnCR5Clear.Text = "&Clear";
            this.btnCR5Clear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCR5Clear.UseVisualStyleBackColor = false;
            this.btnCR5Clear.Click += new System.EventHandler(this.BtnCR5Clear_Click);
            //'
            //'lblCertType
            //'
            this.lblCertType.AutoSize = true;
            this.lblCertType.BackColor = System.Drawing.SystemColors.Control;
            this.lblCertType.Cursor = Cursors.Default;
            this.lblCertType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCertType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCertType.Location = new System.Drawing.Point(67, 27);
            this.lblCertType.Name = "lblCertType";
            this.lblCertType.RightToLeft = RightToLeft.No;
            this.lblCertType.Size = new System.Drawing.Size(151, 16);
            this.lblCertType.TabIndex = 0;
            this.lblCertType.Text = "Certification Type Code:";
            this.lblCertType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'lblCertCount
            //'
            this.lblCertCount.AutoSize = true;
            this.lblCertCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblCertCount.Cursor = Cursors.Default;
            this.lblCertCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCertCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCertCount.Location = new System.Drawing.Point(58, 59);
            this.lblCertCount.Name = "lblCertCount";
            this.lblCertCount.RightToLeft = RightToLeft.No;
            this.lblCertCount.Size = new System.Drawing.Size(160, 16);
            this.lblCertCount.TabIndex = 3;
            this.lblCertCount.Text = "Certification Period Count:";
            this.lblCertCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'lblBlood
            //'
            this.lblBlood.AutoSize = true;
            this.lblBlood.BackColor = System.Drawing.SystemColors.Control;
            this.lblBlood.Cursor = Cursors.Default;
            this.lblBlood.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBlood.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBlood.Location = new System.Drawing.Point(47, 91);
            this.lblBlood.Name = "lblBlood";
            this.lblBlood.RightToLeft = RightToLeft.No;
            this.lblBlood.Size = new System.Drawing.Size(171, 16);
            this.lblBlood.TabIndex = 6;
            this.lblBlood.Text = "Arterial Blood Gas Quantity:";
            this.lblBlood.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'lblOxygen
            //'
            this.lblOxygen.AutoSize = true;
            this.lblOxygen.BackColor = System.Drawing.SystemColors.Control;
            this.lblOxygen.Cursor = Cursors.Default;
            this.lblOxygen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOxygen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOxygen.Location = new System.Drawing.Point(47, 123);
            this.lblOxygen.Name = "lblOxygen";
            this.lblOxygen.RightToLeft = RightToLeft.No;
            this.lblOxygen.Size = new System.Drawing.Size(171, 16);
            this.lblOxygen.TabIndex = 8;
            this.lblOxygen.Text = "Oxygen Saturation Quantity:";
            this.lblOxygen.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'lblCR512
            //'
            this.lblCR512.AutoSize = true;
            this.lblCR512.BackColor = System.Drawing.SystemColors.Control;
            this.lblCR512.Cursor = Cursors.Default;
            this.lblCR512.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCR512.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCR512.Location = new System.Drawing.Point(36, 155);
            this.lblCR512.Name = "lblCR512";
            this.lblCR512.RightToLeft = RightToLeft.No;
            this.lblCR512.Size = new System.Drawing.Size(182, 16);
            this.lblCR512.TabIndex = 11;
            this.lblCR512.Text = "Oxygen Test Condition Code:";
            this.lblCR512.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //'
            //'starCertType
            //'
            this.starCertType.BackColor = System.Drawing.SystemColors.Control;
            this.starCertType.Cursor = Cursors.Default;
            this.starCertType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.starCertType.ForeColor = System.Drawing.Color.Red;
            this.starCertType.Location = new System.Drawing.Point(581, 23);
            this.starCertType.Name = "starCertType";
            this.starCertType.RightToLeft = RightToLeft.No;
            this.starCertType.Size = new System.Drawing.Size(9, 17);
            this.starCertType.TabIndex = 2;
            this.starCertType.Text = "*";
            this.starCertType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'starCertCount
            //'
            this.starCertCount.BackColor = System.Drawing.SystemColors.Control;
            this.starCertCount.Cursor = Cursors.Default;
            this.starCertCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.starCertCount.ForeColor = System.Drawing.Color.Red;
            this.starCertCount.Location = new System.Drawing.Point(325, 55);
            this.starCertCount.Name = "starCertCount";
            this.starCertCount.RightToLeft = RightToLeft.No;
            this.starCertCount.Size = new System.Drawing.Size(9, 17);
            this.starCertCount.TabIndex = 5;
            this.starCertCount.Text = "*";
            this.starCertCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'starOxygen
            //'
            this.starOxygen.BackColor = System.Drawing.SystemColors.Control;
            this.starOxygen.Cursor = Cursors.Default;
            this.starOxygen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.starOxygen.ForeColor = System.Drawing.Color.Red;
            this.starOxygen.Location = new System.Drawing.Point(325, 119);
            this.starOxygen.Name = "starOxygen";
            this.starOxygen.RightToLeft = RightToLeft.No;
            this.starOxygen.Size = new System.Drawing.Size(9, 17);
            this.starOxygen.TabIndex = 10;
            this.starOxygen.Text = "*";
            this.starOxygen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //'
            //'tabCntrlAddI_CRC
            //'
            this.tabCntrlAddI_CRC.Controls.Add(this.SSTab5);
            this.tabCntrlAddI_CRC.Location = new System.Drawing.Point(4, 58);
            this.tabCntrlAddI_CRC.Name = "tabCntrlAddI_CRC";
            this.tabCntrlAddI_CRC.Size = new System.Drawing.Size(813, 260);
            this.tabCntrlAddI_CRC.TabIndex = 4;
            this.tabCntrlAddI_CRC.Text = "CRC";
            //'
            //'SSTab5
            //'
            this.SSTab5.Controls.Add(this._SSTab5_TabPage0);
            this.SSTab5.Controls.Add(this._SSTab5_TabPage1);
            this.SSTab5.Controls.Add(this._SSTab5_TabPage2);
            this.SSTab5.Dock = DockStyle.Fill;
            this.SSTab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SSTab5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.SSTab5.ItemSize = new System.Drawing.Size(265, 18);
            this.SSTab5.Location = new System.Drawing.Point(0, 0);
            this.SSTab5.Multiline = true;
            this.SSTab5.Name = "SSTab5";
            this.SSTab5.SelectedIndex = 0;
            this.SSTab5.Size = new System.Drawing.Size(813, 260);
            this.SSTab5.SizeMode = TabSizeMode.Fixed;
            this.SSTab5.TabIndex = 171;
            //'
            //'_SSTab5_TabPage0
            //'
            this._SSTab5_TabPage0.Controls.Add(this.FrameAmb);
            this._SSTab5_TabPage0.Location = new System.Drawing.Point(4, 22);
            this._SSTab5_TabPage0.Name = "_SSTab5_TabPage0";
            this._SSTab5_TabPage0.Size = new System.Drawing.Size(805, 234);
            this._SSTab5_TabPage0.TabIndex = 0;
            this._SSTab5_TabPage0.Text = "Ambulance Certification";
            //'
            //'FrameAmb
            //'
            this.FrameAmb.BackColor = System.Drawing.SystemColors.Control;
            this.FrameAmb.Controls.Add(this.cmbCRC07);
            this.FrameAmb.Controls.Add(this.lblCRC07);
            this.FrameAmb.Controls.Add(this.cmbCRC06);
            this.FrameAmb.Controls.Add(this.lblCRC06);
            this.FrameAmb.Controls.Add(this.cmbCRC05);
            this.FrameAmb.Controls.Add(this.lblCRC05);
            this.FrameAmb.Controls.Add(this.cmbCRC04);
            this.FrameAmb.Controls.Add(this.lblCRC04);
            this.FrameAmb.Controls.Add(this.chkCRC02);
            this.FrameAmb.Controls.Add(this._btnHelp_3);
            this.FrameAmb.Controls.Add(this.cmbCRC03);
            this.FrameAmb.Controls.Add(this.btnCRCASave);
            this.FrameAmb.Controls.Add(this.btnCRCADelete);
            this.FrameAmb.Controls.Add(this.lstAmb);
            this.FrameAmb.Controls.Add(this.lblCRC03);
            this.FrameAmb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrameAmb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FrameAmb.Location = new System.Drawing.Point(8, 4);
            this.FrameAmb.Name = "FrameAmb";
            this.FrameAmb.RightToLeft = RightToLeft.No;
            this.FrameAmb.Size = new System.Drawing.Size(785, 240);
            this.FrameAmb.TabIndex = 0;
            this.FrameAmb.TabStop = false;
            //'
            //'cmbCRC07
            //'
            this.cmbCRC07.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC07.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC07.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCRC07.Cursor = Cursors.Default;
            this.cmbCRC07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC07.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC07.Location = new System.Drawing.Point(454, 165);
            this.cmbCRC07.Name = "cmbCRC07";
            this.cmbCRC07.RightToLeft = RightToLeft.No;
            this.cmbCRC07.Size = new System.Drawing.Size(325, 24);
            this.cmbCRC07.TabIndex = 17;
            //'
            //'lblCRC07
            //'
            this.lblCRC07.AutoSize = true;
            this.lblCRC07.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC07.Cursor = Cursors.Default;
            this.lblCRC07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC07.Location = new System.Drawing.Point(376, 170);
            this.lblCRC07.Name = "lblCRC07";
            this.lblCRC07.RightToLeft = RightToLeft.No;
            this.lblCRC07.Size = new System.Drawing.Size(77, 16);
            this.lblCRC07.TabIndex = 16;
            this.lblCRC07.Text = "Condition 5:";
            //'
            //'cmbCRC06
            //'
            this.cmbCRC06.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC06.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC06.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCRC06.Cursor = Cursors.Default;
            this.cmbCRC06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC06.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC06.Location = new System.Drawing.Point(454, 135);
            this.cmbCRC06.Name = "cmbCRC06";
            this.cmbCRC06.RightToLeft = RightToLeft.No;
            this.cmbCRC06.Size = new System.Drawing.Size(325, 24);
            this.cmbCRC06.TabIndex = 15;
            //'
            //'lblCRC06
            //'
            this.lblCRC06.AutoSize = true;
            this.lblCRC06.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC06.Cursor = Cursors.Default;
            this.lblCRC06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC06.Location = new System.Drawing.Point(376, 140);
            this.lblCRC06.Name = "lblCRC06";
            this.lblCRC06.RightToLeft = RightToLeft.No;
            this.lblCRC06.Size = new System.Drawing.Size(77, 16);
            this.lblCRC06.TabIndex = 14;
            this.lblCRC06.Text = "Condition 4:";
            //'
            //'cmbCRC05
            //'
            this.cmbCRC05.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC05.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC05.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCRC05.Cursor = Cursors.Default;
            this.cmbCRC05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC05.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC05.Location = new System.Drawing.Point(454, 105);
            this.cmbCRC05.Name = "cmbCRC05";
            this.cmbCRC05.RightToLeft = RightToLeft.No;
            this.cmbCRC05.Size = new System.Drawing.Size(325, 24);
            this.cmbCRC05.TabIndex = 13;
            //'
            //'lblCRC05
            //'
            this.lblCRC05.AutoSize = true;
            this.lblCRC05.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC05.Cursor = Cursors.Default;
            this.lblCRC05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC05.Location = new System.Drawing.Point(376, 110);
            this.lblCRC05.Name = "lblCRC05";
            this.lblCRC05.RightToLeft = RightToLeft.No;
            this.lblCRC05.Size = new System.Drawing.Size(77, 16);
            this.lblCRC05.TabIndex = 12;
            this.lblCRC05.Text = "Condition 3:";
            //'
            //'cmbCRC04
            //'
            this.cmbCRC04.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC04.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC04.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCRC04.Cursor = Cursors.Default;
            this.cmbCRC04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC04.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC04.Location = new System.Drawing.Point(454, 75);
            this.cmbCRC04.Name = "cmbCRC04";
            this.cmbCRC04.RightToLeft = RightToLeft.No;
            this.cmbCRC04.Size = new System.Drawing.Size(325, 24);
            this.cmbCRC04.TabIndex = 11;
            //'
            //'lblCRC04
            //'
            this.lblCRC04.AutoSize = true;
            this.lblCRC04.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC04.Cursor = Cursors.Default;
            this.lblCRC04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC04.Location = new System.Drawing.Point(376, 80);
            this.lblCRC04.Name = "lblCRC04";
            this.lblCRC04.RightToLeft = RightToLeft.No;
            this.lblCRC04.Size = new System.Drawing.Size(77, 16);
            this.lblCRC04.TabIndex = 10;
            this.lblCRC04.Text = "Condition 2:";
            //'
            //'chkCRC02
            //'
            this.chkCRC02.AutoSize = true;
            this.chkCRC02.BackColor = System.Drawing.SystemColors.Control;
            this.chkCRC02.Cursor = Cursors.Default;
            this.chkCRC02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCRC02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCRC02.Location = new System.Drawing.Point(379, 19);
            this.chkCRC02.Name = "chkCRC02";
            this.chkCRC02.RightToLeft = RightToLeft.No;
            this.chkCRC02.Size = new System.Drawing.Size(288, 20);
            this.chkCRC02.TabIndex = 9;
            this.chkCRC02.Text = "The following conditions apply/ do not apply";
            this.chkCRC02.UseVisualStyleBackColor = false;
            //'
            //'_btnHelp_3
            //'
            this._btnHelp_3.BackColor = System.Drawing.SystemColors.Control;
            this._btnHelp_3.Cursor = Cursors.Default;
            this._btnHelp_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._btnHelp_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btnHelp_3.Location = new System.Drawing.Point(386, 193);
            this._btnHelp_3.Name = "_btnHelp_3";
            this._btnHelp_3.RightToLeft = RightToLeft.No;
            this._btnHelp_3.Size = new System.Drawing.Size(57, 41);
            this._btnHelp_3.TabIndex = 6;
            this._btnHelp_3.Text = "Help";
            this._btnHelp_3.TextImageRelation = TextImageRelation.ImageAboveText;
            this._btnHelp_3.UseVisualStyleBackColor = false;
            //'
            //'cmbCRC03
            //'
            this.cmbCRC03.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC03.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC03.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCRC03.Cursor = Cursors.Default;
            this.cmbCRC03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC03.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC03.Location = new System.Drawing.Point(454, 45);
            this.cmbCRC03.Name = "cmbCRC03";
            this.cmbCRC03.RightToLeft = RightToLeft.No;
            this.cmbCRC03.Size = new System.Drawing.Size(325, 24);
            this.cmbCRC03.TabIndex = 5;
            //'
            //'btnCRCASave
            //'
            this.btnCRCASave.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCASave.Cursor = Cursors.Default;
            this.btnCRCASave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCASave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCASave.Location = new System.Drawing.Point(643, 193);
            this.btnCRCASave.Name = "btnCRCASave";
            this.btnCRCASave.RightToLeft = RightToLeft.No;
            this.btnCRCASave.Size = new System.Drawing.Size(65, 41);
            this.btnCRCASave.TabIndex = 7;
            this.btnCRCASave.Text = "Add";
            this.btnCRCASave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCRCASave.UseVisualStyleBackColor = false;
            this.btnCRCASave.Click += new System.EventHandler(this.BtnCRCASave_Click);
            //'
            //'btnCRCADelete
            //'
            this.btnCRCADelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCADelete.CausesValidation = false;
            this.btnCRCADelete.Cursor = Cursors.Default;
            this.btnCRCADelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCADelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCADelete.Location = new System.Drawing.Point(714, 193);
            this.btnCRCADelete.Name = "btnCRCADelete";
            this.btnCRCADelete.RightToLeft = RightToLeft.No;
            this.btnCRCADelete.Size = new System.Drawing.Size(65, 41);
            this.btnCRCADelete.TabIndex = 8;
            this.btnCRCADelete.Text = "Delete";
            this.btnCRCADelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCRCADelete.UseVisualStyleBackColor = false;
            this.btnCRCADelete.Click += new System.EventHandler(this.BtnCRCADelete_Click);
            //'
            //'lstAmb
            //'
            this.lstAmb.BackColor = System.Drawing.SystemColors.Window;
            this.lstAmb.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.lstAmb_Number, this.lstAmb_Condition, this.lstAmb_CondIndicator });
            this.lstAmb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstAmb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstAmb.FullRowSelect = true;
            this.lstAmb.GridLines = true;
            this.lstAmb.HideSelection = false;
            this.lstAmb.LabelEdit = true;
            this.lstAmb.Location = new System.Drawing.Point(8, 16);
            this.lstAmb.Name = "lstAmb";
            this.lstAmb.Size = new System.Drawing.Size(361, 218);
            this.lstAmb.TabIndex = 0;
            this.lstAmb.UseCompatibleStateImageBehavior = false;
            this.lstAmb.View = System.Windows.Forms.View.Details;
        }
    }
}
