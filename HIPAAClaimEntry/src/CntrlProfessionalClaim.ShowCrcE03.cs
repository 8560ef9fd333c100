/*
 * Selects the tab pages holding cmbCRCE03 so the combo box shows, then gives it focus.
 */
#region

using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HipaaCustomControls;
using HIPAAUtilities;

#endregion

#pragma warning disable 1591

namespace HIPAAClaimEntry
{
    internal partial class CntrlProfessionalClaim : UserControl, IClaimControl, IMovableControl
    {
        #region Methods

        void showCRC_E03()
        {
            tabCntlSpecialty.SelectTab(3);
            tabCntlCertifications.SelectTab(2);
            // Comes after both tab selections, as a control on a hidden tab page cannot take
            // focus.
            cmbCRCE03.Focus();
        }
        #endregion
    }
}
