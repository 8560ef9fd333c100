/*
 * Lets the user edit a claim's service facility and keeps those entries in a Provider object held
 * in _provider. FillControl builds _provider from ClaimEntry.ItemClaim and fills the controls.
 * SetVersionChanges reapplies the layout and rules for the current claim type and ClaimIs5010, and
 * CanCloseControl validates the entries and writes them back. SaveFacility writes the NM1, N3, N4,
 * PER and REF parts in turn, but only after ValidateFacility passes. The autocomplete helper calls
 * FindProvider to replace the entries with a stored provider, and every text edit marks _provider
 * dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry.ProviderControls
{
    internal partial class CntrlFacility : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Stays null until FillControl, FindProvider or the first save creates it; each load
        /// replaces it with a new instance.
        /// </summary>
        private Provider _provider;
        /// <summary>
        /// Wires autocomplete to the ID and name boxes and calls FindProvider when a lookup is
        /// triggered. Its Provider is also the store that SaveEntity writes to.
        /// </summary>
        private SqlProviderAutocompleteHelper _sqlProviderHelper;
        public CntrlFacility()
        {
            InitializeComponent();
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtIDCode, txtLastName, FindProvider);
            cmbState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            // The version-dependent layout is applied once here; SetVersionChanges runs it again
            // when the claim's type or version changes.
            SetVersionChangesInControls();
        }

        private void SetEntityTypeQual()
        {
            List<string> listEntityQual = new List<string> { "77 - Service_Location" };
            // For ClaimIs5010 claims only the first code is offered and it is preselected.
            // Otherwise three more codes are added and none is selected, so the user must pick
            // one.
            if (!ClaimEntry.ClaimIs5010)
            {
                listEntityQual.Add("FA - Facility");
                listEntityQual.Add("LI - Independent Lab");
                listEntityQual.Add("TL - Testing Laboratory");
            }
            // The list is cleared first, so repeated version changes don't duplicate the items.
            cmbEntityCode.Items.Clear();
            cmbEntityCode.Items.AddRange(listEntityQual.ToArray());
            if (ClaimEntry.ClaimIs5010)
                cmbEntityCode.SelectedIndex = 0;
        }

        private void SetVersionChangesInControls()
        {
            SetEntityTypeQual();
            ClaimEntryUtils.SetLengthNM1(txtLastName, null, null, null, txtIDCode);
            Provider.SetIDQual(lblIDQual, lblID, cmbIDQual, null);
            bool visiblePanelAddress = true;
            // Professional claims show PER only when ClaimIs5010, Institutional and Reporting
            // claims always hide it, and Dental claims hide it and show the address only when
            // ClaimIs5010. Any other type leaves both panels as they were.
            switch (ClaimEntry.ClaimType)
            {
                case ClaimTypes.Professional:
                    panelPER.Visible = ClaimEntry.ClaimIs5010;
                    break;
                case ClaimTypes.Institutional:
                case ClaimTypes.Reporting:
                    panelPER.Visible = false;
                    break;
                case ClaimTypes.Dental:
                    panelPER.Visible = false;
                    visiblePanelAddress = ClaimEntry.ClaimIs5010;
                    break;
            }
            // Enabled follows Visible because ValidateFacility checks panelAddress.Enabled to
            // decide whether the address is required.
            panelAddress.Visible = panelAddress.Enabled = visiblePanelAddress;
            if (visiblePanelAddress)
            {
                // State and zip are situational with no star for ClaimIs5010, and required with a
                // star otherwise; the city star is left unchanged.
                if (ClaimEntry.ClaimIs5010)
                {
                    cmbState.BackColor = ClaimEntry.ColorSituational;
                    starState.Visible = false;
                    txtZip.BackColor = ClaimEntry.ColorSituational;
                    starZip.Visible = false;
                }
                else
                {
                    cmbState.BackColor = ClaimEntry.ColorRequired;
                    starState.Visible = true;
                    txtZip.BackColor = ClaimEntry.ColorRequired;
                    starZip.Visible = true;
                }
            }
            // This is a space-separated qualifier list for the REF grid. The longer lists replace
            // it only for non-5010 Professional and Dental claims.
            string refFullValues = "0B G2 LU";
            if (!ClaimEntry.ClaimIs5010)
            {
                if (ClaimEntry.ClaimType == ClaimTypes.Professional)
                    refFullValues = "0B 1B 1C 1D 1G 1H 1J B3 BQ EI FH G2 G3 N5 LU SY X5";
                else if (ClaimEntry.ClaimType == ClaimTypes.Dental)
                    refFullValues = "0B 1A 1B 1C 1D 1E 1H EI G2 G5 LU SY TJ";
            }
            _refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refCntrl.FillREFQual(refFullValues);
        }

        private void TxtZip_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press as handled except digits and Backspace, so only those reach
            // the box.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        /// <summary>
        /// Returns true when the entries are complete. With showMessageWithWarning false it runs
        /// silently, which LoadFacility uses to decide the REF grid state.
        /// </summary>
        private bool ValidateFacility(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpName, showMessageWithWarning))
                return false;

            // Trimming happens before the required checks, so a name made only of spaces counts as
            // empty.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpName);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpName, showMessageWithWarning))
                return false;

            // Problems are collected into one newline-separated message, so a missing code and an
            // empty name appear as two lines in a single warning.
            string message = string.Empty;
            if (cmbEntityCode.SelectedIndex == -1)
                message = "The Facility Code is required" + Environment.NewLine;
            if (txtLastName.Text == "")
                message += "The Last Name is required" + Environment.NewLine;
            if (panelAddress.Enabled)
            {
                if (txtAddress1.Text == "")
                    message += "The Address1 is required" + Environment.NewLine;
                message += ClaimEntryUtils.CheckN4(txtCity, cmbState, txtZip, null, null, false);
            }
            message += Provider.CheckIDandQual(cmbIDQual, txtIDCode, _sqlProviderHelper.Provider != null, "Facility", false);

            if (string.IsNullOrEmpty(message))
                return true;

            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(message, "");
            return false;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The REF grid is enabled only after a successful save.
            if (SaveFacility())
                _provider?.EnableRef(true);
        }

        private bool SaveFacility()
        {
            try
            {
                if (_provider == null)
                {
                    // The allowed entity codes match the list SetEntityTypeQual offers for this
                    // version.
                    _provider = ClaimEntry.ClaimIs5010 ? new Provider("77") : new Provider("77", "FA", "LI", "TL");
                    _provider.SetREF(_refCntrl);
                }

                // When the group is emptied, the stored facility is cleared and the save counts as
                // a success without running validation.
                if (EntryCtrlUtil.ControlIsCleared(grpName, cmbEntityCode))
                {
                    _provider.Clear();
                    return true;
                }

                if (!ValidateFacility(true))
                    return false;

                // The segments are written in fixed order. N3, N4 and PER take whatever the
                // controls hold, even when their panels are hidden.
                _provider.SaveNM1(StringFunc.GetCode(cmbEntityCode), txtLastName.Text, "", "", "",
                    StringFunc.GetCode(cmbIDQual), txtIDCode.Text, null);
                _provider.SaveN3(txtAddress1.Text, txtAddress2.Text);
                _provider.SaveN4(txtCity.Text, cmbState.Text, txtZip.Text, "", "");
                _provider.SavePER(txtContact.Text, txtPhone.Text, txtExt.Text);
                _provider.SaveREF();
                return true;
            }
            catch (Exception ex)
            {
                // Returning false after the error report makes CanCloseControl keep the control
                // open.
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearFacility();
        }

        /// <summary>
        /// Resets the controls only. _provider keeps its data until the next save, which then sees
        /// an empty group and clears it.
        /// </summary>
        private void ClearFacility()
        {
            cmbEntityCode.SelectedIndex = -1;
            txtLastName.Text = "";
            cmbIDQual.SelectedIndex = -1;
            txtIDCode.Text = "";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtCity.Text = "";
            cmbState.SelectedIndex = -1;
            txtZip.Text = "";
            txtContact.Text = "";
            txtPhone.Text = "";
            txtExt.Text = "";
            _provider?.EnableRef(false);
        }

        /// <summary>
        /// Used both for the claim's own data and for a stored provider item that FindProvider
        /// finds.
        /// </summary>
        private void LoadFacility(DynamicArray itemClaim)
        {
            try
            {
                _provider = ClaimEntry.ClaimIs5010 ? new Provider(itemClaim, "77") : new Provider(itemClaim, "77", "FA", "LI", "TL");
                _provider.SetREF(_refCntrl);
                _provider.LoadNM1(cmbEntityCode, txtLastName, null, null, null, cmbIDQual, txtIDCode);
                _provider.LoadN3(txtAddress1, txtAddress2);
                _provider.LoadN4(txtCity, cmbState, txtZip, null, null);
                _refCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 3 : 5;
                // The REF grid starts enabled only if the loaded data passes the silent
                // validation.
                _provider.EnableRef(ValidateFacility(false));
                _provider.LoadPER(txtContact, txtPhone, txtExt);
                // This is reset last because filling the controls raises TextChanged, which sets
                // IsDirty.
                _provider.IsDirty = false;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        public void ClearControl()
        {
            ClearFacility();
        }

        public bool CanCloseControl()
        {
            // If validation fails, nothing is stored and the caller gets false.
            bool result = SaveFacility();
            if (result)
                _provider?.SaveEntity(_sqlProviderHelper.Provider);
            return result;
        }

        public void ActionsBeforeCloseMainForm()
        {
            // Stores the entity without validating or saving the current entries.
            _provider?.SaveEntity(_sqlProviderHelper.Provider);
        }

        public void FillControl()
        {
            LoadFacility(ClaimEntry.ItemClaim);
        }

        public void SetVersionChanges()
        {
            SetVersionChangesInControls();
        }

        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
        }

        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        private void FindProvider()
        {
            // The lookup is limited to the current allowed codes and ProvPos. A null result means
            // no match, and the entries are left untouched.
            DynamicArray itemProv = _sqlProviderHelper.Provider.LoadEntity(txtIDCode.Text, txtLastName.Text, _provider.AllowedEntityCodes, _provider.ProvPos);
            if (itemProv == null)
                return;

            // Clearing first keeps fields missing from the stored item from holding their old
            // values.
            ClearControl();
            LoadFacility(itemProv);
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (_provider != null)
                _provider.IsDirty = true;
        }

        private void TxtZip_Validated(object sender, EventArgs e)
        {
            // Fills the city and selects the state only when the zip is found in the zip
            // dictionary; otherwise both are left as typed.
            if (DictionariesEntry.ZipCodes.TryGetValueType(txtZip.Text, out string outValueCity, out string outValueState))
            {
                txtCity.Text = outValueCity;
                StringFunc.FindIndex(cmbState, outValueState);
            }
        }
    }
}
