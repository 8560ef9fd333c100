/*
 * Records one line of an eligibility request: a procedure with up to four modifiers, diagnosis
 * pointers, amounts and service codes, plus a link back to its header.
 */
using System;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiEligRequestDetail
    {
        public long EligibilityDetailId { get; set; }
        /// <summary>
        /// Holds the parent's key as a plain value. Nothing in this class keeps it in step with
        /// Eligibility, so assigning one leaves the other unchanged.
        /// </summary>
        public long EligibilityId { get; set; }
        public string ProcedureIdqual { get; set; }
        public string ProcedureId { get; set; }
        public string Modifier1 { get; set; }
        public string Modifier2 { get; set; }
        public string Modifier3 { get; set; }
        public string Modifier4 { get; set; }
        public string CoverageLevel { get; set; }
        public string DiagnosisCodePointer1 { get; set; }
        public string DiagnosisCodePointer2 { get; set; }
        public string DiagnosisCodePointer3 { get; set; }
        public string DiagnosisCodePointer4 { get; set; }
        /// <summary>
        /// Both amounts are nullable decimals, so an absent amount stays null instead of reading as
        /// zero.
        /// </summary>
        public decimal? SpentDownAmount { get; set; }
        public decimal? BilledAmount { get; set; }
        public string FacilityTypeCode { get; set; }
        public string ServiceTypeCode { get; set; }
        public string ReferralNumber { get; set; }
        public string PriorAuthorizationNumber { get; set; }

        public string EligibilityDateQual { get; set; }
        public DateTime? EligibilityDateFrom { get; set; }
        public DateTime? EligibilityDateTo { get; set; }

        public virtual EdiEligRequestHeader Eligibility { get; set; }
    }
}
