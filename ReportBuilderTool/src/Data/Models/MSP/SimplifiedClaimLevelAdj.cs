/*
 * Holds one claim-level adjustment: a string amount, reason and group codes, and a long ClaimId;
 * the amount must be parsed before totals.
 */
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Models.MSP
{   
    public class SimplifiedClaimLevelAdj
    {
        public string AdjustmentAmount { get; set; }
        public string AdjustmentReason { get; set; }
        public string AdjustmentGroup { get; set; }
        public long ClaimId { get; set; }
        public long Id { get; set; }
    }
}
