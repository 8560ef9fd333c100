using System.IO;

namespace EDI_Exchange.Classes.FileNames
{
    public class DefaultOutbox
    {
        /// <summary>The exchange's Outbox folder.</summary>
        public static string GetOutboxDir() => EdiExchange.Folder("Outbox");

        /// <summary>
        /// The outbox for a file: the partner's own out folder, else the program's outbox setting,
        /// else the exchange's Outbox folder. False when the folder can't be made.
        /// </summary>
        public static bool GetOutboxDir(string regOutboxDir, string fileType, string tradingPartnerID,
            TradingPartnerUtility tp, out string outboxDir)
        {
            outboxDir = !string.IsNullOrEmpty(tp?.Folders.OutFolder) ? tp.Folders.OutFolder
                : !string.IsNullOrEmpty(regOutboxDir) ? regOutboxDir
                : EdiExchange.Folder("Outbox");
            try
            {
                Directory.CreateDirectory(outboxDir);
                return true;
            }
            catch
            {
                outboxDir = null;
                return false;
            }
        }

        /// <summary>The partner's out folder, else Outbox\partner ID in the exchange folder.</summary>
        public static string GetOutboxDirForTP(string tradingPartnerID, string fileType, TradingPartnerUtility tp, string payloadID)
        {
            if (!string.IsNullOrEmpty(tp?.Folders.OutFolder))
            {
                Directory.CreateDirectory(tp.Folders.OutFolder);
                return tp.Folders.OutFolder;
            }
            return EdiExchange.Folder("Outbox", tradingPartnerID?.Trim());
        }
    }
}
