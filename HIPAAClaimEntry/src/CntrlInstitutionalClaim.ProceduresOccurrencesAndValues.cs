/*
 * Edits the repeating parts of an institutional claim: other diagnoses, the principal and other
 * procedures, occurrence codes, occurrence spans, value codes and condition codes. It moves data
 * between form controls and numbered fields of ClaimEntry.ItemClaim. Most groups work the same
 * way. A double-click on a list row loads the entry into the edit controls and stores its 1-based
 * position in a _selectIndex field. Save then writes to that position, or appends after the
 * field's current count when the index is 0, and Delete removes the value at that position. List
 * rows are rebuilt from the claim fields, so a row's Index + 1 is its value position. The
 * other-procedures group is usable only while a principal procedure is present.
 */
using System;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimEntry
{
	internal partial class CntrlInstitutionalClaim : UserControl, HIPAAClaimEntry.Classes.IClaimControl, HIPAAClaimEntry.Classes.IMovableControl
	{
		private void TxtDiagOther_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Validations and Formating
			if (txtDiagOther.Text.IndexOf('.') + 1 == 0 )
			{
				// Puts a dot after the third character of an undotted code longer than three
				// characters, e.g. "25000" becomes "250.00"; "250" is left as it is.
				if ( txtDiagOther.Text.Length > 3 )
				{
					txtDiagOther.Text = txtDiagOther.Text.Substring(0, 3) + "." + txtDiagOther.Text.Substring(3);
				}
			}

			// Description Control
            if (rdICD10.Checked)
                lblDiagOtherDesc.Visible = HIPAAClaimEntry.Classes.ClaimEntryUtils.DiagnosisDescription(txtDiagOther, "ABK", txtDiagOtherDesc);
            else
                lblDiagOtherDesc.Visible = HIPAAClaimEntry.Classes.ClaimEntryUtils.DiagnosisDescription(txtDiagOther, "BK", txtDiagOtherDesc);
		}

		/// <summary>
		/// Returns the other-diagnosis editor to Add mode; setting _selectIndexDiagOther to 0 makes
		/// the next save append instead of overwrite.
		/// </summary>
		private void ClearOtherDiagControls()
		{
			txtDiagOther.Text = "";
			cmbOtherDiagIndicator.SelectedIndex = -1;
			_selectIndexDiagOther = 0;
			txtDiagOtherDesc.Text = "";
			lblDiagOtherDesc.Visible = false;
			txtDiagOtherDesc.Visible = false;
			btnDiagOtherSave.Text = "Add";
		}

		/// <summary>
		/// Rebuilds the other-diagnosis list from field 184, one row per value. Subvalue 1 is the
		/// code, subvalue 3 the qualifier and subvalue 2 the indicator; list row i-1 corresponds to
		/// value i.
		/// </summary>
		private void LoadLsViewDiagOther()
		{
			lstDiagOther.Items.Clear();
			for (int i = 1; i <= HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(184).count; i++)
			{
				string code = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(184, i, 1).StringValue;
				ListViewItem listViewItem = lstDiagOther.Items.Add(code);
				// The code type used for the description lookup depends only on qualifier length:
				// "ABF" (3 chars) is treated as ICD10 and "BF" (2 chars) as ICD9.
				string codeType = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(184, i, 3).StringValue.Length > 2 ? "ICD10" : "ICD9";
				listViewItem.SubItems.Add(CodeSets.DictionariesWithCodeSets.RefLookUpInDict(code, codeType, HIPAAClaimEntry.Classes.DictionariesEntry.Diagnosis, true));
				// The indicator column is added only for 5010 claims, so rows of other claims have
				// two columns; LstDiagOther_DoubleClick relies on this column count.
				if (HIPAAClaimEntry.Classes.ClaimEntry.ClaimIs5010)
				{
					listViewItem.SubItems.Add((string)HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(184, i, 2));
				}
			}
		}

		/// <summary>
		/// Deletes the selected diagnosis from the claim and removes its row directly, without
		/// reloading the list.
		/// </summary>
		private void BtnDiagOtherDelete_Click(object sender, System.EventArgs e)
		{
			if (lstDiagOther.SelectedItems.Count == 0) 
			{
				return;
			}
			
			// List indexes are 0-based while claim value positions are 1-based, hence the + 1.
			_selectIndexDiagOther = lstDiagOther.SelectedItems[0].Index + 1;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(184, _selectIndexDiagOther).Del();
			lstDiagOther.SelectedItems[0].Remove();
			// Resets _selectIndexDiagOther to 0 so the position used for the delete is not reused
			// as an edit target.
			ClearOtherDiagControls();
		}

		/// <summary>
		/// Writes the editor's diagnosis into field 184 and refreshes the list; called by the Save
		/// button and public so other code can trigger it.
		/// </summary>
		public void SaveOtherDiag()
		{
			// The 24-entry limit applies only when adding (index 0); an existing entry can still
			// be edited when the list is full.
			if (lstDiagOther.Items.Count >= 24 && _selectIndexDiagOther == 0)
			{
				HIPAAMessageBox.ShowWarning("Other Diagnosis can be repeated only 24 times.", "");
				return;				
			}

			if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbOtherDiagIndicator, true))
			{
				return;
			}

			if (txtDiagOther.Text == "") 
			{
				HIPAAMessageBox.ShowWarning("Other Diagnosis is required", Application.ProductName);
				return;
			}

			// Append position is count + 1, e.g. with 3 stored diagnoses a new one goes to value
			// 4; an edit reuses the selected position.
			int toIndex = _selectIndexDiagOther == 0 ? HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(184).count + 1 : _selectIndexDiagOther;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(184, toIndex, 1).StringValue = txtDiagOther.Text;
            // The qualifier is taken from the radio button at save time, not from the code's
            // stored qualifier, so switching the radio changes it on re-save.
            HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(184, toIndex, 3).StringValue = rdICD10.Checked ? "ABF" : "BF";
			// An empty indicator selection is stored as "U" rather than left blank.
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(184, toIndex, 2).StringValue = string.IsNullOrEmpty(StringFunc.GetCode(cmbOtherDiagIndicator)) ? "U" : StringFunc.GetCode(cmbOtherDiagIndicator);

			// Limpiar Controles
			ClearOtherDiagControls();
			// Reload after clearing so the list matches field 184, including the position just
			// written.
			LoadLsViewDiagOther();
		}

		private void BtnDiagOtherSave_Click(object sender, System.EventArgs e)
		{
			SaveOtherDiag();
		}
		
		/// <summary>
		/// Loads the double-clicked diagnosis into the editor and switches the button to Save mode
		/// for an in-place edit.
		/// </summary>
		private void LstDiagOther_DoubleClick(object sender, System.EventArgs e)
		{
			if (lstDiagOther.SelectedItems.Count == 0) 
			{
				return;
			}
			
			_selectIndexDiagOther = lstDiagOther.SelectedItems[0].Index + 1;
			btnDiagOtherSave.Text = "Save";
			txtDiagOther.Text = lstDiagOther.SelectedItems[0].SubItems[0].Text;
			// The description is looked up while the text still has its dot, before the dots are
			// stripped below.
			lblDiagOtherDesc.Visible = HIPAAClaimEntry.Classes.ClaimEntryUtils.DiagnosisDescription(txtDiagOther, rdICD10.Checked ? "ABF" : "BF", txtDiagOtherDesc);
			// Only 5010 rows have a third column (the indicator), so the check avoids indexing a
			// missing subitem.
			if (lstDiagOther.SelectedItems[0].SubItems.Count > 2) StringFunc.FindIndex(cmbOtherDiagIndicator, lstDiagOther.SelectedItems[0].SubItems[2].Text);
			// The editor holds the undotted code; TxtDiagOther_Validating reinserts the dot after
			// the third character when the box is validated.
			txtDiagOther.Text = txtDiagOther.Text.Replace(".", "");

			txtDiagOther.Focus();
		}

		private void BtnClearPriProc_Click(object sender, System.EventArgs e)
		{
			ClearProcedure();
		}

		/// <summary>
		/// Clears the principal-procedure controls and, through EnableOtherProcedure(false),
		/// disables the other-procedures group and empties its list; claim fields are not changed
		/// here.
		/// </summary>
		private void ClearProcedure()
		{
			txtPriProCode.Text = "";
			cmbPriProQual.SelectedIndex = -1;
			txtPriProDesc.Text = "";
			dpPriProDate.Text = "";
			EnableOtherProcedure(false);
		}

		private void TxtPriProCode_Validated(object sender, System.EventArgs e)
		{
			ProcedureDescription();
		}

		/// <summary>
		/// Shows or hides the principal-procedure description based on a dictionary lookup of the
		/// entered code.
		/// </summary>
		private void ProcedureDescription()
		{
			if (txtPriProCode.Text == "") 
			{
				txtPriProDesc.Text = "";
				txtPriProDesc.Visible = false;
				lblPriProDesc.Visible = false;
				return;
			}

			txtPriProDesc.Text = CodeSets.DictionariesWithCodeSets.RefLookUpInDictWithWarning(txtPriProCode.Text, HIPAAClaimEntry.Classes.DictionariesEntry.ProcedureCodes, true);
			// The lookup returning the code itself is treated as no description found, so the box
			// and label are hidden.
			if (txtPriProDesc.Text == txtPriProCode.Text) 
			{
				txtPriProDesc.Text = "";
				txtPriProDesc.Visible = false;
				lblPriProDesc.Visible = false;
			}
			else
			{
				txtPriProDesc.Visible = true;
				lblPriProDesc.Visible = true;
			}
		}

		/// <summary>
		/// Fills the principal-procedure controls from the claim: field 185 holds code (subvalue 1)
		/// and qualifier (subvalue 2), field 186 the date (subvalue 1) with its format (subvalue
		/// 2).
		/// </summary>
		private void LoadProcedure()
		{
			StringFunc.FindIndex(cmbPriProQual, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(185, 1, 2).StringValue);
			txtPriProCode.Text = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(185, 1, 1).StringValue;

            dpPriProDate.Text = StringFunc.DateFormat(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(186, 1, 1).StringValue, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(186, 1, 2).StringValue);

			ProcedureDescription();
			// The other-procedures group is enabled only when the loaded principal procedure
			// passes validation, checked silently with no warning boxes.
			EnableOtherProcedure(ValidatePrincipalProcedure(false));
		}
		
		private void BtnPriProcSave_Click(object sender, System.EventArgs e)
		{
			SavePriProc();
		}

		/// <summary>
		/// Returns true only when the principal procedure has a code, a selected qualifier and, for
		/// 5010 claims with qualifier "BR", a date. showMessageWithWarning controls whether a
		/// warning explains the first failed check.
		/// </summary>
		private bool ValidatePrincipalProcedure(bool showMessageWithWarning)
		{
			if ( ClaimEntryUtils.CheckDelimitersInTxt(grpPriProcedure, true) )
			{
				return false;
			}

			// Trimming happens even in silent mode, so a silent validation can still change the
			// text boxes.
			EntryCtrlUtil.TrimSpacesInTextBoxes(grpPriProcedure);

			if (txtPriProCode.Text == "") 
			{
				if (showMessageWithWarning)
				{
					HIPAAMessageBox.ShowWarning("You need to enter a Procedure Code", Application.ProductName);
				}

				return false;
			}
			if (cmbPriProQual.SelectedIndex == -1) 
			{
				if (showMessageWithWarning)
				{
					HIPAAMessageBox.ShowWarning("You need to specify the Procedure Code", Application.ProductName);
				}
				return false;
			}
			// The date is required only for the 5010 "BR" qualifier; other qualifiers or non-5010
			// claims accept an empty date.
			if (HIPAAClaimEntry.Classes.ClaimEntry.ClaimIs5010 && StringFunc.GetCode(cmbPriProQual) == "BR") 
			{
				if (dpPriProDate.Text == "") 
				{
					if (showMessageWithWarning)
					{
						HIPAAMessageBox.ShowWarning("You need to enter a Procedure Date", Application.ProductName);
					}
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Saves the principal procedure to the claim and returns false when validation fails, so
		/// callers can stop their own save.
		/// </summary>
		public bool SavePriProc()
		{
			// When all three controls are empty, the principal procedure is removed from the claim
			// instead of validated.
			if (PrincipalProcedureIsCleared())
			{
				// Clearing the principal also blanks fields 187 and 188, so the other procedures
				// are dropped from the claim along with it.
				HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(185).StringValue = "";
				HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(186).StringValue = "";
				HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(187).StringValue = "";
				HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(188).StringValue = "";

				// Proceso Exitoso
				return true;
			}

			if (!ValidatePrincipalProcedure(true ))
			{				
				// On failure the claim tab and diagnosis sub-tab at these indexes are selected and
				// focused so the user sees the group that failed.
				tabCntrlClaim.SelectTab(1);
				tabCntrlDiagnosis.SelectTab(3);
				EntryCtrlUtil.SetFocus(tabCntrlDiagnosis);

				return false;
			}

			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(185, 1, 2).StringValue = StringFunc.GetCode(cmbPriProQual);
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(185, 1, 1).StringValue = txtPriProCode.Text;
			// When a date is entered, it is stored as the formatted date plus the "D8" format
			// qualifier, separated by the subvalue mark; otherwise an empty value is stored. This
			// replaces the whole of field 186.
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(186).StringValue = dpPriProDate.Text != "" ? dpPriProDate.FormattedText + Unidata.SVM + "D8" : "";

			// Habilitar campos
			EnableOtherProcedure(true);

			// Proceso Exitoso
			return true;
		}

		/// <summary>
		/// True only when code, qualifier and date are all empty; a partly filled group goes
		/// through validation instead.
		/// </summary>
		private bool PrincipalProcedureIsCleared()
		{
			return txtPriProCode.Text == "" && cmbPriProQual.SelectedIndex == -1 && dpPriProDate.Text == "";
		}

		/// <summary>
		/// Enables or disables the other-procedures group. Disabling clears its edit controls and
		/// list rows, but fields 187 and 188 in the claim are left untouched.
		/// </summary>
		private void EnableOtherProcedure(bool enable)
		{
			grpOtherProcedures.Enabled = enable;
			if (enable)
			{
				LoadLsViewProOther();
			}
			else
			{
				ClearOtherProcedureControls();
				lstOtherProcedures.Items.Clear();
			}
		}

		/// <summary>
		/// Loads the double-clicked procedure into the editor from the claim fields at the row's
		/// position, not from the row's text; errors are shown through LogEntry.
		/// </summary>
		private void LstProOther_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (lstOtherProcedures.SelectedItems.Count == 0) 
				{
					return;
				}
			
				_selectIndexProOther = lstOtherProcedures.SelectedItems[0].Index + 1;
				StringFunc.FindIndex(cmbOtherProcedureQual, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(187, _selectIndexProOther, 2).StringValue);
				txtOtherProcedureCode.Text = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(187, _selectIndexProOther, 1).StringValue;
                dpOtherProcedureDate.Text = StringFunc.DateFormat(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(188, _selectIndexProOther, 1).StringValue, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(188, _selectIndexProOther, 2).StringValue);
				btnOtherProcedureSave.Text = "Save";
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}

		/// <summary>
		/// Deletes the value at the same position in both 187 (code and qualifier) and 188 (date)
		/// so the two parallel fields stay paired.
		/// </summary>
		private void BtnProOtherDelete_Click(object sender, System.EventArgs e)
		{
			if (lstOtherProcedures.SelectedItems.Count == 0) 
			{
				return;
			}
			
			_selectIndexProOther = lstOtherProcedures.SelectedItems[0].Index + 1;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(187, _selectIndexProOther).Del();
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(188, _selectIndexProOther).Del();
			lstOtherProcedures.SelectedItems[0].Remove();
			ClearOtherProcedureControls();
		}

		/// <summary>
		/// Also clears the list selection, so the next delete or double-click must select a row
		/// again.
		/// </summary>
		private void ClearOtherProcedureControls()
		{
			_selectIndexProOther = 0;
			cmbOtherProcedureQual.SelectedIndex = -1;
			dpOtherProcedureDate.Text = "";
			txtOtherProcedureCode.Text = "";
			lstOtherProcedures.SelectedItems.Clear();
			btnOtherProcedureSave.Text = "Add";
		}

		/// <summary>
		/// Adds or updates an other procedure. It enforces the 24-entry limit for additions,
		/// requires a code and a valid qualifier text, and requires a date for the 5010 "BQ"
		/// qualifier.
		/// </summary>
		private void BtnProOtherSave_Click(object sender, System.EventArgs e)
		{
			if (lstOtherProcedures.Items.Count >= 24 && _selectIndexProOther == 0)
			{
				HIPAAMessageBox.ShowWarning("Other Procedures can be repeated only 24 times.", "");
				return;
			}

			if (txtOtherProcedureCode.Text == "") 
			{
				HIPAAMessageBox.ShowWarning("You need to enter a Procedure Code", Application.ProductName);
				return;
			}

			if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbOtherProcedureQual, true))
			{
				return;
			}

			// Here "BQ" triggers the date rule, while the principal procedure uses "BR".
			if (HIPAAClaimEntry.Classes.ClaimEntry.ClaimIs5010 && StringFunc.GetCode(cmbOtherProcedureQual) == "BQ")
			{
				if (dpOtherProcedureDate.Text == "")
				{
					HIPAAMessageBox.ShowWarning("You need to enter a Procedure Date", Application.ProductName);
					return;
				}
			}

			int toIndex = _selectIndexProOther == 0 ? HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(187).count + 1 : _selectIndexProOther;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(187, toIndex, 2).StringValue = StringFunc.GetCode(cmbOtherProcedureQual);
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(187, toIndex, 1).StringValue = txtOtherProcedureCode.Text;
            // The whole value at toIndex in field 188 is replaced; an empty date still writes that
            // position so it stays aligned with 187.
            HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(188, toIndex).StringValue = dpOtherProcedureDate.Text != "" ? dpOtherProcedureDate.FormattedText + Unidata.SVM + "D8" : "";

			ClearOtherProcedureControls();
			LoadLsViewProOther();
		}

		/// <summary>
		/// Rebuilds the other-procedures list from field 187 with columns: code, qualifier label,
		/// description and formatted date from field 188.
		/// </summary>
		private void LoadLsViewProOther()
		{
			lstOtherProcedures.Items.Clear();
			for (int i = 1; i <= HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(187).count; i++)
			{
				string code = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(187, i, 1).StringValue;
                var lvi = lstOtherProcedures.Items.Add(code);
                // Known qualifiers are shown as names, e.g. "BP" shows as HCPCS and "BBQ" as
                // ICD10; any other qualifier is shown as stored.
                switch (HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(187, i, 2).StringValue)
                {
                    case "BQ":
                        lvi.SubItems.Add("ICD9");
                        break;
                    case "BP":
                        lvi.SubItems.Add("HCPCS");
                        break;
                    case "BBQ":
                        lvi.SubItems.Add("ICD10");
                        break;
                    default:
                        lvi.SubItems.Add(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(187, i, 2).StringValue);
                        break;
                };
				lvi.SubItems.Add(CodeSets.DictionariesWithCodeSets.RefLookUpInDictWithWarning(code, HIPAAClaimEntry.Classes.DictionariesEntry.ProcedureCodes, true));
				lvi.SubItems.Add(StringFunc.DateFormat(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(188, i, 1).StringValue, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.SubValue(188, i, 2).StringValue));
			}
		}

		/// <summary>
		/// Removes the occurrence code (field 192) and its date (field 193) at the same position,
		/// then the row.
		/// </summary>
		private void BtnOccDelete_Click(object sender, System.EventArgs e)
		{
			if (lstOcc.SelectedItems.Count == 0) 
			{
				return;
			}
			
			_selectIndexOcc =  lstOcc.SelectedItems[0].Index + 1;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(192, _selectIndexOcc).Del();
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(193, _selectIndexOcc).Del();
			lstOcc.SelectedItems[0].Remove();
			ClearOccControls();			
		}

		/// <summary>
		/// Adds or updates an occurrence code and date. The reload at the end also resets the
		/// editor through ClearOcc, so no separate clear is needed.
		/// </summary>
		private void BtnOccSave_Click(object sender, System.EventArgs e)
		{
			if (lstOcc.Items.Count >= 24 && _selectIndexOcc == 0)
			{
				HIPAAMessageBox.ShowWarning("Occurrence Codes can be repeated only 24 times.", "");
				return;
			}

			if (!ValidateOccCode())
			{
				return;
			}

			// Append position is count of field 192 + 1, e.g. 2 stored codes put a new one at
			// value 3.
			int toIndex = _selectIndexOcc == 0 ? HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(192).count + 1 : _selectIndexOcc;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(192, toIndex).StringValue = StringFunc.GetCode(cmbOccCode);
			// The date text goes through the "D" input conversion into value toIndex of field 193;
			// the list and editor read it back with "D4/".
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Iconv(dpOccDate.Text, "D", 193, toIndex);
			LoadLstViewOcc();
		}

		private void ClearOcc()
		{
			ClearOccControls();
			lstOcc.Items.Clear();
		}

		/// <summary>
		/// Checks the occurrence group and reports every missing item in one warning, e.g. with
		/// both blank the message has the code line and the date line.
		/// </summary>
		private bool ValidateOccCode()
		{
			if ( ClaimEntryUtils.CheckDelimitersInTxt(grpOccurence, true) )
			{
				return false;
			}

			EntryCtrlUtil.TrimSpacesInTextBoxes(grpOccurence);

			string message = string.Empty;
			if (cmbOccCode.Text == "") 
			{
				message = "You need to enter the Occurrence Code" + Environment.NewLine;
			}

			if (dpOccDate.Text == "") 
			{
				message += "The Occurrence Date is required";
			}

			if (!String.IsNullOrEmpty(message))
			{
				HIPAAMessageBox.ShowWarning(message, Application.ProductName);				
				return false;				
			}

			return true;
		}

		/// <summary>
		/// Rebuilds the occurrence list. Each row shows the combo's description for the stored code
		/// and the date converted out with "D4/". Clearing first also resets the editor to Add
		/// mode.
		/// </summary>
		private void LoadLstViewOcc()
		{
			ClearOcc();
			for (int i = 1; i <= HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(192).count; i++)
			{
				var listViewItem = lstOcc.Items.Add(HIPAAClaimEntry.Classes.ClaimEntryUtils.GetDescription(cmbOccCode, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(192, i).StringValue));
				listViewItem.SubItems.Add(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("D4/", 193, i));
			}
		}

		/// <summary>
		/// Loads the selected occurrence from fields 192 and 193 at the row's position and switches
		/// the button to Save mode.
		/// </summary>
		private void LstOcc_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (lstOcc.SelectedItems.Count == 0) 
				{
					return;
				}
			
				_selectIndexOcc =  lstOcc.SelectedItems[0].Index + 1;
				StringFunc.FindIndex(cmbOccCode, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(192, _selectIndexOcc).StringValue);
				dpOccDate.Text = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("D4/", 193, _selectIndexOcc);
				btnOccSave.Text = "Save";
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}

		private void ClearOccControls()
		{
			cmbOccCode.Text = "";
			dpOccDate.Text = "";
			_selectIndexOcc = 0;
			btnOccSave.Text = "Add";
		}

		/// <summary>
		/// Adds or updates an occurrence span: code in field 189, From date in 190, To date in 191,
		/// all at the same position.
		/// </summary>
		private void BtnOccSpanCodeSave_Click(object sender, System.EventArgs e)
		{
			if (lstOccSPA.Items.Count >= 24 && _selectIndexOccSpa == 0)
			{
				HIPAAMessageBox.ShowWarning("Occurrence Span Codes can be repeated only 24 times.", "");
				return;
			}

			if (!ValidateOccSpan())
			{
				return;
			}

			// The append position is stored in _selectIndexOccSpa only after validation passes, so
			// a failed save leaves Add mode and the 24-entry check intact. LoadLstViewOccSpa
			// resets the index to 0 afterwards.
			if (_selectIndexOccSpa == 0) 
			{
				_selectIndexOccSpa = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(189).count + 1;
			}

			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(189, _selectIndexOccSpa).StringValue = StringFunc.GetCode(cmbOccSpanCode);
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Iconv(dpOccSPADateFrom.Text, "D", 190, _selectIndexOccSpa);
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Iconv(dpOccSPADateTo.Text, "D", 191, _selectIndexOccSpa);
			LoadLstViewOccSpa();
		}

		/// <summary>
		/// Requires a span code and both dates, collecting all missing items into a single warning.
		/// </summary>
		private bool ValidateOccSpan()
		{
			if ( ClaimEntryUtils.CheckDelimitersInTxt(grpOccurenceSpan, true) )
			{
				return false;
			}

			EntryCtrlUtil.TrimSpacesInTextBoxes(grpOccurenceSpan);

			string message = string.Empty;
			if (cmbOccSpanCode.Text == "") 
			{
				message = "You need to enter an Occurrence Span Code" + Environment.NewLine;
			}
			if (dpOccSPADateFrom.Text == "") 
			{
				message += "The Occurrence Span 'From Date' is required" + Environment.NewLine;
			}
			if (dpOccSPADateTo.Text == "") 
			{
				message += "The Occurrence Span 'To Date' is required";
			}

			if (!String.IsNullOrEmpty(message))
			{
				HIPAAMessageBox.ShowWarning(message, Application.ProductName);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Loads the selected span's code and both dates from fields 189 to 191 at the row's
		/// position.
		/// </summary>
		private void LstOccSPA_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (lstOccSPA.SelectedItems.Count == 0) 
				{
					return;
				}
			
				_selectIndexOccSpa = lstOccSPA.SelectedItems[0].Index + 1;
				StringFunc.FindIndex(cmbOccSpanCode, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(189, _selectIndexOccSpa).StringValue);
				dpOccSPADateFrom.Text = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("D4/", 190, _selectIndexOccSpa);
				dpOccSPADateTo.Text = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("D4/", 191, _selectIndexOccSpa);
				btnOccSpanCodeSave.Text = "Save";
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}

		/// <summary>
		/// Deletes the span's value at the same position in all three parallel fields so code and
		/// dates stay paired.
		/// </summary>
		private void BtnOccSPADelete_Click(object sender, System.EventArgs e)
		{
			if (lstOccSPA.SelectedItems.Count == 0) 
			{
				return;
			}
			
			_selectIndexOccSpa = lstOccSPA.SelectedItems[0].Index + 1;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(189, _selectIndexOccSpa).Del();
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(190, _selectIndexOccSpa).Del();
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(191, _selectIndexOccSpa).Del();
			lstOccSPA.SelectedItems[0].Remove();
			ClearOccSpaControls();
		}

		private void ClearOccSpaControls()
		{
			cmbOccSpanCode.Text = "";
			cmbOccSpanCode.SelectedIndex = -1;
			dpOccSPADateFrom.Text = "";
			dpOccSPADateTo.Text = "";
			btnOccSpanCodeSave.Text = "Add";
			_selectIndexOccSpa = 0;
		}

		private void ClearOccSpa()
		{
			ClearOccSpaControls();
			lstOccSPA.Items.Clear();
		}

		/// <summary>
		/// Rebuilds the span list with columns description, From date and To date; clearing first
		/// also returns the editor to Add mode.
		/// </summary>
		private void LoadLstViewOccSpa()
		{
			ClearOccSpa();
			for (int i = 1; i <= HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(189).count; i++)
			{
				var listViewItem = lstOccSPA.Items.Add(HIPAAClaimEntry.Classes.ClaimEntryUtils.GetDescription(cmbOccSpanCode, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(189, i).StringValue));
				listViewItem.SubItems.Add(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("D4/", 190, i));
				listViewItem.SubItems.Add(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("D4/", 191, i));
			}
		}

		/// <summary>
		/// Suppresses every key except digits, backspace, '.' and ','; the full amount format is
		/// checked at save with StringFunc.IsNumeric.
		/// </summary>
		private void TxtValueAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar==(char)Keys.Back || e.KeyChar=='.' || e.KeyChar==',');
		}

		/// <summary>
		/// Removes the value code (field 194) and its amount (field 195) at the same position, then
		/// the row.
		/// </summary>
		private void BtnValueDelete_Click(object sender, System.EventArgs e)
		{
			if (lstValue.SelectedItems.Count == 0) 
			{
				return;
			}
			
			_selectIndexValue = lstValue.SelectedItems[0].Index + 1;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(194, _selectIndexValue).Del();
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(195, _selectIndexValue).Del();
			lstValue.SelectedItems[0].Remove();
			ClearValueControls();
		}

		/// <summary>
		/// Loads the selected value code and its amount into the editor; the amount goes through
		/// the "MR2" output conversion, the same one used for the list.
		/// </summary>
		private void LstValue_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (lstValue.SelectedItems.Count == 0) 
				{
					return;
				}
			
				_selectIndexValue = lstValue.SelectedItems[0].Index + 1;
				txtValueCode.Text = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(194, _selectIndexValue).StringValue;
				txtValueAmt.Text = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("MR2", 195, _selectIndexValue);
				btnValueSave.Text = "Save";
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}

		private void ClearValueControls()
		{
			txtValueCode.Text = "";
			txtValueAmt.Text = "";
			_selectIndexValue = 0;
			btnValueSave.Text = "Add";
		}

		private void ClearValue()
		{
			ClearValueControls();
			lstValue.Items.Clear();
		}

		/// <summary>
		/// Adds or updates a value code and amount. As with spans, the append position is stored in
		/// _selectIndexValue only after the checks pass, and the reload resets it.
		/// </summary>
		private void BtnValueSave_Click(object sender, System.EventArgs e)
		{
			if (lstValue.Items.Count >= 24 && _selectIndexValue == 0)
			{
				HIPAAMessageBox.ShowWarning("Value Codes can be repeated only 24 times.", "");
				return;
			}

			if (txtValueCode.Text == "")
			{
				HIPAAMessageBox.ShowWarning("You need to enter a Value Code", Application.ProductName);
				return;
			}

			if (txtValueAmt.Text == "" || !StringFunc.IsNumeric(txtValueAmt.Text))
			{
				HIPAAMessageBox.ShowWarning("You need to enter a Value Code Amount", Application.ProductName);
				return;
			}

			if (_selectIndexValue == 0) 
			{
				_selectIndexValue = HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(194).count + 1;
			}

			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(194, _selectIndexValue).StringValue = txtValueCode.Text;
			// The amount is written to field 195 through the "MR2" input conversion, matching the
			// "MR2" output used when it is displayed.
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Iconv(txtValueAmt.Text, "MR2", 195, _selectIndexValue);
			LoadLstViewValue();		
		}

		private void LoadLstViewValue()
		{
			ClearValue();
			for (int i = 1; i <= HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Field(194).count; i++)
			{
				var listViewItem = lstValue.Items.Add(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(194, i).StringValue);
				listViewItem.SubItems.Add(HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Oconv("MR2", 195, i));
			}
		}

		/// <summary>
		/// Returns the condition-code editor to Add mode by clearing the selection and index.
		/// </summary>
		private void ClearConditionConrols()
		{
			cmbConditionCode.SelectedIndex = -1;
			_selectIndexCondition = 0;
			btnConditionSave.Text = "Add";
		}

		private void ClearCondition()
		{
			ClearConditionConrols();
			lstCondition.Items.Clear();
		}

		/// <summary>
		/// Selects the combo entry matching the condition code stored in field 196 at the row's
		/// position and switches to Save mode.
		/// </summary>
		private void LstCondition_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (lstCondition.SelectedItems.Count == 0) 
				{
					return;
				}
			
				_selectIndexCondition = lstCondition.SelectedItems[0].Index + 1;
				StringFunc.FindIndex(cmbConditionCode, HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(196, _selectIndexCondition).StringValue);
				btnConditionSave.Text = "Save";
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}

		/// <summary>
		/// Deletes the condition code at the selected position in field 196, removes its row and
		/// resets the editor.
		/// </summary>
		private void BtnConditionDelete_Click(object sender, System.EventArgs e)
		{
			if (lstCondition.SelectedItems.Count == 0) 
			{
				return;
			}
			
			_selectIndexCondition = lstCondition.SelectedItems[0].Index + 1;
			HIPAAClaimEntry.Classes.ClaimEntry.ItemClaim.Value(196, _selectIndexCondition).Del();
			lstCondition.SelectedItems[0].Remove();
			ClearConditionConrols();
		}
	}
}
