/*
 * Renders a revenue-code search panel: a Blazored typeahead that queries LookUp as the user types,
 * and below it a one-row Code/Description table for the chosen entry. OnInitialized loads the
 * lookup data first, so later searches run against what ReadData prepared. SearchRevenue stores
 * the last typed text in value and the latest matches in searchRes. Enter reads both to resolve a
 * selection when the user presses Enter without picking from the list. Failures go to the cascaded
 * ErrorHandling component, and a null search result also raises an error popup.
 */
using Blazored.Typeahead;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.LookUp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.ClaimMaster.Lookup
{
    public class LookUpRevenue : ComponentBase
    {
        [Inject]
        private PopUpService _popServices { get; set; }

        [CascadingParameter]
        ErrorHandling Error { get; set; }

        /// <summary>
        /// Holds the chosen entry as one string with code and description joined by
        /// LookUp.LookupDelimiter; null or empty means nothing is selected and no table is drawn.
        /// </summary>
        private string selectedRevenue;
        /// <summary>
        /// Chooses whether Enter resolves by code or by description; it starts as Code, so the code
        /// branch runs unless it is reassigned.
        /// </summary>
        private ReportBuilderTool.Data.Enums.Lookup DataCode = ReportBuilderTool.Data.Enums.Lookup.Code;
        /// <summary>
        /// The last text passed to SearchRevenue, which Enter uses as its first lookup key.
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// Sequence numbers passed to the builder identify each call site so Blazor can diff
        /// renders; gaps between them are harmless, but they must stay fixed per call site.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.AddMarkupContent(2, "<div class=\"tile\">Search</div>");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "x_content");
            builder.OpenComponent<BlazoredTypeahead<string, string>>(5);
            builder.AddAttribute(6, "SearchMethod", new Func<string, Task<IEnumerable<string>>>(SearchRevenue));
            // Waits 1000 ms after the last keystroke before calling SearchRevenue, so a burst of
            // typing produces one search.
            builder.AddAttribute(7, "Debounce", 1000);
            builder.AddAttribute(8, "EnableDropDown", false);
            builder.AddAttribute(9, "Value", selectedRevenue);
            // Two-way binding: the typeahead reports a pick through ValueChanged and reads it back
            // through Value, and ValueExpression identifies the bound field.
            builder.AddAttribute(10, "ValueChanged", EventCallback.Factory.Create<string>(this, revenue => selectedRevenue = revenue));
            builder.AddAttribute(11, "ValueExpression", (Expression<Func<string>>)(() => selectedRevenue));
            builder.AddAttribute(12, "SelectedTemplate", (RenderFragment<string>)(context => template => template.AddContent(13, context)));
            builder.AddAttribute(14, "ResultTemplate", (RenderFragment<string>)(context => template => template.AddContent(15, context)));
            builder.AddAttribute(16, "NotFoundTemplate", (RenderFragment<string>)(context => template => template.AddMarkupContent(17, "No Match Found")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "container-fluid");
            if (!string.IsNullOrEmpty(selectedRevenue))
            {
                // For example, an entry made of a code, the delimiter and a description splits so
                // that parts[0] fills the Code cell and parts[1] fills the Description cell.
                var parts = selectedRevenue.Split(LookUp.LookupDelimiter, StringSplitOptions.None);

                builder.OpenElement(21, "table");
                builder.AddAttribute(22, "class", "table table-striped scrolltable text-center fixed");
                builder.AddAttribute(23, "style", "display: table");
                builder.AddMarkupContent(24, "<thead><tr><th>Code</th><th>Description</th></tr></thead>");
                builder.OpenElement(25, "tbody");
                builder.OpenElement(26, "tr");
                builder.OpenElement(27, "td");
                builder.AddContent(28, parts[0]);
                builder.CloseElement();
                builder.OpenElement(30, "td");
                builder.AddContent(31, parts[1]);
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
                // Loads the lookup data before any search runs; an exception here is reported, but
                // the component still renders.
                LookUp.ReadData();
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(LookUpRevenue).ToString());
            }

            base.OnInitialized();
        }

        private async Task<IEnumerable<string>> SearchRevenue(string text)
        {
            value = text;
            // Emptied before the call so searchRes never holds matches from an older query, even
            // if this search fails.
            searchRes.Clear();
            try
            {
                // The text is sanitized before searching; Task.FromResult only wraps the
                // synchronous result so it fits the async SearchMethod signature.
                var SearchResult = await Task.FromResult(LookUp.SearchRevenue(SanatizerHelper.AlphaNumericCodeSanatize(text)));

                if (SearchResult == null)
                {
                    _popServices.Show(PopupStateType.error, "Couldn't Retrive Revenue Codes");
                }

                if (SearchResult != null) searchRes.AddRange(SearchResult);

                // Returns an empty list instead of null so the typeahead always gets a sequence;
                // the catch branch does the same.
                return SearchResult ?? new List<string>();
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(LookUpRevenue).ToString());
                return new List<string>();
            }

        }

        private bool specifcSearch;
        private List<string> searchRes = new List<string>();

        public void Enter(KeyboardEventArgs e)
        {
            // Reacts only to the main Enter key or the numeric keypad Enter key.
            if (e.Code == "Enter" || e.Code == "NumpadEnter")
            {
                try
                {
                    if (DataCode == ReportBuilderTool.Data.Enums.Lookup.Code)
                    {
                        // Tries the typed text first; if that resolves to nothing, falls back to
                        // the first item of the last search, which is null when that search found
                        // nothing.
                        selectedRevenue = LookUp.SearchCodeRevenOnEnter(value);
                        selectedRevenue = selectedRevenue == null ? LookUp.SearchCodeRevenOnEnter(searchRes.FirstOrDefault()) : selectedRevenue;
                    }
                    else if (DataCode == ReportBuilderTool.Data.Enums.Lookup.Desc)
                    {
                        selectedRevenue = LookUp.SearchDescRevenOnEnter(value);
                        selectedRevenue = selectedRevenue == null ? LookUp.SearchDescRevenOnEnter(searchRes.FirstOrDefault()) : selectedRevenue;
                    }

                    // specifcSearch records whether neither the typed text nor the first search
                    // result resolved to an entry.
                    if (selectedRevenue == null)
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
                    Error.ProcessError(ex, typeof(LookUpRevenue).ToString());
                }
            }
        }
    }
}
