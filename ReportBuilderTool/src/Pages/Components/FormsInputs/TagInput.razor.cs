/*
 * Renders a text input holding the current tag string, followed by a suggestions container, and
 * after the first render hands the input id and a .NET object reference to init_TagsInput. The
 * script reports the whole tag string back through TagInputValue, which stores it and raises
 * OnValueChange. It can also call PopValidMsg to show one of two validation popups through
 * PopUpService. Failures in setup or in the value callback go to the cascaded ErrorHandling.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    public class TagInput : ComponentBase, IDisposable
    {
        private DotNetObjectReference<TagInput> _objRef;

        public void Dispose()
        {
            // The null check is needed because the reference is created only after the first
            // render.
            _objRef?.Dispose();
        }
        [Parameter]
        public string _elmId { get; set; } = Guid.NewGuid().ToString();
 
        [Parameter]
        public string TagInputVal { get; set; }

        [Parameter]
        public EventCallback<string> OnValueChange { get; set; }

        [Inject]public PopUpService _PopupService { get; set; }

        [CascadingParameter] private ErrorHandling _Error { get; set; }

        [Inject] private IJSRuntime _jSRuntime { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "id", _elmId);
            builder.AddAttribute(2, "type", "text");
            builder.AddAttribute(3, "class", "tags form-control");
            // The value is written only at render, and there is no change binder. Edits therefore
            // reach TagInputVal only through the TagInputValue call.
            builder.AddAttribute(4, "value", TagInputVal);
            builder.CloseElement();
            // The container is emitted after the input is closed, so it is a sibling of the input,
            // not a child.
            builder.AddMarkupContent(5, "\r\n<div id=\"suggestions-container\" style=\"position: relative; float: left; width: 250px; margin: 10px;\"></div>");
        }

        protected override async void OnAfterRender(bool firstRender)
        {
            try
            {
                if (firstRender)
                {
                    _objRef = DotNetObjectReference.Create(this);
                    // The input exists only after the first render, so the script is set up once,
                    // here.
                    await _jSRuntime.InvokeAsync<object>("init_TagsInput", _elmId, _objRef);
                }
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }


        [JSInvokable("TagInputValue")]
        public async void ChangeAgeValue(string value)
        {
            try
            {
                TagInputVal = value;
                await OnValueChange.InvokeAsync(TagInputVal);

            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        [JSInvokable("PopValidMsg")]
        public void PopValidMsg(bool t)
        {
            if(t)
            {
                _PopupService.Show(PopupStateType.info, "Input Tags Must Be numbers Only");
                return;
            }
            _PopupService.Show(PopupStateType.info, "All Input Tags Must Not Exced 5 Tags");

        }

    }
}
