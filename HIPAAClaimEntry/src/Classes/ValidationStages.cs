/*
 * Four named validation states, with NotValidated as the zero default.
 */
namespace HIPAAClaimEntry.Classes
{
    public enum ValidationStages
    {
        NotValidated,
        AllowedToProcess,
        Validated,
        Error
    }
}
