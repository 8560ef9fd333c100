using System;
using System.IO;
using HIPAAUtilities;

namespace EDI_Exchange.Classes
{
    /// <summary>
    /// The exchange folders (under the data folder: Inbox, Processed, Outbox, Suspense) and the
    /// exchange switches.
    /// </summary>
    public static class EdiExchange
    {
        public static bool StopFlag { get; set; }

        public static bool EdiExchangeIsUsed => Registry.GetRegistryWrapper().BooleanValue("EdiExchangeIsUsed");
        public static bool CheckOnComplianceOutgoingFiles => Registry.GetRegistryWrapper().BooleanValue("CheckOnComplianceOutgoingFiles");
        public static bool HaltOutgoingFiles => Registry.GetRegistryWrapper().BooleanValue("HaltOutgoingFiles");

        /// <summary>The data folder from the settings, else HIPAAsuite\EDI_Exchange in the local application data.</summary>
        public static string DataFolder
        {
            get
            {
                var folder = Registry.GetRegistryWrapper().RegistryValue("DataFolder");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HIPAAsuite", "EDI_Exchange");
                return folder;
            }
        }

        /// <summary>The folder under the data folder named by parts, created when missing.</summary>
        public static string Folder(params string[] parts)
        {
            var dir = DataFolder;
            foreach (var part in parts)
                if (!string.IsNullOrEmpty(part))
                    dir = Path.Combine(dir, part);
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string GetInboxDir() => Folder("Inbox");

        /// <summary>
        /// Asks the update server whether updates are missing that must be installed first. The
        /// update server can't be had here: a stand-in that finds no update.
        /// </summary>
        public static bool CheckMissingUpdates() => false;

        /// <summary>Processes the 837 files of the inbox with the autoprocess settings.</summary>
        public static void AutoprocessInbox(DatabaseSettings db, EdiCommands cmd)
        {
            StopFlag = false;
            cmd.Autoprocess();
        }

        /// <summary>Processes one file with the autoprocess settings.</summary>
        public static void AutoprocessFile(EdiCommands cmd, string path, string payloadID, bool fromInbox)
        {
            StopFlag = false;
            cmd.AutoprocessOneFile(path);
        }

        public static string GetProcessedFileDir() => Folder("Processed");

        /// <summary>The processed folder of one partner and file type, e.g. Processed\TP01\837.</summary>
        public static string GetProcessedFileDirForTP(string tradingPartnerID, string fileType, SqlToArrayExchange sql, string payloadID)
        {
            return Folder("Processed", tradingPartnerID?.Trim(), fileType, payloadID);
        }
    }
}
