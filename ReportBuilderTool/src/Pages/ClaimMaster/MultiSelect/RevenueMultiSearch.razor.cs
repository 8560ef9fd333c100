/*
 * Provides a multi-select revenue-code typeahead that keeps its chosen entries in SelectedData.
 * OnInitialized calls LookUp.ReadData. Every typed query then passes through SearchRevenue, which
 * sanitizes it and asks LookUp.SearchRevenue for matches. A null result shows an error popup and
 * exceptions go to the cascading ErrorHandling; both paths return null to the typeahead.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ReportBuilderTool.Services.LookUp;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.Components;
using Blazored.Typeahead;

namespace ReportBuilderTool.Pages.ClaimMaster.MultiSelect
{
    public class RevenueMultiSearch : ComponentBase
    {
        /// <summary>
        /// Starts null and is reassigned with the typeahead's list on every ValuesChanged.
        /// </summary>
        public IList<string> SelectedData;
        /// <summary>
        /// Inject Dependency to Popup Service
        /// </summary>
        [Inject] private PopUpService _popServices { get; set; }
        [CascadingParameter] private ErrorHandling Error { get; set; }

        /// <summary>
        /// Sequence numbers must stay unique literals for Blazor's diff; 8, 10 and 12 are used
        /// inside the template lambdas.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<BlazoredTypeahead<string, string>>(0);
            builder.AddAttribute(1, "SearchMethod", new Func<string, Task<IEnumerable<string>>>(SearchRevenue));
            builder.AddAttribute(2, "EnableDropDown", true);
            builder.AddAttribute(3, "Placeholder", "Search Revenue ....");
            builder.AddAttribute(4, "Values", SelectedData);
            // This component is the receiver, so each selection change re-renders it.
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
                // Runs ahead of the first render and any search; a failure is reported and
                // initialization goes on.
                LookUp.ReadData();
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(RevenueMultiSearch).ToString());
            }
            base.OnInitialized();
        }


        /// <summary>
        /// SearchRevenue - method is user to search Specific Revenue Using Revenue Code or Revenue Description
        /// <returns> string which contains Revenue Code And Description</returns>
        /// </summary>
        /// <param name="text"> Code or Keyword</param> 
        /// <returns></returns>
        async Task<IEnumerable<string>> SearchRevenue(string text)
        {
            try
            {
                // The sanitized text is searched synchronously; Task.FromResult wraps the result,
                // so the await completes immediately.
                List<string> res = await Task.FromResult(LookUp.SearchRevenue(SanatizerHelper.AlphaNumericCodeSanatize(text)));
                if (res == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Revenue Codes");
                }
                // Null passes straight back after the popup.
                return res;
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(RevenueMultiSearch).ToString());
                // Exceptions are reported, then null is returned.
                return null;
            }
        }

    }
}
