/*
 * Broadcasts dashboard updates through SignalR: each Send method forwards its arguments to every
 * connected client under a fixed event name, which client code must subscribe to by exactly that
 * name.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Services.Hubs
{
    // Passes the EDI traffic monitor's counts and notifications on to every connected dashboard.
    public class NotificationHub : Hub
    {
        public const string Path = "/notificationhub";

        public Task SendNotification(ArchivedNotification notification) => Clients.All.SendAsync("ReceiveNotification", notification);
        public Task SendNotificationRecordsUpdate(ArchivedNotification notification) => Clients.All.SendAsync("ReceiveNotificationRecordsUpdate", notification);
        /// <summary>
        /// The three log and partner counts each carry the product they belong to, so one client
        /// handler per event can serve every product.
        /// </summary>
        public Task SendSLogs(int count, Product product) => Clients.All.SendAsync("ReceiveSLogs", count, product);
        public Task SendTLogs(int count, Product product) => Clients.All.SendAsync("ReceiveTLogs", count, product);
        public Task SendTP(int count, Product product) => Clients.All.SendAsync("ReceiveTP", count, product);
    }
}
