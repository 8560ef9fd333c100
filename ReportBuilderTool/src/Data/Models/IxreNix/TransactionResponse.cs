/*
 * Entity for one transaction response row, linked to others only by the plain AckId value with no
 * navigation property; Id is the key by EF convention.
 */
namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class TransactionResponse
    {
        public int Id { get; set; }
        public int AckId { get; set; }
        public string OriginalTransactionId { get; set; }
        public string OriginalTransactionControlNo { get; set; }
        public string ImplConventionReference { get; set; }
        public string AckCode { get; set; }
        /// <summary>
        /// Five fixed error slots; a sixth code has no column.
        /// </summary>
        public string ErrorCode1 { get; set; }
        public string ErrorCode2 { get; set; }
        public string ErrorCode3 { get; set; }
        public string ErrorCode4 { get; set; }
        public string ErrorCode5 { get; set; }
    }
}
