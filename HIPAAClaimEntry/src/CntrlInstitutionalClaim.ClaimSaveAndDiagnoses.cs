/*
 * Moves claim header and diagnosis data between the form's controls and ClaimEntry.ItemClaim, a
 * record addressed by field, value and subvalue position. SaveClaim and SaveDiag validate first;
 * on failure they switch to the tab holding the bad input and return false, otherwise they write
 * the controls into the record. LoadDiagnosis does the reverse for the diagnosis tab and then
 * decides whether the other-diagnosis group is enabled. The reason-for-visit and E-code lists
 * share an Add/Save mode kept in _selectIndexRfv and _selectIndexECode, where zero means adding
 * and any other number is the value position being edited. Both lists are rebuilt from the record
 * after a save, and ClaimEntry.ClaimIs5010 picks between the list form and the single-box 4010
 * form.
 */
using System;
using System.Windows.Forms;
using CodeSets;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimEntry {
    internal partial class CntrlInstitutionalClaim : UserControl, IClaimControl, IMovableControl {
        /// <summary>
        /// Returns false without touching the record when claim validation fails. Otherwise it
        /// clears the claim fields, rewrites them from the controls and returns true.
        /// </summary>
        public bool SaveClaim() {
            if (!ValidateCLM(true)) {
                // Sends the user back to the first tab, where the claim controls live, and focuses
                // it so the failing input can be corrected.
                tabCntrlClaim.SelectTab(0);
                EntryCtrlUtil.SetFocus(tabCntrlClaim);
                return false;
            }

            // Clears the claim fields before they are rebuilt, so a control left empty leaves its
            // field empty instead of keeping a stale value. Fields 5, 108, 109, 117, 118 and 119
            // are cleared here and not written again below.
            ClaimEntry.ItemClaim.Field(5).StringValue = "";
            ClaimEntry.ItemClaim.Field(108).StringValue = "";
            ClaimEntry.ItemClaim.Field(109).StringValue = "";
            ClaimEntry.ItemClaim.Field(110).StringValue = "";
            ClaimEntry.ItemClaim.Field(111).StringValue = "";
            ClaimEntry.ItemClaim.Field(112).StringValue = "";
            ClaimEntry.ItemClaim.Field(113).StringValue = "";
            ClaimEntry.ItemClaim.Field(114).StringValue = "";
            ClaimEntry.ItemClaim.Value(115, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(116, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(117, 1).StringValue = "";
            ClaimEntry.ItemClaim.Field(118).StringValue = "";
            ClaimEntry.ItemClaim.Field(119).StringValue = "";
            ClaimEntry.ItemClaim.Field(120).StringValue = "";
            ClaimEntry.ItemClaim.Field(121).StringValue = "";
            // The received date goes into field 4 through the "D" conversion. Field 4 is not in
            // the cleared list, so it is simply overwritten.
            ClaimEntry.ItemClaim.Iconv(dpReceivedDate.Text, "D", 4);
            ClaimEntry.ItemClaim.Field(110).StringValue = txtCLM01.Text;
            ClaimEntry.ItemClaim.Iconv(txtCLM02.Text, "MR2", 111);
            // Only the text before the first space of the combo's display text is stored. Value 2
            // of field 112 is always the literal "A".
            ClaimEntry.ItemClaim.Value(112, 1).StringValue = Unidata.Field(cmbCLM05_1.Text, " ", 1);
            ClaimEntry.ItemClaim.Value(112, 2).StringValue = "A";
            ClaimEntry.ItemClaim.Value(112, 3).StringValue = Unidata.Field(cmbCLM05_3.Text, " ", 1);
            // Any text other than "Yes" or "No", including no selection, leaves field 113 empty
            // because it was cleared above.
            switch (cmbCLM06.Text) {
                case "Yes":
                    ClaimEntry.ItemClaim.Field(113).StringValue = "Y";
                    break;
                case "No":
                    ClaimEntry.ItemClaim.Field(113).StringValue = "N";
                    break;
            }

            ClaimEntry.ItemClaim.Field(114).StringValue = StringFunc.GetCode(cmbCLM07);
            ClaimEntry.ItemClaim.Value(115, 1).StringValue = StringFunc.GetCode(cmbCLM08);
            ClaimEntry.ItemClaim.Value(116, 1).StringValue = StringFunc.GetCode(cmbCLM09);
            // The field 120 flag is written back for every version from the check box, which load
            // set from it.
            ClaimEntry.ItemClaim.Field(120).StringValue = chkCLM18.Checked ? "Y" : "N";
            ClaimEntry.ItemClaim.Field(121).StringValue = StringFunc.GetCode(cmbCLM20);
            ClaimEntry.ItemClaim.Field(125).StringValue = StringFunc.GetCode(cmbAdmissionType);
            ClaimEntry.ItemClaim.Field(126).StringValue = StringFunc.GetCode(cmbAdmissionSource);
            ClaimEntry.ItemClaim.Field(127).StringValue = StringFunc.GetCode(cmbPatientStatus);
            // Fields 122, 123 and 124 are parallel multivalues holding a code, a format qualifier
            // and the value. Each block below looks up its code with Locate, so saving again
            // overwrites the same position. If the code is not found, the block uses count + 1,
            // which opens a new position after the last one.
            int indexOcValue;
            if (dpBeginDate.Text != "") {
                if (!ClaimEntry.ItemClaim.Field(122).Locate("434", out indexOcValue, "AL")) {
                    indexOcValue = ClaimEntry.ItemClaim.Field(122).count + 1;
                }
                ClaimEntry.ItemClaim.Value(122, indexOcValue).StringValue = "434";
                // With no end date, a single day is stored with qualifier "D8" as yyyyMMdd. With
                // an end date, qualifier "RD8" stores the range as yyyyMMdd-yyyyMMdd.
                if (dpEndDate.Text == "") {
                    ClaimEntry.ItemClaim.Value(123, indexOcValue).StringValue = "D8";
                    ClaimEntry.ItemClaim.Value(124, indexOcValue).StringValue = DateTime.Parse(dpBeginDate.Text).ToString("yyyyMMdd");
                } else {
                    ClaimEntry.ItemClaim.Value(123, indexOcValue).StringValue = "RD8";
                    ClaimEntry.ItemClaim.Value(124, indexOcValue).StringValue = DateTime.Parse(dpBeginDate.Text).ToString("yyyyMMdd") + "-" + DateTime.Parse(dpEndDate.Text).ToString("yyyyMMdd");
                }
            }

            // The mask's ':' and spaces are trimmed so that an untouched time box counts as empty.
            // A discharge time of "14:30" is stored as "1430" with qualifier "TM".
            if (txtDischargeHour.Text.Trim(':', ' ') != "") {
                if (!ClaimEntry.ItemClaim.Field(122).Locate("096", out indexOcValue, "AL")) {
                    indexOcValue = ClaimEntry.ItemClaim.Field(122).count + 1;
                }
                ClaimEntry.ItemClaim.Value(122, indexOcValue).StringValue = "096";
                ClaimEntry.ItemClaim.Value(123, indexOcValue).StringValue = "TM";
                ClaimEntry.ItemClaim.Value(124, indexOcValue).StringValue = DateTime.Parse(txtDischargeHour.Text).ToString("HHmm");
            }

            if (dpAdmissionDate.Text != "") {
                if (!ClaimEntry.ItemClaim.Field(122).Locate("435", out indexOcValue, "AL")) {
                    indexOcValue = ClaimEntry.ItemClaim.Field(122).count + 1;
                }
                ClaimEntry.ItemClaim.Value(122, indexOcValue).StringValue = "435";
                ClaimEntry.ItemClaim.Value(123, indexOcValue).StringValue = "DT";
                // With no admission hour entered, the current clock time is appended to the date
                // instead. Either way the "DT" value has the form yyyyMMddHHmm.
                ClaimEntry.ItemClaim.Value(124, indexOcValue).StringValue = txtAdmissionHour.Text.Trim(':', ' ') != ""
                    ? DateTime.Parse(dpAdmissionDate.Text).ToString("yyyyMMdd") + DateTime.Parse(txtAdmissionHour.Text).ToString("HHmm")
                    : DateTime.Parse(dpAdmissionDate.Text).ToString("yyyyMMdd") + DateTime.Now.ToString("HHmm");
            }

            if (dpRepricerReceivedDate.Text != "") {
                if (!ClaimEntry.ItemClaim.Field(122).Locate("050", out indexOcValue, "AL")) {
                    indexOcValue = ClaimEntry.ItemClaim.Field(122).count + 1;
                }
                ClaimEntry.ItemClaim.Value(122, indexOcValue).StringValue = "050";
                ClaimEntry.ItemClaim.Value(123, indexOcValue).StringValue = "D8";
                ClaimEntry.ItemClaim.Value(124, indexOcValue).StringValue = DateTime.Parse(dpRepricerReceivedDate.Text).ToString("yyyyMMdd");
            }

            // Fields 132 and 133 hold amount codes and amounts. They are cleared first, so only
            // the amounts entered now remain after the save.
            ClaimEntry.ItemClaim.Field(132).StringValue = "";
            ClaimEntry.ItemClaim.Field(133).StringValue = "";
            if (txtPatientEst.Text != "") {
                if (!ClaimEntry.ItemClaim.Field(122).Locate("F3", out indexOcValue, "AL")) {
                    // When the code is not found, position -1 is passed to Value and Iconv instead
                    // of a counted next position.
                    indexOcValue = -1;
                }
                ClaimEntry.ItemClaim.Value(132, indexOcValue).StringValue = "F3";
                // The amount text goes into field 133 through the "MR2" conversion, at the same
                // position as its code in field 132.
                ClaimEntry.ItemClaim.Iconv(txtPatientEst.Text, "MR2", 133, indexOcValue);
            }

            // The payer estimate, patient amount and credit amount are written only for claims
            // that are not 5010. For 5010 claims only the patient estimate is kept in fields
            // 132/133.
            if (!ClaimEntry.ClaimIs5010) {
                if (txtPayerEst.Text != "") {
                    if (!ClaimEntry.ItemClaim.Field(132).Locate("C5", out indexOcValue, "AL")) {
                        indexOcValue = -1;
                    }
                    ClaimEntry.ItemClaim.Value(132, indexOcValue).StringValue = "C5";
                    ClaimEntry.ItemClaim.Iconv(txtPayerEst.Text, "MR2", 133, indexOcValue);
                }

                if (txtPatientAmt.Text != "") {
                    if (!ClaimEntry.ItemClaim.Field(122).Locate("F5", out indexOcValue, "AL")) {
                        indexOcValue = -1;
                    }
                    ClaimEntry.ItemClaim.Value(132, indexOcValue).StringValue = "F5";
                    ClaimEntry.ItemClaim.Iconv(txtPatientAmt.Text, "MR2", 133, indexOcValue);
                }

                if (txtCreditAmt.Text != "") {
                    if (!ClaimEntry.ItemClaim.Field(134).Locate("MA", out indexOcValue, "AL")) {
                        indexOcValue = -1;
                    }
                    ClaimEntry.ItemClaim.Value(132, indexOcValue).StringValue = "MA";
                    ClaimEntry.ItemClaim.Iconv(txtCreditAmt.Text, "MR2", 133, indexOcValue);
                }
            }

            // The patient record text is stored in field 135, alongside the "EA" code in field
            // 134.
            if (txtPatientRecord.Text != "") {
                if (!ClaimEntry.ItemClaim.Field(134).Locate("EA", out indexOcValue, "AL")) {
                    indexOcValue = -1;
                }
                ClaimEntry.ItemClaim.Value(134, indexOcValue).StringValue = "EA";
                ClaimEntry.ItemClaim.Value(135, indexOcValue).StringValue = txtPatientRecord.Text;
            }

            return true;
        }

        private void BtnClaimClear_Click(object sender, EventArgs e) {
            ClearClaim();
        }

        /// <summary>
        /// Resets only the claim-tab controls. The record is not changed until SaveClaim runs.
        /// </summary>
        private void ClearClaim() {
            txtCLM01.Text = "";
            txtCLM02.Text = "";
            cmbCLM05_1.SelectedIndex = -1;
            cmbCLM05_3.SelectedIndex = -1;
            cmbCLM06.SelectedIndex = -1;
            cmbCLM07.SelectedIndex = -1;
            cmbCLM08.SelectedIndex = -1;
            cmbCLM09.SelectedIndex = -1;
            chkCLM18.CheckState = CheckState.Unchecked;
            cmbCLM20.SelectedIndex = -1;
            cmbAdmissionType.SelectedIndex = -1;
            cmbAdmissionSource.SelectedIndex = -1;
            cmbPatientStatus.SelectedIndex = -1;
            dpBeginDate.Text = "";
            dpEndDate.Text = "";
            dpAdmissionDate.Text = "";
            txtAdmissionHour.Text = "";
            txtDischargeHour.Text = "";
            dpRepricerReceivedDate.Text = "";
            txtPayerEst.Text = "";
            txtPatientEst.Text = "";
            txtPatientAmt.Text = "";
            txtCreditAmt.Text = "";
            txtPatientRecord.Text = "";
            txtK3.Text = "";
        }

        /// <summary>
        /// Normalizes the claim identifier to trimmed upper case. If CLM07 or CLM09 has no
        /// selection, it selects the first item, so those codes are not saved empty after this box
        /// has been visited.
        /// </summary>
        private void TxtCLM01_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            txtCLM01.Text = txtCLM01.Text.Trim().ToUpper();
            if (cmbCLM07.SelectedIndex == -1) {
                cmbCLM07.SelectedIndex = 0;
            }
            if (cmbCLM09.SelectedIndex == -1) {
                cmbCLM09.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns true for an empty box. Otherwise it normalizes the text to HH:mm, or warns and
        /// returns false when the text cannot be parsed as a time.
        /// </summary>
        private bool CheckTime(MaskedTextBox timeBox) {
            if (timeBox.Text.Trim(' ', ':') == "") {
                return true;
            }

            // A missing hour becomes "00" and a one-digit hour is left-padded. For example, "9:"
            // gives an hour of "09".
            string strPart1 = Unidata.Field(timeBox.Text, ":", 1).Trim();
            switch (strPart1.Length) {
                case 0:
                    strPart1 = "00";
                    break;
                case 1:
                    strPart1 = "0" + strPart1;
                    break;
            }

            // A one-digit minute is padded on the right. For example, "9:5" becomes "09:50", not
            // "09:05".
            string strPart2 = Unidata.Field(timeBox.Text, ":", 2);
            switch (strPart2.Length) {
                case 0:
                    strPart2 = "00";
                    break;
                case 1:
                    strPart2 += "0";
                    break;
            }

            strPart1 = strPart1 + ":" + strPart2;
            if (DateTime.TryParse(strPart1, out var dtTime)) {
                timeBox.Text = dtTime.ToString("HH:mm");
            } else {
                HIPAAMessageBox.ShowWarning("The Admission Time should be in the format 'hh:mm'", Application.ProductName);
                return false;
            }

            return true;
        }

        private void TxtAdmissionHour_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Cancelling keeps focus in the box until the time parses or is cleared.
            e.Cancel = !CheckTime(txtAdmissionHour);
        }

        private void TxtDischargeHour_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            e.Cancel = !CheckTime(txtDischargeHour);
        }

        private void TxtCLM02_KeyPress(object sender, KeyPressEventArgs e) {
            // Setting Handled drops the keystroke, so only digits, backspace (code 8), '.' and ','
            // reach the box. The next three handlers apply the same filter to the amount boxes.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtPayerEst_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtPatientEst_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtCreditAmt_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        /// <summary>
        /// Fills the principal diagnosis tab from fields 180 to 183. It ends by enabling the
        /// other-diagnosis group only if the loaded data passes validation without messages.
        /// </summary>
        private void LoadDiagnosis() {
            // The ICD-9 radio handler is detached while the code set is set from the record, so
            // setting the radios does not run it. It is reattached afterwards.
            rdICD9.CheckedChanged -= RdICD9_CheckedChanged;
            // A qualifier of "ABK" in value 3 of field 180 selects ICD-10. Any other value,
            // including empty, selects ICD-9.
            if (ClaimEntry.ItemClaim.Value(180, 3).StringValue == "ABK") {
                rdICD10.Checked = true;
                SwapIcdCodes(false);
            } else {
                rdICD9.Checked = true;
                SwapIcdCodes(false);
            }
            rdICD9.CheckedChanged += RdICD9_CheckedChanged;

            txtPriDiag.Text = ClaimEntry.ItemClaim.Value(180, 1).StringValue;
            lblPriDiagDesc.Visible = ClaimEntryUtils.DiagnosisDescription(txtPriDiag, ClaimEntry.ItemClaim.Value(180, 3).StringValue, txtPriDiagDesc);
            StringFunc.FindIndex(cmbPriDiagIndicator, ClaimEntry.ItemClaim.Value(180, 2).StringValue);

            // Value 1 of field 181 holds the admitting diagnosis, as code and qualifier subvalues.
            // Values 2 and up hold the reasons for visit.
            txtAdmDiag.Text = ClaimEntry.ItemClaim.SubValue(181, 1, 1).StringValue;
            ClaimEntryUtils.DiagnosisDescription(txtAdmDiag, ClaimEntry.ItemClaim.SubValue(181, 1, 2).StringValue, txtAdmDiagDesc);

            // 5010 claims show reasons for visit and E-codes as lists. Older claims show one
            // E-code box, filled from the first value of field 182.
            if (ClaimEntry.ClaimIs5010) {
                LoadLstReasonForVisit();
                LoadLstECodes();
            } else {
                txtEcode4010.Text = ClaimEntry.ItemClaim.SubValue(182, 1, 1).StringValue;
                ClaimEntryUtils.DiagnosisDescription(txtEcode4010, ClaimEntry.ItemClaim.SubValue(182, 1, 3).StringValue, txtEcodeDesc4010);
            }

            txtDiagDrg.Text = ClaimEntry.ItemClaim.Field(183).StringValue;
            ClaimEntryUtils.DiagnosisDescription(txtDiagDrg, "DRG", txtDiagDrgCode);
            EnableOtherDiag(ValidateDiag(false));
        }

        /// <summary>
        /// Checks run in order: delimiters in the group's text boxes, then trimming, then the
        /// indicator combo, then the required principal diagnosis. Passing false suppresses the
        /// messages, which LoadDiagnosis uses to test the data quietly.
        /// </summary>
        private bool ValidateDiag(bool showMessageWithWarning) {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPrincipalDiagnosis, showMessageWithWarning)) {
                return false;
            }
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPrincipalDiagnosis);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbPriDiagIndicator, showMessageWithWarning)) {
                return false;
            } else if (txtPriDiag.Text == "") {
                if (showMessageWithWarning) {
                    return FieldsMessageBox.Show("Principal Diagnosis is required." + Environment.NewLine, "Claim") == DialogResult.Cancel;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// After a successful save, the other-diagnosis group is enabled, which also reloads its
        /// list.
        /// </summary>
        public bool SaveDiag() {
            if (!ValidateDiag(true)) {
                tabCntrlClaim.SelectTab(1);
                tabCntrlDiagnosis.SelectTab(0);
                EntryCtrlUtil.SetFocus(tabCntrlDiagnosis);
                return false;
            }

            ClaimEntry.ItemClaim.Value(180, 1).StringValue = txtPriDiag.Text;
            ClaimEntry.ItemClaim.Value(180, 2).StringValue = StringFunc.GetCode(cmbPriDiagIndicator);
            // The qualifiers follow the selected code set: "ABK"/"BK" for the principal diagnosis,
            // "ABJ"/"BJ" for the admitting diagnosis and "ABN"/"BN" for the 4010 E-code.
            // LoadDiagnosis reads "ABK" back to choose the radio button.
            ClaimEntry.ItemClaim.Value(180, 3).StringValue = rdICD10.Checked ? "ABK" : "BK";
            ClaimEntry.ItemClaim.SubValue(181, 1, 1).StringValue = txtAdmDiag.Text;
            ClaimEntry.ItemClaim.SubValue(181, 1, 2).StringValue = rdICD10.Checked ? "ABJ" : "BJ";
            // In 5010 claims, field 182 belongs to the E-code list and is written only by its own
            // Add/Save button.
            if (!ClaimEntry.ClaimIs5010) {
                ClaimEntry.ItemClaim.SubValue(182, 1, 1).StringValue = txtEcode4010.Text;
                ClaimEntry.ItemClaim.SubValue(182, 1, 3).StringValue = rdICD10.Checked ? "ABN" : "BN";
            }
            ClaimEntry.ItemClaim.Field(183).StringValue = txtDiagDrg.Text;
            EnableOtherDiag(true);
            return true;
        }

        private void BtnPrinDiagSave_Click(object sender, EventArgs e) {
            SaveDiag();
        }

        private void BtnPrinDiagClear_Click(object sender, EventArgs e) {
            ClearPrincipalDiagnosis();
        }

        /// <summary>
        /// Clears controls and disables the other-diagnosis group, which empties its list. The
        /// E-code list is cleared only for 5010 claims.
        /// </summary>
        private void ClearPrincipalDiagnosis() {
            txtPriDiag.Text = "";
            cmbPriDiagIndicator.SelectedIndex = -1;
            txtPriDiagDesc.Text = "";
            txtAdmDiag.Text = "";
            txtAdmDiagDesc.Text = "";
            txtEcode4010.Text = "";
            txtEcodeDesc4010.Text = "";
            txtDiagDrg.Text = "";
            txtDiagDrgCode.Text = "";
            EnableOtherDiag(false);
            ClearReasonForVisit();
            if (ClaimEntry.ClaimIs5010) {
                ClearECodes();
            }
        }

        private void TxtPriDiag_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // The description lookup uses the qualifier of the selected code set, and its result
            // decides whether the description label is shown.
            lblPriDiagDesc.Visible = rdICD10.Checked ? ClaimEntryUtils.DiagnosisDescription(txtPriDiag, "ABK", txtPriDiagDesc) : ClaimEntryUtils.DiagnosisDescription(txtPriDiag, "BK", txtPriDiagDesc);
        }

        private void TxtAdmDiag_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (rdICD10.Checked) {
                ClaimEntryUtils.DiagnosisDescription(txtAdmDiag, "ABJ", txtAdmDiagDesc);
            } else {
                ClaimEntryUtils.DiagnosisDescription(txtAdmDiag, "BJ", txtAdmDiagDesc);
            }
        }

        private void TxtEcode4010_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (txtEcode4010.Visible) {
                ClaimEntryUtils.DiagnosisDescription(txtEcode4010, "BN", txtEcodeDesc4010);
            }
        }

        private void TxtDiagDrg_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Pads the DRG to three characters, so "12" becomes "012" and an empty box becomes
            // "000", before the lookup.
            if (txtDiagDrg.Text.Length < 3) {
                txtDiagDrg.Text = txtDiagDrg.Text.PadLeft(3, '0');
            }
            ClaimEntryUtils.DiagnosisDescription(txtDiagDrg, "DRG", txtDiagDrgCode);
        }

        /// <summary>
        /// The item's tag is its value position in field 181. Storing it switches the button to
        /// edit mode.
        /// </summary>
        private void LstReasonForVisit_DoubleClick(object sender, EventArgs e) {
            if (lstReasonForVisit.SelectedItems.Count == 0)
                return;
            _selectIndexRfv = (int)lstReasonForVisit.SelectedItems[0].Tag;
            txtReasonForVisit.Text = lstReasonForVisit.SelectedItems[0].SubItems[0].Text;
            btnRFVSave.Text = "Save";
        }

        private void ClearReasonForVisitControls() {
            txtReasonForVisit.Text = "";
            btnRFVSave.Text = "Add";
            _selectIndexRfv = 0;
        }

        private void ClearReasonForVisit() {
            ClearReasonForVisitControls();
            lstReasonForVisit.Items.Clear();
        }

        private void BtnRFVSave_Click(object sender, EventArgs e) {
            // The three-item limit applies only when adding. Editing an existing reason is allowed
            // even when three are present.
            if (lstReasonForVisit.Items.Count >= 3 && _selectIndexRfv == 0) {
                HIPAAMessageBox.ShowWarning("Reason For Visit can be repeated only 3 times.", "");
            }
            else if (txtReasonForVisit.Text == "") {
                HIPAAMessageBox.ShowWarning("Reason For Visit Code is required", Application.ProductName);
            }
            else {
                // New reasons start at value 2 at the earliest, because value 1 is kept for the
                // admitting diagnosis. With only an admitting diagnosis (count 1), or an empty
                // field (count 0), a new reason goes to value 2.
                int newCurrentField = _selectIndexRfv == 0 ? Math.Max(ClaimEntry.ItemClaim.Field(181).count + 1, 2) : _selectIndexRfv;
                ClaimEntry.ItemClaim.SubValue(181, newCurrentField, 1).StringValue = txtReasonForVisit.Text;
                // The qualifier length records the code set: "APR" (ICD-10) or "PR" (ICD-9).
                // LoadLstReasonForVisit reads it back by checking whether the length is greater
                // than 2.
                ClaimEntry.ItemClaim.SubValue(181, newCurrentField, 2).StringValue = rdICD10.Checked ? "APR" : "PR";
                ClearReasonForVisitControls();
                LoadLstReasonForVisit();
            }
        }

        private void BtnRFVDelete_Click(object sender, EventArgs e) {
            if (lstReasonForVisit.SelectedItems.Count == 0)
                return;
            _selectIndexRfv = (int)lstReasonForVisit.SelectedItems[0].Tag;
            // The tag is the value position in field 181. Deleting it shifts later reasons down
            // one slot, so the list is reloaded to give the remaining items their new tags.
            ClaimEntry.ItemClaim.Value(181, _selectIndexRfv).Del();
            lstReasonForVisit.SelectedItems[0].Remove();
            ClearReasonForVisitControls();
            LoadLstReasonForVisit();
        }

        private void TxtReasonForVisit_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            ClaimEntryUtils.FormatDiagnosis(txtReasonForVisit);
        }

        /// <summary>
        /// Rebuilds the list from values 2 onward of field 181. Each item's tag stores its value
        /// position for editing and deleting.
        /// </summary>
        private void LoadLstReasonForVisit() {
            lstReasonForVisit.Items.Clear();
            for (int currentRfvField = 2; currentRfvField <= ClaimEntry.ItemClaim.Field(181).count; currentRfvField++) {
                string rfv = ClaimEntry.ItemClaim.SubValue(181, currentRfvField, 1).StringValue;
                ListViewItem item = lstReasonForVisit.Items.Add(rfv);
                item.Tag = currentRfvField;
                // A qualifier longer than two characters, such as "APR", is looked up as ICD-10; a
                // shorter one is looked up as ICD-9.
                var codeSet = ClaimEntry.ItemClaim.SubValue(181, currentRfvField, 2).StringValue.Length > 2 ? "ICD10" : "ICD9";
                item.SubItems.Add(DictionariesWithCodeSets.RefLookUpInDict(rfv, codeSet, DictionariesEntry.Diagnosis, true));
            }
        }

        private void TxtECode_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            lblECodeDesc.Visible = ClaimEntryUtils.DiagnosisDescription(txtECode, StringFunc.GetCode(cmbECodeIndicator), txtECodeDesc);
        }

        private void LstECodes_DoubleClick(object sender, EventArgs e) {
            if (lstECodes.SelectedItems.Count == 0)
                return;
            // E-code positions are not stored on the items. The list index plus one is the value
            // position, because LoadLstECodes adds values in order starting from 1.
            _selectIndexECode = lstECodes.SelectedItems[0].Index + 1;
            btnECodeSave.Text = "Save";
            txtECode.Text = lstECodes.SelectedItems[0].SubItems[0].Text;
            // The third column holds the indicator that LoadLstECodes read from subvalue 2. It is
            // used both as the lookup qualifier and to reselect the combo.
            lblECodeDesc.Visible = ClaimEntryUtils.DiagnosisDescription(txtECode, lstECodes.SelectedItems[0].SubItems[2].Text, txtECodeDesc);
            StringFunc.FindIndex(cmbECodeIndicator, lstECodes.SelectedItems[0].SubItems[2].Text);
        }

        private void BtnECodeSave_Click(object sender, EventArgs e) {
            // The twelve-item limit applies only when adding, that is, when _selectIndexECode is
            // 0.
            if (lstECodes.Items.Count >= 12 && _selectIndexECode == 0) {
                HIPAAMessageBox.ShowWarning("E-Codes can be repeated only 12 times.", "");
            }
            else {
                if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbECodeIndicator, true)) {
                    return;
                }
                if (txtECode.Text == "") {
                    HIPAAMessageBox.ShowWarning("E-Code is required", Application.ProductName);
                }
                else {
                    // In add mode, the E-code is appended at count + 1. In edit mode, the value at
                    // the stored position is overwritten.
                    int currentIndex = _selectIndexECode == 0 ? ClaimEntry.ItemClaim.Field(182).count + 1 : _selectIndexECode;
                    ClaimEntry.ItemClaim.SubValue(182, currentIndex, 1).StringValue = txtECode.Text;
                    ClaimEntry.ItemClaim.SubValue(182, currentIndex, 2).StringValue = StringFunc.GetCode(cmbECodeIndicator);
                    // E-codes are saved with the qualifier of the selected code set, "ABN" or
                    // "BN".
                    ClaimEntry.ItemClaim.SubValue(182, currentIndex, 3).StringValue = rdICD10.Checked ? "ABN" : "BN";
                    ClearECodeControls();
                    LoadLstECodes();
                }
            }
        }

        /// <summary>
        /// Each value of field 182 produces columns for the code, its description and the
        /// indicator. The code set for the description comes from the length of the subvalue 3
        /// qualifier.
        /// </summary>
        private void LoadLstECodes() {
            lstECodes.Items.Clear();
            for (int currentEcodeField = 1; currentEcodeField <= ClaimEntry.ItemClaim.Field(182).count; currentEcodeField++) {
                string eCode = ClaimEntry.ItemClaim.SubValue(182, currentEcodeField, 1).StringValue;
                ListViewItem item = lstECodes.Items.Add(eCode);
                var codeSet = ClaimEntry.ItemClaim.SubValue(182, currentEcodeField, 3).StringValue.Length > 2 ? "ICD10" : "ICD9";
                item.SubItems.Add(DictionariesWithCodeSets.RefLookUpInDict(eCode, codeSet, DictionariesEntry.Diagnosis, true));
                item.SubItems.Add(ClaimEntry.ItemClaim.SubValue(182, currentEcodeField, 2).StringValue);
            }
        }

        /// <summary>
        /// Deletes at list index plus one. The list is not reloaded, because removing the item
        /// shifts the later list indexes the same way deleting the value shifts the later
        /// positions.
        /// </summary>
        private void BtnECodeDelete_Click(object sender, EventArgs e) {
            if (lstECodes.SelectedItems.Count == 0)
                return;
            _selectIndexECode = lstECodes.SelectedItems[0].Index + 1;
            lstECodes.SelectedItems[0].Remove();
            ClaimEntry.ItemClaim.Value(182, _selectIndexECode).Del();
            ClearECodeControls();
        }

        private void ClearECodeControls() {
            txtECode.Text = "";
            txtECodeDesc.Text = "";
            lblECodeDesc.Visible = false;
            txtECodeDesc.Visible = false;
            cmbECodeIndicator.SelectedIndex = -1;
            btnECodeSave.Text = "Add";
            lstECodes.SelectedItems.Clear();
            // Zero returns the button to add mode.
            _selectIndexECode = 0;
        }

        private void ClearECodes() {
            lstECodes.Items.Clear();
            ClearECodeControls();
        }

        /// <summary>
        /// Enabling reloads the other-diagnosis list from the record. Disabling clears its controls
        /// and list, but the record is left unchanged.
        /// </summary>
        private void EnableOtherDiag(bool enable) {
            grpOtherDiagnosis.Enabled = enable;
            if (enable) {
                LoadLsViewDiagOther();
            }
            else {
                ClearOtherDiagControls();
                lstDiagOther.Items.Clear();
            }
        }
    }
}
