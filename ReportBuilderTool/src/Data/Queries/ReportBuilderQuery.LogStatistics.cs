/*
 * Counts how often each distinct non-empty value appears in one column of the Logs set and returns
 * the twenty most frequent as two parallel lists, where index i of the labels matches index i of
 * the counts. The three counting methods differ only in the column grouped. The fourth inserts one
 * TablesActionsLog row and saves it at once, through the class's _context.
 */
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Mappper;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using LinqKit;
using Microsoft.Data.SqlClient;

namespace ReportBuilderTool.Data.Queries
{
    public partial class ReportBuilderQuery : IReportBuilderQuery
    {
        /// <summary>
        /// The query runs once at ToList. Fewer than twenty distinct values give shorter lists, and
        /// no matching rows give two empty lists. Order among equal counts is not fixed.
        /// </summary>
        public (List<string>, List<object>) Exception()
        {
            List<string> names = new List<string>();
            List<object> sums = new List<object>();
            var res = _context.Logs.Where(a => !string.IsNullOrEmpty(a.Exception))
                .Select(a => a.Exception).GroupBy(g => g)
                .OrderByDescending(o => o.Count())
                .Take(20)
                .Select(p => new { key = p.Key, Count = p.Count() })
                .ToList();
            // Each count is boxed into object. For example, "A" seen 5 times and "B" seen 3 times
            // give (["A","B"], [5,3]).
            foreach (var item in res)
            {
                names.Add(item.key);
                sums.Add(item.Count);
            }

            return (names, sums);
        }

        /// <summary>
        /// Same shape as Exception, grouped by MessageTemplate.
        /// </summary>
        public (List<string>, List<object>) MessageTemplate()
        {
            List<string> names = new List<string>();
            List<object> sums = new List<object>();
            var res = _context.Logs.Where(a => !string.IsNullOrEmpty(a.MessageTemplate))
                .Select(a => a.MessageTemplate).GroupBy(g => g)
                .OrderByDescending(o => o.Count())
                .Take(20)
                .Select(p => new { key = p.Key, Count = p.Count() })
                .ToList();
            foreach (var item in res)
            {
                names.Add(item.key);
                sums.Add(item.Count);
            }

            return (names, sums);
        }

        /// <summary>
        /// Same shape again, grouped by ExceptionFrom.
        /// </summary>
        public (List<string>, List<object>) ExceptionFrom()
        {
            List<string> names = new List<string>();
            List<object> sums = new List<object>();
            var res = _context.Logs.Where(a => !string.IsNullOrEmpty(a.ExceptionFrom))
                .Select(a => a.ExceptionFrom).GroupBy(g => g)
                .OrderByDescending(o => o.Count())
                .Take(20)
                .Select(p => new { key = p.Key, Count = p.Count() })
                .ToList();
            foreach (var item in res)
            {
                names.Add(item.key);
                sums.Add(item.Count);
            }

            return (names, sums);
        }

        /// <summary>
        /// SaveChanges also commits any other pending changes tracked by the same context.
        /// </summary>
        public void AddTableActionLog(TablesActionsLog tablesActionsLog)
        {
            _context.TablesActionsLogs.Add(tablesActionsLog);
            _context.SaveChanges();
        }
    }
}
