/*
 * Owns one QlmLicense object and all license state: cached keys, status flags, feature flags,
 * evaluation days and server validation results. Startup validation reads keys from storage and
 * validates them locally through ValidateLicense and CheckStatus. It then starts CheckOnServer on
 * a background task that may confirm, revoke or reactivate the key, and raises LicenseValidated
 * when the caller is not waiting. The local check and the server task both write LicenseValid and
 * the cached keys, so whichever writes last decides what callers read. Machine identity for the
 * startup check, server validation and key release comes from GetMachineID.
 */
using System;
using System.Globalization;
using System.Management;
using System.Text;
using System.Threading.Tasks;
using HIPAADashboardLicensingStd.Data;
using QlmLicenseLib;

namespace HIPAADashboardLicensingStd.Services
{
    internal class LicenseValidator
    {
        /// <summary>
        /// When false, ValidateOnServer reports success without contacting the server.
        /// </summary>
        public bool CheckIfLicenseIsRevoked { get; set; } = true;
        public bool ReactivateSubscription { get; set; } = true;
        public string ComputerKey
        {
            get { return _computerKey; }
        }

        public string ActivationKey
        {
            get { return _activationKey; }
        }

        /// <summary>
        /// A fixed culture means LastValidation is written and parsed in one format whatever the
        /// thread culture.
        /// </summary>
        private static readonly CultureInfo EngCulture = new CultureInfo("en-US", false);
        /// <summary>
        /// Holds the most recent server check; replaced each time ValidateLicenseOnServer runs.
        /// </summary>
        public Task<bool> ValidationTask;
        public bool LicenseValidatedOnServer { get; private set; }

        public event EventHandler LicenseValidated;

        #region Constructor
        public LicenseValidator(LicenseDetails details)
        {
            _details = details;
            license = new QlmLicense();
            license.DefineProduct(details.ProductID, details.ProductName, details.MajorVersion, 0, details.EncriptionKey, details.PersistenceKey);
            license.LimitTerminalServerInstances = true;
            license.PublicKey = details.PublicKey;
            license.FavorMachineLevelLicenseKey = true;       
            // Keys are stored in the registry; DeleteAllKeys also clears the custom location.
            license.StoreKeysLocation = EStoreKeysTo.sko_Registry;
            license.CommunicationEncryptionKey = LicenseDetails.CommunicationEncryptionKey;
            GetProxySettings();
        }

        #endregion
        #region Validating

        /// <summary>
        /// Returns false at once when no key is stored or cached, with no server call; otherwise
        /// LicenseValid comes from the local check and, when waiting, is replaced by the server
        /// task's result.
        /// </summary>
        public bool ValidateLicenseAtStartup(string computerID, ref bool needsActivation, ref string returnMsg, bool waitForValidationResult = false)
        {
            returnMsg = string.Empty;
            needsActivation = false;

            var activationKey = string.Empty;
            var computerKey = string.Empty;
            license.ReadKeys(ref activationKey, ref computerKey);
            // Only non-empty stored keys overwrite the cache, so keys already held in memory
            // survive an empty read.
            if (!string.IsNullOrEmpty(activationKey)) _activationKey = activationKey;
            if (!string.IsNullOrEmpty(computerKey)) _computerKey = computerKey;

            KeyIsRevoked = false;
            if (string.IsNullOrEmpty(_activationKey) && string.IsNullOrEmpty(_computerKey))
                return false;

            LicenseValid = ValidateLicense(_activationKey, _computerKey, computerID, ref needsActivation, ref returnMsg);

            ValidateLicenseOnServer(computerID, waitForValidationResult);
            // Blocks the calling thread on the task's Result.
            if (waitForValidationResult)
                LicenseValid = ValidationTask.Result;
            return LicenseValid;
        }


        public bool LicenseValid { get; private set; }
        /// <summary>
        /// True for invalid keys, trial keys and keys whose type still needs activation.
        /// </summary>
        public bool NeedToShowFormLicense { get { return !LicenseValid || IsTrial || NeedsActivation; } }

        public bool IsTrial
        {
            // Only a null activation key counts, not an empty one such as DeleteAllKeys leaves.
            // ValidateTrialLicense passes null, so a trial key validated there reports true.
            get { return _isEvaluation && _activationKey == null; }
        }

        public bool IsSubsciption
        {
            get { return _isEvaluation && _details.LicenseModel == "subscription"; }
        }
        public bool NeedsActivation { get; private set; }

        public bool IsEvaluation
        {
            get { return _isEvaluation; }
        }

        public bool EvaluationExpired
        {
            get { return _evaluationExpired; }
        }

        internal int EvaluationRemainingDays
        {
            get { return _evaluationRemainingDays; }
        }

        public int DaysRemain
        {
            get
            {
                return _daysRemain;
            }
        }

        internal int NumberOfLicenses { get; private set; }
        public bool ClaimMaster_IsLicensed { get { return _cm_IsLicensed; } }
        public bool ClaimPaymentMaster_IsLicensed { get { return _cpm_IsLicensed; } }
        public bool EnrollmentMaster_IsLicensed { get { return _em_IsLicensed; } }
        public bool ClaimStatus_IsLicensed { get { return _cs_IsLicensed; } }
        public bool SingleUser_IsLicensed { get { return _singleUser_IsLicensed; } }
        public bool TwoUsers_IsLicensed { get { return _twoUsers_IsLicensed; } }
        public bool FiveUsers_IsLicensed { get { return _fiveUsers_IsLicensed; } }
        public bool TenUsers_IsLicensed { get { return _tenUsers_IsLicensed; } }
        public int Duration { get; private set; }
        public QlmLicense QlmLicense { get { return license; } }
        /// <summary>
        /// Compares the cached computer key with the bundled trial key from LicenseDetails.
        /// </summary>
        public bool DefaultTrialKey => ComputerKey == _details.TrialKey;
        /// <summary>
        /// Whole days since the last successful server validation in this instance, 0 when there
        /// has been none. Example: validated two days ago gives 2.
        /// </summary>
        public int DaysWithoutValidation => LastValidation == null ? 0 : (DateTime.Now.Date - DateTime.Parse(LastValidation, EngCulture)).Days;
        public string LastValidation { get; private set; }
        public bool KeyIsRevoked { get; private set; }

        public DateTime? MaintenanceRenewalDate { get; private set; }

        /// <summary>
        /// Compares formatted date strings, so any successful validation today makes this false.
        /// </summary>
        public bool CurrentDayIsNotValidated
        {
            get
            {
                return LastValidation != DateTime.Now.ToString("d", EngCulture);
            }
        }

        public LicenseDetails Details => _details;

        private readonly LicenseDetails _details;
        private readonly QlmLicense license;
        private string _activationKey;
        private string _computerKey;
        private bool _isEvaluation;
        /// <summary>
        /// Starts true so an unchecked key counts as expired; only a licensed status clears it, and
        /// an expired evaluation sets it again.
        /// </summary>
        private bool _evaluationExpired = true;
        /// <summary>
        /// -1 means no evaluation days are known; CheckStatus clamps it to 0 for DaysRemain.
        /// </summary>
        private int _evaluationRemainingDays = -1;
        private bool _cm_IsLicensed;
        private bool _cpm_IsLicensed;
        private bool _em_IsLicensed;
        private bool _cs_IsLicensed;
        private bool _singleUser_IsLicensed;
        private bool _twoUsers_IsLicensed;
        private bool _fiveUsers_IsLicensed;
        private bool _tenUsers_IsLicensed;
        private int _daysRemain;
        /// <summary>
        /// Raw QLM status bits from the last CheckStatus, read later by Status.
        /// </summary>
        private int _status;

        public void ValidateLicenseOnServer(bool waitForValidationResult)
        {
            ValidateLicenseOnServer(GetMachineID(), waitForValidationResult);
        }

        private void ValidateLicenseOnServer(string computerID, bool waitForValidationResult)
        {
            // The continuation raises LicenseValidated only for callers that are not blocking on
            // the result.
            ValidationTask = Task.Run<bool>(() => CheckOnServer(computerID));
            ValidationTask.GetAwaiter().OnCompleted(() =>
            {
                if (!waitForValidationResult)
                {
                    OnLicenseValidated();
                }
            });
        }

        public bool CheckOnServer(string computerID)
        {
            // The bundled trial key is never checked on the server, so LicenseValidatedOnServer
            // keeps its previous value for it.
            if (_computerKey != _details.TrialKey)
            {
                LicenseValidatedOnServer = ValidateOnServer(computerID);
            }
            // Reactivation is tried only when the key is invalid, the evaluation is expired and
            // ReactivateSubscription allows it; its result replaces LicenseValid.
            if (!LicenseValid && EvaluationExpired && ReactivateSubscription)
            {
                LicenseValid = ReactivateKey(computerID);               
            }

            return LicenseValid;
        }

        /// <summary>
        /// Returns true when checks are off or there is no server URL or activation key. Returns
        /// false for a locally invalid key, a failed ping, a key not activated for this computer, a
        /// revoked key, or any exception.
        /// </summary>
        private bool ValidateOnServer(string computerID)
        {
            try
            {
                if (!CheckIfLicenseIsRevoked) return true;
                if (string.IsNullOrEmpty(LicenseDetails.WebServiceUrl) || string.IsNullOrEmpty(_activationKey)) return true;
                if (IsTrue((int)license.GetStatus(), (int)ELicenseStatus.lsInvalidKey)) return false;
                string response;
                DateTime lastValidatedDate;
                if (!license.Ping(LicenseDetails.WebServiceUrl, out response, out lastValidatedDate)) return false;

                if (!IsEvaluation)
                {
                    // Non-evaluation keys refresh the maintenance renewal date on every successful
                    // ping.
                    UpdateMaintanence();
                }

                if (!license.IsLicenseKeyActivated(LicenseDetails.WebServiceUrl, _activationKey, computerID, ref response))
                {
                    return false;
                }
                if (CheckIfLicenseIsRevoked && license.IsLicenseKeyRevoked(LicenseDetails.WebServiceUrl, _activationKey))
                {
                    DeleteAllKeys();
                    KeyIsRevoked = true;
                    // Both cached keys were just cleared, so unless storage still yields keys this
                    // run returns false before starting another server check.
                    ValidateLicenseAtStartup(true);
                    return false;
                }

                KeySuccessfullyValidated();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Marks the key valid and stamps today's date in en-US short format, which
        /// DaysWithoutValidation parses back.
        /// </summary>
        public void KeySuccessfullyValidated()
        {
            LicenseValidatedOnServer = true;
            LicenseValid = true;
            LastValidation = DateTime.Now.ToString("d", EngCulture);
        }

        internal void DeleteAllKeys()
        {
            // Remembers the configured store so it can be restored after both locations are
            // cleared, even if a delete throws.
            var keysLoc = license.StoreKeysLocation;
            try
            {
                _activationKey = "";
                _computerKey = "";
                license.StoreKeysLocation = EStoreKeysTo.sko_Registry;
                license.DeleteKeys();
                license.StoreKeysLocation = EStoreKeysTo.sko_CustomLocation;
                license.DeleteKeys();
            }
            catch { }
            finally {
                license.StoreKeysLocation = keysLoc;
            }
        }

        /// <summary>
        /// Activates the cached activation key online again and accepts the result only when it
        /// brings a different computer key that passes local validation. The new pair is then
        /// stored and the license model is saved in both settings and details. Returns false when
        /// there is no activation key or any step fails.
        /// </summary>
        private bool ReactivateKey(string computerID)
        {
            if (string.IsNullOrEmpty(ActivationKey)) return false;
            var status = false;
            var new_ComputerKey = string.Empty;
            var response = string.Empty;
            QlmLicense.ActivateLicense(LicenseDetails.WebServiceUrl, ActivationKey, computerID,
                Environment.MachineName, "5.0.00", string.Empty, out response);

            ILicenseInfo licenseInfo = new LicenseInfo();

            string returnMsg = string.Empty;

            if (QlmLicense.ParseResults(response, ref licenseInfo, ref returnMsg))
            {
                // An unchanged computer key means nothing new was issued, so status stays false.
                if (ComputerKey != licenseInfo.ComputerKey)
                {
                    new_ComputerKey = licenseInfo.ComputerKey;

                    var versionCheck = false;
                    var chVersRetMsg = string.Empty;
                    status = ValidateLicense(_activationKey, new_ComputerKey, computerID,
                        ref versionCheck, ref chVersRetMsg);

                    if (status)
                    {
                        QlmLicense.StoreKeys(_activationKey, new_ComputerKey);
                        _details.SettingsProvider.LicenseModel = licenseInfo.LicenseModel.ToString();
                        _details.LicenseModel = licenseInfo.LicenseModel.ToString();
                        UpdateMaintanence();
                    }
                }
            }
            return status;
        }

        public void UpdateMaintanence()
        {
            var renewalDate = QlmLicense.GetMaintenancePlanRenewalDate(LicenseDetails.WebServiceUrl, _activationKey);
            // Dates on or before the cutoff are ignored, so any earlier renewal date stays in
            // place.
            if (renewalDate > new DateTime(2016, 1, 1))
                MaintenanceRenewalDate = renewalDate;
        }

        internal (bool, string) ValidateLicenseAtStartup(bool waitForValidationResults)
        {
            var needsActivation = false;
            var errorMsg = string.Empty;
            var validated = ValidateLicenseAtStartup(GetMachineID(), ref needsActivation, ref errorMsg, waitForValidationResults);
            return (validated, errorMsg);
        }

        

        /// <summary>
        /// Null settings or proxy settings leave the proxy off with port 0.
        /// </summary>
        private void GetProxySettings()
        {
            license.ProxyUser = _details.SettingsProvider?.ProxySettings?.ProxyUser;
            license.ProxyDomain = _details.SettingsProvider?.ProxySettings?.ProxyDomain;
            license.ProxyPassword = _details.SettingsProvider?.ProxySettings?.ProxyPass;
            license.UseProxyServer = _details.SettingsProvider?.ProxySettings?.UseProxyServer ?? false;
            license.ProxyHost = _details.SettingsProvider?.ProxySettings?.ProxyHost;
            license.ProxyPort = _details.SettingsProvider?.ProxySettings?.ProxyPort ?? 0;
        }

        /// <summary>
        /// Validates locally, preferring the computer key and falling back to the activation key,
        /// and refreshes duration, feature flags and status on the way. On success, when the key
        /// type does not need activation, the pair is stored and cached.
        /// </summary>
        public bool ValidateLicense(string activationKey, string computerKey, string computerID,
            ref bool needsActivation, ref string returnMsg, bool changeMinorVersion = true)
        {
            NeedsActivation = needsActivation = false;
            var keyToValidate = computerKey;
            if (string.IsNullOrEmpty(keyToValidate))
            {
                keyToValidate = activationKey;
                if (string.IsNullOrEmpty(keyToValidate))
                {
                    returnMsg = "No license key was found.";
                    return false;
                }
            }

            returnMsg = license.ValidateLicenseEx(keyToValidate, computerID);
            Duration = license.Duration;
            // _isEvaluation still holds the previous CheckStatus result here, since CheckStatus
            // runs below. Example: installed on day 1 and expiring on day 30 gives 29 + 1 = 30
            // days.
            if (_isEvaluation && Duration <= 0)
            {
                if (license.InstallationDate.Year > 2000 && license.ExpiryDate > license.InstallationDate)
                {
                    Duration = (license.ExpiryDate - license.InstallationDate).Days + 1;
                }
            }
            CheckFeatures();
            var checkStatus = CheckStatus();
            if (checkStatus)
            {
                // A valid key of this type still needs online activation, so it is reported as
                // invalid and nothing is stored.
                if (license.LicenseType == ELicenseType.ltCD)
                {
                    NeedsActivation = needsActivation = true;
                    checkStatus = false;
                }
                else
                {
                    // Runs on every successful check, including the trial key with a null
                    // activation key.
                    license.StoreKeys(activationKey, computerKey);
                    _activationKey = activationKey;
                    _computerKey = computerKey;
                }
            }
            LicenseValid = checkStatus;
            return checkStatus;
        }

        /// <summary>
        /// Reads the QLM status and sets evaluation, expiry, revoked and day-count state. Rejection
        /// flags are tested first so they win over evaluation or licensed bits. Returns true only
        /// for a live evaluation or a licensed key.
        /// </summary>
        private bool CheckStatus()
        {
            var retVal = false;
            NumberOfLicenses = license.NumberOfLicenses;
            _isEvaluation = false;
            KeyIsRevoked = false;
            _status = (int)license.GetStatus();
            if (IsTrue(_status, (int)ELicenseStatus.lsInvalidKey)
            || IsTrue(_status, (int)ELicenseStatus.lsWrongProduct)
            || IsTrue(_status, (int)ELicenseStatus.lsWrongVersion)
            || IsTrue(_status, (int)ELicenseStatus.lsWrongComputer)
            || IsTrue(_status, (int)ELicenseStatus.lsLicenseTampered)
            || IsTrue(_status, (int)ELicenseStatus.lsLicenseKeyRevoked)
            || IsTrue(_status, (int)ELicenseStatus.lsLicenseInstancesExceeded))
            {
                if (IsTrue(_status, (int)ELicenseStatus.lsLicenseKeyRevoked))
                    KeyIsRevoked = true;
            }
            else if (IsTrue(_status, (int)ELicenseStatus.lsEvaluation))
            {
                _isEvaluation = true;
                if (IsTrue(_status, (int)ELicenseStatus.lsEvaluationExpired))
                {
                    _evaluationExpired = true;
                }
                else
                {
                    retVal = true;
                    _evaluationRemainingDays = license.DaysLeft;
                }
            }
            else if (IsTrue(_status, (int)ELicenseStatus.lsLicensed))
            {
                _isEvaluation = false;
                _evaluationExpired = false;
                retVal = true;
            }
            // Remaining days change only for a live evaluation; otherwise the earlier value is
            // kept, with -1 clamped to 0.
            _daysRemain = EvaluationRemainingDays < 0 ? 0 : EvaluationRemainingDays;
            return retVal;
        }

        private void CheckFeatures()
        {

            // Feature set 0 holds product flags and set 1 holds user-count tiers, each tested as
            // its own bit.
            _cm_IsLicensed = license.IsFeatureEnabledEx(0, 1);
            _cpm_IsLicensed = license.IsFeatureEnabledEx(0, 2);
            _em_IsLicensed = license.IsFeatureEnabledEx(0, 4);
            _cs_IsLicensed = license.IsFeatureEnabledEx(0, 8);

            _singleUser_IsLicensed = license.IsFeatureEnabledEx(1, 1);
            _twoUsers_IsLicensed = license.IsFeatureEnabledEx(1, 2);
            _fiveUsers_IsLicensed = license.IsFeatureEnabledEx(1, 4);
            _tenUsers_IsLicensed = license.IsFeatureEnabledEx(1, 8);
        }

        /// <summary>
        /// Builds a multi-line explanation from the last status bits; with no bits set it returns
        /// only the revoked message or an empty string.
        /// </summary>
        public string Status()
        {
            KeyIsRevoked = KeyIsRevoked; ;
            const string revokedMsg = "Your license has been revoked. Please call 1-800-555-0100 to resolve";

            if (_status == 0)
                return KeyIsRevoked ? revokedMsg : "";

            var sb = new StringBuilder();
            if (IsTrue(_status, (int)ELicenseStatus.lsInvalidKey)) sb.AppendLine("Provided key is invalid");
            if (IsTrue(_status, (int)ELicenseStatus.lsWrongProduct)) sb.AppendLine("Provided key is for different product");
            if (IsTrue(_status, (int)ELicenseStatus.lsWrongVersion)) sb.AppendLine("Provided key is for different version");
            if (IsTrue(_status, (int)ELicenseStatus.lsWrongComputer)) sb.AppendLine("Provided key is for different computer");
            if (IsTrue(_status, (int)ELicenseStatus.lsLicenseTampered)) sb.AppendLine("Provided key is tampered");
            if (IsTrue(_status, (int)ELicenseStatus.lsLicenseKeyRevoked)) sb.AppendLine(revokedMsg);
            if (IsTrue(_status, (int)ELicenseStatus.lsEvaluation) && IsTrue(_status, (int)ELicenseStatus.lsEvaluationExpired))
            {
                if (KeyIsRevoked)
                    sb.AppendLine(revokedMsg);
                else if (!DefaultTrialKey)
                    sb.AppendLine("Your license has expired. Please call 1-800-555-0100 to resolve.");
            }
            // The instance-limit line takes the place of the zero-license line; both use
            // NumberOfLicenses from the last CheckStatus.
            if (IsTrue(_status, (int)ELicenseStatus.lsLicenseInstancesExceeded))
            {
                sb.AppendLine($"You exceeded the {NumberOfLicenses} allowed instances of {_details.ProductName}");
            }
            else if (NumberOfLicenses == 0)
            {
                sb.AppendLine("Number of embedded licenses: 0");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Validates the bundled trial key with no activation key and an empty computer ID; success
        /// stores it like any other key.
        /// </summary>
        public bool ValidateTrialLicense(ref bool needsActivation, ref string returnMsg)
        {
            return ValidateLicense(null, _details.TrialKey, "", ref needsActivation, ref returnMsg);
        }

        public void DeleteKeys()
        {
            license.DeleteKeys();
        }

        internal string ReleaseKey()
        {
            // Without an activation key nothing is sent and an empty string comes back, which
            // DeactivateHipaaDashboard treats as no response.
            if (string.IsNullOrEmpty(_activationKey)) return "";

            string msg;
            license.ReleaseLicense(LicenseDetails.WebServiceUrl, _activationKey, GetMachineID(), _computerKey, out msg);
            return msg;
        }

        /// <summary>
        /// Shows the raw LastValidation string, which is null until a server check succeeds.
        /// </summary>
        internal string MessageAfterBlockedValidation => $"You license has not been validated since {LastValidation}. After {HipaaDashboardLicense.TOTAL_DAYS_WITHOUT_VALIDATION} days license expires";
        #endregion

        public static bool IsTrue(int nVal1, int nVal2)
        {
            if (((nVal1 & nVal2) == nVal1) || ((nVal1 & nVal2) == nVal2))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reads the volume serial of the given drive letter through WMI; any failure yields an
        /// empty string.
        /// </summary>
        private static string GetVolumeSerial(string drive)
        {
            try
            {
                var disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
                disk.Get();

                var volumeSerial = ((ManagementBaseObject)disk)["VolumeSerialNumber"].ToString();
                disk.Dispose();

                return volumeSerial;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the SMBIOS UUID on a virtual machine and the C: volume serial elsewhere, so the ID
        /// is empty if that disk lookup fails.
        /// </summary>
        public static string GetMachineID()
        {
            var hw = new QlmHardware();
            if (hw.RunningOnVM()) {
                return hw.GetSMBiosUUID();
            }
            return GetVolumeSerial("C");
        }
        protected virtual void OnLicenseValidated()
        {
            // Copying the delegate first stops a concurrent unsubscribe from leaving a null
            // handler between the check and the call.
            var handler = LicenseValidated;
            handler?.Invoke(this, EventArgs.Empty);
        }
    }
}
