/*
 * Holds payment-level totals: payment amount and check number as text, an effective date, and
 * charge, covered, noncovered, denied, provider payment and interest totals as decimal?.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Models.MSP
{
    #nullable enable
    public class SimplifiedClaimPayment
    {
        public long Id { get; set; }
        /// <summary>
        /// With nullable annotations enabled, string? marks these as possibly null, so the compiler
        /// warns on unchecked dereference.
        /// </summary>
        public string? PaymentAmount { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public string? CheckNumber { get; set; }
        public decimal? TotalClaimChargeAmount { get; set; }
        public decimal? TotalCoveredChargeAmount { get; set; }
        public decimal? TotalNoncoveredChargeAmount { get; set; }
        public decimal? TotalDeniedChargeAmount { get; set; }
        public decimal? TotalProviderPaymentAmount { get; set; }
        public decimal? TotalInterestAmount { get; set; }
    }
}
