/*
 * Wraps stored records as table rows. ClaimStatusPortal copies into itself, by reflection, every
 * public property that ClaimStatusCustomModel declares or inherits from a given record, and then
 * derives text columns from the copied values. TablesLogsModel copies the fields of an audit-log
 * entity into columns, and their Display order sets where each column sits.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;

namespace ReportBuilderTool.Data.ViewModels.DataTableModels
{
    using ReportBuilderTool.Data.Database.Objects;
    using ReportBuilderTool.Helpers;

    // A claim-status request or response in the full-graph tables: the record, and the texts shown for it.
    public class ClaimStatusPortal : ClaimStatusCustomModel
    {
        public ClaimStatusPortal(ClaimStatusCustomModel record)
        {
            // The loop walks the base type's property list, so the get-only text properties
            // declared below are never touched. A settable property added to
            // ClaimStatusCustomModel is copied without any change here.
            foreach (var p in typeof(ClaimStatusCustomModel).GetProperties())
                p.SetValue(this, p.GetValue(record));
        }

        public string ClaimStatus => Id.ToString();
        /// <summary>
        /// Only a record that the extension reports as _277 reads "277 Response". Every other
        /// result, _276 included, is shown as a request.
        /// </summary>
        public string ClaimStatusType => this.GetClaimStatusType() == ClaimStatusProducts._277 ? "277 Response" : "276 Request";
        public string ClaimNumber => ClaimNo;
        public string Payer => PayerName;
        public string Partner => TradingPartnerId;
        /// <summary>
        /// This is null when ResponseId is null, because ?. skips the ToString call.
        /// </summary>
        public string Response => ResponseId?.ToString();
    }

    // A row of the table-actions audit log.
    public class TablesLogsModel
    {
        public TablesLogsModel(TablesActionsLog log)
        {
            UserMail = log.UserMail;
            TableName = log.TableName;
            // The value is kept as its ToString text, so the table shows and sorts a string.
            ActionType = log.ActionType.ToString();
            ActionColumn = log.ActionColumn;
            ActionKey = log.ActionKey;
            CreatedAt = log.CreatedAt;
        }

        /// <summary>
        /// Orders 1 to 6 give the sequence of the columns to any code that reads
        /// DisplayAttribute.Order.
        /// </summary>
        [Display(Order = 1)] public string UserMail { get; set; }
        [Display(Order = 2)] public string TableName { get; set; }
        [Display(Order = 3)] public string ActionType { get; set; }
        [Display(Order = 4)] public string ActionColumn { get; set; }
        [Display(Order = 5)] public string ActionKey { get; set; }
        [Display(Order = 6)] public DateTime CreatedAt { get; set; }
    }
}
