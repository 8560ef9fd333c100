/*
 * Holds one member row of a response, with subscriber and dependent details side by side, trace
 * slots, date-range slots and a collection of EdiEligResponseBenefit rows. The constructor is its
 * only logic: it gives every new instance an empty benefit set. Repeated values are flattened into
 * numbered slots rather than child lists, so a slot with no data is simply left null.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiEligResponseMember
    {
        /// <summary>
        /// Because the set is created here, code that builds a new member can add benefits straight
        /// away without a null check.
        /// </summary>
        public EdiEligResponseMember()
        {
            // A HashSet skips an Add of an item it already holds, as judged by the item type's
            // equality; with default equality, only the same instance counts as a duplicate.
            EdiEligResponseBenefits = new HashSet<EdiEligResponseBenefit>();
        }

        public long Id { get; set; }
        /// <summary>
        /// EligibilityId is nullable, so a member row can be stored without a linked eligibility
        /// value.
        /// </summary>
        public long? EligibilityId { get; set; }
        public string SubscriberName { get; set; }
        public string SubscriberFirstName { get; set; }
        public string SubscriberMiddleName { get; set; }
        public string SubscriberSuffix { get; set; }
        public string SubscriberIdqual { get; set; }
        public string SubscriberId { get; set; }
        /// <summary>
        /// Other subscriber ids use three Idqual/Id slots; a reader should look at all three,
        /// because no order or packing of used slots is enforced.
        /// </summary>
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
        public string SubscriberSex { get; set; }
        public DateTime? SubscriberBirthDate { get; set; }
        public string SubscriberProviderCode { get; set; }
        public string SubscriberProviderIdqual { get; set; }
        public string SubscriberProviderTaxonomy { get; set; }
        /// <summary>
        /// Each date slot is a qualifier plus a From/To pair, and both ends are nullable, so a
        /// range may be open on either side or may be a single date.
        /// </summary>
        public string SubscriberDateQual1 { get; set; }
        public DateTime? SubscriberDateFrom1 { get; set; }
        public DateTime? SubscriberDateTo1 { get; set; }
        public string SubscriberDateQual2 { get; set; }
        public DateTime? SubscriberDateFrom2 { get; set; }
        public DateTime? SubscriberDateTo2 { get; set; }
        /// <summary>
        /// Kept as a nullable decimal rather than an integer, so a missing value is null and not
        /// zero.
        /// </summary>
        public decimal? SubBirthSequenceNumber { get; set; }
        public string RelationshipToSubscriber { get; set; }
        public string DependentName { get; set; }
        public string DependentFirstName { get; set; }
        public string DependentMiddleName { get; set; }
        public string DependentSuffix { get; set; }
        public string DependentIdqual { get; set; }
        public string DependentId { get; set; }
        /// <summary>
        /// Dependent fields mirror the subscriber ones slot for slot, except that the birth
        /// sequence number sits after the birth date.
        /// </summary>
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
        public string DependentSex { get; set; }
        public DateTime? DependentBirthDate { get; set; }
        public decimal? DepBirthSequenceNumber { get; set; }
        public string DependentProviderCode { get; set; }
        public string DependentProviderIdqual { get; set; }
        public string DependentProviderTaxonomy { get; set; }
        public string DependentDateQual1 { get; set; }
        public DateTime? DependentDateFrom1 { get; set; }
        public DateTime? DependentDateTo1 { get; set; }
        public string DependentDateQual2 { get; set; }
        public DateTime? DependentDateFrom2 { get; set; }
        public DateTime? DependentDateTo2 { get; set; }
        /// <summary>
        /// Trace data comes in three groups of four fields, each with a type, a number, an entity
        /// id and an extra id, all sharing the same suffix.
        /// </summary>
        public string TraceNumberType1 { get; set; }
        public string TraceNumber1 { get; set; }
        public string TraceEntityId1 { get; set; }
        public string TraceAddiId1 { get; set; }
        public string TraceNumberType2 { get; set; }
        public string TraceNumber2 { get; set; }
        public string TraceEntityId2 { get; set; }
        public string TraceAddiId2 { get; set; }
        public string TraceNumberType3 { get; set; }
        public string TraceNumber3 { get; set; }
        public string TraceEntityId3 { get; set; }
        public string TraceAddiId3 { get; set; }
        /// <summary>
        /// The Mpi fields form a single group with no numbered slots, including one nullable date
        /// range.
        /// </summary>
        public string MpiinfoStatusCode { get; set; }
        public string MpiemploymentStatusCode { get; set; }
        public string MpigovernmentServiceCode { get; set; }
        public string Mpidescription { get; set; }
        public string MpirankCode { get; set; }
        public DateTime? MpidateFrom { get; set; }
        public DateTime? MpidateTo { get; set; }
        public string FileName { get; set; }
        public DateTime? FileDate { get; set; }
        /// <summary>
        /// Here FileTime is a TimeSpan?, whereas EdiEligResponseHeader stores it as a string, so
        /// copying the value between the two needs a conversion.
        /// </summary>
        public TimeSpan? FileTime { get; set; }
        /// <summary>
        /// These description slots carry suffixes 1 to 3, like the other-id slots. Nothing in this
        /// class ties a description to its id, so keeping the two aligned is up to the code that
        /// fills them.
        /// </summary>
        public string SubscriberOtherIddescription1 { get; set; }
        public string SubscriberOtherIddescription2 { get; set; }
        public string SubscriberOtherIddescription3 { get; set; }
        public string DependentOtherIddescription1 { get; set; }
        public string DependentOtherIddescription2 { get; set; }
        public string DependentOtherIddescription3 { get; set; }

        /// <summary>
        /// The setter is public and the property is virtual, so the collection can be replaced,
        /// even with null, or overridden by a derived type. The constructor only ensures it is
        /// non-null at creation.
        /// </summary>
        public virtual ICollection<EdiEligResponseBenefit> EdiEligResponseBenefits { get; set; }
    }
}
