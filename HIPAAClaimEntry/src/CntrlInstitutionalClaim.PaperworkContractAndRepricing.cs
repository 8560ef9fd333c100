/*
 * Handles three sections of the institutional claim's non-UB tabs: paperwork (PWK) entries shown
 * in a list, and the CN1 and HCP groups, each edited in fixed controls. Load methods copy values
 * from ItemClaim fields 128, 138 and 142 into the controls. Save methods validate the controls and
 * write them back. When validation fails, they move focus to the page that failed and return
 * false, so callers can cancel navigation. A section whose controls are all empty, or whose tab
 * page is not present in tabCntrlNonUB, is saved by blanking its whole field. PWK rows are edited
 * through _selectIndexPWK, which is 0 in add mode and the one-based row number while a row is
 * being edited.
 */
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAABase.Messages;
using System;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace HIPAAClaimEntry
{
    internal partial class CntrlInstitutionalClaim
    {
        #region PWK Controls events

        /// <summary>
        /// Clear the PWK controls
        /// </summary>
        private void ClearPWKControls()
        {
            // A _selectIndexPWK of 0 together with the "Add" caption marks add mode;
            // LstPWK_DoubleClick switches to edit mode by setting a one-based index and the "Save"
            // caption.
            cmbPWKReport.SelectedIndex = -1;
            cmbPWKTrans.SelectedIndex = -1;
            txtPWKControlNo.Text = "";

            btnPWKSave.Text = "Add";
            _selectIndexPWK = 0;
        }

        /// <summary>
        /// Clear the PWK controls and the PWK list
        /// </summary>
        private void ClearPWK()
        {
            ClearPWKControls();
            lstPWK.Items.Clear();
        }

        /// <summary>
        /// Rebuilds the PWK list from scratch, one row per repetition of field 128. Each row shows
        /// the descriptions of sub-values 1 and 2, looked up in the report and transmission combo
        /// boxes, and the raw sub-value 6 as the control number. Repetitions are one-based, so with
        /// a count of 3 the loop reads repetitions 1, 2 and 3; a count of 0 leaves the list empty.
        /// </summary>
        public void LoadListPWK()
        {
            // Clearing first also returns any row being edited to add mode, since the row
            // positions are about to be rebuilt.
            ClearPWK();
            for (var i = 1; i <= ClaimEntry.ItemClaim.Field(128).count; i++)
            {
                var item = lstPWK.Items.Add(ClaimEntryUtils.GetDescription(cmbPWKReport, ClaimEntry.ItemClaim.SubValue(128, i, 1).StringValue));
                item.SubItems.Add(ClaimEntryUtils.GetDescription(cmbPWKTrans, ClaimEntry.ItemClaim.SubValue(128, i, 2).StringValue));
                item.SubItems.Add(ClaimEntry.ItemClaim.SubValue(128, i, 6).StringValue);
            }
        }

        private void BtnPWKDelete_Click(object sender, EventArgs e)
        {
            // List rows are zero-based and field repetitions one-based, so the first row deletes
            // repetition 1; the list is then reloaded so the remaining rows show their new
            // positions.
            ClaimEntry.ItemClaim.Value(128, lstPWK.SelectedItems[0].Index + 1).Del();
            ClearPWKControls();
            LoadListPWK();
        }

        private void LstPWK_DoubleClick(object sender, EventArgs e)
        {
            if (lstPWK.SelectedItems.Count == 0)
                return;

            var item = lstPWK.SelectedItems[0];
            // Stored one-based to match the field repetition, so it is never 0 while a row is
            // being edited.
            _selectIndexPWK = item.Index + 1;

            // The combo boxes are set by the description text that LoadListPWK put into the row,
            // not by code.
            cmbPWKReport.Text = item.SubItems[0].Text;
            cmbPWKTrans.Text = item.SubItems[1].Text;
            txtPWKControlNo.Text = item.SubItems[2].Text;
            btnPWKSave.Text = "Save";
        }

        private void CmbPWKTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPWKTrans.SelectedIndex != -1)
            {
                // Any transmission code other than "AA" makes the control number required; "AA" or
                // no selection leaves it situational.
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
            }
            else
            {
                txtPWKControlNo.BackColor = ClaimEntry.ColorSituational;
                starPWKControlNo.Visible = false;
            }
        }

#endregion

        #region CN1 Controls events

        private void LoadCN1()
        {
            // CN1 is loaded only for claims flagged ClaimIs5010; otherwise the controls are left
            // as they are.
            if (!ClaimEntry.ClaimIs5010)
                return;

            // Selects the combo entry whose code matches stored element 1; elements 2 to 6 are
            // plain text.
            StringFunc.FindIndex(cmbCN1_1, ClaimEntry.ItemClaim.Value(138, 1).StringValue);

            txtCN1_2.Text = ClaimEntry.ItemClaim.Value(138, 2).StringValue;
            txtCN1_3.Text = ClaimEntry.ItemClaim.Value(138, 3).StringValue;
            txtCN1_4.Text = ClaimEntry.ItemClaim.Value(138, 4).StringValue;
            txtCN1_5.Text = ClaimEntry.ItemClaim.Value(138, 5).StringValue;
            txtCN1_6.Text = ClaimEntry.ItemClaim.Value(138, 6).StringValue;
        }

        #region CN1 Button events

        private void BtnCN1Save_Click(object eventSender, EventArgs eventArgs)
        {
            SaveCN1();
        }

        /// <summary>
        /// Save the information from the form CN1
        /// </summary>
        /// <returns>true if is saved correctly</returns>
        private bool SaveCN1()
        {
            // For non-5010 claims nothing is written and success is reported, so this section
            // never blocks navigation.
            if (!ClaimEntry.ClaimIs5010)
                return true;

            // An all-empty section, or one whose PWK page is not present in tabCntrlNonUB, removes
            // the whole field 138 rather than storing empty elements.
            if (CN1IsCleared() || !tabCntrlNonUB.TabPages.Contains(tabPagePWK))
            {
                ClaimEntry.ItemClaim.Field(138).StringValue = "";
                return true;
            }

            if (!ValidateCN1())
            {
                // Brings the user to the CN1 controls on the PWK page before returning false, so a
                // caller that cancels navigation leaves the user where the error is.
                tabCntrlClaim.SelectTab(tabCntrlClaim_NonUB);
                tabCntrlNonUB.SelectTab(tabPagePWK);
                EntryCtrlUtil.SetFocus(tabCntrlNonUB);
                return false;
            }

            // Element 1 stores the combo's code, not its description, which is what FindIndex in
            // LoadCN1 matches on.
            ClaimEntry.ItemClaim.Value(138, 1).StringValue = StringFunc.GetCode(cmbCN1_1);
            ClaimEntry.ItemClaim.Value(138, 2).StringValue = txtCN1_2.Text;
            ClaimEntry.ItemClaim.Value(138, 3).StringValue = txtCN1_3.Text;
            ClaimEntry.ItemClaim.Value(138, 4).StringValue = txtCN1_4.Text;
            ClaimEntry.ItemClaim.Value(138, 5).StringValue = txtCN1_5.Text;
            ClaimEntry.ItemClaim.Value(138, 6).StringValue = txtCN1_6.Text;

            return true;
        }

        private bool ValidateCN1()
        {
            // A true result from the delimiter check ends validation at once with false.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpContactInformation, true))
                return false;

            // Trimming happens before the checks below, so a box holding only spaces is treated as
            // empty.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpContactInformation);

            var sError = string.Empty;

            if (cmbCN1_1.SelectedIndex == -1)
            {
                sError = "Contact Type is required" + Environment.NewLine;
            }
            

            double temp;
            // A percentage must parse as a double between 0 and 100 inclusive. For example, "100"
            // passes, "100.5" gets the invalid warning, and "1.2.3" gets the numeric warning.
            if(txtCN1_3.Text != "")
            {
                if (!double.TryParse(txtCN1_3.Text, out temp))
                {
                    sError += "Contract Percentage must be numeric" + Environment.NewLine;
                }
                else if (temp > 100 || temp < 0)
                {
                    sError += "Contract Percentage is invalid" + Environment.NewLine;
                }
            }

            if (txtCN1_5.Text != "")
            {
                if (!double.TryParse(txtCN1_5.Text, out temp))
                {
                    sError += "Terms Discount Percentage must be numeric" + Environment.NewLine;
                }
                else if (temp > 100 || temp < 0)
                {
                    sError += "Terms Discount Percentage is invalid" + Environment.NewLine;
                }
            }

            if (string.IsNullOrEmpty(sError))
                return true;

            HIPAAMessageBox.ShowWarning(sError, Application.ProductName);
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

        private bool CN1IsCleared()
        {
            // True only when every CN1 control is empty; SaveCN1 then drops the field instead of
            // validating.
            return  cmbCN1_1.SelectedIndex == -1 &&
                    txtCN1_2.Text == "" &&
                    txtCN1_3.Text == "" &&
                    txtCN1_4.Text == "" &&
                    txtCN1_5.Text == "" &&
                    txtCN1_6.Text == "";
        }

        #endregion

        

        #region CN1 Keypress events

        private void TxtCN1_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits, key code 8, '.' and ','; any other typed character is
            // marked handled and never reaches the text box.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtCN1_3_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtCN1_5_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        #endregion

#endregion

        #region HCP Controls events

        /// <summary>
        /// Unlike LoadCN1, this runs for every claim version. Element 9 has no control of its own:
        /// SaveHCP derives it from whether element 10 has text.
        /// </summary>
        private void LoadHCP()
        {

            StringFunc.FindIndex(cmbHCP01, ClaimEntry.ItemClaim.Value(142, 1).StringValue);

            txtHCP02.Text = ClaimEntry.ItemClaim.Value(142, 2).StringValue;
            txtHCP03.Text = ClaimEntry.ItemClaim.Value(142, 3).StringValue;
            txtHCP04.Text = ClaimEntry.ItemClaim.Value(142, 4).StringValue;
            txtHCP05.Text = ClaimEntry.ItemClaim.Value(142, 5).StringValue;
            txtHCP06.Text = ClaimEntry.ItemClaim.Value(142, 6).StringValue;
            txtHCP07.Text = ClaimEntry.ItemClaim.Value(142, 7).StringValue;
            txtHCP08.Text = ClaimEntry.ItemClaim.Value(142, 8).StringValue;
            txtHCP10.Text = ClaimEntry.ItemClaim.Value(142, 10).StringValue;
            StringFunc.FindIndex(cmbHCP11, ClaimEntry.ItemClaim.Value(142, 11).StringValue);
            txtHCP12.Text = ClaimEntry.ItemClaim.Value(142, 12).StringValue;
            StringFunc.FindIndex(cmbHCP13, ClaimEntry.ItemClaim.Value(142, 13).StringValue);
            StringFunc.FindIndex(cmbHCP14, ClaimEntry.ItemClaim.Value(142, 14).StringValue);
            StringFunc.FindIndex(cmbHCP15, ClaimEntry.ItemClaim.Value(142, 15).StringValue);
        }

        #region HCP Button events

        private void BtnHCPSave_Click(object sender, EventArgs e)
        {
            SaveHCP();
        }

        /// <summary>
        /// Save the information from the form HCP
        /// </summary>
        /// <returns>true if is saved correctly</returns>
        private bool SaveHCP()
        {
            // Same rule as CN1: an all-empty section, or a missing repricing page, blanks field
            // 142 and counts as success.
            if (HCPIsCleared() || !tabCntrlNonUB.TabPages.Contains(tabPageRepricing))
            {
                ClaimEntry.ItemClaim.Field(142).StringValue = "";
                return true;
            }

            if (!ValidateHCP())
            {
                // Moves the user to the repricing page before returning false, so cancelled
                // navigation leaves them at the error.
                tabCntrlClaim.SelectTab(tabCntrlClaim_NonUB);
                tabCntrlNonUB.SelectTab(tabPageRepricing);
                EntryCtrlUtil.SetFocus(tabCntrlNonUB);
                return false;
            }

            // The field is blanked before writing so that elements 9 to 12, which are written only
            // conditionally below, cannot keep values from an earlier save.
            ClaimEntry.ItemClaim.Field(142).StringValue = "";
            ClaimEntry.ItemClaim.Value(142, 1).StringValue = StringFunc.GetCode(cmbHCP01);
            ClaimEntry.ItemClaim.Value(142, 2).StringValue = txtHCP02.Text;
            ClaimEntry.ItemClaim.Value(142, 3).StringValue = txtHCP03.Text;
            ClaimEntry.ItemClaim.Value(142, 4).StringValue = txtHCP04.Text;
            ClaimEntry.ItemClaim.Value(142, 5).StringValue = txtHCP05.Text;
            ClaimEntry.ItemClaim.Value(142, 6).StringValue = txtHCP06.Text;
            ClaimEntry.ItemClaim.Value(142, 7).StringValue = txtHCP07.Text;
            ClaimEntry.ItemClaim.Value(142, 8).StringValue = txtHCP08.Text;

            // Element 9 gets the fixed qualifier "HC" only when element 10 has a value; with
            // txtHCP10 empty, both stay blank after the reset above.
            if (txtHCP10.Text != "")
            {
                ClaimEntry.ItemClaim.Value(142, 9).StringValue = "HC";
                ClaimEntry.ItemClaim.Value(142, 10).StringValue = txtHCP10.Text;
            }
            
            // The unit type in element 11 is stored only together with a quantity in element 12,
            // so a unit type chosen without a quantity is dropped.
            if(txtHCP12.Text != "")
            {
                ClaimEntry.ItemClaim.Value(142, 11).StringValue = StringFunc.GetCode(cmbHCP11);
                ClaimEntry.ItemClaim.Value(142, 12).StringValue = txtHCP12.Text;
            }

            // Elements 13 to 15 are written from their combos on every save, selected or not.
            ClaimEntry.ItemClaim.Value(142, 13).StringValue = StringFunc.GetCode(cmbHCP13);
            ClaimEntry.ItemClaim.Value(142, 14).StringValue = StringFunc.GetCode(cmbHCP14);
            ClaimEntry.ItemClaim.Value(142, 15).StringValue = StringFunc.GetCode(cmbHCP15);

            return true;
        }

        private bool HCPIsCleared()
        {
            // True only when every HCP control is empty, which lets SaveHCP remove the field
            // instead of validating it.
            return cmbHCP01.SelectedIndex == -1        &&
                    txtHCP02.Text == ""                 &&
                    txtHCP03.Text == ""                 &&
                    txtHCP04.Text == ""                 &&
                    txtHCP05.Text == ""                 &&
                    txtHCP06.Text == ""                 &&
                    txtHCP07.Text == ""                 &&
                    txtHCP08.Text == ""                 &&
                    txtHCP10.Text == ""                 &&
                    cmbHCP11.SelectedIndex == -1        &&
                    txtHCP12.Text == ""                 &&
                    cmbHCP13.SelectedIndex == -1        &&
                    cmbHCP14.SelectedIndex == -1        &&
                    cmbHCP15.SelectedIndex == -1;
        }

        private void BtnHCPClear_Click(object sender, EventArgs e)
        {
            ClearHCP();
        }

        private void ClearHCP()
        {

            cmbHCP01.SelectedIndex = -1;
            txtHCP02.Text = "";
            txtHCP03.Text = "";
            txtHCP04.Text = "";
            txtHCP05.Text = "";
            txtHCP06.Text = "";
            txtHCP07.Text = "";
            txtHCP08.Text = "";
            txtHCP10.Text = "";
            cmbHCP11.SelectedIndex = -1;
            txtHCP12.Text = "";
            cmbHCP13.SelectedIndex = -1;
            cmbHCP14.SelectedIndex = -1;
            cmbHCP15.SelectedIndex = -1;
        }

        private bool ValidateHCP()
        {
            // The delimiter check runs before trimming and the combo check after it; a true result
            // from either ends validation with false before the required-field checks.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpRepricing, true))
                return false;

            EntryCtrlUtil.TrimSpacesInTextBoxes(grpRepricing);

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpRepricing, true))
                return false;

            // Pricing Methodology and Allowed Amount are always required, and the unit type only
            // when txtHCP12 holds a quantity. All failures are gathered into one warning.
            string sError = string.Empty;
            if(cmbHCP01.SelectedIndex == -1)
            {
                sError = "The 'Pricing Methodology' is required" + Environment.NewLine;
            }

            if (txtHCP02.Text == "")
            {
                sError += "The 'Allowed Amount' is required";
            }

            if (txtHCP12.Text != "" && cmbHCP11.SelectedIndex == -1)
            {
                sError += "The 'Approved Service Unit Type' is required";
            }

            if (string.IsNullOrEmpty(sError))
                return true;

            HIPAAMessageBox.ShowWarning(sError, "");
            return false;
        }

        #endregion

        #region HCP Keypress events

        private void TxtHCP02_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the CN1 boxes: digits, key code 8, '.' and ',' only, here applied
            // to the HCP numeric boxes.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtHCP03_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtHCP07_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtHCP05_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtHCP12_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        #endregion

        #endregion
    }
}
