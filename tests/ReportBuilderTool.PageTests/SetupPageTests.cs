/*
 * Drives the settings page, the server setup page and the setup wizard through bUnit and checks
 * what each writes to the working folder's appsettings.json, and for the wizard also to the Report
 * Builder database. The constructor refuses the licence and registers the server list as writable
 * options before any page is opened. Tests that edit the JSON file rely on the text captured when
 * the class is built, which Dispose writes back. They also rely on the collection that keeps them
 * from running beside other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Bunit;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Pages.SetupWizard;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Licensing;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // The settings tabs write the app's appsettings.json (the working folder's): no other test may read it meanwhile.
    [CollectionDefinition(nameof(SetupPageTests), DisableParallelization = true)]
    public class AppSettingsFile { }

    // Settings, server and database setup, and the setup wizard that App shows before the dashboard is set up.
    [Collection(nameof(SetupPageTests))]
    public class SetupPageTests : PageTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this snapshot is the file as it stood just
        /// before the current test.
        /// </summary>
        private readonly string _appSettings = File.ReadAllText("appsettings.json");

        public SetupPageTests()
        {
            // A refused licence leaves the products closed, which is why the wizard ends on the
            // licence step and not on the dashboard.
            LicenseValidation.Validate(false);
            // Pages get the server list as writable options bound to the ServersSettings section;
            // the configuration built here is empty.
            Program.AddWritableOptions<List<ApplicationSettings>>(Services, new ConfigurationBuilder().Build(), "ServersSettings");
        }

        /// <summary>
        /// These are the names of the two test databases, read from the connections of the contexts
        /// PageTestBase supplies; they are matched against table text, dropdown options and the
        /// JSON file.
        /// </summary>
        private string ProductDb => Product.Database.GetDbConnection().Database;
        private string BuilderDb => ReportBuilder.Database.GetDbConnection().Database;

        [Fact]
        public void SettingsTabSavesAChangeAndShowsItAgain()
        {
            var page = Open<Settings>("/settings");
            page.Find("#tab_content3 .panel_toolbox a").Click();
            // The field is found by its current value, so the test needs that tab of the file to
            // start with dashboard@localhost.
            page.Find("#tab_content3 input[value='dashboard@localhost']").Change("billing@example.com");
            page.Find("#tab_content3 button.btn-success").Click();

            Assert.Contains("billing@example.com", File.ReadAllText("appsettings.json"));
            // A fresh render carries no state from the first page, so the new value has to come
            // back from the saved settings.
            var again = Open<Settings>("/settings");
            Assert.NotEmpty(again.FindAll("#tab_content3 input[value='billing@example.com']"));
        }

        [Fact]
        public void ServerSetupListsTheServersAndTheDatabasesOfTheOneClicked()
        {
            var root = JsonNode.Parse(File.ReadAllText("appsettings.json"));
            // Single throws unless exactly one entry has the Claim Master key; pointing that entry
            // at the product test database makes its name appear in the server table.
            root["ServersSettings"].AsArray().Single(s => (string)s["ProductKey"] == "Claim Master")["DatabaseInformationRecord"]["DatabaseName"] = ProductDb;
            File.WriteAllText("appsettings.json", root.ToJsonString());

            var page = Open<ServerSetup>("/serversetup");
            Assert.Contains(ProductDb, page.Find("table").TextContent);
            page.FindAll("tr.server-row").Single(r => r.TextContent.Contains("Claim Master")).Click();

            // The databases of the clicked server arrive after the click, so the check is retried
            // until the Report Builder test database shows among the options.
            page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll($"#db-name option[value='{BuilderDb}']")));
        }

        [Fact]
        public async Task SetupWizardSavesTheDashboardAndProductDatabasesThenAsksForTheLicence()
        {
            var page = Open<SetupWizard>("/");
            // the page re-renders on its own after switch changes: find and fire in one go
            Task Do(Action step) => page.InvokeAsync(step);
            // Single fails when no button, or more than one, carries exactly this text.
            Task Press(string button) => Do(() => page.FindAll("button").Single(b => b.TextContent == button).Click());

            await Do(() => page.Find("#server-Type").Change("MySQL"));
            await Do(() => page.Find("#db-user-name").Input("hipaa"));
            await Do(() => page.Find("#db-password").Input("hipaa"));
            await Do(() => page.Find("#server-name").Input("127.0.0.1"));
            await Do(() => page.Find("#port").Input("3306"));
            await Press("Create HIPAA Dashboard Database");
            // After the dashboard database is created, the wizard lists the server's databases,
            // and the product test database is expected among them.
            page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll($"#db-name option[value='{ProductDb}']")));
            await Do(() => page.Find("#databasename").Input(BuilderDb));
            await Press("Create Database");
            page.WaitForAssertion(() => Assert.Contains(BuilderDb, page.Find("table").TextContent));
            await Do(() => page.Find("#product-name").Change("Claim Master"));
            await Do(() => page.Find("#db-name").Change(ProductDb));
            await Press("Add");
            page.WaitForAssertion(() => Assert.Contains(ProductDb, page.Find("table").TextContent));
            await Press("Ready To Submit");

            page.WaitForAssertion(() => Assert.Contains("Step 2 of 2", page.Markup));
            Assert.NotNull(page.Find("input[name='license_key']"));
            // Clearing the tracked entities makes the query below read the rows the wizard saved,
            // not copies this context already holds.
            ReportBuilder.ChangeTracker.Clear();
            var saved = ReportBuilder.ApplicationSettings.Include(s => s.DatabaseInformationRecord).ToList();
            Assert.Equal(BuilderDb, saved.Single(s => s.ProductKey == "Report Builder").DatabaseInformationRecord.DatabaseName);
            Assert.Equal(ProductDb, saved.Single(s => s.ProductKey == "Claim Master").DatabaseInformationRecord.DatabaseName);
            // written to appsettings.json (its servers read first), the engine named as the file holds it
            var servers = JsonNode.Parse(File.ReadAllText("appsettings.json"))["ServersSettings"].AsArray();
            // The engine is stored as the text chosen in the server type dropdown.
            Assert.Equal("MySQL", (string)servers.Single(s => (string)s["DatabaseInformationRecord"]["DatabaseName"] == ProductDb)["DatabaseInformationRecord"]["DbEngine"]);
        }

        // the tests write the app's appsettings.json: each leaves it as it found it
        protected override void Dispose(bool disposing)
        {
            // Dispose runs after every test, so the snapshot is restored even when the test
            // failed.
            File.WriteAllText("appsettings.json", _appSettings);
            base.Dispose(disposing);
        }
    }
}
