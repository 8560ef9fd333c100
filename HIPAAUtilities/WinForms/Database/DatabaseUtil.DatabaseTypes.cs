using System.Collections.Generic;
using System.Linq;

namespace HIPAAUtilities.Database
{
    public partial class DatabaseUtil
    {
        /// <summary>The server types the setup windows offer, by key; the names are what the settings store under Type.</summary>
        public Dictionary<string, string> DatabaseTypes { get; } = new Dictionary<string, string> {
            { "MSSQLServer", "SQL Server" },
            { "MSSQLServerI", "SQL Server (Integrated Security)" },
            { "MySQL", "MySQL" },
            { "ODBC", "ODBC" },
            { "ODBC_Oracle", "ODBC Oracle" },
            { "Oracle", "Oracle" },
            { "DB2", "DB2" }
        };

        /// <summary>The names for a type list; Oracle and DB2 only where they are supported.</summary>
        public object[] GetDatabaseTypes() => DatabaseTypes
            .Where(t => (DatabaseSettings.OracleIsSupported || !t.Value.Contains("Oracle")) && (DatabaseSettings.Db2IsSupported || t.Key != "DB2"))
            .Select(t => (object)t.Value).ToArray();

        /// <summary>Runs an INSERT that returns its new key (e.g. SQL Server's OUTPUT INSERTED.Id) and gives that key.</summary>
        public object ExecuteCommandWithLastInsertId(string sql)
        {
            using (var command = CurrentConnection.CreateCommand()) {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }
    }
}
