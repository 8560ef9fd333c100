using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HIPAAClaimMaster.Properties;

namespace HIPAAClaimMaster
{
    public partial class Frm837Main
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(Frm837Main));
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.ProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.tsbImgValidation = new ToolStripStatusLabel();
            this.toolStripContainer1 = new ToolStripContainer();
            this.toolStrip1 = new ToolStrip();
            this.tsbOpen = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsbRun = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbNext = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.tsbEdiEditor = new ToolStripButton();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.tsbGetFiles = new ToolStripButton();
            this.tsbInbox = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.tsbSetup = new ToolStripButton();
            this.tsbHelp = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tsbInfoBar = new ToolStripButton();
            this.panelInfo = new Panel();
            this.btnExit = new Button();
            this.chkCompliance = new CheckBox();
            this.btnRun = new Button();
            this.groupBox3 = new GroupBox();
            this.txtFileCount = new TextBox();
            this.txtAmount = new TextBox();
            this.lblFileCount = new Label();
            this.label2 = new Label();
            this.txtCounter = new TextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.optReporting = new RadioButton();
            this.optDental = new RadioButton();
            this.optInstitutional = new RadioButton();
            this.optProfessional = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.chkDataImport = new CheckBox();
            this.grpOutputMode = new GroupBox();
            this.optExcel = new RadioButton();
            this.optFile = new RadioButton();
            this.optScreen = new RadioButton();
            this.optPrinter = new RadioButton();
            this.pictureBox1 = new PictureBox();
            this.MenuMain = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openSampleFileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.openDirectoryToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.create277CAFromFileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator20 = new ToolStripSeparator();
            this.selectPrinterToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.formsToolStripMenuItem = new ToolStripMenuItem();
            this.documentInfoToolStripMenuItem = new ToolStripMenuItem();
            this.hCFA1500ToolStripMenuItem = new ToolStripMenuItem();
            this.cMS1500NFIToolStripMenuItem = new ToolStripMenuItem();
            this.menuItemCMS1500_0212 = new ToolStripMenuItem();
            this.uB92ToolStripMenuItem = new ToolStripMenuItem();
            this.uB04NPIToolStripMenuItem = new ToolStripMenuItem();
            this.aDA2000ToolStripMenuItem = new ToolStripMenuItem();
            this.aDA2004ToolStripMenuItem = new ToolStripMenuItem();
            this.aDA2006NPIToolStripMenuItem = new ToolStripMenuItem();
            this.aDA2012ToolStripMenuItem = new ToolStripMenuItem();
            this.aDA2019ToolStripMenuItem = new ToolStripMenuItem();
            this.aDA2024ToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.eDIEditorToolStripMenuItem = new ToolStripMenuItem();
            this.infoBarTsmItem = new ToolStripMenuItem();
            this.searchToolStripMenuItem = new ToolStripMenuItem();
            this.defineSearchToolStripMenuItem = new ToolStripMenuItem();
            this.claimEntryEditToolStripMenuItem = new ToolStripMenuItem();
            this.professionalClaimToolStripMenuItem = new ToolStripMenuItem();
            this.institutionalClaimToolStripMenuItem = new ToolStripMenuItem();
            this.dentalClaimToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.claimEntryEditCodeSetsToolStripMenuItem = new ToolStripMenuItem();
            this.tsmAdjustmentReason = new ToolStripMenuItem();
            this.admissionTypeToolStripMenuItem = new ToolStripMenuItem();
            this.admissionSourceToolStripMenuItem = new ToolStripMenuItem();
            this.amountQualifierCodeToolStripMenuItem1 = new ToolStripMenuItem();
            this.conditionCodesToolStripMenuItem = new ToolStripMenuItem();
            this.diagnosisCodesToolStripMenuItem = new ToolStripMenuItem();
            this.dTPCodesToolStripMenuItem = new ToolStripMenuItem();
            this.entityCodesToolStripMenuItem = new ToolStripMenuItem();
            this.facilityTypesToolStripMenuItem = new ToolStripMenuItem();
            this.filingIndicatorCodesToolStripMenuItem = new ToolStripMenuItem();
            this.iDCodesToolStripMenuItem = new ToolStripMenuItem();
            this.infoReleaseCodesToolStripMenuItem = new ToolStripMenuItem();
            this.modifiersToolStripMenuItem = new ToolStripMenuItem();
            this.occurrenceCodesToolStripMenuItem = new ToolStripMenuItem();
            this.occurrenceSpanCodesToolStripMenuItem = new ToolStripMenuItem();
            this.patientStatusCodesToolStripMenuItem = new ToolStripMenuItem();
            this.placeOfServiceCodesToolStripMenuItem = new ToolStripMenuItem();
            this.procedureCodesToolStripMenuItem = new ToolStripMenuItem();
            this.providerCodesToolStripMenuItem = new ToolStripMenuItem();
            this.providerTaxonomyToolStripMenuItem = new ToolStripMenuItem();
            this.rEFCodesToolStripMenuItem = new ToolStripMenuItem();
            this.remarkCodesToolStripMenuItem1 = new ToolStripMenuItem();
            this.relationshipCodesToolStripMenuItem = new ToolStripMenuItem();
            this.reportTypeCodesToolStripMenuItem = new ToolStripMenuItem();
            this.toothNumberingCodesToolStripMenuItem = new ToolStripMenuItem();
            this.treatmentCodesToolStripMenuItem = new ToolStripMenuItem();
            this.zIPCodesToolStripMenuItem = new ToolStripMenuItem();
            this.claimEntrySettingsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.storedPatientsToolStripMenuItem = new ToolStripMenuItem();
            this.storedPayersToolStripMenuItem = new ToolStripMenuItem();
            this.storedProvidersToolStripMenuItem = new ToolStripMenuItem();
            this.createTablesForEntitiesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.dataImportToolStripMenuItem = new ToolStripMenuItem();
            this.connectionAndFieldsToolStripMenuItem = new ToolStripMenuItem();
            this.exportedDataToolStripMenuItem = new ToolStripMenuItem();
            this.createSQLTablesToolStripMenuItem = new ToolStripMenuItem();
            this.codeLookupTableToolStripMenuItem = new ToolStripMenuItem();
            this.fieldMappingsToolStripMenuItem = new ToolStripMenuItem();
            this.tsSeparatorCreateEdi = new ToolStripSeparator();
            this.create837EDIFilesToolStripMenuItem = new ToolStripMenuItem();
            this.delimitersSetupToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.create277CAToolStripMenuItem = new ToolStripMenuItem();
            this.cASetupToolStripMenuItem = new ToolStripMenuItem();
            this.cAClaimStatusToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator19 = new ToolStripSeparator();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.openDashboardToolStripMenuItem = new ToolStripMenuItem();
            this.dashboardSetupToolStripMenuItem = new ToolStripMenuItem();
            this.dashboardControlPanelToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator21 = new ToolStripSeparator();
            this.requestDashboardLicenseToolStripMenuItem = new ToolStripMenuItem();
            this.enterDashboardKeyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator22 = new ToolStripSeparator();
            this.removeDashboardTablesToolStripMenuItem = new ToolStripMenuItem();
            this.excelImportToolStripMenuItem = new ToolStripMenuItem();
            this.importMethod1ToolStripMenuItem = new ToolStripMenuItem();
            this.spreadSheetImportMappingToolStripMenuItem = new ToolStripMenuItem();
            this.createSQLTableToolStripMenuItem = new ToolStripMenuItem();
            this.importMethod2ToolStripMenuItem = new ToolStripMenuItem();
            this.spreadSheetImportSetiUpToolStripMenuItem = new ToolStripMenuItem();
            this.spreadSheetImportToolStripMenuItem = new ToolStripMenuItem();
            this.exportToSpreadSheetToolStripMenuItem = new ToolStripMenuItem();
            this.newImportEngineToolStripMenuItem = new ToolStripMenuItem();
            this.codeSetsToolStripMenuItem = new ToolStripMenuItem();
            this.logsToolStripMenuItem = new ToolStripMenuItem();
            this.dailyLogsToolStripMenuItem = new ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new ToolStripMenuItem();
            this.imageToolStripMenuItem = new ToolStripMenuItem();
            this.imageViewerToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.imageFileOptionsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.imageIndexFileToolStripMenuItem1 = new ToolStripMenuItem();
            this.createImageIndexTableToolStripMenuItem1 = new ToolStripMenuItem();
            this.setupToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.specificOptionsToolStripMenuItem = new ToolStripMenuItem();
            this.claimFormsToolStripMenuItem = new ToolStripMenuItem();
            this.configureAdditionalInfoPagesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.companySetupToolStripMenuItem = new ToolStripMenuItem();
            this.createCompanySetupTableToolStripMenuItem = new ToolStripMenuItem();
            this.eDIToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.hIPAAClaimPrinterHelpToolStripMenuItem = new ToolStripMenuItem();
            this.viewManualToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.downloadUpdateToolStripMenuItem = new ToolStripMenuItem();
            this.projectHistoryToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.reportIssueToolStripMenuItem = new ToolStripMenuItem();
            this.deIdentifyUtilityToolStripMenuItem = new ToolStripMenuItem();
            this.settingsManagerToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.controlFeaturesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.selectPrinterDlg = new PrintDialog();
            this.toolTipFileName = new ToolTip(this.components);
            this.imgLstVerif = new ImageList(this.components);
            this.cmsFeatures = new ContextMenuStrip(this.components);
            this.featuresAndLicensesToolStripMenuItem1 = new ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpOutputMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.MenuMain.SuspendLayout();
            this.cmsFeatures.SuspendLayout();
            this.SuspendLayout();
            //
            // statusStrip1
            //
            this.statusStrip1.ImageScalingSize = new Size(20, 20);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.ProgressBar1, this.toolStripStatusLabel3, this.tsbImgValidation });
            this.statusStrip1.Location = new Point(0, 673);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new Size(1251, 29);
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.BackColor = SystemColors.Control;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(41, 24);
            this.toolStripStatusLabel1.Text = "Label1";
            this.toolStripStatusLabel1.Visible = false;
            //
            // toolStripStatusLabel2
            //
            this.toolStripStatusLabel2.BorderStyle = Border3DStyle.SunkenInner;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(180, 24);
            this.toolStripStatusLabel2.Text = "Processing --  seconds per Claim";
            this.toolStripStatusLabel2.Visible = false;
            //
            // ProgressBar1
            //
            this.ProgressBar1.AutoSize = false;
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new Size(200, 23);
            this.ProgressBar1.Step = 1;
            this.ProgressBar1.Style = ProgressBarStyle.Continuous;
            this.ProgressBar1.Visible = false;
            //
            // toolStripStatusLabel3
            //
            this.toolStripStatusLabel3.BackColor = SystemColors.Control;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.RightToLeft = RightToLeft.No;
            this.toolStripStatusLabel3.Size = new Size(1202, 24);
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.Text = "Update";
            this.toolStripStatusLabel3.TextAlign = ContentAlignment.MiddleRight;
            //
            // tsbImgValidation
            //
            this.tsbImgValidation.BackColor = SystemColors.Control;
            this.tsbImgValidation.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.tsbImgValidation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbImgValidation.Image = Resources.Info;
            this.tsbImgValidation.Margin = new Padding(5, 3, 0, 2);
            this.tsbImgValidation.Name = "tsbImgValidation";
            this.tsbImgValidation.Overflow = ToolStripItemOverflow.Never;
            this.tsbImgValidation.Padding = new Padding(5, 0, 0, 0);
            this.tsbImgValidation.Size = new Size(29, 24);
            this.tsbImgValidation.MouseUp += this.TsbImgValidation_MouseUp;
            //
            // toolStripContainer1
            //
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panelInfo);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pictureBox1);
            this.toolStripContainer1.ContentPanel.Size = new Size(1251, 649);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new Size(1251, 673);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            //
            // toolStripContainer1.TopToolStripPanel
            //
            this.toolStripContainer1.TopToolStripPanel.BackColor = SystemColors.Window;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.MenuMain);
            //
            // toolStrip1
            //
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbOpen, this.toolStripSeparator4, this.tsbRun, this.toolStripSeparator5, this.tsbNext, this.toolStripSeparator7, this.tsbEdiEditor, this.toolStripSeparator13, this.tsbGetFiles, this.tsbInbox, this.toolStripSeparator8, this.tsbSetup, this.tsbHelp, this.toolStripSeparator6, this.tsbInfoBar });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1249, 39);
            this.toolStrip1.TabIndex = 1;
            //
            // tsbOpen
            //
            this.tsbOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = (Image)resources.GetObject("tsbOpen.Image");
            this.tsbOpen.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbOpen.ImageTransparentColor = Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new Size(36, 36);
            this.tsbOpen.Text = "toolStripButton1";
            this.tsbOpen.ToolTipText = "Open Document";
            this.tsbOpen.Click += this.OpenToolStripMenuItem_Click;
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.AutoSize = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(15, 25);
            //
            // tsbRun
            //
            this.tsbRun.AutoSize = false;
            this.tsbRun.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbRun.Image = (Image)resources.GetObject("tsbRun.Image");
            this.tsbRun.ImageTransparentColor = Color.Magenta;
            this.tsbRun.Name = "tsbRun";
            this.tsbRun.Size = new Size(40, 36);
            this.tsbRun.Text = "toolStripButton1";
            this.tsbRun.ToolTipText = "Run";
            this.tsbRun.Click += this.BtnRun_Click;
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.AutoSize = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(15, 25);
            //
            // tsbNext
            //
            this.tsbNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbNext.Image = Resources.Forward;
            this.tsbNext.ImageTransparentColor = Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new Size(36, 36);
            this.tsbNext.Text = "toolStripButton2";
            this.tsbNext.ToolTipText = "Next";
            this.tsbNext.Click += this.TsbNext_Click;
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.AutoSize = false;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(15, 25);
            //
            // tsbEdiEditor
            //
            this.tsbEdiEditor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbEdiEditor.Image = Resources.OpenEDI;
            this.tsbEdiEditor.ImageTransparentColor = Color.Magenta;
            this.tsbEdiEditor.Name = "tsbEdiEditor";
            this.tsbEdiEditor.Size = new Size(36, 36);
            this.tsbEdiEditor.Text = "EDI Editor";
            this.tsbEdiEditor.Click += this.TsbEdiEditor_Click;
            //
            // toolStripSeparator13
            //
            this.toolStripSeparator13.AutoSize = false;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(15, 25);
            //
            // tsbGetFiles
            //
            this.tsbGetFiles.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbGetFiles.Image = (Image)resources.GetObject("tsbGetFiles.Image");
            this.tsbGetFiles.ImageTransparentColor = Color.Magenta;
            this.tsbGetFiles.Name = "tsbGetFiles";
            this.tsbGetFiles.Size = new Size(36, 36);
            this.tsbGetFiles.Text = "Get Files";
            // 
            // tsbInbox
            // 
            this.tsbInbox.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbInbox.Image = (Image)resources.GetObject("tsbInbox.Image");
            this.tsbInbox.ImageTransparentColor = Color.Magenta;
            this.tsbInbox.Name = "tsbInbox";
            this.tsbInbox.Size = new Size(36, 36);
            this.tsbInbox.Text = "Process Inbox";
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.AutoSize = false;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(15, 25);
            //
            // tsbSetup
            //
            this.tsbSetup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbSetup.Image = Resources.Tools;
            this.tsbSetup.ImageTransparentColor = Color.Magenta;
            this.tsbSetup.Name = "tsbSetup";
            this.tsbSetup.Size = new Size(36, 36);
            this.tsbSetup.Text = "toolStripButton3";
            this.tsbSetup.ToolTipText = "Setup";
            this.tsbSetup.Click += this.TsbSetup_Click;
            //
            // tsbHelp
            //
            this.tsbHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = Resources.help;
            this.tsbHelp.ImageTransparentColor = Color.Magenta;
            this.tsbHelp.Margin = new Padding(4, 1, 0, 2);
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new Size(36, 36);
            this.tsbHelp.Text = "toolStripButton1";
            this.tsbHelp.ToolTipText = "Help";
            this.tsbHelp.Click += this.HIPAAClaimPrinterHelpToolStripMenuItem_Click;
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.AutoSize = false;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(15, 25);
            //
            // tsbInfoBar
            //
            this.tsbInfoBar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbInfoBar.Image = Resources.Delete;
            this.tsbInfoBar.ImageTransparentColor = Color.Magenta;
            this.tsbInfoBar.Name = "tsbInfoBar";
            this.tsbInfoBar.Size = new Size(36, 36);
            this.tsbInfoBar.Text = "toolStripButton1";
            this.tsbInfoBar.ToolTipText = "Close Info Bar";
            this.tsbInfoBar.Click += this.TsbInfoBar_Click;
            //
            // panelInfo
            //
            this.panelInfo.BackColor = SystemColors.Control;
            this.panelInfo.BorderStyle = BorderStyle.FixedSingle;
            this.panelInfo.Controls.Add(this.btnExit);
            this.panelInfo.Controls.Add(this.chkCompliance);
            this.panelInfo.Controls.Add(this.btnRun);
            this.panelInfo.Controls.Add(this.groupBox3);
            this.panelInfo.Controls.Add(this.groupBox2);
            this.panelInfo.Controls.Add(this.groupBox1);
            this.panelInfo.Controls.Add(this.grpOutputMode);
            this.panelInfo.Location = new Point(0, 39);
            this.panelInfo.Margin = new Padding(0);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new Size(171, 608);
            this.panelInfo.TabIndex = 1;
            //
            // btnExit
            //
            this.btnExit.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnExit.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            this.btnExit.Location = new Point(34, 552);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 38);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += this.btnExit_Click;
            //
            // chkCompliance
            //
            this.chkCompliance.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkCompliance.Location = new Point(21, 481);
            this.chkCompliance.Name = "chkCompliance";
            this.chkCompliance.Size = new Size(133, 35);
            this.chkCompliance.TabIndex = 6;
            this.chkCompliance.Text = "Run with compliance check";
            this.chkCompliance.UseVisualStyleBackColor = true;
            //
            // btnRun
            //
            this.btnRun.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnRun.Image = Resources.Run;
            this.btnRun.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRun.Location = new Point(21, 431);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(124, 43);
            this.btnRun.TabIndex = 4;
            this.btnRun.Text = "Run";
            this.btnRun.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += this.BtnRun_Click;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.txtFileCount);
            this.groupBox3.Controls.Add(this.txtAmount);
            this.groupBox3.Controls.Add(this.lblFileCount);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtCounter);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox3.Location = new Point(11, 302);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(146, 122);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Counter";
            //
            // txtFileCount
            //
            this.txtFileCount.BorderStyle = BorderStyle.FixedSingle;
            this.txtFileCount.Location = new Point(61, 19);
            this.txtFileCount.Name = "txtFileCount";
            this.txtFileCount.ReadOnly = true;
            this.txtFileCount.Size = new Size(73, 20);
            this.txtFileCount.TabIndex = 5;
            this.txtFileCount.TextAlign = HorizontalAlignment.Right;
            //
            // txtAmount
            //
            this.txtAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtAmount.Location = new Point(10, 89);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new Size(124, 20);
            this.txtAmount.TabIndex = 3;
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            //
            // lblFileCount
            //
            this.lblFileCount.AutoSize = true;
            this.lblFileCount.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblFileCount.Location = new Point(6, 22);
            this.lblFileCount.Name = "lblFileCount";
            this.lblFileCount.Size = new Size(49, 13);
            this.lblFileCount.TabIndex = 4;
            this.lblFileCount.Text = "EDI Files";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.label2.Location = new Point(6, 73);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Total Amount";
            //
            // txtCounter
            //
            this.txtCounter.BorderStyle = BorderStyle.FixedSingle;
            this.txtCounter.Location = new Point(47, 47);
            this.txtCounter.Name = "txtCounter";
            this.txtCounter.ReadOnly = true;
            this.txtCounter.Size = new Size(87, 20);
            this.txtCounter.TabIndex = 1;
            this.txtCounter.TextAlign = HorizontalAlignment.Right;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.label1.Location = new Point(7, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Claims";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.optReporting);
            this.groupBox2.Controls.Add(this.optDental);
            this.groupBox2.Controls.Add(this.optInstitutional);
            this.groupBox2.Controls.Add(this.optProfessional);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox2.Location = new Point(11, 192);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(146, 109);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Claim Type";
            //
            // optReporting
            //
            this.optReporting.AutoCheck = false;
            this.optReporting.AutoSize = true;
            this.optReporting.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.optReporting.Location = new Point(10, 86);
            this.optReporting.Name = "optReporting";
            this.optReporting.Size = new Size(71, 17);
            this.optReporting.TabIndex = 3;
            this.optReporting.TabStop = true;
            this.optReporting.Text = "Reporting";
            this.optReporting.UseVisualStyleBackColor = true;
            //
            // optDental
            //
            this.optDental.AutoCheck = false;
            this.optDental.AutoSize = true;
            this.optDental.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.optDental.Location = new Point(10, 64);
            this.optDental.Name = "optDental";
            this.optDental.Size = new Size(56, 17);
            this.optDental.TabIndex = 2;
            this.optDental.TabStop = true;
            this.optDental.Text = "Dental";
            this.optDental.UseVisualStyleBackColor = true;
            //
            // optInstitutional
            //
            this.optInstitutional.AutoCheck = false;
            this.optInstitutional.AutoSize = true;
            this.optInstitutional.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.optInstitutional.Location = new Point(10, 42);
            this.optInstitutional.Name = "optInstitutional";
            this.optInstitutional.Size = new Size(78, 17);
            this.optInstitutional.TabIndex = 1;
            this.optInstitutional.TabStop = true;
            this.optInstitutional.Text = "Institutional";
            this.optInstitutional.UseVisualStyleBackColor = true;
            //
            // optProfessional
            //
            this.optProfessional.AutoCheck = false;
            this.optProfessional.AutoSize = true;
            this.optProfessional.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.optProfessional.Location = new Point(10, 20);
            this.optProfessional.Name = "optProfessional";
            this.optProfessional.Size = new Size(82, 17);
            this.optProfessional.TabIndex = 0;
            this.optProfessional.TabStop = true;
            this.optProfessional.Text = "Professional";
            this.optProfessional.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.chkDataImport);
            this.groupBox1.Location = new Point(11, 146);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(146, 43);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            //
            // chkDataImport
            //
            this.chkDataImport.AutoSize = true;
            this.chkDataImport.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.chkDataImport.Location = new Point(9, 19);
            this.chkDataImport.Name = "chkDataImport";
            this.chkDataImport.Size = new Size(92, 17);
            this.chkDataImport.TabIndex = 0;
            this.chkDataImport.Text = "Data Import";
            this.chkDataImport.UseVisualStyleBackColor = true;
            this.chkDataImport.CheckedChanged += this.ChkDataImport_CheckedChanged;
            //
            // grpOutputMode
            //
            this.grpOutputMode.Controls.Add(this.optExcel);
            this.grpOutputMode.Controls.Add(this.optFile);
            this.grpOutputMode.Controls.Add(this.optScreen);
            this.grpOutputMode.Controls.Add(this.optPrinter);
            this.grpOutputMode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.grpOutputMode.Location = new Point(11, 14);
            this.grpOutputMode.Name = "grpOutputMode";
            this.grpOutputMode.Size = new Size(146, 126);
            this.grpOutputMode.TabIndex = 0;
            this.grpOutputMode.TabStop = false;
            this.grpOutputMode.Text = "Output Mode";
            //
            // optExcel
            //
            this.optExcel.AutoSize = true;
            this.optExcel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.optExcel.Location = new Point(9, 101);
            this.optExcel.Name = "optExcel";
            this.optExcel.Size = new Size(104, 17);
            this.optExcel.TabIndex = 3;
            this.optExcel.Text = "Spreadsheet File";
            this.optExcel.UseVisualStyleBackColor = true;
            //
            // optFile
            //
            this.optFile.AutoSize = true;
            this.optFile.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.optFile.Location = new Point(9, 74);
            this.optFile.Name = "optFile";
            this.optFile.Size = new Size(73, 17);
            this.optFile.TabIndex = 2;
            this.optFile.Text = "Image File";
            this.optFile.UseVisualStyleBackColor = true;
            this.optFile.CheckedChanged += this.OutputMode_CheckedChanged;
            //
            // optScreen
            //
            this.optScreen.AutoSize = true;
            this.optScreen.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.optScreen.Location = new Point(9, 46);
            this.optScreen.Name = "optScreen";
            this.optScreen.Size = new Size(59, 17);
            this.optScreen.TabIndex = 1;
            this.optScreen.Text = "Screen";
            this.optScreen.UseVisualStyleBackColor = true;
            this.optScreen.CheckedChanged += this.OutputMode_CheckedChanged;
            //
            // optPrinter
            //
            this.optPrinter.AutoSize = true;
            this.optPrinter.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.optPrinter.Location = new Point(9, 18);
            this.optPrinter.Name = "optPrinter";
            this.optPrinter.Size = new Size(55, 17);
            this.optPrinter.TabIndex = 0;
            this.optPrinter.Text = "Printer";
            this.optPrinter.UseVisualStyleBackColor = true;
            this.optPrinter.CheckedChanged += this.OutputMode_CheckedChanged;
            //
            // pictureBox1
            //
            this.pictureBox1.Anchor = AnchorStyles.None;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(559, 190);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(297, 298);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            //
            // MenuMain
            //
            this.MenuMain.Dock = DockStyle.None;
            this.MenuMain.ImageScalingSize = new Size(20, 20);
            this.MenuMain.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.formsToolStripMenuItem, this.viewToolStripMenuItem, this.searchToolStripMenuItem, this.claimEntryEditToolStripMenuItem, this.dataImportToolStripMenuItem, this.toolStripMenuItem3, this.excelImportToolStripMenuItem, this.codeSetsToolStripMenuItem, this.logsToolStripMenuItem, this.imageToolStripMenuItem, this.setupToolStripMenuItem, this.eDIToolStripMenuItem, this.helpToolStripMenuItem, this.toolStripMenuItem2 });
            this.MenuMain.Location = new Point(0, 0);
            this.MenuMain.Name = "MenuMain";
            this.MenuMain.Size = new Size(1251, 24);
            this.MenuMain.TabIndex = 0;
            this.MenuMain.Text = "menuStrip1";
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.openSampleFileToolStripMenuItem, this.openToolStripMenuItem, this.openDirectoryToolStripMenuItem, this.toolStripSeparator1, this.create277CAFromFileToolStripMenuItem, this.toolStripSeparator20, this.selectPrinterToolStripMenuItem, this.toolStripSeparator2, this.exitToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            //
            // openSampleFileToolStripMenuItem
            //
            this.openSampleFileToolStripMenuItem.Name = "openSampleFileToolStripMenuItem";
            this.openSampleFileToolStripMenuItem.Size = new Size(193, 22);
            this.openSampleFileToolStripMenuItem.Text = "Open Sample File";
            this.openSampleFileToolStripMenuItem.Click += this.OpenSampleFileToolStripMenuItem_Click;
            //
            // openToolStripMenuItem
            //
            this.openToolStripMenuItem.Image = Resources.OpenSmall;
            this.openToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new Size(193, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.ToolTipText = "Open Document";
            this.openToolStripMenuItem.Click += this.OpenToolStripMenuItem_Click;
            //
            // openDirectoryToolStripMenuItem
            //
            this.openDirectoryToolStripMenuItem.Name = "openDirectoryToolStripMenuItem";
            this.openDirectoryToolStripMenuItem.Size = new Size(193, 22);
            this.openDirectoryToolStripMenuItem.Text = "Open Directory";
            this.openDirectoryToolStripMenuItem.Click += this.OpenDirectoryToolStripMenuItem_Click;
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(190, 6);
            //
            // create277CAFromFileToolStripMenuItem
            //
            this.create277CAFromFileToolStripMenuItem.Name = "create277CAFromFileToolStripMenuItem";
            this.create277CAFromFileToolStripMenuItem.Size = new Size(193, 22);
            this.create277CAFromFileToolStripMenuItem.Text = "Create 277CA from file";
            this.create277CAFromFileToolStripMenuItem.Click += this.create277CAFromFileToolStripMenuItem_Click;
            //
            // toolStripSeparator20
            //
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new Size(190, 6);
            //
            // selectPrinterToolStripMenuItem
            //
            this.selectPrinterToolStripMenuItem.Name = "selectPrinterToolStripMenuItem";
            this.selectPrinterToolStripMenuItem.Size = new Size(193, 22);
            this.selectPrinterToolStripMenuItem.Text = "Select Printer";
            this.selectPrinterToolStripMenuItem.Click += this.SelectPrinterToolStripMenuItem_Click;
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(190, 6);
            //
            // exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(193, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += this.ExitToolStripMenuItem_Click;
            //
            // formsToolStripMenuItem
            //
            this.formsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.documentInfoToolStripMenuItem, this.hCFA1500ToolStripMenuItem, this.cMS1500NFIToolStripMenuItem, this.menuItemCMS1500_0212, this.uB92ToolStripMenuItem, this.uB04NPIToolStripMenuItem, this.aDA2000ToolStripMenuItem, this.aDA2004ToolStripMenuItem, this.aDA2006NPIToolStripMenuItem, this.aDA2012ToolStripMenuItem, this.aDA2019ToolStripMenuItem, this.aDA2024ToolStripMenuItem });
            this.formsToolStripMenuItem.Name = "formsToolStripMenuItem";
            this.formsToolStripMenuItem.Size = new Size(52, 20);
            this.formsToolStripMenuItem.Text = "Forms";
            //
            // documentInfoToolStripMenuItem
            //
            this.documentInfoToolStripMenuItem.Enabled = false;
            this.documentInfoToolStripMenuItem.Name = "documentInfoToolStripMenuItem";
            this.documentInfoToolStripMenuItem.Size = new Size(185, 22);
            this.documentInfoToolStripMenuItem.Text = "Document Info";
            this.documentInfoToolStripMenuItem.Click += this.DocumentInfoToolStripMenuItem_Click;
            //
            // hCFA1500ToolStripMenuItem
            //
            this.hCFA1500ToolStripMenuItem.Name = "hCFA1500ToolStripMenuItem";
            this.hCFA1500ToolStripMenuItem.Size = new Size(185, 22);
            this.hCFA1500ToolStripMenuItem.Text = "HCFA-1500";
            this.hCFA1500ToolStripMenuItem.Click += this.HCFA1500ToolStripMenuItem_Click;
            //
            // cMS1500NFIToolStripMenuItem
            //
            this.cMS1500NFIToolStripMenuItem.Name = "cMS1500NFIToolStripMenuItem";
            this.cMS1500NFIToolStripMenuItem.Size = new Size(185, 22);
            this.cMS1500NFIToolStripMenuItem.Text = "CMS-1500 (0805 NPI)";
            this.cMS1500NFIToolStripMenuItem.Click += this.CMS1500NFIToolStripMenuItem_Click;
            //
            // menuItemCMS1500_0212
            //
            this.menuItemCMS1500_0212.Name = "menuItemCMS1500_0212";
            this.menuItemCMS1500_0212.Size = new Size(185, 22);
            this.menuItemCMS1500_0212.Text = "CMS-1500 (0212 NPI)";
            this.menuItemCMS1500_0212.Click += this.MenuItemCMS1500_0212_Click;
            //
            // uB92ToolStripMenuItem
            //
            this.uB92ToolStripMenuItem.Name = "uB92ToolStripMenuItem";
            this.uB92ToolStripMenuItem.Size = new Size(185, 22);
            this.uB92ToolStripMenuItem.Text = "UB 92";
            this.uB92ToolStripMenuItem.Click += this.UB92ToolStripMenuItem_Click;
            //
            // uB04NPIToolStripMenuItem
            //
            this.uB04NPIToolStripMenuItem.Name = "uB04NPIToolStripMenuItem";
            this.uB04NPIToolStripMenuItem.Size = new Size(185, 22);
            this.uB04NPIToolStripMenuItem.Text = "UB 04 (NPI)";
            this.uB04NPIToolStripMenuItem.Click += this.UB04NPIToolStripMenuItem_Click;
            //
            // aDA2000ToolStripMenuItem
            //
            this.aDA2000ToolStripMenuItem.Name = "aDA2000ToolStripMenuItem";
            this.aDA2000ToolStripMenuItem.Size = new Size(185, 22);
            this.aDA2000ToolStripMenuItem.Text = "ADA 2000";
            this.aDA2000ToolStripMenuItem.Click += this.ADA2000ToolStripMenuItem_Click;
            //
            // aDA2004ToolStripMenuItem
            //
            this.aDA2004ToolStripMenuItem.Name = "aDA2004ToolStripMenuItem";
            this.aDA2004ToolStripMenuItem.Size = new Size(185, 22);
            this.aDA2004ToolStripMenuItem.Text = "ADA 2004";
            this.aDA2004ToolStripMenuItem.Click += this.ADA2004ToolStripMenuItem_Click;
            //
            // aDA2006NPIToolStripMenuItem
            //
            this.aDA2006NPIToolStripMenuItem.Name = "aDA2006NPIToolStripMenuItem";
            this.aDA2006NPIToolStripMenuItem.Size = new Size(185, 22);
            this.aDA2006NPIToolStripMenuItem.Text = "ADA 2006 (NPI)";
            this.aDA2006NPIToolStripMenuItem.Click += this.ADA2006NPIToolStripMenuItem_Click;
            //
            // aDA2012ToolStripMenuItem
            //
            this.aDA2012ToolStripMenuItem.Name = "aDA2012ToolStripMenuItem";
            this.aDA2012ToolStripMenuItem.Size = new Size(185, 22);
            this.aDA2012ToolStripMenuItem.Text = "ADA 2012";
            this.aDA2012ToolStripMenuItem.Click += this.ADA2012ToolStripMenuItem_Click;
            //
            // aDA2019ToolStripMenuItem
            //
            this.aDA2019ToolStripMenuItem.Name = "aDA2019ToolStripMenuItem";
            this.aDA2019ToolStripMenuItem.Size = new Size(185, 22);
            this.aDA2019ToolStripMenuItem.Text = "ADA 2019";
            this.aDA2019ToolStripMenuItem.Click += new System.EventHandler(this.aDA2019ToolStripMenuItem_Click);
            //
            // aDA2024ToolStripMenuItem
            //
            this.aDA2024ToolStripMenuItem.Name = "aDA2024ToolStripMenuItem";
            this.aDA2024ToolStripMenuItem.Size = new Size(185, 22);
            this.aDA2024ToolStripMenuItem.Text = "ADA 2024";
            this.aDA2024ToolStripMenuItem.Click += new System.EventHandler(this.aDA2024ToolStripMenuItem_Click);
            //
            // viewToolStripMenuItem
            //
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.eDIEditorToolStripMenuItem, this.infoBarTsmItem });
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            //
            // eDIEditorToolStripMenuItem
            //
            this.eDIEditorToolStripMenuItem.Image = Resources.OpenEdiSmall;
            this.eDIEditorToolStripMenuItem.Name = "eDIEditorToolStripMenuItem";
            this.eDIEditorToolStripMenuItem.Size = new Size(125, 22);
            this.eDIEditorToolStripMenuItem.Text = "EDI Editor";
            this.eDIEditorToolStripMenuItem.Click += this.EDIEditorToolStripMenuItem_Click;
            //
            // infoBarTsmItem
            //
            this.infoBarTsmItem.Checked = true;
            this.infoBarTsmItem.CheckState = CheckState.Checked;
            this.infoBarTsmItem.Name = "infoBarTsmItem";
            this.infoBarTsmItem.Size = new Size(125, 22);
            this.infoBarTsmItem.Text = "Info Bar";
            this.infoBarTsmItem.Click += this.InfoBarToolStripMenuItem_Click;
            //
            // searchToolStripMenuItem
            //
            this.searchToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.defineSearchToolStripMenuItem });
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new Size(54, 20);
            this.searchToolStripMenuItem.Text = "Search";
            //
            // defineSearchToolStripMenuItem
            //
            this.defineSearchToolStripMenuItem.Name = "defineSearchToolStripMenuItem";
            this.defineSearchToolStripMenuItem.Size = new Size(146, 22);
            this.defineSearchToolStripMenuItem.Text = "Define Search";
            this.defineSearchToolStripMenuItem.Click += this.DefineSearchToolStripMenuItem_Click;
            //
            // claimEntryEditToolStripMenuItem
            //
            this.claimEntryEditToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.professionalClaimToolStripMenuItem, this.institutionalClaimToolStripMenuItem, this.dentalClaimToolStripMenuItem, this.toolStripSeparator17, this.claimEntryEditCodeSetsToolStripMenuItem, this.claimEntrySettingsToolStripMenuItem, this.toolStripSeparator12, this.storedPatientsToolStripMenuItem, this.storedPayersToolStripMenuItem, this.storedProvidersToolStripMenuItem, this.createTablesForEntitiesToolStripMenuItem, this.toolStripSeparator18 });
            this.claimEntryEditToolStripMenuItem.Name = "claimEntryEditToolStripMenuItem";
            this.claimEntryEditToolStripMenuItem.Size = new Size(105, 20);
            this.claimEntryEditToolStripMenuItem.Text = "Claim Entry/Edit";
            //
            // professionalClaimToolStripMenuItem
            //
            this.professionalClaimToolStripMenuItem.Name = "professionalClaimToolStripMenuItem";
            this.professionalClaimToolStripMenuItem.Size = new Size(212, 22);
            this.professionalClaimToolStripMenuItem.Text = "Professional Claim";
            this.professionalClaimToolStripMenuItem.Click += this.ProfessionalClaimToolStripMenuItem_Click;
            //
            // institutionalClaimToolStripMenuItem
            //
            this.institutionalClaimToolStripMenuItem.Name = "institutionalClaimToolStripMenuItem";
            this.institutionalClaimToolStripMenuItem.Size = new Size(212, 22);
            this.institutionalClaimToolStripMenuItem.Text = "Institutional Claim";
            this.institutionalClaimToolStripMenuItem.Click += this.InstitutionalClaimToolStripMenuItem_Click;
            //
            // dentalClaimToolStripMenuItem
            //
            this.dentalClaimToolStripMenuItem.Name = "dentalClaimToolStripMenuItem";
            this.dentalClaimToolStripMenuItem.Size = new Size(212, 22);
            this.dentalClaimToolStripMenuItem.Text = "Dental Claim";
            this.dentalClaimToolStripMenuItem.Click += this.DentalClaimToolStripMenuItem_Click;
            //
            // toolStripSeparator17
            //
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new Size(209, 6);
            //
            // claimEntryEditCodeSetsToolStripMenuItem
            //
            this.claimEntryEditCodeSetsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.tsmAdjustmentReason, this.admissionTypeToolStripMenuItem, this.admissionSourceToolStripMenuItem, this.amountQualifierCodeToolStripMenuItem1, this.conditionCodesToolStripMenuItem, this.diagnosisCodesToolStripMenuItem, this.dTPCodesToolStripMenuItem, this.entityCodesToolStripMenuItem, this.facilityTypesToolStripMenuItem, this.filingIndicatorCodesToolStripMenuItem, this.iDCodesToolStripMenuItem, this.infoReleaseCodesToolStripMenuItem, this.modifiersToolStripMenuItem, this.occurrenceCodesToolStripMenuItem, this.occurrenceSpanCodesToolStripMenuItem, this.patientStatusCodesToolStripMenuItem, this.placeOfServiceCodesToolStripMenuItem, this.procedureCodesToolStripMenuItem, this.providerCodesToolStripMenuItem, this.providerTaxonomyToolStripMenuItem, this.rEFCodesToolStripMenuItem, this.remarkCodesToolStripMenuItem1, this.relationshipCodesToolStripMenuItem, this.reportTypeCodesToolStripMenuItem, this.toothNumberingCodesToolStripMenuItem, this.treatmentCodesToolStripMenuItem, this.zIPCodesToolStripMenuItem });
            this.claimEntryEditCodeSetsToolStripMenuItem.Name = "claimEntryEditCodeSetsToolStripMenuItem";
            this.claimEntryEditCodeSetsToolStripMenuItem.Size = new Size(212, 22);
            this.claimEntryEditCodeSetsToolStripMenuItem.Text = "Claim Entry/Edit CodeSets";
            //
            // tsmAdjustmentReason
            //
            this.tsmAdjustmentReason.Name = "tsmAdjustmentReason";
            this.tsmAdjustmentReason.Size = new Size(213, 22);
            this.tsmAdjustmentReason.Text = "Adjustment Reason Codes";
            this.tsmAdjustmentReason.Click += this.TsmAdjustmentReason_Click;
            //
            // admissionTypeToolStripMenuItem
            //
            this.admissionTypeToolStripMenuItem.Name = "admissionTypeToolStripMenuItem";
            this.admissionTypeToolStripMenuItem.Size = new Size(213, 22);
            this.admissionTypeToolStripMenuItem.Text = "Admission Type Codes";
            this.admissionTypeToolStripMenuItem.Click += this.AdmissionTypeToolStripMenuItem_Click;
            //
            // admissionSourceToolStripMenuItem
            //
            this.admissionSourceToolStripMenuItem.Name = "admissionSourceToolStripMenuItem";
            this.admissionSourceToolStripMenuItem.Size = new Size(213, 22);
            this.admissionSourceToolStripMenuItem.Text = "Admission Source Codes";
            this.admissionSourceToolStripMenuItem.Click += this.AdmissionSourceToolStripMenuItem_Click;
            //
            // amountQualifierCodeToolStripMenuItem1
            //
            this.amountQualifierCodeToolStripMenuItem1.Name = "amountQualifierCodeToolStripMenuItem1";
            this.amountQualifierCodeToolStripMenuItem1.Size = new Size(213, 22);
            this.amountQualifierCodeToolStripMenuItem1.Text = "Amount Qualifier Code";
            this.amountQualifierCodeToolStripMenuItem1.Click += this.AmountQualifierCodeToolStripMenuItem1_Click;
            //
            // conditionCodesToolStripMenuItem
            //
            this.conditionCodesToolStripMenuItem.Name = "conditionCodesToolStripMenuItem";
            this.conditionCodesToolStripMenuItem.Size = new Size(213, 22);
            this.conditionCodesToolStripMenuItem.Text = "Condition Codes";
            this.conditionCodesToolStripMenuItem.Click += this.ConditionCodesToolStripMenuItem_Click;
            //
            // diagnosisCodesToolStripMenuItem
            //
            this.diagnosisCodesToolStripMenuItem.Name = "diagnosisCodesToolStripMenuItem";
            this.diagnosisCodesToolStripMenuItem.Size = new Size(213, 22);
            this.diagnosisCodesToolStripMenuItem.Text = "Diagnosis Codes";
            this.diagnosisCodesToolStripMenuItem.Click += this.DiagnosisCodesToolStripMenuItem_Click;
            //
            // dTPCodesToolStripMenuItem
            //
            this.dTPCodesToolStripMenuItem.Name = "dTPCodesToolStripMenuItem";
            this.dTPCodesToolStripMenuItem.Size = new Size(213, 22);
            this.dTPCodesToolStripMenuItem.Text = "DTP Codes";
            this.dTPCodesToolStripMenuItem.Click += this.DTPCodesToolStripMenuItem_Click;
            //
            // entityCodesToolStripMenuItem
            //
            this.entityCodesToolStripMenuItem.Name = "entityCodesToolStripMenuItem";
            this.entityCodesToolStripMenuItem.Size = new Size(213, 22);
            this.entityCodesToolStripMenuItem.Text = "Entity Codes";
            this.entityCodesToolStripMenuItem.Click += this.EntityCodesToolStripMenuItem_Click;
            //
            // facilityTypesToolStripMenuItem
            //
            this.facilityTypesToolStripMenuItem.Name = "facilityTypesToolStripMenuItem";
            this.facilityTypesToolStripMenuItem.Size = new Size(213, 22);
            this.facilityTypesToolStripMenuItem.Text = "Facility Types";
            this.facilityTypesToolStripMenuItem.Click += this.FacilityTypesToolStripMenuItem_Click;
            //
            // filingIndicatorCodesToolStripMenuItem
            //
            this.filingIndicatorCodesToolStripMenuItem.Name = "filingIndicatorCodesToolStripMenuItem";
            this.filingIndicatorCodesToolStripMenuItem.Size = new Size(213, 22);
            this.filingIndicatorCodesToolStripMenuItem.Text = "Filing Indicator Codes";
            this.filingIndicatorCodesToolStripMenuItem.Click += this.FilingIndicatorCodesToolStripMenuItem_Click;
            //
            // iDCodesToolStripMenuItem
            //
            this.iDCodesToolStripMenuItem.Name = "iDCodesToolStripMenuItem";
            this.iDCodesToolStripMenuItem.Size = new Size(213, 22);
            this.iDCodesToolStripMenuItem.Text = "ID Codes";
            this.iDCodesToolStripMenuItem.Click += this.IDCodesToolStripMenuItem_Click;
            //
            // infoReleaseCodesToolStripMenuItem
            //
            this.infoReleaseCodesToolStripMenuItem.Name = "infoReleaseCodesToolStripMenuItem";
            this.infoReleaseCodesToolStripMenuItem.Size = new Size(213, 22);
            this.infoReleaseCodesToolStripMenuItem.Text = "Info Release Codes";
            this.infoReleaseCodesToolStripMenuItem.Click += this.InfoReleaseCodesToolStripMenuItem_Click;
            //
            // modifiersToolStripMenuItem
            //
            this.modifiersToolStripMenuItem.Name = "modifiersToolStripMenuItem";
            this.modifiersToolStripMenuItem.Size = new Size(213, 22);
            this.modifiersToolStripMenuItem.Text = "Modifiers";
            this.modifiersToolStripMenuItem.Click += this.ModifiersToolStripMenuItem_Click;
            //
            // occurrenceCodesToolStripMenuItem
            //
            this.occurrenceCodesToolStripMenuItem.Name = "occurrenceCodesToolStripMenuItem";
            this.occurrenceCodesToolStripMenuItem.Size = new Size(213, 22);
            this.occurrenceCodesToolStripMenuItem.Text = "Occurrence Codes";
            this.occurrenceCodesToolStripMenuItem.Click += this.OccurrenceCodesToolStripMenuItem_Click;
            //
            // occurrenceSpanCodesToolStripMenuItem
            //
            this.occurrenceSpanCodesToolStripMenuItem.Name = "occurrenceSpanCodesToolStripMenuItem";
            this.occurrenceSpanCodesToolStripMenuItem.Size = new Size(213, 22);
            this.occurrenceSpanCodesToolStripMenuItem.Text = "Occurrence Span Codes";
            this.occurrenceSpanCodesToolStripMenuItem.Click += this.OccurrenceSpanCodesToolStripMenuItem_Click;
            //
            // patientStatusCodesToolStripMenuItem
            //
            this.patientStatusCodesToolStripMenuItem.Name = "patientStatusCodesToolStripMenuItem";
            this.patientStatusCodesToolStripMenuItem.Size = new Size(213, 22);
            this.patientStatusCodesToolStripMenuItem.Text = "Patient Status Codes";
            this.patientStatusCodesToolStripMenuItem.Click += this.PatientStatusCodesToolStripMenuItem_Click;
            //
            // placeOfServiceCodesToolStripMenuItem
            //
            this.placeOfServiceCodesToolStripMenuItem.Name = "placeOfServiceCodesToolStripMenuItem";
            this.placeOfServiceCodesToolStripMenuItem.Size = new Size(213, 22);
            this.placeOfServiceCodesToolStripMenuItem.Text = "Place of Service Codes";
            this.placeOfServiceCodesToolStripMenuItem.Click += this.PlaceOfServiceCodesToolStripMenuItem_Click;
            //
            // procedureCodesToolStripMenuItem
            //
            this.procedureCodesToolStripMenuItem.Name = "procedureCodesToolStripMenuItem";
            this.procedureCodesToolStripMenuItem.Size = new Size(213, 22);
            this.procedureCodesToolStripMenuItem.Text = "Procedure Codes";
            this.procedureCodesToolStripMenuItem.Click += this.ProcedureCodesToolStripMenuItem_Click;
            //
            // providerCodesToolStripMenuItem
            //
            this.providerCodesToolStripMenuItem.Name = "providerCodesToolStripMenuItem";
            this.providerCodesToolStripMenuItem.Size = new Size(213, 22);
            this.providerCodesToolStripMenuItem.Text = "Provider Codes";
            this.providerCodesToolStripMenuItem.Click += this.ProviderCodesToolStripMenuItem_Click;
            //
            // providerTaxonomyToolStripMenuItem
            //
            this.providerTaxonomyToolStripMenuItem.Name = "providerTaxonomyToolStripMenuItem";
            this.providerTaxonomyToolStripMenuItem.Size = new Size(213, 22);
            this.providerTaxonomyToolStripMenuItem.Text = "Provider Taxonomy Codes";
            this.providerTaxonomyToolStripMenuItem.Click += this.ProviderTaxonomyToolStripMenuItem_Click;
            //
            // rEFCodesToolStripMenuItem
            //
            this.rEFCodesToolStripMenuItem.Name = "rEFCodesToolStripMenuItem";
            this.rEFCodesToolStripMenuItem.Size = new Size(213, 22);
            this.rEFCodesToolStripMenuItem.Text = "REF Codes";
            this.rEFCodesToolStripMenuItem.Click += this.REFCodesToolStripMenuItem_Click;
            //
            // remarkCodesToolStripMenuItem1
            //
            this.remarkCodesToolStripMenuItem1.Name = "remarkCodesToolStripMenuItem1";
            this.remarkCodesToolStripMenuItem1.Size = new Size(213, 22);
            this.remarkCodesToolStripMenuItem1.Text = "Remark Codes";
            this.remarkCodesToolStripMenuItem1.Click += this.RemarkCodesToolStripMenuItem1_Click;
            //
            // relationshipCodesToolStripMenuItem
            //
            this.relationshipCodesToolStripMenuItem.Name = "relationshipCodesToolStripMenuItem";
            this.relationshipCodesToolStripMenuItem.Size = new Size(213, 22);
            this.relationshipCodesToolStripMenuItem.Text = "Relationship Codes";
            this.relationshipCodesToolStripMenuItem.Click += this.RelationshipCodesToolStripMenuItem_Click;
            //
            // reportTypeCodesToolStripMenuItem
            //
            this.reportTypeCodesToolStripMenuItem.Name = "reportTypeCodesToolStripMenuItem";
            this.reportTypeCodesToolStripMenuItem.Size = new Size(213, 22);
            this.reportTypeCodesToolStripMenuItem.Text = "Report Type Codes";
            this.reportTypeCodesToolStripMenuItem.Click += this.ReportTypeCodesToolStripMenuItem_Click;
            //
            // toothNumberingCodesToolStripMenuItem
            //
            this.toothNumberingCodesToolStripMenuItem.Name = "toothNumberingCodesToolStripMenuItem";
            this.toothNumberingCodesToolStripMenuItem.Size = new Size(213, 22);
            this.toothNumberingCodesToolStripMenuItem.Text = "Tooth Numbering Codes";
            this.toothNumberingCodesToolStripMenuItem.Click += this.ToothNumberingCodesToolStripMenuItem_Click;
            //
            // treatmentCodesToolStripMenuItem
            //
            this.treatmentCodesToolStripMenuItem.Name = "treatmentCodesToolStripMenuItem";
            this.treatmentCodesToolStripMenuItem.Size = new Size(213, 22);
            this.treatmentCodesToolStripMenuItem.Text = "Treatment Codes";
            this.treatmentCodesToolStripMenuItem.Click += this.TreatmentCodesToolStripMenuItem_Click;
            //
            // zIPCodesToolStripMenuItem
            //
            this.zIPCodesToolStripMenuItem.Name = "zIPCodesToolStripMenuItem";
            this.zIPCodesToolStripMenuItem.Size = new Size(213, 22);
            this.zIPCodesToolStripMenuItem.Text = "ZIP Codes";
            this.zIPCodesToolStripMenuItem.Click += this.ZIPCodesToolStripMenuItem_Click;
            //
            // claimEntrySettingsToolStripMenuItem
            //
            this.claimEntrySettingsToolStripMenuItem.Name = "claimEntrySettingsToolStripMenuItem";
            this.claimEntrySettingsToolStripMenuItem.Size = new Size(212, 22);
            this.claimEntrySettingsToolStripMenuItem.Text = "Claim Entry Settings";
            this.claimEntrySettingsToolStripMenuItem.Click += this.ClaimEntrySettingsToolStripMenuItem_Click;
            //
            // toolStripSeparator12
            //
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(209, 6);
            //
            // storedPatientsToolStripMenuItem
            //
            this.storedPatientsToolStripMenuItem.Name = "storedPatientsToolStripMenuItem";
            this.storedPatientsToolStripMenuItem.Size = new Size(212, 22);
            this.storedPatientsToolStripMenuItem.Text = "Stored Patients";
            this.storedPatientsToolStripMenuItem.Click += this.StoredPatientsToolStripMenuItem_Click;
            //
            // storedPayersToolStripMenuItem
            //
            this.storedPayersToolStripMenuItem.Name = "storedPayersToolStripMenuItem";
            this.storedPayersToolStripMenuItem.Size = new Size(212, 22);
            this.storedPayersToolStripMenuItem.Text = "Stored Payers";
            this.storedPayersToolStripMenuItem.Click += this.StoredPayersToolStripMenuItem_Click;
            //
            // storedProvidersToolStripMenuItem
            //
            this.storedProvidersToolStripMenuItem.Name = "storedProvidersToolStripMenuItem";
            this.storedProvidersToolStripMenuItem.Size = new Size(212, 22);
            this.storedProvidersToolStripMenuItem.Text = "Stored Providers";
            this.storedProvidersToolStripMenuItem.Click += this.StoredProvidersToolStripMenuItem_Click;
            //
            // createTablesForEntitiesToolStripMenuItem
            //
            this.createTablesForEntitiesToolStripMenuItem.Name = "createTablesForEntitiesToolStripMenuItem";
            this.createTablesForEntitiesToolStripMenuItem.Size = new Size(212, 22);
            this.createTablesForEntitiesToolStripMenuItem.Text = "Create Tables for Entities";
            this.createTablesForEntitiesToolStripMenuItem.Click += this.CreateTablesForEntitiesToolStripMenuItem_Click;
            //
            // toolStripSeparator18
            //
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new Size(209, 6);
            //
            // dataImportToolStripMenuItem
            //
            this.dataImportToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.connectionAndFieldsToolStripMenuItem, this.exportedDataToolStripMenuItem, this.createSQLTablesToolStripMenuItem, this.codeLookupTableToolStripMenuItem, this.fieldMappingsToolStripMenuItem, this.tsSeparatorCreateEdi, this.create837EDIFilesToolStripMenuItem, this.delimitersSetupToolStripMenuItem, this.toolStripSeparator11, this.create277CAToolStripMenuItem, this.cASetupToolStripMenuItem, this.cAClaimStatusToolStripMenuItem, this.toolStripSeparator19 });
            this.dataImportToolStripMenuItem.Name = "dataImportToolStripMenuItem";
            this.dataImportToolStripMenuItem.Size = new Size(70, 20);
            this.dataImportToolStripMenuItem.Text = "Data Base";
            //
            // connectionAndFieldsToolStripMenuItem
            //
            this.connectionAndFieldsToolStripMenuItem.Name = "connectionAndFieldsToolStripMenuItem";
            this.connectionAndFieldsToolStripMenuItem.Size = new Size(192, 22);
            this.connectionAndFieldsToolStripMenuItem.Text = "Connection and Fields";
            this.connectionAndFieldsToolStripMenuItem.Click += this.ConnectionAndFieldsToolStripMenuItem_Click;
            //
            // exportedDataToolStripMenuItem
            //
            this.exportedDataToolStripMenuItem.Name = "exportedDataToolStripMenuItem";
            this.exportedDataToolStripMenuItem.Size = new Size(192, 22);
            this.exportedDataToolStripMenuItem.Text = "Claims in Database";
            this.exportedDataToolStripMenuItem.Click += this.ExportedDataToolStripMenuItem_Click;
            //
            // createSQLTablesToolStripMenuItem
            //
            this.createSQLTablesToolStripMenuItem.Name = "createSQLTablesToolStripMenuItem";
            this.createSQLTablesToolStripMenuItem.Size = new Size(192, 22);
            this.createSQLTablesToolStripMenuItem.Text = "Create SQL Tables";
            this.createSQLTablesToolStripMenuItem.Click += this.CreateSQLTablesToolStripMenuItem_Click;
            //
            // codeLookupTableToolStripMenuItem
            //
            this.codeLookupTableToolStripMenuItem.Name = "codeLookupTableToolStripMenuItem";
            this.codeLookupTableToolStripMenuItem.Size = new Size(192, 22);
            this.codeLookupTableToolStripMenuItem.Text = "Code Look-up Tables";
            this.codeLookupTableToolStripMenuItem.Click += this.CodeLookupTableToolStripMenuItem_Click;
            //
            // fieldMappingsToolStripMenuItem
            //
            this.fieldMappingsToolStripMenuItem.Name = "fieldMappingsToolStripMenuItem";
            this.fieldMappingsToolStripMenuItem.Size = new Size(192, 22);
            this.fieldMappingsToolStripMenuItem.Text = "Field Mappings";
            this.fieldMappingsToolStripMenuItem.Click += this.FieldMappingsToolStripMenuItem_Click;
            //
            // tsSeparatorCreateEdi
            //
            this.tsSeparatorCreateEdi.Name = "tsSeparatorCreateEdi";
            this.tsSeparatorCreateEdi.Size = new Size(189, 6);
            //
            // create837EDIFilesToolStripMenuItem
            //
            this.create837EDIFilesToolStripMenuItem.Name = "create837EDIFilesToolStripMenuItem";
            this.create837EDIFilesToolStripMenuItem.Size = new Size(192, 22);
            this.create837EDIFilesToolStripMenuItem.Text = "Create 837 EDI Files";
            this.create837EDIFilesToolStripMenuItem.Click += this.Create837EDIFilesToolStripMenuItem_Click;
            //
            // delimitersSetupToolStripMenuItem
            //
            this.delimitersSetupToolStripMenuItem.Name = "delimitersSetupToolStripMenuItem";
            this.delimitersSetupToolStripMenuItem.Size = new Size(192, 22);
            this.delimitersSetupToolStripMenuItem.Text = "Delimiters Setup";
            this.delimitersSetupToolStripMenuItem.Click += this.DelimitersSetupToolStripMenuItem_Click;
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(189, 6);
            //
            // create277CAToolStripMenuItem
            //
            this.create277CAToolStripMenuItem.Name = "create277CAToolStripMenuItem";
            this.create277CAToolStripMenuItem.Size = new Size(192, 22);
            this.create277CAToolStripMenuItem.Text = "Create 277CA";
            this.create277CAToolStripMenuItem.Click += this.Create277CAToolStripMenuItem_Click;
            //
            // cASetupToolStripMenuItem
            //
            this.cASetupToolStripMenuItem.Name = "cASetupToolStripMenuItem";
            this.cASetupToolStripMenuItem.Size = new Size(192, 22);
            this.cASetupToolStripMenuItem.Text = "277CA Setup";
            this.cASetupToolStripMenuItem.Click += this.CASetupToolStripMenuItem_Click;
            //
            // cAClaimStatusToolStripMenuItem
            //
            this.cAClaimStatusToolStripMenuItem.Name = "cAClaimStatusToolStripMenuItem";
            this.cAClaimStatusToolStripMenuItem.Size = new Size(192, 22);
            this.cAClaimStatusToolStripMenuItem.Text = "277CA Claim Status";
            this.cAClaimStatusToolStripMenuItem.Click += new EventHandler(this.cAClaimStatusToolStripMenuItem_Click);
            //
            // toolStripSeparator19
            //
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new Size(189, 6);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.DropDownItems.AddRange(new ToolStripItem[] {
                this.openDashboardToolStripMenuItem,
                this.dashboardSetupToolStripMenuItem,
                this.dashboardControlPanelToolStripMenuItem,
                this.toolStripSeparator21,
                this.requestDashboardLicenseToolStripMenuItem,
                this.enterDashboardKeyToolStripMenuItem,
                this.toolStripSeparator22,
                this.removeDashboardTablesToolStripMenuItem});
            this.toolStripMenuItem3.Name   = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size   = new Size(76, 20);
            this.toolStripMenuItem3.Text   = "Dashboard";
            //
            // openDashboardToolStripMenuItem
            //
            this.openDashboardToolStripMenuItem.Name = "openDashboardToolStripMenuItem";
            this.openDashboardToolStripMenuItem.Size = new Size(239, 22);
            this.openDashboardToolStripMenuItem.Text = "Open Dashboard";
            this.openDashboardToolStripMenuItem.Click += this.openDashboardToolStripMenuItem_Click;
            //
            // dashboardSetupToolStripMenuItem
            //
            this.dashboardSetupToolStripMenuItem.Name = "dashboardSetupToolStripMenuItem";
            this.dashboardSetupToolStripMenuItem.Size = new Size(239, 22);
            this.dashboardSetupToolStripMenuItem.Text = "Dashboard Setup";
            this.dashboardSetupToolStripMenuItem.Click += this.dashboardSetupToolStripMenuItem_Click;
            //
            // dashboardControlPanelToolStripMenuItem
            //
            this.dashboardControlPanelToolStripMenuItem.Name = "dashboardControlPanelToolStripMenuItem";
            this.dashboardControlPanelToolStripMenuItem.Size = new Size(239, 22);
            this.dashboardControlPanelToolStripMenuItem.Text = "Dashboard Control Panel";
            this.dashboardControlPanelToolStripMenuItem.Click += this.dashboardControlPanelToolStripMenuItem_Click;
            //
            // toolStripSeparator21
            //
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new Size(236, 6);
            //
            // requestDashboardLicenseToolStripMenuItem
            //
            this.requestDashboardLicenseToolStripMenuItem.Name = "requestDashboardLicenseToolStripMenuItem";
            this.requestDashboardLicenseToolStripMenuItem.Size = new Size(239, 22);
            this.requestDashboardLicenseToolStripMenuItem.Text = "Request Dashboard License";
            this.requestDashboardLicenseToolStripMenuItem.Click += this.requestDashboardLicenseToolStripMenuItem_Click;
            //
            // enterDashboardKeyToolStripMenuItem
            //
            this.enterDashboardKeyToolStripMenuItem.Name = "enterDashboardKeyToolStripMenuItem";
            this.enterDashboardKeyToolStripMenuItem.Size = new Size(239, 22);
            this.enterDashboardKeyToolStripMenuItem.Text = "Dashboard License Information";
            this.enterDashboardKeyToolStripMenuItem.Click += this.enterDashboardKeyToolStripMenuItem_Click;
            //
            // toolStripSeparator22
            //
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new Size(236, 6);
            //
            // removeDashboardTablesToolStripMenuItem
            //
            this.removeDashboardTablesToolStripMenuItem.Name = "removeDashboardTablesToolStripMenuItem";
            this.removeDashboardTablesToolStripMenuItem.Size = new Size(239, 22);
            this.removeDashboardTablesToolStripMenuItem.Text = "Remove Dashboard tables";
            this.removeDashboardTablesToolStripMenuItem.Click += this.removeDashboardTablesToolStripMenuItem_Click;
            //
            // excelImportToolStripMenuItem
            //
            this.excelImportToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.importMethod1ToolStripMenuItem, this.importMethod2ToolStripMenuItem, this.exportToSpreadSheetToolStripMenuItem, this.newImportEngineToolStripMenuItem });
            this.excelImportToolStripMenuItem.Name = "excelImportToolStripMenuItem";
            this.excelImportToolStripMenuItem.Size = new Size(167, 20);
            this.excelImportToolStripMenuItem.Text = "SpreadSheet(Import/Export)";
            this.excelImportToolStripMenuItem.Click += this.excelImportToolStripMenuItem_Click;
            //
            // importMethod1ToolStripMenuItem
            //
            this.importMethod1ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.spreadSheetImportMappingToolStripMenuItem,
                this.createSQLTableToolStripMenuItem});
            this.importMethod1ToolStripMenuItem.Name = "importMethod1ToolStripMenuItem";
            this.importMethod1ToolStripMenuItem.Size = new Size(210, 22);
            this.importMethod1ToolStripMenuItem.Text = "Import Method1";
            //
            // spreadSheetImportMappingToolStripMenuItem
            //
            this.spreadSheetImportMappingToolStripMenuItem.Name = "spreadSheetImportMappingToolStripMenuItem";
            this.spreadSheetImportMappingToolStripMenuItem.Size = new Size(232, 22);
            this.spreadSheetImportMappingToolStripMenuItem.Text = "Spread Sheet Import Mapping";
            this.spreadSheetImportMappingToolStripMenuItem.Click += this.spreadSheetImportMappingToolStripMenuItem_Click;
            //
            // createSQLTableToolStripMenuItem
            //
            this.createSQLTableToolStripMenuItem.Name = "createSQLTableToolStripMenuItem";
            this.createSQLTableToolStripMenuItem.Size = new Size(232, 22);
            this.createSQLTableToolStripMenuItem.Text = "Create SQL Table";
            this.createSQLTableToolStripMenuItem.Click += this.createSQLTableToolStripMenuItem_Click;
            //
            // importMethod2ToolStripMenuItem
            //
            this.importMethod2ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.spreadSheetImportSetiUpToolStripMenuItem, this.spreadSheetImportToolStripMenuItem });
            this.importMethod2ToolStripMenuItem.Name = "importMethod2ToolStripMenuItem";
            this.importMethod2ToolStripMenuItem.Size = new Size(210, 22);
            this.importMethod2ToolStripMenuItem.Text = "Import Method2";
            //
            // spreadSheetImportSetiUpToolStripMenuItem
            //
            this.spreadSheetImportSetiUpToolStripMenuItem.Name = "spreadSheetImportSetiUpToolStripMenuItem";
            this.spreadSheetImportSetiUpToolStripMenuItem.Size = new Size(214, 22);
            this.spreadSheetImportSetiUpToolStripMenuItem.Text = "Spread Sheet Import Setup";
            this.spreadSheetImportSetiUpToolStripMenuItem.Click += this.spreadSheetImportSetiUpToolStripMenuItem_Click;
            //
            // spreadSheetImportToolStripMenuItem
            //
            this.spreadSheetImportToolStripMenuItem.Name = "spreadSheetImportToolStripMenuItem";
            this.spreadSheetImportToolStripMenuItem.Size = new Size(214, 22);
            this.spreadSheetImportToolStripMenuItem.Text = "Spread Sheet Import";
            this.spreadSheetImportToolStripMenuItem.Click += this.spreadSheetImportToolStripMenuItem_Click;
            //
            // exportToSpreadSheetToolStripMenuItem
            //
            this.exportToSpreadSheetToolStripMenuItem.Name = "exportToSpreadSheetToolStripMenuItem";
            this.exportToSpreadSheetToolStripMenuItem.Size = new Size(210, 22);
            this.exportToSpreadSheetToolStripMenuItem.Text = "Export EDI to SpreadSheet";
            this.exportToSpreadSheetToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            this.exportToSpreadSheetToolStripMenuItem.Click += this.exportToSpreadSheetToolStripMenuItem_Click;
            //
            // newImportEngineToolStripMenuItem
            //
            this.newImportEngineToolStripMenuItem.Name = "newImportEngineToolStripMenuItem";
            this.newImportEngineToolStripMenuItem.Size = new Size(210, 22);
            this.newImportEngineToolStripMenuItem.Text = "Advanced Import Engine";
            this.newImportEngineToolStripMenuItem.Click += this.newImportEngineToolStripMenuItem_Click;
            //
            // codeSetsToolStripMenuItem
            //
            this.codeSetsToolStripMenuItem.Name = "codeSetsToolStripMenuItem";
            this.codeSetsToolStripMenuItem.Size = new Size(71, 20);
            this.codeSetsToolStripMenuItem.Text = "Code Sets";
            //
            // logsToolStripMenuItem
            //
            this.logsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.dailyLogsToolStripMenuItem, this.statisticsToolStripMenuItem });
            this.logsToolStripMenuItem.Name = "logsToolStripMenuItem";
            this.logsToolStripMenuItem.Size = new Size(44, 20);
            this.logsToolStripMenuItem.Text = "Logs";
            //
            // dailyLogsToolStripMenuItem
            //
            this.dailyLogsToolStripMenuItem.Name = "dailyLogsToolStripMenuItem";
            this.dailyLogsToolStripMenuItem.Size = new Size(128, 22);
            this.dailyLogsToolStripMenuItem.Text = "Daily Logs";
            this.dailyLogsToolStripMenuItem.Click += this.DailyLogsToolStripMenuItem_Click;
            //
            // statisticsToolStripMenuItem
            //
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.Size = new Size(128, 22);
            this.statisticsToolStripMenuItem.Text = "Statistics";
            this.statisticsToolStripMenuItem.Click += this.StatisticsToolStripMenuItem_Click;
            //
            // imageToolStripMenuItem
            //
            this.imageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.imageViewerToolStripMenuItem, this.toolStripSeparator9, this.imageFileOptionsToolStripMenuItem, this.toolStripSeparator10, this.imageIndexFileToolStripMenuItem1, this.createImageIndexTableToolStripMenuItem1 });
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new Size(52, 20);
            this.imageToolStripMenuItem.Text = "Image";
            //
            // imageViewerToolStripMenuItem
            //
            this.imageViewerToolStripMenuItem.Name = "imageViewerToolStripMenuItem";
            this.imageViewerToolStripMenuItem.Size = new Size(206, 22);
            this.imageViewerToolStripMenuItem.Text = "Image Viewer";
            this.imageViewerToolStripMenuItem.Click += this.ImageViewerToolStripMenuItem_Click;
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(203, 6);
            //
            // imageFileOptionsToolStripMenuItem
            //
            this.imageFileOptionsToolStripMenuItem.Name = "imageFileOptionsToolStripMenuItem";
            this.imageFileOptionsToolStripMenuItem.Size = new Size(206, 22);
            this.imageFileOptionsToolStripMenuItem.Text = "Image File Options";
            this.imageFileOptionsToolStripMenuItem.Click += this.ImageFileOptionsToolStripMenuItem_Click;
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(203, 6);
            //
            // imageIndexFileToolStripMenuItem1
            //
            this.imageIndexFileToolStripMenuItem1.Name = "imageIndexFileToolStripMenuItem1";
            this.imageIndexFileToolStripMenuItem1.Size = new Size(206, 22);
            this.imageIndexFileToolStripMenuItem1.Text = "Image Index File Options";
            this.imageIndexFileToolStripMenuItem1.Click += this.ImageIndexFileToolStripMenuItem1_Click;
            //
            // createImageIndexTableToolStripMenuItem1
            //
            this.createImageIndexTableToolStripMenuItem1.Name = "createImageIndexTableToolStripMenuItem1";
            this.createImageIndexTableToolStripMenuItem1.Size = new Size(206, 22);
            this.createImageIndexTableToolStripMenuItem1.Text = "Create Image Index Table";
            this.createImageIndexTableToolStripMenuItem1.Click += this.CreateImageIndexTableToolStripMenuItem1_Click;
            //
            // setupToolStripMenuItem
            //
            this.setupToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.optionsToolStripMenuItem, this.specificOptionsToolStripMenuItem, this.claimFormsToolStripMenuItem, this.configureAdditionalInfoPagesToolStripMenuItem, this.toolStripSeparator16, this.companySetupToolStripMenuItem, this.createCompanySetupTableToolStripMenuItem });
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new Size(49, 20);
            this.setupToolStripMenuItem.Text = "Setup";
            //
            // optionsToolStripMenuItem
            //
            this.optionsToolStripMenuItem.Image = Resources.Tools;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new Size(243, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += this.OptionsToolStripMenuItem_Click;
            //
            // specificOptionsToolStripMenuItem
            //
            this.specificOptionsToolStripMenuItem.Name = "specificOptionsToolStripMenuItem";
            this.specificOptionsToolStripMenuItem.Size = new Size(243, 22);
            this.specificOptionsToolStripMenuItem.Text = "Specific Options";
            this.specificOptionsToolStripMenuItem.Click += this.SpecificOptionsToolStripMenuItem_Click;
            //
            // claimFormsToolStripMenuItem
            //
            this.claimFormsToolStripMenuItem.Name = "claimFormsToolStripMenuItem";
            this.claimFormsToolStripMenuItem.Size = new Size(243, 22);
            this.claimFormsToolStripMenuItem.Text = "Claim Forms";
            this.claimFormsToolStripMenuItem.Click += this.ClaimFormsToolStripMenuItem_Click;
            //
            // configureAdditionalInfoPagesToolStripMenuItem
            //
            this.configureAdditionalInfoPagesToolStripMenuItem.Name = "configureAdditionalInfoPagesToolStripMenuItem";
            this.configureAdditionalInfoPagesToolStripMenuItem.Size = new Size(243, 22);
            this.configureAdditionalInfoPagesToolStripMenuItem.Text = "Configure Additional Info Pages";
            this.configureAdditionalInfoPagesToolStripMenuItem.Click += this.ConfigureAdditionalInfoPagesToolStripMenuItem_Click;
            //
            // toolStripSeparator16
            //
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new Size(240, 6);
            //
            // companySetupToolStripMenuItem
            //
            this.companySetupToolStripMenuItem.Name = "companySetupToolStripMenuItem";
            this.companySetupToolStripMenuItem.Size = new Size(243, 22);
            this.companySetupToolStripMenuItem.Text = "Company Setup";
            this.companySetupToolStripMenuItem.Click += this.CompanySetupToolStripMenuItem_Click;
            //
            // createCompanySetupTableToolStripMenuItem
            //
            this.createCompanySetupTableToolStripMenuItem.Name = "createCompanySetupTableToolStripMenuItem";
            this.createCompanySetupTableToolStripMenuItem.Size = new Size(243, 22);
            this.createCompanySetupTableToolStripMenuItem.Text = "Create Company Setup Table";
            this.createCompanySetupTableToolStripMenuItem.Click += this.CreateCompanySetupTableToolStripMenuItem_Click;
            //
            // eDIToolStripMenuItem
            //
            this.eDIToolStripMenuItem.Name = "eDIToolStripMenuItem";
            this.eDIToolStripMenuItem.Size = new Size(90, 20);
            this.eDIToolStripMenuItem.Text = "EDI Exchange";
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.hIPAAClaimPrinterHelpToolStripMenuItem, this.viewManualToolStripMenuItem, this.toolStripSeparator3, this.aboutToolStripMenuItem, this.downloadUpdateToolStripMenuItem, this.projectHistoryToolStripMenuItem, this.toolStripSeparator15, this.reportIssueToolStripMenuItem, this.deIdentifyUtilityToolStripMenuItem, this.settingsManagerToolStripMenuItem, this.toolStripMenuItem1, this.toolStripSeparator14, this.controlFeaturesToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            //
            // hIPAAClaimPrinterHelpToolStripMenuItem
            //
            this.hIPAAClaimPrinterHelpToolStripMenuItem.Image = Resources.help;
            this.hIPAAClaimPrinterHelpToolStripMenuItem.Name = "hIPAAClaimPrinterHelpToolStripMenuItem";
            this.hIPAAClaimPrinterHelpToolStripMenuItem.Size = new Size(217, 22);
            this.hIPAAClaimPrinterHelpToolStripMenuItem.Text = "HIPAA Claim Master Help";
            this.hIPAAClaimPrinterHelpToolStripMenuItem.Click += this.HIPAAClaimPrinterHelpToolStripMenuItem_Click;
            //
            // viewManualToolStripMenuItem
            //
            this.viewManualToolStripMenuItem.Image = Resources.pdf_icon_small;
            this.viewManualToolStripMenuItem.Name = "viewManualToolStripMenuItem";
            this.viewManualToolStripMenuItem.Size = new Size(217, 22);
            this.viewManualToolStripMenuItem.Text = "View Manual";
            this.viewManualToolStripMenuItem.Click += this.ViewManualToolStripMenuItem_Click;
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(214, 6);
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(217, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += this.AboutToolStripMenuItem_Click;
            //
            // downloadUpdateToolStripMenuItem
            //
            this.downloadUpdateToolStripMenuItem.Name = "downloadUpdateToolStripMenuItem";
            this.downloadUpdateToolStripMenuItem.Size = new Size(217, 22);
            this.downloadUpdateToolStripMenuItem.Text = "Check For Updates";
            this.downloadUpdateToolStripMenuItem.Click += this.DownloadUpdateToolStripMenuItem_Click;
            //
            // projectHistoryToolStripMenuItem
            //
            this.projectHistoryToolStripMenuItem.Name = "projectHistoryToolStripMenuItem";
            this.projectHistoryToolStripMenuItem.Size = new Size(217, 22);
            this.projectHistoryToolStripMenuItem.Text = "Project History";
            this.projectHistoryToolStripMenuItem.Click += this.ProjectHistoryToolStripMenuItem_Click;
            //
            // toolStripSeparator15
            //
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(214, 6);
            //
            // reportIssueToolStripMenuItem
            //
            this.reportIssueToolStripMenuItem.Name = "reportIssueToolStripMenuItem";
            this.reportIssueToolStripMenuItem.Size = new Size(217, 22);
            this.reportIssueToolStripMenuItem.Text = "Report an Issue           Ctrl+I";
            this.reportIssueToolStripMenuItem.Click += this.ReportIssueToolStripMenuItem_Click;
            //
            // deIdentifyUtilityToolStripMenuItem
            //
            this.deIdentifyUtilityToolStripMenuItem.Name = "deIdentifyUtilityToolStripMenuItem";
            this.deIdentifyUtilityToolStripMenuItem.Size = new Size(217, 22);
            this.deIdentifyUtilityToolStripMenuItem.Text = "De-Identify Utility";
            this.deIdentifyUtilityToolStripMenuItem.Click += this.DeIdentifyUtilityToolStripMenuItem_Click;
            //
            // settingsManagerToolStripMenuItem
            //
            this.settingsManagerToolStripMenuItem.Name = "settingsManagerToolStripMenuItem";
            this.settingsManagerToolStripMenuItem.Size = new Size(217, 22);
            this.settingsManagerToolStripMenuItem.Text = "Settings Manager";
            this.settingsManagerToolStripMenuItem.Click += new EventHandler(this.settingsManagerToolStripMenuItem_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(217, 22);
            this.toolStripMenuItem1.Text = "Troubleshooter";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            //
            // toolStripSeparator14
            //
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(214, 6);
            //
            // controlFeaturesToolStripMenuItem
            //
            this.controlFeaturesToolStripMenuItem.Name = "controlFeaturesToolStripMenuItem";
            this.controlFeaturesToolStripMenuItem.Size = new Size(217, 22);
            this.controlFeaturesToolStripMenuItem.Text = "Features and Licenses";
            this.controlFeaturesToolStripMenuItem.Click += this.ControlFeaturesToolStripMenuItem_Click;
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(12, 20);
            //
            // selectPrinterDlg
            //
            this.selectPrinterDlg.AllowPrintToFile = false;
            this.selectPrinterDlg.UseEXDialog = true;
            //
            // imgLstVerif
            //
            this.imgLstVerif.ImageStream = (ImageListStreamer)resources.GetObject("imgLstVerif.ImageStream");
            this.imgLstVerif.TransparentColor = Color.Transparent;
            this.imgLstVerif.Images.SetKeyName(0, "no");
            this.imgLstVerif.Images.SetKeyName(1, "yes");
            this.imgLstVerif.Images.SetKeyName(2, "yes_notActivated");
            this.imgLstVerif.Images.SetKeyName(3, "trial");
            //
            // cmsFeatures
            //
            this.cmsFeatures.ImageScalingSize = new Size(20, 20);
            this.cmsFeatures.Items.AddRange(new ToolStripItem[] { this.featuresAndLicensesToolStripMenuItem1 });
            this.cmsFeatures.Name = "contextMenuStrip1";
            this.cmsFeatures.Size = new Size(189, 26);
            this.cmsFeatures.Text = "Features and Licenses";
            //
            // featuresAndLicensesToolStripMenuItem1
            //
            this.featuresAndLicensesToolStripMenuItem1.Name = "featuresAndLicensesToolStripMenuItem1";
            this.featuresAndLicensesToolStripMenuItem1.Size = new Size(188, 22);
            this.featuresAndLicensesToolStripMenuItem1.Text = "Features and Licenses";
            this.featuresAndLicensesToolStripMenuItem1.Click += this.ControlFeaturesToolStripMenuItem_Click;
            //
            // Frm837Main
            //
            this.AutoScaleDimensions = new SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1251, 702);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MenuMain;
            this.Name = "Frm837Main";
            this.Text = "HIPAA Claim Master";
            this.WindowState = FormWindowState.Maximized;
            this.Activated += this.Frm837Main_Activated;
            this.FormClosing += this.Frm837Main_FormClosing;
            this.Load += this.Frm837Main_Load;
            this.HelpRequested += this.Frm837Main_HelpRequested;
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpOutputMode.ResumeLayout(false);
            this.grpOutputMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.MenuMain.ResumeLayout(false);
            this.MenuMain.PerformLayout();
            this.cmsFeatures.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
