/*
 * Nine form kinds. Each Description attribute repeats its member's name exactly, so the attribute
 * text and ToString give the same string for every member.
 */
using System.ComponentModel;

namespace HIPAAClaimMaster.Dashbord_Classes
{
    public enum FormsType
    {
        [Description("hcfa1500")]
        hcfa1500,
         [Description("cms1500")]
        cms1500,
        [Description("cms1500_0212")]
        cms1500_0212, 
        [Description("ub92")]
        ub92,
        [Description("ub04")]
        ub04,
        [Description("ada2000")]
        ada2000, 
         [Description("ada2004")]
        ada2004,
        [Description("ada2006")]
        ada2006,
         [Description("ada2012")]
        ada2012


    }
}
