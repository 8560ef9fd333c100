/*
 * Maps one row per ClaimNo, which is its key, to a single nvarchar(max) string holding that
 * claim's concatenated Proc codes.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Database.Objects
{
    public class ClaimProcCodesConcat
    {
        [Key]
        [Column("ClaimNo", TypeName = "[nvarchar](50)")]
        public string ClaimNo { get; set; }

        [Column("ConcatProcCodes", TypeName = "[nvarchar](max)")]
        public string ConcatProcCodes { get; set; }
    }
}
