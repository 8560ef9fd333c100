/*
 * Coravel invocable that runs the disk-file log parser over _SystemLogs.txt each time it is
 * scheduled.
 */
using Coravel.Invocable;
using System.Threading.Tasks;

namespace ReportBuilderTool.Services.GenericServices
{
	public class LogDailyTask : IInvocable
	{
		public Task Invoke()
		{
			LogParser.LogReader("_SystemLogs.txt");
			return Task.CompletedTask;
		}
	}
}
