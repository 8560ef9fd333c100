/*
 * Windows Forms screen that maps database claim fields to spreadsheet column headers, saves that
 * mapping, and imports spreadsheet rows as claims with service lines. ReadExcelSingleSheetFile
 * fills lstImportColumn with the first sheet's headers. Getdata, ShowOnlyRequiredField and
 * GetDataHideShowRow then build one TableLayoutPanel per field group inside parentPanel; each row
 * pairs a label, whose Tag carries the field's metadata, with a combo bound to that header list.
 * Save, required-field checks and import all read the choices back by grid position, so the combos
 * must exist before those buttons act. The saved mapping lives in
 * Import_FieldMaster/Import_FieldMapping, keyed by the id held in lblId; ImportData writes to
 * EDI_Claims and EDI_ClaimDetail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HIPAAUtilities;
using HIPAAClaimMaster.Classes;
using HIPAABase.Messages;
using HIPAAUtilities.Database;
using HIPAAUtilities.ImportData;

namespace HIPAAClaimMaster
{
    public partial class FrmImportExcelData : Form
    {
        /// <summary>
        /// Root folder for stored spreadsheet copies: the common application data folder plus
        /// HIPAASuite\&lt;product name&gt;\Import_Excel\, ending in a backslash. The constructor
        /// creates it. Saving a configuration copies the chosen file here under a new GUID name,
        /// and MappingSelect looks that stored name up here again.
        /// </summary>
        private string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\HIPAASuite\\" + Application.ProductName + "\\Import_Excel\\";
        /// <summary>
        /// Entries shown in every mapping combo. BtnBrowse_Click and MappingSelect replace it with
        /// a single "--Select--" entry whose value is "0", and ReadExcelSingleSheetFile then
        /// appends one entry per distinct header. The value "0" is what all the readers treat as
        /// "not mapped". Each combo is bound to the list instance that was current when the combo
        /// was built, so assigning a new list later does not change combos that already exist.
        /// </summary>
        public List<DataDropDown> lstImportColumn = new List<DataDropDown>();

        public string FileName { get; set; }

        /// <summary>
        /// Import counters, reset by ClearImportData and raised by ImportData (one per spreadsheet
        /// row that reaches an outcome). After the status dialog closes they are copied into the
        /// GBClaimInfo labels.
        /// </summary>
        public long TotalNoOfSuccessClaims { get; set; }

        public long TotalNoOfFailClaims { get; set; }

        public double TotalAmount { get; set; }

        /// <summary>
        /// Saved mapping loaded by MappingSelect: OriginField is the database field, MappingField
        /// is the spreadsheet header. When this list is non-empty, BtnBrowse_Click only loads data
        /// and keeps the current panels; BtnNewExcel_Click empties it so a browse starts a fresh
        /// mapping.
        /// </summary>
        public List<FieldMapping> LstMpappedField { get; set; }
        /// <summary>
        /// Status texts and column names for the result tables that ImportData hands to the status
        /// dialog; COL_CLAIMID ties each service-line result row to the claim id it was inserted
        /// under.
        /// </summary>
        private const string ROW_PROCESS_SUCCESS = "Success";
        private const string ROW_PROCESS_FAILED = "Failed";
        private const string COL_ERROR_MESSAGE = "ErrorMessage";
        private const string COL_STATUS = "Status";
        private const string COL_CLAIMID = "ClaimId";
        /// <summary>
        /// Last vertical scroll offset of parentPanel, recorded by the wheel and scroll handlers
        /// and written back after a configuration save.
        /// </summary>
        private int ParentPanelPosition;
        /// <summary>
        /// Spreadsheet data for the import: a single "Claim" table. BtnBrowse_Click sets it only
        /// when the first sheet holds at least one data row, BtnNewExcel_Click sets it to null, and
        /// BtnImport_Click refuses to run while it is null.
        /// </summary>
        public DataSet DsImportData;
        public FrmImportExcelData()
        {
            try
            {
                // The folder is created before InitializeComponent, so an error here is shown and
                // the designer controls are not built.
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                InitializeComponent();
                // Wheel movement is hooked in addition to the designer's Scroll handler, so that
                // the offset is also recorded when the panel is scrolled with the wheel.
                parentPanel.MouseWheel += Form_MouseWheel;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null input returns null, which becomes nothing when concatenated into
        /// a query.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void Form_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Reads the panel's current vertical offset at the moment of the wheel event.
                ParentPanelPosition = parentPanel.VerticalScroll.Value;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        private void Panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
        }

        /// <summary>
        /// Builds the middle-column cell: a panel holding one label named "dynLbl", shown in red
        /// for a required field. The tag becomes the label's Tag, a comma-joined
        /// "IsServiceLine,Field,IsRequired,DataType,Length" string that the save, check and import
        /// code split and read by index 0 to 4. For example, a non-service-line required field
        /// PatientName of type varchar, length 50 gives "False,PatientName,True,varchar,50", and
        /// Convert.ToBoolean reads back "False"/"True". Because the readers index by position, none
        /// of the five parts may contain a comma.
        /// </summary>
        private Panel GetPanel(string strText, bool isRequired, string tag)
        {
            Panel panel = new Panel();
            try
            {
                Label label = new Label() { AutoSize = true };
                if (isRequired)
                {
                    label.ForeColor = System.Drawing.Color.Red;
                }
                // Readers find the label with Controls.Find("dynLbl", false), which searches only
                // this panel's direct children.
                label.Name = "dynLbl";
                label.Location = new System.Drawing.Point(20, 4);
                label.Size = new System.Drawing.Size(90, 6);
                label.Text = strText;
                label.Tag = tag;
                panel.Controls.Add(label);
                panel.Name = "p12";
                panel.Size = new System.Drawing.Size(275, 30);
                panel.TabIndex = 1;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
            return panel;
        }

        /// <summary>
        /// Builds the right-column cell: a panel holding a drop-down-only combo named "dynCmb" that
        /// lists lstImportColumn by Text and returns Value. Each combo gets its own BindingSource;
        /// a shared one would move every combo's selection together. Any selection change enables
        /// Save and disables Import through CmbMapping_SelectedIndexChanged.
        /// </summary>
        private Panel GetComboBox(string id)
        {
            Panel panel = new Panel();
            try
            {
                ComboBox cmbMapping = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
                cmbMapping.SelectedIndexChanged += CmbMapping_SelectedIndexChanged;
                cmbMapping.DataSource = new BindingSource(lstImportColumn, null);
                cmbMapping.DisplayMember = "Text";
                cmbMapping.ValueMember = "Value";
                cmbMapping.FormattingEnabled = true;
                cmbMapping.Location = new System.Drawing.Point(20, 4);
                cmbMapping.Name = "dynCmb";
                cmbMapping.Size = new System.Drawing.Size(214, 21);
                panel.Controls.Add(cmbMapping);
                // A new GUID keeps each cell panel's name distinct.
                panel.Name = Guid.NewGuid().ToString();
                panel.Size = new System.Drawing.Size(275, 30);
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
            return panel;
        }

        private void FrmImportExcelData_Load(object sender, EventArgs e)
        {
            try
            {
                // Counters and summary labels start empty, and both action buttons stay disabled
                // until a file or saved mapping is loaded and a combo choice is made.
                ClearImportData();
                btnSaveConfiguration.Enabled = false;
                btnImport.Enabled = false;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Reads the first worksheet into a DataSet with one table named "Claim", with every value
        /// stored as a trimmed string. Row 1 is the header: each non-blank header cell becomes a
        /// column and, if its text is not already listed, a combo entry. Later rows become data
        /// rows. Any exception is shown, clears the loading label and returns null. MappingSelect
        /// calls this only to refill lstImportColumn and ignores the returned set.
        /// </summary>
        private DataSet ReadExcelSingleSheetFile(string filePath)
        {
            DataSet set = new DataSet();
            set.Tables.Add("Claim");
            DataTable dataTable = set.Tables[0];
            try
            {
                using (var excelPackage = new OfficeOpenXml.ExcelPackage(new FileInfo(filePath)))
                {
                    // get first sheet from workbook
                    OfficeOpenXml.ExcelWorksheet firstSheet = excelPackage.Workbook.Worksheets[1];

                    // Dimension gives the used range, so the loops cover every used row and
                    // column.
                    int endColumn = firstSheet.Dimension.End.Column;
                    int endRow = firstSheet.Dimension.End.Row;
                    bool hasHeader = true;
                    for (int i = 1; i <= endRow; i++)
                    {
                        if (!hasHeader)
                        {
                            break;
                        }

                        // A row whose column A is blank is skipped as a whole; e.g. a row with
                        // only columns B and C filled is not imported. This also applies to row 1,
                        // in which case no columns are created.
                        if (!string.IsNullOrEmpty(Convert.ToString(firstSheet.Cells[i, 1].Value).Trim()))
                        {
                            DataRow row = null;
                            // Row 1 yields no DataRow; it only defines columns.
                            if (i > 1)
                            {
                                row = dataTable.NewRow();
                            }

                            for (int j = 1; j <= endColumn; j++)
                            {
                                string str = Convert.ToString(firstSheet.Cells[i, j].Value).Trim();
                                if (i == 1)
                                {
                                    if (!string.IsNullOrEmpty(str))
                                    {
                                        // A header seen again is not listed twice, but Columns.Add
                                        // with a repeated name throws, so a sheet with duplicate
                                        // headers ends in the catch below and returns null.
                                        if (lstImportColumn == null || !lstImportColumn.Where(m => m.Text.Equals(str)).Any())
                                        {
                                            lstImportColumn.Add(new DataDropDown() { Text = str, Value = str });
                                        }

                                        dataTable.Columns.Add(str);
                                    }
                                }
                                else
                                {
                                    // Cell j goes into table column j-1; cells beyond the number
                                    // of created columns are dropped.
                                    if (dataTable.Columns.Count > j - 1)
                                    {
                                        row[j - 1] = str;
                                    }
                                }
                            }

                            if (row != null)
                            {
                                dataTable.Rows.Add(row);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
                lblLoading.Text = string.Empty;
                return null;
            }

            return set;
        }

        /// <summary>
        /// Loads a spreadsheet. The combo list is reset before the dialog opens, so cancelling
        /// still leaves it holding only "--Select--". When no saved mapping is loaded, the panels
        /// are rebuilt in required-field view for a fresh mapping. When a mapping is loaded, the
        /// existing combos keep the headers they were bound to, and Import is simply enabled so
        /// those header names are looked up in the new sheet.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                lblLoading.Text = "Loading...";
                lstImportColumn = new List<DataDropDown>() { new DataDropDown() { Text = "--Select--", Value = "0" } };
                OpenFileDialog openFileDialog1 = new OpenFileDialog()
                {
                    Filter = @"Excel files (*.xlsx)|*.xlsx|CSV|*.xls|(Comma delimited)|*.csv"
                };
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtFilePath.Text = openFileDialog1.FileName;
                    DataSet ds = null;
                    // Only files not ending in .csv are read; for a .csv file ds stays null and
                    // the steps below do not run.
                    if (Path.GetExtension(txtFilePath.Text).ToLower() != ".csv")
                    {
                        ds = ReadExcelSingleSheetFile(this.txtFilePath.Text);
                    }

                    // A failed read (null) or a sheet with only a header row leaves DsImportData
                    // and the panels as they were.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        this.DsImportData = ds;
                        if (LstMpappedField == null || !LstMpappedField.Any())
                        {
                            try
                            {
                                // Old tables are disposed, and the panel is hidden while the new
                                // tables are added so it is shown once, fully built.
                                ClearParentPanel();
                                parentPanel.Controls.Clear();
                                parentPanel.Visible = false;
                                List<TableLayoutPanel> lst = ShowOnlyRequiredField();

                                foreach (TableLayoutPanel tableLayoutPanel in lst)
                                {
                                    parentPanel.Controls.Add(tableLayoutPanel);
                                }
                                // If the box was unchecked, setting it raises
                                // chkRequiredField_CheckedChanged, which rebuilds the same
                                // required-field view from the DsImportData just assigned.
                                chkRequiredField.Checked = true;
                                chkRequiredField.Visible = true;
                                parentPanel.Visible = true;
                                // Save stays disabled until a combo choice is made, and Import
                                // until the mapping is saved.
                                btnSaveConfiguration.Enabled = false;
                                btnImport.Enabled = false;
                                lblLoading.Text = string.Empty;
                                btnExpand.Enabled = true;
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            btnImport.Enabled = true;
                        }
                    }
                }

                lblLoading.Text = string.Empty;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Builds the full view: one TableLayoutPanel per group returned by
        /// ImportMainData.GetData(), with three equal columns. Row 0 holds a gray header panel with
        /// the toggle label and the group title, and each field adds a row with the label cell in
        /// column 1 and the combo cell in column 2. The height is (fields + 1) × 35, e.g. 4 fields
        /// give 175 pixels; 35 pixels is the height HideShowPanel and BtnExpand_Click treat as
        /// collapsed. Errors are shown and the groups built so far are returned.
        /// </summary>
        private List<TableLayoutPanel> Getdata()
        {
            List<TableLayoutPanel> lst = new List<TableLayoutPanel>();
            try
            {
                ImportMainData ImportMainData = new ImportMainData();
                foreach (ImportData item in ImportMainData.GetData())
                {
                    TableLayoutPanel tlpParent = new TableLayoutPanel();
                    tlpParent.Visible = true;
                    tlpParent.Name = Guid.NewGuid().ToString();
                    tlpParent.Size = new System.Drawing.Size(808, 178);
                    tlpParent.Dock = DockStyle.Top;
                    tlpParent.Location = new System.Drawing.Point(0, 0);
                    tlpParent.ColumnCount = 3;
                    tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                    tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                    tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                    // One extra row for the header; each field row gets a fixed 35-pixel style.
                    tlpParent.RowCount = item.LstField.Count + 1;
                    foreach (FieldData field in item.LstField)
                    {
                        tlpParent.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
                    }
                    Label toggleImage = new Label()
                    {
                        Image = Properties.Resources.Minus2,
                        Location = new System.Drawing.Point(22, 8)
                    };
                    toggleImage.Name = Guid.NewGuid().ToString();
                    toggleImage.Size = new System.Drawing.Size(22, 15);
                    toggleImage.Tag = "Image";
                    toggleImage.Text = "     ";
                    // The fixed name "Image1" replaces the GUID because HideShowPanel finds the
                    // toggle label by that name.
                    toggleImage.Name = "Image1";
                    toggleImage.Click += HideShowPanel;
                    Label titleLabel = new Label()
                    {
                        AutoSize = true,
                        Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
                        ForeColor = System.Drawing.SystemColors.Window,
                        Location = new System.Drawing.Point(45, 8)
                    };
                    titleLabel.Name = Guid.NewGuid().ToString();
                    titleLabel.Size = new System.Drawing.Size(93, 13);
                    // A group containing any required field is titled with "(REQUIRED)" and drawn
                    // in a different title colour.
                    if (item.LstField.Where(m => m.IsRequired).Any())
                    {
                        titleLabel.Text = item.Title + "(REQUIRED)";
                        titleLabel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#e8b0c1");
                    }
                    else
                    {
                        titleLabel.Text = item.Title;
                    }

                    titleLabel.Click += HideShowPanel;
                    Panel headerPanel = new Panel()
                    {
                        BackColor = Color.Gray
                    };
                    headerPanel.Controls.Add(toggleImage);
                    headerPanel.Controls.Add(titleLabel);
                    headerPanel.Name = "pnlHeader";
                    headerPanel.Size = new System.Drawing.Size(tlpParent.Width, tlpParent.Width);
                    // Clicks on the header panel, its toggle label and its title all go to
                    // HideShowPanel.
                    headerPanel.Click += HideShowPanel;
                    tlpParent.Controls.Add(headerPanel, 0, 0);
                    int k = 1;
                    foreach (FieldData field in item.LstField)
                    {
                        // The label shows the field's Text, or its Field name when Text is empty;
                        // column 0 of field rows stays empty.
                        tlpParent.Controls.Add(GetPanel(string.IsNullOrEmpty(field.Text) ? field.Field : field.Text, field.IsRequired, field.IsServiceLine + "," + field.Field + "," + field.IsRequired + "," + field.DataType + "," + field.Length), 1, k);
                        tlpParent.Controls.Add(GetComboBox(field.Field), 2, k);
                        k++;
                    }

                    tlpParent.Height = (item.LstField.Count + 1) * 35;
                    // Cell painting draws the row separators and fills the header row gray across
                    // all three columns.
                    tlpParent.CellPaint += DrawBottomLine;
                    lst.Add(tlpParent);
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }

            return lst;
        }

        /// <summary>
        /// Same layout as Getdata, but each group keeps only its required fields, and groups
        /// without any are left out. This is the initial view for a new mapping, so the user sees
        /// first the fields that SelectAllRequiredField will insist on. Example: a group with 6
        /// fields, 2 of them required, gives RowCount 3 and height 105.
        /// </summary>
        private List<TableLayoutPanel> ShowOnlyRequiredField()
        {
            List<TableLayoutPanel> lst = new List<TableLayoutPanel>();
            try
            {
                ImportMainData ImportMainData = new ImportMainData();
                foreach (ImportData item in ImportMainData.GetData())
                {
                    List<FieldData> lstRequiredField = item.LstField.Where(m => m.IsRequired).ToList();
                    if (lstRequiredField.Any())
                    {
                        TableLayoutPanel tlpParent = new TableLayoutPanel();
                        tlpParent.Visible = true;
                        tlpParent.Name = Guid.NewGuid().ToString();
                        tlpParent.Size = new System.Drawing.Size(808, 178);
                        tlpParent.Dock = DockStyle.Top;
                        tlpParent.Location = new System.Drawing.Point(0, 0);
                        tlpParent.ColumnCount = 3;
                        tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                        tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                        tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                        tlpParent.RowCount = lstRequiredField.Count + 1;

                        foreach (FieldData field in lstRequiredField)
                        {
                            tlpParent.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
                        }
                        Label toggleImage = new Label()
                        {
                            Image = Properties.Resources.Minus2,
                            Location = new System.Drawing.Point(22, 8)
                        };
                        toggleImage.Name = Guid.NewGuid().ToString();
                        toggleImage.Size = new System.Drawing.Size(22, 15);
                        toggleImage.Tag = "Image";
                        toggleImage.Text = "     ";
                        toggleImage.Name = "Image1";
                        toggleImage.Click += HideShowPanel;
                        Label titleLabel = new Label()
                        {
                            AutoSize = true,
                            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
                            ForeColor = System.Drawing.SystemColors.Window,
                            Location = new System.Drawing.Point(45, 8)
                        };
                        titleLabel.Name = Guid.NewGuid().ToString();
                        titleLabel.Size = new System.Drawing.Size(93, 13);
                        if (lstRequiredField.Any())
                        {
                            titleLabel.Text = item.Title + "(REQUIRED)";
                            titleLabel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#e8b0c1");
                        }
                        else
                        {
                            titleLabel.Text = item.Title;
                        }

                        titleLabel.Click += HideShowPanel;
                        Panel headerPanel = new Panel()
                        {
                            BackColor = Color.Gray
                        };
                        headerPanel.Controls.Add(toggleImage);
                        headerPanel.Controls.Add(titleLabel);
                        headerPanel.Name = "pnlHeader";
                        headerPanel.Size = new System.Drawing.Size(tlpParent.Width, tlpParent.Width);
                        headerPanel.Click += HideShowPanel;
                        tlpParent.Controls.Add(headerPanel, 0, 0);
                        int k = 1;
                        foreach (FieldData field in lstRequiredField)
                        {
                            tlpParent.Controls.Add(GetPanel(string.IsNullOrEmpty(field.Text) ? field.Field : field.Text, field.IsRequired, field.IsServiceLine + "," + field.Field + "," + field.IsRequired + "," + field.DataType + "," + field.Length), 1, k);
                            tlpParent.Controls.Add(GetComboBox(field.Field), 2, k);
                            k++;
                        }

                        tlpParent.Height = (lstRequiredField.Count + 1) * 35;
                        tlpParent.CellPaint += DrawBottomLine;
                        lst.Add(tlpParent);
                    }
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }

            return lst;
        }

        /// <summary>
        /// Toggles one group between collapsed and expanded. The sender is either a header label,
        /// whose parent is the header panel, or the header panel itself; the header panel's parent
        /// must be the group's TableLayoutPanel. A height of exactly 35 means collapsed: expanding
        /// sets (RowCount + 1) × 35 and the minus image, e.g. RowCount 4 gives 175. Any other
        /// height collapses the group to 35 and sets the plus image. A click on parentPanel also
        /// comes here, but its parent is a group box, so nothing changes.
        /// </summary>
        private void HideShowPanel(object sender, EventArgs e)
        {
            try
            {
                Label clickedLabel = sender as Label;
                if (clickedLabel != null)
                {
                    Panel panel = clickedLabel.Parent as Panel;
                    if (panel != null)
                    {
                        Label toggleImage = null;
                        // Searches nested controls for the toggle label by the fixed name given
                        // when the header was built.
                        Control[] con = panel.Controls.Find("Image1", true);
                        if (con != null && con.Any())
                        {
                            toggleImage = con[0] as Label;
                        }

                        TableLayoutPanel tlpParent = panel.Parent as TableLayoutPanel;
                        if (tlpParent != null)
                        {
                            if (tlpParent.Height == 35)
                            {
                                if (toggleImage != null)
                                {
                                    toggleImage.Image = Properties.Resources.Minus2;
                                    tlpParent.Height = (tlpParent.RowCount + 1) * 35;
                                }
                            }
                            else
                            {
                                toggleImage.Image = Properties.Resources.Plus2;
                                tlpParent.Height = 35;
                            }
                        }
                    }
                }

                // Second case: the click landed on the header panel itself rather than on one of
                // its labels.
                Panel clickedPanel = sender as Panel;
                if (clickedPanel != null && clickedPanel != null)
                {
                    Label toggleImage = null;
                    Control[] con = clickedPanel.Controls.Find("Image1", true);
                    if (con != null && con.Any())
                    {
                        toggleImage = con[0] as Label;
                    }

                    TableLayoutPanel tlpParent = clickedPanel.Parent as TableLayoutPanel;
                    if (tlpParent != null)
                    {
                        if (tlpParent.Height == 35)
                        {
                            if (toggleImage != null)
                            {
                                toggleImage.Image = Properties.Resources.Minus2;
                                tlpParent.Height = (tlpParent.RowCount + 1) * 35;
                            }
                        }
                        else
                        {
                            toggleImage.Image = Properties.Resources.Plus2;
                            tlpParent.Height = 35;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Draws a light gray line along the top edge of each cell.
        /// </summary>
        private void TableLayoutPanel2_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                e.Graphics.DrawLine(Pens.LightGray, e.CellBounds.Location, new System.Drawing.Point(e.CellBounds.Right, e.CellBounds.Top));
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Row 0 is filled gray so the header colour spans all three columns, since the header
        /// panel sits only in column 0; then a light gray line is drawn along each cell's top edge,
        /// separating the field rows.
        /// </summary>
        private void DrawBottomLine(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                if (e.Row == 0)
                {
                    e.Graphics.FillRectangle(Brushes.Gray, e.CellBounds);
                }

                e.Graphics.DrawLine(Pens.LightGray, e.CellBounds.Location, new System.Drawing.Point(e.CellBounds.Right, e.CellBounds.Top));
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Same top-edge line for the static column header strip above the groups.
        /// </summary>
        private void TblHeader_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                e.Graphics.DrawLine(Pens.LightGray, e.CellBounds.Location, new System.Drawing.Point(e.CellBounds.Right, e.CellBounds.Top));
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Save the field mapping to the Import_FieldMaster and Import_FieldMapping tables
        /// </summary>
        private void BtnSaveConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                // Save proceeds only when every shown required field has a column chosen;
                // otherwise SelectAllRequiredField has already shown the warning.
                if (this.SelectAllRequiredField())
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    List<FieldMapping> lstFieldMapping = new List<FieldMapping>();
                    // Each row is read by grid position: column 2 holds the combo cell and column
                    // 1 the label cell. i runs up to RowCount inclusive; empty positions, such as
                    // the header row's column 2 or the row past the end, return null and are
                    // skipped.
                    foreach (TableLayoutPanel tableLayoutPanel in parentPanel.Controls.OfType<TableLayoutPanel>())
                    {
                        for (int i = 0; i <= tableLayoutPanel.RowCount; i++)
                        {
                            Control control = tableLayoutPanel.GetControlFromPosition(2, i);
                            if (control != null)
                            {
                                ComboBox comboBox = (ComboBox)(control as Panel).Controls.Find("dynCmb", false).FirstOrDefault();
                                if (comboBox != null)
                                {
                                    Control control1 =
                                        tableLayoutPanel.GetControlFromPosition(1, i);
                                    if (control1 != null)
                                    {
                                        Label label =
                                            (Label)control1.Controls.Find("dynLbl", false).FirstOrDefault();
                                        if (label != null)
                                        {
                                            string[] tag = null;
                                            if (!string.IsNullOrEmpty(Convert.ToString(label.Tag)))
                                            {
                                                tag = Convert.ToString(label.Tag).Split(',');
                                            }

                                            if (!string.IsNullOrEmpty(label.Text) &&
                                                comboBox.SelectedValue != null)
                                            {
                                                // Only rows with a real column chosen are kept;
                                                // tag[1] is the database field name.
                                                if (tag != null && Convert.ToString(comboBox.SelectedValue) != "0")
                                                {
                                                    lstFieldMapping.Add(new FieldMapping()
                                                    {
                                                        OriginField = Convert.ToString(tag[1]).Trim(),
                                                        MappingField = comboBox.SelectedValue.ToString().Trim(),
                                                    });
                                                    // Pairs are also joined as "Field~Header," text,
                                                    // e.g. "PatientName~Patient Name,Amount1~Charge1,",
                                                    // which is split again below to build the inserts.
                                                    stringBuilder.Append(Convert.ToString(tag[1]).Trim() + "~" + comboBox.SelectedValue.ToString().Trim() + ",");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // With no chosen pairs, no database work happens, but the steps after this
                    // block still run and report success.
                    if (stringBuilder.Length > 0)
                    {
                        // Drops the trailing comma so the split produces no empty last piece.
                        stringBuilder.Length--;
                        string[] lst = stringBuilder.ToString().Split(',');
                        if (lst != null && lst.Any())
                        {
                            DatabaseWrapper datawrapper = new DatabaseWrapper();
                            if (!datawrapper.OpenDataConnection(false))
                            {
                                HIPAAMessageBox.ShowError("No connection with database", "");
                                return;
                            }

                            // The selected file is copied into folderPath under a new GUID name
                            // with the original extension, overwriting any file of that name. If
                            // no file path is set, nothing is copied and the upload name shown in
                            // lblFileName is used instead.
                            string fileExtenstion = Path.GetExtension(txtFilePath.Text);
                            string upalodFileName = Path.GetFileName(txtFilePath.Text);
                            string originalFileName = Guid.NewGuid() + fileExtenstion;
                            string path = Path.Combine(folderPath, originalFileName);
                            if (!string.IsNullOrEmpty(txtFilePath.Text))
                            {
                                System.IO.File.Copy(txtFilePath.Text, path, true);
                            }
                            else if (!string.IsNullOrEmpty(lblFileName.Text))
                            {
                                upalodFileName = lblFileName.Text;
                            }

                            int id = 0;
                            // An empty lblId means a new mapping: the insert returns the new
                            // ImportFieldMasterId through OUTPUT INSERTED. A loaded mapping keeps
                            // its id, and its old mapping rows are deleted so the inserts below
                            // replace them.
                            if (string.IsNullOrEmpty(lblId.Text))
                            {
                                string insertQuery = "INSERT INTO Import_FieldMaster(UpalodFileName,FileSaveAsFileName) output INSERTED.ImportFieldMasterId values('" + EscapeSqlValue(upalodFileName) + "','" + originalFileName + "')";
                                id = Convert.ToInt32(datawrapper.ExecuteCommandWithLastInsertId(insertQuery));
                            }
                            else
                            {
                                id = Convert.ToInt32(lblId.Text);
                                string query = "delete from Import_FieldMapping where ImportFieldMasterId =" + id.ToString();
                                datawrapper.ExecuteCommand(query, true);
                            }

                            if (id > 0)
                            {
                                foreach (string col in lst)
                                {
                                    string[] result = col.Split('~');
                                    // Each piece must split into exactly a field and a header; a
                                    // header containing a comma or tilde breaks this and that
                                    // piece is skipped.
                                    if (result != null && result.Any() && result.Length == 2)
                                    {
                                        string insertQuery = "INSERT INTO Import_FieldMapping(ImportFieldMasterId,OriginalField,MappingField) VALUES (" + id.ToString() + ",'" + EscapeSqlValue(Convert.ToString(result[0]).Trim()) + "','" + EscapeSqlValue(Convert.ToString(result[1]).Trim()) + "')";
                                        datawrapper.ExecuteCommand(insertQuery, true);
                                    }
                                }
                            }
                        }
                    }

                    // Save stays disabled until the next combo change; Import is enabled only if
                    // spreadsheet data is loaded.
                    btnSaveConfiguration.Enabled = false;
                    if (this.DsImportData != null)
                    {
                        btnImport.Enabled = true;
                    }

                    // Restores the scroll offset recorded by the wheel and scroll handlers, so the
                    // user stays at the same place in the list.
                    parentPanel.VerticalScroll.Value = ParentPanelPosition;
                    HIPAAMessageBox.ShowInformation("Configuration Save Successfully.", "DataImport Status");
                }
            }
            catch (Exception ex)
            {
                // An "Invalid object" database message naming one of the two mapping tables is
                // turned into a hint to create that table; if both are named, the second hint
                // replaces the first.
                if (!string.IsNullOrEmpty(ex.Message) && ex.Message.ToString().Contains("Invalid object"))
                {
                    string errorMessage = string.Empty;
                    if (ex.Message.ToString().Contains("Import_FieldMaster"))
                    {
                        errorMessage = "Import_FieldMaster table does not exists in DataNase,Please create Import_FieldMaster table in DataBase" + Environment.NewLine;
                    }

                    if (ex.Message.ToString().Contains("Import_FieldMapping"))
                    {
                        errorMessage = "Import_FieldMapping table does not exists in DataNase,Please create Import_FieldMapping table in DataBase";
                    }

                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        HIPAAMessageBox.ShowError(ex.Message, "Error Message");
                    }
                    else
                    {
                        HIPAAMessageBox.ShowError(errorMessage, "Error Message");
                    }
                }
                else
                {
                    HIPAAMessageBox.ShowError(ex.Message, "Error Message");
                }
            }
        }

        private void BindMappingFieldData()
        {
            try
            {
                foreach (TableLayoutPanel tableLayoutPanel in parentPanel.Controls.OfType<TableLayoutPanel>())
                {
                    for (int i = 0; i <= tableLayoutPanel.RowCount; i++)
                    {
                        Control control = tableLayoutPanel.GetControlFromPosition(2, i);
                        if (control != null)
                        {
                            ComboBox comboBox = (ComboBox)(control as Panel).Controls.Find("dynCmb", false).FirstOrDefault();
                            if (comboBox != null)
                            {
                                Control control1 =
                                    tableLayoutPanel.GetControlFromPosition(1, i);
                                if (control1 != null)
                                {
                                    Label label =
                                        (Label)control1.Controls.Find("dynLbl", false).FirstOrDefault();
                                    if (label != null)
                                    {
                                        string[] tag = null;
                                        if (!string.IsNullOrEmpty(Convert.ToString(label.Tag)))
                                        {
                                            tag = Convert.ToString(label.Tag).Split(',');
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Resets the three counters and the four summary labels; runs on load and at the start of
        /// each import.
        /// </summary>
        private void ClearImportData()
        {
            this.TotalNoOfSuccessClaims = 0;
            this.TotalNoOfFailClaims = 0;
            this.TotalAmount = 0;
            lblImportFileName.Text = string.Empty;
            lblImportedClaims.Text = string.Empty;
            lblImportTotalAmount.Text = string.Empty;
            lblImportFailClaims.Text = string.Empty;
        }

        /// <summary>
        /// Imports every spreadsheet row. FieldMapping.OriginField is the database column and
        /// MappingField the spreadsheet header. Non-service-line fields form one EDI_Claims insert
        /// per row. On success, up to three EDI_ClaimDetail lines are inserted under the new claim
        /// id, and a failing line rolls back the whole claim by deleting it and its details.
        /// Results go into two status tables (claims, then service lines), which are shown in
        /// FrmExcelImportStatus before the summary labels are updated.
        /// </summary>
        private void ImportData(List<FieldMapping> lst)
        {
            try
            {
                this.ClearImportData();
                StringBuilder stringBuilder = new StringBuilder();
                StringBuilder invalidLength = new StringBuilder();

                DataSet ds = DsImportData;

                // Target table names, concatenated directly into the SQL below.
                string mainTabale = "EDI_Claims";
                string tableServiceLine = "EDI_ClaimDetail";

                ImportMainData importMainData = new ImportMainData();
                DatabaseWrapper datawrapper = new DatabaseWrapper();
                // Without a connection nothing is imported and the counters remain at zero.
                if (!datawrapper.OpenDataConnection(false))
                {
                    HIPAAMessageBox.ShowError("No connection with database", "");
                    return;
                }

                DataTable dt = ds.Tables[0];

                DataSet dsProcessed = new DataSet();
                // The claim status table has Status, ErrorMessage and one text column per mapped
                // database field.
                List<FieldMapping> lstMainColumn = lst.Where(m => !m.IsServiceLine).ToList();
                DataTable dtMainTable = new DataTable();
                dtMainTable.Columns.Add(COL_STATUS, typeof(string));
                dtMainTable.Columns.Add(COL_ERROR_MESSAGE, typeof(string));
                foreach (FieldMapping col in lstMainColumn)
                {
                    dtMainTable.Columns.Add(col.OriginField, typeof(string));
                }
                dsProcessed.Tables.Add(dtMainTable);

                List<FieldMapping> lstServiceLine = lst.Where(m => m.IsServiceLine).ToList();
                DataTable dtServiceLine = new DataTable();
                dtServiceLine.Columns.Add(COL_STATUS, typeof(string));
                dtServiceLine.Columns.Add(COL_ERROR_MESSAGE, typeof(string));
                // Service-line status rows also carry the claim id so they can be marked failed
                // together when their claim is rolled back.
                dtServiceLine.Columns.Add(COL_CLAIMID, typeof(string));
                foreach (FieldMapping col in lstServiceLine)
                {
                    dtServiceLine.Columns.Add(col.OriginField, typeof(string));
                }
                dsProcessed.Tables.Add(dtServiceLine);

                foreach (DataRow row in dt.Rows)
                {
                    // Both error builders are cleared per row, so field names reported for one row
                    // never spill into the next.
                    invalidLength.Clear();
                    stringBuilder.Clear();
                    DataRow dataRow1 = dsProcessed.Tables[0].NewRow();
                    try
                    {
                        List<string> lstColumn = new List<string>();
                        string strJoinValues = "";
                        // insert main table values
                        List<FieldMapping> lstMainfield = lst.Where(m => !m.IsServiceLine).ToList();
                        string strData = string.Empty;
                        StringBuilder stringBuilder1 = new StringBuilder();
                        foreach (FieldMapping field in lstMainfield)
                        {
                            // A mapped header missing from the sheet is collected here; since
                            // every row has the same columns, the first row already stops the
                            // import below, before anything is inserted.
                            if (dt.Columns.Contains(field.MappingField))
                            {
                                strData = importMainData.RemoveSpecialCharacter(Convert.ToString(row[field.MappingField]));
                                // Date and time fields are not checked on the claim table;
                                // service-line fields are checked whatever their type.
                                if (this.chkValidateDataBeforeSave.Checked && field.DataType != "date" && field.DataType != "time")
                                {

                                    importMainData.CheckFiedDataTypeAndLength(strData, field.MappingField, Convert.ToString(field.DataType), field.Length, ref stringBuilder, ref invalidLength);
                                }

                                // The status row keeps the raw cell, while the SQL gets the
                                // cleaned, escaped value.
                                dataRow1[field.OriginField] = row[field.MappingField];
                                lstColumn.Add(field.OriginField);
                                // Every value is sent as a quoted string literal, e.g.
                                // 'John','125.50', so any type conversion is left to the database.
                                strJoinValues += "'" + EscapeSqlValue(strData) + "',";
                            }
                            else
                            {
                                stringBuilder1.Append(field.MappingField + ",");
                            }
                        }

                        // Example: columns PatientName and Amount with values John and 125.50 give
                        // INSERT INTO  EDI_Claims (PatientName, Amount) VALUES ('John','125.50').
                        strJoinValues = strJoinValues.TrimEnd(',');

                        if (stringBuilder1.Length > 0)
                        {
                            Log.GetLog().LogEvent("\t  Spread Sheet Does not contain this column:" + stringBuilder1.ToString().TrimEnd(','));
                            HIPAAMessageBox.ShowError("Spread Sheet Does not contain this column:" + stringBuilder1.ToString().TrimEnd(','), "");
                            return;
                        }


                        // The row is inserted only when validation put no field names into either
                        // builder; otherwise it is counted as failed with a message below.
                        if (string.IsNullOrEmpty(stringBuilder.ToString()) && string.IsNullOrEmpty(invalidLength.ToString()))
                        {
                            string query = "INSERT INTO  " + mainTabale + " (" + string.Join(", ", lstColumn) + ") VALUES (" + strJoinValues + ")";
                            var rowsAffected = datawrapper.ExecuteCommand(query, true);
                            if (rowsAffected > 0)
                            {
                                dataRow1[COL_STATUS] = ROW_PROCESS_SUCCESS;
                                int claimId = 0;
                                // The new claim id comes from GetLastID on EDI_Claims. If it does
                                // not parse, the claim still counts as a success, with no service
                                // lines.
                                if (int.TryParse(datawrapper.GetLastID(true, mainTabale, string.Empty), out claimId))
                                {
                                    List<FieldMapping> lstservicelindtail = lst.Where(m => m.IsServiceLine).ToList();


                                    // insert service line value
                                    if (lstServiceLine != null && lstServiceLine.Any())
                                    {
                                        bool isFailDataServiceLine = false;
                                        double claimAmount = 0.0;

                                        // insert service line in only three lines
                                        for (int lineCount = 1; lineCount <= 3; lineCount++)
                                        {
                                            stringBuilder.Clear();
                                            invalidLength.Clear();
                                            DataRow dataRowServiceLine = dsProcessed.Tables[1].NewRow();
                                            dataRowServiceLine[COL_CLAIMID] = claimId;
                                            bool blnIsInsertDetail = false;
                                            string values = string.Empty;
                                            // Each detail insert starts with ClaimID set to the
                                            // new claim id.
                                            List<string> lstServiceColumn = new List<string>() { "ClaimID" };
                                            values += string.Format("'{0}',", claimId);
                                            double detailAmount = 0.0;
                                            foreach (var column in lstservicelindtail)
                                            {
                                                // The header for line n is the mapped header with
                                                // its last character replaced by n: mapped "Charge1"
                                                // gives Charge1, Charge2, Charge3, and mapped "CPT"
                                                // gives CP1, CP2, CP3. Headers that do not exist in
                                                // the sheet are skipped.
                                                string strLindeNo = Convert.ToString(column.MappingField.Remove(column.MappingField.Length - 1, 1) + lineCount);
                                                if (!ContainColumn(strLindeNo, dt))
                                                {
                                                    continue;
                                                }

                                                strData = importMainData.RemoveSpecialCharacter(Convert.ToString(row[strLindeNo]));
                                                if (this.chkValidateDataBeforeSave.Checked)
                                                {
                                                    importMainData.CheckFiedDataTypeAndLength(strData, column.MappingField, Convert.ToString(column.DataType), column.Length, ref stringBuilder, ref invalidLength);
                                                }

                                                // Blank cells add nothing; a line whose cells are
                                                // all blank is not inserted but still gets a status
                                                // row, with no status set.
                                                if (!string.IsNullOrEmpty(strData))
                                                {
                                                    // When two mappings target the same database column,
                                                    // the first non-blank value on that line wins.
                                                    if (!lstServiceColumn.Contains(column.OriginField))
                                                    {
                                                        // A database field named "amount" (any case) adds to
                                                        // the line total; a value that does not parse as a
                                                        // number adds nothing.
                                                        if (Convert.ToString(column.OriginField).ToLower() == "amount")
                                                        {
                                                            double lineAmount;
                                                            if (double.TryParse(strData, out lineAmount))
                                                            {
                                                                detailAmount += lineAmount;
                                                            }
                                                        }

                                                        lstServiceColumn.Add(column.OriginField);
                                                        dataRowServiceLine[column.OriginField] = row[strLindeNo];
                                                        values += "'" + EscapeSqlValue(strData) + "',";
                                                        blnIsInsertDetail = true;
                                                    }
                                                }
                                            }

                                            values = values.TrimEnd(',');
                                            // A line with validation errors is not inserted and
                                            // marks the claim for rollback.
                                            if (string.IsNullOrEmpty(stringBuilder.ToString()) && string.IsNullOrEmpty(invalidLength.ToString()))
                                            {
                                                if (blnIsInsertDetail)
                                                {
                                                    try
                                                    {
                                                        string query1 = "INSERT INTO  " + tableServiceLine + " (" + string.Join(", ", lstServiceColumn) + ") VALUES (" + values + ")";
                                                        datawrapper.ExecuteCommand(query1, true);
                                                        // Only inserted lines count toward the claim amount,
                                                        // e.g. lines of 100 and 50.25 give 150.25.
                                                        claimAmount += detailAmount;
                                                        dataRowServiceLine[COL_STATUS] = ROW_PROCESS_SUCCESS;
                                                    }
                                                    catch (Exception exDetail)
                                                    {
                                                        dataRowServiceLine[COL_STATUS] = ROW_PROCESS_FAILED;
                                                        if (exDetail != null && !string.IsNullOrEmpty(exDetail.Message))
                                                        {
                                                            dataRowServiceLine[COL_ERROR_MESSAGE] = exDetail.Message;
                                                        }

                                                        isFailDataServiceLine = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                dataRowServiceLine[COL_STATUS] = ROW_PROCESS_FAILED;
                                                string message = string.Empty;
                                                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                                                {
                                                    message = stringBuilder.ToString() + " columns Length mismatch. ";
                                                }

                                                if (!string.IsNullOrEmpty(invalidLength.ToString()))
                                                {
                                                    message += invalidLength.ToString() + " columns DataType mismatch. ";
                                                }

                                                dataRowServiceLine[COL_ERROR_MESSAGE] = message;
                                                isFailDataServiceLine = true;
                                            }
                                            // All three lines produce a status row, inserted or
                                            // not.
                                            dsProcessed.Tables[1].Rows.Add(dataRowServiceLine);
                                        }

                                        // remove claim if service line detail mis spelled
                                        if (isFailDataServiceLine)
                                        {
                                            TotalNoOfFailClaims++;
                                            dataRow1[COL_STATUS] = ROW_PROCESS_FAILED;
                                            foreach (DataRow dr in dsProcessed.Tables[1].Select("ClaimID = " + claimId))
                                            {
                                                dr[COL_STATUS] = ROW_PROCESS_FAILED;
                                            }
                                            // The claim is deleted by the ID column of EDI_Claims,
                                            // then its details by ClaimID.
                                            string queryDeleteFromMain = string.Format("DELETE FROM {0} WHERE ID = '{1}'", mainTabale, claimId);
                                            datawrapper.ExecuteCommand(queryDeleteFromMain, true);

                                            string queryDeleteFromDetail = string.Format("DELETE FROM {0} WHERE ClaimID = '{1}'", tableServiceLine, claimId);
                                            datawrapper.ExecuteCommand(queryDeleteFromDetail, true);
                                        }
                                        else
                                        {
                                            // Only fully successful claims add to TotalAmount;
                                            // claims with no service-line mappings count as
                                            // successes and add nothing.
                                            TotalNoOfSuccessClaims++;
                                            this.TotalAmount += claimAmount;
                                        }
                                    }
                                    else
                                    {
                                        TotalNoOfSuccessClaims++;
                                    }
                                }
                                else
                                {
                                    TotalNoOfSuccessClaims++;
                                }
                            }
                            else
                            {
                                // The claim insert reported no affected rows.
                                TotalNoOfFailClaims++;
                                dataRow1[COL_STATUS] = ROW_PROCESS_FAILED;
                            }
                        }
                        else
                        {
                            // The error message lists the field names from each builder, e.g.
                            // "Name columns Length mismatch. Amount columns DataType mismatch. ".
                            TotalNoOfFailClaims++;
                            string message = string.Empty;
                            dataRow1[COL_STATUS] = ROW_PROCESS_FAILED;
                            if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                            {
                                message = stringBuilder.ToString() + " columns Length mismatch. ";
                            }

                            if (!string.IsNullOrEmpty(invalidLength.ToString()))
                            {
                                message += invalidLength.ToString() + " columns DataType mismatch. ";
                            }

                            dataRow1[COL_ERROR_MESSAGE] = message;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message != null)
                        {
                            Log.GetLog().LogEvent("\t  EXCEPTION:" + Convert.ToString(ex.Message));
                            // This ADO.NET message comes from indexing a row with a column that
                            // the "Claim" table lacks; it ends the whole import with a hint. Other
                            // errors mark the row failed without changing the counters, and the
                            // loop continues.
                            if (Convert.ToString(ex.Message).ToLower().Contains("not belong to table claim"))
                            {
                                HIPAAMessageBox.ShowError("Invalid Excel File. Please map your excel file columns to table column.", "Error Message");
                                return;
                            }
                        }

                        dataRow1[COL_STATUS] = ROW_PROCESS_FAILED;
                    }

                    // Every processed row, failed or not, gets a claim status row.
                    dsProcessed.Tables[0].Rows.Add(dataRow1);
                }

                datawrapper.CloseConnection();

                HIPAAMessageBox.ShowInformation("Data import process has completed", "Process Status");

                // The dialog is modal; Tables[0] holds claim results and Tables[1] service-line
                // results.
                HIPAAClaimMaster.DataImport.FrmExcelImportStatus frmExcelImportStatus = new HIPAAClaimMaster.DataImport.FrmExcelImportStatus(dsProcessed);
                frmExcelImportStatus.ShowDialog();
                frmExcelImportStatus.FormClosed += (s1, e1) =>
                {
                    this.Close();
                };
                // The summary labels are filled only after the status dialog has been closed.
                lblImportedClaims.Text = this.TotalNoOfSuccessClaims.ToString();
                lblImportFailClaims.Text = this.TotalNoOfFailClaims.ToString();
                lblImportTotalAmount.Text = this.TotalAmount.ToString();
                lblImportFileName.Text = Path.GetFileName(this.txtFilePath.Text);
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Reports whether the sheet has a column of that name; an error is shown and reported as
        /// false.
        /// </summary>
        private bool ContainColumn(string columnName, DataTable table)
        {
            try
            {
                if (table.Columns.Contains(columnName))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }

            return false;
        }

        /// <summary>
        /// Walks every shown row like the save code and, for each field whose Tag marks it required
        /// (tag[2]), checks that the combo has a value other than "0". Missing fields are listed as
        /// "&lt;field&gt; Required field" lines, e.g. "PatientName Required field" followed by
        /// "ClaimDate Required field", in a warning, and the result is false. Focus is called for
        /// each missing combo, so the last one found ends up focused. Fields not built into the
        /// current view are not checked. An exception also gives false.
        /// </summary>
        private bool SelectAllRequiredField()
        {
            try
            {
                StringBuilder requiredField = new StringBuilder();
                foreach (TableLayoutPanel tableLayoutPanel in parentPanel.Controls.OfType<TableLayoutPanel>())
                {
                    for (int i = 0; i <= tableLayoutPanel.RowCount; i++)
                    {
                        Control control = tableLayoutPanel.GetControlFromPosition(2, i);
                        if (control != null)
                        {
                            ComboBox comboBox = (ComboBox)(control as Panel).Controls.Find("dynCmb", false).FirstOrDefault();
                            if (comboBox != null)
                            {
                                Control control1 =
                                    tableLayoutPanel.GetControlFromPosition(1, i);
                                if (control1 != null)
                                {
                                    Label label =
                                        (Label)control1.Controls.Find("dynLbl", false).FirstOrDefault();
                                    if (label != null && !string.IsNullOrEmpty(label.Text))
                                    {
                                        string[] tag = null;
                                        bool isRequired = false;
                                        if (label.Tag != null)
                                        {
                                            tag = label.Tag.ToString().Split(',');
                                            isRequired = Convert.ToBoolean(tag[2]);
                                        }

                                        if (tag != null)
                                        {
                                            if (isRequired)
                                            {
                                                if (comboBox.SelectedValue == null ||
                                                    string.IsNullOrEmpty(comboBox.SelectedValue.ToString()) ||
                                                    comboBox.SelectedValue.ToString() == "0")
                                                {
                                                    requiredField.Append(Convert.ToString(tag[1]).Trim() + " Required field" + Environment.NewLine);
                                                    comboBox.Focus();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(requiredField.ToString()))
                {
                    return true;
                }

                HIPAAMessageBox.ShowWarning(requiredField.ToString(), "Warning");
                return false;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// Starts an import. It logs the start, then rebuilds the FieldMapping list from the grid,
        /// reading IsServiceLine, IsRequired, DataType and Length from the label Tag for every row
        /// with a column chosen. It runs ImportData only when no shown required field is left
        /// unmapped; otherwise it lists the missing ones. Without loaded spreadsheet data it only
        /// warns.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                Log.GetLog().LogEvent("----------------------------------------------------------------------------");
                Log.GetLog().LogEvent("                          Import Process Start                              ");
                Log.GetLog().LogEvent("----------------------------------------------------------------------------");
                Log.GetLog().LogEvent("File '" + Path.GetFileName(this.txtFilePath.Text) + "' processing started at " + DateTime.Now);

                if (this.DsImportData != null)
                {
                    Log.GetLog().LogEvent("\t Start Import Data");


                    List<FieldMapping> lst = new List<FieldMapping>();
                    StringBuilder requiredField = new StringBuilder();
                    foreach (TableLayoutPanel tableLayoutPanel in parentPanel.Controls.OfType<TableLayoutPanel>())
                    {
                        for (int i = 0; i <= tableLayoutPanel.RowCount; i++)
                        {
                            Control control = tableLayoutPanel.GetControlFromPosition(2, i);
                            if (control != null)
                            {
                                ComboBox comboBox = (ComboBox)(control as Panel).Controls.Find("dynCmb", false).FirstOrDefault();
                                if (comboBox != null)
                                {
                                    Control control1 =
                                        tableLayoutPanel.GetControlFromPosition(1, i);
                                    if (control1 != null)
                                    {
                                        Label label =
                                            (Label)control1.Controls.Find("dynLbl", false).FirstOrDefault();
                                        if (label != null && !string.IsNullOrEmpty(label.Text))
                                        {
                                            string[] tag = null;
                                            bool isServiceLine = false;
                                            bool isRequired = false;
                                            string dataType = string.Empty;
                                            string length = string.Empty;
                                            if (label.Tag != null)
                                            {
                                                tag = label.Tag.ToString().Split(',');
                                                isServiceLine = Convert.ToBoolean(tag[0]);
                                                isRequired = Convert.ToBoolean(tag[2]);
                                                dataType = Convert.ToString(tag[3]);
                                                length = Convert.ToString(tag[4]);
                                            }

                                            if (tag != null)
                                            {
                                                if (isRequired)
                                                {
                                                    if (comboBox.SelectedValue == null ||
                                                        string.IsNullOrEmpty(comboBox.SelectedValue.ToString()) ||
                                                        comboBox.SelectedValue.ToString() == "0")
                                                    {
                                                        requiredField.Append(Convert.ToString(tag[1]).Trim() + " Required field" + Environment.NewLine);
                                                        comboBox.Focus();
                                                    }
                                                }

                                                // Any mapped row is imported, required or not;
                                                // unmapped optional rows are left out.
                                                if (comboBox.SelectedValue != null &&
                                                    !string.IsNullOrEmpty(comboBox.SelectedValue.ToString()) &&
                                                    comboBox.SelectedValue.ToString() != "0")
                                                {
                                                    lst.Add(new FieldMapping()
                                                    {
                                                        OriginField = Convert.ToString(tag[1]).Trim(),
                                                        MappingField = comboBox.SelectedValue.ToString(),
                                                        IsServiceLine = isServiceLine,
                                                        DataType = dataType,
                                                        Length = length
                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(requiredField.ToString()))
                    {
                        this.ImportData(lst);
                    }
                    else
                    {
                        HIPAAMessageBox.ShowWarning(requiredField.ToString(), "Warning");
                        return;
                    }

                    Log.GetLog().LogEvent("\t End Import Data");
                }
                else
                {
                    HIPAAMessageBox.ShowWarning("Please select the file.", "Warning");
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Returns the parsed date; any conversion failure returns DateTime.MinValue, and
        /// Convert.ToDateTime on null already returns that value.
        /// </summary>
        private DateTime ConvertToDateTime(string strDate)
        {
            try
            {
                return (Convert.ToDateTime(strDate));
            }
            catch
            {
                return (DateTime.MinValue);
            }
        }

        /// <summary>
        /// Any change to a mapping forces a new save before import. This also fires when code sets
        /// a selection, which is why BindMappedField disables Save afterwards and MappingSelect
        /// re-enables Import at its end.
        /// </summary>
        private void CmbMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btnSaveConfiguration.Enabled = true;
                btnImport.Enabled = false;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        private void ParentPanel_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Stores the offset reported by the scroll event.
                ParentPanelPosition = e.ScrollOrientation == ScrollOrientation.HorizontalScroll ? e.NewValue : e.NewValue;
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// The button text is the state: "Expand All" expands every group to (RowCount + 1) × 35
        /// with the minus image and changes the text to "Collapse All"; any other text collapses
        /// every group to 35 with the plus image and changes the text to "Expand All". Groups are
        /// built expanded, which matches the designer's initial "Collapse All".
        /// </summary>
        private void BtnExpand_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.btnExpand.Text.Equals("Expand All"))
                {
                    foreach (TableLayoutPanel tableLayoutPanel in parentPanel.Controls.OfType<TableLayoutPanel>())
                    {
                        Control control = tableLayoutPanel.GetControlFromPosition(0, 0);
                        if (control != null)
                        {
                            if (control.Controls.Count > 0)
                            {
                                // The toggle label is the header panel's first child because it
                                // was added before the title.
                                if (control.Controls[0] is Label toggleImage)
                                {
                                    toggleImage.Image = Properties.Resources.Minus2;
                                }
                            }

                            tableLayoutPanel.Height = (tableLayoutPanel.RowCount + 1) * 35;
                        }
                    }

                    this.btnExpand.Text = "Collapse All";
                }
                else
                {
                    foreach (TableLayoutPanel tableLayoutPanel in parentPanel.Controls.OfType<TableLayoutPanel>())
                    {
                        Control control = tableLayoutPanel.GetControlFromPosition(0, 0);
                        if (control != null)
                        {
                            if (control.Controls.Count > 0)
                            {
                                if (control.Controls[0] is Label toggleImage)
                                {
                                    toggleImage.Image = Properties.Resources.Plus2;
                                }
                            }

                            tableLayoutPanel.Height = 35;
                        }
                    }

                    this.btnExpand.Text = "Expand All";
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        private void ParentPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void BtnLoadMapping_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the id means a save made before a mapping is picked inserts a new
                // master row.
                lblId.Text = string.Empty;
                HIPAAClaimMaster.DataImport.FrmLoadMapping frmLoadMapping = new HIPAAClaimMaster.DataImport.FrmLoadMapping();
                // The picker opens non-modal and owned by this form; MappingSelect is the public
                // entry that receives a master id.
                frmLoadMapping.Show(this);
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(ex.Message) && ex.Message.ToString().Contains("Invalid object"))
                {
                    HIPAAMessageBox.ShowInformation("Import_FieldMaster table does not exists in DataNase,Please create Import_FieldMaster table in DataBase", "Table Does not Exists");
                }
                else
                {
                    HIPAAMessageBox.ShowError(ex.Message, "Error Message");
                }
            }
        }

        /// <summary>
        /// Loads saved mapping id. The id goes into lblId first, so a later save replaces this
        /// mapping's rows instead of inserting a new master. The stored spreadsheet copy is read
        /// only to refill the combo headers; DsImportData is not changed. The mapping rows fill
        /// LstMpappedField, and the panels are rebuilt in mapped-only view with each combo
        /// preselected.
        /// </summary>
        public void MappingSelect(int id)
        {
            lblId.Text = Convert.ToString(id);
            try
            {
                lblLoading.Text = "Loading...";
                lstImportColumn = new List<DataDropDown>() { new DataDropDown() { Text = "--Select--", Value = "0" } };
                DatabaseWrapper datawrapper = new DatabaseWrapper();
                if (!datawrapper.OpenDataConnection(false))
                {
                    HIPAAMessageBox.ShowError("No connection with database", "");
                    return;
                }

                // id is an int, so the concatenated query contains only digits.
                string excelFieldMasterSelectQuery = "SELECT * FROM Import_FieldMaster WHERE ImportFieldMasterId = " + id.ToString();
                DataTable dtMasterExcel = datawrapper.GetData(excelFieldMasterSelectQuery);
                if (dtMasterExcel != null && dtMasterExcel.Rows.Count > 0)
                {
                    string fileSaveAsFileName = Convert.ToString(dtMasterExcel.Rows[0]["FileSaveAsFileName"]);
                    if (!string.IsNullOrEmpty(fileSaveAsFileName))
                    {
                        // Without the stored copy in folderPath the combo headers cannot be
                        // rebuilt, so loading stops.
                        if (!File.Exists(Path.Combine(folderPath, fileSaveAsFileName)))
                        {
                            lblLoading.Text = string.Empty;
                            HIPAAMessageBox.ShowInformation("No file found", "Information");
                            return;
                        }
                        else
                        {
                            lblFileName.Text = Convert.ToString(dtMasterExcel.Rows[0]["UpalodFileName"]);
                        }

                        this.ReadExcelSingleSheetFile(Path.Combine(folderPath, fileSaveAsFileName));

                        if (lstImportColumn != null && lstImportColumn.Any())
                        {
                            this.ClearParentPanel();
                            parentPanel.Visible = false;
                            parentPanel.Controls.Clear();
                            string query = "SELECT * FROM Import_FieldMapping WHERE ImportFieldMasterId = " + id.ToString();
                            DataTable dt = datawrapper.GetData(query);
                            LstMpappedField = new List<FieldMapping>();
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    this.LstMpappedField.Add(new FieldMapping()
                                    {
                                        OriginField = Convert.ToString(row[2]),
                                        MappingField = Convert.ToString(row[3])
                                    });
                                }
                            }

                            // Checking the box raises ChkShowOnlyMappedField_CheckedChanged when
                            // it was unchecked, which binds once; the explicit call covers the
                            // case where it was already checked.
                            ChkShowOnlyMappedField.Checked = true;
                            BindMappedField();
                        }
                    }
                }

                lblLoading.Text = string.Empty;
                ChkShowOnlyMappedField.Visible = true;
                btnExpand.Enabled = true;
                chkRequiredField.Visible = false;
                btnSaveConfiguration.Enabled = false;
                // Preselecting combos disabled Import through the selection handler; it is
                // re-enabled here if a file path was already chosen.
                btnImport.Enabled = !string.IsNullOrEmpty(txtFilePath.Text);
                lblLoading.Text = string.Empty;
                btnExpand.Enabled = true;
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(ex.Message) && ex.Message.ToString().Contains("Invalid object"))
                {
                    string errorMessage = string.Empty;
                    if (ex.Message.ToString().Contains("Import_FieldMaster"))
                    {
                        errorMessage = "Import_FieldMaster table does not exists in DataNase,Please create Import_FieldMaster table in DataBase" + Environment.NewLine;
                    }

                    if (ex.Message.ToString().Contains("Import_FieldMapping"))
                    {
                        errorMessage = "Import_FieldMapping table does not exists in DataNase,Please create Import_FieldMapping table in DataBase";
                    }

                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        HIPAAMessageBox.ShowError(ex.Message, "Error Message");
                    }
                    else
                    {
                        HIPAAMessageBox.ShowError(errorMessage, "Error Message");
                    }
                }
                else
                {
                    HIPAAMessageBox.ShowError(ex.Message, "Error Message");
                }
            }
        }

        /// <summary>
        /// For each shown row, looks up the mapping whose OriginField equals the row's field name
        /// (tag[1]) and selects its spreadsheet header in the combo; the first match is used. Rows
        /// with no mapping keep "--Select--".
        /// </summary>
        private void SelectMappedFieldInLoadMapped()
        {
            try
            {
                if (LstMpappedField != null && LstMpappedField.Any())
                {
                    foreach (TableLayoutPanel tableLayoutPanel in parentPanel.Controls.OfType<TableLayoutPanel>())
                    {
                        for (int i = 0; i <= tableLayoutPanel.RowCount; i++)
                        {
                            Control control = tableLayoutPanel.GetControlFromPosition(2, i);
                            if (control != null)
                            {
                                ComboBox comboBox = (ComboBox)(control as Panel).Controls.Find("dynCmb", false).FirstOrDefault();
                                if (comboBox != null)
                                {
                                    Control control1 =
                                        tableLayoutPanel.GetControlFromPosition(1, i);
                                    if (control1 != null)
                                    {
                                        Label label =
                                            (Label)control1.Controls.Find("dynLbl", false).FirstOrDefault();
                                        if (label != null)
                                        {
                                            string[] strTag = null;
                                            if (!string.IsNullOrEmpty(Convert.ToString(label.Tag)))
                                            {
                                                strTag = Convert.ToString(label.Tag).Split(',');
                                            }

                                            if (!string.IsNullOrEmpty(label.Text))
                                            {
                                                List<FieldMapping> mappedField =
                                                    LstMpappedField.Where(m =>
                                                            m.OriginField.Equals(Convert.ToString(strTag[1]).Trim()))
                                                        .ToList();
                                                if (mappedField != null && mappedField.Any())
                                                {
                                                    comboBox.SelectedValue = mappedField.FirstOrDefault().MappingField;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Same layout as Getdata, but each group keeps only fields whose Field matches an
        /// OriginField of the given mapping, and groups left with no rows are dropped. The
        /// "(REQUIRED)" title still looks at all of the group's fields, not only the shown ones.
        /// Example: a group of 5 fields with 2 mapped gives RowCount 3 and height 105. An empty
        /// mapping gives an empty list.
        /// </summary>
        private List<TableLayoutPanel> GetDataHideShowRow(List<FieldMapping> lstMappedField)
        {
            List<TableLayoutPanel> lst = new List<TableLayoutPanel>();
            try
            {
                if (lstMappedField != null && lstMappedField.Any())
                {
                    ImportMainData ImportMainData = new ImportMainData();
                    foreach (ImportData item in ImportMainData.GetData())
                    {
                        TableLayoutPanel tlpParent = new TableLayoutPanel();
                        tlpParent.Visible = true;
                        tlpParent.Name = Guid.NewGuid().ToString();
                        tlpParent.Size = new System.Drawing.Size(808, 178);
                        tlpParent.Dock = DockStyle.Top;
                        tlpParent.Location = new System.Drawing.Point(0, 0);
                        tlpParent.ColumnCount = 3;
                        tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                        tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                        tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                        int rowCount = 0;
                        foreach (FieldData field in item.LstField)
                        {
                            var isMappingField = lstMappedField
                                .Where(m => m.OriginField.Equals(field.Field))
                                .Any();
                            if (isMappingField)
                            {
                                rowCount++;
                                tlpParent.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
                            }
                        }

                        tlpParent.RowCount = rowCount + 1;
                        Label toggleImage = new Label()
                        {
                            Image = Properties.Resources.Minus2,
                            Location = new System.Drawing.Point(22, 8)
                        };
                        toggleImage.Name = Guid.NewGuid().ToString();
                        toggleImage.Size = new System.Drawing.Size(22, 15);
                        toggleImage.Tag = "Image";
                        toggleImage.Text = "     ";
                        toggleImage.Name = "Image1";
                        toggleImage.Click += HideShowPanel;
                        Label titleLabel = new Label()
                        {
                            AutoSize = true,
                            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
                            ForeColor = System.Drawing.SystemColors.Window,
                            Location = new System.Drawing.Point(45, 8)
                        };
                        titleLabel.Name = Guid.NewGuid().ToString();
                        titleLabel.Size = new System.Drawing.Size(93, 13);
                        if (item.LstField.Where(m => m.IsRequired).Any())
                        {
                            titleLabel.Text = item.Title + "(REQUIRED)";
                            titleLabel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#e8b0c1");
                        }
                        else
                        {
                            titleLabel.Text = item.Title;
                        }

                        titleLabel.Click += HideShowPanel;
                        Panel headerPanel = new Panel()
                        {
                            BackColor = Color.Gray
                        };
                        headerPanel.Controls.Add(toggleImage);
                        headerPanel.Controls.Add(titleLabel);
                        headerPanel.Name = "pnlHeader";
                        headerPanel.Size = new System.Drawing.Size(tlpParent.Width, tlpParent.Width);
                        headerPanel.Click += HideShowPanel;
                        tlpParent.Controls.Add(headerPanel, 0, 0);
                        int k = 1;
                        foreach (FieldData field in item.LstField)
                        {
                            var isMappingField = lstMappedField
                                .Where(m => m.OriginField.Equals(field.Field))
                                .Any();
                            if (isMappingField)
                            {
                                tlpParent.Controls.Add(GetPanel(string.IsNullOrEmpty(field.Text) ? field.Field : field.Text, field.IsRequired, field.IsServiceLine + "," + field.Field + "," + field.IsRequired + "," + field.DataType + "," + field.Length), 1, k);
                                tlpParent.Controls.Add(GetComboBox(field.Field), 2, k);
                                k++;
                            }
                        }

                        tlpParent.Height = (rowCount + 1) * 35;
                        tlpParent.CellPaint += DrawBottomLine;
                        // The table is built either way, but only kept when it has a mapped row.
                        if (rowCount > 0)
                        {
                            lst.Add(tlpParent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }

            return lst;
        }

        /// <summary>
        /// Rebuilds the panels for a loaded mapping: mapped fields only when ChkShowOnlyMappedField
        /// is checked, otherwise every field, then preselects the saved headers. With no mapping
        /// loaded it only clears the loading text. Save is disabled at the end because the
        /// preselection itself raised the selection handler.
        /// </summary>
        private void BindMappedField()
        {
            try
            {
                lblLoading.Text = "Loading...";
                if (LstMpappedField != null && LstMpappedField.Any())
                {
                    this.ClearParentPanel();


                    parentPanel.Controls.Clear();
                    parentPanel.Visible = false;
                    List<TableLayoutPanel> lst = new List<TableLayoutPanel>();
                    if (ChkShowOnlyMappedField.Checked)
                    {
                        lst = GetDataHideShowRow(LstMpappedField);
                    }
                    else
                    {
                        lst = Getdata();
                    }

                    foreach (TableLayoutPanel tableLayoutPanel in lst)
                    {
                        parentPanel.Controls.Add(tableLayoutPanel);
                    }
                    parentPanel.Visible = true;
                    SelectMappedFieldInLoadMapped();
                }

                lblLoading.Text = string.Empty;
                btnSaveConfiguration.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        private void ChkShowOnlyMappedField_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the box rebuilds the view, so combo choices made since the mapping was
            // loaded are replaced by the saved ones.
            this.BindMappedField();
        }

        /// <summary>
        /// Returns to the fresh-mapping state: the saved mapping, the spreadsheet data and the
        /// master id are dropped, so the next browse builds new required-field panels and the next
        /// save inserts a new master row. The file path text is kept.
        /// </summary>
        private void BtnNewExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (LstMpappedField != null)
                {
                    LstMpappedField.Clear();
                }

                ChkShowOnlyMappedField.Visible = false;
                btnSaveConfiguration.Enabled = false;
                btnImport.Enabled = false;
                btnExpand.Enabled = false;
                chkRequiredField.Visible = true;
                lblId.Text = string.Empty;
                this.DsImportData = null;
                ClearParentPanel();
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        private void ClearParentPanel()
        {
            try
            {
                // Removes and disposes children from last to first, so RemoveAt never shifts a
                // control that is still to be visited; Controls.Clear alone would not dispose the
                // removed tables and their nested controls.
                for (int i = parentPanel.Controls.Count - 1; i >= 0; i--)
                {
                    Control removed = parentPanel.Controls[i];
                    parentPanel.Controls.RemoveAt(i);
                    removed.Dispose();
                }

                foreach (Control control in parentPanel.Controls)
                {
                    parentPanel.Controls.Remove(control);
                    control.Dispose();
                }

                parentPanel.Controls.Clear();
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Switches between the required-field view and the full view while spreadsheet data is
        /// loaded. The groups are rebuilt from scratch, so every choice made in the combos is lost,
        /// and Save is disabled because nothing is selected yet.
        /// </summary>
        private void chkRequiredField_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (DsImportData != null && DsImportData.Tables[0] != null)
                {
                    lblLoading.Text = "Loading...";
                    ClearParentPanel();
                    parentPanel.Controls.Clear();
                    parentPanel.Visible = false;
                    List<TableLayoutPanel> lst = new List<TableLayoutPanel>();
                    if (chkRequiredField.Checked)
                    {
                        lst = ShowOnlyRequiredField();
                    }
                    else
                    {
                        lst = Getdata();
                    }

                    foreach (TableLayoutPanel tableLayoutPanel in lst)
                    {
                        parentPanel.Controls.Add(tableLayoutPanel);
                    }

                    parentPanel.Visible = true;
                    lblLoading.Text = string.Empty;
                    btnSaveConfiguration.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
