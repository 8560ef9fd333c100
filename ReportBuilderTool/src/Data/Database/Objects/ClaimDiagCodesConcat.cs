/*
 * Maps one row per ClaimNo, which is its key, to a single nvarchar(max) string holding that
 * claim's concatenated Diag codes.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Database.Objects
{
    public class ClaimDiagCodesConcat
    {
        [Key]
        [Column("ClaimNo", TypeName = "[nvarchar](50)")]
        public string ClaimNo { get; set; }

        [Column("ConcatDiagCodes", TypeName = "[nvarchar](max)")]
        public string ConcatDiagCodes { get; set; }
    }
}
