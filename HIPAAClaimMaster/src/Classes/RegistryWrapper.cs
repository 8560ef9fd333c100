/*
 * Builds the catalogue of settings keys for the program. Each instance registers every key with
 * its registry group through AddItem, which it inherits from RegistryUtil. The static constructor
 * creates two instances before any static member is used: one through the base's parameterless
 * constructor, and one that passes a named program hive. It then hands them to the base class's
 * _childInstance and _altChildInstance slots. Callers fetch them through GetRegistryWrapper and
 * GetAltRegistryWrapper. Both instances carry the same key list, because both constructors call
 * SetClaimMasterKeys.
 */
using System.Windows.Forms;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Defines every settings key the program uses and its registry group, and holds the main and
    /// alt-program instances.
    /// </summary>
    public class RegistryWrapper : RegistryUtil
    {
        /// <summary>
        /// Assigned once in the static constructor. Being readonly, no later code can swap the main
        /// instance that GetRegistryWrapper returns.
        /// </summary>
        private static readonly RegistryWrapper m_instance;
        /// <summary>
        /// Public and not readonly, so code outside this class can read or reassign the alt
        /// instance directly. GetAltRegistryWrapper returns whatever this field holds at the time
        /// of the call.
        /// </summary>
        public static RegistryWrapper m_instance_alt;

        /// <summary>
        /// Both instances are created once; the main instance becomes the child instance only when
        /// the running product is "HIPAA Claim Master", while the alt instance is always
        /// registered.
        /// </summary>
        static RegistryWrapper()
        {
            // Constructing the instance runs SetClaimMasterKeys. The full key list is therefore in
            // place before the instance is handed to the base class's child slot.
            m_instance = new RegistryWrapper();
            m_instance_alt = new RegistryWrapper("HIPAA Claim Master");
            // Application.ProductName comes from the running executable's assembly attributes.
            // Under any other product name, this class never sets _childInstance, but the main
            // instance is still created and returned by GetRegistryWrapper.
            if (Application.ProductName == "HIPAA Claim Master")
            {
                _childInstance = m_instance;
            }

            // Runs after the product check and does not depend on it.
            _altChildInstance = m_instance_alt;
        }

        /// <summary>
        /// Private, so only the static constructor can create instances. The base class is
        /// initialised through its parameterless constructor before the keys are added.
        /// </summary>
        private RegistryWrapper()
        {
            SetClaimMasterKeys();
        }

        /// <summary>
        /// programHive goes unchanged to the RegistryUtil constructor. The base is set up with that
        /// hive before SetClaimMasterKeys adds the keys.
        /// </summary>
        private RegistryWrapper(string programHive)
            : base(programHive)
        {
            SetClaimMasterKeys();
        }

        /// <summary>
        /// Registers each key by name with its group and an initial value. The value is null for
        /// every AddItem call except the dashboard address. A setting missing from this method is
        /// unknown to both instances, so a new key needs a line here.
        /// </summary>
        private void SetClaimMasterKeys()
        {
            // USED IN OPTIONS 837 GROUP
            AddItem("ProcessedFiles", "Options 837", null);
            // Directory keys sit in the "CommDir" group, not "Options 837", although they serve
            // the same feature.
            AddItem("ProcessedFilesDir", "CommDir", null);
            AddItem("Screen", "Options 837", null);
            AddItem("Print", "Options 837", null);
            AddItem("Image", "Options 837", null);
            AddItem("Shading", "Options 837", null);
            AddItem("ShadingScreen", "Options 837", null);
            AddItem("ShadingPaper", "Options 837", null);
            AddItem("ImageOutfileDir", "CommDir", null);
            AddItem("MultiImageFile", "Options 837", null);
            AddItem("ImageID", "Options 837", null);
            AddItem("AddTimeStampToFileName", "Options 837", null);
            AddItem("Addi", "Options 837", null);
            AddItem("COB", "Options 837", null);
            AddItem("ImageFormat", "Options 837", null);
            AddItem("ImageFolder", "Options 837", null);
            AddItem("ImageFolderHash", "Options 837", null);
            AddItem("Log", "Options 837", null);
            AddItem("RecordsOnlyInLog", "Options 837", null);
            AddItem("OutboxDir", "CommDir", null);
            AddItem("SequentialID", "Options 837", null);
            AddItem("TaxonomyIn24J", "Options 837", null);
            AddItem("MediCalNDC", "Options 837", null);
            AddItem("NoCalculatedValues", "Options 837", null);
            AddItem("chkDontPutSpeciality", "Options 837", null);
            AddItem("SuppressPOA", "Options 837", null);
            AddItem("SuppressProcICD", "Options 837", null);
            AddItem("PrintNTEinCMS", "Options 837", null);
            AddItem("PrintProcDescCMS", "Options 837", null);
            AddItem("NoPayToProviderInBox33CMS", "Options 837", null);
            AddItem("CopyBillProvToFacilityCMS", "Options 837", null);
            AddItem("ShowLoctionInBox32CMS", "Options 837", null);
            AddItem("OnlyDifferentLineProviders", "Options 837", null);
            AddItem("UB04ShowProcedureCodeDesc", "Options 837", null);
            AddItem("FacsimileMode", "Options 837", null);
            AddItem("ShowRevenueCodeDesc", "Options 837", null);
            AddItem("UseYYYY", "Options 837", null);
            AddItem("RemoveHeader", "Options 837", null);
            AddItem("Adjust24D", "Options 837", null);

            // The four AllowIllegal keys share the Options 837 group and differ only by their
            // final letter.
            AddItem("AllowIllegalF", "Options 837", null);
            AddItem("AllowIllegalN", "Options 837", null);
            AddItem("AllowIllegalR", "Options 837", null);
            AddItem("AllowIllegalT", "Options 837", null);

            // USED IN FORMS GROUP
            AddItem("AutoForm", "Forms", null);
            AddItem("DentalNoForm", "Forms", null);
            AddItem("Dental", "Forms", null);
            AddItem("ProfessionalNoForm", "Forms", null);
            AddItem("Professional", "Forms", null);
            AddItem("InstitutionalNoForm", "Forms", null);
            AddItem("Institutional", "Forms", null);
            AddItem("UB04Scale", "Forms", null);
            AddItem("ProfScale", "Forms", null);
            AddItem("ProfScale0212", "Forms", null);
            AddItem("DentScale", "Forms", null);
            AddItem("MarginLeft", "Forms", null);
            AddItem("MarginRight", "Forms", null);
            AddItem("MarginTop", "Forms", null);
            AddItem("MarginBottom", "Forms", null);
            AddItem("DestinationPayerinFld38", "Forms", null);
            AddItem("LeaveBox55Blank", "Forms", null);
            AddItem("LeaveBox57Blank", "Forms", null);
            AddItem("DoNotShowClaimFrequencyType", "Forms", null);

            // USED IN BOTH FORMS AND OPTIONS 837
            AddItem("InfoBar", "Options 837", null);
            // Although the heading says both forms and options use these four keys, they are
            // registered under Options 837 and are looked up there.
            AddItem("OutputMode", "Options 837", null);
            AddItem("LastDirectory", "Options 837", null);
            AddItem("PrinterName", "Options 837", null);

            // USED WITH SQLExport

            CommonDatabaseKeys();

            // USED IN ODBC GROUP

            AddItem("ClaimHeader", "Database Server", null);
            // The T-suffixed test counterparts of these two keys are registered in the test block
            // that follows.
            AddItem("ClaimDetail", "Database Server", null);

            // USED IN TEST ODBC GROUP

            AddItem("DSNT", "Database Test", null);
            AddItem("DatabaseT", "Database Test", null);
            AddItem("UsernameT", "Database Test", null);
            AddItem("PasswordT", "Database Test", null);
            AddItem("TypeT", "Database Test", null);
            // Port and direct-connection test keys are stored under "Database Server", not
            // "Database Test".
            AddItem("PortT", "Database Server", null);
            AddItem("DirectConnectionT", "Database Server", null);

            // Unlike PortT and DirectConnectionT, the test table names stay in the Database Test
            // group.
            AddItem("ClaimHeaderT", "Database Test", null);
            AddItem("ClaimDetailT", "Database Test", null);

            AddItem("TestedT", "Database Test", null);

            // The three code-table keys are in the Database Server group; they have no group of
            // their own.
            AddItem("CodeTable", "Database Server", null);
            AddItem("CodeField", "Database Server", null);
            AddItem("CodeDescription", "Database Server", null);


            // USED IN ADDI GROUP
            AddItem("ProfessionalAddI", "AddI", null);
            AddItem("InstitutionalAddI", "AddI", null);
            AddItem("DentalAddI", "AddI", null);
            AddItem("ReportingAddI", "AddI", null);


            // USED IN IMAGE INDEX GROUP
            AddItem("ImageIndex", "ImageIndex", null);
            AddItem("Mode", "ImageIndex", null);
            AddItem("CreateImageInfoFile", "ImageIndex", null);
            AddItem("ImageInfoDir", "ImageIndex", null);
            AddItem("WriteImageInfoRecord", "ImageIndex", null);
            AddItem("ImageIndexType", "ImageIndex", null);
            AddItem("ImageIndexDSN", "ImageIndex", null);
            AddItem("ImageIndexDatabase", "ImageIndex", null);
            AddItem("ImageIndexUsername", "ImageIndex", null);
            AddItem("ImageIndexPassword", "ImageIndex", null);
            AddItem("ImageIndexPort", "ImageIndex", null);
            AddItem("ImageIndexDirectConnection", "ImageIndex", null);
            AddItem("ImageIndexTable", "ImageIndex", null);


            // USED IN SQLEXPORT GROUP
            AddItem("ClaimFields", "SQLExport", null);
            AddItem("ClaimDetailFields", "SQLExport", null);
            AddItem("ClaimFieldsT", "SQLExport", null);
            AddItem("ClaimDetailFieldsT", "SQLExport", null);

            // USED IN 277 GROUP

            AddItem("ISA", "Create837", null);
            AddItem("GS", "Create837", null);
            AddItem("BHT", "Create837", null);
            AddItem("ReceiverName", "Create837", null);
            AddItem("CategoryDefault", "Create277", null);
            AddItem("StatusDefault", "Create277", null);
            // These two keys get a default when first created, unlike the other keys, which start
            // as null.
            AddItemWithDefaultValueOnCreation("chbxSplitClaimIfFileNameChanged","Create277","False");
            // The default is passed as the text "True", not as a boolean, in the same form as the
            // "False" default on the line before.
            AddItemWithDefaultValueOnCreation("chbxPopulateEmptyClaimsWithDefaults", "Create277", "True");

            // USED IN ExcelImport GROUP

            AddItem("ClaimFieldsImport", "ExcelImport", null);
            AddItem("ClaimDetailFieldsImport", "ExcelImport", null);
            AddItem("DefaultkeyValue", "ExcelImport", null);


            // USED IN Excel GROUP
            AddItem("ExcelHeaderFields", "Excel", null);

            AddItem("ExcelTableFields", "Excel", null);
            AddItem("SpreadsheetFormat", "Excel", null);
            AddItem("ExcelFiles", "Excel", null);
            AddItem("InSingleSheet", "Excel", null);
            AddItem("IsPatientAutoPopulate", "Excel", null);
            AddItem("IsPayerAutoPopulate", "Excel", null);
            AddItem("InProviderSheet", "Excel", null);
            AddItem("IsImportCompatible", "Excel", null);
            // The two dashboard keys form their own Dashboard group. DashboardAddress is the only
            // AddItem call in this method with a non-null initial value.
            AddItem("DashboardSetupFinished", "Dashboard", null);
            AddItem("DashboardAddress", "Dashboard", "http://127.0.0.1:5010");

        }

        /// <summary>
        /// Returns the main instance even when the product check in the static constructor did not
        /// register it as the child instance.
        /// </summary>
        public static RegistryWrapper GetRegistryWrapper()
        {
            return m_instance;
        }

        /// <summary>
        /// Returns the instance built with the named program hive, or whatever was later assigned
        /// to the public field.
        /// </summary>
        public static RegistryWrapper GetAltRegistryWrapper()
        {
            return m_instance_alt;
        }
    }
}
