/*
 * Tests the Claim Status pages: sending a 276 request through an external checker program,
 * preselecting a claim from the address, and the request and claim-status full-graph tables with
 * their paging. The send test writes a shell script that stands in as the checker: it saves its
 * arguments to request.txt beside itself and prints a fixed word. The checker directory and the
 * writable options are pointed at a temporary folder. The test then follows control from the
 * page's print button and send button, through a background task, to a navigation to the request
 * log. It compares the arguments the script received with the claim, partner, payer and new
 * transaction id.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Models.IxreNix;
using ReportBuilderTool.Pages.ClaimStatus;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // Claim Status: sending a 276 request for a claim, and the two full-graph tables of requests and responses.
    public class ClaimStatusRequestPageTests : PageTestBase
    {
        [Fact]
        public void SendRequestHandsTheClaimPayerAndPartnerToTheCheckerAndOpensTheRequestLog()
        {
            var claim = new EdiClaim { ClaimNo = "C200", PayerId = "P9", PayerName = "Blue Payer", TradingPartnerId = "TP1", Filename = "claims837.txt" };
            Product.EdiClaims.Add(claim);
            Product.StoredPayers.Add(new StoredPayer { PayerId = "P9", PayerIdqual = "PI", PayerName = "Blue Payer" });
            Product.TradingPartners.Add(new TradingPartner { TradingPartnerId = "TP1", TradingPartnerIdQual = "ZZ", Name = "Acme Clearing" });
            Product.SaveChanges();
            // the Claim Status Checker host program: a script that keeps what it is handed
            var dir = Directory.CreateTempSubdirectory("rbt_checker_").FullName;
            var checker = Path.Combine(dir, "ClaimStatusChecker");
            // The script writes all of its arguments on one line to request.txt in its own folder
            // and prints "single" as its output.
            File.WriteAllText(checker, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/request.txt\"\necho single\n");
            // The script must be executable by its owner to be started as a program; this uses
            // Unix file modes.
            File.SetUnixFileMode(checker, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            // The options point the page at the temporary folder, so it runs this script as the
            // checker.
            Services.Configure<ClaimStatusOptions>(o => o.ClaimStatusCheckerDirectory = dir);
            // Writable options save to a settings file inside the temporary folder, which is
            // deleted in the finally block.
            Services.AddTransient<IWritableOptions<ClaimStatusOptions>>(sp =>
                new WritableOptions<ClaimStatusOptions>(sp.GetRequiredService<IOptionsMonitor<ClaimStatusOptions>>(), "ClaimStatusOptions", Path.Combine(dir, "settings.json")));
            // the printer reads the claim from the Claim Master database the settings name: this test's database
            var cm = InstantiateQueryRepo.ServersSettings.Single(s => s.ProductKey == "Claim Master").DatabaseInformationRecord;
            var database = cm.DatabaseName;
            // The send page prints the claim through the same shared server setting, so it is
            // aimed at this test's database and restored afterwards.
            cm.DatabaseName = Product.Database.GetDbConnection().Database;
            try
            {
                var page = Open<SendClaimStatusRequest>("/CS/sendclaimstatusrequest/C200", p => p.Add(x => x.ClaimNo, "C200"));
                page.WaitForAssertion(() => Assert.Contains("Acme Clearing", page.Markup));
                Assert.Contains("claims837.txt", page.Markup);
                Assert.Contains("Blue Payer", page.Find("#PayerTable").TextContent);

                page.Find("td button.btn-link").Click();
                // Waits up to 30 seconds for the printed claim form to be embedded before the
                // request is sent.
                page.WaitForAssertion(() => Assert.Equal($"print/{claim.Id}Print.pdf", page.Find("embed").GetAttribute("src")), TimeSpan.FromSeconds(30));

                page.FindAll("button").Single(b => b.TextContent == "Send Request").Click();

                var nav = Services.GetRequiredService<NavigationManager>();
                // the page sends from a background task, then navigates (no render to wait for)
                SpinWait.SpinUntil(() => nav.Uri.Contains("/CS/requestlog/"), TimeSpan.FromSeconds(10));
                Assert.Contains("/CS/requestlog/", nav.Uri);
                // The transaction id is the last segment of the request-log address the page
                // navigated to.
                var transactionId = nav.Uri.Substring(nav.Uri.LastIndexOf('/') + 1);
                // The arguments, in order: the claim record id, the partner qualifier and id,
                // "PR", the payer name, the payer qualifier and id, then the transaction id. Echo
                // joins them with single spaces, so a payer name with spaces still matches.
                Assert.Equal($"{claim.Id} ZZ TP1 PR Blue Payer PI P9 {transactionId}", File.ReadAllText(Path.Combine(dir, "request.txt")).Trim());
            }
            finally
            {
                cm.DatabaseName = database;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SendRequestPreselectsTheClaimIdOfTheAddress()
        {
            var first = new EdiClaim { ClaimNo = "C210", PayerId = "P9", TradingPartnerId = "TP1", Filename = "first837.txt" };
            var second = new EdiClaim { ClaimNo = "C210", PayerId = "P9", TradingPartnerId = "TP1", Filename = "second837.txt" };
            Product.EdiClaims.AddRange(first, second);
            Product.SaveChanges();
            Services.AddTransient<IWritableOptions<ClaimStatusOptions>>(sp => new WritableOptions<ClaimStatusOptions>(null, "ClaimStatusOptions", "appsettings.json"));

            // Two claims share a claim number, and the address carries the second one's record id.
            var page = Open<SendClaimStatusRequest>($"/CS/sendclaimstatusrequest/C210/{second.Id}", p => p.Add(x => x.ClaimNo, "C210").Add(x => x.ClaimId, second.Id));

            page.WaitForAssertion(() => Assert.Contains("first837.txt", page.Markup));
            // Both claims are listed, but only the one named in the address is marked as the
            // selected row.
            Assert.Contains("second837.txt", page.Find("tr.selected-member").TextContent);
        }

        [Fact]
        public void RequestFullGraphGroupsRequestsAndResponsesByTraceNumber()
        {
            // Two headers share one trace number, one of them flagged as a response, while a third
            // has its own trace number.
            Product.EdiClaimStatusHeaders.AddRange(
                new EdiClaimStatusHeader { ClaimNo = "C300", TraceNumber = "TRN-1", PayerName = "Blue Payer", TradingPartnerId = "TP1" },
                new EdiClaimStatusHeader { ClaimNo = "C300", TraceNumber = "TRN-1", PayerName = "Blue Payer", TradingPartnerId = "TP1", ResponseFlag = "Y" },
                new EdiClaimStatusHeader { ClaimNo = "C301", TraceNumber = "TRN-2", PayerName = "Red Payer", TradingPartnerId = "TP2" });
            Product.SaveChanges();

            var page = Open<RequestFullGraph>("/CS/requestfullgraph");

            page.WaitForAssertion(() => Assert.Contains("TRN-2", page.Markup));
            Assert.Contains("TRN-1", page.Markup);
            Assert.Contains("Red Payer", page.Markup);
            // The shared trace number should show both a 276 request and a 277 response.
            Assert.Contains("277 Response", page.Markup);
            Assert.Contains("276 Request", page.Markup);
        }

        [Fact]
        public void ANewPageSizeShowsTheRequestsFromTheFirstPage()
        {
            // The range starts at 10 and holds twelve values, 10 to 21, so this adds twelve
            // headers with distinct trace numbers.
            Product.EdiClaimStatusHeaders.AddRange(Enumerable.Range(10, 12).Select(i => new EdiClaimStatusHeader { ClaimNo = "C" + i, TraceNumber = "TRN-" + i, PayerName = "Blue Payer", TradingPartnerId = "TP1" }));
            Product.SaveChanges();
            var page = Open<RequestFullGraph>("/CS/requestfullgraph");
            page.WaitForAssertion(() => Assert.Contains("Showing 1 to 10 of 12 entries", page.Markup));

            page.FindAll("a.paginate_button_ui").First(a => a.TextContent == "2").Click();
            page.WaitForAssertion(() => Assert.Contains("Showing 11 to 12 of 12 entries", page.Markup));
            page.Find("select[name=datatable]").Change("25");

            // With 25 rows a page, all twelve trace numbers have to appear on the first page.
            page.WaitForAssertion(() => Assert.All(Enumerable.Range(10, 12), i => Assert.Contains("TRN-" + i, page.Markup)));
            Assert.Contains("Showing 1 to 12 of 12 entries", page.Markup);
        }

        [Fact]
        public void ClaimStatusFullGraphGroupsByClaimThenTraceNumber()
        {
            // One claim with two trace numbers checks the grouping by claim first and then by
            // trace number.
            Product.EdiClaimStatusHeaders.AddRange(
                new EdiClaimStatusHeader { ClaimNo = "C400", TraceNumber = "TRN-7", PayerName = "Blue Payer", TradingPartnerId = "TP1" },
                new EdiClaimStatusHeader { ClaimNo = "C400", TraceNumber = "TRN-8", PayerName = "Blue Payer", TradingPartnerId = "TP1" });
            Product.SaveChanges();

            var page = Open<ClaimStatusFullGraph>("/CS/claimstatusfullgraph");

            page.WaitForAssertion(() => Assert.Contains("TRN-8", page.Markup));
            Assert.Contains("C400", page.Markup);
            Assert.Contains("TRN-7", page.Markup);
        }
    }
}
