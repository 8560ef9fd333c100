/*
 * Polls the database in a background loop for four products. On each pass it compares the current
 * counts of send logs, trans logs and trading partners with the counts it last stored, and turns
 * any change into live messages and saved notification records. SetQuery is the entry point: it
 * fills the per-product query objects and subscription flags, starts the SignalR connection, then
 * calls StartThread to build one BackgroundWorker whose loop has no exit condition. The first pass
 * of that loop only seeds the stored counts and partner lists. Every later pass diffs against
 * them, pushes messages through ConnectedUserService and saves the pass's notifications through
 * the report builder query. All of this state lives in static fields shared by the calling thread
 * and the worker.
 */
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.SettingsOption;
using Microsoft.AspNetCore.Identity;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using ReportBuilderTool.Data.Database.Objects;

namespace ReportBuilderTool.Shared
{
    /// <summary>
    /// Static, so the whole process has one set of stored counts, one partner list per product and
    /// one worker, however many callers reach SetQuery.
    /// </summary>
    public static class FilesLogCount
    {
        /// <summary>
        /// Created and wired on the first StartThread call and kept afterwards. Later calls can
        /// only start it again when it is not busy; they never attach a second handler.
        /// </summary>
        private static BackgroundWorker bgw;
        /// <summary>
        /// SignalR address handed to ConnectedUserService.Start. It is assigned inside SetQuery's
        /// not-yet-connected branch.
        /// </summary>
        private static string _uri { get; set; }
        /// <summary>
        /// Prefix of every EventLink the worker builds. A product segment such as "CM/sendlog/" or
        /// "CS/filelog/" and an id are appended to it.
        /// </summary>
        private static string _baseUri { get; set; }

        #region Variables

        /// <summary>
        /// Last send log count seen for ClaimMaster, compared on each pass with the fresh count
        /// held in the FileLogsCountCM local. In each group of three, the FileLogCount field stores
        /// the trans log count and the TradingCount field stores the partner count. All start at
        /// zero and are set by the first pass for subscribed products before any comparison is
        /// made.
        /// </summary>
        public static int SendLogCountCM = 0;
        public static int FileLogCountCM = 0;
        public static int TradingCountCM = 0;

        /// <summary>
        /// The same three stored counters for ClaimPaymentMaster. Each one is overwritten only at
        /// the end of its change handling, after the notifications for that change have been sent.
        /// </summary>
        public static int SendLogCountCPM = 0;
        public static int FileLogCountCPM = 0;
        public static int TradingCountCPM = 0;

        /// <summary>
        /// Stored counters for EnrollmentMaster, following the same rules as the ClaimMaster group.
        /// </summary>
        public static int SendLogCountEM = 0;
        public static int FileLogCountEM = 0;
        public static int TradingCountEM = 0;

        /// <summary>
        /// Stored counters for ClaimStatus, following the same rules as the ClaimMaster group.
        /// </summary>
        public static int SendLogCountCS = 0;
        public static int FileLogCountCS = 0;
        public static int TradingCountCS = 0;

        public static object syncObj = new object();

        /// <summary>
        /// Send logs fetched for the latest send log change of each product. A list is replaced
        /// whenever that product's send log count differs from the stored one, including when the
        /// count fell.
        /// </summary>
        public static List<SendLog> SendLogsCM;
        public static List<SendLog> SendLogsCPM;
        public static List<SendLog> SendLogsEM;
        public static List<SendLog> SendLogsCS;

        /// <summary>
        /// Trans logs fetched for the latest trans log change of each product. Like the send log
        /// lists, these are replaced on any count difference.
        /// </summary>
        public static List<TransLog> TransLogsCM;
        public static List<TransLog> TransLogsCPM;
        public static List<TransLog> TransLogsEM;
        public static List<TransLog> TransLogsCS;

        /// <summary>
        /// Last full partner list for each product. The next partner count change is diffed against
        /// it with Except to find the partners that are new. A list stays null until the first pass
        /// seeds it.
        /// </summary>
        public static List<TradingPartner> PartnersCM;
        public static List<TradingPartner> PartnersCPM;
        public static List<TradingPartner> PartnersEM;
        public static List<TradingPartner> PartnersCS;

        /// <summary>
        /// Per-product query objects assigned in SetQuery before the worker starts. They must be
        /// set first, because the worker calls them directly for every subscribed product.
        /// </summary>
        private static IHipaaQuery _queryCM;
        private static IHipaaQuery _queryCPM;
        private static IHipaaQuery _queryEM;
        private static IHipaaQuery _queryCS;
        /// <summary>
        /// Report builder query used to map recent notifications to archived ones and to save each
        /// pass's batch. Unlike the product queries, it is reassigned on every SetQuery call, even
        /// after setup has completed.
        /// </summary>
        private static IReportBuilderQuery _query;

        /// <summary>
        /// Set true only at the end of a fully successful setup. A call that throws part way leaves
        /// it false, so the next SetQuery call repeats the whole setup.
        /// </summary>
        private static bool _connected { get; set; } = false;

        /// <summary>
        /// Subscription flags read once during setup. A product whose flag is false is never
        /// counted, compared or seeded, and its stored counters keep their initial zero.
        /// </summary>
        private static bool CMSubscriped;
        private static bool CPMSubscriped;
        private static bool EMSubscriped;
        private static bool CSSubscriped;

        #endregion

        /// <summary>
        /// Each call first refreshes _query from the given user manager. Only a call made while
        /// _connected is false assigns the URIs, subscription flags and per-product queries, starts
        /// the SignalR connection and starts the worker with firstAccess true. Any exception is
        /// logged and swallowed, so the caller gets no failure signal.
        /// </summary>
        public static void SetQuery(IServiceProvider serviceProvider, string uri, UserManager<AppUser> userManager, string baseUri)
        {
            try
            {
                //Get Query Path
                _query = InstantiateQueryRepo.GetReportBuilderQuery(userManager);

                //Get connection/disconnection status
                if (!_connected)
                {
                    // The URIs are stored before the worker starts, because the notification links
                    // it builds read _baseUri.
                    _uri = uri;//set uri
                    _baseUri = baseUri;//set Base uri

                    //get profile subscriptions
                    CMSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimMaster);
                    // The flags are all read before the worker exists, so the loop sees a fixed
                    // set of products for as long as it runs.
                    CPMSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimPaymentMaster);
                    EMSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.EnrollmentMaster);
                    CSSubscriped = InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimStatus);

                    //Get Query Path
                    _queryCM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimMaster);
                    // The queries come from the supplied service provider, one per product, and
                    // are kept for the life of the worker.
                    _queryCPM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimPaymentMaster);
                    _queryEM = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.EnrollmentMaster);
                    _queryCS = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimStatus);

                    // The connection is started before the worker is created, so every later
                    // ConnectedUserService call from the loop comes after this Start call.
                    ConnectedUserService.Start(_uri);//start signalr connection

                    //Start thread for connection users
                    StartThread(true);

                    //set connection status
                    _connected = true;
                }
            }
            catch (Exception e)
            {
                // Only logged. _connected keeps its earlier value, so a failed first setup is
                // attempted again on the next call.
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. something went wrong while starting file log count background worker", typeof(FilesLogCount).ToString());
            }
        }

        /// <summary>
        /// Starts the polling loop. firstAccess is captured by the DoWork lambda: true makes the
        /// first pass seed the counts without notifying, and the lambda itself sets it false after
        /// a successful seed. Because the handler is attached only when bgw is null, the argument
        /// passed on later calls does not reach the loop.
        /// </summary>
        private static void StartThread(bool firstAccess)
        {
            // Only the first call builds and wires the worker; the else branch below at most
            // restarts it.
            if (bgw == null)
            {
                // Progress reporting is off. Results leave the loop through ConnectedUserService
                // and the query objects instead.
                bgw = new BackgroundWorker() { WorkerReportsProgress = false };
                // The handler is async so it can await the partner list and notification save
                // calls. The count and log queries in between are called synchronously.
                bgw.DoWork += async (sender, eventArgs) =>
                {
                    // The loop has no exit condition. Each pass either completes or logs its
                    // exception, then sleeps. The performance settings are read again at the start
                    // of every pass, so a changed DbLoadingInterval applies from the next sleep.
                    while (true)
                    {
                        //Check every n seconds
                        PerformanceSettings options = OptionReader.GetOptions<PerformanceSettings>("PerformanceSettings");

                        try
                        {
                            // Fresh send log counts for this pass, despite the FileLogs prefix.
                            // They start at zero and stay zero for unsubscribed products, whose
                            // blocks are skipped, so that zero is never taken as a change.
                            int? FileLogsCountCM = 0;
                            int? FileLogsCountCPM = 0;
                            int? FileLogsCountEM = 0;
                            int? FileLogsCountCS = 0;

                            // Fresh trans log counts, compared below against the FileLogCount
                            // fields.
                            int? TransLogsCountCM = 0;
                            int? TransLogsCountCPM = 0;
                            int? TransLogsCountEM = 0;
                            int? TransLogsCountCS = 0;

                            // Fresh trading partner counts, compared below against the
                            // TradingCount fields.
                            int? TradingPartnersCountCM = 0;
                            int? TradingPartnersCountCPM = 0;
                            int? TradingPartnersCountEM = 0;
                            int? TradingPartnersCountCS = 0;

                            //Get file logs count
                            if (CMSubscriped)
                            {
                                // GetValueOrDefault turns a missing count into zero, so the .Value
                                // reads further down always find a number. All three counts for a
                                // product are read before any comparison.
                                FileLogsCountCM = _queryCM.GetSendLogsCount().GetValueOrDefault();
                                TransLogsCountCM = _queryCM.GetTransLogsCount().GetValueOrDefault();
                                TradingPartnersCountCM = _queryCM.GetTradingPartnersCount().GetValueOrDefault();
                            }
                            if (CPMSubscriped)
                            {
                                FileLogsCountCPM = _queryCPM.GetSendLogsCount().GetValueOrDefault();
                                TransLogsCountCPM = _queryCPM.GetTransLogsCount().GetValueOrDefault();
                                TradingPartnersCountCPM = _queryCPM.GetTradingPartnersCount().GetValueOrDefault();
                            }
                            if (EMSubscriped)
                            {
                                FileLogsCountEM = _queryEM.GetSendLogsCount().GetValueOrDefault();
                                TransLogsCountEM = _queryEM.GetTransLogsCount().GetValueOrDefault();
                                TradingPartnersCountEM = _queryEM.GetTradingPartnersCount().GetValueOrDefault();
                            }
                            if (CSSubscriped)
                            {
                                FileLogsCountCS = _queryCS.GetSendLogsCount().GetValueOrDefault();
                                TransLogsCountCS = _queryCS.GetTransLogsCount().GetValueOrDefault();
                                TradingPartnersCountCS = _queryCS.GetTradingPartnersCount().GetValueOrDefault();
                            }

                            // Passes after the first compare and notify; the first pass takes the
                            // else branch and only seeds. recentNotifications gathers the
                            // notifications of the whole pass, across all four products, for a
                            // single save at the end.
                            if (!firstAccess)
                            {
                                //Notifications
                                var recentNotifications = new List<RecentNotification>();

                                // ClaimMaster block. The ClaimPaymentMaster, EnrollmentMaster and
                                // ClaimStatus blocks below repeat the same three checks, each with
                                // its own fields, query, link prefix and Product value.
                                if (CMSubscriped)
                                {
                                    //send log changes
                                    if (FileLogsCountCM != SendLogCountCM)
                                    {
                                        // diff is signed and is never zero here, because the two
                                        // counts differ. With 10 stored and 13 fresh, diff is 3
                                        // and the summary reads "3 New outgoing files added ".
                                        // With 13 stored and 12 fresh, diff is -1 and it reads "1
                                        // outgoing file removed ". Math.Abs keeps the shown number
                                        // positive.
                                        var diff = FileLogsCountCM.Value - SendLogCountCM;
                                        // Fetched even when the count fell, with the stored count
                                        // and the signed diff as arguments. ClaimMaster and
                                        // ClaimStatus pass "SentTime" as a third argument;
                                        // ClaimPaymentMaster and EnrollmentMaster use the
                                        // two-argument form.
                                        SendLogsCM = _queryCM.GetSendLogs(SendLogCountCM, diff, "SentTime");
                                        // Per-file error notifications are built only when the
                                        // count grew. A drop still sends the summary and the new
                                        // total below.
                                        if (FileLogsCountCM > SendLogCountCM)
                                        {
                                            SendLogsCM.ForEach(s =>
                                            {
                                                // Only send logs with an error message or an error
                                                // code produce a notification. Filenames longer than
                                                // 15 characters are cut to their first 12 plus
                                                // "...": a 20-character name becomes 15 characters,
                                                // while a name of exactly 15 is kept whole.
                                                if(!string.IsNullOrEmpty(s.ErrorMessage) || !string.IsNullOrEmpty(s.ErrorCode))
                                                {
                                                    //error notification content
                                                    var notif = new RecentNotification()
                                                    {
                                                        EventOwner = s.TradingPartner,
                                                        EventTime = DateTime.Now,
                                                        Product = Product.ClaimMaster,
                                                        Messag = "An error occured in the outgoing File " + (s.Filename.Length > 15? s.Filename[..12]+"..." : s.Filename),
                                                        EventLink = _baseUri + "CM/sendlog/" + s.Id + "/"
                                                    };
                                                    // The same notification is kept for the end-of-pass
                                                    // save and is also sent live, after being mapped to
                                                    // an archived notification.
                                                    recentNotifications.Add(notif);

                                                    //error notification
                                                    ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                                }
                                            });
                                        }
                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Outgoing Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New outgoing file added" : diff < 0 ? diff == -1 ? "outgoing file removed" : "outgoing files removed" : "New outgoing files added")} "
                                        });

                                        // The new total is sent to clients and stored only after
                                        // the per-file notifications and the summary. If an
                                        // exception is thrown above, the old count remains, and
                                        // the change is detected and reported again on the next
                                        // pass.
                                        ConnectedUserService.SendSLogs(FileLogsCountCM.Value, Product.ClaimMaster);
                                        SendLogCountCM = FileLogsCountCM.Value;
                                    }

                                    //trans log changes
                                    if (TransLogsCountCM != FileLogCountCM)
                                    {
                                        // Trans logs follow the same shape: signed diff, fetch,
                                        // per-file error notifications only when the count grew, a
                                        // summary pushed in every case, then the total sent and
                                        // stored.
                                        var diff = TransLogsCountCM.Value - FileLogCountCM;
                                        // GetTransLogs takes no ordering argument, in every
                                        // product block.
                                        TransLogsCM = _queryCM.GetTransLogs(FileLogCountCM, diff);
                                        if (TransLogsCountCM > FileLogCountCM)
                                        {
                                            // Each new trans log costs one extra query for its
                                            // error count, so a large jump in the count means as
                                            // many extra calls.
                                            TransLogsCM.ForEach(f =>
                                            {
                                                //Get number of errors in transaction
                                                var countError = _queryCM.GetTransLogErrorsCount(f.Id);
                                                // A trans log is skipped only when it has no error
                                                // message, no error code and an error count that is
                                                // not above zero. Any one of the three is enough to
                                                // notify.
                                                if (string.IsNullOrEmpty(f.ErrorMessage) && string.IsNullOrEmpty(f.ErrorCode) && !(countError > 0))
                                                    return;
                                                // A log flagged by a message or code but with no
                                                // counted errors is reported as having 1 error, so
                                                // the text never says 0 errors. A count of 3 reads
                                                // "has 3 errors".
                                                if (countError == 0)
                                                    countError = 1;
                                                // The Id must contain at least one '*', because its
                                                // second segment is shown as the file name: an Id of
                                                // "A*B*C" shows "B". The full Id still goes into the
                                                // link, and the same 15/12 truncation as for
                                                // outgoing files applies.
                                                var segs = f.Id.Split('*');
                                                var extractedName = segs[1];

                                                //Error notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = f.TradingPartner,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.ClaimMaster,
                                                    Messag = $"An incoming File {(extractedName.Length > 15 ? extractedName[..12] + "..." : extractedName)} has {countError} {(countError > 1 ? "errors" : "error")}",
                                                    EventLink = _baseUri + "CM/filelog/" + f.Id + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //Send error notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Incoming Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New incoming file added" : diff < 0 ? diff == -1 ? "incoming file removed" : "incoming files removed" : "New incoming files added")} "
                                        });

                                        // The total is sent, then stored in FileLogCountCM, the
                                        // field that tracks trans logs for ClaimMaster.
                                        ConnectedUserService.SendTLogs(TransLogsCountCM.Value, Product.ClaimMaster);
                                        FileLogCountCM = TransLogsCountCM.Value;
                                    }

                                    //trading partners changes
                                    if (TradingPartnersCountCM != TradingCountCM)
                                    {
                                        // Partners are compared by count first; the full list is
                                        // fetched only when the count changed.
                                        var diff = TradingPartnersCountCM.Value - TradingCountCM;
                                        // The result of GetTradingPartners(0, 0) becomes the new
                                        // reference list for this product.
                                        var partners = await _queryCM.GetTradingPartners(0, 0);

                                        // Except keeps the partners in the fresh list that are
                                        // missing from the stored one, using TradingPartner's
                                        // equality. With no stored list, every partner counts as
                                        // new.
                                        var newRec = PartnersCM != null ? partners.Except(PartnersCM).ToList() : partners.ToList();
                                        // The reference list is replaced before any notification
                                        // is built. If an exception follows, TradingCountCM keeps
                                        // its old value, so the next pass fetches again. Except
                                        // then finds no new partners, and only the summary and the
                                        // total go out.
                                        PartnersCM = partners;
                                        //Add notifications
                                        if (TradingPartnersCountCM > TradingCountCM)
                                        {
                                            newRec.ForEach(p =>
                                            {
                                                //TradingPartner notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = p.Name,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.ClaimMaster,
                                                    Messag = $"{p.Name} trading partner has been added",
                                                    EventLink = _baseUri + "CM/EDIFilesTraffic/tradingpartner/" + p.TradingPartnerId + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //send TradingPartner notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Partners",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New Partner added" : diff < 0 ? diff == -1 ? "Partner has been removed" : "Partners have been removed" : "New Partners added")} "
                                        });

                                        // This closes the partner check the same way as the log
                                        // checks: broadcast the new partner total, then store it.
                                        ConnectedUserService.SendTP(TradingPartnersCountCM.Value, Product.ClaimMaster);
                                        // Storing the count here ends the ClaimMaster handling for
                                        // this pass.
                                        TradingCountCM = TradingPartnersCountCM.Value;
                                    }
                                }
                                // ClaimPaymentMaster block, matching the ClaimMaster block step
                                // for step. Its partner removal summary reads "Partner removed"
                                // and "Partners removed".
                                if (CPMSubscriped)
                                {
                                    //send log changes
                                    if (FileLogsCountCPM != SendLogCountCPM)
                                    {
                                        // Signed difference, traced as in the ClaimMaster send log
                                        // check.
                                        var diff = FileLogsCountCPM.Value - SendLogCountCPM;
                                        // Called without the "SentTime" argument, unlike the
                                        // ClaimMaster and ClaimStatus blocks.
                                        SendLogsCPM = _queryCPM.GetSendLogs(SendLogCountCPM, diff);
                                        if (FileLogsCountCPM > SendLogCountCPM)
                                        {
                                            SendLogsCPM.ForEach(s =>
                                            {
                                                if (!string.IsNullOrEmpty(s.ErrorMessage) || !string.IsNullOrEmpty(s.ErrorCode))
                                                {
                                                    //error notification content
                                                    var notif = new RecentNotification()
                                                    {
                                                        EventOwner = s.TradingPartner,
                                                        EventTime = DateTime.Now,
                                                        Product = Product.ClaimPaymentMaster,
                                                        Messag = "An error occured in the outgoing File " + (s.Filename.Length > 15 ? s.Filename[..12] + "..." : s.Filename),
                                                        EventLink = _baseUri + "CPM/sendlog/" + s.Id + "/"
                                                    };
                                                    recentNotifications.Add(notif);

                                                    //error notification
                                                    ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                                }
                                            });
                                        }
                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Outgoing Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimPaymentMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New outgoing file added" : diff < 0 ? diff == -1 ? "outgoing file removed" : "outgoing files removed" : "New outgoing files added")} "
                                        });

                                        // The stored count moves only after the summary has been
                                        // pushed, as in every block.
                                        ConnectedUserService.SendSLogs(FileLogsCountCPM.Value, Product.ClaimPaymentMaster);
                                        SendLogCountCPM = FileLogsCountCPM.Value;
                                    }

                                    //trans log changes
                                    if (TransLogsCountCPM != FileLogCountCPM)
                                    {
                                        // Same trans log difference and fetch as in the
                                        // ClaimMaster block.
                                        var diff = TransLogsCountCPM.Value - FileLogCountCPM;
                                        TransLogsCPM = _queryCPM.GetTransLogs(FileLogCountCPM, diff);
                                        if (TransLogsCountCPM > FileLogCountCPM)
                                        {
                                            TransLogsCPM.ForEach(f =>
                                            {
                                                //Get number of errors in transaction
                                                var countError = _queryCPM.GetTransLogErrorsCount(f.Id);
                                                if (string.IsNullOrEmpty(f.ErrorMessage) && string.IsNullOrEmpty(f.ErrorCode) && !(countError > 0))
                                                    return;
                                                if (countError == 0)
                                                    countError = 1;
                                                var segs = f.Id.Split('*');
                                                var extractedName = segs[1];

                                                //Error notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = f.TradingPartner,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.ClaimPaymentMaster,
                                                    Messag = $"An incoming File {(extractedName.Length > 15 ? extractedName[..12] + "..." : extractedName)} has {countError} {(countError > 1 ? "errors" : "error")}",
                                                    EventLink = _baseUri + "CPM/filelog/" + f.Id + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //Send error notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Incoming Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimPaymentMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New incoming file added" : diff < 0 ? diff == -1 ? "incoming file removed" : "incoming files removed" : "New incoming files added")} "
                                        });

                                        ConnectedUserService.SendTLogs(TransLogsCountCPM.Value, Product.ClaimPaymentMaster);
                                        FileLogCountCPM = TransLogsCountCPM.Value;
                                    }

                                    //trading partners changes
                                    if (TradingPartnersCountCPM != TradingCountCPM)
                                    {
                                        var diff = TradingPartnersCountCPM.Value - TradingCountCPM;
                                        // Full partner list for ClaimPaymentMaster, used as the
                                        // reference for its next change.
                                        var partners = await _queryCPM.GetTradingPartners(0, 0);

                                        // Same new-partner detection as for ClaimMaster; it falls
                                        // back to the whole list while PartnersCPM is still null.
                                        var newRec = PartnersCPM != null ? partners.Except(PartnersCPM).ToList() : partners.ToList();
                                        PartnersCPM = partners;
                                        //Add notifications
                                        if (TradingPartnersCountCPM > TradingCountCPM)
                                        {
                                            newRec.ForEach(p =>
                                            {
                                                //TradingPartner notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = p.Name,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.ClaimPaymentMaster,
                                                    Messag = $"{p.Name} trading partner has been added",
                                                    EventLink = _baseUri + "CPM/EDIFilesTraffic/tradingpartner/" + p.TradingPartnerId + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //send TradingPartner notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Partners",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimPaymentMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New Partner added" : diff < 0 ? diff == -1 ? "Partner removed" : "Partners removed" : "New Partners added")} "
                                        });

                                        ConnectedUserService.SendTP(TradingPartnersCountCPM.Value, Product.ClaimPaymentMaster);
                                        TradingCountCPM = TradingPartnersCountCPM.Value;
                                    }
                                }
                                // EnrollmentMaster block, with the same steps and messages as the
                                // ClaimPaymentMaster block and "EM/" link prefixes.
                                if (EMSubscriped)
                                {
                                    //send log changes
                                    if (FileLogsCountEM != SendLogCountEM)
                                    {
                                        var diff = FileLogsCountEM.Value - SendLogCountEM;
                                        // Two-argument GetSendLogs, as in the ClaimPaymentMaster
                                        // block.
                                        SendLogsEM = _queryEM.GetSendLogs(SendLogCountEM, diff);
                                        if (FileLogsCountEM > SendLogCountEM)
                                        {
                                            SendLogsEM.ForEach(s =>
                                            {
                                                if (!string.IsNullOrEmpty(s.ErrorMessage) || !string.IsNullOrEmpty(s.ErrorCode))
                                                {
                                                    //error notification content
                                                    var notif = new RecentNotification()
                                                    {
                                                        EventOwner = s.TradingPartner,
                                                        EventTime = DateTime.Now,
                                                        Product = Product.EnrollmentMaster,
                                                        Messag = "An error occured in the outgoing File " + (s.Filename.Length > 15 ? s.Filename[..12] + "..." : s.Filename),
                                                        EventLink = _baseUri + "EM/sendlog/" + s.Id + "/"
                                                    };
                                                    recentNotifications.Add(notif);

                                                    //error notification
                                                    ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                                }
                                            });
                                        }
                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Outgoing Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.EnrollmentMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New outgoing file added" : diff < 0 ? diff == -1 ? "outgoing file removed" : "outgoing files removed" : "New outgoing files added")} "
                                        });

                                        ConnectedUserService.SendSLogs(FileLogsCountEM.Value, Product.EnrollmentMaster);
                                        SendLogCountEM = FileLogsCountEM.Value;
                                    }

                                    //trans log changes
                                    if (TransLogsCountEM != FileLogCountEM)
                                    {
                                        // Same trans log difference and fetch as in the other
                                        // blocks.
                                        var diff = TransLogsCountEM.Value - FileLogCountEM;
                                        TransLogsEM = _queryEM.GetTransLogs(FileLogCountEM, diff);
                                        if (TransLogsCountEM > FileLogCountEM)
                                        {
                                            TransLogsEM.ForEach(f =>
                                            {
                                                //Get number of errors in transaction
                                                var countError = _queryEM.GetTransLogErrorsCount(f.Id);
                                                if (string.IsNullOrEmpty(f.ErrorMessage) && string.IsNullOrEmpty(f.ErrorCode) && !(countError > 0))
                                                    return;
                                                if (countError == 0)
                                                    countError = 1;
                                                var segs = f.Id.Split('*');
                                                var extractedName = segs[1];

                                                //Error notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = f.TradingPartner,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.EnrollmentMaster,
                                                    Messag = $"An incoming File {(extractedName.Length > 15 ? extractedName[..12] + "..." : extractedName)} has {countError} {(countError > 1 ? "errors" : "error")}",
                                                    EventLink = _baseUri + "EM/filelog/" + f.Id + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //Send error notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Incoming Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.EnrollmentMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New incoming file added" : diff < 0 ? diff == -1 ? "incoming file removed" : "incoming files removed" : "New incoming files added")} "
                                        });

                                        ConnectedUserService.SendTLogs(TransLogsCountEM.Value, Product.EnrollmentMaster);
                                        FileLogCountEM = TransLogsCountEM.Value;
                                    }

                                    //trading partners changes
                                    if (TradingPartnersCountEM != TradingCountEM)
                                    {
                                        // Partner diff for EnrollmentMaster, compared against
                                        // PartnersEM.
                                        var diff = TradingPartnersCountEM.Value - TradingCountEM;
                                        var partners = await _queryEM.GetTradingPartners(0, 0);

                                        var newRec =  PartnersEM != null? partners.Except(PartnersEM).ToList() : partners.ToList();
                                        PartnersEM = partners;
                                        //Add notifications
                                        if (TradingPartnersCountEM > TradingCountEM)
                                        {
                                            newRec.ForEach(p =>
                                            {
                                                //TradingPartner notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = p.Name,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.EnrollmentMaster,
                                                    Messag = $"{p.Name} trading partner has been added",
                                                    EventLink = _baseUri + "EM/EDIFilesTraffic/tradingpartner/" + p.TradingPartnerId + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //send TradingPartner notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Partners",
                                            EventTime = DateTime.Now,
                                            Product = Product.EnrollmentMaster,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New Partner added" : diff < 0 ? diff == -1 ? "Partner removed" : "Partners removed" : "New Partners added")} "
                                        });

                                        ConnectedUserService.SendTP(TradingPartnersCountEM.Value, Product.EnrollmentMaster);
                                        TradingCountEM = TradingPartnersCountEM.Value;
                                    }
                                }
                                // ClaimStatus block. Like ClaimMaster, it passes "SentTime" to
                                // GetSendLogs and uses the "Partner has been removed" wording.
                                if (CSSubscriped)
                                {
                                    //send log changes
                                    if (FileLogsCountCS != SendLogCountCS)
                                    {
                                        var diff = FileLogsCountCS.Value - SendLogCountCS;
                                        // With the "SentTime" argument, as in the ClaimMaster
                                        // block.
                                        SendLogsCS = _queryCS.GetSendLogs(SendLogCountCS, diff, "SentTime");
                                        if (FileLogsCountCS > SendLogCountCS)
                                        {
                                            SendLogsCS.ForEach(s =>
                                            {
                                                if (!string.IsNullOrEmpty(s.ErrorMessage) || !string.IsNullOrEmpty(s.ErrorCode))
                                                {
                                                    //error notification content
                                                    var notif = new RecentNotification()
                                                    {
                                                        EventOwner = s.TradingPartner,
                                                        EventTime = DateTime.Now,
                                                        Product = Product.ClaimStatus,
                                                        Messag = "An error occured in the outgoing File " + (s.Filename.Length > 15 ? s.Filename[..12] + "..." : s.Filename),
                                                        EventLink = _baseUri + "CS/sendlog/" + s.Id + "/"
                                                    };
                                                    recentNotifications.Add(notif);

                                                    //error notification
                                                    ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                                }
                                            });
                                        }
                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Outgoing Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimStatus,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New outgoing file added" : diff < 0 ? diff == -1 ? "outgoing file removed" : "outgoing files removed" : "New outgoing files added")} "
                                        });

                                        ConnectedUserService.SendSLogs(FileLogsCountCS.Value, Product.ClaimStatus);
                                        SendLogCountCS = FileLogsCountCS.Value;
                                    }

                                    //trans log changes
                                    if (TransLogsCountCS != FileLogCountCS)
                                    {
                                        // Same trans log difference and fetch as in the other
                                        // blocks.
                                        var diff = TransLogsCountCS.Value - FileLogCountCS;
                                        TransLogsCS = _queryCS.GetTransLogs(FileLogCountCS, diff);
                                        if (TransLogsCountCS > FileLogCountCS)
                                        {
                                            TransLogsCS.ForEach(f =>
                                            {
                                                //Get number of errors in transaction
                                                var countError = _queryCS.GetTransLogErrorsCount(f.Id);
                                                if (string.IsNullOrEmpty(f.ErrorMessage) && string.IsNullOrEmpty(f.ErrorCode) && !(countError > 0))
                                                    return;
                                                if (countError == 0)
                                                    countError = 1;
                                                var segs = f.Id.Split('*');
                                                var extractedName = segs[1];

                                                //Error notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = f.TradingPartner,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.ClaimStatus,
                                                    Messag = $"An incoming File {(extractedName.Length > 15 ? extractedName[..12] + "..." : extractedName)} has {countError} {(countError > 1 ? "errors" : "error")}",
                                                    EventLink = _baseUri + "CS/filelog/" + f.Id + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //Send error notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Incoming Files",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimStatus,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New incoming file added" : diff < 0 ? diff == -1 ? "incoming file removed" : "incoming files removed" : "New incoming files added")} "
                                        });

                                        ConnectedUserService.SendTLogs(TransLogsCountCS.Value, Product.ClaimStatus);
                                        FileLogCountCS = TransLogsCountCS.Value;
                                    }

                                    //trading partners changes
                                    if (TradingPartnersCountCS != TradingCountCS)
                                    {
                                        // Partner diff for ClaimStatus, handled like ClaimMaster.
                                        var diff = TradingPartnersCountCS.Value - TradingCountCS;
                                        var partners = await _queryCS.GetTradingPartners(0, 0);

                                        var newRec = PartnersCS != null? partners.Except(PartnersCS).ToList() : partners.ToList();
                                        PartnersCS = partners;
                                        //Add notifications
                                        if (TradingPartnersCountCS > TradingCountCS)
                                        {
                                            newRec.ForEach(p =>
                                            {
                                                //TradingPartner notification content
                                                var notif = new RecentNotification()
                                                {
                                                    EventOwner = p.Name,
                                                    EventTime = DateTime.Now,
                                                    Product = Product.ClaimStatus,
                                                    Messag = $"{p.Name} trading partner has been added",
                                                    EventLink = _baseUri + "CS/EDIFilesTraffic/tradingpartner/" + p.TradingPartnerId + "/"
                                                };
                                                recentNotifications.Add(notif);

                                                //send TradingPartner notification
                                                ConnectedUserService.SendNotification(_query.MapRecentToArchivedNotification(notif));
                                            });
                                        }

                                        //Push notification archive
                                        ConnectedUserService.SendNotificationRecordsUpdate(new ArchivedNotification()
                                        {
                                            EventOwner = "Partners",
                                            EventTime = DateTime.Now,
                                            Product = Product.ClaimStatus,
                                            Messag = $"{Math.Abs(diff)} {(diff == 1 ? "New Partner added" : diff < 0 ? diff == -1 ? "Partner has been removed" : "Partners have been removed" : "New Partners added")} "
                                        });

                                        ConnectedUserService.SendTP(TradingPartnersCountCS.Value, Product.ClaimStatus);
                                        TradingCountCS = TradingPartnersCountCS.Value;
                                    }
                                }

                                // Saved once, after all four products, and only when at least one
                                // notification was collected. An exception earlier in the pass
                                // skips this save, while any live notifications already sent for
                                // that pass remain sent.
                                if (recentNotifications.Count > 0)
                                    await _query.AddNotification(recentNotifications);
                            }
                            else
                            {
                                //first time fetching logs
                                if (CMSubscriped)
                                {
                                    // Seeding: the stored counts take the fresh values directly,
                                    // so nothing that happened before the worker started raises a
                                    // notification.
                                    SendLogCountCM = FileLogsCountCM.Value;
                                    FileLogCountCM = TransLogsCountCM.Value;
                                    TradingCountCM = TradingPartnersCountCM.Value;
                                    // The partner list is fetched on the first pass too. The first
                                    // later partner change can then be diffed against a real list
                                    // instead of treating every partner as new.
                                    var partners = await _queryCM.GetTradingPartners(0, 0);
                                    PartnersCM = partners;
                                }
                                if (CPMSubscriped)
                                {
                                    // Same seeding for ClaimPaymentMaster.
                                    SendLogCountCPM = FileLogsCountCPM.Value;
                                    FileLogCountCPM = TransLogsCountCPM.Value;
                                    TradingCountCPM = TradingPartnersCountCPM.Value;
                                    var partners = await _queryCPM.GetTradingPartners(0, 0);
                                    PartnersCPM = partners;
                                }
                                if (EMSubscriped)
                                {
                                    // Same seeding for EnrollmentMaster.
                                    SendLogCountEM = FileLogsCountEM.Value;
                                    FileLogCountEM = TransLogsCountEM.Value;
                                    TradingCountEM = TradingPartnersCountEM.Value;
                                    var partners = await _queryEM.GetTradingPartners(0, 0);
                                    PartnersEM = partners;
                                }
                                if (CSSubscriped)
                                {
                                    // Same seeding for ClaimStatus.
                                    SendLogCountCS = FileLogsCountCS.Value;
                                    FileLogCountCS = TransLogsCountCS.Value;
                                    TradingCountCS = TradingPartnersCountCS.Value;
                                    var partners = await _queryCS.GetTradingPartners(0, 0);
                                    PartnersCS = partners;
                                }
                                // Cleared only after every subscribed product is seeded. An
                                // exception during seeding leaves it true, so the next pass seeds
                                // again instead of comparing against partial values.
                                firstAccess = false;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure in any step is logged and the loop goes on after the usual
                            // sleep. Counts already stored earlier in that pass keep their new
                            // values.
                            Log.Logger.Error(e, "Error Generated From Service: {exFrom}. something went wrong in file log count background worker", typeof(FilesLogCount).ToString());
                        }

                        // The interval is in seconds: it is rounded, then turned into
                        // milliseconds. A setting of 2.6 gives 3000 ms, and missing settings give
                        // 30 seconds, or 30000 ms.
                        Thread.Sleep((int)(Math.Round(options?.DbLoadingInterval ?? 30) * 1000));
                    }
                };
                // Starts the newly wired worker; this is the path taken by the first StartThread
                // call.
                bgw.RunWorkerAsync();
            }
            else if(!bgw.IsBusy)
            {
                // Restarts the existing worker, with its original handler and captured
                // firstAccess, only when it is not busy, so it is never started twice at once.
                bgw.RunWorkerAsync();
            }
        }
    }
}
