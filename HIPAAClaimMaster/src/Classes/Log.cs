/*
 * Wraps LogUtil as one instance per process, configured from the registry when the type is first
 * used. The "Log" and "RecordsOnlyInLog" settings become the WriteLog and WithoutMessage flags.
 * Its helpers write per-file processing details and always report their own failures through
 * ErrorMessage, except thread aborts, which are passed on. ErrorMessageOnScreenAndLog briefly
 * clears WithoutMessage so that one error is shown even when messages are otherwise suppressed.
 */
using System;
using System.Windows.Forms;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    class Log : LogUtil
    {
        static readonly Log _instance = new Log();

        Log() : base(null, null)
        {
            // get the instance of the registry wrapper
            RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();

            FileIsOpen = false;
            // Convert.ToBoolean turns a null registry value into false, and it throws
            // FormatException for text other than "True" or "False".
            WriteLog = Convert.ToBoolean(reg["Log"]);
            WithoutMessage = Convert.ToBoolean(reg["RecordsOnlyInLog"]);
        }

        public static Log GetLog()
        {
            return _instance;
        }

        public void ProcessingInLogFileAtStart(string tradingPartnerID, string claimType)
        {
            try
            {
                if (ShowOnlyOnScreen) return;
                // A null tradingPartnerID throws here; the catch below reports it instead of
                // letting it escape.
                LogEvent("\tTrading Partner ID: " + tradingPartnerID.Trim());
                switch (claimType)
                {
                    case "P":
                        LogEvent("\tClaimType is P, Professional");
                        break;
                    case "I":
                        LogEvent("\tClaimType is I, Institutional");
                        break;
                    case "D":
                        LogEvent("\tClaimType is D, Dental");
                        break;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ErrorMessage("Log error: " + ex.Message, ex.GetType().ToString());
            }
        }

        public void ProcessingInLogFile( string fileName, long numOfClaims, long numOfLines, bool needSearch)
        {
            try
            {
                if (ShowOnlyOnScreen) return;

                // The counts are written only when needSearch is false, but StatsInLog still runs
                // either way.
                if (!needSearch)
                {
                    LogEvent("\tNumber of Claims in File: " + numOfClaims);
                    LogEvent("\tNumber of Line items in File: " + numOfLines);
                }
                StatsInLog(numOfClaims);
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ErrorMessage("Log error: " + ex.Message, ex.GetType().ToString());
            }

        }

        public void ErrorMessageOnScreenAndLog(string text)
        {
            bool oldWithoutMessage = WithoutMessage;
            // Clearing the flag for this one call forces the error to be shown; the saved value is
            // restored afterwards.
            WithoutMessage = false;
            ErrorMessage(text);
            WithoutMessage = oldWithoutMessage;
        }
    }
}
