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
            ExportData ed = new ExportData(databaseInfo);
            await ed.OpenDbConnectionAsync();
            List<string> error;
            try
            {
                await ed.PrepareTablesForExportingAsync(dataSet, orderedTables);
                error = await ed.ExportingTablesAsync(dataSet, orderedTables, ReportProgress);
            }
            finally
            {
                ed.CloseConnection();
            }
            
            ReportProgress($"Finished uploading process {(error.Any() ? "UnSuccessfully" : "Successfully")}", 100);
            // OnFinish gets one message per table that failed. The list is empty when all tables
            // succeeded.
            OnFinish(error.Select(s => $"Failed to insert data for table {s}").ToList());
            return error;
        }
    }
}
