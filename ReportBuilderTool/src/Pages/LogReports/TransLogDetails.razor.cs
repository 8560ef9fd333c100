/*
 * Shows the details of one incoming file log chosen by the route id, or an alert when no log
 * matches it. OnInitialized derives a display file name from the id and loads the log once through
 * the query service. BuildRenderTree lists every non-empty property of that log by reflection,
 * links the trading partner to its page and lists any attached error messages. The back button
 * calls a JavaScript GoBack function with a token that Dispose cancels.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Shared;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Forms;
using System.Reflection;

namespace ReportBuilderTool.Pages.LogReports
{
    [Route("/CM/filelog/{id?}")]
    [Route("/CPM/filelog/{id?}")]
    [Route("/EM/filelog/{Id?}")]
    [Route("/CS/filelog/{id?}")]
    public class FileLogDetails : ComponentBase, IDisposable
    {
        [Inject]
        private AppState app { get; set; }
        [Inject]
        private IJSRuntime _jsRuntime { get; set; }
        [Inject]
        private IHipaaQuery Query { get; set; }

        /// <summary>
        /// Route id; it may carry the file name after a '*' separator and is passed unchanged to
        /// the query.
        /// </summary>
        [Parameter] public string Id { get; set; }
        
        private TransLog _fileLog = null;
        /// <summary>
        /// Cancelled in Dispose so a pending GoBack interop call ends when the component is
        /// removed.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private string _fileName;
        
        protected override void OnInitialized()
        {

            // Example: an id of "42*in.edi" gives the name "in.edi", while an id without '*' or a
            // null id is used as the name unchanged. Only the second part is taken, so "a*b*c"
            // gives "b".
            var idParts = Id?.Split('*');
            _fileName = idParts != null && idParts.Length > 1 ? idParts[1] : Id;
            // The lookup uses the full id, including any file name part; a null result makes the
            // page render the not-found alert.
            _fileLog = Query.GetTransLog(Id);

            base.OnInitialized();
        }

        public async Task GoBack()
        {
            await _jsRuntime.InvokeVoidAsync("GoBack", _cts.Token);

        }


        public void Dispose()
        {
            // Cancel comes first so an awaiting GoBack call is signalled; disposing alone would
            // not cancel it.
            _cts.Cancel();
            _cts.Dispose();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "goback-white");
            // The callback is created with this component as receiver, so Blazor re-renders it
            // after GoBack completes.
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            builder.AddMarkupContent(3, "<img class=\"bkArrow\" src=\"Images/back4.png\" title=\"Back\">\r\n    ");
            builder.AddMarkupContent(4, "<p>Go Back</p>");
            builder.CloseElement();
            builder.AddMarkupContent(5, "\r\n");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "x_panel");

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "x_title");
            // The title appears only when a log was found; the clearfix is emitted in both cases.
            if (_fileLog != null)
            {
                builder.OpenElement(10, "h2");
                builder.AddContent(11, "Incoming File Detaile ");
                builder.OpenElement(12, "small");
                builder.AddContent(13, _fileName);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.AddMarkupContent(14, "<div class=\"clearfix\"></div>");
            builder.CloseElement();
            builder.AddMarkupContent(15, "\r\n    ");

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "x_content");
            builder.AddMarkupContent(18, "<br>");
            if (_fileLog != null)
            {
                builder.OpenElement(19, "form");
                builder.AddAttribute(20, "class", "form-label-left input_mask");
                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "class", "row");

                // Reflection walks each public property of the log's runtime type, so a property
                // added to the model shows up here without other changes.
                foreach (PropertyInfo property in _fileLog.GetType().GetProperties())
                {
                    // The error list gets its own section below; both named properties are left
                    // out of the field grid.
                    if (property.Name == "TransLogErrors" || property.Name == "TradingPartnerDetails")
                    {
                        continue;
                    }

                    var value = property.GetValue(_fileLog);
                    // Null values and blank strings are hidden, so only filled fields show; a zero
                    // number or a false flag still appears.
                    if (value == null || (value is string text && string.IsNullOrWhiteSpace(text)))
                    {
                        continue;
                    }

                    // Sequence numbers inside the loop repeat for each property, which the
                    // renderer handles as repeated siblings of the same shape.
                    builder.OpenElement(23, "div");
                    builder.AddAttribute(24, "class", "col-md-6 col-sm-6  form-group has-feedback");
                    builder.OpenElement(25, "label");
                    builder.AddAttribute(26, "class", "control-label col-md-4 col-sm-4");
                    builder.AddContent(27, property.Name);
                    builder.AddContent(28, " : ");
                    builder.CloseElement();
                    builder.AddMarkupContent(29, "\r\n                                ");
                    builder.OpenElement(30, "div");
                    builder.AddAttribute(31, "class", "col-md-8 col-sm-8");
                    if (property.Name == "TradingPartner")
                    {
                        builder.OpenElement(32, "a");
                        builder.AddAttribute(33, "class", "custom-link");
                        // The raw property value goes into the path after the current product
                        // suffix, giving a link to that partner's page.
                        builder.AddAttribute(34, "href", string.Format("/{0}EDIFilesTraffic/tradingpartner/{1}/", app.GetCurrentProdSuffix(), value));
                        builder.AddContent(35, value);
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.OpenElement(36, "p");
                        builder.AddAttribute(37, "class", "txt-wrapper");
                        builder.AddContent(38, value);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }

                // A null error collection makes the comparison false, so the section is skipped
                // for both null and empty lists.
                if (_fileLog.TransLogErrors?.Count > 0)
                {
                    builder.OpenElement(39, "div");
                    builder.AddAttribute(40, "class", "col-md-12 col-sm-12  form-group has-feedback");
                    builder.AddMarkupContent(41, "<label class=\"control-label col-md col-sm\"> File Log Errors : </label>\r\n                            ");
                    builder.OpenElement(42, "div");
                    builder.AddAttribute(43, "class", "col-md col-sm");
                    builder.OpenElement(44, "ul");
                    foreach (TransLogError error in _fileLog.TransLogErrors)
                    {
                        builder.OpenElement(45, "li");
                        builder.AddMarkupContent(46, "<i class=\"fa fa-warning text-warning\"></i> ");
                        builder.AddContent(47, error.ErrorMessage);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }

                // Closes the row div and the form opened before the property loop.
                builder.CloseElement();
                builder.CloseElement();
            }
            else
            {
                // The not-found branch shows the requested Id exactly as given in the route.
                builder.OpenElement(48, "div");
                builder.AddAttribute(49, "class", "alert alert-danger alert-dismissible ");
                builder.AddAttribute(50, "role", "alert");
                builder.OpenElement(51, "h3");
                builder.AddAttribute(52, "class", "text-center");
                builder.AddAttribute(53, "style", "color: #ffffff;");
                builder.AddContent(54, "Incoming File With Id ");
                builder.OpenElement(55, "strong");
                builder.OpenElement(56, "u");
                builder.AddContent(57, Id);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddContent(58, " removed or does not exist.");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
