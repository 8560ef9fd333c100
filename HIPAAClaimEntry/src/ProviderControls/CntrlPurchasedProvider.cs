/*
 * Lets the user edit the purchased service provider of a 4010 professional claim (loop 2310C,
 * NM1*QB with its REF identifiers). The entry lives in the provider list of fields 220 to 229
 * under entity code QB and is read and written through a Provider object, like the other claim
 * level provider controls.
 */
using System;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry.ProviderControls
{
    internal partial class CntrlPurchasedProvider : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// The Provider bound to entity code QB for the current claim. It stays null until
        /// LoadPurchased or the first SavePurchased creates it, which is why ClearControl, the
        /// close methods and the TextChanged handler reach it only through null checks.
        /// </summary>
        private Provider _provider;
        /// <summary>
        /// Built once in the constructor around txtID and txtLastName, with FindProvider as its
        /// callback. Whether its Provider is non-null is passed to Provider.CheckIDandQual, and
        /// that Provider is what SaveEntity receives.
        /// </summary>
        private readonly SqlProviderAutocompleteHelper _sqlProviderHelper;

        public CntrlPurchasedProvider()
        {
            // InitializeComponent must run first because the REF grid, text boxes and combo used
            // by the next calls are created there.
            InitializeComponent();
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 5);
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtID, txtLastName, FindProvider);
            SetVersionChanges();
        }

        /// <summary>
        /// Sets the length limits and qualifier lists that depend on ClaimEntry.ClaimIs5010: a 5010
        /// claim offers REF qualifiers 0B, 1G and G2, any other claim the longer list.
        /// </summary>
        public void SetVersionChanges()
        {
            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtID);
            Provider.SetIDQual(lblIDQual, lblID, cmbIDQual);
            _refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refCntrl.FillREFQual(ClaimEntry.ClaimIs5010 ? "0B 1G G2" : "0B 1A 1B 1C 1D 1G 1H EI G2 LU N5 SY U3 X5");
        }

        /// <summary>
        /// The REF grid is bound before LoadNM1 fills the name fields, and it is enabled only when
        /// the loaded values pass ValidatePurchased with no message shown. IsDirty is reset last
        /// because filling the boxes raises TextChanged, which sets it once _provider exists.
        /// </summary>
        private void LoadPurchased(DynamicArray itemClaim)
        {
            _provider = new Provider(itemClaim, "QB");
            _provider.SetREF(_refCntrl);
            _provider.LoadNM1(null, txtLastName, txtFirstName, txtMiddle, txtSuffix, cmbIDQual, txtID);
            _provider.EnableRef(ValidatePurchased(false));
            _provider.IsDirty = false;
        }

        /// <summary>
        /// The group-level checks stop at the first failure: delimiters first, then combo text not
        /// in its list. Trimming runs between them, so the later checks see trimmed text. Last-name
        /// and ID/qualifier messages are collected into one warning, and the result is true only
        /// when none was produced.
        /// </summary>
        private bool ValidatePurchased(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpName, showMessageWithWarning))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpName);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpName, showMessageWithWarning))
                return false;
            string message = "";
            if (txtLastName.Text == "")
                message += "The Last Name is required" + Environment.NewLine;
            message += Provider.CheckIDandQual(cmbIDQual, txtID, _sqlProviderHelper.Provider != null, "Purchased Service Provider");
            if (message == "")
                return true;
            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(message, "Purchased Service Provider");
            return false;
        }

        private bool SavePurchased()
        {
            try
            {
                // With no loaded entry, a fresh QB provider is created and bound to the REF grid
                // so a first save has somewhere to write.
                if (_provider == null)
                {
                    _provider = new Provider("QB");
                    _provider.SetREF(_refCntrl);
                }
                // An emptied group clears the stored provider and counts as saved.
                if (EntryCtrlUtil.ControlIsCleared(grpName))
                {
                    _provider.Clear();
                    return true;
                }
                if (!ValidatePurchased(true))
                    return false;
                // The saved qualifier is the code taken from the combo selection by
                // StringFunc.GetCode.
                _provider.SaveNM1(txtLastName.Text, txtFirstName.Text, txtMiddle.Text, txtSuffix.Text,
                    StringFunc.GetCode(cmbIDQual), txtID.Text);
                _provider.SaveREF();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown through LogEntry and reported as a failed save.
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }

        public void ClearControl()
        {
            // Only the name group is emptied; the REF grid is just disabled through the provider
            // when one exists.
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddle.Text = "";
            txtSuffix.Text = "";
            cmbIDQual.SelectedIndex = -1;
            txtID.Text = "";
            _provider?.EnableRef(false);
        }

        public bool CanCloseControl()
        {
            // The entity is stored through the helper only after a successful save, and the save
            // result is returned unchanged.
            bool result = SavePurchased();
            if (result)
                _provider?.SaveEntity(_sqlProviderHelper.Provider);
            return result;
        }

        public void ActionsBeforeCloseMainForm()
        {
            // Stores the entity without validating or saving the name fields first.
            _provider?.SaveEntity(_sqlProviderHelper.Provider);
        }

        public void FillControl()
        {
            LoadPurchased(ClaimEntry.ItemClaim);
        }

        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        private void FindProvider()
        {
            // Called back by the autocomplete helper. The lookup is limited to code QB and passes
            // the current provider position, or -1 when none is loaded. A null result leaves the
            // typed fields as they are; a hit clears them and reloads from the found entry.
            DynamicArray itemProv = _sqlProviderHelper.Provider.LoadEntity(txtID.Text, txtLastName.Text, new[] { "QB" }, _provider?.ProvPos ?? -1);
            if (itemProv == null)
                return;
            ClearControl();
            LoadPurchased(itemProv);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The REF grid is enabled only after the save succeeds.
            if (SavePurchased())
                _provider?.EnableRef(true);
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearControl();
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (_provider != null) _provider.IsDirty = true;
        }

        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ID is re-checked each time the qualifier changes.
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtID);
        }
    }
}
