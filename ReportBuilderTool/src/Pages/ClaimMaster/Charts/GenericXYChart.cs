/*
 * Builds a bar chart option, either from explicit X and Y lists or, when ChartValueList is set,
 * from the counts of its distinct values.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Pages.Components.Charts;

namespace ReportBuilderTool.Pages.ClaimMaster.Charts
{
    // Bar chart of Y over X; given ChartValueList instead, it charts how often each value occurs.
    public class GenericXYChart : ChartBase
    {
        [Parameter] public List<string> XValues { get; set; }
        [Parameter] public List<object> YValues { get; set; }
        [Parameter] public List<object> ChartValueList { get; set; }
        [Parameter] public string Description { get; set; }
        [Parameter] public string XLabel { get; set; }
        [Parameter] public string YLabel { get; set; }
        [Parameter] public List<string> ColorList { get; set; }
        [Parameter] public CMChartsCategory MainCategory { get; set; }
        [Parameter] public string MainCategoryName { get; set; }

        protected override string Title => Description;

        protected override object BuildOption()
        {
            // ChartValueList wins when both inputs are given. For the values A, B, A it yields X =
            // [A, B] and Y = [2, 1].
            var (x, y) = ChartValueList != null ? Frequencies(ChartValueList) : (XValues, YValues);
            // If either list is missing, nothing is drawn, because UpdateChart skips a null
            // option.
            if (x == null || y == null) return null;
            // colorBy "data" gives each bar its own colour from ColorList instead of one colour
            // for the whole series.
            return new
            {
                color = ColorList,
                tooltip = new { trigger = "axis" },
                xAxis = Axis(XLabel, x),
                yAxis = new { type = "value", name = YLabel },
                series = new[] { new { name = YLabel, type = "bar", data = y, colorBy = "data" } }
            };
        }
    }
}
