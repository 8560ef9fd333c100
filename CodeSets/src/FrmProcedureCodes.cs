/*
 * Shows one code table in a grid bound through a binding source, and bulk-loads rows into it from
 * three kinds of text file or through an embedded spreadsheet-loading control. Each text loader
 * first validates its panel's inputs and builds duplicate keys from the in-memory table. It then
 * reads the file line by line, cuts out the code and description, and saves each new row through
 * the Codeset object, updating a counter every 100 rows. After every load the connection is closed
 * and GetCodesetTable reloads the table, which also decides which buttons and panels are visible.
 * Grid edits are written back when the grid is validated and when the form closes, and two filter
 * boxes turn typed text into a row filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAUtilities;

namespace CodeSets
{
    // ReSharper disable once InconsistentNaming
    public partial class FrmProcedureCodes : Form
    {
        /// <summary>
        /// Codeset wrapping the database table, its field names and all reads and writes; every
        /// load, save and refresh goes through it.
        /// </summary>
        private readonly Codeset _codeSet;
        /// <summary>
        /// Logger that receives the exceptions caught by the loaders, the validation and the
        /// closing handler.
        /// </summary>
        private readonly LogUtil _log;
        /// <summary>
        /// Last table read by GetCodesetTable. It is bound to the grid, and its column MaxLength
        /// values and rows supply the length limits and duplicate keys of every loader.
        /// </summary>
        private DataTable codesetTable;
        /// <summary>
        /// Spreadsheet loader created once in InitializeInternal; it occupies the area of the
        /// positional load panel and reports back through events.
        /// </summary>
        private CtrlLoadCodesXlsx ctrlLoadCodesXlsx;
        /// <summary>
        /// Results window created on first need and then reused, so skipped-record messages pile up
        /// in one place until the user closes it.
        /// </summary>
        private FrmProcessResults _frmProcessResults;
        /// <summary>
        /// Code-type labels. They fill the type combos and pick the preset positions in
        /// CmbType_SelectedIndexChanged. The selected one is passed as the type of every saved code
        /// and forms part of the duplicate key.
        /// </summary>
        public const string TypeICD9 = "ICD9";
        public const string TypeICD10 = "ICD10";
        public const string TypeDRG = "DRG";
        public const string TypeHCPCS = "HCPCS";
        public const string TypeCPT = "CPT";
        public const string TypeADA = "ADA";
        public const string TypeRevenue = "Revenue";



        /// <summary>
        /// Shows the wait cursor while the designer layout and the internal setup run; the finally
        /// block restores it even if setup throws.
        /// </summary>
        public FrmProcedureCodes(Codeset codeSet, LogUtil log)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _log = log;
                _codeSet = codeSet;
                InitializeComponent();
                InitializeInternal();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates the spreadsheet loader and fills both type combos from the code types of the
        /// table.
        /// </summary>
        private void InitializeInternal()
        {
            if (_codeSet == null)
            {
                btnLoadTxt.Visible = false;
                btnLoadXlsx.Visible = false;
                btnCreateTable.Visible = false;
                return;
            }
            Text = _codeSet.MenuName;

            // Placed at the positional panel's location and width so that both loaders appear in
            // the same area; it starts hidden until BtnLoadXlsx_Click shows it.
            ctrlLoadCodesXlsx = new CtrlLoadCodesXlsx(_codeSet)
            {
                Location = grpLoadCodes.Location,
                Width = grpLoadCodes.Width
            };
            // The control's events route back into this form: hiding restores the grid, finishing
            // reloads the table, progress updates the counter, and skipped records go to the
            // results window.
            ctrlLoadCodesXlsx.HideForm += CtrlLoadCodesXlsx_HideForm;
            ctrlLoadCodesXlsx.FinishWork += CtrlLoadCodesXlsx_FinishWork;
            ctrlLoadCodesXlsx.ProgressChanged += CtrlLoadCodesXlsx_ProgressChanged;
            ctrlLoadCodesXlsx.RecordIsSkipped += CtrlLoadCodesXlsx_RecordIsSkipped;
            ctrlLoadCodesXlsx.Visible = false;
            Controls.Add(ctrlLoadCodesXlsx);

            // Selecting a default here raises CmbType_SelectedIndexChanged on cmbType, which
            // presets the positional fields; cmbTypeDelim has no such handler.
            cmbType.Items.AddRange(CodeTypes(_codeSet));
            SetDefaultType(cmbType);

            cmbTypeDelim.Items.AddRange(CodeTypes(_codeSet));
            SetDefaultType(cmbTypeDelim);
        }

        /// <summary>
        /// Picks the starting type. A one-item list, which only the revenue list is, selects
        /// Revenue, and any list that holds ICD10 selects ICD10.
        /// </summary>
        private void SetDefaultType(ComboBox cmb)
        {
            if (cmb.Items.Count == 1)
                cmb.SelectedItem = TypeRevenue;
            if (cmb.Items.Contains(TypeICD10))
                cmb.SelectedItem = TypeICD10;
        }

        /// <summary>
        /// Chooses the type list from the table's default name: DIAGNOSIS gets ICD9, ICD10 and DRG,
        /// RevenueCodes gets Revenue only, and every other table gets ICD9, ICD10, HCPCS and CPT.
        /// The comparison is exact and case-sensitive.
        /// </summary>
        public static string[] CodeTypes(Codeset codeSet)
        {
            if (codeSet.DefaultTableName == "DIAGNOSIS")
                return new []
                {
                    TypeICD9,
                    TypeICD10,
                    TypeDRG
                };
            if (codeSet.DefaultTableName == "RevenueCodes")
                return new[]
                {
                    TypeRevenue
                };
            return new[]
            {
                TypeICD9,
                TypeICD10,
                TypeHCPCS,
                TypeCPT
            };
        }

        /// <summary>
        /// Reads the table again and sets the screen to match. With a table, the grid, counter,
        /// search and load buttons show; with null, the Codeset's error text shows instead. Every
        /// loader and the create-table flow call this afterwards so the grid reflects what the
        /// database now holds.
        /// </summary>
        private void GetCodesetTable()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                codesetTable = _codeSet.GetDataTable(false);
                if (codesetTable != null)
                {
                    // The grid is bound again: Mono's grid makes its columns only when its own
                    // DataSource is set (on .NET, turning AutoGenerateColumns on does it).
                    dgvCodes.DataSource = null;
                    bindingSourceDgv.DataSource = codesetTable;
                    dgvCodes.AutoGenerateColumns = true;
                    dgvCodes.DataSource = bindingSourceDgv;
                    lblErrors.Visible = false;
                    grpCount.Visible = true;
                    btnLoadXlsx.Visible = true;
                    btnLoadTxt.Visible = true;
                    grpSearch.Visible = true;

                    // The grid's last row is the empty row for adding new entries, so one is
                    // subtracted; 1001 grid rows show as 1000.
                    lblRowCount.Text = (dgvCodes.RowCount - 1).ToString(StringFunc.EngCulture);
                    dgvCodes.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    // More than two grid rows means at least two data rows plus the new-entry row;
                    // only then is the second column widened to a fixed 550 pixels.
                    if(dgvCodes.RowCount > 2)
                        dgvCodes.Columns[1].Width = 550;
                }
                else
                {
                    bindingSourceDgv.DataSource = null;
                    lblErrors.Text = _codeSet.ErrorDescription;
                    lblErrors.Visible = true;
                    grpCount.Visible = false;
                    btnLoadXlsx.Visible = false;
                    btnLoadTxt.Visible = false;
                    grpSearch.Visible = false;
                }

                // The create button appears only when the database was reached but the table was
                // not found; if the connection failed it stays hidden.
                if (!_codeSet.ConnectionIsFailed && _codeSet.CodesetTableNotFound)
                {
                    btnCreateTable.Visible = true;
                    btnCreateTable.Text = "Create table " + _codeSet.DefaultTableName;
                }
                else
                {
                    btnCreateTable.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // On an exception the error text replaces the grid controls; the search group and
                // the create button keep whatever state they had.
                _log.ErrorMessage(ex);
                lblErrors.Text = ex.Message;
                lblErrors.Visible = true;
                grpCount.Visible = false;
                btnLoadXlsx.Visible = false;
                btnLoadTxt.Visible = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void FrmProcedureCodes_Load(object sender, EventArgs e)
        {
            // The filter boxes start with the field names as gray placeholder text, and gray marks
            // that text as empty for TxtCodeFilter_TextChanged.
            GetCodesetTable();
            txtCodeFilter.Text = _codeSet.CodeField;
            txtDescriptionFilter.Text = _codeSet.DescriptionField;
        }

        /// <summary>
        /// When the form shows a table other than the default, a separate Codeset for the default
        /// table is built for the creation dialog, passing true as its last argument for DIAGNOSIS.
        /// After the dialog, if that table now exists, the form's own Codeset is switched back to
        /// the default name and fields. The grid is reloaded either way.
        /// </summary>
        private void BtnCreateTable_Click(object sender, EventArgs e)
        {
            var codeset = _codeSet;
            var restoreTableName = false;
            if (_codeSet.TableName != _codeSet.DefaultTableName)
            {
                codeset = new Codeset(_codeSet.DefaultTableName, _codeSet.MenuName, _log, _codeSet.DefaultTableName == "DIAGNOSIS");
                restoreTableName = true;
            }

            var frm = new FrmCreateCodeTables(codeset);
            frm.ShowDialog(this);

            if (restoreTableName && codeset.CheckTable())
            {
                _codeSet.RestoreNameAndFields(_codeSet.DefaultTableName);
            }

            GetCodesetTable();
        }

        /// <summary>
        /// Writes pending grid edits before closing the connection, but only when a table is bound.
        /// Errors are logged and the form still closes, since Cancel is never set.
        /// </summary>
        private void FrmProcedureCodes_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (bindingSourceDgv.DataSource != null)
                    _codeSet.SaveChangesInDatabase();
                _codeSet.CloseConnection();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
            }
        }

        /// <summary>
        /// Same count rule as GetCodesetTable: grid rows minus the new-entry row.
        /// </summary>
        private void SetRowCount()
        {
            lblRowCount.Text = (dgvCodes.RowCount - 1).ToString(StringFunc.EngCulture);
        }

        private void DgvCodes_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            SetRowCount();
        }

        private void DgvCodes_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            SetRowCount();
        }

        /// <summary>
        /// Appends one line to the results window, creating the window on the first call or after
        /// the user closed it. It is shown only when hidden and non-empty, and DoEvents lets it
        /// paint while a load on the UI thread is still running.
        /// </summary>
        private void ShowProcessResults(string text)
        {
            if (_frmProcessResults == null || _frmProcessResults.IsDisposed)
            {
                _frmProcessResults = new FrmProcessResults
                {
                    txtProcessResults =
                    {
                        Text = text + Environment.NewLine
                    }
                };
            }
            else
                _frmProcessResults.txtProcessResults.Text += text + Environment.NewLine;

            if (!_frmProcessResults.Visible && _frmProcessResults.txtProcessResults.Text.Length > 0)
                _frmProcessResults.Show();
            Application.DoEvents();
        }

        #region Load Codes input1 with additional description
        private void ChkShortDesc_CheckedChanged(object sender, EventArgs e)
        {
            EnableShortDesc(chkShortDesc.Checked);
        }

        /// <summary>
        /// Enables the end box only when the short description ends at a position. Together with
        /// RbToPosition_CheckedChanged and EnableShortDesc, this keeps the two to-end-of-line
        /// options from being selected at the same time.
        /// </summary>
        private void RbToPositionShortDesc_CheckedChanged(object sender, EventArgs e)
        {
            txtLastSymbShortDesc.Enabled = rbToPositionShortDesc.Checked;
            if(rbToEOLShortDesc.Checked)
                rbToPosition.Checked = true;
        }
        #endregion

        /// <summary>
        /// Reads the table first if none has been loaded yet, hands it to the spreadsheet control,
        /// then swaps the grid for that control.
        /// </summary>
        private void BtnLoadXlsx_Click(object sender, EventArgs e)
        {
            try
            {
                if (codesetTable == null)
                    GetCodesetTable();
                ctrlLoadCodesXlsx.CodesetTable = codesetTable;
                ShowXlsxLoad(true);
            }
            catch (Exception ex)
            {
                LogUtil.MessageBoxWithException(ex);
            }
        }

        /// <summary>
        /// Shows or hides the spreadsheet control in place of the grid. The positional panel is
        /// always hidden because it shares the same area, and the load buttons are disabled while
        /// the control is up.
        /// </summary>
        private void ShowXlsxLoad(bool enable)
        {
            ctrlLoadCodesXlsx.Visible = enable;
            dgvCodes.Visible = !enable;
            grpLoadCodes.Visible = false;
            btnLoadXlsx.Enabled = !enable;
            btnLoadTxt.Enabled = !enable;
        }

        /// <summary>
        /// Tables whose name contains ZIP in any letter case go straight to the ZIP panel; other
        /// tables get a pop-up menu just below the button to choose positional or delimited input.
        /// </summary>
        private void BtnLoadTxt_Click(object sender, EventArgs e)
        {
            if (_codeSet.TableName.ToUpper().Contains("ZIP"))
            {
                OnTextDelimZIPClick();
                return;
            }


            var menu = new ContextMenu();

            menu.MenuItems.Add("File with positions", OnTextFileClick);
            menu.MenuItems.Add("File with delimiters", OnTextDelimClick);
            
            menu.Show(btnLoadTxt, new Point(0, btnLoadTxt.Height));
        }

        /// <summary>
        /// Opens the positional panel preset to the ICD10 layout, whatever type the combo currently
        /// shows.
        /// </summary>
        private void OnTextFileClick(object sender, EventArgs eventArgs)
        {
            EnableGrpLoad(true);
            ICD10Selected();
        }

        /// <summary>
        /// Moves the delimited panel to the spot the positional panel uses, just under the top bar,
        /// instead of its designer position.
        /// </summary>
        private void OnTextDelimClick(object sender, EventArgs e)
        {
            EnableGrpLoadCPT(true);
            grpLoadCPT.Location = new Point(4, 85);
        }

        private void OnTextDelimZIPClick()
        {
            EnableGrpLoadZip(true);
            grpZip.Location = new Point(4, 85);
        }

        /// <summary>
        /// Enables or disables the short-description inputs, then sets their end mode opposite to
        /// the long description's. A long description ending at a position gives a short one to end
        /// of line, and the reverse.
        /// </summary>
        private void EnableShortDesc(bool enable)
        {
            txtFirstSymbShortDesc.Enabled = enable;
            txtLastSymbShortDesc.Enabled = enable;
            rbToEOLShortDesc.Enabled = enable;
            rbToPositionShortDesc.Enabled = enable;
            if (rbToPosition.Checked)
                rbToEOLShortDesc.Checked = true;
            else if (rbToEOL.Checked)
                rbToPositionShortDesc.Checked = true;
        }

        /// <summary>
        /// Enables the long-description end box only in to-position mode; if the long description
        /// reads to end of line, the short one is switched to end at a position.
        /// </summary>
        private void RbToPosition_CheckedChanged(object sender, EventArgs e)
        {
            txtLastSymbDesc.Enabled = rbToPosition.Checked;
            if (rbToEOL.Checked)
                rbToPositionShortDesc.Checked = true;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            EnableGrpLoad(false);
        }

        /// <summary>
        /// Validates the positional settings and runs a full load; BtnTry_Click runs the same path
        /// in test mode.
        /// </summary>
        private void BtnLoad_Click(object sender, EventArgs e)
        {
            if (!CheckLoadSettings())
                return;
            LoadCodes(false);
        }

        /// <summary>
        /// Reads a fixed-position file and saves one row per new code. Typed positions are 1-based
        /// and inclusive: the start becomes a 0-based index, and the length is the end minus that
        /// index. With justTest it stops at the first line that yields a record, shows the parsed
        /// values and returns without saving or refreshing. A code too long for its column, a
        /// failed save or a cancel at a duplicate stops the whole load, but rows already saved stay
        /// and the table is still reloaded.
        /// </summary>
        private void LoadCodes(bool justTest)
        {
            try
            {
                if (cmbType.SelectedIndex == -1)
                {
                    HIPAAMessageBox.ShowWarning("Type is required", "");
                    return;
                }

                // Keys of the rows already in the table. Each saved code is added too, so a code
                // repeated later in the same file is caught as a duplicate.
                var existingCodesList = GetExistingCodes();
                if (!justTest)
                {
                    txtRecordsLoaded.Visible = true;
                    lblRecordsLoaded.Visible = true;
                }

                // Column limits come from the in-memory table; they cap the description texts and
                // reject codes that would not fit.
                var codeFieldMaxLength = codesetTable.Columns[_codeSet.CodeField].MaxLength;
                var descFieldMaxLength = codesetTable.Columns[_codeSet.DescriptionField].MaxLength;
                // This path needs a SHORT_DESC column in the table.
                var shortDescFieldMaxLength = codesetTable.Columns["SHORT_DESC"].MaxLength;
                var recordsLoaded = 0;
                // Example with the ICD10 presets, start 7 and end 14: index 6 and length 8, so
                // characters 7 through 14 of the line.
                var firstSymbCodes = Convert.ToInt32(txtFirstSymbCodes.Text) - 1;
                var lastSymbCodes = Convert.ToInt32(txtLastSymbCodes.Text);
                var lengthCodes = lastSymbCodes - firstSymbCodes;
                var firstSymbDesc = Convert.ToInt32(txtFirstSymbDesc.Text) - 1;
                // To end of line uses the column length as the end, so the length taken equals the
                // column limit; the ICD10 preset start of 78 gives index 77 and a length of
                // MaxLength.
                var lastSymbDesc = rbToEOL.Checked
                    ? descFieldMaxLength + firstSymbDesc
                    : Convert.ToInt32(txtLastSymbDesc.Text);
                // ICD9 presets, 6 to 90: index 5 and length 85, or less if the column is shorter.
                var lengthDesc = Math.Min(lastSymbDesc - firstSymbDesc, descFieldMaxLength);

                int firstSymbShortDesc = 0, lastSymbShortDesc = 0, lengthShortDesc = 0;
                // Short-description bounds are computed whenever its checkbox is shown but used
                // only when it is checked; the ICD10 preset of 17 to 77 gives index 16 and length
                // 61.
                if (chkShortDesc.Visible)
                {
                    firstSymbShortDesc = Convert.ToInt32(txtFirstSymbShortDesc.Text) - 1;

                    lastSymbShortDesc = rbToEOLShortDesc.Checked ?
                  shortDescFieldMaxLength + firstSymbShortDesc : Convert.ToInt32(txtLastSymbShortDesc.Text);
                    lengthShortDesc = Math.Min(lastSymbShortDesc - firstSymbShortDesc, shortDescFieldMaxLength);
                }

                using (StreamReader sr = new StreamReader(txtPath.Text))
                {
                    // The header line is read and discarded before the loop.
                    if (chkFirstLineHeader.Checked)
                        sr.ReadLine();
                    // prevCode and both description buffers persist across lines: text is appended
                    // to the buffers on every line, and they are cleared only after a code is
                    // saved.
                    string prevCode = "";
                    string codeDesc = "";
                    string codeShortDesc = "";
                    while (!sr.EndOfStream)
                    {
                        var oneLine = sr.ReadLine();
                        // Lines no longer than the code's end position are skipped, so the code
                        // Substring cannot run past the end; with the ICD10 presets a line needs
                        // at least 15 characters.
                        if (oneLine == null || oneLine.Length <= lastSymbCodes) continue;

                        string code = oneLine.Substring(firstSymbCodes, lengthCodes).Trim();
                        // A line that ends before the description start adds nothing. In
                        // to-position mode, a line longer than the end position gives the fixed
                        // slice and a shorter one gives the rest of the line; with the ICD9
                        // presets, a 50-character line gives characters 6 through 50.
                        if (oneLine.Length > firstSymbDesc)
                        {
                            if (rbToPosition.Checked)
                                codeDesc += oneLine.Length > lastSymbDesc
                                    ? oneLine.Substring(firstSymbDesc, lengthDesc).Trim()
                                    : oneLine.Substring(firstSymbDesc).Trim();

                            else codeDesc += oneLine.Substring(firstSymbDesc).Trim();
                        }


                        if (chkShortDesc.Checked)
                        {
                            if (oneLine.Length > firstSymbShortDesc)
                            {
                                if (rbToPositionShortDesc.Checked)
                                    codeShortDesc += oneLine.Length > lastSymbShortDesc
                                        ? oneLine.Substring(firstSymbShortDesc, lengthShortDesc).Trim()
                                        : oneLine.Substring(firstSymbShortDesc).Trim();

                                else codeShortDesc += oneLine.Substring(firstSymbShortDesc).Trim();
                            }
                        }
              

                        // A code that does not fit its column ends the whole load after the
                        // warning, not just this line.
                        if (code.Length > codeFieldMaxLength)
                        {
                            HIPAAMessageBox.ShowWarning(
                                $"Code: {code}{Environment.NewLine}Description: {codeDesc}{Environment.NewLine}Short Description: {codeShortDesc}{Environment.NewLine}can not be added to database.{Environment.NewLine}{Environment.NewLine}Error: Code length is bigger than {codeFieldMaxLength} symbols", "Warning");
                            break;
                        }

                        // A line whose code equals the previously saved code is not saved; its
                        // description text stays in the buffers and is joined to the next code
                        // that is saved. The empty-string test lets the first line through, and
                        // empty codes are never saved outside a test.
                        if (prevCode != code || prevCode == "")
                        {
                            // The buffers are cut to the column limits only at this point, after
                            // all lines for this record have been appended.
                            if (codeDesc.Length > descFieldMaxLength)
                                codeDesc = codeDesc.Substring(0, descFieldMaxLength);
                            if (codeShortDesc.Length > shortDescFieldMaxLength)
                                codeShortDesc = codeShortDesc.Substring(0, shortDescFieldMaxLength);
                            
                            // In a test the first record is shown even with an empty code, and the
                            // method returns with the panel still open so the positions can be
                            // adjusted.
                            if (code != "" || justTest)
                            {
                                if (justTest)
                                {
                                    HIPAAMessageBox.ShowInformation(
                                        $"Code: {code}{Environment.NewLine}Short Description: {codeShortDesc}{Environment.NewLine}Long Description: {codeDesc}",
                                        "Test Line");
                                    return;
                                }
                                var codeType = cmbType.Text;
                                // The duplicate key matches GetExistingCodes: the code, a dash and
                                // the type when the table has a type field, for example A01-ICD10,
                                // otherwise the bare code.
                                var codeKey = _codeSet.TypeFieldIsUsed ? $"{code}-{codeType}" : code;
                                if (existingCodesList.Contains(codeKey))
                                {
                                    // OK skips the line and goes on (its text is dropped with it);
                                    // Cancel ends the load.
                                    if (
                                    HIPAAMessageBox.ShowConfirmation(
                                        "Table already contains code " + code + ". Code will be skipped." +
                                        Environment.NewLine + "Cancel - stop the process", "Code already exists",
                                        MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                                    {
                                        codeDesc = "";
                                        codeShortDesc = "";
                                        continue;
                                    }
                                    break;
                                }
                                // A false result from the Codeset stops the load; the rows saved
                                // before it remain.
                                if (!_codeSet.SaveCodeToDatabase(code, codeDesc, codeShortDesc, codeType))
                                    break;
                                recordsLoaded++;
                                existingCodesList.Add(codeKey);

                                // The counter is refreshed every 100 rows, and DoEvents lets the
                                // window repaint because the load runs on the UI thread.
                                if (recordsLoaded % 100 == 0)
                                {
                                    txtRecordsLoaded.Text = recordsLoaded.ToString(StringFunc.EngCulture);
                                    Application.DoEvents();
                                }

                                prevCode = code;
                                codeDesc = "";
                                codeShortDesc = "";
                            }
                        }
                    }
                }
                // Afterwards the final count is shown, the panel is closed, the connection is
                // closed and the table is reloaded so the grid and row count include the new rows;
                // the counter is then hidden again.
                txtRecordsLoaded.Text = recordsLoaded.ToString(StringFunc.EngCulture);
                EnableGrpLoad(false);
                Application.DoEvents();

                _codeSet.CloseConnection();
                GetCodesetTable();
                txtRecordsLoaded.Visible = false;
                lblRecordsLoaded.Visible = false;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a position that Convert cannot parse or a file that cannot
                // be read, are only logged; the panel stays open and no refresh happens.
                _log.ErrorMessage(ex);
            }
        }

        /// <summary>
        /// Checks the positional panel in order and focuses the first bad input. Positions must be
        /// present, and for codes and any to-position description the end must exceed the start: 7
        /// to 7 is rejected, 7 to 8 is accepted. A number too big for Int32 makes Convert throw,
        /// which is logged and treated as invalid.
        /// </summary>
        private bool CheckLoadSettings()
        {
            try
            {
                if (cmbType.SelectedIndex == -1)
                {
                    HIPAAMessageBox.ShowWarning("Type is required", "");
                    cmbType.Focus();
                    return false;
                }
                if (!File.Exists(txtPath.Text))
                {
                    HIPAAMessageBox.ShowWarning("File does not exist!", "");
                    txtPath.Focus();
                    return false;
                }
                if (txtFirstSymbCodes.Text == "")
                {
                    HIPAAMessageBox.ShowWarning("Start position for Codes is empty!", "");
                    txtFirstSymbCodes.Focus();
                    return false;
                }
                if (txtLastSymbCodes.Text == "")
                {
                    HIPAAMessageBox.ShowWarning("End position for Codes is empty!", "");
                    txtLastSymbCodes.Focus();
                    return false;
                }
                int first = Convert.ToInt32(txtFirstSymbCodes.Text);
                int last = Convert.ToInt32(txtLastSymbCodes.Text);
                if (first >= last)
                {
                    HIPAAMessageBox.ShowWarning("End position for Codes must be larger than start position!", "");
                    txtLastSymbCodes.Focus();
                    return false;
                }
                if (txtFirstSymbDesc.Text == "")
                {
                    HIPAAMessageBox.ShowWarning("Start position for Description is empty!", "");
                    txtFirstSymbDesc.Focus();
                    return false;
                }
                if (rbToPosition.Checked)
                {
                    if (txtLastSymbDesc.Text == "")
                    {
                        HIPAAMessageBox.ShowWarning("End position for Description is empty!", "");
                        txtLastSymbDesc.Focus();
                        return false;
                    }

                    first = Convert.ToInt32(txtFirstSymbDesc.Text);
                    last = Convert.ToInt32(txtLastSymbDesc.Text);
                    if (first >= last)
                    {
                        HIPAAMessageBox.ShowWarning("End position for Description must be larger than start position!", "");
                        txtLastSymbDesc.Focus();
                        return false;
                    }
                }
                
                if (chkShortDesc.Checked)
                {
                    if (txtFirstSymbShortDesc.Text == "")
                    {
                        HIPAAMessageBox.ShowWarning("Start position for Short Description is empty!", "");
                        txtFirstSymbShortDesc.Focus();
                        return false;
                    }

                    if (rbToPositionShortDesc.Checked)
                    {
                        if (txtLastSymbShortDesc.Text == "")
                        {
                            HIPAAMessageBox.ShowWarning("End position for Short Description is empty!", "");
                            txtLastSymbShortDesc.Focus();
                            return false;
                        }

                        first = Convert.ToInt32(txtFirstSymbShortDesc.Text);
                        last = Convert.ToInt32(txtLastSymbShortDesc.Text);
                        if (first >= last)
                        {
                            HIPAAMessageBox.ShowWarning(
                                "End position for Short Description must be larger than start position!",
                                "");
                            txtLastSymbShortDesc.Focus();
                            return false;
                        }
                    }   
                }

                return true;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// Swaps the grid for the positional panel and locks both load buttons while it is open.
        /// </summary>
        private void EnableGrpLoad(bool enable)
        {
            grpLoadCodes.Visible = enable;
            dgvCodes.Visible = !enable;
            btnLoadXlsx.Enabled = !enable;
            btnLoadTxt.Enabled = !enable;
        }

        /// <summary>
        /// Starts the dialog at the current path when one is typed; the path changes only on OK.
        /// </summary>
        private void BtnChooseFile_Click(object sender, EventArgs e)
        {
            var fd = new OpenFileDialog { Filter = @"txt files (*.txt)|*.txt|All files (*.*)|*.*" };
            if (txtPath.Text != "")
                fd.FileName = txtPath.Text;
            if (fd.ShowDialog(this) == DialogResult.OK)
                txtPath.Text = fd.FileName;
        }

        /// <summary>
        /// An empty path is allowed so focus can leave; a typed path that does not exist keeps
        /// focus in the box by cancelling validation.
        /// </summary>
        private void TxtPath_Validating(object sender, CancelEventArgs e)
        {
            if (txtPath.Text == "") return;
            if (File.Exists(txtPath.Text)) return;
            HIPAAMessageBox.ShowWarning("File doesn't exist!", "");
            e.Cancel = true;
        }

        /// <summary>
        /// Applies the preset positions for the chosen type: ICD9 and HCPCS have their own, and
        /// ICD10, DRG, CPT, Revenue and any other type get the ICD10 layout.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbType.Text)
            {
                case TypeICD9:
                    ICD9Selected();
                    break;
                case TypeHCPCS:
                    HCPCSSelected();
                    break;
                default:
                    ICD10Selected();
                    break;
            }
        }

        /// <summary>
        /// ICD9 layout: code at 1 to 4, description from 6 to end of line, no short description.
        /// </summary>
        private void ICD9Selected()
        {
            rbToEOL.Checked = true;
            txtFirstSymbCodes.Text = @"1";
            txtLastSymbCodes.Text = @"4";
            txtFirstSymbDesc.Text = @"6";
            txtLastSymbDesc.Text = @"90";
            chkShortDesc.Checked = false;
        }

        /// <summary>
        /// ICD10 layout: code at 7 to 14, long description from 78 to end of line, short
        /// description at 17 to 77. Checking the short-description box triggers EnableShortDesc,
        /// which, with the long description at end of line, sets the short one to end at a
        /// position.
        /// </summary>
        private void ICD10Selected()
        {
            txtFirstSymbCodes.Text = @"7";
            txtLastSymbCodes.Text = @"14";
            txtFirstSymbDesc.Text = @"78";
            txtLastSymbDesc.Text = @"";
            rbToEOL.Checked = true;
            chkShortDesc.Checked = true;
            txtFirstSymbShortDesc.Text = @"17";
            txtLastSymbShortDesc.Text = @"77";
        }

        /// <summary>
        /// HCPCS layout: code at 1 to 5, long description at 12 to 90, short description at 92 to
        /// 119, and no header line.
        /// </summary>
        private void HCPCSSelected()
        {
            panelShortDesc.Visible = true;
            rbToPosition.Checked = true;
            chkFirstLineHeader.Checked = false;
            txtFirstSymbCodes.Text = @"1";
            txtLastSymbCodes.Text = @"5";
            txtFirstSymbDesc.Text = @"12";
            txtLastSymbDesc.Text = @"90";
            chkShortDesc.Checked = true;
            rbToPositionShortDesc.Checked = true;
            txtFirstSymbShortDesc.Text = @"92";
            txtLastSymbShortDesc.Text = @"119";
        }

        /// <summary>
        /// Same validation and reading as a full load, but LoadCodes stops at the first record and
        /// only displays it.
        /// </summary>
        private void BtnTry_Click(object sender, EventArgs e)
        {
            if (!CheckLoadSettings())
                return;
            LoadCodes(true);
        }

        #region Test Load CPT
        /// <summary>
        /// Swaps the grid for the delimited panel and locks both load buttons.
        /// </summary>
        private void EnableGrpLoadCPT(bool enable)
        {
            grpLoadCPT.Visible = enable;
            dgvCodes.Visible = !enable;
            btnLoadXlsx.Enabled = !enable;
            btnLoadTxt.Enabled = !enable;
        }

        /// <summary>
        /// Swaps the grid for the ZIP panel and puts focus on its file button when opening.
        /// </summary>
        private void EnableGrpLoadZip(bool enable)
        {
            grpZip.Visible = enable;
            dgvCodes.Visible = !enable;
            btnLoadXlsx.Enabled = !enable;
            btnLoadTxt.Enabled = !enable;
            if (enable)
                btnChooseFileZip.Focus();
        }

        private void BtnLoadCPTFile_Click(object sender, EventArgs e)
        {
            // Validation yields the 1-based field numbers and the delimiter, which LoadCodesCPT
            // uses directly.
            if (!CheckLoadCPTSettings(out int codeField, out int descField, out char delimiter))
                return;
            LoadCodesCPT(codeField, descField, delimiter, false);
        }

        /// <summary>
        /// Validates the delimited panel. The out values are set first because the language
        /// requires them on every early return. A delimiter made only of spaces fails the trim
        /// check before the single-character parse, and field numbers must parse as integers above
        /// zero.
        /// </summary>
        private bool CheckLoadCPTSettings(out int codeField, out int descField, out char delimiter)
        {
            descField = 0;
            codeField = 0;
            delimiter = '\0';
            if (cmbTypeDelim.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Type is required", "");
                cmbTypeDelim.Focus();
                return false;
            }
            if (!File.Exists(txtPathCPT.Text))
            {
                HIPAAMessageBox.ShowWarning("File does not exist!", "");
                txtPathCPT.Focus();
                return false;
            }
            if (txtDelimiter.Text.Trim() == "")
            {
                HIPAAMessageBox.ShowWarning("Delimiter is empty!", "");
                txtDelimiter.Focus();
                return false;
            }
            if (txtCodeField.Text == "")
            {
                HIPAAMessageBox.ShowWarning("Field Number for Codes is empty!", "");
                txtCodeField.Focus();
                return false;
            }
            if (txtDescField.Text == "")
            {
                HIPAAMessageBox.ShowWarning("Field Number for Description is empty!", "");
                txtDescField.Focus();
                return false;
            }
            if (!char.TryParse(txtDelimiter.Text, out delimiter))
            {
                HIPAAMessageBox.ShowWarning("Delimiter must be one symbol", "");
                txtDelimiter.Focus();
                return false;
            }
            if (!int.TryParse(txtCodeField.Text, out codeField))
            {
                HIPAAMessageBox.ShowWarning("Code Field must be a number", "");
                txtCodeField.Focus();
                return false;
            }

            if (codeField <= 0)
            {
                HIPAAMessageBox.ShowWarning("Code Field must be greater than 0", "");
                txtCodeField.Focus();
                return false;
            }

            if (!int.TryParse(txtDescField.Text, out descField))
            {
                HIPAAMessageBox.ShowWarning("Description Field must be a number", "");
                txtDescField.Focus();
                return false;
            }

            if (descField <= 0)
            {
                HIPAAMessageBox.ShowWarning("Description Field must be greater than 0", "");
                txtDescField.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the duplicate keys from the rows currently in the in-memory table, not from the
        /// database: code and type joined by a dash when the table has a type field, otherwise the
        /// code alone.
        /// </summary>
        private List<string> GetExistingCodes()
        {
            return codesetTable.AsEnumerable()
                .Select(r => _codeSet.TypeFieldIsUsed
                    ? r.Field<string>(_codeSet.CodeField) + "-" +
                      r.Field<string>(_codeSet.TypeField)
                    : r.Field<string>(_codeSet.CodeField))
                .ToList();
        }

        /// <summary>
        /// Reads a delimited file with a plain Split on one character and saves one row per line.
        /// Field numbers arrive 1-based, and the required field count is taken before they are
        /// turned into indexes. Unlike the positional loader, a code too long for its column skips
        /// only that line, and lines are never joined.
        /// </summary>
        private void LoadCodesCPT(int codeField, int descField, char delimiter, bool justTest)
        {
            try
            {
                if (cmbTypeDelim.SelectedIndex == -1)
                {
                    HIPAAMessageBox.ShowWarning("Type is required", "");
                    return;
                }
                var codesList = GetExistingCodes();
                // Example: code field 1 and description field 3 give a required count of 3 and
                // indexes 0 and 2; lines with fewer fields are skipped silently.
                var maxFieldNo = Math.Max(codeField, descField);
                codeField--;
                descField--;
                if (!justTest)
                {
                    txtRecordsLoaded.Visible = true;
                    lblRecordsLoaded.Visible = true;
                }

                var codeFieldMaxLength = codesetTable.Columns[_codeSet.CodeField].MaxLength;
                var descFieldMaxLength = codesetTable.Columns[_codeSet.DescriptionField].MaxLength;
                var recordsLoaded = 0;
                using (var sr = new StreamReader(txtPathCPT.Text))
                {
                    if(chkFirstLineCPTHeader.Checked)
                        sr.ReadLine();
                    while (!sr.EndOfStream)
                    {
                        var oneLine = sr.ReadLine();
                        if (oneLine == null) continue;
                        var fields = oneLine.Split(delimiter);
                        if (fields.Length < maxFieldNo)
                            continue;

                        string code = fields[codeField];
                        string codeDesc = fields[descField];
                        if (code.Length > codeFieldMaxLength)
                        {
                            HIPAAMessageBox.ShowWarning(
                                $"Code: {code}{Environment.NewLine}Description: {codeDesc}{Environment.NewLine}will not be added to database.{Environment.NewLine}{Environment.NewLine}Error: Code length is bigger than {codeFieldMaxLength} symbols", "Warning");
                            continue;
                        }

                        if (codeDesc.Length > descFieldMaxLength)
                            codeDesc = codeDesc.Substring(0, descFieldMaxLength);
                        // Empty codes are skipped in a full load; a test shows the first line with
                        // enough fields even if its code is empty, then returns and leaves the
                        // panel open.
                        if (code != "" || justTest)
                        {
                            if (justTest)
                            {
                                HIPAAMessageBox.ShowInformation($"{_codeSet.CodeField}: {code}\n{_codeSet.DescriptionField}: {codeDesc}", "Test Line");
                                return;
                            }
                            var codeType = cmbTypeDelim.Text;
                            // Same key shape as GetExistingCodes, so rows already in the table and
                            // rows saved earlier in this run are both found.
                            var codeKey = _codeSet.TypeFieldIsUsed ? $"{code}-{codeType}" : code;
                            if (codesList.Contains(codeKey))
                            {
                                // OK skips this line and continues; Cancel ends the load and keeps
                                // the rows already saved.
                                if (
                                HIPAAMessageBox.ShowConfirmation(@"Table already contains " + _codeSet.CodeField + @" " + code + @". " + _codeSet.CodeField + @" will be skipped." +
                                    Environment.NewLine + "Cancel - stop the process", _codeSet.CodeField + " already exists",
                                    MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                                    continue;
                            break;
                                }
                            if (!_codeSet.SaveCodeToDatabase(code, codeDesc, string.Empty, codeType))
                                break;
                            recordsLoaded++;
                            codesList.Add(codeKey);

                            if (recordsLoaded % 100 == 0)
                            {
                                txtRecordsLoaded.Text = recordsLoaded.ToString(StringFunc.EngCulture);
                                Application.DoEvents();
                            }
                        }
                    }
                }
                // Final count, close the panel and the connection, then reload so the grid shows
                // the new rows.
                txtRecordsLoaded.Text = recordsLoaded.ToString(StringFunc.EngCulture);
                EnableGrpLoadCPT(false); 
                Application.DoEvents();

                _codeSet.CloseConnection();
                GetCodesetTable();
                txtRecordsLoaded.Visible = false;
                lblRecordsLoaded.Visible = false;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the panel stays open.
                _log.ErrorMessage(ex);
            }
        }

        private void BtnCancelCPT_Click(object sender, EventArgs e)
        {
            EnableGrpLoadCPT(false);
        }

        private void TxtPathCPT_Validating(object sender, CancelEventArgs e)
        {
            if (txtPathCPT.Text == "") return;
            if (File.Exists(txtPathCPT.Text)) return;
            HIPAAMessageBox.ShowWarning("File doesn't exist!", "");
            e.Cancel = true;
        }

        private void BtnChooseFileCPT_Click(object sender, EventArgs e)
        {
            var fd = new OpenFileDialog { Filter = @"txt files (*.txt)|*.txt|All files (*.*)|*.*" };
            if (txtPathCPT.Text != "")
                fd.FileName = txtPathCPT.Text;
            if (fd.ShowDialog(this) == DialogResult.OK)
                txtPathCPT.Text = fd.FileName;
        }

        /// <summary>
        /// Test mode: shows the code and description of the first usable line without saving.
        /// </summary>
        private void BtnTryDelim_Click(object sender, EventArgs e)
        {
            if (!CheckLoadCPTSettings(out int codeField, out int descField, out char delimiter))
                return;
            LoadCodesCPT(codeField, descField, delimiter, true);
        }
        #endregion

        /// <summary>
        /// Skipped records reported by the spreadsheet control are listed in the results window,
        /// with a separate message when the control does not flag the record as a duplicate.
        /// </summary>
        private void CtrlLoadCodesXlsx_RecordIsSkipped(object sender, RecordIsSkippedEventArgs e)
        {
            if(e.IsDuplicate)
                ShowProcessResults("Table already contains code " + e.Code + ". Code will be skipped.");
            else ShowProcessResults("Record with code " + e.Code + " was skipped for unknown reason.");
        }

        /// <summary>
        /// Restores the grid when the spreadsheet control closes itself.
        /// </summary>
        private void CtrlLoadCodesXlsx_HideForm(object sender, EventArgs e)
        {
            ShowXlsxLoad(false);
        }

        /// <summary>
        /// Mirrors the end of the text loaders: close the connection, reload the table and hide the
        /// counter.
        /// </summary>
        private void CtrlLoadCodesXlsx_FinishWork(object sender, EventArgs e)
        {
            _codeSet.CloseConnection();
            GetCodesetTable();
            txtRecordsLoaded.Visible = false;
            lblRecordsLoaded.Visible = false;
        }

        /// <summary>
        /// Shows the counter on the first progress report and then writes each count; DoEvents
        /// keeps the window painting while the control works.
        /// </summary>
        private void CtrlLoadCodesXlsx_ProgressChanged(object sender, ProgressEventArgs progressEventArgs)
        {
            if (!txtRecordsLoaded.Visible)
            {
                lblRecordsLoaded.Visible = true;
                txtRecordsLoaded.Visible = true;
            }

            txtRecordsLoaded.Text = progressEventArgs.QuantityDone.ToString(StringFunc.EngCulture); 
            Application.DoEvents();
        }

        #region Filter events 
        /// <summary>
        /// Keys for which StringFunc.NumberIntValidation returns true are marked handled, so the
        /// box does not receive them.
        /// </summary>
        private void TxtWithNumbers_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = StringFunc.NumberIntValidation(e.KeyChar);
        }

        /// <summary>
        /// Rebuilds the row filter from both boxes on every change, so both boxes call this same
        /// handler. Each box becomes a LIKE with wildcards on both sides, and gray text is
        /// placeholder that counts as empty. Single quotes are doubled so they stay inside the
        /// string literal: typing O'B in the code box gives the pattern '%O''B%'. Brackets, * and %
        /// are bracketed so they match themselves: 50% gives '%50[%]%'.
        /// </summary>
        private void TxtCodeFilter_TextChanged(object sender, EventArgs e)
        {
            bindingSourceDgv.Filter =
                $@"{_codeSet.CodeField} like '%{(txtCodeFilter.ForeColor == Color.Black ? System.Text.RegularExpressions.Regex.Replace(txtCodeFilter.Text.Trim().Replace("'", "''"), @"[\[\]*%]", "[$0]") : "")}%' AND {_codeSet.DescriptionField} like '%{(txtDescriptionFilter.ForeColor == Color.Black ? System.Text.RegularExpressions.Regex.Replace(txtDescriptionFilter.Text.Trim().Replace("'", "''"), @"[\[\]*%]", "[$0]") : "")}%'";
        }

        /// <summary>
        /// Clears the gray placeholder on first entry, and subscribes to text changes only while
        /// the box has focus, so placeholder text written on leave does not change the filter.
        /// </summary>
        private void TxtCodeFilter_Enter(object sender, EventArgs e)
        {
            if (txtCodeFilter.ForeColor != Color.Black)
            {
                txtCodeFilter.Text = "";
                txtCodeFilter.ForeColor = Color.Black;
            }
            txtCodeFilter.TextChanged += TxtCodeFilter_TextChanged;
        }

        /// <summary>
        /// Same placeholder and subscription rule as the code box; both boxes feed the same
        /// handler.
        /// </summary>
        private void TxtDescriptionFilter_Enter(object sender, EventArgs e)
        {
            if (txtDescriptionFilter.ForeColor != Color.Black)
            {
                txtDescriptionFilter.Text = "";
                txtDescriptionFilter.ForeColor = Color.Black;
            }

            txtDescriptionFilter.TextChanged += TxtCodeFilter_TextChanged;
        }

        /// <summary>
        /// Unsubscribes before the placeholder may be written back, so the gray field name never
        /// becomes a filter; each Enter subscribes once and each Leave removes that subscription.
        /// </summary>
        private void TxtCodeFilter_Leave(object sender, EventArgs e)
        {
            txtCodeFilter.TextChanged -= TxtCodeFilter_TextChanged;
            SetEmptyCodeFilter();
        }

        /// <summary>
        /// Puts the gray field-name placeholder back when the box is blank; any text already there
        /// is left in place as a live filter.
        /// </summary>
        private void SetEmptyCodeFilter()
        {
            if (!string.IsNullOrWhiteSpace(txtCodeFilter.Text))
                return;
            txtCodeFilter.ForeColor = Color.Gray;
            txtCodeFilter.Text = _codeSet.CodeField;
        }

        private void TxtDescriptionFilter_Leave(object sender, EventArgs e)
        {
            txtDescriptionFilter.TextChanged -= TxtCodeFilter_TextChanged;
            SetEmptyDescriptionFilter();
        }

        private void SetEmptyDescriptionFilter()
        {
            if (!string.IsNullOrWhiteSpace(txtDescriptionFilter.Text))
                return;
            txtDescriptionFilter.ForeColor = Color.Gray;
            txtDescriptionFilter.Text = _codeSet.DescriptionField;
        }
        #endregion

        /// <summary>
        /// Same as the other file buttons, but it offers csv first and disposes the dialog after
        /// use.
        /// </summary>
        private void BtnChooseFileZip_Click(object sender, EventArgs e)
        {
            var fd = new OpenFileDialog { Filter = @"csv files (*.csv)|*.csv|txt files (*.txt)|*.txt|All files (*.*)|*.*" };
            if (txtPathZip.Text != "")
                fd.FileName = txtPathZip.Text;
            if (fd.ShowDialog(this) == DialogResult.OK)
                txtPathZip.Text = fd.FileName;
            fd.Dispose();
        }

        private void BtnLoadZipFile_Click(object sender, EventArgs e)
        {
            // Unlike the other panels, validation happens inside LoadCodesZip.
            LoadCodesZip(false);
        }

        private void BtnTryDelimZip_Click(object sender, EventArgs e)
        {
            LoadCodesZip(true);
        }

        /// <summary>
        /// Validates the ZIP panel. No type combo is needed because the state column is saved as
        /// the type. The location-type field is checked only when the Primary filter is on;
        /// otherwise it stays 0.
        /// </summary>
        private bool CheckLoadZipSettings(out int zipField, out int cityField, out int stateField, out int locationTypeField, out char delimiter)
        {
            cityField = 0;
            zipField = 0;
            stateField = 0;
            locationTypeField = 0;
            delimiter = '\0';
            if (!File.Exists(txtPathZip.Text))
            {
                HIPAAMessageBox.ShowWarning("File does not exist!", "");
                txtPathZip.Focus();
                return false;
            }
            if (txtDelimiterZip.Text.Trim() == "")
            {
                HIPAAMessageBox.ShowWarning("Delimiter is empty!", "");
                txtDelimiterZip.Focus();
                return false;
            }

            if (!CheckField(txtZipField, "ZIP", out zipField))
                return false;
            if (!CheckField(txtCityField, "City", out cityField))
                return false;
            if (!CheckField(txtStateField, "State", out stateField))
                return false;
            if (chkPrimary.Checked && !CheckField(txtPrimaryField, "Location Type", out locationTypeField))
                return false;

            if (!char.TryParse(txtDelimiterZip.Text, out delimiter))
            {
                HIPAAMessageBox.ShowWarning("Delimiter must be one symbol", "");
                txtDelimiterZip.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared check for one 1-based field-number box: it must be present, an integer and above
        /// zero; the name only shapes the messages.
        /// </summary>
        private bool CheckField(TextBox txtField, string name, out int fieldNo)
        {
            fieldNo = 0;

            if (txtField.Text == "")
            {
                HIPAAMessageBox.ShowWarning("Field Number for " + name + " is empty!", "");
                txtField.Focus();
                return false;
            }

            if (!int.TryParse(txtField.Text, out fieldNo))
            {
                HIPAAMessageBox.ShowWarning(name + " Field must be a number", "");
                txtField.Focus();
                return false;
            }

            if (fieldNo <= 0)
            {
                HIPAAMessageBox.ShowWarning(name + " Field must be greater than 0", "");
                txtField.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads a delimited ZIP file, reading ZIP, city and state from the chosen fields and
        /// saving them through SaveZipToDatabase. With Primary on, only rows whose location-type
        /// field reads PRIMARY in any letter case are saved. A ZIP too long for its column skips
        /// the line; a failed save or Cancel at a duplicate ends the load; a test shows the first
        /// qualifying line and returns.
        /// </summary>
        private void LoadCodesZip(bool justTest)
        {
            try
            {

                if (!CheckLoadZipSettings(out int zipField, out int cityField, out int stateField, out int locationField, out char delimiter))
                    return;

                var existingList = GetExistingCodes();
                // With the defaults of ZIP 2, city 4, state 5 and location 6, a line needs 6
                // fields; with Primary off the location number is 0, so 5 fields are enough.
                var maxFieldNo = Math.Max(Math.Max(zipField, cityField), Math.Max(stateField, locationField));
                zipField--;
                cityField--;
                stateField--;
                // With Primary off this becomes -1, but it is only used behind the
                // chkPrimary.Checked test, which stops evaluation first.
                locationField--;

                if (!justTest)
                {
                    txtRecordsLoaded.Visible = true;
                    lblRecordsLoaded.Visible = true;
                }

                var codeFieldMaxLength = codesetTable.Columns[_codeSet.CodeField].MaxLength;
                var descFieldMaxLength = codesetTable.Columns[_codeSet.DescriptionField].MaxLength;
                var recordsLoaded = 0;
                using (var sr = new StreamReader(txtPathZip.Text))
                {
                    if (chkFirstLineZipHeader.Checked)
                        sr.ReadLine();
                    while (!sr.EndOfStream)
                    {
                        var oneLine = sr.ReadLine();
                        if (oneLine == null) continue;
                        var fields = oneLine.Split(delimiter);
                        if (fields.Length < maxFieldNo)
                            continue;

                        // Trim removes double quotes at both ends of each field, so a ZIP written
                        // as "10001" in quotes becomes 10001.
                        string code = fields[zipField].Trim('"');
                        string codeDesc = fields[cityField].Trim('"');
                        string codeType = fields[stateField].Trim('"');
                        if (code.Length > codeFieldMaxLength)
                        {
                            HIPAAMessageBox.ShowWarning(
                                $"Zip: {code}{Environment.NewLine}City: {codeDesc}{Environment.NewLine}will not be added to database.{Environment.NewLine}{Environment.NewLine}Error: ZIP length is bigger than {codeFieldMaxLength} symbols", "Warning");
                            continue;
                        }

                        if (codeDesc.Length > descFieldMaxLength)
                            codeDesc = codeDesc.Substring(0, descFieldMaxLength);
                        // The primary filter runs after the length check, so a long ZIP on a
                        // non-primary row still warns; rows that fail the filter are skipped
                        // without notice and are not counted.
                        if (chkPrimary.Checked && fields[locationField].Trim('"').ToUpper() != "PRIMARY") continue;
                        if (code != "" || justTest)
                        {
                            if (justTest)
                            {
                                HIPAAMessageBox.ShowInformation(_codeSet.CodeField + @": " + code + Environment.NewLine + _codeSet.DescriptionField + @": " + codeDesc + Environment.NewLine + _codeSet.TypeField + @": " + codeType, "Test Line");
                                return;
                            }
                            // Same key shape as GetExistingCodes: the ZIP, a dash and the state
                            // when the table has a type field, otherwise the ZIP alone.
                            var codeKey = _codeSet.TypeFieldIsUsed ? $"{code}-{codeType}" : code;
                            if (existingList.Contains(codeKey))
                            {
                                if (
                                HIPAAMessageBox.ShowConfirmation(@"Table already contains " + _codeSet.CodeField +  " " + code + @". " + _codeSet.CodeField + @" will be skipped." +
                                    Environment.NewLine + "Cancel - stop the process", _codeSet.CodeField + " already exists",
                                    MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                                    continue;
                                break;
                            }
                            // The state is passed where the other loaders pass the code type.
                            if (!_codeSet.SaveZipToDatabase(code, codeDesc, codeType))
                                break;
                            recordsLoaded++;
                            existingList.Add(codeKey);

                            if (recordsLoaded % 100 == 0)
                            {
                                txtRecordsLoaded.Text = recordsLoaded.ToString(StringFunc.EngCulture);
                                Application.DoEvents();
                            }
                        }
                    }
                }
                // Final count, close the panel and the connection, then reload so the grid shows
                // the new rows.
                txtRecordsLoaded.Text = recordsLoaded.ToString(StringFunc.EngCulture);
                EnableGrpLoadZip(false);
                Application.DoEvents();

                _codeSet.CloseConnection();
                GetCodesetTable();
                txtRecordsLoaded.Visible = false;
                lblRecordsLoaded.Visible = false;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
            }
        }

        private void BtnCancelLoadZip_Click(object sender, EventArgs e)
        {
            EnableGrpLoadZip(false);
        }

        /// <summary>
        /// Shows the location-type field number only while the Primary filter is on.
        /// </summary>
        private void ChkPrimary_CheckedChanged(object sender, EventArgs e)
        {
            lblPrimaryField.Visible = chkPrimary.Checked;
            txtPrimaryField.Visible = chkPrimary.Checked;
        }

        /// <summary>
        /// Clears both boxes, puts the placeholders back and drops the row filter. While neither
        /// box has focus, TextChanged is not subscribed, so the filter has to be removed
        /// explicitly.
        /// </summary>
        private void BtnClearFilter_Click(object sender, EventArgs e)
        {
            txtCodeFilter.Text = "";
            txtDescriptionFilter.Text = "";
            SetEmptyCodeFilter();
            SetEmptyDescriptionFilter();
            bindingSourceDgv.RemoveFilter();
        }

        /// <summary>
        /// Writes grid edits back each time the grid is validated, usually when it loses focus, as
        /// long as a table is bound.
        /// </summary>
        private void DgvCodes_Validated(object sender, EventArgs e)
        {
            if (bindingSourceDgv.DataSource != null)
                _codeSet.SaveChangesInDatabase();
        }
    }
}
