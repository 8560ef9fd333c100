/*
 * Covers a product's landing page, the licence wizard's refusal path and App's fallback to the
 * licence page. The home test seeds a cached chart row in the Report Builder database instead of
 * product rows, so the chart comes from that cache. The licence test relies on the licence
 * server's answer and allows ten seconds for the page to show it. The App test registers the
 * configuration, profile and setup services that App needs beyond the base class.
 */
using System;
using System.Linq;
using System.Security.Claims;
using Bunit;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Pages.ClaimMaster;
using ReportBuilderTool.Data.Setup;
using ReportBuilderTool.Pages.Licensing;
using ReportBuilderTool.Services;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // A product's home page and the licence page that App shows while the dashboard is not licensed.
    public class HomeAndLicensePageTests : PageTestBase
    {
        [Fact]
        public void ClaimMasterHomeDrawsTheCrunchedPartnerChart()
        {
            // The cache row is stored under a fixed chart id. ChartObject is a JSON list of
            // key/value pairs whose value pairs a partner with a count, so the count 5 is expected
            // to reach the drawn chart as [5].
            ReportBuilder.CachingModels.Add(new CachingModel
            {
                ChartId = Guid.Parse("8f76d425-379e-4aa6-bcf5-36772e561b8c"), Product = ReportBuilderTool.Services.Enums.Product.ClaimMaster, CreatedOn = DateTime.Now,
                ChartObject = "[{\"Key\":\"TopPartnerPerOutgoingFiles\",\"Value\":[{\"Key\":\"Acme Clearing\",\"Value\":5}]}]",
                LatestCounts = "[]"
            });
            ReportBuilder.SaveChanges();

            // the chart is drawn after the page's first query: wait for it
            Open<CMIndex>("/CM").WaitForAssertion(() =>
            {
                var chart = JSInterop.Invocations["DrawChart"]
                    .Select(i => System.Text.Json.JsonSerializer.Serialize(i.Arguments[1]))
                    .Single(json => json.Contains("Acme Clearing"));
                Assert.Contains("[5]", chart.Replace(" ", ""));
            });
        }


        [Fact]
        public void LicencePageRefusesAKeyTheLicenceServerRejects()
        {
            // Called with false before the wizard renders. The test then expects a refused key to
            // be reported through an alert-error element.
            ReportBuilderTool.Services.Licensing.LicenseValidation.Validate(false);
            var page = Open<LicenseWizard>("/");

            page.Find("input[name='license_key']").Change("AAAA-BBBB-CCCC-DDDD");
            page.Find("a.btn-success").Click();

            page.WaitForAssertion(() => Assert.Contains("alert-error", page.Markup), TimeSpan.FromSeconds(10));
        }

        [Fact]
        public void AppWithTheCookieOfAUserNoLongerThereShowsTheLicencePage()
        {
            var configuration = new ConfigurationBuilder().Build();
            Services.AddSingleton<IConfiguration>(configuration);
            Services.AddScoped<UserProfileChanges>();
            // Binds DbSetup as writable options to the "DbSetup" section of the empty
            // configuration, through the program's own helper.
            Program.AddWritableOptions<DbSetup>(Services, configuration, "DbSetup");
            // A cookie-authenticated user whose name matches no account in the new Report Builder
            // database. App is expected to fall back to the licence page, recognised by its
            // license_key field.
            Services.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext
                { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "gone@example.com") }, "Cookies")) };

            var app = Render<App>();

            app.WaitForAssertion(() => Assert.Contains("license_key", app.Markup));
        }
    }
}
