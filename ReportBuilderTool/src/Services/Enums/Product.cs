/*
 * Declares the enums the services share. Where a member carries a Description, EnumReader shows
 * and parses that text; the other members are shown and parsed by their names.
 */
using System.ComponentModel;

namespace ReportBuilderTool.Services.Enums
{
    // Products of the suite; the description is the ProductKey of a ServersSettings entry.
    public enum Product
    {
        /// <summary>
        /// These descriptions must equal the ProductKey texts in the settings, because
        /// ApplicationSetupServices.ApplicationInitialized compares ProductKey against them.
        /// </summary>
        [Description("Report Builder")] ReportBuilder,
        [Description("Claim Master")] ClaimMaster,
        [Description("Claim Payment Master")] ClaimPaymentMaster,
        [Description("Enrollment Master")] EnrollmentMaster,
        [Description("Claim Status")] ClaimStatus,
        /// <summary>
        /// ReportBuilder is 0, so it is default(Product) and is what GetValueFromDescription
        /// returns for unknown text.
        /// </summary>
        [Description("Undefined")] Undefined
    }

    public enum PopupStateType { info, success, error, warning }

    public enum DbEngine
    {
        [Description("Undefined")] Undefined,
        [Description("MS SQL Server")] MsSqlEngine,
        [Description("MySQL")] MySQL
    }

    public enum GenderEnum
    {
        /// <summary>
        /// GetValueFromDescription&lt;GenderEnum&gt;("f") gives Female, since matching ignores
        /// case.
        /// </summary>
        [Description("M")] Male,
        [Description("F")] Female,
        [Description("U")] Unknown
    }

    public enum ClaimTypeEnum
    {
        [Description("P")] Professional,
        [Description("I")] Institutional,
        [Description("D")] Dental
    }

    public enum FormsType { cms1500, cms1500_0212, hcfa1500, ub04, ub92, ada2000, ada2004, ada2006, ada2012 }

    public enum PrintFormatEnum { PDF, TIFF }

    /// <summary>
    /// The 276 request and the 277 response. ClaimStatusPortal and Printer.PrintCS choose their
    /// texts and documents by these values.
    /// </summary>
    public enum ClaimStatusProducts { _276, _277 }

    // Days since the service date of an unpaid claim (the page names 1..5).
    public enum AgingReportRange
    {
        /// <summary>
        /// The values are set explicitly, so a page number cast to AgingReportRange lands on the
        /// member shown. 0 (All) is also the default.
        /// </summary>
        [Description("All")] All = 0,
        [Description("0-30")] From0To30 = 1,
        [Description("31-60")] From31To60 = 2,
        [Description("61-90")] From61To90 = 3,
        [Description("91-120")] From91To120 = 4,
        [Description("Over 120")] Over120 = 5
    }
}
