/*
 * Groups the sections of an application settings document into one object, one property per
 * section, with account and form settings held as lists; it carries data only and has no behavior.
 */
using System.Collections.Generic;

namespace HIPAAClaimMaster.Dashbord_Classes
{
    public class SettingsFile
    {
        public KestrelConfig KestrelHostingConfig { get; set; }
        public ApplicationSettings ClaimMasterSettings { get; set; }
        public ApplicationSettings DatabaseSettings { get; set; }
        public List<AccountSettings> AccountSettings { get; set; }
        public UISettings UISettings { get; set; }
        public PerformanceSettings PerformanceSettings { get; set; }
        public List<FormSettings> FormSettings { get; set; }
        public MailerModel MailerModel { get; set; }
        public ProxySettings ProxySettings { get; set; }
        public LicensingInformation LicensingInformaiton { get; set; }
        
    }

}
