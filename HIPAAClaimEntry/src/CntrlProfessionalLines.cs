/*
 * A Windows Forms user control for entering the service lines of a professional claim, one line at
 * a time. The constructor builds the designer controls, fills the place-of-service list and hosts
 * four child line controls (providers, adjudication, repricing, paperwork) on tab pages. It then
 * applies the format-dependent setup and loads the two note sections. SetVersionChangesInControls
 * switches code lists, field visibility, required colours and whole tab pages by
 * ClaimEntry.ClaimIs5010. The selected line number lives in SelectIndexLine, and Load_Line reloads
 * every section for that number, so callers must set the index before calling it.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAClaimEntry.LinesControls;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using HipaaCustomControls;
using DataTable = System.Data.DataTable;

#endregion

namespace HIPAAClaimEntry
{
    internal partial class CntrlProfessionalLines : UserControl, HIPAAClaimEntry.Classes.IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Backing field for SelectIndexLine; write through the property so the tab caption and the
        /// repricing and paperwork controls stay in step with it.
        /// </summary>
        private int _selectIndexLine;

        #region Dimension counters

        private int selectIndexRef;
        private int selectIndexDTP;
        private int selectIndexAmt;
        private int selectIndexHSD;

        private int selectIndexCRC_Amb;
        private int selectIndexCRC_H;
        private int selectIndexCRC_DME;

        private int countCRC_Amb;
        private int countCRC_DME;
        private bool CRC_HIsCleared;

        #endregion

        /// <summary>
        /// Child line controls, created once in the constructor and never replaced. Each one
        /// receives the current line number, either from the SelectIndexLine setter or from
        /// Load_Line.
        /// </summary>
        private readonly CntrlLineProviders cntrlProviders;
        private readonly CntrlLineAdjudication cntrlAdjudication;
        private readonly CntrlLineRepricing cntrlLineRepricing;
        private readonly CntrlLinePaperwork cntrlPaperwork;

        private DataTable _procedures;
        private ToolTip toolTip1;
        private string _place;

        /// <summary>
        /// Start as empty strings, so they are not null before anything assigns them.
        /// </summary>
        private string _serviceDateFrom = "";
        private string _serviceDateTo = "";

        /// <summary>
        /// Designer component container; it stays null unless designer code assigns it.
        /// </summary>
        private IContainer components = null;

        private ColumnHeader _lstLine_ColumnHeader_1;
        private ColumnHeader _lstLine_ColumnHeader_2;
        private ColumnHeader _lstLine_ColumnHeader_3;
        private ColumnHeader _lstLine_ColumnHeader_4;
        private ColumnHeader _lstLine_ColumnHeader_5;
        private ColumnHeader _lstLine_ColumnHeader_6;
        private ColumnHeader _lstLine_ColumnHeader_7;
        private ColumnHeader _lstLine_ColumnHeader_8;
        private TabPage _SSTab2_TabPage3;
        private TabPage tabCntrlAddI_Ambulance;
        private Button _btnHelp_4;
        private Label lblCR102;
        private Label lblCR104;
        private Label lblCR106;
        private Label lblCR109;
        private Label lblCR110;
        private TabPage tabCntrlAddI_Chiropractic;
        private Button _btnHelp_5;
        private Label lblCR210;
        private Label lblCR211;
        private Label lblCR208;
        private TabPage tabCntrlAddI_DME;
        private Button btnHelpDME;
        private Label starCR301;
        private TabPage tabCntrlAddI_Oxygen;
        private Button btnHelpCR5;
        private Label lblCertType;
        private Label lblCertCount;
        private Label lblBlood;
        private Label lblOxygen;
        private Label lblCR512;
        private TabPage tabCntrlAddI_CRC;
        private TabPage _SSTab5_TabPage0;
        private Button _btnHelp_3;
        private ColumnHeader lstAmb_Number;
        private ColumnHeader lstAmb_Condition;
        private ColumnHeader lstAmb_CondIndicator;
        private TabPage _SSTab5_TabPage1;
        private Button _cmdHelp_8;
        private Label _Label81_50;
        private TabPage _SSTab5_TabPage2;
        private Button _cmdHelp_9;
        private ColumnHeader lstDME_Category;
        private ColumnHeader lstDME_Condition;
        private ColumnHeader lstDME_CondIndicator;
        private Label lblCRCD01;
        private Label starDme01;
        private TabPage tabCntrlAddI_Repricing;
        private TabPage tabCntrlAddI_HSD;
        private Label lblHSD08;
        private Label lblHSD07;
        private Label lblHSD03;
        private Button _btnHelp_11;
        private ColumnHeader _lstHSD_ColumnHeader_1;
        private ColumnHeader _lstHSD_ColumnHeader_2;
        private ColumnHeader _lstHSD_ColumnHeader_3;
        private Label lblHSD02;
        private TabPage _SSTab2_TabPage2;
        private TabPage _SSTab2_TabPage1;
        private ColumnHeader _lstDate_ColumnHeader_1;
        private ColumnHeader _lstDate_ColumnHeader_2;
        private Label lblDatQualifier;
        private Label lblDatCode;
        private TabPage _SSTab2_TabPage0;
        private Button btnHelpLineDetails;
        private Label starSV104;
        private Label lblSV101_1;
        private Label lblSV101_2;
        private Label lblVS105;
        private Label lblSV102;
        private Label lblVS103;
        private Label lblDateFrom;
        private Label lblDateTo;
        private Label starSV101_1;
        private ListView lstLine;
        private ToolTip ToolTipMain;
        private TabControl tabCntrlAddI;
        private GroupBox grpAmbulanceTransport;
        private TextBox txtQTY2;
        private TextBox txtQTY1;
        private Button btnCR1Clear;
        private Button btnCR1Save;
        private TextBox txtCR102;
        private ComboBox cmbCR103;
        private ComboBox cmbCR104;
        private TextBox txtCR106;
        private TextBox txtCR109;
        private TextBox txtCR110;
        private Label lblQTY2;
        private Label lblQTY1;
        private Label descCR106;
        private Label descCR102;
        private Label lblCR103;
        private Label lblReqCR103;
        private Label starCR104;
        private Label starCR106;
        private GroupBox grpSpinalManipulationService;
        private Button btnCR2Clear;
        private Button btnCR2Save;
        private TextBox txtCR210;
        private TextBox txtCR211;
        private CheckBox chkCR212;
        private ComboBox cmbCR208;
        private Label starCR208;
        private GroupBox grpDMECert;
        private Button btnCRC3Clear;
        private Button btnCRC3Save;
        private ComboBox cmbCR301;
        private TextBox txtCR303;
        private Label lblCR301;
        private Label lblCR303;
        private Label starCR303;
        private GroupBox grpHomeOxygenTherapyInformation;
        private Button btnCR5Save;
        private ComboBox cmbCertType;
        private TextBox txtCertCount;
        private TextBox txtBlood;
        private TextBox txtOxygen;
        private ComboBox cmbCR512;
        private CheckBox chkCR513;
        private CheckBox chkCR514;
        private CheckBox chkCR515;
        private Button btnCR5Clear;
        private Label starCertType;
        private Label starCertCount;
        private Label starOxygen;
        private TabControl SSTab5;
        private GroupBox FrameAmb;
        private ComboBox cmbCRC03;
        private Button btnCRCASave;
        private Button btnCRCADelete;
        private ListView lstAmb;
        private Label lblCRC03;
        private GroupBox FrameHosp;
        private ComboBox cmbH;
        private Button cmdCRCSave;
        private Label lblH;
        private GroupBox grpCRC_DME;
        private Button btnCRCDDelete;
        private Button btnCRCDSave;
        private ComboBox cmbCRCD01;
        private ListView lstDME;
        private GroupBox Frame15;
        private GroupBox Frame13;
        private ComboBox cmbHSD08;
        private ComboBox cmbHSD07;
        private GroupBox Frame12;
        private TextBox txtHSD06;
        private ComboBox cmbHSD05;
        private GroupBox Frame11;
        private TextBox txtHSD04;
        private ComboBox cmbHSD03;
        private TextBox txtHSD02;
        private Button btnHSDDelete;
        private Button btnHSDSave;
        private ListView lstHSD;
        private GroupBox grpServiceLineDates;
        private Button btnDatSave;
        private Button btnDatDelete;
        private ComboBox cmbDatQualifier;
        private ListView lstDate;
        private GroupBox grpServiceLinesAmounts;
        private GroupBox grpLineDetails;
        private TextBox txtSV101_7;
        private ComboBox cmbSV101_1;
        private TextBox txtSV101_2;
        private TextBox txtSV101_3;
        private TextBox txtSV101_4;
        private TextBox txtSV101_5;
        private TextBox txtSV101_6;
        private ComboBox cmbSV105;
        private TextBox txtSV102;
        private TextBox txtSV107_1;
        private TextBox txtSV107_2;
        private TextBox txtSV107_3;
        private TextBox txtSV107_4;
        private ComboBox cmbSV103;
        private TextBox txtSV104;
        private CheckBox chkSV109;
        private CheckBox chkSV111;
        private CheckBox chkSV112;
        private Button btnSave;
        private Button btnDelete;
        private Label lblSV101_7;
        private Label starSV107;
        private Label lblModifier1;
        private Label lblSV107;
        private Label lblSV104;
        private Label starSV102;
        private Label starVS103;
        private Label starDateFrom;
        private Label starSV101_2;
        private TabControl SSTab2;
        private DatePickerWithNull dpDateTo;
        private DatePickerWithNull dpDateFrom;
        private TabPage _SSTab2_TabPage4;
        private GroupBox grpAdditionalIdentifiers;
        private ComboBox cmbRefQualifier;
        private Button btnRefDelete;
        private Button btnRefSave;
        private TextBox txtRefCode;
        private ListView lstREF;
        private ColumnHeader lstREF_IDQual;
        private ColumnHeader lstREF_ID;
        private Label lblRefCode;
        private Label lblRefQualifier;
        private DatePickerWithNull dpDate;
        private CheckBox chkSV115;
        private Button btnNewLine;
        private Label descCR303;
        private GroupBox grpDMEService;
        private Button btnSV5Clear;
        private Button btnSV5Save;
        private ComboBox cmbSV506;
        private Label starSV506;
        private Label lblSV506;
        private TextBox txtSV504;
        private Label starSV504;
        private Label lblSV504;
        private TextBox txtSV505;
        private Label starSV505;
        private Label lblSV505;
        private Label descSV503;
        private TextBox txtSV503;
        private Label starSV503;
        private Label lblSV503;
        private ComboBox cmbCRC07;
        private Label lblCRC07;
        private ComboBox cmbCRC06;
        private Label lblCRC06;
        private ComboBox cmbCRC05;
        private Label lblCRC05;
        private ComboBox cmbCRC04;
        private Label lblCRC04;
        private CheckBox chkCRC02;
        private Button btnCRCClear;
        private CheckBox chkCRCD02;
        private ComboBox cmbCRCD07;
        private Label lblCRCD07;
        private ComboBox cmbCRCD06;
        private Label lblCRCD06;
        private ComboBox cmbCRCD05;
        private Label lblCRCD05;
        private ComboBox cmbCRCD04;
        private Label lblCRCD04;
        private ComboBox cmbCRCD03;
        private Label lblCRCD03;
        private TabPage tabCntrlAddI_PWK;
        private Button btnChooseProcedure;
        private Button btnAmtSave;
        private Button btnAmtDelete;
        private ComboBox cmbAmtQualifier;
        private TextBox txtAmtCode;
        private ListView lstAmt;
        private ColumnHeader _lstAmt_ColumnHeader_1;
        private ColumnHeader _lstAmt_ColumnHeader_2;
        private Label lblAmtQualifier;
        private Label lblAmtCode;
        private TabPage tabNTE;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Button btnSaveNTE;
        private TextBox txtNTE_Desc;
        private Label label2;
        private ComboBox cmbNTE;
        private Label label1;
        private Label label3;
        private TextBox txtTPO_NTE;
        private Button cmdSaveTPO_NTE;
        private Label label5;
        private Label label4;
        private Button btnClearNTE;
        private Button cmdClearTPO_NTE;

        /// <summary>
        /// Builds the control in a fixed order: designer controls first, then lists and child
        /// controls, then format-dependent setup, and finally the note sections.
        /// </summary>
        public CntrlProfessionalLines()
        {
            // Must run first: every following line uses designer-created controls, which are null
            // until this call.
            InitializeComponent();
            // The place-of-service list is filled only here. SetVersionChangesInControls never
            // refills it, so it does not change with the claim format.
            DictionariesMethods.FillComboBox(cmbSV105, DictionariesEntry.PlaceOfService);

            // DockStyle.None keeps each hosted control at its own size and position inside its tab
            // page instead of stretching to fill it.
            cntrlProviders = new CntrlLineProviders {Dock = DockStyle.None};
            _SSTab2_TabPage4.Controls.Add(cntrlProviders);

            cntrlAdjudication = new CntrlLineAdjudication {Dock = DockStyle.None};
            _SSTab2_TabPage2.Controls.Add(cntrlAdjudication);

            cntrlLineRepricing = new CntrlLineRepricing {Dock = DockStyle.None};
            tabCntrlAddI_Repricing.Controls.Add(cntrlLineRepricing);

            cntrlPaperwork = new CntrlLinePaperwork() { Dock = DockStyle.None };
            tabCntrlAddI_PWK.Controls.Add(cntrlPaperwork);

            // Tips close after 5 seconds, appear after 0.5 seconds, reappear after 0.5 seconds,
            // and show even when the form is not active.
            toolTip1 = new ToolTip { AutoPopDelay = 5000, InitialDelay = 500, ReshowDelay = 500, ShowAlways = true };
            // These four boxes are registered with empty text, so no tip appears for them until
            // other code sets one.
            toolTip1.SetToolTip(txtSV101_3, "");
            toolTip1.SetToolTip(txtSV101_4, "");
            toolTip1.SetToolTip(txtSV101_5, "");
            toolTip1.SetToolTip(txtSV101_6, "");

            // Format setup runs before the notes are loaded, so the note sections load into
            // controls already configured for the current claim format.
            SetVersionChanges();
            LoadNTE();
            LoadTPO_NTE();
        }

        /// <summary>
        /// Reconfigures the line controls for the format given by ClaimEntry.ClaimIs5010. Each
        /// branch both adds and removes items, visibility and pages, and lists are cleared or
        /// checked with Contains first. So the method can run again after the flag changes without
        /// duplicating entries or pages.
        /// </summary>
        private void SetVersionChangesInControls()
        {
            // Cleared first so a repeated call does not stack a second copy of the qualifiers.
            cmbSV101_1.Items.Clear();
            // The 5010 format offers five procedure qualifiers, shows the SV101-7 field, drops the
            // F2 unit and marks SV107 as required. The other format offers three qualifiers, hides
            // SV101-7, restores F2 and makes SV107 situational.
            if (ClaimEntry.ClaimIs5010)
            {
                cmbSV101_1.Items.Add("AD - American Dental Association Codes");
                cmbSV101_1.Items.Add("ER - Jurisdiction Specific Procedure and Supply Codes");
                cmbSV101_1.Items.Add("HC - Procedural Code");
                cmbSV101_1.Items.Add("IV - Product/Service Code");
                cmbSV101_1.Items.Add("WK - Advanced Billing Concepts Codes");

                txtSV101_7.Visible = true;
                lblSV101_7.Visible = true;

                // The Contains guard makes removal harmless when F2 is already gone.
                if (cmbSV103.Items.Contains("F2 - International Unit"))
                {
                    cmbSV103.Items.Remove("F2 - International Unit");
                }

                starSV107.Visible = true;
                txtSV107_1.BackColor = ClaimEntry.ColorRequired;
            }
            else
            {
                cmbSV101_1.Items.Add("HC - Procedural Code");
                cmbSV101_1.Items.Add("IV - Product/Service Code");
                cmbSV101_1.Items.Add("ZZ - Mutually Defined");

                txtSV101_7.Visible = false;
                lblSV101_7.Visible = false;

                // Items.Add appends, so after switching back from 5010, F2 sits at the end of the
                // unit list rather than at its earlier position.
                if (!cmbSV103.Items.Contains("F2 - International Unit"))
                {
                    cmbSV103.Items.Add("F2 - International Unit");
                }

                starSV107.Visible = false;
                txtSV107_1.BackColor = ClaimEntry.ColorSituational;
            }

            // REF qualifiers are passed as a space-separated code list: nine codes for 5010,
            // thirteen for the other format.
            RefControl.SetLengthREF(txtRefCode);
            RefControl.FillREFQual(cmbRefQualifier,
                ClaimEntry.ClaimIs5010
                    ? "9B 9D G1 6R EW X4 F4 BT 9F"
                    : "9B 9D 9F G1 6R EW X4 F4 BT 1S TP OZ VP");

            // Date qualifier list: ten codes for 5010, fifteen otherwise. The same variable is
            // then reused for the amount qualifiers, two codes for 5010 ("T F4") and three
            // otherwise.
            string qualifs = ClaimEntry.ClaimIs5010
                ? "471 607 463 461 304 738 739 011 455 454"
                : "607 463 461 304 738 739 119 480 481 011 431 455 453 454 438";
            DictionariesMethods.FillComboBox(cmbDatQualifier, DictionariesEntry.DTPCode, qualifs);

            qualifs = ClaimEntry.ClaimIs5010 ? "T F4" : "MA F5 NE";
            DictionariesMethods.FillComboBox(cmbAmtQualifier, DictionariesEntry.AmountQualifierCode, qualifs);

            // For 5010 the CR103 combo is hidden and the two quantity boxes appear, and SV504,
            // SV505 and SV506 get a star and the required colour. The other format reverses every
            // one of these settings.
            if (ClaimEntry.ClaimIs5010)
            {
                lblCR103.Visible = false;
                cmbCR103.Visible = false;
                lblQTY1.Visible = true;
                txtQTY1.Visible = true;
                lblQTY2.Visible = true;
                txtQTY2.Visible = true;
                txtSV504.BackColor = ClaimEntry.ColorRequired;
                txtSV505.BackColor = ClaimEntry.ColorRequired;
                cmbSV506.BackColor = ClaimEntry.ColorRequired;
                starSV504.Visible = true;
                starSV505.Visible = true;
                starSV506.Visible = true;
            }
            else
            {
                lblCR103.Visible = true;
                cmbCR103.Visible = true;
                lblQTY1.Visible = false;
                txtQTY1.Visible = false;
                lblQTY2.Visible = false;
                txtQTY2.Visible = false;
                txtSV504.BackColor = ClaimEntry.ColorSituational;
                txtSV505.BackColor = ClaimEntry.ColorSituational;
                cmbSV506.BackColor = ClaimEntry.ColorSituational;
                starSV504.Visible = false;
                starSV505.Visible = false;
                starSV506.Visible = false;
            }

            // Tab pages are added or removed from tabCntrlAddI rather than hidden. Fixed sizing is
            // used for 5010 and FillToRight otherwise; both keep tabs on one row.
            if (ClaimEntry.ClaimIs5010)
            {
                tabCntrlAddI.SizeMode = TabSizeMode.Fixed;
                tabCntrlAddI.Multiline = false;

                // 5010 drops the chiropractic, oxygen and HSD pages; the Contains checks keep a
                // second call from failing on pages already removed.
                if (tabCntrlAddI.TabPages.Contains(tabCntrlAddI_Chiropractic))
                {
                    tabCntrlAddI.TabPages.Remove(tabCntrlAddI_Chiropractic);
                }

                if (tabCntrlAddI.TabPages.Contains(tabCntrlAddI_Oxygen))
                {
                    tabCntrlAddI.TabPages.Remove(tabCntrlAddI_Oxygen);
                }

                if (tabCntrlAddI.TabPages.Contains(tabCntrlAddI_HSD))
                {
                    tabCntrlAddI.TabPages.Remove(tabCntrlAddI_HSD);
                }
            }
            else
            {
                tabCntrlAddI.SizeMode = TabSizeMode.FillToRight;
                tabCntrlAddI.Multiline = false;
                
                if (!tabCntrlAddI.TabPages.Contains(tabCntrlAddI_Chiropractic))
                {
                    // Insert positions rebuild the designer order. Chiropractic goes back at index
                    // 1, then oxygen at index 3, which counts the chiropractic page just inserted.
                    // HSD is appended last.
                    tabCntrlAddI.TabPages.Insert(1, tabCntrlAddI_Chiropractic);
                }

                if (!tabCntrlAddI.TabPages.Contains(tabCntrlAddI_Oxygen))
                {
                    tabCntrlAddI.TabPages.Insert(3, tabCntrlAddI_Oxygen);
                }

                if (!tabCntrlAddI.TabPages.Contains(tabCntrlAddI_HSD))
                {
                    tabCntrlAddI.TabPages.Add(tabCntrlAddI_HSD);
                }
            }

            // Ambulance condition codes: eight for 5010, including 12. The other format has ten,
            // adding 02, 03 and 60 and dropping 12.
            var ambCodes = new[]
            {
                "01 - Patient was admitted to a hospital", "04 - Patient was moved by stretcher",
                "05 - Patient was unconscious or in shock", "06 - Patient was transported in an emergency situation",
                "07 - Patient had to be physically restrained", "08 - Patient had visible hemorrhaging",
                "09 - Ambulance service was medically necessary", "12 - Patient is confined to a bed or chair"
            };

            if (!ClaimEntry.ClaimIs5010)
            {
                ambCodes = new[]
                {
                    "01 - Patient was admitted to a hospital", "02 - Patient was bed confined before the ambulance service",
                    "03 - Patient was bed confined after the ambulance service", "04 - Patient was moved by stretcher",
                    "05 - Patient was unconscious or in shock", "06 - Patient was transported in an emergency situation",
                    "07 - Patient had to be physically restrained", "08 - Patient had visible hemorrhaging",
                    "09 - Ambulance service was medically necessary", "60 - Transportation Was To the Nearest Facility"
                };
            }

            // All five condition combos share one code list and are cleared before filling, so a
            // repeated call leaves exactly one copy in each.
            cmbCRC03.Items.Clear();
            cmbCRC03.Items.AddRange(ambCodes);
            cmbCRC04.Items.Clear();
            cmbCRC04.Items.AddRange(ambCodes);
            cmbCRC05.Items.Clear();
            cmbCRC05.Items.AddRange(ambCodes);
            cmbCRC06.Items.Clear();
            cmbCRC06.Items.AddRange(ambCodes);
            cmbCRC07.Items.Clear();
            cmbCRC07.Items.AddRange(ambCodes);

            // DME condition fields 01, 05, 06 and 07 appear only for the non-5010 format. Fields
            // 03 and 04 are always visible.
            lblCRCD01.Visible = !ClaimEntry.ClaimIs5010;
            cmbCRCD01.Visible = !ClaimEntry.ClaimIs5010;
            starDme01.Visible = !ClaimEntry.ClaimIs5010;
            lblCRCD05.Visible = !ClaimEntry.ClaimIs5010;
            cmbCRCD05.Visible = !ClaimEntry.ClaimIs5010;
            lblCRCD06.Visible = !ClaimEntry.ClaimIs5010;
            cmbCRCD06.Visible = !ClaimEntry.ClaimIs5010;
            lblCRCD07.Visible = !ClaimEntry.ClaimIs5010;
            cmbCRCD07.Visible = !ClaimEntry.ClaimIs5010;

            // DME condition codes: two for 5010, five for the other format (adding 37, AL and P1).
            var dmeCodes = new[]
            {
                "38 - Certification signed by the physician is on file at the supplier’s office",
                "ZV - Replacement Item"
            };

            if (!ClaimEntry.ClaimIs5010)
            {
                dmeCodes = new[]
                {
                    "37 - Oxygen Delivery System is stationary",
                    "38 - Certification signed by the physician is on file at the supplier’s office",
                    "AL - Ambulation Limitations",
                    "P1 - Patient was Discharged from the First Facility",
                    "ZV - Replacement Item"
                };
            }

            cmbCRCD03.Items.Clear();
            cmbCRCD03.Items.AddRange(dmeCodes);
            cmbCRCD04.Items.Clear();
            cmbCRCD04.Items.AddRange(dmeCodes);

            // Combos 05 to 07 are refilled only for the non-5010 format. Under 5010 they are
            // hidden and keep whatever items they had before.
            if (!ClaimEntry.ClaimIs5010)
            {
                cmbCRCD05.Items.Clear();
                cmbCRCD05.Items.AddRange(dmeCodes);
                cmbCRCD06.Items.Clear();
                cmbCRCD06.Items.AddRange(dmeCodes);
                cmbCRCD07.Items.Clear();
                cmbCRCD07.Items.AddRange(dmeCodes);
            }

            // The hosted repricing and paperwork controls apply their own format changes after
            // this control's lists are set.
            cntrlLineRepricing.SetVersionChanges();
            cntrlPaperwork.SetVersionChanges();
        }

        /// <summary>
        /// Number of the line being edited. Values below 1 mean a new, unsaved line.
        /// </summary>
        private int SelectIndexLine
        {
            get
            {
                return _selectIndexLine;
            }

            set
            {
                _selectIndexLine = value;

                // Tab caption follows the number: 0 or any negative value gives "Line Details
                // (new)", and 3 gives "Line Details #3".
                _SSTab2_TabPage0.Text = (_selectIndexLine < 1 ? "Line Details (new)" : "Line Details #" + _selectIndexLine);
                // Only the repricing and paperwork controls are updated here. The providers and
                // adjudication controls get the number in Load_Line.
                cntrlLineRepricing.SelectIndexLine = _selectIndexLine;
                cntrlPaperwork.SelectIndexLine = _selectIndexLine;
            }
        }

        /// <summary>
        /// Reloads every section for the line in SelectIndexLine, which the caller must have set
        /// beforehand.
        /// </summary>
        private void Load_Line()
        {
            LoadLineDetails();
            LoadLstViewREF();
            LoadLstViewDTP();
            LoadLstViewAMT();
            // The providers and adjudication controls receive the line number here, after the REF,
            // date and amount lists are loaded and before the additional-information section.
            cntrlProviders.SelectIndexLine = SelectIndexLine;
            cntrlAdjudication.SelectIndexLine = SelectIndexLine;
            LoadAddInfo();
            // Both note sections are reloaded with every line change, just as the constructor
            // loads them once at startup.
            LoadNTE();
            LoadTPO_NTE();
        }
    }
}
