/*
 * Seeds one trading partner, one outgoing file and one incoming file in the product database, then
 * opens each of the three traffic tables and checks that the seeded rows appear. Both file rows
 * refer to the partner only by its id. The file tables showing the partner's name therefore shows
 * that they look the partner up. Each test waits for the first expected text because the tables
 * fill after the page's query has finished.
 */
using System;
using Bunit;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.LogReports;
using ReportBuilderTool.Pages.TradingPartnerComponents;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // The tables of a product's EDI file traffic: trading partners, incoming and outgoing files.
    public class EdiFileTablePageTests : PageTestBase
    {
        public EdiFileTablePageTests()
        {
            Product.TradingPartners.Add(new TradingPartner { TradingPartnerId = "TP1", Name = "Acme Clearing", SendMethod = "FTP" });
            Product.SendLogs.Add(new SendLog
            {
                Id = "S1", TradingPartner = "TP1", Filename = "claims837.txt", TransactionType = "837",
                SentDate = new DateTime(2026, 3, 2), SentTime = new TimeSpan(10, 30, 0), Sendmethod = "FTP"
            });
            // The file name that the incoming table is checked for appears only inside this id,
            // after the asterisk. No separate file name is set on the row.
            Product.TransLogs.Add(new TransLog
            {
                Id = "T1*remit835.txt", PayloadId = "P9", TradingPartner = "TP1", TransactionType = "835", ProcessDate = new DateTime(2026, 3, 3)
            });
            // Saved before any page opens. Open then clears the change tracker, so the pages read
            // these rows back from the database.
            Product.SaveChanges();
        }

        [Fact]
        public void TradingPartnersListShowsThePartners()
        {
            var page = Open<TradingPartnerTable>("/CM/EDIFilesTraffic/tradingpartner");
            page.WaitForAssertion(() => Assert.Contains("Acme Clearing", page.Markup));
            Assert.Contains("FTP", page.Markup);
        }

        [Fact]
        public void IncomingFilesTableShowsTheFilesWithTheirPartner()
        {
            var page = Open<FileLevelReporting>("/CM/EDIFilesTraffic/filelevelreporting");
            page.WaitForAssertion(() => Assert.Contains("remit835.txt", page.Markup));
            Assert.Contains("Acme Clearing", page.Markup);
        }

        [Fact]
        public void OutgoingFilesTableShowsTheSentFiles()
        {
            var page = Open<SendLevelReporting>("/CM/EDIFilesTraffic/sendlevelreporting");
            page.WaitForAssertion(() => Assert.Contains("claims837.txt", page.Markup));
            Assert.Contains("Acme Clearing", page.Markup);
        }
    }
}
