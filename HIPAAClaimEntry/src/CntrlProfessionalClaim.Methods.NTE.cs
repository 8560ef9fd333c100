/*
 * Handles the claim note. LoadNTE shows the first repetition's reference code and description,
 * SaveNTE writes them back only after ValidateNTE accepts both, and ClearNTE empties the controls.
 * Both values are required together, so a note with only one of them cannot be saved.
 */
using HIPAABase.Messages;
using static HIPAAClaimEntry.Classes.ClaimEntry;
using HIPAAUtilities;

namespace HIPAAClaimEntry {
   internal partial class CntrlProfessionalClaim {
      #region Validate
      private bool ValidateNTE() {
         bool ok = true;
         string strMsgError=string.Empty;
         // Messages are collected so one warning lists every missing value; with nothing entered
         // it shows both lines.
         if (cmbNTE.SelectedIndex == -1) {
            strMsgError = "Reference Code is required" + System.Environment.NewLine;
         }
         if (string.IsNullOrEmpty(txtNTE_Desc.Text)) {
            strMsgError += "Description is required" + System.Environment.NewLine;
         }
         if (!string.IsNullOrEmpty(strMsgError)) {
            HIPAAMessageBox.ShowWarning(strMsgError, "Claim Information");
            return false;
         }
         return ok;
      }
      #endregion
      #region Methods for loading data

      private void LoadNTE() {
         //NTE01 - Note Reference Code
         StringFunc.FindIndex(cmbNTE, ItemClaim.SubValue(136, 1, 1).StringValue);
         //NTE02 - Description
         txtNTE_Desc.Text = ItemClaim.SubValue(136, 1, 2).StringValue;
      }
      #endregion
      #region Clear methods
      private void ClearNTE() {
         cmbNTE.SelectedIndex = -1;
         txtNTE_Desc.Text = "";
      }
      #endregion

      #region Save Methods
      private bool SaveNTE() {
         bool ok = ValidateNTE();
         if (!ok) {
            // The notes page is chosen by its tab name rather than its index, and the entered
            // values stay in the controls for correction.
            tabCntlSpecialty.SelectTab("tabPageNotes");
            return false;
         }
         ItemClaim.SubValue(136, 1, 1).StringValue = StringFunc.GetCode(cmbNTE).ToString();
         ItemClaim.SubValue(136, 1, 2).StringValue = txtNTE_Desc.Text;
         return true;
      }

      private void BtnSaveNTE_Click(object sender, System.EventArgs e) {
         SaveNTE();
      }

      private void BtnClearNTE_Click(object sender, System.EventArgs e) {
         ClearNTE();
      }
      #endregion
   }
}
