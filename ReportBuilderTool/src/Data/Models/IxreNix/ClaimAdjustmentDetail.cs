/*
 * Carries the adjudicated values of one claim line: identifiers, charge and paid amounts,
 * procedure coding, five fixed adjustment slots and five remark codes. Every member is a public
 * auto-property with no logic, so any caller can overwrite any field and nothing keeps the fields
 * consistent with one another.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class ClaimAdjustmentDetail
    {
        /// <summary>
        /// Id is long while ClaimId and LineNumber are int, so copying between them needs a checked
        /// conversion once a value passes int.MaxValue (2,147,483,647).
        /// </summary>
        public long Id { get; set; }
        public int ClaimId { get; set; }
        public int LineNumber { get; set; }
        public string LineId { get; set; }
        public DateTime? AdjudicationDate { get; set; }
        /// <summary>
        /// A missing amount stays null rather than 0; with lifted arithmetic, ChargeAmount +
        /// PaidAmount is null if either is null, so totals need ?? 0.
        /// </summary>
        public decimal? ChargeAmount { get; set; }
        public decimal? PaidAmount { get; set; }
        public string RevenueCode { get; set; }
        public string ProcedureIdqual { get; set; }
        public string ProcedureId { get; set; }
        public string Units { get; set; }
        public int? ProcedureQuantity { get; set; }
        public string Modifier1 { get; set; }
        public string Modifier2 { get; set; }
        public string Modifier3 { get; set; }
        public string Modifier4 { get; set; }
        public string ProcedureDescription { get; set; }
        public int? BundledLineNumber { get; set; }
        /// <summary>
        /// Adjustments sit in five numbered groups of reason group, reason, amount and quantity
        /// rather than a collection, so code must read each suffix 1 to 5 and a sixth adjustment
        /// has no slot.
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
        public string PolicyId { get; set; }
        /// <summary>
        /// The supplementary amounts and quantities are strings and must be parsed before any
        /// arithmetic.
        /// </summary>
        public string SuppAmt1 { get; set; }
        public string SuppAmt2 { get; set; }
        public string SuppAmt3 { get; set; }
        public string SuppQty1 { get; set; }
        public string SuppQty2 { get; set; }
        public string SuppQty3 { get; set; }
        public string RemarkCode1 { get; set; }
        public string RemarkCode2 { get; set; }
        public string RemarkCode3 { get; set; }
        public string RemarkCode4 { get; set; }
        public string RemarkCode5 { get; set; }
    }
}
