/*
 * Handles the login form post. It looks the user up by name and, failing that, by e-mail, then
 * checks the password through the Identity sign-in manager. On success it redirects; otherwise it
 * shows the page again with an error. Unknown users, wrong passwords, lockouts and two-factor
 * results all get the same message. Only a sign-in that Identity does not allow yet gets the
 * confirmation hint.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using ReportBuilderTool.Data.Models;

namespace ReportBuilderTool.Pages.Account
{
    // The /login page the layouts link to: signs an Identity user in by user name or e-mail.
    public class LoginModel : PageModel
    {
        private readonly SignInManager<AppUser> _signInManager;

        public LoginModel(SignInManager<AppUser> signInManager) => _signInManager = signInManager;

        [BindProperty] public string UserName { get; set; }
        [BindProperty] public string Password { get; set; }
        [BindProperty] public bool RememberMe { get; set; }
        [BindProperty(SupportsGet = true)] public string ReturnUrl { get; set; }
        public string ErrorMessage { get; set; }

        public async Task<IActionResult> OnPostAsync()
        {
            // A null UserName is searched as empty text, and the e-mail lookup runs only when the
            // name lookup returns null.
            var user = await _signInManager.UserManager.FindByNameAsync(UserName ?? "")
                       ?? await _signInManager.UserManager.FindByEmailAsync(UserName ?? "");
            if (user != null)
            {
                // RememberMe makes the cookie persistent. The false last argument keeps a failed
                // password from counting toward lockout.
                var result = await _signInManager.PasswordSignInAsync(user, Password ?? "", RememberMe, false);
                // A missing or non-local ReturnUrl falls back to the site root, because
                // LocalRedirect throws on a non-local URL.
                if (result.Succeeded)
                    return LocalRedirect(Url.IsLocalUrl(ReturnUrl) ? ReturnUrl : "~/");
                if (result.IsNotAllowed)
                {
                    ErrorMessage = "Please confirm your e-mail before logging in.";
                    return Page();
                }
            }
            ErrorMessage = "Invalid login attempt.";
            return Page();
        }
    }
}
