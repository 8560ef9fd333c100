/*
 * Draws a claims calendar heat map. BuildOption groups the claims by service day, gives each year
 * its own calendar stacked 160 px apart and colours each day by its claim count. OnParametersSet
 * sets the panel height from the number of distinct service years, so the height formula and the
 * calendar offsets have to change together.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Pages.Components.Charts;

namespace ReportBuilderTool.Pages.ClaimMaster.Charts
{
    // Calendar heat map of a patient's claims: claims per service day, one calendar per year.
    public class CalenderChart : ChartBase
    {
        [Parameter] public List<ClaimsView> ClaimsReport { get; set; }
        [Parameter] public List<string> ColorList { get; set; }
        [Parameter] public string MainCategoryName { get; set; }

        protected override string Title => "Claims Calendar";

        // An instance the page has not rendered yet (no JS runtime) draws when it is rendered.
        public async void InitCalenderChart(bool resetValue = false) { if (JSRuntime != null) await UpdateChart(); }

        protected override object BuildOption()
        {
            // Claims without ServiceDateFrom are dropped. Each group key is a date with its time
            // cleared, so several claims on one day count together.
            var days = ClaimsReport?.Where(c => c.ServiceDateFrom.HasValue)
                .GroupBy(c => c.ServiceDateFrom.Value.Date).ToList();
            // A null ClaimsReport or no dated claim yields null, and UpdateChart then draws
            // nothing.
            if (days == null || !days.Any()) return null;
            var years = days.Select(d => d.Key.Year).Distinct().OrderBy(y => y).ToList();
            // The visualMap runs from 0 to the busiest day's count. Calendar i sits at 60 + i*160
            // px, so with two years the second starts at 220 px, and series i binds to calendar i
            // through calendarIndex.
            return new
            {
                tooltip = new { formatter = "{@[0]}: {@[1]}" },
                visualMap = new { min = 0, max = days.Max(d => d.Count()), orient = "horizontal", left = "center", top = 0, inRange = new { color = ColorList } },
                calendar = years.Select((y, i) => new { range = y.ToString(), top = 60 + i * 160, cellSize = new object[] { "auto", 15 } }),
                series = years.Select((y, i) => new
                {
                    type = "heatmap",
                    coordinateSystem = "calendar",
                    calendarIndex = i,
                    data = days.Where(d => d.Key.Year == y).Select(d => new object[] { d.Key.ToString("yyyy-MM-dd"), d.Count() })
                })
            };
        }

        /// <summary>
        /// The height is 80 px plus 160 per distinct year, with at least one year. Claims over two
        /// years give 80 + 320 = 400px, and a null ClaimsReport gives 240px.
        /// </summary>
        protected override void OnParametersSet() => height = $"{80 + 160 * System.Math.Max(1, ClaimsReport?.Select(c => c.ServiceDateFrom?.Year).Distinct().Count() ?? 1)}px";
    }
}
