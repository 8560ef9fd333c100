/*
 * Builds a grouped bar option. Each non-null Y list becomes a bar series named by its label, all
 * series share the X categories, and the legend lists the same names.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;

namespace ReportBuilderTool.Pages.Components.Charts
{
    // Grouped bar chart: up to four series over the same X values.
    public class GenericGroupChart : ChartBase
    {
        [Parameter] public string Description { get; set; }
        [Parameter] public string XLabel { get; set; }
        [Parameter] public List<string> XValues { get; set; }
        [Parameter] public string YLabel { get; set; }
        [Parameter] public List<object> YValues { get; set; }
        [Parameter] public string Y2Label { get; set; }
        [Parameter] public List<object> Y2Values { get; set; }
        [Parameter] public string Y3Label { get; set; }
        [Parameter] public List<object> Y3Values { get; set; }
        [Parameter] public string Y4Label { get; set; }
        [Parameter] public List<object> Y4Values { get; set; }

        protected override string Title => Description;

        protected override object BuildOption()
        {
            // Without X values nothing is drawn, even when Y lists are set.
            if (XValues == null) return null;
            // Null Y lists are skipped rather than drawn empty. Passing only YValues and Y3Values
            // yields two series, in that order.
            var series = new[] { (YLabel, YValues), (Y2Label, Y2Values), (Y3Label, Y3Values), (Y4Label, Y4Values) }
                .Where(s => s.Item2 != null)
                .Select(s => new { name = s.Item1, type = "bar", data = s.Item2 }).ToList();
            // XValues is known to be non-null here, so Axis gives a category axis with rotated
            // labels.
            return new
            {
                tooltip = new { trigger = "axis" },
                legend = new { data = series.Select(s => s.name) },
                xAxis = Axis(XLabel, XValues),
                yAxis = new { type = "value" },
                series
            };
        }
    }
}
