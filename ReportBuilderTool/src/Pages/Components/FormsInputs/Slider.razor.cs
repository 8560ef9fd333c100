/*
 * Renders a text input that a script turns into a slider after the first render, in one of two
 * modes picked by ValueBased. In range mode, init_RangeSlider is set up, and JavaScript reports
 * numbers back through RangeSliderValue, which stores them in Min and Max and raises
 * OnRangeChange. In value mode, init_ValueSlider receives the Values labels, From, To and
 * hideFromTo, and JavaScript reports through SliderValue, which only raises OnValChange. Update
 * resends Values, From and To to the value-mode script. Every interop call shares one cancellation
 * token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    public class RangeSlider : ComponentBase, IDisposable
    {
        private DotNetObjectReference<RangeSlider> _objRef;

        [Parameter]
        public string _elmId { get; set; } = Guid.NewGuid().ToString();

        [Parameter]
        public int Min { get; set; }
        [Parameter]
        public int Max { get; set; }
        [Parameter]
        public string SelectedValue { get; set; }
        [Parameter]
        public int From { get; set; }
        [Parameter]
        public int To { get; set; } = 110;

        [Parameter]
        public bool ValueBased { get; set; }

        [Parameter]
        public bool hideFromTo { get; set; }

        /// <summary>
        /// One token source for the life of the component, handed to every interop call this
        /// instance makes.
        /// </summary>
        private readonly CancellationTokenSource _cts = new();

        [Parameter]
        public string[] Values { get; set; }

        [Parameter]
        public EventCallback<(int min, int max)> OnRangeChange { get; set; }
        [Parameter]
        public EventCallback<(int min, int max)> OnValChange { get; set; }

        [Inject] private IJSRuntime _jSRuntime { get; set; }

        [Inject]
        public PopUpService _PopupService { get; set; }
        [CascadingParameter] private ErrorHandling _Error { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "text");
            builder.AddAttribute(2, "id", _elmId);
            builder.AddAttribute(3, "name", "range");
            builder.CloseElement();
        }

        protected override async void OnAfterRender(bool firstRender)
        {
            try
            {
                if (firstRender)
                {
                    _objRef = DotNetObjectReference.Create(this);
                    if (!ValueBased)
                        await _jSRuntime.InvokeAsync<object>("init_RangeSlider", _cts.Token, _elmId, From, 110, _objRef);
                    else
                        await _jSRuntime.InvokeAsync<object>("init_ValueSlider", _cts.Token, _elmId, Values, From, To, hideFromTo, _objRef);
                }
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        [JSInvokable("RangeSliderValue")]
        public async void ChangeRangeValue(int min, int max)
        {
            try
            {
                // Min and Max are set before the callback, so the parent's handler sees the
                // component already holding the reported range.
                Min = min;
                Max = max;
                await OnRangeChange.InvokeAsync((min, max));
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        [JSInvokable("SliderValue")]
        public async void ChangeSliderValue(int from, int to)
        {
            try
            {
                await OnValChange.InvokeAsync((from, to));
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        public async Task Update()
        {
            // There is no try block here, so interop failures reach the caller instead of
            // ErrorHandling. The caller should set Values, From and To first and call this only
            // after the first render, once the slider has been set up.
            await _jSRuntime.InvokeAsync<object>("update_ValueSlider", _cts.Token, _elmId, Values, From, To);

        }

        public void Dispose()
        {
            // The null check covers disposal before the first render, when no reference exists
            // yet.
            _objRef?.Dispose();
        }
    }
}
