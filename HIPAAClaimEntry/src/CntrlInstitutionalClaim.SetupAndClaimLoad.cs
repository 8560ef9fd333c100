/*
 * Builds the institutional claim entry control. It fills the control's dictionary combo boxes,
 * then reshapes labels, item lists and tabs to the claim version flagged by
 * ClaimEntry.ClaimIs5010. It also copies stored claim fields into the controls and checks the CLM
 * group before saving. The constructor runs the four SetVersionChanges methods after the
 * dictionary fills, so version-specific items are added to or removed from lists that already hold
 * their common entries. LoadCLM reads numbered fields of ClaimEntry.ItemClaim, several of which
 * are parallel value lists read with a shared index. ValidateCLM reads the same controls back and
 * gathers one message per missing field.
 */
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;



namespace HIPAAClaimEntry

{

    internal partial class CntrlInstitutionalClaim : UserControl, IClaimControl, IMovableControl

    {
        private System.ComponentModel.IContainer components = null;

        public CntrlInstitutionalClaim()
        {
            // InitializeComponent must run first, because every following call touches controls
            // that it creates.
            InitializeComponent();
            DictionariesMethods.FillComboBox(cmbAdmissionType, DictionariesEntry.AdmissionType);
            DictionariesMethods.FillComboBox(cmbAdmissionSource, DictionariesEntry.AdmissionSource);
            DictionariesMethods.FillComboBox(cmbPatientStatus, DictionariesEntry.PatientStatus);
            DictionariesMethods.FillComboBox(cmbConditionCode, DictionariesEntry.ConditionCodes);
            DictionariesMethods.FillComboBox(cmbOccCode, DictionariesEntry.OccurrenceCodes);
            DictionariesMethods.FillComboBox(cmbOccSpanCode, DictionariesEntry.OccurrenceSpanCodes);

            DictionariesMethods.FillComboBox(cmbTreatment, DictionariesEntry.TreatmentCodes);

            DictionariesMethods.FillComboBox(cmbCLM05_1, DictionariesEntry.FacilityTypes);
            FillDiagnosticCodes();
            // The handler is attached only after FillDiagnosticCodes has run, so CheckedChanged
            // events raised before this point never reach it; it reacts only to later changes of
            // the ICD9 radio button.
            rdICD9.CheckedChanged += RdICD9_CheckedChanged;
            // Version-dependent layout is applied once, at construction, from the current
            // ClaimEntry.ClaimIs5010 value, so the control reflects whatever version was set
            // before it was created.
            SetVersionChangesInClaim();
            SetVersionChangesInHI();
            SetVersionChangesInRef_Days_K3();
            SetVersionChangesInNonUB();
        }
        /// <summary>
        /// Exposes the Total Charges text box (CLM02) as a plain string, read and written without
        /// any formatting or parsing.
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
       
        #region Set Version Changes Methods

        private void SetVersionChangesInClaim()//SvChClm
        {
            // CLM06 and its label and star are shown only when the claim is not 5010; LoadCLM
            // still sets its selection in both cases.
            bool showCLM06 = !ClaimEntry.ClaimIs5010;
            lblCLM06.Visible = showCLM06;
            cmbCLM06.Visible = showCLM06;
            starCLM06.Visible = showCLM06;

            // Field Total Charges - CLM02
            starCLM02.Visible = !ClaimEntrySettings.CalculateTotal;
            // When totals are calculated, CLM02 is coloured as situational and loses its required
            // star, matching ValidateCLM, which then stops requiring a typed total.
            txtCLM02.BackColor = ClaimEntrySettings.CalculateTotal
                ? ClaimEntry.ColorSituational
                : ClaimEntry.ColorRequired;

            // Provider accept Assignme
            cmbCLM07.Items.Clear();
            // The list is rebuilt from scratch, so its item indexes depend on version: in 5010 A,
            // B, C sit at 0, 1, 2, otherwise A is 0 and C is 1.
            cmbCLM07.Items.Add("A - Assigned");
            if (ClaimEntry.ClaimIs5010)
            {
                cmbCLM07.BackColor = ClaimEntry.ColorRequired;
                starCLM07.Visible = true;
                cmbCLM07.Items.Add("B - Assignment Accepted on Clinical Lab Services Only");
                cmbCLM07.Items.Add("C - Not Assigned");
            }
            else
            {
                cmbCLM07.BackColor = ClaimEntry.ColorSituational;
                starCLM07.Visible = false;
                cmbCLM07.Items.Add("C - Not Assigned");
            }
            cmbCLM08.Items.Clear();
            cmbCLM08.Items.Add("Y - Yes");
            cmbCLM08.Items.Add("N - No");
            if (ClaimEntry.ClaimIs5010)
            {
                // W is appended only in 5010, so it is always the third item after Y and N.
                cmbCLM08.Items.Add("W - Not Applicable");
            }

            cmbCLM09.Items.Clear();
            cmbCLM09.Items.Add("I - Informed Consent to Release Medical Information for Conditions or Diagnoses Regulated by Federal Statues");
            cmbCLM09.Items.Add("Y - Yes, Provider has a Signed Statement Permitting Release of Medical Billing Data Related toa Claim");
            if (!ClaimEntry.ClaimIs5010)
            {
                cmbCLM09.Items.Add("A - Appropriate Release of Information on File at Health Care Service Provider or at Utilization Review Organization");
                cmbCLM09.Items.Add("M - The Provider has Limited or Restricted Ability to Release Data Related to a Claim");
                cmbCLM09.Items.Add("N - No, Provider is not allowed to Release Data");
                cmbCLM09.Items.Add("O - On file at Payor or at Plan Sponser");
            }

            chkCLM18.Visible = !ClaimEntry.ClaimIs5010;

            if (ClaimEntry.ClaimIs5010)
            {
                // The Contains checks let this method run again without adding a duplicate item; a
                // newly added code goes to the end of the list.
                if (!cmbCLM20.Items.Contains("15 - Natural Disaster"))
                {
                    cmbCLM20.Items.Add("15 - Natural Disaster");
                }
            }
            else
            {
                if (cmbCLM20.Items.Contains("15 - Natural Disaster"))
                {
                    cmbCLM20.Items.Remove("15 - Natural Disaster");
                }
            }
            // In 5010 the statement end date and patient status are coloured as required and the
            // repricer received date is shown; ValidateCLM enforces the same two requirements only
            // in 5010.
            if (ClaimEntry.ClaimIs5010)
            {
                dpEndDate.BackColor = ClaimEntry.ColorRequired;
                starEndDate.Visible = true;
                lblRepricerReceivedDate.Visible = true;
                dpRepricerReceivedDate.Visible = true;

                cmbPatientStatus.BackColor = ClaimEntry.ColorRequired;
            }
            else
            {
                dpEndDate.BackColor = ClaimEntry.ColorSituational;
                starEndDate.Visible = false;
                lblRepricerReceivedDate.Visible = false;
                dpRepricerReceivedDate.Visible = false;

                cmbPatientStatus.BackColor = ClaimEntry.ColorSituational;
            }

            // These three amount fields are hidden in 5010, although LoadCLM still fills them from
            // stored data in every version.
            lblPayerEst.Visible = !ClaimEntry.ClaimIs5010;
            txtPayerEst.Visible = !ClaimEntry.ClaimIs5010;
            lblPatientAmt.Visible = !ClaimEntry.ClaimIs5010;
            txtPatientAmt.Visible = !ClaimEntry.ClaimIs5010;
            lblCreditAmt.Visible = !ClaimEntry.ClaimIs5010;
            txtCreditAmt.Visible = !ClaimEntry.ClaimIs5010;
        }

        private void SetVersionChangesInHI()//SvCh
        {
            lblPriDiagIndicator.Visible = ClaimEntry.ClaimIs5010;
            cmbPriDiagIndicator.Visible = ClaimEntry.ClaimIs5010;
            grpReasonForVisit.Visible = ClaimEntry.ClaimIs5010;

            // The E-code tab is inserted at index 1, just after the first diagnosis tab, in 5010;
            // in the older version the tab is removed and the single E-code text box is shown
            // instead.
            if (ClaimEntry.ClaimIs5010)
            {
                if (!tabCntrlDiagnosis.TabPages.Contains(tabCntrlDiag_Ecodes))
                {
                    tabCntrlDiagnosis.TabPages.Insert(1, tabCntrlDiag_Ecodes);
                }

                lblEcode4010.Visible = false;
                txtEcode4010.Visible = false;
                txtEcodeDesc4010.Visible = false;
            }
            else
            {
                if (tabCntrlDiagnosis.TabPages.Contains(tabCntrlDiag_Ecodes))
                {
                    tabCntrlDiagnosis.TabPages.Remove(tabCntrlDiag_Ecodes);
                }
                
                lblEcode4010.Visible = true;
                txtEcode4010.Visible = true;
                txtEcodeDesc4010.Visible = true;
            }

            lblOtherDiagIndicator.Visible = ClaimEntry.ClaimIs5010;
            cmbOtherDiagIndicator.Visible = ClaimEntry.ClaimIs5010;
            // The indicator column is dropped from or restored to the other-diagnosis list so that
            // it appears exactly once in 5010 and never in the older version.
            if (!ClaimEntry.ClaimIs5010 && lstDiagOther.Columns.Contains(lstDiagOther_Indicator))
            {
                lstDiagOther.Columns.Remove(lstDiagOther_Indicator);
            }
            else if (ClaimEntry.ClaimIs5010 && !lstDiagOther.Columns.Contains(lstDiagOther_Indicator))
            {
                lstDiagOther.Columns.Add(lstDiagOther_Indicator);
            }

            cmbPriProQual.Items.Clear();
            cmbOtherProcedureQual.Items.Clear();
            // Both qualifier lists are cleared first, so each call leaves exactly two or three
            // items, with the list order depending on version.
            if (ClaimEntry.ClaimIs5010)
            {
                cmbPriProQual.Items.Add("BR - ICD 9 - Codes");
                cmbPriProQual.Items.Add("BBR - ICD10 - Codes");
                cmbPriProQual.Items.Add("CAH - ABC Codes");

                cmbOtherProcedureQual.Items.Add("BQ - ICD 9 - Codes");
                cmbOtherProcedureQual.Items.Add("BBQ - ICD10 - Codes");
            }
            else
            {
                cmbPriProQual.Items.Add("BP - HCPCS - Codes");
                cmbPriProQual.Items.Add("BR - ICD 9 - Codes");

                cmbOtherProcedureQual.Items.Add("BO - HCPCS - Codes");
                cmbOtherProcedureQual.Items.Add("BQ - ICD 9 - Codes");
            }
        }

        private void SetVersionChangesInRef_Days_K3() //SvChRef_days
        {
            // Codes are space-separated; the trailing space keeps the appended ones apart, giving
            // "... P4 G4 G1 EA" in 5010 and "... P4 G4 DD" otherwise.
            string refQualifiers = "4N 9F F8 9A 9C LX D9 LU P4 G4 ";
            refQualifiers += (ClaimEntry.ClaimIs5010) ? "G1 EA" : "DD";
            RefControl.SetLengthREF(txtRefID);
            // The code list is passed to the dictionary fill, so the qualifier combo is limited to
            // these codes for the current version.
            DictionariesMethods.FillComboBox(cmbRefIDQual, DictionariesEntry.REFCode, refQualifiers);
            // The days group exists only for the older version.
            grpDays.Visible = !ClaimEntry.ClaimIs5010;
        }

        private void SetVersionChangesInNonUB()
        {
            // Each tab is added or removed only after a Contains check, so repeated calls neither
            // duplicate nor fail on absent tabs.
            if (ClaimEntry.ClaimIs5010)
            {
                if (tabCntrlNonUB.Contains(tabPageHomeHealth))
                {
                    tabCntrlNonUB.TabPages.Remove(tabPageHomeHealth);
                }
                if (tabCntrlNonUB.Contains(tabPageHomePlan))
                {
                    tabCntrlNonUB.TabPages.Remove(tabPageHomePlan);
                }
                if (tabCntrlNonUB.Contains(tabPageCRC4010))
                {
                    tabCntrlNonUB.TabPages.Remove(tabPageCRC4010);
                }
                if (!tabCntrlNonUB.Contains(tabPageHomeStatus))
                {
                    // Index 2 is counted after the removals above, placing the status tab third
                    // among the remaining pages.
                    tabCntrlNonUB.TabPages.Insert(2, tabPageHomeStatus);
                }
                if (tabCntrlNonUB.Contains(tabPageDelivery))
                {
                    tabCntrlNonUB.TabPages.Remove(tabPageDelivery);
                }
            }
            else
            {
                // The three inserts at 0, 1 and 2 run in this order so the pages end up first,
                // second and third; Delivery is appended last.
                if (!tabCntrlNonUB.Contains(tabPageHomeHealth))
                {
                    tabCntrlNonUB.TabPages.Insert(0, tabPageHomeHealth);
                }
                if (!tabCntrlNonUB.Contains(tabPageHomePlan))
                {
                    tabCntrlNonUB.TabPages.Insert(1, tabPageHomePlan);
                }
                if (!tabCntrlNonUB.Contains(tabPageCRC4010))
                {
                    tabCntrlNonUB.TabPages.Insert(2, tabPageCRC4010);
                }
                if (tabCntrlNonUB.Contains(tabPageHomeStatus))
                {
                    tabCntrlNonUB.TabPages.Remove(tabPageHomeStatus);
                }
                if (!tabCntrlNonUB.Contains(tabPageDelivery))
                {
                    tabCntrlNonUB.TabPages.Add(tabPageDelivery);
                }
            }

            // Space-separated report type codes passed to the dictionary fill; the 5010 list is
            // the longer one.
            string pwkCodes = (ClaimEntry.ClaimIs5010) ? "03 04 05 06 07 08 09 10 11 13 15 21 A3 A4 AM AS B2 B3 B4 BR BS BT CB CK CT D2 DA DB DG DJ DS EB HC HR I5 IR LA M1 MT NN OB OC OD OE OX OZ P4 P5 PE PN PO PQ PY PZ RB RR RT RX SG V5 XP" : "AS B2 B3 B4 CT DA DG DS EB MT NN OB OZ PN PO PZ RB RR RT";
            DictionariesMethods.FillComboBox(cmbPWKReport, DictionariesEntry.ReportTypeCode, pwkCodes);

            if (ClaimEntry.ClaimIs5010)
            {
                if (!cmbPWKTrans.Items.Contains("FT - File Transfer"))
                {
                    // Insert at index 4 needs at least four items already in the list, or the call
                    // throws.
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

            // Contact information is shown only in 5010 and HCP10 only in the older version.
            grpContactInformation.Visible = ClaimEntry.ClaimIs5010;

            lblHCP10.Visible = !ClaimEntry.ClaimIs5010;
            txtHCP10.Visible = !ClaimEntry.ClaimIs5010;
        }
        #endregion Set Version Changes Methods


        #region LoadClaimValues

        private void LoadCLM()
        {
            // _loadingCLM is true only while this method writes stored values into the controls
            // and is cleared at the end.
            this._loadingCLM = true;
            dpReceivedDate.Text = ClaimEntry.ItemClaim.Oconv("D4/", 4);
            txtCLM01.Text = ClaimEntry.ItemClaim.Field(110).StringValue;
            txtCLM02.Text = ClaimEntry.ItemClaim.Oconv("MR2", 111);

            StringFunc.FindIndex(cmbCLM05_1, ClaimEntry.ItemClaim.Value(112, 1).StringValue);
            StringFunc.FindIndex(cmbCLM05_3, ClaimEntry.ItemClaim.Value(112, 3).StringValue);

            // Y selects item 0 and N item 1, so the first two items of cmbCLM06 must be in that
            // order; any other stored value clears the selection.
            switch (ClaimEntry.ItemClaim.Field(113).StringValue)
            {
                case "Y":
                    {
                        cmbCLM06.SelectedIndex = 0;
                        break;
                    }
                case "N":
                    {
                        cmbCLM06.SelectedIndex = 1;
                        break;
                    }
                default:
                    {
                        cmbCLM06.SelectedIndex = -1;
                        break;
                    }
            }
            
            StringFunc.FindIndex(cmbCLM07, ClaimEntry.ItemClaim.Field(114).StringValue);
            StringFunc.FindIndex(cmbCLM08, ClaimEntry.ItemClaim.Value(115, 1).StringValue);
            StringFunc.FindIndex(cmbCLM09, ClaimEntry.ItemClaim.Value(116, 1).StringValue);
            // The check box carries the stored flag for every version; it is shown only for
            // older-version claims, the only ones whose file sends it.
            chkCLM18.Checked = ClaimEntry.ItemClaim.Field(120).StringValue == "Y";
            StringFunc.FindIndex(cmbCLM20, ClaimEntry.ItemClaim.Field(121).StringValue);
            StringFunc.FindIndex(cmbAdmissionType, ClaimEntry.ItemClaim.Field(125).StringValue);
            StringFunc.FindIndex(cmbAdmissionSource, ClaimEntry.ItemClaim.Field(126).StringValue);
            StringFunc.FindIndex(cmbPatientStatus, ClaimEntry.ItemClaim.Field(127).StringValue);
            // Fields 122, 123 and 124 are parallel: the i-th value of 122 is a date qualifier, of
            // 123 its format and of 124 the date itself. Qualifiers not listed are skipped, and a
            // repeated qualifier overwrites the earlier one.
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(122).count; i++)
            {
                switch (ClaimEntry.ItemClaim.Value(122, i).StringValue)
                {
                    case "434":
                        // A single D8 date fills the begin date and clears the end date; any other
                        // format is treated as a range, so a formatted range "X-Y" gives begin X
                        // and end Y.
                        if (ClaimEntry.ItemClaim.Value(123, i).StringValue == "D8")
                        {
                            this.dpBeginDate.Text = StringFunc.DateFormat(ClaimEntry.ItemClaim.SubValue(124, i, 1).StringValue, "D8");
                            this.dpEndDate.Text = "";
                        }
                        else
                        {
                            string dateRange = StringFunc.DateFormat(ClaimEntry.ItemClaim.Value(124, i).StringValue, "RD8");
                            dpBeginDate.Text = StringFunc.Range(dateRange, 1, "-");
                            dpEndDate.Text = StringFunc.Range(dateRange, 2, "-");
                        }
                        break;
                    case "435":
                        // The stored format of value i is used, and the result is split at "-"
                        // into the admission date before it and the hour after it.
                        string sAdmission = StringFunc.DateFormat(ClaimEntry.ItemClaim.Value(124, i).StringValue, ClaimEntry.ItemClaim.Value(123, i).StringValue);
                        dpAdmissionDate.Text = StringFunc.Range(sAdmission, 1, "-");
                        txtAdmissionHour.Text = StringFunc.Range(sAdmission, 2, "-");
                        break;
                    case "096":
                        txtDischargeHour.Text = StringFunc.DateFormat(ClaimEntry.ItemClaim.Value(124, i).StringValue, "TM");
                        break;
                    case "050":
                        this.dpRepricerReceivedDate.Text = StringFunc.DateFormat(ClaimEntry.ItemClaim.Value(124, i).StringValue, "D8");
                        break;
                }
            }

            ///FinancialInformation
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(132).count; i++)
            {
                switch (ClaimEntry.ItemClaim.Value(132, i).StringValue)
                {
                    case "C5":
                        txtPayerEst.Text = ClaimEntry.ItemClaim.Oconv("MR2", 133, i);
                        break;
                    case "F3":
                        txtPatientEst.Text = ClaimEntry.ItemClaim.Oconv("MR2", 133, i);
                        break;
                    case "F5":
                        txtPatientAmt.Text = ClaimEntry.ItemClaim.Oconv("MR2", 133, i);
                        break;
                    case "MA":
                        txtCreditAmt.Text = ClaimEntry.ItemClaim.Oconv("MR2", 133, i);
                        break;
                }
            }

            ///'CLMSupportingDocumentation
            int CLMpos;
            // When EA is found, CLMpos is the position of that code in field 134 and is used to
            // read the parallel value in field 135; otherwise the patient record box is left
            // unchanged.
            if (ClaimEntry.ItemClaim.Field(134).Locate("EA", out CLMpos, "AL"))
            {
                txtPatientRecord.Text = ClaimEntry.ItemClaim.Value(135, CLMpos).StringValue;
            }

            _loadingCLM = false;
        }
        #endregion LoadClaimValues

        #region ValidateProcedures

        /// <summary>
        /// Returns false at once if either check on the CLM group reports a problem. Otherwise it
        /// collects one line per missing field and returns true when there are none. When there are
        /// messages and showMessageWithWarning is false, it returns false. When
        /// showMessageWithWarning is true, it returns true only if the message box returns Cancel.
        /// </summary>
        private bool ValidateCLM(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpCLM, showMessageWithWarning))
            {
                return false;
            }
            // Spaces are trimmed before the emptiness tests below, so a box holding only spaces is
            // checked after trimming.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpCLM);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpCLM,showMessageWithWarning))
            {
                return false;
            }
            
            string sMessage = string.Empty;
            if (txtCLM01.Text == "")
            {
                // The first message is assigned rather than appended, since sMessage is still
                // empty here; later checks append, so a missing account number and a missing bill
                // type give two lines.
                sMessage = "The Patient Account Number is required" + Environment.NewLine;
            }
            // The total is required only when it is not calculated, matching the star and colour
            // set in SetVersionChangesInClaim.
            if (!ClaimEntrySettings.CalculateTotal && txtCLM02.Text == "")
            {
                sMessage += "The Total Charge is required" + Environment.NewLine;
            }
            if (cmbCLM05_1.SelectedIndex == -1)
            {
                sMessage += "The Facility is required" + Environment.NewLine;
            }
            if (cmbCLM05_3.SelectedIndex == -1)
            {
                sMessage += "The Bill Type is required" + Environment.NewLine;
            }
            if (cmbCLM07.SelectedIndex == -1)
            {
                sMessage += "Provider Assignment is required" + Environment.NewLine;
            }
            if (cmbCLM08.SelectedIndex == -1)
            {
                sMessage += "Subscriber Benefits Assignment is required" + Environment.NewLine;
            }
            if (cmbCLM09.SelectedIndex == -1)
            {
                sMessage += "Info Release Code is required" + Environment.NewLine;
            }
            if (dpBeginDate.Text=="")
                
            {
                sMessage += "The 'Statement From Date' is required" + Environment.NewLine;
            }
            // These three checks apply only to 5010, mirroring the required colours set earlier
            // for the end date and patient status.
            if (ClaimEntry.ClaimIs5010)
            {
                if (dpEndDate.Text == "")

                {
                    sMessage += "The 'Statement End Date' is required" + Environment.NewLine;
                }

                // The selected item's code is looked up as a substring of "I Y".
                if (!"I Y".Contains(StringFunc.GetCode(cmbCLM09)))
                {
                    sMessage += "Info Relase Code should be I or Y in 5010" + Environment.NewLine;
                }

                if (cmbPatientStatus.SelectedIndex == -1)
                {
                    sMessage += "Patient Status is required in 5010" + Environment.NewLine;
                }
            }
            if (string.IsNullOrEmpty(sMessage))
            {
                return true;
            }
            
            // Short-circuit evaluation means the message box is shown only when
            // showMessageWithWarning is true.
            return (showMessageWithWarning && FieldsMessageBox.Show(sMessage, "Claim") == DialogResult.Cancel);
        }

        #endregion ValidateProcedures
        #region Buttons
        private void BtnClaimSave_Click(object sender, EventArgs e)
        {
            // The button only delegates to SaveClaim.
            SaveClaim();
        }
        #endregion Buttons
    }
}
