/*
 * Holds one adjustment carrying a long PaymentId, a reason and a decimal? amount, unlike the
 * string amounts in SimplifiedClaimLevelAdj and SimplifiedPaidClaimLineAdj.
 */
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Models.MSP
{   
    public class SimplifiedProviderLevelAdj
    {
        public long Id { get; set; }
        public long PaymentId { get; set; }
        public string AdjustmentReason { get; set; }
        public decimal? AdjustmentAmount { get; set; }
    }
}
