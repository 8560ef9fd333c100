/*
 * Helpers for SQL the Report Builder writes by hand. ExecuteRawSql runs a raw query on an EF Core
 * context and maps each row with a function the caller supplies. DbSchema reads database and
 * schema names of the products from ServersSettings so queries can name tables in other databases,
 * falling back to "CM", "CPM", "ReportBuilder", "CS" and schema "dbo" when settings are missing.
 * AgingReportRangeSql turns an aging bucket into a WHERE condition.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Data.Helpers
{
    public static class ExecuteRawSql
    {
        // Runs a raw query on the context's connection and maps every row.
        public static async Task<List<T>> RawSqlQuery<T>(this DbContext context, string query, Func<DbDataReader, T> map, CancellationToken cancellationToken = default)
        {
            // The command is built on the context's own connection and disposed by the using. The
            // connection itself is left to the context.
            using var command = context.Database.GetDbConnection().CreateCommand();
            command.CommandText = query;
            // EF Core's open and close calls leave a connection open if it was already open before
            // this call, so an open connection of the caller is not closed here.
            await context.Database.OpenConnectionAsync(cancellationToken);
            try
            {
                // The reader is disposed at the end of the try block, before the finally closes
                // the connection.
                using var reader = await command.ExecuteReaderAsync(cancellationToken);
                var entities = new List<T>();
                while (await reader.ReadAsync(cancellationToken))
                    entities.Add(map(reader));
                return entities;
            }
            finally
            {
                // Runs on success, exception or cancellation alike.
                await context.Database.CloseConnectionAsync();
            }
        }
    }

    // Database and schema names of the product databases, read from ServersSettings.
    public static class DbSchema
    {
        /// <summary>
        /// Returns null when settings are not loaded or no entry has the product's description as
        /// ProductKey.
        /// </summary>
        private static DatabaseInformationRecord Record(Product product) =>
            InstantiateQueryRepo.ServersSettings?.FirstOrDefault(s => s.ProductKey == product.GetEnumDescription())?.DatabaseInformationRecord;

        /// <summary>
        /// The table name must match exactly (case-sensitive). A record with EDI_Claims mapped to
        /// "cm" gives "cm" for EDI_Claims and "dbo" for EDI_ClaimDetail.
        /// </summary>
        private static string Schema(DatabaseInformationRecord record, string table) =>
            record?.TablesSchema?.FirstOrDefault(s => s.TableName == table)?.Schema ?? "dbo";

        // (CM db, EDI_Claims schema, CM schema, tracker (RB) db, CPM db, EDI_PaidClaims schema,
        //  EDI_ClaimLevelAdjustments schema, (EDI_PaidClaimLines, EDI_PaidClaimLineAdj, EDI_ClaimPayment schemas))
        public static (string, string, string, string, string, string, string, (string, string, string)) GetDbProductsSchemas()
        {
            // Each lookup may be null, and the fallbacks below then supply the default names.
            var cm = Record(Product.ClaimMaster);
            var cpm = Record(Product.ClaimPaymentMaster);
            var rb = Record(Product.ReportBuilder);
            // Callers read the tuple by position. The third item is the schema of EDI_ClaimDetail,
            // and the last three schemas are nested in their own tuple.
            return (cm?.DatabaseName ?? "CM", Schema(cm, "EDI_Claims"), Schema(cm, "EDI_ClaimDetail"), rb?.DatabaseName ?? "ReportBuilder",
                    cpm?.DatabaseName ?? "CPM", Schema(cpm, "EDI_PaidClaims"), Schema(cpm, "EDI_ClaimLevelAdjustments"),
                    (Schema(cpm, "EDI_PaidClaimLines"), Schema(cpm, "EDI_PaidClaimLineAdj"), Schema(cpm, "EDI_ClaimPayment")));
        }

        // (CS db, claim status header schema, claim status detail schema)
        public static (string, string, string) GetCSDbSchemas()
        {
            // Missing Claim Status settings give database "CS" and schema "dbo" for both tables.
            var cs = Record(Product.ClaimStatus);
            return (cs?.DatabaseName ?? "CS", Schema(cs, "EDI_ClaimStatusHeader"), Schema(cs, "EDI_ClaimStatusDetail"));
        }
    }

    // SQL condition on ClaimsView.ServiceDateFrom for an aging bucket.
    public static class AgingReportRangeSql
    {
        /// <summary>
        /// Returns T-SQL that expects the claims view under the alias c. A service date 45 days
        /// back matches From31To60. Any other value, including an undefined one, yields "1 = 1",
        /// which keeps every row.
        /// </summary>
        public static string EnumToSql(AgingReportRange range) => range switch
        {
            AgingReportRange.From0To30 => "DATEDIFF(day, c.ServiceDateFrom, GETDATE()) BETWEEN 0 AND 30",
            AgingReportRange.From31To60 => "DATEDIFF(day, c.ServiceDateFrom, GETDATE()) BETWEEN 31 AND 60",
            AgingReportRange.From61To90 => "DATEDIFF(day, c.ServiceDateFrom, GETDATE()) BETWEEN 61 AND 90",
            AgingReportRange.From91To120 => "DATEDIFF(day, c.ServiceDateFrom, GETDATE()) BETWEEN 91 AND 120",
            AgingReportRange.Over120 => "DATEDIFF(day, c.ServiceDateFrom, GETDATE()) > 120",
            _ => "1 = 1"
        };
    }
}
