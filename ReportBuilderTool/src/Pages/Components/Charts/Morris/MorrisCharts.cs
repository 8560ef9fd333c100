/*
 * Covers the charts named after morris.js. MorrisBar and MorrisLine draw one series over X, and
 * MorrisArea draws up to four filled lines. All three go through LinesOption, which drops null
 * series and builds the axes and legend. MorrisPie is a ring chart that pairs X names with Y
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;

namespace ReportBuilderTool.Pages.Components.Charts.Morris
{
    // The charts the markup names after morris.js, drawn with ECharts like the others.
    public class MorrisBar : ChartBase
    {
        [Parameter] public List<string> X { get; set; }
        [Parameter] public List<object> Y { get; set; }
        [Parameter] public string LabelX { get; set; }
        [Parameter] public string LabelY { get; set; }

        /// <summary>
        /// Subclasses switch the series type by overriding only this; MorrisLine does so.
        /// </summary>
        protected virtual string SeriesType => "bar";

        /// <summary>
        /// Both X and Y are required here, while MorrisArea needs only X and skips any null Y list.
        /// </summary>
        protected override object BuildOption() => X == null || Y == null ? null
            : MorrisArea.LinesOption(X, LabelX, SeriesType, false, (LabelY, Y));
    }

    public class MorrisLine : MorrisBar
    {
        protected override string SeriesType => "line";
    }

    public class MorrisArea : ChartBase
    {
        [Parameter] public List<string> X { get; set; }
        [Parameter] public List<object> Y { get; set; }
        [Parameter] public List<object> Y2 { get; set; }
        [Parameter] public List<object> Y3 { get; set; }
        [Parameter] public List<object> Y4 { get; set; }
        [Parameter] public string LabelX { get; set; }
        [Parameter] public string LabelY { get; set; }
        [Parameter] public string LabelY2 { get; set; }
        [Parameter] public string LabelY3 { get; set; }
        [Parameter] public string LabelY4 { get; set; }

        protected override object BuildOption() => X == null ? null
            : LinesOption(X, LabelX, "line", true, (LabelY, Y), (LabelY2, Y2), (LabelY3, Y3), (LabelY4, Y4));

        /// <summary>
        /// Only line series get smooth curves. Area mode adds an empty areaStyle, which fills under
        /// each line with ECharts defaults.
        /// </summary>
        internal static object LinesOption(List<string> x, string xLabel, string type, bool area, params (string Label, List<object> Values)[] series)
        {
            // Null series are dropped before the legend is built, so legend names and series names
            // match.
            var drawn = series.Where(s => s.Values != null).Select(s => new
            {
                name = s.Label,
                type,
                data = s.Values,
                areaStyle = area ? new { } : null,
                smooth = type == "line"
            }).ToList();
            return new
            {
                tooltip = new { trigger = "axis" },
                legend = new { data = drawn.Select(s => s.name) },
                xAxis = new { type = "category", name = xLabel, data = x },
                yAxis = new { type = "value" },
                series = drawn
            };
        }
    }

    public class MorrisPie : ChartBase
    {
        [Parameter] public List<string> X { get; set; }
        [Parameter] public List<object> Y { get; set; }

        /// <summary>
        /// Zip stops at the shorter list, so extra names or values are ignored. The tooltip appends
        /// % to the raw value without computing a share.
        /// </summary>
        protected override object BuildOption() => X == null || Y == null ? null : new
        {
            tooltip = new { trigger = "item", formatter = "{b}: {c}%" },
            series = new[] { new { type = "pie", radius = new[] { "50%", "70%" }, data = X.Zip(Y, (name, value) => new { name, value }) } }
        };
    }
}
