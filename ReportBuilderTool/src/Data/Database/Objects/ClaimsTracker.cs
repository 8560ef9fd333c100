/*
 * Pairs a claim number with a claim record id and a cancelled flag; by EF Core convention, Id is
 * the long key.
 */
using Microsoft.EntityFrameworkCore;

using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Database.Objects
{
    public class ClaimsTracker
    {
        public long Id { get; set; }
        [Column("ClaimNo", TypeName = "[nvarchar](50)")]
        public string ClaimNo { get; set; }
        public long ClaimRecordId { get; set; }
        public Boolean Cancelled { get; set; }
    }
}
