/*
 * Holds a code with its full and short descriptions and a type, all as strings.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public partial class ProcedureCode
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string ShortDesc { get; set; }
        public string Type { get; set; }
    }
}
