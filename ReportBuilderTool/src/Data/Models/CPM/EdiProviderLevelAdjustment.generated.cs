/*
 * Maps one row of EDI_ProviderLevelAdjustments, holding a reason, an identifier and an amount,
 * with a ClaimPayment navigation. Unlike on claim-line adjustments, the amount here is a nullable
 * decimal rather than text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models.CPM
{
    [Table("EDI_ProviderLevelAdjustments")]
    public class EdiProviderLevelAdjustment
    {
        public long Id { get; set; }
        public long PaymentId { get; set; }
        public string ProviderId { get; set; }
        public string FiscalPeriodDate { get; set; }
        public string AdjustmentReason { get; set; }
        public string AdjustmentIdentifier { get; set; }
        public decimal? AdjustmentAmount { get; set; }

        public virtual EdiClaimPayment ClaimPayment { get; set; }
    }
}
