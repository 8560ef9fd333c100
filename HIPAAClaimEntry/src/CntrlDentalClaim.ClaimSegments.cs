/*
 * Copies the claim's date, secondary ID, note, K3, orthodontic, tooth status, paperwork, contract
 * and pricing entries between the form controls and numbered fields of ClaimEntry.ItemClaim. The
 * list sections follow one cycle: a Load method empties the list and adds one row per stored
 * position from 1 to the field's count, a double-click copies a row into the editors and remembers
 * its 1-based position, and Save writes at that position or, when the remembered index is 0, at
 * count + 1. Clearing the editors resets that index to 0, so the next save adds a new entry. The
 * free-text sections blank their whole field and store one value per non-blank line. The
 * single-entry sections write fixed positions and blank the field when every control is empty.
 */
using System;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

// ReSharper disable CompareOfFloatsByEqualityOperator

namespace HIPAAClaimEntry
{
    internal partial class CntrlDentalClaim : UserControl, IClaimControl
    {
        #region Entry Events

        #region Date Entry

        /// <summary>
        /// Only date type code 472 shows the To date label and picker; any other code, or no
        /// selection, hides both.
        /// </summary>
        private void CmbDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            var enable = StringFunc.GetCode(cmbDates) == "472";
            lblDateTo.Visible = enable;
            dpDateTo.Visible = enable;
        }

        /// <summary>
        /// Deletes the selected row's entries at the same 1-based position (list index plus one) in
        /// fields 122, 123 and 124 together, so the three parallel fields stay in step. It then
        /// drops the row from the list and resets the editors, which also sets the index back to 0.
        /// </summary>
        private void CmdDateDelete_Click(object eventSender, EventArgs eventArgs)
        {
            if (lstDate.SelectedItems.Count == 0)
                return;
            _selectDatIndex = lstDate.SelectedItems[0].Index + 1;
            ClaimEntry.ItemClaim.Value(122, _selectDatIndex).Del();
            ClaimEntry.ItemClaim.Value(123, _selectDatIndex).Del();
            ClaimEntry.ItemClaim.Value(124, _selectDatIndex).Del();
            lstDate.SelectedItems[0].Remove();
            ClearDateConrols();
        }

        /// <summary>
        /// Validates the editors, writes the three parallel date fields at _selectDatIndex and
        /// reloads the list. The reload also resets the editors.
        /// </summary>
        private void CmdDateSave_Click(object eventSender, EventArgs eventArgs)
        {
            if (dpDate.Text == "")
            {
                HIPAAMessageBox.ShowWarning("Please select a Date", Application.ProductName);
                return;
            }
            if (cmbDates.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please select a Date Type", Application.ProductName);
                return;
            }
            int i;
            // Rejects a date type that is already stored at another position. Saving over the row
            // that already holds this code is allowed, because the found position then equals
            // _selectDatIndex.
            if (ClaimEntry.ItemClaim.Field(122).Locate(StringFunc.GetCode(cmbDates), out i, "AL") &&
                _selectDatIndex != i)
            {
                HIPAAMessageBox.ShowWarning(string.Format("Code {0} is already used in line {1}",
                    StringFunc.GetCode(cmbDates), i), "");
                return;
            }
            // A zero index means a new entry, appended after the last stored one; with 2 dates
            // stored, it is written at position 3.
            if (_selectDatIndex == 0)
                _selectDatIndex = ClaimEntry.ItemClaim.Field(122).count + 1;
            ClaimEntry.ItemClaim.Value(122, _selectDatIndex).StringValue = StringFunc.GetCode(cmbDates);
            // A range is stored only for code 472 with a To date filled in, as qualifier RD8 with
            // the two formatted dates joined by a hyphen. Otherwise the qualifier is D8 with the
            // From date alone, so a To date left over from another type is ignored.
            if (StringFunc.GetCode(cmbDates) != "472" || dpDateTo.Text == "")
            {
                ClaimEntry.ItemClaim.Value(123, _selectDatIndex).StringValue = "D8";
                ClaimEntry.ItemClaim.Value(124, _selectDatIndex).StringValue = dpDate.FormattedText;
            }
            else
            {
                ClaimEntry.ItemClaim.Value(123, _selectDatIndex).StringValue = "RD8";
                ClaimEntry.ItemClaim.Value(124, _selectDatIndex).StringValue = dpDate.FormattedText + "-" +
                                                                                  dpDateTo.FormattedText;
            }
            LoadDateLstView();
        }

        /// <summary>
        /// Unlike ClearDateConrols, this also empties the list, so it is the step that
        /// LoadDateLstView runs before refilling.
        /// </summary>
        private void ClearDate()
        {
            ClearDateConrols();
            lstDate.Items.Clear();
        }

        private void ClearDateConrols()
        {
            cmbDates.SelectedIndex = -1;
            dpDate.Text = "";
            dpDateTo.Text = "";
            lblDateTo.Visible = false;
            dpDateTo.Visible = false;
            btnDateSave.Text = "Add";
            // Putting the index back to 0 makes the next save append rather than overwrite.
            _selectDatIndex = 0;
        }

        /// <summary>
        /// Rebuilds the list from storage after clearing it, so rows are never doubled and
        /// _selectDatIndex returns to 0. Each row shows the description of the stored code and the
        /// value passed through StringFunc.DateFormat together with its qualifier from field 123.
        /// </summary>
        private void LoadDateLstView()
        {
            ClearDate();
            var id = 1;
            while (true)
            {
                if (id > ClaimEntry.ItemClaim.Field(122).count)
                    break;
                var item = lstDate.Items.Add(ClaimEntryUtils.GetDescription(cmbDates,
                    ClaimEntry.ItemClaim.Value(122, id).StringValue));
                item.SubItems.Add(StringFunc.DateFormat(ClaimEntry.ItemClaim.Value(124, id).StringValue,
                    ClaimEntry.ItemClaim.Value(123, id).StringValue));
                ++id;
            }
        }

        #endregion

        #region Secondary ID (REF) Entry

        /// <summary>
        /// Rebuilds the secondary ID list, one row per position, pairing the qualifier's
        /// description from field 134 with the ID text in field 135 at the same position.
        /// </summary>
        private void LoadLstREF()
        {
            ClearREF();
            var id = 1;
            while (true)
            {
                if (id > ClaimEntry.ItemClaim.Field(134).count)
                    break;
                var sCode = ClaimEntry.ItemClaim.Value(134, id).StringValue;
                var item = lstREF.Items.Add(ClaimEntryUtils.GetDescription(cmbRefIDQual, sCode));
                item.SubItems.Add(ClaimEntry.ItemClaim.Value(135, id).StringValue);
                ++id;
            }
        }

        /// <summary>
        /// Removes the qualifier and ID at the selected position from both fields, then removes the
        /// row and resets the editors. Any exception is reported through LogEntry instead of
        /// escaping the handler.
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
                _selectIndexRef = lstREF.SelectedItems[0].Index + 1;
                ClaimEntry.ItemClaim.Value(134, _selectIndexRef).Del();
                ClaimEntry.ItemClaim.Value(135, _selectIndexRef).Del();
                lstREF.SelectedItems[0].Remove();
                ClearREFControls();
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

        private void ClearREFControls()
        {
            cmbRefIDQual.SelectedIndex = -1;
            txtRefID.Text = "";
            btnRefSave.Text = "Add";
            _selectIndexRef = 0;
        }

        /// <summary>
        /// Loads the chosen row into the editors, switches the button to Save and keeps its
        /// position, so BtnRefSave_Click overwrites that entry instead of appending.
        /// </summary>
        private void LstREF_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstREF.SelectedItems.Count == 0)
                {
                    return;
                }
                btnRefSave.Text = "Save";
                _selectIndexRef = lstREF.SelectedItems[0].Index + 1;
                StringFunc.FindIndex(cmbRefIDQual, ClaimEntry.ItemClaim.Value(134, _selectIndexRef).StringValue);
                txtRefID.Text = ClaimEntry.ItemClaim.Value(135, _selectIndexRef).StringValue;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Requires both a qualifier and an ID, then writes them to the same position in fields 134
        /// and 135. The reload at the end sets the index back to 0 and the button back to Add.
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
            if (_selectIndexRef == 0)
                _selectIndexRef = ClaimEntry.ItemClaim.Field(134).count + 1;
            ClaimEntry.ItemClaim.Value(134, _selectIndexRef).StringValue = StringFunc.GetCode(cmbRefIDQual);
            ClaimEntry.ItemClaim.Value(135, _selectIndexRef).StringValue = txtRefID.Text;
            LoadLstREF();
        }

        #endregion

        #region NTE Entry

        /// <summary>
        /// Rebuilds the note box with one line per stored note, taken from sub-value 2 of each
        /// value. Every line, the last included, ends with a newline.
        /// </summary>
        private void LoadNTE()
        {
            ClearNTE();
            for (var id = 1; id <= ClaimEntry.ItemClaim.Field(136).count; ++id)
                txtNTE.Text += ClaimEntry.ItemClaim.SubValue(136, id, 2).StringValue + Environment.NewLine;
        }

        private void BtnNTESave_Click(object sender, EventArgs e)
        {
            SaveNTE();
        }

        /// <summary>
        /// Blanking all of field 136 first lets the text box fully replace the stored notes, so an
        /// empty box leaves no notes. Each non-blank line is stored untrimmed as "ADD" and the line
        /// joined by Unidata.SVM, which puts the text in sub-value 2, where LoadNTE reads it back.
        /// Lines holding only whitespace are skipped.
        /// </summary>
        private void SaveNTE()
        {
            ClaimEntry.ItemClaim.Field(136).StringValue = "";
            foreach (var sVal in txtNTE.Lines)
                if (!string.IsNullOrEmpty(sVal.Trim()))
                    ClaimEntry.ItemClaim.Value(136, -1).StringValue = "ADD" + Unidata.SVM + sVal;
        }

        private void BtnNTEClear_Click(object sender, EventArgs e)
        {
            ClearNTE();
        }

        /// <summary>
        /// Only the text box is emptied; the stored notes change when SaveNTE runs next, which then
        /// blanks field 136.
        /// </summary>
        private void ClearNTE()
        {
            txtNTE.Text = "";
        }

        #endregion

        #region Vendor (K3) Entry

        private void BtnK3Clear_Click(object sender, EventArgs e)
        {
            ClearK3();
        }

        private void ClearK3()
        {
            txtK3.Text = "";
        }

        private void BtnK3Save_Click(object sender, EventArgs e)
        {
            SaveK3();
        }

        /// <summary>
        /// Replaces every stored K3 line the same way as SaveNTE, but each non-blank line is stored
        /// whole as a value, with no prefix or sub-values.
        /// </summary>
        private void SaveK3()
        {
            ClaimEntry.ItemClaim.Field(160).StringValue = "";
            foreach (var sLine in txtK3.Lines)
                if (sLine.Trim() != "")
                    ClaimEntry.ItemClaim.Value(160, -1).StringValue = sLine;
        }

        /// <summary>
        /// For a claim that isn't 5010 this returns before ClearK3, so the box keeps whatever text
        /// it had.
        /// </summary>
        private void LoadK3()
        {
            if (!ClaimEntry.ClaimIs5010)
                return;
            ClearK3();
            for (var id = 1; id <= ClaimEntry.ItemClaim.Field(160).count; ++id)
                txtK3.Text += ClaimEntry.ItemClaim.Value(160, id).StringValue + Environment.NewLine;
        }

        #endregion

        #region DN1 (Orthodontic Appliance) Entry

        /// <summary>
        /// The check box is first set from position 3, then, for a 5010 claim, set again from
        /// position 4. This matches where SaveDN1 writes the flag for each claim version.
        /// </summary>
        private void LoadOrthodonticTreatment()
        {
            txtDN1_1.Text = ClaimEntry.ItemClaim.Value(161, 1).StringValue;
            txtDN1_2.Text = ClaimEntry.ItemClaim.Value(161, 2).StringValue;
            chkDN1_3.Checked = (string)ClaimEntry.ItemClaim.Value(161, 3) == "Y";
            if (ClaimEntry.ClaimIs5010)
                chkDN1_3.Checked = (string)ClaimEntry.ItemClaim.Value(161, 4) == "Y";
        }

        private void CmdDN1Save_Click(object eventSender, EventArgs eventArgs)
        {
            SaveDN1();
        }

        /// <summary>
        /// Field 161 is blanked first, so when all three controls are empty nothing is stored. The
        /// flag is written as "Y" or empty only at the position for the claim's version; the other
        /// position stays empty because of the blanking.
        /// </summary>
        private void SaveDN1()
        {
            ClaimEntry.ItemClaim.Field(161).StringValue = "";
            if (txtDN1_1.Text == "" && txtDN1_2.Text == "" && !chkDN1_3.Checked)
                return;
            ClaimEntry.ItemClaim.Value(161, 1).StringValue = txtDN1_1.Text;
            ClaimEntry.ItemClaim.Value(161, 2).StringValue = txtDN1_2.Text;
            if (ClaimEntry.ClaimIs5010)
                ClaimEntry.ItemClaim.Value(161, 4).StringValue = chkDN1_3.Checked ? "Y" : "";
            else
                ClaimEntry.ItemClaim.Value(161, 3).StringValue = chkDN1_3.Checked ? "Y" : "";
        }

        private void CmdDN1Clear_Click(object eventSender, EventArgs eventArgs)
        {
            ClearDN1();
        }

        private void ClearDN1()
        {
            txtDN1_1.Text = "";
            txtDN1_2.Text = "";
            chkDN1_3.Checked = false;
        }

        private void TxtDN1_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled suppresses it, so only digits, backspace, '.' and ','
            // reach the box.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.' &&
                        e.KeyChar != ',';
        }

        private void TxtDN1_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the first DN1 box.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.' &&
                        e.KeyChar != ',';
        }

        #endregion

        #region Tooth Entry

        /// <summary>
        /// Each position in field 162 holds both the tooth number and its status, so one Del
        /// removes the whole entry.
        /// </summary>
        private void CmdToothDelete_Click(object eventSender, EventArgs eventArgs)
        {
            if (lstTooth.SelectedItems.Count == 0)
                return;
            _selectTooIndex = lstTooth.SelectedItems[0].Index + 1;
            ClaimEntry.ItemClaim.Value(162, _selectTooIndex).Del();
            lstTooth.SelectedItems[0].Remove();
            ClearToothStatusControls();
        }

        private void ClearToothStatusControls()
        {
            cmbToothNumber.SelectedIndex = -1;
            cmbToothStatus.SelectedIndex = -1;
            _selectTooIndex = 0;
            btnToothSave.Text = "Add";
        }

        private void CmdToothSave_Click(object eventSender, EventArgs eventArgs)
        {
            if (cmbToothNumber.Text == "")
            {
                HIPAAMessageBox.ShowWarning("You need to enter the Tooth Number", Application.ProductName);
                return;
            }
            if (cmbToothStatus.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please indicate the Tooth Status", Application.ProductName);
                return;
            }
            // The cap of 35 is checked against the list count only for new entries. Editing one
            // of 35 existing rows is still allowed.
            if (_selectTooIndex == 0 && lstTooth.Items.Count >= 35)
            {
                HIPAAMessageBox.ShowWarning("The Tooth Status can be reapeted only 35 times", Application.ProductName);
                return;
            }
            if (_selectTooIndex == 0)
                _selectTooIndex = ClaimEntry.ItemClaim.Field(162).count + 1;
            // The tooth number goes in sub-value 1 and the status in sub-value 2 of the single
            // value at this position.
            ClaimEntry.ItemClaim.SubValue(162, _selectTooIndex, 1).StringValue = StringFunc.GetCode(cmbToothNumber);
            ClaimEntry.ItemClaim.SubValue(162, _selectTooIndex, 2).StringValue = StringFunc.GetCode(cmbToothStatus);
            LoadLstTooth();
        }

        private void ClearTooth()
        {
            ClearToothStatusControls();
            lstTooth.Items.Clear();
        }

        /// <summary>
        /// Both columns show descriptions looked up from the combo items rather than the raw stored
        /// codes.
        /// </summary>
        private void LoadLstTooth()
        {
            ClearTooth();
            var id = 1;
            while (true)
            {
                if (id > ClaimEntry.ItemClaim.Field(162).count)
                    break;
                var item = lstTooth.Items.Add(ClaimEntryUtils.GetDescription(cmbToothNumber,
                    ClaimEntry.ItemClaim.SubValue(162, id, 1).StringValue));
                item.SubItems.Add(ClaimEntryUtils.GetDescription(cmbToothStatus,
                    ClaimEntry.ItemClaim.SubValue(162, id, 2).StringValue));
                ++id;
            }
        }

        /// <summary>
        /// FindIndex selects the combo entries matching the stored codes. Keeping the position
        /// makes the next save overwrite this entry and skip the 35-entry cap.
        /// </summary>
        private void LstTooth_DoubleClick(object eventSender, EventArgs eventArgs)
        {
            if (lstTooth.SelectedItems.Count == 0)
                return;
            _selectTooIndex = lstTooth.SelectedItems[0].Index + 1;
            StringFunc.FindIndex(cmbToothNumber, ClaimEntry.ItemClaim.SubValue(162, _selectTooIndex, 1).StringValue);
            StringFunc.FindIndex(cmbToothStatus, ClaimEntry.ItemClaim.SubValue(162, _selectTooIndex, 2).StringValue);
            btnToothSave.Text = "Save";
        }

        #endregion

        #region PWK Entry

        private void BtnPWKSave_Click(object sender, EventArgs e)
        {
            // The target position is worked out before validation: with nothing selected it is
            // count + 1, so with 3 stored entries a new one goes to position 4. The 10-entry cap
            // counts list rows and applies only when adding.
            var index = _selectIndexPWK == 0 ? ClaimEntry.ItemClaim.Field(128).count + 1 : _selectIndexPWK;
            if (_selectIndexPWK == 0)
                if (lstPWK.Items.Count >= 10)
                {
                    HIPAAMessageBox.ShowWarning("Paperwork can only be repeated 10 times.", "");
                    return;
                }
            if (cmbPWKReport.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please select Report Type Code", "");
                return;
            }
            if (cmbPWKTrans.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please select Transmission Code", "");
                return;
            }
            // Transmission code AA is the only one that lets the control number stay empty.
            // CmbPWKTrans_SelectedIndexChanged marks the box as required under the same rule.
            if (StringFunc.GetCode(cmbPWKTrans) != "AA" && txtPWKControlNo.Text.Trim() == "")
            {
                HIPAAMessageBox.ShowWarning("Attachment Control Number is required", "");
                txtPWKControlNo.Focus();
                return;
            }
            // All six sub-values are rewritten: report code, transmission code, two blanks, the
            // fixed "AC", then the trimmed control number. An edited entry therefore keeps nothing
            // from its earlier content.
            ClaimEntry.ItemClaim.SubValue(128, index, 1).StringValue = StringFunc.GetCode(cmbPWKReport);
            ClaimEntry.ItemClaim.SubValue(128, index, 2).StringValue = StringFunc.GetCode(cmbPWKTrans);
            ClaimEntry.ItemClaim.SubValue(128, index, 3).StringValue = "";
            ClaimEntry.ItemClaim.SubValue(128, index, 4).StringValue = "";
            ClaimEntry.ItemClaim.SubValue(128, index, 5).StringValue = "AC";
            ClaimEntry.ItemClaim.SubValue(128, index, 6).StringValue = txtPWKControlNo.Text.Trim();
            LoadListPWK();
        }

        private void ClearPWKControls()
        {
            cmbPWKReport.SelectedIndex = -1;
            cmbPWKTrans.SelectedIndex = -1;
            txtPWKControlNo.Text = "";
            btnPWKSave.Text = "Add";
            _selectIndexPWK = 0;
        }

        private void ClearPWK()
        {
            ClearPWKControls();
            lstPWK.Items.Clear();
        }

        private void LoadListPWK()
        {
            ClearPWK();
            var id = 1;
            while (true)
            {
                if (id > ClaimEntry.ItemClaim.Field(128).count)
                    break;
                var item = lstPWK.Items.Add(ClaimEntryUtils.GetDescription(cmbPWKReport,
                    ClaimEntry.ItemClaim.SubValue(128, id, 1).StringValue));
                item.SubItems.Add(ClaimEntryUtils.GetDescription(cmbPWKTrans,
                    ClaimEntry.ItemClaim.SubValue(128, id, 2).StringValue));
                item.SubItems.Add(ClaimEntry.ItemClaim.SubValue(128, id, 6).StringValue);
                ++id;
            }
        }

        /// <summary>
        /// Unlike the other delete handlers, this one rebuilds the whole list from storage after
        /// Del instead of removing only the selected row.
        /// </summary>
        private void BtnPWKDelete_Click(object sender, EventArgs e)
        {
            if (lstPWK.SelectedItems.Count == 0)
                return;
            ClaimEntry.ItemClaim.Value(128, lstPWK.SelectedItems[0].Index + 1).Del();
            ClearPWKControls();
            LoadListPWK();
        }


        /// <summary>
        /// The editors are filled by setting each combo's Text to the description shown in the row,
        /// not by looking up the stored codes. The description text must therefore match a combo
        /// item for the selection to take.
        /// </summary>
        private void LstPWK_DoubleClick(object sender, EventArgs e)
        {
            if (lstPWK.SelectedItems.Count == 0)
                return;
            var lvItem = lstPWK.SelectedItems[0];
            _selectIndexPWK = lvItem.Index + 1;
            cmbPWKReport.Text = lvItem.SubItems[0].Text;
            cmbPWKTrans.Text = lvItem.SubItems[1].Text;
            txtPWKControlNo.Text = lvItem.SubItems[2].Text;
            btnPWKSave.Text = "Save";
        }

        /// <summary>
        /// The control number box gets the required color and star only when a code other than AA
        /// is chosen. No choice, or AA, shows it as situational.
        /// </summary>
        private void CmbPWKTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPWKTrans.SelectedIndex != -1)
                if (StringFunc.GetCode(cmbPWKTrans) != "AA")
                {
                    txtPWKControlNo.BackColor = ClaimEntry.ColorRequired;
                    starPWKControlNo.Visible = true;
                }
                else
                {
                    txtPWKControlNo.BackColor = ClaimEntry.ColorSituational;
                    starPWKControlNo.Visible = false;
                }
            else
            {
                txtPWKControlNo.BackColor = ClaimEntry.ColorSituational;
                starPWKControlNo.Visible = false;
            }
        }

        #endregion

        #region CN1 (Vendor Contract Information) Entry

        private void LoadCN1()
        {
            // This segment exists only in the 5010 837.
            if (!ClaimEntry.ClaimIs5010)
                return;
            StringFunc.FindIndex(cmbCN1_1, ClaimEntry.ItemClaim.Value(138, 1).StringValue);
            txtCN1_2.Text = ClaimEntry.ItemClaim.Value(138, 2).StringValue;
            txtCN1_3.Text = ClaimEntry.ItemClaim.Value(138, 3).StringValue;
            txtCN1_4.Text = ClaimEntry.ItemClaim.Value(138, 4).StringValue;
            txtCN1_5.Text = ClaimEntry.ItemClaim.Value(138, 5).StringValue;
            txtCN1_6.Text = ClaimEntry.ItemClaim.Value(138, 6).StringValue;
        }

        private void BtnCN1Save_Click(object eventSender, EventArgs eventArgs)
        {
            SaveCN1();
        }

        /// <summary>
        /// Returns true without touching field 138 for a claim that isn't 5010, and blanks the
        /// field when every CN1 control is empty. It returns false, storing nothing, only when
        /// ValidateCN1 fails. The button handler ignores the result.
        /// </summary>
        private bool SaveCN1()
        {
            if (!ClaimEntry.ClaimIs5010)
                return true;
            if (CN1IsCleared())
            {
                ClaimEntry.ItemClaim.Field(138).StringValue = "";
                return true;
            }
            if (!ValidateCN1())
                return false;
            ClaimEntry.ItemClaim.Value(138, 1).StringValue = StringFunc.GetCode(cmbCN1_1);
            ClaimEntry.ItemClaim.Value(138, 2).StringValue = txtCN1_2.Text;
            ClaimEntry.ItemClaim.Value(138, 3).StringValue = txtCN1_3.Text;
            ClaimEntry.ItemClaim.Value(138, 4).StringValue = txtCN1_4.Text;
            ClaimEntry.ItemClaim.Value(138, 5).StringValue = txtCN1_5.Text;
            ClaimEntry.ItemClaim.Value(138, 6).StringValue = txtCN1_6.Text;
            return true;
        }

        /// <summary>
        /// All problems are gathered into one warning, so the user sees every message at once.
        /// </summary>
        private bool ValidateCN1()
        {
            // A true result from the delimiter check ends validation right away, before any
            // trimming or other messages.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpContactInformation, true))
                return false;
            // Trimming happens before the checks. A value that passes is later saved by SaveCN1 in
            // its trimmed form.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpContactInformation);
            var sValidation = string.Empty;

            if (cmbCN1_1.SelectedIndex == -1)
                sValidation = "Contact Type is required" + Environment.NewLine;
            // The percentages must parse and lie within 0 to 100 inclusive. Their messages are
            // collected into sValidation along with the Contact Type message.
            double percent;
            if (txtCN1_3.Text != "")
            {
                if (!double.TryParse(txtCN1_3.Text, out percent))
                    sValidation += "Contract Percentage must be numeric" + Environment.NewLine;
                else if (percent > 100.0 || percent < 0.0)
                    sValidation += "Contract Percentage is invalid" + Environment.NewLine;
            }

            if (txtCN1_5.Text != "")
            {
                if (!double.TryParse(txtCN1_5.Text, out percent))
                    sValidation += "Terms Discount Percentage must be numeric" + Environment.NewLine;
                else if (percent > 100.0 || percent < 0.0)
                    sValidation += "Terms Discount Percentage is invalid" + Environment.NewLine;
            }

            // Examples: "100" passes, "150" gives the "is invalid" message, and "5..5", which the
            // key filter lets through, fails to parse and gives the "must be numeric" message.
            if (string.IsNullOrEmpty(sValidation))
                return true;
            HIPAAMessageBox.ShowWarning(sValidation, Application.ProductName);
            return false;
        }

        private void BtnCN1Clear_Click(object eventSender, EventArgs eventArgs)
        {
            CN1Clear();
        }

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
        /// True only when no contact type is chosen and all five text boxes are empty. Filling any
        /// one of them makes SaveCN1 validate, and Contact Type then becomes required.
        /// </summary>
        private bool CN1IsCleared()
        {
            return cmbCN1_1.SelectedIndex == -1 && txtCN1_2.Text == "" && txtCN1_3.Text == "" && txtCN1_4.Text == "" &&
                   txtCN1_5.Text == "" && txtCN1_6.Text == "";
        }

        private void TxtCN1_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit, backspace, '.' and ',' filter as the DN1 boxes, also used for CN1 boxes
            // 3 and 5. Boxes 4 and 6 have no filter here.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.' &&
                        e.KeyChar != ',';
        }

        private void TxtCN1_3_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.' &&
                        e.KeyChar != ',';
        }

        private void TxtCN1_5_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.' &&
                        e.KeyChar != ',';
        }

        #endregion

        #region HCP (Health Care Pricing) Entry

        /// <summary>
        /// Fills the controls from positions 1 through 6 and 13 through 15 of field 142. Positions
        /// 7 through 12 have no controls in this section.
        /// </summary>
        private void LoadHCP()
        {
            StringFunc.FindIndex(cmbHCP01, ClaimEntry.ItemClaim.Value(142, 1).StringValue);
            txtHCP02.Text = ClaimEntry.ItemClaim.Value(142, 2).StringValue;
            txtHCP03.Text = ClaimEntry.ItemClaim.Value(142, 3).StringValue;
            txtHCP04.Text = ClaimEntry.ItemClaim.Value(142, 4).StringValue;
            txtHCP05.Text = ClaimEntry.ItemClaim.Value(142, 5).StringValue;
            txtHCP06.Text = ClaimEntry.ItemClaim.Value(142, 6).StringValue;
            StringFunc.FindIndex(cmbHCP13, ClaimEntry.ItemClaim.Value(142, 13).StringValue);
            StringFunc.FindIndex(cmbHCP14, ClaimEntry.ItemClaim.Value(142, 14).StringValue);
            StringFunc.FindIndex(cmbHCP15, ClaimEntry.ItemClaim.Value(142, 15).StringValue);
        }

        private void BtnHCPSave_Click(object sender, EventArgs e)
        {
            SaveHCP();
        }

        /// <summary>
        /// Returns false, leaving the stored field unchanged, when ValidateHCP rejects the input,
        /// since that check comes before any blanking. After a successful save, positions 7 through
        /// 12 are always empty because the whole field is blanked before the nine controls are
        /// written.
        /// </summary>
        private bool SaveHCP()
        {
            if (HCPIsCleared())
            {
                ClaimEntry.ItemClaim.Field(142).StringValue = "";
                return true;
            }

            if (!ValidateHCP())
                return false;

            // This only works because HCP isn't repeatable
            ClaimEntry.ItemClaim.Field(142).StringValue = "";


            ClaimEntry.ItemClaim.Value(142, 1).StringValue = StringFunc.GetCode(cmbHCP01);
            ClaimEntry.ItemClaim.Value(142, 2).StringValue = txtHCP02.Text;
            ClaimEntry.ItemClaim.Value(142, 3).StringValue = txtHCP03.Text;
            ClaimEntry.ItemClaim.Value(142, 4).StringValue = txtHCP04.Text;
            ClaimEntry.ItemClaim.Value(142, 5).StringValue = txtHCP05.Text;
            ClaimEntry.ItemClaim.Value(142, 6).StringValue = txtHCP06.Text;
            ClaimEntry.ItemClaim.Value(142, 13).StringValue = StringFunc.GetCode(cmbHCP13);
            ClaimEntry.ItemClaim.Value(142, 14).StringValue = StringFunc.GetCode(cmbHCP14);
            ClaimEntry.ItemClaim.Value(142, 15).StringValue = StringFunc.GetCode(cmbHCP15);

            return true;
        }

        /// <summary>
        /// True only when all three value combos, the first combo and all five text boxes are
        /// empty. Then SaveHCP removes the stored pricing data instead of validating.
        /// </summary>
        private bool HCPIsCleared()
        {
            return
                cmbHCP01.SelectedIndex == -1 && txtHCP02.Text == "" && txtHCP03.Text == "" && txtHCP04.Text == ""
                && txtHCP05.Text == ""
                && txtHCP06.Text == "" && cmbHCP13.SelectedIndex == -1 && cmbHCP14.SelectedIndex == -1
                && cmbHCP15.SelectedIndex == -1;
        }

        private void BtnHCPClear_Click(object sender, EventArgs e)
        {
            ClearHCP();
        }

        /// <summary>
        /// Only the controls are reset. The stored pricing data is removed the next time SaveHCP
        /// runs, because HCPIsCleared is then true.
        /// </summary>
        private void ClearHCP()
        {
            cmbHCP01.SelectedIndex = -1;
            txtHCP02.Text = "";
            txtHCP03.Text = "";
            txtHCP04.Text = "";
            txtHCP05.Text = "";
            txtHCP06.Text = "";
            cmbHCP13.SelectedIndex = -1;
            cmbHCP14.SelectedIndex = -1;
            cmbHCP15.SelectedIndex = -1;
        }

        #endregion

        #endregion
    }
}
