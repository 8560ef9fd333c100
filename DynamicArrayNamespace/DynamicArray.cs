using System;
using System.Collections.Generic;
using System.Globalization;

namespace DynamicArrayNamespace
{
    /// <summary>
    /// A multivalue record: fields (attribute mark 254) hold values (253), values hold
    /// subvalues (252), subvalues hold text values (251) and those hold subtext values (250).
    /// Positions start at 1; -1 means "append after the last one"; a trailing 0 stops the path
    /// at the level above (Value(f, 0) is the whole field).
    /// </summary>
    public partial class DynamicArray : IDisposable
    {
        public const char AM = (char)254;
        public const char VM = (char)253;
        public const char SVM = (char)252;
        public const char TM = (char)251;
        public const char STM = (char)250;

        internal static readonly char[] Marks = { AM, VM, SVM, TM, STM };

        private string _record = "";

        public DynamicArray()
        {
        }

        public DynamicArray(string record)
        {
            StringValue = record;
        }

        /// <summary>Key of the record (e.g. the claim ID in the database).</summary>
        public string ItemID { get; set; }

        /// <summary>The whole record with its marks.</summary>
        public string StringValue
        {
            get { return _record; }
            set { _record = value ?? ""; }
        }

        public DynamicArrayElement this[params int[] position] => new DynamicArrayElement(this, position);

        public DynamicArrayElement Field(int field) => new DynamicArrayElement(this, field);

        public DynamicArrayElement Value(int field) => new DynamicArrayElement(this, field);

        public DynamicArrayElement Value(int field, int value) => new DynamicArrayElement(this, field, value);

        public DynamicArrayElement SubValue(int field, int value, int subValue) =>
            new DynamicArrayElement(this, field, value, subValue);

        public DynamicArrayElement TextValue(int field, int value, int subValue, int text) =>
            new DynamicArrayElement(this, field, value, subValue, text);

        public DynamicArrayElement SubTextValue(int field, int value, int subValue, int text, int subText) =>
            new DynamicArrayElement(this, field, value, subValue, text, subText);

        /// <summary>The text at a position ("" when it is not there).</summary>
        public string ExtractString(params int[] position) => Extract(_record, position);

        /// <summary>
        /// Count() is the number of fields; Count(f) the number of values in field f, and so on
        /// (0 for an empty element).
        /// </summary>
        public int Count(params int[] position)
        {
            var path = Resolve(_record, position);
            return CountOf(Extract(_record, path), path.Length);
        }

        /// <summary>Output conversion of the element at the position (see OconvStr).</summary>
        public string Oconv(string conversion, params int[] position) =>
            OconvStr(ExtractString(position), conversion);

        /// <summary>Input conversion of a value (see IconvStr), stored at the position.</summary>
        public void Iconv(string value, string conversion, params int[] position)
        {
            new DynamicArrayElement(this, position).StringValue = IconvStr(value, conversion);
        }

        public override string ToString() => _record;

        public void Dispose()
        {
            _record = "";
        }

        #region conversions

        private static readonly DateTime DayZero = new DateTime(1967, 12, 31);
        private static readonly CultureInfo Eng = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Output conversion: "MR2" internal cents to "123.45"; "MR2-EDI" and "N-EDI" to the
        /// shortest X12 number ("123.4", "100"); "D4/" internal day number to MM/DD/YYYY,
        /// "D2/" to MM/DD/YY, "D" to "18 DEC 2026", "YYYYMMDD"/"D8" to 20261218;
        /// "MT" seconds after midnight to HH:MM. A value that does not convert is returned as it is.
        /// </summary>
        public static string OconvStr(string value, string conversion)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(conversion))
                return value ?? "";
            var conv = conversion.ToUpperInvariant();
            decimal number;
            if (conv.StartsWith("MR") || conv.StartsWith("MD"))
            {
                if (!decimal.TryParse(value.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    return value;
                int scale = ScaleOf(conv);
                number = number / Pow10(scale);
                if (conv.EndsWith("-EDI"))
                    return EdiNumber(number);
                return number.ToString("0." + new string('0', scale), CultureInfo.InvariantCulture).TrimEnd('.');
            }
            if (conv == "N-EDI")
            {
                if (!decimal.TryParse(value.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    return value;
                return EdiNumber(number);
            }
            if (conv.StartsWith("MT"))
            {
                if (!int.TryParse(value.Trim(), out var seconds))
                    return value;
                var time = TimeSpan.FromSeconds(seconds % 86400);
                return conv.Contains("S")
                    ? time.ToString(@"hh\:mm\:ss")
                    : time.ToString(@"hh\:mm");
            }
            if (conv.StartsWith("D") || conv == "YYYYMMDD")
            {
                if (!int.TryParse(value.Trim(), out var days))
                    return value;
                var date = DayZero.AddDays(days);
                switch (conv)
                {
                    case "YYYYMMDD":
                    case "D8":
                        return date.ToString("yyyyMMdd", Eng);
                    case "D":
                        return date.ToString("dd MMM yyyy", Eng).ToUpperInvariant();
                }
                var year = conv.Length > 1 && conv[1] == '2' ? "yy" : "yyyy";
                var separator = conv.Length > 2 ? conv.Substring(2, 1) : (conv.Length > 1 && !char.IsDigit(conv[1]) ? conv.Substring(1, 1) : "/");
                return date.ToString("MM'" + separator + "'dd'" + separator + "'" + year, Eng);
            }
            return value;
        }

        /// <summary>
        /// Input conversion, the reverse of OconvStr: "MR2" "123.45" to "12345"; "D" a date
        /// text (MM/DD/YYYY, YYYYMMDD, or a date in the en-US or the current culture) to the
        /// internal day number; "MT" HH:MM[:SS] to seconds after midnight. "" when the value
        /// does not convert.
        /// </summary>
        public static string IconvStr(string value, string conversion)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(conversion))
                return value ?? "";
            var conv = conversion.ToUpperInvariant();
            value = value.Trim();
            if (conv.StartsWith("MR") || conv.StartsWith("MD"))
            {
                if (!decimal.TryParse(value, NumberStyles.Any, Eng, out var number))
                    return "";
                return Math.Round(number * Pow10(ScaleOf(conv)), 0, MidpointRounding.AwayFromZero)
                    .ToString("0", CultureInfo.InvariantCulture);
            }
            if (conv.StartsWith("MT"))
            {
                if (!TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out var time))
                {
                    if (!DateTime.TryParse(value, Eng, DateTimeStyles.NoCurrentDateDefault, out var dt))
                        return "";
                    time = dt.TimeOfDay;
                }
                return ((int)time.TotalSeconds % 86400).ToString(CultureInfo.InvariantCulture);
            }
            if (conv.StartsWith("D") || conv == "YYYYMMDD")
            {
                if (!TryParseDate(value, out var date))
                    return "";
                return ((int)(date.Date - DayZero).TotalDays).ToString(CultureInfo.InvariantCulture);
            }
            return value;
        }

        private static readonly string[] DateFormats =
        {
            "MM/dd/yyyy", "M/d/yyyy", "MM/dd/yy", "M/d/yy", "yyyyMMdd", "MMddyyyy", "MM-dd-yyyy", "yyyy-MM-dd", "MMddyy"
        };

        private static bool TryParseDate(string value, out DateTime date)
        {
            return DateTime.TryParseExact(value, DateFormats, Eng, DateTimeStyles.AllowWhiteSpaces, out date)
                   || DateTime.TryParse(value, Eng, DateTimeStyles.AllowWhiteSpaces, out date)
                   || DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date);
        }

        private static int ScaleOf(string conv)
        {
            return conv.Length > 2 && char.IsDigit(conv[2]) ? conv[2] - '0' : 0;
        }

        private static decimal Pow10(int n)
        {
            decimal result = 1;
            for (var i = 0; i < n; i++) result *= 10;
            return result;
        }

        private static string EdiNumber(decimal number)
        {
            var text = number.ToString("0.##########", CultureInfo.InvariantCulture);
            return text == "-0" ? "0" : text;
        }

        #endregion

        #region positions

        /// <summary>Cuts the path at its first 0.</summary>
        internal static int[] Trim(int[] position)
        {
            if (position == null) return new int[0];
            var length = Array.IndexOf(position, 0);
            if (length < 0) length = position.Length;
            if (length > Marks.Length) throw new ArgumentException("A record has no more than " + Marks.Length + " levels.");
            var path = new int[length];
            Array.Copy(position, path, length);
            return path;
        }

        /// <summary>The path with each -1 turned into the position after the last element.</summary>
        internal static int[] Resolve(string record, int[] position)
        {
            var path = Trim(position);
            var text = record;
            for (var level = 0; level < path.Length; level++)
            {
                if (path[level] < 0)
                    path[level] = CountOf(text, level) + 1;
                text = Part(text, Marks[level], path[level]);
            }
            return path;
        }

        internal static string Extract(string record, int[] position)
        {
            var path = Trim(position);
            var text = record;
            for (var level = 0; level < path.Length && text.Length > 0; level++)
                text = path[level] < 0 ? "" : Part(text, Marks[level], path[level]);
            return text;
        }

        internal static string Replace(string text, int[] path, int level, string newValue)
        {
            if (level == path.Length)
                return newValue ?? "";
            var parts = new List<string>(text.Split(Marks[level]));
            var index = path[level] < 0 ? CountOf(text, level) + 1 : path[level];
            while (parts.Count < index) parts.Add("");
            parts[index - 1] = Replace(parts[index - 1], path, level + 1, newValue);
            return string.Join(Marks[level].ToString(), parts);
        }

        internal static string Delete(string text, int[] path, int level)
        {
            var parts = new List<string>(text.Split(Marks[level]));
            var index = path[level];
            if (index < 1 || index > parts.Count)
                return text;
            if (level == path.Length - 1)
                parts.RemoveAt(index - 1);
            else
                parts[index - 1] = Delete(parts[index - 1], path, level + 1);
            return string.Join(Marks[level].ToString(), parts);
        }

        /// <summary>Number of elements of the given level in the text (0 when it is empty).</summary>
        internal static int CountOf(string text, int level)
        {
            if (string.IsNullOrEmpty(text) || level >= Marks.Length) return string.IsNullOrEmpty(text) ? 0 : 1;
            var count = 1;
            foreach (var c in text)
                if (c == Marks[level]) count++;
            return count;
        }

        private static string Part(string text, char mark, int index)
        {
            var start = 0;
            for (var i = 1; i < index; i++)
            {
                start = text.IndexOf(mark, start);
                if (start < 0) return "";
                start++;
            }
            var end = text.IndexOf(mark, start);
            return end < 0 ? text.Substring(start) : text.Substring(start, end - start);
        }

        #endregion
    }
}
