/*
 * Turns a list of name/value pairs into a chart option laid out as a US tile grid, and can put a
 * typeahead above the chart. BuildOption maps each entry's name to a two-letter code through
 * CodeOf, adds up the entries for each code, and emits one [column, row, value, code] cell per
 * tile. When the typeahead's selection changes, Filter stores it, asks FilteringFunction for new
 * data and calls UpdateChart. Update lets a parent trigger the same redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Blazored.Typeahead;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ReportBuilderTool.Data.ViewModels;

namespace ReportBuilderTool.Pages.Components.Charts
{
    // US density map drawn as a tile grid map (one square per state, placed like the map), coloured by value.
    // When Searchable, the entries picked in a typeahead (SearchingFunction) filter the data through FilteringFunction.
    public class USHeatMap : ChartBase
    {
        [Parameter] public List<string> titlename { get; set; }
        [Parameter] public bool Searchable { get; set; }
        [Parameter] public List<ChartValModel> ChartData { get; set; }
        [Parameter] public Func<string, Task<IEnumerable<string>>> SearchingFunction { get; set; }
        [Parameter] public Func<string, string> ConvertingingFunction { get; set; }
        [Parameter] public Func<IList<string>, Task<List<ChartValModel>>> FilteringFunction { get; set; }
        [Parameter] public List<string> MapColor { get; set; }

        /// <summary>
        /// Selection shown in the typeahead. Filter replaces the whole list with the one the
        /// typeahead reports, and the list goes back as Values on every render, so the picks
        /// survive re-rendering.
        /// </summary>
        private IList<string> _selectedStates = new List<string>();

        // Column and row of each state on the tile map.
        private static readonly Dictionary<string, (int X, int Y)> Tiles = new()
        {
            ["AK"] = (0, 0), ["ME"] = (11, 0), ["VT"] = (10, 1), ["NH"] = (11, 1), ["WA"] = (1, 2), ["ID"] = (2, 2),
            ["MT"] = (3, 2), ["ND"] = (4, 2), ["MN"] = (5, 2), ["IL"] = (6, 2), ["WI"] = (7, 2), ["MI"] = (8, 2),
            ["NY"] = (9, 2), ["RI"] = (10, 2), ["MA"] = (11, 2), ["OR"] = (1, 3), ["NV"] = (2, 3), ["WY"] = (3, 3),
            ["SD"] = (4, 3), ["IA"] = (5, 3), ["IN"] = (6, 3), ["OH"] = (7, 3), ["PA"] = (8, 3), ["NJ"] = (9, 3),
            ["CT"] = (10, 3), ["CA"] = (1, 4), ["UT"] = (2, 4), ["CO"] = (3, 4), ["NE"] = (4, 4), ["MO"] = (5, 4),
            ["KY"] = (6, 4), ["WV"] = (7, 4), ["VA"] = (8, 4), ["MD"] = (9, 4), ["DE"] = (10, 4), ["AZ"] = (2, 5),
            ["NM"] = (3, 5), ["KS"] = (4, 5), ["AR"] = (5, 5), ["TN"] = (6, 5), ["NC"] = (7, 5), ["SC"] = (8, 5),
            ["DC"] = (9, 5), ["OK"] = (4, 6), ["LA"] = (5, 6), ["MS"] = (6, 6), ["AL"] = (7, 6), ["GA"] = (8, 6),
            ["HI"] = (0, 7), ["TX"] = (4, 7), ["FL"] = (9, 7)
        };

        // State names, for data keyed by name instead of code.
        private static readonly Dictionary<string, string> Codes =
            ("AL:Alabama,AK:Alaska,AZ:Arizona,AR:Arkansas,CA:California,CO:Colorado,CT:Connecticut,DE:Delaware," +
             "DC:District of Columbia,FL:Florida,GA:Georgia,HI:Hawaii,ID:Idaho,IL:Illinois,IN:Indiana,IA:Iowa,KS:Kansas," +
             "KY:Kentucky,LA:Louisiana,ME:Maine,MD:Maryland,MA:Massachusetts,MI:Michigan,MN:Minnesota,MS:Mississippi," +
             "MO:Missouri,MT:Montana,NE:Nebraska,NV:Nevada,NH:New Hampshire,NJ:New Jersey,NM:New Mexico,NY:New York," +
             "NC:North Carolina,ND:North Dakota,OH:Ohio,OK:Oklahoma,OR:Oregon,PA:Pennsylvania,RI:Rhode Island," +
             "SC:South Carolina,SD:South Dakota,TN:Tennessee,TX:Texas,UT:Utah,VT:Vermont,VA:Virginia,WA:Washington," +
             "WV:West Virginia,WI:Wisconsin,WY:Wyoming")
            .Split(',').Select(p => p.Split(':')).ToDictionary(p => p[1].ToUpper(), p => p[0]);

        /// <summary>
        /// Trims and upper-cases the input, then maps a full state name to its code; anything else
        /// comes back upper-cased as it is. "california " gives "CA", "tx" gives "TX", and null
        /// gives "", which matches no tile.
        /// </summary>
        private static string CodeOf(string state)
        {
            var key = state?.Trim().ToUpper() ?? "";
            return Codes.TryGetValue(key, out var code) ? code : key;
        }

        /// <summary>
        /// Falls back to Desc1 when titlename is null or empty.
        /// </summary>
        protected override string Title => titlename?.FirstOrDefault() ?? Desc1;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The typeahead is opened before base.BuildRenderTree runs, so it comes ahead of
            // whatever the base class emits. Sequence numbers 0 to 6 are constants so Blazor can
            // match the attributes between renders.
            if (Searchable)
            {
                builder.OpenComponent<BlazoredTypeahead<string, string>>(0);
                builder.AddAttribute(1, "SearchMethod", SearchingFunction);
                if (ConvertingingFunction != null) builder.AddAttribute(2, "ConvertMethod", ConvertingingFunction);
                builder.AddAttribute(3, "Placeholder", "Search ....");
                builder.AddAttribute(4, "Values", _selectedStates);
                // Each new selection goes to Filter, and the callback is bound to this component,
                // so it re-renders after Filter finishes.
                builder.AddAttribute(5, "ValuesChanged", EventCallback.Factory.Create<IList<string>>(this, Filter));
                builder.AddAttribute(6, "ValuesExpression", (System.Linq.Expressions.Expression<Func<IList<string>>>)(() => _selectedStates));
                builder.CloseComponent();
            }
            base.BuildRenderTree(builder);
        }

        /// <summary>
        /// Stores the selection first so the next render shows it, then replaces ChartData with
        /// what FilteringFunction returns for the picked entries. With no FilteringFunction the
        /// data stays as it was, but UpdateChart still runs. An empty selection is passed on
        /// unchanged, and what it yields depends on FilteringFunction.
        /// </summary>
        private async Task Filter(IList<string> states)
        {
            _selectedStates = states;
            if (FilteringFunction != null)
                ChartData = await FilteringFunction(states);
            await UpdateChart();
        }

        /// <summary>
        /// For a parent that has changed ChartData from outside and wants the chart redrawn.
        /// </summary>
        public Task Update() => UpdateChart();

        protected override object BuildOption()
        {
            // With no data set yet, this returns null instead of an option.
            if (ChartData == null) return null;
            // Entries whose code has no tile are dropped before grouping, and entries that map to
            // the same code add up into one value: {"CA", 10} and {"California", 5} become CA =
            // 15. A null value counts as 0.
            var values = ChartData.Where(c => Tiles.ContainsKey(CodeOf(c.name)))
                .GroupBy(c => CodeOf(c.name))
                .ToDictionary(g => g.Key, g => g.Sum(c => Convert.ToDouble((object)c.value ?? 0)));
            // Every tile gets a cell, with 0 where no entry matched, so all tiles are in the data.
            // The formatters read the code at index 3 and the value at index 2.
            var data = Tiles.Select(t => new object[] { t.Value.X, t.Value.Y, values.TryGetValue(t.Key, out var v) ? v : 0, t.Key }).ToList();
            // The two category axes give 12 columns and 8 rows, matching the tile ranges 0 to 11
            // and 0 to 7, and the inverted y axis puts row 0 (AK, ME) at the top. The colour scale
            // runs from 0 to the largest summed value, or to 1 when nothing matched, so the range
            // is never 0 to 0.
            return new
            {
                tooltip = new { formatter = "{@[3]}: {@[2]}" },
                xAxis = new { type = "category", data = Enumerable.Range(0, 12), show = false },
                yAxis = new { type = "category", data = Enumerable.Range(0, 8), inverse = true, show = false },
                visualMap = new { min = 0, max = values.Any() ? values.Values.Max() : 1, calculable = true, orient = "horizontal", left = "center", bottom = 0, inRange = new { color = MapColor } },
                series = new[]
                {
                    new { type = "heatmap", data, label = new { show = true, formatter = "{@[3]}" }, itemStyle = new { borderColor = "#fff", borderWidth = 2 } }
                }
            };
        }
    }
}
