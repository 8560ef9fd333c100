/*
 * Checks the dashboard licence object that DashboardLicense.DefineLicense builds, covering start
 * with and without keys stored through QlmLicense, server checks, online activation and
 * deactivation. It also covers typed-key and trial validation, and the feature and day rules. The
 * class is its own Serilog sink, so each message the licence code logs is rendered into _log for
 * the asserts. Each instance points XDG_CONFIG_HOME at a new temp folder and deletes it in
 * Dispose, so one test never sees another's stored keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HIPAADashBoardLicensingStd;
using HIPAADashboardLicensingStd.Data;
using HIPAADashboardLicensingStd.Services;
using QlmLicenseLib;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Xunit;

namespace HIPAADashboardLicensingStd.Tests
{
    // Every job runs against the licence-server stand-in, which refuses every key and request.
    public class DashboardLicenseTests : ILogEventSink, IDisposable
    {
        /// <summary>
        /// The start of the activation refusal message, which the activation test completes with
        /// the key, the computer and the web-service URL.
        /// </summary>
        private const string Refused = "The licence server is a stand-in in this build: it refused ";
        private readonly List<string> _log = new List<string>();
        /// <summary>
        /// A GUID name gives each instance, and so each test, its own folder.
        /// </summary>
        private readonly string _appData = Path.Combine(Path.GetTempPath(), "lic007-" + Guid.NewGuid().ToString("N"));

        public DashboardLicenseTests()
        {
            // Stored keys go under the user's application-data folder: give each test its own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appData);
            // Log.Logger is global, so each test's instance replaces it with a logger that writes
            // to Emit.
            Log.Logger = new LoggerConfiguration().WriteTo.Sink(this).CreateLogger();
        }

        public void Dispose()
        {
            if (Directory.Exists(_appData)) Directory.Delete(_appData, true);
        }

        /// <summary>
        /// RenderMessage fills the message template with its property values, so the asserts see
        /// the final text.
        /// </summary>
        public void Emit(LogEvent logEvent) => _log.Add(logEvent.RenderMessage());

        private static void StoreKeys(string activationKey, string computerKey)
        {
            // Writes the keys through the same library, so Define finds them when it starts.
            var qlm = new QlmLicense();
            qlm.DefineProduct(20, "HIPAA Dashboard", 1, 0, "", "");
            qlm.StoreKeysLocation = EStoreKeysTo.sko_Registry;
            qlm.StoreKeys(activationKey, computerKey);
        }

        private static HipaaDashboardLicense Define(bool reactivate = true) =>
            DashboardLicense.DefineLicense(new SettingsProvider { LicenseModel = "subscription" }, reactivate, true);

        [Fact]
        public void StartWithoutStoredKeys_IsUnlicensedAndTheHeadlessCheckAborts()
        {
            var license = Define();

            // DefineLicense also sets the static CurrentLicense to the new object.
            Assert.Same(license, HipaaDashboardLicense.CurrentLicense);
            Assert.False(license.LicenseValid);
            Assert.True(license.NeedToShowFormLicense);
            Assert.Null(license.MainLicenseValidationTask);
            Assert.Equal("", license.GetKey());
            // Returns true for an unlicensed start and logs the Aborting at message.
            Assert.True(license.CheckIncorrectLicenseInCmd());
            Assert.Contains(_log, m => m.Contains("Aborting at"));
        }

        [Fact]
        public void StartWithStoredKeys_RefusesThemLocallyAndOnTheServer()
        {
            StoreKeys("AK-1", "CK-1");

            var license = Define();

            Assert.Equal("AK-1", license.ActivationKey);
            Assert.Equal("CK-1", license.ComputerKey);
            Assert.False(license.LicenseValid);
            Assert.False(license.LicenseValidatedOnServer);
            Assert.False(license.IsPermenant);
            Assert.False(license.MainKeyIsRevoked);
            Assert.Equal("Key: CK-1", license.GetKey());
            Assert.True(license.CheckIncorrectLicenseInCmd());
            // The keys are read back but refused, both locally and in the server check, as the two
            // logged messages show.
            Assert.Contains(_log, m => m.StartsWith("Registration key <CK-1> is not valid for registration ID"));
            Assert.Contains(_log, m => m.StartsWith("Provided key is invalid"));
        }

        [Fact]
        public void CheckOnServer_IsRefused()
        {
            StoreKeys("AK-1", "CK-1");
            var license = Define(false);

            // Blocks until the server check finishes, before the asserts run.
            license.ValidateOnServer().Wait();

            Assert.False(license.LicenseValidatedOnServer);
            Assert.False(license.LicenseValid);
        }

        [Fact]
        public void ActivateOnline_IsRefusedWithTheServersMessageAndDropsTheStoredKeys()
        {
            StoreKeys("AK-1", "CK-1");
            var license = Define();
            string ak = "AK-2", id = "PC-1", ck = "";

            // Activation takes its keys by ref and returns the response through out. On refusal ck
            // stays empty, and LoadData below shows the stored keys were cleared.
            var (ok, message) = license.ActivateHipaaDashboardOnline(ref ak, ref id, ref ck, out var response);

            Assert.False(ok);
            Assert.Equal(Refused + "to activate key AK-2 for computer PC-1 (" + LicenseDetails.WebServiceUrl + ").", message);
            Assert.Equal(message, response);
            Assert.Equal("", ck);
            Assert.False(license.LicenseValid);
            string storedAk = null, storedCk = null, machine = null;
            license.LoadData(ref storedAk, ref storedCk, ref machine);
            Assert.Equal("", storedAk);
            Assert.Equal("", storedCk);
        }

        [Fact]
        public void LoadData_ShowsTheStoredKeysAndTheMachineId()
        {
            StoreKeys("AK-1", "CK-1");
            var license = Define();
            string ak = null, ck = null, machine = null;

            license.LoadData(ref ak, ref ck, ref machine);

            Assert.Equal("AK-1", ak);
            Assert.Equal("CK-1", ck);
            Assert.Equal(license.VolumeID, machine);
        }

        [Fact]
        public void Deactivate_RefusesAnUnlicensedKeyAndKeepsItStored()
        {
            StoreKeys("AK-1", "CK-1");
            var license = Define();

            // The stored key is not licensed, so deactivation is refused and AK-1 stays stored.
            Assert.Equal((false, "No activation key"), license.DeactivateHipaaDashboard());

            string ak = null, ck = null, machine = null;
            license.LoadData(ref ak, ref ck, ref machine);
            Assert.Equal("AK-1", ak);
        }

        [Fact]
        public void ValidateTypedKey_AndTrial_AreRefusedWithTheLibrarysMessage()
        {
            var license = Define();

            // The refusal comes back as status lsInvalidKey, with a message that starts with the
            // key.
            var (valid, status, message) = license.ValidateKey("AK-3", "PC-1", "CK-3");
            Assert.False(valid);
            Assert.Equal(ELicenseStatus.lsInvalidKey, status);
            Assert.StartsWith("Key AK-3 refused", message);

            bool needsActivation = false;
            string trialMessage = null;
            Assert.False(license.ValidateTrialLicense(ref needsActivation, ref trialMessage));
            Assert.StartsWith("Key TRIAL_KEY_PLACEHOLDER refused", trialMessage);
            Assert.False(license.IsTrial);
            Assert.False(license.IsEvaluation);
        }

        [Fact]
        public void Rules_NoFeatureNoDaysAndNoValidationCountComeFromARefusedKey()
        {
            StoreKeys("AK-1", "CK-1");

            var license = Define();

            // The creator's Features object says every module is on; the gate reads the key's bits.
            Assert.True(license.Features.ClaimMaster);
            Assert.False(license.ClaimMasterIsLicensed || license.ClaimPaymentMasterIsLicensed
                || license.EnrollmentMasterIsLicensed || license.ClaimStatusIsLicensed);
            Assert.False(license.SingleUserIsLicensed || license.TwoUsersIsLicensed
                || license.FiveUserIsLicensed || license.TenUserIsLicensed);
            // With no valid key, EvaluationRemainingDays reports -1, while DaysRemain and
            // DaysWithoutValidation report 0.
            Assert.Equal(-1, license.EvaluationRemainingDays);
            Assert.Equal(0, license.DaysRemain);
            Assert.Equal(0, license.DaysWithoutValidation);
        }
    }
}
