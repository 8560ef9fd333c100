/*
 * Holds one row of EDI_PaidClaimLineAdj. PaidClaimLine links it to its EdiPaidClaimLine.
 * AdjustmentAmount and AdjustmentQty are stored as text, not numbers.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models.CPM
{
    [Table("EDI_PaidClaimLineAdj")]
    public class EdiPaidClaimLineAdj
    {
        public long Id { get; set; }
        public long LineId { get; set; }
        public string AdjustmentGroup { get; set; }
        public string AdjustmentReason { get; set; }
        public string AdjustmentAmount { get; set; }
        public string AdjustmentQty { get; set; }

        public virtual EdiPaidClaimLine PaidClaimLine { get; set; }
    }
}
