/*
 * Edits repeated claim records from list views and input controls, writing them back into
 * ItemClaim. Field 141 holds four record kinds, told apart by the code in sub-value 1: "07"
 * ambulance certifications, codes starting with "E" for patient conditions, "ZZ" for the EPSDT
 * record and "75" for the homebound indicator. Field 128 holds up to ten paperwork repetitions,
 * and field 138 holds six contract values only on 5010 claims. Double-clicking a row stores its
 * 1-based position in a selection field and turns Add into Save. Each save or delete then clears
 * the controls and rebuilds the lists from the claim, which recomputes the stored positions.
 */
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using System;
using System.Windows.Forms;
using static HIPAAClaimEntry.Classes.ClaimEntry;
using static HIPAAClaimEntry.Classes.ClaimEntryUtils;

namespace HIPAAClaimEntry
{
    internal partial class CntrlProfessionalClaim
    {
        /// <summary>
        /// Adds a new ambulance record or overwrites the one picked by
        /// LstAmbulanceCert_DoubleClick. A nonzero _selectIndexCrcAmb means edit mode.
        /// </summary>
        private void BtnCRCSave_Click(object sender, EventArgs e)
        {
            if (cmbCRC03.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Condition Indicator 1 is required", Application.ProductName);
                cmbCRC03.Focus();
            }
            else
            {
                // ambulanceCertCount counts the existing "07" records. ambulanceCertPosition is the 1-based position that
                // will be written.
                var ambulanceCertCount = 0;
                var ambulanceCertPosition = 0;

                // The limit is checked only when adding. Editing one of three existing records is
                // allowed. Because the check sits inside the loop, it stops as soon as a third
                // "07" is found. Example: two "07" records pass, so a third can be added, and a
                // fourth attempt is refused.
                if (_selectIndexCrcAmb == 0)
                {
                    for (int idx = 1; idx <= ItemClaim.Field(141).count; idx++)
                    {
                        if (ItemClaim.SubValue(141, idx, 1).StringValue.Substring(0, 2) == "07")
                            ambulanceCertCount += 1;
                        if (ambulanceCertCount >= 3)
                        {
                            HIPAAMessageBox.ShowWarning("You just can add Three Times Ambulance Certification", Application.ProductName);
                            return;
                        }
                    }
                }

                // Example: with 4 repetitions and no selection, the record is written at position
                // 5. With row 2 selected, position 2 is overwritten.
                ambulanceCertPosition = _selectIndexCrcAmb > 0 ? _selectIndexCrcAmb : ItemClaim.Field(141).count + 1;

                // Blanking the whole value first removes the old sub-values when editing.
                ItemClaim.Value(141, ambulanceCertPosition).StringValue = "";

                // Sub-value 1 tags the record kind that LoadLstViewCRC uses to sort rows into the
                // ambulance list.
                ItemClaim.SubValue(141, ambulanceCertPosition, 1).StringValue = "07";
                ItemClaim.SubValue(141, ambulanceCertPosition, 2).StringValue = chkCRC02.Checked ? "Y" : "N";
                // Empty combos leave their sub-values empty. When editing, a condition the user
                // cleared is removed.
                if (cmbCRC03.SelectedIndex != -1) ItemClaim.SubValue(141, ambulanceCertPosition, 3).StringValue = cmbCRC03.GetCode();
                if (cmbCRC04.SelectedIndex != -1) ItemClaim.SubValue(141, ambulanceCertPosition, 4).StringValue = cmbCRC04.GetCode();
                if (cmbCRC05.SelectedIndex != -1) ItemClaim.SubValue(141, ambulanceCertPosition, 5).StringValue = cmbCRC05.GetCode();
                if (cmbCRC06.SelectedIndex != -1) ItemClaim.SubValue(141, ambulanceCertPosition, 6).StringValue = cmbCRC06.GetCode();
                if (cmbCRC07.SelectedIndex != -1) ItemClaim.SubValue(141, ambulanceCertPosition, 7).StringValue = cmbCRC07.GetCode();

                // Clearing resets the selection to 0 so the next click adds again. Reloading then
                // shows the written record.
                ClearCRCAmbulance();
                LoadLstViewCRC();
            }
        }

        /// <summary>
        /// Loads one ambulance record into the controls for editing. Every row of a record,
        /// continuation rows included, carries the record position in its Tag.
        /// </summary>
        private void LstAmbulanceCert_DoubleClick(object sender, EventArgs e)
        {
            if (lstAmbulanceCert.SelectedItems.Count == 0)
                return;

            // If parsing fails, TryParse leaves _selectIndexCrcAmb at 0, so the controls stay in
            // add mode.
            if (!int.TryParse(lstAmbulanceCert.SelectedItems[0].Tag.ToString(), out _selectIndexCrcAmb))
                return;

            chkCRC02.Checked = ItemClaim.SubValue(141, _selectIndexCrcAmb, 2).StringValue == "Y";
            cmbCRC03.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcAmb, 3).StringValue);
            cmbCRC04.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcAmb, 4).StringValue);
            cmbCRC05.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcAmb, 5).StringValue);
            cmbCRC06.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcAmb, 6).StringValue);
            cmbCRC07.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcAmb, 7).StringValue);
            // The caption marks edit mode until ClearCRCAmbulance sets it back to "Add".
            btnCRCSave.Text = "Save";
        }

        /// <summary>
        /// Deletes the whole record behind the selected row, whichever of its rows was picked,
        /// because each row's Tag holds the record position.
        /// </summary>
        private void BtnCRCDelete_Click(object sender, EventArgs e)
        {
            if (lstAmbulanceCert.SelectedItems.Count == 0)
            {
                HIPAAMessageBox.ShowWarning("Please select the itemm to delete", "");
                return;
            }

            // The list is reloaded right after deletion so that the Tags and stored positions
            // match the remaining repetitions.
            var xItem = (int)lstAmbulanceCert.SelectedItems[0].Tag;
            ItemClaim.Value(141, xItem).Del();
            LoadLstViewCRC();
            ClearCRCAmbulance();
        }

        /// <summary>
        /// Returns the ambulance controls to add mode. The zeroed selection index is what makes the
        /// next save append.
        /// </summary>
        private void ClearCRCAmbulance()
        {
            cmbCRC07.SelectedIndex = -1;
            cmbCRC06.SelectedIndex = -1;
            cmbCRC05.SelectedIndex = -1;
            cmbCRC04.SelectedIndex = -1;
            cmbCRC03.SelectedIndex = -1;
            chkCRC02.Checked = false;
            btnCRCSave.Text = "Add";
            _selectIndexCrcAmb = 0;
        }

        /// <summary>
        /// Works like the ambulance save, but the category code comes from cmbCRCP_1 instead of the
        /// fixed "07". Both the category and the first condition must be chosen.
        /// </summary>
        private void BtnCRCPSave_Click(object sender, EventArgs e)
        {
            if (cmbCRCP_1.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Category Code is required", Application.ProductName);
                cmbCRCP_1.Focus();
            }
            else if (cmbCRCP_3.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Condition Indicator 1 is required", Application.ProductName);
                cmbCRCP_3.Focus();
            }
            else
            {
                var patientConditionCount = 0;
                var patientConditionPosition = 0;

                // Counts existing records whose code starts with "E", only when adding. Finding a
                // third stops the add, so at most three are created this way.
                if (_selectIndexCrcPat == 0)
                {
                    for (int idx = 1; idx <= ItemClaim.Field(141).count; idx++)
                    {
                        if (ItemClaim.SubValue(141, idx, 1).StringValue.Substring(0, 1) == "E")
                            patientConditionCount += 1;
                        if (patientConditionCount >= 3)
                        {
                            HIPAAMessageBox.ShowWarning("You just can add 3 Times Patient Condition", Application.ProductName);
                            return;
                        }
                    }
                }

                // Writes over the selected record when editing; otherwise appends after the last
                // repetition of field 141.
                patientConditionPosition = _selectIndexCrcPat > 0 ? _selectIndexCrcPat : ItemClaim.Field(141).count + 1;

                // The chosen category must start with "E" for LoadLstViewCRC to list this record
                // as a patient condition.
                ItemClaim.SubValue(141, patientConditionPosition, 1).StringValue = cmbCRCP_1.GetCode();
                ItemClaim.SubValue(141, patientConditionPosition, 2).StringValue = chkCRCP_2.Checked ? "Y" : "N";
                if (cmbCRCP_3.SelectedIndex != -1) ItemClaim.SubValue(141, patientConditionPosition, 3).StringValue = cmbCRCP_3.GetCode();
                if (cmbCRCP_4.SelectedIndex != -1) ItemClaim.SubValue(141, patientConditionPosition, 4).StringValue = cmbCRCP_4.GetCode();
                if (cmbCRCP_5.SelectedIndex != -1) ItemClaim.SubValue(141, patientConditionPosition, 5).StringValue = cmbCRCP_5.GetCode();
                if (cmbCRCP_6.SelectedIndex != -1) ItemClaim.SubValue(141, patientConditionPosition, 6).StringValue = cmbCRCP_6.GetCode();
                if (cmbCRCP_7.SelectedIndex != -1) ItemClaim.SubValue(141, patientConditionPosition, 7).StringValue = cmbCRCP_7.GetCode();

                ClearCRCPatientCondition();
                LoadLstViewCRC();
            }
        }

        /// <summary>
        /// Removes the record at the selected row's Tag position, then rebuilds both lists, since
        /// positions in field 141 may now differ.
        /// </summary>
        private void BtnCRCPDelete_Click(object sender, EventArgs e)
        {
            if (lstPatCondition.SelectedItems.Count == 0)
            {
                HIPAAMessageBox.ShowWarning("Please select the item to be delete", "");
                return;
            }

            var xItem = (int)lstPatCondition.SelectedItems[0].Tag;
            ItemClaim.Value(141, xItem).Del();
            LoadLstViewCRC();
            ClearCRCPatientCondition();
        }

        /// <summary>
        /// Resets the patient condition controls and the selection index, so the next save adds a
        /// new record.
        /// </summary>
        private void ClearCRCPatientCondition()
        {
            cmbCRCP_1.SelectedIndex = -1;
            chkCRCP_2.Checked = false;
            cmbCRCP_3.SelectedIndex = -1;
            cmbCRCP_4.SelectedIndex = -1;
            cmbCRCP_5.SelectedIndex = -1;
            cmbCRCP_6.SelectedIndex = -1;
            cmbCRCP_7.SelectedIndex = -1;
            btnCRCPSave.Text = "Add";
            _selectIndexCrcPat = 0;
        }

        /// <summary>
        /// Fills the patient condition controls from the record whose position is stored in the
        /// row's Tag. A failed parse leaves the index at 0.
        /// </summary>
        private void LstPatCondition_DoubleClick(object sender, EventArgs e)
        {
            if (lstPatCondition.SelectedItems.Count == 0)
                return;

            if (!int.TryParse(lstPatCondition.SelectedItems[0].Tag.ToString(), out _selectIndexCrcPat))
                return;

            cmbCRCP_1.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcPat, 1).StringValue);
            chkCRCP_2.Checked = ItemClaim.SubValue(141, _selectIndexCrcPat, 2).StringValue == "Y";
            cmbCRCP_3.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcPat, 3).StringValue);
            cmbCRCP_4.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcPat, 4).StringValue);
            cmbCRCP_5.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcPat, 5).StringValue);
            cmbCRCP_6.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcPat, 6).StringValue);
            cmbCRCP_7.FindIndex(ItemClaim.SubValue(141, _selectIndexCrcPat, 7).StringValue);
            btnCRCPSave.Text = "Save";
        }

        private void BtnHomeboundSsave_Click(object sender, EventArgs e)
        {
            SaveHomeBoundIndicator();
        }

        /// <summary>
        /// Keeps a single homebound record. It reuses the position LoadLstViewCRC found for code
        /// "75", or appends a new one.
        /// </summary>
        private void SaveHomeBoundIndicator()
        {
            // Storing the appended position means a second save overwrites that record instead of
            // adding another.
            if (_crcHomeboundPos == 0) _crcHomeboundPos = ItemClaim.Field(141).count + 1;

            ItemClaim.SubValue(141, _crcHomeboundPos, 1).StringValue = "75";
            ItemClaim.SubValue(141, _crcHomeboundPos, 2).StringValue = chkHomebound.Checked ? "Y" : "N";
            ItemClaim.SubValue(141, _crcHomeboundPos, 3).StringValue = "IH";
        }

        /// <summary>
        /// Rebuilds both field 141 lists and recovers the EPSDT and homebound positions in one
        /// pass. Every other handler relies on this to keep Tags and positions in step with the
        /// claim.
        /// </summary>
        private void LoadLstViewCRC()
        {
            lstPatCondition.Items.Clear();
            lstAmbulanceCert.Items.Clear();
            // Zeroing before the scan means that when no "ZZ" or "75" record exists, the next save
            // of that kind appends a new one.
            _crcEPSDTposition = 0;
            _crcHomeboundPos = 0;

            	// Each repetition is routed by its sub-value 1 code. Codes matching none of the
            	// four kinds are skipped and shown nowhere.
            	for (var xIdx = 1; xIdx <= ItemClaim.Field(141).count; xIdx++)
                {
                    var categoryCode = ItemClaim.SubValue(141, xIdx, 1).StringValue;
                        if (categoryCode.Substring(0, 1) == "E") 
                            LoadLineCRCPatientCondition(xIdx);
                        else if (categoryCode == "07")
                            LoadLineCRCAmbulance(xIdx);
                        else if (categoryCode == "ZZ")
                        {
                            // If several "ZZ" records exist, the last one scanned sets the
                            // position and the controls.
                            _crcEPSDTposition = xIdx;
                            chkCRCE02.Checked = ItemClaim.SubValue(141, xIdx, 2).StringValue == "Y";
                            cmbCRCE03.FindIndex(ItemClaim.SubValue(141, xIdx, 3).StringValue);
                            cmbCRCE04.FindIndex(ItemClaim.SubValue(141, xIdx, 4).StringValue);
                            cmbCRCE05.FindIndex(ItemClaim.SubValue(141, xIdx, 5).StringValue);
                        }
                        else if (categoryCode== "75")
                        {
                            _crcHomeboundPos = xIdx;
                            chkHomebound.Checked = ItemClaim.SubValue(141, xIdx, 2).StringValue == "Y";
                        }
                }

            // Syncs the optional EPSDT combos with the checkbox state just loaded.
            EnableCRCEAddConditions();
        }

        /// <summary>
        /// The first row shows the position, the indicator and condition 3. Each nonempty condition
        /// from 4 to 7 adds a continuation row with a blank first column. Example: a record at
        /// position 2 with conditions 3, 4 and 6 gives three rows, all tagged 2.
        /// </summary>
        private void LoadLineCRCAmbulance(int X)
        {
            var xLvItem = lstAmbulanceCert.Items.Add(X.ToString());
            var certConditionIndicator = ItemClaim.SubValue(141, X, 2).StringValue;
            xLvItem.Tag = X;
            xLvItem.SubItems.Add(certConditionIndicator);
            xLvItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRC03, ItemClaim.SubValue(141, X, 3).StringValue));
            
            // Conditions 4 to 7 are described through cmbCRC04's item list.
            for (var xIdx = 4; xIdx <= 7; xIdx++)
                if (ItemClaim.SubValue(141, X, xIdx).StringValue != "")
                {
                    xLvItem = lstAmbulanceCert.Items.Add("");
                    xLvItem.Tag = X;
                    xLvItem.SubItems.Add(certConditionIndicator);
                    xLvItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRC04, ItemClaim.SubValue(141, X, xIdx).StringValue));
                    xLvItem.SubItems.Add(X.ToString());
                }
        }

        /// <summary>
        /// Builds the patient condition rows the same way as the ambulance rows. The first row
        /// shows the category code, and each nonempty condition from 4 to 7 adds a row with the
        /// same Tag.
        /// </summary>
        private void LoadLineCRCPatientCondition(int X)
        {
            var xLvItem = lstPatCondition.Items.Add(ItemClaim.SubValue(141, X, 1).StringValue);

            xLvItem.Tag = X;
            var certConditionIndicator = ItemClaim.SubValue(141, X, 2).StringValue;
            xLvItem.SubItems.Add(certConditionIndicator);
            xLvItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRCP_3, ItemClaim.SubValue(141, X, 3).StringValue));
            // Every condition here is described through cmbCRCP_3's item list.
            for (var xIdx = 4; xIdx <= 7; xIdx++)
                if (ItemClaim.SubValue(141, X, xIdx).StringValue != "")
                {
                    xLvItem = lstPatCondition.Items.Add("");
                    xLvItem.Tag = X;
                    xLvItem.SubItems.Add(certConditionIndicator);
                    xLvItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRCP_3, ItemClaim.SubValue(141, X, xIdx).StringValue));
                }
        }

        private void BtnCRCPHelp_Click(object sender, EventArgs e)
        {
        }

        private void BtnCRCESave_Click(object sender, EventArgs e)
        {
            SaveCRCE();
        }

        /// <summary>
        /// Returns false only when validation fails. Clearing all EPSDT controls deletes the
        /// existing "ZZ" record instead of saving an empty one.
        /// </summary>
        private bool SaveCRCE()
        {
            // After the deletion, the reload resets _crcEPSDTposition to 0, so a later save
            // appends a new record.
            if (EPSDTIsCleared())
            {
                if (_crcEPSDTposition > 0)
                    ItemClaim.Value(141, _crcEPSDTposition).Del();
                LoadLstViewCRC();
                return true;
            }

            if (cmbCRCE03.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Condition Indicator 1 is required", Application.ProductName);
                cmbCRCE03.Focus();
                return false;
            }

            // Without a referral, only "NU" is accepted as condition 1. This repeats the check
            // done when the combo changes, for values loaded or set another way.
            if (!chkCRCE02.Checked)
                if (cmbCRCE03.GetCode() != "NU")
                {
                    HIPAAMessageBox.ShowWarning("If an EPSDT referral was not given to the patient, allowed code is only 'NU'", "");
                    cmbCRCE03.Focus();
                    return false;
                }

            // The first save appends and remembers the position, so later saves overwrite the same
            // record without a reload.
            if (_crcEPSDTposition == 0)
                _crcEPSDTposition = ItemClaim.Field(141).count + 1;

            // The whole record is rewritten, so an earlier indicator does not stay; the optional
            // ones are written only when chosen with a referral.
            ItemClaim.Value(141, _crcEPSDTposition).StringValue = "ZZ";
            ItemClaim.SubValue(141, _crcEPSDTposition, 2).StringValue = chkCRCE02.Checked ? "Y" : "N";
            ItemClaim.SubValue(141, _crcEPSDTposition, 3).StringValue = cmbCRCE03.GetCode();
            if (chkCRCE02.Checked && cmbCRCE04.SelectedIndex > -1) 
                ItemClaim.SubValue(141, _crcEPSDTposition, 4).StringValue = cmbCRCE04.GetCode();
            if (chkCRCE02.Checked && cmbCRCE05.SelectedIndex > -1)
                ItemClaim.SubValue(141, _crcEPSDTposition, 5).StringValue = cmbCRCE05.GetCode();
            return true;

        }

        /// <summary>
        /// Enforces the "NU" rule as soon as the selection changes. Calling FindIndex with "NU" may
        /// fire this handler again, but that pass finds "NU" and does nothing.
        /// </summary>
        private void CmbCRCE03_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!chkCRCE02.Checked && cmbCRCE03.SelectedIndex > -1)
                if (cmbCRCE03.GetCode() != "NU")
                {
                    HIPAAMessageBox.ShowWarning("If an EPSDT referral was not given to the patient, allowed code is only 'NU'", "");
                    cmbCRCE03.FindIndex("NU");
                }
        }

        /// <summary>
        /// True only when the checkbox is off and all three combos are empty. This is the state
        /// that SaveCRCE treats as a request to delete.
        /// </summary>
        private bool EPSDTIsCleared()
        {
            return (!chkCRCE02.Checked && cmbCRCE03.SelectedIndex == -1 && cmbCRCE04.SelectedIndex == -1 && cmbCRCE05.SelectedIndex == -1);
        }

        /// <summary>
        /// Clears only the controls. The stored "ZZ" record stays until SaveCRCE runs and sees the
        /// cleared state.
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
        /// Conditions 4 and 5 can be chosen only with a referral, which matches SaveCRCE writing
        /// them only in that case.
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

        /// <summary>
        /// Adds or overwrites a paperwork repetition in field 128. A nonzero _pwkPosition means a
        /// row was double-clicked for editing.
        /// </summary>
        private void BtnPWKSave_Click(object sender, EventArgs e)
        {
            var writePosition = _pwkPosition == 0 ? ItemClaim.Field(128).count + 1 : _pwkPosition;

            // The ten-repetition limit applies only to adds. The list holds one row per
            // repetition, so its count equals the field count.
            if (_pwkPosition == 0)
            {
                if (lstPWK.Items.Count >= 10)
                {
                    HIPAAMessageBox.ShowWarning("Paperwork can only be repeated 10 times.", "");
                    return;
                }
            }

            if (cmbPWKReport.SelectedIndex == -1)
                HIPAAMessageBox.ShowWarning("Please select Report Type Code", "");
            else if (cmbPWKTrans.SelectedIndex == -1)
                HIPAAMessageBox.ShowWarning("Please select Transmission Code", "");
            else if (cmbPWKTrans.GetCode() != "AA" && txtPWKControlNo.Text.Trim() == "")
            {
                // A control number is required for every transmission code except "AA".
                // CmbPWKTrans_SelectedIndexChanged shows the same rule on screen.
                HIPAAMessageBox.ShowWarning("Attachment Control Number is required", "");
                txtPWKControlNo.Focus();
                return;
            }
            else
            {
                // Blanking the whole repetition first removes an old control number when the
                // edited entry no longer has one.
                ItemClaim.Value(128, writePosition).StringValue = "";
                ItemClaim.SubValue(128, writePosition, 1).StringValue = cmbPWKReport.GetCode();
                ItemClaim.SubValue(128, writePosition, 2).StringValue = cmbPWKTrans.GetCode();
                // Sub-values 5 and 6 are written as a pair, "AC" with the trimmed number, and both
                // are left empty when no number is entered.
                if (txtPWKControlNo.Text.Trim() != "")
                {
                    ItemClaim.SubValue(128, writePosition, 5).StringValue = "AC";
                    ItemClaim.SubValue(128, writePosition, 6).StringValue = txtPWKControlNo.Text.Trim();
                }
                ClearPWKControls();
                LoadListPWK();
            }

        }

        /// <summary>
        /// Returns the paperwork controls to add mode, so the next save appends.
        /// </summary>
        private void ClearPWKControls()
        {
            cmbPWKReport.SelectedIndex = -1;
            cmbPWKTrans.SelectedIndex = -1;
            txtPWKControlNo.Text = "";
            btnPWKSave.Text = "Add";
            _pwkPosition = 0;
        }

        /// <summary>
        /// Shows one row per repetition, in field order. Row index plus one is therefore the
        /// repetition position that the delete and double-click handlers use.
        /// </summary>
        public void LoadListPWK()
        {
            lstPWK.Items.Clear();
            for (var xIdx = 1; xIdx <= ItemClaim.Field(128).count; xIdx++)
            {
                var xLvItem = lstPWK.Items.Add(ClaimEntryUtils.GetDescription(cmbPWKReport, ItemClaim.SubValue(128, xIdx, 1).StringValue));
                xLvItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbPWKTrans, ItemClaim.SubValue(128, xIdx, 2).StringValue));
                xLvItem.SubItems.Add(ItemClaim.SubValue(128, xIdx, 6).StringValue);
            }
            // At ten repetitions, adding is blocked at the button. LstPWK_DoubleClick re-enables
            // it so an existing entry can still be edited.
            btnPWKSave.Enabled = lstPWK.Items.Count < 10;
        }

        private void BtnPWKDelete_Click(object sender, EventArgs e)
        {
            if (lstPWK.SelectedItems.Count == 0)
                return;

            // The list index is zero-based and repetitions are one-based, hence the +1.
            ItemClaim.Value(128, lstPWK.SelectedItems[0].Index + 1).Del();
            ClearPWKControls();
            LoadListPWK();
        }

        /// <summary>
        /// Puts a paperwork row into edit mode. It relies on rows and repetitions having the same
        /// order.
        /// </summary>
        private void LstPWK_DoubleClick(object sender, EventArgs e)
        {
            if (lstPWK.SelectedItems.Count == 0)
                return;

            var xLvItem = lstPWK.SelectedItems[0];
            _pwkPosition = xLvItem.Index + 1; 
            // The combos are set from the row's displayed descriptions, not from the stored codes.
            cmbPWKReport.Text = xLvItem.SubItems[0].Text;
            cmbPWKTrans.Text = xLvItem.SubItems[1].Text;
            txtPWKControlNo.Text = xLvItem.SubItems[2].Text;
            btnPWKSave.Text = "Save";
            btnPWKSave.Enabled = true;
        }

        /// <summary>
        /// Shows the control number as required unless transmission "AA" is chosen. An empty
        /// selection also shows it as optional.
        /// </summary>
        private void CmbPWKTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPWKTrans.SelectedIndex != -1)
            {
                if (cmbPWKTrans.GetCode() != "AA")
                {
                    txtPWKControlNo.BackColor = ColorRequired;
                    starPWKControlNo.Visible = true;
                }
                else
                {
                    txtPWKControlNo.BackColor = ColorSituational;
                    starPWKControlNo.Visible = false;
                }
            }
            else
            {
                txtPWKControlNo.BackColor = ColorSituational;
                starPWKControlNo.Visible = false;
            }
        }

        /// <summary>
        /// Fills the contact controls from the six values of field 138, only for 5010 claims.
        /// Otherwise the controls are left as they are.
        /// </summary>
        private void LoadCN1()
        {
            if (!ClaimIs5010)
                return;

            // Value 1 holds a code and is matched in the combo. Values 2 to 6 are copied as plain
            // text.
            cmbCN1_1.FindIndex(ItemClaim.Value(138, 1).StringValue);

            txtCN1_2.Text = ItemClaim.Value(138, 2).StringValue;
            txtCN1_3.Text = ItemClaim.Value(138, 3).StringValue;
            txtCN1_4.Text = ItemClaim.Value(138, 4).StringValue;
            txtCN1_5.Text = ItemClaim.Value(138, 5).StringValue;
            txtCN1_6.Text = ItemClaim.Value(138, 6).StringValue;
        }

        private void BtnCN1Save_Click(object eventSender, EventArgs eventArgs)
        {
            SaveCN1();
        }

        /// <summary>
        /// Returns false only when validation fails, after bringing the tab at index 4 to the
        /// front. Non-5010 claims and fully cleared controls count as success.
        /// </summary>
        private bool SaveCN1()
        {
            if (!ClaimIs5010)
                return true;

            // Blanking the whole field removes all six values at once.
            if (CN1IsCleared())
            {
                ItemClaim.Field(138).StringValue = "";
                return true;
            }

            // Validation runs only when something was entered, so an empty section never raises
            // required-field warnings.
            if (!ValidateCN1())
            {
                tabCntlSpecialty.SelectTab(4);
                return false;
            }

            ItemClaim.Value(138, 1).StringValue = cmbCN1_1.GetCode();
            ItemClaim.Value(138, 2).StringValue = txtCN1_2.Text;
            ItemClaim.Value(138, 3).StringValue = txtCN1_3.Text;
            ItemClaim.Value(138, 4).StringValue = txtCN1_4.Text;
            ItemClaim.Value(138, 5).StringValue = txtCN1_5.Text;
            ItemClaim.Value(138, 6).StringValue = txtCN1_6.Text;
            return true;
        }

        /// <summary>
        /// The delimiter check and the combo text check return false at once. The other checks
        /// collect their messages, so the user sees every error in one warning. Example: "abc" in 3
        /// and "150" in 5 give two lines.
        /// </summary>
        private bool ValidateCN1()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpContactInformation, true)) return false;

            // Trimming first means SaveCN1 stores the same trimmed text that was validated.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpContactInformation);

            string errorMessage = string.Empty;

            if (HIPAAUtilities.EntryCtrlUtil.CheckWrongTextInCmbValues(cmbCN1_1, true))
                return false;

            if (cmbCN1_1.SelectedIndex == -1)
                errorMessage = "Contact Type is required" + Environment.NewLine;

            Double xTst;

            // An empty percentage is optional and skips both checks.
            if (txtCN1_3.Text != "")
            {
                if (!Double.TryParse(txtCN1_3.Text, out xTst))
                    errorMessage += "Contract Percentage must be numeric" + Environment.NewLine;
                else
                {
                    // Percentages must fall from 0 to 100 inclusive, so "100" passes and "100.5"
                    // is refused.
                    if (xTst > 100 || xTst < 0)
                        errorMessage += "Contract Percentage is invalid" + Environment.NewLine;
                }
            }

            // Uses the same 0 to 100 inclusive range as the contract percentage.
            if (txtCN1_5.Text != "")
            {
                if (!Double.TryParse(txtCN1_5.Text, out xTst))
                    errorMessage += "Terms Discount Percentage must be numeric" + Environment.NewLine;
                else
                {
                    if (xTst > 100 || xTst < 0)
                        errorMessage += "Terms Discount Percentage is invalid" + Environment.NewLine;
                }
            }

            // Only messages collected in errorMessage decide the result.
            if (string.IsNullOrEmpty(errorMessage)) return true;

            HIPAAMessageBox.ShowWarning(errorMessage, Application.ProductName);
            return false;
        }
        
        private void BtnCN1Clear_Click(object eventSender, EventArgs eventArgs)
        {
            CN1Clear();
        }

        /// <summary>
        /// Empties all six contact controls. The claim changes only when SaveCN1 then finds them
        /// cleared.
        /// </summary>
        private void CN1Clear()
        {
            cmbCN1_1.SelectedIndex = -1;
            txtCN1_2.Text = "";
            txtCN1_3.Text = "";
            txtCN1_4.Text = "";
            txtCN1_5.Text = "";
            txtCN1_6.Text = "";
        }

        /// <summary>
        /// True only when every contact control is empty. SaveCN1 then blanks field 138 instead of
        /// validating.
        /// </summary>
        private bool CN1IsCleared()
        {
            return (cmbCN1_1.SelectedIndex == -1 && txtCN1_2.Text == "" && txtCN1_3.Text == "" &&
                    txtCN1_4.Text == "" && txtCN1_5.Text == "" && txtCN1_6.Text == "");
        }

        /// <summary>
        /// Blocks typed characters other than digits, backspace (char 8), '.' and ','. Setting
        /// Handled to true keeps the key from reaching the text box.
        /// </summary>
        private void TxtCN1_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        /// <summary>
        /// Uses the same key filter as TxtCN1_2. ValidateCN1 still checks that the full text parses
        /// as a number.
        /// </summary>
        private void TxtCN1_3_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        /// <summary>
        /// Uses the same key filter. The 0 to 100 range is checked only in ValidateCN1.
        /// </summary>
        private void TxtCN1_5_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }
    }


}
