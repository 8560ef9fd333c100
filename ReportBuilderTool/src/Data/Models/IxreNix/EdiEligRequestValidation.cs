/*
 * Stores one validation outcome for an eligibility request together with the file it came from.
 */
using System;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiEligRequestValidation
    {
        public long Id { get; set; }
        public long EligibilityId { get; set; }
        /// <summary>
        /// Valid is text rather than bool. FileTime below is a TimeSpan, whereas the request header
        /// keeps its file time as a string.
        /// </summary>
        public string Valid { get; set; }
        public string RejectReason { get; set; }
        public string FollowUpCode { get; set; }
        public string RejectServiceType { get; set; }
        public string LoopId { get; set; }

        public string FileName { get; set; }
        public DateTime? FileDate { get; set; }
        public TimeSpan? FileTime { get; set; }
    }
}
