using System;
using System.IO;
using System.Linq;
using HIPAABase.Messages;
using HIPAAUtilities;

namespace EDI_Exchange.Classes
{
    public static class TradingPartner
    {
        internal const string StoreFile = "TradingPartners.xml";

        internal static TradingPartnerUtility Find(string tradingPartnerID)
        {
            var id = (tradingPartnerID ?? "").Trim();
            return XmlStore.Load<TradingPartnerUtility>(StoreFile)
                .FirstOrDefault(tp => string.Equals(tp.TradingPartnerId.Trim(), id, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Loads the partner with this ID. When there is none, tp is left as it was and false is
        /// returned (with a message when showMessage is set and the window is shown).
        /// </summary>
        public static bool GetTPUtilityFromID(string tradingPartnerID, ref TradingPartnerUtility tp, bool showMessage = false)
        {
            var found = Find(tradingPartnerID);
            if (found == null)
            {
                if (showMessage && LogUtil.FormIsVisible)
                    HIPAAMessageBox.ShowWarning("Trading Partner with the ID '" + tradingPartnerID + "' is not set up.", "Trading Partner");
                return false;
            }
            tp = found;
            return true;
        }

        /// <summary>A partner made up from the file's envelope when none is set up.</summary>
        public static TradingPartnerUtility FakeTP(string isaQualifier, string isaID, string gsID, string name)
        {
            var tp = new TradingPartnerUtility { TradingPartnerId = isaID.Trim(), Name = name, Fake = "FAKE" };
            tp.EdiIdentification.EDINo = isaID.Trim();
            tp.EdiIdentification.ReceiverAppCode = gsID;
            return tp;
        }

        public static bool IsFullPath(string path) =>
            path.StartsWith("\\") || path.StartsWith("/") || (path.Length > 1 && path[1] == ':');

        /// <summary>
        /// Base name (folder + file name) for a file written under the outbox: the given sub folder
        /// of the outbox found for the partner. Null when there is no outbox.
        /// </summary>
        public static string GetRelativePath(string regOutboxDir, string fileType, string tradingPartnerID,
            TradingPartnerUtility tp, string subFolder, string fileName)
        {
            if (!FileNames.DefaultOutbox.GetOutboxDir(regOutboxDir, fileType, tradingPartnerID, tp, out var outbox))
                return null;
            if (!string.IsNullOrEmpty(subFolder))
            {
                outbox = Path.Combine(outbox, subFolder);
                Directory.CreateDirectory(outbox);
            }
            return outbox + "\\" + fileName;
        }
    }
}
