/*
 * Tests the signed-in user's pages: notifications scoped to the user, the log-out form and e-mail
 * confirmation. The user is chosen through the name-identifier claim placed on the HTTP context,
 * and notifications are seeded directly into the Report Builder tables. Confirmation tokens come
 * from the real user manager and reach the page as route values. Change tracking is cleared before
 * each database check so that the test reads what the page saved.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.WebUtilities;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.Auth;
using ReportBuilderTool.Pages.Notification;
using ReportBuilderTool.Shared;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // Pages of the logged-in user: his notifications, log out and e-mail confirmation.
    public class AccountPageTests : PageTestBase
    {
        [Fact]
        public void NotificationsListTheUsersOwnNotifications()
        {
            // Two notifications for different users let the test show that the page filters by the
            // signed-in user's id.
            ReportBuilder.RecentNotifications.Add(new RecentNotification
            {
                UserId = "u1", EventOwner = "Claim Master", Messag = "Incoming file remit835.txt has errors",
                EventLink = "/CM/filelog/T1", EventTime = DateTime.Now.AddMinutes(-5)
            });
            ReportBuilder.RecentNotifications.Add(new RecentNotification
            {
                UserId = "u2", EventOwner = "Claim Master", Messag = "someone else's", EventTime = DateTime.Now
            });
            ReportBuilder.SaveChanges();
            // The notifications page finds its user through the name-identifier claim of the
            // current HTTP context.
            Services.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext
            {
                User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, "u1") }, "test"))
            };

            var page = Open<Notifications>("/notifications");

            page.WaitForAssertion(() => Assert.Contains("remit835.txt has errors", page.Markup));
            Assert.DoesNotContain("someone else's", page.Markup);
        }

        [Fact]
        public void ClickingANotificationWithoutALinkKeepsItRead()
        {
            // The recent notification carries no link, so clicking it is meant to leave the user
            // on this page.
            ReportBuilder.RecentNotifications.Add(new RecentNotification
            {
                UserId = "u1", EventOwner = "Incoming Files", Messag = "2 New incoming files added", EventTime = new DateTime(2026, 3, 1, 10, 0, 0)
            });
            // An older notification the user has read: the page lists it only once both of its loads are done.
            ReportBuilder.ArchivedNotifications.Add(new ArchivedNotification
            {
                UserId = "u1", EventOwner = "Outgoing Files", Messag = "1 file sent", EventTime = new DateTime(2026, 2, 1, 10, 0, 0), Read = true
            });
            ReportBuilder.SaveChanges();
            Services.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext
            {
                User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, "u1") }, "test"))
            };
            var page = Open<Notifications>("/notifications");

            // Waiting for the archived message ensures that both loads have finished before the
            // click.
            page.WaitForAssertion(() => Assert.Contains("1 file sent", page.Markup));
            // Find takes the first matching link. The assertions below show it is the recent
            // notification.
            page.Find("li.notify a").Click();

            ReportBuilder.ChangeTracker.Clear();
            // The clicked recent notification now sits in the archive beside the older one, which
            // gives two rows.
            Assert.Equal(2, ReportBuilder.ArchivedNotifications.Count());
            Assert.True(ReportBuilder.ArchivedNotifications.Single(n => n.Messag == "2 New incoming files added").Read);
        }

        [Fact]
        public void LogOutPostsToTheLogOutPage()
        {
            var action = Render<LoginDisplay>().Find("form").GetAttribute("action");

            // the browser resolves the form's action against the page's base href
            Assert.Equal("/Identity/Account/LogOut", new Uri(new Uri(Services.GetRequiredService<NavigationManager>().BaseUri), action).AbsolutePath);
        }

        [Fact]
        public async Task ConfirmEmailConfirmsTheUsersAddress()
        {
            var users = Services.GetRequiredService<UserManager<AppUser>>();
            var user = new AppUser { UserName = "bob@example.com", Email = "bob@example.com", CreatedOn = DateTime.Now };
            Assert.True((await users.CreateAsync(user, "Secret#123")).Succeeded);
            // The token is turned into UTF-8 bytes and then base64url, the form in which the
            // confirmation link carries it in the address.
            var code = WebEncoders.Base64UrlEncode(Encoding.UTF8.GetBytes(await users.GenerateEmailConfirmationTokenAsync(user)));

            var page = Open<ConfirmEmail>($"/confirmemail/{user.Id}/{code}", p => p.Add(x => x.Id, user.Id).Add(x => x.Code, code));

            page.WaitForAssertion(() => Assert.Contains("Thank you for confirming your email.", page.Markup));
            // Detached entities force the user to be re-read with the flag the page saved.
            ReportBuilder.ChangeTracker.Clear();
            Assert.True((await users.FindByIdAsync(user.Id)).EmailConfirmed);
        }

        [Fact]
        public async Task ConfirmEmailWithACutLinkSaysItFailed()
        {
            var users = Services.GetRequiredService<UserManager<AppUser>>();
            var user = new AppUser { UserName = "cut@example.com", Email = "cut@example.com", CreatedOn = DateTime.Now };
            Assert.True((await users.CreateAsync(user, "Secret#123")).Succeeded);

            // a link cut short in the mail: its code is no longer base64url
            var page = Open<ConfirmEmail>($"/confirmemail/{user.Id}/abcde", p => p.Add(x => x.Id, user.Id).Add(x => x.Code, "abcde"));

            page.WaitForAssertion(() => Assert.Contains("Error confirming your email.", page.Markup));
        }
    }
}
