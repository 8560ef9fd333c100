/*
 * Keyless EF Core shape for query results holding per-claim amounts and total-amount statistics;
 * with no key, EF Core can read these rows but cannot track or save them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace ReportBuilderTool.Data.Database.Objects
{
    [Keyless]
    public class ClaimAmountStatisticsCM
    {        
        [Column(TypeName = "varchar(50)")]
        public string ClaimNo { get; set; }

        [Column(TypeName = "money")]
        public decimal ClaimAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal CalculatedAmount { get; set; }

        /// <summary>
        /// The average, minimum and maximum are read from float columns into decimal properties.
        /// </summary>
        [Column(TypeName = "float")]
        public decimal TotalAmountAVG { get; set; }
        [Column(TypeName = "float")]
        public decimal TotalAmountMIN { get; set; }
        [Column(TypeName = "float")]
        public decimal TotalAmountMAX { get; set; }
    }
}
