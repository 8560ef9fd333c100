/*
 * Writes member data to an ODS spreadsheet through OdsWriter, which is opened in the constructor.
 * On the first WriteLine the header layout is read from the ExcelHeaderFields registry list and
 * written as a group-title row and a column-title row; every WriteLine then fills and saves one
 * header-section row and keeps the item. Save rebuilds the layout from ExcelTableFields, writes
 * its titles, replays every kept item as one row per value in its field 290 and saves the file.
 * _rowValues is the shared row buffer: WriteTableHeader sizes it to the current column count, and
 * the dictionaries map column names to positions in it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAABase.Messages;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Summary description for ODS file writer class.
    /// </summary>
    public class Ods837 : Spreadsheet837
    {
        private OdsWriter _odsWriter;
        private List<Field> _tableFields;
        /// <summary>
        /// Cells of the row being built; its length equals the column count of the layout last
        /// written by WriteTableHeader.
        /// </summary>
        private RowValue[] _rowValues;
        /// <summary>
        /// Column titles and group titles waiting to be written; WriteTableHeader writes both and
        /// sets them to null.
        /// </summary>
        private List<RowValue> _subheaderValues;
        private List<RowValue> _headerValues;
        private bool _isMultipleSheet { get; set; }
        /// <summary>
        /// Items from WriteLine, replayed by Save for the table rows.
        /// </summary>
        List<DynamicArray> lstArray = new List<DynamicArray>();
        /// <summary>
        /// constructor
        /// </summary>
        public Ods837()
        {
            var regWrapper = RegistryWrapper.GetRegistryWrapper();
            if (regWrapper["InSingleSheet"] != null)
            {
                // The flag is true only when the InSingleSheet setting is exactly "M"; a missing
                // setting gives false.
                _isMultipleSheet = regWrapper["InSingleSheet"].ToString() == "M";
            }
            else
            {
                _isMultipleSheet = false;
            }
            _odsWriter = new OdsWriter();
            // The file is opened here so header rows can be saved from the first WriteLine on.
            _odsWriter.OpenOdsFile(_isMultipleSheet);
        }

        private void WriteHeader(DynamicArray memberItem, string transactionType)
        {
            // Two blank rows precede the header titles and are added even when no header fields
            // are configured.
            _odsWriter.AddBlankRow(false);
            _odsWriter.AddBlankRow(false);

            DynamicArray headerFields = RegistryWrapper.GetRegistryWrapper().GetFieldInArray("ExcelHeaderFields");
            if (headerFields == null || headerFields.Count() == 0)
                return;

            // index is the next cell position; position 0 belongs to the Id column, so configured
            // columns start at 1.
            int index = 1;
            int field1StartIndex = 1;
            Dictionary<string, float> dict = FillTableFieldsWidth(0.08f);

            // initialize the dictionary
            _dictHeaderFields = new Dictionary<string, int>();
            _dictHeaderFields.Add("ID", 0); // first field is Id - fake column
            _tableFields = new List<Field>();
            _headerValues = new List<RowValue>();
            _subheaderValues = new List<RowValue>();
            _headerValues.Add(new RowValue("Id", 0, false, false));
            _subheaderValues.Add(new RowValue("Id", 1, false, false));
            string field1 = "";
            string header = "";
            // A "group\name" entry adds a column; an entry without a backslash starts a group
            // whose title covers the columns added until the next group. Example: "Patient",
            // "Patient\Name", "Patient\DOB", "Claim", "Claim\Amount" give group titles Patient
            // over 2 cells and Claim over 1, and column titles Name, DOB, Amount after Id.
            for (int i = 1; i <= headerFields.Count(); i++)
            {
                string[] single = headerFields.Value(i, 1).StringValue.Split(new string[] { @"\" },
                    2, StringSplitOptions.RemoveEmptyEntries);
                if (single.Length > 1)
                {
                    _dictHeaderFields.Add(single[1], index);    // first field is reference 
                    // Width falls back to 0.67 when FillTableFieldsWidth has no entry for the
                    // name, and is rounded to two decimals.
                    float width = 0.67f;
                    if (dict.ContainsKey(single[1]))
                        width = dict[single[1]];
                    // The second value is the shown title; when it is empty, the field name is
                    // shown.
                    string value = headerFields.Value(i, 2).StringValue != "" ?
                        headerFields.Value(i, 2).StringValue : single[1];
                    _tableFields.Add(new Field(single[1], value, (float)Math.Round(width, 2), 1));

                    // add in subcolumn 
                    _subheaderValues.Add(new RowValue(value, 1, false, false));
                    index++;
                }
                else if (single.Length == 1)
                {
                    // Closes the previous group: its cell count is the number of columns added
                    // since it began.
                    if (field1 != "")
                        _headerValues.Add(new RowValue(header, index - field1StartIndex, false, false));

                    field1 = headerFields.Value(i, 1).StringValue;
                    header = field1;
                    if (headerFields.Value(i, 2).StringValue != "")
                        header = headerFields.Value(i, 2).StringValue;
                    field1StartIndex = index;
                }

            }
            // The last group has no later group entry to close it, so it is closed here.
            if (field1 != "")
                _headerValues.Add(new RowValue(header, index - field1StartIndex, false, false));
        }

        private void SetColumnWidth(bool isMultipleSheet)
        {
            // Same layout rules as WriteHeader, applied to ExcelTableFields, and each column's
            // width is also passed to the writer in column order. The title lists built here
            // replace the header ones. With no table fields it returns before creating
            // _dictTableFields, and Save then writes no table rows.
            DynamicArray tableFields = RegistryWrapper.GetRegistryWrapper().GetFieldInArray("ExcelTableFields");
            if (tableFields == null || tableFields.Count() == 0)
                return;

            int index = 1;
            int field1StartIndex = 1;
            Dictionary<string, float> dict = FillTableFieldsWidth(0.08f);

            // initialize the dictionary
            _dictTableFields = new Dictionary<string, int>();
            _dictTableFields.Add("ParentId", 0); // first field is Id - fake column
            _tableFields = new List<Field>();
            _headerValues = new List<RowValue>();
            _subheaderValues = new List<RowValue>();
            _headerValues.Add(new RowValue("ParentId", 0, false, false));
            _subheaderValues.Add(new RowValue("ParentId", 1, false, false));
            string field1 = "";
            string header = "";
            for (int i = 1; i <= tableFields.Count(); i++)
            {
                string[] single = tableFields.Value(i, 1).StringValue.Split(new string[] { @"\" },
                    2, StringSplitOptions.RemoveEmptyEntries);
                if (single.Length > 1)
                {
                    _dictTableFields.Add(single[1], index);    // first field is reference 
                    float width = 0.67f;
                    if (dict.ContainsKey(single[1]))
                        width = dict[single[1]];
                    string value = tableFields.Value(i, 2).StringValue != "" ?
                        tableFields.Value(i, 2).StringValue : single[1];
                    _odsWriter.SetColumnWidth(width, _isMultipleSheet);
                    _tableFields.Add(new Field(single[1], value, (float)Math.Round(width, 2), 1));

                    // add in subcolumn 
                    _subheaderValues.Add(new RowValue(value, 1, false, false));
                    index++;
                }
                else if (single.Length == 1)
                {
                    if (field1 != "")
                        _headerValues.Add(new RowValue(header, index - field1StartIndex, false, false));

                    field1 = tableFields.Value(i, 1).StringValue;
                    header = field1;
                    if (tableFields.Value(i, 2).StringValue != "")
                        header = tableFields.Value(i, 2).StringValue;
                    field1StartIndex = index;
                }

            }
            if (field1 != "")
                _headerValues.Add(new RowValue(header, index - field1StartIndex, false, false));
        }

        private void WriteTableHeader(bool isMultipleSheet)
        {
            // Group titles are saved with Header format and column titles with Subheader format.
            if (_headerValues != null)
            {
                var arrHeader = new RowValue[_headerValues.Count];
                if (arrHeader != null)
                {
                    _headerValues.CopyTo(arrHeader);
                    _odsWriter.SaveRow(arrHeader, true, CellFormat.Header, isMultipleSheet);
                    _headerValues.Clear();
                    _headerValues = null;
                }
            }
            if (_subheaderValues != null)
            {
                var arrSubHeader = new RowValue[_subheaderValues.Count];
                if (arrSubHeader != null)
                {
                    _subheaderValues.CopyTo(arrSubHeader);
                    _odsWriter.SaveRow(arrSubHeader, false, CellFormat.Subheader, isMultipleSheet);
                    // The row buffer is sized here, so this must run before any row is filled: Id
                    // plus three columns gives 4 cells.
                    _rowValues = new RowValue[_subheaderValues.Count];
                    // Clearing and nulling the list makes a second call write nothing until a
                    // layout is rebuilt.
                    _subheaderValues.Clear();
                    _subheaderValues = null;
                }
            }
        }
        /// <summary>
        /// Save the workshet in the ODS file.
        /// </summary>
        public override bool Save(string shortFileName, string odsFileName)
        {
            // The file name and _recordCount go to the writer before the table section is built.
            _odsWriter.SaveFileNameAndRecordCount(shortFileName, _recordCount.ToString());
            try
            {
                // The table layout replaces the header layout from here on, so all header rows
                // must already have been written by WriteLine.
                SetColumnWidth(_isMultipleSheet);
                _odsWriter.AddBlankRow(_isMultipleSheet);
                _odsWriter.AddBlankRow(_isMultipleSheet);
                WriteTableHeader(_isMultipleSheet);
                int arrayIndex = 0;
                foreach(DynamicArray memberItem in lstArray)
                {
                    arrayIndex++;
                    // One row per value in field 290 of each item; arrayIndex counts items from 1
                    // and is passed to WriteTableRowOds.
                    int maxRows = memberItem.Field(290).count;
                    for (int counter = 1; counter <= maxRows; counter++)
                    {
                        // _dictTableFields stays null when no table fields are configured, and
                        // then no table rows are written.
                        if (_dictTableFields != null)
                        {
                            WriteTableRowOds(memberItem, counter, arrayIndex);
                            _odsWriter.SaveRow(_rowValues, true, CellFormat.Row, _isMultipleSheet);
                        }
                    }
                }
                
                _odsWriter.SaveOdsFile(odsFileName);
            }
            catch (ThreadAbortException)
            {
                // Caught before the general handler so an aborted thread is not logged and
                // reported as a failed save.
                throw;
            }
            catch (Exception)
            {
                // Other failures are logged and reported as false; the writer is not closed here.
                Log837.GetLog().ErrorMessage("Error: Can not save the ODS File.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Open the Excel spread sheet.
        /// </summary>
        public override void Open(string excelFileName)
        {
            DialogResult response = HIPAAMessageBox.ShowConfirmation(
                "Do you want to see the Excel Spread sheet now?",
                "Excel file",
                MessageBoxButtons.YesNo);
            if (response != DialogResult.Yes)
            {
                return;
            }
            System.Diagnostics.Process.Start(excelFileName);
        }

        protected override void WriteInHeaderCell(string columnName, string value)
        {
            // Names without a configured column are ignored; the dictionary value is the cell
            // position in _rowValues, with ID at 0.
            if (!_dictHeaderFields.ContainsKey(columnName))
                return;
            _rowValues[_dictHeaderFields[columnName]].Value = value;
        }

        protected override void WriteInTableCell(string columnName, string value)
        {
            // Same lookup for table columns, where ParentId is at position 0.
            if (!_dictTableFields.ContainsKey(columnName))
                return;
            _rowValues[_dictTableFields[columnName]].Value = value;
        }

        /// <summary>
        /// Write one one row in the excel spread sheet.
        /// </summary>
        public override void WriteLine(DynamicArray memberItem, int row, string transactionType)
        {
            // On the first row the header layout is built and its two title rows are written,
            // which also sizes _rowValues.
            if (row == 1)
            {
                WriteHeader(memberItem, transactionType);
                WriteTableHeader(false);
            }
            // The item is kept for Save, while its header row is filled and saved right away.
            lstArray.Add(memberItem);
            WriteHeaderRow(memberItem, transactionType, false, row);
            _odsWriter.SaveRow(_rowValues, true, CellFormat.Row, false);
        }
        public override void Close()
        {
            // Only releases the writer reference; nothing is saved here.
            _odsWriter = null;
        }
    }
}
