/*
 * Base for time-of-day column types. An empty value passes, and any other value must parse as a
 * TimeSpan within MinTime to MaxTime inclusive.
 */
using System;

namespace SolneVio
{
    public abstract class SQLTimeType : SQLType
    {
        public TimeSpan MinTime { get; set; }
        public TimeSpan MaxTime { get; set; }

        public override string PrintBoundaries()
        {
            return $"value must be between {MinTime} and {MaxTime}";
        }

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            // Single quotes are stripped before the null check, e.g. "'12:30:00'" becomes
            // "12:30:00", and a value made only of quotes becomes empty and passes.
            if (value != null && value.Contains("'"))
            {
                value = value.Replace("'", "");
            }

            if (NullValue(value))
            {
                return (true, null);
            }

            // TimeSpan.TryParse also accepts a day part such as "1.02:00:00", so durations over a
            // day parse and only the bounds can reject them.
            if (TimeSpan.TryParse(value, out TimeSpan val))
            {
                if (val >= MinTime && val <= MaxTime)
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
