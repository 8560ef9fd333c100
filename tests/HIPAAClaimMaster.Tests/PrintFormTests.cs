/*
 * Draws parts of the claim forms and the additional-information page from parsed claims, then
 * reads the output back. Text gathers a PDF page's string operands, and Glyphs turns them back
 * into characters through each font's ToUnicode map. PageRows also groups that text by baseline.
 * Drawn paints one AddISegment onto a new in-memory PDF page and reopens it.
 * AddISegment.mImageHeight is static, so each test sets it before painting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using HIPAAClaimMaster.Classes.AddISegments;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    /// <summary>The claim forms and the additional-information page, drawn from parsed claims.</summary>
    public class PrintFormTests : IDisposable
    {
        public void Dispose() => Edi837.Restore();

        private static readonly RegistryWrapper Reg = RegistryWrapper.GetRegistryWrapper();

        private static DynamicArray Claim(string version, string[] body) =>
            ParserTests.Parse(Edi837.Text(version, body), "claim.837").Single();

        /// <summary>
        /// Works recursively: a string gives its value, an operator gives its operands' text, and a
        /// sequence gives its items joined. Numbers and other objects give nothing, so positioning
        /// values drop out.
        /// </summary>
        private static string Text(CObject content) => content is CString s ? s.Value
            : content is COperator op ? Text(op.Operands) : content is CSequence seq ? string.Concat(seq.OfType<CObject>().Select(Text)) : "";

        /// <summary>
        /// The text of a page: PDFsharp writes each character as the font's two-byte glyph id, which
        /// the fonts' ToUnicode maps turn back into the character.
        /// </summary>
        private static string PageText(PdfPage page) => Glyphs(page)(Text(ContentReader.ReadContent(page)));

        /// <summary>The text of a page row by row (one line per baseline), each row in drawing order.</summary>
        private static string PageRows(PdfPage page)
        {
            // Keyed by baseline offset rounded to two decimals, so text on the same baseline joins
            // one row and the rows come out sorted by offset.
            var rows = new SortedDictionary<double, string>();
            var glyphs = Glyphs(page);
            // BT resets y and each Td adds its vertical operand, so after Td 0 -12.5 the next Tj
            // lands in row -12.5.
            double y = 0;
            foreach (var op in ContentReader.ReadContent(page).OfType<COperator>())
                if (op.OpCode.Name == "BT")
                    y = 0;
                else if (op.OpCode.Name == "Td")
                    y += op.Operands[1] is CReal r ? r.Value : ((CInteger)op.Operands[1]).Value;
                else if (op.OpCode.Name == "Tj")
                    rows[Math.Round(y, 2)] = (rows.TryGetValue(Math.Round(y, 2), out var row) ? row : "") + glyphs(Text(op));
            return string.Join("\n", rows.Values);
        }

        private static Func<string, string> Glyphs(PdfPage page)
        {
            var map = new Dictionary<int, char>();
            var fonts = page.Elements.GetDictionary("/Resources")?.Elements.GetDictionary("/Font");
            foreach (var font in (fonts?.Elements.Values ?? new PdfItem[0]).Select(f => (PdfDictionary)((PdfReference)f).Value))
            {
                var cmap = ((PdfDictionary)((PdfReference)font.Elements["/ToUnicode"]).Value).Stream.ToString();
                // Each match is three four-digit hex codes, and the first is mapped to the
                // character of the third. For example, <002A> <002A> <0041> maps glyph 42 to A.
                foreach (Match m in Regex.Matches(cmap, @"<(\w{4})>\s*<(\w{4})>\s*<(\w{4})>"))
                    map[Convert.ToInt32(m.Groups[1].Value, 16)] = (char)Convert.ToInt32(m.Groups[3].Value, 16);
            }
            // Reads the chars in pairs as big-endian ids, so 0x00 then 0x2A gives 42. Unknown ids
            // become ?, and an odd last char is dropped.
            return glyphs => new string(Enumerable.Range(0, glyphs.Length / 2).Select(i => map.TryGetValue(glyphs[2 * i] << 8 | glyphs[2 * i + 1], out var c) ? c : '?').ToArray());
        }

        /// <summary>The text a segment of the additional page draws on a PDF page.</summary>
        private static string Drawn(AddIform form, Func<AddIform, AddISegment> segment, Func<PdfPage, string> read = null)
        {
            using (var doc = new PdfDocument())
            using (var stream = new MemoryStream())
            {
                // The graphics are disposed before Save, and Save leaves the stream open so it can
                // be reopened for reading.
                using (var gr = XGraphics.FromPdfPage(doc.AddPage()))
                {
                    form.SetGraphics(gr);
                    AddISegment.mImageHeight = 11;
                    Assert.True(segment(form).Paint());
                }
                doc.Save(stream, false);
                using (var pdf = PdfReader.Open(stream, PdfDocumentOpenMode.Import))
                    return (read ?? PageText)(pdf.Pages[0]);
            }
        }

        [Fact]
        public void AdditionalPageHoldsTheDescriptionOfAOneLineClaim()
        {
            Edi837.Set(Reg, "ProfessionalAddI", new[] { "L2400" });
            // Keeps the sample's first 19 segments and adds one SV1 with a description and its
            // date, making a one-line claim.
            var body = Edi837.Professional.Take(19).Concat(new[] { "SV1*HC:99213:::::OFFICE VISIT*100*UN*1***1", "DTP*472*D8*20231215" }).ToArray();
            var form = new AddIform(new string[17], new string[9], new string[7]) { ClaimType = "P" };
            Assert.True(form.CheckForPage2Content(Claim("005010X222A1", body)));
        }

        [Fact]
        public void BillingProviderWithAnNpiShowsItsOtherIds()
        {
            var body = Edi837.Professional.ToList();
            // REF*G2 follows the billing provider's REF*EI, so the billing provider carries both
            // an NPI and another ID.
            body.Insert(body.IndexOf("REF*EI*123456789") + 1, "REF*G2*PROV0042");
            var form = new AddIform(new string[17], new string[9], new string[7]) { Claim = Claim("005010X222A1", body.ToArray()), ClaimType = "P", StrFormToPrint = "cms1500_0212" };
            Assert.Contains("PROV0042", Drawn(form, f => new BillingProvider(f)));
        }

        [Fact]
        public void LineContractLabelStandsBesideItsFirstRow()
        {
            var body = Edi837.Professional.ToList();
            // A CN1 placed before LX*2 falls in the first line's loop.
            body.Insert(body.IndexOf("LX*2"), "CN1*02*100");
            var form = new AddIform(new string[17], new string[9], new string[7]) { Claim = Claim("005010X222A1", body.ToArray()), ClaimType = "P", LineCount = 2 };
            Assert.Matches("Contract Type: [^\n]*Line 1", Drawn(form, f => new CN1(f) { HasLines = true }, PageRows));
        }

        [Fact]
        public void ValueCodesThatDoNotFitGoToTheNextPage()
        {
            var claim = new DynamicArray();
            // Puts twenty-one value codes at field 194, more than fit in the height set below.
            for (var i = 1; i <= 21; i++)
                claim.Value(194, i).StringValue = "A" + i;
            var form = new AddIform(new string[17], new string[9], new string[7]) { Claim = claim, ClaimType = "I" };
            using (var page = new System.Drawing.Bitmap(850, 1100))
            using (var gr = System.Drawing.Graphics.FromImage(page))
            {
                form.SetGraphics(gr);
                // Codes 13 to 21 take three rows under the heading: 20 units, and 17 are left.
                AddISegment.mImageHeight = 228;
                Assert.False(new AddICodes(form, TypeOfHiCodes.ValueCodes).Paint());
                Assert.Equal(10, AddISegment.mImageHeight);
            }
        }

        [Fact]
        public void DentalFormShowsTheOtherPayersIdInBox11()
        {
            // The directory is only deleted here, so the print run must create it for the search
            // below to work.
            var dir = Path.Combine(Path.GetTempPath(), "hcm-tests", "ada2019");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Edi837.Set(Reg, "ImageOutfileDir", dir);
            Edi837.Set(Reg, "MultiImageFile", "False");
            Edi837.Set(Reg, "ImageFolder", "");
            Edi837.Set(Reg, "AutoForm", "True");
            Edi837.Set(Reg, "Addi", "False");
            Edi837.Set(Reg, "COB", "False");
            var body = Edi837.Dental.ToList();
            // A secondary SBR with its subscriber and payer NM1s goes before the first line. The
            // claim then names another payer, PAYER99, whose ID the page must show.
            body.InsertRange(body.IndexOf("LX*1"), new[] { "SBR*S*18*******CI", "NM1*IL*1*POE*ANNA****MI*OTHER003", "NM1*PR*2*OTHER DENTAL*****PI*PAYER99" });
            var print = new Print837 { ShortFileName = "claim.837" };
            Assert.True(print.SetTypeOfPrinting(false, false, false, false, true, false, "", false));
            print.Print(Claim("005010X224A2", body.ToArray()), new string[17], new string[9], new string[7]);
            print.Finish();
            using (var pdf = PdfReader.Open(Directory.GetFiles(dir, "*.pdf", SearchOption.AllDirectories).Single(), PdfDocumentOpenMode.Import))
                Assert.Contains("PAYER99", PageText(pdf.Pages[0]));
        }
    }
}
