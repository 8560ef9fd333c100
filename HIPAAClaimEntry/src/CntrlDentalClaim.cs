/*
 * Edits the claim-level fields of a dental claim held in ClaimEntry.ItemClaim by copying record
 * fields into the controls, checking them, and writing them back. ClaimEntry.ClaimIs5010 decides
 * which tab pages, combo items and groups are offered, so the SetVersionChanges methods must run
 * again whenever that flag changes. The tabs after the first are enabled only when the claim
 * details pass validation, so other sections cannot be edited until the main claim is valid. The
 * additional-information tab loads and clears its sections together, and double-clicking a date
 * row pulls that entry back into the editors by its 1-based position in the record.
 */
using HIPAAClaimEntry.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DatePickerWithNull = HipaaCustomControls.DatePickerWithNull;
using HIPAAUtilities;

namespace HIPAAClaimEntry
{
    internal partial class CntrlDentalClaim : UserControl, IClaimControl
    {
        /// <summary>
        /// Holds the 1-based value position in fields 122 to 124 of the date row last
        /// double-clicked; it is list index plus one.
        /// </summary>
        private int _selectDatIndex;
        private int _selectTooIndex;
        private int _selectIndexPWK;
        private int selectIndexDiagOther;
        private int _selectIndexRef;
        /// <summary>
        /// True only while LoadClaimDetails copies the record into the controls, so handlers can
        /// tell a load from user edits.
        /// </summary>
        private bool _loadingCLM;

        /// <summary>
        /// Diagnosis combos and tooth numbering are filled before the version-dependent settings
        /// are applied.
        /// </summary>
        public CntrlDentalClaim() : base()
        {
            InitializeComponent();
            SetComboValuesInDiagnosis();
            HIPAAUtilities.DictionariesMethods.FillComboBox(cmbToothNumber, DictionariesEntry.ToothNumbering);
            SetVersionChanges();
        }

        /// <summary>
        /// Reads and writes txtCLM02 directly, so text set here skips the key filter in
        /// TxtCLM02_KeyPress.
        /// </summary>
        public string TotalCount
        {
            get
            {
                return txtCLM02.Text;
            }

            set
            {
                txtCLM02.Text = value;
            }
        }
        /// <summary>
        /// When totals are calculated, the total field is shown as situational and loses its star;
        /// ValidateClaimDetails then stops requiring it.
        /// </summary>
        private void SetVersionChangesInTabs()
        {
            starCLM02.Visible = !ClaimEntrySettings.CalculateTotal;
            txtCLM02.BackColor = ClaimEntrySettings.CalculateTotal ? ClaimEntry.ColorSituational : ClaimEntry.ColorRequired;

            if (ClaimEntry.ClaimIs5010)
            {
                // Each add or remove is guarded by Contains, so repeated calls never duplicate a
                // page; removed pages stay in their fields, which lets a later call add them back
                // at the end of the tab strip.
                if (!TabCntrlDental.TabPages.Contains(tabCntrlDental_Repricing))
                {
                    TabCntrlDental.TabPages.Add(tabCntrlDental_Repricing);
                }
                if (!TabCntrlDental.TabPages.Contains(tabCntrlDental_Diagnosis))
                {
                    TabCntrlDental.TabPages.Add(tabCntrlDental_Diagnosis);
                }
            }
            else
            {
                if (TabCntrlDental.TabPages.Contains(tabCntrlDental_Repricing))
                {
                    TabCntrlDental.TabPages.Remove(tabCntrlDental_Repricing);
                }
                if (TabCntrlDental.TabPages.Contains(tabCntrlDental_Diagnosis))
                {
                    TabCntrlDental.TabPages.Remove(tabCntrlDental_Diagnosis);
                }
            }
        }

        private void SetComboValuesInDiagnosis()
        {
            cmbPriDiagType.Items.Clear();
            cmbPriDiagType.Items.Add("BK - ICD-9");
            cmbPriDiagType.Items.Add("ABK - ICD-10");
            cmbPriDiagType.TabStop = false;

            cmbDiagOtherType.Items.Clear();
            cmbDiagOtherType.Items.Add("BF - ICD-9");
            cmbDiagOtherType.Items.Add("ABF - ICD-10");
            cmbDiagOtherType.TabStop = false;
        }

        /// <summary>
        /// The CLM07 and CLM08 lists are cleared and rebuilt on each call, which drops any current
        /// selection in them.
        /// </summary>
        private void SetVersionChangesInClaimDetails()
        {
            cmbCLM07.Items.Clear();
            cmbCLM07.Items.Add("A - Assigned");
            cmbCLM07.Items.Add("C - Not Assigned");
            // Under 5010, CLM07 offers only A and C and is required, which matches the CLM07 check
            // in ValidateClaimDetails; otherwise P is also offered and the field is situational.
            if (ClaimEntry.ClaimIs5010)
            {
                cmbCLM07.BackColor = ClaimEntry.ColorRequired;
                starCLM07.Visible = true;
            }
            else
            {
                cmbCLM07.Items.Add("P - Patient Refuses to Assign Benefits");
                cmbCLM07.BackColor = ClaimEntry.ColorSituational;
                starCLM07.Visible = false;
            }

            cmbCLM08.Items.Clear();
            cmbCLM08.Items.Add("Y - Yes");
            cmbCLM08.Items.Add("N - No");
            if (ClaimEntry.ClaimIs5010)
            {
                cmbCLM08.Items.Add("W - Not Applicable");
            }

            // The space-separated code list passed with the dictionary depends on the version.
            string infoReleaseCodes = ClaimEntry.ClaimIs5010 ? "I Y" : "N Y";
            HIPAAUtilities.DictionariesMethods.FillComboBox(cmbCLM09, DictionariesEntry.InfoReleaseCode, infoReleaseCodes);
            string naturalDisaster = "15 - Natural Disaster";
            // CLM20 is never cleared here, so only this one item is added or removed, and an added
            // item goes to the end of the list.
            if (ClaimEntry.ClaimIs5010)
            {
                if (!cmbCLM20.Items.Contains(naturalDisaster))
                {
                    cmbCLM20.Items.Add(naturalDisaster);
                }
            }
            else
            {
                if (cmbCLM20.Items.Contains(naturalDisaster))
                {
                    cmbCLM20.Items.Remove(naturalDisaster);
                }
            }
        }

        private void SetVersionChangesInAddInfo()
        {
            // The list is rebuilt from scratch. Under 5010 it holds 4 items (050 plus the three
            // shared codes); otherwise it holds 6 (096, 330, 435 plus the same three).
            cmbDates.Items.Clear();
            if (ClaimEntry.ClaimIs5010)
            {
                cmbDates.Items.Add("050 - Received");
            }
            else
            {
                cmbDates.Items.Add("096 - Discharge");
                cmbDates.Items.Add("330 - Referral Date");
                cmbDates.Items.Add("435 - Admission");
            }
            cmbDates.Items.Add("439 - Accident");
            cmbDates.Items.Add("452 - Appliance Placement");
            cmbDates.Items.Add("472 - Service");

            // 5010 appends three qualifiers, giving 8 codes instead of 5.
            string refQual = "G3 4N F8 9F D9";
            if (ClaimEntry.ClaimIs5010)
            {
                refQual += " G1 9A 9C";
            }
            RefControl.SetLengthREF(txtRefID);
            HIPAAUtilities.DictionariesMethods.FillComboBox(cmbRefIDQual, DictionariesEntry.REFCode, refQual);

            // The K3 group is shown only for 5010 claims.
            grpK3.Visible = ClaimEntry.ClaimIs5010;
        }
        private void SetVersionChangesInOrthodonticTreatment()
        {

        }

        /// <summary>
        /// "I - Impacted" is offered only for non-5010 claims; the Contains checks keep repeated
        /// calls from adding it twice.
        /// </summary>
        private void SetVersionChangesInToothStatus()
        {
            if (ClaimEntry.ClaimIs5010)
            {
                if (cmbToothStatus.Items.Contains("I - Impacted"))
                {
                    cmbToothStatus.Items.Remove("I - Impacted");
                }
            }
            else
            {
                if (!cmbToothStatus.Items.Contains("I - Impacted"))
                {
                    cmbToothStatus.Items.Add("I - Impacted");
                }
            }
        }

        private void SetVersionChangesInPWK()
        {
            string reportIC = "B4 DA DG EB OB OZ P6 RB RR";
            HIPAAUtilities.DictionariesMethods.FillComboBox(cmbPWKReport, DictionariesEntry.ReportTypeCode, reportIC);
            if (ClaimEntry.ClaimIs5010)
            {
                if (!cmbPWKTrans.Items.Contains("FT - File Transfer"))
                {
                    // Insert at index 4 places the item fifth and needs at least four items
                    // already in the list; with fewer, Insert throws ArgumentOutOfRangeException.
                    cmbPWKTrans.Items.Insert(4, "FT - File Transfer");
                }
            }
            else
            {
                if (cmbPWKTrans.Items.Contains("FT - File Transfer"))
                {
                    cmbPWKTrans.Items.Remove("FT - File Transfer");
                }
            }

            // Contact information is shown only for 5010 claims.
            grpContactInformation.Visible = ClaimEntry.ClaimIs5010;
        }
        #region Claim Details Tab
        /// <summary>
        /// Copies claim-level record fields into the controls and then enables the other tabs only
        /// if the loaded values pass a silent validation.
        /// </summary>
        private void LoadClaimDetails()
        {
            _loadingCLM = true;
            dpReceivedDate.Text = ClaimEntry.ItemClaim.Oconv("D4/", new[] { 4 });
            txtCLM01.Text = ClaimEntry.ItemClaim.Field(110).StringValue;
            txtCLM02.Text = ClaimEntry.ItemClaim.Oconv("MR2", new[] { 111 });

            HIPAAUtilities.StringFunc.FindIndex(cmbCLM05_1, ClaimEntry.ItemClaim.Value(112, 1).StringValue);
            HIPAAUtilities.StringFunc.FindIndex(cmbCLM05_3, ClaimEntry.ItemClaim.Value(112, 3).StringValue);

            // The index mapping relies on cmbCLM06 listing Yes first and No second, the same texts
            // SaveClaim matches. Any other stored value clears the selection.
            switch (ClaimEntry.ItemClaim.Field(113).StringValue)
            {
                case "Y":
                    cmbCLM06.SelectedIndex = 0;
                    break;
                case "N":
                    cmbCLM06.SelectedIndex = 1;
                    break;
                default:
                    cmbCLM06.SelectedIndex = -1;
                    break;
            }

            HIPAAUtilities.StringFunc.FindIndex(cmbCLM07, ClaimEntry.ItemClaim.Field(114).StringValue);
            HIPAAUtilities.StringFunc.FindIndex(cmbCLM08, ClaimEntry.ItemClaim.Value(115, 1).StringValue);
            HIPAAUtilities.StringFunc.FindIndex(cmbCLM09, ClaimEntry.ItemClaim.Value(116, 1).StringValue);
            HIPAAUtilities.StringFunc.FindIndex(cmbCLM12, ClaimEntry.ItemClaim.Field(119).StringValue);
            HIPAAUtilities.StringFunc.FindIndex(cmbCLM20, ClaimEntry.ItemClaim.Field(121).StringValue);

            int Pos;
            // State and country are read only when "AA" is among the related causes; they live at
            // values 4 and 5 of field 118, the positions SaveClaim writes them to.
            if (ClaimEntry.ItemClaim.Field(118).Locate("AA", out Pos, "AL"))
            {
                chkAuto.Checked = true;
                HIPAAUtilities.StringFunc.FindIndex(cmbState, ClaimEntry.ItemClaim.Value(118, 4).StringValue);
                txtCountry.Text = ClaimEntry.ItemClaim.Value(118, 5).StringValue;
            }
            else
            {
                chkAuto.Checked = false;
                cmbState.SelectedIndex = -1;
            }

            chkEmployment.Checked = ClaimEntry.ItemClaim.Field(118).Locate("EM", out Pos, "AL");
            chkOther.Checked = ClaimEntry.ItemClaim.Field(118).Locate("OA", out Pos, "AL");

            // Patient paid is read from field 133 at the same position where "F5" appears in field
            // 132. When no "F5" is present, the text box is cleared.
            if (ClaimEntry.ItemClaim.Field(132).Locate("F5", out Pos, "AL"))
            {
                txtPatientPaid.Text = ClaimEntry.ItemClaim.Oconv("MR2", new[] { 133, Pos });
            }
            else
            {
                txtPatientPaid.Text = "";
            }

            // Passing false keeps this check silent, so no message box appears during a load.
            EnableTabs(ValidateClaimDetails(false));
            _loadingCLM = false;
        }


        /// <summary>
        /// With warnings off, returns true only when nothing is wrong. Delimiter or combo-text
        /// problems return false at once, before the required-field list is built. Text boxes in
        /// the main group are trimmed here, so calling this also changes their contents.
        /// </summary>
        bool ValidateClaimDetails(bool ShowMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpMainClaimDetails, ShowMessageWithWarning)) return false;

            HIPAAUtilities.EntryCtrlUtil.TrimSpacesInTextBoxes(grpMainClaimDetails);
            if (HIPAAUtilities.EntryCtrlUtil.CheckWrongTextInCmbValues(grpMainClaimDetails, ShowMessageWithWarning))
                return false;

            string ErrorMsg = string.Empty;
            if (txtCLM01.Text == "") ErrorMsg = "The Patient Account is required" + Environment.NewLine;
            if (!ClaimEntrySettings.CalculateTotal && txtCLM02.Text == "") ErrorMsg += "The Total Line Charge is required" + Environment.NewLine;
            if (cmbCLM05_1.SelectedIndex == -1) ErrorMsg += "The Facility is required " + Environment.NewLine;
            if (cmbCLM05_3.SelectedIndex == -1) ErrorMsg += "Frequency Code is required" + Environment.NewLine;
            if (cmbCLM06.SelectedIndex == -1) ErrorMsg += "Provider Signature on File Indicator is required" + Environment.NewLine;
            // CLM07 is required only for 5010 claims.
            if (cmbCLM07.SelectedIndex == -1 && ClaimEntry.ClaimIs5010) ErrorMsg += "Provider Assignment is required" + Environment.NewLine;
            if (cmbCLM09.SelectedIndex == -1) ErrorMsg += "Info Relase Code is required" + Environment.NewLine;

            if (ClaimEntry.ClaimIs5010)
            {
                // CheckState casts to 0 for Unchecked, 1 for Checked and 2 for Indeterminate, so
                // the sum exceeds 2 when all three boxes are checked (1+1+1=3) or an indeterminate
                // box joins a checked one.
                if (((int)chkAuto.CheckState + (int)chkEmployment.CheckState + (int)chkOther.CheckState) > 2)
                {
                    ErrorMsg += "Can be checked only 2 Related Causes" + Environment.NewLine;
                }
            }

            if (string.IsNullOrEmpty(ErrorMsg))
            {
                return true;
            }

            // With warnings on, the result depends on the dialog: it is true only when
            // FieldsMessageBox returns Cancel.
            return ShowMessageWithWarning ? FieldsMessageBox.Show(ErrorMsg, "Claim Details") == DialogResult.Cancel : false;
        }
        private void CmdClaimSave_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            SaveClaim();
        }

        /// <summary>
        /// Validates with messages first; on failure it returns to the first tab, focuses it and
        /// locks the other tabs, leaving the record unchanged.
        /// </summary>
        private bool SaveClaim()
        {
            if (!ValidateClaimDetails(true))
            {
                TabCntrlDental.SelectedIndex = 0;
                EntryCtrlUtil.SetFocus(TabCntrlDental);
                EnableTabs(false);
                return (false);
            }

            ClaimEntry.ItemClaim.Iconv(dpReceivedDate.Text, "D", new[] { 4 });

            ClaimEntry.ItemClaim.Field(110).StringValue = txtCLM01.Text;
            ClaimEntry.ItemClaim.Iconv(txtCLM02.Text, "MR2", new[] { 111 });

            ClaimEntry.ItemClaim.Value(112, 1).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbCLM05_1);
            ClaimEntry.ItemClaim.Value(112, 3).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbCLM05_3);

            // Field 113 is written only for Yes or No; with no selection it keeps its previous
            // value.
            switch (cmbCLM06.Text)
            {
                case "Yes":
                    ClaimEntry.ItemClaim.Field(113).StringValue = "Y";
                    break;
                case "No":
                    ClaimEntry.ItemClaim.Field(113).StringValue = "N";
                    break;
            }

            ClaimEntry.ItemClaim.Field(114).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbCLM07);
            ClaimEntry.ItemClaim.Value(115, 1).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbCLM08);
            ClaimEntry.ItemClaim.Field(116).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbCLM09);
            ClaimEntry.ItemClaim.Field(119).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbCLM12);

            ClaimEntry.ItemClaim.Field(108).StringValue = "";
            ClaimEntry.ItemClaim.Field(121).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbCLM20);
            ClaimEntry.ItemClaim.Field(109).StringValue = chkPredetermination.Checked ? "PB" : "";

            // Field 118 is emptied and rebuilt by appending at position -1, in the order EM, OA,
            // AA. State and country then go to fixed values 4 and 5. For example, with only Auto
            // checked, AA becomes value 1 and values 2 and 3 stay empty. With all three checked,
            // AA is value 3.
            ClaimEntry.ItemClaim.Field(118).StringValue = "";
            if (chkEmployment.Checked) ClaimEntry.ItemClaim.Value(118, -1).StringValue = "EM";
            if (chkOther.Checked) ClaimEntry.ItemClaim.Value(118, -1).StringValue = "OA";

            if (chkAuto.Checked)
            {
                ClaimEntry.ItemClaim.Value(118, -1).StringValue = "AA";
                ClaimEntry.ItemClaim.Value(118, 4).StringValue = cmbState.Text;
                ClaimEntry.ItemClaim.Value(118, 5).StringValue = txtCountry.Text;
            }

            // Keeps the amount in field 133 aligned with the "F5" marker in field 132. If "F5" is
            // absent, it is appended at the same -1 position used for field 118, and Locate runs
            // again to get its new position. For example, if 132 has two values and no F5, F5
            // becomes value 3 and the amount goes to value 3 of 133. An empty box leaves both
            // fields untouched.
            if (txtPatientPaid.Text != "")
            {
                int Pos;
                if (!ClaimEntry.ItemClaim.Field(132).Locate("F5", out Pos, "AL")) Pos = -1;
                ClaimEntry.ItemClaim.Value(132, Pos).StringValue = "F5";
                ClaimEntry.ItemClaim.Field(132).Locate("F5", out Pos, "AL");
                ClaimEntry.ItemClaim.Iconv(txtPatientPaid.Text, "MR2", new[] { 133, Pos });
            }

            // A successful save unlocks the remaining tabs.
            EnableTabs(true);
            return true;
        }

        /// <summary>
        /// Starts at 1, so the first tab is never disabled. It covers whichever version-dependent
        /// pages are currently present.
        /// </summary>
        private void EnableTabs(bool enable)
        {
            for (int i = 1; i < TabCntrlDental.TabCount; i++)
            {
                TabCntrlDental.TabPages[i].Enabled = enable;
            }
        }

        private void CmdClaimClear_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            ClearMain();
            EnableTabs(false);
        }

        /// <summary>
        /// Unchecking chkAuto also hides the state and country controls through
        /// ChkAuto_CheckedChanged.
        /// </summary>
        private void ClearMain()
        {
            txtCLM01.Text = "";
            txtCLM02.Text = "";
            cmbCLM06.SelectedIndex = -1;
            cmbCLM08.SelectedIndex = -1;
            chkAuto.CheckState = CheckState.Unchecked;
            chkEmployment.CheckState = CheckState.Unchecked;
            chkOther.CheckState = CheckState.Unchecked;
            cmbCLM05_1.SelectedIndex = -1;
            cmbCLM05_3.SelectedIndex = -1;
            cmbCLM07.SelectedIndex = -1;
            cmbCLM09.SelectedIndex = -1;
            cmbCLM12.SelectedIndex = -1;
            cmbCLM20.SelectedIndex = -1;
        }
        #endregion
        #region Main Claim Events
        /// <summary>
        /// Trims the patient account and gives CLM07 and CLM09 their first item when nothing is
        /// selected. Under 5010, the CLM07 default is "A - Assigned".
        /// </summary>
        private void TxtCLM01_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            txtCLM01.Text = txtCLM01.Text.Trim();

            if (cmbCLM07.SelectedIndex == -1)
            {
                cmbCLM07.SelectedIndex = 0;
            }

            if (cmbCLM09.SelectedIndex == -1)
            {
                cmbCLM09.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lets through digits, backspace (char 8), '.' and ','; any other typed character is
        /// swallowed by marking it handled.
        /// </summary>
        private void TxtCLM02_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        /// <summary>
        /// Applies the same character filter as the total charge box.
        /// </summary>
        private void TxtPatientPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private void ChkAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAuto.Checked)
            {
                lblState.Visible = true;
                cmbState.Visible = true;
                lblCountry.Visible = true;
                txtCountry.Visible = true;
            }
            else
            {
                lblState.Visible = false;
                cmbState.Visible = false;
                lblCountry.Visible = false;
                txtCountry.Visible = false;
            }
        }
        #endregion

        #region Additional Information Tab

        /// <summary>
        /// Each section of the additional-information tab is loaded in turn from the current
        /// ItemClaim.
        /// </summary>
        private void LoadAddInfo()
        {
            LoadLstREF();
            LoadDateLstView();
            LoadNTE();
            LoadK3();
        }

        private void ClearAddInfo()
        {
            ClearREF();
            ClearDate();
            ClearNTE();
            ClearK3();
        }

        #region Additional Information - Date

        /// <summary>
        /// The list index is 0-based while record values are 1-based, so the third row (index 2)
        /// reads value 3 of fields 122, 123 and 124.
        /// </summary>
        private void LstDate_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (lstDate.SelectedItems.Count == 0) { return; }
                _selectDatIndex = lstDate.SelectedItems[0].Index + 1;
                HIPAAUtilities.StringFunc.FindIndex(cmbDates, ClaimEntry.ItemClaim.Value(122, _selectDatIndex).StringValue);

                // When the format in field 123 is "RD8", field 124 holds a range "A-B" split on
                // "-" into the from and to pickers. Otherwise the whole value goes to dpDate and
                // dpDateTo is left as it was.
                if (ClaimEntry.ItemClaim.Value(123, _selectDatIndex).StringValue == "RD8")
                {
                    dpDate.Text = HIPAAUtilities.Unidata.Field(ClaimEntry.ItemClaim.Value(124, _selectDatIndex).StringValue, "-", 1);
                    dpDateTo.Text = HIPAAUtilities.Unidata.Field(ClaimEntry.ItemClaim.Value(124, _selectDatIndex).StringValue, "-", 2);
                }
                else
                {
                    dpDate.Text = ClaimEntry.ItemClaim.Value(124, _selectDatIndex).StringValue;
                }
                // The button is relabelled "Save" to show that the row at _selectDatIndex is
                // loaded for editing.
                btnDateSave.Text = "Save";
            }
            catch (Exception r)
            {

                // Any failure while reading the row is reported to the user through LogEntry
                // instead of being thrown.
                LogEntry.MessageBoxWithError(r);
            }

        }
        #endregion
        #endregion
    }
}
