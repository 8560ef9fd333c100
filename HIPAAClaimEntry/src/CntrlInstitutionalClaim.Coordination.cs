/*
 * Coordinates the institutional claim control as a whole. It clears and loads every section, saves
 * the section on the tab being left, steps between tabs for Next and Back, and keeps the diagnosis
 * code lists current. Each section's save returns false on invalid input, and both CanCloseControl
 * and TabCntrlClaim_Deselecting stop at the first false so the user stays on that tab. MoveNext
 * and MoveBack save first, then report through their return value whether they moved within this
 * control. Switching between ICD-9 and ICD-10 erases entered diagnosis codes after confirmation
 * and reloads the autocomplete lists for the chosen version.
 */
using HIPAAClaimEntry.Classes;
using static HIPAAClaimEntry.Classes.DictionariesEntry;
using HIPAABase.Messages;
using HIPAAUtilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

// ReSharper disable WrongIndentSize

namespace HIPAAClaimEntry
{
    partial class CntrlInstitutionalClaim : UserControl, IClaimControl, IMovableControl
    {
        private void ClearForm()
        {
            // Resets every section's controls and lists; other-diagnosis entry is left disabled,
            // and PWK editing returns to add mode.
            ClearClaim();
            ClearPrincipalDiagnosis();
            EnableOtherDiag(false);
            ClearECodes();
            ClearProcedure();
            ClearOcc();
            ClearOccSpa();
            ClearValue();
            ClearCondition();
            ClearTreatment();
            ClearREF();
            ClearNTE();
            ClearK3();
            ClearDays();
            ClearCRC6();
            ClearCR7();
            ClearCRC();
            ClearHCP();
            CN1Clear();
            ClearHSD();
            ClearPWK();
        }

        private void LoadInstitutionalClaim()
        {
            // An exception from any section load is reported, and the sections after it are not
            // loaded, so the form can be left partly filled.
            try
            {
                tabCntrlClaim.SelectedIndex = 0;
                LoadCLM();
                LoadDiagnosis();
                LoadProcedure();
                LoadLstViewOccSpa();
                LoadLstViewOcc();
                LoadLstViewValue();
                LoadLstViewCondition();
                LoadLstViewTreat();
                LoadLstREF();
                LoadLstNTE();
                LoadK3();
                LoadDays();
                LoadCR6();
                LoadCR7();
                LoadLstViewCRC();
                LoadListPWK();
                LoadCN1();
                LoadHCP();
                LoadLstViewHSD();
            }
            catch (Exception e)
            {
                LogEntry.MessageBoxWithError(e);
            }
        }

        /// <summary>
        /// Clear the form
        /// </summary>
        public void ClearControl()
        {
            ClearForm();
        }

        /// <summary>
        /// evaluate if the user can exit of this form
        /// </summary>
        /// <returns></returns>
        public bool CanCloseControl()
        {

            // Only the sections on the currently shown tab are saved. On tab 1, only diagnosis
            // sub-tabs 0 and 3 have a save; other sub-tabs always pass. Tab 2's results are
            // ignored, so it never blocks. Tab 3 saves CR6, CR7, CRC, CN1 and HCP in that order
            // and stops at the first failure.
            switch (tabCntrlClaim.SelectedIndex)
            {
                case 0:
                    if (!SaveClaim())
                    {
                        return false;
                    }
                    break;
                case 1:

                    switch (tabCntrlDiagnosis.SelectedIndex)
                    {
                        case 0:
                            if (!SaveDiag())
                            {
                                return false;
                            }
                            break;
                        case 3:
                            if (!SavePriProc())
                            {
                                return false;
                            }
                            break;
                    }

                    break;
                case 2:
                    SaveDays();
                    SaveK3();
                    break;
                case 3:
                    if (!SaveCR6())
                    {
                        return false;
                    }
                    if (!SaveCR7())
                    {
                        return false;
                    }
                    if (!SaveCRCE())
                    {
                        return false;
                    }
                    if (!SaveCN1())
                    {
                        return false;
                    }

                    if (!SaveHCP())
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }


        public void FillControl()
        {
            LoadInstitutionalClaim();
        }

        public void SetVersionChanges()
        {
            SetVersionChangesInClaim();
            SetVersionChangesInHI();
            SetVersionChangesInRef_Days_K3();
            SetVersionChangesInNonUB();
        }

        private void TabCntrlClaim_DrawItem(object sender, DrawItemEventArgs e)
        {
            ClaimEntryUtils.ColorTabs(tabCntrlClaim, e, ClaimEntrySettings.ClaimSelectedColor, ClaimEntrySettings.ClaimMainColor);
        }

        public bool MoveNext()
        {
            // A true result means the move was handled here, including when a save failed and the
            // user must stay; false tells the caller to move past this control.
            if (!CanCloseControl())
                return true;

            // From tab 0 the next step is tab 1's first sub-tab; inside tab 1 it walks the
            // sub-tabs and then goes to tab 2. From tab 2 or higher it returns false after saving.
            if (tabCntrlClaim.SelectedIndex == 0)
            {
                tabCntrlClaim.SelectTab(1);
                tabCntrlDiagnosis.SelectTab(0);
                EntryCtrlUtil.SetFocus(tabCntrlClaim);

                return true;
            }

            if (tabCntrlClaim.SelectedIndex == 1)
            {
                if (tabCntrlDiagnosis.SelectedIndex < tabCntrlDiagnosis.TabCount - 1)
                {
                    tabCntrlDiagnosis.SelectedIndex++;
                    EntryCtrlUtil.SetFocus(tabCntrlDiagnosis);
                }
                else
                {
                    tabCntrlClaim.SelectTab(2);
                    EntryCtrlUtil.SetFocus(tabCntrlClaim);
                }

                return true;
            }

            return false;
        }

        public bool MoveBack()
        {
            // Mirrors MoveNext: tab 3 or higher goes to tab 2, tab 2 goes to the last diagnosis
            // sub-tab, and tab 1 steps back through sub-tabs and then to tab 0. From tab 0 it
            // returns false so the caller moves before this control.
            if (!CanCloseControl())
                return true;

            if (tabCntrlClaim.SelectedIndex > 2)
            {
                tabCntrlClaim.SelectTab(2);
                EntryCtrlUtil.SetFocus(tabCntrlClaim);
                return true;
            }

            if (tabCntrlClaim.SelectedIndex > 1)
            {
                tabCntrlClaim.SelectTab(1);
                tabCntrlDiagnosis.SelectTab(tabCntrlDiagnosis.TabCount - 1);
                EntryCtrlUtil.SetFocus(tabCntrlDiagnosis);
                return true;
            }

            if (tabCntrlClaim.SelectedIndex == 1)
            {
                if (tabCntrlDiagnosis.SelectedIndex > 0)
                {
                    tabCntrlDiagnosis.SelectedIndex--;
                    EntryCtrlUtil.SetFocus(tabCntrlDiagnosis);
                }
                else
                {
                    tabCntrlClaim.SelectTab(0);
                    EntryCtrlUtil.SetFocus(tabCntrlClaim);
                }

                return true;
            }

            return false;
        }

        public void MoveLast()
        {
            // Tab 2 is the last tab MoveNext steps through inside this control.
            tabCntrlClaim.SelectTab(2);
            EntryCtrlUtil.SetFocus(tabCntrlClaim);
        }



        /// <summary>
        /// Runs when the user leaves a tab page; setting e.Cancel keeps the page shown. Unlike
        /// CanCloseControl, leaving tab 1 saves both the diagnosis and the principal procedure
        /// sections whatever sub-tab is open, the second only if the first succeeded.
        /// </summary>
        private void TabCntrlClaim_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            bool resultK3;
            switch (e.TabPageIndex)
            {
                case 0:
                    e.Cancel = !SaveClaim();
                    break;
                case 1:
                    resultK3 = SaveDiag();
                    if (resultK3)
                    {
                        resultK3 = SavePriProc();
                    }
                    e.Cancel = !resultK3;
                    break;
                case 2:
                    // The results are ignored, so leaving tab 2 is never cancelled.
                    SaveDays();
                    SaveK3();
                    break;
                case 3:
                    resultK3 = SaveCR6();
                    if (resultK3)
                    {
                        resultK3 = SaveCR7();
                    }
                    if (resultK3)
                    {
                        resultK3 = SaveCRCE();
                    }
                    if (resultK3)
                    {
                        resultK3 = SaveCN1();
                    }

                    if (resultK3)
                    {
                        resultK3 = SaveHCP();
                    }

                    e.Cancel = !resultK3;
                    break;
            }
        }

        private void TabCntrlClaim_Selected(object sender, TabControlEventArgs e)
        {
            EntryCtrlUtil.SetFocus(tabCntrlClaim);
        }

        private void FillDiagnosticCodes()
        {
            // The group title is set before the table is read, so it shows the chosen version even
            // when no code table is available.
            grpOtherDiagnosis.Text = @"Other Diagnosis (" + (rdICD10.Checked ? @"ICD-10)" : @"ICD-9)");

            DataTable diagCodeTable = Diagnosis.GetDataTable(true);
            // With no table, the autocomplete lists keep their previous contents.
            if (diagCodeTable == null)
            {
                return;
            }

            FillICDCodes(diagCodeTable);
            FillDRGCodes(diagCodeTable);

        }

        private void FillICDCodes(DataTable diagCodeTable)
        {
            // Builds a filter such as TYPE = 'ICD10' from the selected radio button and takes the
            // CODE column of the matching rows.
            string[] codeList =
                diagCodeTable.Select("TYPE = '" + (rdICD10.Checked ? "ICD10'" : "ICD9'"))
                                                                                .AsEnumerable()
                                                                                .Select(x => x.Field<string>("CODE"))
                                                                                .ToArray();

            var autoSource = new AutoCompleteStringCollection();
            autoSource.AddRange(codeList);

            // The four diagnosis boxes share one collection instance, so the list is built once
            // per version.
            txtDiagOther.AutoCompleteCustomSource = txtReasonForVisit.AutoCompleteCustomSource = txtAdmDiag.AutoCompleteCustomSource = txtPriDiag.AutoCompleteCustomSource = autoSource;

            txtDiagOther.AutoCompleteSource = txtReasonForVisit.AutoCompleteSource = txtAdmDiag.AutoCompleteSource = txtPriDiag.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDiagOther.AutoCompleteMode = txtReasonForVisit.AutoCompleteMode = txtAdmDiag.AutoCompleteMode = txtPriDiag.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        private void FillDRGCodes(DataTable diagCodeTable)
        {
            string[] codeList = diagCodeTable.Select("TYPE = 'DRG'")
                                                                .AsEnumerable()
                                                                .Select(x => x.Field<string>("CODE"))
                                                                .ToArray();
            var autoSource = new AutoCompleteStringCollection();
            autoSource.AddRange(codeList);

            txtDiagDrg.AutoCompleteCustomSource = autoSource;
            txtDiagDrg.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // DRG codes are only suggested, without appending text into the box as the ICD boxes
            // do.
            txtDiagDrg.AutoCompleteMode = AutoCompleteMode.Suggest;
        }

        private void RdICD9_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when rdICD9 is checked or unchecked, so one switch between the
            // two radio buttons calls SwapIcdCodes once.
            SwapIcdCodes(true);
        }

        private void SwapIcdCodes(bool warnUser)
        {
            // Confirmation is asked only when some diagnosis data is present; with nothing
            // entered, the code goes straight to clearing the reason for visit and reloading the
            // code lists.
            if (!string.IsNullOrEmpty(txtPriDiagDesc.Text) || !string.IsNullOrEmpty(txtDiagOther.Text) || !string.IsNullOrEmpty(txtDiagDrg.Text) || !string.IsNullOrEmpty(txtAdmDiag.Text) || (lstDiagOther.Items.Count > 0))
            {
                var result = warnUser
                  ? HIPAAMessageBox.ShowConfirmation("Changing from " + (rdICD9.Checked ? "ICD-10 to ICD-9." + '\n' : "ICD-9 to ICD-10." + '\n') + "Previously saved Diagnosis Codes will be erased." + " " + '\n' + "Are you sure?", "Code change", MessageBoxButtons.YesNo)
                  : DialogResult.Yes;

                if (result == DialogResult.No)
                {
                    // The handler is detached while the radio button is flipped back; otherwise
                    // the revert would raise CheckedChanged and prompt again.
                    rdICD9.CheckedChanged -= RdICD9_CheckedChanged;

                    rdICD9.Checked = !rdICD9.Checked;
                    // Makes sure one code version stays selected after the revert.
                    if (!rdICD9.Checked && !rdICD10.Checked)
                    {
                        rdICD10.Checked = true;
                    }
                    rdICD9.CheckedChanged += RdICD9_CheckedChanged;
                }
                else if (result == DialogResult.Yes)
                {
                    //if change, erase all codes
                    txtPriDiag.Text = "";
                    txtPriDiagDesc.Text = "";
                    txtDiagOther.Text = "";
                    txtDiagOtherDesc.Text = "";
                    txtDiagDrg.Text = "";
                    txtDiagDrgCode.Text = "";
                    txtAdmDiag.Text = "";
                    txtAdmDiagDesc.Text = "";
                    ClearOtherDiagControls();

                    // Field 184 is emptied first, so the reload that follows leaves the
                    // other-diagnosis list empty.
                    ClaimEntry.ItemClaim.Field(184).StringValue = "";

                    LoadLsViewDiagOther();
                    ClearReasonForVisit();
                    // Field 181 and the reason-for-visit controls are cleared in both branches
                    // whenever the version actually changes.
                    ClaimEntry.ItemClaim.Field(181).StringValue = "";
                    FillDiagnosticCodes();
                }
                return;
            }

            ClearReasonForVisit();
            ClaimEntry.ItemClaim.Field(181).StringValue = "";
            FillDiagnosticCodes();
        }

        private void LstNTE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
                return;

            if (lstNTE.SelectedItems.Count == 0)
                return;

            // Converts the zero-based list row into the one-based repetition of field 136 before
            // deleting it.
            _selectIndexNte = lstNTE.SelectedItems[0].Index + 1;

            ClaimEntry.ItemClaim.Value(136, _selectIndexNte).Del();
            // The row is removed directly instead of reloading the whole list.
            lstNTE.SelectedItems[0].Remove();
            ClearNTEControls();
        }
        private void TxtCLM02_TextChanged(object sender, EventArgs e)
        {
            // _loadingCLM suppresses the flag, so text set while the claim is being loaded does
            // not mark the total as changed.
            if (!_loadingCLM)
            {
                ClaimEntry.TotalIsChanged = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not when
            // disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
