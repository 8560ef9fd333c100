/*
 * Razor page that shows the claim history of every member under one subscriber, keyed by the route
 * id. On first render it loads all member records through a query service taken from the
 * component's own service scope. It then calls ChangeMember to pick a member and build the table
 * rows, the calendar chart input, and the lists used for procedure, diagnosis, length-of-stay and
 * claims-per-member charts. PrepareDataTable and ListMemberClaimsToDownload apply the same search
 * and sort state from DataTableGeneric and both overwrite _tableContentCount. The cancellation
 * source is cancelled on disposal, so a pending GoBack interop call ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using ReportBuilderTool.Data.Database;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Pages.ClaimMaster.Charts;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Data.Enums;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Queries;

namespace ReportBuilderTool.Pages.ClaimMaster.PatientHistory
{
    [Route("/CM/patienthistory/{id}")]
    public partial class PatientHistory : OwningComponentBase
    {
        [Inject]
        private IJSRuntime _jsRuntime { get; set; }

        [Inject]
        private LoaderStateService _LoaderService { get; set; }

        [Inject]
        private PopUpService _PopUpService { get; set; }

        /// <summary>
        /// Not injected. OnAfterRenderAsync resolves it from ScopedServices, so it lives in this
        /// component's scope and stays null until the first render.
        /// </summary>
        private IReportBuilderQuery _query { get; set; }
      
        /// <summary>
        /// Holds the search column and string, sort column and direction, and paging values that
        /// both table methods read.
        /// </summary>
        public DataTableGeneric<ClaimTableModel> DataTableGeneric = new DataTableGeneric<ClaimTableModel>();
        public DataTableView<ClaimTableModel> PatientClaimTable = new DataTableView<ClaimTableModel>();
        
        [Parameter]
        public string Id { get; set; }

        [CascadingParameter]
        private ErrorHandling Error { get; set; }

        /// <summary>
        /// Every member record returned for the subscriber. The chart label and count lists are
        /// built from all of them, not just the selected member.
        /// </summary>
        private List<PatientData> _subscriberData = new List<PatientData>();
        private PatientData _patientData = new PatientData();
        /// <summary>
        /// Only _lengthOfStay has an explicit initializer, but all three are null until
        /// ChangeMember fills them with boxed raw values.
        /// </summary>
        private List<object> _mostFrequentProcedure, _mostFrequentDiagnose, _lengthOfStay = null;
        private List<object> _patientClaimY = new List<object>();
        private List<string> _patientClaimX = new List<string>();
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private string _currentMember;
        public CalenderChart CalenderChart = new CalenderChart();
        /// <summary>
        /// Number of the member's claims left after the search filter and before paging, so the
        /// table can report the total number of matches.
        /// </summary>
        private int _tableContentCount;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Shown on every render and hidden at the end. Each early return below hides it itself
            // so it is not left visible.
            _LoaderService.Show("Retrieving Subscriber Data, Please Wait!");
            _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();

            // Data is loaded only on the first render. Later renders only show and hide the
            // loader.
            if (firstRender)
            {
                try
                {
                    _subscriberData = await _query.GetPatientClaimHistory(Id);

                    // A null result is reported as an error and an empty list as information. Both
                    // stop before any member is selected.
                    if (_subscriberData == null)
                    {
                        _PopUpService.Show(PopupStateType.error, "An error occured during retrieving subscriber data, Please contact support team");
                        _LoaderService.Hide();
                        return;
                    }
                    if (!_subscriberData.Any())
                    {
                        _PopUpService.Show(PopupStateType.info, "No data found for the selected subscriber");
                        _LoaderService.Hide();
                        return;
                    }
                }
                catch (Exception exception)
                {
                    Error.ProcessError(exception, typeof(PatientHistory).ToString());
                    _LoaderService.Hide();
                    return;
                }

                // With a null id and isSubscriber true, ChangeMember picks the record whose
                // relationship code is "18".
                await ChangeMember(null, true);

                // Required because the data arrives after rendering. Without it the page would
                // keep showing the empty initial state.
                this.StateHasChanged();
            }

            _LoaderService.Hide();

        }

        private async Task ChangeMember(string id, bool isSubscriber = false)
        {
            try
            {
                // The subscriber is the first record with relationship "18". Any other member is
                // matched by Id. If neither matches, the first record is used, so an unknown id
                // still shows the first member.
                _patientData = (isSubscriber ? _subscriberData.FirstOrDefault(s => s.Relationship == "18") : _subscriberData.FirstOrDefault(s => s.Id == id)) ?? _subscriberData.FirstOrDefault();
                     
                if(_patientData == null)
                {
                    _PopUpService.Show(PopupStateType.error, "Couldn't Retrive Patient Data");
                }
                
                _currentMember = _patientData.Id;

                // Must run after _patientData is assigned, because it reads that member's claims.
                PrepareDataTable();

                CalenderChart.ClaimsReport = _patientData.ClaimsData;
                // The claims are assigned before initialization so the chart is rebuilt from the
                // newly selected member.
                CalenderChart.InitCalenderChart(resetValue: true);

                // Each claim's principal and other procedures are joined with commas and then
                // split. Principal "A" with other "B,C" gives A, B, C. An empty principal with
                // other "B" gives ",B", and the empty piece is dropped. Duplicates are kept, so a
                // code appears once per occurrence.
                _mostFrequentProcedure = _patientData.ClaimsData.Select(c => (!string.IsNullOrEmpty(c.PrincipalProcedure) ? c.PrincipalProcedure : "") + (!string.IsNullOrEmpty(c.OtherProcedure) ? "," + c.OtherProcedure : "")).
                    SelectMany(p => p.Split(",")).Where(pc => !string.IsNullOrEmpty(pc)).Cast<object>().ToList();

                // Same joining, splitting and empty-dropping rule as for procedures, applied to
                // diagnoses.
                _mostFrequentDiagnose = _patientData.ClaimsData.Select(c => (!string.IsNullOrEmpty(c.PrincipalDiagnosis) ? c.PrincipalDiagnosis : "") + (!string.IsNullOrEmpty(c.OtherDiagnosis) ? "," + c.OtherDiagnosis : "")).
                    SelectMany(p => p.Split(",")).Where(pc => !string.IsNullOrEmpty(pc)).Cast<object>().ToList(); 

                // Only claims that have a length of stay contribute a value.
                _lengthOfStay = _patientData.ClaimsData.Select(c => c.LengthOfStay).Where(c => c.HasValue).Cast<object>().ToList();

                // One label per member in _subscriberData order. A member with first name X and
                // patient type Y gives "X(Y)".
                _patientClaimX = _subscriberData.Select(m => m.PersonalData.FirstName + "(" + m.PatientType  + ")").ToList();

                if (_patientClaimX == null)
                {
                    _PopUpService.Show(PopupStateType.error, "Couldn't Retrive PatientClaimX");
                }
                if (_patientClaimX != null && !_patientClaimX.Any())
                {
                    _PopUpService.Show(PopupStateType.info, "there is no PatientClaimX Data");
                }


                // Claim count per member, in the same order as _patientClaimX, so each label pairs
                // with the count at the same position.
                _patientClaimY = _subscriberData.Select(m => m.ClaimsData.Count).Cast<object>().ToList();

                if (_patientClaimY == null)
                {
                    _PopUpService.Show(PopupStateType.error, "Couldn't Retrive PatientClaimY");
                }
                if (_patientClaimY != null && !_patientClaimY.Any())
                {
                    _PopUpService.Show(PopupStateType.info, "there is no PatientClaimY Data");
                }
            }
            catch (Exception exception)
            {
                Error.ProcessError(exception, typeof(PatientHistory).ToString());
            }
        }

        private void PrepareDataTable()
        {
            // With no member or no claims, the table built earlier is left unchanged.
            if (_patientData?.ClaimsData == null)
            {
                return;
            }
            
            List<ClaimsView> claims = _patientData.ClaimsData;
          
            // Filters only when both a search column and a search string are set. The column is
            // found by property name through reflection, and claims whose value is null are
            // dropped. A property of type DateTime must equal the parsed search string exactly,
            // and a string that cannot be parsed throws into ChangeMember's handler. Any other
            // type, including a nullable DateTime, is matched case-insensitively as a substring of
            // its text.
            if (!string.IsNullOrEmpty(DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(DataTableGeneric.SearchString))
            {
                claims = claims.Where(i => typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i, null) != null)
                    .Where(i => typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).PropertyType == typeof(DateTime) ?
                    (DateTime)typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i, null)
                    == Convert.ToDateTime(DataTableGeneric.SearchString) :
                    typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i, null).ToString().ToLower().Contains(DataTableGeneric.SearchString.ToLower())).ToList();
            }

            _tableContentCount = claims.Count;

            // Sorts by the named property, or by FirstName when no sort column is set. In
            // server-side mode it skips TakeFrom rows and takes RowCount, where 0 means all of the
            // member's claims. Otherwise it takes the first 100. For example, TakeFrom 20 with
            // RowCount 10 yields rows 21 to 30.
            claims = DataTableGeneric.SortDesc ? claims.OrderByDescending(i => DataTableGeneric.CurrentSortCol == null ?
            i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0)
              .Take(DataTableGeneric.SSTable ? DataTableGeneric.RowCount == 0 ? _patientData.ClaimsData.Count() : DataTableGeneric.RowCount : 100).ToList() :
              claims.OrderBy(i => DataTableGeneric.CurrentSortCol == null ?
            i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0)
              .Take(DataTableGeneric.SSTable ? DataTableGeneric.RowCount == 0 ? _patientData.ClaimsData.Count() : DataTableGeneric.RowCount : 100).ToList();

            PatientClaimTable = TableCreator.GetClaimTable(claims);
        }

        /// <summary>
        /// Applies the same filter and sort as PrepareDataTable, but the caller chooses the slice,
        /// and the result is returned as rows instead of being stored. Returns null when no member
        /// or claims are loaded.
        /// </summary>
        public async Task<ClaimTableModel[]> ListMemberClaimsToDownload(int from, int count)
        {
            if (_patientData?.ClaimsData == null)
            {
                return null;
            }

            List<ClaimsView> claims = _patientData.ClaimsData;

            // The filtering and sorting run on a thread-pool thread. _tableContentCount is still
            // overwritten there with the filtered total.
            await Task.Run(() =>
            {
                if (!string.IsNullOrEmpty(DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(DataTableGeneric.SearchString))
                {
                    claims = claims.Where(i => typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i, null) != null)
                        .Where(i => typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).PropertyType == typeof(DateTime) ?
                        (DateTime)typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i, null)
                        == Convert.ToDateTime(DataTableGeneric.SearchString) :
                        typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSearchCol).GetValue(i, null).ToString().ToLower().Contains(DataTableGeneric.SearchString.ToLower())).ToList();
                }

                _tableContentCount = claims.Count;

                claims = DataTableGeneric.SortDesc ? claims.OrderByDescending(i => DataTableGeneric.CurrentSortCol == null ?
                i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(from)
                  .Take(count).ToList() :
                  claims.OrderBy(i => DataTableGeneric.CurrentSortCol == null ?
                i.FirstName : typeof(ClaimsView).GetProperty(DataTableGeneric.CurrentSortCol).GetValue(i, null)).Skip(from)
                  .Take(count).ToList();
            });

            // A missing charged amount is shown as zero, formatted as currency with
            // Currency.Settings. Missing service dates become empty strings, and present dates use
            // the current culture's short date format.
            return claims.Select(d => new ClaimTableModel
            {
                ClaimNo = d.ClaimNo,
                Cancelled = d.Cancelled,
                PrimaryPayer = d.PrimaryPayer,
                ChargedAmount = (d.TotalChargedAmount ?? 0).ToString("C", Currency.Settings).ToString(),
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

        public async Task GoBack()
        {
            try
            {
                // Calls the page's JavaScript GoBack function. The token lets disposal cancel the
                // call if it is still pending.
                await _jsRuntime.InvokeVoidAsync("GoBack", _cts.Token);
            }
            catch (Exception exception)
            {
                Error.ProcessError(exception, typeof(PatientHistory).ToString());
            }
        }

        /// <summary>
        /// Cancels before disposing, so any call waiting on the token observes the cancellation.
        /// </summary>
        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }

        /// <summary>
        /// Runs the cleanup above only when disposing. It then calls the base, which disposes the
        /// component's service scope, including the service held in _query.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
