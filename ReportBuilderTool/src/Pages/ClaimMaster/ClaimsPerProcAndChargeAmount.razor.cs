/*
 * Shows the claims that match one procedure or revenue code and one charged amount, both taken
 * from the route, in a table that can be searched, sorted and downloaded. After the first render
 * it asks the HIPAA query for matching claim numbers and passes them to the report builder query
 * for claim summaries. It keeps the whole result in memory. PrepareDataTable then searches, sorts
 * and pages that list each time the table component calls back through OnTableChange, and
 * ListClaimsToDownload applies the same search and sort to a requested range. Dispose cancels the
 * shared token so pending queries stop when the page goes away.
 */
#pragma warning disable 1591

namespace ReportBuilderTool.Pages.ClaimMaster
{
    using Data.Database.Objects;
    using Data.Queries;
    using Data.ViewModels;
    using Helpers;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Pages.Components.DataTable;
    using Services.Enums;
    using Services.GenericServices;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// All three segments are bound as strings to the parameters below; CodeTypeUsed must name a
    /// CodeType member and ChargedAmount must parse as a decimal, or the first load throws.
    /// </summary>
    [Route("/CM/claimsprocamount/{CodeTypeUsed}/{ProcCode}/{ChargedAmount}")]
    public class ClaimsPerProcAndChargeAmount : ComponentBase, IDisposable
    {
        /// <summary>
        /// Holds details on the claims table contract.
        /// </summary>
        public DataTableView<ClaimTableModel> ClaimsTable = new DataTableView<ClaimTableModel>();

        /// <summary>
        /// A data table for the claims table.
        /// </summary>
        public DataTableGeneric<ClaimTableModel> DataTableGeneric = new DataTableGeneric<ClaimTableModel>();

        /// <summary>
        /// A collection of claims view.
        /// </summary>
        private List<ClaimsView> _claims = new List<ClaimsView>();

        /// <summary>
        /// Holds a count for the table content.
        /// </summary>
        private int _tableContentCount;

        /// <summary>
        /// Gets or sets the  loader state service.
        /// </summary>
        [Inject]
        public LoaderStateService _loaderService { get; set; }

        /// <summary>
        /// Gets or sets the HIPAA database context.
        /// </summary>
        [Inject]
        public IHipaaQuery _hipaaQuery { get; set; }

        /// <summary>
        /// Gets or sets the report builder database context.
        /// </summary>
        [Inject]
        public IReportBuilderQuery _reportBuilderQuery { get; set; }

        /// <summary>
        /// Gets or sets the popup service.
        /// </summary>
        [Inject]
        public PopUpService _popupService { get; set; }

        /// <summary>
        /// Gets or sets the code type used.
        /// </summary>
        [Parameter]
        public string CodeTypeUsed { get; set; }

        /// <summary>
        /// Gets or sets the procedure code.
        /// </summary>
        [Parameter]
        public string ProcCode { get; set; }

        /// <summary>
        /// Gets or sets the charged amount.
        /// </summary>
        [Parameter]
        public string ChargedAmount { get; set; }

        /// <summary>
        /// Holds a cancellation token reference.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Job to run when the page loads and renders.
        /// </summary>
        /// <param name="firstRender">A check passed to show that the current render is the first.</param>
        /// <returns>A task.</returns>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // The data loads only once, after the first render, so the page first shows its title
            // while the loader message is up; later renders skip this block.
            if (firstRender)
            {
                _loaderService.Show($"Loading Claims With Procedure Code {ProcCode} And Charged Amount = ${ChargedAmount}");

                List<string> allClaims = new List<string>();

                // Enum.Parse throws for a name outside CodeType; a valid name other than Procedure
                // or Revenue leaves allClaims empty, so the summary query gets an empty list.
                if ((CodeType) Enum.Parse(typeof(CodeType), CodeTypeUsed) == CodeType.Procedure)
                {
                    // An empty ChargedAmount becomes 0; otherwise Convert.ToDecimal parses it with
                    // the current culture, so "125.50" gives 125.50m.
                    List<string> procedureClaims = await _hipaaQuery.GetClaimsPerProcAndChargedAmount(ProcCode, !string.IsNullOrEmpty(ChargedAmount) ? Convert.ToDecimal(ChargedAmount) : 0, _cts.Token);
                    allClaims = procedureClaims;
                }

                if ((CodeType) Enum.Parse(typeof(CodeType), CodeTypeUsed) == CodeType.Revenue)
                {
                    List<string> revenueClaims = await _hipaaQuery.GetClaimsPerRevAndChargedAmount(ProcCode, !string.IsNullOrEmpty(ChargedAmount) ? Convert.ToDecimal(ChargedAmount) : 0, _cts.Token);
                    allClaims = revenueClaims;
                }

                // The claim numbers found above are turned into full claim rows; a null result is
                // treated as a failure below.
                _claims = await _reportBuilderQuery.GetClaimsSummary(allClaims, _cts.Token);

                // On failure the loader is hidden and no new render is requested, so _claims stays
                // null and BuildRenderTree shows only the title panel.
                if (_claims == null)
                {
                    _popupService.Show(PopupStateType.error, "Could Not Retrieve Claims, Please Refresh The Page Or Contact App Admin");
                    _loaderService.Hide();
                    return;
                }

                PrepareDataTable();

                _loaderService.Hide();
                // OnAfterRenderAsync does not render again by itself, so this request is what
                // makes the loaded table appear.
                StateHasChanged();
            }
        }

        /// <summary>
        /// On disposal of page.
        /// </summary>
        public void Dispose()
        {
            // Cancelling before disposing stops queries still waiting on the token, such as the
            // two loads above, when the user leaves the page.
            _cts.Cancel();
            _cts.Dispose();
        }

        /// <summary>
        /// Performs a set of actions by preparing the claims table.
        /// </summary>
        /// <summary>
        /// Rows whose chosen property is null are dropped; date columns keep rows whose date
        /// equals the parsed search string, and other columns keep rows when the property's
        /// lowercased text contains the lowercased search string; for example, a search of "smi"
        /// on LastName keeps "Smith".
        /// </summary>
        private List<ClaimsView> SearchClaims(List<ClaimsView> claims)
        {
            var property = typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol);
            return claims.Where(i => property.GetValue(i, null) != null).Where(i => (Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType) == typeof(DateTime)
                ? DateTime.TryParse(DataTableGeneric.SearchString, out var searchDate) && (DateTime)property.GetValue(i, null) == searchDate
                : property.GetValue(i, null).ToString().ToLower().Contains(DataTableGeneric.SearchString.ToLower())).ToList();
        }

        private void PrepareDataTable()
        {
            // A missing or empty result leaves ClaimsTable as it was.
            if (_claims == null || !_claims.Any())
                return;

            // allClaims starts as the same list as _claims; the filters below build new lists, so
            // the loaded claims are never changed.
            List<ClaimsView> allClaims = _claims;

            /*
             * search logic
             */
            if (!string.IsNullOrEmpty(DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(DataTableGeneric.SearchString))
            {
                allClaims = SearchClaims(allClaims);
            }

            // The count is taken after searching but before paging, so the table can show how many
            // claims match in total and not just the rows on the current page.
            _tableContentCount = allClaims.Count;

            /*
             * sorting logic
             */
            allClaims = DataTableGeneric.SortDesc
                ? allClaims.OrderByDescending(i => DataTableGeneric.CurrentSortCol == null ? i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0).Take(DataTableGeneric.SSTable ? DataTableGeneric.RowCount == 0 ? _claims.Count() : DataTableGeneric.RowCount : 200).ToList()
                : allClaims.OrderBy(i => DataTableGeneric.CurrentSortCol == null ? i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0).Take(DataTableGeneric.SSTable ? DataTableGeneric.RowCount == 0 ? _claims.Count() : DataTableGeneric.RowCount : 200).ToList();

            // Before this line, rows are ordered by the chosen column, or by FirstName when none
            // is set, and then paged. With SSTable on, TakeFrom rows are skipped and RowCount rows
            // are taken, or all rows when RowCount is 0; TakeFrom 50 with RowCount 25 gives rows
            // 51 to 75. With SSTable off, only the first 200 rows are kept.
            ClaimsTable = TableCreator.GetClaimTable(allClaims);
        }

        /// <summary>
        /// Lists the claims into a downloadable format.
        /// </summary>
        /// <param name="from">Range from.</param>
        /// <param name="count">Number of claims to take.</param>
        /// <returns> A collection of the claim. </returns>
        public async Task<ClaimTableModel[]> ListClaimsToDownload(int from, int count)
        {
            // Returns null, not an empty array, when no claims were loaded.
            if (_claims == null || !_claims.Any())
                return null;

            // Works on the full in-memory result rather than the displayed page, so the table can
            // ask for any range.
            List<ClaimsView> calims = _claims;

            // Search and sort run on a thread-pool thread with the table's current settings, so
            // the download matches the on-screen order; from 0 with count 500 gives the first 500
            // matches.
            await Task.Run(() =>
            {
                /*
                 * search logic
                 */
                if (!string.IsNullOrEmpty(DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(DataTableGeneric.SearchString))
                {
                    calims = SearchClaims(calims);
                }
                /*
                 * sorting
                 */
                calims = DataTableGeneric.SortDesc
                    ? calims.OrderByDescending(i => DataTableGeneric.CurrentSortCol == null ? i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(from).Take(count).ToList()
                    : calims.OrderBy(i => DataTableGeneric.CurrentSortCol == null ? i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(from).Take(count).ToList();
            });

            // A missing total charged amount becomes 0 before it is formatted as currency with
            // Currency.Settings, and missing service dates become empty strings.
            return calims.Select(d => new ClaimTableModel()
            {
                ClaimNo = d.ClaimNo,
                Cancelled = d.Cancelled,
                PrimaryPayer = d.PrimaryPayer,
                ChargedAmount = (d.TotalChargedAmount ?? 0).ToString("C", Currency.Settings),
                SubscriberId = d.SubscriberId,
                Relationship = d.Relationship,
                FirstName = d.FirstName,
                LastName = d.LastName,
                Gender = d.Gender,
                Address = d.Address,
                State = d.State,
                City = d.City,
                ZipCode = d.ZipCode,
                PrincipalProcedure = d.PrincipalProcedure,
                OtherProcedure = d.OtherProcedure,
                PrincipalDiagnosis = d.PrincipalDiagnosis,
                OtherDiagnosis = d.OtherDiagnosis,
                RevenueCodes = d.RevenueCodes,
                AgeAtServiceDate = d.AgeAtServiceDate,
                LengthOfStay = d.LengthOfStay,
                ServiceDateFrom = d.ServiceDateFrom == null ? "" : d.ServiceDateFrom.Value.ToShortDateString(),
                ServiceDateTo = d.ServiceDateTo == null ? "" : d.ServiceDateTo.Value.ToShortDateString()
            }).ToArray();
        }

        /// <summary>
        /// Builds the page layout with the claims table.
        /// </summary>
        /// <param name="builder">The render tree builder.</param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The title panel always renders; the table renders only after claims load.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.AddMarkupContent(2, "<div class=\"x_title\"><h2>Claims Per Procedure And Charged Amount Table</h2>\r\n        <div class=\"clearfix\"></div></div>");

            // Until claims arrive, or when none or null come back, the table component and its
            // reference capture do not exist, so the field's initial instance supplies the search
            // and sort settings.
            if (_claims != null && _claims.Any())
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "x_content");
                builder.OpenComponent<DataTableGeneric<ClaimTableModel>>(5);
                // The table calls this delegate with a start index and a count to get the rows for
                // a download.
                builder.AddAttribute(6, "downloadFuncAsync", new Func<int, int, Task<ClaimTableModel[]>>(ListClaimsToDownload));
                builder.AddAttribute(7, "TableName", $"Claims With Procedure Code: {ProcCode} And Charged Amount: ${ChargedAmount}");
                builder.AddAttribute(8, "TableRec", ClaimsTable);
                // TotalCount is the post-search count from PrepareDataTable, which the table uses
                // for its paging.
                builder.AddAttribute(9, "TotalRecords", _tableContentCount);
                // FirstName matches the fallback sort that PrepareDataTable uses when no column is
                // chosen.
                builder.AddAttribute(10, "CurrentSortCol", string.IsNullOrEmpty(DataTableGeneric.CurrentSortCol) ? "FirstName" : DataTableGeneric.CurrentSortCol);
                // Any search, sort or page change in the table calls PrepareDataTable, which
                // rebuilds ClaimsTable from the in-memory claims without running a new query.
                builder.AddAttribute(11, "NewListing", EventCallback.Factory.Create(this, PrepareDataTable));
                // Replaces the DataTableGeneric field with the rendered component, so later reads
                // of search, sort and paging settings come from the live table.
                builder.AddComponentReferenceCapture(12, value => DataTableGeneric = (DataTableGeneric<ClaimTableModel>) value);
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.CloseElement();
        }
    }
}
