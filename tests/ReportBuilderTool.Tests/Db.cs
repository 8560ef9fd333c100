/*
 * Rebuilds the test databases on the MariaDB server named by each product's configuration record.
 * ReportBuilder drops the Report Builder database and has UpdateDb create it again. Product drops
 * and creates a product database, then runs only the CREATE TABLE statements of the named tables
 * from the EF Core create script. Both take server, port, credentials and database name from
 * DbConfigurationHandler.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;
using MySql.Data.MySqlClient;
using ReportBuilderTool.Data;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Tests
{
    // Fresh test databases on the MariaDB of this machine, named by the test appsettings.json.
    internal static class Db
    {
        /// <summary>
        /// Call this first so the test starts on an empty Report Builder database rebuilt by
        /// UpdateDb; the test fails if UpdateDb reports failure.
        /// </summary>
        public static ReportBuilderQuery ReportBuilder()
        {
            Drop(Services.Enums.Product.ReportBuilder);
            var query = InstantiateQueryRepo.GetReportBuilderQuery(null);
            Assert.True(query.UpdateDb());
            return query;
        }

        /// <summary>
        /// Returns an open context with CurrentProduct set, holding only the listed tables; the
        /// caller disposes it.
        /// </summary>
        public static HipaaSuiteDbContext Product(Product product, params string[] createTables)
        {
            Drop(product, create: true);
            var options = new DbContextOptionsBuilder<HipaaSuiteDbContext>();
            new DbContextFactory().CreateDbContext(options, product);
            var context = new HipaaSuiteDbContext(options.Options) { CurrentProduct = product };
            var script = context.Database.GenerateCreateScript();
            // the wide EDI tables pass InnoDB's row-size check only outside strict mode (same session)
            context.Database.OpenConnection();
            // The connection opened just above stays open across commands, which keeps this
            // session setting in force for the statements below.
            context.Database.ExecuteSqlRaw("SET SESSION innodb_strict_mode = 0");
            // The backquotes make the match exact, so `EDI_Claims` does not select
            // `EDI_ClaimDetail`; tables not listed are never created.
            foreach (var statement in script.Split(";").Where(s => createTables.Any(t => s.Contains($"CREATE TABLE `{t}`"))))
                context.Database.ExecuteSqlRaw(statement);
            return context;
        }

        private static ReportBuilderTool.Data.Database.Objects.DatabaseInformationRecord Record(Product product) =>
            new DbConfigurationHandler().GetDatabaseConfiguration(product).record;

        private static void Drop(Product product, bool create = false)
        {
            var record = Record(product);
            // The connection string names no database, so the named database can be dropped and
            // created from here.
            using var connection = new MySqlConnection($"Server={record.DatabaseServer};Port={record.Port};Uid={record.Username};Pwd={record.Password};");
            connection.Open();
            using var command = new MySqlCommand($"DROP DATABASE IF EXISTS `{record.DatabaseName}`", connection);
            command.ExecuteNonQuery();
            // ReportBuilder stops after the drop and leaves the creation to UpdateDb.
            if (!create) return;
            command.CommandText = $"CREATE DATABASE `{record.DatabaseName}`";
            command.ExecuteNonQuery();
        }
    }
}
