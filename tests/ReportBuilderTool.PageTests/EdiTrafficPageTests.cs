/*
 * Seeds a product database with one partner, one outgoing file carrying its EDI text, and one
 * incoming file with an error code and a separate error row. It then opens partner, file, edit and
 * chart pages over that data. Detail pages get their id both in the address and as a component
 * parameter, as the router would pass it. Chart tests read the DrawChart calls that bUnit's JS
 * interop records and look for count arrays in the serialized chart data once spaces are removed.
 * The edit test checks persistence by clearing the tracker and reading the row back.
 */
using System;
using System.Linq;
using Bunit;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.ClaimStatus;
using ReportBuilderTool.Pages.LogReports;
using ReportBuilderTool.Pages.TradingPartnerComponents;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // EDI file traffic of a product: trading partners, outgoing and incoming files, read from the product database.
    public class EdiTrafficPageTests : PageTestBase
    {
        public EdiTrafficPageTests()
        {
            Product.TradingPartners.Add(new TradingPartner { TradingPartnerId = "TP1", Name = "Acme Clearing", SendMethod = "FTP" });
            // The EDI text holds segments ending in '~'. The detail test looks for a value from
            // the second segment in the page markup.
            Product.SendLogs.Add(new SendLog
            {
                Id = "S1", TradingPartner = "TP1", Filename = "claims837.txt", TransactionType = "837",
                SentDate = new DateTime(2026, 3, 2), SentTime = new TimeSpan(10, 30, 0), Sendmethod = "FTP",
                EdiString = "ISA*00*LOOP~GS*HC*ACME~"
            });
            Product.TransLogs.Add(new TransLog
            {
                Id = "T1*remit835.txt", PayloadId = "P9", TradingPartner = "TP1", TransactionType = "835",
                ProcessDate = new DateTime(2026, 3, 3), ErrorCode = "E7", ErrorMessage = "bad segment"
            });
            // The error row points at the incoming file through its full id, asterisk included.
            // The file's detail page is expected to list this message.
            Product.TransLogErrors.Add(new TransLogError { TransLogId = "T1*remit835.txt", ErrorMessage = "N1 segment missing" });
            Product.SaveChanges();
        }


        [Fact]
        public void TradingPartnerPageShowsOnePartner()
        {
            var page = Open<TradingPartnerView>("/CM/EDIFilesTraffic/tradingpartner/TP1", p => p.Add(x => x.Id, "TP1"));
            Assert.Contains("Acme Clearing", page.Markup);
            Assert.Contains("/CM/EDIFilesTraffic/edittradingpartner/TP1", page.Markup);
        }


        [Fact]
        public void OutgoingFileDetailShowsTheEdiText()
        {
            var page = Open<SendLogDetails>("/CM/sendlog/S1", p => p.Add(x => x.Id, "S1"));
            Assert.Contains("claims837.txt", page.Markup);
            Assert.Contains("ACME", page.Markup);
        }

        [Fact]
        public void EditingAPartnerSavesIt()
        {
            var page = Open<TradingPartnerEdit>("/CM/EDIFilesTraffic/edittradingpartner/TP1", p => p.Add(x => x.Id, "TP1"));

            page.Find("input[name='Name']").Change("Acme Health Exchange");
            page.Find("div.actionBar button").Click();

            // Without clearing, Find would return the entity already tracked by this context
            // instead of reading the saved row. The assertion would then not prove that the page
            // saved the change.
            Product.ChangeTracker.Clear();
            Assert.Equal("Acme Health Exchange", Product.TradingPartners.Find("TP1").Name);
        }

        [Fact]
        public void OutgoingFilesChartsCountFilesPerPartner()
        {
            Open<SendLogChart>("/CM/EDIFilesTraffic/sendlogchart");

            // Arguments[1] of each DrawChart call is the chart data. The first chart naming the
            // partner by id or name is taken as the per-partner chart, and '[1]' is its single
            // file counted.
            var perPartner = JSInterop.Invocations["DrawChart"]
                .Select(i => System.Text.Json.JsonSerializer.Serialize(i.Arguments[1]))
                .First(json => json.Contains("TP1") || json.Contains("Acme Clearing"));
            Assert.Contains("[1]", perPartner.Replace(" ", ""));
        }

        [Fact]
        public void OutgoingFilesChartsCountFilesSentOnOneDayUnderOneDate()
        {
            // A second file on the same day, whose SentDate also carries a time of day. The
            // per-date chart is expected to put both files under one date and count [2].
            Product.SendLogs.Add(new SendLog { Id = "S2", TradingPartner = "TP1", Filename = "claims837b.txt", SentDate = new DateTime(2026, 3, 2, 15, 45, 0), Sendmethod = "FTP" });
            Product.SaveChanges();

            Open<SendLogChart>("/CM/EDIFilesTraffic/sendlogchart");

            // Single fails unless exactly one drawn chart carries both the date label and the
            // count label.
            var perDate = JSInterop.Invocations["DrawChart"]
                .Select(i => System.Text.Json.JsonSerializer.Serialize(i.Arguments[1]))
                .Single(json => json.Contains("Send Date") && json.Contains("Outgoing Files Count"));
            Assert.Contains("[2]", perDate.Replace(" ", ""));
        }

        [Fact]
        public void IncomingFileDetailShowsItsErrors()
        {
            // The id contains an asterisk and is passed unescaped, both in the address and as the
            // parameter.
            var page = Open<FileLogDetails>("/CM/filelog/T1*remit835.txt", p => p.Add(x => x.Id, "T1*remit835.txt"));
            Assert.Contains("remit835.txt", page.Markup);
            Assert.Contains("N1 segment missing", page.Markup);
        }

    }
}
