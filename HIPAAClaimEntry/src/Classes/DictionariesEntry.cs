/*
 * Reads a configuration XML into the shared DictionariesUtil.ds DataSet, fills the static fields
 * from it through LoadDictionary by table name, and then disposes the DataSet. Four fields,
 * Diagnosis, ProcedureCodes, RevenueCodes and ZipCodes, are Codeset objects created with a name
 * and description instead of through LoadDictionary. All results sit in static fields, so every
 * reader shares what the last successful construction loaded. ReloadDictionary is separate: it
 * refills a caller's dictionary from the first two columns of a named table in a DataSet that the
 * caller supplies.
 */
using CodeSets;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAABase.Messages;
using HIPAAUtilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace HIPAAClaimEntry.Classes
{
    /// <summary>
    /// Loads code lists from ClaimEntry.xml into shared static fields. The common application data
    /// folder is tried first, then the startup folder.
    /// </summary>
    public class DictionariesEntry : DictionariesWithCodeSets
    {
        internal static Dictionary<string, string> AdjustmentReason;
        internal static Dictionary<string, string> AdmissionType;
        internal static Dictionary<string, string> AdmissionSource;
        internal static Dictionary<string, string> AmountQualifierCode;
        public static Dictionary<string, string> ConditionCodes;
        public static Codeset Diagnosis;
        internal static Dictionary<string, string> DTPCode;
        internal static Dictionary<string, string> EntityCode;
        internal static Dictionary<string, string> FacilityTypes;
        internal static Dictionary<string, string> FilingIndicatorCodes;
        internal static Dictionary<string, string> IDCode;
        internal static Dictionary<string, string> InfoReleaseCode;
        internal static Dictionary<string, string> Modifier;
        internal static Dictionary<string, string> OccurrenceCodes;
        internal static Dictionary<string, string> OccurrenceSpanCodes;
        internal static Dictionary<string, string> PatientStatus;
        public static Dictionary<string, string> PlaceOfService;
        public static Codeset ProcedureCodes;
        internal static Dictionary<string, string> ProviderCode;
        internal static Dictionary<string, string> ProviderTaxonomy;
        internal static Dictionary<string, string> REFCode;
        internal static Dictionary<string, string> RemarkCodes;
        internal static Dictionary<string, string> RelationshipCode;
        public static Dictionary<string, string> ReportTypeCode;
        public static Codeset RevenueCodes;
        internal static Dictionary<string, string> ToothNumbering;
        internal static Dictionary<string, string> TreatmentCodes;
        public static Codeset ZipCodes;

        public DictionariesEntry() : base(null, "")
        {
            foundFile = false;
            // The path joins the common application data folder, a fixed suite folder, the product
            // name and a Configuration folder. For a product named X it ends in
            // HIPAASuite\X\Configuration\ClaimEntry.xml. The file name is stored on its own beside
            // the full path.
            DictionariesUtil.filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\HIPAASuite\\" + Application.ProductName + "\\Configuration\\ClaimEntry.xml";
            DictionariesUtil.fileName = "ClaimEntry.xml";
            if (!File.Exists(DictionariesUtil.filePath))
            {
                // The fallback path is checked again below, so the warning branch runs only when
                // neither location holds the file.
                DictionariesUtil.filePath = Application.StartupPath + "\\Configuration\\ClaimEntry.xml";
            }
            if (!File.Exists(DictionariesUtil.filePath))
            {
                string str = "Can't load dictionaries. ClaimEntry.xml is not found";
                // When the file is missing, only a warning is shown and every dictionary keeps its
                // previous value, which may be null.
                HIPAAMessageBox.ShowWarning(str);
            }
            else
            {
                try
                {
                    // The DataSet is kept in the static DictionariesUtil.ds so that the
                    // LoadDictionary calls that follow can read tables from it.
                    DictionariesUtil.ds = new DataSet();
                    DictionariesUtil.ds.ReadXml(DictionariesUtil.filePath);
                }
                catch (Exception ex)
                {
                    string str = "Can't load dictionaries. Can't read ClaimEntry.xml. " + Environment.NewLine + ex.Message;
                    HIPAAMessageBox.ShowError(str);
                    // A read failure returns before any dictionary is loaded.
                    return;
                }
                // Table names don't always match the field names. For example, Modifier reads
                // "Modifiers", and ConditionCodes and FilingIndicatorCodes read the singular
                // names. Renaming a table in the XML means changing the string here.
                AdjustmentReason = DictionariesUtil.LoadDictionary("AdjustmentReason");
                AdmissionType = DictionariesUtil.LoadDictionary("AdmissionType");
                AdmissionSource = DictionariesUtil.LoadDictionary("AdmissionSource");
                AmountQualifierCode = DictionariesUtil.LoadDictionary("AmountQualifierCode");
                ConditionCodes = DictionariesUtil.LoadDictionary("ConditionCode");
                // Codesets are created only once per process, so later constructions reuse them.
                if (Diagnosis == null)
                {
                    // Each Codeset is given its own new LogEntry instance.
                    Diagnosis = new Codeset("DIAGNOSIS", "Diagnosis codes", new LogEntry());
                }

                DTPCode = DictionariesUtil.LoadDictionary("DTPCode");
                EntityCode = DictionariesUtil.LoadDictionary("EntityCode");
                FacilityTypes = DictionariesUtil.LoadDictionary("FacilityTypes");
                FilingIndicatorCodes = DictionariesUtil.LoadDictionary("FilingIndicatorCode");
                IDCode = DictionariesUtil.LoadDictionary("IDCode");
                InfoReleaseCode = DictionariesUtil.LoadDictionary("InfoReleaseCode");
                Modifier = DictionariesUtil.LoadDictionary("Modifiers");
                OccurrenceCodes = DictionariesUtil.LoadDictionary("OccurrenceCodes");
                OccurrenceSpanCodes = DictionariesUtil.LoadDictionary("OccurrenceSpanCodes");
                PatientStatus = DictionariesUtil.LoadDictionary("PatientStatus");
                PlaceOfService = DictionariesUtil.LoadDictionary("PlaceOfService");
                if (ProcedureCodes == null)
                {
                    ProcedureCodes = new Codeset("ProcedureCodes", "Procedure codes", new LogEntry());
                }

                ProviderCode = DictionariesUtil.LoadDictionary("ProviderCode");
                ProviderTaxonomy = DictionariesUtil.LoadDictionary("ProviderTaxonomy");
                REFCode = DictionariesUtil.LoadDictionary("REFCode");
                RemarkCodes = DictionariesUtil.LoadDictionary("RemarkCodes");
                RelationshipCode = DictionariesUtil.LoadDictionary("RelationshipCode");
                ReportTypeCode = DictionariesUtil.LoadDictionary("ReportTypeCode");
                if (RevenueCodes == null)
                {
                    RevenueCodes = new Codeset("RevenueCodes", "Revenue Codes", new LogEntry());
                }

                ToothNumbering = DictionariesUtil.LoadDictionary("ToothNumbering");
                TreatmentCodes = DictionariesUtil.LoadDictionary("TreatmentCodes");
                if (ZipCodes == null)
                {
                    // ZipCodes uses the longer Codeset constructor, which also takes three column
                    // names.
                    ZipCodes = new Codeset("ZIPCodes", "Zip Codes", "ZipCode", "State", "City",
                        new LogEntry());
                }


                // The shared DataSet is released after loading; LoadDictionary cannot be used
                // after this point.
                if (DictionariesUtil.ds != null)
                {
                    DictionariesUtil.ds.Dispose();
                    DictionariesUtil.ds = null;
                }
            }
        }

        /// <summary>
        /// Refills an existing dictionary in place, so holders of the reference see the new
        /// contents; null inputs do nothing.
        /// </summary>
        internal static void ReloadDictionary(Dictionary<string, string> dictCommon, string strCodeSetName, DataSet dsCodesets)
        {
            try
            {
                // Null inputs return quietly with no message. A missing table, by contrast, shows
                // a warning.
                if (dsCodesets == null)
                {
                    return;
                }

                if (dictCommon == null)
                {
                    return;
                }

                if (!dsCodesets.Tables.Contains(strCodeSetName))
                {
                    string str = "Dictionary " + strCodeSetName + " not found!";
                    HIPAAMessageBox.ShowWarning(str);
                    return;
                }
                // A duplicate key in the table throws before the dictionary is changed.
                Dictionary<string, string> dictNew = new Dictionary<string, string>(dictCommon.Comparer);

                // Rows are read as column 0 for the key and column 1 for the value, both through
                // ToString, so a DBNull cell becomes an empty string. For example, rows
                // ("A","Alpha") and ("B","Beta") give two entries. The new dictionary uses the old
                // one's comparer, so keys match the same way after the reload.
                for (int i = 0; i < dsCodesets.Tables[strCodeSetName].Rows.Count; i++)
                {
                    string key = dsCodesets.Tables[strCodeSetName].Rows[i][0].ToString();
                    dictNew.Add(key, dsCodesets.Tables[strCodeSetName].Rows[i][1].ToString());
                }

                // The passed object is cleared and refilled instead of replaced, because assigning
                // a new dictionary to the parameter would not change the static field or any other
                // reference to it. Clearing happens only after every row has been added without
                // error, so a failed row leaves the old contents intact.
                dictCommon.Clear();
                foreach (KeyValuePair<string, string> pair in dictNew)
                {
                    dictCommon.Add(pair.Key, pair.Value);
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported in a message box and not rethrown, so callers get no
                // signal that the reload failed.
                LogEntry.MessageBoxWithError(ex);
            }
        }
    }
}
