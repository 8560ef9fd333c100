/*
 * Provides a multi-select procedure typeahead and stores the chosen entries in SelectedData.
 * OnInitialized calls LookUp.ReadData. Each typed query then goes through SearchProcedure, which
 * sanitizes the text before asking LookUp.SearchProcedure. Null results show an error popup and
 * exceptions go to the cascading ErrorHandling; in both cases the typeahead receives null.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.LookUp;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ReportBuilderTool.Pages.Components;
using Blazored.Typeahead;

namespace ReportBuilderTool.Pages.ClaimMaster.MultiSelect
{
    /// <summary>
    /// Procedure Code Multi Search
    /// </summary>
    public class ProcedureMultiSearch : ComponentBase
    {
        /// <summary>
        /// Null until the first change; each ValuesChanged call replaces it with the typeahead's
        /// list.
        /// </summary>
        public IList<string> SelectedData;
        [Inject] private PopUpService _popServices { get; set; }
        [CascadingParameter] private ErrorHandling Error { get; set; }

        /// <summary>
        /// Keep sequence numbers as unique literals so Blazor can diff renders; 8, 10 and 12 live
        /// in the template builders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<BlazoredTypeahead<string, string>>(0);
            builder.AddAttribute(1, "SearchMethod", new Func<string, Task<IEnumerable<string>>>(SearchProcedure));
            builder.AddAttribute(2, "EnableDropDown", true);
            builder.AddAttribute(3, "Placeholder", "Search Procedure ....");
            builder.AddAttribute(4, "Values", SelectedData);
            // Created with this component as receiver, so each new selection list triggers a
            // re-render.
            builder.AddAttribute(5, "ValuesChanged", EventCallback.Factory.Create<IList<string>>(this, selected => SelectedData = selected));
            builder.AddAttribute(6, "ValuesExpression", (Expression<Func<IList<string>>>)(() => SelectedData));
            builder.AddAttribute(7, "ResultTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(8, item)));
            builder.AddAttribute(9, "SelectedTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(10, item)));
            builder.AddAttribute(11, "NotFoundTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddMarkupContent(12, "\r\n        No Match Found\r\n    ")));
            builder.CloseComponent();
        }

        #region Client Request Handlers
        protected override void OnInitialized()
        {
            try
            {
                // Called before the first render and any search; if it throws, the error is
                // reported and initialization proceeds.
                LookUp.ReadData();
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(ProcedureMultiSearch).ToString());
            }
            base.OnInitialized();
        }

        /// <summary>
        /// SearchProcedure - method is user to search Specific Procedure Using Procedure Code or Procedure Description
        /// <returns> string which contains Procedure Code And Description</returns>
        /// </summary>
        /// <param name="text"> Code or Keyword</param> 
        /// <returns></returns>
        async Task<IEnumerable<string>> SearchProcedure(string text)
        {
            try
            {
                // Only the sanitized text is searched; Task.FromResult wraps the synchronous
                // result, so the await finishes at once.
                List<string> res = await Task.FromResult(LookUp.SearchProcedure(SanatizerHelper.AlphaNumericCodeSanatize(text)));
                if (res == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Procedure Codes");
                }
                // Null comes back unchanged after the popup is shown.
                return res;
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(ProcedureMultiSearch).ToString());
                // After reporting an exception, null is returned as well.
                return null;
            }
        }
        #endregion
    }
}
