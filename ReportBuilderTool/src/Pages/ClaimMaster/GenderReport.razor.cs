/*
 * Shows a gender chart whose data is crunched on the server and stored under a fixed chart id. On
 * first render it reads the stored result, or crunches one when none exists. A stored result also
 * decides whether the Crunch Data button shows, either from its AllowCrunching flag or from a
 * check of its saved table counts. Clicking the button crunches again. A static
 * ConnectedUserService event lets crunches from other sessions reload the stored result here. The
 * _currentUserCrunching flag links the two paths: after CrunchDate runs, the next notification is
 * skipped once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Services.Caching;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Enums;
using System.ComponentModel;
using ReportBuilderTool.Data.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Identity;
using ReportBuilderTool.Pages.ClaimMaster.Charts;

namespace ReportBuilderTool.Pages.ClaimMaster
{
    /// <summary>
    /// Service, inherited from OwningComponentBase, is a UserManager&lt;AppUser&gt; resolved from
    /// this component's own scope and handed to CrunchingService.
    /// </summary>
    public class GenderReport : OwningComponentBase<UserManager<AppUser>>, IDisposable
    {
        [Inject]
        private LoaderStateService _loaderService { get; set; }

        [Inject]
        private PopUpService _popUpService { get; set; }

        [CascadingParameter]
        private ErrorHandling Error { get; set; }

        /// <summary>
        /// The same id goes to both GetCrunchedChartData and CrunchData, so the stored result and a
        /// fresh crunch refer to the same chart.
        /// </summary>
        readonly string _chartId = "d2b2300a-1633-4388-b732-25486236ca37";
        public IReportBuilderQuery _rQuery { get; set; }
        /// <summary>
        /// Key holds the category labels; Value pairs an int list (its Key) with a decimal list
        /// (its Value). BuildRenderTree reads the labels and the int list.
        /// </summary>
        ChartObject<List<string>, ChartObject<List<int>, List<decimal>>> _chartData = new ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>();
        /// <summary>
        /// Drives the button's hidden attribute: true shows Crunch Data, false hides it.
        /// </summary>
        bool _showForceCrunch;
        /// <summary>
        /// Set by CrunchDate so that OnNofiy ignores exactly one following notification and then
        /// clears it.
        /// </summary>
        bool _currentUserCrunching;
        [Inject]
        private IServiceProvider _serviceProvider { get; set; }


        protected override void OnInitialized()
        {
            // The event is static, so Dispose must remove this handler or the event keeps calling
            // a disposed component.
            ConnectedUserService.NotifyGenderCrunching += OnNofiy;
        }
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            try
            {
                // Resolved on every render from the component's own scope; OnNofiy depends on it
                // being set by an earlier render.
                _rQuery = ScopedServices.GetRequiredService<IReportBuilderQuery>();
                if (firstRender)
                {
                    _loaderService.Show("Your Data is Crunching..., Please Wait!");
                    // Task.FromResult wraps a synchronous call, so the query runs on this thread
                    // before the await.
                    var _crunchEntity = await Task.FromResult(this._rQuery.GetCrunchedChartData(_chartId));
                    if (_crunchEntity == null)
                    {
                        // No stored result, so crunch now. CrunchData returns JSON that is
                        // deserialized into the chart shape. A null result shows an error popup,
                        // and an empty label list shows an info popup.
                        _chartData = await Task.FromResult(JsonConvert.DeserializeObject<ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>>(CrunchingService.CrunchData(_serviceProvider, Service, this._chartId)));
                        if (_chartData is null)
                        {
                            _popUpService.Show(PopupStateType.error, "An error occurred during Fetching Data, Please contact support team");
                        }
                        if (_chartData != null && !_chartData.Key.Any())
                        {
                            _popUpService.Show(PopupStateType.info, "No date Data found");
                        }
                    }
                    else
                    {
                        _chartData = JsonConvert.DeserializeObject<ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>>(_crunchEntity.ChartObject);
                        var _serverInfo = JsonConvert.DeserializeObject<List<ChartObject<string, int>>>(_crunchEntity.LatestCounts);
                        var tablesCount = new Dictionary<string, int>();
                        // Turns the stored counts into a table-name-to-count map; if a name
                        // repeats, the later entry overwrites the earlier one.
                        _serverInfo.ForEach(t =>
                        {
                            tablesCount[t.Key] = t.Value;
                        });
                        // If the stored row already allows crunching, the button shows; otherwise
                        // ValidateCrunchedData decides from the saved counts.
                        _showForceCrunch = _crunchEntity.AllowCrunching == false ? CachingService.ValidateCrunchedData(tablesCount, _serviceProvider) : _crunchEntity.AllowCrunching;
                    }
                    // OnAfterRenderAsync does not re-render on its own, so the loaded data only
                    // appears after this call.
                    StateHasChanged();
                    _loaderService.Hide();
                }
            }
            catch (Exception ex)
            {
                _loaderService.Hide();
                // Errors go to the cascading ErrorHandling component, tagged with this type's full
                // name.
                Error.ProcessError(ex, typeof(GenderReport).ToString());
            }
        }
        protected override void Dispose(bool disposing)
        {
            ConnectedUserService.NotifyGenderCrunching -= OnNofiy;
            base.Dispose(disposing);
        }

        void OnNofiy()
        {
            try
            {
                // A notification that follows this component's own crunch is consumed here and the
                // flag is reset, because _chartData already holds that result.
                if (_currentUserCrunching)
                {
                    _currentUserCrunching = false;
                    return;
                }
                // Another session crunched, so reload the stored result and hide the button.
                var _crunchEntity = _rQuery.GetCrunchedChartData(_chartId);
                if (_crunchEntity == null)
                {
                    _popUpService.Show(PopupStateType.info, "No Chart For This ID");
                    return;
                }
                _chartData = JsonConvert.DeserializeObject<ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>>(_crunchEntity.ChartObject);
                _showForceCrunch = false;
                // The event can be raised outside this component's dispatcher, so the re-render is
                // sent through InvokeAsync.
                InvokeAsync(new Action(() =>
                {
                    StateHasChanged();
                }));
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(GenderReport).ToString());
            }
        }
        async Task CrunchDate()
        {
            try
            {
                _loaderService.Show("Your Data is Crunshing...,Please Wait!");
                // Always crunches, whether or not a stored result exists; the flag set next makes
                // OnNofiy skip its next call.
                _chartData = await Task.FromResult(JsonConvert.DeserializeObject<ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>>(CrunchingService.CrunchData(_serviceProvider, Service, this._chartId)));
                _currentUserCrunching = true;
                _loaderService.Hide();
                if (_chartData is null)
                {
                    _popUpService.Show(PopupStateType.error, "An error occurred during Fetching Data, Please contact support team");
                }
                if (_chartData != null && !_chartData.Key.Any())
                {
                    _popUpService.Show(PopupStateType.info, "No Data found");
                }
            }
            catch (Exception ex)
            {
                _loaderService.Hide();
                Error.ProcessError(ex, typeof(GenderReport).ToString());
            }
            // The user may leave the page during a long crunch; after disposal the state change
            // and render are skipped.
            if (IsDisposed)
                return;
            _showForceCrunch = false;
            InvokeAsync(() => { StateHasChanged(); });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed per call site so Blazor's diff can match elements between
            // renders.
            builder.AddMarkupContent(0, "<h3>Gender Report</h3>\r\n\r\n");
            builder.OpenElement(1, "input");
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", "btn btn-danger btn-lg btn-round float-right");
            builder.AddAttribute(4, "style", "margin-bottom:30px");
            builder.AddAttribute(5, "value", "Crunch Data");
            // The button stays hidden unless _showForceCrunch has been set true.
            builder.AddAttribute(6, "hidden", !_showForceCrunch);
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(CrunchDate)));
            builder.CloseElement();
            // The chart is added only once both the labels and the count pair are non-null.
            if (_chartData.Key != null && _chartData.Value != null)
            {
                builder.OpenComponent<GenericXYChart>(8);
                builder.AddAttribute(9, "Description", "Report Data Genders");
                builder.AddAttribute(10, "XValues", _chartData.Key);
                builder.AddAttribute(11, "XLabel", "Gender");
                // The int counts are boxed to objects for YValues; the decimal list is not passed
                // to the chart.
                builder.AddAttribute(12, "YValues", _chartData.Value.Key.Cast<object>().ToList());
                builder.AddAttribute(13, "YLabel", "Count");
                builder.AddAttribute(14, "MainCategoryName", "Report Data");
                builder.AddAttribute(15, "MainCategory", CMChartsCategory.DataCharts);
                builder.CloseComponent();
            }
        }

    }
}
