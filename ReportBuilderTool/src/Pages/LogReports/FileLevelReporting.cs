/*
 * Shows the incoming EDI file log for the product that AppState reports as current, in a generic
 * data table that it builds and renders in code. On initialization it subscribes OnNotify to that
 * product's static file notification event, seeds the total from the shared FilesLogCount counter,
 * records whether the user meets the "TradingPartnersView" policy, and loads the first page of
 * logs. Each notification filters the product's newly received logs with the table's current
 * search, merges them into the shown page, and re-sorts and re-pages the result. The table,
 * captured by reference, calls back to requery or to fetch rows for download. Dispose removes the
 * subscription that initialization added.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Claims;
using System.Threading.Tasks;
using Product = ReportBuilderTool.Services.Enums.Product;

namespace ReportBuilderTool.Pages.LogReports
{
    /// <summary>
    /// All four routes open this same component; the product shown comes from AppState, not from
    /// the route path.
    /// </summary>
    [Route("/CM/EDIFilesTraffic/filelevelreporting")]
    [Route("/CPM/EDIFilesTraffic/filelevelreporting")]
    [Route("/EM/EDIFilesTraffic/filelevelreporting")]
    [Route("/CS/EDIFilesTraffic/filelevelreporting")]
    public class FileLevelReporting : ComponentBase, IDisposable
    {
        [Inject]
        public PopUpService _PopUpService { get; set; }
        [Inject]
        private AppState _app { get; set; }
        [Inject]
        private IHipaaQuery _query { get; set; }
        [Inject]
        private IJSRuntime _jsRuntime { get; set; }
        [Inject]
        private IAuthorizationService AuthorizationService { get; set; }
        [CascadingParameter]
        private Task<AuthenticationState> AuthenticationStateTask { get; set; }

        /// <summary>
        /// Rows of the current page; null until the first query, which makes ApplyNotify ignore
        /// notifications until then.
        /// </summary>
        private List<TransLog> _transLogs;
        private DataTableView<FileLogDataTable> _transLogsTable = new DataTableView<FileLogDataTable>();
        /// <summary>
        /// Total passed to the table as TotalRecords: seeded from the shared counter, replaced by
        /// each successful count query, and raised by matching logs from notifications.
        /// </summary>
        private int _latestCount;
        private Product _currentProduct;
        private bool _authorizedToViewPartner;
        /// <summary>
        /// A fresh instance, so its search, sort and paging properties can be read before the first
        /// render; the reference capture in BuildRenderTree then replaces it with the rendered
        /// table.
        /// </summary>
        public DataTableGeneric<FileLogDataTable> DataTableGeneric = new DataTableGeneric<FileLogDataTable>();

        protected override async Task OnInitializedAsync()
        {
            _currentProduct = _app.GetCurrentProduct();

            // The handler is added to a static event, so it must be removed in Dispose using the
            // same product case.
            switch (_currentProduct)
            {
                case Product.ClaimMaster:
                    ConnectedUserService.InFilesNotifyCM += OnNotify;
                    _latestCount = FilesLogCount.FileLogCountCM;
                    break;
                case Product.ClaimPaymentMaster:
                    ConnectedUserService.InFilesNotifyCPM += OnNotify;
                    _latestCount = FilesLogCount.FileLogCountCPM;
                    break;
                case Product.EnrollmentMaster:
                    ConnectedUserService.InFilesNotifyEM += OnNotify;
                    _latestCount = FilesLogCount.FileLogCountEM;
                    break;
                case Product.ClaimStatus:
                    ConnectedUserService.InFilesNotifyCS += OnNotify;
                    _latestCount = FilesLogCount.FileLogCountCS;
                    break;
            }
            var authState = await AuthenticationStateTask;
            var user = authState.User;
            var result = await AuthorizationService.AuthorizeAsync(user, "TradingPartnersView");

            _authorizedToViewPartner = result.Succeeded;

            // Runs only after _currentProduct and _authorizedToViewPartner are set, because the
            // query and the row building both use them.
            ListInComingFiles();

            base.OnInitialized();
        }

        public void OnNotify()
        {
            // The event can fire outside the renderer's synchronization context, so the update is
            // marshalled through InvokeAsync before touching state.
            InvokeAsync(ApplyNotify);
        }

        private void ApplyNotify()
        {
            if (ConnectedUserService.InFiles > 0 && _transLogs != null)
            {
                var sColType = DataTableGeneric.CurrentSearchColType;
                var searchCol = DataTableGeneric.CurrentSearchCol;
                var searchString = DataTableGeneric.SearchString;
                var sortCol = DataTableGeneric.CurrentSortCol;
                var count = DataTableGeneric.RowCount;
                // Column names are looked up as TransLog property names through reflection; a name
                // with no matching property gives null.
                PropertyInfo searchColProp = string.IsNullOrEmpty(searchCol) ? null : typeof(TransLog).GetProperty(searchCol);
                PropertyInfo sortColProp = string.IsNullOrEmpty(sortCol) ? null : typeof(TransLog).GetProperty(sortCol);
                List<TransLog> ts = null;

                switch (_currentProduct)
                {
                    case Product.ClaimMaster:
                        ts = FilesLogCount.TransLogsCM;
                        break;
                    case Product.ClaimPaymentMaster:
                        ts = FilesLogCount.TransLogsCPM;
                        break;
                    case Product.EnrollmentMaster:
                        ts = FilesLogCount.TransLogsEM;
                        break;
                    case Product.ClaimStatus:
                        ts = FilesLogCount.TransLogsCS;
                        break;
                    default:
                        break;
                }

                // With no active search every log passes. String columns match case-insensitively
                // by substring, so "abc" matches "xABCy"; DateTime columns compare both values
                // after parsing; other types use a case-sensitive substring of ToString.
                ts = ts.Where(s => searchCol != null && !string.IsNullOrEmpty(searchString) && sColType != null
                            ? sColType == typeof(string)
                                ? (searchColProp.GetValue(s)?.ToString().ToLower().Contains(searchString.ToLower()) ?? false)
                                : sColType == typeof(DateTime)
                                    ? searchColProp.GetValue(s) != null && DateTime.Parse(searchColProp.GetValue(s).ToString()) == DateTime.Parse(searchString)
                                    : (searchColProp.GetValue(s)?.ToString().Contains(searchString) ?? false)
                            : true).ToList();

                // Only new logs that pass the current search raise the total.
                _latestCount += ts.Count;
                // New logs are merged with the current page so that sorting and paging below
                // consider both together.
                ts.AddRange(_transLogs);
                // Sorts by the chosen column, or by ProcessDate when none is chosen, then skips
                // TakeFrom and takes RowCount, or _latestCount when RowCount is 0. Example: 3
                // matching new logs plus a 25-row page with TakeFrom 0 and RowCount 25 gives 28
                // sorted rows, of which the first 25 are kept.
                _transLogs = DataTableGeneric.SortDesc
                    ? ts.OrderByDescending(d => sortCol != null ? sortColProp.GetValue(d) : d.ProcessDate).Skip(DataTableGeneric.TakeFrom).Take(count == 0 ? _latestCount : count).ToList()
                    : ts.OrderBy(d => sortCol != null ? sortColProp.GetValue(d) : d.ProcessDate).Skip(DataTableGeneric.TakeFrom).Take(count == 0 ? _latestCount : count).ToList();

                PrepareDataTable();
            }

            // Re-renders even when no update was applied.
            StateHasChanged();
        }

        private void PrepareDataTable()
        {
            if (_transLogs == null)
            {
                return;
            }

            // Headers, RelatedPropertiesName and RelatedPropertiesType are matched by position, so
            // each holds nine entries. Each row receives the second '*'-separated part of its Id,
            // so every Id must contain a '*'.
            _transLogsTable = new DataTableView<FileLogDataTable>
            {
                Headers = new List<string> { "File Name", "PayloadId", "Trading Partner", "Trading Partner Id", "Process Date Time", "Operator", "RecordCount", "RecordIds", "Status" },
                RelatedPropertiesName = new List<(string, string)>{
                                ("Id", "FileName"),("PayloadId", "PayloadId"),("Name", "TradingPartnerName"),("TradingPartner", null),("ProcessDate", "ProcessDateTime"),("Operator", null), ("RecordCount", null),("RecordIds", null),("Status", "Actions")
                },
                RelatedPropertiesType = new List<(Type, bool)>{
                    (typeof(string),true),(typeof(string),true),(typeof(string),true),(typeof(string),true),(typeof(DateTime),true),(typeof(string),true),( typeof(long),true),(typeof(string),true),(typeof(string),false)
                },
                Content = _transLogs.Select(f => new FileLogDataTable(f.Id, _app, f.Id.Split('*')[1], f.PayloadId, f.TransactionType, f.TradingPartnerDetails?.Name, f.TradingPartner, f.ProcessDate, f.ProcessTime, f.ErrorCode, f.ErrorMessage, f.FilePath, f.ResponseFile, f.AcknowledgementFile, f.Operator, f.RecordCount, f.RecordIds, _authorizedToViewPartner)).ToList()
            };
        }

        private void ListInComingFiles()
        {
            // When the table pages on the server, it queries the requested window; otherwise it
            // takes the first 100 rows. ProcessTime is used as a secondary sort key only when
            // sorting by ProcessDate.
            _transLogs = _query.GetTransLogs(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0, DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100, DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc, DataTableGeneric.CurrentSearchCol,
            DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType, DataTableGeneric.CurrentSortCol == "ProcessDate" ? "ProcessTime" : null, _currentProduct);
            // The count uses the same search filter, so the total matches the filtered listing
            // rather than all logs.
            var count = _query.GetTransLogsCount(DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType, _currentProduct);
            if (count.HasValue)
            {
                _latestCount = count.Value;
            }
            else
            {
                // On a failed count the previous total is kept and the rows are still rebuilt
                // below.
                _PopUpService.Show(PopupStateType.error, "Something Error While Retriving InComing File");
            }
            PrepareDataTable();
        }

        /// <summary>
        /// Export query: same sort and search as the table, but with a caller-given window; it runs
        /// on the thread pool and maps each log to its download form.
        /// </summary>
        public async Task<FileLogDataTable[]> ListFileLogsToDownload(int from, int count)
        {
            var logDataForDownload = await Task.Run(() =>
            _query.GetTransLogs(
            from,
            count,
            DataTableGeneric.CurrentSortCol,
            DataTableGeneric.SortDesc,
            DataTableGeneric.CurrentSearchCol,
            DataTableGeneric.SearchString,
            DataTableGeneric.CurrentSearchColType, DataTableGeneric.CurrentSortCol == "ProcessDate" ? "ProcessTime" : null,
            _currentProduct).Select(f => new FileLogDataTable().GetFileLogDataToDownload(f)).ToArray());
            return logDataForDownload;
        }

        void IDisposable.Dispose()
        {
            // Relies on _currentProduct being unchanged since initialization, so the handler is
            // removed from the event it was added to.
            switch (_currentProduct)
            {
                case Product.ClaimMaster:
                    ConnectedUserService.InFilesNotifyCM -= OnNotify;
                    break;
                case Product.ClaimPaymentMaster:
                    ConnectedUserService.InFilesNotifyCPM -= OnNotify;
                    break;
                case Product.EnrollmentMaster:
                    ConnectedUserService.InFilesNotifyEM -= OnNotify;
                    break;
                case Product.ClaimStatus:
                    ConnectedUserService.InFilesNotifyCS -= OnNotify;
                    break;
                default:
                    break;

            }

        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataTableGeneric<FileLogDataTable>>(0);
            builder.AddAttribute(1, "downloadFuncAsync", new Func<int, int, Task<FileLogDataTable[]>>(ListFileLogsToDownload));
            builder.AddAttribute(2, "TableName", "Incoming Files Reporting");
            builder.AddAttribute(3, "TableRec", _transLogsTable);
            builder.AddAttribute(4, "TotalRecords", _latestCount);
            // Shows ProcessDate as the sort column when none has been chosen, which matches the
            // default sort key in ApplyNotify.
            builder.AddAttribute(5, "CurrentSortCol", string.IsNullOrEmpty(DataTableGeneric.CurrentSortCol) ? "ProcessDate" : DataTableGeneric.CurrentSortCol);
            // Lets the table ask for a fresh query with its current search, sort and paging state.
            builder.AddAttribute(6, "NewListing", EventCallback.Factory.Create(this, ListInComingFiles));
            // Replaces the field with the rendered table instance, so later reads of search and
            // sort state come from the live component.
            builder.AddComponentReferenceCapture(7, value => DataTableGeneric = (DataTableGeneric<FileLogDataTable>)value);
            builder.CloseComponent();
        }
    }
}
