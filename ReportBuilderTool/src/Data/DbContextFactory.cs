/*
 * Finds the settings record of a product in the loaded ServersSettings and points EF Core options
 * at it, through UseMySQL for MySQL and UseSqlServer for any other engine. CreateDbContext throws
 * when no record matches, while DbConfigurationHandler returns nulls and leaves the choice to its
 * caller.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Data
{
    // Points a context's options at the database that ServersSettings names for a product, through the engine it names.
    public class DbContextFactory
    {
        public DbContextOptionsBuilder<TContext> CreateDbContext<TContext>(DbContextOptionsBuilder<TContext> builder, Product product) where TContext : DbContext
        {
            // The match is on ProductKey equal to the product's enum description. When several
            // entries share a key, the first one wins.
            var record = new DbConfigurationHandler().GetDatabaseConfiguration(product).record;
            if (record == null)
                throw new InvalidOperationException($"No database connection found for {product.GetEnumDescription()}");
            UseEngine(builder, record);
            return builder;
        }

        /// <summary>
        /// Static and taking the non-generic builder, so it can configure options of any context
        /// type from a record.
        /// </summary>
        public static DbContextOptionsBuilder UseEngine(DbContextOptionsBuilder builder, DatabaseInformationRecord record) =>
            record.DbEngine == DbEngine.MySQL
                ? builder.UseMySQL(record.ConnectionString())
                : builder.UseSqlServer(record.ConnectionString());
    }

    public class DbConfigurationHandler
    {
        public (DatabaseInformationRecord record, string connectionString) GetDatabaseConfiguration(Product product)
        {
            // If ServersSettings is null or has no matching entry, both items of the result are
            // null.
            var record = InstantiateQueryRepo.ServersSettings?
                .FirstOrDefault(s => s.ProductKey == product.GetEnumDescription())?.DatabaseInformationRecord;
            return (record, record?.ConnectionString());
        }
    }
}
