/*
 * Edits the detail of one dental service line, the one chosen by SelectIndexLine, in
 * ClaimEntry.ItemClaim. The detail is spread over tabs: secondary identifiers, dates, tooth
 * entries, free-text notes and contract terms. The list sections share one cycle. A Load method
 * rebuilds a ListView from the multi-valued claim fields, and selecting a row copies that entry
 * into the inputs and sets a 1-based edit index. Save writes to that index, or appends at count +
 * 1 when the index is 0, and Delete removes the entry and resets the inputs. Tab switches and
 * closing go through SavePage, so pending input is stored or the switch is refused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CodeSets;

using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;


using HIPAAEntryUtils;

using HIPAAUtilities;
using HIPAAUtilities.Database;


namespace HIPAAClaimEntry
{
	internal partial class CntrlDentalLines : UserControl, IClaimControl, IAutocompleteCtrl
	{

		#region REF - Cliam Identification Number

		#region Loads
		/// <summary>
		/// Rebuilds the identifier list from the parallel fields 288, 289 and 287 of the current
		/// line, with one row per subvalue of field 288. ClearREF runs first, so selectIndexRef
		/// returns to 0 and the next save appends.
		/// </summary>
		private void LoadLstRefView()
		{
			ClearREF();
			for (int count = 1, loopTo = ClaimEntry.ItemClaim.Value(288, SelectIndexLine).count; count <= loopTo; count++)
			{
				// The first column shows the qualifier's description from the combo's list, not
				// the stored code.
				ListViewItem listItem = lstREF.Items.Add(ClaimEntryUtils.GetDescription(cmbRefQualifier, ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, count).StringValue));
				listItem.SubItems.Add(ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, count).StringValue);
				// The third column reads text position 2 of field 287, which is the code that
				// BtnRefSave_Click writes after the "2U" prefix.
				listItem.SubItems.Add(ClaimEntry.ItemClaim.TextValue(287, SelectIndexLine, count, 2).StringValue);
			}
		}
		#endregion
		#region Buttons

		private void BtnRefSave_Click(object sender, EventArgs e)
		{
			// The limit of three applies only to new entries (selectIndexRef 0), so an existing
			// entry can still be edited when the list is full.
			if (lstREF.Items.Count >= 3 && selectIndexRef == 0)
			{
				HIPAAMessageBox.ShowWarning("You have exceeded the numbers of Secondary Identifications", "");
				return;
			}
			if (!ValidateREF())
			{
				return;
			}
			if (selectIndexRef == 0)
			{
				// Append position: with two stored identifiers the count is 2, so the new one goes
				// to subvalue 3.
				selectIndexRef = ClaimEntry.ItemClaim.Value(288, SelectIndexLine).count + 1;
			}
			ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).StringValue = cmbRefQualifier.GetCode();
			ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).StringValue = txtRefCode.Text.ToUpper();
			// Field 287 gets "2U", a text mark and the chosen code, or an empty string when
			// nothing is selected. All three fields are written at the same index, so they stay
			// paired.
			ClaimEntry.ItemClaim.SubValue(287, SelectIndexLine, selectIndexRef).StringValue = cmbREF04_2.SelectedIndex == -1 ? "" : "2U" + Unidata.TM + cmbREF04_2.GetCode();
			// The reload also clears the inputs and resets the button text to "Add".
			LoadLstRefView();
		}
		private bool ValidateREF()
		{
			// A true result from the delimiter check stops validation before anything is trimmed
			// or tested.
			if (ClaimEntryUtils.CheckDelimitersInTxt(grpAdditionalIdentifiers, true))
			{
				return false;
			}
			// Trimming runs before the empty test, so an ID made only of spaces counts as missing.
			EntryCtrlUtil.TrimSpacesInTextBoxes(grpAdditionalIdentifiers);
			if (cmbRefQualifier.SelectedIndex == -1)
			{
				HIPAAMessageBox.ShowWarning("The ID Qualifier is required", "");
				cmbRefQualifier.Focus();
				return false;
			}
			else if (txtRefCode.Text == "")
			{
				HIPAAMessageBox.ShowWarning("The ID  is required", "");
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
					HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
					return;
				}
				// ListView rows are 0-based and claim subvalues are 1-based, so the second row
				// maps to subvalue 2.
				selectIndexRef = lstREF.SelectedItems[0].Index + 1;
				// All three parallel fields are removed at the same position, so the remaining
				// qualifiers, IDs and extra codes stay paired.
				ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).Del();
				ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).Del();
				ClaimEntry.ItemClaim.SubValue(287, SelectIndexLine, selectIndexRef).Del();
				lstREF.SelectedItems[0].Remove();
				ClearRefControls();
			}
			catch (Exception er)
			{
				LogEntry.MessageBoxWithError(er);
			}
		}
		#endregion
		#region Clears
		private void ClearRefControls()
		{
			cmbRefQualifier.SelectedIndex = -1;
			txtRefCode.Text = "";
			cmbREF04_2.SelectedIndex = -1;
			btnRefSave.Text = "Add";
			selectIndexRef = 0;
		}
		private void ClearREF()
		{
			ClearRefControls();
			lstREF.Items.Clear();
		}
		#endregion
		private void LstREF_DoubleClick(object sender, EventArgs e)
		{
			if (lstREF.SelectedItems.Count == 0)
			{
				return;
			}
			// Sets the edit index, so the next save overwrites this entry instead of appending.
			selectIndexRef = lstREF.SelectedItems[0].Index + 1;
			cmbRefQualifier.FindIndex(ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).StringValue);
			txtRefCode.Text = ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).StringValue;
			cmbREF04_2.FindIndex(ClaimEntry.ItemClaim.TextValue(287, SelectIndexLine, selectIndexRef, 2).StringValue);
			btnRefSave.Text = "Save";
		}

		private void CmbRefQualifier_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckCmbRefQualifier();
		}

		private void CheckCmbRefQualifier()
		{
			// The extra code combo is offered only on 5010 claims and only after a qualifier is
			// chosen.
			if (!ClaimEntry.ClaimIs5010 || cmbRefQualifier.SelectedIndex == -1)
			{
				lblREF04_2.Visible = false;
				cmbREF04_2.Visible = false;
				return;
			}
			// The chosen qualifier code is searched for inside the space-separated text "G3 G1
			// 9F"; for example, G1 makes the combo visible.
			if ("G3 G1 9F".Contains(cmbRefQualifier.GetCode()))
			{
				lblREF04_2.Visible = true;
				cmbREF04_2.Visible = true;
			}
			else
			{
				lblREF04_2.Visible = false;
				cmbREF04_2.Visible = false;
			}
		}

		#endregion
		#region DTP - Date

		#region Loads
		/// <summary>
		/// Rebuilds the date list from fields 306 (qualifier), 307 (format) and 308 (value) of the
		/// current line, and resets the edit index through ClearDTP.
		/// </summary>
		private void LoadLstViewDTP()
		{
			ClearDTP();
			for (int count = 1, loopTo = ClaimEntry.ItemClaim.Value(306, SelectIndexLine).count; count <= loopTo; count++)
			{
				ListViewItem listItem = lstDate.Items.Add(ClaimEntryUtils.GetDescription(cmbDatQualifier, ClaimEntry.ItemClaim.SubValue(306, SelectIndexLine, count).StringValue));
				// The second column formats the stored value of field 308 with the format code
				// stored in field 307.
				listItem.SubItems.Add(ClaimEntry.ItemClaim.SubValue(308, SelectIndexLine, count).StringValue.DateFormat(ClaimEntry.ItemClaim.SubValue(307, SelectIndexLine, count).StringValue));
				// Tag keeps the 1-based claim position; double-click and delete read it from here
				// instead of using the row index.
				listItem.Tag = count;
			}
		}
		#endregion
		#region Buttons

		private void BtnDatSave_Click(object sender, EventArgs e)
		{
			if (cmbDatQualifier.SelectedIndex == -1)
			{
				HIPAAMessageBox.ShowWarning("Date Type is required", Application.ProductName);
				return;
			}
			else if (dpDate.Text == "")
			{
				HIPAAMessageBox.ShowWarning("Date is requried", Application.ProductName);
				return;
			}
			if (selectIndexDTP == 0)
			{
				selectIndexDTP = ClaimEntry.ItemClaim.Value(306, SelectIndexLine).count + 1;
			}
			ClaimEntry.ItemClaim.SubValue(306, SelectIndexLine, selectIndexDTP).StringValue = cmbDatQualifier.GetCode();
			// Dates entered here are always stored with format code "D8", together with the
			// picker's FormattedText.
			ClaimEntry.ItemClaim.SubValue(307, SelectIndexLine, selectIndexDTP).StringValue = "D8";
			ClaimEntry.ItemClaim.SubValue(308, SelectIndexLine, selectIndexDTP).StringValue = dpDate.FormattedText;
			// Clearing the inputs returns the edit index to 0, so the next save appends.
			ClearDTPControls();
			LoadLstViewDTP();
		}

		private void LstDate_DoubleClick(object sender, EventArgs e)
		{
			if (lstDate.SelectedItems.Count == 0)
			{
				return;
			}
			// If Tag does not parse, the index is reset to 0 and the form stays in add mode.
			if (!int.TryParse(lstDate.SelectedItems[0].Tag.ToString(), out selectIndexDTP))
			{
				selectIndexDTP = 0;
				return;
			}
			btnDatSave.Text = "Save";
			cmbDatQualifier.FindIndex(ClaimEntry.ItemClaim.SubValue(306, SelectIndexLine, selectIndexDTP).StringValue);
			// The raw stored value of field 308 goes straight into the picker's Text.
			dpDate.Text = ClaimEntry.ItemClaim.SubValue(308, SelectIndexLine, selectIndexDTP).StringValue;
		}
		#endregion
		#region Clears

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
		#endregion

		private void BtnDatDelete_Click(object sender, EventArgs e)
		{
			if (lstDate.SelectedItems.Count == 0)
			{
				HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
				return;
			}
			// When Tag does not parse, TryParse leaves selectIndexDTP at 0 and nothing is deleted.
			if (!int.TryParse(lstDate.SelectedItems[0].Tag.ToString(), out selectIndexDTP))
			{
				return;
			}
			ClaimEntry.ItemClaim.SubValue(306, SelectIndexLine, selectIndexDTP).Del();
			ClaimEntry.ItemClaim.SubValue(307, SelectIndexLine, selectIndexDTP).Del();
			ClaimEntry.ItemClaim.SubValue(308, SelectIndexLine, selectIndexDTP).Del();
			lstDate.SelectedItems[0].Remove();
			LoadLstViewDTP();
		}

        #endregion
        #region TOO - Supplemental Information

        #region Loads
        /// <summary>
        /// Each subvalue of field 293 holds one tooth entry: text position 2 is the tooth number
        /// and position 3 holds up to five surface codes at subtext positions 1 to 5.
        /// </summary>
        private void LoadLstToo()
		{
			// Only the list is cleared here; CmdTooSave_Click resets the inputs itself before it
			// reloads.
			lstToo.Items.Clear();
			for (int count = 1, loopTo = ClaimEntry.ItemClaim.Value(293, SelectIndexLine).count; count <= loopTo; count++)
			{
				ListViewItem listItem = lstToo.Items.Add(ClaimEntry.ItemClaim.TextValue(293, SelectIndexLine, count, 2).StringValue);
				listItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbTOO03_1, ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, count, 3, 1).StringValue));
				listItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbTOO03_2, ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, count, 3, 2).StringValue));
				listItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbTOO03_3, ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, count, 3, 3).StringValue));
				listItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbTOO03_4, ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, count, 3, 4).StringValue));
				listItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbTOO03_5, ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, count, 3, 5).StringValue));
			}
		}
		#endregion
		#region Clears
		private void ClearToothControls()
		{
			txtTOO02.Text = "";
			cmbTOO03_1.SelectedIndex = -1;
			cmbTOO03_2.SelectedIndex = -1;
			cmbTOO03_3.SelectedIndex = -1;
			cmbTOO03_4.SelectedIndex = -1;
			cmbTOO03_5.SelectedIndex = -1;
			btnTooSave.Text = "Add";
			selectIndexToo = 0;
		}
		private void ClearTOO()
		{
			ClearToothControls();
			lstToo.Items.Clear();
		}
		#endregion
		/// <summary>
		/// A single click is enough to load the entry, unlike the double-click used by the
		/// identifier and date lists.
		/// </summary>
		private void LstToo_Click(object eventSender, EventArgs eventArgs)
		{
			if (!(lstToo.SelectedItems.Count > 0))
			{
				return;
			}
			selectIndexToo = lstToo.SelectedItems[0].Index + 1;
			int lstIndex = selectIndexToo;
			txtTOO02.Text = ClaimEntry.ItemClaim.TextValue(293, SelectIndexLine, lstIndex, 2).StringValue;
			cmbTOO03_1.FindIndex(ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, lstIndex, 3, 1).StringValue);
			cmbTOO03_2.FindIndex(ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, lstIndex, 3, 2).StringValue);
			cmbTOO03_3.FindIndex(ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, lstIndex, 3, 3).StringValue);
			cmbTOO03_4.FindIndex(ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, lstIndex, 3, 4).StringValue);
			cmbTOO03_5.FindIndex(ClaimEntry.ItemClaim.SubTextValue(293, SelectIndexLine, lstIndex, 3, 5).StringValue);
			btnTooSave.Text = "Save";
		}
		private void CmdTooSave_Click(object eventSender, EventArgs eventArgs)
		{
			int lstIndex;
			string strT = string.Empty;
			// The target position is chosen before validation, but nothing is written when
			// validation fails.
			lstIndex = selectIndexToo == 0 ? ClaimEntry.ItemClaim.Value(293, SelectIndexLine).count + 1 : selectIndexToo;
			// Messages are gathered so that a missing tooth number and a missing first surface
			// appear in one warning.
			if (txtTOO02.Text == "")
			{
				strT = "The Tooth Number is required" + Environment.NewLine;
			}
			if (cmbTOO03_1.SelectedIndex == -1)
			{
				strT = strT + "Tooth Surface Code1 is required";
			}
			if (strT != "")
			{
				HIPAAMessageBox.ShowWarning(strT, Application.ProductName);
				return;
			}
			// Builds the composite entry. For example, tooth 8 with surfaces M and O becomes "JP",
			// TM, "8", TM, "M", STM, "O".
			strT = "JP" + Unidata.TM + txtTOO02.Text + Unidata.TM + cmbTOO03_1.GetCode();
			// Surfaces are appended in combo order and empty combos are skipped, so a gap moves
			// later codes forward. For example, combo 3 set with combo 2 empty stores combo 3's
			// code at subposition 2.
			if (cmbTOO03_2.Text != "")
			{
				strT = strT + Unidata.STM + cmbTOO03_2.GetCode();
			}
			if (cmbTOO03_3.Text != "")
			{
				strT = strT + Unidata.STM + cmbTOO03_3.GetCode();
			}
			if (cmbTOO03_4.Text != "")
			{
				strT = strT + Unidata.STM + cmbTOO03_4.GetCode();
			}
			if (cmbTOO03_5.Text != "")
			{
				strT = strT + Unidata.STM + cmbTOO03_5.GetCode();
			}
			// The whole entry is overwritten, so codes not rebuilt above are dropped.
			ClaimEntry.ItemClaim.SubValue(293, SelectIndexLine, lstIndex).StringValue = strT;

			ClearToothControls();
			LoadLstToo();
			btnTooSave.Text = "Add";
		}
		private void CmdTooDelete_Click(object eventSender, EventArgs eventArgs)
		{
			if (lstToo.SelectedItems.Count == 0)
			{
				return;
			}
			// Unlike the other delete handlers, this one returns without a warning when no row is
			// selected.
			selectIndexToo = lstToo.SelectedItems[0].Index + 1;
			ClaimEntry.ItemClaim.SubValue(293, SelectIndexLine, selectIndexToo).Del();
			ClearToothControls();
			lstToo.SelectedItems[0].Remove();
		}
		#endregion
		#region K3orNTE

		private void BtnK3orNTEClear_Click(object sender, EventArgs e) => ClearK3orNTE();

		private void ClearK3orNTE() => txtK3orNTE.Text = "";

		private void BtnK3orNTESave_Click(object sender, EventArgs e) => SaveK3orNTE();

		/// <summary>
		/// Both note fields are emptied first, so the stored notes always match the text box. Blank
		/// and whitespace-only lines are dropped, and each remaining line is written through
		/// position -1.
		/// </summary>
		private void SaveK3orNTE()
		{
			ClaimEntry.ItemClaim.Value(333, SelectIndexLine).StringValue = "";
			ClaimEntry.ItemClaim.Value(345, SelectIndexLine).StringValue = "";
			foreach (string noteLine in txtK3orNTE.Lines)
			{
				if (noteLine.Trim() == "")
				{
					continue;
				}
				if (ClaimEntry.ClaimIs5010)
				{
					// On 5010 claims each line is stored as-is in field 333; other claims use
					// field 345.
					ClaimEntry.ItemClaim.SubValue(333, SelectIndexLine, -1).StringValue = noteLine;
				}
				else
				{
					// The "ADD" prefix and text mark are added only here, and LoadK3orNTE reads
					// text position 2 to remove them.
					ClaimEntry.ItemClaim.SubValue(345, SelectIndexLine, -1).StringValue = "ADD" + Unidata.TM + noteLine;
				}
			}
		}

		/// <summary>
		/// Each stored note is followed by a new line, so the text ends with an empty line;
		/// SaveK3orNTE skips that line when saving.
		/// </summary>
		private void LoadK3orNTE()
		{
			ClearK3orNTE();
			if (ClaimEntry.ClaimIs5010)
			{
				for (int count = 1, loopTo = ClaimEntry.ItemClaim.Value(333, SelectIndexLine).count; count <= loopTo; count++)
				{
					txtK3orNTE.Text += ClaimEntry.ItemClaim.SubValue(333, SelectIndexLine, count).StringValue + Environment.NewLine;
				}
				return;
			}
			for (int count = 1, loopTo1 = ClaimEntry.ItemClaim.Value(345, SelectIndexLine).count; count <= loopTo1; count++)
			{
				txtK3orNTE.Text += ClaimEntry.ItemClaim.TextValue(345, SelectIndexLine, count, 2).StringValue + Environment.NewLine;
			}
		}

        #endregion
        #region CN1 - Contact Information

        /// <summary>
        /// On non-5010 claims the contract inputs are left as they are.
        /// </summary>
        private void LoadCN1()
		{
			if (!ClaimEntry.ClaimIs5010)
			{
				return;
			}
			// The six subvalues of field 340 map, in order, to the type combo and the five text
			// boxes.
			cmbCN1_1.FindIndex(ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 1).StringValue);
			txtCN1_2.Text = ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 2).StringValue;
			txtCN1_3.Text = ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 3).StringValue;
			txtCN1_4.Text = ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 4).StringValue;
			txtCN1_5.Text = ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 5).StringValue;
			txtCN1_6.Text = ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 6).StringValue;
		}

		private void BtnCN1Save_Click(object eventSender, EventArgs eventArgs)
		{
			SaveCN1();
		}

		/// <summary>
		/// Returns true for non-5010 claims without writing anything. When every input is empty,
		/// field 340 is blanked and validation is skipped, so contract data can be removed.
		/// </summary>
		private bool SaveCN1()
		{
			if (!ClaimEntry.ClaimIs5010)
			{
				return true;
			}

			if (CN1IsCleared())
			{
				ClaimEntry.ItemClaim.Value(340, SelectIndexLine).StringValue = "";
				return true;
			}

			if (!ValidateCN1())
			{
				return false;
			}

			// The text boxes are stored as ValidateCN1 left them, already trimmed of spaces.
			ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 1).StringValue = cmbCN1_1.GetCode();
			ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 2).StringValue = txtCN1_2.Text;
			ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 3).StringValue = txtCN1_3.Text;
			ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 4).StringValue = txtCN1_4.Text;
			ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 5).StringValue = txtCN1_5.Text;
			ClaimEntry.ItemClaim.SubValue(340, SelectIndexLine, 6).StringValue = txtCN1_6.Text;
			return true;
		}

		/// <summary>
		/// Fields 3 and 5 are checked as numbers in the range 0 to 100 inclusive: 100 passes and
		/// 100.5 shows a warning and returns false. Otherwise the result depends on errorMessage,
		/// which is filled only when the contract type is missing.
		/// </summary>
		private bool ValidateCN1()
		{
			if (ClaimEntryUtils.CheckDelimitersInTxt(grpContactInformation, true))
			{
				return false;
			}

			EntryCtrlUtil.TrimSpacesInTextBoxes(grpContactInformation);
			string errorMessage = string.Empty;
			if (cmbCN1_1.SelectedIndex == -1)
			{
				errorMessage = "Contact Type is required" + Environment.NewLine;
			}

			if (txtCN1_3.Text != "")
			{
				// double.TryParse uses the current culture, so the decimal separator follows the
				// system settings.
				if (!double.TryParse(txtCN1_3.Text, out double doubleT))
				{
					HIPAAMessageBox.ShowWarning("Contract Percentage must be numeric", Application.ProductName);
					return false;
				}
				else if (doubleT > 100d || doubleT < 0d)
				{
					HIPAAMessageBox.ShowWarning("Contract Percentage is invalid", Application.ProductName);
					return false;
				}
			}
			if (txtCN1_5.Text != "")
			{
				if (!double.TryParse(txtCN1_5.Text, out double doubleT))
				{
					HIPAAMessageBox.ShowWarning("Terms Discount Percentage must be numeric", Application.ProductName);
					return false;
				}
				else if (doubleT > 100d || doubleT < 0d)
				{
					HIPAAMessageBox.ShowWarning("Terms Discount Percentage is invalid", Application.ProductName);
					return false;
				}
			}

			if (string.IsNullOrEmpty(errorMessage))
			{
				return true;
			}

			HIPAAMessageBox.ShowWarning(errorMessage, Application.ProductName);
			return false;
		}

		private void BtnCN1Clear_Click(object eventSender, EventArgs eventArgs)
		{
			ClearCN1();
		}

		private void ClearCN1()
		{
			cmbCN1_1.SelectedIndex = -1;
			txtCN1_2.Text = "";
			txtCN1_3.Text = "";
			txtCN1_4.Text = "";
			txtCN1_5.Text = "";
			txtCN1_6.Text = "";
		}

		/// <summary>
		/// True only when the combo has no selection and all five text boxes are empty, which lets
		/// SaveCN1 treat the section as removed.
		/// </summary>
		private bool CN1IsCleared()
		{
			return cmbCN1_1.SelectedIndex == -1 && txtCN1_2.Text == "" && txtCN1_3.Text == "" && txtCN1_4.Text == "" && txtCN1_5.Text == "" && txtCN1_6.Text == "";
		}

		/// <summary>
		/// Allows digits, backspace (character 8), '.' and ','; any other typed key is marked
		/// handled and is not inserted.
		/// </summary>
		private void TxtCN1_2_KeyPress(object sender, KeyPressEventArgs e)
		{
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

        #region Interface IClaimControl

        /// <summary>
        /// Clears the detail inputs and the line list, but leaves the claim data unchanged.
        /// </summary>
        public void ClearControl()
        {
            ClearFormControls();
            lstLine.Items.Clear();
        }

        /// <summary>
        /// When the detail group has any input, the current tab page is saved first and then the
        /// details; if either fails, closing is blocked.
        /// </summary>
        public bool CanCloseControl()
        {
            if (!EntryCtrlUtil.ControlIsCleared(grpDetails))
            {
                if (!SavePage(cntrlTabDental.SelectedTab))
                {
                    return false;
                }

                if (!SaveDetails())
                {
                    return false;
                }
            }

            if (lstLine.Items.Count == 0)
            {
                // With no lines entered, closing goes ahead only when the prompt returns Cancel.
                DialogResult dlgRes = FieldsMessageBox.Show("No Claim Lines have been entered", "Lines");
                return dlgRes == DialogResult.Cancel;
            }

            return true;
        }
		/// <summary>
		/// Loads the line list, then the procedure and modifier autocomplete sources, then the
		/// providers control.
		/// </summary>
		public void FillControl()
		{
			LoadLstViewLine();
			FillDentalProcedureCodes();
			FillModifiers();
			cntrlProviders.FillControl();
        }

		/// <summary>
		/// Prefers the dental procedure table and falls back to the full table when that one is
		/// null or has no rows. If both are null, no autocomplete is set and
		/// BtnChooseProcedure_Click does nothing.
		/// </summary>
		private void FillDentalProcedureCodes()
		{
            _procedures = DictionariesEntry.ProcedureCodes.GetDentalDataTable(true);
            if (_procedures == null || _procedures.Rows.Count < 1)
            {
                _procedures = DictionariesEntry.ProcedureCodes.GetDataTable(true);
            }

            if (_procedures == null)
            {
                return;
            }

            // Takes the CODE column of every row, so all procedure codes become suggestions for
            // the procedure box.
            string[] codesAll = _procedures.AsEnumerable().Select(x => x.Field<string>("CODE")).ToArray();
            AutoCompleteStringCollection collT = new AutoCompleteStringCollection();
            collT.AddRange(codesAll);
            txtSV301_2.AutoCompleteCustomSource = collT;
            txtSV301_2.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSV301_2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }
		/// <summary>
		/// One collection of modifier keys is shared by all four modifier boxes, so they all
		/// suggest the same values.
		/// </summary>
		private void FillModifiers()
		{
			AutoCompleteStringCollection collT = new AutoCompleteStringCollection();
			collT.AddRange(DictionariesEntry.Modifier.Keys.ToArray());
			txtSV301_4.AutoCompleteCustomSource = txtSV301_5.AutoCompleteCustomSource = txtSV301_6.AutoCompleteCustomSource = txtSV301_3.AutoCompleteCustomSource = collT;
			txtSV301_4.AutoCompleteSource = txtSV301_5.AutoCompleteSource = txtSV301_6.AutoCompleteSource = txtSV301_3.AutoCompleteSource = AutoCompleteSource.CustomSource;
			txtSV301_4.AutoCompleteMode = txtSV301_5.AutoCompleteMode = txtSV301_6.AutoCompleteMode = txtSV301_3.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}
		public void SetVersionChanges()
		{
			SetVersionChangesInControls();
		}
		#endregion

		#region Events

		private void CntrlTabDental_DrawItem(object sender, DrawItemEventArgs e)
		{
			ClaimEntryUtils.ColorTabs(cntrlTabDental, e, ClaimEntrySettings.LinesSelectedColor, ClaimEntrySettings.LinesMainColor);
		}
		private void TxtSV306_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only text that trims to exactly "0" is rejected; setting e.Cancel keeps focus in the
			// box until the value changes.
			if (txtSV306.Text.Trim() == "0")
			{
				HIPAAMessageBox.ShowWarning("Unit quantity should be more than 0", "");
				e.Cancel = true;
			}
		}

        #endregion

        private void BtnChooseProcedure_Click(object sender, EventArgs e)
        {
			if (_procedures == null)
			{
				return;
			}
            // The picker is disposed when the block ends. On OK, its code replaces the procedure
            // text and the description box is refreshed from it.
            using (FrmChooseCodes frm = new FrmChooseCodes(_procedures))
            {
                DialogResult dr = frm.ShowDialog(this);
                if(dr == DialogResult.OK)
                {
                    txtSV301_2.Text = frm.Code;
                    ClaimEntryUtils.ProcedureDescription(txtSV301_2, txtProcDesc);
                }
            }
        }

		public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
		{
			cntrlProviders.SetEntities(db, useAutoIDs, useAutoNames);
		}
		public void ActionsBeforeCloseMainForm()
		{
		}

		#region Save tab if need before Select other tab

		/// <summary>
		/// Refuses the tab switch when the page being left fails to save, so its input stays on
		/// screen.
		/// </summary>
		private void CntrlTabDental_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			e.Cancel = !SavePage(e.TabPage);
		}

		/// <summary>
		/// Nothing is saved while the detail group is empty. The Details tab saves through
		/// SaveDetails. The additional-info tab always saves notes, then the contract terms, and
		/// saves repricing only when the contract terms succeed. Any other tab returns true.
		/// </summary>
		private bool SavePage(TabPage tabPage)
		{
            if (EntryCtrlUtil.ControlIsCleared(grpDetails))
            {
                return true;
            }

			if (tabPage == cntrlTabDental_Details)
			{
				return SaveDetails();
			}

			if (tabPage == cntrlTabDental_AddI)
			{
				SaveK3orNTE();

				bool saved = SaveCN1();
				if (saved)
				{
					saved = cntrlRepricing.SaveHCP();
				}

				return saved;
			}

			return true;
		}

        #endregion

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

    }
}
