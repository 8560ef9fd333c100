/*
 * Reads paid-claim figures for reports: top payers by pending amount, the per-claim selection of
 * paid records, the aging claims of a payer that are not yet in the tracker, and two raw SQL
 * reports that join the tracker to claim and payment tables under schema prefixes from DbSchema.
 * The tracker's Selected flags, written by ChangePaidClaimSelectedRecordsForCalculations and read
 * by GetPaidClaimSelectedRecordsForCalculations and GetPaidClaimTracker, are the state these
 * methods share. Log rows are also bulk-saved here. Each method catches its own exceptions, logs
 * them and returns null or false.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using Microsoft.Extensions.Configuration;
using ReportBuilderTool.Data.Helpers;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data.Queries
{
    public partial class ReportBuilderQuery : IReportBuilderQuery
    {
        public List<(string payername, string positivependingamount)> Top20PayersWithPositivePendingAmount()
        {
            try
            {
                // Only rows with a positive pending amount and a zero pending charged amount after
                // adjustment count; their amounts are summed per payer name, so rows of 100 and 50
                // for one payer give 150.
                var payersList = from pc in _context.PaidClaimAccumulator.AsNoTracking()
                                 where pc.PayerPendingAmount > 0 &&
                                       pc.PayerPendingChargedAmountAfterAdj == 0
                    group pc by pc.PayerName
                    into g
                                 select new
                                 {
                                     payerName = g.Key, PayerPendingAmount = g.Sum(c => c.PayerPendingAmount)
                                 };

                // Sorting and Take(20) run in the database; after ToList the rows become tuples
                // with the sum as text, in memory. Fewer than 20 payers give fewer rows.
                return payersList.OrderByDescending(g => g.PayerPendingAmount)
                                 .Take(20)
                                 .ToList()
                                 .Select(g => (g.payerName, g.PayerPendingAmount.ToString()))
                                 .ToList();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Top 20 Payers With Positive Pending Amount", typeof(HippaQuery).ToString());
                return null;
            }
        }

        public List<(string payername, string positivependingamount)> Top20PayersWithNegativePendingAmount()
        {
            try
            {
                // Negating each amount before summing makes the largest debt sort first and reach
                // the caller as a positive number: rows of -30 and -70 give 100.
                var payersList = from pc in _context.PaidClaimAccumulator.AsNoTracking()
                                 where pc.PayerPendingAmount < 0 &&
                                       pc.PayerPendingChargedAmountAfterAdj == 0
                                 group pc by pc.PayerName
                    into g
                                 select new {payerName = g.Key, PayerPendingAmount = g.Sum(c => -c.PayerPendingAmount)};

                return payersList.OrderByDescending(g => g.PayerPendingAmount)
                                 .Take(20)
                                 .ToList()
                                 .Select(g => (g.payerName, g.PayerPendingAmount.ToString()))
                                 .ToList();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Top 20 Payers With Negative Pending Amount", typeof(HippaQuery).ToString());
                return null;
            }
        }

        public List<long> GetPaidClaimSelectedRecordsForCalculations(string claimNo)
        {
            try
            {
                // Ids of the claim's tracker rows that have Selected set; empty when none are
                // selected or the claim has no rows.
                return _context.PaidClaimsTracker.AsNoTracking()
                               .Where(pct => pct.ClaimNo == claimNo && pct.Selected)
                               .Select(s => s.PaidClaimRecordId).ToList();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve PaidClaimSelectedRecordsForCalculations", typeof(HippaQuery).ToString());
                return null;
            }
        }

        public bool ChangePaidClaimSelectedRecordsForCalculations(string claimNo, List<long> selectedRecordsId)
        {
            try
            {
                // Loaded with tracking so that RemoveRange deletes these exact rows.
                var existingTrackerRecords = _context.PaidClaimsTracker
                                               .Where(pct => pct.ClaimNo == claimNo).ToList();

                _context.RemoveRange(existingTrackerRecords);

                // Each removed row is added back as a new entity with the same claim, cancel flag
                // and record id, selected only when its record id is in the list; ids in the list
                // with no row for this claim are ignored. Records 1, 2 and 3 with a list of [2]
                // come back unselected, selected, unselected.
                var updatedTrackerRecords = existingTrackerRecords.Select(r => new PaidClaimsTracker
                {
                    ClaimNo = r.ClaimNo,
                    Cancelled = r.Cancelled,
                    PaidClaimRecordId = r.PaidClaimRecordId,
                    Selected = selectedRecordsId.Contains(r.PaidClaimRecordId)
                });

                _context.AddRange(updatedTrackerRecords);

                // True when the save changed any row, so a claim with no tracker rows yields
                // false.
                return _context.SaveChanges() > 0;
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve PaidClaimSelectedRecordsForCalculations", typeof(HippaQuery).ToString());
                return false;
            }
        }

        public List<PaidClaimsTracker> GetPaidClaimTracker(string claimNo)
        {
            try
            {
                // Unlike the other reads here, the returned rows stay tracked by the context.
                return _context.PaidClaimsTracker.Where(pct => pct.ClaimNo == claimNo).ToList();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve PaidClaimTracker records", typeof(HippaQuery).ToString());
                return null;
            }
        }

        public List<ClaimsView> GetPayerAgingClaims(string payerName, AgingReportRange agingReportRange,
                                                                 CancellationToken cancelToken = default)
        {
            try
            {
                // The left join to the distinct tracker claim numbers, kept only where pct.ClaimNo
                // IS NULL, leaves the claims absent from the tracker. Cancelled claims drop out,
                // the primary payer must equal the parameter, and AgingReportRangeSql appends the
                // age condition of the chosen range.
                var sql = @"SELECT c.*
                            FROM dbo.ClaimsView AS c
                            LEFT JOIN (
                            	SELECT DISTINCT ClaimNo
                            	FROM dbo.PaidClaimsTracker
                            	) AS pct ON c.ClaimNo = pct.ClaimNo
                            WHERE c.Cancelled = 0
                            	AND pct.ClaimNo IS NULL
                            	AND PrimaryPayer = @payerName
                            	AND " + AgingReportRangeSql.EnumToSql(agingReportRange);

                // Selecting c.* lets FromSqlRaw map the rows onto ClaimsView; a null payer name is
                // sent as an empty string.
                return _context.ClaimsView.FromSqlRaw(sql, new SqlParameter("@payerName", payerName ?? string.Empty)).ToList();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Payer Aging Claims", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }
        public async Task<List<(string providerName, string payerName, decimal remitsReceived)>> GetProviderPayerRemitsReceived()
        {
            try
            {
                // The whole schema tuple is unpacked, though this query uses only some of its
                // names.
                var (bill2010aSchema,
                     bill2010bSchema,
                     dataDmsSchema,
                     dataDmsBaseSchema,
                     dataDmsBase2012Schema,
                     dataExchangeV5010Schema,
                     dataExchangeV5010PortalSchema,
                     (ubo2012Schema,
                        ubo2017Schema,
                        ubo2020Schema)) = DbSchema.GetDbProductsSchemas();

                // For each payee and payer pair, the windowed SUM totals ClaimPaid as DECIMAL(15,
                // 3) over all the pair's tracked paid claims, and ROW_NUMBER numbers the pair's
                // rows, so the outer filter on 1 leaves one row per pair: two claims paid 10.5 and
                // 20 give one row with 30.500. The payment join is a left join, so both names can
                // be null.
                var sql = @"SELECT t1.PayeeName
	,t1.PayerName
	--,t1.PayerID
	,t1.RemitsReceived
FROM (
	SELECT pc.ClaimPaid
		,pc.ProviderID
		,cp.PayeeName
		,cp.PayerName
		,cp.PayerID
		,ROW_NUMBER() OVER (
			PARTITION BY cp.PayeeName
			,cp.PayerName ORDER BY cp.PayerName
			) AS rn_ProviderNamePayerName
		,SUM(CONVERT(DECIMAL(15, 3), pc.ClaimPaid)) OVER (
			PARTITION BY cp.PayeeName
			,cp.PayerName
			) AS RemitsReceived
	FROM " + dataDmsBaseSchema + @".[dbo].[PaidClaimsTracker] AS pct
	INNER JOIN " + dataDmsBase2012Schema + "." + dataExchangeV5010Schema + @".EDI_PaidClaims AS pc ON pc.ID = pct.PaidClaimRecordId
	LEFT JOIN " + dataDmsBase2012Schema + "." + ubo2020Schema + @".EDI_ClaimPayment AS cp ON cp.ID = pc.PaymentID
	) AS t1
WHERE t1.rn_ProviderNamePayerName = 1
";

                return await _context.RawSqlQuery(sql, c => {

                    // Null payee or payer names come back as Empty; the first tuple item holds the
                    // payee name.
                    return (c[0] != null && c[0] != DBNull.Value ? (string)c[0] : "Empty", c[1] != null && c[1] != DBNull.Value ? (string)c[1] : "Empty", (decimal)c[2]);
                });
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve GetProviderPayerRemitsReceived", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public async Task<List<PayerResponseStatistics>> GetPayerResponseStatistics()
        {
            try
            {
                var (bill2010aSchema,
                    bill2010bSchema,
                    dataDmsSchema,
                    dataDmsBaseSchema,
                    dataDmsBase2012Schema,
                    dataExchangeV5010Schema,
                    dataExchangeV5010PortalSchema,
                    (ubo2012Schema,
                        ubo2017Schema,
                        ubo2020Schema)) = DbSchema.GetDbProductsSchemas();

                // For each tracked paid claim, OUTER APPLY finds the earliest ServiceDateTo of the
                // claim with that number, and the WHERE on c.ClaimNo drops paid claims without
                // one. DATEDIFF counts the days from that date to the payment's EffectiveDate, and
                // rn = 1 keeps the earliest payment per claim and payer. Per payer the days are
                // averaged, ranged, spread and counted, slowest average first: 10, 20 and 30 days
                // give average 20, min 10, max 30, count 3.
                var sql = @"SELECT t1.PayerName
	,AVG(t1.DaysToFirstCom) AS TimeForFirstComAvg
	,MIN(t1.DaysToFirstCom) AS TimeForFirstComMin
	,MAX(t1.DaysToFirstCom) AS TimeForFirstComMax
	,STDEV(t1.DaysToFirstCom) AS TimeForFirstComSTDEV
	,COUNT(*) AS PayerClaimsCount
FROM (
	SELECT ROW_NUMBER() OVER (
			PARTITION BY pc.ClaimID
			,cp.PayerName ORDER BY c.ServiceDateTo
				,cp.EffectiveDate ASC
			) AS rn
		,pc.ClaimID
		,c.ServiceDateTo
		,pc.ReceivedDate
		,cp.EffectiveDate
		,DATEDIFF(day, c.ServiceDateTo, cp.EffectiveDate) AS DaysToFirstCom
		,cp.PayerName
		,pc.ClaimPaid
	--from MSP.dbo.EDI_PaidClaims as pc
	FROM " + dataDmsBaseSchema + @".dbo.PaidClaimsTracker AS pct
	INNER JOIN " + bill2010aSchema + "." + dataExchangeV5010Schema + @".EDI_PaidClaims AS pc ON pc.ID = pct.PaidClaimRecordId
	INNER JOIN " + bill2010aSchema + "." + ubo2020Schema + @".EDI_ClaimPayment AS cp ON pc.PaymentID = cp.ID
	OUTER APPLY (
		SELECT TOP (1) ServiceDateTo
			,ClaimNo
		FROM " + bill2010aSchema + "." + bill2010bSchema + @".EDI_Claims
		WHERE ClaimNo = pc.ClaimID
			AND ServiceDateTo IS NOT NULL
		ORDER BY ServiceDateTo ASC
		) AS c
	WHERE c.ClaimNo IS NOT NULL
	) AS t1
WHERE t1.rn = 1
GROUP BY t1.PayerName
ORDER BY AVG(t1.DaysToFirstCom) desc";

                // DATEDIFF yields int, so AVG is an integer average (10 and 15 give 12) and the
                // int casts match. STDEV of a payer with a single claim is NULL and is read as
                // 0.0; a null payer name becomes an empty string.
                return await _context.RawSqlQuery(sql, c => new PayerResponseStatistics
                {
                    PayerName = c[0] != null && c[0] != DBNull.Value ? (string)c[0] : "",
                    AvgTimeForFirstCom = (int)c[1],
                    MinTimeForFirstCom = (int)c[2],
                    MaxTimeForFirstCom = (int)c[3],
                    StdevTimeForFirstCom = c[4] != null && c[4] != DBNull.Value ? (double)c[4] : 0.0,
                    ClaimCount = (int)c[5]
                });
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve GetProviderPayerRemitsReceived", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public bool AddLogs(List<LogModel> logs)
        {
            try
            {
                _context.Logs.AddRange(logs);
                // True when the save reports at least as many changed rows as logs given: 5 logs
                // saved as 5 rows return true, and an empty list returns true with nothing
                // written.
                return _context.SaveChanges() >= logs.Count();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Add Logs to Database", typeof(ReportBuilderQuery).ToString());
                return false;
            }
        }
    }
}
