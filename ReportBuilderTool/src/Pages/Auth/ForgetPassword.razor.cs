/*
 * Serves a password-reset page as a hand-built render tree with an email box and a Send button. A
 * click runs resetPassword, which checks the email's shape, finds the user through UserManager and
 * asks the query service to reset that user's password by id. On success it sets _mailSent, so the
 * next render swaps the form for a confirmation panel. Both services come from the component's own
 * scope in OnInitialized and must be set before any click. Input-format problems collect in
 * _validationErrors and show above the form, while lookup and reset outcomes go to the popup
 * service.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ReportBuilderTool.Data.Queries;
using Microsoft.Extensions.Options;

namespace ReportBuilderTool.Pages.Auth
{
    [Route("/forgetpassword")]
    public class ForgetPassword : OwningComponentBase
    {
        /// <summary>
        /// Shows the outcome of the lookup and reset, while _validationErrors covers only the
        /// format of the input.
        /// </summary>
        [Inject] private PopUpService _stickypopup { get; set; }
        /// <summary>
        /// Cleared at the start of every attempt, so the panel lists only the latest attempt's
        /// problems.
        /// </summary>
        private readonly List<string> _validationErrors = new List<string>();

        /// <summary>
        /// Once true, the form is replaced by the confirmation markup, and nothing in this
        /// component sets it back to false.
        /// </summary>
        private bool _mailSent = false;
        /// <summary>
        /// Written back by the onchange binder, so it holds the typed text once the input fires its
        /// change event.
        /// </summary>
        private string _Email;
        private IReportBuilderQuery _query { get; set; }
        private UserManager<AppUser> userManager { get; set; }
        protected override void OnInitialized()
        {
            // ScopedServices comes from OwningComponentBase, so these instances belong to a scope
            // that is disposed with the component.
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            userManager = ScopedServices.GetRequiredService<UserManager<AppUser>>();
            base.OnInitialized();
        }

        private async Task resetPassword()
        {
            _validationErrors.Clear();
            if(!string.IsNullOrEmpty(_Email)) 
            {
                var regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
                Match match = regex.Match(_Email);
                if(!match.Success)
                {
                    _validationErrors.Add("Is Invalid Email Address");
                }
                else
                {
                    // This lookup sits outside the try block, so the generic error popup covers
                    // only the reset call and the popups.
                    var _user = await userManager.FindByEmailAsync(_Email);
                    try {
                        if(_user != null)
                        {
                            // _mailSent is set only after this call completes without throwing, so
                            // a failed reset leaves the form on screen for another try.
                            await _query.ForgetPassword(_user.Id);
                            _mailSent = true;
                            _stickypopup.Show(PopupStateType.success,"Password Is Successfully Reset");
                        }else{
                            _stickypopup.Show(PopupStateType.error,"Email Not Found");
                        }
                    }catch(Exception){
                         // Any exception from the reset ends here; _mailSent stays false and the
                         // form remains.
                         _stickypopup.Show(PopupStateType.error,"System has encountered an error, Please contact support representatives");
                    }
                }
            }else{
                // Covers both null, which is the state before any input, and an empty box.
                _validationErrors.Add("Email is Required.");
            }
        }

        /// <summary>
        /// Sequence numbers are tied to source positions so the renderer can match frames between
        /// renders; inside the loop, the numbers for each list item repeat on every iteration.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "login_wrapper col-sm");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "id", "register");
            builder.AddAttribute(4, "class", "animate form login_form");
            builder.AddAttribute(5, "style", "margin-top: 40px;");
            // The validation panel is emitted only when at least one message exists.
            if(_validationErrors?.Count > 0)
            {
                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "x_panel");
                builder.AddAttribute(8, "style", "margin-top: 25px;");
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "x1Label");
                builder.AddMarkupContent(11, "<h4> Validations </h4>\r\n                    ");
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "x_content");
                builder.OpenElement(14, "ul");
                foreach(var error in _validationErrors)
                {
                    builder.OpenElement(15, "li");
                    builder.AddAttribute(16, "class", "text-danger");
                    builder.AddContent(17, error);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.OpenElement(18, "section");
            builder.AddAttribute(19, "class", "login_content");
            builder.AddMarkupContent(20, "<a href=\"https://www.ixrenix.com/\"><img src=\"build/images/logo-ixrenix2.png\" style=\"margin-top: 50px;\"></a>\r\n            ");
            builder.OpenElement(21, "form");
            builder.AddAttribute(22, "class", "needs-validation");
            builder.AddMarkupContent(23, "<h1>Reset Password</h1>");
            if(!_mailSent)
            {
                builder.OpenElement(24, "div");
                builder.OpenElement(25, "input");
                builder.AddAttribute(26, "type", "text");
                builder.AddAttribute(27, "class", "form-control");
                builder.AddAttribute(28, "placeholder", "Email");
                builder.AddAttribute(29, "required", "required");
                // Together these three calls form a two-way binding: the formatted value goes out,
                // the binder writes the changed text into _Email, and SetUpdatesAttributeName
                // names the attribute that binder keeps in step.
                builder.AddAttribute(30, "value", BindConverter.FormatValue(_Email));
                builder.AddAttribute(31, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => _Email = value, _Email));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(32, "<br>\r\n                    ");
                builder.OpenElement(33, "div");
                builder.OpenElement(34, "button");
                builder.AddAttribute(35, "type", "button");
                builder.AddAttribute(36, "class", "btn btn-primary btn-round submit");
                // Because the callback's receiver is this component, it re-renders when
                // resetPassword finishes and shows the new errors or the confirmation.
                builder.AddAttribute(37, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, resetPassword));
                builder.AddContent(38, "Send");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(39, "\r\n                    <div class=\"clearfix\"></div>");
            }
            else
            {
                builder.AddMarkupContent(40, "<div class=\"row\"><div class=\"col-md-12 offset-md-6 col-sm-12 offset-sm-0\"><div class=\"x_content bs-example-popovers\"><div class=\"alert alert-success\" role=\"alert\"><h4><i class=\"fa fa-warning\"></i>\r\n                                        Email has been sent to reset your password\r\n                                    </h4></div></div></div></div>");
            }
            builder.AddMarkupContent(41, "<div class=\"clearfix\"></div>\r\n                ");
            builder.AddMarkupContent(42, "<div class=\"separator\"><div class=\"clearfix\"></div>\r\n                    <br>\r\n                    <div><h3><i class=\"fa fa-line-chart\"></i> HIPAA Dashboard App</h3>\r\n                        <p>&copy; 2021 - HIPAA Dashboard - <a href=\"https://www.ixrenix.com/\">IxreNix</a></p></div></div>");
            // Closes the form, the section and the two wrapper divs, in the reverse order they
            // were opened.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
