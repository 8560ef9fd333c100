/*
 * Turns an IQueryable into one page of rows, using System.Linq.Dynamic.Core so that column names
 * arriving as strings become Where and OrderBy expressions. Page runs Search, counts, optionally
 * sorts, then skips and takes. Column names that T has no public property for are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace ReportBuilderTool.Data.Queries
{
    // Paging of the dashboard's tables: search on one column, sort on one (and a second) column, then skip/take.
    public static class TablePaging
    {
        // Rows of a table page: search on one column, sort on one column, then skip/take.
        public static (IEnumerable<T>, int) Page<T>(IQueryable<T> source, int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType, string extraSortCol = null)
        {
            var query = Search(source, searchCol, search, searchColType);
            // The count is taken before Skip and Take, so the total covers every row matching the
            // search.
            var total = query.Count();
            var direction = desc ? "descending" : "ascending";
            if (!string.IsNullOrEmpty(sortCol) && typeof(T).GetProperty(sortCol) != null)
                query = query.OrderBy(!string.IsNullOrEmpty(extraSortCol) && typeof(T).GetProperty(extraSortCol) != null
                    ? $"{sortCol} {direction}, {extraSortCol} {direction}" : $"{sortCol} {direction}");
            return (query.Skip(from).Take(count).ToList(), total);
        }

        public static IQueryable<T> Search<T>(IQueryable<T> source, string searchCol, string search, Type searchColType)
        {
            if (string.IsNullOrEmpty(searchCol) || string.IsNullOrEmpty(search) || typeof(T).GetProperty(searchCol) == null)
                return source;
            var type = Nullable.GetUnderlyingType(typeof(T).GetProperty(searchCol).PropertyType) ?? typeof(T).GetProperty(searchCol).PropertyType;
            if (type == typeof(string))
                return source.Where($"{searchCol} != null && {searchCol}.Contains(@0)", search);
            // Nullable is unwrapped above, so an int? column converts the text as int. Text that
            // does not convert makes Enum.Parse or ChangeType throw out of Search. Example: "42"
            // becomes Where("Col == @0", 42).
            var value = type.IsEnum ? Enum.Parse(type, search, true) : Convert.ChangeType(search, type, System.Globalization.CultureInfo.InvariantCulture);
            return source.Where($"{searchCol} == @0", value);
        }
    }
}
