/*
 * Entity for one trading partner's profile: identifiers and qualifiers, contact and address
 * details, FTP and SOAP/MIME endpoint settings, and many processing options. Every property is a
 * string, including numeric values and option switches, so callers parse or compare text
 * themselves. It declares no navigation properties of its own; SendLog and TransLog each reach it
 * through a ForeignKey-marked navigation keyed by their TradingPartner string.
 */
using System;
using System.ComponentModel;

namespace ReportBuilderTool.Data.Models
{
    public class TradingPartner
    {
        /// <summary>
        /// TradingPartnerId matches the Entity Framework TypeName-plus-Id naming convention, so it
        /// is the key that the TradingPartner strings in SendLog and TransLog refer to.
        /// </summary>
        public string TradingPartnerId { get; set; }
        public string TradingPartnerIdQual { get; set; }
        /// <summary>
        /// DisplayName gives this property the label ETIN wherever a component reads
        /// System.ComponentModel display names, such as generated column headers.
        /// </summary>
        [DisplayName("ETIN")]
        public string Etinno { get; set; }
        public string AuthInfoQual { get; set; }
        public string AuthInfo { get; set; }
        public string SecurityInfoQual { get; set; }
        public string SecurityInfo { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Extension { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string LocalFtpUser { get; set; }
        public string LocalFtpPassword { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string FtpAddress { get; set; }
        public string PutDirectory { get; set; }
        public string GetDirectory { get; set; }
        public string FtpArchive { get; set; }
        public string FtpUserName { get; set; }
        public string FtpPassword { get; set; }
        /// <summary>
        /// Ftpport is stored as text, so any use as a number needs parsing, and a blank or
        /// non-numeric value will not parse.
        /// </summary>
        public string Ftpport { get; set; }
        public string Outbox { get; set; }
        public string FtpOutboxFolders { get; set; }
        public string ApplicationSenderCode { get; set; }
        public string ApplicationReceiverCode { get; set; }
        /// <summary>
        /// This SendMethod and SendLog.Sendmethod are separate strings; nothing in these models
        /// links one to the other.
        /// </summary>
        public string SendMethod { get; set; }
        public string SoapVersion { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// The options from here on are also plain strings, so a check on any of them compares
        /// stored text rather than reading a bool.
        /// </summary>
        public string Processed { get; set; }
        public string Send997 { get; set; }
        public string EncryptFolder { get; set; }
        public string CertificateId { get; set; }
        public string Algorithm { get; set; }
        public string SendResults { get; set; }
        public string NotifyReceive { get; set; }
        public string NotifySend { get; set; }
        public string Create277U { get; set; }
        public string CopySt02intoBgn { get; set; }
        public string Version { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public string Ssl { get; set; }
        public string AssignedId { get; set; }
        public string FilenamingScheme { get; set; }
        public string RejectBadFiles { get; set; }
        public string SeparateClaims { get; set; }
        public string ReceiveDateInBht { get; set; }
        public string CoreUser { get; set; }
        public string CorePassword { get; set; }
        public string MimeRealtimeAddr { get; set; }
        public string SoapRealtimeAddr { get; set; }
        public string MimeBatchSubAddr { get; set; }
        public string MimeBatchRecAddr { get; set; }
        public string SoapBatchSubAddr { get; set; }
        public string SoapBatchRecAddr { get; set; }
        public string SoapSslcertificate { get; set; }
        public string SourceEntityId { get; set; }
        public string SourceName { get; set; }
        public string SourceIdqualifier { get; set; }
        public string SourceId { get; set; }
        public string CustomFileNames { get; set; }
        public string ZipPayload { get; set; }
        public string Contact { get; set; }
        public string AddCrlfafterSt { get; set; }
        public string FtpInboxFolders { get; set; }
    }
}
