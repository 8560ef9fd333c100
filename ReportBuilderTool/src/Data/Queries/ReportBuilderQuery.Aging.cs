/*
 * Builds the unpaid-claims aging report. Claims that are not cancelled and have no row in
 * PaidClaimsTracker are loaded into memory, grouped by primary payer, and split by how many days
 * have passed since their service date. Both public methods rebuild the whole report on each call
 * and then hand it to TablePaging, one to cut a sorted, searched page and the other to count the
 * search matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;

namespace ReportBuilderTool.Data.Queries
{
    // Unpaid claims per payer by days since the service date (0-30, 31-60, 61-90, 91-120, over 120).
    public partial class ReportBuilderQuery
    {
        public List<UnpaidClaimsAgingReport> GetUnpaidClaimsAgingReport(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType, CancellationToken cancelToken = default) =>
            TablePaging.Page(UnpaidClaimsAging().AsQueryable(), from, count, sortCol, desc, searchCol, search, searchColType).Item1.ToList();

        public int? GetUnpaidClaimsAgingReportCount(string searchCol, string search, Type searchColType) =>
            TablePaging.Search(UnpaidClaimsAging().AsQueryable(), searchCol, search, searchColType).Count();

        private List<UnpaidClaimsAgingReport> UnpaidClaimsAging()
        {
            // Any tracker row counts a claim as paid, whatever its flags. This Distinct query is
            // not run on its own; it becomes a subquery of the claim filter below.
            var paid = _context.PaidClaimsTracker.AsNoTracking().Select(p => p.ClaimNo).Distinct();
            var unpaid = _context.ClaimsView.AsNoTracking().Where(c => !c.Cancelled && !paid.Contains(c.ClaimNo))
                                 .Select(c => new { c.PrimaryPayer, c.ServiceDateFrom, c.TotalChargedAmount }).ToList();
            // A null primary payer forms its own group, giving a row whose PayerName is null.
            return unpaid.GroupBy(c => c.PrimaryPayer).Select(g =>
            {
                // A claim without a service date counts as 0 days, and a missing charged amount
                // counts as 0. A future service date gives a negative day count. For example, a
                // service date 45 days before today yields (45, amount), which falls in the 31-60
                // bucket.
                var days = g.Select(c => (Days: c.ServiceDateFrom.HasValue ? (DateTime.Today - c.ServiceDateFrom.Value.Date).Days : 0, Amount: c.TotalChargedAmount ?? 0)).ToList();
                // Buckets include both ends and together cover every int, so the five bucket sums
                // always add up to the total. The first bucket starts at int.MinValue, so 0-day
                // and negative-day claims land in it.
                List<(int Days, decimal Amount)> In(int low, int high) => days.Where(d => d.Days >= low && d.Days <= high).ToList();
                return new UnpaidClaimsAgingReport
                {
                    PayerName = g.Key,
                    TotalUnpaidClaimsAmount = days.Sum(d => d.Amount),
                    TotalUnpaidClaimsCount = days.Count,
                    Bucket_0_30_Days = In(int.MinValue, 30).Sum(d => d.Amount), Bucket_0_30_Days_Count = In(int.MinValue, 30).Count,
                    Bucket_31_60_Days = In(31, 60).Sum(d => d.Amount), Bucket_31_60_Days_Count = In(31, 60).Count,
                    Bucket_61_90_Days = In(61, 90).Sum(d => d.Amount), Bucket_61_90_Days_Count = In(61, 90).Count,
                    Bucket_91_120_Days = In(91, 120).Sum(d => d.Amount), Bucket_91_120_Days_Count = In(91, 120).Count,
                    Bucket_120_Days = In(121, int.MaxValue).Sum(d => d.Amount), Bucket_120_Days_Count = In(121, int.MaxValue).Count
                };
            }).ToList();
        }
    }
}

namespace ReportBuilderTool.Data.Database.Objects
{
    public class UnpaidClaimsAgingReport
    {
        public string PayerName { get; set; }
        public decimal TotalUnpaidClaimsAmount { get; set; }
        public int TotalUnpaidClaimsCount { get; set; }
        public decimal Bucket_0_30_Days { get; set; }
        public int Bucket_0_30_Days_Count { get; set; }
        public decimal Bucket_31_60_Days { get; set; }
        public int Bucket_31_60_Days_Count { get; set; }
        public decimal Bucket_61_90_Days { get; set; }
        public int Bucket_61_90_Days_Count { get; set; }
        public decimal Bucket_91_120_Days { get; set; }
        public int Bucket_91_120_Days_Count { get; set; }
        public decimal Bucket_120_Days { get; set; }
        public int Bucket_120_Days_Count { get; set; }
    }
}
