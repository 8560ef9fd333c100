/*
 * Stores a notification after it is archived: the user it targets, the event owner, the Messag
 * text, a link, the product, the event time and a read flag.
 */
using ReportBuilderTool.Services.Enums;
using System;

namespace ReportBuilderTool.Data.Database.Objects
{
    public class ArchivedNotification
    {
        public int? Id { get; set; }
        public string UserId { get; set; }
        public string EventOwner { get; set; }
        public string Messag { get; set; }
        public string EventLink { get; set; }
        public Product Product { get; set; }
        public DateTime EventTime { get; set; }
        public bool Read { get; set; }
    }
}
