/*
 * Keeps one process-wide SignalR connection to the notification hub. Start builds it with
 * automatic reconnect and registers three handlers. Each handler stores a count in a static
 * property and then raises the event for the product the message names. Start then blocks until
 * connected. The Send methods push notifications and counts to the hub only while the connection
 * is Connected; otherwise the call is dropped without error. Because everything is static, every
 * circuit on the server shares the same counts and events. No count arrives before Start has run.
 */
using System;
using Microsoft.AspNetCore.SignalR.Client;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Services.Caching;
using ReportBuilderTool.Services.Enums;
using Serilog;

namespace ReportBuilderTool.Services
{
    // SignalR client of the dashboard's own notification hub: sends the monitor's changes, raises the page events.
    public static class ConnectedUserService
    {
        /// <summary>
        /// This stays null until Start runs, and Send checks it with ?., so sends made before Start
        /// are ignored.
        /// </summary>
        private static HubConnection _connection;

        /// <summary>
        /// Each of these holds the last value received for any product, not one value per product.
        /// The product only chooses which event fires.
        /// </summary>
        public static int OutFiles { get; private set; }
        public static int InFiles { get; private set; }
        public static int Partners { get; private set; }
        public static CachedChartsType CachedChartType { get; set; }

        public static event Action OutFilesNotifyCM, OutFilesNotifyCPM, OutFilesNotifyEM, OutFilesNotifyCS;
        public static event Action InFilesNotifyCM, InFilesNotifyCPM, InFilesNotifyEM, InFilesNotifyCS;
        public static event Action PartnersNotifyCM, PartnersNotifyCPM, PartnersNotifyEM, PartnersNotifyCS;
        public static event Action NotifyChartCrunching, NotifyGenderCrunching, NotifyStateCrunching;

        public static void Start(string uri)
        {
            try
            {
                _connection = new HubConnectionBuilder().WithUrl(uri).WithAutomaticReconnect().Build();
                // The handler names must match the methods the hub invokes on clients. A message
                // under any other name is not handled.
                _connection.On<int, Product>("ReceiveSLogs", (count, product) =>
                {
                    OutFiles = count;
                    Raise(product, OutFilesNotifyCM, OutFilesNotifyCPM, OutFilesNotifyEM, OutFilesNotifyCS);
                });
                _connection.On<int, Product>("ReceiveTLogs", (count, product) =>
                {
                    InFiles = count;
                    Raise(product, InFilesNotifyCM, InFilesNotifyCPM, InFilesNotifyEM, InFilesNotifyCS);
                });
                _connection.On<int, Product>("ReceiveTP", (count, product) =>
                {
                    Partners = count;
                    Raise(product, PartnersNotifyCM, PartnersNotifyCPM, PartnersNotifyEM, PartnersNotifyCS);
                });
                // Blocks the caller until the first connection attempt ends. On failure the catch
                // logs it and leaves _connection built but not connected, so later sends are
                // dropped.
                _connection.StartAsync().Wait();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Connect To Notification Hub", typeof(ConnectedUserService).ToString());
            }
        }

        private static void Raise(Product product, Action cm, Action cpm, Action em, Action cs)
        {
            // ReportBuilder and Undefined raise nothing; only the four product pages have events.
            switch (product)
            {
                case Product.ClaimMaster: cm?.Invoke(); break;
                case Product.ClaimPaymentMaster: cpm?.Invoke(); break;
                case Product.EnrollmentMaster: em?.Invoke(); break;
                case Product.ClaimStatus: cs?.Invoke(); break;
            }
        }

        private static void Send(string method, params object[] args)
        {
            if (_connection?.State != HubConnectionState.Connected) return;
            // The returned task is not awaited, so the caller returns at once.
            _connection.InvokeCoreAsync(method, args);
        }

        public static void SendNotification(ArchivedNotification notification) => Send("SendNotification", notification);
        public static void SendNotificationRecordsUpdate(ArchivedNotification notification) => Send("SendNotificationRecordsUpdate", notification);
        /// <summary>
        /// SLogs, TLogs and TP pair by name with the ReceiveSLogs, ReceiveTLogs and ReceiveTP
        /// handlers above, which set OutFiles, InFiles and Partners.
        /// </summary>
        public static void SendSLogs(int count, Product product) => Send("SendSLogs", count, product);
        public static void SendTLogs(int count, Product product) => Send("SendTLogs", count, product);
        public static void SendTP(int count, Product product) => Send("SendTP", count, product);
    }
}
