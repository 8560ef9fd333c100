/*
 * Six code-group kinds, ECodes through ValueCodes, with implicit values 0 to 5.
 */
namespace  HIPAAClaimMaster.Classes.AddISegments
{
    internal enum TypeOfHiCodes
    {
        ECodes,
        ConditionCodes,
        ConditionCodesProf,
        OccurenceCodes,
        OccurenceSpanCodes,
        ValueCodes
    }
}
