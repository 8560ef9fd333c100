/*
 * Renders a description panel from the bound model: an arrow image beside a column holding a text
 * label and a page picture. Show toggles the panel's visibility and MarginLeft shifts it
 * horizontally.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.FileProviders;
using ReportBuilderTool.Data.ViewModels;

namespace ReportBuilderTool.Pages.Components.MainComponents
{
    public class IndexDescription : ComponentBase
    {
        [Parameter]
        public IndexDescriptionModel DescriptionModel { get; set; }

        [Parameter]
        public bool Show { get; set; }

        [Parameter]
        public string MarginLeft { get; set; } = "-10px";

        /// <summary>
        /// Appended after "row " in the outer class. It is not a [Parameter], so markup attributes
        /// cannot set it.
        /// </summary>
        public string _arrowClass { get; set; }  = "arrow-position";

        /// <summary>
        /// Sequence numbers are fixed literals so the diff algorithm can match nodes across
        /// renders. Keep them constant and increasing when editing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Outer row holding the arrow and the description block
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "name", "index_description");
            builder.AddAttribute(2, "class", "row " + _arrowClass);
            // Blazor drops a false boolean attribute, so Show=true removes hidden and shows the
            // row.
            builder.AddAttribute(3, "hidden", !Show);
            builder.AddAttribute(4, "style", "margin-left:" + MarginLeft);

            builder.OpenElement(5, "img");
            builder.AddAttribute(6, "class", "col-sm-2 col-md-2");
            // A null model yields null here instead of throwing, so the image renders without a
            // source.
            builder.AddAttribute(7, "src", DescriptionModel?.ArrowPic);
            builder.AddAttribute(8, "alt", "...");
            builder.AddAttribute(9, "style", "\r\n    height: 0%;\r\n        margin-inline-start: 0px;\r\n        margin-inline: 0px;");
            builder.CloseElement();
            builder.AddMarkupContent(10, "\r\n    ");

            // Description text and page picture
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "col-sm-8 col-md-8 row");

            builder.OpenElement(13, "label");
            builder.AddAttribute(14, "class", "col-sm-12 col-md-12 nav-item-desc");
            // AddContent writes the description as encoded text, so any markup inside it is shown
            // literally.
            builder.AddContent(15, DescriptionModel?.Description);
            builder.CloseElement();
            builder.AddMarkupContent(16, "\r\n        ");

            builder.OpenElement(17, "img");
            builder.AddAttribute(18, "class", "col-sm-12 col-md-12");
            builder.AddAttribute(19, "src", DescriptionModel?.PageImg);
            builder.AddAttribute(20, "alt", "...");
            builder.CloseElement();

            // Closes the inner column div; the next line closes the outer row, matching the two
            // div opens.
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
