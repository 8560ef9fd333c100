using System.Collections.Generic;
using System.Windows.Forms;

namespace HIPAAUtilities
{
    /// <summary>
    /// The combo box and code list helpers of StringFunc and DictionariesMethods in the extension form the
    /// claim entry pages call them in (cmb.GetCode(), cmb.FindIndex(code), cmb.FillComboBox(list, codes),
    /// list.RefLookUpInDict(code)).
    /// </summary>
    public static partial class EntryComboExtensions
    {
        public static string GetCode(this ComboBox combo) => StringFunc.GetCode(combo);

        /// <summary>Selects the item with the code; returns its index, -1 when there is none.</summary>
        public static int FindIndex(this ComboBox combo, string code) => StringFunc.FindIndex(combo, code);

        public static void FillComboBox(this ComboBox combo, Dictionary<string, string> dict, string allowedCodes = null) =>
            DictionariesMethods.FillComboBox(combo, dict, allowedCodes);

        public static string RefLookUpInDict(this Dictionary<string, string> dict, string key) =>
            DictionariesMethods.RefLookUpInDict(dict, key);
    }

    public static partial class DictionariesMethods
    {
        public static void FillComboBox(ComboBox combo, Dictionary<string, string> dict) => FillComboBox(combo, dict, null);
    }

    public static partial class Unidata
    {
        public static string Field(string text, string delimiter) => Field(text, delimiter, 1);
    }
}
