/*
 * Sets the inherited help path to HIPAAClaimMaster.chm in the Help folder under the startup
 * directory.
 */
using System.Windows.Forms;
using HIPAABase;
using static HIPAABase.HelpBase;

namespace HIPAAClaimMaster.Classes
{
    class HipaaHelp : HelpBase
    {
        public static void SetHelp()
        {
            _helpPath = Application.StartupPath + "\\Help\\" + "HIPAAClaimMaster.chm";
        }
    }
}
