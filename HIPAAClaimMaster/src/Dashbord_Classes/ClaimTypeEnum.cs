/*
 * Four claim types, each with a one-letter Description attribute: P, I, D and R.
 */
using System.ComponentModel;

namespace HIPAAClaimMaster.Dashbord_Classes
{
    public enum ClaimTypeEnum
    {
        [Description("P")]
        Professional,
        [Description("I")]
        Institutional,
        [Description("D")]
        Dental,
        [Description("R")]
        Reporting
       
    }
}
