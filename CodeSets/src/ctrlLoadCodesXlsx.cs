/*
 * Imports codes from the first worksheet of an .xlsx file into the table behind a Codeset. The
 * owner must set CodesetTable first, because its rows give the codes that already exist and its
 * column MaxLength values limit the imported text. Each used row supplies a code, a description
 * and optionally a short description, and is inserted with the type chosen in cmbType. Existing
 * and repeated codes are reported through RecordIsSkipped. HideForm fires when the import starts,
 * ProgressChanged every 50 inserts and at the end, and FinishWork last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using HIPAABase.Messages;

namespace CodeSets
{
	public class CtrlLoadCodesXlsx : UserControl
	{
		readonly Codeset _dict;
		private DataTable _codesetTable;
		private IContainer components;
		private GroupBox grpLoadCodes;
		private Button btnCancel;
		private Button btnLoad;
		private CheckBox chkFirstLineHeader;
		private Button btnChooseFile;
		private TextBox txtPath;
		private Label lblLoad;
		private Panel pnlType;
		private ComboBox cmbType;
		private Label lblType;

		/// <summary>
		/// Write-only, and it must be set before loading, or LoadCodes stops with a warning. Its
		/// schema must be loaded, since the column MaxLength values are read from it.
		/// </summary>
		public DataTable CodesetTable
		{
			set
			{
				_codesetTable = value;
			}
		}

		public CtrlLoadCodesXlsx(Codeset dict)
		{
			_dict = dict;
			InitializeComponent();
			chkFirstLineHeader.Checked = true;
			cmbType.Items.AddRange(FrmProcedureCodes.CodeTypes(dict));
			// Selects the only type, or the second one when there are several.
			cmbType.SelectedIndex = cmbType.Items.Count == 1 ? 0 : 1;
		}

		private void btnChooseFile_Click(object sender, EventArgs e)
		{
			var openFile = new OpenFileDialog {Filter = "xlsx files (*.xlsx)|*.xlsx"};
			if(txtPath.Text != "")
				openFile.FileName = txtPath.Text;
			if(openFile.ShowDialog(this) == DialogResult.OK)
			{
				txtPath.Text = openFile.FileName;
			}
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			LoadCodes();
		}

		/// <summary>
		/// Validates the inputs, then inserts the rows one by one; any unexpected exception is
		/// shown together with its stack trace.
		/// </summary>
		private void LoadCodes()
		{
			XLWorkbook workbook = null;
			try
			{
				if(cmbType.SelectedIndex == -1)
				{
					HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Type is required", "");
					cmbType.Focus();
					return;
				}
				if(!File.Exists(txtPath.Text))
				{
					HIPAABase.Messages.HIPAAMessageBox.ShowWarning("File " + txtPath.Text + " not found.", "");
					txtPath.Focus();
					return;
				}
				if(_codesetTable == null)
				{
					HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Table doesn't exists", "");
					return;
				}
				try
				{
					workbook = new XLWorkbook(txtPath.Text); //path to excel file
				}
				catch(IOException ex)
				{
					HIPAAMessageBox.ShowError(ex.Message, ex.GetType().ToString());
					return;
				}
				var worksheet = workbook.Worksheets.FirstOrDefault();
				if(worksheet == null)
				{
					HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Worksheet wasn't found in file", "");
					return;
				}
				// Inserting with a type and building code-type keys both depend on a TYPE column;
				// the short description is used only when a SHORT_DESC column exists.
				bool typeIsUsed = _codesetTable.Columns.Contains("TYPE");
				bool shortDescriptionIsUsed = _codesetTable.Columns.Contains("SHORT_DESC");
				int codeLength = _codesetTable.Columns[_dict.CodeField].MaxLength;
				int descriptionLength = _codesetTable.Columns[_dict.DescriptionField].MaxLength;
				int shortDescriptionLength = 0;
				if(shortDescriptionIsUsed)
					shortDescriptionLength = _codesetTable.Columns["SHORT_DESC"].MaxLength;
				var firstRowUsed = worksheet.FirstRowUsed();
				if(firstRowUsed == null)
				{
					HIPAABase.Messages.HIPAAMessageBox.ShowWarning("No data in file", "");
					return;
				}
				OnHideForm(EventArgs.Empty);
				int countAdded = 0;
				// Key for an existing row: code-type, such as A1-ADA, when both the TYPE column
				// and TypeFieldIsUsed apply, otherwise the code alone. New keys are appended
				// below, so a code repeated in the file is skipped after its first insert.
				List<string> existsCodeTypes = _codesetTable.AsEnumerable().Select(r => typeIsUsed && _dict.TypeFieldIsUsed ? r.Field<string>(_dict.CodeField) + "-" + r.Field<string>(_dict.TypeField) : r.Field<string>(_dict.CodeField)).ToList();
				foreach(IXLRow row in worksheet.RowsUsed())
				{
					// Only sheet row 1 counts as the header, whichever row the data starts on.
					if(chkFirstLineHeader.Checked && row.RowNumber() == 1)
						continue;
					int i = 0;
					// CellsUsed skips empty cells, so values shift left: with A empty, B = X and C
					// = Y, X becomes the code and Y the description. Rows with fewer than two used
					// cells are ignored.
					string[] cellValues = new string[row.CellsUsed().Count()];
					if(cellValues.Count() >= 2)
					{
						foreach(IXLCell cell in row.CellsUsed())
						{
							cellValues[i] = cell.GetString();
							i++;
						}
						// Cuts the value to the column's MaxLength; with MaxLength 5, ABCDEFG
						// becomes ABCDE.
						if(cellValues[0].Length >= codeLength)
							cellValues[0] = cellValues[0].Substring(0, codeLength);
						if(cellValues[1].Length >= descriptionLength)
							cellValues[1] = cellValues[1].Substring(0, descriptionLength);
						if(shortDescriptionIsUsed && cellValues.Count() > 2)
						{
							if(cellValues[2].Length >= shortDescriptionLength)
								cellValues[2] = cellValues[2].Substring(0, shortDescriptionLength);
						}
						// Built the same way as the keys of existing rows, so Contains compares
						// like with like.
						string codeKey = typeIsUsed && _dict.TypeFieldIsUsed ? cellValues[0] + "-" + cmbType.Text : cellValues[0];
						if(existsCodeTypes.Contains(codeKey))
						{
							OnRecordIsSkipped(new RecordIsSkippedEventArgs(cellValues[0], true));
							continue;
						}
						if(typeIsUsed)
						{
							if(shortDescriptionIsUsed)
							{
								if(!_dict.SaveCodeToDatabase(cellValues[0], cellValues[1], cellValues.Count() > 2 ? cellValues[2] : "", cmbType.Text))
									break;
								countAdded++;
							}
							else
							{
								if(!_dict.SaveCodeToDatabase(cellValues[0], cellValues[1], cmbType.Text))
									break;
								countAdded++;
							}
						}
						else
						{
							if(!_dict.SaveCodeToDatabase(cellValues[0], cellValues[1]))
								break;
							countAdded++;
						}
						existsCodeTypes.Add(codeKey);
						// Reports at 50, 100 and so on; the call after the loop reports the final
						// count, such as 137.
						if(countAdded % 50 == 0)
							OnProgressChanged(new ProgressEventArgs(countAdded));
					}
				}
				OnProgressChanged(new ProgressEventArgs(countAdded));
				OnFinishWork(EventArgs.Empty);
			}
			catch(Exception ex)
			{
				HIPAABase.Messages.HIPAAMessageBox.ShowError(ex.Message + Environment.NewLine + ex.StackTrace, ex.GetType().ToString());
			}
			finally
			{
				workbook?.Dispose();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel raises only HideForm, not FinishWork.
			OnHideForm(e);
		}

		public event EventHandler FinishWork;

		private void OnFinishWork(EventArgs e)
		{
			FinishWork?.Invoke(this, e);
		}

		public event EventHandler HideForm;

		private void OnHideForm(EventArgs e)
		{
			HideForm?.Invoke(this, e);
		}

		public event EventHandler<ProgressEventArgs> ProgressChanged;

		private void OnProgressChanged(ProgressEventArgs e)
		{
			ProgressChanged?.Invoke(this, e);
		}

		public event EventHandler<RecordIsSkippedEventArgs> RecordIsSkipped;

		protected virtual void OnRecordIsSkipped(RecordIsSkippedEventArgs e)
		{
			RecordIsSkipped?.Invoke(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.grpLoadCodes = new System.Windows.Forms.GroupBox();
			this.pnlType = new System.Windows.Forms.Panel();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.chkFirstLineHeader = new System.Windows.Forms.CheckBox();
			this.btnChooseFile = new System.Windows.Forms.Button();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.lblLoad = new System.Windows.Forms.Label();
			this.grpLoadCodes.SuspendLayout();
			this.pnlType.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpLoadCodes
			// 
			this.grpLoadCodes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpLoadCodes.Controls.Add(this.pnlType);
			this.grpLoadCodes.Controls.Add(this.lblType);
			this.grpLoadCodes.Controls.Add(this.btnCancel);
			this.grpLoadCodes.Controls.Add(this.btnLoad);
			this.grpLoadCodes.Controls.Add(this.chkFirstLineHeader);
			this.grpLoadCodes.Controls.Add(this.btnChooseFile);
			this.grpLoadCodes.Controls.Add(this.txtPath);
			this.grpLoadCodes.Controls.Add(this.lblLoad);
			this.grpLoadCodes.Location = new System.Drawing.Point(0, -3);
			this.grpLoadCodes.Name = "grpLoadCodes";
			this.grpLoadCodes.Size = new System.Drawing.Size(734, 94);
			this.grpLoadCodes.TabIndex = 4;
			this.grpLoadCodes.TabStop = false;
			// 
			// pnlType
			// 
			this.pnlType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlType.Controls.Add(this.cmbType);
			this.pnlType.Location = new System.Drawing.Point(170, 35);
			this.pnlType.Name = "pnlType";
			this.pnlType.Size = new System.Drawing.Size(126, 26);
			this.pnlType.TabIndex = 24;
			// 
			// cmbType
			// 
			this.cmbType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Location = new System.Drawing.Point(0, 0);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(124, 23);
			this.cmbType.TabIndex = 21;
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblType.Location = new System.Drawing.Point(94, 40);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(72, 13);
			this.lblType.TabIndex = 23;
			this.lblType.Text = "Code Type:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(556, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(172, 23);
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoad.Location = new System.Drawing.Point(556, 35);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(171, 23);
			this.btnLoad.TabIndex = 15;
			this.btnLoad.Text = "Load Codes";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// chkFirstLineHeader
			// 
			this.chkFirstLineHeader.AutoSize = true;
			this.chkFirstLineHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.chkFirstLineHeader.Location = new System.Drawing.Point(308, 38);
			this.chkFirstLineHeader.Name = "chkFirstLineHeader";
			this.chkFirstLineHeader.Size = new System.Drawing.Size(212, 19);
			this.chkFirstLineHeader.TabIndex = 3;
			this.chkFirstLineHeader.Text = "First line in table contains headers";
			this.chkFirstLineHeader.UseVisualStyleBackColor = true;
			// 
			// btnChooseFile
			// 
			this.btnChooseFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChooseFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnChooseFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnChooseFile.Location = new System.Drawing.Point(696, 11);
			this.btnChooseFile.Name = "btnChooseFile";
			this.btnChooseFile.Size = new System.Drawing.Size(31, 20);
			this.btnChooseFile.TabIndex = 2;
			this.btnChooseFile.Text = "...";
			this.btnChooseFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnChooseFile.UseVisualStyleBackColor = true;
			this.btnChooseFile.Click += new System.EventHandler(this.btnChooseFile_Click);
			// 
			// txtPath
			// 
			this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.txtPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPath.Location = new System.Drawing.Point(170, 11);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(527, 20);
			this.txtPath.TabIndex = 1;
			// 
			// lblLoad
			// 
			this.lblLoad.AutoSize = true;
			this.lblLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblLoad.Location = new System.Drawing.Point(7, 14);
			this.lblLoad.Name = "lblLoad";
			this.lblLoad.Size = new System.Drawing.Size(157, 15);
			this.lblLoad.TabIndex = 0;
			this.lblLoad.Text = "Load Codes from XLSX file:";
			// 
			// CtrlLoadCodesXlsx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpLoadCodes);
			this.Name = "CtrlLoadCodesXlsx";
			this.Size = new System.Drawing.Size(734, 94);
			this.grpLoadCodes.ResumeLayout(false);
			this.grpLoadCodes.PerformLayout();
			this.pnlType.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
