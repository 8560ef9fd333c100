/*
 * Holds one product's identity, version and key strings in get-only properties, plus
 * license-server settings kept in static fields. The constructor copies each argument and sets
 * LicenseModel to the name returned by License_Model. The SettingsProvider it keeps is the one
 * that ReleaseLicenseModel later clears.
 */
using HIPAADashboardLicensingStd.Services;

namespace HIPAADashboardLicensingStd.Data
{
    public class LicenseDetails
    {
        /// <summary>
        /// These fields are static and settable, so a change here affects every LicenseDetails
        /// instance in the process.
        /// </summary>
        public static string WebServiceUrl = "http://licensing.example/qlm/qlmservice.asmx";
        public static string CommunicationEncryptionKey = "{COMMUNICATION_ENCRYPTION_KEY_PLACEHOLDER}";
        public static string QlmVersion = "5.0.00";
        internal readonly SettingsProvider SettingsProvider;
        public LicenseDetails(int productID, string productName, string productCode, int majorVersion, int minorVersion,
            string encriptionKey, string persistenceKey, string publicKey, string trialKey, Features features, SettingsProvider settingsProvider)
        {
            SettingsProvider = settingsProvider;
            ProductID = productID;
            ProductName = productName;
            ProductCode = productCode;
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            EncriptionKey = encriptionKey;
            PersistenceKey = persistenceKey;
            PublicKey = publicKey;
            TrialKey = trialKey;
            Features = features;
            // This stores the key name "LicenseModel", not a model read from the provider, and
            // SettingsProvider.LicenseModel is left unchanged.
            LicenseModel = License_Model;
        }

        public string GetLinkToBuy()
        {
            return "https://www.vendor.example/products";
        }

        public void ReleaseLicenseModel()
        {
            // This clears the shared provider's model, not this object's LicenseModel property,
            // and throws NullReferenceException if the provider given was null.
            SettingsProvider.LicenseModel = "";
        }

        /// <summary>
        /// Each of these getters returns a fixed string equal to its own property name.
        /// </summary>
        public string License_Model
        {
            get => "LicenseModel";
        }

        public string DaysWV
        {
            get => "DaysWV";
        }

        public string LastV
        {
            get => "LastV";
        }

        public string Maintenance
        {
            get => "Maintenance";
        }

        public string Rev
        {
            get => "Rev";
        }

        public string TrialKey { get; }
        public string PublicKey { get; }
        public string PersistenceKey { get; }
        public string EncriptionKey { get; }
        public int MinorVersion { get; }
        public int MajorVersion { get; }
        public string ProductName { get; }
        public string ProductCode { get; }
        internal int ProductID { get; }
        public string LicenseModel { get; set; }
        public Features Features { get; }
    }
}
