using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Serilog;

namespace ReportBuilderTool.Services.GenericServices
{
    public class DownloadData
    {
        /// <summary>
        /// This method gets a table or view data, and downloads the table to the specified path
        /// </summary>
        /// <param name="getData">this is a function that gets the table/view from database</param>
        /// <param name="allDataCount">This is the total count of the data need to be downloaded</param>
        /// <param name="headers">This is all the headers for the downloaded csv file</param>
        /// <param name="filePath">This is the path of the file that will be saved</param>
        public async Task<bool> DownloadDataAsCSV<T>(Func<int, int, Task<T[]>> getData, int allDataCount, List<string> headers, string filePath)
        {
            try
            {
                var csv = string.Join(",", headers) + "\n";

                for (int i = 0; i < Math.Ceiling((decimal)(allDataCount / 10000m)); i++)
                {
                    int skip = i * 10000;
                    int take = 10000;

                    var batch_data = await getData(skip, take);
                    foreach (var record in batch_data)
                    {
                        csv += string.Join(",", record.GetType().GetProperties().Where(f => f.GetCustomAttributes(typeof(SkipDownload), true).FirstOrDefault() == null)
                            .OrderBy(o => ((DisplayAttribute) o.GetCustomAttributes(typeof(DisplayAttribute), true).FirstOrDefault())?.Order ?? 1000)
                            .Select(v => string.IsNullOrEmpty(v.GetValue(record)?.ToString()) ? "" : v.GetValue(record).ToString().Replace(",", ";"))) + "\n";
                    }

                    await File.AppendAllTextAsync(filePath, csv);
                    csv = string.Empty;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Download All {object} Table Content", typeof(DownloadData).ToString(), typeof(T).ToString());
                return false;
            }
        }
    }
}
