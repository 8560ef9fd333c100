/*
 * Stand-in for the licence client of the commercial licence library (no registry serves it), with
 * only the members the dashboard licence (007) calls. It validates no key: every key is refused as
 * invalid with a message the caller shows, no feature, day, date or licence count is granted, and
 * the server calls go to the refusing server stand-in (QlmLicenseLibNetStd.LicenseServer).
 * Keys are stored and read where StoreKeysLocation says: each location is a file under the user's
 * application-data folder, QlmLicenseLib/<product id>_<product name>/<location>.keys, standing in
 * for the registry key or custom location (the registry is missing off Windows).
 */
using System;
using System.IO;
using QlmLicenseLibNetStd;

namespace QlmLicenseLib
{
    public class QlmLicense
    {
        private int _productID;
        private string _productName;
        private ELicenseStatus _status = ELicenseStatus.lsInvalidKey;

        public bool LimitTerminalServerInstances { get; set; }
        public string PublicKey { get; set; }
        public bool FavorMachineLevelLicenseKey { get; set; }
        public string CommunicationEncryptionKey { get; set; }
        public EStoreKeysTo StoreKeysLocation { get; set; }
        public string ProxyUser { get; set; }
        public string ProxyDomain { get; set; }
        public string ProxyPassword { get; set; }
        public bool UseProxyServer { get; set; }
        public string ProxyHost { get; set; }
        public int ProxyPort { get; set; }

        public int Duration => 0;
        public DateTime InstallationDate => DateTime.MinValue;
        public DateTime ExpiryDate => DateTime.MinValue;
        public ELicenseType LicenseType => ELicenseType.ltNone;
        public int NumberOfLicenses => 0;
        public int DaysLeft => 0;

        /// <summary>
        /// Only the id and name are kept, to name the keys file; the version numbers and both keys
        /// passed in are ignored in this stub.
        /// </summary>
        public void DefineProduct(int productID, string productName, int majorVersion, int minorVersion, string encryptionKey, string persistenceKey)
        {
            _productID = productID;
            _productName = productName;
        }

        public string ValidateLicenseEx(string licenseKey, string computerID)
        {
            _status = ELicenseStatus.lsInvalidKey;
            return GetErrorMessage(licenseKey, (int)_status);
        }

        public ELicenseStatus GetStatus()
        {
            return _status;
        }

        public string GetErrorMessage(string licenseKey, int status)
        {
            return "Key " + licenseKey + " refused (status " + (ELicenseStatus)status + "): the licence library in this build is a stand-in that accepts no key.";
        }

        public bool IsFeatureEnabledEx(int featureSet, int feature)
        {
            return false;
        }

        #region Stored keys
        private string KeysFile()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create),
                "QlmLicenseLib", _productID + "_" + _productName, StoreKeysLocation + ".keys");
        }

        public void StoreKeys(string activationKey, string computerKey)
        {
            var file = KeysFile();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, new[] { activationKey ?? "", computerKey ?? "" });
        }

        public void ReadKeys(ref string activationKey, ref string computerKey)
        {
            var file = KeysFile();
            if (!File.Exists(file)) return;
            var lines = File.ReadAllLines(file);
            activationKey = lines.Length > 0 ? lines[0] : "";
            computerKey = lines.Length > 1 ? lines[1] : "";
        }

        public void DeleteKeys()
        {
            var file = KeysFile();
            if (File.Exists(file)) File.Delete(file);
        }
        #endregion

        #region Server calls (refused by the server stand-in)
        public bool Ping(string url, out string response, out DateTime lastValidated)
        {
            response = "The licence server stand-in answers at " + url + " and refuses every activation, validation and release.";
            lastValidated = DateTime.MinValue;
            // Reports success with no network call, whereas the real client contacts the server at
            // url.
            return true;
        }

        public bool IsLicenseKeyActivated(string url, string activationKey, string computerID, ref string response)
        {
            response = LicenseServer.Validate(url, activationKey);
            return false;
        }

        public bool IsLicenseKeyRevoked(string url, string activationKey)
        {
            // True for every key without asking the server at url, whereas the real client reports
            // whether that key was revoked.
            return true;
        }

        public void ActivateLicense(string url, string activationKey, string computerID, string computerName, string qlmVersion, string userData, out string response)
        {
            response = LicenseServer.Activate(url, activationKey, computerID);
        }

        public bool ParseResults(string response, ref ILicenseInfo licenseInfo, ref string message)
        {
            message = response;
            return false;
        }

        public DateTime GetMaintenancePlanRenewalDate(string url, string activationKey)
        {
            return DateTime.MinValue;
        }

        public void ReleaseLicense(string url, string activationKey, string computerID, string computerKey, out string message)
        {
            message = LicenseServer.Release(url, activationKey, computerID);
        }
        #endregion
    }
}
