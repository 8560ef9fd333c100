/*
 * Copies the tables of a DataSet into a SQL Server database or, through ODBC, a MySQL one.
 * OpenDbConnectionAsync sets CurrentConnection, which every other database call uses, so it must
 * run first. PrepareTablesForExportingAsync then gives each row a fresh primary key above the
 * database's current maximum and rewrites matching foreign keys in child tables.
 * ExportingTablesAsync inserts the tables in the given order with batched, parameterized multi-row
 * INSERTs and reports progress as batches finish. CloseConnection ends the session.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SolneVio.Services
{
    public class ExportData
    {
        /// <summary>
        /// The runtime type of this connection also decides identifier quoting, parameter style and
        /// whether the identity check runs.
        /// </summary>
        public DbConnection CurrentConnection { get; set; }
        public DatabaseInfo DatabaseInformation { get; set; }

        public ExportData(DatabaseInfo databaseInfo)
        {
            DatabaseInformation = databaseInfo;
        }


        /// <summary>
        /// opens the database connection
        /// </summary>
        public async Task OpenDbConnectionAsync()
        {
            string connectionString = "";
            switch (DatabaseInformation.EngineType)
            {
                case DbEngine.MSSQL:
                    // The database part is left out when the name is empty, and credentials appear
                    // only without integrated security. For example, server "s", database "d" and
                    // integrated security give "server=s;database=d;Integrated
                    // Security=True;MultipleActiveResultSets=True".
                    connectionString = "server=" + DatabaseInformation.DatabaseServer + ";" + (String.IsNullOrEmpty(DatabaseInformation.DatabaseName) ? "" : "database=" + DatabaseInformation.DatabaseName + ";") + (!DatabaseInformation.IntegratedSecurity ? ("User Id=" + DatabaseInformation.UserId + ";password=" + DatabaseInformation.Password + ";") : "") + string.Format("Integrated Security={0};MultipleActiveResultSets=True", DatabaseInformation.IntegratedSecurity);
                    CurrentConnection = new SqlConnection(connectionString);
                    break;
                case DbEngine.MYSQL:
                    // Only the DSN is used here; the server, database name and credentials are
                    // ignored.
                    connectionString = "DSN=" + DatabaseInformation.DatabaseDSN;
                    CurrentConnection = new OdbcConnection(connectionString);
                    break;
                default:
                    throw new Exception("Unknown type of database connection!!!");
            }

            await CurrentConnection.OpenAsync();

            // A connection that is still closed after opening is turned into an exception.
            if (CurrentConnection.State == ConnectionState.Closed)
                throw new Exception("The Connection to the Server could not be established.");

        }


        /// <summary>
        /// closes the database connection 
        /// </summary>
        public void CloseConnection()
        {
            // The null checks make this do nothing when no connection was ever opened.
            CurrentConnection?.Close();
            CurrentConnection?.Dispose();
        }


        /// <summary>
        /// exporting given tables to the current connection name
        /// </summary>
        /// <param name="importedTables">imported tables from excel sheet</param>
        /// <param name="orderedTables">tables that has been ordered by the dependency</param>
        /// <returns>list of tables that hadn't been exported</returns>
        public async Task<List<string>> ExportingTablesAsync( DataSet importedTables, List<TableStructure> orderedTables, Action<string, int> ReportProgress)
        {
            List<string> tablesFailedToExport = new List<string>();

            // The total counts only tables that exist in the DataSet and is the denominator for
            // the percentage.
            int totalRows = orderedTables
            .Select(t => importedTables.Tables[t.TableName])
            .Where(dt => dt != null)
            .Sum(dt => dt.Rows.Count);

            int insertedRows = 0;


            for (int i = 0; i < orderedTables.Count; i++)
            {
                var table = orderedTables[i];
                var importedTable = importedTables.Tables[table.TableName];

                // Structures with no matching DataTable are skipped without being added to the
                // failed list.
                if (importedTable != null)
                {
                    var result = await ExecuteInsertAsync(importedTable, table.columnStructures, insertedCount =>
                    {
                        // The callback receives each batch's count, and the running total is kept
                        // with Interlocked.Add. For example, 250 of 1000 rows gives 25 percent;
                        // with no rows at all the percentage is 100.
                        int current = Interlocked.Add(ref insertedRows, insertedCount);
                        int percent = totalRows == 0 ? 100 : (int)(((double)current / totalRows) * 100);

                        ReportProgress.Invoke($"Exporting rows... ({current}/{totalRows})", percent);
                    });

                    // A table counts as failed when fewer or more rows were affected than it
                    // holds; exceptions propagate instead of being listed.
                    if (!result)
                    {
                        tablesFailedToExport.Add(table.TableName);
                    }
                }
            }

            return tablesFailedToExport;
        }


        /// <summary>
        /// get the maximum primary key (id) of a table in the database
        /// </summary>
        /// <param name="table">table to check</param>
        /// <returns></returns>
        private async Task<long> GetMaxIdAsync(DataTable table, string pk)
        {
            long maxId = 0;

            using (var command = CurrentConnection.CreateCommand())
            {
                command.CommandText = $"SELECT MAX({QuoteIdentifier(pk)}) FROM {QuoteIdentifier(table.TableName)}";
                using (var reader = await command.ExecuteReaderAsync())
                {
                    // An empty table or NULL maximum leaves 0; a non-numeric maximum fails
                    // TryParse and also yields 0, so new keys start at 1.
                    if (await reader.ReadAsync() && !await reader.IsDBNullAsync(0))
                    {
                        long.TryParse(reader[0]?.ToString(), out maxId);
                    }
                }
            }
            return maxId;
        }


        /// <summary>
        /// quotes a table or column name for the current connection
        /// </summary>
        private string QuoteIdentifier(string name)
        {
            // The ODBC builder asks the connection for its quote character; otherwise SQL Server
            // brackets are used, so Order becomes [Order].
            if (CurrentConnection is OdbcConnection odbcConnection)
                return new OdbcCommandBuilder().QuoteIdentifier(name, odbcConnection);
            return new SqlCommandBuilder().QuoteIdentifier(name);
        }


        /// <summary>
        /// Get all the column name of a table, just to generate the insert command.
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private async Task<List<string>> GetTableColumnNamesAsync(string tableName)
        {
            var columnNames = new List<string>();
            using (var cmd = CurrentConnection.CreateCommand())
            {
                // On SQL Server only columns of tables in the dbo schema are found. For any other table every
                // column is removed and the insert cannot be built.
                cmd.CommandText = CurrentConnection is OdbcConnection
                    ? "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = ? AND TABLE_SCHEMA = DATABASE()"
                    : @"SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tableName AND TABLE_SCHEMA = 'dbo'";
                // SQL Server binds this by name; ODBC ignores the name and binds it to the single
                // "?" by position.
                var param = cmd.CreateParameter();
                param.ParameterName = "@tableName";
                param.Value = tableName;
                cmd.Parameters.Add(param);

                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    while (await reader.ReadAsync())
                    {
                        columnNames.Add(reader.GetString(0));
                    }
                }
                return columnNames;
            }
        }


        /// <summary>
        /// prepares the datatalbes to be exported
        /// 
        /// </summary>
        /// <param name="dataSet"></param>
        /// <param name="tablesStructure"></param>
        /// <returns></returns>
        public async Task<bool> PrepareTablesForExportingAsync(DataSet dataSet, List<TableStructure> tablesStructure)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                // A missing ID column is added as a text column and filled with 1, 2, 3… in row
                // order.
                if (!table.Columns.Contains("ID"))
                {
                    table.Columns.Add("ID");
                    int curID = 1;
                    foreach (DataRow row in table.Rows)
                    {
                        row["ID"] = curID++;
                    }
                }
            }


            // Collect update changes here to apply after parallel phase
            ConcurrentQueue<(DataRow row, string columnName, object newValue)> allChanges = new ConcurrentQueue<(DataRow, string, object)>();

            // One task runs per table structure, all sharing CurrentConnection for their
            // maximum-key queries; the SQL Server string enables MultipleActiveResultSets.
            await Task.WhenAll(tablesStructure.Select(async table =>
            {
                try
                {


                    // Only relations where this table is the primary side are kept; their
                    // secondary tables hold the foreign keys to rewrite.
                    var secondaryRelationTables = table.Relations?.Where(p => p.PrimaryTable.TableName == table.TableName)?.ToList()
                        ?? new List<TableRelation>();

                    var dataTable = dataSet.Tables[table.TableName];
                    if (dataTable == null) return;

                    string pkCol = table.PrimaryKey?.Name;
                    // Tables without a named key, or whose DataTable lacks that column, keep their
                    // keys unchanged.
                    if (string.IsNullOrEmpty(pkCol) || !dataTable.Columns.Contains(pkCol)) return;

                    // Get max ID asynchronously once for this table
                    long maxId = await GetMaxIdAsync(dataTable, pkCol);

                    var localChanges = new List<(DataRow row, string columnName, object newValue)>();

                    foreach (DataRow row in dataTable.Rows)
                    {
                        var pkObj = pkCol != null ? row[pkCol] : null;
                        // Rows whose key is not integer text keep their key, and their child rows
                        // are not touched.
                        if (pkObj != null && long.TryParse(pkObj.ToString(), out long oldPk))
                        {
                            // New keys continue from the database maximum: with a maximum of 40
                            // and three rows, the rows get 41, 42 and 43.
                            long newPk = Interlocked.Increment(ref maxId);
                            localChanges.Add((row, pkCol, newPk));

                            foreach (var relation in secondaryRelationTables)
                            {
                                // Only relations on this exact key column are followed.
                                if (relation.PK.Name != pkCol) continue;

                                var relTable = dataSet.Tables[relation.SecondaryTable.TableName];
                                if (relTable == null) continue;

                                // Child rows are matched by the old key as text, for example FK =
                                // '7', and their foreign key receives the same new value as the
                                // parent.
                                foreach (var childRow in relTable.Select($"{relation.FK.Name} = '{oldPk}'"))
                                    localChanges.Add((childRow, relation.FK.Name, newPk));
                            }
                        }
                    }

                    // Writes are deferred until every task ends, so all lookups by old key run
                    // against unchanged data and the DataTables are only read during the parallel
                    // phase.
                    foreach (var change in localChanges)
                        allChanges.Enqueue(change);
                }
                catch (Exception)
                {

                    throw;
                }
            }));

            // Apply changes safely from the queue
            while (allChanges.TryDequeue(out var change))
            {
                // Changes are applied on one thread; where two changes hit the same cell, the one
                // dequeued last stays.
                change.row[change.columnName] = change.newValue;
            }

            // The result is true whenever this method returns; failures surface as exceptions.
            return true;
        }



        /// <summary>
        /// Execute the prepared statement (insert)
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private async Task<bool> ExecuteInsertAsync(DataTable table, List<ColumnStructure> columns, Action<int> ReportInserted = null)
        {
            // An empty table counts as success without touching the database.
            if (table.Rows.Count == 0) return true;
            string fullyQualifiedName = table.TableName;

            try
            {



                // On ODBC the lookup uses the current database; the column comparison below
                // ignores case.
                var actualDbColumns = await GetTableColumnNamesAsync(fullyQualifiedName);
                var actualDbColumnSet = new HashSet<string>(actualDbColumns, StringComparer.InvariantCultureIgnoreCase);

                var missingCols = table.Columns.Cast<DataColumn>()
                                              .Where(dc => !actualDbColumnSet.Contains(dc.ColumnName))
                                              .ToList();
                // Columns unknown to the database table are removed from the caller's DataTable
                // itself; if the lookup finds nothing, every column goes.
                foreach (var col in missingCols)
                {
                    table.Columns.Remove(col);
                }

                var colsToChange = new List<ColumnStructure>();

                foreach (DataColumn col in table.Columns)
                {
                    var colStructure = columns.FirstOrDefault(c => c.Name.Equals(col.ColumnName, StringComparison.InvariantCultureIgnoreCase));
                    if (colStructure == null)
                        continue;
                    // Only string, date-time or nullable columns are kept, and of these only
                    // date-time ones change values below.
                    if (colStructure.SqlType is SQLStringType || colStructure.SqlType is SQLDateTimeType || colStructure.Nullable)
                        colsToChange.Add(colStructure);
                }




                string quotedTableName = QuoteIdentifier(fullyQualifiedName);

                bool hasIdentity = false;
                if (!(CurrentConnection is OdbcConnection))
                {
                    using (var commandCheck = CurrentConnection.CreateCommand())
                    {
                        // OBJECTPROPERTY returns 1 when the table has an identity column and NULL
                        // when the name is not found, which leaves hasIdentity false.
                        commandCheck.CommandText = "SELECT OBJECTPROPERTY(OBJECT_ID(@name), 'TableHasIdentity')";
                        var nameParam = commandCheck.CreateParameter();
                        nameParam.ParameterName = "@name";
                        nameParam.Value = quotedTableName;
                        commandCheck.Parameters.Add(nameParam);
                        var hasIdentityResult = await commandCheck.ExecuteScalarAsync();
                        hasIdentity = hasIdentityResult != null && hasIdentityResult != DBNull.Value && Convert.ToInt32(hasIdentityResult) == 1;
                    }
                }
                if (hasIdentity)
                {
                    using (var commandOn = CurrentConnection.CreateCommand())
                    {
                        // Enabling identity insert lets the explicit keys assigned during
                        // preparation be written; it is switched off after the last batch.
                        commandOn.CommandText = "SET IDENTITY_INSERT " + quotedTableName + " ON";
                        await commandOn.ExecuteNonQueryAsync();
                    }
                }

                int totalInserted = 0;

                var dataColumns = table.Columns.Cast<DataColumn>().ToList();
                var columnStructures = dataColumns
                    .Select(dc => colsToChange.FirstOrDefault(c => c.Name.Equals(dc.ColumnName, StringComparison.InvariantCultureIgnoreCase)))
                    .ToArray();
                // The batch size keeps each command at about 2000 parameters or fewer when there
                // are no more than 2000 columns. For example, 10 columns give 200 rows, 1 column
                // is capped at 1000, and more than 2000 columns fall back to 1.
                int batchSize = Math.Max(1, Math.Min(1000, 2000 / Math.Max(1, dataColumns.Count)));
                // ODBC binds "?" placeholders in the order parameters are added, while SQL Server
                // uses the names @p0, @p1 and so on.
                bool positionalParameters = CurrentConnection is OdbcConnection;
                string insertHeader = "INSERT INTO " + quotedTableName + " (" + string.Join(",", dataColumns.Select(c => QuoteIdentifier(c.ColumnName))) + ")";

                for (int start = 0; start < table.Rows.Count; start += batchSize)
                {
                    int end = Math.Min(start + batchSize, table.Rows.Count);
                    using (var command = CurrentConnection.CreateCommand())
                    {
                        var sb = new StringBuilder();
                        sb.AppendLine(insertHeader);
                        sb.AppendLine("VALUES");
                        int paramIndex = 0;

                        for (int i = start; i < end; i++)
                        {
                            DataRow row = table.Rows[i];
                            var placeholders = new List<string>();

                            for (int c = 0; c < dataColumns.Count; c++)
                            {
                                object value = row[dataColumns[c]];

                                // Null, DBNull and empty text all become database NULL.
                                if (value == null || value == DBNull.Value || string.IsNullOrEmpty(value.ToString()))
                                {
                                    value = DBNull.Value;
                                }
                                else if (columnStructures[c]?.SqlType is SQLDateTimeType dt && DateTime.TryParse(value.ToString(), out DateTime parsedDate))
                                {
                                    // Date-time values are reformatted through the column type;
                                    // text that does not parse as a date is passed through
                                    // unchanged.
                                    value = dt.FormateInput(parsedDate);
                                }

                                var param = command.CreateParameter();
                                // The parameter index runs across the whole batch, so 3 columns
                                // and 2 rows give @p0 through @p5.
                                param.ParameterName = "@p" + paramIndex++;
                                param.Value = value;
                                command.Parameters.Add(param);
                                placeholders.Add(positionalParameters ? "?" : param.ParameterName);
                            }

                            sb.Append("(").Append(string.Join(",", placeholders)).Append(")");
                            // A comma separates row tuples, with none after the last one.
                            if (i < end - 1) sb.AppendLine(",");
                        }

                        command.CommandText = sb.ToString();
                        int inserted = await command.ExecuteNonQueryAsync();
                        totalInserted += inserted;

                        ReportInserted?.Invoke(inserted);
                    }
                }
                if (hasIdentity)
                {
                    using (var commandOff = CurrentConnection.CreateCommand())
                    {
                        commandOff.CommandText = "SET IDENTITY_INSERT " + quotedTableName + " OFF";
                        await commandOff.ExecuteNonQueryAsync();
                    }
                }


                // Success means the affected-row counts from every batch add up exactly to the
                // table's row count.
                return totalInserted == table.Rows.Count;
            }
            catch
            {
                throw;
            }
        }
    }
}
