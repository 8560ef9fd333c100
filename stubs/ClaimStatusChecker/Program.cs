// Stand-in for the "Claim Status Checker" host program (not available here). It takes one claim status request
// the way the dashboard hands it over on the command line (claim record id, partner id qualifier, partner id,
// payer entity id, payer name, payer id qualifier, payer id, transaction id), appends it to requests.txt beside
// itself, and answers with the processing mode on standard output. It sends nothing anywhere.
using System;
using System.IO;

namespace ClaimStatusChecker
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 8)
            {
                Console.Error.WriteLine("Expected 8 request values, got " + args.Length);
                return 1;
            }
            File.AppendAllText(Path.Combine(AppContext.BaseDirectory, "requests.txt"), string.Join("\t", args) + Environment.NewLine);
            Console.WriteLine("single");
            return 0;
        }
    }
}
