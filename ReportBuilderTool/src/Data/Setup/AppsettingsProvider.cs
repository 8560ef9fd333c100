/*
 * Declares a public setup class that has no members or behavior.
 */
using Microsoft.Extensions.Configuration;

namespace ReportBuilderTool.Data.Setup
{
    public class AppsettingsProvider 
    {
    }
}
