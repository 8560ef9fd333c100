using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimMaster.DataImport
{
	partial class FrmExcelImportSetup
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Frame5 = new GroupBox { Text = "Description", Dock = DockStyle.Fill };
			lblDescription = new Label { Dock = DockStyle.Fill };
			tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
			lblHeader = new Label { Text = "Claim Header Fields", AutoSize = true };
			lblDetail = new Label { Text = "Claim Detail Fields", AutoSize = true };
			tvwHeader = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill, ShowNodeToolTips = true };
			tvwDetail = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill, ShowNodeToolTips = true };
			optXlsx = new RadioButton { Text = "Excel (xlsx)", AutoSize = true, Location = new Point(5, 5) };
			optCSV = new RadioButton { Text = "CSV", AutoSize = true, Location = new Point(110, 5) };
			tableLayoutPanel3 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
			cmdSaveFields = new Button { Text = "Save", AutoSize = true };
			cmdEmptyFile = new Button { Text = "Create Empty File", AutoSize = true };
			cmdCancel = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
			cmdHelp = new Button { Text = "Help", AutoSize = true };
			tableLayoutPanel5 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1, AutoSize = true };
			cmdHeaderAll = new Button { Text = "All", AutoSize = true };
			cmdHeaderNone = new Button { Text = "None", AutoSize = true };
			btnHeaderRequiredField = new Button { Text = "Required", AutoSize = true };
			tableLayoutPanel6 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1, AutoSize = true };
			cmdDetailAll = new Button { Text = "All", AutoSize = true };
			cmdDetailNone = new Button { Text = "None", AutoSize = true };
			btnDetailRequiredField = new Button { Text = "Required", AutoSize = true };
			chkSelectedOnly = new CheckBox { Text = "Show selected fields only", AutoSize = true, Location = new Point(5, 18) };
			chkSingleSheet = new RadioButton { Text = "Single sheet", AutoSize = true, Location = new Point(5, 5), Checked = true };
			chkMultiSheet = new RadioButton { Text = "Header and detail sheets", AutoSize = true, Location = new Point(110, 5) };
			groupBox1 = new GroupBox { Text = "Auto populate", Dock = DockStyle.Fill };
			panel3 = new Panel { Dock = DockStyle.Top, Height = 26 };
			label3 = new Label { Text = "Patient", AutoSize = true, Location = new Point(5, 6) };
			rbPatientYes = new RadioButton { Text = "Yes", AutoSize = true, Location = new Point(70, 4) };
			rbPatientNo = new RadioButton { Text = "No", AutoSize = true, Location = new Point(120, 4), Checked = true };
			panel4 = new Panel { Dock = DockStyle.Top, Height = 26 };
			label6 = new Label { Text = "Payer", AutoSize = true, Location = new Point(5, 6) };
			rbPayerYes = new RadioButton { Text = "Yes", AutoSize = true, Location = new Point(70, 4) };
			rbPayerNo = new RadioButton { Text = "No", AutoSize = true, Location = new Point(120, 4), Checked = true };
			tableLayoutPanel2 = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 110, ColumnCount = 4, RowCount = 1 };
			groupBox4 = new GroupBox { Text = "View", Dock = DockStyle.Fill };
			groupBox2 = new GroupBox { Text = "Empty file", Dock = DockStyle.Fill };
			panel1 = new Panel { Dock = DockStyle.Top, Height = 28 };
			pnlSheetType = new Panel { Dock = DockStyle.Top, Height = 28 };
			panel2 = new Panel { Dock = DockStyle.Bottom, Height = 36 };

			SuspendLayout();
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			tableLayoutPanel1.Controls.Add(lblHeader, 0, 0);
			tableLayoutPanel1.Controls.Add(lblDetail, 1, 0);
			tableLayoutPanel1.Controls.Add(tvwHeader, 0, 1);
			tableLayoutPanel1.Controls.Add(tvwDetail, 1, 1);
			tableLayoutPanel5.Controls.AddRange(new Control[] { cmdHeaderAll, cmdHeaderNone, btnHeaderRequiredField });
			tableLayoutPanel6.Controls.AddRange(new Control[] { cmdDetailAll, cmdDetailNone, btnDetailRequiredField });
			tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 0, 2);
			tableLayoutPanel1.Controls.Add(tableLayoutPanel6, 1, 2);

			panel1.Controls.AddRange(new Control[] { optXlsx, optCSV });
			pnlSheetType.Controls.AddRange(new Control[] { chkSingleSheet, chkMultiSheet });
			groupBox2.Controls.AddRange(new Control[] { pnlSheetType, panel1 });
			panel3.Controls.AddRange(new Control[] { label3, rbPatientYes, rbPatientNo });
			panel4.Controls.AddRange(new Control[] { label6, rbPayerYes, rbPayerNo });
			groupBox1.Controls.AddRange(new Control[] { panel4, panel3 });
			groupBox4.Controls.Add(chkSelectedOnly);
			Frame5.Controls.Add(lblDescription);
			tableLayoutPanel2.Controls.AddRange(new Control[] { groupBox2, groupBox1, groupBox4, Frame5 });
			tableLayoutPanel3.Controls.AddRange(new Control[] { cmdSaveFields, cmdEmptyFile, cmdHelp, cmdCancel });
			panel2.Controls.Add(tableLayoutPanel3);

			Controls.Add(tableLayoutPanel1);
			Controls.Add(tableLayoutPanel2);
			Controls.Add(panel2);
			Text = "Spreadsheet Import Setup";
			ClientSize = new Size(900, 650);
			StartPosition = FormStartPosition.CenterParent;
			CancelButton = cmdCancel;

			Load += FrmExcelImportSetup_Load;
			cmdSaveFields.Click += CmdSaveFields_Click;
			cmdEmptyFile.Click += CmdEmptyFile_Click;
			cmdHeaderAll.Click += CmdHeaderAll_Click;
			cmdHeaderNone.Click += CmdHeaderNone_Click;
			cmdDetailAll.Click += CmdDetailAll_Click;
			cmdDetailNone.Click += CmdDetailNone_Click;
			chkSelectedOnly.CheckedChanged += ChkSelectedOnly_CheckedChanged;
			optXlsx.Click += OptFileType_Click;
			optCSV.Click += OptFileType_Click;
			btnHeaderRequiredField.Click += btnHeaderRequiredField_Click;
			btnDetailRequiredField.Click += btnDetailRequiredField_Click;
			tvwHeader.AfterCheck += TvwHeader_AfterCheck;
			tvwDetail.AfterCheck += TvwDetail_AfterCheck;
			tvwHeader.NodeMouseClick += tvwHeader_NodeMouseClick;
			tvwDetail.NodeMouseClick += tvwDetail_NodeMouseClick;
			tvwHeader.AfterSelect += tvwHeader_AfterSelect;
			tvwHeader.NodeMouseHover += tvwHeader_NodeMouseHover;
			cmdHelp.Click += cmdHelp_Click;
			ResumeLayout(false);
		}
	}
}
