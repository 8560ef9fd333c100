/*
 * Groups plain property holders for claim status results: Header carries the status of the
 * receiver, the billing provider and the claim, and Line carries the claim-style status fields for
 * one line. Each status is a category, a status code and an entity, with up to three such sets for
 * the claim and an action code beside the first. Nothing here checks or fills the values.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    class ClaimStatusClass
    {
        /// <summary>
        /// Claim-level holder; besides the receiver, billing provider and three claim status sets
        /// it carries a free-text message and a HIPAAsuiteID string.
        /// </summary>
        public class Header
        {
            public string ReceiverStatusCategory { get; set; }
            public string ReceiverStatus { get; set; }
            public string ReceiverStatusEntity { get; set; }
            public string ReceiverActionCode { get; set; }
            public string BillProvStatusCategory { get; set; }
            public string BillProvStatus { get; set; }
            public string BillProvStatusEntity { get; set; }
            public string BillProvActionCode { get; set; }
            public string ClaimStatusCategory { get; set; }
            public string ClaimStatus { get; set; }
            public string ClaimStatusEntity { get; set; }
            public string ClaimActionCode { get; set; }
            public string ClaimStatusCategory2 { get; set; }
            public string ClaimStatus2 { get; set; }
            public string ClaimStatusEntity2 { get; set; }
            public string ClaimStatusCategory3 { get; set; }
            public string ClaimStatus3 { get; set; }
            public string ClaimStatusEntity3 { get; set; }
            public string ClaimStatusMessage { get; set; }
            public string HIPAAsuiteID { get; set; }
        }
        /// <summary>
        /// Same claim fields as Header, without the receiver, billing provider and HIPAAsuiteID.
        /// </summary>
        public class Line
        {
            public string ClaimStatusCategory { get; set; }
            public string ClaimStatus { get; set; }
            public string ClaimStatusEntity { get; set; }
            public string ClaimActionCode { get; set; }
            public string ClaimStatusCategory2 { get; set; }
            public string ClaimStatus2 { get; set; }
            public string ClaimStatusEntity2 { get; set; }
            public string ClaimStatusCategory3 { get; set; }
            public string ClaimStatus3 { get; set; }
            public string ClaimStatusEntity3 { get; set; }
            public string ClaimStatusMessage { get; set; }
        }
    }
}
