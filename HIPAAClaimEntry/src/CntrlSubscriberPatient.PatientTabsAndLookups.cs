/*
 * Drives the payer/policy, subscriber and patient tabs of one claim. Leaving a tab runs
 * CanCloseControl, which saves the page being left and cancels the move when that save fails;
 * selecting a tab reloads its fields. Subscriber, patient and payer lookups fire on validation,
 * Enter or double-click, and the _last* fields remember the last name or ID searched so the same
 * query is not repeated. The subscriber-is-patient checkbox switches required colours and markers
 * and removes or restores the patient tab, ZIP validation fills city and state from a dictionary,
 * and the _dirty* flags record edits made since the last load.
 */
namespace HIPAAClaimEntry
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using CodeSets;
    using DynamicArrayNamespace;
    using HIPAAClaimEntry.Classes;
    using HIPAAEntryUtils;
    using HIPAAUtilities;

    internal partial class CntrlSubscriberPatient : UserControl, IClaimControl, IMovableControl
    {
        #region Private Methods and properties

        /// <summary>
        /// Fills the patient tab from ClaimEntry.ItemClaim. Attribute 90 value 1 (the NM103 last
        /// name) picks the branch: when it is empty, the patient fields are left alone, except that
        /// with chkIsAddress checked the subscriber's address is copied in.
        /// </summary>
        private void LoadPatient()
        {
            if ( ClaimEntry.ItemClaim.Value( 90, 1 ).StringValue == "" )
            {
                if ( chkIsAddress.Checked )
                {
                    // Copies the text shown in the subscriber controls rather than stored claim
                    // values, so unsaved subscriber edits carry over as well.
                    txtAdd1.Text  = txtSubAdd1.Text;
                    txtAdd2.Text  = txtSubAdd2.Text;
                    txtCity.Text  = txtSubCity.Text;
                    cmbState.Text = cmbSubState.Text;
                    txtZip.Text   = txtSubZip.Text;
                }
            }
            else
            {
                // #18 2300 NM108 = QC
                StringFunc.FindIndex( cmbRelationship , ClaimEntry.ItemClaim.Value( 54 , 1 ).StringValue );
                // #19 2300 DMG02 = D8
                dpPatDeath.Text = ClaimEntry.ItemClaim.Oconv( "D4/" , 57 , 1 );
                // #20 2300 DMG05 = D1
                txtPat08.Text                         = ClaimEntry.ItemClaim.SubValue( 55 , 1 , 1 ).StringValue;
                // #21 2300 DMG07 = Y/N
                chkPregnancy.Checked = ClaimEntry.ItemClaim.Value( 56 , 1 ).StringValue == "Y";
                // #14 2010BA NM103
                txtLastName.Text = ClaimEntry.ItemClaim.Value( 90 , 1 ).StringValue;
                // #15 2010BA NM104
                txtFirstName.Text = ClaimEntry.ItemClaim.Value( 91 , 1 ).StringValue;
                // #16 2010BA NM105
                txtMiddle.Text = ClaimEntry.ItemClaim.Value( 92 , 1 ).StringValue;
                // #17 2010BA NM107
                txtSuffix.Text = ClaimEntry.ItemClaim.Value( 93 , 1 ).StringValue;
                // #14 2010BA NM108
                StringFunc.FindIndex( cmbIDQual , ClaimEntry.ItemClaim.Value( 94 , 1 ).StringValue );
                // #14 2010BA NM109
                txtID.Text = ClaimEntry.ItemClaim.Value( 95 , 1 ).StringValue;
                // 2010BA N301
                txtAdd1.Text = ClaimEntry.ItemClaim.Value( 96 , 1 ).StringValue;
                // 2010BA N302 Optional Second N301
                txtAdd2.Text = ClaimEntry.ItemClaim.Value( 96 , 2 ).StringValue;
                // City and state are read as whole fields rather than single values, and the state
                // is matched against the combo's items through StringFunc.FindIndex instead of
                // being assigned as text.
                txtCity.Text = ClaimEntry.ItemClaim.Field( 97 ).StringValue;
                StringFunc.FindIndex( cmbState, ClaimEntry.ItemClaim.Field( 98 ).StringValue );
                // The ZIP takes only sub-value 1 of value 1 of attribute 99, while the lookup
                // overload below assigns the whole field.
                txtZip.Text = ClaimEntry.ItemClaim.SubValue( 99 , 1 , 1 ).StringValue;
                // 2010BA DMG
                dpBirthdate.Text = ClaimEntry.ItemClaim.Oconv( "D4/" , 102 , 1 );
                // 2010BA DMG
                StringFunc.FindIndex( cmbGender , ClaimEntry.ItemClaim.Value( 103 , 1 ).StringValue );
                // 2010BA PER
                txtContact.Text = ClaimEntry.ItemClaim.Value( 104 , 1 ).StringValue;
                // 2010BA PER
                txtPhone.Text = ClaimEntry.ItemClaim.Value( 104 , 3 ).StringValue;
                // 2010BA PER 
                txtExtension.Text = ClaimEntry.ItemClaim.Value( 104, 5 ).StringValue;
                // ValidatePatient runs with false and reports through hasREFs whether reference
                // entries are present, which decides below whether _patientREF is enabled.
                ValidatePatient( false , out bool hasREFs );
                // The reference cap follows the claim version: 2 when ClaimEntry.ClaimIs5010 is
                // true, otherwise 5.
                _refPatCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 2 : 5;
                // Null is passed here, while the lookup overload hands EnableRef the record it
                // loaded.
                _patientREF.EnableRef( hasREFs, null );
                // Reset only after every assignment, because change handlers such as
                // TxtBoxPatient_Changed set the flag back to true while the fields are being
                // filled.
                _dirtyPat = false;
            }
        }

        /// <summary>
        /// Same mapping as LoadPatient() but from a record returned by a patient lookup. The
        /// record's attribute 90 value 1 picks the branch, so a returned record with no last name
        /// only copies the subscriber address (when chkIsAddress is checked) and leaves every other
        /// patient field unchanged.
        /// </summary>
        private void LoadPatient( DynamicArray Patient )
        {
            if ( Patient.Value( 90, 1 ).StringValue == "" )
            {
                if ( chkIsAddress.Checked )
                {
                    txtAdd1.Text  = txtSubAdd1.Text;
                    txtAdd2.Text  = txtSubAdd2.Text;
                    txtCity.Text  = txtSubCity.Text;
                    cmbState.Text = cmbSubState.Text;
                    txtZip.Text   = txtSubZip.Text;
                }
            }
            else
            {
                // #18 2300 NM108 = QC
                StringFunc.FindIndex( cmbRelationship , Patient.Value( 54 , 1 ).StringValue );
                // #19 2300 DMG02 = D8
                dpPatDeath.Text = Patient.Value( 57 , 1 ).StringValue;
                // #20 2300 DMG05 = D1
                txtPat08.Text = Patient.SubValue( 55 , 1 , 1 ).StringValue;
                // #21 2300 DMG07 = Y/N
                chkPregnancy.Checked = Patient.Value( 56 , 1 ).StringValue == "Y";
                // #14 2010BA NM103
                txtLastName.Text = Patient.Value( 90 , 1 ).StringValue;
                // #15 2010BA NM104
                txtFirstName.Text = Patient.Value( 91 , 1 ).StringValue;
                // #16 2010BA NM105
                txtMiddle.Text = Patient.Value( 92 , 1 ).StringValue;
                // #17 2010BA NM107
                txtSuffix.Text = Patient.Value( 93 , 1 ).StringValue;
                // #14 2010BA NM108
                StringFunc.FindIndex( cmbIDQual , Patient.Value( 94 , 1 ).StringValue );
                // #14 2010BA NM109
                txtID.Text = Patient.Value( 95 , 1 ).StringValue;
                // 2010BA N301
                txtAdd1.Text = Patient.Value( 96, 1 ).StringValue;
                // 2010BA N302 Optional Second N301
                if ( Patient.Value( 96 , 2 ).StringValue != "" )
                {
                    txtAdd2.Text = Patient.Value( 96 , 2 ).StringValue;
                }
                else
                {
                    txtAdd2.Text = string.Empty;
                }
                txtCity.Text = Patient.Field( 97 ).StringValue;
                StringFunc.FindIndex( cmbState, Patient.Field( 98 ).StringValue );
                // Unlike the claim overload, the whole of attribute 99 goes into the ZIP box here.
                txtZip.Text = Patient.Field( 99 ).StringValue;
                // 2010BA DMG
                dpBirthdate.Text = Patient.Oconv( "D4/" , 102 , 1 );
                // 2010BA DMG
                StringFunc.FindIndex( cmbGender , Patient.Value( 103 , 1 ).StringValue );
                // 2010BA PER
                txtContact.Text = Patient.Value( 104 , 1 ).StringValue;
                // 2010BA PER
                txtPhone.Text = Patient.Value( 104 , 3 ).StringValue;
                // 2010BA PER
                txtExtension.Text = Patient.Value( 104, 5 ).StringValue;
                ValidatePatient( false , out bool hasREFs );
                _refPatCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 2 : 5;
                // Hands the looked-up record to EnableRef, where the claim overload passes null.
                _patientREF.EnableRef( hasREFs, Patient );
                _dirtyPat = false;
            }
        }

        /// <summary>
        /// Switches between the subscriber-is-patient layout and the separate-patient layout. When
        /// true, subscriber address, city, state, ZIP, gender and birth date are painted
        /// ColorRequired with their stars shown, grpSubPAT appears and the patient tab is removed.
        /// When false, those controls go back to ColorSituational and the patient tab is appended.
        /// </summary>
        private void TogglePatient( bool patientIsSubscriber )
        {
            if (patientIsSubscriber)
            {
                txtSubAdd1.BackColor = ClaimEntry.ColorRequired;
                starSubAdd1.Visible  = true;
                txtSubCity.BackColor = ClaimEntry.ColorRequired;
                txtSubZip.BackColor  = ClaimEntry.ColorRequired;
                cmbSubState.BackColor = ClaimEntry.ColorRequired;
                cmbSubGender.BackColor = ClaimEntry.ColorRequired;               
                dpSubBirthDate.BackColor = ClaimEntry.ColorRequired;
                starBirth.Visible = true;
                starGenderSub.Visible = true;
                starSubCity.Visible = true;
                starSubState.Visible = true;
                starSubZip.Visible = true;
                grpSubPAT.Visible = true;

                // The Contains checks keep repeated toggles from removing a page that is already
                // gone or adding it twice. Removing the page also drops TabCount to 2, which
                // CanCloseControl and MoveNext read.
                if (tabCntrl.TabPages.Contains(tabPagePatient))
                    tabCntrl.TabPages.Remove(tabPagePatient);

                // Records the chosen layout in _subscriberIsPatient, matching the checkbox state
                // passed in.
                _subscriberIsPatient = true;
            }
            else
            {
                txtSubAdd1.BackColor = ClaimEntry.ColorSituational;
                starSubAdd1.Visible  = false;
                // For 5010 claims this block is skipped, so city, state and ZIP keep the colour
                // and stars they already had.
                if ( !ClaimEntry.ClaimIs5010 )
                {
                    txtSubCity.BackColor = ClaimEntry.ColorSituational;
                    txtSubZip.BackColor  = ClaimEntry.ColorSituational;
                    cmbSubState.BackColor = ClaimEntry.ColorSituational;
                    starSubCity.Visible = false;
                    starSubState.Visible = false;
                    starSubZip.Visible = false;
                }

                cmbSubGender.BackColor = ClaimEntry.ColorSituational;
                dpSubBirthDate.BackColor = ClaimEntry.ColorSituational;
                starBirth.Visible = false;
                starGenderSub.Visible = false;
                grpSubPAT.Visible = false;

                // Add appends, so the patient page returns as the last tab, index 2 when the other
                // two pages are present, which is the index that TabCntrl_Selected and
                // CanCloseControl test.
                if (!tabCntrl.TabPages.Contains(tabPagePatient))
                    tabCntrl.TabPages.Add(tabPagePatient);

                _subscriberIsPatient = false;
            }
        }

        private void TxtInsZip_KeyPress( object sender , KeyPressEventArgs e )
        {
            // Swallows every key except digits and character code 8, so only numbers can be typed;
            // text pasted into the box does not pass through KeyPress.
            e.Handled = !char.IsDigit( e.KeyChar ) && e.KeyChar != 8;
        }

        /// <summary>
        /// Same digit-only filter as TxtInsZip_KeyPress.
        /// </summary>
        private void TxtInsPat08_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        }

        /// <summary>
        /// Same digit-only filter, for the patient ZIP box.
        /// </summary>
        private void TxtZip_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        }

        /// <summary>
        /// Same digit-only filter, for txtPat08.
        /// </summary>
        private void TxtPat08_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        }

        #endregion

        #region IClaimControl

        public void ClearControl()
        {
            ClearPayer();
            ClearPolicy();
            ClearSubscriber();
            ClearPatient();
        }

        /// <summary>
        /// Saves the page now shown and reports whether it may be left. On failure it reselects
        /// that page, focuses a field on it and returns false, which blocks the tab change or move.
        /// Example: on tab 0, if SavePolicy returns false, SavePayer is not called, tab 0 is
        /// reselected and false is returned.
        /// </summary>
        public bool CanCloseControl()
        {
            switch (tabCntrl.SelectedIndex)
            {
                case 0:
                    // Because of the short-circuit ||, SavePayer runs only after SavePolicy
                    // succeeds.
                    if ( !SavePolicy() || !SavePayer() )
                    {
                        tabCntrl.SelectTab( 0 );
                        cmbResponsibility.Focus();
                        return false;
                    }

                    return true;

                case 1:
                    // SelectedIndex is 1 in this branch, so the argument is always true.
                    if ( !SaveSubscriber(tabCntrl.SelectedIndex >= 1 ) )
                    {
                        tabCntrl.SelectTab( 1 );
                        txtLastName.Focus();
                        return false;
                    }

                    return true;

                case 2:
                    // With the patient page removed there are only two tabs, so SavePatient is
                    // skipped and the move goes ahead. Otherwise the argument is always true here.
                    if ( tabCntrl.TabCount > 2 && !SavePatient(tabCntrl.SelectedIndex >= 2 ) )
                    {
                        tabCntrl.SelectTab( 2 );
                        cmbRelationship.Focus();
                        return false;
                    }

                    return true;

                // Any other index, including -1 when no tab is selected, saves nothing and allows
                // the move.
                default:
                    return true;
            }
        }

        /// <summary>
        /// From another tab, SelectTab(0) goes through TabCntrl_Deselecting, so a failed save on
        /// the current page keeps the user there. When tab 0 is already shown, no selection change
        /// happens, so payer and policy are loaded directly.
        /// </summary>
        public void FillControl()
        {
            if (tabCntrl.SelectedIndex != 0)
            {
                tabCntrl.SelectTab(0);
            }
            else
            {
                LoadPayer();
                LoadPolicy();
            }

            cmbResponsibility.Focus();
        }

        public void SetVersionChanges()
        {
            SetVersionChangesInForm();
        }

        #endregion IClaimControl

        #region GUI Events

        private void TabCntrl_DrawItem( object sender , DrawItemEventArgs e )
        {
            ClaimEntryUtils.ColorTabs( tabCntrl , e , ClaimEntrySettings.PatientSelectedColor , ClaimEntrySettings.PatientMainColor );
        }

        /// <summary>
        /// Cancels any tab change while the page being left fails to save; a null TabPage passes
        /// through without a save check.
        /// </summary>
        private void TabCntrl_Deselecting( object sender , TabControlCancelEventArgs e )
        {
            if ( e.TabPage == null )
            {
                return;
            }

            e.Cancel = !CanCloseControl();
        }

        /// <summary>
        /// Patient autocomplete is built from the subscriber ID, so suggestions are only offered
        /// once both the subscriber ID and the subscriber last name are filled.
        /// </summary>
        private void TabCntrl_Selected( object sender , TabControlEventArgs e )
        {
            EntryCtrlUtil.SetFocus( e.TabPage );

            if ( e.TabPageIndex == 2 )
            {
                if ( string.IsNullOrWhiteSpace( txtSubID.Text ) || string.IsNullOrWhiteSpace( txtSubLastName.Text ) )
                {
                    // One shared empty collection, with source and mode set to None, turns
                    // suggestions off for both boxes, so no list from an earlier subscriber
                    // remains.
                    txtID.AutoCompleteCustomSource = txtLastName.AutoCompleteCustomSource = new AutoCompleteStringCollection();
                    txtID.AutoCompleteSource       = txtLastName.AutoCompleteSource       = AutoCompleteSource.None;
                    txtID.AutoCompleteMode         = txtLastName.AutoCompleteMode         = AutoCompleteMode.None;
                    return;
                }

                // Both suggestion lists are keyed on txtSubID.Text, the subscriber's ID, not on
                // the patient's own fields.
                txtID.AutoCompleteCustomSource = _sqlPatient.SourceForIDTextBox( txtSubID.Text );
                txtLastName.AutoCompleteCustomSource = _sqlPatient.SourceForNameTextBox( txtSubID.Text );
                txtID.AutoCompleteSource       = txtLastName.AutoCompleteSource       = AutoCompleteSource.CustomSource;
                txtID.AutoCompleteMode         = txtLastName.AutoCompleteMode         = AutoCompleteMode.SuggestAppend;
            }
        }

        /// <summary>
        /// Reloads the page chosen by tabCntrl.SelectedIndex and focuses a field. The last branch
        /// loads the patient only while tabPagePatient is enabled.
        /// </summary>
        private void TabCntrl_Selecting ( object sender , TabControlCancelEventArgs e )
        {
            if ( tabCntrl.SelectedIndex == 0 )
            {
                LoadPolicy();
                LoadPayer();
                cmbResponsibility.Focus();
            }
            else if ( tabCntrl.SelectedIndex == 1 )
            {
                LoadSubscriber();
                cmbRelationship.Focus();
            }
            else
            {
                if ( tabPagePatient.Enabled )
                {
                    LoadPatient();
                    txtLastName.Focus();
                }
            }
        }

        /// <summary>
        /// Returns true when the move was handled here, either because a failed save kept the
        /// current tab or because the next tab was selected. It returns false only when the save
        /// succeeded on the last tab. Example: with the patient tab removed, TabCount is 2, so a
        /// successful save on index 1 returns false.
        /// </summary>
        public bool MoveNext()
        {
            if ( !CanCloseControl() )
            {
                return true;
            }

            if ( tabCntrl.SelectedIndex < tabCntrl.TabCount - 1 )
            {
                // SelectTab raises TabCntrl_Deselecting, which runs CanCloseControl again on the
                // page being left.
                tabCntrl.SelectTab( tabCntrl.SelectedIndex + 1 );
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirror of MoveNext: it returns false only when tab 0 saved successfully and there is no
        /// earlier tab.
        /// </summary>
        public bool MoveBack()
        {
            if ( !CanCloseControl() )
            {
                return true;
            }

            if ( tabCntrl.SelectedIndex > 0 )
            {
                tabCntrl.SelectTab( tabCntrl.SelectedIndex - 1 );
                return true;
            }

            return false;
        }

        /// <summary>
        /// No save check is made here, but TabCntrl_Deselecting still runs CanCloseControl and can
        /// cancel the jump.
        /// </summary>
        public void MoveLast()
        {
            tabCntrl.SelectTab( tabCntrl.TabCount - 1 );
        }

        private void ChkSubIsPatient_CheckedChanged( object sender , EventArgs e )
        {
            TogglePatient( chkSubIsPatient.Checked );
        }

        private void TxtSubID_Validated( object sender , EventArgs e )
        {
            GetSubscriberByID();
        }

        /// <summary>
        /// Looks up a subscriber only when the ID differs from the last one searched. The memory is
        /// updated before the query, so the Validated, Enter and double-click triggers do not
        /// repeat the same lookup.
        /// </summary>
        private void GetSubscriberByID()
        {
            if (_lastPatientID == txtSubID.Text)
                return;

            _lastPatientID = txtSubID.Text;
            // Clearing the name memory lets a later name search run even for an unchanged name.
            _lastPatient = string.Empty;

            DynamicArray Patient = new DynamicArray();

            // The new DynamicArray above is replaced by this result. Null means no match and
            // leaves the subscriber fields as they were.
            Patient = _sqlPatient.LoadSubscriber(txtSubID.Text, string.Empty);

            if (!ReferenceEquals(Patient, null))
                LoadSubscriber( Patient );

            // The displayed last name becomes the name memory, so GetSubscriberByName skips the
            // name this load filled in. The patient tab is cleared whether or not a record was
            // found.
            _dirtySub = false;
            _lastPatient = txtSubLastName.Text;
            ClearPatient();
        }

        private void TxtSubLastName_Validated(object sender, EventArgs e)
        {
            GetSubscriberByName();
        }

        private void TxtSubLastName_MouseDoubleClick( object sender , MouseEventArgs e )
        {
            GetSubscriberByName();
        }

        private void TxtSubLastName_KeyDown( object sender , KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Return )
                GetSubscriberByName();
        }

        private void TxtSubID_KeyDown( object sender , KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Return )
                GetSubscriberByID();
        }

        private void TxtSubID_MouseDoubleClick( object sender , MouseEventArgs e )
        {
            GetSubscriberByID();
        }

        /// <summary>
        /// Name counterpart of GetSubscriberByID, with the two memories swapped. Unlike the ID
        /// lookup, _dirtySub is not reset here.
        /// </summary>
        private void GetSubscriberByName()
        {
            if ( _lastPatient == txtSubLastName.Text )
                return;

            _lastPatient = txtSubLastName.Text;
            _lastPatientID = string.Empty;

            var Patient = new DynamicArray();

            Patient = _sqlPatient.LoadSubscriber( string.Empty, txtSubLastName.Text );

            if ( Patient != null )
                LoadSubscriber( Patient );

            // Remembers the ID the load displayed, so validating the ID box next does not query it
            // again.
            _lastPatientID = txtSubID.Text;
            ClearPatient();
        }

        private void TxtID_Validated( object sender , EventArgs e )
        {
            GetPatientByID();
        }

        /// <summary>
        /// Runs only when the subscriber ID, the subscriber last name and the patient ID are all
        /// non-blank and the patient ID differs from the last one searched. It shares the
        /// _lastPatient memories with the subscriber lookups.
        /// </summary>
        private void GetPatientByID()
        {
            if ( !( !string.IsNullOrWhiteSpace( txtSubID.Text ) && !string.IsNullOrWhiteSpace( txtSubLastName.Text ) && !string.IsNullOrWhiteSpace( txtID.Text ) ) || _lastPatientID == txtID.Text )
                return;

            _lastPatient = string.Empty;
            _lastPatientID = txtID.Text;

            var Patient = new DynamicArray();

            // Searches by the patient's own ID with an empty name.
            Patient = _sqlPatient.LoadDependent( txtID.Text , string.Empty );

            if ( Patient != null )
                LoadPatient( Patient );

            // Storing the loaded name stops GetPatientByName from searching again when the name
            // box is validated next.
            _lastPatient = txtLastName.Text;
        }

        private void TxtLastName_Validated( object sender , EventArgs e )
        {
            GetPatientByName();
        }

        /// <summary>
        /// The name search is scoped to the subscriber: LoadDependent gets the subscriber ID plus
        /// the patient's last name, whereas GetPatientByID passes the patient ID.
        /// </summary>
        private void GetPatientByName()
        {
            if ( !( !string.IsNullOrWhiteSpace( txtSubID.Text ) && !string.IsNullOrWhiteSpace( txtSubLastName.Text ) && !string.IsNullOrWhiteSpace( txtLastName.Text ) ) || _lastPatient == txtLastName.Text )
                return;

            _lastPatientID = string.Empty;
            _lastPatient = txtLastName.Text;

            var Patient = new DynamicArray();

            Patient = _sqlPatient.LoadDependent( txtSubID.Text , txtLastName.Text );

            if ( Patient != null )
                LoadPatient( Patient );

            _lastPatientID = txtID.Text;
        }

        private void TxtLastName_KeyDown( object sender , KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Return )
                GetPatientByName();
        }

        private void TxtLastName_MouseDoubleClick( object sender , MouseEventArgs e )
        {
            GetPatientByName();
        }

        private void TxtID_KeyDown( object sender , KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Return )
                GetPatientByID();
        }

        private void TxtID_MouseDoubleClick( object sender , MouseEventArgs e )
        {
            GetPatientByID();
        }

        /// <summary>
        /// Marks patient data as edited; LoadPatient clears the flag after filling the fields.
        /// </summary>
        private void TxtBoxPatient_Changed( object sender , EventArgs e )
        {
            _dirtyPat = true;
        }

        private void TxtBoxSubscriber_Changed( object sender , EventArgs e )
        {
            _dirtySub = true;
        }

        private void TxtPayerLastName_Validated( object sender , EventArgs e )
        {
            GetPayerByName();
        }

        private void TxtPayerLastName_KeyDown( object sender , KeyEventArgs e )
        {
            // Uses KeyData, so Enter held with Shift, Ctrl or Alt does not trigger the lookup,
            // unlike the KeyCode checks on the subscriber and patient boxes.
            if ( e.KeyData == Keys.Return )
                GetPayerByName();
        }

        private void TxtPayerLastName_MouseDoubleClick( object sender , MouseEventArgs e )
        {
            GetPayerByName();
        }

        private void TxtPayerID_KeyDown( object sender , KeyEventArgs e )
        {
            if ( e.KeyData == Keys.Return )
                GetPayerByID();
        }

        private void TxtPayerID_MouseDoubleClick( object sender , MouseEventArgs e )
        {
            GetPayerByID();
        }

        /// <summary>
        /// Payer lookups follow the subscriber pattern using _lastPayer and _lastPayerID.
        /// </summary>
        private void GetPayerByName()
        {
            if ( _lastPayer == txtPayerLastName.Text )
                return;

            _lastPayer = txtPayerLastName.Text;
            _lastPayerID = string.Empty;

            DynamicArray Payer = new DynamicArray();

            Payer = _sqlPayer.LoadPayer( "" , txtPayerLastName.Text );

            if ( Payer != null )
                LoadPayer( Payer );

            // Remembers the ID the load displayed, so GetPayerByID does not query it again.
            _lastPayerID = txtPayerID.Text;
        }

        private void TxtPayerID_Validated( object sender , EventArgs e )
        {
            GetPayerByID();
        }

        /// <summary>
        /// _lastPayer is set to the name this load displayed, so validating the name box afterwards
        /// does not run a name search for the name just filled in.
        /// </summary>
        private void GetPayerByID()
        {
            if ( _lastPayerID == txtPayerID.Text )
                return;

            _lastPayerID = txtPayerID.Text;
            _lastPayer = string.Empty;

            var Payer = new DynamicArray();

            Payer = _sqlPayer.LoadPayer( txtPayerID.Text , "" );

            if ( Payer != null )
                LoadPayer( Payer );

            _lastPayer = txtPayerLastName.Text;
        }

        private void CmbPayerIDQual_TextChanged( object sender , EventArgs e )
        {
            _dirtyPayer = true;
        }

        /// <summary>
        /// These payer fields set _dirtyPayer on validation, when focus leaves them, rather than on
        /// each keystroke, so leaving the box marks the payer as edited even when nothing was
        /// changed.
        /// </summary>
        private void TxtPayerAddr1_Validated( object sender , EventArgs e )
        {
            _dirtyPayer = true;
        }

        private void TxtPayerAddr2_Validated( object sender , EventArgs e )
        {
            _dirtyPayer = true;
        }

        private void TxtPayerCity_Validated( object sender , EventArgs e )
        {
            _dirtyPayer = true;
        }

        private void CmbPayerState_Validated( object sender , EventArgs e )
        {
            _dirtyPayer = true;
        }

        /// <summary>
        /// Sets _dirtyPayer first. When the ZIP is found in DictionariesEntry.ZipCodes, the city is
        /// overwritten and the state is selected; an unknown ZIP leaves both as typed.
        /// </summary>
        private void TxtPayerZip_Validated( object sender , EventArgs e )
        {
            _dirtyPayer = true;

            if ( DictionariesEntry.ZipCodes.TryGetValueType( txtPayerZip.Text, out string city, out string state ) )
            {
                txtPayerCity.Text = city;
                StringFunc.FindIndex( cmbPayerState, state );
            }
        }

        private void TxtPayerLastName_TextChanged( object sender , EventArgs e )
        {
            _dirtyPayer = true;
        }

        private void TxtPayerID_TextChanged( object sender , EventArgs e )
        {
            _dirtyPayer = true;
        }

        /// <summary>
        /// Same ZIP fill for the subscriber address, but this handler sets no dirty flag itself.
        /// </summary>
        private void TxtSubZip_Validated( object sender , EventArgs e )
        {
            if ( DictionariesEntry.ZipCodes.TryGetValueType( txtSubZip.Text, out string city, out string state ) )
            {
                txtSubCity.Text = city;
                StringFunc.FindIndex( cmbSubState, state );
            }
        }

        /// <summary>
        /// Same ZIP fill for the patient address; an unknown ZIP leaves city and state as typed.
        /// </summary>
        private void TxtZip_Validated( object sender , EventArgs e )
        {
            if ( DictionariesEntry.ZipCodes.TryGetValueType( txtZip.Text, out string city, out string state ) )
            {
                txtCity.Text = city;
                StringFunc.FindIndex( cmbState, state );
            }
        }

        #endregion GUI Events

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is null when the designer added
            // none, so it is disposed only when present and only on the managed path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
