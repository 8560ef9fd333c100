/*
 * Lets the user pick the table and the two columns that procedure codes are read from, and shows
 * the table names used for revenue, diagnosis and ZIP codes, with links to a separate editor
 * screen for each. The constructor loads the procedure settings from the registry and runs a
 * no-row query against each of the four tables; for each table where that query succeeds, the link
 * text changes to "Show Codes". Open Table reads the column names into both combo boxes, and Save
 * checks the choice with a typed schema query before it writes the registry keys CodeTable,
 * CodeField and CodeDescription. btnSave.Enabled doubles as the unsaved-changes flag: edits turn
 * it on, Save turns it off, and FormClosing asks for confirmation while it is on.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using HIPAABase;
using HIPAABase.Messages;
using HIPAAUtilities;
using HIPAAUtilities.Database;

using HIPAAClaimMaster.Classes;

using Utilities;
using System.Drawing;
using HIPAABase.Brushes;


namespace HIPAAClaimMaster
{
    public class FrmCodeLookup : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboCodeField;
        private System.Windows.Forms.ComboBox cboCodeDescription;
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.Button btnOpenTable;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.LinkLabel linkCreateTable;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageProcedure;
        private System.Windows.Forms.TabPage tabPageRevenue;
        private System.Windows.Forms.LinkLabel linkRevenue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRevenue;
        private System.Windows.Forms.TabPage tabPageDiagnosis;
        private System.Windows.Forms.LinkLabel linkDiagnosis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDiagnosis;
        private System.Windows.Forms.TabPage tabPageZIP;
        private System.Windows.Forms.LinkLabel linkZIP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtZIP;

        /// <summary>
        /// Source and destination of the three procedure settings; it is read in the constructor
        /// and written only by BtnSave_Click.
        /// </summary>
        RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();


        /// <summary>
        /// The combo boxes stay disabled until Open Table or the create-table link has loaded real
        /// column names for the chosen table.
        /// </summary>
        public FrmCodeLookup()
        {
            InitializeComponent();

            // Falls back to "ProcedureCodes" when no table name has been saved yet.
            txtTableName.Text = reg["CodeTable"] != null ? reg["CodeTable"].ToString() : "ProcedureCodes";
            if (reg["CodeField"] != null)
                cboCodeField.Text = reg["CodeField"].ToString();
            if (reg["CodeDescription"] != null)
                cboCodeDescription.Text = reg["CodeDescription"].ToString();

            cboCodeField.Enabled = false;
            cboCodeDescription.Enabled = false;
            // Must come after the text assignments above, because setting txtTableName.Text fires
            // TxtTableName_TextChanged, which enables Save and would make the form ask about
            // unsaved changes on close.
            btnSave.Enabled = false;

            UpdateTableName(txtRevenue, Dictionaries.RevenueCodes);
            UpdateTableName(txtDiagnosis, Dictionaries.Diagnosis);
            UpdateTableName(txtZIP, Dictionaries.ZipCodes);

            // This connection is used only for the four existence probes and is closed again at
            // the end of the constructor.
            DatabaseWrapper db = new DatabaseWrapper();
            db.OpenBareSQLConnection();
            bool procedureExists;
            bool revenueExists;
            bool diagnosisExists;
            bool zipExists;
            TestTables(db, out procedureExists, out revenueExists, out diagnosisExists, out zipExists);
            if (procedureExists)
            {
                linkCreateTable.Text = "Show Codes";
                // Moved left because the shorter link text would otherwise sit at the far left of
                // the wide original position.
                linkCreateTable.Left = 35;
            }

            if (revenueExists)
            {
                linkRevenue.Text = "Show Codes";
            }
            if (diagnosisExists)
            {
                linkDiagnosis.Text = "Show Codes";
            }
            if (zipExists)
            {
                linkZIP.Text = "Show Codes";
            }

            db.CloseSQLConnection();
        }

        /// <summary>
        /// An empty box means the codeset reports its table as not found; TestTables then builds
        /// "SELECT 1 FROM  where 1=0" from it, which fails, so that link keeps its create-table
        /// text.
        /// </summary>
        private static void UpdateTableName(TextBox txt, CodeSets.Codeset dict)
        {
            txt.Text = dict.CodesetTableNotFound ? "" : dict.TableName;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// An empty table name clears both field choices and saves all three empty values without
        /// checking; any other name must pass CheckFields, or nothing is written and the form stays
        /// open.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(txtTableName.Text))
            {
                cboCodeField.Text = "";
                cboCodeDescription.Text = "";
            }
            else
            {
                if (!CheckFields())
                    return;
            }

            reg["CodeTable"] = txtTableName.Text;
            reg["CodeField"] = cboCodeField.Text;
            reg["CodeDescription"] = cboCodeDescription.Text;
            Dictionaries.SetProcedureCodes("");
            
            // Cleared before Close so FrmCodeLookup_FormClosing sees no pending change and closes
            // without asking.
            btnSave.Enabled = false;
            Close();
        }


        /// <summary>
        /// Runs the checks in order and stops at the first failure, with a message: table name,
        /// code field, description field, then a schema query against the production connection.
        /// The "where 1=0" query returns no rows, but FillSchema still gives each selected column
        /// its database type. Every column must map to string, so choosing an integer code column,
        /// for example, produces a warning naming that column. A missing table or column makes the
        /// command throw; the catch shows the error and returns false.
        /// </summary>
        bool CheckFields()
        {
            if (string.IsNullOrEmpty(txtTableName.Text))
            {
                HIPAAMessageBox.ShowError("Revenue and Procedure Code Table Name is not set!", "");
                return false;
            }
            if (string.IsNullOrEmpty(cboCodeField.Text))
            {
                HIPAAMessageBox.ShowWarning("Code Field is not set!", "");
                return false;
            }
            if (string.IsNullOrEmpty(cboCodeDescription.Text))
            {
                HIPAAMessageBox.ShowWarning("Description Field is not set!", "");
                return false;
            }

            try
            {
                DatabaseWrapper db = new DatabaseWrapper();
                db.OpenProductionSQLConnection(false, "", false);
                DbCommand cmd = db.provider.CreateCommand();
                if (cmd == null)
                {
                    HIPAAMessageBox.ShowError("Could not create command to check settings.", "Check Settings");
                    return false;
                }
                // The table and column names are inserted into the SQL exactly as typed, so a
                // misspelled name makes Fill or FillSchema throw and ends in the catch below.
                cmd.CommandText = string.Format("SELECT {0}, {1} FROM {2} where 1=0"
                    , cboCodeField.Text, cboCodeDescription.Text, txtTableName.Text);
                cmd.Connection = db.CurrentConnection;
                DbDataAdapter da = db.provider.CreateDataAdapter();
                if (da == null)
                {
                    HIPAAMessageBox.ShowError("Could not create data adapter to check settings.", "Check Settings");
                    return false;
                }
                da.SelectCommand = cmd;
                
                DataTable dt;
                dt = new DataTable();
                da.FillSchema(dt, SchemaType.Mapped);
                da.Fill(dt);
                
                foreach (DataColumn colFields in dt.Columns)
                {
                    if (colFields.DataType != typeof(string))
                    {
                        HIPAAMessageBox.ShowWarning("Field '" + colFields.ColumnName + "' has invalid datatype. Allowed only string datatypes.", "");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception x)
            {
                HIPAAMessageBox.ShowError(x.Message, x.GetType().ToString());
                return false;
            }
        }

        /// <summary>
        /// Needs a table name before querying; the column lists and Save are enabled only after the
        /// query succeeds.
        /// </summary>
        private void BtnOpenTable_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTableName.Text))
            {
                HIPAAMessageBox.ShowWarning("Revenue and Procedure Code Table Name is not set!", "");
                return;
            }
            TestTableAndSetFields();
        }

        /// <summary>
        /// Each probe has its own try so that one missing table does not skip the rest. Any
        /// exception, including one caused by an empty name, marks only that table as absent, and
        /// every out parameter is assigned on both paths.
        /// </summary>
        private void TestTables(DatabaseWrapper db, out bool procedureExists, out bool revenueExists, out bool diagnosisExists, out bool zipExists)
        {
            try
            {
                //test procedure table
                DbCommand cmd = db.provider.CreateCommand();
                cmd.CommandText = "SELECT 1 FROM " + txtTableName.Text + " where 1=0";
                cmd.Connection = db.CurrentConnection;
                cmd.ExecuteScalar();
                procedureExists = true;
            }
            catch (Exception)
            {
                procedureExists = false;
            }
            try
            {
                //test revenue table
                DbCommand cmd = db.provider.CreateCommand();
                cmd.CommandText = "SELECT 1 FROM " + txtRevenue.Text + " where 1=0";
                cmd.Connection = db.CurrentConnection;
                cmd.ExecuteScalar();
                revenueExists = true;
            }
            catch (Exception)
            {
                revenueExists = false;
            }
            try
            {
                //test diagnosis table
                DbCommand cmd = db.provider.CreateCommand();
                cmd.CommandText = "SELECT 1 FROM " + txtDiagnosis.Text + " where 1=0";
                cmd.Connection = db.CurrentConnection;
                cmd.ExecuteScalar();
                diagnosisExists = true;
            }
            catch (Exception)
            {
                diagnosisExists = false;
            }
            try
            {
                //test ZIP table
                DbCommand cmd = db.provider.CreateCommand();
                cmd.CommandText = "SELECT 1 FROM " + txtZIP.Text + " where 1=0";
                cmd.Connection = db.CurrentConnection;
                cmd.ExecuteScalar();
                zipExists = true;
            }
            catch
            {
                zipExists = false;
            }
        }

        /// <summary>
        /// Reads only the column names of the procedure table, from a no-row reader, and fills both
        /// combo boxes with the same list. A current choice that is not in the list is cleared; an
        /// empty choice then defaults to the first column for the code and the second for the
        /// description. Example: for columns Code, Descr, Active with nothing saved, this gives
        /// Code and Descr, while a saved choice of Active is kept.
        /// </summary>
        private void TestTableAndSetFields()
        {
            try
            {
                DatabaseWrapper db = new DatabaseWrapper();
                db.OpenProductionSQLConnection(false, "", false);

                DbCommand cmd = db.provider.CreateCommand();
                cmd.CommandText = "SELECT * FROM " + txtTableName.Text + " where 1=0";
                cmd.Connection = db.CurrentConnection;
                DbDataReader rdr = cmd.ExecuteReader();

                cboCodeField.Items.Clear();
                cboCodeDescription.Items.Clear();
                for (int i = 0; i < rdr.FieldCount; i++)
                {
                    cboCodeField.Items.Add(rdr.GetName(i));
                    cboCodeDescription.Items.Add(rdr.GetName(i));
                }

                if (cboCodeField.Items.Count > 0)
                {
                    if (!string.IsNullOrEmpty(cboCodeField.Text) && cboCodeField.FindStringExact(cboCodeField.Text) < 0)
                        cboCodeField.Text = "";

                    if (string.IsNullOrEmpty(cboCodeField.Text))
                        cboCodeField.Text = cboCodeField.Items[0].ToString();
                }

                // Needs at least two columns; with exactly one, the description text stays as it
                // was, even if it names a column this table lacks.
                if (cboCodeDescription.Items.Count > 1)
                {
                    if (!string.IsNullOrEmpty(cboCodeDescription.Text) && cboCodeDescription.FindStringExact(cboCodeDescription.Text) < 0)
                        cboCodeDescription.Text = "";

                    if (string.IsNullOrEmpty(cboCodeDescription.Text))
                        cboCodeDescription.Text = cboCodeDescription.Items[1].ToString();
                }


                cboCodeField.Enabled = true;
                cboCodeDescription.Enabled = true;
                cmd.Dispose();
                // Save is enabled even when nothing changed, so just opening a table counts as an
                // unsaved change when the form closes.
                btnSave.Enabled = true;
            }
            catch (Exception x)
            {
                HIPAAMessageBox.ShowError(x.Message, x.GetType().ToString());
            }
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Raised when the user presses F1, and shows the same page as the Help button.
        /// </summary>
        private void FrmCodeLookup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            HelpBase.ShowHelp(this, "creating_code_look-up_tables.htm");
        }

        /// <summary>
        /// Clearing the table name clears and locks both field choices; Save stays enabled through
        /// TextChanged, so an empty name can still be saved.
        /// </summary>
        private void TxtTableName_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTableName.Text))
            {
                cboCodeField.Text = "";
                cboCodeDescription.Text = "";
                cboCodeField.Enabled = false;
                cboCodeDescription.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the editor on a codeset for the typed table name, or on the default procedure-code
        /// table name when the box is blank, using the default code and description field names.
        /// After the modal dialog closes, and only if CheckTable succeeds, the codeset's table and
        /// field names are copied back into the controls. When any of them differ, the column lists
        /// are reloaded. Errors are reported through LogUtil.MessageFromException instead of the
        /// raw exception message.
        /// </summary>
        private void LinkCreateTable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string sTablename = txtTableName.Text;
                CodeSets.Codeset dictPC = new CodeSets.Codeset(string.IsNullOrEmpty(sTablename) ? Dictionaries.ProcedureCodes.TableName : sTablename, "Procedure codes", Log.GetLog(), false);
                dictPC.SetFields(Dictionaries.ProcedureCodes.CodeField, Dictionaries.ProcedureCodes.DescriptionField);
                CodeSets.FrmProcedureCodes frm = new CodeSets.FrmProcedureCodes(dictPC, Log.GetLog());
                frm.ShowDialog(this);
                if (dictPC.CheckTable())
                {
                    bool changed = false;
                    if (txtTableName.Text != dictPC.TableName)
                    {
                        // Assigning the text fires TxtTableName_TextChanged, which marks the form
                        // as changed.
                        txtTableName.Text = dictPC.TableName;
                        changed = true;
                    }
                    if(cboCodeField.Text != dictPC.CodeField)
                    {
                        cboCodeField.Text = dictPC.CodeField ;
                        changed = true;
                    }
                    if(cboCodeDescription.Text != dictPC.DescriptionField)
                    {
                        cboCodeDescription.Text = dictPC.DescriptionField ;
                        changed = true;
                    }
                    if(changed)
                    {
                        TestTableAndSetFields();
                    }
                }

            }
            catch (Exception x)
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowError(HIPAAUtilities.LogUtil.MessageFromException(x),
                    x.GetType().ToString());
            }


        }

        /// <summary>
        /// This handler and the two SelectedIndexChanged handlers below only turn on
        /// btnSave.Enabled, the flag that Save and FormClosing use for unsaved changes.
        /// </summary>
        private void TxtTableName_TextChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void CboCodeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void CboCodeDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Runs for every close, including Cancel and the window's close box; any answer other than
        /// Yes keeps the form open.
        /// </summary>
        private void FrmCodeLookup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!btnSave.Enabled) 
                return;

            if (HIPAAMessageBox.ShowConfirmation("You have not saved changes. Are you sure?", "", System.Windows.Forms.MessageBoxButtons.YesNo)
                != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Passes the shared Dictionaries.RevenueCodes codeset itself to the editor, then refreshes
        /// the read-only box, which becomes empty if the codeset now reports its table as not
        /// found.
        /// </summary>
        private void LinkRevenue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CodeSets.FrmProcedureCodes frm = new CodeSets.FrmProcedureCodes(Dictionaries.RevenueCodes, Log.GetLog());
            frm.ShowDialog(this);

            UpdateTableName(txtRevenue, Dictionaries.RevenueCodes);
        }


        /// <summary>
        /// Same flow as the revenue link, with the shared diagnosis codeset.
        /// </summary>
        private void LinkDiagnosis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CodeSets.FrmProcedureCodes frm = new CodeSets.FrmProcedureCodes(Dictionaries.Diagnosis, Log.GetLog());
            frm.ShowDialog(this);

            UpdateTableName(txtDiagnosis, Dictionaries.Diagnosis);
        }

        /// <summary>
        /// Same flow as the revenue link, with the shared ZIP codeset.
        /// </summary>
        private void LinkZIP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CodeSets.FrmProcedureCodes frm = new CodeSets.FrmProcedureCodes(Dictionaries.ZipCodes, Log.GetLog());
            frm.ShowDialog(this);

            UpdateTableName(txtZIP, Dictionaries.ZipCodes);
        }

        /// <summary>
        /// Releases the designer container, if one was created, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs; only the Procedure tab has editable controls, while the revenue,
        /// diagnosis and ZIP name boxes are read-only. It also wires the event handlers that keep
        /// the unsaved-changes flag and the closing prompt working, so renaming a handler means
        /// updating the subscription here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboCodeField = new System.Windows.Forms.ComboBox();
            this.cboCodeDescription = new System.Windows.Forms.ComboBox();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.btnOpenTable = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.linkCreateTable = new System.Windows.Forms.LinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageProcedure = new System.Windows.Forms.TabPage();
            this.tabPageRevenue = new System.Windows.Forms.TabPage();
            this.linkRevenue = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRevenue = new System.Windows.Forms.TextBox();
            this.tabPageDiagnosis = new System.Windows.Forms.TabPage();
            this.linkDiagnosis = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDiagnosis = new System.Windows.Forms.TextBox();
            this.tabPageZIP = new System.Windows.Forms.TabPage();
            this.linkZIP = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtZIP = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPageProcedure.SuspendLayout();
            this.tabPageRevenue.SuspendLayout();
            this.tabPageDiagnosis.SuspendLayout();
            this.tabPageZIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Procedure Code Table Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.Location = new System.Drawing.Point(81, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Code Field";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label3.Location = new System.Drawing.Point(46, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Description Field";
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnHelp.Location = new System.Drawing.Point(216, 160);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(98, 25);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(423, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // cboCodeField
            // 
            this.cboCodeField.FormattingEnabled = true;
            this.cboCodeField.Location = new System.Drawing.Point(157, 74);
            this.cboCodeField.Name = "cboCodeField";
            this.cboCodeField.Size = new System.Drawing.Size(360, 23);
            this.cboCodeField.TabIndex = 5;
            this.cboCodeField.SelectedIndexChanged += new System.EventHandler(this.CboCodeField_SelectedIndexChanged);
            // 
            // cboCodeDescription
            // 
            this.cboCodeDescription.FormattingEnabled = true;
            this.cboCodeDescription.Location = new System.Drawing.Point(157, 99);
            this.cboCodeDescription.Name = "cboCodeDescription";
            this.cboCodeDescription.Size = new System.Drawing.Size(360, 23);
            this.cboCodeDescription.TabIndex = 6;
            this.cboCodeDescription.SelectedIndexChanged += new System.EventHandler(this.CboCodeDescription_SelectedIndexChanged);
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(186, 10);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(331, 21);
            this.txtTableName.TabIndex = 7;
            this.txtTableName.TextChanged += new System.EventHandler(this.TxtTableName_TextChanged);
            this.txtTableName.Validated += new System.EventHandler(this.TxtTableName_Validated);
            // 
            // btnOpenTable
            // 
            this.btnOpenTable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOpenTable.Location = new System.Drawing.Point(419, 36);
            this.btnOpenTable.Name = "btnOpenTable";
            this.btnOpenTable.Size = new System.Drawing.Size(99, 26);
            this.btnOpenTable.TabIndex = 8;
            this.btnOpenTable.Text = "Open Table";
            this.btnOpenTable.UseVisualStyleBackColor = true;
            this.btnOpenTable.Click += new System.EventHandler(this.BtnOpenTable_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(9, 160);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 25);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // linkCreateTable
            // 
            this.linkCreateTable.AutoSize = true;
            this.linkCreateTable.BackColor = System.Drawing.Color.Transparent;
            this.linkCreateTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.linkCreateTable.Location = new System.Drawing.Point(6, 44);
            this.linkCreateTable.Name = "linkCreateTable";
            this.linkCreateTable.Size = new System.Drawing.Size(390, 15);
            this.linkCreateTable.TabIndex = 52;
            this.linkCreateTable.TabStop = true;
            this.linkCreateTable.Text = "You can create the table and work with it through a separate screen";
            this.linkCreateTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkCreateTable.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkCreateTable_LinkClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageProcedure);
            this.tabControl1.Controls.Add(this.tabPageRevenue);
            this.tabControl1.Controls.Add(this.tabPageDiagnosis);
            this.tabControl1.Controls.Add(this.tabPageZIP);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl1.Location = new System.Drawing.Point(0, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(530, 155);
            this.tabControl1.TabIndex = 53;
            // 
            // tabPageProcedure
            // 
            this.tabPageProcedure.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageProcedure.Controls.Add(this.linkCreateTable);
            this.tabPageProcedure.Controls.Add(this.label1);
            this.tabPageProcedure.Controls.Add(this.label2);
            this.tabPageProcedure.Controls.Add(this.btnOpenTable);
            this.tabPageProcedure.Controls.Add(this.label3);
            this.tabPageProcedure.Controls.Add(this.txtTableName);
            this.tabPageProcedure.Controls.Add(this.cboCodeField);
            this.tabPageProcedure.Controls.Add(this.cboCodeDescription);
            this.tabPageProcedure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabPageProcedure.Location = new System.Drawing.Point(4, 25);
            this.tabPageProcedure.Name = "tabPageProcedure";
            this.tabPageProcedure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProcedure.Size = new System.Drawing.Size(522, 126);
            this.tabPageProcedure.TabIndex = 0;
            this.tabPageProcedure.Text = "Procedure";
            // 
            // tabPageRevenue
            // 
            this.tabPageRevenue.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageRevenue.Controls.Add(this.linkRevenue);
            this.tabPageRevenue.Controls.Add(this.label4);
            this.tabPageRevenue.Controls.Add(this.txtRevenue);
            this.tabPageRevenue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabPageRevenue.Location = new System.Drawing.Point(4, 25);
            this.tabPageRevenue.Name = "tabPageRevenue";
            this.tabPageRevenue.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRevenue.Size = new System.Drawing.Size(522, 126);
            this.tabPageRevenue.TabIndex = 1;
            this.tabPageRevenue.Text = "Revenue";
            // 
            // linkRevenue
            // 
            this.linkRevenue.AutoSize = true;
            this.linkRevenue.BackColor = System.Drawing.Color.Transparent;
            this.linkRevenue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.linkRevenue.Location = new System.Drawing.Point(23, 66);
            this.linkRevenue.Name = "linkRevenue";
            this.linkRevenue.Size = new System.Drawing.Size(480, 15);
            this.linkRevenue.TabIndex = 55;
            this.linkRevenue.TabStop = true;
            this.linkRevenue.Text = "You can create the Revenue codes table and work with it through a separate screen";
            this.linkRevenue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRevenue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkRevenue_LinkClicked);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Location = new System.Drawing.Point(1, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(177, 32);
            this.label4.TabIndex = 53;
            this.label4.Text = "Revenue Code Table Name";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRevenue
            // 
            this.txtRevenue.Location = new System.Drawing.Point(179, 30);
            this.txtRevenue.Name = "txtRevenue";
            this.txtRevenue.ReadOnly = true;
            this.txtRevenue.Size = new System.Drawing.Size(331, 21);
            this.txtRevenue.TabIndex = 54;
            // 
            // tabPageDiagnosis
            // 
            this.tabPageDiagnosis.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDiagnosis.Controls.Add(this.linkDiagnosis);
            this.tabPageDiagnosis.Controls.Add(this.label5);
            this.tabPageDiagnosis.Controls.Add(this.txtDiagnosis);
            this.tabPageDiagnosis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabPageDiagnosis.Location = new System.Drawing.Point(4, 25);
            this.tabPageDiagnosis.Name = "tabPageDiagnosis";
            this.tabPageDiagnosis.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiagnosis.Size = new System.Drawing.Size(522, 126);
            this.tabPageDiagnosis.TabIndex = 2;
            this.tabPageDiagnosis.Text = "Diagnosis";
            // 
            // linkDiagnosis
            // 
            this.linkDiagnosis.AutoSize = true;
            this.linkDiagnosis.BackColor = System.Drawing.Color.Transparent;
            this.linkDiagnosis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.linkDiagnosis.Location = new System.Drawing.Point(18, 66);
            this.linkDiagnosis.Name = "linkDiagnosis";
            this.linkDiagnosis.Size = new System.Drawing.Size(487, 15);
            this.linkDiagnosis.TabIndex = 58;
            this.linkDiagnosis.TabStop = true;
            this.linkDiagnosis.Text = "You can create the Diagnosis codes table and work with it through a separate screen";
            this.linkDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkDiagnosis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkDiagnosis_LinkClicked);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label5.Location = new System.Drawing.Point(3, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(177, 32);
            this.label5.TabIndex = 56;
            this.label5.Text = "Diagnosis Code Table Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiagnosis
            // 
            this.txtDiagnosis.Location = new System.Drawing.Point(183, 29);
            this.txtDiagnosis.Name = "txtDiagnosis";
            this.txtDiagnosis.ReadOnly = true;
            this.txtDiagnosis.Size = new System.Drawing.Size(331, 21);
            this.txtDiagnosis.TabIndex = 57;
            // 
            // tabPageZIP
            // 
            this.tabPageZIP.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageZIP.Controls.Add(this.linkZIP);
            this.tabPageZIP.Controls.Add(this.label6);
            this.tabPageZIP.Controls.Add(this.txtZIP);
            this.tabPageZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabPageZIP.Location = new System.Drawing.Point(4, 25);
            this.tabPageZIP.Name = "tabPageZIP";
            this.tabPageZIP.Size = new System.Drawing.Size(522, 126);
            this.tabPageZIP.TabIndex = 3;
            this.tabPageZIP.Text = "ZIP Codes";
            // 
            // linkZIP
            // 
            this.linkZIP.AutoSize = true;
            this.linkZIP.BackColor = System.Drawing.Color.Transparent;
            this.linkZIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.linkZIP.Location = new System.Drawing.Point(21, 77);
            this.linkZIP.Name = "linkZIP";
            this.linkZIP.Size = new System.Drawing.Size(449, 15);
            this.linkZIP.TabIndex = 61;
            this.linkZIP.TabStop = true;
            this.linkZIP.Text = "You can create the ZIP codes table and work with it through a separate screen";
            this.linkZIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkZIP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkZIP_LinkClicked);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label6.Location = new System.Drawing.Point(24, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 32);
            this.label6.TabIndex = 59;
            this.label6.Text = "ZIP Code Table Name";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZIP
            // 
            this.txtZIP.Location = new System.Drawing.Point(186, 40);
            this.txtZIP.Name = "txtZIP";
            this.txtZIP.ReadOnly = true;
            this.txtZIP.Size = new System.Drawing.Size(331, 21);
            this.txtZIP.TabIndex = 60;
            // 
            // FrmCodeLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 188);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCodeLookup";
            this.Text = "Code Look-up";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCodeLookup_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmCodeLookup_HelpRequested);
            this.tabControl1.ResumeLayout(false);
            this.tabPageProcedure.ResumeLayout(false);
            this.tabPageProcedure.PerformLayout();
            this.tabPageRevenue.ResumeLayout(false);
            this.tabPageRevenue.PerformLayout();
            this.tabPageDiagnosis.ResumeLayout(false);
            this.tabPageDiagnosis.PerformLayout();
            this.tabPageZIP.ResumeLayout(false);
            this.tabPageZIP.PerformLayout();
            this.ResumeLayout(false);
        }


    }
}
