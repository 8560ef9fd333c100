/*
 * Lets the user enter two pay-to entries on the current claim: an address kept in value 1 of claim
 * fields 34–46, and a plan with additional identifiers kept in value 2. Each group is validated on
 * its own, written to ClaimEntry.ItemClaim by its Save button or by CanCloseControl, and read back
 * by FillControl. Edits raise change flags, and those flags decide whether a saved entry is also
 * written to the provider database through the autocomplete helper. The REF grid is enabled only
 * when the plan is valid, and it reloads from the claim each time it is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry.ProviderControls
{
    /// <summary>
    /// All claim data is read from and written to the shared ClaimEntry.ItemClaim. The fields of
    /// this class hold only controls, the provider helper, and the flags that decide database
    /// writes.
    /// </summary>
    internal class CntrlPayTo : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Looks up providers from the ID and name boxes and calls FindProvider when it finds one;
        /// its Provider may be null, so every database call below goes through ?.
        /// </summary>
        private SqlProviderAutocompleteHelper _sqlProviderHelper;
        /// <summary>
        /// Set by any edit in the address group and cleared only after the billing entity is
        /// written to the database.
        /// </summary>
        private bool _payToAddressIsDirty;
        /// <summary>
        /// Every successful address save, cleared or filled, sets this to true, and nothing here
        /// sets it back to false. After the first save, only _payToAddressIsDirty decides whether
        /// the billing entity is written.
        /// </summary>
        private bool _payToAddressSaved;
        /// <summary>
        /// Change flags raised by control events. They are reset when a save starts and after
        /// FillControl. The plan flag is copied into _planIsDirty before each plan save.
        /// </summary>
        private bool payToAddrIsChanged;
        /// <summary>
        /// Set by a successful or cleared plan save; together with _planIsDirty it gates the
        /// database write of the pay-to entity.
        /// </summary>
        private bool _planSaved;
        /// <summary>
        /// Raised by each plan text box and by the qualifier and state combos. Every plan save
        /// resets it as its first step, so callers copy it into _planIsDirty before saving.
        /// </summary>
        private bool payToPlanIsChanged;
        /// <summary>
        /// True only when plan edits came before the last plan save. A cleared plan save and a
        /// database write both reset it, so each round of edits writes the pay-to entity at most
        /// once.
        /// </summary>
        private bool _planIsDirty;

        #region Designer properties

        private Button btnHelpAddress;
        private TextBox txtCityAddress;
        private TextBox txtZipAddress;
        private Button btnClearAddress;
        private Label starZipAdr;
        private Label starAddress1Addr;
        private Label lblAddress1Addr;
        private Label lblAddress2Addr;
        private ComboBox cmbStateAddress;
        private Button btnSaveAddress;
        private GroupBox grpPayToAddress;
        private TextBox txtAdd1Address;
        private TextBox txtAdd2Address;
        private Label lblCityAddr;
        private Label lblZipAddr;
        private Label lblStateAddr;
        private Label lblCityAdr;
        private Label lblStateAdr;
        private Label starIDPlan;
        private Label starAddressPlan;
        private ComboBox cmbState;
        private Button btnSavePlan;
        private TextBox txtLastName;
        private ComboBox cmbIDQualifier;
        private TextBox txtID;
        private TextBox txtAdd1;
        private TextBox txtAdd2;
        private Button btnClearPlan;
        private TextBox txtCity;
        private TextBox txtZip;
        private ToolTip ToolTipMain;
        private GroupBox grpPayToPlan;
        private Label starIDQualPlan;
        private Label starLastPlan;
        private Label lblLast;
        private Label lblIDQualPlan;
        private Label lblIDPlan;
        private Label lblAddress1Plan;
        private Label lblAddress2Plan;
        private Label lblPlanCity;
        private Label lblPlanZip;
        private Label lblPlanState;
        private Label starPlanCity;
        private Label starPlanState;
        /// <summary>
        /// Sits inside grpPayToPlan and holds the REF rows; its rows reach the claim only through
        /// SavePayToPlan.
        /// </summary>
        private CntrlRefGrid _refCntrl;
        /// <summary>
        /// Owns ToolTipMain, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        #endregion

        /// <summary>
        /// The designer must build the controls before the grid, helper and state lists below can
        /// be set up. The same state code list fills both state combos.
        /// </summary>
        public CntrlPayTo()
        {
            // Every control field is null until this call returns, so it must come before the
            // lines that use them.
            InitializeComponent();
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 2);
            // The helper is bound only to the plan group's ID and name boxes, so a match found
            // through it lands in the plan group via FindProvider.
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtID, txtLastName, FindProvider);
            // Each combo gets the list in its own AddRange call after the designer has run, so the
            // two state combos hold the same items in the same order.
            cmbState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            cmbStateAddress.Items.AddRange(DictionariesUtil.GetStatesCodesList());
        }

        /// <summary>
        /// Runs three steps in a fixed order: the delimiter check, then trimming, then the combo
        /// text check. The required-field checks come last, so a field that holds only spaces
        /// counts as empty. The missing fields are gathered into one message, so an empty name and
        /// no state give two lines. The warning appears only when showMessageWithWarning is true;
        /// LoadPayToPlan passes false so it can test the plan silently.
        /// </summary>
        private bool ValidatePlan(bool showMessageWithWarning)
        {
            // A true result means a delimiter was found; validation stops there, before anything
            // is trimmed.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPayToPlan, showMessageWithWarning))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPayToPlan);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpPayToPlan, showMessageWithWarning))
                return false;
            string errMessage = string.Empty;
            // The first check assigns rather than appends because the message is still empty here.
            if (txtLastName.Text == "")
                errMessage = "The Name is required" + "\r\n";
            if (cmbIDQualifier.SelectedIndex == -1)
                errMessage = errMessage + "The ID Qualifier is required" + "\r\n";
            if (txtID.Text == "")
                errMessage = errMessage + "The ID is required" + "\r\n";
            if (txtAdd1.Text == "")
                errMessage = errMessage + "The Address1 is required" + "\r\n";
            if (txtCity.Text == "")
                errMessage = errMessage + "The City is required" + "\r\n";
            if (cmbState.SelectedIndex == -1)
                errMessage = errMessage + "The State is required" + "\r\n";
            if (txtZip.Text == "")
                errMessage = errMessage + "The zip code is required" + "\r\n";
            // Example: an empty name and an empty zip give "The Name is required" and "The zip
            // code is required" on two lines, and the method returns false.
            if (!string.IsNullOrEmpty(errMessage))
            {
                if (showMessageWithWarning)
                    HIPAABase.Messages.HIPAAMessageBox.ShowWarning(errMessage, "");
                // With the warning turned off, the method still fails here, but silently.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the claim's stored field 45, not the grid, so in CanCloseControl it checks the
        /// identifiers from the last save. If 'EI' is found, up to two grid rows are allowed,
        /// otherwise one. A missing 'EI' always adds a line, so that case never returns true
        /// without the dialog.
        /// </summary>
        public bool ValidatePayToPlanREF(bool showMessageWithWarning, bool allowToContinueInCaseOfErrors = true)
        {
            string message = "";
            // Set only when 'EI' is found; it chooses which row limit applies to the grid.
            bool hasER = false;
            // Field(45) spans both entries and the found position is discarded, so only the
            // presence of 'EI' matters. Every address save empties value 1 of field 45, so once
            // the address has been saved a match can only come from entry 2.
            if (!ClaimEntry.ItemClaim.Field(45).Locate("EI", out int _, "AL"))
                message = "The Additional ID with qualifier 'EI' is required" + "\r\n";
            else
                hasER = true;
            if (hasER)
            {
                // The row count comes from the live grid, not from the claim, so unsaved grid rows
                // count here. Example: 'EI' is stored and the grid shows three rows; the two-row
                // limit adds one line and the dialog appears.
                List<CntrlRefGrid.RefSegment> REF = _refCntrl.GetREF();
                if (REF.Count > 2)
                    message = message + "Allow only two Addtional Identifier with EI" + "\r\n";
            }
            else
            {
                List<CntrlRefGrid.RefSegment> REF = _refCntrl.GetREF();
                if (REF.Count > 1)
                    message = message + "Allow only one Addtional Identifier" + "\r\n";
            }
            if (string.IsNullOrEmpty(message))
                return true;
            if (showMessageWithWarning)
            {
                // Example: 'EI' is missing and the grid has one row. Only the required line is
                // shown, and the result is true only if continuing is allowed and the user picks
                // Cancel.
                DialogResult result = FieldsMessageBox.Show(message, "Pay to plan Additional Identifier");
                return allowToContinueInCaseOfErrors && result == DialogResult.Cancel;
            }
            // Without the dialog, any collected message gives false.
            return false;
        }

        /// <summary>
        /// Follows the same check order as ValidatePlan, but the warning is always shown.
        /// </summary>
        private bool ValidateAddress()
        {
            // Same order as ValidatePlan, but the delimiter and combo checks always warn.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPayToAddress, true))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPayToAddress);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpPayToAddress, true))
                return false;
            string errMessage = string.Empty;
            if (txtAdd1Address.Text == "")
                errMessage = errMessage + "The Address1 is required" + "\r\n";
            if (txtCityAddress.Text == "")
                errMessage = errMessage + "The City is required" + "\r\n";
            if (cmbStateAddress.SelectedIndex == -1)
                errMessage = errMessage + "The State is required" + "\r\n";
            if (txtZipAddress.Text == "")
                errMessage = errMessage + "The zip code is required" + "\r\n";
            // An empty message means all four required address fields are filled; Address 2 is
            // never checked.
            if (string.IsNullOrEmpty(errMessage))
                return true;
            else
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning(errMessage, "");
            return false;
        }

        private void BtnSaveAddress_Click(object sender, EventArgs e) => SavePayToAddress();

        /// <summary>
        /// Save data into the Address portion of Pay-To entity
        /// </summary>
        /// <returns>True if data was successfully saved, else - false</returns>
        private bool SavePayToAddress()
        {
            // Reset before anything else, so even a save that fails validation leaves it false.
            payToAddrIsChanged = false;
            // When every address control is empty, values 34–46 of entry 1 are emptied and the
            // call counts as a successful save.
            if (EntryCtrlUtil.ControlIsCleared(grpPayToAddress))
            {
                for (int i = 34; i <= 46; i++)
                    ClaimEntry.ItemClaim.Value(i, 1).StringValue = "";
                _payToAddressSaved = true;
                // Clearing the dirty flag here means an emptied address is never sent to
                // SaveBillingEntity.
                _payToAddressIsDirty = false;
                return true;
            }
            // On failure the warning has already been shown, and the claim is left as it was.
            if (!ValidateAddress())
                return false;
            // Writes the fixed code 87 and empties 35–40, 45 and 46, so that only address data
            // remains in entry 1. Subvalues 1 and 2 of field 41 hold the two address lines.
            ClaimEntry.ItemClaim.Value(34, 1).StringValue = "87";
            ClaimEntry.ItemClaim.Value(35, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(36, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(37, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(38, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(39, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(40, 1).StringValue = "";
            ClaimEntry.ItemClaim.SubValue(41, 1, 1).StringValue = txtAdd1Address.Text;
            ClaimEntry.ItemClaim.SubValue(41, 1, 2).StringValue = txtAdd2Address.Text;
            ClaimEntry.ItemClaim.Value(42, 1).StringValue = txtCityAddress.Text;
            ClaimEntry.ItemClaim.Value(43, 1).StringValue = cmbStateAddress.Text;
            ClaimEntry.ItemClaim.Value(44, 1).StringValue = txtZipAddress.Text;
            ClaimEntry.ItemClaim.Value(45, 1).StringValue = "";
            ClaimEntry.ItemClaim.Value(46, 1).StringValue = "";
            // _payToAddressIsDirty stays set, so CanCloseControl or ActionsBeforeCloseMainForm can
            // write the billing entity later.
            _payToAddressSaved = true;
            return true;
        }

        /// <summary>
        /// Only the controls change; the claim keeps its address until the next save finds the
        /// group cleared. Each text change raises TxtPayToAddr_TextChanged, so the group is marked
        /// dirty.
        /// </summary>
        private void ClearPayToAddress()
        {
            txtAdd1Address.Text = "";
            txtAdd2Address.Text = "";
            txtCityAddress.Text = "";
            // An index of -1 empties the combo, which ValidateAddress treats as no state.
            cmbStateAddress.SelectedIndex = -1;
            txtZipAddress.Text = "";
        }

        /// <summary>
        /// The change flag is copied before SavePayToPlan resets it, so a later CanCloseControl or
        /// ActionsBeforeCloseMainForm knows to write the entity to the database. After a successful
        /// save the grid is enabled and reloads the identifiers just stored.
        /// </summary>
        private void BtnSavePlan_Click(object sender, EventArgs e)
        {
            _planIsDirty = payToPlanIsChanged;
            // A failed save leaves the grid as it is, enabled or not.
            if (!SavePayToPlan())
                return;
            EnableRef(true);
        }

        /// <summary>
        /// Save data into the Plan portion of Pay-To entity
        /// </summary>
        /// <returns>True if data was successfully saved, else - false</returns>
        private bool SavePayToPlan()
        {
            // As in SavePayToAddress, the change flag is gone even if validation fails below.
            // BtnSavePlan_Click and CanCloseControl copy it first.
            payToPlanIsChanged = false;
            // When the plan group is cleared, entry 2 of fields 34–46 is emptied and the call
            // succeeds without validation.
            if (EntryCtrlUtil.ControlIsCleared(grpPayToPlan))
            {
                for (int i = 34; i <= 46; i++)
                    ClaimEntry.ItemClaim.Value(i, 2).StringValue = "";
                _planSaved = true;
                _planIsDirty = false;
                return true;
            }
            // Nothing in entry 2 is written unless every check passes; the warning is shown on
            // failure.
            if (!ValidatePlan(true))
                return false;
            ClaimEntry.ItemClaim.Value(34, 2).StringValue = "PE";
            ClaimEntry.ItemClaim.Value(35, 2).StringValue = txtLastName.Text;
            // Keeps only the text before the first space of the qualifier item, so "PI - Payor ID"
            // is stored as "PI".
            ClaimEntry.ItemClaim.Value(39, 2).StringValue = Unidata.Field(cmbIDQualifier.Text, " ", 1);
            ClaimEntry.ItemClaim.Value(40, 2).StringValue = txtID.Text;
            ClaimEntry.ItemClaim.SubValue(41, 2, 1).StringValue = txtAdd1.Text;
            ClaimEntry.ItemClaim.SubValue(41, 2, 2).StringValue = txtAdd2.Text;
            ClaimEntry.ItemClaim.Value(42, 2).StringValue = txtCity.Text;
            ClaimEntry.ItemClaim.Value(43, 2).StringValue = cmbState.Text;
            ClaimEntry.ItemClaim.Value(44, 2).StringValue = txtZip.Text;
            // Both fields are emptied before the loop rewrites them from the grid, one 1-based
            // subvalue per row: row 0 goes to subvalue 1 of fields 45 and 46.
            ClaimEntry.ItemClaim.Value(45, 2).StringValue = "";
            ClaimEntry.ItemClaim.Value(46, 2).StringValue = "";
            // Example: grid rows (A,1) and (B,2) make subvalues 1 and 2 of field 45 A and B, and
            // those of field 46 1 and 2. With no rows, both fields stay empty.
            var REF = _refCntrl.GetREF();
            for (int j = 1; j <= REF.Count; j++)
            {
                var item = REF[j - 1];
                ClaimEntry.ItemClaim.SubValue(45, 2, j).StringValue = item.REF01;
                ClaimEntry.ItemClaim.SubValue(46, 2, j).StringValue = item.REF02;
            }
            // _planIsDirty is not touched on this path; the caller sets it before the save.
            _planSaved = true;
            return true;
        }

        private void BtnClearPlan_Click(object sender, EventArgs e) => ClearPayToPlan();

        /// <summary>
        /// Also disables and empties the REF grid. The claim keeps its values until the next save,
        /// when the cleared group empties entry 2.
        /// </summary>
        private void ClearPayToPlan()
        {
            // Each assignment that changes a value raises a plan change handler, so
            // payToPlanIsChanged ends up true.
            txtLastName.Text = "";
            cmbIDQualifier.SelectedIndex = -1;
            txtID.Text = "";
            txtAdd1.Text = "";
            txtAdd2.Text = "";
            txtCity.Text = "";
            cmbState.SelectedIndex = -1;
            txtZip.Text = "";
            // Emptying the grid means the next plan save writes no REF rows, and
            // ValidatePayToPlanREF counts none.
            EnableRef(false);
        }

        /// <summary>
        /// Load data from Address portion of Pay To entity
        /// </summary>
        private void LoadPayToAddress()
        {
            // A claim with no address lines in entry 1 leaves the address controls untouched.
            if (ClaimEntry.ItemClaim.Value(41, 1).StringValue == "")
                return;
            // Writing these boxes raises TxtPayToAddr_TextChanged, which sets _payToAddressIsDirty
            // as well as the change flag.
            txtAdd1Address.Text = ClaimEntry.ItemClaim.SubValue(41, 1, 1).StringValue;
            txtAdd2Address.Text = ClaimEntry.ItemClaim.SubValue(41, 1, 2).StringValue;
            txtCityAddress.Text = ClaimEntry.ItemClaim.Value(42, 1).StringValue;
            // Both state combos were filled from the same list in the constructor, so an index
            // found in cmbState points at the same code in cmbStateAddress.
            cmbStateAddress.SelectedIndex = StringFunc.GetComboBoxIndex(ClaimEntry.ItemClaim.Value(43, 1).StringValue, cmbState);
            txtZipAddress.Text = ClaimEntry.ItemClaim.Value(44, 1).StringValue;
        }

        /// <summary>
        /// Load data from Plan portion of Pay To entity
        /// </summary>
        private void LoadPayToPlan(DynamicArray ItemClaim)
        {
            // A plan ID that is empty, or equal to field 23 of the same array, is treated as no
            // plan: the grid is disabled and the controls are left unchanged.
            if (ItemClaim.Value(40, 2).StringValue == ItemClaim.Field(23).StringValue || ItemClaim.Value(40, 2).StringValue == "")
            {
                // Disabling also empties the grid, so no rows from an earlier plan stay visible.
                EnableRef(false);
                return;
            }
            txtLastName.Text = ItemClaim.Value(35, 2).StringValue;
            StringFunc.FindIndex(cmbIDQualifier, ItemClaim.Value(39, 2).StringValue);
            txtID.Text = ItemClaim.Value(40, 2).StringValue;
            txtAdd1.Text = ItemClaim.SubValue(41, 2, 1).StringValue;
            txtAdd2.Text = ItemClaim.SubValue(41, 2, 2).StringValue;
            txtCity.Text = ItemClaim.Value(42, 2).StringValue;
            StringFunc.FindIndex(cmbState, ItemClaim.Value(43, 2).StringValue);
            txtZip.Text = ItemClaim.Value(44, 2).StringValue;
            
            // Leaves the grid disabled when the loaded values fail the silent validation.
            // ValidatePlan also trims the loaded text.
            EnableRef(ValidatePlan(false));
        }

        /// <summary>
        /// Enabling always reloads the grid from the claim, so any unsaved grid rows are replaced.
        /// Disabling clears the rows first.
        /// </summary>
        private void EnableRef(bool enable)
        {
            if (enable)
            {
                _refCntrl.Enabled = true;
                // LoadREF always reads ClaimEntry.ItemClaim, so even when LoadPayToPlan was given
                // a provider record, the rows come from the claim and not from that record.
                LoadREF();
            }
            else
            {
                // Rows are removed before disabling, so GetREF on the disabled grid finds nothing
                // until rows are loaded again.
                _refCntrl.Clear();
                _refCntrl.Enabled = false;
            }
        }

        /// <summary>
        /// Load data from REF segment
        /// </summary>
        private void LoadREF()
        {
            // The number of subvalues in field 45, entry 2, sets how many rows are read. With
            // none, the grid keeps whatever it already holds.
            int itemCount = ClaimEntry.ItemClaim.Value(45, 2).count;
            if (itemCount == 0)
                return;
            var list = new List<CntrlRefGrid.RefSegment>();
            // Subvalues are 1-based, so row i of the list comes from subvalue i of fields 45 and
            // 46; the third argument is left empty.
            for (int i = 1; i <= itemCount; i++)
                list.Add(new CntrlRefGrid.RefSegment(ClaimEntry.ItemClaim.SubValue(45, 2, i).StringValue, ClaimEntry.ItemClaim.SubValue(46, 2, i).StringValue, ""));
            _refCntrl.LoadREF(list);
        }

        /// <summary>
        /// Lets only digits and backspace through; every other key press is marked handled and
        /// dropped.
        /// </summary>
        private void TxtZipAddress_KeyPress(object sender, KeyPressEventArgs e) => e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != '\b';

        /// <summary>
        /// Same filter as the address zip box: only digits and backspace get through.
        /// </summary>
        private void TxtZip_KeyPress(object sender, KeyPressEventArgs e) => e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != '\b';

        #region IClaimControl Members

        /// <summary>
        /// Clearing the plan disables the REF grid as well.
        /// </summary>
        public void ClearControl()
        {
            // The address is cleared first; neither call touches the claim.
            ClearPayToAddress();
            ClearPayToPlan();
        }

        /// <summary>
        /// Runs in a fixed order: save the address, check the stored identifiers, record plan
        /// dirtiness, save the plan, then write to the database. It stops at the first failure and
        /// returns false, so nothing reaches the database unless both saves pass. Each dirty flag
        /// is cleared after its write, so a second call does not write again.
        /// </summary>
        public bool CanCloseControl()
        {
            // The address goes first. If it fails, ValidateAddress has already shown its warning
            // and nothing else runs.
            if (!SavePayToAddress())
                return false;
            // Runs whether or not a plan was entered, and before the plan save, so it reads field
            // 45 as of the last save while counting rows in the current grid. With no 'EI' stored,
            // closing continues only if the user picks Cancel in the dialog.
            if (!ValidatePayToPlanREF(true))
            {
                // Focus moves to the grid so the user can correct the identifiers.
                _refCntrl.Focus();
                return false;
            }
            // Copied here because SavePayToPlan resets the change flag as its first step.
            _planIsDirty = payToPlanIsChanged;
            if (!SavePayToPlan())
                return false;
            // Reached only after both saves in this call have succeeded.
            if (_payToAddressSaved && _payToAddressIsDirty)
            {
                // With no provider set, the ?. skips the write, but the flag below is still
                // cleared.
                _sqlProviderHelper.Provider?.SaveBillingEntity(ClaimEntry.ItemClaim);
                _payToAddressIsDirty = false;
            }
            if (_planSaved && _planIsDirty)
            {
                // The 2 matches the value FindProvider passes to LoadPayToEntity.
                _sqlProviderHelper.Provider?.SavePayToEntity(ClaimEntry.ItemClaim, 2);
                _planIsDirty = false;
            }
            return true;
        }

        /// <summary>
        /// Repeats the database writes from CanCloseControl without validating or saving. It relies
        /// only on flags set by earlier saves.
        /// </summary>
        public void ActionsBeforeCloseMainForm()
        {
            // CanCloseControl's writes clear the dirty flags, so after a successful
            // CanCloseControl this writes nothing unless later saves set them again.
            if (_payToAddressSaved && _payToAddressIsDirty)
            {
                _sqlProviderHelper.Provider?.SaveBillingEntity(ClaimEntry.ItemClaim);
                _payToAddressIsDirty = false;
            }
            if (_planSaved && _planIsDirty)
            {
                _sqlProviderHelper.Provider?.SavePayToEntity(ClaimEntry.ItemClaim, 2);
                _planIsDirty = false;
            }
        }

        /// <summary>
        /// Qualifiers are filled before loading so the grid can show the stored rows. The change
        /// flags are reset last, because setting control text while loading raises the TextChanged
        /// handlers that set them.
        /// </summary>
        public void FillControl()
        {
            // Space-separated qualifier codes for the grid. SetVersionChanges uses the same
            // string, so the two must change together.
            string refQualifiers = "2U EI FY NF";
            _refCntrl.FillREFQual(refQualifiers);
            // The address and plan groups load independently, so the address loads even when the
            // plan load leaves the grid disabled.
            LoadPayToAddress();
            LoadPayToPlan(ClaimEntry.ItemClaim);
            // _payToAddressIsDirty is not among the flags reset here, so text set while loading
            // the address stays marked dirty.
            payToAddrIsChanged = false;
            payToPlanIsChanged = false;
        }

        /// <summary>
        /// Refills only the grid qualifier list and leaves the entered data alone.
        /// </summary>
        public void SetVersionChanges()
        {
            // Same qualifier list as in FillControl.
            string refQualifiers = "2U EI FY NF";
            _refCntrl.FillREFQual(refQualifiers);
        }

        #endregion

        private void BtnClearAddress_Click(object sender, EventArgs e)
        {
            // Focus returns to the first address box. The Clear button has CausesValidation off,
            // so clicking it does not first raise the zip box's Validated handler.
            ClearPayToAddress();
            txtAdd1Address.Focus();
        }

        /// <summary>
        /// Only the change flag is set here. _payToAddressIsDirty comes from this combo's
        /// TextChanged, which is also wired to TxtPayToAddr_TextChanged.
        /// </summary>
        private void CmbStateAddress_SelectedIndexChanged(object sender, EventArgs e) => payToAddrIsChanged = true;

        /// <summary>
        /// Each plan handler below sets the same flag; none of them touches _planIsDirty directly.
        /// </summary>
        private void TxtZip_TextChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        private void TxtID_TextChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        private void TxtAdd1_TextChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        private void TxtCity_TextChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        private void TxtAdd2_TextChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        private void TxtLastName_TextChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        private void CmbIDQualifier_SelectedIndexChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        /// <summary>
        /// The plan state combo has no TextChanged handler, so only a change of selected item marks
        /// the plan as changed.
        /// </summary>
        private void CmbState_SelectedIndexChanged(object sender, EventArgs e) => payToPlanIsChanged = true;

        /// <summary>
        /// Callback handed to the helper in the constructor. If no provider is set or no record
        /// matches the ID and name, the form is left as is; otherwise the plan group is cleared and
        /// filled from the record.
        /// </summary>
        private void FindProvider()
        {
            // A null Provider gives null here, which returns just like a missing record.
            DynamicArray payTo = _sqlProviderHelper.Provider?.LoadPayToEntity(txtID.Text, txtLastName.Text, 2);
            if (payTo == null)
                return;
            // Clearing first empties the fields and the grid, so nothing from the earlier entry
            // remains beside the loaded record.
            ClearPayToPlan();
            // Any non-empty loaded value raises the plan change handlers, so the next plan save
            // marks the entity dirty and writes it back.
            LoadPayToPlan(payTo);
        }

        /// <summary>
        /// Passes the database and the auto-ID and auto-name options to the helper that drives
        /// FindProvider.
        /// </summary>
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames) => _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);

        /// <summary>
        /// Shared by the address text boxes and the address state combo's TextChanged event.
        /// </summary>
        private void TxtPayToAddr_TextChanged(object sender, EventArgs e)
        {
            // Both flags are set together, but only _payToAddressIsDirty survives a save and feeds
            // the database write.
            _payToAddressIsDirty = true;
            payToAddrIsChanged = true;
        }

        /// <summary>
        /// Runs after the zip box loses focus. An unknown zip leaves city and state as typed, and a
        /// known one overwrites both.
        /// </summary>
        private void TxtZipAddress_Validated(object sender, EventArgs e)
        {
            // The lookup key is the zip text as typed; on a miss, city and state keep their
            // current values.
            if (!DictionariesEntry.ZipCodes.TryGetValueType(txtZipAddress.Text, out string cityN, out string stateCodeN))
                return;
            // Setting the city raises TxtPayToAddr_TextChanged, so a zip lookup counts as an
            // address edit.
            txtCityAddress.Text = cityN;
            StringFunc.FindIndex(cmbStateAddress, stateCodeN);
        }

        /// <summary>
        /// Does the same lookup for the plan group's zip, city and state.
        /// </summary>
        private void TxtZip_Validated(object sender, EventArgs e)
        {
            // On a miss, txtCity and cmbState stay unchanged.
            if (!DictionariesEntry.ZipCodes.TryGetValueType(txtZip.Text, out string cityN, out string stateCodeN))
                return;
            // When the city changes, TxtCity_TextChanged sets payToPlanIsChanged.
            txtCity.Text = cityN;
            StringFunc.FindIndex(cmbState, stateCodeN);
        }

        #region Initialization

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip, before the base control
            // disposes its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnHelpAddress = new System.Windows.Forms.Button();
            this.txtCityAddress = new System.Windows.Forms.TextBox();
            this.txtZipAddress = new System.Windows.Forms.TextBox();
            this.btnClearAddress = new System.Windows.Forms.Button();
            this.starZipAdr = new System.Windows.Forms.Label();
            this.starAddress1Addr = new System.Windows.Forms.Label();
            this.lblAddress1Addr = new System.Windows.Forms.Label();
            this.lblAddress2Addr = new System.Windows.Forms.Label();
            this.cmbStateAddress = new System.Windows.Forms.ComboBox();
            this.btnSaveAddress = new System.Windows.Forms.Button();
            this.grpPayToAddress = new System.Windows.Forms.GroupBox();
            this.txtAdd1Address = new System.Windows.Forms.TextBox();
            this.txtAdd2Address = new System.Windows.Forms.TextBox();
            this.lblCityAddr = new System.Windows.Forms.Label();
            this.lblZipAddr = new System.Windows.Forms.Label();
            this.lblStateAddr = new System.Windows.Forms.Label();
            this.lblCityAdr = new System.Windows.Forms.Label();
            this.lblStateAdr = new System.Windows.Forms.Label();
            this.starIDPlan = new System.Windows.Forms.Label();
            this.starAddressPlan = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.btnSavePlan = new System.Windows.Forms.Button();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.cmbIDQualifier = new System.Windows.Forms.ComboBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtAdd1 = new System.Windows.Forms.TextBox();
            this.txtAdd2 = new System.Windows.Forms.TextBox();
            this.btnClearPlan = new System.Windows.Forms.Button();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.grpPayToPlan = new System.Windows.Forms.GroupBox();
            this.starIDQualPlan = new System.Windows.Forms.Label();
            this.starLastPlan = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblIDQualPlan = new System.Windows.Forms.Label();
            this.lblIDPlan = new System.Windows.Forms.Label();
            this.lblAddress1Plan = new System.Windows.Forms.Label();
            this.lblAddress2Plan = new System.Windows.Forms.Label();
            this.lblPlanCity = new System.Windows.Forms.Label();
            this.lblPlanZip = new System.Windows.Forms.Label();
            this.lblPlanState = new System.Windows.Forms.Label();
            this.starPlanCity = new System.Windows.Forms.Label();
            this.starPlanState = new System.Windows.Forms.Label();
            this._refCntrl = new HIPAAEntryUtils.CntrlRefGrid();
            this.grpPayToAddress.SuspendLayout();
            this.grpPayToPlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelpAddress
            // 
            this.btnHelpAddress.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelpAddress.Location = new System.Drawing.Point(16, 104);
            this.btnHelpAddress.Name = "btnHelpAddress";
            this.btnHelpAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelpAddress.Size = new System.Drawing.Size(65, 41);
            this.btnHelpAddress.TabIndex = 16;
            this.btnHelpAddress.Text = "Help";
            this.btnHelpAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelpAddress.UseVisualStyleBackColor = false;
            // 
            // txtCityAddress
            // 
            this.txtCityAddress.AcceptsReturn = true;
            this.txtCityAddress.BackColor = System.Drawing.Color.LightCyan;
            this.txtCityAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCityAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCityAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCityAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCityAddress.Location = new System.Drawing.Point(304, 76);
            this.txtCityAddress.MaxLength = 30;
            this.txtCityAddress.Name = "txtCityAddress";
            this.txtCityAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCityAddress.Size = new System.Drawing.Size(193, 22);
            this.txtCityAddress.TabIndex = 3;
            this.txtCityAddress.TextChanged += new System.EventHandler(this.TxtPayToAddr_TextChanged);
            // 
            // txtZipAddress
            // 
            this.txtZipAddress.AcceptsReturn = true;
            this.txtZipAddress.BackColor = System.Drawing.Color.LightCyan;
            this.txtZipAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZipAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtZipAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZipAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtZipAddress.Location = new System.Drawing.Point(168, 76);
            this.txtZipAddress.MaxLength = 9;
            this.txtZipAddress.Name = "txtZipAddress";
            this.txtZipAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtZipAddress.Size = new System.Drawing.Size(97, 22);
            this.txtZipAddress.TabIndex = 2;
            this.txtZipAddress.TextChanged += new System.EventHandler(this.TxtPayToAddr_TextChanged);
            this.txtZipAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtZipAddress_KeyPress);
            this.txtZipAddress.Validated += new System.EventHandler(this.TxtZipAddress_Validated);
            // 
            // btnClearAddress
            // 
            this.btnClearAddress.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearAddress.CausesValidation = false;
            this.btnClearAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClearAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearAddress.Location = new System.Drawing.Point(680, 104);
            this.btnClearAddress.Name = "btnClearAddress";
            this.btnClearAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClearAddress.Size = new System.Drawing.Size(65, 41);
            this.btnClearAddress.TabIndex = 15;
            this.btnClearAddress.Text = "Clear";
            this.btnClearAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearAddress.UseVisualStyleBackColor = false;
            this.btnClearAddress.Click += new System.EventHandler(this.BtnClearAddress_Click);
            // 
            // starZipAdr
            // 
            this.starZipAdr.AutoSize = true;
            this.starZipAdr.BackColor = System.Drawing.SystemColors.Control;
            this.starZipAdr.Cursor = System.Windows.Forms.Cursors.Default;
            this.starZipAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starZipAdr.ForeColor = System.Drawing.Color.Red;
            this.starZipAdr.Location = new System.Drawing.Point(264, 75);
            this.starZipAdr.Name = "starZipAdr";
            this.starZipAdr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starZipAdr.Size = new System.Drawing.Size(14, 16);
            this.starZipAdr.TabIndex = 13;
            this.starZipAdr.Text = "*";
            this.starZipAdr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starAddress1Addr
            // 
            this.starAddress1Addr.AutoSize = true;
            this.starAddress1Addr.BackColor = System.Drawing.SystemColors.Control;
            this.starAddress1Addr.Cursor = System.Windows.Forms.Cursors.Default;
            this.starAddress1Addr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starAddress1Addr.ForeColor = System.Drawing.Color.Red;
            this.starAddress1Addr.Location = new System.Drawing.Point(624, 24);
            this.starAddress1Addr.Name = "starAddress1Addr";
            this.starAddress1Addr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starAddress1Addr.Size = new System.Drawing.Size(14, 16);
            this.starAddress1Addr.TabIndex = 2;
            this.starAddress1Addr.Text = "*";
            this.starAddress1Addr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAddress1Addr
            // 
            this.lblAddress1Addr.AutoSize = true;
            this.lblAddress1Addr.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress1Addr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress1Addr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress1Addr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress1Addr.Location = new System.Drawing.Point(88, 26);
            this.lblAddress1Addr.Name = "lblAddress1Addr";
            this.lblAddress1Addr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress1Addr.Size = new System.Drawing.Size(72, 16);
            this.lblAddress1Addr.TabIndex = 0;
            this.lblAddress1Addr.Text = "Address 1:";
            this.lblAddress1Addr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress2Addr
            // 
            this.lblAddress2Addr.AutoSize = true;
            this.lblAddress2Addr.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress2Addr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress2Addr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress2Addr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress2Addr.Location = new System.Drawing.Point(91, 50);
            this.lblAddress2Addr.Name = "lblAddress2Addr";
            this.lblAddress2Addr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress2Addr.Size = new System.Drawing.Size(69, 16);
            this.lblAddress2Addr.TabIndex = 3;
            this.lblAddress2Addr.Text = "Address2:";
            this.lblAddress2Addr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbStateAddress
            // 
            this.cmbStateAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStateAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStateAddress.BackColor = System.Drawing.Color.LightCyan;
            this.cmbStateAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbStateAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbStateAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbStateAddress.Location = new System.Drawing.Point(552, 76);
            this.cmbStateAddress.Name = "cmbStateAddress";
            this.cmbStateAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbStateAddress.Size = new System.Drawing.Size(73, 24);
            this.cmbStateAddress.TabIndex = 4;
            this.cmbStateAddress.SelectedIndexChanged += new System.EventHandler(this.CmbStateAddress_SelectedIndexChanged);
            this.cmbStateAddress.TextChanged += new System.EventHandler(this.TxtPayToAddr_TextChanged);
            // 
            // btnSaveAddress
            // 
            this.btnSaveAddress.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSaveAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSaveAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveAddress.Location = new System.Drawing.Point(608, 104);
            this.btnSaveAddress.Name = "btnSaveAddress";
            this.btnSaveAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSaveAddress.Size = new System.Drawing.Size(65, 41);
            this.btnSaveAddress.TabIndex = 14;
            this.btnSaveAddress.Text = "Save";
            this.btnSaveAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveAddress.UseVisualStyleBackColor = false;
            this.btnSaveAddress.Click += new System.EventHandler(this.BtnSaveAddress_Click);
            // 
            // grpPayToAddress
            // 
            this.grpPayToAddress.BackColor = System.Drawing.SystemColors.Control;
            this.grpPayToAddress.Controls.Add(this.btnHelpAddress);
            this.grpPayToAddress.Controls.Add(this.cmbStateAddress);
            this.grpPayToAddress.Controls.Add(this.btnSaveAddress);
            this.grpPayToAddress.Controls.Add(this.txtAdd1Address);
            this.grpPayToAddress.Controls.Add(this.txtAdd2Address);
            this.grpPayToAddress.Controls.Add(this.txtCityAddress);
            this.grpPayToAddress.Controls.Add(this.txtZipAddress);
            this.grpPayToAddress.Controls.Add(this.btnClearAddress);
            this.grpPayToAddress.Controls.Add(this.starAddress1Addr);
            this.grpPayToAddress.Controls.Add(this.lblAddress1Addr);
            this.grpPayToAddress.Controls.Add(this.lblAddress2Addr);
            this.grpPayToAddress.Controls.Add(this.lblCityAddr);
            this.grpPayToAddress.Controls.Add(this.lblZipAddr);
            this.grpPayToAddress.Controls.Add(this.lblStateAddr);
            this.grpPayToAddress.Controls.Add(this.lblCityAdr);
            this.grpPayToAddress.Controls.Add(this.lblStateAdr);
            this.grpPayToAddress.Controls.Add(this.starZipAdr);
            this.grpPayToAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPayToAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPayToAddress.Location = new System.Drawing.Point(13, 3);
            this.grpPayToAddress.Name = "grpPayToAddress";
            this.grpPayToAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPayToAddress.Size = new System.Drawing.Size(757, 150);
            this.grpPayToAddress.TabIndex = 0;
            this.grpPayToAddress.TabStop = false;
            this.grpPayToAddress.Text = "Pay-To Address (only if different from Billing Provider Address)";
            // 
            // txtAdd1Address
            // 
            this.txtAdd1Address.AcceptsReturn = true;
            this.txtAdd1Address.BackColor = System.Drawing.Color.LightCyan;
            this.txtAdd1Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd1Address.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd1Address.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd1Address.Location = new System.Drawing.Point(168, 24);
            this.txtAdd1Address.MaxLength = 55;
            this.txtAdd1Address.Name = "txtAdd1Address";
            this.txtAdd1Address.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd1Address.Size = new System.Drawing.Size(457, 22);
            this.txtAdd1Address.TabIndex = 0;
            this.txtAdd1Address.TextChanged += new System.EventHandler(this.TxtPayToAddr_TextChanged);
            // 
            // txtAdd2Address
            // 
            this.txtAdd2Address.AcceptsReturn = true;
            this.txtAdd2Address.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdd2Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd2Address.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd2Address.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd2Address.Location = new System.Drawing.Point(168, 48);
            this.txtAdd2Address.MaxLength = 55;
            this.txtAdd2Address.Name = "txtAdd2Address";
            this.txtAdd2Address.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd2Address.Size = new System.Drawing.Size(457, 22);
            this.txtAdd2Address.TabIndex = 1;
            this.txtAdd2Address.TextChanged += new System.EventHandler(this.TxtPayToAddr_TextChanged);
            // 
            // lblCityAddr
            // 
            this.lblCityAddr.AutoSize = true;
            this.lblCityAddr.BackColor = System.Drawing.SystemColors.Control;
            this.lblCityAddr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCityAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCityAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCityAddr.Location = new System.Drawing.Point(271, 79);
            this.lblCityAddr.Name = "lblCityAddr";
            this.lblCityAddr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCityAddr.Size = new System.Drawing.Size(33, 16);
            this.lblCityAddr.TabIndex = 5;
            this.lblCityAddr.Text = "City:";
            this.lblCityAddr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZipAddr
            // 
            this.lblZipAddr.AutoSize = true;
            this.lblZipAddr.BackColor = System.Drawing.SystemColors.Control;
            this.lblZipAddr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblZipAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZipAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZipAddr.Location = new System.Drawing.Point(130, 79);
            this.lblZipAddr.Name = "lblZipAddr";
            this.lblZipAddr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblZipAddr.Size = new System.Drawing.Size(30, 16);
            this.lblZipAddr.TabIndex = 11;
            this.lblZipAddr.Text = "Zip:";
            this.lblZipAddr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStateAddr
            // 
            this.lblStateAddr.AutoSize = true;
            this.lblStateAddr.BackColor = System.Drawing.SystemColors.Control;
            this.lblStateAddr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStateAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStateAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStateAddr.Location = new System.Drawing.Point(511, 79);
            this.lblStateAddr.Name = "lblStateAddr";
            this.lblStateAddr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStateAddr.Size = new System.Drawing.Size(42, 16);
            this.lblStateAddr.TabIndex = 8;
            this.lblStateAddr.Text = "State:";
            this.lblStateAddr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCityAdr
            // 
            this.lblCityAdr.AutoSize = true;
            this.lblCityAdr.BackColor = System.Drawing.SystemColors.Control;
            this.lblCityAdr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCityAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCityAdr.ForeColor = System.Drawing.Color.Red;
            this.lblCityAdr.Location = new System.Drawing.Point(496, 75);
            this.lblCityAdr.Name = "lblCityAdr";
            this.lblCityAdr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCityAdr.Size = new System.Drawing.Size(14, 16);
            this.lblCityAdr.TabIndex = 7;
            this.lblCityAdr.Text = "*";
            this.lblCityAdr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStateAdr
            // 
            this.lblStateAdr.AutoSize = true;
            this.lblStateAdr.BackColor = System.Drawing.SystemColors.Control;
            this.lblStateAdr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStateAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStateAdr.ForeColor = System.Drawing.Color.Red;
            this.lblStateAdr.Location = new System.Drawing.Point(624, 76);
            this.lblStateAdr.Name = "lblStateAdr";
            this.lblStateAdr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStateAdr.Size = new System.Drawing.Size(14, 16);
            this.lblStateAdr.TabIndex = 10;
            this.lblStateAdr.Text = "*";
            this.lblStateAdr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starIDPlan
            // 
            this.starIDPlan.AutoSize = true;
            this.starIDPlan.BackColor = System.Drawing.SystemColors.Control;
            this.starIDPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.starIDPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starIDPlan.ForeColor = System.Drawing.Color.Red;
            this.starIDPlan.Location = new System.Drawing.Point(304, 48);
            this.starIDPlan.Name = "starIDPlan";
            this.starIDPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starIDPlan.Size = new System.Drawing.Size(14, 16);
            this.starIDPlan.TabIndex = 5;
            this.starIDPlan.Text = "*";
            this.starIDPlan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starAddressPlan
            // 
            this.starAddressPlan.AutoSize = true;
            this.starAddressPlan.BackColor = System.Drawing.SystemColors.Control;
            this.starAddressPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.starAddressPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starAddressPlan.ForeColor = System.Drawing.Color.Red;
            this.starAddressPlan.Location = new System.Drawing.Point(576, 79);
            this.starAddressPlan.Name = "starAddressPlan";
            this.starAddressPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starAddressPlan.Size = new System.Drawing.Size(14, 16);
            this.starAddressPlan.TabIndex = 11;
            this.starAddressPlan.Text = "*";
            this.starAddressPlan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbState
            // 
            this.cmbState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbState.BackColor = System.Drawing.Color.LightCyan;
            this.cmbState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbState.Location = new System.Drawing.Point(504, 136);
            this.cmbState.Name = "cmbState";
            this.cmbState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbState.Size = new System.Drawing.Size(73, 24);
            this.cmbState.TabIndex = 7;
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.CmbState_SelectedIndexChanged);
            // 
            // btnSavePlan
            // 
            this.btnSavePlan.BackColor = System.Drawing.SystemColors.Control;
            this.btnSavePlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSavePlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSavePlan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSavePlan.Location = new System.Drawing.Point(608, 119);
            this.btnSavePlan.Name = "btnSavePlan";
            this.btnSavePlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSavePlan.Size = new System.Drawing.Size(65, 41);
            this.btnSavePlan.TabIndex = 23;
            this.btnSavePlan.Text = "Save";
            this.btnSavePlan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSavePlan.UseVisualStyleBackColor = false;
            this.btnSavePlan.Click += new System.EventHandler(this.BtnSavePlan_Click);
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLastName.Location = new System.Drawing.Point(120, 16);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLastName.Size = new System.Drawing.Size(553, 22);
            this.txtLastName.TabIndex = 0;
            this.txtLastName.TextChanged += new System.EventHandler(this.TxtLastName_TextChanged);
            // 
            // cmbIDQualifier
            // 
            this.cmbIDQualifier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIDQualifier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIDQualifier.BackColor = System.Drawing.Color.LightCyan;
            this.cmbIDQualifier.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbIDQualifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQualifier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbIDQualifier.Items.AddRange(new object[] {
            "PI - Payor ID",
            "XV - Plan ID"});
            this.cmbIDQualifier.Location = new System.Drawing.Point(392, 48);
            this.cmbIDQualifier.Name = "cmbIDQualifier";
            this.cmbIDQualifier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbIDQualifier.Size = new System.Drawing.Size(281, 24);
            this.cmbIDQualifier.TabIndex = 2;
            this.cmbIDQualifier.SelectedIndexChanged += new System.EventHandler(this.CmbIDQualifier_SelectedIndexChanged);
            // 
            // txtID
            // 
            this.txtID.AcceptsReturn = true;
            this.txtID.BackColor = System.Drawing.Color.LightCyan;
            this.txtID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID.Location = new System.Drawing.Point(120, 48);
            this.txtID.MaxLength = 30;
            this.txtID.Name = "txtID";
            this.txtID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtID.Size = new System.Drawing.Size(185, 22);
            this.txtID.TabIndex = 1;
            this.txtID.TextChanged += new System.EventHandler(this.TxtID_TextChanged);
            // 
            // txtAdd1
            // 
            this.txtAdd1.AcceptsReturn = true;
            this.txtAdd1.BackColor = System.Drawing.Color.LightCyan;
            this.txtAdd1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd1.Location = new System.Drawing.Point(120, 80);
            this.txtAdd1.MaxLength = 60;
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd1.Size = new System.Drawing.Size(457, 22);
            this.txtAdd1.TabIndex = 3;
            this.txtAdd1.TextChanged += new System.EventHandler(this.TxtAdd1_TextChanged);
            // 
            // txtAdd2
            // 
            this.txtAdd2.AcceptsReturn = true;
            this.txtAdd2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdd2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd2.Location = new System.Drawing.Point(120, 104);
            this.txtAdd2.MaxLength = 0;
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd2.Size = new System.Drawing.Size(457, 22);
            this.txtAdd2.TabIndex = 4;
            this.txtAdd2.TextChanged += new System.EventHandler(this.TxtAdd2_TextChanged);
            // 
            // btnClearPlan
            // 
            this.btnClearPlan.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearPlan.CausesValidation = false;
            this.btnClearPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClearPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearPlan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearPlan.Location = new System.Drawing.Point(680, 119);
            this.btnClearPlan.Name = "btnClearPlan";
            this.btnClearPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClearPlan.Size = new System.Drawing.Size(65, 41);
            this.btnClearPlan.TabIndex = 24;
            this.btnClearPlan.Text = "Clear";
            this.btnClearPlan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearPlan.UseVisualStyleBackColor = false;
            this.btnClearPlan.Click += new System.EventHandler(this.BtnClearPlan_Click);
            // 
            // txtCity
            // 
            this.txtCity.AcceptsReturn = true;
            this.txtCity.BackColor = System.Drawing.Color.LightCyan;
            this.txtCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCity.Location = new System.Drawing.Point(259, 136);
            this.txtCity.MaxLength = 35;
            this.txtCity.Name = "txtCity";
            this.txtCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCity.Size = new System.Drawing.Size(193, 22);
            this.txtCity.TabIndex = 6;
            this.txtCity.TextChanged += new System.EventHandler(this.TxtCity_TextChanged);
            // 
            // txtZip
            // 
            this.txtZip.AcceptsReturn = true;
            this.txtZip.BackColor = System.Drawing.Color.LightCyan;
            this.txtZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtZip.Location = new System.Drawing.Point(120, 136);
            this.txtZip.MaxLength = 9;
            this.txtZip.Name = "txtZip";
            this.txtZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtZip.Size = new System.Drawing.Size(97, 22);
            this.txtZip.TabIndex = 5;
            this.txtZip.TextChanged += new System.EventHandler(this.TxtZip_TextChanged);
            this.txtZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtZip_KeyPress);
            this.txtZip.Validated += new System.EventHandler(this.TxtZip_Validated);
            // 
            // grpPayToPlan
            // 
            this.grpPayToPlan.BackColor = System.Drawing.SystemColors.Control;
            this.grpPayToPlan.Controls.Add(this._refCntrl);
            this.grpPayToPlan.Controls.Add(this.cmbState);
            this.grpPayToPlan.Controls.Add(this.btnSavePlan);
            this.grpPayToPlan.Controls.Add(this.txtLastName);
            this.grpPayToPlan.Controls.Add(this.cmbIDQualifier);
            this.grpPayToPlan.Controls.Add(this.txtID);
            this.grpPayToPlan.Controls.Add(this.txtAdd1);
            this.grpPayToPlan.Controls.Add(this.txtAdd2);
            this.grpPayToPlan.Controls.Add(this.txtCity);
            this.grpPayToPlan.Controls.Add(this.txtZip);
            this.grpPayToPlan.Controls.Add(this.btnClearPlan);
            this.grpPayToPlan.Controls.Add(this.starIDPlan);
            this.grpPayToPlan.Controls.Add(this.starAddressPlan);
            this.grpPayToPlan.Controls.Add(this.starIDQualPlan);
            this.grpPayToPlan.Controls.Add(this.starLastPlan);
            this.grpPayToPlan.Controls.Add(this.lblLast);
            this.grpPayToPlan.Controls.Add(this.lblIDQualPlan);
            this.grpPayToPlan.Controls.Add(this.lblIDPlan);
            this.grpPayToPlan.Controls.Add(this.lblAddress1Plan);
            this.grpPayToPlan.Controls.Add(this.lblAddress2Plan);
            this.grpPayToPlan.Controls.Add(this.lblPlanCity);
            this.grpPayToPlan.Controls.Add(this.lblPlanZip);
            this.grpPayToPlan.Controls.Add(this.lblPlanState);
            this.grpPayToPlan.Controls.Add(this.starPlanCity);
            this.grpPayToPlan.Controls.Add(this.starPlanState);
            this.grpPayToPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPayToPlan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPayToPlan.Location = new System.Drawing.Point(13, 159);
            this.grpPayToPlan.Name = "grpPayToPlan";
            this.grpPayToPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPayToPlan.Size = new System.Drawing.Size(757, 321);
            this.grpPayToPlan.TabIndex = 1;
            this.grpPayToPlan.TabStop = false;
            this.grpPayToPlan.Text = "Pay-To Plan Information";
            // 
            // starIDQualPlan
            // 
            this.starIDQualPlan.AutoSize = true;
            this.starIDQualPlan.BackColor = System.Drawing.SystemColors.Control;
            this.starIDQualPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.starIDQualPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starIDQualPlan.ForeColor = System.Drawing.Color.Red;
            this.starIDQualPlan.Location = new System.Drawing.Point(672, 48);
            this.starIDQualPlan.Name = "starIDQualPlan";
            this.starIDQualPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starIDQualPlan.Size = new System.Drawing.Size(14, 16);
            this.starIDQualPlan.TabIndex = 8;
            this.starIDQualPlan.Text = "*";
            this.starIDQualPlan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starLastPlan
            // 
            this.starLastPlan.AutoSize = true;
            this.starLastPlan.BackColor = System.Drawing.SystemColors.Control;
            this.starLastPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.starLastPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starLastPlan.ForeColor = System.Drawing.Color.Red;
            this.starLastPlan.Location = new System.Drawing.Point(672, 16);
            this.starLastPlan.Name = "starLastPlan";
            this.starLastPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starLastPlan.Size = new System.Drawing.Size(14, 16);
            this.starLastPlan.TabIndex = 2;
            this.starLastPlan.Text = "*";
            this.starLastPlan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.SystemColors.Control;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLast.Location = new System.Drawing.Point(70, 19);
            this.lblLast.Name = "lblLast";
            this.lblLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLast.Size = new System.Drawing.Size(48, 16);
            this.lblLast.TabIndex = 0;
            this.lblLast.Text = "Name:";
            this.lblLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIDQualPlan
            // 
            this.lblIDQualPlan.AutoSize = true;
            this.lblIDQualPlan.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDQualPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIDQualPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIDQualPlan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIDQualPlan.Location = new System.Drawing.Point(317, 51);
            this.lblIDQualPlan.Name = "lblIDQualPlan";
            this.lblIDQualPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIDQualPlan.Size = new System.Drawing.Size(73, 16);
            this.lblIDQualPlan.TabIndex = 6;
            this.lblIDQualPlan.Text = "ID Qualifier";
            this.lblIDQualPlan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIDPlan
            // 
            this.lblIDPlan.AutoSize = true;
            this.lblIDPlan.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIDPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIDPlan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIDPlan.Location = new System.Drawing.Point(16, 51);
            this.lblIDPlan.Name = "lblIDPlan";
            this.lblIDPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIDPlan.Size = new System.Drawing.Size(102, 16);
            this.lblIDPlan.TabIndex = 3;
            this.lblIDPlan.Text = "Pay-To Plan ID:";
            this.lblIDPlan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress1Plan
            // 
            this.lblAddress1Plan.AutoSize = true;
            this.lblAddress1Plan.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress1Plan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress1Plan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress1Plan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress1Plan.Location = new System.Drawing.Point(46, 83);
            this.lblAddress1Plan.Name = "lblAddress1Plan";
            this.lblAddress1Plan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress1Plan.Size = new System.Drawing.Size(72, 16);
            this.lblAddress1Plan.TabIndex = 9;
            this.lblAddress1Plan.Text = "Address 1:";
            this.lblAddress1Plan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress2Plan
            // 
            this.lblAddress2Plan.AutoSize = true;
            this.lblAddress2Plan.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress2Plan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress2Plan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress2Plan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress2Plan.Location = new System.Drawing.Point(49, 107);
            this.lblAddress2Plan.Name = "lblAddress2Plan";
            this.lblAddress2Plan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress2Plan.Size = new System.Drawing.Size(69, 16);
            this.lblAddress2Plan.TabIndex = 12;
            this.lblAddress2Plan.Text = "Address2:";
            this.lblAddress2Plan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPlanCity
            // 
            this.lblPlanCity.AutoSize = true;
            this.lblPlanCity.BackColor = System.Drawing.SystemColors.Control;
            this.lblPlanCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlanCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPlanCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPlanCity.Location = new System.Drawing.Point(224, 139);
            this.lblPlanCity.Name = "lblPlanCity";
            this.lblPlanCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlanCity.Size = new System.Drawing.Size(33, 16);
            this.lblPlanCity.TabIndex = 14;
            this.lblPlanCity.Text = "City:";
            this.lblPlanCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPlanZip
            // 
            this.lblPlanZip.AutoSize = true;
            this.lblPlanZip.BackColor = System.Drawing.SystemColors.Control;
            this.lblPlanZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlanZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPlanZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPlanZip.Location = new System.Drawing.Point(84, 139);
            this.lblPlanZip.Name = "lblPlanZip";
            this.lblPlanZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlanZip.Size = new System.Drawing.Size(30, 16);
            this.lblPlanZip.TabIndex = 20;
            this.lblPlanZip.Text = "Zip:";
            this.lblPlanZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPlanState
            // 
            this.lblPlanState.AutoSize = true;
            this.lblPlanState.BackColor = System.Drawing.SystemColors.Control;
            this.lblPlanState.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlanState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPlanState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPlanState.Location = new System.Drawing.Point(458, 139);
            this.lblPlanState.Name = "lblPlanState";
            this.lblPlanState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlanState.Size = new System.Drawing.Size(42, 16);
            this.lblPlanState.TabIndex = 17;
            this.lblPlanState.Text = "State:";
            this.lblPlanState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starPlanCity
            // 
            this.starPlanCity.AutoSize = true;
            this.starPlanCity.BackColor = System.Drawing.SystemColors.Control;
            this.starPlanCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPlanCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPlanCity.ForeColor = System.Drawing.Color.Red;
            this.starPlanCity.Location = new System.Drawing.Point(450, 135);
            this.starPlanCity.Name = "starPlanCity";
            this.starPlanCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPlanCity.Size = new System.Drawing.Size(14, 16);
            this.starPlanCity.TabIndex = 16;
            this.starPlanCity.Text = "*";
            this.starPlanCity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starPlanState
            // 
            this.starPlanState.AutoSize = true;
            this.starPlanState.BackColor = System.Drawing.SystemColors.Control;
            this.starPlanState.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPlanState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPlanState.ForeColor = System.Drawing.Color.Red;
            this.starPlanState.Location = new System.Drawing.Point(576, 135);
            this.starPlanState.Name = "starPlanState";
            this.starPlanState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPlanState.Size = new System.Drawing.Size(14, 16);
            this.starPlanState.TabIndex = 19;
            this.starPlanState.Text = "*";
            this.starPlanState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _refCntrl
            // 
            this._refCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._refCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refCntrl.Location = new System.Drawing.Point(16, 166);
            this._refCntrl.MaxRefQuantity = 0;
            this._refCntrl.Name = "_refCntrl";
            this._refCntrl.Size = new System.Drawing.Size(729, 149);
            this._refCntrl.TabIndex = 25;
            // 
            // CntrlPayTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPayToAddress);
            this.Controls.Add(this.grpPayToPlan);
            this.Name = "CntrlPayTo";
            this.Size = new System.Drawing.Size(824, 491);
            this.grpPayToAddress.ResumeLayout(false);
            this.grpPayToAddress.PerformLayout();
            this.grpPayToPlan.ResumeLayout(false);
            this.grpPayToPlan.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
