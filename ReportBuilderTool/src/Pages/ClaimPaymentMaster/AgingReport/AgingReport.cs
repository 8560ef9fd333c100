/*
 * Loads one page of per-payer unpaid claim aging rows from the report query, formats the money
 * columns as currency strings and hands the rows to a generic data table that renders, pages,
 * sorts, searches and downloads them. On first render the component runs the load on a worker task
 * behind a loading indicator, then re-renders. Each later paging, sort or search change calls
 * ListUnpaidClaimsAgingReport again through the razor callback, which reads its state from the
 * table reference. The view model pairs each age bucket's amount with a count and a property that
 * turns a non-zero count into a link to that payer's claims.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Pages.Components.DataTable;
using System.ComponentModel.DataAnnotations;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Data.Database.Objects;

namespace ReportBuilderTool.Pages.ClaimPaymentMaster.AgingReport
{
    [Route("/CPM/unpaidclaimagingreport")]
    public partial class AgingReport : OwningComponentBase
    {
        [Inject]
        public LoaderStateService _loaderService{ get; set; }
        [Inject]
        public PopUpService _popupService { get; set; }
        /// <summary>
        /// Resolved from the component's own ScopedServices rather than injected, so the query
        /// shares the lifetime of this component's scope.
        /// </summary>
        private IReportBuilderQuery _reportBuilderQuery { get; set; }
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Assigned on every render, not only the first, so the query is set before any table
            // callback can call ListUnpaidClaimsAgingReport.
            _reportBuilderQuery = this.ScopedServices.GetRequiredService<IReportBuilderQuery>();
            if (firstRender)
            {
                _loaderService.Show("Loading Unpaid Claims Aging Report, Please Wait");
                // ListUnpaidClaimsAgingReport is synchronous, so Task.Run moves the blocking query
                // calls off the render thread while the loader is shown.
                await Task.Run(ListUnpaidClaimsAgingReport);
                // Re-rendering goes through InvokeAsync so StateHasChanged runs on the component's
                // dispatcher after the worker task finishes.
                await InvokeAsync(() =>
                {
                    this.StateHasChanged();
                });
                _loaderService.Hide();
            }
        }
        /// <summary>
        /// Cancels the token passed to every query, so page loads and downloads still running stop
        /// when the component is disposed.
        /// </summary>
        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Headers, RelatedPropertiesName and RelatedPropertiesType are parallel lists with one
        /// entry per column, thirteen each. A column added or moved must change all three at the
        /// same index. Each name pair is (value property, display property): the count columns show
        /// their _Nav link, and the other columns use null.
        /// </summary>
        private void PrepareDataTable()
        {
            UnpaidClaimsAgingReportTable = new DataTableView<UnpaidClaimsAgingReportViewModel>()
            {
                Headers = new List<string>()
                {
                    "PayerName",
                    "Total Unpaid Claims Amount",
                    "Total Number of Unpaid Claims",
                    "From 0 To 30 Days",
                    "From 0 To 30 Days Claim Count",
                    "From 31 To 60 Days",
                    "From 31 To 60 Days Claim Count",
                    "From 61 To 90 Days",
                    "From 61 To 90 Days Claim Count",
                    "From 91 To 120 Days",
                    "From 91 To 120 Days Claim Count",
                    "More than 120 Days",
                    "More than 120 Days Claim Count"
                },
                RelatedPropertiesName = new List<(string, string)>()
                {
                    (nameof(UnpaidClaimsAgingReportViewModel.PayerName),null),
                    (nameof(UnpaidClaimsAgingReportViewModel.TotalUnpaidClaimsAmount),null),
                    (nameof(UnpaidClaimsAgingReportViewModel.TotalUnpaidClaimsCount),nameof(UnpaidClaimsAgingReportViewModel.TotalUnpaidClaims_Nav)),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_0_30_Days),null),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_0_30_Days_Count),nameof(UnpaidClaimsAgingReportViewModel.Bucket_0_30_Days_Nav)),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_31_60_Days),null),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_31_60_Days_Count),nameof(UnpaidClaimsAgingReportViewModel.Bucket_31_60_Days_Nav)),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_61_90_Days),null),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_61_90_Days_Count),nameof(UnpaidClaimsAgingReportViewModel.Bucket_61_90_Days_Nav)),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_91_120_Days),null),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_91_120_Days_Count),nameof(UnpaidClaimsAgingReportViewModel.Bucket_91_120_Days_Nav)),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_120_Days),null),
                    (nameof(UnpaidClaimsAgingReportViewModel.Bucket_120_Days_Count),nameof(UnpaidClaimsAgingReportViewModel.Bucket_120_Days_Nav))
                },
                RelatedPropertiesType = new List<(Type type, bool IsSearchable)>
                {
                    (typeof(string),true),
                    (typeof(decimal),true),
                    (typeof(int),true),
                    (typeof(decimal),true),
                    (typeof(int),true),
                    (typeof(decimal),true),
                    (typeof(int),true),
                    (typeof(decimal),true),
                    (typeof(int),true),
                    (typeof(decimal),true),
                    (typeof(int),true),
                    (typeof(decimal),true),
                    (typeof(int),true)
                },
                Content = _unpaidClaimsAgingReport?.Select(ar => new UnpaidClaimsAgingReportViewModel()
                {
                    PayerName = ar.PayerName,
                    TotalUnpaidClaimsAmount = ar.TotalUnpaidClaimsAmount.ToString("C", Currency.Settings),
                    TotalUnpaidClaimsCount = ar.TotalUnpaidClaimsCount,
                    Bucket_0_30_Days = ar.Bucket_0_30_Days.ToString("C", Currency.Settings),
                    Bucket_0_30_Days_Count = ar.Bucket_0_30_Days_Count,
                    Bucket_31_60_Days = ar.Bucket_31_60_Days.ToString("C", Currency.Settings),
                    Bucket_31_60_Days_Count = ar.Bucket_31_60_Days_Count,
                    Bucket_61_90_Days = ar.Bucket_61_90_Days.ToString("C", Currency.Settings),
                    Bucket_61_90_Days_Count = ar.Bucket_61_90_Days_Count,
                    Bucket_91_120_Days = ar.Bucket_91_120_Days.ToString("C", Currency.Settings),
                    Bucket_91_120_Days_Count = ar.Bucket_91_120_Days_Count,
                    Bucket_120_Days = ar.Bucket_120_Days.ToString("C", Currency.Settings),
                    Bucket_120_Days_Count = ar.Bucket_120_Days_Count
                }).ToList() ?? new List<UnpaidClaimsAgingReportViewModel>()
            };
        }

        /// <summary>
        /// When SSTable is false, the query always fetches rows 0 to 99 whatever the pager shows.
        /// The total count is fetched separately with only the search filter, so the pager sees all
        /// matching payers rather than the page size.
        /// </summary>
        private void ListUnpaidClaimsAgingReport()
        {
            _unpaidClaimsAgingReport = _reportBuilderQuery.GetUnpaidClaimsAgingReport(
                    DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0,
                    DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100,
                    DataTableGeneric.CurrentSortCol,
                    DataTableGeneric.SortDesc,
                    DataTableGeneric.CurrentSearchCol,
                    DataTableGeneric.SearchString,
                    DataTableGeneric.CurrentSearchColType,
                    _cts.Token
                );

            // A null count is treated as a failed query. The count ignores sorting and paging
            // because it only sizes the pager.
            int? count = _reportBuilderQuery.GetUnpaidClaimsAgingReportCount(
                    DataTableGeneric.CurrentSearchCol,
                    DataTableGeneric.SearchString,
                    DataTableGeneric.CurrentSearchColType
                );

            // On failure the previous count stays in place and an error popup is shown.
            if (count != null)
            {
                _unpaidClaimsAgingReportCount = count.Value;
            }
            else
            {
                _popupService.Show(PopupStateType.error, "Error While Retriving Unpaid Claims Aging Report");
            }
            // Runs even after a count failure, so the table is still rebuilt from whatever rows
            // were returned.
            PrepareDataTable();
        }

        /// <summary>
        /// Uses the table's current sort and search state with the caller's offset and size, so the
        /// download follows the active filter and is not limited to the visible page. Returns null
        /// when the query returns null.
        /// </summary>
        public async Task<UnpaidClaimsAgingReportViewModel[]?> ListUnpaidClaimsToDownload(int from, int count)
        {
            var _auditHistoryItemList = await Task.Run(() => _reportBuilderQuery.GetUnpaidClaimsAgingReport(
                    from,
                    count,
                    DataTableGeneric.CurrentSortCol,
                    DataTableGeneric.SortDesc,
                    DataTableGeneric.CurrentSearchCol,
                    DataTableGeneric.SearchString,
                    DataTableGeneric.CurrentSearchColType,
                    _cts.Token
                ));
            // Repeats PrepareDataTable's mapping and currency formatting, so a new column must be
            // added in both places.
            return _auditHistoryItemList?.Select(ar => new UnpaidClaimsAgingReportViewModel()
            {
                PayerName = ar.PayerName,
                TotalUnpaidClaimsAmount = ar.TotalUnpaidClaimsAmount.ToString("C", Currency.Settings),
                TotalUnpaidClaimsCount = ar.TotalUnpaidClaimsCount,
                Bucket_0_30_Days = ar.Bucket_0_30_Days.ToString("C", Currency.Settings),
                Bucket_0_30_Days_Count = ar.Bucket_0_30_Days_Count,
                Bucket_31_60_Days = ar.Bucket_31_60_Days.ToString("C", Currency.Settings),
                Bucket_31_60_Days_Count = ar.Bucket_31_60_Days_Count,
                Bucket_61_90_Days = ar.Bucket_61_90_Days.ToString("C", Currency.Settings),
                Bucket_61_90_Days_Count = ar.Bucket_61_90_Days_Count,
                Bucket_91_120_Days = ar.Bucket_91_120_Days.ToString("C", Currency.Settings),
                Bucket_91_120_Days_Count = ar.Bucket_91_120_Days_Count,
                Bucket_120_Days = ar.Bucket_120_Days.ToString("C", Currency.Settings),
                Bucket_120_Days_Count = ar.Bucket_120_Days_Count
            }).ToArray();
        }

        public DataTableView<UnpaidClaimsAgingReportViewModel> UnpaidClaimsAgingReportTable = new();
        public DataTableGeneric<UnpaidClaimsAgingReportViewModel> DataTableGeneric = new();
        private List<UnpaidClaimsAgingReport> _unpaidClaimsAgingReport { get; set; } = new();
        /// <summary>
        /// Bound to the table's TotalRecordCount. It stays 0 until a count query succeeds.
        /// </summary>
        private int _unpaidClaimsAgingReportCount = 0;
        /// <summary>
        /// One token source serves the component's whole lifetime and is not recreated after
        /// Dispose cancels it.
        /// </summary>
        private CancellationTokenSource _cts { get; set; } = new();
    }

    /// <summary>
    /// Display Order numbers 1 to 13 match the column order of the header list. The _Nav properties
    /// have no order because they only supply the display text for the count columns.
    /// </summary>
    public class UnpaidClaimsAgingReportViewModel
    {
        [Display(Order = 1)]
        public string? PayerName { get; set; }
        [Display(Order = 2)]
        public string? TotalUnpaidClaimsAmount { get; set; }
        [Display(Order = 3)]
        public int TotalUnpaidClaimsCount { get; set; }

        /// <summary>
        /// The payer name is escaped for a URL path segment and then HTML-encoded, because it sits
        /// inside a single-quoted href. For example, "A&amp;B Health" becomes "A%26B%20Health",
        /// which HtmlEncode leaves unchanged. A null payer gives an empty segment. Bucket 0 means
        /// all unpaid claims, and buckets 1 to 5 follow the age ranges in column order.
        /// </summary>
        private string PayerAgingClaimsLink(int bucket, int count)
        {
            var payerSegment = WebUtility.HtmlEncode(Uri.EscapeDataString(PayerName ?? string.Empty));
            return $"<a href='/CPM/payeragingclaims/{payerSegment}/{bucket}'>{count}</a>";
        }

        [SkipDownload]
        public string? TotalUnpaidClaims_Nav
        {
            get
            {
                // A zero count is shown as plain "0" with no link, since there would be no claims
                // to list.
                if(TotalUnpaidClaimsCount != 0)
                    return PayerAgingClaimsLink(0, TotalUnpaidClaimsCount);
                return TotalUnpaidClaimsCount.ToString();
            }
        }
        [Display(Order = 4)]
        public string? Bucket_0_30_Days { get; set; }
        [Display(Order = 5)]
        public int Bucket_0_30_Days_Count { get; set; }
        [SkipDownload]
        public string? Bucket_0_30_Days_Nav
        {
            get
            {
                // Links to bucket 1, the 0 to 30 day range.
                if (Bucket_0_30_Days_Count != 0)
                    return PayerAgingClaimsLink(1, Bucket_0_30_Days_Count);
                return Bucket_0_30_Days_Count.ToString();
            }
        }
        [Display(Order = 6)]
        public string? Bucket_31_60_Days { get; set; }
        [Display(Order = 7)]
        public int Bucket_31_60_Days_Count { get; set; } = 0;
        [SkipDownload]
        public string? Bucket_31_60_Days_Nav
        {
            get
            {
                // Links to bucket 2, the 31 to 60 day range.
                if (Bucket_31_60_Days_Count != 0)
                    return PayerAgingClaimsLink(2, Bucket_31_60_Days_Count);
                return Bucket_31_60_Days_Count.ToString();
            }
        }
        [Display(Order = 8)]
        public string? Bucket_61_90_Days { get; set; }
        [Display(Order = 9)]
        public int Bucket_61_90_Days_Count { get; set; } = 0;
        [SkipDownload]
        public string? Bucket_61_90_Days_Nav
        {
            get
            {
                // Links to bucket 3, the 61 to 90 day range.
                if (Bucket_61_90_Days_Count != 0)
                    return PayerAgingClaimsLink(3, Bucket_61_90_Days_Count);
                return Bucket_61_90_Days_Count.ToString();
            }
        }
        [Display(Order = 10)]
        public string? Bucket_91_120_Days { get; set; }
        [Display(Order = 11)]
        public int Bucket_91_120_Days_Count { get; set; } = 0;
        [SkipDownload]
        public string? Bucket_91_120_Days_Nav
        {
            get
            {
                // Links to bucket 4, the 91 to 120 day range.
                if (Bucket_91_120_Days_Count != 0)
                    return PayerAgingClaimsLink(4, Bucket_91_120_Days_Count);
                return Bucket_91_120_Days_Count.ToString();
            }
        }
        [Display(Order = 12)]
        public string? Bucket_120_Days { get; set; }
        [Display(Order = 13)]
        public int Bucket_120_Days_Count { get; set; } = 0;
        [SkipDownload]
        public string? Bucket_120_Days_Nav
        {
            get
            {
                // Links to bucket 5, claims older than 120 days.
                if (Bucket_120_Days_Count != 0)
                    return PayerAgingClaimsLink(5, Bucket_120_Days_Count);
                return Bucket_120_Days_Count.ToString();
            }
        }
    }
}
