/*
 * Holds one acknowledgement record: the file name, sender and send time, several control numbers,
 * a version and acknowledgement code, three nullable counts and five error-code slots.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public partial class ImplementationAck
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public string SenderId { get; set; }
        public DateTime? SendTime { get; set; }
        public string GroupControlNo { get; set; }
        public string TransactionControlNo { get; set; }
        public string FunctionalId { get; set; }
        public string OriginalGroupControlNo { get; set; }
        public string Version { get; set; }
        public string AckCode { get; set; }
        /// <summary>
        /// The counts are nullable ints, so a missing count stays distinct from a count of 0.
        /// </summary>
        public int? IncludedTs { get; set; }
        public int? ReceivedTs { get; set; }
        public int? AcceptedTs { get; set; }
        public string ErrorCode1 { get; set; }
        public string ErrorCode2 { get; set; }
        public string ErrorCode3 { get; set; }
        public string ErrorCode4 { get; set; }
        public string ErrorCode5 { get; set; }
    }
}
