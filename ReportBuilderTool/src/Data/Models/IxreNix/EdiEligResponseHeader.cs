/*
 * Holds one response header record as a flat set of properties with no behavior of its own. It has
 * a non-nullable long Id, an optional RequestId, file and processing timestamps, and details of
 * the source and receiver parties. Under #nullable disable, every string property may be null, and
 * nothing is checked when a value is assigned.
 */
using System;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiEligResponseHeader
    {
        /// <summary>
        /// Id is the only non-nullable property, so a new instance starts at 0 until a value is
        /// assigned.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// RequestId is a plain nullable number with no navigation property here, so a header can
        /// exist without any linked request.
        /// </summary>
        public long? RequestId { get; set; }
        public string TradingPartnerIdqual { get; set; }
        public string TradingPartnerId { get; set; }
        public string FileName { get; set; }
        public DateTime? FileDate { get; set; }
        /// <summary>
        /// The date part is a DateTime? but the time part is text, so code that combines FileDate
        /// and FileTime must parse the string itself; ProcessDate and ProcessTime are split the
        /// same way.
        /// </summary>
        public string FileTime { get; set; }
        public DateTime? ProcessDate { get; set; }
        public string ProcessTime { get; set; }
        public string Version { get; set; }
        public string PurposeCode { get; set; }
        public string TransactionId { get; set; }
        public string TransactionType { get; set; }
        public string SourceEntityId { get; set; }
        public string SourceName { get; set; }
        public string SourceFirstName { get; set; }
        public string SourceMiddleName { get; set; }
        public string SourceSuffix { get; set; }
        public string SourceIdqual { get; set; }
        public string SourceId { get; set; }
        public string ReceiverEntityId { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverFirstName { get; set; }
        public string ReceiverMiddleName { get; set; }
        public string ReceiverSuffix { get; set; }
        public string ReceiverIdqual { get; set; }
        public string ReceiverId { get; set; }
        /// <summary>
        /// Receiver ids come as Idqual/Id pairs in three numbered slots; unused slots stay null
        /// rather than empty.
        /// </summary>
        public string ReceiverOtherIdqual1 { get; set; }
        public string ReceiverOtherId1 { get; set; }
        public string ReceiverOtherIdqual2 { get; set; }
        public string ReceiverOtherId2 { get; set; }
        public string ReceiverOtherIdqual3 { get; set; }
        public string ReceiverOtherId3 { get; set; }
        public string ReceiverAddress1 { get; set; }
        public string ReceiverAddress2 { get; set; }
        public string ReceiverCity { get; set; }
        public string ReceiverState { get; set; }
        public string ReceiverZip { get; set; }
        public string ReceiverCountry { get; set; }
        public string ReceiverSubdivision { get; set; }
        public string RecieverContact { get; set; }
        public string ReceiverTelefone { get; set; }
        public string ReceiverExtension { get; set; }
        public string ReceiverFax { get; set; }
        public string ReceiverEmail { get; set; }
        public string ReceiverProviderCode { get; set; }
        public string ReceiverProviderTaxonomy { get; set; }
    }
}
