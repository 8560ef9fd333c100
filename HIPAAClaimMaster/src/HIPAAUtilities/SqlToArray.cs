using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities.CreateFiles;

namespace HIPAAUtilities
{
    /// <summary>
    /// Reads claims stored by DatabaseExport back into claim records: the claim IDs a query
    /// returns, and one claim with its service lines (through the column map of DatabaseExport and
    /// the program's field settings).
    /// </summary>
    public class SqlToArray : IDisposable
    {
        private readonly DatabaseWrapper _db;

        /// <summary>The claim-status columns of the last claim read with readAck.</summary>
        public DynamicArray ItemAck { get; private set; }

        public SqlToArray() : this(new DatabaseWrapper())
        {
        }

        public SqlToArray(DatabaseWrapper db)
        {
            _db = db;
        }

        private void Open(bool isLiveConnection)
        {
            var reg = RegistryWrapper.GetRegistryWrapper();
            if (!isLiveConnection && !string.IsNullOrEmpty(reg.RegistryValue("DSNT")))
                _db.OpenTestSQLConnection();
            else
                _db.OpenProductionSQLConnection();
        }

        /// <summary>
        /// The IDs the query returns (its ID column, else its first column), one field each; with
        /// no query, the claims marked for sending (ClaimAction = 1). Null when the query fails.
        /// </summary>
        public DynamicArray GetClaims(EDIVersion version, string query, bool isLiveConnection)
        {
            try
            {
                Open(isLiveConnection);
                if (string.IsNullOrWhiteSpace(query))
                    query = "SELECT " + Column("ID") + " FROM " + _db.HeaderTable + " WHERE " + Column("ClaimAction") + " = 1";
                var ids = new DynamicArray();
                using (var cmd = _db.CurrentConnection.CreateCommand())
                {
                    cmd.CommandText = query;
                    using (var reader = cmd.ExecuteReader())
                    {
                        int idColumn = 0;
                        for (int c = 0; c < reader.FieldCount; c++)
                            if (string.Equals(reader.GetName(c), Column("ID"), StringComparison.OrdinalIgnoreCase))
                                idColumn = c;
                        int i = 0;
                        while (reader.Read())
                            ids.Field(++i).StringValue = Convert.ToString(reader.GetValue(idColumn));
                    }
                }
                return ids;
            }
            catch (Exception ex)
            {
                Log.GetLog().ErrorMessage(ex);
                return null;
            }
        }

        public DynamicArray ItemFromSQL(string id, string connectionType) => ItemFromSQL(id, false, connectionType != "T");

        public DynamicArray ItemFromSQL(string id, string headerTable, string detailTable, bool readAck, bool isLiveConnection) =>
            ItemFromSQL(id, readAck, isLiveConnection);

        /// <summary>
        /// The stored claim with this ID, or null when there is none. readAck also reads its
        /// claim-status columns into ItemAck.
        /// </summary>
        public DynamicArray ItemFromSQL(string id, bool readAck, bool isLiveConnection)
        {
            if (_db.CurrentConnection == null || _db.CurrentConnection.State != ConnectionState.Open)
                Open(isLiveConnection);
            var header = Rows(_db.HeaderTable, Column("ID"), id);
            if (header.Rows.Count == 0)
                return null;
            var claim = new DynamicArray { ItemID = id };
            var row = header.Rows[0];
            foreach (var map in ClaimColumnMap.Header)
                Put(claim, row, _db.mDictHeader, map.Column, map.Conversion, map.Position, 0);
            Put(claim, row, _db.mDictHeader, "ClaimType", "", new[] { 130 }, 0);
            for (int i = 2; i <= 25; i++)
                Put(claim, row, _db.mDictHeader, "Diag" + i, ":", new[] { 184, i - 1 }, 0);

            var lines = Rows(_db.DetailTable, DetailColumn("ClaimID"), id);
            for (int x = 1; x <= lines.Rows.Count; x++)
            {
                foreach (var map in ClaimColumnMap.Detail)
                    Put(claim, lines.Rows[x - 1], _db.mDictDetail, map.Column, map.Conversion, map.Position, x);
                // DatabaseExport numbers the lines from 1 and keeps DTP*472 (D8 or RD8) as the line's service dates.
                claim.Value(290, x).StringValue = x.ToString();
                var dates = new[] { "ServiceDateFrom", "ServiceDateTo" }.Select(c => Text(lines.Rows[x - 1], _db.mDictDetail, c))
                    .Where(d => d.Length > 0).Select(d => DynamicArray.OconvStr(DynamicArray.IconvStr(d, "D"), "D8")).ToArray();
                if (dates.Length > 0)
                    foreach (var (field, value) in new[] { (306, "472"), (307, dates.Length == 1 ? "D8" : "RD8"), (308, string.Join("-", dates)) })
                        claim.SubValue(field, x, 1).StringValue = value;
            }
            claim.Field(131).StringValue = lines.Rows.Count.ToString();

            if (readAck)
            {
                ItemAck = new DynamicArray();
                foreach (var (column, position) in new[] { ("StatusCategory", new[] { 1, 1 }), ("StatusCode", new[] { 1, 2 }), ("StatusEntity", new[] { 1, 3 }), ("StatusAction", new[] { 1, 4 }) })
                    Put(ItemAck, row, _db.mDictHeader, column, "", position, 0);
            }
            return claim;
        }

        /// <summary>Marks a claim as sent (ClaimAction 2) or, with a warning flag, as sent with warnings (3).</summary>
        public void UpdateClaimAction(string id, string warning)
        {
            using (var cmd = _db.CurrentConnection.CreateCommand())
            {
                cmd.CommandText = "UPDATE " + _db.HeaderTable + " SET " + Column("ClaimAction") + " = @action WHERE " + Column("ID") + " = @id";
                AddParameter(cmd, "@action", warning == "True" ? 3 : 2);
                AddParameter(cmd, "@id", id);
                cmd.ExecuteNonQuery();
            }
        }

        private string Column(string field) => _db.mDictHeader != null && _db.mDictHeader.TryGetValue(field, out var c) ? c : field;
        private string DetailColumn(string field) => _db.mDictDetail != null && _db.mDictDetail.TryGetValue(field, out var c) ? c : field;

        private DataTable Rows(string table, string keyColumn, string id)
        {
            var result = new DataTable();
            using (var cmd = _db.CurrentConnection.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM " + table + " WHERE " + keyColumn + " = @id ORDER BY 1";
                AddParameter(cmd, "@id", id);
                using (var reader = cmd.ExecuteReader())
                    result.Load(reader);
            }
            return result;
        }

        private static void AddParameter(DbCommand cmd, string name, object value)
        {
            var p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = value;
            cmd.Parameters.Add(p);
        }

        /// <summary>The column's text ("" when absent or null); dates as MM/dd/yyyy.</summary>
        private static string Text(DataRow row, Dictionary<string, string> columns, string field)
        {
            var column = columns != null && columns.TryGetValue(field, out var c) ? c : field;
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                return "";
            return row[column] is DateTime date ? date.ToString("MM/dd/yyyy") : Convert.ToString(row[column], StringFunc.EngCulture);
        }

        /// <summary>
        /// Copies one column into the claim: at the position, with line x in place of 0 in a detail position.
        /// Conversion ":" puts the parts DatabaseExport joined with ':' one level below the position.
        /// </summary>
        private static void Put(DynamicArray claim, DataRow row, Dictionary<string, string> columns, string field,
            string conversion, int[] position, int x)
        {
            var value = Text(row, columns, field);
            if (value.Length == 0)
                return;
            var pos = (int[])position.Clone();
            for (int i = 0; i < pos.Length; i++)
                if (pos[i] == 0)
                    pos[i] = x;
            if (conversion == ":")
                claim[pos].StringValue = value.Replace(':', pos.Length == 1 ? DynamicArray.VM : DynamicArray.SVM);
            else if (conversion.Length > 0)
                claim.Iconv(value, conversion, pos);
            else
                claim[pos].StringValue = value;
        }

        public void Dispose()
        {
            _db.CloseConnection();
        }
    }
}
