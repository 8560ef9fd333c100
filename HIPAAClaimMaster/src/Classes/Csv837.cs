/*
 * Builds a comma-separated export as text in memory and writes it to disk in one step. WriteLine
 * is called once per member item with row numbers starting at 1: row 1 also writes the header
 * column titles, and every call writes that item's header line and keeps the item. Save then
 * appends a blank line, the table column titles and, for each kept item, one line per value in its
 * field 290, filling cells through WriteTableRowOds and WriteInTableCell. Both sections share one
 * StringBuilder, and their cells are lists of name/value pairs whose order is the column order.
 */
using DynamicArrayNamespace;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using HIPAABase.Messages;
using HIPAAUtilities;
using System.IO;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// One cell: the column name as key and the text written for the current row; Value starts
    /// empty.
    /// </summary>
    public class CsvMappingClass
    {
        public string key { get; set; }
        public string Value { get; set; }
    }
    public class Csv837 : Spreadsheet837
    {
        /// <summary>
        /// Holds the whole file text until Save writes it, so nothing reaches disk before then.
        /// </summary>
        StringBuilder sb;

        /// <summary>
        /// Cells of the header section in column order; WriteHeader builds it and WriteInCell
        /// updates values by name.
        /// </summary>
        List<CsvMappingClass> lstHeaderRow;
        /// <summary>
        /// Cells of the table section in column order, built by WriteTableHeader during Save.
        /// </summary>
        List<CsvMappingClass> lstTableRow;

        
        /// <summary>
        /// Every item passed to WriteLine, replayed by Save to write the table section after all
        /// header lines.
        /// </summary>
        List<DynamicArray> lstArray = new List<DynamicArray>();

        public Csv837()
        {
            sb = new StringBuilder();
            lstHeaderRow = new List<CsvMappingClass>();
            lstTableRow = new List<CsvMappingClass>();
        }

        protected override void WriteInTableCell(string columnName, string value)
        {
            WriteInTableCell(_dictTableFields, columnName, value);
        }

        /// <summary>
        /// The dictionary only decides whether the column exists and its index values are not used;
        /// the cell itself is found by name in lstTableRow. Names that are not configured are
        /// dropped without error.
        /// </summary>
        private void WriteInTableCell(Dictionary<string, int> dictFields, string columnName, string value)
        {
            if (!dictFields.ContainsKey(columnName))
                return;
            var rowItem = lstTableRow.FirstOrDefault(m => m.key == columnName);
            if (rowItem != null)
            {
                rowItem.Value = value;
            }
        }

        protected override void WriteInHeaderCell(string columnName, string value)
        {
            // _dictHeaderFields is created in WriteHeader on row 1, so writes made while it is
            // null are skipped.
            if (_dictHeaderFields != null)
            {
                WriteInCell(_dictHeaderFields, columnName, value);
            }
        }

        private void WriteInCell(Dictionary<string, int> dictFields, string columnName, string value)
        {
            if (!dictFields.ContainsKey(columnName))
                return;
            var rowItem = lstHeaderRow.FirstOrDefault(m => m.key == columnName);
            if (rowItem != null)
            {
                rowItem.Value = value;
            }
        }

        /// <summary>
        /// Appends each value followed by a comma, so every line ends in a trailing comma. Commas
        /// inside a value become spaces so they cannot split the cell: values "Smith, J" and "10"
        /// give "Smith  J,10,".
        /// </summary>
        private void GenerateCSV(List<CsvMappingClass> lstrow)
        {
            foreach (var rowitem in lstrow)
            {
                sb.Append(rowitem.Value.Replace(",", " ") + ",");
            }
        }

        public override void WriteLine(DynamicArray memberItem, int row, string transactionType)
        {
            try
            {
                // The column title line is written only for the first row, before that row's
                // values.
                if (row == 1)
                {
                    WriteHeader(memberItem, transactionType);
                    sb.Append(Environment.NewLine);
                }
                // After WriteHeaderRow, the current lstHeaderRow values are emitted as one line,
                // and the item is kept for the table section in Save.
                WriteHeaderRow(memberItem, "", false, row);
                GenerateCSV(lstHeaderRow);
                sb.Append(Environment.NewLine);
                lstArray.Add(memberItem);

            }
            catch (Exception)
            {
                // Close does nothing in this class; the exception is rethrown unchanged.
                Close();
                throw;
            }
        }

        /// <summary>
        /// Writes the header title line and prepares the cell list in column order. Exceptions here
        /// are passed on to the caller, so a bad layout stops the export.
        /// </summary>
        private void WriteHeader(DynamicArray memberItem, string transactionType)
        {
            try
            {
                DynamicArray headerFields = RegistryWrapper.GetRegistryWrapper().GetFieldInArray("ExcelHeaderFields");
                _dictHeaderFields = new Dictionary<string, int>();
                // ID is the first column even when no fields are configured; its dictionary value
                // 1 is not used for lookup here.
                this._dictHeaderFields.Add("ID", 1);
                lstHeaderRow.Add(new CsvMappingClass
                {
                    key = "ID",
                    Value = string.Empty
                });
                sb.Append("Id,");
                if (headerFields == null || headerFields.Count() == 0)
                    return;

                int index = 0;

                Dictionary<string, float> dict = FillHeaderFieldsWidth(4f);

                for (int i = 1; i <= headerFields.Count(); i++)
                {
                    // The registry array is 1-based. Only entries of the form "group\name" add a
                    // column, named by the part after the first backslash; the limit of 2 keeps
                    // later backslashes, so "Claim\Line\Code" gives column "Line\Code". Entries
                    // without a second part add nothing, and a repeated name makes Dictionary.Add
                    // throw.
                    string[] single = headerFields.Value(i, 1).StringValue.Split(new string[] { @"\" },
                        2, StringSplitOptions.RemoveEmptyEntries);
                    if (single.Length > 1)
                    {
                        sb.Append(single[1] + ",");
                        lstHeaderRow.Add(new CsvMappingClass
                        {
                            key = single[1],
                            Value = string.Empty
                        });
                        this._dictHeaderFields.Add(single[1], index);    // first field is reference 
                        index++;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void WriteTableHeader()
        {
            try
            {
                DynamicArray tableFields = RegistryWrapper.GetRegistryWrapper().GetFieldInArray("ExcelTableFields");
                Dictionary<string, float> dict = FillTableFieldsWidth(1f);

                this._dictTableFields = new Dictionary<string, int>();
                // ParentId is the first table column; the remaining columns follow the same
                // "group\name" rule as the header fields.
                this._dictTableFields.Add("ParentId", 1);
                lstTableRow.Add(new CsvMappingClass
                {
                    key = "ParentId",
                    Value = string.Empty
                });
                sb.Append("ParentId,");
                if (tableFields == null || tableFields.Count() == 0)
                    return;

                int index = 0;
                for (int i = 1; i <= tableFields.Count(); i++)
                {
                    string[] single = tableFields.Value(i, 1).StringValue.Split(new string[] { @"\" },
                        2, StringSplitOptions.RemoveEmptyEntries);
                    if (single.Length > 1)
                    {
                        sb.Append(single[1] + ",");
                        lstTableRow.Add(new CsvMappingClass
                        {
                            key = single[1],
                            Value = string.Empty
                        });
                        this._dictTableFields.Add(single[1], index);    // first field is reference 
                        index++;
                    }
                }
            }
            catch (Exception)
            {
                // Close is a no-op here; the exception propagates and Save turns it into a false
                // result.
                Close();
                throw;
            }
        }

        public override bool Save(string shortFileName, string excelFileName)
        {
            try
            {
                // The last header line already ends in a newline, so this leaves a blank line
                // between the header and table sections.
                sb.Append(Environment.NewLine);
                
                WriteTableHeader();
                sb.Append(Environment.NewLine);
                int arrayIndex = 0;
                foreach (DynamicArray memberItem in lstArray)
                {
                    arrayIndex++;
                    // The number of values in field 290 sets how many table lines this item gets.
                    // An item with none writes nothing but still advances arrayIndex: items with 3
                    // and 0 values yield three lines, all passed index 1.
                    int maxRows = memberItem.Field(290).count;
                    for (int counter = 1; counter <= maxRows; counter++)
                    {
                        WriteTableRowOds(memberItem, counter, arrayIndex);
                        GenerateCSV(lstTableRow);
                        sb.Append(Environment.NewLine);
                    }
                }
                // WriteAllText creates or overwrites the file with the whole buffer at once.
                File.WriteAllText(excelFileName, sb.ToString());
            }
            catch (Exception)
            {
                // Any failure, including one from WriteTableHeader, is logged and reported as
                // false instead of being thrown.
                Log837.GetLog().ErrorMessage("Error: Can not save the Excel File.");
                return false;
            }
            finally
            {
                this.Close();
            }
            return true;
        }

        /// <summary>
        /// Nothing to release: the output lives in the StringBuilder until Save.
        /// </summary>
        public override void Close()
        {
            // Not needed
        }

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
            // Process.Start with a file path hands it to the shell, which opens it with the
            // program associated with its extension.
            System.Diagnostics.Process.Start(excelFileName);
        }
    }
}
