/*
 * Reads claims from the ClaimsView for single-claim, multi-claim and per-subscriber pages, and
 * writes the selection and cancelled flags of a claim's PaidClaimsTracker records. The reads are
 * untracked, while the update loads tracked entities so that SaveChanges persists the edited
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data.Queries
{
    // Claim Master claims of the dashboard's ClaimsView as the claim pages read them.
    public partial class ReportBuilderQuery
    {
        public Task<List<ClaimsView>> GetClaimsData(ClaimsReportFiltersViewModel filters) => GetClaimsAsync(filters);

        public async Task<ClaimsView> GetClaimSummary(string claimNo) =>
            await _context.ClaimsView.AsNoTracking().FirstOrDefaultAsync(c => c.ClaimNo == claimNo);

        /// <summary>
        /// The claim numbers become a set filter in the database query, so an empty list returns an
        /// empty result.
        /// </summary>
        public async Task<List<ClaimsView>> GetClaimsSummary(List<string> claimNos, CancellationToken cancelToken = default) =>
            await _context.ClaimsView.AsNoTracking().Where(c => claimNos.Contains(c.ClaimNo)).ToListAsync(cancelToken);

        public List<string> GetAllSubscribersAsStringLst() =>
            _context.ClaimsView.AsNoTracking().Where(c => c.SubscriberId != null).Select(c => c.SubscriberId).Distinct().ToList();

        // The payment records of a claim that its paid amounts are summed over, and its cancelled flag.
        public bool UpdateClaimSelectedRecordsForCalculations(string claimNo, List<long> selectedRecordsId, bool cancelled)
        {
            var records = _context.PaidClaimsTracker.Where(p => p.ClaimNo == claimNo).ToList();
            records.ForEach(r =>
            {
                // An empty id list deselects every record, and listed ids that belong to no record
                // of this claim have no effect.
                r.Selected = selectedRecordsId.Contains(r.PaidClaimRecordId);
                r.Cancelled = cancelled;
            });
            // Returns false when the claim has no records or no flag actually changed, since
            // nothing is then written.
            return _context.SaveChanges() > 0;
        }

        // The subscriber and his dependents, each with his claims ("18" = the subscriber himself).
        public async Task<List<PatientData>> GetPatientClaimHistory(string subscriberId)
        {
            try
            {
                var claims = await _context.ClaimsView.AsNoTracking().Where(c => c.SubscriberId == subscriberId).ToListAsync();
                // Groups by the relationship code plus first and last name, so two people with the
                // same name and relationship fall into one entry. Id joins the three values, e.g.
                // "18", "First", "Last" give "18FirstLast". Gender, address, city, state and zip
                // come from the group's first claim in the order the query returned them, while
                // the claims list is sorted by service start date.
                return claims.GroupBy(c => (c.Relationship, c.FirstName, c.LastName)).Select(g => new PatientData
                {
                    Id = $"{g.Key.Relationship}{g.Key.FirstName}{g.Key.LastName}",
                    Relationship = g.Key.Relationship,
                    PatientType = g.Key.Relationship == "18" ? "Subscriber" : "Dependent",
                    PersonalData = new PersonalData
                    {
                        FirstName = g.Key.FirstName,
                        LastName = g.Key.LastName,
                        Gender = EnumReader.GetValueFromDescription<GenderEnum>(g.First().Gender),
                        Address = g.First().Address,
                        City = g.First().City,
                        State = g.First().State,
                        ZipCode = g.First().ZipCode
                    },
                    ClaimsData = g.OrderBy(c => c.ServiceDateFrom).ToList()
                }).ToList();
            }
            catch (Exception e)
            {
                // Any failure in the read or the grouping is logged, and the caller gets null
                // instead of an exception.
                Serilog.Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Patient Claim History", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }
    }
}
