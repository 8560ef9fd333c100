/*
 * Nine chart color choices with values 0 to 8, ending with System and Mix.
 */
namespace HIPAAClaimMaster.Dashbord_Classes
{
    public enum ChartsColors
    {
        Red,
        Blue,
        Green,
        Magenta,
        Cyne,
        Yellow,
        Orange,
        System,
        Mix
    }
}
