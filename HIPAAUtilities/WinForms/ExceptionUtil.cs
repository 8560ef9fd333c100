using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace HIPAAUtilities
{
    public static partial class ExceptionUtil
    {
        public static void MessageBoxWithException(Exception ex) =>
            MessageBox.Show(MessageFromException(ex), "HIPAA Claim Master", MessageBoxButtons.OK, MessageBoxIcon.Error);

        /// <summary>The message of the exception and its inner exceptions, then the stack trace.</summary>
        public static string MessageFromException(Exception ex)
        {
            var sb = new StringBuilder();
            for (var e = ex; e != null; e = e.InnerException)
                sb.AppendLine(e.Message);
            sb.Append(ex.StackTrace);
            return sb.ToString();
        }
    }

    public static partial class CmdUtil
    {
        /// <summary>
        /// A whole command line passed as one quoted argument (e.g. "\"\QUERY...\" E \"N|select...\" \"COMP1\"")
        /// is split into its arguments at spaces outside quotes, and the quotes are removed;
        /// other arguments pass unchanged.
        /// </summary>
        public static string[] TransformArguments(string[] args)
        {
            if (args.Length != 1 || !args[0].TrimStart().StartsWith("\""))
                return args;
            var result = new List<string>();
            var current = new StringBuilder();
            bool inQuotes = false, started = false;
            foreach (char c in args[0].Trim()) {
                if (c == '"') {
                    inQuotes = !inQuotes;
                    started = true;
                } else if (c == ' ' && !inQuotes) {
                    if (started)
                        result.Add(current.ToString());
                    current.Clear();
                    started = false;
                } else {
                    current.Append(c);
                    started = true;
                }
            }
            if (started)
                result.Add(current.ToString());
            return result.ToArray();
        }
    }
}
