/*
 * Edits the other-insured entries of the claim in ClaimEntry.ItemClaim, where each entry sits at a
 * value index of 2 or higher and _selectedIndex names the entry shown, or -1 for a new one.
 * LoadLstView lists the entries, and picking a row maps it to a claim index, after which
 * LoadHeader fills every tab from that index. The MOA tab reads sub-values of field 145, and the
 * MIA tab, used only for institutional claims, reads and writes field 146, with its amounts edited
 * through lstMiaAmt and the label-to-position map _miaAmtDict, which SetMiaAmtList must build
 * before LoadMIA or SaveMIA run. CanCloseControl saves the tabs in a fixed order and stops at the
 * first refusal, while payer and subscriber lookups remember the last text searched so repeated
 * events do not query again.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using CodeSets;

using HIPAAUtilities;

using HIPAABase;
using HIPAABase.Messages;
using System.Text.RegularExpressions;
using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry
{
    internal partial class CntrlOtherInsured : UserControl, IClaimControl
    {
        #region Other Insured MOA tab functions

        /// <summary>
        /// Refreshes the remark-code description after the MOA07 code box loses focus, so a typed
        /// code shows its meaning.
        /// </summary>
        private void TxtMOA07_Leave(object sender, System.EventArgs e)
        {
            ClaimEntryUtils.FillDescription(txtMOA7desc, txtMOA07.Text, DictionariesEntry.RemarkCodes);
        }

        /// <summary>
        /// Copies MOA sub-values 1 to 9 of field 145 for the selected entry into the text boxes,
        /// and looks up a remark-code description for codes 3 to 7.
        /// </summary>
        private void LoadMOA()
        {
            txtMOA01.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 1).StringValue;
            txtMOA02.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 2).StringValue;
            txtMOA03.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 3).StringValue;
            ClaimEntryUtils.FillDescription(txtMOA3desc, txtMOA03.Text, DictionariesEntry.RemarkCodes);
            txtMOA04.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 4).StringValue;
            ClaimEntryUtils.FillDescription(txtMOA4desc, txtMOA04.Text, DictionariesEntry.RemarkCodes);
            txtMOA05.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 5).StringValue;
            ClaimEntryUtils.FillDescription(txtMOA5desc, txtMOA05.Text, DictionariesEntry.RemarkCodes);
            txtMOA06.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 6).StringValue;
            ClaimEntryUtils.FillDescription(txtMOA6desc, txtMOA06.Text, DictionariesEntry.RemarkCodes);
            txtMOA07.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 7).StringValue;
            ClaimEntryUtils.FillDescription(txtMOA7desc, txtMOA07.Text, DictionariesEntry.RemarkCodes);
            // Sub-value 8 is not read for dental claims, so txtMOA08 keeps whatever text it
            // already had.
            if (ClaimEntry.ClaimType != ClaimTypes.Dental)
            {
                txtMOA08.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 8).StringValue;
            }
            txtMOA09.Text = ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 9).StringValue;
        }

        private void BtnChooseMOA03_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMOA03, txtMOA3desc);
        }

        private void BtnChooseMOA04_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMOA04, txtMOA4desc);
        }

        private void BtnChooseMOA05_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMOA05, txtMOA5desc);
        }

        private void BtnChooseMOA06_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMOA06, txtMOA6desc);
        }

        private void BtnChooseMOA07_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMOA07, txtMOA7desc);
        }

        /// <summary>
        /// Opens the RemarkCodes picker and, on OK, writes the chosen code and description into the
        /// given pair of boxes and makes the description visible. Cancel leaves both boxes
        /// unchanged, and any exception is logged and shown instead of being thrown.
        /// </summary>
        private void ChooseMoaMiaCode(TextBox code, TextBox descr)
        {
            try
            {
                using (FrmProviderCodes frmCodes = new FrmProviderCodes("RemarkCodes"))
                {
                    if (frmCodes.ShowDialog() == DialogResult.OK)
                    {
                        code.Text = frmCodes.Code;
                        descr.Text = frmCodes.Description;
                        descr.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }
        #endregion

        #region MIA tab Miscellaneous Information / Amounts

        /// <summary>
        /// Builds _miaAmtDict, which maps each amount label shown to the user to its sub-value
        /// position in field 146, and fills the amount-type combo from its keys. Positions 5, 15
        /// and 20 to 23 are absent because they have their own boxes, so a label here must never
        /// reuse one of those positions.
        /// </summary>
        private void SetMiaAmtList()
        {
            _miaAmtDict= new Dictionary<string, int>(15)
            {
                { "Claim DRG Amount", 4 },
                { "Claim Disproportionate Share Amount", 6 },
                { "Claim MSP Pass-through Amount", 7 },
                { "Claim PPS Capital Amount", 8 },
                { "PPS-Capital FSP DRG Amount", 9 },
                { "PPS-Capital HSP DRG Amount", 10 },
                { "PPS-Capital DSH DRG Amount", 11 },
                { "Old Capital Amount", 12 },
                { "PPS-Capital IME amount", 13 },
                { "PPS-Operating Hospital Specific DRG Amount", 14 },
                { "PPS-Operating Federal Specific DRG Amount", 16 },
                { "Claim PPS Capital Outlier Amount", 17 },
                { "Claim Indirect Teaching Amount", 18 },
                { "Non-Payable Professional Component Billed Amount", 19 },
                { "PPS-Capital Exception Amount", 24 }
            };
            cmbMiaAmtType.Items.Clear();
            foreach (string key in _miaAmtDict.Keys)
            {
                cmbMiaAmtType.Items.Add(key);
            }
        }

        /// <summary>
        /// Adds a list row for one stored MIA amount. A blank value, or one that does not parse as
        /// a double, adds nothing. For example, a stored "1234.5" becomes the row text "1,234.50"
        /// under a culture that groups with commas, because "N" gives two decimals and group
        /// separators.
        /// </summary>
        private void LoadMiaAmount(int num, string desc)
        {
            string s = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, num).StringValue.Trim();
            if (s == "")
            {
                return;
            }
            double d;
            if (!double.TryParse(s, out d))
            {
                return;
            }
            ListViewItem it = lstMiaAmt.Items.Add(desc);
            it.SubItems.Add(d.ToString("N"));
        }
        /// <summary>
        /// Fills the MIA tab for institutional claims only. It appends amount rows without clearing
        /// lstMiaAmt, so the caller must empty the list first, as LoadHeader does, or rows from the
        /// last entry would stay.
        /// </summary>
        private void LoadMIA()
        {
            if (ClaimEntry.ClaimType != ClaimTypes.Institutional)
            {
                return;
            }

            txtMIA01.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 1).StringValue;
            txtMIA03.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 3).StringValue;
            txtMIA15.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 15).StringValue;
            // Runs one lookup per known amount type, so only the 15 mapped positions ever reach
            // the list.
            foreach (KeyValuePair<string, int> kvd in _miaAmtDict)
            {
                LoadMiaAmount(kvd.Value, kvd.Key);
            }
            txtMIA05.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 5).StringValue;
            ClaimEntryUtils.FillDescription(txtMIA05Desc, txtMIA05.Text, DictionariesEntry.RemarkCodes);
            txtMIA20.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 20).StringValue;
            ClaimEntryUtils.FillDescription(txtMIA20Desc, txtMIA20.Text, DictionariesEntry.RemarkCodes);
            txtMIA21.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 21).StringValue;
            ClaimEntryUtils.FillDescription(txtMIA21Desc, txtMIA21.Text, DictionariesEntry.RemarkCodes);
            txtMIA22.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 22).StringValue;
            ClaimEntryUtils.FillDescription(txtMIA22Desc, txtMIA22.Text, DictionariesEntry.RemarkCodes);
            txtMIA23.Text = ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 23).StringValue;
            ClaimEntryUtils.FillDescription(txtMIA23Desc, txtMIA23.Text, DictionariesEntry.RemarkCodes);
        }

        private void BtnMiaSave_Click(object sender, EventArgs e)
        {
            SaveMIA();
        }

        /// <summary>
        /// Writes the MIA tab back into field 146 and returns whether the caller may go on.
        /// Non-institutional claims pass at once, and a fully cleared tab blanks the whole value.
        /// </summary>
        private bool SaveMIA()
        {
            if (ClaimEntry.ClaimType != ClaimTypes.Institutional)
            {
                return true;
            }
            if (EntryCtrlUtil.ControlIsCleared(tabPageMIA))
            {
                ClaimEntry.ItemClaim.Value(146, _selectedIndex).StringValue = "";
                return true;
            }

            // Sub-value 1 is required. The user is taken to the field, nothing is written, and the
            // method returns true only when the message box returns Cancel.
            if (txtMIA01.Text == "")
            {
                tabCntrlMain.SelectTab(tabPageAdj);
                tabCntrlMOA.SelectTab(tabPageMIA);
                txtMIA01.Focus();
                return FieldsMessageBox.Show("Covered Days or Visits Count is required", "MIA") == DialogResult.Cancel;
            }

            // The whole value is blanked before rewriting, so an amount deleted from the list does
            // not survive from an earlier save.
            ClaimEntry.ItemClaim.Value(146, _selectedIndex).StringValue = "";
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 1).StringValue = txtMIA01.Text;
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 3).StringValue = txtMIA03.Text;
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 15).StringValue = txtMIA15.Text;
            // Each amount is stored as the row text, in the "N" format the list uses. A row whose
            // label is not in _miaAmtDict is skipped.
            foreach (ListViewItem lvi in lstMiaAmt.Items)
            {
                string key = lvi.Text;
                if (_miaAmtDict.ContainsKey(key))
                {
                    ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, _miaAmtDict[key]).StringValue = lvi.SubItems[1].Text;
                }
            }
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 5).StringValue = txtMIA05.Text;
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 20).StringValue = txtMIA20.Text;
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 21).StringValue = txtMIA21.Text;
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 22).StringValue = txtMIA22.Text;
            ClaimEntry.ItemClaim.SubValue(146, _selectedIndex, 23).StringValue = txtMIA23.Text;
            return true;
        }

        private void BtnMiaClear_Click(object sender, EventArgs e)
        {
            ClearMIA();
        }

        /// <summary>
        /// Resets every MIA box, the amount list and the amount editor for institutional claims.
        /// Other claim types are left untouched.
        /// </summary>
        private void ClearMIA()
        {
            if (ClaimEntry.ClaimType != ClaimTypes.Institutional)
            {
                return;
            }
            txtMIA01.Text = "";
            txtMIA03.Text = "";
            txtMIA15.Text = "";
            lstMiaAmt.Items.Clear();
            ClearMiaAmtControls();
            txtMIA05.Text = "";
            txtMIA05Desc.Text = "";
            txtMIA20.Text = "";
            txtMIA20Desc.Text = "";
            txtMIA21.Text = "";
            txtMIA21Desc.Text = "";
            txtMIA22.Text = "";
            txtMIA22Desc.Text = "";
            txtMIA23.Text = "";
            txtMIA23Desc.Text = "";
        }

        /// <summary>
        /// Returns the amount editor to add mode: no type chosen, empty amount, button caption
        /// "Add" and no list selection.
        /// </summary>
        private void ClearMiaAmtControls()
        {
            cmbMiaAmtType.SelectedIndex = -1;
            txtMiaAmt.Text = "";
            btnMiaAmtSave.Text = "Add";
            lstMiaAmt.SelectedItems.Clear();
        }

        /// <summary>
        /// Loads the selected amount row into the editor and switches the button to "Save". The row
        /// stays selected, which BtnMiaAmtSave_Click uses to tell an edit from a duplicate.
        /// </summary>
        private void LstMiaAmt_DoubleClick(object sender, EventArgs e)
        {
            if (lstMiaAmt.SelectedItems.Count == 0)
            {
                return;
            }
            cmbMiaAmtType.Text = lstMiaAmt.SelectedItems[0].Text;
            txtMiaAmt.Text = lstMiaAmt.SelectedItems[0].SubItems[1].Text;
            btnMiaAmtSave.Text = "Save";
        }

        /// <summary>
        /// Adds or updates one amount row, keeping at most one row per amount type. The type must
        /// be chosen and the amount must parse as a double, and the row text is reformatted with
        /// "N".
        /// </summary>
        private void BtnMiaAmtSave_Click(object sender, EventArgs e)
        {
            if (cmbMiaAmtType.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("You need to specify the amount type", "");
                return;
            }
            double d;
            if (!double.TryParse(txtMiaAmt.Text, out d))
            {
                HIPAAMessageBox.ShowWarning("Amount must be a number", "");
                return;
            }
            string s = cmbMiaAmtType.Text.Trim();
            int i = -1;
            // Finds the row that already uses this type. If more than one matched, the last one
            // found would win.
            foreach (ListViewItem lvi in lstMiaAmt.Items)
            {
                if (lvi.Text == s)
                {
                    i = lvi.Index;
                }
            }
            if (i == -1)
            {
                ListViewItem it = lstMiaAmt.Items.Add(s);
                it.SubItems.Add(d.ToString("N"));
            }
            else
            {
                // Updating a row other than the one opened by double-click needs confirmation. For
                // example, with "Claim DRG Amount 100.00" listed and no row selected, choosing
                // that type again with 150 asks first, and Yes makes the row read 150.00.
                if (lstMiaAmt.SelectedItems.Count == 0 || lstMiaAmt.SelectedItems[0].Index != i)
                {
                    if (HIPAAMessageBox.ShowConfirmation("MIA Amounts already contain type " + s + "." + Environment.NewLine +
                        "Do you want to update it with new value?", "Update?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                ListViewItem it = lstMiaAmt.Items[i];
                it.SubItems[1].Text = d.ToString("N");
            }
            ClearMiaAmtControls();
        }

        /// <summary>
        /// Removes the first selected amount row and resets the editor. The change reaches the
        /// claim only when SaveMIA runs.
        /// </summary>
        private void BtnMiaAmtDelete_Click(object sender, EventArgs e)
        {
            if (lstMiaAmt.SelectedItems.Count == 0)
            {
                HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                return;
            }
            lstMiaAmt.Items.Remove(lstMiaAmt.SelectedItems[0]);
            ClearMiaAmtControls();
        }

        private void BtnChooseMIA05_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMIA05, txtMIA05Desc);
        }

        private void BtnChooseMIA20_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMIA20, txtMIA20Desc);
        }

        private void BtnChooseMIA21_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMIA21, txtMIA21Desc);
        }

        private void BtnChooseMIA22_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMIA22, txtMIA22Desc);
        }

        private void BtnChooseMIA23_Click(object sender, EventArgs e)
        {
            ChooseMoaMiaCode(txtMIA23, txtMIA23Desc);
        }

        /// <summary>
        /// Lets only digits, backspace (character 8), '.' and ',' through from the keyboard, so a
        /// minus sign cannot be typed.
        /// </summary>
        private void TxtMIAQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' &&
                e.KeyChar != ',';
        }

        private void TxtMiaAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' &&
                e.KeyChar != ',';
        }

        /// <summary>
        /// An empty box is allowed here, since SaveMIA enforces the requirement. Text that is not a
        /// number shows a warning and keeps focus in the box.
        /// </summary>
        private void TxtMIA01_Validating(object sender, CancelEventArgs e)
        {
            if (txtMIA01.Text == "")
            {
                return;
            }
            double d;
            if (double.TryParse(txtMIA01.Text, out d))
            {
                return;
            }
            HIPAAMessageBox.ShowWarning("Covered Days or Visits Count must be a number", "");
            e.Cancel = true;
        }

        /// <summary>
        /// Same check as TxtMIA01_Validating: empty passes, non-numeric text keeps focus.
        /// </summary>
        private void TxtMIA03_Validating(object sender, CancelEventArgs e)
        {
            if (txtMIA03.Text == "")
            {
                return;
            }
            double d;
            if (double.TryParse(txtMIA03.Text, out d))
            {
                return;
            }
            HIPAAMessageBox.ShowWarning("Lifetime Psychiatric Days Count must be a number", "");
            e.Cancel = true;
        }

        /// <summary>
        /// Same check as TxtMIA01_Validating: empty passes, non-numeric text keeps focus.
        /// </summary>
        private void TxtMIA15_Validating(object sender, CancelEventArgs e)
        {
            if (txtMIA15.Text == "")
            {
                return;
            }
            double d;
            if (double.TryParse(txtMIA15.Text, out d))
            {
                return;
            }
            HIPAAMessageBox.ShowWarning("Cost Report Day Count must be a number", "");
            e.Cancel = true;
        }
        #endregion

        #region Functions common to all tabs

        /// <summary>
        /// Rebuilds LstInsured with one row per claim index from 2 up to the count of field 60.
        /// Each row key is the index as text, so list position 0 stands for claim index 2.
        /// </summary>
        private void LoadLstView()
        {
            LstInsured.Items.Clear();
            for (int i = 2; i <= ClaimEntry.ItemClaim.Field(60).count; i++)
            {
                ListViewItem lvitem;
                lvitem = LstInsured.Items.Add(i.ToString(),
                                ClaimEntry.ItemClaim.Value(61, i).StringValue + " " +
                                ClaimEntry.ItemClaim.Value(60, i).StringValue, "");
                lvitem.SubItems.Add(ClaimEntry.ItemClaim.Value(54, i).StringValue);
                lvitem.SubItems.Add(ClaimEntry.ItemClaim.Value(65, i).StringValue);
                lvitem.SubItems.Add(ClaimEntry.ItemClaim.SubValue(80, i, 2).StringValue + " " +
                                    ClaimEntry.ItemClaim.SubValue(80, i, 1).StringValue);
                lvitem.SubItems.Add(ClaimEntry.ItemClaim.Value(116, i).StringValue);
            }
            // With fewer than two rows the tabs stay usable without a selection, so a first entry
            // can be typed. With two or more rows, a row must be chosen first.
            bool enabled = (LstInsured.Items.Count < 2 || _selectedIndex != -1);
            tabPageOtherInsured.Enabled = enabled;
            tabPageOtherPayer.Enabled = enabled;
        }
        /// <summary>
        /// Reloads every tab from _selectedIndex, overwriting the controls with stored values
        /// without saving them first.
        /// </summary>
        private void LoadHeader()
        {
            bool enabled = (LstInsured.Items.Count < 2 || _selectedIndex != -1);
            tabPageOtherInsured.Enabled = enabled;
            tabPageOtherPayer.Enabled = enabled;
            LoadInsured();
            LoadOtherPayer(ClaimEntry.ItemClaim, false);
            LoadLstAMT();
            LoadLstCAS();
            LoadMOA();
            // LoadMIA does not empty the amount list itself, so it is cleared here first.
            lstMiaAmt.Items.Clear();
            LoadMIA();
        }
        /// <summary>
        /// Converts the chosen list position to a claim index by adding 2, the inverse of
        /// LoadLstView's numbering. It runs on both click and selection change, so clicking the row
        /// already selected reloads it.
        /// </summary>
        private void ChangeIndex()
        {
            if (LstInsured.SelectedItems.Count == 0)
                return;

            SetSelectedIndex(LstInsured.SelectedItems[0].Index + 2);

            // Loading data into tabs
            LoadHeader();
        }
        private void LstInsured_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeIndex();
        }

        private void LstInsured_Click(object sender, EventArgs e)
        {
            ChangeIndex();
        }
        #endregion

        #region Other Insured LineItem delete
        /// <summary>
        /// Deletes the selected entry's policy, insured and payer values. An index below 2 covers
        /// both "nothing selected" (-1) and the indexes never listed here.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (_selectedIndex < 2)
            {
                HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                return;
            }

            // Ensure user wants to delete
            if (HIPAAMessageBox.ShowConfirmation("Are you sure you want to delete Other Insured '" + txtLastName.Text + "'", "Question",
                MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            try
            {
                DeletePolicy();
                DeleteOtherInsured();
                DeleteOtherPayer();

                // The selection is reset before the controls are cleared and the list rebuilt, so
                // later saves do not write to the removed index.
                SetSelectedIndex(-1);

                ClearControl();
                LoadLstView();
                // With no entries left, tab pages 1 to 3 are disabled until a new entry is
                // started.
                if (LstInsured.Items.Count == 0)
                {
                    tabCntrlMain.TabPages[1].Enabled = false;
                    tabCntrlMain.TabPages[2].Enabled = false;
                    tabCntrlMain.TabPages[3].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Calls Del on each payer and other-subscriber field at the selected index.
        /// </summary>
        private void DeleteOtherPayer()
        {
            ClaimEntry.ItemClaim.Value(80, _selectedIndex).Del(); // Other Payer Name 
            ClaimEntry.ItemClaim.Value(81, _selectedIndex).Del(); // Other Payer Secondary Identifier 
            ClaimEntry.ItemClaim.Value(82, _selectedIndex).Del(); // Other Payer Responsibility Code 
            ClaimEntry.ItemClaim.Value(79, _selectedIndex).Del(); // Base benefit plan info from other COB when this payer is primary.
            ClaimEntry.ItemClaim.Value(83, _selectedIndex).Del(); // Other Subscriber Primary Identifier (use tag 557)
            ClaimEntry.ItemClaim.Value(84, _selectedIndex).Del(); // Other Subscriber Last Name
            ClaimEntry.ItemClaim.Value(85, _selectedIndex).Del(); // Other Subscriber First Name
            ClaimEntry.ItemClaim.Value(86, _selectedIndex).Del(); // Other Subscriber Middle Name
            ClaimEntry.ItemClaim.Value(89, _selectedIndex).Del(); // Other Subscriber Address
            ClaimEntry.ItemClaim.Value(87, _selectedIndex).Del(); // Other Subscriber Name Suffix
            ClaimEntry.ItemClaim.Value(115, _selectedIndex).Del(); // Other Subscriber Policy Number 
            ClaimEntry.ItemClaim.Value(116, _selectedIndex).Del(); // Other Subscriber Group or Policy Number 
            ClaimEntry.ItemClaim.Value(117, _selectedIndex).Del(); // Other Subscriber Group Name 
        }

        /// <summary>
        /// Calls Del on each insured field, 60 to 72, at the selected index. Field 60 drives the
        /// count used by LoadLstView and GetCurrentIndex.
        /// </summary>
        private void DeleteOtherInsured()
        {
            ClaimEntry.ItemClaim.Value(60, _selectedIndex).Del(); // Insured Last Name
            ClaimEntry.ItemClaim.Value(61, _selectedIndex).Del(); // Insured First Name
            ClaimEntry.ItemClaim.Value(62, _selectedIndex).Del(); // Insured Middle Name
            ClaimEntry.ItemClaim.Value(63, _selectedIndex).Del(); // Insured Suffix
            ClaimEntry.ItemClaim.Value(64, _selectedIndex).Del(); // Insured Primary Identifier 2010BA NM109
            ClaimEntry.ItemClaim.Value(65, _selectedIndex).Del(); // Insured Group ID
            ClaimEntry.ItemClaim.Value(66, _selectedIndex).Del(); // Insured Gender
            ClaimEntry.ItemClaim.Value(67, _selectedIndex).Del(); // Insured Address Line 1
            ClaimEntry.ItemClaim.Value(68, _selectedIndex).Del(); // Insured Address Line 2
            ClaimEntry.ItemClaim.Value(69, _selectedIndex).Del(); // Insured City
            ClaimEntry.ItemClaim.Value(70, _selectedIndex).Del(); // Insured State
            ClaimEntry.ItemClaim.Value(71, _selectedIndex).Del(); // Insured Zip
            ClaimEntry.ItemClaim.Value(72, _selectedIndex).Del(); // Insured Date of Death       
        }

        #endregion

        #region Form Actions

        /// <summary>
        /// Empties the controls on every tab without touching the claim.
        /// </summary>
        private void ClearHeader()
        {
            ClearOtherInsuredTab();
            ClearOtherPayer();
            ClearAddInfo();
            ClearCAS();
            ClearMOA();
            ClearMIA();
        }
        public void ClearControl()
        {
            ClearHeader();
            LstInsured.Items.Clear();
        }
        /// <summary>
        /// Saves the tabs in order and returns false at the first one that refuses, so later tabs
        /// are not saved. The payer, MOA and MIA saves run only when an entry is selected, and
        /// SaveMOA's result is not checked.
        /// </summary>
        public bool CanCloseControl()
        {
            if (!SaveOtherInsured())
            {
                return false;
            }
            if (_selectedIndex != -1)
            {
                if (!SaveOtherPayer())
                {
                    return false;
                }
                SaveMOA();
                if (!SaveMIA())
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Prepares the control for a claim. Then it lists the entries and starts a blank new
        /// entry.
        /// </summary>
        public void FillControl()
        {
            if (ClaimEntry.ClaimType == ClaimTypes.Institutional)
            {
                // For institutional claims, the MIA tab is hidden when the second character of
                // value (112,1) is '3' and shown otherwise. For example, "131" removes it and
                // "111" keeps it. Other claim types leave the tab as it is.
                if (ClaimEntry.ItemClaim.Value(112, 1).StringValue != "" &&
                    ClaimEntry.ItemClaim.Value(112, 1).StringValue.Substring(1, 1) == "3")
                {
                    if (tabCntrlMOA.TabPages.Contains(tabPageMIA))
                    {
                        tabCntrlMOA.TabPages.Remove(tabPageMIA);
                    }
                }
                else
                {
                    if (!tabCntrlMOA.TabPages.Contains(tabPageMIA))
                    {
                        tabCntrlMOA.TabPages.Add(tabPageMIA);
                    }
                }
            }
            LoadLstView();
            NewLine();
        }
        /// <summary>
        /// Passes the version change on to each tab's own handler.
        /// </summary>
        public void SetVersionChanges()
        {
            SetVersionChangesInPolicy();
            SetVersionChangesInOtherInsured();
            SetVersionChangesInOtherPayer();
            SetVersionChangesInAddInfo();
            SetVersionChangesInAdjudication();
        }

        /// <summary>
        /// Saves the current entry before starting a new one. If any save refuses, the form stays
        /// as it is.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            if (!CanCloseControl()) return;
            NewLine();
        }
        /// <summary>
        /// Clears all tabs and sets the selection to -1, so lookups and saves treat the next input
        /// as a new entry.
        /// </summary>
        private void NewLine()
        {
            ClearHeader();
            SetSelectedIndex(-1);
        }

        #endregion

        /// <summary>
        /// Draws the main tabs in the COB colours from ClaimEntrySettings.
        /// </summary>
        private void TabCntrlMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            ClaimEntryUtils.ColorTabs(tabCntrlMain, e, ClaimEntrySettings.COBSelectedColor, ClaimEntrySettings.COBMainColor);
        }

        /// <summary>
        /// Fills city and state from the zip dictionary when the zip is known. An unknown zip
        /// leaves them as typed.
        /// </summary>
        private void TxtZip_Validated(object sender, EventArgs e)
        {
            string city, state;
            if (DictionariesEntry.ZipCodes.TryGetValueType(txtZip.Text, out city, out state))
            {
                txtCity.Text = city;
                StringFunc.FindIndex(cmbState, state);
            }
        }

        /// <summary>
        /// Same lookup for the payer address. It never cancels validation.
        /// </summary>
        private void TxtPayerZip_Validating(object sender, CancelEventArgs e)
        {
            string city, state;
            if (DictionariesEntry.ZipCodes.TryGetValueType(txtPayerZip.Text, out city, out state))
            {
                txtPayerCity.Text = city;
                StringFunc.FindIndex(cmbPayerState, state);
            }
        }

        /// <summary>
        /// Leaving the first tab needs a successful SaveOtherInsured, otherwise the tab switch is
        /// cancelled.
        /// </summary>
        private void TabCntrlMain_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 0)
            {
                e.Cancel = !SaveOtherInsured();
            }
        }

        #region Payer in tab Other Payer

        private void TxtPayerLastName_Validated(object sender, EventArgs e)
        {
            GetPayerByName();
        }

        private void TxtPayerLastName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GetPayerByName();
            }
        }

        private void TxtPayerLastName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetPayerByName();
        }

        private void TxtPayerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GetPayerByID();
            }
        }

        private void TxtPayerID_Validated(object sender, EventArgs e)
        {
            GetPayerByID();
        }

        private void TxtPayerID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetPayerByID();
        }

        /// <summary>
        /// Looks up a payer by name and loads it into the payer tab. Validated, Enter and
        /// double-click can all fire for the same text, and _lastPayer stops the query from
        /// repeating.
        /// </summary>
        private void GetPayerByName()
        {
            if (_lastPayer == txtPayerLastName.Text)
            {
                return;
            }
            _lastPayer = txtPayerLastName.Text;
            // The ID cache is reset so the lookup is not skipped while the payer is loading.
            _lastPayerID = string.Empty;
            DynamicArrayNamespace.DynamicArray da = _sqlPayer.LoadPayer("", txtPayerLastName.Text, _selectedIndex);
            if (da != null)
            {
                LoadOtherPayer(da, true);
            }
            // It is then set to the ID box, which the loaded payer may have filled, so the ID
            // box's own Validated does not query again.
            _lastPayerID = txtPayerID.Text;
        }

        /// <summary>
        /// The mirror of GetPayerByName, keyed on the payer ID, that afterwards caches the loaded
        /// name.
        /// </summary>
        private void GetPayerByID()
        {
            if (_lastPayerID == txtPayerID.Text)
            {
                return;
            }
            _lastPayerID = txtPayerID.Text;
            _lastPayer = string.Empty;
            DynamicArrayNamespace.DynamicArray da = _sqlPayer.LoadPayer(txtPayerID.Text, "", _selectedIndex);
            if (da != null)
            {
                LoadOtherPayer(da, true);
            }
            _lastPayer = txtPayerLastName.Text;
        }

        #endregion

        /// <summary>
        /// Marks the payer fields as edited.
        /// </summary>
        private void TxtPayer_TextChanged(object sender, EventArgs e)
        {
            _dirtyPayer = true;
        }

        /// <summary>
        /// Marks the other-insured fields as edited.
        /// </summary>
        private void TxtOtherIns_TextChanged(object sender, EventArgs e)
        {
            _dirtyPatient = true;
        }

        #region Patient input in tab Other Insured

        private void TxtLastName_Validated(object sender, EventArgs e)
        {
            GetPatientByName();
        }

        private void TxtLastName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetPatientByName();
        }

        private void TxtLastName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GetPatientByName();
            }
        }

        private void TxtID_Validated(object sender, EventArgs e)
        {
            GetPatientByID();
        }

        private void TxtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GetPatientByID();
            }
        }

        private void TxtID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetPatientByID();
        }

        /// <summary>
        /// Looks up a subscriber by ID for the current index and loads it into the insured tab. An
        /// unchanged or blank ID is skipped, and the name cache is set afterwards so the name box's
        /// events do not query again.
        /// </summary>
        private void GetPatientByID()
        {
            if (_lastPatientID == txtID.Text || string.IsNullOrWhiteSpace(txtID.Text))
            {
                return;
            }
            _lastPatient = string.Empty;
            _lastPatientID = txtID.Text;
            DynamicArrayNamespace.DynamicArray da = new DynamicArrayNamespace.DynamicArray();
            da = _sqlPatient.LoadSubscriber(txtID.Text, string.Empty, GetCurrentIndex());
            if (da != null)
            {
                LoadInsuredInfo(da, true);
            }
            _lastPatient = txtLastName.Text;
        }

        /// <summary>
        /// Returns the claim index that a lookup or save targets. With no selection it is the next
        /// free slot, at least 2. For example, a field 60 count of 3 gives 4, and a count of 0
        /// gives 1, raised to 2.
        /// </summary>
        private int GetCurrentIndex()
        {
            int index = _selectedIndex == -1 ? ClaimEntry.ItemClaim.Field(60).count + 1 : _selectedIndex;
            return index < 2 ? 2 : index;
        }

        /// <summary>
        /// The mirror of GetPatientByID, keyed on the last name. It also passes the current ID to
        /// the lookup.
        /// </summary>
        private void GetPatientByName()
        {
            if (_lastPatient == txtLastName.Text || string.IsNullOrWhiteSpace(txtLastName.Text))
            {
                return;
            }
            _lastPatientID = string.Empty;
            _lastPatient = txtLastName.Text;
            DynamicArrayNamespace.DynamicArray da = new DynamicArrayNamespace.DynamicArray();
            da = _sqlPatient.LoadSubscriber(txtID.Text, txtLastName.Text, GetCurrentIndex());
            if (da != null)
            {
                LoadInsuredInfo(da, true);
            }
            _lastPatientID = txtID.Text;
        }

        #endregion
    }
}
