using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DynamicArrayNamespace;

namespace HIPAAUtilities
{
    public static partial class ApiUtil
    {
        /// <summary>Brings the window with this handle to the front.</summary>
        public static bool SetForegroundWindow(IntPtr handle)
        {
            var form = Control.FromHandle(handle) as Form;
            if (form == null)
                return false;
            form.Activate();
            return true;
        }
    }

    public static partial class Common
    {
        /// <summary>"key" VM "value" entries, one per attribute, as a dictionary (keys upper case).</summary>
        public static Dictionary<string, string> ConvertElelemtToDict(string element)
        {
            var result = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(element))
                return result;
            foreach (var entry in element.Split(DynamicArray.AM))
            {
                var parts = entry.Split(DynamicArray.VM);
                if (parts[0].Length > 0)
                    result[parts[0].ToUpper()] = parts.Length > 1 ? parts[1] : "";
            }
            return result;
        }
    }

    public static partial class SqlFieldsHelper
    {
        /// <summary>
        /// Makes a SELECT query return the ID column and sort by the given fields: the ID is put
        /// first in the select list when missing, and an ORDER BY is added when the query has none.
        /// </summary>
        public static void AddIdAndOrderByToQuery(LogUtil log, List<string> orderFields, ref string query, string idField)
        {
            var select = Regex.Match(query, @"^\s*select\s+(distinct\s+)?(.*?)\s+from\s", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (select.Success)
            {
                var columns = select.Groups[2].Value;
                bool hasId = columns.Trim() == "*" ||
                             columns.Split(',').Any(c => Regex.IsMatch(c.Trim(), @"(^|\.|\[)" + Regex.Escape(idField) + @"\]?$", RegexOptions.IgnoreCase));
                if (!hasId)
                    query = query.Insert(select.Groups[2].Index, idField + ", ");
            }
            else
                log.ErrorMessage("The query is not a SELECT statement.");
            if (orderFields.Count > 0 && !Regex.IsMatch(query, @"\border\s+by\b", RegexOptions.IgnoreCase))
                query = query.TrimEnd().TrimEnd(';') + " ORDER BY " + string.Join(", ", orderFields);
        }
    }
}

namespace HIPAAUtilities.ImportData
{
    public partial class ImportMainData
    {
        /// <summary>The text without quotes, backslashes and control characters, for a quoted SQL value.</summary>
        public string RemoveSpecialCharacter(string text) =>
            text == null ? null : new string(text.Where(c => c != '\'' && c != '"' && c != '\\' && !char.IsControl(c)).ToArray());
    }
}
