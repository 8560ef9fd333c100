/*
 * Builds the data for a three-dimensional chart that counts claims by age at service date and
 * service year, and offers a switch between bar and line forms. On initialization the claims are
 * grouped by the year of ServiceDateFrom. Those years become the Y axis, the distinct ages become
 * the X axis, and each age group within a year adds one [xIndex, yearIndex, count] triple to
 * _chartValues. The largest count is kept in _maxZ and the distinct counts in _z. The settings
 * dictionary is filled only when the data builds without an exception.
 */
namespace ReportBuilderTool.Pages.ClaimMaster.Charts
{
    using Microsoft.AspNetCore.Components;

    using ReportBuilderTool.Data.Database.Objects;
    using ReportBuilderTool.Data.Enums;
    using ReportBuilderTool.Data.ViewModels;
    using ReportBuilderTool.Pages.Components;
    using ReportBuilderTool.Pages.Components.Charts;
    using ReportBuilderTool.Pages.Components.Charts.ECharts;
    using ReportBuilderTool.Services.Enums;
    using ReportBuilderTool.Services.GenericServices;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public partial class ServiceAge3D
    {
        [Inject]
        private PopUpService _popUpServices { get; set; } = null!;

        [CascadingParameter]
        private ErrorHandling Error { get; set; } = null!;

        [Parameter]
        public string MainCategoryName { get; set; } = string.Empty;

        [Parameter]
        public List<ClaimsView> ClaimsReport { get; set; } = null!;

        [Parameter]
        public string Title { get; set; } = string.Empty;

        [Parameter]
        public List<string> ColorList { get; set; } = ChartsColorList.GetHeatMapColor(ChartsColors.System);

        [Parameter]
        public CMChartsCategory MainCategory { get; set; }

        private List<ChartValModel> _chartValModels { get; set; } = new ();
        private Dictionary<string, EventCallback> _settings = new Dictionary<string, EventCallback>();
        private ChartType _chartType = ChartType.Bar3D;
        private List<string> _dataLabels = new List<string>
        {
            "Age",
            "Service Year",
            "Age Count"
        };

        private List<string> _x = new List<string>();
        private List<string> _y = new List<string>();
        private List<string> _z = new List<string>();
        /// <summary>
        /// Each entry is a List&lt;int&gt; holding the age index into _x, the year index into _y
        /// and the claim count.
        /// </summary>
        private ArrayList _chartValues = new ArrayList();
        private int _maxZ = 0;

        protected override void OnInitialized()
        {
            InitCalenderChart();
            base.OnInitialized();
        }

        private void InitSettings()
        {
            // Keys are HTML labels with icon markup. Each callback only sets _chartType, and since
            // the receiver is this component, invoking it re-renders the chart in the chosen form.
            _settings = new Dictionary<string, EventCallback>
                        {
                            { "<i class='fa fa-bar-chart'></i> 3D Bar", EventCallback.Factory.Create(this, () => _chartType = ChartType.Bar3D) },
                            { "<i class='fa fa-line-chart'></i> 3D Line", EventCallback.Factory.Create(this, () => _chartType = ChartType.Line3D) }
                        };
        }

        private void InitCalenderChart()
        {
            try
            {
                var years = ClaimsReport
                    .Where(d => d.ServiceDateFrom.HasValue)
                    .GroupBy(z => z.ServiceDateFrom!.Value.Year)
                    .ToList();
                if (years == null)
                {
                    _popUpServices.Show(PopupStateType.error, "Couldn't Retrive Data For Age3D");
                }
                // An empty result is reported but the method does not return, so the build carries
                // on and yields empty axes.
                if (years != null && !years.Any())
                {
                    _popUpServices.Show(PopupStateType.info, "there is no Data For Age3D");
                }

                _y = years!.OrderBy(d => d.Key).Select(p => p.Key.ToString()).ToList();
                // Only claims with both a service date and an age are used, matching the claims
                // counted below. Ages are sorted as numbers before being turned into strings, so
                // the axis runs from youngest to oldest.
                _x = ClaimsReport
                                .Where(d => d.ServiceDateFrom.HasValue && d.AgeAtServiceDate.HasValue)
                                .OrderBy(d => d.AgeAtServiceDate)
                                .Select(a => a.AgeAtServiceDate.ToString()!)
                                .Distinct().ToList();
                _maxZ = 0;
                // _z starts with "0" and then gains each distinct count in the order it is first
                // met.
                _z.Add("0");
                years.ForEach(d =>
                {
                    var yearIndex = _y.IndexOf(d.Key.ToString());
                    var ageCount = d
                    .Where(a => a.AgeAtServiceDate.HasValue)
                    .OrderBy(f => f.AgeAtServiceDate)
                    .GroupBy(a => a.AgeAtServiceDate)
                    .ToList();
                    ageCount.ForEach(a =>
                    {
                        // Example: with 2020 claims aged 30, 30 and 45 and one 2021 claim aged 30,
                        // _x is ["30","45"] and _y is ["2020","2021"]. That gives the triples
                        // [0,0,2], [1,0,1] and [0,1,1], with _maxZ 2 and _z ["0","2","1"].
                        var xIndex = _x.IndexOf(a.Key.ToString());
                        if (!_z.Contains(a.Count().ToString()))
                        {
                            _z.Add(a.Count().ToString());
                        }
                        int claimCount = a.Count();
                        _maxZ = claimCount > _maxZ ? claimCount : _maxZ;
                        _chartValues.Add(new List<int> { xIndex, yearIndex, claimCount });
                    });
                });
                InitSettings();
            }
            catch (Exception er)
            {
                // Any exception, including one from a null ClaimsReport in the first query, goes
                // to the cascaded error handler tagged with the full type name, and the settings
                // then stay empty.
                Error.ProcessError(er, typeof(ServiceAge3D).ToString());
            }
        }
    }
}
