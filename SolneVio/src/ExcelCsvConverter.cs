/*
 * Writes every DataTable of a DataSet either to its own Excel worksheet or to one section of a
 * text file. In Excel, row 1 holds the column names and data starts at row 2, with 1-based row and
 * column numbers. In the text file, each table begins with a marker line, followed by a quoted
 * header line and then fully quoted data lines. CsvHelper.ReadCsvFile reads this text layout back.
 */
using ClosedXML.Excel;
using System.Data;
using System.IO;

namespace SolneVio
{
    public static class ExcelCsvConverter
    {
        // DataSet -> Excel
        public static void DataSetToExcel(DataSet ds, string excelFilePath)
        {
            using (var workbook = new XLWorkbook())
            {
                foreach (DataTable table in ds.Tables)
                {
                    // The sheet is named after the table, so the table name must be one Excel
                    // accepts as a worksheet name.
                    var worksheet = workbook.Worksheets.Add(table.TableName);                   

                    // write columns
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        worksheet.Cell(1, i + 1).Value = table.Columns[i].ColumnName;
                    }

                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        var row = table.Rows[i];
                        for (int j = 0; j < table.Columns.Count; j++)
                        {
                            // Data row i lands on sheet row i + 2: one is added for 1-based
                            // numbering and one for the header row.
                            worksheet.Cell(i + 2, j + 1).Value = row[j];
                        }
                    }
                }

                workbook.SaveAs(excelFilePath);
            }
        }

        // DataSet -> CSV
        public static void DataSetToCsv(DataSet ds, string csvFilePath)
        {
            // StreamWriter with a path creates the file or overwrites an existing one.
            using (StreamWriter writer = new StreamWriter(csvFilePath))
            {
                foreach (DataTable table in ds.Tables)
                {
                    // The marker line matches the pattern ReadCsvFile looks for, and the spaces
                    // around the name are trimmed off again when the file is read.
                    writer.WriteLine($"/************ {table.TableName} ************/");

                    // write columns
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        // Column names are quoted the same way as the data values below
                        // them.
                        writer.Write($"\"{table.Columns[i].ColumnName.Replace("\"", "\"\"")}\"");

                        if (i < table.Columns.Count - 1)
                        {
                            writer.Write(",");
                        }
                    }
                    writer.WriteLine();

                    // write rows
                    foreach (DataRow row in table.Rows)
                    {
                        for (int i = 0; i < table.Columns.Count; i++)
                        {
                            // Embedded quotes are doubled and every value is wrapped in quotes,
                            // e.g. He said "hi" is written as "He said ""hi"""; a DBNull value
                            // becomes "".
                            string cellText = row[i].ToString().Replace("\"", "\"\"");
                            writer.Write($"\"{cellText}\"");

                            if (i < table.Columns.Count - 1)
                            {
                                writer.Write(",");
                            }
                        }
                        writer.WriteLine();
                    }
                }
            }
        }
    }
}
