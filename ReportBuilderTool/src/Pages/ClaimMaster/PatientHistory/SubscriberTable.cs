/*
 * Routable component at /CM/subscribers that lists subscribers in a DataTableGeneric child. On the
 * first render it shows a loader, runs ListSubscribers on a worker thread, re-renders through
 * InvokeAsync and then hides the loader. ListSubscribers takes IReportBuilderQuery from the
 * component's scoped services and passes the child table's paging, sort and search state to it. It
 * then stores the converted rows and the total count and rebuilds the DataTableView. The child
 * calls NewListing to reload and downloadFuncAsync for downloads, and the latter relies on _query
 * having been set by an earlier listing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.ClaimMaster.PatientHistory
{
    [Route("/CM/subscribers")]

    public class SubscriberTable: OwningComponentBase
    {
        [Inject]
        private PopUpService _popServices { get; set; }
        [Inject]
        public LoaderStateService _loaderService { get; set; }

        [CascadingParameter]
        private ErrorHandling Error { get; set; }

        private IReportBuilderQuery _query { get; set; }

        /// <summary>
        /// Holds the query rows after the ConvertId projection; the list is built from it by ToList
        /// in PrepareDataTable.
        /// </summary>
        private IQueryable<SubcriberTableModel> _subcribersTables;

        private DataTableView<SubcriberTableModel> _dataTableView;

        /// <summary>
        /// Total record count from the query's second item; it keeps its previous value when that
        /// item is null.
        /// </summary>
        private int _latestCount;

        /// <summary>
        /// The initial instance supplies the default state for the first query; the reference
        /// capture in BuildRenderTree replaces it with the rendered child.
        /// </summary>
        public DataTableGeneric<SubcriberTableModel> DataTableGeneric = new DataTableGeneric<SubcriberTableModel>();


        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            try
            {
                // Only the first render loads data; later reloads arrive through NewListing.
                if (firstRender)
                {
                    _loaderService.Show("Retrieving Patients Table..., Please Wait!");



                    // The query runs off the renderer's context, which is why the following
                    // StateHasChanged goes through InvokeAsync.
                    await Task.Run(ListSubscribers);


                    await InvokeAsync(() =>
                    {
                        StateHasChanged();
                    });


                    _loaderService.Hide();
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void ListSubscribers()
        {
            try
            {
                // Resolved from OwningComponentBase's ScopedServices, so the service shares this
                // component's lifetime; ListSubscribersToDownload uses this same instance.
                _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();

                // When SSTable is true, TakeFrom and RowCount set the window; otherwise offset 0
                // and size 100 are always passed, whatever the child's paging.
                var response = _query.GetSubcribersTableModel(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0, DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100, DataTableGeneric.CurrentSortCol,
                   DataTableGeneric.SortDesc, DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType);

                // A null list shows an error and leaves the previous table and count in place.
                if(response.Item1 == null)
                {
                    _popServices.Show(PopupStateType.error, $"Couldn't Retrieve SubScriper Date");
                    return;
                }

                _subcribersTables = response.Item1.Select(s=>s.ConvertId());

                // Either no rows or a zero count shows an info popup, but the code still goes on
                // to build an empty table.
                if (!_subcribersTables.Any() || response.Item2 == 0) _popServices.Show(PopupStateType.info, $"there is no Subscriber Date");

                if(response.Item2 != null)  _latestCount = response.Item2.Value;

                PrepareDataTable();


            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(SubscriberTable).ToString());
            }
        }




        /// <summary>
        /// Uses the table's current sort and search with a caller-chosen from and count, and
        /// returns the rows without the ConvertId projection that ListSubscribers applies.
        /// </summary>
        public async Task<SubcriberTableModel[]> ListSubscribersToDownload(int from, int count)
        {
            var response = await Task.Run(() => _query.GetSubcribersTableModel(from, count, DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc
            , DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType).Item1.ToArray());

            return response;
        }


        private void PrepareDataTable()
        {
            // The field is null until a query succeeds, and in that case _dataTableView is not
            // created.
            if (_subcribersTables == null) return;
            // Headers, RelatedPropertiesName and RelatedPropertiesType are parallel lists matched
            // by index. The fifth header, "Age", maps to SubscriberAge, typed as int, and all nine
            // columns are sortable. Any column change must be made at the same position in all
            // three lists.
            _dataTableView = new DataTableView<SubcriberTableModel>
            {
                Headers = new List<string>
                {
                    "Subscriber Id", "First Name", "Last Name", "Gender", "Age", "Address", "City", "State", "Zip"
                },
                RelatedPropertiesName = new List<(string Propertyname, string Alias)>
                {
                    (nameof(SubcriberTableModel.SubscriberId), null),
                    (nameof(SubcriberTableModel.SubscriberFirst), null),
                    (nameof(SubcriberTableModel.SubscriberLast), null),
                    (nameof(SubcriberTableModel.SubscriberSex), null),
                    (nameof(SubcriberTableModel.SubscriberAge), null),
                    (nameof(SubcriberTableModel.SubscriberAddress), null),
                    (nameof(SubcriberTableModel.SubscriberCity), null),
                    (nameof(SubcriberTableModel.SubscriberState), null),
                    (nameof(SubcriberTableModel.SubscriberZip), null)
                },
                RelatedPropertiesType = new List<(Type PropertyType, bool IsSortable)>
                {
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(int), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true)
                },
                Content = _subcribersTables.ToList()
            };
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<DataTableGeneric<SubcriberTableModel>>(0);
            __builder.AddAttribute(1, "downloadFuncAsync", new Func<int, int, Task<SubcriberTableModel[]>>(ListSubscribersToDownload));
            __builder.AddAttribute(2, "TableName", "Subscribers Report");
            __builder.AddAttribute(3, "TableRec", _dataTableView);
            __builder.AddAttribute(4, "TotalRecords", _latestCount);
            // Falls back to SubscriberId until a sort column has been chosen.
            __builder.AddAttribute(5, "CurrentSortCol", string.IsNullOrEmpty(DataTableGeneric.CurrentSortCol) ? "SubscriberId" : DataTableGeneric.CurrentSortCol);
            // The child raises this to re-run ListSubscribers with its current state.
            __builder.AddAttribute(6, "NewListing", EventCallback.Factory.Create(this, ListSubscribers));
            // Swapping in the live child means the next ListSubscribers reads the paging, sort and
            // search values the user set.
            __builder.AddComponentReferenceCapture(7, __value => DataTableGeneric = (DataTableGeneric<SubcriberTableModel>)__value);
            __builder.CloseComponent();
        }
    }
}
