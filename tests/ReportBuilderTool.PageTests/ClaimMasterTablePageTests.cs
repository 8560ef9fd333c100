/*
 * Tests the Claim Master pages against claims seeded in the Report Builder claims view and in the
 * product database. The constructor seeds two claims for one subscriber, which the table, paging,
 * sorting and patient-history tests all read. Download failures and loaders are observed through
 * the pop-up and loader services, and chart drawing through the recorded JavaScript calls. The
 * claim-detail test points the shared server setting for the claim database at this test's
 * database while it prints, and puts the name back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using Bunit;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.ClaimMaster;
using ReportBuilderTool.Pages.LogReports;
using ReportBuilderTool.Services.GenericServices;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // Claim Master pages over the claims of the Report Builder database (ClaimsView) and the product's claim records.
    public class ClaimMasterTablePageTests : PageTestBase
    {
        public ClaimMasterTablePageTests()
        {
            // Both claims share one subscriber id with different relationship codes, which gives
            // the patient history a subscriber and a dependent to show.
            ReportBuilder.ClaimsView.AddRange(
                new ClaimsView { ClaimNo = "C100", SubscriberId = "S77", Relationship = "18", FirstName = "John", LastName = "Doe", Gender = "M", PrimaryPayer = "Blue Payer", TotalChargedAmount = 250, ServiceDateFrom = new DateTime(2026, 1, 5) },
                new ClaimsView { ClaimNo = "C101", SubscriberId = "S77", Relationship = "19", FirstName = "Jane", LastName = "Doe", Gender = "F", PrimaryPayer = "Blue Payer", TotalChargedAmount = 80, ServiceDateFrom = new DateTime(2026, 2, 5) });
            ReportBuilder.SaveChanges();
        }

        [Fact]
        public void ClaimsTableListsTheClaims()
        {
            var page = Open<ClaimsTable>("/CM/claims");
            page.WaitForAssertion(() => Assert.Contains("Showing 1 to 2 of 2 entries", page.Markup));
            Assert.Contains("Blue Payer", page.Markup);
            // The charged amount of 250 is shown in currency format with two decimals.
            Assert.Contains("$250.00", page.Markup);
            Assert.Equal("C100", page.Find("a[href='/CM/claimdetail/C100']").TextContent);

            // A download the browser fails to take says so and takes its loader away.
            JSInterop.SetupVoid("DownloadFile", _ => true).SetException(new Microsoft.JSInterop.JSException("blocked"));
            var shown = new List<string>();
            bool loading = false;
            // These handlers record every pop-up message and track whether a loader is still shown
            // after the failure.
            Services.GetRequiredService<PopUpService>().OnShow += (type, message) => shown.Add(message);
            Services.GetRequiredService<LoaderStateService>().OnShow += _ => loading = true;
            Services.GetRequiredService<LoaderStateService>().OnHide += () => loading = false;
            page.Find(".buttons-download").Click();
            // Exactly one message is shown. The next line then requires that the loader was hidden
            // again.
            page.WaitForAssertion(() => Assert.Equal(new[] { "Something went wrong while trying to download data" }, shown));
            Assert.False(loading);
        }

        [Fact]
        public void ANewPageSizeShowsTheClaimsFromTheFirstPage()
        {
            // Ten more claims make twelve in all, which at the default ten rows a page gives two
            // pages: rows 1 to 10, then rows 11 to 12.
            ReportBuilder.ClaimsView.AddRange(Enumerable.Range(1, 10).Select(i => new ClaimsView { ClaimNo = "D" + i, SubscriberId = "S" + i, FirstName = "Ann", LastName = "Roe", PrimaryPayer = "Red Payer", TotalChargedAmount = i, ServiceDateFrom = new DateTime(2026, 3, i) }));
            ReportBuilder.SaveChanges();
            var page = Open<ClaimsTable>("/CM/claims");
            page.WaitForAssertion(() => Assert.Contains("Showing 1 to 10 of 12 entries", page.Markup));

            page.FindAll("a.paginate_button_ui").First(a => a.TextContent == "2").Click();
            page.WaitForAssertion(() => Assert.Contains("Showing 11 to 12 of 12 entries", page.Markup));
            // Changing the page size from the second page has to go back to the first page; with
            // 25 rows a page, all 12 claims fit on it.
            page.Find("select[name=datatable]").Change("25");

            page.WaitForAssertion(() => Assert.Equal(12, page.FindAll("tbody tr").Count));
            Assert.Contains("Showing 1 to 12 of 12 entries", page.Markup);
        }

        [Fact]
        public async Task SortingATableIsShownInTheAuditLog()
        {
            // the audit row belongs to the logged-in user's account
            var user = new AppUser { Id = "u1", UserName = "tester@example.com", Email = "tester@example.com", CreatedOn = DateTime.Now };
            Assert.True((await Services.GetRequiredService<UserManager<AppUser>>().CreateAsync(user)).Succeeded);
            var claims = Open<ClaimsTable>("/CM/claims");
            claims.WaitForAssertion(() => Assert.Contains("C101", claims.Markup));
            // Sorting by the first sortable column is the action that should write a row to the
            // table audit log.
            await claims.FindAll("th .fa-sort").First().ClickAsync(new MouseEventArgs());

            var audit = Open<TablesLog>("/tablesLogs/");
            audit.WaitForAssertion(() => Assert.Contains("Claims Table", audit.Markup));
            Assert.Contains("tester@example.com", audit.Markup);
            Assert.Contains("Sorting", audit.Markup);
        }

        [Fact]
        public void PatientHistoryShowsTheSubscribersFamilyAndClaims()
        {
            Exception error = null;   // what ends the circuit in the server
            // An exception that escapes rendering is captured here, so it can fail the test even
            // though the markup still renders.
            Renderer.UnhandledSynchronizationException += (_, e) => error = (Exception)e.ExceptionObject;
            var page = Open<ReportBuilderTool.Pages.ClaimMaster.PatientHistory.PatientHistory>("/CM/patienthistory/S77", p => p.Add(x => x.Id, "S77"));
            page.WaitForAssertion(() => Assert.Contains("Jane", page.Markup));
            Assert.Contains("Subscriber", page.Markup);
            Assert.Contains("Dependent", page.Markup);
            Assert.Contains("C100", page.Markup);
            // the claims calendar of the subscriber, drawn once the chart is on the page
            page.WaitForAssertion(() => Assert.Contains(JSInterop.Invocations["DrawChart"], i => System.Text.Json.JsonSerializer.Serialize(i.Arguments[1]).Contains("\"2026-01-05\",1")));
            Assert.Null(error);
            AssertArtInWwwroot(page);
        }

        [Fact]
        public void ClaimDetailShowsTheRecordsAndPrintsTheFormAsPdf()
        {
            var claim = new EdiClaim
            {
                ClaimNo = "C100", ClaimType = "P", PatientLast = "DOE", PatientFirst = "JOHN", Amount = 250, PayerName = "Blue Payer",
                EdiClaimDetails = new List<EdiClaimDetail> { new EdiClaimDetail { ProcedureCode = "99213", ProcedureQual = "HC", Amount = 250, ServiceDateFrom = new DateTime(2026, 1, 5) } }
            };
            Product.EdiClaims.Add(claim);
            Product.SaveChanges();
            // the printer reads the claim from the Claim Master database the settings name: this test's database
            var cm = InstantiateQueryRepo.ServersSettings.Single(s => s.ProductKey == "Claim Master").DatabaseInformationRecord;
            var database = cm.DatabaseName;
            cm.DatabaseName = Product.Database.GetDbConnection().Database;
            try
            {
                var page = Open<ClaimDetails>("/CM/claimdetail/C100", p => p.Add(x => x.ClaimNo, "C100"));
                page.WaitForAssertion(() => Assert.Contains("99213", page.Markup));
                Assert.Contains("Blue Payer", page.Markup);

                // The button labelled with the claim record's id is the one that starts printing
                // the claim form.
                page.FindAll("td button.btn-link").First(b => b.TextContent == claim.Id.ToString()).Click();

                // Printing can take a while, so this waits up to 30 seconds for the embedded PDF,
                // named after the claim id, to appear.
                page.WaitForAssertion(() => Assert.Equal($"print/{claim.Id}Print.pdf", page.Find("embed").GetAttribute("src")), TimeSpan.FromSeconds(30));
                Assert.True(System.IO.File.Exists($"wwwroot/print/{claim.Id}Print.pdf"));
            }
            finally
            {
                // Restoring the name keeps the shared settings unchanged for other tests, even
                // when an assertion above fails.
                cm.DatabaseName = database;
            }
        }
    }
}
