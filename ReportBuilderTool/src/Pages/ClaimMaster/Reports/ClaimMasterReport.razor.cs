/*
 * Runs a three-step wizard that builds a claims report: pick a claim type, set main filters, then
 * set extra filters. Each choice is gathered into one ClaimsReportFiltersViewModel.
 * GenerateReportTable turns the city, state and zip selections into zip codes and strips the
 * descriptions from the chosen codes. It then calls GetCMReportData, which queries a scoped
 * IReportBuilderQuery, keeps the full result in CMReportData, builds one table page with
 * PrepareDataTable and stores the result as the latest report. Opening with a fileName restores a
 * saved report's filters and rows instead. Step visibility lives in _steps, and button state lives
 * in CSS class strings that carry a " buttonDisabled" suffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.ClaimMaster.Lookup;
using ReportBuilderTool.Pages.ClaimMaster.MultiSelect;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Pages.Components.FormsInputs;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.LookUp;
using ReportBuilderTool.Services.Mappper;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using Newtonsoft.Json;

namespace ReportBuilderTool.Pages.ClaimMaster.Reports
{
    #nullable enable
    #pragma warning disable 1591

    public partial class ClaimMasterReport : OwningComponentBase
    {
        #nullable restore
        #pragma warning restore 1591

        #region Services

        [Inject]
        private ReportFileService _ReportFile { get; set; } = null!;

        [Inject]
        private LoaderStateService _LoaderService { get; set; } = null!;

        [Inject]
        private PopUpService _PopUpService { get; set; } = null!;

        [Inject]
        private IJSRuntime _jSRuntime { get; set; } = null!;
        
        /// <summary>
        /// Used both to search states, cities and zips for the pickers and to expand chosen cities
        /// and states into zip-code lists in GenerateReportTable.
        /// </summary>
        [Inject]
        private USMapper _mapperUS { get; set; } = null!;

        #endregion

        #region LookUps
      
        /// <summary>
        /// Popup lookups opened by the floating action buttons built in OnInitializedAsync; each
        /// button's handler calls Show and then sets the popup's Message.
        /// </summary>
        private PopUpLookUp _lookUpProc = new PopUpLookUp();
        private PopUpLookUp _lookUpDiag = new PopUpLookUp();
        private PopUpLookUp _lookUpRev = new PopUpLookUp();
        private PopUpLookUp _lookUpPatient = new PopUpLookUp();
        private PatientsLookUp _patientsLookUp = new PatientsLookUp();

        #endregion

        #region Properties

        /// <summary>
        /// Set by ShowPopup and cleared by Close.
        /// </summary>
        [Parameter]
        public bool showdialog { get; set; } = false;
        
        /// <summary>
        /// When non-empty, OnInitializedAsync loads the saved report with this name and
        /// GenerateReportTable re-snapshots the genders before querying.
        /// </summary>
        [Parameter] 
        public string? fileName { get; set; } = null;
        
        [Parameter]
        public CMAdvancedReport? SavedReport { get; set; } = null!;
        
        /// <summary>
        /// Every catch block in this class dereferences this with the null-forgiving operator, so
        /// an enclosing component must cascade it or error handling itself throws.
        /// </summary>
        [CascadingParameter] 
        private Components.ErrorHandling? Error { get; set; }
        
        /// <summary>
        /// SaveReport reads FileName from this popup and uses it both as the report's Name and as
        /// the file name, so it must be bound before SaveReport runs.
        /// </summary>
        public PopUpSaveFile? PopUpSaveFile { get; set; } = null!;
        
        /// <summary>
        /// Resolved from ScopedServices on each GetCMReportData call rather than injected, so the
        /// instance belongs to this component's own service scope.
        /// </summary>
        private IReportBuilderQuery _ReportBuilderQuery { get; set; } = null!;
        
        /// <summary>
        /// Cancelled and then disposed in Dispose().
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        private DotNetObjectReference<ClaimMasterReport>? dotNetReference;

        /// <summary>
        /// The multi-search components hold entries of the form code + LookUp.LookupDelimiter +
        /// description. The procedure and diagnosis ones are dereferenced without null checks in
        /// GenerateReportTable, so they must be bound before it runs; the revenue one is accessed
        /// with ?. and may be absent.
        /// </summary>
        private ProcedureMultiSearch _procedureMultiSearch = null!;
        private DiagnosisMultiSearch _DiagnosisMultiSearch = null!;
        private RevenueMultiSearch? _revenueMultiSearch;

        /// <summary>
        /// Each tuple holds an image path, a display label, the claim type and a one-character
        /// code, in that order.
        /// </summary>
        private readonly List<(string, string, ClaimTypeEnum, char)> _claimTypes = new List<(string, string, ClaimTypeEnum, char)>()
        {
            ("build/images/Doctors_Icon.png", "Doctors", ClaimTypeEnum.Professional, 'P'),
            ("build/images/Dental_Icon.png", "Dentists", ClaimTypeEnum.Dental, 'D'),
            ("build/images/Hospital_Icon.png", "Hospitals", ClaimTypeEnum.Institutional, 'I'),
        };

        /// <summary>
        /// The order matters: navigation treats the first non-hidden entry as the current step and
        /// moves by list index. Step 1 starts visible and usable. Steps 2 and 3 start hidden but
        /// are Optional, so Next may pass them without StepCompleted. Step 1 is required and must
        /// be Closed first.
        /// </summary>
        private readonly List<Step> _steps = new List<Step>
        {
            new() {Name = "step-1", Hidden = false, ClassName = "selected", CanUse = true, Closed = false, StepDescription = "Step 1 Select Claim Type"},
            new() {Name = "step-2", Hidden = true, ClassName = "disabled", CanUse = false, Closed = false, Optional = true, StepDescription = "Step 2 Select Main Filters"},
            new() {Name = "step-3", Hidden = true, ClassName = "disabled", CanUse = false, Closed = false, Optional = true, StepDescription = "Step 3 Etxra Filtering Options"},
        };

        private ClaimsReportFiltersViewModel _claimsReportFilters = new ClaimsReportFiltersViewModel();

        private int _currentTab = 1;

        /// <summary>
        /// _slider records which age input mode is active; _ageFrom and _ageTo default to 0 and 110
        /// and are updated by UpdateAgeFromTo, then read by SubmitAgeRange.
        /// </summary>
        private bool _slider = true;
        private int _ageFrom;
        private int _ageTo = 110;

        /// <summary>
        /// Raw picker selections. GenerateReportTable copies each non-empty one into the filter's
        /// dropdown field and expands it into ZipCodes; GetSavedReport restores them from a saved
        /// filter.
        /// </summary>
        private IList<string>? _selectedCities;
        private IList<string>? _selectedStates;
        private IList<string>? _selectedZips;

        /// <summary>
        /// Set to true by GenerateReportTable only when a query returns at least one row.
        /// </summary>
        public bool aftergenerate { get; set; } = false;

        /// <summary>
        /// Row count after the search filter but before paging, so it reflects every matching row
        /// rather than the page shown.
        /// </summary>
        private int TableContentCount = 0;

        /// <summary>
        /// Rebuilt by PrepareDataTable from the current page of rows.
        /// </summary>
        public DataTableView<ClaimTableModel> CMReportTable = new DataTableView<ClaimTableModel>();

        /// <summary>
        /// Holds the search column, search string, sort column, sort direction and paging values
        /// that PrepareDataTable and ListClaimsToDownload read; GenerateReportTable replaces it
        /// with a new instance, which resets all of them.
        /// </summary>
        public DataTableGeneric<ClaimTableModel> DataTableGeneric = new DataTableGeneric<ClaimTableModel>();

        /// <summary>
        /// The full, unpaged query result. GetCMReportData shows an error popup when the query
        /// leaves it null and an info popup when it is empty.
        /// </summary>
        private List<ClaimsView>? CMReportData = new List<ClaimsView>();

        private List<FloatingActionButton.ActionButtonOptions>? _ActionButton { get; set; }

        /// <summary>
        /// Button class strings for Next, Previous and Finish. A button counts as disabled when the
        /// string contains " buttonDisabled" with its leading space, which Contains and Replace
        /// depend on.
        /// </summary>
        private string? _nextClasses { get; set; } = null!;

        private string? _prevClasses { get; set; } = null!;

        private string? _finClasses { get; set; } = null!;

        /// <summary>
        /// Genders taken from a loaded report, used to tick the matching checkboxes through JS.
        /// </summary>
        private List<GenderEnum?>? _SelectedGendersFromSavedReport { get; set; } = null!;

        #endregion
        /// <summary>
        /// Keeps the loader visible for the whole setup. GetSavedReport catches its own exceptions,
        /// so Hide at the end is reached even when loading fails.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            this._LoaderService.Show("Retrieving Saved Report, Please wait");

            this._ActionButton = new List<FloatingActionButton.ActionButtonOptions>
            {
                new FloatingActionButton.ActionButtonOptions
                {
                    name = "LookUp Patient History",
                    iconClass = "fa fa-user",
                    onClick = () =>
                    {
                        this._lookUpPatient.Show();
                        this._lookUpPatient.Message = "LookUp Patient History by ID";
                    }
                },
                new FloatingActionButton.ActionButtonOptions()
                {
                    name = "Procedure Code LookUp",
                    iconClass = "fa fa-medkit",
                    onClick = () =>
                    {
                        this._lookUpProc.Show();
                        this._lookUpProc.Message = "Procedure Code LookUp";
                    }
                },
                new FloatingActionButton.ActionButtonOptions()
                {
                    name = "Diagnosis Code LookUp",
                    iconClass = "fa fa-stethoscope",
                    onClick = () =>
                    {
                        this._lookUpDiag.Show();
                        this._lookUpDiag.Message = "Diagnosis Code LookUp";
                    }
                },
                new FloatingActionButton.ActionButtonOptions()
                {
                    name = "Revenue Code LookUp",
                    iconClass = "fa fa-dollar",
                    onClick = () =>
                    {
                        this._lookUpRev.Show();
                        this._lookUpRev.Message = "Revenue Code LookUp";
                    }
                }
            };

            // A saved report arrives with every filter filled in. All steps are therefore marked
            // Closed and usable, steps 2 and 3 are marked "done", and Next and Finish start
            // enabled so the user can move freely. A new report keeps both buttons disabled until
            // StepCompleted runs.
            if (!string.IsNullOrEmpty(this.fileName))
            {
                await this.GetSavedReport(this.fileName);
                this._nextClasses = "buttonNext btn btn-success";
                this._finClasses = "buttonFinish btn btn-default";
                // IndexOf skips the first step, so it keeps its "selected" class because it is
                // still the visible one.
                this._steps.ForEach(s =>
                {
                    if (this._steps.IndexOf(s) != 0)
                    {
                        s.ClassName = "done";
                    }

                    s.Closed = true;
                    s.CanUse = true;
                });
            }
            else
            {
                this._nextClasses = "buttonNext btn btn-success buttonDisabled";
                this._finClasses = "buttonFinish btn btn-default buttonDisabled";
            }

            // Previous always starts disabled because the wizard always opens on step 1.
            this._prevClasses = "buttonPrevious btn btn-primary buttonDisabled";

            this._LoaderService.Hide();
        }

        /// <summary>
        /// Saves the current filters and rows under the popup's file name. On failure the loader is
        /// hidden and the error is reported, and the early return skips the success popup.
        /// </summary>
        public async Task SaveReport()
        {
            this._LoaderService.Show("Saving your report, Please wait");
            var save = new CMAdvancedReport()
            {
                CreatedOn = DateTime.Now,
                Name = this.PopUpSaveFile!.FileName,
                FilterModel = this._claimsReportFilters,
                ReportViews = this.CMReportData
            };
            try
            {
                await this._ReportFile.SaveReport(save, this.PopUpSaveFile!.FileName);
            }
            catch (Exception e)
            {
                this._LoaderService.Hide();
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
                return;
            }
            this._LoaderService.Hide();
            this._PopUpService.Show(PopupStateType.success, "Your report has been saved");
        }

        public async Task GetSavedReport(string fileName)
        {
            try
            {
                // Each entry pairs a name (Item1), which is compared with fileName, with a value
                // (Item2) that is handed to RetrieveReport.
                var RetrieveNames = await this._ReportFile.RetrieveSavedReport();

                if (RetrieveNames == null)
                {
                    this._PopUpService.Show(PopupStateType.error, "Couldn't Retrive Saved Reports");
                    return;
                }

                // An empty list only shows an info popup; execution continues, FirstOrDefault
                // finds nothing, and RetrieveReport receives null.
                if (RetrieveNames != null && !RetrieveNames.Any())
                {
                    this._PopUpService.Show(PopupStateType.info, "there is no Data Saved");
                }

                var savedReport =
                    await this._ReportFile.RetrieveReport(RetrieveNames.FirstOrDefault(f => f.Item1 == fileName)?.Item2);

                if (savedReport == null)
                {
                    this._PopUpService.Show(PopupStateType.error, "Couldn't Retrive Saved Report");
                }

                if (savedReport != null)
                {
                    // The saved filter model object becomes the live one. Its code lists are then
                    // rewritten to the code + delimiter + description form the multi-search
                    // components use, so they show as preselected; empty lists become null. An
                    // exception in the DefaultDataOf* helpers ends up in the catch below and skips
                    // the rest of the restore.
                    this._claimsReportFilters = savedReport.FilterModel;

                    this._claimsReportFilters.ProcedureCodes = savedReport.FilterModel.ProcedureCodes != null &&
                                                               savedReport.FilterModel.ProcedureCodes.Any()
                        ? DefaultDataOfProcedure(savedReport.FilterModel.ProcedureCodes)
                        : null;

                    this._claimsReportFilters.DiagnoseCodes = savedReport.FilterModel.DiagnoseCodes != null &&
                                                              savedReport.FilterModel.DiagnoseCodes.Any()
                        ? DefaultDataOfDiagnose(savedReport.FilterModel.DiagnoseCodes)
                        : null;

                    this._claimsReportFilters.RevenueCodes = savedReport.FilterModel.RevenueCodes != null &&
                                                             savedReport.FilterModel.RevenueCodes.Any()
                        ? DefaultDataOfRevenue(savedReport.FilterModel.RevenueCodes)
                        : null;

                    this._selectedZips = savedReport.FilterModel.ZipDropdown;
                    this._selectedCities = savedReport.FilterModel.CityDropdown;
                    this._selectedStates = savedReport.FilterModel.StatesDropdown;
                    // Genders is emptied before the checkboxes are ticked through JS, and this
                    // loop adds nothing back. Because AddOrDeleteGender (the GenderChange
                    // callback) toggles, clearing first means a GenderChange call for a ticked box
                    // adds that gender instead of removing it.
                    this._SelectedGendersFromSavedReport = savedReport?.FilterModel?.Genders?.ToList();

                    if (this._SelectedGendersFromSavedReport != null && this._SelectedGendersFromSavedReport.Any())
                    {
                        this._claimsReportFilters.Genders.Clear();
                        var ListGenders = this._SelectedGendersFromSavedReport.ToList();

                        foreach (var gender in ListGenders)
                        {
                            if (gender == GenderEnum.Male){
                                await this._jSRuntime.InvokeVoidAsync("RetrieveSavedReportGenders", "MaleCheckbox");
                            }

                            if (gender == GenderEnum.Female){
                                await this._jSRuntime.InvokeVoidAsync("RetrieveSavedReportGenders", "FemaleCheckbox");
                            }

                            if (gender == GenderEnum.Unknown){
                                await this._jSRuntime.InvokeVoidAsync("RetrieveSavedReportGenders", "UnknownCheckbox");
                            }
                        }
                    }

                    // Saved rows are shown straight away through PrepareDataTable without querying
                    // the database again.
                    if (savedReport.ReportViews != null && savedReport.ReportViews.Any())
                    {
                        this.CMReportData = savedReport.ReportViews;
                        this.PrepareDataTable();
                    }
                }
            }
            catch (Exception e)
            {
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
            }
        }

        public void ShowPopup()
        {
            this.showdialog = true;
        }

        public void Close()
        {
            this.showdialog = false;
        }

        /// <summary>
        /// When disposing, this runs the public Dispose() to cancel the token source and release
        /// the JS object reference, then lets the base class dispose its service scope.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Dispose()
        {
            // Cancel runs before Dispose, because a CancellationTokenSource cannot be cancelled
            // once it is disposed.
            this._cts.Cancel();
            this._cts.Dispose();
            if (this.dotNetReference != null)
            {
                this.dotNetReference.Dispose();
            }
        }

        #region Navigation
        /// <summary>
        /// Hides currentStep and shows secondStep. byButton skips the CanUse check; Next and
        /// Previous always pass true. The buttons are then set from the target's index. For
        /// example, moving from step 1 to step 2 (index 1 of 3) takes the middle branch and enables
        /// both Previous and Next. Replace removes every occurrence of the suffix, so a suffix
        /// appended twice is still cleared in one call.
        /// </summary>
        private void ShowStep(Step currentStep, Step secondStep, bool byButton = false)
        {
            if (byButton || secondStep.CanUse)
            {
                currentStep.Hidden = true;
                currentStep.ClassName = "done";

                secondStep.Hidden = false;
                secondStep.ClassName = "selected";
                secondStep.CanUse = true;

                if (this._steps.IndexOf(secondStep) == this._steps.Count - 1)
                {
                    this._nextClasses += " buttonDisabled";
                    this._prevClasses = this._prevClasses.Replace(" buttonDisabled",string.Empty);
                }
                else if (this._steps.IndexOf(secondStep) == 0)
                {
                    this._prevClasses += " buttonDisabled";
                    this._nextClasses = this._nextClasses.Replace(" buttonDisabled",string.Empty);
                }
                else
                {
                    this._prevClasses = this._prevClasses.Replace(" buttonDisabled",string.Empty);
                    this._nextClasses = this._nextClasses.Replace(" buttonDisabled",string.Empty);
                }
            }
        }
        /// <summary>
        /// Flips the Next button between enabled and disabled by removing the suffix or appending
        /// it.
        /// </summary>
        private void ToggleNextEnable()
        {
            if (this._nextClasses.Contains(" buttonDisabled"))
            {
                this._nextClasses = this._nextClasses.Replace(" buttonDisabled",string.Empty);
            }
            else
            {
                this._nextClasses += " buttonDisabled";
            }
        }

        /// <summary>
        /// Nothing happens at the last step or while the current step is required and not Closed;
        /// on a new report, step 1 blocks Next until StepCompleted closes it. After moving, a
        /// required and unclosed target gets Next flipped, so ShowStep's enabling of Next is undone
        /// until that step is completed.
        /// </summary>
        private void Next()
        {
            var targetStep = this.GetTargetStep();
            if (targetStep.Item2 == null || (!targetStep.Item1.Closed && !targetStep.Item1.Optional)) return;
            this.ShowStep(targetStep.Item1, targetStep.Item2, true);
            if(!targetStep.Item2.Closed && !targetStep.Item2.Optional){
                this.ToggleNextEnable();
            }
        }

        /// <summary>
        /// Returns without change at the first step; otherwise it moves back one step and updates
        /// the buttons through ShowStep.
        /// </summary>
        private void Previous()
        {
            var targetStep = this.GetTargetStep(false);
            if (targetStep.Item2 == null) return;
            this.ShowStep(targetStep.Item1, targetStep.Item2, true);
        }

        /// <summary>
        /// Closes whichever step is visible and then advances. For example, after a claim type is
        /// chosen, step 1 becomes Closed, so Next no longer blocks, and it opens step 2 with both
        /// Previous and Next enabled. final also enables Finish.
        /// </summary>
        public void StepCompleted(bool final = false)
        {
            this._steps.FirstOrDefault(steps => !steps.Hidden)!.Closed = true;
            this.Next();
            if (final)
            {
                this._finClasses = this._finClasses!.Replace(" buttonDisabled", string.Empty);
            };
        }
        /// <summary>
        /// The current step is the first non-hidden one. The target is the neighbour in the chosen
        /// direction, or null at either end: from index 2, next gives null and previous gives index
        /// 1.
        /// </summary>
        private (Step, Step?) GetTargetStep(bool next = true)
        {
            var currentStep = this._steps.FirstOrDefault(steps => !steps.Hidden)!;
            return (
                currentStep: currentStep,
                targetStep: next ? this._steps.IndexOf(currentStep) == this._steps.Count - 1 ? null : this._steps[this._steps.IndexOf(currentStep) + 1] : this._steps.IndexOf(currentStep) == 0 ? null : this._steps[this._steps.IndexOf(currentStep) - 1]
            );
        }

        #endregion

        #region Filter Methods

        // Generate Table For Reporting
        private async Task GenerateReportTable()
        {
            // Clears the old table, its search, sort and paging state, and the previous rows, so a
            // new query always starts from the default view.
            this.CMReportTable = new DataTableView<ClaimTableModel>();
            this.DataTableGeneric = new DataTableGeneric<ClaimTableModel>();
            this.CMReportData = new List<ClaimsView>();
            try
            {
                //Calculate Zips From City and State Filters
                this._claimsReportFilters.ZipCodes?.Clear();
                // ZipCodes was cleared just above, so repeated generation does not pile up old
                // zips. Cities, states and explicit zips are added one after another with AddRange
                // and no de-duplication, so a zip reached through more than one selection appears
                // more than once. An empty selection leaves its dropdown field with its previous
                // value.
                if (this._selectedCities != null && this._selectedCities.Count > 0)
                {
                    this._claimsReportFilters.CityDropdown = this._selectedCities;
                    if (this._claimsReportFilters.ZipCodes == null)
                    {
                        this._claimsReportFilters.ZipCodes = new List<string>();
                    }
                    this._selectedCities.ToList().ForEach(c =>
                    {
                        this._claimsReportFilters.ZipCodes.AddRange(this._mapperUS.GetCityZips(c));
                    });
                }
                if (this._selectedStates != null && this._selectedStates.Count > 0)
                {
                    this._claimsReportFilters.StatesDropdown = this._selectedStates;
                    if (this._claimsReportFilters.ZipCodes == null)
                    {
                        this._claimsReportFilters.ZipCodes = new List<string>();
                    }
                    this._selectedStates.ToList().ForEach(s =>
                    {
                        this._claimsReportFilters.ZipCodes.AddRange(this._mapperUS.GetStateZips(s));
                    });
                }
                if (this._selectedZips != null && this._selectedZips.Count > 0)
                {
                    this._claimsReportFilters.ZipDropdown = this._selectedZips;
                    if (this._claimsReportFilters.ZipCodes == null)
                    {
                        this._claimsReportFilters.ZipCodes = new List<string>();
                    }
                    this._claimsReportFilters.ZipCodes.AddRange(this._selectedZips);
                }
                // For a loaded report, the gender snapshot is refreshed from the live filter so it
                // reflects checkbox changes made since loading.
                if (!string.IsNullOrEmpty(fileName))
                {
                    this._SelectedGendersFromSavedReport?.Clear();
                    this._SelectedGendersFromSavedReport = this._claimsReportFilters?.Genders?.ToList();
                }

                // Each selected entry is split on the delimiter and only the code before it is
                // kept, which undoes the form built by DefaultDataOfProcedure. A null SelectedData
                // leaves the filter list null.
                this._claimsReportFilters.ProcedureCodes =
                    this._procedureMultiSearch.SelectedData?.Select(p =>
                            p.Split(LookUp.LookupDelimiter)[0])
                        .ToList();

                this._claimsReportFilters.RevenueCodes =
                    this._revenueMultiSearch?.SelectedData?.Select(p =>
                            p.Split(LookUp.LookupDelimiter)[0])
                        .ToList();

                this._claimsReportFilters.DiagnoseCodes =
                    this._DiagnosisMultiSearch.SelectedData?.Select(p =>
                            p.Split(LookUp.LookupDelimiter)[0])
                        .ToList();

            }
            catch (Exception e)
            {
                // After this catch, execution still falls through to the query, using whatever
                // filter state was reached before the exception.
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
            }

            #region DataBase query for Extract Data

            await this.GetCMReportData(this._claimsReportFilters);

            #endregion

            if (this.CMReportData != null && this.CMReportData.Any())
            {
                this.aftergenerate = true;
            }
        }

        // Add Or Remove Gender From Filter
        [JSInvokable("GenderChange")]
        public void AddOrDeleteGender(string gender)
        {
            try
            {
                // Converts the checkbox's description text into a GenderEnum. A text that matches
                // no description ends in the catch below, and the list stays unchanged.
                var genderEnum = EnumReader.GetValueFromDescription<GenderEnum>(gender);
                // Genders holds nullable values, so FirstOrDefault returns null when the gender is
                // absent; HasValue therefore means present, and the call toggles the gender out or
                // in.
                if (this._claimsReportFilters.Genders.FirstOrDefault(g => g.Value == genderEnum).HasValue)
                {
                    this._claimsReportFilters.Genders.Remove(genderEnum);
                }
                else
                {
                    this._claimsReportFilters.Genders.Add(genderEnum);
                }
            }
            catch (Exception e)
            {
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
            }
        }

        // Update Age Method
        private void UpdateAge(string tagInput)
        {
            // Parses a comma-separated tag string: "30,45" becomes [30, 45]. A null input sets
            // Ages to null, and a part that is not an integer makes int.Parse throw, which is not
            // caught here.
            this._claimsReportFilters.Ages = tagInput?.Split(',')
                .Select(int.Parse)
                .ToList();
        }

        // Update Age Range Type
        private void UpdateAgeRangeType(bool toggleInput)
        {
            this._slider = toggleInput;
        }

        // Update Age From To
        private void UpdateAgeFromTo(int min,int max)
        {
            this._ageFrom = min;
            this._ageTo = max;
        }

        // Update Age Range For Filter
        private void SubmitAgeRange()
        {
            // A count above 14 means 15 ranges already exist, so the 16th is refused. An exact
            // duplicate of an existing from/to pair is also refused; otherwise both paths add the
            // same tuple.
            if (this._claimsReportFilters.AgesRange.Count > 14)
            {
                this._PopUpService.Show(PopupStateType.info, "you Can't Add More than 15 Ranges ");
                return;
            }

            if (this._claimsReportFilters.AgesRange.Count > 0)
            {
                if (this._claimsReportFilters.AgesRange.Any(item => (item.Item1 == this._ageFrom) && (item.Item2 == this._ageTo)))
                {
                    this._PopUpService.Show(PopupStateType.info, "this range Added Before");
                    return;
                }
                this._claimsReportFilters.AgesRange.Add(new ValueTuple<int,int>(this._ageFrom,this._ageTo));
                return;
            }

            this._claimsReportFilters.AgesRange.Add(new ValueTuple<int,int>(this._ageFrom,this._ageTo));
        }

        // Update Date Range For Filter
        private void SubmitDateRange(DateTime from,DateTime to)
        {
            // Appended without any duplicate or order check, so a from later than to is stored as
            // given.
            this._claimsReportFilters.DatesRange.Add(new (from,to));
        }

        // Update Date For Filter
        private void SubmitDate(DateTime date)
        {
            // Dates may contain the same day more than once.
            this._claimsReportFilters.Dates.Add(date);
        }
        #region LookUpSearchMethods


        /// <summary>
        /// Wraps the mapper's synchronous search in a completed task. A null result shows an error
        /// popup and an empty one shows an info popup; both are returned as they are. An exception
        /// is reported and turned into null.
        /// </summary>
        private async Task<IEnumerable<string>?> SearchState(string state)
        {
            try
            {
                var stateSearch = await Task.FromResult(this._mapperUS.SearchState(state));
                if (stateSearch == null)
                {
                    this._PopUpService.Show(PopupStateType.error,"Couldn't Retrive State Data");
                }

                if(stateSearch != null && !stateSearch.Any()){
                    this._PopUpService.Show(PopupStateType.info,"there is no State Data");
                }
                return stateSearch;
            }
            catch (Exception e)
            {
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
                return null;
            }

        }
        /// <summary>
        /// Same handling as SearchState, applied to the city search.
        /// </summary>
        private async Task<IEnumerable<string>?> SearchCity(string city)
        {
            try
            {
                var citySearch = await Task.FromResult(this._mapperUS.SearchCity(city));
                if (citySearch == null)
                {
                    this._PopUpService.Show(PopupStateType.error,"Couldn't Retrive City Data");
                }

                if(citySearch != null && !citySearch.Any()){
                    this._PopUpService.Show(PopupStateType.info,"there is no City Data");
                }
                return citySearch;
            }
            catch (Exception e)
            {
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
                return null;
            }

        }
        /// <summary>
        /// Same handling as SearchState, applied to the zip search.
        /// </summary>
        private async Task<IEnumerable<string>?> SearchZip(string zip)
        {
            try
            {
                var zipSearch = await Task.FromResult(this._mapperUS.SearchZip(zip));
                if (zipSearch == null)
                {
                    this._PopUpService.Show(PopupStateType.error,"Couldn't Retrive Zip Data");
                }

                if(zipSearch != null && !zipSearch.Any()){
                    this._PopUpService.Show(PopupStateType.info,"there is no Zip Data");
                }
                return zipSearch;
            }
            catch (Exception e)
            {
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
                return null;
            }

        }
        #endregion
        #endregion

        #region Get Saved Report DefaultValue
        /// <summary>
        /// Turns stored codes back into the code + LookUp.LookupDelimiter + description form the
        /// multi-search expects, reading each description from the LookUp table by code; it is the
        /// inverse of the split in GenerateReportTable.
        /// </summary>
        private List<string> DefaultDataOfProcedure(List<string> procedure)
        {
            return procedure.Select(p => p + LookUp.LookupDelimiter + LookUp.ProcedureCode[p]).ToList();
        }
        private List<string> DefaultDataOfDiagnose(List<string> diagnose)
        {
            return diagnose.Select(d => d + LookUp.LookupDelimiter + LookUp.DiagnosisCode[d]).ToList();
        }
        private List<string> DefaultDataOfRevenue(List<string> revenue)
        {
            return revenue.Select(r => r + LookUp.LookupDelimiter + LookUp.RevenueCode[r]).ToList();
        }
        #endregion
        #region DataBase Query in Report Builder

        /// <summary>
        /// Runs the database query with the loader shown. A non-empty result is rendered and also
        /// saved as "LatestReportGenerated". The loader is hidden before the null or empty popups
        /// appear. If the query throws, CMReportData keeps its previous value, which is the empty
        /// list GenerateReportTable set.
        /// </summary>
        private async Task GetCMReportData(ClaimsReportFiltersViewModel filters)
        {
            try
            {
                #region DataBase Query Logic

                this._LoaderService.Show("Generating Claim Master Report, Please wait");

                this._ReportBuilderQuery = this.ScopedServices.GetRequiredService<IReportBuilderQuery>();
                this.CMReportData = await this._ReportBuilderQuery.GetClaimsData(filters);

                #endregion
                if(this.CMReportData != null && this.CMReportData.Any()){
                    this.PrepareDataTable();
                    var save = new CMAdvancedReport()
                    {
                        CreatedOn = DateTime.Now,
                        Name = "LatestReportGenerated",
                        FilterModel = this._claimsReportFilters,
                        ReportViews = this.CMReportData
                    };
                    await this._ReportFile.SaveLatestReport(save);
                }
                this._LoaderService.Hide();
                if (this.CMReportData == null)
                {
                    this._PopUpService.Show(PopupStateType.error,"System has encountered an error, Please contact support representatives");
                }
                if (this.CMReportData != null && !this.CMReportData.Any())
                {
                    this._PopUpService.Show(PopupStateType.info, "No data found with the selected filtration");
                }
            }
            catch (Exception e)
            {
                this._LoaderService.Hide();
                Error!.ProcessError(e, typeof(ClaimMasterReport).ToString());
            }
        }
        /// <summary>
        /// Works only on the in-memory CMReportData: search, then count, then sort, then page, then
        /// build the table. With SSTable, rows are taken from TakeFrom; for example, TakeFrom 50
        /// and RowCount 25 gives rows 51 to 75, and RowCount 0 takes everything. Without SSTable,
        /// only the first 200 rows are shown.
        /// </summary>
        private void PrepareDataTable()
        {
            if (CMReportData != null && CMReportData.Any())
            {
                var claims = this.CMReportData;

                #region Query With Seach String

                // The search column is found by reflection on ClaimsView and rows where it is null
                // are dropped. Only properties typed exactly DateTime use date equality, and a
                // search string that is not a date throws there. Every other type, including
                // nullable dates, matches when its ToString text contains the search text,
                // ignoring case.
                if (!string.IsNullOrEmpty(this.DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(this.DataTableGeneric.SearchString))
                {
                    claims = claims.Where(i =>
                            typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!.GetValue(i, null) != null)
                        .Where(i =>
                            typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!.PropertyType ==
                            typeof(DateTime)
                                ? (DateTime)typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!
                                                    .GetValue(i, null) ==
                                Convert.ToDateTime(this.DataTableGeneric.SearchString)
                                : typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!
                                    .GetValue(i, null)!
                                    .ToString()!.ToLower()
                                    .Contains(this.DataTableGeneric.SearchString.ToLower()))
                        .ToList();
                }
                #endregion

                // Counted before Skip and Take so the pager sees the total number of matches.
                this.TableContentCount = claims.Count();

                #region SSTable Implementation

                // Sorting uses the property named by CurrentSortCol through reflection, or
                // FirstName when no sort column is set.
                claims = this.DataTableGeneric.SortDesc
                    ? claims.OrderByDescending(i =>
                                this.DataTableGeneric.CurrentSortCol != null
                                    ? typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSortCol)!.GetValue(i, null)
                                    : i.FirstName)
                            .Skip(this.DataTableGeneric.SSTable ? this.DataTableGeneric.TakeFrom : 0)
                            .Take(this.DataTableGeneric.SSTable ? this.DataTableGeneric.RowCount == 0
                                            ? this.CMReportData.Count()
                                            : this.DataTableGeneric.RowCount
                                        : 200)
                            .ToList()
                    : claims.OrderBy(i =>
                                this.DataTableGeneric.CurrentSortCol != null
                                    ? typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSortCol)!.GetValue(i, null)
                                    : i.FirstName)
                            .Skip(this.DataTableGeneric.SSTable ? this.DataTableGeneric.TakeFrom : 0)
                            .Take(this.DataTableGeneric.SSTable ? this.DataTableGeneric.RowCount == 0
                                            ? this.CMReportData.Count()
                                            : this.DataTableGeneric.RowCount
                                        : 200)
                            .ToList();
                #endregion
                // The column list passed to TableCreator is empty for Institutional claims and
                // holds "Revenue" for the other claim types.
                this.CMReportTable = TableCreator.GetClaimTable(claims,
                    this._claimsReportFilters.ClaimType == ClaimTypeEnum.Institutional ? 
                        new List<string>():                       
                        new List<string>() { "Revenue" });
            }
        }
        
        // Table Download
        public async Task<ClaimTableModel[]?> ListClaimsToDownload(int from, int count)
        {
            // Returns null when there is nothing to export, rather than an empty array.
            if (this.CMReportData == null || !this.CMReportData.Any())
            {
                return null;
            }

            var claims = this.CMReportData;

            // Repeats PrepareDataTable's search and sort on a worker thread but pages only by the
            // caller's from and count; neither the SSTable settings nor the 200-row cap apply. For
            // example, from 0 and count 500 gives the first 500 matches in the current order.
            await Task.Run(() => {
                #region Query With Seach String
                
                if (!string.IsNullOrEmpty(this.DataTableGeneric.CurrentSearchCol) && !string.IsNullOrEmpty(this.DataTableGeneric.SearchString))
                {
                    claims = claims.Where(i =>
                            typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!.GetValue(i, null) != null)
                        .Where(i =>
                            typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!.PropertyType ==
                            typeof(DateTime)
                                ? (DateTime)typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!
                                                    .GetValue(i, null) ==
                                Convert.ToDateTime(this.DataTableGeneric.SearchString)
                                : typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSearchCol)!
                                    .GetValue(i, null)!
                                    .ToString()!.ToLower()
                                    .Contains(this.DataTableGeneric.SearchString.ToLower()))
                        .ToList();
                }
                #endregion

                #region SSTable Implementation
                
                claims = this.DataTableGeneric.SortDesc
                    ? claims.OrderByDescending(i =>
                                this.DataTableGeneric.CurrentSortCol != null
                                    ? typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSortCol)!.GetValue(i, null)
                                    : i.FirstName)
                            .Skip(from)
                            .Take(count)
                            .ToList()
                    : claims.OrderBy(i =>
                                this.DataTableGeneric.CurrentSortCol != null
                                    ? typeof(ClaimsView).GetProperty(this.DataTableGeneric.CurrentSortCol)!.GetValue(i, null)
                                    : i.FirstName)
                            .Skip(from)
                            .Take(count)
                            .ToList();
                #endregion
            });

            // Formats rows for export: a null charged amount becomes 0 in the currency format, and
            // missing service dates become empty strings instead of short dates.
            return claims.Select(c => new ClaimTableModel()
            {
                ClaimNo = c.ClaimNo,
                Cancelled = c.Cancelled,
                PrimaryPayer = c.PrimaryPayer,
                ChargedAmount = (c.TotalChargedAmount ?? 0).ToString("C",Currency.Settings),
                SubscriberIdVal = c.SubscriberId,
                Relationship = c.Relationship,
                FirstName = c.FirstName,
                LastName = c.LastName,
                Gender = c.Gender,
                Address = c.Address,
                State = c.State,
                City = c.City,
                ZipCode = c.ZipCode,
                PrincipalProcedure = c.PrincipalProcedure,
                OtherProcedure = c.OtherProcedure,
                PrincipalDiagnosis = c.PrincipalDiagnosis,
                OtherDiagnosis = c.OtherDiagnosis,
                RevenueCodes = c.RevenueCodes,
                AgeAtServiceDate = c.AgeAtServiceDate,
                LengthOfStay = c.LengthOfStay,
                ServiceDateFrom = c.ServiceDateFrom == null ? "" : c.ServiceDateFrom.Value.ToShortDateString(),
                ServiceDateTo = c.ServiceDateTo == null ? "" : c.ServiceDateTo.Value.ToShortDateString()
            }).ToArray();
        }
        #endregion
    }
}
