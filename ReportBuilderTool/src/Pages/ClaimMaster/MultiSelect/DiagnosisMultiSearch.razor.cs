/*
 * Offers a multi-select diagnosis typeahead whose chosen entries are kept in SelectedData.
 * OnInitialized calls LookUp.ReadData. Each typed query then runs through SearchDiagnosis, which
 * sanitizes the text and asks LookUp.SearchDiagnosis for matches. A null result raises an error
 * popup and exceptions go to the cascading ErrorHandling; in both cases null is handed back to the
 * typeahead.
 */
using ReportBuilderTool.Services.LookUp;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Linq.Expressions;
using ReportBuilderTool.Helpers;
using System.Threading.Tasks;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Data.Enums;
using Blazored.Typeahead;

namespace ReportBuilderTool.Pages.ClaimMaster.MultiSelect
{
    public class DiagnosisMultiSearch : ComponentBase
    {
        /// <summary>
        /// Starts null; every change assigns the list that the typeahead passes to ValuesChanged.
        /// </summary>
        public IList<string> SelectedData;

        [CascadingParameter] private ErrorHandling Error { get; set; }
        /// <summary>
        /// Inject Dependency to Popup Service
        /// </summary>
        [Inject] private PopUpService _popServices { get; set; }

        /// <summary>
        /// Sequence numbers are fixed literals for Blazor's render diffing; 8, 10 and 12 belong to
        /// the template builders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<BlazoredTypeahead<string, string>>(0);
            builder.AddAttribute(1, "SearchMethod", new Func<string, Task<IEnumerable<string>>>(SearchDiagnosis));
            builder.AddAttribute(2, "EnableDropDown", true);
            builder.AddAttribute(3, "Placeholder", "Search Diagnosis ....");
            builder.AddAttribute(4, "Values", SelectedData);
            // The receiver is this component, so each assignment re-renders it with the new
            // selection list.
            builder.AddAttribute(5, "ValuesChanged", EventCallback.Factory.Create<IList<string>>(this, selected => SelectedData = selected));
            builder.AddAttribute(6, "ValuesExpression", (Expression<Func<IList<string>>>)(() => SelectedData));
            builder.AddAttribute(7, "ResultTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(8, item)));
            builder.AddAttribute(9, "SelectedTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(10, item)));
            builder.AddAttribute(11, "NotFoundTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddMarkupContent(12, "\r\n        No Match Found\r\n    ")));
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            try
            {
                // Runs before the first render, so it comes before any search; a failure is
                // reported and initialization continues.
                LookUp.ReadData();
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(DiagnosisMultiSearch).ToString());
            }
            base.OnInitialized();
        }


        /// <summary>
        /// SearchDiagnosis - method is user to search Specific Diagnosis Using Diagnosis Code or Diagnosis Description
        /// <returns> string which contains Diagnosis Code And Description</returns>
        /// </summary>
        /// <param name="text"> Code or Keyword</param> 
        /// <returns></returns>
        async Task<IEnumerable<string>> SearchDiagnosis(string text)
        {
            try
            {
                // The lookup is synchronous; Task.FromResult wraps it, so the await completes
                // immediately.
                List<string> res = await Task.FromResult(LookUp.SearchDiagnosis(SanatizerHelper.AlphaNumericCodeSanatize(text)));
                if (res == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Diagnosis Codes");
                }
                // A null result is returned as is, after the popup has been shown.
                return res;
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(DiagnosisMultiSearch).ToString());
                // Exceptions are reported to the handler and also yield null.
                return null;
            }
        }
    }
}
