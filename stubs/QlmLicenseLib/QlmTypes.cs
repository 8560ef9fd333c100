/*
 * Stand-in types of the commercial licence library that the dashboard licence (007) names:
 * the key store locations, licence types and status flags, the licence info a server answer
 * would fill (the refusing server stand-in never fills it), and the hardware probe for the
 * machine id.
 */
using System;
using System.IO;

namespace QlmLicenseLib
{
    public enum EStoreKeysTo
    {
        sko_Registry,
        sko_CustomLocation
    }

    public enum ELicenseType
    {
        ltNone,
        ltCD
    }

    [Flags]
    public enum ELicenseStatus
    {
        lsLicensed = 1,
        lsEvaluation = 2,
        lsEvaluationExpired = 4,
        lsInvalidKey = 8,
        lsWrongProduct = 16,
        lsWrongVersion = 32,
        lsWrongComputer = 64,
        lsLicenseTampered = 128,
        lsLicenseKeyRevoked = 256,
        lsLicenseInstancesExceeded = 512,
        lsLicenseKeyRegistered = 1024
    }

    public interface ILicenseInfo
    {
        string ActivationKey { get; set; }
        string ComputerKey { get; }
        string LicenseModel { get; }
    }

    public class LicenseInfo : ILicenseInfo
    {
        public string ActivationKey { get; set; }
        public string ComputerKey { get; }
        public string LicenseModel { get; }
    }

    public class QlmHardware
    {
        private const string SmbiosUuidFile = "/sys/class/dmi/id/product_uuid";

        public bool RunningOnVM()
        {
            return File.Exists("/proc/cpuinfo") && File.ReadAllText("/proc/cpuinfo").Contains(" hypervisor");
        }

        public string GetSMBiosUUID()
        {
            try
            {
                return File.ReadAllText(SmbiosUuidFile).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
