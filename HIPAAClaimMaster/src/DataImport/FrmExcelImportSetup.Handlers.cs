/*
 * Lets the user choose, in two tree views, which claim header and service-line fields an import
 * maps. Red nodes mark required fields that cannot stay unchecked, and gray nodes mark optional
 * ones. Check events cascade from a root node to its children and up to the parent, and mark the
 * form dirty until the choices are stored in _reg as two arrays plus two Y/N auto-populate flags.
 * The same checked trees feed template creation, where each field key becomes a column heading in
 * a two-sheet Open XML workbook, a one-sheet EPPlus workbook with #Header# and #Detail# marker
 * rows, or a two-line CSV. Every save or export first checks that all required fields are ticked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAABase.Messages;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities.Database;
using OfficeOpenXml;
using Color = System.Drawing.Color;

namespace HIPAAClaimMaster.DataImport
{
    /// <summary>
    /// Setup Import from Excel.
    /// </summary>
    public partial class FrmExcelImportSetup : Form
    {
        /// <summary>
        /// Adds a node for an optional field, shown in gray.
        /// </summary>
        private static TreeNode SetOptionalNode(TreeView parentNode, string key, string text)
        {
            // The key becomes the node's Name, which GetOnlySelectedFieldsInTree writes out as the
            // column heading; the text is only what the user sees.
            var node = parentNode.Nodes.Add(key, text);
            node.ForeColor = Color.Gray;
            return node;
        }
        private void AutoPopulate()
        {
            // Each radio pair is stored as "Y" when its Yes button is checked and "N" otherwise.
            _reg["IsPatientAutoPopulate"] = rbPatientYes.Checked ? "Y" : "N";
            _reg["IsPayerAutoPopulate"] = rbPayerYes.Checked ? "Y" : "N";
        }
        private void CmdSaveFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation comes first, so nothing is written to _reg while a red field is
                // unchecked.
                if (!ValidateFields())
                {
                    HIPAAMessageBox.ShowWarning("Please select all the required field(s)", "Warning");
                    return;
                }
                // Snapshots the current check state into _headerNodes and _detailNodes, so the two
                // SetFieldInArray calls store what is ticked now and not an older copy.
                CheckedNodesInArrays();
                _reg.SetFieldInArray(CLAIM_FIELDS_IMPORT, _headerNodes);
                _reg.SetFieldInArray(CLAIM_DETAIL_FIELDS_IMPORT, _detailNodes);

                //======auto populate
                AutoPopulate();
                Dirty = false;

                HIPAAMessageBox.ShowSuccess("Selected field(s) saved successfully", "Success");
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        private void CmdEmptyFile_Click(object sender, EventArgs e)
        {
            if (!ValidateFields())
            {
                HIPAAMessageBox.ShowWarning("Please select all the required field(s)", "Warning");
                return;
            }

            // optXlsx chooses Excel; any other selection produces CSV.
            if (optXlsx.Checked)
                CreateEmptyExcelFile();
            else
                CreateEmptyCSVFile();
        }

        private void CreateEmptyExcelFile()
        {
            try
            {
                // With neither sheet type ticked there is no workbook to build, so the method
                // stops before asking for a file name.
                if (!chkSingleSheet.Checked && !chkMultiSheet.Checked)
                {
                    HIPAAMessageBox.ShowWarning("Please select Excel sheet type", "Warning");
                    return;
                }


                List<string> headerFields = GetOnlySelectedFieldsInTree(tvwHeader);
                List<string> detailFields = GetOnlySelectedFieldsInTree(tvwDetail);
                // Excel needs only one of the two lists to be non-empty, whereas CSV needs both.
                if (headerFields.Count == 0 && detailFields.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select field(s) to create excel file", "Warning");
                    return;
                }

                var saveFile = new SaveFileDialog
                {
                    FileName = "ExcelClaims.xlsx",
                    Filter = @"Excel files (*.xlsx)|*.xlsx"
                };
                if (saveFile.ShowDialog() != DialogResult.OK) return;


                var singleSheetFileName = saveFile.FileName;
                var multiSheetFileName = saveFile.FileName;
                // When both types are wanted, the chosen name gets a suffix for each file, so
                // ExcelClaims.xlsx becomes ExcelClaims_SingleSheet.xlsx and
                // ExcelClaims_MultipleSheet.xlsx.
                if (chkSingleSheet.Checked && chkMultiSheet.Checked)
                {
                    string file = Path.GetFileNameWithoutExtension(singleSheetFileName);
                    singleSheetFileName = singleSheetFileName.Replace(file + ".", file + "_SingleSheet.");
                    multiSheetFileName = multiSheetFileName.Replace(file + ".", file + "_MultipleSheet.");
                }

                // The multi-sheet file must be built first, because CreateExcelDocSingleSheet
                // inserts the #Header# and #Detail# markers into these same lists, and they would
                // otherwise show up as headings in the two-sheet file.
                if (chkMultiSheet.Checked)
                {
                    // Any existing file is deleted so each template starts from a new, empty
                    // workbook.
                    if (File.Exists(multiSheetFileName))
                        File.Delete(multiSheetFileName);
                    CreateExcelDoc(multiSheetFileName, headerFields, detailFields);
                }
                if (chkSingleSheet.Checked)
                {
                    if (File.Exists(singleSheetFileName))
                        File.Delete(singleSheetFileName);
                    CreateExcelDocSingleSheet(singleSheetFileName, headerFields, detailFields);
                }

                HIPAAMessageBox.ShowSuccess("Excel file created successfully!", "Success");
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        public void CreateExcelDoc(string fileName, List<string> selectedHeaderFields, List<string> selectedDetailFields)
        {
            // Builds the package with the Open XML SDK, and the using block writes and closes it
            // on dispose. The workbook holds sheet "Header" (SheetId 1) with the header fields and
            // sheet "Details" (SheetId 2) with the detail fields, each on row 1.
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();

                SheetData headerSheetData = new SheetData();
                Row headerRow = new Row { RowIndex = 1 };

                foreach (string item in selectedHeaderFields)
                {
                    headerRow.AppendChild(AddCellWithText(item));
                }

                headerSheetData.AppendChild(headerRow);

                WorksheetPart headerWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                headerWorksheetPart.Worksheet = new Worksheet(headerSheetData);

                // The single Sheets collection is created once here and then receives both sheet
                // entries, which link to their worksheet parts through the relationship ids.
                Sheets sheets = workbookPart.Workbook.AppendChild(new Sheets());
                Sheet headerSheet = new Sheet
                {
                    Id = workbookPart.GetIdOfPart(headerWorksheetPart),
                    SheetId = 1,
                    Name = "Header"
                };

                sheets.Append(headerSheet);

                SheetData detailSheetData = new SheetData();
                Row detailRow = new Row { RowIndex = 1 };
                foreach (string item in selectedDetailFields)
                {
                    detailRow.AppendChild(AddCellWithText(item));
                }

                detailSheetData.AppendChild(detailRow);

                WorksheetPart detailWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                detailWorksheetPart.Worksheet = new Worksheet(detailSheetData);

                Sheet detailSheet = new Sheet
                {
                    Id = workbookPart.GetIdOfPart(detailWorksheetPart),
                    SheetId = 2,
                    Name = "Details"
                };
                sheets.Append(detailSheet);

                workbookPart.Workbook.Save();
            }
        }

        /// <summary>
        /// Writes the text as an inline string inside the cell, so the workbook needs no shared
        /// string table.
        /// </summary>
        private Cell AddCellWithText(string text)
        {
            Cell cell = new Cell();
            cell.DataType = CellValues.InlineString;
            InlineString inlineString = new InlineString();
            Text textOfCell = new Text { Text = text };
            inlineString.AppendChild(textOfCell);
            cell.AppendChild(inlineString);
            return cell;
        }

        /// <summary>
        /// Places both lists on the one sheet "Claim Master", with the header fields on row 1 and
        /// the detail fields on row 2. Column A of each row holds its marker.
        /// </summary>
        public void CreateExcelDocSingleSheet(string fileName, List<string> selectedHeaderFields, List<string> selectedDetailFields)
        {
            using (var package = new ExcelPackage(new FileInfo(fileName)))
            {
                Dictionary<string, List<string>> values = new Dictionary<string, List<string>>();

                // Insert changes the caller's lists, so after this call both start with their
                // marker.
                selectedHeaderFields.Insert(0, "#Header#");
                selectedDetailFields.Insert(0, "#Detail#");

                values.Add("Header", selectedHeaderFields);
                values.Add("Detail", selectedDetailFields);

                GetWorkSheet(package, "Claim Master", values);
                package.Save();
            }
        }

        /// <summary>
        /// Each dictionary entry becomes one row, taken in insertion order, and its values fill
        /// columns A, B, C and onward. With the dictionary built above, row 1 is #Header# followed
        /// by the header fields, and row 2 is #Detail# followed by the detail fields.
        /// </summary>
        private ExcelWorksheet GetWorkSheet(ExcelPackage excelPackage, string sheetName, Dictionary<string, List<string>> dic)
        {
            ExcelWorksheet sheet = excelPackage.Workbook.Worksheets.Add(sheetName);
            sheet.View.ShowGridLines = true;
            int rowCount = 1;
            foreach (var item in dic)
            {
                int columnCount = 1;
                foreach (var field in item.Value)
                {
                    string cellPosition = GetExcelColumnName(columnCount) + rowCount.ToString();
                    sheet.Cells[cellPosition].Value = field;
                    // Each column is auto-fitted to the cell just written, so its final width
                    // follows the last row that has a value in that column.
                    sheet.Cells[cellPosition].AutoFitColumns();
                    columnCount++;
                }
                rowCount++;
            }
            return sheet;
        }

        /// <summary>
        /// Writes a single list across row 1, starting at column A, on a new sheet.
        /// </summary>
        private ExcelWorksheet GetWorkSheet(ExcelPackage excelPackage, string sheetName, List<string> fields)
        {
            ExcelWorksheet sheet = excelPackage.Workbook.Worksheets.Add(sheetName);
            sheet.View.ShowGridLines = true;
            int columnCount = 1;
            foreach (var field in fields)
            {
                string cellPosition = GetExcelColumnName(columnCount) + "1";
                sheet.Cells[cellPosition].Value = field;
                sheet.Cells[cellPosition].AutoFitColumns();
                columnCount++;
            }
            return sheet;
        }

        /// <summary>
        /// Converts a 1-based column number to Excel letters in bijective base 26. For 28, modulo
        /// is 27 % 26 = 1, giving 'B', and dividend becomes (28 - 1) / 26 = 1. Then modulo is 0,
        /// giving 'A', and dividend becomes 0, so the result is "AB". For 26, modulo is 25, giving
        /// 'Z', and dividend becomes 0, so the result is "Z". Zero or a negative number returns an
        /// empty string.
        /// </summary>
        private string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = String.Empty;
            while (dividend > 0)
            {
                int modulo = (dividend - 1) % 26;
                // 65 is the character code of 'A'. Each new letter is prepended, because the
                // lowest digit is found first.
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (dividend - modulo) / 26;
            }
            return columnName;
        }

        private void CreateEmptyCSVFile()
        {
            try
            {
                List<string> headerFields = GetOnlySelectedFieldsInTree(tvwHeader);
                List<string> detailFields = GetOnlySelectedFieldsInTree(tvwDetail);
                // Both lists must have fields, because the CSV always writes one header line and
                // one detail line.
                if (headerFields.Count == 0 || detailFields.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select field(s) to create CSV file", "Warning");
                    return;
                }

                var header = $"#Header#,{string.Join(",", headerFields)}";
                var detail = $"#Detail#,{string.Join(",", detailFields)}";

                string csv = (header ?? "").Trim(',') + Environment.NewLine + (detail ?? "").Trim(',');

                var saveFile = new SaveFileDialog
                {
                    FileName = "ExcelClaims.csv",
                    Filter = "CSV (Comma delimited)|*.csv"
                };
                if (saveFile.ShowDialog() != DialogResult.OK) return;

                using (StreamWriter writer = new StreamWriter(saveFile.FileName))
                {
                    writer.WriteLine(csv);
                }
                HIPAAMessageBox.ShowSuccess("CSV file created successfully!", "Success");
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Error");
            }
        }

        private bool ValidateFields()
        {
            // The detail tree is checked only when the header tree passes.
            return ValidateRequiredFields(tvwHeader) && ValidateRequiredFields(tvwDetail);
        }

        /// <summary>
        /// A child node drawn in red counts as required. Root nodes are never tested, so only
        /// second-level fields can fail the check.
        /// </summary>
        private bool ValidateRequiredFields(TreeView treeView)
        {
            bool hasAllRequiredFieldsSelected = true;
            for (int rootNode = 0; rootNode < treeView.Nodes.Count; rootNode++)
            {
                TreeNode mn = treeView.Nodes[rootNode];
                for (int childNode = 0; childNode < mn.Nodes.Count; childNode++)
                {
                    TreeNode fn = mn.Nodes[childNode];
                    if (fn.ForeColor == Color.Red && !fn.Checked)
                    {
                        hasAllRequiredFieldsSelected = false;
                        // The break leaves only the inner loop, and the outer loop keeps running,
                        // but the result can no longer become true again.
                        break;
                    }
                }
            }
            return hasAllRequiredFieldsSelected;
        }

        /// <summary>
        /// A root node with no children counts as a field in its own right. For a root with
        /// children, only its checked children are returned, and the root's own check is ignored.
        /// Names are returned in tree order.
        /// </summary>
        private List<string> GetOnlySelectedFieldsInTree(TreeView treeView)
        {
            List<string> listFields = new List<string>(); ;
            for (int rootNode = 0; rootNode < treeView.Nodes.Count; rootNode++)
            {
                TreeNode mn = treeView.Nodes[rootNode];
                if (mn.Nodes.Count == 0)
                {
                    if (mn.Checked)
                        listFields.Add(mn.Name);
                }
                else
                {
                    for (int childNode = 0; childNode < mn.Nodes.Count; childNode++)
                    {
                        TreeNode fn = mn.Nodes[childNode];
                        if (fn.Checked)
                        {
                            listFields.Add(fn.Name);
                        }
                    }
                }
            }
            return listFields;
        }

        private void CmdHeaderAll_Click(object sender, EventArgs e)
        {
            SQLSetupUtil.SelectAll(tvwHeader);
        }

        private void CmdHeaderNone_Click(object sender, EventArgs e)
        {
            // The None buttons clear selections through SelectNoneSkipRequired, while the All
            // buttons select every node.
            SQLSetupUtil.SelectNoneSkipRequired(tvwHeader);
        }

        private void CmdDetailAll_Click(object sender, EventArgs e)
        {
            SQLSetupUtil.SelectAll(tvwDetail);
        }

        private void CmdDetailNone_Click(object sender, EventArgs e)
        {
            SQLSetupUtil.SelectNoneSkipRequired(tvwDetail);
        }

        private void ChkSelectedOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Filtering removes the unchecked nodes from the trees, so turning the filter off has
            // to rebuild them.
            if (chkSelectedOnly.Checked)
            {
                ShowOnlySelectedFields();
            }
            else
            {
                // The check state must be captured into the arrays before FillTreeView runs, so
                // that the current choices are the ones CheckSelectedFields works with after the
                // refill. The required groups are expanded again afterwards.
                CheckedNodesInArrays();
                FillTreeView();
                CheckSelectedFields();
                ExpandTreeForRequiredFields(tvwHeader);
                ExpandTreeForRequiredFields(tvwDetail);
            }
        }

        private void CheckedNodesInArrays()
        {
            _headerNodes = SQLSetupUtil.CheckedNodesInArrays(tvwHeader);
            _detailNodes = SQLSetupUtil.CheckedNodesInArrays(tvwDetail);
        }

        private void ShowOnlySelectedFields()
        {
            ShowOnlySelectedFieldsInTree(tvwHeader);
            ShowOnlySelectedFieldsInTree(tvwDetail);
        }

        private void ShowOnlySelectedFieldsInTree(TreeView treeView)
        {
            // Walks backwards so that removing a node does not shift the indexes still to be
            // visited.
            for (int rootNode = treeView.Nodes.Count - 1; rootNode >= 0; rootNode--)
            {
                TreeNode mn = treeView.Nodes[rootNode];
                bool hadChildren = mn.Nodes.Count > 0;
                for (int childNode = mn.Nodes.Count - 1; childNode >= 0; childNode--)
                {
                    TreeNode fn = mn.Nodes[childNode];
                    if (!fn.Checked)
                        fn.Remove();
                }
                // Any root left with no children is removed, except a childless root that is
                // itself checked.
                if (mn.Nodes.Count == 0 && (hadChildren || !mn.Checked))
                    mn.Remove();
            }
        }

        /// <summary>
        /// Checks every red field and its parent, and expands that parent so the required entry is
        /// visible.
        /// </summary>
        private void SelectAllRequiredFieldsInTree(TreeView treeView)
        {
            for (int rootNode = treeView.Nodes.Count - 1; rootNode >= 0; rootNode--)
            {
                TreeNode mn = treeView.Nodes[rootNode];
                for (int childNode = mn.Nodes.Count - 1; childNode >= 0; childNode--)
                {
                    TreeNode fn = mn.Nodes[childNode];
                    if (fn.ForeColor == Color.Red)
                    {
                        mn.Checked = fn.Checked = true;
                        mn.ExpandAll();
                    }

                }
            }
        }

        private void ExpandTreeForRequiredFields(TreeView treeView)
        {
            for (int rootNode = 0; rootNode <= treeView.Nodes.Count - 1; rootNode++)
            {
                TreeNode mn = treeView.Nodes[rootNode];
                for (int childNode = 0; childNode <= mn.Nodes.Count - 1; childNode++)
                {
                    // The IsExpanded test keeps ExpandAll from running again for every further red
                    // child of a group that is already open.
                    if (mn.Nodes[childNode].ForeColor == Color.Red && !mn.IsExpanded)
                    {
                        mn.ExpandAll();
                    }
                }
            }
        }

        private void TvwHeader_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set while the form is still loading are ignored, so they neither cascade nor
            // mark the form dirty.
            if (!_isLoaded) return;
            // Causes TreeView to indicate changes that have not been made to database
            SelectChildNodes(e);
            Dirty = true;

            // required field selected mark selected
            if (e.Node.ForeColor == Color.Red && !e.Node.Checked)
                e.Node.Checked = true;
        }
        private void TvwDetail_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!_isLoaded) return;
            // Causes TreeView to indicate changes that have not been made to database
            SelectChildNodes(e);
            Dirty = true;

            // required field selected mark selected
            if (e.Node.ForeColor == Color.Red && !e.Node.Checked)
                e.Node.Checked = true;
        }

        /// <summary>
        /// Only clicks or key presses by the user propagate. The Checked values set in this method
        /// raise AfterCheck with an Unknown action, which stops the cascade after one level instead
        /// of recursing.
        /// </summary>
        private void SelectChildNodes(TreeViewEventArgs e)
        {
            // ensure that event was actually fired vs. loading the tree...
            if (e.Action == TreeViewAction.Unknown) return;

            if (e.Node.Parent == null)
            {
                // if blue box checked User wants all child nodes checked
                bool newState = e.Node.Checked;
                foreach (TreeNode child in e.Node.Nodes)
                    child.Checked = newState;
            }
            else
            {
                // Toggling any child, whether on or off, leaves its parent checked.
                e.Node.Parent.Checked = true;
            }
        }

        private void OptFileType_Click(object sender, EventArgs e)
        {
            var rb = sender as RadioButton;
            // The Excel sheet-type panel is enabled only when the clicked radio button's text
            // contains "excel" in any case.
            pnlSheetType.Enabled = rb.Text.IndexOf("excel", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void btnHeaderRequiredField_Click(object sender, EventArgs e)
        {
            // Everything is cleared first, so afterwards only the essential header fields stay
            // checked.
            SQLSetupUtil.SelectNone(tvwHeader);
            SQLSetupUtil.CheckEssentialHeaderField(tvwHeader);
        }
        private void btnDetailRequiredField_Click(object sender, EventArgs e)
        {
            SQLSetupUtil.SelectNone(tvwDetail);
            SQLSetupUtil.CheckEssentialDetailField(tvwDetail);
        }
        private void tvwHeader_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only nodes whose Tag text equals DEFAULT_KEY_VALUE open the floating window, which
                // appears at the cursor with the node's text.
                if (e.Node != null && e.Node.Tag != null && Convert.ToString(e.Node.Tag) == DEFAULT_KEY_VALUE)
                {
                    frmFloatingBase frmFloatingBase = new frmFloatingBase(Cursor.Position.X, Cursor.Position.Y, e.Node.Text);
                    frmFloatingBase.ShowDialog(this);
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void tvwDetail_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Same rule as for the header tree: a node tagged with DEFAULT_KEY_VALUE shows its text
                // in a floating window at the cursor position.
                if (e.Node != null && e.Node.Tag != null && Convert.ToString(e.Node.Tag) == DEFAULT_KEY_VALUE)
                {
                    frmFloatingBase frmFloatingBase = new frmFloatingBase(Cursor.Position.X, Cursor.Position.Y, e.Node.Text);
                    frmFloatingBase.ShowDialog(this);
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void tvwHeader_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void tvwHeader_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            HelpBase.ShowHelp(this, "spread-sheet-import-mapping.htm");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
