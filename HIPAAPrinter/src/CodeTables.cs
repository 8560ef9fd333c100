/*
 * Builds the printer's code-to-description lookup tables from one tab-separated embedded text
 * file. CodeTableFile reads the whole file once, when the class is first used, and groups its rows
 * by table name. Load then copies one group into a new dictionary. Dictionaries and DictionaryCS
 * each hold static tables built this way, so a table name used in both, such as IDCode, gives two
 * separate but equal instances. CodeTable turns a missing code into an empty string, while the two
 * Codeset tables keep plain Dictionary lookup and are read through RefLookUpInDict.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CodeSets;
using EmbeddedResourcesHandler;

namespace HIPAAPrinter
{
    /// <summary>A code table: reading an unknown or empty code gives "" instead of throwing.</summary>
    public class CodeTable : Dictionary<string, string>
    {
        /// <summary>
        /// This hides Dictionary's indexer rather than overriding it, so the empty-string fallback
        /// applies only where the static type is CodeTable; code that holds the table as a
        /// Dictionary&lt;string, string&gt; uses the base indexer, which throws on a missing key.
        /// </summary>
        public new string this[string code]
        {
            // A null code returns "" before reaching TryGetValue, which would throw on a null key,
            // so the Get... methods in DictionaryCS also turn null into "".
            get { return code != null && TryGetValue(code, out string description) ? description : ""; }
            // Setting adds or replaces an entry; a null code still throws from the base
            // dictionary.
            set { base[code] = value; }
        }
    }

    /// <summary>Reads the tables of the embedded CodeTables.txt (table, code, description; tab-separated).</summary>
    internal static class CodeTableFile
    {
        /// <summary>
        /// This is filled once during type initialization. If the resource is absent, GetFileStream
        /// returns null, the StreamReader constructor throws, and every later use of CodeTableFile
        /// fails with TypeInitializationException.
        /// </summary>
        private static readonly Dictionary<string, List<KeyValuePair<string, string>>> _rows = Read();

        private static Dictionary<string, List<KeyValuePair<string, string>>> Read()
        {
            var rows = new Dictionary<string, List<KeyValuePair<string, string>>>();
            using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetFileStream("CodeTables.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // For example, "GenderCode\tF\tFemale" splits into table GenderCode, code F
                    // and description Female; a fourth or later column is ignored.
                    string[] parts = line.Split('\t');
                    // Lines starting with # are skipped even when they have enough columns, and so
                    // are lines with fewer than three columns, including blank lines.
                    if (line.StartsWith("#") || parts.Length < 3) continue;
                    // Rows keep file order within each table, and duplicate codes are kept here;
                    // Load resolves them.
                    if (!rows.TryGetValue(parts[0], out var table)) rows[parts[0]] = table = new List<KeyValuePair<string, string>>();
                    table.Add(new KeyValuePair<string, string>(parts[1], parts[2]));
                }
            }
            return rows;
        }

        /// <summary>
        /// Each call returns a fresh table, so callers may change it without affecting others; an
        /// unknown name yields an empty table rather than an error.
        /// </summary>
        public static T Load<T>(string name) where T : Dictionary<string, string>, new()
        {
            var table = new T();
            if (_rows.TryGetValue(name, out var rows))
                foreach (var row in rows) table[row.Key] = row.Value;
            return table;
        }
    }

    /// <summary>The 837 code tables the forms and the additional-information pages print descriptions from.</summary>
    public static class Dictionaries
    {
        /// <summary>
        /// Static initializers run in textual order when Dictionaries is first used, and each
        /// builds its own table; a name that matches no rows gives an empty table.
        /// </summary>
        public static CodeTable AdjustmentReason = CodeTableFile.Load<CodeTable>("AdjustmentReason");
        public static CodeTable AdjustmentReasonGroup = CodeTableFile.Load<CodeTable>("AdjustmentReasonGroup");
        public static CodeTable AmountQualifierCode = CodeTableFile.Load<CodeTable>("AmountQualifierCode");
        public static CodeTable AttachmentReportTypeCode = CodeTableFile.Load<CodeTable>("AttachmentReportTypeCode");
        public static CodeTable CertificationTypeCode = CodeTableFile.Load<CodeTable>("CertificationTypeCode");
        public static CodeTable CommCode = CodeTableFile.Load<CodeTable>("CommCode");
        public static CodeTable DTPCode = CodeTableFile.Load<CodeTable>("DTPCode");
        public static CodeTable DelayReasonCode = CodeTableFile.Load<CodeTable>("DelayReasonCode");
        public static CodeTable DrugQualifiers = CodeTableFile.Load<CodeTable>("DrugQualifiers");
        public static CodeTable FacilityTypeCode = CodeTableFile.Load<CodeTable>("FacilityTypeCode");
        public static CodeTable FilingCode = CodeTableFile.Load<CodeTable>("FilingCode");
        public static CodeTable FilingIndicatorCode = CodeTableFile.Load<CodeTable>("FilingIndicatorCode");
        public static CodeTable GenderCode = CodeTableFile.Load<CodeTable>("GenderCode");
        public static CodeTable IDCode = CodeTableFile.Load<CodeTable>("IDCode");
        public static CodeTable InfoReleaseCode = CodeTableFile.Load<CodeTable>("InfoReleaseCode");
        public static CodeTable MaritalStatus = CodeTableFile.Load<CodeTable>("MaritalStatus");
        public static CodeTable PatientLocationCode = CodeTableFile.Load<CodeTable>("PatientLocationCode");
        public static CodeTable PatternCode = CodeTableFile.Load<CodeTable>("PatternCode");
        public static CodeTable PricingCode = CodeTableFile.Load<CodeTable>("PricingCode");
        /// <summary>
        /// Codeset lacks CodeTable's fallback indexer, so indexing ProcedureCodes or RevenueCodes
        /// with an unknown key throws KeyNotFoundException. RefLookUpInDict retries the key without
        /// dots and returns the key itself on a miss.
        /// </summary>
        public static Codeset ProcedureCodes = CodeTableFile.Load<Codeset>("ProcedureCodes");
        public static CodeTable PrognosisCode = CodeTableFile.Load<CodeTable>("PrognosisCode");
        public static CodeTable ProviderCode = CodeTableFile.Load<CodeTable>("ProviderCode");
        public static CodeTable REFCode = CodeTableFile.Load<CodeTable>("REFCode");
        public static CodeTable RelationshipCode = CodeTableFile.Load<CodeTable>("RelationshipCode");
        public static CodeTable RemarkCodes = CodeTableFile.Load<CodeTable>("RemarkCodes");
        public static Codeset RevenueCodes = CodeTableFile.Load<Codeset>("RevenueCodes");
        public static CodeTable SignatureSource = CodeTableFile.Load<CodeTable>("SignatureSource");
        public static CodeTable SubluxationCode = CodeTableFile.Load<CodeTable>("SubluxationCode");
        public static CodeTable ToothNumbering = CodeTableFile.Load<CodeTable>("ToothNumbering");
        public static CodeTable UnitCode = CodeTableFile.Load<CodeTable>("UnitCode");
        public static CodeTable YesNo = CodeTableFile.Load<CodeTable>("YesNo");
    }

    /// <summary>The claim-status (276/277/277CA) code tables; every Get... gives "" for an unknown code.</summary>
    public static class DictionaryCS
    {
        public static CodeTable IDCode = CodeTableFile.Load<CodeTable>("IDCode");
        /// <summary>
        /// The field name differs from the table it loads: StatusCategory reads the
        /// ClaimStatusCategory rows.
        /// </summary>
        public static CodeTable StatusCategory = CodeTableFile.Load<CodeTable>("ClaimStatusCategory");
        public static CodeTable ClaimStatusCode = CodeTableFile.Load<CodeTable>("ClaimStatusCode");
        public static CodeTable EntityCode = CodeTableFile.Load<CodeTable>("EntityCode");
        public static CodeTable GenderCode = CodeTableFile.Load<CodeTable>("GenderCode");
        public static CodeTable REFcode = CodeTableFile.Load<CodeTable>("REFCode");
        public static CodeTable PaymentMethod = CodeTableFile.Load<CodeTable>("PaymentMethod");

        /// <summary>
        /// Each Get... returns "" for a null or unknown code through CodeTable's indexer.
        /// </summary>
        public static string GetIDCode(string code) => IDCode[code];
        public static string GetGenderCode(string code) => GenderCode[code];
        public static string GetREFcode(string code) => REFcode[code];
        public static string GetStatusCategory(string code) => StatusCategory[code];
        public static string GetEntityCode(string code) => EntityCode[code];
        public static string GetClaimStatusCode(string code) => ClaimStatusCode[code];
        public static string GetPaymentMethod(string code) => PaymentMethod[code];
    }
}
