using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace SolneVio.Services
{
    public static class Exporting
    {
        public static async Task<List<string>> ExportAsync(this DataSet dataSet, List<TableStructure> orderedTables, DatabaseInfo databaseInfo, Action<string, int> ReportProgress, Action<List<string>> OnFinish)
        {
            // The steps run in order: open the connection, reassign keys, insert the rows, close.
            // If any step throws, OnFinish is never called; an opened connection is still closed.
            ExportData exportData = new ExportData(databaseInfo);
            await exportData.OpenDbConnectionAsync();
            List<string> failedTables;
            try
            {
                await exportData.PrepareTablesForExportingAsync(dataSet, orderedTables);
                failedTables = await exportData.ExportingTablesAsync(dataSet, orderedTables, ReportProgress);
            }
            finally
            {
                exportData.CloseConnection();
            }
            
            ReportProgress($"Finished uploading process {(failedTables.Any() ? "UnSuccessfully" : "Successfully")}", 100);
            // OnFinish gets one message per table that failed. The list is empty when all tables
            // succeeded.
            OnFinish(failedTables.Select(s => $"Failed to insert data for table {s}").ToList());
            return failedTables;
        }
    }
}
