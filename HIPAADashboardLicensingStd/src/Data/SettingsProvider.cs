/*
 * Mutable holder shared by reference, so the LicenseModel that LicenseDetails clears on release is
 * cleared here for every holder.
 */
namespace HIPAADashboardLicensingStd.Data
{
    public class SettingsProvider
    {

        public ProxySettings ProxySettings { get; set; }
    
        /// Gets the license model.
        public string LicenseModel { get; set; }

        /// <summary>
        /// Gets the machine identifier.
        /// </summary>
        /// <value>
        /// The machine identifier.
        /// </value>
        public string MachineId { get; set; }
    }
}
