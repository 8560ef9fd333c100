/*
 * Builds the row objects that the dashboard's tables show and that "Download All" exports. The
 * constructors take raw values, turn ids and file names into links and errors into status badges
 * through RowMarkup, and fill the plain columns from the same inputs. GetSendLogDataToDownload,
 * GetFileLogDataToDownload and TradingPartnerDownload instead copy a database record into the
 * plain columns only and return the same instance. Link paths start with the prefix returned by
 * AppState's GetCurrentProdSuffix, and each value placed in markup goes through HtmlEncode.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Shared;

namespace ReportBuilderTool.Data.ViewModels
{
    // Table rows of the pages. Properties marked [SkipDownload] hold markup for the table (links, status);
    // the others are what "Download All" writes, in [Display(Order)] order.

    public class ClaimTableModel
    {
        /// <summary>
        /// Holds the finished link markup, not the raw id; only SubscriberId's setter writes it.
        /// </summary>
        private string _subscriberId;

        [Display(Order = 1)] public string ClaimNo { get; set; }
        /// <summary>
        /// Computed on every read from ClaimNo, so it follows the current claim number. A null
        /// ClaimNo gives an empty href tail and empty text.
        /// </summary>
        [SkipDownload] public string ClaimDetailLink => $"<a href='/CM/claimdetail/{System.Net.WebUtility.HtmlEncode(ClaimNo)}'>{System.Net.WebUtility.HtmlEncode(ClaimNo)}</a>";
        [Display(Order = 2)] public bool? Cancelled { get; set; }
        [Display(Order = 3)] public string PrimaryPayer { get; set; }
        [Display(Order = 4)] public string ChargedAmount { get; set; }
        // Table rows link the subscriber to the patient history; downloads carry the plain id (SubscriberIdVal).
        [SkipDownload]
        public string SubscriberId
        {
            get => _subscriberId;
            // Wraps the value at assignment: setting A&B stores a link whose href ends in
            // /CM/patienthistory/A&amp;B and whose text is A&amp;B. Assigning the getter's result
            // back would wrap and encode it again, so copy SubscriberIdVal instead.
            set => _subscriberId = $"<a href='/CM/patienthistory/{System.Net.WebUtility.HtmlEncode(value)}'>{System.Net.WebUtility.HtmlEncode(value)}</a>";
        }
        [Display(Order = 5)] public string SubscriberIdVal { get; set; }
        [Display(Order = 6)] public string Relationship { get; set; }
        [Display(Order = 7)] public string FirstName { get; set; }
        [Display(Order = 8)] public string LastName { get; set; }
        [Display(Order = 9)] public string Gender { get; set; }
        [Display(Order = 10)] public string Address { get; set; }
        [Display(Order = 11)] public string State { get; set; }
        [Display(Order = 12)] public string City { get; set; }
        [Display(Order = 13)] public string ZipCode { get; set; }
        [Display(Order = 14)] public string PrincipalProcedure { get; set; }
        [Display(Order = 15)] public string OtherProcedure { get; set; }
        [Display(Order = 16)] public string PrincipalDiagnosis { get; set; }
        [Display(Order = 17)] public string OtherDiagnosis { get; set; }
        [Display(Order = 18)] public string RevenueCodes { get; set; }
        [Display(Order = 19)] public int? AgeAtServiceDate { get; set; }
        [Display(Order = 20)] public int? LengthOfStay { get; set; }
        [Display(Order = 21)] public string ServiceDateFrom { get; set; }
        [Display(Order = 22)] public string ServiceDateTo { get; set; }
    }

    /// <summary>
    /// Status and StatusText apply the same empty-or-not rule, so a row's badge and its downloaded
    /// status always agree.
    /// </summary>
    internal static class RowMarkup
    {
        /// <summary>
        /// Both the href and the text are HTML-encoded, so callers pass raw values. Example: an
        /// apostrophe in the href becomes &amp;#39; inside the single-quoted attribute.
        /// </summary>
        public static string Link(string href, string text) => $"<a href='{System.Net.WebUtility.HtmlEncode(href)}'>{System.Net.WebUtility.HtmlEncode(text)}</a>";

        /// <summary>
        /// Success only when both code and message are null or empty. Otherwise the result is a
        /// danger badge whose encoded tooltip joins code and message with a space. Example: a null
        /// code and the message Timeout give the title " Timeout".
        /// </summary>
        public static string Status(string errorCode, string errorMessage) =>
            string.IsNullOrEmpty(errorCode) && string.IsNullOrEmpty(errorMessage)
                ? "<span class='badge badge-success'>Succeeded</span>"
                : $"<span class='badge badge-danger' title='{System.Net.WebUtility.HtmlEncode($"{errorCode} {errorMessage}")}'>Error</span>";

        /// <summary>
        /// Example: code E1 with no message gives "Error E1 ", trimmed to "Error E1". Only the ends
        /// are trimmed, so a missing code leaves two spaces after "Error".
        /// </summary>
        public static string StatusText(string errorCode, string errorMessage) =>
            string.IsNullOrEmpty(errorCode) && string.IsNullOrEmpty(errorMessage) ? "Succeeded" : $"Error {errorCode} {errorMessage}".Trim();

        /// <summary>
        /// Keeps only the date part of date, adds time (or midnight when time is null) and formats
        /// the result with the current culture's general short pattern "g". A null date gives an
        /// empty string even when a time is set.
        /// </summary>
        public static string DateTimeText(DateTime? date, TimeSpan? time) =>
            date == null ? "" : (date.Value.Date + (time ?? TimeSpan.Zero)).ToString("g");
    }

    // Outgoing file (send log) row.
    public class SendLogDataTable
    {
        [SkipDownload] public string FileName { get; set; }
        [Display(Order = 1)] public string FileNameVal { get; set; }
        [Display(Order = 2)] public string TransactionType { get; set; }
        [Display(Order = 3)] public string TradingPartnerName { get; set; }
        [SkipDownload] public string TradingPartner { get; set; }
        [Display(Order = 4)] public string TradingPartnerId { get; set; }
        [Display(Order = 5)] public string SendDateTime { get; set; }
        [Display(Order = 6)] public string SendMethod { get; set; }
        [Display(Order = 7)] public string FilePath { get; set; }
        [Display(Order = 8)] public string ResponseFileName { get; set; }
        [Display(Order = 9)] public string Status { get; set; }
        [SkipDownload] public string Actions { get; set; }

        public SendLogDataTable() { }

        public SendLogDataTable(string id, AppState app, string fileName, string transactionType, string tradingPartnerName,
            string tradingPartner, DateTime? sentDate, TimeSpan? sentTime, string errorCode, string errorMessage,
            string filePath, string sendMethod, string responseFileName, bool authorizedToViewPartner)
        {
            // The link and FileNameVal come from the same fileName. The href is the send-log
            // detail route under the current product prefix.
            FileName = RowMarkup.Link($"/{app.GetCurrentProdSuffix()}sendlog/{id}", fileName);
            FileNameVal = fileName;
            TransactionType = transactionType;
            TradingPartnerName = tradingPartnerName;
            // Only users allowed to view partners get a link; others see the encoded id as text.
            // TradingPartnerId keeps the raw id for downloads either way.
            TradingPartner = authorizedToViewPartner
                ? RowMarkup.Link($"/{app.GetCurrentProdSuffix()}EDIFilesTraffic/tradingpartner/{tradingPartner}", tradingPartner)
                : System.Net.WebUtility.HtmlEncode(tradingPartner);
            TradingPartnerId = tradingPartner;
            SendDateTime = RowMarkup.DateTimeText(sentDate, sentTime);
            SendMethod = sendMethod;
            FilePath = filePath;
            ResponseFileName = responseFileName;
            // Status is the plain text that downloads carry, and Actions is the badge the table
            // shows; both come from the same error pair.
            Status = RowMarkup.StatusText(errorCode, errorMessage);
            Actions = RowMarkup.Status(errorCode, errorMessage);
        }

        /// <summary>
        /// Fills only the download columns and returns this, leaving FileName, TradingPartner and
        /// Actions as they were. TradingPartnerName is null when the record has no
        /// TradingPartnerDetails.
        /// </summary>
        public SendLogDataTable GetSendLogDataToDownload(SendLog s)
        {
            FileNameVal = s.Filename;
            TransactionType = s.TransactionType;
            TradingPartnerName = s.TradingPartnerDetails?.Name;
            TradingPartnerId = s.TradingPartner;
            SendDateTime = RowMarkup.DateTimeText(s.SentDate, s.SentTime);
            SendMethod = s.Sendmethod;
            FilePath = s.Filepath;
            ResponseFileName = s.ResponseFilename;
            Status = RowMarkup.StatusText(s.ErrorCode, s.ErrorMessage);
            return this;
        }
    }

    // Incoming file (trans log) row.
    public class FileLogDataTable
    {
        [SkipDownload] public string FileName { get; set; }
        [Display(Order = 1)] public string FileNameVal { get; set; }
        [Display(Order = 2)] public string PayloadId { get; set; }
        [Display(Order = 3)] public string TransactionType { get; set; }
        [Display(Order = 4)] public string TradingPartnerName { get; set; }
        [SkipDownload] public string TradingPartner { get; set; }
        [Display(Order = 5)] public string TradingPartnerId { get; set; }
        [Display(Order = 6)] public string ProcessDateTime { get; set; }
        [Display(Order = 7)] public string Operator { get; set; }
        [Display(Order = 8)] public long? RecordCount { get; set; }
        [Display(Order = 9)] public string RecordIds { get; set; }
        [Display(Order = 10)] public string FilePath { get; set; }
        [Display(Order = 11)] public string ResponseFile { get; set; }
        [Display(Order = 12)] public string AcknowledgementFile { get; set; }
        [Display(Order = 13)] public string Status { get; set; }
        [SkipDownload] public string Actions { get; set; }

        public FileLogDataTable() { }

        public FileLogDataTable(string id, AppState app, string fileName, string payloadId, string transactionType,
            string tradingPartnerName, string tradingPartner, DateTime? processDate, TimeSpan? processTime, string errorCode,
            string errorMessage, string filePath, string responseFile, string acknowledgementFile, string @operator,
            long? recordCount, string recordIds, bool authorizedToViewPartner)
        {
            // The id is URL-escaped before it goes into the path, and Link then HTML-encodes the
            // whole href.
            FileName = RowMarkup.Link($"/{app.GetCurrentProdSuffix()}filelog/{Uri.EscapeDataString(id)}", fileName);
            FileNameVal = fileName;
            PayloadId = payloadId;
            TransactionType = transactionType;
            TradingPartnerName = tradingPartnerName;
            // Uses the same rule as the send-log row: a link for users allowed to view partners,
            // encoded plain text otherwise.
            TradingPartner = authorizedToViewPartner
                ? RowMarkup.Link($"/{app.GetCurrentProdSuffix()}EDIFilesTraffic/tradingpartner/{tradingPartner}", tradingPartner)
                : System.Net.WebUtility.HtmlEncode(tradingPartner);
            TradingPartnerId = tradingPartner;
            ProcessDateTime = RowMarkup.DateTimeText(processDate, processTime);
            Operator = @operator;
            RecordCount = recordCount;
            RecordIds = recordIds;
            FilePath = filePath;
            ResponseFile = responseFile;
            AcknowledgementFile = acknowledgementFile;
            Status = RowMarkup.StatusText(errorCode, errorMessage);
            // Status and Actions again share one error pair: text for downloads, badge for the
            // table.
            Actions = RowMarkup.Status(errorCode, errorMessage);
        }

        public FileLogDataTable GetFileLogDataToDownload(TransLog f)
        {
            // Takes the second '*'-separated piece when the id has at least two, otherwise the
            // whole id, and a null id stays null. Example: a*b*c gives b, and abc gives abc.
            FileNameVal = f.Id?.Split('*') is { Length: > 1 } parts ? parts[1] : f.Id;
            PayloadId = f.PayloadId;
            TransactionType = f.TransactionType;
            TradingPartnerName = f.TradingPartnerDetails?.Name;
            TradingPartnerId = f.TradingPartner;
            ProcessDateTime = RowMarkup.DateTimeText(f.ProcessDate, f.ProcessTime);
            Operator = f.Operator;
            RecordCount = f.RecordCount;
            RecordIds = f.RecordIds;
            FilePath = f.FilePath;
            ResponseFile = f.ResponseFile;
            AcknowledgementFile = f.AcknowledgementFile;
            Status = RowMarkup.StatusText(f.ErrorCode, f.ErrorMessage);
            return this;
        }
    }

    // Trading partner row; the id links to the partner's page.
    public class TradingPartnerTableModel
    {
        [SkipDownload] public string TradingPartnerId { get; set; }
        [Display(Order = 1)] public string TradingPartnerIdVal { get; set; }
        [Display(Order = 2)] public string TradingPartnerIdQual { get; set; }
        [Display(Order = 3)] public string Etinno { get; set; }
        [Display(Order = 4)] public string Name { get; set; }
        [Display(Order = 5)] public string Phone { get; set; }
        [Display(Order = 6)] public string ApplicationSenderCode { get; set; }
        [Display(Order = 7)] public string ApplicationReceiverCode { get; set; }
        [Display(Order = 8)] public string SendMethod { get; set; }
        [Display(Order = 9)] public string Status { get; set; }
        [Display(Order = 10)] public string Type { get; set; }

        public TradingPartnerTableModel() { }

        public TradingPartnerTableModel(string id, AppState app, string idQual, string etinno, string name, string phone,
            string senderCode, string receiverCode, string sendMethod, string status, string type)
        {
            // Links to the partner page under the current product prefix, while the raw id goes to
            // TradingPartnerIdVal for downloads.
            TradingPartnerId = RowMarkup.Link($"/{app.GetCurrentProdSuffix()}EDIFilesTraffic/tradingpartner/{id}", id);
            TradingPartnerIdVal = id;
            TradingPartnerIdQual = idQual;
            Etinno = etinno;
            Name = name;
            Phone = phone;
            ApplicationSenderCode = senderCode;
            ApplicationReceiverCode = receiverCode;
            SendMethod = sendMethod;
            Status = status;
            Type = type;
        }

        /// <summary>
        /// Copies the partner's fields into the download columns only, leaves the TradingPartnerId
        /// link untouched and returns this.
        /// </summary>
        public TradingPartnerTableModel TradingPartnerDownload(TradingPartner p)
        {
            TradingPartnerIdVal = p.TradingPartnerId;
            TradingPartnerIdQual = p.TradingPartnerIdQual;
            Etinno = p.Etinno;
            Name = p.Name;
            Phone = p.Phone;
            ApplicationSenderCode = p.ApplicationSenderCode;
            ApplicationReceiverCode = p.ApplicationReceiverCode;
            SendMethod = p.SendMethod;
            Status = p.Status;
            Type = p.Type;
            return this;
        }
    }
}

namespace ReportBuilderTool.Data.ViewModels
{
    using System.Collections.Generic;

    // Choices of the trading-partner fields that take a code (TradingPartnerEdit shows these as selects):
    // a property whose name contains the field's name lists the field's values.
    public class TradingPartnerModel
    {
        // ISA05/ISA07 interchange id qualifiers.
        public List<string> TradingPartnerIdQual { get; } = new() { "01", "14", "20", "27", "28", "29", "30", "33", "ZZ" };
        // The ways the send log records a file went out.
        public List<string> SendMethod { get; } = new() { "FTP", "MIME", "OUTBOX", "SOAP" };
    }
}
