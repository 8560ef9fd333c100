/*
 * Loads one send-log record by its route id when the component initializes and keeps it for the
 * markup to render. If no record matches, the field stays null, and the markup shows a notice
 * instead. The back action calls the JavaScript function "GoBack". Disposing the component cancels
 * any interop call still pending.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.JSInterop;
using ReportBuilderTool.Data;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Shared;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using ReportBuilderTool.Data.InternalObjects;
using ReportBuilderTool.Pages.Components.TextEditor;

namespace ReportBuilderTool.Pages.LogReports
{
    public partial class SendLogDetails : ComponentBase, IDisposable
    {
        /// <summary>
        /// Shared by GoBack and Dispose, so tearing down the component cancels an unfinished
        /// back-navigation call.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        
        [Inject]
        private IJSRuntime _jsRuntime { get; set; }

        [Inject]
        private Shared.AppState _app { get; set; }

        [Inject]
        private HipaaSuiteDbContext _dbContext { get; set; }

        private SendLog _sendLog;

        [Parameter]
        public string Id { get; set; }



        protected override void OnInitialized()
        {
            // FirstOrDefault yields null when no Id matches, which switches the markup to the
            // not-found notice.
            _sendLog = _dbContext.SendLogs.FirstOrDefault(s => s.Id == Id);
            base.OnInitialized();
        }

    
        public async Task GoBack()
        {
            await _jsRuntime.InvokeVoidAsync("GoBack", _cts.Token);
        }
        
        public void Dispose()
        {
            // Cancel comes before Dispose so a pending call observes cancellation while the source
            // is still valid.
            _cts.Cancel();
            _cts.Dispose();
        }
    }
}
