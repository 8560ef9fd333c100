using System;
using System.Collections.Generic;
using Coravel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Blazored.LocalStorage;
using ReportBuilderTool.Data;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.Setup;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Hubs;
using ReportBuilderTool.Services.Mappper;
using ReportBuilderTool.Shared;
using Serilog;
using Serilog.Formatting.Compact;

namespace ReportBuilderTool
{
    // Start of the HIPAA Dashboard (Blazor Server).
    public class Program
    {
        public static void Main(string[] args)
        {
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Information()
                .WriteTo.Console()
                .WriteTo.File(new CompactJsonFormatter(), "_SystemLogs.txt")
                .CreateLogger();

            var builder = WebApplication.CreateBuilder(args);
            builder.Host.UseSerilog();
            // wwwroot of referenced component libraries and the framework's scripts, also when run outside Development
            builder.WebHost.UseStaticWebAssets();
            AddServices(builder.Services, builder.Configuration);

            var app = builder.Build();
            // a dashboard whose database is set up gets it, and its first user, before anyone logs in
            if (ApplicationSetupServices.ApplicationInitialized())
                InstantiateQueryRepo.GetReportBuilderQuery(null)?.UpdateDb();
            if (!app.Environment.IsDevelopment())
                app.UseExceptionHandler("/Error");
            app.UseStaticFiles();
            app.UseRouting();
            app.UseAuthentication();
            app.UseAuthorization();
            app.UseAntiforgery();

            app.MapRazorPages();
            app.MapBlazorHub();
            app.MapHub<NotificationHub>(NotificationHub.Path);
            app.MapFallbackToPage("/_Host");

            // the daily import of the system log's errors into the Logs table
            app.Services.UseScheduler(scheduler => scheduler.Schedule<LogDailyTask>().Daily());

            app.Run();
        }

        public static void AddServices(IServiceCollection services, IConfiguration configuration)
        {
            // the Razor Pages (host page, login) sit under src/Pages
            services.AddRazorPages(o => o.RootDirectory = "/src/Pages");
            services.AddServerSideBlazor();
            services.AddSignalR();
            services.AddHttpContextAccessor();
            services.AddBlazoredLocalStorage();
            services.AddScheduler();
            services.AddTransient<LogDailyTask>();

            // the dashboard's database (ServersSettings entry "Report Builder"), through the engine it names
            services.AddDbContext<ReportBuilderDbContext>(options =>
            {
                var record = new DbConfigurationHandler().GetDatabaseConfiguration(Product.ReportBuilder).record;
                if (record != null) DbContextFactory.UseEngine(options, record);
            });
            services.AddIdentity<AppUser, IdentityRole>()
                .AddEntityFrameworkStores<ReportBuilderDbContext>()
                .AddDefaultTokenProviders();
            services.ConfigureApplicationCookie(o => o.LoginPath = "/login");
            AddPolicies(services);

            services.AddSingleton<DbContextFactory>();
            services.AddSingleton(new USMapper());
            services.AddScoped<AppState>();
            services.AddScoped<PopUpService>();
            services.AddScoped<PopUpMessageService>();
            services.AddScoped<LoaderStateService>();
            services.AddScoped<UserProfileChanges>();
            services.AddScoped<ReportFileService>();
            services.AddScoped<IReportBuilderQuery>(sp => InstantiateQueryRepo.GetReportBuilderQuery(sp.GetService<UserManager<AppUser>>(), sp));
            // the product query of the page's URL (/CM, /CPM, /EM, /CS)
            services.AddScoped<IHipaaQuery>(sp => InstantiateQueryRepo.GetProductQuery(sp, sp.GetRequiredService<AppState>().GetCurrentProduct(),
                                                   InstantiateQueryRepo.GetReportBuilderQuery(sp.GetService<UserManager<AppUser>>(), sp)));
            services.AddScoped(sp => InstantiateQueryRepo.GetProductdbContext(sp, sp.GetRequiredService<AppState>().GetCurrentProduct()));

            AddWritableOptions<DbSetup>(services, configuration, "DbSetup");
            AddWritableOptions<List<ApplicationSettings>>(services, configuration, "ServersSettings");
            AddWritableOptions<ClaimStatusOptions>(services, configuration, "ClaimStatusOptions");
        }

        // The pages' policies: each permission a user can be given is met by his claim of that name holding "True"; the
        // register form's permission switches need the right to change permissions, the users' menu (delete, password
        // reset) the right of either entry.
        public static void AddPolicies(IServiceCollection services) => services.AddAuthorizationCore(o =>
        {
            foreach (var permission in AccountSettingsModel.GetAccountClaims())
                o.AddPolicy(permission.SettingName, p => p.RequireClaim(permission.SettingName, "True"));
            o.AddPolicy("ClaimPrivilege", o.GetPolicy("UsersPrivilege"));
            o.AddPolicy("ViewDropDownMenu", p => p.RequireAssertion(c => c.User.HasClaim("UsersPrivilege", "True") || c.User.HasClaim("UsersPasswordReset", "True")));
        });

        public static void AddWritableOptions<T>(IServiceCollection services, IConfiguration configuration, string section) where T : class, new()
        {
            services.Configure<T>(configuration.GetSection(section));
            services.AddTransient<IWritableOptions<T>>(sp => new WritableOptions<T>(sp.GetRequiredService<IOptionsMonitor<T>>(), section, "appsettings.json"));
        }
    }
}
