/*
 * Handles the settings window's events for a production tab (SSTab1 index 0) and a test tab (index
 * 1): it saves connection and table-name values into _reg, probes the connection and both claim
 * tables, and checks which tree-view fields exist as columns. Edits set Dirty, and the connection
 * tests refuse to run until a save clears it. A passing connection test ticks chkConn or
 * chkTestConn, which CmdTest_Click needs before it probes each checked field. A clean field test
 * enables cmdSaveFields, which writes the checked nodes to the tab's field keys; closing or
 * switching tabs while it is still enabled asks for confirmation. Switching tabs reloads the field
 * arrays from _reg and rebuilds the trees, and the setup wizard reuses the field tests through
 * CheckFieldsFunc.
 */
using HIPAAClaimMaster.Classes;
using HIPAABase;
using HIPAABase.Messages;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster
{
	public partial class FrmSQLSetup
	{
		/// <summary>
		/// Builds a new array on every call, so a caller can change its copy without affecting
		/// later callers. The names come in three numbered sets (no suffix, 2 and 3), with the
		/// action code and message kept outside those sets.
		/// </summary>
		public static string[] StatusFieldsDetails()
		{
			return new[]
			{
				"ClaimStatusCategory", "ClaimStatus", "ClaimStatusEntity", "ClaimStatusCodeListQualifier",
				"ClaimActionCode",
				"ClaimStatusCategory2", "ClaimStatus2", "ClaimStatusEntity2", "ClaimStatusCodeListQualifier2",
				"ClaimStatusCategory3", "ClaimStatus3", "ClaimStatusEntity3", "ClaimStatusCodeListQualifier3",
				"ClaimStatusMessage"
			};
		}

		/// <summary>
		/// Adds a root node under key, with its text passed through SQLSetupUtil.CheckName and
		/// drawn in gray, and returns it so the caller can add child nodes.
		/// </summary>
		private static TreeNode SetOptionalNode(TreeView parentNode, string key, string text)
		{
			text = SQLSetupUtil.CheckName(text);
			var nodee = parentNode.Nodes.Add(key, text);
			nodee.ForeColor = Color.Gray;
			return nodee;
		}

		/// <summary>
		/// Swaps in the oracleNames entry only when _isOracle is set and the name has an entry; in
		/// every other case the text comes back unchanged.
		/// </summary>
		private string CheckOracleName(string text)
		{
			if (_isOracle && oracleNames.ContainsKey(text))
			{
				text = oracleNames[text];
			}

			return text;
		}

		/// <summary>
		/// Writes only the visible tab's settings to _reg. On the production tab, sender tells a
		/// button click apart from the internal call CheckFieldsFunc makes with null.
		/// </summary>
		private void CmdSave_Click(object sender, EventArgs e)
		{
			try
			{
				var isProd = SSTab1.SelectedIndex == 0;
				if (isProd)
				{
					// A click validates the panel and then sets Tested to true. A null sender
					// skips validation and keeps Tested only if nothing changed since the last
					// save and chkConn was already ticked; chkConn is set to the same value.
					if (sender != null)
					{
						// A true result stops the save before any key is written, so Dirty stays
						// set.
						if (_pnlProd.CheckSettingsOnErrors(cboDatabaseType.Text))
						{
							return;
						}

						_reg["Tested"] = true;
					}
					else
					{
						_reg["Tested"] = chkConn.Checked = !Dirty && chkConn.Checked;
					}

					_reg["DSN"] = _pnlProd.DSN;
					_reg["Database"] = _pnlProd.Database;
					_reg["Username"] = _pnlProd.User;
					_reg["PasswordEncrypted"] = _pnlProd.PasswordEncrypted;
					// When PasswordEncrypted is set, the stored password is the result of
					// EncryptionUtil.SetEncryptedString; otherwise the panel text is stored as it
					// is.
					_reg["Password"] = _pnlProd.PasswordEncrypted
											? EncryptionUtil.SetEncryptedString(_pnlProd.Password)
											: _pnlProd.Password;
					_reg["Port"] = _pnlProd.Port;
					_reg["DirectConnection"] = _pnlProd.IsDirect;
					_reg["Type"] = cboDatabaseType.Text.Trim();
					_reg["ClaimHeader"] = txtHeaderName.Text.Trim();
					_reg["ClaimDetail"] = txtDetailName.Text.Trim();
				}
				else
				{
					if (_pnlTest.CheckSettingsOnErrors(cboTestDatabaseType.Text))
					{
						return;
					}

					_reg["DSNT"] = _pnlTest.DSN;
					_reg["DatabaseT"] = _pnlTest.Database;
					_reg["UsernameT"] = _pnlTest.User;
					_reg["PasswordT"] = _pnlTest.Password;
					_reg["PortT"] = _pnlTest.Port;
					_reg["DirectConnectionT"] = _pnlTest.IsDirect;
					_reg["TypeT"] = cboTestDatabaseType.Text.Trim();
					_reg["ClaimHeaderT"] = txtTestHeaderName.Text.Trim();
					_reg["ClaimDetailT"] = txtTestDetailName.Text.Trim();
					// Dirty is read here before it is cleared below, so any edit since the last
					// save clears both TestedT and chkTestConn.
					_reg["TestedT"] = chkTestConn.Checked = !Dirty && chkTestConn.Checked;
				}

				// Cleared only after every key is written; an exception goes to the catch with
				// Dirty still true.
				Dirty = false;
			}
			catch (Exception ex)
			{
				HIPAAMessageBox.Show(ex.Message, "Error", HIPAAMessageIcons.Exclamation);
			}
		}

		private void CmdConnection_Click(object sender, EventArgs e)
		{
			// tests header and detail tables, for test connection
			if (Dirty)
			{
				HIPAAMessageBox.Show("You need to save the settings first before you test them", "Data Not Saved", HIPAAMessageIcons.Exclamation);
				return;
			}

			// Cleared first so that every early return leaves the tab marked untested, with
			// cmdTest disabled until a full pass.
			chkTestConn.Checked = false;
			cmdTest.Enabled = false;
			if (txtTestHeaderName.Text == "")
			{
				HIPAAMessageBox.ShowWarning("You need to specify Claim Header Table name", "");
				return;
			}

			if (txtTestDetailName.Text == "")
			{
				HIPAAMessageBox.ShowWarning("You need to specify Claim Detail Table name", "");
				return;
			}

			var db = new DatabaseWrapper();
			string successes;
			var okay = true;
			try
			{
				db.OpenTestSQLConnection(false);
				successes = "Success establishing test connection";
			}
			catch (Exception ex)
			{
				HIPAAMessageBox.Show(ex.Message, "Error", HIPAAMessageIcons.Exclamation);
				_reg["TestedT"] = false;
				db.CloseSQLConnection();
				return;
			}

			// For the ODBC type, CheckMySqlDriver is run against the saved DSNT, DatabaseT,
			// UsernameT and PasswordT values. A false result stops the test with TestedT cleared,
			// and this method shows no message of its own.
			if (_reg.RegistryValue("TypeT") == db.DatabaseTypes["ODBC"] &&
				!OdbcApiUtil.CheckMySqlDriver(_reg.RegistryValue("DSNT"), _reg.RegistryValue("DatabaseT"),
							_reg.RegistryValue("UsernameT"), _reg.RegistryValue("PasswordT")))
			{
				_reg["TestedT"] = false;
				db.CloseSQLConnection();
				return;
			}

			try
			{
				// WHERE 1=0 returns no rows, so the command only checks that the table can be
				// queried. Both table probes run even if the first one fails, and their messages
				// collect in successes, so one dialog reports both.
				const string sqlCommand = "SELECT * FROM {0} WHERE 1=0;";
				string txtExec = string.Format(sqlCommand, txtTestHeaderName.Text);
				db.ExecuteCommand(txtExec, false);
				successes += Environment.NewLine + "Claim Header table verified";
			}
			catch (Exception ex)
			{
				successes += Environment.NewLine + ex.Message;
				okay = false;
			}

			try
			{
				// ReSharper disable once UseStringInterpolation
				const string sqlCommand = "SELECT * FROM {0} WHERE 1=0;";
				string txtExec = string.Format(sqlCommand, txtTestDetailName.Text);
				db.ExecuteCommand(txtExec, false);
				successes += Environment.NewLine + "Claim Detail table verified";
			}
			catch (Exception ex)
			{
				successes += Environment.NewLine + ex.Message;
				okay = false;
			}

			if (okay)
			{
				HIPAAMessageBox.ShowSuccess(successes, "Success");
				chkTestConn.Checked = true;
				_reg["TestedT"] = true;
				cmdTest.Enabled = true;
				// The only place cmdTest is enabled, after both tables pass; cmdSave is disabled
				// at the same time.
				cmdSave.Enabled = false;
			}
			else
			{
				HIPAAMessageBox.Show(successes, "Error", HIPAAMessageIcons.Exclamation);
				_reg["TestedT"] = false;
			}

			// Every path that got past opening the connection reaches this close; the early
			// returns above close it themselves.
			db.CloseSQLConnection();
		}

		/// <summary>
		/// Works like CmdConnection_Click for the production tab, using the Tested key, chkConn,
		/// the production table textboxes and the saved DSN, Database, Username and Password
		/// values.
		/// </summary>
		private void CmdTestConnection_Click(object sender, EventArgs e)
		{
			//tests the connection strings
			if (Dirty)
			{
				HIPAAMessageBox.Show("You need to save the settings first before you test them", "Data Not Saved", HIPAAMessageIcons.Exclamation);
				return;
			}

			chkConn.Checked = false;
			cmdTest.Enabled = false;
			if (txtHeaderName.Text == "")
			{
				HIPAAMessageBox.ShowWarning("You need to specify Claim Header Table name", "");
				return;
			}

			if (txtDetailName.Text == "")
			{
				HIPAAMessageBox.ShowWarning("You need to specify Claim Detail Table name", "");
				return;
			}

			var db = new DatabaseWrapper();
			string successes;
			var okay = true;
			try
			{
				db.OpenProductionSQLConnection(false, "", false);
				successes = "Success establishing connection";
			}
			catch (Exception ex)
			{
				HIPAAMessageBox.Show(ex.Message, "Error", HIPAAMessageIcons.Exclamation);
				_reg["Tested"] = false;
				db.CloseSQLConnection();
				return;
			}

			if (_reg.RegistryValue("Type") == db.DatabaseTypes["ODBC"] &&
				!OdbcApiUtil.CheckMySqlDriver(_reg.RegistryValue("DSN"), _reg.RegistryValue("Database"),
							_reg.RegistryValue("Username"), _reg.RegistryValue("Password")))
			{
				_reg["Tested"] = false;
				db.CloseSQLConnection();
				return;
			}

			try
			{
				const string sqlCommand = "SELECT * FROM {0} WHERE 1=0;";
				string txtExec = string.Format(sqlCommand, txtHeaderName.Text);

				db.ExecuteCommand(txtExec, false);
				successes += Environment.NewLine + "Claim Header table verified";
			}
			catch (Exception ex)
			{
				successes += Environment.NewLine + ex.Message;
				okay = false;
			}

			try
			{
				const string sqlCommand = "SELECT * FROM {0} WHERE 1=0;";
				string txtExec = string.Format(sqlCommand, txtDetailName.Text);
				db.ExecuteCommand(txtExec, false);
				successes += Environment.NewLine + "Claim Detail table verified";
			}
			catch (Exception ex)
			{
				successes += Environment.NewLine + ex.Message;
				okay = false;
			}

			if (okay)
			{
				HIPAAMessageBox.ShowSuccess(successes, "Success");
				chkConn.Checked = true;
				_reg["Tested"] = true;
				cmdTest.Enabled = true;
				cmdSave.Enabled = false;
			}
			else
			{
				HIPAAMessageBox.Show(successes, "Error", HIPAAMessageIcons.Exclamation);
				_reg["Tested"] = false;
			}

			db.CloseSQLConnection();
		}

		/// <summary>
		/// The trees are rebuilt only if the new type changes Oracle membership; either branch ends
		/// with the production panel set up for the chosen type.
		/// </summary>
		private void CboDatabaseType_SelectedIndexChanged(object sender, EventArgs e)
		{
			Dirty = true;
			CheckIfWeNeedToRefreshTree(cboDatabaseType.Text);
			if (_isOracle)
			{
				_pnlProd.ChangeControlForDBType(cboDatabaseType.Text);
				return;
			}

			_pnlProd.ChangeControlForDBType(cboDatabaseType.Text);
		}

		/// <summary>
		/// Returns early unless the type moves into or out of _dbOracle. For example, switching
		/// between two types that are both outside _dbOracle keeps _isOracle false and leaves the
		/// current tree checks alone.
		/// </summary>
		private void CheckIfWeNeedToRefreshTree(string dbType)
		{
			if (_dbOracle.Contains(dbType) == _isOracle)
			{
				return;
			}

			_isOracle = _dbOracle.Contains(dbType);
			FillTreeAndCheck();
		}

		private void CboTestDatabaseType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Dirty = true;
			CheckIfWeNeedToRefreshTree(cboTestDatabaseType.Text);
			_pnlTest.ChangeControlForDBType(cboTestDatabaseType.Text);
		}

		private void CmdHeaderAll_Click(object sender, System.EventArgs e)
		{
			SQLSetupUtil.SelectAll(tvwHeader);
		}

		private void CmdHeaderNone_Click(object sender, EventArgs e)
		{
			SQLSetupUtil.SelectNone(tvwHeader);
		}

		private void CmdDetailAll_Click(object sender, EventArgs e)
		{
			SQLSetupUtil.SelectAll(tvwDetail);
		}

		private void CmdDetailNone_Click(object sender, System.EventArgs e)
		{
			SQLSetupUtil.SelectNone(tvwDetail);
		}

		private void ChkSelectedOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ticking the box prunes unchecked nodes from both trees. Unticking it first captures
			// the remaining checked nodes into _headerNodes and _detailNodes before the trees are
			// refilled and checked again, so checks made in the filtered view are kept.
			if (chkSelectedOnly.Checked)
			{
				ShowOnlySelectedFields();
			}
			else
			{
				CheckedNodesInArrays();
				FillTreeView();
				CheckSelectedFields();
			}
		}

		private void CheckedNodesInArrays()
		{
			_headerNodes = SQLSetupUtil.CheckedNodesInArrays(tvwHeader);
			_detailNodes = SQLSetupUtil.CheckedNodesInArrays(tvwDetail);
		}

		private void ShowOnlySelectedFieldsInTree(TreeView treeView)
		{
			// Iterates backwards so that Remove doesn't shift the indexes of nodes not yet
			// visited. A parent left with no children is removed as well, even if it was checked.
			for (var i = treeView.Nodes.Count - 1; i >= 0; i--)
			{
				var parentNode = treeView.Nodes[i];
				for (var j = parentNode.Nodes.Count - 1; j >= 0; j--)
				{
					var childNode = parentNode.Nodes[j];
					if (!childNode.Checked)
					{
						childNode.Remove();
					}
				}

				if (parentNode.Nodes.Count == 0)
				{
					parentNode.Remove();
				}
			}
		}

		private void ShowOnlySelectedFields()
		{
			ShowOnlySelectedFieldsInTree(tvwHeader);
			ShowOnlySelectedFieldsInTree(tvwDetail);
		}

		/// <summary>
		/// Probes each checked child under a checked parent by selecting its column from
		/// nameOfTable with WHERE 1=0, so checked children under unchecked parents are never
		/// tested. Returns the node Names that failed, and fills errors with their messages under a
		/// table banner.
		/// </summary>
		public static IEnumerable<string> TestFields(DatabaseUtil databaseToTest, TreeView treeView,
			string nameOfTable, out string errors, string fieldToLook = "")
		{
			var badFields = new List<string>();
			errors = "";
			foreach (TreeNode parentNode in treeView.Nodes)
			{
				if (!parentNode.Checked)
				{
					continue;
				}

				foreach (TreeNode node in parentNode.Nodes)
				{
					if (!node.Checked)
					{
						continue;
					}

					try
					{
						var fieldName = Unidata.Field(node.Text, " ", 1);
						// A field equal to fieldToLook stands for ten numbered columns. LineK3
						// probes LineK3_01 to LineK3_10, with a two-digit suffix, while K3 probes
						// K3_1 to K3_10. Each failing column adds a message, but the node name is
						// added only once.
						if (fieldToLook != "" && fieldName == fieldToLook)
						{
							for (var i = 1; i <= 10; i++)
							{
								try
								{
									var fieldErr = fieldToLook == "LineK3"
													? fieldName + "_" + i.ToString("00")
													: fieldName + "_" + i;
									var sqlCmd = "SELECT " + fieldErr + " FROM " + nameOfTable + " WHERE 1=0";
									databaseToTest.ExecuteCommand(sqlCmd, false);
								}
								catch (Exception ex)
								{
									if (!badFields.Contains(node.Name))
									{
										badFields.Add(node.Name);
									}

									errors += ex.Message + Environment.NewLine;
								}
							}
						}
						else
						{
							var sqlCmd = "SELECT " + fieldName + " FROM " + nameOfTable + " WHERE 1=0";
							databaseToTest.ExecuteCommand(sqlCmd, false);
						}
					}
					catch (Exception ex)
					{
						// Any other failure for this node, such as a failed single-column select,
						// adds its name and message here.
						badFields.Add(node.Name);
						errors += ex.Message + Environment.NewLine;
					}
				}
			}

			// An empty errors string means every probed field passed, so no banner is added.
			if (errors != string.Empty)
			{
				errors = "======= Table " + nameOfTable + " ======="
						+ Environment.NewLine + errors + Environment.NewLine;
			}

			return badFields;
		}

		/// <summary>
		/// Needs at least one checked header node, a ticked connection check box for the current
		/// tab, and both table names before it probes anything.
		/// </summary>
		private void CmdTest_Click(object sender, System.EventArgs e)
		{
			var errors = "";
			DatabaseWrapper db = null;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Only the header tree is checked for selections; a detail tree with nothing
				// checked still goes ahead.
				if (!SQLSetupUtil.HasCheckedNodes(tvwHeader))
				{
					HIPAAMessageBox.ShowWarning("You need to select the fields you want to export!", "");
					return;
				}

				db = new DatabaseWrapper();

				var nameToTestHeader = "";
				var nameToTestDetail = "";
				if (SSTab1.SelectedIndex == 0)
				{
					if (!chkConn.Checked)
					{
						HIPAAMessageBox.ShowWarning("Production connection is not tested!", "");
						return;
					}

					db.OpenProductionSQLConnection(false, "", false);
					nameToTestHeader = txtHeaderName.Text;
					nameToTestDetail = txtDetailName.Text;
				}

				if (SSTab1.SelectedIndex == 1)
				{
					if (!chkTestConn.Checked)
					{
						HIPAAMessageBox.ShowWarning("Test connection is not tested!", "");
						return;
					}

					db.OpenTestSQLConnection(false);
					nameToTestHeader = txtTestHeaderName.Text;
					nameToTestDetail = txtTestDetailName.Text;
				}

				if (nameToTestHeader == string.Empty)
				{
					HIPAAMessageBox.ShowWarning("You have not given the name of the Claim Header table. Aborting Test", "");
					return;
				}

				if (nameToTestDetail == string.Empty)
				{
					HIPAAMessageBox.ShowWarning("You have not given the name of the Claim Detail table. Aborting Test", "");
					return;
				}

				lblHeader.Text = "Header Table: " + nameToTestHeader;
				lblDetail.Text = "Detail Table: " + nameToTestDetail;
				IEnumerable<string> badHeaderFields;
				string tableErrors;
				badHeaderFields = TestFields(db, tvwHeader, nameToTestHeader, out tableErrors, "K3");
				errors += tableErrors;

				// The detail pass reuses the same out variable; the header text was already added
				// to errors before this call.
				var badDetailFields = TestFields(db, tvwDetail, nameToTestDetail, out tableErrors, "LineK3");
				errors += tableErrors;

				Cursor.Current = Cursors.Default;
				// A clean pass enables cmdSaveFields, which also turns on the
				// unsaved-configuration prompts in SSTab1_Selecting and FrmSQLSetup_FormClosing.
				if (errors == string.Empty)
				{
					HIPAAMessageBox.Show("Setup checks okay!", "", HIPAAMessageIcons.Information);
					cmdSaveFields.Enabled = true;
				}
				else
				{
					var errDlg = new FrmSQLErrors(HelpBase.HelpPath, "Field_Errors.htm")
					{
						TextError = errors
					};

					errDlg.ShowDialog(this);
					// When the error dialog reports UncheckFields, each tree unchecks only its own
					// failures: header names from badHeaderFields and detail names from badDetailFields.
					if (errDlg.UncheckFields)
					{
						SQLSetupUtil.UncheckBadNodes(tvwHeader, badHeaderFields);
						SQLSetupUtil.UncheckBadNodes(tvwDetail, badDetailFields);
					}
				}
			}
			catch (Exception ex)
			{
				HIPAAMessageBox.Show(ex.Message, ex.GetType().ToString(), HIPAAMessageIcons.Error);
			}
			finally
			{
				if (db != null)
				{
					db.CloseSQLConnection();
				}
			}
		}

		private void TxtHeaderName_TextChanged(object sender, System.EventArgs e)
		{
			Dirty = true;
		}

		private void TxtDetailName_TextChanged(object sender, System.EventArgs e)
		{
			Dirty = true;
		}

		private void TxtTestHeaderName_TextChanged(object sender, System.EventArgs e)
		{
			Dirty = true;
		}

		private void TxtTestDetailName_TextChanged(object sender, System.EventArgs e)
		{
			Dirty = true;
		}

		/// <summary>
		/// Captures the checked nodes and writes them to the current tab's keys. Disabling
		/// cmdSaveFields turns off the unsaved-configuration prompts, and _openEDIExchange makes
		/// closing return OK.
		/// </summary>
		private void CmdSaveFields_Click(object sender, System.EventArgs e)
		{
			CheckedNodesInArrays();
			SaveFields();
			cmdSaveFields.Enabled = false;
			_openEDIExchange = true;
		}

		private void SSTab1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If the box was ticked, unticking it runs ChkSelectedOnly_CheckedChanged; the arrays
			// that handler captures are then replaced by the reload below.
			chkSelectedOnly.Checked = false;
			// Swaps Dirty with _dirtyAnotherTab so that each tab keeps its own unsaved flag. For
			// example, leaving an edited production tab stores true in _dirtyAnotherTab and
			// restores the test tab's earlier flag.
			var isDirty = Dirty;
			Dirty = _dirtyAnotherTab;
			_dirtyAnotherTab = isDirty;
			if (SSTab1.SelectedIndex == 0)
			{
				_headerNodes = _reg.GetFieldInArray("ClaimFields");
				_detailNodes = _reg.GetFieldInArray("ClaimDetailFields");

				_isOracle = _dbOracle.Contains(cboDatabaseType.Text);
				FillTreeAndCheck();

				return;
			}

			_headerNodes = _reg.GetFieldInArray("ClaimFieldsT");
			_detailNodes = _reg.GetFieldInArray("ClaimDetailFieldsT");

			_isOracle = _dbOracle.Contains(cboTestDatabaseType.Text);
			FillTreeAndCheck();
		}

		private void ShowHelp()
		{
			HelpBase.ShowHelp(this, "settingupthedataconnection.htm");
		}

		private void CmdHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void FrmSQLSetup_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		/// <summary>
		/// _openEDIExchange forces an OK result. If field selections are unsaved (cmdSaveFields
		/// enabled), the user is asked, and answering No cancels the close.
		/// </summary>
		private void FrmSQLSetup_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_openEDIExchange)
			{
				DialogResult = DialogResult.OK;
			}

			if (!cmdSaveFields.Enabled)
			{
				return;
			}

			if (HIPAAMessageBox.ShowConfirmation("You have not saved your configuration. Are you sure?",
				"", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				e.Cancel = true;
			}
		}

		private void LinkCreateTablesP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (Dirty)
			{
				HIPAAMessageBox.Show("You need to save the settings first before creating the tables", "Data Not Saved", HIPAAMessageIcons.Exclamation);
				// Resetting Visited keeps a refused click from leaving the link drawn as visited.
				e.Link.Visited = false;
				return;
			}

			// Opens the table-creation form without blocking, with "P" here and "T" in the test
			// handler, and only once the settings are saved.
			var nForm = new FrmCreateTable("P");
			nForm.Show(this);
		}

		private void LinkCreateTablesT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (Dirty)
			{
				HIPAAMessageBox.Show("You need to save the settings first before creating the tables", "Data Not Saved", HIPAAMessageIcons.Exclamation);
				e.Link.Visited = false;
				return;
			}

			var nForm = new FrmCreateTable("T");
			nForm.Show(this);
		}

		private void SelectChildNodes(TreeViewEventArgs e)
		{
			// Only user actions cascade; checks set from code report TreeViewAction.Unknown, so
			// the Checked changes made here don't cascade again. A root node passes its state to
			// all of its children. Any change to a child, including unchecking it, forces the
			// parent checked, which keeps the child visible to TestFields.
			if (e.Action != TreeViewAction.Unknown)
			{
				if (e.Node.Parent == null)
				{
					var set = e.Node.Checked;
					foreach (TreeNode node in e.Node.Nodes)
					{
						node.Checked = set;
					}
				}
				else
				{
					e.Node.Parent.Checked = true;
				}
			}
		}

		private void TvwHeader_AfterCheck(object sender, TreeViewEventArgs e)
		{
			SelectChildNodes(e);
		}

		private void TvwDetail_AfterCheck(object sender, TreeViewEventArgs e)
		{
			SelectChildNodes(e);
		}

		private void SSTab1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Runs before the tab changes; answering No cancels the switch, so
			// SSTab1_SelectedIndexChanged doesn't run.
			if (!cmdSaveFields.Enabled)
			{
				return;
			}

			if (HIPAAMessageBox.ShowConfirmation("You have not saved your configuration. Are you sure?",
				"", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				e.Cancel = true;
			}
		}

		private void btnWizard_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves to the production tab first, so the tab-switch handlers reload the
				// production field arrays before the wizard starts.
				SSTab1.SelectedIndex = 0;
				var tables = new List<DbTable>
				{
					new DbTable("EDI_Claims","EDI_Claims","Claim Header","ClaimHeader","ClaimFields"),
					new DbTable("EDI_ClaimDetail","EDI_ClaimDetail","Claim Detail","ClaimDetail","ClaimDetailFields")
				};

				_wizard = new FrmSQLWizard(tables, CheckFieldsFunc, null, true, false);
				_wizard.SetCompanySetupConfigs(_reg, Log.GetLog(), "company_setup.htm", null, false, true, true);

				// When the wizard returns OK, cmdSaveFields is disabled before Close, so
				// FrmSQLSetup_FormClosing closes without prompting and returns OK.
				if (_wizard.ShowDialog(this) == DialogResult.OK)
				{
					_openEDIExchange = true;
					cmdSaveFields.Enabled = false;
					Close();
				}
				else
				{
					// if wizard was canceled we need to reset the control on Company Connection screen
					SetProductionConnectionControls(new DatabaseWrapper());
					FillTreeAndCheck();
				}

				// The wizard is disposed on both the OK and cancel paths, but not if an exception
				// is thrown first.
				_wizard.Dispose();
				_wizard = null;
			}
			catch (Exception ex)
			{
				HIPAAMessageBox.ShowError(LogUtil.MessageFromException(ex), ex.GetType().ToString());
			}
		}

		/// <summary>
		/// Callback that FrmSQLWizard runs. It loads the production type and panel from _reg,
		/// rebuilds the trees in the requested Oracle mode, selects every field, and probes both
		/// production tables.
		/// </summary>
		private bool CheckFieldsFunc(bool useOracleNames, DatabaseUtil db)
		{
			_isOracle = useOracleNames;
			if (_reg["Type"] != null)
			{
				cboDatabaseType.Text = _reg["Type"].ToString();
			}

			_pnlProd.LoadSettingsFromReg(_reg);
			FillTreeAndCheck();

			// mark all checkboxes of Header and Details so we can check if we have all fields that we need
			SQLSetupUtil.SelectAll(tvwHeader);
			SQLSetupUtil.SelectAll(tvwDetail);

			string dummy;
			var badFields = TestFields(db, tvwHeader, txtHeaderName.Text, out dummy, "K3");
			var badFieldsDetail = TestFields(db, tvwDetail, txtDetailName.Text, out dummy, "LineK3");

			// create merged list of header and detail fields
			var allBadFields = badFields.ToList();
			allBadFields.AddRange(badFieldsDetail);

			// Convert.ToBoolean is true for any nonzero count, so success holds only when both
			// lists are empty. Only then does CmdSave_Click run on its internal production path.
			var success = !Convert.ToBoolean(allBadFields.Count);
			if (success)
			{
				CmdSave_Click(null, null);
			}

			// Runs whether or not the check succeeded, writing the current _headerNodes and
			// _detailNodes to the keys of the visible tab.
			SaveFields();
			return success;
		}

		/// <summary>
		/// Saves the selected header and detail fields of the current tab.
		/// </summary>
		private void SaveFields()
		{
			var isProd = SSTab1.SelectedIndex == 0;
			if (isProd)
			{
				_reg.SetFieldInArray("ClaimFields", _headerNodes);
				_reg.SetFieldInArray("ClaimDetailFields", _detailNodes);
			}
			else
			{
				_reg.SetFieldInArray("ClaimFieldsT", _headerNodes);
				_reg.SetFieldInArray("ClaimDetailFieldsT", _detailNodes);
			}
		}

		/// <summary>
		/// Clears every test-tab key, including both field lists, then resets the test controls and
		/// trees; Dirty and the check boxes are not changed here.
		/// </summary>
		private void BtnDeleteTest_Click(object sender, EventArgs e)
		{
			_reg["DSNT"] = null;
			_reg["DatabaseT"] = null;
			_reg["UsernameT"] = null;
			_reg["PasswordT"] = null;
			_reg["PortT"] = null;
			_reg["DirectConnectionT"] = null;
			_reg["TypeT"] = null;
			_reg["ClaimHeaderT"] = null;
			_reg["ClaimDetailT"] = null;
			_reg["TestedT"] = null;
			_reg["ClaimFieldsT"] = null;
			_reg["ClaimDetailFieldsT"] = null;

			SetTestConnectionControls(new DatabaseWrapper());
			FillTreeAndCheck();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal (disposing true); the
			// base form then releases its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
