/*
 * Holds the connection settings of one product database and turns them into a connection string
 * and an unopened connection, using the MySQL client when the engine is MySQL and the SQL Server
 * client for any other engine. The record is read from settings, and the schema lookups in
 * DbSchema search its TablesSchema list.
 */
using System;
using System.Collections.Generic;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data.Database.Objects
{
    // Connection record of one product database (ServersSettings[..].DatabaseInformationRecord in appsettings.json).
    public class DatabaseInformationRecord
    {
        public Guid ID { get; set; }
        public DbEngine DbEngine { get; set; }
        public string DatabaseServer { get; set; }
        public string DatabaseName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
        public string Port { get; set; }
        public bool Local { get; set; }
        /// <summary>
        /// Starts as an empty list, so a record with no table entries still works: DbSchema then
        /// finds no match and falls back to "dbo" for every table.
        /// </summary>
        public List<TableSchema> TablesSchema { get; set; } = new List<TableSchema>();
    }

    public class TableSchema
    {
        public string TableName { get; set; }
        public string Schema { get; set; }
    }

    public static class DatabaseInformationRecordExtensions
    {
        public static string ConnectionString(this DatabaseInformationRecord record)
        {
            // A null record gives a null string rather than an exception.
            if (record == null) return null;
            // For MySQL an empty or null Port falls back to 3306, so Port "" yields
            // "Server=db1;Port=3306;..." when DatabaseServer is "db1".
            if (record.DbEngine == DbEngine.MySQL)
                return $"Server={record.DatabaseServer};Port={(string.IsNullOrEmpty(record.Port) ? "3306" : record.Port)};Database={record.DatabaseName};Uid={record.Username};Pwd={record.Password};";

            // SQL Server takes the port after a comma in the server name, e.g. server "db1" with
            // port "1450" becomes "db1,1450". An empty port leaves the server name as it is.
            var server = !string.IsNullOrEmpty(record.Port) ? $"{record.DatabaseServer},{record.Port}" : record.DatabaseServer;
            // With integrated security the user name and password are left out. Both SQL Server
            // forms set TrustServerCertificate=True.
            return record.IntegratedSecurity
                ? $"Server={server};Database={record.DatabaseName};Integrated Security=True;TrustServerCertificate=True;"
                : $"Server={server};Database={record.DatabaseName};User Id={record.Username};Password={record.Password};TrustServerCertificate=True;";
        }

        /// <summary>A connection (not yet open) through the client of the record's engine.</summary>
        public static System.Data.Common.DbConnection Connection(this DatabaseInformationRecord record) =>
            record.DbEngine == DbEngine.MySQL
                ? new MySql.Data.MySqlClient.MySqlConnection(record.ConnectionString())
                : new Microsoft.Data.SqlClient.SqlConnection(record.ConnectionString());
    }
}
