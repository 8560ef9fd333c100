/*
 * Models the top of an eligibility request: file and transaction identity, the source and receiver
 * parties, a subscriber and an optional dependent, trace numbers, up to eight diagnosis codes, a
 * status byte and Mpi-prefixed codes. Repeating data is laid out as numbered property slots rather
 * than lists. Each block therefore has a fixed capacity, so a ninth diagnosis or a fourth other-ID
 * needs new properties. Line-level data lives in the EdiEligRequestDetails collection, which the
 * constructor creates empty, and each detail points back through its Eligibility property.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiEligRequestHeader
    {
        /// <summary>
        /// Creating the set here lets a new header take details straight away without a null check.
        /// The setter stays public, though, so a caller can still replace the set, including with
        /// null.
        /// </summary>
        public EdiEligRequestHeader()
        {
            // EdiEligRequestDetail does not override Equals or GetHashCode, so the set compares by
            // reference. Adding the same instance twice keeps one entry, while two separate
            // details with identical values are both kept.
            EdiEligRequestDetails = new HashSet<EdiEligRequestDetail>();
        }

        public long EligRequestId { get; set; }
        public string TradingPartnerIdqual { get; set; }
        public string TradingPartnerId { get; set; }
        public string AppReceiverId { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// The date is a nullable DateTime but the time beside it is text, so combining FileDate
        /// and FileTime into one moment needs parsing. ProcessDate and ProcessTime follow the same
        /// split.
        /// </summary>
        public DateTime? FileDate { get; set; }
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
        /// <summary>
        /// The subscriber block mirrors the receiver's name, ID and address layout and adds
        /// provider, sex, birth date and two dated qualifier ranges. The dependent block below
        /// repeats the same shape.
        /// </summary>
        public string SubscriberName { get; set; }
        public string SubscriberFirstName { get; set; }
        public string SubscriberMiddleName { get; set; }
        public string SubscriberSuffix { get; set; }
        public string SubscriberIdqual { get; set; }
        public string SubscriberId { get; set; }
        public string SubscriberOtherIdqual1 { get; set; }
        public string SubscriberOtherId1 { get; set; }
        public string SubscriberOtherIdqual2 { get; set; }
        public string SubscriberOtherId2 { get; set; }
        public string SubscriberOtherIdqual3 { get; set; }
        public string SubscriberOtherId3 { get; set; }
        public string SubscriberAddress1 { get; set; }
        public string SubscriberAddress2 { get; set; }
        public string SubscriberCity { get; set; }
        public string SubscriberState { get; set; }
        public string SubscriberZip { get; set; }
        public string SubscriberCountry { get; set; }
        public string SubscriberSubdivision { get; set; }
        public string SubscriberProviderCode { get; set; }
        public string SubscriberProviderIdqual { get; set; }
        public string SubscriberProviderTaxonomy { get; set; }
        public string SubscriberSex { get; set; }
        public DateTime? SubscriberBirthDate { get; set; }
        /// <summary>
        /// Kept as a string, not a bool, so any text is accepted and readers must compare the
        /// stored value themselves.
        /// </summary>
        public string SubscriberisPatient { get; set; }
        /// <summary>
        /// These two carry no Subscriber or Dependent prefix, so the header holds just one
        /// relationship value and one birth sequence value in total.
        /// </summary>
        public string RelationshipToSubscriber { get; set; }
        public decimal? BirthSequenceNumber { get; set; }
        public string SubscriberDateQual1 { get; set; }
        public DateTime? SubscriberDateFrom1 { get; set; }
        public DateTime? SubscriberDateTo1 { get; set; }
        public string SubscriberDateQual2 { get; set; }
        public DateTime? SubscriberDateFrom2 { get; set; }
        public DateTime? SubscriberDateTo2 { get; set; }
        /// <summary>
        /// Every dependent field is a reference or a nullable value, so a header with no dependent
        /// can leave this whole block null.
        /// </summary>
        public string DependentName { get; set; }
        public string DependentFirstName { get; set; }
        public string DependentMiddleName { get; set; }
        public string DependentSuffix { get; set; }
        public string DependentIdqual { get; set; }
        public string DependentId { get; set; }
        public string DependentOtherIdqual1 { get; set; }
        public string DependentOtherId1 { get; set; }
        public string DependentOtherIdqual2 { get; set; }
        public string DependentOtherId2 { get; set; }
        public string DependentOtherIdqual3 { get; set; }
        public string DependentOtherId3 { get; set; }
        public string DependentAddress1 { get; set; }
        public string DependentAddress2 { get; set; }
        public string DependentCity { get; set; }
        public string DependentState { get; set; }
        public string DependentZip { get; set; }
        public string DependentCountry { get; set; }
        public string DependentSubdivision { get; set; }
        public string DependentProviderCode { get; set; }
        public string DependentProviderIdqual { get; set; }
        public string DependentProviderTaxonomy { get; set; }
        public string DependentSex { get; set; }
        public DateTime? DependentBirthDate { get; set; }
        public string DependentDateQual1 { get; set; }
        public DateTime? DependentDateFrom1 { get; set; }
        public DateTime? DependentDateTo1 { get; set; }
        public string DependentDateQual2 { get; set; }
        public DateTime? DependentDateFrom2 { get; set; }
        public DateTime? DependentDateTo2 { get; set; }

        /// <summary>
        /// Two generic trace sets, each made of a number, an entity ID and an additional ID.
        /// Separate subscriber and dependent trace sets appear further down, and nothing here ties
        /// them together.
        /// </summary>
        public string TraceNumber1 { get; set; }
        public string TraceEntityId1 { get; set; }
        public string TraceAddiId1 { get; set; }
        public string TraceNumber2 { get; set; }
        public string TraceEntityId2 { get; set; }
        public string TraceAddiId2 { get; set; }

        /// <summary>
        /// Eight qualifier and code pairs held as separate strings. An unused slot is simply null,
        /// and nothing requires slots to be filled in order, so slot 3 may be set while slot 2 is
        /// null.
        /// </summary>
        public string DiagQual1 { get; set; }
        public string Diag1 { get; set; }
        public string DiagQual2 { get; set; }
        public string Diag2 { get; set; }
        public string DiagQual3 { get; set; }
        public string Diag3 { get; set; }
        public string DiagQual4 { get; set; }
        public string Diag4 { get; set; }
        public string DiagQual5 { get; set; }
        public string Diag5 { get; set; }
        public string DiagQual6 { get; set; }
        public string Diag6 { get; set; }
        public string DiagQual7 { get; set; }
        public string Diag7 { get; set; }
        public string DiagQual8 { get; set; }
        public string Diag8 { get; set; }

        /// <summary>
        /// A nullable byte, so values run from 0 to 255 or null, and this class defines no meaning
        /// for the numbers.
        /// </summary>
        public byte? Status { get; set; }

        /// <summary>
        /// The same seven Mpi-prefixed fields appear on EdiCoveredMember, so copying between the
        /// two can go field by field.
        /// </summary>
        public string MpiinfoStatusCode { get; set; }
        public string MpiemploymentStatusCode { get; set; }
        public string MpigovernmentServiceCode { get; set; }
        public string Mpidescription { get; set; }
        public string MpirankCode { get; set; }
        public DateTime? MpidateFrom { get; set; }
        public DateTime? MpidateTo { get; set; }

        /// <summary>
        /// Subscriber and dependent trace sets, each with two slots of number, entity ID and
        /// additional ID, kept apart from the generic TraceNumber fields above.
        /// </summary>
        public string SubscriberTraceNumber1 { get; set; }
        public string SubscriberTraceEntityId1 { get; set; }
        public string SubscriberTraceAddiId1 { get; set; }
        public string SubscriberTraceNumber2 { get; set; }
        public string SubscriberTraceEntityId2 { get; set; }
        public string SubscriberTraceAddiId2 { get; set; }
        public string DependentTraceNumber1 { get; set; }
        public string DependentTraceEntityId1 { get; set; }
        public string DependentTraceAddiId1 { get; set; }
        public string DependentTraceNumber2 { get; set; }
        public string DependentTraceEntityId2 { get; set; }
        public string DependentTraceAddiId2 { get; set; }

        /// <summary>
        /// Declared virtual so a derived type can override the accessor. Because the type is
        /// ICollection it accepts any collection, so code should not assume a HashSet once the
        /// property has been reassigned.
        /// </summary>
        public virtual ICollection<EdiEligRequestDetail> EdiEligRequestDetails { get; set; }
    }
}
