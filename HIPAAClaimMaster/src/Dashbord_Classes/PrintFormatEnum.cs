/*
 * A single output format, PDF, whose Description attribute is also PDF.
 */
using System.ComponentModel;

namespace HIPAAClaimMaster.Dashbord_Classes
{
    public enum PrintFormatEnum
    {
        [Description("PDF")]
        PDF
    }
}
