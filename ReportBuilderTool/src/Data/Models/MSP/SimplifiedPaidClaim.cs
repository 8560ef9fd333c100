/*
 * Holds one paid claim with a long PaymentId, charges, status, amounts, patient responsibility and
 * patient name fields; most amounts are strings, and only CoverageAmount is decimal?.
 */
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Models.MSP
{   
    public class SimplifiedPaidClaim
    {
        public long Id { get; set; }
        public long PaymentId { get; set; }
        public string TotalCharges { get; set; }
        /// <summary>
        /// ClaimId is a string here while Id is long.
        /// </summary>
        public string ClaimId { get; set; }
        public string ClaimStatus { get; set; }
        public string ClaimAmount { get; set; }
        public string ClaimPaid { get; set; }
        public string PatientResponsibility { get; set; }
        public decimal? CoverageAmount { get; set; }
        public string PatientLast { get; set; }
        public string PatientFirst { get; set; }
        public string PatientMiddle { get; set; }
        public string PatientId { get; set; }
    }
}
