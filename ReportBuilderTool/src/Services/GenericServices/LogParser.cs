/*
 * Reads Serilog compact JSON event files into LogModel rows. An uploaded browser file yields every
 * event for display, while a file on disk yields only Error and Fatal events, which are stored
 * through the report-builder query. For the file on disk the source is taken from the exFrom
 * property, falling back to contextType, and after a successful store the processed entries are
 * cut from the file. Timestamps are formatted as MM/dd/yyyy hh:mm tt, so 14:05 becomes 02:05 PM.
 */
using Microsoft.AspNetCore.Components.Forms;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Queries;
using Serilog;
using Serilog.Events;
using Serilog.Formatting.Compact.Reader;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace ReportBuilderTool.Services.GenericServices
{
	public static class LogParser
	{
		public static async Task<List<LogModel>> LogReader(IBrowserFile file)
		{
            try
            {
	            ReportBuilderQuery query = InstantiateQueryRepo.GetReportBuilderQuery(null, null);
                using (var log = new LoggerConfiguration().WriteTo.Console().CreateLogger())
                {
                    string fileContent;

                    // OpenReadStream allows at most 20793108 bytes and throws for a larger upload.
                    using (var reader = new StreamReader(file.OpenReadStream(20793108)))
                        fileContent = await reader.ReadToEndAsync();

                    // The text is re-encoded to UTF-8 in memory so the event reader works on a
                    // local stream rather than the browser stream.
                    var byteArray = System.Text.Encoding.UTF8.GetBytes(fileContent);
                    var stream = new MemoryStream(byteArray);

                    using (StreamReader sr = new StreamReader(stream))
                    {
                        var logEventReader = new LogEventReader(sr);
                        var logEvents = new List<LogModel>();
                        // TryRead returns false at the end of input, so the loop reads one event
                        // per line until the text is exhausted.
                        while (logEventReader.TryRead(out var logEvent))
                        {
                          // ExceptionFrom prefers the exFrom property, then contextType, and is
                          // null when neither is present.
                          logEvents.Add(new LogModel { Exception = logEvent.Exception?.ToString(), ExceptionFrom = logEvent.Properties.ContainsKey("exFrom") ? logEvent.Properties["exFrom"].ToString() :  logEvent.Properties.ContainsKey("contextType") ? logEvent.Properties["contextType"].ToString() : null, Level = logEvent.Level, MessageTemplate=logEvent.MessageTemplate.Text, TimeStamp=logEvent.Timestamp.DateTime.ToString("MM/dd/yyyy hh:mm tt") });
                        }
                        stream.Close();
                        return logEvents;
                    }
                }
            }
            catch(Exception)
            {
                throw; 
            }
        }
        /// <summary>
        /// externalFile set to true stores errors but leaves the file unmodified.
        /// </summary>
        public static void LogReader(string logFileName, bool externalFile = false)
        {
	        ReportBuilderQuery query = InstantiateQueryRepo.GetReportBuilderQuery(null, null);
	        var logs = new LoggerConfiguration().WriteTo.Console().CreateLogger();
            try
            {
   
                // Read and write sharing lets the open succeed while another handle still holds
                // the file.
                using (StreamReader reader = new StreamReader(File.Open(logFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite)))
                {
                    var logEventReader = new LogEventReader(reader);

                    var errorLogs = new List<LogModel>();
                    while (logEventReader.TryRead(out var logEvent))
                    {
                        // Only Error and Fatal events are kept; all other levels are skipped.
                        if (logEvent.Level == LogEventLevel.Error || logEvent.Level == LogEventLevel.Fatal)
                        {
                            errorLogs.Add(new LogModel
                            {
                                Exception = logEvent?.Exception?.ToString(), ExceptionFrom = logEvent?.Properties?.ContainsKey("exFrom") == true ? logEvent?.Properties["exFrom"]?.ToString() : logEvent?.Properties?.ContainsKey("contextType") == true ? logEvent?.Properties["contextType"]?.ToString() : null, Level = logEvent.Level, MessageTemplate = logEvent?.MessageTemplate?.Text, TimeStamp = logEvent.Timestamp.DateTime.ToString("MM/dd/yyyy hh:mm tt")
                            });
                        }
                    }
                    var errorLogsAdded = query.AddLogs(errorLogs);
                    // The position marks how far the buffered reader consumed the file, normally
                    // its end at the time of reading.
                    long readLength = reader.BaseStream.Position;
                    reader.Close();
                    
                    // The file is rewritten only when it is the internal log and the database
                    // insert reported success.
                    if (!externalFile && errorLogsAdded)
                    {
                        using (StreamWriter writer = new StreamWriter(File.Open(logFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite)))
                        {
                            // Bytes appended after reading began are saved, the file is truncated,
                            // a blank line is written, and the saved bytes are put back, so
                            // processed events are not imported again.
                            writer.BaseStream.Seek(readLength, SeekOrigin.Begin);
                            var remaining = new MemoryStream();
                            writer.BaseStream.CopyTo(remaining);
                            writer.BaseStream.SetLength(0);
                            writer.BaseStream.Seek(0, SeekOrigin.Begin);
                            writer.WriteLine("");
                            writer.Flush();
                            remaining.WriteTo(writer.BaseStream);
                        }
                    }

                }
            }
            finally
            {
                // Disposes the console logger whether reading and storing succeed or throw.
                logs?.Dispose();
            }
        }
    }
}
