/*
 * Renders an age breakdown of claims as one of several chart types, chosen from a settings menu.
 * On initialization, and again on each UpdateChart call, InitChart rebuilds the shared _chartModel
 * and _chartValModels. It builds them from raw ClaimsReport rows when any are supplied, and
 * otherwise from the pre-aggregated CrunchedAgeClaimsReport. UpdateChart then copies the result
 * into whichever chart component matches the current ChartType and asks for a re-render.
 */
#nullable disable
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Pages.Components.Charts.ECharts;
using ReportBuilderTool.Pages.Components.Charts.Morris;
using ReportBuilderTool.Services.Enums;
using System.Collections.Generic;
using System.Linq;
using System;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.ClaimMaster.Charts
{
    public partial class AgeChart
    {
        [Inject]
        private PopUpService _popUpServices { get; set; }
        [Parameter]
        public string Title { get; set; } = string.Empty;

        [Parameter]
        public bool NeedHeightAdgustment { get; set; } = true;

        [Parameter]
        public CMChartsCategory MainCategory { get; set; }

        [Parameter]
        public string MainCategoryName { get; set; }

        [Parameter]
        public List<ClaimsView> ClaimsReport { get; set; }

        [Parameter]
        public ChartObject<List<string>, ChartObject<List<int>, List<decimal>>> CrunchedAgeClaimsReport { get; set; }

        [CascadingParameter] 
        private ErrorHandling Error { get; set; }

        /// <summary>
        /// Ten-year buckets with inclusive bounds; a null upper bound marks the last bucket as
        /// open-ended, so every age of 100 or more falls into it. Both the label and the count
        /// conversions walk this list in the same order, which keeps X and Y aligned.
        /// </summary>
        private readonly List<(int, int?)> AgesRange = new()
        {
            (0,9),
            (10,19),
            (20,29),
            (30,39),
            (40,49),
            (50,59),
            (60,69),
            (70,79),
            (80,89),
            (90,99),
            (100,null),
        };

        /// <summary>
        /// Name/value pairs used by the pie, rose and donut charts; they are rebuilt from
        /// _chartModel.X and _chartModel.Y on each InitChart.
        /// </summary>
        private List<ChartValModel> _chartValModels { get; set; } = new List<ChartValModel> ();

        private StatisticsChartModel _chartModel { get; set; }

        public MorrisBar Bar = new();

        public MorrisLine Line = new();

        public MorrisPie Pie = new();

        public PieGraph GraphPie = new();

        public PieRose RosePie = new();

        public DonutGraph Donut = new();

        protected override void OnInitialized()
        {
            InitChart ();

            base.OnInitialized();
        }

        private void InitChart ()
        {
            // Cleared first because both init paths append to this list, so repeated updates would
            // otherwise duplicate slices.
            _chartValModels.Clear ();

            // Raw claims take precedence; the crunched data is used only when all three of its
            // lists are non-empty. If neither source has data, _chartModel keeps its previous
            // value.
            if (ClaimsReport != null && ClaimsReport.Any())
            {
                InitAgeChart ();
            }
            else if(CrunchedAgeClaimsReport != null && CrunchedAgeClaimsReport.Key != null && CrunchedAgeClaimsReport.Key.Any()
                && CrunchedAgeClaimsReport.Value.Key != null && CrunchedAgeClaimsReport.Value.Key.Any()
                && CrunchedAgeClaimsReport.Value.Value != null && CrunchedAgeClaimsReport.Value.Value.Any())
            {
                InitAgeChartWithCrunchedData ();
            }

        }

        public void UpdateChart ()
        {
            InitChart ();

            // Only the component for the active type receives the new data; the Morris charts take
            // X/Y lists, while the other three take _chartValModels.
            switch (_chartModel.ChartType)
            {
                case ChartType.BarChart:

                    Bar.X = _chartModel.X;
                    Bar.Y = _chartModel.Y;
                    Bar.UpdateChart ();
                    break;
                case ChartType.LineChart:

                    Line.X = _chartModel.X;
                    Line.Y = _chartModel.Y;
                    Line.UpdateChart ();
                    break;
                case ChartType.PieChart:

                    Pie.X = _chartModel.X;
                    Pie.Y = _chartModel.Y;
                    Pie.UpdateChart ();

                    break;
                case ChartType.EchartPie:
                    GraphPie.chartVals = _chartValModels;
                    GraphPie.UpdateChart ();
                    break;
                case ChartType.RosePie:
                    RosePie.Dataset = _chartValModels;
                    RosePie.UpdateChart ();
                    break;
                case ChartType.Donut:
                    Donut.chartVals = _chartValModels;
                    Donut.UpdateChart ();

                    break;
                default:
                    break;
            }

            // Runs StateHasChanged through InvokeAsync so the component re-renders on its own
            // dispatcher, whichever thread called UpdateChart.
            InvokeAsync (() =>
            {
                this.StateHasChanged ();
            });
        }

        private void InitSettings ()
        {
            // Keys are HTML menu labels with an icon; each callback only switches ChartType, and
            // the chart shows the new type on the next UpdateChart.
            Dictionary<string, EventCallback> settings = new ();

            // Bar and Line options are offered only for the Claims category, matching the default
            // type that category gets (BarChart, otherwise EchartPie).
            if (_chartModel.MainCategory == CMChartsCategory.Claims)
            {
                settings.Add ("<i class='fa fa-bar-chart'></i> Bar", EventCallback.Factory.Create (this, () =>
                {
                    _chartModel.ChartType = ChartType.BarChart;
                }));

                settings.Add ("<i class='fa fa-line-chart'></i> Line", EventCallback.Factory.Create (this, () =>
                {
                    _chartModel.ChartType = ChartType.LineChart;
                }));

                
            }

            settings.Add ("<i class='fa fa-pie-chart'></i> Pie 1", EventCallback.Factory.Create (this, () =>
            {
                _chartModel.ChartType = ChartType.PieChart;
            }));
            settings.Add ("<i class='fa fa-pie-chart'></i> Pie 2", EventCallback.Factory.Create (this, () =>
            {
                _chartModel.ChartType = ChartType.EchartPie;
            }));
            settings.Add ("<i class='fa fa-pie-chart'></i> Pie Rose", EventCallback.Factory.Create (this,  () =>
            {
                _chartModel.ChartType = ChartType.RosePie;
            }));
            settings.Add ("<i class='fa fa-pie-chart'></i> Donut", EventCallback.Factory.Create (this, () =>
            {
                _chartModel.ChartType = ChartType.Donut;
            }));


            _chartModel.Settings = settings;

        }

        private void InitAgeChart()
        {
            _chartModel = new StatisticsChartModel
            {
                ChartType = (MainCategory == CMChartsCategory.Claims ? ChartType.BarChart : ChartType.EchartPie),
                MainCategory = MainCategory
            };

            InitSettings ();

            try
            {
                // Ages that are null or 0 are left out of the chart, and the remaining rows are
                // grouped per exact age in ascending order. Example: ages 5, 5, 12, 0 give groups
                // 5 (count 2) and 12 (count 1).
                var AgeClaimsReport = ClaimsReport.Where (c => c.AgeAtServiceDate != 0 && c.AgeAtServiceDate != null).GroupBy (a => a.AgeAtServiceDate).OrderBy (ag => ag.Key);

                if (AgeClaimsReport == null)
                {
                    _popUpServices.Show (PopupStateType.error, "Couldn't Retrive Report Age data");
                }
                
                if (AgeClaimsReport != null && !AgeClaimsReport.Any ())
                {
                    _popUpServices.Show (PopupStateType.info, "there is no Report Age data");
                }


                // X holds only the bucket labels that contain at least one age; for the example
                // that is "0 - 9" and "10 - 19".
                _chartModel.X = ConvertAgeToRange (AgeClaimsReport.Select (p => p.Key).ToList ());

                // The percentage base counts every claim with an age, including age 0, so
                // percentages can sum to less than 100. In the example the total is 4, giving
                // 50.00 and 25.00.
                var xyAxisRes = ConvertAgeValuesToRange (AgeClaimsReport.Select (ag =>
                        (ag.Key, (decimal)ag.Count ())).ToList (),
                    (decimal)ClaimsReport.Where (a => a.AgeAtServiceDate.HasValue).Count ());

                _chartModel.Y = xyAxisRes.AgesCountList;
                _chartModel.ValuesPercentage = xyAxisRes.AgesPercentageList;

                // Pairs each label with the count at the same index; IndexOf is reliable because
                // the bucket labels are unique. A slice name looks like "0 - 9 : 2".
                _chartModel.X.ForEach (n =>
                {
                    var val = _chartModel.Y[_chartModel.X.IndexOf (n)];

                    _chartValModels.Add (new ChartValModel
                    {
                        name = string.Format ("{0} : {1}",n,val),
                        value = val
                    });
                });

            }
            catch (Exception ex)
            {
                Error.ProcessError (ex, typeof (AgeChart).ToString ());
            }
        }

        private List<string> ConvertAgeToRange (List<int?> ages)
        {
            // A bucket is kept if any age lies inside its inclusive bounds. Ages below 0 match no
            // bucket and are not shown.
            var ranges = AgesRange.Where (a => ages.Any (ag => ag >= a.Item1 && (a.Item2 == null || ag <= a.Item2)))
                .Select (s => 
                {
                    if (s.Item2 != null)
                    {
                        return $"{s.Item1} - {s.Item2}";
                    }

                    return $"{s.Item1}+";
                } );
                

            return ranges.ToList ();
        }

        /// <summary>
        /// Sums the group counts per bucket and computes the percentage rounded to two decimals,
        /// with 0 when the total is 0. Zero buckets are then dropped so the lists line up with
        /// ConvertAgeToRange's labels. Because every group count is at least 1, a bucket has a
        /// non-zero sum exactly when it has a label.
        /// </summary>
        private (List<object> AgesCountList, List<object> AgesPercentageList) ConvertAgeValuesToRange (List<(int? age, decimal count)> agesPercentage,decimal totalCount)
        {
            try
            {
                var ageObjectPercentageList = new List<object> ();
                var ageObjectCountList = new List<object> ();
                AgesRange.ForEach (r =>
                {
                    var ageCountTotal = agesPercentage.Where (a => a.age >= r.Item1 &&
                    ((r.Item2 != null) ? a.age <= r.Item2 : true)).Sum (c => c.count);
                    ageObjectCountList.Add (ageCountTotal);
                    ageObjectPercentageList.Add (totalCount == decimal.Zero ? decimal.Zero : Math.Round (((ageCountTotal / totalCount)*100), 2));
                });

                // The values are boxed as decimal, so the cast back to decimal is needed to
                // compare them with zero.
                return (ageObjectCountList.Where (v => (decimal)v != decimal.Zero).ToList (), ageObjectPercentageList.Where (v => (decimal)v != decimal.Zero).ToList ());
            }
            catch (Exception ex)
            {

                Error.ProcessError (ex, typeof (AgeChart).ToString ());
                // On failure the error is reported and a tuple of two null lists is returned.
                return default;
            }

        }

        private void InitAgeChartWithCrunchedData()
        {
            _chartModel = new StatisticsChartModel
            {
                ChartType = (MainCategory == CMChartsCategory.Claims ? ChartType.BarChart : ChartType.EchartPie),
                MainCategory = MainCategory
            };

            InitSettings ();

            // The crunched lists are used as given; labels, counts and percentages are expected to
            // be index-aligned, since Y and the slices are looked up by a label's position.
            _chartModel.X = CrunchedAgeClaimsReport.Key;
            _chartModel.Y = CrunchedAgeClaimsReport.Value.Key.Cast<object> ().ToList ();
            _chartModel.ValuesPercentage = CrunchedAgeClaimsReport.Value.Value.Cast<object> ().ToList ();

            _chartModel.X.ForEach (n =>
            {
                var val = _chartModel.Y[_chartModel.X.IndexOf (n)];

                _chartValModels.Add (new ChartValModel
                {
                    name = string.Format ("{0} : {1}", n, val),
                    value = val
                });
            });

        }
    }
}
