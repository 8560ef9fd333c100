using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;

namespace HIPAAUtilities.Database
{
    /// <summary>
    /// Runs a form that browses and edits one table of stored entities: the query box and the
    /// criteria grid build the SELECT, the binding source shows its rows, and the current row is
    /// edited field by field and saved (new rows take their ID from the given sequence).
    /// </summary>
    public partial class SqlFormHelper
    {
        private readonly DatabaseUtil _db;
        private readonly string _table;
        private readonly DataGridView _queryGrid;
        private readonly TextBox _sqlBox;
        private readonly BindingSource _bindingSource;
        private readonly string _keyColumn;
        private DataTable _data;
        private DataRow _current;
        private string _lastQuery;

        public SqlFormHelper(DatabaseUtil db, string table, DataGridView queryGrid, TextBox sqlBox,
            BindingSource bindingSource, string keyColumn)
        {
            _db = db;
            _table = table;
            _queryGrid = queryGrid;
            _sqlBox = sqlBox;
            _bindingSource = bindingSource;
            _keyColumn = keyColumn;
        }

        public string DefaultQuery => "SELECT * FROM " + _table;

        private SqlEntities Entities(string sequence = "") => new SqlEntities(_db, _table, sequence, null);

        /// <summary>Runs the query and shows its rows; Save is enabled only when a row is there.</summary>
        public void GetData(string sql, ToolStripButton newButton, Button saveButton)
        {
            _lastQuery = sql;
            _data = Entities().Select(sql);
            _bindingSource.DataSource = _data;
            SetCurrentRow();
            newButton.Enabled = true;
            saveButton.Enabled = _current != null;
        }

        /// <summary>True when the query runs, so the table is there.</summary>
        public bool CheckTableExists(string sql)
        {
            try
            {
                Entities().Select(sql);
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }

        /// <summary>True (after telling the user) when no connection to the server can be opened.</summary>
        public bool CheckConnectionWithOracle(Form owner)
        {
            try
            {
                Entities().OpenConnection();
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(owner, "Can't connect to the database: " + ex.Message, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }

        /// <summary>One criteria line for each column of the table.</summary>
        public void FillQueryTable()
        {
            _queryGrid.Rows.Clear();
            foreach (DataColumn column in _data.Columns)
                _queryGrid.Rows.Add(column.ColumnName, false, "=", "", "");
        }

        public void ClearQueryTable()
        {
            foreach (DataGridViewRow row in _queryGrid.Rows)
            {
                row.Cells[1].Value = false;
                row.Cells[2].Value = "=";
                row.Cells[3].Value = "";
                row.Cells[4].Value = "";
            }
        }

        /// <summary>
        /// Rebuilds the query text from the criteria lines in use: each line gives
        /// "field condition 'criteria'", or'ed with its "Or" value, and the lines are and'ed.
        /// </summary>
        public void DataGridViewQuery_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var where = new StringBuilder();
            foreach (DataGridViewRow row in _queryGrid.Rows)
            {
                if (!Convert.ToBoolean(row.Cells[1].Value)) continue;
                string field = Convert.ToString(row.Cells[0].Value);
                string condition = Convert.ToString(row.Cells[2].Value);
                string part = field + " " + condition + " " + Literal(row.Cells[3].Value);
                if (Convert.ToString(row.Cells[4].Value) != "")
                    part = "(" + part + " OR " + field + " " + condition + " " + Literal(row.Cells[4].Value) + ")";
                where.Append(where.Length > 0 ? " AND " : " WHERE ").Append(part);
            }
            _sqlBox.Text = DefaultQuery + where;
        }

        private static string Literal(object value) => "'" + Convert.ToString(value).Replace("'", "''") + "'";

        public void SetCurrentRow()
        {
            _current = (_bindingSource.Current as DataRowView)?.Row;
        }

        /// <summary>Starts a new row, not yet stored; the next SaveLine inserts it.</summary>
        public void SetNewRow(Button saveButton)
        {
            _current = _data.NewRow();
            saveButton.Enabled = true;
        }

        public string GetValue(string column)
        {
            return _current == null || _current.IsNull(column) ? "" : Convert.ToString(_current[column]);
        }

        public void SaveValue(string column, Control control)
        {
            _current[column] = control.Text == "" ? (object)DBNull.Value : control.Text;
        }

        /// <summary>Stores the current row (a new one takes its ID from sequence) and queries again.</summary>
        public void SaveLine(string sequence, ToolStripButton newButton, Button saveButton, LogUtil log)
        {
            if (_current == null) return;
            if (_current.RowState == DataRowState.Detached)
                Entities(sequence).Insert(_data, _current);
            else
                Entities(sequence).Update(_data, _current);
            GetData(_lastQuery ?? DefaultQuery, newButton, saveButton);
        }

        /// <summary>After the user confirms, deletes the current row and clears the fields.</summary>
        public void DeleteLine(Action clearForm, DataGridView grid, Button saveButton, LogUtil log)
        {
            if (_current == null || _current.RowState == DataRowState.Detached) return;
            if (MessageBox.Show("Delete the selected row?", _table, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                DbConnection connection = Entities().OpenConnection();
                using (DbCommand command = connection.CreateCommand())
                {
                    DbParameter key = command.CreateParameter();
                    key.ParameterName = (_db.IsOracle ? ":" : "@") + "p0";
                    key.Value = _current[_keyColumn];
                    command.Parameters.Add(key);
                    command.CommandText = "DELETE FROM " + _table + " WHERE " + _keyColumn + "=" + key.ParameterName;
                    command.ExecuteNonQuery();
                }
                _data.Rows.Remove(_current);
                clearForm();
                SetCurrentRow();
                saveButton.Enabled = _current != null;
                grid.Refresh();
            }
            catch (Exception ex)
            {
                log?.ErrorMessage(ex);
            }
        }

        /// <summary>Empties the editable text boxes and combo boxes inside the control.</summary>
        public void ClearContainerCntrl(Control container)
        {
            foreach (Control control in container.Controls)
            {
                if (control is TextBox textBox && !textBox.ReadOnly) textBox.Text = "";
                else if (control is ComboBox combo) { combo.SelectedIndex = -1; combo.Text = ""; }
                else if (control.Controls.Count > 0) ClearContainerCntrl(control);
            }
        }

        /// <summary>Adds the caption as a line to sb when the box is empty.</summary>
        public static void CheckRequiredText(StringBuilder sb, TextBox box, string caption)
        {
            if (box.Text.Trim() == "")
                sb.AppendLine(caption);
        }
    }
}
