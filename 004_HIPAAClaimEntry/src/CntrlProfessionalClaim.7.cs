#region

using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAClaimEntry.Controls;
using HIPAAEntryUtils.DBMapping;
using HIPAAEntryUtils.Utils;
using HIPAAXmlV4_1.CodeSets.Qualifiers;
using HIPAAXmlV4_1.CodeSets.ReferenceIdentificationQualifer;
using HIPAAXmlV4_1.CodeSets.ProviderQualifier;
using HIPAAXmlV4_1.CodeSets.ReferenceQualifier;
using HIPAA_Base;
using HipaaCustomControls;
using HIPAAClaimEntry.DBAccess;
using HIPAAUtilities;
using HIPAAXmlV4_1.Hipaa837.CodeSets.DiagnosisCodeQualifier;

#endregion

#pragma warning disable 1591

namespace HIPAAClaimEntry
{
    internal partial class CntrlProfessionalClaim : UserControl, IClaimControl, IMovableControl
    {
        #region Methods

        /// <summary>
        /// Brings the CRC E03 certification entry into view for correction, so the tab order below
        /// matters.
        /// </summary>
        void showCRC_E03()
        {
            // The specialty tab must be selected first so the certifications tab control is
            // visible.
            tabCntlSpecialty.SelectTab(3);
            tabCntlCertifications.SelectTab(2);
            // Focus only lands after both tabs are showing.
            cmbCRCE03.Focus();
        }
        #endregion
    }
}
