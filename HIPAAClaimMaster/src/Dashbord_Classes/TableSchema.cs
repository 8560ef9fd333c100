using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace HIPAAClaimMaster.Dashbord_Classes
{
    /// <summary>
    /// Stores one table name and an optional schema for a DatabaseInformationRecord; both are
    /// limited to 50 characters.
    /// </summary>
    public class TableSchema
    {
        [Key]
        public Guid Id { get; set; }  // Primary key of the TableSchema table

        [Required]
        [MaxLength(50)]
        public string TableName { get; set; }

        [MaxLength(50)]
        public string Schema { get; set; }

        // Foreign key that links TableSchema to DatabaseInformationRecord
        public Guid DatabaseInformationRecordId { get; set; }

        // Navigation property to DatabaseInformationRecord
        [ForeignKey(nameof(DatabaseInformationRecordId))]
        public DatabaseInformationRecord DatabaseInformationRecord { get; set; }
    }
}
