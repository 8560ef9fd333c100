/*
 * Turns the ClaimsReport list into chart data once, during initialization. Claims with a non-empty
 * Relationship are grouped, and each group's key, count and rounded percentage go into parallel X,
 * Y and ValuesPercentage lists on a StatisticsChartModel. A second list of name/value pairs is
 * built for the ECharts views. A dictionary of labelled callbacks lets the rendered chart switch
 * ChartType, and each switch re-renders this component so the markup picks the matching chart.
 * Load failures are handed to the cascading ErrorHandling component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.FileProviders;
using ReportBuilderTool.Pages.Components.Charts.ECharts;
using ReportBuilderTool.Pages.Components.Charts.Morris;
using ReportBuilderTool.Data.ViewModels;
using Serilog.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReportBuilderTool.Pages.ClaimMaster.Charts
{
    public partial class RelationshipChart : ComponentBase
    {
        [Inject]
        private Services.GenericServices.PopUpService _popUpServices { get; set; }

        [CascadingParameter] private Components.ErrorHandling Error { get; set; }
        [Parameter]
        public Data.Enums.CMChartsCategory MainCategory { get; set; }
        [Parameter]
        public string MainCategoryName { get; set; }
        [Parameter]
        public string Title { get; set; } = string.Empty;
        [Parameter]
        public bool NeedHeightAdgustment { get; set; } = true;
        [Parameter]
        public List<Data.Database.Objects.ClaimsView> ClaimsReport { get; set; }
        private Data.ViewModels.StatisticsChartModel _chartModel { get; set; }
        /// <summary>
        /// Filled only by appending in InitRelationshipChart. It starts empty, so the markup's
        /// count check falls back to the notice when nothing was added.
        /// </summary>
        private List<ChartValModel> _chartValModels { get; set; } = new List<ChartValModel>();
        protected override void OnInitialized()
        {
            InitRelationshipChart();
            base.OnInitialized();
        }
        /// <summary>
        /// Must run after _chartModel exists, because it reads MainCategory from it and writes
        /// Settings to it. The keys also serve as HTML menu labels, so they must stay unique or Add
        /// throws.
        /// </summary>
        void InitSettings()
        {
            var Settings = new Dictionary<string, EventCallback>();
            // Bar and line are offered only for the Relationship category, which matches the bar
            // default chosen in InitRelationshipChart; other categories start on the pie chart.
            if (_chartModel.MainCategory == Data.Enums.CMChartsCategory.Relationship)
            {
                Settings.Add("<i class='fa fa-bar-chart'></i> Bar", EventCallback.Factory.Create(this, () =>
                {
                    _chartModel.ChartType = Data.Enums.ChartType.BarChart;
                }));
                Settings.Add("<i class='fa fa-line-chart'></i> Line", EventCallback.Factory.Create(this, () =>
                {
                    _chartModel.ChartType = Data.Enums.ChartType.LineChart;
                }));
            }
            Settings.Add("<i class='fa fa-pie-chart'></i> Pie 1", EventCallback.Factory.Create(this, () =>
            {
                _chartModel.ChartType = Data.Enums.ChartType.PieChart;
            }));
            Settings.Add("<i class='fa fa-pie-chart'></i> Pie 2", EventCallback.Factory.Create(this, () =>
            {
                _chartModel.ChartType = Data.Enums.ChartType.EchartPie;
            }));
            Settings.Add("<i class='fa fa-pie-chart'></i> Pie Rose", EventCallback.Factory.Create(this, () =>
            {
                _chartModel.ChartType = Data.Enums.ChartType.RosePie;
            }));
            Settings.Add("<i class='fa fa-pie-chart'></i> Donut", EventCallback.Factory.Create(this, () =>
            {
                _chartModel.ChartType = Data.Enums.ChartType.Donut;
            }));
            _chartModel.Settings = Settings;
        }
        void InitRelationshipChart()
        {
            _chartModel = new Data.ViewModels.StatisticsChartModel()
            {
                ChartType = MainCategory == Data.Enums.CMChartsCategory.Relationship ? Data.Enums.ChartType.BarChart : Data.Enums.ChartType.PieChart,
                MainCategory = MainCategory
            };
            // Runs before the data load, so the chart-type menu exists even when loading later
            // fails.
            InitSettings();
            try
            {
                // The grouping is lazy and is re-run by each later Any and Select. Null and empty
                // relationships are left out.
                var relationshipGroup = ClaimsReport
                    .Where(c => !string.IsNullOrEmpty(c.Relationship))
                    .GroupBy(a => a.Relationship);
                if (relationshipGroup is null)
                {
                    _popUpServices.Show(Services.Enums.PopupStateType.error, "Couldn't Retrive CM relation Ship data");
                }
                if (relationshipGroup is not null && !relationshipGroup.Any())
                {
                    _popUpServices.Show(Services.Enums.PopupStateType.info, "there is no CM relation Ship data");
                }
                // This count leaves out null and empty strings, like the grouping, so the
                // percentages sum to about 100. When there are no groups, the percentage Select runs over
                // nothing, so a zero total is never divided.
                var totalRelationshipCount = ClaimsReport.Count(a => !string.IsNullOrEmpty(a.Relationship));
                _chartModel.X = relationshipGroup.Select(p => p.Key.ToString()).ToList();
                _chartModel.Y = relationshipGroup.Select(a => (object)a.Count()).ToList();
                // Example: Spouse, Spouse, Child and one null give counts 2 and 1 over a total of
                // 3, which round to 66.67 and 33.33.
                _chartModel.ValuesPercentage = relationshipGroup.Select(a => (object)Math.Round(((decimal)a.Count()) / (decimal)totalRelationshipCount * 100, 2)).ToList();
                _chartModel.X.ForEach(n =>
                {
                    // Group keys are distinct, so IndexOf finds this key's own count. For example,
                    // Spouse with a count of 2 becomes the name "Spouse : 2".
                    var v = _chartModel.Y[_chartModel.X.IndexOf(n)];
                    _chartValModels.Add(new ChartValModel()
                    {
                        name = $"{n} : {v}",
                        value = v
                    });
                });

            }
            catch (Exception ex)
            {
                // Exceptions from the grouping or counting end here, for example a null
                // ClaimsReport throwing from Where. They are reported with this type's full name
                // as the source.
                Error.ProcessError(ex, typeof(RelationshipChart).ToString());
            }
        }

    }
}
