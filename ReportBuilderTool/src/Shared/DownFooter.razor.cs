/*
 * Renders nothing, because its render tree builder adds no frames at all.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ReportBuilderTool.Shared
{
    public class DownFooter : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
        }
    }
}
