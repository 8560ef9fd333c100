/*
 * Page for one claim number and an optional claim id: the user picks one claim record, one payer
 * and one trading partner, then sends a claim status request built from them. Data loads through
 * IHipaaQuery after the first render into claim-scoped and all-records lists. The render helpers
 * draw three panels whose row clicks set the selected claim, payer and partner. The add and edit
 * buttons open a shared payer/partner popup, whose callback writes the saved record back into both
 * lists. ValidateSubmit checks required fields, then SubmitRequest sends the request off the UI
 * thread and opens the request log for it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ReportBuilderTool.Data.Models;

using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.ClaimMaster.ClaimMasterPrint;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Components.FormsInputs;
using ReportBuilderTool.Pages.TradingPartnerComponents;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.ClaimStatusServices;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Route = Microsoft.AspNetCore.Components.RouteAttribute;
namespace ReportBuilderTool.Pages.ClaimStatus
{
    /// <summary>
    /// ClaimNo is required and ClaimId is optional; when ClaimId is omitted, the first loaded claim
    /// record becomes the selection after the first render.
    /// </summary>
    [@Route("/CS/sendclaimstatusrequest/{ClaimNo}/{ClaimId?}")]
    public class SendClaimStatusRequest : ComponentBase, IDisposable
    {
        #region Injections
        /// <summary>
        /// Busy overlay with a message; callers pair Show with Hide once the awaited work ends.
        /// </summary>
        [Inject]
        public LoaderStateService _loaderService { get; set; }
        /// <summary>
        /// Writable claim status settings, passed whole to SendRequest.SendSingleRequest; an err
        /// result of "Wrong Directory" leads the user to the settings page.
        /// </summary>
        [Inject]
        private IWritableOptions<ClaimStatusOptions> _csSettings { get; set; }
        /// <summary>
        /// Source of the claim records, the payers, the partners and the partner id list that
        /// SearchPartners filters.
        /// </summary>
        [Inject]
        public IHipaaQuery _hipaaQuery { get; set; }
        /// <summary>
        /// Error popup for failed loads and failed searches.
        /// </summary>
        [Inject]
        public PopUpService _popServices { get; set; }
        [Inject]
        public NavigationManager _navManager { get; set; }
        /// <summary>
        /// Confirmation popup configured by ShowPopup; its Callback runs the follow-up action,
        /// either opening an edit popup or navigating to settings.
        /// </summary>
        [Inject]
        private PopUpMessageService _popupMessage { get; set; }
        /// <summary>
        /// Starts as a plain instance and is replaced by the rendered FormPrinter through the
        /// reference capture in BuildRenderTree; ChangePopUp calls ShowPDF on the captured one.
        /// </summary>
        public FormPrinter FormPrinterRef = new FormPrinter();
        #endregion
        #region Parameters
        /// <summary>
        /// Replaced by the rendered popup through reference capture; AddOrEditPayer and
        /// AddOrEditPartner set its fields and call Show on it, and BuildRenderTree passes those
        /// same fields back to it as parameters.
        /// </summary>
        public AddPayerPartnerPopUp PopupRef { get; set; } = new AddPayerPartnerPopUp();
        [Parameter]
        public long? ClaimId { get; set; }
        [Parameter]
        public string ClaimNo { get; set; }
        /// <summary>
        /// Inner edit components that the popup reports through PartnerCallback and PayerCallback;
        /// the add/edit callbacks read the saved record from their _tradingPartner and _storedPayer
        /// fields.
        /// </summary>
        public TradingPartnerEdit PartnerRef { get; set; } = new TradingPartnerEdit();
        public PayerEdit PayerRef { get; set; } = new PayerEdit();
        #endregion
        #region Local Data Members
        /// <summary>
        /// Records for ClaimNo, loaded once after the first render; while null, the claims table
        /// shows its empty row.
        /// </summary>
        private List<EdiClaim> _claimRecords = null;
        /// <summary>
        /// The claim lists hold only the payers and partners referenced by the claim records; the
        /// all lists hold every record and are shown when the matching toggle is on.
        /// </summary>
        private List<CustomPayer> _claimPayers = null;
        private List<CustomPayer> _allPayers = null;
        private List<TradingPartner> _claimPartners = null;
        private List<TradingPartner> _allPartners = null;
        /// <summary>
        /// Claim whose id becomes the first value of the request; changed by clicking a row in the
        /// claims table.
        /// </summary>
        private long? _selectedClaimId = null;
        private CustomPayer _selectedPayer = null;
        private TradingPartner _selectedPartner = null;
        /// <summary>
        /// Search text for each panel; it filters only the all-records list, never the claim-scoped
        /// one.
        /// </summary>
        private string _PayersFilter = null;
        private string _PartnersFilter = null;
        /// <summary>
        /// Partner id strings loaded in OnInitialized and searched by SearchPartners.
        /// </summary>
        private List<string> _partnersIds = null;
        /// <summary>
        /// Toggle states: false shows the claim-scoped list, true shows all records filtered by the
        /// search text.
        /// </summary>
        private bool _allPayersChecked;
        private bool _allPartnersChecked;
        #endregion
        #region Cascading Parameters
        /// <summary>
        /// Cascading handler that receives every caught exception along with this component's type
        /// name.
        /// </summary>
        [CascadingParameter]
        private Components.ErrorHandling Error { get; set; }
        #endregion
        #region LifeCycle Section
        /// <summary>
        /// Runs before the first render and loads only the partner id list; a failure is reported
        /// through Error and not rethrown, so the page still renders.
        /// </summary>
        protected override void OnInitialized()
        {
            // With no ClaimId in the route this keeps the field null until OnAfterRenderAsync
            // picks a default.
            _selectedClaimId = ClaimId.HasValue ? ClaimId.Value : _selectedClaimId;

            try
            {
                _partnersIds = _hipaaQuery.GetAllPartnersAsStringLst();
                // A null result shows an error popup, but initialization goes on and the rest of
                // the page still loads.
                if (_partnersIds == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Partners IDs");
                }
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(SendClaimStatusRequest).ToString());
            }
           
        }
        /// <summary>
        /// Loading on the first render only lets the page appear at once with empty tables under
        /// the loader. The explicit StateHasChanged is needed because finishing OnAfterRenderAsync
        /// does not trigger another render by itself.
        /// </summary>
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender == true)
            {
                
                _loaderService.Show("Loading Claim Details");
                _claimRecords = await _hipaaQuery.GetClaimRecordsFullGraph(ClaimNo);
                // Example: for route /CS/sendclaimstatusrequest/ABC with records 12 and 15, the
                // selection is 12; for /ABC/15 it is 15, whatever the record order.
                _selectedClaimId = ClaimId ?? _claimRecords?.FirstOrDefault()?.Id;
                // Looks up the payer of every claim record; the first payer returned becomes the
                // default selection, and a null list leaves no selection, which hides the Send
                // button.
                _claimPayers = _hipaaQuery.GetPayers(_claimRecords?.Select(p => p.PayerId).ToList());
                _selectedPayer = _claimPayers?.FirstOrDefault();
                // Loaded separately from the claim payers, so an edit has to update both lists, as
                // the AddOrEditPayer callback does.
                _allPayers = _hipaaQuery.GetPayers();
                _claimPartners = _hipaaQuery.GetPartners(_claimRecords.Select(p => p.TradingPartnerId).ToList());
                _selectedPartner = _claimPartners?.FirstOrDefault();
                // The only partner query that is awaited; the others here are synchronous calls.
                _allPartners = await _hipaaQuery.GetTradingPartners();
                _loaderService.Hide();
                StateHasChanged();
            }
            
        }
        /// <summary>
        /// Cancels the shared token so that background work started with it and not yet running is
        /// abandoned, then releases the source.
        /// </summary>
        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }
        #endregion
        #region Popup section
        /// <summary>
        /// Fills the shared message service before showing it. Every caller here passes Confirme,
        /// with the callback as the action to run on confirmation.
        /// </summary>
        private void ShowPopup(string title, string message, EventCallback callback, ReportBuilderTool.Data.Enums.MessageModelType popupType)
        {
            
            _popupMessage.Title = title;
            _popupMessage.Message = message;
            _popupMessage.Callback = callback;
            _popupMessage.Show(popupType, _popupMessage.Message, _popupMessage.Title);

        }

        /// <summary>
        /// Opens the shared popup in payer mode. A null or empty payerId falls back to the PayerId
        /// of the selected claim record; for example, Add New Payer with claim 12 selected passes
        /// claim 12's PayerId. hitRequired becomes HitRequiredCaution and is true only when called
        /// from ValidateSubmit.
        /// </summary>
        private void AddOrEditPayer(bool edit = false, string payerId = null, bool hitRequired = false)
        {
            
            PopupRef.Id = !string.IsNullOrEmpty(payerId) ? payerId : _claimRecords.FirstOrDefault(c => c.Id == _selectedClaimId)?.PayerId;
            // Runs after the popup saves and takes the saved payer from PayerRef.
            PopupRef.Callback = EventCallback.Factory.Create(this, () =>
            {
                // A new payer is appended to both lists, so it shows in either toggle mode.
                if(!edit)
                {
                    _claimPayers.Add(PayerRef._storedPayer);
                    _allPayers.Add(PayerRef._storedPayer);
                }
                else
                {
                    // On edit, the claim-list entry with the same PayerId is swapped in place,
                    // which keeps its row position.
                    var buffer = _claimPayers.FirstOrDefault(p => p.PayerId == PayerRef._storedPayer.PayerId);
                    if(buffer != null)
                    {
                        _claimPayers[_claimPayers.IndexOf(buffer)] = PayerRef._storedPayer;
                    }
                    else
                    {
                        buffer = _allPayers.FirstOrDefault(p => p.PayerId == PayerRef._storedPayer.PayerId);
                    }
                    // The all-payers list is updated on its own; if no entry matches, nothing is
                    // added there.
                    var payerIndex = _allPayers.FindIndex(p => p.PayerId == PayerRef._storedPayer.PayerId);
                    if (payerIndex >= 0)
                    {
                        _allPayers[payerIndex] = PayerRef._storedPayer;
                    }
                }
                // The selection points at the saved object, so a later Send uses the edited
                // fields; row highlighting matches by PayerId, so the edited row stays
                // highlighted.
                _selectedPayer = PayerRef._storedPayer;
                PopupRef.ClosePopup();
            });
            PopupRef.PayerPopup = true;
            PopupRef.NewRecord = !edit;
            PopupRef.HitRequiredCaution = hitRequired;
            PopupRef.Show();
        }
        /// <summary>
        /// Partner version of AddOrEditPayer: PayerPopup false puts the popup in partner mode, and
        /// the fallback id is the selected claim's TradingPartnerId.
        /// </summary>
        private void AddOrEditPartner(bool edit = false, string partnerId = null, bool hitRequired = false)
        {
            PopupRef.Id = !string.IsNullOrEmpty(partnerId) ? partnerId : _claimRecords.FirstOrDefault(c => c.Id == _selectedClaimId)?.TradingPartnerId;
            PopupRef.Callback = EventCallback.Factory.Create(this, () =>
            {
                // A new partner goes into both lists so it is listed in either toggle mode.
                if (!edit)
                {
                    _claimPartners.Add(PartnerRef._tradingPartner);
                    _allPartners.Add(PartnerRef._tradingPartner);
                }
                else
                {
                    // On edit, the claim-list entry with the same TradingPartnerId is replaced in
                    // place.
                    var buffer = _claimPartners.FirstOrDefault(p => p.TradingPartnerId == PartnerRef._tradingPartner.TradingPartnerId);
                    if (buffer != null)
                    {
                        _claimPartners[_claimPartners.IndexOf(buffer)] = PartnerRef._tradingPartner;
                    }
                    else
                    {
                        buffer = _allPartners.FirstOrDefault(p => p.TradingPartnerId == PartnerRef._tradingPartner.TradingPartnerId);
                    }
                    // The all-partners list is updated separately; an id missing from it is left
                    // absent.
                    var partnerIndex = _allPartners.FindIndex(p => p.TradingPartnerId == PartnerRef._tradingPartner.TradingPartnerId);
                    if (partnerIndex >= 0)
                    {
                        _allPartners[partnerIndex] = PartnerRef._tradingPartner;
                    }
                }
                // Selects the saved partner so ValidateSubmit sees the edited
                // TradingPartnerIdQual.
                _selectedPartner = PartnerRef._tradingPartner;
                PopupRef.ClosePopup();
            });
            PopupRef.PayerPopup = false;
            PopupRef.NewRecord = !edit;
            PopupRef.HitRequiredCaution = hitRequired;
            PopupRef.Show();
        }
        #endregion
        #region Search Section
        /// <summary>
        /// Result of the latest search; cleared and replaced on each call.
        /// </summary>
        private List<string> _searchRes = new List<string>();
        /// <summary>
        /// Token for the Task.Run calls in this component; it is cancelled only in Dispose.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        /// <summary>
        /// Case-insensitive substring match over the partner ids on the thread pool; for example,
        /// "ab" matches "XAB1" and "ab2". If _partnersIds is null, the Where call throws, which
        /// lands in the catch and yields an empty list.
        /// </summary>
        private async Task<IEnumerable<string>> SearchPartners(string text)
        {
            _searchRes.Clear();
            try
            {
                _searchRes = await Task.Run(() =>
                {
                    return _partnersIds
                    .Where(i => i.ToLower().Contains(text.ToLower()))
                    .ToList();
                }, _cts.Token);
                if (_searchRes == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Result Search");
                }
                return _searchRes;
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(SendClaimStatusRequest).ToString());
                return new List<string>();
            }
            
        }
        #endregion
        #region Trigger Events
        /// <summary>
        /// Id is a claim id turned into a string by the claims table button; it is parsed back to a
        /// long and printed as a ClaimMaster form behind the loader.
        /// </summary>
        private async Task ChangePopUp (string Id)
        {
            _loaderService.Show("Printing the form");
            await FormPrinterRef.ShowPDF(
            Int64.Parse(Id), ReportBuilderTool.Services.Enums.Product.ClaimMaster);
            _loaderService.Hide();
        }
        /// <summary>
        /// Needs a non-null selected partner and payer, which the Send button's render condition
        /// ensures. The partner is checked first, so a record missing both shows only the partner
        /// popup. Confirming opens the matching edit popup with the required-field caution on. It
        /// is declared async void, so the click handler does not await it; SubmitRequest catches
        /// its own exceptions.
        /// </summary>
        private async void ValidateSubmit()
        {
            if(string.IsNullOrEmpty(_selectedPartner.TradingPartnerIdQual))
            {
                ShowPopup("Required Partner Column Missing", "Selected Partner is missing Required column TradingPartnerIdQual, Please add it before submitting the request", EventCallback.Factory.Create(this, () => AddOrEditPartner(true, _selectedPartner.TradingPartnerId, true)), ReportBuilderTool.Data.Enums.MessageModelType.Confirme);
            }
            else if (string.IsNullOrEmpty(_selectedPayer.PayerIdqual) || string.IsNullOrEmpty(_selectedPayer.PayerName) || string.IsNullOrEmpty(_selectedPayer.PayerId))
            {
                ShowPopup("Required Payer Columns Missing", "Selected Payer is missing Required columns, Please add them before submitting the request", EventCallback.Factory.Create(this, () => AddOrEditPayer(true, _selectedPayer.PayerId, true)), ReportBuilderTool.Data.Enums.MessageModelType.Confirme);
            }
            else
            {
                await SubmitRequest();
            }

        }
        /// <summary>
        /// Sends one request and opens its log. The uppercase GUID transaction id goes both into
        /// the request and into the log URL, which ties the log page to this request.
        /// </summary>
        private async Task SubmitRequest()
        {
            try
            {
                string transactionId = Guid.NewGuid().ToString().ToUpper();
                _loaderService.Show("Sending Request");
                (string pmode, string err) result = (null, null);
                await Task.Run(() =>
                {
                    // The values go by position in this order: claim id, partner id qualifier,
                    // partner id, "PR", payer name, payer id qualifier, payer id, transaction id.
                    // The order must stay in step with SendSingleRequest.
                    result = SendRequest.SendSingleRequest(_csSettings, new string[] {
                _selectedClaimId.ToString(),
                _selectedPartner.TradingPartnerIdQual,
                _selectedPartner.TradingPartnerId,
                "PR",
                _selectedPayer.PayerName,
                _selectedPayer.PayerIdqual,
                _selectedPayer.PayerId,
                transactionId
                });
                }, _cts.Token);
                
                _loaderService.Hide();
                // Only this exact err string is handled; any other err value, and pmode, is not
                // inspected, and the flow goes on to the log page.
                if (result.err == "Wrong Directory")
                {
                    ShowPopup("Claim Status App Missing", "Please add Claim Status Checker App Directory before submitting the request", EventCallback.Factory.Create(this, () => _navManager.NavigateTo("/settings", false)), ReportBuilderTool.Data.Enums.MessageModelType.Confirme);
                    return;
                }
                // forceLoad false keeps navigation inside the running app.
                _navManager.NavigateTo("/CS/requestlog/" + transactionId, false);
            }
            catch(Exception ex)
            {
                // Hides the loader here as well, because an exception skips the Hide after the
                // await.
                _loaderService.Hide();
                Error.ProcessError(ex, typeof(SendClaimStatusRequest).ToString());
            }
            
        }
        #endregion
        #region Render Section
        /// <summary>
        /// A null date gives an empty cell; a value uses the current culture's short date format.
        /// </summary>
        private static string ShortDate(DateTime? date)
        {
            return date.HasValue ? date.Value.ToShortDateString() : "";
        }

        /// <summary>
        /// Uses two sequence numbers, sequence and sequence + 1, so callers step by 2: 25, 27, …
        /// 59.
        /// </summary>
        private static void AddCell(RenderTreeBuilder builder, int sequence, object content)
        {
            builder.OpenElement(sequence, "td");
            builder.AddContent(sequence + 1, content);
            builder.CloseElement();
        }

        /// <summary>
        /// Uses sequence through sequence + 5 and appends ClaimNo after the text; for example, "No
        /// Claims Records Exist For Claim No. " followed by "ABC".
        /// </summary>
        private void AddEmptyRow(RenderTreeBuilder builder, int sequence, string colspan, string text)
        {
            builder.OpenElement(sequence, "tr");
            builder.OpenElement(sequence + 1, "td");
            builder.AddAttribute(sequence + 2, "colspan", colspan);
            builder.AddAttribute(sequence + 3, "style", "text-align:center;vertical-align: middle;");
            builder.AddContent(sequence + 4, text);
            builder.AddContent(sequence + 5, ClaimNo);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Each sequence number is a fixed literal for its place in the code, so the diff can match
        /// frames across renders. The panels render inside regions 30, 200 and 400, and each region
        /// restarts its own numbering, so the helpers' numbers never clash with the ones here.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-md-12");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "x_panel");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "x_title");
            builder.OpenElement(6, "h2");
            builder.AddContent(7, "Claim Status Request For Claim No: ");
            builder.AddContent(8, ClaimNo);
            builder.CloseElement();
            builder.AddMarkupContent(9, "<div class=\"clearfix\"></div>");
            builder.CloseElement();

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "x_content");

            builder.OpenComponent<AddPayerPartnerPopUp>(12);
            builder.AddAttribute(13, "PartnerRef", PartnerRef);
            builder.AddAttribute(14, "PayerRef", PayerRef);
            // Stores the popup's inner edit components so the add/edit callbacks can read the
            // saved record.
            builder.AddAttribute(15, "PartnerCallback", EventCallback.Factory.Create<TradingPartnerEdit>(this, e => PartnerRef = e));
            builder.AddAttribute(16, "PayerCallback", EventCallback.Factory.Create<PayerEdit>(this, e => PayerRef = e));
            // Passes on whichever callback AddOrEditPayer or AddOrEditPartner set most recently.
            builder.AddAttribute(17, "Callback", EventCallback.Factory.Create(this, PopupRef.Callback));
            builder.AddAttribute(18, "Id", PopupRef.Id);
            builder.AddAttribute(19, "PayerPopup", PopupRef.PayerPopup);
            builder.AddAttribute(20, "showdialog", PopupRef.showdialog);
            builder.AddAttribute(21, "NewRecord", PopupRef.NewRecord);
            // After each render, PopupRef points at the live popup instance.
            builder.AddComponentReferenceCapture(22, value => PopupRef = (AddPayerPartnerPopUp)value);
            builder.CloseComponent();
            builder.OpenComponent<FormPrinter>(23);
            builder.AddComponentReferenceCapture(24, value => FormPrinterRef = (FormPrinter)value);
            builder.CloseComponent();

            RenderClaimsPanel(builder, 30);
            RenderPayersPanel(builder, 200);
            RenderPartnersPanel(builder, 400);

            builder.OpenElement(600, "div");
            builder.AddAttribute(601, "class", "actionBar");
            // The button exists only when all three are selected, which keeps ValidateSubmit from
            // reading a null selection.
            if (_selectedClaimId.HasValue && _selectedPartner != null && _selectedPayer != null)
            {
                builder.OpenElement(602, "button");
                builder.AddAttribute(603, "type", "button");
                builder.AddAttribute(604, "class", "btn btn-success");
                builder.AddAttribute(605, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ValidateSubmit()));
                builder.AddContent(606, "Send Request");
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderClaimsPanel(RenderTreeBuilder builder, int region)
        {
            builder.OpenRegion(region);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "panel");
            builder.OpenElement(2, "h4");
            builder.AddAttribute(3, "class", "panel-title");
            builder.AddContent(4, "Claim No. ");
            builder.AddContent(5, ClaimNo);
            builder.AddContent(6, " Records");
            builder.CloseElement();
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "panel-collapse collapse show");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "panel-body");
            builder.OpenElement(11, "table");
            builder.AddAttribute(12, "class", "table table-hover");
            builder.AddAttribute(13, "style", "display: block; overflow-x: auto; ");
            builder.AddMarkupContent(14, "<thead><tr><th>Claim Id</th><th>EDI File Name</th><th>Transaction Date</th><th>Receive Date</th><th>Claim Type</th><th>Claim Frequency</th><th>Place Of Service</th><th>Service Date From</th><th>Service Date To</th><th>Admission Date</th><th>Medical Record Number</th><th>Payer Name</th><th>Payer Responsibility</th><th>Charged Amount</th><th>Subscriber Id</th><th>Patient Relationship Code</th><th>Patient FirstName</th><th>Patient LastName</th><th>Remark</th></tr></thead>");
            builder.OpenElement(15, "tbody");
            // A null or empty list gives a single row spanning all 19 columns.
            if (_claimRecords != null && _claimRecords.Any())
            {
                foreach (var claim in _claimRecords)
                {
                    // The same sequence numbers repeat on each iteration, the usual pattern for
                    // loops in a render tree.
                    builder.OpenElement(16, "tr");
                    builder.AddAttribute(17, "class", (_selectedClaimId == claim.Id ? "selected-member" : "") + " accordion-toggle collapsed");
                    // Each iteration's closure captures its own claim, so a click selects that
                    // row's claim.
                    builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _selectedClaimId = claim.Id));
                    builder.OpenElement(19, "td");
                    builder.AddAttribute(20, "scope", "row");
                    builder.OpenElement(21, "button");
                    builder.AddAttribute(22, "class", "btn btn-link");
                    // The id button prints the form; no propagation is stopped, so the click also
                    // reaches the row handler and selects the claim.
                    builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangePopUp(claim.Id.ToString())));
                    builder.AddContent(24, claim.Id);
                    builder.CloseElement();
                    builder.CloseElement();
                    AddCell(builder, 25, claim.Filename);
                    AddCell(builder, 27, ShortDate(claim.TransactionDate));
                    AddCell(builder, 29, ShortDate(claim.ReceiveDate));
                    AddCell(builder, 31, claim.ClaimType);
                    AddCell(builder, 33, claim.ClaimFrequency);
                    AddCell(builder, 35, claim.PlaceOfService);
                    AddCell(builder, 37, ShortDate(claim.ServiceDateFrom));
                    AddCell(builder, 39, ShortDate(claim.ServiceDateTo));
                    AddCell(builder, 41, ShortDate(claim.AdmissionDate));
                    AddCell(builder, 43, claim.MedicalRecordNumber);
                    AddCell(builder, 45, claim.PayerName);
                    // Any value other than "P", including null, shows "Secondary".
                    AddCell(builder, 47, claim.PayerResponsibility == "P" ? "Primary" : "Secondary");
                    // Formatted as currency with Currency.Settings; a missing amount shows "$0".
                    AddCell(builder, 49, claim.Amount.HasValue ? claim.Amount.Value.ToString("C", Currency.Settings) : "$0");
                    AddCell(builder, 51, claim.SubscriberId);
                    AddCell(builder, 53, claim.PatientRelationship);
                    AddCell(builder, 55, claim.PatientFirst);
                    AddCell(builder, 57, claim.PatientLast);
                    AddCell(builder, 59, claim.Remark1);
                    builder.CloseElement();
                }
            }
            else
            {
                AddEmptyRow(builder, 61, "19", "No Claims Records Exist For Claim No. ");
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderPayersPanel(RenderTreeBuilder builder, int region)
        {
            builder.OpenRegion(region);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "panel");
            builder.OpenElement(2, "h4");
            builder.AddAttribute(3, "class", "panel-title");
            builder.AddContent(4, "Claim No. ");
            builder.AddContent(5, ClaimNo);
            builder.AddContent(6, " Payers");
            builder.CloseElement();
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "panel-collapse collapse show");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "panel-body");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "row");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "col-md-4");
            builder.OpenElement(15, "button");
            builder.AddAttribute(16, "class", "btn btn-success");
            builder.AddAttribute(17, "style", "float:left; align-content:end;");
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddOrEditPayer(false, null, false)));
            builder.AddAttribute(19, "title", "Add New Payer");
            builder.AddMarkupContent(20, "<i class=\"fa fa-plus\"></i>");
            builder.CloseElement();
            // The edit button appears only when a payer is selected, because the handler reads its
            // PayerId.
            if (_selectedPayer != null)
            {
                builder.OpenElement(21, "button");
                builder.AddAttribute(22, "class", "btn btn-success");
                builder.AddAttribute(23, "style", "float:left; align-content:end;");
                builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddOrEditPayer(true, _selectedPayer.PayerId, false)));
                builder.AddAttribute(25, "title", "Edit Payer");
                builder.AddMarkupContent(26, "<i class=\"fa fa-edit\"></i>");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "col-md-6 col-sm-6 item form-group");
            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "row");
            builder.OpenElement(31, "input");
            builder.AddAttribute(32, "class", "form-control col-md-12 col-sm-12");
            builder.AddAttribute(33, "type", "text");
            builder.AddAttribute(34, "placeholder", "Search");
            // value, the onchange binder and SetUpdatesAttributeName form a two-way binding; the
            // filter updates on the change event, not on each keystroke.
            builder.AddAttribute(35, "value", BindConverter.FormatValue(_PayersFilter));
            builder.AddAttribute(36, "onchange", EventCallback.Factory.CreateBinder(this, value => _PayersFilter = value, _PayersFilter));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(37, "div");
            builder.AddAttribute(38, "class", "col-md-2");
            builder.OpenComponent<BootstrapToggle>(39);
            // Flips between the claim payers and the filtered list of all payers.
            builder.AddAttribute(40, "OnValueToggle", EventCallback.Factory.Create<bool>(this, e => _allPayersChecked = e));
            builder.AddAttribute(41, "ToggleVal", _allPayersChecked);
            builder.AddAttribute(42, "OnName", "All Payers");
            builder.AddAttribute(43, "OffName", "Claim Payers");
            builder.AddAttribute(44, "OnStyle", "primary");
            builder.AddAttribute(45, "OffStyle", "secondary");
            builder.AddAttribute(46, "Width", "80%");
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(47, "table");
            builder.AddAttribute(48, "id", "PayerTable");
            builder.AddAttribute(49, "class", "table table-hover");
            builder.AddAttribute(50, "style", "display: block; overflow-x: auto; max-height: 225px;");
            builder.AddMarkupContent(51, "<thead><tr><th>Payer Id</th><th>Name</th><th>Id Qual</th><th>Entity Id</th><th>Naic. Code</th></tr></thead>");
            builder.OpenElement(52, "tbody");
            IEnumerable<CustomPayer> payers = null;
            // With the toggle off, the claim payers are shown and the search text is ignored. With
            // it on, for example, filter "med" keeps payers whose PayerId or PayerName contains
            // "med" in any case; a null name fails the == true test.
            if (_claimPayers != null && _claimPayers.Any() && !_allPayersChecked)
            {
                payers = _claimPayers;
            }
            else if (_allPayers != null && _allPayers.Any() && _allPayersChecked)
            {
                payers = _allPayers.Where(p => string.IsNullOrEmpty(_PayersFilter)
                    || p.PayerId.ToLower().Contains(_PayersFilter.ToLower())
                    || p.PayerName?.ToLower().Contains(_PayersFilter.ToLower()) == true);
            }
            // payers stays null when the chosen list is null or empty, so toggle off with no claim
            // payers shows the empty row even if other payers exist.
            if (payers != null)
            {
                foreach (var payer in payers)
                {
                    builder.OpenElement(53, "tr");
                    builder.AddAttribute(54, "class", (_selectedPayer?.PayerId == payer.PayerId ? "selected-member" : "") + " accordion-toggle collapsed");
                    // In All Payers mode this can select a payer that no claim record references.
                    builder.AddAttribute(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _selectedPayer = payer));
                    AddCell(builder, 56, payer.PayerId);
                    AddCell(builder, 58, payer.PayerName);
                    AddCell(builder, 60, payer.PayerIdqual);
                    AddCell(builder, 62, payer.PayerEntityId);
                    AddCell(builder, 64, payer.Naiccode);
                    builder.CloseElement();
                }
            }
            else
            {
                AddEmptyRow(builder, 66, "11", "No Payers Records Exist For Claim No. ");
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Same layout and rules as RenderPayersPanel, using partner columns; the search matches
        /// TradingPartnerId or Name.
        /// </summary>
        private void RenderPartnersPanel(RenderTreeBuilder builder, int region)
        {
            builder.OpenRegion(region);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "panel");
            builder.OpenElement(2, "h4");
            builder.AddAttribute(3, "class", "panel-title");
            builder.AddContent(4, "Claim No. ");
            builder.AddContent(5, ClaimNo);
            builder.AddContent(6, " Partners");
            builder.CloseElement();
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "panel-collapse collapse show");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "panel-body");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "row");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "col-md-4");
            builder.OpenElement(15, "button");
            builder.AddAttribute(16, "class", "btn btn-success");
            builder.AddAttribute(17, "style", "float:left; align-content:end;");
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddOrEditPartner(false, null, false)));
            builder.AddAttribute(19, "title", "Add New Partner");
            builder.AddMarkupContent(20, "<i class=\"fa fa-plus\"></i>");
            builder.CloseElement();
            if (_selectedPartner != null)
            {
                builder.OpenElement(21, "button");
                builder.AddAttribute(22, "class", "btn btn-success");
                builder.AddAttribute(23, "style", "float:left; align-content:end;");
                builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddOrEditPartner(true, _selectedPartner.TradingPartnerId, false)));
                builder.AddAttribute(25, "title", "Edit Partner");
                builder.AddMarkupContent(26, "<i class=\"fa fa-edit\"></i>");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "col-md-6 col-sm-6 item form-group");
            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "row");
            builder.OpenElement(31, "input");
            builder.AddAttribute(32, "class", "form-control col-md-12 col-sm-12");
            builder.AddAttribute(33, "type", "text");
            builder.AddAttribute(34, "placeholder", "Search");
            builder.AddAttribute(35, "value", BindConverter.FormatValue(_PartnersFilter));
            builder.AddAttribute(36, "onchange", EventCallback.Factory.CreateBinder(this, value => _PartnersFilter = value, _PartnersFilter));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(37, "div");
            builder.AddAttribute(38, "class", "col-md-2");
            builder.OpenComponent<BootstrapToggle>(39);
            builder.AddAttribute(40, "OnValueToggle", EventCallback.Factory.Create<bool>(this, e => _allPartnersChecked = e));
            builder.AddAttribute(41, "ToggleVal", _allPartnersChecked);
            builder.AddAttribute(42, "OnName", "All Partner");
            builder.AddAttribute(43, "OffName", "Claim Partner");
            builder.AddAttribute(44, "OnStyle", "primary");
            builder.AddAttribute(45, "OffStyle", "secondary");
            builder.AddAttribute(46, "Width", "80%");
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(47, "table");
            builder.AddAttribute(48, "class", "table table-hover");
            builder.AddAttribute(49, "style", "display: block; overflow-x: auto; max-height: 225px; ");
            builder.AddMarkupContent(50, "<thead><tr><th>Partner Id</th><th>Id Qualifier</th><th>ETIN</th><th>Name</th><th>Phone</th><th>Sender Code</th><th>Receiver Code</th><th>Send Method</th><th>Status</th><th>Type</th></tr></thead>");
            builder.OpenElement(51, "tbody");
            IEnumerable<TradingPartner> partners = null;
            // Claim partners are shown unfiltered with the toggle off; the all-partners list is
            // filtered only with the toggle on.
            if (_claimPartners != null && _claimPartners.Any() && !_allPartnersChecked)
            {
                partners = _claimPartners;
            }
            else if (_allPartners != null && _allPartners.Any() && _allPartnersChecked)
            {
                partners = _allPartners.Where(p => string.IsNullOrEmpty(_PartnersFilter)
                    || p.TradingPartnerId.ToLower().Contains(_PartnersFilter.ToLower())
                    || p.Name?.ToLower().Contains(_PartnersFilter.ToLower()) == true);
            }
            if (partners != null)
            {
                foreach (var partner in partners)
                {
                    builder.OpenElement(52, "tr");
                    builder.AddAttribute(53, "class", (_selectedPartner?.TradingPartnerId == partner.TradingPartnerId ? "selected-member" : "") + " accordion-toggle collapsed");
                    // Selecting a row replaces the partner whose TradingPartnerIdQual and
                    // TradingPartnerId go into the request.
                    builder.AddAttribute(54, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _selectedPartner = partner));
                    AddCell(builder, 55, partner.TradingPartnerId);
                    AddCell(builder, 57, partner.TradingPartnerIdQual);
                    AddCell(builder, 59, partner.Etinno);
                    AddCell(builder, 61, partner.Name);
                    AddCell(builder, 63, partner.Phone);
                    AddCell(builder, 65, partner.ApplicationSenderCode);
                    AddCell(builder, 67, partner.ApplicationReceiverCode);
                    AddCell(builder, 69, partner.SendMethod);
                    AddCell(builder, 71, partner.Status);
                    AddCell(builder, 73, partner.Type);
                    builder.CloseElement();
                }
            }
            else
            {
                // A fixed markup row spanning the 10 partner columns; unlike the other empty rows,
                // it does not append ClaimNo.
                builder.AddMarkupContent(75, "<tr><td colspan=\"10\" style=\"text-align:center;vertical-align: middle;\">No Partner Record Exist For this Payer</td></tr>");
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }
        #endregion
    }
}
