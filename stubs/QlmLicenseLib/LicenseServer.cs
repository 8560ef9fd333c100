/*
 * Stand-in for the licence server. No licence server can be reached from this build, so it refuses
 * every activation, validation and release and reports every key it is asked about as not activated
 * and revoked; it never hands out a computer key, a trial or a maintenance date.
 * It sits in namespace QlmLicenseLibNetStd, the name of the library's .NET Standard build that the
 * dashboard imports, so that this one stand-in serves both names.
 */
namespace QlmLicenseLibNetStd
{
    internal static class LicenseServer
    {
        internal const string Refusal = "The licence server is a stand-in in this build: it refused ";

        internal static string Activate(string url, string activationKey, string computerID)
        {
            return Refusal + "to activate key " + activationKey + " for computer " + computerID + " (" + url + ").";
        }

        internal static string Release(string url, string activationKey, string computerID)
        {
            return Refusal + "to release key " + activationKey + " for computer " + computerID + " (" + url + ").";
        }

        internal static string Validate(string url, string activationKey)
        {
            return Refusal + "to validate key " + activationKey + " (" + url + ").";
        }
    }
}
