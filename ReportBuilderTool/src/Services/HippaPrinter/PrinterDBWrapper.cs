/*
 * Chooses the header and detail table names for a product and opens an ADO.NET connection through
 * the MySQL or SQL Server client factory. OpenConnection only returns the opened connection; the
 * caller stores it in CurrentConnection, which CloseConnection later closes and clears.
 */
using System.Data;
using System.Data.Common;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Services.HippaPrinter
{
    // ADO.NET connection to a product database for reading the records that are printed.
    internal class PrinterDBWrapper
    {
        /// <summary>
        /// Product.ClaimStatus gets the claim-status tables; every other product gets EDI_Claims
        /// and EDI_ClaimDetail.
        /// </summary>
        public PrinterDBWrapper(Product product)
        {
            (HeaderTable, DetailTable) = product == Product.ClaimStatus
                ? ("EDI_ClaimStatusHeader", "EDI_ClaimStatusDetail")
                : ("EDI_Claims", "EDI_ClaimDetail");
        }

        public DbConnection CurrentConnection { get; set; }
        public DbProviderFactory Provider { get; private set; }
        public string HeaderTable { get; }
        public string DetailTable { get; }

        public DbConnection OpenConnection(DbEngine engine, string server, string database, string user, string password, bool integratedSecurity, string port)
        {
            // Any engine other than DbEngine.MySQL uses the SQL Server client, and Provider keeps
            // the factory of the most recent call.
            Provider = engine == DbEngine.MySQL
                ? MySql.Data.MySqlClient.MySqlClientFactory.Instance
                : Microsoft.Data.SqlClient.SqlClientFactory.Instance;
            var connection = Provider.CreateConnection();
            connection.ConnectionString = new DatabaseInformationRecord
            {
                DbEngine = engine, DatabaseServer = server, DatabaseName = database, Username = user,
                Password = password, IntegratedSecurity = integratedSecurity, Port = port
            }.ConnectionString();
            connection.Open();
            return connection;
        }

        public void CloseConnection()
        {
            if (CurrentConnection?.State == ConnectionState.Open)
                CurrentConnection.Close();
            // Cleared even when the connection was not open, so the next user has to open a fresh
            // one.
            CurrentConnection = null;
        }
    }
}
