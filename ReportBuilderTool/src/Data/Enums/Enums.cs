/*
 * Enumerations shared by the data layer and the dashboard: send states of claim status requests,
 * labels of dashboard file counters, message box styles, time windows, chart kinds and identity
 * mail kinds.
 */
using System.ComponentModel;

namespace ReportBuilderTool.Data.Enums
{
    // SendState of a claim status request (EDI_ClaimStatusHeader.SendState).
    public enum RequestStatus
    {
        /// <summary>
        /// The explicit values are the integers stored in SendState, so renumbering would change
        /// the meaning of existing rows.
        /// </summary>
        [Description("Pending")] Pending = 0,
        [Description("Sent")] Sent = 1,
        [Description("Failed")] Failed = 2,
        [Description("Response Received")] ResponseReceived = 3
    }

    public enum IndexCountLable
    {
        /// <summary>
        /// The Description text is the label shown. The numeric values are implicit, so reordering
        /// the members changes their numbers.
        /// </summary>
        [Description("Today Outgoing Files")] TodaySend,
        [Description("Today Incoming Files")] TodayTrans,
        [Description("This Week Outgoing Files")] ThisWeekSend,
        [Description("This Week Incoming Files")] ThisWeekTrans,
        [Description("This Month Outgoing Files")] ThisMonthSend,
        [Description("This Month Incoming Files")] ThisMonthTrans,
        [Description("This Month Outgoing Errors")] ThisMonthSendError,
        [Description("This Month Incoming Errors")] ThisMonthTransError
    }

    public enum MessageModelType { Ok, YesNo, Confirme }

    public enum IndexCountAndRef { Today, Yesterday, ThisWeek, LastWeek, ThisMonth, LastMonth }

    public enum IndexPageChartsTypes
    {
        /// <summary>
        /// The member undefined comes last.
        /// </summary>
        FilesAndPartnersCount, TopPartnerPerOutgoingFiles, TopPartnerPerIncomingFiles, PartnerTypes, MostCommonFilesSendMethod, undefined
    }

}

namespace ReportBuilderTool.Data.Enums
{
    /// <summary>
    /// Kinds of identity mail: confirming a mail address or resetting a password.
    /// </summary>
    public enum IdentityMail { ConfirmMail, ResetPassword }
}
