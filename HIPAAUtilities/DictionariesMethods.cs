using System.Collections.Generic;

namespace HIPAAUtilities
{
    /// <summary>Lookups in the suite's code dictionaries (code to description).</summary>
    public static partial class DictionariesMethods
    {
        /// <summary>The description of the code, or the code itself when the dictionary lacks it.</summary>
        public static string RefLookUpInDict(Dictionary<string, string> dict, string key)
        {
            if (dict == null || key == null)
                return key ?? "";
            return dict.TryGetValue(key, out var value) ? value : key;
        }
    }
}
