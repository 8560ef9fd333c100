/*
 * Lays out three search components side by side in one Bootstrap row, each in a col-4 column:
 * procedures, then diagnoses, then revenue codes. No parameters are passed to them. Each child
 * therefore calls LookUp.ReadData in its own initialization, runs its own searches and keeps its
 * picks in its own SelectedData field; this component reads none of them.
 */
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Enums;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.ClaimMaster.MultiSelect;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Services.LookUp;

namespace ReportBuilderTool.Pages.ClaimMaster.MultiSelect
{
    public class MultiSelectAndSearch : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "container");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "row");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "col-4");
            // Each child is opened with no attributes, so it receives only cascading values such
            // as ErrorHandling from ancestors.
            builder.OpenComponent<ProcedureMultiSearch>(6);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(7, "\r\n        ");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "col-4");
            builder.OpenComponent<DiagnosisMultiSearch>(10);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n        ");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "col-4");
            builder.OpenComponent<RevenueMultiSearch>(14);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
