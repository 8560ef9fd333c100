/*
 * Shows a table-creation script for a Codeset's table on a choice of database servers. The
 * constructor hides the radio buttons for unsupported servers and preselects one from the
 * Codeset's ServerType. It gives ScriptControl lambdas that read the radio states, so every
 * LoadScript call uses the current choice. Each radio handler just reloads the script.
 */
namespace CodeSets
{
	#region references
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Linq;
	using HIPAAUtilities;
	using System.Collections.Concurrent;
	#endregion

	public partial class FrmCreateCodeTables : Form
	{
		#region private members
		private readonly Codeset _dictionary;
		private readonly ScriptControl _scriptCntrl;
		#endregion

		#region public members
		public FrmCreateCodeTables(Codeset dictionary)
		{
			InitializeComponent();
			this._dictionary = dictionary;
			ResizeGrpDb();

			// The script control must exist before ShowCurrentScript, because checking optDB2
			// raises CheckedChanged, which calls LoadScript.
			this._scriptCntrl = new ScriptControl(dictionary.TableName, dictionary.TableName,
				Codeset.Settings,
				() => optSQLServer.Checked, () => optMySQL.Checked, () => optOracle.Checked, () => optDB2.Checked)
			{ SQLServerSuffix = "SQLServer" };

			grpScript.Controls.Add(this._scriptCntrl);
			this._scriptCntrl.Dock = DockStyle.Fill;

			ShowCurrentScript();
			this.Text = "Create " + this._dictionary.TableName + " Table";

			// Setting Checked in code raises no Click, so the other choices need this explicit
			// first load.
			this._scriptCntrl.LoadScript(false, "");
		}
		#endregion

		#region methods
		/// <summary>
		/// The hidden buttons' widths are summed, and the group shrinks by that sum and moves right
		/// by the same amount, keeping its right edge fixed. Example: hidden widths 78 and 62 give
		/// 140, so a width of 543 becomes 403 and X of 380 becomes 520.
		/// </summary>
		private void ResizeGrpDb()
		{
			int removedWidth = 0;

			this.optOracle.Visible = DatabaseSettings.OracleIsSupported;
			if (!DatabaseSettings.OracleIsSupported)
			{
				removedWidth = this.optOracle.Width;
			}

			this.optDB2.Visible = DatabaseSettings.Db2IsSupported;
			if (!DatabaseSettings.Db2IsSupported)
			{
				removedWidth += this.optDB2.Width;
			}

			if (removedWidth > 0)
			{
				this.grpDB.Width = this.grpDB.Width - removedWidth;
				this.grpDB.Location = new Point(grpDB.Location.X + removedWidth, grpDB.Location.Y);
			}

        }

		private void ShowCurrentScript()
		{
			// Matching is by substring, with SQL Server taking priority. An Oracle or DB2 server
			// whose support is off falls through to MySQL/Generic.
			bool isSQLServer = _dictionary.ServerType.Contains("SQL Server");
			bool isOracle = _dictionary.ServerType.Contains("Oracle") && DatabaseSettings.OracleIsSupported;
			bool isDB2 = _dictionary.ServerType.Contains("DB2") && DatabaseSettings.Db2IsSupported;

			if (isSQLServer)
			{
				this.optSQLServer.Checked = true;
			}
			else if (isOracle)
			{
				this.optOracle.Checked = true;
			}
			else if (isDB2)
			{
				this.optDB2.Checked = true;
			}
			else
			{
				this.optMySQL.Checked = true;
			}
		}

		private void OptMySQL_Click(object sender, EventArgs e)
		{
			this._scriptCntrl.LoadScript(false, "");
		}

		private void OptSQLServer_Click(object sender, EventArgs e)
		{
			this._scriptCntrl.LoadScript(false, "");
		}

		private void OptOracle_Click(object sender, EventArgs e)
		{
			this._scriptCntrl.LoadScript(false, "");
		}

		/// <summary>
		/// CheckedChanged fires on unchecking too, so leaving DB2 for another choice reloads the
		/// script once here as well as in that choice's Click.
		/// </summary>
		private void OptDB2_CheckedChanged(object sender, EventArgs e)
		{
			this._scriptCntrl.LoadScript(false, "");
		}

		private void FrmCreateTablesExchange_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this.ShowHelp();
		}

		private void CmdHelp_Click(object sender, EventArgs e)
		{
			this.ShowHelp();
		}

		private void ShowHelp()
		{
		}
		#endregion
	}
}
