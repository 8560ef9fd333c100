/*
 * Gives every chart component the same panel markup and the same draw cycle. BuildRenderTree
 * writes the panel around a uniquely identified chart div. After each render, UpdateChart asks the
 * subclass's BuildOption for an ECharts option and passes it with the div id to the JavaScript
 * function DrawChart. Subclasses override BuildOption and, if needed, Title; Frequencies and Axis
 * are helpers they share. A null option skips the JavaScript call, so a chart with missing data
 * leaves its div as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace ReportBuilderTool.Pages.Components.Charts
{
    // Frame shared by the chart components: a panel with title, sub-title and the chart's menu
    // (SettingsWithHandlers), and a div that wwwroot/js/charts.js DrawChart fills with an ECharts option.
    public abstract class ChartBase : ComponentBase
    {
        [Inject] protected IJSRuntime JSRuntime { get; set; }

        [Parameter] public string Desc1 { get; set; }
        [Parameter] public string Desc2 { get; set; }
        [Parameter] public string height { get; set; } = "400px";
        [Parameter] public Dictionary<string, EventCallback> SettingsWithHandlers { get; set; }

        /// <summary>
        /// A new GUID per instance keeps the div id distinct when several charts share a page, so
        /// DrawChart targets only this chart.
        /// </summary>
        protected readonly string ElmId = "chart-" + Guid.NewGuid().ToString("N");

        protected virtual string Title => Desc1;

        // The ECharts option of the chart; null when there is nothing to draw.
        protected abstract object BuildOption();

        /// <summary>
        /// Sequence numbers are fixed per source position, as Blazor's diffing expects. The loop
        /// reuses 10 to 13 for every menu item because they mark the same code position.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "x_title");
            builder.OpenElement(4, "h2");
            builder.AddContent(5, Title);
            builder.OpenElement(6, "small");
            builder.AddContent(7, Desc2);
            builder.CloseElement();
            builder.CloseElement();
            if (SettingsWithHandlers?.Any() == true)
            {
                builder.OpenElement(8, "ul");
                builder.AddAttribute(9, "class", "nav navbar-right panel_toolbox chart-settings");
                foreach (var setting in SettingsWithHandlers)
                {
                    builder.OpenElement(10, "li");
                    builder.OpenElement(11, "a");
                    // Passing the EventCallback as the onclick attribute wires a click on the item
                    // to its handler.
                    builder.AddAttribute(12, "onclick", setting.Value);
                    // The key is inserted as markup, so it can carry HTML such as an icon, not
                    // just text.
                    builder.AddMarkupContent(13, setting.Key);
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.AddMarkupContent(14, "<div class=\"clearfix\"></div>");
            builder.CloseElement();
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "x_content");
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "id", ElmId);
            builder.AddAttribute(19, "class", "chart");
            // The height parameter goes straight into the inline style, so it needs a CSS unit, as
            // in the default 400px.
            builder.AddAttribute(20, "style", $"height:{height};width:100%;");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Runs after every render, first or not, so each parameter change redraws the chart. The
        /// div exists in the DOM only after rendering, which is why drawing happens here.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender) => await UpdateChart();

        public async Task UpdateChart()
        {
            var option = BuildOption();
            if (option != null)
                await JSRuntime.InvokeVoidAsync("DrawChart", ElmId, option);
        }

        // Counts of each distinct value, most frequent first.
        protected static (List<string> X, List<object> Y) Frequencies(IEnumerable<object> values)
        {
            // Values are grouped by their string form, so 1 and "1" fall together, and nulls form
            // one group with a null key.
            var groups = values.GroupBy(v => v?.ToString()).OrderByDescending(g => g.Count()).ToList();
            return (groups.Select(g => g.Key).ToList(), groups.Select(g => (object)g.Count()).ToList());
        }

        /// <summary>
        /// Null data gives a value axis; otherwise a category axis is built with its labels turned
        /// 30 degrees.
        /// </summary>
        protected static object Axis(string name, IEnumerable<string> data) => data == null
            ? new { type = "value", name }
            : new { type = "category", name, data, axisLabel = new { rotate = 30 } };
    }
}
