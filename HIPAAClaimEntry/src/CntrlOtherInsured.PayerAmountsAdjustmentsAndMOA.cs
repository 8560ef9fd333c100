/*
 * Edits one other-insured entry of the claim: ClaimEntry.ItemClaim holds the data, and
 * _selectedIndex picks which entry every read and write uses. Payer fields are loaded into the
 * controls, validated, and written back to fixed ItemClaim positions. COB amounts, CAS adjustments
 * and MOA values are edited through list views and text boxes. In the lists, each row's index + 1
 * is its slot number in ItemClaim. A save button reading "Save" means an existing slot is
 * overwritten, and "Add" means a new slot is appended. _selectedIndexCas tracks which CAS slot is
 * being edited, with -1 meaning a new entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAClaimEntry.Classes;
using HIPAABase.Messages;
using HIPAAUtilities;

namespace HIPAAClaimEntry
{
	internal partial class CntrlOtherInsured : UserControl, IClaimControl
	{

		#region -Other insured-

		/// <summary>
		/// Resets every other-insured control to empty and disables the insured REF control. For
		/// 5010 claims the insurance type combo also gets the situational color and loses its
		/// required star. For other claims, its color and star are left as they were.
		/// </summary>
		private void ClearOtherInsuredTab()
		{
			cmbSeq.SelectedIndex = -1;
			txtPolicyNumber.Text = "";
			txtGroupName.Text = "";
			cmbInsuranceType.SelectedIndex = -1;
			if (ClaimEntry.ClaimIs5010)
			{
				cmbInsuranceType.BackColor = ClaimEntry.ColorSituational;
				starInsuranceType.Visible = false;
			}
			cmbFiling.SelectedIndex = -1;
			//-other Insured-
			cmbRelationship.SelectedIndex = -1;
			txtLastName.Text = "";
			txtFirstName.Text = "";
			txtMiddle.Text = "";
			txtSuffix.Text = "";
			cmbIDQual.SelectedIndex = -1;
			txtID.Text = "";
			txtAdd1.Text = "";
			txtAdd2.Text = "";
			txtCity.Text = "";
			cmbState.SelectedIndex = -1;
			txtZip.Text = "";
			txtCountry.Text = "";
			txtSubdivision.Text = "";
			dtpBirthDate.Text = "";
			cmbGender.SelectedIndex = -1;
			_otherInsuredREF.EnableRef(false);
		}

		/// <summary>
		/// Deletes the selected entry from six ItemClaim positions, all at the same _selectedIndex
		/// so those positions keep matching entries.
		/// </summary>
		private void DeletePolicy()
		{
			ClaimEntry.ItemClaim.Value(50, _selectedIndex).Del();
			ClaimEntry.ItemClaim.Value(54, _selectedIndex).Del();
			ClaimEntry.ItemClaim.Value(51, _selectedIndex).Del();
			ClaimEntry.ItemClaim.Value(52, _selectedIndex).Del();
			ClaimEntry.ItemClaim.Value(137, _selectedIndex).Del();
			ClaimEntry.ItemClaim.Value(53, _selectedIndex).Del();
		}

		#endregion

		private void TxtZip_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts only digits and backspace (char 8) as typed input.
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
		}

		#region -Other payer-

		/// <param name="updateREFinArray">копируем REF тоже</param>
		private void LoadOtherPayer(DynamicArray ItemClaim, bool updateREFinArray)
		{
			// The source array may differ from ClaimEntry.ItemClaim; every field here is read from
			// the ItemClaim argument. _lastPayer keeps the name as loaded.
			txtPayerLastName.Text = ItemClaim.Value(80, _selectedIndex).StringValue;
			_lastPayer = txtPayerLastName.Text;
			StringFunc.FindIndex(cmbPayerIDQual, ItemClaim.Value(81, _selectedIndex).StringValue);
			txtPayerID.Text = ItemClaim.Value(82, _selectedIndex).StringValue;
			// Position 79 holds the contact data: text 2 of the first sub-value is the contact
			// name, and from text 3 on come code/value pairs.
			txtContact.Text = ItemClaim.TextValue(79, _selectedIndex, 1, 2).StringValue;
			for (int i = 1; i <= ItemClaim.Value(79, _selectedIndex).count; i++)
			{
				// Walks code/value pairs at texts 3/4, 5/6 and so on. With count 6 the loop tests
				// j = 3 and 5, reading pairs (3,4) and (5,6); a trailing code without a value is
				// skipped. Unrecognized codes are ignored.
				for (int j = 3; j < ItemClaim.SubValue(79, _selectedIndex, i).count; j += 2)
				{
					switch (ItemClaim.TextValue(79, _selectedIndex, i, j).StringValue)
					{
						case "TE":
							txtPhone.Text = ItemClaim.TextValue(79, _selectedIndex, i, j + 1).StringValue;
							break;
						case "FX":
							txtFax.Text = ItemClaim.TextValue(79, _selectedIndex, i, j + 1).StringValue;
							break;
						case "EX":
							txtExt.Text = ItemClaim.TextValue(79, _selectedIndex, i, j + 1).StringValue;
							break;
						case "EM":
							txtEmail.Text = ItemClaim.TextValue(79, _selectedIndex, i, j + 1).StringValue;
							break;
					}
				}
			}

			txtPayerAddr1.Text = ItemClaim.SubValue(83, _selectedIndex, 1).StringValue;
			txtPayerAddr2.Text = ItemClaim.SubValue(83, _selectedIndex, 2).StringValue;
			txtPayerCity.Text = ItemClaim.Value(84, _selectedIndex).StringValue;
			StringFunc.FindIndex(cmbPayerState, ItemClaim.Value(85, _selectedIndex).StringValue);
			txtPayerZip.Text = ItemClaim.Value(86, _selectedIndex).StringValue;
			dtpPaidDate.Text = ItemClaim.Value(89, _selectedIndex).StringValue;
			StringFunc.FindIndex(cmbAssign, ItemClaim.Value(115, _selectedIndex).StringValue);
			StringFunc.FindIndex(cmbRelease, ItemClaim.Value(116, _selectedIndex).StringValue);
			StringFunc.FindIndex(cmbSignature, ItemClaim.Value(117, _selectedIndex).StringValue);

			// Applies the REF limit before the REF values are copied and the control is enabled.
			_refPayerCntrl.MaxRefQuantity = _otherPayerRefLimit;
			// When requested, the REF values at positions 87 and 88 are copied from the source
			// array into the claim itself, not just shown.
			if (updateREFinArray)
			{
				ClaimEntry.ItemClaim.Value(87, _selectedIndex).StringValue = ItemClaim.Value(87, _selectedIndex).StringValue;
				ClaimEntry.ItemClaim.Value(88, _selectedIndex).StringValue = ItemClaim.Value(88, _selectedIndex).StringValue;
			}
			// The REF control is enabled only when the payer fields pass validation silently,
			// without the assignment and release checks.
			_otherPayerREF.EnableRef(ValidateOtherPayer(false, false) == ValidationStages.Validated);

			// Marks the freshly loaded data as unedited, so SaveOtherPayer won't pass it to
			// _sqlPayer unless the flag is set again.
			_dirtyPayer = false;
		}


		/// <summary>
		/// Collects every missing-field message into one string. An empty string means Validated.
		/// Otherwise, with showMessageWithWarning the user sees the list and any answer other than
		/// Cancel counts as Validated; without it the result is NotValidated. checkOI adds the
		/// assignment and release checks.
		/// </summary>
		private ValidationStages ValidateOtherPayer(bool showMessageWithWarning, bool checkOI = true)
		{
			string strValidate = string.Empty;
			if (txtPayerLastName.Text == "")
				strValidate = strValidate + " The Payer Last/Organization Name is required " + Environment.NewLine;
			if (cmbPayerIDQual.SelectedIndex == -1)
				strValidate = strValidate + "The Payer ID Qualifier is required " + Environment.NewLine;
			if (txtPayerID.Text == "")
				strValidate = strValidate + "The Payer ID Code is required" + Environment.NewLine;

			//address
			if (starPayerCity.Enabled) //assume: start visual=current state(for correct working with check  N4 in some situations)
			{
				strValidate += ClaimEntryUtils.CheckN4(txtPayerCity, cmbPayerState, txtPayerZip, null, null, false);
			}
			if (checkOI)
			{
				if (cmbAssign.SelectedIndex == -1)
					strValidate = strValidate + "The Assignment of Benefits is required " + Environment.NewLine;
				if (cmbRelease.SelectedIndex == -1)
					strValidate = strValidate + "The Release  is required " + Environment.NewLine;
			}

			if (string.IsNullOrEmpty(strValidate))
			{
				return ValidationStages.Validated;
			}

			if (showMessageWithWarning)
				return (FieldsMessageBox.Show(strValidate, "Other Payer") == DialogResult.Cancel ? ValidationStages.NotValidated : ValidationStages.Validated);
			return ValidationStages.NotValidated;
		}

		/// <summary>
		/// write to list of other payers
		/// </summary>
		//btnSaveOtherPayer
		private void BtnSaveOtherPayer_Click(object sender, EventArgs e)
		{
			SaveOtherPayer();
		}

		/// <summary>
		/// Returns false only when validation fails or the user cancels the warning; every other
		/// path writes to ItemClaim and reloads the payer list.
		/// </summary>
		private bool SaveOtherPayer()
		{
			// An emptied tab means the payer is removed: its positions are blanked and the list is
			// reloaded, with no validation.
			if (EntryCtrlUtil.ControlIsCleared(tabPageOtherPayer))
			{
				//убираем информацию о Payer в сущности
				ClaimEntry.ItemClaim.Value(115, _selectedIndex).StringValue = "";
				ClaimEntry.ItemClaim.Value(116, _selectedIndex).StringValue = "";
				ClaimEntry.ItemClaim.Value(117, _selectedIndex).StringValue = "";
				for (int i = 79; i <= 86; i++)
				{
					ClaimEntry.ItemClaim.Value(i, _selectedIndex).StringValue = "";
				}
				ClaimEntry.ItemClaim.Value(89, _selectedIndex).StringValue = "";

				LoadLstView();
				return true;
			}
			//check Assign, release and so on+ fillingUp REF if all right
			var valid = ValidateOtherPayer(true);
			if (valid == ValidationStages.NotValidated)
				return false;
			ClaimEntry.ItemClaim.Value(115, _selectedIndex).StringValue = StringFunc.GetCode(cmbAssign);
			ClaimEntry.ItemClaim.Value(116, _selectedIndex).StringValue = StringFunc.GetCode(cmbRelease);
			ClaimEntry.ItemClaim.Value(117, _selectedIndex).StringValue = StringFunc.GetCode(cmbSignature);
			ClaimEntry.ItemClaim.Value(80, _selectedIndex).StringValue = txtPayerLastName.Text;
			if (cmbPayerIDQual.SelectedIndex != -1)
				ClaimEntry.ItemClaim.Value(81, _selectedIndex).StringValue = cmbPayerIDQual.Text.Substring(0, 2);
			ClaimEntry.ItemClaim.Value(82, _selectedIndex).StringValue = txtPayerID.Text;

			//Контактная информация
			ClaimEntry.ItemClaim.Value(79, _selectedIndex).StringValue = "";
			if (txtContact.Text != "")
				ClaimEntry.ItemClaim.TextValue(79, _selectedIndex, 1, 2).StringValue = txtContact.Text;
			// Each filled entry is written as code + TM + value starting at the next free text
			// index, which then advances by 2. This matches the pairs LoadOtherPayer reads.
			int indexText = 3;
			if (txtPhone.Text != "")
			{
				ClaimEntry.ItemClaim.TextValue(79, _selectedIndex, 1, indexText).StringValue = "TE" + Unidata.TM + txtPhone.Text;
				indexText += 2;
			}
			if (txtExt.Text != "")
			{
				ClaimEntry.ItemClaim.TextValue(79, _selectedIndex, 1, indexText).StringValue = "EX" + Unidata.TM + txtExt.Text;
				indexText += 2;
			}
			if (txtFax.Text != "")
			{
				ClaimEntry.ItemClaim.TextValue(79, _selectedIndex, 1, indexText).StringValue = "FX" + Unidata.TM + txtFax.Text;
				indexText += 2;
			}
			if (txtEmail.Text != "")
			{
				int mv = 1;
				// indexText exceeds 8 only when phone, ext and fax are all filled (3, 5, 7 → 9).
				// In that case email moves to text 3 of the second sub-value. With only phone
				// filled, email lands at text 5 of the first.
				if (indexText > 8)
				{
					mv = 2;
					indexText = 3;
				}
				ClaimEntry.ItemClaim.TextValue(79, _selectedIndex, mv, indexText).StringValue = "EM" + Unidata.TM + txtEmail.Text;
			}
			//address
			ClaimEntry.ItemClaim.SubValue(83, _selectedIndex, 1).StringValue = txtPayerAddr1.Text;
			ClaimEntry.ItemClaim.SubValue(83, _selectedIndex, 2).StringValue = txtPayerAddr2.Text;
			ClaimEntry.ItemClaim.Value(84, _selectedIndex).StringValue = txtPayerCity.Text;
			ClaimEntry.ItemClaim.Value(85, _selectedIndex).StringValue = cmbPayerState.Text;
			ClaimEntry.ItemClaim.Value(86, _selectedIndex).StringValue = txtPayerZip.Text;
			ClaimEntry.ItemClaim.Value(89, _selectedIndex).StringValue = dtpPaidDate.Text;

			// РЕФЕРЕНСЫ
			_otherPayerREF.SaveRef();
			_otherPayerREF.EnableRef(true);

			// Passes the payer to _sqlPayer only when it was edited since loading and the
			// SavePayers setting is on.
			if (_dirtyPayer && ClaimEntrySettings.SavePayers && valid == ValidationStages.Validated)
			{
				// отщечка Save payer 
				_sqlPayer.SavePayer(ClaimEntry.ItemClaim, _selectedIndex);
			}

			LoadLstView(); //загружаем нужное значение entitiesGrid(список Other payers)
			return true;
		}

		//btnClear
		private void BtnClear_Click(object sender, EventArgs e)
		{
			ClearOtherPayer();
		}

		/// <summary>
		/// Resets only the payer controls; ItemClaim stays unchanged until SaveOtherPayer sees the
		/// cleared tab.
		/// </summary>
		private void ClearOtherPayer()
		{
			txtPayerLastName.Text = "";
			cmbPayerIDQual.SelectedIndex = -1;
			txtPayerID.Text = "";
			txtContact.Text = "";
			txtPhone.Text = "";
			txtExt.Text = "";
			txtFax.Text = "";
			txtEmail.Text = "";
			txtPayerAddr1.Text = "";
			txtPayerAddr2.Text = "";
			txtPayerCity.Text = "";
			cmbPayerState.SelectedIndex = -1;
			txtPayerZip.Text = "";
			dtpPaidDate.Text = "";
			cmbAssign.SelectedIndex = -1;
			cmbRelease.SelectedIndex = -1;
			cmbSignature.SelectedIndex = -1;
			// _otherPayerREF is checked for null here, unlike in the other methods.
			if (_otherPayerREF != null)
				_otherPayerREF.EnableRef(false);
		}

		private void TxtPayerZip_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
		}

		#endregion

		#region -additional information-

		/// <summary>
		/// save to temp item and then to lstAMT
		/// </summary>
		private void BtnAmtSave_Click(object sender, EventArgs e)
		{
			// Without a qualifier nothing is stored.
			if (cmbAmtQual.SelectedIndex == -1)
			{
				HIPAAMessageBox.ShowWarning("Please select COB Qualifier");
				return;
			}

			// Add mode appends: with two stored amounts the new slot is 3.
			int amtQualifier = ClaimEntry.ItemClaim.Value(284, _selectedIndex).count + 1; //добавляем в телегу

			// In edit mode the selected row's slot is overwritten instead. The row index maps to
			// the slot because LoadLstAMT adds one row per slot in order.
			if (btnAmtSave.Text == "Save" && lstAMT.SelectedItems.Count > 0) // изменение в показании COB
				amtQualifier = lstAMT.SelectedItems[0].Index + 1;

			// With _amtLimit = 3 and three amounts stored, adding computes slot 4 and only warns.
			if (amtQualifier > _amtLimit)
				HIPAAMessageBox.ShowWarning("You have exceeded the numbers of COB Amounts");
			else
			{
				ClaimEntry.ItemClaim.SubValue(284, _selectedIndex, amtQualifier).StringValue = StringFunc.GetCode(cmbAmtQual);
				// The amount text goes into position 285 at the same slot as its qualifier,
				// through the MR2 conversion.
				ClaimEntry.ItemClaim.Iconv(txtAmt.Text, "MR2", new[] { 285, _selectedIndex, amtQualifier });

				cmbAmtQual.SelectedIndex = -1;
				txtAmt.Text = "";
				LoadLstAMT();
			}
		}

		private void LoadLstAMT()
		{
			lstAMT.Items.Clear();
			for (int i = 1; i <= ClaimEntry.ItemClaim.Value(284, _selectedIndex).count; i++)
			{
				//coding of data for using List
				string codeSU01 = ClaimEntry.ItemClaim.SubValue(284, _selectedIndex, i).StringValue;
				// GetComboBoxIndex returns -1 when the stored code has no combo entry.
				int code = StringFunc.GetComboBoxIndex(codeSU01, cmbAmtQual);

				// Support C4 for backward compat
				if (code == -1 && codeSU01 == "C4")
				{
					// A stored "C4" that the combo lacks is shown with the combo's "D" entry.
					code = StringFunc.GetComboBoxIndex("D", cmbAmtQual);
				}

				// A stored code that is not in the combo is shown as stored. List rows then still
				// line up with slot numbers, which the delete and edit paths rely on (row index + 1).
				var nextItem = lstAMT.Items.Add(code <= -1 ? codeSU01 : cmbAmtQual.Items[code].ToString());
				nextItem.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", new[] { 285, _selectedIndex, i }));
				// At most _amtLimit rows are shown, even if more slots are stored.
				if (lstAMT.Items.Count >= _amtLimit) break;
			}
			// Reloading ends any edit, so the next save appends.
			btnAmtSave.Text = "Add";
		}

		#endregion

		#region --additional information - buttons

		private void BtnAmtDelete_Click(object sender, EventArgs e)
		{
			// With an empty list, the delete is silently ignored.
			if (lstAMT.Items.Count == 0)
				return;
			if (lstAMT.SelectedItems.Count == 0)
			{
				HIPAAMessageBox.ShowWarning("please select the item to delete");
				return;
			}
			// The slot is the row index + 1, the same mapping LoadLstAMT builds.
			int amtQualifier = lstAMT.SelectedItems[0].Index + 1;

			// Qualifier and amount are deleted at the same slot so they stay paired.
			ClaimEntry.ItemClaim.SubValue(284, _selectedIndex, amtQualifier).Del(); // 284: the item "Other payments & Reasons"
			ClaimEntry.ItemClaim.SubValue(285, _selectedIndex, amtQualifier).Del();
			lstAMT.Items.RemoveAt(amtQualifier - 1);

			cmbAmtQual.SelectedIndex = -1;
			txtAmt.Text = "";
			// Editors reset and Add mode returns, so a later save appends instead of writing to
			// the deleted slot.
			btnAmtSave.Text = "Add";
		}

		#endregion

		#region --additional information - lstAMT

		private void LstAMT_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (lstAMT.SelectedIndices.Count == 0) return;
				// The display text is put back into the combo, and the amount comes from the row's
				// second column, already formatted by MR2.
				cmbAmtQual.Text = lstAMT.SelectedItems[0].Text;

				txtAmt.Text = lstAMT.SelectedItems[0].SubItems[1].Text;

				// Switches BtnAmtSave to overwrite the selected row's slot.
				btnAmtSave.Text = "Save";
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}

		#endregion

		#region --additional information - txtAmt

		/// <summary>
		/// An empty box passes validation. Otherwise the text must parse as a double in the current
		/// culture and is rewritten with two decimals. For example, under en-US "1234.5" becomes
		/// "1,234.50". A failed parse keeps focus in the box.
		/// </summary>
		private void TxtAmt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtAmt.Text == "")
				return;
			double quantity;
			if (!double.TryParse(txtAmt.Text, out quantity))
			{
				HIPAAMessageBox.ShowWarning("Amount can contain only numbers!");
				e.Cancel = true;
			}
			else
				txtAmt.Text = quantity.ToString("N2");
		}

		private void TxtAmt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts digits, backspace, '.' and ','. Both separators are allowed and the
			// Validating handler checks the result.
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
		}

		#endregion

		#region --additional information - other--

		/// <summary>
		/// Clears only the display; the stored COB amounts stay in ItemClaim.
		/// </summary>
		private void ClearAddInfo()
		{
			lstAMT.Items.Clear();
			txtAmt.Text = "";
			cmbAmtQual.Text = "";
		}

		#endregion

		#region --adjustment

		private void CmdAdjReasonChooser_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog is disposed when the using block ends.
				using (var frmNewAdjucmentReason = new FrmProviderCodes("AdjustmentReason"))
				{
					// The current code, if any, is preselected in the dialog.
					if (!string.IsNullOrEmpty(txtAdjReason.Text))
						frmNewAdjucmentReason.SelectedItem = txtAdjReason.Text;
					// Cancelling leaves the reason and description unchanged.
					if (frmNewAdjucmentReason.ShowDialog() == DialogResult.OK)
					{
						txtAdjReason.Text = frmNewAdjucmentReason.Code;
						txtAdjReasonDescription.Text = frmNewAdjucmentReason.Description;
						txtAdjReasonDescription.Visible = true;
					}
				}
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}

		/// <summary>
		/// Resets the editors only; _selectedIndexCas is left as it is.
		/// </summary>
		private void ClearCASConrols()
		{
			cmbAdjGroup.SelectedIndex = -1;
			txtAdjAmt.Text = "";
			txtAdjQuantity.Text = "";
			txtAdjReason.Text = "";
			txtAdjReasonDescription.Text = "";
			txtAdjReasonDescription.Visible = false;
		}

		/// <summary>
		/// Empties the editors and the list view, leaving the stored CAS entries in ItemClaim.
		/// </summary>
		private void ClearCAS()
		{
			ClearCASConrols();
			LstCAS.Items.Clear();
		}

		private bool ValidateCAS()
		{
			// A true result from the delimiter check stops validation before the required-field
			// checks run.
			if (ClaimEntryUtils.CheckDelimitersInTxt(grpAdjustments, true)) return false;
			// Spaces are trimmed before the empty checks, so a blank entry counts as missing.
			EntryCtrlUtil.TrimSpacesInTextBoxes(grpAdjustments);
			string s = string.Empty;
			if (cmbAdjGroup.SelectedIndex == -1)
				s = "Adjustment Group Code is required" + Environment.NewLine;
			if (txtAdjReason.Text == "")
				s += "The Adjustment Reason is required" + Environment.NewLine;
			// Quantity is optional; only group, reason and amount are required.
			if (txtAdjAmt.Text == "")
				s += "The Adjustment Amount is required";

			if (string.IsNullOrEmpty(s)) return true;
			HIPAAMessageBox.ShowWarning(s, Application.ProductName);
			return false;
		}

		/// <summary>
		/// Rebuilding the list also returns to Add mode, so the next save appends.
		/// </summary>
		private void LoadLstCAS()
		{
			_selectedIndexCas = -1;
			btnCasSave.Text = "Add";

			LstCAS.Items.Clear();
			// Adds one row per stored slot, in slot order, so row index + 1 is the slot. The
			// columns are group, reason, amount (MR2) and quantity.
			for (int i = 1; i <= ClaimEntry.ItemClaim.Value(210, _selectedIndex).count; i++)
			{
				// If a stored group code is not in cmbAdjGroup, index is -1 and the stored code is
				// shown as is.
				string groupCode = ClaimEntry.ItemClaim.SubValue(210, _selectedIndex, i).StringValue;
				int index = StringFunc.GetComboBoxIndex(groupCode, cmbAdjGroup);
				var Item = LstCAS.Items.Add(i.ToString(), index == -1 ? groupCode : cmbAdjGroup.Items[index].ToString(), -1);
				Item.SubItems.Add(ClaimEntry.ItemClaim.SubValue(211, _selectedIndex, i).StringValue);
				Item.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", new[] { 212, _selectedIndex, i }));
				Item.SubItems.Add(ClaimEntry.ItemClaim.SubValue(213, _selectedIndex, i).StringValue);
			}
		}

		private void BtnCasDelete_Click(object sender, EventArgs e)
		{
			if (LstCAS.SelectedItems.Count == 0)
				HIPAAMessageBox.ShowWarning("Please select the item to delete");
			else
			{
				// The row index is mapped to its slot the same way LoadLstCAS adds rows.
				int index = LstCAS.SelectedItems[0].Index + 1;
				// All four CAS positions are deleted at the same slot so group, reason, amount and
				// quantity stay paired.
				ClaimEntry.ItemClaim.SubValue(210, _selectedIndex, index).Del();
				ClaimEntry.ItemClaim.SubValue(211, _selectedIndex, index).Del();
				ClaimEntry.ItemClaim.SubValue(212, _selectedIndex, index).Del();
				ClaimEntry.ItemClaim.SubValue(213, _selectedIndex, index).Del();
				LstCAS.Items.RemoveAt(index - 1);
				// The edit slot is cleared, so the next save appends instead of writing to a
				// shifted slot.
				_selectedIndexCas = -1;
				ClearCASConrols();
			}
		}

		private void BtnCasSave_Click(object sender, EventArgs e)
		{
			if (!ValidateCAS()) return;

			int cnt;
			// Add mode appends a new slot and applies the limits; edit mode overwrites
			// _selectedIndexCas with no limit checks.
			if (_selectedIndexCas == -1)
			{
				cnt = ClaimEntry.ItemClaim.Value(210, _selectedIndex).count + 1;
				// Allows at most 30 CAS entries per other-insured entry. With 30 stored, cnt is 31
				// and the save is refused.
				if (cnt > 30) //cntrl
				{
					HIPAAMessageBox.ShowWarning("You have exceeded the numbers of CAS Elements");
					return;
				}
				int groupCount = 0;
				string group = StringFunc.GetCode(cmbAdjGroup);
				// Counts existing entries with the same group code. With five "CO" entries stored,
				// a sixth is allowed; a seventh would be refused because groupCount is already 6.
				for (int i = 1; i <= cnt - 1; i++)
				{
					if (ClaimEntry.ItemClaim.SubValue(210, _selectedIndex, i).StringValue == group)
						groupCount++;
				}
				if (groupCount >= 6)//cntrl
				{
					HIPAAMessageBox.ShowWarning("You have exceeded the numbers of CAS Elements with Group Code = " + group);
					return;
				}
			}
			else
			{
				cnt = _selectedIndexCas;
			}

			ClaimEntry.ItemClaim.SubValue(210, _selectedIndex, cnt).StringValue = StringFunc.GetCode(cmbAdjGroup);
			ClaimEntry.ItemClaim.SubValue(211, _selectedIndex, cnt).StringValue = txtAdjReason.Text;
			// The amount is stored through MR2 at the same slot, mirroring the Oconv reads in
			// LoadLstCAS and ChangeCasIndex.
			ClaimEntry.ItemClaim.Iconv(txtAdjAmt.Text, "MR2", new[] { 212, _selectedIndex, cnt });
			ClaimEntry.ItemClaim.SubValue(213, _selectedIndex, cnt).StringValue = txtAdjQuantity.Text;

			//показываем результат в форме
			LoadLstCAS();
			ClearCASConrols();
			btnCasSave.Text = "Add";
		}

		#endregion

		#region --adjustment - lstCAS

		/// <summary>
		/// Single selection and double click both load the row into the editors.
		/// </summary>
		private void LstCAS_SelectedIndexChanged(object sender, EventArgs e)
		{
			ChangeCasIndex();
		}

		private void LstCAS_DoubleClick(object sender, EventArgs e)
		{
			ChangeCasIndex();
		}

		private void ChangeCasIndex()
		{
			if (LstCAS.SelectedItems.Count == 0)
				return;
			// The editors are filled from ItemClaim at the row's slot, not from the row text.
			// Group code and amount therefore come back in their stored form.
			_selectedIndexCas = LstCAS.SelectedItems[0].Index + 1;
			//coding of data for using List - обратная операция
			StringFunc.FindIndex(cmbAdjGroup, ClaimEntry.ItemClaim.SubValue(210, _selectedIndex, _selectedIndexCas).StringValue);
			txtAdjReason.Text = ClaimEntry.ItemClaim.SubValue(211, _selectedIndex, _selectedIndexCas).StringValue;
			// The reason's description is looked up in the adjustment reason dictionary.
			ClaimEntryUtils.FillDescription(txtAdjReasonDescription, txtAdjReason.Text,
				DictionariesEntry.AdjustmentReason);
			txtAdjAmt.Text = ClaimEntry.ItemClaim.Oconv("MR2", new[] { 212, _selectedIndex, _selectedIndexCas });
			txtAdjQuantity.Text = ClaimEntry.ItemClaim.SubValue(213, _selectedIndex, _selectedIndexCas).StringValue;
			btnCasSave.Text = "Save";
		}

		#endregion

		#region --adjustment - txtAdjAmt

		/// <summary>
		/// Accepts digits, backspace, '.' and ','.
		/// </summary>
		private void TxtAdjAmt_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
		}

		/// <summary>
		/// Same rule as TxtAmt_Validating: empty passes, and a parsed amount is rewritten with two
		/// decimals.
		/// </summary>
		private void TxtAdjAmt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtAdjAmt.Text == "")
				return;
			double quantity;
			if (!double.TryParse(txtAdjAmt.Text, out quantity))
			{
				HIPAAMessageBox.ShowWarning("Amount of Adjustment can contain only numbers!");
				e.Cancel = true;
			}
			else
				txtAdjAmt.Text = quantity.ToString("N2");
		}

		#endregion

		#region --adjustment - txtAdjQuantity

		private void TxtAdjQuantity_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
		}

		/// <summary>
		/// Quantity must parse as a double but, unlike the amounts, keeps its text as typed.
		/// </summary>
		private void TxtAdjQuantity_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtAdjQuantity.Text == "")
				return;
			double quantity;
			if (!double.TryParse(txtAdjQuantity.Text, out quantity))
			{
				HIPAAMessageBox.ShowWarning("Quantity of Adjustment can contain only numbers!");
				e.Cancel = true;
			}
		}

		#endregion

		#region -MOA-

		private void CmdMOASave_Click(object sender, EventArgs e)
		{
			SaveMOA();
		}

		/// <summary>
		/// Writes the nine MOA boxes as is, in order, to sub-values 1–9 of position 145, with no
		/// conversion or validation.
		/// </summary>
		private void SaveMOA()
		{
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 1).StringValue = txtMOA01.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 2).StringValue = txtMOA02.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 3).StringValue = txtMOA03.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 4).StringValue = txtMOA04.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 5).StringValue = txtMOA05.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 6).StringValue = txtMOA06.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 7).StringValue = txtMOA07.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 8).StringValue = txtMOA08.Text;
			ClaimEntry.ItemClaim.SubValue(145, _selectedIndex, 9).StringValue = txtMOA09.Text;
		}

		private void CmdMOAClear_Click(object sender, EventArgs e)
		{
			ClearMOA();
		}

		/// <summary>
		/// Only the controls are cleared; stored MOA values change only when SaveMOA runs
		/// afterwards.
		/// </summary>
		private void ClearMOA()
		{
			txtMOA01.Text = ""; //Liquidated damage/Composite Medical Procedure Identifier(MOA550)
			txtMOA02.Text = "";
			txtMOA08.Text = ""; //	- Approved Payment
			txtMOA09.Text = "";
			txtMOA03.Text = ""; //	- Code Source 380 Remark Codes
			txtMOA04.Text = "";
			txtMOA05.Text = "";
			txtMOA06.Text = "";
			txtMOA07.Text = "";
			txtMOA3desc.Text = "";
			txtMOA4desc.Text = "";
			txtMOA5desc.Text = "";
			txtMOA6desc.Text = "";
			txtMOA7desc.Text = "";
		}

		/// <summary>
		/// MOA01, 02, 08 and 09 accept digits, backspace, '.' and ','.
		/// </summary>
		private void TxtMOA01_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
		}

		private void TxtMOA02_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
		}

		private void TxtMOA08_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
		}

		private void TxtMOA09_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
		}

		/// <summary>
		/// On leaving a remark code box, its description box is filled from the remark code
		/// dictionary.
		/// </summary>
		private void TxtMOA03_Leave(object sender, EventArgs e)
		{
			ClaimEntryUtils.FillDescription(txtMOA3desc, txtMOA03.Text, DictionariesEntry.RemarkCodes);
		}

		private void TxtMOA04_Leave(object sender, EventArgs e)
		{
			ClaimEntryUtils.FillDescription(txtMOA4desc, txtMOA04.Text, DictionariesEntry.RemarkCodes);
		}

		private void TxtMOA05_Leave(object sender, EventArgs e)
		{
			ClaimEntryUtils.FillDescription(txtMOA5desc, txtMOA05.Text, DictionariesEntry.RemarkCodes);
		}

		private void TxtMOA06_Leave(object sender, EventArgs e)
		{
			ClaimEntryUtils.FillDescription(txtMOA6desc, txtMOA06.Text, DictionariesEntry.RemarkCodes);
		}
		#endregion
	}
}
