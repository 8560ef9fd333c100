/*
 * Groups a sequence by a chain of key selectors, each level nesting the next, and builds a tree of
 * GroupResult nodes that carry key, count and items. Recursion stops when no selectors remain, and
 * there Subgroups is null rather than empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ReportBuilderTool.Data.Queries
{
    // A group of a nested grouping: its key, its items and the groups of the next key selector.
    public class GroupResult
    {
        public object Key { get; set; }
        public int Count { get; set; }
        public IEnumerable Items { get; set; }
        public IEnumerable<GroupResult> Subgroups { get; set; }
    }

    public static class GroupByManyExtensions
    {
        public static IEnumerable<GroupResult> GroupByMany<TElement>(this IEnumerable<TElement> elements, params Func<TElement, object>[] groupSelectors)
        {
            // Ends the recursion. With selectors (a, b) the top level groups by a, each a-group is
            // grouped by b, and the b-groups get null Subgroups. A call with no selectors at all
            // returns null.
            if (groupSelectors.Length == 0) return null;
            var selector = groupSelectors.First();
            var nextSelectors = groupSelectors.Skip(1).ToArray();
            // ToList fixes each level once, so Count and Subgroups are computed from the same
            // grouping. Items holds that grouping itself.
            return elements.GroupBy(selector).Select(g => new GroupResult
            {
                Key = g.Key,
                Count = g.Count(),
                Items = g,
                Subgroups = g.GroupByMany(nextSelectors)
            }).ToList();
        }
    }
}
