using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Enums;

namespace ReportBuilderTool.Data.ViewModels
{
    // One statistics chart of the Claim Master charts: axis values, percentages for the pies, the kind of chart
    // drawn and the chart's menu (label -> handler).
    public class StatisticsChartModel
    {
        public List<string> X { get; set; } = new();
        public List<object> Y { get; set; } = new();
        public List<object> ValuesPercentage { get; set; } = new();
        public ChartType ChartType { get; set; }
        public CMChartsCategory MainCategory { get; set; }
        public Dictionary<string, EventCallback> Settings { get; set; } = new();
    }

    // Live series of the system monitor: time stamps and up to four series.
    public class MonitorModel
    {
        public List<string> X { get; set; } = new();
        public List<object> Y { get; set; } = new();
        public List<object> Y2 { get; set; } = new();
        public List<object> Y3 { get; set; } = new();
        public List<object> Y4 { get; set; } = new();
    }

    public class IndexDescriptionModel
    {
        public string ArrowPic { get; set; }
        public string Description { get; set; }
        public string PageImg { get; set; }
    }

    // Validation state of a server-setup field: valid or not, with the css class and icon it shows.
    public class LayOutException
    {
        public bool Valid { get; set; }
        public string ExceptionClass { get; set; }
        public string ExceptionIcon { get; set; }
    }
}
