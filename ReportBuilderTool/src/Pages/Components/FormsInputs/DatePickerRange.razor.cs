/*
 * Renders a full-width clickable div with a calendar icon, then after the first render sends
 * init_daterangepicker the element id, both bounds without their time part, and a .NET object
 * reference. The script reports a new range as two strings through DateRangeValue. Both strings
 * are parsed into DateFrom and DateTo, and the pair is raised through OnDateChange as a (from, to)
 * tuple. Failures go to the cascaded ErrorHandling, and Dispose releases the reference.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    public class DateRangePicker : ComponentBase, IDisposable
    {
        private DotNetObjectReference<DateRangePicker> _objRef;

        public DateRangePicker()
        {

        }
        [Parameter]
        public string _elmId { get; set; } = Guid.NewGuid().ToString();

        [Parameter]
        public DateTime DateFrom { get; set; } = DateTime.Now.AddDays(-29);
        [Parameter]
        public DateTime DateTo { get; set; } = DateTime.Now;

        [Parameter]
        public EventCallback<(DateTime, DateTime)> OnDateChange { get; set; }
        [Inject]
        public PopUpService _PopupService { get; set; }
        [CascadingParameter] private ErrorHandling _Error { get; set; }
        [Inject] private IJSRuntime _jSRuntime { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", _elmId);
            builder.AddAttribute(2, "class", "pull-left");
            builder.AddAttribute(3, "style", "background: #fff; cursor: pointer; padding: 5px 10px; border: 1px solid #ccc;width:100%");
            builder.AddMarkupContent(4, "<i class=\"fa fa-calendar\"></i>\r\n    <span></span> <b class=\"fa fa-caret-down\"></b>");
            builder.CloseElement();
        }

        protected override async void OnAfterRender(bool firstRender)
        {
            try
            {
                if (firstRender)
                {
                    _objRef = DotNetObjectReference.Create(this);
                    // Calling .Date drops the time of day, so the script receives both bounds at
                    // midnight. The defaults still carry the current time until the script reports
                    // back.
                    await _jSRuntime.InvokeAsync<object>("init_daterangepicker", _elmId, DateFrom.Date, DateTo.Date, _objRef);
                }
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        [JSInvokable("DateRangeValue")]
        public async void ChangeDateValue(string from, string to)
        {
            try
            {
                // The strings are parsed one after the other with the current culture. If only the
                // second one fails, DateFrom has already changed while DateTo keeps its old value,
                // and OnDateChange is not raised.
                DateFrom = DateTime.Parse(from);
                DateTo = DateTime.Parse(to);
                await OnDateChange.InvokeAsync((DateFrom, DateTo));

            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        public void Dispose()
        {
            // The null check covers disposal before the first render, when no reference has been
            // created yet.
            _objRef?.Dispose();
        }
    }
}
