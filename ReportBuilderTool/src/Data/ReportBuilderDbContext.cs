/*
 * Defines the Entity Framework Core context over ASP.NET Core Identity's user tables plus the
 * claim, tracker, log, notification, cache and settings sets. OnModelCreating maps most entities
 * to fixed table names. On providers other than SQL Server, it also clears column types that only
 * SQL Server understands.
 */
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;

namespace ReportBuilderTool.Data
{
    // The dashboard's own database: users (Identity), claim/paid-claim trackers, logs, notifications, chart cache.
    public class ReportBuilderDbContext : IdentityDbContext<AppUser>
    {
        public ReportBuilderDbContext(DbContextOptions<ReportBuilderDbContext> options) : base(options) { }

        public DbSet<ClaimsView> ClaimsView { get; set; }
        public DbSet<PaidClaimAccumulator> PaidClaimAccumulator { get; set; }
        public DbSet<PaidClaimsTracker> PaidClaimsTracker { get; set; }
        public DbSet<ClaimsTracker> ClaimsTracker { get; set; }
        /// <summary>
        /// The code-concat, settings and database-information sets get no ToTable call below, so EF
        /// Core names their tables after these DbSet properties.
        /// </summary>
        public DbSet<ClaimProcCodesConcat> ClaimProcCodesConcat { get; set; }
        public DbSet<ClaimDiagCodesConcat> ClaimDiagCodesConcat { get; set; }
        public DbSet<ClaimRevCodesConcat> ClaimRevCodesConcat { get; set; }
        public DbSet<LogModel> Logs { get; set; }
        public DbSet<TablesActionsLog> TablesActionsLogs { get; set; }
        public DbSet<RecentNotification> RecentNotifications { get; set; }
        public DbSet<ArchivedNotification> ArchivedNotifications { get; set; }
        public DbSet<CachingModel> CachingModels { get; set; }
        public DbSet<ApplicationSettings> ApplicationSettings { get; set; }
        public DbSet<DatabaseInformationRecord> DatabaseInformationRecords { get; set; }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // This call must run first: IdentityDbContext configures its tables and keys here, and
            // the mappings below add to that model.
            base.OnModelCreating(builder);
            builder.Entity<ClaimsView>().ToTable("ClaimsView");
            builder.Entity<PaidClaimAccumulator>().ToTable("PaidClaimAccumulator");
            builder.Entity<PaidClaimsTracker>().ToTable("PaidClaimsTracker");
            builder.Entity<ClaimsTracker>().ToTable("ClaimsTracker");
            builder.Entity<LogModel>().ToTable("Logs");
            builder.Entity<TablesActionsLog>().ToTable("TablesActionsLogs");
            builder.Entity<RecentNotification>().ToTable("RecentNotifications");
            builder.Entity<ArchivedNotification>().ToTable("ArchivedNotifications");
            builder.Entity<CachingModel>().ToTable("CachingModels");
            // TablesSchema is kept out of the model, so it is neither read from nor written to the
            // database.
            builder.Entity<DatabaseInformationRecord>().Ignore(r => r.TablesSchema);

            // column types written for SQL Server ("[nvarchar](max)", "money") are left to the provider elsewhere
            if (!Database.IsSqlServer())
            {
                // Runs after every entity, Identity ones included, is configured. A type starting
                // with "[" (as in "[nvarchar](max)"), exactly "money", or starting with "nvarchar"
                // is reset to null so the provider picks its default, while "decimal(15,3)" is
                // kept. The ?. calls skip properties with no explicit type.
                foreach (var entity in builder.Model.GetEntityTypes())
                    foreach (var property in entity.GetProperties())
                        if (property.GetColumnType()?.StartsWith("[") == true || property.GetColumnType() == "money" || property.GetColumnType()?.StartsWith("nvarchar") == true)
                            property.SetColumnType(null);
            }
        }
    }
}
