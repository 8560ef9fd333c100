/*
 * Holds one adjustment on a paid claim line, with a long LineId and a string amount that must be
 * parsed before summing.
 */
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Models.MSP
{   
    public class SimplifiedPaidClaimLineAdj
    {
        public long Id { get; set; }
        public long LineId { get; set; }
        public string AdjustmentReason { get; set; }
        public string AdjustmentAmount { get; set; }
        public string AdjustmentGroup { get; set; }
    }
}
