using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace HIPAAUtilities
{
    /// <summary>
    /// Text helpers of the suite: X12 dates for display, currency, phone and ZIP formats,
    /// delimited fields, wrapping and cutting text. Several are also string extensions.
    /// </summary>
    public static partial class StringFunc
    {
        /// <summary>The culture all numbers and dates of the suite are shown in.</summary>
        public static readonly CultureInfo EngCulture = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// An X12 date (or time) for display, by its qualifier: D8 CCYYMMDD to MM/DD/CCYY,
        /// RD8 CCYYMMDD-CCYYMMDD to MM/DD/CCYY-MM/DD/CCYY, D6 YYMMDD to MM/DD/YY, D8-&gt;D6
        /// CCYYMMDD to MM/DD/YY, DT CCYYMMDDHHMM to MM/DD/CCYY HH:MM, TM HHMM[SS] to HH:MM[:SS].
        /// A value that does not fit its qualifier is returned as it is.
        /// </summary>
        public static string DateFormat(this string value, string qualifier)
        {
            if (string.IsNullOrEmpty(value))
                return "";
            value = value.Trim();
            switch ((qualifier ?? "").Trim().ToUpperInvariant())
            {
                case "D8":
                    return D8(value) ?? value;
                case "RD8":
                    var parts = value.Split('-');
                    if (parts.Length == 2 && D8(parts[0]) != null && D8(parts[1]) != null)
                        return D8(parts[0]) + "-" + D8(parts[1]);
                    return D8(value) ?? value;
                case "D6":
                    return IsDigits(value, 6) ? value.Substring(2, 2) + "/" + value.Substring(4, 2) + "/" + value.Substring(0, 2) : value;
                case "D8->D6":
                    return IsDigits(value, 8) ? value.Substring(4, 2) + "/" + value.Substring(6, 2) + "/" + value.Substring(2, 2) : value;
                case "DT":
                    return IsDigits(value, 12) ? D8(value.Substring(0, 8)) + " " + Time(value.Substring(8)) : value;
                case "TM":
                    return IsDigits(value, value.Length) && (value.Length == 4 || value.Length == 6) ? Time(value) : value;
                default:
                    return value;
            }
        }

        private static string D8(string value) =>
            IsDigits(value, 8) ? value.Substring(4, 2) + "/" + value.Substring(6, 2) + "/" + value.Substring(0, 4) : null;

        private static string Time(string value) =>
            value.Substring(0, 2) + ":" + value.Substring(2, 2) + (value.Length >= 6 ? ":" + value.Substring(4, 2) : "");

        private static bool IsDigits(string value, int length) =>
            value.Length == length && value.All(char.IsDigit);

        /// <summary>The n-th (1-based) part of the text split by the delimiter; "" past the end.</summary>
        public static string Range(this string text, int n, string delimiter = "-")
        {
            if (string.IsNullOrEmpty(text) || n < 1 || string.IsNullOrEmpty(delimiter))
                return n == 1 ? text ?? "" : "";
            var parts = text.Split(new[] { delimiter }, StringSplitOptions.None);
            return n <= parts.Length ? parts[n - 1] : "";
        }

        /// <summary>An amount as currency, e.g. "1234.5" to "$1,234.50"; "" stays "".</summary>
        public static string FormatC(this string amount)
        {
            if (string.IsNullOrWhiteSpace(amount))
                return "";
            return decimal.TryParse(amount.Trim(), NumberStyles.Any, EngCulture, out var value)
                ? value.ToString("C", EngCulture)
                : amount;
        }

        /// <summary>The text cut to at most maxLength characters.</summary>
        public static string TrimString(this string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            return text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }

        /// <summary>
        /// Wraps the text into lines of at most width characters, breaking at spaces where it can.
        /// </summary>
        public static string[] Split(string text, int width)
        {
            var lines = new List<string>();
            var rest = (text ?? "").Trim();
            while (rest.Length > width)
            {
                var cut = rest.LastIndexOf(' ', width);
                if (cut <= 0) cut = width;
                lines.Add(rest.Substring(0, cut).TrimEnd());
                rest = rest.Substring(cut).TrimStart();
            }
            if (rest.Length > 0 || lines.Count == 0)
                lines.Add(rest);
            return lines.ToArray();
        }

        /// <summary>
        /// Fills the mask: each '@' takes the next character of the text, e.g. "1234567890" with
        /// "(@@@) @@@-@@@@" gives "(123) 456-7890". A '!' is no character: it makes the text fill
        /// the places from the left, the places it leaves being spaces ("AB" with "!@@@@" gives "AB  ").
        /// A text that does not fill the mask exactly is returned as it is.
        /// </summary>
        public static string Format(string text, string mask)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(mask))
                return text ?? "";
            if (mask.IndexOf('!') >= 0)
            {
                mask = mask.Replace("!", "");
                text = text.PadRight(mask.Count(c => c == '@'));
            }
            if (mask.Count(c => c == '@') != text.Length)
                return text;
            var sb = new StringBuilder();
            var i = 0;
            foreach (var c in mask)
                sb.Append(c == '@' ? text[i++] : c);
            return sb.ToString();
        }

        /// <summary>A 10-digit phone number as (123) 456-7890; other texts as they are.</summary>
        public static string Phone(this string phone) => Format((phone ?? "").Trim(), "(@@@) @@@-@@@@");

        /// <summary>A 9-digit ZIP code as 12345-6789; other texts as they are.</summary>
        public static string Zip(this string zip) => Format((zip ?? "").Trim(), "@@@@@-@@@@");

        /// <summary>A number without trailing zeros, with thousands separators (1234.500 to 1,234.5).</summary>
        public static string NumberFormat(this string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                return "";
            return decimal.TryParse(number.Trim(), NumberStyles.Any, EngCulture, out var value)
                ? value.ToString("#,##0.##########", EngCulture)
                : number;
        }

        public static bool IsNumeric(this string text) =>
            !string.IsNullOrWhiteSpace(text) && decimal.TryParse(text.Trim(), NumberStyles.Any, EngCulture, out _);

        /// <summary>The number at the start of the text without leading zeros ("0450" to "450"), "0" when there is none.</summary>
        public static string Val(string text)
        {
            var digits = new string((text ?? "").Trim().TakeWhile(char.IsDigit).ToArray()).TrimStart('0');
            return digits == "" ? "0" : digits;
        }

        public static bool Empty(this string text) => string.IsNullOrEmpty(text);

        /// <summary>True for a key to block in a whole-number box (not a digit, not a control key).</summary>
        public static bool NumberIntValidation(char key) => !char.IsDigit(key) && !char.IsControl(key);

        /// <summary>True for a key to block in a decimal box (not a digit, the point or a control key).</summary>
        public static bool NumberFloatValidation(char key) => !char.IsDigit(key) && key != '.' && !char.IsControl(key);

        /// <summary>The name with characters that a file name can't hold replaced by '_'.</summary>
        public static string MakeValidFileName(string name)
        {
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            return new string((name ?? "").Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>The week of the year (first day Sunday, week 1 holds January 1).</summary>
        public static int WeekNumber(DateTime date) =>
            EngCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);

        /// <summary>The text for an SQL statement: quoted with its quotes doubled, or NULL when empty.</summary>
        public static string DbStringOrNull(this string text) =>
            string.IsNullOrEmpty(text) ? "NULL" : "'" + text.Replace("'", "''") + "'";

        /// <summary>The text without the given ending (repeated).</summary>
        public static string TrimEnd(this string text, string ending)
        {
            if (text == null || string.IsNullOrEmpty(ending))
                return text;
            while (text.EndsWith(ending, StringComparison.Ordinal))
                text = text.Substring(0, text.Length - ending.Length);
            return text;
        }
    }
}
