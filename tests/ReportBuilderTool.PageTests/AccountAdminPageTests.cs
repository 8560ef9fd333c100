/*
 * Exercises the account pages by rendering them against the test database, with a query service
 * built on the real user manager and with sign-in services registered. Users are created through
 * the user manager with permission claims stored as "True" or "False" strings. After the pages
 * act, ClaimValue re-reads one claim per type from the database. The authentication state is
 * switched between users so that the same pages can be checked both with and without the register
 * or permission-change rights. The forgotten-password test reads the generated password back from
 * the mail file written to the pickup folder and then deletes that file.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Bunit;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Auth;
using Xunit;

namespace ReportBuilderTool.PageTests
{
    // User accounts: register, forgot password (mailed to the pickup folder), the users list and a user's permissions.
    public class AccountAdminPageTests : PageTestBase
    {
        public AccountAdminPageTests()
        {
            // the account pages reach users through the query with the user manager, and sign-in for the permission switches
            Services.AddScoped<IReportBuilderQuery>(sp => new ReportBuilderQuery(ReportBuilder, sp.GetRequiredService<UserManager<AppUser>>(), null));
            // SignInManager depends on the authentication scheme services, so authentication is
            // registered before AddSignInManager adds the sign-in manager for AppUser to the same
            // collection.
            Services.AddAuthentication();
            new IdentityBuilder(typeof(AppUser), Services).AddSignInManager();
        }

        /// <summary>
        /// Resolved from the test's services on each use, so every helper and test works on the
        /// same user store as the pages.
        /// </summary>
        private UserManager<AppUser> Users => Services.GetRequiredService<UserManager<AppUser>>();

        private async Task<AppUser> AddUser(string email, params string[] permissions)
        {
            // The e-mail doubles as the user name, which is what FindByEmailAsync and
            // FindByNameAsync later look up.
            var user = new AppUser { UserName = email, Email = email, CreatedOn = DateTime.Now };
            // Creation runs the identity password and uniqueness rules; a refusal fails the test
            // here rather than later in a page.
            Assert.True((await Users.CreateAsync(user, "Secret#123")).Succeeded);
            foreach (var permission in permissions)
                await Users.AddClaimAsync(user, new Claim(permission, "True"));
            return user;
        }

        private async Task<string> ClaimValue(string email, string type)
        {
            // Detaching tracked entities makes the following reads return what the pages actually
            // saved, not instances cached from earlier queries in this context.
            ReportBuilder.ChangeTracker.Clear();
            var claims = await Users.GetClaimsAsync(await Users.FindByEmailAsync(email));
            // Single also asserts that exactly one claim of this type exists: a missing or
            // duplicated permission throws.
            return claims.Single(c => c.Type == type).Value;
        }

        [Fact]
        public async Task RegisterCreatesTheUserWithThePermissionsSwitchedOn()
        {
            // a new dashboard database comes with the administrator of appsettings.json, signed in here
            ReportBuilder.Database.EnsureDeleted();
            // With the database deleted first, the update has to build it from nothing, which is
            // what creates the administrator checked next.
            Assert.True(new ReportBuilderQuery(ReportBuilder, null).UpdateDb());
            var admin = await Users.FindByNameAsync("admin@localhost");
            Assert.True(await Users.CheckPasswordAsync(admin, "Admin#2024"));
            // The page then authorizes against the administrator's stored claims, including the
            // right to register users.
            Auth.TriggerAuthenticationStateChanged(admin.UserName, claims: await Users.GetClaimsAsync(admin));
            var page = Open<CreateUser>("/register");

            page.Find("input[type=email]").Change("new@example.com");
            page.Find("input[placeholder='Enter a password']").Input("Secret#123");
            page.Find("input[placeholder='Enter password again']").Input("Secret#123");
            // Only the Edit Settings box is ticked. The assertions below show that the form also
            // stores a "False" claim for every box left clear.
            page.FindAll("label.user-cliams").Single(l => l.TextContent.Contains("Edit Settings")).QuerySelector("input").Change(true);
            await page.Find("form").SubmitAsync();

            Assert.Equal("True", await ClaimValue("new@example.com", "EditSettings"));
            Assert.Equal("False", await ClaimValue("new@example.com", "UserRegister"));
            // without that permission the new user may not register users
            Auth.TriggerAuthenticationStateChanged("new@example.com", claims: await Users.GetClaimsAsync(await Users.FindByEmailAsync("new@example.com")));
            // A user without the UserRegister permission gets the page with no form at all.
            Assert.Empty(Open<CreateUser>("/register").FindAll("form"));
        }

        [Fact]
        public async Task ForgotPasswordMailsANewPasswordThatSignsIn()
        {
            var user = await AddUser("forgetful@example.com");
            var page = Open<ForgetPassword>("/forgetpassword");

            page.Find("input[placeholder=Email]").Change("forgetful@example.com");
            await page.Find("button").ClickAsync(new());

            page.WaitForAssertion(() => Assert.Contains("Email has been sent to reset your password", page.Markup));
            // Only the mail that names this user is picked from the folder, and Single fails when
            // there is none or more than one.
            var mail = Directory.GetFiles("MailOutbox", "*.eml").Single(f => File.ReadAllText(f).Contains("forgetful@example.com"));
            var text = File.ReadAllText(mail);
            // Deleting the file keeps a later run from finding two matching mails, which would
            // make Single fail.
            File.Delete(mail);
            // The label "New password: " is 14 characters long, so the password starts 14
            // characters after it and runs to the end of that line.
            var password = text.Substring(text.IndexOf("New password: ") + 14).Split('\r', '\n')[0].Trim();
            // Clears tracked entities so that the password check sees the hash the page stored.
            ReportBuilder.ChangeTracker.Clear();
            Assert.True(await Users.CheckPasswordAsync(await Users.FindByIdAsync(user.Id), password));
            AssertArtInWwwroot(page);
        }

        [Fact]
        public async Task UsersListShowsEachUserWithHisPermissions()
        {
            var admin = await AddUser("admin@example.com", "EditSettings");
            // The clerk is given an explicit "False" permission, while the administrator holds
            // that same permission as "True".
            await Users.AddClaimAsync(await AddUser("clerk@example.com"), new Claim("EditSettings", "False"));
            // The users page takes the signed-in user from the name-identifier claim of the HTTP
            // context, which here is the administrator's id.
            Services.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext
            {
                User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, admin.Id) }, "test"))
            };

            var page = Open<ViewUsers>("/users");

            // the cards come first, each user's permissions and the signed-in user after them
            page.WaitForAssertion(() =>
            {
                var card = page.FindAll(".profile-card").Single(c => c.TextContent.Contains("admin@example.com")).TextContent;
                Assert.Contains("EditSettings", card);
                // The signed-in user's own card offers no delete, whereas the clerk's card does.
                Assert.DoesNotContain("Delete User", card);
            });
            Assert.Contains("Delete User", page.FindAll(".profile-card").Single(c => c.TextContent.Contains("clerk@example.com")).TextContent);
            AssertArtInWwwroot(page);
        }

        [Fact]
        public async Task ProfileSavesTheUsersPermissions()
        {
            var user = await AddUser("nora@example.com");
            var permissions = AccountSettingsModel.GetAccountClaims().Select(p => p.SettingName).ToList();
            // Every account permission starts at "False", so exactly one permission will be "True"
            // after the single box is ticked.
            await Users.AddClaimsAsync(user, permissions.Select(p => new Claim(p, "False")));
            var page = Open<UserProfile>("/user/" + user.Id, p => p.Add(x => x.Id, user.Id));

            page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("label.user-cliams")));
            Assert.Contains("nora@example.com", page.Markup);
            page.FindAll("label.user-cliams").Single(l => l.TextContent.Contains("View Trading Partners")).QuerySelector("input").Change(true);
            await page.FindAll("button").Single(b => b.TextContent == "Save Changes").ClickAsync(new());

            foreach (var permission in permissions)
                Assert.Equal(permission == "TradingPartnersView" ? "True" : "False", await ClaimValue("nora@example.com", permission));
            // without the right to change permissions the profile shows them only
            Auth.TriggerAuthenticationStateChanged("clerk@example.com", claims: new[] { new Claim("UsersPasswordReset", "True") });
            // For a user holding only the password-reset permission, the profile shows the one
            // granted permission as a check mark and offers no inputs or buttons.
            page.WaitForAssertion(() => Assert.Single(page.FindAll("span.fa-check")));
            Assert.Empty(page.FindAll("input"));
            Assert.Empty(page.FindAll("button"));
        }

        [Fact]
        public async Task ProfileSavedTwiceKeepsOneValueOfEachPermissionAndTheUsersOtherClaims()
        {
            // The Department claim is not one of the account permissions, so it checks that saving
            // leaves claims outside the permission list alone.
            var user = await AddUser("olga@example.com", "Department");
            await Users.AddClaimsAsync(user, AccountSettingsModel.GetAccountClaims().Select(p => new Claim(p.SettingName, "False")));
            var page = Open<UserProfile>("/user/" + user.Id, p => p.Add(x => x.Id, user.Id));
            page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("label.user-cliams")));

            foreach (var permission in new[] { "View Trading Partners", "Edit Settings" })
            {
                page.FindAll("label.user-cliams").Single(l => l.TextContent.Contains(permission)).QuerySelector("input").Change(true);
                // Each pass ticks one more box and saves, so the second save rewrites permissions
                // that the first save already stored.
                await page.FindAll("button").Single(b => b.TextContent == "Save Changes").ClickAsync(new());
            }

            // Because ClaimValue uses Single, these checks also prove that the two saves left no
            // duplicate claim of either type.
            Assert.Equal("True", await ClaimValue("olga@example.com", "TradingPartnersView"));
            Assert.Equal("True", await ClaimValue("olga@example.com", "EditSettings"));
            Assert.Equal("True", await ClaimValue("olga@example.com", "Department"));
        }
    }
}
