using System;

namespace EDI_Exchange.Classes
{
    /// <summary>
    /// File names from a partner's naming scheme. The scheme's tokens are replaced: [FILEID],
    /// [DATE] (yyyyMMdd), [TIME] (HHmmss), [FILETYPE], [VERSION], [TYPE], [ID], [SOURCE], [TPID].
    /// </summary>
    public static class CustomFileNaming
    {
        /// <summary>The scheme applied, or "" when the partner has none.</summary>
        public static string GetDefaultNameFor(TradingPartnerUtility tp, CompanySetup company, string fileType, DateTime date,
            string version, string type, string transactionID, string sourceFileName, string fullVersion)
        {
            var scheme = tp?.Folders.FilenamingScheme;
            if (string.IsNullOrEmpty(scheme))
                return "";
            return scheme.Replace("[FILEID]", company?.FileID ?? "")
                .Replace("[DATE]", date.ToString("yyyyMMdd"))
                .Replace("[TIME]", DateTime.Now.ToString("HHmmss"))
                .Replace("[FILETYPE]", fileType)
                .Replace("[VERSION]", version)
                .Replace("[TYPE]", type)
                .Replace("[ID]", transactionID)
                .Replace("[SOURCE]", sourceFileName)
                .Replace("[TPID]", tp.TradingPartnerId.Trim());
        }

        public static string GetFileExtension(TradingPartnerUtility tp, string fileType) => fileType;
    }
}
