/*
 * Polls the ClaimMaster database on a background worker for as long as the license stays valid.
 * When the latest claim record changes, it runs four stored procedures with the previously
 * recorded claim's date and time, then records the new latest claim. SetQuery must run first: it
 * checks the subscription, builds the two query objects that the loop shares through static
 * fields, and starts the worker. Errors in a cycle are logged, and the loop continues after a
 * pause.
 */
using System;
using System.ComponentModel;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Services.SettingsOption;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Licensing;
using Microsoft.AspNetCore.Identity;
using Serilog;
using System.Threading;

namespace ReportBuilderTool.Services.GenericServices
{
    public static class ClaimsTracker
    {
        private static bool _cmSubscriped = false;
        private static bool _connected = false;

        private static BackgroundWorker _bgw;

        private static IHipaaQuery _queryCM;
        private static IReportBuilderQuery _query;
        /// <summary>
        /// Starts at its default value (minimum date, zero time, id 0), so the first poll normally
        /// sees a change and passes that default date and time to the procedures.
        /// </summary>
        private static (DateTime date, TimeSpan time, int id) _latestClaimAdded;                                         //latest added claim  <Date, Time, UniqueId>


        public static void SetQuery(IServiceProvider serviceProvider, UserManager<AppUser> userManager)
        {
            try
            {
                // _connected becomes true only after a subscribed start, so later calls do not
                // start a second worker; while unsubscribed, each call checks the subscription
                // again.
                if (_connected == false)
                {
                    _cmSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimMaster);
                    if (_cmSubscriped == true)
                    {
                        _query = InstantiateQueryRepo.GetReportBuilderQuery(userManager, null);
                        // The cast requires _query to be a ReportBuilderQuery; if it is not, the
                        // exception is caught and logged below.
                        _queryCM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimMaster, (ReportBuilderQuery)_query);

                        StartThread(true);
                        _connected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. something went wrong while starting EdiTablesTracker background worker", typeof(ClaimsTracker).ToString());
            }
        }


        private static void StartThread(bool firstRun)
        {
            _bgw = new BackgroundWorker
            {
                WorkerReportsProgress = false
            };
            _bgw.DoWork += async (sender, eventArgs) =>
            {
                // Once the license check fails, the loop exits and the worker ends; nothing here
                // restarts it.
                while (LicenseValidation.IsLicenseValid() == true)
                {
                    PerformanceSettings perfSetting = null;
                    try
                    {
                        perfSetting = OptionReader.GetOptions<PerformanceSettings>("PerformanceSettings", "appsettings.json");

                        //query the latest claim added to the database then get the date, time to determine if different from last latest claim added
                        //if they are the same, then no new claims, if different then there are new claims
                        var latestClaimInDatabase = _queryCM.GetLatestClaimRecords();
                        if (_latestClaimAdded.id != latestClaimInDatabase.id || _latestClaimAdded.date != latestClaimInDatabase.date || _latestClaimAdded.time != latestClaimInDatabase.time)
                        {
                            // The procedures are awaited in order. If any of them throws,
                            // _latestClaimAdded is left unchanged, so the next cycle runs all four
                            // again from the same point.
                            await _query.ExecuteUpdateClaimsTrackerSP(_latestClaimAdded.date, _latestClaimAdded.time);
                            await _query.ExecuteClaimConcatProcCodesSP(_latestClaimAdded.date, _latestClaimAdded.time);
                            await _query.ExecuteClaimConcatDiagCodesSP(_latestClaimAdded.date, _latestClaimAdded.time);
                            await _query.ExecuteClaimConcatRevCodesSP(_latestClaimAdded.date, _latestClaimAdded.time);
                            _latestClaimAdded = latestClaimInDatabase;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. something went wrong in Paid Claims Tracker background worker", typeof(ClaimsTracker).ToString());
                    }

                    // If reading the settings failed, perfSetting is null and the pause is 30
                    // seconds; an interval of 2.6 rounds to 3, giving 3000 ms.
                    Thread.Sleep((int)Math.Round(perfSetting?.DbLoadingInterval ?? 30) * 1000);
                } 
            };
            _bgw.RunWorkerAsync();
        }
    }
}
