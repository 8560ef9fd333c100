/*
 * Renders a modal dialog that hosts one of several lookup components and reports a chosen patient
 * back to its parent. The dialog body exists only while showdialog is true; Show sets the flag,
 * and ClosePopup clears it and re-renders. LookUpType decides the content: the empty value shows
 * radio buttons for Procedure, Diagnosis or Revenue, each of which swaps in its own lookup
 * component. The enum's default value shows PatientsLookUp, whose instance is captured so the Ok
 * button can read SelectedPatient. After the first render the component registers itself with a
 * JavaScript function so browser events can call ClosePopup, and Dispose releases that
 * registration.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.LookUp;
using System;
using System.Threading;

namespace ReportBuilderTool.Pages.ClaimMaster.Lookup
{
    public class PopUpLookUp : ComponentBase, IDisposable
    {
        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Parameter]
        public PatientsLookUp LookUpPatient { get; set; }

        [Parameter]
        public EventCallback<PatientsLookUp> OnConfirmPatient { get; set; }

        [Parameter]
        public string elmId { get; set; } = Guid.NewGuid().ToString();

        [Parameter]
        public string bodyId { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// The dialog title; when it is null, a fixed fallback title is shown.
        /// </summary>
        [Parameter]
        public string Message { get; set; }

        public string message { get; set; }

        [Parameter]
        public bool showdialog { get; set; }

        [CascadingParameter]
        ErrorHandling Error { get; set; }

        [Parameter]
        public ReportBuilderTool.Data.Enums.Lookup LookUpType { get; set; } = ReportBuilderTool.Data.Enums.Lookup.empty;

        [Parameter]
        public EventCallback Callback { get; set; }

        /// <summary>
        /// Cancels the JavaScript registration call if the component is disposed while that call is
        /// still pending.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        public string SelectedVal;
        /// <summary>
        /// Created on first render and disposed in Dispose; JavaScript holds it to call back into
        /// this instance.
        /// </summary>
        private DotNetObjectReference<PopUpLookUp> dotNetReference;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The outer div with bodyId is rendered even while the dialog is hidden, so the bodyId
            // passed to JavaScript on first render names an element that already exists.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", bodyId);
            builder.AddAttribute(2, "tabindex", "0");
            if (showdialog)
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "modal fade show d-block");
                builder.AddAttribute(5, "style", "backdrop-filter: blur(10px); padding-top: 2px !important; height:100%");
                builder.AddAttribute(6, "id", "exampleModal");
                builder.AddAttribute(7, "tabindex", "-1");
                builder.AddAttribute(8, "role", "dialog");

                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "modal-dialog");
                builder.AddAttribute(11, "role", "document");
                builder.AddAttribute(12, "style", "top:5%");

                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "class", "modal-content");
                builder.AddAttribute(15, "id", elmId);

                builder.OpenElement(16, "div");
                builder.AddAttribute(17, "class", "modal-header");
                builder.OpenElement(18, "h4");
                builder.AddAttribute(19, "class", "modal-title");
                builder.AddAttribute(20, "id", "myModalLabel");
                builder.AddContent(21, Message ?? "Lookup Searsh");
                builder.CloseElement();
                builder.OpenElement(23, "button");
                builder.AddAttribute(24, "type", "button");
                builder.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClosePopup));
                builder.AddAttribute(26, "class", "close");
                builder.AddAttribute(27, "data-dismiss", "modal");
                builder.AddMarkupContent(28, "<span aria-hidden=\"true\">×</span>");
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(30, "div");
                builder.AddAttribute(31, "class", "modal-body");
                // The radio group shows only while no type is chosen; selecting one sets
                // LookUpType, and on the next render this block is skipped and the matching
                // component takes its place.
                if (LookUpType == ReportBuilderTool.Data.Enums.Lookup.empty)
                {
                    builder.AddMarkupContent(32, "<h2>Choose Search Type</h2>\r\n");

                    builder.OpenElement(33, "label");
                    builder.OpenElement(34, "input");
                    builder.AddAttribute(35, "type", "radio");
                    builder.AddAttribute(36, "name", "data1");
                    builder.AddAttribute(37, "checked", LookUpType == ReportBuilderTool.Data.Enums.Lookup.Procedure);
                    builder.AddAttribute(38, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => LookUpType = ReportBuilderTool.Data.Enums.Lookup.Procedure));
                    builder.CloseElement();
                    builder.AddMarkupContent(39, " Procdeure\r\n");
                    builder.CloseElement();
                    builder.AddMarkupContent(40, "\r\n");

                    builder.OpenElement(41, "label");
                    builder.OpenElement(42, "input");
                    builder.AddAttribute(43, "type", "radio");
                    builder.AddAttribute(44, "name", "data1");
                    builder.AddAttribute(45, "checked", LookUpType == ReportBuilderTool.Data.Enums.Lookup.Diagnosis);
                    builder.AddAttribute(46, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => LookUpType = ReportBuilderTool.Data.Enums.Lookup.Diagnosis));
                    builder.CloseElement();
                    builder.AddMarkupContent(47, " Diagnosis\r\n");
                    builder.CloseElement();
                    builder.AddMarkupContent(48, "\r\n");

                    builder.OpenElement(49, "label");
                    builder.OpenElement(50, "input");
                    builder.AddAttribute(51, "type", "radio");
                    builder.AddAttribute(52, "name", "data1");
                    builder.AddAttribute(53, "checked", LookUpType == ReportBuilderTool.Data.Enums.Lookup.Revenue);
                    builder.AddAttribute(54, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => LookUpType = ReportBuilderTool.Data.Enums.Lookup.Revenue));
                    builder.CloseElement();
                    builder.AddMarkupContent(55, " Revenue\r\n");
                    builder.CloseElement();
                }

                // Only one lookup component renders at a time; the branches are checked in order,
                // so a type matching an earlier branch never reaches the patient branch.
                if (LookUpType == ReportBuilderTool.Data.Enums.Lookup.Procedure)
                {
                    builder.OpenComponent<LookupProcedure>(56);
                    builder.CloseComponent();
                }
                else if (LookUpType == ReportBuilderTool.Data.Enums.Lookup.Diagnosis)
                {
                    builder.OpenComponent<LookUpDiagnosis>(57);
                    builder.CloseComponent();
                }
                else if (LookUpType == ReportBuilderTool.Data.Enums.Lookup.Revenue)
                {
                    builder.OpenComponent<LookUpRevenue>(58);
                    builder.CloseComponent();
                }
                else if (LookUpType == default(ReportBuilderTool.Data.Enums.Lookup))
                {
                    builder.OpenComponent<PatientsLookUp>(59);
                    // Stores the rendered PatientsLookUp instance so the Ok handler can read
                    // SelectedPatient; the capture is filled after rendering, not during it.
                    builder.AddComponentReferenceCapture(60, patient => LookUpPatient = (PatientsLookUp)patient);
                    builder.CloseComponent();
                }
                builder.CloseElement();

                builder.OpenElement(62, "div");
                builder.AddAttribute(63, "class", "modal-footer");
                builder.OpenElement(64, "button");
                builder.AddAttribute(65, "type", "button");
                builder.AddAttribute(66, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                {
                    // Confirmation needs a captured patient lookup with a non-empty selection;
                    // OnConfirmPatient runs before Callback, and the dialog closes whether or not
                    // anything was confirmed.
                    if (!string.IsNullOrEmpty(LookUpPatient?.SelectedPatient))
                    {
                        await OnConfirmPatient.InvokeAsync(LookUpPatient);
                        await Callback.InvokeAsync();
                    }
                    ClosePopup();
                }));
                builder.AddAttribute(67, "class", "btn btn-secondary");
                builder.AddAttribute(68, "data-dismiss", "modal");
                builder.AddContent(69, "Ok");
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Registers the close handler only once, after the first render when the elements exist.
        /// The method is async void, so nothing awaits it; that is why its errors are caught here
        /// and sent to ErrorHandling.
        /// </summary>
        protected override async void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                try
                {   
                    dotNetReference = DotNetObjectReference.Create(this);
                    // Passes the .NET method name, the object reference and both element ids, so
                    // the JavaScript side can invoke ClosePopup on this instance through its
                    // JSInvokable name.
                    await JSRuntime.InvokeAsync<object>("PopupCloseEvents", _cts.Token,"ClosePopup", dotNetReference,elmId,bodyId);
                }
                catch(Exception ex)
                {
                    Error.ProcessError(ex, typeof(PatientsLookUp).ToString());
                }
                
            }
            
        }

        /// <summary>
        /// Only sets the flag and does not call StateHasChanged, so the dialog appears on the
        /// caller's next render.
        /// </summary>
        public void Show()
        {
            showdialog = true;
        }


        /// <summary>
        /// Callable from JavaScript under this name; StateHasChanged is needed because calls
        /// arriving through JS interop do not trigger a render on their own.
        /// </summary>
        [JSInvokable("ClosePopup")]
        public void ClosePopup()
        {
            showdialog = false;
            StateHasChanged();
        }

        /// <summary>
        /// Cancels a pending registration call before disposing the source, then disposes the
        /// object reference so JavaScript can no longer call into this instance.
        /// </summary>
        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
            dotNetReference?.Dispose();
        }


    }
}
