using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace HIPAAUtilities.Database
{
    public partial class DatabaseUtil
    {
        /// <summary>
        /// Fills dict from the field list kept in the setting hive (value 1 "Group\Field"): each field
        /// is stored in the column of its name (value 2 is the tree's caption, not a column).
        /// </summary>
        protected void LoadDictionary(string hive, Dictionary<string, string> dict)
        {
            var reg = RegistryUtil.GetRegistryWrapper();
            if (reg != null)
                FillFields(reg.GetFieldInArray(hive), dict);
        }

        /// <summary>As LoadDictionary, from the settings of another program (its hive).</summary>
        protected void LoadAltDictionary(string hive, string programHive, Dictionary<string, string> dict)
        {
            FillFields(new DynamicArrayNamespace.DynamicArray(Convert.ToString(new RegistryUtil(programHive)[hive])), dict);
        }

        private static void FillFields(DynamicArrayNamespace.DynamicArray fields, Dictionary<string, string> dict)
        {
            for (int i = 1; i <= fields.Count(); i++)
            {
                var path = fields.Value(i, 1).StringValue.Split(new[] { '\\' }, 2);
                if (path.Length < 2 || dict.ContainsKey(path[1]))
                    continue;
                dict.Add(path[1], path[1]);
            }
        }

        /// <summary>Connects with the given settings (the image index database).</summary>
        public void OpenSQLConnection(string database, string serverType, string dsn, string username, string password,
            bool closeConnection, bool directConnection, string port)
        {
            OpenSQLConnection(new DatabaseSettings(serverType, dsn, database, username, password, directConnection, port, false), closeConnection);
        }

        /// <summary>The ID the last insert into table got (MySQL LAST_INSERT_ID, SQL Server IDENT_CURRENT, else the largest ID).</summary>
        public string GetLastID(bool tableHasPrimaryKey, string table, string idColumn = "ID")
        {
            if (string.IsNullOrEmpty(idColumn))
                idColumn = "ID";
            var sql = IsMySql ? "SELECT LAST_INSERT_ID()"
                : IsSqlServer ? "SELECT IDENT_CURRENT('" + table + "')"
                : "SELECT MAX(" + idColumn + ") FROM " + table;
            using (var cmd = CurrentConnection.CreateCommand())
            {
                cmd.CommandText = sql;
                return Convert.ToString(cmd.ExecuteScalar(), StringFunc.EngCulture);
            }
        }

        /// <summary>The ID column and the mapped columns, comma-separated, for a SELECT list.</summary>
        public string GetAllFields(Dictionary<string, string> mDict, string idColumn) =>
            string.Join(", ", new[] { idColumn }.Concat(mDict.Values.Where(c => c != idColumn)).Distinct());

        /// <summary>
        /// Puts a value into the row's column mapped to field (mDict: field -> column); unmapped
        /// fields are skipped, empty values become NULL, and a value that does not suit the column
        /// is logged and left out.
        /// </summary>
        public static void WriteInIndexTableRow(DataTable table, DataRow row, Dictionary<string, string> mDict,
            string field, string value, LogUtil log)
        {
            if (!mDict.TryGetValue(field, out var column) || !table.Columns.Contains(column))
                return;
            try
            {
                var type = table.Columns[column].DataType;
                row[column] = string.IsNullOrWhiteSpace(value) ? DBNull.Value
                    : type == typeof(string) ? (object)value.Trim()
                    : Convert.ChangeType(value.Trim(), type, StringFunc.EngCulture);
            }
            catch (Exception ex)
            {
                log.ErrorMessage("Image index: value '" + value + "' can't be written into column " + column + ": " + ex.Message);
            }
        }
    }
}
