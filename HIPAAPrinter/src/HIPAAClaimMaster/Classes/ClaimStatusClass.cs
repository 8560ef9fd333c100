/*
 * Holds claim status values as plain strings in two nested record types, one for the header level
 * and one for the line level. Neither type has logic. Every property is a public auto-property
 * that stays null until a caller sets it, so readers must allow for missing values.
 */
namespace HIPAAClaimMaster.Classes
{
    public class ClaimStatusClass
    {
        /// <summary>
        /// Instances carry no data of their own; only the nested Header and Line types hold values.
        /// </summary>
        public ClaimStatusClass()
        {
        }

        /// <summary>
        /// Fields come in sets of category, status, entity and action code, but the second and
        /// third claim sets have no action code.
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
            public string IxreNixID { get; set; }
        }
        /// <summary>
        /// Repeats the claim fields of Header but has no receiver, billing provider or IxreNixID
        /// fields.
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
