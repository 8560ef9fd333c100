/*
 * Base for whole-number column types. An empty value passes, and any other value must parse as a
 * long and lie within MinValue to MaxValue inclusive.
 */
namespace SolneVio
{
    public abstract class SQLNumericType : SQLType
    {
        public long MinValue { get; set; }
        public long MaxValue { get; set; }

        public override string PrintBoundaries()
        {
            return $"value must be between {MinValue} and {MaxValue}";
        }

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            if (NullValue(value))
            {
                return (true, null);
            }

            // Text like "1.5" or a number beyond the long range fails to parse and gives
            // DataStructure; with bounds 0 to 255, "300" parses and gives boundaries.
            if (long.TryParse(value, out long val))
            {
                if (val >= MinValue && val <= MaxValue)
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
