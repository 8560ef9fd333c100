/*
 * Checks a loaded DataSet against a DataSetStructure on a background thread, lists the errors, and
 * can send clean data to the database through the engine's export service. Data arrives from a
 * constructor, a file picker or an embedded sample stream. Each of these paths assigns ds and then
 * calls InternalProcessAsync, which rebuilds one tab per table when DisplayFile is set and always
 * ends in Run. One shared set of grids moves to whichever tab is selected, and the selected index
 * picks both the data table and the schema that are shown. The Help and Convert menus write
 * embedded streams or converted files to disk and leave ds untouched.
 */
using CALMEZO.Core.Services;
using SolneVio;
using SolneVio.Services;
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CALMEZO.UI
{
    /// <summary>
    /// The designer builds only one tab page, and the data, schema and relations grids live on it.
    /// Extra tabs are added at run time and get those same grids moved onto them when selected, so
    /// at any moment exactly one tab holds the grid controls.
    /// </summary>
    public class ImportExcelForm : Form
    {
        /// <summary>
        /// Stays null until a constructor or a load menu assigns it, and every load replaces it
        /// whole. Table order must match dsStructure.Tables, because both are indexed by the same
        /// tab index.
        /// </summary>
        private DataSet? ds;
        private DataSetStructure dsStructure;
        private TableStructure? currentTableStructure;
        /// <summary>
        /// The table that the virtual-mode data grid reads its cells from in the CellValueNeeded
        /// handler.
        /// </summary>
        private DataTable? currentTable;
        DatabaseInfo dbinfo;
        ImportExcelSettings settings;
        /// <summary>
        /// Set by the load menus before loading. When false, tabs and the data grid are not
        /// rebuilt, so a large file is only validated and never drawn; the field starts false, so
        /// data passed to the first constructor is validated but not displayed.
        /// </summary>
        bool DisplayFile;

        private IContainer components = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private DataGridView ErrorsDgv;
        private GroupBox groupBox3;
        private DataGridView excelDgv;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private DataGridView RelationsDgv;
        private DataGridView schemaDgv;
        private TabPage tabPage1;
        private TabControl TablesTabControl;
        private GroupBox dataSourceGroupBox;
        private Button dataSourceCancelButton;
        private Button dataSourceConfirmButton;
        private ComboBox dataSourceComboBox;
        private Label dataSourceLabel;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem excelSheetToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem exportDataToolStripMenuItem;
        private ToolStripMenuItem sampleFileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem showDocumentationToolStripMenuItem;
        private ToolStripMenuItem allowedValuesToolStripMenuItem;
        private ToolStripMenuItem generateTemplateToolStripMenuItem;
        private ToolStripMenuItem schemaToolStripMenuItem;
        private ToolStripMenuItem tablesRelationsToolStripMenuItem;
        private ToolStripMenuItem sampleFileWithErrorsToolStripMenuItem;
        private ToolStripMenuItem convertToolStripMenuItem;
        private ToolStripMenuItem cSVToolStripMenuItem;
        private ToolStripMenuItem excelToCSVToolStripMenuItem;
        private ToolStripMenuItem excelTemplateToolStripMenuItem;
        private ToolStripMenuItem cSVTemplateToolStripMenuItem;
        private ToolStripMenuItem importSheetWithoutDisplayToolStripMenuItem;

        /// <summary>
        /// Use when the data is already loaded: validation starts at once. The Schema menu is
        /// disabled when settings supply no schema dialog to show.
        /// </summary>
        public ImportExcelForm(DataSetStructure dsStructure, DataSet ds, DatabaseInfo dbinfo, ImportExcelSettings settings)
        {
            InitializeComponent();

            this.ds = ds;
            this.dsStructure = dsStructure;
            this.dbinfo = dbinfo;
            this.settings = settings;
            if (settings.Schema == null)
            {
                schemaToolStripMenuItem.Enabled = false;
            }
            // InternalProcessAsync completes synchronously, because it contains no await.
            // Validation is therefore already queued on its background thread before the first
            // tab's schema is drawn.
            InternalProcessAsync();
            TablesTabControl_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Use when the user will pick the data later: ds stays null, so only the schema and
        /// relations of the first table are shown until a load menu fills ds.
        /// </summary>
        public ImportExcelForm(DataSetStructure dsStructure, DatabaseInfo dbinfo, ImportExcelSettings settings)
        {
            InitializeComponent();

            this.dsStructure = dsStructure;
            this.dbinfo = dbinfo;
            this.settings = settings;
            if (settings.Schema == null)
            {
                schemaToolStripMenuItem.Enabled = false;
            }
            // Called by hand because the designer's SelectedIndex = 0 does not raise the event, so
            // without it the schema grid would stay empty at start.
            TablesTabControl_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Points the shared grids at the selected table. It moves the grid controls onto the
        /// selected tab, resizes the virtual data grid, and refills the schema and relations grids
        /// from dsStructure at the same index.
        /// </summary>
        private void TablesTabControl_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // SelectedIndex is -1 while the control has no tabs, and the indexing below would then
            // throw.
            if (TablesTabControl.SelectedIndex == -1)
                return;


            if (this != null)
            {
                if (ds?.Tables?.Count > 0)
                {
                    currentTable = ds.Tables[TablesTabControl.SelectedIndex];
                    var currentTabPage = TablesTabControl.TabPages[TablesTabControl.SelectedIndex];
                    // An empty tab means the grids are on another page. First() finds the one tab
                    // that holds them. ToList snapshots that tab's controls, because adding a
                    // control to a new parent removes it from the old collection during the loop.
                    if (currentTabPage.Controls.Count == 0)
                    {
                        var tabWithController = TablesTabControl.TabPages.Cast<TabPage>().First(p => p.Controls.Count > 0);
                        foreach (var dgv in tabWithController.Controls.Cast<Control>().ToList())
                        {
                            currentTabPage.Controls.Add(dgv);
                        }
                        tabWithController.Controls.Clear();
                    }
                    // Only the column headers and RowCount are set. The grid is in VirtualMode, so
                    // cell values are fetched on demand by the CellValueNeeded handler and the
                    // table's rows are never copied into the grid.
                    if (DisplayFile)
                    {
                        excelDgv.Rows.Clear();
                        excelDgv.Columns.Clear();
                        foreach (DataColumn column in currentTable.Columns)
                        {
                            excelDgv.Columns.Add(column.ColumnName, column.ColumnName);
                        }
                        excelDgv.RowCount = currentTable.Rows.Count;
                    }
                }
            }
            // Indexed by tab position, so table n of the loaded file must line up with table n of
            // dsStructure.
            currentTableStructure = dsStructure.Tables[TablesTabControl.SelectedIndex];
            schemaDgv.Rows.Clear();
            schemaDgv.Columns.Clear();
            schemaDgv.Columns.Add("Name", "Name");
            schemaDgv.Columns.Add("SQLType", "SQLType");
            schemaDgv.Columns.Add("Length", "Length");
            schemaDgv.Columns.Add("Nullable", "Nullable");
            schemaDgv.Columns.Add("AllowedValues", "AllowedValues");

            foreach (var column in currentTableStructure.columnStructures!)
            {
                // The type column shows the runtime class name of SqlType. A FixedLength of -1
                // shows as blank, and a non-nullable column is marked "Required!". For example,
                // AllowedValues {A, B} displays as "A, B".
                schemaDgv.Rows.Add(
                    column.Name,
                    column.SqlType.GetType().Name,
                    column.FixedLength == -1 ? string.Empty : column.FixedLength.ToString(),
                    column.Nullable ? string.Empty : "Required!",
                    column.AllowedValues == null ? string.Empty : string.Join(", ", column.AllowedValues!)
                );
            }

            RelationsDgv.Rows.Clear();
            RelationsDgv.Columns.Clear();

            // Add column headers
            RelationsDgv.Columns.Add("PrimaryTable", "PrimaryTable");
            RelationsDgv.Columns.Add("PK", "PK");
            RelationsDgv.Columns.Add("SecondaryTable", "SecondaryTable");
            RelationsDgv.Columns.Add("FK", "FK");
            RelationsDgv.Columns.Add("Relation", "Relation");

            foreach (var relation in currentTableStructure.Relations)
            {
                RelationsDgv.Rows.Add(
                    relation.PrimaryTable.TableName,
                    relation.PK.Name,
                    relation.SecondaryTable.TableName,
                    relation.FK.Name,
                    relation.Relation
                );
            }
        }
        /// <summary>
        /// Rebuilds the tab strip from ds when DisplayFile is set, then clears old errors and
        /// starts validation.
        /// </summary>
        private async Task InternalProcessAsync()
        {
            if (DisplayFile)
            {
                excelDgv.Rows.Clear();
                excelDgv.Columns.Clear();
                TablesTabControl.SelectedIndex = 0;
                // Removes from the last tab down to index 1, so the indices still to be removed do
                // not shift. Tab 0 is kept because it holds the grids.
                for (int i = TablesTabControl.TabPages.Count - 1; i > 0; i--)
                {
                    TablesTabControl.TabPages.RemoveAt(i);
                }

                // Supplies each virtual cell straight from currentTable. The bounds check guards
                // against a repaint that comes in after the table has changed but before RowCount
                // or the columns have been reset. The handler is detached before it is attached, so
                // only one stays subscribed.
                excelDgv.CellValueNeeded -= ExcelDgv_CellValueNeeded;
                excelDgv.CellValueNeeded += ExcelDgv_CellValueNeeded;
                // Tab 0 is relabeled rather than recreated, so its grids survive. One tab is then
                // added per remaining table, in DataSet order.
                TablesTabControl.TabPages[0].Text = ds.Tables[0].TableName;
                foreach (DataTable table in ds.Tables.Cast<DataTable>().Skip(1))
                {
                    TablesTabControl.TabPages.Add(table.TableName);
                }
                TablesTabControl_SelectedIndexChanged(null, null);
            }
            ErrorsDgv.Rows.Clear();
            ErrorsDgv.Columns.Clear();

            Run();
        }

        private void ExcelDgv_CellValueNeeded(object? sender, DataGridViewCellValueEventArgs e)
        {
            if (currentTable != null && currentTable.Rows.Count > e.RowIndex && currentTable.Columns.Count > e.ColumnIndex)
            {
                e.Value = currentTable.Rows[e.RowIndex][e.ColumnIndex];
            }
        }

        /// <summary>
        /// Starts background validation, with progress shown in the status strip. The completion
        /// callback comes back to the UI thread through the captured context and then shows errors,
        /// offers upload and sets whether the export menu is enabled.
        /// </summary>
        void Run()
        {
            toolStripStatusLabel1.Text = "Validating...";
            toolStripProgressBar1.Value = 0;
            // Captured here on the UI thread, because the completion callback from
            // ValidationHelper is used as if it runs elsewhere and must be marshalled back with
            // Post.
            var context = SynchronizationContext.Current;

            ValidationHelper.ValidateOnBackgroundThread(ds, dsStructure, ReportProgressSafe, errors =>
            {
                context?.Post(_ =>
                {
                    ReportProgressSafe("Validation Finished!...", 100);
                    ShowErrors(errors);
                    // The upload offer appears only when the list is empty. BeginInvoke queues the
                    // export to run after this posted callback has returned, not inside it.
                    if (!errors.Any() && MessageBox.Show("Excel file passed validation. Upload now?", "Validation Passed", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        BeginInvoke(new Func<Task>(InternalAsync));


                        async Task InternalAsync()
                        {
                            await ExportAsync();
                        }
                    }
                    // The Import to Database menu is usable only after a validation pass with zero
                    // errors. It is set here after every run, so loading a bad file disables it
                    // again.
                    exportDataToolStripMenuItem.Enabled = !errors.Any();
                }, null);
            });

        }

        /// <summary>
        /// Uses BeginInvoke so a background caller does not block on the UI thread. Values above
        /// 100 are clamped, for example 130 shows as 100; negative values are not clamped.
        /// </summary>
        private void ReportProgressSafe(string msg, int progress)
        {
            statusStrip1.BeginInvoke(new Action(() =>
            {
                toolStripStatusLabel1.Text = msg;
                toolStripProgressBar1.Value = Math.Min(progress, 100);
            }));
        }
        /// <summary>
        /// Uses Invoke, which blocks the caller until the grid is rebuilt. The column set is
        /// recreated each time, and rows come one per ValidationError.
        /// </summary>
        private void ShowErrors(List<ValidationError> errors)
        {
            ErrorsDgv.Invoke(new Action(() =>
            {
                ErrorsDgv.Rows.Clear();
                ErrorsDgv.Columns.Clear();
                ErrorsDgv.Columns.Add("ErrorType", "ErrorType");
                ErrorsDgv.Columns.Add("Table", "Table");
                ErrorsDgv.Columns.Add("Column", "Column");
                ErrorsDgv.Columns.Add("RowNumber", "RowNumber");
                ErrorsDgv.Columns.Add("CellValue", "CellValue");
                ErrorsDgv.Columns.Add("ErrorMessage", "ErrorMessage");
                foreach (DataGridViewColumn col in ErrorsDgv.Columns)
                    col.AutoSizeMode = col.Index == 5 ? DataGridViewAutoSizeColumnMode.Fill : (DataGridViewAutoSizeColumnMode.AllCells);

                foreach (var error in errors)
                {
                    ErrorsDgv.Rows.Add(
                        error.ErrorType,
                        error.table?.TableName ?? "",
                        error.Column?.Name ?? "",
                        error.RowNumber,
                        error.CellValue,
                        error.ErrorMessage
                    );
                }
            }));
        }
        /// <summary>
        /// Closes the data source picker without exporting; dbinfo keeps whatever DSN it had
        /// before.
        /// </summary>
        public void Cancel_Click(object sender, EventArgs e)
        {
            this.dataSourceGroupBox.Hide();
            dataSourceConfirmButton.Enabled = false;
        }
        /// <summary>
        /// Expects dataSourceComboBox to have a selection, which exportDataToolStripMenuItem_Click makes by
        /// setting SelectedIndex to 0. The chosen name is written into the shared dbinfo before
        /// export, so it also applies to later exports.
        /// </summary>
        public async void Confirm_Click(object sender, EventArgs e)
        {
            this.dataSourceGroupBox.Hide();
            dataSourceConfirmButton.Enabled = false;
            dbinfo.DatabaseDSN = dataSourceComboBox.SelectedItem.ToString();
            await ExportAsync();
        }
        /// <summary>
        /// Sends ds and the table structures to the engine's exporter. Progress updates marshal
        /// with Invoke and clamp at 100. The final callback treats both a null list and an empty
        /// list of SQL errors as success, and otherwise shows each error on its own line.
        /// </summary>
        async Task ExportAsync()
        {
            ReportProgressSafe("Preparing the data for import...", 0);
            await SolneVio.Services.Exporting.ExportAsync(ds, dsStructure.Tables, dbinfo, (msg, progress) =>
            {
                statusStrip1.Invoke(new Action(() =>
                {
                    toolStripStatusLabel1.Text = msg;
                    toolStripProgressBar1.ProgressBar.Value = progress > 100 ? 100 : progress;
                }));
            }, sqlerrors =>
            {
                if (sqlerrors is null || !sqlerrors!.Any())
                {
                    MessageBox.Show("Successfully imported everything to the database!");
                }
                else
                {
                    MessageBox.Show("Failed to import information to database" + Environment.NewLine + string.Join(Environment.NewLine, sqlerrors!));
                }
            });
        }
        /// <summary>
        /// Loads a chosen file with display on. A spreadsheet is read for the sheets named by
        /// dsStructure, while a CSV is read without the table list. The FileStream is disposed when
        /// the using block closes, so the awaited read must finish inside it.
        /// </summary>
        private async void excelSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayFile = true;
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Excel Files|*.xlsx|CSV Files|*.csv"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Lower-cased so that ".XLSX" and ".Csv" match the checks below.
                var ext = Path.GetExtension(openFileDialog.FileName).ToLower();
                using (var fs = File.OpenRead(openFileDialog.FileName))
                {
                    if (ext == ".xlsx")
                    {
                        ds = await ExcelHelper.ReadExcelFileAsync(fs, dsStructure.Tables.Select(t => t.TableName).ToList());
                    }
                    else if (ext == ".csv")
                    {
                        ds = CsvHelper.ReadCsvFile(fs);
                    }
                    else
                    {
                        MessageBox.Show("Unsupported file type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                await InternalProcessAsync();
            }
        }
        /// <summary>
        /// For an ODBC engine, the user first picks a name from the list returned by GetODBCDrivers
        /// in the hidden group box, and export then runs from Confirm_Click. Any other engine
        /// exports at once with the current dbinfo.
        /// </summary>
        private async void exportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dbinfo.EngineType == DbEngine.MYSQL)
            {
                dataSourceComboBox.Items.Clear();
                dataSourceComboBox.Items.AddRange(DatabaseConfigurationService.GetODBCDrivers());
                dataSourceComboBox.SelectedIndex = 0;
                dataSourceGroupBox.Show();
                dataSourceConfirmButton.Enabled = true;
            }
            else
            {
                await ExportAsync();
            }
        }

        private void showDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenExcelFromStream(settings.DocumentationStream);
        }

        /// <summary>
        /// Writes the stream to a temp file with a GUID name, so repeated opens never collide, and
        /// hands it to the shell. The .xlsx extension makes the default spreadsheet app open it.
        /// CopyTo reads from the stream's current position onward.
        /// </summary>
        private void OpenExcelFromStream(Stream excelStream)
        {
            if (excelStream == null)
            {
                MessageBox.Show("Documentation stream is not available.");
                return;
            }

            string tempFilePath = $"{Path.GetTempPath()}{Guid.NewGuid()}.xlsx";

            using (var fileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
            {
                excelStream.CopyTo(fileStream);
            }

            try
            {
                // UseShellExecute is required to open a document path, as opposed to running an
                // executable. Failures such as no associated app are shown, not thrown.
                Process.Start(new ProcessStartInfo(tempFilePath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Could not open the Excel file. {ex.Message}");
            }
        }
        /// <summary>
        /// Shows the allowed-values data in a modal GridViewer; nothing happens when settings
        /// supply none.
        /// </summary>
        private void allowedValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.AllowedValues != null)
            {
                var viewer = new GridViewer("Allowed Values", settings.AllowedValues);
                viewer.ShowDialog();
            }
        }
        private void tablesRelationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.TablesRelations != null)
            {
                var viewer = new GridViewer("Tables Relations", settings.TablesRelations);
                viewer.ShowDialog();
            }
        }
        /// <summary>
        /// Shows the dialog object that settings supply; its menu item is disabled at construction
        /// when this is null.
        /// </summary>
        private void schemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.Schema != null)
            {
                settings.Schema.ShowDialog();
            }
        }
        private void generateTemplateToolStripMenuItem_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Opens Explorer on the folder, or shows an error when the path does not exist, including
        /// when it is null.
        /// </summary>
        private void OpenFolderInExplorer(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                Process.Start("explorer.exe", folderPath);
            }
            else
            {
                MessageBox.Show("The selected folder does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the embedded clean sample and runs the same display and validation path as a user
        /// file.
        /// </summary>
        private async void sampleFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayFile = true;
            ds = await ReadFile(settings.CleanSampleFileStream, dsStructure.Tables.Select(t => t.TableName).ToList());
            await InternalProcessAsync();
        }

        private async void sampleFileWithErrorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayFile = true;
            ds = await ReadFile(settings.ErrorSampleFileStream, dsStructure.Tables.Select(t => t.TableName).ToList());
            await InternalProcessAsync();
        }
        /// <summary>
        /// Rewinds the source and copies it into a MemoryStream, so the same sample can be read
        /// again on later clicks. The first four bytes are then checked against the ZIP local-file
        /// header that .xlsx packages begin with; a match goes to the Excel reader and anything
        /// else is parsed as CSV. The position is reset after the peek so the reader starts at byte
        /// 0.
        /// </summary>
        private async Task<DataSet> ReadFile(Stream fileStream, List<string> tables)
        {
            fileStream.Position = 0;
            using var memoryStream = new MemoryStream();
            fileStream.CopyTo(memoryStream);
            memoryStream.Position = 0;

            var header = new byte[4];
            memoryStream.Read(header, 0, 4);
            memoryStream.Position = 0;

            if (header[0] == 0x50 && header[1] == 0x4B && header[2] == 0x03 && header[3] == 0x04)
            {
                return await ExcelHelper.ReadExcelFileAsync(memoryStream, tables);
            }
            else
            {
                return CsvHelper.ReadCsvFile(memoryStream);
            }
        }
        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSVToExcelSameFolder();
        }
        private void excelToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcelToCSVSameFolder();
        }
        private void CSVToExcel()
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "CSV Files|*.csv"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var csvFilePath = openFileDialog.FileName;
                var data = CsvHelper.ReadCsvFile(csvFilePath);

                var saveFileDialog = new SaveFileDialog
                {
                    Filter = "Excel Files|*.xlsx"
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var excelFilePath = saveFileDialog.FileName;
                    ExcelCsvConverter.DataSetToExcel(data, excelFilePath);

                    MessageBox.Show("CSV converted to Excel successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        private async void ExcelToCSV()
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Excel Files|*.xls;*.xlsx"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                using var workbook = new XLWorkbook(openFileDialog.FileName);
                var tables = workbook.Worksheets.Select(sheet => sheet.Name).ToList();
                var data = await ExcelHelper.ReadExcelFileAsync(openFileDialog.FileName, tables);

                var saveFileDialog = new SaveFileDialog
                {
                    Filter = "CSV Files|*.csv"
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var csvFilePath = saveFileDialog.FileName;
                    ExcelCsvConverter.DataSetToCsv(data, csvFilePath);

                    MessageBox.Show("Excel converted to CSV successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Reads a CSV and writes an .xlsx beside it, for example C:\in\orders.csv becomes
        /// C:\in\orders.xlsx.
        /// </summary>
        private void CSVToExcelSameFolder()
        {
            // Open CSV and save Excel to same location
            var openFileDialog = new OpenFileDialog
            {
                Filter = "CSV Files|*.csv"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var csvFilePath = openFileDialog.FileName;
                var data = CsvHelper.ReadCsvFile(csvFilePath);

                // Same folder, different extension
                var excelFilePath = Path.ChangeExtension(csvFilePath, ".xlsx");
                ExcelCsvConverter.DataSetToExcel(data, excelFilePath);

                MessageBox.Show($"CSV converted to Excel successfully. Saved at: {excelFilePath}", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The workbook is opened only to list every sheet name, so all sheets are read rather than
        /// only those in dsStructure. The output takes the input's name with a .csv extension.
        /// </summary>
        private async void ExcelToCSVSameFolder()
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Excel Files|*.xlsx"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var excelFilePath = openFileDialog.FileName;
                using var workbook = new XLWorkbook(excelFilePath);
                var tables = workbook.Worksheets.Select(sheet => sheet.Name).ToList();
                var data = await ExcelHelper.ReadExcelFileAsync(excelFilePath, tables);

                var csvFilePath = Path.ChangeExtension(excelFilePath, ".csv");
                ExcelCsvConverter.DataSetToCsv(data, csvFilePath);

                MessageBox.Show($"Excel converted to CSV successfully. Saved at: {csvFilePath}", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Copies the embedded Excel template to the chosen path, then opens the folder that
        /// contains it. The template stream is copied from its current position.
        /// </summary>
        private void excelTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.ExcelTemplate == null)
            {
                MessageBox.Show("Documentation stream is not available.");
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "payments template to fill";
            saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (var fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write))
                {
                    settings.ExcelTemplate.CopyTo(fileStream);
                }
                OpenFolderInExplorer(Path.GetDirectoryName(saveFileDialog.FileName));
            }
        }

        /// <summary>
        /// Same flow as the Excel template, using the embedded CSV template.
        /// </summary>
        private void cSVTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.CSVTemplate == null)
            {
                MessageBox.Show("Documentation stream is not available.");
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "payments template to fill";
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (var fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write))
                {
                    settings.CSVTemplate.CopyTo(fileStream);
                }
                OpenFolderInExplorer(Path.GetDirectoryName(saveFileDialog.FileName));
            }
        }

        /// <summary>
        /// Same loading as the Import Sheet menu but with DisplayFile false, so
        /// InternalProcessAsync skips rebuilding tabs and the data grid and goes straight to
        /// validation.
        /// </summary>
        private async void importSheetWithoutDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayFile = false;
            var openFileDialog = new OpenFileDialog
            {
                Filter = "Excel Files|*.xlsx|CSV Files|*.csv"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var ext = Path.GetExtension(openFileDialog.FileName).ToLower();
                using (var fs = File.OpenRead(openFileDialog.FileName))
                {
                    if (ext == ".xlsx")
                    {
                        ds = await ExcelHelper.ReadExcelFileAsync(fs, dsStructure.Tables.Select(t => t.TableName).ToList());
                    }
                    else if (ext == ".csv")
                    {
                        ds = CsvHelper.ReadCsvFile(fs);
                    }
                    else
                    {
                        MessageBox.Show("Unsupported file type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                await InternalProcessAsync();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the single designed tab and its grids. excelDgv is in VirtualMode, the ODBC
        /// picker (dataSourceGroupBox) starts hidden, and Import to Database starts disabled until a
        /// validation pass with no errors enables it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportExcelForm));
            this.groupBox1 = new GroupBox();
            this.RelationsDgv = new DataGridView();
            this.schemaDgv = new DataGridView();
            this.groupBox2 = new GroupBox();
            this.ErrorsDgv = new DataGridView();
            this.groupBox3 = new GroupBox();
            this.dataSourceGroupBox = new GroupBox();
            this.dataSourceCancelButton = new Button();
            this.dataSourceConfirmButton = new Button();
            this.dataSourceComboBox = new ComboBox();
            this.dataSourceLabel = new Label();
            this.excelDgv = new DataGridView();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.tabPage1 = new TabPage();
            this.TablesTabControl = new TabControl();
            this.menuStrip1 = new MenuStrip();
            this.importToolStripMenuItem = new ToolStripMenuItem();
            this.excelSheetToolStripMenuItem = new ToolStripMenuItem();
            this.sampleFileToolStripMenuItem = new ToolStripMenuItem();
            this.sampleFileWithErrorsToolStripMenuItem = new ToolStripMenuItem();
            this.exportToolStripMenuItem = new ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new ToolStripMenuItem();
            this.convertToolStripMenuItem = new ToolStripMenuItem();
            this.cSVToolStripMenuItem = new ToolStripMenuItem();
            this.excelToCSVToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.showDocumentationToolStripMenuItem = new ToolStripMenuItem();
            this.allowedValuesToolStripMenuItem = new ToolStripMenuItem();
            this.generateTemplateToolStripMenuItem = new ToolStripMenuItem();
            this.excelTemplateToolStripMenuItem = new ToolStripMenuItem();
            this.cSVTemplateToolStripMenuItem = new ToolStripMenuItem();
            this.schemaToolStripMenuItem = new ToolStripMenuItem();
            this.tablesRelationsToolStripMenuItem = new ToolStripMenuItem();
            this.importSheetWithoutDisplayToolStripMenuItem = new ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.RelationsDgv).BeginInit();
            ((ISupportInitialize)this.schemaDgv).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.ErrorsDgv).BeginInit();
            this.groupBox3.SuspendLayout();
            this.dataSourceGroupBox.SuspendLayout();
            ((ISupportInitialize)this.excelDgv).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.TablesTabControl.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.RelationsDgv);
            this.groupBox1.Controls.Add(this.schemaDgv);
            this.groupBox1.Location = new Point(8, 318);
            this.groupBox1.Margin = new Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4, 4, 4, 4);
            this.groupBox1.Size = new Size(1555, 222);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Required Schema";
            // 
            // RelationsDgv
            // 
            this.RelationsDgv.AllowUserToAddRows = false;
            this.RelationsDgv.AllowUserToDeleteRows = false;
            this.RelationsDgv.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RelationsDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.RelationsDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RelationsDgv.Location = new Point(777, 23);
            this.RelationsDgv.Margin = new Padding(4, 4, 4, 4);
            this.RelationsDgv.Name = "RelationsDgv";
            this.RelationsDgv.RowHeadersVisible = false;
            this.RelationsDgv.RowHeadersWidth = 62;
            this.RelationsDgv.Size = new Size(771, 190);
            this.RelationsDgv.TabIndex = 1;
            // 
            // schemaDgv
            // 
            this.schemaDgv.AllowUserToAddRows = false;
            this.schemaDgv.AllowUserToDeleteRows = false;
            this.schemaDgv.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.schemaDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.schemaDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.schemaDgv.Location = new Point(8, 23);
            this.schemaDgv.Margin = new Padding(4, 4, 4, 4);
            this.schemaDgv.Name = "schemaDgv";
            this.schemaDgv.ReadOnly = true;
            this.schemaDgv.RowHeadersVisible = false;
            this.schemaDgv.RowHeadersWidth = 62;
            this.schemaDgv.Size = new Size(761, 190);
            this.schemaDgv.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.ErrorsDgv);
            this.groupBox2.Location = new Point(5, 613);
            this.groupBox2.Margin = new Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(4, 4, 4, 4);
            this.groupBox2.Size = new Size(1581, 286);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Validation Results";
            // 
            // ErrorsDgv
            // 
            this.ErrorsDgv.AllowUserToAddRows = false;
            this.ErrorsDgv.AllowUserToDeleteRows = false;
            this.ErrorsDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ErrorsDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ErrorsDgv.Dock = DockStyle.Fill;
            this.ErrorsDgv.Location = new Point(4, 19);
            this.ErrorsDgv.Margin = new Padding(4, 4, 4, 4);
            this.ErrorsDgv.Name = "ErrorsDgv";
            this.ErrorsDgv.RowHeadersVisible = false;
            this.ErrorsDgv.RowHeadersWidth = 62;
            this.ErrorsDgv.Size = new Size(1573, 263);
            this.ErrorsDgv.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.dataSourceGroupBox);
            this.groupBox3.Controls.Add(this.excelDgv);
            this.groupBox3.Location = new Point(8, 4);
            this.groupBox3.Margin = new Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(4, 4, 4, 4);
            this.groupBox3.Size = new Size(1555, 310);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data Importing in progress";
            // 
            // dataSourceGroupBox
            // 
            this.dataSourceGroupBox.Controls.Add(this.dataSourceCancelButton);
            this.dataSourceGroupBox.Controls.Add(this.dataSourceConfirmButton);
            this.dataSourceGroupBox.Controls.Add(this.dataSourceComboBox);
            this.dataSourceGroupBox.Controls.Add(this.dataSourceLabel);
            this.dataSourceGroupBox.Location = new Point(445, 87);
            this.dataSourceGroupBox.Margin = new Padding(3, 2, 3, 2);
            this.dataSourceGroupBox.Name = "dataSourceGroupBox";
            this.dataSourceGroupBox.Padding = new Padding(3, 2, 3, 2);
            this.dataSourceGroupBox.Size = new Size(557, 240);
            this.dataSourceGroupBox.TabIndex = 5;
            this.dataSourceGroupBox.TabStop = false;
            this.dataSourceGroupBox.Text = "Select ODBC Data Source Name";
            this.dataSourceGroupBox.Visible = false;
            // 
            // dataSourceCancelButton
            // 
            this.dataSourceCancelButton.Location = new Point(345, 181);
            this.dataSourceCancelButton.Margin = new Padding(3, 2, 3, 2);
            this.dataSourceCancelButton.Name = "dataSourceCancelButton";
            this.dataSourceCancelButton.Size = new Size(151, 34);
            this.dataSourceCancelButton.TabIndex = 3;
            this.dataSourceCancelButton.Text = "Cancel";
            this.dataSourceCancelButton.UseVisualStyleBackColor = true;
            this.dataSourceCancelButton.Click += new EventHandler(this.Cancel_Click);
            // 
            // dataSourceConfirmButton
            // 
            this.dataSourceConfirmButton.Location = new Point(76, 181);
            this.dataSourceConfirmButton.Margin = new Padding(3, 2, 3, 2);
            this.dataSourceConfirmButton.Name = "dataSourceConfirmButton";
            this.dataSourceConfirmButton.Size = new Size(151, 34);
            this.dataSourceConfirmButton.TabIndex = 2;
            this.dataSourceConfirmButton.Text = "Ready To Add Data";
            this.dataSourceConfirmButton.UseVisualStyleBackColor = true;
            this.dataSourceConfirmButton.Click += new EventHandler(this.Confirm_Click);
            // 
            // dataSourceComboBox
            // 
            this.dataSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dataSourceComboBox.FormattingEnabled = true;
            this.dataSourceComboBox.Location = new Point(228, 68);
            this.dataSourceComboBox.Margin = new Padding(3, 2, 3, 2);
            this.dataSourceComboBox.Name = "dataSourceComboBox";
            this.dataSourceComboBox.Size = new Size(295, 24);
            this.dataSourceComboBox.TabIndex = 1;
            // 
            // dataSourceLabel
            // 
            this.dataSourceLabel.AutoSize = true;
            this.dataSourceLabel.Location = new Point(35, 70);
            this.dataSourceLabel.Name = "dataSourceLabel";
            this.dataSourceLabel.Size = new Size(163, 16);
            this.dataSourceLabel.TabIndex = 0;
            this.dataSourceLabel.Text = "Select Data Source Name";
            // 
            // excelDgv
            // 
            this.excelDgv.AllowUserToAddRows = false;
            this.excelDgv.AllowUserToDeleteRows = false;
            this.excelDgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.excelDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.excelDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.excelDgv.Location = new Point(8, 20);
            this.excelDgv.Margin = new Padding(4, 4, 4, 4);
            this.excelDgv.Name = "excelDgv";
            this.excelDgv.ReadOnly = true;
            this.excelDgv.RowHeadersVisible = false;
            this.excelDgv.RowHeadersWidth = 62;
            this.excelDgv.Size = new Size(1539, 282);
            this.excelDgv.TabIndex = 0;
            this.excelDgv.VirtualMode = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new Size(24, 24);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new Point(0, 905);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new Padding(3, 0, 19, 0);
            this.statusStrip1.Size = new Size(1592, 25);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(1200, 17);
            this.toolStripProgressBar1.Step = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(0, 19);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Margin = new Padding(4, 4, 4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(4, 4, 4, 4);
            this.tabPage1.Size = new Size(1573, 549);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // TablesTabControl
            // 
            this.TablesTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TablesTabControl.Controls.Add(this.tabPage1);
            this.TablesTabControl.Location = new Point(5, 28);
            this.TablesTabControl.Margin = new Padding(4, 4, 4, 4);
            this.TablesTabControl.Name = "TablesTabControl";
            this.TablesTabControl.SelectedIndex = 0;
            this.TablesTabControl.Size = new Size(1581, 578);
            this.TablesTabControl.TabIndex = 4;
            this.TablesTabControl.SelectedIndexChanged += new EventHandler(this.TablesTabControl_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new Size(20, 20);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.convertToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(5, 2, 0, 2);
            this.menuStrip1.Size = new Size(1592, 28);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.excelSheetToolStripMenuItem,
            this.importSheetWithoutDisplayToolStripMenuItem,
            this.sampleFileToolStripMenuItem,
            this.sampleFileWithErrorsToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new Size(56, 24);
            this.importToolStripMenuItem.Text = "Load";
            // 
            // excelSheetToolStripMenuItem
            // 
            this.excelSheetToolStripMenuItem.Name = "excelSheetToolStripMenuItem";
            this.excelSheetToolStripMenuItem.Size = new Size(340, 26);
            this.excelSheetToolStripMenuItem.Text = "Import Sheet";
            this.excelSheetToolStripMenuItem.Click += new EventHandler(this.excelSheetToolStripMenuItem_Click);
            // 
            // sampleFileToolStripMenuItem
            // 
            this.sampleFileToolStripMenuItem.Name = "sampleFileToolStripMenuItem";
            this.sampleFileToolStripMenuItem.Size = new Size(340, 26);
            this.sampleFileToolStripMenuItem.Text = "Clean Sample File";
            this.sampleFileToolStripMenuItem.Click += new EventHandler(this.sampleFileToolStripMenuItem_Click);
            // 
            // sampleFileWithErrorsToolStripMenuItem
            // 
            this.sampleFileWithErrorsToolStripMenuItem.Name = "sampleFileWithErrorsToolStripMenuItem";
            this.sampleFileWithErrorsToolStripMenuItem.Size = new Size(340, 26);
            this.sampleFileWithErrorsToolStripMenuItem.Text = "Sample File With Errors";
            this.sampleFileWithErrorsToolStripMenuItem.Click += new EventHandler(this.sampleFileWithErrorsToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.exportDataToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new Size(68, 24);
            this.exportToolStripMenuItem.Text = "Import";
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.Enabled = false;
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new Size(222, 26);
            this.exportDataToolStripMenuItem.Text = "Import to Database";
            this.exportDataToolStripMenuItem.Click += new EventHandler(this.exportDataToolStripMenuItem_Click);
            // 
            // convertToolStripMenuItem
            // 
            this.convertToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cSVToolStripMenuItem,
            this.excelToCSVToolStripMenuItem});
            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            this.convertToolStripMenuItem.Size = new Size(74, 24);
            this.convertToolStripMenuItem.Text = "Convert";
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new Size(174, 26);
            this.cSVToolStripMenuItem.Text = "CSV to Excel";
            this.cSVToolStripMenuItem.Click += new EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // excelToCSVToolStripMenuItem
            // 
            this.excelToCSVToolStripMenuItem.Name = "excelToCSVToolStripMenuItem";
            this.excelToCSVToolStripMenuItem.Size = new Size(174, 26);
            this.excelToCSVToolStripMenuItem.Text = "Excel to CSV";
            this.excelToCSVToolStripMenuItem.Click += new EventHandler(this.excelToCSVToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.showDocumentationToolStripMenuItem,
            this.allowedValuesToolStripMenuItem,
            this.generateTemplateToolStripMenuItem,
            this.schemaToolStripMenuItem,
            this.tablesRelationsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // showDocumentationToolStripMenuItem
            // 
            this.showDocumentationToolStripMenuItem.Name = "showDocumentationToolStripMenuItem";
            this.showDocumentationToolStripMenuItem.Size = new Size(235, 26);
            this.showDocumentationToolStripMenuItem.Text = "Show Documentation";
            this.showDocumentationToolStripMenuItem.Click += new EventHandler(this.showDocumentationToolStripMenuItem_Click);
            // 
            // allowedValuesToolStripMenuItem
            // 
            this.allowedValuesToolStripMenuItem.Name = "allowedValuesToolStripMenuItem";
            this.allowedValuesToolStripMenuItem.Size = new Size(235, 26);
            this.allowedValuesToolStripMenuItem.Text = "Allowed Values";
            this.allowedValuesToolStripMenuItem.Click += new EventHandler(this.allowedValuesToolStripMenuItem_Click);
            // 
            // generateTemplateToolStripMenuItem
            // 
            this.generateTemplateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.excelTemplateToolStripMenuItem,
            this.cSVTemplateToolStripMenuItem});
            this.generateTemplateToolStripMenuItem.Name = "generateTemplateToolStripMenuItem";
            this.generateTemplateToolStripMenuItem.Size = new Size(235, 26);
            this.generateTemplateToolStripMenuItem.Text = "Generate Template";
            this.generateTemplateToolStripMenuItem.Click += new EventHandler(this.generateTemplateToolStripMenuItem_Click);
            // 
            // excelTemplateToolStripMenuItem
            // 
            this.excelTemplateToolStripMenuItem.Name = "excelTemplateToolStripMenuItem";
            this.excelTemplateToolStripMenuItem.Size = new Size(192, 26);
            this.excelTemplateToolStripMenuItem.Text = "Excel Template";
            this.excelTemplateToolStripMenuItem.Click += new EventHandler(this.excelTemplateToolStripMenuItem_Click);
            // 
            // cSVTemplateToolStripMenuItem
            // 
            this.cSVTemplateToolStripMenuItem.Name = "cSVTemplateToolStripMenuItem";
            this.cSVTemplateToolStripMenuItem.Size = new Size(192, 26);
            this.cSVTemplateToolStripMenuItem.Text = "CSV Template";
            this.cSVTemplateToolStripMenuItem.Click += new EventHandler(this.cSVTemplateToolStripMenuItem_Click);
            // 
            // schemaToolStripMenuItem
            // 
            this.schemaToolStripMenuItem.Name = "schemaToolStripMenuItem";
            this.schemaToolStripMenuItem.Size = new Size(235, 26);
            this.schemaToolStripMenuItem.Text = "Schema";
            this.schemaToolStripMenuItem.Click += new EventHandler(this.schemaToolStripMenuItem_Click);
            // 
            // tablesRelationsToolStripMenuItem
            // 
            this.tablesRelationsToolStripMenuItem.Name = "tablesRelationsToolStripMenuItem";
            this.tablesRelationsToolStripMenuItem.Size = new Size(235, 26);
            this.tablesRelationsToolStripMenuItem.Text = "Tables Relations";
            this.tablesRelationsToolStripMenuItem.Click += new EventHandler(this.tablesRelationsToolStripMenuItem_Click);
            // 
            // importSheetWithoutDisplayToolStripMenuItem
            // 
            this.importSheetWithoutDisplayToolStripMenuItem.Name = "importSheetWithoutDisplayToolStripMenuItem";
            this.importSheetWithoutDisplayToolStripMenuItem.Size = new Size(340, 26);
            this.importSheetWithoutDisplayToolStripMenuItem.Text = "Import Sheet Without Display (Faster)";
            this.importSheetWithoutDisplayToolStripMenuItem.Click += new EventHandler(this.importSheetWithoutDisplayToolStripMenuItem_Click);
            // 
            // ImportExcelForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1592, 930);
            this.Controls.Add(this.TablesTabControl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox2);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "ImportExcelForm";
            this.Text = "Excel Import";
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.RelationsDgv).EndInit();
            ((ISupportInitialize)this.schemaDgv).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.ErrorsDgv).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.dataSourceGroupBox.ResumeLayout(false);
            this.dataSourceGroupBox.PerformLayout();
            ((ISupportInitialize)this.excelDgv).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.TablesTabControl.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
