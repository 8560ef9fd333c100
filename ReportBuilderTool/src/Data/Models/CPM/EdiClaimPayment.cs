/*
 * Entity for one row of EDI_ClaimPayment: a single payment record holding file and load
 * timestamps, payment and bank details, payer and payee identification, and a long run of nullable
 * decimal totals. The paid claims and provider-level adjustments that belong to the payment hang
 * off it through two navigation collections, which EF fills when they are loaded or included. Most
 * identifiers, and even PaymentAmount, are kept as strings while the totals are numeric, so code
 * that mixes the two has to parse first.
 */
using System;
using System.Collections.Generic;

namespace ReportBuilderTool.Data.Models.CPM
{
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("EDI_ClaimPayment")]
    public class EdiClaimPayment
    {
        /// <summary>
        /// There is no [Key] attribute here; EF Core takes a property named Id as the primary key
        /// by convention.
        /// </summary>
        public long Id { get; set; }
        public string TradingPartnerId { get; set; }
        public string EdifileName { get; set; }
        /// <summary>
        /// FileDate is the only non-nullable date, so every row must carry it; the time of day is
        /// kept apart in FileTime and may be null.
        /// </summary>
        public DateTime FileDate { get; set; }
        public TimeSpan? FileTime { get; set; }
        /// <summary>
        /// LoadDate and LoadTime split one moment in two; rebuilding it means LoadDate.Value.Date +
        /// LoadTime.Value, after checking both for null.
        /// </summary>
        public DateTime? LoadDate { get; set; }
        public TimeSpan? LoadTime { get; set; }
        public string TransactionHandlingCode { get; set; }
        /// <summary>
        /// PaymentAmount is text, unlike the decimal totals below, so any arithmetic on it needs a
        /// parse first; decimal.Parse("125.50") yields 125.50m, while an empty or null value
        /// throws.
        /// </summary>
        public string PaymentAmount { get; set; }
        public string DebitCredit { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentFormat { get; set; }
        /// <summary>
        /// Each ...Qual property sits beside the value it goes with, such as SendingBankNoQual with
        /// SendingBankNo; they are separate columns and nothing here keeps them in step.
        /// </summary>
        public string SendingBankNoQual { get; set; }
        public string SendingBankNo { get; set; }
        public string SenderAccountNo { get; set; }
        public string PayerId { get; set; }
        public string PayerDivision { get; set; }
        public string ReceivingBankNoQual { get; set; }
        public string ReceivingBankNo { get; set; }
        public string ReceiverAccountNoQual { get; set; }
        public string ReceiverAccountNo { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public string CheckNumber { get; set; }
        public string TrnpayerId { get; set; }
        public string SupplementalCode { get; set; }
        public string CurrencyCode { get; set; }
        public string ReceiverId { get; set; }
        public string LocalVersionId { get; set; }
        public DateTime? ProductionDate { get; set; }
        public string PayerName { get; set; }
        public string PlanId { get; set; }
        public string PayerAddress1 { get; set; }
        public string PayerAddress2 { get; set; }
        public string PayerCity { get; set; }
        public string PayerState { get; set; }
        public string PayerZip { get; set; }
        public string PayerIdnumber { get; set; }
        public string SubmitterId { get; set; }
        public string Hin { get; set; }
        public string Naic { get; set; }
        public string PayerContact { get; set; }
        public string PayerTelefon { get; set; }
        public string PayerFax { get; set; }
        public string PayerEmail { get; set; }
        public string PayerTechnicalContact { get; set; }
        public string PayerTechnicalTelefon { get; set; }
        public string PayerTechnicalWebsite { get; set; }
        public string PayerTechnicalEmail { get; set; }
        public string PayerWebsite { get; set; }
        public string PayeeName { get; set; }
        public string PayeeIdqual { get; set; }
        public string PayeeId { get; set; }
        public string PayeeAddress1 { get; set; }
        public string PayeeAddress2 { get; set; }
        public string PayeeCity { get; set; }
        public string PayeeState { get; set; }
        public string PayeeZip { get; set; }
        /// <summary>
        /// Three fixed qual/value slots hold other payee IDs; a fourth ID has no column to go in.
        /// </summary>
        public string PayeeOtherId1qual { get; set; }
        public string PayeeOtherId1 { get; set; }
        public string PayeeOtherId2qual { get; set; }
        public string PayeeOtherId2 { get; set; }
        public string PayeeOtherId3qual { get; set; }
        public string PayeeOtherId3 { get; set; }
        public string RemittanceDeliveryCode { get; set; }
        public string RemittanceDeliveryContact { get; set; }
        public string RemittanceDeliveryCommNumber { get; set; }
        public string ProviderId { get; set; }
        public string FacilityTypeCode { get; set; }
        /// <summary>
        /// Counts such as TotalClaimCount are decimal? rather than integers, so casting to int
        /// truncates a fraction (2.7m becomes 2) and throws when the value is null.
        /// </summary>
        public decimal? TotalClaimCount { get; set; }
        /// <summary>
        /// FiscalPeriodEndDate is a string, not a DateTime, so date comparisons on it need parsing.
        /// </summary>
        public string FiscalPeriodEndDate { get; set; }
        /// <summary>
        /// A null total means no value was stored, not zero; in C# null propagates, so 100m + null
        /// gives null, and code that wants zero must use ?? 0m.
        /// </summary>
        public decimal? TotalClaimChargeAmount { get; set; }
        public decimal? TotalCoveredChargeAmount { get; set; }
        public decimal? TotalNoncoveredChargeAmount { get; set; }
        public decimal? TotalDeniedChargeAmount { get; set; }
        public decimal? TotalProviderPaymentAmount { get; set; }
        public decimal? TotalInterestAmount { get; set; }
        public decimal? TotalContractualAdjustmentAmount { get; set; }
        public decimal? TotalGrammRudmanReductionAmount { get; set; }
        public decimal? TotalMsppayerAmount { get; set; }
        public decimal? TotalBloodDeductibleAmount { get; set; }
        public decimal? TotalNonLabChargeAmount { get; set; }
        public decimal? TotalCoinsuranceAmount { get; set; }
        public decimal? TotalHcpcsreportedChargeAmount { get; set; }
        public decimal? TotalHcpcspayableAmount { get; set; }
        public decimal? TotalDeductibleAmount { get; set; }
        public decimal? TotalProfessionalComponentAmount { get; set; }
        public decimal? TotalMsppatientLiabilityMetAmount { get; set; }
        public decimal? TotalPatientReimbursementAmount { get; set; }
        public decimal? TotalPipclaimCount { get; set; }
        public decimal? TotalPipadjustmentAmount { get; set; }
        public decimal? TotalDrgamount { get; set; }
        public decimal? TotalFederalSpecificAmount { get; set; }
        public decimal? TotalHospitalSpecificAmount { get; set; }
        public decimal? TotalDisproportionateShareAmount { get; set; }
        public decimal? TotalCapitalAmount { get; set; }
        public decimal? TotalIndirectMedicalEducationAmount { get; set; }
        public decimal? TotalOutlierDayCount { get; set; }
        public decimal? TotalDayOutlierAmount { get; set; }
        public decimal? TotalCostOutlierAmount { get; set; }
        public decimal? AverageDrglengthofStay { get; set; }
        public decimal? TotalDischargeCount { get; set; }
        public decimal? TotalCostReportDayCount { get; set; }
        public decimal? TotalCoveredDayCount { get; set; }
        public decimal? TotalNoncoveredDayCount { get; set; }
        public decimal? TotalMsppassThroughAmount { get; set; }
        public decimal? AverageDrgweight { get; set; }
        public decimal? TotalPpscapitalFspdrgamount { get; set; }
        public decimal? TotalPpscapitalHspdrgamount { get; set; }
        public decimal? TotalPpsdshdrgamount { get; set; }

        // Navigation properties
        public virtual ICollection<EdiPaidClaim> PaidClaims { get; set; }
        /// <summary>
        /// Neither navigation collection has an initializer, so each stays null until EF loads it
        /// or code assigns one; virtual lets EF lazy-loading proxies override them where those are
        /// enabled. ProviderLevelAdjustment is singular in name but holds a collection.
        /// </summary>
        public virtual ICollection<EdiProviderLevelAdjustment> ProviderLevelAdjustment { get; set; }
    }
}
