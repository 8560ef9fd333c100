/*
 * Shows the claim master statistics page: a US state density map and age and gender bar charts. On
 * first render it loads each chart's cached result by id, crunches any chart with no cache, and
 * queues charts whose stored table counts call for a rerun. Queued charts are shown through a
 * "Crunch Data" button, and a static crunch notification reloads one chart when another session
 * finishes crunching. The `_currentUserCrunching` flag links the two paths: this page's own crunch
 * sets it, and the next notification is then skipped.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Caching;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.ClaimMaster
{
    /// <summary>
    /// Component built by hand in `BuildRenderTree`, reached at this route.
    /// </summary>
    [Route("/CM/claimmasterstatistics")]
    public class CMCharts : OwningComponentBase, IDisposable
    {
        [Inject] private IServiceProvider _serviceProvider { get; set; }
        [Inject] private LoaderStateService _loaderService { get; set; }
        [Inject] private PopUpService _popUpService { get; set; }
        /// <summary>
        /// Assigned from `ScopedServices` on every render, not injected, so it is null until the
        /// first `OnAfterRenderAsync` runs.
        /// </summary>
        public UserManager<AppUser> _userManager = null;
        [CascadingParameter] private ErrorHandling Error { get; set; }

        /// <summary>
        /// Fixed ids per chart type, used both as the cache and crunch key and as the key into
        /// `_chartsData`.
        /// </summary>
        private readonly Dictionary<CachedChartsType, string> _chartsId = new()
        {
            {CachedChartsType.PatientState, "f3c9aab6-8831-42c9-a57f-a5931a35ccb1"}, //patient-state
            {CachedChartsType.Age, "c73bb563-60d2-4bff-b19b-66ca66104556"}, //age
            {CachedChartsType.Gender, "d2b2300a-1633-4388-b732-25486236ca37"}, //gender
        };
        private List<ChartValModel> _patientStateChartData = new();
        /// <summary>
        /// Age and gender results keyed by chart id; Key holds the x labels and Value.Key holds the
        /// counts. An entry can be null after a failed crunch.
        /// </summary>
        private Dictionary<string, ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>> _chartsData = new();
        /// <summary>
        /// Charts to rerun through the button: stale on load or failed when crunched.
        /// </summary>
        private List<CachedChartsType> _chartsNeedCrunching = new();
        private bool _showForceCrunch = false;
        /// <summary>
        /// True after this page crunched, so that the next notification is ignored.
        /// </summary>
        private bool _currentUserCrunching = false;
        /// <summary>
        /// Replaced by the live map component through the reference capture in `BuildRenderTree`.
        /// </summary>
        public Charts.USDensityChart USDensity = new();
        public IReportBuilderQuery _rQuery { get; set; }

        protected override void OnInitialized()
        {
            // Static event; it must be removed in `Dispose` or the handler outlives the page.
            ConnectedUserService.NotifyChartCrunching += OnNofiy;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            try
            {
                // Resolved before the `firstRender` check, so every render re-resolves these from
                // the component's own scope.
                _rQuery = ScopedServices.GetRequiredService<IReportBuilderQuery>();
                _userManager = ScopedServices.GetRequiredService<UserManager<AppUser>>();
                
                if (firstRender)
                {
                    //Show Loader
                    _loaderService.Show("Generating Report, Please Wait!");

                    // Charts load one after another; a missing cache crunches inline before the
                    // next chart is read.
                    foreach (var id in _chartsId)
                    {
                        //Get chart Cached Data
                        var chartCachedData = await Task.Run(() => { return _rQuery.GetCrunchedChartData(id.Value); });
                        // A freshly crunched chart has no stored counts to check, so the staleness
                        // test is skipped for it.
                        if (chartCachedData is null)
                        {
                            //Crunch chart Report Now
                            await Crunching(id.Key);
                            continue;
                        }

                        //Fill Chart Data
                        if (id.Key == CachedChartsType.PatientState)
                            _patientStateChartData = JsonConvert.DeserializeObject<List<ChartValModel>>(chartCachedData.ChartObject);
                        else
                            _chartsData[id.Value] = JsonConvert.DeserializeObject<ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>>(chartCachedData.ChartObject);

                        //Check Recrunching
                        var latestTablesCount = JsonConvert.DeserializeObject<List<ChartObject<string, int>>>(chartCachedData.LatestCounts);
                        // Stored counts flattened into a table-name map; a repeated key keeps its
                        // last value.
                        Dictionary<string, int> tablesCount = new();
                        latestTablesCount.ForEach(t =>
                        {
                            tablesCount[t.Key] = t.Value;
                        });

                        // Queued when AllowCrunching is true; otherwise queued only if
                        // `ValidateCrunchedData` returns true for the stored counts.
                        if ((!chartCachedData.AllowCrunching && CachingService.ValidateCrunchedData(tablesCount, _serviceProvider)) || chartCachedData.AllowCrunching)
                            _chartsNeedCrunching.Add(id.Key);
                    }

                    //Check After Crunching is not required
                    _showForceCrunch = _chartsNeedCrunching.Count > 0;
                    // State changed after rendering, so a re-render must be requested explicitly.
                    StateHasChanged();

                    //Hide Loader
                    _loaderService.Hide();
                }
            }
            catch (Exception ex)
            {
                // All failures on this page are reported under the `PatientState` type name.
                Error.ProcessError(ex, typeof(PatientState).ToString());
                _loaderService.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ConnectedUserService.NotifyChartCrunching -= OnNofiy;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Async void event handler, so all exceptions are caught here.
        /// </summary>
        private async void OnNofiy()
        {
            try
            {
                //Check if notified user is the dashboard creator
                if (_currentUserCrunching)
                {
                    //Default
                    _currentUserCrunching = false;
                    // The flag is reset here, so only the one notification that follows this
                    // page's own crunch is skipped.
                    return;
                }

                //Get Current Chart Id
                var currentChartId = ConnectedUserService.CachedChartType;
                //Refresh Charts
                var chartCachedData = _rQuery.GetCrunchedChartData(_chartsId[currentChartId]);
                // Cache still empty for that chart: inform and leave the charts as they were.
                if (chartCachedData is null)
                {
                    _popUpService.Show(PopupStateType.info, "No Chart For This ID");
                    return;
                }

                // Marshalled to the renderer's context because the notification may arrive on
                // another thread.
                await InvokeAsync(async () =>
                {
                    //Fill Chart Data
                    if (currentChartId == CachedChartsType.PatientState)
                        _patientStateChartData = JsonConvert.DeserializeObject<List<ChartValModel>>(chartCachedData.ChartObject);
                    else
                        _chartsData[_chartsId[currentChartId]] = JsonConvert.DeserializeObject<ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>>(chartCachedData.ChartObject);

                    //Uncheck Re-Crunching
                    _chartsNeedCrunching.Remove(currentChartId);
                    _showForceCrunch = _chartsNeedCrunching.Count > 0;
                    // The map redraws only through `UpdateChart`, so it gets its model pushed
                    // directly; the XY charts pick up new data on re-render.
                    if (currentChartId == CachedChartsType.PatientState)
                    {
                        USDensity._chartModel = _patientStateChartData;
                        await USDensity.UpdateChart();
                    }
                    StateHasChanged();
                });
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(PatientState).ToString());
            }
        }

        //Helpers
        private void PopupError(string chart)
        {
            _popUpService.Show(PopupStateType.error, "An error occurred during " + chart + " report generation, Please contact support team");
        }

        private void PopupInfo(string chart)
        {
            _popUpService.Show(PopupStateType.info, "No data found for " + chart + " report generation");
        }
        /// <summary>
        /// Runs the crunch on the thread pool and deserializes its JSON. Null means failure, so an
        /// error popup is shown and false returned. An empty list still counts as success, with an
        /// info popup.
        /// </summary>
        private async Task<bool> PatientStateCrunch()
        {
            _patientStateChartData = await Task.Run(() =>
            {
                return JsonConvert.DeserializeObject<List<ChartValModel>>(CrunchingService.CrunchData(_serviceProvider, _userManager, _chartsId[CachedChartsType.PatientState]));
            });
            if (_patientStateChartData == null)
            {
                PopupError("Patient State");
                return false;
            }
            if (_patientStateChartData != null && _patientStateChartData.Count == 0)
                PopupInfo("Patient State");
            return true;
        }

        /// <summary>
        /// Same contract as `PatientStateCrunch` for the XY charts. The result is stored even when
        /// null, so the render code sees a null entry.
        /// </summary>
        private async Task<bool> ChartCrunch(CachedChartsType chartType)
        {
            string chartId = _chartsId[chartType];
            // Any other type gets an empty name in the popup text.
            string chartName = chartType is CachedChartsType.Age ? "Age" : chartType is CachedChartsType.Gender ? "Gender" : "";

            _chartsData[chartId] = await Task.Run(() =>
            {
                return JsonConvert.DeserializeObject<ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>>(CrunchingService.CrunchData(_serviceProvider, _userManager, chartId));
            });
            if (_chartsData[chartId] == null)
            {
                PopupError(chartName);
                return false;
            }
            // "No data" means no x labels, for example an empty Key list.
            if (_chartsData[chartId] != null && !_chartsData[chartId].Key.Any())
                PopupInfo(chartName);

            return true;
        }

        //Crunch Method: if input param = null, then run all crunching
        private async Task Crunching(CachedChartsType? chartId = null)
        {
            //Check if all need crunching chats or one chart only
            bool crunchingResult = false;
            // With a type, one chart is crunched and added to the queue on failure without
            // duplicates. With null, every queued chart is rerun and each success is removed.
            if (chartId is not null)
            {
                if (chartId == CachedChartsType.PatientState)
                {
                    crunchingResult = await PatientStateCrunch();
                }
                else
                {
                    crunchingResult = await ChartCrunch(chartId.Value);
                }

                //Save not-succeeded-crunching for later retry
                if (!crunchingResult && !_chartsNeedCrunching.Any(c => c == chartId.Value))
                    _chartsNeedCrunching.Add(chartId.Value);
            }
            else
            {
                // Iterates a copy because successes are removed from `_chartsNeedCrunching` inside
                // the loop.
                var chartsNeedCrunching = new List<CachedChartsType>(_chartsNeedCrunching);
                foreach (var id in chartsNeedCrunching)
                {
                    if (id == CachedChartsType.PatientState)
                    {
                        crunchingResult = await PatientStateCrunch();
                    }
                    else
                    {
                        crunchingResult = await ChartCrunch(id);
                    }

                    //Remove Succeeded Crunched Chart
                    if (crunchingResult)
                        _chartsNeedCrunching.Remove(id);
                }
            }

            // Set after any crunch, successful or not, including the inline crunches done on first
            // load.
            _currentUserCrunching = true;
        }

        /// <summary>
        /// Button handler: reruns all queued charts, keeps the button visible while failures
        /// remain, and refreshes the map.
        /// </summary>
        private async Task CrunchRequest()
        {
            try
            {
                _loaderService.Show("Generating Report, Please Wait!");

                //Crunch
                await Crunching();

                //Uncheck Re-Crunching
                _showForceCrunch = _chartsNeedCrunching.Count > 0;
                // The map component holds its own model, so it is reassigned before `UpdateChart`.
                USDensity._chartModel = _patientStateChartData;
                await USDensity.UpdateChart();

                await InvokeAsync(() => { StateHasChanged(); });

                _loaderService.Hide();
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(PatientState).ToString());
                // The loader is also hidden on failure so the page is not left blocked.
                _loaderService.Hide();
            }
        }

        /// <summary>
        /// Sequence numbers are fixed constants so the diff stays stable across renders; a new
        /// element needs a new number.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Claim Master Statistics</h3>\r\n\r\n\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "row");

            //Crunch Button
            builder.OpenElement(3, "input");
            builder.AddAttribute(4, "type", "button");
            builder.AddAttribute(5, "class", "btn btn-danger btn-lg btn-round float-right");
            builder.AddAttribute(6, "style", "margin-bottom:30px");
            builder.AddAttribute(7, "value", "Crunch Data");
            // The button stays rendered and is only hidden, so its handler exists whenever there
            // is work queued.
            builder.AddAttribute(8, "hidden", !_showForceCrunch);
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CrunchRequest));
            builder.CloseElement();
            builder.AddMarkupContent(10, "\r\n\r\n\r\n    ");

            //Patient State Chart
            builder.OpenComponent<Charts.USDensityChart>(11);
            builder.AddAttribute(12, "_chartModel", _patientStateChartData);
            builder.AddAttribute(13, "MainCategoryName", "Claim Data");
            builder.AddAttribute(14, "Title", "Patient Distribution");
            builder.AddAttribute(15, "ColorList", ChartsColorList.GetHeatMapColor(ChartsColors.System));
            // Keeps `USDensity` pointing at the rendered instance that `UpdateChart` acts on.
            builder.AddComponentReferenceCapture(16, value => { USDensity = (Charts.USDensityChart)value; });
            builder.CloseComponent();

            //Age Chart
            var ageChartId = _chartsId[CachedChartsType.Age];
            // Rendered once an entry exists. After a failed crunch the entry is null and the `?.`
            // chain passes null values.
            if (_chartsData.ContainsKey(ageChartId))
            {
                builder.OpenComponent<Charts.GenericXYChart>(17);
                builder.AddAttribute(18, "XValues", _chartsData[ageChartId]?.Key);
                // Counts from Value.Key are boxed to objects for the generic chart; Value.Value is
                // not passed.
                builder.AddAttribute(19, "YValues", _chartsData[ageChartId]?.Value?.Key?.Cast<object>().ToList());
                builder.AddAttribute(20, "Description", "Report Data Age");
                builder.AddAttribute(21, "MainCategoryName", "Report Data");
                builder.AddAttribute(22, "XLabel", "Age");
                builder.AddAttribute(23, "YLabel", "Count");
                builder.AddAttribute(24, "ColorList", ChartsColorList.GetColor(ChartsColors.Green));
                builder.CloseComponent();
            }

            //Gender Chart
            var genderChartId = _chartsId[CachedChartsType.Gender];
            // Same presence rule as the age chart, with the category set explicitly.
            if (_chartsData.ContainsKey(genderChartId))
            {
                builder.OpenComponent<Charts.GenericXYChart>(25);
                builder.AddAttribute(26, "Description", "Report Data Genders");
                builder.AddAttribute(27, "XValues", _chartsData[genderChartId]?.Key);
                builder.AddAttribute(28, "XLabel", "Gender");
                builder.AddAttribute(29, "YValues", _chartsData[genderChartId]?.Value?.Key?.Cast<object>().ToList());
                builder.AddAttribute(30, "YLabel", "Count");
                builder.AddAttribute(31, "MainCategoryName", "Report Data");
                builder.AddAttribute(32, "MainCategory", CMChartsCategory.DataCharts);
                builder.AddAttribute(33, "ColorList", ChartsColorList.GetColor(ChartsColors.Yellow));
                builder.CloseComponent();
            }

            // Closes the row div that holds the button and all three charts.
            builder.CloseElement();
        }
    }
}
