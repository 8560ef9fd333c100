using System.IO;
using Microsoft.Extensions.Configuration;

namespace ReportBuilderTool.Services.SettingsOption
{
    // Reads a section of a settings file of the working folder afresh on every call.
    public static class OptionReader
    {
        public static T GetOptions<T>(string section, string file = "appsettings.json")
        {
            var configuration = new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile(file, optional: true, reloadOnChange: false)
                .Build();
            return configuration.GetSection(section).Get<T>() ?? System.Activator.CreateInstance<T>();
        }
    }

    public class PerformanceSettings
    {
        // Seconds between two readings of the product databases.
        public double DbLoadingInterval { get; set; } = 30;
    }
}
