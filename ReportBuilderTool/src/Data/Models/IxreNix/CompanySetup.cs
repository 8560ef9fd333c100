/*
 * Holds one company's setup values: name and address, sender identifiers, contact details, payer
 * and plan identifiers, source identity, bank details and a set of Pm-prefixed settings. Every
 * member except the long Id is a public string auto-property, so nothing is parsed or validated
 * here, and null and empty strings are both possible.
 */
namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class CompanySetup
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        /// <summary>
        /// Zip and Zip4 are separate strings; a combined postal code must be built by the caller,
        /// and leading zeros survive because nothing converts them to numbers.
        /// </summary>
        public string Zip4 { get; set; }
        public string SenderId { get; set; }
        public string SenderIdqualifier { get; set; }
        public string EdiNo { get; set; }
        public string Ein { get; set; }
        public string FileId { get; set; }
        public string Contact { get; set; }
        public string Tel { get; set; }
        public string Ext { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Ack { get; set; }
        public string Tp { get; set; }
        public string PayorId { get; set; }
        public string PlanId { get; set; }
        public string EntityType { get; set; }
        public string Ediversion { get; set; }
        public string SourceEntityId { get; set; }
        public string SourceName { get; set; }
        public string SourceIdqual { get; set; }
        public string SourceId { get; set; }
        public string InsuranceType { get; set; }
        public string BankName { get; set; }
        /// <summary>
        /// Routing and account numbers are strings, which keeps leading zeros; this class applies
        /// no masking to them.
        /// </summary>
        public string RoutingNo { get; set; }
        public string AccountNo { get; set; }
        /// <summary>
        /// The Pm-prefixed settings, including PmSubtractPrevPayments, are strings rather than bool
        /// or enum, so callers must agree on the exact text they compare against.
        /// </summary>
        public string PmDefault { get; set; }
        public string PmClaimStatusCategory { get; set; }
        public string PmClaimStatus { get; set; }
        public string PmAdjustmentReasonGroup { get; set; }
        public string PmAdjustmentReason { get; set; }
        public string PmDef { get; set; }
        public string PmDefCstatusCat { get; set; }
        public string PmDefCstatus { get; set; }
        public string PmClaimFilingInd { get; set; }
        public string PmUsePayerClaimControlNo { get; set; }
        public string PmSubtractPrevPayments { get; set; }
    }
}
