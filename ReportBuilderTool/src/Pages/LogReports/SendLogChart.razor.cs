/*
 * Builds the datasets behind a page of five charts from one list of send-log records and keeps
 * them current as new records arrive. Initialization subscribes OnNotify to the static event for
 * the current product, loads the logs from the query service and derives every label and count
 * list through UpdateChart. Each later notification appends that product's shared new logs to the
 * same list, rebuilds all datasets and asks for a redraw on the component's dispatcher. Dispose
 * detaches from the same event, using the product captured at initialization.
 */
using Microsoft.AspNetCore.Components;

using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Pages.ClaimMaster.Charts;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Services;
using ReportBuilderTool.Shared;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.LogReports
{
    [Route("/CM/EDIFilesTraffic/sendlogchart")]
    [Route("/CPM/EDIFilesTraffic/sendlogchart")]
    [Route("/EM/EDIFilesTraffic/sendlogchart")]
    [Route("/CS/EDIFilesTraffic/sendlogchart")]
    public partial class SendLogChart : IDisposable
    {
        [Inject] private IHipaaQuery query { get; set; }
        [Inject] private AppState _app { get; set; }
        /// <summary>
        /// The single accumulated source every dataset is recomputed from; if the query returns
        /// null it stays null, and notifications then never add to it.
        /// </summary>
        private List<Data.Models.SendLog> _sendLog;

        #region List Datasets
        /// <summary>
        /// Label lists are replaced on every rebuild, and each position lines up with the same
        /// position in its matching count list below.
        /// </summary>
        private List<string> _tradingPartners = new List<string>();
        private List<string> _sendDate = new List<string>();
        private List<string> _sentMethod = new List<string>();
        private List<string> _sentMethodDate = new List<string>();
        private List<string> _statusDate = new List<string>();

        /// <summary>
        /// Counts are cleared and refilled in place. The markup shows only TakeLast(20); the date
        /// groups are sorted oldest first, so for the date charts those are the twenty newest
        /// dates.
        /// </summary>
        private List<object> _sendLogCount = new List<object>();
        private List<object> _sendLogCountPerDate = new List<object>();
        private List<object> _sendLogCountPerMethod = new List<object>();
        private List<object> _errorSentCount = new List<object>();
        private List<object> _succeededSentCount = new List<object>();
        private List<object> _ftpCount = new List<object>();
        private List<object> _outboxCount = new List<object>();
        private List<object> _soapCount = new List<object>();
        private List<object> _mimeCount = new List<object>();
        #endregion

        /// <summary>
        /// Read once, so Dispose unsubscribes from the same event that initialization subscribed
        /// to; a product with no case below is never notified and shows only the initial load.
        /// </summary>
        private Services.Enums.Product _currentProduct;
        protected override async Task OnInitializedAsync()
        {
            _currentProduct = _app.GetCurrentProduct();

            switch (_currentProduct)
            {
                case Services.Enums.Product.ClaimMaster:
                    ConnectedUserService.OutFilesNotifyCM += OnNotify;
                    break;
                case Services.Enums.Product.ClaimPaymentMaster:
                    ConnectedUserService.OutFilesNotifyCPM += OnNotify;
                    break;
                case Services.Enums.Product.EnrollmentMaster:
                    ConnectedUserService.OutFilesNotifyEM += OnNotify;
                    break;
            }

            // When this returns null, no dataset is built and every chart receives empty lists.
            _sendLog = query.GetSendLogs();
            if (_sendLog != null)
            {
                UpdateChart(true);
            }
            await base.OnInitializedAsync();
        }

        /// <summary>
        /// Raised by a static event, possibly outside the render context, which is why the update
        /// and redraw go through InvokeAsync; a redraw is requested even when nothing was appended.
        /// </summary>
        public void OnNotify()
        {
            InvokeAsync(() =>
            {
            if (ConnectedUserService.OutFiles > 0 && _sendLog != null)
            {
                switch (_currentProduct)
                {
                    case Services.Enums.Product.ClaimMaster:
                        _sendLog.AddRange(Shared.FilesLogCount.SendLogsCM);
                        break;
                    case Services.Enums.Product.ClaimPaymentMaster:
                        _sendLog.AddRange(Shared.FilesLogCount.SendLogsCPM);
                        break;
                    case Services.Enums.Product.EnrollmentMaster:
                        _sendLog.AddRange(Shared.FilesLogCount.SendLogsEM);
                        break;
                }

                UpdateChart();
            }
            StateHasChanged();
            });
        }

        #region Charts Events
        /// <summary>
        /// Each builder reads only _sendLog and writes only its own lists, so the five calls can
        /// run in any order.
        /// </summary>
        private void UpdateChart(bool firstDraw = false)
        {
            // PerPartner
            InitPerPartnerXy();

            // PerDate
            InitPerDateXy();

            // PerSentMethod
            InitPerMethodXy();

            // Success vs Error
            InitPerStatusXys();

            // Per Method Group
            InitPerMethodGrpXys();
        }

        private void InitPerPartnerXy()
        {
            // The deferred grouping is enumerated twice, once for keys and once for counts, in the
            // same first-seen order. For logs A, B, A this gives labels [A, B] and counts [2, 1].
            var query = _sendLog.Where(d => !string.IsNullOrEmpty(d.TradingPartner)).GroupBy(p => p.TradingPartner);
            _tradingPartners = query.Select(p => p.Key).ToList();
            _sendLogCount.Clear();
            foreach (var l in query)
                _sendLogCount.Add(l.Count());
        }
        private void InitPerDateXy()
        {
            // Grouping uses the date part of SentDate, so entries on one day with different times
            // share one label.
            var query = _sendLog.Where(d => d.SentDate != null).GroupBy(p => p.SentDate?.Date).OrderBy(o => o.Key);
            _sendDate = query.Select(p => p.Key.Value.ToShortDateString()).ToList();
            _sendLogCountPerDate.Clear();
            foreach (var l in query)
                _sendLogCountPerDate.Add(l.Count());
        }
        private void InitPerMethodXy()
        {
            var query = _sendLog.Where(d => !string.IsNullOrEmpty(d.Sendmethod)).GroupBy(p => p.Sendmethod);
            _sentMethod = query.Select(p => p.Key).ToList();
            _sendLogCountPerMethod.Clear();
            foreach (var l in query)
                _sendLogCountPerMethod.Add(l.Count());
        }
        private void InitPerStatusXys()
        {
            var query = _sendLog.Where(d => d.SentDate != null).GroupBy(p => p.SentDate?.Date).OrderBy(o => o.Key);
            _statusDate = query.Select(p => p.Key.Value.ToShortDateString()).ToList();
            _errorSentCount.Clear();
            _succeededSentCount.Clear();
            foreach (var l in query)
            {
                // A log counts as an error if either field is non-empty and as a success only if
                // both are empty, so the two counts always add up to the group's size.
                _errorSentCount.Add(l.Count(s => !string.IsNullOrEmpty(s.ErrorCode) || !string.IsNullOrEmpty(s.ErrorMessage)));
                _succeededSentCount.Add(l.Count(s => string.IsNullOrEmpty(s.ErrorCode) && string.IsNullOrEmpty(s.ErrorMessage)));
            }
        }
        private void InitPerMethodGrpXys()
        {
            // Logs without a send method are dropped before grouping. Matching ignores case, so
            // "FTP" and "ftp" both count, and a method other than these four is counted in none of
            // the series.
            var query = _sendLog.Where(d => d.SentDate != null && !string.IsNullOrEmpty(d.Sendmethod)).GroupBy(p => p.SentDate?.Date).OrderBy(o => o.Key);
            _sentMethodDate = query.Select(p => p.Key.Value.ToShortDateString()).ToList();
            _ftpCount.Clear();
            _mimeCount.Clear();
            _outboxCount.Clear();
            _soapCount.Clear();
            foreach (var l in query)
            {
                _ftpCount.Add(l.Count(s => !string.IsNullOrEmpty(s.Sendmethod) && s.Sendmethod.ToLower() == "ftp"));
                _mimeCount.Add(l.Count(s => !string.IsNullOrEmpty(s.Sendmethod) && s.Sendmethod.ToLower() == "mime"));
                _outboxCount.Add(l.Count(s => !string.IsNullOrEmpty(s.Sendmethod) && s.Sendmethod.ToLower() == "outbox"));
                _soapCount.Add(l.Count(s => !string.IsNullOrEmpty(s.Sendmethod) && s.Sendmethod.ToLower() == "soap"));
            }
        }
        #endregion

        /// <summary>
        /// Without this, the static event would keep the disposed page reachable and keep calling
        /// its OnNotify.
        /// </summary>
        void IDisposable.Dispose()
        {
            switch (_currentProduct)
            {
                case Services.Enums.Product.ClaimMaster:
                    ConnectedUserService.OutFilesNotifyCM -= OnNotify;
                    break;
                case Services.Enums.Product.ClaimPaymentMaster:
                    ConnectedUserService.OutFilesNotifyCPM -= OnNotify;
                    break;
                case Services.Enums.Product.EnrollmentMaster:
                    ConnectedUserService.OutFilesNotifyEM -= OnNotify;
                    break;
            }
        }
    }
}
