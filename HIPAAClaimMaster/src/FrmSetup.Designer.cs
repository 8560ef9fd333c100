namespace HIPAAClaimMaster
{
    partial class FrmSetup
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetup));
            this.gbProcessedFiles = new System.Windows.Forms.GroupBox();
            this.lnkExchangeSetup = new System.Windows.Forms.LinkLabel();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtMovedFileDir = new System.Windows.Forms.TextBox();
            this.optDelete = new System.Windows.Forms.RadioButton();
            this.optMove = new System.Windows.Forms.RadioButton();
            this.optLeave = new System.Windows.Forms.RadioButton();
            this.folderBrDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.gbLog = new System.Windows.Forms.GroupBox();
            this.chkRecordsOnlyInLog = new System.Windows.Forms.CheckBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.gbColor = new System.Windows.Forms.GroupBox();
            this.gbScreenColor = new System.Windows.Forms.GroupBox();
            this.optScreenBlack = new System.Windows.Forms.RadioButton();
            this.optScreenRed = new System.Windows.Forms.RadioButton();
            this.gbPaperColor = new System.Windows.Forms.GroupBox();
            this.optPaperRed = new System.Windows.Forms.RadioButton();
            this.optPaperBlack = new System.Windows.Forms.RadioButton();
            this.gbAddI = new System.Windows.Forms.GroupBox();
            this.chkCOB = new System.Windows.Forms.CheckBox();
            this.chkAddI = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbUpdate = new System.Windows.Forms.GroupBox();
            this.chkNoUpdate = new System.Windows.Forms.CheckBox();
            this.grbOutbox = new System.Windows.Forms.GroupBox();
            this.linkOutboxExchange = new System.Windows.Forms.LinkLabel();
            this.btnBrowseOutbox = new System.Windows.Forms.Button();
            this.txtOutboxDir = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkShadingPaper = new System.Windows.Forms.CheckBox();
            this.chkShadingScreen = new System.Windows.Forms.CheckBox();
            this.groupBoxAllowIllegalCharacters = new System.Windows.Forms.GroupBox();
            this.chkAllowF = new System.Windows.Forms.CheckBox();
            this.chkAllowT = new System.Windows.Forms.CheckBox();
            this.chkAllowN = new System.Windows.Forms.CheckBox();
            this.chkAllowR = new System.Windows.Forms.CheckBox();
            this.groupBoxExcel = new System.Windows.Forms.GroupBox();
            this.btnExcelPath = new System.Windows.Forms.Button();
            this.txtExcelPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbProcessedFiles.SuspendLayout();
            this.gbLog.SuspendLayout();
            this.gbColor.SuspendLayout();
            this.gbScreenColor.SuspendLayout();
            this.gbPaperColor.SuspendLayout();
            this.gbAddI.SuspendLayout();
            this.gbUpdate.SuspendLayout();
            this.grbOutbox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxAllowIllegalCharacters.SuspendLayout();
            this.groupBoxExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProcessedFiles
            // 
            this.gbProcessedFiles.Controls.Add(this.lnkExchangeSetup);
            this.gbProcessedFiles.Controls.Add(this.btnBrowse);
            this.gbProcessedFiles.Controls.Add(this.txtMovedFileDir);
            this.gbProcessedFiles.Controls.Add(this.optDelete);
            this.gbProcessedFiles.Controls.Add(this.optMove);
            this.gbProcessedFiles.Controls.Add(this.optLeave);
            this.gbProcessedFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbProcessedFiles.Location = new System.Drawing.Point(12, 70);
            this.gbProcessedFiles.Name = "gbProcessedFiles";
            this.gbProcessedFiles.Size = new System.Drawing.Size(494, 85);
            this.gbProcessedFiles.TabIndex = 0;
            this.gbProcessedFiles.TabStop = false;
            this.gbProcessedFiles.Text = "Processed Files";
            // 
            // lnkExchangeSetup
            // 
            this.lnkExchangeSetup.AutoSize = true;
            this.lnkExchangeSetup.BackColor = System.Drawing.Color.Transparent;
            this.lnkExchangeSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lnkExchangeSetup.LinkArea = new System.Windows.Forms.LinkArea(42, 18);
            this.lnkExchangeSetup.Location = new System.Drawing.Point(137, 63);
            this.lnkExchangeSetup.Name = "lnkExchangeSetup";
            this.lnkExchangeSetup.Size = new System.Drawing.Size(347, 19);
            this.lnkExchangeSetup.TabIndex = 5;
            this.lnkExchangeSetup.TabStop = true;
            this.lnkExchangeSetup.Text = "*Processed Files Folder need to be set in EDI Exchange Setup";
            this.lnkExchangeSetup.UseCompatibleTextRendering = true;
            this.lnkExchangeSetup.Visible = false;
            this.lnkExchangeSetup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkExchangeSetup_LinkClicked);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnBrowse.Location = new System.Drawing.Point(412, 38);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // txtMovedFileDir
            // 
            this.txtMovedFileDir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtMovedFileDir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtMovedFileDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMovedFileDir.Location = new System.Drawing.Point(76, 39);
            this.txtMovedFileDir.Name = "txtMovedFileDir";
            this.txtMovedFileDir.Size = new System.Drawing.Size(330, 21);
            this.txtMovedFileDir.TabIndex = 2;
            // 
            // optDelete
            // 
            this.optDelete.AutoSize = true;
            this.optDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.optDelete.Location = new System.Drawing.Point(7, 58);
            this.optDelete.Name = "optDelete";
            this.optDelete.Size = new System.Drawing.Size(61, 19);
            this.optDelete.TabIndex = 4;
            this.optDelete.Text = "Delete";
            this.optDelete.UseVisualStyleBackColor = true;
            this.optDelete.CheckedChanged += new System.EventHandler(this.OptDelete_CheckedChanged);
            // 
            // optMove
            // 
            this.optMove.AutoSize = true;
            this.optMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.optMove.Location = new System.Drawing.Point(7, 39);
            this.optMove.Name = "optMove";
            this.optMove.Size = new System.Drawing.Size(68, 19);
            this.optMove.TabIndex = 1;
            this.optMove.Text = "Move to";
            this.optMove.UseVisualStyleBackColor = true;
            this.optMove.CheckedChanged += new System.EventHandler(this.OptMove_CheckedChanged);
            // 
            // optLeave
            // 
            this.optLeave.AutoSize = true;
            this.optLeave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.optLeave.Location = new System.Drawing.Point(7, 20);
            this.optLeave.Name = "optLeave";
            this.optLeave.Size = new System.Drawing.Size(105, 19);
            this.optLeave.TabIndex = 0;
            this.optLeave.Text = "Leave in Place";
            this.optLeave.UseVisualStyleBackColor = true;
            this.optLeave.CheckedChanged += new System.EventHandler(this.OptLeave_CheckedChanged);
            // 
            // gbLog
            // 
            this.gbLog.Controls.Add(this.chkRecordsOnlyInLog);
            this.gbLog.Controls.Add(this.chkLog);
            this.gbLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbLog.Location = new System.Drawing.Point(12, 158);
            this.gbLog.Name = "gbLog";
            this.gbLog.Size = new System.Drawing.Size(280, 58);
            this.gbLog.TabIndex = 1;
            this.gbLog.TabStop = false;
            this.gbLog.Text = "Log";
            // 
            // chkRecordsOnlyInLog
            // 
            this.chkRecordsOnlyInLog.AutoSize = true;
            this.chkRecordsOnlyInLog.BackColor = System.Drawing.Color.Transparent;
            this.chkRecordsOnlyInLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkRecordsOnlyInLog.Location = new System.Drawing.Point(10, 36);
            this.chkRecordsOnlyInLog.Name = "chkRecordsOnlyInLog";
            this.chkRecordsOnlyInLog.Size = new System.Drawing.Size(230, 19);
            this.chkRecordsOnlyInLog.TabIndex = 1;
            this.chkRecordsOnlyInLog.Text = "Record errors only to log. No Pop-ups";
            this.chkRecordsOnlyInLog.UseVisualStyleBackColor = false;
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkLog.Location = new System.Drawing.Point(10, 16);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(208, 19);
            this.chkLog.TabIndex = 0;
            this.chkLog.Text = "Keep a log of every file processed";
            this.chkLog.UseVisualStyleBackColor = false;
            this.chkLog.CheckedChanged += new System.EventHandler(this.ChkLog_CheckedChanged);
            // 
            // gbColor
            // 
            this.gbColor.Controls.Add(this.gbScreenColor);
            this.gbColor.Controls.Add(this.gbPaperColor);
            this.gbColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbColor.Location = new System.Drawing.Point(297, 158);
            this.gbColor.Name = "gbColor";
            this.gbColor.Size = new System.Drawing.Size(209, 95);
            this.gbColor.TabIndex = 4;
            this.gbColor.TabStop = false;
            this.gbColor.Text = "Document Color";
            // 
            // gbScreenColor
            // 
            this.gbScreenColor.Controls.Add(this.optScreenBlack);
            this.gbScreenColor.Controls.Add(this.optScreenRed);
            this.gbScreenColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbScreenColor.Location = new System.Drawing.Point(7, 19);
            this.gbScreenColor.Name = "gbScreenColor";
            this.gbScreenColor.Size = new System.Drawing.Size(86, 66);
            this.gbScreenColor.TabIndex = 0;
            this.gbScreenColor.TabStop = false;
            this.gbScreenColor.Text = "On Screen";
            // 
            // optScreenBlack
            // 
            this.optScreenBlack.AutoSize = true;
            this.optScreenBlack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.optScreenBlack.Location = new System.Drawing.Point(11, 38);
            this.optScreenBlack.Name = "optScreenBlack";
            this.optScreenBlack.Size = new System.Drawing.Size(55, 19);
            this.optScreenBlack.TabIndex = 1;
            this.optScreenBlack.TabStop = true;
            this.optScreenBlack.Text = "Black";
            this.optScreenBlack.UseVisualStyleBackColor = true;
            // 
            // optScreenRed
            // 
            this.optScreenRed.AutoSize = true;
            this.optScreenRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.optScreenRed.ForeColor = System.Drawing.Color.Red;
            this.optScreenRed.Location = new System.Drawing.Point(11, 19);
            this.optScreenRed.Name = "optScreenRed";
            this.optScreenRed.Size = new System.Drawing.Size(48, 19);
            this.optScreenRed.TabIndex = 0;
            this.optScreenRed.TabStop = true;
            this.optScreenRed.Text = "Red";
            this.optScreenRed.UseVisualStyleBackColor = true;
            // 
            // gbPaperColor
            // 
            this.gbPaperColor.Controls.Add(this.optPaperRed);
            this.gbPaperColor.Controls.Add(this.optPaperBlack);
            this.gbPaperColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbPaperColor.Location = new System.Drawing.Point(108, 19);
            this.gbPaperColor.Name = "gbPaperColor";
            this.gbPaperColor.Size = new System.Drawing.Size(86, 66);
            this.gbPaperColor.TabIndex = 1;
            this.gbPaperColor.TabStop = false;
            this.gbPaperColor.Text = "On Paper";
            // 
            // optPaperRed
            // 
            this.optPaperRed.AutoSize = true;
            this.optPaperRed.ForeColor = System.Drawing.Color.Red;
            this.optPaperRed.Location = new System.Drawing.Point(12, 19);
            this.optPaperRed.Name = "optPaperRed";
            this.optPaperRed.Size = new System.Drawing.Size(48, 19);
            this.optPaperRed.TabIndex = 0;
            this.optPaperRed.TabStop = true;
            this.optPaperRed.Text = "Red";
            this.optPaperRed.UseVisualStyleBackColor = true;
            // 
            // optPaperBlack
            // 
            this.optPaperBlack.AutoSize = true;
            this.optPaperBlack.Location = new System.Drawing.Point(12, 38);
            this.optPaperBlack.Name = "optPaperBlack";
            this.optPaperBlack.Size = new System.Drawing.Size(55, 19);
            this.optPaperBlack.TabIndex = 1;
            this.optPaperBlack.TabStop = true;
            this.optPaperBlack.Text = "Black";
            this.optPaperBlack.UseVisualStyleBackColor = true;
            // 
            // gbAddI
            // 
            this.gbAddI.Controls.Add(this.chkCOB);
            this.gbAddI.Controls.Add(this.chkAddI);
            this.gbAddI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbAddI.Location = new System.Drawing.Point(13, 217);
            this.gbAddI.Name = "gbAddI";
            this.gbAddI.Size = new System.Drawing.Size(163, 60);
            this.gbAddI.TabIndex = 2;
            this.gbAddI.TabStop = false;
            this.gbAddI.Text = "Print Additional Pages";
            // 
            // chkCOB
            // 
            this.chkCOB.AutoSize = true;
            this.chkCOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkCOB.Location = new System.Drawing.Point(8, 38);
            this.chkCOB.Name = "chkCOB";
            this.chkCOB.Size = new System.Drawing.Size(74, 19);
            this.chkCOB.TabIndex = 1;
            this.chkCOB.Text = "COB Info";
            this.chkCOB.UseVisualStyleBackColor = true;
            // 
            // chkAddI
            // 
            this.chkAddI.AutoSize = true;
            this.chkAddI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkAddI.Location = new System.Drawing.Point(8, 20);
            this.chkAddI.Name = "chkAddI";
            this.chkAddI.Size = new System.Drawing.Size(106, 19);
            this.chkAddI.TabIndex = 0;
            this.chkAddI.Text = "Additional  Info";
            this.chkAddI.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.Location = new System.Drawing.Point(13, 401);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(93, 25);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp.Location = new System.Drawing.Point(215, 401);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(93, 25);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Location = new System.Drawing.Point(413, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // gbUpdate
            // 
            this.gbUpdate.Controls.Add(this.chkNoUpdate);
            this.gbUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbUpdate.Location = new System.Drawing.Point(182, 218);
            this.gbUpdate.Name = "gbUpdate";
            this.gbUpdate.Size = new System.Drawing.Size(110, 59);
            this.gbUpdate.TabIndex = 3;
            this.gbUpdate.TabStop = false;
            this.gbUpdate.Text = "Update";
            // 
            // chkNoUpdate
            // 
            this.chkNoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkNoUpdate.Location = new System.Drawing.Point(9, 16);
            this.chkNoUpdate.Name = "chkNoUpdate";
            this.chkNoUpdate.Size = new System.Drawing.Size(100, 38);
            this.chkNoUpdate.TabIndex = 0;
            this.chkNoUpdate.Text = "Never check for update";
            this.chkNoUpdate.UseVisualStyleBackColor = true;
            // 
            // grbOutbox
            // 
            this.grbOutbox.Controls.Add(this.linkOutboxExchange);
            this.grbOutbox.Controls.Add(this.btnBrowseOutbox);
            this.grbOutbox.Controls.Add(this.txtOutboxDir);
            this.grbOutbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grbOutbox.Location = new System.Drawing.Point(12, 320);
            this.grbOutbox.Name = "grbOutbox";
            this.grbOutbox.Size = new System.Drawing.Size(494, 71);
            this.grbOutbox.TabIndex = 8;
            this.grbOutbox.TabStop = false;
            this.grbOutbox.Text = "Outbox Directory Path";
            // 
            // linkOutboxExchange
            // 
            this.linkOutboxExchange.AutoSize = true;
            this.linkOutboxExchange.BackColor = System.Drawing.Color.Transparent;
            this.linkOutboxExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkOutboxExchange.LinkArea = new System.Windows.Forms.LinkArea(41, 18);
            this.linkOutboxExchange.Location = new System.Drawing.Point(137, 46);
            this.linkOutboxExchange.Name = "linkOutboxExchange";
            this.linkOutboxExchange.Size = new System.Drawing.Size(342, 19);
            this.linkOutboxExchange.TabIndex = 5;
            this.linkOutboxExchange.TabStop = true;
            this.linkOutboxExchange.Text = "*Outbox Directory Path need to be set in EDI Exchange Setup";
            this.linkOutboxExchange.UseCompatibleTextRendering = true;
            this.linkOutboxExchange.Visible = false;
            this.linkOutboxExchange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkOutboxExchange_LinkClicked);
            // 
            // btnBrowseOutbox
            // 
            this.btnBrowseOutbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnBrowseOutbox.Location = new System.Drawing.Point(412, 20);
            this.btnBrowseOutbox.Name = "btnBrowseOutbox";
            this.btnBrowseOutbox.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseOutbox.TabIndex = 3;
            this.btnBrowseOutbox.Text = "Browse";
            this.btnBrowseOutbox.UseVisualStyleBackColor = true;
            this.btnBrowseOutbox.Click += new System.EventHandler(this.BtnBrowseOutbox_Click);
            // 
            // txtOutboxDir
            // 
            this.txtOutboxDir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtOutboxDir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtOutboxDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOutboxDir.Location = new System.Drawing.Point(7, 21);
            this.txtOutboxDir.Name = "txtOutboxDir";
            this.txtOutboxDir.Size = new System.Drawing.Size(399, 21);
            this.txtOutboxDir.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkShadingPaper);
            this.groupBox1.Controls.Add(this.chkShadingScreen);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(297, 259);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 61);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CMS 1500, UB-04:  shading";
            // 
            // chkShadingPaper
            // 
            this.chkShadingPaper.AutoSize = true;
            this.chkShadingPaper.BackColor = System.Drawing.Color.Transparent;
            this.chkShadingPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkShadingPaper.Location = new System.Drawing.Point(20, 36);
            this.chkShadingPaper.Name = "chkShadingPaper";
            this.chkShadingPaper.Size = new System.Drawing.Size(156, 19);
            this.chkShadingPaper.TabIndex = 1;
            this.chkShadingPaper.Text = "Show shading on paper";
            this.chkShadingPaper.UseVisualStyleBackColor = false;
            // 
            // chkShadingScreen
            // 
            this.chkShadingScreen.AutoSize = true;
            this.chkShadingScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkShadingScreen.Location = new System.Drawing.Point(20, 16);
            this.chkShadingScreen.Name = "chkShadingScreen";
            this.chkShadingScreen.Size = new System.Drawing.Size(161, 19);
            this.chkShadingScreen.TabIndex = 0;
            this.chkShadingScreen.Text = "Show shading on screen";
            this.chkShadingScreen.UseVisualStyleBackColor = false;
            // 
            // groupBoxAllowIllegalCharacters
            // 
            this.groupBoxAllowIllegalCharacters.Controls.Add(this.chkAllowF);
            this.groupBoxAllowIllegalCharacters.Controls.Add(this.chkAllowT);
            this.groupBoxAllowIllegalCharacters.Controls.Add(this.chkAllowN);
            this.groupBoxAllowIllegalCharacters.Controls.Add(this.chkAllowR);
            this.groupBoxAllowIllegalCharacters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxAllowIllegalCharacters.Location = new System.Drawing.Point(14, 278);
            this.groupBoxAllowIllegalCharacters.Name = "groupBoxAllowIllegalCharacters";
            this.groupBoxAllowIllegalCharacters.Size = new System.Drawing.Size(277, 42);
            this.groupBoxAllowIllegalCharacters.TabIndex = 9;
            this.groupBoxAllowIllegalCharacters.TabStop = false;
            this.groupBoxAllowIllegalCharacters.Text = "Allow Illegal Characters";
            // 
            // chkAllowF
            // 
            this.chkAllowF.AutoSize = true;
            this.chkAllowF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkAllowF.Location = new System.Drawing.Point(5, 20);
            this.chkAllowF.Name = "chkAllowF";
            this.chkAllowF.Size = new System.Drawing.Size(64, 19);
            this.chkAllowF.TabIndex = 5;
            this.chkAllowF.Text = "Allow /f";
            this.chkAllowF.UseVisualStyleBackColor = true;
            // 
            // chkAllowT
            // 
            this.chkAllowT.AutoSize = true;
            this.chkAllowT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkAllowT.Location = new System.Drawing.Point(206, 20);
            this.chkAllowT.Name = "chkAllowT";
            this.chkAllowT.Size = new System.Drawing.Size(64, 19);
            this.chkAllowT.TabIndex = 4;
            this.chkAllowT.Text = "Allow /t";
            this.chkAllowT.UseVisualStyleBackColor = true;
            // 
            // chkAllowN
            // 
            this.chkAllowN.AutoSize = true;
            this.chkAllowN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkAllowN.Location = new System.Drawing.Point(70, 20);
            this.chkAllowN.Name = "chkAllowN";
            this.chkAllowN.Size = new System.Drawing.Size(68, 19);
            this.chkAllowN.TabIndex = 3;
            this.chkAllowN.Text = "Allow /n";
            this.chkAllowN.UseVisualStyleBackColor = true;
            // 
            // chkAllowR
            // 
            this.chkAllowR.AutoSize = true;
            this.chkAllowR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkAllowR.Location = new System.Drawing.Point(139, 20);
            this.chkAllowR.Name = "chkAllowR";
            this.chkAllowR.Size = new System.Drawing.Size(65, 19);
            this.chkAllowR.TabIndex = 2;
            this.chkAllowR.Text = "Allow /r";
            this.chkAllowR.UseVisualStyleBackColor = true;
            // 
            // groupBoxExcel
            // 
            this.groupBoxExcel.Controls.Add(this.btnExcelPath);
            this.groupBoxExcel.Controls.Add(this.txtExcelPath);
            this.groupBoxExcel.Controls.Add(this.label2);
            this.groupBoxExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxExcel.Location = new System.Drawing.Point(13, 12);
            this.groupBoxExcel.Name = "groupBoxExcel";
            this.groupBoxExcel.Size = new System.Drawing.Size(493, 51);
            this.groupBoxExcel.TabIndex = 10;
            this.groupBoxExcel.TabStop = false;
            this.groupBoxExcel.Text = "Excel Files";
            // 
            // btnExcelPath
            // 
            this.btnExcelPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcelPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.btnExcelPath.Location = new System.Drawing.Point(428, 20);
            this.btnExcelPath.Name = "btnExcelPath";
            this.btnExcelPath.Size = new System.Drawing.Size(31, 21);
            this.btnExcelPath.TabIndex = 1;
            this.btnExcelPath.Text = "...";
            this.btnExcelPath.UseVisualStyleBackColor = true;
            this.btnExcelPath.Click += new System.EventHandler(this.btnExcelPath_Click);
            // 
            // txtExcelPath
            // 
            this.txtExcelPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtExcelPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtExcelPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExcelPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtExcelPath.Location = new System.Drawing.Point(155, 20);
            this.txtExcelPath.Name = "txtExcelPath";
            this.txtExcelPath.Size = new System.Drawing.Size(273, 21);
            this.txtExcelPath.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(14, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Output Path for xls Files";
            // 
            // FrmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 442);
            this.Controls.Add(this.groupBoxExcel);
            this.Controls.Add(this.groupBoxAllowIllegalCharacters);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbOutbox);
            this.Controls.Add(this.gbUpdate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbAddI);
            this.Controls.Add(this.gbColor);
            this.Controls.Add(this.gbLog);
            this.Controls.Add(this.gbProcessedFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetup";
            this.Text = "Setup";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmSetup_HelpRequested);
            this.gbProcessedFiles.ResumeLayout(false);
            this.gbProcessedFiles.PerformLayout();
            this.gbLog.ResumeLayout(false);
            this.gbLog.PerformLayout();
            this.gbColor.ResumeLayout(false);
            this.gbScreenColor.ResumeLayout(false);
            this.gbScreenColor.PerformLayout();
            this.gbPaperColor.ResumeLayout(false);
            this.gbPaperColor.PerformLayout();
            this.gbAddI.ResumeLayout(false);
            this.gbAddI.PerformLayout();
            this.gbUpdate.ResumeLayout(false);
            this.grbOutbox.ResumeLayout(false);
            this.grbOutbox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxAllowIllegalCharacters.ResumeLayout(false);
            this.groupBoxAllowIllegalCharacters.PerformLayout();
            this.groupBoxExcel.ResumeLayout(false);
            this.groupBoxExcel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbProcessedFiles;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtMovedFileDir;
        private System.Windows.Forms.RadioButton optDelete;
        private System.Windows.Forms.RadioButton optMove;
        private System.Windows.Forms.RadioButton optLeave;
        private System.Windows.Forms.FolderBrowserDialog folderBrDlg;
        private System.Windows.Forms.GroupBox gbLog;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.GroupBox gbColor;
        private System.Windows.Forms.GroupBox gbScreenColor;
        private System.Windows.Forms.RadioButton optScreenBlack;
        private System.Windows.Forms.RadioButton optScreenRed;
        private System.Windows.Forms.GroupBox gbAddI;
        private System.Windows.Forms.CheckBox chkCOB;
        private System.Windows.Forms.CheckBox chkAddI;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbPaperColor;
        private System.Windows.Forms.RadioButton optPaperBlack;
        private System.Windows.Forms.RadioButton optPaperRed;
        private System.Windows.Forms.CheckBox chkRecordsOnlyInLog;
        private System.Windows.Forms.GroupBox gbUpdate;
        private System.Windows.Forms.CheckBox chkNoUpdate;
        private System.Windows.Forms.LinkLabel lnkExchangeSetup;
        private System.Windows.Forms.GroupBox grbOutbox;
        private System.Windows.Forms.LinkLabel linkOutboxExchange;
        private System.Windows.Forms.Button btnBrowseOutbox;
        private System.Windows.Forms.TextBox txtOutboxDir;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkShadingPaper;
        private System.Windows.Forms.CheckBox chkShadingScreen;
        private System.Windows.Forms.GroupBox groupBoxAllowIllegalCharacters;
        private System.Windows.Forms.CheckBox chkAllowN;
        private System.Windows.Forms.CheckBox chkAllowR;
        private System.Windows.Forms.CheckBox chkAllowF;
        private System.Windows.Forms.CheckBox chkAllowT;
        private System.Windows.Forms.GroupBox groupBoxExcel;
        private System.Windows.Forms.Button btnExcelPath;
        private System.Windows.Forms.TextBox txtExcelPath;
        private System.Windows.Forms.Label label2;
    }
}
