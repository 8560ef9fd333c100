/*
 * Turns X12 277 transaction files into flat multivalued status records by handling each segment
 * the parser reports. Parser_OnSegmentReadArray routes each listed segment ID to a handler. The
 * handlers write into the shared record gitemCSI and move gstrLoopID through a loop state machine
 * (2000A to 2210E) that decides where later segments are stored. HL and TRN segments save
 * snapshots of the record so that sibling levels and later claims start from their parent's data.
 * Each finished record goes through Wrap_up_CSI, which raises StatusIsReady and keeps the record
 * text in colCSI. Segments must arrive in file order, since every handler reads the loop state
 * left by earlier ones.
 */
using System;
using Ediware;
using Ediware.ParserBase;
using HIPAAClaimMaster.Classes;
using DynamicArrayNamespace;
using HIPAAUtilities;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace HIPAAClaimMaster.Classes
{
	/// <summary>
	/// Carries one flag to StatusIsReady subscribers; only SE_Handler_CS passes true, so
	/// subscribers can tell the last record of a transaction set from the others.
	/// </summary>
	public class StatusIsReadyEventArgs : EventArgs
	{
		public bool IsTransactionEnd;

		public StatusIsReadyEventArgs(bool isTransactionEnd)
		{
			IsTransactionEnd = isTransactionEnd;
		}
	}

    /// <summary>
    /// Holds all parse state between segment events, so one instance handles one segment stream at
    /// a time. The constructor passes "277" and the shared log to EDIProcessor and then resets its
    /// own state.
    /// </summary>
    class Handler277CA : EDIProcessor
    {
        public delegate void StatusIsReadyEventHandler(object o, StatusIsReadyEventArgs e);

        /// <summary>
        /// Current loop ID, such as "2000D" or "2210E". HL, NM1, TRN and SVC move it forward, and
        /// most other handlers check it to decide which fields a segment fills or whether to ignore
        /// it.
        /// </summary>
        protected string gstrLoopID;
        private readonly Log _log = Log.GetLog();
        /// <summary>
        /// Filled from index 1 by BHT_Handler_CS, so index 0 stays unused and at most six BHT
        /// elements fit.
        /// </summary>
        private string[] BHT_Array;
        /// <summary>
        /// Finished record text keyed by RecordCounter; Wrap_up_CSI removes any entry under the
        /// same key before adding, so a repeated key replaces the entry rather than throwing.
        /// </summary>
        public Dictionary<long, string> colCSI = new Dictionary<long, string>();
        /// <summary>
        /// The record being built. Handlers write numbered fields, values and subvalues into it,
        /// and it is replaced by a new or snapshot copy each time a record is wrapped up.
        /// </summary>
        public DynamicArray gitemCSI;

        /// <summary>
        /// Snapshots of gitemCSI taken on the first HL of a level under its parent; later sibling
        /// HLs of that level reload from them, so the siblings inherit parent data but not each
        /// other's data.
        /// </summary>
        private DynamicArray gitemCSI_Source;
        private DynamicArray gitemCSI_Receiver;
        private DynamicArray gitemCSI_Provider;
        private DynamicArray gitemCSI_Subscriber;
        /// <summary>
        /// Snapshot taken at the first TRN after an HL; every later TRN under the same HL restarts
        /// the record from it.
        /// </summary>
        private DynamicArray mitemTRN;
        /// <summary>
        /// Counts subscriber (HL code "23") levels under the current provider level; zero means the
        /// next subscriber is the first one, so it takes the snapshot instead of wrapping up.
        /// </summary>
        private int mintChildLevelCounter;
        /// <summary>
        /// Service line index used as the value position for SVC, line REF, line DTP and line STC
        /// data. TRN_Handler_CS resets it to 0 and SVC raises it before use, so the first line is
        /// 1.
        /// </summary>
        protected int LineCounter;
        /// <summary>
        /// TRN segments seen since the last HL; HL_Handler_CS resets it to 0, and a count above 1
        /// means the previous claim must be emitted first.
        /// </summary>
        private int mintTRN_Counter;
        private DateTime _startTime;

        public Handler277CA() : base("277", Log.GetLog())
        {
            Initialize();
        }

        /// <summary>
        /// Resets the loop state, header array, counter, collection and every snapshot. The
        /// constructor calls it, and it can be called again before reusing the instance for another
        /// file.
        /// </summary>
        internal void Initialize()
        {
            gstrLoopID = "";
            BHT_Array = new string[7];
            RecordCounter = 0;
            colCSI.Clear();
            gitemCSI = new DynamicArray();
            gitemCSI_Source = new DynamicArray();
            gitemCSI_Receiver = new DynamicArray();
            gitemCSI_Provider = new DynamicArray();
            gitemCSI_Subscriber = new DynamicArray();
            mitemTRN = new DynamicArray();
        }

        /// <summary>
        /// Number of records wrapped up so far; it is raised before each record is stored, so the
        /// first key in colCSI is 1.
        /// </summary>
        public int RecordCounter { get; set; }

        public string[] BhtArray
        {
            get { return BHT_Array; }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public string ShortFileName { get; set; }
        public bool ClaimIsNotValid { get; set; }


        /// <summary>
        /// Runs on ST. It stamps the record with interchange and group header data (fields 1 to 8)
        /// and the current date and time (fields 9 and 10), then checks the version.
        /// </summary>
        protected void StartTransactionSet()
        {
            _startTime = DateTime.Now;

            gitemCSI.Field(1).StringValue = ISA_Array[5];
            gitemCSI.Field(2).StringValue = ISA_Array[6].Trim();
            gitemCSI.Field(3).StringValue = ISA_Array[7].Trim();
            gitemCSI.Field(4).StringValue = ISA_Array[8].Trim();
            gitemCSI.Field(5).StringValue = GS_Array[2];
            gitemCSI.Field(6).StringValue = GS_Array[3];
            // GS date and time go through StringFunc.DateFormat and are then stored by Iconv with
            // the "D" and "MT" conversion codes into fields 7 and 8.
            gitemCSI.Iconv(StringFunc.DateFormat(GS_Array[4], "D8"), "D", 7);
            gitemCSI.Iconv(StringFunc.DateFormat(GS_Array[5], "TM"), "MT", 8);
            gitemCSI.Iconv(DateTime.Now.Date.ToString(), "D", 9);
            gitemCSI.Iconv(DateTime.Now.TimeOfDay.ToString(), "MT", 10);
            // For 5010 data, ST_Array[3] must equal X12Version. On a mismatch the
            // ApplicationException is not one of the types Parser_OnSegmentReadArray catches, so
            // it leaves the segment handler.
            if (X12Version.Contains("5010"))
            {
                if (ST_Array[3] != X12Version)
                {
                    throw new ApplicationException(String.Format("Transaction Type in GS_08 ({0}) is different from Transaction Type in ST_03 ({1}). Please check EDI file.", X12Version, ST_Array[3]));
                }
            }
        }

        /// <summary>
        /// On SE, emits the pending record with the transaction-end flag set, then starts an empty
        /// record and clears the receiver snapshot. An ArgumentOutOfRangeException is logged rather
        /// than rethrown.
        /// </summary>
        public void SE_Handler_CS(List<etElement> Elements)
        {
            try
            {
                Wrap_up_CSI(true);
                gitemCSI = new DynamicArray();
                gitemCSI_Receiver = new DynamicArray();
            }
            catch (ArgumentOutOfRangeException e)
            {
                log.ErrorMessage(e.Message);
            }
        }

        /// <summary>
        /// Copies the BHT elements into BHT_Array starting at index 1 and puts BHT_Array[2] and [3]
        /// into fields 11 and 12. With more than six elements the array index fails, and the
        /// general catch logs the error.
        /// </summary>
        public void BHT_Handler_CS(List<etElement> Elements)
        {
            try
            {
                for (int i = 1; i <= Elements.Count; i++)
                {
                    BHT_Array[i] = Elements[i - 1].DataAsString;
                }

                gitemCSI.Field(11).StringValue = BHT_Array[2];
                gitemCSI.Field(12).StringValue = BHT_Array[3];
            }
            catch (Exception exc)
            {
                log.ErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Opens a hierarchical level. Elements[0] is the level's own ID, Elements[1] its parent
        /// ID, Elements[2] the level code and Elements[3] the child code. A level whose ID is its
        /// parent's ID plus one is treated as the first child and snapshots the record; any other
        /// ID is a later sibling, so the pending record is emitted and the sibling restarts from
        /// the saved snapshot.
        /// </summary>
        public void HL_Handler_CS(List<etElement> Elements)
        {
            try
            {
                // Every new level restarts TRN counting, so the first TRN under it saves a fresh
                // base in mitemTRN instead of wrapping up.
                mintTRN_Counter = 0;

                switch (Elements[2].DataAsString)
                {
                    case "20":
                        // Source 2000A
                        gstrLoopID = "2000A";

                        // Only HL ID "1" is taken as the first level; any later code-20 level
                        // emits the pending record and restarts from an empty record.
                        if (Elements[0].DataAsString != "1")
                        {
                            Wrap_up_CSI();
                            gitemCSI = new DynamicArray();
                        }

                        break;
                    case "21":
                        // Information 2000B
                        gstrLoopID = "2000B";

                        // For example, HL*2*1*21 gives 2 == 1 + 1, so the record is copied into
                        // gitemCSI_Source. A later HL*5*1*21 gives 5 != 2, so the pending record
                        // is wrapped up and the record is reloaded from gitemCSI_Source.
                        if ((long.Parse(Elements[0].DataAsString) == long.Parse(Elements[1].DataAsString) + 1))
                        {
                            gitemCSI_Source = new DynamicArray(gitemCSI.StringValue);
                        }
                        else
                        {
                            Wrap_up_CSI();
                            gitemCSI = new DynamicArray(gitemCSI_Source.StringValue);
                        }
                        break;
                    case "19":
                        // Receiver 2000C
                        gstrLoopID = "2000C";

                        if (long.Parse(Elements[0].DataAsString) == long.Parse(Elements[1].DataAsString) + 1)
                        {
                            gitemCSI_Receiver = new DynamicArray(gitemCSI.StringValue);
                        }
                        else
                        {
                            Wrap_up_CSI();
                            gitemCSI = new DynamicArray(gitemCSI_Receiver.StringValue);
                        }

                        break;
                    case "22":
                    case "PT":
                        // Service Provider 2000D
                        gstrLoopID = "2000D";

                        // A new provider level restarts subscriber counting, so the first code-23
                        // level beneath it takes a fresh subscriber snapshot.
                        mintChildLevelCounter = 0;

                        if (long.Parse(Elements[0].DataAsString) == long.Parse(Elements[1].DataAsString) + 1)
                        {
                            gitemCSI_Provider = new DynamicArray(gitemCSI.StringValue);
                        }
                        else
                        {
                            Wrap_up_CSI();
                            gitemCSI = new DynamicArray(gitemCSI_Provider.StringValue);
                        }
                        // A child code of "0" marks field 60 with "Y".
                        if (Elements[3].DataAsString == "0")
                        {
                            gitemCSI.Field(60).StringValue = "Y";
                        }
                        break;
                    case "23":
                        // Subscriber 2000E
                        gstrLoopID = "2000E";

                        // Subscribers use the counter rather than the ID arithmetic: the first one
                        // under a provider snapshots the record, and each later one emits the
                        // pending record and reloads that snapshot.
                        if (mintChildLevelCounter == 0)
                        {
                            gitemCSI_Subscriber = new DynamicArray(gitemCSI.StringValue);
                        }
                        else
                        {
                            Wrap_up_CSI();
                            gitemCSI = new DynamicArray(gitemCSI_Subscriber.StringValue);
                        }

                        mintChildLevelCounter++;
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Routes a name segment by its first element and the current loop. The first three groups
        /// advance gstrLoopID to a 2100 loop, while "IL" and "QC" advance it only from 2000D or
        /// 2000E. Each element index is checked against the count, so short segments fill only the
        /// fields they have.
        /// </summary>
        public void NM1_Handler_CS(List<etElement> elements)
        {
            int n = elements.Count;
            if (n <= 0) return;

            switch (elements[0].DataAsString)
            {
                case "PR":
                    // 2100A (for 2000A)  
                    if (gstrLoopID != "2000A") return;

                    // Reached only from 2000A; a "PR" name in any other loop is ignored. Elements
                    // 0, 2, 7 and 8 become values 1 to 4 of field 20.
                    gstrLoopID = "2100A";
                    gitemCSI.Value(20, 1).StringValue = elements[0].DataAsString;
                    if (n > 2)
                        gitemCSI.Value(20, 2).StringValue = elements[2].DataAsString;
                    if (n > 7)
                        gitemCSI.Value(20, 3).StringValue = elements[7].DataAsString;
                    if (n > 8)
                        gitemCSI.Value(20, 4).StringValue = elements[8].DataAsString;
                    break;

                case "41":
                    // 2100B
                    gstrLoopID = "2100B";
                    // Every element, qualifier included, is stored in order as a value of field
                    // 25.
                    for (int i = 0; i < n; i++)
                    {
                        gitemCSI.Value(25, i + 1).StringValue = elements[i].DataAsString;
                    }
                    break;

                // Once the loop is 2100C, another "1P" or "85" name is skipped, so the first such
                // name under a level is the one kept.
                case "1P":
                case "85":
                    // 2100 (for 2000B)
                    if (gstrLoopID == "2100C") break;

                    gstrLoopID = "2100C";
                    for (int i = 0; i < n; i++)
                    {
                        gitemCSI.Value(30, i + 1).StringValue = elements[i].DataAsString;
                    }
                    break;

                case "IL":
                case "QC":
                    // The same element positions go to fields 43 to 48 under a provider and to
                    // fields 75 to 80 under a subscriber; in any other loop the segment is
                    // ignored.
                    if (gstrLoopID == "2000D")
                    {
                        gstrLoopID = "2100D";
                        if (n > 2)
                            gitemCSI.Field(43).StringValue = elements[2].DataAsString;
                        if (n > 3)
                            gitemCSI.Field(44).StringValue = elements[3].DataAsString;
                        if (n > 4)
                            gitemCSI.Field(45).StringValue = elements[4].DataAsString;
                        if (n > 6)
                            gitemCSI.Field(46).StringValue = elements[6].DataAsString;
                        if (n > 7)
                            gitemCSI.Field(47).StringValue = elements[7].DataAsString;
                        if (n > 8)
                            gitemCSI.Field(48).StringValue = elements[8].DataAsString;
                    }
                    else if (gstrLoopID == "2000E")
                    {
                        gstrLoopID = "2100E";
                        if (n > 2)
                            gitemCSI.Field(75).StringValue = elements[2].DataAsString;
                        if (n > 3)
                            gitemCSI.Field(76).StringValue = elements[3].DataAsString;
                        if (n > 4)
                            gitemCSI.Field(77).StringValue = elements[4].DataAsString;
                        if (n > 6)
                            gitemCSI.Field(78).StringValue = elements[6].DataAsString;
                        if (n > 7)
                            gitemCSI.Field(79).StringValue = elements[7].DataAsString;
                        if (n > 8)
                            gitemCSI.Field(80).StringValue = elements[8].DataAsString;
                    }
                    break;
            }
        }

        /// <summary>
        /// Contact data is stored only in 2100A. Elements 2 to 7 hold up to three qualifier and
        /// number pairs, which go to values 1 to 3 of fields 16 and 17; an index past the end
        /// throws ArgumentOutOfRangeException, which is caught silently.
        /// </summary>
        public void PER_Handler_CS(List<etElement> Elements)
        {
            try
            {
                if (gstrLoopID == "2100A")
                {
                    gitemCSI.Field(15).StringValue = Elements[1].DataAsString;
                    gitemCSI.Value(16, 1).StringValue = Elements[2].DataAsString;
                    gitemCSI.Value(17, 1).StringValue = Elements[3].DataAsString;

                    if (Elements.Count >= 5)
                    {
                        gitemCSI.Value(16, 2).StringValue = Elements[4].DataAsString;
                        gitemCSI.Value(17, 2).StringValue = Elements[5].DataAsString;
                    }
                    if (Elements.Count >= 7)
                    {
                        gitemCSI.Value(16, 3).StringValue = Elements[6].DataAsString;
                        gitemCSI.Value(17, 3).StringValue = Elements[7].DataAsString;
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Records a date and a third element only while the loop is still 2000D (fields 58 and 59)
        /// or 2000E (fields 90 and 91). Once NM1 has moved the loop to 2100D or 2100E, DMG is
        /// ignored.
        /// </summary>
        public void DMG_Handler_CS(List<etElement> Elements)
        {
            try
            {
                if (this.gstrLoopID == "2000D")
                {
                    // Elements[0] is passed as the format code to StringFunc.DateFormat for the
                    // date in Elements[1].
                    gitemCSI.Iconv(StringFunc.DateFormat(Elements[1].DataAsString, Elements[0].DataAsString), "D", 58);
                    gitemCSI.Field(59).StringValue = Elements[2].DataAsString;
                }
                else if (gstrLoopID == "2000E")
                {
                    gitemCSI.Iconv(StringFunc.DateFormat(Elements[1].DataAsString, Elements[0].DataAsString), "D", 90);
                    gitemCSI.Field(91).StringValue = Elements[2].DataAsString;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Starts a claim under a provider or subscriber. The first TRN after an HL saves the
        /// record as a base, and each later TRN emits the previous claim and restarts from that
        /// base. It also moves 2100 or 2210 loops to the matching 2200 loop and resets the service
        /// line counter.
        /// </summary>
        protected void TRN_Handler_CS(List<etElement> Elements)
        {
            try
            {
                // Example: under one HL with two TRNs, the first sets the counter to 1 and saves
                // mitemTRN; the second sets it to 2, wraps up the first claim and reloads
                // mitemTRN.
                mintTRN_Counter++;
                if (mintTRN_Counter > 1)
                {
                    Wrap_up_CSI();
                    // A copy of the saved base, so this claim's edits do not reach later TRNs.
                    this.gitemCSI = new DynamicArray(mitemTRN.StringValue);
                }
                else
                {
                    mitemTRN = new DynamicArray(gitemCSI.StringValue);
                }
                // Other loops keep their ID, so a TRN there still fills fields 40 to 42 but leaves
                // later segments routed as before.
                if (gstrLoopID == "2100D" || gstrLoopID == "2210D")
                {
                    gstrLoopID = "2200D";
                }
                else if (gstrLoopID == "2100E" || gstrLoopID == "2210E")
                {
                    gstrLoopID = "2200E";
                }
                if (Elements.Count > 1)
                    gitemCSI.Field(40).StringValue = Elements[1].DataAsString;
                if (Elements.Count > 2)
                    gitemCSI.Field(41).StringValue = Elements[2].DataAsString;
                if (Elements.Count > 3)
                    gitemCSI.Field(42).StringValue = Elements[3].DataAsString;

                // Line numbering restarts per claim, so SVC values for this claim begin again at
                // position 1.
                LineCounter = 0;
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// In a 2200D or 2200E claim, each REF is appended as a qualifier and value pair in fields
        /// 38 and 39. In a service line loop, only the "FJ" and "XZ" qualifiers are kept, in fields
        /// 70 and 73 at the current line.
        /// </summary>
        public void REF_Handler_CS(List<etElement> Elements)
        {
            if (Elements.Count < 2) return;

            switch (gstrLoopID)
            {
                case "2200D":
                case "2200E":
                    // The next value position is one past the count already stored in field 38, so
                    // repeated REFs stack in order and fields 38 and 39 stay aligned.
                    int mult = gitemCSI.Field(38).count + 1;
                    //Multiple Value
                    gitemCSI.Value(38, mult).StringValue = Elements[0].DataAsString;

                    gitemCSI.Value(39, mult).StringValue = Elements[1].DataAsString;
                    break;

                case "2210D":
                case "2210E":
                    if (Elements[0].DataAsString == "FJ")
                        gitemCSI.Value(70, LineCounter).StringValue = Elements[1].DataAsString;
                    if (Elements[0].DataAsString == "XZ")
                        gitemCSI.Value(73, LineCounter).StringValue = Elements[1].DataAsString;
                    break;
            }
        }

        /// <summary>
        /// Only a "T3" amount is stored, converted with "MR2" into field 65; other qualifiers are
        /// ignored.
        /// </summary>
        public void AMT_Handler_CS(List<etElement> Elements)
        {
            try
            {
                if (Elements[0].DataAsString == "T3")
                    gitemCSI.Iconv(Elements[1].DataAsString, "MR2", 65);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Handles qualifiers "232" and "472" in claim and line loops; other qualifiers and loops
        /// are ignored. Elements[1] is the date format code, and the formatted result is split on
        /// "-" into start and end dates.
        /// </summary>
        public void DTP_Handler_CS(List<etElement> Elements)
        {
            try
            {
                switch (Elements[0].DataAsString)
                {
                    case "232":
                    case "472":
                        switch (gstrLoopID)
                        {
                            case "2200D":
                            case "2200E":
                                // A range value yields two parts for fields 63 and 64; what
                                // StringFunc.Range returns when there is no "-" is decided inside
                                // that helper.
                                string claimDateRange = StringFunc.DateFormat(Elements[2].DataAsString, Elements[1].DataAsString);
                                gitemCSI.Iconv(StringFunc.Range(claimDateRange, 1, "-"), "D", 63);
                                gitemCSI.Iconv(StringFunc.Range(claimDateRange, 2, "-"), "D", 64);
                                break;

                            case "2210D":
                            case "2210E":
                                string lineDateRange = StringFunc.DateFormat(Elements[2].DataAsString, Elements[1].DataAsString);
                                // Line dates go to value LineCounter of fields 71 and 72, so they
                                // attach to the most recent SVC.
                                gitemCSI.Iconv(StringFunc.Range(lineDateRange, 1, "-"), "D", 71, LineCounter);
                                gitemCSI.Iconv(StringFunc.Range(lineDateRange, 2, "-"), "D", 72, LineCounter);
                                break;
                        }
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {

            }
        }

        /// <summary>
        /// Starts a service line. It moves a 2200 loop to the matching 2210 loop and raises
        /// LineCounter, so each SVC writes to the next value position of fields 66 to 69.
        /// </summary>
        protected void SVC_Handler_CS(List<etElement> Elements)
        {

            try
            {
                // The two checks cannot both apply, because the first changes the loop to 2210D,
                // which the second does not test.
                if (gstrLoopID == "2200D") gstrLoopID = "2210D";
                if (gstrLoopID == "2200E") gstrLoopID = "2210E";
                LineCounter++;

                // The sub-element separator inside the first element is replaced by the
                // Unidata.SVM character, so its components are kept as subvalues of field 66.
                gitemCSI.Value(66, LineCounter).StringValue = Elements[0].DataAsString.Replace(ChParserSubElementSeparator, Convert.ToChar(Unidata.SVM));
                gitemCSI.Iconv(Elements[1].DataAsString, "MR2", 67, LineCounter);
                if (Elements.Count > 3)
                    gitemCSI.Value(68, LineCounter).StringValue = Elements[3].DataAsString;
                // The else belongs to the inner if: with at least seven elements, an empty seventh
                // element stores "1" in field 69, and with fewer nothing is stored there.
                if (Elements.Count > 6)
                    if (!string.IsNullOrEmpty(Elements[6].DataAsString))
                        gitemCSI.Value(69, LineCounter).StringValue = Elements[6].DataAsString;
                    else gitemCSI.Value(69, LineCounter).StringValue = "1";
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Emits the pending record: raises the counter, stamps field 13 with the static version,
        /// raises StatusIsReady and then stores the record text in colCSI. Exceptions are logged,
        /// not rethrown.
        /// </summary>
        public void Wrap_up_CSI(Boolean transactionEnd = false)
        {
            // When Stop is set, the parser is told to stop and the pending record is not emitted
            // or stored.
            if (Stop)
            {
                parser.Configuration.Stop = true;
                return;
            }

            try
            {
                RecordCounter++;

                gitemCSI.Field(13).StringValue = version;

                // create event with CSI that is ready.
                var e = new StatusIsReadyEventArgs(transactionEnd);
                // Subscribers run before the record is added to colCSI, so during the event the
                // new record is readable through gitemCSI but not yet through colCSI under the new
                // counter value.
                InvokeStatusIsReady(e);

                // Removing first lets Add succeed even if the key is already present.
                colCSI.Remove(RecordCounter);
                colCSI.Add(RecordCounter, gitemCSI.StringValue);
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
            }
        }

        /// <summary>
        /// Static, so every instance shares it; it is set from X12Version on each ST and written
        /// into field 13 of every record.
        /// </summary>
        public static string version = "";

        // event for result receivers
        public event StatusIsReadyEventHandler StatusIsReady;
        /// <summary>
        /// Calls the subscribers synchronously with this handler as the sender; with no subscribers
        /// nothing happens.
        /// </summary>
        public void InvokeStatusIsReady(StatusIsReadyEventArgs e)
        {
            if (StatusIsReady != null) StatusIsReady(this, e);
        }

        /// <summary>
        /// Receives each parsed segment, stops the parser when Stop is set, and otherwise
        /// dispatches by segment ID. Segments without a case, and ISA and IEA, are ignored.
        /// Argument and index range exceptions from any handler are swallowed here.
        /// </summary>
        protected override void Parser_OnSegmentReadArray(Object sender, SegmentReadArrayEventArgs e)
        {
            if (Stop)
            {
                parser.Configuration.Stop = true;
                return;
            }
            string segment = e.Segment;

            try
            {
                switch (segment)
                {
                    // The version is copied after StartTransactionSet, so an exception from its
                    // version check leaves the previous value in place.
                    case "ST":
                        StartTransactionSet();
                        version = (this.X12Version);
                        break;
                    case "SE":
                        SE_Handler_CS(e.Elements);
                        break;
                    case "BHT":
                        BHT_Handler_CS(e.Elements);
                        break;
                    case "HL":
                        HL_Handler_CS(e.Elements);
                        break;
                    case "NM1":
                        NM1_Handler_CS(e.Elements);
                        break;
                    case "TRN":
                        // TRN, REF, DTP, AMT, STC and QTY go through the 277 variants, which
                        // handle the 2200A to 2200C loops themselves and pass the other loops to
                        // the shared handlers where one exists.
                        TRN_Handler_277(e.Elements);
                        break;
                    case "REF":
                        REF_Handler_277(e.Elements);
                        break;
                    case "PER":
                        PER_Handler_CS(e.Elements);
                        break;
                    case "DMG":
                        DMG_Handler_CS(e.Elements);
                        break;
                    case "DTP":
                        DTP_Handler_277(e.Elements);
                        break;
                    case "AMT":
                        AMT_Handler_277(e.Elements);
                        break;
                    case "SVC":
                        SVC_Handler_CS(e.Elements);
                        break;
                    case "STC":
                        STC_Handler_277(e.Elements);
                        break;
                    case "QTY":
                        QTY_Handler_277(e.Elements);
                        break;
                    case "ISA":
                        break;
                    case "IEA":
                        break;
                    default:
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// In 2200C the second element goes to field 33; in every other loop the segment goes to
        /// REF_Handler_CS.
        /// </summary>
        private void REF_Handler_277(List<etElement> elements)
        {
            if (elements.Count < 2) return;

            if (gstrLoopID == "2200C")
            {
                gitemCSI.Field(33).StringValue = elements[1].DataAsString;
            }
            else
            {
                REF_Handler_CS(elements);
            }
        }

        /// <summary>
        /// Counts are stored only in 2200B (fields 28) and 2200C (fields 34), with two qualifiers
        /// each choosing value 1 or 2; any other loop or qualifier is ignored.
        /// </summary>
        private void QTY_Handler_277(List<etElement> elements)
        {
            if (elements.Count < 2) return;

            switch (gstrLoopID)
            {
                case "2200B":
                    if (elements[0].DataAsString == "90")
                    {
                        gitemCSI.Value(28, 1).StringValue = elements[1].DataAsString;
                    }
                    if (elements[0].DataAsString == "AA")
                    {
                        gitemCSI.Value(28, 2).StringValue = elements[1].DataAsString;
                    }
                    break;
                case "2200C":
                    if (elements[0].DataAsString == "QA")
                    {
                        gitemCSI.Value(34, 1).StringValue = elements[1].DataAsString;
                    }
                    if (elements[0].DataAsString == "QC")
                    {
                        gitemCSI.Value(34, 2).StringValue = elements[1].DataAsString;
                    }
                    break;
            }
        }

        /// <summary>
        /// "YU" and "YY" amounts fill values 1 and 2 of field 29 in 2200B and of field 35 in 2200C.
        /// Every other loop goes to AMT_Handler_CS, which only looks for "T3".
        /// </summary>
        private void AMT_Handler_277(List<etElement> elements)
        {
            if (elements.Count < 2) return;

            switch (gstrLoopID)
            {
                case "2200B":
                    if (elements[0].DataAsString == "YU")
                    {
                        gitemCSI.Value(29, 1).StringValue = elements[1].DataAsString;
                    }
                    if (elements[0].DataAsString == "YY")
                    {
                        gitemCSI.Value(29, 2).StringValue = elements[1].DataAsString;
                    }
                    break;
                case "2200C":
                    if (elements[0].DataAsString == "YU")
                    {
                        gitemCSI.Value(35, 1).StringValue = elements[1].DataAsString;
                    }
                    if (elements[0].DataAsString == "YY")
                    {
                        gitemCSI.Value(35, 2).StringValue = elements[1].DataAsString;
                    }
                    break;
                default:
                    AMT_Handler_CS(elements);
                    break;
            }
        }

        /// <summary>
        /// Requires at least three elements. In 2200A, qualifiers "050" and "009" store the raw
        /// third element as values 1 and 2 of field 22; other loops go to DTP_Handler_CS.
        /// </summary>
        private void DTP_Handler_277(List<etElement> elements)
        {
            if (elements.Count < 3) return;

            if (gstrLoopID == "2200A")
            {
                switch (elements[0].DataAsString)
                {
                    case "050":
                        gitemCSI.Value(22, 1).StringValue = elements[2].DataAsString;
                        break;
                    case "009":
                        gitemCSI.Value(22, 2).StringValue = elements[2].DataAsString;
                        break;
                }
            }
            else
            {
                DTP_Handler_CS(elements);
            }
        }

        /// <summary>
        /// Appends one status entry per STC. In 2200B and 2200C it becomes one value of field 27 or
        /// 32, with its parts as subvalues. In claim loops it is spread across fields 100 to 111 at
        /// one value position. In line loops the entries are stacked as subvalues under the current
        /// LineCounter in fields 119 to 134.
        /// </summary>
        private void STC_Handler_277(List<etElement> elements)
        {
            int n = elements.Count;
            if (n < 2) return;

            int mult;
            switch (gstrLoopID)
            {
                case "2200B":
                    // Example: with two statuses already in field 27, mult is 3, so the date goes
                    // to subvalue 1 of value 3 and the status composite to subvalue 2.
                    mult = gitemCSI.Field(27).count + 1;
                    gitemCSI.Iconv(StringFunc.DateFormat(elements[1].DataAsString, "D8"), "D", 27, mult, 1);
                    // The sub-element separator is replaced by Unidata.TM, so the composite's
                    // parts stay together in one subvalue.
                    gitemCSI.SubValue(27, mult, 2).StringValue = elements[0].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);
                    if (n > 2)
                        gitemCSI.SubValue(27, mult, 5).StringValue = elements[2].DataAsString;
                    if (n > 3)
                        gitemCSI.SubValue(27, mult, 6).StringValue = elements[3].DataAsString;
                    // Subvalues are filled out of element order: Elements[9] goes to subvalue 3,
                    // Elements[10] to 4 and Elements[11] to 8, while Elements[2] and [3] go to 5
                    // and 6.
                    if (n > 9)
                        gitemCSI.SubValue(27, mult, 3).StringValue = elements[9].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);
                    if (n > 10)
                        gitemCSI.SubValue(27, mult, 4).StringValue = elements[10].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);
                    if (n > 11)
                        gitemCSI.SubValue(27, mult, 8).StringValue = elements[11].DataAsString;
                    break;
                case "2200C":
                    mult = gitemCSI.Field(32).count + 1;
                    gitemCSI.Iconv(StringFunc.DateFormat(elements[1].DataAsString, "D8"), "D", 32, mult, 1);
                    gitemCSI.SubValue(32, mult, 2).StringValue = elements[0].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);
                    if (n > 2)
                        gitemCSI.SubValue(32, mult, 5).StringValue = elements[2].DataAsString;
                    if (n > 3)
                        gitemCSI.SubValue(32, mult, 6).StringValue = elements[3].DataAsString;
                    if (n > 9)
                        gitemCSI.SubValue(32, mult, 3).StringValue = elements[9].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);
                    if (n > 10)
                        gitemCSI.SubValue(32, mult, 4).StringValue = elements[10].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);
                    if (n > 11)
                        gitemCSI.SubValue(32, mult, 8).StringValue = elements[11].DataAsString;
                    break;
                case "2200D":
                case "2200E":
                    // Field 100 sets the position for all claim status fields, so fields 100 to
                    // 111 stay aligned across repeated STCs.
                    mult = gitemCSI.Field(100).count + 1;
                    // The first composite is split into up to three parts, kept as subvalue 1 in
                    // fields 100, 101 and 102. The composites in Elements[9] and [10] fill
                    // subvalues 2 and 3 of the same fields.
                    var subElements = elements[0].DataAsString.Split(this.ChParserSubElementSeparator);
                    if (subElements.Length > 0)
                        gitemCSI.SubValue(100, mult, 1).StringValue = subElements[0];
                    if (subElements.Length > 1)
                        gitemCSI.SubValue(101, mult, 1).StringValue = subElements[1];
                    if (subElements.Length > 2)
                        gitemCSI.SubValue(102, mult, 1).StringValue = subElements[2];
                    // The second element is always converted into field 103 as a D8 date, while
                    // the later elements are stored only if present.
                    gitemCSI.Iconv(StringFunc.DateFormat(elements[1].DataAsString, "D8"), "D", 103, mult);
                    if (n > 2)
                        gitemCSI.Value(110, mult).StringValue = elements[2].DataAsString;
                    if (n > 3)
                        gitemCSI.Iconv(elements[3].DataAsString, "MR2", 104, mult);
                    if (n > 4)
                        gitemCSI.Iconv(elements[4].DataAsString, "MR2", 105, mult);
                    if (n > 5)
                        gitemCSI.Iconv(StringFunc.DateFormat(elements[5].DataAsString, "D8"), "D", 106, mult);
                    if (n > 6)
                        gitemCSI.Value(107, mult).StringValue = elements[6].DataAsString;
                    if (n > 7)
                        gitemCSI.Iconv(StringFunc.DateFormat(elements[7].DataAsString, "D8"), "D", 108, mult);
                    if (n > 8)
                        gitemCSI.Value(109, mult).StringValue = elements[8].DataAsString;
                    // Elements[9] and [10] are split the same way as the first composite, which
                    // links up to three status codes to one entry.
                    if (n > 9)
                    {
                        subElements = elements[9].DataAsString.Split(this.ChParserSubElementSeparator);
                        if (subElements.Length > 0)
                            gitemCSI.SubValue(100, mult, 2).StringValue = subElements[0];
                        if (subElements.Length > 1)
                            gitemCSI.SubValue(101, mult, 2).StringValue = subElements[1];
                        if (subElements.Length > 2)
                            gitemCSI.SubValue(102, mult, 2).StringValue = subElements[2];
                    }
                    if (n > 10)
                    {
                        subElements = elements[10].DataAsString.Split(this.ChParserSubElementSeparator);
                        if (subElements.Length > 0)
                            gitemCSI.SubValue(100, mult, 3).StringValue = subElements[0];
                        if (subElements.Length > 1)
                            gitemCSI.SubValue(101, mult, 3).StringValue = subElements[1];
                        if (subElements.Length > 2)
                            gitemCSI.SubValue(102, mult, 3).StringValue = subElements[2];
                    }
                    if (n > 11)
                        gitemCSI.Value(111, mult).StringValue = elements[11].DataAsString;
                    break;
                case "2210D":
                case "2210E":
                    // The next subvalue position comes from the count under the current line in
                    // field 120. Because LineCounter is used as the value index, a status before
                    // any SVC after a TRN lands at value 0.
                    mult = gitemCSI.Value(120, LineCounter).count + 1;
                    subElements = elements[0].DataAsString.Split(this.ChParserSubElementSeparator);
                    if (subElements.Length > 0)
                        gitemCSI.SubValue(120, LineCounter, mult).StringValue = subElements[0];
                    if (subElements.Length > 1)
                        gitemCSI.SubValue(121, LineCounter, mult).StringValue = subElements[1];
                    if (subElements.Length > 2)
                        gitemCSI.SubValue(122, LineCounter, mult).StringValue = subElements[2];
                    if (subElements.Length > 3)
                        gitemCSI.SubValue(119, LineCounter, mult).StringValue = subElements[3];
                    // Line status composites are split into up to four parts, stored in fields
                    // 120, 121, 122 and 119; the composites in Elements[9] and [10] fill fields
                    // 126 to 133 the same way.
                    gitemCSI.Iconv(StringFunc.DateFormat(elements[1].DataAsString, "D8"), "D", 123, LineCounter, mult);
                    if (n > 3)
                        gitemCSI.Iconv(elements[3].DataAsString, "MR2", 124, LineCounter, mult);
                    if (n > 4)
                        gitemCSI.Iconv(elements[4].DataAsString, "MR2", 125, LineCounter, mult);
                    if (n > 9)
                    {
                        subElements = elements[9].DataAsString.Split(this.ChParserSubElementSeparator);
                        if (subElements.Length > 0)
                            gitemCSI.SubValue(126, LineCounter, mult).StringValue = subElements[0];
                        if (subElements.Length > 1)
                            gitemCSI.SubValue(127, LineCounter, mult).StringValue = subElements[1];
                        if (subElements.Length > 2)
                            gitemCSI.SubValue(128, LineCounter, mult).StringValue = subElements[2];
                        if (subElements.Length > 3)
                            gitemCSI.SubValue(129, LineCounter, mult).StringValue = subElements[3];
                    }
                    if (n > 10)
                    {
                        subElements = elements[10].DataAsString.Split(this.ChParserSubElementSeparator);
                        if (subElements.Length > 0)
                            gitemCSI.SubValue(130, LineCounter, mult).StringValue = subElements[0];
                        if (subElements.Length > 1)
                            gitemCSI.SubValue(131, LineCounter, mult).StringValue = subElements[1];
                        if (subElements.Length > 2)
                            gitemCSI.SubValue(132, LineCounter, mult).StringValue = subElements[2];
                        if (subElements.Length > 3)
                            gitemCSI.SubValue(133, LineCounter, mult).StringValue = subElements[3];
                    }
                    if (n > 11)
                        gitemCSI.SubValue(134, LineCounter, mult).StringValue = elements[11].DataAsString;
                    break;
            }
        }

        /// <summary>
        /// Requires at least two elements. A TRN right after a 2100A, 2100B or 2100C name opens the
        /// matching 2200 loop and stores its second element in field 21, 26 or 31; any other loop
        /// goes to TRN_Handler_CS.
        /// </summary>
        private void TRN_Handler_277(List<etElement> elements)
        {
            if (elements.Count < 2) return;

            switch (gstrLoopID)
            {
                case "2100A":
                    gstrLoopID = "2200A";
                    gitemCSI.Field(21).StringValue = elements[1].DataAsString;
                    break;
                case "2100B":
                    gstrLoopID = "2200B";
                    gitemCSI.Field(26).StringValue = elements[1].DataAsString;
                    break;
                case "2100C":
                    gstrLoopID = "2200C";
                    gitemCSI.Field(31).StringValue = elements[1].DataAsString;
                    break;
                // These three cases do not touch the TRN counter or LineCounter, so the
                // claim-level snapshot logic starts only from a provider or subscriber loop.
                default:
                    TRN_Handler_CS(elements);
                    break;
            }
        }

    }
}
