using System;
using System.IO;

namespace HIPAAUtilities.CreateFiles
{
    public enum EDIVersion
    {
        EDI4010,
        EDI5010,
        /// <summary>Each claim keeps its own version.</summary>
        Both,
        V5010 = EDI5010
    }

    /// <summary>Base of the EDI file builders: the delimiters the segments are written with.</summary>
    public abstract partial class CreateEDI
    {
        /// <summary>Element separator.</summary>
        public string ES = "*";
        /// <summary>Sub-element (component) separator.</summary>
        public string SS = ":";
        /// <summary>Segment terminator.</summary>
        public string ST = "~";
        /// <summary>Repetition separator.</summary>
        public string RS = "^";

        public char ChES => ES[0];
        public char ChSS => SS[0];

        /// <summary>count element separators, for skipped elements.</summary>
        protected string MES(int count) => new string(ChES, count);
    }

}

namespace HIPAAUtilities
{
    public static partial class CreateUtil
    {
        private static long _lastTickId;

        /// <summary>path.extension, or path_1.extension, path_2... when that file exists.</summary>
        public static string CheckFileName(string path, string extension)
        {
            var name = path + "." + extension;
            for (int i = 1; File.Exists(name); i++)
                name = path + "_" + i + "." + extension;
            return name;
        }

        /// <summary>The name, or name_1, name_2... when folder + name.extension exists (folder ends with its separator).</summary>
        public static string CheckFileName(string folder, string name, string extension)
        {
            var result = name;
            for (int i = 1; File.Exists(folder + result + "." + extension.ToLower()); i++)
                result = name + "_" + i;
            return result;
        }

        /// <summary>A nine-digit number from the clock, growing with every call.</summary>
        public static string CreateTickId()
        {
            lock (typeof(CreateUtil))
            {
                var id = DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 1000000000;
                _lastTickId = id > _lastTickId ? id : (_lastTickId + 1) % 1000000000;
                return _lastTickId.ToString("D9");
            }
        }

        public static void WriteTextInFile(string fileName, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            File.WriteAllText(fileName, text);
        }

        /// <summary>Writes the file and logs message + file name; false (logged) on failure.</summary>
        public static bool WriteToFile(string fileName, string text, LogUtil log, string message)
        {
            try
            {
                WriteTextInFile(fileName, text);
                log.LogEvent(message + fileName);
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorMessage(ex);
                return false;
            }
        }
    }
}
