/*
 * Pairs an OriginalField name with a MappingField name under one ImportFieldMaster, linked both by
 * the ImportFieldMasterId key and by the navigation property.
 */
namespace ReportBuilderTool.Data.Models.IxreNix
{
    public partial class ImportFieldMapping
    {
        public int Id { get; set; }
        public int ImportFieldMasterId { get; set; }
        public string OriginalField { get; set; }
        public string MappingField { get; set; }

        public virtual ImportFieldMaster ImportFieldMaster { get; set; }
    }
}
