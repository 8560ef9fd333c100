/*
 * Base for date and time column types. A value passes when it is empty, or when it parses as a
 * DateTime within MinValue to MaxValue inclusive. Text that cannot be parsed is a DataStructure
 * error, and a date outside the range is a boundaries error. Subclasses supply the bounds and the
 * input format.
 */
using System;

namespace SolneVio
{
    public abstract class SQLDateTimeType : SQLType
    {
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }

        public override string PrintBoundaries()
        {
            return $"value must be between {MinValue} and {MaxValue}";
        }

        public abstract string FormateInput(DateTime date);

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            if (NullValue(value))
            {
                return (true, null);
            }

            // DateTime.TryParse uses the current culture, so the same text such as "03/04/2020"
            // can give different dates on different machines.
            if (DateTime.TryParse(value, out DateTime val))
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
