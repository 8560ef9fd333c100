using System.Collections.Generic;

namespace CodeSets
{
    /// <summary>
    /// The code/description table the printer looks codes up in. 002's Codeset reads a SQL table through
    /// WinForms-bound code that .NET 10 can't load; here the table is filled from HIPAAPrinter's code tables.
    /// </summary>
    public class Codeset : Dictionary<string, string>
    {
    }

    public static class DictionariesWithCodeSets
    {
        /// <summary>
        /// As 002's: with a null dict both lookups are skipped. Key "250.00" misses, so "25000" is tried;
        /// if that also misses, the result is the key, or "" when returnKeyInCaseOfUnsuccess is false.
        /// </summary>
        public static string RefLookUpInDict(string key, Codeset dict, bool returnKeyInCaseOfUnsuccess = true)
        {
            if (dict != null)
            {
                string val;
                if (dict.TryGetValue(key, out val))
                {
                    return val;
                }

                if (key.Contains(".") && dict.TryGetValue(key.Replace(".", ""), out val))
                {
                    return val;
                }
            }
            return returnKeyInCaseOfUnsuccess ? key : "";
        }
    }
}
