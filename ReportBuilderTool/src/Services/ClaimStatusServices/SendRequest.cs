/*
 * Runs an external checker program once per request and returns either its standard output or an
 * error text. The program is found in the configured directory by trying the configured executable
 * name with .exe, then .dll, then no extension. A .dll is started through dotnet. Each request
 * element becomes one command-line argument, and the exit code decides which text is returned.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ReportBuilderTool.Data.Models;
using Serilog;

namespace ReportBuilderTool.Services.ClaimStatusServices
{
    // Hands a claim status (276) request to the Claim Status Checker program of the directory the settings name.
    public static class SendRequest
    {
        public static (string pmode, string err) SendSingleRequest(IWritableOptions<ClaimStatusOptions> options, string[] request)
        {
            var directory = options.Value?.ClaimStatusCheckerDirectory;
            // Example: name Checker in /opt/cs tries /opt/cs/Checker.exe, then Checker.dll, then
            // Checker. The first one that exists wins, so an .exe shadows a .dll with the same
            // name.
            var program = string.IsNullOrEmpty(directory) ? null
                : new[] { ".exe", ".dll", "" }.Select(ext => Path.Combine(directory, options.Value.ClaimStatusCheckerExecutable + ext)).FirstOrDefault(File.Exists);
            if (program == null)
                return (null, "Wrong Directory");

            try
            {
                var start = program.EndsWith(".dll") ? new ProcessStartInfo("dotnet") : new ProcessStartInfo(program);
                if (program.EndsWith(".dll")) start.ArgumentList.Add(program);
                // ArgumentList keeps each value as one argument even if it contains spaces. A null
                // becomes an empty argument, so later values keep their positions.
                foreach (var value in request) start.ArgumentList.Add(value ?? string.Empty);
                start.WorkingDirectory = directory;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;

                using var process = Process.Start(start);
                // Both streams are trimmed, so trailing newlines do not reach the caller.
                var output = process.StandardOutput.ReadToEnd().Trim();
                var error = process.StandardError.ReadToEnd().Trim();
                process.WaitForExit();
                // Exit code 0 gives (output, null). Any other code gives (null, standard error
                // text), and that text may be empty.
                return process.ExitCode == 0 ? (output, null) : (null, error);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Send Claim Status Request", typeof(SendRequest).ToString());
                return (null, ex.Message);
            }
        }
    }
}
