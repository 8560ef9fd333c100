/*
 * Declares the operations against the dashboard's own database: paid-claim tracking and its
 * totals, unpaid-claim aging, the claims view and its filters, logs, cached chart data,
 * notifications, stored-procedure runs after a data load, and user mail. Most table methods follow
 * one scheme: from and count page the rows, sortCol and desc order them, and searchCol, search and
 * searchColType filter them. A matching Count method takes only the search arguments, so a grid
 * can show one page and the filtered total. Several reads take an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data.Queries
{
    // Queries over the dashboard's own database (implemented by ReportBuilderQuery).
    public interface IReportBuilderQuery
    {
        /// <summary>
        /// Both tuple elements are strings, so the pending amount reaches the caller as text rather
        /// than as a number.
        /// </summary>
        List<(string payername, string positivependingamount)> Top20PayersWithPositivePendingAmount();
        List<(string payername, string positivependingamount)> Top20PayersWithNegativePendingAmount();
        List<long> GetPaidClaimSelectedRecordsForCalculations(string claimNo);
        bool ChangePaidClaimSelectedRecordsForCalculations(string claimNo, List<long> selectedRecordsId);
        List<PaidClaimsTracker> GetPaidClaimTracker(string claimNo);
        List<ClaimsView> GetPayerAgingClaims(string payerName, AgingReportRange agingReportRange, CancellationToken cancelToken = default);
        Task<List<(string providerName, string payerName, decimal remitsReceived)>> GetProviderPayerRemitsReceived();
        Task<List<PayerResponseStatistics>> GetPayerResponseStatistics();
        bool AddLogs(List<LogModel> logs);
        (List<string>, List<object>) Exception();
        (List<string>, List<object>) MessageTemplate();
        (List<string>, List<object>) ExceptionFrom();
        void AddTableActionLog(TablesActionsLog tablesActionsLog);
        /// <summary>
        /// Returns null, after logging, when building the filter or running the query throws, so
        /// callers must check for null before using the list.
        /// </summary>
        Task<List<ClaimsView>> GetClaimsAsync(ClaimsReportFiltersViewModel filters);
        /// <summary>
        /// The page is cut from the full aging report built in memory, and the count method below
        /// rebuilds that whole report again just to count the matches.
        /// </summary>
        List<UnpaidClaimsAgingReport> GetUnpaidClaimsAgingReport(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType, CancellationToken cancelToken = default);
        int? GetUnpaidClaimsAgingReportCount(string searchCol, string search, Type searchColType);
        /// <summary>
        /// Forwards to GetClaimsAsync with the same filters.
        /// </summary>
        Task<List<ClaimsView>> GetClaimsData(ClaimsReportFiltersViewModel filters);
        /// <summary>
        /// Yields null when no claim has that number.
        /// </summary>
        Task<ClaimsView> GetClaimSummary(string claimNo);
        Task<List<ClaimsView>> GetClaimsSummary(List<string> claimNos, CancellationToken cancelToken = default);
        /// <summary>
        /// Distinct subscriber ids, with null ids left out.
        /// </summary>
        List<string> GetAllSubscribersAsStringLst();
        /// <summary>
        /// Sets the cancelled flag on every payment record of the claim and marks as selected
        /// exactly those whose ids are listed. Returns true only when the save wrote at least one
        /// change.
        /// </summary>
        bool UpdateClaimSelectedRecordsForCalculations(string claimNo, List<long> selectedRecordsId, bool cancelled);
        /// <summary>
        /// Returns null after logging if the read or the grouping fails.
        /// </summary>
        Task<List<PatientData>> GetPatientClaimHistory(string subscriberId);
        void AddCrunchedDate(string chartObject, string latestCounts, string chartId, Product product);
        CachingModel GetCrunchedChartData(string chartId);
        void PurgeCrunchedData();
        Task AddNotification(List<RecentNotification> notifications);
        Task<List<RecentNotification>> GetRecentNotifications(string userId, CancellationToken cancelToken = default);
        Task<List<ArchivedNotification>> GetArchivedNotifications(string userId, CancellationToken cancelToken = default);
        void UpdateNotification(ArchivedNotification notification);
        ArchivedNotification MapRecentToArchivedNotification(RecentNotification n);
        List<ArchivedNotification> MapRecentToArchivedNotifications(List<RecentNotification> notifications);
        /// <summary>
        /// Each stored-procedure runner takes the load date and time as separate DateTime and
        /// TimeSpan values, the same split that the load-time methods of IHipaaQuery return.
        /// </summary>
        Task ExecuteUpdateClaimsTrackerSP(DateTime lastLoadDate, TimeSpan lastLoadTime);
        Task ExecuteClaimConcatProcCodesSP(DateTime lastLoadDate, TimeSpan lastLoadTime);
        Task ExecuteClaimConcatDiagCodesSP(DateTime lastLoadDate, TimeSpan lastLoadTime);
        Task ExecuteClaimConcatRevCodesSP(DateTime lastLoadDate, TimeSpan lastLoadTime);
        bool UpdateDb();
        void AddApplicationSettings(List<ApplicationSettings> settings);
        (IEnumerable<LogModel>, int) AllLogs(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType);
        List<TablesActionsLog> GetTablesLogs(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType);
        int? GetTablesLogsCount(string searchCol, string search, Type searchColType);
        List<ClaimsView> ClaimsViewDataTable(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType, CancellationToken cancelToken = default);
        int? ClaimsViewDataTableCount(string searchCol, string search, Type searchColType);
        List<PaidClaimAccumulator> GetPaidClaimsAccumulator(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType, CancellationToken cancelToken = default);
        int? GetPaidClaimsTrackerCount(string searchCol, string search, Type searchColType);
        (IQueryable<SubcriberTableModel>, int?) GetSubcribersTableModel(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType);
        Task AddClaims(AppUser user);
        /// <summary>
        /// The current user id and the navigation manager are optional and default to null.
        /// </summary>
        Task ForgetPassword(string userId, string currentUserId = null, NavigationManager navigationManager = null);
        bool IdentitySendMail(AppUser user, string token, string returnUrl, IdentityMail mailType);
        (List<string> GenderNames, List<int> GendersCounts, List<decimal> GenderPercentages) GroupingGender();
        List<string> GetPatientsState();
        List<(string State, int Count)> GroupByStates(List<string> states);
        Task ExecuteUpdatePaidClaimsTrackerSP(DateTime lastLoadDate, TimeSpan lastLoadTime);
        Task ExecuteUpdatePayersPaidClaimTrackerSP(DateTime lastLoadDate, TimeSpan lastLoadTime);
        Task<PaidClaimAccumulator> GetPaidClaimAccumulatorByClaimNo(string claimNo, CancellationToken cancelToken = default);
        Task<List<PayerPaidClaimsTracker>> GetPayerPaidClaimTrackerByClaimNo(string claimNo, CancellationToken cancelToken = default);
        int? FullyPaidClaimsCount();
        int? WrongPaidClaimsCount();
        int? PaidClaimsNegativePendingAmountCount();
        int? PaidClaimsPositivePendingAmountCount();
        int? PaidClaimsCount();
        IQueryable<string> PaidClaimNoList();
    }
}
