/*
 * Shows one claim, chosen by the claim number in the route, as three collapsible panels: a summary
 * with per-line charges set against average, minimum and maximum prices, the list of submitted
 * claim records, and the line details of whichever record is selected. Data is loaded once, after
 * the first render, into private fields that the render method reads. Clicking a record row
 * changes the selected id, and the details panel follows it. Checkboxes edit the list of record
 * ids that count in the totals, and Re-Calculate sends that list with the cancelled flag to the
 * query service, then reloads the page so the statistics are fetched again. Code cells open a
 * price-statistics popup, claim ids open a printable form, and one shared cancellation token is
 * passed to every script call.
 */
namespace ReportBuilderTool.Pages.ClaimMaster
{
    using Data.Database.Objects;
    using Data.Enums;
    using Data.Models;
    using Data.Queries;
    using Helpers;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using ReportBuilderTool.Pages.ClaimMaster.ClaimMasterPrint;
    using Services.Enums;
    using Services.GenericServices;
    using Services.LookUp;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;
    using Data.ViewModels;

    /// <summary>
    /// The {claimNo} segment of the address is bound to the ClaimNo parameter. The same value is
    /// used for every query, for the claim status link and for the reload after recalculation.
    /// </summary>
    [Route("/CM/claimdetail/{claimNo}")]
    public class ClaimDetails : ComponentBase, IDisposable
    {

        /// <summary>
        /// Shared by every script call on this page. Once Dispose cancels it, calls still waiting
        /// on it are abandoned and no new call can use it.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Runs after every render. Data is loaded here, after the first render, so the first pass
        /// draws only the header while the loader shows. The panels appear only once the fields
        /// below are filled and StateHasChanged asks for another render.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {

            // Called on every render, including the one requested at the end of the first-render
            // load, so the script sees the panel markup each new render produces.
            await _jsRuntime.InvokeVoidAsync("ChangeCollapseIcon", _cts.Token);

            if (firstRender)
            {
                // The loader is shown before the four awaited queries and hidden only after all of
                // them finish, so it covers the whole load.
                _loaderService.Show("Loading Claim Full Graph");
                // Records must be loaded before the selected id is picked from them. A null or
                // empty result leaves no record selected and hides both the records panel and the
                // details panel.
                this._claimRecords = await _hipaaQuery.GetClaimRecordsFullGraph(ClaimNo);
                // The summary is fetched on its own. A null result hides the summary panel and the
                // price table nested inside it.
                this._claimSummary = await _reportBuilderQuery.GetClaimSummary(ClaimNo);
                // The first record becomes selected, so the details panel opens with its lines
                // without a click.
                this._selectedClaimId = this._claimRecords?.FirstOrDefault()?.Id;
                // These statistics feed both the price table and the initial selection for
                // calculations below.
                this._claimDetailStatistics = await _hipaaQuery.GetClaimDetailStatistics(ClaimNo);
                // Statistics rows are per line, and several rows can belong to one record, so
                // Distinct keeps each record id once. Example: rows for records 10, 10 and 11 give
                // [10, 11], and both records start checked.
                this._selectedRecordsForCalculations = this._claimDetailStatistics?.Select(cds => cds.ClaimRecordId).Distinct().ToList() ?? new List<long>();
                // The flag is read from the first statistics row only and is later passed back
                // unchanged by ReCalculate.
                this._ClaimIsCancelled = this._claimDetailStatistics?.FirstOrDefault()?.Cancelled;
                this._loaderService.Hide();
                // Field changes made after a render don't trigger a new render on their own, so
                // this call is what draws the loaded panels.
                this.StateHasChanged();
            }
        }
        /// <summary>
        /// Cancels the shared token, then disposes of the source. The order matters because a
        /// disposed source can no longer be cancelled.
        /// </summary>
        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }

        /// <summary>
        /// Used for the collapse-icon refresh and the back navigation. Both calls take the shared
        /// token.
        /// </summary>
        [Inject] public IJSRuntime _jsRuntime { get; set; }
        /// <summary>
        /// Supplies the claim records with their details, the per-line statistics, and the
        /// existence check behind the heading link.
        /// </summary>
        [Inject] public IHipaaQuery _hipaaQuery { get; set; }

        /// <summary>
        /// Supplies the summary row and receives the chosen record ids on recalculation.
        /// </summary>
        [Inject] public IReportBuilderQuery _reportBuilderQuery { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }
        /// <summary>
        /// Shows and hides the busy overlay around the load, the form printing and the
        /// recalculation.
        /// </summary>
        [Inject] public LoaderStateService _loaderService { get; set; }
        /// <summary>
        /// Shows the notice when the last checked record would be unchecked.
        /// </summary>
        [Inject] public PopUpService _popupService { get; set; }
        /// <summary>
        /// Used by ReCalculate to reload the current address with a full page load.
        /// </summary>
        [Inject] public NavigationManager _uri { get; set; }

        /// <summary>
        /// Used by the claim status button to move to the status request page for this claim.
        /// </summary>
        [Inject] public AppState _app { get; set; }

        /// <summary>
        /// Filled from the route. It must be set before the first render, since both the load and
        /// the heading read it.
        /// </summary>
        [Parameter] public string ClaimNo { get; set; }

        /// <summary>
        /// Summary row for the claim. It stays null until the load finishes, and while it is null
        /// the summary panel, with the statistics table inside it, isn't drawn.
        /// </summary>
        private ClaimsView _claimSummary;
        /// <summary>
        /// All submitted records of the claim, each with its own detail lines. The records table
        /// loops over it and SelectedClaim searches it.
        /// </summary>
        private List<EdiClaim> _claimRecords;

        /// <summary>
        /// Per-line price statistics. The first row also carries the column sums shown in the
        /// totals row and the cancelled flag.
        /// </summary>
        private List<ClaimDetailStatistics> _claimDetailStatistics;

        /// <summary>
        /// Runs the page's GoBack script function. The back arrow image calls it.
        /// </summary>
        public async Task GoBack()
        {
            await this._jsRuntime.InvokeVoidAsync("GoBack", _cts.Token);
        }

        /// <summary>
        /// Starts as a fresh instance and is replaced during render by the reference capture on the
        /// FormPrinter component. Once the page has drawn, ShowPDF works on the rendered component.
        /// </summary>
        public FormPrinter FormPrinterRef = new();

        /// <summary>
        /// Id arrives as the string form of a record's long Id and is parsed back before printing.
        /// The loader stays up until ShowPDF finishes.
        /// </summary>
        private async Task ChangePopUp(string Id)
        {
            this._loaderService.Show("Printing the form");
            // Product.ClaimMaster tells the printer which product's form to produce.
            await this.FormPrinterRef.ShowPDF(Int64.Parse(Id), Product.ClaimMaster);
            this._loaderService.Hide();
        }

        /// <summary>
        /// Replaced during render by the captured ProcedureCodePriceStatistics component, in the
        /// same way as FormPrinterRef.
        /// </summary>
        public ProcedureCodePriceStatistics ProcedureStatistics = new ProcedureCodePriceStatistics();

        /// <summary>
        /// Shared by the procedure code buttons and the revenue code buttons. The code type tells
        /// the popup which kind of code it was given.
        /// </summary>
        private async Task GetProcedurePopup(string proc, CodeType codeType)
        {
            // Rows with no code have an empty button, and a click on it loads nothing.
            if (string.IsNullOrEmpty(proc)) return;
            // Loading and showing the prices is left to the rendered statistics component.
            await this.ProcedureStatistics.LoadStatistics(proc, codeType);
        }

        /// <summary>
        /// Id of the record whose detail lines are shown. It is set to the first record on load and
        /// changed by clicking a record row.
        /// </summary>
        private long? _selectedClaimId;

        /// <summary>
        /// Returns the difference between v1 and v2 as a percentage of their mean, not of v2.
        /// Example: 130 against an average of 100 gives 30 / 115 × 100 ≈ 26.09, so the row is
        /// marked red. 120 against 100 gives 20 / 110 × 100 ≈ 18.18, so it isn't. A negative result
        /// means v1 is below v2.
        /// </summary>
        private decimal CalculatePercentageDifference(decimal v1, decimal v2)
        {
            // Both values zero would divide zero by zero, so the difference is reported as 0.
            if (v1 == 0 && v2 == 0) return 0;
            else return (v1 - v2) / ((v1 + v2) / 2) * 100;
        }

        /// <summary>
        /// Ids of the records that count in the totals. It is seeded from the statistics, decides
        /// which checkboxes render checked, and is sent as a whole by ReCalculate.
        /// </summary>
        private List<long> _selectedRecordsForCalculations;

        /// <summary>
        /// Key of the checked checkboxes. It changes when the last checked record is kept, so the
        /// box is drawn again as checked.
        /// </summary>
        private int _checkboxResetCount;

        /// <summary>
        /// checkedValue is the checkbox's change value, cast to bool. Checking adds the id once,
        /// and unchecking removes it unless it is the last one left. Example: with [10, 11],
        /// unchecking 11 leaves [10]. Unchecking 10 then shows the notice and keeps [10].
        /// </summary>
        private void CheckboxClicked(long recordId, object checkedValue)
        {
            if ((bool)checkedValue)
            {
                // Keeps the list free of duplicate ids if the same check arrives twice.
                if (!this._selectedRecordsForCalculations.Contains(recordId))
                    this._selectedRecordsForCalculations.Add(recordId);
            }
            else
            {
                // At least one id must stay in the list, so the notice is shown and the method
                // returns before anything is removed.
                if (this._selectedRecordsForCalculations.Count() == 1)
                {
                    this._popupService.Show(PopupStateType.info, "At Least One Record Must Be Selected For Calculation, Last Record Will Be Selected Automatically");
                    this._checkboxResetCount++;
                    return;
                }
                // Ids that aren't in the list are ignored.
                if (this._selectedRecordsForCalculations.Contains(recordId))
                    this._selectedRecordsForCalculations.Remove(recordId);
            }
        }


        /// <summary>
        /// Cancelled flag of the claim, read from the first statistics row. It stays null when
        /// there are no statistics.
        /// </summary>
        private bool? _ClaimIsCancelled;
        /// <summary>
        /// Sends the current selection to the query service, then reloads the page. The
        /// first-render load runs again, so the totals, statistics and checkboxes all come from the
        /// stored result.
        /// </summary>
        private async void ReCalculate()
        {
            this._loaderService.Show("Re-Caculating Claim, Please Wait");
            // Yields once so the loader can be drawn before the update call and the reload.
            await Task.Delay(1);
            // The claim number, the selected ids and the cancelled flag are sent together in one
            // call.
            this._reportBuilderQuery.UpdateClaimSelectedRecordsForCalculations(ClaimNo, this._selectedRecordsForCalculations, this._ClaimIsCancelled ?? false);
            // forceLoad makes the browser load the page again instead of routing within the app,
            // so every field here starts over.
            _uri.NavigateTo(_uri.Uri, forceLoad: true);
            this._loaderService.Hide();
        }

        /// <summary>
        /// Builds the heading. The claim number is HTML-encoded first because a MarkupString is
        /// written into the page as raw markup. The heading is a link to that claim's paid claim
        /// detail page only when the ClaimPaymentMaster product is subscribed and IsClaimExistInCPM
        /// finds the claim. Otherwise it is plain text. It is called from the render method, so
        /// both checks run on every render.
        /// </summary>
        private MarkupString NavigateToClaimPaymentMasterDetails()
        {
            var claimNo = WebUtility.HtmlEncode(ClaimNo);
            // The subscription is checked first, so the existence query runs only when the product
            // is subscribed.
            if (InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimPaymentMaster) && _hipaaQuery.IsClaimExistInCPM(ClaimNo))
                return (MarkupString)$"<a href='/CPM/paidclaimdetail/{claimNo}/'>Claim Number: {claimNo}</a>";

            // The plain-text form uses the same encoded claim number.
            return (MarkupString)$"Claim Number: {claimNo}";
        }

        /// <summary>
        /// Only "HC" and "AD" count as procedure qualifiers. Null, empty and any other value return
        /// false, which leads callers to the revenue lookups.
        /// </summary>
        private static bool IsProcedureQualifier(string procedureQual) => procedureQual == "HC" || procedureQual == "AD";

        /// <summary>
        /// A null code is turned into an empty key before the lookup. A code with no entry gives
        /// the fixed text "Found No Description".
        /// </summary>
        private static string ProcedureDescription(string procedureCode) =>
            LookUp.ProcedureCode.TryGetValue(procedureCode ?? "", out var description) ? description : "Found No Description";

        /// <summary>
        /// Same lookup as ProcedureDescription, but against the revenue code table.
        /// </summary>
        private static string RevenueDescription(string revenueCode) =>
            LookUp.RevenueCode.TryGetValue(revenueCode ?? "", out var description) ? description : "Found No Description";

        /// <summary>
        /// Builds the text for the qualifier column: the qualifier followed by " :", a space, then
        /// a description passed through Truncate with a limit of 100 and an ellipsis. The
        /// description comes from the procedure table for procedure qualifiers and from the revenue
        /// table otherwise. Example: qualifier "HC" with a known procedure code gives "HC : " plus
        /// the procedure description. An empty qualifier gives a space followed by the revenue
        /// description.
        /// </summary>
        private static string ShortCodeDescription(string procedureQual, string procedureCode, string revenueCode)
        {
            var prefix = !string.IsNullOrEmpty(procedureQual) ? procedureQual + " :" : "";
            string description;
            // When the qualifier is a procedure qualifier the revenue code is ignored, and
            // otherwise the procedure code is ignored.
            if (IsProcedureQualifier(procedureQual))
                description = LookUp.ProcedureCode.TryGetValue(procedureCode ?? "", out var procedure) ? procedure?.Truncate(100, "…") : "Found No Description";
            else
                description = LookUp.RevenueCode.TryGetValue(revenueCode ?? "", out var revenue) ? revenue?.Truncate(100, "…") : "Found No Description";
            // A found entry whose value is null leaves description null, and the concatenation
            // then yields just the prefix and the space.
            return prefix + " " + description;
        }

        /// <summary>
        /// Looks the selected id up in the loaded records on every access. It is null when nothing
        /// is loaded or no record has that id, and a null result hides the details panel.
        /// </summary>
        private EdiClaim SelectedClaim => _claimRecords?.FirstOrDefault(c => c.Id == _selectedClaimId);

        /// <summary>
        /// Draws the whole page. The numeric first argument of each builder call is a fixed
        /// sequence number that lets the renderer match elements between renders, so each position
        /// keeps its own number, even inside loops and branches. Every Open call is matched by a
        /// Close in reverse order. The nested panels below close their own elements at the end of
        /// their if blocks.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // The printer and price-statistics components are drawn first. Their reference
            // captures replace FormPrinterRef and ProcedureStatistics with the rendered instances
            // that the click handlers use.
            __builder.OpenComponent<FormPrinter>(0);
            __builder.AddComponentReferenceCapture(1, value => FormPrinterRef = (FormPrinter)value);
            __builder.CloseComponent();
            __builder.AddMarkupContent(2, "\r\n");
            __builder.OpenComponent<ProcedureCodePriceStatistics>(3);
            __builder.AddComponentReferenceCapture(4, value => ProcedureStatistics = (ProcedureCodePriceStatistics)value);
            __builder.CloseComponent();
            __builder.AddMarkupContent(5, "\r\n");

            __builder.OpenElement(6, "div");
            __builder.AddAttribute(7, "class", "col-md-12");
            __builder.OpenElement(8, "img");
            // Back arrow. The click goes through GoBack to the page's script.
            __builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            __builder.AddAttribute(10, "class", "bkArrow");
            __builder.AddAttribute(11, "src", "Images/back4.png");
            __builder.AddAttribute(12, "title", "Back");
            __builder.CloseElement();
            // The status request button exists only when the ClaimStatus product is subscribed.
            if (InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimStatus))
            {
                __builder.OpenElement(13, "button");
                __builder.AddAttribute(14, "class", "btn btn-success");
                __builder.AddAttribute(15, "style", "float:right;");
                // Appends the claim number from the route to the status request path.
                __builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { _app.ForceNavigate("/CS/sendclaimstatusrequest/" + ClaimNo); }));
                __builder.AddAttribute(17, "title", "Send Claim Status Request");
                __builder.AddMarkupContent(18, "<i class=\"fa fa-send\"></i>");
                __builder.CloseElement();
            }
            // Closes the header row div that holds the back arrow and the optional status button.
            __builder.CloseElement();
            __builder.AddMarkupContent(19, "\r\n");

            __builder.OpenElement(20, "div");
            __builder.AddAttribute(21, "class", "col-md-12");
            __builder.OpenElement(22, "div");
            __builder.AddAttribute(23, "class", "x_panel");
            __builder.OpenElement(24, "div");
            __builder.AddAttribute(25, "class", "x_title");
            __builder.OpenElement(26, "h2");
            __builder.AddMarkupContent(27, "<i class=\"fa fa-align-left\"></i> ");
            // The heading is plain text or a link, as chosen by
            // NavigateToClaimPaymentMasterDetails.
            __builder.AddContent(28, NavigateToClaimPaymentMasterDetails());
            __builder.CloseElement();
            __builder.AddMarkupContent(29, "\r\n            <div class=\"clearfix\"></div>");
            __builder.CloseElement();
            __builder.AddMarkupContent(30, "\r\n        ");
            __builder.OpenElement(31, "div");
            __builder.AddAttribute(32, "class", "x_content");
            __builder.OpenElement(33, "div");
            __builder.AddAttribute(34, "class", "accordion");
            __builder.AddAttribute(35, "id", "accordion1");
            __builder.AddAttribute(36, "role", "tablist");
            __builder.AddAttribute(37, "aria-multiselectable", "true");

            // Summary panel. The statistics table further down is nested inside it, so statistics
            // are never shown without a summary.
            if (_claimSummary != null)
            {
                __builder.OpenElement(38, "div");
                __builder.AddAttribute(39, "class", "panel");
                __builder.AddMarkupContent(40, "<a class=\"panel-heading\" role=\"tab\" id=\"headingOne1\" data-toggle=\"collapse\" data-parent=\"#accordion1\" href=\"#collapseOne1\" aria-expanded=\"true\" aria-controls=\"collapseOne\"><h4 class=\"panel-title\">Claim Summary</h4></a>\r\n                        ");
                __builder.OpenElement(41, "div");
                __builder.AddAttribute(42, "id", "collapseOne1");
                __builder.AddAttribute(43, "class", "panel-collapse collapse show");
                __builder.AddAttribute(44, "role", "tabpanel");
                __builder.AddAttribute(45, "aria-labelledby", "headingOne");
                __builder.OpenElement(46, "div");
                __builder.AddAttribute(47, "class", "panel-body");

                __builder.OpenElement(48, "table");
                __builder.AddAttribute(49, "class", "table table-hover table-custom-col");
                __builder.AddAttribute(50, "style", "display: block; overflow-x: auto;white-space: nowrap;");
                __builder.AddMarkupContent(51, "<thead><tr><th>Claim Group Number</th>\r\n                                            <th>Primary Payer</th>\r\n                                            <th>Charged Amount</th>\r\n                                            <th>Subscriber Id</th>\r\n                                            <th>Relationship</th>\r\n                                            <th>First Name</th>\r\n                                            <th>Last Name</th>\r\n                                            <th>Gender</th>\r\n                                            <th>Address</th>\r\n                                            <th>State</th>\r\n                                            <th>City</th>\r\n                                            <th>ZipCode</th>\r\n                                            <th>PrincipalProcedure</th>\r\n                                            <th>OtherProcedure</th>\r\n                                            <th>PrincipalDiagnosis</th>\r\n                                            <th>OtherDiagnosis</th>\r\n                                            <th>Revenue Codes</th>\r\n                                            <th>Age At Service Date</th>\r\n                                            <th>Length Of Stay</th>\r\n                                            <th>Date Of Service From</th>\r\n                                            <th>Date Of Service To</th></tr></thead>\r\n                                    ");
                __builder.OpenElement(52, "tbody");
                __builder.OpenElement(53, "tr");
                __builder.OpenElement(54, "td");
                __builder.AddContent(55, _claimSummary.ClaimNo);
                __builder.CloseElement();
                __builder.AddMarkupContent(56, "\r\n                                            ");
                __builder.OpenElement(57, "td");
                __builder.AddContent(58, _claimSummary.PrimaryPayer);
                __builder.CloseElement();
                __builder.AddMarkupContent(59, "\r\n                                            ");
                __builder.OpenElement(60, "td");
                // A missing total is shown as zero in the same currency format rather than left
                // blank.
                __builder.AddContent(61, _claimSummary.TotalChargedAmount.HasValue
                    ? _claimSummary.TotalChargedAmount.Value.ToString("C", Currency.Settings)
                    : 0.ToString("C", Currency.Settings));
                __builder.CloseElement();
                __builder.AddMarkupContent(62, "\r\n                                            ");
                __builder.OpenElement(63, "td");
                __builder.OpenElement(64, "a");
                // The subscriber id links to the patient history page for that subscriber.
                __builder.AddAttribute(65, "href", "/CM/patienthistory/" + _claimSummary.SubscriberId);
                __builder.AddContent(66, _claimSummary.SubscriberId);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(67, "\r\n                                            ");
                __builder.OpenElement(68, "td");
                __builder.AddContent(69, _claimSummary.Relationship);
                __builder.CloseElement();
                __builder.AddMarkupContent(70, "\r\n                                            ");
                __builder.OpenElement(71, "td");
                __builder.AddContent(72, _claimSummary.FirstName);
                __builder.CloseElement();
                __builder.AddMarkupContent(73, "\r\n                                            ");
                __builder.OpenElement(74, "td");
                __builder.AddContent(75, _claimSummary.LastName);
                __builder.CloseElement();
                __builder.AddMarkupContent(76, "\r\n                                            ");
                __builder.OpenElement(77, "td");
                __builder.AddContent(78, _claimSummary.Gender);
                __builder.CloseElement();
                __builder.AddMarkupContent(79, "\r\n                                            ");
                __builder.OpenElement(80, "td");
                __builder.AddContent(81, _claimSummary.Address);
                __builder.CloseElement();
                __builder.AddMarkupContent(82, "\r\n                                            ");
                __builder.OpenElement(83, "td");
                __builder.AddContent(84, _claimSummary.State);
                __builder.CloseElement();
                __builder.AddMarkupContent(85, "\r\n                                            ");
                __builder.OpenElement(86, "td");
                __builder.AddContent(87, _claimSummary.City);
                __builder.CloseElement();
                __builder.AddMarkupContent(88, "\r\n                                            ");
                __builder.OpenElement(89, "td");
                __builder.AddContent(90, _claimSummary.ZipCode);
                __builder.CloseElement();
                __builder.AddMarkupContent(91, "\r\n                                            ");
                __builder.OpenElement(92, "td");
                __builder.AddContent(93, _claimSummary.PrincipalProcedure);
                __builder.CloseElement();
                __builder.AddMarkupContent(94, "\r\n                                            ");
                __builder.OpenElement(95, "td");
                __builder.AddContent(96, _claimSummary.OtherProcedure);
                __builder.CloseElement();
                __builder.AddMarkupContent(97, "\r\n                                            ");
                __builder.OpenElement(98, "td");
                __builder.AddContent(99, _claimSummary.PrincipalDiagnosis);
                __builder.CloseElement();
                __builder.AddMarkupContent(100, "\r\n                                            ");
                __builder.OpenElement(101, "td");
                __builder.AddContent(102, _claimSummary.OtherDiagnosis);
                __builder.CloseElement();
                __builder.AddMarkupContent(103, "\r\n                                            ");
                __builder.OpenElement(104, "td");
                __builder.AddContent(105, _claimSummary.RevenueCodes);
                __builder.CloseElement();
                __builder.AddMarkupContent(106, "\r\n                                            ");
                __builder.OpenElement(107, "td");
                // Casting to object selects the general AddContent overload, which writes the
                // value's text.
                __builder.AddContent(108, _claimSummary.AgeAtServiceDate);
                __builder.CloseElement();
                __builder.AddMarkupContent(109, "\r\n                                            ");
                __builder.OpenElement(110, "td");
                __builder.AddContent(111, _claimSummary.LengthOfStay);
                __builder.CloseElement();
                __builder.AddMarkupContent(112, "\r\n                                            ");
                __builder.OpenElement(113, "td");
                // Missing service dates are shown as empty cells.
                __builder.AddContent(114, _claimSummary.ServiceDateFrom.HasValue ? _claimSummary.ServiceDateFrom.Value.ToShortDateString() : "");
                __builder.CloseElement();
                __builder.AddMarkupContent(115, "\r\n                                            ");
                __builder.OpenElement(116, "td");
                __builder.AddContent(117, _claimSummary.ServiceDateTo.HasValue ? _claimSummary.ServiceDateTo.Value.ToShortDateString() : "");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();

                // The price table is drawn only when at least one statistics row exists, which
                // also makes the first row read below non-null.
                if (_claimDetailStatistics != null && _claimDetailStatistics.Any())
                {
                    // Column sums are read from the first statistics row only.
                    var totals = _claimDetailStatistics.FirstOrDefault();

                    __builder.OpenElement(118, "table");
                    __builder.AddAttribute(119, "class", "table table-hover table-custom-col");
                    __builder.AddAttribute(120, "style", "display: block; overflow-x: auto; padding-left: 50px;white-space: nowrap;");
                    __builder.AddMarkupContent(121, "<thead><tr><th>Procedure Qualifier</th>\r\n                                                <th>Procedure Code</th>\r\n                                                <th>Revenue Code</th>\r\n                                                <th>Amount</th>\r\n                                                <th>Quantity</th>\r\n                                                <th>Mean Amount</th>\r\n                                                <th>Minimum Amount</th>\r\n                                                <th>Maximum Amount</th></tr></thead>\r\n                                        ");
                    __builder.OpenElement(122, "tbody");
                    __builder.OpenElement(123, "tr");
                    // Totals row, shaded grey. The three empty cells line it up under the Amount
                    // column.
                    __builder.AddAttribute(124, "style", "background: #b3b8b9;");
                    __builder.AddMarkupContent(125, "<td></td>\r\n                                                <td></td>\r\n                                                <td></td>\r\n                                                ");
                    __builder.OpenElement(126, "td");
                    __builder.AddMarkupContent(127, "Σ ");
                    // A missing sum shows the literal "$0" instead of a currency-formatted zero.
                    // The other three sums below behave the same way.
                    __builder.AddContent(128, totals.SumAmount.HasValue ? totals?.SumAmount.Value.ToString("C", Currency.Settings) : "$0");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(129, "\r\n                                                <td></td>\r\n                                                ");
                    __builder.OpenElement(130, "td");
                    __builder.AddMarkupContent(131, "Σ ");
                    __builder.AddContent(132, totals.SumAmountAVG.HasValue ? totals.SumAmountAVG.Value.ToString("C", Currency.Settings) : "$0");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(133, "\r\n                                                ");
                    __builder.OpenElement(134, "td");
                    __builder.AddMarkupContent(135, "Σ ");
                    __builder.AddContent(136, totals.SumAmountMIN.HasValue ? totals.SumAmountMIN.Value.ToString("C", Currency.Settings) : "$0");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(137, "\r\n                                                ");
                    __builder.OpenElement(138, "td");
                    __builder.AddMarkupContent(139, "Σ ");
                    __builder.AddContent(140, totals.SumAmountMAX.HasValue ? totals.SumAmountMAX.Value.ToString("C", Currency.Settings) : "$0");
                    __builder.CloseElement();
                    __builder.CloseElement();

                    // One row per statistics line, in the order the query returned them.
                    foreach (var cds in _claimDetailStatistics)
                    {
                        __builder.OpenElement(141, "tr");
                        // Marks the row red when the charged amount is more than 20 percent above
                        // the mean, as measured by CalculatePercentageDifference. Amounts below
                        // the mean give a negative value and are never marked. Example: amount 250
                        // with mean 200 gives 50 / 225 × 100 ≈ 22.2, so the row is red.
                        __builder.AddAttribute(142, "class", CalculatePercentageDifference(cds.Amount.Value, (decimal)cds.AmountAVG.Value) > 20 ? "claim-detail-bg-red" : "");
                        __builder.OpenElement(143, "td");
                        // The first cell shows the qualifier plus its short description, not the
                        // bare qualifier.
                        __builder.AddContent(144, ShortCodeDescription(cds?.ProcedureQual, cds.ProcedureCode, cds.RevenueCode));
                        __builder.CloseElement();
                        __builder.AddMarkupContent(145, "\r\n                                                    ");
                        __builder.OpenElement(146, "td");
                        __builder.AddAttribute(147, "class", "CellWithComment");
                        __builder.OpenElement(148, "button");
                        __builder.AddAttribute(149, "class", "btn btn-link");
                        // The lambda captures this iteration's row, so each button opens the popup
                        // for its own code.
                        __builder.AddAttribute(150, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GetProcedurePopup(cds?.ProcedureCode, CodeType.Procedure)));
                        __builder.AddContent(151, cds?.ProcedureCode);
                        __builder.CloseElement();
                        __builder.AddMarkupContent(152, "\r\n                                                        ");
                        __builder.OpenElement(153, "span");
                        __builder.AddAttribute(154, "class", "CellComment");
                        // The hover text under the procedure code is filled only for procedure
                        // qualifiers. Other rows get an empty comment.
                        __builder.AddContent(155, IsProcedureQualifier(cds.ProcedureQual) ? ProcedureDescription(cds?.ProcedureCode) : "");
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.AddMarkupContent(156, "\r\n                                                    ");
                        __builder.OpenElement(157, "td");
                        __builder.AddAttribute(158, "class", "CellWithComment");
                        __builder.OpenElement(159, "button");
                        __builder.AddAttribute(160, "class", "btn btn-link");
                        __builder.AddAttribute(161, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GetProcedurePopup(cds?.RevenueCode, CodeType.Revenue)));
                        __builder.AddContent(162, cds?.RevenueCode);
                        __builder.CloseElement();
                        __builder.AddMarkupContent(163, "\r\n                                                        ");
                        __builder.OpenElement(164, "span");
                        __builder.AddAttribute(165, "class", "CellComment");
                        // Revenue hover text is always looked up and falls back to "Found No
                        // Description".
                        __builder.AddContent(166, RevenueDescription(cds?.RevenueCode));
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.AddMarkupContent(167, "\r\n                                                    ");
                        __builder.OpenElement(168, "td");
                        // Amount, mean, minimum and maximum are read through .Value, so each
                        // statistics row is expected to carry all four.
                        __builder.AddContent(169, cds?.Amount.Value.ToString("C", Currency.Settings));
                        __builder.CloseElement();
                        __builder.AddMarkupContent(170, "\r\n                                                    ");
                        __builder.OpenElement(171, "td");
                        __builder.AddContent(172, cds?.Quantity);
                        __builder.CloseElement();
                        __builder.AddMarkupContent(173, "\r\n                                                    ");
                        __builder.OpenElement(174, "td");
                        __builder.AddContent(175, cds?.AmountAVG.Value.ToString("C", Currency.Settings));
                        __builder.CloseElement();
                        __builder.AddMarkupContent(176, "\r\n                                                    ");
                        __builder.OpenElement(177, "td");
                        __builder.AddContent(178, cds?.AmountMIN.Value.ToString("C", Currency.Settings));
                        __builder.CloseElement();
                        __builder.AddMarkupContent(179, "\r\n                                                    ");
                        __builder.OpenElement(180, "td");
                        __builder.AddContent(181, cds?.AmountMAX.Value.ToString("C", Currency.Settings));
                        __builder.CloseElement();
                        __builder.CloseElement();
                    }
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                // Closes the panel body, the collapse block and the summary panel.
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }

            // Records panel, drawn only when the load returned at least one record.
            if (_claimRecords != null && _claimRecords.Any())
            {
                __builder.OpenElement(182, "div");
                __builder.AddAttribute(183, "class", "panel");
                __builder.AddMarkupContent(184, "<a class=\"panel-heading\" role=\"tab\" id=\"headingTwo1\" data-toggle=\"collapse\" data-parent=\"#accordion1\" href=\"#collapseTwo1\" aria-expanded=\"true\" aria-controls=\"collapseTwo\"><h4 class=\"panel-title\">Claim Records</h4></a>\r\n                        ");
                __builder.OpenElement(185, "input");
                __builder.AddAttribute(186, "type", "button");
                // Re-Calculate submits the current checkbox selection through ReCalculate.
                __builder.AddAttribute(187, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ReCalculate));
                __builder.AddAttribute(188, "value", "Re-Calculate");
                __builder.AddAttribute(189, "name", "Re-Calculate");
                __builder.AddAttribute(190, "class", "btn btn-success");
                __builder.CloseElement();
                __builder.AddMarkupContent(191, "\r\n                        ");
                __builder.OpenElement(192, "div");
                __builder.AddAttribute(193, "id", "collapseTwo1");
                __builder.AddAttribute(194, "class", "panel-collapse collapse show");
                __builder.AddAttribute(195, "role", "tabpanel");
                __builder.AddAttribute(196, "aria-labelledby", "headingTwo");
                __builder.OpenElement(197, "div");
                __builder.AddAttribute(198, "class", "panel-body");
                __builder.OpenElement(199, "table");
                __builder.AddAttribute(200, "class", "table table-hover table-custom-col");
                __builder.AddAttribute(201, "style", "display: block; overflow-x: auto; white-space: nowrap;");
                __builder.AddMarkupContent(202, "<thead><tr style=\"text-align:center\"><th></th>\r\n                                            <th>Claim Id</th>\r\n                                            <th>Subscriber Id</th>\r\n                                            <th>Patient Relationship Code</th>\r\n                                            <th>Patient FirstName</th>\r\n                                            <th>Patient LastName</th>\r\n                                            <th>EDI File Name</th>\r\n                                            <th>Transaction Date</th>\r\n                                            <th>Receive Date</th>\r\n                                            <th>Claim Type</th>\r\n                                            <th>Claim Frequency</th>\r\n                                            <th>Place Of Service</th>\r\n                                            <th>Service Date From</th>\r\n                                            <th>Service Date To</th>\r\n                                            <th>Admission Date</th>\r\n                                            <th>Medical Record Number</th>\r\n                                            <th>Payer Name</th>\r\n                                            <th>Payer Responsibility</th>\r\n                                            <th>Charged Amount</th>\r\n                                            <th>Remark</th></tr></thead>\r\n                                    ");
                __builder.OpenElement(203, "tbody");
                // One row per submitted record.
                foreach (var claim in _claimRecords)
                {
                    __builder.OpenElement(204, "tr");
                    // The selected record's row gets the selected-member class. Clicking any row
                    // makes it the selected one, and the details panel below re-renders for it.
                    __builder.AddAttribute(205, "class", (_selectedClaimId == claim.Id ? "selected-member" : "") + " accordion-toggle collapsed");
                    __builder.AddAttribute(206, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { _selectedClaimId = claim.Id; }));
                    __builder.AddAttribute(207, "style", "text-align:center");
                    __builder.OpenElement(208, "td");
                    // Records whose ClaimFrequency is "8" get no checkbox, so they can't be added
                    // to or removed from the selection on this page.
                    if (claim.ClaimFrequency != "8")
                    {
                        // The two branches differ only in the checked attribute and use separate
                        // sequence numbers. A record's box renders checked exactly when its id is
                        // in the selection.
                        if (_selectedRecordsForCalculations.Contains(claim.Id))
                        {
                            __builder.OpenElement(209, "input");
                            __builder.SetKey(_checkboxResetCount);
                            __builder.AddAttribute(210, "type", "checkbox");
                            __builder.AddAttribute(211, "checked");
                            // The change value is handed to CheckboxClicked together with this
                            // record's id.
                            __builder.AddAttribute(212, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, (ChangeEventArgs eventArgs) => CheckboxClicked(claim.Id, eventArgs.Value)));
                            __builder.CloseElement();
                        }
                        else
                        {
                            __builder.OpenElement(213, "input");
                            __builder.AddAttribute(214, "type", "checkbox");
                            __builder.AddAttribute(215, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, (ChangeEventArgs eventArgs) => CheckboxClicked(claim.Id, eventArgs.Value)));
                            __builder.CloseElement();
                        }
                    }
                    __builder.CloseElement();
                    __builder.AddMarkupContent(216, "\r\n                                                ");
                    __builder.OpenElement(217, "td");
                    __builder.AddAttribute(218, "scope", "row");
                    __builder.OpenElement(219, "button");
                    __builder.AddAttribute(220, "class", "btn btn-link");
                    // Clicking the claim id prints that record's form through ChangePopUp.
                    __builder.AddAttribute(221, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await ChangePopUp(claim.Id.ToString())));
                    __builder.AddContent(222, claim.Id);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(223, "\r\n                                                ");
                    __builder.OpenElement(224, "td");
                    __builder.AddContent(225, claim.SubscriberId);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(226, "\r\n                                                ");
                    __builder.OpenElement(227, "td");
                    __builder.AddContent(228, claim.PatientRelationship);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(229, "\r\n                                                ");
                    __builder.OpenElement(230, "td");
                    __builder.AddContent(231, claim.PatientFirst);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(232, "\r\n                                                ");
                    __builder.OpenElement(233, "td");
                    __builder.AddContent(234, claim.PatientLast);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(235, "\r\n                                                ");
                    __builder.OpenElement(236, "td");
                    __builder.AddContent(237, claim.Filename);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(238, "\r\n                                                ");
                    __builder.OpenElement(239, "td");
                    __builder.AddContent(240, claim.TransactionDate.HasValue ? claim.TransactionDate.Value.ToShortDateString() : "");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(241, "\r\n                                                ");
                    __builder.OpenElement(242, "td");
                    __builder.AddContent(243, claim.ReceiveDate.HasValue ? claim.ReceiveDate.Value.ToShortDateString() : "");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(244, "\r\n                                                ");
                    __builder.OpenElement(245, "td");
                    __builder.AddContent(246, claim.ClaimType);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(247, "\r\n                                                ");
                    __builder.OpenElement(248, "td");
                    __builder.AddContent(249, claim.ClaimFrequency);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(250, "\r\n                                                ");
                    __builder.OpenElement(251, "td");
                    __builder.AddContent(252, claim.PlaceOfService);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(253, "\r\n                                                ");
                    __builder.OpenElement(254, "td");
                    // These three dates are written in their default text form, unlike the other
                    // date columns.
                    __builder.AddContent(255, claim.ServiceDateFrom);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(256, "\r\n                                                ");
                    __builder.OpenElement(257, "td");
                    __builder.AddContent(258, claim.ServiceDateTo);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(259, "\r\n                                                ");
                    __builder.OpenElement(260, "td");
                    __builder.AddContent(261, claim.AdmissionDate);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(262, "\r\n                                                ");
                    __builder.OpenElement(263, "td");
                    __builder.AddContent(264, claim.MedicalRecordNumber);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(265, "\r\n                                                ");
                    __builder.OpenElement(266, "td");
                    __builder.AddContent(267, claim.PayerName);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(268, "\r\n                                                ");
                    __builder.OpenElement(269, "td");
                    // Only "P" shows as Primary. Any other value, including null, shows as
                    // Secondary.
                    __builder.AddContent(270, claim.PayerResponsibility == "P" ? "Primary" : "Secondary");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(271, "\r\n                                                ");
                    __builder.OpenElement(272, "td");
                    // A missing amount shows the literal "$0".
                    __builder.AddContent(273, claim.Amount.HasValue ? claim.Amount.Value.ToString("C", Currency.Settings) : "$0");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(274, "\r\n                                                ");
                    __builder.OpenElement(275, "td");
                    __builder.AddContent(276, claim.Remark1);
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                // Closes the tbody, table, panel body, collapse block and records panel.
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }

            // Details come from the currently selected record. The panel is skipped when there is
            // no selection or the record has no lines.
            var selectedClaimDetails = SelectedClaim?.EdiClaimDetails;
            if (selectedClaimDetails != null && selectedClaimDetails.Any())
            {
                __builder.OpenElement(277, "div");
                __builder.AddAttribute(278, "class", "panel");
                __builder.AddAttribute(279, "style", "margin-left: 50px;");
                __builder.AddMarkupContent(280, "<a class=\"panel-heading\" role=\"tab\" id=\"headingThree1\" data-toggle=\"collapse\" data-parent=\"#accordion1\" href=\"#collapseThree1\" aria-expanded=\"true\" aria-controls=\"collapseThree\"><h4 class=\"panel-title\">Claim Details</h4></a>\r\n                        ");
                __builder.OpenElement(281, "div");
                __builder.AddAttribute(282, "id", "collapseThree1");
                __builder.AddAttribute(283, "class", "panel-collapse collapse show");
                __builder.AddAttribute(284, "role", "tabpanel");
                __builder.AddAttribute(285, "aria-labelledby", "headingThree");
                __builder.OpenElement(286, "div");
                __builder.AddAttribute(287, "class", "panel-body");
                __builder.OpenElement(288, "table");
                __builder.AddAttribute(289, "class", "table table-hover table-custom-col");
                __builder.AddAttribute(290, "style", "display: block; overflow-x: auto; white-space: nowrap;");
                __builder.AddMarkupContent(291, "<thead><tr style=\"text-align:center\"><th>Claim Detail Id</th>\r\n                                            <th>Service Date From</th>\r\n                                            <th>Service Date To</th>\r\n                                            <th>Revenue Code</th>\r\n                                            <th>Procedure Qualifier</th>\r\n                                            <th>Procedure Code</th>\r\n                                            <th>Amount</th>\r\n                                            <th>Quantity</th></tr></thead>\r\n                                    ");
                __builder.OpenElement(292, "tbody");
                // One row per detail line of the selected record.
                foreach (var cd in selectedClaimDetails)
                {
                    __builder.OpenElement(293, "tr");
                    __builder.AddAttribute(294, "style", "text-align:center");
                    __builder.OpenElement(295, "td");
                    __builder.AddAttribute(296, "scope", "row");
                    __builder.AddAttribute(297, "style", "font-weight:bold");
                    __builder.AddContent(298, cd?.Id);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(299, "\r\n                                                ");
                    __builder.OpenElement(300, "td");
                    // Missing dates give empty cells.
                    __builder.AddContent(301, cd.ServiceDateFrom.HasValue ? cd?.ServiceDateFrom.Value.ToShortDateString() : "");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(302, "\r\n                                                ");
                    __builder.OpenElement(303, "td");
                    __builder.AddContent(304, cd.ServiceDateTo.HasValue ? cd?.ServiceDateTo.Value.ToShortDateString() : "");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(305, "\r\n                                                ");
                    __builder.OpenElement(306, "td");
                    __builder.AddAttribute(307, "class", "CellWithComment");
                    __builder.OpenElement(308, "button");
                    __builder.AddAttribute(309, "class", "btn btn-link");
                    // The revenue button opens the popup with the revenue code type. An empty code
                    // returns early in GetProcedurePopup.
                    __builder.AddAttribute(310, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GetProcedurePopup(cd?.RevenueCode, CodeType.Revenue)));
                    __builder.AddContent(311, cd?.RevenueCode);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(312, "\r\n                                                    ");
                    __builder.OpenElement(313, "span");
                    __builder.AddAttribute(314, "class", "CellComment");
                    // Empty or null revenue codes show the fallback text directly, without a
                    // lookup.
                    __builder.AddContent(315, string.IsNullOrEmpty(cd?.RevenueCode) ? "Found No Description" : RevenueDescription(cd?.RevenueCode));
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(316, "\r\n                                                ");
                    __builder.OpenElement(317, "td");
                    // Same qualifier-and-description text as in the statistics table.
                    __builder.AddContent(318, ShortCodeDescription(cd?.ProcedureQual, cd?.ProcedureCode, cd?.RevenueCode));
                    __builder.CloseElement();
                    __builder.AddMarkupContent(319, "\r\n                                                ");
                    __builder.OpenElement(320, "td");
                    __builder.AddAttribute(321, "class", "CellWithComment");
                    __builder.OpenElement(322, "button");
                    __builder.AddAttribute(323, "class", "btn btn-link");
                    __builder.AddAttribute(324, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GetProcedurePopup(cd?.ProcedureCode, CodeType.Procedure)));
                    __builder.AddContent(325, cd?.ProcedureCode);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(326, "\r\n                                                    ");
                    __builder.OpenElement(327, "span");
                    __builder.AddAttribute(328, "class", "CellComment");
                    // Hover text for the procedure code appears only when the qualifier is a
                    // procedure qualifier.
                    __builder.AddContent(329, IsProcedureQualifier(cd?.ProcedureQual) ? ProcedureDescription(cd?.ProcedureCode) : "");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(330, "\r\n                                                ");
                    __builder.OpenElement(331, "td");
                    // A missing amount leaves the cell empty here, unlike the "$0" in the records
                    // table.
                    __builder.AddContent(332, cd.Amount.HasValue ? cd?.Amount.Value.ToString("C", Currency.Settings) : "");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(333, "\r\n                                                ");
                    __builder.OpenElement(334, "td");
                    __builder.AddContent(335, cd?.Quantity);
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }

            // Closes, in reverse order, the accordion, the content block, the x_panel and the
            // outer column div opened for the heading.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
