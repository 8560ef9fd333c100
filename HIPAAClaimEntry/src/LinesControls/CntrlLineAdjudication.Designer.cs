namespace HIPAAClaimEntry.LinesControls
{
    partial class CntrlLineAdjudication
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpSVD = new System.Windows.Forms.GroupBox();
            this.lblPayerID = new System.Windows.Forms.Label();
            this.cmbPayerID = new System.Windows.Forms.ComboBox();
            this.lblPaid = new System.Windows.Forms.Label();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.lblProcedure = new System.Windows.Forms.Label();
            this.txtProcQual = new System.Windows.Forms.TextBox();
            this.txtProcCode = new System.Windows.Forms.TextBox();
            this.lblModifiers = new System.Windows.Forms.Label();
            this.txtModifiers = new System.Windows.Forms.TextBox();
            this.lblRevenueCode = new System.Windows.Forms.Label();
            this.txtRevenueCode = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblBundledLine = new System.Windows.Forms.Label();
            this.txtBundledLine = new System.Windows.Forms.TextBox();
            this.lblAdjudicationDate = new System.Windows.Forms.Label();
            this.dpAdjudicationDate = new HipaaCustomControls.DatePickerWithNull();
            this.lblRemaining = new System.Windows.Forms.Label();
            this.txtRemaining = new System.Windows.Forms.TextBox();
            this.gridCAS = new System.Windows.Forms.DataGridView();
            this.colGroup = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colReason = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lstSVD = new System.Windows.Forms.ListView();
            this.colPayer = new System.Windows.Forms.ColumnHeader();
            this.colPaid = new System.Windows.Forms.ColumnHeader();
            this.colProcedure = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.gridCAS)).BeginInit();
            this.grpSVD.SuspendLayout();
            this.SuspendLayout();
            //
            // grpSVD
            //
            this.grpSVD.Controls.Add(this.lblPayerID);
            this.grpSVD.Controls.Add(this.cmbPayerID);
            this.grpSVD.Controls.Add(this.lblPaid);
            this.grpSVD.Controls.Add(this.txtPaid);
            this.grpSVD.Controls.Add(this.lblProcedure);
            this.grpSVD.Controls.Add(this.txtProcQual);
            this.grpSVD.Controls.Add(this.txtProcCode);
            this.grpSVD.Controls.Add(this.lblModifiers);
            this.grpSVD.Controls.Add(this.txtModifiers);
            this.grpSVD.Controls.Add(this.lblRevenueCode);
            this.grpSVD.Controls.Add(this.txtRevenueCode);
            this.grpSVD.Controls.Add(this.lblUnits);
            this.grpSVD.Controls.Add(this.txtUnits);
            this.grpSVD.Controls.Add(this.lblBundledLine);
            this.grpSVD.Controls.Add(this.txtBundledLine);
            this.grpSVD.Controls.Add(this.lblAdjudicationDate);
            this.grpSVD.Controls.Add(this.dpAdjudicationDate);
            this.grpSVD.Controls.Add(this.lblRemaining);
            this.grpSVD.Controls.Add(this.txtRemaining);
            this.grpSVD.Controls.Add(this.gridCAS);
            this.grpSVD.Controls.Add(this.btnSave);
            this.grpSVD.Controls.Add(this.btnDelete);
            this.grpSVD.Controls.Add(this.btnClear);
            this.grpSVD.Location = new System.Drawing.Point(3, 3);
            this.grpSVD.Name = "grpSVD";
            this.grpSVD.Size = new System.Drawing.Size(810, 290);
            this.grpSVD.Text = "Line Adjudication Information (SVD, CAS, DTP, AMT)";
            //
            // labels and inputs
            //
            this.lblPayerID.AutoSize = true;
            this.lblPayerID.Location = new System.Drawing.Point(10, 25);
            this.lblPayerID.Text = "Payer ID:";
            this.cmbPayerID.Location = new System.Drawing.Point(140, 22);
            this.cmbPayerID.Name = "cmbPayerID";
            this.cmbPayerID.Size = new System.Drawing.Size(200, 24);
            this.lblPaid.AutoSize = true;
            this.lblPaid.Location = new System.Drawing.Point(400, 25);
            this.lblPaid.Text = "Paid Amount:";
            this.txtPaid.Location = new System.Drawing.Point(540, 22);
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Size = new System.Drawing.Size(120, 22);
            this.lblProcedure.AutoSize = true;
            this.lblProcedure.Location = new System.Drawing.Point(10, 55);
            this.lblProcedure.Text = "Procedure (Qual/Code):";
            this.txtProcQual.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProcQual.Location = new System.Drawing.Point(140, 52);
            this.txtProcQual.Name = "txtProcQual";
            this.txtProcQual.Size = new System.Drawing.Size(40, 22);
            this.txtProcCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProcCode.Location = new System.Drawing.Point(190, 52);
            this.txtProcCode.Name = "txtProcCode";
            this.txtProcCode.Size = new System.Drawing.Size(150, 22);
            this.lblModifiers.AutoSize = true;
            this.lblModifiers.Location = new System.Drawing.Point(400, 55);
            this.lblModifiers.Text = "Modifiers:";
            this.txtModifiers.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtModifiers.Location = new System.Drawing.Point(540, 52);
            this.txtModifiers.Name = "txtModifiers";
            this.txtModifiers.Size = new System.Drawing.Size(160, 22);
            this.lblRevenueCode.AutoSize = true;
            this.lblRevenueCode.Location = new System.Drawing.Point(10, 85);
            this.lblRevenueCode.Text = "Revenue Code:";
            this.txtRevenueCode.Location = new System.Drawing.Point(140, 82);
            this.txtRevenueCode.Name = "txtRevenueCode";
            this.txtRevenueCode.Size = new System.Drawing.Size(80, 22);
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(400, 85);
            this.lblUnits.Text = "Paid Units:";
            this.txtUnits.Location = new System.Drawing.Point(540, 82);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(80, 22);
            this.lblBundledLine.AutoSize = true;
            this.lblBundledLine.Location = new System.Drawing.Point(10, 115);
            this.lblBundledLine.Text = "Bundled Line No:";
            this.txtBundledLine.Location = new System.Drawing.Point(140, 112);
            this.txtBundledLine.Name = "txtBundledLine";
            this.txtBundledLine.Size = new System.Drawing.Size(80, 22);
            this.lblAdjudicationDate.AutoSize = true;
            this.lblAdjudicationDate.Location = new System.Drawing.Point(400, 115);
            this.lblAdjudicationDate.Text = "Adjudication Date:";
            this.dpAdjudicationDate.Location = new System.Drawing.Point(540, 112);
            this.dpAdjudicationDate.Name = "dpAdjudicationDate";
            this.dpAdjudicationDate.Size = new System.Drawing.Size(130, 22);
            this.lblRemaining.AutoSize = true;
            this.lblRemaining.Location = new System.Drawing.Point(10, 145);
            this.lblRemaining.Text = "Remaining Liability:";
            this.txtRemaining.Location = new System.Drawing.Point(140, 142);
            this.txtRemaining.Name = "txtRemaining";
            this.txtRemaining.Size = new System.Drawing.Size(120, 22);
            //
            // gridCAS
            //
            this.colGroup.HeaderText = "Group";
            this.colGroup.Width = 200;
            this.colReason.HeaderText = "Reason";
            this.colReason.Width = 300;
            this.colAmount.HeaderText = "Amount";
            this.colQuantity.HeaderText = "Quantity";
            this.gridCAS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGroup, this.colReason, this.colAmount, this.colQuantity });
            this.gridCAS.Location = new System.Drawing.Point(10, 172);
            this.gridCAS.Name = "gridCAS";
            this.gridCAS.Size = new System.Drawing.Size(700, 110);
            this.btnSave.Location = new System.Drawing.Point(720, 172);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.Text = "Add";
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.btnDelete.Location = new System.Drawing.Point(720, 206);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 28);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.btnClear.Location = new System.Drawing.Point(720, 240);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 28);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            //
            // lstSVD
            //
            this.colPayer.Text = "Payer ID";
            this.colPayer.Width = 150;
            this.colPaid.Text = "Paid";
            this.colPaid.Width = 100;
            this.colProcedure.Text = "Procedure";
            this.colProcedure.Width = 200;
            this.colDate.Text = "Adjudication Date";
            this.colDate.Width = 130;
            this.lstSVD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colPayer, this.colPaid, this.colProcedure, this.colDate });
            this.lstSVD.FullRowSelect = true;
            this.lstSVD.HideSelection = false;
            this.lstSVD.Location = new System.Drawing.Point(3, 298);
            this.lstSVD.Name = "lstSVD";
            this.lstSVD.Size = new System.Drawing.Size(810, 110);
            this.lstSVD.View = System.Windows.Forms.View.Details;
            this.lstSVD.DoubleClick += new System.EventHandler(this.LstSVD_DoubleClick);
            //
            // CntrlLineAdjudication
            //
            this.Controls.Add(this.grpSVD);
            this.Controls.Add(this.lstSVD);
            this.Name = "CntrlLineAdjudication";
            this.Size = new System.Drawing.Size(820, 415);
            ((System.ComponentModel.ISupportInitialize)(this.gridCAS)).EndInit();
            this.grpSVD.ResumeLayout(false);
            this.grpSVD.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpSVD;
        private System.Windows.Forms.Label lblPayerID;
        private System.Windows.Forms.ComboBox cmbPayerID;
        private System.Windows.Forms.Label lblPaid;
        private System.Windows.Forms.TextBox txtPaid;
        private System.Windows.Forms.Label lblProcedure;
        private System.Windows.Forms.TextBox txtProcQual;
        private System.Windows.Forms.TextBox txtProcCode;
        private System.Windows.Forms.Label lblModifiers;
        private System.Windows.Forms.TextBox txtModifiers;
        private System.Windows.Forms.Label lblRevenueCode;
        private System.Windows.Forms.TextBox txtRevenueCode;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblBundledLine;
        private System.Windows.Forms.TextBox txtBundledLine;
        private System.Windows.Forms.Label lblAdjudicationDate;
        private HipaaCustomControls.DatePickerWithNull dpAdjudicationDate;
        private System.Windows.Forms.Label lblRemaining;
        private System.Windows.Forms.TextBox txtRemaining;
        private System.Windows.Forms.DataGridView gridCAS;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup;
        private System.Windows.Forms.DataGridViewComboBoxColumn colReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ListView lstSVD;
        private System.Windows.Forms.ColumnHeader colPayer;
        private System.Windows.Forms.ColumnHeader colPaid;
        private System.Windows.Forms.ColumnHeader colProcedure;
        private System.Windows.Forms.ColumnHeader colDate;
    }
}
