/*
 * Opens Claim Master report pages over three seeded claims and checks the listed claims, the drawn
 * charts, a saved report's round trip and navigation. Two of the claims are P-type claims of one
 * subscriber, and the third is an I-type claim of another subscriber. The static constructor
 * copies the app's lookup files and zip-code CSV into the test working directory, because the
 * pages read them by relative path. Chart checks read the DrawChart calls on the renderer's
 * dispatcher and poll for up to 30 seconds. One test renders a single chart component on its own
 * instead of a whole page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.ClaimMaster;
using ReportBuilderTool.Pages.ClaimMaster.PatientHistory;
using ReportBuilderTool.Pages.ClaimMaster.Reports;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Mappper;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // Claim Master reports: the advanced report wizard, claims per code and amount, the statistics charts, subscribers.
    public class ReportPageTests : PageTestBase
    {
        // The app reads its lookup files and US zip codes from its content root: the tests from their working directory.
        static ReportPageTests()
        {
            // Five levels up from the test binaries is taken as the folder that holds the app
            // project.
            var app = Path.Combine(AppContext.BaseDirectory, "../../../../../ReportBuilderTool");
            foreach (var file in Directory.GetFiles(Path.Combine(app, "LookupFiles")).Append(Path.Combine(app, "Resources/USZipCodes.csv")))
            {
                // Keeps the same relative layout under the working directory, for example
                // Resources/USZipCodes.csv.
                var target = Path.GetRelativePath(app, file);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // Overwrites any copy left by an earlier run.
                File.Copy(file, target, true);
            }
        }

        public ReportPageTests()
        {
            Services.AddSingleton(new USMapper());
            Services.AddSingleton<ReportFileService>();
            // Reads the ServersSettings section from appsettings.json in the working directory,
            // with null passed as the first argument.
            Services.AddSingleton<IWritableOptions<List<ApplicationSettings>>>(new WritableOptions<List<ApplicationSettings>>(null, "ServersSettings", "appsettings.json"));
            // C100 and C101 share subscriber S77 with relationships 18 and 19, ages 40 and 12, and
            // procedure 99213. H200 is an I-type claim of S88 with no state or procedure.
            ReportBuilder.ClaimsView.AddRange(
                new ClaimsView { ClaimNo = "C100", ClaimType = "P", SubscriberId = "S77", Relationship = "18", FirstName = "John", LastName = "Doe", Gender = "M", AgeAtServiceDate = 40, State = "NY", PrimaryPayer = "Blue Payer", TotalChargedAmount = 250, PrincipalProcedure = "99213" },
                new ClaimsView { ClaimNo = "C101", ClaimType = "P", SubscriberId = "S77", Relationship = "19", FirstName = "Jane", LastName = "Doe", Gender = "F", AgeAtServiceDate = 12, State = "NY", PrimaryPayer = "Blue Payer", TotalChargedAmount = 80, PrincipalProcedure = "99213" },
                new ClaimsView { ClaimNo = "H200", ClaimType = "I", SubscriberId = "S88", Relationship = "18", FirstName = "Hank", LastName = "Hill", Gender = "M", AgeAtServiceDate = 60, PrimaryPayer = "Red Payer", TotalChargedAmount = 900 });
            ReportBuilder.SaveChanges();
        }

        /// <summary>
        /// Invocations are read on the dispatcher so that the read does not race the renderer
        /// thread that appends to them.
        /// </summary>
        private IEnumerable<string> DrawnCharts() =>
            Renderer.Dispatcher.InvokeAsync(() => JSInterop.Invocations["DrawChart"].ToArray()).GetAwaiter().GetResult().Select(i => JsonSerializer.Serialize(i.Arguments[1]).Replace(" ", ""));

        // Charts are drawn after their page rendered: wait until one drawn matches (read on the renderer's thread, which adds them).
        private bool Drawn(Func<string, bool> match) => SpinWait.SpinUntil(() => DrawnCharts().Any(match), TimeSpan.FromSeconds(30));

        [Fact]
        public void AdvancedReportListsTheClaimsOfTheChosenTypeChartsThemAndSavesTheReport()
        {
            var page = Open<ClaimMasterReport>("/CM/advancedreport");
            // Picks the P claim type before finishing. Only C100 and C101 should then be listed,
            // not H200.
            page.FindAll("a").Single(a => a.TextContent.Contains("Doctors (P)")).Click();
            page.Find("button.buttonFinish").Click();

            page.WaitForAssertion(() => Assert.Contains("Jane", page.Markup));
            Assert.Contains("John", page.Markup);
            Assert.DoesNotContain("Hank", page.Markup);

            page.Find("#profile-tab2").Click();
            // Ages 12 and 40 fall in the 10-19 and 40-49 bands, one claim each, which gives [1,1].
            Assert.True(Drawn(json => json.Contains("[\"10-19\",\"40-49\"]") && json.Contains("[1,1]")));

            page.FindAll("button").Single(b => b.TextContent == "Save Report").Click();
            // A new name for each run keeps this save from meeting a file from an earlier run. The
            // value read back is the name the page holds.
            page.Find(".modal-body input").Input("doctors-" + Guid.NewGuid().ToString("N"));
            var name = page.Find(".modal-body input").GetAttribute("value");
            page.FindAll(".modal-footer button").First(b => b.TextContent == "Save").Click();

            // Reopens the saved report by file name, and it must keep the P filter. The finally
            // block deletes the JSON file the save wrote under SavedReports, even when the check
            // fails.
            var saved = Open<ClaimMasterReport>("/CM/advancedreport/" + name, p => p.Add(x => x.fileName, name));
            try
            {
                saved.WaitForAssertion(() => Assert.Contains("Jane", saved.Markup));
                Assert.DoesNotContain("Hank", saved.Markup);
            }
            finally
            {
                File.Delete($"SavedReports/{name}.json");
            }
        }

        [Fact]
        public void AdvancedReportPatientLookUpOpensTheHistoryOfTheSubscriberFound()
        {
            var page = Open<ClaimMasterReport>("/CM/advancedreport");
            // The floating action menu must be opened before its LookUp action can be clicked.
            page.Find(".fab-checkbox").Change(true);
            page.Find("a.fab-action[title='LookUp Patient History']").Click();

            page.WaitForAssertion(() => Assert.Contains("LookUp Patient History by ID", page.Markup));
            // Typing S8 is expected to offer S88 in the typeahead. Inside the wait, the click is
            // retried until that result appears.
            page.Find(".modal-body input").Input("S8");
            page.WaitForAssertion(() => page.Find(".blazored-typeahead__result").Click(), TimeSpan.FromSeconds(5));
            page.FindAll(".modal-footer button").Single(b => b.TextContent == "Ok").Click();

            // Accepting the choice navigates to the history page of the chosen subscriber id.
            Assert.EndsWith("/CM/patienthistory/S88", Services.GetRequiredService<NavigationManager>().Uri);
        }

        [Fact]
        public void ClaimsPerCodeAndAmountListsTheClaimsChargedThatAmountForTheCode()
        {
            // Product-side claims with detail lines, both for procedure 99213 and charged 250 and
            // 80. Only 250 matches the address, so only C100 should be listed.
            Product.EdiClaims.AddRange(
                new EdiClaim { ClaimNo = "C100", EdiClaimDetails = new List<EdiClaimDetail> { new EdiClaimDetail { ProcedureCode = "99213", Amount = 250 } } },
                new EdiClaim { ClaimNo = "C101", EdiClaimDetails = new List<EdiClaimDetail> { new EdiClaimDetail { ProcedureCode = "99213", Amount = 80 } } });
            Product.SaveChanges();

            // Route values go both in the address and as parameters, and the amount is passed as a
            // string.
            var page = Open<ClaimsPerProcAndChargeAmount>("/CM/claimsprocamount/Procedure/99213/250",
                p => p.Add(x => x.CodeTypeUsed, "Procedure").Add(x => x.ProcCode, "99213").Add(x => x.ChargedAmount, "250"));

            page.WaitForAssertion(() => Assert.Contains("John", page.Markup));
            Assert.DoesNotContain("Jane", page.Markup);
        }

        [Fact]
        public void StatisticsDrawTheCachedAgeGenderAndStateCharts()
        {
            void Cache(string id, string chart) => ReportBuilder.CachingModels.Add(new CachingModel
            {
                ChartId = Guid.Parse(id), Product = ReportBuilderTool.Services.Enums.Product.ClaimMaster, CreatedOn = DateTime.Now, ChartObject = chart, LatestCounts = "[]"
            });
            // Cached charts under fixed ids. The age and gender rows hold label arrays with count
            // and percent arrays. The state row holds name/value pairs.
            Cache("c73bb563-60d2-4bff-b19b-66ca66104556", "{\"Key\":[\"0-17\",\"18-64\"],\"Value\":{\"Key\":[3,7],\"Value\":[30,70]}}");
            Cache("d2b2300a-1633-4388-b732-25486236ca37", "{\"Key\":[\"Male\",\"Female\"],\"Value\":{\"Key\":[4,6],\"Value\":[40,60]}}");
            Cache("f3c9aab6-8831-42c9-a57f-a5931a35ccb1", "[{\"name\":\"NY\",\"value\":9}]");
            ReportBuilder.SaveChanges();

            Open<CMCharts>("/CM/claimmasterstatistics");

            Assert.True(Drawn(json => json.Contains("[\"0-17\",\"18-64\"]") && json.Contains("[3,7]")));
            Assert.True(Drawn(json => json.Contains("[\"Male\",\"Female\"]") && json.Contains("[4,6]")));
            // The state chart's drawn data is expected to hold 9, 2, 9 and the state name, in that
            // order.
            Assert.True(Drawn(json => json.Contains("[9,2,9,\"NY\"]")));
        }

        [Fact]
        public void AgeChartOfClaimsWithoutAnAgeSaysThereIsNotEnoughData()
        {
            // Rendered on its own with one claim that has no age set, so the chart has nothing to
            // put in bands.
            var chart = Render<ReportBuilderTool.Pages.ClaimMaster.Charts.AgeChart>(p => p
                .Add(x => x.ClaimsReport, new List<ClaimsView> { new ClaimsView { ClaimNo = "D300", ClaimType = "D", FirstName = "Dora" } })
                .Add(x => x.MainCategoryName, "Dentists"));

            Assert.Contains("Not Enough Data To generate Age Chart For Dentists", chart.Markup);
        }

        [Fact]
        public void SubscribersListsEachSubscriberOnceWithALinkToHisHistory()
        {
            // Expects one row for S77 despite its two claims, and one row for S88. The link goes
            // to S77's history, and the patient of the relationship-19 claim is expected not to
            // appear.
            var page = Open<SubscriberTable>("/CM/subscribers");

            page.WaitForAssertion(() => Assert.Contains("Hank", page.Markup));
            Assert.Contains("/CM/patienthistory/S77", page.Markup);
            Assert.DoesNotContain("Jane", page.Markup);
        }
    }
}
