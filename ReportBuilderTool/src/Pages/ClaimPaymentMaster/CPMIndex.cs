/*
 * Landing page for the claim-payment section. It renders only the shared statistics component,
 * with its product type set to ClaimPaymentMaster.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ReportBuilderTool.Pages.Components.MainComponents;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Pages.ClaimPaymentMaster
{
    [Route("/CPM")]
    public class CPMIndex : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<IndexStatistics>(0);
            builder.AddAttribute(1, "ProductType", Product.ClaimPaymentMaster);
            builder.CloseComponent();
        }
    }
}
