using System;
using System.IO;
using System.Text;

namespace HIPAAUtilities
{
    /// <summary>
    /// The suite's log: events and errors go to a daily file (Log\yyyyMMdd.log beside the program,
    /// or the folder given); errors are also shown in a message box unless WithoutMessage is set,
    /// and set ErrorsHappened (the program's exit code).
    /// </summary>
    public partial class LogUtil
    {
        private static readonly object _fileLock = new object();
        private static readonly StringBuilder _currentItem = new StringBuilder();

        /// <summary>False for command-line runs (no window).</summary>
        public static bool FormIsVisible { get; set; } = true;

        /// <summary>Set by any error message; stays set.</summary>
        public static bool ErrorsHappened { get; set; }

        /// <summary>Indentation (tabs) of the lines written while nested work runs.</summary>
        public static int Offset { get; set; }

        public static string DefaultLogFolder { get; set; } =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        protected DatabaseSettings DbSettings;

        public LogUtil(DatabaseSettings dbSettings, string logFolder)
        {
            DbSettings = dbSettings;
            LogFolder = string.IsNullOrEmpty(logFolder) ? DefaultLogFolder : logFolder;
        }

        public string LogFolder { get; set; }

        /// <summary>Write to the log file at all.</summary>
        public bool WriteLog { get; set; } = true;

        /// <summary>Errors only go to the log, no message box.</summary>
        public bool WithoutMessage { get; set; }

        /// <summary>Nothing is written to the file (the results are only shown).</summary>
        public bool ShowOnlyOnScreen { get; set; }

        public bool FileIsOpen { get; set; }

        /// <summary>A file is being processed (set by the file runs).</summary>
        public bool FileProcessing { get; set; }

        public string LogFileName => Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");

        public virtual void ErrorMessage(string message)
        {
            ErrorMessage(message, "Error");
        }

        public virtual void ErrorMessage(string message, string source)
        {
            ErrorsHappened = true;
            LogEvent("ERROR" + (string.IsNullOrEmpty(source) ? "" : " (" + source + ")") + ": " + message);
            if (!WithoutMessage)
                ShowMessage(message, string.IsNullOrEmpty(source) ? "Error" : source);
        }

        public virtual void ErrorMessage(Exception ex)
        {
            ErrorMessage(MessageFromException(ex), ex.GetType().ToString());
        }

        /// <summary>Writes a time-stamped line to the daily log file and to the current item's text.</summary>
        public virtual void LogEvent(string text)
        {
            var line = new string('\t', Math.Max(0, Offset)) + text;
            lock (_fileLock)
            {
                _currentItem.AppendLine(line);
                if (!WriteLog || ShowOnlyOnScreen)
                    return;
                Directory.CreateDirectory(LogFolder);
                File.AppendAllText(LogFileName, DateTime.Now.ToString("HH:mm:ss") + "  " + line + Environment.NewLine);
                FileIsOpen = true;
            }
        }

        public void CloseLogFile()
        {
            FileIsOpen = false;
        }

        /// <summary>Starts the text of a new item (what LogEvent writes from now on).</summary>
        public static void NewLogItem()
        {
            lock (_fileLock) _currentItem.Clear();
        }

        /// <summary>What was logged since NewLogItem.</summary>
        public string ItemLogStringValue()
        {
            lock (_fileLock) return _currentItem.ToString();
        }

        /// <summary>The exception's message followed by those of its inner exceptions.</summary>
        public static string MessageFromException(Exception ex)
        {
            var sb = new StringBuilder(ex.Message);
            for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
                sb.Append(Environment.NewLine).Append(inner.Message);
            return sb.ToString();
        }

        public static void MessageBoxWithException(Exception ex)
        {
            ShowMessage(MessageFromException(ex) + Environment.NewLine + Environment.NewLine + ex.StackTrace,
                ex.GetType().ToString());
        }

        private static void ShowMessage(string text, string caption)
        {
#if NETFRAMEWORK
            System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
#else
            Console.Error.WriteLine(caption + ": " + text);
#endif
        }
    }
}
