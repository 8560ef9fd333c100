/*
 * Moves a service line's extra details between the form's controls and the ItemClaim record,
 * always addressing the line through SelectIndexLine. SelectIndexLine must point at the right line
 * before any Load or Save call. Most groups follow one pattern. Load copies stored sub-values into
 * the controls. Save first checks the matching IsCleared: if every control is empty it wipes the
 * whole value, and otherwise it validates and writes each position, filling some positions with
 * fixed literals. The ambulance certification entries live in LineCrcSegment and are shown as list
 * rows tagged with their sub-value index, and selectIndexCRC_Amb tracks whether the next save adds
 * a new entry or overwrites one.
 */
namespace HIPAAClaimEntry
{
    using System;
    using System.Windows.Forms;
    using HIPAAEntryUtils;
    using HIPAAUtilities;
    using HIPAABase;
    using HIPAABase.Messages;
    using HIPAAUtilities.Database;
    using static HIPAAClaimEntry.Classes.ClaimEntry;
    using HIPAAClaimEntry.Classes;

    internal partial class CntrlProfessionalLines : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Resets the amount editor and also empties the list. ClearAMTControls alone leaves the
        /// listed rows in place.
        /// </summary>
        private void ClearAMT()
        {
            ClearAMTControls();

            this.lstAmt.Items.Clear();
        }

        private void LstAmt_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstAmt.SelectedItems.Count == 0) { return; }

            // List rows are zero-based but stored sub-values start at 1, so the first row (Index
            // 0) edits sub-value 1 of entries 309 and 310. This assumes the list rows follow the
            // stored order one for one.
            selectIndexAmt = this.lstAmt.SelectedItems[0].Index + 1;


            // Relabels the button so the next click overwrites the selected entry instead of
            // adding one.
            btnAmtSave.Text = "Save";

            StringFunc.FindIndex(this.cmbAmtQualifier, ItemClaim.SubValue(309, this.SelectIndexLine, this.selectIndexAmt).StringValue);
            this.txtAmtCode.Text = ItemClaim.SubValue(310, this.SelectIndexLine, this.selectIndexAmt).StringValue;
        }


        private void LoadAddInfo()
        {
            // Each Load reads straight from the stored record. LoadCRC starts by clearing its own
            // three groups, so reloading never duplicates list rows.
            LoadCR1();
            LoadCR2();
            LoadCR3_SV5();
            LoadCR5();

            LoadCRC();
            LoadHSDLstView();
        }

        private void ClearAddInfo()
        {
            ClearCR1();
            ClearCR2();
            // Only the CR3 controls are reset here. The SV5 text boxes and combo are emptied only
            // by BtnSV5Clear_Click.
            ClearCR3();
            ClearCR5();

            ClearCRCAmb();
            ClearCRC_H();
            ClearCRC_DME();
            
            // The repricing and paperwork sub-controls keep their own state, so they are cleared
            // through their own ClearControl calls.
            cntrlLineRepricing.ClearControl();
            ClearHSD();
            cntrlPaperwork.ClearControl();
        }

        private void LoadCR1()
        {
            // Sub-value positions match the control suffixes (txtCR102 ↔ position 2). Positions 1,
            // 5, 7 and 8 are written by SaveCR1 and have no control.
            this.txtCR102.Text = ItemClaim.SubValue(335, this.SelectIndexLine, 2).StringValue;
            StringFunc.FindIndex(this.cmbCR103, ItemClaim.SubValue(335, this.SelectIndexLine, 3).StringValue);
            StringFunc.FindIndex(this.cmbCR104, ItemClaim.SubValue(335, this.SelectIndexLine, 4).StringValue);

            this.txtCR106.Text = ItemClaim.SubValue(335, this.SelectIndexLine, 6).StringValue;

            this.txtCR109.Text = ItemClaim.SubValue(335, this.SelectIndexLine, 9).StringValue;
            this.txtCR110.Text = ItemClaim.SubValue(335, this.SelectIndexLine, 10).StringValue;
            // Scans every sub-value of entry 344, where text part 1 is a qualifier and part 2 the
            // quantity. If a qualifier appears twice, the later entry wins. Qualifiers other than
            // "PT" and "FL" are ignored.
            for (int i = 1; i <= ItemClaim.Value(344, this.SelectIndexLine).count; i++)
            {
                if (ItemClaim.TextValue(344, this.SelectIndexLine, i, 1).StringValue == "PT")
                {
                    this.txtQTY1.Text = ItemClaim.TextValue(344, this.SelectIndexLine, i, 2).StringValue;
                }
                if (ItemClaim.TextValue(344, this.SelectIndexLine, i, 1).StringValue == "FL")
                {
                    this.txtQTY2.Text = ItemClaim.TextValue(344, this.SelectIndexLine, i, 2).StringValue;
                }
            }
            
        }

        private void TxtQTY1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits, backspace (char 8), '.' and ','. All other keystrokes are
            // swallowed by setting Handled. The same filter is repeated on each numeric box below.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private void TxtQTY2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private void TxtCR102_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private void TxtCR106_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private bool ValidateCR1()
        {
            // A true result from the delimiter check aborts validation before any warning is built
            // here. Trimming runs after it and before the emptiness checks below.
            if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpAmbulanceTransport, true)) { return false; }
            this.grpAmbulanceTransport.TrimSpacesInTextBoxes();

            string errorMsg = String.Empty;

            // The transport code is required only for claims that are not 5010. The other two
            // checks always apply. Messages pile up so that one warning lists every missing field.
            if ((!ClaimEntry.ClaimIs5010) && this.cmbCR103.SelectedIndex == -1) { errorMsg = "Ambulance Transport Code is required" + Environment.NewLine; }
            if (this.cmbCR104.SelectedIndex == -1) { errorMsg = errorMsg + "Ambulance Transport Reason Code is required" + Environment.NewLine; }
            if (this.txtCR106.Text == "") { errorMsg = errorMsg + "Transport Distance is required"; }

            if (string.IsNullOrEmpty(errorMsg))
                return true;

            HIPAAMessageBox.ShowWarning(errorMsg, "");
            return false;
        }

        private void BtnCR1Save_Click(object sender, EventArgs e)
        {
            // SaveCR1's result is not checked, so SaveQTY runs whether or not validation passed.
            SaveCR1();
            SaveQTY();
        }

        private void SaveQTY()
        {
            // Empties entry 344 first, so the two writes below rebuild it from scratch. Each write
            // passes index -1, the same index the ambulance save uses for a new entry. If both
            // boxes hold text, "PT" is written before "FL".
            ItemClaim.Value(344, this.SelectIndexLine).StringValue = String.Empty;

            if (txtQTY1.Text != String.Empty)
            {
                ItemClaim.SubValue(344, this.SelectIndexLine, -1).StringValue = "PT" + Unidata.TM + this.txtQTY1.Text;
            }
            
            if (txtQTY2.Text != String.Empty)
            {
                ItemClaim.SubValue(344, this.SelectIndexLine, -1).StringValue = "FL" + Unidata.TM + this.txtQTY2.Text;
            }
        }

        private bool SaveCR1()
        {
            // An all-empty group deletes the whole value instead of storing empty positions. The
            // quantity boxes are not part of this test.
            if (CR1IsCleared())
            {
                ItemClaim.Value(335, this.SelectIndexLine).StringValue = String.Empty;
                return true;
            }
            else
            {
                if (!ValidateCR1()) return false;

                // Positions 1 and 5 always get the literals "LB" and "DH". Positions 7 and 8 are
                // forced empty on every save.
                ItemClaim.SubValue(335, this.SelectIndexLine, 1).StringValue = "LB";
                ItemClaim.SubValue(335, this.SelectIndexLine, 2).StringValue = this.txtCR102.Text;
                ItemClaim.SubValue(335, this.SelectIndexLine, 3).StringValue = this.cmbCR103.GetCode();
                ItemClaim.SubValue(335, this.SelectIndexLine, 4).StringValue = this.cmbCR104.GetCode();

                ItemClaim.SubValue(335, this.SelectIndexLine, 5).StringValue = "DH";

                ItemClaim.SubValue(335, this.SelectIndexLine, 6).StringValue = this.txtCR106.Text;

                ItemClaim.SubValue(335, this.SelectIndexLine, 7).StringValue = string.Empty;
                ItemClaim.SubValue(335, this.SelectIndexLine, 8).StringValue = string.Empty;

                ItemClaim.SubValue(335, this.SelectIndexLine, 9).StringValue = this.txtCR109.Text;
                ItemClaim.SubValue(335, this.SelectIndexLine, 10).StringValue = this.txtCR110.Text;

                return true;
            }

        }

        private bool CR1IsCleared()
        {
            return txtCR102.Text == "" &&
                cmbCR103.SelectedIndex == -1 &&
                cmbCR104.SelectedIndex == -1 &&
                txtCR106.Text == "" &&
                txtCR109.Text == "" &&
                txtCR110.Text == "";
        }

        private void ClearCR1()
        {
            this.txtCR102.Text = "";
            this.cmbCR103.SelectedIndex = -1;
            this.cmbCR104.SelectedIndex = -1;
            this.txtCR106.Text = "";
            this.txtCR109.Text = "";
            this.txtCR110.Text = "";

            
            // The quantity boxes sit outside CR1IsCleared but are still reset here, so a cleared
            // group followed by Save also empties entry 344 through SaveQTY.
            this.txtQTY1.Text = "";
            this.txtQTY2.Text = "";
        }

        private void BtnCR1Clear_Click(object sender, EventArgs e)
        {
            ClearCR1();
        }

        private void LoadCR2()
        {
            // For 5010 claims nothing is loaded, and the controls keep whatever was last set, such
            // as the reset done by ClearAddInfo.
            if (ClaimEntry.ClaimIs5010)
            {
                return;
            }

            StringFunc.FindIndex(this.cmbCR208, ItemClaim.SubValue(336, this.SelectIndexLine, 8).StringValue);
            this.txtCR210.Text = ItemClaim.SubValue(336, this.SelectIndexLine, 10).StringValue;
            this.txtCR211.Text = ItemClaim.SubValue(336, this.SelectIndexLine, 11).StringValue;
            // Only "Y" checks the box. "N", an empty value or any other value leaves it unchecked.
            this.chkCR212.Checked = ItemClaim.SubValue(336, this.SelectIndexLine, 12).StringValue == "Y";

            
        }

        private void BtnCR2Save_Click(object sender, EventArgs e)
        {
            SaveCR2();
        }

        private bool SaveCR2()
        {
            if (CR2IsCleared())
            {
                ItemClaim.Value(336, this.SelectIndexLine).StringValue = String.Empty;
                return true;
            }
            else
            {
                // Only the condition code is mandatory. Focus moves to it so the user can pick a
                // value at once.
                if (this.cmbCR208.SelectedIndex == -1)
                {
                    HIPAAMessageBox.ShowWarning("Nature of Condition Code is required", "");
                    this.cmbCR208.Focus();
                    return false;
                }


                ItemClaim.SubValue(336, this.SelectIndexLine, 8).StringValue = this.cmbCR208.GetCode();

                ItemClaim.SubValue(336, this.SelectIndexLine, 10).StringValue = this.txtCR210.Text;
                ItemClaim.SubValue(336, this.SelectIndexLine, 11).StringValue = this.txtCR211.Text;
                // Writes an explicit "N" when the box is unchecked. CR2IsCleared treats an
                // unchecked box as empty, so a group with only "N" counts as cleared.
                ItemClaim.SubValue(336, this.SelectIndexLine, 12).StringValue = this.chkCR212.Checked ? "Y" : "N";
                return true;
            }
        }

        private void BtnCR2Clear_Click(object sender, EventArgs e)
        {
            ClearCR2();
        }

        private void ClearCR2()
        {
            this.cmbCR208.SelectedIndex = -1;
            this.txtCR210.Text = "";
            this.txtCR211.Text = "";
            this.chkCR212.Checked = false;
        }

        private bool CR2IsCleared()
        {
            return cmbCR208.SelectedIndex == -1 &&
                txtCR210.Text == "" &&
                txtCR211.Text == "" &&
                !chkCR212.Checked;
        }

        /// <summary>
        /// DME Rental Price
        /// </summary>
        private void TxtSV504_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        /// <summary>
        /// DME Purchase Price
        /// </summary>
        private void TxtSV505_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }
        /// <summary>
        /// Length Of Medical Necessity
        /// </summary>
        private void TxtSV503_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private void BtnSV5Clear_Click(object sender, EventArgs e)
        {
            this.txtSV503.Text = "";
            this.txtSV504.Text = "";
            this.txtSV505.Text = "";
            this.cmbSV506.SelectedIndex = -1;
        }

        /// <summary>
        /// All four SV5 controls must be empty for the group to count as cleared. Entry 355 is then
        /// wiped on save.
        /// </summary>
        private bool SV5IsCleared()
        {
            return txtSV503.Text == "" &&
                txtSV504.Text == "" &&
                txtSV505.Text == "" &&
                cmbSV506.SelectedIndex == -1;
                
        }

        private void BtnSV5Save_Click(object sender, EventArgs e)
        {
            SaveSV5();
        }

        private bool SaveSV5()
        {
            if (SV5IsCleared())
            {
                ItemClaim.Value(355, this.SelectIndexLine).StringValue = String.Empty;
                return true;
            }
            else
            {
                if (!ValidateSV5()) return false;

                // Position 1 combines the literal "HC" with the procedure code from txtSV101_2, a
                // control outside the DME group, joined by the Unidata text mark.
                ItemClaim.SubValue(355, this.SelectIndexLine, 1).StringValue = "HC" + Unidata.TM + this.txtSV101_2.Text;
                ItemClaim.SubValue(355, this.SelectIndexLine, 2).StringValue = "DA";
                ItemClaim.SubValue(355, this.SelectIndexLine, 3).StringValue = this.txtSV503.Text;

                // Both prices go through the MR2 input conversion. LoadCR3_SV5 reverses it with
                // the matching Oconv call.
                ItemClaim.Iconv(this.txtSV504.Text, "MR2", 355, this.SelectIndexLine, 4);
                ItemClaim.Iconv(this.txtSV505.Text, "MR2", 355, this.SelectIndexLine, 5);

                ItemClaim.SubValue(355, this.SelectIndexLine, 6).StringValue = this.cmbSV506.GetCode();

                return true;
            }
        }

        private bool ValidateSV5()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpDMEService, true)) { return false; }
            this.grpDMEService.TrimSpacesInTextBoxes();

            string errorMsg = String.Empty;

            // The medical-necessity length is always required. The two prices and the rental
            // indicator are added as requirements only for 5010 claims.
            if (this.txtSV503.Text == "")
            {
                errorMsg = "Length of Medical Necessity is required" + Environment.NewLine;
            }


            if (ClaimEntry.ClaimIs5010)
            {
                if (this.txtSV504.Text == "") { errorMsg = errorMsg + "DME Rental Price is required" + Environment.NewLine; }

                if (this.txtSV505.Text == "") { errorMsg = errorMsg + "DME Purchase Price is required" + Environment.NewLine; }

                if (this.cmbSV506.SelectedIndex == -1) { errorMsg = errorMsg + "Rental Unit Price Indicator is required" + Environment.NewLine; }
            }

            if (string.IsNullOrEmpty(errorMsg)) { return true; }
            HIPAAMessageBox.ShowWarning(errorMsg, "");
            return false;
        }


        /// <summary>
        /// DME Duration
        /// </summary>
        private void TxtCR303_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',');
        }

        private bool ValidateCR3()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpDMECert, true)) { return false; }
            this.grpDMECert.TrimSpacesInTextBoxes();

            string errorMsg = String.Empty;

            // Both the certification type and the duration are required, and one warning lists
            // whichever are missing.
            if (this.cmbCR301.SelectedIndex == -1) { errorMsg = "Certification Type Code is required" + Environment.NewLine; }
            if (this.txtCR303.Text == "") { errorMsg = errorMsg + "DME Duration is required" + Environment.NewLine; }

            if (string.IsNullOrEmpty(errorMsg)) { return true; }
            HIPAAMessageBox.ShowWarning(errorMsg, "");
            return false;
        }

        private void BtnCRC3Save_Click(object sender, EventArgs e)
        {
            SaveCRC3();
        }

        private bool SaveCRC3()
        {
            if (CR3IsCleared())
            {
                ItemClaim.Value(337, this.SelectIndexLine).StringValue = String.Empty;
                return true;
            }
            else
            {
                if (!ValidateCR3()) return false;

                ItemClaim.SubValue(337, this.SelectIndexLine, 1).StringValue = this.cmbCR301.GetCode();
                // Position 2 is always the literal "MO" and has no control of its own.
                ItemClaim.SubValue(337, this.SelectIndexLine, 2).StringValue = "MO";
                ItemClaim.SubValue(337, this.SelectIndexLine, 3).StringValue = this.txtCR303.Text;

                return true;
            }
        }

        private void BtnCRC3Clear_Click(object sender, EventArgs e)
        {
            ClearCR3();
        }

        private void ClearCR3()
        {
            this.cmbCR301.SelectedIndex = -1;
            this.txtCR303.Text = "";
        }

        private bool CR3IsCleared()
        {
            return cmbCR301.SelectedIndex == -1 &&
                txtCR303.Text == "";
        }

        private void LoadCR3_SV5()
        {
            // Loads two groups at once. SV5 controls read entry 355, and CR3 controls read entry
            // 337.
            this.txtSV503.Text = ItemClaim.SubValue(355, this.SelectIndexLine, 3).StringValue;

            // The MR2 output conversion formats the stored prices for display, pairing with the
            // Iconv in SaveSV5.
            this.txtSV504.Text = ItemClaim.Oconv("MR2", 355, this.SelectIndexLine, 4);
            this.txtSV505.Text = ItemClaim.Oconv("MR2", 355, this.SelectIndexLine, 5);

            StringFunc.FindIndex(this.cmbSV506, ItemClaim.SubValue(355, this.SelectIndexLine, 6).StringValue);
            StringFunc.FindIndex(this.cmbCR301, ItemClaim.SubValue(337, this.SelectIndexLine, 1).StringValue);

            this.txtCR303.Text = ItemClaim.SubValue(337, this.SelectIndexLine, 3).StringValue;
        }

        private void LoadCR5()
        {
            StringFunc.FindIndex(this.cmbCertType, ItemClaim.SubValue(338, this.SelectIndexLine, 1).StringValue);
            this.txtCertCount.Text = ItemClaim.SubValue(338, this.SelectIndexLine, 2).StringValue;
            this.txtBlood.Text = ItemClaim.SubValue(338, this.SelectIndexLine, 10).StringValue;
            this.txtOxygen.Text = ItemClaim.SubValue(338, this.SelectIndexLine, 11).StringValue;

            StringFunc.FindIndex(this.cmbCR512, ItemClaim.SubValue(338, this.SelectIndexLine, 12).StringValue);

            // Each checkbox matches its own digit at its own position: 13 must hold "1", 14 "2"
            // and 15 "3". Any other stored value leaves the box unchecked.
            this.chkCR513.Checked = ItemClaim.SubValue(338, this.SelectIndexLine, 13).StringValue == "1";
            this.chkCR514.Checked = ItemClaim.SubValue(338, this.SelectIndexLine, 14).StringValue == "2";
            this.chkCR515.Checked = ItemClaim.SubValue(338, this.SelectIndexLine, 15).StringValue == "3";
        }

        private void BtnCR5Save_Click(object sender, EventArgs e)
        {
            SaveCR5();
        }

        private bool SaveCR5()
        {
            if (CR5IsCleared())
            {
                ItemClaim.Value(338, this.SelectIndexLine).StringValue = String.Empty;
                return true;
            }
            else
            {
                // Checks stop at the first missing field, so only one warning is shown per
                // attempt. The blood quantity and the CR512 code are optional.
                if (this.cmbCertType.SelectedIndex == -1)
                {
                    HIPAAMessageBox.ShowWarning("Please select the certificate type", "");
                    return false;
                }
                if (this.txtCertCount.Text == "")
                {
                    HIPAAMessageBox.ShowWarning("Please enter the certificate count", "");
                    return false;
                }
                if (this.txtOxygen.Text == "")
                {
                    HIPAAMessageBox.ShowWarning("Please enter the oxygen quantity", "");
                    return false;
                }

                // Positions 3 to 9 are never written here, so whatever they hold stays unchanged
                // unless the whole value is wiped.
                ItemClaim.SubValue(338, this.SelectIndexLine, 1).StringValue = this.cmbCertType.GetCode();
                ItemClaim.SubValue(338, this.SelectIndexLine, 2).StringValue = this.txtCertCount.Text;

                ItemClaim.SubValue(338, this.SelectIndexLine, 10).StringValue = this.txtBlood.Text;
                ItemClaim.SubValue(338, this.SelectIndexLine, 11).StringValue = this.txtOxygen.Text;
                ItemClaim.SubValue(338, this.SelectIndexLine, 12).StringValue = this.cmbCR512.GetCode();

                // A checked box stores its own digit, and an unchecked one stores an empty string.
                // This mirrors the digit tests in LoadCR5.
                ItemClaim.SubValue(338, this.SelectIndexLine, 13).StringValue = this.chkCR513.Checked ? "1" : "";
                ItemClaim.SubValue(338, this.SelectIndexLine, 14).StringValue = this.chkCR514.Checked ? "2" : "";
                ItemClaim.SubValue(338, this.SelectIndexLine, 15).StringValue = this.chkCR515.Checked ? "3" : "";

                return true;
            }
        }

        private void BtnCR5Clear_Click(object sender, EventArgs e)
        {
            ClearCR5();
        }

        private void ClearCR5()
        {
            this.cmbCertType.SelectedIndex = -1;
            this.txtCertCount.Text = "";
            this.txtBlood.Text = "";
            this.txtOxygen.Text = "";
            this.cmbCR512.SelectedIndex = -1;
            this.chkCR513.Checked = false;
            this.chkCR514.Checked = false;
            this.chkCR515.Checked = false;
        }

        private bool CR5IsCleared()
        {
            return cmbCertType.SelectedIndex == -1 &&
                txtCertCount.Text == "" &&
                txtBlood.Text == "" &&
                txtOxygen.Text == "" &&
                cmbCR512.SelectedIndex == -1 &&
                !chkCR513.Checked &&
                !chkCR514.Checked &&
                !chkCR515.Checked;
        }

        private bool ValidataCRCA()
        {
            // Same delimiter check and trim as the other groups, here over the ambulance frame.
            if (ClaimEntryUtils.CheckDelimitersInTxt(FrameAmb, true)) { return false; }
            FrameAmb.TrimSpacesInTextBoxes();

            string errorMsg = string.Empty;
            if (this.cmbCRC03.Text == "")
            {
                errorMsg = "The Condition 1 is required";
            }
            // A value of 0 or less means a new entry is being added, and the limit applies only
            // then. With three "07" entries loaded, countCRC_Amb is 3, so adding a fourth is
            // refused while editing one of the three is still allowed.
            if (this.selectIndexCRC_Amb <= 0 && this.countCRC_Amb >= 3)
            {
                errorMsg += "Ambulance certification can be repeated only 3 times.";
            }

            if (string.IsNullOrEmpty(errorMsg)) { return true; }
            HIPAAMessageBox.ShowWarning(errorMsg, "");
            return false;
        }

        private void LoadCRC()
        {
            ClearCRCAmb();
            ClearCRC_H();
            ClearCRC_DME();

            // Walks every sub-value of LineCrcSegment and routes it by the code in text part 1.
            // Codes other than "07", "70", "09" and "11" are skipped.
            for (int i = 1; i <= ItemClaim.Value(LineCrcSegment, this.SelectIndexLine).count; i++)
            {
                switch (ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, i, 1).StringValue)
                {
                    case "07":
                        LoadCRC_Amb(i);
                        break;
                    case "70":
                        switch (ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, i, 2).StringValue)
                        {
                            case "Y":
                                // The hospice-style combo maps "Y" to index 0 and "N" to index 1.
                                // Any other indicator leaves the selection as ClearCRC_H set it.
                                this.cmbH.SelectedIndex = 0;
                                break;
                            case "N":
                                this.cmbH.SelectedIndex = 1;
                                break;
                        }
                        this.CRC_HIsCleared = false;
                        // Remembers which sub-value holds the "70" entry. If several exist, the
                        // last one scanned wins.
                        this.selectIndexCRC_H = i;
                        break;
                    case "09":
                    case "11":
                        LoadCRC_DME(i);
                        break;
                }
            }
        }

        private void LoadCRC_Amb(int X)
        {
            // The first row shows the code, the indicator and condition 3. Each Tag stores
            // sub-value X, so a double-click or delete on any row resolves to the whole entry.
            ListViewItem item = lstAmb.Items.Add(ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, X, 1).StringValue);
            item.Tag = X;
            string certConditionIndicator = ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, X, 2).StringValue;
            item.SubItems.Add(certConditionIndicator);
            item.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRC03, ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, X, 3).StringValue));

            // Conditions 4 to 7 each add a continuation row with a blank first column that repeats
            // the indicator. An entry with conditions 3, 4 and 6 therefore shows three rows.
            for (int iCondition = 4; iCondition <= 7; iCondition++)
            {
                if (ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, X, iCondition).StringValue != "")
                {
                    item = lstAmb.Items.Add("");
                    item.Tag = X;
                    item.SubItems.Add(certConditionIndicator);
                    item.SubItems.Add(ClaimEntryUtils.GetDescription(cmbCRC03, ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, X, iCondition).StringValue));
                }
            }
            // Counted once per stored entry, not per row, so the three-entry limit in ValidataCRCA
            // counts certifications, not rows.
            this.countCRC_Amb++;
        }

        private void BtnCRCASave_Click(object sender, EventArgs e)
        {
            if (!ValidataCRCA()) { return; }
            // Builds "07", the Y/N indicator and condition 3, joined by Unidata text marks.
            string str = "07" + Unidata.TM +
                (this.chkCRC02.Checked ? "Y" : "N") + Unidata.TM;
            str = str + cmbCRC03.GetCode();


            // Optional conditions are appended only when selected, so gaps close up. If CRC04 is
            // empty and CRC05 is set, the CRC05 code lands in text part 4 and reloads into
            // cmbCRC04.
            if (this.cmbCRC04.SelectedIndex != -1)
            {
                str = str + Unidata.TM + this.cmbCRC04.GetCode();
            }
            if (this.cmbCRC05.SelectedIndex != -1)
            {
                str = str + Unidata.TM + this.cmbCRC05.GetCode();
            }
            if (this.cmbCRC06.SelectedIndex != -1)
            {
                str = str + Unidata.TM + this.cmbCRC06.GetCode();
            }
            if (this.cmbCRC07.SelectedIndex != -1)
            {
                str = str + Unidata.TM + this.cmbCRC07.GetCode();
            }

            // Any non-positive index is turned into -1, the index used when no existing entry is
            // being edited.
            if (this.selectIndexCRC_Amb <= 0)
            {
                selectIndexCRC_Amb = -1;
            }


            ItemClaim.SubValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb).StringValue = str;
            // Reloading rebuilds the list and, through ClearCRCAmb, resets the index to 0 and the
            // button to "Add".
            LoadCRC();
        }

        private void ClearCRCAmbControls()
        {
            this.chkCRC02.Checked = false;
            this.cmbCRC03.SelectedIndex = -1;
            this.cmbCRC04.SelectedIndex = -1;
            this.cmbCRC05.SelectedIndex = -1;
            this.cmbCRC06.SelectedIndex = -1;
            this.cmbCRC07.SelectedIndex = -1;
            // Zero marks add mode for the save and validation code.
            this.selectIndexCRC_Amb = 0;
            this.btnCRCASave.Text = "Add";
        }

        private void ClearCRCAmb()
        {
            ClearCRCAmbControls();
            this.lstAmb.Items.Clear();
            this.countCRC_Amb = 0;
        }

        private void LstAmb_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstAmb.SelectedItems.Count == 0) { return; }

            // The Tag holds the stored sub-value index from LoadCRC_Amb. If parsing fails,
            // TryParse sets the index to 0, which puts the editor back into add mode.
            if (!Int32.TryParse(this.lstAmb.SelectedItems[0].Tag.ToString(), out selectIndexCRC_Amb))
            {
                return;
            }

            this.chkCRC02.Checked = ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb, 2).StringValue == "Y";

            // Conditions 3 to 7 are read by text position. Gaps closed up on save therefore show
            // up in earlier combos.
            StringFunc.FindIndex(this.cmbCRC03, ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb, 3).StringValue);
            StringFunc.FindIndex(this.cmbCRC04, ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb, 4).StringValue);
            StringFunc.FindIndex(this.cmbCRC05, ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb, 5).StringValue);
            StringFunc.FindIndex(this.cmbCRC06, ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb, 6).StringValue);
            StringFunc.FindIndex(this.cmbCRC07, ItemClaim.TextValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb, 7).StringValue);

            this.btnCRCASave.Text = "Save";
        }

        private void BtnCRCADelete_Click(object sender, EventArgs e)
        {
            if (lstAmb.SelectedItems.Count == 0) { return; }

            if (!Int32.TryParse(this.lstAmb.SelectedItems[0].Tag.ToString(), out selectIndexCRC_Amb))
            {
                return;
            }

            // Removes the whole certification entry, including every continuation row tagged with
            // the same index. The reload then renumbers the tags of later entries.
            ItemClaim.SubValue(LineCrcSegment, this.SelectIndexLine, this.selectIndexCRC_Amb).Del();
            LoadCRC();
        }

        private void CmdCRCSave_Click(object sender, EventArgs e)
        {
            SaveCRC(true);
        }



    }
}
