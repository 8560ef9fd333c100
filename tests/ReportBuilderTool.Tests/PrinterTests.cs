using System;
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.HippaPrinter;
using Xunit;

namespace ReportBuilderTool.Tests
{
    // Printing a Claim Master claim as FormPrinter does: read back from the database, drawn on its form, written as PDF.
    [Collection("db")]
    public class PrinterTests
    {
        [Fact]
        public void ClaimFromDatabase_PrintedAsPdf_SixLinesAPage()
        {
            using var product = Db.Product(Product.ClaimMaster, "EDI_Claims", "EDI_ClaimDetail");
            var claim = new EdiClaim
            {
                ClaimNo = "C1", ClaimType = "P", PatientLast = "DOE", PatientFirst = "JOHN", Amount = 700,
                EdiClaimDetails = Enumerable.Range(1, 7).Select(i => new EdiClaimDetail
                    { ProcedureCode = "99213", Amount = 100, ServiceDateFrom = new DateTime(2026, 1, i) }).ToList()
            };
            product.EdiClaims.Add(claim);
            product.SaveChanges();

            using var sql = new SqlToArray();
            var result = new Printer(sql.ItemFromSQL(claim.Id), $"{claim.Id}Print", Product.ClaimMaster, claim.Id).Print();

            Assert.True(result.IsSuccess);
            Assert.Equal(PrintFormatEnum.PDF, result.Format);
            using var pdf = PdfReader.Open(Path.Combine("wwwroot", result.Pdf), PdfDocumentOpenMode.Import);
            Assert.Equal(2, pdf.PageCount);
        }
    }
}
