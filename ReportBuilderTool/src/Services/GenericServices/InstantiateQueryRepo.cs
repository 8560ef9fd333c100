/*
 * Builds query objects over newly created database contexts: one for the report-builder database
 * and, when a product is licensed and configured, one for that product's database. A product query
 * can wrap an existing report-builder query. Whether a product is available depends on a license
 * check and on a cached list of server settings read from options, which is reloaded while it is
 * empty. Both query builders log any exception and return null, so callers must handle a null
 * result.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Licensing;
using ReportBuilderTool.Services.Mappper;
using ReportBuilderTool.Services.SettingsOption;
using System;
using System.Collections.Generic;
using System.Linq;
using ApplicationSettings = ReportBuilderTool.Data.Database.Objects.ApplicationSettings;

namespace ReportBuilderTool.Services.GenericServices
{
    public static class InstantiateQueryRepo
    {
        /// <summary>
        /// Loaded once when the type is first used, from the option section named ServersSettings;
        /// IsSubscripedToProduct replaces it when the list is empty.
        /// </summary>
        public static List<ApplicationSettings> ServersSettings { get; private set; } = OptionReader.GetOptions<List<ApplicationSettings>>(nameof(ServersSettings));
        public static ReportBuilderQuery GetReportBuilderQuery(Microsoft.AspNetCore.Identity.UserManager<AppUser> userManager, IServiceProvider serviceProvider = null)
        {
            try
            {
                var productConnectionString = new DbConfigurationHandler().GetDatabaseConfiguration(Product.ReportBuilder).connectionString;
                // The factory returns an options builder configured for the report-builder
                // product, and its Options are used to construct the context below.
                var optionsBuilder = new DbContextFactory().CreateDbContext(new Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<ReportBuilderDbContext>(), Product.ReportBuilder);
           
                var dbContext = new ReportBuilderDbContext(optionsBuilder.Options);
                // The service provider is optional; without it the mapper passed on is null.
                USMapper uSMapper = serviceProvider?.GetService<USMapper>();

                // The constructor taking a user manager is used only when one is supplied, as
                // LogParser passes null here.
                return userManager != null ? new ReportBuilderQuery(dbContext, userManager, uSMapper) : new ReportBuilderQuery(dbContext, uSMapper);
            }
            catch (Exception ex)
            {
                Serilog.Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not While Get HIPAA Dashboard Query", typeof(InstantiateQueryRepo).ToString());
                return null;
            }
        }
        public static HippaQuery GetProductQuery(IServiceProvider serviceProvider, Product product, ReportBuilderQuery query = null)
        {
            try
            {
                // Unsubscribed products return null before any context is created.
                if (!IsSubscripedToProduct(product)) return null;
                HipaaSuiteDbContext productContext = GetProductdbContext(serviceProvider, product);
                // Tags the shared context type with the product it now serves.
                productContext.CurrentProduct = product;
                USMapper uSMapper = serviceProvider.GetService<USMapper>();

                // Passing an existing report-builder query links the two queries; otherwise the
                // product query stands alone.
                return query == null ? new HippaQuery(productContext, null, uSMapper, null) : new HippaQuery(productContext, query, null, uSMapper, null);
            }
            catch (Exception ex)
            {
                Serilog.Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not While Get Product Query", typeof(InstantiateQueryRepo).ToString());
                return null;
            }
        }
        public static HipaaSuiteDbContext GetProductdbContext(IServiceProvider serviceProvider, Product product)
        {
            var optionsBuilder = new Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<HipaaSuiteDbContext>();
            // The factory configures optionsBuilder in place and its return value is ignored; if
            // no DbContextFactory is registered the call is skipped and the context gets
            // unconfigured options.
            serviceProvider.GetService<DbContextFactory>()?.CreateDbContext(optionsBuilder, product);
            return new HipaaSuiteDbContext(optionsBuilder.Options);
        }
        public static bool IsSubscripedToProduct(Product product)
        {
            if (ServersSettings.Count() == 0)
            {
                ServersSettings = OptionReader.GetOptions<List<ApplicationSettings>>(nameof(ServersSettings));
            }
            // Both conditions must hold: the license enables the feature and some server entry's
            // ProductKey equals the product enum's description text.
            return LicenseValidation.FeatureEnabled(product) && ServersSettings.FirstOrDefault(s => s.ProductKey == product.GetEnumDescription()) != null;
        }
    }
}
