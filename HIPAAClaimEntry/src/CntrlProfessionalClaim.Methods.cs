/*
 * Coordinates the professional-claim control as a whole: it loads every segment into its controls,
 * decides which main tab's data must be validated and saved before the user leaves it, and steers
 * Next and Back moves between main tabs. Saving depends on the currently selected main tab, and
 * both CanCloseControl and the Deselecting handler run the same save chain and keep the user on
 * that tab when a save fails. It also rebuilds the diagnosis autocomplete list for the chosen code
 * set and asks before a switch of code set erases entered codes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using static HIPAAClaimEntry.Classes.ClaimEntry;
using static HIPAAClaimEntry.Classes.DictionariesEntry;
namespace HIPAAClaimEntry {
   internal partial class CntrlProfessionalClaim {
      #region Methods for loading data
      /// <summary>
      /// Each Load method fills its own group of controls from ItemClaim; FillControl calls this
      /// and then shows the first main tab.
      /// </summary>
      private void LoadClaim( ) {
         LoadCLM();
         LoadLstREF();
         LoadLstAMT();
         LoadLstDTP();
         LoadDiagnosis();
         LoadCR1();
         LoadCR2();
         LoadLstViewCRC();
         LoadHomeHealth();
         LoadListPWK();
         LoadCN1();
         LoadHCP();
         LoadNTE();
      }
      #endregion
      #region  Clear
      public void ClearControl( ) {
         ClearClaim();
      }
      #endregion
      #region CanCloseControl
      /// <summary>
      /// Only main tabs 0, 2 and 3 are checked and saved; any other tab index returns true without
      /// saving anything.
      /// </summary>
      public bool CanCloseControl()
      {
         if (tabCntlMain.SelectedIndex == 0) {
            // On tab 0 the claim header is validated first, and SaveClaim runs only after
            // validation passes.
            if (!ValidateCLM(true)) {
               tabCntlMain.SelectTab(0);
               SetFocus();
               return false;
            }
            SaveClaim();
            return true;
         }
         if (tabCntlMain.SelectedIndex == 2) {
            if (!SaveDiagnosis()) {
               tabCntlMain.SelectTab(2);
               SetFocus();
               return false;
            }
            if (!SaveProcedure()) {
               tabCntlMain.SelectTab(2);
               SetFocus();
               return false;
            }
            return true;
         }
         if (tabCntlMain.SelectedIndex == 3)
         {
            // The specialty saves run in order and stop at the first failure, so later sections
            // are not written; the failing save picks its own page, as SaveHCP does with index 4.
            bool ok=SaveCR1();
            if (ok)
               ok = SaveCR2();
            if (ok)
               ok=SaveCR7();
            if (ok)
               ok = SaveCRCE();
            if (ok)
               ok = SaveCN1();
            if (ok)
               ok = SaveHCP();
            return ok;
         }
         return true;
      }
      #endregion
      #region Set focus
      /// <summary>
      /// Sub-tab controls are reset to their first page so focus lands on a control on the page
      /// being shown.
      /// </summary>
      private void SetFocus( ) {
         switch (tabCntlMain.SelectedIndex) {
            case 0:
               txtCLM01.Focus();
               break;
            case 1:
               cmbRefIDQual.Focus();
               break;
            case 2:
               tabCntlHI.SelectTab(0);
               txtDiagCode.Focus();
               break;
            case 3:
               tabCntlSpecialty.SelectTab(0);
               cmbCR103.Focus();
               break;
         }
      }
      #endregion
      #region Interface Implementation
      public void FillControl( ) {
         LoadClaim();
         tabCntlMain.SelectedIndex = 0;
      }
      public void SetVersionChanges( ) {
         SetVersionChangesInCLM();
         SetVersionChangesInAddInfo();
         SetVersionChangesInSpecialtyInfo();
      }
      #endregion
      #region TabControl events
      private void TabCntltabCntlMain_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
         ClaimEntryUtils.ColorTabs(tabCntlMain, e, ClaimEntrySettings.ClaimSelectedColor, ClaimEntrySettings.ClaimMainColor);
      }
      /// <summary>
      /// Setting Cancel keeps the user on the current main tab when its save fails; this mirrors
      /// CanCloseControl, except that tab 0 relies on SaveClaim's result instead of ValidateCLM.
      /// </summary>
      private void TabCntltabCntlMain_Deselecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e) {
         if (tabCntlMain.SelectedIndex == 0) {
            e.Cancel = !SaveClaim();
         } else if (tabCntlMain.SelectedIndex == 2) {
            bool ok = SaveDiagnosis();
            if (ok)
               ok = SaveProcedure();
            e.Cancel = !ok;
         }
         else if (tabCntlMain.SelectedIndex == 3) {
            bool ok = SaveCR1();
            if (ok)
               ok = SaveCR2();
            if (ok)
               ok = SaveCR7();
            if (ok)
               ok = SaveCRCE();
            if (ok)
               ok = SaveCN1();
            if (ok)
               ok = SaveHCP();
            e.Cancel = !ok;
         }
      }
      /// <summary>
      /// Returns true when it has handled the step, either by staying on a tab that failed to save
      /// or by jumping to tab 2, and false when the current tab is 2 or later, leaving the caller
      /// to move on; from tab 0 or 1 the jump skips straight to tab 2.
      /// </summary>
      public bool MoveNext() {
         if (!CanCloseControl())
            return true;
         if (tabCntlMain.SelectedIndex < 2) {
            // SelectTab raises Deselecting, so the current tab's save chain runs a second time
            // here.
            tabCntlMain.SelectTab(2);
            SetFocus();
            return true;
         }
         return false;
      }
      /// <summary>
      /// Steps back from tab 3 to tab 2, and from tab 1 or 2 to tab 0; on tab 0 it returns false so
      /// the caller can go further back.
      /// </summary>
      public bool MoveBack() {
         if (!CanCloseControl())
            return true;
         if (tabCntlMain.SelectedIndex > 2) {
            tabCntlMain.SelectTab(2);
            SetFocus();
            return true;
         }
         if (tabCntlMain.SelectedIndex > 0) {
            tabCntlMain.SelectTab(0);
            SetFocus();
            return true;
         }
         return false;
      }
      /// <summary>
      /// No check runs here, but the Deselecting handler still saves, or refuses to leave, the tab
      /// being left.
      /// </summary>
      public void MoveLast() {
         tabCntlMain.SelectTab(2);
      }
      private void TabCntlMain_Selected(object sender, TabControlEventArgs e) {
         SetFocus();
      }
      #endregion
      #region Methods for load Diagnosys codes in autocomplete textboxes
      private void FillDiagCodes( ) {
         var allCodes = Diagnosis.GetDataTable(true);
         // A null table leaves the existing autocomplete source in place.
         if (allCodes == null)
            return;
         // Rows are filtered by the TYPE column through a DataTable.Select expression, for example
         // TYPE = 'ICD10' when rdICD10 is checked, and the CODE of each match becomes a
         // suggestion.
         var currentCodes = (from x in allCodes.Select("TYPE = '" + (rdICD10.Checked ? "ICD10'" : "ICD9'"))
                             select x.Field<string>("CODE")).ToArray();
         AutoCompleteStringCollection dataCollection = new AutoCompleteStringCollection();
         dataCollection.AddRange(currentCodes);
         // One collection is shared by both diagnosis boxes so they always suggest the same code
         // set.
         txtDiagCode.AutoCompleteCustomSource = txtOtherDiagCode.AutoCompleteCustomSource = dataCollection;
         txtDiagCode.AutoCompleteSource = txtOtherDiagCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
         txtDiagCode.AutoCompleteMode = txtOtherDiagCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      }
      #endregion
      #region Validated methods
      private void DpDateReceived_Validated(object sender, EventArgs e) {
         ItemClaim.Iconv(dpDateReceived.Text, "D", 4);
      }
      #endregion
      #region Event of change RadioButtons
      /// <summary>
      /// Only rdICD9 is wired to this handler; checking one radio button unchecks the other, so it
      /// fires on a switch in either direction.
      /// </summary>
      private void RdICD9_CheckedChanged(object sender, EventArgs e) {
         _principalIsChanged = true;
         // Confirmation is asked only when a description is shown or codes are listed; otherwise
         // the suggestions are simply rebuilt.
         if (!string.IsNullOrEmpty(txtDiagDesc.Text) || lstDiag.Items.Count > 0) {
            DialogResult dr = HIPAABase.Messages.HIPAAMessageBox.ShowConfirmation("Changing from " + (rdICD9.Checked ? "ICD-10 to ICD-9.\n" : "ICD-9 to ICD-10.\n") +
                              "Previously saved Diagnosis Codes will be erased. \nAre you sure?", "Code change", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No) {
               // The handler is detached while both buttons are flipped back, so restoring the
               // previous code set does not raise this prompt again.
               rdICD9.CheckedChanged -= new System.EventHandler(this.RdICD9_CheckedChanged);
               rdICD9.Checked = !rdICD9.Checked;
               rdICD10.Checked = !rdICD10.Checked;
               rdICD9.CheckedChanged += new System.EventHandler(this.RdICD9_CheckedChanged);
            } else if (dr == DialogResult.Yes) {
               txtDiagCode.Text = "";
               txtDiagDesc.Text = "";
               lstDiag.Items.Clear();
               // Field 184 of ItemClaim is emptied together with the list, so the stored value and
               // the controls both end up empty.
               ItemClaim.Field(184).StringValue = "";
               FillDiagCodes();
            }
         } else {
            FillDiagCodes();
         }
      }
      private void TxtDiagCode_TextChanged(object sender, EventArgs e) {
         _principalIsChanged = true;
      }
      #endregion
      private void TxtCLM02_TextChanged(object sender, EventArgs e) {
         // Text changes while _loadingCLM is true leave ClaimEntry.TotalIsChanged alone; only
         // changes made at other times set it.
         if (!_loadingCLM)
            ClaimEntry.TotalIsChanged = true;
      }
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
