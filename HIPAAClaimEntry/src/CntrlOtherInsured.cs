/*
 * Provides the claim-entry panel for other-insured, other-payer, adjustment, MOA and MIA data. The
 * constructor builds the designer controls, fills the state list and labels the two additional-ID
 * grids. It removes the MIA tab unless the claim is institutional, then creates the patient and
 * payer database helpers and loads name and ID autocomplete for the subscriber fields. Last, it
 * runs the version-specific setup for each tab and attaches one lookup helper to each code text
 * box. Each helper calls BindDescription back with a tag. BindDescription checks the typed code
 * against that helper's lookup table, then either shows the matching description or clears the box
 * and warns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using HIPAAUtilities;
using HIPAAUtilities.Database;
using HIPAABase.Messages;
using ClaimEntry = HIPAAClaimEntry.Classes.ClaimEntry;
using ClaimEntrySettings = HIPAAClaimEntry.Classes.ClaimEntrySettings;
using ClaimTypes = HIPAAClaimEntry.Classes.ClaimTypes;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HipaaCustomControls;

namespace HIPAAClaimEntry
{
    partial class CntrlOtherInsured : UserControl, IClaimControl
    {
        /// <summary>
        /// Current row selection for the insured list; the constructor sets it through
        /// SetSelectedIndex(-1) rather than by assigning the field directly.
        /// </summary>
        private int _selectedIndex;
        /// <summary>
        /// Selected row in the LstCAS adjustment list, set to -1 in the constructor before any row
        /// has been picked.
        /// </summary>
        private int _selectedIndexCas;
        /// <summary>
        /// RefControl holders for the insured and payer additional IDs, alongside the two
        /// CntrlRefGrid controls declared further down.
        /// </summary>
        private RefControl _otherInsuredREF;
        private RefControl _otherPayerREF;
        /// <summary>
        /// Limits on how many payer REF entries and AMT entries may be added; no value is given
        /// here, so both start at zero until assigned.
        /// </summary>
        private int _otherPayerRefLimit;
        private int _amtLimit;
        /// <summary>
        /// Holds MIA amount entries keyed by string; it starts null, so code that reads it must
        /// allow for it not having been created yet.
        /// </summary>
        private Dictionary<string, int> _miaAmtDict = null;
        /// <summary>
        /// Change flags for the payer and patient sections, both false until an edit sets them.
        /// </summary>
        private bool _dirtyPayer = false;
        private bool _dirtyPatient = false;
        /// <summary>
        /// Last payer and patient name and ID values, kept as plain strings and null until
        /// assigned.
        /// </summary>
        string _lastPayer;
        string _lastPayerID;
        string _lastPatient;
        string _lastPatientID;
        /// <summary>
        /// Patient and payer data helpers are readonly and set only in the constructor, each on its
        /// own DatabaseUtil built from ClaimEntrySettings.DbSettings with the same three flags.
        /// </summary>
        readonly SqlPatient _sqlPatient;
        readonly SqlPayer _sqlPayer;
        /// <summary>
        /// Lookup helpers, one per code text box, so each keeps its own sourceTable;
        /// BindDescription loads a table the first time its box is validated. The first serves
        /// adjustment reasons, the next five the MOA remark boxes and the last five the MIA remark
        /// boxes.
        /// </summary>
        readonly XMLAutocompleteHelper _xMLAutocompleteHelper;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperRM1;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperRM2;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperRM3;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperRM4;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperRM5;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperInPatientRM1;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperInPatientRM2;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperInPatientRM3;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperInPatientRM4;
        readonly XMLAutocompleteHelper _xMLAutocompleteHelperInPatientRM5;

        /// <summary>
        /// Designer-managed controls; the constructor calls InitializeComponent before it touches
        /// any of them.
        /// </summary>
        private TabPage tabPageAdj;
        private TabPage tabPageClaimLevelAdj;
        private Button btnCasHelp;
        private ColumnHeader _LstCAS_ColumnHeader_1;
        private ColumnHeader _LstCAS_ColumnHeader_2;
        private ColumnHeader _LstCAS_ColumnHeader_3;
        private ColumnHeader _LstCAS_ColumnHeader_4;
        private Label lblAdjGroup;
        private Label lblAdjReason;
        private Label lblAdjAmt;
        private Label lblAdjQuantity;
        private TabPage tabPageMOA;
        private Button btnMOAHelp;
        private Label lblMOA08;
        private Label lblMOA09;
        private Label lblMOA07;
        private Label lblMOA06;
        private Label lblMOA05;
        private Label lblMOA04;
        private Label lblMOA03;
        private Label lblMOA02;
        private Label lblMOA01;
        private Label lblPaidDate;
        private Label lblRelease;
        private Label lblSignature;
        private GroupBox grpAMT;
        private ColumnHeader lstAmt_colType;
        private ColumnHeader lstAMT_colAmt;
        private Button btnHelpAddInfo;
        private ColumnHeader _LstInsured_ColumnHeader_3;
        private ColumnHeader _LstInsured_ColumnHeader_2;
        private ColumnHeader _LstInsured_ColumnHeader_1;
        private ColumnHeader _LstInsured_ColumnHeader_4;
        private ColumnHeader _LstInsured_ColumnHeader_5;
        private TabPage tabPageAddInfo;
        private Label lblFiling;
        private Label lblInsuranceType;
        private Label lblZip;
        private GroupBox grpPolicy;
        private Label lblGroupName;
        private Label lblPolicyNumber;
        private Label lblSeq;
        private Label lblRelationship;
        private Label starSeq;
        private Label starRelationship;
        private Label starLastName;
        private Button btnHelpOtherIns;
        private TabPage tabPageOtherInsured;
        private Button btnSaveOtherIns;
        private Label lblState;
        private Label lblCity;
        private Label lblLastName;
        private Label lblFirstName;
        private Label lblMiddle;
        private Label lblSuffix;
        private Label lblID;
        private Label lblIDQual;
        private Label lblAdd1;
        private Label lblAdd2;
        private Label lblBirthDate;
        private Label lblGender;
        private Label starID;
        private Button btnDelete;
        private TabPage tabPageOtherPayer;
        private Button btnSaveOtherPayer;
        private Button btnHelpOtherPayer;
        private ToolTip ToolTipMain;
        private TabControl tabCntrlMOA;
        private GroupBox grpAdjustments;
        private Button cmdAdjReasonChooser;
        private TextBox txtAdjAmt;
        private ComboBox cmbAdjGroup;
        private TextBox txtAdjReason;
        private TextBox txtAdjQuantity;
        private Button btnCasSave;
        private Button btnCasDelete;
        private ListView LstCAS;
        private Label Label66;
        private Label starAdjReason;
        private Label starAdjAmt;
        private GroupBox grpMOA;
        private TextBox txtMOA4desc;
        private TextBox txtMOA5desc;
        private TextBox txtMOA6desc;
        private TextBox txtMOA7desc;
        private TextBox txtMOA3desc;
        private TextBox txtMOA08;
        private TextBox txtMOA09;
        private Button cmdMOAClear;
        private Button cmdMOASave;
        private TextBox txtMOA07;
        private TextBox txtMOA06;
        private TextBox txtMOA05;
        private TextBox txtMOA04;
        private TextBox txtMOA03;
        private TextBox txtMOA02;
        private TextBox txtMOA01;
        private GroupBox grpOtherPayer;
        private TextBox txtExt;
        private TextBox txtEmail;
        private TextBox txtContact;
        private TextBox txtPayerID;
        private ComboBox cmbPayerIDQual;
        private TextBox txtPayerLastName;
        private Label lblExtension;
        private Label lblEmail;
        private Label lblPhone;
        private Label lblContact;
        private Label lblPayerID;
        private Label lblPayerIDQual;
        private Label lblPayerLastName;
        private Label starPayerLastName;
        private Label starPayerID;
        private Label lblFax;
        private GroupBox grpOtherInsurance;
        private ComboBox cmbAssign;
        private ComboBox cmbRelease;
        private ComboBox cmbSignature;
        private Label starAssign;
        private Label lblAssign;
        private Label starRelease;
        private TextBox txtAmt;
        private ComboBox cmbAmtQual;
        private Button btnAmtSave;
        private Button btnAmtDelete;
        private ListView lstAMT;
        private Label lblAmt;
        private Label lblCOBQual;
        private ListView LstInsured;
        private ComboBox cmbState;
        private TextBox txtZip;
        private TextBox txtCity;
        private Button btnClearOtherPayer;
        private TextBox txtLastName;
        private TextBox txtGroupName;
        private TextBox txtFirstName;
        private TextBox txtPolicyNumber;
        private TextBox txtMiddle;
        private ComboBox cmbSeq;
        private TextBox txtSuffix;
        private ComboBox cmbFiling;
        private TextBox txtID;
        private ComboBox cmbIDQual;
        private TextBox txtAdd1;
        private TextBox txtAdd2;
        private ComboBox cmbRelationship;
        private ComboBox cmbGender;
        private ComboBox cmbInsuranceType;
        private Label starInsuranceType;
        private TabControl tabCntrlMain;
        private GroupBox grpSubscriber;
        private Label starIDQual;
        /// <summary>
        /// Date fields use the DatePickerWithNull control instead of a standard DateTimePicker.
        /// </summary>
        private DatePickerWithNull dtpBirthDate;
        private DatePickerWithNull dtpPaidDate;
        private TextBox txtAdjReasonDescription;
        private TextBox txtSubdivision;
        private Label lblSubdivision;
        private TextBox txtCountry;
        private Label lblCountry;
        private Label starCity;
        private Panel panelPER;
        private MaskedTextBox txtFax;
        private MaskedTextBox txtPhone;
        private Panel panelAddress;
        private Label starPayerCity;
        private ComboBox cmbPayerState;
        private TextBox txtPayerZip;
        private TextBox txtPayerCity;
        private TextBox txtPayerAddr1;
        private TextBox txtPayerAddr2;
        private Label lblPayerZip;
        private Label lblPayerState;
        private Label lblPayerCity;
        private Label lblPayerAddr1;
        private Label lblPayerAddr2;
        private Label starPayerState;
        private Label starPayerZip;
        private Button btnChooseMOA07;
        private Button btnChooseMOA06;
        private Button btnChooseMOA05;
        private Button btnChooseMOA04;
        private Button btnChooseMOA03;
        private TabPage tabPageMIA;
        private TextBox txtMIA01;
        private Label lblMIA01;
        private TextBox txtMIA03;
        private Label lblMIA03;
        private GroupBox grpMIA;
        private Label lblMIA15;
        private TextBox txtMIA15;
        private Button btnMiaClear;
        private Button btnMiaSave;
        private Button btnChooseMIA23;
        private TextBox txtMIA23Desc;
        private TextBox txtMIA23;
        private Label lblMIA23;
        private Button btnChooseMIA22;
        private TextBox txtMIA22Desc;
        private TextBox txtMIA05Desc;
        private TextBox txtMIA22;
        private Label lblMIA05;
        private Label lblMIA22;
        private TextBox txtMIA05;
        private Button btnChooseMIA21;
        private Button btnChooseMIA05;
        private TextBox txtMIA21Desc;
        private Label lblMIA20;
        private TextBox txtMIA21;
        private TextBox txtMIA20;
        private Label lblMIA21;
        private TextBox txtMIA20Desc;
        private Button btnChooseMIA20;
        private Label starMIA01;
        private Button btnMiaHelp;
        private ListView lstMiaAmt;
        private ColumnHeader colType;
        private ColumnHeader colAmt;
        private GroupBox groupBox1;
        private Button btnMiaAmtSave;
        private Button btnMiaAmtDelete;
        private Label label2;
        private Label label1;
        private TextBox txtMiaAmt;
        private ComboBox cmbMiaAmtType;
        private Button btnNew;
        /// <summary>
        /// Additional-ID grids for the other insured and the other payer; the constructor sets
        /// their captions, and only the payer grid has a TextChanged handler attached.
        /// </summary>
        private CntrlRefGrid _refSubCntrl;
        private CntrlRefGrid _refPayerCntrl;
        /// <summary>
        /// Designer component container, null until the designer code assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The order of steps matters: controls first, then selection state, then tab removal, then
        /// database helpers before the autocomplete that reads them, and the lookup helpers last.
        /// </summary>
        public CntrlOtherInsured()
        {
            // Has to run first, because every later line in the constructor reads or changes
            // controls it creates.
            InitializeComponent();
            // Loads state codes into the insured's state combo only; the payer state combo is not
            // filled here.
            cmbState.Items.AddRange(DictionariesUtil.GetStatesCodesList());

            // Captions that tell the insured additional-ID grid apart from the payer one on
            // screen.
            _refSubCntrl.Text = "Other Insured Additional IDs";
            _refPayerCntrl.Text = "Other Payer Additional IDs";
            // A Text change on the payer ID grid calls TxtPayer_TextChanged, the same handler name
            // used for the payer text inputs.
            _refPayerCntrl.TextChanged += TxtPayer_TextChanged;

            // Starts with no insured row and no CAS row selected, so the first save is treated as
            // a new entry by code that checks these indexes.
            SetSelectedIndex(-1);
            _selectedIndexCas = -1;

            // The MIA tab stays only for institutional claims. For other claim types the page is
            // removed from tabCntrlMOA, but its controls still exist, and the MIA lookup helpers
            // below are still attached to them.
            if (ClaimEntry.ClaimType != ClaimTypes.Institutional)
            {
                tabCntrlMOA.TabPages.Remove(tabPageMIA);
            }

            // The patient helper has to be assigned before FillPatientAutocomplete, which reads it
            // right away.
            _sqlPatient = new SqlPatient( new DatabaseUtil( ClaimEntrySettings.DbSettings, true, false, true ) );
            FillPatientAutocomplete();

            // Same pattern for payers: a separate DatabaseUtil, then FillPayerAutocomplete once
            // the helper exists.
            _sqlPayer = new SqlPayer( new DatabaseUtil( ClaimEntrySettings.DbSettings, true, false, true ) );
            FillPayerAutocomplete();

            // Version-specific setup is applied to each tab in turn: policy, other insured, other
            // payer, additional info and adjudication.
            SetVersionChangesInPolicy();
            SetVersionChangesInOtherInsured();
            SetVersionChangesInOtherPayer();
            SetVersionChangesInAddInfo();
            SetVersionChangesInAdjudication();
            // Each helper is given its text box, BindDescription as the callback and a list key.
            // "AdjustmentReason" is used only for txtAdjReason, while all ten remark boxes (MOA03
            // to MOA07 and MIA05, MIA20 to MIA23) use "RemarkCodes".
            _xMLAutocompleteHelper = new XMLAutocompleteHelper( txtAdjReason, BindDescription, "AdjustmentReason" );
            _xMLAutocompleteHelperRM1 = new XMLAutocompleteHelper( txtMOA03, BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperRM2 = new XMLAutocompleteHelper( txtMOA04, BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperRM3 = new XMLAutocompleteHelper( txtMOA05, BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperRM4 = new XMLAutocompleteHelper( txtMOA06, BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperRM5 = new XMLAutocompleteHelper( txtMOA07, BindDescription, "RemarkCodes" );
			_xMLAutocompleteHelperInPatientRM1 = new XMLAutocompleteHelper( txtMIA05,BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperInPatientRM2 = new XMLAutocompleteHelper( txtMIA20, BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperInPatientRM3 = new XMLAutocompleteHelper( txtMIA21, BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperInPatientRM4 = new XMLAutocompleteHelper( txtMIA22, BindDescription, "RemarkCodes" );
            _xMLAutocompleteHelperInPatientRM5 = new XMLAutocompleteHelper( txtMIA23, BindDescription, "RemarkCodes" );
        }

        /// <summary>
        /// Looks up the box whose Tag equals strTag, testing the boxes in a fixed order, and
        /// handles only that one; a tag matching no box does nothing. strTag must not be null,
        /// because Equals is called on it. Tag is an object, so a match needs a string Tag with the
        /// same characters. If two boxes shared a Tag, only the first branch would run.
        /// </summary>
        private void BindDescription(string strTag)
        {
            // Holds the lookup table of whichever helper matches the tag.
            DataTable dt = null;
            //Reason Code
            if (strTag.Equals(txtAdjReason.Tag))
            {
                // Lazy load: the first validation of this box calls GetData, and later calls reuse
                // sourceTable. If the table is still null after loading, the branch leaves the box
                // unchanged.
                if (_xMLAutocompleteHelper.sourceTable == null)
                {
                    _xMLAutocompleteHelper.GetData();
                }
                dt = _xMLAutocompleteHelper.sourceTable;
                // Blank or whitespace-only input is skipped completely. The box is not cleared and
                // no warning appears, and an already visible description stays as it was.
                if (dt != null && !string.IsNullOrEmpty(txtAdjReason.Text.Trim()))
                {
                    // DataTable.Select takes a filter expression with string literals in single
                    // quotes, so each quote in the input is doubled. For example, O'B becomes
                    // value ='O''B' and matches the literal O'B instead of breaking the
                    // expression. Leading and trailing spaces are trimmed first.
                    DataRow[] dr = dt.Select("value ='" + txtAdjReason.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        // Writes back the stored value instead of the typed text. Select compares
                        // strings without regard to case by default, so typing ab1 for a stored
                        // AB1 puts AB1 in the box.
                        txtAdjReason.Text = Convert.ToString(dr[0]["value"]);
                        // The description box is shown only after a successful match and filled
                        // from the row's description column.
                        txtAdjReasonDescription.Visible = true;
                        txtAdjReasonDescription.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        // On no match, the box and its description are cleared and hidden before
                        // the warning, so an invalid code never stays in the field.
                        txtAdjReason.Text = string.Empty;
                        txtAdjReasonDescription.Text = string.Empty;
                        txtAdjReasonDescription.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Adjustment Reason.", "");
                        return;
                    }
                }
            }//Remark Code
            else if (strTag.Equals(txtMOA03.Tag))
            {
                if (_xMLAutocompleteHelperRM1.sourceTable == null)
                {
                    _xMLAutocompleteHelperRM1.GetData();
                }
                dt = _xMLAutocompleteHelperRM1.sourceTable;
                // As with the reason code, empty input leaves txtMOA03 and txtMOA3desc untouched.
                if (dt != null && !string.IsNullOrEmpty(txtMOA03.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMOA03.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMOA03.Text = Convert.ToString(dr[0]["value"]);
                        txtMOA3desc.Visible = true;
                        txtMOA3desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        // Clearing here also empties the field that the MOA save would read, so a
                        // rejected remark code is not saved.
                        txtMOA03.Text=string.Empty;
                        txtMOA3desc.Text=string.Empty;
                        txtMOA3desc.Visible=false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 1.", "");
                        return;
                    }
                }
            }//Remark Code
            else if (strTag.Equals(txtMOA04.Tag))
            {
                if (_xMLAutocompleteHelperRM2.sourceTable == null)
                {
                    _xMLAutocompleteHelperRM2.GetData();
                }
                dt = _xMLAutocompleteHelperRM2.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMOA04.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMOA04.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMOA04.Text =Convert.ToString( dr[0]["value"]);
                        txtMOA4desc.Visible = true;
                        txtMOA4desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMOA04.Text = string.Empty;
                        txtMOA4desc.Text = string.Empty;
                        txtMOA4desc.Visible = false;
                        // Each warning names the remark by its position on the tab, 1 to 5, and
                        // not by its segment element number.
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 2.", "");
                        return;
                    }
                }
            }//Remark Code
            else if (strTag.Equals(txtMOA05.Tag))
            {
                if (_xMLAutocompleteHelperRM3.sourceTable == null)
                {
                    _xMLAutocompleteHelperRM3.GetData();
                }
                dt = _xMLAutocompleteHelperRM3.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMOA05.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMOA05.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMOA05.Text = Convert.ToString(dr[0]["value"]);
                        txtMOA5desc.Visible = true;
                        txtMOA5desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMOA05.Text = string.Empty;
                        txtMOA5desc.Text = string.Empty;
                        txtMOA5desc.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 3.", "");
                        return;
                    }
                }
            }//Remark Code
            else if (strTag.Equals(txtMOA06.Tag))
            {
                if (_xMLAutocompleteHelperRM4.sourceTable == null)
                {
                    _xMLAutocompleteHelperRM4.GetData();
                }
                dt = _xMLAutocompleteHelperRM4.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMOA06.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMOA06.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMOA06.Text = Convert.ToString(dr[0]["value"]);
                        txtMOA6desc.Visible = true;
                        txtMOA6desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMOA06.Text = string.Empty;
                        txtMOA6desc.Text = string.Empty;
                        txtMOA6desc.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 4.", "");
                        return;
                    }
                }
            }//Remark Code
            else if (strTag.Equals(txtMOA07.Tag))
            {
                if (_xMLAutocompleteHelperRM5.sourceTable == null)
                {
                    _xMLAutocompleteHelperRM5.GetData();
                }
                dt = _xMLAutocompleteHelperRM5.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMOA07.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMOA07.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMOA07.Text = Convert.ToString(dr[0]["value"]);
                        txtMOA7desc.Visible = true;
                        txtMOA7desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMOA07.Text = string.Empty;
                        txtMOA7desc.Text = string.Empty;
                        txtMOA7desc.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 5.", "");
                        return;
                    }
                }
            }//Remark Code inpatient
            else if (strTag.Equals(txtMIA05.Tag))
            {
                if (_xMLAutocompleteHelperInPatientRM1.sourceTable == null)
                {
                    _xMLAutocompleteHelperInPatientRM1.GetData();
                }
                dt = _xMLAutocompleteHelperInPatientRM1.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMIA05.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMIA05.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMIA05.Text = Convert.ToString(dr[0]["value"]);
                        txtMIA05Desc.Visible = true;
                        txtMIA05Desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMIA05.Text = string.Empty;
                        txtMIA05Desc.Text = string.Empty;
                        txtMIA05Desc.Visible = false;
                        // The MIA warnings repeat the Remark 1 to 5 wording of the MOA tab, so the
                        // text alone does not say which tab raised it.
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 1.", "");
                        return;
                    }
                }
            }//Remark Code inpatient
            else if (strTag.Equals(txtMIA20.Tag))
            {
                if (_xMLAutocompleteHelperInPatientRM2.sourceTable == null)
                {
                    _xMLAutocompleteHelperInPatientRM2.GetData();
                }
                dt = _xMLAutocompleteHelperInPatientRM2.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMIA20.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMIA20.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMIA20.Text = Convert.ToString(dr[0]["value"]);
                        txtMIA20Desc.Visible = true;
                        txtMIA20Desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMIA20.Text = string.Empty;
                        txtMIA20Desc.Text = string.Empty;
                        txtMIA20Desc.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 2.", "");
                        return;
                    }
                }
            }//Remark Code inpatient
            else if (strTag.Equals(txtMIA21.Tag))
            {
                if (_xMLAutocompleteHelperInPatientRM3.sourceTable == null)
                {
                    _xMLAutocompleteHelperInPatientRM3.GetData();
                }
                dt = _xMLAutocompleteHelperInPatientRM3.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMIA21.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMIA21.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMIA21.Text = Convert.ToString(dr[0]["value"]);
                        txtMIA21Desc.Visible = true;
                        txtMIA21Desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMIA21.Text = string.Empty;
                        txtMIA21Desc.Text = string.Empty;
                        txtMIA21Desc.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 3.", "");
                        return;
                    }
                }
            }//Remark Code inpatient
            else if (strTag.Equals(txtMIA22.Tag))
            {
                if (_xMLAutocompleteHelperInPatientRM4.sourceTable == null)
                {
                    _xMLAutocompleteHelperInPatientRM4.GetData();
                }
                dt = _xMLAutocompleteHelperInPatientRM4.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMIA22.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMIA22.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMIA22.Text = Convert.ToString(dr[0]["value"]);
                        txtMIA22Desc.Visible = true;
                        txtMIA22Desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMIA22.Text = string.Empty;
                        txtMIA22Desc.Text = string.Empty;
                        txtMIA22Desc.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 4.", "");
                        return;
                    }
                }
            }//Remark Code inpatient
            else if (strTag.Equals(txtMIA23.Tag))
            {
                if (_xMLAutocompleteHelperInPatientRM5.sourceTable == null)
                {
                    _xMLAutocompleteHelperInPatientRM5.GetData();
                }
                dt = _xMLAutocompleteHelperInPatientRM5.sourceTable;
                if (dt != null && !string.IsNullOrEmpty(txtMIA23.Text.Trim()))
                {
                    DataRow[] dr = dt.Select("value ='" + txtMIA23.Text.Trim().Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        txtMIA23.Text = Convert.ToString(dr[0]["value"]);
                        txtMIA23Desc.Visible = true;
                        txtMIA23Desc.Text = Convert.ToString(dr[0]["description"]);
                    }
                    else
                    {
                        txtMIA23.Text = string.Empty;
                        txtMIA23Desc.Text = string.Empty;
                        txtMIA23Desc.Visible = false;
                        HIPAAMessageBox.ShowWarning("Please select valid Remark 5.", "");
                        return;
                    }
                }
            }
          }

        /// <summary>
        /// Loads suggestion lists for the insured ID and last-name boxes from _sqlPatient, so it
        /// may run only after the constructor has assigned that helper.
        /// </summary>
        private void FillPatientAutocomplete()
        {
            // The ID box and the name box get separate lists, built by different SqlPatient
            // methods with the same argument.
            txtID.AutoCompleteCustomSource = _sqlPatient.SourceForIDTextBox("");
            txtLastName.AutoCompleteCustomSource = _sqlPatient.SourceForNameTextBox("");
            // Chained assignment gives both boxes the same setting. The custom lists are used only
            // when the source is CustomSource, and SuggestAppend both shows the drop-down and
            // completes the text inline.
            txtID.AutoCompleteSource = txtLastName.AutoCompleteSource =AutoCompleteSource.CustomSource;
            txtID.AutoCompleteMode = txtLastName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }
    }
}
