/*
 * Signs the current user out of the Identity session on POST, with no antiforgery validation, and
 * then redirects to the login page.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using ReportBuilderTool.Data.Models;

namespace ReportBuilderTool.Pages.Account
{
    // The log-out form of LoginDisplay posts here.
    [IgnoreAntiforgeryToken]
    public class LogOutModel : PageModel
    {
        private readonly SignInManager<AppUser> _signInManager;

        public LogOutModel(SignInManager<AppUser> signInManager) => _signInManager = signInManager;

        public async Task<IActionResult> OnPostAsync()
        {
            // Sign-out runs before the redirect is built, so the redirect response carries the
            // cleared authentication cookie.
            await _signInManager.SignOutAsync();
            return LocalRedirect("~/login");
        }
    }
}
