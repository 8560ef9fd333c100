namespace ReportBuilderTool.Data.Models
{
    // A payer stored in the Claim Status database (table StoredPayer).
    public class StoredPayer
    {
        public string PayerId { get; set; }
        public string PayerIdqual { get; set; }
        public string Naiccode { get; set; }
        public string PayerName { get; set; }
    }

    // Settings of the Claim Status Checker host program (appsettings.json section ClaimStatusOptions).
    public class ClaimStatusOptions
    {
        public string ClaimStatusCheckerDirectory { get; set; }
        public string ClaimStatusCheckerExecutable { get; set; } = "ClaimStatusChecker";
    }
}
