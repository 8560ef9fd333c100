/*
 * A user control with two matching sections, pick-up and drop-off, each backed by a Provider field
 * created with a fixed code ("PW" or "45"). FillControl creates both providers and copies their
 * N3/N4 data (and the drop-off NM1 name) into the boxes. The Save buttons and CanCloseControl
 * validate a section and write its boxes back through SaveNM1, SaveN3 and SaveN4; a section left
 * fully blank clears its provider instead. ZIP boxes accept only digits, and a known ZIP fills in
 * the city and state.
 */
using HIPAAClaimEntry.Classes;
using static HIPAAClaimEntry.Classes.DictionariesEntry;
using HIPAABase.Messages;
using HIPAAUtilities;
using System;
using System.Windows.Forms;

namespace HIPAAClaimEntry.ProviderControls
{
    partial class CntrlAmbulance : UserControl, IClaimControl
    {
        public CntrlAmbulance()
        {
            InitializeComponent();
            // Both state lists are filled here, before FillControl or a ZIP lookup sets a state,
            // so there are items to select.
            cmbStatePickUp.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            cmbStateDropOff.Items.AddRange(DictionariesUtil.GetStatesCodesList());
        }

        #region PickUp

        private void BtnSavePickUp_Click(object sender, EventArgs e)
        {
            SavePickUp(true);
        }

        /// <summary>
        /// Returns true when the section was saved or cleared and false on a validation failure or
        /// an exception. The flag only controls the validation warning; an exception is always
        /// shown through LogEntry.
        /// </summary>
        private bool SavePickUp(bool showMessageWithWarning)
        {
            try
            {
                // The provider is created here if FillControl has not run yet, so saving works on
                // a fresh control.
                if (_providerPickUp == null)
                    _providerPickUp = new Provider("PW");

                // A blank group means there is no pick-up location, so the provider is cleared and
                // validation is skipped.
                if (grpPickUp.ControlIsCleared())
                {
                    _providerPickUp.Clear();
                    return true;
                }

                if (!ValidatePickUp(showMessageWithWarning))
                    return false;

                // The pick-up section has no name box, so NM1 is saved with an empty name.
                _providerPickUp.SaveNM1("PW", "");
                _providerPickUp.SaveN3(txtAddPickUp1.Text, txtAddPickUp2.Text);
                _providerPickUp.SaveN4(txtCityPickUp.Text, cmbStatePickUp.Text, txtZipPickUp.Text, "", "");
                return true;
            }

            catch (Exception exc)
            {
                LogEntry.MessageBoxWithError(exc);
                return false;
            }
        }

        /// <summary>
        /// The delimiter check runs on the untrimmed text before trimming. Both it and the state
        /// check return false at once, without the collected message. The address and CheckN4
        /// errors are added together, so one warning lists every problem. For example, an empty
        /// address plus a failed city check gives "The Address is required" followed by the CheckN4
        /// text.
        /// </summary>
        private bool ValidatePickUp(bool showMessageWithWarning)
        {
            //Trim all text boxes to remove spaces, and check if the text box contains a delimiter
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPickUp, true))
                return false;
            grpPickUp.TrimSpacesInTextBoxes();

            var descError = string.Empty;
            if (cmbStatePickUp.CheckWrongTextInCmbValues(true))
                return false;

            // This runs after trimming, so an address of only spaces counts as empty.
            if (txtAddPickUp1.Text == "")
                descError = "The Address is required" + Environment.NewLine;

            descError += ClaimEntryUtils.CheckN4(txtCityPickUp, cmbStatePickUp, txtZipPickUp, null, null, false);

            if (string.IsNullOrEmpty(descError))
                return true;

            // With the flag false, the check fails without any message.
            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(descError);
            return false;
        }

        private void BtnClearPickUp_Click(object sender, EventArgs e)
        {
            ClearPickUp();
        }

        /// <summary>
        /// Only the boxes are reset. The provider keeps its data until the next save finds the
        /// group blank and clears it.
        /// </summary>
        private void ClearPickUp()
        {
            txtAddPickUp1.Text = "";
            txtAddPickUp2.Text = "";
            txtCityPickUp.Text = "";
            cmbStatePickUp.SelectedIndex = -1;
            txtZipPickUp.Text = "";
        }

        private void LoadAmbulancePickUp()
        {
            try
            {
                // Each load replaces the earlier provider, so any unsaved data in it is dropped.
                _providerPickUp = new Provider("PW");
                _providerPickUp.LoadN3(txtAddPickUp1, txtAddPickUp2);
                _providerPickUp.LoadN4(txtCityPickUp, cmbStatePickUp, txtZipPickUp, null, null);
            }

            catch (Exception e)
            {
                LogEntry.MessageBoxWithError(e);
            }
        }

        private void TxtZipPickUp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) are let through. Together with MaxLength 9, this
            // allows a 5- or 9-digit ZIP.
            if (!char.IsDigit(e.KeyChar) &&  e.KeyChar != (char)8)
                e.Handled = true;
        }

        #endregion

        #region DropOff Section

        private void ClearDropOff()
        {
            txtAddDropOff1.Text = "";
            txtAddDropOff2.Text = "";
            txtCityDropOff.Text = "";
            cmbStateDropOff.SelectedIndex = -1;
            txtZipDropOff.Text = "";
        }

        private void LoadAmbulanceDropOff()
        {
            try
            {
                // Unlike pick-up, drop-off also loads its NM1 name into txtNameDropOff.
                _providerDropOff = new Provider("45");
                _providerDropOff.LoadNM1(null, txtNameDropOff, null, null, null, null, null);
                _providerDropOff.LoadN3(txtAddDropOff1, txtAddDropOff2);
                _providerDropOff.LoadN4(txtCityDropOff, cmbStateDropOff, txtZipDropOff, null, null);
            }
            catch (Exception e)
            {
                LogEntry.MessageBoxWithError(e);
            }
        }

        private bool ValidateDropOff(bool showMessageWithWarning)
        {
            //Trim all text boxes to remove spaces, and check if the text box contains a delimiter
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpDropOff, true))
                return false;
            grpDropOff.TrimSpacesInTextBoxes();

            var descError = string.Empty;
            if (cmbStateDropOff.CheckWrongTextInCmbValues(true))
                return false;

            if (txtAddDropOff1.Text == "")
                descError = "The Address is required" + Environment.NewLine;

            descError += ClaimEntryUtils.CheckN4(txtCityDropOff, cmbStateDropOff, txtZipDropOff, null, null, false);

            if (string.IsNullOrEmpty(descError))
                return true;

            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(descError);
            return false;
        }

        private void BtnSaveDropOff_Click(object sender, EventArgs e)
        {
            SaveDropOff(true);
        }

        private bool SaveDropOff(bool showMessageWithWarning)
        {
            try
            {
                if (_providerDropOff == null)
                    _providerDropOff = new Provider("45");

                if (grpDropOff.ControlIsCleared())
                {
                    _providerDropOff.Clear();
                    return true;
                }

                if (!ValidateDropOff(showMessageWithWarning))
                    return false;

                // The drop-off name is saved in NM1, unlike pick-up.
                _providerDropOff.SaveNM1("45", txtNameDropOff.Text);
                _providerDropOff.SaveN3(txtAddDropOff1.Text, txtAddDropOff2.Text);
                _providerDropOff.SaveN4(txtCityDropOff.Text, cmbStateDropOff.Text, txtZipDropOff.Text, "", "");

                return true;
            }
            catch (Exception exc)
            {
                LogEntry.MessageBoxWithError(exc);
                return false;
            }
        }

        private void BtnClearDropOff_Click(object sender, EventArgs e)
        {
            ClearDropOff();
        }

        private void TxtZipDropOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char) 8)
                e.Handled = true;
        }

        #endregion
        /// <summary>
        /// Only the controls are cleared. The providers are changed only by a later save.
        /// </summary>
        public void ClearControl()
        {
            ClearPickUp();
            ClearDropOff();
        }

        /// <summary>
        /// Pick-up is saved first and shows its warning. If it fails, drop-off is not tried.
        /// Drop-off is then saved and also shows its warning, so its validation failure keeps the
        /// control open with a message.
        /// </summary>
        public bool CanCloseControl()
        {
            if (!SavePickUp(true))
                return false;

            if (!SaveDropOff(true))
                return false;

            return true;
        }

        public void ActionsBeforeCloseMainForm()
        {
        }

        /// <summary>
        /// Drop-off loads before pick-up. Focus then goes to the first pick-up address box.
        /// </summary>
        public void FillControl()
        {
            LoadAmbulanceDropOff();
            LoadAmbulancePickUp();

            txtAddPickUp1.Focus();
        }

        public void SetVersionChanges()
        {
        }

        #region PickUp Section

        /// <summary>
        /// Null until FillControl or SavePickUp creates it with code "PW".
        /// </summary>
        private Provider _providerPickUp;

        //Find the city and state using the valid Zip Code
        private void TxtZipPickUp_Validated(object sender, EventArgs e)
        {
            // Runs after focus leaves the ZIP box. City and state change only when the ZIP is
            // found, so an unknown ZIP leaves what the user typed.
            if (ZipCodes.TryGetValueType(txtZipPickUp.Text, out var city, out var state))
            {
                txtCityPickUp.Text = city;
                cmbStatePickUp.FindIndex(state);
            }
        }
        #endregion

        #region DropOff Section

        private Provider _providerDropOff;

        //Find the city and state using the valid Zip Code
        private void TxtZipDropOff_TextChanged(object sender, EventArgs e)
        {
            // Wired to TextChanged, so the lookup runs on every change to the text, not when focus
            // leaves as in the pick-up section.
            if (ZipCodes.TryGetValueType(txtZipDropOff.Text, out var city, out var state))
            {
                txtCityDropOff.Text = city;
                cmbStateDropOff.FindIndex(state);
            }
        }

        #endregion
    }
}
