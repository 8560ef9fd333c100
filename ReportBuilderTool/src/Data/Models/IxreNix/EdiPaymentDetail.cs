/*
 * Holds one payment detail row as plain settable properties with no logic; nearly every value,
 * amounts and counts included, is a string, so callers must parse before doing arithmetic.
 */
namespace ReportBuilderTool.Data.Models.IxreNix
{
    public partial class EdiPaymentDetail
    {
        public decimal Id { get; set; }
        public decimal? PaymentId { get; set; }
        public string InsuredId { get; set; }
        public string RemittanceRefType { get; set; }
        public string RemittanceReference { get; set; }
        public string PaymentAction { get; set; }
        /// <summary>
        /// Because amounts are strings they compare as text, so "100" sorts before "9".
        /// </summary>
        public string Amount { get; set; }
        public string BilledAmount { get; set; }
        public string OtherIdqual { get; set; }
        public string OtherId { get; set; }
        public string CoveragePeriod { get; set; }
        public string AdministrativeInfo { get; set; }
        public string ContractServiceCharge { get; set; }
        public string InsurancePremiumInfo { get; set; }
        public string ServiceCharge { get; set; }
        /// <summary>
        /// Adjustments sit in three fixed numbered amount and reason pairs rather than a
        /// collection.
        /// </summary>
        public string AdjAmount { get; set; }
        public string AdjReason { get; set; }
        public string AdjAmount2 { get; set; }
        public string AdjReason2 { get; set; }
        public string AdjAmount3 { get; set; }
        public string AdjReason3 { get; set; }
        public string MemberCount { get; set; }
        public string MemberUnit { get; set; }
    }
}
