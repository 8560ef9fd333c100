/*
 * Exports 837 claim data to an Excel workbook through Office interop. The constructor reads
 * registry settings and starts Excel with one or two named sheets. The WriteLine call for row 1
 * builds the header and service-line column layouts from registry field lists, and Save writes
 * totals or trims empty columns, saves and shuts Excel down. Header cells go to sheet 1 and
 * service lines to sheet 1 or, in multiple-sheet mode, sheet 2, at rows taken from base-class
 * counters that WriteLine, WriteTableHeader and the cell writers advance. An import-compatible
 * mode drops the group-label row above each field-name row, renames key columns and writes values
 * one row higher.
 */
using HIPAABase;
using HIPAABase.Messages;
using HIPAAsuiteTroubleshooter;
using HIPAAUtilities;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DynamicArrayNamespace;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace HIPAAClaimMaster.Classes
{
    public class Excel837 : Spreadsheet837
    {
        /// <summary>
        /// These four references are shared by every writer method. Close releases and nulls them,
        /// and Open later reassigns them to a fresh Excel instance.
        /// </summary>
        private Application _xla;
        private Workbook _xlb;
        private Worksheet _xls;
        private Workbooks _workbooks;
        private int _currentRow;
        private readonly string _format;
        private RegistryWrapper reg;
        /// <summary>
        /// True only when the registry holds IsImportCompatible as a string that parses as true; a
        /// missing, null or non-boolean value leaves the normal layout.
        /// </summary>
        private bool isImportCompatible;

        /// <summary>
        /// True when the registry InSingleSheet value is exactly "M"; header values and service
        /// lines then go to separate sheets.
        /// </summary>
        public bool _isMultipleSheet { get; set; }


        public Excel837(string format)
        {
            reg = RegistryWrapper.GetRegistryWrapper();
            // Exists and the null test come before ToString, so an absent setting simply reads as
            // false.
            isImportCompatible = reg.Exists("IsImportCompatible") &&
                                 reg["IsImportCompatible"] != null &&
                                 bool.TryParse(reg["IsImportCompatible"].ToString(), out Boolean b)
                                 && b;

            // On a shared sheet, service lines start after row 11, below the claim header area; on
            // their own sheet they start after row 1. When the setting is absent,
            // _serviceLineStartRowIndex keeps whatever value the base class gives it.
            if (reg["InSingleSheet"] != null)
            {
                if (reg["InSingleSheet"].ToString() == "M")
                {
                    _isMultipleSheet = true;
                    _serviceLineStartRowIndex = 1;
                }
                else
                {
                    _isMultipleSheet = false;
                    _serviceLineStartRowIndex = 11;
                }
            }
            else
                _isMultipleSheet = false;
            object misValue = System.Reflection.Missing.Value;
            
            
            _format = format;
            _xla = new Application();

            // Set before Workbooks.Add, because it decides how many sheets the new workbook gets,
            // and the naming below indexes sheet 2 in multiple-sheet mode.
            _xla.SheetsInNewWorkbook = _isMultipleSheet ? 2 : 1;
            _workbooks = _xla.Workbooks;
            _xlb = _xla.Workbooks.Add(misValue);
            
            if (_isMultipleSheet)
            {
                ((Worksheet)_xla.Sheets[1]).Name = isImportCompatible ? "EDI_Claims" : "Claim Header";

                ((Worksheet)_xla.Sheets[2]).Name = isImportCompatible ? "EDI_ClaimDetail" : "Claim Details";
            }
            else
                ((Worksheet)_xla.Sheets[1]).Name = "Claim Data";
        }

        // Accessor (settor) methods

        protected override void WriteInTableCell(string columnName, string value)
        {
            WriteInTableCell(_dictTableFields, columnName, value);
        }

        /// <summary>
        /// Header cells are silently skipped until WriteHeader has built the header column map.
        /// </summary>
        protected override void WriteInHeaderCell(string columnName, string value)
        {
            if (_dictHeaderFields != null)
            {
                WriteInCell(_dictHeaderFields, columnName, value);
            }
        }

        /// <summary>
        /// Writes one service-line value into whichever sheet _xls currently points to. The normal
        /// path writes one row below _serviceLineStartRowIndex. The import-compatible path writes
        /// at _serviceLineStartRowIndex itself, because WriteTableHeader deleted the group-label
        /// row, and it sends an ID value to column 2 even when ID is not in the map. Empty values
        /// and unmapped names are ignored.
        /// </summary>
        private void WriteInTableCell(Dictionary<string, int> dictFields,
            string columnName, string value)
        {
            if (!isImportCompatible)
            {
                if (!dictFields.ContainsKey(columnName) || (value == ""))
                    return;
                _xls.Cells[_serviceLineStartRowIndex + 1, (dictFields[columnName])] = value;
            }
            else
            {
                if ((!dictFields.ContainsKey(columnName) && columnName != "ID") || (value == ""))
                    return;               
                // A value of the form hh:mm is stored as a fraction of a day with a time format,
                // so Excel treats it as a time: 13:30 gives 13.5 / 24 = 0.5625.
                if (TimeSpan.TryParseExact(value, @"hh\:mm", null, out var t))
                {
                    double fraction= t.TotalHours/24.0;
                    _xls.Cells[_serviceLineStartRowIndex, columnName == "ID" ? 2 : dictFields[columnName]].NumberFormat = "hh:mm";
                    _xls.Cells[_serviceLineStartRowIndex, columnName == "ID" ? 2 : dictFields[columnName]] = fraction;                   
                }
                else if (double.TryParse(value, out double result))
                {
                    // Numbers are forced to text with the @ format and a leading apostrophe, so a
                    // code such as 00123 keeps its leading zeros instead of becoming 123.
                    _xls.Cells[_serviceLineStartRowIndex, columnName == "ID" ? 2 : dictFields[columnName]].NumberFormat = "@";
                    value = "'" + value;
                    _xls.Cells[_serviceLineStartRowIndex, columnName == "ID" ? 2 : dictFields[columnName]] = value;
                }
                else
                {
                    // Any other value is written as plain text.
                    _xls.Cells[_serviceLineStartRowIndex, columnName == "ID" ? 2 : dictFields[columnName]].NumberFormat = "@";
                    _xls.Cells[_serviceLineStartRowIndex, columnName == "ID" ? 2 : dictFields[columnName]] = value;
                }
            }
        }

        /// <summary>
        /// Writes one header value into the current claim's row on sheet 1. The target row is
        /// _claimDetailsDatarows + 1, or _claimDetailsDatarows in import-compatible mode, where
        /// WriteHeader deleted row 1. When the counter starts at 0, the first claim leaves it at 2,
        /// giving row 3 below the two header rows, or row 2 in compatible mode. Values are typed
        /// the same way as service-line cells.
        /// </summary>
        private void WriteInCell(Dictionary<string, int> dictFields,
            string columnName, string value)
        {
            if (!dictFields.ContainsKey(columnName) || (value == ""))
                return;

            var row = isImportCompatible ? _claimDetailsDatarows - 1 : _claimDetailsDatarows;
            if (TimeSpan.TryParseExact(value, @"hh\:mm", null, out var t))
            {
                double fraction=t.TotalHours/24.0;
                _xls.Cells[row + 1, dictFields[columnName]].NumberFormat = "hh:mm";
                _xls.Cells[row + 1, dictFields[columnName]] = fraction;
            }
            else if (double.TryParse(value, out double result))
            {
                _xls.Cells[row + 1, dictFields[columnName]].NumberFormat = "@";
                value = "'" + value;
                _xls.Cells[row + 1, dictFields[columnName]] = value;
            }
            else
            {
                _xls.Cells[row + 1, dictFields[columnName]].NumberFormat = "@";
                _xls.Cells[row + 1, dictFields[columnName]] = value;
            }
        }

        // The workbook objects are COM objects only when Excel itself is driven.
        private static void ReleaseComObject(object o)
        {
            // Marshal.ReleaseComObject throws for objects that are not runtime-callable wrappers,
            // so the call is guarded.
            if (System.Runtime.InteropServices.Marshal.IsComObject(o))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
        }

        //Override methods from base class
        public override void WriteLine(DynamicArray memberItem, int row, string transactionType)
        {
            try
            {
                // The first row builds both column maps and their header rows. Each later row only
                // advances the header row counter, so that claim's header values land one row
                // lower.
                if (row == 1)
                {
                    WriteHeader(memberItem, transactionType);
                    WriteTableHeader();
                }
                else
                    _claimDetailsDatarows++;

                // Header values go to sheet 1 through the base WriteHeaderRow, then _xls is
                // switched to the service-line sheet. The cell writers always act on whichever
                // sheet was selected last, so this order matters.
                if (_dictHeaderFields != null)
                {
                    _xls = (Worksheet)_xla.ActiveWorkbook.Sheets.get_Item(1);
                    WriteHeaderRow(memberItem, "", isImportCompatible, row);
                }
                _currentRow = row + 5;
                if (_dictTableFields != null) //write claim service lines
                {
                    _xls = !_isMultipleSheet ? (Worksheet)_xla.ActiveWorkbook.Sheets.get_Item(1) : (Worksheet)_xla.ActiveWorkbook.Sheets.get_Item(2);

                    //write member items
                    WriteTableRow(memberItem, row, isImportCompatible);
                }
            }
            catch (Exception)
            {
                // The Excel instance started by the constructor is quit before the error
                // propagates.
                Close();
                throw;
            }
        }

        //write the header row which is common value for all the claims
        private void WriteHeader(DynamicArray memberItem, string transactionType)
        {
            try
            {
                _xls = (Worksheet)_xla.ActiveWorkbook.Sheets.get_Item(1);
                
                // Each array row holds a field entry in column 1 and an optional display label in
                // column 2.
                var headerArray = RegistryWrapper.GetRegistryWrapper().GetFieldInArray("ExcelHeaderFields");

                // The map is rebuilt with ID fixed in column 1. If the registry list is empty,
                // only ID is mapped and no header rows are drawn.
                _dictHeaderFields = new Dictionary<string, int>();
                _dictHeaderFields.Add("ID", 1); // Make row id - 1 ID and its position - 1 by default

                if (headerArray == null || headerArray.Count() == 0)
                    return;

                int column = 2;
                int dataColumn = 2;
                string mergeHeaderCell = "";
                string mergeData = "";

                // Header data is written at _claimDetailsDatarows + 1, so a zero counter is raised
                // to 1 here; WriteTableHeader then adds one more, which puts the first claim below
                // both header rows.
                if (_claimDetailsDatarows == 0)
                    _claimDetailsDatarows = 1;

                Range objRange = _xls.Cells;
                Font objFont = objRange.Font;
                objFont.Name = "Arial";
                objFont.Size = 10;
                objRange.VerticalAlignment = XlVAlign.xlVAlignTop;
                ReleaseComObject(objFont);

                // Row 1 holds merged group labels and row 2 the field labels.
                Range rangeHeader = _xls.Rows["1:2", Type.Missing];
                rangeHeader.Font.Bold = true;
                rangeHeader.VerticalAlignment = XlVAlign.xlVAlignCenter;
                rangeHeader.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rangeHeader.WrapText = true;
                rangeHeader.AutoFit();

                // Column widths keyed by field name, supplied by the base class.
                Dictionary<string, float> dictWidth = FillHeaderFieldsWidth(4f);

                for (int i = 1; i <= headerArray.Count(); i++)
                {
                    // Before the first entry is handled, cells A1 and A2 are both labelled ID.
                    if (i == 1)
                    {
                        _xls.Range[_xls.Cells[1, 1].Address, _xls.Cells[1, 1].Address].Merge();
                        _xls.Range[_xls.Cells[1, 1].Address, _xls.Cells[1, 1].Address].Value2 = "ID";
                        _xls.Range[_xls.Cells[1, 1].Address, _xls.Cells[1, 1].Address].BorderAround();

                        _xls.Cells[2, 1].Value2 = "ID";
                        _xls.Cells[2, 1].Borders.Weight = XlBorderWeight.xlHairline;
                    }
                    // The entry is split at its first backslash and empty parts are dropped.
                    // "Patient\Name" is a field named Name, while an entry with no backslash, such
                    // as "Patient", starts a new group. An empty entry produces no parts and is
                    // skipped.
                    string[] fieldsValid = headerArray.Value(i, 1).StringValue
                        .Split(new[] { "\\" }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (fieldsValid.Length > 1)
                    {
                        Range rangeHeaderData = _xls.Cells[2, column];

                        // Normal mode shows the configured label when there is one;
                        // import-compatible mode always shows the raw field name.
                        rangeHeaderData.Value2 = (!string.IsNullOrEmpty(headerArray.Value(i, 2).StringValue) && !isImportCompatible) ? headerArray.Value(i, 2).StringValue : fieldsValid[1];
                        rangeHeaderData.Borders.Weight = XlBorderWeight.xlHairline;
                        // Field names must be unique and must not be ID. Dictionary.Add throws on
                        // a duplicate key, and the catch below then closes Excel.
                        _dictHeaderFields.Add(fieldsValid[1], column);

                        if (dictWidth.ContainsKey(fieldsValid[1]))
                            _xls.Cells[2, column].ColumnWidth = dictWidth[fieldsValid[1]];

                        column++;
                    }
                    else if (fieldsValid.Length == 1)
                    {
                        // A new group closes the previous one: row 1 is merged from the group's
                        // first column to the last field column, labelled, and boxed together with
                        // row 2. With entries Patient, Patient\Name, Patient\DOB, Payer,
                        // Payer\Code, fields Name and DOB take columns 2 and 3, and B1:C1 is
                        // labelled Patient when Payer arrives. Code then takes column 4, and the
                        // block after the loop labels D1 Payer.
                        if (mergeHeaderCell != "")
                        {

                            Range mergeRange = _xls.Range[_xls.Cells[1, dataColumn].Address,
                                                             _xls.Cells[1, column - 1].Address];
                            mergeRange.Merge();
                            mergeRange.Value2 = mergeData;
                            _xls.Range[mergeRange, _xls.Cells[2, column - 1]].BorderAround();
                        }
                        mergeHeaderCell = headerArray.Value(i, 1).StringValue;
                        mergeData = mergeHeaderCell;
                        if (!string.IsNullOrEmpty(headerArray.Value(i, 2).StringValue))
                            mergeData = headerArray.Value(i, 2).StringValue;
                        dataColumn = column;
                    }
                }
                // Closes the last open group, which no later entry did.
                if (mergeHeaderCell != "")
                {
                    Range mergeRange = _xls.Range[_xls.Cells[1, dataColumn].Address,
                                                     _xls.Cells[1, column - 1].Address];
                    mergeRange.Merge();
                    mergeRange.Value2 = mergeData;
                    _xls.Range[mergeRange, _xls.Cells[2, column - 1]].BorderAround();
                }
                ReleaseComObject(rangeHeader);
                ReleaseComObject(objRange);

                _currentRow = 2;
                // Import-compatible sheets drop the group-label row, leaving field names in row 1;
                // WriteInCell writes one row higher to match.
                if (isImportCompatible)
                {
                    ((Range)_xls.Rows[1, Type.Missing]).Delete(XlDeleteShiftDirection.xlShiftUp);
                }
                

            }
            catch (Exception)
            {
                Close();
                throw;
            }
        }

        //write headers for claim service lines
        private void WriteTableHeader()
        {
            // Service-line headers go to sheet 1 below the claim header area, or to sheet 2 in
            // multiple-sheet mode.
            _xls = !_isMultipleSheet ? (Worksheet)_xla.ActiveWorkbook.Sheets.get_Item(1) : (Worksheet)_xla.ActiveWorkbook.Sheets.get_Item(2) ;

            Range objRange = _xls.Cells;
            try
            {
                var fieldValid =RegistryWrapper.GetRegistryWrapper().GetFieldInArray("ExcelTableFields");

                if (fieldValid == null || fieldValid.Count() == 0)
                    return;

                int column = 2;
                int dataColumn = 2;
                string mergeHeaderCell = "";
                string mergeData = "";

                Font objFont = objRange.Font;
                objFont.Name = "Arial";
                objFont.Size = 10;
                objRange.VerticalAlignment = XlVAlign.xlVAlignTop;
                ReleaseComObject(objFont);

                Range rangeHeader;

                if (!_isMultipleSheet)
                    rangeHeader = _xls.Rows["10:11"];
                else
                    rangeHeader = _xls.Rows["1:2"];

                // compatibilityDiff is the row of group labels: 10 on a shared sheet, 1 on a
                // separate sheet. Field names go one row below it, and the grouping loop works
                // exactly as in WriteHeader.
                int compatibilityDiff = 1;
                if (!_isMultipleSheet)
                    compatibilityDiff = 10;

                rangeHeader.Font.Bold = true;
                rangeHeader.VerticalAlignment = XlVAlign.xlVAlignCenter;
                rangeHeader.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rangeHeader.WrapText = true;
                rangeHeader.AutoFit();

                var dictWidth = FillTableFieldsWidth(1f);

                _dictTableFields = new Dictionary<string, int>();
                // Column 1 always holds the parent link. A configured field named ParentId would
                // collide with this key and make Add throw.
                _dictTableFields.Add("ParentId", 1);

                // Fill Parent ID as first column and width
                for (int i = 1; i <= fieldValid.Count(); i++)
                {
                    if (i == 1)
                    {
                        _xls.Range[_xls.Cells[compatibilityDiff, 1].Address, _xls.Cells[compatibilityDiff, 1].Address].Merge();
                        _xls.Range[_xls.Cells[compatibilityDiff, 1].Address, _xls.Cells[compatibilityDiff, 1].Address].Value2 =
                            isImportCompatible ? "ClaimID" : "ParentId";
                        _xls.Range[_xls.Cells[compatibilityDiff, 1].Address, _xls.Cells[compatibilityDiff, 1].Address].BorderAround();

                        Range rangeParentId = _xls.Cells[compatibilityDiff + 1, 1];
                        rangeParentId.Value2 = isImportCompatible ? "ClaimID" : "ParentId";
                        Borders borderParent = rangeParentId.Borders;
                        borderParent.Weight = XlBorderWeight.xlHairline;
                        ReleaseComObject(borderParent);
                    }

                    string[] fieldsValid = fieldValid.Value(i, 1).StringValue
                        .Split(new[] { "\\" }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (fieldsValid.Length > 1)
                    {
                        Range rangeTableHeader = _xls.Cells[compatibilityDiff + 1, column];

                        // Normal mode prefers the configured label; import-compatible mode uses
                        // the raw field name.
                        rangeTableHeader.Value2 = (fieldValid.Value(i, 2).StringValue != "" && !isImportCompatible) ? fieldValid.Value(i, 2).StringValue : fieldsValid[1];

                        // Import-compatible exports rename key columns: a field labelled ParentID
                        // becomes ClaimID, and one labelled ClaimID becomes ID.
                        if (isImportCompatible)
                        {
                            if (rangeTableHeader.Value2 == "ParentID")
                                rangeTableHeader.Value2 = "ClaimID";
                            else if (rangeTableHeader.Value2 == "ClaimID")
                                rangeTableHeader.Value2 = "ID";
                        }
                        
                        
                        Borders border = rangeTableHeader.Borders;
                        border.Weight = XlBorderWeight.xlHairline;
                        ReleaseComObject(border);

                        _dictTableFields.Add(fieldsValid[1], column);

                        if (dictWidth.ContainsKey(fieldsValid[1]))
                            _xls.Cells[compatibilityDiff + 1, column].ColumnWidth = dictWidth[fieldsValid[1]];

                        column++;
                    }
                    else if (fieldsValid.Length == 1)
                    {
                        if (mergeHeaderCell != "")
                        {

                            Range mergeRange = _xls.Range[_xls.Cells[compatibilityDiff, dataColumn].Address,
                                                             _xls.Cells[compatibilityDiff, column - 1].Address];
                            mergeRange.Merge();
                            mergeRange.Value2 = mergeData;
                            ((Range)_xls.Range[mergeRange, _xls.Cells[compatibilityDiff + 1, column - 1]]).BorderAround();
                        }
                        mergeHeaderCell = fieldValid.Value(i, 1).StringValue;
                        mergeData = mergeHeaderCell;
                        if (fieldValid.Value(i, 2).StringValue != "")
                            mergeData = fieldValid.Value(i, 2).StringValue;
                        dataColumn = column;
                    }
                }
                if (mergeHeaderCell != "")
                {
                    Range mergeRange = _xls.Range[_xls.Cells[compatibilityDiff, dataColumn].Address,
                                                     _xls.Cells[compatibilityDiff, column - 1].Address];
                    mergeRange.Merge();
                    mergeRange.Value2 = mergeData;
                    ((Range)_xls.Range[mergeRange, _xls.Cells[compatibilityDiff + 1, column - 1]]).BorderAround();
                }
                // Removing the group-label row leaves field names at row compatibilityDiff, which
                // is why the compatible path of WriteInTableCell writes one row higher.
                if (isImportCompatible)
                    ((Range)_xls.Rows[compatibilityDiff, Type.Missing]).Delete(XlDeleteShiftDirection.xlShiftUp);
                
            }
            catch (Exception)
            {
                Close();
                throw;
            }
            finally
            {
                // Runs on the early return for an empty field list and on failure too, so every
                // call bumps _countNoOfClaim and the header row counter once. With an empty list,
                // _dictTableFields keeps its previous value.
                _countNoOfClaim++;
                _claimDetailsDatarows++;
                ReleaseComObject(objRange);
            }
        }

        // save the excel file
        public override bool Save(string shortFileName, string excelFileName)
        {
                try
                {
                    _currentRow = 2;
                    // Normal exports fill the NumberOfRecords and FileName header cells, at the
                    // row WriteInCell derives from the current counter and only if those fields
                    // are configured. Import-compatible exports instead remove columns that hold
                    // no data.
                    if (!isImportCompatible)
                    {
                        _xls = (Worksheet)_xla.ActiveWorkbook.Sheets.get_Item(1);
                        WriteInHeaderCell("NumberOfRecords", _recordCount.ToString());
                        WriteInHeaderCell("FileName", shortFileName);
                    }
                    else
                    {
                        RemoveEmptyColumns();
                    }
                    // Everything but the file name and the access mode is left at Excel's
                    // defaults.
                    _xlb.SaveAs(excelFileName, System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value);
                }
                catch (Exception )
                {
                    // Only a fixed message is logged, and the caller learns of the failure through
                    // the false result.
                    Log837.GetLog().ErrorMessage("Error: Can not save the Excel File.");
                    return false;
                }
                finally
                {
                    // Close runs on success and failure alike, so Excel is quit after every Save
                    // and this object cannot write again.
                    Close();
                }

            return true;
        }

        /// <summary>
        /// Deletes, on each sheet, every column whose cells below row 1 are all empty. Searching
        /// for "*" backwards from A1 wraps to the end of the sheet, so the first hit by columns
        /// gives the last used column and the first hit by rows the last used row. A sheet where
        /// nothing is found is left alone.
        /// </summary>
        private void RemoveEmptyColumns()
        {
            foreach (Worksheet worksheet in _xla.ActiveWorkbook.Sheets)
            {
                Range searchRange = worksheet.Cells.Find("*", worksheet.Cells[1, 1], XlFindLookIn.xlFormulas,
                    XlLookAt.xlPart, XlSearchOrder.xlByColumns, XlSearchDirection.xlPrevious,
                    false, false, false);
                if (searchRange != null)
                {
                    int lastColumn = searchRange.Column;
                    int lastRow = (int)(worksheet.Cells.Find("*", worksheet.Cells[1, 1], XlFindLookIn.xlFormulas,
                                                  XlLookAt.xlPart, XlSearchOrder.xlByRows, XlSearchDirection.xlPrevious,
                                                  false, false, false)?.Row ?? 1);
                    // Columns are visited right to left, so deleting one does not shift columns
                    // still to be checked.
                    for (int i = lastColumn; i >= 1; i--)
                    {
                        // Row 1, the field-name row in import-compatible mode, is left out of the
                        // count, so a column with a header but no data is removed.
                        Range columnRange = worksheet.Range[worksheet.Cells[2, i], worksheet.Cells[lastRow, i]];
                        if (columnRange != null)
                        {
                            double count = 0;
                            try
                            {
                                // If CountA fails, the column is kept and the loop moves on.
                                count = _xla.WorksheetFunction.CountA(columnRange);
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            if (count == 0)
                            {
                                worksheet.Columns[i].Delete();
                            }
                        }
                    }
                }
            }
        }

        //close excel file
        public override void Close()
        {
            // The workbook is closed without saving, then the sheet, the Workbooks collection and
            // finally the application are released, with the application quit last. Each field is
            // nulled, so a second Close skips whatever is already gone, and every exception is
            // swallowed so Close can run inside the catch blocks above.
            try
            {
                if (_xlb != null)
                {
                    _xlb.Close(false, Type.Missing, Type.Missing);
                    ReleaseComObject(_xlb);
                    _xlb = null;
                }
                if (_xls != null)
                {
                    ReleaseComObject(_xls);
                    _xls = null;
                }
                if (_workbooks != null)
                {
                    _workbooks.Close();
                    ReleaseComObject(_workbooks);
                    _workbooks = null;
                }
                if (_xla != null)
                {
                    _xla.Quit();
                    ReleaseComObject(_xla);
                    _xla = null;
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                //ignored
            }
        }

        public override void Open(string excelFileName)
        {
            // Nothing happens unless the user answers Yes.
            if (HIPAAMessageBox.ShowConfirmation("Do you want to see the Excel Spread sheet now?",
                    "Excel file", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            try
            {
                // A new Excel instance is started, separate from the one Close quit, and made
                // visible with the saved file.
                _xla = new Application();
               
                _workbooks = _xla.Workbooks;
                _xlb = _workbooks.Open(excelFileName,
                                      Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing);

                _xls = (Worksheet)_xlb.ActiveSheet;

                _xla.Visible = true;
            }
            finally
            {
                // These references are dropped without closing the workbook or quitting, so the
                // Excel window stays open for the user. The same cleanup runs if opening fails.
                if (_xlb != null)
                {
                    ReleaseComObject(_xlb);
                    _xlb = null;
                }
                if (_workbooks != null)
                {
                    ReleaseComObject(_workbooks);
                    _workbooks = null;
                }
                if (_xls != null)
                {
                    ReleaseComObject(_xls);
                    _xls = null;
                }
                if (_xla != null)
                {
                    ReleaseComObject(_xla);
                    _xla = null;
                }

            }
        }
    }
}
