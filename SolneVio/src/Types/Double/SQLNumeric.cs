/*
 * Checks text against a numeric column described only by its precision. The constructor sets the
 * bounds to plus or minus (10^precision − 1), and Validate parses with Int64.TryParse, so only
 * whole numbers can pass.
 */
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.Double
{
    public class SQLNumeric : SQLDoubleType
    {
        public const string TypeName = "numeric";

        public decimal MinValue { get; }
        public decimal MaxValue { get; }

        private SQLNumeric(int precision)
        {
            try
            {
                // Example: precision 3 gives -999 to 999. With precision 29 or more, 10^precision
                // is beyond decimal's range, so the cast throws and the catch falls back to the
                // full decimal range.
                this.MinValue = -1 * (decimal)Math.Pow(10, precision) + 1;
                this.MaxValue = (decimal)Math.Pow(10, precision) - 1;
            }
            catch (OverflowException e)
            {
                this.MinValue = decimal.MinValue;
                this.MaxValue = decimal.MaxValue;
            }
        }

        public static SQLNumeric Instance(int precision)
        {
            return new SQLNumeric(precision);
        }

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            if (NullValue(value))
            {
                return (true,null);
            }

            // Text with a decimal point, such as "12.5", or a whole number beyond the long range
            // fails this parse and returns DataStructure rather than boundaries.
            bool success = Int64.TryParse(value, out long longValue);
            if (success)
            {
                // longValue converts implicitly to decimal for the comparison; with precision 3,
                // "1000" returns boundaries.
                if (longValue < MinValue || longValue > MaxValue)
                {
                    return (false, ErrorType.boundaries);
                }
                return (true, null);
            }
            else
            {
                return (false, ErrorType.DataStructure);
            }
        }
    }
}
