/*
 * Reads chosen worksheets of an Excel workbook into a DataSet, one DataTable per requested sheet
 * name. Each sheet's first row with content supplies the column names, and every later row becomes
 * a row of string values. Reading a sheet stops at the first row without used cells. The path
 * overload opens the file and delegates to the stream overload, which does the parsing on a
 * thread-pool task.
 */
using ClosedXML.Excel;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System;

namespace SolneVio
{
    public static class ExcelHelper
    {
        public static async Task<DataSet> ReadExcelFileAsync(string path, List<string> tables)
        {
            // The await sits inside the using, so the file stays open until the workbook has been
            // fully read.
            using (var fs = File.OpenRead(path))
            {
                return await ReadExcelFileAsync(fs, tables);
            }
        }

        public static async Task<DataSet> ReadExcelFileAsync(Stream fs, List<string> tables)
        {
            return await Task.Run(() =>
            {
                DataSet ds = new DataSet();
                // Tables are slotted by the index of their requested name, so the DataSet lists
                // them in the same order as the tables argument.
                DataTable[] dataTables = new DataTable[tables.Count];

                using (var workbook = new XLWorkbook(fs))
                {
                    for (int wsIndex = 0; wsIndex < tables.Count; wsIndex++)
                    {
                        string sheetName = tables[wsIndex];

                        var worksheet = workbook.Worksheet(sheetName);
                        var dt = new DataTable(sheetName);
                        bool firstRow = true;

                        foreach (var row in worksheet.Rows())
                        {
                            // A row with no used cells ends this sheet, so anything below a blank
                            // row is not read.
                            if (!row.CellsUsed().Any()) { break; }

                            if (firstRow)
                            {
                                // Only non-empty header cells become columns, in left-to-right
                                // order; a repeated header text makes Columns.Add throw a
                                // DuplicateNameException.
                                foreach (var cell in row.CellsUsed())
                                {
                                    dt.Columns.Add(cell.Value.ToString());
                                }
                                firstRow = false;
                            }
                            else
                            {
                                var newRow = dt.NewRow();
                                int colIndex = 0;

                                // Each data row reads exactly as many cells as there are columns,
                                // starting at column 1, so cells to the right of that width are
                                // ignored.
                                foreach (var cell in row.Cells(1, dt.Columns.Count))
                                {
                                    newRow[colIndex++] = cell.Value?.ToString();
                                }

                                dt.Rows.Add(newRow);
                            }
                        }


                        dataTables[wsIndex] = dt;
                    }

                    foreach (var dataTable in dataTables)
                    {
                        if (dataTable != null)
                        {
                            ds.Tables.Add(dataTable);
                        }
                    }
                }

                return ds;
            });            
        }
    }
}
