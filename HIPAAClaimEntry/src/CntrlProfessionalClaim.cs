/*
 * Provides the claim-header entry control for a professional claim. The constructor builds the
 * designer layout, then sets choice lists, tab pages, visibility, colors and length limits from
 * the static ClaimEntry.ClaimIs5010 flag and the ClaimEntrySettings.CalculateTotal setting. Three
 * version methods each own one area: the claim header combos, the reference, date and amount
 * lists, and the specialty tabs. Each method reads the flag afresh, so it can run again after the
 * flag changes, and all of them touch designer controls, so they must run after
 * InitializeComponent. TotalCount exposes the total-count text box through IClaimControl, and
 * showCRC_E03 moves through tab controls whose pages the version methods reshape.
 */
using System;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HipaaCustomControls;

namespace HIPAAClaimEntry
{
	/// <summary>
	/// User control for 2300 segment.
	/// </summary>
	partial class CntrlProfessionalClaim : System.Windows.Forms.UserControl, IClaimControl, IMovableControl
	{
		#region IClaimControl implementation

		/// <summary>
		/// Hands the raw text of txtCLM02 to callers with no numeric conversion, so a value such as
		/// "12a" comes back exactly as it was typed.
		/// </summary>
		public string TotalCount
		{
			// The getter returns the text as shown, including any surrounding spaces, and returns
			// an empty string when nothing has been entered.
			get
			{
				return txtCLM02.Text;
			}
			// Assigning Text raises txtCLM02's TextChanged event when the value differs. A null
			// value leaves the box empty, because TextBox treats a null Text as an empty string.
			set
			{
				txtCLM02.Text = value;
			}
		}
		#endregion

		#region Variables for editing controls position and save changes

		int _refPosition = 0;
		int _dtpPosition = 0;
		int _amtPosition = 0;
		int _hsdPosition = 0;
		int _diagnosisPosition = 0;
		int _conditionPosition = 0;
		int _crcHomeboundPos = 0;
        int _crcEPSDTposition = 0;
		int _selectIndexCrcAmb = 0;
		int _selectIndexCrcPat = 0;
		int _pwkPosition = 0;
        bool _principalIsChanged = false;
        bool _loadingCLM = false;

		#endregion

		#region Controls

		private System.Windows.Forms.TabPage tabPageMainAddInfo;
		private System.Windows.Forms.ColumnHeader lstREF_colRefQual;
		private System.Windows.Forms.ColumnHeader lstREF_colRefID;
		private System.Windows.Forms.ColumnHeader lstDTP_colType;
		private System.Windows.Forms.ColumnHeader lstDTP_colDate;
		private System.Windows.Forms.ColumnHeader lstAMT_colType;
		private System.Windows.Forms.ColumnHeader lstAMT_colAmount;
		private System.Windows.Forms.Button btnAddInfoHelp;
		private System.Windows.Forms.ColumnHeader lstDiag_colDesc;
		private System.Windows.Forms.ColumnHeader lstDiag_colCode;
		private System.Windows.Forms.Button btnHelpCLM;
		private System.Windows.Forms.GroupBox grpTreatmentCause;
		private System.Windows.Forms.Label starCLM08;
		private System.Windows.Forms.Label starCLM06;
		private System.Windows.Forms.Label starCLM02;
		private System.Windows.Forms.TabPage tabPageMainClaim;
		private System.Windows.Forms.TabPage tabPageMainDiag;
		private System.Windows.Forms.Button btnDiagHelp;
		private System.Windows.Forms.TabPage tabPageMainSpecialty;
		private System.Windows.Forms.TabPage tabPageAmbulance;
		private System.Windows.Forms.GroupBox grpAmbulance;
		private System.Windows.Forms.Button btnCR1Help;
		private System.Windows.Forms.Label lblCR102;
		private System.Windows.Forms.Label lblCR104;
		private System.Windows.Forms.Label lblCR106;
		private System.Windows.Forms.Label lblCR109;
		private System.Windows.Forms.Label lblCR110;
		private System.Windows.Forms.Label starCR103;
		private System.Windows.Forms.Label starCR104;
		private System.Windows.Forms.Label starCR106;
		private System.Windows.Forms.TabPage tabPageChiropractic;
		private System.Windows.Forms.Button btnCR2Help;
		private System.Windows.Forms.Label lblCR210;
		private System.Windows.Forms.Label lblCR211;
		private System.Windows.Forms.Label lblCR208;
		private System.Windows.Forms.Label starCR208;
		private System.Windows.Forms.TabPage tabPageHomeHealth;
		private System.Windows.Forms.Label lblHSD07;
		private System.Windows.Forms.Label lblHSD08;
		private System.Windows.Forms.Label lblHSD02;
		private System.Windows.Forms.Label lblHSD04;
		private System.Windows.Forms.ColumnHeader lstHSD_Visits;
		private System.Windows.Forms.ColumnHeader lstHSD_Frequency;
		private System.Windows.Forms.ColumnHeader lstHSD_Duration;
		private System.Windows.Forms.ColumnHeader lstHSD_Pattern;
		private System.Windows.Forms.ColumnHeader lstHSD_Time;
		private System.Windows.Forms.Button btnCR7Help;
		private System.Windows.Forms.Label lblCR703;
		private System.Windows.Forms.Label lblCR702;
		private System.Windows.Forms.Label lblCR701;
		private System.Windows.Forms.Label starCR701;
		private System.Windows.Forms.Label starCR702;
		private System.Windows.Forms.TabPage tabPageCertifications;
		private System.Windows.Forms.TabPage tabPageAmbulanceCert;
		private System.Windows.Forms.Button btnCRCHelp;
		private System.Windows.Forms.ColumnHeader lstAmbunanceCert_No;
		private System.Windows.Forms.ColumnHeader lstAmbulanceCert_Apply;
		private System.Windows.Forms.ColumnHeader lstAmbulanceCert_Indicator;
		private System.Windows.Forms.Label starCRC03;
		private System.Windows.Forms.TabPage tabPagePatCondition;
		private System.Windows.Forms.Button btnCRCPHelp;
		private System.Windows.Forms.ColumnHeader lstPatCondition_Category;
		private System.Windows.Forms.ColumnHeader lstPatCondition_Apply;
		private System.Windows.Forms.ColumnHeader lstPatCondition_Indicator;
		private System.Windows.Forms.Label starCRCP_3;
		private System.Windows.Forms.Label lblCRCP_1;
		private System.Windows.Forms.Label starCRCP_1;
		private System.Windows.Forms.Label lblCRCP_3;
		private System.Windows.Forms.Label lblCRCP_4;
		private System.Windows.Forms.Label lblCRCP_5;
		private System.Windows.Forms.Label lblCRCP_6;
		private System.Windows.Forms.Label lblCRCP_7;
		private System.Windows.Forms.TabPage tabPageHomebound;
		private System.Windows.Forms.Button btnHomeboundHelp;
		private System.Windows.Forms.Label lblHomebound;
		private System.Windows.Forms.TabPage tabPagePWK;
		private System.Windows.Forms.GroupBox grpPWK;
		private System.Windows.Forms.Button btnPWKHelp;
		private System.Windows.Forms.ColumnHeader lstPWK_ReportType;
		private System.Windows.Forms.ColumnHeader lstPWK_Transmission;
		private System.Windows.Forms.ColumnHeader lstPWK_ControlNo;
		private System.Windows.Forms.Label starPWKReport;
		private System.Windows.Forms.Label starPWKTrans;
		private System.Windows.Forms.Label lblPWKControlNo;
		private System.Windows.Forms.Label lblPWKTrans;
		private System.Windows.Forms.Label lblPWKReport;
		private System.Windows.Forms.TabPage tabPageRepricing;
		private System.Windows.Forms.Button btnHCPHelp;
		private System.Windows.Forms.Label lblHCP01;
		private System.Windows.Forms.Label lblHCP02;
		private System.Windows.Forms.Label lblHCP03;
		private System.Windows.Forms.Label lblHCP04;
		private System.Windows.Forms.Label lblHCP05;
		private System.Windows.Forms.Label lblHCP07;
		private System.Windows.Forms.Label lblHCP06;
		private System.Windows.Forms.Label lblHCP13;
		private System.Windows.Forms.Label lblHCP14;
		private System.Windows.Forms.Label lblHCP15;
		private System.Windows.Forms.Label starHCP01;
		private System.Windows.Forms.GroupBox grpREF;
		private System.Windows.Forms.TextBox txtRefID;
		private System.Windows.Forms.Button btnRefSave;
		private System.Windows.Forms.Button btnRefDelete;
		private System.Windows.Forms.ComboBox cmbRefIDQual;
		private System.Windows.Forms.ListView lstREF;
		private System.Windows.Forms.Label lblRefIDQual;
		private System.Windows.Forms.Label lblRefID;
		private System.Windows.Forms.GroupBox grpDTP;
		private System.Windows.Forms.Button btnDateSave;
		private System.Windows.Forms.Button btnDateDelete;
		private System.Windows.Forms.ComboBox cmbDateType;
		private System.Windows.Forms.ListView lstDTP;
		private System.Windows.Forms.Label lblDateType;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.GroupBox grpAMT;
		private System.Windows.Forms.Button btnAmtSave;
		private System.Windows.Forms.Button btnAmtDelete;
		private System.Windows.Forms.ComboBox cmbAmtType;
		private System.Windows.Forms.TextBox txtAmt;
		private System.Windows.Forms.ListView lstAMT;
		private System.Windows.Forms.Label lblAmtType;
		private System.Windows.Forms.Label lblAmt;
		private System.Windows.Forms.GroupBox grpPrincipalDiagnosis;
		private System.Windows.Forms.Button btnDiagSave;
		private System.Windows.Forms.TextBox txtDiagDesc;
		private System.Windows.Forms.TextBox txtDiagCode;
		private System.Windows.Forms.ToolTip ToolTipMain;
		private System.Windows.Forms.Label starDiagCode;
		private System.Windows.Forms.Label lblDiagDesc;
		private System.Windows.Forms.Label lblDiagCode;
		private System.Windows.Forms.Button btnOtherDiagSave;
		private System.Windows.Forms.GroupBox grpCLM;
		private System.Windows.Forms.ComboBox cmbCLM06;
		private System.Windows.Forms.ComboBox cmbCLM08;
		private System.Windows.Forms.Button btnClaimClear;
		private System.Windows.Forms.Button btnClaimSave;
		private System.Windows.Forms.TextBox txtCountry;
		private System.Windows.Forms.CheckBox chkAnotherResponsible;
		private System.Windows.Forms.CheckBox chkOther;
		private System.Windows.Forms.CheckBox chkEmployment;
		private System.Windows.Forms.ComboBox cmbState;
		private System.Windows.Forms.CheckBox chkAuto;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.ComboBox cmbCLM20;
		private System.Windows.Forms.ComboBox cmbCLM12;
		private System.Windows.Forms.ComboBox cmbCLM09;
		private System.Windows.Forms.ComboBox cmbCLM10;
		private System.Windows.Forms.ComboBox cmbCLM05_3;
		private System.Windows.Forms.ComboBox cmbCLM07;
		private System.Windows.Forms.ComboBox cmbCLM05_1;
		private System.Windows.Forms.TextBox txtCLM01;
		/// <summary>
		/// Besides holding the text behind TotalCount, this box has its back color switched between
		/// ClaimEntry.ColorSituational and ClaimEntry.ColorRequired by
		/// SetVersionChangesInSpecialtyInfo, according to ClaimEntrySettings.CalculateTotal.
		/// </summary>
		private System.Windows.Forms.TextBox txtCLM02;
		private System.Windows.Forms.Label lblCLM06;
		private System.Windows.Forms.Label lblCLM08;
		private System.Windows.Forms.Label starCLM10;
		private System.Windows.Forms.Label starCLM09;
		private System.Windows.Forms.Label starCLM05_3;
		private System.Windows.Forms.Label starCLM07;
		private System.Windows.Forms.Label starCLM05_1;
		private System.Windows.Forms.Label starCLM01;
		private System.Windows.Forms.Label lblCLM20;
		private System.Windows.Forms.Label lblCLM12;
		private System.Windows.Forms.Label lblCLM09;
		private System.Windows.Forms.Label lblCLM10;
		private System.Windows.Forms.Label lblCLM05_3;
		private System.Windows.Forms.Label lblCLM07;
		private System.Windows.Forms.Label lblCLM05_1;
		private System.Windows.Forms.Label lblCLM01;
		private System.Windows.Forms.Label lblCLM02;
		private System.Windows.Forms.Button btnOtherDiagDelete;
		private System.Windows.Forms.GroupBox grpOtherDiagnosis;
		private System.Windows.Forms.TextBox txtOtherDiagCode;
		private System.Windows.Forms.ListView lstDiag;
		private System.Windows.Forms.Label lblOtherDiagCode;
		private System.Windows.Forms.TabControl tabCntlMain;
		/// <summary>
		/// Page positions in this control move with the version. When tabPageHomeHealth is removed,
		/// each page after it moves down one index, so an index-based call such as SelectTab(3) in
		/// showCRC_E03 can land on a different page in each version.
		/// </summary>
		private System.Windows.Forms.TabControl tabCntlSpecialty;
		private System.Windows.Forms.TextBox txtCR102;
		private System.Windows.Forms.ComboBox cmbCR103;
		private System.Windows.Forms.ComboBox cmbCR104;
		private System.Windows.Forms.TextBox txtCR106;
		private System.Windows.Forms.TextBox txtCR109;
		private System.Windows.Forms.TextBox txtCR110;
		private System.Windows.Forms.Button btnCR1Clear;
		private System.Windows.Forms.Button btnCR1Save;
		private System.Windows.Forms.Label lblCR106Measure;
		private System.Windows.Forms.Label lblCR102Measure;
		private System.Windows.Forms.Label lblCR103;
		private System.Windows.Forms.GroupBox grpChiropractic;
		private System.Windows.Forms.Button btnCR2Save;
		private System.Windows.Forms.Button btnCR2Cear;
		private System.Windows.Forms.TextBox txtCR210;
		private System.Windows.Forms.TextBox txtCR211;
		private System.Windows.Forms.CheckBox chkCR212;
		private System.Windows.Forms.ComboBox cmbCR208;
		private System.Windows.Forms.GroupBox grpHCSDelivery;
		private System.Windows.Forms.Button btnHSDDelete;
		private System.Windows.Forms.Button btnHSDSave;
		private System.Windows.Forms.GroupBox grpTimeOfService;
		private System.Windows.Forms.ComboBox cmbHSD07;
		private System.Windows.Forms.ComboBox cmbHSD08;
		private System.Windows.Forms.GroupBox grpVisits;
		private System.Windows.Forms.TextBox txtHSD02;
		private System.Windows.Forms.GroupBox grpFrequency;
		private System.Windows.Forms.TextBox txtHSD04;
		private System.Windows.Forms.ComboBox cmbHSD03;
		private System.Windows.Forms.GroupBox grpDuration;
		private System.Windows.Forms.TextBox txtHSD06;
		private System.Windows.Forms.ComboBox cmbHSD05;
		private System.Windows.Forms.ListView lstHSD;
		private System.Windows.Forms.GroupBox grpHomeHealthInfo;
		private System.Windows.Forms.Button btnCR7Save;
		private System.Windows.Forms.Button btnCR7Clear;
		private System.Windows.Forms.ComboBox cmbCR701;
		private System.Windows.Forms.TextBox txtCR702;
		private System.Windows.Forms.TextBox txtCR703;
		private System.Windows.Forms.TabControl tabCntlCertifications;
		private System.Windows.Forms.GroupBox grpAmbulanceCert;
		private System.Windows.Forms.Button btnCRCDelete;
		/// <summary>
		/// cmbCRC03 through cmbCRC07 are filled from one shared array, so all five offer the same
		/// codes in the same order, and a code has the same index in each of them.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbCRC07;
		private System.Windows.Forms.ComboBox cmbCRC06;
		private System.Windows.Forms.ComboBox cmbCRC05;
		private System.Windows.Forms.ComboBox cmbCRC04;
		private System.Windows.Forms.CheckBox chkCRC02;
		private System.Windows.Forms.ComboBox cmbCRC03;
		private System.Windows.Forms.Button btnCRCSave;
		private System.Windows.Forms.ListView lstAmbulanceCert;
		private System.Windows.Forms.Label lblCRC07;
		private System.Windows.Forms.Label lblCRC06;
		private System.Windows.Forms.Label lblCRC05;
		private System.Windows.Forms.Label lblCRC04;
		private System.Windows.Forms.Label lblCRC03;
		private System.Windows.Forms.GroupBox grpPatCondition;
		private System.Windows.Forms.CheckBox chkCRCP_2;
		private System.Windows.Forms.ComboBox cmbCRCP_1;
		private System.Windows.Forms.ComboBox cmbCRCP_3;
		private System.Windows.Forms.ComboBox cmbCRCP_4;
		private System.Windows.Forms.ComboBox cmbCRCP_5;
		private System.Windows.Forms.ComboBox cmbCRCP_6;
		private System.Windows.Forms.ComboBox cmbCRCP_7;
		private System.Windows.Forms.Button btnCRCPDelete;
		private System.Windows.Forms.Button btnCRCPSave;
		private System.Windows.Forms.ListView lstPatCondition;
		private System.Windows.Forms.GroupBox grpHomeboundIndicator;
		private System.Windows.Forms.CheckBox chkHomebound;
		private System.Windows.Forms.Button btnHomeboundSsave;
		private System.Windows.Forms.ListView lstPWK;
		private System.Windows.Forms.Button btnPWKDelete;
		private System.Windows.Forms.Button btnPWKSave;
		private System.Windows.Forms.TextBox txtPWKControlNo;
		private System.Windows.Forms.ComboBox cmbPWKTrans;
		/// <summary>
		/// The items in this combo come from the dictionary call in
		/// SetVersionChangesInSpecialtyInfo, which passes a different code string for each version.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbPWKReport;
		private System.Windows.Forms.GroupBox grpRepricing;
		private System.Windows.Forms.Button btnHCPSave;
		private System.Windows.Forms.Button btnHCPClear;
		private System.Windows.Forms.ComboBox cmbHCP01;
		private System.Windows.Forms.TextBox txtHCP02;
		private System.Windows.Forms.TextBox txtHCP03;
		private System.Windows.Forms.TextBox txtHCP04;
		private System.Windows.Forms.TextBox txtHCP05;
		private System.Windows.Forms.TextBox txtHCP07;
		private System.Windows.Forms.TextBox txtHCP06;
		private System.Windows.Forms.ComboBox cmbHCP13;
		private System.Windows.Forms.ComboBox cmbHCP14;
		private System.Windows.Forms.ComboBox cmbHCP15;
		private System.Windows.Forms.Label starHCP02;
		private HipaaCustomControls.DatePickerWithNull dpDate;
		private System.Windows.Forms.Label starCR703;
		private System.Windows.Forms.Label lblDateTo;
		private HipaaCustomControls.DatePickerWithNull dpDateTo;
		private System.Windows.Forms.TabControl tabCntlHI;
		private System.Windows.Forms.TabPage tabPageDiagnosis;
		private System.Windows.Forms.TabPage tabPageProcedure;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox grpProcedure;
		private System.Windows.Forms.TextBox txtAddProcedureDesc;
		private System.Windows.Forms.TextBox txtAddProcedureCode;
		private System.Windows.Forms.Label lblAddProcedureDesc;
		private System.Windows.Forms.Label lblAddProcedureCode;
		private System.Windows.Forms.Button btnProcedureSave;
		private System.Windows.Forms.TextBox txtProcedureDesc;
		private System.Windows.Forms.TextBox txtProcedureCode;
		private System.Windows.Forms.Label lblProcedureDesc;
		private System.Windows.Forms.Label lblProcedureCode;
		private System.Windows.Forms.GroupBox grpCondition;
		private System.Windows.Forms.Button btnConditionDelete;
		private System.Windows.Forms.Button btnConditionSave;
		private System.Windows.Forms.ListView lstCondition;
		private System.Windows.Forms.ColumnHeader colConditionCode;
		private System.Windows.Forms.ColumnHeader colConditionDesc;
		private System.Windows.Forms.Label lblConditionCode;
		private System.Windows.Forms.ComboBox cmbCondition;
		private System.Windows.Forms.GroupBox grpEPSDT;
		private System.Windows.Forms.ComboBox cmbCRCE05;
		private System.Windows.Forms.ComboBox cmbCRCE04;
		private System.Windows.Forms.CheckBox chkCRCE02;
		private System.Windows.Forms.ComboBox cmbCRCE03;
		private System.Windows.Forms.Label lblCRCE05;
		private System.Windows.Forms.Label lblCRCE04;
		private System.Windows.Forms.Label lblCRCE03;
		private System.Windows.Forms.Label starCRCE03;
		private System.Windows.Forms.Button btnCRCEClear;
		private System.Windows.Forms.Button btnCRCEHelp;
		private System.Windows.Forms.Button btnCRCESave;
		private System.Windows.Forms.Label starPWKControlNo;
		private System.Windows.Forms.GroupBox grpContactInformation;
		private System.Windows.Forms.Button btnCN1Save;
		private System.Windows.Forms.Button btnCN1Clear;
		private System.Windows.Forms.TextBox txtCN1_6;
		private System.Windows.Forms.TextBox txtCN1_5;
		private System.Windows.Forms.TextBox txtCN1_4;
		private System.Windows.Forms.TextBox txtCN1_3;
		private System.Windows.Forms.TextBox txtCN1_2;
		private System.Windows.Forms.ComboBox cmbCN1_1;
		private System.Windows.Forms.Label starCN1_1;
		private System.Windows.Forms.Label lblCN1_6;
		private System.Windows.Forms.Label lblCN1_5;
		private System.Windows.Forms.Label lblCN1_4;
		private System.Windows.Forms.Label lblCN1_3;
		private System.Windows.Forms.Label lblCN1_2;
		private System.Windows.Forms.Label lblCN1_1;
		private System.Windows.Forms.Label lblDateReceived;
		private HipaaCustomControls.DatePickerWithNull dpDateReceived;
		private System.Windows.Forms.RadioButton rdICD10;
		private System.Windows.Forms.RadioButton rdICD9;
		private System.Windows.Forms.TabPage tabPageNotes;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSaveNTE;
		private System.Windows.Forms.TextBox txtNTE_Desc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbNTE;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnClearNTE;
		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// Order matters here. The version-dependent lists are built before the dictionary fills,
		/// and ICD-10 is checked before FillDiagCodes so that the diagnosis codes are loaded for
		/// that code set.
		/// </summary>
		public CntrlProfessionalClaim()
		{
			// Every control field is null until InitializeComponent assigns it, so this call must
			// come before each method below that touches controls.
			InitializeComponent ();
			// The version methods read ClaimEntry.ClaimIs5010 as it stands when they run. A
			// control built before the flag is set keeps the other version's lists until these
			// methods run again.
			SetVersionChangesInCLM();
			SetVersionChangesInAddInfo();
			
			// Unlike the FillComboBox calls in the version methods, these two pass no code list,
			// so the place of service and condition lists are the same under both versions.
			DictionariesMethods.FillComboBox (cmbCLM05_1, DictionariesEntry.PlaceOfService);
			DictionariesMethods.FillComboBox (cmbCondition, DictionariesEntry.ConditionCodes);

			// Setting Checked in code raises rdICD10's CheckedChanged event, so any handler
			// attached to it runs here, while the control is still being constructed.
			rdICD10.Checked = true;
			FillDiagCodes();

            // This runs last and also reads ClaimEntrySettings.CalculateTotal. The total-count
            // field's star and color therefore reflect that setting as it stood at construction,
            // and they change only if this method runs again.
            SetVersionChangesInSpecialtyInfo();
		}

        /// <summary>
        /// Unlike the other two version methods, this one also depends on
        /// ClaimEntrySettings.CalculateTotal, so it has to run again when that setting changes as
        /// well as when the version does.
        /// </summary>
        private void SetVersionChangesInSpecialtyInfo()
        {
            // Each version-dependent control is shown or hidden from ClaimEntry.ClaimIs5010, so
            // this method can run again after the version flag changes and bring the panel into
            // line in either direction.
            lblCR103.Visible = cmbCR103.Visible = starCR103.Visible = !ClaimEntry.ClaimIs5010;
            // With CalculateTotal true, the star is hidden and txtCLM02 gets ColorSituational.
            // With it false, the star shows and the box gets ColorRequired.
            starCLM02.Visible = !ClaimEntrySettings.CalculateTotal;
            // When the total is calculated automatically, the total count field becomes
            // situational and loses its required star. These two settings must change together, or
            // the field shows a required marker it does not enforce.
            txtCLM02.BackColor = ClaimEntrySettings.CalculateTotal ? ClaimEntry.ColorSituational : ClaimEntry.ColorRequired;
            // Only visibility changes here. chkCR212 keeps its Checked state, so a value set under
            // the older version is still held while the box is hidden under 5010.
            chkCR212.Visible = !ClaimEntry.ClaimIs5010;
            // The home health tab is removed for 5010 and put back for the older version. The
            // Contains checks keep a repeated call from throwing on Remove or inserting the page
            // twice.
            if (ClaimEntry.ClaimIs5010)
            {
                // Removing a page from TabPages detaches it without disposing it. The
                // tabPageHomeHealth field keeps the reference, so the same page, with its controls
                // and their values, can be inserted again later.
                if (tabCntlSpecialty.TabPages.Contains(tabPageHomeHealth)) 
                    tabCntlSpecialty.TabPages.Remove(tabPageHomeHealth);
            }
            else
            {
                // Index 2 makes the page the third one, which needs at least two pages already in
                // tabCntlSpecialty. With fewer pages, Insert throws ArgumentOutOfRangeException.
                if (!tabCntlSpecialty.TabPages.Contains(tabPageHomeHealth)) 
                    tabCntlSpecialty.TabPages.Insert(2, tabPageHomeHealth);
            }

            // The 5010 list drops codes 02, 03 and 60 and adds 12. A claim keyed under one version
            // may therefore hold a code that has no entry in the other version's list.
            string[] cmbCodes = ClaimEntry.ClaimIs5010 ? new string[] {
                "01 - Patient was admitted to a hospital",
                "04 - Patient was moved by stretcher",
                "05 - Patient was unconscious or in shock",
                "06 - Patient was transported in an emergency situation",
                "07 - Patient had to be physically restrained",
                "08 - Patient had visible hemorrhaging",
                "09 - Ambulance service was medically necessary",
                "12 - Patient is confined to a bed or chair"} :
                new string[] {
                "01 - Patient was admitted to a hospital",
                "02 - Patient was bed confined before the ambulance service",
                "03 - Patient was bed confined after the ambulance service",
                "04 - Patient was moved by stretcher",
                "05 - Patient was unconscious or in shock",
                "06 - Patient was transported in an emergency situation",
                "07 - Patient had to be physically restrained",
                "08 - Patient had visible hemorrhaging",
                "09 - Ambulance service was medically necessary",
                "60 - Transportation Was To the Nearest Facility"};

            // All five ambulance condition combos share one code array and are cleared before
            // filling. Without the Clear, a second call would append a second copy of every code.
            cmbCRC03.Items.Clear();
            // AddRange keeps array order, so only some codes share an index across versions. Index
            // 0 is "01" in both, but index 1 is "04" under 5010 and "02" under the older version,
            // so a stored SelectedIndex does not carry across a switch.
            cmbCRC03.Items.AddRange(cmbCodes);
            cmbCRC04.Items.Clear();
            cmbCRC04.Items.AddRange(cmbCodes);
            cmbCRC05.Items.Clear();
            cmbCRC05.Items.AddRange(cmbCodes);
            cmbCRC06.Items.Clear();
            cmbCRC06.Items.AddRange(cmbCodes);
            cmbCRC07.Items.Clear();
            // Each combo copies the array's items into its own item collection, so clearing one
            // combo later leaves the other four untouched.
            cmbCRC07.Items.AddRange(cmbCodes);
            
            // These are space-separated codes used to filter the report type dictionary. The 5010
            // set is much wider, and only 77 appears in the older set alone.
            string reportTypeCode = ClaimEntry.ClaimIs5010 ? "03 04 05 06 07 08 09 10 11 13 15 21 A3 A4 AM AS B2 B3 B4 BR BS BT CB CK CT D2 DA DB DG DJ " +
                "DS EB HC HR I5 IR LA M1 MT NN OB OC OD OE OX OZ P4 P5 PE PN PO PQ PY PZ RB RR RT RX SG V5 XP" :
                "77 AS B2 B3 B4 CT DA DG DS EB MT NN OB OZ PN PO PZ RB RR RT";
            // Codes found in both strings, such as AS, B2 and CT, are offered under either
            // version, while 03 and 04 are offered only when ClaimIs5010 is true.
            DictionariesMethods.FillComboBox (cmbPWKReport, DictionariesEntry.ReportTypeCode, reportTypeCode);
            // This branch inserts rather than clearing, so any current selection in cmbPWKTrans
            // stays in place. Items from index 4 onward each move one position later, which means
            // their indexes differ between versions.
            if (ClaimEntry.ClaimIs5010)
            {
                // Insert at index 4 needs at least four items already present in the transmission
                // combo. The Contains guard keeps the entry unique when the method runs again.
                if (!cmbPWKTrans.Items.Contains("FT - File Transfer")) 
                    cmbPWKTrans.Items.Insert(4, "FT - File Transfer");
            }
            else
            {
                // Remove matches by string equality, so this literal must match the inserted text
                // exactly. A different spelling would leave the entry in the list, and Remove
                // raises no error for an absent item.
                if (cmbPWKTrans.Items.Contains("FT - File Transfer"))
                    cmbPWKTrans.Items.Remove("FT - File Transfer");
            }

            // Contact information exists only in 5010, where the repricing text fields also accept
            // 50 characters instead of 30.
            grpContactInformation.Visible = ClaimEntry.ClaimIs5010;
            // Lowering MaxLength does not shorten text that is already entered, so a 5010 value
            // longer than 30 characters can remain after switching to the older version.
            int maxlength = ClaimEntry.ClaimIs5010 ? 50 : 30;
            // 5010 gives 50 and the older version gives 30. MaxLength limits only what the user
            // types, so text assigned in code through Text is not cut to this length.
            txtHCP04.MaxLength = maxlength;
            txtHCP06.MaxLength = maxlength;
        }

		/// <summary>
		/// Sets the claim header choice lists for the current version. Some combos are cleared and
		/// rebuilt here, while others are only added to or removed from.
		/// </summary>
		private void SetVersionChangesInCLM ()
		{
			// Only this one item differs between versions. It is added at the end of the list
			// rather than at its designer position, so the order of the list can change between
			// calls.
			string refusesToAssignItem = "P - Patient Refuses to Assign Benefits";
			// Removal finds the item by its text, so it works whether the designer or an earlier
			// call to this method put it in the list.
			if (ClaimEntry.ClaimIs5010)
			{
				if (cmbCLM07.Items.Contains (refusesToAssignItem))
					cmbCLM07.Items.Remove (refusesToAssignItem);
			}
			else
			{
				if (!cmbCLM07.Items.Contains (refusesToAssignItem))
					cmbCLM07.Items.Add (refusesToAssignItem);
			}

			// The yes/no combo is rebuilt from scratch each time. W is offered only under 5010.
			cmbCLM08.Items.Clear ();
			// AddRange keeps order, so Y is index 0 and N is index 1 under both versions. W
			// exists, at index 2, only under 5010.
			cmbCLM08.Items.AddRange (new string[]{"Y - Yes", "N - No"});
			if (ClaimEntry.ClaimIs5010)
				cmbCLM08.Items.Add ("W - Not Applicable");
			string infoReleaseCodes = ClaimEntry.ClaimIs5010 ? "I Y" : "A I M N O Y";
			DictionariesMethods.FillComboBox (cmbCLM09, DictionariesEntry.InfoReleaseCode, infoReleaseCodes);
			// Clearing the items also sets SelectedIndex to -1, so any selected signature source
			// is dropped each time this method runs.
			cmbCLM10.Items.Clear ();
			if (ClaimEntry.ClaimIs5010)
			{
				// Under 5010 the signature source becomes situational, so its required star is
				// hidden. Nothing in this method sets the color or the star back for the older
				// version, so a later switch leaves them as 5010 set them.
				cmbCLM10.BackColor = ClaimEntry.ColorSituational;
				starCLM10.Visible = false;
				// Under 5010 the list holds P alone, at index 0. The older list holds five codes
				// with P at index 3, so the same code sits at different positions in the two
				// versions.
				cmbCLM10.Items.Add ("P - Signature Generated by Provider");
			}
			else
			{
				// Under the older version the signature list is rebuilt with five entries in this
				// fixed order: B, C, M, P and S.
				cmbCLM10.Items.Add ("B - Signature On File");
				cmbCLM10.Items.Add ("C - Signed HCFA-15000 Form on File");
				cmbCLM10.Items.Add ("M - Signed Authorization Form on File");
				cmbCLM10.Items.Add ("P - Signature Generated by Provider");
				cmbCLM10.Items.Add ("S - Signature Authorization Form on File");
			}
            // Only chkAnotherResponsible depends on the version here. This method leaves chkAuto,
            // chkEmployment and chkOther visible under both versions.
            chkAnotherResponsible.Visible = !ClaimEntry.ClaimIs5010;
			// cmbCLM12 is never cleared before these items are added, so every call appends
			// another full set of entries. The other combos in this method rebuild or guard
			// against that.
			if (ClaimEntry.ClaimIs5010)
			{
				// Under 5010 the combo gets four codes: 02, 03, 05 and 09. The older version gets
				// seven, adding 01, 07 and 08.
				cmbCLM12.Items.Add ("02 - Physically Handicapped Children's Program");
				cmbCLM12.Items.Add ("03 - Special Federal Funding");
				cmbCLM12.Items.Add ("05 - Disability");
				cmbCLM12.Items.Add ("09 - Second Opinion or Surgery");
			}
			else
			{
				cmbCLM12.Items.Add ("01 - Early & Periodic Screening, Diagnosis, and Treatment");
				cmbCLM12.Items.Add ("02 - Physically Handicapped Children's Program");
				cmbCLM12.Items.Add ("03 - Special Federal Funding");
				cmbCLM12.Items.Add ("05 - Disability");
				cmbCLM12.Items.Add ("07 - Induced Abortion - Danger to Life");
				cmbCLM12.Items.Add ("08 - Induced Abortion - Rape or Incest");
				cmbCLM12.Items.Add ("09 - Second Opinion or Surgery");
			}
			// "15" is appended with Add, so under 5010 it sits after every item cmbCLM20 already
			// holds.
			string naturalDisaster = "15 - Natural Disaster";
			// 15 is offered only under 5010. The Contains checks make adding and removing it safe
			// to repeat.
			if (ClaimEntry.ClaimIs5010)
			{
				if (!cmbCLM20.Items.Contains (naturalDisaster))
					cmbCLM20.Items.Add (naturalDisaster);
			}
			else
			{
				// The Contains check skips Remove when the item is absent, so under the older
				// version a list that never held 15 is left unchanged.
				if (cmbCLM20.Items.Contains (naturalDisaster))
					cmbCLM20.Items.Remove (naturalDisaster);
			}
		}

		/// <summary>
		/// Sets the reference, date and amount choice lists for the current version.
		/// </summary>
		private void SetVersionChangesInAddInfo ()
		{
			RefControl.SetLengthREF (txtRefID);
			// The shared qualifier list gains 1J under 5010 and 1S otherwise. The two versions
			// differ only in that final code.
			string refQualCodes = "4N F5 EW 9F G1 F8 X4 9A 9C LX D9 EA P4" + (ClaimEntry.ClaimIs5010 ? " 1J" : " 1S");
			
			RefControl.SetLengthREF (txtRefID);
			// The qualifier list names 14 codes in both versions: 13 shared ones, plus 1J under
			// 5010 or 1S under the older version.
			DictionariesMethods.FillComboBox (cmbRefIDQual, DictionariesEntry.REFCode, refQualCodes);
					
			// Items are added in display order, and version-only entries are slotted in at fixed
			// points. 438 appears only in the older version; 314, 444 and 050 appear only in 5010.
			cmbDateType.Items.Clear ();
			// Sixteen date types are shared. The older version adds 438, for 17 items, and 5010
			// adds 314, 444 and 050, for 19. Positions shift as well: "439 - Accident" is index 4
			// under 5010 but index 5 under the older version, because 438 comes before it.
			cmbDateType.Items.Add ("454 - Initial Treatment");
			cmbDateType.Items.Add ("304 - Lastest Visit");
			cmbDateType.Items.Add ("431 - Onset of Current Symptoms");
			cmbDateType.Items.Add ("453 - Acute Manifestation of a Chronic Condition");
			if (!ClaimEntry.ClaimIs5010)
				cmbDateType.Items.Add ("438 - Onset of Similar Symptoms");
			cmbDateType.Items.Add ("439 - Accident");
			cmbDateType.Items.Add ("484 - Last Menstrual Period");
			cmbDateType.Items.Add ("455 - Last X-Ray");
			cmbDateType.Items.Add ("471 - Prescription");
			// Under 5010, 314 lands between 471 and 360, just before the disability begin and end
			// entries.
			if (ClaimEntry.ClaimIs5010)
				cmbDateType.Items.Add ("314 - Disability");
			cmbDateType.Items.Add ("360 - Disability Begin");
			cmbDateType.Items.Add ("361 - Disability End");
			cmbDateType.Items.Add ("297 - Date Last Worked");
			cmbDateType.Items.Add ("296 - Return to Work");
			cmbDateType.Items.Add ("435 - Admission");
			cmbDateType.Items.Add ("096 - Discharge");
			cmbDateType.Items.Add ("090 - Report Start");
			cmbDateType.Items.Add ("091 - Report End");
			// The two 5010-only entries are added last, after 091, so they do not move any shared
			// item's index under 5010.
			if (ClaimEntry.ClaimIs5010)
			{
				cmbDateType.Items.Add ("444 - First Visit or Consultation");
				cmbDateType.Items.Add ("050 - Received");
			}

			// Clearing also drops any previous selection in cmbAmtType. After the rebuild, "F5 -
			// Patient Amount Paid" is index 0 under 5010 and index 1 under the older version.
			cmbAmtType.Items.Clear ();
			// Under 5010 only the patient amount paid type remains, so claims carrying MA or NE
			// have no matching item in this list.
			if (ClaimEntry.ClaimIs5010)
				cmbAmtType.Items.Add ("F5 - Patient Amount Paid");
			else
			{
				// The older list puts F5 between MA and NE, which is why F5's index differs from
				// the 5010 list.
				cmbAmtType.Items.Add ("MA - Maximum Amount");
				cmbAmtType.Items.Add ("F5 - Patient Amount Paid");
				cmbAmtType.Items.Add ("NE - Net Billed");
			}
		}


	}
}
