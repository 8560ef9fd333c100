/*
 * Shows the patient-by-state distribution on a US density map, using the same cache-or-crunch flow
 * as GenderReport but with a flat list of ChartValModel under its own chart id. On first render it
 * loads the stored list or crunches one, and a stored row decides whether the Crunch Data button
 * shows. A manual crunch, or a NotifyStateCrunching event from another session, replaces the list.
 * It then pushes the list into the captured USDensityChart and awaits UpdateChart on it. Any local
 * crunch, including the first-render one, sets _currentUserCrunching so the next notification is
 * ignored.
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
using ReportBuilderTool.Data.Models;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Pages.ClaimMaster.Charts;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Identity;

namespace ReportBuilderTool.Pages.ClaimMaster
{
    public class PatientState: OwningComponentBase<UserManager<AppUser>>, IDisposable
    {
        [Inject]
        private LoaderStateService _loaderService { get; set; }

        [Inject]
        private PopUpService _popUpService { get; set; }

        [CascadingParameter]
        private ErrorHandling Error { get; set; }

        /// <summary>
        /// Fixed id for this report's stored result, passed to both the query and the crunching
        /// service.
        /// </summary>
        readonly string _chartId = "f3c9aab6-8831-42c9-a57f-a5931a35ccb1";
        public IReportBuilderQuery _rQuery { get; set; }
        /// <summary>
        /// Starts empty, so BuildRenderTree's Any() check leaves out the chart until data arrives.
        /// </summary>
        List<ChartValModel> _chartData = new List<ChartValModel>();
        bool _showForceCrunch;
        bool _currentUserCrunching;
        [Inject]
        private IServiceProvider _serviceProvider { get; set; }
        List<string> _title = new List<string>()
        {
            {"Patient State Distribution"},
            {"Claim Master"}
        };

        /// <summary>
        /// Replaced through the reference capture in BuildRenderTree by the rendered chart; OnNofiy
        /// and CrunchDate write to whichever instance the field holds.
        /// </summary>
        public USDensityChart USDensity = new USDensityChart();
        protected override void OnInitialized()
        {
            // Static event subscription; Dispose removes it.
            ConnectedUserService.NotifyStateCrunching += OnNofiy;
        }
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            try
            {
                // Resolved on every render from the component's scope; OnNofiy uses the value set
                // here.
                _rQuery = ScopedServices.GetRequiredService<IReportBuilderQuery>();
                if (firstRender)
                {
                    _loaderService.Show("Generating Report, Please Wait!");
                    var _crunchEntity = await Task.FromResult(this._rQuery.GetCrunchedChartData(this._chartId));
                    if (_crunchEntity == null)
                    {
                        // No stored result, so crunch during the first render. The flag set next
                        // makes OnNofiy skip the notification that follows this crunch.
                        _chartData = await Task.FromResult(JsonConvert.DeserializeObject<List<ChartValModel>>(CrunchingService.CrunchData(_serviceProvider, Service, this._chartId)));
                        _currentUserCrunching = true;
                        if (_chartData is null)
                        {
                            _popUpService.Show(PopupStateType.error, "An error occured during report generation, Please contact support team");
                        }
                        if (_chartData != null && _chartData.Count == 0)
                        {
                            _popUpService.Show(PopupStateType.info, "No data found for report generation");
                        }
                    }
                    else
                    {
                        _chartData = JsonConvert.DeserializeObject<List<ChartValModel>>(_crunchEntity.ChartObject);
                        var _serverInfo = JsonConvert.DeserializeObject<List<ChartObject<string, int>>>(_crunchEntity.LatestCounts);
                        var tablesCount = new Dictionary<string, int>();
                        // Map of table name to stored count; if a name repeats, the later value
                        // wins.
                        _serverInfo.ForEach(t =>
                        {
                            tablesCount[t.Key] = t.Value;
                        });
                        // When AllowCrunching is true the button shows directly; when false,
                        // ValidateCrunchedData decides from the stored counts.
                        _showForceCrunch = _crunchEntity.AllowCrunching == false ? CachingService.ValidateCrunchedData(tablesCount, _serviceProvider) : _crunchEntity.AllowCrunching;
                    }
                    StateHasChanged();
                    _loaderService.Hide();
                }
            }
            catch(Exception ex)
            {
                Error.ProcessError(ex, typeof(PatientState).ToString());
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes on the disposing path, so the static event stops holding a reference to
            // this component.
            if (disposing)
                ConnectedUserService.NotifyStateCrunching -= OnNofiy;
            base.Dispose(disposing);
        }

        /// <summary>
        /// async void because it is an event handler; no caller awaits it, so every exception has
        /// to be caught here.
        /// </summary>
        async void OnNofiy()
        {
            try
            {
                if (_currentUserCrunching)
                {
                    _currentUserCrunching = false;
                    return;
                }
                var _crunchEntity = _rQuery.GetCrunchedChartData(_chartId);
                if (_crunchEntity == null)
                {
                    _popUpService.Show(PopupStateType.info, "No Chart For This ID");
                    return;
                }
                _chartData = JsonConvert.DeserializeObject<List<ChartValModel>>(_crunchEntity.ChartObject);
                _showForceCrunch = false;
                // Setting the list and awaiting UpdateChart refreshes the chart instance that is
                // already shown, before the page re-renders.
                USDensity._chartModel = _chartData;
                await USDensity.UpdateChart();
                // Sends the re-render to the component's dispatcher, since the event can arrive
                // from another session's thread.
                InvokeAsync(() => StateHasChanged());
            }
            catch(Exception ex)
            {
                Error.ProcessError(ex, typeof(PatientState).ToString());
            }
        }
        async Task CrunchDate()
        {
            // Shown before the try; it is hidden at the end of the try or in the catch.
            _loaderService.Show("Generating Report, Please Wait!");
            try
            {
                // Task.Run moves the crunch and the deserialization to a thread-pool thread, so
                // the awaiting component is not blocked while they run.
                _chartData = await Task.Run(() => JsonConvert.DeserializeObject<List<ChartValModel>>(CrunchingService.CrunchData(_serviceProvider, Service, this._chartId)));
                _currentUserCrunching = true;
                if (_chartData is null)
                {
                    _popUpService.Show(PopupStateType.error, "An error occured during report generation, Please contact support team");
                }
                if (_chartData != null && _chartData.Count == 0)
                {
                    _popUpService.Show(PopupStateType.info, "No data found for report generation");
                }
                // If the user left during the crunch, skip updating the chart and rendering.
                if (IsDisposed)
                    return;
                _showForceCrunch = false;
                USDensity._chartModel = _chartData;
                await USDensity.UpdateChart();
                InvokeAsync(() => { StateHasChanged(); });
                _loaderService.Hide();
            }
            catch(Exception ex)
            {
                Error.ProcessError(ex, typeof(PatientState).ToString());
                _loaderService.Hide();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Patient State Distribution Report</h3>\r\n\r\n");
            builder.OpenElement(1, "input");
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", "btn btn-danger btn-lg btn-round float-right");
            builder.AddAttribute(4, "style", "margin-bottom:30px");
            builder.AddAttribute(5, "value", "Crunch Data");
            builder.AddAttribute(6, "hidden", !_showForceCrunch);
            // EventCallback created with this component as receiver re-renders it after the
            // returned task completes.
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(async () => await CrunchDate())));
            builder.CloseElement();
            // The chart appears only when the list has at least one entry; a null or empty list
            // leaves it out.
            if (_chartData != null && _chartData.Any())
            {
                builder.OpenComponent<USDensityChart>(8);
                // During a render the list is passed as the _chartModel parameter; between
                // renders, OnNofiy and CrunchDate set it directly on the captured instance.
                builder.AddAttribute(9, "_chartModel", _chartData);
                builder.AddAttribute(10, "MainCategoryName", "Claim Data");
                // Stores the rendered chart in USDensity so later updates reach it.
                builder.AddComponentReferenceCapture(11, value => USDensity = (USDensityChart)value);
                builder.CloseComponent();
            }
        }
    }
}
