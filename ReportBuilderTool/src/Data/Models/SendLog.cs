/*
 * Entity for one send record: partner, transaction identifiers, outcome, file names,
 * acknowledgement details and error text, with most values nullable so a partly filled record can
 * be stored. It holds the trading partner's key as a plain string and also exposes that partner as
 * a navigation property that Entity Framework resolves through the ForeignKey attribute.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models
{
    public class SendLog
    {
        public string Id { get; set; }
        public string TradingPartner { get; set; }
        public string TransactionType { get; set; }
        public string Transactionversion { get; set; }
        public string Interchangeid { get; set; }
        public string GroupCtrlNo { get; set; }
        /// <summary>
        /// Date and time of sending sit in two separate nullable properties, so either may be
        /// missing independently of the other.
        /// </summary>
        public DateTime? SentDate { get; set; }
        public TimeSpan? SentTime { get; set; }
        public string Sendmethod { get; set; }
        public bool? Sendok { get; set; }
        public string Filename { get; set; }
        public string Filepath { get; set; }
        public string RecordIdsSuccess { get; set; }
        public string RecordIdsFailed { get; set; }
        public string RecordIdsSubmit { get; set; }
        public string TransactionsetIds { get; set; }
        public string EdiString { get; set; }
        public string Ta1Code { get; set; }
        public string Ta1Error { get; set; }
        public string Ta1FileName { get; set; }
        public string AckGroupCodes { get; set; }
        public string AckSetCodes { get; set; }
        public string AckFilename { get; set; }
        public long? AckId { get; set; }
        public string ResponseFilename { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public string PayloadId { get; set; }
        /// <summary>
        /// ForeignKey names the string TradingPartner property as the key behind this navigation,
        /// so its value must match a TradingPartner's TradingPartnerId for the related row to load.
        /// </summary>
        [ForeignKey("TradingPartner")]
        public virtual TradingPartner TradingPartnerDetails { get; set; }
    }
}
