using System;
using System.Linq;
using HIPAAUtilities.Database;

namespace HIPAAUtilities
{
    /// <summary>
    /// The tables whose columns are the fields selected in the setup (FrmCreateTable: EDI_Claims,
    /// EDI_ClaimDetail): their script is made from the array under the fields key (value 1
    /// "Group\Field"), a text column per field after the ID.
    /// </summary>
    public partial class ScriptControl
    {
        private readonly Func<string, string> _scriptFromFields;

        public ScriptControl(string name, string caption, string table, Func<bool> isSqlServer, Func<bool> isMySqlGeneric, Func<bool> isOracle, Func<bool> isDb2, string fieldsRegKey, RegistryUtil reg)
            : this(table, name, isSqlServer, isMySqlGeneric, isOracle, isDb2)
        {
            Text = caption;
            _scriptFromFields = suffix => FieldsScript(suffix, reg.GetFieldInArray(fieldsRegKey));
        }

        private string FieldsScript(string suffix, DynamicArrayNamespace.DynamicArray fields)
        {
            string text = suffix == "Oracle" ? "VARCHAR2(255)" : "VARCHAR(255)";
            string id = suffix == "Oracle" ? "ID NUMBER GENERATED ALWAYS AS IDENTITY PRIMARY KEY"
                : suffix == "DB2" ? "ID INTEGER GENERATED ALWAYS AS IDENTITY PRIMARY KEY"
                : suffix == "MySQL" ? "ID INT AUTO_INCREMENT PRIMARY KEY"
                : "ID INT IDENTITY(1,1) PRIMARY KEY";
            var columns = Enumerable.Range(1, fields.Count())
                .Select(i => fields.Value(i, 1).StringValue)
                .Where(f => f.Contains("\\"))
                .Select(f => f.Substring(f.IndexOf('\\') + 1))
                .Distinct();
            return "CREATE TABLE {TABLE} (" + Environment.NewLine + "    " + id
                + string.Concat(columns.Select(c => "," + Environment.NewLine + "    " + c + " " + text + " NULL")) + Environment.NewLine + ");";
        }
    }
}
