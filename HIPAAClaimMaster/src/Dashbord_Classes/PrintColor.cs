/*
 * Two print colors, with Red as 0 and Black as 1.
 */
namespace HIPAAClaimMaster.Dashbord_Classes
{
    public enum PrintColor
    {
        Red,
        Black
    }
}
