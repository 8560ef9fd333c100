namespace HIPAAEntryUtils
{
    partial class CntrlRefGrid
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpReqRef = new System.Windows.Forms.GroupBox();
            this.dgvREF = new System.Windows.Forms.DataGridView();
            this.dgvColIdQual = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColState = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grpReqRef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvREF)).BeginInit();
            this.SuspendLayout();
            // 
            // grpReqRef
            // 
            this.grpReqRef.Controls.Add(this.dgvREF);
            this.grpReqRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReqRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpReqRef.Location = new System.Drawing.Point(0, 0);
            this.grpReqRef.Name = "grpReqRef";
            this.grpReqRef.Size = new System.Drawing.Size(823, 170);
            this.grpReqRef.TabIndex = 2;
            this.grpReqRef.TabStop = false;
            this.grpReqRef.Text = "Additional Identifiers (REF):";
            // 
            // dgvREF
            // 
            this.dgvREF.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvREF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ButtonShadow;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvREF.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvREF.ColumnHeadersHeight = 25;
            this.dgvREF.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColIdQual,
            this.dgvColID,
            this.dgvColState});
            this.dgvREF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvREF.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvREF.Location = new System.Drawing.Point(3, 16);
            this.dgvREF.Name = "dgvREF";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgvREF.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvREF.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvREF.Size = new System.Drawing.Size(817, 151);
            this.dgvREF.TabIndex = 40;
            this.dgvREF.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvREF_CellEndEdit);
            this.dgvREF.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DgvREF_CellValidating);
            this.dgvREF.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvREF_CurrentCellDirtyStateChanged);
            this.dgvREF.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DgvREF_EditingControlShowing);
            this.dgvREF.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgvREF_RowValidating);
            this.dgvREF.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DgvREF_UserAddedRow);
            this.dgvREF.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DgvREF_UserDeletedRow);
            // 
            // dgvColIdQual
            // 
            this.dgvColIdQual.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvColIdQual.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvColIdQual.FillWeight = 33F;
            this.dgvColIdQual.HeaderText = "ID Qualifier";
            this.dgvColIdQual.Name = "dgvColIdQual";
            this.dgvColIdQual.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColIdQual.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvColID
            // 
            this.dgvColID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvColID.FillWeight = 33F;
            this.dgvColID.HeaderText = "ID Code";
            this.dgvColID.Name = "dgvColID";
            // 
            // dgvColState
            // 
            this.dgvColState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvColState.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvColState.FillWeight = 33F;
            this.dgvColState.HeaderText = "License No. State";
            this.dgvColState.Name = "dgvColState";
            this.dgvColState.ReadOnly = true;
            this.dgvColState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CntrlRefGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpReqRef);
            this.Name = "CntrlRefGrid";
            this.Size = new System.Drawing.Size(823, 170);
            this.grpReqRef.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvREF)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox grpReqRef;
        private System.Windows.Forms.DataGridView dgvREF;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvColIdQual;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColID;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvColState;
    }
}
