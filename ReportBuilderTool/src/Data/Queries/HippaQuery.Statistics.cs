/*
 * Loads one claim's records by number, their detail lines, and per-code amount statistics across
 * all claims, then joins them in memory into ClaimDetailStatistics rows. Three queries run in
 * order: the records, then their lines, then average, minimum and maximum amounts. The last query
 * is grouped by procedure and revenue code and limited to the procedure codes those lines use. An
 * unknown claim number gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.ViewModels;

namespace ReportBuilderTool.Data.Queries
{
    // The lines of a claim beside the mean / minimum / maximum amount charged for the same code in all claims.
    public partial class HippaQuery
    {
        public async Task<List<ClaimDetailStatistics>> GetClaimDetailStatistics(string claimNo)
        {
            // Ordering by Id makes the last record, read below for the cancelled flag, the one
            // with the highest Id.
            var records = await _dbContext.EdiClaims.AsNoTracking().Where(c => c.ClaimNo == claimNo)
                                          .OrderBy(c => c.Id).Select(c => new { c.Id, c.ClaimFrequency }).ToListAsync();
            var recordIds = records.Select(r => r.Id).ToList();
            var lines = await _dbContext.EdiClaimDetails.AsNoTracking().Where(d => recordIds.Contains(d.ClaimId)).ToListAsync();
            var codes = lines.Select(l => l.ProcedureCode).Distinct().ToList();
            var prices = await _dbContext.EdiClaimDetails.AsNoTracking().Where(d => codes.Contains(d.ProcedureCode))
                .GroupBy(d => new { d.ProcedureCode, d.RevenueCode })
                .Select(g => new { g.Key.ProcedureCode, g.Key.RevenueCode, Avg = g.Average(d => d.Amount), Min = g.Min(d => d.Amount), Max = g.Max(d => d.Amount) })
                .ToListAsync();

            // frequency code 8: the claim was voided/cancelled by its last record
            var cancelled = records.LastOrDefault()?.ClaimFrequency == "8";
            var statistics = lines.Select(l =>
            {
                // A match needs both codes. A line with no matching group keeps null average,
                // minimum and maximum.
                var price = prices.FirstOrDefault(p => p.ProcedureCode == l.ProcedureCode && p.RevenueCode == l.RevenueCode);
                return new ClaimDetailStatistics
                {
                    ClaimRecordId = l.ClaimId, Cancelled = cancelled, ProcedureQual = l.ProcedureQual, ProcedureCode = l.ProcedureCode,
                    RevenueCode = l.RevenueCode, Amount = l.Amount, Quantity = l.Quantity,
                    AmountAVG = price?.Avg, AmountMIN = price?.Min, AmountMAX = price?.Max
                };
            }).ToList();
            statistics.ForEach(s =>
            {
                // Every row carries the same totals over all lines; for example, amounts 100 and
                // 50 give SumAmount 150 on both rows. Sum over nullable decimals skips nulls and
                // yields 0 when all are null.
                s.SumAmount = statistics.Sum(x => x.Amount);
                s.SumAmountAVG = statistics.Sum(x => x.AmountAVG);
                s.SumAmountMIN = statistics.Sum(x => x.AmountMIN);
                s.SumAmountMAX = statistics.Sum(x => x.AmountMAX);
            });
            return statistics;
        }
    }
}

namespace ReportBuilderTool.Data.ViewModels
{
    /// <summary>
    /// Holds one claim detail line; the Sum* fields repeat the claim-wide totals on each row.
    /// </summary>
    public class ClaimDetailStatistics
    {
        public long ClaimRecordId { get; set; }
        public bool? Cancelled { get; set; }
        public string ProcedureQual { get; set; }
        public string ProcedureCode { get; set; }
        public string RevenueCode { get; set; }
        public decimal? Amount { get; set; }
        public double? Quantity { get; set; }
        public decimal? AmountAVG { get; set; }
        public decimal? AmountMIN { get; set; }
        public decimal? AmountMAX { get; set; }
        public decimal? SumAmount { get; set; }
        public decimal? SumAmountAVG { get; set; }
        public decimal? SumAmountMIN { get; set; }
        public decimal? SumAmountMAX { get; set; }
    }
}
