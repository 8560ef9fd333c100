/*
 * Builds the detail-level field tree for the SQL setup form. A single static method adds a fixed
 * series of top-level group nodes to a TreeView and hangs field-name child nodes under each one.
 * Groups are created with TreeNodeCollection.Add or with SQLSetupUtil.AddNode. Each child field
 * goes through either SQLSetupUtil.AddNode or SQLSetupUtil.AddNodeOptional, so the helper a line
 * calls decides how that field is marked. The local tnDetail is reassigned to each new group in
 * turn, so every field call passes, as its parent, the group created most recently above it. The
 * caller's flag changes only the final Claim Acknowledgement group, and the method ends by
 * clearing the static oracleNames member.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using HIPAAUtilities;
using HIPAAUtilities.Database;
using HIPAAUtilities.Configuration;

using System.Data.OleDb;
using System.Data.Odbc;
using HIPAABase.Classes;




namespace HIPAAClaimMaster
{
	public partial class FrmSQLSetup : System.Windows.Forms.Form
	{
        /// <summary>
        /// Fills treeViewDetail with every detail group and its fields. Nothing here clears the
        /// tree first, and the Nodes.Add calls do not reject a repeated key, so a second call on
        /// the same control adds second copies of those groups. A null treeViewDetail throws
        /// NullReferenceException at the first Nodes access, before anything is added.
        /// setStatusFieldsOptional only decides whether the Claim Acknowledgement group and its
        /// fields go through the optional helpers. Every other field keeps its fixed helper
        /// whatever the flag says.
        /// </summary>
        public static void DetailFieldsInTree(TreeView treeViewDetail, bool setStatusFieldsOptional)
        {

            // Nodes.Add(key, text) sets the new node's Name to the first argument and its Text to
            // the second, then returns the node. Both are the same here, so the group can be found
            // by its visible label through Nodes["Service Information"].
            TreeNode tnDetail = treeViewDetail.Nodes.Add("Service Information", "Service Information");
            // In the two-argument calls, the first string is the bare field name and the second is
            // the label text. The label may add a bracketed code or a note after the name, as
            // ClaimID's does, while the first string stays the plain name. This label tells the
            // user that the column holds the header table's key.
            SQLSetupUtil.AddNode(tnDetail, "ClaimID", "ClaimID (This is Header Table's Key");
            SQLSetupUtil.AddNode(tnDetail, "LineNumber", "LineNumber");
            // Both service-date fields carry the same bracketed code in their labels. The code is
            // passed through only as label text and is not used anywhere else in this method.
            SQLSetupUtil.AddNode(tnDetail, "ServiceDateFrom", "ServiceDateFrom (472)");
            SQLSetupUtil.AddNode(tnDetail, "ServiceDateTo", "ServiceDateTo (472)");

            // Each date field from AssessmentDate down to InitialTreatmentDate carries its own
            // bracketed code in its label. These fields are still added with the ordinary AddNode
            // helper like the rest of the group.
            SQLSetupUtil.AddNode(tnDetail, "AssessmentDate", "AssessmentDate (866)");
            SQLSetupUtil.AddNode(tnDetail, "PrescriptionDate", "PrescriptionDate (471)");
            SQLSetupUtil.AddNode(tnDetail, "RecertificationDate", "RecertificationDate (607)");
            SQLSetupUtil.AddNode(tnDetail, "BeginTherapyDate", "BeginTherapyDate (463)");
            SQLSetupUtil.AddNode(tnDetail, "LastCertificationDate", "LastCertificationDate (461)");
            SQLSetupUtil.AddNode(tnDetail, "LastSeenDate", "LastSeenDate (304)");
            SQLSetupUtil.AddNode(tnDetail, "TestDateHemo", "TestDateHemo (738)");
            SQLSetupUtil.AddNode(tnDetail, "TestDateCreatine", "TestDateCreatine (739)");
            SQLSetupUtil.AddNode(tnDetail, "ShippedDate", "ShippedDate (011)");
            SQLSetupUtil.AddNode(tnDetail, "LastXrayDate", "LastXrayDate (455)");
            SQLSetupUtil.AddNode(tnDetail, "InitialTreatmentDate", "InitialTreatmentDate (454)");

            // The line's coding and pricing fields start here. ProcedureQual is passed with one
            // string only, so its displayed text is whatever the one-argument overload of
            // SQLSetupUtil.AddNode produces, not a label given in this method.
            SQLSetupUtil.AddNode(tnDetail, "FacilityCode", "FacilityCode");
            SQLSetupUtil.AddNode(tnDetail, "RevenueCode", "RevenueCode");
            SQLSetupUtil.AddNode(tnDetail, "ProcedureQual");
            SQLSetupUtil.AddNode(tnDetail, "ProcedureCode", "ProcedureCode");
            SQLSetupUtil.AddNode(tnDetail, "Amount", "Amount");
            SQLSetupUtil.AddNode(tnDetail, "Unit", "Unit");
            SQLSetupUtil.AddNode(tnDetail, "Quantity", "Quantity");
            SQLSetupUtil.AddNode(tnDetail, "UnitRate", "UnitRate");
            SQLSetupUtil.AddNode(tnDetail, "NonCovered", "NonCovered");
            SQLSetupUtil.AddNode(tnDetail, "MEA", "MEA");
            SQLSetupUtil.AddNode(tnDetail, "PlaceOfService", "PlaceOfService");
            // The four modifiers are four separately named nodes, one per column. The same
            // numbered pattern is used below for the oral cavity designations and the diagnosis
            // pointers.
            SQLSetupUtil.AddNode(tnDetail, "Modifier1", "Modifier1");
            SQLSetupUtil.AddNode(tnDetail, "Modifier2", "Modifier2");
            SQLSetupUtil.AddNode(tnDetail, "Modifier3", "Modifier3");
            SQLSetupUtil.AddNode(tnDetail, "Modifier4", "Modifier4");
            SQLSetupUtil.AddNode(tnDetail, "ProcedureDescription", "ProcedureDescription");

            // OralCavityDesignation1 through OralCavityDesignation5 give five numbered slots.
            // ProsthesisPlacementStatus follows them without an explicit label.
            SQLSetupUtil.AddNode(tnDetail, "OralCavityDesignation1", "OralCavityDesignation1");
            SQLSetupUtil.AddNode(tnDetail, "OralCavityDesignation2", "OralCavityDesignation2");
            SQLSetupUtil.AddNode(tnDetail, "OralCavityDesignation3", "OralCavityDesignation3");
            SQLSetupUtil.AddNode(tnDetail, "OralCavityDesignation4", "OralCavityDesignation4");
            SQLSetupUtil.AddNode(tnDetail, "OralCavityDesignation5", "OralCavityDesignation5");
            SQLSetupUtil.AddNode(tnDetail, "ProsthesisPlacementStatus");

            // DiagPointer1 to DiagPointer4 are four distinct columns. A fifth pointer would need
            // its own line here, because nothing in the method generates these names.
            SQLSetupUtil.AddNode(tnDetail, "DiagPointer1", "DiagPointer1");
            SQLSetupUtil.AddNode(tnDetail, "DiagPointer2", "DiagPointer2");
            SQLSetupUtil.AddNode(tnDetail, "DiagPointer3", "DiagPointer3");
            SQLSetupUtil.AddNode(tnDetail, "DiagPointer4", "DiagPointer4");
            SQLSetupUtil.AddNode(tnDetail, "EmergencyIndicator", "EmergencyIndicator");
            // EPSDTIndicator, FamilyPlanningIndicator, CoPayStatus and the four DME_ fields each
            // pass a single string. Their displayed text therefore comes from the one-argument
            // overload.
            SQLSetupUtil.AddNode(tnDetail, "EPSDTIndicator");
            SQLSetupUtil.AddNode(tnDetail, "FamilyPlanningIndicator");
            SQLSetupUtil.AddNode(tnDetail, "CoPayStatus");
            SQLSetupUtil.AddNode(tnDetail, "DME_Days");
            SQLSetupUtil.AddNode(tnDetail, "DME_RentalPrice");
            SQLSetupUtil.AddNode(tnDetail, "DME_PurchasePrice");
            SQLSetupUtil.AddNode(tnDetail, "DME_FrequencyCode");
            SQLSetupUtil.AddNode(tnDetail, "ToothNumber", "ToothNumber");
            SQLSetupUtil.AddNode(tnDetail, "Surface", "Surface");

            // The six placement and treatment dates from here to TreatmentCompletionDate are
            // passed without labels. This differs from the date fields near the top of the group,
            // which have bracketed labels.
            SQLSetupUtil.AddNode(tnDetail, "EstimatedPlacementDate");
            SQLSetupUtil.AddNode(tnDetail, "PriorPlacementDate");
            SQLSetupUtil.AddNode(tnDetail, "AppliancePlacementDate");
            SQLSetupUtil.AddNode(tnDetail, "ReplacementDate");
            SQLSetupUtil.AddNode(tnDetail, "TreatmentStartDate");
            SQLSetupUtil.AddNode(tnDetail, "TreatmentCompletionDate");
            SQLSetupUtil.AddNode(tnDetail, "ServiceTax", "ServiceTax");
            SQLSetupUtil.AddNode(tnDetail, "FacilityTax", "FacilityTax");
            SQLSetupUtil.AddNode(tnDetail, "SalesTax", "SalesTax");
            SQLSetupUtil.AddNode(tnDetail, "Postage");
            SQLSetupUtil.AddNode(tnDetail, "ApprovedAmount", "ApprovedAmount");
            // The LineK3 label tells the user that this field relies on ten columns, LineK3_1
            // through LineK3_10. Those ten names are not added as nodes anywhere in this method.
            SQLSetupUtil.AddNode(tnDetail, "LineK3", "LineK3 (needs fields LineK3_1 to LineK3_10)");

            SQLSetupUtil.AddNode(tnDetail, "Remark", "Remark");
            SQLSetupUtil.AddNode(tnDetail, "AmbulancePatientCount", "AmbulancePatientCount");
            // LineID closes the general fields. The identifier fields that follow each name a
            // bracketed code in their label.
            SQLSetupUtil.AddNode(tnDetail, "LineID", "LineID (6R)");

            SQLSetupUtil.AddNode(tnDetail, "PredeterminationOfBenefitsID", "PredeterminationOfBenefitsID (G3)");
            // Each OtherPayerID companion is added directly after the identifier it belongs with.
            // Its label repeats that identifier's bracketed code and appends REF_04-2, as also
            // seen for PriorAuthNo and ReferralNo below.
            SQLSetupUtil.AddNode(tnDetail, "POB_OtherPayerID", "POB_OtherPayerID (G3 REF_04-2)");

            SQLSetupUtil.AddNode(tnDetail, "PriorAuthNo", "PriorAuthNo (G1)");
            SQLSetupUtil.AddNode(tnDetail, "PriorAuthOtherPayerID", "PriorAuthOtherPayerID (G1 REF_04-2)");
            SQLSetupUtil.AddNode(tnDetail, "RepricedClaimNo", "RepricedClaimNo (9A)");
            SQLSetupUtil.AddNode(tnDetail, "AdjustedRepricedClaimNo", "AdjustedRepricedClaimNo (9C)");
            SQLSetupUtil.AddNode(tnDetail, "ReferralNo", "ReferralNo (9F)");
            SQLSetupUtil.AddNode(tnDetail, "ReferralNoOtherPayerID", "ReferralNoOtherPayerID (9F REF_04-2)");

            // Line-level repricing and certification identifiers continue in the same Service
            // Information group. They are still added as children of the Service Information node.
            SQLSetupUtil.AddNode(tnDetail, "RepricedLineNo", "RepricedLineNo (9B)");
            SQLSetupUtil.AddNode(tnDetail, "AdjustedRepricedLineNo", "AdjustedRepricedLineNo (9D)");
            SQLSetupUtil.AddNode(tnDetail, "MammographyCertNo", "MammographyCertNo (EW)");
            SQLSetupUtil.AddNode(tnDetail, "CLIANo", "CLIANo (X4)");
            SQLSetupUtil.AddNode(tnDetail, "CLIAFacilityID", "CLIAFacilityID (F4)");
            SQLSetupUtil.AddNode(tnDetail, "ImmunizationBatchNo", "ImmunizationBatchNo (BT)");


            // CN1 is created through SQLSetupUtil.AddNode on the root collection instead of
            // Nodes.Add, and the node it returns becomes the new parent. From this line on,
            // tnDetail no longer points at Service Information, so a field meant for that group
            // has to be added above here.
            tnDetail = SQLSetupUtil.AddNode(treeViewDetail.Nodes, "CN1");
            SQLSetupUtil.AddNode(tnDetail, "ContractType");
            SQLSetupUtil.AddNode(tnDetail, "CN1_RepricedAmount");
            SQLSetupUtil.AddNode(tnDetail, "ContractPercentage");
            SQLSetupUtil.AddNode(tnDetail, "ContractCode");
            SQLSetupUtil.AddNode(tnDetail, "TermsDiscountPercentage");
            SQLSetupUtil.AddNode(tnDetail, "ContractVersionID");
            // Paperwork holds three sets of ReportType, ReportTransmission and
            // AttachmentControlNumber. Only the first set is given explicit labels; the sets
            // numbered 2 and 3 use the one-argument overload.
            tnDetail = treeViewDetail.Nodes.Add("Paperwork", "Paperwork");
            SQLSetupUtil.AddNode(tnDetail, "ReportType", "ReportType");
            SQLSetupUtil.AddNode(tnDetail, "ReportTransmission", "ReportTransmission");
            SQLSetupUtil.AddNode(tnDetail, "AttachmentControlNumber", "AttachmentControlNumber");
            SQLSetupUtil.AddNode(tnDetail, "ReportType2");
            SQLSetupUtil.AddNode(tnDetail, "ReportTransmission2");
            SQLSetupUtil.AddNode(tnDetail, "AttachmentControlNumber2");
            SQLSetupUtil.AddNode(tnDetail, "ReportType3");
            SQLSetupUtil.AddNode(tnDetail, "ReportTransmission3");
            SQLSetupUtil.AddNode(tnDetail, "AttachmentControlNumber3");

            // RepricedAmount in this group is a separate name from CN1_RepricedAmount in the CN1
            // group. The CN1_ prefix keeps the two fields distinct.
            tnDetail = treeViewDetail.Nodes.Add("Repricing", "Repricing");
            SQLSetupUtil.AddNode(tnDetail, "RepricingMethodology", "RepricingMethodology");
            SQLSetupUtil.AddNode(tnDetail, "RepricedAmount", "RepricedAmount");
            SQLSetupUtil.AddNode(tnDetail, "SavingsAmount", "SavingsAmount");
            SQLSetupUtil.AddNode(tnDetail, "RepricerID", "RepricerID");
            SQLSetupUtil.AddNode(tnDetail, "RepricingRate", "RepricingRate");
            // The APG_ pair and the Approved fields after it are all added with labels identical
            // to their names.
            SQLSetupUtil.AddNode(tnDetail, "APG_Code", "APG_Code");
            SQLSetupUtil.AddNode(tnDetail, "APG_Amount", "APG_Amount");
            SQLSetupUtil.AddNode(tnDetail, "ApprovedRevenueCode", "ApprovedRevenueCode");
            SQLSetupUtil.AddNode(tnDetail, "ApprovedProcedureCodeQual", "ApprovedProcedureCodeQual");
            SQLSetupUtil.AddNode(tnDetail, "ApprovedProcedureCode", "ApprovedProcedureCode");
            SQLSetupUtil.AddNode(tnDetail, "ApprovedUnitCode", "ApprovedUnitCode");
            SQLSetupUtil.AddNode(tnDetail, "ApprovedUnits", "ApprovedUnits");
            SQLSetupUtil.AddNode(tnDetail, "RejectReason", "RejectReason");
            SQLSetupUtil.AddNode(tnDetail, "ComplianceCode", "ComplianceCode");
            SQLSetupUtil.AddNode(tnDetail, "ExceptionCode", "ExceptionCode");


            // The Drugs group starts with DrugCodeQual and later LinkSequenceNumber, both passed
            // with one string. The other drug fields have explicit labels.
            tnDetail = treeViewDetail.Nodes.Add("Drugs", "Drugs");
            SQLSetupUtil.AddNode(tnDetail, "DrugCodeQual");
            SQLSetupUtil.AddNode(tnDetail, "DrugCode", "DrugCode");
            SQLSetupUtil.AddNode(tnDetail, "DrugUnitPrice", "DrugUnitPrice");
            SQLSetupUtil.AddNode(tnDetail, "DrugUnitCode", "DrugUnitCode");
            SQLSetupUtil.AddNode(tnDetail, "DrugUnits", "DrugUnits");
            SQLSetupUtil.AddNode(tnDetail, "LinkSequenceNumber");
            SQLSetupUtil.AddNode(tnDetail, "PrescriptionNumber", "PrescriptionNumber");

            // CR1 uses the same short string for key and label. Its six fields are all labelled
            // with their own names.
            tnDetail = treeViewDetail.Nodes.Add("CR1", "CR1");
            SQLSetupUtil.AddNode(tnDetail, "PatientWeight", "PatientWeight");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceTransportCode", "AmbulanceTransportCode");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceTransportReasonCode", "AmbulanceTransportReasonCode");
            SQLSetupUtil.AddNode(tnDetail, "TransportDistance", "TransportDistance");
            SQLSetupUtil.AddNode(tnDetail, "RoundTripPurposeDescription", "RoundTripPurposeDescription");
            SQLSetupUtil.AddNode(tnDetail, "StretcherPurposeDescription", "StretcherPurposeDescription");


            // CR3 holds only two fields, both without explicit labels.
            tnDetail = treeViewDetail.Nodes.Add("CR3", "CR3");
            SQLSetupUtil.AddNode(tnDetail, "DMECertificationType");
            SQLSetupUtil.AddNode(tnDetail, "DMEDuration");

            // AmbulanceCertification has one indicator field followed by five numbered condition
            // codes.
            tnDetail = treeViewDetail.Nodes.Add("AmbulanceCertification", "AmbulanceCertification");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceConditionIndicator", "AmbulanceConditionIndicator");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceConditionCode1", "AmbulanceConditionCode1");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceConditionCode2", "AmbulanceConditionCode2");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceConditionCode3", "AmbulanceConditionCode3");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceConditionCode4", "AmbulanceConditionCode4");
            SQLSetupUtil.AddNode(tnDetail, "AmbulanceConditionCode5", "AmbulanceConditionCode5");

            // Here the key and the label differ: the node's Name is CRC_Hospice while its visible
            // Text is the longer description. A lookup through Nodes[...] must therefore use
            // CRC_Hospice.
            tnDetail = treeViewDetail.Nodes.Add("CRC_Hospice", "CRC - Hospice Employer Indicator");
            SQLSetupUtil.AddNode(tnDetail, "HospiceEmployerCondIndicator");
            SQLSetupUtil.AddNode(tnDetail, "HospiceEmployerCondCode");

            // The key is again the short CRC_DMERC name and the label is descriptive. Below it are
            // one indicator field and two numbered condition codes.
            tnDetail = treeViewDetail.Nodes.Add("CRC_DMERC", "CRC - Durable Medical Equipment");
            SQLSetupUtil.AddNode(tnDetail, "DMERCConditionIndicator");
            SQLSetupUtil.AddNode(tnDetail, "DMERCConditionCode1");
            SQLSetupUtil.AddNode(tnDetail, "DMERCConditionCode2");

            // Attending, Operating, Other, Rendering, PurchasedService, Supervising, Ordering and
            // Referring each add the same eight suffixes, prefixed with the role name and in the
            // same order: Last, First, Middle, Suffix, IDQual, ID, OtherIDQual, OtherID.
            tnDetail = treeViewDetail.Nodes.Add("AttendingProvider", "AttendingProvider");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderLast", "AttendingProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderFirst", "AttendingProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderMiddle", "AttendingProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderSuffix", "AttendingProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderIDQual", "AttendingProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderID", "AttendingProviderID");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderOtherIDQual", "AttendingProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "AttendingProviderOtherID", "AttendingProviderOtherID");
            tnDetail = treeViewDetail.Nodes.Add("OperatingProvider", "OperatingProvider");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderLast", "OperatingProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderFirst", "OperatingProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderMiddle", "OperatingProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderSuffix", "OperatingProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderIDQual", "OperatingProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderID", "OperatingProviderID");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderOtherIDQual", "OperatingProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "OperatingProviderOtherID", "OperatingProviderOtherID");
            tnDetail = treeViewDetail.Nodes.Add("OtherProvider", "OtherProvider");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderLast", "OtherProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderFirst", "OtherProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderMiddle", "OtherProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderSuffix", "OtherProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderIDQual", "OtherProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderID", "OtherProviderID");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderOtherIDQual", "OtherProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "OtherProviderOtherID", "OtherProviderOtherID");
            tnDetail = treeViewDetail.Nodes.Add("RenderingProvider", "RenderingProvider");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderLast", "RenderingProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderFirst", "RenderingProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderMiddle", "RenderingProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderSuffix", "RenderingProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderIDQual", "RenderingProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderID", "RenderingProviderID");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderOtherIDQual", "RenderingProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderOtherID", "RenderingProviderOtherID");
            // RenderingProviderSpecialty is a ninth field that only the rendering role gets. It is
            // added without a label.
            SQLSetupUtil.AddNode(tnDetail, "RenderingProviderSpecialty");
            tnDetail = treeViewDetail.Nodes.Add("PurchasedServiceProvider", "PurchasedServiceProvider");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderLast", "PurchasedServiceProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderFirst", "PurchasedServiceProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderMiddle", "PurchasedServiceProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderSuffix", "PurchasedServiceProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderIDQual", "PurchasedServiceProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderID", "PurchasedServiceProviderID");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderOtherIDQual", "PurchasedServiceProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderOtherID", "PurchasedServiceProviderOtherID");
            // PurchasedServiceProviderAmount is the ninth field that only the purchased-service
            // role gets.
            SQLSetupUtil.AddNode(tnDetail, "PurchasedServiceProviderAmount", "PurchasedServiceProviderAmount");
            // Facility uses its own layout: name, an ID qualifier and ID, two address lines, city,
            // state and zip, then another qualifier and ID pair.
            tnDetail = treeViewDetail.Nodes.Add("Facility", "Facility");
            SQLSetupUtil.AddNode(tnDetail, "FacilityName", "FacilityName");
            SQLSetupUtil.AddNode(tnDetail, "FacilityIDQual", "FacilityIDQual");
            SQLSetupUtil.AddNode(tnDetail, "FacilityID", "FacilityID");
            SQLSetupUtil.AddNode(tnDetail, "FacilityAddress1", "FacilityAddress1");
            SQLSetupUtil.AddNode(tnDetail, "FacilityAddress2", "FacilityAddress2");
            SQLSetupUtil.AddNode(tnDetail, "FacilityCity", "FacilityCity");
            SQLSetupUtil.AddNode(tnDetail, "FacilityState", "FacilityState");
            SQLSetupUtil.AddNode(tnDetail, "FacilityZip", "FacilityZip");
            SQLSetupUtil.AddNode(tnDetail, "FacilityOtherIDQual", "FacilityOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "FacilityOtherID", "FacilityOtherID");

            tnDetail = treeViewDetail.Nodes.Add("SupervisingProvider", "SupervisingProvider");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderLast", "SupervisingProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderFirst", "SupervisingProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderMiddle", "SupervisingProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderSuffix", "SupervisingProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderIDQual", "SupervisingProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderID", "SupervisingProviderID");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderOtherIDQual", "SupervisingProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "SupervisingProviderOtherID", "SupervisingProviderOtherID");

            tnDetail = treeViewDetail.Nodes.Add("OrderingProvider", "OrderingProvider");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderLast", "OrderingProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderFirst", "OrderingProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderMiddle", "OrderingProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderSuffix", "OrderingProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderIDQual", "OrderingProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderID", "OrderingProviderID");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderOtherIDQual", "OrderingProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "OrderingProviderOtherID", "OrderingProviderOtherID");

            tnDetail = treeViewDetail.Nodes.Add("ReferringProvider", "ReferringProvider");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderLast", "ReferringProviderLast");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderFirst", "ReferringProviderFirst");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderMiddle", "ReferringProviderMiddle");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderSuffix", "ReferringProviderSuffix");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderIDQual", "ReferringProviderIDQual");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderID", "ReferringProviderID");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderOtherIDQual", "ReferringProviderOtherIDQual");
            SQLSetupUtil.AddNode(tnDetail, "ReferringProviderOtherID", "ReferringProviderOtherID");

            // COB1 gathers the first other payer's line-level fields. It holds the paid values,
            // four numbered adjustment sets of group, reason, amount and quantity, an optional
            // overflow set, and finally the paid date and amount owed.
            tnDetail = treeViewDetail.Nodes.Add("COB1", "COB1");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1ID", "OtherPayer1ID");
            // Besides the field name, this label carries the SVD_01 reference as extra display
            // text.
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1Paid", "OtherPayer1Paid 'SVD_01");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1PaidProcedure", "OtherPayer1PaidProcedure");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1PaidRevenueCode", "OtherPayer1PaidRevenueCode");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1PaidQuantity", "OtherPayer1PaidQuantity");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1BundledLine", "OtherPayer1BundledLine");

            // Adjustment sets 1 to 4 are regular nodes with fixed numbered names. Each set adds
            // exactly four fields.
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReasonGroup1", "OtherPayer1AdjustmentReasonGroup1");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReason1", "OtherPayer1AdjustmentReason1");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentAmount1", "OtherPayer1AdjustmentAmount1");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentQuantity1", "OtherPayer1AdjustmentQuantity1");

            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReasonGroup2", "OtherPayer1AdjustmentReasonGroup2");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReason2", "OtherPayer1AdjustmentReason2");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentAmount2", "OtherPayer1AdjustmentAmount2");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentQuantity2", "OtherPayer1AdjustmentQuantity2");

            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReasonGroup3", "OtherPayer1AdjustmentReasonGroup3");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReason3", "OtherPayer1AdjustmentReason3");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentAmount3", "OtherPayer1AdjustmentAmount3");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentQuantity3", "OtherPayer1AdjustmentQuantity3");

            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReasonGroup4", "OtherPayer1AdjustmentReasonGroup4");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentReason4", "OtherPayer1AdjustmentReason4");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentAmount4", "OtherPayer1AdjustmentAmount4");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AdjustmentQuantity4", "OtherPayer1AdjustmentQuantity4");


			// The 5Plus names go through AddNodeOptional every time, whatever
			// setStatusFieldsOptional says. As a result, these four columns get the optional
			// marking while sets 1 to 4 never do.
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer1AdjustmentReasonGroup5Plus", "OtherPayer1AdjustmentReasonGroup5Plus");
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer1AdjustmentReason5Plus", "OtherPayer1AdjustmentReason5Plus");
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer1AdjustmentAmount5Plus", "OtherPayer1AdjustmentAmount5Plus");
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer1AdjustmentQuantity5Plus", "OtherPayer1AdjustmentQuantity5Plus");

			// PaidDate has an explicit label and AmountOwed does not. Both are still children of
			// COB1, because tnDetail is not reassigned until the next line.
			SQLSetupUtil.AddNode(tnDetail, "OtherPayer1PaidDate", "OtherPayer1PaidDate");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer1AmountOwed");
            // COB2 repeats COB1's layout name for name, with the payer number changed to 2,
            // including the optional 5Plus set. A field added to only one of the two groups leaves
            // them with different layouts.
            tnDetail = treeViewDetail.Nodes.Add("COB2", "COB2");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2ID", "OtherPayer2ID");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2Paid", "OtherPayer2Paid 'SVD_01");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2PaidProcedure", "OtherPayer2PaidProcedure");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2PaidRevenueCode", "OtherPayer2PaidRevenueCode");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2PaidQuantity", "OtherPayer2PaidQuantity");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2BundledLine", "OtherPayer2BundledLine");

            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReasonGroup1", "OtherPayer2AdjustmentReasonGroup1");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReason1", "OtherPayer2AdjustmentReason1");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentAmount1", "OtherPayer2AdjustmentAmount1");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentQuantity1", "OtherPayer2AdjustmentQuantity1");

            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReasonGroup2", "OtherPayer2AdjustmentReasonGroup2");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReason2", "OtherPayer2AdjustmentReason2");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentAmount2", "OtherPayer2AdjustmentAmount2");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentQuantity2", "OtherPayer2AdjustmentQuantity2");

            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReasonGroup3", "OtherPayer2AdjustmentReasonGroup3");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReason3", "OtherPayer2AdjustmentReason3");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentAmount3", "OtherPayer2AdjustmentAmount3");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentQuantity3", "OtherPayer2AdjustmentQuantity3");

            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReasonGroup4", "OtherPayer2AdjustmentReasonGroup4");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentReason4", "OtherPayer2AdjustmentReason4");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentAmount4", "OtherPayer2AdjustmentAmount4");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AdjustmentQuantity4", "OtherPayer2AdjustmentQuantity4");


			// These are the same unconditional optional calls as COB1's overflow set, under the
			// payer 2 names.
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer2AdjustmentReasonGroup5Plus", "OtherPayer2AdjustmentReasonGroup5Plus");
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer2AdjustmentReason5Plus", "OtherPayer2AdjustmentReason5Plus");
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer2AdjustmentAmount5Plus", "OtherPayer2AdjustmentAmount5Plus");
			SQLSetupUtil.AddNodeOptional(tnDetail, "OtherPayer2AdjustmentQuantity5Plus", "OtherPayer2AdjustmentQuantity5Plus");

			SQLSetupUtil.AddNode(tnDetail, "OtherPayer2PaidDate", "OtherPayer2PaidDate");
            SQLSetupUtil.AddNode(tnDetail, "OtherPayer2AmountOwed");

			// This is the only group whose construction depends on the flag. When it is true, the
			// parent comes from SetOptionalNode with key and label both set to Claim
			// Acknowledgement. When it is false, the parent comes from SQLSetupUtil.AddNode on the
			// TreeView itself. Either way tnDetail is reassigned, so the loop below fills this
			// group.
			tnDetail = setStatusFieldsOptional ? SetOptionalNode(treeViewDetail, "Claim Acknowledgement", "Claim Acknowledgement") : SQLSetupUtil.AddNode(treeViewDetail, "Claim Acknowledgement");
            // StatusFieldsDetails supplies the field names. Wrapping the result in new
            // List<string> copies them into a list first, so the loop walks that copy. If
            // StatusFieldsDetails yields nothing, the group is left with no children.
            foreach (string field in new List<string>(StatusFieldsDetails()))
            {
                // The flag is tested again for each field, so the children always match how their
                // parent was built. For example, with the flag true and three names returned, the
                // group gets three AddNodeOptional children; with it false, it gets three AddNode
                // children.
                if (setStatusFieldsOptional)
                {
                    SQLSetupUtil.AddNodeOptional(tnDetail, field);
                }
                else
                {
                    SQLSetupUtil.AddNode(tnDetail, field);
                }
            }

            // Runs after the whole tree is built. Because the method is static, oracleNames is a
            // static member here, so clearing it affects every FrmSQLSetup instance, not just the
            // one showing this tree.
            oracleNames = null;
		}
    }
}
