/*
 * Edits the service lines of the claim item held in ItemClaim: a line list, a details form, and
 * per-line lists of additional identifiers, dates and amounts. Each line is a value position
 * shared across a block of numbered fields, and each repeating entry inside a line is a subvalue
 * position. SelectIndexLine (1-based, 0 while a line is unsaved) chooses the position that every
 * read and write uses. Saving the details either appends a position after the count of field 290
 * or rewrites the current one, then rebuilds lstLine. The other SSTab2 tabs are disabled for a new
 * line and enabled when a loaded or saved line passes ValidateDetails, and the sub-lists track
 * their edited entry in selectIndexRef, selectIndexDTP and selectIndexAmt, where 0 means the next
 * save adds an entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using static HIPAAClaimEntry.Classes.ClaimEntry;

namespace HIPAAClaimEntry
{
    internal partial class CntrlProfessionalLines : UserControl, IClaimControl, IAutocompleteCtrl
    {
        #region "Line call routines"

        /// <summary>
        /// Copies line SelectIndexLine from ItemClaim into the detail controls, using the same
        /// field and subvalue numbers that SaveLineDetails writes, so the two methods must change
        /// together.
        /// </summary>
        private void LoadLineDetails()
        {
            StringFunc.FindIndex(cmbSV101_1, ItemClaim.SubValue(298, SelectIndexLine, 1).StringValue);
            txtSV101_2.Text = ItemClaim.SubValue(298, SelectIndexLine, 2).StringValue;
            txtSV101_3.Text = ItemClaim.SubValue(298, SelectIndexLine, 3).StringValue;
            txtSV101_4.Text = ItemClaim.SubValue(298, SelectIndexLine, 4).StringValue;
            txtSV101_5.Text = ItemClaim.SubValue(298, SelectIndexLine, 5).StringValue;
            txtSV101_6.Text = ItemClaim.SubValue(298, SelectIndexLine, 6).StringValue;
            // The seventh procedure subvalue is only read while ClaimIs5010 is set, matching the
            // save and validation paths that also use it only then.
            if (ClaimEntry.ClaimIs5010)
            {
                txtSV101_7.Text = ItemClaim.SubValue(298, SelectIndexLine, 7).StringValue;
            }
            txtSV102.Text = ItemClaim.Oconv("MR2", 299, SelectIndexLine);
            StringFunc.FindIndex(cmbSV103, ItemClaim.Value(300, SelectIndexLine).StringValue);
            txtSV104.Text = ItemClaim.Value(301, SelectIndexLine).StringValue;
            StringFunc.FindIndex(cmbSV105, ItemClaim.Value(296, SelectIndexLine).StringValue);
            txtSV107_1.Text = ItemClaim.SubValue(295, SelectIndexLine, 1).StringValue;
            txtSV107_2.Text = ItemClaim.SubValue(295, SelectIndexLine, 2).StringValue;
            txtSV107_3.Text = ItemClaim.SubValue(295, SelectIndexLine, 3).StringValue;
            txtSV107_4.Text = ItemClaim.SubValue(295, SelectIndexLine, 4).StringValue;
            // The checkboxes are set by comparing the stored text: "Y" for three of them and "0"
            // for chkSV115, mirroring the values SaveLineDetails writes when they are checked.
            chkSV109.Checked = ItemClaim.Value(294,SelectIndexLine).StringValue=="Y";
            chkSV111.Checked = ItemClaim.Value(293,SelectIndexLine).StringValue=="Y";
            chkSV112.Checked = ItemClaim.Value(292,SelectIndexLine).StringValue=="Y";
            chkSV115.Checked =ItemClaim.Value(291,SelectIndexLine).StringValue=="0";
            int pos;
            // Only the date entry whose field 306 subvalue is "472" feeds the two pickers; pos is
            // its subvalue position, and the other date entries belong to the date tab list.
            if (ItemClaim.Value(306, SelectIndexLine).Locate("472",out pos, "AL"))
            {
                string svcDateFrom = StringFunc.DateFormat(ItemClaim.SubValue(308, SelectIndexLine, pos).StringValue,
                     ItemClaim.SubValue(307, SelectIndexLine, pos).StringValue);

                // DateFormat gives either a single date or a "from-to" pair, so piece 1 of the
                // hyphen split is the from date and piece 2 is the to date, which is empty for a
                // single date.
                dpDateFrom.Text = StringFunc.Range(svcDateFrom, 1, "-");
                dpDateTo.Text = StringFunc.Range(svcDateFrom, 2, "-");
            }
            else
            {
                dpDateFrom.Text = "";
                dpDateTo.Text = "";
            }
            // Validation runs silently here; the result only decides whether the sub-tabs can be
            // used for the loaded line, so an incomplete stored line keeps them locked.
            var val = ValidateDetails(false);
            // The loop starts at 1, so the first tab, which holds the line details, always stays
            // usable.
            for (int i = 1; i < SSTab2.TabCount; i++)
            {
                SSTab2.TabPages[i].Enabled = val;                 
            }
        }
        #endregion "Line call routines"

        private void LstLine_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstLine.SelectedItems.Count == 0)
                    return;

                int index = lstLine.SelectedItems[0].Index + 1;
                // The page being left is saved first; if that fails the row is deselected and the
                // current line stays loaded, so unsaved edits are not cleared.
                if (!SavePage(SSTab2.SelectedTab))
                {
                    lstLine.SelectedItems[0].Selected = false;
                    return;
                }

                ClearFormControls(true);
                SelectIndexLine = index;
                Load_Line();
                btnNewLine.Enabled = true;
                btnDelete.Enabled = true;
            }
            catch (Exception error)
            {
                LogEntry.MessageBoxWithError(error);
            }

        }

        /// <summary>
        /// Starts an unsaved line. The sub-tabs are locked because their entries need a line
        /// position, and that only exists after SaveLineDetails succeeds.
        /// </summary>
        private void BtnNewLine_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFormControls(false);
                btnDelete.Enabled = true;
                for (int i = 1; i < SSTab2.TabCount; i++)
                {
                    SSTab2.TabPages[i].Enabled = false; 
                }
            }
            catch (Exception error)
            {
                LogEntry.MessageBoxWithError(error);
            }

        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
          SaveLineDetails(true);
        }

        /// <summary>
        /// Writes the detail controls into ItemClaim and returns false when validation fails or an
        /// exception is reported. The flag only decides whether validation warnings are shown.
        /// </summary>
        private bool SaveLineDetails(bool showMessageWithWarning)
        {
            try
            {
                if (!ValidateDetails(showMessageWithWarning))
                    return false;

                int index;
                // A position of 0 or less means a new line. It is appended after the current count
                // of field 290 and numbered there; for example, with 3 lines the new index is 4
                // and field 290 value 4 becomes "4".
                if (SelectIndexLine <= 0)
                {
                    index = ItemClaim.Field(290).count + 1;
                    ItemClaim.Value(290, index).StringValue = index.ToString();
                }
                else
                {
                    // For an existing line these fields are blanked before the rewrite, because
                    // the optional subvalues below are written only when their text box is
                    // non-empty, and an erased entry would otherwise keep its old text.
                    index = SelectIndexLine;
                    ItemClaim.Value(298, index).StringValue = "";
                    ItemClaim.Value(299, index).StringValue = "";
                    ItemClaim.Value(300, index).StringValue = "";
                    ItemClaim.Value(301, index).StringValue = "";
                    ItemClaim.Value(292, index).StringValue = "";
                    ItemClaim.Value(293, index).StringValue = "";
                    ItemClaim.Value(294, index).StringValue = "";
                    ItemClaim.Value(295, index).StringValue = "";
                    ItemClaim.Value(296, index).StringValue = "";
                    ItemClaim.Value(291, index).StringValue = "";
                }
                ItemClaim.SubValue(298, index, 1).StringValue = StringFunc.GetCode(cmbSV101_1);
                if (txtSV101_2.Text != "")
                   ItemClaim.SubValue(298, index, 2).StringValue = txtSV101_2.Text;
                if (txtSV101_3.Text != "")
                    ItemClaim.SubValue(298, index, 3).StringValue = txtSV101_3.Text;
                if (txtSV101_4.Text != "")
                    ItemClaim.SubValue(298, index, 4).StringValue = txtSV101_4.Text;
                if (txtSV101_5.Text != "")
                    ItemClaim.SubValue(298, index, 5).StringValue = txtSV101_5.Text;
                if (txtSV101_6.Text != "")
                    ItemClaim.SubValue(298, index, 6).StringValue = txtSV101_6.Text;
                if (ClaimEntry.ClaimIs5010)
                {
                    if (txtSV101_7.Text != "")
                        ItemClaim.SubValue(298, index, 7).StringValue = txtSV101_7.Text;
                }
                
                ItemClaim.Iconv(txtSV102.Text, "MR2", 299, index);
                ItemClaim.Value(300, index).StringValue = StringFunc.GetCode(cmbSV103);
                ItemClaim.Value(301, index).StringValue = txtSV104.Text;
                // The place code is also kept in _place alongside the stored value.
                ItemClaim.Value( 296 , index).StringValue = _place = StringFunc.GetCode(cmbSV105);
                if (txtSV107_1.Text != "")
                    ItemClaim.SubValue(295, index, 1).StringValue =txtSV107_1.Text;
                if (txtSV107_2.Text != "")
                    ItemClaim.SubValue(295, index, 2).StringValue = txtSV107_2.Text;
                if (txtSV107_3.Text != "")
                    ItemClaim.SubValue(295, index, 3).StringValue = txtSV107_3.Text;
                if (txtSV107_4.Text != "")
                    ItemClaim.SubValue(295, index, 4).StringValue = txtSV107_4.Text;
                // An unchecked chkSV109 is stored as "N", while the other three flags are stored
                // as an empty value when unchecked.
                ItemClaim.Value(294, index).StringValue = chkSV109.Checked ? "Y" : "N";
                ItemClaim.Value(293, index).StringValue = chkSV111.Checked ? "Y" : "";
                ItemClaim.Value(292, index).StringValue = chkSV112.Checked ? "Y" : "";
                ItemClaim.Value(291, index).StringValue = chkSV115.Checked ? "0" : "";
                int pos;
                // The existing "472" date entry is rewritten in place. When none exists, pos is
                // set to -1, which the delete branch below checks before removing anything.
                if (!ItemClaim.Value(306, index).Locate("472", out pos, "AL"))
                {
                    pos = -1;
                }
                if (dpDateFrom.Text != "")
                {
                    ItemClaim.SubValue(306, index, pos).StringValue = "472";
                    _serviceDateFrom = dpDateFrom.Text;
                    // A to date that is empty or equal to the from date is stored as a single
                    // date. Otherwise the entry gets "RD8" and the two formatted dates joined by a
                    // hyphen, which is the form LoadLineDetails and LoadLstView split on "-".
                    if (dpDateTo.Text != ""&&dpDateTo.Value!=dpDateFrom.Value)
                    {
                        ItemClaim.SubValue(307, index, pos).StringValue = "RD8";
                        ItemClaim.SubValue(308, index, pos).StringValue = dpDateFrom.FormattedText + "-" + dpDateTo.FormattedText;
                        _serviceDateTo = dpDateTo.Text;
                    }
                    else
                    {
                        ItemClaim.SubValue(307, index, pos).StringValue = "D8";
                        ItemClaim.SubValue(308, index, pos).StringValue = dpDateFrom.FormattedText;
                        _serviceDateTo = "";
                    }
                }
                else
                {
                    // With no from date, an existing "472" entry is deleted in all three parallel
                    // fields at the same subvalue position, so the fields stay paired.
                    if (pos > -1)
                    {
                        ItemClaim.SubValue(306, index, pos).Del();
                        ItemClaim.SubValue(307, index, pos).Del();
                        ItemClaim.SubValue(308, index, pos).Del();
                        _serviceDateFrom = "";
                        _serviceDateTo = "";
                    }
                }
                
                // Keeping the index makes the next save update this line instead of appending
                // another copy.
                SelectIndexLine = index;
                LoadLstView();
                dpDateFrom.Focus();
                // A saved line has a position, so its identifier, date and amount tabs are
                // unlocked.
                for (int i = 1; i < SSTab2.TabCount; i++)
                {
                    SSTab2.TabPages[i].Enabled = true;
                }
                btnNewLine.Enabled = true;
                btnDelete.Enabled = true;
                return true;
            }
            catch (Exception error)
            {
                LogEntry.MessageBoxWithError(error);
                return false;
            }
        }

        private void TxtSV102_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = StringFunc.NumberFloatValidation(e.KeyChar);
        }

        private void TxtSV104_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = StringFunc.NumberFloatValidation(e.KeyChar);
        }

        /// <summary>
        /// Returns true only when no check fails. The delimiter and combo checks stop at once,
        /// while the remaining required-field messages are collected and shown together in one
        /// warning if the flag is set.
        /// </summary>
        private bool ValidateDetails(bool showMessageBoxWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpLineDetails, showMessageBoxWithWarning))
                return false;
            // Spaces are trimmed before the empty-text checks, so a box holding only blanks counts
            // as empty.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpLineDetails);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbSV105, showMessageBoxWithWarning))
                return false;
            var mstrMsg = "";
            if (txtSV101_2.Text == "")
                mstrMsg = "The Procedure Code is required" + Environment.NewLine;
            // Each CheckModifier call receives the message built so far and returns the updated
            // text, so the order of the calls fixes the order of the lines in the warning.
            mstrMsg = ClaimEntryUtils.CheckModifier(txtSV101_3, 1, mstrMsg);
            mstrMsg = ClaimEntryUtils.CheckModifier(txtSV101_4, 2, mstrMsg);
            mstrMsg = ClaimEntryUtils.CheckModifier(txtSV101_5, 3, mstrMsg);
            mstrMsg = ClaimEntryUtils.CheckModifier(txtSV101_6, 4, mstrMsg);
            if (txtSV102.Text == "")
                mstrMsg += "The Service Line Charge is required" + Environment.NewLine;
            if (txtSV104.Text == "")
                mstrMsg += "The Unit QTY is required" + Environment.NewLine;
            else if (txtSV104.Text.Trim() == "0") mstrMsg += "Unit QTY should be more than 0" + Environment.NewLine;
            if (dpDateFrom.Text == "")
                mstrMsg += "The Service From Date is required" + Environment.NewLine;
            if (cmbSV101_1.SelectedItem == null || string.IsNullOrEmpty(Convert.ToString(cmbSV101_1.SelectedItem)))
                mstrMsg += "Code type is required" + Environment.NewLine;
            if (cmbSV103.SelectedItem == null || string.IsNullOrEmpty(Convert.ToString(cmbSV103.SelectedItem)))
                mstrMsg += "Unit Qualifier is required" + Environment.NewLine;
            // The first diagnosis pointer box is required only while ClaimIs5010 is set.
            if (ClaimEntry.ClaimIs5010)
            {
              if(txtSV107_1.Text=="")
                mstrMsg += "Diagnosis Code Pointer is required";
            }
            if (string.IsNullOrEmpty(mstrMsg))
                return true;
            if (showMessageBoxWithWarning)
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning(mstrMsg, "");
            return false;
        }

        /// <summary>
        /// Resets every detail control and sets SelectIndexLine to 0, so the next save appends a
        /// new line. When the flag is false, the from date is kept for entering a further line.
        /// </summary>
        private void ClearLineForm(bool resetFromDate = true)
        {
            if (resetFromDate)
                dpDateFrom.Text = "";
            dpDateTo.Text = "";
            cmbSV101_1.SelectedIndex = -1;
            txtSV101_2.Text = "";
            txtSV101_3.Text = "";
            txtSV101_4.Text = "";
            txtSV101_5.Text = "";
            txtSV101_6.Text = "";
            txtSV101_7.Text = "";
            txtSV102.Text = "";
            cmbSV103.SelectedIndex = -1;
            txtSV104.Text = "";
            cmbSV105.SelectedIndex = -1;
            txtSV107_1.Text = "";
            txtSV107_2.Text = "";
            txtSV107_3.Text = "";
            txtSV107_4.Text = "";
            chkSV109.Checked = false;
            chkSV111.Checked = false;
            chkSV112.Checked = false;
            chkSV115.Checked = false;
            SelectIndexLine = 0;
            btnNewLine.Enabled = false;
            btnDelete.Enabled = false;

        }

        /// <summary>
        /// With no line selected there is nothing stored, so the form is only cleared.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectIndexLine == 0)
                {
                    ClearFormControls(true);
                    btnDelete.Enabled = true;
                    return;
                }
                // Removes this line's value at position SelectIndexLine from every field from 287
                // up to ItemClaim.Count(), taking out all of the line-level data together before
                // the list is rebuilt.
                for (int i = 287; i <= ItemClaim.Count(); i++)
                {
                    ItemClaim.Value(i, SelectIndexLine).Del();
                }
                ClearFormControls(true);
                LoadLstView();
            }
            catch (Exception error)
            {
                LogEntry.MessageBoxWithError(error);
            }

        }

        /// <summary>
        /// Rebuilds lstLine from the item, one row per value of field 290. The columns are the
        /// "472" from and to dates, the field 296 code, the procedure subvalues joined by spaces,
        /// the converted charge, the field 295 entries, and the field 300 code.
        /// </summary>
        private void LoadLstView()
        {
            lstLine.Items.Clear();
            for (int i = 1; i <= ItemClaim.Field(290).count; i++)
            {
                var item = lstLine.Items.Add(i.ToString());
              
                int pos;
                if (ItemClaim.Value(306, i).Locate("472", out pos, "AL"))
                {
                    string svcDateFrom = StringFunc.DateFormat(ItemClaim.SubValue(308, i, pos).StringValue,
                        ItemClaim.SubValue(307, i, pos).StringValue);

                    item.SubItems.Add(StringFunc.Range(svcDateFrom, 1, "-"));
                    item.SubItems.Add(StringFunc.Range(svcDateFrom, 2, "-"));
                }
                else
                {
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                }

                item.SubItems.Add(ItemClaim.Value(296, i).StringValue);
                // Subvalue marks in the procedure composite are turned into spaces so it shows as
                // one readable cell.
                item.SubItems.Add(ItemClaim.Value(298, i).StringValue.Replace(Unidata.SVM, " "));
                item.SubItems.Add(ItemClaim.Oconv("MR2", 299, i));
                var mod = "";
                // The field 295 subvalues are joined with ", " and the trailing separator is then
                // trimmed; for example, subvalues "1" and "3" give "1, 3, " and finally "1, 3".
                for (int j = 1; j <= ItemClaim.Value(295, i).count; j++)
                {
                    mod += ItemClaim.SubValue(295, i, j).StringValue+ ", ";
                }
                mod = mod.TrimEnd(',', ' ');
                item.SubItems.Add(mod);
                item.SubItems.Add(ItemClaim.Value(300, i).StringValue);
            }


        }

        /// <summary>
        /// Lists the current line's identifier entries from the parallel subvalues of fields 288
        /// and 289, showing each qualifier code as its description from cmbRefQualifier.
        /// </summary>
        private void LoadLstViewREF()
        {
            ClearREF();
            for (int i = 1; i <= ItemClaim.Value(288,SelectIndexLine).count; i++)
            {
                var item =
                    lstREF.Items.Add(
                        ClaimEntryUtils.GetDescription(cmbRefQualifier,
                            ItemClaim.SubValue(288, SelectIndexLine, i).StringValue));
                item.SubItems.Add(ItemClaim.SubValue(289, SelectIndexLine, i).StringValue);
            }
        }

        private void BtnRefSave_Click(object sender, EventArgs e)
        {
            // At most three entries can be added, but while an existing entry is being edited
            // (selectIndexRef not 0) the limit does not apply.
            if (lstREF.Items.Count >= 3 && selectIndexRef == 0)
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning("You have exceeded the numbers of Secondary Identifications", "");
                return;
            }

            if (!ValidateREF())
                return;
            // A new entry takes the next free subvalue position; for example, with two entries it
            // is written at position 3.
            if (selectIndexRef == 0)
                selectIndexRef = ItemClaim.Value(288, SelectIndexLine).count + 1;
            ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).StringValue = StringFunc.GetCode(cmbRefQualifier);
            ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).StringValue = txtRefCode.Text.ToUpper();
            // The reload also clears the editors through ClearREF, which resets selectIndexRef to
            // 0 and the button back to "Add".
            LoadLstViewREF();
        }

        /// <summary>
        /// Shows the first problem it finds and moves focus to that control, unlike
        /// ValidateDetails, which collects all of its messages.
        /// </summary>
        private bool ValidateREF()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpAdditionalIdentifiers, true))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpAdditionalIdentifiers);
            if (cmbRefQualifier.SelectedIndex == -1)
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning("The ID Qualifier is required", "");
                cmbRefQualifier.Focus();
                return false;
            }
            if (txtRefCode.Text == "")
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning("The ID  is required", "");
                txtRefCode.Focus();
                return false;
            }
            return true;
        }

        private void BtnRefDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstREF.SelectedItems.Count == 0)
                {
                    HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                    return;
                }
                // The selected row's index plus one is the subvalue position, because this list
                // shows every entry in stored order.
                selectIndexRef = lstREF.SelectedItems[0].Index + 1;
                ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).Del();
                ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).Del();
                ItemClaim.SubValue(287, SelectIndexLine, selectIndexRef).Del();
                
                // The row is removed directly rather than reloading the list, and ClearRefControls
                // drops any edit in progress.
                lstREF.SelectedItems[0].Remove();
                ClearRefControls();
            }
            catch (Exception error)
            {
                LogEntry.MessageBoxWithError(error);
            }
        }

        private void ClearRefControls()
        {
            cmbRefQualifier.SelectedIndex = -1;
            txtRefCode.Text = "";
            btnRefSave.Text = "Add";
            selectIndexRef = 0;
        }

        private void ClearREF()
        {
            ClearRefControls();
            lstREF.Items.Clear();
        }

        /// <summary>
        /// Loads the chosen entry into the editors and keeps its position in selectIndexRef, so the
        /// next save overwrites that entry instead of adding one.
        /// </summary>
        private void LstREF_DoubleClick(object sender, EventArgs e)
        {
            if (lstREF.SelectedItems.Count==0)
                return;
            selectIndexRef = lstREF.SelectedItems[0].Index+1;
            StringFunc.FindIndex(cmbRefQualifier, ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).StringValue);
            txtRefCode.Text = ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).StringValue;
            btnRefSave.Text = "Save";

        }

        /// <summary>
        /// Lists the current line's date entries except those tagged "472", which the detail
        /// pickers handle. Because rows are skipped, each row's Tag holds its real subvalue
        /// position; for example, with qualifiers "472" and another code, the first row is tagged
        /// 2.
        /// </summary>
        private void LoadLstViewDTP()
        {
            ClearDTP();
            for (int i = 1; i <= ItemClaim.Value(306,SelectIndexLine).count; i++)
            {
                if (ItemClaim.SubValue(306,SelectIndexLine, i).StringValue == "472") continue;
                var item =
                    lstDate.Items.Add(
                        ClaimEntryUtils.GetDescription(cmbDatQualifier,
                            ItemClaim.SubValue(306, SelectIndexLine, i).StringValue));
                item.SubItems.Add(
                    StringFunc.DateFormat(
                        ItemClaim.SubValue(308, SelectIndexLine, i).StringValue,
                        ItemClaim.SubValue(307, SelectIndexLine, i).StringValue));
             
                item.Tag = i;
            }
        }

        private void BtnDatSave_Click(object sender, EventArgs e)
        {
            if (cmbDatQualifier.SelectedIndex == -1)
                {
                    HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Date Type is required", Application.ProductName);
                    return;
                }
            if (dpDate.Text == "")
                {
                    HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Date is requried", Application.ProductName);
                    return;
                }
            
            // A new date entry is appended after every existing subvalue, counting the "472" one.
            if (selectIndexDTP == 0)
                    selectIndexDTP = ItemClaim.Value(306, SelectIndexLine).count + 1;
                ItemClaim.SubValue(306,SelectIndexLine, selectIndexDTP).StringValue = StringFunc.GetCode(cmbDatQualifier);
                // Every date from this tab is stored as a single "D8" date with the picker's
                // formatted text.
                ItemClaim.SubValue(307, SelectIndexLine, selectIndexDTP).StringValue = "D8";
                ItemClaim.SubValue(308, SelectIndexLine, selectIndexDTP).StringValue = dpDate.FormattedText;
                ClearDTPControls();
                LoadLstViewDTP();
        }

        private void LstDate_DoubleClick(object sender, EventArgs e)
        {
            if (lstDate.SelectedItems.Count == 0)
                return;
            // The position comes from the row Tag and not from the row index, because "472"
            // entries are missing from this list.
            if (!int.TryParse(lstDate.SelectedItems[0].Tag.ToString(), out selectIndexDTP))
            {
                selectIndexDTP = 0;
                return;
            }

            btnDatSave.Text = "Save";
            StringFunc.FindIndex(cmbDatQualifier, ItemClaim.SubValue(306, SelectIndexLine, selectIndexDTP).StringValue);
            // The picker receives the stored date text as written by BtnDatSave.
            dpDate.Text = ItemClaim.SubValue(308, SelectIndexLine, selectIndexDTP).StringValue;

        }

        private void ClearDTPControls()
        {
            cmbDatQualifier.SelectedIndex = -1;
            dpDate.Text = "";
            btnDatSave.Text = "Add";
            selectIndexDTP = 0;
        }

        private void ClearDTP()
        {
            ClearDTPControls();
            lstDate.Items.Clear();
        }

        private void BtnDatDelete_Click(object sender, EventArgs e)
        {
            if (lstDate.SelectedItems.Count == 0)
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                return;
            }
            // If the Tag cannot be parsed, nothing is deleted.
            if (!int.TryParse(lstDate.SelectedItems[0].Tag.ToString(), out selectIndexDTP))
                return;
            ItemClaim.SubValue(306, SelectIndexLine, selectIndexDTP).Del();
            ItemClaim.SubValue(307, SelectIndexLine, selectIndexDTP).Del();
            ItemClaim.SubValue(308, SelectIndexLine, selectIndexDTP).Del();
            lstDate.SelectedItems[0].Remove();
            ClearDTPControls();
            // The list is rebuilt after the delete so every row's Tag is recomputed from the item.
            LoadLstViewDTP();
        }

        private void TxtAmtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits, backspace (char 8), period and comma; any other key is marked
            // handled and so never reaches the box.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void BtnAmtSave_Click(object sender, EventArgs e)
        {
            if (cmbAmtQualifier.SelectedIndex == -1)
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Amount Type is required", Application.ProductName);
                return;
            }
            if (txtAmtCode.Text == "")
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Amount is requried", Application.ProductName);
                return;
            }

            // The amount goes into the pair of fields 309 and 309's partner 310 at the same
            // subvalue position: a new position after the current count, or selectIndexAmt when it
            // is not 0.
            if (selectIndexAmt == 0)
                selectIndexAmt = ItemClaim.Value(309, SelectIndexLine).count + 1;
            ItemClaim.SubValue(309, SelectIndexLine, selectIndexAmt).StringValue = StringFunc.GetCode(cmbAmtQualifier);
            // The typed amount is stored through the "MR2" conversion, and LoadLstViewAMT shows it
            // with the matching Oconv.
            ItemClaim.Iconv(txtAmtCode.Text, "MR2",  310, SelectIndexLine, selectIndexAmt);
            LoadLstViewAMT();
        }

        private void LoadLstViewAMT()
        {
            ClearAMT();
            // Rows follow the stored order of field 309 with none skipped, so a row's index plus
            // one is its subvalue position.
            for (int i = 1; i <= ItemClaim.Value(309, SelectIndexLine).count; i++)
            {
                var item =
                    lstAmt.Items.Add(ClaimEntryUtils.GetDescription(cmbAmtQualifier,
                        ItemClaim.SubValue(309, SelectIndexLine, i).StringValue));
                item.SubItems.Add(ItemClaim.Oconv("MR2", 310, SelectIndexLine, i));
            }
        }

        private void BtnAmtDelete_Click(object sender, EventArgs e)
        {
            if (lstAmt.SelectedItems.Count == 0)
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                return;
            }
            // The qualifier and amount are deleted at the same position, computed from the row
            // index, which works because this list is unfiltered.
            ItemClaim.SubValue(309, SelectIndexLine, lstAmt.SelectedItems[0].Index + 1).Del();
            ItemClaim.SubValue(310, SelectIndexLine, lstAmt.SelectedItems[0].Index + 1).Del();
            lstAmt.SelectedItems[0].Remove();
            ClearAMTControls();
        }

        private void ClearAMTControls()
        {
            cmbAmtQualifier.SelectedIndex = -1;
            txtAmtCode.Text = "";
            selectIndexAmt = 0;
            btnAmtSave.Text = "Add";
        }
    }
}
