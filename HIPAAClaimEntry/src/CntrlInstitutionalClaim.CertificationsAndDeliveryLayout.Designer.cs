using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;

using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry {
    partial class CntrlInstitutionalClaim {
        private void InitializeComponentPart7()
        {
            this.lblCRC06L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC06L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC06L.Location = new System.Drawing.Point(533, 230);
            this.lblCRC06L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC06L.Name = "lblCRC06L";
            this.lblCRC06L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC06L.Size = new System.Drawing.Size(93, 20);
            this.lblCRC06L.TabIndex = 9;
            this.lblCRC06L.Text = "Condition 4";
            this.lblCRC06L.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC05L
            // 
            this.lblCRC05L.AutoSize = true;
            this.lblCRC05L.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC05L.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC05L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC05L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC05L.Location = new System.Drawing.Point(533, 181);
            this.lblCRC05L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC05L.Name = "lblCRC05L";
            this.lblCRC05L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC05L.Size = new System.Drawing.Size(93, 20);
            this.lblCRC05L.TabIndex = 7;
            this.lblCRC05L.Text = "Condition 3";
            this.lblCRC05L.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC04L
            // 
            this.lblCRC04L.AutoSize = true;
            this.lblCRC04L.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC04L.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC04L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC04L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC04L.Location = new System.Drawing.Point(533, 132);
            this.lblCRC04L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC04L.Name = "lblCRC04L";
            this.lblCRC04L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC04L.Size = new System.Drawing.Size(93, 20);
            this.lblCRC04L.TabIndex = 5;
            this.lblCRC04L.Text = "Condition 2";
            this.lblCRC04L.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC03L
            // 
            this.lblCRC03L.AutoSize = true;
            this.lblCRC03L.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC03L.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC03L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC03L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC03L.Location = new System.Drawing.Point(533, 82);
            this.lblCRC03L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC03L.Name = "lblCRC03L";
            this.lblCRC03L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC03L.Size = new System.Drawing.Size(93, 20);
            this.lblCRC03L.TabIndex = 2;
            this.lblCRC03L.Text = "Condition 1";
            this.lblCRC03L.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starCRC03L
            // 
            this.starCRC03L.BackColor = System.Drawing.SystemColors.Control;
            this.starCRC03L.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCRC03L.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCRC03L.ForeColor = System.Drawing.Color.Red;
            this.starCRC03L.Location = new System.Drawing.Point(1001, 76);
            this.starCRC03L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.starCRC03L.Name = "starCRC03L";
            this.starCRC03L.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCRC03L.Size = new System.Drawing.Size(20, 22);
            this.starCRC03L.TabIndex = 4;
            this.starCRC03L.Text = "*";
            this.starCRC03L.TextAlign = System.Drawing.ContentAlignment.TopCenter;


            // 
            // tabPagePatCondition
            // 
            this.tabPagePatCondition.Controls.Add(this.groupBox2);
            this.tabPagePatCondition.Location = new System.Drawing.Point(4, 22);
            this.tabPagePatCondition.Margin = new System.Windows.Forms.Padding(4);
            this.tabPagePatCondition.Name = "tabPagePatCondition";
            this.tabPagePatCondition.Size = new System.Drawing.Size(1080, 535);

            this.tabPagePatCondition.TabIndex = 1;
            this.tabPagePatCondition.Text = "Home Health Activities Permitted";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.btnCRCPHelp);
            this.groupBox2.Controls.Add(this.btnCRCPDelete);
            this.groupBox2.Controls.Add(this.cmbCRC07P);
            this.groupBox2.Controls.Add(this.cmbCRC06P);
            this.groupBox2.Controls.Add(this.cmbCRC05P);
            this.groupBox2.Controls.Add(this.cmbCRC04P);
            this.groupBox2.Controls.Add(this.chkCRC02P);
            this.groupBox2.Controls.Add(this.cmbCRC03P);
            this.groupBox2.Controls.Add(this.btnCRCPSave);
            this.groupBox2.Controls.Add(this.lstCRCP);
            this.groupBox2.Controls.Add(this.lblCRC07P);
            this.groupBox2.Controls.Add(this.lblCRC06P);
            this.groupBox2.Controls.Add(this.lblCRC05P);
            this.groupBox2.Controls.Add(this.lblCRC04P);
            this.groupBox2.Controls.Add(this.lblCRC03P);
            this.groupBox2.Controls.Add(this.starCRC03P);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(27, 4);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox2.Size = new System.Drawing.Size(1025, 474);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;

            // 
            // btnCRCPHelp
            // 
            this.btnCRCPHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCPHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCPHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCPHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCPHelp.Location = new System.Drawing.Point(11, 423);
            this.btnCRCPHelp.Margin = new System.Windows.Forms.Padding(4);
            this.btnCRCPHelp.Name = "btnCRCPHelp";
            this.btnCRCPHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCPHelp.Size = new System.Drawing.Size(97, 41);
            this.btnCRCPHelp.TabIndex = 13;
            this.btnCRCPHelp.Text = "Help";
            this.btnCRCPHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCPHelp.UseVisualStyleBackColor = false;
            // 
            // btnCRCPDelete
            // 
            this.btnCRCPDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCPDelete.CausesValidation = false;
            this.btnCRCPDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCPDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCPDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCPDelete.Location = new System.Drawing.Point(917, 414);
            this.btnCRCPDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnCRCPDelete.Name = "btnCRCPDelete";
            this.btnCRCPDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCPDelete.Size = new System.Drawing.Size(87, 50);
            this.btnCRCPDelete.TabIndex = 15;
            this.btnCRCPDelete.Text = "&Delete";
            this.btnCRCPDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCPDelete.UseVisualStyleBackColor = false;
            this.btnCRCPDelete.Click += new System.EventHandler(this.BtnCRCPDelete_Click);
            // 
            // cmbCRC07P
            // 
            this.cmbCRC07P.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC07P.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC07P.BackColor = System.Drawing.Color.White;
            this.cmbCRC07P.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC07P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC07P.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC07P.Items.AddRange(new object[] {
            "BR - Bedrest",
            "CA - Cane Required",
            "CB - Complete Bedrest",
            "CR - Crutches Required",
            "EP - Exercises Prescribed",
            "IH - Independent at Home",
            "NR - No Restrictions",
            "PW - Partial Weight Bearing",
            "TR - Transfer to Bed or Chair",
            "UP - Up as Tolerated",
            "WA - Walker Required",
            "WR - Wheel Chair Required"});
            this.cmbCRC07P.Location = new System.Drawing.Point(640, 276);
            this.cmbCRC07P.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC07P.Name = "cmbCRC07P";
            this.cmbCRC07P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC07P.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC07P.TabIndex = 12;
            // 
            // cmbCRC06P
            // 
            this.cmbCRC06P.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC06P.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC06P.BackColor = System.Drawing.Color.White;
            this.cmbCRC06P.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC06P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC06P.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC06P.Items.AddRange(new object[] {
            "BR - Bedrest",
            "CA - Cane Required",
            "CB - Complete Bedrest",
            "CR - Crutches Required",
            "EP - Exercises Prescribed",
            "IH - Independent at Home",
            "NR - No Restrictions",
            "PW - Partial Weight Bearing",
            "TR - Transfer to Bed or Chair",
            "UP - Up as Tolerated",
            "WA - Walker Required",
            "WR - Wheel Chair Required"});
            this.cmbCRC06P.Location = new System.Drawing.Point(640, 226);
            this.cmbCRC06P.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC06P.Name = "cmbCRC06P";
            this.cmbCRC06P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC06P.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC06P.TabIndex = 10;
            // 
            // cmbCRC05P
            // 
            this.cmbCRC05P.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC05P.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC05P.BackColor = System.Drawing.Color.White;
            this.cmbCRC05P.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC05P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC05P.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC05P.Items.AddRange(new object[] {
            "BR - Bedrest",
            "CA - Cane Required",
            "CB - Complete Bedrest",
            "CR - Crutches Required",
            "EP - Exercises Prescribed",
            "IH - Independent at Home",
            "NR - No Restrictions",
            "PW - Partial Weight Bearing",
            "TR - Transfer to Bed or Chair",
            "UP - Up as Tolerated",
            "WA - Walker Required",
            "WR - Wheel Chair Required"});
            this.cmbCRC05P.Location = new System.Drawing.Point(640, 177);
            this.cmbCRC05P.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC05P.Name = "cmbCRC05P";
            this.cmbCRC05P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC05P.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC05P.TabIndex = 8;
            // 
            // cmbCRC04P
            // 
            this.cmbCRC04P.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC04P.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC04P.BackColor = System.Drawing.Color.White;
            this.cmbCRC04P.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC04P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC04P.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC04P.Items.AddRange(new object[] {
            "BR - Bedrest",
            "CA - Cane Required",
            "CB - Complete Bedrest",
            "CR - Crutches Required",
            "EP - Exercises Prescribed",
            "IH - Independent at Home",
            "NR - No Restrictions",
            "PW - Partial Weight Bearing",
            "TR - Transfer to Bed or Chair",
            "UP - Up as Tolerated",
            "WA - Walker Required",
            "WR - Wheel Chair Required"});
            this.cmbCRC04P.Location = new System.Drawing.Point(640, 128);
            this.cmbCRC04P.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC04P.Name = "cmbCRC04P";
            this.cmbCRC04P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC04P.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC04P.TabIndex = 6;
            // 
            // chkCRC02P
            // 
            this.chkCRC02P.AutoSize = true;
            this.chkCRC02P.BackColor = System.Drawing.SystemColors.Control;
            this.chkCRC02P.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkCRC02P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCRC02P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCRC02P.Location = new System.Drawing.Point(544, 30);
            this.chkCRC02P.Margin = new System.Windows.Forms.Padding(4);
            this.chkCRC02P.Name = "chkCRC02P";
            this.chkCRC02P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCRC02P.Size = new System.Drawing.Size(354, 24);
            this.chkCRC02P.TabIndex = 1;
            this.chkCRC02P.Text = "The following conditions apply/ do not apply";
            this.chkCRC02P.UseVisualStyleBackColor = false;
            // 
            // cmbCRC03P
            // 
            this.cmbCRC03P.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC03P.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC03P.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCRC03P.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC03P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC03P.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC03P.Items.AddRange(new object[] {
            "BR - Bedrest",
            "CA - Cane Required",
            "CB - Complete Bedrest",
            "CR - Crutches Required",
            "EP - Exercises Prescribed",
            "IH - Independent at Home",
            "NR - No Restrictions",
            "PW - Partial Weight Bearing",
            "TR - Transfer to Bed or Chair",
            "UP - Up as Tolerated",
            "WA - Walker Required",
            "WR - Wheel Chair Required"});
            this.cmbCRC03P.Location = new System.Drawing.Point(640, 79);
            this.cmbCRC03P.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC03P.Name = "cmbCRC03P";
            this.cmbCRC03P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC03P.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC03P.TabIndex = 3;
            // 
            // btnCRCPSave
            // 
            this.btnCRCPSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCPSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCPSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCPSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCPSave.Location = new System.Drawing.Point(821, 414);
            this.btnCRCPSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnCRCPSave.Name = "btnCRCPSave";
            this.btnCRCPSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCPSave.Size = new System.Drawing.Size(87, 50);
            this.btnCRCPSave.TabIndex = 14;
            this.btnCRCPSave.Text = "&Save";
            this.btnCRCPSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCPSave.UseVisualStyleBackColor = false;
            this.btnCRCPSave.Click += new System.EventHandler(this.BtnCRCPSave_Click);
            // 
            // lstCRCP
            // 
            this.lstCRCP.BackColor = System.Drawing.SystemColors.Window;
            this.lstCRCP.Columns.AddRange(new ColumnHeader[] {
            this.lstCRCP_Num,
            this.lstCRCP_Apply,
            this.lstCRCP_Condition});
            this.lstCRCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstCRCP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstCRCP.FullRowSelect = true;
            this.lstCRCP.GridLines = true;
            this.lstCRCP.HideSelection = false;
            this.lstCRCP.Location = new System.Drawing.Point(11, 20);
            this.lstCRCP.Margin = new System.Windows.Forms.Padding(4);
            this.lstCRCP.Name = "lstCRCP";
            this.lstCRCP.Size = new System.Drawing.Size(513, 374);
            this.lstCRCP.TabIndex = 0;
            this.lstCRCP.UseCompatibleStateImageBehavior = false;
            this.lstCRCP.View = System.Windows.Forms.View.Details;
            this.lstCRCP.DoubleClick += new System.EventHandler(this.LstCRCP_DoubleClick);
            // 
            // lstCRCP_Num
            // 
            this.lstCRCP_Num.Text = "Num";
            this.lstCRCP_Num.Width = 37;
            // 
            // lstCRCP_Apply
            // 
            this.lstCRCP_Apply.Text = "Applies Y/N";
            this.lstCRCP_Apply.Width = 61;
            // 
            // lstCRCP_Condition
            // 
            this.lstCRCP_Condition.Text = "Permitted Activities";
            this.lstCRCP_Condition.Width = 281;
            // 
            // lblCRC07P
            // 
            this.lblCRC07P.AutoSize = true;
            this.lblCRC07P.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC07P.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC07P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC07P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC07P.Location = new System.Drawing.Point(533, 279);
            this.lblCRC07P.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC07P.Name = "lblCRC07P";
            this.lblCRC07P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC07P.Size = new System.Drawing.Size(93, 20);
            this.lblCRC07P.TabIndex = 11;
            this.lblCRC07P.Text = "Condition 5";
            this.lblCRC07P.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC06P
            // 
            this.lblCRC06P.AutoSize = true;
            this.lblCRC06P.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC06P.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC06P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC06P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC06P.Location = new System.Drawing.Point(533, 230);
            this.lblCRC06P.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC06P.Name = "lblCRC06P";
            this.lblCRC06P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC06P.Size = new System.Drawing.Size(93, 20);
            this.lblCRC06P.TabIndex = 9;
            this.lblCRC06P.Text = "Condition 4";
            this.lblCRC06P.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC05P
            // 
            this.lblCRC05P.AutoSize = true;
            this.lblCRC05P.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC05P.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC05P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC05P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC05P.Location = new System.Drawing.Point(533, 181);
            this.lblCRC05P.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC05P.Name = "lblCRC05P";
            this.lblCRC05P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC05P.Size = new System.Drawing.Size(93, 20);
            this.lblCRC05P.TabIndex = 7;
            this.lblCRC05P.Text = "Condition 3";
            this.lblCRC05P.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC04P
            // 
            this.lblCRC04P.AutoSize = true;
            this.lblCRC04P.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC04P.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC04P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC04P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC04P.Location = new System.Drawing.Point(533, 132);
            this.lblCRC04P.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC04P.Name = "lblCRC04P";
            this.lblCRC04P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC04P.Size = new System.Drawing.Size(93, 20);
            this.lblCRC04P.TabIndex = 5;
            this.lblCRC04P.Text = "Condition 2";
            this.lblCRC04P.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC03P
            // 
            this.lblCRC03P.AutoSize = true;
            this.lblCRC03P.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC03P.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC03P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC03P.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC03P.Location = new System.Drawing.Point(533, 82);
            this.lblCRC03P.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC03P.Name = "lblCRC03P";
            this.lblCRC03P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC03P.Size = new System.Drawing.Size(93, 20);
            this.lblCRC03P.TabIndex = 2;
            this.lblCRC03P.Text = "Condition 1";
            this.lblCRC03P.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starCRC03P
            // 
            this.starCRC03P.BackColor = System.Drawing.SystemColors.Control;
            this.starCRC03P.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCRC03P.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCRC03P.ForeColor = System.Drawing.Color.Red;
            this.starCRC03P.Location = new System.Drawing.Point(1001, 76);
            this.starCRC03P.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.starCRC03P.Name = "starCRC03P";
            this.starCRC03P.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCRC03P.Size = new System.Drawing.Size(20, 22);
            this.starCRC03P.TabIndex = 4;
            this.starCRC03P.Text = "*";
            this.starCRC03P.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // 
            // tabPageHomebound
            // 
            this.tabPageHomebound.Controls.Add(this.groupBox3);
            this.tabPageHomebound.Location = new System.Drawing.Point(4, 22);
            this.tabPageHomebound.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageHomebound.Name = "tabPageHomebound";
            this.tabPageHomebound.Size = new System.Drawing.Size(1080, 535);
            this.tabPageHomebound.TabIndex = 2;
            this.tabPageHomebound.Text = "Home Health Mental Status";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.btnCRCMHelp);
            this.groupBox3.Controls.Add(this.btnCRCMDelete);
            this.groupBox3.Controls.Add(this.cmbCRC07M);
            this.groupBox3.Controls.Add(this.cmbCRC06M);
            this.groupBox3.Controls.Add(this.cmbCRC05M);
            this.groupBox3.Controls.Add(this.cmbCRC04M);
            this.groupBox3.Controls.Add(this.chkCRC02M);
            this.groupBox3.Controls.Add(this.cmbCRC03M);
            this.groupBox3.Controls.Add(this.btnCRCMSave);
            this.groupBox3.Controls.Add(this.lstCRCM);
            this.groupBox3.Controls.Add(this.lblCRC07M);
            this.groupBox3.Controls.Add(this.lblCRC06M);
            this.groupBox3.Controls.Add(this.lblCRC05M);
            this.groupBox3.Controls.Add(this.lblCRC04M);
            this.groupBox3.Controls.Add(this.lblCRC03M);
            this.groupBox3.Controls.Add(this.starCRC03M);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(27, 4);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox3.Size = new System.Drawing.Size(1025, 474);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;

            // 
            // btnCRCMHelp
            // 
            this.btnCRCMHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCMHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCMHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCMHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCMHelp.Location = new System.Drawing.Point(11, 423);
            this.btnCRCMHelp.Margin = new System.Windows.Forms.Padding(4);
            this.btnCRCMHelp.Name = "btnCRCMHelp";
            this.btnCRCMHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCMHelp.Size = new System.Drawing.Size(97, 41);
            this.btnCRCMHelp.TabIndex = 13;
            this.btnCRCMHelp.Text = "Help";
            this.btnCRCMHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCMHelp.UseVisualStyleBackColor = false;
            // 
            // btnCRCMDelete
            // 
            this.btnCRCMDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCMDelete.CausesValidation = false;
            this.btnCRCMDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCMDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCMDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCMDelete.Location = new System.Drawing.Point(917, 414);
            this.btnCRCMDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnCRCMDelete.Name = "btnCRCMDelete";
            this.btnCRCMDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCMDelete.Size = new System.Drawing.Size(87, 50);
            this.btnCRCMDelete.TabIndex = 15;
            this.btnCRCMDelete.Text = "Delete";
            this.btnCRCMDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCMDelete.UseVisualStyleBackColor = false;
            this.btnCRCMDelete.Click += new System.EventHandler(this.BtnCRCMDelete_Click);
            // 
            // cmbCRC07M
            // 
            this.cmbCRC07M.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC07M.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC07M.BackColor = System.Drawing.Color.White;
            this.cmbCRC07M.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC07M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC07M.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC07M.Items.AddRange(new object[] {
            "AG - Agitated",
            "CM - Comatose",
            "DI - Disoriented",
            "DP - Depressed",
            "FO - Forgetfull",
            "LE - Lethargic",
            "MC - Other Mental Condition",
            "OT - Oriented"});
            this.cmbCRC07M.Location = new System.Drawing.Point(640, 276);
            this.cmbCRC07M.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC07M.Name = "cmbCRC07M";
            this.cmbCRC07M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC07M.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC07M.TabIndex = 12;
            // 
            // cmbCRC06M
            // 
            this.cmbCRC06M.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC06M.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC06M.BackColor = System.Drawing.Color.White;
            this.cmbCRC06M.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC06M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC06M.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC06M.Items.AddRange(new object[] {
            "AG - Agitated",
            "CM - Comatose",
            "DI - Disoriented",
            "DP - Depressed",
            "FO - Forgetfull",
            "LE - Lethargic",
            "MC - Other Mental Condition",
            "OT - Oriented"});
            this.cmbCRC06M.Location = new System.Drawing.Point(640, 226);
            this.cmbCRC06M.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC06M.Name = "cmbCRC06M";
            this.cmbCRC06M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC06M.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC06M.TabIndex = 10;
            // 
            // cmbCRC05M
            // 
            this.cmbCRC05M.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC05M.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC05M.BackColor = System.Drawing.Color.White;
            this.cmbCRC05M.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC05M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC05M.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC05M.Items.AddRange(new object[] {
            "AG - Agitated",
            "CM - Comatose",
            "DI - Disoriented",
            "DP - Depressed",
            "FO - Forgetfull",
            "LE - Lethargic",
            "MC - Other Mental Condition",
            "OT - Oriented"});
            this.cmbCRC05M.Location = new System.Drawing.Point(640, 177);
            this.cmbCRC05M.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC05M.Name = "cmbCRC05M";
            this.cmbCRC05M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC05M.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC05M.TabIndex = 8;
            // 
            // cmbCRC04M
            // 
            this.cmbCRC04M.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC04M.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC04M.BackColor = System.Drawing.Color.White;
            this.cmbCRC04M.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC04M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC04M.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC04M.Items.AddRange(new object[] {
            "AG - Agitated",
            "CM - Comatose",
            "DI - Disoriented",
            "DP - Depressed",
            "FO - Forgetfull",
            "LE - Lethargic",
            "MC - Other Mental Condition",
            "OT - Oriented"});
            this.cmbCRC04M.Location = new System.Drawing.Point(640, 128);
            this.cmbCRC04M.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC04M.Name = "cmbCRC04M";
            this.cmbCRC04M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC04M.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC04M.TabIndex = 6;
            // 
            // chkCRC02M
            // 
            this.chkCRC02M.AutoSize = true;
            this.chkCRC02M.BackColor = System.Drawing.SystemColors.Control;
            this.chkCRC02M.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkCRC02M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCRC02M.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCRC02M.Location = new System.Drawing.Point(544, 30);
            this.chkCRC02M.Margin = new System.Windows.Forms.Padding(4);
            this.chkCRC02M.Name = "chkCRC02M";
            this.chkCRC02M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCRC02M.Size = new System.Drawing.Size(354, 24);
            this.chkCRC02M.TabIndex = 1;
            this.chkCRC02M.Text = "The following conditions apply/ do not apply";
            this.chkCRC02M.UseVisualStyleBackColor = false;
            // 
            // cmbCRC03M
            // 
            this.cmbCRC03M.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCRC03M.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCRC03M.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCRC03M.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCRC03M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCRC03M.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCRC03M.Items.AddRange(new object[] {
            "AG - Agitated",
            "CM - Comatose",
            "DI - Disoriented",
            "DP - Depressed",
            "FO - Forgetfull",
            "LE - Lethargic",
            "MC - Other Mental Condition",
            "OT - Oriented"});
            this.cmbCRC03M.Location = new System.Drawing.Point(640, 79);
            this.cmbCRC03M.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCRC03M.Name = "cmbCRC03M";
            this.cmbCRC03M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCRC03M.Size = new System.Drawing.Size(363, 28);
            this.cmbCRC03M.TabIndex = 3;
            // 
            // btnCRCMSave
            // 
            this.btnCRCMSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnCRCMSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCRCMSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCRCMSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCRCMSave.Location = new System.Drawing.Point(821, 414);
            this.btnCRCMSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnCRCMSave.Name = "btnCRCMSave";
            this.btnCRCMSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCRCMSave.Size = new System.Drawing.Size(87, 50);
            this.btnCRCMSave.TabIndex = 14;
            this.btnCRCMSave.Text = "Add";
            this.btnCRCMSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCRCMSave.UseVisualStyleBackColor = false;
            this.btnCRCMSave.Click += new System.EventHandler(this.BtnCRCMSave_Click);
            // 
            // lstCRCM
            // 
            this.lstCRCM.BackColor = System.Drawing.SystemColors.Window;
            this.lstCRCM.Columns.AddRange(new ColumnHeader[] {
            this.lstCRCM_Num,
            this.lstCRCM_Apply,
            this.lstCRCM_Condition});
            this.lstCRCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstCRCM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstCRCM.FullRowSelect = true;
            this.lstCRCM.GridLines = true;
            this.lstCRCM.HideSelection = false;
            this.lstCRCM.Location = new System.Drawing.Point(11, 20);
            this.lstCRCM.Margin = new System.Windows.Forms.Padding(4);
            this.lstCRCM.Name = "lstCRCM";
            this.lstCRCM.Size = new System.Drawing.Size(513, 374);
            this.lstCRCM.TabIndex = 0;
            this.lstCRCM.UseCompatibleStateImageBehavior = false;
            this.lstCRCM.View = System.Windows.Forms.View.Details;
            this.lstCRCM.DoubleClick += new System.EventHandler(this.LstCRCM_DoubleClick);
            // 
            // lstCRCM_Num
            // 
            this.lstCRCM_Num.Text = "Num";
            this.lstCRCM_Num.Width = 37;
            // 
            // lstCRCM_Apply
            // 
            this.lstCRCM_Apply.Text = "Applies Y/N";
            this.lstCRCM_Apply.Width = 61;
            // 
            // lstCRCM_Condition
            // 
            this.lstCRCM_Condition.Text = "Mental Status";
            this.lstCRCM_Condition.Width = 281;
            // 
            // lblCRC07M
            // 
            this.lblCRC07M.AutoSize = true;
            this.lblCRC07M.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC07M.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC07M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC07M.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC07M.Location = new System.Drawing.Point(533, 279);
            this.lblCRC07M.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC07M.Name = "lblCRC07M";
            this.lblCRC07M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC07M.Size = new System.Drawing.Size(93, 20);
            this.lblCRC07M.TabIndex = 11;
            this.lblCRC07M.Text = "Condition 5";
            this.lblCRC07M.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC06M
            // 
            this.lblCRC06M.AutoSize = true;
            this.lblCRC06M.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC06M.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC06M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC06M.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC06M.Location = new System.Drawing.Point(533, 230);
            this.lblCRC06M.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC06M.Name = "lblCRC06M";
            this.lblCRC06M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC06M.Size = new System.Drawing.Size(93, 20);
            this.lblCRC06M.TabIndex = 9;
            this.lblCRC06M.Text = "Condition 4";
            this.lblCRC06M.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC05M
            // 
            this.lblCRC05M.AutoSize = true;
            this.lblCRC05M.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC05M.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC05M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC05M.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC05M.Location = new System.Drawing.Point(533, 181);
            this.lblCRC05M.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC05M.Name = "lblCRC05M";
            this.lblCRC05M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC05M.Size = new System.Drawing.Size(93, 20);
            this.lblCRC05M.TabIndex = 7;
            this.lblCRC05M.Text = "Condition 3";
            this.lblCRC05M.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC04M
            // 
            this.lblCRC04M.AutoSize = true;
            this.lblCRC04M.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC04M.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC04M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC04M.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC04M.Location = new System.Drawing.Point(533, 132);
            this.lblCRC04M.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC04M.Name = "lblCRC04M";
            this.lblCRC04M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC04M.Size = new System.Drawing.Size(93, 20);
            this.lblCRC04M.TabIndex = 5;
            this.lblCRC04M.Text = "Condition 2";
            this.lblCRC04M.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCRC03M
            // 
            this.lblCRC03M.AutoSize = true;
            this.lblCRC03M.BackColor = System.Drawing.SystemColors.Control;
            this.lblCRC03M.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCRC03M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCRC03M.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCRC03M.Location = new System.Drawing.Point(533, 82);
            this.lblCRC03M.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCRC03M.Name = "lblCRC03M";
            this.lblCRC03M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCRC03M.Size = new System.Drawing.Size(93, 20);
            this.lblCRC03M.TabIndex = 2;
            this.lblCRC03M.Text = "Condition 1";
            this.lblCRC03M.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starCRC03M
            // 
            this.starCRC03M.BackColor = System.Drawing.SystemColors.Control;
            this.starCRC03M.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCRC03M.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCRC03M.ForeColor = System.Drawing.Color.Red;
            this.starCRC03M.Location = new System.Drawing.Point(1001, 76);
            this.starCRC03M.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.starCRC03M.Name = "starCRC03M";
            this.starCRC03M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCRC03M.Size = new System.Drawing.Size(20, 22);
            this.starCRC03M.TabIndex = 4;
            this.starCRC03M.Text = "*";
            this.starCRC03M.TextAlign = System.Drawing.ContentAlignment.TopCenter;



            // 
            // tabPageDelivery
            // 
            this.tabPageDelivery.Controls.Add(this.grpHCSDelivery);
            this.tabPageDelivery.Location = new System.Drawing.Point(4, 25);
            this.tabPageDelivery.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageDelivery.Name = "tabPageDelivery";
            this.tabPageDelivery.Size = new System.Drawing.Size(1091, 568);
            this.tabPageDelivery.TabIndex = 5;
            this.tabPageDelivery.Text = "Delivery";
            // 
            // grpHCSDelivery
            // 
            this.grpHCSDelivery.BackColor = System.Drawing.SystemColors.Control;
            this.grpHCSDelivery.Controls.Add(this.btnCR7Help);
            this.grpHCSDelivery.Controls.Add(this.btnHSDDelete);
            this.grpHCSDelivery.Controls.Add(this.btnHSDSave);
            this.grpHCSDelivery.Controls.Add(this.grpTimeOfService);
            this.grpHCSDelivery.Controls.Add(this.grpVisits);
            this.grpHCSDelivery.Controls.Add(this.grpFrequency);
            this.grpHCSDelivery.Controls.Add(this.grpDuration);
            this.grpHCSDelivery.Controls.Add(this.lstHSD);
            this.grpHCSDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpHCSDelivery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpHCSDelivery.Location = new System.Drawing.Point(28, 16);
            this.grpHCSDelivery.Margin = new System.Windows.Forms.Padding(4);
            this.grpHCSDelivery.Name = "grpHCSDelivery";
            this.grpHCSDelivery.Padding = new System.Windows.Forms.Padding(4);
            this.grpHCSDelivery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpHCSDelivery.Size = new System.Drawing.Size(1025, 326);
            this.grpHCSDelivery.TabIndex = 0;
            this.grpHCSDelivery.TabStop = false;
            this.grpHCSDelivery.Text = "Health Care Services Delivery";
            // 
            // btnCR7Help
            // 
            this.btnCR7Help.BackColor = System.Drawing.SystemColors.Control;
            this.btnCR7Help.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCR7Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCR7Help.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCR7Help.Location = new System.Drawing.Point(389, 149);
            this.btnCR7Help.Margin = new System.Windows.Forms.Padding(4);
            this.btnCR7Help.Name = "btnCR7Help";
            this.btnCR7Help.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCR7Help.Size = new System.Drawing.Size(87, 50);
            this.btnCR7Help.TabIndex = 10;
            this.btnCR7Help.Text = "Help";
            this.btnCR7Help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCR7Help.UseVisualStyleBackColor = false;
            // 
            // btnHSDDelete
            // 
            this.btnHSDDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnHSDDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHSDDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHSDDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHSDDelete.Location = new System.Drawing.Point(819, 151);
            this.btnHSDDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnHSDDelete.Name = "btnHSDDelete";
            this.btnHSDDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHSDDelete.Size = new System.Drawing.Size(87, 50);
            this.btnHSDDelete.TabIndex = 5;
            this.btnHSDDelete.Text = "Delete";
            this.btnHSDDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHSDDelete.UseVisualStyleBackColor = false;
            this.btnHSDDelete.Click += new System.EventHandler(this.BtnHSDDelete_Click);
            // 
            // btnHSDSave
            // 
            this.btnHSDSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnHSDSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHSDSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHSDSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHSDSave.Location = new System.Drawing.Point(712, 151);
            this.btnHSDSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnHSDSave.Name = "btnHSDSave";
            this.btnHSDSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHSDSave.Size = new System.Drawing.Size(87, 50);
            this.btnHSDSave.TabIndex = 4;
            this.btnHSDSave.Text = "Add";
            this.btnHSDSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHSDSave.UseVisualStyleBackColor = false;
            this.btnHSDSave.Click += new System.EventHandler(this.BtnHSDSave_Click);
            // 
            // grpTimeOfService
            // 
            this.grpTimeOfService.BackColor = System.Drawing.SystemColors.Control;
            this.grpTimeOfService.Controls.Add(this.cmbHSD07);
            this.grpTimeOfService.Controls.Add(this.cmbHSD08);
            this.grpTimeOfService.Controls.Add(this.lblHSD07);
            this.grpTimeOfService.Controls.Add(this.lblHSD08);
            this.grpTimeOfService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpTimeOfService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpTimeOfService.Location = new System.Drawing.Point(389, 18);
            this.grpTimeOfService.Margin = new System.Windows.Forms.Padding(4);
            this.grpTimeOfService.Name = "grpTimeOfService";
            this.grpTimeOfService.Padding = new System.Windows.Forms.Padding(4);
            this.grpTimeOfService.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpTimeOfService.Size = new System.Drawing.Size(516, 129);
            this.grpTimeOfService.TabIndex = 3;
            this.grpTimeOfService.TabStop = false;
            this.grpTimeOfService.Text = "Time of Service";
            // 
            // cmbHSD07
            // 
            this.cmbHSD07.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbHSD07.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSD07.BackColor = System.Drawing.Color.White;
            this.cmbHSD07.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbHSD07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbHSD07.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHSD07.Items.AddRange(new object[] {
            "1 - 1st Week of the Month",
            "2 - 2st Week of the Month",
            "3 - 3st Week of the Month",
            "4 - 4st Week of the Month",
            "5 - 5st Week of the Month",
            "6 - 1st & 3rd Weeks of the Month",
            "7 - 2nd & 4 th Weeks of the Month",
            "8 - 1st Working Day of Period",
            "9 - Last Working Day of Period",
            "A - Monday throught Friday",
            "B - Monday through Saturday",
            "C - Monday through Sunday",
            "D - Monday",
            "E - Tuesday",
            "F - Wednesday",
            "G - Thursday",
            "H - Friday",
            "J - Saturday",
            "K - Sunday",
            "L - Monday through Thursday",
            "N - As directed",
            "O - Daily Monday through Friday",
            "S - Any time Monday through Friday",
            "SA - Sunday, Monday, Thursday, Friday, Saturday",
            "SB - Tuesday through Saturday",
            "SC - Sunday, Wednesday, Thursday, Friday, Saturday",
            "SD - Monday, Wednesday, Thursday, Friday, Saturday",
            "SG - Monday through Friday",
            "SL - Monday, Tuesday, and Thursday",
            "SP - Monday, Tuesday, and Friday",
            "SX - Wednesday and Thursday",
            "SY - Monday, Wednesday and Thursday",
            "SZ - Tuesday, Thursday and Friday",
            "W - Whenever Necessary"});
            this.cmbHSD07.Location = new System.Drawing.Point(11, 39);
            this.cmbHSD07.Margin = new System.Windows.Forms.Padding(4);
            this.cmbHSD07.Name = "cmbHSD07";
            this.cmbHSD07.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbHSD07.Size = new System.Drawing.Size(491, 28);
            this.cmbHSD07.TabIndex = 1;
            this.cmbHSD07.Tag = "Delivery / Calendar Pattern";
            // 
            // cmbHSD08
            // 
            this.cmbHSD08.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbHSD08.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSD08.BackColor = System.Drawing.Color.White;
            this.cmbHSD08.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbHSD08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbHSD08.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHSD08.Items.AddRange(new object[] {
            "D - A.M",
            "E - P.M.",
            "F - As Directed"});
            this.cmbHSD08.Location = new System.Drawing.Point(11, 89);
            this.cmbHSD08.Margin = new System.Windows.Forms.Padding(4);
            this.cmbHSD08.Name = "cmbHSD08";
            this.cmbHSD08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbHSD08.Size = new System.Drawing.Size(491, 28);
            this.cmbHSD08.TabIndex = 3;
            this.cmbHSD08.Tag = "Delivery Time";
            // 
            // lblHSD07
            // 
            this.lblHSD07.AutoSize = true;
            this.lblHSD07.BackColor = System.Drawing.SystemColors.Control;
            this.lblHSD07.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHSD07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHSD07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHSD07.Location = new System.Drawing.Point(11, 20);
            this.lblHSD07.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHSD07.Name = "lblHSD07";
            this.lblHSD07.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHSD07.Size = new System.Drawing.Size(216, 20);
            this.lblHSD07.TabIndex = 0;
            this.lblHSD07.Text = "Delivery / Calendar Pattern:";
            // 
            // lblHSD08
            // 
            this.lblHSD08.AutoSize = true;
            this.lblHSD08.BackColor = System.Drawing.SystemColors.Control;
            this.lblHSD08.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHSD08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHSD08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHSD08.Location = new System.Drawing.Point(11, 69);
            this.lblHSD08.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHSD08.Name = "lblHSD08";
            this.lblHSD08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHSD08.Size = new System.Drawing.Size(117, 20);
            this.lblHSD08.TabIndex = 2;
            this.lblHSD08.Text = "Delivery Time:";
            // 
            // grpVisits
            // 
            this.grpVisits.BackColor = System.Drawing.SystemColors.Control;
            this.grpVisits.Controls.Add(this.txtHSD02);
            this.grpVisits.Controls.Add(this.lblHSD02);
            this.grpVisits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpVisits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpVisits.Location = new System.Drawing.Point(11, 20);
            this.grpVisits.Margin = new System.Windows.Forms.Padding(4);
            this.grpVisits.Name = "grpVisits";
            this.grpVisits.Padding = new System.Windows.Forms.Padding(4);
            this.grpVisits.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpVisits.Size = new System.Drawing.Size(373, 50);
            this.grpVisits.TabIndex = 0;
            this.grpVisits.TabStop = false;
            this.grpVisits.Text = "Visits";
            // 
            // txtHSD02
            // 
            this.txtHSD02.AcceptsReturn = true;
            this.txtHSD02.BackColor = System.Drawing.Color.White;
            this.txtHSD02.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtHSD02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtHSD02.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHSD02.Location = new System.Drawing.Point(192, 17);
            this.txtHSD02.Margin = new System.Windows.Forms.Padding(4);
            this.txtHSD02.MaxLength = 0;
            this.txtHSD02.Name = "txtHSD02";
            this.txtHSD02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtHSD02.Size = new System.Drawing.Size(53, 26);
            this.txtHSD02.TabIndex = 1;
            this.txtHSD02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHSD02
            // 
            this.lblHSD02.AutoSize = true;
            this.lblHSD02.BackColor = System.Drawing.SystemColors.Control;
            this.lblHSD02.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHSD02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHSD02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHSD02.Location = new System.Drawing.Point(32, 20);
            this.lblHSD02.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHSD02.Name = "lblHSD02";
            this.lblHSD02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHSD02.Size = new System.Drawing.Size(139, 20);
            this.lblHSD02.TabIndex = 0;
            this.lblHSD02.Text = "Number of Visits:";
            this.lblHSD02.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpFrequency
            // 
            this.grpFrequency.BackColor = System.Drawing.SystemColors.Control;
            this.grpFrequency.Controls.Add(this.txtHSD04);
            this.grpFrequency.Controls.Add(this.cmbHSD03);
            this.grpFrequency.Controls.Add(this.lblHSD04);
            this.grpFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpFrequency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpFrequency.Location = new System.Drawing.Point(11, 79);
            this.grpFrequency.Margin = new System.Windows.Forms.Padding(4);
            this.grpFrequency.Name = "grpFrequency";
            this.grpFrequency.Padding = new System.Windows.Forms.Padding(4);
            this.grpFrequency.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpFrequency.Size = new System.Drawing.Size(373, 50);
            this.grpFrequency.TabIndex = 1;
            this.grpFrequency.TabStop = false;
            this.grpFrequency.Text = "How frequent?";
            // 
            // txtHSD04
            // 
            this.txtHSD04.AcceptsReturn = true;
            this.txtHSD04.BackColor = System.Drawing.Color.White;
            this.txtHSD04.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtHSD04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtHSD04.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHSD04.Location = new System.Drawing.Point(32, 20);
            this.txtHSD04.Margin = new System.Windows.Forms.Padding(4);
            this.txtHSD04.MaxLength = 0;
            this.txtHSD04.Name = "txtHSD04";
            this.txtHSD04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtHSD04.Size = new System.Drawing.Size(53, 26);
            this.txtHSD04.TabIndex = 0;
            this.txtHSD04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbHSD03
            // 
            this.cmbHSD03.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbHSD03.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSD03.BackColor = System.Drawing.Color.White;
            this.cmbHSD03.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbHSD03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbHSD03.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHSD03.Items.AddRange(new object[] {
            "DA - Day",
            "MO - Month",
            "Q1 - Quater",
            "WK - week"});
            this.cmbHSD03.Location = new System.Drawing.Point(192, 14);
            this.cmbHSD03.Margin = new System.Windows.Forms.Padding(4);
            this.cmbHSD03.Name = "cmbHSD03";
            this.cmbHSD03.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbHSD03.Size = new System.Drawing.Size(160, 28);
            this.cmbHSD03.TabIndex = 2;
            this.cmbHSD03.Tag = "Frequency";
            // 
            // lblHSD04
            // 
            this.lblHSD04.AutoSize = true;
            this.lblHSD04.BackColor = System.Drawing.SystemColors.Control;
            this.lblHSD04.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHSD04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHSD04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHSD04.Location = new System.Drawing.Point(96, 20);
        }
    }
}
