/*
 * Groups ImportFieldMapping entries under the names recorded for one file.
 */
using System.Collections.Generic;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public partial class ImportFieldMaster
    {
        public ImportFieldMaster()
        {
            // Starting with an empty HashSet lets callers add mappings to a new instance without
            // first checking for null.
            ImportFieldMappings = new HashSet<ImportFieldMapping>();
        }

        public int ImportFieldMasterId { get; set; }
        public string UpalodFileName { get; set; }
        public string FileSaveAsFileName { get; set; }

        public virtual ICollection<ImportFieldMapping> ImportFieldMappings { get; set; }
    }
}
