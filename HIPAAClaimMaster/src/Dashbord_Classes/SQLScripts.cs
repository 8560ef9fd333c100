/*
 * Removes and creates dashboard database objects on SQL Server. SQLDropHelper opens one connection
 * and drops the foreign keys of the given tables. It then orders the tables so that each is
 * dropped after the tables that reference it, and drops each table's remaining keys, its indexes,
 * and the table or view. Last, it drops a fixed function and a fixed set of procedures.
 * SQLViewHelper keeps one connection open from construction until Dispose and issues CREATE OR
 * ALTER VIEW statements that read claim data from one database and helper objects from another.
 * CheckRequiredObjects reports whether three of those helper objects exist.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace HIPAAClaimMaster.Dashbord_Classes
{
    /// <summary>
    /// Every member is static, and every drop runs as its own command with no transaction, so an
    /// exception partway through leaves the objects already dropped gone.
    /// </summary>
    public static class SQLDropHelper
    {
        /// <summary>
        /// Catalog queries match tables by name alone, without a schema. Progress goes to the
        /// console. A cyclic order raises InvalidOperationException from the sort, and any SQL
        /// error propagates to the caller once the using block has closed the connection.
        /// </summary>
        public static void DropTablesAndConstraints(List<string> tables, HIPAAUtilities.DatabaseSettings dbsettings)
        {
            using (var connection = new SqlConnection(EFIdentityPasswordHashHelper.BuildConnectionString(dbsettings)))
            {
                connection.Open();

                // Foreign keys on listed tables are dropped first, so that a key referencing its own
                // table or a pair of tables referencing each other cannot form a cycle in the order.
                foreach (var tableName in tables)
                {
                    // Only keys whose parent is this table are removed; keys in unlisted tables
                    // that reference it stay in place.
                    DropForeignKeys(connection, tableName);
                }

                // Build dependency graph
                var dependencyGraph = BuildDependencyGraph(connection, tables);

                // Topologically sort the tables
                var sortedTables = TopologicalSortTables(tables, dependencyGraph);

                // Drop tables in the correct order
                foreach (var tableName in sortedTables)
                {
                    // For a table whose keys the first pass already removed, the query finds no
                    // rows and this call does nothing.
                    DropForeignKeys(connection, tableName);
                    DropIndexes(connection, tableName);
                    DropTableOrView(connection, tableName);
                }

                // The function and procedures are dropped by fixed names, whatever tables were
                // passed in.
                DropFunction(connection);
                DropProcedures(connection);
            }
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles each closing bracket so it reads as one
        /// identifier: a]b becomes [a]]b], and null becomes [].
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Maps each referenced table to the tables whose foreign keys point at it; if Orders has a
        /// key to Customers, the entry is Customers -&gt; [Orders]. The query reads every foreign
        /// key in the database, so tables outside the list can appear as keys with empty lists.
        /// </summary>
        private static Dictionary<string, List<string>> BuildDependencyGraph(SqlConnection connection, List<string> tables)
        {
            var dependencyGraph = new Dictionary<string, List<string>>();

            // Query the database for foreign key relationships
            string dependencyQuery = @"
        SELECT 
            fk.name AS ForeignKeyName,
            parent.name AS ParentTableName,
            referenced.name AS ReferencedTableName
        FROM 
            sys.foreign_keys fk
        JOIN 
            sys.tables parent ON fk.parent_object_id = parent.object_id
        JOIN 
            sys.tables referenced ON fk.referenced_object_id = referenced.object_id";

            using (var command = new SqlCommand(dependencyQuery, connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string parentTable = reader["ParentTableName"].ToString();
                    string referencedTable = reader["ReferencedTableName"].ToString();

                    // Ensure the referenced table is initialized in the dependency graph
                    if (!dependencyGraph.ContainsKey(referencedTable))
                    {
                        // The key is added even when the edge below is skipped; an empty list only
                        // means no listed table depends on it.
                        dependencyGraph[referencedTable] = new List<string>();
                    }

                    // Add the parent table as a dependent of the referenced table
                    if (tables.Contains(parentTable) && tables.Contains(referencedTable))
                    {
                        // An edge is kept only when both ends are in the list, so keys from or to
                        // other tables never affect the order.
                        dependencyGraph[referencedTable].Add(parentTable);
                    }
                }
            }

            return dependencyGraph;
        }

        /// <summary>
        /// Walks the listed tables in their given order with a depth-first search and appends each
        /// table only after all its dependents, so Customers -&gt; [Orders] yields Orders, then
        /// Customers. visited keeps a table from being listed twice even if the input repeats it;
        /// an empty input returns an empty list.
        /// </summary>
        private static List<string> TopologicalSortTables(List<string> tables, Dictionary<string, List<string>> dependencyGraph)
        {
            var sortedTables = new List<string>();
            var visited = new HashSet<string>();
            var visiting = new HashSet<string>();

            foreach (var table in tables)
            {
                if (!visited.Contains(table))
                {
                    TopologicalSortUtil(table, dependencyGraph, visited, visiting, sortedTables);
                }
            }

            return sortedTables;
        }

        private static void TopologicalSortUtil(string table, Dictionary<string, List<string>> dependencyGraph, HashSet<string> visited, HashSet<string> visiting, List<string> sortedTables)
        {
            // Reaching a table that is still on the current search path means the graph has a
            // cycle, such as A -> [B] with B -> [A]; the sort stops with an exception instead of
            // recursing forever.
            if (visiting.Contains(table))
            {
                throw new InvalidOperationException("Cyclic dependency detected.");
            }

            if (!visited.Contains(table))
            {
                visiting.Add(table);

                // A table with no entry in the graph has no dependents and is appended at once.
                if (dependencyGraph.ContainsKey(table))
                {
                    foreach (var dependent in dependencyGraph[table])
                    {
                        TopologicalSortUtil(dependent, dependencyGraph, visited, visiting, sortedTables);
                    }
                }

                // Marking the table visited and appending it only after every dependent returns is
                // what puts dependents ahead of the table they reference.
                visiting.Remove(table);
                visited.Add(table);
                sortedTables.Add(table);
            }
        }

        /// <summary>
        /// Names are collected and the reader closed before any ALTER runs because, without
        /// multiple active result sets, a connection cannot execute another command while a reader
        /// is open.
        /// </summary>
        private static void DropForeignKeys(SqlConnection connection, string tableName)
        {
            var fkQuery = @"
        SELECT f.name AS ForeignKey
        FROM sys.foreign_keys f
        INNER JOIN sys.tables t ON f.parent_object_id = t.object_id
        WHERE t.name = @tableName";

            var fkNames = new List<string>();

            using (var command = new SqlCommand(fkQuery, connection))
            {
                // The name is bound as a parameter for the catalog lookup. The DROP statements
                // below cannot take identifiers as parameters, so they go through QuoteName
                // instead. Null is sent as an empty string, which matches no table.
                command.Parameters.AddWithValue("@tableName", tableName ?? string.Empty);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        fkNames.Add(reader["ForeignKey"].ToString());
                    }
                }
            }

            foreach (var fkName in fkNames)
            {
                string dropQuery = $"ALTER TABLE {QuoteName(tableName)} DROP CONSTRAINT {QuoteName(fkName)}";
                using (var dropCommand = new SqlCommand(dropQuery, connection))
                {
                    dropCommand.ExecuteNonQuery();
                    Console.WriteLine($"Dropped foreign key {fkName} on {tableName}");
                }
            }
        }

        /// <summary>
        /// Primary key and unique constraint indexes are excluded because DROP INDEX cannot remove
        /// them; they go with the table itself.
        /// </summary>
        private static void DropIndexes(SqlConnection connection, string tableName)
        {
            // A heap appears in sys.indexes as a row without a name, so it is filtered out along
            // with the key and unique-constraint indexes.
            var indexQuery = @"
        SELECT i.name AS IndexName
        FROM sys.indexes i
        INNER JOIN sys.tables t ON i.object_id = t.object_id
        WHERE t.name = @tableName AND i.type_desc != 'HEAP' AND i.is_primary_key = 0 AND i.is_unique_constraint = 0";

            var indexNames = new List<string>();

            using (var command = new SqlCommand(indexQuery, connection))
            {
                command.Parameters.AddWithValue("@tableName", tableName ?? string.Empty);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        indexNames.Add(reader["IndexName"].ToString());
                    }
                }
            }

            foreach (var indexName in indexNames)
            {
                string dropQuery = $"DROP INDEX {QuoteName(indexName)} ON {QuoteName(tableName)}";
                using (var dropCommand = new SqlCommand(dropQuery, connection))
                {
                    dropCommand.ExecuteNonQuery();
                    Console.WriteLine($"Dropped index {indexName} on {tableName}");
                }
            }
        }

        /// <summary>
        /// OBJECT_ID with type V tests for a view and with U for a user table, and the view test
        /// comes first. A name that matches neither only writes a console message and raises no
        /// error.
        /// </summary>
        private static void DropTableOrView(SqlConnection connection, string tableName)
        {
            // Check if the object is a view or a table
            string objectType;
            string checkObjectTypeQuery = @"
        SELECT CASE WHEN OBJECT_ID(@tableName, 'V') IS NOT NULL THEN 'VIEW' 
                    WHEN OBJECT_ID(@tableName, 'U') IS NOT NULL THEN 'TABLE' 
                    ELSE NULL 
               END AS ObjectType";

            using (var checkCommand = new SqlCommand(checkObjectTypeQuery, connection))
            {
                checkCommand.Parameters.AddWithValue("@tableName", tableName ?? string.Empty);
                // When neither test matches, the CASE yields NULL and ExecuteScalar returns
                // DBNull, whose ToString gives an empty string, so the else branch below runs.
                objectType = checkCommand.ExecuteScalar()?.ToString();
            }

            if (objectType == "VIEW")
            {
                string dropViewQuery = $"DROP VIEW IF EXISTS {QuoteName(tableName)}";

                using (var dropCommand = new SqlCommand(dropViewQuery, connection))
                {
                    dropCommand.ExecuteNonQuery();
                    Console.WriteLine($"Dropped view {tableName}");
                }
            }
            else if (objectType == "TABLE")
            {
                string dropTableQuery = $"DROP TABLE IF EXISTS {QuoteName(tableName)}";

                using (var dropCommand = new SqlCommand(dropTableQuery, connection))
                {
                    dropCommand.ExecuteNonQuery();
                    Console.WriteLine($"Dropped table {tableName}");
                }
            }
            else
            {
                Console.WriteLine($"No table or view found with the name {tableName}");
            }
        }
        /// <summary>
        /// Each statement is guarded with OBJECT_ID on type P, so a missing procedure causes no
        /// error; the console line is written whether or not the procedure was there.
        /// </summary>
        private static void DropProcedures(SqlConnection connection)
        {
            var procedures = new List<string>
    {
        "Ins_ClaimDiagCodesConcat",
        "Ins_ClaimProcCodesConcat",
        "Ins_ClaimRevCodesConcat",
        "Ins_ClaimTrackerTable",
        "Ins_ProvidersTable"
    };

            foreach (var proc in procedures)
            {
                // The names come unquoted from the fixed list above, so they resolve in the
                // connection's current database and default schema.
                string dropQuery = $"IF OBJECT_ID('{proc}', 'P') IS NOT NULL DROP PROCEDURE {proc}";
                using (var dropCommand = new SqlCommand(dropQuery, connection))
                {
                    dropCommand.ExecuteNonQuery();
                    Console.WriteLine($"Dropped procedure {proc}");
                }
            }
        }

        private static void DropFunction(SqlConnection connection)
        {
            string funcName = "fun_RemoveCodeDelimiters";
            // The guard checks type FN, a scalar function, so an object with this name of any
            // other type is left in place and the statement does nothing.
            string dropQuery = $"IF OBJECT_ID('{funcName}', 'FN') IS NOT NULL DROP FUNCTION {funcName}";
            using (var dropCommand = new SqlCommand(dropQuery, connection))
            {
                dropCommand.ExecuteNonQuery();
                Console.WriteLine($"Dropped function {funcName}");
            }
        }
    }

    /// <summary>
    /// Holds one connection, opened in the constructor, that every method uses until Dispose;
    /// callers must dispose the helper, for example with a using block. Database and schema names
    /// are spliced into the SQL text exactly as given, so they must already be valid identifiers,
    /// bracketed or not, like the [dbo] defaults.
    /// </summary>
    public class SQLViewHelper : IDisposable
    {
        private readonly SqlConnection _connection;
        public string reportBuilderDbName { get; }
        public string cmDbName { get; }
        public string cmClaimDetailsSchema { get; }
        public string cmSchema { get; }

        /// <summary>
        /// The connection is opened here, so a bad setting fails at construction, before any view
        /// is created.
        /// </summary>
        public SQLViewHelper(HIPAAUtilities.DatabaseSettings dbsettings, string DashboardDBName, string CMDBName , string CMSchema = "[dbo]", string CmClaimDetailsSchema = "[dbo]")
        {
            _connection = new SqlConnection(EFIdentityPasswordHashHelper.BuildConnectionString(dbsettings));
            _connection.Open();
            reportBuilderDbName = DashboardDBName;
            cmDbName = CMDBName;
            cmClaimDetailsSchema = CmClaimDetailsSchema;
            cmSchema = CMSchema;
        }
        /// <summary>
        /// Each Create method runs CREATE OR ALTER, so calling it again replaces the view instead
        /// of failing. Any error is shown in a message box and not rethrown, so the caller
        /// continues, and no console line is written for that view.
        /// </summary>
        public void CreateProcedureCodeAmountStatisticsViewCM()
        {
            try
            {
                // Statistics use the per-unit amount: Amount 100 with Quantity 4 counts as 25, and
                // Quantity 0 is treated as 1, so that line counts as 100. Only lines with
                // qualifier HC or AD are included, and STDEV yields NULL for a code that has a
                // single line.
                string procedureCodeSQL =
                $@"CREATE OR ALTER  VIEW [dbo].[ProcedureCodeAmountStatistics_CM]
AS
SELECT t1.ProcedureCode AS Code
	,CONVERT(DECIMAL(15, 3), AVG(CONVERT(DECIMAL(15, 3), t1.Amount))) AS AmountAVG
	,MIN(CONVERT(DECIMAL(15, 3), t1.Amount)) AS AmountMIN
	,MAX(CONVERT(DECIMAL(15, 3), t1.Amount)) AS AmountMAX
	,CONVERT(DECIMAL(15, 3), STDEV(CONVERT(DECIMAL(15, 3), t1.Amount))) AS AmountSTDEV
	,COUNT(*) as Count
FROM (
		SELECT ProcedureCode
			,(
			cd.Amount / (
				CASE 
					WHEN cd.Quantity = 0
						THEN 1
					ELSE cd.Quantity
					END
				)
			) AS Amount
		FROM {cmDbName}.{cmClaimDetailsSchema}.[EDI_ClaimDetail] AS cd
		WHERE ProcedureQual = 'HC' OR ProcedureQual = 'AD'
	) AS t1
GROUP BY t1.ProcedureCode";
                ExecuteSqlCommand(procedureCodeSQL);
                Console.WriteLine("Created view: ProcedureCodeAmountStatistics_CM");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in CreateProcedureCodeAmountStatisticsViewCM: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        public void CreateRevenueCodeAmountStatisticsViewCM()
        {
            try
            {
                // Same per-unit statistics as the procedure-code view but over every detail line,
                // with no qualifier filter; lines with a NULL RevenueCode fall into one group
                // whose Code is NULL.
                string revenueCodeSQL =
$@"CREATE OR ALTER VIEW [dbo].[RevenueCodeAmountStatistics_CM]
AS
SELECT t2.RevenueCode AS Code
	,CONVERT(DECIMAL(15, 3), AVG(CONVERT(DECIMAL(15, 3), t2.Amount))) AS AmountAVG
	,MIN(CONVERT(DECIMAL(15, 3), t2.Amount)) AS AmountMIN
	,MAX(CONVERT(DECIMAL(15, 3), t2.Amount)) AS AmountMAX
	,CONVERT(DECIMAL(15, 3), STDEV(CONVERT(DECIMAL(15, 3), t2.Amount))) AS AmountSTDEV
	,Count(*) AS Count
FROM (
	SELECT t1.RevenueCode
		,(
			t1.Amount / (
				CASE 
					WHEN t1.Quantity = 0
						THEN 1
					ELSE t1.Quantity
					END
				)
			) AS Amount
	FROM (
		SELECT RevenueCode
			,Amount
			,Quantity
		FROM {cmDbName}.{cmClaimDetailsSchema}.[EDI_ClaimDetail] AS cd
		) AS t1
	) AS t2
GROUP BY t2.RevenueCode";
                ExecuteSqlCommand(revenueCodeSQL);
                Console.WriteLine("Created view: RevenueCodeAmountStatistics_CM");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in CreateRevenueCodeAmountStatisticsViewCM: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds one row per claim number from the tracker rows joined to their claim records, so
        /// a claim absent from ClaimsTracker does not appear. The view calls
        /// fun_RemoveCodeDelimiters and reads ClaimsTracker, RelationshipCodeLookup and the three
        /// Claim*Concat tables in the dashboard database. All of these must exist first, and
        /// CheckRequiredObjects tests only the tracker, the lookup and the function.
        /// </summary>
        public void CreateClaimsView()
        {
            try
            {
                string claimsViewSQL =
                $@"CREATE	OR ALTER VIEW [dbo].[ClaimsView]
AS
SELECT t1.ClaimNo
	,t1.Cancelled
	,t1.ClaimFrequency
	,t1.ClaimType
	,t1.TotalChargedAmount
	,t1.SubscriberID
	,t1.SubscriberLast
	,t1.RelationshipCode
	,t1.Relationship
	,t1.PatientFirst AS FirstName
	,t1.PatientLast AS LastName
	,t1.PatientAddress AS Address
	,t1.PatientState AS STATE
	,t1.PatientCity AS City
	,t1.PatientZip AS ZipCode
	,t1.PatientSex AS Gender
	,t1.PatientDOB AS DOB
	,t1.LengthOfStay
	,t1.AgeAtServiceDate
	,t1.ServiceDateFrom
	,t1.ServiceDateTo
	,t1.ConcatProcCodes AS OtherProcedure
	,t1.ConcatDiagCodes AS OtherDiagnosis
	,t1.revCode AS RevenueCodes
	,t1.PrincipalProcedure
	,t1.PrincipalDiagnosis
	,t1.PayerName AS PrimaryPayer
	,t1.BillProvNPI
	,t1.BillProvFirst
	,t1.BillProvLast
	,t1.RendProvNPI
	,t1.RendProvFirst
	,t1.RendProvLast
FROM (
	SELECT ROW_NUMBER() OVER (
			PARTITION BY ct.ClaimNo ORDER BY ct.ClaimNo
			) AS rn_ClaimNo
		,ct.ClaimNo
		,ct.ClaimRecordId
		,ct.Cancelled
		,c.ClaimFrequency
		,c.ClaimType
		,SUM(c.Amount) OVER (PARTITION BY c.ClaimNo) AS TotalChargedAmount
		,c.SubscriberID
		,c.SubscriberLast
		,c.PatientRelationship AS RelationshipCode
		,rs.Description AS Relationship
		,c.PatientFirst
		,c.PatientLast
		,c.PatientAddress
		,c.PatientState
		,c.PatientCity
		,c.PatientZip
		,c.PatientSex
		,c.PatientDOB
		,(
			CASE 
				WHEN ClaimType = 'I'
					OR ClaimType = 'D'
					THEN CASE 
							WHEN c.ServiceDateTo IS NOT NULL
								THEN CASE 
										WHEN c.ServiceDateFrom IS NOT NULL
											THEN CASE 
													WHEN c.ServiceDateFrom = c.ServiceDateTo
														THEN 1
													ELSE DATEDIFF(DAY, c.ServiceDateFrom, c.ServiceDateTo)
													END
										ELSE 0
										END
							ELSE 1
							END
				ELSE CASE 
						WHEN cd.ServiceDateTo IS NOT NULL
							THEN CASE 
									WHEN cd.ServiceDateFrom IS NOT NULL
										THEN CASE 
												WHEN cd.ServiceDateFrom = cd.ServiceDateTo
													THEN 1
												ELSE DATEDIFF(DAY, cd.ServiceDateFrom, cd.ServiceDateTo)
												END
									ELSE 0
									END
						ELSE 1
						END
				END
			) AS LengthOfStay
		,(
			CASE 
				WHEN ClaimType = 'I'
					OR ClaimType = 'D'
					THEN CASE 
							WHEN c.ServiceDateFrom IS NOT NULL
								THEN (
										CASE 
											WHEN PatientDOB IS NOT NULL
												THEN YEAR(c.ServiceDateFrom) - YEAR(c.PatientDOB)
											ELSE 0
											END
										)
							ELSE 0
							END
				ELSE CASE 
						WHEN (cd.ServiceDateFrom) IS NOT NULL
							THEN (
									CASE 
										WHEN PatientDOB IS NOT NULL
											THEN YEAR(cd.ServiceDateFrom) - YEAR(c.PatientDOB)
										ELSE 0
										END
									)
						ELSE 0
						END
				END
			) AS AgeAtServiceDate
		,(
			CASE 
				WHEN c.ClaimType = 'I'
					OR c.ClaimType = 'D'
					THEN c.ServiceDateFrom
				ELSE cd.ServiceDateFrom
				END
			) AS ServiceDateFrom
		,(
			CASE 
				WHEN c.ClaimType = 'I'
					OR c.ClaimType = 'D'
					THEN c.ServiceDateTo
				ELSE cd.ServiceDateTo
				END
			) AS ServiceDateTo
		,pc.ConcatProcCodes
		,dc.ConcatDiagCodes
		,rev.revCode
		,{this.reportBuilderDbName}.dbo.fun_RemoveCodeDelimiters(c.PrincipalProcedure) AS PrincipalProcedure
		,{this.reportBuilderDbName}.dbo.fun_RemoveCodeDelimiters(c.PrincipalDiagnosis) AS PrincipalDiagnosis
		,c.PayerName
		,c.BillProvNPI
		,c.BillProvFirst
		,c.BillProvLast
		,c.RendProvNPI
		,c.RendProvFirst
		,c.RendProvLast
	FROM {this.reportBuilderDbName}.[dbo].[ClaimsTracker] AS ct
	INNER JOIN {this.cmDbName}.{cmSchema}.EDI_Claims AS c ON c.ID = ct.ClaimRecordId 
	LEFT JOIN {this.reportBuilderDbName}.dbo.RelationshipCodeLookup AS rs ON rs.Code = c.PatientRelationship COLLATE DATABASE_DEFAULT
	OUTER APPLY (
		SELECT TOP 1 ServiceDateTo
			,ServiceDateFrom
		FROM {this.cmDbName}.{cmClaimDetailsSchema}.EDI_ClaimDetail AS d
		WHERE c.ClaimType NOT IN (
				'I'
				,'D'
				)
			AND c.ID = d.ClaimID
		) AS cd
		OUTER APPLY (
		SELECT t.ConcatDiagCodes AS ConcatDiagCodes
		FROM {this.reportBuilderDbName}.[dbo].[ClaimDiagCodesConcat] AS t
		WHERE t.ClaimNo = c.ClaimNo COLLATE DATABASE_DEFAULT
		) AS dc
	OUTER APPLY (
		SELECT t.ConcatProcCodes AS ConcatProcCodes
		FROM {this.reportBuilderDbName}.[dbo].[ClaimProcCodesConcat] AS t
		WHERE t.ClaimNo = c.ClaimNo COLLATE DATABASE_DEFAULT
		) AS pc
	OUTER APPLY (
		SELECT t.ConcatRevCodes AS revCode
		FROM {this.reportBuilderDbName}.[dbo].[ClaimRevCodesConcat] AS t
		WHERE t.ClaimNo = c.ClaimNo COLLATE DATABASE_DEFAULT
		) AS rev
	) AS t1
WHERE t1.rn_ClaimNo = 1
";
                // The outer filter rn_ClaimNo = 1 keeps one row per claim number even when several
                // tracker rows or concat-table rows match. COLLATE DATABASE_DEFAULT in the joins
                // avoids collation conflict errors when text is compared across the two databases.
                ExecuteSqlCommand(claimsViewSQL);
                Console.WriteLine("Created view: ClaimsView");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in CreateClaimsView: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Lists subscribers and dependents from the claim records as one result. Each subscriber
        /// ID yields one Self row with code 18, taken from its claim with the latest subscriber
        /// birth date. Each distinct combination of subscriber, relationship code and patient birth
        /// date yields one dependent row, and the provider columns come from the claim picked for
        /// that row.
        /// </summary>
        public void CreatePatientsView()
        {
            try
            {
                // A dependent needs a relationship code other than 18 that exists in
                // RelationshipCodeLookup; a NULL code fails the != test and is left out. Age is
                // the current year minus the birth year, and UNION also removes rows that are
                // identical in every column.
                string patientsViewSQL =
                $@"CREATE or ALTER VIEW [dbo].[PatientsView](SubscriberId,Relationship, RelationshipCode,  
    FirstName, LastName, Gender, DOB, Age,
    Address, State, City, ZipCode
	,BillProviderFirst, BillProviderLast, BillProviderNPI
	,RendProviderFirst, RendProviderLast, RendProviderNPI
  ) 
  As 
WITH subscribers
AS (
	SELECT c.SubscriberID
		,'Self' AS Relationship
		,'18' AS RelationshipCode
		,c.SubscriberFirst AS FirstName
		,c.SubscriberLast AS LastName
		,c.SubscriberSex AS Gender
		,c.SubscriberDOB AS DOB
		,(YEAR(getdate()) - YEAR(c.SubscriberDOB)) AS Age
		,c.SubscriberAddress AS Address
		,c.SubscriberState AS STATE
		,c.SubscriberCity AS City
		,c.SubscriberZip AS ZipCode
		,ROW_NUMBER() OVER (
			PARTITION BY c.SubscriberID ORDER BY c.SubscriberDOB DESC
			) AS rn
			, c.BillProvFirst AS BillProviderFirst
			, c.BillProvLast AS BillProviderLast
			, c.BillProvNPI AS BillProviderNPI
			, c.RendProvFirst AS RendProviderFirst
			, c.RendProvLast AS RendProviderLast
			, c.RendProvNPI AS RendProviderNPI
	FROM {cmDbName}.{cmSchema}.EDI_Claims AS c
	)
	,dependents
AS (
	SELECT c.SubscriberID
		,(rs.Description) AS Relationship
		,c.PatientRelationship AS RelationshipCode
		,c.PatientFirst AS FirstName
		,c.PatientLast AS LastName
		,c.PatientSex AS Gender
		,c.PatientDOB AS DOB
		,(YEAR(getdate()) - YEAR(c.PatientDOB)) AS Age
		,c.PatientAddress AS Address
		,c.PatientState AS STATE
		,c.PatientCity AS City
		,c.PatientZip AS ZipCode
		,ROW_NUMBER() OVER (
			PARTITION BY c.SubscriberID
			,c.PatientRelationship
			,c.PatientDOB ORDER BY c.SubscriberID DESC
			) AS rn
			, c.BillProvFirst AS BillProviderFirst
			, c.BillProvLast AS BillProviderLast
			, c.BillProvNPI AS BillProviderNPI
			, c.RendProvFirst AS RendProviderFirst
			, c.RendProvLast AS RendProviderLast
			, c.RendProvNPI AS RendProviderNPI
	FROM {cmDbName}.{cmSchema}.EDI_Claims AS c
	INNER JOIN {reportBuilderDbName}.dbo.RelationshipCodeLookup AS rs ON rs.Code = c.PatientRelationship COLLATE DATABASE_DEFAULT
	WHERE c.PatientRelationship != '18'
	)
SELECT SubscriberId,Relationship, RelationshipCode,  
    FirstName, LastName, Gender, DOB, Age,
    Address, State, City, ZipCode
	,BillProviderFirst, BillProviderLast, BillProviderNPI
	,RendProviderFirst, RendProviderLast, RendProviderNPI
FROM subscribers
WHERE rn = 1

UNION

SELECT SubscriberId,Relationship, RelationshipCode,  
    FirstName, LastName, Gender, DOB, Age,
    Address, State, City, ZipCode
	,BillProviderFirst, BillProviderLast, BillProviderNPI
	,RendProviderFirst, RendProviderLast, RendProviderNPI
FROM dependents
WHERE rn = 1
  ";
                ExecuteSqlCommand(patientsViewSQL);
                Console.WriteLine("Created view: PatientsView");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in CreatePatientsView: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs on the shared open connection; because the view names carry only a schema, the
        /// views are created in the connection's current database.
        /// </summary>
        private void ExecuteSqlCommand(string sql)
        {
            using (var command = new SqlCommand(sql, _connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Looks in dbName's catalog for an object with the given schema, name and type code, such
        /// as U for a user table or FN for a scalar function. dbName is spliced into the SQL, while
        /// schema, name and type are bound as parameters, and null is sent as an empty string that
        /// matches no object.
        /// </summary>
        public bool ObjectExists(string dbName, string schema, string objectName, string objectType)
        {
            string sql =
            $@"
        SELECT CASE 
            WHEN EXISTS (
                SELECT 1 
                FROM {dbName}.sys.objects 
                WHERE schema_id = SCHEMA_ID(@schema)
                AND name = @objectName
                AND type = @objectType
            ) 
            THEN 1 ELSE 0 END";

            using (var command = new SqlCommand(sql, _connection))
            {
                command.Parameters.AddWithValue("@schema", schema ?? string.Empty);
                command.Parameters.AddWithValue("@objectName", objectName ?? string.Empty);
                command.Parameters.AddWithValue("@objectType", objectType ?? string.Empty);
                // The CASE always yields an int 1 or 0, so the cast is exact. The catalog's type
                // column is padded char, and trailing spaces are ignored in the comparison, so U
                // matches.
                return (int)command.ExecuteScalar() == 1;
            }
        }

        /// <summary>
        /// All three lookups run before the results are combined; the result is true only when the
        /// tracker table, the lookup table and the scalar function all exist under dbo in the
        /// dashboard database.
        /// </summary>
        public bool CheckRequiredObjects()
        {
            bool claimsTrackerTable = ObjectExists(this.reportBuilderDbName, "dbo", "ClaimsTracker", "U"); // 'U' for user table
            bool lookupTable = ObjectExists(this.reportBuilderDbName, "dbo", "RelationshipCodeLookup", "U");
            bool fun_RemoveCodeDelimiters = ObjectExists(this.reportBuilderDbName, "dbo", "fun_RemoveCodeDelimiters", "FN");
            return claimsTrackerTable && lookupTable && fun_RemoveCodeDelimiters;

        }

        /// <summary>
        /// Releases the connection opened in the constructor; commands run through this helper
        /// afterwards have no open connection to use.
        /// </summary>
        public void Dispose()
        {
            _connection?.Dispose();
        }
    }

}
