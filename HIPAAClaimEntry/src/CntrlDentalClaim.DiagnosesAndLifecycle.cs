/*
 * Handles the dental claim control's repricing input checks, its principal and other diagnosis
 * entry, and its load, save and close lifecycle. Diagnosis values go straight into claim field 180
 * (principal, components 1 and 3) and field 184 (repeated other diagnoses). The Other Diagnosis
 * group is enabled only after a valid principal diagnosis exists. Saving is driven per tab:
 * leaving a tab, or closing the control while on that tab, runs that tab's save, and a failed save
 * keeps the user there. The selectIndexDiagOther field holds the 1-based entry being edited, and 0
 * means a new entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using HIPAAClaimEntry.Classes;
using HIPAABase;
using HIPAABase.Messages;
using CodeSets;
using HIPAAUtilities;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;

namespace HIPAAClaimEntry
{
	internal partial class CntrlDentalClaim : UserControl, IClaimControl
	{

		private bool ValidateHCP()
		{

			// Stops at the first failing check, so trimming and combo checks run only on text with
			// no delimiters. Errors from the required-field checks are gathered so that one
			// warning can list both.
			if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpRepricing, true))
				return false;
			EntryCtrlUtil.TrimSpacesInTextBoxes(this.grpRepricing);
			if (EntryCtrlUtil.CheckWrongTextInCmbValues(this.grpRepricing, true))
				return false;

			string strErr = string.Empty;


			if (this.cmbHCP01.SelectedIndex == -1)
				strErr = "The 'Pricing Methodology' is required" + Environment.NewLine;

			if (this.txtHCP02.Text == "")
				strErr += "The 'Allowed Amount' is required";


			if (string.IsNullOrEmpty(strErr))
				return true;
			HIPAAMessageBox.ShowWarning(strErr, "");
			return false;
		}


		private void TxtHCP02_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts digits, backspace (8), '.' (46) and ',' (44) and swallows any other key. It
			// does not limit how many separators are typed, so the amount can still be malformed.
			e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == 46 || e.KeyChar == 44);

		}

		private void TxtHCP03_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == 46 || e.KeyChar == 44);
		}

		private void TxtHCP05_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == 46 || e.KeyChar == 44);

		}
		private void LoadPriDiag()
		{
			this.txtPriDiag.Text = ClaimEntry.ItemClaim.Value(180, 1).StringValue;
			StringFunc.FindIndex(cmbPriDiagType, ClaimEntry.ItemClaim.Value(180, 3).StringValue);
			// The description label's visibility follows whatever DiagnosisDescription reports for
			// the loaded code and qualifier.
			lblPriDiagDesc.Visible = ClaimEntryUtils.DiagnosisDescription(this.txtPriDiag, ClaimEntry.ItemClaim.Value(180, 3).StringValue, this.txtPriDiagDesc);

			// Validates silently so that loading a claim without a principal diagnosis simply
			// keeps the Other Diagnosis group disabled and empty.
			EnableOtherDiag(ValidatePriDiag(false));
		}
		
		private void CmdPrinDiagClear_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			PriDiagClear();
		}

		private void PriDiagClear()
		{
			StringFunc.FindIndex(cmbPriDiagType, "ABK");
			txtPriDiag.Text = "";
			txtPriDiagDesc.Text = "";

			// Disabling the group also clears the other-diagnosis list and its edit controls.
			EnableOtherDiag(false);
		}

		private bool PriDiagIsCleared()
		{

			// Only the two text boxes are checked, so a selected type with no code still counts as
			// cleared.
			return txtPriDiag.Text == "" && txtPriDiagDesc.Text == "";
		}

		private void CmdPrinDiagSave_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			SavePriDiag();
		}
		private bool SavePriDiag()
		{
			if (PriDiagIsCleared())
			{
				// Clearing the principal diagnosis also blanks field 184, so every other diagnosis
				// is dropped with it.
				ClaimEntry.ItemClaim.Field(180).StringValue = "";
				ClaimEntry.ItemClaim.Field(184).StringValue = "";

				return true;
			}
			if (!ValidatePriDiag(true))
				return false;

			ClaimEntry.ItemClaim.Value(180, 1).StringValue = txtPriDiag.Text;
			ClaimEntry.ItemClaim.Value(180, 3).StringValue = StringFunc.GetCode(cmbPriDiagType);
			// Enabling reloads the other-diagnosis list from the claim.
			EnableOtherDiag(true);
			return true;
		}
		private bool ValidatePriDiag(bool showMessageWithWarning)
		{
			if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpPrincipalDiagnosis, true))
				return false;
			EntryCtrlUtil.TrimSpacesInTextBoxes(this.grpPrincipalDiagnosis);
			string strErr = string.Empty;

			// Both messages are added to strErr so the user sees every missing value at once.
			if (txtPriDiag.Text == "")
				strErr = "Principal Diagnosis is required" + Environment.NewLine;
			if (cmbPriDiagType.SelectedIndex == -1)
				strErr = strErr + "Principal Diagnosis Type is required" + Environment.NewLine;

			if (string.IsNullOrEmpty(strErr))
				return true;
			// When showMessageWithWarning is false, as in LoadPriDiag, the method only reports
			// validity.
			if (showMessageWithWarning)
				HIPAAMessageBox.ShowWarning(strErr, "");
			return false;
		}
		private void TxtPriDiag_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			lblPriDiagDesc.Visible = ClaimEntryUtils.DiagnosisDescription(this.txtPriDiag, StringFunc.GetCode(this.cmbPriDiagType), this.txtPriDiagDesc);
		}
		private void CmdDiagOtherDelete_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (this.lstDiagOther.SelectedItems.Count == 0)
				return;

			// ListView indexes start at 0 while claim values start at 1, so the first row maps to
			// value 1.
			selectIndexDiagOther = this.lstDiagOther.SelectedItems[0].Index + 1;

			ClaimEntry.ItemClaim.Value(184, selectIndexDiagOther).Del();
			this.lstDiagOther.SelectedItems[0].Remove();
			// Resets selectIndexDiagOther to 0, so the next save adds a new entry instead of
			// overwriting one.
			ClearOtherDiagControls();


		}
		private void CmdDiagOtherSave_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			OtherDiagSave();
		}

		private void LstDiagOther_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (this.lstDiagOther.SelectedItems.Count == 0)
					return;
				// Remembers which entry is being edited, so the next save overwrites it in place.
				selectIndexDiagOther = this.lstDiagOther.SelectedItems[0].Index + 1;

				StringFunc.FindIndex(cmbDiagOtherType, ClaimEntry.ItemClaim.SubValue(184, selectIndexDiagOther, 3).StringValue);
				this.txtDiagOther.Text = ClaimEntry.ItemClaim.SubValue(184, selectIndexDiagOther, 1).StringValue;
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}
		private void TxtDiagOther_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			ClaimEntryUtils.FormatDiagnosis(this.txtDiagOther);
		}

		public void OtherDiagSave()
		{
			if (!ValidateOtherDiag())
				return;

			// The three-entry limit applies only to new entries, and an existing entry can still
			// be edited when the list is full.
			if (this.lstDiagOther.Items.Count >= 3 && this.selectIndexDiagOther == 0)
			{
				HIPAAMessageBox.ShowWarning("Other Diagnosis can't be more than 3", Application.ProductName);
				return;
			}

			if (this.selectIndexDiagOther == 0)
				this.selectIndexDiagOther = ClaimEntry.ItemClaim.Field(184).count + 1;

			ClaimEntry.ItemClaim.SubValue(184, selectIndexDiagOther, 3).StringValue = StringFunc.GetCode(cmbDiagOtherType);
			ClaimEntry.ItemClaim.SubValue(184, selectIndexDiagOther, 1).StringValue = this.txtDiagOther.Text;

			// Rebuilding the list also resets selectIndexDiagOther to 0 through
			// ClearOtherDiagControls.
			LoadLstDiagOther();

		}
		private bool ValidateOtherDiag()
		{
			string strErr = string.Empty;
			if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpOtherDiagnosis, true))
				return false;
			// An error is raised only when both type combos are empty. Otherwise the Other type
			// selection is set to the principal type's index.
			if (cmbDiagOtherType.SelectedIndex == -1 && cmbPriDiagType.SelectedIndex == -1)
				strErr = "Other Diagnosis Type is required" + Environment.NewLine;
			else
				this.cmbDiagOtherType.SelectedIndex = this.cmbPriDiagType.SelectedIndex;
			if (this.txtDiagOther.Text.Trim() == "")
				strErr = strErr + "Other Diagnosis Code is required" + Environment.NewLine;
			if (string.IsNullOrEmpty(strErr))
				return true;
			HIPAAMessageBox.ShowWarning(strErr, "");
			return false;
		}

		private void ClearOtherDiag()
		{
			this.lstDiagOther.Items.Clear();
			ClearOtherDiagControls();
		}

		private void ClearOtherDiagControls()
		{
			this.txtDiagOther.Text = "";
			this.cmbDiagOtherType.SelectedIndex = -1;
			selectIndexDiagOther = 0;
		}


		private void EnableOtherDiag(bool enable)
		{
			grpOtherDiagnosis.Enabled = enable;
			if (enable)
				LoadLstDiagOther();
			else
				ClearOtherDiag();
		}

		private void LoadLstDiagOther()
		{
			ClearOtherDiag();
			// Rebuilds the list from field 184 in stored order. Column 0 holds the qualifier,
			// column 1 the code and column 2 the looked-up description.
			for (int i = 1; i <= ClaimEntry.ItemClaim.Field(184).count; i++)
			{
				ListViewItem NewItem;
				NewItem = this.lstDiagOther.Items.Add(ClaimEntry.ItemClaim.SubValue(184, i, 3).StringValue);
				NewItem.SubItems.Add(ClaimEntry.ItemClaim.SubValue(184, i, 1).StringValue);
				// Picks the lookup dictionary by qualifier length. For example "ABF" (3
				// characters) uses ICD10, and a 2-character qualifier uses ICD9.
				var keyDict = ClaimEntry.ItemClaim.SubValue(184, i, 3).StringValue.Length > 2 ? "ICD10" : "ICD9";
				NewItem.SubItems.Add(DictionariesWithCodeSets.RefLookUpInDict(ClaimEntry.ItemClaim.SubValue(184, i, 1).StringValue, keyDict, DictionariesEntry.Diagnosis, true));

			}

		}

		private void ClearForm()
		{
			ClearMain();
			ClearAddInfo();
			ClearDN1();
			ClearTooth();
			ClearPWK();
			CN1Clear();
			ClearHCP();
			// Runs last and also disables the Other Diagnosis group and empties its list.
			PriDiagClear();
		}


		private void FrmDentalClaim_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			TabCntrlDental.SelectedIndex = 0;
			// 5010

			if (!ClaimEntry.ClaimIs5010)
			{
				// Claims that are not 5010 have no repricing or diagnosis data here, so those tabs
				// are removed before loading.
				TabCntrlDental.TabPages.Remove(this.tabCntrlDental_Repricing);
				TabCntrlDental.TabPages.Remove(this.tabCntrlDental_Diagnosis);
			}

			LoadClaim();
			// When the claim has no principal type loaded, the default qualifiers are preselected.
			if (cmbPriDiagType.SelectedIndex < 0)
			{
				StringFunc.FindIndex(cmbPriDiagType, "ABK");
				StringFunc.FindIndex(cmbDiagOtherType, "ABF");
			}

		}
		private void LoadClaim()
		{
			LoadClaimDetails();
			LoadAddInfo();
			LoadOrthodonticTreatment();
			LoadLstTooth();

			LoadListPWK();
			LoadCN1();
			LoadHCP(); //5010
			LoadPriDiag(); //5010
		}
		#region IClaimControl

		public void ClearControl()
		{

			ClearForm();
		}
		public bool CanCloseControl()
		{
			// Only the currently selected tab is saved. Failures on the claim, PWK, repricing and
			// diagnosis tabs block closing, and the results of the NTE, K3 and DN1 saves are not
			// checked.
			if (TabCntrlDental.SelectedTab == tabCntrlDental_Claim)
			{
				if (!SaveClaim())
					return false;
			}
			else if (TabCntrlDental.SelectedTab == tabCntrlDental_AddI)
			{
				SaveNTE();
				SaveK3();
			}
			else if (TabCntrlDental.SelectedTab == tabCntrlDental_Treatment)
			{
				SaveDN1();
			}
			else if (TabCntrlDental.SelectedTab == tabCntrlDental_PWK)
			{
				if (!SaveCN1())
					return false;
			}
			else if (TabCntrlDental.SelectedTab == tabCntrlDental_Repricing)
			{
				if (!SaveHCP())
					return false;
			}
			else if (TabCntrlDental.SelectedTab == tabCntrlDental_Diagnosis)
			{
				if (!SavePriDiag())
					return false;
			}
			return true;
		}
		public void FillControl()
		{
			LoadClaim();
			// Returns to the first tab after every refill.
			TabCntrlDental.SelectTab(0);
		}
		public void SetVersionChanges()
		{
			SetVersionChangesInClaimDetails();
			SetVersionChangesInAddInfo();
			SetVersionChangesInOrthodonticTreatment();
			SetVersionChangesInToothStatus();
			SetVersionChangesInPWK();
			SetVersionChangesInTabs();
		}
		#endregion
		private void TabCntrlDental_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			ClaimEntryUtils.ColorTabs(TabCntrlDental, e, ClaimEntrySettings.ClaimSelectedColor, ClaimEntrySettings.ClaimMainColor);
		}

		private void CmbPriDiagType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SetDiagCodeset(cmbPriDiagType.Text);
			cmbPriDiagType.Text = cmbPriDiagType.Text;
		}

		private void SetDiagCodeset(string type)
		{
			DataTable d = HIPAAClaimEntry.Classes.DictionariesEntry.Diagnosis.GetDataTable(true);
			if (d == null)
			{
				return;
			}
			string[] diagdata;
			var diagnosis = new AutoCompleteStringCollection();
			// "ABK" is tested first because it also contains "BK". ABK offers ICD10 codes and BK
			// offers ICD9 codes.
			if (type.Contains("ABK"))
			{
				diagdata = (from x in d.Select("TYPE = 'ICD10'").AsEnumerable() select x.Field<string>("CODE")).ToArray();
				diagnosis.AddRange(diagdata);
			}
			else if (type.Contains("BK"))
			{
				diagdata = (from x in d.Select("TYPE = 'ICD9'").AsEnumerable() select x.Field<string>("CODE")).ToArray();
				diagnosis.AddRange(diagdata);
			}
			// Both text boxes share one suggestion list. A type matching neither branch gives them
			// an empty list.
			txtPriDiag.AutoCompleteCustomSource = txtDiagOther.AutoCompleteCustomSource = diagnosis;
			txtPriDiag.AutoCompleteSource = txtDiagOther.AutoCompleteSource = AutoCompleteSource.CustomSource;
			txtPriDiag.AutoCompleteMode = txtDiagOther.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}

		private void TabCntrlDental_Deselecting(System.Object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			// Setting Cancel keeps the user on the tab when its save fails. The NTE, K3 and DN1
			// saves never cancel.
			if (e.TabPage == tabCntrlDental_Claim)
				e.Cancel = !SaveClaim();
			else if (e.TabPage == tabCntrlDental_AddI)
			{
				SaveNTE();
				SaveK3();
			}
			else if (e.TabPage == tabCntrlDental_Treatment)
			{
				SaveDN1();
			}
			else if (e.TabPage == tabCntrlDental_PWK)
				e.Cancel = !SaveCN1();
			else if (e.TabPage == tabCntrlDental_Repricing)
				e.Cancel = !SaveHCP();
			else if (e.TabPage == tabCntrlDental_Diagnosis)
				e.Cancel = !SavePriDiag();
		}
		private void TxtCLM02_TextChanged(object sender, EventArgs e)
		{
			// _loadingCLM suppresses the flag while the claim is being filled in from code, so
			// only user edits mark the total as changed.
			if (!_loadingCLM)
				ClaimEntry.TotalIsChanged = true;
		}
		#region Windows Form Designer generated code

		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			// Components are disposed only on an explicit Dispose and not during finalization.
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		#endregion

	}
}
