/*
 * Wraps one code table in a shared database: it looks up descriptions and types by code, loads the
 * whole table or only its ADA rows into an editable DataTable that can be written back, and
 * inserts single rows. Every database call goes through the private OpenConnection. It opens the
 * connection and creates the shared _command and _adapter on demand, and it can first probe the
 * table with a zero-row query. CloseConnection disposes both, so they exist only while a
 * connection is open. A failed open sets ConnectionIsFailed and a failed probe sets
 * CodesetTableNotFound, and the lookups then return false without touching the database.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace CodeSets
{
	public class Codeset : DatabaseUtil
	{
		private readonly LogUtil _log;
		/// <summary>
		/// Shared query command for the lookups and table loads; OpenConnection creates it and
		/// CloseConnection disposes it.
		/// </summary>
		private DbCommand _command;
		/// <summary>
		/// Holds the select and, after a table load, the generated insert, update and delete
		/// commands that SaveChangesInDatabase uses.
		/// </summary>
		private DbDataAdapter _adapter;
		/// <summary>
		/// The table loaded last by GetDataTable or GetDentalDataTable; SaveChangesInDatabase
		/// writes its pending row changes back.
		/// </summary>
		private DataTable codesetTable;
		/// <summary>
		/// True only when the last table load could generate the insert, update and delete
		/// commands; SaveChangesInDatabase refuses to run otherwise.
		/// </summary>
		private bool _datatableCanBeUpdated;

		/// <summary>
		/// Static, so every Codeset shares one connection configuration, and each constructor
		/// overwrites it.
		/// </summary>
		public static DatabaseSettings Settings { get; set; }

		public string MenuName { get; private set; }

		public bool TypeFieldIsUsed { get; set; }

		public string TableName { get; private set; }

		public string DefaultTableName { get; set; }

		public string DescriptionField { get; private set; }
		public string CodeField { get; private set; }
		public string TypeField { get; private set; }

		/// <summary>
		/// Uses the column names CODE, DESCRIPTION and TYPE. The final OpenConnection(true, true)
		/// probes the table once and closes the connection again, leaving ConnectionIsFailed or
		/// CodesetTableNotFound set for the lookups to check.
		/// </summary>
		public Codeset(string tablename, string menuName, LogUtil log, bool typeFieldIsUsed) : base(true, true, true)
		{
			_log = log;

			TableName = tablename;
			MenuName = menuName;
			TypeFieldIsUsed = typeFieldIsUsed;
			DefaultTableName = tablename;

			DescriptionField = "DESCRIPTION";
			CodeField = "CODE";
			TypeField = "TYPE";

			ConnectionIsFailed = false;
			CodesetTableNotFound = false;
			SetConnectionSettings(DatabaseSettings.GetCommonDatabaseSettings(""));
			OpenConnection(true, true);
		}

		/// <summary>
		/// Same as the other constructor, but the code, type and description column names come from
		/// the caller.
		/// </summary>
		public Codeset(string tableName, string menuName, string keyField, string typeField, string descriptionField, LogUtil log, bool typeFieldIsUsed) : base(true, true, true)
		{
			_log = log;
			TableName = tableName;
			MenuName = menuName;
			TypeFieldIsUsed = typeFieldIsUsed;
			DefaultTableName = tableName;

			DescriptionField = descriptionField;
			CodeField = keyField;
			TypeField = typeField;

			ConnectionIsFailed = false;
			CodesetTableNotFound = false;
			SetConnectionSettings(DatabaseSettings.GetCommonDatabaseSettings(""));
			OpenConnection(true, true);
		}

		/// <summary>
		/// Claim entry's form: the type column is used for DIAGNOSIS only (ICD9/ICD10 by type).
		/// </summary>
		public Codeset(string tableName, string menuName, LogUtil log)
			: this(tableName, menuName, log, tableName == "DIAGNOSIS")
		{
		}

		/// <summary>
		/// Claim entry's form with its own column names; the type column is not used in lookups.
		/// </summary>
		public Codeset(string tableName, string menuName, string keyField, string typeField, string descriptionField, LogUtil log)
			: this(tableName, menuName, keyField, typeField, descriptionField, log, false)
		{
		}

		public bool CodesetTableNotFound { get; private set; }

		public bool ConnectionIsFailed { get; private set; }

		public string ErrorDescription { get; private set; }

		/// <summary>
		/// Changes the columns used by every later query, including the existence probe; TypeField
		/// stays as it is.
		/// </summary>
		public void SetFields(string newCodeFieldName, string newDescFieldName)
		{
			CodeField = newCodeFieldName;
			DescriptionField = newDescFieldName;
		}

		/// <summary>
		/// Resets the columns to CODE and DESCRIPTION; TypeField and the flags set by earlier
		/// probes are not reset.
		/// </summary>
		public void RestoreNameAndFields(string originalName)
		{
			TableName = originalName;
			DescriptionField = "DESCRIPTION";
			CodeField = "CODE";
		}

		private string GetParameterName(string name)
		{
			if(DbSettings.ServerType.Contains("ODBC"))
				return "?";
			return (IsOracle ? ":" : "@") + name;
		}

		/// <summary>
		/// A ? placeholder gets no name, so under ODBC the order of the Add calls must follow the
		/// order of the placeholders in the SQL text. A null value is stored as an empty string.
		/// </summary>
		private static void AddParameter(DbCommand command, string parameterName, string value)
		{
			var param = command.CreateParameter();
			if(parameterName != "?")
				param.ParameterName = parameterName;
			param.Value = value ?? "";
			command.Parameters.Add(param);
		}

		/// <summary>
		/// Returns true only when a row with this code exists, and value then holds the description
		/// from the first matching row. A missing row gives false, and so does an error, which is
		/// also logged.
		/// </summary>
		public bool TryGetValue(string key, out string value)
		{
			value = "";
			if(ConnectionIsFailed || CodesetTableNotFound)
				return false;

			try
			{
				// With false the connection stays open for the query; an already open connection
				// is reused together with its command.
				if(OpenConnection(false))
				{
					string keyParamName = GetParameterName("key");
					_command.CommandText = String.Format("SELECT {2} FROM {0} WHERE {3} = {1}", TableName, keyParamName, DescriptionField, CodeField);
					_command.Parameters.Clear();
					AddParameter(_command, keyParamName, key);
					_adapter.SelectCommand = _command;
					var table = new DataTable();
					_adapter.Fill(table);
					// Only this path closes the connection; when no row matches, the connection
					// stays open for the next call.
					if(table.Rows.Count != 0)
					{
						value = table.Rows[0][DescriptionField].ToString();
						CloseConnection();
						return true;
					}
				}
			}
			catch(Exception ex)
			{
				CloseConnection();
				_log.ErrorMessage(ex.Message, ex.GetType().ToString());
			}
			return false;

		}

		/// <summary>
		/// Like TryGetValue, but it also reads TypeField from the first matching row.
		/// </summary>
		public bool TryGetValueType(string key, out string value, out string type)
		{
			value = "";
			type = "";
			if(ConnectionIsFailed || CodesetTableNotFound)
				return false;

			try
			{
				if(OpenConnection(false))
				{
					string keyParamName = GetParameterName("key");
					_command.CommandText = String.Format("SELECT {2},{4} FROM {0} WHERE {3} = {1}", TableName, keyParamName, DescriptionField, CodeField, TypeField);
					_command.Parameters.Clear();
					AddParameter(_command, keyParamName, key);
					_adapter.SelectCommand = _command;
					var table = new DataTable();
					_adapter.Fill(table);
					if(table.Rows.Count != 0)
					{
						value = table.Rows[0][DescriptionField].ToString();
						type = table.Rows[0][TypeField].ToString();
						CloseConnection();
						return true;
					}
				}
			}
			catch(Exception ex)
			{
				CloseConnection();
				_log.ErrorMessage(ex.Message, ex.GetType().ToString());
			}
			return false;

		}

		/// <summary>
		/// Like TryGetValue, except that a failed query still returns true with value set to a
		/// message naming the table, so a caller that displays the value shows that message.
		/// </summary>
		public bool TryGetValueWithWarning(string key, out string value)
		{
			value = "";
			if(ConnectionIsFailed || CodesetTableNotFound)
				return false;

			try
			{
				if(OpenConnection(false))
				{
					string keyParamName = GetParameterName("key");
					_command.CommandText = String.Format("SELECT {2} FROM {0} WHERE {3} = {1}", TableName, keyParamName, DescriptionField, CodeField);
					_command.Parameters.Clear();
					AddParameter(_command, keyParamName, key);
					_adapter.SelectCommand = _command;
					var table = new DataTable();
					_adapter.Fill(table);
					if(table.Rows.Count != 0)
					{
						value = table.Rows[0][DescriptionField].ToString();
						CloseConnection();
						return true;
					}
				}
			}
			catch(Exception)
			{
				CloseConnection();
				value = "Table " + TableName + " not available";
				return true;
			}
			return false;

		}

		/// <summary>
		/// Matches both code and type. The key parameter is added before the type parameter because
		/// that is their order in the SQL text, which ODBC positional binding relies on.
		/// </summary>
		public bool TryGetValueWithWarning(string key, string type, out string value)
		{
			value = "";
			if(ConnectionIsFailed || CodesetTableNotFound)
				return false;

			try
			{
				if(OpenConnection(false))
				{
					string keyParamName = GetParameterName("key");
					string typeParamName = GetParameterName("type");
					_command.CommandText = String.Format("SELECT {2} FROM {0} WHERE {3} = {1} and {4} = {5}", TableName, keyParamName, DescriptionField, CodeField, TypeField, typeParamName);
					_command.Parameters.Clear();
					AddParameter(_command, keyParamName, key);
					AddParameter(_command, typeParamName, type);
					_adapter.SelectCommand = _command;
					var table = new DataTable();
					_adapter.Fill(table);
					if(table.Rows.Count != 0)
					{
						value = table.Rows[0][DescriptionField].ToString();
						CloseConnection();
						return true;
					}
				}
			}
			catch(Exception)
			{
				CloseConnection();
				value = "Table " + TableName + " not available";
				return true;
			}
			return false;

		}

		/// <summary>
		/// Loads the whole table, sorted by code, into codesetTable and returns it, or null on
		/// failure. Pass false when the rows will be edited and saved, because
		/// SaveChangesInDatabase needs the open connection and the adapter, and CloseConnection
		/// disposes the adapter.
		/// </summary>
		public DataTable GetDataTable(bool closeConnection)
		{
			try
			{
				if(!OpenConnection(false, true))
					return null;
				_command.CommandText = "SELECT * FROM " + TableName + " ORDER BY " + CodeField;
				_command.Parameters.Clear();
				_adapter.SelectCommand = _command;
				_datatableCanBeUpdated = true;

				try
				{
					// The command builder derives insert, update and delete statements from the
					// select. It throws when it can't, for example when no key column is selected,
					// and the table is then loaded read-only.
					var commandBuilder = provider.CreateCommandBuilder();

					if(commandBuilder != null)
					{
						commandBuilder.DataAdapter = _adapter;
						_adapter.InsertCommand = commandBuilder.GetInsertCommand();
						_adapter.UpdateCommand = commandBuilder.GetUpdateCommand();
						_adapter.DeleteCommand = commandBuilder.GetDeleteCommand();
					}
					else
					{
						_datatableCanBeUpdated = false;
					}
				}
				catch(Exception ex)
				{
					_log.ErrorMessage(ex);
					_datatableCanBeUpdated = false;
				}
				codesetTable = new DataTable();
				// Filling the schema first gives the columns their MaxLength and key information,
				// which a plain Fill does not supply.
				_adapter.FillSchema(codesetTable, SchemaType.Mapped);
				_adapter.Fill(codesetTable);
				if(closeConnection)
					CloseConnection();
				return codesetTable;
			}
			catch(Exception ex)
			{
				_log.ErrorMessage(ex);
				CloseConnection();
				return null;
			}
		}

		/// <summary>
		/// Same as GetDataTable, but keeps only rows whose TypeField equals ADA; the generated
		/// commands and saving work the same way.
		/// </summary>
		public DataTable GetDentalDataTable(bool closeConnection)
		{
			try
			{
				if(!OpenConnection(false, true))
					return null;
				_command.CommandText = "SELECT * FROM " + TableName + " WHERE " + TypeField + " = 'ADA' ORDER BY " + CodeField;
				_command.Parameters.Clear();
				_adapter.SelectCommand = _command;
				_datatableCanBeUpdated = true;
				try
				{
					var commandBuilder = provider.CreateCommandBuilder();

					if(commandBuilder != null)
					{
						commandBuilder.DataAdapter = _adapter;
						_adapter.InsertCommand = commandBuilder.GetInsertCommand();
						_adapter.UpdateCommand = commandBuilder.GetUpdateCommand();
						_adapter.DeleteCommand = commandBuilder.GetDeleteCommand();
					}
					else
					{
						_datatableCanBeUpdated = false;
					}
				}
				catch(Exception ex)
				{
					_log.ErrorMessage(ex);
					_datatableCanBeUpdated = false;
				}
				codesetTable = new DataTable();
				_adapter.FillSchema(codesetTable, SchemaType.Mapped);
				_adapter.Fill(codesetTable);
				if(closeConnection)
					CloseConnection();
				return codesetTable;
			}
			catch(Exception ex)
			{
				_log.ErrorMessage(ex);
				CloseConnection();
				return null;
			}
		}

		/// <summary>
		/// Writes the added, changed and deleted rows of codesetTable through the generated
		/// commands. It needs a preceding load that built those commands and a connection that is
		/// still open; otherwise it only shows a warning. On error it shows the message and closes
		/// the connection.
		/// </summary>
		public void SaveChangesInDatabase()
		{
			try
			{
				if(!_datatableCanBeUpdated)
				{
					HIPAAMessageBox.ShowWarning("Can't save changes in Codeset table", "");
					return;
				}
				if(_adapter == null || CurrentConnection == null || CurrentConnection.State != ConnectionState.Open)
				{
					HIPAAMessageBox.ShowWarning("Can't save changes in Codeset table. No connection", "");
					return;
				}
				_adapter.Update(codesetTable);
			}
			catch(Exception ex)
			{
				HIPAAMessageBox.ShowError("Can't save changes in Codeset table." + Environment.NewLine + Environment.NewLine + "Error details:" + Environment.NewLine + ex.Message, "Error");
				CloseConnection();
			}
		}

		/// <summary>
		/// Probes the table again and closes the connection; false means the connection or the
		/// table is unavailable, and ErrorDescription usually holds the reason.
		/// </summary>
		public bool CheckTable()
		{
			return OpenConnection(true, true);
		}

		/// <summary>
		/// Once an open attempt throws, ConnectionIsFailed stays true and every later call returns
		/// false at once. A new command and adapter are created only when the connection is not
		/// already open. With closeConnection true the connection is closed again before true is
		/// returned.
		/// </summary>
		private bool OpenConnection(bool closeConnection, bool checkForTable = false)
		{
			try
			{
				if(ConnectionIsFailed)
					return false;

				if(CurrentConnection == null || CurrentConnection.State != ConnectionState.Open)
				{
					// An empty server type or DSN stops here without marking the connection as
					// failed, so a later call can still succeed once the connection is configured.
					if(Settings.ServerType == "" || Settings.DSN == "")
					{
						ErrorDescription = "You need to configure the connection to database first!";
						return false;
					}
					try
					{
						OpenSQLConnection(Settings, false);
						_command = provider.CreateCommand();
						if(_command == null)
						{
							CloseConnection();
							return false;
						}
						_command.Connection = CurrentConnection;
						_adapter = provider.CreateDataAdapter();
					}
					catch(Exception ex)
					{
						ErrorDescription = ex.Message;
						ConnectionIsFailed = true;
						CloseConnection();
						return false;
					}
				}
				// Проверка наличия таблицы
				if(checkForTable)
				{
					try
					{
						// WHERE 1 = 0 returns no rows, but the query still fails when the table or
						// either column is missing; any exception here is taken to mean a missing
						// table.
						ExecuteCommand("SELECT " + CodeField + ", " + DescriptionField + " FROM " + TableName + " WHERE 1 = 0", false);
						CodesetTableNotFound = false;
					}
					catch(Exception)
					{
						CodesetTableNotFound = true;
						ErrorDescription = "Table " + TableName + " does not exist!";
						CloseConnection();
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				_log.ErrorMessage(ex);
				ErrorDescription = "Error occurred in OpenConnection method: " + ex.Message;
				if(CurrentConnection == null)
					CloseConnection();
				return false;
			}
			if(closeConnection)
				CloseConnection();
			return true;
		}

		/// <summary>
		/// Nulling the command and adapter makes OpenConnection build fresh ones, and makes
		/// SaveChangesInDatabase report that there is no connection.
		/// </summary>
		public void CloseConnection()
		{
			CloseSQLConnection();
			if(_command != null)
			{
				_command.Dispose();
				_command = null;
			}
			if(_adapter != null)
			{
				_adapter.Dispose();
				_adapter = null;
			}
		}

		/// <summary>
		/// Inserts one code and description row. It logs the error and returns false on any
		/// failure. The description parameter is added directly, so a null description is not
		/// turned into an empty string.
		/// </summary>
		public bool SaveCodeToDatabase(string code, string description)
		{
			try
			{
				if(!OpenConnection(false, true))
					return false;
				using(DbCommand curCommand = provider.CreateCommand())
				{
					if(curCommand == null)
						return false;
					curCommand.Connection = CurrentConnection;
					string paramName = IsOracle ? ":descr" : "@descr";
					bool setParamName = true;
					if(DbSettings.ServerType.Contains("ODBC"))
					{
						paramName = "?";
						setParamName = false;
					}
					string codeParamName = GetParameterName("code");
					// With the default column names this gives insert into the table (CODE,
					// DESCRIPTION) values (@code, @descr), and the parameters are added in that
					// same order.
					curCommand.CommandText = String.Format("insert into {0}({4}, {3}) values ({1}, {2})", TableName, codeParamName, paramName, DescriptionField, CodeField);
					AddParameter(curCommand, codeParamName, code);
					var param = curCommand.CreateParameter();
					if(setParamName)
						param.ParameterName = paramName;
					param.Value = description;
					curCommand.Parameters.Add(param);
					curCommand.ExecuteNonQuery();
				}
				return true;
			}
			catch(Exception ex)
			{
				_log.ErrorMessage("Save code '" + code + "' to database error: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Inserts code, description and type; the type column here is always named TYPE, not
		/// TypeField.
		/// </summary>
		public bool SaveCodeToDatabase(string code, string description, string type)
		{
			try
			{
				if(!OpenConnection(false, true))
					return false;
				using(DbCommand curCommand = provider.CreateCommand())
				{
					if(curCommand == null)
						return false;
					curCommand.Connection = CurrentConnection;
					string paramName = IsOracle ? ":descr" : "@descr";
					bool setParamName = true;
					if(DbSettings.ServerType.Contains("ODBC"))
					{
						paramName = "?";
						setParamName = false;
					}
					string codeParamName = GetParameterName("code");
					string typeParamName = GetParameterName("type");
					// Format slots: {5} is the code column and {4} the description column, and the
					// values are {1} code, {3} description and {2} type, the order in which the
					// parameters are added below.
					curCommand.CommandText = String.Format("insert into {0}({5}, {4}, TYPE) values ({1}, {3}, {2})", TableName, codeParamName, typeParamName, paramName, DescriptionField, CodeField);
					AddParameter(curCommand, codeParamName, code);
					var param = curCommand.CreateParameter();
					if(setParamName)
						param.ParameterName = paramName;
					param.Value = description;
					curCommand.Parameters.Add(param);
					AddParameter(curCommand, typeParamName, type);
					curCommand.ExecuteNonQuery();
				}
				return true;
			}
			catch(Exception ex)
			{
				_log.ErrorMessage("Save code '" + code + "' to database error: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Also fills a column named SHORT_DESC; the parameters are added in column order: code,
		/// description, short description, type.
		/// </summary>
		public bool SaveCodeToDatabase(string code, string description, string shortDesc, string type)
		{
			try
			{
				if(!OpenConnection(false, true))
					return false;
				using(DbCommand curCommand = provider.CreateCommand())
				{
					if(curCommand == null)
						return false;
					curCommand.Connection = CurrentConnection;
					string commonParam = IsOracle ? ":" : "@";
					string paramName = commonParam + "descr";
					string shortParamName = commonParam + "shortdescr";
					bool setParamName = true;
					if(DbSettings.ServerType.Contains("ODBC"))
					{
						paramName = shortParamName = "?";
						setParamName = false;
					}
					string codeParamName = GetParameterName("code");
					string typeParamName = GetParameterName("type");
					curCommand.CommandText = String.Format("insert into {0}({6}, {5}, SHORT_DESC, TYPE) values ({1}, {3}, {4}, {2})", TableName, codeParamName, typeParamName, paramName, shortParamName, DescriptionField, CodeField);
					AddParameter(curCommand, codeParamName, code);
					var param = curCommand.CreateParameter();
					if(setParamName)
						param.ParameterName = paramName;
					param.Value = description;
					curCommand.Parameters.Add(param);
					var paramShort = curCommand.CreateParameter();
					if(setParamName)
						paramShort.ParameterName = shortParamName;
					paramShort.Value = shortDesc;
					curCommand.Parameters.Add(paramShort);
					AddParameter(curCommand, typeParamName, type);
					curCommand.ExecuteNonQuery();
				}
				return true;
			}
			catch(Exception ex)
			{
				_log.ErrorMessage("Save code '" + code + "' to database error: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Stores a ZIP row, with the city in DescriptionField and the state in TypeField.
		/// </summary>
		public bool SaveZipToDatabase(string code, string city, string state)
		{
			try
			{
				if(!OpenConnection(false, true))
					return false;
				using(DbCommand curCommand = provider.CreateCommand())
				{
					if(curCommand == null)
						return false;
					curCommand.Connection = CurrentConnection;
					string codeParamName = GetParameterName("code");
					string cityParamName = GetParameterName("city");
					string stateParamName = GetParameterName("state");
					curCommand.CommandText = String.Format("insert into {0}({4}, {5}, {6}) values ({1}, {2}, {3})", TableName, codeParamName, cityParamName, stateParamName, CodeField, DescriptionField, TypeField);
					AddParameter(curCommand, codeParamName, code);
					AddParameter(curCommand, cityParamName, city);
					AddParameter(curCommand, stateParamName, state);
					curCommand.ExecuteNonQuery();
				}
				return true;
			}
			catch(Exception ex)
			{
				_log.ErrorMessage("Save code '" + code + "' to database error: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Adds one entry per row in the form code - description, for example A1 - Sample. It
		/// reloads codesetTable and closes the connection, so earlier unsaved edits are no longer
		/// what SaveChangesInDatabase writes.
		/// </summary>
		public void FillComboBox(ComboBox comboBox)
		{
			DataTable table = GetDataTable(true);
			if(table == null)
				return;
			foreach(DataRow dr in table.Rows)
			{
				comboBox.Items.Add(dr[CodeField] + " - " + dr[DescriptionField]);
			}
		}

		/// <summary>
		/// Affects every instance, and takes effect at the next connection open.
		/// </summary>
		public static void SetConnectionSettings(DatabaseSettings dbSettings)
		{
			Settings = dbSettings;
		}
	}
}
