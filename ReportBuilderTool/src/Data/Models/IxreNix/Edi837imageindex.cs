/*
 * Index entry pairing a file name with an image file name, plus receive date, billing provider,
 * subscriber and patient names, one amount, a service date range and repricing fields. Unlike
 * Edi835imageindex it has no payer fields and a single Amount instead of charged and paid.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class Edi837imageindex
    {
        public long Id { get; set; }
        public string Edifilename { get; set; }
        public string ImageFilename { get; set; }
        public string ClaimNo { get; set; }
        public string TradingPartnerId { get; set; }
        public DateTime? ReceiveDate { get; set; }
        public string BillProvId { get; set; }
        public string BillProvLast { get; set; }
        public string BillProvFirst { get; set; }
        public string SubscriberId { get; set; }
        public string SubscriberLast { get; set; }
        public string SubscriberFirst { get; set; }
        public string SubscriberMiddle { get; set; }
        public string PatientId { get; set; }
        public string PatientLast { get; set; }
        public string PatientFirst { get; set; }
        public string PatientMiddle { get; set; }
        /// <summary>
        /// PatientDob is a string while the service dates are DateTime?, so birth-date comparisons
        /// need parsing first, and no format is fixed here.
        /// </summary>
        public string PatientDob { get; set; }
        public string PatientSex { get; set; }
        public decimal? Amount { get; set; }
        public DateTime? ServiceDateFrom { get; set; }
        public DateTime? ServiceDateTo { get; set; }
        public string ClearingHouseId { get; set; }
        public string OrigRefNo { get; set; }
        public string SubscriberGroupNumber { get; set; }
        public string BillingProviderTin { get; set; }
        public string PricingMethodology { get; set; }
        /// <summary>
        /// TotalRepriced and TotalSavingAmount are strings, unlike the decimal Amount, so sums over
        /// them require parsing each value.
        /// </summary>
        public string TotalRepriced { get; set; }
        public string TotalSavingAmount { get; set; }
        public string RepricingOrganizationIdentifier { get; set; }
    }
}
