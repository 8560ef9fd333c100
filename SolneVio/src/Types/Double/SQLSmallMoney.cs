/*
 * Validates smallmoney column text in three steps: parse as double, compare against the scaled
 * 32-bit limits, then check the column's allowed-value list. One shared instance is built lazily
 * under a lock with a double check; it keeps no per-column data, so the list comes from the
 * ColumnStructure argument.
 */
using System.Data.SqlTypes;

namespace SolneVio.Types.Double
{
    /// <summary>
    /// Smallmoney column; null text is not accepted and yields IncorrectOrMissingValue.
    /// </summary>
    public class SQLSmallMoney : SQLDoubleType
    {
        private static volatile SQLSmallMoney instance;
        private static object syncRoot = new System.Object();

        public const string TypeName = "smallmoney";

        /// <summary>
        /// The outer null test skips the lock once the instance exists; the inner test stops two
        /// threads that both saw null from each building one.
        /// </summary>
        public static SQLSmallMoney Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SQLSmallMoney();
                        }
                    }
                }
                return instance;
            }
        }

       
        /// <summary>
        /// Limits are the signed 32-bit range scaled by 10^4: -2147483648 / 10000 = -214748.3648.
        /// Being doubles, they are compared in binary floating point.
        /// </summary>
        private double MinValue = -214748.3648;
        private double MaxValue = 214748.3647;

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            bool couldParse = double.TryParse(value, out double numberValue);
            if (couldParse)
            {
                if (numberValue < MinValue || numberValue > MaxValue)
                {
                    return (false, ErrorType.boundaries);
                }
                else if (columnStructure.AllowedValues?.Count > 0 && !columnStructure.AllowedValues.Contains(value))
                {
                    // Reached only for a non-empty list, since a null or empty list skips the
                    // check. The raw text is matched, not the parsed number, so "5" and "5.0"
                    // differ.
                    return (false, ErrorType.ValueNotAllowed);
                }
                return (true, null);
            }
            else
            {
                return (false, ErrorType.IncorrectOrMissingValue);
            }
        }
    }
}
