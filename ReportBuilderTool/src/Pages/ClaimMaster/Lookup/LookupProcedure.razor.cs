/*
 * Shows a "Search" panel with a single-value procedure typeahead. When a value is selected, it
 * also shows a one-row Code/Description table split from it. OnInitialized calls LookUp.ReadData
 * ahead of the first render. Typing goes to SearchProcedure, which sanitizes the text, queries
 * LookUp.SearchProcedure and keeps the raw text in value and the matches in searchRes. Enter later
 * reads those two fields to resolve a selection, trying the typed text first and the first
 * suggestion second. Exceptions go to the cascading ErrorHandling, and a null search result shows
 * an error popup.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.LookUp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.ClaimMaster.MultiSelect;
using Blazored.Typeahead;

namespace ReportBuilderTool.Pages.ClaimMaster.Lookup
{
    public class LookupProcedure : ComponentBase
    {
        #region Properties
        /// <summary>
        /// Bound to the typeahead's Value. The table appears only while it is non-empty, and it
        /// must contain LookUp.LookupDelimiter so that parts 0 and 1 exist.
        /// </summary>
        private string selectedProcedure;
        /// <summary>
        /// Raw, unsanitized text of the latest search; Enter tries this before any suggestion.
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// Set by Enter to true when no procedure was resolved from either the typed text or the
        /// first suggestion.
        /// </summary>
        private bool specifcSearch;
        /// <summary>
        /// Starts as Code and is not reassigned in this class, so Enter takes the code lookup
        /// branch.
        /// </summary>
        private ReportBuilderTool.Data.Enums.Lookup DataCode = ReportBuilderTool.Data.Enums.Lookup.Code;
        /// <summary>
        /// Holds the latest search's matches; it is emptied at the start of each search, so after a
        /// failure Enter's fallback sees null.
        /// </summary>
        private List<string> searchRes = new();
        private ProcedureMultiSearch _procedureMultiSearch;
        [Inject] private PopUpService _popServices { get; set; }
        /// <summary>
        /// Receives caught exceptions from every handler, tagged with this component's type name.
        /// </summary>
        [CascadingParameter] private ErrorHandling Error { get; set; }
        #endregion

        /// <summary>
        /// Sequence numbers stay literal and unique so Blazor can diff frames between renders; 13,
        /// 15 and 17 are used inside the template lambdas by their own builders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.AddMarkupContent(2, "<div class=\"tile\">Search</div>\r\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "x_content");
            builder.OpenComponent<BlazoredTypeahead<string, string>>(5);
            // Every query typed into the box runs SearchProcedure, whose returned list fills the
            // suggestions.
            builder.AddAttribute(6, "SearchMethod", new Func<string, Task<IEnumerable<string>>>(SearchProcedure));
            builder.AddAttribute(7, "MaximumSuggestions", 10000);
            builder.AddAttribute(8, "EnableDropDown", false);
            builder.AddAttribute(9, "Value", selectedProcedure);
            // Bound to this component, so assigning selectedProcedure triggers a re-render that
            // shows or clears the table.
            builder.AddAttribute(10, "ValueChanged", EventCallback.Factory.Create<string>(this, selected => selectedProcedure = selected));
            builder.AddAttribute(11, "ValueExpression", (Expression<Func<string>>)(() => selectedProcedure));
            builder.AddAttribute(12, "ResultTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(13, item)));
            builder.AddAttribute(14, "SelectedTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(15, item)));
            builder.AddAttribute(16, "NotFoundTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddMarkupContent(17, "\r\n                No Match Found\r\n            ")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(18, "\r\n");
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "container-fluid");
            // Protects the Split calls from a null or empty selection; in that case only the empty
            // container div renders.
            if (!string.IsNullOrEmpty(selectedProcedure))
            {
                builder.OpenElement(21, "table");
                builder.AddAttribute(22, "class", "table table-striped scrolltable text-center fixed");
                builder.AddAttribute(23, "style", "display: table");
                builder.AddMarkupContent(24, "<thead><tr><th>Code</th>\r\n                    <th>Description</th></tr></thead>\r\n            ");
                builder.OpenElement(25, "tbody");
                builder.OpenElement(26, "tr");
                builder.OpenElement(27, "td");
                // The value is split on every delimiter. Index 0 fills the Code cell and index 1
                // fills the Description cell, so text after a second delimiter is dropped from
                // view.
                builder.AddContent(28, selectedProcedure.Split(LookUp.LookupDelimiter, StringSplitOptions.None)[0]);
                builder.CloseElement();
                builder.AddMarkupContent(29, "\r\n                    ");
                builder.OpenElement(30, "td");
                builder.AddContent(31, selectedProcedure.Split(LookUp.LookupDelimiter, StringSplitOptions.None)[1]);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        #region Client Request Handlers
        protected override void OnInitialized()

        {
            
            try
            {
                // Called before the first render and so before any search; a thrown exception is
                // reported and initialization goes on.
                LookUp.ReadData();
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(LookupProcedure).ToString());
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
            // Assigned ahead of the try, so even a failing search changes what Enter will look up.
            value = text;
            searchRes.Clear();
            try
            {
                // The lookup is synchronous and Task.FromResult merely wraps it; only the
                // sanitized text is searched, while value keeps the original text.
                List<string> res = await Task.FromResult(LookUp.SearchProcedure(SanatizerHelper.AlphaNumericCodeSanatize(text)));
                if (res == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Procedure Codes");
                }
                else
                {
                    searchRes.AddRange(res);
                }
                // Null is turned into an empty list, so the typeahead receives its no-match case
                // rather than null.
                return res ?? new List<string>();
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(LookupProcedure).ToString());
                return new List<string>();
            }

        }
        public void Enter(KeyboardEventArgs e)
        {
            if (e.Code == "Enter" || e.Code == "NumpadEnter")
            {
                try
                {
                    if (DataCode == ReportBuilderTool.Data.Enums.Lookup.Code)
                    {
                        // The exact typed text is tried first. If that returns null, the first
                        // suggestion is tried; with no suggestions, FirstOrDefault passes null.
                        selectedProcedure = ReportBuilderTool.Services.LookUp.LookUp.SearchCodeProcOnEnter(value);
                        selectedProcedure = selectedProcedure == null ? ReportBuilderTool.Services.LookUp.LookUp.SearchCodeProcOnEnter(searchRes.FirstOrDefault()) : selectedProcedure;

                    }
                    else if (DataCode == ReportBuilderTool.Data.Enums.Lookup.Desc)
                    {
                        selectedProcedure = ReportBuilderTool.Services.LookUp.LookUp.SearchDescProcOnEnter(value);
                        selectedProcedure = selectedProcedure == null ? ReportBuilderTool.Services.LookUp.LookUp.SearchDescProcOnEnter(searchRes.FirstOrDefault()) : selectedProcedure;
                    }

                    // True means both Enter attempts failed to resolve a procedure.
                    if (selectedProcedure == null)
                    {
                        specifcSearch = true;
                    }
                    else
                    {
                        specifcSearch = false;
                    }
                }
                catch (Exception ex)
                {
                    Error.ProcessError(ex, typeof(LookupProcedure).ToString());
                }
            }
        }
        #endregion
    }
}
