/*
 * Keeps claim repeats in sync with list views and editor panels for three kinds of data:
 * condition-code repeats in field 141, delivery-pattern repeats in field 144, and paperwork
 * repeats in field 128. ClaimEntry.ItemClaim holds the data, and each list is rebuilt from it
 * after every change. The _selectIndex fields hold the 1-based repeat being edited, where 0 means
 * the next save appends at count + 1. A double-click loads a repeat and sets that index, a save
 * writes the repeat and reloads the list, and a clear or delete returns the editor to add mode.
 */
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HIPAAClaimEntry
{
    internal partial class CntrlInstitutionalClaim : UserControl, IClaimControl, IMovableControl
    {
        #region Condition Codes
        /// <summary>
        /// Rebuilds the three condition lists from every repeat of field 141, sorting each repeat
        /// by its first subvalue. Repeats with any other code are skipped. A "ZZ" repeat fills the
        /// EPSDT group instead of a list. If there are several, the last one wins, because each
        /// overwrites the controls and _selectIndexCrcEpsdt.
        /// </summary>
        private void LoadLstViewCRC()
        {
            lstCRCL.Items.Clear();
            lstCRCP.Items.Clear();
            lstCRCM.Items.Clear();
            // Each counter numbers the first row of its list's entries from 1. It is reset here
            // because the lists are rebuilt from scratch.
            _quantityCRCL = 0;
            _quantityCRCM = 0;
            _quantityCRCP = 0;
            // Reset so that the index is derived again from the data. This is why a caller that
            // deletes or shifts repeats can rely on this reload to correct it.
            _selectIndexCrcEpsdt = 0;

            for (int X = 1; X <= ClaimEntry.ItemClaim.Field(141).count; X++)
            {
                string CRC01 = ClaimEntry.ItemClaim.SubValue(141, X, 1).StringValue;
                switch (CRC01)
                {
                    case "75":
                        _quantityCRCL += 1;
                        LoadLineCRC(lstCRCL, cmbCRC03L, X, _quantityCRCL);
                        break;
                    case "76":
                        _quantityCRCP += 1;
                        LoadLineCRC(lstCRCP, cmbCRC03P, X, _quantityCRCP);
                        break;
                    case "77":
                        _quantityCRCM += 1;
                        LoadLineCRC(lstCRCM, cmbCRC03M, X, _quantityCRCM);
                        break;
                    case "ZZ":
                        // Records where the EPSDT repeat lives so that SaveCRCE overwrites or
                        // deletes that repeat instead of appending a second one.
                        _selectIndexCrcEpsdt = X;
                        chkCRCE02.Checked = ClaimEntry.ItemClaim.SubValue(141, X, 2).StringValue == "Y";
                        cmbCRCE03.FindIndex(ClaimEntry.ItemClaim.SubValue(141, X, 3).StringValue);
                        cmbCRCE04.FindIndex(ClaimEntry.ItemClaim.SubValue(141, X, 4).StringValue);
                        cmbCRCE05.FindIndex(ClaimEntry.ItemClaim.SubValue(141, X, 5).StringValue);
                        break;
                }
            }
            // The optional indicator boxes follow the referral checkbox, which may have just been
            // set from the data.
            EnableCRCEAddConditions();
        }
        /// <summary>
        /// Adds one group of rows for repeat X. The first row shows the list number, subvalue 2 and
        /// the description of subvalue 3. Each later non-empty subvalue from 4 on gets a
        /// continuation row with a blank number and X as an extra column. For example, subvalues
        /// "75","Y","A","","B" give two rows: the main row for "A" and one continuation row for
        /// "B".
        /// </summary>
        private void LoadLineCRC(ListView lstCRC, ComboBox cmbCRC, int X, int quantity)
        {
            string CRC02 = ClaimEntry.ItemClaim.SubValue(141, X, 2).StringValue;
            ListViewItem item = lstCRC.Items.Add(quantity.ToString(StringFunc.EngCulture));
            // Every row of the group is tagged with the repeat index, so a double-click or delete
            // on any row acts on the whole repeat.
            item.Tag = X;
            item.SubItems.Add(CRC02);
            item.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRC, ClaimEntry.ItemClaim.SubValue(141, X, 3).StringValue));
            // Loops to the repeat's own subvalue count, so a repeat that ends at subvalue 3 adds
            // no continuation rows.
            for (int Y = 4; Y <= ClaimEntry.ItemClaim.Value(141, X).count; Y++)
            {
                if (ClaimEntry.ItemClaim.SubValue(141, X, Y).StringValue == "")
                    continue;
                item = lstCRC.Items.Add("");
                item.Tag = X;
                item.SubItems.Add(CRC02);
                item.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRC, ClaimEntry.ItemClaim.SubValue(141, X, Y).StringValue));
                item.SubItems.Add(X.ToString(StringFunc.EngCulture));
            }
        }

        /// <summary>
        /// Counts the stored repeats whose first subvalue is code and refuses once the count
        /// reaches maxQuantity. With a cap of 3 and two "75" repeats stored, the count stops at 2
        /// and a third is allowed. With three stored, the warning is shown and false is returned.
        /// Callers use it only when adding, so editing an existing repeat is never blocked.
        /// </summary>
        private bool CheckQuantityCRC(string code, int maxQuantity, string nameCRC)
        {
            int Qty = 0;
            for (int X = 1; X <= ClaimEntry.ItemClaim.Field(141).count; X++)
            {
                if (ClaimEntry.ItemClaim.SubValue(141, X, 1).StringValue == code)
                    Qty += 1;
                if (Qty >= maxQuantity)
                {
                    HIPAAMessageBox.ShowWarning("You just can add " + maxQuantity + " Times " + nameCRC);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Deletes the whole repeat behind the selected row, found through its Tag, and then
        /// rebuilds all three lists. It returns false without changing anything when no row is
        /// selected, so callers skip clearing their editor.
        /// </summary>
        private bool DeleteCRC(ListView lstCRC)
        {
            if (lstCRC.SelectedItems.Count == 0)
            {
                HIPAAMessageBox.ShowWarning("Please select the item to be delete");
                return false;
            }
            int selected = (int)lstCRC.SelectedItems[0].Tag;
            ClaimEntry.ItemClaim.Value(141, selected).Del();
            // The code treats the repeats after the deleted one as moving down one place. Edit
            // indexes above it are lowered to keep pointing at the same repeat. The EPSDT index is
            // instead recomputed by the reload.
            if (_selectIndexCrcl > selected) _selectIndexCrcl--;
            if (_selectIndexCrcp > selected) _selectIndexCrcp--;
            if (_selectIndexCrcm > selected) _selectIndexCrcm--;
            LoadLstViewCRC();
            return true;
        }
        /// <summary>
        /// Adds or updates a limitation repeat: code "75", subvalue 2 as Y/N from the checkbox, and
        /// indicators 3 to 7 from the combos. Indicator 3 must be chosen first.
        /// </summary>
        private void BtnCRCLSave_Click(object sender, EventArgs e)
        {
            if (cmbCRC03L.SelectedIndex < 0)
                HIPAAMessageBox.ShowWarning("Please select the Limitation Condition", Application.ProductName);
            else
            {
                // The cap of 3 is checked only in add mode, since an edit reuses its own repeat.
                if (_selectIndexCrcl == 0 && !CheckQuantityCRC("75", 3, "Limitations")) return;
                // In edit mode the repeat from the double-click is overwritten; otherwise a new
                // repeat is appended after the last one.
                int X = (_selectIndexCrcl == 0 ? ClaimEntry.ItemClaim.Field(141).count + 1 : _selectIndexCrcl);
                // The whole repeat is rewritten, so a code blanked in the edit does not stay stored.
                ClaimEntry.ItemClaim.Value(141, X).StringValue = "75";
                ClaimEntry.ItemClaim.SubValue(141, X, 2).StringValue = chkCRC02L.Checked ? "Y" : "N";
                if (cmbCRC03L.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 3).StringValue = cmbCRC03L.GetCode();
                if (cmbCRC04L.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 4).StringValue = cmbCRC04L.GetCode();
                if (cmbCRC05L.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 5).StringValue = cmbCRC05L.GetCode();
                if (cmbCRC06L.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 6).StringValue = cmbCRC06L.GetCode();
                if (cmbCRC07L.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 7).StringValue = cmbCRC07L.GetCode();
                // Clearing sets _selectIndexCrcl back to 0 before the reload, so the next save
                // adds a new repeat.
                ClearCRCLimitation();
                LoadLstViewCRC();
            }
        }
        /// <summary>
        /// The editor is cleared only after a successful delete, which also drops any edit of the
        /// removed repeat.
        /// </summary>
        private void BtnCRCLDelete_Click(object sender, EventArgs e)
        {
            if (!DeleteCRC(lstCRCL)) return;
            ClearCRCLimitation();
        }
        /// <summary>
        /// Puts the repeat behind the clicked row into the limitation editor and switches to edit
        /// mode, so the next save overwrites it. Any error while reading is shown through LogEntry
        /// instead of being thrown.
        /// </summary>
        private void LstCRCL_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstCRCL.SelectedItems.Count == 0) return;
                _selectIndexCrcl = (int)lstCRCL.SelectedItems[0].Tag;
                chkCRC02L.Checked = ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcl, 2).StringValue == "Y";
                cmbCRC03L.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcl, 3).StringValue);
                cmbCRC04L.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcl, 4).StringValue);
                cmbCRC05L.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcl, 5).StringValue);
                cmbCRC06L.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcl, 6).StringValue);
                cmbCRC07L.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcl, 7).StringValue);
                btnCRCLSave.Text = "Save";
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Same flow as the limitation save, but for code "76" with its own controls, edit index
        /// and cap of 3.
        /// </summary>
        private void BtnCRCPSave_Click(object sender, EventArgs e)
        {
            if (cmbCRC03P.SelectedIndex < 0)
                HIPAAMessageBox.ShowWarning("Please select the Permitted Activities Condition", Application.ProductName);
            else
            {
                if (_selectIndexCrcp == 0 && !CheckQuantityCRC("76", 3, "Permitted Activities")) return;
                int X = (_selectIndexCrcp == 0 ? ClaimEntry.ItemClaim.Field(141).count + 1 : _selectIndexCrcp);
                ClaimEntry.ItemClaim.Value(141, X).StringValue = "76";
                ClaimEntry.ItemClaim.SubValue(141, X, 2).StringValue = chkCRC02P.Checked ? "Y" : "N";
                if (cmbCRC03P.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 3).StringValue = cmbCRC03P.GetCode();
                if (cmbCRC04P.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 4).StringValue = cmbCRC04P.GetCode();
                if (cmbCRC05P.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 5).StringValue = cmbCRC05P.GetCode();
                if (cmbCRC06P.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 6).StringValue = cmbCRC06P.GetCode();
                if (cmbCRC07P.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 7).StringValue = cmbCRC07P.GetCode();
                ClearCRCPermitted();
                LoadLstViewCRC();
            }
        }
        /// <summary>
        /// Clears the permitted-activities editor only when a row was actually deleted.
        /// </summary>
        private void BtnCRCPDelete_Click(object sender, EventArgs e)
        {
            if (!DeleteCRC(lstCRCP)) return;
            ClearCRCPermitted();
        }
        /// <summary>
        /// Loads the clicked permitted-activities repeat into its editor for editing, in the same
        /// way as the limitation list.
        /// </summary>
        private void LstCRCP_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstCRCP.SelectedItems.Count == 0) return;
                _selectIndexCrcp = (int)lstCRCP.SelectedItems[0].Tag;
                chkCRC02P.Checked = ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcp, 2).StringValue == "Y";
                cmbCRC03P.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcp, 3).StringValue);
                cmbCRC04P.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcp, 4).StringValue);
                cmbCRC05P.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcp, 5).StringValue);
                cmbCRC06P.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcp, 6).StringValue);
                cmbCRC07P.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcp, 7).StringValue);
                btnCRCPSave.Text = "Save";
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }
        /// <summary>
        /// Same flow as the other condition saves, for code "77" with a cap of 2.
        /// </summary>
        private void BtnCRCMSave_Click(object sender, EventArgs e)
        {
            if (cmbCRC03M.SelectedIndex < 0)
                HIPAAMessageBox.ShowWarning("Please select the Mental Status Condition", Application.ProductName);
            else
            {
                if (_selectIndexCrcm == 0 && !CheckQuantityCRC("77", 2, "Mental Status")) return;
                int X = (_selectIndexCrcm == 0 ? ClaimEntry.ItemClaim.Field(141).count + 1 : _selectIndexCrcm);
                ClaimEntry.ItemClaim.Value(141, X).StringValue = "77";
                ClaimEntry.ItemClaim.SubValue(141, X, 2).StringValue = chkCRC02M.Checked ? "Y" : "N";
                if (cmbCRC03M.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 3).StringValue = cmbCRC03M.GetCode();
                if (cmbCRC04M.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 4).StringValue = cmbCRC04M.GetCode();
                if (cmbCRC05M.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 5).StringValue = cmbCRC05M.GetCode();
                if (cmbCRC06M.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 6).StringValue = cmbCRC06M.GetCode();
                if (cmbCRC07M.SelectedIndex != -1) ClaimEntry.ItemClaim.SubValue(141, X, 7).StringValue = cmbCRC07M.GetCode();
                ClearCRCMental();
                LoadLstViewCRC();
            }
        }
        /// <summary>
        /// Clears the mental-status editor only when a row was actually deleted.
        /// </summary>
        private void BtnCRCMDelete_Click(object sender, EventArgs e)
        {
            if (!DeleteCRC(lstCRCM)) return;
            ClearCRCMental();
        }
        /// <summary>
        /// Loads the clicked mental-status repeat into its editor for editing, in the same way as
        /// the other lists.
        /// </summary>
        private void LstCRCM_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstCRCM.SelectedItems.Count == 0) return;
                _selectIndexCrcm = (int)lstCRCM.SelectedItems[0].Tag;
                chkCRC02M.Checked = ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcm, 2).StringValue == "Y";
                cmbCRC03M.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcm, 3).StringValue);
                cmbCRC04M.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcm, 4).StringValue);
                cmbCRC05M.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcm, 5).StringValue);
                cmbCRC06M.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcm, 6).StringValue);
                cmbCRC07M.FindIndex(ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcm, 7).StringValue);
                btnCRCMSave.Text = "Save";
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Empties the limitation editor and returns it to add mode. Setting _selectIndexCrcl to 0
        /// is what makes the next save append.
        /// </summary>
        private void ClearCRCLimitation()
        {
            cmbCRC03L.SelectedIndex = -1;
            cmbCRC04L.SelectedIndex = -1;
            cmbCRC05L.SelectedIndex = -1;
            cmbCRC06L.SelectedIndex = -1;
            cmbCRC07L.SelectedIndex = -1;
            chkCRC02L.Checked = false;
            btnCRCLSave.Text = "Add";
            _selectIndexCrcl = 0;
        }
        /// <summary>
        /// Empties the permitted-activities editor and returns it to add mode by setting
        /// _selectIndexCrcp to 0.
        /// </summary>
        private void ClearCRCPermitted()
        {
            cmbCRC03P.SelectedIndex = -1;
            cmbCRC04P.SelectedIndex = -1;
            cmbCRC05P.SelectedIndex = -1;
            cmbCRC06P.SelectedIndex = -1;
            cmbCRC07P.SelectedIndex = -1;
            chkCRC02P.Checked = false;
            btnCRCPSave.Text = "Add";
            _selectIndexCrcp = 0;
        }
        /// <summary>
        /// Empties the mental-status editor and returns it to add mode by setting _selectIndexCrcm
        /// to 0.
        /// </summary>
        private void ClearCRCMental()
        {
            cmbCRC03M.SelectedIndex = -1;
            cmbCRC04M.SelectedIndex = -1;
            cmbCRC05M.SelectedIndex = -1;
            cmbCRC06M.SelectedIndex = -1;
            cmbCRC07M.SelectedIndex = -1;
            chkCRC02M.Checked = false;
            btnCRCMSave.Text = "Add";
            _selectIndexCrcm = 0;
        }
        /// <summary>
        /// Empties the three lists and editors only. The claim data and the EPSDT group are left as
        /// they are.
        /// </summary>
        private void ClearCRC()
        {
            lstCRCL.Items.Clear();
            lstCRCM.Items.Clear();
            lstCRCP.Items.Clear();
            ClearCRCLimitation();
            ClearCRCMental();
            ClearCRCPermitted();
        }

        /// <summary>
        /// The result of SaveCRCE is not used here. A failed validation has already warned the user
        /// and moved focus.
        /// </summary>
        private void BtnCRCESave_Click(object sender, EventArgs e)
        {
            SaveCRCE();
        }

        /// <summary>
        /// Rejects unmatched text typed into the EPSDT combos, requires indicator 1, and allows
        /// only "NU" when no referral is checked. Focus moves to the indicator box on the second
        /// and third failures.
        /// </summary>
        private bool ValidateCRCE()
        {
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpEPSDT, true)) return false;

            if (cmbCRCE03.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Condition Indicator 1 is required", Application.ProductName);
                cmbCRCE03.Focus();
                return false;
            }
            if (!chkCRCE02.Checked)
            {
                if (cmbCRCE03.GetCode() != "NU")
                {
                    HIPAAMessageBox.ShowWarning("If an EPSDT referral was not given to the patient, allowed code is only 'NU'");
                    cmbCRCE03.Focus();
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Writes the EPSDT group to a single "ZZ" repeat of field 141. If the group is empty or
        /// the home-status page is not shown, any stored ZZ repeat is deleted instead and true is
        /// returned. On a validation failure it selects the outer tab and then the inner page so
        /// the warned control is visible, and returns false.
        /// </summary>
        private bool SaveCRCE()
        {
            if (EPSDTIsCleared() || !tabCntrlNonUB.TabPages.Contains(tabPageHomeStatus))
            {
                if (_selectIndexCrcEpsdt > 0)
                {
                    ClaimEntry.ItemClaim.Value(141, _selectIndexCrcEpsdt).Del();
                }
                // The reload resets and rebuilds _selectIndexCrcEpsdt, so the index of the deleted
                // repeat is not reused.
                LoadLstViewCRC();
                return true;
            }

            if (!ValidateCRCE())
            {
                tabCntrlClaim.SelectTab(tabCntrlClaim_NonUB);
                tabCntrlNonUB.SelectTab(tabPageHomeStatus);
                EntryCtrlUtil.SetFocus(tabCntrlNonUB);
                return false;
            }

            // With no ZZ repeat yet, one is appended and remembered, so a second save overwrites
            // the same repeat.
            if (_selectIndexCrcEpsdt == 0)
            {
                _selectIndexCrcEpsdt = ClaimEntry.ItemClaim.Field(141).count + 1;
            }
            ClaimEntry.ItemClaim.Value(141, _selectIndexCrcEpsdt).StringValue = "ZZ";
            ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcEpsdt, 2).StringValue = chkCRCE02.Checked ? "Y" : "N";
            ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcEpsdt, 3).StringValue = cmbCRCE03.GetCode();

            // The repeat was rewritten above, so an earlier indicator does not stay; the optional
            // ones are written only when chosen with a referral.
            if (chkCRCE02.Checked && cmbCRCE04.SelectedIndex > -1) ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcEpsdt, 4).StringValue = cmbCRCE04.GetCode();
            if (chkCRCE02.Checked && cmbCRCE05.SelectedIndex > -1) ClaimEntry.ItemClaim.SubValue(141, _selectIndexCrcEpsdt, 5).StringValue = cmbCRCE05.GetCode();
            return true;
        }

        /// <summary>
        /// Enforces the "NU" rule while the user picks, not only on save. If resetting to "NU"
        /// changes the selection again, the event passes the second time because the code is then
        /// "NU".
        /// </summary>
        private void CmbCRCE03_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!chkCRCE02.Checked && cmbCRCE03.SelectedIndex > -1)
            {
                if (cmbCRCE03.GetCode() != "NU")
                {
                    HIPAAMessageBox.ShowWarning("If an EPSDT referral was not given to the patient, allowed code is only 'NU'");
                    cmbCRCE03.FindIndex("NU");
                }
            }
        }

        /// <summary>
        /// True only when the referral box is unchecked and none of the three indicators is
        /// selected. A single choice is enough to make SaveCRCE write the group.
        /// </summary>
        private bool EPSDTIsCleared()
        {
            return !chkCRCE02.Checked && cmbCRCE03.SelectedIndex == -1 && cmbCRCE04.SelectedIndex == -1 && cmbCRCE05.SelectedIndex == -1;
        }

        /// <summary>
        /// Clears only the controls. The stored ZZ repeat stays until SaveCRCE runs and finds the
        /// group cleared, and then deletes it.
        /// </summary>
        private void BtnCRCEClear_Click(object sender, EventArgs e)
        {
            chkCRCE02.Checked = false;
            cmbCRCE03.SelectedIndex = -1;
            cmbCRCE04.SelectedIndex = -1;
            cmbCRCE05.SelectedIndex = -1;
            EnableCRCEAddConditions();
        }

        /// <summary>
        /// Indicators 2 and 3 are usable only with a referral. A disabled box keeps its selection,
        /// but SaveCRCE writes it only when the box is checked.
        /// </summary>
        private void EnableCRCEAddConditions()
        {
            cmbCRCE04.Enabled = chkCRCE02.Checked;
            cmbCRCE05.Enabled = chkCRCE02.Checked;
        }

        private void ChkCRCE02_CheckedChanged(object sender, EventArgs e)
        {
            EnableCRCEAddConditions();
        }
        #endregion

        #region LstHSD
        /// <summary>
        /// The repeat number is taken from the row position. This works because LoadLstViewHSD adds
        /// exactly one row per repeat of field 144, in order.
        /// </summary>
        private void LstHSD_DoubleClick(object sender, EventArgs e)
        {
            if (lstHSD.SelectedItems.Count == 0)
            {
                return;
            }
            _selectIndexHsd = lstHSD.SelectedItems[0].Index + 1; ;

            txtHSD02.Text = ClaimEntry.ItemClaim.SubValue(144, _selectIndexHsd, 2).StringValue;
            cmbHSD03.FindIndex(ClaimEntry.ItemClaim.SubValue(144, _selectIndexHsd, 3).StringValue);
            txtHSD04.Text = ClaimEntry.ItemClaim.SubValue(144, _selectIndexHsd, 4).StringValue;
            cmbHSD05.FindIndex(ClaimEntry.ItemClaim.SubValue(144, _selectIndexHsd, 5).StringValue);
            txtHSD06.Text = ClaimEntry.ItemClaim.SubValue(144, _selectIndexHsd, 6).StringValue;
            cmbHSD07.FindIndex(ClaimEntry.ItemClaim.SubValue(144, _selectIndexHsd, 7).StringValue);
            cmbHSD08.FindIndex(ClaimEntry.ItemClaim.SubValue(144, _selectIndexHsd, 8).StringValue);
            btnHSDSave.Text = "Save";
        }

        /// <summary>
        /// Removes the repeat at the selected row position and then the row itself, so rows stay
        /// aligned with the remaining repeats without a reload. Clearing the controls also drops
        /// any edit in progress.
        /// </summary>
        private void BtnHSDDelete_Click(object sender, EventArgs e)
        {
            if (lstHSD.SelectedItems.Count == 0)
            {
                return;
            }
            ClaimEntry.ItemClaim.Value(144, lstHSD.SelectedItems[0].Index + 1).Del();
            lstHSD.SelectedItems[0].Remove();
            ClearHSDConrols();
        }

        /// <summary>
        /// Writes all eight subvalues of the repeat, empty ones included, with subvalue 1 fixed to
        /// "VS". Any combo holding text that matches no item cancels the save.
        /// </summary>
        private void BtnHSDSave_Click(object sender, EventArgs e)
        {
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpHCSDelivery, true))
            {
                return;
            }

            // Edit mode overwrites the repeat chosen by double-click; otherwise one is appended
            // after the last.
            int X = (_selectIndexHsd == 0 ? ClaimEntry.ItemClaim.Field(144).count + 1 : _selectIndexHsd);
            ClaimEntry.ItemClaim.SubValue(144, X, 1).StringValue = "VS";
            ClaimEntry.ItemClaim.SubValue(144, X, 2).StringValue = txtHSD02.Text;
            ClaimEntry.ItemClaim.SubValue(144, X, 3).StringValue = cmbHSD03.GetCode();
            ClaimEntry.ItemClaim.SubValue(144, X, 4).StringValue = txtHSD04.Text;
            ClaimEntry.ItemClaim.SubValue(144, X, 5).StringValue = cmbHSD05.GetCode();
            ClaimEntry.ItemClaim.SubValue(144, X, 6).StringValue = txtHSD06.Text;
            ClaimEntry.ItemClaim.SubValue(144, X, 7).StringValue = cmbHSD07.GetCode();
            ClaimEntry.ItemClaim.SubValue(144, X, 8).StringValue = cmbHSD08.GetCode();
            // The reload starts with ClearHSD, which resets the controls and _selectIndexHsd, so
            // no separate clear is needed after saving.
            LoadLstViewHSD();
        }
        /// <summary>
        /// Rebuilds one row per repeat of field 144. Each description is the second
        /// hyphen-separated part of the matching combo item's text, or empty when no item matches.
        /// For example, subvalue 4 "7" with a unit item "A-Week" gives the column "7 per every
        /// Week".
        /// </summary>
        private void LoadLstViewHSD()
        {
            ClearHSD();
            for (int X = 1; X <= ClaimEntry.ItemClaim.Field(144).count; X++)
            {

                ListViewItem newItem = lstHSD.Items.Add(ClaimEntry.ItemClaim.SubValue(144, X, 2).StringValue);
                int selectedIndex = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, X, 3).StringValue, cmbHSD03);
                string desc = selectedIndex >= 0 ? Unidata.Field(cmbHSD03.Items[selectedIndex].ToString(), "-", 2) : "";

                newItem.SubItems.Add(ClaimEntry.ItemClaim.SubValue(144, X, 4).StringValue + @" per every " + desc);
                selectedIndex = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, X, 5).StringValue, cmbHSD05);
                desc = selectedIndex >= 0 ? Unidata.Field(cmbHSD05.Items[selectedIndex].ToString(), "-", 2) : "";

                // The count and the unit description are joined, and the "for" text is shown
                // only when at least one of them is filled in.
                desc = ClaimEntry.ItemClaim.SubValue(144, X, 6).StringValue + desc;
                if (desc.Trim() != "")
                {
                    newItem.SubItems.Add(@"for " + desc);
                }
                else
                {
                    newItem.SubItems.Add("");
                }
                selectedIndex = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, X, 7).StringValue, cmbHSD07);
                // The last two columns are added only when their code matches a combo item, so a
                // row may have fewer sub-items.
                if (selectedIndex >= 0)
                {
                    newItem.SubItems.Add(cmbHSD07.Items[selectedIndex].ToString());
                }
                selectedIndex = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, X, 8).StringValue, cmbHSD08);
                if (selectedIndex >= 0)
                {
                    newItem.SubItems.Add(cmbHSD08.Items[selectedIndex].ToString());
                }
            }
        }
        /// <summary>
        /// Resets the delivery editor to add mode by setting _selectIndexHsd to 0.
        /// </summary>
        private void ClearHSDConrols()
        {
            txtHSD02.Text = "";
            txtHSD04.Text = "";
            txtHSD06.Text = "";
            cmbHSD03.SelectedIndex = -1;
            cmbHSD05.SelectedIndex = -1;
            cmbHSD07.SelectedIndex = -1;
            cmbHSD08.SelectedIndex = -1;
            btnHSDSave.Text = "Add";
            _selectIndexHsd = 0;
        }
        private void ClearHSD()
        {
            ClearHSDConrols();
            lstHSD.Items.Clear();
        }
        #endregion
        #region Paperwork

        /// <summary>
        /// Adds or updates a repeat of field 128 from the report-type and transmission codes and
        /// the control number. It validates before writing anything.
        /// </summary>
        private void BtnPWKSave_Click(object sender, EventArgs e)
        {
            // The target repeat is chosen before validation. The cap of 10 below applies only when
            // adding, and counts the rows in the list.
            int X = (_selectIndexPWK == 0 ? ClaimEntry.ItemClaim.Field(128).count + 1 : _selectIndexPWK);
            if (_selectIndexPWK == 0)
            {
                if (lstPWK.Items.Count >= 10)
                {
                    HIPAAMessageBox.ShowWarning("Paperwork can only be repeated 10 times.");
                    return;
                }
            }
            if (cmbPWKReport.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please select Report Type Code");
                return;
            }
            if (cmbPWKTrans.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please select Transmission Code");
                return;
            }
            // The control number may be empty only when the transmission code is "AA".
            if (cmbPWKTrans.GetCode() != "AA" && txtPWKControlNo.Text.Trim() == "")
            {
                HIPAAMessageBox.ShowWarning("Attachment Control Number is required");
                txtPWKControlNo.Focus();
                return;
            }
            ClaimEntry.ItemClaim.SubValue(128, X, 1).StringValue = cmbPWKReport.GetCode();
            ClaimEntry.ItemClaim.SubValue(128, X, 2).StringValue = cmbPWKTrans.GetCode();
            // Subvalues 3 and 4 are always written empty and subvalue 5 is fixed to "AC", so an
            // edited repeat keeps no earlier values there.
            ClaimEntry.ItemClaim.SubValue(128, X, 3).StringValue = "";
            ClaimEntry.ItemClaim.SubValue(128, X, 4).StringValue = "";
            ClaimEntry.ItemClaim.SubValue(128, X, 5).StringValue = "AC";
            ClaimEntry.ItemClaim.SubValue(128, X, 6).StringValue = txtPWKControlNo.Text.Trim();
            LoadListPWK();
        }
        #endregion
    }
}
