/*
 * Seeds Report Builder tables directly, then opens Claim Payment Master reports and the error log
 * page and checks figures and text in the rendered tables. Each test waits for one expected string
 * first, because the rows appear only after the page's query, and then checks the rest without
 * waiting. Amounts are checked as currency text with two decimals.
 */
using System;
using Bunit;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Pages.ClaimPaymentMaster.PaidClaims;
using ReportBuilderTool.Pages.LogReports;
using Serilog.Events;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // Claim Payment Master reports and the error-log report, over the Report Builder database.
    public class PaymentAndLogPageTests : PageTestBase
    {
        [Fact]
        public void AgingReportSumsTheUnpaidClaimsOfAPayerPerAge()
        {
            // Three claims of one payer: U1 is 10 days old with 100, U2 is 45 days old with 200,
            // and P1 is 45 days old with 999. P1 is marked paid below, so the expected total is
            // 100 + 200 = 300, not 1299.
            ReportBuilder.ClaimsView.AddRange(
                new ClaimsView { ClaimNo = "U1", PrimaryPayer = "Blue Payer", TotalChargedAmount = 100, ServiceDateFrom = DateTime.Today.AddDays(-10) },
                new ClaimsView { ClaimNo = "U2", PrimaryPayer = "Blue Payer", TotalChargedAmount = 200, ServiceDateFrom = DateTime.Today.AddDays(-45) },
                new ClaimsView { ClaimNo = "P1", PrimaryPayer = "Blue Payer", TotalChargedAmount = 999, ServiceDateFrom = DateTime.Today.AddDays(-45) });
            // In this test, a selected tracker row for P1 is what keeps P1 out of the unpaid
            // totals.
            ReportBuilder.PaidClaimsTracker.Add(new PaidClaimsTracker { ClaimNo = "P1", PaidClaimRecordId = 1, Selected = true });
            ReportBuilder.SaveChanges();

            var page = Open<ReportBuilderTool.Pages.ClaimPaymentMaster.AgingReport.AgingReport>("/CPM/unpaidclaimagingreport");

            page.WaitForAssertion(() => Assert.Contains("Blue Payer", page.Markup));
            var cells = page.FindAll("tbody tr td");
            // Index 1 is expected to hold the payer's total, index 3 the age bucket of the
            // 10-day-old claim, and index 5 the bucket of the 45-day-old claims, which holds only
            // U2's 200.
            Assert.Equal("$300.00", cells[1].TextContent);
            Assert.Equal("$100.00", cells[3].TextContent);
            Assert.Equal("$200.00", cells[5].TextContent);
        }

        [Fact]
        public void PaidClaimTrackerShowsThePaidAmounts()
        {
            ReportBuilder.PaidClaimAccumulator.Add(new PaidClaimAccumulator
            {
                ClaimNo = "P1", PayerName = "Blue Payer", ClaimChargedAmount = 300, PayerPaidAmount = 240, PatientFirstName = "John", PatientLastName = "Doe"
            });
            ReportBuilder.SaveChanges();

            var page = Open<PaidClaimTracker>("/CPM/paidclaimtracker");

            page.WaitForAssertion(() => Assert.Contains("$240.00", page.Markup));
            Assert.Contains("P1", page.Markup);
            Assert.Contains("Blue Payer", page.Markup);
        }

        [Fact]
        public void PaidClaimTrackerShowsAClaimChargedNothingAsNonePaid()
        {
            // Charged and paid are both 0, so a paid share would divide zero by zero. The page is
            // expected to show 0% instead.
            ReportBuilder.PaidClaimAccumulator.Add(new PaidClaimAccumulator { ClaimNo = "P2", PayerName = "Red Payer", ClaimChargedAmount = 0, PayerPaidAmount = 0 });
            ReportBuilder.SaveChanges();

            var page = Open<PaidClaimTracker>("/CPM/paidclaimtracker");

            page.WaitForAssertion(() => Assert.Contains("Red Payer", page.Markup));
            Assert.Contains("0% Complete", page.Markup);
        }

        [Fact]
        public void ErrorLogReportListsTheLoggedErrors()
        {
            // TimeStamp is stored as text, not as a date value.
            ReportBuilder.Logs.Add(new LogModel
            {
                Level = LogEventLevel.Error, MessageTemplate = "Could Not Update Database", ExceptionFrom = "ReportBuilderQuery",
                Exception = "System.TimeoutException: lock wait", TimeStamp = "2026-03-01T10:00:00"
            });
            ReportBuilder.SaveChanges();

            var page = Open<LogReports>("/LoggerError");

            page.WaitForAssertion(() => Assert.Contains("lock wait", page.Markup));
            Assert.Contains("Could Not Update Database", page.Markup);
        }

        [Fact]
        public void ErrorLogReportShowsTheExceptionTextAsWritten()
        {
            ReportBuilder.Logs.Add(new LogModel
            {
                Level = LogEventLevel.Error, MessageTemplate = "Could Not Read Claims", ExceptionFrom = "HippaQuery",
                Exception = "System.InvalidCastException: Unable to cast List<String> to Claim", TimeStamp = "2026-03-01T10:00:00"
            });
            ReportBuilder.SaveChanges();

            var page = Open<LogReports>("/LoggerError");

            page.WaitForAssertion(() => Assert.Contains("Could Not Read Claims", page.Markup));
            // Matches a whole cell's text with the angle brackets included. The exception must
            // therefore be rendered as text, not taken as markup tags.
            Assert.Contains(page.FindAll("tbody td"), td => td.TextContent == "System.InvalidCastException: Unable to cast List<String> to Claim");
        }
    }
}
