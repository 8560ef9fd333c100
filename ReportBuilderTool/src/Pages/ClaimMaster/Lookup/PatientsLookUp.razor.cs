/*
 * Renders a patient search box whose suggestions come from a list of subscriber strings loaded
 * once at start-up through an IReportBuilderQuery resolved from the component's own service scope.
 * Each debounced search runs a case-insensitive substring filter over that in-memory list on a
 * background task. The chosen entry is exposed through SelectedPatient for a parent such as
 * PopUpLookUp to read. The cancellation source used by the filter is cancelled and disposed with
 * the component.
 */
using Blazored.Typeahead;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.LookUp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.ClaimMaster.Lookup
{
    public class PatientsLookUp: OwningComponentBase, IDisposable
    {
        [Inject]
        private PopUpService _popServices { get; set; }

        [CascadingParameter]
        ErrorHandling Error { get; set; }

        /// <summary>
        /// Cancels background filtering that is still pending when the component goes away.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private IReportBuilderQuery _query { get; set; }
        public string SelectedPatient { get; set; }
        /// <summary>
        /// All patient strings, loaded once in OnInitialized; null if the query returned nothing
        /// usable, in which case searches filter an empty list.
        /// </summary>
        private List<string> PatientsId;
        private List<string> _searchRes = new List<string>();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.AddMarkupContent(2, "<div class=\"tile\">Search Patients</div>");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "x_content");
            builder.OpenComponent<BlazoredTypeahead<string, string>>(5);
            builder.AddAttribute(6, "SearchMethod", new Func<string, Task<IEnumerable<string>>>(SearchPatients));
            builder.AddAttribute(7, "Debounce", 1000);
            // Keeps only the part before the first tab as the bound value, so an entry like
            // "1042\tDoe" becomes "1042".
            builder.AddAttribute(8, "ConvertMethod", new Func<string, string>(patient => patient.Split('\t')[0]));
            // Clears SelectedPatient when a change event fires, so an edited box does not keep
            // reporting the earlier pick.
            builder.AddAttribute(9, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => SelectedPatient = null));
            builder.AddAttribute(10, "EnableDropDown", false);
            builder.AddAttribute(11, "Value", SelectedPatient);
            builder.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<string>(this, patient => SelectedPatient = patient));
            builder.AddAttribute(13, "ValueExpression", (Expression<Func<string>>)(() => SelectedPatient));
            builder.AddAttribute(14, "SelectedTemplate", (RenderFragment<string>)(context => template => template.AddContent(15, context)));
            builder.AddAttribute(16, "ResultTemplate", (RenderFragment<string>)(context => template => template.AddContent(17, context)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
           // Resolved from ScopedServices, which OwningComponentBase ties to this component's
           // lifetime, so the query service is disposed together with the component.
           _query = ScopedServices.GetRequiredService<IReportBuilderQuery>();

            try
            {
                
                PatientsId = _query.GetAllSubscribersAsStringLst();

                if (PatientsId == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Patient IDs");
                }
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(PatientsLookUp).ToString());
            }
        }

        private async Task<IEnumerable<string>> SearchPatients(string text)
        {

            _searchRes.Clear();
            try
            {
                // Both sides are lower-cased, so "SMI" matches "Smith". The filter runs on the
                // thread pool with the component's token, and a cancellation or a null text ends
                // in the catch block and yields an empty list.
                _searchRes = await Task.Run(() =>  
                (PatientsId ?? new List<string>()).Where(i => i.ToLower().Contains(text.ToLower())).ToList(),_cts.Token);

                if (_searchRes == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Result Search");
                }

                return _searchRes;
            }
            catch(Exception ex)
            {
                Error.ProcessError(ex, typeof(PatientsLookUp).ToString());
                return new List<string>();
            }

            
        }

        /// <summary>
        /// Cancels the token before disposing it, so a filter that has not started yet is
        /// abandoned, then lets OwningComponentBase dispose the scoped services.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _cts.Cancel();
            _cts.Dispose();
            base.Dispose(disposing);
        }

    }
}
