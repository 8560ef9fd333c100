/*
 * Builds the claim-payment charts page at /CPM/charts, which loads its chart data once after the
 * first render and then draws five bar charts from it. On the first render every data field is
 * still null, so the charts get null lists until loading finishes and StateHasChanged redraws the
 * page. The paid-claims and payer-amount data always come from the scoped report query. The claim
 * totals and unpaid-payer data are loaded only when IsSubscripedToProduct reports a ClaimMaster
 * subscription, so those two fields stay null without it. BuildRenderTree only reads the fields;
 * OnAfterRenderAsync is the only method that fills them.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GenericXYChart = ReportBuilderTool.Pages.ClaimMaster.Charts.GenericXYChart;

namespace ReportBuilderTool.Pages.ClaimPaymentMaster
{
    [Route("/CPM/charts")]
    public class ChartsCPM : OwningComponentBase
    {
        [Inject] public LoaderStateService _loaderService { get; set; }
        [Inject] public IServiceProvider _serviceProvider { get; set; }
        [Inject] public PopUpService _popupService { get; set; }

        /// <summary>
        /// Resolved from ScopedServices rather than injected, so it lives in the scope
        /// OwningComponentBase creates for this component.
        /// </summary>
        private IReportBuilderQuery _reportBuilderQuery { get; set; }

        /// <summary>
        /// Four outcome counts for the paid-claims chart, sorted ascending by count once built.
        /// </summary>
        private List<(string XAxisValue, int yAxisValue)> _dividingPaidClaims;
        private List<(string XAxisValue, int yAxisValue)> _dividingClaims;
        /// <summary>
        /// Per payer: name, total claims and unpaid claims, matching the group chart's YLabel and
        /// Y2Label; stays null without the ClaimMaster subscription.
        /// </summary>
        private List<(string XAxisValue, int YAxisValue, int Y2AxisValue)> _top20PayerNotPaying;
        /// <summary>
        /// The amount arrives as a string and is handed to the chart as an object, never parsed
        /// here.
        /// </summary>
        private List<(string XAxisValue, string YAxisValue)> _top20PayersWithPositivePendingAmount;
        private List<(string XAxisValue, string YAxisValue)> _top20PayersWithNegativePendingAmount;



        protected override void OnInitialized()
        {
            // Must run before OnAfterRenderAsync, which uses this query without a null check.
            _reportBuilderQuery = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            base.OnInitialized();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Data loads only once; the first render has already drawn the charts with null data,
            // and later renders reuse the filled fields.
            if (firstRender)
            {
                _loaderService.Show("Loading Reports Paid Claims");

                // Each count is nullable, and a null count is charted as 0 below.
                var fullyPaid = _reportBuilderQuery.FullyPaidClaimsCount();
                var incorrectPaidClaims = _reportBuilderQuery.WrongPaidClaimsCount();
                // Claims with a negative pending amount are charted as "overpaid count", and those
                // with a positive pending amount as "denied count".
                var negativePending = _reportBuilderQuery.PaidClaimsNegativePendingAmountCount();
                var positivePending = _reportBuilderQuery.PaidClaimsPositivePendingAmountCount();

                // Paid Claims Chart Data
                _dividingPaidClaims = new()
                {
                    {
                        ("Fully Paid Claims", fullyPaid.HasValue ? fullyPaid.Value : 0)
                    },
                    {
                        ("incorrect paid claims", incorrectPaidClaims.HasValue ? incorrectPaidClaims.Value : 0)
                    },
                    {
                        ("overpaid count", negativePending.HasValue ? negativePending.Value : 0)
                    },
                    {
                        ("denied count", positivePending.HasValue ? positivePending.Value : 0)
                    }
                };

                // Sorts the bars from smallest to largest count; with fully 5, incorrect 2,
                // overpaid 9, denied 0 the order becomes denied, incorrect, fully, overpaid.
                // OrderBy is stable, so equal counts keep their listed order.
                _dividingPaidClaims = _dividingPaidClaims.OrderBy(c => c.yAxisValue).ToList();

                /* 
                    * Check Subscription For Total Claims 
                    * Do Not Build a Query Instance With out Auth To Claim Master Database As it Will Thrown An Error
                    * Params: provider, Product Type, IReportBuilderQuery Query;
                    */


                if (InstantiateQueryRepo.IsSubscripedToProduct(Services.Enums.Product.ClaimMaster))
                {
                    // The cast requires the resolved query to be a ReportBuilderQuery or a type
                    // derived from it, otherwise it throws InvalidCastException.
                    var claimMasterHippaService = InstantiateQueryRepo.GetProductQuery(_serviceProvider, Services.Enums.Product.ClaimMaster, (ReportBuilderQuery)_reportBuilderQuery);

                    /* Claims Statistics Chart Data*/
                    var PaidClaims = _reportBuilderQuery.PaidClaimsCount();
                    // The paid count above comes from the report query, while the unpaid and total
                    // counts come from the ClaimMaster query.
                    var UnpaidClaims = claimMasterHippaService.UnPaidClaimsCount();
                    var _claimMasterTotalClaims = claimMasterHippaService.TotalClaimsCount();

                    _dividingClaims = new()
                    {
                        {
                            ("Paid Claims", PaidClaims.HasValue ? PaidClaims.Value : 0)
                        },
                        {
                            ("Unpaid Claims", UnpaidClaims.HasValue ? UnpaidClaims.Value : 0)
                        },
                        {
                            ("Total Number of Claims", _claimMasterTotalClaims.HasValue ? _claimMasterTotalClaims.Value : 0)
                        }
                    };


                    // Same ascending sort as the paid-claims chart, so the total bar usually lands
                    // last.
                    _dividingClaims = _dividingClaims.OrderBy(c => c.yAxisValue).ToList();

                    /* Payers With Most Not Paid Claims Chart Data*/
                    _top20PayerNotPaying = claimMasterHippaService.Top20PayersWithUnPaidClaims();
                }

                /* Payers With Most Pending Money */

                _top20PayersWithPositivePendingAmount = _reportBuilderQuery.Top20PayersWithPositivePendingAmount();
                // Both amount lists are fetched whether or not the subscription check passed.
                _top20PayersWithNegativePendingAmount = _reportBuilderQuery.Top20PayersWithNegativePendingAmount();



                // The loader is hidden before the redraw so the filled charts are not covered.
                _loaderService.Hide();
                // Needed because finishing OnAfterRenderAsync does not trigger a render on its
                // own; without it the charts keep the null data from the first render.
                StateHasChanged();
            }
        }

        /// <summary>
        /// Each chart sits in its own full-width div, and the sequence numbers are fixed constants
        /// for Blazor's render-tree diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Paid Claims Chart
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-sm-12 col-md-12");
            builder.OpenComponent<GenericXYChart>(2);
            // The null-conditional passes a null list to the chart while the field is unset, which
            // covers both before loading and the missing subscription.
            builder.AddAttribute(3, "XValues", _dividingPaidClaims?.Select(s => s.XAxisValue).ToList());
            // Values are boxed to object because the chart takes YValues as a list of objects.
            builder.AddAttribute(4, "YValues", _dividingPaidClaims?.Select(s => s.yAxisValue).Cast<object>().ToList());
            builder.AddAttribute(5, "Description", "Paid Claims Analysis");
            builder.AddAttribute(6, "XLabel", "Paid Claims");
            builder.AddAttribute(7, "YLabel", "Number of Claims");
            builder.AddAttribute(8, "ColorList", ChartsColorList.GetColor(ChartsColors.Green));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(9, "\r\n\r\n");

            // Claims Statistics Chart
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "col-sm-12 col-md-12");
            builder.OpenComponent<GenericXYChart>(12);
            builder.AddAttribute(13, "XValues", _dividingClaims?.Select(s => s.XAxisValue).ToList());
            builder.AddAttribute(14, "YValues", _dividingClaims?.Select(s => s.yAxisValue).Cast<object>().ToList());
            // The message depends only on whether _dividingClaims is null, so the subscribe text
            // also appears on the first render before loading ends.
            builder.AddAttribute(15, "Description", _dividingClaims != null
                ? "Claims Analysis"
                : "Claims Analysis: Please Subscribe To Claim Master Product To Be Able to View This Chart");
            builder.AddAttribute(16, "XLabel", "Claims");
            builder.AddAttribute(17, "YLabel", "Number of Claims");
            builder.AddAttribute(18, "ColorList", ChartsColorList.GetColor(ChartsColors.Blue));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(19, "\r\n\r\n");

            // Payers With Most Not Paid Claims Chart
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "col-sm-12 col-md-12");
            builder.OpenComponent<GenericGroupChart>(22);
            // Payer names are passed through Truncate with 12 and "." before being used as axis
            // labels.
            builder.AddAttribute(23, "XValues", _top20PayerNotPaying?.Select(s => s.XAxisValue.Truncate(12, ".")).ToList());
            builder.AddAttribute(24, "YValues", _top20PayerNotPaying?.Select(s => s.YAxisValue).Cast<object>().ToList());
            builder.AddAttribute(25, "Y2Values", _top20PayerNotPaying?.Select(s => s.Y2AxisValue).Cast<object>().ToList());
            // Checks _dividingClaims rather than _top20PayerNotPaying; both are set in the same
            // subscribed branch, so they are null together.
            builder.AddAttribute(26, "Description", _dividingClaims != null
                ? "Top 20 Payers Has Unpaid Claims"
                : "Top 20 Payers Has Unpaid Claims: Please Subscribe To Claim Master Product To Be Able to View This Chart");
            builder.AddAttribute(27, "XLabel", "Payers");
            builder.AddAttribute(28, "YLabel", "Total Claims");
            builder.AddAttribute(29, "Y2Label", "Number of Unpaid Claims");
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(30, "\r\n\r\n\r\n");

            // Payers With Denied Amount Chart
            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "col-sm-12 col-md-12");
            builder.OpenComponent<GenericXYChart>(33);
            // Positive pending amounts are the ones shown as denied, in red.
            builder.AddAttribute(34, "XValues", _top20PayersWithPositivePendingAmount?.Select(s => s.XAxisValue.Truncate(12, ".")).ToList());
            builder.AddAttribute(35, "YValues", _top20PayersWithPositivePendingAmount?.Select(s => s.YAxisValue).Cast<object>().ToList());
            builder.AddAttribute(36, "Description", "Top 20 Payers With denied amount");
            builder.AddAttribute(37, "XLabel", "Payers");
            builder.AddAttribute(38, "YLabel", "Total Pending Amount");
            builder.AddAttribute(39, "ColorList", ChartsColorList.GetColor(ChartsColors.Red));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(40, "\r\n\r\n");

            // Payers With Overpaid Amount Chart
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "col-sm-12 col-md-12");
            builder.OpenComponent<GenericXYChart>(43);
            // Negative pending amounts are the ones shown as overpaid, in yellow.
            builder.AddAttribute(44, "XValues", _top20PayersWithNegativePendingAmount?.Select(s => s.XAxisValue.Truncate(12, ".")).ToList());
            builder.AddAttribute(45, "YValues", _top20PayersWithNegativePendingAmount?.Select(s => s.YAxisValue).Cast<object>().ToList());
            builder.AddAttribute(46, "Description", "Top 20 Payers With overpaid amount");
            builder.AddAttribute(47, "XLabel", "Payers");
            builder.AddAttribute(48, "YLabel", "Total Pending Amount");
            builder.AddAttribute(49, "ColorList", ChartsColorList.GetColor(ChartsColors.Yellow));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
