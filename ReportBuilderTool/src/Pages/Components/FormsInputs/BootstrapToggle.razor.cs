/*
 * Renders a checkbox input whose display settings are carried as data-* attributes, then after the
 * first render gives its element id and a .NET object reference to the Init_BootstrapToggle
 * script. ToggleVal can change in two ways: through the native change event via the binder, or
 * through the script calling ToggleValue. Only the script path raises OnValueToggle to the parent.
 * Interop and callback failures go to the cascaded ErrorHandling along with the component's type
 * name, and Dispose releases the object reference so the script can no longer call back.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    public class BootstrapToggle : ComponentBase, IDisposable
    {
        private DotNetObjectReference<BootstrapToggle> _objRef;

        public void Dispose()
        {
            // The null check is needed because the reference is created only after the first
            // render; disposing before that does nothing.
            _objRef?.Dispose();
        }
        [Parameter]
        public string _elmId { get; set; } = Guid.NewGuid().ToString();
        [Parameter]
        public bool ToggleVal { get; set; }
        [Parameter]
        public bool Disabled { get; set; }

        [Parameter]
        public string Width { get; set; } = "75%";
        [Parameter]
        public string Height { get; set; } = "75%";

        [Parameter]
        public string OnStyle { get; set; }
        [Parameter]
        public string OnName { get; set; } = "ON";
        [Parameter]
        public string OffStyle { get; set; }
        [Parameter]
        public string OffName { get; set; } = "OFF";


        [Parameter]
        public EventCallback<bool> OnValueToggle { get; set; }


        [Inject] private IJSRuntime _jSRuntime { get; set; }

        [Inject]
        public PopUpService _PopupService { get; set; }
        [CascadingParameter] private ErrorHandling _Error { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Init_BootstrapToggle receives only the id and the reference, so the appearance
            // settings below reach the page only as attributes on this element.
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "id", _elmId);
            builder.AddAttribute(2, "type", "checkbox");
            builder.AddAttribute(3, "data-height", Height);
            builder.AddAttribute(4, "data-width", Width);
            builder.AddAttribute(5, "data-onstyle", OnStyle);
            builder.AddAttribute(6, "data-offstyle", OffStyle);
            builder.AddAttribute(7, "data-toggle", "toggle");
            builder.AddAttribute(8, "data-on", OnName);
            builder.AddAttribute(9, "data-style", "border");
            builder.AddAttribute(10, "data-off", OffName);
            // Blazor leaves the attribute off entirely when the bool is false, so the checkbox is
            // disabled only when Disabled is true.
            builder.AddAttribute(11, "disabled", Disabled);
            // The checked value, the change binder and SetUpdatesAttributeName together form a
            // two-way binding. The last call tells the renderer that the change event updates
            // checked, so later diffs keep the box in step with ToggleVal. The binder only assigns
            // ToggleVal; it does not raise OnValueToggle.
            builder.AddAttribute(12, "checked", BindConverter.FormatValue(ToggleVal));
            builder.AddAttribute(13, "onchange", EventCallback.Factory.CreateBinder(this, value => ToggleVal = value, ToggleVal));
            builder.SetUpdatesAttributeName("checked");
            builder.CloseElement();
        }

        protected override async void OnAfterRender(bool firstRender)
        {
            try
            {
                // The input exists in the DOM only after the first render, so the script is set up
                // once here and never on later renders.
                if (firstRender)
                {
                    _objRef = DotNetObjectReference.Create(this);
                   await _jSRuntime.InvokeAsync<object>("Init_BootstrapToggle", _elmId,_objRef);
                }
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }


        [JSInvokable("ToggleValue")]
        public async void ChangeAgeValue(bool value)
        {
            try
            {
                ToggleVal = value;
                await OnValueToggle.InvokeAsync(ToggleVal);

            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

    }
}
