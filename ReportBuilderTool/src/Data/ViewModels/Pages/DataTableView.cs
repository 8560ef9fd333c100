using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;

namespace ReportBuilderTool.Data.ViewModels
{
    // What a page hands DataTableGeneric: headers, the row property shown under each header, its type and
    // whether it sorts/searches, the rows, the actions behind clickable columns, and columns kept hidden.
    public class DataTableView<T>
    {
        public List<string> Headers { get; set; } = new();
        public List<(string, string)> RelatedPropertiesName { get; set; } = new();
        public List<(Type PropertyType, bool IsSortable)> RelatedPropertiesType { get; set; } = new();
        public List<T> Content { get; set; } = new();
        public List<(object, EventCallback)?> RecordAction { get; set; } = new();
        public List<string> Hidden { get; set; } = new();
    }

    // GroupedDataTableGeneric's rows: the rows under each group key.
    public class GroupDataTableView<T, T1> : DataTableView<T1>
    {
        public List<KeyValuePair<T, List<T1>>> GroupedContent { get; set; } = new();
    }
}

namespace ReportBuilderTool.Data.Enums
{
    public enum DataTableButtons { Copy, CSV, Excel, PDF, Print }

    public enum TableActionsEnum { Sorting, Filtering }
}
