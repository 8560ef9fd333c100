/*
 * Holds one paid claim line with procedure and revenue codes and charged, paid and allowed
 * amounts; its long ClaimId matches the type of SimplifiedPaidClaim.Id, not that class's string
 * ClaimId.
 */
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Models.MSP
{   
    public class SimplifiedPaidClaimLine
    {
        public long Id { get; set; }
        public long ClaimId { get; set; }
        public string ProcedureCodeQual { get; set; }
        public string ProcedureCode { get; set; }
        public string ChargedAmount { get; set; }
        public string PaidAmount { get; set; }
        public string RevenueCode { get; set; }
        public decimal? AllowedAmount { get; set; }
        /// <summary>
        /// ServiceDate is text, so ordering by date needs parsing first.
        /// </summary>
        public string ServiceDate { get; set; }
    }
}
