/*
 * Holds one service line of a claim: service and prescription dates, procedure and revenue codes,
 * four modifiers, amount, quantity and drug fields. Public auto-properties only.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Models.MSP
{   
    public class SimplifiedClaimDetail
    {
        public long Id { get; set; }
        public long ClaimId { get; set; }
        /// <summary>
        /// LineNumber is decimal? rather than int, so in a LINQ OrderBy a null line number sorts
        /// before every numbered line.
        /// </summary>
        public decimal? LineNumber { get; set; }
        public DateTime? ServiceDateFrom { get; set; }
        public DateTime? ServiceDateTo { get; set; }
        public DateTime? PrescriptionDate { get; set; }
        public string ProcedureQual { get; set; }
        public string ProcedureCode { get; set; }
        public decimal? Amount { get; set; }
        /// <summary>
        /// Quantity and DrugUnits are double?, so fractions are allowed but carry binary rounding,
        /// e.g. 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double? Quantity { get; set; }
        public string RevenueCode { get; set; }
        public string Modifier1 { get; set; }
        public string Modifier2 { get; set; }
        public string Modifier3 { get; set; }
        public string Modifier4 { get; set; }
        public string DrugCode { get; set; }
        public double? DrugUnits { get; set; }
        public string PrescriptionNumber { get; set; }
    }
}
