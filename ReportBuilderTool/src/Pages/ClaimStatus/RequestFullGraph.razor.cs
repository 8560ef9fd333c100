/*
 * Loads one page of claim status records and shows them in a table grouped by trace number, with a
 * PDF form opened from a row's status or response link. ListRequestsFullGraph turns the paging,
 * sort and search state in DataTableGeneric into a page query and a count query. It stores the
 * results in _data and _latestCount, then calls PrepareDataTable to rebuild _dataTable from _data.
 * OnInitialized performs this load once at startup. ChangePopUp prints a record found either in
 * the loaded page or, failing that, by a query on its Id.
 */
namespace ReportBuilderTool.Pages.ClaimStatus
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.EntityFrameworkCore;
    using Pages.ClaimMaster.ClaimMasterPrint;
    using Pages.Components.DataTable;
    using ReportBuilderTool.Data.Enums;
    using ReportBuilderTool.Data.Queries;
    using ReportBuilderTool.Data.ViewModels;
    using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;
    using ReportBuilderTool.Data.ViewModels.DataTableModels;
    using ReportBuilderTool.Helpers;
    using ReportBuilderTool.Services.Enums;
    using ReportBuilderTool.Services.GenericServices;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    [Route("/CS/requestfullgraph")]
    public partial class RequestFullGraph
    {
        /// <summary>
        /// Used by ChangePopUp to display the PDF for the chosen record.
        /// </summary>
        public FormPrinter FormPrinterRef = new FormPrinter();
        /// <summary>
        /// Current page of records; each load overwrites it, and the table and ChangePopUp both
        /// read it.
        /// </summary>
        private List<ClaimStatusCustomModel> _data;
        /// <summary>
        /// Total matching count; a null result from the count query leaves the old value unchanged.
        /// </summary>
        private int _latestCount;

        /// <summary>
        /// The grouped table the page renders, empty until PrepareDataTable fills it.
        /// </summary>
        private GroupDataTableView<string, ClaimStatusPortal> _dataTable
            = new GroupDataTableView<string, ClaimStatusPortal>();

        /// <summary>
        /// Paging, sorting and search settings that feed both queries in ListRequestsFullGraph.
        /// </summary>
        public GroupedDataTableGeneric<string, ClaimStatusPortal>
            DataTableGeneric = new GroupedDataTableGeneric<string, ClaimStatusPortal>();

        [Inject]
        private IHipaaQuery _query { get; set; }

        [Inject]
        public PopUpService _PopUpService { get; set; }

        [Inject]
        public LoaderStateService _loaderService { get; set; }

        protected override void OnInitialized()
        {
            ListRequestsFullGraph();
            base.OnInitialized();
        }


        private async Task ChangePopUp(string Id)
        {
            // Non-numeric ids are ignored without showing the loader.
            if (long.TryParse(Id, out var parsedId))
            {
                _loaderService.Show("Printing the form");
                // Checks the current page before querying, so a second query is made only for a
                // record outside it.
                var _claim = _data.FirstOrDefault(c => c.Id == parsedId);

                if (_claim == null)
                    _claim = _query.GetClaimStatusFullGraph(0, 0, null, false, nameof(ClaimStatusCustomModel.Id), Id).FirstOrDefault();

                // The loader shown above is hidden only after ShowPDF completes.
                await FormPrinterRef.ShowPDF(long.Parse(Id), Product.ClaimStatus, _claim.GetClaimStatusType());


                _loaderService.Hide();
            }
        }

        /// <summary>
        /// Maps a RequestStatus description from the search text to that member's integer, returned
        /// as text.
        /// </summary>
        private string UpdateSeatchVal(string val)
        {
            return ((int)EnumReader.GetValueFromDescription<RequestStatus>(val)).ToString();
        }
        private void PrepareDataTable()
        {
            // Without loaded data the existing table is kept.
            if (_data == null)
                return;

            // The ten headers, property pairs and types line up by position, with Trace Number
            // first here. Both row actions pass the clicked value to ChangePopUp. Grouping
            // example: rows with traces T1, T2, T1 give T1 → 2 rows and T2 → 1 row, in first-seen
            // order, each row wrapped as a ClaimStatusPortal.
            _dataTable = new GroupDataTableView<string, ClaimStatusPortal>()
            {
                Headers = new List<string>() { "Trace Number", "Claim Status Id", "Claim Status Type", "Request Status", "Claim No.", "Payer", "Partner", "Response", "File Date", "Process Date" },
                RelatedPropertiesName = new List<(string, string)>()
                {
                    (nameof(ClaimStatusPortal.TraceNumber), nameof(ClaimStatusPortal.TraceNumber)),
                    (nameof(ClaimStatusPortal.Id), nameof(ClaimStatusPortal.ClaimStatus)),
                    (nameof(ClaimStatusPortal.ClaimStatusType), nameof(ClaimStatusPortal.ClaimStatusType)),
                    (nameof(ClaimStatusPortal.SendState), nameof(ClaimStatusPortal.SendState)),
                    (nameof(ClaimStatusPortal.ClaimNo), nameof(ClaimStatusPortal.ClaimNumber)),
                    (nameof(ClaimStatusPortal.PayerName), nameof(ClaimStatusPortal.Payer)),
                    (nameof(ClaimStatusPortal.TradingPartnerId), nameof(ClaimStatusPortal.Partner)),
                    (nameof(ClaimStatusPortal.ResponseFlag), nameof(ClaimStatusPortal.Response)),
                    (nameof(ClaimStatusPortal.FileDate), nameof(ClaimStatusPortal.FileDate)),
                    (nameof(ClaimStatusPortal.ProcessDate), nameof(ClaimStatusPortal.ProcessDate)),
                },
                RelatedPropertiesType = new List<(Type ColType, bool IsSearchable)>()
                {
                    (typeof(string), true),
                    (typeof(long), true),
                    (typeof(string), true),
                    (typeof(byte?), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(DateTime?), true),
                    (typeof(DateTime?), true),
                },
                RecordAction = new List<(object, EventCallback)?>() { ("ClaimStatus", EventCallback.Factory.Create(this, async (arg) => await ChangePopUp(arg.ToString()))), ("Response", EventCallback.Factory.Create(this, async (arg) => await ChangePopUp(arg.ToString()))) },
                GroupedContent = _data.Select(f => new ClaimStatusPortal(f)).GroupBy(g => g.TraceNumber).Select(grp => new KeyValuePair<string, List<ClaimStatusPortal>>(grp.Key, grp.ToList())).ToList()
            };

        }
        private void ListRequestsFullGraph()
        {
            // Status search and sort travel as flags, while a SendState search first has its
            // description replaced by the status number.
            var SearchByStatus = DataTableGeneric.CurrentSearchCol == "ClaimStatusType";
            var SortByStatus = DataTableGeneric.CurrentSortCol == "ClaimStatusType";
            var SearchByRequestStatus = DataTableGeneric.CurrentSearchCol == "SendState";
            var SearchValue = SearchByRequestStatus ? UpdateSeatchVal(DataTableGeneric.SearchString) : DataTableGeneric.SearchString;

            // When sorting by ProcessDate, ProcessTime's name is added as an extra argument; for
            // any other sort, null is passed.
            _data = _query.GetClaimStatusFullGraph(DataTableGeneric.TakeFrom, DataTableGeneric.RowCount, DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc,
                DataTableGeneric.CurrentSearchCol, SearchValue, DataTableGeneric.CurrentSearchColType, DataTableGeneric.CurrentSortCol == nameof(ClaimStatusCustomModel.ProcessDate) ? nameof(ClaimStatusCustomModel.ProcessTime) : null,
                SearchByStatus, SortByStatus);

            // Uses the same filters as the page query, without paging, so the total matches the
            // filtered rows.
            var latestCount = _query.GetClaimStatusFullGraphCount(DataTableGeneric.CurrentSearchCol, SearchValue, DataTableGeneric.CurrentSearchColType, SearchByStatus);

            if (latestCount != null)
            {
                _latestCount = latestCount.Value;
            }
            else
            {
                // The error popup is shown, yet PrepareDataTable still runs on the current _data.
                _PopUpService.Show(PopupStateType.error, "Something Error While Retriving Requests Full Graph");
            }

            PrepareDataTable();

        }

    }
}
