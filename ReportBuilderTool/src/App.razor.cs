/*
 * Root component that finds the signed-in user's id through the scoped UserManager and picks a
 * product from the URI before the first render. During initialization it checks setup, the license
 * and the concurrent-user limit. After the first render it runs product setup and loads the user's
 * profile under a loading overlay. SetParametersAsync must assign userId before calling the base,
 * because the base triggers OnInitialized, which reads it. The component subscribes to
 * UserProfileChanges.Changes, re-renders on each notification and unsubscribes when disposed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Setup;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Hubs;
using ReportBuilderTool.Services.Licensing;
using System;
using System.Threading.Tasks;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ErrorHandling = ReportBuilderTool.Pages.Components.ErrorHandling;

namespace ReportBuilderTool
{
    public partial class App : OwningComponentBase<UserManager<AppUser>>
    {
        [Inject] public IHttpContextAccessor Http { get; set; }
        [Inject] public IServiceProvider ServiceProvider { get; set; }
        [Inject] public IJSRuntime JSRuntime { get; set; }
        [Inject] public IConfiguration Configuration { get; set; }
        [Inject] public NavigationManager nav { get; set; }
        [Inject] public LoaderStateService LoaderService { get; set; }
        [Inject] public UserProfileChanges _userProfiel { get; set; }
        [Inject] public IWritableOptions<DbSetup> _dbSetup { get; set; }

        ErrorHandling Error = new ErrorHandling();
        private Product? _productRoute { get; set; }
        private Product? _missingFeature { get; set; }

        /// <summary>
        /// Both flags are computed once in OnInitialized and are not refreshed afterwards.
        /// </summary>
        bool _isLicensed;
        bool _isLicensedOnServer;

        bool _addUserValidation;

        public AppUser User { get; set; }
        public AppUserViewModel UserProfile { get; set; }
        public string userId { get; set; }

        public override async Task SetParametersAsync(ParameterView parameters)
        {
            // a ParameterView can't be read after an await: read it first
            parameters.SetParameterProperties(this);
            var UserClaims = Http?.HttpContext?.User;

            if (!String.IsNullOrEmpty(UserClaims?.Identity?.Name))
            {
                // Service is the UserManager that OwningComponentBase resolves from this
                // component's own DI scope; a null result leaves userId null, which makes
                // OnAfterRenderAsync skip all loading.
                var user = await Service.FindByNameAsync(UserClaims.Identity.Name);

                userId = user?.Id;
            }

            // The first matching segment wins, in the order CM, CPM, EM, CS; for example
            // "/CPM/list" does not contain "/CM" and yields ClaimPaymentMaster, while a URI with
            // none of them falls back to ReportBuilder.
            _productRoute = (nav.Uri.Contains("/CM")) ? Product.ClaimMaster :
                            (nav.Uri.Contains("/CPM")) ? Product.ClaimPaymentMaster :
                            (nav.Uri.Contains("/EM")) ? Product.EnrollmentMaster : 
                            (nav.Uri.Contains("/CS")) ? Product.ClaimStatus : Product.ReportBuilder;

            // Parameters were already assigned above, so the base gets an empty view; it still
            // runs OnInitialized, OnParametersSet and the first render.
            await base.SetParametersAsync(ParameterView.Empty);
        }

        protected override void OnInitialized()
        {
            _userProfiel.Changes += ApplayChanges;

            // Until setup is complete, any page other than the base URI is sent back to the root.
            if (!ApplicationSetupServices.ApplicationInitialized() && nav.Uri != nav.BaseUri)
            {
                nav.NavigateTo("", false);
            }

            LicenseValidation.Validate(false);

            // userId can be null here when no one is signed in or the name was not found.
            _addUserValidation = ConcurrentUsersService.ValidToAddUser(userId);

            // && binds tighter than ||, so this reads (trial, or valid and server-validated) and
            // (days left, or permanent); for example, a trial with DaysRemain 0 that is not
            // permanent gives false.
            _isLicensed = ((LicenseValidation.License.IsTrial || LicenseValidation.License.LicenseValid &&
                            LicenseValidation.License.LicenseValidatedOnServer) && (LicenseValidation.License.DaysRemain > 0
                            || LicenseValidation.License.IsPermenant));

            _isLicensedOnServer = LicenseValidation.License.LicenseValidatedOnServer || 
                                    LicenseValidation.License.IsPermenant;

            // Segments are checked in the same order as _productRoute, and only the first match is
            // tested; _missingFeature stays null when that product is licensed or no segment
            // matches.
            if (nav.Uri.Contains("/CM") && !LicenseValidation.License.ClaimMasterIsLicensed)
            {
                _missingFeature = Product.ClaimMaster;
            }
            else if (nav.Uri.Contains("/CPM") && !LicenseValidation.License.ClaimPaymentMasterIsLicensed)
            {
                _missingFeature = Product.ClaimPaymentMaster;
            }
            else if (nav.Uri.Contains("/EM") && !LicenseValidation.License.EnrollmentMasterIsLicensed)
            {
                _missingFeature = Product.EnrollmentMaster;
            }
            else if (nav.Uri.Contains("/CS") && !LicenseValidation.License.ClaimStatusIsLicensed)
            {
                _missingFeature = Product.ClaimStatus;
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            try
            {
                if (firstRender)
                {
                    // Nothing loads before setup is done or without a known user; because this
                    // branch only runs on the first render, these steps are not retried later.
                    if (!ApplicationSetupServices.ApplicationInitialized() || String.IsNullOrEmpty(userId))
                    {
                        return;
                    }

                    LoaderService.Show("Initial Setup, Please Wait");

                    await ReportBuilderProducts.Setup(Service, _dbSetup, ServiceProvider);

                    LoaderService.Hide();

                    LoaderService.Show("Loading, Please Wait");

                    User = await Service.FindByIdAsync(userId);

                    // Stores the loaded user on the shared UserProfileChanges service, so other
                    // consumers of that service can read it.
                    _userProfiel.User = User;
                    UserProfile = new AppUserViewModel()
                    {
                        UserAge = User.Age,
                        UserCreatedOn = User.CreatedOn,
                        UserDOB = User.DOB,
                        UserEmail = User.Email,
                        FirstName = User.FName,
                        UserGender = User.Gender,
                        UserImage = User.Image,
                        LastName = User.LName,
                        MiddelName = User.MName,
                        UserPhoneNumber = User.PhoneNumber,
                        UserUpdatedOn = User.UpdatedOn,
                        UserId = User.Id
                    };

                    // Needed because the profile is filled in after the first render has already
                    // happened.
                    StateHasChanged();

                    LoaderService.Hide();
                }
            }
            catch (Exception ex)
            {
               // Hides the overlay so that a failure in either loading phase does not leave it on
               // screen.
               LoaderService.Hide();
               Error.ProcessError(ex, typeof(App).ToString());
            }
        }

        public void Dispose()
        {
            // Detaches the handler so the service no longer calls back into this component after
            // disposal.
            _userProfiel.Changes -= ApplayChanges;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribes before the base disposes the owned service scope.
                Dispose();
            }
            base.Dispose(disposing);
        }

        public async void ApplayChanges()
        {
          // Changes may be raised outside the renderer's context, so InvokeAsync runs
          // StateHasChanged on it.
          await  InvokeAsync(StateHasChanged);
        }
    }
}
