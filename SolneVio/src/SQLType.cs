/*
 * Base for SQL column types. Each subclass validates a text value and describes its limits, and a
 * static factory maps a SQL type name plus optional size arguments to the matching type's
 * Instance.
 */
using SolneVio.Numeric;
using SolneVio.Types.Double;
using SolneVio.Types.SQLDateTime;
using SolneVio.Types.SQLString;
using System;
using System.Linq;

namespace SolneVio
{
    public abstract class SQLType
    {
        public abstract string PrintBoundaries();
        public abstract (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure);

        /// <summary>
        /// Only null and "" count as null, so a value made of spaces goes on to the type's own
        /// checks.
        /// </summary>
        public bool NullValue(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Returns the integer at index, or fallback when the array is null or too short or the
        /// entry isn't an integer, e.g. ["10","2"] at index 1 gives 2 and ["10"] gives the
        /// fallback.
        /// </summary>
        private static int ParseSpec(string[] specs, int index, int fallback)
        {
            if (specs == null || specs.Length <= index)
                return fallback;

            int value;
            return int.TryParse(specs[index], out value) ? value : fallback;
        }

        public static SQLType GetType(string st, params string[] specs)
        {
            // Trims, lowercases and strips brackets in two rounds, e.g. " [Int] " keeps its
            // brackets through the first trim, becomes "[int]" and then "int".
            st = st.Trim(']', '[').Trim().ToLower().Trim(']', '[');

            // Blank entries are dropped before positions are read, so ("decimal", "", "5") gives
            // precision 5 and scale 0.
            string[] cleanSpecs = (specs ?? Array.Empty<string>())
                .Where(s => !string.IsNullOrWhiteSpace(s))
                .Select(s => s.Trim())
                .ToArray();

            switch (st)
            {
                // --- Exact integers ---
                case "bigint": return SQLBigInt.Instance;
                case "bit": return SQLBit.Instance;
                case "int": return SQLInt.Instance;
                case "smallint": return SQLSmallInt.Instance;
                case "tinyint": return SQLTinyInt.Instance;

                // --- Decimal/Numeric ---
                case "decimal":
                    // Precision defaults to 18 and scale to 0 when they are absent or not numbers.
                    return SQLDecimal.Instance(
                        ParseSpec(cleanSpecs, 0, 18),
                        ParseSpec(cleanSpecs, 1, 0));

                case "float": return SQLFloat.Instance;
                case "money": return SQLMoney.Instance;

                // Only the first argument is read, with 18 as the default.
                case "numeric":
                    return SQLNumeric.Instance(
                        ParseSpec(cleanSpecs, 0, 18));

                case "real": return SQLReal.Instance;
                case "smallmoney": return SQLSmallMoney.Instance;

                // --- Date/Time ---
                case "date": return SQLDate.Instance;
                case "datetime": return SQLDateTime.Instance;
                case "datetime2": return SQLDateTime2.Instance;
                case "datetimeoffset": return SQLDateTimeOffset.Instance;
                case "time": return SQLTime.Instance;

                // --- Character/Binary ---
                case "binary": return SQLBinary.Instance;
                case "char": return SQLChar.Instance;
                case "nchar": return SQLNChar.Instance;
                case "nvarchar": return SQLNVarChar.Instance;
                // This case matches only when the name arrives as one token spelled exactly
                // "nvarchar(max)" after lowercasing, with no inner spaces.
                case "nvarchar(max)": return SQLNVarCharMax.Instance;
                case "text": return SQLText.Instance;
                case "varchar": return SQLVarChar.Instance;
                case "varchar(max)": return SQLVarcharMax.Instance;

                default:
                    // Any other type name throws NotImplementedException.
                    throw new NotImplementedException();
            }
        }
    }
}
