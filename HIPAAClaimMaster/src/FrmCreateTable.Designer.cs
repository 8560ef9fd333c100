using HIPAAUtilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HIPAAClaimMaster
{
    public partial class FrmCreateTable : System.Windows.Forms.Form
    {
        private List<ScriptControl> scriptControls = null;
        #region Windows Form Designer generated code

        public FrmCreateTable()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();
            CreateControls();
            SelectServerType();
        }

        public FrmCreateTable(string type)
            : this()
        {
            switch (type)
            {
                case "P":
                    optLive.Checked = true;
                    break;
                case "T":
                    optTest.Checked = true;
                    SelectServerType();
                    break;
            }
        }

        private void CreateControls()
        {
            Func<bool> sqlChecked = delegate () { return this.optSQLServer.Checked; };
            Func<bool> odbcChecked = delegate () { return this.optMySQL.Checked; };
            Func<bool> oracleChecked = delegate () { return this.optOracle.Checked; };
            Func<bool> db2Checked = delegate () { return this.optDB2.Checked; };

            var registry = Classes.RegistryWrapper.GetRegistryWrapper();
            scriptControls = new List<ScriptControl>
            {
                new ScriptControl("EDI_Claims", "Claim Header", "EDI_Claims",
                    sqlChecked, odbcChecked, oracleChecked, db2Checked, "ClaimFields", registry){SQLServerSuffix = "SQLServer"},
                new ScriptControl("EDI_ClaimDetail", "Claim Details", "EDI_ClaimDetail",
                    sqlChecked, odbcChecked, oracleChecked, db2Checked, "ClaimDetailFields", registry){SQLServerSuffix = "SQLServer"},
                new ScriptControl("COMPANY_SETUP", "CompanySetup",
                    sqlChecked, odbcChecked, oracleChecked, db2Checked){SQLServerSuffix = "SQLServer"},
            };
            try
            {
                foreach (var sc in scriptControls)
                {
                    var tabPage = new TabPage(sc.TableName);
                    tabControl1.TabPages.Add(tabPage);
                    tabPage.BackColor = System.Drawing.SystemColors.Control;
                    tabPage.Font = this.Font;
                    tabPage.Controls.Add(sc);
                    sc.Dock = DockStyle.Fill;
                }
            }
            catch (Exception e)
            {
                HIPAABase.Messages.HIPAAMessageBox.Show(LogUtil.MessageFromException(e), "Error",
                    HIPAABase.Messages.HIPAAMessageIcons.error);
            }
        }

        private void SelectServerType()
        {
            string type = "";
            if (optTest.Checked) // Get the open database type
            {
                type = Classes.RegistryWrapper.GetRegistryWrapper().RegistryValue("TypeT");
            }
            if (type == "")
            {
                type = Classes.RegistryWrapper.GetRegistryWrapper().RegistryValue("Type");
            }
            if (type.Contains("Oracle"))
                optOracle.Checked = true;
            else if (type.Contains("DB2"))
                optDB2.Checked = true;
            else if (type.Contains("ODBC") || type.Contains("MySQL"))
                optMySQL.Checked = true;
            else
                optSQLServer.Checked = true;
            LoadScripts();
        }
        /// <summary>
        /// Load the scripts in all groups
        /// </summary>
        private void LoadScripts()
        {
            foreach (var sc in scriptControls)
            {
                sc.LoadScript(false, ""); // Dont specify a database to load
            }
        }

        private void OptMySQL_Click(Object sender, EventArgs e)
        {
            LoadScripts();
        }

        private void CmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void FrmCreateTable_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void CmdHelp_Click(System.Object sender, System.EventArgs e)
        {
            ShowHelp();
        }
        private void ShowHelp()
        {
            HIPAABase.HelpBase.ShowHelp(this, "creatingthetables.htm");
        }

        /// <summary>
        /// Set the default databases
        /// </summary>
        private void OptLive_CheckedChanged(Object sender, EventArgs e)
        {
            // Get the settings from either the Production or Test database
            DatabaseSettings settings = optLive.Checked ? Classes.DatabaseWrapper.GetProductionDbSettins() :
                Classes.DatabaseWrapper.GetTestDbSettins();
            foreach(var sc in scriptControls)
            {
                sc.SetDbSettings(settings);
            }
        }
        #region Designer Code

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.GroupBox Frame2;
        public System.Windows.Forms.RadioButton optOracle;
        public System.Windows.Forms.RadioButton optDB2;
        public System.Windows.Forms.RadioButton optMySQL;
        public System.Windows.Forms.RadioButton optSQLServer;
        public System.Windows.Forms.GroupBox Frame1;
        public System.Windows.Forms.RadioButton optTest;
        public System.Windows.Forms.RadioButton optLive;
        public System.Windows.Forms.Label Line1;
        public System.Windows.Forms.Button cmdHelp;
        public System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.ToolTip ToolTip1;
        private TabControl tabControl1;

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Frame2 = new System.Windows.Forms.GroupBox();
            optOracle = new System.Windows.Forms.RadioButton();
            optDB2 = new System.Windows.Forms.RadioButton();
            optMySQL = new System.Windows.Forms.RadioButton();
            optSQLServer = new System.Windows.Forms.RadioButton();
            Frame1 = new System.Windows.Forms.GroupBox();
            optTest = new System.Windows.Forms.RadioButton();
            optLive = new System.Windows.Forms.RadioButton();
            Line1 = new System.Windows.Forms.Label();
            cmdHelp = new System.Windows.Forms.Button();
            cmdCancel = new System.Windows.Forms.Button();
            ToolTip1 = new System.Windows.Forms.ToolTip();
            tabControl1 = new TabControl();
            Frame2.SuspendLayout();
            Frame1.SuspendLayout();
            SuspendLayout();
            // 
            // Frame2
            // 
            Frame2.BackColor = System.Drawing.SystemColors.Control;
            Frame2.Controls.Add(optOracle);
            Frame2.Controls.Add(optDB2);
            Frame2.Controls.Add(optMySQL);
            Frame2.Controls.Add(optSQLServer);
            Frame2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
            Frame2.Location = new System.Drawing.Point(6, 2);
            Frame2.Name = "Frame2";
            Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Frame2.Size = new System.Drawing.Size(369, 59);
            Frame2.TabIndex = 14;
            Frame2.TabStop = false;
            Frame2.Text = "Database";
            // 
            // optOracle
            // 
            optOracle.BackColor = System.Drawing.SystemColors.Control;
            optOracle.Cursor = System.Windows.Forms.Cursors.Default;
            optOracle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            optOracle.ForeColor = System.Drawing.SystemColors.ControlText;
            optOracle.Location = new System.Drawing.Point(200, 16);
            optOracle.Name = "optOracle";
            optOracle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optOracle.Size = new System.Drawing.Size(89, 17);
            optOracle.TabIndex = 17;
            optOracle.Text = "Oracle";
            optOracle.UseVisualStyleBackColor = false;
            optOracle.Click += new System.EventHandler(OptMySQL_Click);
            // 
            // optDB2
            // 
            optDB2.BackColor = System.Drawing.SystemColors.Control;
            optDB2.Cursor = System.Windows.Forms.Cursors.Default;
            optDB2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            optDB2.ForeColor = System.Drawing.SystemColors.ControlText;
            optDB2.Location = new System.Drawing.Point(200, 32);
            optDB2.Name = "optDB2";
            optDB2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optDB2.Size = new System.Drawing.Size(129, 17);
            optDB2.TabIndex = 16;
            optDB2.Text = "DB2";
            optDB2.UseVisualStyleBackColor = false;
            optDB2.Click += new System.EventHandler(OptMySQL_Click);
            // 
            // optMySQL
            // 
            optMySQL.BackColor = System.Drawing.SystemColors.Control;
            optMySQL.Cursor = System.Windows.Forms.Cursors.Default;
            optMySQL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            optMySQL.ForeColor = System.Drawing.SystemColors.ControlText;
            optMySQL.Location = new System.Drawing.Point(16, 32);
            optMySQL.Name = "optMySQL";
            optMySQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optMySQL.Size = new System.Drawing.Size(209, 21);
            optMySQL.TabIndex = 15;
            optMySQL.Text = "MySQL/Generic";
            optMySQL.UseVisualStyleBackColor = false;
            optMySQL.Click += new System.EventHandler(OptMySQL_Click);
            // 
            // optSQLServer
            // 
            optSQLServer.BackColor = System.Drawing.SystemColors.Control;
            optSQLServer.Checked = true;
            optSQLServer.Cursor = System.Windows.Forms.Cursors.Default;
            optSQLServer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            optSQLServer.ForeColor = System.Drawing.SystemColors.ControlText;
            optSQLServer.Location = new System.Drawing.Point(16, 16);
            optSQLServer.Name = "optSQLServer";
            optSQLServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optSQLServer.Size = new System.Drawing.Size(225, 17);
            optSQLServer.TabIndex = 14;
            optSQLServer.TabStop = true;
            optSQLServer.Text = "Microsoft SQL Server";
            optSQLServer.UseVisualStyleBackColor = false;
            optSQLServer.Click += new System.EventHandler(OptMySQL_Click);
            // 
            // Frame1
            // 
            Frame1.BackColor = System.Drawing.SystemColors.Control;
            Frame1.Controls.Add(optTest);
            Frame1.Controls.Add(optLive);
            Frame1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            Frame1.Location = new System.Drawing.Point(387, 2);
            Frame1.Name = "Frame1";
            Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Frame1.Size = new System.Drawing.Size(253, 57);
            Frame1.TabIndex = 15;
            Frame1.TabStop = false;
            Frame1.Text = "Environment";
            // 
            // optTest
            // 
            optTest.AutoSize = true;
            optTest.BackColor = System.Drawing.SystemColors.Control;
            optTest.Cursor = System.Windows.Forms.Cursors.Default;
            optTest.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            optTest.ForeColor = System.Drawing.SystemColors.ControlText;
            optTest.Location = new System.Drawing.Point(16, 32);
            optTest.Name = "optTest";
            optTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optTest.Size = new System.Drawing.Size(108, 20);
            optTest.TabIndex = 12;
            optTest.TabStop = true;
            optTest.Text = "Test Database";
            optTest.UseVisualStyleBackColor = false;
            // 
            // optLive
            // 
            optLive.AutoSize = true;
            optLive.BackColor = System.Drawing.SystemColors.Control;
            optLive.Checked = true;
            optLive.Cursor = System.Windows.Forms.Cursors.Default;
            optLive.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            optLive.ForeColor = System.Drawing.SystemColors.ControlText;
            optLive.Location = new System.Drawing.Point(16, 16);
            optLive.Name = "optLive";
            optLive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optLive.Size = new System.Drawing.Size(106, 20);
            optLive.TabIndex = 11;
            optLive.TabStop = true;
            optLive.Text = "Live Database";
            optLive.UseVisualStyleBackColor = false;
            optLive.CheckedChanged += OptLive_CheckedChanged;
            // 
            // Line1
            // 
            Line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            Line1.BackColor = System.Drawing.SystemColors.WindowText;
            Line1.Location = new System.Drawing.Point(3, 734);
            Line1.Name = "Line1";
            Line1.Size = new System.Drawing.Size(871, 1);
            Line1.TabIndex = 25;
            // 
            // cmdHelp
            // 
            cmdHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
            cmdHelp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdHelp.Location = new System.Drawing.Point(6, 605);
            cmdHelp.Name = "cmdHelp";
            cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdHelp.Size = new System.Drawing.Size(73, 25);
            cmdHelp.TabIndex = 27;
            cmdHelp.Text = "&Help";
            cmdHelp.UseVisualStyleBackColor = false;
            cmdHelp.Click += CmdHelp_Click;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            cmdCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdCancel.Location = new System.Drawing.Point(801, 605);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdCancel.Size = new System.Drawing.Size(73, 25);
            cmdCancel.TabIndex = 26;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += CmdCancel_Click;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)204);
            tabControl1.ItemSize = new System.Drawing.Size(210, 20);
            tabControl1.Location = new System.Drawing.Point(6, 67);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(868, 532);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 29;
            // 
            // FrmCreateTable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(881, 636);
            Controls.Add(tabControl1);
            Controls.Add(cmdHelp);
            Controls.Add(cmdCancel);
            Controls.Add(Line1);
            Controls.Add(Frame1);
            Controls.Add(Frame2);
            Name = "FrmCreateTable";
            Text = "Create SQL Tables";
            HelpRequested += FrmCreateTable_HelpRequested;
            Frame2.ResumeLayout(false);
            Frame1.ResumeLayout(false);
            Frame1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
