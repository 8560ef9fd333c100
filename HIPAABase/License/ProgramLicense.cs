using System;
using HIPAAUtilities;

namespace HIPAABase.License
{
    /// <summary>
    /// The licence of one product: the stored key as the licence server judged it. Each feature
    /// flag holds only for a valid key whose feature bits grant it.
    /// </summary>
    public partial class ProgramLicense
    {
        [Flags]
        public enum Features { None = 0, CreateFiles = 1, Database = 2, CreateImages = 4, ClaimEntry = 8, EdiExchange = 16, Feature1_001 = 32, Feature1_004 = 64 }

        public string ProductName { get; }
        public string Key { get; private set; }
        public bool IsValid { get; private set; }
        public string ValidationMessage { get; private set; }
        public Features Granted { get; private set; }
        public bool MainKeyIsRevoked { get; private set; }

        public bool CreateFilesIsLicensed => Has(Features.CreateFiles);
        public bool DatabaseIsLicensed => Has(Features.Database);
        public bool CreateImagesIsLicensed => Has(Features.CreateImages);
        public bool ClaimEntryIsLicensed => Has(Features.ClaimEntry);
        public bool EdiExchangeIsLicensed => Has(Features.EdiExchange);
        public bool Feature1_001IsLicensed => Has(Features.Feature1_001);
        public bool Feature1_004IsLicensed => Has(Features.Feature1_004);

        internal ProgramLicense(string productName, string key)
        {
            ProductName = productName;
            Validate(key);
        }

        private bool Has(Features feature) => IsValid && (Granted & feature) == feature;

        /// <summary>Asks the licence server about a key; a refused key grants nothing.</summary>
        public bool Validate(string key)
        {
            Key = key ?? "";
            IsValid = LicenseServer.Validate(ProductName, Key, out var message);
            ValidationMessage = message;
            Granted = Features.None;
            return IsValid;
        }

        /// <summary>True (abort the command-line job) when the licence is not valid; the reason is logged.</summary>
        public bool CheckIncorrectLicenseInCmd(LogUtil log)
        {
            if (IsValid)
                return false;
            log.ErrorMessage(ValidationMessage + " Aborting at " + DateTime.Now.ToString());
            return true;
        }
    }
}
