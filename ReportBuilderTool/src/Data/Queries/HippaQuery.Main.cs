/*
 * Reads counts, pages and single rows from one product database through the EF Core context,
 * mostly as no-tracking queries, plus a raw-SQL helper that maps result columns onto objects.
 * Count methods catch and log failures and return null, so callers must read null as "unavailable"
 * rather than zero. Paging methods order by a full key of date, time and id, so consecutive
 * Skip/Take pages stay consistent. Both constructors set the context, user manager, mapper and
 * service provider. Only the five-argument constructor sets the report builder query, which the
 * chart methods that store crunched data need.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Services.Mappper;
using Serilog;

namespace ReportBuilderTool.Data.Queries
{
    // Main part of the query over one product database.
    public partial class HippaQuery : IHipaaQuery
    {
        private readonly HipaaSuiteDbContext _dbContext;
        /// <summary>
        /// Only the five-argument constructor sets this. With the four-argument one it stays null,
        /// so each Crunch*ChartData method throws inside its try block and returns (null, null).
        /// </summary>
        private readonly ReportBuilderQuery _builderQuery;
        private readonly UserManager<AppUser> _userManager;
        private readonly USMapper _usMapper;
        private readonly IServiceProvider _serviceProvider;

        // Age groups of the age chart (upper bound null = and over).
        private readonly List<(int, int?)> _agesRange = new List<(int, int?)>
        {
            (0, 17), (18, 29), (30, 39), (40, 49), (50, 59), (60, 69), (70, null)
        };

        public HippaQuery(HipaaSuiteDbContext dbContext, UserManager<AppUser> userManager, USMapper usMapper, IServiceProvider serviceProvider)
        {
            _dbContext = dbContext;
            _userManager = userManager;
            _usMapper = usMapper;
            _serviceProvider = serviceProvider;
        }

        public HippaQuery(HipaaSuiteDbContext dbContext, ReportBuilderQuery builderQuery, UserManager<AppUser> userManager, USMapper usMapper, IServiceProvider serviceProvider)
            : this(dbContext, userManager, usMapper, serviceProvider)
        {
            _builderQuery = builderQuery;
        }

        private DbSet<SendLog> SendLogDbContext => _dbContext.SendLogs;
        private DbSet<TransLog> TransLogDbContext => _dbContext.TransLogs;

        // Outgoing files sent between two days (both included).
        private decimal? GetSendLogPeriodCount(DateTime from, DateTime to, bool errorsOnly = false)
        {
            // Both ends are cut to midnight. A call from Monday 15:00 to Wednesday 09:00 therefore
            // compares SentDate with Monday 00:00 and Wednesday 00:00, so a date-only SentDate
            // counts all three days.
            var fromDate = from.Date;
            var toDate = to.Date;
            // Without errorsOnly the predicate is always true. With it, a row counts only when
            // ErrorMessage or ErrorCode is non-null and non-empty.
            return SendLogDbContext.AsNoTracking()
                .Where(s => s.SentDate >= fromDate && s.SentDate <= toDate)
                .Count(s => !errorsOnly || (s.ErrorMessage != null && s.ErrorMessage != "") || (s.ErrorCode != null && s.ErrorCode != ""));
        }

        // Incoming files processed between two days (both included).
        private decimal? GetTransLogPeriodCount(DateTime from, DateTime to, bool errorsOnly = false)
        {
            var fromDate = from.Date;
            var toDate = to.Date;
            // An incoming file also counts as an error when it has any TransLogErrors row, even if
            // both of its own error fields are empty.
            return TransLogDbContext.AsNoTracking()
                .Where(t => t.ProcessDate >= fromDate && t.ProcessDate <= toDate)
                .Count(t => !errorsOnly || (t.ErrorMessage != null && t.ErrorMessage != "") || (t.ErrorCode != null && t.ErrorCode != "") || t.TransLogErrors.Any());
        }

        public int? GetSendLogsCount()
        {
            // Counts all rows with no filter. A failure is logged and returned as null, not 0, and
            // the two counts below work the same way.
            try { return SendLogDbContext.Count(); }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Send Logs Count", typeof(HippaQuery).ToString());
                return null;
            }
        }

        public int? GetTransLogsCount()
        {
            try { return TransLogDbContext.Count(); }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Trans Logs Count", typeof(HippaQuery).ToString());
                return null;
            }
        }

        public int? GetTradingPartnersCount()
        {
            try { return _dbContext.TradingPartners.Count(); }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Trading Partners Count", typeof(HippaQuery).ToString());
                return null;
            }
        }

        // Outgoing files in the order they were sent; take <= 0 reads none.
        public List<SendLog> GetSendLogs(int skip, int take, string sortCol = null)
        {
            // Date, then time, then Id gives every row one fixed position, so consecutive pages
            // neither overlap nor skip rows. A negative take is clamped to 0 and reads nothing.
            return SendLogDbContext.AsNoTracking()
                .OrderBy(s => s.SentDate).ThenBy(s => s.SentTime).ThenBy(s => s.Id)
                .Skip(skip).Take(Math.Max(take, 0)).ToList();
        }

        public List<TransLog> GetTransLogs(int skip, int take)
        {
            return TransLogDbContext.AsNoTracking()
                .OrderBy(t => t.ProcessDate).ThenBy(t => t.ProcessTime).ThenBy(t => t.Id)
                .Skip(skip).Take(Math.Max(take, 0)).ToList();
        }

        public int GetTransLogErrorsCount(string id) => _dbContext.TransLogErrors.Count(e => e.TransLogId == id);

        // All partners when take is 0.
        public async Task<List<TradingPartner>> GetTradingPartners(int skip = 0, int take = 0)
        {
            // The Take is added only for a positive take, so a take of 0 or below returns every
            // partner after skip.
            var partners = _dbContext.TradingPartners.AsNoTracking().OrderBy(p => p.TradingPartnerId).Skip(skip);
            return await (take > 0 ? partners.Take(take) : partners).ToListAsync();
        }

        public TradingPartner GetPartner(string id) => _dbContext.TradingPartners.AsNoTracking().FirstOrDefault(p => p.TradingPartnerId == id);

        public List<TradingPartner> GetPartners(List<string> ids) =>
            _dbContext.TradingPartners.AsNoTracking().Where(p => ids.Contains(p.TradingPartnerId)).ToList();

        // Date, time and id of the newest claim loaded into Claim Master.
        public (DateTime date, TimeSpan time, int id) GetLatestClaimRecords()
        {
            // The highest Id counts as newest. An empty table gives (DateTime.MinValue,
            // TimeSpan.Zero, 0), and a null date or time gets the same placeholder, so callers
            // should test for MinValue rather than null.
            var latest = _dbContext.EdiClaims.AsNoTracking().OrderByDescending(c => c.Id)
                .Select(c => new { c.Id, c.TransactionDate, c.TransactionTime }).FirstOrDefault();
            if (latest == null) return (DateTime.MinValue, TimeSpan.Zero, 0);
            return (latest.TransactionDate ?? DateTime.MinValue, latest.TransactionTime ?? TimeSpan.Zero, (int)latest.Id);
        }

        // EDI_Claims keeps the subscriber's birth date as text (CCYYMMDD or a date).
        private static DateTime? ToDate(string value)
        {
            // Tries the exact eight-digit year-month-day form first, then any form the invariant
            // culture parses. Null, empty or unparseable text yields null rather than an
            // exception.
            if (DateTime.TryParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date)) return date;
            return DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }

        public int? TotalClaimsCount() => _dbContext.EdiClaims.Count();

        // Rows of a stored procedure or query, columns mapped on the properties of the same name.
        private async Task<IEnumerable<T>> GetChartViewData<T>(string sql, List<DBParam> parameters) where T : new()
        {
            // The command uses the context's own connection with the default Text command type. A
            // procedure is therefore called by its name followed by its parameter names, as
            // GetPatientClaimHistory does.
            using var command = _dbContext.Database.GetDbConnection().CreateCommand();
            command.CommandText = sql;
            foreach (var p in parameters)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = p.ParamName;
                // A null value is sent as DBNull, because ADO.NET treats a parameter whose Value
                // is null as not supplied.
                parameter.Value = p.ParamVal ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            // The connection is opened here and closed in finally, so it is released even when the
            // reader or SetValue throws.
            await _dbContext.Database.OpenConnectionAsync();
            try
            {
                using DbDataReader reader = await command.ExecuteReaderAsync();
                var rows = new List<T>();
                while (await reader.ReadAsync())
                {
                    var row = new T();
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns map to properties by exact, case-sensitive name. Extra columns
                        // are ignored and DBNull leaves the property at its default. A value whose
                        // type does not fit the property makes SetValue throw.
                        var property = typeof(T).GetProperty(reader.GetName(i));
                        if (property != null && !reader.IsDBNull(i)) property.SetValue(row, reader.GetValue(i));
                    }
                    rows.Add(row);
                }
                return rows;
            }
            finally
            {
                await _dbContext.Database.CloseConnectionAsync();
            }
        }
    }
}
