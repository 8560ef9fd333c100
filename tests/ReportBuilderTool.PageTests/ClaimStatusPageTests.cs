/*
 * Tests the Claim Status request log by seeding one claim status header under a transaction id in
 * the product database. The test then opens the log for that transaction and expects the header's
 * claim number and payer to be shown.
 */
using System;
using Bunit;
using ReportBuilderTool.Data.Models.IxreNix;
using ReportBuilderTool.Pages.ClaimStatus;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // Claim Status pages over the 276/277 records of the product database.
    public class ClaimStatusPageTests : PageTestBase
    {
        public ClaimStatusPageTests()
        {
            Product.EdiClaimStatusHeaders.Add(new EdiClaimStatusHeader
            {
                ClaimNo = "C100", TraceNumber = "TRN-55", TransactionId = "TX1", PayerName = "Blue Payer",
                TradingPartnerId = "TP1", FileDate = new DateTime(2026, 3, 1)
            });
            Product.SaveChanges();
        }

        [Fact]
        public void RequestLogShowsTheRequestsOfATransaction()
        {
            // The transaction id is passed both in the address and as the component parameter that
            // the page filters by.
            var page = Open<RequestLog>("/CS/requestlog/TX1", p => p.Add(x => x.TransactionId, "TX1"));
            page.WaitForAssertion(() => Assert.Contains("C100", page.Markup));
            Assert.Contains("Blue Payer", page.Markup);
        }

    }
}
