/*
 * Builds the program's shared code lookup tables and publishes them through public static fields:
 * string-to-string dictionaries for the small code lists, and Codeset objects for diagnosis,
 * procedure, revenue and ZIP codes. Each constructor leads to Init, the file constructor only
 * after it has found and read its XML file into the shared DictionariesUtil.ds dataset. Init stops
 * unless foundFile is true, then fills every field, partly through the inherited
 * LoadDictionaryWithMenuItem and partly from literal entries, disposes the dataset and passes the
 * menu parent to SetMenuItems. SetProcedureCodes is static but loads through the instance saved in
 * _itemDict, so an instance must have passed the foundFile check before it is called. Because the
 * fields are static, each successful Init replaces the tables set by any earlier one.
 */
using CodeSets;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using HIPAABase;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Derives from DictionariesWithCodeSets and uses its foundFile flag,
    /// LoadDictionaryWithMenuItem loader, _menuItemsNames list and SetMenuItems method. Every
    /// lookup result goes into a static field, so an instance exists only to run the loading and to
    /// serve as the loader that static SetProcedureCodes calls through _itemDict.
    /// </summary>
    public class Dictionaries : CodeSets.DictionariesWithCodeSets
    {
        /// <summary>
        /// Each Dictionary field maps a code to its display text and uses the default comparer, so
        /// lookups are exact, case-sensitive string matches: "un" does not find "UN", and "01" does
        /// not find "1". Fields that Init fills through the loader take whatever it returns, while
        /// the literal tables further down are created new on each Init.
        /// </summary>
        public static Dictionary<string, string> AdjustmentReason;
        public static Dictionary<string, string> AdjustmentReasonGroup;
        public static Dictionary<string, string> AdmissionSource;
        public static Dictionary<string, string> AdmissionType;
        public static Dictionary<string, string> AmountQualifierCode;
        public static Dictionary<string, string> AttachmentReportTypeCode;
        public static Dictionary<string, string> CertificationTypeCode;
        public static Dictionary<string, string> CommCode;
        public static Dictionary<string, string> ClaimStatusCategory;
        public static Dictionary<string, string> ClaimStatusCode;
        public static Dictionary<string, string> DTPCode;
        public static Dictionary<string, string> DelayReasonCode;
        /// <summary>
        /// Codeset fields hold the tables that get a menu click handler that opens
        /// FrmProcedureCodes (Diagnosis, ProcedureCodes, RevenueCodes), plus ZipCodes, which Init
        /// builds directly with a Codeset constructor.
        /// </summary>
        public static Codeset Diagnosis;
        public static Dictionary<string, string> DrugQualifiers;
        public static Dictionary<string, string> FacilityTypeCode;
        public static Dictionary<string, string> FilingCode;
        public static Dictionary<string, string> FilingIndicatorCode;
        public static Dictionary<string, string> EntityCode;
        public static Dictionary<string, string> GenderCode;
        public static Dictionary<string, string> MaritalStatus;
        public static Dictionary<string, string> IDCode;
        public static Dictionary<string, string> InfoReleaseCode;
        public static Dictionary<string, string> PatternCode;
        public static Dictionary<string, string> PatientLocationCode;
        public static Dictionary<string, string> PaymentMethod;
        public static Dictionary<string, string> PricingCode;
        public static Codeset ProcedureCodes;
        public static Dictionary<string, string> PrognosisCode;
        public static Dictionary<string, string> ProviderCode;
        public static Dictionary<string, string> ProviderTaxonomy;
        public static Dictionary<string, string> REFCode;
        public static Dictionary<string, string> RelationshipCode;
        public static Dictionary<string, string> RemarkCodes;
        public static Codeset RevenueCodes;
        public static Dictionary<string, string> SignatureSource;
        public static Dictionary<string, string> SubluxationCode;
        public static Dictionary<string, string> ToothNumbering;
        public static Dictionary<string, string> UnitCode;
        public static Dictionary<string, string> YesNo;
        public static Dictionary<string, string> PayerResponsibility;
        public static Dictionary<string, string> InsuranceType;
        public static Dictionary<string, string> FillingIndicator;
        public static Dictionary<string, string> PatientIdQualifier;
        public static Dictionary<string, string> AssignmentOfBenefit;
        public static Dictionary<string, string> ReleaseOfPatientInformation;
        public static Dictionary<string, string> ProviderAcceptsAssignment;
        public static Dictionary<string, string> ProcedureCode;
        public static Dictionary<string, string> UnitQualifier;
        public static Dictionary<string, string> TransportReasonCode;
        public static Dictionary<string, string> AmbulanceTransportReasonCode;
        public static Dictionary<string, string> PriceIndicator;
        public static Dictionary<string, string> DMECertificationType;
        public static Dictionary<string, string> PricingMethodology;
        public static Dictionary<string, string> RejectionReason;
        public static Dictionary<string, string> PolicyCompliance;
        public static Dictionary<string, string> Exception;
        public static Codeset ZipCodes;
        public static Dictionary<string, string> PatientType;
        public static Dictionary<string, string> PlaceOfService;
        public static Dictionary<string, string> SubmitReason;
        public static Dictionary<string, string> SpecialProgramCode;
        public static Dictionary<string, string> ReportTransmissionCode;
        public static Dictionary<string, string> PatientSignatureCode;
        public static Dictionary<string, string> AmbulanceConditionCode;
        public static Dictionary<string, string> HomeBoundCondition;
        public static Dictionary<string, string> PatientConditionInfo;
        public static Dictionary<string, string> ActionCode;
        public static Dictionary<string, string> ReceiverStatusEntityType;
        public static Dictionary<string, string> BillingProviderStatusEntityType;
        public static Dictionary<string, string> ClaimStatusEntityType;
        public static Dictionary<string, string> LineLevelEntityType;
        /// <summary>
        /// The instance that last got past the foundFile check in Init. SetProcedureCodes is static
        /// and calls LoadDictionaryWithMenuItem on this object, so it stays null, and that call
        /// fails, until some Init has run past its first line.
        /// </summary>
        private static Dictionaries _itemDict;
        
        



        /// <summary>
        /// Passes the log, the "code_sets2.htm" file name and true to the base constructor, then
        /// runs Init with the menu parent. Init does nothing if foundFile is false at that point.
        /// </summary>
        public Dictionaries(ToolStripMenuItem parentMenuItem) : base(Log.GetLog(), "code_sets2.htm", true)
        {
            Init(parentMenuItem);
        }
        /// <summary>
        /// Runs only when foundFile is true. It fills the static fields in a fixed order and only
        /// afterwards disposes the shared dataset and builds menus. A null parentMenuItem, as
        /// passed by the parameterless and file constructors, skips creating the menu-item list
        /// here.
        /// </summary>
        private void Init(ToolStripMenuItem parentMenuItem)
        {
            // An early return leaves every static field, and _itemDict, as an earlier Init left
            // them, or null if none has run.
            if (!foundFile) return;
            // Must come before SetProcedureCodes further down, which loads through _itemDict.
            _itemDict = this;
            // _menuItemsNames is set to a fresh list only when a menu parent exists. Without one,
            // the list keeps whatever value it already had.
            if (parentMenuItem != null)
            {
                _menuItemsNames = new List<ToolStripMenuItem>();
            }
            AdjustmentReason = LoadDictionaryWithMenuItem("AdjustmentReason", "Adjustment Reason");
            AdjustmentReasonGroup = LoadDictionaryWithMenuItem("AdjustmentReasonGroup", "Adjustment Reason Group");
            AdmissionSource = LoadDictionaryWithMenuItem("AdmissionSource", "Admission Source");
            AdmissionType = LoadDictionaryWithMenuItem("AdmissionType", "Admission Type");
            AmountQualifierCode = LoadDictionaryWithMenuItem("AmountQualifierCode", "Amount Qualifier Codes");
            AttachmentReportTypeCode = LoadDictionaryWithMenuItem("AttachmentReportTypeCode", "Attachment Report Type");
            CertificationTypeCode = LoadDictionaryWithMenuItem("CertificationTypeCode", "Certification Type");
            CommCode = LoadDictionaryWithMenuItem("CommCode", "Communication Codes");
            ClaimStatusCategory = LoadDictionaryWithMenuItem("ClaimStatusCategory", "Claim Status Categories");
            ClaimStatusCode = LoadDictionaryWithMenuItem("ClaimStatusCode", "Claim Status Codes");
            DelayReasonCode = LoadDictionaryWithMenuItem("DelayReasonCode", "Delay Reason Codes");
            // The loader gets a callback and a flag (true here, false for revenue and procedure
            // codes). The lambda reads the static Diagnosis field when the menu item is clicked,
            // not when it is created, so it sees the value assigned on this line.
            Diagnosis = _itemDict.LoadDictionaryWithMenuItem("DIAGNOSIS", "Diagnosis Codes", () => { MenuCodesClicked(Diagnosis); }, true);
            // Hands the same Codeset object to the claim entry side, so both refer to one
            // instance. A later Init reassigns both.
            HIPAAClaimEntry.Classes.DictionariesEntry.Diagnosis = Diagnosis;
            DTPCode = LoadDictionaryWithMenuItem("DTPCode", "DTP Codes");
            DrugQualifiers = LoadDictionaryWithMenuItem("DrugQualifier", "Drug Qualifiers");
            FacilityTypeCode = LoadDictionaryWithMenuItem("FacilityTypeCode", "Facility Type");
            FilingCode = LoadDictionaryWithMenuItem("FilingCode", "Filing Codes");
            FilingIndicatorCode = LoadDictionaryWithMenuItem("FilingIndicatorCode", "Filing Indicator Codes");
            EntityCode = LoadDictionaryWithMenuItem("EntityCode", "Entity Codes");
            GenderCode = LoadDictionaryWithMenuItem("GenderCode", "Gender");
            MaritalStatus = LoadDictionaryWithMenuItem("MaritalStatus", "Marital Status");
            IDCode = LoadDictionaryWithMenuItem("IDCode", "ID Codes");
            InfoReleaseCode = LoadDictionaryWithMenuItem("InfoReleaseCode", "Info Release");
            PatternCode = LoadDictionaryWithMenuItem("PatternCode", "Pattern Codes");
            PatientLocationCode = LoadDictionaryWithMenuItem("PatientLocationCode", "Patient Location");
            PaymentMethod = LoadDictionaryWithMenuItem("PaymentMethod", "Payment Method");
            PricingCode = LoadDictionaryWithMenuItem("PricingCode", "Pricing Codes");
            // Procedure codes are loaded through the static helper so that other code can reload
            // them later from a different table with the same field-name and publishing rules.
            SetProcedureCodes();
            PrognosisCode = LoadDictionaryWithMenuItem("PrognosisCode", "Prognosis Codes");
            ProviderCode = LoadDictionaryWithMenuItem("ProviderCode", "Provider Codes");
            ProviderTaxonomy = LoadDictionaryWithMenuItem("ProviderTaxonomy", "Provider Taxonomy");
            REFCode = LoadDictionaryWithMenuItem("REFCode", "REF Codes");
            RelationshipCode = LoadDictionaryWithMenuItem("RelationshipCode", "Relationship");
            RemarkCodes = LoadDictionaryWithMenuItem("RemarkCodes", "Remark Codes");
            // As with Diagnosis, the click lambda reads RevenueCodes at click time and opens the
            // codes form for whatever that field then holds.
            RevenueCodes = _itemDict.LoadDictionaryWithMenuItem("RevenueCodes", "Revenue Codes", () => { MenuCodesClicked(RevenueCodes); }, false);
            SignatureSource = LoadDictionaryWithMenuItem("SignatureSource", "Signature Source");
            SubluxationCode = LoadDictionaryWithMenuItem("SubluxationCode", "Subluxation Codes");
            ToothNumbering = LoadDictionaryWithMenuItem("ToothNumbering", "Tooth Numbering");
            UnitCode = LoadDictionaryWithMenuItem("UnitCode", "Unit Codes");
            // If the loader yields null for this table, an empty dictionary is used, so the three
            // units below are always present.
            if (UnitCode == null) UnitCode = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException on a key that is already present. The loaded
            // UnitCode table therefore must not already contain UN, F2 or MJ, or Init stops here
            // and none of the later fields are set.
            UnitCode.Add("UN", "Unit");
            UnitCode.Add("F2", "International Unit");
            UnitCode.Add("MJ", "Minutes");
            YesNo = LoadDictionaryWithMenuItem("YesNo", "Yes/No Codes");

            // From here on the tables are literal and are rebuilt on each Init, replacing the
            // previous instance. Because Add throws on a duplicate key, every key within one table
            // must stay unique.
            PayerResponsibility = new Dictionary<string, string>();
            PayerResponsibility.Add("P", "Primary");
            PayerResponsibility.Add("S", "Secondary");
            PayerResponsibility.Add("T", "Tertiary");
            PayerResponsibility.Add("A", "Payer Responsibility Four");
            PayerResponsibility.Add("B", "Payer Responsibility Five");
            PayerResponsibility.Add("C", "Payer Responsibility Six");
            PayerResponsibility.Add("D", "Payer Responsibility Seven");
            PayerResponsibility.Add("E", "Payer Responsibility Eight");
            PayerResponsibility.Add("F", "Payer Responsibility Nine");
            PayerResponsibility.Add("G", "Payer Responsibility Ten");
            PayerResponsibility.Add("H", "Payer Responsibility Eleven");
            PayerResponsibility.Add("U", "Unknown");

            InsuranceType = new Dictionary<string, string>();
            InsuranceType.Add("12", "Medicare Secondary Working Aged Beneficiary");
            InsuranceType.Add("13", "Medicare Secondary End-Stage Renal Disease Beneficiary ");
            InsuranceType.Add("14", "Medicare Secondary, No-fault Insurance ");
            InsuranceType.Add("15", "Medicare Secondary Worker's Compensation");
            InsuranceType.Add("16", "Medicare Secondary Pubic Health Service");
            InsuranceType.Add("41", "Medicare Secondary Black Lung");
            InsuranceType.Add("42", "Medicare Secondary Veteran's Administration");
            InsuranceType.Add("43", "Medicare Secondary Disabled Beneficiary Under Age 65");
            InsuranceType.Add("47", "Medicare Secondary, Other Liability Insurance is Primary");

            // Built separately from the FilingIndicatorCode table that the loader fills above. The
            // two fields are distinct objects, and this one is always these fixed entries.
            FillingIndicator = new Dictionary<string, string>();
            FillingIndicator.Add("09", "Self-pay");
            FillingIndicator.Add("10", "Central Certification");
            FillingIndicator.Add("11", "Other Non-Federal Programs");
            FillingIndicator.Add("12", "Preferred Provider Organization");
            FillingIndicator.Add("13", "Point of Service");
            FillingIndicator.Add("14", "Exclusive Provider Organization");
            FillingIndicator.Add("15", "Indemnity Insurance");
            FillingIndicator.Add("16", "Health Maintenance Organization Medicare Risk");
            FillingIndicator.Add("17", "Dental Maintenance Organization");
            FillingIndicator.Add("AM", "Automobile Medical");
            FillingIndicator.Add("BL", "Blue Cross/Blue Shield");
            FillingIndicator.Add("CH", "Champus");
            FillingIndicator.Add("CI", "Commercial Insurance Co.");
            FillingIndicator.Add("DS", "Disability");
            FillingIndicator.Add("FI", "Federal Employees Program");
            FillingIndicator.Add("HM", "Health Maintenance Organization");
            FillingIndicator.Add("LI", "Liability");
            FillingIndicator.Add("MA", "Medicare Part A");
            FillingIndicator.Add("MB", "Medicare Part B");
            FillingIndicator.Add("MC", "Medicaid");
            FillingIndicator.Add("MH", "Managed Care Non-HMO");
            FillingIndicator.Add("OF", "Other Federal Program");
            FillingIndicator.Add("SA", "Self-administered Group");
            FillingIndicator.Add("TV", "Title V");
            FillingIndicator.Add("VA", "Veterans Affairs Plan");
            FillingIndicator.Add("WC", "Workers’ Compensation Health Claim");
            FillingIndicator.Add("ZZ", "Mutually Defined");

            PatientIdQualifier = new Dictionary<string, string>();
            PatientIdQualifier.Add("PI", "Payor ID");
            PatientIdQualifier.Add("XV", "Health Care Financing Administration Plan ID");

            AssignmentOfBenefit = new Dictionary<string, string>();
            AssignmentOfBenefit.Add("Y", "yes");
            AssignmentOfBenefit.Add("N", "No");
            AssignmentOfBenefit.Add("W", "Not applicable");

            ReleaseOfPatientInformation = new Dictionary<string, string>();
            ReleaseOfPatientInformation.Add("I", "Informed Consent to Release Medical Information");
            ReleaseOfPatientInformation.Add("Y", "Provider Signed Statement Permitting to Release Data");
            ReleaseOfPatientInformation.Add("N", "Provider is Not Allowed to Release Data");
            ReleaseOfPatientInformation.Add("A", "Appropriate Release of Information on File");
            ReleaseOfPatientInformation.Add("M", "The Provider has Limited to Release Data");
            ReleaseOfPatientInformation.Add("O", "On file at Payor or at Plan Sponsor");

            ProviderAcceptsAssignment = new Dictionary<string, string>();
            ProviderAcceptsAssignment.Add("A", "Assigned");
            ProviderAcceptsAssignment.Add("B", "Assignment Accepted on Clinical Lab Services Only");
            ProviderAcceptsAssignment.Add("C", "Not Assigned");
            ProviderAcceptsAssignment.Add("P", "Patient Refuses to Assign Benefits");

            // Qualifiers for procedure code systems, kept apart from the ProcedureCodes Codeset,
            // which holds the codes themselves.
            ProcedureCode = new Dictionary<string, string>();
            ProcedureCode.Add("AD", "American Dental Association Codes");
            ProcedureCode.Add("ER", "Jurisdiction Specific Procedure and Supply Codes");
            ProcedureCode.Add("HC", "Procedural Code");
            ProcedureCode.Add("IV", "Product/Service Code");
            ProcedureCode.Add("WK", "Advanced Billing Concepts Codes");
            ProcedureCode.Add("F2", "International Unit");
            ProcedureCode.Add("ZZ", "Mutually Defined");

            // Same UN, F2 and MJ entries as those appended to UnitCode, plus DA, in a separate
            // dictionary, so changes to one do not affect the other.
            UnitQualifier = new Dictionary<string, string>();
            UnitQualifier.Add("UN", "Unit");
            UnitQualifier.Add("F2", "International Unit");
            UnitQualifier.Add("MJ", "Minutes");
            UnitQualifier.Add("DA", "Days");

            TransportReasonCode = new Dictionary<string, string>();
            TransportReasonCode.Add("R", "Return Trip");
            TransportReasonCode.Add("T", "Transfer Trip");
            TransportReasonCode.Add("X", "Round Trip");
            TransportReasonCode.Add("I", "Initial Trip");

            AmbulanceTransportReasonCode = new Dictionary<string, string>();
            AmbulanceTransportReasonCode.Add("A", "Patient was transported to nearest facility for care");
            AmbulanceTransportReasonCode.Add("B", "Patient was transported for the benefit of preferred physician");
            AmbulanceTransportReasonCode.Add("C", "Patient was transported for the nearness of family members");
            AmbulanceTransportReasonCode.Add("D", "Patient was transported for the care of a specialist");
            AmbulanceTransportReasonCode.Add("E", "Patient transferred to rehabilitation facility");

            PriceIndicator = new Dictionary<string, string>();
            PriceIndicator.Add("1", "Weekly");
            PriceIndicator.Add("4", "Monthly");
            PriceIndicator.Add("6", "Daily");

            DMECertificationType = new Dictionary<string, string>();
            DMECertificationType.Add("I", "Initial");
            DMECertificationType.Add("R", "Renewal");
            DMECertificationType.Add("S", "Revised");

            PricingMethodology = new Dictionary<string, string>();
            PricingMethodology.Add("00", "Zero Pricing");
            PricingMethodology.Add("01", "Priced as Billed at 100%");
            PricingMethodology.Add("02", "Priced at the Standard Fee Schedule");
            PricingMethodology.Add("03", "Priced at a Contractual Percentage");
            PricingMethodology.Add("04", "Bundled Pricing");
            PricingMethodology.Add("05", "Peer Review Pricing");
            PricingMethodology.Add("06", "Per Diem Pricing");
            PricingMethodology.Add("07", "Flat Rate Pricing");
            PricingMethodology.Add("08", "Combination pricing");
            PricingMethodology.Add("09", "Maternity Pricing");
            PricingMethodology.Add("10", "Other Pricing");
            PricingMethodology.Add("11", "Lower of Cost");
            PricingMethodology.Add("12", "Ratio of Cost");
            PricingMethodology.Add("13", "Cost Reimbursed");
            PricingMethodology.Add("14", "Adjustment Pricing");

            RejectionReason = new Dictionary<string, string>();
            RejectionReason.Add("T1", "Can not Identify Provider as TPO");
            RejectionReason.Add("T2", "Can not Identify Payer as TPO");
            RejectionReason.Add("T3", "Can not Identify Insured as TPO");
            RejectionReason.Add("T4", "Payer Name or Identifier Missing");
            RejectionReason.Add("T5", "Certification Information Missing");
            RejectionReason.Add("T6", "Claim does not contain enoght information for repricing");

            PolicyCompliance = new Dictionary<string, string>();
            PolicyCompliance.Add("1", "Procedure Followed");
            PolicyCompliance.Add("2", "Not Followed");
            PolicyCompliance.Add("3", "Not Medically Necessary");
            PolicyCompliance.Add("4", "Not Followed Other");
            PolicyCompliance.Add("5", "Emergency Admit to Non Network Hospital");

            Exception = new Dictionary<string, string>();
            Exception.Add("1", "Non-Network Professional Provider in Network Hospital");
            Exception.Add("2", "Emergency Care");
            Exception.Add("3", "Services or Specialist not in Network");
            Exception.Add("4", "Out of Service Area");
            Exception.Add("5", "State Mandates");
            Exception.Add("6", "Other");

            // Built directly rather than through LoadDictionaryWithMenuItem, so no menu click
            // handler is attached by this line. The arguments name the table, its title, three
            // column names (ZipCode, State, City), the shared log and a false flag.
            ZipCodes = new Codeset("ZIPCodes", "Zip Codes", "ZipCode", "State", "City", DictionariesUtil._log, false);

            PatientType = new Dictionary<string, string>();
            PatientType.Add("II", "Standard Unique Health ID for each Individual in the USA");
            PatientType.Add("MI", "Member Identification Number");
            PatientType.Add("ZZ", "Mutually Defined");


            // Single-digit codes are keyed without a leading zero ("1", "3" … "9"). Because
            // matching is by exact string, a lookup must use the same form, for example "9" and
            // not "09".
            PlaceOfService = new Dictionary<string, string>();
            PlaceOfService.Add("1", "Pharmacy");
            PlaceOfService.Add("3", "School");
            PlaceOfService.Add("4", "Homeless Shelter");
            PlaceOfService.Add("5", "Indian Health Service Free-standing Facility");
            PlaceOfService.Add("6", "Indian Health Service Provider-based Facility");
            PlaceOfService.Add("7", "Tribal 638 Free-standing Facility");
            PlaceOfService.Add("8", "Tribal 638 Provider-based Facility");
            PlaceOfService.Add("9", "Prison/Correctional Facility");
            PlaceOfService.Add("11", "Office");
            PlaceOfService.Add("12", "Home");
            PlaceOfService.Add("13", "Assisted Living Facility");
            PlaceOfService.Add("14", "Group Home");
            PlaceOfService.Add("15", "Mobile Unit");
            PlaceOfService.Add("16", "Temporary Lodging");
            PlaceOfService.Add("17", "Walk-in Retail Health Clinic");
            PlaceOfService.Add("20", "Urgent Care Facility");
            PlaceOfService.Add("21", "Inpatient Hospital");
            PlaceOfService.Add("22", "Outpatient Hospital");
            PlaceOfService.Add("23", "Emergency Room - Hospital");
            PlaceOfService.Add("24", "Ambulatory Surgical Center");
            PlaceOfService.Add("25", "Birthing Center");
            PlaceOfService.Add("26", "Military Treatment Facility");
            PlaceOfService.Add("31", "Skilled Nursing Facility");
            PlaceOfService.Add("32", "Nursing Facility");
            PlaceOfService.Add("33", "Custodial Care Facility");
            PlaceOfService.Add("34", "Hospice");
            PlaceOfService.Add("41", "Ambulance - Land");
            PlaceOfService.Add("42", "Ambulance - Air or Water");
            PlaceOfService.Add("49", "Independent Clinic");
            PlaceOfService.Add("50", "Federally Qualified Health Center");
            PlaceOfService.Add("51", "Inpatient Psychiatric Facility");
            PlaceOfService.Add("52", "Psychiatric Facility-Partial Hospitalization");
            PlaceOfService.Add("53", "Community Mental Health Center");
            PlaceOfService.Add("54", "Intermediate Care Facility/Mentally Retarded");
            PlaceOfService.Add("55", "Residential Substance Abuse Treatment Facility");
            PlaceOfService.Add("56", "Psychiatric Residential Treatment Center");
            PlaceOfService.Add("57", "Non-residential Substance Abuse Treatment Facility");
            PlaceOfService.Add("60", "Mass Immunization Center");
            PlaceOfService.Add("61", "Comprehensive Inpatient Rehabilitation Facility");
            PlaceOfService.Add("62", "Comprehensive Outpatient Rehabilitation Facility");
            PlaceOfService.Add("65", "End-Stage Renal Disease Treatment Facility");
            PlaceOfService.Add("71", "Public Health Clinic");
            PlaceOfService.Add("72", "Rural Health Clinic");
            PlaceOfService.Add("81", "Independent Laboratory");
            PlaceOfService.Add("99", "Other Place of Service");

            // The keys are inserted in the order 1, 7, 8, 6, and code that lists these entries
            // should not rely on numeric order.
            SubmitReason = new Dictionary<string, string>();
            SubmitReason.Add("1", "Original");
            SubmitReason.Add("7", "Replacement");
            SubmitReason.Add("8", "Void");
            SubmitReason.Add("6", "Corrected");

            SpecialProgramCode = new Dictionary<string, string>();
            SpecialProgramCode.Add("01", "Early & Periodic Screening, Diagnosis, and Treatment");
            SpecialProgramCode.Add("02", "Physically Handicapped Children's Program");
            SpecialProgramCode.Add("03", "Special Federal Funding");
            SpecialProgramCode.Add("05", "Disability");
            SpecialProgramCode.Add("07", "Induced Abortion - Danger to Life");
            SpecialProgramCode.Add("08", "Induced Abortion - Rape or Incest");
            SpecialProgramCode.Add("09", "Second Opinion or Surgery");

            ReportTransmissionCode = new Dictionary<string, string>();
            ReportTransmissionCode.Add("AB", "Previously Submitted to Payer");
            ReportTransmissionCode.Add("AD", "Certification Included in this Claim");
            ReportTransmissionCode.Add("AF", "Narrative Segment Included in this Claim");
            ReportTransmissionCode.Add("AG", "No Documentation is Required");
            ReportTransmissionCode.Add("AA", "Available on Request at Provider Site");
            ReportTransmissionCode.Add("BM", "By Mail");
            ReportTransmissionCode.Add("EL", "Electronically Only");
            ReportTransmissionCode.Add("EM", "E-Mail");
            ReportTransmissionCode.Add("FX", "By Fax");
            ReportTransmissionCode.Add("FT", "File Transfer");
            ReportTransmissionCode.Add("NS", "Not Specified");

            PatientSignatureCode = new Dictionary<string, string>();
            PatientSignatureCode.Add("P", "Signature Generated by Provider");
            PatientSignatureCode.Add("B", "Signature On File");
            PatientSignatureCode.Add("C", "Signed HCFA-15000 Form on File");
            PatientSignatureCode.Add("M", "Signed Authorization Form on File");
            PatientSignatureCode.Add("S", "Signature Authorization Form on File");

            AmbulanceConditionCode = new Dictionary<string, string>();
            AmbulanceConditionCode.Add("01", "Patient was admitted to a hospital");
            AmbulanceConditionCode.Add("02", "Patient was bed confined before the ambulance service");
            AmbulanceConditionCode.Add("03", "Patient was bed confined after the ambulance service");
            AmbulanceConditionCode.Add("04", "Patient was moved by stretcher");
            AmbulanceConditionCode.Add("05", "Patient was unconscious or in shock");
            AmbulanceConditionCode.Add("06", "Patient was transported in an emergency situation");
            AmbulanceConditionCode.Add("07", "Patient had to be physically restrained");
            AmbulanceConditionCode.Add("08", "Patient had visible hemorrhaging");
            AmbulanceConditionCode.Add("09", "Ambulance service was medically necessary");
            AmbulanceConditionCode.Add("12", "Patient is confined to a bed or chair");
            AmbulanceConditionCode.Add("60", "Transportation Was To the Nearest Facility");
            AmbulanceConditionCode.Add("38", "Certification signed by the physician is on file at the supplier’s office");
            AmbulanceConditionCode.Add("ZV", "Replacement Item");

            HomeBoundCondition = new Dictionary<string, string>();
            HomeBoundCondition.Add("AV", "Available - Not Used");
            HomeBoundCondition.Add("NU", "Not Used");
            HomeBoundCondition.Add("S2", "Under Treatment");
            HomeBoundCondition.Add("ST", "New Services Requested");

            PatientConditionInfo = new Dictionary<string, string>();
            PatientConditionInfo.Add("L1", "General Standard of 20 Degree ");
            PatientConditionInfo.Add("L2", "Replacement Due to Loss or Theft");
            PatientConditionInfo.Add("L3", " Replacement Due to Breakage or Damage");
            PatientConditionInfo.Add("L4", "Replacement Due to Patient Preference");
            PatientConditionInfo.Add("L5", "Replacement Due to Medical Reason");

            ActionCode = new Dictionary<string, string>();
            ActionCode.Add("WQ", "Accept");
            ActionCode.Add("U", "Reject");

            // Entity-type lists for status reporting. Each list is its own dictionary, and a code
            // that appears in several of them (such as "40" or "PR") is repeated rather than
            // shared.
            ReceiverStatusEntityType = new Dictionary<string, string>();
            ReceiverStatusEntityType.Add("36", "Employer");
            ReceiverStatusEntityType.Add("40", "Receiver");
            ReceiverStatusEntityType.Add("41", "Submitter");
            ReceiverStatusEntityType.Add("AY", "Clearinghouse");
            ReceiverStatusEntityType.Add("PR", "Payer");

            BillingProviderStatusEntityType = new Dictionary<string, string>();
            BillingProviderStatusEntityType.Add("6", "Employer");
            BillingProviderStatusEntityType.Add("40", "Receiver");
            BillingProviderStatusEntityType.Add("41", "Submitter");
            BillingProviderStatusEntityType.Add("77", "Service Location");
            BillingProviderStatusEntityType.Add("82", "Rendering Provider");
            BillingProviderStatusEntityType.Add("85", "Billing Provider");
            BillingProviderStatusEntityType.Add("87", "Pay-to Provider");
            BillingProviderStatusEntityType.Add("AY", "Clearinghouse");
            BillingProviderStatusEntityType.Add("PR", "Payer");

            // The same 25 entries also open LineLevelEntityType below, but they are added
            // separately, so editing one table does not change the other.
            ClaimStatusEntityType = new Dictionary<string, string>();
            ClaimStatusEntityType.Add("03", "Dependent");
            ClaimStatusEntityType.Add("1P", "Provider");
            ClaimStatusEntityType.Add("1Z", "Home Health Care");
            ClaimStatusEntityType.Add("40", "Receiver");
            ClaimStatusEntityType.Add("41", "Submitter");
            ClaimStatusEntityType.Add("71", "Attending Physician");
            ClaimStatusEntityType.Add("72", "Operating Physician");
            ClaimStatusEntityType.Add("73", "Other Physician");
            ClaimStatusEntityType.Add("77", "Service Location");
            ClaimStatusEntityType.Add("82", "Rendering Provider");
            ClaimStatusEntityType.Add("85", "Billing Provider");
            ClaimStatusEntityType.Add("87", "Pay - to Provider");
            ClaimStatusEntityType.Add("DK", "Ordering Physician");
            ClaimStatusEntityType.Add("DN", "Referring Provider");
            ClaimStatusEntityType.Add("DQ", "Supervising Physician");
            ClaimStatusEntityType.Add("FA", "Facility");
            ClaimStatusEntityType.Add("GB", "Other Insured");
            ClaimStatusEntityType.Add("HK", "Subscriber");
            ClaimStatusEntityType.Add("IL", "Insured or Subscriber");
            ClaimStatusEntityType.Add("LI", "Independent Lab");
            ClaimStatusEntityType.Add("MSC", "Mammography Screening Center");
            ClaimStatusEntityType.Add("PR", "Payer");
            ClaimStatusEntityType.Add("PRP", "Primary Payer");
            ClaimStatusEntityType.Add("QB", "Purchase Service Provider");
            ClaimStatusEntityType.Add("QC", "Patient");

            // Holds the 25 claim-level entries in the same order, then five line-level ones (QD,
            // SEP, TL, TTP, TU), for 30 in all.
            LineLevelEntityType = new Dictionary<string, string>();
            LineLevelEntityType.Add("03", "Dependent");
            LineLevelEntityType.Add("1P", "Provider");
            LineLevelEntityType.Add("1Z", "Home Health Care");
            LineLevelEntityType.Add("40", "Receiver");
            LineLevelEntityType.Add("41", "Submitter");
            LineLevelEntityType.Add("71", "Attending Physician");
            LineLevelEntityType.Add("72", "Operating Physician");
            LineLevelEntityType.Add("73", "Other Physician");
            LineLevelEntityType.Add("77", "Service Location");
            LineLevelEntityType.Add("82", "Rendering Provider");
            LineLevelEntityType.Add("85", "Billing Provider");
            LineLevelEntityType.Add("87", "Pay - to Provider");
            LineLevelEntityType.Add("DK", "Ordering Physician");
            LineLevelEntityType.Add("DN", "Referring Provider");
            LineLevelEntityType.Add("DQ", "Supervising Physician");
            LineLevelEntityType.Add("FA", "Facility");
            LineLevelEntityType.Add("GB", "Other Insured");
            LineLevelEntityType.Add("HK", "Subscriber");
            LineLevelEntityType.Add("IL", "Insured or Subscriber");
            LineLevelEntityType.Add("LI", "Independent Lab");
            LineLevelEntityType.Add("MSC", "Mammography Screening Center");
            LineLevelEntityType.Add("PR", "Payer");
            LineLevelEntityType.Add("PRP", "Primary Payer");
            LineLevelEntityType.Add("QB", "Purchase Service Provider");
            LineLevelEntityType.Add("QC", "Patient");
            LineLevelEntityType.Add("QD", "Responsible Party");
            LineLevelEntityType.Add("SEP", "Secondary Payer");
            LineLevelEntityType.Add("TL", "Testing Laboratory");
            LineLevelEntityType.Add("TTP", "Tertiary Payer");
            LineLevelEntityType.Add("TU", "Third Party Repricing Organization(TPO)");

            // By this point every loader call has run, so the dataset read by the file constructor
            // is released. Setting the field to null lets the null check skip the disposal on any
            // later Init.
            if (DictionariesUtil.ds != null)
            {
                DictionariesUtil.ds.Dispose();
                DictionariesUtil.ds = null;
            }
            // Called for every Init, including those with a null parent. What it does in that case
            // is up to the base class.
            SetMenuItems(parentMenuItem);
        }

        /// <summary>
        /// Picks the procedure-code table and loads it into ProcedureCodes. An argument that is not
        /// null or empty wins. Otherwise the registry value "CodeTable" is used if it is not null,
        /// or else "ProcedureCodes". Example: SetProcedureCodes("Custom") loads "Custom", while a
        /// call with no argument and no CodeTable entry loads "ProcedureCodes". It relies on
        /// _itemDict being set.
        /// </summary>
        public static void SetProcedureCodes(string tableNameToSet = "")
        {
            var regWrap = RegistryWrapper.GetRegistryWrapper();

            string tableName;

            if (!string.IsNullOrEmpty(tableNameToSet))
            {
                tableName = tableNameToSet;
            }
            else
                tableName = regWrap["CodeTable"] != null ? regWrap["CodeTable"].ToString() : "ProcedureCodes";
 
            // Each call replaces the static ProcedureCodes field. The click lambda reads that
            // field when clicked, so after a reload it opens the table loaded last.
            ProcedureCodes = _itemDict.LoadDictionaryWithMenuItem(tableName, "Procedure Codes", () => { MenuCodesClicked(ProcedureCodes); }, false);
            // Set to the fixed name regardless of which table tableName chose, so it differs from
            // the loaded table whenever an argument or the registry supplied another name.
            ProcedureCodes.DefaultTableName = "ProcedureCodes";
            // Column names come from two more registry values. Here, unlike the table name, an
            // empty string also falls back, to "CODE" and "DESCRIPTION".
            var codeField = regWrap.RegistryValue("CodeField");
            if (string.IsNullOrEmpty(codeField)) codeField = "CODE";
            var descField = regWrap.RegistryValue("CodeDescription");
            if (string.IsNullOrEmpty(descField)) descField = "DESCRIPTION";
            ProcedureCodes.SetFields(codeField, descField);
            // Publishes the new object to the claim entry side after its fields are set, so both
            // sides use the same configured instance.
            HIPAAClaimEntry.Classes.DictionariesEntry.ProcedureCodes = ProcedureCodes;
        }
        /// <summary>
        /// Click handler shared by the Codeset menu items. It opens FrmProcedureCodes for the given
        /// table as a modal dialog, so the call returns only after the form is closed.
        /// </summary>
        public static void MenuCodesClicked(Codeset codes)
        {
            try
            {
                FrmProcedureCodes frmCodes = new FrmProcedureCodes(codes, DictionariesUtil._log);
                frmCodes.ShowDialog();

            }
            catch (System.Exception ex)
            {
                DictionariesUtil._log.ErrorMessage(ex);
            }

        }

        /// <summary>
        /// Chains to the menu constructor with a null parent, so Init runs without creating a
        /// menu-item list.
        /// </summary>
        public Dictionaries() : this((ToolStripMenuItem)null) { }

        /// <summary>
        /// Loads from an XML file instead of the base class's own source. With loadCodeSet true it
        /// returns at once, leaving foundFile false and Init not run. With false, it searches for
        /// fileName in three folders in turn: the common application-data folder under HIPAASuite,
        /// the product name and Configuration; a fixed machine-wide folder with the same subpath;
        /// and Configuration beside the executable. The first existing path is read.
        /// </summary>
        public Dictionaries(string fileName, bool loadCodeSet):base(Log.GetLog(), "code_sets2.htm", loadCodeSet)
        {
            // Cleared first so that every early return below leaves the instance marked as not
            // loaded.
            foundFile = false;
            if (loadCodeSet) return;
            var programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\HIPAASuite\\" + Application.ProductName + "\\Configuration\\";
            var path = programData + fileName;
            if (!System.IO.File.Exists(path))
            {
                path = @"C:\ProgramData\HIPAAsuite\" + Application.ProductName + "\\Configuration\\" + fileName;
                if (!System.IO.File.Exists(path))
                {
                    path = Application.StartupPath + @"\Configuration\" + fileName;
                    if (!System.IO.File.Exists(path))
                    {
                        // Reports the last path tried (the startup folder) and the common-data
                        // folder, through the log when one exists and otherwise through a warning
                        // box, then returns without touching the static tables.
                        var err = "Can't load dictionaries. " + fileName + " is not found, searched at:" + Environment.NewLine + path + Environment.NewLine + programData;
                        if (DictionariesUtil._log != null)
                        {
                            DictionariesUtil._log.ErrorMessage(err, "Dictionaries Util");
                        }
                        else
                        {
                            HIPAAMessageBox.ShowWarning(err, "Dictionaries Util");
                        }
                        return;
                    }
                }
            }
            try
            {
                // The new dataset goes into the shared static field before reading, so if ReadXml
                // throws, DictionariesUtil.ds still refers to that dataset, as filled at that
                // point.
                DictionariesUtil.ds = new DataSet();
                DictionariesUtil.ds.ReadXml(path);

            }
            catch (System.Exception ex)
            {
                // Read failures are reported the same way as a missing file, with the exception
                // message added, and foundFile stays false.
                var err = "Can't load dictionaries. Can't read " + fileName + ". " + Environment.NewLine + ex.Message;
                if (DictionariesUtil._log != null)
                {
                    DictionariesUtil._log.ErrorMessage(err);
                }
                else
                {
                    HIPAAMessageBox.ShowWarning(err, "");
                }

                return;
            }
            // Must be set before Init, because Init returns at once while foundFile is false. Init
            // then fills the tables and disposes the dataset read above.
            foundFile = true;
            Init(null);
        }
    }
}
