/*
 * Renders a clickable div holding a calendar icon and an empty span, and after the first render
 * passes its id and a .NET object reference to Init_datetimepicker. The script reports a chosen
 * date back as text through DateValue. That text is parsed into Date and forwarded through
 * OnDateChange. Parse and callback failures go to the cascaded ErrorHandling, and Dispose releases
 * the reference.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    public class DatePicker : ComponentBase, IDisposable
    {
        private DotNetObjectReference<DatePicker> _objRef;

        public DatePicker()
        {

        }
        [Parameter]
        public string _elmId { get; set; } = Guid.NewGuid().ToString();


        [Parameter]
        public DateTime Date { get; set; }

        [Parameter]
        public EventCallback<DateTime> OnDateChange { get; set; }

        [CascadingParameter]
        ErrorHandling _Error { get; set; }

        [Inject] private IJSRuntime _jSRuntime { get; set; }

        [Inject]
        public PopUpService _PopupService { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", _elmId);
            builder.AddAttribute(2, "class", "pull-left");
            builder.AddAttribute(3, "style", "background: #fff; cursor: pointer; padding: 15px 20px; border: 1px solid #ccc");
            // The span is empty in this markup, and no .NET code here fills it.
            builder.AddMarkupContent(4, "<i class=\"fa fa-calendar\"></i>\r\n    <span></span> <b class=\"fa fa-caret-down\"></b>");
            builder.CloseElement();
        }

        protected override async void OnAfterRender(bool firstRender)
        {
            try
            {
                // The div exists only after the first render, so the reference is created and the
                // script started once here.
                if (firstRender)
                {
                    _objRef = DotNetObjectReference.Create(this);
                    await _jSRuntime.InvokeAsync<object>("Init_datetimepicker", _elmId, _objRef);
                }
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        [JSInvokable("DateValue")]
        public async void ChangeDateValue(string date)
        {
            try
            {
                // DateTime.Parse reads the text with the current culture. If the text cannot be
                // read, it throws before the assignment, so Date keeps its old value, OnDateChange
                // is not raised, and the exception goes to ErrorHandling.
                Date = DateTime.Parse(date);
                await OnDateChange.InvokeAsync(Date);

            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        public void Dispose()
        {
            // The null check is needed because the reference exists only once the first render has
            // run.
            _objRef?.Dispose();
        }
    }
}
