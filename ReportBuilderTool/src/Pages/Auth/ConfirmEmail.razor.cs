/*
 * Confirms a user's email from the Id and Code parameters as the page initializes, setting a
 * message and CSS class for the markup. It resolves the user manager from the component's own
 * scope, finds the user, turns the Base64Url code back into the UTF-8 token, and asks the manager
 * to confirm it.
 */
#pragma warning disable 1591
#pragma warning disable 0414
namespace ReportBuilderTool.Pages.Auth
{
	using Microsoft.AspNetCore;
	using Microsoft.AspNetCore.Components;
	using Microsoft.AspNetCore.Components.Authorization;
	using Microsoft.AspNetCore.Components.Forms;
	using Microsoft.AspNetCore.Components.Routing;
	using Microsoft.AspNetCore.Components.Web;
	using Microsoft.AspNetCore.Components.Web.Virtualization;
	using Microsoft.Extensions.Configuration;
	using Microsoft.Extensions.DependencyInjection;
	using Microsoft.Extensions.FileProviders;
	using Microsoft.Extensions.Hosting;
	using Microsoft.Extensions.Logging;
	using Microsoft.Extensions.Options;
	using Microsoft.JSInterop;
	using System;
	using System.Threading.Tasks;
	using Microsoft.AspNetCore.Mvc;
	using Microsoft.AspNetCore.Components.Server;
	using Microsoft.AspNetCore.WebUtilities;
	using Microsoft.AspNetCore.Identity;
	using ReportBuilderTool.Data.Models;
	using System.Text;
	public partial class ConfirmEmail : OwningComponentBase
	{
		[Inject]
		private NavigationManager NavigationManager { get; set; }
		[Parameter]
		public string Id { get; set; }
		[Parameter]
		public string Code { get; set; }
		private string _message { get; set; }
		private string _mailClass { get; set; }

		private UserManager<AppUser> _userManager { get; set; }
		protected override async Task OnInitializedAsync()
		{
			// Resolved from ScopedServices so the manager lives and is disposed with this
			// component's scope.
			_userManager = ScopedServices.GetRequiredService<UserManager<AppUser>>();


			if (Id == null || Code == null)
			{
				// Missing parameters force a full reload to the app root, leaving the message
				// unset.
				NavigationManager.NavigateTo("", true);
				return;
			}

			var user = await _userManager.FindByIdAsync(Id);
			if (user == null)
			{
				_message = $"Unable to load user with ID '{Id}'.";
				_mailClass = "text-danger";
				return;
			}

			try
			{
				// Malformed Base64Url throws FormatException, which is reported the same as a
				// failed confirmation.
				Code = Encoding.UTF8.GetString(WebEncoders.Base64UrlDecode(Code));
			}
			catch (FormatException)
			{
				_message = "Error confirming your email.";
				_mailClass = "text-danger";
				return;
			}
			IdentityResult result = await _userManager.ConfirmEmailAsync(user, Code);
			// Both fields follow one result, so the success text always pairs with the success
			// class.
			_message = result.Succeeded ? "Thank you for confirming your email." : "Error confirming your email.";
			_mailClass = result.Succeeded ? "text-success" : "text-danger";

		}
	}
}
#pragma warning restore 1591
