/*
 * Cached chart entry that keeps the chart object and latest counts as strings, keyed by chart Guid
 * and product, with a creation time.
 */
using ReportBuilderTool.Services.Enums;
using System;

namespace ReportBuilderTool.Data.Database.Objects
{
    public class CachingModel
    {
        public long Id { get; set; }
        public string ChartObject { get; set; }
        public Product Product { get; set; }
        public Guid ChartId { get; set; }
        public DateTime CreatedOn { get; set; }
        public string LatestCounts { get; set; }
        public bool AllowCrunching { get; set; }
    }
}
