/*
 * Sets up the dialog where the user picks which claim header and detail fields a spreadsheet
 * import uses. On load it reads the two stored field lists from the registry wrapper and defaults
 * the format to xlsx. It then rebuilds both tree views, checks the stored fields and then the
 * required ones, and sets the patient and payer auto-populate radio buttons from registry values.
 * The stored lists live in _headerNodes and _detailNodes, and the trees must be filled before they
 * are checked against them.
 */
using HIPAABase;
using HIPAAClaimMaster.Classes;
using HIPAAClaimMaster.Properties;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System;
using System.Windows.Forms;
using DynamicArrayNamespace;


namespace HIPAAClaimMaster.DataImport
{
	public partial class FrmExcelImportSetup : Form
	{
		private const string DEFAULT_KEY_VALUE = "DefaultkeyValue";

		/// <summary>
		/// Registry keys whose stored field lists are loaded into _headerNodes and _detailNodes.
		/// </summary>
		private const string CLAIM_FIELDS_IMPORT = "ClaimFieldsImport";
		private const string CLAIM_DETAIL_FIELDS_IMPORT = "ClaimDetailFieldsImport";
		private readonly RegistryWrapper _reg;
		private DynamicArray _headerNodes;        // nodes in tvwHeader
		private DynamicArray _detailNodes;        // nodes in tvwDetail

		/// <summary>
		/// Set at the end of Load, even when loading throws.
		/// </summary>
		private bool _isLoaded;
		private bool _dirty;

		private System.ComponentModel.IContainer components;
		public GroupBox Frame5;
		private Label lblDescription;
		private TableLayoutPanel tableLayoutPanel1;
		public Label lblHeader;
		public Label lblDetail;
		public TreeView tvwHeader;
		private RadioButton optCSV;
		private RadioButton optXlsx;
		public TreeView tvwDetail;
		private TableLayoutPanel tableLayoutPanel3;
		public Button cmdSaveFields;
		private Button cmdEmptyFile;
		public Button cmdCancel;
		public Button cmdHelp;
		private TableLayoutPanel tableLayoutPanel6;
		public Button cmdDetailNone;
		public Button cmdDetailAll;
		public Button btnDetailRequiredField;
		private TableLayoutPanel tableLayoutPanel5;
		public Button btnHeaderRequiredField;
		public Button cmdHeaderNone;
		public Button cmdHeaderAll;
		public CheckBox chkSelectedOnly;
		private RadioButton chkMultiSheet;
		private RadioButton chkSingleSheet;
		private GroupBox groupBox1;
		private Panel panel3;
		private RadioButton rbPatientYes;
		private RadioButton rbPatientNo;
		private Label label3;
		private Panel panel4;
		private RadioButton rbPayerYes;
		private RadioButton rbPayerNo;
		private Label label6;
		private TableLayoutPanel tableLayoutPanel2;
		private GroupBox groupBox4;
		private Panel panel1;
		private GroupBox groupBox2;
		private Panel pnlSheetType;
		private Panel panel2;

		private bool Dirty
		{
			get { return _dirty; }
			set { _dirty = value; }
		}

		public FrmExcelImportSetup()
		{
			InitializeComponent();

			_reg = RegistryWrapper.GetRegistryWrapper();
		}


		private void FrmExcelImportSetup_Load(object sender, EventArgs e)
		{
			try
			{
				_headerNodes = _reg.GetFieldInArray(CLAIM_FIELDS_IMPORT);
				_detailNodes = _reg.GetFieldInArray(CLAIM_DETAIL_FIELDS_IMPORT);

				optXlsx.Checked = true;
				FillTreeViewAndCheck();
				// Runs after the stored selections are checked, so required fields end up checked
				// whatever the stored lists hold.
				SelectAllRequiredFieldsInTree(tvwHeader);
				SelectAllRequiredFieldsInTree(tvwDetail);
				CheckAutoPopulate();
				
				// Cleared only after every control has been set, so the state just loaded counts
				// as unmodified.
				Dirty = false;
				lblDescription.Text = "HIPAAsuite natively stores a Claim In two tables: Header and details.  For Excel we put the header data into two work sheets the two sheets are connected through an ID field.";
			}
			catch (Exception exception)
			{
				// The error is logged and not rethrown, so the form still opens with whatever was
				// filled before the failure.
				Log837.GetLog().ErrorMessage(exception);
			}
			// Outside the try so the flag is set whether or not loading succeeded.
			_isLoaded = true;
		}

		private void CheckAutoPopulate()
        {
			var isPatientAutoPopulate = Convert.ToString(_reg["IsPatientAutoPopulate"]);
			var isPayerAutoPopulate = Convert.ToString(_reg["IsPayerAutoPopulate"]);

			// Only a value that upper-cases to exactly "Y" selects Yes, so "y" counts while "yes"
			// or any other text selects No.
			if (Convert.ToString(isPatientAutoPopulate).ToUpper() == "Y") { rbPatientYes.Checked = true; }
			else { rbPatientNo.Checked = true; }
			if (Convert.ToString(isPayerAutoPopulate).ToUpper() == "Y") { rbPayerYes.Checked = true; }
			else { rbPayerNo.Checked = true; }

		}

		private void FillTreeViewAndCheck()
		{
			// Filling comes first because checking marks nodes that must already exist in the
			// trees.
			FillTreeView();
			CheckSelectedFields();
		}
		private void FillTreeView()
		{
			tvwHeader.Nodes.Clear();
			// Layout is suspended while nodes are added, then ResumeLayout(false) and
			// PerformLayout apply a single layout pass.
			tvwHeader.SuspendLayout();

			HeaderFieldsInTree(tvwHeader, true);


			tvwHeader.ResumeLayout(false);
			tvwHeader.PerformLayout();
			// Selecting Nodes[0] requires the header tree to hold at least one node after filling.
			tvwHeader.SelectedNode = tvwHeader.Nodes[0];

			FillTreeViewDetail();
		}

		private void CheckSelectedFields()
		{
			// Each tree is matched only against its own stored list.
			SQLSetupUtil.CheckSelectedFieldsInTreeFromDynArray(tvwHeader, _headerNodes);
			SQLSetupUtil.CheckSelectedFieldsInTreeFromDynArray(tvwDetail, _detailNodes);
		}
		private void FillTreeViewDetail()
		{
			tvwDetail.Nodes.Clear();
			tvwDetail.SuspendLayout();

			DetailFieldsInTree(tvwDetail, true);


			tvwDetail.ResumeLayout(false);
			tvwDetail.PerformLayout();
			tvwDetail.SelectedNode = tvwDetail.Nodes[0];
		}
	}
}
