/*
 * Edits the service lines of a professional claim held in ClaimEntry.ItemClaim, reading and
 * writing per-line repeats addressed by segment number, the selected line SelectIndexLine and a
 * repeat index, with fields joined by Ut.TM. Each sub-area follows the same cycle: double-clicking
 * a list row copies that repeat into the editor and records its index, Save writes the editor back
 * at that index or adds a new repeat when the index is 0, and Clear resets the editor and index.
 * Leaving a tab runs SavePage, which cancels the tab change when validation fails, and
 * CanCloseControl forces the same save before the panel closes. FillControl loads the line list
 * and the procedure and modifier autocomplete lists; on 5010 claims the extra DME conditions are
 * skipped and the category is fixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CodeSets;
using HIPAABase;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAClaimEntry.LinesControls;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using Microsoft.Win32;
using ClaimEntry = HIPAAClaimEntry.Classes.ClaimEntry;
using DictionariesEntry = HIPAAClaimEntry.Classes.DictionariesEntry;
using DictionariesWithCodeSets = CodeSets.DictionariesWithCodeSets;
using StringFunc = HIPAAUtilities.StringFunc;
using Ut = HIPAAUtilities.Unidata;


namespace HIPAAClaimEntry
{
	internal partial class CntrlProfessionalLines : UserControl, IClaimControl, IAutocompleteCtrl
	{
		/// <summary>
		/// Segment numbers passed to ItemClaim for the per-line certification, delivery-pattern and
		/// note repeats; every accessor here pairs them with SelectIndexLine.
		/// </summary>
		private const int LineCrcSegment = 339;
		private const int LineHsdSegment = 341;
		private const int LineNteSegment = 345;

		#region CRC
		/// <summary>
		/// Row Tags hold the repeat index rather than the list position, because LoadCRC_DME adds
		/// extra rows for conditions 4 onward that share their parent's Tag, so any of those rows
		/// opens the same repeat.
		/// </summary>
		private void LstDME_DoubleClick(object sender, EventArgs e)
		{
			if (lstDME.SelectedItems.Count == 0) return;
			// On a Tag that does not parse, TryParse still writes 0 to selectIndexCRC_DME, so the
			// editor stays as it was and a following save adds a new repeat.
			if (!int.TryParse(lstDME.SelectedItems[0].Tag.ToString(), out selectIndexCRC_DME)) return;
			// Field 2 holds "Y" or "N"; any other stored value leaves the box unchecked.
			chkCRCD02.Checked = ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME, 2).StringValue == "Y";
			StringFunc.FindIndex(cmbCRCD03, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME, 3).StringValue);
			StringFunc.FindIndex(cmbCRCD04, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME, 4).StringValue);
			// Conditions 5 to 7 are read only for non-5010 claims, the same bound used by
			// LoadCRC_DME and the save.
			if (!ClaimEntry.ClaimIs5010)
			{
				StringFunc.FindIndex(cmbCRCD01, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME, 1).StringValue);
				StringFunc.FindIndex(cmbCRCD05, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME, 5).StringValue);
				StringFunc.FindIndex(cmbCRCD06, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME, 6).StringValue);
				StringFunc.FindIndex(cmbCRCD07, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME, 7).StringValue);
			}
			btnCRCDSave.Text = "Save";
		}

		/// <summary>
		/// Adds list rows for repeat X of the current line: one row for category, decision and
		/// condition 1, then one row for each non-empty further condition, all tagged X. Example: a
		/// non-5010 repeat with fields 4 and 6 filled and field 5 empty gives three rows.
		/// countCRC_DME rises once per repeat, not per row, so ValidataCRC_Dmerc counts repeats.
		/// </summary>
		private void LoadCRC_DME(int X)
		{
			string categoryCode = ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, X, 1).StringValue;
			ListViewItem itm = lstDME.Items.Add(categoryCode);
			itm.Tag = X;
			string decision = ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, X, 2).StringValue;
			itm.SubItems.Add(decision);
			itm.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRCD03, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, X, 3).StringValue));

			int count = ClaimEntry.ClaimIs5010 ? 4 : 7;
			for (int i = 4; i <= count; i++)
			{
				string str = ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, X, i).StringValue;
				if (str == "") continue;
				itm = lstDME.Items.Add("");
				itm.Tag = X;
				itm.SubItems.Add(decision);
				itm.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRCD03, ClaimEntry.ItemClaim.TextValue(LineCrcSegment, SelectIndexLine, X, i).StringValue));
			}
			countCRC_DME++;
		}

		/// <summary>
		/// Builds category, Y/N decision and condition 1, then appends only the optional conditions
		/// that are selected, so unselected ones add no empty trailing fields.
		/// </summary>
		private void CmdCRCDSave_Click(object sender, EventArgs e)
		{
			if (!ValidataCRC_Dmerc()) return;
			// On 5010 claims the category combo is ignored and the fixed value "09" is written.
			string valCrcd01 = ClaimEntry.ClaimIs5010 ? "09" : StringFunc.GetCode(cmbCRCD01);
			string value = valCrcd01 + Ut.TM + (chkCRCD02.Checked ? "Y" : "N") + Ut.TM + StringFunc.GetCode(cmbCRCD03);
			if (cmbCRCD04.SelectedIndex != -1) value += Ut.TM + StringFunc.GetCode(cmbCRCD04);
			if (!ClaimEntry.ClaimIs5010)
			{
				if (cmbCRCD05.SelectedIndex != -1) value += Ut.TM + StringFunc.GetCode(cmbCRCD05);
				if (cmbCRCD06.SelectedIndex != -1) value += Ut.TM + StringFunc.GetCode(cmbCRCD06);
				if (cmbCRCD07.SelectedIndex != -1) value += Ut.TM + StringFunc.GetCode(cmbCRCD07);
			}
			// Index 0 means nothing is selected; it becomes -1 before the write, the value this
			// control passes to SubValue whenever it adds a repeat.
			if (selectIndexCRC_DME <= 0) selectIndexCRC_DME = -1;
			ClaimEntry.ItemClaim.SubValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME).StringValue = value;
			LoadCRC();
		}

		/// <summary>
		/// Runs only when both a line and a repeat are selected; the repeat is blanked by writing
		/// an empty string at its index rather than by Del, and the list and editor are cleared.
		/// </summary>
		private void BtnCRCDDelete_Click(object sender, EventArgs e)
		{
			if (SelectIndexLine <= 0) return;
			if (selectIndexCRC_DME <= 0) return;
			lstDME.Items.Clear();
			chkCRCD02.Checked = false;
			cmbCRCD03.SelectedIndex = -1;
			cmbCRCD04.SelectedIndex = -1;
			if (!ClaimEntry.ClaimIs5010)
			{
				cmbCRCD05.SelectedIndex = -1;
				cmbCRCD06.SelectedIndex = -1;
				cmbCRCD07.SelectedIndex = -1;
			}
			ClaimEntry.ItemClaim.SubValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_DME).StringValue = "";
		}

		/// <summary>
		/// Resets all seven editor fields, including the non-5010 ones, and returns to add mode
		/// with index 0.
		/// </summary>
		private void ClearCRC_DMEControls()
		{
			cmbCRCD01.SelectedIndex = -1;
			chkCRCD02.Checked = false;
			cmbCRCD03.SelectedIndex = -1;
			cmbCRCD04.SelectedIndex = -1;
			cmbCRCD05.SelectedIndex = -1;
			cmbCRCD06.SelectedIndex = -1;
			cmbCRCD07.SelectedIndex = -1;
			selectIndexCRC_DME = 0;
			btnCRCDSave.Text = "Add";
		}

		/// <summary>
		/// Also empties the list and zeroes the repeat counter that ValidataCRC_Dmerc checks, so it
		/// belongs before a reload.
		/// </summary>
		private void ClearCRC_DME()
		{
			ClearCRC_DMEControls();
			lstDME.Items.Clear();
			countCRC_DME = 0;
		}

		/// <summary>
		/// Text containing delimiter characters fails at once; otherwise text boxes are trimmed and
		/// every problem is collected into one warning. A new repeat is refused once countCRC_DME
		/// reaches 1 on 5010 claims or 3 otherwise, while editing a selected repeat is always
		/// allowed. Example: a non-5010 line with 3 repeats and nothing selected is refused.
		/// </summary>
		private bool ValidataCRC_Dmerc()
		{
			if (ClaimEntryUtils.CheckDelimitersInTxt(grpCRC_DME, true)) return false;
			EntryCtrlUtil.TrimSpacesInTextBoxes(grpCRC_DME);
			String sError = string.Empty;
			if (!ClaimEntry.ClaimIs5010)
			{
				if (cmbCRCD01.Text == "") sError = "The DME Category is required" + Environment.NewLine;
			}
			if (cmbCRCD03.Text == "") sError += "The Condition 1 is required";
			int iAllowCRC = ClaimEntry.ClaimIs5010 ? 1 : 3;
			if (selectIndexCRC_DME <= 0 && countCRC_DME >= iAllowCRC) 
				sError += "Ambulance certification can be repeated only " + iAllowCRC + " time" + (iAllowCRC > 1 ? "s" : "") + ".";
			if (!string.IsNullOrEmpty(sError))
			{
				HIPAAMessageBox.ShowWarning(sError);
				return false;
			}
			return true;
		}
		#endregion

		#region HSD
		/// <summary>
		/// Writes the fixed "VS" value and then fields 2 to 8 in order, combos contributing their
		/// codes; empty entries keep their positions so field numbers stay aligned with what
		/// LstHSD_DoubleClick reads. A combo holding text that is not one of its items stops the
		/// save.
		/// </summary>
		private void BtnHSDSave_Click(object sender, EventArgs e)
		{
			if (EntryCtrlUtil.CheckWrongTextInCmbValues(Frame13, true)) return;
			string value = "VS" + Ut.TM + txtHSD02.Text + Ut.TM + StringFunc.GetCode(cmbHSD03) + Ut.TM + txtHSD04.Text + Ut.TM + StringFunc.GetCode(cmbHSD05) + Ut.TM + txtHSD06.Text + Ut.TM + StringFunc.GetCode(cmbHSD07) + Ut.TM + StringFunc.GetCode(cmbHSD08);
			if (selectIndexHSD == 0) selectIndexHSD = -1;
			ClaimEntry.ItemClaim.SubValue(LineHsdSegment, SelectIndexLine, selectIndexHSD).StringValue = value;
			LoadHSDLstView();
		}

		/// <summary>
		/// ClearHSD first resets the editor to add mode, then repeats 1..count are listed in order,
		/// so list position i always matches repeat i + 1, the mapping used by the double-click and
		/// delete handlers.
		/// </summary>
		private void LoadHSDLstView()
		{
			ClearHSD();
			for (int x = 1; x <= ClaimEntry.ItemClaim.Value(LineHsdSegment, SelectIndexLine).count; x++)
			{
				ListViewItem listitem = lstHSD.Items.Add(ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, x, 2).StringValue);
				int indexcmb = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, x, 3).StringValue, cmbHSD03);
				// A stored code missing from cmbHSD03 gives empty unit text instead of an index
				// error.
				string unitText = indexcmb >= 0 ? Ut.Field(cmbHSD03.Items[indexcmb].ToString(), "-", 2) : "";
				listitem.SubItems.Add(ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, x, 4).StringValue + " per every " + unitText);
				indexcmb = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, x, 5).StringValue, cmbHSD05);
				unitText = indexcmb >= 0 ? Ut.Field(cmbHSD05.Items[indexcmb].ToString(), "-", 2) : "";
				listitem.SubItems.Add("for " + ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, x, 6).StringValue + unitText);
			}
		}

		/// <summary>
		/// Maps the list position back to a repeat index (position + 1) and loads fields 2 to 8, so
		/// the next save overwrites that repeat.
		/// </summary>
		private void LstHSD_DoubleClick(object sender, EventArgs e)
		{
			if (lstHSD.SelectedItems.Count == 0) return;
			selectIndexHSD = lstHSD.SelectedItems[0].Index + 1;
			txtHSD02.Text = ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, selectIndexHSD, 2).StringValue;
			StringFunc.FindIndex(cmbHSD03, ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, selectIndexHSD, 3).StringValue);
			txtHSD04.Text = ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, selectIndexHSD, 4).StringValue;
			StringFunc.FindIndex(cmbHSD05, ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, selectIndexHSD, 5).StringValue);
			txtHSD06.Text = ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, selectIndexHSD, 6).StringValue;
			StringFunc.FindIndex(cmbHSD07, ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, selectIndexHSD, 7).StringValue);
			StringFunc.FindIndex(cmbHSD08, ClaimEntry.ItemClaim.TextValue(LineHsdSegment, SelectIndexLine, selectIndexHSD, 8).StringValue);
			btnHSDSave.Text = "Save";
		}

		private void ClearHSDControls()
		{
			txtHSD02.Text = "";
			cmbHSD03.SelectedIndex = -1;
			txtHSD04.Text = "";
			cmbHSD05.SelectedIndex = -1;
			txtHSD06.Text = "";
			cmbHSD07.SelectedIndex = -1;
			cmbHSD08.SelectedIndex = -1;
			selectIndexHSD = 0;
			btnHSDSave.Text = "Add";
		}

		private void ClearHSD()
		{
			ClearHSDControls();
			lstHSD.Items.Clear();
		}

		/// <summary>
		/// Deletes through the same position + 1 mapping, then removes the row and returns the
		/// editor to add mode.
		/// </summary>
		private void BtnHSDDelete_Click(object sender, EventArgs e)
		{
			if (lstHSD.SelectedItems.Count == 0) return;
			ClaimEntry.ItemClaim.SubValue(LineHsdSegment, SelectIndexLine, lstHSD.SelectedItems[0].Index + 1).Del();
			lstHSD.SelectedItems[0].Remove();
			ClearHSDControls();
		}
		#endregion

		public void ClearControl()
		{
			ClearFormControls();
			lstLine.Items.Clear();
		}

		/// <summary>
		/// Resets each tab's editors and both child controls; resetFromDate is passed only to
		/// ClearLineForm.
		/// </summary>
		private void ClearFormControls(bool resetFromDate = true)
		{
			ClearLineForm(resetFromDate);
			ClearREF();
			ClearDTP();
			ClearAMT();
			
			ClearAddInfo();
			ClearNTE();
			ClearTPO_NTE();

			cntrlProviders.ClearControl();
			cntrlAdjudication.ClearControl();
		}

		#region FillDictionaryArrays
		/// <summary>
		/// Editors are cleared before the line list loads, and the procedure and modifier
		/// suggestion lists are rebuilt from the dictionaries on every fill.
		/// </summary>
		public void FillControl()
		{
			ClearFormControls();
			LoadLstView();
			FillProcedureCodes();
			FillModifiers();
			cntrlProviders.FillControl();
		}
		#endregion

		#region FillProcedureCodes
		/// <summary>
		/// Caches the procedure table in _procedures for the validation and picker handlers and
		/// offers its CODE column as suggestions; a null table leaves the box's earlier
		/// autocomplete settings in place.
		/// </summary>
		private void FillProcedureCodes()
		{
			_procedures = DictionariesEntry.ProcedureCodes.GetDataTable(true);
			if (_procedures == null) return;
			var codeRange = _procedures.AsEnumerable().Select(x => x.Field<string>("CODE")).ToArray();
			var ac = new AutoCompleteStringCollection();
			ac.AddRange(codeRange);
			txtSV101_2.AutoCompleteCustomSource = ac;
			txtSV101_2.AutoCompleteSource = AutoCompleteSource.CustomSource;
			txtSV101_2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}

		/// <summary>
		/// Looks up the entered code's TYPE in the cached table to set the qualifier combo, then
		/// fills the description. Quotes are doubled so an apostrophe in the code still gives a
		/// valid filter. An unknown code clears qualifier and description; a TYPE outside the
		/// listed cases leaves the qualifier unchanged. Example: TYPE "HCPCS" selects the "HC" item.
		/// </summary>
		private void TxtSV101_2_Validated(object sender, EventArgs e)
		{
			if (_procedures == null)
			{
				txtSV101_7.Text = "";
				return;
			}
			string[] a = _procedures.Select("CODE = '" + txtSV101_2.Text.Replace("'", "''") + "'").Select(x => x.Field<string>("TYPE")).ToArray();
			if (a.Length < 1)
			{
				cmbSV101_1.SelectedIndex = -1;
				txtSV101_7.Text = "";
				return;
			}
			switch (a[0])
			{
				case "ADA":
					StringFunc.FindIndex(cmbSV101_1, "AD");
					break;
				case "CPT":
				case "HCPCS":
				case "ICD9":
				case "ICD10":
					StringFunc.FindIndex(cmbSV101_1, "HC");
					break;
			}
			txtSV101_7.Text = (DictionariesWithCodeSets.RefLookUpInDict(txtSV101_2.Text, DictionariesEntry.ProcedureCodes));
			// Resetting Modified marks the description as filled by code rather than typed.
			txtSV101_7.Modified = false;
		}

		/// <summary>
		/// On OK applies the same TYPE-to-qualifier mapping as TxtSV101_2_Validated but takes the
		/// description from the dialog; any exception is shown to the user instead of propagating.
		/// </summary>
		private void BtnChooseProcedure_Click(object sender, EventArgs e)
		{
			if (_procedures == null) return;
			try
			{
				using (var f = new FrmChooseCodes(_procedures))
				{
					DialogResult result = f.ShowDialog(this);
					if (result == DialogResult.OK)
					{
						txtSV101_2.Text = f.Code;
						switch (f.Type)
						{
							case "ADA":
								StringFunc.FindIndex(cmbSV101_1, "AD");
								break;
							case "CPT":
							case "HCPCS":
							case "ICD9":
							case "ICD10":
								StringFunc.FindIndex(cmbSV101_1, "HC");
								break;
						}
						txtSV101_7.Text = f.Description;
						txtSV101_7.Modified = false;
					}
				}
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}
		#endregion
		#region FillModifiers
		/// <summary>
		/// One suggestion collection built from the modifier keys is shared by all four modifier
		/// boxes; an empty dictionary leaves them without custom autocomplete.
		/// </summary>
		private void FillModifiers()
		{
			var modiferRange = DictionariesEntry.Modifier.Keys.ToArray();
			AutoCompleteStringCollection ac = new AutoCompleteStringCollection();
			ac.AddRange(modiferRange);
			if (ac.Count < 1) return;
			txtSV101_3.AutoCompleteCustomSource = txtSV101_4.AutoCompleteCustomSource = txtSV101_5.AutoCompleteCustomSource = txtSV101_6.AutoCompleteCustomSource = ac;
			txtSV101_3.AutoCompleteSource = txtSV101_4.AutoCompleteSource = txtSV101_5.AutoCompleteSource = txtSV101_6.AutoCompleteSource = AutoCompleteSource.CustomSource;
			txtSV101_3.AutoCompleteMode = txtSV101_4.AutoCompleteMode = txtSV101_5.AutoCompleteMode = txtSV101_6.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}
		#endregion

		public void SetVersionChanges()
		{
			SetVersionChangesInControls();
		}

		private void SSTab2_DrawItem(object sender, DrawItemEventArgs e)
		{
			ClaimEntryUtils.ColorTabs(SSTab2, e, ClaimEntrySettings.LinesSelectedColor, ClaimEntrySettings.LinesMainColor);
		}

		/// <summary>
		/// Only a trimmed value of exactly "0" keeps focus in the box; other text, including empty,
		/// passes here.
		/// </summary>
		private void TxtSV104_Validating(object sender, CancelEventArgs e)
		{
			if (txtSV104.Text.Trim() == "0")
			{
				HIPAAMessageBox.ShowWarning("Unit quantity should be more than 0");
				e.Cancel = true;
			}
		}

		public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
		{
			cntrlProviders.SetEntities(db, useAutoIDs, useAutoNames);
		}

        #region CloseControl
		/// <summary>
		/// When the detail group has data, the current tab and the line details are saved and
		/// either failure keeps the panel open. With no lines entered the user is asked, and true
		/// is returned only for a Cancel answer.
		/// </summary>
		public bool CanCloseControl()
		{
			if (!EntryCtrlUtil.ControlIsCleared(grpLineDetails))
			{
				if (!SavePage(SSTab2.SelectedTab)) return false;
				if (!SaveLineDetails(true)) return false;
			}
			if (lstLine.Items.Count == 0)
			{
				DialogResult answer = FieldsMessageBox.Show("No Claim Lines have been entered", "Lines");
				return answer == DialogResult.Cancel;
			}
			return true;
		}
		
		public void ActionsBeforeCloseMainForm() { }
		#endregion



		#region Modifiers
		/// <summary>
		/// Shows the modifier's dictionary description as a tooltip; these handlers never cancel.
		/// </summary>
		private void TxtSV101_3_Validating(object sender, CancelEventArgs e)
		{
			toolTip1.SetToolTip(txtSV101_3, DictionariesEntry.Modifier.RefLookUpInDict(txtSV101_3.Text));
		}

		private void TxtSV101_4_Validating(object sender, CancelEventArgs e)
		{
			toolTip1.SetToolTip(txtSV101_4, DictionariesEntry.Modifier.RefLookUpInDict(txtSV101_4.Text));
		}

		private void TxtSV101_5_Validating(object sender, CancelEventArgs e)
		{
			toolTip1.SetToolTip(txtSV101_5, DictionariesEntry.Modifier.RefLookUpInDict(txtSV101_5.Text));
		}

		private void TxtSV101_6_Validating(object sender, CancelEventArgs e)
		{
			toolTip1.SetToolTip(txtSV101_6, DictionariesEntry.Modifier.RefLookUpInDict(txtSV101_6.Text));
		}
		#endregion
		#region Save

		/// <summary>
		/// Saves only the tab being left, and only when the detail group holds data. For
		/// _SSTab2_TabPage3 the saves run in a fixed order and stop at the first failure, except
		/// that SaveQTY always runs and its result is not checked. Other tabs return true.
		/// </summary>
		private bool SavePage(TabPage page)
		{
			if (EntryCtrlUtil.ControlIsCleared(grpLineDetails)) return true;
			if (page == _SSTab2_TabPage0) return SaveLineDetails(true);
			if (page == _SSTab2_TabPage3)
			{
				bool success = SaveCR1();
				SaveQTY();
				if (success) success = SaveCR2();
				if (success) success = SaveSV5();
				if (success) success = SaveCRC3();
				if (success) success = SaveCR5();
				// Passing false makes an empty hospice choice count as cleared instead of raising
				// a warning.
				if (success) success = SaveCRC(false);
				if (success) success = cntrlLineRepricing.SaveHCP();
				return success;
			}
			return true;
		}

		/// <summary>
		/// Cancelling the deselect keeps the user on the tab until its data saves.
		/// </summary>
		private void SSTab2_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			e.Cancel = !SavePage(e.TabPage);
		}

		#endregion

		#region CRC
		/// <summary>
		/// With validateEmptyValue false, or after ClearCRC_H, an empty choice deletes any loaded
		/// repeat and succeeds; with true and no prior clear it warns and fails. "Yes" or "No"
		/// writes "70" followed by "Y65" or "N65", as a new repeat when selectIndexCRC_H is 0 or
		/// less.
		/// </summary>
		private bool SaveCRC(bool validateEmptyValue)
		{
			if (!validateEmptyValue && cmbH.SelectedIndex == -1) CRC_HIsCleared = true;
			if (CRC_HIsCleared && (cmbH.SelectedIndex == -1))
			{
				if (selectIndexCRC_H > 0)
				{
					ClaimEntry.ItemClaim.SubValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_H).Del();
					selectIndexCRC_H = 0;
				}
				return true;
			}
			else if (cmbH.SelectedIndex == -1)
			{
				HIPAAMessageBox.ShowWarning("Please indicate if the Provider is employed by the Hospice", Application.ProductName);
				return false;
			}
			else
			{
				if (selectIndexCRC_H <= 0) selectIndexCRC_H = -1;
				switch (cmbH.Text)
				{
					case "Yes":
						ClaimEntry.ItemClaim.SubValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_H).StringValue = "70" + Ut.TM + "Y65";
						if (selectIndexCRC_H == -1) selectIndexCRC_H = ClaimEntry.ItemClaim.Value(LineCrcSegment, SelectIndexLine).count;
						break;
					case "No":
						ClaimEntry.ItemClaim.SubValue(LineCrcSegment, SelectIndexLine, selectIndexCRC_H).StringValue = "70" + Ut.TM + "N65";
						if (selectIndexCRC_H == -1) selectIndexCRC_H = ClaimEntry.ItemClaim.Value(LineCrcSegment, SelectIndexLine).count;
						break;
				}
			}
			return true;
		}

		private void BtnCRCClear_Click(object sender, EventArgs e)
		{
			ClearCRC_H();
		}

		/// <summary>
		/// Marks the choice as deliberately cleared so the next SaveCRC deletes rather than warns;
		/// index 0 means no stored repeat is tied to the editor.
		/// </summary>
		private void ClearCRC_H()
		{
			cmbH.SelectedIndex = -1;
			CRC_HIsCleared = true;
			selectIndexCRC_H = 0;
		}
		#endregion

		#region LoadNotes

		#region NTE
		/// <summary>
		/// Code and description are both required; every missing item goes into one warning.
		/// </summary>
		private bool ValidateNTE()
		{
			bool result = true;
			string s = string.Empty;
			if (cmbNTE.SelectedIndex == -1) s = "Reference Code is required" + Environment.NewLine;
			if (string.IsNullOrEmpty(txtNTE_Desc.Text)) s += "Description is required" + Environment.NewLine;
			if (!string.IsNullOrEmpty(s))
			{
				HIPAAMessageBox.ShowWarning(s, "Service Lines");
				return false;
			}
			return result;
		}

		/// <summary>
		/// The line note always sits in repeat 1, code in field 1 and text in field 2; repeat 2
		/// holds the TPO note.
		/// </summary>
		private void LoadNTE()
		{
			#region NTE
			StringFunc.FindIndex(cmbNTE, ClaimEntry.ItemClaim.TextValue(LineNteSegment, SelectIndexLine, 1, 1).StringValue);
			txtNTE_Desc.Text = ClaimEntry.ItemClaim.TextValue(LineNteSegment, SelectIndexLine, 1, 2).StringValue;
			#endregion
		}

		private void ClearNTE()
		{
			cmbNTE.SelectedIndex = -1;
			txtNTE_Desc.Text = "";
		}

		/// <summary>
		/// On failure switches to the note tab so the missing fields are visible; on success
		/// overwrites repeat 1 in place.
		/// </summary>
		private bool SaveNTE()
		{
			if (!ValidateNTE())
			{
				tabCntrlAddI.SelectTab("tabNTE");
				return false;
			}
			ClaimEntry.ItemClaim.SubValue(LineNteSegment, SelectIndexLine, 1).StringValue = StringFunc.GetCode(cmbNTE) + Ut.TM + txtNTE_Desc.Text;
			return true;
		}

		private void BtnSaveNTE_Click(object sender, EventArgs e)
		{
			SaveNTE();
		}

		private void BtnClearNTE_Click(object sender, EventArgs e)
		{
			ClearNTE();
		}
		#endregion
		#region TPO_NTE

		/// <summary>
		/// An empty stored value leaves the box's current text rather than clearing it.
		/// </summary>
		private void LoadTPO_NTE()
		{
			string s = ClaimEntry.ItemClaim.TextValue(LineNteSegment, SelectIndexLine, 2, 2).StringValue;
			if (!string.IsNullOrEmpty(s)) txtTPO_NTE.Text = s;
		}

		private void CmdSaveTPO_NTE_Click(object sender, EventArgs e)
		{
			SaveTPO_NTE();
		}

		private void CmdClearTPO_NTE_Click(object sender, EventArgs e)
		{
			ClearTPO_NTE();
		}

		/// <summary>
		/// An empty box writes an empty string, blanking repeat 2 instead of deleting it.
		/// </summary>
		private void SaveTPO_NTE()
		{
			ClaimEntry.ItemClaim.SubValue(LineNteSegment, SelectIndexLine, 2).StringValue = !string.IsNullOrEmpty(txtTPO_NTE.Text) ? "TPO" + Ut.TM + txtTPO_NTE.Text : "";
		}

		private void ClearTPO_NTE()
		{
			txtTPO_NTE.Text = "";
		}

		#endregion

		#endregion

		/// <summary>
		/// Releases the designer components only on explicit disposal, then the base control.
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
