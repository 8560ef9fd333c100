using System;
using System.Linq;
using System.Security.Claims;
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using ReportBuilderTool.Data;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Shared;
using Xunit;

// Page tests point shared settings (the Claim Master entry of InstantiateQueryRepo.ServersSettings) at their own
// database: the classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportBuilderTool.PageTests
{
    // Renders pages of the dashboard (behind the licence gate, as App hands them out) over a product database and a
    // Report Builder database that each test class creates in MariaDB (127.0.0.1, user hipaa).
    public abstract class PageTestBase : BunitContext
    {
        protected readonly HipaaSuiteDbContext Product;
        protected readonly ReportBuilderDbContext ReportBuilder;
        // the signed-in user: tester@example.com with every permission
        protected readonly BunitAuthenticationStateProvider Auth = new("tester@example.com",
            claims: AccountSettingsModel.GetAccountClaims().Select(p => new Claim(p.SettingName, "True")));

        protected PageTestBase()
        {
            var suffix = Guid.NewGuid().ToString("N")[..8];
            Product = new HipaaSuiteDbContext(new DbContextOptionsBuilder<HipaaSuiteDbContext>().UseMySQL(Cs("rbt_product_" + suffix)).Options);
            ReportBuilder = new ReportBuilderDbContext(new DbContextOptionsBuilder<ReportBuilderDbContext>().UseMySQL(Cs("rbt_builder_" + suffix)).Options);
            CreateTables(Product);
            CreateTables(ReportBuilder);

            JSInterop.Mode = JSRuntimeMode.Loose;
            // the classes' databases are made side by side: a page's first query may take seconds
            DefaultWaitTimeout = TimeSpan.FromSeconds(10);
            var reportBuilderQuery = new ReportBuilderQuery(ReportBuilder, null);
            Services.AddSingleton(Product);
            Services.AddSingleton(ReportBuilder);
            Services.AddLogging();
            Services.AddDataProtection();
            Services.AddIdentityCore<AppUser>().AddEntityFrameworkStores<ReportBuilderDbContext>().AddDefaultTokenProviders();
            Services.AddSingleton<IReportBuilderQuery>(reportBuilderQuery);
            Services.AddSingleton<IHipaaQuery>(new HippaQuery(Product, reportBuilderQuery, null, null, null));
            Services.AddScoped<AppState>();
            Services.AddScoped<LoaderStateService>();
            Services.AddScoped<PopUpService>();
            Services.AddScoped<PopUpMessageService>();
            Services.AddSingleton<IHttpContextAccessor, HttpContextAccessor>();
            Services.AddCascadingAuthenticationState();
            Services.AddSingleton<AuthenticationStateProvider>(Auth);
            // the program's authorization in place of bUnit's placeholder
            Services.RemoveAll<IAuthorizationService>();
            Program.AddPolicies(Services);
        }

        // The product tables are wide (the 276/277 header alone has 100+ text columns): MariaDB creates them only
        // with innodb_strict_mode off, so the database is made first and the tables on a connection set that way.
        private static void CreateTables(DbContext context)
        {
            var creator = context.GetService<IRelationalDatabaseCreator>();
            creator.Create();
            context.Database.OpenConnection();
            context.Database.ExecuteSqlRaw("SET SESSION innodb_strict_mode = 0");
            creator.CreateTables();
        }

        private static string Cs(string database) => $"Server=127.0.0.1;Port=3306;Database={database};Uid=hipaa;Pwd=hipaa;";

        // Opens the page as the router would for this address, with the logged-in user's profile cascaded as App does.
        protected IRenderedComponent<TPage> Open<TPage>(string uri, Action<ComponentParameterCollectionBuilder<TPage>> parameters = null)
            where TPage : IComponent
        {
            // The app reads through fresh contexts: what the test seeded is not tracked any more.
            Product.ChangeTracker.Clear();
            ReportBuilder.ChangeTracker.Clear();
            Services.GetRequiredService<NavigationManager>().NavigateTo(uri);
            var profile = new AppUserViewModel { UserId = "u1", UserEmail = "tester@example.com", FirstName = "Test" };
            return Render<TPage>(p =>
            {
                p.AddCascadingValue(profile);
                parameters?.Invoke(p);
            });
        }

        // The art the page names lies in wwwroot (the page's base href is "/").
        protected static void AssertArtInWwwroot<TPage>(IRenderedComponent<TPage> page) where TPage : IComponent =>
            Assert.All(page.FindAll("img").Select(i => i.GetAttribute("src").TrimStart('/')), src => Assert.True(System.IO.File.Exists(System.IO.Path.Combine(AppContext.BaseDirectory, "../../../../../ReportBuilderTool/wwwroot", src)), src));

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Product.Database.EnsureDeleted();
                ReportBuilder.Database.EnsureDeleted();
            }
            base.Dispose(disposing);
        }
    }
}
