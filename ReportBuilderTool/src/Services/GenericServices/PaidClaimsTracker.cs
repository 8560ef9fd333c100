/*
 * Starts a background loop that watches the latest claim-payment load in the ClaimPaymentMaster
 * product and, when its date, time or user changes, runs the paid-claims update procedure through
 * the report-builder query. Static fields hold both queries and the last load seen between
 * iterations. SetQuery must run first; it starts the loop only when the product is subscribed, and
 * after a successful start later calls do nothing. The loop polls while the license is valid,
 * sleeping the configured interval between polls.
 */
using Microsoft.AspNetCore.Identity;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using Serilog;
using ReportBuilderTool.Services.Licensing;
using ReportBuilderTool.Services.SettingsOption;
using System;
using System.ComponentModel;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Services.GenericServices
{
    public static class PaidClaimsTracker
    {
	        private static bool _cpmSubscriped = false;
	        private static bool _connected = false;
	        private static BackgroundWorker _bgw;
	        private static IHipaaQuery _queryCPM;
	        private static IReportBuilderQuery _query;
	        /// <summary>
	        /// Starts at default values, so the first poll that returns any load counts as a
	        /// change.
	        /// </summary>
	        private static (DateTime dt, TimeSpan ts, int userId) _latestClaimPaymentDateTime;

	        public static void SetQuery(IServiceProvider serviceProvider, UserManager<AppUser> userManager)
	        {
		        try
		        {
			        if (!_connected)
			        {
				        _cpmSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimPaymentMaster);
				        if (_cpmSubscriped)
				        {
					        _query = InstantiateQueryRepo.GetReportBuilderQuery(userManager, null);
					        _queryCPM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimPaymentMaster, (ReportBuilderQuery)_query);
					        StartThread(true);
					        // Set only after a successful start, so an unsubscribed check is
					        // retried on the next call.
					        _connected = true;
				        }
			        }
		        }
		        catch (Exception ex)
		        {
			        Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. something went wrong while starting EdiTablesTracker background worker", typeof(PaidClaimsTracker).ToString());
		        }
            }

        private static void StartThread(bool firstRun)
        {
	        _bgw = new BackgroundWorker { WorkerReportsProgress = false };
	        _bgw.DoWork += async (sender, eventArgs) =>
	        {
		        while (LicenseValidation.IsLicenseValid())
		        {
			        PerformanceSettings options = null;
			        try
			        {
				        #region Service Start

				        // Settings are reread on every iteration, so a changed interval takes
				        // effect without a restart.
				        options = OptionReader.GetOptions<PerformanceSettings>(nameof(PerformanceSettings));
				        var latestClaim = _queryCPM.GetLatestClaimPaymentLoadDateTime();
				        if (_latestClaimPaymentDateTime.userId != latestClaim.userId
				            || _latestClaimPaymentDateTime.dt != latestClaim.dt
				            || _latestClaimPaymentDateTime.ts != latestClaim.ts)
				        {
					        // The procedure receives the previously stored date and time; on the
					        // first change those are DateTime.MinValue and TimeSpan.Zero.
					        await _query.ExecuteUpdatePaidClaimsTrackerSP(
						        _latestClaimPaymentDateTime.dt,
						        _latestClaimPaymentDateTime.ts);
					        _latestClaimPaymentDateTime = latestClaim;
				        }
				        #endregion
			        }
			        catch (Exception ex)
			        {
				        Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. something went wrong in Paid Claims Tracker background worker", typeof(PaidClaimsTracker).ToString());
			        }
                // The interval is rounded to whole seconds and converted to milliseconds, so 45
                // gives 45000; if settings failed to load, 30 seconds is used.
                System.Threading.Thread.Sleep(Convert.ToInt32(Math.Round(options?.DbLoadingInterval ?? 30)) * 1000);
		        }
	        };
            _bgw.RunWorkerAsync();
        }
    }
}
