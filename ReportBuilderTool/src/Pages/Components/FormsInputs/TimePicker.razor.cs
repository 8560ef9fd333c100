/*
 * Renders a text input inside an input-group div with a clock icon, and after the first render
 * passes the wrapper div's id and a .NET object reference to getTime. The script sends a chosen
 * time back through TimeValue, which sets DefaultTime and re-renders so the input shows it. Typing
 * in the field also updates DefaultTime through the change binder. There is no callback parameter,
 * so the chosen time stays inside the component.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    public class TimePicker : ComponentBase, IDisposable
    {
        [Parameter]
        public string DefaultTime { get; set; }
        [Parameter]
        public string elm { get; set; } = Guid.NewGuid().ToString();

        [Inject]
        public PopUpService _PopupService { get; set; }
        [CascadingParameter] private ErrorHandling _Error { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        private DotNetObjectReference<TimePicker> objRef;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "form-group");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "input-group data");
            builder.AddAttribute(4, "id", elm);
            builder.OpenElement(5, "input");
            builder.AddAttribute(6, "type", "text");
            // A string value makes this an inline script attribute instead of a .NET event
            // handler. On each keystroke it removes every character except digits, dots and
            // colons, so typing 12:3a0 leaves 12:30.
            builder.AddAttribute(7, "oninput", "this.value = this.value.replace(/[^0-9.:]/g, '');");
            builder.AddAttribute(8, "class", "form-control");
            builder.AddAttribute(9, "value", BindConverter.FormatValue(DefaultTime));
            // The binder and SetUpdatesAttributeName form a two-way binding. A change event
            // assigns DefaultTime, and later renders keep the input's value in step with it.
            builder.AddAttribute(10, "onchange", EventCallback.Factory.CreateBinder(this, value => DefaultTime = value, DefaultTime));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n        ");
            builder.AddMarkupContent(12, "<span class=\"input-group-addon\"><span class=\"fa fa-clock-o center-vertical\"></span></span>");
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
        }

        public void Dispose()
        {
            objRef?.Dispose();
        }

        protected override async void OnAfterRender(bool firstRender)
        {
            try
            {
                if (firstRender)
                {
                    // The wrapper div exists only after the first render, so the reference is
                    // created and getTime called once here. The explicit StateHasChanged then
                    // re-renders after the script call.
                    objRef = DotNetObjectReference.Create(this);
                    await JSRuntime.InvokeAsync<object>("getTime", elm, objRef);
                    StateHasChanged();
                }

                // This runs on every render, not only the first.
                await base.OnAfterRenderAsync(firstRender);
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        [JSInvokable("TimeValue")]
        public void ChangeTimeValue(string timePic)
        {
            try
            {
                // The value from the script is stored, and StateHasChanged re-renders so the
                // input's value attribute shows it.
                DefaultTime = timePic;
                StateHasChanged();

            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());

            }
        }


    }
}
