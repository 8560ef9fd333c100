using System.Drawing;
using System.Windows.Forms;
using HipaaCustomControls;

namespace HIPAAClaimEntry
{
    internal partial class CntrlInstitutionalLines
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbSV202_1 = new ComboBox();
            this.txtSV202_5 = new TextBox();
            this.txtSV202_4 = new TextBox();
            this.cmbSV204 = new ComboBox();
            this.txtSV202_6 = new TextBox();
            this.txtSV202_3 = new TextBox();
            this.btnLineDelete = new Button();
            this.grpDetails = new GroupBox();
            this.btnChooseProcedure = new Button();
            this.txtNTE = new TextBox();
            this.lblNTE = new Label();
            this.dpDateAssessment = new DatePickerWithNull();
            this.dpServiceDateTo = new DatePickerWithNull();
            this.dpServiceDateFrom = new DatePickerWithNull();
            this.txtSV201Desc = new TextBox();
            this.txtSV202_2Desc = new TextBox();
            this.txtSV201 = new TextBox();
            this.txtSV202_2 = new TextBox();
            this.txtSV203 = new TextBox();
            this.txtSV206 = new TextBox();
            this.txtSV205 = new TextBox();
            this.txtSV207 = new TextBox();
            this.txtServiceTaxAmt = new TextBox();
            this.txtFacilityAmt = new TextBox();
            this.starSV205 = new Label();
            this.starSV204 = new Label();
            this.starSV203 = new Label();
            this.lblSV201 = new Label();
            this.lblSV202_1 = new Label();
            this.lblSV202_2 = new Label();
            this.lblSV202mod = new Label();
            this.lblSV203 = new Label();
            this.lblSV206 = new Label();
            this.lblSV204 = new Label();
            this.lblSV205 = new Label();
            this.lblSV207 = new Label();
            this.lblServiceTaxAmt = new Label();
            this.lblFacilityAmt = new Label();
            this.lblDateAssessment = new Label();
            this.lblDate2_1 = new Label();
            this.lblDate2_2 = new Label();
            this.btnLineSave = new Button();
            this.btnHelp_0 = new Button();
            this.grpAdditionalIdentifiers = new GroupBox();
            this.cmbRefQualifier = new ComboBox();
            this.btnRefDelete = new Button();
            this.btnRefSave = new Button();
            this.txtRefCode = new TextBox();
            this.lstREF = new ListView();
            this.lstREF_IDQual = new ColumnHeader();
            this.lstREF_ID = new ColumnHeader();
            this.lblRefCode = new Label();
            this.lblRefQualifier = new Label();
            this.cntlTabInst_Providers = new TabPage();
            this.cntlTabInst_Sec = new TabPage();
            this._lstLine_ColumnHeader_8 = new ColumnHeader();
            this.cntlTabInst = new TabControl();
            this.cntlTabInst_Details = new TabPage();
            this.btnNewLine = new Button();
            this.cntlTabInst_AddI = new TabPage();
            this.tabAddI = new TabControl();
            this.tabAddI_Repricing = new TabPage();
            this.tabAddI_PWK = new TabPage();
            this.cntlTabInst_Adj = new TabPage();
            this._lstLine_ColumnHeader_7 = new ColumnHeader();
            this._lstLine_ColumnHeader_6 = new ColumnHeader();
            this.lstLine = new ListView();
            this._lstLine_ColumnHeader_1 = new ColumnHeader();
            this._lstLine_ColumnHeader_2 = new ColumnHeader();
            this._lstLine_ColumnHeader_3 = new ColumnHeader();
            this._lstLine_ColumnHeader_4 = new ColumnHeader();
            this._lstLine_ColumnHeader_5 = new ColumnHeader();
            this.ToolTipMain = new ToolTip(this.components);
            this.grpDetails.SuspendLayout();
            this.grpAdditionalIdentifiers.SuspendLayout();
            this.cntlTabInst_Sec.SuspendLayout();
            this.cntlTabInst.SuspendLayout();
            this.cntlTabInst_Details.SuspendLayout();
            this.cntlTabInst_AddI.SuspendLayout();
            this.tabAddI.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSV202_1
            // 
            this.cmbSV202_1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbSV202_1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSV202_1.BackColor = Color.White;
            this.cmbSV202_1.Cursor = Cursors.Default;
            this.cmbSV202_1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV202_1.ForeColor = SystemColors.WindowText;
            this.cmbSV202_1.Location = new Point(576, 48);
            this.cmbSV202_1.Name = "cmbSV202_1";
            this.cmbSV202_1.RightToLeft = RightToLeft.No;
            this.cmbSV202_1.Size = new Size(225, 24);
            this.cmbSV202_1.TabIndex = 7;
            this.cmbSV202_1.Tag = "Code Type";
            // 
            // txtSV202_5
            // 
            this.txtSV202_5.AcceptsReturn = true;
            this.txtSV202_5.BackColor = Color.White;
            this.txtSV202_5.CharacterCasing = CharacterCasing.Upper;
            this.txtSV202_5.Cursor = Cursors.IBeam;
            this.txtSV202_5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV202_5.ForeColor = SystemColors.WindowText;
            this.txtSV202_5.Location = new Point(272, 83);
            this.txtSV202_5.MaxLength = 2;
            this.txtSV202_5.Name = "txtSV202_5";
            this.txtSV202_5.RightToLeft = RightToLeft.No;
            this.txtSV202_5.Size = new Size(66, 22);
            this.txtSV202_5.TabIndex = 11;
            this.txtSV202_5.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSV202_5_Validating);
            // 
            // txtSV202_4
            // 
            this.txtSV202_4.AcceptsReturn = true;
            this.txtSV202_4.BackColor = Color.White;
            this.txtSV202_4.CharacterCasing = CharacterCasing.Upper;
            this.txtSV202_4.Cursor = Cursors.IBeam;
            this.txtSV202_4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV202_4.ForeColor = SystemColors.WindowText;
            this.txtSV202_4.Location = new Point(200, 83);
            this.txtSV202_4.MaxLength = 2;
            this.txtSV202_4.Name = "txtSV202_4";
            this.txtSV202_4.RightToLeft = RightToLeft.No;
            this.txtSV202_4.Size = new Size(66, 22);
            this.txtSV202_4.TabIndex = 10;
            this.txtSV202_4.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSV202_4_Validating);
            // 
            // cmbSV204
            // 
            this.cmbSV204.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbSV204.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSV204.BackColor = Color.LightCyan;
            this.cmbSV204.Cursor = Cursors.Default;
            this.cmbSV204.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbSV204.ForeColor = SystemColors.WindowText;
            this.cmbSV204.Location = new Point(373, 122);
            this.cmbSV204.Name = "cmbSV204";
            this.cmbSV204.RightToLeft = RightToLeft.No;
            this.cmbSV204.Size = new Size(159, 24);
            this.cmbSV204.TabIndex = 21;
            this.cmbSV204.Tag = "Unit/Basis Measurement";
            // 
            // txtSV202_6
            // 
            this.txtSV202_6.AcceptsReturn = true;
            this.txtSV202_6.BackColor = Color.White;
            this.txtSV202_6.CharacterCasing = CharacterCasing.Upper;
            this.txtSV202_6.Cursor = Cursors.IBeam;
            this.txtSV202_6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV202_6.ForeColor = SystemColors.WindowText;
            this.txtSV202_6.Location = new Point(344, 83);
            this.txtSV202_6.MaxLength = 2;
            this.txtSV202_6.Name = "txtSV202_6";
            this.txtSV202_6.RightToLeft = RightToLeft.No;
            this.txtSV202_6.Size = new Size(66, 22);
            this.txtSV202_6.TabIndex = 12;
            this.txtSV202_6.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSV202_6_Validating);
            // 
            // txtSV202_3
            // 
            this.txtSV202_3.AcceptsReturn = true;
            this.txtSV202_3.BackColor = Color.White;
            this.txtSV202_3.CharacterCasing = CharacterCasing.Upper;
            this.txtSV202_3.Cursor = Cursors.IBeam;
            this.txtSV202_3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV202_3.ForeColor = SystemColors.WindowText;
            this.txtSV202_3.Location = new Point(128, 83);
            this.txtSV202_3.MaxLength = 2;
            this.txtSV202_3.Name = "txtSV202_3";
            this.txtSV202_3.RightToLeft = RightToLeft.No;
            this.txtSV202_3.Size = new Size(66, 22);
            this.txtSV202_3.TabIndex = 9;
            this.txtSV202_3.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSV202_3_Validating);
            // 
            // btnLineDelete
            // 
            this.btnLineDelete.BackColor = SystemColors.Control;
            this.btnLineDelete.CausesValidation = false;
            this.btnLineDelete.Cursor = Cursors.Default;
            this.btnLineDelete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnLineDelete.ForeColor = SystemColors.ControlText;
            this.btnLineDelete.Location = new Point(726, 273);
            this.btnLineDelete.Name = "btnLineDelete";
            this.btnLineDelete.RightToLeft = RightToLeft.No;
            this.btnLineDelete.Size = new Size(89, 41);
            this.btnLineDelete.TabIndex = 3;
            this.btnLineDelete.Text = "&Delete Line";
            this.btnLineDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnLineDelete.UseVisualStyleBackColor = false;
            this.btnLineDelete.Click += new System.EventHandler(this.BtnLineDelete_Click);
            // 
            // grpDetails
            // 
            this.grpDetails.BackColor = SystemColors.Control;
            this.grpDetails.Controls.Add(this.btnChooseProcedure);
            this.grpDetails.Controls.Add(this.txtNTE);
            this.grpDetails.Controls.Add(this.lblNTE);
            this.grpDetails.Controls.Add(this.dpDateAssessment);
            this.grpDetails.Controls.Add(this.dpServiceDateTo);
            this.grpDetails.Controls.Add(this.dpServiceDateFrom);
            this.grpDetails.Controls.Add(this.txtSV201Desc);
            this.grpDetails.Controls.Add(this.txtSV202_2Desc);
            this.grpDetails.Controls.Add(this.txtSV201);
            this.grpDetails.Controls.Add(this.cmbSV202_1);
            this.grpDetails.Controls.Add(this.txtSV202_2);
            this.grpDetails.Controls.Add(this.txtSV202_3);
            this.grpDetails.Controls.Add(this.txtSV202_6);
            this.grpDetails.Controls.Add(this.txtSV202_5);
            this.grpDetails.Controls.Add(this.txtSV202_4);
            this.grpDetails.Controls.Add(this.txtSV203);
            this.grpDetails.Controls.Add(this.txtSV206);
            this.grpDetails.Controls.Add(this.cmbSV204);
            this.grpDetails.Controls.Add(this.txtSV205);
            this.grpDetails.Controls.Add(this.txtSV207);
            this.grpDetails.Controls.Add(this.txtServiceTaxAmt);
            this.grpDetails.Controls.Add(this.txtFacilityAmt);
            this.grpDetails.Controls.Add(this.starSV205);
            this.grpDetails.Controls.Add(this.starSV204);
            this.grpDetails.Controls.Add(this.starSV203);
            this.grpDetails.Controls.Add(this.lblSV201);
            this.grpDetails.Controls.Add(this.lblSV202_1);
            this.grpDetails.Controls.Add(this.lblSV202_2);
            this.grpDetails.Controls.Add(this.lblSV202mod);
            this.grpDetails.Controls.Add(this.lblSV203);
            this.grpDetails.Controls.Add(this.lblSV206);
            this.grpDetails.Controls.Add(this.lblSV204);
            this.grpDetails.Controls.Add(this.lblSV205);
            this.grpDetails.Controls.Add(this.lblSV207);
            this.grpDetails.Controls.Add(this.lblServiceTaxAmt);
            this.grpDetails.Controls.Add(this.lblFacilityAmt);
            this.grpDetails.Controls.Add(this.lblDateAssessment);
            this.grpDetails.Controls.Add(this.lblDate2_1);
            this.grpDetails.Controls.Add(this.lblDate2_2);
            this.grpDetails.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.grpDetails.ForeColor = SystemColors.ControlText;
            this.grpDetails.Location = new Point(5, 1);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.RightToLeft = RightToLeft.No;
            this.grpDetails.Size = new Size(811, 268);
            this.grpDetails.TabIndex = 0;
            this.grpDetails.TabStop = false;
            // 
            // btnChooseProcedure
            // 
            this.btnChooseProcedure.Location = new Point(210, 47);
            this.btnChooseProcedure.Name = "btnChooseProcedure";
            this.btnChooseProcedure.Size = new Size(19, 24);
            this.btnChooseProcedure.TabIndex = 44;
            this.btnChooseProcedure.Text = "...";
            this.btnChooseProcedure.UseVisualStyleBackColor = true;
            this.btnChooseProcedure.Click += new System.EventHandler(this.BtnChooseProcedure_Click);
            // 
            // txtNTE
            // 
            this.txtNTE.CharacterCasing = CharacterCasing.Upper;
            this.txtNTE.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtNTE.Location = new Point(19, 236);
            this.txtNTE.Name = "txtNTE";
            this.txtNTE.Size = new Size(782, 22);
            this.txtNTE.TabIndex = 43;
            // 
            // lblNTE
            // 
            this.lblNTE.AutoSize = true;
            this.lblNTE.Location = new Point(16, 217);
            this.lblNTE.Name = "lblNTE";
            this.lblNTE.Size = new Size(193, 16);
            this.lblNTE.TabIndex = 42;
            this.lblNTE.Text = "Third Party Organization Notes:";
            // 
            // dpDateAssessment
            // 
            this.dpDateAssessment.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.dpDateAssessment.Location = new Point(680, 188);
            this.dpDateAssessment.Margin = new Padding(4, 4, 4, 4);
            this.dpDateAssessment.Name = "dpDateAssessment";
            this.dpDateAssessment.Size = new Size(121, 22);
            this.dpDateAssessment.TabIndex = 36;
            // 
            // dpServiceDateTo
            // 
            this.dpServiceDateTo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.dpServiceDateTo.Location = new Point(298, 188);
            this.dpServiceDateTo.Margin = new Padding(4, 4, 4, 4);
            this.dpServiceDateTo.Name = "dpServiceDateTo";
            this.dpServiceDateTo.Size = new Size(121, 22);
            this.dpServiceDateTo.TabIndex = 34;
            // 
            // dpServiceDateFrom
            // 
            this.dpServiceDateFrom.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.dpServiceDateFrom.Location = new Point(139, 188);
            this.dpServiceDateFrom.Margin = new Padding(4, 4, 4, 4);
            this.dpServiceDateFrom.Name = "dpServiceDateFrom";
            this.dpServiceDateFrom.Size = new Size(121, 22);
            this.dpServiceDateFrom.TabIndex = 32;
            // 
            // txtSV201Desc
            // 
            this.txtSV201Desc.AcceptsReturn = true;
            this.txtSV201Desc.BackColor = SystemColors.Window;
            this.txtSV201Desc.CharacterCasing = CharacterCasing.Upper;
            this.txtSV201Desc.Cursor = Cursors.IBeam;
            this.txtSV201Desc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV201Desc.ForeColor = SystemColors.WindowText;
            this.txtSV201Desc.Location = new Point(232, 13);
            this.txtSV201Desc.MaxLength = 0;
            this.txtSV201Desc.Name = "txtSV201Desc";
            this.txtSV201Desc.ReadOnly = true;
            this.txtSV201Desc.RightToLeft = RightToLeft.No;
            this.txtSV201Desc.Size = new Size(337, 22);
            this.txtSV201Desc.TabIndex = 2;
            this.txtSV201Desc.Visible = false;
            // 
            // txtSV202_2Desc
            // 
            this.txtSV202_2Desc.AcceptsReturn = true;
            this.txtSV202_2Desc.BackColor = SystemColors.Window;
            this.txtSV202_2Desc.CharacterCasing = CharacterCasing.Upper;
            this.txtSV202_2Desc.Cursor = Cursors.IBeam;
            this.txtSV202_2Desc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV202_2Desc.ForeColor = SystemColors.WindowText;
            this.txtSV202_2Desc.Location = new Point(232, 48);
            this.txtSV202_2Desc.MaxLength = 0;
            this.txtSV202_2Desc.Name = "txtSV202_2Desc";
            this.txtSV202_2Desc.ReadOnly = true;
            this.txtSV202_2Desc.RightToLeft = RightToLeft.No;
            this.txtSV202_2Desc.Size = new Size(337, 22);
            this.txtSV202_2Desc.TabIndex = 5;
            this.txtSV202_2Desc.Visible = false;
            // 
            // txtSV201
            // 
            this.txtSV201.AcceptsReturn = true;
            this.txtSV201.BackColor = Color.LightCyan;
            this.txtSV201.CharacterCasing = CharacterCasing.Upper;
            this.txtSV201.Cursor = Cursors.IBeam;
            this.txtSV201.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV201.ForeColor = SystemColors.WindowText;
            this.txtSV201.Location = new Point(128, 16);
            this.txtSV201.MaxLength = 48;
            this.txtSV201.Name = "txtSV201";
            this.txtSV201.RightToLeft = RightToLeft.No;
            this.txtSV201.Size = new Size(81, 22);
            this.txtSV201.TabIndex = 1;
            this.ToolTipMain.SetToolTip(this.txtSV201, "UB92 Column 42");
            this.txtSV201.Validated += new System.EventHandler(this.TxtSV201_Validated);
            // 
            // txtSV202_2
            // 
            this.txtSV202_2.AcceptsReturn = true;
            this.txtSV202_2.BackColor = Color.White;
            this.txtSV202_2.CharacterCasing = CharacterCasing.Upper;
            this.txtSV202_2.Cursor = Cursors.IBeam;
            this.txtSV202_2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV202_2.ForeColor = SystemColors.WindowText;
            this.txtSV202_2.Location = new Point(128, 48);
            this.txtSV202_2.MaxLength = 48;
            this.txtSV202_2.Name = "txtSV202_2";
            this.txtSV202_2.RightToLeft = RightToLeft.No;
            this.txtSV202_2.Size = new Size(81, 22);
            this.txtSV202_2.TabIndex = 4;
            this.ToolTipMain.SetToolTip(this.txtSV202_2, "UB92 Column 44");
            this.txtSV202_2.Validated += new System.EventHandler(this.TxtSV202_2_Validated);
            // 
            // txtSV203
            // 
            this.txtSV203.AcceptsReturn = true;
            this.txtSV203.BackColor = Color.LightCyan;
            this.txtSV203.CharacterCasing = CharacterCasing.Upper;
            this.txtSV203.Cursor = Cursors.IBeam;
            this.txtSV203.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV203.ForeColor = SystemColors.WindowText;
            this.txtSV203.Location = new Point(128, 122);
            this.txtSV203.MaxLength = 0;
            this.txtSV203.Name = "txtSV203";
            this.txtSV203.RightToLeft = RightToLeft.No;
            this.txtSV203.Size = new Size(89, 22);
            this.txtSV203.TabIndex = 16;
            this.txtSV203.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtSV203, "UB Form Column 47");
            this.txtSV203.KeyPress += new KeyPressEventHandler(this.TxtSV203_KeyPress);
            // 
            // txtSV206
            // 
            this.txtSV206.AcceptsReturn = true;
            this.txtSV206.BackColor = Color.White;
            this.txtSV206.CharacterCasing = CharacterCasing.Upper;
            this.txtSV206.Cursor = Cursors.IBeam;
            this.txtSV206.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV206.ForeColor = SystemColors.WindowText;
            this.txtSV206.Location = new Point(609, 124);
            this.txtSV206.MaxLength = 10;
            this.txtSV206.Name = "txtSV206";
            this.txtSV206.RightToLeft = RightToLeft.No;
            this.txtSV206.Size = new Size(89, 22);
            this.txtSV206.TabIndex = 24;
            this.txtSV206.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtSV206, "UB92 Column 44");
            this.txtSV206.KeyPress += new KeyPressEventHandler(this.TxtSV206_KeyPress);
            // 
            // txtSV205
            // 
            this.txtSV205.AcceptsReturn = true;
            this.txtSV205.BackColor = Color.LightCyan;
            this.txtSV205.CharacterCasing = CharacterCasing.Upper;
            this.txtSV205.Cursor = Cursors.IBeam;
            this.txtSV205.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV205.ForeColor = SystemColors.WindowText;
            this.txtSV205.Location = new Point(291, 122);
            this.txtSV205.MaxLength = 0;
            this.txtSV205.Name = "txtSV205";
            this.txtSV205.RightToLeft = RightToLeft.No;
            this.txtSV205.Size = new Size(67, 22);
            this.txtSV205.TabIndex = 19;
            this.txtSV205.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtSV205, "UB92 Column 46");
            this.txtSV205.KeyPress += new KeyPressEventHandler(this.TxtSV205_KeyPress);
            // 
            // txtSV207
            // 
            this.txtSV207.AcceptsReturn = true;
            this.txtSV207.BackColor = Color.White;
            this.txtSV207.CharacterCasing = CharacterCasing.Upper;
            this.txtSV207.Cursor = Cursors.IBeam;
            this.txtSV207.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSV207.ForeColor = SystemColors.WindowText;
            this.txtSV207.Location = new Point(185, 152);
            this.txtSV207.MaxLength = 0;
            this.txtSV207.Name = "txtSV207";
            this.txtSV207.RightToLeft = RightToLeft.No;
            this.txtSV207.Size = new Size(89, 22);
            this.txtSV207.TabIndex = 26;
            this.txtSV207.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtSV207, "UB92 Column 48");
            // 
            // txtServiceTaxAmt
            // 
            this.txtServiceTaxAmt.AcceptsReturn = true;
            this.txtServiceTaxAmt.BackColor = Color.White;
            this.txtServiceTaxAmt.CharacterCasing = CharacterCasing.Upper;
            this.txtServiceTaxAmt.Cursor = Cursors.IBeam;
            this.txtServiceTaxAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtServiceTaxAmt.ForeColor = SystemColors.WindowText;
            this.txtServiceTaxAmt.Location = new Point(457, 152);
            this.txtServiceTaxAmt.MaxLength = 0;
            this.txtServiceTaxAmt.Name = "txtServiceTaxAmt";
            this.txtServiceTaxAmt.RightToLeft = RightToLeft.No;
            this.txtServiceTaxAmt.Size = new Size(89, 22);
            this.txtServiceTaxAmt.TabIndex = 28;
            this.txtServiceTaxAmt.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtServiceTaxAmt, "Not in UB92");
            this.txtServiceTaxAmt.KeyPress += new KeyPressEventHandler(this.TxtServiceTaxAmt_KeyPress);
            // 
            // txtFacilityAmt
            // 
            this.txtFacilityAmt.AcceptsReturn = true;
            this.txtFacilityAmt.BackColor = Color.White;
            this.txtFacilityAmt.CharacterCasing = CharacterCasing.Upper;
            this.txtFacilityAmt.Cursor = Cursors.IBeam;
            this.txtFacilityAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtFacilityAmt.ForeColor = SystemColors.WindowText;
            this.txtFacilityAmt.Location = new Point(712, 155);
            this.txtFacilityAmt.MaxLength = 0;
            this.txtFacilityAmt.Name = "txtFacilityAmt";
            this.txtFacilityAmt.RightToLeft = RightToLeft.No;
            this.txtFacilityAmt.Size = new Size(89, 22);
            this.txtFacilityAmt.TabIndex = 30;
            this.txtFacilityAmt.TextAlign = HorizontalAlignment.Right;
            this.ToolTipMain.SetToolTip(this.txtFacilityAmt, "Not in UB92");
            this.txtFacilityAmt.KeyPress += new KeyPressEventHandler(this.TxtFacilityAmt_KeyPress);
            // 
            // starSV205
            // 
            this.starSV205.BackColor = SystemColors.Control;
            this.starSV205.Cursor = Cursors.Default;
            this.starSV205.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starSV205.ForeColor = Color.Red;
            this.starSV205.Location = new Point(359, 120);
            this.starSV205.Name = "starSV205";
            this.starSV205.RightToLeft = RightToLeft.No;
            this.starSV205.Size = new Size(9, 17);
            this.starSV205.TabIndex = 41;
            this.starSV205.Text = "*";
            this.starSV205.TextAlign = ContentAlignment.TopCenter;
            // 
            // starSV204
            // 
            this.starSV204.BackColor = SystemColors.Control;
            this.starSV204.Cursor = Cursors.Default;
            this.starSV204.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starSV204.ForeColor = Color.Red;
            this.starSV204.Location = new Point(536, 120);
            this.starSV204.Name = "starSV204";
            this.starSV204.RightToLeft = RightToLeft.No;
            this.starSV204.Size = new Size(9, 17);
            this.starSV204.TabIndex = 22;
            this.starSV204.Text = "*";
            this.starSV204.TextAlign = ContentAlignment.TopCenter;
            // 
            // starSV203
            // 
            this.starSV203.BackColor = SystemColors.Control;
            this.starSV203.Cursor = Cursors.Default;
            this.starSV203.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starSV203.ForeColor = Color.Red;
            this.starSV203.Location = new Point(218, 120);
            this.starSV203.Name = "starSV203";
            this.starSV203.RightToLeft = RightToLeft.No;
            this.starSV203.Size = new Size(9, 17);
            this.starSV203.TabIndex = 17;
            this.starSV203.Text = "*";
            this.starSV203.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblSV201
            // 
            this.lblSV201.AutoSize = true;
            this.lblSV201.BackColor = SystemColors.Control;
            this.lblSV201.Cursor = Cursors.Default;
            this.lblSV201.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV201.ForeColor = SystemColors.ControlText;
            this.lblSV201.Location = new Point(24, 19);
            this.lblSV201.Name = "lblSV201";
            this.lblSV201.RightToLeft = RightToLeft.No;
            this.lblSV201.Size = new Size(102, 16);
            this.lblSV201.TabIndex = 0;
            this.lblSV201.Text = "Revenue Code:";
            this.lblSV201.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSV202_1
            // 
            this.lblSV202_1.AutoSize = true;
            this.lblSV202_1.BackColor = SystemColors.Control;
            this.lblSV202_1.Cursor = Cursors.Default;
            this.lblSV202_1.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.lblSV202_1.ForeColor = SystemColors.ControlText;
            this.lblSV202_1.Location = new Point(574, 29);
            this.lblSV202_1.Name = "lblSV202_1";
            this.lblSV202_1.RightToLeft = RightToLeft.No;
            this.lblSV202_1.Size = new Size(79, 16);
            this.lblSV202_1.TabIndex = 6;
            this.lblSV202_1.Text = "Code Type:";
            // 
            // lblSV202_2
            // 
            this.lblSV202_2.AutoSize = true;
            this.lblSV202_2.BackColor = SystemColors.Control;
            this.lblSV202_2.Cursor = Cursors.Default;
            this.lblSV202_2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV202_2.ForeColor = SystemColors.ControlText;
            this.lblSV202_2.Location = new Point(16, 51);
            this.lblSV202_2.Name = "lblSV202_2";
            this.lblSV202_2.RightToLeft = RightToLeft.No;
            this.lblSV202_2.Size = new Size(110, 16);
            this.lblSV202_2.TabIndex = 3;
            this.lblSV202_2.Text = "Procedure Code:";
            this.lblSV202_2.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSV202mod
            // 
            this.lblSV202mod.AutoSize = true;
            this.lblSV202mod.BackColor = SystemColors.Control;
            this.lblSV202mod.Cursor = Cursors.Default;
            this.lblSV202mod.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV202mod.ForeColor = SystemColors.ControlText;
            this.lblSV202mod.Location = new Point(52, 83);
            this.lblSV202mod.Name = "lblSV202mod";
            this.lblSV202mod.RightToLeft = RightToLeft.No;
            this.lblSV202mod.Size = new Size(66, 16);
            this.lblSV202mod.TabIndex = 8;
            this.lblSV202mod.Text = "Modifiers:";
            this.lblSV202mod.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSV203
            // 
            this.lblSV203.AutoSize = true;
            this.lblSV203.BackColor = SystemColors.Control;
            this.lblSV203.Cursor = Cursors.Default;
            this.lblSV203.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV203.ForeColor = SystemColors.ControlText;
            this.lblSV203.Location = new Point(22, 123);
            this.lblSV203.Name = "lblSV203";
            this.lblSV203.RightToLeft = RightToLeft.No;
            this.lblSV203.Size = new Size(96, 16);
            this.lblSV203.TabIndex = 15;
            this.lblSV203.Text = "Total Charges:";
            this.lblSV203.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSV206
            // 
            this.lblSV206.AutoSize = true;
            this.lblSV206.BackColor = SystemColors.Control;
            this.lblSV206.Cursor = Cursors.Default;
            this.lblSV206.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV206.ForeColor = SystemColors.ControlText;
            this.lblSV206.Location = new Point(556, 125);
            this.lblSV206.Name = "lblSV206";
            this.lblSV206.RightToLeft = RightToLeft.No;
            this.lblSV206.Size = new Size(40, 16);
            this.lblSV206.TabIndex = 23;
            this.lblSV206.Text = "Rate:";
            this.lblSV206.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSV204
            // 
            this.lblSV204.AutoSize = true;
            this.lblSV204.BackColor = SystemColors.Control;
            this.lblSV204.Cursor = Cursors.Default;
            this.lblSV204.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV204.ForeColor = SystemColors.ControlText;
            this.lblSV204.Location = new Point(373, 106);
            this.lblSV204.Name = "lblSV204";
            this.lblSV204.RightToLeft = RightToLeft.No;
            this.lblSV204.Size = new Size(157, 16);
            this.lblSV204.TabIndex = 20;
            this.lblSV204.Text = "Unit/Basis Measurement:";
            // 
            // lblSV205
            // 
            this.lblSV205.AutoSize = true;
            this.lblSV205.BackColor = SystemColors.Control;
            this.lblSV205.Cursor = Cursors.Default;
            this.lblSV205.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV205.ForeColor = SystemColors.ControlText;
            this.lblSV205.Location = new Point(236, 125);
            this.lblSV205.Name = "lblSV205";
            this.lblSV205.RightToLeft = RightToLeft.No;
            this.lblSV205.Size = new Size(56, 16);
            this.lblSV205.TabIndex = 18;
            this.lblSV205.Text = "Quantity";
            this.lblSV205.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSV207
            // 
            this.lblSV207.AutoSize = true;
            this.lblSV207.BackColor = SystemColors.Control;
            this.lblSV207.Cursor = Cursors.Default;
            this.lblSV207.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSV207.ForeColor = SystemColors.ControlText;
            this.lblSV207.Location = new Point(16, 155);
            this.lblSV207.Name = "lblSV207";
            this.lblSV207.RightToLeft = RightToLeft.No;
            this.lblSV207.Size = new Size(168, 16);
            this.lblSV207.TabIndex = 25;
            this.lblSV207.Text = "Non-Covered Charge Amt.:";
            this.lblSV207.TextAlign = ContentAlignment.TopRight;
            // 
            // lblServiceTaxAmt
            // 
            this.lblServiceTaxAmt.AutoSize = true;
            this.lblServiceTaxAmt.BackColor = SystemColors.Control;
            this.lblServiceTaxAmt.Cursor = Cursors.Default;
            this.lblServiceTaxAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblServiceTaxAmt.ForeColor = SystemColors.ControlText;
            this.lblServiceTaxAmt.Location = new Point(325, 155);
            this.lblServiceTaxAmt.Name = "lblServiceTaxAmt";
            this.lblServiceTaxAmt.RightToLeft = RightToLeft.No;
            this.lblServiceTaxAmt.Size = new Size(112, 16);
            this.lblServiceTaxAmt.TabIndex = 27;
            this.lblServiceTaxAmt.Text = "Service Tax Amt.:";
            this.lblServiceTaxAmt.TextAlign = ContentAlignment.TopRight;
            // 
            // lblFacilityAmt
            // 
            this.lblFacilityAmt.AutoSize = true;
            this.lblFacilityAmt.BackColor = SystemColors.Control;
            this.lblFacilityAmt.Cursor = Cursors.Default;
            this.lblFacilityAmt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblFacilityAmt.ForeColor = SystemColors.ControlText;
            this.lblFacilityAmt.Location = new Point(606, 158);
            this.lblFacilityAmt.Name = "lblFacilityAmt";
            this.lblFacilityAmt.RightToLeft = RightToLeft.No;
            this.lblFacilityAmt.Size = new Size(108, 16);
            this.lblFacilityAmt.TabIndex = 29;
            this.lblFacilityAmt.Text = "Facility Tax Amt.:";
            this.lblFacilityAmt.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDateAssessment
            // 
            this.lblDateAssessment.AutoSize = true;
            this.lblDateAssessment.BackColor = SystemColors.Control;
            this.lblDateAssessment.Cursor = Cursors.Default;
            this.lblDateAssessment.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDateAssessment.ForeColor = SystemColors.ControlText;
            this.lblDateAssessment.Location = new Point(556, 194);
            this.lblDateAssessment.Name = "lblDateAssessment";
            this.lblDateAssessment.RightToLeft = RightToLeft.No;
            this.lblDateAssessment.Size = new Size(117, 16);
            this.lblDateAssessment.TabIndex = 35;
            this.lblDateAssessment.Text = "Assessment Date:";
            this.lblDateAssessment.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDate2_1
            // 
            this.lblDate2_1.AutoSize = true;
            this.lblDate2_1.BackColor = SystemColors.Control;
            this.lblDate2_1.Cursor = Cursors.Default;
            this.lblDate2_1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDate2_1.ForeColor = SystemColors.ControlText;
            this.lblDate2_1.Location = new Point(16, 191);
            this.lblDate2_1.Name = "lblDate2_1";
            this.lblDate2_1.RightToLeft = RightToLeft.No;
            this.lblDate2_1.Size = new Size(123, 16);
            this.lblDate2_1.TabIndex = 31;
            this.lblDate2_1.Text = "Service Date From:";
            this.lblDate2_1.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDate2_2
            // 
            this.lblDate2_2.AutoSize = true;
            this.lblDate2_2.BackColor = SystemColors.Control;
            this.lblDate2_2.Cursor = Cursors.Default;
            this.lblDate2_2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDate2_2.ForeColor = SystemColors.ControlText;
            this.lblDate2_2.Location = new Point(268, 191);
            this.lblDate2_2.Name = "lblDate2_2";
            this.lblDate2_2.RightToLeft = RightToLeft.No;
            this.lblDate2_2.Size = new Size(28, 16);
            this.lblDate2_2.TabIndex = 33;
            this.lblDate2_2.Text = "To:";
            this.lblDate2_2.TextAlign = ContentAlignment.TopRight;
            // 
            // btnLineSave
            // 
            this.btnLineSave.BackColor = SystemColors.Control;
            this.btnLineSave.Cursor = Cursors.Default;
            this.btnLineSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnLineSave.ForeColor = SystemColors.ControlText;
            this.btnLineSave.Location = new Point(623, 273);
            this.btnLineSave.Name = "btnLineSave";
            this.btnLineSave.RightToLeft = RightToLeft.No;
            this.btnLineSave.Size = new Size(97, 41);
            this.btnLineSave.TabIndex = 2;
            this.btnLineSave.Text = "Save Line";
            this.btnLineSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnLineSave.UseVisualStyleBackColor = false;
            this.btnLineSave.Click += new System.EventHandler(this.CmdLineSave_Click);
            // 
            // btnHelp_0
            // 
            this.btnHelp_0.BackColor = SystemColors.Control;
            this.btnHelp_0.Cursor = Cursors.Default;
            this.btnHelp_0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp_0.ForeColor = SystemColors.ControlText;
            this.btnHelp_0.Location = new Point(8, 273);
            this.btnHelp_0.Name = "btnHelp_0";
            this.btnHelp_0.RightToLeft = RightToLeft.No;
            this.btnHelp_0.Size = new Size(65, 41);
            this.btnHelp_0.TabIndex = 4;
            this.btnHelp_0.Text = "Help";
            this.btnHelp_0.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp_0.UseVisualStyleBackColor = false;
            // 
            // grpAdditionalIdentifiers
            // 
            this.grpAdditionalIdentifiers.BackColor = SystemColors.Control;
            this.grpAdditionalIdentifiers.Controls.Add(this.cmbRefQualifier);
            this.grpAdditionalIdentifiers.Controls.Add(this.btnRefDelete);
            this.grpAdditionalIdentifiers.Controls.Add(this.btnRefSave);
            this.grpAdditionalIdentifiers.Controls.Add(this.txtRefCode);
            this.grpAdditionalIdentifiers.Controls.Add(this.lstREF);
            this.grpAdditionalIdentifiers.Controls.Add(this.lblRefCode);
            this.grpAdditionalIdentifiers.Controls.Add(this.lblRefQualifier);
            this.grpAdditionalIdentifiers.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpAdditionalIdentifiers.ForeColor = SystemColors.ControlText;
            this.grpAdditionalIdentifiers.Location = new Point(3, 3);
            this.grpAdditionalIdentifiers.Name = "grpAdditionalIdentifiers";
            this.grpAdditionalIdentifiers.RightToLeft = RightToLeft.No;
            this.grpAdditionalIdentifiers.Size = new Size(815, 129);
            this.grpAdditionalIdentifiers.TabIndex = 81;
            this.grpAdditionalIdentifiers.TabStop = false;
            this.grpAdditionalIdentifiers.Text = "Additional Identifiers";
            // 
            // cmbRefQualifier
            // 
            this.cmbRefQualifier.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbRefQualifier.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbRefQualifier.BackColor = SystemColors.Window;
            this.cmbRefQualifier.Cursor = Cursors.Default;
            this.cmbRefQualifier.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbRefQualifier.ForeColor = SystemColors.WindowText;
            this.cmbRefQualifier.Items.AddRange(new object[] {
            "6R - Provider Control Number",
            "9B - Repriced Line Item Reference Number",
            "9D - Adjusted Repriced Line Item Reference Number"});
            this.cmbRefQualifier.Location = new Point(492, 24);
            this.cmbRefQualifier.Name = "cmbRefQualifier";
            this.cmbRefQualifier.RightToLeft = RightToLeft.No;
            this.cmbRefQualifier.Size = new Size(321, 24);
            this.cmbRefQualifier.TabIndex = 2;
            // 
            // btnRefDelete
            // 
            this.btnRefDelete.BackColor = SystemColors.Control;
            this.btnRefDelete.Cursor = Cursors.Default;
            this.btnRefDelete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnRefDelete.ForeColor = SystemColors.ControlText;
            this.btnRefDelete.Location = new Point(747, 54);
            this.btnRefDelete.Name = "btnRefDelete";
            this.btnRefDelete.RightToLeft = RightToLeft.No;
            this.btnRefDelete.Size = new Size(62, 41);
            this.btnRefDelete.TabIndex = 6;
            this.btnRefDelete.Text = "Delete";
            this.btnRefDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefDelete.UseVisualStyleBackColor = false;
            this.btnRefDelete.Click += new System.EventHandler(this.BtnRefDelete_Click);
            // 
            // btnRefSave
            // 
            this.btnRefSave.BackColor = SystemColors.Control;
            this.btnRefSave.Cursor = Cursors.Default;
            this.btnRefSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnRefSave.ForeColor = SystemColors.ControlText;
            this.btnRefSave.Location = new Point(683, 54);
            this.btnRefSave.Name = "btnRefSave";
            this.btnRefSave.RightToLeft = RightToLeft.No;
            this.btnRefSave.Size = new Size(57, 41);
            this.btnRefSave.TabIndex = 5;
            this.btnRefSave.Text = "Add";
            this.btnRefSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefSave.UseVisualStyleBackColor = false;
            this.btnRefSave.Click += new System.EventHandler(this.BtnRefSave_Click);
            // 
            // txtRefCode
            // 
            this.txtRefCode.AcceptsReturn = true;
            this.txtRefCode.BackColor = SystemColors.Window;
            this.txtRefCode.CharacterCasing = CharacterCasing.Upper;
            this.txtRefCode.Cursor = Cursors.IBeam;
            this.txtRefCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtRefCode.ForeColor = SystemColors.WindowText;
            this.txtRefCode.Location = new Point(492, 64);
            this.txtRefCode.MaxLength = 50;
            this.txtRefCode.Name = "txtRefCode";
            this.txtRefCode.RightToLeft = RightToLeft.No;
            this.txtRefCode.Size = new Size(185, 22);
            this.txtRefCode.TabIndex = 4;
            // 
            // lstREF
            // 
            this.lstREF.BackColor = SystemColors.Window;
            this.lstREF.Columns.AddRange(new ColumnHeader[] {
            this.lstREF_IDQual,
            this.lstREF_ID});
            this.lstREF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lstREF.ForeColor = SystemColors.WindowText;
            this.lstREF.FullRowSelect = true;
            this.lstREF.GridLines = true;
            this.lstREF.HideSelection = false;
            this.lstREF.LabelEdit = true;
            this.lstREF.Location = new Point(8, 16);
            this.lstREF.Name = "lstREF";
            this.lstREF.Size = new Size(478, 105);
            this.lstREF.TabIndex = 0;
            this.lstREF.UseCompatibleStateImageBehavior = false;
            this.lstREF.View = View.Details;
            this.lstREF.DoubleClick += new System.EventHandler(this.LstREF_DoubleClick);
            // 
            // lstREF_IDQual
            // 
            this.lstREF_IDQual.Text = "Secondary ID Qualifier";
            this.lstREF_IDQual.Width = 248;
            // 
            // lstREF_ID
            // 
            this.lstREF_ID.Text = "ID Code";
            this.lstREF_ID.Width = 198;
            // 
            // lblRefCode
            // 
            this.lblRefCode.AutoSize = true;
            this.lblRefCode.BackColor = SystemColors.Control;
            this.lblRefCode.Cursor = Cursors.Default;
            this.lblRefCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblRefCode.ForeColor = SystemColors.ControlText;
            this.lblRefCode.Location = new Point(492, 48);
            this.lblRefCode.Name = "lblRefCode";
            this.lblRefCode.RightToLeft = RightToLeft.No;
            this.lblRefCode.Size = new Size(60, 16);
            this.lblRefCode.TabIndex = 3;
            this.lblRefCode.Text = "ID Code:";
            // 
            // lblRefQualifier
            // 
            this.lblRefQualifier.AutoSize = true;
            this.lblRefQualifier.BackColor = SystemColors.Control;
            this.lblRefQualifier.Cursor = Cursors.Default;
            this.lblRefQualifier.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblRefQualifier.ForeColor = SystemColors.ControlText;
            this.lblRefQualifier.Location = new Point(492, 8);
            this.lblRefQualifier.Name = "lblRefQualifier";
            this.lblRefQualifier.RightToLeft = RightToLeft.No;
            this.lblRefQualifier.Size = new Size(76, 16);
            this.lblRefQualifier.TabIndex = 1;
            this.lblRefQualifier.Text = "ID Qualifier:";
            // 
            // cntlTabInst_Providers
            // 
            this.cntlTabInst_Providers.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cntlTabInst_Providers.Location = new Point(4, 31);
            this.cntlTabInst_Providers.Name = "cntlTabInst_Providers";
            this.cntlTabInst_Providers.Size = new Size(821, 322);
            this.cntlTabInst_Providers.TabIndex = 3;
            this.cntlTabInst_Providers.Text = "Providers";
            // 
            // cntlTabInst_Sec
            // 
            this.cntlTabInst_Sec.Controls.Add(this.grpAdditionalIdentifiers);
            this.cntlTabInst_Sec.Location = new Point(4, 31);
            this.cntlTabInst_Sec.Name = "cntlTabInst_Sec";
            this.cntlTabInst_Sec.Size = new Size(821, 322);
            this.cntlTabInst_Sec.TabIndex = 4;
            this.cntlTabInst_Sec.Text = "Line Secondary IDs";
            // 
            // _lstLine_ColumnHeader_8
            // 
            this._lstLine_ColumnHeader_8.Text = "Line Rate";
            this._lstLine_ColumnHeader_8.Width = 97;
            // 
            // cntlTabInst
            // 
            this.cntlTabInst.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cntlTabInst.CausesValidation = false;
            this.cntlTabInst.Controls.Add(this.cntlTabInst_Details);
            this.cntlTabInst.Controls.Add(this.cntlTabInst_Sec);
            this.cntlTabInst.Controls.Add(this.cntlTabInst_AddI);
            this.cntlTabInst.Controls.Add(this.cntlTabInst_Providers);
            this.cntlTabInst.Controls.Add(this.cntlTabInst_Adj);
            this.cntlTabInst.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.cntlTabInst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cntlTabInst.ForeColor = Color.Blue;
            this.cntlTabInst.ItemSize = new Size(157, 27);
            this.cntlTabInst.Location = new Point(1, 2);
            this.cntlTabInst.Multiline = true;
            this.cntlTabInst.Name = "cntlTabInst";
            this.cntlTabInst.SelectedIndex = 0;
            this.cntlTabInst.Size = new Size(829, 357);
            this.cntlTabInst.SizeMode = TabSizeMode.Fixed;
            this.cntlTabInst.TabIndex = 0;
            this.cntlTabInst.DrawItem += new DrawItemEventHandler(this.CntlTabInst_DrawItem);
            this.cntlTabInst.Deselecting += new TabControlCancelEventHandler(this.CntlTabInst_Deselecting);
            // 
            // cntlTabInst_Details
            // 
            this.cntlTabInst_Details.Controls.Add(this.btnNewLine);
            this.cntlTabInst_Details.Controls.Add(this.grpDetails);
            this.cntlTabInst_Details.Controls.Add(this.btnHelp_0);
            this.cntlTabInst_Details.Controls.Add(this.btnLineDelete);
            this.cntlTabInst_Details.Controls.Add(this.btnLineSave);
            this.cntlTabInst_Details.Location = new Point(4, 31);
            this.cntlTabInst_Details.Name = "cntlTabInst_Details";
            this.cntlTabInst_Details.Size = new Size(821, 322);
            this.cntlTabInst_Details.TabIndex = 0;
            this.cntlTabInst_Details.Text = "Line Details";
            // 
            // btnNewLine
            // 
            this.btnNewLine.BackColor = SystemColors.Control;
            this.btnNewLine.CausesValidation = false;
            this.btnNewLine.Cursor = Cursors.Default;
            this.btnNewLine.Enabled = false;
            this.btnNewLine.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnNewLine.ForeColor = SystemColors.ControlText;
            this.btnNewLine.Location = new Point(528, 273);
            this.btnNewLine.Name = "btnNewLine";
            this.btnNewLine.RightToLeft = RightToLeft.No;
            this.btnNewLine.Size = new Size(89, 41);
            this.btnNewLine.TabIndex = 1;
            this.btnNewLine.Text = "New Line";
            this.btnNewLine.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNewLine.UseVisualStyleBackColor = false;
            this.btnNewLine.Click += new System.EventHandler(this.BtnNewLine_Click);
            // 
            // cntlTabInst_AddI
            // 
            this.cntlTabInst_AddI.Controls.Add(this.tabAddI);
            this.cntlTabInst_AddI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cntlTabInst_AddI.Location = new Point(4, 31);
            this.cntlTabInst_AddI.Name = "cntlTabInst_AddI";
            this.cntlTabInst_AddI.Size = new Size(821, 322);
            this.cntlTabInst_AddI.TabIndex = 2;
            this.cntlTabInst_AddI.Text = "Additional Info";
            // 
            // tabAddI
            // 
            this.tabAddI.Controls.Add(this.tabAddI_Repricing);
            this.tabAddI.Controls.Add(this.tabAddI_PWK);
            this.tabAddI.Dock = DockStyle.Fill;
            this.tabAddI.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.tabAddI.ItemSize = new Size(300, 20);
            this.tabAddI.Location = new Point(0, 0);
            this.tabAddI.Name = "tabAddI";
            this.tabAddI.SelectedIndex = 0;
            this.tabAddI.Size = new Size(821, 322);
            this.tabAddI.SizeMode = TabSizeMode.Fixed;
            this.tabAddI.TabIndex = 0;
            // 
            // tabAddI_Repricing
            // 
            this.tabAddI_Repricing.BackColor = SystemColors.Control;
            this.tabAddI_Repricing.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.tabAddI_Repricing.Location = new Point(4, 24);
            this.tabAddI_Repricing.Name = "tabAddI_Repricing";
            this.tabAddI_Repricing.Padding = new Padding(3);
            this.tabAddI_Repricing.Size = new Size(813, 294);
            this.tabAddI_Repricing.TabIndex = 0;
            this.tabAddI_Repricing.Text = "Repricing";
            // 
            // tabAddI_PWK
            // 
            this.tabAddI_PWK.BackColor = SystemColors.Control;
            this.tabAddI_PWK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.tabAddI_PWK.Location = new Point(4, 24);
            this.tabAddI_PWK.Name = "tabAddI_PWK";
            this.tabAddI_PWK.Padding = new Padding(3);
            this.tabAddI_PWK.Size = new Size(813, 294);
            this.tabAddI_PWK.TabIndex = 1;
            this.tabAddI_PWK.Text = "Paperwork";
            // 
            // cntlTabInst_Adj
            // 
            this.cntlTabInst_Adj.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cntlTabInst_Adj.Location = new Point(4, 31);
            this.cntlTabInst_Adj.Name = "cntlTabInst_Adj";
            this.cntlTabInst_Adj.Size = new Size(821, 322);
            this.cntlTabInst_Adj.TabIndex = 1;
            this.cntlTabInst_Adj.Text = "Line Adjudication";
            // 
            // _lstLine_ColumnHeader_7
            // 
            this._lstLine_ColumnHeader_7.Text = "Non Covered Charge";
            this._lstLine_ColumnHeader_7.Width = 97;
            // 
            // _lstLine_ColumnHeader_6
            // 
            this._lstLine_ColumnHeader_6.Text = "Line Charge";
            this._lstLine_ColumnHeader_6.Width = 97;
            // 
            // lstLine
            // 
            this.lstLine.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstLine.BackColor = Color.Moccasin;
            this.lstLine.Columns.AddRange(new ColumnHeader[] {
            this._lstLine_ColumnHeader_1,
            this._lstLine_ColumnHeader_2,
            this._lstLine_ColumnHeader_3,
            this._lstLine_ColumnHeader_4,
            this._lstLine_ColumnHeader_5,
            this._lstLine_ColumnHeader_6,
            this._lstLine_ColumnHeader_7,
            this._lstLine_ColumnHeader_8});
            this.lstLine.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lstLine.ForeColor = SystemColors.WindowText;
            this.lstLine.FullRowSelect = true;
            this.lstLine.GridLines = true;
            this.lstLine.HideSelection = false;
            this.lstLine.Location = new Point(0, 361);
            this.lstLine.Name = "lstLine";
            this.lstLine.Size = new Size(829, 160);
            this.lstLine.TabIndex = 1;
            this.lstLine.UseCompatibleStateImageBehavior = false;
            this.lstLine.View = View.Details;
            this.lstLine.DoubleClick += new System.EventHandler(this.LstLine_DoubleClick);
            // 
            // _lstLine_ColumnHeader_1
            // 
            this._lstLine_ColumnHeader_1.Text = "Revenue Code";
            this._lstLine_ColumnHeader_1.Width = 97;
            // 
            // _lstLine_ColumnHeader_2
            // 
            this._lstLine_ColumnHeader_2.Text = "HCPC";
            this._lstLine_ColumnHeader_2.Width = 97;
            // 
            // _lstLine_ColumnHeader_3
            // 
            this._lstLine_ColumnHeader_3.Text = "From Date";
            this._lstLine_ColumnHeader_3.Width = 97;
            // 
            // _lstLine_ColumnHeader_4
            // 
            this._lstLine_ColumnHeader_4.Text = "To Date";
            this._lstLine_ColumnHeader_4.Width = 97;
            // 
            // _lstLine_ColumnHeader_5
            // 
            this._lstLine_ColumnHeader_5.Text = "Unit";
            this._lstLine_ColumnHeader_5.Width = 97;
            // 
            // CntrlInstitutionalLines
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cntlTabInst);
            this.Controls.Add(this.lstLine);
            this.Name = "CntrlInstitutionalLines";
            this.Size = new Size(832, 523);
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.grpAdditionalIdentifiers.ResumeLayout(false);
            this.grpAdditionalIdentifiers.PerformLayout();
            this.cntlTabInst_Sec.ResumeLayout(false);
            this.cntlTabInst.ResumeLayout(false);
            this.cntlTabInst_Details.ResumeLayout(false);
            this.cntlTabInst_AddI.ResumeLayout(false);
            this.tabAddI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Button btnHelp_0;
        private Label starSV205;
        private Label starSV204;
        private Label starSV203;
        private Label lblSV201;
        private Label lblSV202_1;
        private Label lblSV202_2;
        private Label lblSV202mod;
        private Label lblSV203;
        private Label lblSV206;
        private Label lblSV204;
        private Label lblSV205;
        private Label lblSV207;
        private Label lblServiceTaxAmt;
        private Label lblFacilityAmt;
        private ColumnHeader lstREF_IDQual;
        private ColumnHeader lstREF_ID;
        private Label lblRefCode;
        private Label lblRefQualifier;
        private TabPage cntlTabInst_Providers;
        private TabPage cntlTabInst_Sec;
        private ColumnHeader _lstLine_ColumnHeader_8;
        private TabPage cntlTabInst_Details;
        private TabPage cntlTabInst_AddI;
        private ColumnHeader _lstLine_ColumnHeader_7;
        private ColumnHeader _lstLine_ColumnHeader_6;
        private ColumnHeader _lstLine_ColumnHeader_1;
        private ColumnHeader _lstLine_ColumnHeader_2;
        private ColumnHeader _lstLine_ColumnHeader_3;
        private ColumnHeader _lstLine_ColumnHeader_4;
        private ColumnHeader _lstLine_ColumnHeader_5;
        private TabPage cntlTabInst_Adj;
        private ComboBox cmbSV202_1;
        private TextBox txtSV202_5;
        private TextBox txtSV202_4;
        private ComboBox cmbSV204;
        private TextBox txtSV202_6;
        private TextBox txtSV202_3;
        private Button btnLineDelete;
        private GroupBox grpDetails;
        private TextBox txtSV201Desc;
        private TextBox txtSV202_2Desc;
        private TextBox txtSV201;
        private ToolTip ToolTipMain;
        private TextBox txtSV202_2;
        private TextBox txtSV203;
        private TextBox txtSV206;
        private TextBox txtSV205;
        private TextBox txtSV207;
        private TextBox txtServiceTaxAmt;
        private TextBox txtFacilityAmt;
        private Label lblDateAssessment;
        private Label lblDate2_1;
        private Label lblDate2_2;
        private GroupBox grpAdditionalIdentifiers;
        private ComboBox cmbRefQualifier;
        private Button btnRefDelete;
        private Button btnRefSave;
        private TextBox txtRefCode;
        private ListView lstREF;
        private TabControl cntlTabInst;
        private ListView lstLine;
        private Button btnLineSave;
        private DatePickerWithNull dpDateAssessment;
        private DatePickerWithNull dpServiceDateTo;
        private DatePickerWithNull dpServiceDateFrom;
        private Button btnNewLine;
        private TabControl tabAddI;
        private TabPage tabAddI_Repricing;
        private TabPage tabAddI_PWK;
        private TextBox txtNTE;
        private Label lblNTE;
        private Button btnChooseProcedure;
    }
}
