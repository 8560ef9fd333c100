/*
 * Checks printing of EDI records stored through Db.Product, which builds only the tables each test
 * needs. One test stores a Claim Master claim, reads it back with SqlToArray, prints it with
 * Printer and counts the PDF pages. The other loads a claim status header row and runs the
 * printer's non-public header reader on it by reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using DynamicArrayNamespace;
using Microsoft.EntityFrameworkCore;
using PdfSharp.Pdf.IO;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Models.IxreNix;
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
            // Seven detail lines at 100 each make up the claim's 700.
            var claim = new EdiClaim
            {
                ClaimNo = "C1", ClaimType = "P", PatientLast = "DOE", PatientFirst = "JOHN", Amount = 700,
                EdiClaimDetails = Enumerable.Range(1, 7).Select(i => new EdiClaimDetail
                    { ProcedureCode = "99213", Amount = 100, ServiceDateFrom = new DateTime(2026, 1, i) }).ToList()
            };
            product.EdiClaims.Add(claim);
            product.SaveChanges();

            using var sql = new SqlToArray();
            // Printer receives the claim read back by its id, with a file name made of the id plus
            // "Print".
            var result = new Printer(sql.ItemFromSQL(claim.Id), $"{claim.Id}Print", Product.ClaimMaster, claim.Id).Print();

            Assert.True(result.IsSuccess);
            Assert.Equal(PrintFormatEnum.PDF, result.Format);
            // The PDF path is relative to wwwroot; seven lines at six a page need two pages.
            using var pdf = PdfReader.Open(Path.Combine("wwwroot", result.Pdf), PdfDocumentOpenMode.Import);
            Assert.Equal(2, pdf.PageCount);
        }

        [Fact]
        public void ClaimStatusRecordFromDatabase_KeepsItsStatusCodeForTheDocument()
        {
            using var product = Db.Product(Product.ClaimStatus, "EDI_ClaimStatusHeader");
            product.EdiClaimStatusHeaders.Add(new EdiClaimStatusHeader { ClaimNo = "C1", StatusCategory = "F1", Status = "20", AddStatusCategory1 = "P1" });
            product.SaveChanges();
            var rows = new DataTable();
            using (var command = product.Database.GetDbConnection().CreateCommand())
            {
                command.CommandText = "SELECT * FROM EDI_ClaimStatusHeader";
                // The row is read with plain ADO.NET, so its columns carry the table's own column
                // names.
                rows.Load(command.ExecuteReader());
            }

            // what RecordFromSQL does with the header row once the Claim Status licence lets it connect
            var record = new DynamicArray();
            // SqlToArrayCS is not public, so it is created through reflection with a non-public
            // constructor allowed. Its private GetHeaderData is then invoked with the row and the
            // record to fill.
            var reader = Activator.CreateInstance(typeof(Printer).Assembly.GetType("ReportBuilderTool.Services.HippaPrinter.SqlToArrayCS"), true);
            reader.GetType().GetMethod("GetHeaderData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reader, new object[] { rows.Rows[0], record });

            Assert.Equal("20", record.SubValue(101, 1, 1).StringValue);   // PrintForm277's "b. Claims Status"
        }
    }
}
