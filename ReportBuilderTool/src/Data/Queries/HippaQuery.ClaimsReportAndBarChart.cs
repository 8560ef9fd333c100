/*
 * Builds claim report rows and bar chart data in memory. GetReportClaimsData loads every claim
 * through ReportsQuery.GetListClaims and narrows that list by each filter that is set.
 * GetGenericBarChartData finds the report table by name, loads all its rows and groups them by
 * reflection on the chosen column names, producing one decimal per X-axis key. No filtering or
 * grouping here runs in the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Data.Enums;
using System.Globalization;
using System.Threading.Tasks;

namespace ReportBuilderTool.Data.Queries
{
    public partial class HippaQuery : IHipaaQuery
    {
        public async Task<List<ClaimsReportViewModel>> GetReportClaimsData(ClaimsReportFiltersViewModel filters)
        {
            var claims = await ReportsQuery.GetListClaims();

            // Each filter applies only when it is set (a non-empty list, non-empty text, or a
            // month or year above zero), and the filters combine as AND. Cycles is read through
            // .Count with no null check, so it must be non-null.
            if (filters.SelectedClientIds?.Count > 0)
                claims = claims.Where(s => filters.SelectedClientIds.Contains(s.Patient.ClientId)).ToList();

            if (!string.IsNullOrEmpty(filters.Carrier))
                claims = claims.Where(s => filters.Carrier.ToLower() == s.ReportType().ToLower()).ToList();

            if (filters.Cycles.Count > 0)
                claims = claims.Where(s => filters.Cycles.Contains(s.Cycle1) || filters.Cycles.Contains(s.Cycle2) || filters.Cycles.Contains(s.Cycle3) || filters.Cycles.Contains(s.Cycle4)).ToList();

            if (filters.Month > 0)
                claims = claims.Where(c => c.Date.Month == filters.Month).ToList();

            if (filters.Year > 0)
                claims = claims.Where(c => c.Date.Year == filters.Year).ToList();

            return claims;
        }

        public GenericChartViewmodel<string, decimal> GetGenericBarChartData(GenericChartModel chartModel)
        {
            if (!string.IsNullOrEmpty(chartModel.SelectedTableName1))
            {
                // SelectedTableName1 is matched against each entity type's mapped table name, and
                // the match's display name then selects which report objects to load.
                var table = Data.ReportContext.Model.GetEntityTypes().Where(t => t.GetTableName() == chartModel.SelectedTableName1).FirstOrDefault();
                if (table != null)
                {
                    // Rows are grouped by the X-axis property value. Inside each group, rows with
                    // a null Y value are dropped unless AllowNullForY is set, and the rest are
                    // grouped by Y value. Each Y subgroup counts its rows whose first aggregate
                    // column is non-null, or all rows when no column is named. For Percentage,
                    // that count is divided by the X group's row count (null-Y rows excluded the
                    // same way), times 100, rounded to 2 places: 3 of 12 gives 25.00.
                    var list = ReportsQuery
                        .GetReportObject(table.DisplayName()).ToList()
                        .GroupBy(c => c.GetType().GetProperty(chartModel.XAxisColumn).GetValue(c))
                        .Select(c => new ChartObject<string, object>
                        {
                            Key = c.Key?.ToString() ?? "Empty",
                            Value = c.Where(y => !chartModel.AllowNullForY ? y.GetType().GetProperty(chartModel.YAxisColumn).GetValue(y) != null : true).GroupBy(y => y.GetType().GetProperty(chartModel.YAxisColumn).GetValue(y)).Select(d =>
                            {
                                var res = new ChartObject<object, object> { Key = d.Key };
                                res.Value = chartModel.AggregateAxes.FirstOrDefault().Aggregate != AggregateTypes.Percentage ? d.Count(s => !string.IsNullOrEmpty(chartModel.AggregateAxes.FirstOrDefault().ColumnName) ? s.GetType().GetProperty(chartModel.AggregateAxes.FirstOrDefault().ColumnName).GetValue(s) != null : true) : Math.Round((decimal)d.Count(s => !string.IsNullOrEmpty(chartModel.AggregateAxes.FirstOrDefault().ColumnName) ? s.GetType().GetProperty(chartModel.AggregateAxes.FirstOrDefault().ColumnName).GetValue(s) != null : true) / (decimal)c.Count(s => !chartModel.AllowNullForY ? s.GetType().GetProperty(chartModel.YAxisColumn).GetValue(s) != null : true) * 100, 2, MidpointRounding.AwayFromZero);
                                return res;
                            })
                        });
                    var calculatedList = list.ToList();
                    // Only the first Y subgroup's value of each X key reaches the chart. A key
                    // whose first value is null becomes an empty ChartObject whose null key is
                    // then filtered out. A null X value was keyed "Empty" above, so it stays.
                    var res = new GenericChartViewmodel<string, decimal> { SelectedTableName1 = chartModel.SelectedTableName1, SelectedTableName2 = chartModel.SelectedTableName2, AggregateAxes = chartModel.AggregateAxes, XAxisColumn = chartModel.XAxisColumn, YAxisColumn = chartModel.YAxisColumn, Data = calculatedList.Select(c => c.Value is IEnumerable<ChartObject<object, object>> v && v.FirstOrDefault()?.Value != null ? new ChartObject<string, decimal> { Key = c.Key, Value = Convert.ToDecimal(v.First().Value) } : new ChartObject<string, decimal>()).Where(c => !string.IsNullOrEmpty(c.Key)).ToList() };

                    return res;
                }
            }

            // With no table name, or no matching entity, the chart is twelve zero entries Jan to
            // Dec when XAxisColumn is "Month". For any other column it is empty, because the blank
            // keys are filtered out.
            return new GenericChartViewmodel<string, decimal> { SelectedTableName1 = chartModel.SelectedTableName1, SelectedTableName2 = chartModel.SelectedTableName2, AggregateAxes = chartModel.AggregateAxes, XAxisColumn = chartModel.XAxisColumn, YAxisColumn = chartModel.YAxisColumn, Data = Enumerable.Range(0, 12).Select(c => new ChartObject<string, decimal> { Key = chartModel.XAxisColumn == "Month" ? new DateTime(1, c + 1, 1).ToString("MMM", CultureInfo.InvariantCulture) : "", Value = 0 }).Where(c => !string.IsNullOrEmpty(c.Key)).ToList() };
        }
    }
}
