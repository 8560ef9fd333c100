/*
 * A Blazor page at /register that shows a sign-up form and creates an ASP.NET Core Identity user
 * from it. Two AuthorizeView blocks choose the markup: callers meeting the "UserRegister" policy
 * get a form with an error list and, under "ClaimPrivilege", a permissions panel; unauthenticated
 * callers get a plain form. Both forms bind to the same RegisterModel and submit to Registration.
 * Registration checks the email, creates the user, attaches claims, may send a confirmation mail,
 * and then navigates away. The query service and user manager come from the component's own scope
 * in OnInitialized, so they exist before any submit can run.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.SettingsOption;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.Auth
{
    [Route("/register")]
    public class  CreateUser : OwningComponentBase
    {
        /// <summary>
        /// These four services are injected by the framework before OnInitialized runs, so they can
        /// be used there.
        /// </summary>
        [Inject]
        private NavigationManager NavigationManager { get; set; }
        [Inject]
        private LoaderStateService _LoaderService { get; set; }
        [Inject]
        private PopUpService _stickypopup { get; set; }
        [Inject]
        private IHttpContextAccessor _http { get; set; }
       
        /// <summary>
        /// These are not injected; OnInitialized fills them from ScopedServices, which
        /// OwningComponentBase disposes together with the component.
        /// </summary>
        private ReportBuilderTool.Data.Queries.IReportBuilderQuery _query { get; set; }
        private UserManager<AppUser> _userManager { get; set; }

        /// <summary>
        /// Starts as a standalone instance and is replaced by the rendered child component through
        /// the reference capture in the permissions panel. If that panel never renders,
        /// Registration reads AccountSettings from this initial instance.
        /// </summary>
        public UserClaims UserClaims = new UserClaims();
        /// <summary>
        /// Both forms share this one model, so switching layouts keeps whatever was already typed.
        /// </summary>
        private readonly RegisterModel _rUser = new RegisterModel();
        private List<AccountSettingsModel> _claims = new List<AccountSettingsModel>();
        /// <summary>
        /// Filled by Registration and rendered only in the authorized form's error list; the
        /// unauthenticated form has no list, so these messages are not shown there.
        /// </summary>
        private readonly List<string> _validationErrors = new List<string>();

        /// <summary>
        /// The scoped services are resolved here rather than through [Inject], so they share the
        /// lifetime of this component's scope.
        /// </summary>
        protected override void OnInitialized()
        {
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            _userManager = ScopedServices.GetRequiredService<UserManager<AppUser>>();

            // UpdateDb runs only when there is no HttpContext or it carries no user principal; a
            // request with any principal, even an anonymous one, skips it.
            if (_http.HttpContext?.User == null)
            {
                _query.UpdateDb();
            }
            base.OnInitialized();
        }

        /// <summary>
        /// Wired to OnValidSubmit, so it runs only after the data annotations on _rUser pass. The
        /// bool it returns is discarded, because the callback is wrapped as a Func&lt;Task&gt;.
        /// </summary>
        private async Task<bool> Registration()
        {
            // Clearing first keeps errors from an earlier submit from piling up in the list.
            _validationErrors.Clear();
            AppUser userEmail = await _userManager.FindByEmailAsync(_rUser.Email);
            if (userEmail != null)
            {
                _validationErrors.Add("This email is already taken");
                // A taken email stops the method before the loader is shown, so there is no Hide
                // call to balance on this path.
                return true;
            }

            // The count is taken before CreateAsync, so the new account is not included. Example:
            // an empty store gives 0, firstUser is true, and the account receives every setting as
            // "True".
            bool firstUser = _userManager.Users?.Count() == 0;

            // The email is used as the username, and CreatedOn is the server's local time.
            var user = new AppUser { UserName = _rUser.Email, NormalizedUserName = _rUser.Email, Email = _rUser.Email, NormalizedEmail = _rUser.Email, CreatedOn = System.DateTime.Now };
            // The loader is hidden again on both the success path and the failure path further
            // down.
            _LoaderService.Show("Register New User");
            var result = await _userManager.CreateAsync(user, _rUser.Password);
            if (result.Succeeded)
            {
                if(!firstUser)
                {
                    // An empty settings list from the component hands claim creation to
                    // _query.AddClaims; otherwise the settings the user chose on screen are stored
                    // as claims.
                    if (UserClaims.AccountSettings.Count == 0)
                    {
                        
                        await _query.AddClaims(user);
                    }
                    else
                    {
                        // Each claim value is the bool's string form. Example: a setting with
                        // Enabled false becomes a claim with the value "False".
                        var claims = UserClaims.AccountSettings
                                     .Select(c => new Claim(c.SettingName, c.Enabled.ToString()));
                        await _userManager.AddClaimsAsync(user, claims);
                    }
                }
                else
                {
                    // The first account gets the full list of account claims, each set to "True",
                    // whatever the permissions panel shows.
                    _claims = AccountSettingsModel.GetAccountClaims();
                    var claims = _claims
                                 .Select(c => new Claim(c.SettingName, true.ToString()));
                    await _userManager.AddClaimsAsync(user, claims);
                    
                }
                string popupMessage = "New User Is Successfully Added";
                // The "AccountSettings" section of appsettings.json is read again on every
                // successful registration. If no "RegisterMail" entry exists, regmail is null and
                // no mail is sent.
                bool? regmail = OptionReader.GetOptions<List<AccountSettingsModel>>("AccountSettings", "appsettings.json")
                            .FirstOrDefault(a => a.SettingName == "RegisterMail")?.Enabled;
                // Comparing with true handles the null case, which a plain bool test would not.
                if(regmail == true)
                {
                    // The token is made for the user that was just created, so CreateAsync must
                    // succeed before this call.
                    var token = await _userManager.GenerateEmailConfirmationTokenAsync(user);
                    string ReturnUrl = "confirmemail";
                    bool mailSend = false;
                    try
                    {
                        // Any exception from sending is swallowed and leaves mailSend false, so a
                        // mail failure only changes the popup text and never undoes the
                        // registration.
                        mailSend = _query.IdentitySendMail(user, token, ReturnUrl, Data.Enums.IdentityMail.ConfirmMail);
                    }
                    catch { }
                    if (!mailSend)
                    {
                        popupMessage += ", but the confirmation mail could not be sent";
                    }
                }
                // The loader is hidden before the popup and navigation so it does not stay on
                // screen after the page changes.
                _LoaderService.Hide();
                this._stickypopup.Show(Services.Enums.PopupStateType.success, popupMessage);
                // The relative path is resolved against the /register URL, which sends the browser
                // up out of the registration route.
                this.NavigationManager.NavigateTo("../");
                return true;
            }
            // This failure branch runs when CreateAsync reports errors, for example a password the
            // Identity options reject.
            _LoaderService.Hide();
            // Identity's error descriptions are appended as they are; the next render lists them
            // in the authorized form.
            _validationErrors.AddRange(result.Errors.Select(e => e.Description));

           return false;
        }

        /// <summary>
        /// The sequence numbers are fixed literals for each source position, so the renderer can
        /// match frames between renders. Numbers that are reused or shuffled would make diffing
        /// mismatch elements.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Only callers who meet the "UserRegister" policy see this form. An authenticated
            // caller who fails the policy sees neither form, because the second view below only
            // renders NotAuthorized, and any authenticated user passes its default check.
            builder.OpenComponent<AuthorizeView>(0);
            builder.AddAttribute(1, "Policy", "UserRegister");
            // The AuthenticationState parameter is not used; the fragment only builds the form
            // markup.
            builder.AddAttribute(2, "Authorized", (RenderFragment<AuthenticationState>)(context => panelBuilder =>
            {
                panelBuilder.OpenElement(3, "div");
                panelBuilder.AddAttribute(4, "class", "row container-ui justify-content-center");
                panelBuilder.OpenElement(5, "div");
                panelBuilder.AddAttribute(6, "class", "login-stroke col-lg-6 login-class");
                panelBuilder.AddMarkupContent(7, "<div class=\"login-pic\"><a href=\"https://www.ixrenix.example/\"><img src=\"build/images/logo-ixrenix2.png\"></a></div>\r\n                ");
                panelBuilder.OpenComponent<EditForm>(8);
                panelBuilder.AddAttribute(9, "class", "needs-validation");
                panelBuilder.AddAttribute(10, "Model", _rUser);
                // Registration is adapted to an EditContext callback, so the form's submit can
                // start the async registration flow.
                panelBuilder.AddAttribute(11, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(Registration)));
                panelBuilder.AddAttribute(12, "ChildContent", (RenderFragment<EditContext>)(rUserContext => formBuilder =>
                {
                    // The list is only rendered when it has entries; inside the loop, reusing the
                    // same sequence numbers is fine because every item has the same shape.
                    if (_validationErrors != null && _validationErrors.Any())
                    {
                        formBuilder.OpenElement(13, "ul");
                        foreach (string error in _validationErrors)
                        {
                            formBuilder.OpenElement(14, "li");
                            formBuilder.AddAttribute(15, "class", "text-danger");
                            formBuilder.AddContent(16, error);
                            formBuilder.CloseElement();
                        }
                        formBuilder.CloseElement();
                    }
                    formBuilder.AddMarkupContent(17, "<h1 class=\"register\">Create Account</h1>\r\n                    ");
                    // This component validates _rUser against its data annotations, which is what
                    // gates OnValidSubmit.
                    formBuilder.OpenComponent<DataAnnotationsValidator>(18);
                    formBuilder.CloseComponent();
                    formBuilder.AddMarkupContent(19, "\r\n                    ");
                    formBuilder.OpenComponent<ValidationSummary>(20);
                    formBuilder.CloseComponent();
                    formBuilder.AddMarkupContent(21, "\r\n\r\n                    ");

                    formBuilder.OpenElement(22, "div");
                    formBuilder.AddAttribute(23, "style", "margin-bottom: 2rem; margin-top: 1rem");
                    formBuilder.AddAttribute(24, "class", "row");

                    formBuilder.OpenElement(25, "div");
                    formBuilder.AddAttribute(26, "class", "row align-items-center register-card form-design col-12");
                    formBuilder.AddMarkupContent(27, "<label for=\"email\" class=\"col-3 required\">Email</label>\r\n                            ");
                    formBuilder.OpenElement(28, "input");
                    formBuilder.AddAttribute(29, "type", "email");
                    formBuilder.AddAttribute(30, "class", "col-7 form-control");
                    formBuilder.AddAttribute(31, "placeholder", "Enter a valid email");
                    formBuilder.AddAttribute(32, "required", "required");
                    // FormatValue turns the model value into the attribute string, and a null
                    // email renders as an empty field.
                    formBuilder.AddAttribute(33, "value", BindConverter.FormatValue(_rUser.Email));
                    // Email binds on change, which fires when the field loses focus or its value
                    // is committed, while the password fields below bind on every keystroke.
                    formBuilder.AddAttribute(34, "onchange", EventCallback.Factory.CreateBinder(this, value => _rUser.Email = value, _rUser.Email));
                    // This tells the renderer that the handler updates "value", so the tree and
                    // the browser's input stay in sync without redrawing the element.
                    formBuilder.SetUpdatesAttributeName("value");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(35, "\r\n\r\n                        ");

                    formBuilder.OpenElement(36, "div");
                    formBuilder.AddAttribute(37, "class", "row align-items-center register-card form-design col-12");
                    formBuilder.AddMarkupContent(38, "<label for=\"password\" class=\"col-3 required\">Password</label>\r\n                            ");
                    formBuilder.OpenElement(39, "input");
                    formBuilder.AddAttribute(40, "type", "password");
                    formBuilder.AddAttribute(41, "class", "col-7 form-control");
                    formBuilder.AddAttribute(42, "placeholder", "Enter a password");
                    formBuilder.AddAttribute(43, "required", "required");
                    formBuilder.AddAttribute(44, "value", BindConverter.FormatValue(_rUser.Password));
                    formBuilder.AddAttribute(45, "oninput", EventCallback.Factory.CreateBinder(this, value => _rUser.Password = value, _rUser.Password));
                    formBuilder.SetUpdatesAttributeName("value");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(46, "\r\n\r\n                        ");

                    formBuilder.OpenElement(47, "div");
                    formBuilder.AddAttribute(48, "class", "row align-items-center register-card form-design col-12");
                    formBuilder.AddMarkupContent(49, "<label for=\"password\" class=\"col-3 required\">Confirm password</label>\r\n                            ");
                    formBuilder.OpenElement(50, "input");
                    formBuilder.AddAttribute(51, "type", "password");
                    formBuilder.AddAttribute(52, "class", "col-7 form-control");
                    formBuilder.AddAttribute(53, "placeholder", "Enter password again");
                    formBuilder.AddAttribute(54, "required", "required");
                    formBuilder.AddAttribute(55, "value", BindConverter.FormatValue(_rUser.ConfirmPassword));
                    formBuilder.AddAttribute(56, "oninput", EventCallback.Factory.CreateBinder(this, value => _rUser.ConfirmPassword = value, _rUser.ConfirmPassword));
                    formBuilder.SetUpdatesAttributeName("value");
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(57, "\r\n                            ");
                    // This shows only the validation messages tied to ConfirmPassword next to that
                    // field; the summary above already lists all of them.
                    formBuilder.OpenComponent<ValidationMessage<string>>(58);
                    formBuilder.AddAttribute(59, "For", (Expression<Func<string>>)(() => _rUser.ConfirmPassword));
                    formBuilder.CloseComponent();
                    formBuilder.CloseElement();

                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(60, "\r\n\r\n                    <div class=\"clearfix\"></div>\r\n                    ");

                    // The permissions panel is rendered only for callers who meet
                    // "ClaimPrivilege"; without it, UserClaims keeps its initial instance.
                    formBuilder.OpenComponent<AuthorizeView>(61);
                    formBuilder.AddAttribute(62, "Policy", "ClaimPrivilege");
                    formBuilder.AddAttribute(63, "Authorized", (RenderFragment<AuthenticationState>)(claimContext => claimsBuilder =>
                    {
                        claimsBuilder.OpenElement(64, "div");
                        claimsBuilder.AddAttribute(65, "class", "x_panel");
                        claimsBuilder.AddAttribute(66, "style", "height: 100%;");
                        claimsBuilder.AddMarkupContent(67, "<div class=\"x-title\"><h2>User Permissions</h2>\r\n                                    <div class=\"clearfix\"></div></div>\r\n                                ");
                        claimsBuilder.OpenElement(68, "div");
                        claimsBuilder.AddAttribute(69, "class", "x_content");
                        // EditOrAdd is set to true and InternalSubmit to false, so saving is left
                        // to this page's Registration, which reads the component's
                        // AccountSettings.
                        claimsBuilder.OpenComponent<UserClaims>(70);
                        claimsBuilder.AddAttribute(71, "EditOrAdd", true);
                        claimsBuilder.AddAttribute(72, "InternalSubmit", false);
                        // The captured reference replaces the field on every render of the panel,
                        // and it is what Registration reads at submit time.
                        claimsBuilder.AddComponentReferenceCapture(73, value => this.UserClaims = (UserClaims)value);
                        claimsBuilder.CloseComponent();
                        claimsBuilder.CloseElement();
                        claimsBuilder.CloseElement();
                    }));
                    formBuilder.CloseComponent();
                    formBuilder.AddMarkupContent(74, "\r\n                    ");
                    formBuilder.AddMarkupContent(75, "<div style=\"display: flex;justify-content: end\"><button style=\"width: 50%\" type=\"submit\" class=\"btn-prime btn btn-primary btn-round submit\">Create account</button></div>");
                }));
                panelBuilder.CloseComponent();
                panelBuilder.CloseElement();
                panelBuilder.CloseElement();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(76, "\r\n\r\n");

            // No policy is given, so NotAuthorized renders only for callers who are not
            // authenticated.
            builder.OpenComponent<AuthorizeView>(77);
            builder.AddAttribute(78, "NotAuthorized", (RenderFragment<AuthenticationState>)(context => panelBuilder =>
            {
                panelBuilder.OpenElement(79, "div");
                panelBuilder.AddAttribute(80, "class", "row container-ui justify-content-center custom-register");
                panelBuilder.OpenElement(81, "div");
                panelBuilder.AddAttribute(82, "class", "col-lg-3 login-class-custom");
                panelBuilder.AddMarkupContent(83, "<div class=\"login-pic\"><a href=\"https://www.ixrenix.example/\"><img src=\"build/images/logo-ixrenix2.png\"></a></div>\r\n                ");
                panelBuilder.OpenComponent<EditForm>(84);
                panelBuilder.AddAttribute(85, "class", "needs-validation");
                panelBuilder.AddAttribute(86, "Model", _rUser);
                // The same Registration handler is used here, but this form has no error list, so
                // duplicate-email and Identity errors stay invisible in this layout.
                panelBuilder.AddAttribute(87, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(Registration)));
                panelBuilder.AddAttribute(88, "ChildContent", (RenderFragment<EditContext>)(rUserContext => formBuilder =>
                {
                    formBuilder.AddMarkupContent(89, "<h1 class=\"register\">Create Account</h1>\r\n                    ");
                    formBuilder.OpenComponent<DataAnnotationsValidator>(90);
                    formBuilder.CloseComponent();
                    formBuilder.AddMarkupContent(91, "\r\n                    ");
                    formBuilder.OpenComponent<ValidationSummary>(92);
                    // The summary is styled red here because this layout has no separate error
                    // list.
                    formBuilder.AddAttribute(93, "style", "color:#dc3545");
                    formBuilder.CloseComponent();
                    formBuilder.AddMarkupContent(94, "\r\n\r\n                    ");

                    formBuilder.OpenElement(95, "div");
                    formBuilder.OpenElement(96, "input");
                    formBuilder.AddAttribute(97, "type", "email");
                    formBuilder.AddAttribute(98, "class", "form-control-custom");
                    formBuilder.AddAttribute(99, "placeholder", "Enter a valid email");
                    formBuilder.AddAttribute(100, "required", "required");
                    formBuilder.AddAttribute(101, "value", BindConverter.FormatValue(_rUser.Email));
                    formBuilder.AddAttribute(102, "onchange", EventCallback.Factory.CreateBinder(this, value => _rUser.Email = value, _rUser.Email));
                    formBuilder.SetUpdatesAttributeName("value");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(103, "\r\n                    ");

                    formBuilder.OpenElement(104, "div");
                    formBuilder.OpenElement(105, "input");
                    formBuilder.AddAttribute(106, "type", "password");
                    formBuilder.AddAttribute(107, "class", "form-control-custom");
                    formBuilder.AddAttribute(108, "placeholder", "Enter a password");
                    formBuilder.AddAttribute(109, "required", "required");
                    formBuilder.AddAttribute(110, "value", BindConverter.FormatValue(_rUser.Password));
                    formBuilder.AddAttribute(111, "oninput", EventCallback.Factory.CreateBinder(this, value => _rUser.Password = value, _rUser.Password));
                    formBuilder.SetUpdatesAttributeName("value");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(112, "\r\n                    ");

                    formBuilder.OpenElement(113, "div");
                    formBuilder.OpenElement(114, "input");
                    formBuilder.AddAttribute(115, "type", "password");
                    formBuilder.AddAttribute(116, "class", "form-control-custom");
                    formBuilder.AddAttribute(117, "placeholder", "Enter password again");
                    formBuilder.AddAttribute(118, "required", "required");
                    formBuilder.AddAttribute(119, "value", BindConverter.FormatValue(_rUser.ConfirmPassword));
                    formBuilder.AddAttribute(120, "oninput", EventCallback.Factory.CreateBinder(this, value => _rUser.ConfirmPassword = value, _rUser.ConfirmPassword));
                    formBuilder.SetUpdatesAttributeName("value");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(121, "\r\n                    <br>\r\n                    ");
                    // The submit button triggers EditForm validation, and OnValidSubmit runs only
                    // once the model is valid.
                    formBuilder.AddMarkupContent(122, "<div style=\"display: flex;justify-content: center\"><button type=\"submit\" class=\"btn btn-primary btn-round submit\">Create account</button></div>");
                }));
                panelBuilder.CloseComponent();
                panelBuilder.AddMarkupContent(123, "\r\n\r\n                <div class=\"clearfix\"></div>\r\n                ");
                // Static footer markup with a link to the login page for callers who already have
                // an account.
                panelBuilder.AddMarkupContent(124, "<div class=\"separator register-footer\"><p class=\"change_link\">\r\n                        Already have an account?\r\n                        <a href=\"../login\" class=\"to_register\"> Login </a></p>\r\n\r\n                    <div class=\"clearfix\"></div>\r\n\r\n\r\n                    <div class=\"register-footer\"><h3><i class=\"fa fa-line-chart\"></i> HIPAA Dashboard App</h3>\r\n                        <p>&copy; 2021 - HIPAA Dashboard - <a href=\"https://www.ixrenix.example/\">IxreNix</a></p></div></div>");
                panelBuilder.CloseElement();
                panelBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
