/*
 * Maps a claim-type code to a fixed, ordered list of section names for the additional-information
 * pages, and returns an empty list for any other code.
 */
using System.Windows.Forms;

namespace HIPAAUtilities
{
    /// <summary>The additional-information pages setup (settings ProfessionalAddI ... ReportingAddI).</summary>
    public partial class FrmConfigureAdditional : Form
    {
        /// <summary>The sections printed when none are set up: every section of the claim type.</summary>
        public static string[] AdditionalDefault(string claimType)
        {
            // The switch compares exact, case-sensitive strings, so a lower-case "p" falls through
            // to the default branch.
            switch (claimType)
            {
                // M and P share one list; it is the only list with the PS1, CR1 to CR5, MEA and
                // L2440 sections.
                case "M":
                case "P":
                    return new[] { "EDI_Envelope", "2000A", "2010AB", "2010AC", "2010BC", "2010BD", "2010BB", "2000B", "2000C", "2310A", "2310B", "2310C", "2310D", "2310E", "2310EE", "2310F", "PS1", "L2400", "L2420", "L2300", "PWK", "PWK 2400", "K3 2300", "K3 2400", "NTE 2300", "NTE 2400", "HI*BF", "HI*BP", "HI*BG", "CN1", "CN1 2400", "CR1", "CR1 2400", "CR2", "CR2 2400", "CR3", "CR5", "CRC", "CRC 2400", "QTY 2400", "HCP", "HCP 2400", "CR7", "HSD", "HSD 2400", "L2410", "MEA", "L2440" };
                case "H":
                case "I":
                    return new[] { "EDI_Envelope", "2000A", "2010AB", "2010AC", "2010BB", "2010BC", "2010BD", "2000B", "2000C", "2310A", "2310B", "2310C", "2310D", "2310E", "2310F", "L2420", "L2300", "L2400", "PWK", "PWK 2400", "K3 2300", "K3 2400", "NTE 2300", "NTE 2400", "HI*BF", "HI*BN", "HI*BI", "HI*BH", "HI*BE", "HI*BG", "HI*DR", "HI*TC", "HI*BQ/BO", "QTY", "CN1", "CN1 2400", "CRC", "CRC 2400", "HCP", "HCP 2400", "CR7", "HSD", "HSD 2400", "CR6", "LIN 2410" };
                case "D":
                    return new[] { "EDI_Envelope", "2000A", "2010AB", "2010AC", "2010BB", "2010BC", "2010BD", "2000B", "2000C", "2310A", "2310B", "2310C", "2310D", "2310E", "L2400", "L2420", "L2300", "PWK", "NTE 2300", "NTE 2400", "HI*BF", "HCP", "HCP 2400", "DN2" };
                // R has no 2010 loops at all.
                case "R":
                    return new[] { "EDI_Envelope", "2000A", "2000B", "2000C", "2310A", "2310B", "2310C", "2310D", "2310F", "L2300", "L2400", "PWK", "K3 2300", "NTE 2300", "HI*BF", "HI*BN", "HI*DR", "HI*BQ/BO", "HI*BI", "HI*BH", "HI*BE", "HI*BG", "LIN 2410", "L2420" };
                default:
                    // Unknown codes and null both return an empty array, not null, so callers can
                    // loop over the result without a check.
                    return new string[0];
            }
        }
    }
}
