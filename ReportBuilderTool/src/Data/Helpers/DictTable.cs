using System;
using System.Collections.Generic;
using System.Linq;
using ReportBuilderTool.Data.Models.IxreNix;

namespace ReportBuilderTool.Data.Helpers
{
    // Printed field name -> column of the claim status header / detail table (columns carry the model's property
    // names; field names differ from them in case only, e.g. "ProviderID" -> ProviderId).
    public static class DictTable
    {
        public static Dictionary<string, string> mDictClaimTable { get; } = Columns(typeof(EdiClaimStatusHeader));
        public static Dictionary<string, string> mDictDetailTable { get; } = Columns(typeof(EdiClaimStatusDetail));

        private static Dictionary<string, string> Columns(Type table)
        {
            var columns = table.GetProperties().Where(p => !p.GetGetMethod().IsVirtual)
                               .ToDictionary(p => p.Name, p => p.Name, StringComparer.OrdinalIgnoreCase);
            return columns;
        }
    }
}
