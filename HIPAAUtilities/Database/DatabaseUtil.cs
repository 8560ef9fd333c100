using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using MySqlConnector;

namespace HIPAAUtilities.Database
{
    /// <summary>
    /// The suite's ADO.NET layer. The server type of the settings picks the provider:
    /// "SQL Server" SqlClient (DSN = server), "MySQL" (and MariaDB) MySqlConnector (DSN = host),
    /// "ODBC", "Oracle" and "DB2" the ODBC data source named by DSN.
    /// </summary>
    public partial class DatabaseUtil
    {
        /// <summary>Errors of ExecuteCommand/GetData are thrown to the caller (else they return -1/null).</summary>
        protected readonly bool ThrowExceptions;
        /// <summary>A failed OpenDataConnectionWithOracle is reported through the log given to it.</summary>
        protected readonly bool ShowErrors;
        /// <summary>SQL errors are written to the log.</summary>
        protected readonly bool LogErrors;

        protected LogUtil Log;

        public DbProviderFactory provider;

        public DatabaseUtil(bool throwExceptions, bool showErrors, bool logErrors)
        {
            ThrowExceptions = throwExceptions;
            ShowErrors = showErrors;
            LogErrors = logErrors;
        }

        public DatabaseUtil(DatabaseSettings settings, bool throwExceptions = true, bool showErrors = true, bool logErrors = true)
            : this(throwExceptions, showErrors, logErrors)
        {
            DbSettings = settings;
            ServerType = settings?.ServerType ?? "";
        }

        public DatabaseSettings DbSettings { get; set; }

        public string ServerType { get; set; } = "";

        public DbConnection CurrentConnection { get; protected set; }

        public bool IsOracle => (ServerType ?? "").IndexOf("Oracle", StringComparison.OrdinalIgnoreCase) >= 0;

        public bool IsDB2 => (ServerType ?? "").IndexOf("DB2", StringComparison.OrdinalIgnoreCase) >= 0;

        public bool IsODBC => (ServerType ?? "").IndexOf("ODBC", StringComparison.OrdinalIgnoreCase) >= 0;

        public bool IsSqlServer => !IsODBC && (ServerType ?? "").IndexOf("SQL Server", StringComparison.OrdinalIgnoreCase) >= 0;

        public bool IsMySql => !IsODBC && (ServerType ?? "").IndexOf("MySQL", StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>
        /// Connects with the settings. With closeConnection the connection is only tried and left
        /// closed (commands and adapters open it when they run). Throws when it can't connect.
        /// </summary>
        public void OpenSQLConnection(DatabaseSettings settings, bool closeConnection = false)
        {
            CloseSQLConnection();
            DbSettings = settings ?? throw new ArgumentNullException(nameof(settings));
            ServerType = settings.ServerType ?? "";
            provider = ChooseProvider();
            var connection = provider.CreateConnection();
            connection.ConnectionString = ConnectionString(settings);
            connection.Open();
            CurrentConnection = connection;
            if (closeConnection)
                connection.Close();
        }

        /// <summary>Connects with DbSettings; false when it can't.</summary>
        public virtual bool OpenDataConnection(bool closeConnection = false)
        {
            try
            {
                OpenSQLConnection(DbSettings, closeConnection);
                return true;
            }
            catch (Exception ex)
            {
                if (LogErrors) Log?.LogEvent("Connection error: " + ex.Message);
                return false;
            }
        }

        /// <summary>Connects with DbSettings; a failure goes to the log (shown when ShowErrors) and gives false.</summary>
        public bool OpenDataConnectionWithOracle(LogUtil log, bool closeConnection)
        {
            Log = log;
            try
            {
                OpenSQLConnection(DbSettings, closeConnection);
                return true;
            }
            catch (Exception ex)
            {
                if (ShowErrors)
                    log?.ErrorMessage(ex);
                else if (LogErrors)
                    log?.LogEvent("Connection error: " + ex.Message);
                return false;
            }
        }

        public void CloseSQLConnection()
        {
            if (CurrentConnection == null)
                return;
            CurrentConnection.Dispose();
            CurrentConnection = null;
        }

        public void CloseConnection() => CloseSQLConnection();

        /// <summary>
        /// Runs the statement and returns the rows it touched. An SQL error is logged when
        /// logError (and LogErrors) and thrown (or -1 without ThrowExceptions).
        /// </summary>
        public int ExecuteCommand(string sql, bool logError)
        {
            try
            {
                return WithOpenConnection(() =>
                {
                    using (var command = CurrentConnection.CreateCommand())
                    {
                        command.CommandText = sql;
                        return command.ExecuteNonQuery();
                    }
                });
            }
            catch (Exception ex)
            {
                if (logError && LogErrors) Log?.LogEvent("SQL error: " + ex.Message + " in: " + sql);
                if (ThrowExceptions) throw;
                return -1;
            }
        }

        /// <summary>The rows of the query (null on an error without ThrowExceptions).</summary>
        public DataTable GetData(string sql)
        {
            try
            {
                return WithOpenConnection(() =>
                {
                    using (var command = CurrentConnection.CreateCommand())
                    using (var adapter = provider.CreateDataAdapter())
                    {
                        command.CommandText = sql;
                        adapter.SelectCommand = command;
                        var table = new DataTable();
                        adapter.Fill(table);
                        return table;
                    }
                });
            }
            catch (Exception ex)
            {
                if (LogErrors) Log?.LogEvent("SQL error: " + ex.Message + " in: " + sql);
                if (ThrowExceptions) throw;
                return null;
            }
        }

        private T WithOpenConnection<T>(Func<T> work)
        {
            if (CurrentConnection == null)
                OpenSQLConnection(DbSettings);
            if (CurrentConnection.State == ConnectionState.Open)
                return work();
            CurrentConnection.Open();
            try
            {
                return work();
            }
            finally
            {
                CurrentConnection.Close();
            }
        }

        private DbProviderFactory ChooseProvider()
        {
            if (IsSqlServer) return SqlClientFactory.Instance;
            if (IsMySql) return MySqlConnectorFactory.Instance;
            return OdbcFactory.Instance;
        }

        private string ConnectionString(DatabaseSettings s)
        {
            DbConnectionStringBuilder b;
            if (IsSqlServer)
            {
                var sql = new SqlConnectionStringBuilder { DataSource = string.IsNullOrEmpty(s.Port) ? s.DSN : s.DSN + "," + s.Port };
                if (!string.IsNullOrEmpty(s.Database)) sql.InitialCatalog = s.Database;
                if (string.IsNullOrEmpty(s.Username))
                    sql.IntegratedSecurity = true;
                else
                {
                    sql.UserID = s.Username;
                    sql.Password = s.Password;
                }
                b = sql;
            }
            else if (IsMySql)
            {
                var my = new MySqlConnectionStringBuilder { Server = s.DSN, UserID = s.Username, Password = s.Password, Database = s.Database };
                if (uint.TryParse(s.Port, out var port)) my.Port = port;
                b = my;
            }
            else
            {
                var odbc = new OdbcConnectionStringBuilder { Dsn = s.DSN };
                if (!string.IsNullOrEmpty(s.Username)) odbc["Uid"] = s.Username;
                if (!string.IsNullOrEmpty(s.Password)) odbc["Pwd"] = s.Password;
                if (!string.IsNullOrEmpty(s.Database)) odbc["Database"] = s.Database;
                b = odbc;
            }
            return b.ConnectionString;
        }
    }
}
