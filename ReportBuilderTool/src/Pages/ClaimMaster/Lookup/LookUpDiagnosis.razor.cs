/*
 * Shows a "Search" panel with a single-value diagnosis typeahead. Once a value is chosen, it also
 * shows a one-row table that splits that value into code and description. OnInitialized calls
 * LookUp.ReadData before any search can run. Every typed query goes through SearchDiagnosis, which
 * sanitizes the text, asks LookUp.SearchDiagnosis for matches and keeps both the raw text (value)
 * and the matches (searchRes). Enter reuses those two fields to resolve a selection, trying the
 * typed text first and the first suggestion second. Exceptions go to the cascading ErrorHandling,
 * and a null search result raises an error popup.
 */
using ReportBuilderTool.Services.LookUp;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ReportBuilderTool.Helpers;
using System.Threading.Tasks;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Pages.Components;
using Microsoft.AspNetCore.Components.Web;
using Blazored.Typeahead;

namespace ReportBuilderTool.Pages.ClaimMaster.Lookup
{
    public class LookUpDiagnosis : ComponentBase
    {

        #region Properties
        /// <summary>
        /// Bound to the typeahead's Value. The details table renders only while it is non-empty,
        /// and it must contain LookUp.LookupDelimiter so it splits into a code and a description.
        /// </summary>
        private string selectedDiagnosis;
        /// <summary>
        /// Unsanitized text of the latest search; Enter looks this up before trying any suggestion.
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// Set by Enter: true when neither the typed text nor the first suggestion resolved, false
        /// otherwise.
        /// </summary>
        private bool specifcsearch;
        /// <summary>
        /// Picks which Enter lookup runs; it starts as Code and this class never reassigns it, so
        /// the code branch is the one taken.
        /// </summary>
        private ReportBuilderTool.Data.Enums.Lookup DataCode = ReportBuilderTool.Data.Enums.Lookup.Code;
        /// <summary>
        /// Matches from the latest search, cleared at the start of each search, so a failed search
        /// leaves it empty and Enter's fallback receives null.
        /// </summary>
        private List<string> searchRes = new();
        /// <summary>
        /// Inject Dependency to Popup Service
        /// </summary>
        [Inject] private PopUpService _popServices { get; set; }
        /// <summary>
        /// Each handler passes caught exceptions here with this component's type name as the
        /// source.
        /// </summary>
        [CascadingParameter] private ErrorHandling Error { get; set; }
        #endregion

        /// <summary>
        /// Sequence numbers are fixed literals so Blazor's diff can match frames across renders;
        /// keep them unique and stable when editing. Numbers 13, 15 and 17 belong to the template
        /// builders, not this one.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.AddMarkupContent(2, "<div class=\"tile\">Search</div>\r\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "x_content");
            builder.OpenComponent<BlazoredTypeahead<string, string>>(5);
            // Each typed query calls SearchDiagnosis, and the list it returns becomes the
            // suggestion list.
            builder.AddAttribute(6, "SearchMethod", new Func<string, Task<IEnumerable<string>>>(SearchDiagnosis));
            builder.AddAttribute(7, "EnableDropDown", false);
            builder.AddAttribute(8, "MaximumSuggestions", 10000);
            builder.AddAttribute(9, "Value", selectedDiagnosis);
            // The callback's receiver is this component, so after selectedDiagnosis is assigned
            // the component re-renders and the table appears or clears.
            builder.AddAttribute(10, "ValueChanged", EventCallback.Factory.Create<string>(this, selected => selectedDiagnosis = selected));
            builder.AddAttribute(11, "ValueExpression", (Expression<Func<string>>)(() => selectedDiagnosis));
            builder.AddAttribute(12, "ResultTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(13, item)));
            builder.AddAttribute(14, "SelectedTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddContent(15, item)));
            builder.AddAttribute(16, "NotFoundTemplate", (RenderFragment<string>)(item => itemBuilder => itemBuilder.AddMarkupContent(17, "\r\n                No Match Found\r\n            ")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(18, "\r\n");
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "container-fluid");
            // Guards the Split calls below; a null or empty selection renders only the empty
            // container.
            if (!string.IsNullOrEmpty(selectedDiagnosis))
            {
                builder.OpenElement(21, "table");
                builder.AddAttribute(22, "class", "table table-striped scrolltable text-center fixed");
                builder.AddAttribute(23, "style", "display: table");
                builder.AddMarkupContent(24, "<thead><tr><th>Code</th>\r\n                    <th>Description</th></tr></thead>\r\n            ");
                builder.OpenElement(25, "tbody");
                builder.OpenElement(26, "tr");
                builder.OpenElement(27, "td");
                // Part 0 (text before the first delimiter) is the code; part 1 (text up to any
                // second delimiter) is the description, and anything after a second delimiter is
                // not shown.
                builder.AddContent(28, selectedDiagnosis.Split(LookUp.LookupDelimiter, StringSplitOptions.None)[0]);
                builder.CloseElement();
                builder.AddMarkupContent(29, "\r\n                    ");
                builder.OpenElement(30, "td");
                builder.AddContent(31, selectedDiagnosis.Split(LookUp.LookupDelimiter, StringSplitOptions.None)[1]);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            try
            {
                // Runs before the first render, so it precedes any search; if it throws, the error
                // is reported and initialization still continues.
                LookUp.ReadData();
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(LookUpDiagnosis).ToString());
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
            // Stored before the try, so even a failing search updates what Enter will look up.
            value = text;
            searchRes.Clear();
            try
            {
                // Task.FromResult only wraps the synchronous lookup, so the await completes at
                // once; the sanitized text is searched while value keeps the raw text.
                List<string> res = await Task.FromResult(LookUp.SearchDiagnosis(SanatizerHelper.AlphaNumericCodeSanatize(text)));
                if (res == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Diagnosis Codes");
                }
                else
                {
                    searchRes.AddRange(res);
                }
                // A null result becomes an empty list, so the typeahead gets its no-match case
                // instead of null.
                return res ?? new List<string>();
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(LookUpDiagnosis).ToString());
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
                        // If the typed text resolves to null, the first suggestion from the last
                        // search is tried instead. For example, partial input with three
                        // suggestions falls back to the first of the three.
                        selectedDiagnosis = ReportBuilderTool.Services.LookUp.LookUp.SearchCodeDignoOnEnter(value);
                        selectedDiagnosis = selectedDiagnosis == null ? ReportBuilderTool.Services.LookUp.LookUp.SearchCodeDignoOnEnter(searchRes.FirstOrDefault()) : selectedDiagnosis;

                    }
                    else if (DataCode == ReportBuilderTool.Data.Enums.Lookup.Desc)
                    {
                        selectedDiagnosis = ReportBuilderTool.Services.LookUp.LookUp.SearchDescDignoOnEnter(value);
                        selectedDiagnosis = selectedDiagnosis == null ? ReportBuilderTool.Services.LookUp.LookUp.SearchDescDignoOnEnter(searchRes.FirstOrDefault()) : selectedDiagnosis;
                    }

                    // Records whether both Enter attempts came up empty.
                    if (selectedDiagnosis == null)
                    {
                        specifcsearch = true;
                    }
                    else
                    {
                        specifcsearch = false;
                    }
                }
                catch (Exception ex)
                {
                    Error.ProcessError(ex, typeof(LookUpDiagnosis).ToString());
                }

            }


        }
    }
}
