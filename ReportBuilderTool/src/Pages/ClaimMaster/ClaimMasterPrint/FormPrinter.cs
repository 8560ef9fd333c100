/*
 * Shows a printed claim form as a PDF inside a modal dialog. ShowPDF loads the record by id, using
 * SqlToArray for ClaimMaster or SqlToArray276/SqlToArrayCS for claim status products, and builds a
 * Printer from it. It runs the print on a worker thread and stores the returned Pdf string as the
 * embed source. It opens the dialog only for PDF output. After each render while the dialog is
 * open, OnAfterRender registers the JavaScript close handlers once through PopupCloseEvents,
 * handing over a DotNetObjectReference so the script can call ClosePopup. Dispose cancels the
 * pending interop call and releases that reference.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Hosting;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.HippaPrinter;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.ClaimMaster.ClaimMasterPrint
{
    public class FormPrinter : ComponentBase, IDisposable
    {
        /// <summary>
        /// Its token goes to the PopupCloseEvents interop call, so cancelling it in Dispose stops a
        /// call still pending when the component is removed.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        /// <summary>
        /// Created on the first registration and reused for every later opening; the script uses it
        /// to call back into ClosePopup.
        /// </summary>
        private DotNetObjectReference<FormPrinter> dotNetReference;
        /// <summary>
        /// Keeps the close handlers from being registered on every render; it is reset whenever the
        /// dialog is hidden, so the next opening registers them again.
        /// </summary>
        private bool _closeEventsRegistered;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Nothing is rendered while showdialog is false; bodyId and elmId here are the same
            // ids handed to PopupCloseEvents, so the script finds this instance's elements.
            if (showdialog == true) {__builder.OpenElement(0, "div");
__builder.AddAttribute(1, "id", bodyId);
__builder.AddAttribute(2, "tabindex", "0");
__builder.OpenElement(3, "div");
__builder.AddAttribute(4, "class", "modal fade show d-block");
__builder.AddAttribute(5, "style", "backdrop-filter: blur(10px); padding-top: 2px !important; height:100%");
__builder.AddAttribute(6, "id", "exampleModal");
__builder.AddAttribute(7, "tabindex", "-1");
__builder.AddAttribute(8, "role", "dialog");
__builder.OpenElement(9, "div");
__builder.AddAttribute(10, "class", "modal-dialog");
__builder.AddAttribute(11, "role", "document");
__builder.AddAttribute(12, "style", "top:-3%; max-width:1000px !important; height:99%;");
__builder.OpenElement(13, "div");
__builder.AddAttribute(14, "class", "modal-content");
__builder.AddAttribute(15, "id", elmId);
__builder.AddAttribute(16, "style", "height:inherit");
__builder.OpenElement(17, "div");
__builder.AddAttribute(18, "class", "modal-header");
__builder.OpenElement(19, "button");
__builder.AddAttribute(20, "type", "button");
// The close button invokes the parent's Callback without awaiting it and then hides the dialog.
__builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(21, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((object)this, 
                                () => { Callback.InvokeAsync();
                                        ClosePopup(); }
));
__builder.AddAttribute(22, "class", "close");
__builder.AddAttribute(23, "data-dismiss", "modal");
__builder.AddMarkupContent(24, "<span aria-hidden=\"true\">×</span>");
__builder.CloseElement();
__builder.CloseElement();
__builder.AddMarkupContent(25, "\r\n                    ");
__builder.OpenElement(26, "div");
__builder.AddAttribute(27, "class", "modal-body");
__builder.AddAttribute(28, "style", "overflow:scroll;");
__builder.OpenElement(29, "embed");
// srcString holds the Pdf string returned by Printer and is used as the embed source as-is.
__builder.AddAttribute(30, "src", 
                                             srcString
);
__builder.AddAttribute(31, "type", "application/pdf");
__builder.AddAttribute(32, "frameBorder", "0");
__builder.AddAttribute(33, "scrolling", "auto");
__builder.AddAttribute(34, "height", "100%");
__builder.AddAttribute(35, "width", "100%");
__builder.CloseElement();
__builder.CloseElement();
__builder.CloseElement();
__builder.CloseElement();
__builder.CloseElement();
__builder.CloseElement();}
        }

        /// <summary>
        /// The random defaults give each instance its own element ids when the parent passes none.
        /// </summary>
        [Parameter] public string elmId { get; set; } = Guid.NewGuid().ToString();
        [Parameter] public string bodyId { get; set; } = Guid.NewGuid().ToString();
        [Parameter] public Services.Enums.Product Product { get; set; } = Services.Enums.Product.ClaimMaster;

        [Inject] PopUpService _PopUpService { get; set; }
        [Inject] IJSRuntime _jSRuntime { get; set; }

        [Parameter]
        public bool showdialog { get; set; }

        [Parameter]
        public EventCallback Callback { get; set; }
        private string srcString { get; set; }
        private string _contentType { get; set; }
        private PrintFormatEnum _format { get; set; }
        [CascadingParameter] private ErrorHandling Error { get; set; }

        /// <summary>
        /// Runs after every render. A hidden dialog clears the registration flag; a shown dialog
        /// that is not yet registered registers once. Example: ShowPDF opens the dialog, and the
        /// next render registers. ClosePopup hides it, and the render after that clears the flag.
        /// </summary>
        protected override async void OnAfterRender(bool firstRender)
        {
            try
            {
                if (!showdialog)
                {
                    _closeEventsRegistered = false;
                    return;
                }
                if (_closeEventsRegistered) return;
                _closeEventsRegistered = true;
                dotNetReference ??= DotNetObjectReference.Create(this);
                await _jSRuntime.InvokeAsync<Object>("PopupCloseEvents", _cts.Token, "ClosePopup", dotNetReference, elmId, bodyId);
            }
            catch(Exception ex)
            {
                Error.ProcessError(ex,typeof(FormPrinter).ToString());
            }
        }

        /// <summary>
        /// claimStatusProducts must have a value when product is not ClaimMaster, since it is cast
        /// to the non-nullable type for PrintCS.
        /// </summary>
        public async Task ShowPDF(long Id, Product product = Product.ClaimMaster,ClaimStatusProducts? claimStatusProducts = null)
        {
            // These are declared outside the try block so the finally block can dispose whichever
            // one was created.
            SqlToArray sqlToArray = null;
            SqlToArrayCS sqlToArrayCS = null;
            try
            {



                DynamicArrayNamespace.DynamicArray cols;

                if (product == Product.ClaimMaster)
                {
                     sqlToArray = new SqlToArray();
                    cols = sqlToArray.ItemFromSQL(Id);
                }
                else
                {
                     sqlToArrayCS = claimStatusProducts is ClaimStatusProducts._276? new SqlToArray276() : new SqlToArrayCS();
                    cols = claimStatusProducts is ClaimStatusProducts._276 ? ((SqlToArray276)sqlToArrayCS).RequestItemFromSQL(Id.ToString()) : sqlToArrayCS.RecordFromSQL(Id.ToString());
                }

                // For example, Id 42 gives "42Print", which becomes "42Print.pdf" or
                // "42Print.tiff" once the format is known.
                string name = $"{Id}Print";

                var printer = new Printer(cols, name, product, Id, (ClaimStatusProducts?)claimStatusProducts);

                (bool IsSuccess, string Pdf, PrintFormatEnum? Format) result =await Task.Run(()=> product is Product.ClaimMaster? printer.Print() : printer.PrintCS((ClaimStatusProducts)claimStatusProducts));

                // On failure the error popup is shown and the printer's memory is freed before
                // returning; the data source is still disposed in finally.
                if (!result.IsSuccess)
                {
                    _PopUpService.Show(PopupStateType.error, "An error occurred during Printing Form, Please contact support team");
                    printer.ClearMemory();
                    return;
                }

                srcString = result.Pdf;


                // When Format is null, _format and _contentType keep the values from an earlier
                // call, or their defaults.
                if (result.Format != null)
                {
                    name += (result.Format == PrintFormatEnum.PDF ? ".pdf" : ".tiff");
                    _contentType = result.Format == PrintFormatEnum.PDF ? "application/pdf" : "image/tiff";
                    _format = result.Format.Value;
                }

                

                printer.ClearMemory();

                // Only PDF output opens the dialog; a TIFF result updates srcString but is not
                // shown.
                if (_format == PrintFormatEnum.PDF) Show();

                StateHasChanged();
            }
            catch (Exception ex)
            {
                Error.ProcessError(ex, typeof(FormPrinter).ToString());
            }
            finally
            {
                // This runs on success, on failure and after an exception.
                sqlToArray?.Dispose();
                sqlToArrayCS?.Dispose();
            }
        }


        /// <summary>
        /// Show only sets the flag; the caller must trigger a re-render, as ShowPDF does with
        /// StateHasChanged.
        /// </summary>
        public void Show()
        {
            showdialog = true;
        }

        /// <summary>
        /// Close the Modal
        /// </summary>
        [JSInvokable("ClosePopup")]
        public void ClosePopup()
        {
            // StateHasChanged is needed because this can be called from the script, outside a
            // component event.
            showdialog = false;
            StateHasChanged();
        }

        public void Dispose()
        {
            // The token is cancelled before it is disposed, so any interop call awaiting it
            // observes the cancellation.
            _cts.Cancel();
            _cts.Dispose();
            dotNetReference?.Dispose();
        }
    }
}
