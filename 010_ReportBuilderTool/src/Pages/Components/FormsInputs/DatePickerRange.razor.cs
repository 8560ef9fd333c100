using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    public class DateRangePicker : ComponentBase
    {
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
                    var objRef = DotNetObjectReference.Create(this);
                    await _jSRuntime.InvokeAsync<object>("init_daterangepicker", _elmId, DateFrom.Date, DateTo.Date, objRef);
                }
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

        [JSInvokable("DateRangeValue")]
        public void ChangeDateValue(string from, string to)
        {
            try
            {
                DateFrom = DateTime.Parse(from);
                DateTo = DateTime.Parse(to);
                OnDateChange.InvokeAsync((DateFrom, DateTo));

            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, GetType().ToString());
            }
        }

    }
}
