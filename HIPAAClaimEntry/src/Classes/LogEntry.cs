/*
 * Routes exception reporting to an error message box that shows the message, a blank line, "Error
 * occurs:" and the stack trace, titled with the exception's type name. The override makes
 * LogUtil's ErrorMessage use the same box.
 */
using System;
using HIPAABase.Messages;
using HIPAAUtilities;

namespace HIPAAClaimEntry.Classes
{
	internal class LogEntry:LogUtil
	{
		public LogEntry() : base((DatabaseSettings)null, null) {}

		public static void MessageBoxWithError(Exception ex)
		{

			string error = (ex.Message) + Environment.NewLine + Environment.NewLine
						+ "Error occurs:" + Environment.NewLine + ex.StackTrace;
			HIPAAMessageBox.ShowError(error, ex.GetType().ToString());
		}

        public override void ErrorMessage(Exception ex)
        {
            MessageBoxWithError(ex);
        }
	}
}
