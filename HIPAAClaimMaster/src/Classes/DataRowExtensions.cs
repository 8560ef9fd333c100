using System.Data;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Lets callers read optional columns without checking the schema first.
    /// </summary>
    internal static class DataRowExtensions 
    {
        /// <summary>
        /// A missing column gives null, while a present but empty field gives DBNull.Value, so
        /// callers can tell the two apart.
        /// </summary>
        public static object GetValue(this DataRow row, string column)
        {
            // check whether column exists in DataRow
            if (!row.Table.Columns.Contains(column))
            {
                // return null because the column is not present in the table
                return null;
            }

            // get the field value
            return row[column];
        }
    }

}
