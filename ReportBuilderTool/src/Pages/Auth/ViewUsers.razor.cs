/*
 * Shows every account in the identity store as a profile card, with each account's boolean claims
 * as checked or crossed permission flags. OnInitializedAsync resolves the query service and
 * UserManager from the component's own service scope, loads all users, fetches each user's claims
 * into a list keyed by user Id, and looks up the signed-in user. BuildRenderTree then builds one
 * card per loaded user, and the claims list and the signed-in user decide which flags and menu
 * entries appear. The Delete and Reset buttons go through ShowPopup, which hands a YesNo
 * confirmation the callback that runs RemoveUser or the query's ForgetPassword. RemoveUser reloads
 * the user list and drops the removed user's claims entry, so the next render matches the store.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.Auth
{
    [Route("/users")]
    public class ViewUsers : OwningComponentBase
    {
        [Inject] private NavigationManager NavigationManager { get; set; }
        [Inject] private IHttpContextAccessor HttpContext { get; set; }

        /// <summary>
        /// Resolved from ScopedServices in OnInitializedAsync rather than injected, so it is null
        /// until initialisation has run.
        /// </summary>
        private IReportBuilderQuery _query { get; set; }
        /// <summary>
        /// Also taken from ScopedServices, so it shares the component-owned scope with _query and
        /// is disposed with the component.
        /// </summary>
        private UserManager<AppUser> _userManager { get; set; }
        [Inject] private PopUpService _stickypopup { get; set; }
        [Inject] private PopUpMessageService _popupMessage { get; set; }
        /// <summary>
        /// Null until OnInitializedAsync has loaded it, which BuildRenderTree checks before drawing
        /// any card.
        /// </summary>
        private List<AppUser> _users;
        /// <summary>
        /// Pairs of user Id and that user's claims, matched to _users by Id rather than by
        /// position, so removing a user here need not keep the two lists in step by index.
        /// </summary>
        private List<(string, IList<Claim>)> _userClaims;
        /// <summary>
        /// Stays null if the request principal does not resolve to a stored user; the reset
        /// callback reads its Id.
        /// </summary>
        private AppUser currentUser;
        [Inject] private Microsoft.JSInterop.IJSRuntime _JsRuntime { get; set; }

        /// <summary>
        /// Steps run in order: services first, then users, then the claims of each user, then the
        /// signed-in user. Nothing here calls StateHasChanged, so cards appear on the render that
        /// follows this task.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // OwningComponentBase supplies a service scope that belongs to this component and is
            // disposed with it, so these services live as long as the page rather than the whole
            // circuit.
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            _userManager = ScopedServices.GetRequiredService<UserManager<AppUser>>();
            // Loaded synchronously into a list so the render loop and later lookups work on a
            // fixed snapshot instead of re-querying.
            _users = _userManager.Users.ToList();
            _userClaims = new List<(string, IList<Claim>)>();
            // Claims are fetched one user at a time, awaiting each call, so the number of store
            // calls grows with the number of users.
            foreach (AppUser user in _users)
            {
                _userClaims.Add((user.Id, await _userManager.GetClaimsAsync(user)));
            }

            // Reads the principal from the HTTP context of the request that opened the page;
            // UserManager.GetUserAsync maps that principal to a stored user, or gives null if none
            // matches.
            currentUser = await _userManager.GetUserAsync(HttpContext.HttpContext.User);
        }

        /// <summary>
        /// Passing true forces a full page load; the relative "user/{id}" is resolved against the
        /// app's base URI, e.g. id "42" goes to base + "user/42".
        /// </summary>
        private void ViewUser(string id)
        {
            NavigationManager.NavigateTo("user/" + id, true);
        }
        /// <summary>
        /// Runs only as the confirmation callback that ShowPopup receives from the Delete button,
        /// with the user captured for that card.
        /// </summary>
        private async Task RemoveUser(AppUser user)
        {
            try
            {
                // The timestamp is set on the entity just before DeleteAsync receives it.
                user.UpdatedOn = DateTime.Now;
                // The success message follows any call here that returns without throwing; only an
                // exception reaches the catch and its error message.
                if (!(await _userManager.DeleteAsync(user)).Succeeded) throw new InvalidOperationException();
                // Reloading from UserManager instead of removing one item keeps the list identical
                // to what the store now holds.
                _users = _userManager.Users.ToList();
                // FirstOrDefault on a tuple list gives (null, null) when no entry matches, and
                // removing that value finds nothing, so a missing entry is not an error.
                _userClaims.Remove(_userClaims.FirstOrDefault(u => u.Item1 == user.Id));
                _stickypopup.Show(PopupStateType.success, "New User Is Successfully Deleted");
            }
            catch (Exception)
            {
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }
        }

        /// <summary>
        /// Calls a global browser function named "toggleUserMenu" with no arguments; being async
        /// void, its caller does not wait for it and cannot catch a failure.
        /// </summary>
        private async void toggleUserMenu()
        {
            await _JsRuntime.InvokeVoidAsync("toggleUserMenu");
        }

        /// <summary>
        /// Title, message and callback are stored on the shared PopUpMessageService before Show, so
        /// whichever confirmation opens last determines the action that Yes will run.
        /// </summary>
        private void ShowPopup(string title, string message, EventCallback callback)
        {
            _popupMessage.Title = title;
            _popupMessage.Message = message;
            _popupMessage.Callback = callback;
            _popupMessage.Show(MessageModelType.YesNo, _popupMessage.Message, _popupMessage.Title);
        }

        /// <summary>
        /// Sequence numbers are fixed per source position and repeat for every loop pass; Blazor's
        /// diff relies on them staying constant, so changing the element structure means keeping
        /// them unique and ordered.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Heading markup is emitted whether or not any users are loaded.
            builder.AddMarkupContent(0, "<div class=\"row\"><h3>View Users</h3></div>\r\n\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "row");
            // While _users is null (before initialisation completes) or empty, only the empty row
            // div is rendered.
            if (_users?.Count > 0)
            {
                int index = 0;
                foreach (AppUser user in _users)
                {
                    // Copies the counter so the menu fragment, which runs later when AuthorizeView
                    // renders, sees this card's number: the first card gets 0, the second 1, and
                    // so on, not the final count.
                    int i = index++;
                    builder.OpenElement(3, "div");
                    builder.AddAttribute(4, "class", "col-12 col-lg-4");
                    builder.AddAttribute(5, "style", "margin-bottom: 2rem;");
                    builder.OpenElement(6, "div");
                    builder.AddAttribute(7, "class", "profile-card");
                    builder.OpenElement(8, "ul");

                    builder.OpenElement(9, "li");
                    builder.AddAttribute(10, "style", "display: flex; justify-content: center");
                    builder.OpenElement(11, "img");
                    // Falls back to the bundled default picture when the user has no Image set.
                    builder.AddAttribute(12, "src", user.Image ?? "/Images/user.png");
                    builder.AddAttribute(13, "alt", "user profile picture");
                    builder.AddAttribute(14, "class", "img-circle img-fluid");
                    // Closes the img, then the li opened for the picture.
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(15, "\r\n                        ");

                    builder.OpenElement(16, "li");
                    // The name line is used when either name part is non-empty; a user with only a
                    // last name still takes this branch and shows a space before it.
                    if (!string.IsNullOrEmpty(user?.FName) || !string.IsNullOrEmpty(user?.LName))
                    {
                        builder.OpenElement(17, "p");
                        builder.AddAttribute(18, "class", "profile-card_name");
                        builder.AddContent(19, user?.FName.Truncate(6, "."));
                        builder.AddContent(20, " ");
                        builder.AddContent(21, user?.LName.Truncate(6, "."));
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.OpenElement(22, "p");
                        builder.AddAttribute(23, "class", "profile-card_name");
                        builder.AddContent(24, user?.Email.Split('@')[0].Truncate(10, "."));
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.AddMarkupContent(25, "\r\n\r\n\r\n\r\n\r\n                        ");

                    builder.OpenElement(26, "li");
                    builder.AddAttribute(27, "style", "min-height: 1.5rem;");
                    builder.OpenElement(28, "p");
                    // Both name branches end above; this line always shows the email, passed to
                    // Truncate with a limit of 24.
                    builder.AddContent(29, user.Email.Truncate(24, "."));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(30, "\r\n\r\n\r\n\r\n                        ");

                    builder.OpenElement(31, "li");
                    builder.AddAttribute(32, "style", "min-height: 1.5rem;");
                    builder.OpenElement(33, "ul");
                    builder.AddAttribute(34, "class", "row");
                    builder.AddAttribute(35, "style", "margin-top: 2rem;");
                    // If _userClaims is null or holds no entry for this Id, the chain yields null
                    // and the empty list is used, so the card just shows no flags.
                    IList<Claim> claims = _userClaims?.FirstOrDefault(u => u.Item1 == user.Id).Item2 ?? new List<Claim>();
                    foreach (Claim claim in claims)
                    {
                        // Each claim value must be boolean text such as "True" or "false";
                        // bool.Parse throws on anything else. True draws a check icon and false a
                        // cross, with the claim type as the label either way.
                        if (bool.Parse(claim.Value))
                        {
                            builder.OpenElement(36, "li");
                            builder.AddAttribute(37, "class", "col-lg-6 view-user-cliams row no-gutters");
                            builder.AddMarkupContent(38, "<img src=\"/check.png\" alt>\r\n                                            ");
                            builder.OpenElement(39, "p");
                            builder.AddContent(40, claim.Type);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.OpenElement(41, "li");
                            builder.AddAttribute(42, "class", "col-lg-6 view-user-cliams row no-gutters");
                            builder.AddMarkupContent(43, "<img src=\"/wrong.png\" alt>\r\n                                            ");
                            builder.OpenElement(44, "p");
                            builder.AddContent(45, claim.Type);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    // Closes the flags ul, then its li, then (after the blank line) the card's
                    // outer ul opened with the picture.
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.AddMarkupContent(46, "\r\n\r\n\r\n                    ");

                    builder.OpenElement(47, "div");
                    builder.OpenElement(48, "button");
                    builder.AddAttribute(49, "type", "button");
                    builder.AddAttribute(50, "class", "btn-prime btn btn-primary btn-sm");
                    // The foreach variable is a fresh copy for each pass, so every card's button
                    // navigates to its own user's Id.
                    builder.AddAttribute(51, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => ViewUser(user.Id)));
                    builder.AddMarkupContent(52, "\r\n                            View profile\r\n                        ");
                    builder.CloseElement();
                    builder.AddMarkupContent(53, "\r\n\r\n                        ");

                    builder.OpenElement(54, "div");
                    builder.AddAttribute(55, "class", "user-options");
                    builder.OpenElement(56, "div");
                    // The whole options menu appears only when the signed-in user meets the
                    // "ViewDropDownMenu" policy; otherwise AuthorizeView renders nothing for it.
                    builder.OpenComponent<AuthorizeView>(57);
                    builder.AddAttribute(58, "Policy", "ViewDropDownMenu");
                    builder.AddAttribute(59, "Authorized", (RenderFragment<AuthenticationState>)(menuContext => menuBuilder =>
                    {
                        menuBuilder.OpenElement(60, "ul");
                        // Uses the per-card copy i so each menu list gets its own id, 0, 1, 2 and
                        // so on.
                        menuBuilder.AddAttribute(61, "id", i);
                        menuBuilder.AddAttribute(62, "class", "user-options_list row");

                        // A nested check: the Delete entry also requires the "UsersPrivilege"
                        // policy on top of the menu policy.
                        menuBuilder.OpenComponent<AuthorizeView>(63);
                        menuBuilder.AddAttribute(64, "Policy", "UsersPrivilege");
                        menuBuilder.AddAttribute(65, "Authorized", (RenderFragment<AuthenticationState>)(context => deleteBuilder =>
                        {
                            // Leaves out the Delete entry when this card's user equals
                            // currentUser, so the signed-in user is not offered deleting their own
                            // account.
                            if (currentUser != user)
                            {
                                deleteBuilder.OpenElement(66, "li");
                                deleteBuilder.AddAttribute(67, "class", "Delete-user col-6");
                                deleteBuilder.OpenElement(68, "button");
                                deleteBuilder.AddAttribute(69, "type", "button");
                                // Clicking only opens the confirmation; RemoveUser is wrapped in
                                // an EventCallback and runs only if the popup invokes it.
                                deleteBuilder.AddAttribute(70, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e =>
                                    ShowPopup("Remove User Confirmation", "Are you sure you want to Remove User: " + user.UserName, EventCallback.Factory.Create(this, () => RemoveUser(user)))));
                                deleteBuilder.AddMarkupContent(71, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M3.25255 4.29791L3.86026 13.7911\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M3.86026 13.7911C3.86026 14.1271 4.13287 14.4001 4.468 14.4001\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M4.468 14.4001H11.5325\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M11.5324 14.4001C11.8676 14.4001 12.1398 14.1271 12.1398 13.7911\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M12.1397 13.7911L12.7484 4.29791H3.25255\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M13.8489 3.71112C13.8489 4.03301 13.5884 4.294 13.2669 4.294\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M13.267 4.29401H2.73309\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M2.73309 4.294C2.41252 4.294 2.15108 4.03301 2.15108 3.71112\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M2.15108 3.71117C2.15108 3.39056 2.41252 3.12915 2.73309 3.12915\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M2.73309 3.12909H13.267\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M13.2669 3.12909C13.5884 3.12909 13.849 3.39053 13.849 3.71111\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M9.83565 3.11971V2.20764\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M9.83564 2.20763C9.83564 1.87246 9.56348 1.59991 9.22876 1.59991\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M9.22878 1.59991H6.77209\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M6.77211 1.59991C6.43652 1.59991 6.16478 1.87249 6.16478 2.20763\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M6.16478 2.20764V3.11971H9.83566\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M5.32263 5.51288V12.9939\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M7.10727 5.51288V12.9939\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M8.89365 5.51288V12.9939\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                    <path d=\"M10.6774 5.51288V12.9939\" stroke=\"#9A0000\" stroke-width=\"0.5\" stroke-miterlimit=\"2.6131\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>\r\n\r\n                                                                Delete User\r\n                                                            ");
                                deleteBuilder.CloseElement();
                                deleteBuilder.CloseElement();
                            }
                        }));
                        menuBuilder.CloseComponent();
                        menuBuilder.AddMarkupContent(72, "\r\n\r\n                                            ");

                        // Reset Password has its own "UsersPasswordReset" policy and, unlike
                        // Delete, is also shown on the signed-in user's own card.
                        menuBuilder.OpenComponent<AuthorizeView>(73);
                        menuBuilder.AddAttribute(74, "Policy", "UsersPasswordReset");
                        menuBuilder.AddAttribute(75, "Authorized", (RenderFragment<AuthenticationState>)(context => resetBuilder =>
                        {
                            resetBuilder.OpenElement(76, "li");
                            resetBuilder.AddAttribute(77, "class", "reset-password col-6");
                            resetBuilder.OpenElement(78, "div");
                            resetBuilder.OpenElement(79, "a");
                            resetBuilder.AddAttribute(80, "type", "button");
                            // On confirmation, ForgetPassword receives the target user's Id, the
                            // acting user's Id from currentUser as loaded at page start, and the
                            // NavigationManager.
                            resetBuilder.AddAttribute(81, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e =>
                                ShowPopup("User Reset Password Confirmation", "Are you sure you want to Reset Password For User: " + user.UserName, EventCallback.Factory.Create(this, () => _query.ForgetPassword(user.Id, currentUser.Id, NavigationManager)))));
                            resetBuilder.AddMarkupContent(82, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M2 8H1.0625C1.06263 6.55972 1.51102 5.15519 2.34546 3.98127C3.17991 2.80734 4.35903 1.92223 5.71925 1.44873C7.07947 0.975233 8.55334 0.936821 9.93637 1.33883C11.3194 1.74083 12.543 2.56332 13.4375 3.69219V2.65625H14.375V5.9375H11.0938V5H13.1959C12.6688 4.08836 11.9113 3.33132 10.9994 2.80478C10.0874 2.27824 9.05305 2.0007 8 2C4.69156 2 2 4.69156 2 8ZM14 8C14 11.3084 11.3084 14 8 14C6.94695 13.9993 5.91259 13.7218 5.00063 13.1952C4.08867 12.6687 3.33116 11.9116 2.80406 11H4.90625V10.0625H1.625V13.3437H2.5625V12.3078C3.45696 13.4367 4.68059 14.2592 6.06363 14.6612C7.44666 15.0632 8.92053 15.0248 10.2807 14.5513C11.641 14.0778 12.8201 13.1927 13.6545 12.0187C14.489 10.8448 14.9374 9.44027 14.9375 8H14Z\" fill=\"black\"></path></svg>\r\n                                                                Reset Password\r\n                                                            ");
                            // Closes the anchor, its div and the li of the reset entry.
                            resetBuilder.CloseElement();
                            resetBuilder.CloseElement();
                            resetBuilder.CloseElement();
                        }));
                        // Closes the reset AuthorizeView, then the options ul that the menu
                        // fragment opened.
                        menuBuilder.CloseComponent();
                        menuBuilder.CloseElement();
                    }));
                    // Closes the outer AuthorizeView, then the two option divs, then the div
                    // holding the View profile button.
                    builder.CloseComponent();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    // Closes the profile-card div and then the column div, ending this user's
                    // card.
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            // Closes the row div opened before the loop; it is emitted even when no cards were
            // drawn.
            builder.CloseElement();
        }
    }
}
