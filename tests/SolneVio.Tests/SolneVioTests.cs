/*
 * Tests the SolneVio import pipeline: building table layouts from scripts, reading Excel and CSV
 * files into DataSets, converting between the two formats, checking data against the CM layout,
 * and exporting to MariaDB through ODBC. Sample files come from resources embedded in the SolneVio
 * assembly. The two export tests rebuild the solnevio_test tables with MariaDb.Run before each run
 * and point ODBC at the data source file that MariaDb.Info writes. They therefore need a local
 * server and the MariaDB Unicode driver.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CALMEZO.Core.Services;
using Microsoft.Win32;
using SolneVio;
using SolneVio.Services;
using Xunit;
using static SolneVio.SQLToStructure;

namespace SolneVio.Tests
{
    public class SolneVioTests
    {
        /// <summary>
        /// Builds the name by prefixing "SolneVio.Resources.CM." to a name such as
        /// "Samples.CleanSample.xlsx"; GetManifestResourceStream returns null when no resource has
        /// that name.
        /// </summary>
        static Stream Resource(string name) =>
            typeof(SQLToStructure).Assembly.GetManifestResourceStream("SolneVio.Resources.CM." + name);

        /// <summary>
        /// Checks against the CM layout and ignores the progress and error callbacks, so a test
        /// sees problems only through the returned list.
        /// </summary>
        static List<ValidationError> Validate(DataSet ds) =>
            ValidationHelper.Validate(ds, GetStructure(ApplicationTableStructure.CM), (m, p) => { }, e => { });

        [Fact]
        public void GetStructure_BuildsEveryLayoutFromItsScripts()
        {
            var cm = GetStructure(ApplicationTableStructure.CM);
            // The CM layout must hold exactly these two tables in this order, which is why the
            // claim table is taken from index 0.
            Assert.Equal(new[] { "EdiClaim", "EdiClaimDetail" }, cm.Tables.Select(t => t.TableName));
            var claim = cm.Tables[0];
            Assert.Equal("ID", claim.PrimaryKey.Name);
            var npi = claim.columnStructures.Single(c => c.Name == "BillProvNpi");
            Assert.Equal(10, npi.FixedLength);
            Assert.True(npi.Nullable);
            Assert.Equal(new[] { "M", "F", "U" }, claim.columnStructures.Single(c => c.Name == "PatientSex").AllowedValues);
            // A relation prints as child table and column, an arrow, then parent table and column.
            Assert.Equal("EdiClaimDetail.ClaimID -> EdiClaim.ID", cm.AllRelations.Single().ToString());

            foreach (var layout in new[] { ApplicationTableStructure.CPM, ApplicationTableStructure.EC, ApplicationTableStructure.CSC })
            {
                var s = GetStructure(layout);
                Assert.All(s.Tables, t => Assert.NotNull(t.PrimaryKey));
                // Every other layout needs one relation fewer than it has tables, and its first
                // relation must start from its first table.
                Assert.Equal(s.Tables.Count - 1, s.AllRelations.Count);
                Assert.Equal(s.AllRelations[0].PrimaryTable, s.Tables[0]);
            }
        }

        [Fact]
        public async Task ReadExcelFile_ReadsTheNamedSheets()
        {
            // The sheets are requested detail first, and the next assert expects the tables back
            // in the order of the list.
            var ds = await ExcelHelper.ReadExcelFileAsync(Resource("Samples.CleanSample.xlsx"), new List<string> { "EdiClaimDetail", "EdiClaim" });
            Assert.Equal(new[] { "EdiClaimDetail", "EdiClaim" }, ds.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(3, ds.Tables["EdiClaimDetail"].Rows.Count);
            Assert.Equal("SMITH", ds.Tables["EdiClaim"].Rows[0]["PatientLast"]);
            // The clean sample breaks no rule, so it also serves as the known-good input of the
            // export tests.
            Assert.Empty(Validate(ds));
        }

        [Fact]
        public void ReadCsvFile_SplitsTablesAtMarkers()
        {
            // One CSV file carries both tables, separated by marker lines.
            var ds = CsvHelper.ReadCsvFile(Resource("Samples.ErrorSample.csv"));
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal(11, ds.Tables["EdiClaim"].Columns.Count);
            // An empty cell comes back as an empty string rather than DBNull, and the
            // missing-value check depends on that.
            Assert.Equal("", ds.Tables["EdiClaim"].Rows[1]["PatientLast"]);
            Assert.Equal("BOX", ds.Tables["EdiClaimDetail"].Rows[1]["Unit"]);
        }

        [Fact]
        public async Task Converter_RoundTripsThroughCsvAndExcel()
        {
            var ds = new DataSet();
            var t = ds.Tables.Add("Notes");
            t.Columns.Add("Text");
            // A quote and a comma in this row and a newline in the next are the values that CSV
            // quoting has to carry through intact.
            t.Rows.Add("He said \"hi\", twice");
            t.Rows.Add("First line\nsecond line");
            // GetTempFileName creates an empty file, and the .xlsx path reuses its name; neither
            // file is deleted afterwards.
            string csv = Path.GetTempFileName(), xlsx = Path.ChangeExtension(csv, ".xlsx");

            ExcelCsvConverter.DataSetToCsv(ds, csv);
            // Data goes DataSet, CSV, DataSet, Excel, DataSet, so the equality check fails if any
            // one step loses the quote, the comma or the newline.
            ExcelCsvConverter.DataSetToExcel(CsvHelper.ReadCsvFile(csv), xlsx);
            var back = await ExcelHelper.ReadExcelFileAsync(xlsx, new List<string> { "Notes" });

            Assert.Equal(new object[] { "He said \"hi\", twice", "First line\nsecond line" }, back.Tables["Notes"].Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void Converter_WritesAHeaderWithACommaAsOneColumn()
        {
            var ds = new DataSet();
            var t = ds.Tables.Add("Notes");
            t.Columns.Add("Last, First");
            t.Columns.Add("Text");
            // The table has no rows, so only the header line is written and read back.
            string csv = Path.GetTempFileName();

            ExcelCsvConverter.DataSetToCsv(ds, csv);

            // If the header were not quoted, "Last, First" would split and the reader would find
            // three columns instead of two.
            Assert.Equal(new[] { "Last, First", "Text" }, CsvHelper.ReadCsvFile(csv).Tables["Notes"].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void GetODBCDrivers_ListsDataSourcesOfTheRegistry()
        {
            // Mono's registry keeps key names in lower case.
            using (Registry.CurrentUser.CreateSubKey(@"Software\ODBC\ODBC.INI\hipaatestdsn")) { }
            // The finally block deletes the key even when the assert fails, so no stray data
            // source is left in the user's registry.
            try
            {
                // The key created above holds no values, yet its name must still appear among the
                // names that GetODBCDrivers returns.
                Assert.Contains("hipaatestdsn", DatabaseConfigurationService.GetODBCDrivers());
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ODBC\ODBC.INI\hipaatestdsn");
            }
        }

        [Fact]
        public void Validate_ReportsEveryRuleBrokenInTheErrorSample()
        {
            var errors = Validate(CsvHelper.ReadCsvFile(Resource("Samples.ErrorSample.csv")));

            // Each error becomes "ErrorType Table.Column Row"; both lists are sorted ordinally, so
            // reporting order doesn't matter, but a duplicate or missing error does.
            var found = errors.Select(e => $"{e.ErrorType} {e.table.TableName}.{e.Column.Name} {e.RowNumber}");
            Assert.Equal(new[]
            {
                "boundaries EdiClaimDetail.LineNumber 2",
                "DataStructure EdiClaim.ClaimAmount 2",
                "DataStructure EdiClaim.PatientDob 2",
                "IncorrectOrMissingValue EdiClaim.BillProvNpi 1",
                "IncorrectOrMissingValue EdiClaim.PatientLast 2",
                "IncorrectOrMissingValue EdiClaimDetail.Unit 2",
                "TableRelations EdiClaimDetail.ClaimID 2",
                "ValueNotAllowed EdiClaim.PatientSex 1",
                "ValueNotAllowed EdiClaim.TransactionType 2",
                "ValueNotAllowed EdiClaimDetail.Unit 2",
            }.OrderBy(s => s, StringComparer.Ordinal), found.OrderBy(s => s, StringComparer.Ordinal));
            // Every error must also carry a message for the user, whatever its type.
            Assert.All(errors, e => Assert.False(string.IsNullOrEmpty(e.ErrorMessage)));
        }

        [Fact]
        public void Validate_ChecksTablesAndColumnsAgainstTheLayout()
        {
            var ds = new DataSet();
            var claim = ds.Tables.Add("EdiClaim");
            foreach (var c in new[] { "ID", "TradingPartnerId", "TransactionType", "PatientControlNo", "PatientLast", "ClaimAmount", "PatientSex", "Extra" })
                claim.Columns.Add(c);
            // "Q" is outside the M, F, U list that the layout gives PatientSex, so this row draws
            // the ValueNotAllowed error.
            claim.Rows.Add("1", "TP", "CH", "P1", "DOE", "1", "Q", "x");
            ds.Tables.Add("Unknown");

            var messages = Validate(ds).Select(e => e.ErrorType + " " + e.ErrorMessage).ToList();

            Assert.Contains(messages, m => m.StartsWith("TableRelations") && m.Contains("Secondary table EdiClaimDetail Wasn't found"));
            Assert.Contains(messages, m => m.StartsWith("TableRelations") && m.Contains("\"Extra\""));
            Assert.Contains(messages, m => m.StartsWith("TableRelations") && m.Contains("table Unknown Wasn't found in structure"));
            Assert.Contains(messages, m => m.StartsWith("ValueNotAllowed") && m.Contains("\"Q\""));
            // The exact count of four means nothing else is reported, for example for the layout
            // columns this table leaves out.
            Assert.Equal(4, messages.Count);
        }

        [Fact]
        public async Task Export_GivesNewKeysAboveTheDatabaseMaximum()
        {
            // The seeded rows put the highest claim ID at 40 and the highest detail ID at 7, so
            // new keys must start at 41 and 8.
            var info = MariaDb.Info();
            MariaDb.Run("CREATE DATABASE IF NOT EXISTS solnevio_test",
                "DROP TABLE IF EXISTS solnevio_test.EdiClaimDetail, solnevio_test.EdiClaim",
                "CREATE TABLE solnevio_test.EdiClaim (ID int AUTO_INCREMENT PRIMARY KEY, PatientLast varchar(60))",
                "CREATE TABLE solnevio_test.EdiClaimDetail (ID int AUTO_INCREMENT PRIMARY KEY, ClaimID int)",
                "INSERT INTO solnevio_test.EdiClaim (ID, PatientLast) VALUES (40, 'OLD')",
                "INSERT INTO solnevio_test.EdiClaimDetail (ID, ClaimID) VALUES (7, 40)");
            var structure = GetStructure(ApplicationTableStructure.CM);
            var ds = await ExcelHelper.ReadExcelFileAsync(Resource("Samples.CleanSample.xlsx"), structure.Tables.Select(t => t.TableName).ToList());

            var export = new ExportData(info);
            // PrepareTablesForExportingAsync needs the connection opened first; it rewrites the
            // keys in ds and inserts nothing checked here.
            await export.OpenDbConnectionAsync();
            await export.PrepareTablesForExportingAsync(ds, structure.Tables);
            export.CloseConnection();

            // The two sample claims become 41 and 42, one above the database maximum of 40.
            Assert.Equal(new[] { "41", "42" }, ds.Tables["EdiClaim"].Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            // Details become 8, 9 and 10, and each ClaimID follows its claim's new key, so the
            // first two details belong to claim 41.
            Assert.Equal(new[] { "8:41", "9:41", "10:42" }, ds.Tables["EdiClaimDetail"].Rows.Cast<DataRow>().Select(r => r["ID"] + ":" + r["ClaimID"]));
        }

        [Fact]
        public async Task Export_InsertsTheSampleIntoMariaDb()
        {
            var info = MariaDb.Info();
            MariaDb.Run("CREATE DATABASE IF NOT EXISTS solnevio_test",
                "DROP TABLE IF EXISTS solnevio_test.EdiClaimDetail, solnevio_test.EdiClaim",
                "CREATE TABLE solnevio_test.EdiClaim (ID int AUTO_INCREMENT PRIMARY KEY, PatientLast varchar(60))",
                "CREATE TABLE solnevio_test.EdiClaimDetail (ID int AUTO_INCREMENT PRIMARY KEY, ClaimID int)");
            var structure = GetStructure(ApplicationTableStructure.CM);
            var ds = await ExcelHelper.ReadExcelFileAsync(Resource("Samples.CleanSample.xlsx"), structure.Tables.Select(t => t.TableName).ToList());

            // ExportAsync returns what failed to export, so an empty result means every sample row
            // went in.
            var failed = await ds.ExportAsync(structure.Tables, info, (m, p) => { }, e => { });

            Assert.Empty(failed);
            // After export, EdiClaim keeps only the columns the database table has.
            Assert.Equal(new[] { "ID", "PatientLast" }, ds.Tables["EdiClaim"].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }

    /// <summary>The tests' own database on the local MariaDB, reached through an ODBC data source written for this run.</summary>
    static class MariaDb
    {
        /// <summary>
        /// Writes a data source file with the single entry HipaaTest and names it in ODBCINI; the
        /// returned DatabaseInfo sets only the engine and that data source name.
        /// </summary>
        public static DatabaseInfo Info()
        {
            string ini = Path.Combine(Path.GetTempPath(), "hipaa-odbc.ini");
            File.WriteAllText(ini, "[HipaaTest]\nDriver=MariaDB Unicode\nServer=127.0.0.1\nPort=3306\nDatabase=solnevio_test\nUser=hipaa\nPassword=hipaa\n");
            Environment.SetEnvironmentVariable("ODBCINI", ini);
            return new DatabaseInfo(DbEngine.MYSQL, null, null, null, null, false, null, "HipaaTest");
        }

        public static void Run(params string[] statements)
        {
            // The connection string names no database, which lets the first statement create
            // solnevio_test; every later statement therefore qualifies its tables with it.
            using (var connection = new OdbcConnection("Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;User=hipaa;Password=hipaa"))
            {
                connection.Open();
                // Statements run in the given order on one connection, and the first one that
                // fails throws and stops the rest.
                foreach (var sql in statements)
                    using (var command = new OdbcCommand(sql, connection))
                        command.ExecuteNonQuery();
            }
        }
    }
}
