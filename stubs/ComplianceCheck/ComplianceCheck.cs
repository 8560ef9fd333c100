// Stand-in for the X12 compliance validator (a separate product): it checks only the envelope -
// ISA/IEA, GS/GE and ST/SE pairing, the counts IEA01, GE01 and SE01, and the matching control
// numbers - and reports each error in the program's log and through the result flags the callers
// read. On the command line it writes the 999 acknowledgment of the checked file and hands a clean
// file to the transport.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HIPAAUtilities;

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

        /// <summary>A transaction set or functional group of the checked text; Error when a check failed in it.</summary>
        private sealed class Part
        {
            public string[] Header;
            public bool Error;
            public readonly List<Part> Sets = new List<Part>();
        }

        private string[] _isa;
        private char _elementSeparator, _terminator;
        private readonly List<Part> _groups = new List<Part>();
        private Part _group, _set;

        /// <summary>The running program's log, with its switches Log and RecordsOnlyInLog.</summary>
        private readonly LogUtil _log = new LogUtil(null, null)
        {
            WriteLog = RegistryUtil.GetRegistryWrapper()?.BooleanValue("Log") ?? true,
            WithoutMessage = RegistryUtil.GetRegistryWrapper()?.BooleanValue("RecordsOnlyInLog") ?? false
        };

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
            _isa = null;
            _groups.Clear();
            _group = _set = null;
            int start = text.IndexOf("ISA", StringComparison.Ordinal);
            if (start < 0 || text.Length < start + 106)
            {
                ParseErrorsFound = true;
                Report("ISA segment not found", 0, offsets);
                return false;
            }
            char elementSeparator = _elementSeparator = text[start + 3], terminator = _terminator = text[start + 105];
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
                        _isa = _isa ?? seg;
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
                        _groups.Add(_group = new Part { Header = seg });
                        break;
                    case "GE":
                        if (gs == null) { Report("GE without GS", number, offsets); break; }
                        if (Element(seg, 1) != sets.ToString()) Report("GE01 is " + Element(seg, 1) + ", the group has " + sets + " transaction set(s)", number, offsets);
                        if (Element(seg, 2) != Element(gs, 6)) Report("GE02 " + Element(seg, 2) + " does not match GS06 " + Element(gs, 6), number, offsets);
                        gs = null; _group = null;
                        break;
                    case "ST":
                        if (gs == null) Report("ST outside a functional group", number, offsets);
                        if (st != null) Report("ST inside an open transaction set", number, offsets);
                        st = seg; stStart = i; sets++;
                        _set = new Part { Header = seg };
                        _group?.Sets.Add(_set);
                        if (_transactionType != "" && Element(seg, 1) != _transactionType) Report("ST01 is " + Element(seg, 1) + " instead of " + _transactionType, number, offsets);
                        break;
                    case "SE":
                        if (st == null) { Report("SE without ST", number, offsets); break; }
                        int count = i - stStart + 1;
                        if (Element(seg, 1) != count.ToString()) Report("SE01 is " + Element(seg, 1) + ", the transaction set has " + count + " segments", number, offsets);
                        if (Element(seg, 2) != Element(st, 2)) Report("SE02 " + Element(seg, 2) + " does not match ST02 " + Element(st, 2), number, offsets);
                        st = null; _set = null;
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
            _log.LogEvent("\t" + text);
            var part = _set ?? _group;
            if (part != null)
                part.Error = true;
        }

        /// <summary>
        /// Checks a file from the command line and logs the result. With generate999 the 999 goes
        /// to the outbox of the file's sender (ISA06); a file with errors is moved to the Suspense
        /// folder, a clean one is sent, with sendTo3rdParty, to its receiver (ISA08).
        /// </summary>
        public bool JustCheckFileCMD(string fileName, bool generate999, bool sendTo3rdParty)
        {
            var clean = ProcessFile(fileName);
            _log.LogEvent("\t" + (clean ? "No compliance errors found" : Errors.Count + " compliance error(s) found"));
            if (generate999 && _isa != null)
                _log.LogEvent("\t999 written to " + Write999(fileName));
            if (!clean)
            {
                MoveToSuspenseDir(fileName, "EDI");
                _log.LogEvent("\tFile moved to the Suspense folder");
                return false;
            }
            if (!sendTo3rdParty)
                return true;
            var receiver = Element(_isa, 8);
            var tp = Sql.ReadTradingPartnerUtilitySQLObject(receiver);
            if (tp == null)
            {
                _log.ErrorMessage("Trading Partner with the ID '" + receiver + "' is not set up; the file is not sent.");
                return false;
            }
            var message = "";
            if (!SendFile.SendFileResponse(tp, "EDI", fileName, ref message))
            {
                _log.ErrorMessage(message);
                return false;
            }
            _log.LogEvent("\t" + message);
            return true;
        }

        /// <summary>
        /// The 999 of the last check: one transaction set per functional group, each set accepted
        /// (IK5*A) or rejected (IK5*R*5, segments in error), the group accepted, partly accepted or
        /// rejected (AK9). Sender and receiver are those of the checked file swapped.
        /// </summary>
        private string Write999(string fileName)
        {
            var e = _elementSeparator.ToString();
            var now = DateTime.Now;
            var isa = (string[])_isa.Clone();
            isa[5] = _isa[7]; isa[6] = _isa[8]; isa[7] = _isa[5]; isa[8] = _isa[6];
            isa[9] = now.ToString("yyMMdd"); isa[10] = now.ToString("HHmm"); isa[14] = "0";
            var first = _groups.FirstOrDefault()?.Header ?? new string[0];
            var segments = new List<string> { string.Join(e, isa),
                string.Join(e, "GS", "FA", Element(first, 3), Element(first, 2), now.ToString("yyyyMMdd"), now.ToString("HHmm"), "1", "X", "005010X231A1") };
            for (int g = 0; g < _groups.Count; g++)
            {
                var group = _groups[g];
                var control = (g + 1).ToString("0000");
                int start = segments.Count;
                segments.Add(string.Join(e, "ST", "999", control, "005010X231A1"));
                segments.Add(string.Join(e, "AK1", Element(group.Header, 1), Element(group.Header, 6), Element(group.Header, 8)));
                foreach (var set in group.Sets)
                {
                    segments.Add(string.Join(e, new[] { "AK2", Element(set.Header, 1), Element(set.Header, 2), Element(set.Header, 3) }.Where(x => x != "")));
                    segments.Add(set.Error ? string.Join(e, "IK5", "R", "5") : string.Join(e, "IK5", "A"));
                }
                int accepted = group.Sets.Count(s => !s.Error);
                var status = group.Error || accepted == 0 ? "R" : accepted < group.Sets.Count ? "P" : "A";
                segments.Add(string.Join(e, "AK9", status, group.Sets.Count, group.Sets.Count, accepted));
                segments.Add(string.Join(e, "SE", segments.Count - start + 1, control));
            }
            segments.Add(string.Join(e, "GE", _groups.Count, "1"));
            segments.Add(string.Join(e, "IEA", "1", Element(_isa, 13)));

            var sender = Element(_isa, 6);
            var path = Path.Combine(FileNames.DefaultOutbox.GetOutboxDirForTP(sender, "999", Sql.ReadTradingPartnerUtilitySQLObject(sender), ""), Path.GetFileNameWithoutExtension(fileName) + ".999");
            File.WriteAllText(path, string.Join(_terminator.ToString(), segments) + _terminator);
            return path;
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
