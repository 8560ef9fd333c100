using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using HIPAAClaimMaster.Classes;
using OfficeOpenXml;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    /// <summary>Runs over more than one claim, a file created without a set-up partner, a two-sheet spreadsheet.</summary>
    public class RunTests : System.IDisposable
    {
        public void Dispose() => Edi837.Restore();

        [Fact]
        public void SearchFindsEveryClaimOfTheSubscriber()
        {
            var body = new List<string>(Edi837.Professional);
            body.AddRange(new[] { "CLM*CLAIM009*70***11:B:1*Y*A*Y*Y", "LX*1", "SV1*HC:99212*70*UN*1***1" });
            Handlers837 hndl = null;
            var claims = ParserTests.Parse(Edi837.Text("005010X222A1", body), "search.837", h =>
            {
                hndl = h;
                h.NeedSearch = true;
                h.SearchOptions = new Dictionary<string, string> { { "SubscriberLast", "DOE" } };
            });
            Assert.Equal(2, claims.Count);
            Assert.Equal(2, hndl.ValidClaimsCount);
        }

        private static string Fields(params string[] fields)
        {
            var list = new DynamicArray();
            for (int i = 0; i < fields.Length; i++)
                list.Value(i + 1, 1).StringValue = fields[i];
            return list.StringValue;
        }

        [Fact]
        public void Creates837ToANamedFileWithoutAPartner()
        {
            DatabaseTests.ExportSample();
            var folder = DatabaseTests.Exchange();
            using (var stream = File.Create(Path.Combine(folder, "TradingPartners.xml")))
                new XmlSerializer(typeof(List<TradingPartnerUtility>)).Serialize(stream, new List<TradingPartnerUtility>());
            var reg = RegistryWrapper.GetRegistryWrapper();
            Edi837.Set(reg, "ISA", Fields("ISA", "00", "          ", "00", "          ", "ZZ", "SUBMITTERID    ", "ZZ", "RECEIVERID     ", "240101", "1200", "^", "00501", "000000001", "0", "T", ":"));
            Edi837.Set(reg, "GS", Fields("GS", "HC", "SENDERCODE", "RECEIVERCODE", "20240101", "1200", "1", "X", "005010X222A1"));
            Edi837.Set(reg, "BHT", Fields("BHT", "0019", "00 Original", "REF", "20240101", "1200", "CH Chargeable"));
            var dir = Path.Combine(folder, "named");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);

            Create837.CreateFile(true, "SELECT ID FROM hcm_claims", dir + "\\claims", "", false);

            Assert.Contains("CLM*CLAIM001*", File.ReadAllText(Directory.GetFiles(dir).Single()));
        }

        [Fact]
        public void TwoSheetSpreadsheetKeepsTheFileNameOnTheHeaderSheet()
        {
            var dir = Path.Combine(Path.GetTempPath(), "hcm-tests", "two-sheets");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            var reg = RegistryWrapper.GetRegistryWrapper();
            Edi837.Set(reg, "ExcelHeaderFields", Fields("Claim", "Claim\\ClaimNo", "Claim\\FileName"));
            Edi837.Set(reg, "ExcelTableFields", Fields("Lines", "Lines\\ProcedureCode"));
            Edi837.Set(reg, "ExcelFiles", dir);
            Edi837.Set(reg, "SpreadsheetFormat", "xlsx");
            Edi837.Set(reg, "InSingleSheet", "M");
            var excel = new PrintExcel837 { ShortFileName = "claim.837" };
            Assert.True(excel.Initialize());
            Assert.True(excel.Print(ParserTests.Parse(Edi837.Text("005010X222A1", Edi837.Professional), "claim.837").Single(), "", 1, "837"));
            excel.Finish();

            using (var package = new ExcelPackage(new FileInfo(Directory.GetFiles(dir).Single())))
            {
                Assert.Contains("claim.837", package.Workbook.Worksheets[1].Cells.Select(c => c.Text));
                Assert.DoesNotContain("claim.837", package.Workbook.Worksheets[2].Cells.Select(c => c.Text));
            }
        }
    }
}
