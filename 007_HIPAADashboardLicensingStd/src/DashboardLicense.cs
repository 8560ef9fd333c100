using HIPAADashboardLicensingStd.Data;
using HIPAADashboardLicensingStd.Services;

namespace HIPAADashboardLicensingStd
{
    public class DashboardLicense
    {
        public static HipaaDashboardLicense DefineLicense(SettingsProvider Settings, bool reactivate, bool waitForValidationResults)
        {
            return GetLicenseForDashboard(Settings, reactivate, waitForValidationResults);
        }

        private static HipaaDashboardLicense GetLicenseForDashboard(SettingsProvider Settings, bool reactivate, bool waitForValidationResults)
        {
           
            return LicenseCreator.LicenseHipaaDashboard(Settings, reactivate, waitForValidationResults);
        }
    }
}
