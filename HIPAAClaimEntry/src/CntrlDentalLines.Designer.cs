using System;
using System.Windows.Forms;

namespace HIPAAClaimEntry
{
    internal partial class CntrlDentalLines : System.Windows.Forms.UserControl, HIPAAClaimEntry.Classes.IClaimControl, HIPAAUtilities.Database.IAutocompleteCtrl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.txtK3orNTE = new System.Windows.Forms.TextBox();
            this.lstLine = new System.Windows.Forms.ListView();
            this._lstLine_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lstLine_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this._lstLine_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this._lstLine_ColumnHeader_4 = new System.Windows.Forms.ColumnHeader();
            this._lstLine_ColumnHeader_5 = new System.Windows.Forms.ColumnHeader();
            this._lstLine_ColumnHeader_6 = new System.Windows.Forms.ColumnHeader();
            this.cntrlTabDental = new System.Windows.Forms.TabControl();
            this.cntrlTabDental_Details = new System.Windows.Forms.TabPage();
            this.btnNewLine = new System.Windows.Forms.Button();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.btnChooseProcedure = new System.Windows.Forms.Button();
            this.grpDiagnosis = new System.Windows.Forms.GroupBox();
            this.txtSV311_4Desc = new System.Windows.Forms.TextBox();
            this.txtSV311_4 = new System.Windows.Forms.TextBox();
            this.txtSV311_3Desc = new System.Windows.Forms.TextBox();
            this.txtSV311_3 = new System.Windows.Forms.TextBox();
            this.txtSV311_2Desc = new System.Windows.Forms.TextBox();
            this.txtSV311_2 = new System.Windows.Forms.TextBox();
            this.txtSV311_1Desc = new System.Windows.Forms.TextBox();
            this.txtSV311_1 = new System.Windows.Forms.TextBox();
            this.lblSV311_1 = new System.Windows.Forms.Label();
            this.lblSV311_2 = new System.Windows.Forms.Label();
            this.lblSV311_4 = new System.Windows.Forms.Label();
            this.lblSV311_3 = new System.Windows.Forms.Label();
            this.starSV306 = new System.Windows.Forms.Label();
            this.txtSV301_7 = new System.Windows.Forms.TextBox();
            this.txtProcDesc = new System.Windows.Forms.TextBox();
            this.txtAmt = new System.Windows.Forms.TextBox();
            this.grpOralCavity = new System.Windows.Forms.GroupBox();
            this.cmbSV304_5 = new System.Windows.Forms.ComboBox();
            this.cmbSV304_4 = new System.Windows.Forms.ComboBox();
            this.cmbSV304_3 = new System.Windows.Forms.ComboBox();
            this.cmbSV304_1 = new System.Windows.Forms.ComboBox();
            this.cmbSV304_2 = new System.Windows.Forms.ComboBox();
            this.lblSV304_1 = new System.Windows.Forms.Label();
            this.lblSV304_2 = new System.Windows.Forms.Label();
            this.lblSV304_4 = new System.Windows.Forms.Label();
            this.lblSV304_5 = new System.Windows.Forms.Label();
            this.lblSV304_3 = new System.Windows.Forms.Label();
            this.txtSV306 = new System.Windows.Forms.TextBox();
            this.cmbSV305 = new System.Windows.Forms.ComboBox();
            this.txtSV301_3 = new System.Windows.Forms.TextBox();
            this.txtSV301_6 = new System.Windows.Forms.TextBox();
            this.txtSV301_5 = new System.Windows.Forms.TextBox();
            this.txtSV301_4 = new System.Windows.Forms.TextBox();
            this.txtSV302 = new System.Windows.Forms.TextBox();
            this.txtSV301_2 = new System.Windows.Forms.TextBox();
            this.cmbSV303 = new System.Windows.Forms.ComboBox();
            this.lblSV301_7 = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblSV306 = new System.Windows.Forms.Label();
            this.starSV302 = new System.Windows.Forms.Label();
            this.lblSV301_2 = new System.Windows.Forms.Label();
            this.lblSV303 = new System.Windows.Forms.Label();
            this.lblSV301_3 = new System.Windows.Forms.Label();
            this.lblSV302 = new System.Windows.Forms.Label();
            this.lblSV305 = new System.Windows.Forms.Label();
            this.starSV301_2 = new System.Windows.Forms.Label();
            this.btnHelp_0 = new System.Windows.Forms.Button();
            this.btnLineDelete = new System.Windows.Forms.Button();
            this.btnLineSave = new System.Windows.Forms.Button();
            this.cntrlTabDental_SecID = new System.Windows.Forms.TabPage();
            this.grpServiceLineDates = new System.Windows.Forms.GroupBox();
            this.dpDate = new HipaaCustomControls.DatePickerWithNull();
            this.btnDatSave = new System.Windows.Forms.Button();
            this.btnDatDelete = new System.Windows.Forms.Button();
            this.cmbDatQualifier = new System.Windows.Forms.ComboBox();
            this.lstDate = new System.Windows.Forms.ListView();
            this._lstDate_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lstDate_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this.lblDatQualifier = new System.Windows.Forms.Label();
            this.lblDatCode = new System.Windows.Forms.Label();
            this.grpAdditionalIdentifiers = new System.Windows.Forms.GroupBox();
            this.cmbREF04_2 = new System.Windows.Forms.ComboBox();
            this.cmbRefQualifier = new System.Windows.Forms.ComboBox();
            this.btnRefDelete = new System.Windows.Forms.Button();
            this.btnRefSave = new System.Windows.Forms.Button();
            this.txtRefCode = new System.Windows.Forms.TextBox();
            this.lstREF = new System.Windows.Forms.ListView();
            this.lstREF_IDQual = new System.Windows.Forms.ColumnHeader();
            this.lstREF_ID = new System.Windows.Forms.ColumnHeader();
            this.lstREF_OtherPayerID = new System.Windows.Forms.ColumnHeader();
            this.lblRefCode = new System.Windows.Forms.Label();
            this.lblRefQualifier = new System.Windows.Forms.Label();
            this.lblREF04_2 = new System.Windows.Forms.Label();
            this.btnHelp_1 = new System.Windows.Forms.Button();
            this.cntrlTabDental_Tooth = new System.Windows.Forms.TabPage();
            this.Frame14 = new System.Windows.Forms.GroupBox();
            this.btnHelp_2 = new System.Windows.Forms.Button();
            this.cmbTOO03_5 = new System.Windows.Forms.ComboBox();
            this.cmbTOO03_4 = new System.Windows.Forms.ComboBox();
            this.cmbTOO03_3 = new System.Windows.Forms.ComboBox();
            this.cmbTOO03_2 = new System.Windows.Forms.ComboBox();
            this.cmbTOO03_1 = new System.Windows.Forms.ComboBox();
            this.txtTOO02 = new System.Windows.Forms.TextBox();
            this.btnTooSave = new System.Windows.Forms.Button();
            this.btnTooDelete = new System.Windows.Forms.Button();
            this.lstToo = new System.Windows.Forms.ListView();
            this.lstToo_Number = new System.Windows.Forms.ColumnHeader();
            this.lstToo_SurfaceCode1 = new System.Windows.Forms.ColumnHeader();
            this.lstToo_SurfaceCode2 = new System.Windows.Forms.ColumnHeader();
            this.lstToo_SurfaceCode3 = new System.Windows.Forms.ColumnHeader();
            this.lstToo_SurfaceCode4 = new System.Windows.Forms.ColumnHeader();
            this.lstToo_SurfaceCode5 = new System.Windows.Forms.ColumnHeader();
            this.lblTOO03_5 = new System.Windows.Forms.Label();
            this.lblTOO03_4 = new System.Windows.Forms.Label();
            this.lblTOO03_3 = new System.Windows.Forms.Label();
            this.lblTOO03_2 = new System.Windows.Forms.Label();
            this.lblTOO02 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.lblTOO03_1 = new System.Windows.Forms.Label();
            this.cntrlTabDental_Adj = new System.Windows.Forms.TabPage();
            this.cntrlTabDental_Providers = new System.Windows.Forms.TabPage();
            this.cntrlTabDental_AddI = new System.Windows.Forms.TabPage();
            this.tabAddI = new System.Windows.Forms.TabControl();
            this.tabAddI_Info = new System.Windows.Forms.TabPage();
            this.grpContactInformation = new System.Windows.Forms.GroupBox();
            this.btnCN1Save = new System.Windows.Forms.Button();
            this.btnCN1Clear = new System.Windows.Forms.Button();
            this.txtCN1_6 = new System.Windows.Forms.TextBox();
            this.txtCN1_5 = new System.Windows.Forms.TextBox();
            this.txtCN1_4 = new System.Windows.Forms.TextBox();
            this.txtCN1_3 = new System.Windows.Forms.TextBox();
            this.txtCN1_2 = new System.Windows.Forms.TextBox();
            this.cmbCN1_1 = new System.Windows.Forms.ComboBox();
            this.starCN1_1 = new System.Windows.Forms.Label();
            this.lblCN1_6 = new System.Windows.Forms.Label();
            this.lblCN1_5 = new System.Windows.Forms.Label();
            this.lblCN1_4 = new System.Windows.Forms.Label();
            this.lblCN1_3 = new System.Windows.Forms.Label();
            this.lblCN1_2 = new System.Windows.Forms.Label();
            this.lblCN1_1 = new System.Windows.Forms.Label();
            this.grpK3 = new System.Windows.Forms.GroupBox();
            this.btnK3orNTESave = new System.Windows.Forms.Button();
            this.btnK3orNTEClear = new System.Windows.Forms.Button();
            this.tabAddI_Repricing = new System.Windows.Forms.TabPage();
            this.cntrlTabDental.SuspendLayout();
            this.cntrlTabDental_Details.SuspendLayout();
            this.grpDetails.SuspendLayout();
            this.grpDiagnosis.SuspendLayout();
            this.grpOralCavity.SuspendLayout();
            this.cntrlTabDental_SecID.SuspendLayout();
            this.grpServiceLineDates.SuspendLayout();
            this.grpAdditionalIdentifiers.SuspendLayout();
            this.cntrlTabDental_Tooth.SuspendLayout();
            this.Frame14.SuspendLayout();
            this.cntrlTabDental_AddI.SuspendLayout();
            this.tabAddI.SuspendLayout();
            this.tabAddI_Info.SuspendLayout();
            this.grpContactInformation.SuspendLayout();
            this.grpK3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtK3orNTE
            // 
            this.txtK3orNTE.AcceptsReturn = true;
            this.txtK3orNTE.BackColor = System.Drawing.SystemColors.Window;
            this.txtK3orNTE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtK3orNTE.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtK3orNTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtK3orNTE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtK3orNTE.Location = new System.Drawing.Point(8, 15);
            this.txtK3orNTE.MaxLength = 0;
            this.txtK3orNTE.Multiline = true;
            this.txtK3orNTE.Name = "txtK3orNTE";
            this.txtK3orNTE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtK3orNTE.Size = new System.Drawing.Size(725, 139);
            this.txtK3orNTE.TabIndex = 0;
            // 
            // lstLine
            // 
            this.lstLine.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lstLine.BackColor = System.Drawing.Color.Moccasin;
            this.lstLine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lstLine_ColumnHeader_1,
            this._lstLine_ColumnHeader_2,
            this._lstLine_ColumnHeader_3,
            this._lstLine_ColumnHeader_4,
            this._lstLine_ColumnHeader_5,
            this._lstLine_ColumnHeader_6});
            this.lstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstLine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstLine.FullRowSelect = true;
            this.lstLine.GridLines = true;
            this.lstLine.HideSelection = false;
            this.lstLine.Location = new System.Drawing.Point(1, 360);
            this.lstLine.Name = "lstLine";
            this.lstLine.Size = new System.Drawing.Size(829, 160);
            this.lstLine.TabIndex = 1;
            this.lstLine.UseCompatibleStateImageBehavior = false;
            this.lstLine.View = System.Windows.Forms.View.Details;
            this.lstLine.DoubleClick += new System.EventHandler(this.LstLine_DoubleClick);
            // 
            // _lstLine_ColumnHeader_1
            // 
            this._lstLine_ColumnHeader_1.Text = "Revenue Code";
            this._lstLine_ColumnHeader_1.Width = 134;
            // 
            // _lstLine_ColumnHeader_2
            // 
            this._lstLine_ColumnHeader_2.Text = "Procedure Count";
            this._lstLine_ColumnHeader_2.Width = 101;
            // 
            // _lstLine_ColumnHeader_3
            // 
            this._lstLine_ColumnHeader_3.Text = "Service Date";
            this._lstLine_ColumnHeader_3.Width = 127;
            // 
            // _lstLine_ColumnHeader_4
            // 
            this._lstLine_ColumnHeader_4.Text = "Line Charge";
            this._lstLine_ColumnHeader_4.Width = 127;
            // 
            // _lstLine_ColumnHeader_5
            // 
            this._lstLine_ColumnHeader_5.Text = "Modifier";
            this._lstLine_ColumnHeader_5.Width = 134;
            // 
            // _lstLine_ColumnHeader_6
            // 
            this._lstLine_ColumnHeader_6.Text = "Oral Cavity Designation ";
            this._lstLine_ColumnHeader_6.Width = 161;
            // 
            // cntrlTabDental
            // 
            this.cntrlTabDental.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.cntrlTabDental.CausesValidation = false;
            this.cntrlTabDental.Controls.Add(this.cntrlTabDental_Details);
            this.cntrlTabDental.Controls.Add(this.cntrlTabDental_SecID);
            this.cntrlTabDental.Controls.Add(this.cntrlTabDental_Tooth);
            this.cntrlTabDental.Controls.Add(this.cntrlTabDental_Adj);
            this.cntrlTabDental.Controls.Add(this.cntrlTabDental_Providers);
            this.cntrlTabDental.Controls.Add(this.cntrlTabDental_AddI);
            this.cntrlTabDental.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.cntrlTabDental.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cntrlTabDental.ForeColor = System.Drawing.Color.Blue;
            this.cntrlTabDental.ItemSize = new System.Drawing.Size(131, 27);
            this.cntrlTabDental.Location = new System.Drawing.Point(1, 0);
            this.cntrlTabDental.Multiline = true;
            this.cntrlTabDental.Name = "cntrlTabDental";
            this.cntrlTabDental.Padding = new System.Drawing.Point(9, 3);
            this.cntrlTabDental.SelectedIndex = 0;
            this.cntrlTabDental.Size = new System.Drawing.Size(830, 357);
            this.cntrlTabDental.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.cntrlTabDental.TabIndex = 0;
            this.cntrlTabDental.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CntrlTabDental_DrawItem);
            this.cntrlTabDental.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(CntrlTabDental_Deselecting);
            // 
            // cntrlTabDental_Details
            // 
            this.cntrlTabDental_Details.Controls.Add(this.btnNewLine);
            this.cntrlTabDental_Details.Controls.Add(this.grpDetails);
            this.cntrlTabDental_Details.Controls.Add(this.btnHelp_0);
            this.cntrlTabDental_Details.Controls.Add(this.btnLineDelete);
            this.cntrlTabDental_Details.Controls.Add(this.btnLineSave);
            this.cntrlTabDental_Details.Location = new System.Drawing.Point(4, 31);
            this.cntrlTabDental_Details.Name = "cntrlTabDental_Details";
            this.cntrlTabDental_Details.Size = new System.Drawing.Size(822, 322);
            this.cntrlTabDental_Details.TabIndex = 0;
            this.cntrlTabDental_Details.Text = "Line Details";
            // 
            // btnNewLine
            // 
            this.btnNewLine.BackColor = System.Drawing.SystemColors.Control;
            this.btnNewLine.CausesValidation = false;
            this.btnNewLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNewLine.Enabled = false;
            this.btnNewLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnNewLine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNewLine.Location = new System.Drawing.Point(535, 278);
            this.btnNewLine.Name = "btnNewLine";
            this.btnNewLine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnNewLine.Size = new System.Drawing.Size(89, 41);
            this.btnNewLine.TabIndex = 1;
            this.btnNewLine.Text = "New Line";
            this.btnNewLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNewLine.UseVisualStyleBackColor = false;
            this.btnNewLine.Click += new System.EventHandler(this.BtnNewLine_Click);
            // 
            // grpDetails
            // 
            this.grpDetails.BackColor = System.Drawing.SystemColors.Control;
            this.grpDetails.Controls.Add(this.btnChooseProcedure);
            this.grpDetails.Controls.Add(this.grpDiagnosis);
            this.grpDetails.Controls.Add(this.starSV306);
            this.grpDetails.Controls.Add(this.txtSV301_7);
            this.grpDetails.Controls.Add(this.txtProcDesc);
            this.grpDetails.Controls.Add(this.txtAmt);
            this.grpDetails.Controls.Add(this.grpOralCavity);
            this.grpDetails.Controls.Add(this.txtSV306);
            this.grpDetails.Controls.Add(this.cmbSV305);
            this.grpDetails.Controls.Add(this.txtSV301_3);
            this.grpDetails.Controls.Add(this.txtSV301_6);
            this.grpDetails.Controls.Add(this.txtSV301_5);
            this.grpDetails.Controls.Add(this.txtSV301_4);
            this.grpDetails.Controls.Add(this.txtSV302);
            this.grpDetails.Controls.Add(this.txtSV301_2);
            this.grpDetails.Controls.Add(this.cmbSV303);
            this.grpDetails.Controls.Add(this.lblSV301_7);
            this.grpDetails.Controls.Add(this.lblAmt);
            this.grpDetails.Controls.Add(this.lblSV306);
            this.grpDetails.Controls.Add(this.starSV302);
            this.grpDetails.Controls.Add(this.lblSV301_2);
            this.grpDetails.Controls.Add(this.lblSV303);
            this.grpDetails.Controls.Add(this.lblSV301_3);
            this.grpDetails.Controls.Add(this.lblSV302);
            this.grpDetails.Controls.Add(this.lblSV305);
            this.grpDetails.Controls.Add(this.starSV301_2);
            this.grpDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpDetails.Location = new System.Drawing.Point(8, 2);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpDetails.Size = new System.Drawing.Size(806, 272);
            this.grpDetails.TabIndex = 0;
            this.grpDetails.TabStop = false;
            // 
            // btnChooseProcedure
            // 
            this.btnChooseProcedure.Location = new System.Drawing.Point(215, 15);
            this.btnChooseProcedure.Name = "btnChooseProcedure";
            this.btnChooseProcedure.Size = new System.Drawing.Size(19, 24);
            this.btnChooseProcedure.TabIndex = 45;
            this.btnChooseProcedure.Text = "...";
            this.btnChooseProcedure.UseVisualStyleBackColor = true;
            this.btnChooseProcedure.Click += new System.EventHandler(this.BtnChooseProcedure_Click);
            // 
            // grpDiagnosis
            // 
            this.grpDiagnosis.Controls.Add(this.txtSV311_4Desc);
            this.grpDiagnosis.Controls.Add(this.txtSV311_4);
            this.grpDiagnosis.Controls.Add(this.txtSV311_3Desc);
            this.grpDiagnosis.Controls.Add(this.txtSV311_3);
            this.grpDiagnosis.Controls.Add(this.txtSV311_2Desc);
            this.grpDiagnosis.Controls.Add(this.txtSV311_2);
            this.grpDiagnosis.Controls.Add(this.txtSV311_1Desc);
            this.grpDiagnosis.Controls.Add(this.txtSV311_1);
            this.grpDiagnosis.Controls.Add(this.lblSV311_1);
            this.grpDiagnosis.Controls.Add(this.lblSV311_2);
            this.grpDiagnosis.Controls.Add(this.lblSV311_4);
            this.grpDiagnosis.Controls.Add(this.lblSV311_3);
            this.grpDiagnosis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDiagnosis.Location = new System.Drawing.Point(276, 131);
            this.grpDiagnosis.Name = "grpDiagnosis";
            this.grpDiagnosis.Size = new System.Drawing.Size(523, 135);
            this.grpDiagnosis.TabIndex = 24;
            this.grpDiagnosis.TabStop = false;
            this.grpDiagnosis.Text = "Diagnosis";
            // 
            // txtSV311_4Desc
            // 
            this.txtSV311_4Desc.BackColor = System.Drawing.SystemColors.Window;
            this.txtSV311_4Desc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_4Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_4Desc.Location = new System.Drawing.Point(118, 108);
            this.txtSV311_4Desc.Name = "txtSV311_4Desc";
            this.txtSV311_4Desc.ReadOnly = true;
            this.txtSV311_4Desc.Size = new System.Drawing.Size(400, 22);
            this.txtSV311_4Desc.TabIndex = 18;
            this.txtSV311_4Desc.Visible = false;
            // 
            // txtSV311_4
            // 
            this.txtSV311_4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_4.Location = new System.Drawing.Point(28, 108);
            this.txtSV311_4.Name = "txtSV311_4";
            this.txtSV311_4.Size = new System.Drawing.Size(87, 22);
            this.txtSV311_4.TabIndex = 17;
            this.txtSV311_4.Validated += new System.EventHandler(this.TxtSV311_4_Validated);
            // 
            // txtSV311_3Desc
            // 
            this.txtSV311_3Desc.BackColor = System.Drawing.SystemColors.Window;
            this.txtSV311_3Desc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_3Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_3Desc.Location = new System.Drawing.Point(118, 81);
            this.txtSV311_3Desc.Name = "txtSV311_3Desc";
            this.txtSV311_3Desc.ReadOnly = true;
            this.txtSV311_3Desc.Size = new System.Drawing.Size(400, 22);
            this.txtSV311_3Desc.TabIndex = 16;
            this.txtSV311_3Desc.Visible = false;
            // 
            // txtSV311_3
            // 
            this.txtSV311_3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_3.Location = new System.Drawing.Point(28, 81);
            this.txtSV311_3.Name = "txtSV311_3";
            this.txtSV311_3.Size = new System.Drawing.Size(87, 22);
            this.txtSV311_3.TabIndex = 15;
            this.txtSV311_3.Validated += new System.EventHandler(this.TxtSV311_3_Validated);
            // 
            // txtSV311_2Desc
            // 
            this.txtSV311_2Desc.BackColor = System.Drawing.SystemColors.Window;
            this.txtSV311_2Desc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_2Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_2Desc.Location = new System.Drawing.Point(118, 54);
            this.txtSV311_2Desc.Name = "txtSV311_2Desc";
            this.txtSV311_2Desc.ReadOnly = true;
            this.txtSV311_2Desc.Size = new System.Drawing.Size(400, 22);
            this.txtSV311_2Desc.TabIndex = 14;
            this.txtSV311_2Desc.Visible = false;
            // 
            // txtSV311_2
            // 
            this.txtSV311_2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_2.Location = new System.Drawing.Point(28, 54);
            this.txtSV311_2.Name = "txtSV311_2";
            this.txtSV311_2.Size = new System.Drawing.Size(87, 22);
            this.txtSV311_2.TabIndex = 13;
            this.txtSV311_2.Validated += new System.EventHandler(this.TxtSV311_2_Validated);
            // 
            // txtSV311_1Desc
            // 
            this.txtSV311_1Desc.BackColor = System.Drawing.SystemColors.Window;
            this.txtSV311_1Desc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_1Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_1Desc.Location = new System.Drawing.Point(118, 27);
            this.txtSV311_1Desc.Name = "txtSV311_1Desc";
            this.txtSV311_1Desc.ReadOnly = true;
            this.txtSV311_1Desc.Size = new System.Drawing.Size(400, 22);
            this.txtSV311_1Desc.TabIndex = 12;
            this.txtSV311_1Desc.Visible = false;
            // 
            // txtSV311_1
            // 
            this.txtSV311_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV311_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV311_1.Location = new System.Drawing.Point(28, 27);
            this.txtSV311_1.Name = "txtSV311_1";
            this.txtSV311_1.Size = new System.Drawing.Size(87, 22);
            this.txtSV311_1.TabIndex = 11;
            this.txtSV311_1.Validated += new System.EventHandler(this.TxtSV311_1_Validated);
            // 
            // lblSV311_1
            // 
            this.lblSV311_1.AutoSize = true;
            this.lblSV311_1.Location = new System.Drawing.Point(9, 30);
            this.lblSV311_1.Name = "lblSV311_1";
            this.lblSV311_1.Size = new System.Drawing.Size(20, 16);
            this.lblSV311_1.TabIndex = 7;
            this.lblSV311_1.Text = "1.";
            // 
            // lblSV311_2
            // 
            this.lblSV311_2.AutoSize = true;
            this.lblSV311_2.Location = new System.Drawing.Point(8, 57);
            this.lblSV311_2.Name = "lblSV311_2";
            this.lblSV311_2.Size = new System.Drawing.Size(20, 16);
            this.lblSV311_2.TabIndex = 8;
            this.lblSV311_2.Text = "2.";
            // 
            // lblSV311_4
            // 
            this.lblSV311_4.AutoSize = true;
            this.lblSV311_4.Location = new System.Drawing.Point(9, 111);
            this.lblSV311_4.Name = "lblSV311_4";
            this.lblSV311_4.Size = new System.Drawing.Size(20, 16);
            this.lblSV311_4.TabIndex = 10;
            this.lblSV311_4.Text = "4.";
            // 
            // lblSV311_3
            // 
            this.lblSV311_3.AutoSize = true;
            this.lblSV311_3.Location = new System.Drawing.Point(8, 84);
            this.lblSV311_3.Name = "lblSV311_3";
            this.lblSV311_3.Size = new System.Drawing.Size(20, 16);
            this.lblSV311_3.TabIndex = 9;
            this.lblSV311_3.Text = "3.";
            // 
            // starSV306
            // 
            this.starSV306.BackColor = System.Drawing.SystemColors.Control;
            this.starSV306.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSV306.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSV306.ForeColor = System.Drawing.Color.Red;
            this.starSV306.Location = new System.Drawing.Point(379, 100);
            this.starSV306.Name = "starSV306";
            this.starSV306.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSV306.Size = new System.Drawing.Size(12, 19);
            this.starSV306.TabIndex = 20;
            this.starSV306.Text = "*";
            this.starSV306.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSV301_7
            // 
            this.txtSV301_7.AcceptsReturn = true;
            this.txtSV301_7.BackColor = System.Drawing.SystemColors.Window;
            this.txtSV301_7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV301_7.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV301_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV301_7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV301_7.Location = new System.Drawing.Point(304, 44);
            this.txtSV301_7.MaxLength = 80;
            this.txtSV301_7.Name = "txtSV301_7";
            this.txtSV301_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV301_7.Size = new System.Drawing.Size(496, 22);
            this.txtSV301_7.TabIndex = 10;
            // 
            // txtProcDesc
            // 
            this.txtProcDesc.AcceptsReturn = true;
            this.txtProcDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtProcDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProcDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtProcDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProcDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtProcDesc.Location = new System.Drawing.Point(240, 16);
            this.txtProcDesc.MaxLength = 0;
            this.txtProcDesc.Name = "txtProcDesc";
            this.txtProcDesc.ReadOnly = true;
            this.txtProcDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProcDesc.Size = new System.Drawing.Size(560, 22);
            this.txtProcDesc.TabIndex = 3;
            this.txtProcDesc.Visible = false;
            // 
            // txtAmt
            // 
            this.txtAmt.AcceptsReturn = true;
            this.txtAmt.BackColor = System.Drawing.Color.White;
            this.txtAmt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAmt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAmt.Location = new System.Drawing.Point(345, 71);
            this.txtAmt.MaxLength = 18;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAmt.Size = new System.Drawing.Size(89, 22);
            this.txtAmt.TabIndex = 15;
            this.txtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtAmt_KeyPress);
            // 
            // grpOralCavity
            // 
            this.grpOralCavity.BackColor = System.Drawing.SystemColors.Control;
            this.grpOralCavity.Controls.Add(this.cmbSV304_5);
            this.grpOralCavity.Controls.Add(this.cmbSV304_4);
            this.grpOralCavity.Controls.Add(this.cmbSV304_3);
            this.grpOralCavity.Controls.Add(this.cmbSV304_1);
            this.grpOralCavity.Controls.Add(this.cmbSV304_2);
            this.grpOralCavity.Controls.Add(this.lblSV304_1);
            this.grpOralCavity.Controls.Add(this.lblSV304_2);
            this.grpOralCavity.Controls.Add(this.lblSV304_4);
            this.grpOralCavity.Controls.Add(this.lblSV304_5);
            this.grpOralCavity.Controls.Add(this.lblSV304_3);
            this.grpOralCavity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpOralCavity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpOralCavity.Location = new System.Drawing.Point(3, 111);
            this.grpOralCavity.Name = "grpOralCavity";
            this.grpOralCavity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpOralCavity.Size = new System.Drawing.Size(267, 157);
            this.grpOralCavity.TabIndex = 23;
            this.grpOralCavity.TabStop = false;
            this.grpOralCavity.Text = "Oral Cavity Designation Codes";
            // 
            // cmbSV304_5
            // 
            this.cmbSV304_5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV304_5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV304_5.BackColor = System.Drawing.Color.White;
            this.cmbSV304_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSV304_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV304_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV304_5.Items.AddRange(new object[] {
            "00 - Entire Oral Cavity",
            "01 - Maxillary Area",
            "02 -  Mandibular Area",
            "09 - Other Area of Oral Cavity",
            "10 - Upper Right Quadrant",
            "20 - Upper Left Quadrant",
            "30 - Lower Left Quadrant",
            "L - Left",
            "R - Right"});
            this.cmbSV304_5.Location = new System.Drawing.Point(25, 128);
            this.cmbSV304_5.Name = "cmbSV304_5";
            this.cmbSV304_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSV304_5.Size = new System.Drawing.Size(236, 24);
            this.cmbSV304_5.TabIndex = 9;
            this.cmbSV304_5.Tag = "Oral Cavity Designation Code 5";
            // 
            // cmbSV304_4
            // 
            this.cmbSV304_4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV304_4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV304_4.BackColor = System.Drawing.Color.White;
            this.cmbSV304_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSV304_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV304_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV304_4.Items.AddRange(new object[] {
            "00 - Entire Oral Cavity",
            "01 - Maxillary Area",
            "02 -  Mandibular Area",
            "09 - Other Area of Oral Cavity",
            "10 - Upper Right Quadrant",
            "20 - Upper Left Quadrant",
            "30 - Lower Left Quadrant",
            "L - Left",
            "R - Right"});
            this.cmbSV304_4.Location = new System.Drawing.Point(25, 101);
            this.cmbSV304_4.Name = "cmbSV304_4";
            this.cmbSV304_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSV304_4.Size = new System.Drawing.Size(236, 24);
            this.cmbSV304_4.TabIndex = 7;
            this.cmbSV304_4.Tag = "Oral Cavity Designation Code 4";
            // 
            // cmbSV304_3
            // 
            this.cmbSV304_3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV304_3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV304_3.BackColor = System.Drawing.Color.White;
            this.cmbSV304_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSV304_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV304_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV304_3.Items.AddRange(new object[] {
            "00 - Entire Oral Cavity",
            "01 - Maxillary Area",
            "02 -  Mandibular Area",
            "09 - Other Area of Oral Cavity",
            "10 - Upper Right Quadrant",
            "20 - Upper Left Quadrant",
            "30 - Lower Left Quadrant",
            "L - Left",
            "R - Right"});
            this.cmbSV304_3.Location = new System.Drawing.Point(25, 74);
            this.cmbSV304_3.Name = "cmbSV304_3";
            this.cmbSV304_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSV304_3.Size = new System.Drawing.Size(236, 24);
            this.cmbSV304_3.TabIndex = 5;
            this.cmbSV304_3.Tag = "Oral Cavity Designation Code 3";
            // 
            // cmbSV304_1
            // 
            this.cmbSV304_1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV304_1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV304_1.BackColor = System.Drawing.Color.White;
            this.cmbSV304_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSV304_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV304_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV304_1.Items.AddRange(new object[] {
            "00 - Entire Oral Cavity",
            "01 - Maxillary Area",
            "02 -  Mandibular Area",
            "09 - Other Area of Oral Cavity",
            "10 - Upper Right Quadrant",
            "20 - Upper Left Quadrant",
            "30 - Lower Left Quadrant",
            "L - Left",
            "R - Right"});
            this.cmbSV304_1.Location = new System.Drawing.Point(25, 20);
            this.cmbSV304_1.Name = "cmbSV304_1";
            this.cmbSV304_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSV304_1.Size = new System.Drawing.Size(236, 24);
            this.cmbSV304_1.TabIndex = 1;
            this.cmbSV304_1.Tag = "Oral Cavity Designation Code 1";
            // 
            // cmbSV304_2
            // 
            this.cmbSV304_2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV304_2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV304_2.BackColor = System.Drawing.Color.White;
            this.cmbSV304_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSV304_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV304_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV304_2.Items.AddRange(new object[] {
            "00 - Entire Oral Cavity",
            "01 - Maxillary Area",
            "02 -  Mandibular Area",
            "09 - Other Area of Oral Cavity",
            "10 - Upper Right Quadrant",
            "20 - Upper Left Quadrant",
            "30 - Lower Left Quadrant",
            "L - Left",
            "R - Right"});
            this.cmbSV304_2.Location = new System.Drawing.Point(25, 47);
            this.cmbSV304_2.Name = "cmbSV304_2";
            this.cmbSV304_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSV304_2.Size = new System.Drawing.Size(236, 24);
            this.cmbSV304_2.TabIndex = 3;
            this.cmbSV304_2.Tag = "Oral Cavity Designation Code 2";
            // 
            // lblSV304_1
            // 
            this.lblSV304_1.AutoSize = true;
            this.lblSV304_1.Location = new System.Drawing.Point(7, 23);
            this.lblSV304_1.Name = "lblSV304_1";
            this.lblSV304_1.Size = new System.Drawing.Size(20, 16);
            this.lblSV304_1.TabIndex = 0;
            this.lblSV304_1.Text = "1.";
            // 
            // lblSV304_2
            // 
            this.lblSV304_2.AutoSize = true;
            this.lblSV304_2.Location = new System.Drawing.Point(6, 51);
            this.lblSV304_2.Name = "lblSV304_2";
            this.lblSV304_2.Size = new System.Drawing.Size(20, 16);
            this.lblSV304_2.TabIndex = 2;
            this.lblSV304_2.Text = "2.";
            // 
            // lblSV304_4
            // 
            this.lblSV304_4.AutoSize = true;
            this.lblSV304_4.Location = new System.Drawing.Point(7, 105);
            this.lblSV304_4.Name = "lblSV304_4";
            this.lblSV304_4.Size = new System.Drawing.Size(20, 16);
            this.lblSV304_4.TabIndex = 6;
            this.lblSV304_4.Text = "4.";
            // 
            // lblSV304_5
            // 
            this.lblSV304_5.AutoSize = true;
            this.lblSV304_5.Location = new System.Drawing.Point(6, 131);
            this.lblSV304_5.Name = "lblSV304_5";
            this.lblSV304_5.Size = new System.Drawing.Size(20, 16);
            this.lblSV304_5.TabIndex = 8;
            this.lblSV304_5.Text = "5.";
            // 
            // lblSV304_3
            // 
            this.lblSV304_3.AutoSize = true;
            this.lblSV304_3.Location = new System.Drawing.Point(6, 78);
            this.lblSV304_3.Name = "lblSV304_3";
            this.lblSV304_3.Size = new System.Drawing.Size(20, 16);
            this.lblSV304_3.TabIndex = 4;
            this.lblSV304_3.Text = "3.";
            // 
            // txtSV306
            // 
            this.txtSV306.AcceptsReturn = true;
            this.txtSV306.BackColor = System.Drawing.Color.LightCyan;
            this.txtSV306.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV306.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV306.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV306.Location = new System.Drawing.Point(345, 102);
            this.txtSV306.MaxLength = 0;
            this.txtSV306.Name = "txtSV306";
            this.txtSV306.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV306.Size = new System.Drawing.Size(33, 22);
            this.txtSV306.TabIndex = 19;
            this.txtSV306.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSV306.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSV306_KeyPress);
            // 
            // cmbSV305
            // 
            this.cmbSV305.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV305.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV305.BackColor = System.Drawing.Color.White;
            this.cmbSV305.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSV305.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV305.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV305.Items.AddRange(new object[] {
            "I - Initial Placement",
            "R - Replacement"});
            this.cmbSV305.Location = new System.Drawing.Point(628, 100);
            this.cmbSV305.Name = "cmbSV305";
            this.cmbSV305.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSV305.Size = new System.Drawing.Size(171, 24);
            this.cmbSV305.TabIndex = 22;
            this.cmbSV305.Tag = "Prothesis Crown or  Inlay Code";
            // 
            // txtSV301_3
            // 
            this.txtSV301_3.AcceptsReturn = true;
            this.txtSV301_3.BackColor = System.Drawing.Color.White;
            this.txtSV301_3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV301_3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV301_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV301_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV301_3.Location = new System.Drawing.Point(71, 44);
            this.txtSV301_3.MaxLength = 2;
            this.txtSV301_3.Name = "txtSV301_3";
            this.txtSV301_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV301_3.Size = new System.Drawing.Size(33, 22);
            this.txtSV301_3.TabIndex = 5;
            // 
            // txtSV301_6
            // 
            this.txtSV301_6.AcceptsReturn = true;
            this.txtSV301_6.BackColor = System.Drawing.Color.White;
            this.txtSV301_6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV301_6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV301_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV301_6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV301_6.Location = new System.Drawing.Point(176, 44);
            this.txtSV301_6.MaxLength = 2;
            this.txtSV301_6.Name = "txtSV301_6";
            this.txtSV301_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV301_6.Size = new System.Drawing.Size(33, 22);
            this.txtSV301_6.TabIndex = 8;
            // 
            // txtSV301_5
            // 
            this.txtSV301_5.AcceptsReturn = true;
            this.txtSV301_5.BackColor = System.Drawing.Color.White;
            this.txtSV301_5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV301_5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV301_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV301_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV301_5.Location = new System.Drawing.Point(141, 44);
            this.txtSV301_5.MaxLength = 2;
            this.txtSV301_5.Name = "txtSV301_5";
            this.txtSV301_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV301_5.Size = new System.Drawing.Size(33, 22);
            this.txtSV301_5.TabIndex = 7;
            // 
            // txtSV301_4
            // 
            this.txtSV301_4.AcceptsReturn = true;
            this.txtSV301_4.BackColor = System.Drawing.Color.White;
            this.txtSV301_4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV301_4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV301_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV301_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV301_4.Location = new System.Drawing.Point(106, 44);
            this.txtSV301_4.MaxLength = 2;
            this.txtSV301_4.Name = "txtSV301_4";
            this.txtSV301_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV301_4.Size = new System.Drawing.Size(33, 22);
            this.txtSV301_4.TabIndex = 6;
            // 
            // txtSV302
            // 
            this.txtSV302.AcceptsReturn = true;
            this.txtSV302.BackColor = System.Drawing.Color.LightCyan;
            this.txtSV302.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV302.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV302.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV302.Location = new System.Drawing.Point(120, 72);
            this.txtSV302.MaxLength = 18;
            this.txtSV302.Name = "txtSV302";
            this.txtSV302.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV302.Size = new System.Drawing.Size(89, 22);
            this.txtSV302.TabIndex = 12;
            this.txtSV302.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSV302.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSV302_KeyPress);
            // 
            // txtSV301_2
            // 
            this.txtSV301_2.AcceptsReturn = true;
            this.txtSV301_2.BackColor = System.Drawing.Color.LightCyan;
            this.txtSV301_2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV301_2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSV301_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSV301_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSV301_2.Location = new System.Drawing.Point(120, 16);
            this.txtSV301_2.MaxLength = 0;
            this.txtSV301_2.Name = "txtSV301_2";
            this.txtSV301_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSV301_2.Size = new System.Drawing.Size(89, 22);
            this.txtSV301_2.TabIndex = 1;
            this.txtSV301_2.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSV301_2_Validating);
            // 
            // cmbSV303
            // 
            this.cmbSV303.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSV303.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSV303.BackColor = System.Drawing.Color.White;
            this.cmbSV303.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSV303.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV303.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSV303.Items.AddRange(new object[] {
            "11 - Office",
            "12 - Home",
            "21 - Inpatient Hospital",
            "22 - Outpatient Hospital",
            "31 - Skilled Nursing Facility",
            "35 - Adult Care Facility"});
            this.cmbSV303.Location = new System.Drawing.Point(550, 71);
            this.cmbSV303.Name = "cmbSV303";
            this.cmbSV303.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSV303.Size = new System.Drawing.Size(250, 24);
            this.cmbSV303.TabIndex = 17;
            this.cmbSV303.Tag = "Facility Type";
            // 
            // lblSV301_7
            // 
            this.lblSV301_7.AutoSize = true;
            this.lblSV301_7.BackColor = System.Drawing.SystemColors.Control;
            this.lblSV301_7.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSV301_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSV301_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSV301_7.Location = new System.Drawing.Point(219, 47);
            this.lblSV301_7.Name = "lblSV301_7";
            this.lblSV301_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSV301_7.Size = new System.Drawing.Size(79, 16);
            this.lblSV301_7.TabIndex = 9;
            this.lblSV301_7.Text = "Description:";
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.BackColor = System.Drawing.SystemColors.Control;
            this.lblAmt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAmt.Location = new System.Drawing.Point(225, 75);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAmt.Size = new System.Drawing.Size(119, 16);
            this.lblAmt.TabIndex = 14;
            this.lblAmt.Text = "Approved Amount:";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSV306
            // 
            this.lblSV306.AutoSize = true;
            this.lblSV306.BackColor = System.Drawing.SystemColors.Control;
            this.lblSV306.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSV306.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSV306.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSV306.Location = new System.Drawing.Point(285, 105);
            this.lblSV306.Name = "lblSV306";
            this.lblSV306.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSV306.Size = new System.Drawing.Size(59, 16);
            this.lblSV306.TabIndex = 18;
            this.lblSV306.Text = "Quantity:";
            this.lblSV306.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starSV302
            // 
            this.starSV302.BackColor = System.Drawing.SystemColors.Control;
            this.starSV302.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSV302.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSV302.ForeColor = System.Drawing.Color.Red;
            this.starSV302.Location = new System.Drawing.Point(208, 71);
            this.starSV302.Name = "starSV302";
            this.starSV302.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSV302.Size = new System.Drawing.Size(12, 19);
            this.starSV302.TabIndex = 13;
            this.starSV302.Text = "*";
            this.starSV302.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSV301_2
            // 
            this.lblSV301_2.AutoSize = true;
            this.lblSV301_2.BackColor = System.Drawing.SystemColors.Control;
            this.lblSV301_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSV301_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSV301_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSV301_2.Location = new System.Drawing.Point(5, 17);
            this.lblSV301_2.Name = "lblSV301_2";
            this.lblSV301_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSV301_2.Size = new System.Drawing.Size(110, 16);
            this.lblSV301_2.TabIndex = 0;
            this.lblSV301_2.Text = "Procedure Code:";
            this.lblSV301_2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSV303
            // 
            this.lblSV303.AutoSize = true;
            this.lblSV303.BackColor = System.Drawing.SystemColors.Control;
            this.lblSV303.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSV303.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSV303.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSV303.Location = new System.Drawing.Point(456, 75);
            this.lblSV303.Name = "lblSV303";
            this.lblSV303.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSV303.Size = new System.Drawing.Size(88, 16);
            this.lblSV303.TabIndex = 16;
            this.lblSV303.Text = "Facility Type:";
            this.lblSV303.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSV301_3
            // 
            this.lblSV301_3.AutoSize = true;
            this.lblSV301_3.BackColor = System.Drawing.SystemColors.Control;
            this.lblSV301_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSV301_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSV301_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSV301_3.Location = new System.Drawing.Point(4, 47);
            this.lblSV301_3.Name = "lblSV301_3";
            this.lblSV301_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSV301_3.Size = new System.Drawing.Size(66, 16);
            this.lblSV301_3.TabIndex = 4;
            this.lblSV301_3.Text = "Modifiers:";
            this.lblSV301_3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSV302
            // 
            this.lblSV302.AutoSize = true;
            this.lblSV302.BackColor = System.Drawing.SystemColors.Control;
            this.lblSV302.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSV302.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSV302.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSV302.Location = new System.Drawing.Point(32, 75);
            this.lblSV302.Name = "lblSV302";
            this.lblSV302.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSV302.Size = new System.Drawing.Size(83, 16);
            this.lblSV302.TabIndex = 11;
            this.lblSV302.Text = "Line Charge:";
            this.lblSV302.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSV305
            // 
            this.lblSV305.AutoSize = true;
            this.lblSV305.BackColor = System.Drawing.SystemColors.Control;
            this.lblSV305.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSV305.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSV305.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSV305.Location = new System.Drawing.Point(434, 104);
            this.lblSV305.Name = "lblSV305";
            this.lblSV305.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSV305.Size = new System.Drawing.Size(192, 16);
            this.lblSV305.TabIndex = 21;
            this.lblSV305.Text = "Prothesis Crown or  Inlay Code:";
            this.lblSV305.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starSV301_2
            // 
            this.starSV301_2.BackColor = System.Drawing.SystemColors.Control;
            this.starSV301_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.starSV301_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starSV301_2.ForeColor = System.Drawing.Color.Red;
            this.starSV301_2.Location = new System.Drawing.Point(208, 12);
            this.starSV301_2.Name = "starSV301_2";
            this.starSV301_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starSV301_2.Size = new System.Drawing.Size(12, 25);
            this.starSV301_2.TabIndex = 2;
            this.starSV301_2.Text = "*";
            this.starSV301_2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnHelp_0
            // 
            this.btnHelp_0.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_0.Location = new System.Drawing.Point(8, 278);
            this.btnHelp_0.Name = "btnHelp_0";
            this.btnHelp_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp_0.Size = new System.Drawing.Size(65, 41);
            this.btnHelp_0.TabIndex = 4;
            this.btnHelp_0.Text = "Help";
            this.btnHelp_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp_0.UseVisualStyleBackColor = false;
            // 
            // btnLineDelete
            // 
            this.btnLineDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineDelete.CausesValidation = false;
            this.btnLineDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnLineDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLineDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLineDelete.Location = new System.Drawing.Point(725, 278);
            this.btnLineDelete.Name = "btnLineDelete";
            this.btnLineDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnLineDelete.Size = new System.Drawing.Size(89, 41);
            this.btnLineDelete.TabIndex = 3;
            this.btnLineDelete.Text = "Delete Line";
            this.btnLineDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLineDelete.UseVisualStyleBackColor = false;
            this.btnLineDelete.Click += new System.EventHandler(this.CmdLineDelete_Click);
            // 
            // btnLineSave
            // 
            this.btnLineSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnLineSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLineSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLineSave.Location = new System.Drawing.Point(629, 278);
            this.btnLineSave.Name = "btnLineSave";
            this.btnLineSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnLineSave.Size = new System.Drawing.Size(90, 41);
            this.btnLineSave.TabIndex = 2;
            this.btnLineSave.Text = "Save Line";
            this.btnLineSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLineSave.UseVisualStyleBackColor = false;
            this.btnLineSave.Click += new System.EventHandler(this.CmdLineSave_Click);
            // 
            // cntrlTabDental_SecID
            // 
            this.cntrlTabDental_SecID.Controls.Add(this.grpServiceLineDates);
            this.cntrlTabDental_SecID.Controls.Add(this.grpAdditionalIdentifiers);
            this.cntrlTabDental_SecID.Controls.Add(this.btnHelp_1);
            this.cntrlTabDental_SecID.Location = new System.Drawing.Point(4, 31);
            this.cntrlTabDental_SecID.Name = "cntrlTabDental_SecID";
            this.cntrlTabDental_SecID.Size = new System.Drawing.Size(822, 322);
            this.cntrlTabDental_SecID.TabIndex = 1;
            this.cntrlTabDental_SecID.Text = "Line Secondary IDs";
            // 
            // grpServiceLineDates
            // 
            this.grpServiceLineDates.BackColor = System.Drawing.SystemColors.Control;
            this.grpServiceLineDates.Controls.Add(this.dpDate);
            this.grpServiceLineDates.Controls.Add(this.btnDatSave);
            this.grpServiceLineDates.Controls.Add(this.btnDatDelete);
            this.grpServiceLineDates.Controls.Add(this.cmbDatQualifier);
            this.grpServiceLineDates.Controls.Add(this.lstDate);
            this.grpServiceLineDates.Controls.Add(this.lblDatQualifier);
            this.grpServiceLineDates.Controls.Add(this.lblDatCode);
            this.grpServiceLineDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpServiceLineDates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpServiceLineDates.Location = new System.Drawing.Point(3, 141);
            this.grpServiceLineDates.Name = "grpServiceLineDates";
            this.grpServiceLineDates.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpServiceLineDates.Size = new System.Drawing.Size(815, 99);
            this.grpServiceLineDates.TabIndex = 83;
            this.grpServiceLineDates.TabStop = false;
            this.grpServiceLineDates.Text = "Service Line Dates";
            // 
            // dpDate
            // 
            this.dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dpDate.Location = new System.Drawing.Point(436, 64);
            this.dpDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dpDate.Name = "dpDate";
            this.dpDate.Size = new System.Drawing.Size(132, 22);
            this.dpDate.TabIndex = 60;
            // 
            // btnDatSave
            // 
            this.btnDatSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnDatSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDatSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDatSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDatSave.Location = new System.Drawing.Point(747, 14);
            this.btnDatSave.Name = "btnDatSave";
            this.btnDatSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDatSave.Size = new System.Drawing.Size(62, 35);
            this.btnDatSave.TabIndex = 5;
            this.btnDatSave.Text = "Add";
            this.btnDatSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDatSave.UseVisualStyleBackColor = false;
            this.btnDatSave.Click += new System.EventHandler(this.BtnDatSave_Click);
            // 
            // btnDatDelete
            // 
            this.btnDatDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDatDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDatDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDatDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDatDelete.Location = new System.Drawing.Point(747, 51);
            this.btnDatDelete.Name = "btnDatDelete";
            this.btnDatDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDatDelete.Size = new System.Drawing.Size(62, 37);
            this.btnDatDelete.TabIndex = 6;
            this.btnDatDelete.Text = "Delete";
            this.btnDatDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDatDelete.UseVisualStyleBackColor = false;
            this.btnDatDelete.Click += new System.EventHandler(this.BtnDatDelete_Click);
            // 
            // cmbDatQualifier
            // 
            this.cmbDatQualifier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDatQualifier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDatQualifier.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDatQualifier.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbDatQualifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbDatQualifier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDatQualifier.Items.AddRange(new object[] {
            "938 - Order",
            "454 - Initial Treatment",
            "330 - referral Date",
            "304 - Lastest Visit",
            "431 - Onset of Current Symptoms",
            "453 - Acute Manifestation of a Chronic",
            "438 - Onset of Similar Symptoms",
            "439 - Accident",
            "484 - Last Menstrual period",
            "455 - Last X-Ray",
            "ABC - Estimated Date of Birth",
            "471 - Prescription",
            "360 - Disability Begin",
            "361 - Disability End",
            "297 - Date Last Worked",
            "296 - Return to Work",
            "435 - Admission",
            "096 - Discharge",
            "090 - Report Start",
            "091 - Report End"});
            this.cmbDatQualifier.Location = new System.Drawing.Point(436, 25);
            this.cmbDatQualifier.Name = "cmbDatQualifier";
            this.cmbDatQualifier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbDatQualifier.Size = new System.Drawing.Size(306, 24);
            this.cmbDatQualifier.TabIndex = 2;
            // 
            // lstDate
            // 
            this.lstDate.BackColor = System.Drawing.SystemColors.Window;
            this.lstDate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lstDate_ColumnHeader_1,
            this._lstDate_ColumnHeader_2});
            this.lstDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDate.FullRowSelect = true;
            this.lstDate.GridLines = true;
            this.lstDate.HideSelection = false;
            this.lstDate.Location = new System.Drawing.Point(6, 13);
            this.lstDate.Name = "lstDate";
            this.lstDate.Size = new System.Drawing.Size(422, 80);
            this.lstDate.TabIndex = 0;
            this.lstDate.UseCompatibleStateImageBehavior = false;
            this.lstDate.View = System.Windows.Forms.View.Details;
            this.lstDate.DoubleClick += new System.EventHandler(this.LstDate_DoubleClick);
            // 
            // _lstDate_ColumnHeader_1
            // 
            this._lstDate_ColumnHeader_1.Text = "Date Qualifier";
            this._lstDate_ColumnHeader_1.Width = 245;
            // 
            // _lstDate_ColumnHeader_2
            // 
            this._lstDate_ColumnHeader_2.Text = "Date";
            this._lstDate_ColumnHeader_2.Width = 150;
            // 
            // lblDatQualifier
            // 
            this.lblDatQualifier.AutoSize = true;
            this.lblDatQualifier.BackColor = System.Drawing.SystemColors.Control;
            this.lblDatQualifier.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDatQualifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDatQualifier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDatQualifier.Location = new System.Drawing.Point(436, 9);
            this.lblDatQualifier.Name = "lblDatQualifier";
            this.lblDatQualifier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDatQualifier.Size = new System.Drawing.Size(92, 16);
            this.lblDatQualifier.TabIndex = 1;
            this.lblDatQualifier.Text = "Date Qualifier:";
            // 
            // lblDatCode
            // 
            this.lblDatCode.AutoSize = true;
            this.lblDatCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblDatCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDatCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDatCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDatCode.Location = new System.Drawing.Point(436, 49);
            this.lblDatCode.Name = "lblDatCode";
            this.lblDatCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDatCode.Size = new System.Drawing.Size(40, 16);
            this.lblDatCode.TabIndex = 3;
            this.lblDatCode.Text = "Date:";
            // 
            // grpAdditionalIdentifiers
            // 
            this.grpAdditionalIdentifiers.BackColor = System.Drawing.SystemColors.Control;
            this.grpAdditionalIdentifiers.Controls.Add(this.cmbREF04_2);
            this.grpAdditionalIdentifiers.Controls.Add(this.cmbRefQualifier);
            this.grpAdditionalIdentifiers.Controls.Add(this.btnRefDelete);
            this.grpAdditionalIdentifiers.Controls.Add(this.btnRefSave);
            this.grpAdditionalIdentifiers.Controls.Add(this.txtRefCode);
            this.grpAdditionalIdentifiers.Controls.Add(this.lstREF);
            this.grpAdditionalIdentifiers.Controls.Add(this.lblRefCode);
            this.grpAdditionalIdentifiers.Controls.Add(this.lblRefQualifier);
            this.grpAdditionalIdentifiers.Controls.Add(this.lblREF04_2);
            this.grpAdditionalIdentifiers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpAdditionalIdentifiers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpAdditionalIdentifiers.Location = new System.Drawing.Point(4, 3);
            this.grpAdditionalIdentifiers.Name = "grpAdditionalIdentifiers";
            this.grpAdditionalIdentifiers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpAdditionalIdentifiers.Size = new System.Drawing.Size(815, 132);
            this.grpAdditionalIdentifiers.TabIndex = 82;
            this.grpAdditionalIdentifiers.TabStop = false;
            this.grpAdditionalIdentifiers.Text = "Additional Identifiers";
            // 
            // cmbREF04_2
            // 
            this.cmbREF04_2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbREF04_2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbREF04_2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbREF04_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbREF04_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbREF04_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbREF04_2.Location = new System.Drawing.Point(492, 102);
            this.cmbREF04_2.Name = "cmbREF04_2";
            this.cmbREF04_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbREF04_2.Size = new System.Drawing.Size(249, 24);
            this.cmbREF04_2.TabIndex = 8;
            this.cmbREF04_2.Visible = false;
            // 
            // cmbRefQualifier
            // 
            this.cmbRefQualifier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbRefQualifier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRefQualifier.BackColor = System.Drawing.SystemColors.Window;
            this.cmbRefQualifier.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbRefQualifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbRefQualifier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRefQualifier.Items.AddRange(new object[] {
            "6R - Provider Control Number",
            "9B - Repriced Line Item Reference Number",
            "9D - Adjusted Repriced Line Item Reference Number"});
            this.cmbRefQualifier.Location = new System.Drawing.Point(492, 24);
            this.cmbRefQualifier.Name = "cmbRefQualifier";
            this.cmbRefQualifier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbRefQualifier.Size = new System.Drawing.Size(321, 24);
            this.cmbRefQualifier.TabIndex = 2;
            this.cmbRefQualifier.SelectedIndexChanged += new System.EventHandler(this.CmbRefQualifier_SelectedIndexChanged);
            // 
            // btnRefDelete
            // 
            this.btnRefDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRefDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRefDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRefDelete.Location = new System.Drawing.Point(747, 91);
            this.btnRefDelete.Name = "btnRefDelete";
            this.btnRefDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRefDelete.Size = new System.Drawing.Size(62, 35);
            this.btnRefDelete.TabIndex = 6;
            this.btnRefDelete.Text = "Delete";
            this.btnRefDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRefDelete.UseVisualStyleBackColor = false;
            this.btnRefDelete.Click += new System.EventHandler(this.BtnRefDelete_Click);
            // 
            // btnRefSave
            // 
            this.btnRefSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRefSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRefSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRefSave.Location = new System.Drawing.Point(747, 53);
            this.btnRefSave.Name = "btnRefSave";
            this.btnRefSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRefSave.Size = new System.Drawing.Size(62, 35);
            this.btnRefSave.TabIndex = 5;
            this.btnRefSave.Text = "Add";
            this.btnRefSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRefSave.UseVisualStyleBackColor = false;
            this.btnRefSave.Click += new System.EventHandler(this.BtnRefSave_Click);
            // 
            // txtRefCode
            // 
            this.txtRefCode.AcceptsReturn = true;
            this.txtRefCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtRefCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRefCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRefCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtRefCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRefCode.Location = new System.Drawing.Point(492, 64);
            this.txtRefCode.MaxLength = 0;
            this.txtRefCode.Name = "txtRefCode";
            this.txtRefCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRefCode.Size = new System.Drawing.Size(249, 22);
            this.txtRefCode.TabIndex = 4;
            // 
            // lstREF
            // 
            this.lstREF.BackColor = System.Drawing.SystemColors.Window;
            this.lstREF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lstREF_IDQual,
            this.lstREF_ID,
            this.lstREF_OtherPayerID});
            this.lstREF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstREF.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstREF.FullRowSelect = true;
            this.lstREF.GridLines = true;
            this.lstREF.HideSelection = false;
            this.lstREF.LabelEdit = true;
            this.lstREF.Location = new System.Drawing.Point(6, 15);
            this.lstREF.Name = "lstREF";
            this.lstREF.Size = new System.Drawing.Size(478, 109);
            this.lstREF.TabIndex = 0;
            this.lstREF.UseCompatibleStateImageBehavior = false;
            this.lstREF.View = System.Windows.Forms.View.Details;
            this.lstREF.DoubleClick += new System.EventHandler(this.LstREF_DoubleClick);
            // 
            // lstREF_IDQual
            // 
            this.lstREF_IDQual.Text = "Secondary ID Qualifier";
            this.lstREF_IDQual.Width = 181;
            // 
            // lstREF_ID
            // 
            this.lstREF_ID.Text = "ID Code";
            this.lstREF_ID.Width = 140;
            // 
            // lstREF_OtherPayerID
            // 
            this.lstREF_OtherPayerID.Text = "Other Payer ID";
            this.lstREF_OtherPayerID.Width = 120;
            // 
            // lblRefCode
            // 
            this.lblRefCode.AutoSize = true;
            this.lblRefCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblRefCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRefCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRefCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRefCode.Location = new System.Drawing.Point(492, 48);
            this.lblRefCode.Name = "lblRefCode";
            this.lblRefCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRefCode.Size = new System.Drawing.Size(60, 16);
            this.lblRefCode.TabIndex = 3;
            this.lblRefCode.Text = "ID Code:";
            // 
            // lblRefQualifier
            // 
            this.lblRefQualifier.AutoSize = true;
            this.lblRefQualifier.BackColor = System.Drawing.SystemColors.Control;
            this.lblRefQualifier.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRefQualifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRefQualifier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRefQualifier.Location = new System.Drawing.Point(492, 8);
            this.lblRefQualifier.Name = "lblRefQualifier";
            this.lblRefQualifier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRefQualifier.Size = new System.Drawing.Size(76, 16);
            this.lblRefQualifier.TabIndex = 1;
            this.lblRefQualifier.Text = "ID Qualifier:";
            // 
            // lblREF04_2
            // 
            this.lblREF04_2.AutoSize = true;
            this.lblREF04_2.BackColor = System.Drawing.SystemColors.Control;
            this.lblREF04_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblREF04_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblREF04_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblREF04_2.Location = new System.Drawing.Point(492, 86);
            this.lblREF04_2.Name = "lblREF04_2";
            this.lblREF04_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblREF04_2.Size = new System.Drawing.Size(82, 16);
            this.lblREF04_2.TabIndex = 7;
            this.lblREF04_2.Text = "Other Payer:";
            this.lblREF04_2.Visible = false;
            // 
            // btnHelp_1
            // 
            this.btnHelp_1.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_1.Location = new System.Drawing.Point(8, 282);
            this.btnHelp_1.Name = "btnHelp_1";
            this.btnHelp_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp_1.Size = new System.Drawing.Size(57, 33);
            this.btnHelp_1.TabIndex = 2;
            this.btnHelp_1.Text = "Help";
            this.btnHelp_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp_1.UseVisualStyleBackColor = false;
            // 
            // cntrlTabDental_Tooth
            // 
            this.cntrlTabDental_Tooth.Controls.Add(this.Frame14);
            this.cntrlTabDental_Tooth.Location = new System.Drawing.Point(4, 31);
            this.cntrlTabDental_Tooth.Name = "cntrlTabDental_Tooth";
            this.cntrlTabDental_Tooth.Size = new System.Drawing.Size(822, 322);
            this.cntrlTabDental_Tooth.TabIndex = 2;
            this.cntrlTabDental_Tooth.Text = "Tooth Info";
            // 
            // Frame14
            // 
            this.Frame14.BackColor = System.Drawing.SystemColors.Control;
            this.Frame14.Controls.Add(this.btnHelp_2);
            this.Frame14.Controls.Add(this.cmbTOO03_5);
            this.Frame14.Controls.Add(this.cmbTOO03_4);
            this.Frame14.Controls.Add(this.cmbTOO03_3);
            this.Frame14.Controls.Add(this.cmbTOO03_2);
            this.Frame14.Controls.Add(this.cmbTOO03_1);
            this.Frame14.Controls.Add(this.txtTOO02);
            this.Frame14.Controls.Add(this.btnTooSave);
            this.Frame14.Controls.Add(this.btnTooDelete);
            this.Frame14.Controls.Add(this.lstToo);
            this.Frame14.Controls.Add(this.lblTOO03_5);
            this.Frame14.Controls.Add(this.lblTOO03_4);
            this.Frame14.Controls.Add(this.lblTOO03_3);
            this.Frame14.Controls.Add(this.lblTOO03_2);
            this.Frame14.Controls.Add(this.lblTOO02);
            this.Frame14.Controls.Add(this.Label7);
            this.Frame14.Controls.Add(this.Label9);
            this.Frame14.Controls.Add(this.lblTOO03_1);
            this.Frame14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Frame14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame14.Location = new System.Drawing.Point(5, 2);
            this.Frame14.Name = "Frame14";
            this.Frame14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame14.Size = new System.Drawing.Size(811, 313);
            this.Frame14.TabIndex = 0;
            this.Frame14.TabStop = false;
            // 
            // btnHelp_2
            // 
            this.btnHelp_2.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp_2.Location = new System.Drawing.Point(535, 263);
            this.btnHelp_2.Name = "btnHelp_2";
            this.btnHelp_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp_2.Size = new System.Drawing.Size(65, 41);
            this.btnHelp_2.TabIndex = 17;
            this.btnHelp_2.Text = "Help";
            this.btnHelp_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp_2.UseVisualStyleBackColor = false;
            // 
            // cmbTOO03_5
            // 
            this.cmbTOO03_5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTOO03_5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOO03_5.BackColor = System.Drawing.Color.White;
            this.cmbTOO03_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbTOO03_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbTOO03_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTOO03_5.Items.AddRange(new object[] {
            "B -  Buccal",
            "D - Distal",
            "F -  Facial",
            "I -  Incisal",
            "L - Lingual",
            "M - Mesial",
            "O - Occlusal"});
            this.cmbTOO03_5.Location = new System.Drawing.Point(537, 233);
            this.cmbTOO03_5.Name = "cmbTOO03_5";
            this.cmbTOO03_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbTOO03_5.Size = new System.Drawing.Size(257, 24);
            this.cmbTOO03_5.TabIndex = 14;
            // 
            // cmbTOO03_4
            // 
            this.cmbTOO03_4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTOO03_4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOO03_4.BackColor = System.Drawing.Color.White;
            this.cmbTOO03_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbTOO03_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbTOO03_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTOO03_4.Items.AddRange(new object[] {
            "B -  Buccal",
            "D - Distal",
            "F -  Facial",
            "I -  Incisal",
            "L - Lingual",
            "M - Mesial",
            "O - Occlusal"});
            this.cmbTOO03_4.Location = new System.Drawing.Point(537, 193);
            this.cmbTOO03_4.Name = "cmbTOO03_4";
            this.cmbTOO03_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbTOO03_4.Size = new System.Drawing.Size(257, 24);
            this.cmbTOO03_4.TabIndex = 12;
            // 
            // cmbTOO03_3
            // 
            this.cmbTOO03_3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTOO03_3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOO03_3.BackColor = System.Drawing.Color.White;
            this.cmbTOO03_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbTOO03_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbTOO03_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTOO03_3.Items.AddRange(new object[] {
            "B -  Buccal",
            "D - Distal",
            "F -  Facial",
            "I -  Incisal",
            "L - Lingual",
            "M - Mesial",
            "O - Occlusal"});
            this.cmbTOO03_3.Location = new System.Drawing.Point(537, 153);
            this.cmbTOO03_3.Name = "cmbTOO03_3";
            this.cmbTOO03_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbTOO03_3.Size = new System.Drawing.Size(257, 24);
            this.cmbTOO03_3.TabIndex = 10;
            // 
            // cmbTOO03_2
            // 
            this.cmbTOO03_2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTOO03_2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOO03_2.BackColor = System.Drawing.Color.White;
            this.cmbTOO03_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbTOO03_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbTOO03_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTOO03_2.Items.AddRange(new object[] {
            "B -  Buccal",
            "D - Distal",
            "F -  Facial",
            "I -  Incisal",
            "L - Lingual",
            "M - Mesial",
            "O - Occlusal"});
            this.cmbTOO03_2.Location = new System.Drawing.Point(537, 113);
            this.cmbTOO03_2.Name = "cmbTOO03_2";
            this.cmbTOO03_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbTOO03_2.Size = new System.Drawing.Size(257, 24);
            this.cmbTOO03_2.TabIndex = 8;
            // 
            // cmbTOO03_1
            // 
            this.cmbTOO03_1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTOO03_1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTOO03_1.BackColor = System.Drawing.Color.LightCyan;
            this.cmbTOO03_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbTOO03_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbTOO03_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTOO03_1.Items.AddRange(new object[] {
            "B -  Buccal",
            "D - Distal",
            "F -  Facial",
            "I -  Incisal",
            "L - Lingual",
            "M - Mesial",
            "O - Occlusal"});
            this.cmbTOO03_1.Location = new System.Drawing.Point(537, 73);
            this.cmbTOO03_1.Name = "cmbTOO03_1";
            this.cmbTOO03_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbTOO03_1.Size = new System.Drawing.Size(257, 24);
            this.cmbTOO03_1.TabIndex = 5;
            // 
            // txtTOO02
            // 
            this.txtTOO02.AcceptsReturn = true;
            this.txtTOO02.BackColor = System.Drawing.Color.LightCyan;
            this.txtTOO02.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTOO02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTOO02.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTOO02.Location = new System.Drawing.Point(537, 33);
            this.txtTOO02.MaxLength = 0;
            this.txtTOO02.Name = "txtTOO02";
            this.txtTOO02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTOO02.Size = new System.Drawing.Size(45, 22);
            this.txtTOO02.TabIndex = 2;
            // 
            // btnTooSave
            // 
            this.btnTooSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnTooSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnTooSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTooSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTooSave.Location = new System.Drawing.Point(657, 263);
            this.btnTooSave.Name = "btnTooSave";
            this.btnTooSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnTooSave.Size = new System.Drawing.Size(65, 41);
            this.btnTooSave.TabIndex = 15;
            this.btnTooSave.Text = "Add";
            this.btnTooSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTooSave.UseVisualStyleBackColor = false;
            this.btnTooSave.Click += new System.EventHandler(this.CmdTooSave_Click);
            // 
            // btnTooDelete
            // 
            this.btnTooDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnTooDelete.CausesValidation = false;
            this.btnTooDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnTooDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTooDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTooDelete.Location = new System.Drawing.Point(729, 263);
            this.btnTooDelete.Name = "btnTooDelete";
            this.btnTooDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnTooDelete.Size = new System.Drawing.Size(65, 41);
            this.btnTooDelete.TabIndex = 16;
            this.btnTooDelete.Text = "Delete";
            this.btnTooDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTooDelete.UseVisualStyleBackColor = false;
            this.btnTooDelete.Click += new System.EventHandler(this.CmdTooDelete_Click);
            // 
            // lstToo
            // 
            this.lstToo.BackColor = System.Drawing.SystemColors.Window;
            this.lstToo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lstToo_Number,
            this.lstToo_SurfaceCode1,
            this.lstToo_SurfaceCode2,
            this.lstToo_SurfaceCode3,
            this.lstToo_SurfaceCode4,
            this.lstToo_SurfaceCode5});
            this.lstToo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstToo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstToo.FullRowSelect = true;
            this.lstToo.GridLines = true;
            this.lstToo.HideSelection = false;
            this.lstToo.LabelEdit = true;
            this.lstToo.Location = new System.Drawing.Point(8, 16);
            this.lstToo.Name = "lstToo";
            this.lstToo.Size = new System.Drawing.Size(518, 288);
            this.lstToo.TabIndex = 0;
            this.lstToo.UseCompatibleStateImageBehavior = false;
            this.lstToo.View = System.Windows.Forms.View.Details;
            this.lstToo.Click += new System.EventHandler(this.LstToo_Click);
            // 
            // lstToo_Number
            // 
            this.lstToo_Number.Text = "Tooth Number";
            this.lstToo_Number.Width = 93;
            // 
            // lstToo_SurfaceCode1
            // 
            this.lstToo_SurfaceCode1.Text = "Tooth Surface 1";
            this.lstToo_SurfaceCode1.Width = 106;
            // 
            // lstToo_SurfaceCode2
            // 
            this.lstToo_SurfaceCode2.Text = "Tooth Surface 2";
            this.lstToo_SurfaceCode2.Width = 106;
            // 
            // lstToo_SurfaceCode3
            // 
            this.lstToo_SurfaceCode3.Text = "Tooth Surface 3";
            this.lstToo_SurfaceCode3.Width = 105;
            // 
            // lstToo_SurfaceCode4
            // 
            this.lstToo_SurfaceCode4.Text = "Tooth Surface 4";
            this.lstToo_SurfaceCode4.Width = 134;
            // 
            // lstToo_SurfaceCode5
            // 
            this.lstToo_SurfaceCode5.Text = "Tooth Surface 5";
            this.lstToo_SurfaceCode5.Width = 134;
            // 
            // lblTOO03_5
            // 
            this.lblTOO03_5.AutoSize = true;
            this.lblTOO03_5.BackColor = System.Drawing.SystemColors.Control;
            this.lblTOO03_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTOO03_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTOO03_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTOO03_5.Location = new System.Drawing.Point(535, 217);
            this.lblTOO03_5.Name = "lblTOO03_5";
            this.lblTOO03_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTOO03_5.Size = new System.Drawing.Size(141, 16);
            this.lblTOO03_5.TabIndex = 13;
            this.lblTOO03_5.Text = "Tooth Surface Code 5:";
            // 
            // lblTOO03_4
            // 
            this.lblTOO03_4.AutoSize = true;
            this.lblTOO03_4.BackColor = System.Drawing.SystemColors.Control;
            this.lblTOO03_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTOO03_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTOO03_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTOO03_4.Location = new System.Drawing.Point(534, 177);
            this.lblTOO03_4.Name = "lblTOO03_4";
            this.lblTOO03_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTOO03_4.Size = new System.Drawing.Size(141, 16);
            this.lblTOO03_4.TabIndex = 11;
            this.lblTOO03_4.Text = "Tooth Surface Code 4:";
            // 
            // lblTOO03_3
            // 
            this.lblTOO03_3.AutoSize = true;
            this.lblTOO03_3.BackColor = System.Drawing.SystemColors.Control;
            this.lblTOO03_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTOO03_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTOO03_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTOO03_3.Location = new System.Drawing.Point(534, 137);
            this.lblTOO03_3.Name = "lblTOO03_3";
            this.lblTOO03_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTOO03_3.Size = new System.Drawing.Size(141, 16);
            this.lblTOO03_3.TabIndex = 9;
            this.lblTOO03_3.Text = "Tooth Surface Code 3:";
            // 
            // lblTOO03_2
            // 
            this.lblTOO03_2.AutoSize = true;
            this.lblTOO03_2.BackColor = System.Drawing.SystemColors.Control;
            this.lblTOO03_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTOO03_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTOO03_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTOO03_2.Location = new System.Drawing.Point(534, 97);
            this.lblTOO03_2.Name = "lblTOO03_2";
            this.lblTOO03_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTOO03_2.Size = new System.Drawing.Size(141, 16);
            this.lblTOO03_2.TabIndex = 7;
            this.lblTOO03_2.Text = "Tooth Surface Code 2:";
            // 
            // lblTOO02
            // 
            this.lblTOO02.AutoSize = true;
            this.lblTOO02.BackColor = System.Drawing.SystemColors.Control;
            this.lblTOO02.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTOO02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTOO02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTOO02.Location = new System.Drawing.Point(532, 16);
            this.lblTOO02.Name = "lblTOO02";
            this.lblTOO02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTOO02.Size = new System.Drawing.Size(97, 16);
            this.lblTOO02.TabIndex = 1;
            this.lblTOO02.Text = "Tooth Number:";
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label7.ForeColor = System.Drawing.Color.Red;
            this.Label7.Location = new System.Drawing.Point(793, 73);
            this.Label7.Name = "Label7";
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.Size = new System.Drawing.Size(15, 17);
            this.Label7.TabIndex = 6;
            this.Label7.Text = "*";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label9
            // 
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label9.ForeColor = System.Drawing.Color.Red;
            this.Label9.Location = new System.Drawing.Point(577, 33);
            this.Label9.Name = "Label9";
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.Size = new System.Drawing.Size(25, 22);
            this.Label9.TabIndex = 3;
            this.Label9.Text = "*";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTOO03_1
            // 
            this.lblTOO03_1.AutoSize = true;
            this.lblTOO03_1.BackColor = System.Drawing.SystemColors.Control;
            this.lblTOO03_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTOO03_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTOO03_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTOO03_1.Location = new System.Drawing.Point(534, 57);
            this.lblTOO03_1.Name = "lblTOO03_1";
            this.lblTOO03_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTOO03_1.Size = new System.Drawing.Size(141, 16);
            this.lblTOO03_1.TabIndex = 4;
            this.lblTOO03_1.Text = "Tooth Surface Code 1:";
            // 
            // cntrlTabDental_Adj
            // 
            this.cntrlTabDental_Adj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cntrlTabDental_Adj.Location = new System.Drawing.Point(4, 31);
            this.cntrlTabDental_Adj.Name = "cntrlTabDental_Adj";
            this.cntrlTabDental_Adj.Size = new System.Drawing.Size(822, 322);
            this.cntrlTabDental_Adj.TabIndex = 3;
            this.cntrlTabDental_Adj.Text = "Adjudication";
            // 
            // cntrlTabDental_Providers
            // 
            this.cntrlTabDental_Providers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cntrlTabDental_Providers.Location = new System.Drawing.Point(4, 31);
            this.cntrlTabDental_Providers.Name = "cntrlTabDental_Providers";
            this.cntrlTabDental_Providers.Size = new System.Drawing.Size(822, 322);
            this.cntrlTabDental_Providers.TabIndex = 4;
            this.cntrlTabDental_Providers.Text = "Providers";
            // 
            // cntrlTabDental_AddI
            // 
            this.cntrlTabDental_AddI.Controls.Add(this.tabAddI);
            this.cntrlTabDental_AddI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cntrlTabDental_AddI.Location = new System.Drawing.Point(4, 31);
            this.cntrlTabDental_AddI.Name = "cntrlTabDental_AddI";
            this.cntrlTabDental_AddI.Size = new System.Drawing.Size(822, 322);
            this.cntrlTabDental_AddI.TabIndex = 5;
            this.cntrlTabDental_AddI.Text = "Additional Info";
            // 
            // tabAddI
            // 
            this.tabAddI.Controls.Add(this.tabAddI_Info);
            this.tabAddI.Controls.Add(this.tabAddI_Repricing);
            this.tabAddI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAddI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabAddI.ItemSize = new System.Drawing.Size(300, 21);
            this.tabAddI.Location = new System.Drawing.Point(0, 0);
            this.tabAddI.Name = "tabAddI";
            this.tabAddI.SelectedIndex = 0;
            this.tabAddI.Size = new System.Drawing.Size(822, 322);
            this.tabAddI.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabAddI.TabIndex = 0;
            // 
            // tabAddI_Info
            // 
            this.tabAddI_Info.BackColor = System.Drawing.SystemColors.Control;
            this.tabAddI_Info.Controls.Add(this.grpContactInformation);
            this.tabAddI_Info.Controls.Add(this.grpK3);
            this.tabAddI_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabAddI_Info.Location = new System.Drawing.Point(4, 25);
            this.tabAddI_Info.Name = "tabAddI_Info";
            this.tabAddI_Info.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddI_Info.Size = new System.Drawing.Size(814, 293);
            this.tabAddI_Info.TabIndex = 0;
            this.tabAddI_Info.Text = "Information";
            // 
            // grpContactInformation
            // 
            this.grpContactInformation.BackColor = System.Drawing.SystemColors.Control;
            this.grpContactInformation.Controls.Add(this.btnCN1Save);
            this.grpContactInformation.Controls.Add(this.btnCN1Clear);
            this.grpContactInformation.Controls.Add(this.txtCN1_6);
            this.grpContactInformation.Controls.Add(this.txtCN1_5);
            this.grpContactInformation.Controls.Add(this.txtCN1_4);
            this.grpContactInformation.Controls.Add(this.txtCN1_3);
            this.grpContactInformation.Controls.Add(this.txtCN1_2);
            this.grpContactInformation.Controls.Add(this.cmbCN1_1);
            this.grpContactInformation.Controls.Add(this.starCN1_1);
            this.grpContactInformation.Controls.Add(this.lblCN1_6);
            this.grpContactInformation.Controls.Add(this.lblCN1_5);
            this.grpContactInformation.Controls.Add(this.lblCN1_4);
            this.grpContactInformation.Controls.Add(this.lblCN1_3);
            this.grpContactInformation.Controls.Add(this.lblCN1_2);
            this.grpContactInformation.Controls.Add(this.lblCN1_1);
            this.grpContactInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpContactInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpContactInformation.Location = new System.Drawing.Point(6, 174);
            this.grpContactInformation.Name = "grpContactInformation";
            this.grpContactInformation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpContactInformation.Size = new System.Drawing.Size(804, 116);
            this.grpContactInformation.TabIndex = 4;
            this.grpContactInformation.TabStop = false;
            this.grpContactInformation.Text = "Contract Information";
            // 
            // btnCN1Save
            // 
            this.btnCN1Save.BackColor = System.Drawing.SystemColors.Control;
            this.btnCN1Save.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCN1Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCN1Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCN1Save.Location = new System.Drawing.Point(731, 17);
            this.btnCN1Save.Name = "btnCN1Save";
            this.btnCN1Save.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCN1Save.Size = new System.Drawing.Size(65, 41);
            this.btnCN1Save.TabIndex = 11;
            this.btnCN1Save.Text = "Save";
            this.btnCN1Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCN1Save.UseVisualStyleBackColor = false;
            this.btnCN1Save.Click += new System.EventHandler(this.BtnCN1Save_Click);
            // 
            // btnCN1Clear
            // 
            this.btnCN1Clear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCN1Clear.CausesValidation = false;
            this.btnCN1Clear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCN1Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCN1Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCN1Clear.Location = new System.Drawing.Point(731, 64);
            this.btnCN1Clear.Name = "btnCN1Clear";
            this.btnCN1Clear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCN1Clear.Size = new System.Drawing.Size(65, 41);
            this.btnCN1Clear.TabIndex = 12;
            this.btnCN1Clear.Text = "Clear";
            this.btnCN1Clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCN1Clear.UseVisualStyleBackColor = false;
            this.btnCN1Clear.Click += new System.EventHandler(this.BtnCN1Clear_Click);
            // 
            // txtCN1_6
            // 
            this.txtCN1_6.AcceptsReturn = true;
            this.txtCN1_6.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCN1_6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCN1_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCN1_6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_6.Location = new System.Drawing.Point(192, 83);
            this.txtCN1_6.MaxLength = 30;
            this.txtCN1_6.Name = "txtCN1_6";
            this.txtCN1_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCN1_6.Size = new System.Drawing.Size(209, 22);
            this.txtCN1_6.TabIndex = 9;
            // 
            // txtCN1_5
            // 
            this.txtCN1_5.AcceptsReturn = true;
            this.txtCN1_5.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCN1_5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCN1_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCN1_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_5.Location = new System.Drawing.Point(601, 83);
            this.txtCN1_5.MaxLength = 6;
            this.txtCN1_5.Name = "txtCN1_5";
            this.txtCN1_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCN1_5.Size = new System.Drawing.Size(85, 22);
            this.txtCN1_5.TabIndex = 10;
            this.txtCN1_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCN1_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCN1_5_KeyPress);
            // 
            // txtCN1_4
            // 
            this.txtCN1_4.AcceptsReturn = true;
            this.txtCN1_4.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCN1_4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCN1_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCN1_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_4.Location = new System.Drawing.Point(192, 52);
            this.txtCN1_4.MaxLength = 50;
            this.txtCN1_4.Name = "txtCN1_4";
            this.txtCN1_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCN1_4.Size = new System.Drawing.Size(209, 22);
            this.txtCN1_4.TabIndex = 3;
            // 
            // txtCN1_3
            // 
            this.txtCN1_3.AcceptsReturn = true;
            this.txtCN1_3.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCN1_3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCN1_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCN1_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_3.Location = new System.Drawing.Point(601, 52);
            this.txtCN1_3.MaxLength = 6;
            this.txtCN1_3.Name = "txtCN1_3";
            this.txtCN1_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCN1_3.Size = new System.Drawing.Size(85, 22);
            this.txtCN1_3.TabIndex = 8;
            this.txtCN1_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCN1_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCN1_3_KeyPress);
            // 
            // txtCN1_2
            // 
            this.txtCN1_2.AcceptsReturn = true;
            this.txtCN1_2.BackColor = System.Drawing.SystemColors.Window;
            this.txtCN1_2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCN1_2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCN1_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCN1_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCN1_2.Location = new System.Drawing.Point(601, 21);
            this.txtCN1_2.MaxLength = 18;
            this.txtCN1_2.Name = "txtCN1_2";
            this.txtCN1_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCN1_2.Size = new System.Drawing.Size(85, 22);
            this.txtCN1_2.TabIndex = 6;
            this.txtCN1_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCN1_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCN1_2_KeyPress);
            // 
            // cmbCN1_1
            // 
            this.cmbCN1_1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCN1_1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCN1_1.BackColor = System.Drawing.Color.LightCyan;
            this.cmbCN1_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbCN1_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCN1_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCN1_1.Items.AddRange(new object[] {
            "02 - Per Diem",
            "03 - Variable Per Diem",
            "04 - Flat",
            "05 - Capitated",
            "06 - Percent",
            "09 - Other"});
            this.cmbCN1_1.Location = new System.Drawing.Point(192, 18);
            this.cmbCN1_1.Name = "cmbCN1_1";
            this.cmbCN1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCN1_1.Size = new System.Drawing.Size(209, 24);
            this.cmbCN1_1.TabIndex = 1;
            // 
            // starCN1_1
            // 
            this.starCN1_1.BackColor = System.Drawing.SystemColors.Control;
            this.starCN1_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCN1_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCN1_1.ForeColor = System.Drawing.Color.Red;
            this.starCN1_1.Location = new System.Drawing.Point(400, 18);
            this.starCN1_1.Name = "starCN1_1";
            this.starCN1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCN1_1.Size = new System.Drawing.Size(17, 17);
            this.starCN1_1.TabIndex = 126;
            this.starCN1_1.Text = "*";
            this.starCN1_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCN1_6
            // 
            this.lblCN1_6.AutoSize = true;
            this.lblCN1_6.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_6.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCN1_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCN1_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_6.Location = new System.Drawing.Point(26, 86);
            this.lblCN1_6.Name = "lblCN1_6";
            this.lblCN1_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCN1_6.Size = new System.Drawing.Size(162, 16);
            this.lblCN1_6.TabIndex = 4;
            this.lblCN1_6.Text = "Contract Version Identifier:";
            // 
            // lblCN1_5
            // 
            this.lblCN1_5.AutoSize = true;
            this.lblCN1_5.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCN1_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCN1_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_5.Location = new System.Drawing.Point(417, 86);
            this.lblCN1_5.Name = "lblCN1_5";
            this.lblCN1_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCN1_5.Size = new System.Drawing.Size(178, 16);
            this.lblCN1_5.TabIndex = 9;
            this.lblCN1_5.Text = "Terms Discount Percentage:";
            // 
            // lblCN1_4
            // 
            this.lblCN1_4.AutoSize = true;
            this.lblCN1_4.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCN1_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCN1_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_4.Location = new System.Drawing.Point(91, 55);
            this.lblCN1_4.Name = "lblCN1_4";
            this.lblCN1_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCN1_4.Size = new System.Drawing.Size(96, 16);
            this.lblCN1_4.TabIndex = 2;
            this.lblCN1_4.Text = "Contract Code:";
            // 
            // lblCN1_3
            // 
            this.lblCN1_3.AutoSize = true;
            this.lblCN1_3.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCN1_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCN1_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_3.Location = new System.Drawing.Point(462, 55);
            this.lblCN1_3.Name = "lblCN1_3";
            this.lblCN1_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCN1_3.Size = new System.Drawing.Size(133, 16);
            this.lblCN1_3.TabIndex = 7;
            this.lblCN1_3.Text = "Contract Percentage:";
            // 
            // lblCN1_2
            // 
            this.lblCN1_2.AutoSize = true;
            this.lblCN1_2.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCN1_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCN1_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_2.Location = new System.Drawing.Point(480, 24);
            this.lblCN1_2.Name = "lblCN1_2";
            this.lblCN1_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCN1_2.Size = new System.Drawing.Size(108, 16);
            this.lblCN1_2.TabIndex = 5;
            this.lblCN1_2.Text = "Contract Amount:";
            // 
            // lblCN1_1
            // 
            this.lblCN1_1.AutoSize = true;
            this.lblCN1_1.BackColor = System.Drawing.SystemColors.Control;
            this.lblCN1_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCN1_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCN1_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCN1_1.Location = new System.Drawing.Point(93, 21);
            this.lblCN1_1.Name = "lblCN1_1";
            this.lblCN1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCN1_1.Size = new System.Drawing.Size(95, 16);
            this.lblCN1_1.TabIndex = 0;
            this.lblCN1_1.Text = "Contract Type:";
            // 
            // grpK3
            // 
            this.grpK3.BackColor = System.Drawing.SystemColors.Control;
            this.grpK3.Controls.Add(this.btnK3orNTESave);
            this.grpK3.Controls.Add(this.btnK3orNTEClear);
            this.grpK3.Controls.Add(this.txtK3orNTE);
            this.grpK3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpK3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpK3.Location = new System.Drawing.Point(6, 6);
            this.grpK3.Name = "grpK3";
            this.grpK3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpK3.Size = new System.Drawing.Size(802, 164);
            this.grpK3.TabIndex = 3;
            this.grpK3.TabStop = false;
            this.grpK3.Text = "File Information";
            // 
            // btnK3orNTESave
            // 
            this.btnK3orNTESave.BackColor = System.Drawing.SystemColors.Control;
            this.btnK3orNTESave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnK3orNTESave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnK3orNTESave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnK3orNTESave.Location = new System.Drawing.Point(739, 15);
            this.btnK3orNTESave.Name = "btnK3orNTESave";
            this.btnK3orNTESave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnK3orNTESave.Size = new System.Drawing.Size(57, 39);
            this.btnK3orNTESave.TabIndex = 1;
            this.btnK3orNTESave.Text = "Save";
            this.btnK3orNTESave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnK3orNTESave.UseVisualStyleBackColor = false;
            this.btnK3orNTESave.Click += new System.EventHandler(this.BtnK3orNTESave_Click);
            // 
            // btnK3orNTEClear
            // 
            this.btnK3orNTEClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnK3orNTEClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnK3orNTEClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnK3orNTEClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnK3orNTEClear.Location = new System.Drawing.Point(739, 56);
            this.btnK3orNTEClear.Name = "btnK3orNTEClear";
            this.btnK3orNTEClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnK3orNTEClear.Size = new System.Drawing.Size(57, 36);
            this.btnK3orNTEClear.TabIndex = 2;
            this.btnK3orNTEClear.Text = "Clear";
            this.btnK3orNTEClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnK3orNTEClear.UseVisualStyleBackColor = false;
            this.btnK3orNTEClear.Click += new System.EventHandler(this.BtnK3orNTEClear_Click);
            // 
            // tabAddI_Repricing
            // 
            this.tabAddI_Repricing.BackColor = System.Drawing.SystemColors.Control;
            this.tabAddI_Repricing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabAddI_Repricing.Location = new System.Drawing.Point(4, 25);
            this.tabAddI_Repricing.Name = "tabAddI_Repricing";
            this.tabAddI_Repricing.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddI_Repricing.Size = new System.Drawing.Size(814, 293);
            this.tabAddI_Repricing.TabIndex = 1;
            this.tabAddI_Repricing.Text = "Repricing";
            // 
            // CntrlDentalLines
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lstLine);
            this.Controls.Add(this.cntrlTabDental);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Location = new System.Drawing.Point(4, 23);
            this.Name = "CntrlDentalLines";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(832, 523);
            this.cntrlTabDental.ResumeLayout(false);
            this.cntrlTabDental_Details.ResumeLayout(false);
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.grpDiagnosis.ResumeLayout(false);
            this.grpDiagnosis.PerformLayout();
            this.grpOralCavity.ResumeLayout(false);
            this.grpOralCavity.PerformLayout();
            this.cntrlTabDental_SecID.ResumeLayout(false);
            this.grpServiceLineDates.ResumeLayout(false);
            this.grpServiceLineDates.PerformLayout();
            this.grpAdditionalIdentifiers.ResumeLayout(false);
            this.grpAdditionalIdentifiers.PerformLayout();
            this.cntrlTabDental_Tooth.ResumeLayout(false);
            this.Frame14.ResumeLayout(false);
            this.Frame14.PerformLayout();
            this.cntrlTabDental_AddI.ResumeLayout(false);
            this.tabAddI.ResumeLayout(false);
            this.tabAddI_Info.ResumeLayout(false);
            this.grpContactInformation.ResumeLayout(false);
            this.grpContactInformation.PerformLayout();
            this.grpK3.ResumeLayout(false);
            this.grpK3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
