/*
 * An EF Core context over the database of one product of the suite. The options it receives decide
 * which product's database it reaches. OnModelCreating maps entities to fixed table names and
 * links them: send and transfer logs to trading partners, transfer logs to their errors, claims to
 * claim lines, and payments to paid claims and provider-level adjustments.
 */
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Models.CPM;
using ReportBuilderTool.Data.Models.IxreNix;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data
{
    // The database of one product of the suite (Claim Master, Claim Payment Master, Enrollment Master, Claim Status).
    public class HipaaSuiteDbContext : DbContext
    {
        /// <summary>
        /// Takes non-generic options, so options built for any product can be passed in.
        /// </summary>
        public HipaaSuiteDbContext(DbContextOptions options) : base(options) { }

        /// <summary>
        /// Not part of the model, and the mapping below does not read it.
        /// </summary>
        public Product CurrentProduct { get; set; }

        /// <summary>
        /// Entity types without a ToTable call below take their table name from EF Core conventions
        /// or from the entity classes themselves.
        /// </summary>
        public DbSet<EdiClaim> EdiClaims { get; set; }
        public DbSet<EdiClaimDetail> EdiClaimDetails { get; set; }
        public DbSet<EdiClaimPayment> EdiClaimPayments { get; set; }
        public DbSet<EdiPaidClaim> EdiPaidClaims { get; set; }
        public DbSet<SendLog> SendLogs { get; set; }
        public DbSet<TransLog> TransLogs { get; set; }
        public DbSet<TransLogError> TransLogErrors { get; set; }
        public DbSet<TradingPartner> TradingPartners { get; set; }
        public DbSet<StoredPayer> StoredPayers { get; set; }
        public DbSet<RealTimeLog> RealTimeLogs { get; set; }
        public DbSet<EdiClaimStatusHeader> EdiClaimStatusHeaders { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // TradingPartnerId is named as key explicitly, and SendLog and TransLog rows point at
            // it.
            modelBuilder.Entity<TradingPartner>(e => { e.ToTable("TradingPartner"); e.HasKey(p => p.TradingPartnerId); });
            modelBuilder.Entity<SendLog>(e =>
            {
                e.ToTable("SendLog");
                // SendLog.TradingPartner is the foreign key column and TradingPartnerDetails the
                // navigation. WithMany() leaves TradingPartner without a collection back.
                e.HasOne(s => s.TradingPartnerDetails).WithMany().HasForeignKey(s => s.TradingPartner);
            });
            modelBuilder.Entity<TransLog>(e =>
            {
                e.ToTable("TRANS_LOG");
                e.HasOne(s => s.TradingPartnerDetails).WithMany().HasForeignKey(s => s.TradingPartner);
                // Errors of a transfer log are tied to it through TransLogId and are reachable
                // from both ends.
                e.HasMany(s => s.TransLogErrors).WithOne(t => t.TransLog).HasForeignKey(t => t.TransLogId);
            });
            modelBuilder.Entity<TransLogError>().ToTable("TransLogError");
            // PayerId does not follow the Id naming convention, so the key has to be set here.
            modelBuilder.Entity<StoredPayer>(e => { e.ToTable("StoredPayer"); e.HasKey(p => p.PayerId); });
            modelBuilder.Entity<RealTimeLog>().ToTable("RealTimeLog");
            // Only the claim status header gets a table here. The detail table has no DbSet in
            // this context.
            modelBuilder.Entity<EdiClaimStatusHeader>().ToTable("EDI_ClaimStatusHeader");
            // Claim lines point at their claim through ClaimId, which lets queries Include
            // EdiClaimDetails.
            modelBuilder.Entity<EdiClaimDetail>().HasOne(d => d.EdiClaim).WithMany(c => c.EdiClaimDetails).HasForeignKey(d => d.ClaimId);
            modelBuilder.Entity<EdiPaidClaim>().HasOne(p => p.ClaimPayment).WithMany(p => p.PaidClaims).HasForeignKey(p => p.PaymentId);
            // EdiProviderLevelAdjustment has no DbSet, so this call is what brings it into the
            // model.
            modelBuilder.Entity<EdiProviderLevelAdjustment>().HasOne(p => p.ClaimPayment).WithMany(p => p.ProviderLevelAdjustment).HasForeignKey(p => p.PaymentId);
        }
    }
}
