/*
 * Manages dashboard users through the Identity user manager: new users get a claim for each
 * account setting, a password reset replaces the password with a generated one and mails it, and
 * IdentitySendMail writes confirmation or reset messages as files. MailSettings holds the pickup
 * directory and sender that the mail code reads. Methods that use the user manager need an
 * instance built with one.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.SettingsOption;

namespace ReportBuilderTool.Data.Queries
{
    // Users of the dashboard: permission claims, password reset and their e-mails.
    public partial class ReportBuilderQuery
    {
        // A new user gets every permission claim, all off.
        public async Task AddClaims(AppUser user) =>
            await _userManager.AddClaimsAsync(user, AccountSettingsModel.GetAccountClaims().Select(s => new Claim(s.SettingName, s.Enabled.ToString())));

        // A new random password, mailed to the user; the current user resetting his own password signs in again.
        public async Task ForgetPassword(string userId, string currentUserId = null, NavigationManager navigationManager = null)
        {
            var user = await _userManager.FindByIdAsync(userId);
            var token = await _userManager.GeneratePasswordResetTokenAsync(user);
            // The Guid's 32 hex characters follow Hd, the first 14 characters are kept and !1 is
            // appended, giving 16 characters with upper case, lower case, a digit and a symbol.
            var password = $"Hd{Guid.NewGuid():N}".Substring(0, 14) + "!1";
            var result = await _userManager.ResetPasswordAsync(user, token, password);
            // On failure the error descriptions are joined into the exception message, and no mail
            // is sent.
            if (!result.Succeeded)
                throw new InvalidOperationException(string.Join(" ", result.Errors.Select(e => e.Description)));
            // The new password travels in the token parameter; a reset mail needs no return URL.
            IdentitySendMail(user, password, null, IdentityMail.ResetPassword);
            // Only when the reset user is the one signed in; forceLoad reloads the app at the
            // login page, and a null navigation manager skips the redirect.
            if (userId == currentUserId)
                navigationManager?.NavigateTo("/login", true);
        }

        // E-mails go to the pickup directory of the MailSettings section (a mail server takes them from there).
        public bool IdentitySendMail(AppUser user, string token, string returnUrl, IdentityMail mailType)
        {
            // Settings are read on every send, and CreateDirectory makes the pickup folder when it
            // is missing.
            var settings = OptionReader.GetOptions<MailSettings>("MailSettings");
            System.IO.Directory.CreateDirectory(settings.PickupDirectory);
            // Every type other than ConfirmMail gets the reset subject and body; the confirm body
            // appends the escaped user id and code to returnUrl.
            using var message = new MailMessage(settings.From, user.Email)
            {
                Subject = mailType == IdentityMail.ConfirmMail ? "Confirm your HIPAA Dashboard account" : "Your HIPAA Dashboard password",
                Body = mailType == IdentityMail.ConfirmMail
                    ? $"Confirm your account: {returnUrl}?userId={Uri.EscapeDataString(user.Id)}&code={Uri.EscapeDataString(token)}"
                    : $"Your password has been reset. New password: {token}"
            };
            // The client writes each message as a file into the pickup directory, resolved to an
            // absolute path against the working directory, rather than connecting to a server.
            using var client = new SmtpClient
            {
                DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory,
                PickupDirectoryLocation = System.IO.Path.GetFullPath(settings.PickupDirectory)
            };
            client.Send(message);
            // True whenever Send returns; a failure throws to the caller.
            return true;
        }
    }

    /// <summary>
    /// Target that the MailSettings section is read into; the initializers are the values a new
    /// instance starts with.
    /// </summary>
    public class MailSettings
    {
        public string PickupDirectory { get; set; } = "MailOutbox";
        public string From { get; set; } = "dashboard@localhost";
    }
}
