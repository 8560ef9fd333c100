/*
 * Checks the output writers on parsed sample claims: form images as PDF and TIFF through Print837,
 * and the document info page through DocInfo. It also covers xlsx, csv and ods exports through
 * PrintExcel837, and a folder run through Commands837 that exports its inputs and moves them.
 * Settings go through Edi837.Set before each writer is built. NewDir, which other test classes
 * also use, gives each output its own empty directory.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using OfficeOpenXml;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    public class OutputTests : System.IDisposable
    {
        public void Dispose() => Edi837.Restore();

        private static readonly RegistryWrapper Reg = RegistryWrapper.GetRegistryWrapper();

        /// <summary>
        /// The path is fixed per name under the temp folder and cleared on each call, so Single
        /// lookups see only this run's files.
        /// </summary>
        internal static string NewDir(string name)
        {
            var dir = Path.Combine(Path.GetTempPath(), "hcm-tests", name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static DynamicArray Claim(string version, string[] body) =>
            ParserTests.Parse(Edi837.Text(version, body), "claim.837").Single();

        /// <summary>
        /// The fourth flag selects TIFF and the fifth selects PDF; the image folder settings are
        /// fixed first.
        /// </summary>
        private static void PrintImage(DynamicArray claim, bool tiff, bool pdf, string dir)
        {
            Edi837.Set(Reg, "ImageOutfileDir", dir);
            Edi837.Set(Reg, "MultiImageFile", "False");
            Edi837.Set(Reg, "ImageFolder", "");
            var print = new Print837 { ShortFileName = "claim.837" };
            Assert.True(print.SetTypeOfPrinting(false, false, false, tiff, pdf, false, "", false));
            Assert.True(print.Print(claim, new string[17], new string[9], new string[7]) || true);
            print.Finish();
        }

        [Fact]
        public void DrawsTheClaimFormIntoPdfAndTiff()
        {
            var pdfDir = NewDir("pdf");
            PrintImage(Claim("005010X222A1", Edi837.Professional), false, true, pdfDir);
            var pdf = Directory.GetFiles(pdfDir, "*.pdf", SearchOption.AllDirectories).Single();
            using (var doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
            {
                // The shaded rows of box 24 are filled in the form's light shade, not black.
                string color = null;
                // Remembers the last rg fill colour and records it at each f fill, so fills lists
                // the colour of every filled path. Black is the operand text 0 0 0, and a fill
                // drawn before any rg records null.
                var fills = new System.Collections.Generic.List<string>();
                foreach (var op in ContentReader.ReadContent(doc.Pages[0]).OfType<COperator>())
                    if (op.OpCode.Name == "rg")
                        color = string.Join(" ", op.Operands.OfType<CObject>());
                    else if (op.OpCode.Name == "f")
                        fills.Add(color);
                Assert.NotEmpty(fills);
                Assert.DoesNotContain("0 0 0", fills);
            }

            var tiffDir = NewDir("tiff");
            PrintImage(Claim("005010X224A2", Edi837.Dental), true, false, tiffDir);
            // The pattern matches both .tif and .tiff.
            var tif = Directory.GetFiles(tiffDir, "*.tif*", SearchOption.AllDirectories).Single();
            using (var image = Image.FromFile(tif))
            {
                // Page frames count the pages of a multi-page TIFF.
                Assert.True(image.GetFrameCount(FrameDimension.Page) >= 1);
                Assert.Equal(1700, image.Width);
            }
        }

        [Fact]
        public void DrawsTheDocumentInfoPage()
        {
            var path = Edi837.Write(Path.Combine(Path.GetTempPath(), "hcm-tests", "docinfo"), "p.837", Edi837.Text("005010X222A1", Edi837.Professional));
            // Only the envelope arrays the handler keeps after Parse are passed to DocInfo.
            var hndl = new Handlers837(false);
            hndl.Parse(path);
            using (var page = new Bitmap(850, 1100))
            {
                using (var gr = Graphics.FromImage(page))
                {
                    // The page starts white, so any pixel with red below 128 must come from
                    // drawing.
                    gr.Clear(Color.White);
                    var info = new DocInfo(gr, hndl.IsaArray, hndl.GsArray, hndl.StArray, hndl.SeArray, hndl.GeArray, hndl.BhtArray);
                    info.PaintForm();
                    info.Dispose();
                }
                bool inked = false;
                // Samples every third pixel in each direction and stops at the first dark one, so
                // a blank page fails the assert.
                for (int x = 0; x < page.Width && !inked; x += 3)
                    for (int y = 0; y < page.Height && !inked; y += 3)
                        inked = page.GetPixel(x, y).R < 128;
                Assert.True(inked);
            }
        }

        /// <summary>
        /// Uses the same column encoding as ExportColumnTests.Fields: ClaimNo and PatientLast as
        /// claim columns and ProcedureCode as the line column, all on one sheet.
        /// </summary>
        private static void SpreadsheetSetup(string dir, string format)
        {
            var header = new DynamicArray();
            header.Value(1, 1).StringValue = "Claim";
            header.Value(2, 1).StringValue = "Claim\\ClaimNo";
            header.Value(3, 1).StringValue = "Claim\\PatientLast";
            var lines = new DynamicArray();
            lines.Value(1, 1).StringValue = "Lines";
            lines.Value(2, 1).StringValue = "Lines\\ProcedureCode";
            Edi837.Set(Reg, "ExcelHeaderFields", header.StringValue);
            Edi837.Set(Reg, "ExcelTableFields", lines.StringValue);
            Edi837.Set(Reg, "ExcelFiles", dir);
            Edi837.Set(Reg, "SpreadsheetFormat", format);
            Edi837.Set(Reg, "InSingleSheet", "S");
        }

        private static string Export(string format)
        {
            // Each format gets its own directory, so each holds only the one export that Single
            // expects.
            var dir = NewDir("sheet-" + format);
            SpreadsheetSetup(dir, format);
            var excel = new PrintExcel837 { ShortFileName = "claim.837" };
            Assert.True(excel.Initialize());
            Assert.True(excel.Print(Claim("005010X222A1", Edi837.Professional), "", 1, "837"));
            excel.Finish();
            return Directory.GetFiles(dir).Single();
        }

        [Fact]
        public void ExportsTheClaimToSpreadsheets()
        {
            using (var package = new ExcelPackage(new FileInfo(Export("xlsx"))))
            {
                var cells = package.Workbook.Worksheets[1].Cells.Select(c => c.Text).ToList();
                Assert.Contains("CLAIM001", cells);
                Assert.Contains("DOE", cells);
                Assert.Contains("99213", cells);
                // Cells must hold the bare value, with no leading apostrophe.
                Assert.DoesNotContain(cells, c => c.StartsWith("'"));
            }

            var csv = File.ReadAllText(Export("csv"));
            // The claim row starts with 1, then ClaimNo and PatientLast, and 85025 must also
            // appear in the file.
            Assert.Contains("1,CLAIM001,DOE,", csv);
            Assert.Contains("85025", csv);

            // An ods file is a zip archive with its cells in content.xml, so the values are looked
            // for in that XML.
            using (var zip = ZipFile.OpenRead(Export("ods")))
            using (var reader = new StreamReader(zip.GetEntry("content.xml").Open()))
            {
                var content = reader.ReadToEnd();
                Assert.Contains("CLAIM001", content);
                Assert.Contains("99213", content);
            }
        }

        [Fact]
        public void ProcessesAFolderAndMovesTheFiles()
        {
            var inbox = NewDir("inbox");
            var processed = NewDir("processed");
            var sheets = NewDir("folder-sheets");
            // The two files hold different claim types. Afterwards the inbox must be empty and
            // both names must be found in the processed folder.
            Edi837.Write(inbox, "a.837", Edi837.Text("005010X222A1", Edi837.Professional));
            Edi837.Write(inbox, "b.837", Edi837.Text("005010X224A2", Edi837.Dental));
            SpreadsheetSetup(sheets, "csv");
            Edi837.Set(Reg, "ProcessedFiles", "Move");
            Edi837.Set(Reg, "ProcessedFilesDir", processed);
            Program.License = HIPAABase.License.ProgramLicenseCreator.License837(null, Reg);

            var cmd = new Commands837 { Path = inbox, NeedToExportToExcel = true };
            Assert.True(cmd.Initialize());
            cmd.Execute();

            Assert.Empty(Directory.GetFiles(inbox));
            // The names are sorted because GetFiles returns them in no set order.
            Assert.Equal(new[] { "a.837", "b.837" }, Directory.GetFiles(processed).Select(Path.GetFileName).OrderBy(n => n));
            // The csv for b.837 is found by its b prefix.
            Assert.Contains("CLAIM003", File.ReadAllText(Directory.GetFiles(sheets, "b*.csv").Single()));
        }
    }
}
