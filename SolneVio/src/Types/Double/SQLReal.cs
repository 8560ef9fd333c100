/*
 * Validates text against the real type through one shared, lazily built instance. Validate parses
 * with float.TryParse and checks the float limits. When the column lists allowed values, it also
 * requires the exact input text to be among them. PrintBoundaries reports the same limits.
 */
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.Double
{
    public class SQLReal : SQLDoubleType
    {
        private static volatile SQLReal instance;
        private static object syncRoot = new Object();
        public const string TypeName = "real";

        public static SQLReal Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SQLReal();
                        }
                    }
                }
                return instance;
            }
        }

        public override string PrintBoundaries()
        {
            // The limits are formatted with the current culture, so the decimal separator in this
            // text varies by machine.
            return $"Type: {TypeName}, MinValue: {float.MinValue}, MaxValue: {float.MaxValue}";
        }

        /// <summary>
        /// There is no NullValue branch here, so null or empty text fails float.TryParse and
        /// returns IncorrectOrMissingValue. columnStructure must not be null, because it is
        /// dereferenced before the null-conditional.
        /// </summary>
        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            bool couldParse = float.TryParse(value, out float numberValue);
            if (couldParse)
            {

                // Any finite float lies within these limits, so this branch is reached only by
                // values outside them.
                if (numberValue < float.MinValue || numberValue > float.MaxValue)
                {
                    return (false, ErrorType.boundaries);
                }
                else if (columnStructure.AllowedValues?.Count > 0 && !columnStructure.AllowedValues.Contains(value))
                {
                    return (false, ErrorType.ValueNotAllowed);
                }
                return (true, null);
            }
            else
            {
                return (false, ErrorType.IncorrectOrMissingValue);
            }
        }

        /// <summary>
        /// Returns true only when both objects have exactly the same runtime class, so a subclass
        /// counts as different, and a null argument throws.
        /// </summary>
        public static bool CompareTypes(SQLType type1, SQLType type2)
        {
            return type1.GetType() == type2.GetType();
        }
    }
}
