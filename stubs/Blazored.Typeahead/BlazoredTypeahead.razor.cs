// Stand-in for the Blazored.Typeahead package (not served here): the members that ReportBuilderTool's call sites use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace Blazored.Typeahead
{
    public partial class BlazoredTypeahead<TItem, TValue> : ComponentBase
    {
        [Parameter] public Func<string, Task<IEnumerable<TItem>>> SearchMethod { get; set; }
        [Parameter] public Func<TItem, TValue> ConvertMethod { get; set; }
        [Parameter] public int Debounce { get; set; } = 300;
        [Parameter] public bool EnableDropDown { get; set; }
        [Parameter] public int MaximumSuggestions { get; set; } = 10;
        [Parameter] public string Placeholder { get; set; }

        [Parameter] public TValue Value { get; set; }
        [Parameter] public EventCallback<TValue> ValueChanged { get; set; }
        [Parameter] public Expression<Func<TValue>> ValueExpression { get; set; }

        [Parameter] public IList<TValue> Values { get; set; }
        [Parameter] public EventCallback<IList<TValue>> ValuesChanged { get; set; }
        [Parameter] public Expression<Func<IList<TValue>>> ValuesExpression { get; set; }

        [Parameter] public RenderFragment<TValue> SelectedTemplate { get; set; }
        [Parameter] public RenderFragment<TItem> ResultTemplate { get; set; }
        [Parameter] public RenderFragment<string> NotFoundTemplate { get; set; }
        // Other attributes (e.g. onchange) go to the text box.
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object> AdditionalAttributes { get; set; }

        private string _text = "";
        private bool _showResults;
        private List<TItem> _results = new();
        private CancellationTokenSource _debounce;

        private bool IsMultiselect => ValuesExpression != null;

        private async Task OnInput(ChangeEventArgs e)
        {
            _text = e.Value?.ToString() ?? "";
            _debounce?.Cancel();
            _debounce = new CancellationTokenSource();
            var token = _debounce.Token;
            try { await Task.Delay(Debounce, token); }
            catch (TaskCanceledException) { return; }
            // Searches after the delay whatever the text length, even when it is empty, whereas
            // Blazored.Typeahead only searches once the text reaches MinimumLength characters (1
            // by default).
            await Search();
        }

        private async Task Search()
        {
            var found = SearchMethod == null ? null : await SearchMethod(_text);
            _results = (found ?? Enumerable.Empty<TItem>()).Take(MaximumSuggestions).ToList();
            _showResults = true;
            StateHasChanged();
        }

        private TValue Convert(TItem item)
        {
            if (ConvertMethod != null) return ConvertMethod(item);
            if (item is TValue value) return value;
            throw new InvalidOperationException($"{typeof(TItem)} is not {typeof(TValue)}: set ConvertMethod.");
        }

        private async Task Select(TItem item)
        {
            var value = Convert(item);
            _showResults = false;
            _text = "";
            if (IsMultiselect)
            {
                var values = (Values ?? new List<TValue>()).ToList();
                if (!values.Contains(value)) values.Add(value);
                Values = values;
                await ValuesChanged.InvokeAsync(Values);
            }
            else
            {
                Value = value;
                await ValueChanged.InvokeAsync(value);
            }
        }

        private async Task RemoveValue(TValue value)
        {
            Values = Values.Where(v => !Equals(v, value)).ToList();
            await ValuesChanged.InvokeAsync(Values);
        }

        /// <summary>
        /// The class does not declare IDisposable, so Blazor never calls this Dispose when the
        /// component is removed; the real BlazoredTypeahead implements IDisposable.
        /// </summary>
        public void Dispose() => _debounce?.Cancel();
    }
}
