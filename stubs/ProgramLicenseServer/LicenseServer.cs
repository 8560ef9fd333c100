// Stand-in for the licence server that validates and activates this product's keys. The real
// server cannot be had here: this one refuses every key, activation and validation, grants no
// feature and makes no network call. No key is made and no trial is given.
namespace HIPAABase.License
{
    internal static class LicenseServer
    {
        internal static bool Validate(string productName, string key, out string message)
        {
            message = string.IsNullOrWhiteSpace(key)
                ? "No license key is registered for " + productName + "."
                : "The license server is a stand-in in this build: it refused key " + key + " for " + productName + ".";
            return false;
        }
    }
}
