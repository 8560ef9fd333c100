/*
 * Moves payer, subscriber and patient data between the entry controls and the current claim record
 * in ClaimEntry.ItemClaim, addressed by numbered field, value and subvalue. Each section follows
 * the same path. A Validate method checks delimiters, tidies text boxes, checks combo text, then
 * collects the missing required fields. A Save method validates, writes the controls into the
 * record, saves the section's REF entries and, when the section changed and the settings allow,
 * stores it through the SQL helper. Load methods fill the controls back and reset the dirty flag,
 * and Clear methods blank them and disable REF entry.
 */
using System;
using CodeSets;
using HipaaCustomControls;
using HIPAABase;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HIPAAUtilities;
using DynamicArrayNamespace;
using System.Windows.Forms;


namespace HIPAAClaimEntry
{
    internal partial class CntrlSubscriberPatient
    {
        #region Payer

        /// <summary>
        /// Returns true when the payer may be saved. Returns false on bad delimiters or combo text.
        /// It also returns false when required fields are missing and either no message is shown or
        /// the user does not pick Cancel in the field dialog. Picking Cancel returns true, so the
        /// caller goes on saving despite the listed gaps.
        /// </summary>
        private bool ValidatePayer(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPayerInfo, showMessageWithWarning))
                return false;

            // Runs ahead of the empty-text tests below, so they check the text as this step leaves
            // it.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPayerInfo);

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpPayerInfo, showMessageWithWarning))
                return false;

            string msgError = string.Empty;

            if (txtPayerLastName.Text == "")
                msgError = "Payer's Name missing" + Environment.NewLine;

            if (cmbPayerIDQual.SelectedIndex == -1)
                msgError += "Payer's ID Qualifier missing" + Environment.NewLine;

            if (txtPayerID.Text == "")
                msgError += "Payer's ID missing" + Environment.NewLine;
            
            // City, state and zip are required only on 5010 claims. Otherwise only the name, ID
            // qualifier and ID are checked.
            if (ClaimEntry.ClaimIs5010)
            {
                if (txtPayerCity.Text == "")
                    msgError += "Payer's City missing" + Environment.NewLine;

                if (cmbPayerState.SelectedIndex == -1)
                    msgError += "Payer's State missing" + Environment.NewLine;

                if (txtPayerZip.Text == "")
                    msgError += "Payer's Zip missing" + Environment.NewLine;
            }

            // Each missing item adds one line, so empty name and ID boxes give "Payer's Name
            // missing" and "Payer's ID missing" together in one dialog.
            if (!string.IsNullOrEmpty(msgError))
            {
                if (showMessageWithWarning)
                    return FieldsMessageBox.Show(msgError, "Payer") == DialogResult.Cancel;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates with messages shown, then writes the payer controls to value 1 of fields 80–86
        /// of the claim. It then saves the REF entries and, if the payer changed and payer saving
        /// is on, stores the payer. Returns false only when validation does.
        /// </summary>
        public bool SavePayer()
        {
            try
            {
                if (!ValidatePayer(true))
                    return false;
            }
            catch (Exception err)
            {
                // An exception thrown during validation is shown to the user, and the method then
                // goes on writing the fields as if validation had passed.
                LogEntry.MessageBoxWithError(err);
            }

            ClaimEntry.ItemClaim.Value(80, 1).StringValue = txtPayerLastName.Text.Trim();
            // Only the text before the first space of the qualifier combo is stored. For example,
            // the text "XX Some Description" stores "XX".
            ClaimEntry.ItemClaim.Value(81, 1).StringValue = Unidata.Field(cmbPayerIDQual.Text, " ", 1);
            ClaimEntry.ItemClaim.Value(82, 1).StringValue = txtPayerID.Text.Trim();
            // Both address lines go into subvalues 1 and 2 of field 83 value 1, and both are
            // written even when empty.
            ClaimEntry.ItemClaim.SubValue(83, 1, 1).StringValue = txtPayerAddr1.Text.Trim();
            ClaimEntry.ItemClaim.SubValue(83, 1, 2).StringValue = txtPayerAddr2.Text.Trim();
            ClaimEntry.ItemClaim.Value(84, 1).StringValue = txtPayerCity.Text.Trim();
            ClaimEntry.ItemClaim.Value(85, 1).StringValue = cmbPayerState.Text;
            ClaimEntry.ItemClaim.Value(86, 1).StringValue = txtPayerZip.Text.Trim();

            _payerREF.SaveRef();
            _refPayerCntrl.Enabled = true;

            // Stores the payer through _sqlPayer only when the controls changed and the setting
            // allows it. _dirtyPayer is not reset here.
            if (_dirtyPayer && ClaimEntrySettings.SavePayers)
                _sqlPayer.SavePayer(ClaimEntry.ItemClaim, 1);

            return true;

        }

        /// <summary>
        /// Blanks every payer control and disables REF entry with no source record. _dirtyPayer is
        /// left as it is.
        /// </summary>
        private void ClearPayer()
        {
            txtPayerLastName.Text = "";
            cmbPayerIDQual.SelectedIndex = -1;
            txtPayerID.Text = "";

            // Address
            txtPayerAddr1.Text = "";
            txtPayerAddr2.Text = "";
            txtPayerCity.Text = "";
            cmbPayerState.SelectedIndex = -1;
            txtPayerZip.Text = "";




            _payerREF.EnableRef(false, null);

        }

        /// <summary>
        /// Fills the payer controls from claim fields 80–86, matching the stored codes in the
        /// combos with FindIndex. REF entry is enabled only if silent validation passes. The dirty
        /// flag is reset after the controls are filled, so the payer starts out unchanged.
        /// </summary>
        private void LoadPayer()
        {
            txtPayerLastName.Text = ClaimEntry.ItemClaim.Value(80, 1).StringValue;
            cmbPayerIDQual.FindIndex(ClaimEntry.ItemClaim.Value(81, 1).StringValue);
            txtPayerID.Text = ClaimEntry.ItemClaim.Value(82, 1).StringValue;

            //Address
            txtPayerAddr1.Text = ClaimEntry.ItemClaim.SubValue(83, 1, 1).StringValue;
            txtPayerAddr2.Text = ClaimEntry.ItemClaim.SubValue(83, 1, 2).StringValue;
            txtPayerCity.Text = ClaimEntry.ItemClaim.Value(84, 1).StringValue;
            cmbPayerState.FindIndex(ClaimEntry.ItemClaim.Value(85, 1).StringValue);
            txtPayerZip.Text = ClaimEntry.ItemClaim.Value(86, 1).StringValue;

            _payerREF.EnableRef(ValidatePayer(false), null);
            _dirtyPayer = false;
        }
        /// <summary>
        /// Works like the other overload but reads from the supplied record, which is also handed
        /// to the REF control.
        /// </summary>
        private void LoadPayer(DynamicArray Payer)
        {
            txtPayerLastName.Text = Payer.Value(80, 1).StringValue;
            cmbPayerIDQual.FindIndex(Payer.Value(81, 1).StringValue);
            txtPayerID.Text = Payer.Value(82, 1).StringValue;

            //Address
            txtPayerAddr1.Text = Payer.SubValue(83, 1, 1).StringValue;
            txtPayerAddr2.Text = Payer.SubValue(83, 1, 2).StringValue;
            txtPayerCity.Text = Payer.Value(84, 1).StringValue;
            cmbPayerState.FindIndex(Payer.Value(85, 1).StringValue);
            txtPayerZip.Text = Payer.Value(86, 1).StringValue;

            _payerREF.EnableRef(ValidatePayer(false), Payer);
            _dirtyPayer = false;
        }

        /// <summary>
        /// Accepts only digits and backspace (char 8). Any other key is marked handled and dropped,
        /// so letters or a dash cannot be typed into the zip.
        /// </summary>
        private void TxtPayerZip_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        }


        #endregion

        #region Subscriber

        /// <summary>
        /// Resets _lastPatient and _lastPatientID, then clears the subscriber and, through
        /// ClearSubscriber, the patient controls.
        /// </summary>
        private void BtnInsClear_Click(object sender, EventArgs e)
        {
            _lastPatientID = _lastPatient = string.Empty;
            ClearSubscriber();
        }

        /// <summary>
        /// Clears the patient controls first, then the subscriber's, leaving REF entry disabled for
        /// both. The contact, death date, pregnancy and patient-only boxes are blanked too.
        /// </summary>
        private void ClearSubscriber()
        {
            ClearPatient();

            _lastPatient = _lastPatientID = string.Empty;

            txtSubLastName.Text = "";
            txtSubFirstName.Text = "";
            txtSubMiddle.Text = "";
            txtSubSuffix.Text = "";
            cmbSubIDQual.SelectedIndex = -1;
            txtSubID.Text = "";
            //Address
            txtSubAdd1.Text = "";
            txtSubAdd2.Text = "";
            txtSubCity.Text = "";
            cmbSubState.SelectedIndex = -1;
            txtSubZip.Text = "";
            dpSubBirthDate.Text = "";

            cmbSubGender.SelectedIndex = -1;
            _subscriberREF.EnableRef(false, null);

            //Contact 
            txtSubContact.Text = "";
            txtSubPhone.Text = "";
            txtSubExtension.Text = "";
            dpSubDeath.Text = "";
            chkSubPregnancy.Checked = false;
            txtSubPat08.Text = "";
        }

        private void BtnInsSave_Click(object sender, EventArgs e)
        {
            SaveSubscriber();
        }

        /// <summary>
        /// Returns false when validation fails. When the user picks Cancel on the error dialog, the
        /// data is still written but validated stays false. REF entry then stays disabled and
        /// nothing is stored through _sqlPatient.
        /// </summary>
        private bool SaveSubscriber(bool showMessageWithWarning = true)
        {
            if (!ValidateSubscriber(showMessageWithWarning, out bool validated))
                return false;

            // Clears value 1 of fields 59–71 and all of fields 72 and 73 first. Optional controls
            // left empty, such as the second address line or gender, then do not keep old values.
            for (int nField = 59; nField <= 71; nField++)
                ClaimEntry.ItemClaim.Value(nField, 1).StringValue = "";

            ClaimEntry.ItemClaim.Field(72).StringValue = "";
            ClaimEntry.ItemClaim.Field(73).StringValue = "";

            ClaimEntry.ItemClaim.Value(60, 1).StringValue = txtSubLastName.Text.Trim();
            ClaimEntry.ItemClaim.Value(61, 1).StringValue = txtSubFirstName.Text.Trim();
            ClaimEntry.ItemClaim.Value(62, 1).StringValue = txtSubMiddle.Text.Trim();
            ClaimEntry.ItemClaim.Value(63, 1).StringValue = txtSubSuffix.Text.Trim();
            ClaimEntry.ItemClaim.Value(64, 1).StringValue = cmbSubIDQual.GetCode();
            ClaimEntry.ItemClaim.Value(65, 1).StringValue = txtSubID.Text.Trim();
            ClaimEntry.ItemClaim.SubValue(66, 1, 1).StringValue = txtSubAdd1.Text.Trim();
            // Subvalue 2 of field 66 is written only when there is text. The clearing above has
            // already emptied it otherwise.
            if (txtSubAdd2.Text != "")
                ClaimEntry.ItemClaim.SubValue(66, 1, 2).StringValue = txtSubAdd2.Text.Trim();
            ClaimEntry.ItemClaim.Value(67, 1).StringValue = txtSubCity.Text.Trim();
            ClaimEntry.ItemClaim.Value(68, 1).StringValue = cmbSubState.Text;
            ClaimEntry.ItemClaim.Value(69, 1).StringValue = txtSubZip.Text;
            // Iconv converts the date text with the "D" conversion into field 70 value 1.
            // LoadSubscriber reverses this with Oconv "D4/".
            ClaimEntry.ItemClaim.Iconv(dpSubBirthDate.Text, "D", 70, 1);
            // Stores only the first letter of the gender text, so "Female" gives "F".
            if (cmbSubGender.SelectedIndex > -1)
                ClaimEntry.ItemClaim.Value(71, 1).StringValue = cmbSubGender.Text.Substring(0, 1);

            // When the subscriber is the patient, fields 54–57 are filled from the subscriber tab
            // and value 1 of patient fields 90–104 is cleared. No separate patient data is left in
            // the claim.
            if (_subscriberIsPatient)
            {
                ClaimEntry.ItemClaim.Value(54, 1).StringValue = "18";
                ClaimEntry.ItemClaim.Iconv(dpSubDeath.Text, "D", 57, 1);
                // With text present, field 55 value 1 gets that text in subvalue 1 and "01" in
                // subvalue 2. Otherwise the whole value is emptied.
                if (txtSubPat08.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(55, 1, 1).StringValue = txtSubPat08.Text;
                    ClaimEntry.ItemClaim.SubValue(55, 1, 2).StringValue = "01";
                }
                else ClaimEntry.ItemClaim.Value(55, 1).StringValue = "";
                ClaimEntry.ItemClaim.Value(56, 1).StringValue = chkSubPregnancy.Checked ? "Y" : "";
                //clear
                for (int nField = 90; nField <= 104; nField++)
                    ClaimEntry.ItemClaim.Value(nField, 1).StringValue = "";
            }
            //Contact
            ClaimEntry.ItemClaim.Field(59).StringValue = "";
            // Field 59 was cleared as a whole just before, so its layout is rebuilt. Value 1 holds
            // the contact name, values 2–3 hold "TE" and the phone, and values 4–5 hold "EX" and
            // the extension. An extension is saved only together with a phone.
            ClaimEntry.ItemClaim.Value(59, 1).StringValue = txtSubContact.Text.Trim();
            if (txtSubPhone.Text != "")
            {
                ClaimEntry.ItemClaim.Value(59, 2).StringValue = "TE";
                ClaimEntry.ItemClaim.Value(59, 3).StringValue = txtSubPhone.Text;
                if (txtSubExtension.Text != "")
                {
                    ClaimEntry.ItemClaim.Value(59, 4).StringValue = "EX";
                    ClaimEntry.ItemClaim.Value(59, 5).StringValue = txtSubExtension.Text;
                }
            }

            //Save REF
            _subscriberREF.SaveRef();
            // The REF list allows at most 2 entries on 5010 claims and 5 otherwise. REF entry is
            // enabled only when validation found nothing missing.
            _refSubCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 2 : 5;
            _subscriberREF.EnableRef(validated, null);

            // _dirtySub stays true when the SQL save reports failure, so a later save tries again.
            if (_dirtySub && ClaimEntrySettings.SavePatients && validated)
                _dirtySub = !_sqlPatient.SaveSubscriber(ClaimEntry.ItemClaim, 1);
            return true;
        }

        /// <summary>
        /// Sets validated only when no required field is missing, and returns true in that case.
        /// Returns false on delimiter, combo or missing-field problems, except that picking Cancel
        /// on the error dialog returns true with validated still false. Address, city, zip, state,
        /// birth date and gender are required only when the subscriber is the patient.
        /// </summary>
        private bool ValidateSubscriber(bool showMessageWithWarning, out bool validated)
        {
            validated = false;
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpSubscriber, showMessageWithWarning))
                return false;

            EntryCtrlUtil.TrimSpacesInTextBoxes(grpSubscriber);

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpSubscriber, showMessageWithWarning))
                return false;

            string msgError = string.Empty;
            if (txtSubLastName.Text == "")
                msgError += "The Last Name is required" + Environment.NewLine;
            if (txtSubID.Text == "")
                msgError += "The Insured's ID is required" + Environment.NewLine;
            if (cmbSubIDQual.SelectedIndex == -1)
                msgError += "The ID qualifier is required" + Environment.NewLine;

            if (_subscriberIsPatient)
            {
                if (txtSubAdd1.Text == "")
                    msgError += "The Address is required" + Environment.NewLine;
                if (txtSubCity.Text == "")
                    msgError += "The City is required" + Environment.NewLine;
                if (txtSubZip.Text == "")
                    msgError += "The Zip Code is required" + Environment.NewLine;
                if (cmbSubState.SelectedIndex == -1)
                    msgError += "The State is required" + Environment.NewLine;
                if (dpSubBirthDate.Text == "")
                    msgError += "The Birth Date is required" + Environment.NewLine;

                if (cmbSubGender.SelectedIndex == -1)
                    msgError += "The Gender is required" + Environment.NewLine;
            }

            //Valid
            if (string.IsNullOrEmpty(msgError))
            {
                validated = true;
                return true;
            }

            //Show Errors
            if (showMessageWithWarning)
                return FieldsMessageBox.ShowDialog(msgError, "Subscriber") == DialogResult.Cancel;
            return false;
        }

        /// <summary>
        /// Loads the death date, patient-only box and pregnancy only when the subscriber is the
        /// patient. Dates are formatted with Oconv "D4/". Silent validation runs after the address
        /// and before the contact fields are filled, and its result alone decides whether REF entry
        /// is enabled.
        /// </summary>
        private void LoadSubscriber()
        {
            if (_subscriberIsPatient)
            {
                dpSubDeath.Text = ClaimEntry.ItemClaim.Oconv("D4/", 57, 1);
                txtSubPat08.Text = ClaimEntry.ItemClaim.SubValue(55, 1, 1).StringValue;
                // Only the exact value "Y" checks the box, which matches what SaveSubscriber
                // writes.
                chkSubPregnancy.Checked = ClaimEntry.ItemClaim.Value(56, 1).StringValue == "Y";
            }

            txtSubLastName.Text = ClaimEntry.ItemClaim.Value(60, 1).StringValue;
            txtSubFirstName.Text = ClaimEntry.ItemClaim.Value(61, 1).StringValue;
            txtSubMiddle.Text = ClaimEntry.ItemClaim.Value(62, 1).StringValue;
            txtSubSuffix.Text = ClaimEntry.ItemClaim.Value(63, 1).StringValue;
            cmbSubIDQual.FindIndex(ClaimEntry.ItemClaim.Value(64, 1).StringValue);
            txtSubID.Text = ClaimEntry.ItemClaim.Value(65, 1).StringValue;
            txtSubAdd1.Text = ClaimEntry.ItemClaim.SubValue(66, 1, 1).StringValue;
            txtSubAdd2.Text = ClaimEntry.ItemClaim.SubValue(66, 1, 2).StringValue;
            txtSubCity.Text = ClaimEntry.ItemClaim.Value(67, 1).StringValue;
            cmbSubState.FindIndex(ClaimEntry.ItemClaim.Value(68, 1).StringValue);
            txtSubZip.Text = ClaimEntry.ItemClaim.SubValue(69, 1, 1).StringValue;

            dpSubBirthDate.Text = ClaimEntry.ItemClaim.Oconv("D4/", 70, 1);

            cmbSubGender.FindIndex(ClaimEntry.ItemClaim.Value(71, 1).StringValue);

            ValidateSubscriber(false, out bool validated);
            _refSubCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 2 : 5;
            _subscriberREF.EnableRef(validated, null);

            //Contact 
            txtSubContact.Text = ClaimEntry.ItemClaim.Value(59, 1).StringValue;
            txtSubPhone.Text = ClaimEntry.ItemClaim.Value(59, 3).StringValue;
            // Values 3 and 5 hold the phone and extension. Values 2 and 4 carry only the "TE" and
            // "EX" markers written on save.
            txtSubExtension.Text = ClaimEntry.ItemClaim.Value(59, 5).StringValue;

            _dirtySub = false;
        }

        /// <summary>
        /// Loads from a supplied record instead of the claim. Unlike LoadSubscriber, it fills the
        /// death date, patient-only box and pregnancy whatever _subscriberIsPatient is, and passes
        /// the record on to the REF control.
        /// </summary>
        private void LoadSubscriber(DynamicArray Subscriber)
        {
            dpSubDeath.Text = Subscriber.Value(57, 1).StringValue;
            txtSubPat08.Text = Subscriber.SubValue(55, 1, 1).StringValue;
            chkSubPregnancy.Checked = Subscriber.Value(56, 1).StringValue == "Y";

            txtSubLastName.Text = Subscriber.Value(60, 1).StringValue;
            txtSubFirstName.Text = Subscriber.Value(61, 1).StringValue;
            txtSubMiddle.Text = Subscriber.Value(62, 1).StringValue;
            txtSubSuffix.Text = Subscriber.Value(63, 1).StringValue;
            cmbSubIDQual.FindIndex(Subscriber.Value(64, 1).StringValue);
            txtSubID.Text = Subscriber.Value(65, 1).StringValue;
            txtSubAdd1.Text = Subscriber.SubValue(66, 1, 1).StringValue;
            txtSubAdd2.Text = Subscriber.SubValue(66, 1, 2).StringValue;
            txtSubCity.Text = Subscriber.Value(67, 1).StringValue;
            cmbSubState.FindIndex(Subscriber.Value(68, 1).StringValue);
            txtSubZip.Text = Subscriber.Value(69, 1).StringValue;

            dpSubBirthDate.Text = Subscriber.Oconv("D4/", 70, 1);

            cmbSubGender.FindIndex(Subscriber.Value(71, 1).StringValue);

            ValidateSubscriber(false, out bool validated);
            _refSubCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 2 : 5;
            _subscriberREF.EnableRef(validated, Subscriber);

            //Contact 
            txtSubContact.Text = Subscriber.Value(59, 1).StringValue;
            txtSubPhone.Text = Subscriber.Value(59, 3).StringValue;
            txtSubExtension.Text = Subscriber.Value(59, 5).StringValue;

            _dirtySub = false;
        }
        #endregion

        #region Patient

        /// <summary>
        /// Resets every patient control, setting each combo's Text to empty before its
        /// SelectedIndex to -1, and disables patient REF entry. _dirtyPat is left as it is.
        /// </summary>
        private void ClearPatient()
        {
            cmbRelationship.SelectedIndex = -1;
            dpPatDeath.Text = "";
            txtPat08.Text = "";
            chkPregnancy.Checked = false;
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddle.Text = "";
            txtSuffix.Text = "";
            cmbIDQual.Text = "";
            cmbIDQual.SelectedIndex = -1;
            txtID.Text = "";
            txtAdd1.Text = "";
            txtAdd2.Text = "";
            txtCity.Text = "";
            cmbState.Text = "";
            cmbState.SelectedIndex = -1;
            txtZip.Text = "";
            dpBirthdate.Text = "";
            cmbGender.Text = "";
            cmbGender.SelectedIndex = -1;
            txtContact.Text = "";
            txtPhone.Text = "";
            txtExtension.Text = "";

            _patientREF.EnableRef(false, null);
        }

        private void BtnPatientClear_Click(object sender, EventArgs e)
        {
            _lastPatientID = _lastPatient = string.Empty;
            ClearPatient();
        }

        private void BtnPatientSave_Click(object sender, EventArgs e)
        {
            SavePatient();
        }

        /// <summary>
        /// Writes the patient controls into the claim when validation allows. As with the
        /// subscriber, picking Cancel on the error dialog lets the write go ahead with validated
        /// false. REF entry then stays disabled and the SQL save is skipped.
        /// </summary>
        private bool SavePatient(bool showMessageWithWarning = true)
        {
            if (!ValidatePatient(showMessageWithWarning, out bool validated))
                return false;

            // Empties fields 90–104 before writing, except 100 and 101. No control here writes
            // those two, so their existing values survive each save.
            for (int nField = 90; nField <= 104; nField++)
            {
                if (nField == 100 || nField == 101) continue;
                ClaimEntry.ItemClaim.Field(nField).StringValue = "";
            }

            ClaimEntry.ItemClaim.Value(54, 1).StringValue = cmbRelationship.GetCode();

            ClaimEntry.ItemClaim.Iconv(dpPatDeath.Text, "D", 57, 1);

            // Builds the same two-subvalue layout as SaveSubscriber in one string: the text, the
            // subvalue mark, then "01".
            if (txtPat08.Text != "")
                ClaimEntry.ItemClaim.Value(55, 1).StringValue = txtPat08.Text + Unidata.SVM + "01";
            else ClaimEntry.ItemClaim.Field(55).StringValue = "";

            ClaimEntry.ItemClaim.Value(56, 1).StringValue = chkPregnancy.CheckState == CheckState.Checked ? "Y" : "";
            ClaimEntry.ItemClaim.Value(90, 1).StringValue = txtLastName.Text;
            ClaimEntry.ItemClaim.Value(91, 1).StringValue = txtFirstName.Text;
            ClaimEntry.ItemClaim.Value(92, 1).StringValue = txtMiddle.Text;
            ClaimEntry.ItemClaim.Value(93, 1).StringValue = txtSuffix.Text;
            ClaimEntry.ItemClaim.Value(94, 1).StringValue = cmbIDQual.GetCode();
            ClaimEntry.ItemClaim.Value(95, 1).StringValue = txtID.Text;
            ClaimEntry.ItemClaim.Value(96, 1).StringValue = txtAdd1.Text;
            // Unlike the subscriber address, the second patient line goes in value 2 of field 96
            // rather than in a subvalue.
            if (txtAdd2.Text != "")
                ClaimEntry.ItemClaim.Value(96, 2).StringValue = txtAdd2.Text;
            // City, state and zip replace whole fields 97–99, not just value 1.
            ClaimEntry.ItemClaim.Field(97).StringValue = txtCity.Text;
            ClaimEntry.ItemClaim.Field(98).StringValue = cmbState.Text;
            ClaimEntry.ItemClaim.Field(99).StringValue = txtZip.Text;

            ClaimEntry.ItemClaim.Iconv(dpBirthdate.Text, "D", 102, 1);
            ClaimEntry.ItemClaim.Value(103, 1).StringValue = cmbGender.GetCode();

            // Uses the same contact layout as field 59: name, then "TE" and phone, then "EX" and
            // extension. An extension is saved only alongside a phone.
            ClaimEntry.ItemClaim.Value(104, 1).StringValue = txtContact.Text;
            if (txtPhone.Text != "")
            {
                ClaimEntry.ItemClaim.Value(104, 2).StringValue = "TE";
                ClaimEntry.ItemClaim.Value(104, 3).StringValue = txtPhone.Text;
                if (txtExtension.Text != "")
                {
                    ClaimEntry.ItemClaim.Value(104, 4).StringValue = "EX";
                    ClaimEntry.ItemClaim.Value(104, 5).StringValue = txtExtension.Text;
                }
            }

            _patientREF.SaveRef();
            _refPatCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 2 : 5;
            _patientREF.EnableRef(validated, null);

            // _dirtyPat stays true when SaveDependent reports failure, so a later save tries
            // again.
            if (_dirtyPat && ClaimEntrySettings.SavePatients && validated)
                _dirtyPat = !_sqlPatient.SaveDependent(ClaimEntry.ItemClaim);

            return true;
        }

        /// <summary>
        /// Runs the same checks as ValidateSubscriber for the patient group, but it can also change
        /// controls. With chkIsAddress checked, the subscriber's address is copied into the patient
        /// address boxes before they are checked, so the save writes that copy.
        /// </summary>
        private bool ValidatePatient(bool showMessageWithWarning, out bool validated)
        {
            validated = false;
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPatient, showMessageWithWarning))
                return false;

            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPatient);

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpPatient, showMessageWithWarning))
                return false;

            string msgError = string.Empty;

            // When chkSubIsPatient is checked, returns true after the delimiter, trim and combo
            // checks, with validated still false. SavePatient then writes the fields, but REF
            // entry stays disabled and nothing goes to the SQL store.
            if(chkSubIsPatient.Checked)
                return true;

            if (cmbRelationship.SelectedIndex == -1)
                msgError = "The Relationship to the Insured is required" + Environment.NewLine;
            if (txtLastName.Text == "")
                msgError += "The Last Name is required" + Environment.NewLine;
            if (txtFirstName.Text == "")
                msgError += "The First Name is required" + Environment.NewLine;
            if (dpBirthdate.Text == "")
                msgError += "The Birthday is required" + Environment.NewLine;
            if (cmbGender.SelectedIndex == -1)
                msgError += "The Gender is required" + Environment.NewLine;

            if (chkIsAddress.Checked)
            {
                txtAdd1.Text = txtSubAdd1.Text;
                txtAdd2.Text = txtSubAdd2.Text;
                txtCity.Text = txtSubCity.Text;
                cmbState.Text = cmbSubState.Text;
                txtZip.Text = txtSubZip.Text;
            }

            if (txtAdd1.Text == "")
                msgError += "The Address1 is required" + Environment.NewLine;
            if (txtCity.Text == "")
                msgError += "The City is required" + Environment.NewLine;
            if (cmbState.SelectedIndex == -1)
                msgError += "The State is required" + Environment.NewLine;
            if (txtZip.Text == "")
                msgError += "The Zip Code is required" + Environment.NewLine;

            //Valid
            if (string.IsNullOrEmpty(msgError))
            {
                validated = true;
                return true;
            }

            //Show Errors
            if (showMessageWithWarning)
                return FieldsMessageBox.Show(msgError, "Patient") == DialogResult.Cancel;
            return false;
        }
        #endregion
    }
}
