/*
 * Holds the main database record for application setup as one settable property.
 */
using ReportBuilderTool.Data.Database.Objects;

namespace ReportBuilderTool.Data.Setup
{
    public class ApplicationSetupInformation
    {
        public DatabaseInformationRecord MainDatabase { get; set; }
    }
}
