using System.ComponentModel;

namespace ReportBuilderTool.Services.LookUp
{
    // Code tables of the look-ups; the description is the tab-separated file ("code\tdescription" a line) that holds them.
    public enum LookupEnum
    {
        [Description("LookupFiles/ProcedureCodes.txt")] ProcedureCodes,
        [Description("LookupFiles/DiagnoseCodes.txt")] DiagnoseCodes,
        [Description("LookupFiles/RevenueCodes.txt")] RevenueCodes,
        [Description("LookupFiles/AdjustmentReasonCodes.txt")] AdjustmentReasonCodes,
        [Description("LookupFiles/ClaimPaymentAdjustmentReasonCodes.txt")] ClaimPaymentAdjustmentReasonCode,
        [Description("LookupFiles/ClaimStatusCodes.txt")] ClaimStatusCodes
    }
}
