/*
 * Renders a chart of how often procedures occur in a set of claims, and lets the user switch
 * between four pie-style chart components. On initialization the component creates its chart model
 * and attaches a dictionary of chart-type callbacks. It then groups the claims by their procedure
 * fields, keeps the 20 most frequent groups, and fills in labels, counts, percentages and
 * name/value pairs. The render method reads this shared state. It shows a placeholder panel when
 * any collection is empty; otherwise it renders the single component that matches the current
 * chart type, which the callbacks change.
 */
#pragma warning disable 1591
#nullable enable

namespace ReportBuilderTool.Pages.ClaimMaster.Charts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Components;
    using ReportBuilderTool.Pages.Components;
    using ReportBuilderTool.Pages.Components.Charts.Morris;
    using ReportBuilderTool.Pages.Components.Charts.ECharts;
    using ReportBuilderTool.Services.GenericServices;
    using ReportBuilderTool.Services.Enums;
    using ReportBuilderTool.Data.Enums;
    using ReportBuilderTool.Data.ViewModels;

    public class ProcedureChart : Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// Each branch tests the same chart type field, so at most one chart component renders per
        /// pass. The integers passed to the builder are fixed sequence numbers per call site, which
        /// the renderer uses to compare successive render trees.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // All four collections must be non-empty. When no claim carries a procedure, the
            // grouping yields nothing, so the placeholder below is shown instead of an empty
            // chart.
            if (_chartModel.X.Count() != 0 && _chartModel.Y.Count() != 0 && _chartModel.ValuesPercentage.Count() != 0 && _chartValModels.Count() != 0)
            {
                if (_chartModel.ChartType == ChartType.PieChart)
                {
                    // The Morris pie gets labels with percentages rather than raw counts, unlike
                    // the other three components, which take the name/value pairs.
                    __builder.OpenComponent<MorrisPie>(0);
                    __builder.AddAttribute(1, "X", _chartModel.X);
                    __builder.AddAttribute(2, "Y", _chartModel.ValuesPercentage);
                    __builder.AddAttribute(3, "Desc1", "Procedures");
                    __builder.AddAttribute(4, "Desc2", Title);
                    __builder.AddAttribute(5, "SettingsWithHandlers", _chartModel.Settings);
                    __builder.AddAttribute(6, "height", "600px");
                    __builder.CloseComponent();
                }

                if (_chartModel.ChartType == ChartType.EchartPie)
                {
                    __builder.OpenComponent<PieGraph>(7);
                    __builder.AddAttribute(8, "chartVals", _chartValModels);
                    __builder.AddAttribute(9, "SettingsWithHandlers", _chartModel.Settings);
                    __builder.AddAttribute(10, "Desc1", "Procedures");
                    __builder.AddAttribute(11, "Desc2", Title);
                    __builder.AddAttribute(12, "height", "600px");
                    __builder.AddAttribute(13, "Name", "Procedures For " + MainCategoryName);
                    __builder.CloseComponent();
                }

                if (_chartModel.ChartType == ChartType.RosePie)
                {
                    __builder.OpenComponent<PieRose>(14);
                    __builder.AddAttribute(15, "Dataset", _chartValModels);
                    __builder.AddAttribute(16, "Desc1", "Procedures");
                    __builder.AddAttribute(17, "Desc2", Title);
                    __builder.AddAttribute(18, "SettingsWithHandlers", _chartModel.Settings);
                    __builder.AddAttribute(19, "height", "600px");
                    __builder.CloseComponent();
                }

                if (_chartModel.ChartType == ChartType.Donut)
                {
                    __builder.OpenComponent<DonutGraph>(20);
                    __builder.AddAttribute(21, "chartVals", _chartValModels);
                    __builder.AddAttribute(22, "Desc1", "Procedures");
                    __builder.AddAttribute(23, "Desc2", Title);
                    __builder.AddAttribute(24, "SettingsWithHandlers", _chartModel.Settings);
                    __builder.AddAttribute(25, "height", "600px");
                    __builder.AddAttribute(26, "seriesName", "Procedures For " + MainCategoryName);
                    __builder.CloseComponent();
                }
            }
            else
            {
                // The fixed 622px panel height keeps the placeholder close to the 600px height the
                // charts use.
                __builder.OpenElement(27, "div");
                __builder.AddAttribute(28, "class", "x_panel");
                __builder.OpenElement(29, "div");
                __builder.AddAttribute(30, "class", "x_content");
                __builder.OpenElement(31, "div");
                __builder.AddAttribute(32, "class", "bs-example");
                __builder.AddAttribute(33, "data-example-id", "simple-jumbotron");
                __builder.OpenElement(34, "div");
                __builder.AddAttribute(35, "class", "jumbotron");
                __builder.AddAttribute(36, "style", "height:622px");
                __builder.OpenElement(37, "h1");
                __builder.OpenElement(38, "center");
                __builder.AddAttribute(39, "style", "padding-top: 200px; overflow-wrap: break-word;");
                __builder.AddContent(40, " Not Enough Data To generate Procedures Chart For ");
                __builder.AddContent(41, MainCategoryName);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
        }
        #pragma warning restore 1998

        [Inject]
        private PopUpService? _popUpServices { get; set; }

        /// <summary>
        /// Supplied by an ancestor as a cascading value, and it receives any exception caught while
        /// the chart data is built.
        /// </summary>
        [CascadingParameter] private ErrorHandling Error { get; set; } = null!;

        [Parameter] public CMChartsCategory MainCategory { get; set; }

        [Parameter] public string MainCategoryName { get; set; } = null!;

        /// <summary>
        /// Source rows for the chart; if this is null, the query throws and the exception goes to
        /// Error instead of escaping initialization.
        /// </summary>
        [Parameter] public List<Data.Database.Objects.ClaimsView> ClaimsReport { get; set; } = null!;

        [Parameter] public string Title { get; set; } = string.Empty;

        /// <summary>
        /// Filled during initialization with one entry per kept label, in the same order as the
        /// model's X and Y lists.
        /// </summary>
        List<ChartValModel> _chartValModels { get; set; } = new List<ChartValModel>();


        StatisticsChartModel _chartModel { get; set; } = null!;

        /// <summary>
        /// Chart data is computed only here in this class, so later parameter changes do not
        /// rebuild it.
        /// </summary>
        protected override void OnInitialized()
        {
            InitProcedureChart();
            base.OnInitialized();
        }

        private void InitProcedureChart()
        {
            // The model must exist before InitSettings runs, because that method writes Settings
            // onto it; reversing the order would dereference a null model.
            _chartModel = new()
            {
                ChartType = ChartType.PieChart,
                MainCategory = MainCategory
            };

            InitSettings();

            try
            {
                // Claims with neither field set are dropped. Example: principal "A" with other "B"
                // gives key "A,B", principal "A" alone gives "A", and other "B" alone gives "B".
                var procedure = ClaimsReport.Where(c => !string.IsNullOrEmpty(c.PrincipalProcedure) || !string.IsNullOrEmpty(c.OtherProcedure))
                        .GroupBy(p => (!string.IsNullOrEmpty(p.PrincipalProcedure) && !string.IsNullOrEmpty(p.OtherProcedure)) ? $"{p.PrincipalProcedure},{p.OtherProcedure}"
                        : (!string.IsNullOrEmpty(p.PrincipalProcedure) && string.IsNullOrEmpty(p.OtherProcedure)) ? $"{p.PrincipalProcedure}"
                        : (string.IsNullOrEmpty(p.PrincipalProcedure) && !string.IsNullOrEmpty(p.OtherProcedure)) ? $"{p.OtherProcedure}"
                        : string.Empty);

                if (procedure is null)
                    _popUpServices!.Show(PopupStateType.error, "Couldn't Retrive CM Procedure Data");

                if (procedure is not null && !procedure.Any())
                    _popUpServices!.Show(PopupStateType.info, "there is no CM Procedure Data");

                // Sorting by count descending and taking 20 keeps the largest groups, with ties
                // left in input order. The query is deferred, so each Sum and Select below
                // enumerates it again.
                procedure = procedure!.Where(p => !string.IsNullOrEmpty(p.Key)).OrderByDescending(p => p.Count()).Take(20);

                // The total covers only the kept groups, so the percentages below add up to about
                // 100 across the top 20, not across all claims.
                int totalProcedureCount = procedure!.Sum(a => a.Count());

                Title = Title + (string.IsNullOrEmpty(Title) ? Title : $" Number Of Enrullment For Top 20 is {totalProcedureCount}");

                _chartModel.X = procedure!.Select(p => p.Key.ToString()).ToList();
                _chartModel.Y = procedure!.Select(a => a.Count()).Cast<object>().ToList();
                // Example: counts 3 and 1 give a total of 4, so the percentages are 75.00 and
                // 25.00. When there are no groups, Select runs no division, so a zero total never
                // divides.
                _chartModel.ValuesPercentage = procedure!.Select(a => Math.Round((decimal)a.Count() / (decimal)totalProcedureCount * 100, 2)).Cast<object>().ToList();

                // Group keys are distinct, so IndexOf finds each label's own count. For example,
                // label "A" with count 3 becomes name "A : 3" with value 3.
                _chartModel.X.ForEach(n =>
                {
                    var y = _chartModel.Y[_chartModel.X.IndexOf(n)];
                    _chartValModels.Add(new ChartValModel()
                    {
                        name = $"{n} : {y}",
                        value = y
                    });
                });
            }
            catch (Exception ex)
            {
                // The error is reported with this type's name as its source. Any collection left
                // empty then makes the render method show the placeholder.
                Error.ProcessError(ex, typeof(ProcedureChart).ToString());
            }
        }

        /// <summary>
        /// Each entry maps a menu label containing icon markup to a callback that only changes the
        /// chart type. Because each callback is created with this component as its receiver,
        /// invoking it re-renders this component so that the matching chart branch shows.
        /// </summary>
        private void InitSettings()
        {
            Dictionary<string, EventCallback> settings = new Dictionary<string, EventCallback>();

            settings.Add("<i class='fa fa-pie-chart'></i> Pie 1", EventCallback.Factory.Create(this, () =>
            {
                _chartModel!.ChartType = ChartType.PieChart;
            }));
            settings.Add("<i class='fa fa-pie-chart'></i> Pie 2", EventCallback.Factory.Create(this, () =>
            {
                _chartModel!.ChartType = ChartType.EchartPie;
            }));
            settings.Add("<i class='fa fa-pie-chart'></i> Pie Rose", EventCallback.Factory.Create(this, () =>
            {
                _chartModel!.ChartType = ChartType.RosePie;
            }));
            settings.Add("<i class='fa fa-pie-chart'></i> Donut", EventCallback.Factory.Create(this, () =>
            {
                _chartModel!.ChartType = ChartType.Donut;
            }));

            _chartModel.Settings = settings;
        }
    }
}
#pragma warning restore 1591
