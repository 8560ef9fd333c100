/*
 * Two display models for claim status requests, annotated so that code reading the attributes can
 * label and order their columns. RequestLogModel describes one sent request: partner and payer
 * identifiers, transaction type, send date and time, error details and raw EDI text. Each of its
 * properties carries a header label and a Display Order from 1 to 14. RequestDetails describes the
 * file-level processing of a record, with every value held as a string and with labels but no
 * order.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ReportBuilderTool.Data.ViewModels.ClaimStatusModels
{
    public class RequestLogModel
    {
        [DisplayName("Send Log Id")]
        [Display(Order = 1)]
        public string SendLogId { get; set; }
        [DisplayName("Partner Name")]
        [Display(Order = 2)]
        public string TradingPartnerName { get; set; }
        [DisplayName("Partner ID")]
        [Display(Order = 3)]
        public string TradingPartnerId { get; set; }
        [DisplayName("Partner ID Qual")]
        [Display(Order = 4)]
        public string TradingPartnerIdQual { get; set; }
        [DisplayName("Payer Entity Id")]
        [Display(Order = 5)]
        public string PayerEntityId { get; set; }
        [DisplayName("Payer Name")]
        [Display(Order = 6)]
        public string PayerName { get; set; }
        [DisplayName("Payer Id Qual")]
        [Display(Order = 7)]
        public string PayerIdQual { get; set; }
        [DisplayName("Payer Id")]
        [Display(Order = 8)]
        public string PayerId { get; set; }
        [DisplayName("Transaction Type")]
        [Display(Order = 9)]
        public string TransactionType { get; set; }
        /// <summary>
        /// The date is a preformatted string while SentTime below is a nullable TimeSpan, so each
        /// must be formatted separately and the time may be absent.
        /// </summary>
        [DisplayName("Send Date")]
        [Display(Order = 10)]
        public string SentDate { get; set; }
        [DisplayName("Send Time")]
        [Display(Order = 11)]
        public TimeSpan? SentTime { get; set; }
        [DisplayName("Error Message")]
        [Display(Order = 12)]
        public string ErrorMessage { get; set; }
        [DisplayName("Error Code")]
        [Display(Order = 13)]
        public string ErrorCode { get; set; }
        [DisplayName("Edi String")]
        [Display(Order = 14)]
        public string EdiString { get; set; }
    }

    public class RequestDetails
    {
        [DisplayName("File Name")]
        public string FileName { get; set; }
        /// <summary>
        /// The header shows just "Id" rather than the property name.
        /// </summary>
        [DisplayName("Id")]
        public string ClaimStatusId { get; set; }
        [DisplayName("Type")]
        public string ClaimStatusType { get; set; }
        [DisplayName("File Date")]
        public string FileDate { get; set; }
        [DisplayName("File Time")]
        public string FileTime { get; set; }
        [DisplayName("Process Date")]
        public string ProcessDate { get; set; }
        [DisplayName("Process Time")]
        public string ProcessTime { get; set; }
        [DisplayName("Send State")]
        public string SendState { get; set; }
        /// <summary>
        /// This property has no DisplayName, so attribute readers such as TypeDescriptor fall back
        /// to the property name ResponseFlag for its header.
        /// </summary>
        public string ResponseFlag { get; set; }
    }
}
