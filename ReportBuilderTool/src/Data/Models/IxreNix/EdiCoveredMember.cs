/*
 * Holds one covered person's details as plain settable properties: name parts, identifiers,
 * address, sex, birth data, relationship to a subscriber, two dated qualifier ranges and a group
 * of Mpi-prefixed codes and dates. The class has no behaviour of its own, so every value is
 * written and read directly. Because nullable annotations are disabled below, any string may be
 * left null without a compiler warning.
 */
using System;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiCoveredMember
    {
        public long Id { get; set; }
        /// <summary>
        /// Nullable, unlike the non-nullable Id, so an instance can exist with no eligibility link,
        /// and there is no navigation property here to resolve one.
        /// </summary>
        public long? EligibilityId { get; set; }
        public string MemberName { get; set; }
        public string MemberFirstName { get; set; }
        public string MemberMiddleName { get; set; }
        public string MemberSuffix { get; set; }
        /// <summary>
        /// Each Idqual string pairs with the Id after it, but nothing here checks that both are set
        /// together or that a qualifier suits its value.
        /// </summary>
        public string MemberIdqual { get; set; }
        public string MemberId { get; set; }
        public string MemberOtherIdqual1 { get; set; }
        public string MemberOtherId1 { get; set; }
        public string MemberOtherIdqual2 { get; set; }
        public string MemberOtherId2 { get; set; }
        public string MemberOtherIdqual3 { get; set; }
        public string MemberOtherId3 { get; set; }
        public string MemberAddress1 { get; set; }
        public string MemberAddress2 { get; set; }
        public string MemberCity { get; set; }
        public string MemberState { get; set; }
        public string MemberZip { get; set; }
        public string MemberCountry { get; set; }
        public string MemberSubdivision { get; set; }
        public string MemberSex { get; set; }
        public DateTime? MemberBirthDate { get; set; }
        public decimal? BirthSequenceNumber { get; set; }
        public string RelationshipToSubscriber { get; set; }
        public string SubscriberId { get; set; }
        public string MemberDateQual1 { get; set; }
        public DateTime? MemberDateFrom1 { get; set; }
        public DateTime? MemberDateTo1 { get; set; }
        public string MemberDateQual2 { get; set; }
        public DateTime? MemberDateFrom2 { get; set; }
        public DateTime? MemberDateTo2 { get; set; }
        public string MpiinfoStatusCode { get; set; }
        public string MpiemploymentStatusCode { get; set; }
        public string MpigovernmentServiceCode { get; set; }
        public string Mpidescription { get; set; }
        public string MpirankCode { get; set; }
        public DateTime? MpidateFrom { get; set; }
        public DateTime? MpidateTo { get; set; }
    }
}
