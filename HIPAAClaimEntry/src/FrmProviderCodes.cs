/*
 * Shows a read-only two-column grid of codes and descriptions loaded from the dictionary XML file,
 * using the table named when the form is built. A caller can set SelectedItem before the form
 * loads, and the grid then highlights the rows whose code matches it. Double-clicking a row copies
 * that row's code and description into Code and Description and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Data;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimEntry
{
    internal class FrmProviderCodes : System.Windows.Forms.Form
    {
        /// <summary>
        /// The XML file can hold several tables, and this name picks the one bound to the grid.
        /// </summary>
        readonly string strTableName;
        DataSet ds;
        string filePath;
        /// <summary>
        /// Load is the only place this is read, so set it before the form is shown. It is matched
        /// against the Code column without regard to case.
        /// </summary>
        public string SelectedItem { get; set; }
        public string Code { get; private set; }
        public string Description { get; private set; }
        private IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dgcCode;
        private DataGridViewTextBoxColumn dgcDescription;

        public FrmProviderCodes(string tableName)
        {
            InitializeComponent();
            strTableName = tableName;
            // Keeps the grid to the two designer columns. Without this, binding would add a column
            // for every field of the table.
            dataGridView1.AutoGenerateColumns = false;
        }

        private void FrmCodes_Load(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.Rows.Clear();
                ds = new DataSet();
                filePath = DictionariesUtil.filePath;
                // A missing dictionary file leaves the grid empty and shows no error.
                if (!File.Exists(filePath))
                {
                    return;
                }
                ds.ReadXml(filePath);
                // The code column binds to the table's "value" field and the description column to
                // its "description" field; the table is bound after them, as Mono's grid binds its
                // columns only when the DataSource is set.
                dgcCode.DataPropertyName = "value";
                dgcDescription.DataPropertyName = "description";
                dataGridView1.DataSource = ds.Tables[strTableName];

                if (!string.IsNullOrEmpty(SelectedItem))
                {
                    // Every matching row is coloured, not only the first one. For example,
                    // SelectedItem "ab" highlights a row whose code is "AB".
                    foreach (DataGridViewRow r in dataGridView1.Rows)
                    {
                        if (r.Cells[0] == null || string.IsNullOrEmpty(Convert.ToString(r.Cells[0].Value))) continue;

                        if (Convert.ToString(r.Cells[0].Value).ToLower() != SelectedItem.ToLower()) continue;
                        r.DefaultCellStyle.BackColor = Color.SlateBlue;
                        r.DefaultCellStyle.ForeColor = Color.White;
                    }
                }
            }
            catch (Exception be)
            {
                LogEntry.MessageBoxWithError(be);
            }
        }

        private void DataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // Ignores a double-click when there is no current row, as on an empty grid.
            if (dataGridView1.CurrentRow == null) return;
            // Ignores a double-click that did not land on a row cell, such as a header or empty area.
            Point pt = dataGridView1.PointToClient(Control.MousePosition);
            if (dataGridView1.HitTest(pt.X, pt.Y).Type != DataGridViewHitTestType.Cell) return;

            Code = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            Description = dataGridView1.CurrentRow.Cells[1].Value.ToString();
            ds.Dispose();
            // Setting DialogResult on a modal form closes it, and the caller then reads Code and
            // Description.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.dgcCode = new DataGridViewTextBoxColumn();
            this.dgcDescription = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.dgcCode,
            this.dgcDescription});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(528, 543);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.DoubleClick += new EventHandler(this.DataGridView1_DoubleClick);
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
            this.dgcDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgcDescription.HeaderText = "Description";
            this.dgcDescription.Name = "dgcDescription";
            this.dgcDescription.ReadOnly = true;
            // 
            // frmProviderCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 543);
            this.Controls.Add(this.dataGridView1);
            this.Name = "frmProviderCodes";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Codes";
            this.Load += new EventHandler(this.FrmCodes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
