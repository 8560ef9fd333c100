/*
 * Entity for one row of EDI_ClaimLevelAdjustments, tied to a single EdiPaidClaim through ClaimId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ReportBuilderTool.Data.Models.CPM
{
    [Table("EDI_ClaimLevelAdjustments")]
    public class EdiClaimLevelAdjustment
    {
        [Key]
        public long Id { get; set; }
        public long ClaimId { get; set; }
        public string AdjustmentGroup { get; set; }
        public string AdjustmentReason { get; set; }
        public string AdjustmentAmount { get; set; }
        public string AdjustmentQty { get; set; }

        /// <summary>
        /// ForeignKey binds this navigation to ClaimId, and InverseProperty pairs it with
        /// EdiPaidClaim.ClaimLevelAdjustments so EF builds one relationship rather than two.
        /// </summary>
        [ForeignKey(nameof(ClaimId))]
        [InverseProperty(nameof(EdiPaidClaim.ClaimLevelAdjustments))]
        public virtual EdiPaidClaim PaidClaim { get; set; }
    }
}
