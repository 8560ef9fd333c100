/*
 * Payer name and identifiers, with Naiccode and PayerEntityId prefilled with default values that
 * callers may overwrite.
 */
namespace ReportBuilderTool.Data.ViewModels.ClaimStatusModels
{
    public class CustomPayer
    {
        public string PayerName { get; set; }
        public string PayerIdqual { get; set; }
        public string PayerId { get; set; }
        public string Naiccode { get; set; } = "5010";
        public string PayerEntityId { get; set; } = "PR";
    }
}
