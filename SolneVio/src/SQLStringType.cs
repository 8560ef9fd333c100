/*
 * Base for string column types, checked only by length. An empty value passes before the length
 * test, so a MinLength above zero never rejects it.
 */
namespace SolneVio
{
    public abstract class SQLStringType : SQLType
    {
        public long MinLength { get; set; }
        public long MaxLength { get; set; }

        public override string PrintBoundaries()
        {
            return $"length must be between {MinLength} and {MaxLength}";
        }

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            if (NullValue(value))
            {
                return (true, null);
            }

            // Length counts UTF-16 characters, e.g. with MaxLength 10 an 11-character value is a
            // boundaries error; this type never returns DataStructure.
            if (value.Length >= MinLength && value.Length <= MaxLength)
            {
                return (true, null);
            }
            else
            {
                return (false, ErrorType.boundaries);
            }
        }
    }
}
