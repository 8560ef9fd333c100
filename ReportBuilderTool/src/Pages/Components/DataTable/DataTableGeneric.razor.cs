/*
 * Renders a generic, server-paged table of T1 rows from a DataTableView. It offers a page-size
 * selector, a column search box, sortable headers, a pager and export actions, and records sorts
 * and searches as table-action log entries. The component fetches no rows itself: GenerateNewList
 * writes paging, sort and search state into its public fields and then invokes the parent's
 * NewListing callback, and fresh TableRec and TotalRecords parameters come back, after which
 * OnParametersSet recomputes the page count. SSTable switches between the normal view and an
 * export view whose table has a fixed id; ButtonsEventHandler turns it off, and the next
 * OnAfterRenderAsync clicks the chosen export button, turns it back on and reloads. DownloadAll
 * has DownloadData write a CSV file, fed by downloadFuncAsync, into a per-user folder, and
 * ChangePopUp lets page script show a ClaimMaster PDF through the captured FormPrinter.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.ClaimMaster.ClaimMasterPrint;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.Components.DataTable
{
    /// <summary>
    /// Derives from OwningComponentBase, so services resolved from ScopedServices, such as the
    /// query service, belong to a scope that ends when the component is disposed. T1 is the row
    /// type, and cells are read from its properties by reflection, using the names held in
    /// TableRec.RelatedPropertiesName.
    /// </summary>
    public class DataTableGeneric<T1> : OwningComponentBase
    {
        /// <summary>
        /// Supplies the rows in Content plus several lists indexed by the same position as
        /// RelatedPropertiesName: Headers holds the column text, and RelatedPropertiesType holds
        /// pairs whose bool marks a column as searchable and sortable. Hidden lists property names
        /// to leave out. The render code indexes Headers and RelatedPropertiesType by positions
        /// found in RelatedPropertiesName, so both must be at least as long as it.
        /// </summary>
        [Parameter]
        public DataTableView<T1> TableRec { get; set; }
        /// <summary>
        /// Shown as the panel title and in the empty-table message, and stored in each action log.
        /// The exact value "Tables Actions Logs" switches action logging off for this table.
        /// </summary>
        [Parameter]
        public string TableName { get; set; }
        /// <summary>
        /// Each instance gets a fresh GUID unless the parent passes one. It becomes the id of the
        /// table in the normal view only, because the export view always uses "datatable-buttons".
        /// </summary>
        [Parameter]
        public string TableId { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// This callback is the component's only way to get new rows. It is invoked with no
        /// arguments, so whatever reloads the data has to read RowCount, TakeFrom, CurrentPage,
        /// CurrentSortCol, SortDesc, SearchString and the search column fields, which are set just
        /// before the call.
        /// </summary>
        [Parameter]
        public EventCallback NewListing { get; set; }
        /// <summary>
        /// Total number of matching rows across all pages, not the number in Content. It drives the
        /// page count, the "Showing x to y" line, whether the toolbars and sort icons appear, and
        /// the record count handed to DownloadData.
        /// </summary>
        [Parameter]
        public int TotalRecords { get; set; }
        /// <summary>
        /// Holds an Item1 name from RelatedPropertiesName. GenerateNewList also writes it, but
        /// because it is a parameter, any parent re-render that passes it again overwrites the
        /// value set here.
        /// </summary>
        [Parameter]
        public string CurrentSortCol { get; set; }
        [Parameter]
        public bool NeedZIndex { get; set; }

        /// <summary>
        /// Starts as true, but the first header click on a column that isn't the current sort
        /// column sets it to false. A new column therefore always starts ascending, and a second
        /// click on the same column flips it.
        /// </summary>
        public bool SortDesc = true;
        /// <summary>
        /// True renders the normal paged view. False renders the export view for one render cycle:
        /// ButtonsEventHandler sets it and OnAfterRenderAsync resets it.
        /// </summary>
        public bool SSTable = true;
        /// <summary>
        /// Bound to the search input through its change event. It is trimmed in GenerateNewList and
        /// only takes effect when NewListing runs, so typing alone never reloads the table.
        /// </summary>
        public string SearchString;
        /// <summary>
        /// Name of the search column, always an Item1 from RelatedPropertiesName. A dropdown item
        /// sets it together with CurrentSearchColType, and the type is logged as its type-name
        /// string.
        /// </summary>
        public string CurrentSearchCol;
        public System.Type CurrentSearchColType;
        /// <summary>
        /// Zero-based row offset of the shown page. The pager handlers keep it equal to CurrentPage
        /// × RowCount; for example, page index 2 with 25 rows per page gives 50.
        /// </summary>
        public int TakeFrom;
        /// <summary>
        /// Set only in OnParametersSet, so it changes only after new parameters arrive, not at the
        /// moment RowCount changes.
        /// </summary>
        public int TotalPagesNumber;
        /// <summary>
        /// Zero-based page index; the pager shows it plus one, so index 0 is labelled "1".
        /// </summary>
        public int CurrentPage;
        /// <summary>
        /// The default of 10 matches the first option of the page-size select, which binds no
        /// selected value and so shows 10 until the user picks another.
        /// </summary>
        public int RowCount = 10;
        /// <summary>
        /// CSS selector of the export button to click. ButtonsEventHandler stores it and
        /// OnAfterRenderAsync passes it to the click_trigger script.
        /// </summary>
        private string _currentButtonClass;

        /// <summary>A cell's text, encoded; only the row's [SkipDownload] properties hold markup (links, status).</summary>
        private static MarkupString CellContent(System.Reflection.PropertyInfo property, object value) =>
            (MarkupString)(Attribute.IsDefined(property, typeof(SkipDownload)) ? value?.ToString() : System.Net.WebUtility.HtmlEncode(value?.ToString()));
        /// <summary>
        /// A new reference is created on every render and handed to the ChagePopUp script, which
        /// can then call ChangePopUp on this instance.
        /// </summary>
        private DotNetObjectReference<DataTableGeneric<T1>> objRef;
        /// <summary>
        /// The instance created here is replaced by the rendered FormPrinter through the reference
        /// capture in BuildRenderTree. After the first render, ChangePopUp works on that rendered
        /// component.
        /// </summary>
        public FormPrinter FormPrinterRef = new FormPrinter();

        /// <summary>
        /// Its token is passed to every JS interop call in this component. Cancelling it in Dispose
        /// ends interop calls that are still waiting.
        /// </summary>
        private CancellationTokenSource _cts = new();

        #region Download with backend query

        /// <summary>
        /// Used only by DownloadAll, which passes it unchanged to DownloadData.DownloadDataAsCSV.
        /// That method decides what the two int arguments mean and how many times the function is
        /// called.
        /// </summary>
        [Parameter]
        public Func<int, int, Task<T1[]>> downloadFuncAsync { get; set; }

        #endregion

        [Inject]
        private LoaderStateService _LoaderService { get; set; }
        [Inject]
        private IJSRuntime _jsRuntime { get; set; }
        [Inject]
        public IHttpContextAccessor Http { get; set; }
        [Inject]
        public NavigationManager _navigationManager { get; set; }
        [Inject]
        public PopUpService _popupService { get; set; }

        [CascadingParameter]
        private AppUserViewModel _user { get; set; }
        /// <summary>
        /// Not injected. It is resolved in OnInitialized from the component's own service scope.
        /// </summary>
        private IReportBuilderQuery _query { get; set; }


        protected override void OnParametersSet()
        {
            // Ceiling division, with decimal casts so the fraction is kept. For example, 95
            // records at 25 rows gives ceil(3.8) = 4 pages, where integer division would give 3.
            // 100 records at 25 gives exactly 4, and 0 records gives 0 pages, which leaves the
            // page-number loop empty. A RowCount of 0 is treated as a single page instead of
            // dividing by zero.
            TotalPagesNumber = (RowCount == 0) ? 1 : (int)(Math.Ceiling((decimal)TotalRecords / (decimal)RowCount));
            base.OnParametersSet();
        }

        protected override void OnInitialized()
        {
            // ScopedServices comes from OwningComponentBase, so this query service shares the
            // component's lifetime and is disposed with it.
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();
        }


        /// <summary>
        /// Runs after every render, not only the first. As a result, init_DataTables and ChagePopUp
        /// run again each time, and a new objRef is handed to script on each render.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Called before the export check below, so the table markup from the render that just
            // finished has been set up by the script before any export button is clicked.
            await _jsRuntime.InvokeVoidAsync("init_DataTables", _cts.Token);

            objRef = DotNetObjectReference.Create<DataTableGeneric<T1>>(this);
            await _jsRuntime.InvokeAsync<string>("ChagePopUp", _cts.Token, objRef);

            // True only on the render that follows ButtonsEventHandler, when the export view with
            // the fixed table id is in the DOM.
            if (!SSTable)
            {
                _LoaderService.Show("Preparing Data");
                // Because this runs after render, the export view is already present when the
                // button matching the stored selector is clicked.
                await _jsRuntime.InvokeVoidAsync("click_trigger", _cts.Token, _currentButtonClass);
                // Reset before reloading, so the re-render caused by NewListing draws the normal
                // view again. On that later pass this block is skipped.
                SSTable = true;
                await GenerateNewList();
                _LoaderService.Hide();
            }
        }

        /// <summary>
        /// Cancels first and then disposes the token source, so any JS call still awaiting the
        /// token ends with a cancellation instead of completing against a disposed component.
        /// </summary>
        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }

        /// <summary>
        /// OwningComponentBase's disposal calls this overload. When disposing is true, the token
        /// source is cancelled before the base class disposes the service scope.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose();
            }
            base.Dispose(disposing);
        }

        public async Task GoBack()
        {
            await _jsRuntime.InvokeVoidAsync("GoBack", _cts.Token);
        }

        /// <summary>
        /// The single path for every reload. colName comes from a header sort click; takeFrom,
        /// count and currentPage come from the pager or the page-size select; actionType (Sorting
        /// or Filtering) marks a call to be logged. Sort state changes before logging, so a log
        /// records the direction just chosen. A failure while logging is caught and written to
        /// Serilog, so the reload still happens.
        /// </summary>
        private async Task GenerateNewList(string colName = null, int? takeFrom = null, int? count = null, int? currentPage = null, TableActionsEnum? actionType = null)
        {
            // Trimmed on every call, so neither the parent nor the log ever sees leading or
            // trailing spaces. A null value stays null.
            SearchString = SearchString?.Trim();
            // A sort click on "Amount" when another column is sorted sets CurrentSortCol to
            // Amount, ascending. A second click on Amount flips it to descending, a third back to
            // ascending.
            if (colName != null)
            {
                if (CurrentSortCol == colName)
                    SortDesc = !SortDesc;
                else
                {
                    CurrentSortCol = colName;
                    SortDesc = false;
                }
            }


            try
            {
                // No log entry is written for calls without actionType, which covers paging,
                // page-size changes and export reloads. None is written for the table named
                // "Tables Actions Logs" either, so browsing that log adds nothing to it.
                if (actionType != null && TableName != "Tables Actions Logs")
                {
                    //Table Action Logging
                    var tableQueryParams = new TableQueryParameters()
                    {
                        SortCol = CurrentSortCol,
                        SortDesc = SortDesc,
                        SearchCol = CurrentSearchCol,
                        SearchColType = CurrentSearchColType?.ToString(),
                        SearchKey = SearchString,
                    };


                    // The entry holds the whole query state as JSON plus the single column and key
                    // that changed. For Sorting these are the sort column and "Ascending" or
                    // "Descending"; for any other action they are the search column and the
                    // trimmed search text. TableLink keeps the URI from the slash that ends
                    // BaseUri, so it starts with "/". _user must be set; otherwise building the
                    // entry throws and only the error below is logged.
                    var tableActionLog = new TablesActionsLog()
                    {
                        CreatedAt = DateTime.Now,
                        UserId = _user.UserId,
                        UserFirstName = _user.FirstName,
                        UserLasttName = _user.LastName,
                        UserMail = _user.UserEmail,
                        TableName = TableName,
                        TableLink = _navigationManager.Uri.Substring(_navigationManager.BaseUri.Length - 1).ToString(),
                        QueryParameters = System.Text.Json.JsonSerializer.Serialize(tableQueryParams),
                        ActionType = actionType.Value,
                        ActionColumn = (actionType.Value == TableActionsEnum.Sorting) ? CurrentSortCol : CurrentSearchCol,
                        ActionKey = (actionType.Value == TableActionsEnum.Sorting) ? ((SortDesc) ? "Descending" : "Ascending") : SearchString,
                    };
                    _query.AddTableActionLog(tableActionLog);
                }
            }
            catch (Exception ex)
            {
                // The component's type name is logged with the exception, and the exception is
                // swallowed so the reload continues.
                Serilog.Log.Logger.Error(ex, "Error Generated From Component: {exFrom}. Could Not Add Table Action Log", typeof(DataTableGeneric<T1>).ToString());
            }

            // A new page size, a search or an export starts again from the first page; sorting keeps
            // the page, and the pager names its own.
            RowCount = count ?? RowCount;
            // Worked cases: clicking page "4" with RowCount 25 passes takeFrom 75 and currentPage
            // 3. Choosing 50 rows passes only count, so TakeFrom and CurrentPage fall to 0. A
            // header click passes colName and keeps both values, so the same page reloads in the
            // new order.
            TakeFrom = takeFrom ?? (colName == null ? 0 : TakeFrom);
            CurrentPage = currentPage ?? (colName == null ? 0 : CurrentPage);
            // The loader stays up for exactly as long as the parent's NewListing handler takes.
            _LoaderService.Show("Loading Data");
            await Task.Delay(10);
            // Runs the parent's reload. Because it is an EventCallback, it also re-renders the
            // parent, which passes new parameters to this component and so runs OnParametersSet
            // again.
            await NewListing.InvokeAsync();
            _LoaderService.Hide();
        }

        /// <summary>
        /// Starts a client-side export of one kind. Flipping SSTable makes the coming render draw
        /// the export view, the reload goes back to the first page, and the chosen selector is
        /// stored for OnAfterRenderAsync to click.
        /// </summary>
        private async Task ButtonsEventHandler(DataTableButtons tableButtons)
        {
            SSTable = !SSTable;
            // colName is null here, so TakeFrom is reset to 0 along with CurrentPage, and no log
            // entry is written.
            await GenerateNewList(currentPage: 0);
            // Each case stores the class that the matching export button carries. A value outside
            // these five cases keeps whatever selector was stored before.
            switch (tableButtons)
            {
                case DataTableButtons.Copy:
                    _currentButtonClass = ".buttons-copy";
                    break;
                case DataTableButtons.CSV:
                    _currentButtonClass = ".buttons-csv";
                    break;
                case DataTableButtons.Excel:
                    _currentButtonClass = ".buttons-excel";
                    break;
                case DataTableButtons.PDF:
                    _currentButtonClass = ".buttons-pdf";
                    break;
                case DataTableButtons.Print:
                    _currentButtonClass = ".buttons-print";
                    break;
            }
            // Forces a render so the export view appears with the selector already stored; the
            // click itself happens in OnAfterRenderAsync after that render.
            await InvokeAsync(() => StateHasChanged());
        }

        #region  << ClaimMaster Print >>
        /// <summary>
        /// Callable from script through objRef under its C# method name. Id must parse as a long;
        /// otherwise long.Parse throws before the loader is hidden.
        /// </summary>
        [JSInvokable]
        public async Task ChangePopUp(string Id)
        {
            _LoaderService.Show("Printing the form");
            // Uses the rendered FormPrinter captured in BuildRenderTree, so this only works once
            // the component has rendered.
            await FormPrinterRef.ShowPDF(long.Parse(Id), Services.Enums.Product.ClaimMaster);
            _LoaderService.Hide();
        }
        #endregion

        #region Download with backend query

        /// <summary>
        /// Server-side export of the whole table, which does not use the export view. Both the
        /// normal path and the catch block hide the loader, and the user always gets either a popup
        /// or a file download.
        /// </summary>
        public async Task DownloadAll()
        {
            try
            {
                _LoaderService.Show("Preparing Date For Download, this May Take a While");
                DownloadData tableData = new DownloadData();
                // A relative path, so it resolves against the process's current directory. Each
                // user id gets its own folder, so different users never share a CSV file.
                string downloadPath = Path.Combine("SaveFile", _user.UserId);
                if (!Directory.Exists(downloadPath))
                    Directory.CreateDirectory(downloadPath);

                var file = Path.Combine(downloadPath, "TableContent.csv");
                // Empties the file if it already has content and creates it if it is missing, so
                // DownloadDataAsCSV always starts from an empty file.
                if (File.Exists(file))
                {
                    if ((new FileInfo(file)?.Length) > 0)
                    {
                        File.WriteAllText(file, string.Empty);
                    }
                }
                else
                {
                    // File.Create returns an open stream; disposing it at once releases the file
                    // before DownloadData writes to it.
                    File.Create(file).Dispose();
                }
                // res reports whether the write succeeded. It runs before the record count is
                // checked, so an empty table still passes through DownloadData before the info
                // popup appears.
                var res = await tableData.DownloadDataAsCSV<T1>(downloadFuncAsync, TotalRecords, TableRec.Headers, file);

                _LoaderService.Hide();
                // No records takes priority over res, so an empty table shows the info popup even
                // when the write reported success.
                if (TotalRecords == 0)
                {
                    _popupService.Show(PopupStateType.info, "No Data To Download");
                }
                else if (res)
                {
                    // The script receives only a file name, not the server path; how the file
                    // reaches the browser is left to the DownloadFile script.
                    await _jsRuntime.InvokeVoidAsync("DownloadFile", _cts.Token, "ExportedTableContent.csv");
                }
                else
                    _popupService.Show(PopupStateType.error, "Something went wrong while trying to download data");
            }
            catch (Exception ex)
            {
                Serilog.Log.Logger.Error(ex, "Error Generated From Component: {exFrom}. Could Not Downlaod Table Content", typeof(DataTableGeneric<T1>).ToString());
                _LoaderService.Hide();
                _popupService.Show(PopupStateType.error, "Something went wrong while trying to download data");
            }
        }
        #endregion

        /// <summary>
        /// Hand-written render tree. Each call site has a fixed sequence number, and the two
        /// SSTable views use separate ranges. Blazor's diffing relies on these numbers to match
        /// elements between renders, so any new call needs a number not already used in its place.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Rendered outside the table panel, so the printer exists even when no headers are
            // supplied and the table area stays empty.
            builder.OpenComponent<FormPrinter>(0);
            builder.AddComponentReferenceCapture(1, value => FormPrinterRef = (FormPrinter)value);
            builder.CloseComponent();
            builder.AddMarkupContent(2, "\r\n\r\n\r\n");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "row");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "col-12 table-card");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "goback");
            // The back control calls the GoBack script instead of navigating through
            // NavigationManager.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            builder.AddMarkupContent(10, "<img class=\"bkArrow\" src=\"Images/back4.png\" title=\"Back\">\r\n            ");
            builder.AddMarkupContent(11, "<p>Go Back</p>");
            builder.CloseElement();
            builder.AddMarkupContent(12, "\r\n\r\n        ");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "x-panel");
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "x-title");
            builder.OpenElement(17, "h2");
            builder.AddAttribute(18, "class", "table_name");
            builder.AddContent(19, TableName);
            builder.CloseElement();
            builder.AddMarkupContent(20, "\r\n                <div class=\"x_title\"></div>");
            builder.CloseElement();
            builder.AddMarkupContent(21, "\r\n\r\n            ");
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "main-table card-box table-actions");
            // Everything inside the table panel depends on this check; with null or empty Headers
            // the panel renders empty. The null-conditional access also covers a null TableRec.
            if (TableRec?.Headers?.Count > 0)
            {
                // Normal view: table id from TableId, the full export toolbar, and cell click
                // callbacks.
                if (SSTable)
                {
                    builder.OpenElement(24, "div");
                    builder.AddAttribute(25, "class", "table-responsive");
                    builder.OpenElement(26, "div");
                    builder.AddAttribute(27, "class", "dataTables_filter form-group");
                    builder.OpenElement(28, "div");
                    builder.AddAttribute(29, "id", "datatable-buttons_wrapper_server");
                    builder.AddAttribute(30, "class", "dataTables_wrapper");
                    builder.OpenElement(31, "div");
                    // The "row" class only applies when there are records. Without records the
                    // page-size block is omitted and the search block floats right instead.
                    builder.AddAttribute(32, "class", "container-fluid dt-bootstrap no-footer " + (TotalRecords > 0 ? "row" : "") + " justify-content-between");
                    if (TotalRecords > 0)
                    {
                        builder.OpenElement(33, "div");
                        builder.AddAttribute(34, "class", "dataTables_length col-auto");
                        builder.AddAttribute(35, "id", "datatable-buttons_length");
                        builder.OpenElement(36, "label");
                        builder.AddAttribute(37, "class", "table-lable");
                        builder.AddMarkupContent(38, "\r\n                                                    Show\r\n                                                    ");
                        builder.OpenElement(39, "select");
                        builder.AddAttribute(40, "style", "height: 48px;margin-left: 8px;");
                        builder.AddAttribute(41, "name", "datatable");
                        builder.AddAttribute(42, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(43, "class", "select-menu form-control input-sm");
                        // The options are fixed to 10, 25, 50 and 100, so int.Parse always
                        // receives a number. The call passes only count, which sends the table
                        // back to the first page.
                        builder.AddAttribute(44, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => GenerateNewList(count: int.Parse(e.Value.ToString()))));
                        builder.OpenElement(45, "option");
                        builder.AddAttribute(46, "value", "10");
                        builder.AddContent(47, "10 entries");
                        builder.CloseElement();
                        builder.AddMarkupContent(48, "\r\n                                                        ");
                        builder.OpenElement(49, "option");
                        builder.AddAttribute(50, "value", "25");
                        builder.AddContent(51, "25 entries");
                        builder.CloseElement();
                        builder.AddMarkupContent(52, "\r\n                                                        ");
                        builder.OpenElement(53, "option");
                        builder.AddAttribute(54, "value", "50");
                        builder.AddContent(55, "50 entries");
                        builder.CloseElement();
                        builder.AddMarkupContent(56, "\r\n                                                        ");
                        builder.OpenElement(57, "option");
                        builder.AddAttribute(58, "value", "100");
                        builder.AddContent(59, "100 entries");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.OpenElement(60, "div");
                    builder.AddAttribute(61, "class", TotalRecords > 0 ? "col-auto" : "");
                    builder.AddAttribute(62, "style", TotalRecords <= 0 ? "float:right;" : "");
                    builder.OpenElement(63, "div");
                    builder.AddAttribute(64, "class", "col-form-label");
                    builder.AddAttribute(65, "style", "display: inline-block;");
                    builder.AddMarkupContent(66, "<label class=\"table-lable\">\r\n                                                    Search:\r\n                                                </label>\r\n                                                ");
                    builder.OpenElement(67, "div");
                    builder.AddAttribute(68, "style", "display: inline-block;");
                    builder.OpenElement(69, "div");
                    builder.AddAttribute(70, "class", "dropdown input-group row no-gutters flex-nowrap");
                    builder.OpenElement(71, "input");
                    builder.AddAttribute(72, "type", "text");
                    builder.AddAttribute(73, "class", "search-input form-control col-auto");
                    builder.AddAttribute(74, "placeholder", "");
                    builder.AddAttribute(75, "aria-label", "Text input with dropdown button");
                    builder.AddAttribute(76, "value", BindConverter.FormatValue(SearchString));
                    // The binder updates SearchString when the input fires change, not on each
                    // keystroke, and nothing reloads until the search button is pressed.
                    builder.AddAttribute(77, "onchange", EventCallback.Factory.CreateBinder(this, value => SearchString = value, SearchString));
                    builder.SetUpdatesAttributeName("value");
                    builder.CloseElement();
                    builder.AddMarkupContent(78, "\r\n                                                        ");
                    builder.OpenElement(79, "div");
                    builder.AddAttribute(80, "class", "input-group-btn col-auto");
                    builder.OpenElement(81, "button");
                    builder.AddAttribute(82, "type", "button");
                    builder.AddAttribute(83, "class", "search-button btn btn-secondary dropdown-toggle");
                    builder.AddAttribute(84, "data-toggle", "dropdown");
                    builder.AddAttribute(85, "aria-expanded", "false");
                    // Shows the header of the chosen search column by finding the position of the
                    // first pair whose Item1 equals CurrentSearchCol. That lookup needs
                    // CurrentSearchCol to be one of those names, which the dropdown items below
                    // are the only code here to set.
                    builder.AddContent(86, string.IsNullOrEmpty(CurrentSearchCol) ? "Column" : TableRec.Headers[TableRec.RelatedPropertiesName.IndexOf(TableRec.RelatedPropertiesName.FirstOrDefault(p => p.Item1 == CurrentSearchCol))]);
                    builder.AddMarkupContent(87, " <span class=\"caret\"></span>");
                    builder.CloseElement();
                    builder.AddMarkupContent(88, "\r\n                                                            ");
                    builder.OpenElement(89, "ul");
                    builder.AddAttribute(90, "class", "dropdown-menu dropdown-menu-right dataTable-search-list");
                    builder.AddAttribute(91, "role", "menu");
                    builder.AddAttribute(92, "x-placement", "bottom-end");
                    // Only columns whose type pair has a true bool are listed. Positions come from
                    // IndexOf, which finds the first equal tuple, so two identical pairs would
                    // both use the first one's header and type.
                    foreach (var p in TableRec.RelatedPropertiesName)
                    {
                        if (TableRec.RelatedPropertiesType[TableRec.RelatedPropertiesName.IndexOf(p)].Item2)
                        {
                            builder.OpenElement(93, "li");
                            builder.OpenElement(94, "a");
                            builder.AddAttribute(95, "class", "dropdown-item");
                            // Choosing a column only sets the search column and its type; the
                            // search button below triggers the reload.
                            builder.AddAttribute(96, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                            {
                                CurrentSearchCol = p.Item1;
                                CurrentSearchColType = TableRec.RelatedPropertiesType[TableRec.RelatedPropertiesName.IndexOf(p)].Item1;
                            }));
                            builder.AddContent(97, TableRec.Headers[TableRec.RelatedPropertiesName.IndexOf(p)]);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.AddMarkupContent(98, "\r\n                                                            ");
                    builder.OpenElement(99, "span");
                    builder.AddAttribute(100, "class", "input-group-btn");
                    builder.OpenElement(101, "button");
                    builder.AddAttribute(102, "type", "button");
                    builder.AddAttribute(103, "class", "search-btn-img btn btn-primary");
                    // Logged as Filtering. colName is null, so the result starts on the first
                    // page.
                    builder.AddAttribute(104, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GenerateNewList(actionType: TableActionsEnum.Filtering)));
                    builder.AddMarkupContent(105, "<img src=\"/search.png\" alt>");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(106, "\r\n\r\n                                ");
                    builder.OpenElement(107, "div");
                    builder.AddAttribute(108, "id", "datatable-buttons_wrapper");
                    builder.AddAttribute(109, "class", "dataTables_wrapper container-fluid dt-bootstrap no-footer");
                    // The export toolbar appears only when there is something to export.
                    if (TotalRecords > 0)
                    {
                        builder.OpenElement(110, "div");
                        builder.OpenElement(111, "div");
                        builder.AddAttribute(112, "class", "dt-buttons btn-group float-right");
                        builder.OpenElement(113, "a");
                        builder.AddAttribute(114, "class", "export-button btn btn-default buttons-download buttons-html5 btn-success btn-round");
                        // Download All goes through the server-side CSV path; the other four
                        // buttons switch to the export view through ButtonsEventHandler.
                        builder.AddAttribute(115, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DownloadAll));
                        builder.AddMarkupContent(116, "<span class=\"download-all\">Download All</span>");
                        builder.CloseElement();
                        builder.AddMarkupContent(117, "\r\n                                                ");
                        builder.OpenElement(118, "a");
                        builder.AddAttribute(119, "class", "export-button btn btn-default buttons-copy buttons-html5 btn-success btn-round");
                        builder.AddAttribute(120, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonsEventHandler(DataTableButtons.Copy)));
                        builder.AddMarkupContent(121, "<span>Copy</span>");
                        builder.CloseElement();
                        builder.AddMarkupContent(122, "\r\n                                                ");
                        builder.OpenElement(123, "a");
                        builder.AddAttribute(124, "class", "export-button btn btn-default buttons-csv buttons-html5 btn-success btn-round");
                        builder.AddAttribute(125, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonsEventHandler(DataTableButtons.CSV)));
                        builder.AddMarkupContent(126, "<span>CSV</span>");
                        builder.CloseElement();
                        builder.AddMarkupContent(127, "\r\n                                                ");
                        builder.OpenElement(128, "a");
                        builder.AddAttribute(129, "class", "export-button btn btn-default buttons-excel buttons-html5 btn-success btn-round");
                        builder.AddAttribute(130, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonsEventHandler(DataTableButtons.Excel)));
                        builder.AddMarkupContent(131, "<span>Excel</span>");
                        builder.CloseElement();
                        builder.AddMarkupContent(132, "\r\n                                                ");
                        builder.OpenElement(133, "a");
                        builder.AddAttribute(134, "class", "export-button btn btn-default buttons-pdf buttons-html5 btn-success btn-round");
                        builder.AddAttribute(135, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonsEventHandler(DataTableButtons.PDF)));
                        builder.AddMarkupContent(136, "<span>PDF</span>");
                        builder.CloseElement();
                        builder.AddMarkupContent(137, "\r\n                                                ");
                        builder.OpenElement(138, "a");
                        builder.AddAttribute(139, "class", "export-button btn btn-default buttons-print btn-success btn-round");
                        builder.AddAttribute(140, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonsEventHandler(DataTableButtons.Print)));
                        builder.AddMarkupContent(141, "<span>Print</span>");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.AddMarkupContent(142, "<div class=\"clearfix\"></div>\r\n\r\n\r\n                                    ");
                    builder.OpenElement(143, "div");
                    builder.AddAttribute(144, "class", "table-body");
                    builder.AddAttribute(145, "style", "overflow:auto");
                    builder.OpenElement(146, "table");
                    builder.AddAttribute(147, "id", TableId);
                    builder.AddAttribute(148, "class", "table table-striped table-bordered table-custom-col");
                    builder.AddAttribute(149, "style", "border:0px !important");
                    builder.OpenElement(150, "thead");
                    builder.OpenElement(151, "tr");
                    builder.AddAttribute(152, "class", "table-head heading");
                    // A header is drawn for each column entry not listed in Hidden.
                    foreach (var p in TableRec.RelatedPropertiesName)
                    {
                        // Hidden is checked against Item2 when it is set and against Item1
                        // otherwise, which is the same property name the body cells read.
                        if (!TableRec.Hidden.Contains(string.IsNullOrEmpty(p.Item2) ? p.Item1 : p.Item2))
                        {
                            builder.OpenElement(153, "th");
                            builder.OpenElement(154, "div");
                            builder.AddAttribute(155, "class", (TotalRecords > 0 ? "row" : "") + " flex-nowrap table-head-body no-gutters justify-content-between");
                            builder.AddAttribute(156, "style", TotalRecords == 0 ? "text-align: center;" : "");
                            builder.OpenElement(157, "div");
                            builder.AddAttribute(158, "class", "col-auto table-head-body-font center-head");
                            builder.AddContent(159, TableRec.Headers[TableRec.RelatedPropertiesName.IndexOf(p)]);
                            builder.CloseElement();
                            // The sort icon appears only for columns marked searchable, and only
                            // when there are records to sort.
                            if (TableRec.RelatedPropertiesType[TableRec.RelatedPropertiesName.IndexOf(p)].Item2 && TotalRecords > 0)
                            {
                                builder.OpenElement(160, "div");
                                builder.AddAttribute(161, "style", "margin-top: 4px;");
                                // Three states: an unsorted column shows the grey sort icon, and
                                // the current sort column shows the descending or ascending icon
                                // according to SortDesc.
                                builder.AddAttribute(162, "class", "col-auto fa " + (CurrentSortCol != p.Item1 ? "fa-sort text-gray-dark" : SortDesc ? "fa-sort-amount-desc" : "fa-sort-amount-asc"));
                                // The sort column is always the entry's Item1, even when Item2
                                // names the property read for the cells, so CurrentSortCol holds
                                // Item1 names.
                                builder.AddAttribute(163, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GenerateNewList(p.Item1, actionType: TableActionsEnum.Sorting)));
                                builder.CloseElement();
                            }
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(164, "\r\n                                            ");
                    builder.OpenElement(165, "tbody");
                    // With no records, a single row spans the table and shows the "No Data Exist
                    // in" message.
                    if (TotalRecords == 0)
                    {
                        builder.OpenElement(166, "tr");
                        builder.AddAttribute(167, "class", "fit-content");
                        // With 6 column entries this adds 5 hidden cells and then one visible cell
                        // spanning 6, so the row has one cell for every entry in
                        // RelatedPropertiesName, hidden columns included.
                        for (int i = 0; i < TableRec.RelatedPropertiesName.Count - 1; i++)
                        {
                            builder.AddMarkupContent(168, "<td style=\"display:none\"></td>");
                        }
                        builder.OpenElement(169, "td");
                        builder.AddAttribute(170, "colspan", TableRec.RelatedPropertiesName.Count);
                        builder.AddAttribute(171, "class", "empty-table-span");
                        builder.AddContent(172, "No Data Exist in ");
                        builder.AddContent(173, TableName);
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else
                    {
                        // Renders exactly what Content holds; nothing here slices it by TakeFrom
                        // or RowCount, so the parent's reload decides which rows appear.
                        foreach (T1 row in TableRec.Content)
                        {
                            builder.OpenElement(174, "tr");
                            builder.AddAttribute(175, "class", "fit-content");
                            foreach (var col in TableRec.RelatedPropertiesName)
                            {
                                // The property read for a cell is Item2 when it is set, otherwise
                                // Item1.
                                var propName = string.IsNullOrEmpty(col.Item2) ? col.Item1 : col.Item2;
                                // An entry whose Item2 is "Actions" reads the property named by
                                // Item1 and inserts it as raw markup, without HTML encoding and
                                // without the Hidden check applied to other cells.
                                if (col.Item2 == "Actions")
                                {
                                    var actions = row.GetType().GetProperty(col.Item1).GetValue(row);
                                    builder.OpenElement(176, "td");
                                    builder.AddAttribute(177, "class", "table-td");
                                    builder.AddContent(178, (MarkupString)actions?.ToString());
                                    builder.CloseElement();
                                }
                                else if (!TableRec.Hidden.Contains(row.GetType().GetProperty(propName).Name))
                                {
                                    // RecordAction holds nullable pairs of a property name and a
                                    // string callback. The first pair whose name equals propName
                                    // is used; with no match or a null list, the result is null
                                    // and the click handler below does nothing.
                                    var callBackOnClick = TableRec.RecordAction?.FirstOrDefault(r => r.HasValue && r.Value.Item1.Equals(propName));
                                    // Read once during rendering; the click handler uses this
                                    // captured value, not a later read.
                                    var value = row.GetType().GetProperty(propName).GetValue(row);
                                    builder.OpenElement(179, "td");
                                    builder.AddAttribute(180, "class", "table-td");
                                    // Each visible cell gets a click handler. The handler sends
                                    // the cell value's text to the matching callback, if one
                                    // exists.
                                    builder.AddAttribute(181, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                                    {
                                        if (callBackOnClick.HasValue)
                                            await callBackOnClick.Value.Item2.InvokeAsync(value.ToString());
                                    }));
                                    // CellContent decides between encoded text and raw markup
                                    // according to the SkipDownload attribute on the property.
                                    builder.AddContent(182, CellContent(row.GetType().GetProperty(propName), value));
                                    builder.CloseElement();
                                }
                            }
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(183, "\r\n\r\n                                ");
                    builder.OpenElement(184, "div");
                    builder.AddAttribute(185, "class", "paging_simple_numbers");
                    builder.AddAttribute(186, "style", "display: flex;justify-content: center; margin-top: 2.5rem;");
                    builder.AddAttribute(187, "id", "datatable-buttons_paginate");
                    builder.OpenElement(188, "ul");
                    builder.AddAttribute(189, "class", "pagination");
                    // Previous and First appear only when the current page is not the first one.
                    if (CurrentPage != 0)
                    {
                        builder.OpenElement(190, "li");
                        builder.AddAttribute(191, "class", "paginate_button previous disabled previous-button");
                        builder.AddAttribute(192, "id", "datatable-buttons_previous");
                        builder.OpenComponent<NavLink>(193);
                        builder.AddAttribute(194, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(195, "data-dt-idx", "0");
                        builder.AddAttribute(196, "tabindex", "0");
                        builder.AddAttribute(197, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            // From page index 3 with RowCount 25, this requests takeFrom 50 and
                            // page index 2.
                            if (CurrentPage != 0)
                                await GenerateNewList(null, (CurrentPage - 1) * RowCount, RowCount, CurrentPage - 1);
                        }));
                        builder.AddAttribute(198, "ChildContent", (RenderFragment)(content =>
                            content.AddMarkupContent(199, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M11.8 2.28813L10.9591 1.5L4 8L10.9591 14.5L11.8 13.7159L5.68594 8L11.8 2.28813Z\" fill=\"#016A8D\"></path></svg>\r\n                                                    Previous\r\n                                                ")));
                        builder.CloseComponent();
                        builder.CloseElement();
                        builder.AddMarkupContent(200, "\r\n                                            ");
                        builder.OpenElement(201, "li");
                        builder.AddAttribute(202, "class", "paginate_button previous disabled previous-button");
                        builder.AddAttribute(203, "id", "datatable-buttons_first");
                        builder.OpenComponent<NavLink>(204);
                        builder.AddAttribute(205, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(206, "data-dt-idx", "1");
                        builder.AddAttribute(207, "tabindex", "0");
                        builder.AddAttribute(208, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            // First always requests offset 0 and page index 0, keeping the current
                            // page size.
                            if (CurrentPage != 0)
                                await GenerateNewList(null, 0, RowCount, 0);
                        }));
                        builder.AddAttribute(209, "ChildContent", (RenderFragment)(content => content.AddContent(210, "First")));
                        builder.CloseComponent();
                        builder.CloseElement();
                    }
                    // Page numbers are one-based and run from 1 to TotalPagesNumber. With 0 pages
                    // the loop draws nothing.
                    foreach (var i in Enumerable.Range(1, TotalPagesNumber))
                    {
                        builder.OpenElement(211, "li");
                        builder.AddAttribute(212, "class", "paginate_button active");
                        // Pages within 4 of the current index get links, pages 5 to 9 away get a
                        // dot, and pages further out get an empty list item. With CurrentPage 7,
                        // pages 4 to 12 are links, pages 1 to 3 and 13 to 17 are dots, and pages
                        // 18 onward are empty.
                        if (i - 1 < CurrentPage + 5 && i - 1 > CurrentPage - 5)
                        {
                            builder.OpenElement(213, "a");
                            builder.AddAttribute(214, "aria-controls", "datatable-buttons");
                            builder.AddAttribute(215, "tabindex", "0");
                            builder.AddAttribute(216, "class", i - 1 == CurrentPage ? "text-primary" : "paginate_button_ui");
                            // The foreach variable i is a new variable on each iteration, so each
                            // link's handler requests its own page: offset (i − 1) × RowCount and
                            // page index i − 1.
                            builder.AddAttribute(217, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GenerateNewList(null, (i - 1) * RowCount, RowCount, i - 1)));
                            if (i - 1 == CurrentPage)
                            {
                                builder.OpenElement(218, "u");
                                builder.AddContent(219, i);
                                builder.CloseElement();
                            }
                            else
                            {
                                builder.AddContent(220, i);
                            }
                            builder.CloseElement();
                        }
                        else if (i - 1 < CurrentPage + 10 && i - 1 > CurrentPage - 10)
                        {
                            // Dots have no handler, so the nearby pages beyond the link window
                            // can't be clicked.
                            builder.AddMarkupContent(221, "<a aria-controls=\"datatable-buttons\">.</a>");
                        }
                        builder.CloseElement();
                    }
                    // Last and Next are hidden on the last page. The TotalRecords check also hides
                    // them when there are no records, where TotalPagesNumber − 1 is −1 and the
                    // first condition alone would be true.
                    if (CurrentPage != TotalPagesNumber - 1 && TotalRecords > 0)
                    {
                        builder.OpenElement(222, "li");
                        builder.AddAttribute(223, "class", "paginate_button previous disabled previous-button");
                        builder.AddAttribute(224, "id", "datatable-buttons_last");
                        builder.OpenComponent<NavLink>(225);
                        builder.AddAttribute(226, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(227, "data-dt-idx", "2");
                        builder.AddAttribute(228, "tabindex", "0");
                        builder.AddAttribute(229, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            // With 95 records and RowCount 10 there are 10 pages, so Last requests
                            // page index 9 with takeFrom 90.
                            if (CurrentPage != TotalPagesNumber - 1)
                                await GenerateNewList(null, (TotalPagesNumber - 1) * RowCount, RowCount, TotalPagesNumber - 1);
                        }));
                        builder.AddAttribute(230, "ChildContent", (RenderFragment)(content => content.AddContent(231, "Last")));
                        builder.CloseComponent();
                        builder.CloseElement();
                        builder.OpenElement(232, "li");
                        builder.AddAttribute(233, "class", "paginate_button next disabled  previous-button");
                        builder.AddAttribute(234, "id", "datatable-buttons_next");
                        builder.OpenComponent<NavLink>(235);
                        builder.AddAttribute(236, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(237, "data-dt-idx", "3");
                        builder.AddAttribute(238, "tabindex", "0");
                        builder.AddAttribute(239, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            // Next moves one page forward, for example from index 2 at 25 rows to
                            // index 3 with takeFrom 75.
                            if (CurrentPage != TotalPagesNumber - 1)
                                await GenerateNewList(null, (CurrentPage + 1) * RowCount, RowCount, CurrentPage + 1);
                        }));
                        builder.AddAttribute(240, "ChildContent", (RenderFragment)(content =>
                        {
                            content.AddMarkupContent(241, "\r\n                                                    Next\r\n                                                    ");
                            content.AddMarkupContent(242, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M4.2 13.2119L5.04094 14L12 7.5L5.04094 1L4.2 1.78406L10.3141 7.5L4.2 13.2119Z\" fill=\"#016A8D\"></path></svg>");
                        }));
                        builder.CloseComponent();
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    // The summary line is drawn only when there are records.
                    if (TotalRecords > 0)
                    {
                        builder.OpenElement(243, "div");
                        builder.AddAttribute(244, "class", "dataTables_show dataTables_info");
                        builder.AddAttribute(245, "style", "width: 100%;text-align: center;");
                        builder.AddAttribute(246, "id", "datatable-buttons_info");
                        builder.AddAttribute(247, "role", "status");
                        builder.AddAttribute(248, "aria-live", "polite");
                        builder.AddMarkupContent(249, "\r\n                                        Showing ");
                        builder.AddContent(250, TotalRecords == 0 ? 0 : CurrentPage * RowCount + 1);
                        builder.AddContent(251, " to ");
                        // The end is capped at TotalRecords. On page index 9 with RowCount 10 and
                        // 95 records, this shows "91 to 95 of 95" instead of 100.
                        builder.AddContent(252, (CurrentPage + 1) * RowCount > TotalRecords ? TotalRecords : (CurrentPage + 1) * RowCount);
                        builder.AddContent(253, " of ");
                        builder.AddContent(254, TotalRecords);
                        builder.AddMarkupContent(255, " entries\r\n                                    ");
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    // Export view: the same search box, headers, rows and pager, but the table id
                    // is fixed to "datatable-buttons", the wrapper id lacks the "_server" suffix,
                    // the export toolbar is absent and cells have no click callbacks.
                    builder.OpenElement(256, "div");
                    builder.AddAttribute(257, "class", "table-responsive");
                    builder.OpenElement(258, "div");
                    builder.AddAttribute(259, "class", "dataTables_filter form-group");
                    builder.OpenElement(260, "div");
                    builder.AddAttribute(261, "id", "datatable-buttons_wrapper");
                    builder.AddAttribute(262, "class", "dataTables_wrapper container-fluid dt-bootstrap no-footer " + (TotalRecords > 0 ? "row" : "") + " justify-content-between");
                    if (TotalRecords > 0)
                    {
                        builder.OpenElement(263, "div");
                        builder.AddAttribute(264, "class", "dataTables_length col-auto");
                        builder.AddAttribute(265, "id", "datatable-buttons_length");
                        builder.OpenElement(266, "label");
                        builder.AddAttribute(267, "class", "table-lable");
                        builder.AddMarkupContent(268, "\r\n                                                Show\r\n                                                ");
                        builder.OpenElement(269, "select");
                        builder.AddAttribute(270, "name", "datatable");
                        builder.AddAttribute(271, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(272, "class", "select-menu form-control input-sm");
                        // Same handler as the normal view's page-size select, without its inline
                        // height style.
                        builder.AddAttribute(273, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => GenerateNewList(count: int.Parse(e.Value.ToString()))));
                        builder.OpenElement(274, "option");
                        builder.AddAttribute(275, "value", "10");
                        builder.AddContent(276, "10 entries");
                        builder.CloseElement();
                        builder.AddMarkupContent(277, "\r\n                                                    ");
                        builder.OpenElement(278, "option");
                        builder.AddAttribute(279, "value", "25");
                        builder.AddContent(280, "25 entries");
                        builder.CloseElement();
                        builder.AddMarkupContent(281, "\r\n                                                    ");
                        builder.OpenElement(282, "option");
                        builder.AddAttribute(283, "value", "50");
                        builder.AddContent(284, "50 entries");
                        builder.CloseElement();
                        builder.AddMarkupContent(285, "\r\n                                                    ");
                        builder.OpenElement(286, "option");
                        builder.AddAttribute(287, "value", "100");
                        builder.AddContent(288, "100 entries");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.OpenElement(289, "div");
                    builder.AddAttribute(290, "class", TotalRecords > 0 ? "col-auto" : "");
                    builder.AddAttribute(291, "style", TotalRecords <= 0 ? "float:right;" : "");
                    builder.OpenElement(292, "div");
                    builder.AddAttribute(293, "class", "col-form-label");
                    builder.AddAttribute(294, "style", "display: inline-block;");
                    builder.AddMarkupContent(295, "<label class=\"table-lable\">\r\n                                                Search:\r\n                                            </label>\r\n                                            ");
                    builder.OpenElement(296, "div");
                    builder.AddAttribute(297, "style", "display: inline-block;");
                    builder.OpenElement(298, "div");
                    builder.AddAttribute(299, "class", "dropdown input-group row no-gutters flex-nowrap");
                    builder.OpenElement(300, "input");
                    builder.AddAttribute(301, "type", "text");
                    builder.AddAttribute(302, "class", "search-input form-control col-auto");
                    builder.AddAttribute(303, "placeholder", "");
                    builder.AddAttribute(304, "aria-label", "Text input with dropdown button");
                    builder.AddAttribute(305, "value", BindConverter.FormatValue(SearchString));
                    builder.AddAttribute(306, "onchange", EventCallback.Factory.CreateBinder(this, value => SearchString = value, SearchString));
                    builder.SetUpdatesAttributeName("value");
                    builder.CloseElement();
                    builder.AddMarkupContent(307, "\r\n                                                    ");
                    builder.OpenElement(308, "div");
                    builder.AddAttribute(309, "class", "input-group-btn col-auto");
                    builder.OpenElement(310, "button");
                    builder.AddAttribute(311, "type", "button");
                    builder.AddAttribute(312, "class", "search-button btn btn-secondary dropdown-toggle");
                    builder.AddAttribute(313, "data-toggle", "dropdown");
                    builder.AddAttribute(314, "aria-expanded", "false");
                    // The same lookup as in the normal view, with the same need for
                    // CurrentSearchCol to match an Item1 name.
                    builder.AddContent(315, string.IsNullOrEmpty(CurrentSearchCol) ? "Column" : TableRec.Headers[TableRec.RelatedPropertiesName.IndexOf(TableRec.RelatedPropertiesName.FirstOrDefault(p => p.Item1 == CurrentSearchCol))]);
                    builder.AddMarkupContent(316, " <span class=\"caret\"></span>");
                    builder.CloseElement();
                    builder.AddMarkupContent(317, "\r\n                                                        ");
                    builder.OpenElement(318, "ul");
                    builder.AddAttribute(319, "class", "dropdown-menu dropdown-menu-right dataTable-search-list");
                    builder.AddAttribute(320, "role", "menu");
                    builder.AddAttribute(321, "x-placement", "bottom-end");
                    // Lists the same searchable columns as the normal view, chosen by the bool in
                    // each type pair.
                    foreach (var p in TableRec.RelatedPropertiesName)
                    {
                        if (TableRec.RelatedPropertiesType[TableRec.RelatedPropertiesName.IndexOf(p)].Item2)
                        {
                            builder.OpenElement(322, "li");
                            builder.OpenElement(323, "a");
                            builder.AddAttribute(324, "class", "dropdown-item");
                            builder.AddAttribute(325, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                            {
                                CurrentSearchCol = p.Item1;
                                CurrentSearchColType = TableRec.RelatedPropertiesType[TableRec.RelatedPropertiesName.IndexOf(p)].Item1;
                            }));
                            builder.AddContent(326, TableRec.Headers[TableRec.RelatedPropertiesName.IndexOf(p)]);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.AddMarkupContent(327, "\r\n                                                        ");
                    builder.OpenElement(328, "span");
                    builder.AddAttribute(329, "class", "input-group-btn");
                    builder.OpenElement(330, "button");
                    builder.AddAttribute(331, "type", "button");
                    builder.AddAttribute(332, "class", "search-btn-img btn btn-primary");
                    // Searching from the export view also logs Filtering and returns to the first
                    // page.
                    builder.AddAttribute(333, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GenerateNewList(actionType: TableActionsEnum.Filtering)));
                    builder.AddMarkupContent(334, "<img src=\"/search.png\" alt>");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(335, "\r\n\r\n                                ");
                    builder.OpenElement(336, "div");
                    builder.AddAttribute(337, "class", "table-body");
                    builder.AddAttribute(338, "style", "overflow:auto");
                    builder.OpenElement(339, "table");
                    // A fixed id instead of TableId, so this table always has the id
                    // "datatable-buttons" while the export view is shown.
                    builder.AddAttribute(340, "id", "datatable-buttons");
                    builder.AddAttribute(341, "class", "table table-striped table-bordered table-custom-col");
                    builder.AddAttribute(342, "style", "border:0px !important");
                    builder.OpenElement(343, "thead");
                    builder.OpenElement(344, "tr");
                    builder.AddAttribute(345, "class", "table-head heading");
                    foreach (var p in TableRec.RelatedPropertiesName)
                    {
                        // Hidden columns get no header, as their cells are left out of the rows below.
                        if (TableRec.Hidden.Contains(string.IsNullOrEmpty(p.Item2) ? p.Item1 : p.Item2)) continue;
                        builder.OpenElement(346, "th");
                        builder.OpenElement(347, "div");
                        builder.AddAttribute(348, "class", (TotalRecords > 0 ? "row" : "") + " flex-nowrap table-head-body no-gutters justify-content-between");
                        builder.AddAttribute(349, "style", TotalRecords == 0 ? "text-align: center;" : "");
                        builder.OpenElement(350, "div");
                        builder.AddAttribute(351, "class", "col-auto table-head-body-font center-head");
                        builder.AddContent(352, TableRec.Headers[TableRec.RelatedPropertiesName.IndexOf(p)]);
                        builder.CloseElement();
                        // Sort icons follow the same rules as in the normal view: only searchable
                        // columns, and only when records exist.
                        if (TableRec.RelatedPropertiesType[TableRec.RelatedPropertiesName.IndexOf(p)].Item2 && TotalRecords > 0)
                        {
                            builder.OpenElement(353, "div");
                            builder.AddAttribute(354, "style", "margin-top: 4px;");
                            builder.AddAttribute(355, "class", "col-auto fa " + (CurrentSortCol != p.Item1 ? "fa-sort text-gray-dark" : SortDesc ? "fa-sort-amount-desc" : "fa-sort-amount-asc"));
                            builder.AddAttribute(356, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GenerateNewList(p.Item1, actionType: TableActionsEnum.Sorting)));
                            builder.CloseElement();
                        }
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(357, "\r\n                                        ");
                    builder.OpenElement(358, "tbody");
                    // The empty-table row is built the same way, with one cell per column entry.
                    if (TotalRecords == 0)
                    {
                        builder.OpenElement(359, "tr");
                        builder.AddAttribute(360, "class", "fit-content");
                        for (int i = 0; i < TableRec.RelatedPropertiesName.Count - 1; i++)
                        {
                            builder.AddMarkupContent(361, "<td style=\"display:none\"></td>");
                        }
                        builder.OpenElement(362, "td");
                        builder.AddAttribute(363, "colspan", TableRec.RelatedPropertiesName.Count);
                        builder.AddAttribute(364, "class", "empty-table-span");
                        builder.AddContent(365, "No Data Exist in ");
                        builder.AddContent(366, TableName);
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else
                    {
                        // The same row rendering as the normal view, minus the RecordAction click
                        // handlers.
                        foreach (T1 row in TableRec.Content)
                        {
                            builder.OpenElement(367, "tr");
                            builder.AddAttribute(368, "class", "fit-content");
                            foreach (var col in TableRec.RelatedPropertiesName)
                            {
                                var propName = string.IsNullOrEmpty(col.Item2) ? col.Item1 : col.Item2;
                                // Actions columns are again inserted as raw markup and skip the
                                // Hidden check.
                                if (col.Item2 == "Actions")
                                {
                                    var actions = row.GetType().GetProperty(col.Item1).GetValue(row);
                                    builder.OpenElement(369, "td");
                                    builder.AddAttribute(370, "class", "table-td");
                                    builder.AddContent(371, (MarkupString)actions?.ToString());
                                    builder.CloseElement();
                                }
                                else if (!TableRec.Hidden.Contains(row.GetType().GetProperty(propName).Name))
                                {
                                    // The value is only displayed here; no callback is attached to
                                    // the cell.
                                    var value = row.GetType().GetProperty(propName).GetValue(row);
                                    builder.OpenElement(372, "td");
                                    builder.AddAttribute(373, "class", "table-td");
                                    builder.AddContent(374, CellContent(row.GetType().GetProperty(propName), value));
                                    builder.CloseElement();
                                }
                            }
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(375, "\r\n\r\n                                ");
                    builder.OpenElement(376, "div");
                    builder.AddAttribute(377, "class", "paging_simple_numbers");
                    builder.AddAttribute(378, "style", "display: flex;justify-content: center; margin-top: 2.5rem;");
                    builder.AddAttribute(379, "id", "datatable-buttons_paginate");
                    builder.OpenElement(380, "ul");
                    builder.AddAttribute(381, "class", "pagination");
                    // The pager in the export view works the same way as in the normal view, with
                    // the same offsets and page indexes.
                    if (CurrentPage != 0)
                    {
                        builder.OpenElement(382, "li");
                        builder.AddAttribute(383, "class", "paginate_button previous disabled previous-button");
                        builder.AddAttribute(384, "id", "datatable-buttons_previous");
                        builder.OpenComponent<NavLink>(385);
                        builder.AddAttribute(386, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(387, "data-dt-idx", "0");
                        builder.AddAttribute(388, "tabindex", "0");
                        builder.AddAttribute(389, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            if (CurrentPage != 0)
                                await GenerateNewList(null, (CurrentPage - 1) * RowCount, RowCount, CurrentPage - 1);
                        }));
                        builder.AddAttribute(390, "ChildContent", (RenderFragment)(content =>
                            content.AddMarkupContent(391, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M11.8 2.28813L10.9591 1.5L4 8L10.9591 14.5L11.8 13.7159L5.68594 8L11.8 2.28813Z\" fill=\"#016A8D\"></path></svg>\r\n                                                    Previous\r\n\r\n                                                ")));
                        builder.CloseComponent();
                        builder.CloseElement();
                        builder.AddMarkupContent(392, "\r\n                                            ");
                        builder.OpenElement(393, "li");
                        builder.AddAttribute(394, "class", "paginate_button previous disabled previous-button");
                        builder.AddAttribute(395, "id", "datatable-buttons_first");
                        builder.OpenComponent<NavLink>(396);
                        builder.AddAttribute(397, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(398, "data-dt-idx", "1");
                        builder.AddAttribute(399, "tabindex", "0");
                        builder.AddAttribute(400, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            if (CurrentPage != 0)
                                await GenerateNewList(null, 0, RowCount, 0);
                        }));
                        builder.AddAttribute(401, "ChildContent", (RenderFragment)(content => content.AddContent(402, "First")));
                        builder.CloseComponent();
                        builder.CloseElement();
                    }
                    // The same one-based page list, drawing nothing when TotalPagesNumber is 0.
                    foreach (var i in Enumerable.Range(1, TotalPagesNumber))
                    {
                        builder.OpenElement(403, "li");
                        builder.AddAttribute(404, "class", "paginate_button active");
                        // The same window: links within 4 pages of the current index, dots from 5
                        // to 9 pages away, empty items beyond that.
                        if (i - 1 < CurrentPage + 5 && i - 1 > CurrentPage - 5)
                        {
                            builder.OpenElement(405, "a");
                            builder.AddAttribute(406, "aria-controls", "datatable-buttons");
                            builder.AddAttribute(407, "tabindex", "0");
                            builder.AddAttribute(408, "class", i - 1 == CurrentPage ? "text-primary" : "paginate_button_ui");
                            builder.AddAttribute(409, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GenerateNewList(null, (i - 1) * RowCount, RowCount, i - 1)));
                            if (i - 1 == CurrentPage)
                            {
                                builder.OpenElement(410, "u");
                                builder.AddContent(411, i);
                                builder.CloseElement();
                            }
                            else
                            {
                                builder.AddContent(412, i);
                            }
                            builder.CloseElement();
                        }
                        else if (i - 1 < CurrentPage + 10 && i - 1 > CurrentPage - 10)
                        {
                            builder.AddMarkupContent(413, "<a aria-controls=\"datatable-buttons\">.</a>");
                        }
                        builder.CloseElement();
                    }
                    // The same guard as the normal view, hiding Last and Next on the last page and
                    // when there are no records.
                    if (CurrentPage != TotalPagesNumber - 1 && TotalRecords > 0)
                    {
                        builder.OpenElement(414, "li");
                        builder.AddAttribute(415, "class", "paginate_button previous disabled previous-button");
                        builder.AddAttribute(416, "id", "datatable-buttons_last");
                        builder.OpenComponent<NavLink>(417);
                        builder.AddAttribute(418, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(419, "data-dt-idx", "2");
                        builder.AddAttribute(420, "tabindex", "0");
                        builder.AddAttribute(421, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            if (CurrentPage != TotalPagesNumber - 1)
                                await GenerateNewList(null, (TotalPagesNumber - 1) * RowCount, RowCount, TotalPagesNumber - 1);
                        }));
                        builder.AddAttribute(422, "ChildContent", (RenderFragment)(content => content.AddContent(423, "Last")));
                        builder.CloseComponent();
                        builder.CloseElement();
                        builder.OpenElement(424, "li");
                        builder.AddAttribute(425, "class", "paginate_button next disabled  previous-button");
                        builder.AddAttribute(426, "id", "datatable-buttons_next");
                        builder.OpenComponent<NavLink>(427);
                        builder.AddAttribute(428, "aria-controls", "datatable-buttons");
                        builder.AddAttribute(429, "data-dt-idx", "3");
                        builder.AddAttribute(430, "tabindex", "0");
                        builder.AddAttribute(431, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                        {
                            if (CurrentPage != TotalPagesNumber - 1)
                                await GenerateNewList(null, (CurrentPage + 1) * RowCount, RowCount, CurrentPage + 1);
                        }));
                        builder.AddAttribute(432, "ChildContent", (RenderFragment)(content =>
                        {
                            content.AddMarkupContent(433, "\r\n                                                    Next\r\n                                                    ");
                            content.AddMarkupContent(434, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M4.2 13.2119L5.04094 14L12 7.5L5.04094 1L4.2 1.78406L10.3141 7.5L4.2 13.2119Z\" fill=\"#016A8D\"></path></svg>");
                        }));
                        builder.CloseComponent();
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    // Drawn only when there are records, so the start value below needs no zero
                    // case.
                    if (TotalRecords > 0)
                    {
                        builder.OpenElement(435, "div");
                        builder.AddAttribute(436, "class", "dataTables_show dataTables_info");
                        builder.AddAttribute(437, "style", "width: 100%;text-align: center;");
                        builder.AddAttribute(438, "id", "datatable-buttons_info");
                        builder.AddAttribute(439, "role", "status");
                        builder.AddAttribute(440, "aria-live", "polite");
                        builder.AddContent(441, "Showing ");
                        builder.AddContent(442, CurrentPage * RowCount + 1);
                        builder.AddContent(443, " to ");
                        // The end is capped at TotalRecords, as in the normal view.
                        builder.AddContent(444, (CurrentPage + 1) * RowCount > TotalRecords ? TotalRecords : (CurrentPage + 1) * RowCount);
                        builder.AddContent(445, " of ");
                        builder.AddContent(446, TotalRecords);
                        builder.AddContent(447, " entries");
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            // Closes the four elements opened before the Headers check, whichever view was
            // rendered or none.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
