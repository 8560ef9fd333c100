/*
 * Stores one patient's name, address, birth and other demographic details, contact data and many
 * identifier fields as flat settable properties with no behaviour. Id is the only non-nullable
 * value; every other field, including the dates and BirthSequenceNumber, can be null.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public partial class StoredPatient
    {
        /// <summary>
        /// Id is a long, so a new instance reads 0 until it is set.
        /// </summary>
        public long Id { get; set; }
        public string PolicyHolderId { get; set; }
        public string PatientLastName { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientMiddleName { get; set; }
        public string PatientPrefix { get; set; }
        public string PatientSuffix { get; set; }
        /// <summary>
        /// Several overlapping identifiers appear, such as PatientId, MemberNo, MemberId, PolicyNo,
        /// GroupOrPolicyNo, PatientAccount and PatientAccountNumber; each is a separate property,
        /// and nothing in this class keeps them consistent.
        /// </summary>
        public string PatientIdqual { get; set; }
        public string PatientId { get; set; }
        public string MemberNo { get; set; }
        public string ClientNo { get; set; }
        public string PolicyNo { get; set; }
        public string Ssn { get; set; }
        public string PropertyCasualtyNo { get; set; }
        public string PatientAddress1 { get; set; }
        public string PatientAddress2 { get; set; }
        public string PatientCity { get; set; }
        public string PatientState { get; set; }
        /// <summary>
        /// PatientZip is a string, so leading zeros are kept.
        /// </summary>
        public string PatientZip { get; set; }
        public string PatientCountry { get; set; }
        public string PatientSubdivision { get; set; }
        /// <summary>
        /// The birth and death dates are nullable DateTime values, unlike most fields here, so they
        /// order chronologically rather than as text.
        /// </summary>
        public DateTime? PatientBirthDate { get; set; }
        public string MemberSex { get; set; }
        public string RelationshipToSubscriber { get; set; }
        public string EmploymentStatusCode { get; set; }
        /// <summary>
        /// BirthSequenceNumber is a nullable decimal, while NewBornWeight and IsPregnant are
        /// strings, so any numeric or yes/no reading of those two needs parsing by the caller.
        /// </summary>
        public decimal? BirthSequenceNumber { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactExt { get; set; }
        public string NewBornWeight { get; set; }
        public string IsPregnant { get; set; }
        public DateTime? DateOfDeath { get; set; }
        public string PlanNo { get; set; }
        public string GroupOrPolicyNo { get; set; }
        public string MemberId { get; set; }
        public string CaseNo { get; set; }
        public string GroupNo { get; set; }
        public string ContactNo { get; set; }
        public string MedicalRecordId { get; set; }
        public string PatientAccount { get; set; }
        public string Hicnumber { get; set; }
        public string IdCardSerialNo { get; set; }
        public string IdCardNo { get; set; }
        public string IssueNo { get; set; }
        public string EligibilityCategory { get; set; }
        public string PlanNetworkId { get; set; }
        public string MedicaidRecipientId { get; set; }
        public string AgencyClaimNo { get; set; }
        public string SourceEntityId { get; set; }
        public string SourceName { get; set; }
        public string SourceIdqualifier { get; set; }
        public string SourceId { get; set; }
        public string PatientAccountNumber { get; set; }
        public string EventTrackingNumber { get; set; }
        public string BranchId { get; set; }
        public string DepartmentNo { get; set; }
    }
}
