/*
 * Exposes one section of a JSON settings file as options and lets callers change that section and
 * save it. Update reads the file, deserializes the section into a T, applies the caller's changes
 * and writes the whole file back. Value and Get read through the IOptionsMonitor rather than the
 * file.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Options;

namespace ReportBuilderTool.Services
{
    public interface IWritableOptions<out T> : IOptionsSnapshot<T> where T : class, new()
    {
        void Update(Action<T> applyChanges);
    }

    // Options of one section of appsettings.json that can be changed and written back to the file.
    public class WritableOptions<T> : IWritableOptions<T> where T : class, new()
    {
        // the file names enums by name, e.g. "DbEngine": "MySQL"
        private static readonly JsonSerializerOptions JsonOptions = new() { Converters = { new JsonStringEnumConverter() } };
        private readonly IOptionsMonitor<T> _options;
        private readonly string _section;
        private readonly string _file;

        public WritableOptions(IOptionsMonitor<T> options, string section, string file)
        {
            _options = options;
            _section = section;
            _file = file;
        }

        public T Value => _options.CurrentValue;
        public T Get(string name) => _options.Get(name);

        public void Update(Action<T> applyChanges)
        {
            // A missing file, or a root that is not a JSON object, starts from an empty object;
            // other sections already in the file are kept.
            var root = File.Exists(_file) ? JsonNode.Parse(File.ReadAllText(_file)) as JsonObject ?? new JsonObject() : new JsonObject();
            // A missing or null section starts from new T(), so applyChanges always receives an
            // instance.
            var sectionObject = root[_section] is JsonNode node ? node.Deserialize<T>(JsonOptions) ?? new T() : new T();
            applyChanges(sectionObject);
            root[_section] = JsonSerializer.SerializeToNode(sectionObject, JsonOptions);
            File.WriteAllText(_file, root.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
