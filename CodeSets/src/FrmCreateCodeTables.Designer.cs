namespace CodeSets
{
	partial class FrmCreateCodeTables
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.cmdHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpScript = new System.Windows.Forms.GroupBox();
			this.grpDB = new System.Windows.Forms.GroupBox();
			this.optDB2 = new System.Windows.Forms.RadioButton();
			this.optOracle = new System.Windows.Forms.RadioButton();
			this.optSQLServer = new System.Windows.Forms.RadioButton();
			this.optMySQL = new System.Windows.Forms.RadioButton();
			this.grpDB.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdHelp
			// 
			this.cmdHelp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.cmdHelp.Location = new System.Drawing.Point(17, 437);
			this.cmdHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(100, 28);
			this.cmdHelp.TabIndex = 25;
			this.cmdHelp.Text = "Help";
			this.cmdHelp.UseVisualStyleBackColor = true;
			this.cmdHelp.Click += new System.EventHandler(this.CmdHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnClose.Location = new System.Drawing.Point(812, 437);
			this.btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(112, 28);
			this.btnClose.TabIndex = 27;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// grpScript
			// 
			this.grpScript.BackColor = System.Drawing.SystemColors.Control;
			this.grpScript.Location = new System.Drawing.Point(16, 50);
			this.grpScript.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.grpScript.Name = "grpScript";
			this.grpScript.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.grpScript.Size = new System.Drawing.Size(907, 379);
			this.grpScript.TabIndex = 28;
			this.grpScript.TabStop = false;
			// 
			// grpDB
			// 
			this.grpDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.grpDB.BackColor = System.Drawing.SystemColors.Control;
			this.grpDB.Controls.Add(this.optDB2);
			this.grpDB.Controls.Add(this.optOracle);
			this.grpDB.Controls.Add(this.optSQLServer);
			this.grpDB.Controls.Add(this.optMySQL);
			this.grpDB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpDB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpDB.Location = new System.Drawing.Point(380, -4);
			this.grpDB.Margin = new System.Windows.Forms.Padding(4);
			this.grpDB.Name = "grpDB";
			this.grpDB.Padding = new System.Windows.Forms.Padding(4);
			this.grpDB.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grpDB.Size = new System.Drawing.Size(543, 46);
			this.grpDB.TabIndex = 29;
			this.grpDB.TabStop = false;
			this.grpDB.Text = "Database";
			// 
			// optDB2
			// 
			this.optDB2.AutoSize = true;
			this.optDB2.BackColor = System.Drawing.SystemColors.Control;
			this.optDB2.Cursor = System.Windows.Forms.Cursors.Default;
			this.optDB2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optDB2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optDB2.Location = new System.Drawing.Point(476, 16);
			this.optDB2.Margin = new System.Windows.Forms.Padding(4);
			this.optDB2.Name = "optDB2";
			this.optDB2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optDB2.Size = new System.Drawing.Size(62, 23);
			this.optDB2.TabIndex = 19;
			this.optDB2.TabStop = true;
			this.optDB2.Text = "DB2";
			this.optDB2.UseVisualStyleBackColor = false;
			this.optDB2.CheckedChanged += new System.EventHandler(this.OptDB2_CheckedChanged);
			// 
			// optOracle
			// 
			this.optOracle.AutoSize = true;
			this.optOracle.BackColor = System.Drawing.SystemColors.Control;
			this.optOracle.Cursor = System.Windows.Forms.Cursors.Default;
			this.optOracle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optOracle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optOracle.Location = new System.Drawing.Point(379, 15);
			this.optOracle.Margin = new System.Windows.Forms.Padding(4);
			this.optOracle.Name = "optOracle";
			this.optOracle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optOracle.Size = new System.Drawing.Size(78, 23);
			this.optOracle.TabIndex = 18;
			this.optOracle.TabStop = true;
			this.optOracle.Text = "Oracle";
			this.optOracle.UseVisualStyleBackColor = false;
			this.optOracle.Click += new System.EventHandler(this.OptOracle_Click);
			// 
			// optSQLServer
			// 
			this.optSQLServer.AutoSize = true;
			this.optSQLServer.BackColor = System.Drawing.SystemColors.Control;
			this.optSQLServer.Cursor = System.Windows.Forms.Cursors.Default;
			this.optSQLServer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optSQLServer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optSQLServer.Location = new System.Drawing.Point(8, 16);
			this.optSQLServer.Margin = new System.Windows.Forms.Padding(4);
			this.optSQLServer.Name = "optSQLServer";
			this.optSQLServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optSQLServer.Size = new System.Drawing.Size(186, 23);
			this.optSQLServer.TabIndex = 14;
			this.optSQLServer.TabStop = true;
			this.optSQLServer.Text = "Microsoft SQL Server";
			this.optSQLServer.UseVisualStyleBackColor = false;
			this.optSQLServer.Click += new System.EventHandler(this.OptSQLServer_Click);
			// 
			// optMySQL
			// 
			this.optMySQL.AutoSize = true;
			this.optMySQL.BackColor = System.Drawing.Color.Transparent;
			this.optMySQL.Cursor = System.Windows.Forms.Cursors.Default;
			this.optMySQL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optMySQL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optMySQL.Location = new System.Drawing.Point(214, 15);
			this.optMySQL.Margin = new System.Windows.Forms.Padding(4);
			this.optMySQL.Name = "optMySQL";
			this.optMySQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optMySQL.Size = new System.Drawing.Size(147, 23);
			this.optMySQL.TabIndex = 15;
			this.optMySQL.TabStop = true;
			this.optMySQL.Text = "MySQL/Generic";
			this.optMySQL.UseVisualStyleBackColor = false;
			this.optMySQL.Click += new System.EventHandler(this.OptMySQL_Click);
			// 
			// FrmCreateCodeTables
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(940, 476);
			this.Controls.Add(this.grpDB);
			this.Controls.Add(this.grpScript);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.cmdHelp);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "FrmCreateCodeTables";
			this.ShowIcon = false;
			this.Text = "Create Table";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmCreateTablesExchange_HelpRequested);
			this.grpDB.ResumeLayout(false);
			this.grpDB.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button cmdHelp;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox grpScript;
		public System.Windows.Forms.GroupBox grpDB;
		public System.Windows.Forms.RadioButton optDB2;
		public System.Windows.Forms.RadioButton optOracle;
		public System.Windows.Forms.RadioButton optSQLServer;
		public System.Windows.Forms.RadioButton optMySQL;
	}
}
