using System.IO;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using ReportBuilderTool.Data.Models;

namespace ReportBuilderTool.Pages.Account
{
    // The download endpoint of the "Download All" buttons: the tables write SaveFile/{userId}/TableContent.csv,
    // then the script DownloadFile(name) opens /download?name=..., which hands that file to the browser as name.
    [Authorize]
    public class DownloadModel : PageModel
    {
        private readonly UserManager<AppUser> _userManager;

        public DownloadModel(UserManager<AppUser> userManager) => _userManager = userManager;

        public IActionResult OnGet(string name)
        {
            var file = Path.Combine("SaveFile", _userManager.GetUserId(User) ?? "", "TableContent.csv");
            if (!System.IO.File.Exists(file))
                return NotFound();
            return PhysicalFile(Path.GetFullPath(file), "text/csv", string.IsNullOrEmpty(name) ? "TableContent.csv" : Path.GetFileName(name));
        }
    }
}
