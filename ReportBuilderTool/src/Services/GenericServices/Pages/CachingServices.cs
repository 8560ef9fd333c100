using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Identity;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Services.Caching
{
    // Re-crunches one of the cached Claim Master charts (age, gender, patient state); the query caches the result.
    public static class CrunchingService
    {
        public static string CrunchData(IServiceProvider serviceProvider, UserManager<AppUser> userManager, string chartId)
        {
            var query = InstantiateQueryRepo.GetProductQuery(serviceProvider, Product.ClaimMaster,
                InstantiateQueryRepo.GetReportBuilderQuery(userManager, serviceProvider));
            return chartId switch
            {
                "c73bb563-60d2-4bff-b19b-66ca66104556" => query?.CrunchAgeChartData().Item1,
                "d2b2300a-1633-4388-b732-25486236ca37" => query?.CrunchGenderChartData().Item1,
                "f3c9aab6-8831-42c9-a57f-a5931a35ccb1" => query?.CrunchStateChartData().Item1,
                _ => null
            };
        }
    }

    // Cached charts keep the table counts they were crunched from; they are stale once a count changed.
    public static class CachingService
    {
        public static bool ValidateCrunchedData(Dictionary<string, int> tablesCount, IServiceProvider serviceProvider)
        {
            using var context = InstantiateQueryRepo.GetProductdbContext(serviceProvider, Product.ClaimMaster);
            return tablesCount.Any(t => t.Key == "EdiClaim" && t.Value != context.EdiClaims.Count());
        }
    }
}
