/*
 * Builds three charts of incoming file logs for the current product and keeps them current as new
 * logs are announced. On initialization the component loads the transaction logs from the query
 * service and subscribes OnNotify to the product's notification event. It then runs UpdateChart,
 * which turns the log list into paired label and count lists held in fields. Each notification
 * appends the product's new logs to the same list, rebuilds every series from scratch and
 * re-renders. BuildRenderTree passes the last 20 entries of each series to the chart components,
 * and Dispose removes the subscription made at initialization.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Pages.ClaimMaster.Charts;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReportBuilderTool.Pages.LogReports
{
    [Route("/CM/EDIFilesTraffic/filelogchart")]
    [Route("/CPM/EDIFilesTraffic/filelogchart")]
    [Route("/EM/EDIFilesTraffic/filelogchart")]
    [Route("/CS/EDIFilesTraffic/filelogchart")]
    public class FileLogChart : ComponentBase, IDisposable
    {
        [Inject]
        private AppState _app { get; set; }
        [Inject]
        private IHipaaQuery query { get; set; }

        /// <summary>
        /// Full set of logs the charts are computed from; it only grows, first through the initial
        /// query and then with each notification.
        /// </summary>
        private List<TransLog> _fileLog;
        /// <summary>
        /// Labels and counts are filled in pairs: partners with per-partner counts, send dates with
        /// per-date counts, and status dates with both status counts. Each pair has matching length
        /// and order, which the charts rely on.
        /// </summary>
        private List<string> _tradingPartners = new List<string>();
        private List<string> _sendDate = new List<string>();
        private List<string> _statusDate = new List<string>();
        private List<object> _fileLogCountPerPartner = new List<object>();
        private List<object> _fileLogCountPerDate = new List<object>();
        private List<object> _errorSentCount = new List<object>();
        private List<object> _succeededSentCount = new List<object>();
        /// <summary>
        /// Captured once at initialization so Dispose detaches from the same event that was
        /// attached.
        /// </summary>
        private Product _currentProduct;



        protected override void OnInitialized()
        {
            _currentProduct = _app.GetCurrentProduct();
            // Only these three products get live updates; for any other value no event is attached
            // and the charts keep their initial data.
            switch(_currentProduct)
            {
                case Product.ClaimMaster:
                    ConnectedUserService.InFilesNotifyCM += OnNotify;
                    break;
                case Product.ClaimPaymentMaster:
                    ConnectedUserService.InFilesNotifyCPM += OnNotify;
                    break;
                case Product.EnrollmentMaster:
                    ConnectedUserService.InFilesNotifyEM += OnNotify;
                    break;
            }
           

            // A null result becomes an empty list, so OnNotify can append to it and the grouping
            // code can enumerate it.
            _fileLog = query.GetTransLogs() ?? new List<TransLog>();
            if(_fileLog != null)
            {
                UpdateChart();
            }

            base.OnInitialized();
        }

        protected override void OnAfterRender(bool firstRender)
        {
            base.OnAfterRender(firstRender);
        }

        public void OnNotify()
        {
            // The event may be raised off the component's dispatcher; InvokeAsync runs the update
            // and StateHasChanged on it.
            InvokeAsync(() =>
            {
            // With no new incoming files the series are left unchanged, but the component still
            // re-renders.
            if (ConnectedUserService.InFiles > 0)
            {
                switch (_currentProduct)
                {
                    case Product.ClaimMaster:
                        _fileLog.AddRange(FilesLogCount.TransLogsCM);
                        break;
                    case Product.ClaimPaymentMaster:
                        _fileLog.AddRange(FilesLogCount.TransLogsCPM);
                        break;
                    case Product.EnrollmentMaster:
                        _fileLog.AddRange(FilesLogCount.TransLogsEM);
                        break;
                }

                UpdateChart();
            }

                StateHasChanged();
            });
        }

        /// <summary>
        /// Each call recomputes every series from the whole log list, so repeated notifications
        /// never pile up stale counts.
        /// </summary>
        private void UpdateChart()
        {
            InitPerPartnerXy();
            InitPerDaterXy();
            InitPerStatusXys();
        }


        private void InitPerPartnerXy()
        {
            
            // Logs without a trading partner are left out. Groups keep the order in which each
            // partner first appears, so TakeLast(20) shows the partners whose first log comes
            // latest.
            var logsByPartner = _fileLog.Where(d => !string.IsNullOrEmpty(d.TradingPartner)).GroupBy(p => p.TradingPartner);
            _tradingPartners = logsByPartner.Select(p => p.Key).ToList();

            _fileLogCountPerPartner.Clear();
            // Enumerating the grouping again yields the same group order as the key list, so each
            // count lines up with its partner.
            foreach(var g in logsByPartner)
            {
                 _fileLogCountPerPartner.Add(g.Count());
            }

        }

        private void InitPerDaterXy()
        {
            // Groups sort by date ascending with the null-date group first; both labels and counts
            // skip that group, so the lists keep equal length. Example: dates D1, D1, null, D2
            // give two labels with counts 2 and 1.
            var logsByDate = _fileLog.GroupBy(p => p.ProcessDate).OrderBy(o => o.Key);
            _sendDate = logsByDate.Where(d => d.Key.HasValue).Select(p => p.Key.Value.ToShortDateString()).ToList();

            _fileLogCountPerDate.Clear();
            foreach (var g in logsByDate)
            {
                if(g.Key.HasValue)
                {
                    _fileLogCountPerDate.Add(g.Count());
                }
               
            }
        }

        private void InitPerStatusXys()
        {
            var logsByDate = _fileLog.Where(d => d.ProcessDate.HasValue).GroupBy(p => p.ProcessDate).OrderBy(o => o.Key);

        
            _statusDate = logsByDate.Select(p => p.Key.Value.ToShortDateString()).ToList();

            _errorSentCount.Clear(); 
            _succeededSentCount.Clear();
            foreach (var g in logsByDate)
            {
                // Counts logs on this date whose error records, per GetTransLogErrorsCount, number
                // more than zero. Their ids go to logsHasErrors so they are not counted twice
                // below.
                int increaseCount = 0;
                List<string> logsHasErrors = new List<string>();
                foreach (var l in g)
                {
                    // One query call per log on every chart update.
                    var res = query.GetTransLogErrorsCount(l.Id);
                    if (res > 0)
                    {
                        logsHasErrors.Add(l.Id);
                        increaseCount++;
                    }
                }
                // A log is an error if it has an ErrorCode, an ErrorMessage or error records, and
                // a success otherwise, so the two counts sum to the group size. Example: A with an
                // ErrorCode, B with two error records and C with neither give 2 errors and 1
                // success.
                _errorSentCount.Add(g.Where(s => (!string.IsNullOrEmpty(s.ErrorCode) || !string.IsNullOrEmpty(s.ErrorMessage)) && !logsHasErrors.Contains(s.Id)).Count() + increaseCount);
                _succeededSentCount.Add(g.Where(s => string.IsNullOrEmpty(s.ErrorCode) && string.IsNullOrEmpty(s.ErrorMessage) && !logsHasErrors.Contains(s.Id)).Count());
            }
        }

        /// <summary>
        /// Unsubscribes through the same product switch used in OnInitialized, so the static event
        /// stops referencing this component once it is removed.
        /// </summary>
        void IDisposable.Dispose()
        {
            switch (_currentProduct)
            {
                case Product.ClaimMaster:
                    ConnectedUserService.InFilesNotifyCM -= OnNotify;
                    break;
                case Product.ClaimPaymentMaster:
                    ConnectedUserService.InFilesNotifyCPM -= OnNotify;
                    break;
                case Product.EnrollmentMaster:
                    ConnectedUserService.InFilesNotifyEM -= OnNotify;
                    break;
            }

        }

        /// <summary>
        /// Each chart receives only the last 20 entries of its series. Taking the same count from
        /// both lists of a pair keeps labels and values aligned.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "row");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col-sm-12");
            builder.OpenComponent<GenericXYChart>(4);
            builder.AddAttribute(5, "XValues", _tradingPartners.TakeLast(20).ToList());
            builder.AddAttribute(6, "YValues", _fileLogCountPerPartner.TakeLast(20).ToList());
            builder.AddAttribute(7, "Description", "Incoming Files Per Partner");
            builder.AddAttribute(8, "XLabel", "Trading Partner");
            builder.AddAttribute(9, "YLabel", "Incoming Files Count");
            builder.AddAttribute(10, "ColorList", ChartsColorList.GetColor(ChartsColors.Green));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n\r\n    ");

            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "col-sm-12");
            builder.OpenComponent<GenericXYChart>(14);
            builder.AddAttribute(15, "XValues", _sendDate.TakeLast(20).ToList());
            builder.AddAttribute(16, "YValues", _fileLogCountPerDate.TakeLast(20).ToList());
            builder.AddAttribute(17, "Description", "Incoming Files Per Send Date");
            builder.AddAttribute(18, "XLabel", "Send Date");
            builder.AddAttribute(19, "YLabel", "Incoming Files Count");
            builder.AddAttribute(20, "ColorList", ChartsColorList.GetColor(ChartsColors.Blue));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(21, "\r\n\r\n\r\n    ");

            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "col-sm-12");
            builder.OpenComponent<GenericGroupChart>(24);
            builder.AddAttribute(25, "XValues", _statusDate.TakeLast(20).ToList());
            builder.AddAttribute(26, "YValues", _succeededSentCount.TakeLast(20).ToList());
            builder.AddAttribute(27, "Y2Values", _errorSentCount.TakeLast(20).ToList());
            builder.AddAttribute(28, "Description", "Incoming Files Per Send Status");
            builder.AddAttribute(29, "XLabel", "Send Date");
            builder.AddAttribute(30, "YLabel", "Succeeded Incoming Files");
            builder.AddAttribute(31, "Y2Label", "Error Incoming Files");
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
