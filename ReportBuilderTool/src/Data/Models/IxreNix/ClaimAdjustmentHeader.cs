/*
 * Carries claim-wide adjudication values: claim and provider identifiers, payment identity, date
 * and amount, five fixed adjustment slots and supplementary values. Every member is a public
 * auto-property with no logic. No member refers to a ClaimAdjustmentDetail, and this class has a
 * string ClaimNumber but no numeric ClaimId.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class ClaimAdjustmentHeader
    {
        public long Id { get; set; }
        public string ClaimNumber { get; set; }
        public string ProvClaimId { get; set; }
        public string BillProvId { get; set; }
        public string BillProvName { get; set; }
        /// <summary>
        /// PaymentId is a string here but a long in ClaimAdjustmentPayment, so matching the two
        /// needs a parse or ToString.
        /// </summary>
        public string PaymentId { get; set; }
        public DateTime? AdjudicationDate { get; set; }
        public decimal? PaymentAmount { get; set; }
        public string ResponsibilityLevel { get; set; }
        public string CompanyId { get; set; }
        /// <summary>
        /// Same five-slot layout as ClaimAdjustmentDetail, so each slot must be read through its
        /// own numbered properties.
        /// </summary>
        public string AdjustmentReasonGroup1 { get; set; }
        public string AdjustmentReason1 { get; set; }
        public decimal? AdjustmentAmount1 { get; set; }
        public int? AdjustmentQuantity1 { get; set; }
        public string AdjustmentReasonGroup2 { get; set; }
        public string AdjustmentReason2 { get; set; }
        public decimal? AdjustmentAmount2 { get; set; }
        public int? AdjustmentQuantity2 { get; set; }
        public string AdjustmentReasonGroup3 { get; set; }
        public string AdjustmentReason3 { get; set; }
        public decimal? AdjustmentAmount3 { get; set; }
        public int? AdjustmentQuantity3 { get; set; }
        public string AdjustmentReasonGroup4 { get; set; }
        public string AdjustmentReason4 { get; set; }
        public decimal? AdjustmentAmount4 { get; set; }
        public int? AdjustmentQuantity4 { get; set; }
        public string AdjustmentReasonGroup5 { get; set; }
        public string AdjustmentReason5 { get; set; }
        public decimal? AdjustmentAmount5 { get; set; }
        public int? AdjustmentQuantity5 { get; set; }
        /// <summary>
        /// Supplementary values are text and must be parsed before arithmetic.
        /// </summary>
        public string SuppAmt1 { get; set; }
        public string SuppAmt2 { get; set; }
        public string SuppAmt3 { get; set; }
        public string SuppQty1 { get; set; }
        public string SuppQty2 { get; set; }
        public string SuppQty3 { get; set; }
    }
}
