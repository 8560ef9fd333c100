/*
 * Base for floating-point column types: an empty value passes, text that double.TryParse rejects
 * is a DataStructure error, and the bounds are the full double range.
 */
namespace SolneVio
{
    public abstract class SQLDoubleType : SQLType
    {
        public override string PrintBoundaries()
        {
            return $"value must be between {double.MinValue} and {double.MaxValue}";
        }

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            if (NullValue(value))
            {
                return (true, null);
            }

            if (double.TryParse(value, out double val))
            {
                // Any ordinary parsed number passes this check; only NaN, which fails both
                // comparisons, or infinity, if the culture's symbols parse, return a boundaries
                // error.
                if (val >= double.MinValue && val <= double.MaxValue)
                {
                    return (true, null);
                }
                else
                {
                    return (false, ErrorType.boundaries);
                }
            }
            else
            {
                return (false, ErrorType.DataStructure);
            }
        }
    }
}
