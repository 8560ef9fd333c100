/*
 * Renders a set of dashboard charts from a list the parent passes in, one bootstrap half-width
 * column per recognised entry. Each outer entry's key is parsed case-insensitively into an
 * IndexPageChartsTypes value, which picks the component, labels and colour. Four types map their
 * label/value pairs straight onto a GenericXYChart. The FilesAndPartnersCount type builds a
 * three-series GenericGroupChart from nested JSON arrays, and only when ProductType is
 * Product.ReportBuilder. The query service comes from the component's own DI scope.
 */
#nullable enable
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.ClaimMaster.Charts;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ReportBuilderTool.Pages.Components.IndexPage
{
    public class Charts : OwningComponentBase
    {

        [Inject]
        public LoaderStateService? _loaderService { get; set; }

        /// <summary>
        /// Only FilesAndPartnersCount reads this; when it is anything other than
        /// Product.ReportBuilder, that entry renders nothing.
        /// </summary>
        [Parameter]
        public Product ProductType { get; set; }

        /// <summary>
        /// Filled in OnInitialized from ScopedServices, so it lives and is disposed with this
        /// component's scope rather than the request or app scope.
        /// </summary>
        private IReportBuilderQuery _reportBuilderQuery { get; set; } = default!;

        /// <summary>
        /// Outer key names the chart type; inner list holds label/value pairs, or for the grouped
        /// chart, named series whose values are JSON arrays.
        /// </summary>
        [Parameter]
        public List<ChartObject<string, List<ChartObject<string, object>>>>? ChartsList { get; set; }

        protected override void OnInitialized()
        {
            _reportBuilderQuery = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            base.OnInitialized();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // A null or empty list produces no markup at all.
            if (ChartsList == null || !ChartsList.Any())
                return;

            foreach (var chart in ChartsList)
            {
                // An empty key becomes undefined, which no case handles, so that entry is skipped;
                // a non-empty key that names no enum member makes Enum.Parse throw an
                // ArgumentException and aborts the render.
                object chartType = string.IsNullOrEmpty(chart.Key)
                    ? IndexPageChartsTypes.undefined
                    : Enum.Parse(typeof(IndexPageChartsTypes), chart.Key, true);

                // Enum.Parse returns a boxed object, so this pattern unboxes it into a typed value
                // for the switch.
                if (!(chartType is IndexPageChartsTypes type))
                    continue;

                switch (type)
                {
                    case IndexPageChartsTypes.TopPartnerPerOutgoingFiles:
                        // Sequence numbers are fixed per source position, and each case uses its
                        // own range, so the renderer's diff can match elements across re-renders;
                        // they must stay literal constants, not computed values.
                        builder.OpenElement(0, "div");
                        builder.AddAttribute(1, "class", "col-sm-6 col-md-6");
                        builder.OpenComponent<GenericXYChart>(2);
                        builder.AddAttribute(3, "XValues", chart.Value?.Select(s => s.Key).ToList());
                        // The (long?) cast unboxes, so each value must be a boxed long or null; a
                        // boxed int, for example, throws InvalidCastException.
                        builder.AddAttribute(4, "YValues", chart.Value?.Select(s => (long?)s.Value).Cast<object>().ToList());
                        builder.AddAttribute(5, "Description", "Top 20 Partners For Outgoing Files");
                        builder.AddAttribute(6, "XLabel", "Partner");
                        builder.AddAttribute(7, "YLabel", "Outgoing Files Count");
                        builder.AddAttribute(8, "ColorList", ChartsColorList.GetColor(ChartsColors.Cyne));
                        builder.CloseComponent();
                        builder.CloseElement();
                        break;

                    case IndexPageChartsTypes.TopPartnerPerIncomingFiles:
                        builder.OpenElement(9, "div");
                        builder.AddAttribute(10, "class", "col-sm-6 col-md-6");
                        builder.OpenComponent<GenericXYChart>(11);
                        builder.AddAttribute(12, "XValues", chart.Value?.Select(s => s.Key).ToList());
                        builder.AddAttribute(13, "YValues", chart.Value?.Select(s => (long?)s.Value).Cast<object>().ToList());
                        builder.AddAttribute(14, "Description", "Top 20 Partners For Incoming Files");
                        builder.AddAttribute(15, "XLabel", "Partner");
                        builder.AddAttribute(16, "YLabel", "Incoming Files Count");
                        builder.AddAttribute(17, "ColorList", ChartsColorList.GetColor(ChartsColors.Yellow));
                        builder.CloseComponent();
                        builder.CloseElement();
                        break;

                    case IndexPageChartsTypes.PartnerTypes:
                        builder.OpenElement(18, "div");
                        builder.AddAttribute(19, "class", "col-sm-6 col-md-6");
                        builder.OpenComponent<GenericXYChart>(20);
                        builder.AddAttribute(21, "XValues", chart.Value?.Select(s => s.Key).ToList());
                        builder.AddAttribute(22, "YValues", chart.Value?.Select(s => (long?)s.Value).Cast<object>().ToList());
                        builder.AddAttribute(23, "Description", "Partners Types");
                        builder.AddAttribute(24, "XLabel", "Partners Types");
                        builder.AddAttribute(25, "YLabel", "Partners Count Per Type");
                        builder.AddAttribute(26, "ColorList", ChartsColorList.GetColor(ChartsColors.Orange));
                        builder.CloseComponent();
                        builder.CloseElement();
                        break;

                    case IndexPageChartsTypes.MostCommonFilesSendMethod:
                        builder.OpenElement(27, "div");
                        builder.AddAttribute(28, "class", "col-sm-6 col-md-6");
                        builder.OpenComponent<GenericXYChart>(29);
                        builder.AddAttribute(30, "XValues", chart.Value?.Select(s => s.Key).ToList());
                        builder.AddAttribute(31, "YValues", chart.Value?.Select(s => (long?)s.Value).Cast<object>().ToList());
                        builder.AddAttribute(32, "Description", "Sending Methods For Outgoing Files");
                        builder.AddAttribute(33, "XLabel", "Sending Method");
                        builder.AddAttribute(34, "YLabel", "Outgoing Files Count");
                        builder.AddAttribute(35, "ColorList", ChartsColorList.GetColor(ChartsColors.Red));
                        builder.CloseComponent();
                        builder.CloseElement();
                        break;

                    case IndexPageChartsTypes.FilesAndPartnersCount:
                        if (ProductType == Product.ReportBuilder)
                        {
                            builder.OpenElement(36, "div");
                            builder.AddAttribute(37, "class", "col-sm-6 col-md-6");
                            builder.OpenComponent<GenericGroupChart>(38);
                            builder.AddAttribute(39, "Description", "Products Files And Partners Count");
                            builder.AddAttribute(40, "XLabel", "Products");

                            // Category labels come from whichever series is first, so every series
                            // array must list products in the same order. Example:
                            // OutgoingFilesCount first with [{A,5},{B,3}] gives XValues [A,B] and
                            // YValues [5,3]. Unlike the other cases, chart.Value is dereferenced
                            // without a null check here.
                            var products = (JArray?)chart.Value.FirstOrDefault()?.Value;
                            builder.AddAttribute(41, "XValues", products?.ToObject<List<ChartObject<string, object>>>()?.Select(i => i.Key).ToList());

                            builder.AddAttribute(42, "YLabel", "Outgoing Files Count");
                            // Each series is located by its exact, case-sensitive key; a missing
                            // key leaves that attribute null. The cast requires the value to be a
                            // Newtonsoft JArray, otherwise InvalidCastException is thrown.
                            var outgoing = (JArray?)chart.Value.FirstOrDefault(c => c.Key == "OutgoingFilesCount")?.Value;
                            builder.AddAttribute(43, "YValues", outgoing?.ToObject<List<ChartObject<string, object>>>()?.Select(i => i.Value).ToList());

                            builder.AddAttribute(44, "Y2Label", "Incoming Files Count");
                            var incoming = (JArray?)chart.Value.FirstOrDefault(c => c.Key == "IncomingFilesCount")?.Value;
                            // Incoming counts go on the second axis and partner counts on the
                            // third, each paired by position with the product labels above.
                            builder.AddAttribute(45, "Y2Values", incoming?.ToObject<List<ChartObject<string, object>>>()?.Select(i => i.Value).ToList());

                            builder.AddAttribute(46, "Y3Label", "Partners Count");
                            var partners = (JArray?)chart.Value.FirstOrDefault(c => c.Key == "PartnersCount")?.Value;
                            builder.AddAttribute(47, "Y3Values", partners?.ToObject<List<ChartObject<string, object>>>()?.Select(i => i.Value).ToList());

                            builder.CloseComponent();
                            builder.CloseElement();
                        }
                        // Reached for the grouped chart type whether or not ProductType allowed it
                        // to be drawn.
                        break;
                }
            }
        }

    }
}
