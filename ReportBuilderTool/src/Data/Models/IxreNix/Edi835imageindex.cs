/*
 * Index entry pairing a file name with an image file name, plus claim, payer, payee, subscriber
 * and patient search fields, charged and paid amounts, and a service date range. Public
 * auto-properties only.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class Edi835imageindex
    {
        public long Id { get; set; }
        public string Edifilename { get; set; }
        public string ImageFilename { get; set; }
        public string ClaimNo { get; set; }
        public string TradingPartnerId { get; set; }
        public DateTime? PayDate { get; set; }
        public string PayorId { get; set; }
        public string PayorName { get; set; }
        public string PayeeId { get; set; }
        public string PayeeLast { get; set; }
        public string SubscriberId { get; set; }
        public string SubscriberLast { get; set; }
        public string SubscriberFirst { get; set; }
        public string PatientId { get; set; }
        public string PatientLast { get; set; }
        public string PatientFirst { get; set; }
        public decimal? AmountCharged { get; set; }
        public decimal? AmountPaid { get; set; }
        /// <summary>
        /// Both service dates are nullable, and nothing here enforces ServiceDateFrom being on or
        /// before ServiceDateTo.
        /// </summary>
        public DateTime? ServiceDateFrom { get; set; }
        public DateTime? ServiceDateTo { get; set; }
    }
}
