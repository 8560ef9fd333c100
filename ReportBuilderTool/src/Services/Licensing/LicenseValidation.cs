/*
 * Holds the dashboard licence in one static property shared by the whole process and answers
 * licence, feature, activation and concurrent-user questions from it. Validate must run first:
 * ActivationService dereferences License directly, and IsLicenseValid and FeatureEnabled report
 * false until License is set.
 */
using System;
using System.Collections.Generic;
using HIPAADashBoardLicensingStd;
using HIPAADashboardLicensingStd.Data;
using HIPAADashboardLicensingStd.Services;
using ReportBuilderTool.Services.Enums;
using Serilog;

namespace ReportBuilderTool.Services.Licensing
{
    // The dashboard's licence, held by 007 (HipaaDashboardLicense).
    public static class LicenseValidation
    {
        public static HipaaDashboardLicense License { get; private set; }

        public static void DefineLicense(bool reactivate)
        {
            License = DashboardLicense.DefineLicense(new SettingsProvider(), reactivate, false);
        }

        // Defines the licence on first use, validates it on the licence server afterwards.
        public static void Validate(bool waitForValidationResult)
        {
            try
            {
                // The first call only defines the licence, and server validation happens on a
                // later call. Any exception is logged and swallowed, leaving License as it was.
                if (License == null)
                    DefineLicense(false);
                else
                    License.ValidateLicenseOnServer(waitForValidationResult);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Validate License", typeof(LicenseValidation).ToString());
            }
        }

        /// <summary>
        /// &amp;&amp; binds before ||, so a trial passes the first test without server validation.
        /// Either way days must remain unless the licence is permanent: a non-permanent trial with
        /// DaysRemain 0 is invalid.
        /// </summary>
        public static bool IsLicenseValid() =>
            License != null && (License.IsTrial || License.LicenseValid && License.LicenseValidatedOnServer)
                            && (License.DaysRemain > 0 || License.IsPermenant);

        /// <summary>
        /// ReportBuilder needs only a valid licence, each other listed product also needs its own
        /// flag, and any other enum value is off.
        /// </summary>
        public static bool FeatureEnabled(Product product) => IsLicenseValid() && product switch
        {
            Product.ReportBuilder => true,
            Product.ClaimMaster => License.ClaimMasterIsLicensed,
            Product.ClaimPaymentMaster => License.ClaimPaymentMasterIsLicensed,
            Product.EnrollmentMaster => License.EnrollmentMasterIsLicensed,
            Product.ClaimStatus => License.ClaimStatusIsLicensed,
            _ => false
        };
    }

    public static class ActivationService
    {
        public static (PopupStateType, string) Activate(ref string activationKey, ref string computerKey, ref string computerId)
        {
            var (activated, message) = LicenseValidation.License.ActivateHipaaDashboardOnline(ref activationKey, ref computerId, ref computerKey, out _);
            return activated ? (PopupStateType.success, "The license key has been activated") : (PopupStateType.error, message);
        }

        public static void LoadData(ref string activationKey, ref string computerKey, ref string computerId) =>
            LicenseValidation.License.LoadData(ref activationKey, ref computerKey, ref computerId);

        public static (bool isValid, string message) ValidateLicenseKey(this string activationKey, string computerKey)
        {
            var (isValid, _, message) = LicenseValidation.License.ValidateKey(activationKey, LicenseValidation.License.VolumeID, computerKey);
            return (isValid, message);
        }
    }

    // Signed-in users the licence's user tier allows at one time.
    public static class ConcurrentUsersService
    {
        private static readonly HashSet<string> _users = new HashSet<string>();

        public static bool ValidToAddUser(string userId)
        {
            // A null or empty id is admitted without being counted.
            if (string.IsNullOrEmpty(userId)) return true;
            var license = LicenseValidation.License;
            // The highest licensed tier sets the limit (10, 5, 2 or 1); with no licence or no tier
            // the limit is 0 and every new user is refused.
            var allowed = license == null ? 0 : license.TenUserIsLicensed ? 10 : license.FiveUserIsLicensed ? 5 :
                          license.TwoUsersIsLicensed ? 2 : license.SingleUserIsLicensed ? 1 : 0;
            lock (_users)
            {
                // An id already counted is readmitted even at the limit. The set only grows within
                // this class, so a sixth distinct id under a five-user licence stays refused for
                // the rest of the process.
                if (_users.Contains(userId)) return true;
                if (_users.Count >= allowed) return false;
                _users.Add(userId);
                return true;
            }
        }
    }
}
