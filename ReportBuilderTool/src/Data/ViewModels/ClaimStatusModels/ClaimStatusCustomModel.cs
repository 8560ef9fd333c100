/*
 * Flat record for one claim status row: the file's identity, date and time, its processing date
 * and time, its send state and response link, and the payer, trace and claim identifiers. Dates
 * are nullable DateTime values, while the matching times are separate strings, so a caller that
 * needs a full moment must combine the two itself. SendState is nullable, so null means no
 * RequestStatus value has been set.
 */
using ReportBuilderTool.Data.Enums;
using System;

namespace ReportBuilderTool.Data.ViewModels.ClaimStatusModels
{
    public class ClaimStatusCustomModel
    {
        public long Id { get; set; }
        public string TradingPartnerId { get; set; }
        public string TradingPartnerIdqual { get; set; }  
        public string FileName { get; set; }
        public string FileId { get; set; }
        public DateTime? FileDate { get; set; }
        public string FileTime { get; set; }
        public DateTime? ProcessDate { get; set; }
        public string ProcessTime { get; set; }
        public RequestStatus? SendState { get; set; }
        public long? ResponseId { get; set; }
        public string ResponseFlag { get; set; }
        public string Version { get; set; }
        public string TransactionId { get; set; }
        public string PayerEntityId { get; set; }
        public string PayerName { get; set; }
        public string PayerIdQual { get; set; }
        public string PayerId { get; set; }
        public string TraceNumber { get; set; }
        public string ClaimNo { get; set; }
    }
}
