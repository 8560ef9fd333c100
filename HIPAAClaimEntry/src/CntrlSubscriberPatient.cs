/*
 * A Windows Forms user control for entering the policy, payer, subscriber and patient parts of a
 * claim. The constructor builds the designer controls, fills the state lists and wraps three
 * reference grids in RefControl. It then rebuilds combo lists, required-field colors and
 * visibility from ClaimEntry.ClaimIs5010 and ClaimEntry.ClaimType, and loads autocomplete
 * suggestions from the database. Policy values move between the controls and numbered slots of
 * ClaimEntry.ItemClaim: LoadPolicy reads them in, and SavePolicy runs ValidatePolicy and then
 * writes them back. The SBR05/SBR06 flags set during the version setup decide which policy combos
 * are shown, validated, loaded and saved, so that setup has to run before any load or save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HIPAAEntryUtils;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry
{
    partial class CntrlSubscriberPatient : UserControl, IClaimControl, IMovableControl
    {
        #region InitializeComponent
        private Button btnSubHelp;
        private Button btnPatHelp;
        private Label starRelationship;
        private Label starState;
        private Label starCity;
        private Label starLastName;
        private Label starZip;
        private Label starAdd1;
        private TabPage tabPagePatient;
        private Label starPayerID;
        private Label starPayerIDQual;
        private Button btnHelpPayer;
        private TabPage tabPageSubscriber;
        private Label starSubLastName;
        private Label lblSubGender;
        private Label starSubIDQual;
        private Label starSubAdd1;
        private Label starSubCity;
        private Label starSubState;
        private Label starSubZip;
        private Label starSubID;
        private Label starResponsibility;

        private HipaaCustomControls.DatePickerWithNull dpSubBirthDate;
        private ComboBox cmbSubState;
        private TextBox txtSubZip;
        private TextBox txtSubCity;
        private TextBox txtSubLastName;
        private ToolTip ToolTipMain;
        private ComboBox cmbInsuranceType;
        private ComboBox cmbResponsibility;
        private TextBox txtSubFirstName;
        private TextBox txtSubMiddle;
        private TextBox txtSubSuffix;
        private CheckBox chkPregnancy;
        private TextBox txtZip;
        private TextBox txtPat08;
        private GroupBox grpPatPAT;
        private Label lblPatDeath;
        private Label lblPat08;
        private TextBox txtCity;
        private TextBox txtSubID;
        private ComboBox cmbSubIDQual;
        private ComboBox cmbRelationship;
        private Button btnPatientSave;
        private Button btnPatientClear;
        private GroupBox grpPatient;
        private ComboBox cmbState;
        private TextBox txtFirstName;
        private TextBox txtMiddle;
        private TextBox txtSuffix;
        private ComboBox cmbIDQual;
        private TextBox txtAdd1;
        private TextBox txtAdd2;
        private TextBox txtLastName;
        private TextBox txtID;
        private Label lblRelationship;
        private Label lblState;
        private Label lblCity;
        private Label lblLastName;
        private Label lblFirstName;
        private Label lblMiddle;
        private Label lblSuffix;
        private Label lblID;
        private Label lblIDType;
        private Label lblAdd1;
        private Label lblAdd2;
        private Label Label42;
        private Label lblGender;
        private Label starFirstName;
        private Label Label45;
        private Label starGender;
        private Label lblZip;
        private TextBox txtSubAdd1;
        private TextBox txtSubAdd2;
        private ComboBox cmbSubGender;
        private Button btnInsClear;
        private Button btnInsSave;
        private GroupBox grpSubPAT;
        private TextBox txtSubPat08;
        private Label lblSubPat08;
        private Label lblSubDeath;
        private Label lblSubCity;
        private IContainer components = null;
        private TextBox txtPayerID;
        private TextBox txtGroupName;
        private ComboBox cmbFiling;
        private ComboBox cmbPayerIDQual;
        private GroupBox grpPolicyInfo;
        private TextBox txtGroupNo;
        private Label lblFiling;
        private Label lblInsuranceType;
        private Label lblGroupName;
        private Label lblGroupNo;
        private Label lblResponsibility;
        private GroupBox grpPayerInfo;
        private TextBox txtPayerLastName;
        private Label lblPayerID;
        private Label lblPayerIDQual;
        private Label lblPayerLastName;
        private Label starPayerLastName;
        private Button btnClearPayer;
        private TabControl tabCntrl;
        private Button btnSavePayer;
        private GroupBox grpSubscriber;
        private Label lblSubZip;
        private Label lblSubLastName;
        private Label lblSubFirstName;
        private Label lblSubMiddle;
        private Label lblSubSuffix;
        private Label lblSubID;
        private Label lblSubIDQual;
        private Label lblSubAdd1;
        private Label lblSubAdd2;
        private Label lblSubBirthDate;
        private Label lblSubState;
        private ComboBox cmbGender;
        private TabPage tabPagePolicy;
        private Label lblCOB;
        private ComboBox cmbCOB;
        private Label starCOB_Ins;
        private ComboBox cmbPayerState;
        private TextBox txtPayerZip;
        private TextBox txtPayerCity;
        private TextBox txtPayerAddr1;
        private TextBox txtPayerAddr2;
        private Label lblPayerState;
        private Label lblPayerCity;
        private Label lblPayerAddr1;
        private Label lblPayerAddr2;
        private Label starPayerState;
        private Label starPayerCity;
        private Label starPayerZip;
        private Label lblPayerZip;
        private Panel panelPatPER;
        private MaskedTextBox txtPhone;
        private TextBox txtExtension;
        private Label lblContact;
        private TextBox txtContact;
        private Label lblPhone;
        private Label lblExtension;
        private Panel panelSubPER;
        private MaskedTextBox txtSubPhone;
        private TextBox txtSubExtension;
        private Label lblSubContact;
        private TextBox txtSubContact;
        private Label lblSubPhone;
        private Label lblSubExtension;
        private HipaaCustomControls.DatePickerWithNull dpSubDeath;
        private HipaaCustomControls.DatePickerWithNull dpBirthdate;
        private HipaaCustomControls.DatePickerWithNull dpPatDeath;
        private CheckBox chkSubPregnancy;
        private CheckBox chkIsAddress;
        private CheckBox chkSubIsPatient;
        /// <summary>
        /// Three reference grids, one each for payer, subscriber and patient; the version setup
        /// sets their REF length and qualifier lists, and the constructor wraps each in a
        /// RefControl.
        /// </summary>
        private CntrlRefGrid _refPayerCntrl;
        private CntrlRefGrid _refSubCntrl;
        private CntrlRefGrid _refPatCntrl;
        private Label starBirth;
        
        #endregion

        /// <summary>
        /// Remembered payer and patient names and IDs; the payer pair is reset to empty together
        /// when the payer tab is cleared.
        /// </summary>
        private string _lastPayer;
        private string _lastPayerID;
        private string _lastPatient;
        private string _lastPatientID;

        /// <summary>
        /// Wrappers created once in the constructor around the three reference grids, each with its
        /// own numeric arguments.
        /// </summary>
        private readonly RefControl 
            _payerREF,
            _subscriberREF,
            _patientREF;

        /// <summary>
        /// _SBR05IsUsed and _SBR06IsUsed are computed in SetVersionChangesInInsuranceInfo and gate
        /// the insurance type and COB combos; _subscriberIsPatient is set by SavePolicy from the
        /// check box; the three dirty flags start as true.
        /// </summary>
        private bool
            _subscriberIsPatient,
            _SBR05IsUsed,
            _SBR06IsUsed,
            _dirtyPayer = true,
            _dirtySub = true,
            _dirtyPat = true;
        private Label starGenderSub;
        /// <summary>
        /// The patient and payer queries each get their own DatabaseUtil built from
        /// ClaimEntrySettings.DbSettings.
        /// </summary>
        private readonly SqlPatient _sqlPatient;
        private readonly SqlPayer _sqlPayer;

        /// <summary>
        /// The order of steps matters: the designer controls must exist before anything touches
        /// them, and the version setup uses the reference grids and combos directly. The
        /// database-backed autocomplete lists are loaded last, so building the control queries the
        /// database.
        /// </summary>
        public CntrlSubscriberPatient()
        {
            InitializeComponent();

            // Each state combo gets its own array from a separate call, so the three lists are
            // filled independently.
            cmbPayerState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            cmbSubState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            cmbState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            _payerREF = new RefControl(_refPayerCntrl, 3, 87, 1);
            _subscriberREF = new RefControl(_refSubCntrl, 3, 72, 1);
            _patientREF = new RefControl(_refPatCntrl, 3, 100, 1);

            SetVersionChangesInForm();

            _sqlPatient = new SqlPatient(new DatabaseUtil(ClaimEntrySettings.DbSettings));
            FillPatientAutocomplete();

            _sqlPayer = new SqlPayer(new DatabaseUtil(ClaimEntrySettings.DbSettings));
            FillPayerAutocomplete();
        }

        /// <summary>
        /// Patient suggestions are attached to the subscriber ID and subscriber last name boxes.
        /// Setting AutoCompleteSource to CustomSource makes each box use the list assigned just
        /// before, and Suggest mode shows a drop-down without completing the typed text.
        /// </summary>
        void FillPatientAutocomplete()
        {
            txtSubID.AutoCompleteCustomSource = _sqlPatient.SourceForIDTextBox();
            txtSubLastName.AutoCompleteCustomSource = _sqlPatient.SourceForNameTextBox();

            txtSubID.AutoCompleteSource = txtSubLastName.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSubID.AutoCompleteMode = txtSubLastName.AutoCompleteMode = AutoCompleteMode.Suggest;
        }

        /// <summary>
        /// Same pattern as the patient suggestions, applied to the payer ID and payer name boxes.
        /// </summary>
        void FillPayerAutocomplete()
        {
            txtPayerID.AutoCompleteCustomSource = _sqlPayer.SourceForIDTextBox();
            txtPayerLastName.AutoCompleteCustomSource = _sqlPayer.SourceForNameTextBox();

            txtPayerID.AutoCompleteSource = txtPayerLastName.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPayerID.AutoCompleteMode = txtPayerLastName.AutoCompleteMode = AutoCompleteMode.Suggest;
        }

        #region Version Regime

        /// <summary>
        /// Insurance info runs first; it ends by calling FillCmbFiling, which clears and rebuilds
        /// the filing list.
        /// </summary>
        private void SetVersionChangesInForm()
        {
            SetVersionChangesInInsuranceInfo();
            SetVersionChangesInPayer();
            SetVersionChangesInSubscriberAndPatient();
        }

        /// <summary>
        /// Rebuilds the subscriber and patient ID qualifier lists and the relationship codes, and
        /// sets required-field styling, from the claim version and type.
        /// </summary>
        private void SetVersionChangesInSubscriberAndPatient()
        {
            cmbSubIDQual.Items.Clear();
            cmbIDQual.Items.Clear();

            // One two-item array is shared by both qualifier combos. For 5010 the first item is
            // "II", otherwise it is "MI", so position-based selections differ between versions.
            string[] item = new string[2];
            if (ClaimEntry.ClaimIs5010)
            {
                item[0] = "II  - Standard Unique Health ID";
                item[1] = "MI - Member Identification Number";
            }
            else
            {
                item[0] = "MI - Member Identification Number";
                item[1] = "ZZ - Mutually Defined";
            }

            cmbSubIDQual.Items.AddRange(item);
            cmbIDQual.Items.AddRange(item);

            // For 5010, the subscriber city, state and zip get the required color and visible
            // stars; otherwise they use the situational color with the stars hidden.
            if (ClaimEntry.ClaimIs5010)
            {
                txtSubCity.BackColor =
                    txtSubZip.BackColor = 
                    cmbSubState.BackColor = ClaimEntry.ColorRequired;

                starSubCity.Visible =
                    starSubState.Visible =
                    starSubZip.Visible = true;
            }
            else
            {
                txtSubCity.BackColor =
                    txtSubZip.BackColor =
                    cmbSubState.BackColor = ClaimEntry.ColorSituational;

                starSubCity.Visible =
                    starSubState.Visible =
                    starSubZip.Visible = false;
            }

            // Empties all four date pickers, so a version change leaves no stale dates.
            dpSubBirthDate.Text = string.Empty;
            dpBirthdate.Text = string.Empty;

            dpSubDeath.Text = string.Empty;
            dpPatDeath.Text = string.Empty;

            // The contact (PER) panels appear only when both conditions hold: a 5010 Professional
            // claim shows them, while a 5010 Institutional or non-5010 Professional claim hides
            // them.
            bool is5010AndSubmission = ClaimEntry.ClaimIs5010 && 
                                       ClaimEntry.ClaimType == ClaimTypes.Professional;

            panelSubPER.Visible = is5010AndSubmission;
            panelPatPER.Visible = is5010AndSubmission;

            _refSubCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refPatCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);

            // Space-separated qualifier codes; the 5010 list keeps only SY and Y4.
            string refQual = ClaimEntry.ClaimIs5010 ? "SY Y4" : "1W 23 1G SY Y4";
            _refSubCntrl.FillREFQual(refQual);
            _refPatCntrl.FillREFQual(refQual);

            // The default relationship code list applies to every 5010 claim. For non-5010 claims
            // it is replaced per claim type, and a type not matched by the switch keeps the
            // default.
            string workedItem = "01 19 20 21 39 40 53 G8";
            if (!ClaimEntry.ClaimIs5010)
            {
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        workedItem = "01 04 05 07 09 10 15 17 19 20 21 22 23 24 29 32 33 34 36 39 40 41 43 53 G8";
                        break;

                    case ClaimTypes.Institutional:
                        workedItem = "01 04 05 07 10 15 17 19";
                        break;

                    case ClaimTypes.Dental:
                        workedItem = "01 19 20 22 29 41 53 76";
                        break;
                }
            }

            // Fills the relationship combo from the RelationshipCode dictionary, passing the
            // space-separated code list chosen above.
            DictionariesMethods.FillComboBox(cmbRelationship, DictionariesEntry.RelationshipCode, workedItem);
        }

        #endregion

        #region Policy Info Methods

        /// <summary>
        /// Saves the policy first, so SavePolicy has already updated value 54 and toggled the
        /// patient section before the payer is saved.
        /// </summary>
        private void BtnSavePayer_Click(object sender, EventArgs e)
        {
            SavePolicy();
            SavePayer();
        }

        /// <summary>
        /// Clears the policy, then resets the remembered payer name and ID before clearing the
        /// payer fields.
        /// </summary>
        private void BtnClearPayer_Click(object sender, EventArgs e)
        {
            ClearPolicy();
            _lastPayer = _lastPayerID = string.Empty;
            ClearPayer();
        }

        /// <summary>
        /// P, S and T are always offered; A through H and U are added only for 5010. The group
        /// number limit is 50 characters for 5010 and 30 otherwise.
        /// </summary>
        private void SetVersionChangesInInsuranceInfo()
        {
            cmbResponsibility.Items.Clear();
            cmbResponsibility.Items.Add("P - Primary");
            cmbResponsibility.Items.Add("S - Secondary");
            cmbResponsibility.Items.Add("T - Tertiary");

            if (ClaimEntry.ClaimIs5010)
            {
                txtGroupNo.MaxLength = 50;
                cmbResponsibility.Items.Add("A - Payer Responsibility Four");
                cmbResponsibility.Items.Add("B - Payer Responsibility Five");
                cmbResponsibility.Items.Add("C - Payer Responsibility Six");
                cmbResponsibility.Items.Add("D - Payer Responsibility Seven");
                cmbResponsibility.Items.Add("E - Payer Responsibility Eight");
                cmbResponsibility.Items.Add("F - Payer Responsibility Nine");
                cmbResponsibility.Items.Add("G - Payer Responsibility Ten");
                cmbResponsibility.Items.Add("H - Payer Responsibility Eleven");
                cmbResponsibility.Items.Add("U - Unknown");

                cmbFiling.Items.Remove("13");
                cmbFiling.Items.Remove("1");
                cmbFiling.Items.Remove("0");
                cmbFiling.Items.Add("15 - Indemnity Insurance");
                cmbFiling.Items.Add("17 - Dental Maintenance Organization");
                cmbFiling.Items.Add("FI - Federal Employees Program");
                cmbFiling.Items.Add("MA - Medicare Part A");
            }
            else
            {
                txtGroupNo.MaxLength = 30;
                cmbFiling.Items.Remove("13");
                cmbFiling.Items.Remove("1");
                cmbFiling.Items.Remove("0");
                cmbFiling.Items.Add("15 - Indemnity Insurance");
                cmbFiling.Items.Add("17 - Dental Maintenance Organization");
                cmbFiling.Items.Add("FI - Federal Employees Program");
                cmbFiling.Items.Add("MA - Medicare Part A");
            }

            // True for every Professional claim and for 5010 Dental claims. For example, a
            // non-5010 Dental claim gives false, which hides the insurance type combo and makes
            // SavePolicy store an empty value 137.
            _SBR05IsUsed = ClaimEntry.ClaimType == ClaimTypes.Professional ||
                           (ClaimEntry.ClaimType == ClaimTypes.Dental && ClaimEntry.ClaimIs5010);

            lblInsuranceType.Visible =
                cmbInsuranceType.Visible = _SBR05IsUsed;

            // True only for non-5010 Dental claims; it controls COB visibility, the COB check in
            // ValidatePolicy, and whether value 49 gets a code.
            _SBR06IsUsed = !ClaimEntry.ClaimIs5010 && ClaimEntry.ClaimType == ClaimTypes.Dental;

            lblCOB.Visible =
                cmbCOB.Visible =
                starCOB_Ins.Visible = _SBR06IsUsed;

            // FillCmbFiling clears cmbFiling first, so the filing list shown is the one it builds,
            // not the result of the Remove and Add calls above.
            FillCmbFiling();
        }

        #endregion

        #region Payer Info Methods

        /// <summary>
        /// Mirrors the subscriber styling: for 5010, payer city, state and zip are marked required;
        /// otherwise they are situational with the stars hidden.
        /// </summary>
        private void SetVersionChangesInPayer()
        {
            if (ClaimEntry.ClaimIs5010)
            {
                txtPayerCity.BackColor =
                    txtPayerZip.BackColor =
                    cmbPayerState.BackColor = ClaimEntry.ColorRequired;

                starPayerCity.Visible =
                    starPayerState.Visible =
                    starPayerZip.Visible = true;
            }
            else
            {
                txtPayerCity.BackColor =
                    txtPayerZip.BackColor =
                    cmbPayerState.BackColor = ClaimEntry.ColorSituational;

                starPayerCity.Visible =
                    starPayerState.Visible =
                    starPayerZip.Visible = false;
            }

            // The 5010 payer qualifier list includes TJ and drops EI.
            string refQual = ClaimEntry.ClaimIs5010 ? "2U FY NF TJ" : "2U EI FY NF";
            _refPayerCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refPayerCntrl.FillREFQual(refQual);
        }

        /// <summary>
        /// Builds the filing codes in a fixed order, with some entries depending on version and
        /// type. For example, a 5010 Professional claim gets 17, AM, FI, MA and TV but not 09, 10,
        /// LI, MH or SA. A non-5010 Dental claim gets 09, 17, FI, MH and SA but not 10, AM, LI, MA
        /// or TV.
        /// </summary>
        private void FillCmbFiling()
        {
            cmbFiling.Items.Clear();

            if (!ClaimEntry.ClaimIs5010)
            {
                cmbFiling.Items.Add("09 - Self-pay");
            }

            // Central Certification appears only on claims that are neither 5010 nor Dental.
            if (!(ClaimEntry.ClaimIs5010 || ClaimEntry.ClaimType == ClaimTypes.Dental))
            {
                cmbFiling.Items.Add("10 - Central Certification");
            }

            cmbFiling.Items.Add("11 - Other Non-Federal Programs");
            cmbFiling.Items.Add("12 - Preferred Provider Organization");
            cmbFiling.Items.Add("13 - Point of Service");
            cmbFiling.Items.Add("14 - Exclusive Provider Organization");
            cmbFiling.Items.Add("15 - Indemnity Insurance");
            cmbFiling.Items.Add("16 - Health Maintenance Organization Medicare Risk");

            if (ClaimEntry.ClaimIs5010 || ClaimEntry.ClaimType == ClaimTypes.Dental)
            {
                cmbFiling.Items.Add("17 - Dental Maintenance Organization");
            }

            if (ClaimEntry.ClaimType != ClaimTypes.Dental)
            {
                cmbFiling.Items.Add("AM - Automobile Medical");
            }

            cmbFiling.Items.Add("BL - Blue Cross/Blue Shield");
            cmbFiling.Items.Add("CH - Champus");
            cmbFiling.Items.Add("CI - Commercial Insurance Co.");
            cmbFiling.Items.Add("DS - Disability");

            if (ClaimEntry.ClaimIs5010 || ClaimEntry.ClaimType == ClaimTypes.Dental)
            {
                cmbFiling.Items.Add("FI - Federal Employees Program");
            }

            cmbFiling.Items.Add("HM - Health Maintenance Organization");

            if (!(ClaimEntry.ClaimIs5010 || ClaimEntry.ClaimType == ClaimTypes.Dental))
            {
                cmbFiling.Items.Add("LI - Liability");
            }

            cmbFiling.Items.Add("LM - Liability Medical");

            // Medicare Part A appears for every 5010 claim, and for non-5010 claims only when they
            // are Institutional.
            if (ClaimEntry.ClaimIs5010 || ClaimEntry.ClaimType == ClaimTypes.Institutional)
            {
                cmbFiling.Items.Add("MA - Medicare Part A");
            }

            cmbFiling.Items.Add("MB - Medicare Part B");
            cmbFiling.Items.Add("MC - Medicaid");

            if (ClaimEntry.ClaimType == ClaimTypes.Dental && !ClaimEntry.ClaimIs5010)
            {
                cmbFiling.Items.Add("MH - Managed Care Non-HMO");
            }

            cmbFiling.Items.Add("OF - Other Federal Program");

            if (ClaimEntry.ClaimType != ClaimTypes.Dental || ClaimEntry.ClaimIs5010)
            {
                cmbFiling.Items.Add("TV - Title V");
            }

            if (ClaimEntry.ClaimType == ClaimTypes.Dental && !ClaimEntry.ClaimIs5010)
            {
                cmbFiling.Items.Add("SA - Self-administered Group");
            }

            cmbFiling.Items.Add("VA - Veterans Affairs Plan");
            cmbFiling.Items.Add("WC - Workers’ Compensation Health Claim");
            cmbFiling.Items.Add("ZZ - Mutually Defined");
        }

        #endregion

        #region Policy Info Save Methods

        /// <summary>
        /// Returns true when the policy can be saved. A delimiter found in the text, or text in a
        /// combo that does not match its values, stops the check before the required-field checks
        /// run. Text boxes are trimmed between those two checks.
        /// </summary>
        public bool ValidatePolicy(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpPolicyInfo, showMessageWithWarning))
            {
                return false;
            }

            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPolicyInfo);

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpPolicyInfo, showMessageWithWarning))
            {
                return false;
            }

            // Missing-field messages build up one line each, so both responsibility and COB can be
            // reported in a single box.
            string message = string.Empty;
            if (cmbResponsibility.SelectedIndex == -1)
            {
                message = "Payer Responsibility is required" + Environment.NewLine;
            }

            if (_SBR06IsUsed)
            {
                if (cmbCOB.SelectedIndex == -1)
                {
                    message += "COB Code is required" + Environment.NewLine;
                }
            }

            if (!string.IsNullOrEmpty(message))
            {
                if (showMessageWithWarning)
                {
                    // The result is true only when the dialog returns DialogResult.Cancel, so that
                    // choice lets the save go ahead with fields missing; any other result stops
                    // it. Without the dialog, missing fields always return false.
                    return FieldsMessageBox.Show(message, "Policy") == DialogResult.Cancel;
                }
                return false;
            }
            return true;
        }

        public bool SavePolicy()
        {
            try
            {
                // Validation shows its message box here, so a save can stop because of the user's
                // choice.
                if (!ValidatePolicy(true)) return false;

                // Each combo stores only its leading code: Unidata.Field with a space delimiter
                // and position 1 turns "P - Primary" into "P". Combos not used for this version
                // store an empty string.
                ClaimEntry.ItemClaim.Value(49, 1).StringValue = _SBR06IsUsed ? Unidata.Field(cmbCOB.Text, " ", 1) : "";
                ClaimEntry.ItemClaim.Value(50, 1).StringValue = Unidata.Field(cmbResponsibility.Text, " ", 1);
                ClaimEntry.ItemClaim.Value(51, 1).StringValue = txtGroupNo.Text.Trim();
                ClaimEntry.ItemClaim.Value(52, 1).StringValue = txtGroupName.Text.Trim();
                ClaimEntry.ItemClaim.Value(137, 1).StringValue = _SBR05IsUsed ? Unidata.Field(cmbInsuranceType.Text, " ", 1) : "";
                ClaimEntry.ItemClaim.Value(53, 1).StringValue = Unidata.Field(cmbFiling.Text, " ", 1);
                // Value 54 holds "18" when the subscriber is the patient. When the box is
                // unchecked, the value is cleared only if it is still "18", so any other code
                // already there is kept.
                if (chkSubIsPatient.Checked)
                {
                    _subscriberIsPatient = true;
                    ClaimEntry.ItemClaim.Value(54, 1).StringValue = "18";
                }
                else
                {
                    _subscriberIsPatient = false;
                    if (ClaimEntry.ItemClaim.Value(54, 1).StringValue == "18") ClaimEntry.ItemClaim.Value(54, 1).StringValue = string.Empty;
                }
                // Shows or hides the patient section to match the saved state.
                TogglePatient(_subscriberIsPatient);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged through a message box and reported as a failed save.
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }

        /// <summary>
        /// The subscriber-is-patient box goes back to checked, its default state; the combos are
        /// deselected rather than refilled.
        /// </summary>
        public void ClearPolicy()
        {
            cmbResponsibility.SelectedIndex = -1;
            chkSubIsPatient.Checked = true;
            txtGroupNo.Text = "";
            txtGroupName.Text = "";
            cmbInsuranceType.SelectedIndex = -1;
            cmbCOB.SelectedIndex = -1;
            cmbFiling.SelectedIndex = -1;
        }

        /// <summary>
        /// Reverse of SavePolicy: stored codes are matched back to combo items through
        /// StringFunc.FindIndex. The SBR05/SBR06 combos are loaded only when they are in use, so
        /// hidden combos keep their current selection.
        /// </summary>
        private void LoadPolicy()
        {
            StringFunc.FindIndex(cmbResponsibility, ClaimEntry.ItemClaim.Value(50, 1).StringValue);
            // A value 54 of "18" checks the subscriber-is-patient box and switches the patient
            // section to match; any other value, including empty, unchecks it.
            if (ClaimEntry.ItemClaim.Value(54, 1).StringValue == "18")
            {
                chkSubIsPatient.Checked = true;
                TogglePatient(true);
            }
            else
            {
                chkSubIsPatient.Checked = false;
                TogglePatient(false);
            }
            txtGroupNo.Text = ClaimEntry.ItemClaim.Value(51, 1).StringValue;
            txtGroupName.Text = ClaimEntry.ItemClaim.Value(52, 1).StringValue;
            if (_SBR05IsUsed) StringFunc.FindIndex(cmbInsuranceType, ClaimEntry.ItemClaim.Value(137, 1).StringValue);
            if (_SBR06IsUsed) StringFunc.FindIndex(cmbCOB, ClaimEntry.ItemClaim.Value(49, 1).StringValue);
            StringFunc.FindIndex(cmbFiling, ClaimEntry.ItemClaim.Value(53, 1).StringValue);
        }

        #endregion
    }
}
