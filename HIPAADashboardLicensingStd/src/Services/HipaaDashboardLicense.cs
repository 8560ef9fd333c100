/*
 * Wraps a LicenseValidator for the dashboard and exposes its state to callers. The constructor
 * builds LicenseDetails, stores itself in the static CurrentLicense and runs startup validation,
 * which creates the validator that almost every member reads through Lv. Most properties forward
 * straight to that validator, so their values change as its local and server checks run.
 * Activation, key loading, key checks and deactivation work on the QlmLicense object the validator
 * owns, then revalidate. ShowValidationImage and CheckIncorrectLicenseInCmd turn validator state
 * into status text and log messages.
 */
using HIPAADashboardLicensingStd.Data;
using QlmLicenseLib;
using Serilog;
using System;
using System.Threading.Tasks;

namespace HIPAADashboardLicensingStd.Services
{
    public class HipaaDashboardLicense
    {
        /// <summary>
        /// Set by each constructor call, so the most recently built license replaces any earlier
        /// one for code that reads it statically.
        /// </summary>
        public static HipaaDashboardLicense CurrentLicense;
        public Features Features { get; set; }

        /// <summary>
        /// Threshold in days: CheckIncorrectLicenseInCmd warns about expiry when a valid
        /// subscription has this many or fewer days left.
        /// </summary>
        public const int DAYS_REMAIN_TO_SHOW_MESSAGE = 20;
        public const int TOTAL_DAYS_WITHOUT_VALIDATION = 5;

        #region Constructor
        public HipaaDashboardLicense(int productID, string productName, string productCode, int majorVersion, int minorVersion,
            string encriptionKey, string persistenceKey, string publicKey, string trialKey, Features features, SettingsProvider settingsProvider, bool reactivate, bool waitForValidationResults)
        {
            Features = features;
            CurrentLicense = this;
            _details = new LicenseDetails(productID, productName, productCode, majorVersion, minorVersion, encriptionKey, persistenceKey, publicKey, trialKey, features, settingsProvider);
            // Creates the validator and runs the startup check; when waitForValidationResults is
            // true the constructor blocks until the server check finishes.
            validatemainlicense(reactivate, waitForValidationResults);
        }
        #endregion

        #region Properties
        public bool MainKeyIsRevoked
        {
            get { return Lv.KeyIsRevoked; }
        }

        public Task MainLicenseValidationTask
        {
            get { return Lv.ValidationTask; }
        }

        public bool LicenseValidatedOnServer
        {
            get { return Lv.LicenseValidatedOnServer; }
        }

        public LicenseDetails Details => _details;

        internal LicenseValidator Lv;
        private LicenseDetails _details;
        public int EvaluationRemainingDays => Lv.EvaluationRemainingDays;
        public int DaysRemain => Lv.DaysRemain;
        public int DaysWithoutValidation => Lv.DaysWithoutValidation;
        public bool LicenseValid => Lv.LicenseValid;
        public bool NeedToShowFormLicense => Lv.NeedToShowFormLicense;
        public bool IsTrial => Lv.IsTrial;
        /// <summary>
        /// True only when the QLM status contains the licensed flag by IsTrue's test and an
        /// activation key is cached; an empty key still counts, since only null is tested.
        /// </summary>
        public bool IsPermenant => IsTrue((int)Lv.QlmLicense.GetStatus(), (int)ELicenseStatus.lsLicensed) && ActivationKey != null;
        public string VolumeID => LicenseValidator.GetMachineID();
        public string ComputerKey => Lv.ComputerKey;
        public string ActivationKey => Lv.ActivationKey;
        public bool IsEvaluation => Lv.IsEvaluation;

        public bool ClaimMasterIsLicensed => Lv.ClaimMaster_IsLicensed;
        public bool ClaimPaymentMasterIsLicensed => Lv.ClaimPaymentMaster_IsLicensed;
        public bool EnrollmentMasterIsLicensed => Lv.EnrollmentMaster_IsLicensed;
        public bool ClaimStatusIsLicensed => Lv.ClaimStatus_IsLicensed;
        public bool SingleUserIsLicensed => Lv.SingleUser_IsLicensed;
        public bool TwoUsersIsLicensed => Lv.TwoUsers_IsLicensed;
        public bool FiveUserIsLicensed => Lv.FiveUsers_IsLicensed;
        public bool TenUserIsLicensed => Lv.TenUsers_IsLicensed;
        #endregion

        #region Validating

        public async Task ValidateOnServer()
        {
            // Runs the server check on a thread-pool thread and discards its result; callers read
            // LicenseValidatedOnServer or LicenseValid afterwards.
            await Task.Run(() => Lv.CheckOnServer(LicenseValidator.GetMachineID()));
        }
        #endregion

        #region Activate licence
        public void SetReactivateSubscription(bool reactivate)
        {

            // Read by CheckOnServer to decide whether an expired evaluation key may be reactivated
            // automatically.
            Lv.ReactivateSubscription = reactivate;
        }

        /// <summary>
        /// Activates the key online. On success the ref keys hold the returned values, the keys are
        /// stored and validation reruns, giving (true, empty). On failure stored keys are deleted,
        /// validation reruns, and the second item carries the server's message.
        /// </summary>
        public (bool, string) ActivateHipaaDashboardOnline(ref string activationKey, ref string computerID, ref string computerKey, out string response)
        {

            Lv.QlmLicense.CommunicationEncryptionKey = LicenseDetails.CommunicationEncryptionKey;
            Lv.QlmLicense.ActivateLicense(LicenseDetails.WebServiceUrl, activationKey, computerID, Environment.MachineName, LicenseDetails.QlmVersion, string.Empty, out response);

            ILicenseInfo licenseInfo = new LicenseInfo();
            string returnMsg = string.Empty;
            if (Lv.QlmLicense.ParseResults(response, ref licenseInfo, ref returnMsg))
            {
                licenseInfo.ActivationKey = activationKey;
                activationKey = licenseInfo.ActivationKey;
                computerKey = licenseInfo.ComputerKey;
                _details.LicenseModel = licenseInfo.LicenseModel.ToString();
                Lv.UpdateMaintanence();
                Lv.KeySuccessfullyValidated();
                Lv.QlmLicense.StoreKeys(activationKey, computerKey);
                // Passing true makes this call block until the server check task completes.
                Lv.ValidateLicenseAtStartup(true);
                return (true, string.Empty);
            }

            Lv.DeleteKeys();
            Lv.ValidateLicenseAtStartup(true);

            // Shortens one known server message; any other message passes through unchanged.
            if (returnMsg.Contains("has already been activated on a system called"))
                returnMsg = "The license key is already activated on another system";

            return (false, returnMsg);
        }

        /// <summary>
        /// Reads stored keys into the ref parameters, which stay blank when nothing is stored, runs
        /// a local validation only when a computer key exists, and always sets the current machine
        /// ID.
        /// </summary>
        public void LoadData(ref string activation_Key, ref string computer_Key, ref string computerID)
        {
            activation_Key = "";
            computer_Key = "";

            Lv.QlmLicense.ReadKeys(ref activation_Key, ref computer_Key);

            if (computer_Key.Length > 0)
            {
                var versionCheck = false;
                var chVersRetMsg = string.Empty;
                // Refreshes the validator's license state and feature flags; the result and
                // message are discarded.
                Lv.ValidateLicense(activation_Key, computer_Key, LicenseValidator.GetMachineID(), ref versionCheck, ref chVersRetMsg);
            }

            computerID = LicenseValidator.GetMachineID();
        }

        /// <summary>
        /// Validates a key locally and maps the QLM status to (accepted, status, error message).
        /// </summary>
        public (bool, ELicenseStatus status, string) ValidateKey(string licenseKey, string computerID, string computerKey)
        {

            Lv.QlmLicense.ValidateLicenseEx(licenseKey, computerID);

            (bool, ELicenseStatus status) ret = (false, ELicenseStatus.lsInvalidKey);
            var status = (int)Lv.QlmLicense.GetStatus();
            var errMsg = Lv.QlmLicense.GetErrorMessage(licenseKey, status);
            // Any rejection flag returns at once; the checks below only refine the result for keys
            // that passed.
            if (IsTrue(status, (int)ELicenseStatus.lsInvalidKey) || IsTrue(status, (int)ELicenseStatus.lsWrongProduct) || IsTrue(status, (int)ELicenseStatus.lsWrongVersion) || IsTrue(status, (int)ELicenseStatus.lsWrongComputer) || IsTrue(status, (int)ELicenseStatus.lsLicenseTampered))
            {
                return (false, ELicenseStatus.lsInvalidKey, errMsg);

            }
            else if (IsTrue(status, (int)ELicenseStatus.lsEvaluation))
            {
                if (IsTrue(status, (int)ELicenseStatus.lsEvaluationExpired))
                {
                    ret = (false, ELicenseStatus.lsEvaluationExpired);
                }
                else
                {
                    ret = (true, ELicenseStatus.lsEvaluation);
                }
            }
            else if (IsTrue(status, (int)ELicenseStatus.lsLicensed))
            {
                ret = (true, ELicenseStatus.lsLicensed);
            }
            // Runs after the branches above, so a registered flag overrides them, and otherwise a
            // blank computer key turns even a licensed or evaluation result into (false,
            // lsInvalidKey).
            if (IsTrue(status, (int)ELicenseStatus.lsLicenseKeyRegistered))
            {
                ret = (true, ELicenseStatus.lsLicenseKeyRegistered);
            }
            else if (string.IsNullOrWhiteSpace(computerKey))
            {
                ret = (false, ELicenseStatus.lsInvalidKey);
            }

            return (ret.Item1, ret.status, errMsg);

        }
        #endregion

        /// <summary>
        /// True when one value's set bits all lie inside the other. Example: 5 and 4 give 5 &amp; 4
        /// = 4, equal to the second value, so true; 2 and 6 give 2, equal to the first, so true; 3
        /// and 4 give 0, so false.
        /// </summary>
        private static bool IsTrue(int nVal1, int nVal2)
        {
            if ((nVal1 & nVal2) == nVal1 || (nVal1 & nVal2) == nVal2)
                return true;
            else
                return false;
        }

        public bool ValidateTrialLicense(ref bool needsActivation, ref string errorMsg)
        {
            return Lv.ValidateTrialLicense(ref needsActivation, ref errorMsg);
        }

        /// <summary>
        /// Picks an icon name, tooltip and side text; branches are tested in order so the first
        /// match wins, and the method always returns true.
        /// </summary>
        internal static bool ShowValidationImage(LicenseValidator lv, out string imageName, out string toolTipText, out string textNearImage)
        {
            textNearImage = "";
            if (string.IsNullOrEmpty(lv.ComputerKey))
            {
                imageName = "";
                toolTipText = "";
            }
            else if (lv.DefaultTrialKey || lv.IsTrial)
            {
                // trial licensing
                imageName = "trial";
                toolTipText = "Trial License";
            }
            else if (lv.LicenseValidatedOnServer)
            {
                imageName = "yes";
                toolTipText = "License validated";

                if (!lv.IsEvaluation)
                {
                    if (lv.MaintenanceRenewalDate.HasValue)
                    {
                        // Counts today as a day left. Example: renewal tomorrow gives 1 + 1 = 2;
                        // renewal today gives 1; renewal yesterday gives 0, which falls into the
                        // lapsed branch.
                        var daysLeft = ((DateTime)lv.MaintenanceRenewalDate - DateTime.Now.Date).Days + 1;
                        if (daysLeft <= 30 && daysLeft > 0)
                        {
                            imageName = "yes";
                            string s = daysLeft > 1 ? "s" : "";
                            textNearImage = $"Your support and maintenance agreement is expiring in {daysLeft} day{s}";
                        }
                        else if (daysLeft <= 0)
                        {
                            imageName = "yes_notActivated";
                            // Example: renewal three days ago gives daysLeft -2, so daysBeyond 3;
                            // renewal yesterday gives daysLeft 0 and daysBeyond 1.
                            var daysBeyond = -daysLeft + 1;
                            string s = daysBeyond > 1 ? "s" : "";
                            textNearImage = $"Your support and maintenance agreement has lapsed for {daysBeyond} day{s}";
                        }
                    }
                }
            }
            else
            {
                imageName = lv.IsEvaluation ? "no" : "yes_notActivated";
                if (!lv.IsEvaluation && string.IsNullOrEmpty(lv.ActivationKey))
                    toolTipText = "No activation key";
                else if (!lv.LicenseValid)
                {
                    imageName = "no";
                    toolTipText = "Invalid key";
                }
                else if (lv.DaysWithoutValidation > 0)
                {
                    var text = "License is not validated for " + lv.DaysWithoutValidation + " day" + (lv.DaysWithoutValidation > 1 ? "s" : "");
                    // The cancellation note is added only for evaluation keys that have an
                    // activation key, since IsTrial means no activation key.
                    if (lv.IsEvaluation && !lv.IsTrial)
                        text += string.Format(". Subscription will be canceled after {0} days of non-verification", TOTAL_DAYS_WITHOUT_VALIDATION);
                    toolTipText = text;
                }
                else
                {
                    imageName = "yes";
                    toolTipText = "License validated";
                }
            }

            return true;
        }

        /// <summary>
        /// Reuses an existing validator so cached keys and state survive repeated calls; the
        /// reactivation flag is set before the startup check reads it.
        /// </summary>
        public (bool, string) validatemainlicense(bool reactivate, bool waitForValidationResults)
        {
            Lv = Lv == null ? new LicenseValidator(_details) : Lv;
            SetReactivateSubscription(reactivate);
            var licenseLoaded = Lv.ValidateLicenseAtStartup(waitForValidationResults);
            return licenseLoaded;
        }

        /// <summary>
        /// Releases the key on the server and removes it locally only when both keys are cached and
        /// the license is evaluation or permanent; every other case returns (false, "No activation
        /// key").
        /// </summary>
        public (bool, string) DeactivateHipaaDashboard()
        {
            if (!string.IsNullOrEmpty(Lv.ActivationKey))
            {
                if (!string.IsNullOrEmpty(Lv.ComputerKey))
                {
                    if (Lv.IsEvaluation || IsPermenant)
                    {
                        var nCurrentKey = Lv.ComputerKey;
                        var msg = Lv.ReleaseKey();
                        // A blank server reply stops here, leaving local keys and the license
                        // model untouched.
                        if (string.IsNullOrWhiteSpace(msg)) return (false, "No response from server");
                        Lv.DeleteAllKeys();
                        Lv.Details.ReleaseLicenseModel();
                        return (true, $"Key {nCurrentKey} successfully removed from system.");
                    }
                }
            }
            return (false, "No activation key");
        }

        public void ValidateLicenseOnServer(bool waitForValidationResult)
        {
            Lv.ValidateLicenseOnServer(waitForValidationResult);
        }

        /// <summary>
        /// Returns a fixed label for the bundled trial key, otherwise the computer key with a Trial
        /// or Subscription prefix, or an empty string when no computer key is cached.
        /// </summary>
        public string GetKey()
        {
            if (IsEvaluation && Lv.DefaultTrialKey)
                return "Evaluation version";

            if (ComputerKey != null)
                return (Lv.IsTrial ? "Trial " : Lv.IsEvaluation ? "Subscription " : "") + "Key: " + ComputerKey;

            return "";
        }

        /// <summary>
        /// Returns true when a command-line run should stop: a license form would be needed and no
        /// evaluation days remain, after logging why. Otherwise it may log one expiry warning and
        /// returns false.
        /// </summary>
        public bool CheckIncorrectLicenseInCmd()
        {
            if (NeedToShowFormLicense && DaysRemain == 0)
            {
                if (!string.IsNullOrEmpty(Lv.ActivationKey) && Lv.NeedsActivation)
                {
                    Log.Error("Activation key <" + Lv.ActivationKey + "> is not activated.");
                }
                else if (!string.IsNullOrEmpty(Lv.ComputerKey))
                {
                    Log.Error("Registration key <" + Lv.ComputerKey + "> is not valid for registration ID <" + VolumeID + ">.");
                }
                Log.Error(Lv.Status() + Environment.NewLine + "Aborting at " + DateTime.Now.ToString());
                return true;
            }
            else if (Lv.LicenseValid && Lv.IsEvaluation && !Lv.IsTrial && Lv.DaysRemain <= DAYS_REMAIN_TO_SHOW_MESSAGE)
            {
                Log.Warning($"Your license is about to expire in {DaysRemain} days. Please contact IxreNix at 800-555-0100 or Make a payment at www.IxreNix.example/MakeaPayment");
            }
            else if (Lv.IsEvaluation && DaysRemain > 0 && DaysRemain < 11)
            {
                Log.Warning("You only have " + DaysRemain + " days before product stops working");
            }
            return false;
        }
    }
}
