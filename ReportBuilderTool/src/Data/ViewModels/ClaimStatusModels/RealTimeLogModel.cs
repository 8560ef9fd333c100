/*
 * One log entry: a DateTime stamp, a string location field, and title and body text.
 */
using System;

namespace ReportBuilderTool.Data.ViewModels.ClaimStatusModels
{
    public class RealTimeLogModel
    {
        public DateTime WrittenOn { get; set; } 
        public string WrittenAt { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
    }
}
