/*
 * Refreshes dashboard counters and charts for each subscribed product in the background and merges
 * the chart data into one combined record. SetQuery runs once: it reads four subscription flags,
 * builds a shared report-builder query and a query for each subscribed product, then starts a
 * worker that loops forever. On each loop with a valid license, CrunchIndexPageData asks each
 * subscribed query for counters and a pair of chart JSON strings and keeps the pairs in static
 * fields. CrunchReportBuilderIndexCharts then merges the first string of each pair by chart key
 * and saves the result through the shared query, after which Notify fires.
 * ForceCrunchIndexPageData runs the same pass on demand, and a flag plus a lock keep passes from
 * running at the same time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using ReportBuilderTool.Data.Models;
using Microsoft.AspNetCore.Identity;
using Serilog;
using Newtonsoft.Json;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Licensing;
using ReportBuilderTool.Services.SettingsOption;

namespace ReportBuilderTool.Services.GenericServices
{


    public static class InitIndex
    {
        /// <summary>
        /// Worker that hosts the endless refresh loop. StartThread creates it.
        /// </summary>
        private static BackgroundWorker _bgw;

        /// <summary>
        /// Set only after every query is built and the worker has started, so later SetQuery calls
        /// do nothing. If setup throws first, it stays false and the next call retries setup.
        /// </summary>
        private static bool _connected = false;

        /// <summary>
        /// Product query assigned only when its subscription flag is true, so it is null otherwise.
        /// Each use is guarded by that same flag.
        /// </summary>
        private static Data.Queries.IHipaaQuery _queryCM;

        private static Data.Queries.IHipaaQuery _queryCPM;

        private static Data.Queries.IHipaaQuery _queryEM;

        private static Data.Queries.IHipaaQuery _queryCS;

        /// <summary>
        /// Shared query handed to every product query and used to store the merged chart JSON.
        /// </summary>
        private static Data.Queries.ReportBuilderQuery _query;

        private static bool _cmSubscriped;

        private static bool _cpmSubscriped;

        private static bool _emSubscriped;

        private static bool _csSubscriped;

        /// <summary>
        /// Latest chart pair returned by the product. Only iCountersSp is read when merging. It
        /// stays (null, null) until the first pass, and the merge treats that as an empty list.
        /// </summary>
        private static (string iCountersSp, string driesPieSp) _cmCharts;

        private static (string iCountersSp, string driesPieSp) _cpmCharts;

        private static (string iCountersSp, string driesPieSp) _emCharts;

        private static (string iCountersSp, string driesPieSp) _csCharts;

        private static bool _forceCrunching = false;

        /// <summary>
        /// Checked before taking the lock, so a caller that finds a pass in progress returns at
        /// once instead of waiting for it.
        /// </summary>
        private static bool _isCrunching = false;

        private static object _lockObj = new object();

        /// <summary>
        /// Raised after each completed pass on whichever thread ran it, either the worker or a
        /// ForceCrunchIndexPageData caller, and while _lockObj is still held.
        /// </summary>
        public static event Action Notify;

        public static void SetQuery(IServiceProvider serviceProvider, UserManager<AppUser> userManager)
        {
            try
            {
                if (!_connected)
                {
                    _cmSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimMaster);
                    _cpmSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimPaymentMaster);
                    _emSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.EnrollmentMaster);
                    _csSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimStatus);

                    // The shared query must exist before the product queries, because each one
                    // receives it.
                    _query = InstantiateQueryRepo.GetReportBuilderQuery(userManager);
                    if (_cmSubscriped)
                    {
                        _queryCM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimMaster, _query);
                    }

                    if (_cpmSubscriped)
                    {
                        _queryCPM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimPaymentMaster, _query);
                    }

                    if (_emSubscriped)
                    {
                        _queryEM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.EnrollmentMaster, _query);
                    }

                    if (_csSubscriped)
                    {
                        _queryCS = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimStatus, _query);
                    }

                    // The worker starts before _connected is set. If StartThread throws, the catch
                    // below logs it and setup is retried on the next call.
                    StartThread(true);
                    _connected = true;
                }

            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, @"Error Generated From Service: {exFrom}. something went wrong while starting InitIndex background worker", typeof(InitIndex).ToString());
            }
        }

        private static void StartThread(bool firstAccess)
        {

            _bgw = new BackgroundWorker();
            _bgw.WorkerReportsProgress = false;
            _bgw.DoWork += (sender, eventArgs) =>
            {
                // The loop never exits, so the worker never completes. A failed or skipped pass
                // just waits for the next interval.
                while (true)
                {
                    PerformanceSettings pSettings = null;
                    // If the license is invalid, settings are not read, pSettings stays null and
                    // the loop waits the default 30 seconds.
                    if (LicenseValidation.IsLicenseValid())
                    {
                        try
                        {
                            pSettings = OptionReader.GetOptions<PerformanceSettings>("PerformanceSettings");
                            if (LicenseValidation.IsLicenseValid())
                            {
                                CrunchIndexPageData();
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Logger.Error(ex, @"Error Generated From Service: {exFrom}. something went wrong in InitIndex background worker", typeof(InitIndex).ToString());
                        }
                    }
                    // The interval is rounded to whole seconds and converted to milliseconds: 12.6
                    // becomes 13, which gives 13000 ms. A null pSettings (invalid license or a
                    // failed settings read) gives 30000 ms.
                    Thread.Sleep((int)Math.Round(pSettings?.DbLoadingInterval ?? 30) * 1000);

                }
            };


            _bgw.RunWorkerAsync();
        }


        /// <summary>
        /// Deserializes each product's counter-chart JSON, merges the charts by key across
        /// products, combines the entries inside each chart and stores the result. Errors are
        /// logged, and nothing is saved for that pass.
        /// </summary>
        private static void CrunchReportBuilderIndexCharts()
        {
            try
            {
                var cmPieObject = new List<ChartObject<string, List<ChartObject<string, object>>>>();
                // A null or empty string leaves the list empty. JSON that deserializes to null is
                // filtered out by the null checks further down.
                if (!string.IsNullOrEmpty(_cmCharts.iCountersSp))
                {
                    cmPieObject = JsonConvert.DeserializeObject<List<ReportBuilderTool.Data.ViewModels.ChartObject<string, List<ReportBuilderTool.Data.ViewModels.ChartObject<string, object>>>>>(_cmCharts.iCountersSp);
                }

                var cpmPieObject = new List<ChartObject<string, List<ChartObject<string, object>>>>();
                if (!string.IsNullOrEmpty(_cpmCharts.iCountersSp))
                {
                    cpmPieObject = JsonConvert.DeserializeObject<List<ReportBuilderTool.Data.ViewModels.ChartObject<string, List<ReportBuilderTool.Data.ViewModels.ChartObject<string, object>>>>>(_cpmCharts.iCountersSp);
                }


                var emPieObject = new List<ChartObject<string, List<ChartObject<string, object>>>>();
                if (!string.IsNullOrEmpty(_emCharts.iCountersSp))
                {
                    emPieObject = JsonConvert.DeserializeObject<List<ReportBuilderTool.Data.ViewModels.ChartObject<string, List<ReportBuilderTool.Data.ViewModels.ChartObject<string, object>>>>>(_emCharts.iCountersSp);

                }

                var csPieObject = new List<ChartObject<string, List<ChartObject<string, object>>>>();
                if (!string.IsNullOrEmpty(_csCharts.iCountersSp))
                {
                    csPieObject = JsonConvert.DeserializeObject<List<ReportBuilderTool.Data.ViewModels.ChartObject<string, List<ReportBuilderTool.Data.ViewModels.ChartObject<string, object>>>>>(_csCharts.iCountersSp);

                }

                // Union appends each product's list, skipping items equal to ones already
                // collected.
                List<ChartObject<string, List<ChartObject<string, object>>>> piesObjects = new List<ChartObject<string, List<ChartObject<string, object>>>>();
                if (cmPieObject != null && cmPieObject.Any())
                {
                    piesObjects = piesObjects.Union(cmPieObject).ToList();
                }

                if (cpmPieObject != null && cpmPieObject.Any())
                {
                    piesObjects = piesObjects.Union(cpmPieObject).ToList();
                }

                if (emPieObject != null && emPieObject.Any())
                {
                    piesObjects = piesObjects.Union(emPieObject).ToList();
                }

                if (csPieObject != null && csPieObject.Any())
                {
                    piesObjects = piesObjects.Union(csPieObject).ToList();
                }

                // If no product supplied any chart, nothing is saved this pass.
                if (piesObjects.Any())
                {
                    // Charts with a null entry list are dropped, because SelectMany below would
                    // throw on them.
                    piesObjects = piesObjects.Where(r => r.Value != null).ToList();
                    // Charts are grouped by key across products. Inside each chart, entries are
                    // grouped by the text after the first "--", so "A--Total" and "B--Total" both
                    // fall into group "Total".
                    var neededChartsObject = piesObjects.GroupBy(g => g.Key)?.Select(s =>
                        new ChartObject<string, List<ChartObject<string, object>>>()
                        {
                            Key = s.Key,
                            Value = s.SelectMany(v => v.Value)?.GroupBy(g => g.Key != null && g.Key.Contains("--") ? g.Key[(g.Key.IndexOf("--") + 2)..] : g.Key)?.Select(i =>
                            {
                                // The chart key must name an IndexPageChartsTypes member, ignoring
                                // case. Any other key throws, and the outer catch skips saving.
                                if ((IndexPageChartsTypes)Enum.Parse(typeof(IndexPageChartsTypes), s.Key, ignoreCase: true) != IndexPageChartsTypes.FilesAndPartnersCount)
                                {
                                    // Entries are summed as nullable longs, so 5 and 7 give 12 and
                                    // null values are skipped. Each value must be a boxed long or
                                    // null for the unboxing cast to succeed.
                                    return new ChartObject<string, object>()
                                    {
                                        Key = i.Key,
                                        Value = i.Sum(u => (long?)u?.Value)
                                    };
                                }
                                else
                                {
                                    // The per-source breakdown is kept instead of a sum.
                                    // "A--Files"=3 and "B--Files"=4 become Key "Files" with Value
                                    // [{A,3},{B,4}]. Every entry key here must contain "--", or
                                    // Substring throws.
                                    return new ChartObject<string, object>()
                                    {
                                        Key = i.Key.Contains("--") ? i.Key.Substring(i.Key.IndexOf("--") + 2) : i.Key,
                                        Value = i.Select(u => new ChartObject<string, object>()
                                        {
                                            Key = u.Key.Substring(0, u.Key.IndexOf("--")),
                                            Value = u?.Value
                                        }).ToList()
                                    };
                                }
                            })?.ToList()
                        }).ToList();


                    // Saved under a fixed chart type identifier for the ReportBuilder product,
                    // with an empty second argument.
                    string neededCharts = JsonConvert.SerializeObject(neededChartsObject);
                    string chartType = "bde94ee4-be11-43a0-9c29-835964605776";
                    _query.AddCrunchedDate(neededCharts, "", chartType, Product.ReportBuilder);
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, @"Error Generated From Service: {exFrom}. something went wrong while crunching HIPAA Dashboard index charts", typeof(InitIndex).ToString());
            }
        }

        /// <summary>
        /// Runs one full pass: counters for every subscribed product, then their charts, then the
        /// merge, which reads the chart fields just assigned, then Notify. If a product query
        /// throws, the rest of the pass is skipped, the outer catch logs it, and the chart fields
        /// keep their earlier values.
        /// </summary>
        private static void CrunchIndexPageData()
        {

            try
            {
                if (!_isCrunching)
                {
                    lock (_lockObj)
                    {
                        _isCrunching = true;
                        try
                        {
                        //Crunching Counters 
                        if (_cmSubscriped)
                        {
                            // The result is discarded here. Only the call itself takes effect.
                            _queryCM.GetIndexCounters(Product.ClaimMaster);
                        }

                        if (_cpmSubscriped)
                        {
                            _queryCPM.GetIndexCounters(Product.ClaimPaymentMaster);
                        }

                        if (_emSubscriped)
                        {
                            _queryEM.GetIndexCounters(Product.EnrollmentMaster);
                        }

                        if (_csSubscriped)
                        {
                            _queryCS.GetIndexCounters(Product.ClaimStatus);
                        }

                        if (_cmSubscriped)
                        {
                            _cmCharts = _queryCM.CrunchIndexPageCharts(Product.ClaimMaster);
                        }

                        if (_cpmSubscriped)
                        {
                            _cpmCharts = _queryCPM.CrunchIndexPageCharts(Product.ClaimPaymentMaster);
                        }

                        if (_emSubscriped)
                        {
                            _emCharts = _queryEM.CrunchIndexPageCharts(Product.EnrollmentMaster);
                        }

                        if (_csSubscriped)
                        {
                            _csCharts = _queryCS.CrunchIndexPageCharts(Product.ClaimStatus);
                        }

                        CrunchReportBuilderIndexCharts();
                        Notify?.Invoke();
                        }
                        finally
                        {
                            // Cleared even when the pass throws, so a failure does not block later
                            // passes.
                            _isCrunching = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, @"Error Generated From Service: {exFrom}. something went wrong while crunching index pages charts and counters", typeof(InitIndex).ToString());
            }
        }

        /// <summary>
        /// Runs a pass synchronously on the caller's thread. It returns without work if a pass is
        /// already marked as running. Called before SetQuery, all subscription flags are false, so
        /// no chart data is collected and nothing is saved, but Notify still fires.
        /// </summary>
        public static void ForceCrunchIndexPageData()
        {
            CrunchIndexPageData();
        }


    }
}
