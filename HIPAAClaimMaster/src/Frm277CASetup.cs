using System.Windows.Forms;
using HIPAAClaimMaster.Classes;

namespace HIPAAClaimMaster
{
    /// <summary>The 277CA defaults (settings group "Create277").</summary>
    public partial class Frm277CASetup : Form
    {
        /// <summary>
        /// The claim status category and status code a 277CA gives claims that carry none
        /// (settings "CategoryDefault" and "StatusDefault"; A1 and 20, acknowledged and accepted for
        /// processing, when unset).
        /// </summary>
        public static void GetDefaultValues(out string category, out string status)
        {
            var reg = RegistryWrapper.GetRegistryWrapper();
            category = reg.RegistryValue("CategoryDefault");
            status = reg.RegistryValue("StatusDefault");
            if (string.IsNullOrEmpty(category))
                category = "A1";
            if (string.IsNullOrEmpty(status))
                status = "20";
        }
    }
}
