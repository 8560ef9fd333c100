/*
 * Lists the signed-in user's notifications, newest first, and handles clicks on them. Services
 * come from the component's own DI scope rather than from injection, and the user id is read from
 * the HTTP context's user. Recent notifications are converted to the archived shape and merged
 * with the archived ones. A click marks the item read, saves it, and follows its link with a full
 * page load. Disposal cancels the token shared by both loading queries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;

using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Services.Enums;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Http;
using System.Security.Claims;

namespace ReportBuilderTool.Pages.Notification {
    [Route("/notifications")]
    public class Notifications : OwningComponentBase {
        [Inject]
        private NavigationManager _navigationManager { get; set; }
        /// <summary>
        /// Not injected; set from ScopedServices in OnInitializedAsync, so these instances live as
        /// long as this component's scope.
        /// </summary>
        public IReportBuilderQuery _query { get; set; }
        public UserManager<AppUser> _userManager { get; set; }
        public IHttpContextAccessor _contextAccessor { get; set; }

        private List<ArchivedNotification> _notifications = new List<ArchivedNotification>();
        /// <summary>
        /// Shared by both notification queries and cancelled in Dispose, so pending loads stop when
        /// the page is left.
        /// </summary>
        public CancellationTokenSource _cts = new CancellationTokenSource();

        protected override async Task OnInitializedAsync() {
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            _userManager = ScopedServices.GetRequiredService<UserManager<AppUser>>();
            _contextAccessor = ScopedServices.GetRequiredService<IHttpContextAccessor>();
            // Needs an active HttpContext to identify the user; the id it yields keys both
            // queries.
            ClaimsPrincipal contextUser = _contextAccessor.HttpContext.User;
            var userId = _userManager.GetUserId(contextUser);
            List<RecentNotification> recentNotifications;
            recentNotifications = await _query.GetRecentNotifications(userId, _cts.Token);
            // Recent notifications are converted only when some exist, so the archived shape is
            // the only type the page renders.
            if (recentNotifications.Count > 0) {
                _notifications.AddRange(_query.MapRecentToArchivedNotifications(recentNotifications));
            }
            _notifications.AddRange(await _query.GetArchivedNotifications(userId, _cts.Token));
            // Sorting after the merge interleaves both sources by EventTime instead of listing
            // recent ones first.
            _notifications = _notifications.OrderByDescending(n => n.EventTime).ToList();
            await base.OnInitializedAsync();
        }

        private void NotificationClicked(int index){
            var currentNotification = _notifications[index];
            // Marked read before saving so that the stored record carries the flag; the change
            // shows on the next render.
            currentNotification.Read = true;
            _query.UpdateNotification(currentNotification);
            if (currentNotification.EventLink != null){
                // forceLoad true makes the browser load the link as a new page instead of routing
                // within the app.
                _navigationManager.NavigateTo(currentNotification.EventLink, true);
            }
        }

        protected override void Dispose(bool disposing) {
            // The token is cancelled and disposed before base.Dispose releases the service scope.
            if (disposing) {
                _cts.Cancel();
                _cts.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-md-12");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "x_panel");
            builder.AddMarkupContent(4, "<div class=\"x_title\"><h2>All Notifications</h2>\r\n<div class=\"clearfix\"></div></div>\r\n");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "x_content");
            builder.OpenElement(7, "ul");
            builder.AddAttribute(8, "class", "list-unstyled msg_list");
            // An empty list renders only the panel with an empty list element.
            if (_notifications.Count > 0) {
                foreach (var notification in _notifications) {
                    builder.OpenElement(9, "li");
                    builder.AddAttribute(10, "class", "notify " + (notification.Read ? "notification-read" : ""));
                    builder.OpenElement(11, "a");
                    // The captured item is looked up again when clicked, so the index comes from
                    // the list as it is at that moment.
                    builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NotificationClicked(_notifications.IndexOf(notification))));
                    builder.OpenElement(13, "span");
                    builder.AddAttribute(14, "class", "image");
                    builder.OpenElement(15, "img");
                    builder.AddAttribute(16, "class", "hippa-nav-icon");
                    builder.AddAttribute(17, "src", "build/images/" + ProductView.GetProductImg(notification.Product).Item1);
                    builder.AddAttribute(18, "alt", "img");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(19, "\r\n");
                    builder.OpenElement(20, "span");
                    builder.OpenElement(21, "span");
                    builder.AddContent(22, notification.EventOwner);
                    builder.CloseElement();
                    builder.AddMarkupContent(23, "\r\n");
                    builder.OpenElement(24, "span");
                    builder.AddAttribute(25, "class", "time");
                    // Elapsed time is measured against local time at render, so the label changes
                    // only when the component re-renders.
                    builder.AddContent(26, ComponentsHelper.GetDuration(notification.EventTime, System.DateTime.Now));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(27, "\r\n");
                    builder.OpenElement(28, "span");
                    builder.AddAttribute(29, "class", "message");
                    builder.AddContent(30, notification.Messag);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
