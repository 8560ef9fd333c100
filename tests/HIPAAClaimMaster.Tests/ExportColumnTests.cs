/*
 * Parses small 837 claims from the Edi837 samples and checks where exported values land:
 * spreadsheet cells and sheets, the image index file, a fax form amount and a connection string.
 * Each test writes its settings through Edi837.Set before it builds the writer. With, Claim,
 * Fields and Export chain the steps: With splices segments into a sample, Claim parses it, Fields
 * encodes the columns, and Export writes one file.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using OfficeOpenXml;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    /// <summary>Values land in their own columns and sheets of spreadsheets, index files and printed forms.</summary>
    public class ExportColumnTests : System.IDisposable
    {
        /// <summary>
        /// xUnit disposes the instance after each test, so Edi837.Restore runs after every test,
        /// whether it passed or failed.
        /// </summary>
        public void Dispose() => Edi837.Restore();

        private static readonly RegistryWrapper Reg = RegistryWrapper.GetRegistryWrapper();

        /// <summary>
        /// Single fails unless the parse announced exactly one claim.
        /// </summary>
        private static DynamicArray Claim(string version, params string[] body) =>
            ParserTests.Parse(Edi837.Text(version, body), "claim.837").Single();

        /// <summary>
        /// Inserts the segments right after the first segment equal to after. If no segment
        /// matches, IndexOf gives -1 and the segments go at the start.
        /// </summary>
        private static string[] With(string[] body, string after, params string[] segments)
        {
            var list = body.ToList();
            list.InsertRange(list.IndexOf(after) + 1, segments);
            return list.ToArray();
        }

        /// <summary>
        /// Position 1 holds the group, then each column follows as group\name. For example,
        /// Fields("Claim", {"ClaimNo"}) gives Claim, then Claim\ClaimNo.
        /// </summary>
        private static string Fields(string group, string[] names)
        {
            var fields = new DynamicArray();
            fields.Value(1, 1).StringValue = group;
            for (int i = 0; i < names.Length; i++)
                fields.Value(i + 2, 1).StringValue = group + "\\" + names[i];
            return fields.StringValue;
        }

        /// <summary>
        /// Exports the claim with the given claim and line columns, on one sheet ("S") or a header
        /// and a line sheet ("M"); returns the file.
        /// </summary>
        private static string Export(DynamicArray claim, string format, string[] header, string[] lines = null, string sheets = "S")
        {
            var dir = OutputTests.NewDir("columns-" + format);
            Edi837.Set(Reg, "ExcelHeaderFields", Fields("Claim", header));
            Edi837.Set(Reg, "ExcelTableFields", Fields("Lines", lines ?? new[] { "ProcedureCode" }));
            Edi837.Set(Reg, "ExcelFiles", dir);
            Edi837.Set(Reg, "SpreadsheetFormat", format);
            Edi837.Set(Reg, "InSingleSheet", sheets);
            var excel = new PrintExcel837 { ShortFileName = "claim.837" };
            // The writer runs Initialize, Print, then Finish, and only then is the directory read.
            // Single fails unless exactly one file was written.
            Assert.True(excel.Initialize());
            Assert.True(excel.Print(claim, "", 1, "837"));
            excel.Finish();
            return Directory.GetFiles(dir).Single();
        }

        /// <summary>
        /// Index 0 is the header row, so index 1 is the first data row.
        /// </summary>
        private static string CsvRow(DynamicArray claim, params string[] header) =>
            File.ReadAllLines(Export(claim, "csv", header))[1];

        [Fact]
        public void SpreadsheetWritesAPatientIdOnlyUnderItsQualifier()
        {
            var claim = Claim("005010X222A1", With(Edi837.Professional, "DMG*D8*19800115*F", "REF*SY*123456789"));
            // The expected row fills PatientSSN from REF*SY and leaves PatientMemberID empty.
            Assert.Equal("1,123456789,,", CsvRow(claim, "PatientSSN", "PatientMemberID"));
        }

        [Fact]
        public void SpreadsheetLeavesTheRenderingTaxIdBlankWithoutItsOwnId()
        {
            var claim = Claim("005010X222A1", With(Edi837.Professional, "HI*ABK:J189*ABF:R05", "NM1*82*1*SMITH*JOHN****XX*1112223333"));
            // The rendering NM1 has an NPI but no ID segment of its own, so RendProvTaxID stays
            // empty.
            Assert.Equal("1,1112223333,,", CsvRow(claim, "RendProvNPI", "RendProvTaxID"));
        }

        [Fact]
        public void SpreadsheetWritesTheInstitutionalStatementDates()
        {
            var claim = Claim("005010X223A2", Edi837.Institutional);
            Assert.Equal("1,12/01/2023,12/03/2023,", CsvRow(claim, "ServiceDateFrom", "ServiceDateTo"));
        }

        [Fact]
        public void SpreadsheetWritesEachOccurrenceSpanInItsOwnColumns()
        {
            // Each BI span fills its own code, from and to columns, with the RD8 range split at
            // its hyphen.
            var claim = Claim("005010X223A2", With(Edi837.Institutional, "HI*ABK:I10", "HI*BI:70:RD8:20231101-20231105*BI:71:RD8:20231110-20231112"));
            Assert.Equal("1,70,11/01/2023,11/05/2023,71,11/10/2023,11/12/2023,", CsvRow(claim,
                "OccurranceSpanCode1", "OccurranceSpanFrom1", "OccurranceSpanTo1", "OccurranceSpanCode2", "OccurranceSpanFrom2", "OccurranceSpanTo2"));
        }

        [Fact]
        public void SpreadsheetFindsTheLineFacilityAfterAnotherLineProvider()
        {
            // The line's NM1*82 comes before NM1*77, so the facility must be found past another
            // line provider, in both csv and xlsx.
            var claim = Claim("005010X222A1", With(Edi837.Professional, "DTP*472*D8*20231215",
                "NM1*82*1*SMITH*JOHN****XX*1112223333", "NM1*77*2*LAB PLACE*****XX*9998887777"));
            Assert.Contains("LAB PLACE", File.ReadAllText(Export(claim, "csv", new[] { "ClaimNo" }, new[] { "FacilityName" })));
            using (var package = new ExcelPackage(new FileInfo(Export(claim, "xlsx", new[] { "ClaimNo" }, new[] { "FacilityName" }))))
                Assert.Contains("LAB PLACE", package.Workbook.Worksheets[1].Cells.Select(c => c.Text));
        }

        [Fact]
        public void TwoSheetSpreadsheetKeepsTheFileNameOnTheHeaderSheet()
        {
            // "M" writes a header sheet and a line sheet, and the FileName column belongs on the
            // first sheet only.
            var file = Export(Claim("005010X222A1", Edi837.Professional), "xlsx", new[] { "ClaimNo", "FileName" }, sheets: "M");

            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                Assert.Contains("claim.837", package.Workbook.Worksheets[1].Cells.Select(c => c.Text));
                Assert.DoesNotContain("claim.837", package.Workbook.Worksheets[2].Cells.Select(c => c.Text));
            }
        }

        [Fact]
        public void ImageIndexFileIsWrittenAnewWithOnlyTheSelectedColumns()
        {
            // The directory is only deleted here, so the print runs must create it for the search
            // below to work.
            var dir = Path.Combine(Path.GetTempPath(), "hcm-tests", "image-index");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            var index = new DynamicArray();
            index.Field(1).StringValue = "ClaimNo";
            index.Field(2).StringValue = "ServiceDateTo";
            Edi837.Set(Reg, "ImageIndex", index.StringValue);
            Edi837.Set(Reg, "CreateImageInfoFile", "True");
            Edi837.Set(Reg, "ImageInfoDir", dir);
            Edi837.Set(Reg, "ImageOutfileDir", dir);
            Edi837.Set(Reg, "MultiImageFile", "False");
            Edi837.Set(Reg, "ImageFolder", "");
            // An RD8 range makes ServiceDateTo take the range end.
            var claim = Claim("005010X222A1", Edi837.Professional.Select(s => s.Replace("D8*20231215", "RD8*20231215-20231216")).ToArray());
            // Two identical runs are made, and the single-line assert shows the index file is
            // rewritten rather than appended to.
            for (int run = 0; run < 2; run++)
            {
                var print = new Print837 { ShortFileName = "claim.837" };
                Assert.True(print.SetTypeOfPrinting(false, false, false, false, true, false, "", false));
                print.Print(claim, new string[17], new string[9], new string[7]);
                print.Finish();
            }
            var lines = File.ReadAllLines(Directory.GetFiles(dir, "*_ImageInfo.txt", SearchOption.AllDirectories).Single());
            // Every field follows a tab, and TrimEnd drops the trailing tabs.
            Assert.Equal("\tCLAIM001\t12/16/2023", Assert.Single(lines).TrimEnd('\t'));
        }

        private class Fax : UB04FaxForm
        {
            /// <summary>
            /// Exposes the form's SumWithoutDot to the test.
            /// </summary>
            public string Sum(string sum) => SumWithoutDot(sum);
        }

        [Fact]
        public void FaxFormAmountsDoNotDependOnTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma for decimals and a dot for grouping. The finally block restores
            // the culture even if the assert fails.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("12345", new Fax().Sum("123.45"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SqlServerConnectionWithoutPortNamesTheServerAlone()
        {
            var settings = new HIPAAUtilities.DatabaseSettings("SQL Server", "dbhost", "claims", "user", "secret", true, "", true);
            // The port argument is empty, so the host stands alone.
            Assert.StartsWith("Server=dbhost;Database=claims;", EFIdentityPasswordHashHelper.BuildConnectionString(settings));
        }
    }
}
