using System;
using System.Windows.Forms;

namespace HIPAAUtilities
{
    public partial class LogUtil
    {
        private static long _statsFiles, _statsClaims;

        /// <summary>
        /// Logs the error and, when messages are shown, asks the user with the given buttons; without
        /// a message the answer is OK.
        /// </summary>
        public DialogResult ErrorMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            ErrorsHappened = true;
            LogEvent("ERROR" + (string.IsNullOrEmpty(caption) ? "" : " (" + caption + ")") + ": " + message);
            if (WithoutMessage || !FormIsVisible)
                return DialogResult.OK;
            return MessageBox.Show(message, caption, buttons, icon);
        }

        /// <summary>Logs how long the records took, in all and per record.</summary>
        public void ProcessingTimeResultInLog(long records, DateTime start, bool fromDatabase)
        {
            var seconds = (DateTime.Now - start).TotalSeconds;
            LogEvent("\tProcessing time: " + seconds.ToString("0.00") + " s" +
                     (records > 0 ? ", " + (seconds / records).ToString("0.000") + " s per " + (fromDatabase ? "record" : "claim") : ""));
        }

        /// <summary>Logs the running totals of files and claims processed since the program started.</summary>
        public void StatsInLog(long claims)
        {
            _statsFiles++;
            _statsClaims += claims;
            LogEvent("\tStatistics: " + _statsFiles + " file(s), " + _statsClaims + " claim(s) processed");
        }
    }
}
