/*
 * Maps one row of EDI_PaidClaims. ClaimPayment points to one EdiClaimPayment, while PaidClaimLines
 * and ClaimLevelAdjustments hold the claim's child rows. Money appears both as strings, such as
 * TotalCharges and ClaimPaid, and as nullable decimals, such as CoverageAmount, so code that
 * totals or compares amounts must handle each type. Repeated values are flattened into numbered
 * properties rather than collections.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models.CPM
{
    [Table("EDI_PaidClaims")]
    public class EdiPaidClaim
    {
        /// <summary>
        /// The key is marked explicitly here, whereas EdiPaidClaimLine, EdiPaidClaimLineAdj and
        /// EdiProviderLevelAdjustment rely on the convention that a property named Id is the key.
        /// </summary>
        [Key]
        public long Id { get; set; }
        /// <summary>
        /// This long is not nullable, so a claim built in code without setting it carries 0, not
        /// null.
        /// </summary>
        public long PaymentId { get; set; }
        public string ProviderId { get; set; }
        public string FacilityType { get; set; }
        public string FiscalPeriodDate { get; set; }
        /// <summary>
        /// Counts and positions are decimal?, not integers. Integer use needs a null check and then
        /// a cast, such as (int)ClaimCount.Value.
        /// </summary>
        public decimal? ClaimCount { get; set; }
        public decimal? PositionInSummary { get; set; }
        public string TotalCharges { get; set; }
        /// <summary>
        /// This ClaimId is a string and is separate from the long Id. EdiPaidClaimLine.ClaimId is a
        /// long, so comparing the two needs a conversion on one side.
        /// </summary>
        public string ClaimId { get; set; }
        public decimal? ClaimPositionInFile { get; set; }
        public string ClaimStatus { get; set; }
        /// <summary>
        /// ClaimAmount, ClaimPaid and PatientResponsibility are strings, so summing them means
        /// parsing each one. Compared as text, "9.50" orders after "10.00".
        /// </summary>
        public string ClaimAmount { get; set; }
        public string ClaimPaid { get; set; }
        public string PatientResponsibility { get; set; }
        public string InsuranceType { get; set; }
        public string PayersClaimId { get; set; }
        public string FacilityTypeCode { get; set; }
        public string ClaimFrequency { get; set; }
        public string Drgcode { get; set; }
        public decimal? Drgweight { get; set; }
        public decimal? DischargeFraction { get; set; }
        public string PreDeterminationNum { get; set; }
        public string PriorAuthNum { get; set; }
        public string AuthorizationNum { get; set; }
        public string RepricedClaimNum { get; set; }
        public string ClassofContract { get; set; }
        public string MedicalRecordNum { get; set; }
        public string OrigRefNo { get; set; }
        public string MemberId { get; set; }
        public string Ssn { get; set; }
        public string PolicyNumber { get; set; }
        public string GroupNumber { get; set; }
        public string EmployerId { get; set; }
        public string OtherInsuredGroupNo { get; set; }
        public string AdjRepricedClaimReferenceNo { get; set; }
        /// <summary>
        /// These dates are strings, so sorting and range filters compare characters, not calendar
        /// order, unless the stored format happens to sort the same way.
        /// </summary>
        public string ReceivedDate { get; set; }
        public string StatementBegin { get; set; }
        public string StatementEnd { get; set; }
        public string ExpirationDate { get; set; }
        public string ClaimOfficeContact { get; set; }
        public string ClaimOfficePhone { get; set; }
        public string ClaimOfficeExt { get; set; }
        public string ClaimOfficeFax { get; set; }
        public string ClaimOfficeEmail { get; set; }
        /// <summary>
        /// From here the amounts are decimal?, where null means no value. LINQ Sum over decimal?
        /// skips nulls rather than failing.
        /// </summary>
        public decimal? CoverageAmount { get; set; }
        public decimal? PatientPaid { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal? Tax { get; set; }
        public string Amtqual1 { get; set; }
        public decimal? Amt1 { get; set; }
        public string Amtqual2 { get; set; }
        public decimal? Amt2 { get; set; }
        public string Qtyqual1 { get; set; }
        public decimal? Qty1 { get; set; }
        public string Qtyqual2 { get; set; }
        public decimal? Qty2 { get; set; }
        /// <summary>
        /// Day and visit counts use long?, unlike the decimal? counts above.
        /// </summary>
        public long? CoveredDaysOrVisitsCount { get; set; }
        public decimal? PpsoperatingOutlierAmount { get; set; }
        public long? LifetimePsychiatricDaysCount { get; set; }
        public decimal? ClaimDrgamount { get; set; }
        /// <summary>
        /// Remark codes sit in five numbered properties, not a list. Reading them all means
        /// checking MiaClaimPaymentRemarkCode1 through MiaClaimPaymentRemarkCode5 one by one, and
        /// any of them may be null.
        /// </summary>
        public string MiaClaimPaymentRemarkCode1 { get; set; }
        public string MiaClaimPaymentRemarkCode2 { get; set; }
        public string MiaClaimPaymentRemarkCode3 { get; set; }
        public string MiaClaimPaymentRemarkCode4 { get; set; }
        public string MiaClaimPaymentRemarkCode5 { get; set; }
        public decimal? ClaimDisproportionateShareAmount { get; set; }
        public decimal? ClaimMsppassthroughAmount { get; set; }
        public decimal? ClaimPpscapitalAmount { get; set; }
        public decimal? PpscapitalFspdrgamount { get; set; }
        public decimal? PpscapitalHspdrgamount { get; set; }
        public decimal? PpscapitalDshdrgamount { get; set; }
        public decimal? OldCapitalAmount { get; set; }
        public decimal? PpscapitalImeamount { get; set; }
        public decimal? PpsoperatingHospitalSpecificDrgamount { get; set; }
        public long? CostReportDayCount { get; set; }
        public decimal? PpsoperatingFederalSpecificDrgamount { get; set; }
        public decimal? ClaimPpscapitalOutlierAmount { get; set; }
        public decimal? ClaimIndirectTeachingAmount { get; set; }
        public decimal? NonpayableProfessionalComponentAmount { get; set; }
        public decimal? PpscapitalExceptionAmount { get; set; }
        public decimal? ReimbursementRate { get; set; }
        public decimal? ClaimHcpcspayableAmount { get; set; }
        /// <summary>
        /// This is a separate set of codes with the same five-slot layout as the Mia remark codes.
        /// </summary>
        public string MoaClaimPaymentRemarkCode1 { get; set; }
        public string MoaClaimPaymentRemarkCode2 { get; set; }
        public string MoaClaimPaymentRemarkCode3 { get; set; }
        public string MoaClaimPaymentRemarkCode4 { get; set; }
        public string MoaClaimPaymentRemarkCode5 { get; set; }
        public decimal? ClaimEsrdpaymentAmount { get; set; }
        public decimal? NonpayableProfComponentAmount { get; set; }
        /// <summary>
        /// Name parts are separate strings. Joining them with + treats a null part as empty text,
        /// so "A" + " " + null gives "A " with a trailing space.
        /// </summary>
        public string PatientLast { get; set; }
        public string PatientFirst { get; set; }
        public string PatientMiddle { get; set; }
        public string PatientSuffix { get; set; }
        public string PatientIdqual { get; set; }
        public string PatientId { get; set; }
        public string InsuredLast { get; set; }
        public string InsuredFirst { get; set; }
        public string InsuredMiddle { get; set; }
        public string InsuredSuffix { get; set; }
        public string InsuredIdqual { get; set; }
        public string InsuredId { get; set; }
        /// <summary>
        /// The Corrected* fields are stored apart from the Insured* fields above, so a report that
        /// wants one insured name must choose between them.
        /// </summary>
        public string CorrectedInsuredLast { get; set; }
        public string CorrectedInsuredFirst { get; set; }
        public string CorrectedInsuredMiddle { get; set; }
        public string CorrectedInsuredSuffix { get; set; }
        public string CorrectedInsuredIdqual { get; set; }
        public string CorrectedInsuredId { get; set; }
        public string RenderingLast { get; set; }
        public string RenderingFirst { get; set; }
        public string RenderingMiddle { get; set; }
        public string RenderingSuffix { get; set; }
        public string RenderingIdqual { get; set; }
        public string RenderingId { get; set; }
        public string BlueCrossId { get; set; }
        public string MedicareId { get; set; }
        public string MedicaidId { get; set; }
        public string RendProvOtherIdqual1 { get; set; }
        public string RendProvOtherId1 { get; set; }
        public string RendProvOtherIdqual2 { get; set; }
        public string RendProvOtherId2 { get; set; }
        public string CrossOverPayerName { get; set; }
        public string CrossOverPayerIdqual { get; set; }
        public string CrossOverPayerId { get; set; }
        public string CorrectedPayerName { get; set; }
        public string CorrectedPayerIdqual { get; set; }
        public string CorrectedPayerId { get; set; }
        public string OtherSubscriberLast { get; set; }
        public string OtherSubscriberFirst { get; set; }
        public string OtherSubscriberMiddle { get; set; }
        public string OtherSubscriberSuffix { get; set; }
        public string OtherSubscriberIdqual { get; set; }
        public string OtherSubscriberId { get; set; }

        /// <summary>
        /// Neither collection has an initializer, so both are null on a newly constructed claim
        /// until they are loaded or assigned.
        /// </summary>
        public virtual ICollection<EdiClaimLevelAdjustment> ClaimLevelAdjustments { get; set; }
        public virtual ICollection<EdiPaidClaimLine> PaidClaimLines { get; set; }
        /// <summary>
        /// This navigation reference sits alongside the scalar PaymentId.
        /// </summary>
        public virtual EdiClaimPayment ClaimPayment { get; set; }
    }
}
