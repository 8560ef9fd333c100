using SolneVio;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace SolneVio
{
    public static class CsvHelper
    {
        private static readonly Regex TableHeaderRegex = new Regex(@"/\*+\s*(.+?)\s*\*+/");

        public static DataSet ReadCsvFile(string path)
        {
            using (var fs = File.OpenRead(path))
            {
                return ReadCsvFile(fs);
            }
        }

        public static DataSet ReadCsvFile(Stream fs)
        {
            DataSet ds = new DataSet();

            using (StreamReader reader = new StreamReader(fs))
            {
                string line;
                DataTable currentTable = null;

                while ((line = reader.ReadLine()) != null)
                {
                    // A quoted value may hold line breaks: while a quote is left open, the next
                    // line belongs to the same record.
                    string next;
                    while (line.Split('"').Length % 2 == 0 && (next = reader.ReadLine()) != null)
                    {
                        line += "\n" + next;
                    }

                    var match = TableHeaderRegex.Match(line);

                    if (match.Success)
                    {
                        // Finishing a table is triggered by the next marker; the last table is
                        // added after the loop because no marker follows it.
                        if (!(currentTable is null))
                        {
                            ds.Tables.Add(currentTable);
                        }

                        currentTable = new DataTable(match.Groups[1].Value);
                    }
                    else if (currentTable != null)
                    {
                        // A table with no columns yet takes its first line as the header.
                        if (currentTable.Columns.Count == 0)
                        {
                            using (var stringReader = new StringReader(line))
                            using (var csv = new global::CsvHelper.CsvReader(
                                stringReader,
                                new global::CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false }))
                            {
                                // HasHeaderRecord is off so this single line is read as a data
                                // record, and TryGetField returns false once the index passes the
                                // last field, which ends the column loop.
                                csv.Read();

                                for (int i = 0; csv.TryGetField(i, out string value); i++)
                                {
                                    currentTable.Columns.Add(value);
                                }
                            }
                        }
                        else
                        {
                            using (var stringReader = new StringReader(line))
                            using (var csv = new global::CsvHelper.CsvReader(
                                stringReader,
                                new global::CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false }))
                            {
                                var dr = currentTable.NewRow();
                                csv.Read();

                                // Exactly one value per column is taken, so extra fields on a line
                                // are ignored; CsvHelper removes the surrounding quotes and turns
                                // doubled quotes back into single ones.
                                for (int i = 0; i < currentTable.Columns.Count; i++) 
                                {
                                    dr[i] = csv.GetField(i);
                                }

                                currentTable.Rows.Add(dr);
                            }
                        }
                    }
                }

                if (!(currentTable is null))
                {
                    ds.Tables.Add(currentTable);
                }
            }

            return ds;
        }
    }
}
