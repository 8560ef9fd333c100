/*
 * Builds the paged subscriber table: ClaimsView rows with a subscriber id and relationship "18"
 * are loaded, folded into one SubcriberTableModel per subscriber and paged by TablePaging in
 * memory. ConvertId returns a copy of a row whose id is a patient history link.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.ViewModels;

namespace ReportBuilderTool.Data.Queries
{
    // Subscribers of the claims of ClaimsView, one row each (his own claims: relationship "18").
    public partial class ReportBuilderQuery
    {
        public (IQueryable<SubcriberTableModel>, int?) GetSubcribersTableModel(int from, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType)
        {
            // ToList loads the filtered rows, so the grouping runs in memory. Name, sex and
            // address come from the group's first row in the order the database returned, while
            // the age is the largest AgeAtServiceDate: claims at ages 40 and 42 give 42.
            var subscribers = _context.ClaimsView.AsNoTracking().Where(c => c.SubscriberId != null && c.Relationship == "18").ToList()
                .GroupBy(c => c.SubscriberId).Select(g => new SubcriberTableModel
                {
                    SubscriberId = g.Key,
                    SubscriberFirst = g.First().FirstName,
                    SubscriberLast = g.First().LastName,
                    SubscriberSex = g.First().Gender,
                    SubscriberAge = g.Max(c => c.AgeAtServiceDate),
                    SubscriberAddress = g.First().Address,
                    SubscriberCity = g.First().City,
                    SubscriberState = g.First().State,
                    SubscriberZip = g.First().ZipCode
                }).AsQueryable();
            // Search, sort and paging run over the in-memory list; the total comes from
            // TablePaging.
            var (page, total) = TablePaging.Page(subscribers, from, count, sortCol, desc, searchCol, search, searchColType);
            return (page.AsQueryable(), total);
        }
    }
}

namespace ReportBuilderTool.Data.ViewModels
{
    public class SubcriberTableModel
    {
        public string SubscriberId { get; set; }
        public string SubscriberFirst { get; set; }
        public string SubscriberLast { get; set; }
        public string SubscriberSex { get; set; }
        public int? SubscriberAge { get; set; }
        public string SubscriberAddress { get; set; }
        public string SubscriberCity { get; set; }
        public string SubscriberState { get; set; }
        public string SubscriberZip { get; set; }

        // The subscriber id as the link to his patient history.
        public SubcriberTableModel ConvertId()
        {
            // MemberwiseClone makes a shallow copy, so the original row keeps its plain id.
            var row = (SubcriberTableModel)MemberwiseClone();
            // The id is escaped as a URL path segment and HTML-encoded as link text; a null id
            // gives an empty segment.
            row.SubscriberId = $"<a href='/CM/patienthistory/{Uri.EscapeDataString(SubscriberId ?? string.Empty)}'>{System.Net.WebUtility.HtmlEncode(SubscriberId)}</a>";
            return row;
        }
    }
}
