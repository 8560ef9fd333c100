/*
 * Names five kinds of error, from table relations to values not allowed.
 */
namespace SolneVio
{
    public enum ErrorType
    {
        TableRelations,
        IncorrectOrMissingValue,
        DataStructure,
        boundaries,
        ValueNotAllowed,
    }
}
