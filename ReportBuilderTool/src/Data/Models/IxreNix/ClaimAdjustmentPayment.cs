/*
 * Carries one payment: identifier, date, amount, method, provider and partner IDs, three
 * adjustment slots, and creation date, file path and send date. Public auto-properties only.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class ClaimAdjustmentPayment
    {
        public long Id { get; set; }
        /// <summary>
        /// PaymentId is a non-nullable long, so an unset object holds 0 here, not null.
        /// </summary>
        public long PaymentId { get; set; }
        public DateTime? PaymentDate { get; set; }
        public decimal? PaymentAmount { get; set; }
        public string PaymentMethod { get; set; }
        public string ProviderId { get; set; }
        public string TradingPartnerId { get; set; }
        public DateTime? FiscalPeriodDate { get; set; }
        /// <summary>
        /// The first slot has no numeric suffix and the next two use 2 and 3, so only three
        /// adjustments fit.
        /// </summary>
        public string AdjustmentReason { get; set; }
        public string AdjustmentId { get; set; }
        public decimal? AdjustmentAmount { get; set; }
        public string AdjustmentReason2 { get; set; }
        public string AdjustmentId2 { get; set; }
        public decimal? AdjustmentAmount2 { get; set; }
        public string AdjustmentReason3 { get; set; }
        public string AdjustmentId3 { get; set; }
        public decimal? AdjustmentAmount3 { get; set; }
        public DateTime? CreationDate { get; set; }
        public string FilePath { get; set; }
        public DateTime? SendDate { get; set; }
    }
}
