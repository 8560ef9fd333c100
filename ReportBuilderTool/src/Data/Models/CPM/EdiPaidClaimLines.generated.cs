/*
 * Maps one row of EDI_PaidClaimLines to properties that mix text with nullable numeric and date
 * columns. PaidClaim links the row to its parent EdiPaidClaim, and PaidClaimLineAdj links it to
 * its EdiPaidClaimLineAdj rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models.CPM
{
    [Table("EDI_PaidClaimLines")]
    public class EdiPaidClaimLine
    {
        /// <summary>
        /// There is no [Key] attribute, so the key comes from the convention that a property named
        /// Id is the primary key.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// This long is not nullable, so a line built in code without setting it holds 0, not null.
        /// </summary>
        public long ClaimId { get; set; }
        public string ProcedureCodeQual { get; set; }
        public string ProcedureCode { get; set; }
        public string ProcedureModifier1 { get; set; }
        public string ProcedureModifier2 { get; set; }
        public string ProcedureModifier3 { get; set; }
        public string ProcedureModifier4 { get; set; }
        /// <summary>
        /// ChargedAmount and PaidAmount are strings while AllowedAmount is decimal?, so totals
        /// across them need parsing. Compared as text, "9.00" sorts after "10.00".
        /// </summary>
        public string ChargedAmount { get; set; }
        public string PaidAmount { get; set; }
        public string RevenueCode { get; set; }
        public decimal? UnitsPaid { get; set; }
        public string SubmittedProcedureCodeQual { get; set; }
        public string SubmittedProcedureCode { get; set; }
        public string SubmittedProcedureModifier1 { get; set; }
        public string SubmittedProcedureModifier2 { get; set; }
        public string SubmittedProcedureModifier3 { get; set; }
        public string SubmittedProcedureModifier4 { get; set; }
        public string SubmittedProcedureCodeDesc { get; set; }
        public decimal? UnitsCharged { get; set; }
        /// <summary>
        /// ServiceDate is text while ServicePeriodStart and ServicePeriodEnd are DateTime?, so
        /// filters must handle both types. Ordering by ServiceDate compares characters, not dates.
        /// </summary>
        public string ServiceDate { get; set; }
        public DateTime? ServicePeriodStart { get; set; }
        public DateTime? ServicePeriodEnd { get; set; }
        public string ProviderControlNo { get; set; }
        public string AuthNo { get; set; }
        public string AttachmentCode { get; set; }
        public string LocationNumber { get; set; }
        public string PriorAuthNo { get; set; }
        public string HealthcarePolicyId { get; set; }
        public string Apgnumber { get; set; }
        public string AmbPaymentClassification { get; set; }
        public string PredeterminationOfBenefitsId { get; set; }
        public string RateCodeNo { get; set; }
        public string StateLicenseNo { get; set; }
        public string BlueCrossProviderNo { get; set; }
        public string BlueShieldProviderNo { get; set; }
        public string MedicareProviderNo { get; set; }
        public string MedicaidProviderNo { get; set; }
        public string ProviderUpin { get; set; }
        public string ChampusId { get; set; }
        public string FacilityId { get; set; }
        public string NcpdppharmacyNo { get; set; }
        public string ProviderCommercialNo { get; set; }
        public string NationalProviderId { get; set; }
        public string Ssn { get; set; }
        public string FedTaxId { get; set; }
        public decimal? AllowedAmount { get; set; }
        public decimal? Tax { get; set; }
        public string Amtqual1 { get; set; }
        public decimal? Amt1 { get; set; }
        public string Amtqual2 { get; set; }
        public decimal? Amt2 { get; set; }
        public string Qtyqual1 { get; set; }
        public decimal? Qty1 { get; set; }
        public string Qtyqual2 { get; set; }
        public decimal? Qty2 { get; set; }
        public string RemarkCodes { get; set; }

        /// <summary>
        /// Being virtual lets lazy-loading proxies override this when that feature is on; otherwise
        /// it is filled only by loading or assignment.
        /// </summary>
        public virtual EdiPaidClaim PaidClaim { get; set; }
        /// <summary>
        /// There is no initializer, so this is null on a newly constructed line until it is
        /// assigned or loaded.
        /// </summary>
        public virtual ICollection<EdiPaidClaimLineAdj> PaidClaimLineAdj { get; set; }
    }
}
