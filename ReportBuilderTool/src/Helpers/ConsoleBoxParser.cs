using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;

namespace ReportBuilderTool.Helpers
{
    // A line of the real-time log of a claim status request as the console box shows it.
    public static class ConsoleBoxParser
    {
        public static RealTimeLogModel GetRealtimelog(RealTimeLog log) => new RealTimeLogModel
        {
            WrittenOn = log.WrittenOn,
            WrittenAt = log.WrittenAt,
            Title = log.WrittenAt,
            Text = log.LogText
        };
    }
}
