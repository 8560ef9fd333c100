namespace CodeSets
{
	partial class FrmChooseCodes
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvCodes = new System.Windows.Forms.DataGridView();
			this.dgcCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvCodes
			// 
			this.dgvCodes.AllowUserToAddRows = false;
			this.dgvCodes.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvCodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dgcCode,
				this.dgcDescription,
				this.dgcType});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvCodes.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvCodes.Location = new System.Drawing.Point(0, 0);
			this.dgvCodes.MultiSelect = false;
			this.dgvCodes.Name = "dgvCodes";
			this.dgvCodes.ReadOnly = true;
			this.dgvCodes.RowHeadersVisible = false;
			this.dgvCodes.Size = new System.Drawing.Size(528, 543);
			this.dgvCodes.TabIndex = 5;
			this.dgvCodes.DoubleClick += new System.EventHandler(this.DgvCodes_DoubleClick);
			// 
			// dgcCode
			// 
			this.dgcCode.HeaderText = "Code";
			this.dgcCode.Name = "dgcCode";
			this.dgcCode.ReadOnly = true;
			this.dgcCode.Width = 150;
			// 
			// dgcDescription
			// 
			this.dgcDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgcDescription.HeaderText = "Description";
			this.dgcDescription.Name = "dgcDescription";
			this.dgcDescription.ReadOnly = true;
			// 
			// dgcType
			// 
			this.dgcType.HeaderText = "Type";
			this.dgcType.Name = "dgcType";
			this.dgcType.ReadOnly = true;
			// 
			// FrmChooseCodes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(528, 543);
			this.Controls.Add(this.dgvCodes);
			this.Name = "FrmChooseCodes";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Codes";
			this.Load += new System.EventHandler(this.FrmCodes_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.DataGridView dgvCodes;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcType;
	}
}
