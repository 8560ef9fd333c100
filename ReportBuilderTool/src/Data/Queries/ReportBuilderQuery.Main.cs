/*
 * Keeps the dashboard's own data in its Entity Framework context: cached crunched chart results
 * keyed by chart id, per-user notifications that move from a recent table to an archive, calls to
 * the claims tracker stored procedures, first-time database creation with an administrator, and
 * paged views of logs and claim tables. Every method works on the one injected context, and each
 * method that writes saves its own changes, so no call depends on another being made first. The
 * user manager is set only by the three-argument constructor, which chains to the two-argument one
 * for the context and mapper. Some methods log failures through Serilog and return null, false or
 * nothing; the rest let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Mappper;
using ReportBuilderTool.Services.SettingsOption;
using Serilog;
using ApplicationSettings = ReportBuilderTool.Data.Database.Objects.ApplicationSettings;

namespace ReportBuilderTool.Data.Queries
{
    // Main part of the query over the dashboard's own database.
    public partial class ReportBuilderQuery : IReportBuilderQuery
    {
        private readonly ReportBuilderDbContext _context;
        /// <summary>
        /// Stays null after the two-argument constructor, so methods that call the user manager
        /// need an instance built with the three-argument one.
        /// </summary>
        private readonly UserManager<AppUser> _userManager;
        private readonly USMapper _usMapper;

        public ReportBuilderQuery(ReportBuilderDbContext context, UserManager<AppUser> userManager, USMapper usMapper) : this(context, usMapper)
        {
            _userManager = userManager;
        }

        public ReportBuilderQuery(ReportBuilderDbContext context, USMapper usMapper)
        {
            _context = context;
            _usMapper = usMapper;
        }

        #region crunched charts cache

        /// <summary>
        /// Upserts the cache row of one chart: a row with that chart id is overwritten, otherwise a
        /// new row is added. The chart id must be a Guid string; a malformed or null one throws
        /// inside the try, so nothing is saved and only a log entry remains.
        /// </summary>
        public void AddCrunchedDate(string chartObject, string latestCounts, string chartId, Product product)
        {
            try
            {
                var id = Guid.Parse(chartId);
                var cached = _context.CachingModels.FirstOrDefault(c => c.ChartId == id);
                if (cached == null)
                {
                    // AllowCrunching is set only on a new row, so an existing row keeps whatever
                    // flag it has.
                    cached = new CachingModel { ChartId = id, AllowCrunching = true };
                    _context.CachingModels.Add(cached);
                }
                cached.ChartObject = chartObject;
                cached.LatestCounts = latestCounts;
                cached.Product = product;
                // Local time of this save, overwritten on every update, so it tells when the
                // cached result was last refreshed.
                cached.CreatedOn = DateTime.Now;
                _context.SaveChanges();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Save Crunched Chart Data", typeof(ReportBuilderQuery).ToString());
            }
        }

        /// <summary>
        /// Returns the untracked cache row, or null when no row matches or the id is not a valid
        /// Guid.
        /// </summary>
        public CachingModel GetCrunchedChartData(string chartId)
        {
            try
            {
                var id = Guid.Parse(chartId);
                return _context.CachingModels.AsNoTracking().FirstOrDefault(c => c.ChartId == id);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Crunched Chart Data", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        /// <summary>
        /// RemoveRange enumerates the whole set and marks each loaded row deleted, then one save
        /// removes them; there is no catch, so errors reach the caller.
        /// </summary>
        public void PurgeCrunchedData()
        {
            _context.CachingModels.RemoveRange(_context.CachingModels);
            _context.SaveChanges();
        }

        #endregion

        #region notifications

        // Every user of the dashboard gets his own copy of a notification.
        public async Task AddNotification(List<RecentNotification> notifications)
        {
            try
            {
                // User ids are fetched first and a copy of each notification is built per id: with
                // 3 users and 2 notifications, 6 rows are added and written by the one
                // SaveChangesAsync. Every copy starts unread, whatever Read the input had; with no
                // users nothing is added.
                var userIds = await _context.Users.Select(u => u.Id).ToListAsync();
                foreach (var userId in userIds)
                    _context.RecentNotifications.AddRange(notifications.Select(n => new RecentNotification
                    {
                        UserId = userId,
                        EventOwner = n.EventOwner,
                        Messag = n.Messag,
                        EventLink = n.EventLink,
                        Product = n.Product,
                        EventTime = n.EventTime,
                        Read = false
                    }));
                await _context.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Add Notifications", typeof(ReportBuilderQuery).ToString());
            }
        }

        // Unread notifications of a user; they move to his archive when he opens one (UpdateNotification).
        public async Task<List<RecentNotification>> GetRecentNotifications(string userId, CancellationToken cancelToken = default) =>
            await _context.RecentNotifications.AsNoTracking().Where(n => n.UserId == userId)
                          .OrderByDescending(n => n.EventTime).ToListAsync(cancelToken);

        public async Task<List<ArchivedNotification>> GetArchivedNotifications(string userId, CancellationToken cancelToken = default) =>
            await _context.ArchivedNotifications.AsNoTracking().Where(n => n.UserId == userId)
                          .OrderByDescending(n => n.EventTime).ToListAsync(cancelToken);

        /// <summary>
        /// A notification with an Id is already archived and is only updated. One without an Id, as
        /// MapRecentToArchivedNotification produces, is being archived: the recent rows with the
        /// same user, event time and Messag are removed, all of them if duplicates exist, and the
        /// archive row is added, both applied by the same SaveChanges.
        /// </summary>
        public void UpdateNotification(ArchivedNotification notification)
        {
            if (notification.Id.HasValue)
            {
                _context.ArchivedNotifications.Update(notification);
            }
            else
            {
                var recent = _context.RecentNotifications.Where(n => n.UserId == notification.UserId && n.EventTime == notification.EventTime && n.Messag == notification.Messag);
                _context.RecentNotifications.RemoveRange(recent);
                _context.ArchivedNotifications.Add(notification);
            }
            _context.SaveChanges();
        }

        /// <summary>
        /// Copies every field except the Id, leaving it unset so UpdateNotification treats the
        /// result as new to the archive.
        /// </summary>
        public ArchivedNotification MapRecentToArchivedNotification(RecentNotification n) => new ArchivedNotification
        {
            UserId = n.UserId,
            EventOwner = n.EventOwner,
            Messag = n.Messag,
            EventLink = n.EventLink,
            Product = n.Product,
            EventTime = n.EventTime,
            Read = n.Read
        };

        public List<ArchivedNotification> MapRecentToArchivedNotifications(List<RecentNotification> notifications) =>
            notifications.Select(MapRecentToArchivedNotification).ToList();

        #endregion

        #region claims tracker

        public async Task ExecuteUpdateClaimsTrackerSP(DateTime lastLoadDate, TimeSpan lastLoadTime) =>
            await ExecuteTrackerSP("Ins_ClaimsTrackerTable", lastLoadDate, lastLoadTime);

        public async Task ExecuteClaimConcatProcCodesSP(DateTime lastLoadDate, TimeSpan lastLoadTime) =>
            await ExecuteTrackerSP("Ins_ClaimProcCodesConcat", lastLoadDate, lastLoadTime);

        public async Task ExecuteClaimConcatDiagCodesSP(DateTime lastLoadDate, TimeSpan lastLoadTime) =>
            await ExecuteTrackerSP("Ins_ClaimDiagCodesConcat", lastLoadDate, lastLoadTime);

        public async Task ExecuteClaimConcatRevCodesSP(DateTime lastLoadDate, TimeSpan lastLoadTime) =>
            await ExecuteTrackerSP("Ins_ClaimRevCodesConcat", lastLoadDate, lastLoadTime);

        /// <summary>
        /// Shared runner of the four tracker procedures; each passes the last load date and time as
        /// the procedure's two arguments.
        /// </summary>
        private async Task ExecuteTrackerSP(string procedure, DateTime lastLoadDate, TimeSpan lastLoadTime)
        {
            try
            {
                // The doubled braces leave literal {0} and {1} in the text, which
                // ExecuteSqlRawAsync turns into parameters for the two values. For
                // Ins_ClaimsTrackerTable this gives EXEC [dbo].[Ins_ClaimsTrackerTable] {0},{1} on
                // SQL Server and CALL Ins_ClaimsTrackerTable({0},{1}) on other providers.
                var sql = _context.Database.IsSqlServer() ? $"EXEC [dbo].[{procedure}] {{0}},{{1}}" : $"CALL {procedure}({{0}},{{1}})";
                await _context.Database.ExecuteSqlRawAsync(sql, lastLoadDate, lastLoadTime);
            }
            catch (Exception e)
            {
                // Failures are only logged with the procedure name; the returned task completes
                // normally either way, so callers cannot tell a failed run.
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Execute {procedure}", typeof(ReportBuilderQuery).ToString(), procedure);
            }
        }

        #endregion

        #region setup

        // Creates the dashboard's database and tables when they don't exist yet; a new database gets its first user,
        // the administrator that appsettings.json names, with every permission.
        public bool UpdateDb()
        {
            try
            {
                // EnsureCreated returns true only when it created the database, so the
                // administrator is seeded once and an existing database is left as it is.
                if (_context.Database.EnsureCreated())
                    AddAdministrator();
                return true;
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Update Database", typeof(ReportBuilderQuery).ToString());
                // False means creating the database or seeding the administrator threw.
                return false;
            }
        }

        private void AddAdministrator()
        {
            // The Administrator section is read into a RegisterModel. Its Email fills the user
            // name and e-mail and their upper-case invariant normalized forms, which Identity's
            // lookups compare against, and the e-mail counts as confirmed.
            var admin = OptionReader.GetOptions<RegisterModel>("Administrator");
            var user = new AppUser { UserName = admin.Email, NormalizedUserName = admin.Email.ToUpperInvariant(), Email = admin.Email,
                                     NormalizedEmail = admin.Email.ToUpperInvariant(), EmailConfirmed = true, SecurityStamp = Guid.NewGuid().ToString(), CreatedOn = DateTime.Now };
            // Only the hash that PasswordHasher computes for this user is stored, never the
            // configured password itself.
            user.PasswordHash = new PasswordHasher<AppUser>().HashPassword(user, admin.Password);
            _context.Users.Add(user);
            // One claim per account setting, with the setting name as type and True as value; the
            // claims are saved with the user in one SaveChanges.
            _context.UserClaims.AddRange(AccountSettingsModel.GetAccountClaims().Select(p => new IdentityUserClaim<string> { UserId = user.Id, ClaimType = p.SettingName, ClaimValue = "True" }));
            _context.SaveChanges();
        }

        // The servers of the setup wizard, kept in the dashboard's database too.
        public void AddApplicationSettings(List<ApplicationSettings> settings)
        {
            // Replaces rather than merges: the old settings and every database information record
            // are removed and the new list added, all applied by one save.
            _context.ApplicationSettings.RemoveRange(_context.ApplicationSettings);
            _context.DatabaseInformationRecords.RemoveRange(_context.DatabaseInformationRecords);
            _context.ApplicationSettings.AddRange(settings);
            _context.SaveChanges();
        }

        #endregion

        #region logs and tables

        /// <summary>
        /// TablePaging.Page applies search, sort and range and returns the page with a total. The
        /// Count methods below run only TablePaging.Search, so with the same search arguments they
        /// count the rows the paged methods page through.
        /// </summary>
        public (IEnumerable<LogModel>, int) AllLogs(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType) =>
            TablePaging.Page(_context.Logs.AsNoTracking(), from, count, sortCol, desc, searchCol, search, searchColType);

        /// <summary>
        /// Only the page is returned; the total from Page is dropped, and GetTablesLogsCount
        /// supplies it.
        /// </summary>
        public List<TablesActionsLog> GetTablesLogs(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType) =>
            TablePaging.Page(_context.TablesActionsLogs.AsNoTracking(), from, count, sortCol, desc, searchCol, search, searchColType).Item1.ToList();

        public int? GetTablesLogsCount(string searchCol, string search, Type searchColType) =>
            TablePaging.Search(_context.TablesActionsLogs.AsNoTracking(), searchCol, search, searchColType).Count();

        public List<ClaimsView> ClaimsViewDataTable(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType, CancellationToken cancelToken = default) =>
            TablePaging.Page(_context.ClaimsView.AsNoTracking(), from, count, sortCol, desc, searchCol, search, searchColType).Item1.ToList();

        public int? ClaimsViewDataTableCount(string searchCol, string search, Type searchColType) =>
            TablePaging.Search(_context.ClaimsView.AsNoTracking(), searchCol, search, searchColType).Count();

        public List<PaidClaimAccumulator> GetPaidClaimsAccumulator(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType, CancellationToken cancelToken = default) =>
            TablePaging.Page(_context.PaidClaimAccumulator.AsNoTracking(), from, count, sortCol, desc, searchCol, search, searchColType).Item1.ToList();

        public int? GetPaidClaimsTrackerCount(string searchCol, string search, Type searchColType) =>
            TablePaging.Search(_context.PaidClaimAccumulator.AsNoTracking(), searchCol, search, searchColType).Count();

        #endregion
    }
}
