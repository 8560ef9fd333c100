/*
 * Renders a paged, sortable, searchable table whose rows arrive already grouped, possibly in
 * several nested levels, and turns each group into a header row followed by its records or
 * subgroups. Data, headers and per-column callbacks come in through parameters. Sorting, searching
 * and paging only change this component's own state fields and then invoke the parent's NewListing
 * callback to reload TableRec and TotalRecords. Before that reload, each sort or search is written
 * to an action log through a query service taken from the component's own service scope. Cells
 * whose property has a registered action are named so that script can call back into
 * CallBackInvokation, which is wired up again after every render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.GenericServices;
using Serilog;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.Components.DataTable
{

    /// <summary>
    /// Derives from OwningComponentBase so that services resolved through ScopedServices live
    /// exactly as long as this instance. The type arguments are only used to type TableRec and the
    /// self reference handed to script.
    /// </summary>
    public class GroupedDataTableGeneric<T,T1> : OwningComponentBase
    {

        #region Injection-Parameters

        /// <summary>
        /// Using js functions to get data from DOM
        /// </summary>
        [Inject]
        private IJSRuntime _jsRuntime { get; set; }

        /// <summary>
        /// Loader service, to Show or Hide Loader
        /// </summary>
        [Inject]
        private LoaderStateService _LoaderService { get; set; }

        /// <summary>
        /// NavigationManager service, Get Context from Link
        /// </summary>
        [Inject]
        public NavigationManager _navigationManager { get; set; }


        #endregion


        #region Component-Parameter

        /// <summary>
        /// The Table Data 
        /// </summary>
        [Parameter]
        public GroupDataTableView<T,T1> TableRec { get; set; }

        /// <summary>
        /// Table display name
        /// </summary>
        [Parameter]
        public string TableName { get; set; }

        /// <summary>
        /// Update page Callbacl 
        /// </summary>
        [Parameter]
        public EventCallback NewListing { get; set; }

        /// <summary>
        /// Total Number of records
        /// </summary>
        [Parameter]
        public int TotalRecords { get; set; } = 0;

        /// <summary>
        /// One background color per grouping level, indexed by nesting depth in
        /// GenerateRecordContent. The top level uses the first entry, so the array needs at least
        /// as many entries as there are grouping levels; there are two by default.
        /// </summary>
        [Parameter]
        public string[] HeadersColors { get; set; } = { "#dac7c7" ,"#ead9d9"};

        /// <summary>
        /// Current sorting column
        /// </summary>
        [Parameter]
        public string CurrentSortCol { get; set; }

        /// <summary>
        /// Needs Zindex for last component
        /// </summary>
        [Parameter]
        public bool NeedZIndex { get; set; }

        /// <summary>
        /// Table Id
        /// </summary>
        [Parameter]
        public string TableId { get; set; } = Guid.NewGuid().ToString();
        #endregion


        #region HTML-Variables

        /// <summary>
        /// Table Search String bind 
        /// </summary>
        public string SearchString;

        /// <summary>
        /// Table current sort direction
        /// </summary>
        public bool SortDesc = true;

        /// <summary>
        /// Table current Search column
        /// </summary>
        public string CurrentSearchCol;

        /// <summary>
        /// the current user logged in
        /// </summary>
        [CascadingParameter]
        AppUserViewModel _user { get; set; }

        /// <summary>
        /// Number of rows per page
        /// </summary>
        public int RowCount = 10;

        /// <summary>
        /// Index of the first record to take
        /// </summary>
        public int TakeFrom;

        /// <summary>
        /// Total Number pages
        /// </summary>
        public int TotalPagesNumber;

        /// <summary>
        /// Current page index
        /// </summary>
        public int CurrentPage;

        /// <summary>
        /// Table current search column type
        /// </summary>
        public Type CurrentSearchColType;

        /// <summary>
        /// Component id, for callback functions
        /// </summary>
        private string ElmId = Guid.NewGuid().ToString();

        /// <summary>
        /// Component cancelation Source 
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Reference to this component passed to js for callbacks
        /// </summary>
        private DotNetObjectReference<GroupedDataTableGeneric<T, T1>> dotNetReference;

        /// <summary>
        /// Service for getting data from database
        /// </summary>
        private IReportBuilderQuery _query { get; set; }  

        #endregion


        /// <summary>
        /// Called by blazor framewrok after parameters are finished setting
        /// </summary>
        protected override void OnParametersSet()
        {
            // calculate total page numbers using record count and count per page
            TotalPagesNumber = (int)Math.Ceiling((decimal)TotalRecords / (decimal)RowCount);
            // Worked example for the calculation above: 95 records at 10 rows per page gives 9.5
            // by decimal division, rounded up to 10 pages. With no records the count is 0, so the
            // paging loop renders no page numbers.
            base.OnParametersSet();
        }

        /// <summary>
        /// Called by blazor framework On Component Initilization
        /// </summary>
        protected override void OnInitialized()
        {
            // The query service comes from the component-owned scope, so each table instance gets
            // its own instance, released with that scope. It must be set before GenerateNewList
            // writes a log entry.
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();
        }

        /// <summary>
        /// Triggerd After Render the component
        /// </summary>
        /// <param name="firstRender"></param>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {

            // This runs after every render, not only the first, so a fresh reference to this
            // instance is created and handed to the script function each time. That function is
            // the route by which script reaches the JSInvokable CallBackInvokation below.
            dotNetReference = DotNetObjectReference.Create(this);
            // The token from _cts lets Dispose cancel a script call that is still pending.
            await _jsRuntime.InvokeVoidAsync(
                "GroupTableCallBackInvoke", _cts.Token, dotNetReference);
        }

        /// <summary>
        /// Cancels any pending script calls made with _cts, then releases the source. Reading
        /// _cts.Token after this throws ObjectDisposedException.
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
        /// Triggerd When Click on Back Button
        /// </summary>
        /// <returns></returns>
        public async Task GoBack()
        {
            // Navigation back is left entirely to the page's GoBack script function; the component
            // keeps no history of its own.
            await _jsRuntime.InvokeVoidAsync("GoBack", _cts.Token);
        }

        #region Datatable-Methods

        /// <summary>
        /// This method used to Create new List of records after sroting of filtering 
        /// </summary>
        /// <param name="colName"> the column to sort by </param>
        /// <param name="takeFrom"> number of records to get </param>
        /// <param name="count"> number of records for current page </param>
        /// <param name="currentPage"> current page </param>
        /// <param name="actionType"> Table Action Type Sort or Filtering </param>
        /// <returns></returns>
        private async Task GenerateNewList(string colName = null, int? takeFrom = default, int? count = default, int? currentPage = default , TableActionsEnum? actionType = default)
        {
            // if there is a new colum to sroting
            if (colName != null)
            {
                // if this column is the current filter then invert it
                if (CurrentSortCol == colName)
                {
                    // Clicking the column that is already sorted flips the direction, so repeated
                    // clicks alternate between descending and ascending.
                    SortDesc = !SortDesc;
                }
                else
                {
                    // A newly chosen sort column always starts ascending, whatever direction the
                    // previous column had. For example, switching from a descending Name sort to
                    // Date gives Date ascending.
                    CurrentSortCol = colName;
                    SortDesc = false;
                }
            }

            // add Trable Action to tble action log
            try
            {

                // Only the sort icons and the search button pass an action type, so page and
                // page-size changes are never logged. The table named "Tables Actions Logs" is
                // also excluded, so viewing that table adds no entries of its own.
                if(actionType != null && TableName != "Tables Actions Logs") 
                {
                    // The query state is captured after the sort toggle above. The logged
                    // direction is therefore the new one, not the one before the click.
                    var queryParameters = new TableQueryParameters()
                    { 
                        SortCol= CurrentSortCol,
                        SortDesc= SortDesc,
                        SearchCol=CurrentSearchCol,
                        SearchColType = CurrentSearchColType?.ToString(),
                        SearchKey=SearchString,
                    };

                    // A missing cascaded user throws here and is caught below. TableLink keeps the
                    // address from the slash that ends the base URI onward, so it starts with '/'.
                    // An action type of 0 is taken as sorting: then the sort column and direction
                    // are logged as column and key. Any other action logs the search column and
                    // the search text.
                    var tableActionLog = new TablesActionsLog()
                    {
                        CreatedAt = DateTime.Now,
                        UserId = _user.UserId,
                        UserFirstName = _user.FirstName,
                        UserLasttName = _user.LastName,
                        UserMail = _user.UserEmail,
                        TableName = TableName,
                        TableLink = _navigationManager.Uri.Substring(_navigationManager.BaseUri.Length - 1).ToString(),
                        QueryParameters = JsonSerializer.Serialize<TableQueryParameters>(queryParameters),
                        ActionType = (TableActionsEnum)actionType,
                        ActionColumn = (int)actionType == 0 ? CurrentSortCol : CurrentSearchCol,
                        ActionKey = (int)actionType == 0 ? SortDesc.ToString() : SearchString,
                    };

                    // The entry is stored through the scoped query service obtained in
                    // OnInitialized. Any exception raised while storing it lands in the catch
                    // below.
                    _query.AddTableActionLog(tableActionLog);
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the Serilog logger with the component's generic type
                // name and then swallowed. A failed log entry therefore never blocks the sort or
                // search that follows.
                Log.Logger.Error(ex, "Error Generated From Component: {exFrom}. Could Not Add Table Action Log",
                    typeof(GroupedDataTableGeneric<T,T1>).ToString());
            }

            // A null size keeps the current one. Page buttons pass all three; a new page size or a
            // search starts again from the first page, while a sort keeps the page it is on.
            RowCount = count ?? RowCount;
            TakeFrom = takeFrom ?? (colName == null ? 0 : TakeFrom);
            CurrentPage = currentPage ?? (colName == null ? 0 : CurrentPage);

            // Show Loader
            _LoaderService.Show("Loading Data");


            // set timeout for showing changes and loader
            await Task.Delay(10);


            // trigger new listing callback
            await NewListing.InvokeAsync();
            // NewListing carries no arguments, so the parent can learn the new sort, search and
            // paging values only through this component's public fields. The loader is hidden once
            // the callback's task completes.
            _LoaderService.Hide();

        }

        /// <summary>
        /// Used To Generate the Content of each group and its nested groups
        /// </summary>
        /// <typeparam name="TKey">Group Key </typeparam>
        /// <typeparam name="TVal">Group Values </typeparam>
        /// <param name="contentRecord">the KeyValuePair for each group</param>
        /// <param name="colorIndex">Group Index To Set Color</param>
        /// <returns>string to add to DOM</returns>
        private string GenerateRecordContent<TKey, TVal>(KeyValuePair<TKey, TVal> contentRecord , int colorIndex = 0 , List<string> keys = null)
        {
            // The grouping property for this depth is taken from RelatedPropertiesName at the same
            // index as the color. The first grouping level uses entry 0, the next entry 1, and so
            // on; Item2 is used unless it is null.
            string propName = TableRec.RelatedPropertiesName[colorIndex].Item2 ?? TableRec.RelatedPropertiesName[colorIndex].Item1;

            // RecordAction holds nullable pairs of property name and callback. When none matches,
            // FirstOrDefault gives null and the group header gets no name attribute.
            Nullable<(object, EventCallback)> callBackItem = TableRec.RecordAction.FirstOrDefault(p => p.HasValue && p.Value.Item1.Equals(propName)); 

            // The same list is passed down through every nested call. Deeper groups and the leaf
            // rows thereby know every property already shown in a group header above them.
            keys = keys ?? new List<string>();
            keys.Add(propName);

            // Writes one header row per group, spanning all header columns. The placeholders are
            // the optional name attribute, the column count, the depth color and the encoded group
            // key.
            string content = @"<tr> <td class='table-td group-head' {0} colspan='{1}' style='background: {2};'>{3}</td></tr> ";

            // A name of the form Property_CallBack marks the cell for script, which reports it
            // back through CallBackInvokation. The key is HTML-encoded because the whole string is
            // later inserted as raw markup.
            content = String.Format(content, 
                callBackItem != null ? $"name = '{propName+"_CallBack"}'" : null,
                TableRec?.Headers?.Count ?? 0,
                HeadersColors[colorIndex],
                WebUtility.HtmlEncode(contentRecord.Key?.ToString()));

            // Nested groups are recognised by the runtime type name of the first element. A list
            // of KeyValuePair items holds subgroups; anything else holds records. The check reads
            // element 0, so every value list is expected to be non-empty.
            if ( string.Compare((contentRecord.Value as IList)?[0]?.GetType()?.Name?.ToString() , "KeyValuePair`2") == 0 )
            {
                // Both the local and the parameter move one level down. With a top group at depth
                // 0, every subgroup is rendered at depth 1, using HeadersColors[1] and
                // RelatedPropertiesName[1].
                var subgroupColorIndex = colorIndex = colorIndex + 1;
                foreach (object item in contentRecord.Value as IList)
                {
                    // The items are typed as object here, so Key and Value are read by reflection.
                    // Value must be an IList to be rendered at the next level.
                    var key = item.GetType().GetProperty("Key").GetValue(item); 
                    var value = item.GetType().GetProperty("Value").GetValue(item) as IList;

                    // Each subgroup's markup is appended after this group's header row. The output
                    // reads as this header, then each subgroup's header followed by its own
                    // content, in list order.
                    content += GenerateRecordContent(new KeyValuePair<object, IList>(key, value), subgroupColorIndex , keys);
                }
                // A group that holds subgroups renders no record rows of its own.
                return content; 
            }


            // loop each item inside the list
            foreach (object record in contentRecord.Value as IList)
            {
                // create table row
                content += "<tr class=\"fit-content\">";

                // get property that related for that table into list
                foreach (var val in TableRec.RelatedPropertiesName)
                {

                    // The same name rule as for cells (Item2 unless empty, then Item1) selects the
                    // action registered for this column, if any.
                    var relatedColCallBack = TableRec.RecordAction.FirstOrDefault(p => p.HasValue && p.Value.Item1.Equals(string.IsNullOrEmpty(val.Item2) ? val.Item1 : val.Item2));


                    // get property for that record
                    var recordProperty = record.GetType().GetProperty(string.IsNullOrEmpty(val.Item2) ? val.Item1 : val.Item2);

                    // Entries whose Item2 is "Actions" skip both the Hidden check and HTML
                    // encoding, so the property's string value is placed into the cell as markup.
                    if (val.Item2 == "Actions")  // Append buttons for edit, delete
                    {

                        content +=
                            String.Format("<td class='table-td'> {0} </td>",
                            (MarkupString)( recordProperty.GetValue(record) != null ? recordProperty.GetValue(record).ToString() : null));
                    }
                    else if (!TableRec.Hidden.Contains(recordProperty.Name)) // if such property is hidden in table then skap it else add it to the record
                    {
                        // Every listed name must be a property of the record type, since
                        // recordProperty is used without a null check. Values of properties
                        // already used as a group key at this depth or above are left blank,
                        // because the group header shows them. Null values are blank too, and
                        // encoding keeps record text from being read as markup.
                        content +=
                            String.Format("<td class='table-td' {0}>{1}</td>",
                                relatedColCallBack != null ? $"name = '{recordProperty.Name +"_CallBack"}'" : null,
                                WebUtility.HtmlEncode( recordProperty.GetValue(record) != null && !keys.Contains(recordProperty.Name) ? ( recordProperty.GetValue(record).ToString()) : null));
                    }
                }

                // close table row content
                content += "</tr>";
            }

            // The result is one string of table rows for this group and everything beneath it,
            // which RenderTable inserts into the tbody.
            return content;
        }

        /// <summary>
        /// Reached from script through the reference registered in OnAfterRenderAsync. The property
        /// name is the part of the element name before the first underscore, so "Status_CallBack"
        /// selects the action for Status. A property name that itself contains an underscore is cut
        /// at that point.
        /// </summary>
        [JSInvokable]
        public async Task CallBackInvokation(string propName, string value)
        {
            Nullable<(object, EventCallback)> recordAction = TableRec.RecordAction.FirstOrDefault
                                                         (p => p.HasValue && p.Value.Item1.Equals(propName.Split("_")[0]));

            // Names without a registered action are ignored. A matching callback receives the
            // value string as the script sent it.
            if( recordAction != null )
                await recordAction.Value.Item2.InvokeAsync(value.ToString());

        }


        #endregion


        #region Rendering

        /// <summary>
        /// Builds the component markup: title, search bar, grouped table and paging
        /// </summary>
        /// <param name="builder"></param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed per call site so the renderer can match elements between
            // renders. Each helper runs inside its own region, which lets it restart its numbering
            // at 0.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-md-12 col-sm-12 table-card");

            // back button
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            builder.AddMarkupContent(4, "<img class=\"bkArrow\" src=\"Images/back4.png\" title=\"Back\">");
            builder.CloseElement();

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "x_panel");

            // panel title
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "x_title");
            builder.OpenElement(9, "h2");
            builder.AddContent(10, TableName);
            builder.CloseElement();
            builder.AddMarkupContent(11, "<div class=\"clearfix\"></div>");
            builder.CloseElement();

            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "x_content");
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "row");
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "col-sm-12");
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "card-box table-actions");

            // Only the panel frame is rendered until TableRec has at least one header; a null
            // TableRec also stops here.
            if (TableRec?.Headers?.Count > 0)
            {
                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "class", "table-responsive");
                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "class", "dataTables_filter form-group");

                builder.OpenRegion(24);
                RenderToolbar(builder);
                builder.CloseRegion();

                builder.OpenRegion(25);
                RenderTable(builder);
                builder.CloseRegion();

                builder.AddMarkupContent(26, "<br>");

                builder.OpenRegion(27);
                RenderPaging(builder);
                builder.CloseRegion();

                // The "Showing x to y" line is left out when there are no records.
                if (TotalRecords > 0)
                {
                    builder.OpenRegion(28);
                    RenderInfo(builder);
                    builder.CloseRegion();
                }

                builder.CloseElement();
                builder.CloseElement();
            }

            // These six closes match the outer table-card, x_panel, x_content, row, col-sm-12 and
            // card-box divs opened above.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the page size selector and the search bar
        /// </summary>
        private void RenderToolbar(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "datatable-buttons_wrapper_server");
            builder.AddAttribute(2, "class", "dataTables_wrapper");
            builder.OpenElement(3, "div");
            // The row class that spreads the size selector and the search bar apart is applied
            // only when there are records. The size selector below is omitted in that case too.
            builder.AddAttribute(4, "class", "container-fluid dt-bootstrap no-footer " + (TotalRecords > 0 ? "row" : "") + " justify-content-between");

            if (TotalRecords > 0)
            {
                builder.OpenRegion(5);
                RenderLengthSelector(builder);
                builder.CloseRegion();
            }

            builder.OpenRegion(6);
            RenderSearch(builder);
            builder.CloseRegion();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the rows per page selector
        /// </summary>
        private void RenderLengthSelector(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dataTables_length col-auto");
            builder.AddAttribute(2, "id", "datatable-buttons_length");
            builder.OpenElement(3, "label");
            builder.AddAttribute(4, "class", "table-lable");
            builder.AddContent(5, " Show ");
            builder.OpenElement(6, "select");
            builder.AddAttribute(7, "style", "height: 48px;margin-left: 8px;");
            builder.AddAttribute(8, "name", "datatable");
            builder.AddAttribute(9, "aria-controls", "datatable-buttons");
            builder.AddAttribute(10, "class", "select-menu form-control input-sm");
            // The chosen option's value is parsed to an int and becomes the new RowCount. No
            // action type is passed, so the change is not logged.
            builder.AddAttribute(11, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this,
                async (ChangeEventArgs e) => await GenerateNewList(count: int.Parse(e.Value.ToString()))));

            // Only these four sizes can be chosen, so RowCount is always one of them; its starting
            // value of 10 matches the first option.
            foreach (var size in new[] { 10, 25, 50, 100 })
            {
                builder.OpenElement(12, "option");
                builder.AddAttribute(13, "value", size.ToString());
                builder.AddContent(14, $"{size} entries");
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the search text box, the search column chooser and the search button
        /// </summary>
        private void RenderSearch(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", TotalRecords > 0 ? "col-auto" : "");
            builder.AddAttribute(2, "style", TotalRecords <= 0 ? "float:right;" : "");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "col-form-label");
            builder.AddAttribute(5, "style", "display: inline-block;");
            builder.AddMarkupContent(6, "<label class=\"table-lable\"> Search: </label>");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "style", "display: inline-block;");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "dropdown input-group row no-gutters flex-nowrap");

            // search text box
            builder.OpenElement(11, "input");
            builder.AddAttribute(12, "type", "text");
            builder.AddAttribute(13, "class", "search-input form-control col-auto");
            builder.AddAttribute(14, "placeholder", "");
            builder.AddAttribute(15, "aria-label", "Text input with dropdown button");
            // The box shows SearchString and writes back to it on change, so typing alone does not
            // reload. The search only runs when the button below is pressed.
            builder.AddAttribute(16, "value", BindConverter.FormatValue(SearchString));
            builder.AddAttribute(17, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => SearchString = value, SearchString));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();

            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "input-group-btn col-auto");

            // search column chooser
            builder.OpenElement(20, "button");
            builder.AddAttribute(21, "type", "button");
            builder.AddAttribute(22, "class", "search-button btn btn-secondary dropdown-toggle");
            builder.AddAttribute(23, "data-toggle", "dropdown");
            builder.AddAttribute(24, "aria-expanded", "false");
            // Shows the header of the chosen search column, found via the entry whose Item1 equals
            // CurrentSearchCol. Headers, RelatedPropertiesName and RelatedPropertiesType are read
            // as parallel lists throughout, sharing one index.
            builder.AddContent(25, string.IsNullOrEmpty(CurrentSearchCol)
                ? "Column"
                : TableRec.Headers[TableRec.RelatedPropertiesName.IndexOf(TableRec.RelatedPropertiesName.FirstOrDefault(p => p.Item1 == CurrentSearchCol))]);
            builder.AddMarkupContent(26, " <span class=\"caret\"></span>");
            builder.CloseElement();

            builder.OpenElement(27, "ul");
            builder.AddAttribute(28, "class", "dropdown-menu dropdown-menu-right dataTable-search-list");
            builder.AddAttribute(29, "role", "menu");
            builder.AddAttribute(30, "x-placement", "bottom-end");
            // IndexOf compares whole entries, so two equal entries both resolve to the first one's
            // index, header and type.
            foreach (var prop in TableRec?.RelatedPropertiesName)
            {
                var index = TableRec.RelatedPropertiesName.IndexOf(prop);

                // only searchable columns are listed
                if (TableRec.RelatedPropertiesType[index].Item2)
                {
                    // Only columns whose RelatedPropertiesType flag is set are offered. The same
                    // flag decides whether a column gets a sort icon.
                    builder.OpenElement(31, "li");
                    builder.OpenElement(32, "a");
                    builder.AddAttribute(33, "class", "dropdown-item");
                    builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                    {
                        // Choosing a column only records its name and type; nothing reloads until
                        // the search button is pressed.
                        CurrentSearchCol = prop.Item1;
                        CurrentSearchColType = TableRec.RelatedPropertiesType[TableRec.RelatedPropertiesName.IndexOf(prop)].Item1;
                    }));
                    builder.AddContent(35, TableRec.Headers[index]);
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();

            // search button
            builder.OpenElement(36, "span");
            builder.AddAttribute(37, "class", "input-group-btn");
            builder.OpenElement(38, "button");
            builder.AddAttribute(39, "type", "button");
            builder.AddAttribute(40, "class", "search-btn-img btn btn-primary");
            // The search button always logs a Filtering action with the current column, type and
            // text, even when the text is empty, and then reloads through NewListing.
            builder.AddAttribute(41, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this,
                async () => await GenerateNewList(actionType: TableActionsEnum.Filtering)));
            builder.AddMarkupContent(42, "<img src=\"/search.png\" alt>");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the table with its sortable headers and grouped content
        /// </summary>
        private void RenderTable(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dataTables_wrapper container-fluid dt-bootstrap no-footer");
            builder.AddMarkupContent(2, "<div class=\"clearfix\"></div>");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "table-body");
            builder.AddAttribute(5, "style", "overflow:auto");
            builder.OpenElement(6, "table");
            builder.AddAttribute(7, "id", TableId);
            builder.AddAttribute(8, "class", "table table-striped table-bordered table-custom-col");
            builder.AddAttribute(9, "style", "border:0px !important");

            // table headers
            builder.OpenElement(10, "thead");
            // When NeedZIndex is set, the header row gets z-index 1.
            builder.AddAttribute(11, "style", NeedZIndex ? "z-index:1" : "");
            builder.OpenElement(12, "tr");
            builder.AddAttribute(13, "class", "table-head heading");
            foreach (var prop in TableRec.RelatedPropertiesName)
            {
                // Columns listed in Hidden get no header cell, checked with the same name rule
                // that GenerateRecordContent uses for cells.
                if (TableRec.Hidden.Contains(string.IsNullOrEmpty(prop.Item2) ? prop.Item1 : prop.Item2))
                    continue;

                // The position in RelatedPropertiesName picks the header text and the sortable
                // flag. The lists therefore stay aligned even though hidden columns are skipped.
                var index = TableRec.RelatedPropertiesName.IndexOf(prop);

                builder.OpenElement(14, "th");
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", (TotalRecords > 0 ? "row" : "") + " flex-nowrap table-head-body no-gutters justify-content-between");
                builder.AddAttribute(17, "style", TotalRecords == 0 ? "text-align: center;" : "");
                builder.OpenElement(18, "div");
                builder.AddAttribute(19, "class", "col-auto table-head-body-font center-head");
                builder.AddContent(20, TableRec.Headers[index]);
                builder.CloseElement();

                // sort icon for sortable columns
                if (TableRec.RelatedPropertiesType[index].Item2 && TotalRecords > 0)
                {
                    // A sort icon appears only for flagged columns, and only when there are
                    // records.
                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "class", "col-sm-2");
                    builder.OpenElement(23, "span");
                    builder.AddAttribute(24, "style", "margin-top: 4px;");
                    // Any column other than CurrentSortCol shows the neutral sort icon. The sorted
                    // column shows the descending or ascending icon according to SortDesc.
                    builder.AddAttribute(25, "class", "col-auto fa " + (CurrentSortCol != prop.Item1 ? "fa-sort text-gray-dark" : SortDesc ? "fa-sort-amount-desc" : "fa-sort-amount-asc"));
                    // Clicking passes Item1 as the column, so the toggle in GenerateNewList
                    // compares against Item1, and a Sorting action is logged.
                    builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this,
                        async () => await GenerateNewList(prop.Item1, actionType: TableActionsEnum.Sorting)));
                    builder.CloseElement();
                    builder.CloseElement();
                }

                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            // grouped table content
            builder.OpenElement(27, "tbody");
            // Each top-level group is rendered at depth 0 with a fresh key list, and its HTML
            // string is inserted as raw markup.
            foreach (var group in TableRec.GroupedContent)
            {
                builder.AddContent(28, (MarkupString)GenerateRecordContent(group));
            }
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the paging buttons
        /// </summary>
        private void RenderPaging(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "paging_simple_numbers");
            builder.AddAttribute(2, "style", "display: flex;justify-content: center; margin-top: 2.5rem;");
            builder.AddAttribute(3, "id", "datatable-buttons_paginate");
            builder.OpenElement(4, "ul");
            builder.AddAttribute(5, "class", "pagination");

            // Previous and First appear only when the current page is not the first one.
            if (CurrentPage != 0)
            {
                builder.OpenRegion(6);
                // Moving back one page sets TakeFrom to the start of that page. From page index 3
                // with 25 rows, that is index 2 and TakeFrom 50. The inner check repeats the
                // render condition at click time.
                RenderPageLink(builder, "datatable-buttons_previous", "paginate_button previous disabled previous-button", "0",
                    async () =>
                    {
                        if (CurrentPage != 0)
                            await GenerateNewList(null, (CurrentPage - 1) * RowCount, RowCount, CurrentPage - 1);
                    },
                    fragment => fragment.AddMarkupContent(0,
                        "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M11.8 2.28813L10.9591 1.5L4 8L10.9591 14.5L11.8 13.7159L5.68594 8L11.8 2.28813Z\" fill=\"#016A8D\"></path></svg> Previous "));
                builder.CloseRegion();

                builder.OpenRegion(7);
                RenderPageLink(builder, "datatable-buttons_first", "paginate_button previous disabled previous-button", "1",
                    async () =>
                    {
                        if (CurrentPage != 0)
                            await GenerateNewList(null, 0, RowCount, 0);
                    },
                    fragment => fragment.AddContent(0, "First"));
                builder.CloseRegion();
            }

            // page numbers, dots for pages a bit further away
            foreach (var i in Enumerable.Range(1, TotalPagesNumber))
            {
                // An li is written for every page, but only nearby pages get content. Indexes
                // within four of the current page become links, those five to nine away become a
                // dot, and the rest stay empty. With CurrentPage 10, pages labelled 7 to 15 are
                // links, and pages 2 to 6 and 16 to 20 are dots.
                builder.OpenElement(8, "li");
                builder.AddAttribute(9, "class", "paginate_button active");
                if (i - 1 < CurrentPage + 5 && i - 1 > CurrentPage - 5)
                {
                    builder.OpenElement(10, "a");
                    builder.AddAttribute(11, "aria-controls", "datatable-buttons");
                    builder.AddAttribute(12, "tabindex", "0");
                    builder.AddAttribute(13, "class", i - 1 == CurrentPage ? "text-primary" : "paginate_button_ui");
                    // Each iteration captures its own i, so every link jumps to its own page. The
                    // link labelled 3 with 25 rows per page sets CurrentPage 2 and TakeFrom 50.
                    builder.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this,
                        async () => await GenerateNewList(null, (i - 1) * RowCount, RowCount, i - 1)));
                    // The current page is underlined and styled differently, but it still has a
                    // click handler that reloads the same page.
                    if (i - 1 == CurrentPage)
                    {
                        builder.OpenElement(15, "u");
                        builder.AddContent(16, i);
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.AddContent(17, i);
                    }
                    builder.CloseElement();
                }
                else if (i - 1 < CurrentPage + 10 && i - 1 > CurrentPage - 10)
                {
                    builder.AddMarkupContent(18, "<a aria-controls=\"datatable-buttons\">.</a>");
                }
                builder.CloseElement();
            }

            // Last and Next are hidden on the final page and whenever there are no records. With
            // zero records TotalPagesNumber is 0, so the first condition alone would still hold.
            if (CurrentPage != TotalPagesNumber - 1 && TotalRecords > 0)
            {
                builder.OpenRegion(19);
                RenderPageLink(builder, "datatable-buttons_last", "paginate_button previous disabled previous-button", "2",
                    async () =>
                    {
                        // Last jumps to index TotalPagesNumber - 1. With 95 records and 10 rows
                        // per page, that is index 9 and TakeFrom 90.
                        if (CurrentPage != TotalPagesNumber - 1)
                            await GenerateNewList(null, (TotalPagesNumber - 1) * RowCount, RowCount, TotalPagesNumber - 1);
                    },
                    fragment => fragment.AddContent(0, "Last"));
                builder.CloseRegion();

                builder.OpenRegion(20);
                RenderPageLink(builder, "datatable-buttons_next", "paginate_button next disabled  previous-button", "3",
                    async () =>
                    {
                        if (CurrentPage != TotalPagesNumber - 1)
                            await GenerateNewList(null, (CurrentPage + 1) * RowCount, RowCount, CurrentPage + 1);
                    },
                    fragment => fragment.AddMarkupContent(0,
                        " Next <svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M4.2 13.2119L5.04094 14L12 7.5L5.04094 1L4.2 1.78406L10.3141 7.5L4.2 13.2119Z\" fill=\"#016A8D\"></path></svg>"));
                builder.CloseRegion();
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders one navigation button of the paging bar
        /// </summary>
        private void RenderPageLink(RenderTreeBuilder builder, string id, string cssClass, string index, Func<Task> onClick, RenderFragment content)
        {
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "class", cssClass);
            builder.AddAttribute(2, "id", id);
            // NavLink renders an anchor and passes the extra attributes, including onclick,
            // through to it. The data-dt-idx value tells the four navigation buttons apart.
            builder.OpenComponent<NavLink>(3);
            builder.AddAttribute(4, "aria-controls", "datatable-buttons");
            builder.AddAttribute(5, "data-dt-idx", index);
            builder.AddAttribute(6, "tabindex", "0");
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            // The fragment supplies the visible label or icon markup as the link's child content.
            builder.AddAttribute(8, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the shown records range
        /// </summary>
        private void RenderInfo(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dataTables_show dataTables_info");
            builder.AddAttribute(2, "style", "width: 100%;text-align: center;");
            builder.AddAttribute(3, "id", "datatable-buttons_info");
            builder.AddAttribute(4, "role", "status");
            builder.AddAttribute(5, "aria-live", "polite");
            builder.AddContent(6, " Showing ");
            // The range is shown 1-based. With CurrentPage 2, RowCount 10 and 25 records, the text
            // reads Showing 21 to 25 of 25 entries.
            builder.AddContent(7, TotalRecords == 0 ? 0 : CurrentPage * RowCount + 1);
            builder.AddContent(8, " to ");
            // The upper bound is capped at TotalRecords so the last, partial page never shows a
            // number past the end.
            builder.AddContent(9, Math.Min((CurrentPage + 1) * RowCount, TotalRecords));
            builder.AddContent(10, " of ");
            builder.AddContent(11, TotalRecords);
            builder.AddContent(12, " entries ");
            builder.CloseElement();
        }

        #endregion
    }

}
