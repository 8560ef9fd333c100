using System.Globalization;
using System.Text.RegularExpressions;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;

namespace ReportBuilderTool.Helpers
{
    // Money shown in the tables as US dollars ("$1,250.50"), the form PaidClaimAccumulatorViewModel parses back.
    public static class Currency
    {
        public static readonly NumberFormatInfo Settings = CultureInfo.GetCultureInfo("en-US").NumberFormat;
    }

    public static class SanatizerHelper
    {
        // Code look-ups search by code or words: letters, digits and spaces pass, anything else is dropped.
        public static string AlphaNumericCodeSanatize(string text) =>
            Regex.Replace(text ?? string.Empty, "[^A-Za-z0-9 ]", string.Empty);
    }

    public static class PageStringExtensions
    {
        // "Blue Cross Blue Shield".Truncate(12, ".") gives "Blue Cross B."
        public static string Truncate(this string value, int length, string suffix) =>
            value == null || value.Length <= length ? value : value[..length] + suffix;
    }

    public static class ClaimStatusExtensions
    {
        // A claim-status record that carries a response flag is a 277 response; the others are 276 requests.
        public static ClaimStatusProducts GetClaimStatusType(this ClaimStatusCustomModel claim) =>
            string.IsNullOrEmpty(claim?.ResponseFlag) ? ClaimStatusProducts._276 : ClaimStatusProducts._277;
    }
}
