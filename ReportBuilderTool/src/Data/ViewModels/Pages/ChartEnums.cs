namespace ReportBuilderTool.Data.Enums
{
    public enum ChartType { BarChart, LineChart, PieChart, EchartPie, RosePie, Donut, Line3D, Bar3D }

    public enum CMChartsCategory { Claims, DataCharts, ProcedureCharts, DiagnoseCharts, RevenueCharts, Relationship }
}

namespace ReportBuilderTool.Services.Caching
{
    public enum CachedChartsType { PatientState, Age, Gender }
}

namespace ReportBuilderTool.Data.Enums
{
    // What a look-up popup searches, and whether by code or by description.
    public enum Lookup { Patient, empty, Procedure, Diagnosis, Revenue, Code, Desc }

    // Span units of the date-span picker: day, week, month, quarter, year.
    public enum DateSpanType { D, W, M, Q, Y }
}

namespace ReportBuilderTool.Services.Enums
{
    // Kind of code a claim line is priced by (claim detail, claims per code and charged amount).
    public enum CodeType { Procedure, Revenue }
}
