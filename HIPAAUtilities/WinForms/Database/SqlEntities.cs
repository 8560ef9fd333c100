using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DynamicArrayNamespace;

namespace HIPAAUtilities.Database
{
    /// <summary>
    /// A table of stored entities (patients, payers, providers): rows are looked up by a WHERE
    /// condition and moved to and from a DynamicArray by the callbacks of the derived class.
    /// New rows take their ID from the table's sequence; values go to the server as parameters.
    /// </summary>
    public partial class SqlEntities : IDisposable
    {
        protected readonly DatabaseUtil _db;
        protected readonly string _table;
        protected readonly string _sequence;
        private readonly LogUtil _logUtil;
        protected string _idField;
        protected string _nameField;
        /// <summary>Set by a load callback when it turned a row into an array.</summary>
        protected bool _loadedArray;

        /// <summary>The entity's name in messages ("Patient", "Payer", ...).</summary>
        public string EntityName { get; set; }

        /// <summary>When set, the user is asked before a stored row is overwritten.</summary>
        public bool AskAboutUpdate { get; set; } = true;

        public SqlEntities(DatabaseUtil db, string table, string sequence, LogUtil log)
        {
            _db = db;
            _table = table;
            _sequence = sequence;
            _logUtil = log;
        }

        /// <summary>An equality condition on the ID, the name, or both joined with AND.</summary>
        protected string SetConditionsForLoading(string entityID, string entityName)
        {
            string conditions = "";
            if (!string.IsNullOrEmpty(entityID))
                conditions = _idField + "='" + entityID.Replace("'", "''") + "'";
            if (!string.IsNullOrEmpty(entityName))
                conditions += (conditions.Length > 0 ? " AND " : "") + _nameField + "='" + entityName.Replace("'", "''") + "'";
            return conditions;
        }

        internal DbConnection OpenConnection()
        {
            if (_db.CurrentConnection == null && !_db.OpenDataConnection())
                throw new InvalidOperationException("Can't connect to the database");
            DbConnection connection = _db.CurrentConnection;
            if (connection.State != ConnectionState.Open)
                connection.Open();
            return connection;
        }

        internal DataTable Select(string sql)
        {
            DbConnection connection = OpenConnection();
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                var table = new DataTable(_table);
                using (DbDataReader reader = command.ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }

        /// <summary>The first row matching the condition, or null.</summary>
        protected DataRow LoadEntity(string conditions)
        {
            DataTable table = Select("SELECT * FROM " + _table + (string.IsNullOrEmpty(conditions) ? "" : " WHERE " + conditions));
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        /// <summary>The first row matching the condition turned into an array, or null.</summary>
        protected DynamicArray LoadEntity(Func<DataRow, DynamicArray> loadFromRow, string conditions)
        {
            DataRow row = LoadEntity(conditions);
            return row == null ? null : loadFromRow(row);
        }

        /// <summary>
        /// Writes the entity into the row matching the condition, or into a new row when none
        /// matches. Returns false when the user declines to overwrite a stored row.
        /// </summary>
        protected bool SaveEntity(Action<DataRow, DynamicArray> saveToRow, DynamicArray entity, string conditions)
        {
            DataTable table = Select("SELECT * FROM " + _table + " WHERE " + conditions);
            bool exists = table.Rows.Count > 0;
            if (exists && AskAboutUpdate &&
                MessageBox.Show(EntityName + " is already stored. Update it?", EntityName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            DataRow row = exists ? table.Rows[0] : table.NewRow();
            saveToRow(row, entity);
            if (exists)
                Update(table, row);
            else
                Insert(table, row);
            return true;
        }

        private string Marker(int index) => (_db.IsOracle ? ":p" : "@p") + index;

        private DbCommand Command(DbConnection connection, string sql, DataTable table, DataRow row, Func<DataColumn, bool> use)
        {
            DbCommand command = connection.CreateCommand();
            int index = 0;
            foreach (DataColumn column in table.Columns)
            {
                if (!use(column)) continue;
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = Marker(index++);
                parameter.Value = row[column];
                command.Parameters.Add(parameter);
            }
            command.CommandText = sql;
            return command;
        }

        private static bool IsKey(DataColumn column) => string.Equals(column.ColumnName, "ID", StringComparison.OrdinalIgnoreCase);

        internal void Insert(DataTable table, DataRow row)
        {
            var columns = new System.Collections.Generic.List<string>();
            var values = new System.Collections.Generic.List<string>();
            int index = 0;
            foreach (DataColumn column in table.Columns)
            {
                if (IsKey(column)) continue;
                columns.Add(column.ColumnName);
                values.Add(Marker(index++));
            }
            string next = _db.IsOracle ? _sequence + ".NEXTVAL" : "NEXT VALUE FOR " + _sequence;
            string sql = "INSERT INTO " + _table + " (ID, " + string.Join(", ", columns) + ") VALUES (" + next + ", " + string.Join(", ", values) + ")";
            using (DbCommand command = Command(OpenConnection(), sql, table, row, c => !IsKey(c)))
                command.ExecuteNonQuery();
        }

        internal void Update(DataTable table, DataRow row)
        {
            var sets = new System.Collections.Generic.List<string>();
            int index = 0;
            foreach (DataColumn column in table.Columns)
            {
                if (!IsKey(column)) sets.Add(column.ColumnName + "=" + Marker(index++));
            }
            string sql = "UPDATE " + _table + " SET " + string.Join(", ", sets) + " WHERE ID=" + Marker(index);
            using (DbCommand command = Command(OpenConnection(), sql, table, row, c => !IsKey(c)))
            {
                DbParameter key = command.CreateParameter();
                key.ParameterName = Marker(index);
                key.Value = row["ID"];
                command.Parameters.Add(key);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Puts a non-empty cell into target; false when the column is missing or empty.</summary>
        protected bool GetCellValue(DataRow row, string column, DynamicArrayElement target)
        {
            if (!GetCellValueStr(row, column, out string value)) return false;
            target.StringValue = value;
            return true;
        }

        protected bool GetCellValueStr(DataRow row, string column, out string value)
        {
            value = "";
            if (!row.Table.Columns.Contains(column) || row.IsNull(column)) return false;
            value = Convert.ToString(row[column]);
            return value != "";
        }

        /// <summary>Writes the value into the cell; an empty value stores NULL. Unknown columns are skipped.</summary>
        protected void WriteInCell(DataRow row, string column, string value)
        {
            if (!row.Table.Columns.Contains(column)) return;
            row[column] = string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        /// <summary>The distinct non-empty values of a field; conditions is "" or a " WHERE ..." clause.</summary>
        protected AutoCompleteStringCollection SourceForTextBox(string field, string conditions)
        {
            var source = new AutoCompleteStringCollection();
            try
            {
                foreach (DataRow row in Select("SELECT DISTINCT " + field + " FROM " + _table + conditions).Rows)
                {
                    if (!row.IsNull(0) && Convert.ToString(row[0]) != "")
                        source.Add(Convert.ToString(row[0]));
                }
            }
            catch (Exception ex)
            {
                _logUtil?.ErrorMessage(ex);
            }
            return source;
        }

        /// <summary>Offers the stored IDs and names in the two boxes, as each flag allows.</summary>
        public void Autocomplete(TextBox txtID, TextBox txtName, bool useAutoIDs, bool useAutoNames, AutoCompleteMode mode)
        {
            if (useAutoIDs && txtID != null)
                SetSource(txtID, SourceForTextBox(_idField, ""), mode);
            if (useAutoNames && txtName != null)
                SetSource(txtName, SourceForTextBox(_nameField, ""), mode);
        }

        private static void SetSource(TextBox box, AutoCompleteStringCollection source, AutoCompleteMode mode)
        {
            box.AutoCompleteCustomSource = source;
            box.AutoCompleteSource = AutoCompleteSource.CustomSource;
            box.AutoCompleteMode = mode;
        }

        /// <summary>
        /// True when the box's text needs no lookup: it is empty or the same as the last one looked
        /// up. Otherwise the text becomes the last one and false is returned.
        /// </summary>
        public static bool CheckNameOrID(ref string last, TextBox box)
        {
            if (box.Text == "" || box.Text == last) return true;
            last = box.Text;
            return false;
        }

        public void Dispose()
        {
            _db.CurrentConnection?.Close();
        }
    }
}
