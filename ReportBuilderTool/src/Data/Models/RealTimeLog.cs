/*
 * Entity for one real-time log entry, keyed by its long Id, with a required WrittenOn timestamp.
 */
using System;

namespace ReportBuilderTool.Data.Models
{
    public class RealTimeLog
    {
        public long Id { get; set; }
        public string PayloadId { get; set; }
        public string LogText { get; set; }
        public string WrittenAt { get; set; }
        public DateTime WrittenOn { get; set; }
    }
}
