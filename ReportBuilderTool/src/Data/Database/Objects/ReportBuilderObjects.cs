/*
 * Row shapes the Report Builder reads and writes: a claim view and a paid-claim sum view keyed by
 * claim number, payment tracking rows, per-payer amounts, audit entries for dashboard table
 * actions, log events, user notifications and a name/value pair for query parameters. Only the two
 * views mark a key with [Key]. The other types carry a plain Id or no key property at all.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.Enums;
using Serilog.Events;

namespace ReportBuilderTool.Data.Database.Objects
{
    // One claim of Claim Master as the Report Builder database shows it (view ClaimsView).
    public class ClaimsView
    {
        /// <summary>
        /// The claim number is the key, so the view must give at most one row per claim number.
        /// </summary>
        [Key] public string ClaimNo { get; set; }
        public string ClaimType { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string SubscriberId { get; set; }
        public string Relationship { get; set; }
        /// <summary>
        /// These two counts are nullable, so they can be absent on a row.
        /// </summary>
        public int? AgeAtServiceDate { get; set; }
        public int? LengthOfStay { get; set; }
        /// <summary>
        /// AgingReportRangeSql buckets claims on this column. A NULL date makes DATEDIFF NULL, so
        /// such a claim falls into no bucket except the catch-all "1 = 1".
        /// </summary>
        public DateTime? ServiceDateFrom { get; set; }
        public DateTime? ServiceDateTo { get; set; }
        public string PrincipalProcedure { get; set; }
        public string OtherProcedure { get; set; }
        public string PrincipalDiagnosis { get; set; }
        public string OtherDiagnosis { get; set; }
        public string RevenueCodes { get; set; }
        public string PrimaryPayer { get; set; }
        public string BillProvFirst { get; set; }
        public string BillProvLast { get; set; }
        public string BillProvNPI { get; set; }
        /// <summary>
        /// Nullable, unlike the amounts of PaidClaimAccumulator, so a claim without a total still
        /// loads.
        /// </summary>
        public decimal? TotalChargedAmount { get; set; }
        public bool Cancelled { get; set; }
    }

    // Sums of a paid claim over its selected payment records (view PaidClaimAccumulator).
    public class PaidClaimAccumulator
    {
        /// <summary>
        /// One row per claim number. The amounts below are totals over that claim's selected
        /// payment records.
        /// </summary>
        [Key] public string ClaimNo { get; set; }
        public string PayerName { get; set; }
        /// <summary>
        /// The amount properties are non-nullable decimals, so the view must return 0 rather than
        /// NULL for them, or the row cannot be read into this type.
        /// </summary>
        public decimal ClaimChargedAmount { get; set; }
        public decimal PayerPaidAmount { get; set; }
        public decimal PayerPendingAmount { get; set; }
        public decimal PayerPatientPendingAmount { get; set; }
        public decimal PayerPendingChargedAmountAfterAdj { get; set; }
        public decimal PayerChargedAmountAfterAdj { get; set; }
        public decimal PatientResponsibility { get; set; }
        public decimal PayerPatientAmount { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
        public bool Cancelled { get; set; }
    }

    // Payment records (EDI_PaidClaims rows) found for a claim number.
    public class PaidClaimsTracker
    {
        public long Id { get; set; }
        /// <summary>
        /// Limits the claim number to 50 characters.
        /// </summary>
        [MaxLength(50)]
        public string ClaimNo { get; set; }
        /// <summary>
        /// Each row points at one payment record, so a claim with several payments has several
        /// tracker rows that share a ClaimNo.
        /// </summary>
        public long PaidClaimRecordId { get; set; }
        public bool Cancelled { get; set; }
        /// <summary>
        /// Marks whether this payment record counts as selected for the claim.
        /// </summary>
        public bool Selected { get; set; }
    }

    /// <summary>
    /// Per-payer amounts without a claim number or key property. The four amounts have the same
    /// names as columns of PaidClaimAccumulator.
    /// </summary>
    public class PayerPaidClaimsTracker
    {
        public string PayerName { get; set; }
        public decimal PayerChargedAmountAfterAdj { get; set; }
        public decimal PayerPaidAmount { get; set; }
        public decimal PatientResponsibility { get; set; }
        public decimal PayerPatientAmount { get; set; }
    }

    // Audit of a filter/sort action on a table of the dashboard.
    public class TablesActionsLog
    {
        public long Id { get; set; }
        public string UserId { get; set; }
        public string UserMail { get; set; }
        public string UserFirstName { get; set; }
        public string UserLasttName { get; set; }
        public string TableName { get; set; }
        public string TableLink { get; set; }
        /// <summary>
        /// The action is stored as the TableActionsEnum value, next to the column and key it
        /// applied to.
        /// </summary>
        public TableActionsEnum ActionType { get; set; }
        public string ActionColumn { get; set; }
        public string ActionKey { get; set; }
        /// <summary>
        /// The query parameters of the action are kept as one string.
        /// </summary>
        public string QueryParameters { get; set; }
        public DateTime CreatedAt { get; set; }
    }

    // One event of the system log (Serilog compact JSON).
    public class LogModel
    {
        public long Id { get; set; }
        public string Exception { get; set; }
        public string ExceptionFrom { get; set; }
        /// <summary>
        /// The level uses Serilog's own LogEventLevel. TimeStamp is a string, so any ordering or
        /// comparison on it is textual.
        /// </summary>
        public LogEventLevel Level { get; set; }
        public string MessageTemplate { get; set; }
        public string TimeStamp { get; set; }
    }

    public class RecentNotification
    {
        /// <summary>
        /// Nullable, so a notification can exist before it has an id.
        /// </summary>
        public int? Id { get; set; }
        public string UserId { get; set; }
        public string EventOwner { get; set; }
        public string Messag { get; set; }
        public string EventLink { get; set; }
        /// <summary>
        /// Names the product of the suite the event belongs to.
        /// </summary>
        public Product Product { get; set; }
        public DateTime EventTime { get; set; }
        public bool Read { get; set; }
    }

    /// <summary>
    /// A parameter name and its value. The value is typed object, so it can hold any type.
    /// </summary>
    public class DBParam
    {
        public string ParamName { get; set; }
        public object ParamVal { get; set; }
    }
}
