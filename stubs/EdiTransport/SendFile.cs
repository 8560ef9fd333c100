// Stand-in for sending a file to a trading partner: the partner's server can't be had here, so the
// file is delivered into the local folder Sent\<partner ID> of the exchange, and the record IDs it
// carries go to a .ids file beside it.
using System;
using System.IO;
using DynamicArrayNamespace;

namespace EDI_Exchange.Classes
{
    public static class SendFile
    {
        public static bool SendFileResponse(TradingPartnerUtility tp, string fileType, string fileName, ref string message)
        {
            return SendFileResponse(tp, fileType, fileName, ref message, null);
        }

        /// <summary>
        /// Delivers the file; message becomes the delivery note. results (start ID, end ID,
        /// success, failed, submitted) is written beside the delivered file.
        /// </summary>
        public static bool SendFileResponse(TradingPartnerUtility tp, string fileType, string fileName, ref string message, DynamicArray results)
        {
            try
            {
                var dir = EdiExchange.Folder("Sent", tp.TradingPartnerId.Trim());
                var target = Path.Combine(dir, Path.GetFileName(fileName));
                File.Copy(fileName, target, true);
                if (results != null)
                    File.WriteAllText(target + ".ids", results.StringValue);
                message = fileType + " file '" + Path.GetFileName(fileName) + "' delivered to " + dir;
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
