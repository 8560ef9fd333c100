/*
 * Moves repeating and composite parts of an institutional claim between ClaimEntry.ItemClaim and
 * the controls of the non-UB tabs: condition and treatment codes, secondary reference IDs, notes,
 * K3 lines, day counts and the two home health sections. The list-backed sections share one
 * pattern. A Load method rebuilds the ListView from the stored values. A double-click copies the
 * chosen value into the editor and keeps its 1-based index in a _selectIndex field. Save then
 * overwrites at that index, or writes at count plus one when the index is 0. The home health
 * sections save through bool methods that empty their field when the section is empty or its tab
 * is absent, and that return false after showing the tab when validation fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimEntry
{
    /// <summary>
    /// This control contains the Institutional NON UB specific controls present in 837-I
    /// </summary>
    internal partial class CntrlInstitutionalClaim
    {

        #region Condition code actions

        /// <summary>
        /// Adds or replaces a condition code in field 196. An index of 0 means adding mode. Any
        /// other value is the position chosen earlier, and the code stored there is overwritten.
        /// </summary>
        private void BtnConditionSave_Click(object sender, EventArgs e)
        {
            // When no code is selected, the stored field is left untouched and focus returns to
            // the combo.
            if (cmbConditionCode.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("You need to give the Condition Code", Application.ProductName);
                cmbConditionCode.Focus();
                return;
            }
            // New codes go one past the current count, so with three stored codes a new one lands
            // at index 4.
            if (_selectIndexCondition == 0)
                _selectIndexCondition = ClaimEntry.ItemClaim.Field(196).count + 1;

            ClaimEntry.ItemClaim.Value(196, _selectIndexCondition).StringValue = cmbConditionCode.GetCode();
            // The list is rebuilt from the stored data rather than edited in place, so it always
            // shows what was actually written.
            LoadLstViewCondition();

        }

        /// <summary>
        /// Rows are added in value order, so 0-based row n always holds value n+1. The double-click
        /// and delete handlers that work from row positions rely on this mapping.
        /// </summary>
        private void LoadLstViewCondition()
        {
            ClearCondition();
            for (int index = 1; index <= ClaimEntry.ItemClaim.Field(196).count; index++)
            {
                var txt1 = ClaimEntry.ItemClaim.Value(196, index).StringValue;
                var lv = lstCondition.Items.Add(txt1);
                // The second column shows the description found in the condition code dictionary
                // for the stored code.
                lv.SubItems.Add(DictionariesEntry.ConditionCodes.RefLookUpInDict(txt1));
            }
        }

        #endregion

        #region Treatment code actions

        /// <summary>
        /// Returns the editor to adding mode. BtnTreatSave_Click reads index 0 as a request to
        /// append.
        /// </summary>
        private void ClearTreatmentControls()
        {
            cmbTreatment.SelectedIndex = -1;
            _selectIndexTreat = 0;
            btnTreatSave.Text = "Add";
        }
        /// <summary>
        /// Called before each reload so the list and the edit state start empty together.
        /// </summary>
        private void ClearTreatment()
        {
            ClearTreatmentControls();
            lstTreat.Items.Clear();
        }

        /// <summary>
        /// Puts the chosen treatment code back into the combo for editing. Any exception is shown
        /// through LogEntry instead of escaping the event.
        /// </summary>
        private void LstTreat_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstTreat.SelectedItems.Count == 0)
                    return;
                // ListView indices start at 0 while stored values start at 1, so the first row
                // maps to value 1.
                _selectIndexTreat = lstTreat.SelectedItems[0].Index + 1;
                var txt = ClaimEntry.ItemClaim.Value(197, _selectIndexTreat).StringValue;

                StringFunc.FindIndex(cmbTreatment, txt);
                // The caption only signals edit mode. The index set above is what makes the next
                // save overwrite instead of append.
                btnTreatSave.Text = "Save";
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Uses the same add-or-overwrite rule as the condition handler, applied to field 197.
        /// </summary>
        private void BtnTreatSave_Click(object sender, EventArgs e)
        {
            if (cmbTreatment.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("You need to give the Treatment Code", Application.ProductName);
                cmbTreatment.Focus();
                return;
            }
            if (_selectIndexTreat == 0)
                _selectIndexTreat = ClaimEntry.ItemClaim.Field(197).count + 1;

            ClaimEntry.ItemClaim.Value(197, _selectIndexTreat).StringValue = cmbTreatment.GetCode();
            // LoadLstViewTreat calls ClearTreatment, which resets the index to 0, so the next save
            // appends again.
            LoadLstViewTreat();

        }

        /// <summary>
        /// Deletes the selected value from field 197 and removes its row directly, without
        /// reloading the list.
        /// </summary>
        private void BtnTreatDelete_Click(object sender, EventArgs e)
        {
            if (lstTreat.SelectedItems.Count == 0)
                return;
            // The row position gives the stored index because LoadLstViewTreat adds one row per
            // value, in order.
            _selectIndexTreat = lstTreat.SelectedItems[0].Index + 1;
            ClaimEntry.ItemClaim.Value(197, _selectIndexTreat).Del();
            lstTreat.SelectedItems[0].Remove();
            // Resetting the index keeps a later save from writing into the position that was just
            // deleted.
            ClearTreatmentControls();
        }

        /// <summary>
        /// Performs the same rebuild as the condition list, on field 197, with descriptions from
        /// the treatment dictionary.
        /// </summary>
        private void LoadLstViewTreat()
        {
            ClearTreatment();
            for (int index = 1; index <= ClaimEntry.ItemClaim.Field(197).count; index++)
            {
                var txt1 = ClaimEntry.ItemClaim.Value(197, index).StringValue;
                var lv = lstTreat.Items.Add(txt1);
                lv.SubItems.Add(DictionariesEntry.TreatmentCodes.RefLookUpInDict(txt1));
            }
        }
        #endregion

        #region Actions on REF

        /// <summary>
        /// Lists field 134 qualifiers beside their field 135 IDs. The two fields are parallel:
        /// value i of 134 pairs with value i of 135.
        /// </summary>
        private void LoadLstREF()
        {
            ClearREF();

            for (int index = 1; index <= ClaimEntry.ItemClaim.Field(134).count; index++)
            {
                var txt1 = ClaimEntry.ItemClaim.Value(134, index).StringValue;
                // EA entries stay stored but are not listed, so row positions no longer match
                // value indices.
                if (txt1 == "EA") continue;

                var lv = lstREF.Items.Add(ClaimEntryUtils.GetDescription(cmbRefIDQual, txt1));
                lv.SubItems.Add(ClaimEntry.ItemClaim.Value(135, index).StringValue);
                // The Tag keeps the true value index. For example, with stored qualifiers EA, X
                // and Y, the rows are X tagged 2 and Y tagged 3.
                lv.Tag = index.ToString(StringFunc.EngCulture);
            }

        }

        /// <summary>
        /// Deletes a qualifier and its ID together, at the same index, so the parallel fields stay
        /// aligned.
        /// </summary>
        private void BtnRefDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstREF.SelectedItems.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                    return;
                }
                // The Tag, not the row position, gives the stored index, because EA entries are
                // hidden from the list.
                _selectIndexRef = Convert.ToInt32(lstREF.SelectedItems[0].Tag);
                ClaimEntry.ItemClaim.Value(134, _selectIndexRef).Del();
                ClaimEntry.ItemClaim.Value(135, _selectIndexRef).Del();
                lstREF.SelectedItems[0].Remove();
                ClearREFControls();
                // The reload recomputes every Tag from the data left after the deletion and
                // replaces the list, including the row removed above.
                LoadLstREF();

            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);

            }
        }

        private void ClearREF()
        {
            ClearREFControls();
            lstREF.Items.Clear();
        }

        /// <summary>
        /// BtnRefSave_Click's less-than-one check reads index 0 as adding mode.
        /// </summary>
        private void ClearREFControls()
        {
            cmbRefIDQual.SelectedIndex = -1;
            txtRefID.Text = "";
            btnRefSave.Text = "Add";
            _selectIndexRef = 0;

        }

        /// <summary>
        /// Loads both halves of the chosen reference into the editor and takes the stored index
        /// from the row Tag.
        /// </summary>
        private void LstREF_DoubleClick(object sender, EventArgs e)
        {

            try
            {

                if (lstREF.SelectedItems.Count == 0)
                    return;
                btnRefSave.Text = "Save";
                _selectIndexRef = Convert.ToInt32(lstREF.SelectedItems[0].Tag);
                var txt = ClaimEntry.ItemClaim.Value(134, _selectIndexRef).StringValue;

                StringFunc.FindIndex(cmbRefIDQual, txt);

                txt = ClaimEntry.ItemClaim.Value(135, _selectIndexRef).StringValue;
                txtRefID.Text = txt;

            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Both the qualifier and the ID are required before anything is written.
        /// </summary>
        private void BtnRefSave_Click(object sender, EventArgs e)
        {

            if (cmbRefIDQual.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("The Secondary ID Qualifier is required", Application.ProductName);
                cmbRefIDQual.Focus();
                return;
            }
            if (txtRefID.Text == "")
            {
                HIPAAMessageBox.ShowWarning("The Secondary ID Code is required", Application.ProductName);
                txtRefID.Focus();
                return;
            }

            // New pairs go after every stored value, hidden EA entries included: the index is the
            // count of field 134 plus one.
            if (_selectIndexRef < 1)
                _selectIndexRef = ClaimEntry.ItemClaim.Field(134).count + 1;

            // Writes both parallel fields at the same index so the pair stays together.
            ClaimEntry.ItemClaim.Value(134, _selectIndexRef).StringValue = cmbRefIDQual.GetCode();
            ClaimEntry.ItemClaim.Value(135, _selectIndexRef).StringValue = txtRefID.Text;

            // LoadLstREF clears the editor, so after a save the section is back in adding mode.
            LoadLstREF();
        }

        #endregion

        #region Actions on NTE

        private void ClearNTEControls()
        {
            cmbNTE01.SelectedIndex = -1;
            txtNTE02.Text = "";
            btnNTESave.Text = "Add";
            _selectIndexNte = 0;
        }

        private void ClearNTE()
        {
            ClearNTEControls();
            lstNTE.Items.Clear();
        }

        /// <summary>
        /// Each note is a composite value of field 136. Subvalue 1 holds the reference code and
        /// subvalue 2 the description text.
        /// </summary>
        private void BtnNTESave_Click(object sender, EventArgs e)
        {
            if (cmbNTE01.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("The Note Reference Code is required", Application.ProductName);
                cmbNTE01.Focus();
                return;
            }
            if (txtNTE02.Text == "")
            {
                HIPAAMessageBox.ShowWarning("The Description is required", Application.ProductName);
                txtNTE02.Focus();
                return;
            }


            // In adding mode the note goes after the last stored one.
            if (_selectIndexNte == 0)
                _selectIndexNte = ClaimEntry.ItemClaim.Field(136).count + 1;

            ClaimEntry.ItemClaim.SubValue(136, _selectIndexNte, 1).StringValue = cmbNTE01.GetCode();
            ClaimEntry.ItemClaim.SubValue(136, _selectIndexNte, 2).StringValue = txtNTE02.Text;

            LoadLstNTE();
        }

        /// <summary>
        /// Row n shows note n+1. The stored code is turned back into its combo description by
        /// ClaimEntryUtils.GetDescription.
        /// </summary>
        private void LoadLstNTE()
        {
            ClearNTE();
            for (int index = 1; index <= ClaimEntry.ItemClaim.Field(136).count; index++)
            {
                var lv = lstNTE.Items.Add(ClaimEntryUtils.GetDescription(cmbNTE01, ClaimEntry.ItemClaim.SubValue(136, index, 1).StringValue));
                lv.SubItems.Add(ClaimEntry.ItemClaim.SubValue(136, index, 2).StringValue);
            }
        }

        /// <summary>
        /// Deletes the whole note value, both subvalues, and removes its row without reloading.
        /// </summary>
        private void BtnNTEDelete_Click(object sender, EventArgs e)
        {
            if (lstNTE.SelectedItems.Count == 0)
                HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
            else
            {
                _selectIndexNte = lstNTE.SelectedItems[0].Index + 1;
                ClaimEntry.ItemClaim.Value(136, _selectIndexNte).Del();
                lstNTE.SelectedItems[0].Remove();
                ClearNTEControls();
            }
        }

        /// <summary>
        /// Fills the code and text from the two subvalues of the chosen note, and records its index
        /// so the next save overwrites that note.
        /// </summary>
        private void LstNTE_DoubleClick(object sender, EventArgs e)
        {
            if (lstNTE.SelectedItems.Count == 0)
                return;
            btnNTESave.Text = "Save";
            _selectIndexNte = lstNTE.SelectedItems[0].Index + 1;
            var txt = ClaimEntry.ItemClaim.SubValue(136, _selectIndexNte, 1).StringValue;

            StringFunc.FindIndex(cmbNTE01, txt);

            txt = ClaimEntry.ItemClaim.SubValue(136, _selectIndexNte, 2).StringValue;
            txtNTE02.Text = txt;
        }
        #endregion

        #region Actions on K3
        private void BtnK3Clear_Click(object sender, EventArgs e)
        {
            ClearK3();
        }


        /// <summary>
        /// Clears only the text box. Field 160 keeps its values until SaveK3 rewrites them.
        /// </summary>
        private void ClearK3()
        {
            txtK3.Text = "";
        }

        private void BtnK3Save_Click(object sender, EventArgs e)
        {
            SaveK3();
        }
        /// <summary>
        /// Rewrites field 160 from the text box, one value for each nonblank line.
        /// </summary>
        private void SaveK3()
        {
            // The field is emptied first, so lines deleted from the box do not survive in the
            // stored values.
            ClaimEntry.ItemClaim.Field(160).StringValue = "";
            var arr = txtK3.Lines;

            foreach (var item in arr)
            {
                // Whitespace-only lines are skipped, including the empty last line left by
                // LoadK3's trailing newline.
                if (item.Trim() != "")
                    ClaimEntry.ItemClaim.Value(160, -1).StringValue = item;
            }

        }

        /// <summary>
        /// Writes each stored value followed by a newline. The text therefore always ends with a
        /// line break, which SaveK3 ignores.
        /// </summary>
        private void LoadK3()
        {
            ClearK3();
            for (int index = 1; index <= ClaimEntry.ItemClaim.Field(160).count; index++)
            {
                txtK3.Text = txtK3.Text + ClaimEntry.ItemClaim.Value(160, index).StringValue + Environment.NewLine;
            }
        }



        #endregion

        #region Actions on days

        private void BtnDaysClear_Click(object sender, EventArgs e)
        {
            ClearDays();
        }

        private void BtnDaysSave_Click(object sender, EventArgs e)
        {
            SaveDays();
        }

        /// <summary>
        /// Public, so it can be called from outside the control. For 5010 claims it returns at once
        /// and fields 200 to 203 are left as they are.
        /// </summary>
        public void SaveDays()
        {
            if (ClaimEntry.ClaimIs5010) return;
            // The day counts are stored as typed; no numeric check is made here.
            ClaimEntry.ItemClaim.Field(200).StringValue = txtCoveredDays.Text;
            ClaimEntry.ItemClaim.Field(201).StringValue = txtCoInsuranceDays.Text;
            ClaimEntry.ItemClaim.Field(202).StringValue = txtReserveDays.Text;
            ClaimEntry.ItemClaim.Field(203).StringValue = txtNonCovered.Text;
        }

        private void ClearDays()
        {
            txtCoveredDays.Text = "";
            txtCoInsuranceDays.Text = "";
            txtReserveDays.Text = "";
            txtNonCovered.Text = "";
        }

        /// <summary>
        /// Mirrors SaveDays field for field. It is also skipped for 5010 claims, so the boxes keep
        /// whatever they already held.
        /// </summary>
        private void LoadDays()
        {
            if (ClaimEntry.ClaimIs5010) return;
            txtCoveredDays.Text = ClaimEntry.ItemClaim.Field(200).StringValue;
            txtCoInsuranceDays.Text = ClaimEntry.ItemClaim.Field(201).StringValue;
            txtReserveDays.Text = ClaimEntry.ItemClaim.Field(202).StringValue;
            txtNonCovered.Text = ClaimEntry.ItemClaim.Field(203).StringValue;
        }

        #endregion

        #region Actions on CRC6

        /// <summary>
        /// Clears every control of both home health groups. Field 147 itself is emptied only by the
        /// next SaveCR6, which then finds the groups cleared.
        /// </summary>
        private void ClearCRC6()
        {
            cmbCR601.SelectedIndex = -1;
            dpServiceFromDate.Text = "";
            dpCertificationBegin.Text = "";
            dpCertificationEnd.Text = "";
            dpDiagnosisDate.Text = "";
            cmbNursing.SelectedIndex = -1;
            cboMedicare.SelectedIndex = -1;
            cmbCertificationType.SelectedIndex = -1;
            dpSurgeryDate.Text = "";
            cmbIDQualifier.SelectedIndex = -1;
            txtSurgicalProcedureCode.Text = "";
            dpPhysicianOrderDate.Text = "";
            dpLastVisitDate.Text = "";
            dpPhysicianDate.Text = "";
            dpAdmissionBeginDate.Text = "";
            dpAdmissionEndDate.Text = "";
            cmbFacility.SelectedIndex = -1;
            dpDiagDate1.Text = "";
            dpDiagDate2.Text = "";
            dpDiagDate3.Text = "";
            dpDiagDate4.Text = "";
        }

        private void BtnCR6Clear_Click(object sender, EventArgs e)
        {
            ClearCRC6();
        }

        /// <summary>
        /// The section counts as cleared only when both group boxes are empty.
        /// </summary>
        private bool CRC6IsCleared()
        {
            return EntryCtrlUtil.ControlIsCleared(grpHomeHealth, null) && EntryCtrlUtil.ControlIsCleared(grpDate, null);
        }

        private void BtnCR6Save_Click(object sender, EventArgs e)
        {
            SaveCR6();
        }
        
        /// <summary>
        /// Returns true when nothing needs saving or the save succeeded. It returns false only when
        /// validation fails, and in that case field 147 is left unchanged.
        /// </summary>
        private bool SaveCR6()
        {
            // A home health tab missing from the tab control is treated like an empty section, and
            // the stored data is dropped.
            if (CRC6IsCleared() || !tabCntrlNonUB.TabPages.Contains(tabPageHomeHealth))
            {
                ClaimEntry.ItemClaim.Field(147).StringValue = "";
                return true;
            }

            if (!ValidateCR6())
            {
                // Brings the failing tab into view so the fields named in the warning are on
                // screen.
                tabCntrlClaim.SelectTab(tabCntrlClaim_NonUB);
                tabCntrlNonUB.SelectTab(tabPageHomeHealth);
                tabCntrlNonUB.SetFocus();
                return false;
            }

            // Emptying the field first removes positions an earlier save filled but this one
            // skips. Positions 3 and 4, for instance, are skipped when the certification begin
            // date is now empty.
            ClaimEntry.ItemClaim.Field(147).StringValue = "";
            // Only the first character of the selected item's text is stored as the code. LoadCR6
            // matches it back through StringFunc.FindIndex.
            ClaimEntry.ItemClaim.Value(147, 1).StringValue = cmbCR601.Text.Substring(0, 1);
            ClaimEntry.ItemClaim.Value(147, 2).StringValue = dpServiceFromDate.FormattedText;

            if (dpCertificationBegin.Text != "")
            {
                // Position 3 holds the range qualifier and position 4 the range itself, written as
                // begin date, a dash, then end date.
                ClaimEntry.ItemClaim.Value(147, 3).StringValue = "RD8";
                ClaimEntry.ItemClaim.Value(147, 4).StringValue = dpCertificationBegin.FormattedText + '-' + dpCertificationEnd.FormattedText;
            }

            ClaimEntry.ItemClaim.Value(147, 5).StringValue = dpDiagnosisDate.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 6).StringValue = cmbNursing.Text.Substring(0, 1);
            // Item 0 stores Y and item 1 stores N. Any other index leaves position 7 unset.
            switch (cboMedicare.SelectedIndex)
            {
                case 0:
                    ClaimEntry.ItemClaim.Value(147, 7).StringValue = "Y";
                    break;
                case 1:
                    ClaimEntry.ItemClaim.Value(147, 7).StringValue = "N";
                    break;
            }
            // Substring(0, 1) would throw on empty text, so the first character is taken only when
            // an item is selected.
            if (cmbCertificationType.SelectedIndex != -1)
                ClaimEntry.ItemClaim.Value(147, 8).StringValue = cmbCertificationType.Text.Substring(0, 1);

            ClaimEntry.ItemClaim.Value(147, 9).StringValue = dpSurgeryDate.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 10).StringValue = cmbIDQualifier.GetCode();
            ClaimEntry.ItemClaim.Value(147, 11).StringValue = txtSurgicalProcedureCode.Text;
            ClaimEntry.ItemClaim.Value(147, 12).StringValue = dpPhysicianOrderDate.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 13).StringValue = dpLastVisitDate.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 14).StringValue = dpPhysicianDate.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 15).StringValue = dpAdmissionBeginDate.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 16).StringValue = dpAdmissionEndDate.FormattedText;
            if (cmbFacility.SelectedIndex != -1)
                ClaimEntry.ItemClaim.Value(147, 17).StringValue = cmbFacility.Text.Substring(0, 1);

            ClaimEntry.ItemClaim.Value(147, 18).StringValue = dpDiagDate1.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 19).StringValue = dpDiagDate2.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 20).StringValue = dpDiagDate3.FormattedText;
            ClaimEntry.ItemClaim.Value(147, 21).StringValue = dpDiagDate4.FormattedText;

            return true;
        }
        /// <summary>
        /// Fails at once on a delimiter or wrong-combo-text check. Otherwise it gathers every
        /// missing field into one warning, so the user sees all problems together.
        /// </summary>
        private bool ValidateCR6()
        {

            if (ClaimEntryUtils.CheckDelimitersInTxt(grpHomeHealth, true))
                return false;

            // Trimming runs after the delimiter check and before the other checks, so the checks
            // below see the trimmed text.
            grpHomeHealth.TrimSpacesInTextBoxes();
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpHomeHealth, true))
                return false;

            string strMessage = String.Empty;
            if (cmbCR601.SelectedIndex == -1)
                strMessage = "You need to select a Prognosis" + Environment.NewLine;
            if (dpServiceFromDate.Text == "")
                strMessage += "The Service Begin Date is required" + Environment.NewLine;
            if (dpDiagnosisDate.Text == "")
                strMessage += "The Date of the Onset of Diagnosis is required" + Environment.NewLine;
            if (cboMedicare.SelectedIndex == -1)
                strMessage += "The Medicare information is required" + Environment.NewLine;
            if (cmbCertificationType.SelectedIndex == -1)
                strMessage += "The Certification Type is required" + Environment.NewLine;
            if (cmbNursing.SelectedIndex == -1)
                strMessage += "The Skilled Nursing Facility Information is required" + Environment.NewLine;
            if (cmbFacility.SelectedIndex == -1)
                strMessage += "The Patient Discharge Facility Type is required" + Environment.NewLine;
            // The end date is required only when a begin date is given, matching the range SaveCR6
            // writes at position 4.
            if (dpCertificationBegin.Text != "" && dpCertificationEnd.Text == "")
                strMessage += "The Certification End Date is required" + Environment.NewLine;
            // The procedure qualifier is required only when a procedure code is entered.
            if (txtSurgicalProcedureCode.Text != "" && cmbIDQualifier.SelectedIndex == -1)
                strMessage += "The Procedure Type is required" + Environment.NewLine;


            if (!string.IsNullOrEmpty(strMessage))
            {
                HIPAAMessageBox.ShowWarning(strMessage, Application.ProductName);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads positions 1 to 21 of field 147 back into the same controls SaveCR6 took them from.
        /// </summary>
        private void LoadCR6()
        {

            StringFunc.FindIndex(cmbCR601, ClaimEntry.ItemClaim.Value(147, 1).StringValue);
            dpServiceFromDate.Text = ClaimEntry.ItemClaim.Value(147, 2).StringValue;
            // Unidata.Field splits the stored range on the dash: part 1 is the begin date and part
            // 2 the end date.
            dpCertificationBegin.Text = Unidata.Field(ClaimEntry.ItemClaim.Value(147, 4).StringValue, "-", 1);
            dpCertificationEnd.Text = Unidata.Field(ClaimEntry.ItemClaim.Value(147, 4).StringValue, "-", 2);
            dpDiagnosisDate.Text = ClaimEntry.ItemClaim.Value(147, 5).StringValue;
            StringFunc.FindIndex(cmbNursing, ClaimEntry.ItemClaim.Value(147, 6).StringValue);
            // Any stored value other than Y, including an empty one, selects the second item.
            cboMedicare.SelectedIndex = ClaimEntry.ItemClaim.Value(147, 7).StringValue == "Y" ? 0 : 1;
            StringFunc.FindIndex(cmbCertificationType, ClaimEntry.ItemClaim.Value(147, 8).StringValue);
            dpSurgeryDate.Text = ClaimEntry.ItemClaim.Value(147, 9).StringValue;
            StringFunc.FindIndex(cmbIDQualifier, ClaimEntry.ItemClaim.Value(147, 10).StringValue);
            txtSurgicalProcedureCode.Text = ClaimEntry.ItemClaim.Value(147, 11).StringValue;
            dpPhysicianOrderDate.Text = ClaimEntry.ItemClaim.Value(147, 12).StringValue;
            dpLastVisitDate.Text = ClaimEntry.ItemClaim.Value(147, 13).StringValue;
            dpPhysicianDate.Text = ClaimEntry.ItemClaim.Value(147, 14).StringValue;
            dpAdmissionBeginDate.Text = ClaimEntry.ItemClaim.Value(147, 15).StringValue;
            dpAdmissionEndDate.Text = ClaimEntry.ItemClaim.Value(147, 16).StringValue;
            StringFunc.FindIndex(cmbFacility, ClaimEntry.ItemClaim.Value(147, 17).StringValue);
            dpDiagDate1.Text = ClaimEntry.ItemClaim.Value(147, 18).StringValue;
            dpDiagDate2.Text = ClaimEntry.ItemClaim.Value(147, 19).StringValue;
            dpDiagDate3.Text = ClaimEntry.ItemClaim.Value(147, 20).StringValue;
            dpDiagDate4.Text = ClaimEntry.ItemClaim.Value(147, 21).StringValue;

        }

        #endregion

        #region Actions on CRC7

        /// <summary>
        /// Only clears the controls. Field 143 is emptied on the next SaveCR7, when CR7IsCleared
        /// returns true.
        /// </summary>
        private void BtnCRC7Delete_Click(object sender, EventArgs e)
        {
            ClearCR7();
        }

        private void BtnCRC7Save_Click(object sender, EventArgs e)
        {
            SaveCR7();
        }
        /// <summary>
        /// Follows the same contract as SaveCR6, applied to field 143 and the home plan tab.
        /// </summary>
        private bool SaveCR7()
        {
            if (CR7IsCleared() || !tabCntrlNonUB.TabPages.Contains(tabPageHomePlan))
            {
                ClaimEntry.ItemClaim.Field(143).StringValue = "";
                return true;
            }

            if (!ValidateCR7())
            {
                tabCntrlClaim.SelectTab(tabCntrlClaim_NonUB);
                tabCntrlNonUB.SelectTab(tabPageHomePlan);
                tabCntrlNonUB.SetFocus();
                return false;
            }

            // Unlike the CR6 combos, the full combo text is stored here. LoadCR7 finds it again
            // through StringFunc.GetComboBoxIndex.
            ClaimEntry.ItemClaim.Value(143, 1).StringValue = cmbCR701.Text;
            ClaimEntry.ItemClaim.Value(143, 2).StringValue = txtCR702.Text;
            ClaimEntry.ItemClaim.Value(143, 3).StringValue = txtCR703.Text;


            return true;
        }
        /// <summary>
        /// After the delimiter check and trimming, collects every missing required field into one
        /// warning.
        /// </summary>
        private bool ValidateCR7()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpCR7, true))
                return false;

            grpCR7.TrimSpacesInTextBoxes();

            var msg = string.Empty;
            if (cmbCR701.SelectedIndex == -1)
                msg += "The Medical Discipline Type is required" + Environment.NewLine;
            if (txtCR702.Text == "")
                msg += "The prior Visit Count is required" + Environment.NewLine;
            if (txtCR703.Text == "")
                msg += "The projected Visit Count is required" + Environment.NewLine;

            if (!string.IsNullOrEmpty(msg))
            {
                HIPAAMessageBox.ShowWarning(msg, Application.ProductName);
                return false;
            }
            return true;
        }
        private void ClearCR7()
        {
            cmbCR701.SelectedIndex = -1;
            txtCR702.Text = "";
            txtCR703.Text = "";
        }
        /// <summary>
        /// The section counts as cleared only when all three inputs are empty.
        /// </summary>
        private bool CR7IsCleared()
        {
            return cmbCR701.SelectedIndex == -1 && txtCR702.Text == "" && txtCR703.Text == "";
        }
        private void LoadCR7()
        {
            cmbCR701.SelectedIndex = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.Value(143, 1).StringValue, cmbCR701);
            txtCR702.Text = ClaimEntry.ItemClaim.Value(143, 2).StringValue;
            txtCR703.Text = ClaimEntry.ItemClaim.Value(143, 3).StringValue;
        }
        /// <summary>
        /// Setting Handled discards every typed character except digits and backspace, which is
        /// character 8.
        /// </summary>
        private void TxtCR702_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char) 8;
        }

        /// <summary>
        /// Applies the same digit-and-backspace filter to the projected visit count.
        /// </summary>
        private void TxtCR703_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char) 8;
        }
        #endregion
    }
}
