/*
 * Manages the claim-level part of a professional claim: it copies header values from
 * ClaimEntry.ItemClaim into the controls, validates them, and writes them back. It also edits
 * three sub-lists (reference IDs, dates and amounts) and the principal diagnosis, all kept as
 * parallel multivalued fields of that same claim item. LoadCLM validates silently and uses the
 * result to enable or clear the REF, AMT and DTP groups, and a successful header save enables
 * them. In each sub-list, a double-click stores a 1-based row position in _refPosition,
 * _dtpPosition or _amtPosition. Saving writes at that position, or appends at count + 1 when it is
 * 0, then reloads the list view, which resets the position to 0. Deletes remove the same position
 * from every parallel field.
 */
using System;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HipaaCustomControls;

namespace HIPAAClaimEntry
{
    internal partial class CntrlProfessionalClaim : UserControl, IClaimControl, IMovableControl
    {
        #region CLM methods

        /// <summary>
        /// Fills the header controls from the claim item. _loadingCLM is raised before the first
        /// control is touched and lowered only after the sub-groups have been enabled or cleared.
        /// </summary>
        void LoadCLM()
        {
            var item = ClaimEntry.ItemClaim;
            _loadingCLM = true;

            // The received date comes from field 4 through the item's "D4/" output conversion; the
            // other header values come from fields 110 to 121.
            dpDateReceived.Text = item.Oconv("D4/", 4);

            txtCLM01.Text = item.Field(110).StringValue;
            txtCLM02.Text = item.Oconv("MR2", 111);

            // CLM05 is split across values 1 and 3 of field 112, and each stored code is handed to
            // StringFunc.FindIndex to pick the matching combo entry.
            StringFunc.FindIndex(cmbCLM05_1, item.Value(112, 1).StringValue);
            StringFunc.FindIndex(cmbCLM05_3, item.Value(112, 3).StringValue);

            // Only "Y" and "N" are mapped, to indices 0 and 1. Any other stored value leaves
            // cmbCLM06 at whatever selection it already had, because there is no default branch.
            switch (item.Field(113).StringValue)
            {
                case "Y":
                    cmbCLM06.SelectedIndex = 0;
                    break;
                case "N":
                    cmbCLM06.SelectedIndex = 1;
                    break;
            }

            StringFunc.FindIndex(cmbCLM07, item.Field(114).StringValue);
            StringFunc.FindIndex(cmbCLM08, item.Value(115, 1).StringValue);
            StringFunc.FindIndex(cmbCLM09, item.Value(116, 1).StringValue);
            StringFunc.FindIndex(cmbCLM10, item.Value(117, 1).StringValue);
            StringFunc.FindIndex(cmbCLM12, item.Field(119).StringValue);
            StringFunc.FindIndex(cmbCLM20, item.Field(121).StringValue);

            // Field 118 holds the condition codes as one string, so each code is tested with a
            // substring check. Only the auto accident case also reads the state (value 4) and
            // country (value 5) of the same field.
            var claimCondition = item.Field(118).StringValue;
            if (claimCondition.Contains("AA"))
            {
                chkAuto.CheckState = CheckState.Checked;
                StringFunc.FindIndex(cmbState, item.Value(118, 4).StringValue);
                txtCountry.Text = item.Value(118, 5).StringValue;
            }
            else
            {
                chkAuto.CheckState = CheckState.Unchecked;
                // Only the state combo is reset here; txtCountry keeps its current text but is
                // hidden when chkAuto is unchecked.
                cmbState.SelectedIndex = -1;
            }

            chkEmployment.Checked = claimCondition.Contains("EM");
            chkOther.Checked = claimCondition.Contains("OA");

            // For 5010 claims the "AP" code is not read, and chkAnotherResponsible keeps its prior
            // state.
            if (!ClaimEntry.ClaimIs5010)
                chkAnotherResponsible.Checked = claimCondition.Contains("AP");

            // Passing false suppresses the warning box, so a freshly loaded incomplete claim gets
            // false. REF, AMT and DTP are then cleared and disabled instead of loaded, and
            // ValidateCLM also toggles tab pages 1 to 3.
            var claimValidates = ValidateCLM(false);

            EnableREF(claimValidates);
            EnableAMT(claimValidates);
            EnableDTP(claimValidates);
            _loadingCLM = false;
        }

        /// <summary>
        /// Writes nothing and returns false unless ValidateCLM(true) passes; see ValidateCLM for
        /// the Cancel case, in which an incomplete header is still written.
        /// </summary>
        public bool SaveClaim()
        {
            if (!ValidateCLM(true)) return false;

            var item = ClaimEntry.ItemClaim;

            item.Field(110).StringValue = txtCLM01.Text;
            item.Iconv(txtCLM02.Text, "MR2", 111);
            item.Value(112, 1).StringValue = StringFunc.GetCode(cmbCLM05_1);
            item.Value(112, 3).StringValue = StringFunc.GetCode(cmbCLM05_3);

            // The mapping runs back from display text: only "Yes" and "No" are written, and any
            // other text leaves field 113 unchanged.
            switch (cmbCLM06.Text)
            {
                case "Yes":
                    item.Field(113).StringValue = "Y";
                    break;
                case "No":
                    item.Field(113).StringValue = "N";
                    break;
            }

            item.Field(114).StringValue = StringFunc.GetCode(cmbCLM07);
            item.Value(115, 1).StringValue = StringFunc.GetCode(cmbCLM08);
            item.Value(116, 1).StringValue = StringFunc.GetCode(cmbCLM09);
            item.Value(117, 1).StringValue = StringFunc.GetCode(cmbCLM10);
            item.Field(119).StringValue = StringFunc.GetCode(cmbCLM12);
            // Field 108 becomes "P" for non-5010 claims and empty for 5010 claims.
            item.Field(108).StringValue = ClaimEntry.ClaimIs5010 ? "" : "P";
            item.Field(121).StringValue = StringFunc.GetCode(cmbCLM20);

            // Field 118 is emptied before the checked conditions are written through Value(118,
            // -1), in the order EM, OA, AP, AA. Unchecked boxes therefore drop their codes.
            item.Field(118).StringValue = "";

            if (chkEmployment.Checked)
                item.Value(118, -1).StringValue = "EM";

            if (chkOther.Checked)
                item.Value(118, -1).StringValue = "OA";

            // For 5010 claims "AP" is never written, even if the box is checked.
            if (chkAnotherResponsible.Checked && !ClaimEntry.ClaimIs5010)
                item.Value(118, -1).StringValue = "AP";

            if (chkAuto.Checked)
            {
                item.Value(118, -1).StringValue = "AA";
                // State and country go to values 4 and 5, the positions LoadCLM reads them back
                // from. They are written only while chkAuto is checked, so hidden leftover values
                // are not saved.
                item.Value(118, 4).StringValue = cmbState.Text;
                item.Value(118, 5).StringValue = txtCountry.Text;
            }

            return true;
        }

        /// <summary>
        /// Returns false at once if the main tab has delimiter characters or combo text that
        /// matches no entry; trimming happens only after the delimiter check. Each missing required
        /// field then adds one line to msg, and the tab pages and return value depend on whether
        /// any line was added.
        /// </summary>
        bool ValidateCLM(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(tabPageMainClaim, showMessageWithWarning)) return false;

            EntryCtrlUtil.TrimSpacesInTextBoxes(tabPageMainClaim);

            string msg = string.Empty;

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(tabPageMainClaim, showMessageWithWarning))
                return false;

            // Patient's Account Number  
            if (txtCLM01.Text == "") msg = "Patient Account Number is required" + Environment.NewLine;

            // total charge
            if (!ClaimEntrySettings.CalculateTotal && txtCLM02.Text == "")
                msg += "The Total Charge is required" + Environment.NewLine;

            // Facility Code
            if (cmbCLM05_1.SelectedIndex == -1)
                msg += "The Facility Type is required" + Environment.NewLine;

            // Provider's Signature 
            if (cmbCLM06.SelectedIndex == -1)
                msg += "The Provider's Signature Information is required" + Environment.NewLine;

            // Medicare Assignment
            if (cmbCLM07.SelectedIndex == -1)
                msg += "The Provider's Medicare Assignment Information is required" + Environment.NewLine;

            // Benefits Assignment
            if (cmbCLM08.SelectedIndex == -1)
                msg += "Benefit Assignment Information is required" + Environment.NewLine;

            // claim frequency code
            if (cmbCLM05_3.SelectedIndex == -1)
                msg += "The Claim Filing Reason is required" + Environment.NewLine;

            // Patient's Info Release 
            if (cmbCLM09.SelectedIndex == -1)
                msg += "Patient's Info Release Information  is required" + Environment.NewLine;

            // Non-5010 claims require a patient signature entry unless cmbCLM09 is at index 2.
            // 5010 claims instead reject a Medicare assignment entry whose display text starts
            // with "P".
            if (!ClaimEntry.ClaimIs5010)
            {
                // Patient's Signature
                if (cmbCLM10.SelectedIndex == -1 && cmbCLM09.SelectedIndex != 2)
                    msg += "Patient's Signature Information is required" + Environment.NewLine;
            }
            else
            {
                // In 5010 the Medicare Assignment Information - Box 27 must be A, B or C
                if (cmbCLM07.SelectedIndex > -1 && cmbCLM07.Text.Substring(0, 1) == "P")
                    msg += "The Provider's Medicare Assignment Information " +
                           "must be A, B or C in 5010" +
                           Environment.NewLine;
            }

            // Tab pages 1 to 3 of tabCntlMain are enabled only when no message was collected.
            if (string.IsNullOrEmpty(msg))
            {
                tabCntlMain.TabPages[1].Enabled = true;
                tabCntlMain.TabPages[2].Enabled = true;
                tabCntlMain.TabPages[3].Enabled = true;
                return true;
            }
            // The pages stay disabled in every failing case, including the one where the method
            // still returns true.
            tabCntlMain.TabPages[1].Enabled = false;
            tabCntlMain.TabPages[2].Enabled = false;
            tabCntlMain.TabPages[3].Enabled = false;

            // With messages present, false is returned when showMessageWithWarning is false.
            // Otherwise the box is shown, and the method returns true only when the user closes it
            // with Cancel. SaveClaim then goes on to write the fields.
            return showMessageWithWarning && FieldsMessageBox.Show(msg, "Claim Details") == DialogResult.Cancel;
        }

        /// <summary>
        /// After a successful header save the three sub-groups are enabled and their list views are
        /// rebuilt from the item.
        /// </summary>
        void BtnClaimSave_Click(object sender, EventArgs e)
        {
            if (!SaveClaim()) return;

            EnableREF(true);
            EnableAMT(true);
            EnableDTP(true);
        }

        /// <summary>
        /// Resets only the controls: disabling REF, DTP and AMT clears their list views and edit
        /// fields, but nothing is removed from ClaimEntry.ItemClaim.
        /// </summary>
        void BtnClaimClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearClaim();
                EnableREF(false);
                EnableDTP(false);
                EnableAMT(false);
                ClearOtherDiagnosis();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// dpDateReceived is not reset here.
        /// </summary>
        void ClearClaim()
        {
            txtCLM01.Text = "";
            txtCLM02.Text = "";
            cmbCLM06.SelectedIndex = -1;
            cmbCLM08.SelectedIndex = -1;
            cmbCLM05_1.SelectedIndex = -1;
            cmbCLM05_3.SelectedIndex = -1;
            cmbCLM07.SelectedIndex = -1;
            cmbCLM09.SelectedIndex = -1;
            cmbCLM10.SelectedIndex = -1;
            cmbCLM12.SelectedIndex = -1;
            cmbCLM20.SelectedIndex = -1;

            chkAuto.Checked = false;
            chkEmployment.Checked = false;
            chkOther.Checked = false;
            chkAnotherResponsible.Checked = false;
            txtCountry.Text = "";
            cmbState.SelectedIndex = -1;
        }

        /// <summary>
        /// The result of StringFunc.NumberFloatValidation becomes Handled, and a true result drops
        /// the key.
        /// </summary>
        void TxtCLM02_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = StringFunc.NumberFloatValidation(e.KeyChar);
        }

        /// <summary>
        /// Hiding the state and country controls does not clear them; SaveClaim ignores them while
        /// chkAuto is unchecked.
        /// </summary>
        void ChkAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAuto.Checked)
            {
                lblState.Visible = true;
                cmbState.Visible = true;
                lblCountry.Visible = true;
                txtCountry.Visible = true;
            }
            else
            {
                lblState.Visible = false;
                cmbState.Visible = false;
                lblCountry.Visible = false;
                txtCountry.Visible = false;
            }
        }

        #endregion

        #region REF methods

        /// <summary>
        /// Enabling reloads lstREF from fields 134 and 135. Disabling clears the list view and edit
        /// controls but keeps the stored values.
        /// </summary>
        void EnableREF(bool enable)
        {
            if (enable)
            {
                grpREF.Enabled = true;
                LoadLstREF();
            }
            else
            {
                ClearREF();
                grpREF.Enabled = false;
            }
        }

        /// <summary>
        /// _refPosition is a 1-based row set by a double-click; 0 means append. For example, with
        /// two stored qualifiers and no row chosen, position is 3. The qualifier goes to field 134
        /// and the upper-cased ID to field 135 at the same position, which keeps the two fields
        /// aligned.
        /// </summary>
        void SaveREF()
        {
            if (!ValidateREF()) return;

            int position = _refPosition > 0 ? _refPosition : ClaimEntry.ItemClaim.Field(134).count + 1;

            ClaimEntry.ItemClaim.Value(134, position).StringValue = StringFunc.GetCode(cmbRefIDQual);
            ClaimEntry.ItemClaim.Value(135, position).StringValue = txtRefID.Text.ToUpper();

            ClearREFControls();
            // LoadLstREF resets _refPosition to 0, so the next save appends unless another row is
            // double-clicked.
            LoadLstREF();
        }

        /// <summary>
        /// Counts how many stored qualifiers equal the chosen code and rejects the entry once the
        /// count reaches the limit. If the selected list row starts with the same code, the count
        /// starts at -1, so replacing that row does not count against itself. For example, editing
        /// the only stored entry of a code gives -1 + 1 = 0, which passes a limit of 1. Adding a
        /// second one with no row selected gives 1, which fails. The selected row is checked, not
        /// _refPosition.
        /// </summary>
        bool ValidateREF()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpREF, true)) return false;
            
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpREF);

            if (cmbRefIDQual.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("You need to give the ID Type", "");
                cmbRefIDQual.Focus();
                return false;
            }

            if (txtRefID.Text == "")
            {
                HIPAAMessageBox.ShowWarning("You need to give the ID", "");
                txtRefID.Focus();
                return false;
            }

            int count = 0;
            string refIDQual = StringFunc.GetCode(cmbRefIDQual);

            // in case the user selected and item to modify, he can put the same REF
            if (lstREF.SelectedItems.Count > 0 &&
                Unidata.Field(lstREF.SelectedItems[0].Text, " ", 1) == refIDQual)
                count = -1;

            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(134).count; i++)
            {
                string refIDQual1 = ClaimEntry.ItemClaim.Value(134, i).StringValue;
                if (refIDQual1 == refIDQual) count++;
            }

            // The limit is 1 for every qualifier except, on non-5010 claims, X4 (3) and 1S (4).
            // With three X4 values stored, a fourth gives count 3 >= 3 and is refused.
            int maxCount = 1;
            
            if(!ClaimEntry.ClaimIs5010)
            {
                switch (refIDQual)
                {
                    //LU Loop Repeat4010
                    case "X4":
                        maxCount = 3;
                        break;
                    case "1S":
                        maxCount = 4;
                        break;
                }
            }
            return CheckCount(maxCount, count, cmbRefIDQual.Text);
        }

        /// <summary>
        /// Rejects with a warning when count has reached maxCount. The message adds "s" to "time"
        /// unless maxCount is 1, for example "can only be repeated 3 times".
        /// </summary>
        bool CheckCount(int maxCount, int count, string idQual)
        {
            if (count >= maxCount)
            {
                HIPAAMessageBox.ShowWarning(
                    string.Format("'{0}' can only be repeated {1} time{2}", idQual, maxCount, maxCount == 1 ? "" : "s"), "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds lstREF from fields 134 and 135, showing the combo's display text for each code.
        /// A stored code that the combo does not contain produces no row.
        /// </summary>
        void LoadLstREF()
        {
            lstREF.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(134).count; i++)
            {
                string refIDQual = ClaimEntry.ItemClaim.Value(134, i).StringValue;
                int index = StringFunc.GetComboBoxIndex(refIDQual, cmbRefIDQual);

                if (index > -1)
                {
                    ListViewItem listItem = lstREF.Items.Add(cmbRefIDQual.Items[index].ToString());
                    listItem.SubItems.Add(ClaimEntry.ItemClaim.Value(135, i).StringValue);
                }
            }
            _refPosition = 0;
        }

        void BtnRefSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveREF();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Removes the value at the selected row index + 1 from both field 134 and field 135, so
        /// qualifier and ID stay paired. The list is then reloaded.
        /// </summary>
        void BtnRefDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstREF.SelectedItems.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                    return;
                }

                if (lstREF.Items.Count > 0)
                {
                    ClaimEntry.ItemClaim.Value(134, lstREF.SelectedItems[0].Index+1).Del();
                    ClaimEntry.ItemClaim.Value(135, lstREF.SelectedItems[0].Index+1).Del();
                }

                ClearREFControls();
                LoadLstREF();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        void ClearREF()
        {
            ClearREFControls();
            lstREF.Items.Clear();
        }

        void ClearREFControls()
        {
            cmbRefIDQual.SelectedIndex = -1;
            txtRefID.Text = "";
            btnRefSave.Text = "Add";
        }

        /// <summary>
        /// Copies the row into the edit controls, relabels the button "Save" and records the
        /// 1-based row, so the next SaveREF overwrites that position.
        /// </summary>
        void LstREF_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstREF.SelectedIndices.Count == 0) return;

                cmbRefIDQual.Text = lstREF.SelectedItems[0].Text;
                txtRefID.Text = lstREF.SelectedItems[0].SubItems[1].Text;

                btnRefSave.Text = "Save";
                _refPosition = lstREF.SelectedItems[0].Index + 1;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// The date column is either a single date or "from-to". Unidata.Field splits it on "-",
        /// putting the first part in dpDate and the second in dpDateTo.
        /// </summary>
        void LstDTP_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstDTP.SelectedIndices.Count == 0) return;

                cmbDateType.Text = lstDTP.SelectedItems[0].Text;
                dpDate.Text = Unidata.Field(lstDTP.SelectedItems[0].SubItems[1].Text, "-", 1);
                dpDateTo.Text = Unidata.Field(lstDTP.SelectedItems[0].SubItems[1].Text, "-", 2);

                btnDateSave.Text = "Save";
                _dtpPosition = lstDTP.SelectedItems[0].Index + 1;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// A date type whose text contains "314" switches to range entry by showing the To date.
        /// SaveDate uses dpDateTo.Visible to choose between a single date and a range.
        /// </summary>
        void CmbDateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDateType.Text.Contains("314"))
            {
                lblDate.Text = "From Date";
                lblDateTo.Visible = true;
                dpDateTo.Visible = true;
            }
            else
            {
                lblDate.Text = "Date";
                lblDateTo.Visible = false;
                dpDateTo.Visible = false;
            }
        }

        #endregion

        #region DTP methods

        /// <summary>
        /// Same pattern as EnableREF, for fields 122 to 124.
        /// </summary>
        void EnableDTP(bool enable)
        {
            if (enable)
            {
                grpDTP.Enabled = true;
                LoadLstDTP();
            }
            else
            {
                ClearDTP();
                grpDTP.Enabled = false;
            }
        }

        void BtnDateSave_Click(object sender, EventArgs e)
        {
            SaveDate();
        }

        void ClearDTPControls()
        {
            cmbDateType.SelectedIndex = -1;
            dpDate.Text = "";
            dpDateTo.Text = "";
            btnDateSave.Text = "Add";
        }

        /// <summary>
        /// Writes the date code to field 122, the format qualifier to field 123 and the date text
        /// to field 124, all at one position. A hidden To date gives "D8" and a single date. A
        /// visible one gives "RD8" and "from-to", the form LstDTP_DoubleClick splits on "-".
        /// </summary>
        void SaveDate()
        {
            try
            {
                if (!ValidateDTP()) return;

                int position = _dtpPosition > 0 ? _dtpPosition : ClaimEntry.ItemClaim.Field(122).count + 1;

                ClaimEntry.ItemClaim.Value(122, position).StringValue = StringFunc.GetCode(cmbDateType);

                if (!dpDateTo.Visible)
                {
                    ClaimEntry.ItemClaim.Value(123, position).StringValue = "D8";
                    ClaimEntry.ItemClaim.Value(124, position).StringValue = dpDate.FormattedText;
                }
                else
                {
                    ClaimEntry.ItemClaim.Value(123, position).StringValue = "RD8";
                    ClaimEntry.ItemClaim.Value(124, position).StringValue = dpDate.FormattedText + "-" + dpDateTo.FormattedText;
                }

                ClearDTPControls();
                LoadLstDTP();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Checks the required inputs first; when the To date is shown, the first date's warning
        /// names it "Date From". It then counts occurrences of the chosen code in field 122 against
        /// a limit, with a shared rule for the disability codes on 5010 claims.
        /// </summary>
        bool ValidateDTP()
        {
            if (cmbDateType.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("You need to give the Date Type", "");
                cmbDateType.Focus();
                return false;
            }

            if (dpDate.Text == "")
            {
                if (dpDateTo.Visible)
                    HIPAAMessageBox.ShowWarning("You need to give a Date From", "");
                else
                    HIPAAMessageBox.ShowWarning("You need to give a Date", "");
                dpDate.Focus();
                return false;
            }

            if (dpDateTo.Visible && dpDateTo.Text == "")
            {
                HIPAAMessageBox.ShowWarning("You need to give a Date To", "");
                dpDateTo.Focus();
                return false;
            }

            int count = 0;
            string code = StringFunc.GetCode(cmbDateType);
            
            // in 5010, the codes "Disability Dates" 314, 360 and 361, may only be sent once, regardless 
            // of the number of occurrences
            const string disabilityDateCodes = "314 360 361";
            // On 5010 claims, 314, 360 and 361 are treated as one group, and any stored member
            // counts against a new one.
            bool disabilityCode = ClaimEntry.ClaimIs5010 && disabilityDateCodes.Contains(code);
            
            // Replacing the selected row starts the count at -1 if it has the same code or, for a
            // disability code, another group member. For example, with 314 stored and selected,
            // changing it to 360 gives -1 + 1 = 0 and is allowed. Adding 361 with nothing selected
            // gives 1 and is refused.
            if (lstDTP.SelectedItems.Count > 0)
            {
                string code1 = Unidata.Field(lstDTP.SelectedItems[0].Text, " ", 1);
                if (code1 == code)
                    count = -1;
                else if (disabilityCode)
                {// in 5010, the list view can have a different code from 314, 360, 361 (for example 453) and
                    // be selected, but you cannot add other code from the disabilityDateCodes list
                    if (disabilityDateCodes.Contains(code1))
                        count = -1;

                }
            }

            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(122).count; i++)
            {
                string code1 = ClaimEntry.ItemClaim.Value(122, i).StringValue;
                if (code1 == code)
                    count++;
                else if (disabilityCode)
                {
                    if (disabilityDateCodes.Contains(code1))
                        count++;
                }
            }

            // Non-5010 limits are 5 for 453, 360 and 361, 10 for 438 and 439, and 1 for every
            // other code. On 5010 claims each code other than a disability code is limited to 1.
            int maxCount = 1;
            if (!ClaimEntry.ClaimIs5010)
            {
                switch (code)
                {
                    // DD and RD8 Dates Repeat4010
                    case "453":
                    // RD8 allowed only for 314, 360, and 361
                    case "360":
                    case "361":
                        maxCount = 5;
                        break;
                    // DD and RD8 Date Ranges Repeat4010
                    case "438":
                    case "439":
                        maxCount = 10;
                        break;
                }
            }

            // Disability codes skip CheckCount and get their own message; a count of 1 or more is
            // refused.
            if (disabilityCode)
            {
                if (count >= 1)
                {
                    HIPAAMessageBox.ShowWarning("Only one code from Disability Dates (314, 360 or 361) can be present", "");
                    return false;
                }
                return true;
            }

            return CheckCount(maxCount, count, cmbDateType.Text);

        }

        /// <summary>
        /// Rebuilds lstDTP, formatting each date through StringFunc.DateFormat with its qualifier
        /// from field 123, and resets _dtpPosition.
        /// </summary>
        void LoadLstDTP()
        {
            lstDTP.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(122).count; i++)
            {
                string date_type = ClaimEntry.ItemClaim.Value(122, i).StringValue;
                int index = StringFunc.GetComboBoxIndex(date_type, cmbDateType);

                if (index > -1)
                {
                    ListViewItem listItem = lstDTP.Items.Add(cmbDateType.Items[index].ToString());
                    listItem.SubItems.Add(StringFunc.DateFormat(
                        ClaimEntry.ItemClaim.Value(124, i).StringValue, ClaimEntry.ItemClaim.Value(123, i).StringValue));
                }
            }
            _dtpPosition = 0;
        }

        /// <summary>
        /// Deletes the same position from fields 122, 123 and 124 so the three parallel fields stay
        /// aligned.
        /// </summary>
        void BtnDateDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstDTP.SelectedItems.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                    return;
                }

                if (lstDTP.Items.Count > 0)
                {
                    ClaimEntry.ItemClaim.Value(122, lstDTP.SelectedItems[0].Index+1).Del();
                    ClaimEntry.ItemClaim.Value(123, lstDTP.SelectedItems[0].Index+1).Del();
                    ClaimEntry.ItemClaim.Value(124, lstDTP.SelectedItems[0].Index+1).Del();
                }

                ClearDTPControls();
                LoadLstDTP();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        void ClearDTP()
        {
            ClearDTPControls();
            lstDTP.Items.Clear();
        }

        #endregion

        #region AMT methods

        /// <summary>
        /// Loads the amount row into the edit controls and records its 1-based position for
        /// SaveAmount.
        /// </summary>
        void LstAMT_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstAMT.SelectedIndices.Count == 0) return;

                ListViewItem item = lstAMT.SelectedItems[0];

                cmbAmtType.Text = item.Text;
                txtAmt.Text = item.SubItems[1].Text;

                _amtPosition = item.Index + 1;
                btnAmtSave.Text = "Save";
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Enabling reloads lstAMT from fields 132 and 133. Disabling clears only the controls.
        /// </summary>
        void EnableAMT(bool enable)
        {
            if (enable)
            {
                grpAMT.Enabled = true;
                LoadLstAMT();
            }
            else
            {
                ClearAMT();
                grpAMT.Enabled = false;
            }
        }

        void BtnAmtSave_Click(object sender, EventArgs e)
        {
            SaveAmount();
        }

        /// <summary>
        /// Requires a qualifier and an amount, then limits positions to 1 on 5010 claims and to 3
        /// otherwise. For example, a non-5010 claim with three amounts and no row chosen gets
        /// position 4 and is refused, while editing row 2 is allowed. The code goes to field 132,
        /// and the amount is stored in field 133 through the "MR2" input conversion.
        /// </summary>
        void SaveAmount()
        {
            try
            {
                if (cmbAmtType.SelectedIndex == -1)
                {
                    HIPAAMessageBox.ShowWarning("The Amount Qualifier is required", "");
                    cmbAmtType.Focus();
                    return;
                }

                if (txtAmt.Text == "")
                {
                    HIPAAMessageBox.ShowWarning("The Amount  is required", "");
                    txtAmt.Focus();
                    return;
                }

                int position = _amtPosition > 0 ? _amtPosition : ClaimEntry.ItemClaim.Field(132).count + 1;

                if (position > (ClaimEntry.ClaimIs5010 ? 1 : 3))
                {
                    HIPAAMessageBox.ShowWarning("You have exceeded the numbers of Amounts", "");
                    return;
                }
                
                ClaimEntry.ItemClaim.Value(132, position).StringValue = StringFunc.GetCode(cmbAmtType);
                ClaimEntry.ItemClaim.Iconv(txtAmt.Text, "MR2", 133, position);

                ClearAMTControls();
                LoadLstAMT();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        void LoadLstAMT()
        {
            lstAMT.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(132).count; i++)
            {
                string amount_type = ClaimEntry.ItemClaim.Value(132, i).StringValue;
                int index = StringFunc.GetComboBoxIndex(amount_type, cmbAmtType);

                if (index > -1)
                {
                    ListViewItem listItem = lstAMT.Items.Add(cmbAmtType.Items[index].ToString());
                    // Amounts are shown through the matching "MR2" output conversion, so the text
                    // loaded into txtAmt on double-click is in display form.
                    listItem.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", 133, i));
                }
            }
            _amtPosition = 0;
        }

        void BtnAmtDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstAMT.SelectedItems.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select the amount to delete", "");
                    return;
                }

                if (lstAMT.Items.Count > 0)
                {
                    ClaimEntry.ItemClaim.Value(132, lstAMT.SelectedItems[0].Index+1).Del();
                    ClaimEntry.ItemClaim.Value(133, lstAMT.SelectedItems[0].Index+1).Del();
                }

                ClearAMTControls();
                LoadLstAMT();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        void ClearAMTControls()
        {
            cmbAmtType.SelectedIndex = -1;
            txtAmt.Text = "";
            btnAmtSave.Text = "Add";
        }

        void ClearAMT()
        {
            ClearAMTControls();
            lstAMT.Items.Clear();
        }

        void TxtAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace (character 8), period and comma, and suppresses every
            // other key.
            e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        #endregion

        #region Diagnosis

        /// <summary>
        /// Value 1 of field 180 is the principal diagnosis code, and value 3 sets the code-set
        /// radio: "ABK" selects ICD-10, anything else ICD-9. With no code the radios are left
        /// unchanged. The other-diagnosis group is enabled only if silent validation passes.
        /// Non-5010 claims disable page 1 of tabCntlHI, while 5010 claims fill the procedure and
        /// condition code lists.
        /// </summary>
        void LoadDiagnosis()
        {
            txtDiagCode.Text = ClaimEntry.ItemClaim.Value(180, 1).StringValue;
            if(txtDiagCode.Text != "" )
            {
                if(ClaimEntry.ItemClaim.Value(180, 3).StringValue == "ABK")
                    rdICD10.Checked = true;
                    else rdICD9.Checked = true;
            }
            DiagnosisDescription();
            EnableOtherDiagnosis(ValidateDiagnosis(false));
            tabCntlSpecialty.SelectedIndex = 0;
            if (!ClaimEntry.ClaimIs5010)
            {
                tabCntlHI.TabPages[1].Enabled = false;
            }
            else
            {
            FillProcedureCodes();
            FillConditionCodes();
            }
        }

        void BtnDiagSave_Click(object sender, EventArgs e)
        {
            SaveDiagnosis();
        }

        /// <summary>
        /// Returns false without writing if validation fails. Otherwise it sets
        /// _principalIsChanged, writes the code and "ABK" or "BK" into field 180, and enables the
        /// other-diagnosis group.
        /// </summary>
        public bool SaveDiagnosis()
        {
            if (!ValidateDiagnosis(true)) return false;

            _principalIsChanged = true;
            ClaimEntry.ItemClaim.Value(180, 1).StringValue = txtDiagCode.Text;
            ClaimEntry.ItemClaim.Value(180, 3).StringValue = rdICD10.Checked?"ABK":"BK";
            EnableOtherDiagnosis(true);
            return true;
        }

        /// <summary>
        /// Enabling reloads the diagnosis list view, and disabling clears it.
        /// </summary>
        void EnableOtherDiagnosis(bool enable)
        {
            grpOtherDiagnosis.Enabled = enable;
            if (enable)
            {
                LoadDiagListView();
            }
            else
            {
                ClearOtherDiagnosis();
            }
        }

        #endregion
    }
}
