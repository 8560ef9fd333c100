/*
 * Windows Forms dialog that stores production and test database connection settings and the claim
 * header and detail fields that are selected. The constructor builds two Oracle-capable connection
 * panels and fills them, and the header and detail table names, from registry values. The Dirty
 * property ties edits to the buttons: any change enables Save, disables Test and clears the
 * "tested" checkbox on the visible tab. On Load, the selected field lists are read from the
 * registry, the header and detail trees are rebuilt, and the stored selections are checked. A
 * static map of shortened column names is filled for Oracle and shared with SQLSetupUtil through a
 * delegate.
 */
using HIPAABase;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities.Database;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbType = HIPAAUtilities.Database.DbType;
using HIPAAClaimMaster;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster
{
    public partial class FrmSQLSetup : Form
    {
        /// <summary>
        /// Source of every stored setting; the production keys have no suffix and the test keys end
        /// in "T".
        /// </summary>
        private readonly RegistryWrapper _reg;
        /// <summary>
        /// Selected header and detail fields read from the registry on Load; used to tick the
        /// matching tree nodes.
        /// </summary>
        private DynamicArray _headerNodes;
        private DynamicArray _detailNodes;

        /// <summary>
        /// Database-type string for SQL Server with integrated security, handed to both connection
        /// panels.
        /// </summary>
        readonly string _dbIntegratedSecurity;
        /// <summary>
        /// Holds both the ODBC and the native Oracle type strings from DatabaseWrapper.
        /// </summary>
        readonly List<string> _dbOracle;
        private bool _isOracle;
        /// <summary>
        /// Backing field for Dirty; set it only through the property so the buttons stay in step.
        /// </summary>
        private bool _dirty;
        private bool _openEDIExchange;
        private bool _dirtyAnotherTab;
        private FrmSQLWizard _wizard;
        private IContainer components;

        public GroupBox Frame3;
        public Button cmdSave;
        public TabControl SSTab1;
        public TabPage _SSTab1_TabPage0;
        public GroupBox Frame1;
        public TextBox txtDetailName;
        public TextBox txtHeaderName;
        public ComboBox cboDatabaseType;
        public CheckBox chkConn;
        public Button cmdTestConnection;
        public Label Label7;
        public Label Label6;
        public Label Label5;
        public TabPage _SSTab1_TabPage1;
        public GroupBox Frame4;
        public Button cmdConnection;
        public CheckBox chkTestConn;
        public ComboBox cboTestDatabaseType;
        public TextBox txtTestHeaderName;
        public TextBox txtTestDetailName;
        public Label Label12;
        public Label Label13;
        public Label Label14;
        public Button cmdHelp;
        public Button cmdCancel;
        public ImageList ImageList1;
        public ToolTip ToolTip1;
        public GroupBox Frame5;
        public Button cmdTest;
        public CheckBox chkSelectedOnly;
        public Button cmdSaveFields;
        public Button cmdDetailNone;
        public Button cmdDetailAll;
        public Button cmdHeaderNone;
        public Button cmdHeaderAll;
        public TreeView tvwDetail;
        public TreeView tvwHeader;
        public Label lblDetail;
        public Label lblHeader;
        private LinkLabel linkCreateTablesP;
        private LinkLabel linkCreateTablesT;
        public Button btnDeleteTest;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        public GroupBox groupBox1;
        private PictureBox pictureBox1;
        private Button btnWizard;

        /// <summary>
        /// Uses the default registry wrapper; the other constructor lets a caller pass a different
        /// wrapper.
        /// </summary>
        public FrmSQLSetup()
            : this(RegistryWrapper.GetRegistryWrapper())
        {
        }

        public FrmSQLSetup(RegistryWrapper reg)
        {
            // Designer controls must exist before the panels are added to Frame1 and Frame4 and
            // the combo boxes are filled.
            InitializeComponent();
            _reg = reg;
            var databaseOperations = new DatabaseWrapper();
            _dbOracle = new List<string>()
            {
                databaseOperations.DatabaseTypes["ODBC_Oracle"],
                databaseOperations.DatabaseTypes["Oracle"]
            };
            // Looked up once here and passed to both panels, so both tabs get the same
            // integrated-security type.
            _dbIntegratedSecurity = databaseOperations.DatabaseTypes["MSSQLServerI"];
            FillOracleNames();
            // CheckName is static, so the last FrmSQLSetup built decides which name checker
            // SQLSetupUtil calls.
            SQLSetupUtil.CheckName = CheckOracleName;
            // Production runs before test, and each one ends by setting Dirty to false, so the
            // form opens with Save disabled.
            SetProductionConnectionControls(databaseOperations);
            SetTestConnectionControls(databaseOperations);
            // A backslash separator controls how header node paths are built (TreeNode.FullPath).
            tvwHeader.PathSeparator = @"\";
            _openEDIExchange = false;
        }

        private void SetProductionConnectionControls(DatabaseWrapper databaseOperations)
        {
            // The panel is created in code rather than the designer and placed at a fixed spot
            // inside Frame1.
            _pnlProd = new ConnectionPanelWithOracle(_dbIntegratedSecurity);
            Frame1.Controls.Add(_pnlProd);
            _pnlProd.Location = new Point(8, 64);
            _pnlProd.Size = new Size(233, 190);
            // Every edit in the panel goes through _pnl_TextChanged, which marks the form dirty.
            _pnlProd.TextChanged += _pnl_TextChanged;
            cboDatabaseType.Items.AddRange(databaseOperations.GetDatabaseTypes());
            // Index 0 is a fallback when the registry holds no "Type"; a stored type then replaces
            // it by text.
            cboDatabaseType.SelectedIndex = 0;
            _pnlProd.DSN = _reg.RegistryValue("DSN");
            _pnlProd.Database = _reg.RegistryValue("Database");
            _pnlProd.User = _reg.RegistryValue("Username");
            // PasswordEncrypted is set before Password, so the panel already knows the stored form
            // when the password arrives.
            _pnlProd.PasswordEncrypted = _reg.BooleanValue("PasswordEncrypted");
            _pnlProd.Password = _reg.RegistryValue("Password");
            _pnlProd.Port = _reg.RegistryValue("Port");
            _pnlProd.IsDirect = _reg.BooleanValue("DirectConnection");
            if (_reg["Type"] != null) cboDatabaseType.Text = _reg["Type"].ToString();
            if (_reg["ClaimHeader"] != null) txtHeaderName.Text = _reg["ClaimHeader"].ToString();
            if (_reg["ClaimDetail"] != null) txtDetailName.Text = _reg["ClaimDetail"].ToString();
            cmdTest.Enabled = false;
            // The Tested key only has to exist for cmdTest to be turned on here. Dirty = false
            // below then resets cmdTest from the tab and the checkbox.
            if (_reg["Tested"] != null)
            {
                bool result;
                // If the value can't be parsed, TryParse leaves result false, so the checkbox
                // stays unchecked.
                bool.TryParse(_reg["Tested"].ToString(), out result);
                chkConn.Checked = result;
                cmdTest.Enabled = true;
            }
            // If setting the panel values raised TextChanged, Dirty was made true; resetting it
            // last clears that so the stored state counts as clean.
            Dirty = false;
        }

        private void SetTestConnectionControls(DatabaseWrapper databaseOperations)
        {
            _pnlTest = new ConnectionPanelWithOracle(_dbIntegratedSecurity);
            Frame4.Controls.Add(_pnlTest);
            _pnlTest.Location = new Point(8, 64);
            _pnlTest.Size = new Size(233, 190);
            _pnlTest.TextChanged += _pnl_TextChanged;
            cboTestDatabaseType.Items.AddRange(databaseOperations.GetDatabaseTypes());
            cboTestDatabaseType.SelectedIndex = 0;
            _pnlTest.DSN = _reg.RegistryValue("DSNT");
            _pnlTest.Database = _reg.RegistryValue("DatabaseT");
            _pnlTest.User = _reg.RegistryValue("UsernameT");
            _pnlTest.Password = _reg.RegistryValue("PasswordT");
            _pnlTest.Port = _reg.RegistryValue("PortT");
            _pnlTest.IsDirect = _reg.BooleanValue("DirectConnectionT");
            if (_reg["TypeT"] != null) cboTestDatabaseType.Text = _reg["TypeT"].ToString();
            // Null-conditional plus coalesce gives default table names when the keys are missing;
            // production has no such defaults and keeps the designer text.
            txtTestHeaderName.Text = _reg["ClaimHeaderT"]?.ToString() ?? "EDI_Claims";
            txtTestDetailName.Text = _reg["ClaimDetailT"]?.ToString() ?? "EDI_ClaimDetail";
            // The test tab does not enable cmdTest here; only the Dirty reset below can do that.
            if (_reg["TestedT"] != null)
            {
                bool result;
                bool.TryParse(_reg["TestedT"].ToString(), out result);
                chkTestConn.Checked = result;
            }
            Dirty = false;
        }

        /// <summary>
        /// The setter does more than store a flag: it recomputes cmdTest and cmdSave, and when the
        /// value is true it unticks the active tab's tested checkbox.
        /// </summary>
        protected bool Dirty
        {
            get { return _dirty; }
            set
            {
                _dirty = value;
                if (_dirty)
                {
                    cmdTest.Enabled = false;
                    cmdSave.Enabled = true;
                    // Only the checkbox on the visible tab is cleared. An edit made while tab 0 is
                    // showing leaves chkTestConn as it was.
                    if (SSTab1.SelectedIndex == 0)
                    {
                        chkConn.Checked = false;
                    }
                    else
                    {
                        chkTestConn.Checked = false;
                    }
                }
                else
                {
                    // Test is enabled only when the visible tab's connection is marked tested.
                    // Example: tab 1 with chkTestConn ticked gives true; tab 0 with chkConn
                    // unticked gives false.
                    if (SSTab1.SelectedIndex == 0 && chkConn.Checked)
                    {
                        cmdTest.Enabled = true;
                    }
                    else
                    {
                        cmdTest.Enabled = SSTab1.SelectedIndex == 1 && chkTestConn.Checked;
                    }
                    // A clean form has nothing to save, so Save is always disabled here.
                    cmdSave.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shared by both panels. It doesn't check which panel fired, so the visible tab decides
        /// which checkbox is cleared.
        /// </summary>
        private void _pnl_TextChanged(object sender, EventArgs e)
        {
            Dirty = true;
        }

        /// <summary>
        /// Static and rebuilt by every constructor call; it maps full field names to shorter column
        /// names for Oracle.
        /// </summary>
        public static Dictionary<string, string> oracleNames;
        private ConnectionPanelWithOracle _pnlProd;
        private ConnectionPanelWithOracle _pnlTest;

        public static void FillOracleNames()
        {
            // PurchasedServiceProviderAmount maps to itself; every other key maps to a shortened
            // form.
            oracleNames = new Dictionary<string, string>
    {
        { "OtherPayerAdjustmentReasonGroup", "OtherPayerAdjReasonGroup" },
        { "OtherPayerAdjustmentReason", "OtherPayerAdjReason" },
        { "OtherPayerAdjustmentAmount", "OtherPayerAdjAmount" },
        { "OtherPayer2AdjustmentReasonGroup", "OtherPayer2AdjReasonGroup" },
        { "OtherPayer2AdjustmentReason", "OtherPayer2AdjReason" },
        { "OtherPayer2AdjustmentAmount", "OtherPayer2AdjAmount" },
        { "PurchasedServiceProviderLast", "PurchasedSrvProviderLast" },
        { "PurchasedServiceProviderFirst", "PurchasedSrvProviderFirst" },
        { "PurchasedServiceProviderMiddle", "PurchasedSrvProviderMiddle" },
        { "PurchasedServiceProviderSuffix", "PurchasedSrvProviderSuffix" },
        { "PurchasedServiceProviderIDQual", "PurchasedSrvProviderIDQual" },
        { "PurchasedServiceProviderID", "PurchasedSrvProviderID" },
        { "PurchasedServiceProviderOtherIDQual", "PurchasedSrvProvOtherIDQual" },
        { "PurchasedServiceProviderOtherID", "PurchasedSrvProvOtherID" },
        { "PurchasedServiceProviderAmount", "PurchasedServiceProviderAmount" },
        { "OtherPayer1AdjustmentReasonGroup1", "OtherPayer1AdjReasonGroup1" },
        { "OtherPayer1AdjustmentReason1", "OtherPayer1AdjReason1" },
        { "OtherPayer1AdjustmentAmount1", "OtherPayer1AdjAmount1" },
        { "OtherPayer1AdjustmentQuantity1", "OtherPayer1AdjQuantity1" },
        { "OtherPayer1AdjustmentReasonGroup2", "OtherPayer1AdjReasonGroup2" },
        { "OtherPayer1AdjustmentReason2", "OtherPayer1AdjReason2" },
        { "OtherPayer1AdjustmentAmount2", "OtherPayer1AdjAmount2" },
        { "OtherPayer1AdjustmentQuantity2", "OtherPayer1AdjQuantity2" },
        { "OtherPayer1AdjustmentReasonGroup3", "OtherPayer1AdjReasonGroup3" },
        { "OtherPayer1AdjustmentReason3", "OtherPayer1AdjReason3" },
        { "OtherPayer1AdjustmentAmount3", "OtherPayer1AdjAmount3" },
        { "OtherPayer1AdjustmentQuantity3", "OtherPayer1AdjQuantity3" },
        { "OtherPayer1AdjustmentReasonGroup4", "OtherPayer1AdjReasonGroup4" },
        { "OtherPayer1AdjustmentReason4", "OtherPayer1AdjReason4" },
        { "OtherPayer1AdjustmentAmount4", "OtherPayer1AdjAmount4" },
        { "OtherPayer1AdjustmentQuantity4", "OtherPayer1AdjQuantity4" },
        { "OtherPayer1AdjustmentReasonGroup5Plus", "OtherPayer1AdjReasonGrp5Plus" },
        { "OtherPayer1AdjustmentReason5Plus", "OtherPayer1AdjReason5Plus" },
        { "OtherPayer1AdjustmentAmount5Plus", "OtherPayer1AdjAmount5Plus" },
        { "OtherPayer1AdjustmentQuantity5Plus", "OtherPayer1AdjQuantity5Plus" },
        { "OtherPayer2AdjustmentReasonGroup1", "OtherPayer2AdjReasonGroup1" },
        { "OtherPayer2AdjustmentReason1", "OtherPayer2AdjReason1" },
        { "OtherPayer2AdjustmentAmount1", "OtherPayer2AdjAmount1" },
        { "OtherPayer2AdjustmentQuantity1", "OtherPayer2AdjQuantity1" },
        { "OtherPayer2AdjustmentReasonGroup2", "OtherPayer2AdjReasonGroup2" },
        { "OtherPayer2AdjustmentReason2", "OtherPayer2AdjReason2" },
        { "OtherPayer2AdjustmentAmount2", "OtherPayer2AdjAmount2" },
        { "OtherPayer2AdjustmentQuantity2", "OtherPayer2AdjQuantity2" },
        { "OtherPayer2AdjustmentReasonGroup3", "OtherPayer2AdjReasonGroup3" },
        { "OtherPayer2AdjustmentReason3", "OtherPayer2AdjReason3" },
        { "OtherPayer2AdjustmentAmount3", "OtherPayer2AdjAmount3" },
        { "OtherPayer2AdjustmentQuantity3", "OtherPayer2AdjQuantity3" },
        { "OtherPayer2AdjustmentReasonGroup4", "OtherPayer2AdjReasonGroup4" },
        { "OtherPayer2AdjustmentReason4", "OtherPayer2AdjReason4" },
        { "OtherPayer2AdjustmentAmount4", "OtherPayer2AdjAmount4" },
        { "OtherPayer2AdjustmentQuantity4", "OtherPayer2AdjQuantity4" },
        { "OtherPayer2AdjustmentReasonGroup5Plus", "OtherPayer2AdjReasonGrp5Plus" },
        { "OtherPayer2AdjustmentReason5Plus", "OtherPayer2AdjReason5Plus" },
        { "OtherPayer2AdjustmentAmount5Plus", "OtherPayer2AdjAmount5Plus" },
        { "OtherPayer2AdjustmentQuantity5Plus", "OtherPayer2AdjQuantity5Plus" }
    };
        }

        /// <summary>
        /// The field arrays must be loaded before FillTreeAndCheck, because the check step reads
        /// them.
        /// </summary>
        private void FrmSQLSetup_Load(object sender, EventArgs e)
        {
            _headerNodes = _reg.GetFieldInArray("ClaimFields");
            _detailNodes = _reg.GetFieldInArray("ClaimDetailFields");
            // Tab 0 is selected before Dirty is reset, so the button states are worked out for the
            // production tab.
            SSTab1.SelectedIndex = 0;
            FillTreeAndCheck();
            Dirty = false;
        }

        /// <summary>
        /// The order matters: nodes have to exist before CheckSelectedFields can tick them.
        /// </summary>
        private void FillTreeAndCheck()
        {
            FillTreeView();
            CheckSelectedFields();
        }

        /// <summary>
        /// Header and detail trees are ticked separately, each from its own registry array.
        /// </summary>
        private void CheckSelectedFields()
        {
            SQLSetupUtil.CheckSelectedFieldsInTreeFromDynArray(tvwHeader, _headerNodes);
            SQLSetupUtil.CheckSelectedFieldsInTreeFromDynArray(tvwDetail, _detailNodes);
        }

        private void FillTreeView()
        {
            // The tree is hidden and its layout suspended during the rebuild to avoid redrawing it
            // node by node.
            tvwHeader.Visible = false;
            tvwHeader.Nodes.Clear();
            tvwHeader.SuspendLayout();
            // CheckOracleName is passed in so each node name can be checked or mapped as it is
            // added.
            HeaderFieldsInTree(tvwHeader, true, CheckOracleName);
            tvwHeader.Visible = true;
            tvwHeader.ExpandAll();
            // ResumeLayout(false) followed by PerformLayout runs a single layout pass after the
            // rebuild.
            tvwHeader.ResumeLayout(false);
            tvwHeader.PerformLayout();
            // Assumes the rebuild added at least one root node; if the tree were empty, Nodes[0]
            // would throw ArgumentOutOfRangeException.
            tvwHeader.SelectedNode = tvwHeader.Nodes[0];
            // The detail tree is filled only after the header tree is finished, as part of the
            // same call.
            FillTreeViewDetail();
        }
    }
}
