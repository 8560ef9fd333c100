/*
 * Renders a page that loads each payer's first-response statistics once and shows them in a
 * generic data table component. The full list stays in memory. Each table refresh filters, sorts
 * and pages it again, using the search, sort and paging state read back from the captured table
 * component, and then replaces the view model. The download callback runs the same filter and sort
 * over a copy, with an offset and count the caller gives. The table state is read only after the
 * first render, by which point the component reference has been captured.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.ClaimPaymentMaster
{
    [Route("/CPM/payerresponsestatisticsreport")]
    public class PayerResponseStatisticsReport : ComponentBase
    {
        [Inject] public LoaderStateService _loaderService { get; set; }
        [Inject] public IReportBuilderQuery _reportBuilderQuery { get; set; }
        [Inject] public PopUpService _popupService { get; set; }

        /// <summary>
        /// View model handed to the table. PrepareDataTable replaces it with a new instance rather
        /// than changing this one.
        /// </summary>
        public DataTableView<PayerResponseStatistics> PayerResponseStatisticsTable = new();
        /// <summary>
        /// Starts as an empty instance so that its state can be read before the real reference is
        /// captured at the capture step in the render tree.
        /// </summary>
        public DataTableGeneric<PayerResponseStatistics> DataTableGeneric = new();

        /// <summary>
        /// The complete, unpaged result of the query. It stays null when the query returns null.
        /// </summary>
        private List<PayerResponseStatistics> _payerResponseStatistics = new();
        private int _tableContentCount;
        private CancellationTokenSource _cts = new();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.AddMarkupContent(2, "<div class=\"x_title\"><h2>Payer Response Statistics Table</h2>\r\n        <div class=\"clearfix\"></div></div>\r\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "x_content");
            builder.OpenComponent<DataTableGeneric<PayerResponseStatistics>>(5);
            builder.AddAttribute(6, "downloadFuncAsync", new Func<int, int, Task<PayerResponseStatistics[]>>(ListPayerResponseToDownload));
            builder.AddAttribute(7, "TableName", "Payer Response Statistics Report");
            builder.AddAttribute(8, "TableRec", PayerResponseStatisticsTable);
            builder.AddAttribute(9, "TotalRecords", _tableContentCount);
            // Sorts by AvgTimeForFirstCom until the table reports a column of its own.
            builder.AddAttribute(10, "CurrentSortCol", string.IsNullOrEmpty(DataTableGeneric.CurrentSortCol) ? "AvgTimeForFirstCom" : DataTableGeneric.CurrentSortCol);
            // The table calls back here when its search, sort or paging changes, and the data is
            // filtered and sliced again.
            builder.AddAttribute(11, "NewListing", EventCallback.Factory.Create(this, PrepareDataTable));
            builder.AddComponentReferenceCapture(12, value => DataTableGeneric = (DataTableGeneric<PayerResponseStatistics>)value);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                _loaderService.Show("Loading Payer Response Statistics Report");

                // Loading only on the first render means the query runs once for each instance of
                // the page.
                _payerResponseStatistics = await _reportBuilderQuery.GetPayerResponseStatistics();
                // A null result is the failure signal. The loader is hidden and the table is left
                // without content.
                if (_payerResponseStatistics == null)
                {
                    _popupService.Show(PopupStateType.error, "Could Not Retrieve Payer Response Statistics Report, Please Refresh The Page Or Contact App Admin");
                    _loaderService.Hide();
                    return;
                }

                PrepareDataTable();

                _loaderService.Hide();
                // Changes made after rendering do not re-render by themselves, so the new table
                // content needs this call to appear.
                StateHasChanged();
            }
        }

        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }

        private void PrepareDataTable()
        {
            if (_payerResponseStatistics == null)
                return;

            var data = _payerResponseStatistics;
            // Filters only when both a column and a search string are set. Rows whose value is
            // null are dropped, and others match by case-insensitive substring on their text form.
            if (!string.IsNullOrEmpty(DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(DataTableGeneric.SearchString))
                data = data
                    .Where(i => typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i) != null)
                    .Where(i => typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).PropertyType == typeof(DateTime) ? (DateTime)typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i) == Convert.ToDateTime(DataTableGeneric.SearchString) : typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i).ToString().ToLower().Contains(DataTableGeneric.SearchString.ToLower()))
                    .ToList();

            // Taken after filtering but before paging, so the table sees the total number of
            // matches, for example 120 of 500 rows, not just the size of one page.
            _tableContentCount = data.Count;

            // Paging: with SSTable set, TakeFrom 20 and RowCount 10 return rows 21 to 30, and
            // RowCount 0 takes up to the full unfiltered count. Without SSTable only the first 200
            // sorted rows are kept.
            data = DataTableGeneric.SortDesc ?
                data.OrderByDescending(i => DataTableGeneric.CurrentSortCol != null ? typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i) : i.AvgTimeForFirstCom).Skip(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0).Take(DataTableGeneric.SSTable ? DataTableGeneric.RowCount == 0 ? _payerResponseStatistics.Count() : DataTableGeneric.RowCount : 200).ToList() :
                data.OrderBy(i => DataTableGeneric.CurrentSortCol != null ? typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i) : i.AvgTimeForFirstCom).Skip(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0).Take(DataTableGeneric.SSTable ? DataTableGeneric.RowCount == 0 ? _payerResponseStatistics.Count() : DataTableGeneric.RowCount : 200).ToList();

            // Headers, property names and property types are parallel lists matched by index, so a
            // column added or moved in one must be added or moved in all three.
            PayerResponseStatisticsTable = new DataTableView<PayerResponseStatistics>
            {
                Headers = new() { "Payer Name", "Average Time For First Communication", "Minimum Time For First Communication", "Maximum Time For First Communication", "STDEV Time For First Communication", "Claim Count" },
                RelatedPropertiesName = new() { ("PayerName", null), ("AvgTimeForFirstCom", null), ("MinTimeForFirstCom", null), ("MaxTimeForFirstCom", null), ("StdevTimeForFirstCom", null), ("ClaimCount", null) },
                RelatedPropertiesType = new() { (typeof(string), true), (typeof(int), true), (typeof(int), true), (typeof(int), true), (typeof(double), true), (typeof(int), true) },
                Content = data
            };
        }

        /// <summary>
        /// Feeds the table's download. It returns null when nothing is loaded, and otherwise
        /// applies the current filter and sort, then takes count rows starting at from.
        /// </summary>
        public async Task<PayerResponseStatistics[]> ListPayerResponseToDownload(int from, int count)
        {
            if (_payerResponseStatistics == null || !_payerResponseStatistics.Any())
                return null;

            // Works on an array copy, so sorting for a download leaves the cached list unchanged.
            var data = _payerResponseStatistics.ToArray();
            await Task.Run(() =>
            {
                if (!string.IsNullOrEmpty(DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(DataTableGeneric.SearchString))
                    data = data
                        .Where(i => typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i) != null)
                        .Where(i => typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).PropertyType == typeof(DateTime) ? (DateTime)typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i) == Convert.ToDateTime(DataTableGeneric.SearchString) : typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i).ToString().ToLower().Contains(DataTableGeneric.SearchString.ToLower()))
                        .ToArray();

                data = DataTableGeneric.SortDesc ?
                    data.OrderByDescending(i => DataTableGeneric.CurrentSortCol != null ? typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i) : i.AvgTimeForFirstCom).Skip(from).Take(count).ToArray() :
                    data.OrderBy(i => DataTableGeneric.CurrentSortCol != null ? typeof(PayerResponseStatistics).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i) : i.AvgTimeForFirstCom).Skip(from).Take(count).ToArray();
            });
            return data;
        }
    }
}
