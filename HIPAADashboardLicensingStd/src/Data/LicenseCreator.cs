/*
 * Builds the HIPAA Dashboard license in one call. A Features object with every module and
 * user-tier flag set to true goes into the HipaaDashboardLicense constructor, along with the
 * product's fixed identity, version and key strings and the caller's provider and flags.
 */
using HIPAADashboardLicensingStd.Services;

namespace HIPAADashboardLicensingStd.Data
{
    public static class LicenseCreator
    {
        public static HipaaDashboardLicense LicenseHipaaDashboard(SettingsProvider provider,
            bool reactivate, bool waitForValidationResults)
        {
            var features = new Features
            {
                ClaimMaster = true,
                ClaimPaymentMaster = true,
                EnrollmentMaster = true,
                ClaimStatus = true,
                SingleUser = true,
                TwoUsers = true,
                FiveUsers = true,
                TenUsers = true
            };
            var productId = 20;
            var productName = "HIPAA Dashboard";
            var productCode = "";
            var majorVersion = 1;
            var minorVersion = 0;
            var encriptionKey = "";
            var persistenceKey = "{PERSISTENCE_KEY_PLACEHOLDER}";
            var publicKey = "PUBLIC_KEY_PLACEHOLDER";
            var trialKey = "TRIAL_KEY_PLACEHOLDER";

            // The order of these arguments must match the constructor's parameters, because
            // several neighbouring ones are strings and a swap would still compile.
            return new HipaaDashboardLicense(productId, productName, productCode,
                majorVersion, minorVersion, encriptionKey, persistenceKey, publicKey, trialKey,
                    features, provider, reactivate, waitForValidationResults);
        }

    }
}
