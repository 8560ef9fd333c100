/*
 * Reads claim and paid-claim figures for the dashboard's reports through the _context and
 * _usMapper fields. GetPatientsState produces one raw state per claim row, and GroupByStates then
 * counts those states. Two stored-procedure calls refresh the paid-claim tracker tables from a
 * last-load date and time. The other methods read ClaimsView or PaidClaimAccumulator, or build SQL
 * across the tracker and EDI databases for one claim's payers. Each method catches exceptions,
 * logs them through Serilog and returns null (a tuple of nulls for the gender figures, nothing for
 * the procedures).
 */
namespace ReportBuilderTool.Data.Queries
{
    using ReportBuilderTool.Data.Database;
    using ReportBuilderTool.Data.Database.Objects;
    using ReportBuilderTool.Services.Mappper;
    using ReportBuilderTool.Data.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Serilog;
    using Microsoft.EntityFrameworkCore;

    public partial class ReportBuilderQuery : IReportBuilderQuery
    {

        /// <summary>
        /// Groups and counts in the database, then returns three lists aligned by index: gender
        /// key, row count and share of all rows rounded to two decimals. Example: counts 2 and 1
        /// give 66.67 and 33.33, which need not add up to exactly 100. An empty view gives three
        /// empty lists.
        /// </summary>
        public (List<string> GenderNames, List<int> GendersCounts, List<decimal> GenderPercentages) GroupingGender()
        {
            try
            {
                var genders = _context.ClaimsView.GroupBy(c => c.Gender).Select(s => Tuple.Create(s.Key, s.Count())).ToList();
                // This total is zero only when there are no groups, and then the percentage Select
                // has nothing to divide.
                var totalGenderCount = genders.Sum(g => g.Item2);
                return (genders.Select(g => g.Item1).ToList(), 
                        genders.Select(g => g.Item2).ToList(), 
                        genders.Select(g => Math.Round((decimal)g.Item2 / totalGenderCount * 100, 2)).ToList());
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Grouping Gender", typeof(ReportBuilderQuery).ToString());
                return (null, null, null);
            }
        }

        public List<string> GetPatientsState()
        {
            try
            {
                // The first ToList ends the database query after reading three columns of every
                // row, so the mapper runs in memory once per claim row. The result keeps one entry
                // per row, duplicates included, in whatever form GetState returns.
                return _context.ClaimsView.Select(c => new { c.ZipCode, c.City, c.State }).ToList()
                                          .Select(p => _usMapper.GetState((p.ZipCode, p.City, p.State))).ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Patients Zip Code", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public List<(string State, int Count)> GroupByStates(List<string> states)
        {
            try
            {
                // A null list gives null through ?. and no exception. Null and empty entries are
                // dropped, and the rest are counted by exact, case-sensitive match in order of
                // first appearance. Example: TX, TX, empty, CA gives (TX, 2) and (CA, 1).
                return states?.Where(s => !string.IsNullOrEmpty(s)).GroupBy(s => s).Select(g => (g.Key, g.Count())).ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not GroupBy States From Zip Codes", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public async Task ExecuteUpdatePaidClaimsTrackerSP(DateTime lastLoadDate, TimeSpan lastLoadTime)
        {
            try
            {
                // ExecuteSqlInterpolatedAsync sends both interpolated values as parameters, not as
                // text. A failure is logged and not rethrown, so the returned task still completes
                // normally and the caller cannot tell that the procedure failed.
                await _context.Database.ExecuteSqlInterpolatedAsync($"EXEC [dbo].[Ins_PaidClaimTrackerTable] {lastLoadDate},{lastLoadTime}");

            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Execute UpdatePaidClaimTracker_SP", typeof(ReportBuilderQuery).ToString());
            }
        }

        public async Task ExecuteUpdatePayersPaidClaimTrackerSP(DateTime lastLoadDate, TimeSpan lastLoadTime)
        {
            try
            {
                // Follows the same pattern for the per-payer tracker procedure: a failure is
                // logged and the task completes normally.
                await _context.Database.ExecuteSqlInterpolatedAsync($"EXEC [dbo].[Ins_PayerPaidClaimsTrackerTable] {lastLoadDate},{lastLoadTime}");

            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Execute UpdatePayerPaidClaimsTracker_sp", typeof(ReportBuilderQuery).ToString());
            }
        }

        public async Task<PaidClaimAccumulator> GetPaidClaimAccumulatorByClaimNo(string claimNo, CancellationToken cancelToken = default)
        {
            try
            {
                // AsNoTracking returns an entity the context does not track, so SaveChanges
                // ignores later edits to it. Null means there was no matching claim, an error
                // occurred or the token was cancelled, because the catch also takes the
                // cancellation exception.
                return await _context.PaidClaimAccumulator.AsNoTracking().FirstOrDefaultAsync(pct => pct.ClaimNo == claimNo, cancellationToken: cancelToken);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Paid Claims Tracker By Claim Number", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public async Task<List<PayerPaidClaimsTracker>> GetPayerPaidClaimTrackerByClaimNo(string claimNo, CancellationToken cancelToken = default)
        {
            try
            {
                // Database and schema names are spliced into the SQL text below because
                // identifiers cannot be passed as parameters.
                var (productSqlSchemaName, productSanitizedSchemaName,
                       ediSqlSchemaName, trackerDbName, ediDbName, paidClaimsSchemaName,
                       claimAdjSchemaName, (paidClaimLinesSchemaName, paidClaimLineAdjSchemaName, claimPaymentSchemaName)) = DbSchema.GetDbProductsSchemas();
                // Doubling single quotes keeps the claim number inside the T-SQL string literal it
                // is placed in. Example: AB'1 becomes AB''1.
                var escapedClaimNo = claimNo?.Replace("'", "''");
                // Groups the claim's tracker rows by payer and sums charged amounts, paid amounts
                // and four adjustment totals: claim-level and line-level, each split into 'PR' and
                // other groups. Each CROSS APPLY aggregate always yields one row, NULL when
                // nothing matches, so claims without adjustments stay in and ISNULL turns their
                // sums into 0. Example: charged 100, other claim adjustments 10, PR line
                // adjustments 5 and paid 80 give 85 charged after adjustments, 5 patient
                // responsibility and 85 payer-plus-patient.
                string query = $@"DECLARE @claimNo VARCHAR(50) = '{escapedClaimNo}'
                            SELECT t1.ClaimNo
	,t1.PayerName AS PayerName
	,(t1.SumPaidClaimsChargedAmount - (isNull(t1.SumClaimAdjustmentAmount, 0) + ISNULL(t1.SumClaimLineAdjustmentAmount, 0) + ISNULL(t1.SumPrClaimAdjustmentAmount, 0) + ISNULL(t1.SumPrClaimLineAdjustmentAmount, 0))) AS PayerChargedAmountAfterAdj
	,t1.PayerPaidAmount
	,ISNULL(t1.SumPrClaimAdjustmentAmount, 0) + ISNULL(t1.SumPrClaimLineAdjustmentAmount, 0) AS PatientResponsibility
	,ISNULL(t1.SumPrClaimAdjustmentAmount, 0) + ISNULL(t1.SumPrClaimLineAdjustmentAmount, 0) + ISNULL(t1.PayerPaidAmount, 0) AS PayerPatientAmount
FROM (
	SELECT pct.ClaimNo
		,cp.PayerName
		,SUM(CONVERT(DECIMAL(15, 3), pc.ClaimAmount)) AS SumPaidClaimsChargedAmount
		,SUM(CONVERT(DECIMAL(15, 3), pc.ClaimPaid)) AS PayerPaidAmount
		,SUM(CONVERT(DECIMAL(15, 3), cla.sumAdjustmentAmount)) AS SumClaimAdjustmentAmount
		,SUM(CONVERT(DECIMAL(15, 3), claPrAdj.sumPrAdjustmentAmount)) AS SumPrClaimAdjustmentAmount
		,SUM(CONVERT(DECIMAL(15, 3), pclAdj.sumLineAdj)) AS SumClaimLineAdjustmentAmount
		,SUM(CONVERT(DECIMAL(15, 3), pclPrAdj.sumPrLineAdj)) AS SumPrClaimLineAdjustmentAmount
	FROM {trackerDbName}.[dbo].[PaidClaimsTracker] AS pct
	INNER JOIN {ediDbName}.{paidClaimsSchemaName}.EDI_PaidClaims AS pc ON pc.ID = pct.PaidClaimRecordId
	LEFT JOIN {ediDbName}.{claimPaymentSchemaName}.EDI_ClaimPayment AS cp ON cp.ID = pc.PaymentID
	CROSS APPLY (
		SELECT SUM(CONVERT(DECIMAL(15, 3), AdjustmentAmount)) AS sumAdjustmentAmount
		FROM {ediDbName}.{claimAdjSchemaName}.EDI_ClaimLevelAdjustments
		WHERE ClaimID = pc.ID
			AND AdjustmentGroup != 'PR'
		) AS cla
	CROSS APPLY (
		SELECT SUM(CONVERT(DECIMAL(15, 3), AdjustmentAmount)) AS sumPrAdjustmentAmount
		FROM {ediDbName}.{claimAdjSchemaName}.EDI_ClaimLevelAdjustments
		WHERE ClaimID = pc.ID
			AND AdjustmentGroup = 'PR'
		) AS claPrAdj
	CROSS APPLY (
		SELECT SUM(CONVERT(DECIMAL(15, 3), pcla.AdjustmentAmount)) AS sumLineAdj
		FROM {ediDbName}.{paidClaimLinesSchemaName}.EDI_PaidClaimLines AS pcl
		INNER JOIN {ediDbName}.{paidClaimLineAdjSchemaName}.EDI_PaidClaimLineAdj AS pcla ON pcla.LineID = pcl.ID
			AND pcla.AdjustmentGroup != 'PR'
		WHERE pcl.ClaimID = pc.ID
		) AS pclAdj
	CROSS APPLY (
		SELECT SUM(CONVERT(DECIMAL(15, 3), pcla.AdjustmentAmount)) AS sumPrLineAdj
		FROM {ediDbName}.{paidClaimLinesSchemaName}.EDI_PaidClaimLines AS pcl
		INNER JOIN {ediDbName}.{paidClaimLineAdjSchemaName}.EDI_PaidClaimLineAdj AS pcla ON pcla.LineID = pcl.ID
			AND pcla.AdjustmentGroup = 'PR'
		WHERE pcl.ClaimID = pc.ID
		) AS pclPrAdj
	WHERE pct.ClaimNo = @claimNo
	GROUP BY pct.ClaimNo
		,cp.PayerName
	) AS t1

                            ";
                // Columns are read by position in SELECT order, and ClaimNo at index 0 is not
                // copied. A payer missing from the LEFT JOIN becomes an empty name. The four
                // amounts are cast straight to decimal, so a NULL in any of them throws and the
                // method returns null after logging.
                return await ExecuteRawSql.RawSqlQuery(_context, query, c => new PayerPaidClaimsTracker
                {
                    PayerName = c[1] != null && c[1] != DBNull.Value ? (string)c[1] : string.Empty,
                    PayerChargedAmountAfterAdj = (decimal)c[2],
                    PayerPaidAmount = (decimal)c[3],
                    PatientResponsibility = (decimal)c[4],
                    PayerPatientAmount = (decimal)c[5]
                },
                cancelToken);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Paid Claims Tracker By Claim Number", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public int? FullyPaidClaimsCount()
        {
            try
            {
                // A claim counts as fully paid only when all three pending amounts are exactly
                // zero. The count runs in the database.
                return _context.PaidClaimAccumulator.Count(pc => pc.PayerPendingAmount == 0 && pc.PayerPatientPendingAmount == 0 && pc.PayerPendingChargedAmountAfterAdj == 0);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Fully Paid Claims Count From Table PaidClaimsTracker", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public int? WrongPaidClaimsCount()
        {
            try
            {
                // Any nonzero pending charged amount after adjustments counts here, so these
                // claims never appear in the two pending-amount counts below.
                return _context.PaidClaimAccumulator.Count(pc => pc.PayerPendingChargedAmountAfterAdj != 0);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Wrong Paid Claims Count From Table PaidClaimsTracker", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public int? PaidClaimsNegativePendingAmountCount()
        {
            try
            {
                // This count and the positive one split the claims with zero pending charged
                // amount by the sign of PayerPendingAmount. Claims whose PayerPendingAmount is
                // zero fall into neither.
                return _context.PaidClaimAccumulator.Count(pc => pc.PayerPendingChargedAmountAfterAdj == 0 && pc.PayerPendingAmount < 0);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Paid Claims Negative Pending Amount Count From Table PaidClaimsTracker", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public int? PaidClaimsPositivePendingAmountCount()
        {
            try
            {
                return _context.PaidClaimAccumulator.Count(pc => pc.PayerPendingChargedAmountAfterAdj == 0 && pc.PayerPendingAmount > 0);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Paid Claims Positive Pending Amount Count From Table PaidClaimsTracker", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public int? PaidClaimsCount()
        {
            try
            {
                // Counts every row, whatever its pending amounts.
                return _context.PaidClaimAccumulator.Count();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Paid Claims Count From Table PaidClaimsTracker", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public IQueryable<string> PaidClaimNoList()
        {
            try
            {
                // Returns the query itself, not its results. It runs only when the caller
                // enumerates it, and any further Where, OrderBy or paging compose into the same
                // SQL.
                return _context.PaidClaimAccumulator.Select(pct => pct.ClaimNo);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Paid Claims Count From Table PaidClaimsTracker", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

    }

}
