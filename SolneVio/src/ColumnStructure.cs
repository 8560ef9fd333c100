/*
 * Describes one column of a table layout: its name, fixed length, whether it may be null, the SQL
 * type that validates its values, and an optional list of allowed values, plus a one-line text
 * form for display.
 */
using SolneVio;
using System.Collections.Generic;

namespace SolneVio
{
    public class ColumnStructure
    {
        public string Name { get; set; }
        public int FixedLength { get; set; } = -1; // -1 isn't fixed length
        public bool Nullable { get; set; }
        public SQLType SqlType { get; set; }
        public List<string> AllowedValues { get; set; } // null for no boundaries

        public override string ToString()
        {
            // Empty parts still keep their separating spaces and Trim only cleans the ends, e.g. a
            // required column "Code" of class SQLChar, length 3, allowed A and B gives "Code
            // SQLChar 3 Required! (A, B)".
            return (Name + " " +
            SqlType.GetType().Name + " " +
            (FixedLength == -1 ? string.Empty : FixedLength.ToString()) + " " +
            (Nullable ? string.Empty : "Required!") + " " +
            (AllowedValues == null ? string.Empty : "(" + string.Join(", ", AllowedValues) + ")")).Trim();
        }
    }
}
