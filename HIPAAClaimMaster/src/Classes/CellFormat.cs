/*
 * Four cell styles: Header is set to 0, and the rest follow as 1, 2 and 3.
 */
namespace HIPAAClaimMaster.Classes
{
    public enum CellFormat
    {
        Header = 0,

        HeaderRow,

        Subheader,

        Row
    }
}
