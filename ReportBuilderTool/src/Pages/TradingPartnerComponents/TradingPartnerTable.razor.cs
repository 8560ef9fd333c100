/*
 * Backs a paged, sortable, searchable table of trading partners for whichever product the app
 * state reports as current. On initialization it subscribes OnNotify to that product's static
 * notification event in ConnectedUserService and loads a page through the query service, which
 * does the searching, sorting and paging. When a notification arrives, OnNotify repeats the
 * filtering, sorting and paging in memory over the product's partner list held in FilesLogCount
 * instead of querying again. Both paths end in PrepareDataTable, which turns _tradingPartners into
 * the view the table shows, and Dispose removes the subscription made at start.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.TradingPartnerComponents
{
    [Route("/CM/EDIFilesTraffic/tradingpartner")]
    [Route("/CPM/EDIFilesTraffic/tradingpartner")]
    [Route("/EM/EDIFilesTraffic/tradingpartner")]
    [Route("/CS/EDIFilesTraffic/tradingpartner")]
    public partial class TradingPartnerTable : IDisposable
    {
        /// <summary>
        /// Holds the table's shared state: search column and text, sort column and direction, and
        /// paging window. Every load, refresh and download reads its current values.
        /// </summary>
        public DataTableGeneric<TradingPartnerTableModel> DataTableGeneric = new DataTableGeneric<TradingPartnerTableModel>();

        [Inject]
        private AppState _app { get; set; }

        [Inject]
        private IHipaaQuery _query { get; set; }

        [Inject]
        public PopUpService _PopUpService { get; set; }

        private List<TradingPartner> _tradingPartners;
        private DataTableView<TradingPartnerTableModel> _dataTableView;
        /// <summary>
        /// Number of partners matching the current search. It is seeded from the static count at
        /// start, then replaced by the query count or the in-memory filter result.
        /// </summary>
        private int _latestCount;
        /// <summary>
        /// Kept from initialization so Dispose unsubscribes from the same product event that was
        /// subscribed to.
        /// </summary>
        private Product _currentProduct;


        protected override async Task OnInitializedAsync()
        {
            // Only the four listed products subscribe and seed the count; any other value leaves
            // the page without live updates.
            _currentProduct = _app.GetCurrentProduct();
            switch (_currentProduct)
            {
                case Product.ClaimMaster:
                    ConnectedUserService.PartnersNotifyCM += OnNotify;
                    _latestCount = FilesLogCount.TradingCountCM;
                    break;
                case Product.ClaimPaymentMaster:
                    ConnectedUserService.PartnersNotifyCPM += OnNotify;
                    _latestCount = FilesLogCount.TradingCountCPM;
                    break;
                case Product.EnrollmentMaster:
                    ConnectedUserService.PartnersNotifyEM += OnNotify;
                    _latestCount = FilesLogCount.TradingCountEM;
                    break;
                case Product.ClaimStatus:
                    ConnectedUserService.PartnersNotifyCS += OnNotify;
                    _latestCount = FilesLogCount.TradingCountCS;
                    break;
                default:
                    break;
            }
            await ListTradingPartners();
            await base.OnInitializedAsync();
        }
        public void OnNotify()
        {
            // The page is rebuilt only when the shared partner count is above zero; the re-render
            // request at the end runs either way.
            if (ConnectedUserService.Partners > 0)
            {
                var sColType = DataTableGeneric.CurrentSearchColType;
                var searchCol = DataTableGeneric.CurrentSearchCol;
                var searchString = DataTableGeneric.SearchString;
                var sortCol = DataTableGeneric.CurrentSortCol;
                var count = DataTableGeneric.RowCount;

                // Search and sort columns are resolved by name on TradingPartner, so they must be
                // TradingPartner property names, such as those in RelatedPropertiesName.
                PropertyInfo searchColProp = !string.IsNullOrEmpty(searchCol) ? typeof(TradingPartner).GetProperty(searchCol) : null;
                PropertyInfo sortColProp = !string.IsNullOrEmpty(sortCol) ? typeof(TradingPartner).GetProperty(sortCol) : null;
                List<TradingPartner> partners = null;

                switch (_currentProduct)
                {
                    case Product.ClaimMaster:
                        partners = FilesLogCount.PartnersCM;
                        break;
                    case Product.ClaimPaymentMaster:
                        partners = FilesLogCount.PartnersCPM;
                        break;
                    case Product.EnrollmentMaster:
                        partners = FilesLogCount.PartnersEM;
                        break;
                    case Product.ClaimStatus:
                        partners = FilesLogCount.PartnersCS;
                        break;
                    default:
                        break;
                }

                // A partner is kept when no search is active, meaning no column, empty text or no
                // column type. Otherwise strings match case-insensitively by substring, so "ab"
                // keeps "Abc Co". Dates match only when both sides parse to the same DateTime.
                // Other types match by case-sensitive substring of their ToString text.
                partners = partners.Where(s =>
                       searchCol != null && !string.IsNullOrEmpty(searchString) && sColType != null ?
                        sColType == typeof(string) ? searchColProp.GetValue(s)?.ToString().ToLower().Contains(searchString.ToLower()) == true :
                        sColType == typeof(DateTime) ? searchColProp.GetValue(s) != null && DateTime.Parse(searchColProp.GetValue(s).ToString()) == DateTime.Parse(searchString) :
                        searchColProp.GetValue(s)?.ToString().Contains(searchString) == true :
                        true
                        ).ToList();
                _latestCount = partners.Count;
                // Sorts by the chosen column, or by TradingPartnerId when none is set, then cuts
                // out the page. With TakeFrom 20 and RowCount 10 it keeps the 21st to 30th
                // partners, and a RowCount of 0 takes every match.
                _tradingPartners = DataTableGeneric.SortDesc ?
                    partners.OrderByDescending(d => sortCol == null ?
                                    d.TradingPartnerId :
                                    sortColProp.GetValue(d)).Skip(DataTableGeneric.TakeFrom).Take(count == 0 ? _latestCount : count).ToList()
                    :
                    partners.OrderBy(d => sortCol == null ?
                                    d.TradingPartnerId :
                                    sortColProp.GetValue(d)).Skip(DataTableGeneric.TakeFrom).Take(count == 0 ? _latestCount : count).ToList();
                PrepareDataTable();
            }
            // InvokeAsync runs StateHasChanged on the component's dispatcher, which Blazor
            // requires when a handler is called from outside the renderer's context.
            InvokeAsync(() => StateHasChanged());

        }
        private void PrepareDataTable()
        {
            // Nothing is built before partners have been loaded, and _dataTableView is left as it
            // was.
            if (_tradingPartners == null) return;
            // Headers, RelatedPropertiesName and RelatedPropertiesType line up by position: the
            // first header "Id" goes with TradingPartnerId and a string type, and so on for all
            // ten columns. A column added to one list must be added at the same position in the
            // others.
            _dataTableView = new DataTableView<TradingPartnerTableModel>
            {
                Headers = new List<string>
                {
                    "Id",
                    "Id Qualifier",
                    "ETIN",
                    "Name",
                    "Phone",
                    "Sender Code",
                    "Receiver Code",
                    "Send Method",
                    "Status",
                    "Type"
                },
                RelatedPropertiesName = new List<(string, string)>
                {
                    ("TradingPartnerId", null),
                    ("TradingPartnerIdQual", null),
                    ("Etinno", null ),
                    ("Name",null),
                    ("Phone", null ),
                    ("ApplicationSenderCode", null ),
                    ("ApplicationReceiverCode", null),
                     ("SendMethod", null ),
                      ("Status", null ),
                       ("Type", null ),
                },

                RelatedPropertiesType = new List<(Type, bool)>
                {
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                    (typeof(string), true),
                     (typeof(string), true),
                },
                Content = _tradingPartners.Select(p => new TradingPartnerTableModel(p.TradingPartnerId, _app, p.TradingPartnerIdQual, p.Etinno, p.Name, p.Phone, p.ApplicationSenderCode, p.ApplicationReceiverCode, p.SendMethod, p.Status, p.Type)).ToList()
            };
        }

        private async Task ListTradingPartners()
        {
            // With SSTable set, only the current page starting at TakeFrom is requested; otherwise
            // 100 rows are requested from offset 0.
            _tradingPartners = await
                                  _query.GetTradingPartners(
                                      DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0,
                                      DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100,
                                      DataTableGeneric.CurrentSortCol,
                                      DataTableGeneric.SortDesc,
                                      DataTableGeneric.CurrentSearchCol,
                                      DataTableGeneric.SearchString,
                                      DataTableGeneric.CurrentSearchColType);
            // The count uses the same search with no paging, so it is the total number of matches.
            // When it comes back null, the previous count is kept and an error popup is shown. The
            // table is still rebuilt from whatever rows were returned.
            var count = _query.GetTradingPartnersCount(
                                      DataTableGeneric.CurrentSearchCol,
                                      DataTableGeneric.SearchString,
                                      DataTableGeneric.CurrentSearchColType);
            if (count != null)
                _latestCount = (int)count;
            else
                _PopUpService.Show(PopupStateType.error, "Something Error While Retriving Trading Partner");
            PrepareDataTable();
        }

        public async Task<TradingPartnerTableModel[]> ListPartnersToDownload(int from, int count)
        {
            // Uses the table's current sort and search but the caller's window. For example, from
            // 0 and count 500 asks for the first 500 matches, and each is mapped through
            // TradingPartnerDownload.
            var partners = await _query.GetTradingPartners(from,
                                      count,
                                      DataTableGeneric.CurrentSortCol,
                                      DataTableGeneric.SortDesc,
                                      DataTableGeneric.CurrentSearchCol,
                                      DataTableGeneric.SearchString,
                                      DataTableGeneric.CurrentSearchColType);
            return partners.Select(p => new TradingPartnerTableModel().TradingPartnerDownload(p)).ToArray();
        }

        void IDisposable.Dispose()
        {
            // A static event keeps a reference to each subscriber, so the handler added at
            // initialization is removed here to stop notifications reaching a disposed component.
            switch (_currentProduct)
            {
                case Product.ClaimMaster:
                    ConnectedUserService.PartnersNotifyCM -= OnNotify;
                    break;
                case Product.ClaimPaymentMaster:
                    ConnectedUserService.PartnersNotifyCPM -= OnNotify;
                    break;
                case Product.EnrollmentMaster:
                    ConnectedUserService.PartnersNotifyEM -= OnNotify;
                    break;
                case Product.ClaimStatus:
                    ConnectedUserService.PartnersNotifyCS -= OnNotify;
                    break;
                default:
                    break;
            }
        }
    }
}
