/*
 * Date-span arithmetic, product labels and relative-time text for the pages. GetDateRange turns a
 * span kind and the picker's text value into a first and last day, using Months and Quarters to
 * turn labels into month numbers.
 */
using System;
using System.Globalization;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Helpers
{
    // Date spans of the date-span picker: year, quarter ("Q1".."Q4"), month ("Jan".."Dec"), week of year, day.
    public static class DateTimeHelper
    {
        /// <summary>
        /// The invariant culture's abbreviated month list has 13 entries, and the range keeps the
        /// first 12, "Jan" to "Dec".
        /// </summary>
        public static readonly string[] Months = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedMonthNames[..12];
        public static readonly string[] Quarters = { "Q1", "Q2", "Q3", "Q4" };

        /// <summary>
        /// Month 8 gives 7 / 3 + 1 = 3.
        /// </summary>
        public static int GetQuarter(DateTime date) => (date.Month - 1) / 3 + 1;

        // First and last day of the span named by value in year (month: for days).
        public static (DateTime?, DateTime?) GetDateRange(DateSpanType span, string value, int year, int? month = null)
        {
            DateTime from;
            switch (span)
            {
                case DateSpanType.Y:
                    from = new DateTime(year, 1, 1);
                    return (from, from.AddYears(1).AddDays(-1));
                case DateSpanType.Q:
                    // "Q3" is at index 2, so the span starts in month 7 and ends the day before
                    // month 10 starts. An unknown label gives index -1, so month -2, and the
                    // DateTime constructor throws.
                    from = new DateTime(year, (Array.IndexOf(Quarters, value) * 3) + 1, 1);
                    return (from, from.AddMonths(3).AddDays(-1));
                case DateSpanType.M:
                    // "Mar" gives month 3. Labels must match the invariant names exactly;
                    // otherwise month 0 throws.
                    from = new DateTime(year, Array.IndexOf(Months, value) + 1, 1);
                    return (from, from.AddMonths(1).AddDays(-1));
                case DateSpanType.W:
                    var dfi = DateTimeFormatInfo.CurrentInfo;
                    var firstDay = new DateTime(year, 1, 1);
                    // offset lies between -6 and 0 and steps back from the first day of the year
                    // to the start of its week. With Sunday as the first day and the year opening
                    // on a Friday, (0 - 5 - 7) % 7 = -5. So week 1 can begin in the previous year,
                    // and week n begins (n - 1)·7 days later.
                    var offset = ((int)dfi.FirstDayOfWeek - (int)firstDay.DayOfWeek - 7) % 7;
                    from = firstDay.AddDays(offset).AddDays((int.Parse(value) - 1) * 7);
                    return (from, from.AddDays(6));
                default:
                    // For a day span, value is the day number, parsed with int.Parse, in the given
                    // month, or in month 1 when none is given.
                    from = new DateTime(year, month ?? 1, int.Parse(value));
                    return (from, from);
            }
        }
    }

    public static class ProductView
    {
        // Icon (under build/images) and name of a product.
        public static (string, string) GetProductImg(Product product) => product switch
        {
            Product.ClaimMaster => ("claimmaster.png", "Claim Master"),
            Product.ClaimPaymentMaster => ("claimpaymentmaster.png", "Claim Payment Master"),
            Product.EnrollmentMaster => ("enrollmentmaster.png", "Enrollment Master"),
            Product.ClaimStatus => ("claimstatus.png", "Claim Status"),
            _ => ("reportbuilder.png", "Report Builder")
        };
    }

    public static class ComponentsHelper
    {
        // How long ago from → to, as the notifications list shows it ("5 minutes ago").
        public static string GetDuration(DateTime from, DateTime to)
        {
            var span = to - from;
            // A to earlier than from also gives "just now". Counts are truncated, so 90 minutes
            // gives "1 hours ago".
            if (span.TotalMinutes < 1) return "just now";
            if (span.TotalHours < 1) return $"{(int)span.TotalMinutes} minutes ago";
            if (span.TotalDays < 1) return $"{(int)span.TotalHours} hours ago";
            return $"{(int)span.TotalDays} days ago";
        }
    }
}
