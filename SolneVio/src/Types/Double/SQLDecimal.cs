/*
 * Checks text values against a decimal column with a chosen precision and scale. Instance builds a
 * fresh object on every call, and the constructor works out the bounds once. Validate then accepts
 * text that NullValue flags, reports unparsable text as DataStructure and reports numbers outside
 * the bounds as boundaries.
 */
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.Double
{
    public class SQLDecimal : SQLDoubleType
    {
        public const string TypeName = "decimal";

        public int Precision { get; private set; }

        public int Scale { get; private set; }

        public decimal MinValue { get; private set; }
        public decimal MaxValue { get; private set; }

        private SQLDecimal(int precision, int scale)
        {
            Precision = precision;
            Scale = scale;
            // Casting a double larger than decimal can hold throws OverflowException. For example,
            // precision 38 with scale 0 asks for 10^38, which is above decimal's maximum of about
            // 7.9×10^28, so the catch widens the bounds to the whole decimal range.
            try
            {
                // Example: precision 5, scale 2 gives MinValue -999.99 and MaxValue 1000 - 0.01 =
                // 999.99.
                MinValue = -1 * ((decimal)Math.Pow(10, precision - scale) - (decimal)Math.Pow(10, -1 * scale));
                MaxValue = (decimal)Math.Pow(10, precision - scale) - (decimal)Math.Pow(10, -1 * scale);
            }
            catch (OverflowException e)
            {
                MinValue = decimal.MinValue;
                MaxValue = decimal.MaxValue;
            }
        }

        /// <summary>
        /// Unlike the singleton types, this returns a new object on each call, because the bounds
        /// depend on the arguments.
        /// </summary>
        public static SQLDecimal Instance(int precision, int scale)
        {
            return new SQLDecimal(precision, scale);
        }

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            if (NullValue(value))
            {
                return (true,null);
            }

            // decimal.TryParse reads the text with the current culture's number format, so the
            // accepted decimal separator depends on the machine settings.
            bool success = decimal.TryParse(value, out decimal decimalValue);
            if (success)
            {
                // Example: with precision 5 and scale 2, "1000" returns boundaries, but "0.001"
                // passes, because extra decimal places are not rejected on their own.
                if (decimalValue < MinValue || decimalValue > MaxValue)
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
