/*
 * Per-item send outcome row holding a SendLogId string, with no navigation property back to
 * SendLog.
 */
namespace ReportBuilderTool.Data.Models
{
    public class SendLogItem
    {
        public string SendLogId { get; set; }
        public long? ItemId { get; set; }
        public short? TransactionSet { get; set; }
        public bool? Pass { get; set; }
        public string Message { get; set; }
    }
}
