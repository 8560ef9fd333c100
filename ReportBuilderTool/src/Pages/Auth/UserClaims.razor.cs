/*
 * Shows and edits a user's account settings, which are stored as claims whose type is the setting
 * name and whose value is "True" or "False". On initialization it takes UserManager from the
 * parent or the component scope, loads the claims for UserId and copies each matching claim value
 * onto that setting's Enabled flag. In edit mode each setting renders as a checkbox bound to
 * Enabled, and otherwise as a check or cross icon. EditClaims removes the stored setting claims,
 * adds one claim per setting from the current flags and reloads the claims. After every render it
 * calls the JavaScript function "Switcher".
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Pages.Auth
{
    [Route("/userclaims")]
    public class UserClaims : OwningComponentBase
    {
        [Inject] private PopUpService _stickypopup { get; set; }
        [Inject] private PopUpMessageService _popupMessage { get; set; }
        /// <summary>
        /// Holds the claims loaded for User, and is reloaded after each save; it stays null when no
        /// UserId was given.
        /// </summary>
        private IList<Claim> _userClaims;

        /// <summary>
        /// When true, settings render as editable checkboxes; when false, they render as read-only
        /// icons.
        /// </summary>
        [Parameter, DefaultValue(false)]
        public bool EditOrAdd { get; set; }
        
        /// <summary>
        /// The Save button, the only place EditClaims is wired up, appears only when both this and
        /// EditOrAdd are true.
        /// </summary>
        [Parameter]
        public bool InternalSubmit { get; set; }

        [Parameter]
        public string UserId { get; set; }

        /// <summary>
        /// A parent may pass its own UserManager; otherwise OnInitializedAsync resolves one from
        /// the component scope.
        /// </summary>
        [Parameter]
        public UserManager<AppUser> UserManager { get; set; }
        private SignInManager<AppUser> _signInManager { get; set; }
        /// <summary>
        /// Stays null when no UserId is supplied, and EditClaims then returns without doing
        /// anything.
        /// </summary>
        public AppUser User { get; set; }

        [Inject] private IJSRuntime JsRuntime { get; set; }

        /// <summary>
        /// Starts empty, so a render before initialization finishes loops over nothing; it is then
        /// replaced by the list from GetAccountClaims.
        /// </summary>
        public List<AccountSettingsModel> AccountSettings = new List<AccountSettingsModel>();
        protected override async Task OnInitializedAsync()
        {
            if (UserManager == null)
            {
                UserManager = ScopedServices.GetRequiredService<UserManager<AppUser>>();
            }
            _signInManager = ScopedServices.GetRequiredService<SignInManager<AppUser>>();
            if (UserId != null) {
               User = await UserManager.FindByIdAsync(UserId);
                _userClaims = await UserManager.GetClaimsAsync(User);
               AccountSettings = AccountSettingsModel.GetAccountClaims();
               foreach(var claim in _userClaims)
               {
                   // Claims whose type matches no setting are ignored, and when two claims share a
                   // type the later one wins. bool.Parse reads "True" or "False" in any case and
                   // throws on any other text.
                   var setting = AccountSettings.FirstOrDefault(s => s.SettingName == claim.Type);
                   if(setting != null)
                   {
                        setting.Enabled = bool.Parse(claim.Value);
                   }
               }
           }
           else
           {
               // With no user, each setting keeps whatever Enabled value GetAccountClaims gives
               // it.
               AccountSettings = AccountSettingsModel.GetAccountClaims();
           }
        }
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            // firstRender is not checked, so the script runs after every render and sees the
            // markup as it currently stands.
            await JsRuntime.InvokeVoidAsync("Switcher");
            await base.OnAfterRenderAsync(firstRender);
        }
        private async Task EditClaims()
        {
            if(User == null) 
            {
                return;
            }
            // Select is lazy, so Enabled is read each time the sequence is enumerated, here inside
            // AddClaimsAsync and again by Any(). bool.ToString yields "True" or "False", which the
            // parse in initialization reads back.
            var updatedClaims = AccountSettings.Select(s => new Claim (s.SettingName,s.Enabled.ToString()));
            // Only claims whose type is a setting name are removed, and any other claims on the
            // user stay. This filter is also lazy and runs inside RemoveClaimsAsync.
            var removeuser = await UserManager.RemoveClaimsAsync(User,_userClaims.Where(c => AccountSettings.Any(s => s.SettingName == c.Type)));
            var res = await UserManager.AddClaimsAsync(User,updatedClaims);
            // Reloading means the next save removes the claims just added rather than the ones
            // loaded at start.
            _userClaims = await UserManager.GetClaimsAsync(User);
            // The select never yields null, and Any() is true whenever AccountSettings has
            // entries, so the info popup appears only when there are no settings at all.
            if(updatedClaims != null && updatedClaims.Any())
            { 
                if(removeuser.Succeeded && res.Succeeded)
                {
                    // The modal tells the user that permission changes apply only after logging
                    // out, alongside the sticky success message.
                    ShowPopup();
                    _stickypopup.Show(PopupStateType.success,"User with email : " + User.Email + " has been Updated Successfully");
                }else{
                    _stickypopup.Show(PopupStateType.error,"System has encountered an error While Updating Clim , Please contact support representatives");
                }
            }else{
                _stickypopup.Show(PopupStateType.info,"Not Found Any Changes");
            }
        }
        private void ShowPopup(){
            _popupMessage.Show(MessageModelType.Ok,"Permissions Update Wont Take Effect Untill Log Out",null);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "row");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col-12");
            builder.OpenElement(4, "form");
            builder.AddAttribute(5, "class", "form-horizontal");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "form-group row");
            builder.OpenComponent<EditForm>(8);
            builder.AddAttribute(9, "Model", AccountSettings);
            // The child content is a RenderFragment<EditContext>, and its body writes into
            // formBuilder with a sequence numbering separate from the outer builder.
            builder.AddAttribute(10, "ChildContent", (RenderFragment<EditContext>)(accountContext => formBuilder =>
            {
                foreach(var setting in AccountSettings)
                {
                    if(EditOrAdd)
                    {
                        formBuilder.OpenElement(11, "div");
                        formBuilder.AddAttribute(12, "class", "col-md-6");
                        formBuilder.AddAttribute(13, "style", "margin-top:1%");
                        formBuilder.OpenElement(14, "label");
                        formBuilder.AddAttribute(15, "class", "user-cliams");
                        formBuilder.OpenElement(16, "input");
                        formBuilder.AddAttribute(17, "type", "checkbox");
                        formBuilder.AddAttribute(18, "class", "js-switch");
                        formBuilder.AddAttribute(19, "checked", BindConverter.FormatValue(setting.Enabled));
                        // The lambda captures the foreach variable, which C# creates fresh on each
                        // iteration, so each checkbox writes only its own setting's Enabled.
                        formBuilder.AddAttribute(20, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => setting.Enabled = value, setting.Enabled));
                        formBuilder.SetUpdatesAttributeName("checked");
                        formBuilder.CloseElement();
                        formBuilder.AddContent(21, " ");
                        formBuilder.AddContent(22, setting.SettingDescription);
                        formBuilder.CloseElement();
                        formBuilder.CloseElement();
                    }
                    else
                    {
                        formBuilder.OpenElement(23, "div");
                        formBuilder.AddAttribute(24, "class", "col-md-6");
                        formBuilder.OpenElement(25, "h4");
                        formBuilder.AddContent(26, setting.SettingDescription);
                        formBuilder.AddContent(27, " : ");
                        formBuilder.OpenElement(28, "span");
                        formBuilder.AddAttribute(29, "style", "margin-right: 1rem;");
                        // Picks a green check for enabled and a red cross for disabled.
                        formBuilder.AddAttribute(30, "class", "fa " + (setting.Enabled ? "text-success fa-check" : "text-danger fa-close"));
                        formBuilder.CloseElement();
                        formBuilder.CloseElement();
                        formBuilder.CloseElement();
                    }
                }
                if(EditOrAdd && InternalSubmit)
                {
                    formBuilder.AddMarkupContent(31, "<div class=\"clearfix\"></div>\r\n                        ");
                    formBuilder.OpenElement(32, "div");
                    formBuilder.AddAttribute(33, "class", "item form-group");
                    formBuilder.AddAttribute(34, "style", "margin-top:2.5rem");
                    formBuilder.OpenElement(35, "div");
                    formBuilder.AddAttribute(36, "class", "col-md-3 col-sm-6");
                    formBuilder.OpenElement(37, "button");
                    formBuilder.AddAttribute(38, "type", "button");
                    formBuilder.AddAttribute(39, "class", "btn-prime btn btn-success");
                    formBuilder.AddAttribute(40, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, EditClaims));
                    formBuilder.AddContent(41, "Save Changes");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                }
            }));
            // Ends the EditForm, then closes the group div, the form, the column and the row, in
            // reverse order of opening.
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
