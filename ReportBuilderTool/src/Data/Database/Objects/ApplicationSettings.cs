/*
 * Entity holding a product key and a Guid foreign key that links it to one
 * DatabaseInformationRecord row.
 */
using System;

namespace ReportBuilderTool.Data.Database.Objects
{
    public class ApplicationSettings
    {
        public Guid ID { get; set; }
        public string ProductKey { get; set; }
        public Guid DatabaseInformationRecordId { get; set; }

        public DatabaseInformationRecord DatabaseInformationRecord { get; set; }
    }
}
