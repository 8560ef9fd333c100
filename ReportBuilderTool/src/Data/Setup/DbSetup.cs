/*
 * Holds database setup flags: update enabled by default, first execution not completed, and no
 * update timestamp.
 */
using System;

namespace ReportBuilderTool.Data.Setup
{
    public class DbSetup

    {
        public bool UpdateDb { get; set; } = true;
        public bool FirstExecutionCompleted { get; set; } = false;
        public DateTime? DbUpdatedOn { get; set; } = null;
    }
}
