using System;
using System.Collections.Generic;
using System.IO;
using Ediware.ParserBase;
using HIPAAUtilities;

namespace Ediware
{
    /// <summary>
    /// Base of the transaction handlers. Parse reads an X12 file, keeps the envelope segments
    /// (ISA, GS, ST, SE, GE; index n holds element n, index 0 the segment ID) and passes every
    /// segment in file order to Parser_OnSegmentReadArray.
    /// </summary>
    public abstract class EDIProcessor : IDisposable
    {
        protected X12Parser parser;
        protected LogUtil log;
        private readonly string _transactionType;

        protected EDIProcessor(string transactionType, LogUtil logUtil)
        {
            _transactionType = transactionType;
            log = logUtil;
        }

        public event EventHandler FinishParsing;
        public event EventHandler MaxClaimQuantityExceeded;

        /// <summary>Set to true to ignore the remaining segments and end the read.</summary>
        public bool Stop { get; set; }
        public int MaxClaimsQuantity { get; set; }
        public bool NeedSearch { get; set; }
        public Dictionary<string, string> SearchOptions { get; set; }

        /// <summary>ISA06, the sender's ID, without its padding.</summary>
        public string TraidingPartnerID { get; private set; } = "";
        /// <summary>GS08, the version/release code of the functional group.</summary>
        public string X12Version { get; private set; } = "";
        /// <summary>"5010" or "4010", from GS08.</summary>
        public string EdiVersion => X12Version.Contains("5010") ? "5010" : "4010";
        public char ChParserSubElementSeparator => parser?.SubElementSeparator ?? ':';
        public char ParserRepetitionSeparator => parser?.RepetitionSeparator ?? '^';

        protected string[] ISA_Array = new string[17];
        protected string[] GS_Array = new string[9];
        protected string[] ST_Array = new string[4];
        protected string[] SE_Array = new string[3];
        protected string[] GE_Array = new string[3];

        public string[] IsaArray => ISA_Array;
        public string[] GsArray => GS_Array;
        public string[] StArray => ST_Array;
        public string[] SeArray => SE_Array;
        public string[] GeArray => GE_Array;

        /// <summary>
        /// Reads the whole file. FinishParsing is raised when the read ends normally or was
        /// stopped; an error in a handler propagates to the caller instead.
        /// </summary>
        public void Parse(string fileName)
        {
            parser = new X12Parser();
            parser.OnSegmentReadArray += Parser_SegmentRead;
            parser.Parse(File.ReadAllText(fileName));
            FinishParsing?.Invoke(this, EventArgs.Empty);
        }

        private void Parser_SegmentRead(object sender, SegmentReadArrayEventArgs e)
        {
            if (Stop)
            {
                parser.Configuration.Stop = true;
                return;
            }
            var array = new string[e.Elements.Count + 1];
            array[0] = e.Segment;
            for (int i = 0; i < e.Elements.Count; i++)
                array[i + 1] = e.Elements[i].DataAsString;
            switch (e.Segment)
            {
                case "ISA":
                    if (array.Length < 17)
                        throw new ApplicationException("ISA segment has " + e.Elements.Count + " elements instead of 16.");
                    ISA_Array = array;
                    TraidingPartnerID = array[6].Trim();
                    break;
                case "GS":
                    if (array.Length < 9)
                        throw new ApplicationException("GS segment has " + e.Elements.Count + " elements instead of 8.");
                    GS_Array = array;
                    X12Version = array[8];
                    break;
                case "ST":
                    ST_Array = array;
                    break;
                case "SE":
                    SE_Array = array;
                    break;
                case "GE":
                    GE_Array = array;
                    break;
            }
            Parser_OnSegmentReadArray(this, e);
        }

        protected virtual void Parser_OnSegmentReadArray(object sender, SegmentReadArrayEventArgs e)
        {
        }

        /// <summary>Drops the parser and its segment handler.</summary>
        public void Dispose()
        {
            if (parser != null)
                parser.OnSegmentReadArray -= Parser_SegmentRead;
            parser = null;
        }

        protected virtual void OnMaxClaimQuantityExceeded(EventArgs e)
        {
            MaxClaimQuantityExceeded?.Invoke(this, e);
        }
    }
}
