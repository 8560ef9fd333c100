using HIPAAUtilities;

namespace HIPAABase.License
{
    public static partial class ProgramLicenseCreator
    {
        /// <summary>The HIPAA Claim Master licence, from the key stored in the registry (LicenseKey).</summary>
        public static ProgramLicense License837(LogUtil log, RegistryUtil reg)
        {
            return new ProgramLicense("HIPAA Claim Master", ReadKey(reg));
        }

        private static string ReadKey(RegistryUtil reg)
        {
            try {
                return reg?["LicenseKey"]?.ToString() ?? "";
            } catch {
                return "";
            }
        }
    }
}
