namespace HIPAAClaimMaster
{
    partial class FrmImportExcelData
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.parentPanel = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExpand = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.chkRequiredField = new System.Windows.Forms.CheckBox();
            this.ChkShowOnlyMappedField = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GBClaimInfo = new System.Windows.Forms.GroupBox();
            this.lblImportFailClaims = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblImportTotalAmount = new System.Windows.Forms.Label();
            this.lblImportedClaims = new System.Windows.Forms.Label();
            this.lblImportFileName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkValidateDataBeforeSave = new System.Windows.Forms.CheckBox();
            this.lblId = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnNewExcel = new System.Windows.Forms.Button();
            this.btnLoadMapping = new System.Windows.Forms.Button();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnSaveConfiguration = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GBClaimInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.parentPanel);
            this.groupBox2.Controls.Add(this.tblHeader);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(3, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1204, 757);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Claim data in one spread sheet";
            // 
            // parentPanel
            // 
            this.parentPanel.AutoScroll = true;
            this.parentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.parentPanel.Location = new System.Drawing.Point(5, 59);
            this.parentPanel.Name = "parentPanel";
            this.parentPanel.Size = new System.Drawing.Size(1193, 699);
            this.parentPanel.TabIndex = 0;
            this.parentPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ParentPanel_Scroll);
            this.parentPanel.Click += new System.EventHandler(this.HideShowPanel);
            this.parentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ParentPanel_Paint);
            // 
            // tblHeader
            // 
            this.tblHeader.ColumnCount = 3;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblHeader.Controls.Add(this.panel11, 1, 0);
            this.tblHeader.Controls.Add(this.panel2, 0, 0);
            this.tblHeader.Controls.Add(this.panel12, 2, 0);
            this.tblHeader.Location = new System.Drawing.Point(5, 20);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.Size = new System.Drawing.Size(1193, 32);
            this.tblHeader.TabIndex = 4;
            this.tblHeader.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TblHeader_CellPaint);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label11);
            this.panel11.Location = new System.Drawing.Point(400, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(232, 26);
            this.panel11.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(91, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 13);
            this.label11.TabIndex = 5;
            this.label11.Text = "Database Field";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExpand);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(232, 26);
            this.panel2.TabIndex = 0;
            // 
            // btnExpand
            // 
            this.btnExpand.Enabled = false;
            this.btnExpand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpand.Location = new System.Drawing.Point(0, 2);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(117, 25);
            this.btnExpand.TabIndex = 5;
            this.btnExpand.Text = "Collapse All";
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.BtnExpand_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(123, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "File Group";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label12);
            this.panel12.Location = new System.Drawing.Point(797, 3);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(393, 26);
            this.panel12.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(74, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Mapping Field";
            // 
            // chkRequiredField
            // 
            this.chkRequiredField.AutoSize = true;
            this.chkRequiredField.Location = new System.Drawing.Point(651, 53);
            this.chkRequiredField.Name = "chkRequiredField";
            this.chkRequiredField.Size = new System.Drawing.Size(172, 17);
            this.chkRequiredField.TabIndex = 9;
            this.chkRequiredField.Text = "Show Only Required Field";
            this.chkRequiredField.UseVisualStyleBackColor = true;
            this.chkRequiredField.Visible = false;
            this.chkRequiredField.CheckedChanged += new System.EventHandler(this.chkRequiredField_CheckedChanged);
            // 
            // ChkShowOnlyMappedField
            // 
            this.ChkShowOnlyMappedField.AutoSize = true;
            this.ChkShowOnlyMappedField.Location = new System.Drawing.Point(651, 76);
            this.ChkShowOnlyMappedField.Name = "ChkShowOnlyMappedField";
            this.ChkShowOnlyMappedField.Size = new System.Drawing.Size(166, 17);
            this.ChkShowOnlyMappedField.TabIndex = 8;
            this.ChkShowOnlyMappedField.Text = "Show Only Mapped Field";
            this.ChkShowOnlyMappedField.UseVisualStyleBackColor = true;
            this.ChkShowOnlyMappedField.Visible = false;
            this.ChkShowOnlyMappedField.CheckedChanged += new System.EventHandler(this.ChkShowOnlyMappedField_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GBClaimInfo);
            this.groupBox1.Controls.Add(this.chkValidateDataBeforeSave);
            this.groupBox1.Controls.Add(this.ChkShowOnlyMappedField);
            this.groupBox1.Controls.Add(this.chkRequiredField);
            this.groupBox1.Controls.Add(this.lblId);
            this.groupBox1.Controls.Add(this.lblFileName);
            this.groupBox1.Controls.Add(this.btnNewExcel);
            this.groupBox1.Controls.Add(this.btnLoadMapping);
            this.groupBox1.Controls.Add(this.lblLoading);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Controls.Add(this.btnSaveConfiguration);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Controls.Add(this.txtFilePath);
            this.groupBox1.Controls.Add(this.rbExcel);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1204, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import Data";
            // 
            // GBClaimInfo
            // 
            this.GBClaimInfo.Controls.Add(this.lblImportFailClaims);
            this.GBClaimInfo.Controls.Add(this.label7);
            this.GBClaimInfo.Controls.Add(this.lblImportTotalAmount);
            this.GBClaimInfo.Controls.Add(this.lblImportedClaims);
            this.GBClaimInfo.Controls.Add(this.lblImportFileName);
            this.GBClaimInfo.Controls.Add(this.label6);
            this.GBClaimInfo.Controls.Add(this.label5);
            this.GBClaimInfo.Controls.Add(this.label2);
            this.GBClaimInfo.Location = new System.Drawing.Point(902, 12);
            this.GBClaimInfo.Name = "GBClaimInfo";
            this.GBClaimInfo.Size = new System.Drawing.Size(293, 92);
            this.GBClaimInfo.TabIndex = 18;
            this.GBClaimInfo.TabStop = false;
            // 
            // lblImportFailClaims
            // 
            this.lblImportFailClaims.AutoSize = true;
            this.lblImportFailClaims.Location = new System.Drawing.Point(109, 70);
            this.lblImportFailClaims.Name = "lblImportFailClaims";
            this.lblImportFailClaims.Size = new System.Drawing.Size(67, 13);
            this.lblImportFailClaims.TabIndex = 7;
            this.lblImportFailClaims.Text = "Fail Claims";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Fail Claims:";
            // 
            // lblImportTotalAmount
            // 
            this.lblImportTotalAmount.AutoSize = true;
            this.lblImportTotalAmount.Location = new System.Drawing.Point(107, 48);
            this.lblImportTotalAmount.Name = "lblImportTotalAmount";
            this.lblImportTotalAmount.Size = new System.Drawing.Size(82, 13);
            this.lblImportTotalAmount.TabIndex = 5;
            this.lblImportTotalAmount.Text = "Total Amount";
            // 
            // lblImportedClaims
            // 
            this.lblImportedClaims.AutoSize = true;
            this.lblImportedClaims.Location = new System.Drawing.Point(109, 29);
            this.lblImportedClaims.Name = "lblImportedClaims";
            this.lblImportedClaims.Size = new System.Drawing.Size(82, 13);
            this.lblImportedClaims.TabIndex = 4;
            this.lblImportedClaims.Text = "Import Claims";
            // 
            // lblImportFileName
            // 
            this.lblImportFileName.AutoSize = true;
            this.lblImportFileName.Location = new System.Drawing.Point(109, 9);
            this.lblImportFileName.Name = "lblImportFileName";
            this.lblImportFileName.Size = new System.Drawing.Size(59, 13);
            this.lblImportFileName.TabIndex = 3;
            this.lblImportFileName.Text = "FileName";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Total Amount:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Claims:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "File Name:";
            // 
            // chkValidateDataBeforeSave
            // 
            this.chkValidateDataBeforeSave.AutoSize = true;
            this.chkValidateDataBeforeSave.Location = new System.Drawing.Point(651, 30);
            this.chkValidateDataBeforeSave.Name = "chkValidateDataBeforeSave";
            this.chkValidateDataBeforeSave.Size = new System.Drawing.Size(244, 17);
            this.chkValidateDataBeforeSave.TabIndex = 17;
            this.chkValidateDataBeforeSave.Text = "Validate Data(Data Type) Before Save";
            this.chkValidateDataBeforeSave.UseVisualStyleBackColor = true;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(963, 20);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(0, 13);
            this.lblId.TabIndex = 16;
            this.lblId.Visible = false;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(1024, 44);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(0, 13);
            this.lblFileName.TabIndex = 15;
            this.lblFileName.Visible = false;
            // 
            // btnNewExcel
            // 
            this.btnNewExcel.Location = new System.Drawing.Point(450, 74);
            this.btnNewExcel.Name = "btnNewExcel";
            this.btnNewExcel.Size = new System.Drawing.Size(135, 26);
            this.btnNewExcel.TabIndex = 14;
            this.btnNewExcel.Text = "Add New Mapping";
            this.btnNewExcel.UseVisualStyleBackColor = true;
            this.btnNewExcel.Click += new System.EventHandler(this.BtnNewExcel_Click);
            // 
            // btnLoadMapping
            // 
            this.btnLoadMapping.Location = new System.Drawing.Point(332, 74);
            this.btnLoadMapping.Name = "btnLoadMapping";
            this.btnLoadMapping.Size = new System.Drawing.Size(112, 26);
            this.btnLoadMapping.TabIndex = 13;
            this.btnLoadMapping.Text = "Load Mapping";
            this.btnLoadMapping.UseVisualStyleBackColor = true;
            this.btnLoadMapping.Click += new System.EventHandler(this.BtnLoadMapping_Click);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.ForeColor = System.Drawing.Color.Red;
            this.lblLoading.Location = new System.Drawing.Point(215, 16);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(0, 20);
            this.lblLoading.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::HIPAAClaimMaster.Properties.Resources.Excel;
            this.pictureBox1.Location = new System.Drawing.Point(131, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 33);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // btnImport
            // 
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(175, 74);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(151, 26);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "Save To DataBase";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // btnSaveConfiguration
            // 
            this.btnSaveConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveConfiguration.Location = new System.Drawing.Point(11, 74);
            this.btnSaveConfiguration.Name = "btnSaveConfiguration";
            this.btnSaveConfiguration.Size = new System.Drawing.Size(158, 26);
            this.btnSaveConfiguration.TabIndex = 10;
            this.btnSaveConfiguration.Text = "Save Configuration";
            this.btnSaveConfiguration.UseVisualStyleBackColor = true;
            this.btnSaveConfiguration.Click += new System.EventHandler(this.BtnSaveConfiguration_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Select File:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Select Filetype:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(510, 45);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 7;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(117, 47);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(387, 20);
            this.txtFilePath.TabIndex = 6;
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.Checked = true;
            this.rbExcel.Location = new System.Drawing.Point(117, 19);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Size = new System.Drawing.Size(14, 13);
            this.rbExcel.TabIndex = 1;
            this.rbExcel.TabStop = true;
            this.rbExcel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.70023F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.29977F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1210, 874);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // FrmImportExcelData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1222, 877);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmImportExcelData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import your excel claim file by mapping it to your database";
            this.Load += new System.EventHandler(this.FrmImportExcelData_Load);
            this.groupBox2.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GBClaimInfo.ResumeLayout(false);
            this.GBClaimInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.RadioButton rbExcel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel parentPanel;
        private System.Windows.Forms.Button btnSaveConfiguration;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Button btnExpand;
        private System.Windows.Forms.Button btnLoadMapping;
        private System.Windows.Forms.CheckBox ChkShowOnlyMappedField;
        private System.Windows.Forms.Button btnNewExcel;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.CheckBox chkRequiredField;
        private System.Windows.Forms.CheckBox chkValidateDataBeforeSave;
        private System.Windows.Forms.GroupBox GBClaimInfo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblImportTotalAmount;
        private System.Windows.Forms.Label lblImportedClaims;
        private System.Windows.Forms.Label lblImportFileName;
        private System.Windows.Forms.Label lblImportFailClaims;
        private System.Windows.Forms.Label label7;
    }
}
