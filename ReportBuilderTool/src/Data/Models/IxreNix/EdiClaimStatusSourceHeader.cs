/*
 * Holds one header row as plain auto-properties with no logic or validation: provider, subscriber
 * and dependent identity, claim identifiers, charges, payment, and service and status dates.
 * Subscriber and dependent fields mirror each other name for name, and status data comes in six
 * sets of StatusCategory, Status and EntityId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiClaimStatusSourceHeader
    {

        /// <summary>
        /// Non-nullable long that defaults to 0 on a new instance;
        /// EdiClaimStatusSourceDetail.ClaimId is a long? of the same type.
        /// </summary>
        public long Id { get; set; }
        public string ProviderName { get; set; }
        public string ProviderId { get; set; }
        public string SubscriberSex { get; set; }
        /// <summary>
        /// Birth dates are DateTime?, so an unknown date is null, not DateTime.MinValue.
        /// </summary>
        public DateTime? SubscriberBirthDate { get; set; }
        public string SubscriberName { get; set; }
        public string SubscriberFirstName { get; set; }
        public string SubscriberMiddleName { get; set; }
        public string SubscriberSuffix { get; set; }
        public string SubscriberIdqual { get; set; }
        public string SubscriberId { get; set; }
        /// <summary>
        /// The Dependent block repeats the Subscriber block's eight-field shape exactly; a header
        /// with no dependent can leave all eight null.
        /// </summary>
        public string DependentSex { get; set; }
        public DateTime? DependentBirthDate { get; set; }
        public string DependentName { get; set; }
        public string DependentFirstName { get; set; }
        public string DependentMiddleName { get; set; }
        public string DependentSuffix { get; set; }
        public string DependentIdqual { get; set; }
        public string DependentId { get; set; }
        public string PayerClaimNo { get; set; }
        public string BillType { get; set; }
        public string MedicalRecordNo { get; set; }
        public string PatientControlNo { get; set; }
        public string GroupNo { get; set; }
        public string LocationNo { get; set; }
        /// <summary>
        /// PharmacyPrescriptionNo also appears on EdiClaimStatusSourceDetail; the two are separate
        /// properties and nothing here keeps them in step.
        /// </summary>
        public string PharmacyPrescriptionNo { get; set; }
        public string ClaimType { get; set; }
        public string ClaimNo { get; set; }
        /// <summary>
        /// ClaimCharges and PaidAmount are decimal?, which keeps amounts exact and lets null be
        /// told apart from a real 0.
        /// </summary>
        public decimal? ClaimCharges { get; set; }
        public DateTime? ServiceDateFrom { get; set; }
        public DateTime? ServiceDateTo { get; set; }
        /// <summary>
        /// Unlike the detail's sets, these six status sets (unnumbered, then 1 to 5) carry no
        /// CodeListQualifier.
        /// </summary>
        public string StatusCategory { get; set; }
        public string Status { get; set; }
        public string EntityId { get; set; }
        /// <summary>
        /// Effective, adjudication and paid dates are each independently nullable, and no order
        /// between them is enforced.
        /// </summary>
        public DateTime? EffectiveDate { get; set; }
        public DateTime? AdjudicationDate { get; set; }
        public decimal? PaidAmount { get; set; }
        public DateTime? PaidDate { get; set; }
        public string CheckNo { get; set; }
        public string StatusCategory1 { get; set; }
        public string Status1 { get; set; }
        public string EntityId1 { get; set; }
        public string StatusCategory2 { get; set; }
        public string Status2 { get; set; }
        public string EntityId2 { get; set; }
        public string StatusCategory3 { get; set; }
        public string Status3 { get; set; }
        public string EntityId3 { get; set; }
        public string StatusCategory4 { get; set; }
        public string Status4 { get; set; }
        public string EntityId4 { get; set; }
        public string StatusCategory5 { get; set; }
        public string Status5 { get; set; }
        public string EntityId5 { get; set; }


    }
}
