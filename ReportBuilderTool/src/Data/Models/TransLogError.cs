/*
 * Error message row whose TransLogId links it, by convention, to its parent TransLog.
 */
namespace ReportBuilderTool.Data.Models
{
    public class TransLogError
    {
        public long Id { get; set; }
        public string TransLogId { get; set; }
        public string ErrorMessage { get; set; }

        public virtual TransLog TransLog { get; set; }
    }
}
