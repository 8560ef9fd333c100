/*
 * Describes one benefit line returned in an eligibility response and links it to its member
 * through MemberId and the Member property. It groups coverage and service codes, an amount, a
 * percent and a quantity, up to ten free-text messages and delivery pattern values. It also holds
 * two other-ID triples, six dated qualifier ranges, ten additional-info triples and one contact
 * block for an additional entity. Repeating data sits in fixed numbered slots, so capacity is set
 * by the property list and unused slots stay null.
 */
using System;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiEligResponseBenefit
    {
        public long Id { get; set; }
        /// <summary>
        /// A non-nullable long, so an unset value reads as 0 rather than null. Nothing in this
        /// class keeps it in step with Member.
        /// </summary>
        public long MemberId { get; set; }
        public string EligibilityStatus { get; set; }
        public string CoverageLevel { get; set; }
        public string ServiceTypeCode { get; set; }
        public string InsuranceTypeCode { get; set; }
        public string PlanCoverageDescription { get; set; }
        public string BenefitsInPlanNetwork { get; set; }
        public string CertificationRequired { get; set; }
        public string BenefitAvailability { get; set; }
        /// <summary>
        /// Only the amount is numeric. BenefitPercent and BenefitQuantity are strings, so any
        /// arithmetic on them needs parsing, and a blank or malformed value is not rejected here.
        /// </summary>
        public decimal? BenefitAmount { get; set; }
        public string BenefitPercent { get; set; }
        public string BenefitQuantityQual { get; set; }
        public string BenefitQuantity { get; set; }
        public string MedicalProcedureId { get; set; }
        /// <summary>
        /// Ten message slots. A longer set of messages has nowhere to go without new properties.
        /// </summary>
        public string ResponseMessage { get; set; }
        public string ResponseMessage2 { get; set; }
        public string ResponseMessage3 { get; set; }
        public string ResponseMessage4 { get; set; }
        public string ResponseMessage5 { get; set; }
        public string ResponseMessage6 { get; set; }
        public string ResponseMessage7 { get; set; }
        public string ResponseMessage8 { get; set; }
        public string ResponseMessage9 { get; set; }
        public string ResponseMessage10 { get; set; }
        /// <summary>
        /// Delivery values are all kept as text, including counts such as PeriodCount and
        /// SampleModulus.
        /// </summary>
        public string DeliveryQuantity { get; set; }
        public string DeliveryQuantityQual { get; set; }
        public string SamplingUnit { get; set; }
        public string SampleModulus { get; set; }
        public string TimePeriod { get; set; }
        public string PeriodCount { get; set; }
        public string DeliveryPattern { get; set; }
        public string DeliveryPatternTime { get; set; }
        public string OtherIdqual1 { get; set; }
        public string OtherId1 { get; set; }
        public string OtherIddescription1 { get; set; }
        public string OtherIdqual2 { get; set; }
        public string OtherId2 { get; set; }
        public string OtherIddescription2 { get; set; }
        /// <summary>
        /// Each of the six ranges is a qualifier plus nullable From and To dates. Nothing checks
        /// that From precedes To or that a qualifier comes with its dates.
        /// </summary>
        public string BenefitDateQual1 { get; set; }
        public DateTime? BenefitDateFrom1 { get; set; }
        public DateTime? BenefitDateTo1 { get; set; }
        public string BenefitDateQual2 { get; set; }
        public DateTime? BenefitDateFrom2 { get; set; }
        public DateTime? BenefitDateTo2 { get; set; }
        public string BenefitDateQual3 { get; set; }
        public DateTime? BenefitDateFrom3 { get; set; }
        public DateTime? BenefitDateTo3 { get; set; }
        public string BenefitDateQual4 { get; set; }
        public DateTime? BenefitDateFrom4 { get; set; }
        public DateTime? BenefitDateTo4 { get; set; }
        public string BenefitDateQual5 { get; set; }
        public DateTime? BenefitDateFrom5 { get; set; }
        public DateTime? BenefitDateTo5 { get; set; }
        public string BenefitDateQual6 { get; set; }
        public DateTime? BenefitDateFrom6 { get; set; }
        public DateTime? BenefitDateTo6 { get; set; }
        /// <summary>
        /// Ten triples of qualifier, value and injured body part name, each slot independent of the
        /// others.
        /// </summary>
        public string AddInfoQual1 { get; set; }
        public string AddInfo1 { get; set; }
        public string InjuredBodyPartName1 { get; set; }
        public string AddInfoQual2 { get; set; }
        public string AddInfo2 { get; set; }
        public string InjuredBodyPartName2 { get; set; }
        public string AddInfoQual3 { get; set; }
        public string AddInfo3 { get; set; }
        public string InjuredBodyPartName3 { get; set; }
        public string AddInfoQual4 { get; set; }
        public string AddInfo4 { get; set; }
        public string InjuredBodyPartName4 { get; set; }
        public string AddInfoQual5 { get; set; }
        public string AddInfo5 { get; set; }
        public string InjuredBodyPartName5 { get; set; }
        public string AddInfoQual6 { get; set; }
        public string AddInfo6 { get; set; }
        public string InjuredBodyPartName6 { get; set; }
        public string AddInfoQual7 { get; set; }
        public string AddInfo7 { get; set; }
        public string InjuredBodyPartName7 { get; set; }
        public string AddInfoQual8 { get; set; }
        public string AddInfo8 { get; set; }
        public string InjuredBodyPartName8 { get; set; }
        public string AddInfoQual9 { get; set; }
        public string AddInfo9 { get; set; }
        public string InjuredBodyPartName9 { get; set; }
        public string AddInfoQual10 { get; set; }
        public string AddInfo10 { get; set; }
        public string InjuredBodyPartName10 { get; set; }

        /// <summary>
        /// One additional entity per benefit: identity, name, address and several contact fields,
        /// all free text.
        /// </summary>
        public string AddiEntityId { get; set; }
        public string AddiIdqual { get; set; }
        public string AddiId { get; set; }
        public string AddiLastName { get; set; }
        public string AddiFirstName { get; set; }
        public string AddiMiddleName { get; set; }
        public string AddiSuffix { get; set; }
        public string AddiAddress1 { get; set; }
        public string AddiAddress2 { get; set; }
        public string AddiCity { get; set; }
        public string AddiState { get; set; }
        public string AddiZip { get; set; }
        public string AddiCountry { get; set; }
        public string AddiSubdivision { get; set; }
        public string AddiContact { get; set; }
        public string AddiPhone { get; set; }
        public string AddiFax { get; set; }
        public string AddiEmail { get; set; }
        public string AddiAccessNumber { get; set; }
        public string AddiUrl { get; set; }
        public string AddiWorkPhone { get; set; }
        public string AddiProviderType { get; set; }
        public string AddiProviderIdqual { get; set; }
        public string AddiProviderId { get; set; }

        /// <summary>
        /// Declared virtual so a derived type can override the accessor. Nothing in this class sets
        /// it, so it stays null until assigned.
        /// </summary>
        public virtual EdiEligResponseMember Member { get; set; }
    }
}
