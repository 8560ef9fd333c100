/*
 * Pie, 3D and calendar chart components that only translate their parameters into ECharts options.
 * PieGraph, PieRose and DonutGraph share PieOption and differ in name source, rose type and radii.
 * BarChart3D and LineChart3D share Option3D. CalendarHeatmap draws one calendar from ready-made
 * pairs. Each returns null when its main data is missing, so nothing is drawn.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.ViewModels;

namespace ReportBuilderTool.Pages.Components.Charts.ECharts
{
    // ECharts pies: plain pie, rose (nightingale) pie and donut of name/value pairs.
    public class PieGraph : ChartBase
    {
        [Parameter] public List<ChartValModel> chartVals { get; set; }
        [Parameter] public string Name { get; set; }

        /// <summary>
        /// A radius from 0% to 70% fills the circle, which gives a plain pie.
        /// </summary>
        protected override object BuildOption() => PieOption(chartVals, Name, null, "0%", "70%");

        /// <summary>
        /// A null roseType sizes slice angles by value. With "area", every slice gets the same
        /// angle and its radius shows the value. The tooltip shows slice name, value and percentage
        /// share.
        /// </summary>
        internal static object PieOption(List<ChartValModel> values, string name, string roseType, string inner, string outer) =>
            values == null ? null : new
            {
                tooltip = new { trigger = "item", formatter = "{b}: {c} ({d}%)" },
                legend = new { type = "scroll", bottom = 0 },
                series = new[]
                {
                    new { name, type = "pie", roseType, radius = new[] { inner, outer }, data = values.Select(v => new { v.name, v.value }) }
                }
            };
    }

    public class PieRose : ChartBase
    {
        [Parameter] public List<ChartValModel> Dataset { get; set; }

        /// <summary>
        /// Desc1 serves as both the series name and the panel title.
        /// </summary>
        protected override object BuildOption() => PieGraph.PieOption(Dataset, Desc1, "area", "10%", "70%");
    }

    public class DonutGraph : ChartBase
    {
        [Parameter] public List<ChartValModel> chartVals { get; set; }
        [Parameter] public string seriesName { get; set; }

        /// <summary>
        /// The 40% inner radius cuts the hole that makes it a donut.
        /// </summary>
        protected override object BuildOption() => PieGraph.PieOption(chartVals, seriesName, null, "40%", "70%");
    }

    // 3D charts (echarts-gl): points [xIndex, yIndex, z] over the X and Y categories.
    public class BarChart3D : ChartBase
    {
        [Parameter] public List<string> X { get; set; }
        [Parameter] public List<string> Y { get; set; }
        [Parameter] public List<string> Z { get; set; }
        [Parameter] public ArrayList Values { get; set; }
        [Parameter] public List<string> Data1 { get; set; }
        [Parameter] public int MaxZ { get; set; }
        [Parameter] public int MaxNumberOfPoints { get; set; }
        [Parameter] public List<string> ColorList { get; set; }

        /// <summary>
        /// A MaxNumberOfPoints above 0 keeps only that many leading X categories; 0 or less keeps
        /// them all.
        /// </summary>
        protected override object BuildOption() => Option3D("bar3D", X?.Take(MaxNumberOfPoints > 0 ? MaxNumberOfPoints : X.Count).ToList(), Y, Values, Data1, MaxZ, ColorList);

        /// <summary>
        /// labels supplies the three axis names in order, with missing ones left null. A maxZ of 0
        /// or less becomes 1, so the colour scale always spans a range. The ArrayList is copied
        /// into a List&lt;object&gt; for the series data.
        /// </summary>
        internal static object Option3D(string type, List<string> x, List<string> y, ArrayList values, List<string> labels, int maxZ, List<string> colors) =>
            x == null || y == null || values == null ? null : new
            {
                tooltip = new { },
                visualMap = new { max = maxZ > 0 ? maxZ : 1, inRange = new { color = colors } },
                xAxis3D = new { type = "category", name = labels?.ElementAtOrDefault(0), data = x },
                yAxis3D = new { type = "category", name = labels?.ElementAtOrDefault(1), data = y },
                zAxis3D = new { type = "value", name = labels?.ElementAtOrDefault(2) },
                grid3D = new { boxWidth = 200, boxDepth = 80 },
                series = new[] { new { type, data = values.Cast<object>().ToList(), shading = "lambert" } }
            };
    }

    public class LineChart3D : ChartBase
    {
        [Parameter] public List<string> X { get; set; }
        [Parameter] public List<string> Y { get; set; }
        [Parameter] public List<string> Z { get; set; }
        [Parameter] public ArrayList DataList { get; set; }
        [Parameter] public List<string> data1 { get; set; }
        [Parameter] public int MaxZ { get; set; }
        [Parameter] public List<string> ColorList { get; set; }

        /// <summary>
        /// Uses the same option builder as BarChart3D, with type line3D and without the point
        /// limit.
        /// </summary>
        protected override object BuildOption() => BarChart3D.Option3D("line3D", X, Y, DataList, data1, MaxZ, ColorList);
    }

    // Calendar heat map of [date, value] pairs.
    public class CalendarHeatmap : ChartBase
    {
        [Parameter] public List<List<object>> data { get; set; }
        [Parameter] public string Range { get; set; }

        /// <summary>
        /// The visualMap max is the largest second element, taking 0 where it is missing; an empty
        /// list gives max 1. Without Range, the year is the first four characters of the first
        /// pair's date text, so a yyyy-MM-dd value gives its yyyy.
        /// </summary>
        protected override object BuildOption() => data == null ? null : new
        {
            tooltip = new { },
            visualMap = new { min = 0, max = data.Select(d => System.Convert.ToDouble(d.ElementAtOrDefault(1) ?? 0)).DefaultIfEmpty(1).Max(), orient = "horizontal", left = "center" },
            calendar = new { range = Range ?? data.Select(d => d.FirstOrDefault()?.ToString()?.Substring(0, 4)).FirstOrDefault(), cellSize = new object[] { "auto", 15 } },
            series = new[] { new { type = "heatmap", coordinateSystem = "calendar", data } }
        };
    }
}
