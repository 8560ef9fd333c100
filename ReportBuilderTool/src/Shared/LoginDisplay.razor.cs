/*
 * Renders an AuthorizeView with two branches: signed-in users see a greeting link and a log-out
 * form, and everyone else sees a login link. Both branches are passed as component parameters.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;

namespace ReportBuilderTool.Shared
{
    public class LoginDisplay : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<AuthorizeView>(0);

            // AuthorizeView calls this with the current AuthenticationState, and the inner builder
            // writes the branch's markup.
            RenderFragment<AuthenticationState> authorized = state => inner =>
            {
                inner.OpenElement(2, "a");
                inner.AddAttribute(3, "href", "../user");
                inner.AddContent(4, "Hello, ");
                // AddContent writes the name as encoded text, not as markup.
                inner.AddContent(5, state.User.Identity.Name);
                inner.AddContent(6, "!");
                inner.CloseElement();
                inner.AddMarkupContent(7, "\r\n        <span></span>\r\n        ");
                // Log-out is a form POST to a relative path, not a plain link.
                inner.AddMarkupContent(8, "<form method=\"post\" action=\"Identity/Account/LogOut\"><button type=\"submit\" class=\"nav-link btn btn-primary\">Log out</button></form>");
            };
            // These attribute names must match AuthorizeView's parameter names, and they must be
            // set before CloseComponent.
            builder.AddAttribute(1, "Authorized", authorized);

            RenderFragment<AuthenticationState> notAuthorized = state => inner =>
            {
                inner.AddMarkupContent(10, "<a href=\"../login\">Log in</a>");
            };
            builder.AddAttribute(9, "NotAuthorized", notAuthorized);

            builder.CloseComponent();
        }
    }
}
