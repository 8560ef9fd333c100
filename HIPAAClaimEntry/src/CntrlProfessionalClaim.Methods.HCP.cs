/*
 * Moves the repricing values between field 142 of ItemClaim and the repricing group's controls.
 * LoadHCP fills the combos and text boxes, SaveHCP writes them back after validation, and ClearHCP
 * empties them. A group left fully empty is saved as an empty field and skips validation. A failed
 * check switches the specialty tab control to index 4. The KeyPress handlers limit several amount
 * boxes to typed digits, the two separator characters and Backspace.
 */
using System;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using static HIPAAClaimEntry.Classes.ClaimEntry;
using HIPAAUtilities;

namespace HIPAAClaimEntry {
   internal partial class CntrlProfessionalClaim {
      #region Methods for loading data
      private void LoadHCP() {
         // Combos are matched to the stored code through StringFunc.FindIndex, while text boxes
         // take their stored component as it is; components 8 through 12 have no control here.
         StringFunc.FindIndex(cmbHCP01, ItemClaim.Value(142, 1).StringValue);
         txtHCP02.Text = ItemClaim.Value(142, 2).StringValue;
         txtHCP03.Text = ItemClaim.Value(142, 3).StringValue;
         txtHCP04.Text = ItemClaim.Value(142, 4).StringValue;
         txtHCP05.Text = ItemClaim.Value(142, 5).StringValue;
         txtHCP06.Text = ItemClaim.Value(142, 6).StringValue;
         txtHCP07.Text = ItemClaim.Value(142, 7).StringValue;
         StringFunc.FindIndex(cmbHCP13, ItemClaim.Value(142, 13).StringValue);
         StringFunc.FindIndex(cmbHCP14, ItemClaim.Value(142, 14).StringValue);
         StringFunc.FindIndex(cmbHCP15, ItemClaim.Value(142, 15).StringValue);
      }
      #endregion
      #region Save Methods
      private void BtnHCPSave_Click(object sender, EventArgs e) {
         SaveHCP();
      }
      /// <summary>
      /// Returns true when the field was saved or emptied and false when validation failed, so
      /// CanCloseControl and the Deselecting handler can keep the user on the specialty tab.
      /// </summary>
      private bool SaveHCP() {
         // An all-empty group skips validation, so clearing every control and saving removes the
         // repricing data instead of asking for the required values.
         if (HCPIsCleared()) {
            ItemClaim.Field(142).StringValue = "";
            return true;
         } else if (!ValidateRepricing()) {
            // A failure leaves field 142 as it was and brings specialty page 4 forward before
            // returning false.
            tabCntlSpecialty.SelectTab(4);
            return false;
         } else {
            // Emptying the whole field first means any component not written below, such as 8 to
            // 12, ends up empty rather than keeping an earlier value.
            ItemClaim.Field(142).StringValue = "";
            ItemClaim.Value(142, 1).StringValue = StringFunc.GetCode(cmbHCP01);
            ItemClaim.Value(142, 2).StringValue = txtHCP02.Text;
            ItemClaim.Value(142, 3).StringValue = txtHCP03.Text;
            ItemClaim.Value(142, 4).StringValue = txtHCP04.Text;
            ItemClaim.Value(142, 5).StringValue = txtHCP05.Text;
            ItemClaim.Value(142, 6).StringValue = txtHCP06.Text;
            ItemClaim.Value(142, 7).StringValue = txtHCP07.Text;
            ItemClaim.Value(142, 13).StringValue = StringFunc.GetCode(cmbHCP13);
            ItemClaim.Value(142, 14).StringValue = StringFunc.GetCode(cmbHCP14);
            ItemClaim.Value(142, 15).StringValue = StringFunc.GetCode(cmbHCP15);
            return true;
         }
      }
      /// <summary>
      /// True only when no combo has a selection and every text box is exactly empty; a single
      /// space in any box counts as data and sends the group through validation.
      /// </summary>
      private bool HCPIsCleared( ) {
           return
              cmbHCP01.SelectedIndex == -1 && 
              txtHCP02.Text == "" &&
              txtHCP03.Text == "" &&
              txtHCP04.Text == "" && 
              txtHCP05.Text == "" &&
              txtHCP06.Text == "" && 
              txtHCP07.Text == "" &&
              cmbHCP13.SelectedIndex == -1 && 
              cmbHCP14.SelectedIndex == -1 &&
              cmbHCP15.SelectedIndex == -1;
      }
      #endregion
      #region Clear methods
      private void BtnHCPClear_Click(object sender, EventArgs e) {
         ClearHCP();
      }
      private void ClearHCP() {
         cmbHCP01.SelectedIndex = -1;
         txtHCP02.Text = "";
         txtHCP03.Text = "";
         txtHCP04.Text = "";
         txtHCP05.Text = "";
         txtHCP06.Text = "";
         txtHCP07.Text = "";
         cmbHCP13.SelectedIndex = -1;
         cmbHCP14.SelectedIndex = -1;
         cmbHCP15.SelectedIndex = -1;
      }
      #endregion
      #region Validation methods
      /// <summary>
      /// Checks run in a fixed order: delimiter characters in the group's text boxes and invalid
      /// combo text each end validation at once with false, and only then are the two required
      /// fields checked.
      /// </summary>
      private bool ValidateRepricing() {
         if (ClaimEntryUtils.CheckDelimitersInTxt(grpRepricing, true))
            return false;
         // Trimming runs before the emptiness test below, so that test sees the text as
         // TrimSpacesInTextBoxes leaves it.
         EntryCtrlUtil.TrimSpacesInTextBoxes(grpRepricing);
         string strMsgError=String.Empty;
         if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpRepricing, true))
            return false;
         // Messages are collected before one warning is shown, so with no methodology and no
         // allowed amount the user sees both lines together.
         if (cmbHCP01.SelectedIndex == -1)
            strMsgError = "The 'Pricing Methodology' is required" + Environment.NewLine;
         if (txtHCP02.Text == "")
            strMsgError += "The 'Allowed Amount' is required";
         if (String.IsNullOrEmpty(strMsgError))
            return true;
         HIPAAMessageBox.ShowWarning(strMsgError, "");
         return false;
      }
      /// <summary>
      /// Setting Handled to true discards the key, so a typed 'a' never reaches the box while '7',
      /// '.', ',' and Backspace pass; HCP03, HCP05 and HCP07 repeat the same rule.
      /// </summary>
      private void TxtHCP02_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
         //Allowed only characters ".," and numbers
         e.Handled = !Char.IsDigit(e.KeyChar)
             && e.KeyChar != (char)Convert.ToInt16(Keys.Back)
             && e.KeyChar != '.'
             && e.KeyChar != ',';
      }
      private void TxtHCP03_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
         //Allowed only characters ".," and numbers
         e.Handled = !Char.IsDigit(e.KeyChar)
             && e.KeyChar != (char)Convert.ToInt16(Keys.Back)
             && e.KeyChar != '.'
             && e.KeyChar != ',';
      }
      private void TxtHCP07_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
         //Allowed only characters ".," and numbers
         e.Handled = !Char.IsDigit(e.KeyChar)
             && e.KeyChar != (char)Convert.ToInt16(Keys.Back)
             && e.KeyChar != '.'
             && e.KeyChar != ',';
      }
      private void TxtHCP05_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
         //Allowed only characters ".," and numbers
         e.Handled = !Char.IsDigit(e.KeyChar)
             && e.KeyChar != (char)Convert.ToInt16(Keys.Back)
             && e.KeyChar != '.'
             && e.KeyChar != ',';
      }
      #endregion
   }
}
