/*
 * Brings the dashboard up once a user has signed in. ApplicationSetupServices checks the saved
 * server settings for the dashboard's own database entry. ReportBuilderProducts.Setup runs on a
 * thread-pool task: it updates that database when the setup options ask for it and writes success
 * back through the writable options. It then loads lookup data and hands the service provider,
 * user manager and hub address to the background trackers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Setup;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Hubs;
using ReportBuilderTool.Services.SettingsOption;
using ReportBuilderTool.Shared;
using System.Collections.Generic;

namespace ReportBuilderTool.Services.GenericServices
{
    public static class ApplicationSetupServices
    {
        // The setup wizard has run: ServersSettings names the dashboard's own database.
        public static bool ApplicationInitialized() =>
            OptionReader.GetOptions<List<ApplicationSettings>>(nameof(InstantiateQueryRepo.ServersSettings))
                .Any(s => s.ProductKey == Product.ReportBuilder.GetEnumDescription() && s.DatabaseInformationRecord != null);
    }

    public static class ReportBuilderProducts
    {
        // First signed-in render: creates the dashboard's database when the settings ask for it,
        // then starts the background workers over the product databases (each starts once).
        public static Task Setup(UserManager<AppUser> userManager, IWritableOptions<DbSetup> dbSetup, IServiceProvider serviceProvider)
        {
            return Task.Run(() =>
            {
                // UpdateDb forces a rerun, and FirstExecutionCompleted false means no update has
                // succeeded yet, so either flag starts the update.
                if (dbSetup.Value.UpdateDb || !dbSetup.Value.FirstExecutionCompleted)
                {
                    // Only a true result clears the flags, so a failed update, or a null query, is
                    // tried again on the next Setup.
                    if (InstantiateQueryRepo.GetReportBuilderQuery(userManager, serviceProvider)?.UpdateDb() == true)
                        dbSetup.Update(s =>
                        {
                            s.UpdateDb = false;
                            s.FirstExecutionCompleted = true;
                            // Written through IWritableOptions, which Program binds to
                            // appsettings.json, so the flags persist across restarts.
                            s.DbUpdatedOn = DateTime.Now;
                        });
                }

                // Resolved inside the task from the provider passed in, so that provider must be
                // able to supply a NavigationManager.
                var baseUri = serviceProvider.GetRequiredService<NavigationManager>().BaseUri;
                LookUp.LookUp.ReadData();
                FilesLogCount.SetQuery(serviceProvider, baseUri.TrimEnd('/') + NotificationHub.Path, userManager, baseUri);
                InitIndex.SetQuery(serviceProvider, userManager);
                ClaimsTracker.SetQuery(serviceProvider, userManager);
                PaidClaimsTracker.SetQuery(serviceProvider, userManager);
            });
        }
    }
}
