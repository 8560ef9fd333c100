// Stand-in for the X12 compliance validator (a separate product): it checks only the envelope -
// ISA/IEA, GS/GE and ST/SE pairing, the counts IEA01, GE01 and SE01, and the matching control
// numbers - and reports through the log and the result flags the callers read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EDI_Exchange.Classes
{
    public class ComplianceCheck : IDisposable
    {
        /// <summary>Segments From..To of the checked text are file line (segment number - Shift).</summary>
        public class Offset
        {
            public Offset(long from, long to, long shift)
            {
                From = from;
                To = to;
                Shift = shift;
            }

            public long From { get; }
            public long To { get; }
            public long Shift { get; }
        }

        public static bool StopProcess { get; set; }

        private string _transactionType = "";

        public ComplianceCheck() : this(false)
        {
        }

        public ComplianceCheck(bool showOnScreen)
        {
            StopProcess = false;
        }

        public bool ParseErrorsFound { get; private set; }
        /// <summary>True when the last check found errors.</summary>
        public bool Warning { get; private set; }
        public SqlToArrayExchange Sql { get; } = new SqlToArrayExchange();
        public List<string> Errors { get; } = new List<string>();

        public void Initialize(string transactionType, string version)
        {
            _transactionType = transactionType;
        }

        public void Initialize(string transactionType, string version, string payloadID, TradingPartnerUtility tp)
        {
            _transactionType = transactionType;
        }

        public bool ProcessString(string text) => Check(text, null);
        public bool ProcessString(string text, List<Offset> offsets) => Check(text, offsets);
        public bool ProcessOutgoingString(string text) => Check(text, null);
        public bool ProcessOutgoingString(string text, List<Offset> offsets) => Check(text, offsets);

        /// <summary>Checks one file; true when it has no envelope errors.</summary>
        public bool ProcessFile(string fileName) => Check(File.ReadAllText(fileName), null);

        private bool Check(string text, List<Offset> offsets)
        {
            Errors.Clear();
            ParseErrorsFound = false;
            int start = text.IndexOf("ISA", StringComparison.Ordinal);
            if (start < 0 || text.Length < start + 106)
            {
                ParseErrorsFound = true;
                Report("ISA segment not found", 0, offsets);
                return false;
            }
            char elementSeparator = text[start + 3], terminator = text[start + 105];
            var segments = text.Substring(start).Split(terminator).Select(s => s.Trim('\r', '\n')).Where(s => s.Trim() != "")
                .Select(s => s.Split(elementSeparator)).ToList();

            string[] isa = null, gs = null, st = null;
            int groups = 0, sets = 0, stStart = 0;
            for (int i = 0; i < segments.Count && !StopProcess; i++)
            {
                var seg = segments[i];
                int number = i + 1;
                switch (seg[0].Trim())
                {
                    case "ISA":
                        if (isa != null) Report("ISA inside an open interchange", number, offsets);
                        isa = seg; groups = 0;
                        break;
                    case "IEA":
                        if (isa == null) { Report("IEA without ISA", number, offsets); break; }
                        if (Element(seg, 1) != groups.ToString()) Report("IEA01 is " + Element(seg, 1) + ", the interchange has " + groups + " functional group(s)", number, offsets);
                        if (Element(seg, 2) != Element(isa, 13)) Report("IEA02 " + Element(seg, 2) + " does not match ISA13 " + Element(isa, 13), number, offsets);
                        isa = null;
                        break;
                    case "GS":
                        if (isa == null) Report("GS outside an interchange", number, offsets);
                        if (gs != null) Report("GS inside an open functional group", number, offsets);
                        gs = seg; sets = 0; groups++;
                        break;
                    case "GE":
                        if (gs == null) { Report("GE without GS", number, offsets); break; }
                        if (Element(seg, 1) != sets.ToString()) Report("GE01 is " + Element(seg, 1) + ", the group has " + sets + " transaction set(s)", number, offsets);
                        if (Element(seg, 2) != Element(gs, 6)) Report("GE02 " + Element(seg, 2) + " does not match GS06 " + Element(gs, 6), number, offsets);
                        gs = null;
                        break;
                    case "ST":
                        if (gs == null) Report("ST outside a functional group", number, offsets);
                        if (st != null) Report("ST inside an open transaction set", number, offsets);
                        if (_transactionType != "" && Element(seg, 1) != _transactionType) Report("ST01 is " + Element(seg, 1) + " instead of " + _transactionType, number, offsets);
                        st = seg; stStart = i; sets++;
                        break;
                    case "SE":
                        if (st == null) { Report("SE without ST", number, offsets); break; }
                        int count = i - stStart + 1;
                        if (Element(seg, 1) != count.ToString()) Report("SE01 is " + Element(seg, 1) + ", the transaction set has " + count + " segments", number, offsets);
                        if (Element(seg, 2) != Element(st, 2)) Report("SE02 " + Element(seg, 2) + " does not match ST02 " + Element(st, 2), number, offsets);
                        st = null;
                        break;
                    default:
                        if (st == null) Report("Segment " + seg[0] + " outside a transaction set", number, offsets);
                        break;
                }
            }
            if (st != null) Report("Transaction set " + Element(st, 2) + " has no SE", segments.Count, offsets);
            if (gs != null) Report("Functional group " + Element(gs, 6) + " has no GE", segments.Count, offsets);
            if (isa != null) Report("Interchange " + Element(isa, 13) + " has no IEA", segments.Count, offsets);
            Warning = Errors.Count > 0;
            return Errors.Count == 0;
        }

        private static string Element(string[] segment, int n) => segment.Length > n ? segment[n].Trim() : "";

        private void Report(string message, long segmentNumber, List<Offset> offsets)
        {
            var line = segmentNumber;
            var offset = offsets?.FirstOrDefault(o => segmentNumber >= o.From && segmentNumber <= o.To);
            if (offset != null)
                line = segmentNumber + offset.Shift - 1;
            var text = "Compliance error at segment " + line + ": " + message;
            Errors.Add(text);
            ParseErrorsFound = true;
        }

        /// <summary>
        /// Checks a file from the command line; a file with errors is moved to the Suspense folder.
        /// No 999 is generated and nothing is sent by this stand-in.
        /// </summary>
        public bool JustCheckFileCMD(string fileName, bool generate999, bool sendTo3rdParty)
        {
            if (ProcessFile(fileName))
                return true;
            MoveToSuspenseDir(fileName, "EDI");
            return false;
        }

        /// <summary>Moves a file that failed the check into the exchange's Suspense folder.</summary>
        public void MoveToSuspenseDir(string fileName, string fileType)
        {
            var dir = EdiExchange.Folder("Suspense", fileType);
            var target = Path.Combine(dir, Path.GetFileName(fileName));
            if (File.Exists(target))
                File.Delete(target);
            File.Move(fileName, target);
        }

        /// <summary>Appends one line per processed file to TransLog.txt of the exchange.</summary>
        public void WriteProcessingInTransLog(string tradingPartnerID, string fileName, string fileType, string firstRecordID,
            long numberOfClaims, string payloadID, DateTime start, DateTime end, string ediVersion, bool isLoaded,
            string filePath, string errorMessage, string ackFileName)
        {
            var line = string.Join("\t", tradingPartnerID, fileName, fileType, firstRecordID, numberOfClaims.ToString(),
                start.ToString("s"), end.ToString("s"), ediVersion, isLoaded ? "Loaded" : "Not loaded", filePath, errorMessage);
            File.AppendAllText(Path.Combine(EdiExchange.Folder(), "TransLog.txt"), line + Environment.NewLine);
        }

        public void Dispose()
        {
        }
    }
}
