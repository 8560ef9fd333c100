/*
 * Entity for one transaction processing record, keyed by a string Id, holding timing, counts,
 * files and error details, plus a one-to-many collection of TransLogError rows and a navigation to
 * its TradingPartner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models
{
    public class TransLog
    {
        /// <summary>
        /// Starts TransLogErrors as an empty HashSet so errors can be added to a new record without
        /// a null check; the set compares by reference, since TransLogError does not override
        /// Equals.
        /// </summary>
        public TransLog()
        {
            TransLogErrors = new HashSet<TransLogError>();
        }
        public string Id { get; set; }

        public string PayloadId { get; set; }

        public string TradingPartner { get; set; }

        public string TransactionType { get; set; }

        public string OrigTransactionType { get; set; }

        public DateTime? ProcessDate { get; set; }

        public TimeSpan? ProcessTime { get; set; }

        public string Operator { get; set; }

        public string RecordIds { get; set; }

        public long? RecordCount { get; set; }

        public DateTime? CheckDate { get; set; }

        public TimeSpan? CheckTime { get; set; }

        public long? CheckMessages { get; set; }

        public string ResponseFile { get; set; }

        public string AcknowledgementFile { get; set; }

        public short? ExitCode { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorCode { get; set; }

        /// <summary>
        /// Start and end are full DateTime values, unlike the split date and TimeSpan pairs above,
        /// and both may be null.
        /// </summary>
        public DateTime? ProcessStartDateTime { get; set; }

        public DateTime? ProcessEndDateTime { get; set; }

        public string Ediversion { get; set; }

        public string FilePath { get; set; }

        public bool? LoadStatus { get; set; }

        public string Ca275fileName { get; set; }

        public virtual ICollection<TransLogError> TransLogErrors { get; set; }
        /// <summary>
        /// Same pattern as in SendLog: the TradingPartner string is the key for this navigation.
        /// </summary>
        [ForeignKey("TradingPartner")]
        public virtual TradingPartner TradingPartnerDetails { get; set; }

    }
}
