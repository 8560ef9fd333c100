/*
 * Loads a zip/city/state table once from a CSV file and answers state lookups and prefix searches
 * over it in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ReportBuilderTool.Services.Mappper
{
    // US zip codes with their city and state, read from the comma-separated file "zip,city,state" a line.
    public class USMapper
    {
        private readonly List<(string Zip, string City, string State)> _zips;

        public USMapper(string zipCodesFile = "Resources/USZipCodes.csv")
        {
            // The first line is skipped as a header, and lines with fewer than three comma fields
            // are dropped. A missing file leaves the list empty, so every lookup returns null or
            // an empty list.
            _zips = File.Exists(zipCodesFile)
                ? File.ReadLines(zipCodesFile).Skip(1).Select(l => l.Split(','))
                      .Where(p => p.Length >= 3).Select(p => (p[0].Trim(), p[1].Trim(), p[2].Trim())).ToList()
                : new List<(string, string, string)>();
        }

        // The state of a patient: from his zip code, else his city, else the state he gave.
        public string GetState((string zip, string city, string state) patient)
        {
            // FirstOrDefault on the tuple list yields a default tuple with a null State when
            // nothing matches, which lets ?? fall through to the next source. The city match is
            // case-insensitive and takes the first row.
            return GetZipCodeState(patient.zip)
                   ?? _zips.FirstOrDefault(z => string.Equals(z.City, patient.city, StringComparison.OrdinalIgnoreCase)).State
                   ?? (string.IsNullOrEmpty(patient.state) ? null : patient.state.ToUpperInvariant());
        }

        public string GetZipCodeState(string zip)
        {
            // Only the first five characters are compared, so "12345-6789" looks up "12345".
            var code = zip?.Length > 5 ? zip[..5] : zip;
            return _zips.FirstOrDefault(z => z.Zip == code).State;
        }

        public List<string> GetCityZips(string city) =>
            _zips.Where(z => string.Equals(z.City, city, StringComparison.OrdinalIgnoreCase)).Select(z => z.Zip).ToList();

        public List<string> GetStateZips(string state) =>
            _zips.Where(z => string.Equals(z.State, state, StringComparison.OrdinalIgnoreCase)).Select(z => z.Zip).ToList();

        public List<string> SearchState(string text) => Search(z => z.State, text);
        public List<string> SearchCity(string text) => Search(z => z.City, text);
        public List<string> SearchZip(string text) => Search(z => z.Zip, text);

        /// <summary>
        /// Case-insensitive prefix match with duplicates removed and at most 20 results; a null
        /// text acts as an empty prefix and matches every row.
        /// </summary>
        private List<string> Search(Func<(string Zip, string City, string State), string> field, string text) =>
            _zips.Select(field).Where(v => v.StartsWith(text ?? string.Empty, StringComparison.OrdinalIgnoreCase)).Distinct().Take(20).ToList();
    }
}
