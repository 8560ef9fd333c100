/*
 * Shows a paid-claims table whose search, sort and paging are done by the database query rather
 * than in memory. The component takes its query service from a service scope of its own. After the
 * first render it runs ListClaimsViewDataTable off the render thread to fetch one page of claims
 * and the total matching count. Each table change calls the same method again with the table's
 * current settings, and downloads fetch their range through the same query.
 */
#pragma warning disable 1591

namespace ReportBuilderTool.Pages.ClaimMaster
{
    using Data.Database.Objects;
    using Data.Queries;
    using Data.ViewModels;
    using Helpers;
    using Microsoft.Extensions.DependencyInjection;
    using Services.Enums;
    using Services.GenericServices;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Pages.Components.DataTable;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;

    /// <summary>
    /// Provides a back-end support for the Claims page.
    /// </summary>
    [Route("/CM/claims")]
    public class ClaimsTable : OwningComponentBase, IDisposable
    {
        [Inject]
        public LoaderStateService _loaderService { get; set; }

        [Inject]
        public PopUpService _popupService { get; set; }

        private CancellationTokenSource _cts = new CancellationTokenSource();

        public DataTableView<ClaimTableModel> ClaimsViewTable = new DataTableView<ClaimTableModel>();

        public DataTableGeneric<ClaimTableModel> DataTableGeneric = new DataTableGeneric<ClaimTableModel>();

        private List<ClaimsView> _claims = new List<ClaimsView>();

        private int _latestCount;

        /// <summary>
        /// Gets or sets the provider.
        /// </summary>
        private IReportBuilderQuery _query { get; set; }

        /// <summary>
        /// Initializer for the page.
        /// </summary>
        protected override void OnInitialized()
        {
            // ScopedServices comes from OwningComponentBase, so this query service is resolved
            // from a scope created for this component instance.
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            base.OnInitialized();
        }

        /// <summary>
        /// Runs when the page is showing.
        /// </summary>
        /// <param name="firstRender">Boolean checker.</param>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                _loaderService.Show("Loading Claims Table");

                // The database work runs on a thread-pool thread so the render thread stays free
                // while the loader is shown.
                await Task.Run(ListClaimsViewDataTable);

                // The render request is sent back through InvokeAsync to the component's
                // dispatcher; without it the fetched rows would not appear, because
                // OnAfterRenderAsync does not render on its own.
                await InvokeAsync(() =>
                {
                    StateHasChanged();
                });

                _loaderService.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            _cts.Cancel();
            _cts.Dispose();
            base.Dispose(disposing);
        }

        private void PrepareDataTable()
        {
            // A null query result leaves the previous table in place.
            if (_claims == null)
                return;

            ClaimsViewTable = TableCreator.GetClaimTable(_claims);
        }

        public async Task<ClaimTableModel[]> ListClaimsToDownload(int from, int count)
        {
            // The download asks the database directly for the requested range with the table's
            // current sort and search, so from 0 with count 1000 gives the first 1000 matching
            // rows.
            List<ClaimsView> calims = await Task.Run(() =>
                _query.ClaimsViewDataTable(from, count, DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc, DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType, _cts.Token));

            // The subscriber id goes into SubscriberIdVal, and a missing amount or date becomes 0
            // or an empty string before formatting.
            if (calims == null)
                return Array.Empty<ClaimTableModel>();

            return calims.Select(c => new ClaimTableModel()
            {
                ClaimNo = c.ClaimNo,
                Cancelled = c.Cancelled,
                PrimaryPayer = c.PrimaryPayer,
                ChargedAmount = (c.TotalChargedAmount ?? 0).ToString("C", Currency.Settings),
                SubscriberIdVal = c.SubscriberId,
                Relationship = c.Relationship,
                FirstName = c.FirstName,
                LastName = c.LastName,
                Gender = c.Gender,
                Address = c.Address,
                State = c.State,
                City = c.City,
                ZipCode = c.ZipCode,
                PrincipalProcedure = c.PrincipalProcedure,
                OtherProcedure = c.OtherProcedure,
                PrincipalDiagnosis = c.PrincipalDiagnosis,
                OtherDiagnosis = c.OtherDiagnosis,
                RevenueCodes = c.RevenueCodes,
                AgeAtServiceDate = c.AgeAtServiceDate,
                LengthOfStay = c.LengthOfStay,
                ServiceDateFrom = c.ServiceDateFrom == null ? "" : c.ServiceDateFrom.Value.ToShortDateString(),
                ServiceDateTo = c.ServiceDateTo == null ? "" : c.ServiceDateTo.Value.ToShortDateString()
            }).ToArray();
        }

        /// <summary>
        /// Lists the claims table for display.
        /// </summary>
        private void ListClaimsViewDataTable()
        {
            // With SSTable on, the table's TakeFrom and RowCount choose the page; with it off, the
            // first 100 rows are taken.
            _claims = _query.ClaimsViewDataTable(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom  : 0, DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100, DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc,
                DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType, _cts.Token);
            // The count is a separate query over the same search filter, and it gets no
            // cancellation token.
            var count = _query.ClaimsViewDataTableCount(DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType);

            // A null count shows the error popup, but _latestCount keeps its last value and the
            // rows fetched above are still displayed.
            if (count != null)
                _latestCount = count.Value;
            else
            {
                _popupService.Show(PopupStateType.error, "Error While Retriving Claims Table");
            }

            PrepareDataTable();
        }

        /// <summary>
        /// Builds the page layout with the claims table.
        /// </summary>
        /// <param name="builder">The render tree builder.</param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The header and table always render, so the component reference is captured on the
            // first render, before OnAfterRenderAsync reads its settings.
            builder.AddMarkupContent(0, "<div class=\"x_title\"><h1 style=\"display: inline-block;\">Paid Claim Tracker</h1></div>\r\n\r\n\r\n\r\n");
            builder.OpenComponent<DataTableGeneric<ClaimTableModel>>(1);
            builder.AddAttribute(2, "downloadFuncAsync", new Func<int, int, Task<ClaimTableModel[]>>(ListClaimsToDownload));
            builder.AddAttribute(3, "TableName", "Claims Table");
            builder.AddAttribute(4, "TableRec", ClaimsViewTable);
            builder.AddAttribute(5, "TotalRecords", _latestCount);
            builder.AddAttribute(6, "CurrentSortCol", string.IsNullOrEmpty(DataTableGeneric.CurrentSortCol) ? "FirstName" : DataTableGeneric.CurrentSortCol);
            // Every table change runs the query again for the new page, sort or search; this call
            // happens on the render thread, unlike the first load.
            builder.AddAttribute(7, "NewListing", EventCallback.Factory.Create(this, ListClaimsViewDataTable));
            // Replaces the DataTableGeneric field with the rendered component, so
            // ListClaimsViewDataTable and the download read the live table's settings.
            builder.AddComponentReferenceCapture(8, value => DataTableGeneric = (DataTableGeneric<ClaimTableModel>) value);
            builder.CloseComponent();
        }
    }
}
