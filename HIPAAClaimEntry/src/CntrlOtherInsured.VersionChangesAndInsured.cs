/*
 * Configures the Other Insured control for the current claim, then moves one other insured between
 * the form and ClaimEntry.ItemClaim. The SetVersionChanges methods refill combo lists and set
 * field lengths, visibility, required colors and code limits from ClaimEntry.ClaimIs5010 and
 * ClaimEntry.ClaimType. _selectedIndex picks the value position that every claim field read or
 * write uses, and -1 marks an entry not yet stored. SetSelectedIndex must run before loading or
 * saving, because it rebuilds the two RefControl wrappers for that position. LoadInsured fills the
 * controls from the claim, and SaveOtherInsured validates, writes them back, saves REF data and
 * refreshes the list.
 */
using DynamicArrayNamespace;
using System;
using System.Data;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimEntry
{
    /// <summary>
    /// The "Other Insured" control.
    /// It holds the other insured, other payer, additional info and adjudication tab pages.
    /// </summary>
    internal partial class CntrlOtherInsured : UserControl, IClaimControl
    {
        #region Private methods

        private void FillPayerAutocomplete()
        {
            // Both payer text boxes get their suggestion lists from _sqlPayer, with an empty
            // string passed as the argument to each source call.
            txtPayerID.AutoCompleteCustomSource = _sqlPayer.SourceForIDTextBox("");
            txtPayerLastName.AutoCompleteCustomSource = _sqlPayer.SourceForNameTextBox("");
            // The sources are set first and the source type second, so each box offers the custom
            // lists assigned above; SuggestAppend both drops down matches and completes the typed
            // text.
            txtPayerID.AutoCompleteSource = txtPayerLastName.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPayerID.AutoCompleteMode = txtPayerLastName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        /// <summary>
        /// Sets the data inside controls according to the Other insured selected inside the list
        /// </summary>
        private void SetSelectedIndex(int newValue)
        {
            try
            {
                // The RefControl wrappers are built for the new index, so REF loads and saves
                // after this call go to that index; a stale wrapper would write to the previous
                // insured.
                _selectedIndex = newValue;
                _otherInsuredREF = new RefControl(_refSubCntrl, 1, 72, _selectedIndex);
                _otherPayerREF = new RefControl(_refPayerCntrl, 5, 87, _selectedIndex);
                // Any value of 0 or below, including -1 for a new entry, takes the "new" branch:
                // the other tabs and the New and Delete buttons are turned off, and the list
                // selection is cleared.
                if (newValue > 0)
                {
                    // The caption shows the index minus one, so index 2 reads "Other Insured #1".
                    tabPageOtherInsured.Text = "Other Insured #" + (newValue - 1);
                    tabPageOtherPayer.Enabled = true;
                    tabPageAddInfo.Enabled = true;
                    tabPageAdj.Enabled = true;
                    btnNew.Enabled = true;
                    btnDelete.Enabled = true;
                }
                else
                {
                    tabPageOtherInsured.Text = "Other Insured (new)";
                    tabPageOtherPayer.Enabled = false;
                    tabPageAddInfo.Enabled = false;
                    tabPageAdj.Enabled = false;
                    btnNew.Enabled = false;
                    btnDelete.Enabled = false;
                    LstInsured.SelectedItems.Clear();
                }
                // This runs after both branches, so it has the last word on tabPageOtherInsured
                // and tabPageOtherPayer. A new entry (-1) while the list already has 2 or more
                // items disables both tabs; in every other case both are enabled.
                var enableStatus = LstInsured.Items.Count < 2 || _selectedIndex != -1;
                tabPageOtherInsured.Enabled = enableStatus;
                tabPageOtherPayer.Enabled = enableStatus;
            }
            catch (Exception ex)
            {
                // Any exception while switching is shown to the user through LogEntry and is not
                // rethrown.
                LogEntry.MessageBoxWithError(ex);
            }
        }

        private void SetVersionChangesInPolicy()
        {
            // The list is cleared first so that repeated calls do not stack duplicates. 4010
            // claims get the 3 base sequence codes, and 5010 claims add 9 more, for 12 in all.
            cmbSeq.Items.Clear();
            cmbSeq.Items.Add("P - Primary");
            cmbSeq.Items.Add("S - Secondary");
            cmbSeq.Items.Add("T - Tertiary");
            if (ClaimEntry.ClaimIs5010)
            {
                cmbSeq.Items.Add("A - Payer Responsibility Four");
                cmbSeq.Items.Add("B - Payer Responsibility Five");
                cmbSeq.Items.Add("C - Payer Responsibility Six");
                cmbSeq.Items.Add("D - Payer Responsibility Seven");
                cmbSeq.Items.Add("E - Payer Responsibility Eight");
                cmbSeq.Items.Add("F - Payer Responsibility Nine");
                cmbSeq.Items.Add("G - Payer Responsibility Ten");
                cmbSeq.Items.Add("H - Payer Responsibility Eleven");
                cmbSeq.Items.Add("U - Unknown");
            }

            // The allowed relationship codes are a space-separated list handed to FillComboBox
            // along with the RelationshipCode dictionary. 5010 uses one list for all claim types,
            // while 4010 uses a shorter list for dental and a longer one for every other type.
            var allowedCodes = ClaimEntry.ClaimIs5010
                                   ? "01 18 19 20 21 39 40 53 G8"
                                   : ClaimEntry.ClaimType == ClaimTypes.Dental
                                         ? "01 18 19 20 21 22 29 76"
                                         : "01 04 05 07 10 15 17 18 19 20 21 22 23 24 29 32 33 36 39 40 41 43 53 G8";
            DictionariesMethods.FillComboBox(cmbRelationship, DictionariesEntry.RelationshipCode, allowedCodes);

            // A 5010 policy number may hold 50 characters, a 4010 one 30.
            txtPolicyNumber.MaxLength = ClaimEntry.ClaimIs5010 ? 50 : 30;

            // Insurance type is shown for every professional claim and for dental claims only
            // under 5010. It is marked required (star and required color) only for 4010; under
            // 5010 it is situational, and ValidateOtherInsured then requires it only for a
            // sequence other than "P".
            var showInsuranceType = ClaimEntry.ClaimType == ClaimTypes.Professional ||
                          (ClaimEntry.ClaimType == ClaimTypes.Dental && ClaimEntry.ClaimIs5010);
            lblInsuranceType.Visible = showInsuranceType;
            cmbInsuranceType.Visible = showInsuranceType;
            if (showInsuranceType)
            {
                FillItemsInsuranceType();
                if (ClaimEntry.ClaimIs5010)
                {
                    cmbInsuranceType.BackColor = ClaimEntry.ColorSituational;
                    starInsuranceType.Visible = false;
                }
                else
                {
                    cmbInsuranceType.BackColor = ClaimEntry.ColorRequired;
                    starInsuranceType.Visible = true;
                }
            }
            else
                starInsuranceType.Visible = false;

            FillItemsFilingIndicator();
        }

        private void FillItemsInsuranceType()
        {
            cmbInsuranceType.Items.Clear();
            if (ClaimEntry.ClaimIs5010)
            {
                cmbInsuranceType.Items.Add("12 - Medicare Secondary Working Aged Beneficiary or Spouse with Employer Group Health Plan");
                cmbInsuranceType.Items.Add("13 - Medicare Secondary End-Stage Renal Disease Beneficiary in the Mandated Coordination Period with an Employer’s Group Health Plan");
                cmbInsuranceType.Items.Add("14 - Medicare Secondary, No-fault Insurance including Auto is Primary");
                cmbInsuranceType.Items.Add("15 - Medicare Secondary Worker’s Compensation");
                cmbInsuranceType.Items.Add("16 - Medicare Secondary Public Health Service (PHS)or Other Federal Agency");
                cmbInsuranceType.Items.Add("41 - Medicare Secondary Black Lung");
                cmbInsuranceType.Items.Add("42 - Medicare Secondary Veteran’s Administration");
                cmbInsuranceType.Items.Add("43 - Medicare Secondary Disabled Beneficiary Under Age 65 with Large Group Health Plan (LGHP)");
                cmbInsuranceType.Items.Add("47 - Medicare Secondary, Other Liability Insurance is Primary");
            }
            else
            {
                cmbInsuranceType.Items.Add("AP - Auto Insurance Policy");
                cmbInsuranceType.Items.Add("C1 - Commercial");
                cmbInsuranceType.Items.Add("CP - Medicare Conditionally Primary");
                cmbInsuranceType.Items.Add("GP - Group Policy");
                cmbInsuranceType.Items.Add("HM - Health Maintenance Organization");
                cmbInsuranceType.Items.Add("IP - Individual Policy");
                cmbInsuranceType.Items.Add("LD - Long Term Policy");
                cmbInsuranceType.Items.Add("LT - Litigation");
                cmbInsuranceType.Items.Add("MB - Medicare Part B");
                cmbInsuranceType.Items.Add("MC - Medicaid");
                cmbInsuranceType.Items.Add("MI - Medigap Part B");
                cmbInsuranceType.Items.Add("MP - Medicare Parimary");
                cmbInsuranceType.Items.Add("OT - Other");
                cmbInsuranceType.Items.Add("PP - Personal Payment");
                cmbInsuranceType.Items.Add("SP - Supplemental Policy");
            }
        }

        private void FillItemsFilingIndicator()
        {
            // If a 4010 claim has a type other than the three in the switch, allowedCodes stays
            // empty when it is passed to FillComboBox.
            var allowedCodes = "";
            cmbFiling.Items.Clear();
            if (ClaimEntry.ClaimIs5010)
            {
                allowedCodes = "11 12 13 14 15 16 17 AM BL CH CI DS FI HM LM MA MB MC OF TV VA WC ZZ";
            }
            else
            {
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        allowedCodes = "09 10 11 12 13 14 15 16 AM BL CH CI DS HM LI LM MB MC OF TV VA WC ZZ";
                        break;
                    case ClaimTypes.Institutional:
                        allowedCodes = "09 10 11 12 13 14 15 16 AM BL CH CI DS HM LI LM MA MB MC OF TV VA WC ZZ";
                        break;
                    case ClaimTypes.Dental:
                        allowedCodes = "09 11 12 13 14 15 16 17 BL CH CI DS FI HM LM MB MC MH OF SA VA WC ZZ";
                        break;
                }
            }
            DictionariesMethods.FillComboBox(cmbFiling, DictionariesEntry.FilingIndicatorCodes, allowedCodes);
        }

        private void SetVersionChangesInOtherInsured()
        {
            // Birth date and gender fields exist only for 4010 claims; SaveOtherInsured blanks
            // fields 70 and 71 under 5010.
            var namesActive = !ClaimEntry.ClaimIs5010;
            lblBirthDate.Visible = namesActive;
            dtpBirthDate.Visible = namesActive;
            lblGender.Visible = namesActive;
            cmbGender.Visible = namesActive;

            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtID);

            // The ID qualifier list is rebuilt per version: 5010 offers II and MI, 4010 offers MI
            // and ZZ. LoadInsuredInfo and SaveOtherInsured move the qualifier through these
            // entries.
            cmbIDQual.Items.Clear();
            if (ClaimEntry.ClaimIs5010)
            {
                cmbIDQual.Items.Add("II - Standard Unique Health ID for each Individual in the USA");
                cmbIDQual.Items.Add("MI - Member Identification Number");
            }
            else
            {
                cmbIDQual.Items.Add("MI - Member Identification Number");
                cmbIDQual.Items.Add("ZZ - Mutually Defined");
            }

            // City is required (star and required color) only under 5010; country and subdivision
            // boxes appear only then, matching sub-values 2 and 3 of field 69 in load and save.
            starCity.Visible = ClaimEntry.ClaimIs5010;
            txtCity.BackColor = ClaimEntry.ClaimIs5010 ? ClaimEntry.ColorRequired : ClaimEntry.ColorSituational;

            lblCountry.Visible = ClaimEntry.ClaimIs5010;
            txtCountry.Visible = ClaimEntry.ClaimIs5010;
            lblSubdivision.Visible = ClaimEntry.ClaimIs5010;
            txtSubdivision.Visible = ClaimEntry.ClaimIs5010;
        }

        private void SetVersionChangesInOtherPayer()
        {
            // 4010 professional and dental claims show the PER panel in place of the payer
            // address. Every other case shows the address, whose city, state and zip are required
            // only under 5010.
            if (!ClaimEntry.ClaimIs5010 && (ClaimEntry.ClaimType == ClaimTypes.Professional || ClaimEntry.ClaimType == ClaimTypes.Dental))
            {
                panelPER.Visible = true;
                panelAddress.Visible = false;
            }
            else
            {
                panelPER.Visible = false;
                panelAddress.Visible = true;
                // The chained assignment gives the city star the same value for Enabled and
                // Visible.
                starPayerCity.Enabled = starPayerCity.Visible = ClaimEntry.ClaimIs5010;
                starPayerState.Visible = ClaimEntry.ClaimIs5010;
                starPayerZip.Visible = ClaimEntry.ClaimIs5010;
                txtPayerCity.BackColor = ClaimEntry.ClaimIs5010 ? ClaimEntry.ColorRequired : ClaimEntry.ColorSituational;
                cmbPayerState.BackColor = ClaimEntry.ClaimIs5010 ? ClaimEntry.ColorRequired : ClaimEntry.ColorSituational;
                txtPayerZip.BackColor = ClaimEntry.ClaimIs5010 ? ClaimEntry.ColorRequired : ClaimEntry.ColorSituational;
            }

            if (ClaimEntry.ClaimIs5010)
            {
                // Items are added or removed only after a Contains check, so calling this again
                // after a version switch leaves exactly one "W" entry under 5010 and none under
                // 4010.
                if (!cmbAssign.Items.Contains("W - Not Applicable"))
                {
                    cmbAssign.Items.Add("W - Not Applicable");
                }
            }
            else
            {
                if (cmbAssign.Items.Contains("W - Not Applicable"))
                {
                    cmbAssign.Items.Remove("W - Not Applicable");
                }
            }
            // The signature combo is shown only for professional claims, where 5010 offers a
            // single code and 4010 offers five.
            if (ClaimEntry.ClaimType == ClaimTypes.Professional)
            {
                lblSignature.Visible = true;
                cmbSignature.Visible = true;
                cmbSignature.Items.Clear();
                if (ClaimEntry.ClaimIs5010)
                {
                    cmbSignature.Items.Add("P - Signature generated by provider");
                }
                else
                {
                    cmbSignature.Items.Add("B - Signed signature authorization form for block 12 and 13 are on file");
                    cmbSignature.Items.Add("C - Signed HCFA-1500 Claim Form on file");
                    cmbSignature.Items.Add("M - Signed signature authorization form for HCFA-1500 block 13 on file");
                    cmbSignature.Items.Add("P - Signature generated by provider");
                    cmbSignature.Items.Add("S - Signed signature authorization form for HCFA-1500 block 12 on file");
                }
            }
            else
            {
                lblSignature.Visible = false;
                cmbSignature.Visible = false;
            }

            FillItemsRelease();
        }

        private void FillItemsRelease()
        {
            // Release codes are rebuilt each time: 5010 offers two codes, 4010 dental two, and
            // every other 4010 type six.
            cmbRelease.Items.Clear();

            if (ClaimEntry.ClaimIs5010)
            {
                cmbRelease.Items.Add("I - Informed Consent to Release Medical Information");
                cmbRelease.Items.Add("Y - Provider Signed Statement Permitting to Release Data");
            }
            else
            {
                if (ClaimEntry.ClaimType == ClaimTypes.Dental)
                {
                    cmbRelease.Items.Add("N -  Provider is Not Allowed to Release Data");
                    cmbRelease.Items.Add("Y - Provider Signed Statement Permitting to Release Data");
                }
                else
                {
                    cmbRelease.Items.Add("A - Appropriate Release of Information on File");
                    cmbRelease.Items.Add("I - Informed Consent to Release Medical Information");
                    cmbRelease.Items.Add("M - The Provider has Limited to Release Data");
                    cmbRelease.Items.Add("N -  Provider is Not Allowed to Release Data");
                    cmbRelease.Items.Add("O - On file at Payor or at Plan Sponsor");
                    cmbRelease.Items.Add("Y - Provider Signed Statement Permitting to Release Data");
                }
            }
        }

        private void SetVersionChangesInAddInfo()
        {
            // Both REF sub-controls are given the version flag before their qualifier lists are
            // filled below.
            _refSubCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refPayerCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);

            // Subscriber REF qualifiers are limited to SY under 5010; 4010 also allows 1W, 23 and
            // 1G.
            var allowedCodesSub = ClaimEntry.ClaimIs5010 ? "SY" : "1W 23 1G SY";
            var allowedCodesPayer = "";
            // The payer REF limit starts at 5 on each call, and only 4010 institutional lowers it
            // to 3. Resetting it here keeps a switch back from that case from keeping the lower
            // limit.
            _otherPayerRefLimit = 5;

            switch (ClaimEntry.ClaimType)
            {
                case ClaimTypes.Professional:
                    allowedCodesPayer = ClaimEntry.ClaimIs5010 ? "2U EI FY NF G1 9F T4 F8" : "2U F8 FY NF TJ 9F G1 T4";
                    break;
                case ClaimTypes.Institutional:
                    if (ClaimEntry.ClaimIs5010)
                    {
                        allowedCodesPayer = "2U EI FY NF G1 9F T4 F8";
                    }
                    else
                    {
                        allowedCodesPayer = "2U F8 FY NF TJ 9F G1";
                        _otherPayerRefLimit = 3;
                    }
                    break;
                case ClaimTypes.Dental:
                    allowedCodesPayer = ClaimEntry.ClaimIs5010 ? "2U EI FY NF G1 9F T4 G3 F8" : "2U D8 F8 FY NF TJ 9F T4";
                    break;
            }

            _refSubCntrl.FillREFQual(allowedCodesSub);
            _refPayerCntrl.FillREFQual(allowedCodesPayer);

            // Under 5010 and for each 4010 case shown, _amtLimit equals the number of allowed
            // amount codes: 3 for "D A8 EAF", 10 for professional, 11 for institutional and 7 for
            // dental. For any other 4010 claim type the code list stays empty and _amtLimit keeps
            // its earlier value.
            var allowedCodesAmt = "";

            // reset amt code limit
            if (ClaimEntry.ClaimIs5010)
            {
                allowedCodesAmt = "D A8 EAF";
                _amtLimit = 3;
            }
            else
            {
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        allowedCodesAmt = "D AAE B6 F2 AU D8 DY F5 T T2";
                        _amtLimit = 10;
                        break;
                    case ClaimTypes.Institutional:
                        allowedCodesAmt = "C4 B6 T3 ZZ N1 KF PG AA B1 A8 YT";
                        _amtLimit = 11;
                        break;
                    case ClaimTypes.Dental:
                        allowedCodesAmt = "D AAE B6 F2 AU D8 F5";
                        _amtLimit = 7;
                        break;
                }
            }
            DictionariesMethods.FillComboBox(cmbAmtQual, DictionariesEntry.AmountQualifierCode, allowedCodesAmt);
        }

        private void SetVersionChangesInAdjudication()
        {
            // The MOA08 box and its label are hidden for dental claims and shown for the other
            // types.
            var showMOA08 = ClaimEntry.ClaimType != ClaimTypes.Dental;
            txtMOA08.Visible = showMOA08;
            lblMOA08.Visible = showMOA08;

            SetMiaAmtList();
        }

        /// <summary>
        ///  load selected patient in other subscriber tab
        /// </summary>
        private void LoadInsured()
        {
            // Each stored code is matched back to a combo entry through StringFunc.FindIndex. The
            // sequence, relationship, policy, group, insurance type and filing indicator are read
            // from fields 50–54 and 137 at _selectedIndex, the same positions SaveOtherInsured
            // writes.
            HIPAAUtilities.StringFunc.FindIndex(cmbSeq, ClaimEntry.ItemClaim.Value(50, _selectedIndex).StringValue);
            HIPAAUtilities.StringFunc.FindIndex(cmbRelationship, ClaimEntry.ItemClaim.Value(54, _selectedIndex).StringValue);
            txtPolicyNumber.Text = ClaimEntry.ItemClaim.Value(51, _selectedIndex).StringValue;
            txtGroupName.Text = ClaimEntry.ItemClaim.Value(52, _selectedIndex).StringValue;
            HIPAAUtilities.StringFunc.FindIndex(cmbInsuranceType, ClaimEntry.ItemClaim.Value(137, _selectedIndex).StringValue);
            HIPAAUtilities.StringFunc.FindIndex(cmbFiling, ClaimEntry.ItemClaim.Value(53, _selectedIndex).StringValue);

            // updateREF is false because the data comes from ClaimEntry.ItemClaim itself, so there
            // is nothing to copy into the REF fields.
            LoadInsuredInfo(ClaimEntry.ItemClaim, false);
        }

        /// <summary>
        /// Fills the other insured person fields from the given claim data
        /// </summary>
        private void LoadInsuredInfo(DynamicArrayNamespace.DynamicArray ItemClaim, bool updateREF)
        {
            // The person fields are read at GetCurrentIndex() rather than _selectedIndex, and both
            // the passed array and ClaimEntry.ItemClaim use that index.
            var index = GetCurrentIndex();
            txtLastName.Text = ItemClaim.Value(60, index).StringValue;
            _lastPatient = txtLastName.Text;
            txtFirstName.Text = ItemClaim.Value(61, index).StringValue;
            txtMiddle.Text = ItemClaim.Value(62, index).StringValue;
            txtSuffix.Text = ItemClaim.Value(63, index).StringValue;
            HIPAAUtilities.StringFunc.FindIndex(cmbIDQual, ItemClaim.Value(64, index).StringValue);
            txtID.Text = ItemClaim.Value(65, index).StringValue;
            // Field 66 holds the two address lines as sub-values 1 and 2. Field 69 holds zip in
            // sub-value 1 and, under 5010, country and subdivision in sub-values 2 and 3.
            txtAdd1.Text = ItemClaim.SubValue(66, index, 1).StringValue;
            txtAdd2.Text = ItemClaim.SubValue(66, index, 2).StringValue;
            txtCity.Text = ItemClaim.Value(67, index).StringValue;
            HIPAAUtilities.StringFunc.FindIndex(cmbState, ItemClaim.Value(68, index).StringValue);
            txtZip.Text = ItemClaim.SubValue(69, index, 1).StringValue;
            if (ClaimEntry.ClaimIs5010)
            {
                txtCountry.Text = ItemClaim.SubValue(69, index, 2).StringValue;
                txtSubdivision.Text = ItemClaim.SubValue(69, index, 3).StringValue;
            }
            else
            {
                // Under 4010 the birth date in field 70 is converted through Oconv with the "D4/"
                // code before it goes into the date picker. Gender is taken from field 71.
                dtpBirthDate.Text = ItemClaim.Oconv("D4/", 70, index);
                HIPAAUtilities.StringFunc.FindIndex(cmbGender, ItemClaim.Value(71, index).StringValue);
            }

            //handle moving data to primay or from primary
            if (updateREF)
            {
                // Fields 72 and 73 are copied from the passed array into ClaimEntry.ItemClaim at
                // the same index, so the REF wrapper below sees them.
                ClaimEntry.ItemClaim.Value(72, index).StringValue = ItemClaim.Value(72, index).StringValue;
                ClaimEntry.ItemClaim.Value(73, index).StringValue = ItemClaim.Value(73, index).StringValue;
            }

            // refresh REF list and data
            _refSubCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 1 : 3;

            // For a new entry SetSelectedIndex built the wrapper at -1, so it is rebuilt here at
            // the index the fields were read from.
            if (_selectedIndex == -1)
            {
                _otherInsuredREF = new RefControl(_refSubCntrl, 1, 72, index);
            }

            string result = "";
            // REF editing is enabled only when the loaded person passes ValidateInsuredData. The
            // collected messages are discarded.
            _otherInsuredREF.EnableRef(ValidateInsuredData(ref result), null);
            // The flag is cleared after the fields are filled, so the values just loaded do not
            // satisfy the _dirtyPatient check that guards the patient save in SaveOtherInsured.
            _dirtyPatient = false;
        }

        private ValidationStages ValidateOtherInsured(bool showMessageWithWarning)
        {
            // A new entry is refused once the list holds 2 or more items. With messages on, Cancel
            // in the box gives Error and any other answer gives NotValidated; without messages the
            // result is always NotValidated.
            if (_selectedIndex == -1 && LstInsured.Items.Count >= 2)
            {
                return showMessageWithWarning
                           ? FieldsMessageBox.Show("Only 2 Other Insured can be saved", "Other Insured") ==
                             DialogResult.Cancel ? ValidationStages.Error : ValidationStages.NotValidated
                           : ValidationStages.NotValidated;
            }

            // Delimiter and combo-text checks stop validation early with NotValidated, before the
            // required-field checks run. Text box spaces are trimmed in between.
            if (ClaimEntryUtils.CheckDelimitersInTxt(this, showMessageWithWarning))
            {
                return ValidationStages.NotValidated;
            }

            EntryCtrlUtil.TrimSpacesInTextBoxes(this);
            var result = string.Empty;
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(this, showMessageWithWarning))
            {
                return ValidationStages.NotValidated;
            }

            if (cmbSeq.SelectedIndex == -1)
            {
                result = "Payer Seq. # is required" + Environment.NewLine;
            }
            if (cmbRelationship.SelectedIndex == -1)
            {
                result = result + "The Relationship is required" + Environment.NewLine;
            }
            if (cmbInsuranceType.Visible)
            {
                // Only the first letter of the sequence text is compared. For example, "S -
                // Secondary" gives "S", so an unselected insurance type is an error even under
                // 5010; with "P" it is an error only if the star is showing (4010).
                var seqValue = cmbSeq.Text == "" ? "" : cmbSeq.Text.Substring(0, 1);
                if (cmbInsuranceType.SelectedIndex == -1 && (starInsuranceType.Visible || seqValue != "P"))
                {
                    result = result + "The Insurance Type is required" + Environment.NewLine;
                }
            }
            // Person-level errors are appended to the same message; the bool result is not needed
            // here because an empty result already means valid.
            ValidateInsuredData(ref result);

            if (string.IsNullOrEmpty(result))
            {
                return ValidationStages.Validated;
            }
            // A non-empty result gives the same Cancel-to-Error mapping as the count check above.
            return showMessageWithWarning
                       ? FieldsMessageBox.Show(result, "Other Insured") == DialogResult.Cancel
                             ? ValidationStages.Error
                             : ValidationStages.NotValidated
                       : ValidationStages.NotValidated;
        }

        private bool ValidateInsuredData(ref string result)
        {
            // Messages are gathered locally so the return value reflects only this method's
            // checks, even when result already holds text from the caller.
            var errors = "";

            if (txtLastName.Text == "")
            {
                errors = errors + "The Last Name is required " + Environment.NewLine;
            }

            if (txtID.Text == "")
            {
                errors = errors + "The ID Code is required" + Environment.NewLine;
            }

            if (cmbIDQual.SelectedIndex == -1)
            {
                errors = errors + "The ID Qualifier is required" + Environment.NewLine;
            }

            // 5010 checks city, state, zip, country and subdivision through CheckN4. 4010 instead
            // requires birth date and gender, but only when a first name is filled in.
            if (ClaimEntry.ClaimIs5010)
            {
                errors += ClaimEntryUtils.CheckN4(txtCity, cmbState, txtZip, txtCountry, txtSubdivision, false);
            }
            else
            {
                if ((txtFirstName.Text != "") & (ClaimEntry.ClaimIs5010 == false))
                {
                    if (dtpBirthDate.Text == "")
                    {
                        errors = errors + "The Birth Date is required for person" + Environment.NewLine;
                    }
                    if (cmbGender.SelectedIndex == -1)
                    {
                        errors = errors + "The Gender Code is required for person" + Environment.NewLine;
                    }
                }
            }

            // Errors are appended to the caller's text, never replacing it, and true is returned
            // only when no check failed.
            result += errors;
            return errors.Length == 0;
        }

        private void BtnSaveOtherIns_Click(object sender, EventArgs e)
        {
            SaveOtherInsured();
        }

        /// <summary>
        /// Save the actual Other Insured. If type is new it is necessary to increase the count of EditPattern
        /// </summary>
        private bool SaveOtherInsured()
        {
            // validate data
            if (EntryCtrlUtil.ControlIsCleared(tabPageOtherInsured, null))
            {
                // A cleared Other Insured page counts as a successful save and writes nothing.
                return true;
            }

            // Only NotValidated stops the save. Error still writes the fields, but the patient
            // database save further down requires Validated.
            var vstage = ValidateOtherInsured(true);
            if (vstage == ValidationStages.NotValidated)
            {
                return false;
            }
            // A new entry gets the next index after the values in field 60, never below 2. For
            // example, if field 60 holds 2 values the new entry goes to 3, and if it holds none it
            // goes to 2.
            if (_selectedIndex == -1)
            {
                SetSelectedIndex(Math.Max(ClaimEntry.ItemClaim.Field(60).count + 1, 2));
            }

            // The stored sequence is only the code letter. Empty text is stored as "".
            ClaimEntry.ItemClaim.Value(50, _selectedIndex).StringValue = cmbSeq.Text == "" ? "" : cmbSeq.Text.Substring(0, 1);
            // Code combos are stored through GetCode, while the state is stored as the combo's
            // full text.
            ClaimEntry.ItemClaim.Value(54, _selectedIndex).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbRelationship);
            ClaimEntry.ItemClaim.Value(51, _selectedIndex).StringValue = txtPolicyNumber.Text;
            ClaimEntry.ItemClaim.Value(52, _selectedIndex).StringValue = txtGroupName.Text;
            ClaimEntry.ItemClaim.Value(137, _selectedIndex).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbInsuranceType);
            ClaimEntry.ItemClaim.Value(53, _selectedIndex).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbFiling);

            ClaimEntry.ItemClaim.Value(60, _selectedIndex).StringValue = txtLastName.Text;
            ClaimEntry.ItemClaim.Value(61, _selectedIndex).StringValue = txtFirstName.Text;
            ClaimEntry.ItemClaim.Value(62, _selectedIndex).StringValue = txtMiddle.Text;
            ClaimEntry.ItemClaim.Value(63, _selectedIndex).StringValue = txtSuffix.Text;
            ClaimEntry.ItemClaim.Value(64, _selectedIndex).StringValue = HIPAAUtilities.StringFunc.GetCode(cmbIDQual);
            ClaimEntry.ItemClaim.Value(65, _selectedIndex).StringValue = txtID.Text;
            ClaimEntry.ItemClaim.SubValue(66, _selectedIndex, 1).StringValue = txtAdd1.Text;
            ClaimEntry.ItemClaim.SubValue(66, _selectedIndex, 2).StringValue = txtAdd2.Text;
            ClaimEntry.ItemClaim.Value(67, _selectedIndex).StringValue = txtCity.Text;
            ClaimEntry.ItemClaim.Value(68, _selectedIndex).StringValue = cmbState.Text;
            ClaimEntry.ItemClaim.SubValue(69, _selectedIndex, 1).StringValue = txtZip.Text;
            if (ClaimEntry.ClaimIs5010)
            {
                ClaimEntry.ItemClaim.SubValue(69, _selectedIndex, 2).StringValue = txtCountry.Text;
                ClaimEntry.ItemClaim.SubValue(69, _selectedIndex, 3).StringValue = txtSubdivision.Text;
            }

            // 5010 blanks the birth date and gender fields. 4010 stores the picker text and the
            // first letter of the gender, and leaves field 71 unchanged when no gender is
            // selected.
            if (ClaimEntry.ClaimIs5010)
            {
                ClaimEntry.ItemClaim.Value(70, _selectedIndex).StringValue = "";
                ClaimEntry.ItemClaim.Value(71, _selectedIndex).StringValue = "";
            }
            else
            {
                ClaimEntry.ItemClaim.Value(70, _selectedIndex).StringValue = dtpBirthDate.Text;
                if (cmbGender.SelectedIndex != -1)
                {
                    ClaimEntry.ItemClaim.Value(71, _selectedIndex).StringValue = cmbGender.Text.Substring(0, 1);
                }
            }

            // save date REF
            _otherInsuredREF.SaveRef();

            // REF editing is switched on after every completed save, whatever the person checks
            // returned.
            _otherInsuredREF.EnableRef(true, null);

            // The subscriber is written to the patient store only when the person changed, saving
            // patients is turned on in settings, and validation fully passed. _dirtyPatient stays
            // true if SaveSubscriber returns false, so a later save tries again.
            if (_dirtyPatient && ClaimEntrySettings.SavePatients && vstage == ValidationStages.Validated)
            {
                _dirtyPatient = !_sqlPatient.SaveSubscriber(ClaimEntry.ItemClaim, _selectedIndex);
            }
            // The list is reloaded after every save so it shows the entry just written.
            LoadLstView();
            return true;
        }

        #endregion
    }
}
