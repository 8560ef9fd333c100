/*
 * Lets the user enter and edit a professional claim's principal and other diagnoses, procedure
 * codes and condition codes, plus the specialty sections for ambulance (CR1), patient condition
 * (CR2) and home health (CR7) with its service delivery list. Every section reads from and writes
 * to ClaimEntry.ItemClaim by field, value and subvalue position: field 184 holds other diagnoses,
 * 185 and 187 procedures, 196 conditions, and 139, 140, 143 and 144 the specialty data. List views
 * mirror multivalued fields, and _diagnosisPosition, _conditionPosition and _hsdPosition are 0
 * when the next Save adds an entry, or the 1-based entry being edited; a double-click sets them
 * and the clear methods reset them. The Save methods return bool so a caller can stop, after they
 * have switched to the failing tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using CodeSets;

namespace HIPAAClaimEntry
{
    internal partial class CntrlProfessionalClaim : UserControl, IClaimControl, IMovableControl
    {
        /// <summary>
        /// Returns false when CheckDelimitersInTxt reports a problem in the principal diagnosis
        /// group, or when the code is blank and enabled with no message to show. When the message
        /// is shown, the result is whether the user answered Cancel in the box.
        /// </summary>
        private bool ValidateDiagnosis(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPrincipalDiagnosis, showMessageWithWarning))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPrincipalDiagnosis);

            if (txtDiagCode.Text == "" && txtDiagCode.Enabled)
            {
                if (showMessageWithWarning)
                {
                    txtDiagCode.Focus();
                    return FieldsMessageBox.Show("Principal Diagnosis is required." + Environment.NewLine, "Claim") == DialogResult.Cancel;
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// When the principal diagnosis is unchanged, SaveDiagnosis runs first and a failure stops
        /// the add. The cap of 12 entries (7 unless ClaimIs5010) applies only when adding, so an
        /// existing entry can still be edited once the list is full.
        /// </summary>
        private void BtnOtherDiagSave_Click(object sender, EventArgs e)
        {
            if (!_principalIsChanged)
            {
                if (!SaveDiagnosis())
                    return;
            }
            int maxDx = ClaimEntry.ClaimIs5010 ? 12 : 7;
            if (lstDiag.Items.Count >= maxDx && _diagnosisPosition == 0)
            {
                HIPAAMessageBox.ShowWarning("Only " + maxDx + " other diagnosis codes can be present", "");
                return;
            }

            if (ClaimEntryUtils.CheckDelimitersInTxt(grpOtherDiagnosis, true))
                return;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpOtherDiagnosis);
            if (txtOtherDiagCode.Text == "")
            {
                                HIPAAMessageBox.ShowWarning("The Diagnosis Code is required", Application.ProductName);
                return;
            }
            // Upper-cases the code and inserts a period after the third character when none is
            // present: "e1165" becomes "E11.65", while "E11" and "E11.65" are kept as they are.
            txtOtherDiagCode.Text = txtOtherDiagCode.Text.Trim().ToUpper();
            if (!txtOtherDiagCode.Text.Contains("."))
                if (txtOtherDiagCode.Text.Length > 3)  {
                   txtOtherDiagCode.Text = txtOtherDiagCode.Text.Substring(0, 3) + "." + txtOtherDiagCode.Text.Substring(3);
              }
            // Passes -1 when adding and the 1-based list position when editing.
            int position = _diagnosisPosition > 0 ? _diagnosisPosition : -1;
            // The third subvalue marks the code set: "ABF" when ICD-10 is checked and "BF"
            // otherwise. LoadDiagListView tells them apart by length alone.
            ClaimEntry.ItemClaim.Value(184, position).StringValue =  rdICD10.Checked ? (txtOtherDiagCode.Text + Unidata.SVM + Unidata.SVM + "ABF") : (txtOtherDiagCode.Text + Unidata.SVM + Unidata.SVM + "BF");

            // Leaves edit mode before the list is rebuilt from field 184, so the list always shows
            // the stored values.
            ClearOtherDiagnosisControls();
            LoadDiagListView();
        }

        /// <summary>
        /// Unlike ClearOtherDiagnosisControls, this also empties the list view. Field 184 in the
        /// claim is left untouched.
        /// </summary>
        private void ClearOtherDiagnosis()
        {
            ClearOtherDiagnosisControls();
            lstDiag.Items.Clear();
        }

        private void ClearOtherDiagnosisControls()
        {
            txtOtherDiagCode.Text = "";
            btnOtherDiagSave.Text = "Add";
            _diagnosisPosition = 0;
        }

        /// <summary>
        /// The selected list index plus one is the value position in field 184. The claim value is
        /// deleted before the list item, so both shift down together and stay aligned.
        /// </summary>
        private void BtnOtherDiagDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstDiag.SelectedItems.Count == 0)
                {
                                        HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                    return;
                }
                if (lstDiag.Items.Count > 0)
                {
                    ClaimEntry.ItemClaim.Value(184, lstDiag.SelectedItems[0].Index + 1).Del();
                    lstDiag.Items.RemoveAt(lstDiag.SelectedItems[0].Index);
                }

                ClearOtherDiagnosisControls();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the list from field 184: subvalue 1 is the code and subvalue 3 chooses the code
        /// set. "ABF" (3 characters) gives ICD10 and "BF" gives ICD9. The lookup strips periods, so
        /// "E11.65" is looked up as "E1165".
        /// </summary>
        private void LoadDiagListView()
        {
            lstDiag.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(184).count; i++)
            {
                ListViewItem item = lstDiag.Items.Add(ClaimEntry.ItemClaim.SubValue(184, i, 1).StringValue);
                string codeset = ClaimEntry.ItemClaim.SubValue(184, i, 3).StringValue.Length > 2 ? "ICD10" : "ICD9";
                item.SubItems.Add(DictionariesWithCodeSets.RefLookUpInDict(ClaimEntry.ItemClaim.SubValue(184, i, 1).StringValue.Replace(".", ""),
                                                                            codeset,
                                                                            DictionariesEntry.Diagnosis, true));
            }
        }

        /// <summary>
        /// The description is looked up before the period is inserted, but the lookup strips
        /// periods anyway. This path does not upper-case the code.
        /// </summary>
        private void TxtDiagCode_Validated(object sender, EventArgs e)
        {
            DiagnosisDescription();

            if (!txtDiagCode.Text.Contains("."))
                if (txtDiagCode.Text.Length > 3)
                {
                    txtDiagCode.Text = txtDiagCode.Text.Substring(0, 3) + "." + txtDiagCode.Text.Substring(3);
              }
        }
        /// <summary>
        /// A lookup result equal to the entered code is treated as no description, and the
        /// description label and box are then hidden.
        /// </summary>
        private void DiagnosisDescription()
        {
            txtDiagDesc.Text = DictionariesWithCodeSets.RefLookUpInDictWithWarning(txtDiagCode.Text.Replace(".", ""), DictionariesEntry.Diagnosis, true);
            if (txtDiagDesc.Text == txtDiagCode.Text)
            {
                txtDiagDesc.Text = "";
                lblDiagDesc.Visible = false;
                txtDiagDesc.Visible = false;
            }
            else
            {
                lblDiagDesc.Visible = true;
                txtDiagDesc.Visible = true;
            }
        }

        private void LstDiag_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstDiag.SelectedIndices.Count == 0)
                    return;

                txtOtherDiagCode.Text = lstDiag.SelectedItems[0].Text;
                btnOtherDiagSave.Text = "Save";
                _diagnosisPosition = lstDiag.SelectedItems[0].Index + 1;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Same lookup rule as DiagnosisDescription, but against the procedure code dictionary.
        /// Returns true only when a description different from the code came back.
        /// </summary>
        private bool ProcedureDescription(string code, TextBox desc, Label lblDesc)
        {
            desc.Text = DictionariesWithCodeSets.RefLookUpInDictWithWarning(code.Replace(".", ""), DictionariesEntry.ProcedureCodes, true);
            if (desc.Text == code)
            {
                desc.Text = "";
                lblDesc.Visible = false;
                desc.Visible = false;
                return false;
            } else {
                  lblDesc.Visible = true;
                desc.Visible = true;
                return true;
            }
        }

        /// <summary>
        /// Warns only for a non-empty code that has no description. Empty input just hides the
        /// description.
        /// </summary>
        private void TxtProcedureCode_Validated(object sender, EventArgs e)
        {
            if (!ProcedureDescription(txtProcedureCode.Text, txtProcedureDesc, lblProcedureDesc))
                if (txtProcedureCode.Text != "")
                {
                    HIPAAMessageBox.ShowWarning("Procedure Code " + txtProcedureCode.Text + " is not on File", "");
                }

        }

        private void TxtAddProcedureCode_Validated(object sender, EventArgs e)
        {
            if (!ProcedureDescription(txtAddProcedureCode.Text, txtAddProcedureDesc, lblAddProcedureDesc))
                if (txtAddProcedureCode.Text != "")
                {
                    HIPAAMessageBox.ShowWarning("Procedure Code " + txtAddProcedureCode.Text + " is not on File", "");
                }

        }

        private void BtnProcedureSave_Click(object sender, EventArgs e)
        {
            SaveProcedure();
        }
        /// <summary>
        /// Refuses an additional procedure code without a primary one, and moves focus to the
        /// procedure tab so the user can fix it.
        /// </summary>
        bool SaveProcedure()
        {
            if (txtProcedureCode.Text == "" && txtAddProcedureCode.Text != "")
            {
                HIPAAMessageBox.ShowWarning("The Procedure Code is required if additional Procedure Code provided", Application.ProductName);
                tabCntlHI.SelectTab(tabPageProcedure);
                txtProcedureCode.Focus();
                return false;
            }
           
            // Rewrites the whole of field 185 with the code stripped of periods plus the "BP"
            // qualifier. When the box is disabled or empty, the field is emptied.
            ClaimEntry.ItemClaim.Field(185).StringValue = !txtProcedureCode.Enabled || txtProcedureCode.Text == "" ? "" : txtProcedureCode.Text.Trim().Replace(".", "") + Unidata.SVM + "BP";
            
            // The additional code is written when it is not empty, and emptying the box clears
            // any earlier stored value.
            if (txtAddProcedureCode.Text != "")
                ClaimEntry.ItemClaim.Value(187, 1).StringValue = txtAddProcedureCode.Text.Trim().Replace(".", "") + Unidata.SVM + "BO";
            else
                ClaimEntry.ItemClaim.Value(187, 1).StringValue = "";
            return true;
        }

        /// <summary>
        /// Codes are stored without periods and are shown that way. The lookup results are ignored
        /// here, so loading never raises a "not on File" warning.
        /// </summary>
        private void FillProcedureCodes()
        {
            txtProcedureCode.Text = ClaimEntry.ItemClaim.SubValue(185, 1, 1).StringValue;
            ProcedureDescription(txtProcedureCode.Text, txtProcedureDesc, lblProcedureDesc);
            txtAddProcedureCode.Text = ClaimEntry.ItemClaim.SubValue(187, 1, 1).StringValue;
            ProcedureDescription(txtAddProcedureCode.Text, txtAddProcedureDesc, lblAddProcedureDesc);
        }

        /// <summary>
        /// Each value of field 196 becomes a row. Its description is the second '-'-delimited part
        /// of the matching combo item, and it is omitted when the stored code matches no item. Ends
        /// in add mode.
        /// </summary>
        private void FillConditionCodes()
        {
            lstCondition.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(196).count; i++)
            {
                string value = ClaimEntry.ItemClaim.Value(196, i).StringValue;
                int index = StringFunc.GetComboBoxIndex(value, cmbCondition);
                ListViewItem item = lstCondition.Items.Add(value);
                if (index > -1)
                    item.SubItems.Add(Unidata.Field(cmbCondition.Items[index].ToString(), "-", 2).Trim());
            }
            _conditionPosition = 0;
        }
         /// <summary>
         /// Selects the combo item that matches the row's code and switches the button to Save for
         /// that 1-based position.
         /// </summary>
         private void LstCondition_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstCondition.SelectedIndices.Count == 0)
                    return;
           
                StringFunc.FindIndex(cmbCondition, lstCondition.SelectedItems[0].Text);
                btnConditionSave.Text = "Save";
                 _conditionPosition = lstCondition.SelectedItems[0].Index + 1;
             }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }
        private void ClearConditionControls()
        {
            cmbCondition.SelectedIndex = -1;
            btnConditionSave.Text = "Add";
            _conditionPosition = 0;
        }

        /// <summary>
        /// The 12-code cap is checked before the selection, and only when adding. Editing at the
        /// cap still works.
        /// </summary>
        private void BtnConditionSave_Click(object sender, EventArgs e)
        {
            if (lstCondition.Items.Count >= 12 && _conditionPosition == 0)
            {
                HIPAAMessageBox.ShowWarning("Only 12 condition codes can be present", "");
                return;
            }
            if (cmbCondition.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("The Condition Code is required", Application.ProductName);
                return;
            }
            int position = _conditionPosition > 0 ? _conditionPosition : -1;
            // Stores only the code part of the selected combo item, taken by StringFunc.GetCode.
            ClaimEntry.ItemClaim.Value(196, position).StringValue = StringFunc.GetCode(cmbCondition);

            ClearConditionControls();
            FillConditionCodes();
        }

        /// <summary>
        /// Deletes the 1-based value from field 196 and then the list row, keeping them aligned,
        /// and then leaves edit mode.
        /// </summary>
        private void BtnConditionDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstCondition.SelectedItems.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                    return;
                }
                if (lstCondition.Items.Count > 0)
                {
                    ClaimEntry.ItemClaim.Value(196, lstCondition.SelectedItems[0].Index + 1).Del();
                    lstCondition.Items.RemoveAt(lstCondition.SelectedItems[0].Index);
                }

                ClearConditionControls();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }


        /// <summary>
        /// A delimiter or invalid combo text fails at once, because those helpers show their own
        /// warning. The remaining checks are collected into one message so that every missing item
        /// is reported together. The transport code is required only when ClaimIs5010 is false.
        /// </summary>
        private bool ValidateCR1()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpAmbulance, true))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpAmbulance);

            string errorMsg = "";

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpAmbulance, true))
                return false;
            if (!ClaimEntry.ClaimIs5010)
                if (cmbCR103.SelectedIndex == -1)
                    errorMsg = "Ambulance Transport Code is required." + Environment.NewLine;


            if (cmbCR104.SelectedIndex == -1)
                errorMsg = errorMsg + "Transport Reason Code is required." + Environment.NewLine;


            if (txtCR106.Text.Trim() == "")
                errorMsg += "Transport Distance is required.";
            else if (!StringFunc.IsNumeric(txtCR106.Text))
                errorMsg += "Transport Distance can contain only digits.";

            if (string.IsNullOrEmpty(errorMsg))
                return true;
            HIPAAMessageBox.ShowWarning(errorMsg, "");
            return false;
        }

        /// <summary>
        /// True only when all six ambulance inputs are empty. SaveCR1 treats that as a request to
        /// remove the section.
        /// </summary>
        private bool CR1IsCleared()
        {
            return txtCR102.Text == "" &&
              cmbCR103.SelectedIndex == -1 &&
              cmbCR104.SelectedIndex == -1 &&
              txtCR106.Text == "" &&
              txtCR109.Text == "" &&
              txtCR110.Text == "";
        }

        private void BtnCR1Save_Click(object sender, EventArgs e)
        {
            SaveCR1();
        }

        /// <summary>
        /// A cleared section empties field 139 and counts as success. An invalid one switches to
        /// the first specialty tab and fails.
        /// </summary>
        bool SaveCR1()
        {
            if (CR1IsCleared())
            {
              ClaimEntry.ItemClaim.Field(139).StringValue ="";
                return true;
            }
            else if (!ValidateCR1())
            {
                                tabCntlSpecialty.SelectTab(0);
                return false;
            }

         // Emptying the field first drops stored positions that this save does not write, such as
         // value 3 when ClaimIs5010 is set.
         ClaimEntry.ItemClaim.Field(139).StringValue ="";
            // Values 1 and 5 are fixed qualifiers, and values 7 and 8 are never written.
            ClaimEntry.ItemClaim.Value(139, 1).StringValue = "LB";
            ClaimEntry.ItemClaim.Value(139, 2).StringValue = txtCR102.Text;
            if (!ClaimEntry.ClaimIs5010)
                ClaimEntry.ItemClaim.Value(139, 3).StringValue = StringFunc.GetCode(cmbCR103);
            ClaimEntry.ItemClaim.Value(139, 4).StringValue = StringFunc.GetCode(cmbCR104);
            ClaimEntry.ItemClaim.Value(139, 5).StringValue = "DH";
            ClaimEntry.ItemClaim.Value(139, 6).StringValue = txtCR106.Text;
            ClaimEntry.ItemClaim.Value(139, 9).StringValue = txtCR109.Text;
            ClaimEntry.ItemClaim.Value(139, 10).StringValue = txtCR110.Text;
            return true;
        }

        private void ClearCR1()
        {
            
            txtCR102.Text = "";
            cmbCR103.SelectedIndex = -1;
            cmbCR104.SelectedIndex = -1;
            txtCR106.Text = "";
            txtCR109.Text = "";
            txtCR110.Text = "";
        }

        /// <summary>
        /// Reads the same positions that SaveCR1 writes. Controls are not cleared first, and a
        /// combo whose stored code is not found keeps its current selection as far as FindIndex
        /// leaves it.
        /// </summary>
        private void LoadCR1()
        {
            
          txtCR102.Text = ClaimEntry.ItemClaim.Value(139, 2).StringValue ;
            if (!ClaimEntry.ClaimIs5010)
                StringFunc.FindIndex(cmbCR103, ClaimEntry.ItemClaim.Value(139, 3).StringValue);
            StringFunc.FindIndex(cmbCR104, ClaimEntry.ItemClaim.Value(139, 4).StringValue);
           txtCR106.Text = ClaimEntry.ItemClaim.Value(139, 6).StringValue;
            txtCR109.Text = ClaimEntry.ItemClaim.Value(139, 9).StringValue;
           txtCR110.Text = ClaimEntry.ItemClaim.Value(139, 10).StringValue;
        }

        private void BtnCR1Clear_Click(object sender, EventArgs e)
        {
            ClearCR1();
        }

        /// <summary>
        /// Sets Handled for every key except digits, backspace (8), '.' and ','. The keystroke is
        /// then discarded.
        /// </summary>
        private void TxtCR102_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private void TxtCR106_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

    /// <summary>
    /// The checkbox is ticked only for a stored "Y", and is never ticked when ClaimIs5010 is set.
    /// </summary>
    private void LoadCR2()
        {
            StringFunc.FindIndex(cmbCR208, ClaimEntry.ItemClaim.Value(140, 8).StringValue);
            txtCR210.Text = ClaimEntry.ItemClaim.Value(140, 10).StringValue;
            txtCR211.Text = ClaimEntry.ItemClaim.Value(140, 11).StringValue;
            chkCR212.Checked = (ClaimEntry.ItemClaim.Value(140, 12).StringValue == "Y" && !ClaimEntry.ClaimIs5010);

        }

        /// <summary>
        /// True when no condition is selected, both text boxes are empty and the box is unchecked.
        /// SaveCR2 then removes the section.
        /// </summary>
        bool CR2IsCleared()
        {
            return cmbCR208.SelectedIndex == -1 &&
                txtCR210.Text == "" &&
                txtCR211.Text == "" &&
                (!chkCR212.Checked);
        }

        void ClearCR2()
        {
            cmbCR208.SelectedIndex = -1;
            txtCR210.Text = "";
            txtCR211.Text = "";
            chkCR212.Checked = false;
        }

        private void BtnCR2Save_Click(object sender, EventArgs e)
        {
            SaveCR2();
        }

        /// <summary>
        /// A cleared section empties field 140. Otherwise the condition code is required, and its
        /// absence switches to the second specialty tab.
        /// </summary>
        bool SaveCR2()
        {
            if (CR2IsCleared())
            {
                ClaimEntry.ItemClaim.Field(140).StringValue = "";
                return true;
            }

            if (cmbCR208.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Select patient condition code","");
                tabCntlSpecialty.SelectTab(1);
                return false;
            }
            ClaimEntry.ItemClaim.Field(140).StringValue = "";
            // Stores only the first character of the combo text, where other combos go through
            // GetCode.
            ClaimEntry.ItemClaim.Value(140, 8).StringValue =cmbCR208.Text.Substring(0, 1);
            ClaimEntry.ItemClaim.Value(140, 10).StringValue =txtCR210.Text;
            ClaimEntry.ItemClaim.Value(140, 11).StringValue =txtCR211.Text;
            // Value 12 is written as "Y" or "N" only when ClaimIs5010 is false. The field was
            // emptied above, so for ClaimIs5010 claims it stays blank.
            if (!ClaimEntry.ClaimIs5010)
                ClaimEntry.ItemClaim.Value(140, 12).StringValue =chkCR212.Checked ? "Y" : "N";
            return true;
        }

        private void BtnCR2Cear_Click(object sender, EventArgs e)
        {
            ClearCR2();
        }
        /// <summary>
        /// Does nothing for ClaimIs5010 claims. Otherwise it loads CR7 and enables service delivery
        /// entry only if the stored CR7 passes a silent validation.
        /// </summary>
        private void LoadHomeHealth()
        {
            if (ClaimEntry.ClaimIs5010)  {
            }
            else  {
                LoadCR7();
                EnableHSD(ValidateCR7(false));
            }

            
        }
        private void LoadCR7()
        {
            StringFunc.FindIndex(cmbCR701, ClaimEntry.ItemClaim.Value(143, 1).StringValue);
            txtCR702.Text = ClaimEntry.ItemClaim.Value(143, 2).StringValue;
            txtCR703.Text = ClaimEntry.ItemClaim.Value(143, 3).StringValue;
        }

        /// <summary>
        /// Disabling clears the service delivery inputs and list view only. The data in field 144
        /// stays in the claim.
        /// </summary>
        void EnableHSD(bool enable)
        {
            if (enable)
            {
                grpHCSDelivery.Enabled = true;
                LoadLstViewHSD();
            }
            else
            {
                ClearHSD();
                lstHSD.Items.Clear(); //delete all hsd items
                grpHCSDelivery.Enabled = false;
            }
        }

        /// <summary>
        /// Each value of field 144 becomes a row: subvalue 2, then "&lt;subvalue 4&gt; per every
        /// &lt;description of subvalue 3&gt;", then "for &lt;subvalue 6&gt;&lt;description of
        /// subvalue 5&gt;". A count of "2" gives "2 per every " followed by the description.
        /// Descriptions are the second '-'-delimited part of the matching combo item, or empty when
        /// nothing matches.
        /// </summary>
        void LoadLstViewHSD()
        {
            lstHSD.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(144).count; i++)
            {
                
              ListViewItem item = lstHSD.Items.Add(ClaimEntry.ItemClaim.SubValue(144, i, 2).StringValue);
                int index = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, i, 3).StringValue, cmbHSD03);
                string value = index >= 0 ? Unidata.Field(cmbHSD03.Items[index].ToString(), "-", 2) : "";
                item.SubItems.Add(ClaimEntry.ItemClaim.SubValue(144, i, 4).StringValue + " per every " + value );
                index = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, i, 5).StringValue, cmbHSD05);
                value = index >= 0 ? Unidata.Field(cmbHSD05.Items[index].ToString(), "-", 2) : "";
                item.SubItems.Add("for " + ClaimEntry.ItemClaim.SubValue(144, i, 6).StringValue + value);
                
                index = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, i, 7).StringValue, cmbHSD07);
                // The columns for subvalues 7 and 8 are added only on a combo match. If 7 has no
                // match, the value of 8 lands in the fourth column.
                if (index >= 0)
                    item.SubItems.Add(cmbHSD07.Items[index].ToString());
                 index = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.SubValue(144, i, 8).StringValue, cmbHSD08);
                if (index >= 0)
                       item.SubItems.Add(cmbHSD08.Items[index].ToString());     
            }
        }

        /// <summary>
        /// Empties every service delivery input and returns to add mode.
        /// </summary>
        void ClearHSD()
        {
            txtHSD02.Text = "";
            txtHSD04.Text = "";
            txtHSD06.Text = "";
            cmbHSD03.SelectedIndex = -1;
            cmbHSD05.SelectedIndex = -1;
            cmbHSD07.SelectedIndex = -1;
            cmbHSD08.SelectedIndex = -1;

            btnHSDSave.Text = "Add";
            _hsdPosition = 0;
        }

        /// <summary>
        /// Loads subvalues 2 through 8 of the chosen 1-based entry into the inputs and switches the
        /// button to Save for that entry.
        /// </summary>
        private void LstHSD_DoubleClick(object sender, EventArgs e)
        {
             if (lstHSD.SelectedItems.Count == 0)
                return;

            _hsdPosition = lstHSD.SelectedItems[0].Index + 1;
                txtHSD02.Text = ClaimEntry.ItemClaim.SubValue(144, _hsdPosition, 2).StringValue;
                StringFunc.FindIndex(cmbHSD03, ClaimEntry.ItemClaim.SubValue(144, _hsdPosition, 3).StringValue);
                txtHSD04.Text = ClaimEntry.ItemClaim.SubValue(144, _hsdPosition, 4).StringValue;
                StringFunc.FindIndex(cmbHSD05, ClaimEntry.ItemClaim.SubValue(144, _hsdPosition, 5).StringValue);
                txtHSD06.Text = ClaimEntry.ItemClaim.SubValue(144, _hsdPosition, 6).StringValue;
                StringFunc.FindIndex(cmbHSD07, ClaimEntry.ItemClaim.SubValue(144, _hsdPosition, 7).StringValue);
                StringFunc.FindIndex(cmbHSD08, ClaimEntry.ItemClaim.SubValue(144, _hsdPosition, 8).StringValue);

               btnHSDSave.Text = "Save";        
        }

        /// <summary>
        /// Only the combo texts are checked, and empty fields are stored as they are.
        /// </summary>
        private void BtnHSDSave_Click(object sender, EventArgs e)
        {
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpHCSDelivery, true))
                return;

            // Adding appends after the last entry: with 3 entries stored, the new one goes to
            // position 4.
            int position = _hsdPosition == 0 ? ClaimEntry.ItemClaim.Field(144).count + 1 : _hsdPosition;
            // Subvalue 1 is always the fixed qualifier "VS".
            ClaimEntry.ItemClaim.SubValue(144, position, 1).StringValue = "VS";
            ClaimEntry.ItemClaim.SubValue(144, position, 2).StringValue = txtHSD02.Text;
            ClaimEntry.ItemClaim.SubValue(144, position, 3).StringValue = StringFunc.GetCode(cmbHSD03);
            ClaimEntry.ItemClaim.SubValue(144, position, 4).StringValue = txtHSD04.Text;
            ClaimEntry.ItemClaim.SubValue(144, position, 5).StringValue = StringFunc.GetCode(cmbHSD05);
            ClaimEntry.ItemClaim.SubValue(144, position, 6).StringValue = txtHSD06.Text;
            ClaimEntry.ItemClaim.SubValue(144, position, 7).StringValue = StringFunc.GetCode(cmbHSD07);
            ClaimEntry.ItemClaim.SubValue(144, position, 8).StringValue = StringFunc.GetCode(cmbHSD08);

            ClearHSD();
            LoadLstViewHSD();
        }

        /// <summary>
        /// Deletes the 1-based value from field 144, rebuilds the list from the claim, and then
        /// leaves edit mode.
        /// </summary>
        private void BtnHSDDelete_Click(object sender, EventArgs e)
        {
            if (lstHSD.SelectedItems.Count == 0)
                return;

            ClaimEntry.ItemClaim.Value(144, lstHSD.SelectedItems[0].Index + 1).Del();

            LoadLstViewHSD();
            ClearHSD();
        }

        /// <summary>
        /// After a successful save, service delivery entry is enabled or disabled by a silent
        /// revalidation. Saving an empty CR7 therefore disables the group and empties its list
        /// view.
        /// </summary>
        private void BtnCR7Save_Click(object sender, EventArgs e)
        {
            if (!SaveCR7())
                return;
          
            EnableHSD(ValidateCR7(false));
        }

        /// <summary>
        /// An empty home health group empties field 143 and succeeds. An invalid one switches to
        /// the home health tab and fails.
        /// </summary>
        bool SaveCR7()
        {
            if (EntryCtrlUtil.ControlIsCleared(grpHomeHealthInfo, null))
            {
             ClaimEntry.ItemClaim.Field(143).StringValue ="";
                return true;
            }

            if (!ValidateCR7(true))
            {
                tabCntlSpecialty.SelectTab(tabPageHomeHealth);
                return false;
            }
            
            // Writes all three positions every time, so no stale value can remain in field 143.
            ClaimEntry.ItemClaim.Value(143, 1).StringValue =StringFunc.GetCode(cmbCR701);
            ClaimEntry.ItemClaim.Value(143, 2).StringValue =txtCR702.Text;
            ClaimEntry.ItemClaim.Value(143, 3).StringValue =txtCR703.Text;
            return true;
        }

        /// <summary>
        /// With showMessageWithWarning false, this is used as a silent check of whether CR7 is
        /// complete. It still trims the group's text boxes either way, and all missing items are
        /// reported in one message.
        /// </summary>
        bool ValidateCR7(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpHomeHealthInfo, showMessageWithWarning))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpHomeHealthInfo);

            string errorMsg = "";
            if (cmbCR701.SelectedIndex == -1)
                errorMsg = "The Discipline Type is required" + Environment.NewLine;
            if (txtCR702.Text == "")
                errorMsg = errorMsg + "Total Visits Rendered is required" + Environment.NewLine;
            if (txtCR703.Text == "")
                errorMsg = errorMsg + "Total Visits Projected is required" + Environment.NewLine;
            if (string.IsNullOrEmpty(errorMsg))
                return true;
            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(errorMsg, "");
            return false;
        }

        /// <summary>
        /// Only digits and backspace (8) are accepted for the visit counts. Every other key is
        /// discarded.
        /// </summary>
        private void TxtCR702_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || e.KeyChar ==8);
        }

        private void TxtCR703_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || e.KeyChar ==8);
        }

        /// <summary>
        /// Clears only the inputs. The claim and the service delivery list change only at the next
        /// CR7 save.
        /// </summary>
        private void BtnCR7Clear_Click(object sender, EventArgs e)
        {
            cmbCR701.SelectedIndex = -1;
            txtCR702.Text = "";
            txtCR703.Text = "";
        }

    }
}
