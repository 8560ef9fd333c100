/*
 * Plain data classes with no behaviour. EDI_Claims is a claim header: nullable dates and amount,
 * and up to three numbered sets of claim status category, status, entity and code list qualifier.
 * It also has receiver and billing provider status fields and payer details. EDI_Claim_Details
 * carries a similar numbered set of status fields with its own ID and a ClaimId. The header keeps
 * its detail rows in lstClaimDetails, which nothing here creates or fills.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;


namespace HIPAAClaimMaster.Classes
{
    public class EDI_Claims
    {
        public long ID { get; set; }
        /// <summary>
        /// The dates and Amount are nullable, so an absent value stays null rather than becoming
        /// DateTime.MinValue or zero.
        /// </summary>
        public DateTime? EffectiveDate { get; set; }
        public DateTime? AdjudicationDate { get; set; }
        public DateTime? PaidDate { get; set; }
        public decimal? Amount { get; set; }
        public string ClaimActionCode { get; set; }
        public string ClaimStatusMessage { get; set; }
        public string ClaimStatusCategory { get; set; }
        public string ClaimStatus { get; set; }
        public string ClaimStatusEntity { get; set; }
        /// <summary>
        /// Fields ending in 2 and 3 repeat this first group for a second and third status set.
        /// </summary>
        public string ClaimStatusCodeListQualifier { get; set; }
        public string ClaimStatusCategory2 { get; set; }
        public string ClaimStatus2 { get; set; }
        public string ClaimStatusEntity2 { get; set; }
        public string ClaimStatusCodeListQualifier2 { get; set; }
        public string ClaimStatusCategory3 { get; set; }
        public string ClaimStatus3 { get; set; }
        public string ClaimStatusEntity3 { get; set; }
        public string ClaimStatusCodeListQualifier3 { get; set; }
        public string ReceiverStatusCategory { get; set; }
        public string ReceiverStatus { get; set; }
        public string ReceiverActionCode { get; set; }
        public string ReceiverStatusMessage { get; set; }
        public string ReceiverStatusEntity { get; set; }
        public string BillProvStatusCategory { get; set; }
        public string BillProvStatus { get; set; }
        public string BillProvStatusEntity { get; set; }
        public string BillProvActionCode { get; set; }
        public string BillProvStatusMessage { get; set; }
        public string PayerName { get; set; }
        public string PayerAddress { get; set; }

        /// <summary>
        /// No initializer, so this stays null until a caller assigns a list; check before
        /// iterating.
        /// </summary>
        public List<EDI_Claim_Details> lstClaimDetails { get; set; }
    }


    /// <summary>
    /// Unlike the header, this class has no ClaimStatusCategory for the first set and no receiver,
    /// billing provider or payer fields.
    /// </summary>
    public class EDI_Claim_Details
    {
        public long ID { get; set; }
        /// <summary>
        /// A long, the same type as EDI_Claims.ID.
        /// </summary>
        public long ClaimId { get; set; }
        public string ClaimStatus { get; set; }
        public string ClaimStatusEntity { get; set; }
        public string ClaimStatusCodeListQualifier { get; set; }
        public string ClaimActionCode { get; set; }
        public string ClaimStatusCategory2 { get; set; }
        public string ClaimStatus2 { get; set; }
        public string ClaimStatusEntity2 { get; set; }
        public string ClaimStatusCodeListQualifier2 { get; set; }
        public string ClaimStatusCategory3 { get; set; }
        public string ClaimStatus3 { get; set; }
        public string ClaimStatusEntity3 { get; set; }
        public string ClaimStatusCodeListQualifier3 { get; set; }
        public string ClaimStatusMessage { get; set; }
    }
}
