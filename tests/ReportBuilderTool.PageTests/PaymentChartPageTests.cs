/*
 * Opens Claim Payment Master pages over the Report Builder database and checks counters, drawn
 * charts, error pop-ups and the JS setup of a grouped table. Charts are checked through the
 * DrawChart calls that bUnit records. DrawnCharts serializes each call's data argument with spaces
 * removed, and Drawn polls that list for up to 30 seconds because charts come after the first
 * render. Two tests cover reports whose SQL cannot run on this database and check how the page
 * behaves then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Pages.ClaimPaymentMaster;
using ReportBuilderTool.Services.GenericServices;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // Claim Payment Master: the home page, the charts and the two remit reports, over the Report Builder database.
    public class PaymentChartPageTests : PageTestBase
    {
        /// <summary>
        /// ToArray copies the recorded calls before they are enumerated, because the renderer may
        /// add calls meanwhile. Removing spaces also affects strings, so 'Remit House' is matched
        /// as 'RemitHouse'.
        /// </summary>
        private IEnumerable<string> DrawnCharts() =>
            JSInterop.Invocations["DrawChart"].ToArray().Select(i => JsonSerializer.Serialize(i.Arguments[1]).Replace(" ", ""));

        // Charts are drawn after their page rendered: wait until one drawn matches.
        private bool Drawn(Func<string, bool> match) => SpinWait.SpinUntil(() => DrawnCharts().Any(match), TimeSpan.FromSeconds(30));

        [Fact]
        public void HomeShowsTheCrunchedCountersAndCharts()
        {
            // Two cache rows under fixed chart ids. One holds incoming file counts keyed 0 and 1
            // (6 and 4), the other the top partner by incoming files.
            ReportBuilder.CachingModels.AddRange(
                new CachingModel
                {
                    ChartId = Guid.Parse("a6c18704-bf40-428d-9b7d-f891701f672c"), Product = ReportBuilderTool.Services.Enums.Product.ClaimPaymentMaster, CreatedOn = DateTime.Now, LatestCounts = "[]",
                    ChartObject = "[{\"Key\":\"Incoming Files\",\"Value\":[{\"Key\":0,\"Value\":6},{\"Key\":1,\"Value\":4}]}]"
                },
                new CachingModel
                {
                    ChartId = Guid.Parse("5c1ee3e0-1c2e-42ba-886f-16396661ad87"), Product = ReportBuilderTool.Services.Enums.Product.ClaimPaymentMaster, CreatedOn = DateTime.Now, LatestCounts = "[]",
                    ChartObject = "[{\"Key\":\"TopPartnerPerIncomingFiles\",\"Value\":[{\"Key\":\"Remit House\",\"Value\":6}]}]"
                });
            ReportBuilder.SaveChanges();

            var page = Open<CPMIndex>("/CPM");

            page.WaitForAssertion(() => Assert.Contains("Incoming Files", page.Find(".counter-card__title").TextContent));
            // The counter shows the value under key 0, which is 6. Against the value under key 1,
            // which is 4, (6 − 4) / 4 gives the expected 50.0% change.
            Assert.Equal("6", page.Find(".counter-card__count").TextContent);
            Assert.Contains("50.0% From Yesterday", page.Find(".count_top").TextContent);
            Assert.True(Drawn(json => json.Contains("RemitHouse") && json.Contains("[6]")));
        }

        [Fact]
        public void ChartsCountThePaidClaimsPerOutcomeAndThePayersDeniedAmounts()
        {
            // Four paid claims: two with no amounts set, one with a pending charged amount after
            // adjustment, and one for a second payer with a pending amount of 50.
            ReportBuilder.PaidClaimAccumulator.AddRange(
                new PaidClaimAccumulator { ClaimNo = "F1", PayerName = "Blue Payer" },
                new PaidClaimAccumulator { ClaimNo = "F2", PayerName = "Blue Payer" },
                new PaidClaimAccumulator { ClaimNo = "W1", PayerName = "Blue Payer", PayerPendingChargedAmountAfterAdj = 10 },
                new PaidClaimAccumulator { ClaimNo = "D1", PayerName = "Red Payer", PayerPendingAmount = 50 });
            ReportBuilder.SaveChanges();

            Open<ChartsCPM>("/CPM/charts");

            Assert.True(Drawn(json => json.Contains("\"FullyPaidClaims\"")));
            // Last is used because the chart may be drawn more than once, and the latest drawing
            // carries the final counts.
            var paid = DrawnCharts().Last(json => json.Contains("\"FullyPaidClaims\""));
            Assert.Contains("[\"overpaidcount\",\"incorrectpaidclaims\",\"deniedcount\",\"FullyPaidClaims\"]", paid);
            // Counts follow the label order above: 0 overpaid, 1 incorrectly paid, 1 denied and 2
            // fully paid, matching the four seeded claims.
            Assert.Contains("[0,1,1,2]", paid);
            // The second chart shows the denied amount per payer. Only the second payer has an
            // amount, 50.
            Assert.True(Drawn(json => json.Contains("RedPayer") && json.Contains("50")));
        }

        // The report's given SQL is SQL Server's (OUTER APPLY, STDEV, [dbo]): on MariaDB the page says it could not load it.
        [Fact]
        public void PayerResponseStatisticsSayWhenTheReportCannotBeRead()
        {
            var shown = new List<string>();
            // Collects pop-up messages so the page's error text can be checked. It is subscribed
            // before Open so that no message is missed.
            Services.GetRequiredService<PopUpService>().OnShow += (type, message) => shown.Add(message);

            Open<PayerResponseStatisticsReport>("/CPM/payerresponsestatisticsreport");

            Assert.True(SpinWait.SpinUntil(() => shown.Any(m => m.StartsWith("Could Not Retrieve Payer Response Statistics Report")), TimeSpan.FromSeconds(10)));
        }

        // Likewise SQL Server's SQL: the table stays empty and the row grouping is started without data.
        [Fact]
        public void RemitsPerProviderAndPayerStartTheGroupedTable()
        {
            var page = Open<ProviderPayerRemitsReceived>("/CPM/providerpayerremits");

            // Waits on the JS call rather than on the markup, because the table is started through
            // JS interop.
            Assert.True(SpinWait.SpinUntil(() => JSInterop.Invocations["InitRowGroupDataTable"].Any(), TimeSpan.FromSeconds(10)));
            // The arguments are expected to be the table element's id, then 0 and false. The empty
            // tbody shows that no rows came back.
            Assert.Equal(new object[] { page.Find("table").Id, 0, false }, JSInterop.Invocations["InitRowGroupDataTable"].Single().Arguments);
            Assert.Empty(page.FindAll("tbody tr"));
        }
    }
}
