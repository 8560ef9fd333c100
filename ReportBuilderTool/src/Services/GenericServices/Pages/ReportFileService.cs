/*
 * Keeps each report as a JSON file in a folder under the current directory, named after the
 * report. It also lists the stored files and reads one back. Saving under a name that already
 * exists overwrites that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ReportBuilderTool.Data.ViewModels;

namespace ReportBuilderTool.Services
{
    // Saved advanced reports: one JSON file per report under SavedReports/ (the latest generated one included).
    public class ReportFileService
    {
        private const string Folder = "SavedReports";

        public async Task SaveReport(CMAdvancedReport report, string name)
        {
            Directory.CreateDirectory(Folder);
            await File.WriteAllTextAsync(PathOf(name), JsonConvert.SerializeObject(report));
        }

        /// <summary>
        /// The latest report is saved under its own Name, so it replaces any saved report with the
        /// same name.
        /// </summary>
        public Task SaveLatestReport(CMAdvancedReport report) => SaveReport(report, report.Name);

        // (report name, file) of every saved report.
        public Task<List<Tuple<string, string>>> RetrieveSavedReport() => Task.FromResult(
            Directory.Exists(Folder)
                ? Directory.GetFiles(Folder, "*.json").Select(f => Tuple.Create(Path.GetFileNameWithoutExtension(f), f)).ToList()
                : new List<Tuple<string, string>>());

        /// <summary>
        /// A null or nonexistent path gives null rather than throwing.
        /// </summary>
        public async Task<CMAdvancedReport> RetrieveReport(string file) =>
            file == null || !File.Exists(file) ? null : JsonConvert.DeserializeObject<CMAdvancedReport>(await File.ReadAllTextAsync(file));

        /// <summary>
        /// Characters not allowed in file names are dropped, e.g. "a/b" becomes "ab.json". A null
        /// name becomes "report.json".
        /// </summary>
        private static string PathOf(string name) =>
            Path.Combine(Folder, string.Concat((name ?? "report").Split(Path.GetInvalidFileNameChars())) + ".json");
    }
}
