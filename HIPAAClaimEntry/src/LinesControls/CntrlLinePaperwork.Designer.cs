namespace HIPAAClaimEntry.LinesControls
{
    partial class CntrlLinePaperwork
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpPWK = new System.Windows.Forms.GroupBox();
            this.btnPWKHelp = new System.Windows.Forms.Button();
            this.lstPWK = new System.Windows.Forms.ListView();
            this.lstPWK_ReportType = new System.Windows.Forms.ColumnHeader();
            this.lstPWK_Transmission = new System.Windows.Forms.ColumnHeader();
            this.lstPWK_ControlNo = new System.Windows.Forms.ColumnHeader();
            this.btnPWKDelete = new System.Windows.Forms.Button();
            this.btnPWKSave = new System.Windows.Forms.Button();
            this.txtPWKControlNo = new System.Windows.Forms.TextBox();
            this.lblPWKControlNo = new System.Windows.Forms.Label();
            this.lblPWKTrans = new System.Windows.Forms.Label();
            this.lblPWKReport = new System.Windows.Forms.Label();
            this.cmbPWKReport = new System.Windows.Forms.ComboBox();
            this.cmbPWKTrans = new System.Windows.Forms.ComboBox();
            this.starPWKTrans = new System.Windows.Forms.Label();
            this.starPWKReport = new System.Windows.Forms.Label();
            this.starPWKControlNo = new System.Windows.Forms.Label();
            this.grpPWK.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPWK
            // 
            this.grpPWK.BackColor = System.Drawing.SystemColors.Control;
            this.grpPWK.Controls.Add(this.btnPWKHelp);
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
            this.grpPWK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPWK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPWK.Location = new System.Drawing.Point(3, 2);
            this.grpPWK.Name = "grpPWK";
            this.grpPWK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPWK.Size = new System.Drawing.Size(808, 278);
            this.grpPWK.TabIndex = 1;
            this.grpPWK.TabStop = false;
            // 
            // btnPWKHelp
            // 
            this.btnPWKHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnPWKHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPWKHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPWKHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPWKHelp.Location = new System.Drawing.Point(742, 10);
            this.btnPWKHelp.Name = "btnPWKHelp";
            this.btnPWKHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPWKHelp.Size = new System.Drawing.Size(60, 38);
            this.btnPWKHelp.TabIndex = 12;
            this.btnPWKHelp.Text = "Help";
            this.btnPWKHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPWKHelp.UseVisualStyleBackColor = false;
            // 
            // lstPWK
            // 
            this.lstPWK.BackColor = System.Drawing.SystemColors.Window;
            this.lstPWK.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lstPWK_ReportType,
            this.lstPWK_Transmission,
            this.lstPWK_ControlNo});
            this.lstPWK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstPWK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstPWK.FullRowSelect = true;
            this.lstPWK.GridLines = true;
            this.lstPWK.HideSelection = false;
            this.lstPWK.Location = new System.Drawing.Point(8, 101);
            this.lstPWK.Name = "lstPWK";
            this.lstPWK.Size = new System.Drawing.Size(796, 169);
            this.lstPWK.TabIndex = 11;
            this.lstPWK.UseCompatibleStateImageBehavior = false;
            this.lstPWK.View = System.Windows.Forms.View.Details;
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
            this.btnPWKDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPWKDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPWKDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPWKDelete.Location = new System.Drawing.Point(742, 54);
            this.btnPWKDelete.Name = "btnPWKDelete";
            this.btnPWKDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPWKDelete.Size = new System.Drawing.Size(62, 41);
            this.btnPWKDelete.TabIndex = 10;
            this.btnPWKDelete.Text = "Delete";
            this.btnPWKDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPWKDelete.UseVisualStyleBackColor = false;
            this.btnPWKDelete.Click += new System.EventHandler(this.BtnPWKDelete_Click);
            // 
            // btnPWKSave
            // 
            this.btnPWKSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnPWKSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPWKSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPWKSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPWKSave.Location = new System.Drawing.Point(673, 54);
            this.btnPWKSave.Name = "btnPWKSave";
            this.btnPWKSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPWKSave.Size = new System.Drawing.Size(62, 41);
            this.btnPWKSave.TabIndex = 9;
            this.btnPWKSave.Text = "Add";
            this.btnPWKSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPWKSave.UseVisualStyleBackColor = false;
            this.btnPWKSave.Click += new System.EventHandler(this.BtnPWKSave_Click);
            // 
            // txtPWKControlNo
            // 
            this.txtPWKControlNo.AcceptsReturn = true;
            this.txtPWKControlNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtPWKControlNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPWKControlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPWKControlNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPWKControlNo.Location = new System.Drawing.Point(205, 73);
            this.txtPWKControlNo.MaxLength = 80;
            this.txtPWKControlNo.Name = "txtPWKControlNo";
            this.txtPWKControlNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPWKControlNo.Size = new System.Drawing.Size(274, 22);
            this.txtPWKControlNo.TabIndex = 7;
            // 
            // lblPWKControlNo
            // 
            this.lblPWKControlNo.AutoSize = true;
            this.lblPWKControlNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblPWKControlNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPWKControlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPWKControlNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPWKControlNo.Location = new System.Drawing.Point(29, 76);
            this.lblPWKControlNo.Name = "lblPWKControlNo";
            this.lblPWKControlNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPWKControlNo.Size = new System.Drawing.Size(173, 16);
            this.lblPWKControlNo.TabIndex = 6;
            this.lblPWKControlNo.Text = "Attachment Control Number:";
            // 
            // lblPWKTrans
            // 
            this.lblPWKTrans.AutoSize = true;
            this.lblPWKTrans.BackColor = System.Drawing.SystemColors.Control;
            this.lblPWKTrans.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPWKTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPWKTrans.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPWKTrans.Location = new System.Drawing.Point(6, 46);
            this.lblPWKTrans.Name = "lblPWKTrans";
            this.lblPWKTrans.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPWKTrans.Size = new System.Drawing.Size(197, 16);
            this.lblPWKTrans.TabIndex = 3;
            this.lblPWKTrans.Text = "Attachment Transmission Code:";
            // 
            // lblPWKReport
            // 
            this.lblPWKReport.AutoSize = true;
            this.lblPWKReport.BackColor = System.Drawing.SystemColors.Control;
            this.lblPWKReport.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPWKReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPWKReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPWKReport.Location = new System.Drawing.Point(11, 16);
            this.lblPWKReport.Name = "lblPWKReport";
            this.lblPWKReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPWKReport.Size = new System.Drawing.Size(123, 16);
            this.lblPWKReport.TabIndex = 0;
            this.lblPWKReport.Text = "Report Type Code:";
            this.lblPWKReport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbPWKReport
            // 
            this.cmbPWKReport.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPWKReport.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPWKReport.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPWKReport.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbPWKReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbPWKReport.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPWKReport.Location = new System.Drawing.Point(136, 13);
            this.cmbPWKReport.Name = "cmbPWKReport";
            this.cmbPWKReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbPWKReport.Size = new System.Drawing.Size(329, 24);
            this.cmbPWKReport.TabIndex = 1;
            // 
            // cmbPWKTrans
            // 
            this.cmbPWKTrans.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPWKTrans.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPWKTrans.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPWKTrans.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbPWKTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbPWKTrans.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPWKTrans.Location = new System.Drawing.Point(205, 43);
            this.cmbPWKTrans.Name = "cmbPWKTrans";
            this.cmbPWKTrans.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbPWKTrans.Size = new System.Drawing.Size(329, 24);
            this.cmbPWKTrans.TabIndex = 4;
            this.cmbPWKTrans.SelectedIndexChanged += new System.EventHandler(this.CmbPWKTrans_SelectedIndexChanged);
            // 
            // starPWKTrans
            // 
            this.starPWKTrans.BackColor = System.Drawing.SystemColors.Control;
            this.starPWKTrans.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPWKTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPWKTrans.ForeColor = System.Drawing.Color.Red;
            this.starPWKTrans.Location = new System.Drawing.Point(532, 42);
            this.starPWKTrans.Name = "starPWKTrans";
            this.starPWKTrans.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPWKTrans.Size = new System.Drawing.Size(15, 17);
            this.starPWKTrans.TabIndex = 5;
            this.starPWKTrans.Text = "*";
            this.starPWKTrans.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starPWKReport
            // 
            this.starPWKReport.BackColor = System.Drawing.SystemColors.Control;
            this.starPWKReport.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPWKReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPWKReport.ForeColor = System.Drawing.Color.Red;
            this.starPWKReport.Location = new System.Drawing.Point(462, 13);
            this.starPWKReport.Name = "starPWKReport";
            this.starPWKReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPWKReport.Size = new System.Drawing.Size(16, 19);
            this.starPWKReport.TabIndex = 2;
            this.starPWKReport.Text = "*";
            this.starPWKReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starPWKControlNo
            // 
            this.starPWKControlNo.BackColor = System.Drawing.SystemColors.Control;
            this.starPWKControlNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPWKControlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPWKControlNo.ForeColor = System.Drawing.Color.Red;
            this.starPWKControlNo.Location = new System.Drawing.Point(477, 72);
            this.starPWKControlNo.Name = "starPWKControlNo";
            this.starPWKControlNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPWKControlNo.Size = new System.Drawing.Size(15, 17);
            this.starPWKControlNo.TabIndex = 8;
            this.starPWKControlNo.Text = "*";
            this.starPWKControlNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.starPWKControlNo.Visible = false;
            // 
            // CntrlLinePaperwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPWK);
            this.Name = "CntrlLinePaperwork";
            this.Size = new System.Drawing.Size(813, 287);
            this.grpPWK.ResumeLayout(false);
            this.grpPWK.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpPWK;
        private System.Windows.Forms.Button btnPWKHelp;
        private System.Windows.Forms.ListView lstPWK;
        private System.Windows.Forms.ColumnHeader lstPWK_ReportType;
        private System.Windows.Forms.ColumnHeader lstPWK_Transmission;
        private System.Windows.Forms.ColumnHeader lstPWK_ControlNo;
        private System.Windows.Forms.Button btnPWKDelete;
        private System.Windows.Forms.Button btnPWKSave;
        private System.Windows.Forms.TextBox txtPWKControlNo;
        private System.Windows.Forms.Label lblPWKControlNo;
        private System.Windows.Forms.Label lblPWKTrans;
        private System.Windows.Forms.Label lblPWKReport;
        private System.Windows.Forms.ComboBox cmbPWKReport;
        private System.Windows.Forms.ComboBox cmbPWKTrans;
        private System.Windows.Forms.Label starPWKTrans;
        private System.Windows.Forms.Label starPWKReport;
        private System.Windows.Forms.Label starPWKControlNo;
    }
}
