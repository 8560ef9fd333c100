/*
 * Builds outgoing X12 837 claim interchanges from claim records held as DynamicArray data, then
 * writes them and can send them, one file per interchange. CreateFile drives a run: envelope
 * values come from the registry, and CreateEdi fetches claim IDs and calls CreateClaim837 for each
 * one. CreateTransactionSet renders each claim's hierarchy into per-loop MainLoop buffers, an
 * optional compliance check runs, and AddClaim appends the buffers to the open interchange.
 * WrapUpTransactionSet closes each interchange into TransactionSets. The segment builders share
 * mutable position fields (_strLoop, _intSBRcounter, _intLineNumber, _intProvPosition), and each
 * emitted segment increments _lngSegmentCounter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using EDI_Exchange.Classes.FileNames;
using HIPAABase;
using HIPAABase.Messages;
using HIPAAUtilities;
using HIPAAUtilities.CreateFiles;
using Ionic.Zip;
using HIPAAClaimMaster.Classes;
using FrmProcessResults = HIPAAUtilities.FrmProcessResults;


namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// An instance carries the state of one run: the current claim, the open interchange, the loop
    /// buffers and the counters. The segment builders read and write these fields directly, so they
    /// are only meaningful when called in the order CreateTransactionSet and the Loop_* methods
    /// use.
    /// </summary>
    public class Create837 : HIPAAUtilities.CreateFiles.CreateEDI
    {
        #region Members

        /// <summary>
        /// Static, so it is shared by every instance. CreateFile and CreateEdi poll it between
        /// steps and return early when it is set. CreateFile's finally block clears it again, so a
        /// stop seen by one run does not also stop the next call.
        /// </summary>
        public static bool StopFlag { get; set; }

        /// <summary>
        /// Holds the whole ISA text: ES between elements and ST at the end. ISA_837 rewrites it
        /// with element 13 padded to nine digits, and WrapUpTransactionSet replaces the control
        /// number in it for the next interchange.
        /// </summary>
        public string ISA_segment { get; set; }
        /// <summary>
        /// Interchange control number as text. WrapUpTransactionSet runs int.Parse on it, so it
        /// must stay numeric, and stores the incremented value back padded to nine digits. IEA_837
        /// writes it into IEA02.
        /// </summary>
        public string InterchargeID { get; set; }
        /// <summary>
        /// Receiver ID taken from ISA08 of the envelope. It serves as the 1000B NM109 when the
        /// partner has no EDI number, as part of default file names, and as the key for trading
        /// partner lookups.
        /// </summary>
        public string TradingPartnerID { get; set; }

        public string GS02 { get; set; }
        public string GS03 { get; set; }
        /// <summary>
        /// GS06 and the prefix of BHT03 both derive from _strLogID, which StartTransactionSet
        /// renews for every interchange.
        /// </summary>
        public string GS06 {get { return _strLogID; } }
        public string GS08 { get { return _strVersion; } }

        public string ST02 { get { return _strTransactionIdST; } }
        /// <summary>
        /// ST03 exists only in 5010 transaction sets, so this returns the GS08 version string under
        /// 5010 and an empty string under 4010.
        /// </summary>
        public string ST03
        {
            get
            {
                return _boolIs5010 ? _strVersion : "";                
            }
        }

        public string BHT02 { get; set; }
        public string BHT03 { get { return _strTransactionIdBHT; } }
        public string BHT06 { get; set; }

        public DateTime DateToUse { get; set; }
        public string ReceiverName { get; set; }
        
        /// <summary>
        /// One-based index of the claim CreateEdi is processing, readable by event handlers during
        /// the run. RecordCount holds the number of claim IDs the query returned.
        /// </summary>
        public int CurrentRecord { get; private set; }
        public int RecordCount { get; private set; }

        /// <summary>
        /// Stays null when no company setup could be read. CreateFileName then formats it as an
        /// empty first part, and the underscore trim removes the leading separator.
        /// </summary>
        private readonly string _fileID;
        public string OutboxDir { get; private set; }
        public HIPAAUtilities.CreateFiles.EDIVersion ClaimVersion { get; private set; }
        /// <summary>
        /// Claims placed in the current interchange. CLM_837 increments it, a claim dropped by
        /// compliance decrements it, and StartTransactionSet resets it. CreateTransactionSet takes
        /// it modulo the trading partner's per-interchange and per-transaction-set limits to decide
        /// where to split.
        /// </summary>
        private int _ClaimCounter;
        /// <summary>
        /// One entry per finished interchange, each holding the full ISA to IEA text plus record-ID
        /// summaries. WriteToFile writes entry i to file i, and SendFileToTP pairs file names with
        /// entries by the same index.
        /// </summary>
        public List<Transaction> TransactionSets;
        /// <summary>
        /// Text of the interchange being built. AddLoop appends accepted claim buffers and
        /// WrapUpTransactionSet closes it. StartTransactionSet creates a new builder for each
        /// interchange, so every stored Transaction keeps its own text.
        /// </summary>
        private StringBuilder _strTransactionset;
        /// <summary>
        /// The claim record being rendered, addressed by field, value and sub-value numbers.
        /// Several builders write into it (value 2 of field 112, element 3 of CR1, facility and
        /// other-provider entity codes), so after rendering it holds those version-specific
        /// adjustments.
        /// </summary>
        private DynamicArray _itemClaim;
        /// <summary>
        /// Date table made by DTP_837 while _strLoop is 2300. Fields 1 to 3 copy claim fields 122
        /// to 124, and fields 4 to 6 copy the line-level fields 306 to 308. Line DTPs read it
        /// later, so loop 2300 must be rendered first. CreateClaim837 and CheckEdi dispose it after
        /// each claim.
        /// </summary>
        private DynamicArray _itemDTP;
        /// <summary>
        /// Entity codes of the current service line's providers, one per value of field 1.
        /// Loop_2420 builds it so that LineProvider can Locate a code and obtain that provider's
        /// position.
        /// </summary>
        private DynamicArray _itemLineProv;
        /// <summary>
        /// Null when no trading partner is known. Options such as SeparateClaims, claim limits,
        /// naming and BHT04 dating are then skipped, and the receiver falls back to ReceiverName
        /// and TradingPartnerID.
        /// </summary>
        private TradingPartnerUtility _itemTradingPartner;
        /// <summary>
        /// Segments counted in the current ST so far, ST included. Every builder that emits a
        /// segment increments it, and SE_837 adds one for SE itself. Loop methods subtract their
        /// starting value to get their own SegmentCount, so a builder must count exactly the
        /// segments it returns.
        /// </summary>
        private long _lngSegmentCounter;
        /// <summary>
        /// Last HL number used in the current ST. HL_837 increments it before writing, and
        /// Loop_1000 resets it, so numbering restarts at 1 in every transaction set.
        /// </summary>
        private long _lngHLCounter;
        /// <summary>
        /// One-based service line being rendered. Line-level builders read values of fields 290 and
        /// up at this position.
        /// </summary>
        private int _intLineNumber;
        /// <summary>
        /// _intSVDCount is the number of SVD entries on the current line. _intSVD_Number is the
        /// entry being rendered, and CAS_837, AMT_837 and DTP_2430 read sub-values at that index.
        /// </summary>
        private int _intSVDCount;
        private int _intSVD_Number;
        /// <summary>
        /// Payer position in the multi-valued subscriber and provider fields. Position 1 serves
        /// loop 2000B and the claim and line loops; Loop_2330 walks positions 2 and up, one per
        /// other payer.
        /// </summary>
        private int _intSBRcounter;
        /// <summary>
        /// Drug entry on the current line, read by LIN_837, CTP_837 and the 2410 REF.
        /// </summary>
        private int _intLIN_Counter;
        /// <summary>
        /// True only under 4010 when field 40 equals field 23. Loop_2000A then leaves out the
        /// 2010AB pay-to block.
        /// </summary>
        private bool _boolBillProvEqPayToProv;
        /// <summary>
        /// Name of the loop being rendered. NM1, N3, N4, PER, REF, PRV, DMG, DTP, AMT and others
        /// switch on it, so it must be set before each call. Some builders look only at its first
        /// two characters, '23' or '24'. '2010AA2310' is an internal name that renders billing
        /// provider data as a service facility.
        /// </summary>
        private string _strLoop;
        /// <summary>
        /// 'P', 'I' or 'D' once CreateTransactionSet has mapped 'M' to 'P' and 'H' to 'I'.
        /// </summary>
        private string _strClaimType;
        /// <summary>
        /// _strLastVersion, _lastClaimPostAdj and _strLastClaimType describe the open interchange.
        /// A claim that differs from any of them forces a new interchange.
        /// </summary>
        private string _strLastVersion;
        private bool _lastClaimPostAdj;
        private string _strLastClaimType;
        /// <summary>
        /// Keys of the billing provider, subscriber and patient whose levels are open. A claim with
        /// the same key reuses the existing 2000A, 2000B or 2000C buffer instead of emitting a new
        /// HL.
        /// </summary>
        private string _strLastBillProv;
        private string _strLastSubscriber;
        private string _strLastPatient;
        /// <summary>
        /// HL numbers of the current billing provider and subscriber levels, written as HL02 of the
        /// next subscriber and patient HLs.
        /// </summary>
        private string _strBillProvLevel;
        private string _strSubscriberLevel;
        /// <summary>
        /// Record ID being processed. CheckEdi leaves it empty, which disables the REF D9 path in
        /// loop 2300 and leaves RecordIDStart empty.
        /// </summary>
        private string _strClaimID;
        /// <summary>
        /// ID of the last claim AddClaim accepted. WrapUpTransactionSet reports it as RecordIDEnd.
        /// </summary>
        private string _strLastAddedClaimID;
        /// <summary>
        /// Chosen per interchange by StartTransactionSet. Nearly every builder branches on it.
        /// </summary>
        private bool _boolIs5010;
        /// <summary>
        /// Set by SBR_837 when the relationship code is '18', and read by DMG_837 for loops 2010BA
        /// and 2320. SBR must therefore be rendered before DMG in the same loop.
        /// </summary>
        private bool _boolSubscriberIsPatient;
        /// <summary>
        /// Set per claim by Handlers837.PostAdjudicatedClaim from the claim's version value. It
        /// removes or changes many segments and splits interchanges when it changes.
        /// </summary>
        private bool _postAdjClaim;
        /// <summary>
        /// Position found by the last Locate in Provider or LineProvider. NM1, N3, N4, PER, PRV and
        /// REF read the provider's data at this index.
        /// </summary>
        private int _intProvPosition;
        /// <summary>
        /// Segments appended to the output so far. AddLoop stores it as each loop's StartLine, and
        /// RunComplianceCheck uses it to map reported lines back to the output. Nothing in this
        /// class resets it between interchanges.
        /// </summary>
        private long _linesInFile;
        /// <summary>
        /// ST segments opened in the current interchange. ST_837 increments it, ISA_837 resets it,
        /// GE_837 reports it, and a claim dropped by compliance restores it from _lastGoodClaim.
        /// </summary>
        private int _intTransactionSetCount;
        /// <summary>
        /// Control number base for the current interchange, taken from CreateUtil.CreateTickId in
        /// StartTransactionSet.
        /// </summary>
        public string _strLogID;
        private string _GSSegment;
        private readonly string FILE_TYPE = "837";

        private readonly Log _log;
        private readonly RegistryWrapper _reg;
        /// <summary>
        /// Read only for the AllowPatientIDAndQualifier switch used by NM1_837.
        /// </summary>
        private EDI_Exchange.Classes.Registry _regeEdi_Exchange;
        private SqlToArray _sqlToArray;
        /// <summary>
        /// Null unless compliance checking is active for this run. CreateEdi and CheckEdi dispose
        /// it at the end, and GS_837 initialises it for each interchange's version.
        /// </summary>
        private ComplianceCheck _complianceCheck;
        private readonly CompanySetup _itemCompany;
        /// <summary>
        /// ID of the claim that opened the current interchange, reported as RecordIDStart.
        /// </summary>
        private string _recordIdStart;
        /// <summary>
        /// _strTransactionIdBHT is BHT03: the log ID, a dash and the ST count. _strTransactionIdST
        /// is the four-digit ST02 that SE02 repeats.
        /// </summary>
        private string _strTransactionIdBHT;
        private string _strTransactionIdST;
        /// <summary>
        /// True from ST_837 until SE_837 writes the matching SE, so one ST never gets two SE
        /// segments. A dropped claim that had opened an ST clears it.
        /// </summary>
        private bool _stIsOpen;

        #endregion

        #region Loops
        /// <summary>
        /// Buffers for the ISA/GS header and each hierarchical level of the claim being built.
        /// Loop_* methods replace a buffer with a new instance whenever that level changes, which
        /// also resets IsInResult. Rebuilding a level always resets the buffers below it.
        /// </summary>
        private MainLoop _ediHeader = new MainLoop();
        private MainLoop _loop1000 = new MainLoop();
        private MainLoop _loop2000A = new MainLoop();
        private MainLoop _loop2000B = new MainLoop();
        private MainLoop _loop2000C = new MainLoop();
        private MainLoop _loop2300 = new MainLoop();
        private MainLoop _loop2400 = new MainLoop();

        /// <summary>
        /// Rollback point restored when a claim fails compliance under HaltOutgoingFiles.
        /// </summary>
        private GoodClaim _lastGoodClaim = new GoodClaim();
        private string _strVersion = "";

        /// <summary>
        /// Rendered text of one loop with its segment count. StartLine is the number of segments
        /// already appended when AddLoop added it. IsInResult marks it as appended, so a level
        /// shared by several claims goes into the output only once.
        /// </summary>
        private class MainLoop
        {
            public StringBuilder StringValue = new StringBuilder();
            public long SegmentCount;
            public long StartLine;
            public bool IsInResult;
        }

        /// <summary>
        /// Counter snapshot taken after the last accepted claim, or at the start of an interchange.
        /// CreateClaim837 restores the segment, HL and ST counters from it when it drops a claim.
        /// </summary>
        private class GoodClaim
        {
            public long SegmentCount;
            public long HL_Count;
            public int STCount;
        }
        #endregion

        /// <summary>
        /// Record IDs, each followed by a comma, collected since the last WrapUpTransactionSet,
        /// which copies them without the final comma and clears them. CreateEdi appends a claim's
        /// ID only after CreateClaim837 returns, so the claim that triggered a wrap-up is listed
        /// with the next interchange.
        /// </summary>
        public StringBuilder sbRECORD_IDS_SUCCESS = new StringBuilder();
        public StringBuilder sbRECORD_IDS_FAILED = new StringBuilder();
        public StringBuilder sbRECORD_IDS_SUBMIT = new StringBuilder();

        #region Events
        /// <summary>
        /// Raised once before any claim is built, and only in interactive mode after the user
        /// confirmed.
        /// </summary>
        public event EventHandler BeginToCreateEDI;

        protected void InvokeBeginToCreateEDI(EventArgs e)
        {
            BeginToCreateEDI?.Invoke(this, e);
        }

        /// <summary>
        /// Raised once after the claim loop, and only when the log form is visible.
        /// </summary>
        public event EventHandler RecordIsFinished;

        protected void InvokeRecordIsFinished(EventArgs e)
        {
            RecordIsFinished?.Invoke(this, e);
        }

        /// <summary>
        /// Raised by BHT_837 for every new ST, after BHT03 has been set.
        /// </summary>
        public event EventHandler NewTransactionSet;

        protected void InvokeNewTransactionSet(EventArgs e)
        {
            NewTransactionSet?.Invoke(this, e);
        }
        #endregion
        #region Constructors

        /// <summary>
        /// With a null company the setup is read from the registry. If that also gives null,
        /// _itemCompany and _fileID stay null, and InitializeVariables refuses to run later.
        /// </summary>
        public Create837(CompanySetup itemCompany)
        {
            _log = Log.GetLog();
            _reg = RegistryWrapper.GetRegistryWrapper();
            _regeEdi_Exchange = EDI_Exchange.Classes.Registry.GetRegistryWrapper();

            if (itemCompany == null)
                CompanySetup.ReadCompany(_reg, _log, out itemCompany);
            _itemCompany = itemCompany;
            if (itemCompany != null)
                _fileID = itemCompany.FileID;

        }

        #endregion

        #region Static

        /// <summary>
        /// Runs the whole job: read the company, resolve the trading partner, load envelope values,
        /// build, write, log the file names and optionally send. Each failed step logs and returns,
        /// exceptions are logged rather than thrown, and StopFlag is checked between steps.
        /// </summary>
        public static void CreateFile(bool isLiveConnection, string txtQuery, string fileName, string tradingPartnerID,
            
            bool sendFiles)
        {
            // The log instance is shared, so messages from this run land in the same log as the
            // builders' messages.
            var log = Log.GetLog();

            try
            {
                var reg = RegistryWrapper.GetRegistryWrapper();

                CompanySetup itemCompany;
                CompanySetup.ReadCompany(reg, log, out itemCompany);
                if (itemCompany == null)
                {
                    log.ErrorMessage("Company is not set up.");
                    return;
                }

                if (StopFlag) return;
                var createEdi = new Create837(itemCompany);

                // An unknown trading partner ID ends the run. An empty ID leaves the partner to be
                // looked up later from the ISA receiver in ReplaceSegmentsWithCurrentInfo.
                if (!string.IsNullOrEmpty(tradingPartnerID))
                {
                    if (!TradingPartner.GetTPUtilityFromID(tradingPartnerID, ref createEdi._itemTradingPartner, true))
                        return;
                }

                if (StopFlag) return;
                // BHT template from the registry. ReplaceSegmentsWithCurrentInfo takes BHT02 and
                // BHT06 from it and builds ISA and GS from the saved envelope.
                var bhtSegment = reg.GetFieldInArray("BHT");
                if (!createEdi.ReplaceSegmentsWithCurrentInfo(bhtSegment))
                    return;

                if (StopFlag) return;
                // Used as the receiver name in NM1 when no trading partner is set.
                createEdi.ReceiverName = reg.RegistryValue("ReceiverName");

                HIPAAUtilities.CreateFiles.EDIVersion vercion;
                // '4010' gives 4010 only, and '40105010' lets each claim's own version pick 4010
                // or 5010 per interchange. Any other value, empty included, gives 5010.
                switch (itemCompany.EDIVersion)
                {
                    case "4010":
                        vercion = HIPAAUtilities.CreateFiles.EDIVersion.EDI4010;
                        break;
                    case "40105010":
                        vercion = HIPAAUtilities.CreateFiles.EDIVersion.Both;
                        break;
                    default:
                        vercion = HIPAAUtilities.CreateFiles.EDIVersion.EDI5010;
                        break;
                }

                // CreateEdi only fills TransactionSets; nothing is written until WriteToFile.
                if (!createEdi.CreateEdi(new DatabaseWrapper(), txtQuery, isLiveConnection, vercion))
                {
                    log.LogEvent("EDI transaction is NOT created.");
                    return;
                }

                if (StopFlag) return;
                string[] fileNames;
                // An empty fileName makes WriteToFile fall back to WriteToDefaultFile.
                if (!createEdi.WriteToFile(fileName, out fileNames))
                    return;
                if (fileNames != null && fileNames.Length > 0)
                {
                    log.LogEvent("Files are created:");
                    foreach (var createdFile in fileNames)
                    {
                        // LogUtil.Offset is a shared setting. It is set to 1 while file names are
                        // listed and back to 0 in catch and finally.
                        LogUtil.Offset = 1;
                        log.LogEvent(createdFile);
                    }
                }

                if (StopFlag) return;
                // SendFileToTP returns false unless the EDI exchange module is in use and the
                // partner's send method is FTP.
                if (sendFiles)
                    createEdi.SendFileToTP(fileNames);
            }
            catch (Exception ex)
            {
                // The message is logged instead of rethrown, so callers get no signal of failure
                // apart from the log.
                LogUtil.Offset = 0;
                log.ErrorMessage(ex.Message);
            }
            finally
            {
                LogUtil.Offset = 0;
                // Reset on every exit path, so a stop seen by this run does not also stop the next
                // call.
                StopFlag = false;
            }
        }

        /// <summary>
        /// True only when the EDI exchange module is in use, a trading partner is set, and its
        /// SendMethod is exactly 'FTP'.
        /// </summary>
        public bool CanSendToFTP()
        {
            if (!EdiExchange.EdiExchangeIsUsed)
                return false;

            if (_itemTradingPartner == null)
                return false;
            return _itemTradingPartner.SendMethod == "FTP";
        }

        /// <summary>
        /// Sends each written file together with the record-ID summary of the interchange at the
        /// same index. It stops at the first failure and returns the last result, so an empty array
        /// returns false. A null array throws on Length, and the catch turns that into false.
        /// </summary>
        public bool SendFileToTP(string[] fileNames)
        {
            if (CanSendToFTP() == false)
                return false;

            try
            {
                // Requires the registry entry 'Type', which the error message ties to SQL
                // connection settings.
                if (_reg.IsNullOrEmpty("Type"))
                {
                    _log.ErrorMessage("Please give SQL connection information");
                    return false;
                }


                bool result = false;
                for (int i = 0; i < fileNames.Length; i++)
                {
                    var transaction = TransactionSets[i];
                    string dsMessage = transaction.ToString();

                    // Fields 1 to 5 carry the first and last record IDs and the success, failed
                    // and submitted ID lists of that interchange.
                    var itemResults = new DynamicArray();
                    itemResults.Field(1).StringValue = transaction.RecordIDStart;
                    itemResults.Field(2).StringValue = transaction.RecordIDEnd;
                    itemResults.Field(3).StringValue = transaction.RECORD_IDS_SUCCESS;
                    itemResults.Field(4).StringValue = transaction.RECORD_IDS_FAILED;
                    itemResults.Field(5).StringValue = transaction.RECORD_IDS_SUBMIT;

                    result = EDI_Exchange.Classes.SendFile.SendFileResponse(_itemTradingPartner, FILE_TYPE, fileNames[i], ref dsMessage, itemResults);
                    if (result == false)
                        break;
                }

                return result;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// Loads the saved ISA and GS templates and checks that they and the BHT template are not
        /// empty, then builds a dated envelope and copies its parts into the public envelope
        /// properties. It must run before CreateEdi, because StartTransactionSet, Loop_1000 and
        /// NM1_Receiver render ISA, GS, BHT and NM1 from these properties.
        /// </summary>
        private bool ReplaceSegmentsWithCurrentInfo(DynamicArray bhtSegment)
        {
            var isaAndGS = new SavedEnvelopeInReg(_reg);

            var savedIsaSegment = isaAndGS.SavedISA;
            if (string.IsNullOrEmpty(savedIsaSegment.StringValue))
            {
                _log.ErrorMessage("ISA segment is not set up.");
                return false;
            }

            var savedGsSegment = isaAndGS.SavedGS;
            if (string.IsNullOrEmpty(savedGsSegment.StringValue))
            {
                _log.ErrorMessage("GS segment is not set up.");
                return false;
            }

            if (string.IsNullOrEmpty(bhtSegment.StringValue))
            {
                _log.ErrorMessage("BHT segment is not set up.");
                return false;
            }

            // GS01 is 'HC'. The same DateToUse feeds the envelope, GS04 and GS05, BHT04 by
            // default, and default file names.
            var gsSettings = new GSSettings("HC", null, null);
            DateToUse = DateTime.Now;

            EDIEnvelope env;
            if (EDIEnvelopeCreator.CreateEnvelope(_log, isaAndGS, _itemTradingPartner, _itemCompany,
                    DateToUse, gsSettings, out env)==false)
                return false;

            var myISA = env.ISASegment;
            var myGS = env.GSSegment;

            // The envelope keeps its elements separated by Unidata.AM. Those marks become the
            // element separator and the segment terminator is appended.
            ISA_segment = myISA.StringValue.Replace(Unidata.AM, ES) + ST;
            // Field 1 of the ISA array holds the tag itself, so field 9 is ISA08. The ID is passed
            // through a fixed StringFunc.Format mask.
            TradingPartnerID = StringFunc.Format(myISA.Field(9).StringValue, "!@@@@@@@@@@@@@@@");
            InterchargeID = env.InterchangeID;

            // Field 3 of the GS array is GS02 and field 4 is GS03, for the same reason as the ISA
            // fields.
            GS02 = myGS.Field(3).StringValue;
            GS03 = myGS.Field(4).StringValue;

            // Only the first space-delimited word of BHT02 and BHT06 is kept.
            BHT02 = Unidata.Field(bhtSegment.Field(3).StringValue, " ", 1);
            BHT06 = Unidata.Field(bhtSegment.Field(7).StringValue, " ", 1);

            // Looks the partner up by the receiver ID only when none was supplied. The result is
            // not checked, so _itemTradingPartner may stay null.
            if (_itemTradingPartner == null)
                TradingPartner.GetTPUtilityFromID(TradingPartnerID, ref _itemTradingPartner, true);

            return true;
        }

        /// <summary>
        /// Check for a claim edited by hand. It reports a pass (true) without checking when the EDI
        /// exchange module is not in use.
        /// </summary>
        public static bool CheckDynArrayOnCompliance(DynamicArray dynArray)
        {
            var log = Log.GetLog();
            if (EdiExchange.EdiExchangeIsUsed == false)
                return true;

            LogUtil.NewLogItem();
            log.LogEvent("Check on compliance of manually changed claim:");
            return CheckDynArrayOnComplianceInternal(dynArray, log);
        }

        /// <summary>
        /// Same check for a record read from the database. It is skipped when the EDI exchange
        /// module is not licensed, and RecordID is only used in the log text.
        /// </summary>
        public static bool CheckDynArrayFromDBOnCompliance(DynamicArray dynArray, string RecordID)
        {
            var log = Log.GetLog();
            if (HIPAAClaimMaster.Program.License.EdiExchangeIsLicensed == false)
                return true;

            LogUtil.NewLogItem();
            log.LogEvent("Check on compliance of database record with ID " + RecordID + ":");
            return CheckDynArrayOnComplianceInternal(dynArray, log);
        }

        /// <summary>
        /// Builds a throwaway Create837 with a fixed envelope so that CheckEdi can render and
        /// validate a single claim. EDIVersion.Both lets the claim's own version choose 4010 or
        /// 5010. Any exception is logged and yields false.
        /// </summary>
        private static bool CheckDynArrayOnComplianceInternal(DynamicArray dynArray, Log log)
        {
            try
            {
                var CreateEDI = new Create837(null);
                CreateEDI.DateToUse = DateTime.Now;
                // Day of year plus HHmmss, padded to nine digits. Day 32 at 14:05:09 gives
                // '32140509', which is padded to '032140509'; day 300 already fills nine digits.
                var ControlNumber = ((DateTime.Now.DayOfYear.ToString()) + (DateTime.Now.ToString("HHmmss"))).PadLeft(9, '0');
                var fromTPID = "RECEIVERS.ID...";
                // Elements are joined with ES. Element 11 is RS, element 12 '00501', and element
                // 13 this control number. The text is only used for the check and is never written
                // to a file.
                CreateEDI.ISA_segment = "ISA" + CreateEDI.ES + "00" + CreateEDI.ES + ".........." + CreateEDI.ES + "01" + CreateEDI.ES + "SECRET...." + CreateEDI.ES + "ZZ" + CreateEDI.ES + "SUBMITTERS.ID.." + CreateEDI.ES + "ZZ" + CreateEDI.ES + fromTPID + CreateEDI.ES + CreateEDI.DateToUse.ToString("yyMMdd") + CreateEDI.ES + CreateEDI.DateToUse.ToString("HHmm") + CreateEDI.ES + CreateEDI.RS + CreateEDI.ES + "00501" + CreateEDI.ES + ControlNumber + CreateEDI.ES + "1" + CreateEDI.ES + "T" + CreateEDI.ES + CreateEDI.SS + CreateEDI.ST;
                CreateEDI.TradingPartnerID = fromTPID;
                CreateEDI.InterchargeID = ControlNumber;
                CreateEDI.GS02 = "SENDER CODE";
                CreateEDI.GS03 = "RECEIVER CODE";
                CreateEDI.BHT02 = "00";
                CreateEDI.BHT06 = "CH";

                return CreateEDI.CheckEdi(dynArray, HIPAAUtilities.CreateFiles.EDIVersion.Both);
            }
            catch (Exception ex)
            {
                LogUtil.Offset = 0;
                log.ErrorMessage(ex.Message);
            }
            finally
            {
                LogUtil.Offset = 0;
            }
            return false;
        }

        #endregion


        #region Private Functions
        /// <summary>
        /// Clearing _strLastClaimType makes the next CreateTransactionSet start a new interchange,
        /// and clearing the level keys makes it render new HL levels. Returns false only when there
        /// is no company setup.
        /// </summary>
        private bool InitializeVariables()
        {

            if (_itemCompany == null)
            {
                _log.ErrorMessage("Company information is empty");
                return false;
            }

            _intTransactionSetCount = 0;

            _strClaimType = "";
            _strLastClaimType = "";
            _strLastVersion = "";
            _strLastBillProv = "";
            _strLastSubscriber = "";
            _strLastPatient = "";

            _strBillProvLevel = "";
            _strSubscriberLevel = "";
            return true;
        }

        /// <summary>
        /// Renders a single claim into the loop buffers and runs the non-outgoing compliance check
        /// on it, without adding it to any output. It builds a new DynamicArray from the given
        /// array's text, so the builders' edits land on that new instance. Returns true without
        /// checking when the EDI exchange module is off.
        /// </summary>
        private bool CheckEdi(DynamicArray dynArray, HIPAAUtilities.CreateFiles.EDIVersion claimVersion)
        {
            if (!EdiExchange.EdiExchangeIsUsed)
                return true;

            _itemClaim = new DynamicArray(dynArray.StringValue);
            if (_itemClaim == null)
                return false;

            // Without a partner, one named 'UNKNOWN' is created whose EDI number is
            // TradingPartnerID, so NM1 in loop 1000B gets an ID.
            if (_itemTradingPartner == null)
            {
                _itemTradingPartner = new TradingPartnerUtility();
                _itemTradingPartner.Name = "UNKNOWN";
                _itemTradingPartner.EdiIdentification.EDINo = TradingPartnerID;
            }

            // When sub-value 4 of value 2 of field 2 is empty, sub-values 3 to 5 are filled with
            // fixed values before rendering.
            if (string.IsNullOrEmpty(_itemClaim.SubValue(2, 2, 4).StringValue))
            {
                _itemClaim.SubValue(2, 2, 3).StringValue = "OFFICE";
                _itemClaim.SubValue(2, 2, 4).StringValue = "TE";
                _itemClaim.SubValue(2, 2, 5).StringValue = "555555123";
            }

            bool result = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                RecordCount = 0;
                ClaimVersion = claimVersion;
                TransactionSets = new List<Transaction>();

                if (!InitializeVariables())
                    return false;

                _complianceCheck = new ComplianceCheck();

                LogUtil.Offset = 1;
                // An empty claim ID disables the REF D9 path in loop 2300 and becomes the
                // interchange's RecordIDStart.
                _strClaimID = "";
                // _strTransactionset is still empty here, so RunComplianceCheck sees only this
                // claim. Passing false selects ProcessString instead of ProcessOutgoingString.
                if (CreateTransactionSet())
                    result = RunComplianceCheck(false);

                _itemDTP?.Dispose();
                _itemDTP = null;

                if (_complianceCheck != null)
                {
                    _complianceCheck.Dispose();
                    _complianceCheck = null;

                    // In interactive mode the results form opens only when the log has text.
                    if (LogUtil.FormIsVisible)
                    {
                        var frmProcessResults = new FrmProcessResults
                            {txtProcessResults = {Text = _log.ItemLogStringValue()}};
                        if (!string.IsNullOrWhiteSpace(frmProcessResults.txtProcessResults.Text))
                            frmProcessResults.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
            finally
            {
                LogUtil.Offset = 0;
               Cursor.Current = Cursors.Default;
            }
            return result;
        }

        #endregion
        
        #region Public Functions

        /// <summary>
        /// Builds every interchange for the claims the query returns and leaves them in
        /// TransactionSets; no files are written. Returns false when nothing is found, the user
        /// declines, the stop flag is set or an exception occurs. A rejected individual claim does
        /// not make it fail. getAdditionalInfo, when supplied, is called for each claim and may
        /// reject it.
        /// </summary>
        public bool CreateEdi(DatabaseWrapper db, string txtQuery, 
            bool isLiveConnection, 
            HIPAAUtilities.CreateFiles.EDIVersion claimVersion, Func<string, DynamicArray, bool, bool> getAdditionalInfo = null)
        {
            var result = true;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                RecordCount = 0;
                ClaimVersion = claimVersion;
                _sqlToArray = new SqlToArray(db);
                TransactionSets = new List<Transaction>();

                LogUtil.NewLogItem();
                _log.LogEvent("EDI creation started at " + DateTime.Now.ToString("HH:mm:ss"));

                // With no query, GetClaims applies its own selection, which the log describes as
                // ClaimAction = 1.
                if (!string.IsNullOrEmpty(txtQuery))
                    _log.LogEvent("\tSQL Query:   \"" + txtQuery.Replace(Environment.NewLine, " ") + "\"");
                else
                    _log.LogEvent("Looking for claims with ClaimAction = 1");

                // The result's fields are claim record IDs, and Count gives how many there are.
                var items = _sqlToArray.GetClaims(claimVersion, txtQuery, isLiveConnection);
                
                if (items == null)
                    return false;

                if (StopFlag) return false;
                _log.LogEvent("Number of found claims: " + items.Count());
                
                // An array that exists but has no text means no claims were found.
                if (String.IsNullOrEmpty(items.StringValue))
                    return false;

                _log.LogEvent("");

                RecordCount = items.Count();

                // Confirmation is asked only in interactive mode, and BeginToCreateEDI is raised
                // only after a Yes.
                if (LogUtil.FormIsVisible)
                {
                    if (HIPAAMessageBox.ShowConfirmation("You are about to create an 837 EDI file with " + items.Count() + " records. Are you sure?", "Confirm EDI Creation", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return false;

                    InvokeBeginToCreateEDI(EventArgs.Empty);
                }
                
                if (!InitializeVariables())
                    return false;

                if (StopFlag) return false;
                // With the EDI exchange module, the partner is re-read from SQL by
                // TradingPartnerID, replacing any partner set earlier. A ComplianceCheck is
                // created only when outgoing files must be checked.
                if (EdiExchange.EdiExchangeIsUsed)
                {
                    SqlToArrayExchange sqlChange = new SqlToArrayExchange();
                    _itemTradingPartner = sqlChange.ReadTradingPartnerUtilitySQLObject(TradingPartnerID);
                    sqlChange.CloseConnection();

                    if (EdiExchange.CheckOnComplianceOutgoingFiles)
                        _complianceCheck = new ComplianceCheck();
                }

                LogUtil.Offset = 1;
                int badClaimsCounter = 0;
                _ClaimCounter = 0;

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // Each ID goes to the failed or the success list and always to the submit list,
                // each followed by a comma. A rejected claim is counted but does not stop the
                // loop.
                for (CurrentRecord = 1; CurrentRecord <= items.Count(); CurrentRecord++)
                {
                    if (StopFlag) return false;
                    if (!CreateClaim837(items.Field(CurrentRecord).StringValue, getAdditionalInfo, isLiveConnection))
                    {
                        badClaimsCounter++;
                        sbRECORD_IDS_FAILED.Append(items.Field(CurrentRecord).StringValue + ",");
                        sbRECORD_IDS_SUBMIT.Append(items.Field(CurrentRecord).StringValue + ",");
                    }
                    else
                    {
                        sbRECORD_IDS_SUCCESS.Append(items.Field(CurrentRecord).StringValue + ",");
                        sbRECORD_IDS_SUBMIT.Append(items.Field(CurrentRecord).StringValue + ",");
                    }
                }

                if (LogUtil.FormIsVisible)
                    InvokeRecordIsFinished(EventArgs.Empty);

                stopWatch.Stop();
                _log.LogEvent("Processing time: " + stopWatch.Elapsed.ToString());

                if (StopFlag) return false;
                // Closes the last interchange, because wrap-up otherwise happens only when a later
                // claim needs a new one.
                if ((_strTransactionset != null) && (_strTransactionset.Length > 0))
                    WrapUpTransactionSet();

                if (StopFlag) return false;
                LogUtil.Offset = 0;
                _log.LogEvent("Number of transaction sets: " + TransactionSets.Count);
                _log.LogEvent("Number of claims in transaction sets: " + (items.Count() - badClaimsCounter));
                if (badClaimsCounter > 0)
                    _log.LogEvent("Number of rejected claims: " + badClaimsCounter);

                _log.LogEvent("Processing ended at " + DateTime.Now.ToString("HH:mm:ss"));
                _log.LogEvent("");
                
                // The checker is disposed and, in interactive mode, the log of this run is shown.
                if (_complianceCheck != null)
                {
                    _complianceCheck.Dispose();
                    _complianceCheck = null;

                    if (LogUtil.FormIsVisible)
                    {
                        var frmProcessResults = new FrmProcessResults
                            {txtProcessResults = {Text = _log.ItemLogStringValue()}};
                        frmProcessResults.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                result = false;
            }
            finally
            {
                LogUtil.Offset = 0;
                Cursor.Current = Cursors.Default;
                // _sqlToArray is null afterwards. CreateClaim837 depends on it, so it only works
                // while CreateEdi is running.
                if (_sqlToArray != null)
                {
                    _sqlToArray.Dispose();
                    _sqlToArray = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Loads one record and renders it through CreateTransactionSet. If compliance passes, or
        /// failures do not halt, it appends the claim with AddClaim and calls UpdateClaimAction
        /// with null. Under HaltOutgoingFiles a failing claim is left out, the counters roll back,
        /// and the record is updated with the compliance warnings instead. Returns false for an
        /// empty ID, a missing record, a rejection by getAdditionalInfo, an unsupported type or an
        /// exception.
        /// </summary>
        public bool CreateClaim837(string claimId, Func<string, DynamicArray, bool, bool> getAdditionalInfo, bool isLiveConnection)
        {
            if (string.IsNullOrEmpty(claimId))
                return false;

            try
            {
                _itemClaim = _sqlToArray.ItemFromSQL(claimId, false, true);
                if (_itemClaim == null)
                    return false;

                if (getAdditionalInfo != null)
                {
                    // The callback receives the loaded record and true as its third argument. A
                    // false return rejects the claim before anything is rendered.
                    if (!getAdditionalInfo(claimId, _itemClaim, true))
                    {
                        _log.LogEvent("No adjudication information found for claim with ID " + claimId + ", provider’s claim ID " + _itemClaim.Field(110).StringValue);
                        return false;
                    }
                    
                }

                // Field 110 is also written as CLM01.
                _log.LogEvent("Processing Claim with ID " + claimId + ", provider’s claim ID " + _itemClaim.Field(110).StringValue);

                // Later used by the loop 2300 REF D9 path and as the interchange's first or last
                // record ID.
                _strClaimID = claimId;

                // Rendering may first close the previous interchange or ST, so this call changes
                // the output even for a claim that is dropped afterwards.
                if (!CreateTransactionSet())
                    return false;

                var badClaim = false;

                // Checked only when the module is in use and outgoing checks are enabled. A failed
                // check without HaltOutgoingFiles keeps the claim.
                if (EdiExchange.EdiExchangeIsUsed && EdiExchange.CheckOnComplianceOutgoingFiles)
                {
                    var complianceResult = RunComplianceCheck(true);
                    if (!complianceResult && EdiExchange.HaltOutgoingFiles)
                    {
                        _log.LogEvent("\tClaim is not included in outgoing file.");
                        badClaim = true;

                        // The claim failed compliance and is dropped, so the segment and HL
                        // counters go back to where they stood after the last accepted claim, or
                        // to the start of the interchange when it has none yet. Its
                        // segments were built into the loop buffers but never appended to the
                        // transaction set.
                        _lngSegmentCounter = _lastGoodClaim.SegmentCount;
                        _lngHLCounter = _lastGoodClaim.HL_Count;
                        // CLM_837 counted this claim, so the claim count behind the split limits
                        // is reduced again.
                        _ClaimCounter--;

                        // If this claim opened a new ST that never reached the output, the open
                        // flag is cleared so that no SE is written for it, and the ST count goes
                        // back.
                        if (_intTransactionSetCount != _lastGoodClaim.STCount)
                            _stIsOpen = false;
                        _intTransactionSetCount = _lastGoodClaim.STCount;
                        _log.LogEvent("");                        

                        // The record is updated with the checker's warnings instead of null.
                        _sqlToArray.UpdateClaimAction(claimId, _complianceCheck.Warning.ToString());
                    }
                }   

                // _itemDTP belongs to this claim and is released whether the claim is kept or not.
                _itemDTP?.Dispose();
                _itemDTP = null;

                if (badClaim == true)
                {
                    return false;
                }

                AddClaim();
                _sqlToArray.UpdateClaimAction(claimId, null);
                return true;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// Decides whether the claim needs a new interchange, a new ST, or new 2000A/B/C levels,
        /// and then renders loops 2300 and 2400. Levels that match the previous claim are reused:
        /// their buffers stay, and the counters advance only if a buffer has not reached the
        /// output. Returns false only for reporting or unknown claim types, before any state other
        /// than _strClaimType has changed.
        /// </summary>
        private bool CreateTransactionSet()
        {
            bool nm1_2010BA = false;
            bool sbr_2000B = false;

            // Field 130 holds the claim type: 'M' is treated as professional and 'H' as
            // institutional.
            _strClaimType = _itemClaim.Field(130).StringValue;
            if (_strClaimType == "M")
                _strClaimType = "P";
            if (_strClaimType == "H")
                _strClaimType = "I";

            if (_strClaimType == "R")
            {
                _log.ErrorMessage("Claim '" + _strClaimID + "' is Reporting. HIPAAClaimMaster doesn't creates Reporting claims at this moment");
                return false;
            }

            // Contains is a substring test, so a two-letter value such as 'PI' would also pass. An
            // empty value is caught by the first test.
            if ((string.IsNullOrEmpty(_strClaimType)) || !"PID".Contains(_strClaimType))
            {
                _log.ErrorMessage("Unrecognized claim type (" + _strClaimType + ")");
                return false;
            }

            // Post-adjudication is decided from value 4 of field 2, the same value that supplies
            // the claim's version string.
            _postAdjClaim = Handlers837.PostAdjudicatedClaim(_itemClaim.Value(2, 4).StringValue);

            // The per-interchange and per-ST limits apply only when a partner exists and has the
            // option set. A limit of 0 or one that does not parse is ignored.
            bool bSeparateClaims = _itemTradingPartner != null;
            bool bClaimsLimit = _itemTradingPartner?.ClaimsLimitationOption?.LimitClaimsPerInterchange == true;
            string strNumberOfClaims = _itemTradingPartner?.ClaimsLimitationOption?.ClaimsPerInterchange.ToString();
            bool bCrossInterchangeLimit = _itemTradingPartner?.ClaimsLimitationOption?.LimitClaimsPerTransactionSet == true;
            string strCrossInterchangeLimit = _itemTradingPartner?.ClaimsLimitationOption?.ClaimsPerTransactionSet.ToString();

            // Loop 2000B and the claim level read the first payer position.
            _intSBRcounter = 1;

            bool startTransactionSet = false;
            // Under Both, the claim's version string becomes the key, so a version change starts a
            // new interchange. Under a single version the key stays empty.
            var tmpClaimVersion = ClaimVersion == HIPAAUtilities.CreateFiles.EDIVersion.Both ? _itemClaim.Value(2, 4).StringValue : "";

            // An empty last type means no interchange is open yet, as right after
            // InitializeVariables.
            if (string.IsNullOrEmpty(_strLastClaimType))
            {
                StartTransactionSet(tmpClaimVersion);
                startTransactionSet = true;
            }
            else
            {
                // A new interchange starts when the claim type, version key or post-adjudication
                // status changes, or when the per-interchange limit is reached. With a limit of 2,
                // the count is 1 before the second claim (no split) and 2 before the third, where
                // 2 % 2 == 0 starts a new one.
                if ((_strLastClaimType != _strClaimType) || (_strLastVersion != tmpClaimVersion) || _lastClaimPostAdj != _postAdjClaim
                || (bSeparateClaims && bClaimsLimit && int.TryParse(strNumberOfClaims, out int number)
                && number != 0
                && (_ClaimCounter % number) == 0))
                {
                    WrapUpTransactionSet();
                    StartTransactionSet(tmpClaimVersion);
                    startTransactionSet = true;
                }
            }

            // Stored after the comparison above, so the next claim compares against this one.
            _lastClaimPostAdj = _postAdjClaim;

            // SeparateClaims puts every claim in its own ST.
            var bStartNewInterchange = _itemTradingPartner != null
                                       && _itemTradingPartner.Options.SeparateClaims;

            // The per-ST limit reuses _ClaimCounter. With a limit of 3, a claim that arrives when
            // the count is 3 or 6 opens a new ST inside the same interchange. The count is 0 at
            // the start of an interchange, which is a new ST already.
            if (bSeparateClaims && bCrossInterchangeLimit && int.TryParse(strCrossInterchangeLimit, out int crossInterchangeLimitNumber) &&
                crossInterchangeLimitNumber != 0)
            {
                bStartNewInterchange |= (_ClaimCounter % crossInterchangeLimitNumber) == 0;
            }

            // A new ST also starts when loop 1000 has no segments yet. Any open ST is closed with
            // SE first; Loop_1000 then emits ST, BHT and the submitter and receiver names and
            // resets the HL and segment counters.
            if (startTransactionSet || bStartNewInterchange || (_loop1000.SegmentCount == 0))
            {
                // SE counts the segments of the ST being closed, so it must be written before
                // Loop_1000 resets the counter.
                if (_lngSegmentCounter > 0)
                    _strTransactionset.Append(SE_837());

                Loop_1000();
                // At a new interchange the rollback point is its start: no segments, no HLs, and
                // the ST count that Loop_1000 just produced.
                if (startTransactionSet)
                    _lastGoodClaim = new GoodClaim { STCount = _intTransactionSetCount };
            }
            else
            {
                // Same ST. If the header was rendered for a claim that was dropped, the rollback
                // removed its count, so it is counted again here.
                if (!_loop1000.IsInResult)
                    _lngSegmentCounter += _loop1000.SegmentCount;
            }

            // Always false under 5010, so 2010AB is considered for every billing provider there.
            _boolBillProvEqPayToProv = (_itemClaim.Field(40).StringValue == _itemClaim.Field(23).StringValue) && !_boolIs5010;

            // The billing provider key is field 23. When that is empty, it is the dash-free ID
            // paired with 'EI', or else 'SY', in fields 28 and 29, or else field 18.
            string referingProvId = _itemClaim.Field(23).StringValue;
            if (string.IsNullOrEmpty(referingProvId))
            {
                if (_itemClaim.Field(28).Locate("EI", out int posProv))
                    referingProvId = _itemClaim.Value(29, posProv).StringValue.Replace("-", "");
                else if (_itemClaim.Field(28).Locate("SY", out posProv))
                    referingProvId = _itemClaim.Value(29, posProv).StringValue.Replace("-", "");
                else
                    referingProvId = _itemClaim.Field(18).StringValue;
            }

            // A new billing provider rebuilds 2000A and forces new subscriber and patient levels
            // beneath it.
            if (referingProvId != _strLastBillProv)
            {
                Loop_2000A();
                _strLastBillProv = referingProvId;
                nm1_2010BA = true;
                _strLastSubscriber = "";
                _strLastPatient = "";
            }
            else
            {
                // Same provider, but its buffer came from a dropped claim. The HL and its segments
                // are counted again so the numbers match the buffered text.
                if (!_loop2000A.IsInResult && _loop2000A.SegmentCount > 0)
                {
                    _lngHLCounter++;
                    _lngSegmentCounter += _loop2000A.SegmentCount; ;
                }
            }

            bool sbr1_2320added = false;

            // The subscriber key is value 1 of field 65, the ID that ends NM1 in 2010BA. A new
            // billing provider always forces a new subscriber level.
            if (nm1_2010BA || (_itemClaim.Value(65, 1).StringValue != _strLastSubscriber))
            {
                Loop_2000B();
                sbr1_2320added = true;
                _strLastSubscriber = _itemClaim.Value(65, 1).StringValue;
                sbr_2000B = true;
            }

            // '18' is the relationship code that SBR_837 treats as subscriber-is-patient. Any
            // other code needs a 2000C level, keyed by the patient's names in fields 90 and 91.
            if (_itemClaim.Value(54, _intSBRcounter).StringValue != "18")
            {                
                var patient = _itemClaim.Value(90, 1).StringValue + _itemClaim.Value(91, 1).StringValue;

                // When the patient changes but the subscriber does not, 2000B is rendered again,
                // so the new 2000C hangs under a new subscriber HL.
                if (nm1_2010BA || sbr_2000B || (patient != _strLastPatient))
                {
                    if (!sbr1_2320added)
                    {
                        Loop_2000B();
                        sbr_2000B = true;
                    }

                    Loop_2000C();
                    _strLastPatient = patient;
                }
                else if (!_loop2000C.IsInResult && _loop2000C.SegmentCount > 0)
                {
                    _lngHLCounter++;
                    _lngSegmentCounter += _loop2000C.SegmentCount;
                }
            }
            else
            {
                // The subscriber is the patient. This condition is false only when both the
                // previous patient key and the subscriber name are empty; otherwise 2000B is
                // rendered again unless it already was. The subscriber name then becomes the
                // patient key.
                if ((_strLastPatient != _itemClaim.Value(60, 1).StringValue + _itemClaim.Value(61, 1).StringValue) || (!string.IsNullOrEmpty(_strLastPatient)))
                {
                    if (!sbr1_2320added)
                    {
                        Loop_2000B();
                        sbr_2000B = true;
                    }
                }
                _strLastPatient = _itemClaim.Value(60, 1).StringValue + _itemClaim.Value(61, 1).StringValue;
            }

            // Recounts an unchanged 2000B whose buffer came from a dropped claim.
            if (!sbr_2000B && !_loop2000B.IsInResult && _loop2000B.SegmentCount > 0)
            {
                _lngHLCounter++;
                _lngSegmentCounter += _loop2000B.SegmentCount;
            }

            // Claim and service-line loops are rendered for every claim.
            Loop_2300();
            Loop_2400();

            return true;
        }

        /// <summary>
        /// Appends a buffer once and records in StartLine how many segments precede it. A buffer
        /// already appended for an earlier claim is skipped, which is how shared HL levels appear
        /// only once.
        /// </summary>
        private void AddLoop(MainLoop loop)
        {
            if (!loop.IsInResult)
            {
                loop.StartLine = _linesInFile;
                _strTransactionset.Append(loop.StringValue);
                loop.IsInResult = true;
                _linesInFile += loop.SegmentCount;
            }
        }

        /// <summary>
        /// Appends in hierarchy order so shared levels precede the claim, then snapshots the
        /// counters as the new rollback point.
        /// </summary>
        private void AddClaim()
        {
            AddLoop(_ediHeader);
            AddLoop(_loop1000);
            AddLoop(_loop2000A);
            AddLoop(_loop2000B);
            AddLoop(_loop2000C);
            AddLoop(_loop2300);
            AddLoop(_loop2400);
            _strLastAddedClaimID = _strClaimID;

            _lastGoodClaim = new GoodClaim()
            {
                HL_Count = _lngHLCounter,
                SegmentCount = _lngSegmentCounter,
                STCount = _intTransactionSetCount
            };

        }

        /// <summary>
        /// Writes each interchange to its own file named after fileName, with the extension removed
        /// and '_1', '_2' and so on added when there is more than one. A folder given as a full
        /// path is used as is; anything else goes through TradingPartner.GetRelativePath. Returns
        /// false on no interchanges, an unresolved path or a write error, and fileNames may then be
        /// partly filled.
        /// </summary>
        public bool WriteToFile(string fileName, out string[] fileNames)
        {
            if (string.IsNullOrEmpty(fileName))
                return WriteToDefaultFile(out fileNames);

            fileNames = null;
           
            int txIndex = 0;
            try
            {
                if (TransactionSets.Count == 0)
                    return false;

                fileNames = new string[TransactionSets.Count];

                var baseName = fileName;
                // extIndex > 0 leaves a name that starts with a dot unchanged.
                var extIndex = fileName.LastIndexOf('.');
                if (extIndex > 0)
                    baseName = fileName.Substring(0, extIndex);

                string outputFileName = "";
                OutboxDir = "";

                // 'C:\out\claims.x12' gives base 'C:\out\claims', folder 'C:\out' and name
                // 'claims'. A backslash at index 0 counts as no folder.
                var index = baseName.LastIndexOf('\\'); // remove out-box folder if presented
                bool fullPath = false;

                if (index > 0)
                {
                    OutboxDir = baseName.Substring(0, index);
                    outputFileName = baseName.Substring(index + 1);
                    fullPath = TradingPartner.IsFullPath(OutboxDir);
                }
                else
                {
                    outputFileName = baseName;
                }

                // A missing or relative folder is resolved from the registry outbox, file type,
                // partner, the given folder and the name. A null result aborts.
                if (!fullPath)
                {
                    baseName = TradingPartner.GetRelativePath(RegistryWrapper.GetRegistryWrapper().RegistryValue("OutboxDir"), FILE_TYPE, TradingPartnerID, _itemTradingPartner,
                        OutboxDir, outputFileName);

                    if (baseName == null)
                        return false;
                }

                while (txIndex < TransactionSets.Count)
                {
                    if (TransactionSets.Count > 1)
                        fileNames[txIndex] = CreateUtil.CheckFileName(baseName + "_" + (txIndex + 1), FILE_TYPE);
                    else
                        fileNames[txIndex] = CreateUtil.CheckFileName(baseName, FILE_TYPE);

                    // AddCRLFAfterST adds a newline after every segment terminator.
                    // WriteToDefaultFile ignores this option.
                    if (_itemTradingPartner != null && _itemTradingPartner.Options.AddCRLFAfterST)
                        CreateUtil.WriteTextInFile(fileNames[txIndex], TransactionSets[txIndex].ToString()?.Replace(ST, ST + "\n"));
                    else
                        CreateUtil.WriteTextInFile(fileNames[txIndex], TransactionSets[txIndex].ToString());
                    txIndex++;
                }
            }
            catch (Exception ex)
            {
                // txIndex is zero-based, so the message gives the index of the interchange that
                // failed.
                string errmsg = "Error while write transaction #" + txIndex + SS + Environment.NewLine + ex.Message;
                _log.ErrorMessage(errmsg, ex.GetType().ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes each interchange to the default outbox, using a name from CreateFileName and the
        /// extension from the partner's naming settings. Returns false when there are no
        /// interchanges, the outbox cannot be resolved or a write fails.
        /// </summary>
        public bool WriteToDefaultFile(out string[] fileNames)
        {
            fileNames = null;
            int txIndex = 0;
            try
            {
                if (TransactionSets.Count == 0)
                    return false;

                string outBoxDir;
                if (EDI_Exchange.Classes.FileNames.DefaultOutbox.GetOutboxDir(RegistryWrapper.GetRegistryWrapper().RegistryValue("OutboxDir"), FILE_TYPE, TradingPartnerID,
                        _itemTradingPartner, out outBoxDir) == false)
                    return false;

                OutboxDir = outBoxDir;

                fileNames = new string[TransactionSets.Count];
                var fileExt = CustomFileNaming.GetFileExtension(_itemTradingPartner, FILE_TYPE);

                while (txIndex < TransactionSets.Count)
                {
                    var baseName = CreateFileName(TransactionSets[txIndex]);

                    fileNames[txIndex] = CreateUtil.CheckFileName(OutboxDir + "\\" + baseName, fileExt);
                    CreateUtil.WriteTextInFile(fileNames[txIndex], TransactionSets[txIndex].ToString());
                    txIndex++;
                }
            }
            catch (Exception ex)
            {
                string errmsg = "Error while write transaction #" + txIndex + SS + Environment.NewLine + ex.Message;
                _log.ErrorMessage(errmsg, ex.GetType().ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the partner's custom naming when that gives a name. Otherwise it joins fileID, run
        /// date, current time, '837', claim type, version and receiver ID with underscores, and
        /// trims underscores from both ends so that an empty first or last part leaves no
        /// separator.
        /// </summary>
        private string CreateFileName(Transaction currentTransaction)
        {
            string baseName = "";
            bool defaultFile = true;
            if (_itemTradingPartner != null)
            {
                baseName = CustomFileNaming.GetDefaultNameFor(_itemTradingPartner, _itemCompany, FILE_TYPE, DateToUse,
                    currentTransaction.Version, currentTransaction.Type, currentTransaction.TransactionID, "", "");
                defaultFile = string.IsNullOrEmpty(baseName);
            }

            if (defaultFile)
            {
                baseName = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}", 
                    _fileID, DateToUse.ToString("yyyyMMdd"), DateTime.Now.ToString("HHmmss"), "837",
                                currentTransaction.Type, currentTransaction.Version, TradingPartnerID.Trim()).Trim(new char[] { '_' });
            }

            return baseName;
        }
        /// <summary>
        /// Closes the open interchange with SE (only if an ST is still open), GE and IEA carrying
        /// the current control number. It stores the result as a Transaction with the record-ID
        /// lists collected since the last wrap-up, then advances the control number for the next
        /// ISA. Does nothing when no text has been appended yet.
        /// </summary>
        private void WrapUpTransactionSet()
        {
            if (_strTransactionset.Length <= 0)
                return;

            _strTransactionset.Append(SE_837());
            _strTransactionset.Append(GE_837());
            _strTransactionset.Append(IEA_837());

            // With InterchargeID '000000041', the parse gives 41, so '000000041' in the ISA text
            // becomes '42', which ISA_837 pads back to nine digits. InterchargeID becomes
            // '000000042', and that incremented value is what the Transaction records.
            ISA_segment = ISA_segment.Replace(InterchargeID, (int.Parse(InterchargeID) + 1).ToString());
            InterchargeID = (int.Parse(InterchargeID) + 1).ToString().PadLeft(9, '0');
            var ts = new Transaction
            {
                Type = _strLastClaimType,
                Version = _boolIs5010 ? "5010" : "4010",
                TransactionID = InterchargeID,
                StringValue = _strTransactionset,
                RecordIDStart = _recordIdStart,
                RecordIDEnd = _strLastAddedClaimID,
                RECORD_IDS_FAILED = sbRECORD_IDS_FAILED.ToString().TrimEnd(","),
                RECORD_IDS_SUBMIT = sbRECORD_IDS_SUBMIT.ToString().TrimEnd(","),
                RECORD_IDS_SUCCESS = sbRECORD_IDS_SUCCESS.ToString().TrimEnd(",")
            };
            TransactionSets.Add(ts);

            sbRECORD_IDS_FAILED.Clear();
            sbRECORD_IDS_SUBMIT.Clear();
            sbRECORD_IDS_SUCCESS.Clear();
        }

        /// <summary>
        /// Opens a new interchange: it picks 4010 or 5010, remembers the keys for the next split
        /// decision, takes a new log ID and renders ISA and GS into the header buffer. _boolIs5010
        /// and _strLogID must be set before ISA_837 and GS_837 read them, and GS_837 sets
        /// _strVersion, which ST_837 uses.
        /// </summary>
        private void StartTransactionSet(string currentClaimVersion)
        {
            switch (ClaimVersion)
            {
                case HIPAAUtilities.CreateFiles.EDIVersion.EDI4010:
                    _boolIs5010 = false;
                    break;
                case HIPAAUtilities.CreateFiles.EDIVersion.EDI5010:
                    _boolIs5010 = true;
                    break;
                case HIPAAUtilities.CreateFiles.EDIVersion.Both:
                    // Under Both, a version string containing '5010' selects 5010. Anything else,
                    // empty included, selects 4010.
                    _boolIs5010 = currentClaimVersion.Contains("5010");
                    break;
            }

            if (ClaimVersion == HIPAAUtilities.CreateFiles.EDIVersion.Both)
                _strLastVersion = currentClaimVersion;

            _strLastClaimType = _strClaimType;
            _recordIdStart = _strClaimID;
            _strLogID = CreateUtil.CreateTickId();
            _strTransactionset = new StringBuilder();
            _ediHeader = new MainLoop()
            {
                SegmentCount = 1, StringValue = new StringBuilder(ISA_837())
            };
            _ediHeader.StringValue.Append(GS_837());
            

            // The header holds two segments, ISA and GS, which RunComplianceCheck skips as its
            // first two lines.
            _ediHeader.SegmentCount++;
            // The claim count restarts, so the per-interchange limit counts from this interchange.
            _ClaimCounter = 0;
             _lngSegmentCounter = 0;
        }

        /// <summary>
        /// Opens a new ST within the interchange. Clearing the level keys makes the next claim
        /// render new 2000A, 2000B and 2000C levels, since HL numbering restarts; all lower buffers
        /// are replaced with empty ones.
        /// </summary>
        private void Loop_1000()
        {
            _lngSegmentCounter = 0;
            _lngHLCounter = 0;
            _strLoop = "1000";
            _strLastBillProv = "";
            _strLastSubscriber = "";
            _strLastPatient = "";
            _strBillProvLevel = "";
            _strSubscriberLevel = "";

            _loop1000 = new MainLoop();

            _loop1000.StringValue.Append(ST_837());
            _loop1000.StringValue.Append(BHT_837());
            // Under 4010 a REF with the implementation version for the claim type follows BHT.
            if (!_boolIs5010)
                _loop1000.StringValue.Append(REF_837());

            _strLoop = "1000A";
            _loop1000.StringValue.Append(NM1_837());
            _loop1000.StringValue.Append(PER_837());

            _strLoop = "1000B";
            _loop1000.StringValue.Append(NM1_837());

            // The counter was reset here and again by ST_837, so its value is exactly this loop's
            // segment count.
            _loop1000.SegmentCount = _lngSegmentCounter;
            
            _loop2000A = new MainLoop();
            _loop2000B = new MainLoop();
            _loop2000C = new MainLoop();
            _loop2300 = new MainLoop();
            _loop2400 = new MainLoop();
        }

        /// <summary>
        /// Renders the billing provider level: an HL with no parent and child code 1, PRV, CUR,
        /// then the 2010AA name, address and IDs. Non-post-adjudicated claims also get PER, the
        /// 2010AB pay-to block when it differs, and under 5010 the 2010AC block. NM1_837 returns
        /// empty when an entity is absent, and the rest of that block is then skipped.
        /// </summary>
        private void Loop_2000A()
        {
            _loop2000A = new MainLoop();

            long start = _lngSegmentCounter;
            _strLoop = "2000A";
            _loop2000A.StringValue.Append(HL_837("", "20", "1"));
            // The HL number just used becomes HL02 of the subscriber HLs below it.
            _strBillProvLevel = _lngHLCounter.ToString();
            _loop2000A.StringValue.Append(PRV_837());
            _loop2000A.StringValue.Append(CUR_837());

            _strLoop = "2010AA";
            _loop2000A.StringValue.Append(NM1_837());
            _loop2000A.StringValue.Append(N3_837());
            _loop2000A.StringValue.Append(N4_837());
            _loop2000A.StringValue.Append(REF_837());
            if (!_postAdjClaim)
            {
                _loop2000A.StringValue.Append(PER_837());
                if (!_boolBillProvEqPayToProv)
                {
                    _strLoop = "2010AB";
                    var segment = NM1_837();
                    if (!string.IsNullOrEmpty(segment))
                    {
                        _loop2000A.StringValue.Append(segment);
                        _loop2000A.StringValue.Append(N3_837());
                        _loop2000A.StringValue.Append(N4_837());
                        if (!_boolIs5010)
                            _loop2000A.StringValue.Append(REF_837());
                    }
                }

                if (_boolIs5010)
                {
                    _strLoop = "2010AC";
                    var segment = NM1_837();
                    if (!string.IsNullOrEmpty(segment))
                    {
                        _loop2000A.StringValue.Append(segment);
                        _loop2000A.StringValue.Append(N3_837());
                        _loop2000A.StringValue.Append(N4_837());
                        _loop2000A.StringValue.Append(REF_837());
                    }
                }
            }

            // SegmentCount is the difference of the counter, so each builder must count exactly
            // the segments it returns.
            _loop2000A.SegmentCount = _lngSegmentCounter - start;
            
            _loop2000B = new MainLoop();
            _loop2000C = new MainLoop();
            _loop2300 = new MainLoop();
            _loop2400 = new MainLoop();
        }

        /// <summary>
        /// Renders the subscriber level for the first payer. The HL child code is 0 when the
        /// subscriber is the patient (relationship '18') and 1 otherwise. Post-adjudicated claims
        /// get only the payer NM1 in 2010BB, and 4010 claims add 2010BC and 2010BD.
        /// </summary>
        private void Loop_2000B()
        {
            _loop2000B = new MainLoop();

            long start = _lngSegmentCounter;
            _strLoop = "2000B";
            _loop2000B.StringValue.Append(_itemClaim.Value(54, _intSBRcounter).StringValue == "18"
                ? HL_837(_strBillProvLevel, "22", "0")
                : HL_837(_strBillProvLevel, "22", "1"));
            _strSubscriberLevel = _lngHLCounter.ToString();
            _loop2000B.StringValue.Append(SBR_837());
            
            // PAT appears here only for a subscriber who is the patient on a non-post-adjudicated
            // professional claim.
            if (_itemClaim.Value(54, _intSBRcounter).StringValue == "18" && !_postAdjClaim && _strClaimType == "P")
                _loop2000B.StringValue.Append(PAT_837());

            _strLoop = "2010BA";
            _loop2000B.StringValue.Append(NM1_837());
            _loop2000B.StringValue.Append(N3_837());
            _loop2000B.StringValue.Append(N4_837());
            _loop2000B.StringValue.Append(DMG_837());
            _loop2000B.StringValue.Append(REF_837());
            if (_boolIs5010 && (_strClaimType == "P") && !_postAdjClaim)
                _loop2000B.StringValue.Append(PER_837());

            _strLoop = "2010BB";
            _loop2000B.StringValue.Append(NM1_837());

            if (!_postAdjClaim)
            {
                _loop2000B.StringValue.Append(N3_837());
                _loop2000B.StringValue.Append(N4_837());
                _loop2000B.StringValue.Append(REF_837());
                if (!_boolIs5010)
                {
                    _strLoop = "2010BC";
                    _loop2000B.StringValue.Append(NM1_837());
                    _loop2000B.StringValue.Append(N3_837());
                    _loop2000B.StringValue.Append(N4_837());

                    _strLoop = "2010BD";
                    _loop2000B.StringValue.Append(NM1_837());
                    _loop2000B.StringValue.Append(REF_837());
                }
            }

            _loop2000B.SegmentCount = _lngSegmentCounter - start;

            
            _loop2000C = new MainLoop();
            _loop2300 = new MainLoop();
            _loop2400 = new MainLoop();
        }

        /// <summary>
        /// Renders the patient level: an HL under the current subscriber with child code 0, PAT,
        /// and the patient's name, address, demographics and IDs.
        /// </summary>
        private void Loop_2000C()
        {
            _loop2000C = new MainLoop();

            long start = _lngSegmentCounter;
            _strLoop = "2000C";
            _loop2000C.StringValue.Append(HL_837(_strSubscriberLevel, "23", "0"));
            _loop2000C.StringValue.Append(PAT_837());
            _strLoop = "2010CA";
            _loop2000C.StringValue.Append(NM1_837());
            _loop2000C.StringValue.Append(N3_837());
            _loop2000C.StringValue.Append(N4_837());
            _loop2000C.StringValue.Append(DMG_837());
            _loop2000C.StringValue.Append(REF_837());
            if (!_postAdjClaim && (_strClaimType == "P") && _boolIs5010)
                _loop2000C.StringValue.Append(PER_837());

            _loop2000C.SegmentCount = _lngSegmentCounter - start;
            
            _loop2300 = new MainLoop();
            _loop2400 = new MainLoop();
        }

        /// <summary>
        /// Renders the claim: CLM and dates, then segments chosen by claim type and version, then
        /// the first payer's claim-level providers as loop 2310, and then other payers through
        /// Loop_2330. Loop_2330 appends to the same buffer, so its segments are included in this
        /// SegmentCount.
        /// </summary>
        private void Loop_2300()
        {
            _loop2300 = new MainLoop();

            long start = _lngSegmentCounter;
            _strLoop = "2300";
            // Claim-level providers and values read payer position 1.
            _intSBRcounter = 1;
            _loop2300.StringValue.Append(CLM_837());
            // In loop 2300, DTP_837 also builds _itemDTP, which the line-level DTP calls in
            // Loop_2400 read.
            _loop2300.StringValue.Append(DTP_837());

            switch (_strClaimType)
            {
                case "P":
                    _loop2300.StringValue.Append(PWK_837());
                    _loop2300.StringValue.Append(CN1_837());
                    _loop2300.StringValue.Append(AMT_837());
                    _loop2300.StringValue.Append(REF_837());
                    _loop2300.StringValue.Append(K3_837());
                    _loop2300.StringValue.Append(NTE_837());
                    _loop2300.StringValue.Append(CR1_837());
                    _loop2300.StringValue.Append(CR2_837());
                    _loop2300.StringValue.Append(CRC_837());
                    _loop2300.StringValue.Append(HI_837());
                    _loop2300.StringValue.Append(HCP_837());
                    if (!_boolIs5010)
                    {
                        // Under 4010 the professional CR7 and HSD render with _strLoop '2305'.
                        // HSD_837 checks only the '23' prefix, so it reads claim-level field 144.
                        _strLoop = "2305";
                        _loop2300.StringValue.Append(CR7_837());
                        _loop2300.StringValue.Append(HSD_837());
                    }
                    break;
                case "I":
                    _loop2300.StringValue.Append(CL1_837());
                    _loop2300.StringValue.Append(PWK_837());
                    _loop2300.StringValue.Append(CN1_837());
                    _loop2300.StringValue.Append(AMT_837());
                    _loop2300.StringValue.Append(REF_837());
                    _loop2300.StringValue.Append(K3_837());
                    _loop2300.StringValue.Append(NTE_837());
                    if (!_boolIs5010)
                        _loop2300.StringValue.Append(CR6_837());
                    _loop2300.StringValue.Append(CRC_837());
                    _loop2300.StringValue.Append(HI_837());
                    if (!_boolIs5010)
                        _loop2300.StringValue.Append(QTY_837());
                    _loop2300.StringValue.Append(HCP_837());
                    break;
                case "D":
                    _loop2300.StringValue.Append(DN1_837());
                    _loop2300.StringValue.Append(DN2_837());
                    if (!_postAdjClaim)
                        _loop2300.StringValue.Append(PWK_837());
                    if (_boolIs5010)
                        _loop2300.StringValue.Append(CN1_837());
                    _loop2300.StringValue.Append(AMT_837());
                    _loop2300.StringValue.Append(REF_837());
                    if (_boolIs5010)
                        _loop2300.StringValue.Append(K3_837());

                    if (!_postAdjClaim)
                        _loop2300.StringValue.Append(NTE_837());
                    if (_boolIs5010)
                        _loop2300.StringValue.Append(HI_837());
                    if (!_postAdjClaim)
                        _loop2300.StringValue.Append(HCP_837());
                    break;
            }

            // Provider checks _strLoop == '2310' before adding PRV, N3/N4 or PER, which the
            // other-payer pass in loop 2330 leaves out.
            _strLoop = "2310";
            switch (_strClaimType)
            {
                case "P":
                    Provider(ProviderTypes.ReferringProvider);
                    Provider(ProviderTypes.PrimaryCareProvider);
                    Provider(ProviderTypes.RenderingProvider);
                    if (!_boolIs5010)
                        Provider(ProviderTypes.PurchasedServise);
                    Provider(ProviderTypes.ServiceFacility);
                    Provider(ProviderTypes.SupervisingProvider);
                    if (_boolIs5010)
                    {
                        Provider(ProviderTypes.AmbulancePickUp);
                        Provider(ProviderTypes.AmbulanceDropOff);
                    }
                    break;
                case "I":
                    Provider(ProviderTypes.AttendingProvider);
                    Provider(ProviderTypes.OperatingPhysician);
                    Provider(ProviderTypes.OtherProvider);
                    if (_boolIs5010)
                        Provider(ProviderTypes.RenderingProvider);
                    Provider(ProviderTypes.ServiceFacility);
                    if (_boolIs5010)
                    {
                        Provider(ProviderTypes.ReferringProvider);
                    }
                    break;
                case "D":
                    Provider(ProviderTypes.ReferringProvider);
                    Provider(ProviderTypes.PrimaryCareProvider);
                    Provider(ProviderTypes.RenderingProvider);
                    Provider(ProviderTypes.ServiceFacility);
                    if (_boolIs5010)
                    {
                        Provider(ProviderTypes.AssistantSurgeon);
                        Provider(ProviderTypes.SupervisingProvider);
                    }
                    break;
            }

            Loop_2330();

            _loop2300.SegmentCount = _lngSegmentCounter - start;
        }

        /// <summary>
        /// Renders one 2320/2330 block per other payer, for positions 2 up to the number of values
        /// in field 50. A single value means there are no other payers. _intSBRcounter is left past
        /// the last payer, and Loop_2400 resets it.
        /// </summary>
        private void Loop_2330()
        {
            _strLoop = "2320";
            if (_itemClaim.Field(50).count == 1)
                return;
            _intSBRcounter = 2;

            // _strLoop is reset to '2320' on every pass because the builders below change it.
            for (; _intSBRcounter <= _itemClaim.Field(50).count; _intSBRcounter++)
            {
                _strLoop = "2320";
                _loop2300.StringValue.Append(SBR_837());
                _loop2300.StringValue.Append(CAS_837());
                _loop2300.StringValue.Append(AMT_837());
                if (!_boolIs5010)
                    _loop2300.StringValue.Append(DMG_837());
                if (!_postAdjClaim)
                    _loop2300.StringValue.Append(OI_837());
                _loop2300.StringValue.Append(MIA_837());
                _loop2300.StringValue.Append(MOA_837());
                _strLoop = "2330A";
                _loop2300.StringValue.Append(NM1_837());
                _loop2300.StringValue.Append(N3_837());
                _loop2300.StringValue.Append(N4_837());
                _loop2300.StringValue.Append(REF_837());
                _strLoop = "2330B";
                _loop2300.StringValue.Append(NM1_837());
                if (!_postAdjClaim)
                {
                    _loop2300.StringValue.Append(N3_837());
                    _loop2300.StringValue.Append(N4_837());
                }

                if (!_boolIs5010)
                    _loop2300.StringValue.Append(PER_837());
                _loop2300.StringValue.Append(DTP_837());
                _loop2300.StringValue.Append(REF_837());
                if (!_boolIs5010)
                {
                    _strLoop = "2330C";
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(REF_837());
                }
                if (!_postAdjClaim)
                {
                    _strLoop = "2330";
                    switch (_strClaimType)
                    {
                        case "P":
                            Provider(ProviderTypes.ReferringProvider);
                            Provider(ProviderTypes.RenderingProvider);
                            if (!_boolIs5010)
                                Provider(ProviderTypes.PurchasedServise);
                            Provider(ProviderTypes.ServiceFacility);
                            Provider(ProviderTypes.SupervisingProvider);
                            if (_boolIs5010)
                            {
                                Provider(ProviderTypes.BillingProvider);
                            }
                            break;
                        case "I":
                            Provider(ProviderTypes.AttendingProvider);
                            Provider(ProviderTypes.OperatingPhysician);
                            Provider(ProviderTypes.OtherProvider);
                            Provider(ProviderTypes.ServiceFacility);
                            // Under 4010 this continue moves to the next payer and skips the
                            // 5010-only providers. Nothing follows the switch in the loop body, so
                            // it acts like a break.
                            if (!_boolIs5010)
                                continue;
                            Provider(ProviderTypes.RenderingProvider);
                            Provider(ProviderTypes.ReferringProvider);
                            Provider(ProviderTypes.BillingProvider);
                            break;
                        case "D":
                            Provider(ProviderTypes.ReferringProvider);
                            Provider(ProviderTypes.RenderingProvider);
                            if (_boolIs5010)
                            {
                                Provider(ProviderTypes.SupervisingProvider);
                                Provider(ProviderTypes.BillingProvider);
                                Provider(ProviderTypes.ServiceFacility);
                                Provider(ProviderTypes.AssistantSurgeon);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Renders every service line, one per value of field 290: LX, the type's service segment,
        /// supplementary segments, drug entries (2410), line providers (2420) and payer
        /// adjudications (2430). With no lines the new buffer stays empty with a count of 0.
        /// </summary>
        private void Loop_2400()
        {
            _loop2400 = new MainLoop();

            if (_itemClaim.Field(290).count == 0)
                return;

            long start = _lngSegmentCounter;
            _intLineNumber = 1;
            while (_intLineNumber <= _itemClaim.Field(290).count)
            {
                _intSVDCount = 0;

                _strLoop = "2400";
                // Line-level segments use the first payer position.
                _intSBRcounter = 1;
                _loop2400.StringValue.Append(LX_837());

                switch (_strClaimType)
                {
                    case "P":
                        _loop2400.StringValue.Append(SV1_837());
                        if (!_postAdjClaim)
                            _loop2400.StringValue.Append(SV5_837());
                        break;
                    case "I":
                        _loop2400.StringValue.Append(SV2_837());
                        break;
                    case "D":
                        _loop2400.StringValue.Append(SV3_837());
                        _loop2400.StringValue.Append(TOO_837());
                        break;
                }
                // PWK_837 reads line values here because _strLoop starts with '24'.
                if (_strClaimType != "D")
                    _loop2400.StringValue.Append(PWK_837());

                if (_strClaimType == "P")
                {
                    _loop2400.StringValue.Append(CR1_837());
                    if (!_boolIs5010)
                        _loop2400.StringValue.Append(CR2_837());
                    _loop2400.StringValue.Append(CR3_837());
                    if (!_boolIs5010)
                        _loop2400.StringValue.Append(CR5_837());
                    _loop2400.StringValue.Append(CRC_837());
                }

                _loop2400.StringValue.Append(DTP_837());
                _loop2400.StringValue.Append(QTY_837());
                _loop2400.StringValue.Append(MEA_837());
                _loop2400.StringValue.Append(CN1_837());
                _loop2400.StringValue.Append(REF_837());
                if (!_postAdjClaim || (_strClaimType != "D"))
                    _loop2400.StringValue.Append(AMT_837());
                _loop2400.StringValue.Append(K3_837());
                if (!_postAdjClaim || (_strClaimType == "P"))
                    _loop2400.StringValue.Append(NTE_837());
                if (_strClaimType == "P")
                {
                    _loop2400.StringValue.Append(PS1_837());
                    if (!_boolIs5010)
                        _loop2400.StringValue.Append(HSD_837());
                }
                if (!_postAdjClaim || (_strClaimType != "D"))
                    _loop2400.StringValue.Append(HCP_837());

                _strLoop = "2410";
                _intLIN_Counter = 1;
                // One LIN, CTP and REF group per sub-value of field 352 on this line. LIN and CTP
                // return empty for an empty entry.
                while (_intLIN_Counter <= _itemClaim.Value(352, _intLineNumber).count)
                {
                    _loop2400.StringValue.Append(LIN_837());
                    _loop2400.StringValue.Append(CTP_837());
                    _loop2400.StringValue.Append(REF_837());
                    _intLIN_Counter++;
                }

                Loop_2420();

                _strLoop = "2430";
                // One SVD block per sub-value of field 311 on this line. An entry with an empty
                // amount is skipped together with its CAS, DTP and AMT.
                _intSVDCount = _itemClaim.Value(311, _intLineNumber).count;
                _intSVD_Number = 1;
                while (_intSVD_Number <= _intSVDCount)
                {
                    var svd = SVD_837(_intSVD_Number);
                    if (!string.IsNullOrEmpty(svd))
                    {
                        _loop2400.StringValue.Append(svd);
                        _loop2400.StringValue.Append(CAS_837());
                        _loop2400.StringValue.Append(DTP_837());
                        _loop2400.StringValue.Append(AMT_837());
                    }
                    _intSVD_Number++;
                }
                _intLineNumber++;
            }

            _loop2400.SegmentCount = _lngSegmentCounter - start;
        }

        /// <summary>
        /// Copies each line provider's entity code from field 346 into _itemLineProv so
        /// LineProvider can find positions, then renders the providers in the order the claim type
        /// and version require. Under 4010, OtherPayerRefferalNumber also adds a 'PR' entry.
        /// </summary>
        private void Loop_2420()
        {
            _strLoop = "2420";
            _itemLineProv = new DynamicArray();
            for (var i = 1; i <= _itemClaim.Value(346, _intLineNumber).count; i++)
                _itemLineProv.Value(1, i).StringValue = (string)_itemClaim.TextValue(346, _intLineNumber, i, 1);
            switch (_strClaimType)
            {
                case "P":
                    LineProvider(ProviderTypes.RenderingProvider);
                    LineProvider(ProviderTypes.PurchasedServise);
                    LineProvider(ProviderTypes.ServiceFacility);
                    LineProvider(ProviderTypes.SupervisingProvider);
                    LineProvider(ProviderTypes.OrderingProvider);
                    LineProvider(ProviderTypes.ReferringProvider);
                    if (_boolIs5010)
                    {
                        LineProvider(ProviderTypes.AmbulancePickUp);
                        LineProvider(ProviderTypes.AmbulanceDropOff);
                    }
                    else
                    {
                        OtherPayerRefferalNumber();
                    }
                    break;
                case "I":
                    if (!_boolIs5010)
                        LineProvider(ProviderTypes.AttendingProvider);
                    LineProvider(ProviderTypes.OperatingPhysician);
                    LineProvider(ProviderTypes.OtherProvider);
                    if (_boolIs5010)
                    {
                        LineProvider(ProviderTypes.RenderingProvider);
                        LineProvider(ProviderTypes.ReferringProvider);
                    }
                    break;
                case "D":
                    LineProvider(ProviderTypes.RenderingProvider);
                    if (_boolIs5010)
                    {
                        LineProvider(ProviderTypes.AssistantSurgeon);
                        LineProvider(ProviderTypes.SupervisingProvider);  
                        if (!_postAdjClaim)
                            LineProvider(ProviderTypes.ServiceFacility);
                    }
                    else
                    {
                        OtherPayerRefferalNumber();
                    }
                    break;
            }
            _itemLineProv?.Dispose();
            _itemLineProv = null;
        }

        /// <summary>
        /// Strips trailing element separators, then trailing component separators, and keeps the
        /// segment only if it is still longer than Length; a kept segment gets the terminator and
        /// is counted. Length is the fixed prefix: with one-character separators 'DMG*D8' is 6
        /// characters, so with Length 6 a DMG without date or gender disappears. A dropped segment
        /// is not counted.
        /// </summary>
        private string TrimSegment(string segment, int Length)
        {
            segment = segment.TrimEnd(ChES);
            segment = segment.TrimEnd(ChSS);

            if (segment.Length > Length)
            {
                segment += ST;
                _lngSegmentCounter++;
            }
            else
            {
                segment = "";
            }
            return segment;
        }

        /// <summary>
        /// Pads element 13, the control number, to nine digits in the stored ISA and resets the
        /// per-interchange counters and level keys. A 4010-only or 5010-only run gets the stored
        /// ISA back. Under Both, a separate copy sets element 11 and element 12 for the
        /// interchange's version: 'U' and '00401' for 4010, RS and '00501' for 5010. The stored ISA
        /// keeps its own values.
        /// </summary>
        private string ISA_837()
        {
            // Convert.ToChar requires ST to be exactly one character long.
            var elements = ISA_segment.Trim(Convert.ToChar(ST)).Split(ChES);
            ISA_segment = string.Empty;
            elements[13] = elements[13].PadLeft(9, '0');
            
            foreach (var element in elements)
            {
                ISA_segment = ISA_segment + element + ES;
            }
            ISA_segment = ISA_segment.Trim(ChES) + ST;

            _intTransactionSetCount = 0;
            _strLastBillProv = "";
            _strLastSubscriber = "";
            _strLastPatient = "";

            _strBillProvLevel = "";
            _strSubscriberLevel = "";

            if (ClaimVersion != HIPAAUtilities.CreateFiles.EDIVersion.Both)
            {
                return ISA_segment;
            }

            var isaExpanded = "";

            if (!_boolIs5010)
            {
                elements[11] = "U";
                elements[12] = "00401";

                _log.LogEvent("4010: " + _itemTradingPartner?.TradingPartnerId + "-" + _itemTradingPartner?.Name + _itemCompany.Name);
            }
            else 
            {
                elements[11] = RS;
                elements[12] = "00501";
            }

            foreach (var element in elements)
            {
                isaExpanded = isaExpanded + element + ES;
            }
            
            return isaExpanded.Trim(ChES) + ST;
        }

        /// <summary>
        /// IEA01 is always 1 because each interchange holds one GS group.
        /// </summary>
        private string IEA_837()
        {
            return "IEA" + ES + "1" +
                   ES + InterchargeID.PadLeft(9, '0') + ST;
        }

        /// <summary>
        /// GE01 is the number of ST segments opened in this interchange, and GE02 is the full log
        /// ID.
        /// </summary>
        private string GE_837()
        {
            return "GE" + ES + _intTransactionSetCount + ES + _strLogID + ST;
        }

        /// <summary>
        /// Closes the open ST and counts SE itself, so an ST with 20 segments before SE gives SE01
        /// = 21. Returns empty when no ST is open or nothing was counted, which keeps
        /// WrapUpTransactionSet and CreateTransactionSet from writing a second SE.
        /// </summary>
        private string SE_837()
        {
            if ((_lngSegmentCounter > 0) && _stIsOpen)
            {
                _lngSegmentCounter++;
                _stIsOpen = false;
                return "SE" + ES + _lngSegmentCounter + ES + _strTransactionIdST + ST;
            }
            return "";
        }

        /// <summary>
        /// Renders GS: 'HC', the sender and receiver codes, date, time, the log ID without leading
        /// zeros, 'X' and the version. The version is value 4 of field 2 of the claim that opens
        /// the interchange, or a default picked by version, post-adjudication and claim type when
        /// that is empty. It also sets _strVersion for ST03 and GS08 and initialises the compliance
        /// checker with it.
        /// </summary>
        private string GS_837()
        {
            _GSSegment = "GS" + ES + "HC" + ES + GS02 + ES + GS03 + ES;
            _GSSegment = _GSSegment + DateToUse.ToString("yyyyMMdd") + ES;

            _GSSegment = _GSSegment + DateToUse.ToString("HHmm") + ES;
            _GSSegment = _GSSegment + _strLogID?.TrimStart('0') + ES + "X" + ES;

            _strVersion = _itemClaim.Value(2, 4).StringValue;
            if (string.IsNullOrEmpty(_strVersion))
            {
                if (!_boolIs5010)
                {
                    switch (_strClaimType)
                    {
                        case "D":
                            _strVersion = "004010X097A1";
                            break;
                        case "I":
                            _strVersion = "004010X096A1";
                            break;
                        case "P":
                            _strVersion = "004010X098A1";
                            break;
                    }
                }
                else
                {
                    if (_postAdjClaim)
                    {
                        switch (_strClaimType)
                        {
                            case "D":
                                _strVersion = "005010X300";
                                break;
                            case "I":
                                _strVersion = "005010X299";
                                break;
                            case "P":
                                _strVersion = "005010X298";
                                break;
                        }
                    }
                    else
                    {
                        switch (_strClaimType)
                        {
                            case "D":
                                _strVersion = "005010X224A2";
                                break;
                            case "I":
                                _strVersion = "005010X223A3";
                                break;
                            case "P":
                                _strVersion = "005010X222A1";
                                break;
                        }
                    }
                }
            }

            _GSSegment = _GSSegment + _strVersion + ST;

            if (EdiExchange.EdiExchangeIsUsed)
                _complianceCheck?.Initialize("837", _strVersion, "", null);

            return _GSSegment;
        }

        /// <summary>
        /// BHT03 is the log ID, a dash and the ST count, so each ST in an interchange gets its own
        /// value. BHT04 and BHT05 use the run date unless the partner separates claims and asks for
        /// the received date, in which case field 4 is used when it parses as a date.
        /// </summary>
        private string BHT_837()
        {
            _lngSegmentCounter++;
            _strTransactionIdBHT = _strLogID + "-" + _intTransactionSetCount;
            InvokeNewTransactionSet(EventArgs.Empty);
            var date = DateToUse;
            if (_itemTradingPartner != null && _itemTradingPartner.Options.SeparateClaims &&
                _itemTradingPartner.Options.ReceiveDateInBHT04 &&
                DateTime.TryParse(_itemClaim.Oconv("D4/", 4), out var dt4))
                date = dt4;

            // BHT01 is always '0019'.
            return "BHT" + ES + "0019" + ES + BHT02 + ES + _strTransactionIdBHT + ES + date.ToString("yyyyMMdd") + ES +
                date.ToString("HHmm") + ES + BHT06 + ST;
        }

        /// <summary>
        /// Opens an ST: it marks the ST open, raises the ST count and numbers it with four digits,
        /// so the third ST is '0003'. Under 5010, ST03 repeats the GS version. The counter restarts
        /// at 1 for ST itself.
        /// </summary>
        private string ST_837()
        {
            _stIsOpen = true;
            _intTransactionSetCount++;
            _lngSegmentCounter = 0;
            _strTransactionIdST = _intTransactionSetCount.ToString("0000");
            var segment = "ST" + ES + "837" + ES + _strTransactionIdST;

            if (!_boolIs5010)
                segment += ST;
            else
                segment += ES + _strVersion + ST;

            _lngSegmentCounter++;
            return segment;
        }

        /// <summary>
        /// HL numbers run consecutively within the ST. Parent is the parent's HL number or empty,
        /// and Childcode is written as HL04.
        /// </summary>
        private string HL_837(string Parent, string Levelcode, string Childcode)
        {
            _lngSegmentCounter++;
            _lngHLCounter++;
            return "HL" + ES + _lngHLCounter + ES +
                   Parent + ES +
                   Levelcode + ES +
                   Childcode + ST;
        }

        /// <summary>
        /// In 2000B no relationship is written, while in 2000C PAT01 is the relationship from field
        /// 54. Then come 'D8' with the date from field 57, sub-values 2 and 1 of field 55, and
        /// field 56. With all of them empty the text trims to 'PAT' and TrimSegment drops it.
        /// </summary>
        private string PAT_837()
        {
            var segment = "";
            if (_strLoop =="2000B")
                 segment = "PAT" + ES + ES + ES + ES + ES;
            else if (_strLoop == "2000C")
                segment = "PAT" + ES + _itemClaim.Value(54, _intSBRcounter).StringValue + ES + ES + ES + ES;
            
            if (!string.IsNullOrEmpty(_itemClaim.Value(57, _intSBRcounter).StringValue))
                segment += "D8" + ES + _itemClaim.Oconv("YYYYMMDD", 57, _intSBRcounter) + ES;
            else
                segment += ES + ES;

            if (!string.IsNullOrEmpty(_itemClaim.Value(55, _intSBRcounter).StringValue))
                segment += _itemClaim.SubValue(55, _intSBRcounter, 2).StringValue + ES +
                        _itemClaim.SubValue(55, _intSBRcounter, 1).StringValue + ES;
            else
                segment += ES + ES;

            segment += _itemClaim.Value(56, _intSBRcounter).StringValue;

            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// Renders CLM element by element: CLM01 is field 110, CLM02 the amount from field 111, and
        /// CLM05 field 112 as a composite. Fields 113 to 121, 108 and 109 then fill CLM06 to CLM12,
        /// CLM16, CLM18 (4010 only), CLM19 and CLM20, with version rules applied per element. It
        /// also adds the claim to _ClaimCounter.
        /// </summary>
        private string CLM_837()
        {
            string segment = "CLM" + ES + _itemClaim.Field(110).StringValue + ES;
            segment = segment + _itemClaim.Oconv("MR2-EDI", 111) + ES + ES + ES;

            // Value 2 of field 112 is written back into the record: 'A' for institutional, and for
            // professional or dental 'B' under 5010 and empty under 4010.
            if (_strClaimType == "I")
            {
                _itemClaim.Value(112, 2).StringValue = "A";
            }
            else if (_strClaimType == "P" || _strClaimType == "D")
            {
                _itemClaim.Value(112, 2).StringValue = (_boolIs5010) ? "B" : "";
            }
            
            segment = segment + _itemClaim.Field(112).StringValue.Replace(Unidata.VM, SS) + ES;
            
            // CLM06 stays empty for 5010 institutional claims.
            if ((_boolIs5010) && (_strClaimType == "I"))
                segment += ES;
            else
                segment += _itemClaim.Field(113).StringValue + ES;

            // Under 5010 an empty or 'P' CLM07 becomes 'C'.
            if (_boolIs5010 && ((string.IsNullOrEmpty(_itemClaim.Field(114).StringValue)) ||
                (_itemClaim.Field(114).StringValue == "P")))
                segment = segment + "C" + ES;
            else
                segment = segment + _itemClaim.Field(114).StringValue + ES;

            // Under 4010 a 'W' in CLM08 becomes 'N'.
            if ((!_boolIs5010) && (_itemClaim.Value(115, 1).StringValue == "W"))
                segment = segment + "N" + ES;
            else
                segment = segment + _itemClaim.Value(115, 1).StringValue + ES;

            var value = _itemClaim.Value(116, 1).StringValue;
            // Under 5010, CLM09 keeps 'Y' or 'I' and anything else becomes 'I'.
            if (_boolIs5010 && value != "Y" && value != "I")
                value = "I";
            segment = segment + value + ES;


            string assignment;
            // CLM10 is written only for professional claims. Under 5010 only 'P' survives; under
            // 4010 an empty value becomes 'C'.
            if (_strClaimType == "P")
            {
                assignment = _itemClaim.Value(117, 1).StringValue;
                if (_boolIs5010 && assignment != "P")
                {
                    assignment = "";
                }
                else if (string.IsNullOrEmpty(assignment))
                {
                    assignment = "C";
                }
            }
            else
            {
                assignment = "";
            }
            segment = segment + assignment + ES;

            segment = segment + _itemClaim.Field(118).StringValue.Replace(Unidata.VM, SS) +
                            ES;
            // After CLM12 three empty elements leave CLM13 to CLM15 blank, and field 108 lands in
            // CLM16.
            segment = segment + _itemClaim.Field(119).StringValue + ES + ES + ES +
                            ES;
            segment = segment + _itemClaim.Field(108).StringValue + ES + ES;
            if (_boolIs5010)
                segment += ES;
            else
                segment = segment + _itemClaim.Field(120).StringValue + ES;

            segment = segment + _itemClaim.Field(109).StringValue + ES;
            
            segment += _itemClaim.Field(121).StringValue;
            // Trailing empty elements are removed before the terminator, so a claim without CLM20
            // ends at its last filled element.
            segment=segment.Trim(ChES);
            segment += ST;
            _lngSegmentCounter++;
            
            _ClaimCounter++;
            return segment;
        }

        private string DN1_837()
        {
            // Each value of field 161 becomes one element. An empty field emits nothing and is not
            // counted.
            if (string.IsNullOrEmpty(_itemClaim.Field(161).StringValue))
                return "";

            _lngSegmentCounter++;
            return "DN1" + ES + _itemClaim.Field(161).StringValue.Replace(Unidata.VM, ES) + ST;
        }

        /// <summary>
        /// One DN2 per value of field 162, built from sub-values 1 and 2. Under 5010, DN206 is 'JP'
        /// after three empty elements.
        /// </summary>
        private string DN2_837()
        {
            if (string.IsNullOrEmpty(_itemClaim.Field(162).StringValue))
                return "";

            string segment = "";
            for (var i = 1; i <= _itemClaim.Field(162).count; i++)
            {
                segment = segment + "DN2" + ES +
                          (string)_itemClaim.SubValue(162, i, 1) + ES +
                          _itemClaim.SubValue(162, i, 2).StringValue;
                if (_boolIs5010)
                    segment = segment + ES + ES + ES + ES + "JP";
                segment += ST;
                _lngSegmentCounter++;
            }

            return segment;
        }

        private string CR7_837()
        {
            // Only 4010 professional claims use this. Each value of field 143 becomes an element,
            // and the segment is dropped when all are empty.
            string segment = "CR7" + ES + _itemClaim.Field(143).StringValue.Replace(Unidata.VM, ES);
            return TrimSegment(segment, 3);
        }

        private string CL1_837()
        {
            // Fields 125 to 127 become CL101 to CL103, and the segment is dropped when all are
            // empty.
            string segment = "CL1" + ES + _itemClaim.Field(125).StringValue +
                             ES + _itemClaim.Field(126).StringValue +
                             ES + _itemClaim.Field(127).StringValue;
            return TrimSegment(segment, 3);
        }

        private string CR6_837()
        {
            // Each value of field 147 becomes an element; only 4010 institutional claims call
            // this.
            string segment = "CR6" + ES + _itemClaim.Field(147).StringValue.Replace(Unidata.VM, ES);
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// The first HI holds the principal diagnosis from field 180 (default qualifier 'BK') and
        /// every non-empty entry of field 184 (default 'BF'), with dots removed. Under 5010,
        /// further HI segments follow for field 185 with 186 (default 'BP'), field 187 with 188
        /// (default 'BO'), and 'BG' codes from field 196.
        /// </summary>
        private string HI_Prof_837()
        {
            var segment = "";
            if (!string.IsNullOrEmpty(_itemClaim.Field(180).StringValue))
            {
                var code = _itemClaim.Value(180, 3).StringValue;
                if (string.IsNullOrEmpty(code)) code = "BK";

                segment = "HI" + ES + code + SS +
                                    _itemClaim.Value(180, 1).StringValue.Replace(".", "") + ES;

                for (var i = 1; i <= _itemClaim.Field(184).count; i++)
                {
                    if (string.IsNullOrEmpty(_itemClaim.SubValue(184, i, 1).StringValue))
                        continue;
                    code = _itemClaim.SubValue(184, i, 3).StringValue;
                    if (string.IsNullOrEmpty(code)) code = "BF";
                    segment = segment + code + SS +
                                        _itemClaim.SubValue(184, i, 1).StringValue.Replace(".", "") + ES;
                }

                segment = segment.Trim(ChES) + ST;
                _lngSegmentCounter++;
            }

            if (_boolIs5010)
            {
                if (!string.IsNullOrEmpty(_itemClaim.Field(185).StringValue))
                {
                    var code = _itemClaim.SubValue(185, 1, 2).StringValue;
                    if (string.IsNullOrEmpty(code)) code = "BP";
                    var localSegment = "HI" + ES + code + SS +
                                       _itemClaim.SubValue(185, 1, 1).StringValue;

                    if (!string.IsNullOrEmpty(_itemClaim.Field(186).StringValue))
                        localSegment = localSegment + SS + _itemClaim.SubValue(186, 1, 2).StringValue + SS
                                       + _itemClaim.SubValue(186, 1, 1).StringValue;

                    if (!string.IsNullOrEmpty(_itemClaim.Value(187, 1).StringValue))
                    {
                        code = _itemClaim.SubValue(187, 1, 2).StringValue;
                        if (string.IsNullOrEmpty(code)) code = "BO";
                        localSegment = localSegment + ES + code + SS + _itemClaim.SubValue(187, 1, 1).StringValue;


                        if (!string.IsNullOrEmpty(_itemClaim.Value(188, 1).StringValue))
                            localSegment = localSegment + SS + _itemClaim.SubValue(188, 1, 2).StringValue + SS +
                                           _itemClaim.SubValue(188, 1, 1).StringValue + ES;
                    }

                    localSegment = localSegment.Trim(ChES) + ST;
                    segment += localSegment;
                    _lngSegmentCounter++;
                }

                if (!string.IsNullOrEmpty(_itemClaim.Field(196).StringValue))
                {
                    var localSegment = "HI" + ES;
                    for (var i = 1; i <= _itemClaim.Field(196).count; i++)
                        localSegment = localSegment + "BG" + SS + _itemClaim.Value(196, i).StringValue + ES;
                    localSegment = localSegment.Trim(ChES) + ST;
                    segment += localSegment;
                    _lngSegmentCounter++;
                }
            }
            return segment;
        }

        /// <summary>
        /// Renders the institutional HI segments in a fixed order, from the principal diagnosis in
        /// field 180 through the 'TC' codes in field 197. Each group writes its own HI and counts
        /// it, and an empty source field writes nothing. Dots are stripped from diagnosis codes.
        /// </summary>
        private string HI_Inst_837()
        {
            var value = "";
            if (!string.IsNullOrEmpty(_itemClaim.Field(180).StringValue))
            {
                var code = _itemClaim.Value(180, 3).StringValue;
                if (string.IsNullOrEmpty(code)) code = "BK";
                var diagnosisCode = _itemClaim.Value(180, 1).StringValue.Replace(".", "");
                // A code may carry its indicator after a component separator: 'A12.3' + SS + 'Y'
                // becomes code 'A123' with indicator 'Y'. A non-empty value 2 of field 180
                // overrides the indicator.
                var index = diagnosisCode.IndexOf(SS, StringComparison.Ordinal);
                var presentOnAdmission = "";
                if (index > 0)
                {
                    presentOnAdmission = diagnosisCode.Substring(index + 1);
                    diagnosisCode = diagnosisCode.Substring(0, index);
                }

                if (!string.IsNullOrEmpty(_itemClaim.Value(180, 2).StringValue))
                    presentOnAdmission = _itemClaim.Value(180, 2).StringValue;

                value = "HI" + ES + code + SS + diagnosisCode;

                // Under 5010 the indicator follows seven more component separators, which places
                // it in component 9.
                if (_boolIs5010 && (!string.IsNullOrEmpty(presentOnAdmission)))
                    value += SS + SS + SS + SS + SS + SS + SS + presentOnAdmission;
                value += ES;


                // Under 4010, fields 181 and 182 join the first HI with qualifiers 'BJ' and 'BN'.
                // An empty 181 leaves an empty element in its place.
                if (!_boolIs5010)
                {
                    if (!string.IsNullOrEmpty(_itemClaim.Value(181, 1).StringValue))
                    {
                        diagnosisCode = _itemClaim.SubValue(181, 1, 1).StringValue;
                        index = diagnosisCode.IndexOf(ChSS);
                        if (index > 0) diagnosisCode = diagnosisCode.Substring(0, index);
                        value = value + "BJ" + SS + diagnosisCode.Replace(".", "") + ES;
                    }
                    else
                    {
                        value += ES;
                    }

                    if (!string.IsNullOrEmpty(_itemClaim.Value(182, 1).StringValue))
                    {
                        diagnosisCode = _itemClaim.SubValue(182, 1, 1).StringValue;
                        index = diagnosisCode.IndexOf(ChSS);
                        if (index > 0) diagnosisCode = diagnosisCode.Substring(0, index);
                        value = value + "BN" + SS + diagnosisCode.Replace(".", "") + ES;
                    }
                }

                value = value.Trim(ChES) + ST;
                _lngSegmentCounter++;
            }

            if (_boolIs5010)
            {
                // Under 5010 value 1 of field 181 forms its own HI with default qualifier 'BJ'.
                if (!string.IsNullOrEmpty(_itemClaim.Value(181, 1).StringValue))
                {
                    var diagnosisCode = _itemClaim.SubValue(181, 1, 1).StringValue;
                    var index = diagnosisCode.IndexOf(ChSS);
                    if (index > 0) diagnosisCode = diagnosisCode.Substring(0, index);
                    
                    var code = _itemClaim.SubValue(181, 1, 2).StringValue;
                    if (string.IsNullOrEmpty(code)) code = "BJ";

                    value = value + "HI" + ES + code + SS + diagnosisCode.Replace(".", "") + ES;
                    value = value.Trim(ChES) + ST;
                    _lngSegmentCounter++;
                }

                // Values 2 and up of field 181 share one HI, and an empty or 'ZZ' qualifier
                // becomes 'PR'.
                if (_itemClaim.Field(181).count > 1)
                {
                    var localSegment = "HI" + ES;
                    for (var i = 2; i <= _itemClaim.Field(181).count; i++)
                    {
                        var code = _itemClaim.SubValue(181, i, 2).StringValue;
                        if (string.IsNullOrEmpty(code) || code == "ZZ") code = "PR";
                        localSegment = localSegment + code + SS + _itemClaim.SubValue(181, i, 1).StringValue.Replace(".", "") + ES;
                    }

                    localSegment = localSegment.Trim(ChES) + ST;
                    value += localSegment;
                    _lngSegmentCounter++;
                }

                // Every value of field 182 goes into one HI (default 'BN'), with sub-value 2 in
                // component 9 when present.
                if (_itemClaim.Field(182).count > 0)
                {
                    var localSegment = "HI" + ES;
                    for (var i = 1; i <= _itemClaim.Field(182).count; i++)
                    {
                        var code = _itemClaim.SubValue(182, i, 3).StringValue;
                        if (string.IsNullOrEmpty(code)) code = "BN";

                        localSegment = localSegment + code + SS + _itemClaim.SubValue(182, i, 1).StringValue.Replace(".", "");

                        if (!string.IsNullOrEmpty(_itemClaim.SubValue(182, i, 2).StringValue))
                            localSegment = localSegment + SS + SS + SS + SS + SS + SS + SS +
                                    _itemClaim.SubValue(182, i, 2).StringValue;

                        localSegment += ES;
                     }

                    localSegment = localSegment.Trim(ChES) + ST;
                    value += localSegment;
                    _lngSegmentCounter++;
                }
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(183).StringValue))
            {
                value = value + "HI" + ES + "DR" + SS + _itemClaim.Field(183).StringValue + ST;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(184).StringValue))
            {
                var localSegment = "HI" + ES;
                for (var i = 1; i <= _itemClaim.Field(184).count; i++)
                {
                    var presentOnAdmission = "";
                    var diagnosisCode = _itemClaim.SubValue(184, i, 1).StringValue.Replace(".", "");
                    var index = diagnosisCode.IndexOf(SS, StringComparison.Ordinal);
                    if (index > 0)
                    {
                        presentOnAdmission = diagnosisCode.Substring(index + 1);
                        diagnosisCode = diagnosisCode.Substring(0, index);
                    }

                    if (!string.IsNullOrEmpty(_itemClaim.SubValue(184, i, 2).StringValue))
                        presentOnAdmission = _itemClaim.SubValue(184, i, 2).StringValue;
                    var code = _itemClaim.SubValue(184, i, 3).StringValue;
                    if (string.IsNullOrEmpty(code)) code = "BF";

                    // A second HI starts at the 13th code, so 15 codes give HI segments of 12 and
                    // 3.
                    if (i == 13)
                    {
                        localSegment = localSegment.Trim(ChES) + ST;
                        _lngSegmentCounter++;
                        localSegment = localSegment + "HI" + ES;
                    }

                    localSegment = localSegment + code + SS + diagnosisCode;
                    if (_boolIs5010 && !string.IsNullOrEmpty(presentOnAdmission))
                        localSegment = localSegment + SS + SS + SS + SS + SS + SS + SS + presentOnAdmission;
                    localSegment = localSegment + ES;
                }

                localSegment = localSegment.Trim(ChES) + ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(185).StringValue))
            {
                var code = _itemClaim.SubValue(185, 1, 2).StringValue;
                // The default qualifier is 'BR' under 5010 and 'BP' under 4010.
                if (string.IsNullOrEmpty(code)) code = _boolIs5010 ? "BR" : "BP";
                var localSegment = "HI" + ES + code + SS +
                                _itemClaim.SubValue(185, 1, 1).StringValue;

                if (!string.IsNullOrEmpty(_itemClaim.Field(186).StringValue))
                    localSegment = localSegment + SS + _itemClaim.SubValue(186, 1, 2).StringValue + SS
                                              + _itemClaim.SubValue(186, 1, 1).StringValue;

                localSegment += ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(187).StringValue))
            {
                var localSegment = "HI" + ES;
                for (var i = 1; i <= _itemClaim.Field(187).count; i++)
                {
                    var code = _itemClaim.SubValue(187, i, 2).StringValue;
                    if (string.IsNullOrEmpty(code)) code = "BQ";
                    // adjustment qualifier BO not included in HIPAA TR3 ASC X12 5010 837I Errata (2012037).
                    if ((code == "BO") && _boolIs5010)
                        code = "BQ";

                    // Field 187 entries split at the 13th code just like field 184.
                    if (i == 13)
                    {
                        localSegment = localSegment.Trim(ChES) + ST;
                        _lngSegmentCounter++;
                        localSegment = localSegment + "HI" + ES;
                    }
                    
                    localSegment = localSegment + code + SS + _itemClaim.SubValue(187, i, 1).StringValue;
                    if (!string.IsNullOrEmpty(_itemClaim.Value(188, i).StringValue))
                        localSegment = localSegment + SS + _itemClaim.SubValue(188, i, 2).StringValue + SS
                                                  +
                                                  _itemClaim.SubValue(188, i, 1).StringValue;
                    localSegment += ES;

                }
                localSegment = localSegment.Trim(ChES) + ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(189).StringValue))
            {
                var localSegment = "HI" + ES;
                for (var i = 1; i <= _itemClaim.Field(189).count; i++)
                {
                    localSegment = localSegment + "BI" + SS + _itemClaim.Value(189, i).StringValue;
                    // Each span is 'BI', the code, 'RD8', and the from and to dates joined by a
                    // dash.
                    localSegment = localSegment + SS + "RD8" + SS + _itemClaim.Oconv("YYYYMMDD", 190, i) + "-";
                    localSegment = localSegment + _itemClaim.Oconv("YYYYMMDD", 191, i) + ES;
                }

                localSegment = localSegment.Trim(ChES) + ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(192).StringValue))
            {
                var localSegment = "HI" + ES;
                for (var i = 1; i <= _itemClaim.Field(192).count; i++)
                {
                    localSegment = localSegment + "BH" + SS + _itemClaim.Value(192, i).StringValue;
                    localSegment = localSegment + SS + "D8" + SS + _itemClaim.Oconv("YYYYMMDD", 193, i) + ES;
                }
                localSegment = localSegment.Trim(ChES) + ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(194).StringValue))
            {
                var localSegment = "HI" + ES;
                for (var i = 1; i <= _itemClaim.Field(194).count; i++)
                {
                    localSegment = localSegment + "BE" + SS + _itemClaim.Value(194, i).StringValue + SS + SS + SS;
                    // The amount goes in component 5, after two empty components.
                    localSegment = localSegment + _itemClaim.Oconv("MR2-EDI", 195, i) + ES;
                }
                localSegment = localSegment.Trim(ChES) + ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(196).StringValue))
            {
                var localSegment = "HI" + ES;
                for (var i = 1; i <= _itemClaim.Field(196).count; i++)
                {
                    localSegment = localSegment + "BG" + SS + _itemClaim.Value(196, i).StringValue + ES;
                }
                localSegment = localSegment.Trim(ChES) + ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            if (!string.IsNullOrEmpty(_itemClaim.Field(197).StringValue))
            {
                var localSegment = "HI" + ES;
                for (var i = 1; i <= _itemClaim.Field(197).count; i++)
                {
                    localSegment = localSegment + "TC" + SS + _itemClaim.Value(197, i).StringValue + ES;
                }
                localSegment = localSegment.Trim(ChES) + ST;
                value += localSegment;
                _lngSegmentCounter++;
            }

            return value;
        }

        /// <summary>
        /// Only 5010 dental claims get an HI: the principal code from field 180 followed by the
        /// non-empty entries of field 184. TrimSegment with 5 drops it if nothing remains.
        /// </summary>
        private string HI_Dent_837()
        {
            if (!_boolIs5010)
                return "";

            var segment = "";
            if (!string.IsNullOrEmpty(_itemClaim.Field(180).StringValue))
            {
                var code = _itemClaim.Value(180, 3).StringValue;
                if (string.IsNullOrEmpty(code)) code = "BK";
                segment = "HI" + ES + code + SS +
                                    _itemClaim.Value(180, 1).StringValue.Replace(".", "") + ES;

                for (var i = 1; i <= _itemClaim.Field(184).count; i++)
                {
                    if (string.IsNullOrEmpty(_itemClaim.SubValue(184, i, 1).StringValue))
                        continue;
                    code = _itemClaim.SubValue(184, i, 3).StringValue;
                    if (string.IsNullOrEmpty(code)) code = "BF";
                    segment = segment + code + SS +
                                        _itemClaim.SubValue(184, i, 1).StringValue.Replace(".", "") + ES;
                }

                segment = TrimSegment(segment, 5);
            }

            return segment;
        }

        /// <summary>
        /// Dispatches on claim type. Any other type gets no HI.
        /// </summary>
        private string HI_837()
        {
            switch (_strClaimType)
            {
                case "P":
                    return HI_Prof_837();
                case "I":
                    return HI_Inst_837();
                case "D":
                    return HI_Dent_837();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Writes field 16's value at the current payer position and value 2. It is called from
        /// 2000A, where the position is 1.
        /// </summary>
        private string CUR_837()
        {
            if (string.IsNullOrEmpty(_itemClaim.Field(16).StringValue))
                return "";

            _lngSegmentCounter++;
            return "CUR" + ES + _itemClaim.Value(16, _intSBRcounter).StringValue + ES
                         + _itemClaim.Value(16, 2).StringValue + ST;
        }

        /// <summary>
        /// Renders PRV for the billing provider (field 17), a claim provider (field 224) or a line
        /// provider (field 349). The reference qualifier is 'ZZ' under 4010 and 'PXC' under 5010,
        /// and the 5010 billing provider form always writes 'BI' as PRV01. The drop threshold is 4
        /// for claim providers and 7 otherwise.
        /// </summary>
        private string PRV_837()
        {
            var maxLength = 7;
            string value = "";

            switch (_strLoop)
            {
                case "2000A":
                    if (string.IsNullOrEmpty(_itemClaim.Field(17).StringValue))
                        break;
                    if (!_boolIs5010)
                    {
                        value = "PRV" + ES + _itemClaim.Value(17, 1).StringValue + ES;
                        value = value + "ZZ" + ES + _itemClaim.Value(17, 3).StringValue;
                    }
                    else
                    {
                        value = "PRV" + ES + "BI" + ES + "PXC" + ES
                                        + _itemClaim.Value(17, 3).StringValue;
                    }
                    break;
                
                case "2310":
                    if (string.IsNullOrEmpty(_itemClaim.SubValue(224, _intSBRcounter, _intProvPosition).StringValue))
                        break;
                    if (!_boolIs5010)
                    {
                        value = "PRV" + ES + _itemClaim.TextValue(224, _intSBRcounter, _intProvPosition, 1).StringValue + ES + "ZZ" + ES;
                        value += _itemClaim.TextValue(224, _intSBRcounter, _intProvPosition, 3).StringValue;
                        maxLength = 4;
                    }
                    else
                    {
                        value = "PRV" + ES + _itemClaim.TextValue(224, _intSBRcounter, _intProvPosition, 1).StringValue + ES + "PXC" + ES;
                        value += _itemClaim.TextValue(224, _intSBRcounter, _intProvPosition, 3).StringValue;
                        maxLength = 4;
                    }
                    break;
                case "2420":
                    if (string.IsNullOrEmpty(_itemClaim.SubValue(349, _intLineNumber, _intProvPosition).StringValue))
                        break;
                    if (!_boolIs5010)
                    {
                        value = "PRV" + ES + _itemClaim.TextValue(349, _intLineNumber, _intProvPosition, 1).StringValue + ES + "ZZ" +
                                        ES;
                        value += _itemClaim.TextValue(349, _intLineNumber, _intProvPosition, 3).StringValue;
                    }
                    else
                    {
                        value = "PRV" + ES + _itemClaim.TextValue(349, _intLineNumber, _intProvPosition, 1).StringValue + ES +
                                        "PXC" + ES;
                        value += _itemClaim.TextValue(349, _intLineNumber, _intProvPosition, 3).StringValue;
                    }
                    break;
            }
            return TrimSegment(value, maxLength);
        }

        /// <summary>
        /// Renders SBR for payer _intSBRcounter from fields 49 to 53 and 137, normalising codes per
        /// version. In 2000B the relationship code appears only when it is '18', and
        /// post-adjudicated claims stop after SBR02 with SBR01 forced to 'N'. It also sets
        /// _boolSubscriberIsPatient for DMG_837.
        /// </summary>
        private string SBR_837()
        {
            var payerResponse = _itemClaim.Value(50, _intSBRcounter).StringValue;
            if (_postAdjClaim && _strLoop == "2000B")
                payerResponse = "N";

            // Contains is a substring test: an empty value passes unchanged, and only values not
            // found in 'PST' become 'T'.
            if (!_boolIs5010 && !"PST".Contains(payerResponse))
                payerResponse = "T";

            var relCode = _itemClaim.Value(54, _intSBRcounter).StringValue;
            _boolSubscriberIsPatient = relCode == "18";
            // The same substring test against the listed 5010 codes. Any code not found becomes
            // 'G8'.
            if (_boolIs5010 && !"01 18 19 20 21 39 40 53 G8".Contains(relCode))
                relCode = "G8";

            // Field 137 goes to SBR05. Under 5010 only listed codes survive, others becoming
            // empty; under 4010 unlisted codes become 'OT'.
            var claimType = _itemClaim.Value(137, _intSBRcounter).StringValue;
            if (_boolIs5010)
            {
                if (!"12 13 14 15 16 41 42 43 47".Contains(claimType))
                    claimType = "";
            }
            else
            {
                if (!"AP C1 CP GP HM IP LD LT MB MC MI MP OT PP SP".Contains(claimType))
                    claimType = "OT";
            }

            var segment = "SBR" + ES + payerResponse + ES;
            if ((_itemClaim.Value(54, _intSBRcounter).StringValue == "18") || (_strLoop != "2000B"))
                segment += relCode;
            if (_postAdjClaim && _strLoop == "2000B")
            {
                segment = segment.Trim(ChES) + ST;
                _lngSegmentCounter++;
                return segment;
            }

            segment = segment + ES + _itemClaim.Value(51, _intSBRcounter).StringValue + ES;
            segment = segment + _itemClaim.Value(52, _intSBRcounter).StringValue + ES;

            if (_postAdjClaim)
                segment += ES;
            else
                segment = segment + claimType + ES;

            // SBR06 from field 49 is written for 4010 dental in 2000B and for every
            // post-adjudicated SBR.
            if (!_boolIs5010 && (_strClaimType == "D") && (_strLoop == "2000B"))
                segment += _itemClaim.Value(49, _intSBRcounter).StringValue;
            else if (_postAdjClaim)
                segment += _itemClaim.Value(49, _intSBRcounter).StringValue;

            // Two empty elements follow, so field 53 lands in SBR09. Trailing empty elements are
            // trimmed.
            segment = segment + ES + ES + ES + _itemClaim.Value(53, _intSBRcounter).StringValue;
            segment=segment.Trim(ChES);
            segment += ST;
            _lngSegmentCounter++;
            return segment;
        }

        /// <summary>
        /// Subscriber demographics (fields 70 and 71) appear only when the subscriber is the
        /// patient, and patient demographics (102 and 103) in 2010CA. TrimSegment with 6 drops a
        /// DMG whose date and gender are both empty.
        /// </summary>
        private string DMG_837()
        {
            var value = "";

            switch (_strLoop)
            {
                case "2010BA":
                case "2320":
                    if (!_boolSubscriberIsPatient)
                        break;
                    value = "DMG" + ES + "D8" + ES +
                                    _itemClaim.Oconv("YYYYMMDD", 70, _intSBRcounter) + ES +
                                    _itemClaim.Value(71, _intSBRcounter).StringValue;
                    break;
                case "2010CA":
                    value = "DMG" + ES + "D8" + ES +
                                    _itemClaim.Oconv("YYYYMMDD", 102, _intSBRcounter) + ES +
                                    _itemClaim.Value(103, _intSBRcounter).StringValue;
                    break;
            }
            return TrimSegment(value, 6);
        }

        /// <summary>
        /// Under 5010, OI03 comes from field 115, OI04 is 'P' only when field 117 is 'P', and OI06
        /// comes from field 116. Under 4010, 'W' in OI03 becomes 'N', OI04 is kept only if it is B,
        /// C, M, P or S, and OI06 becomes 'I' unless it is 'Y' or 'I'.
        /// </summary>
        private string OI_837()
        {
            string segment;
            if (_boolIs5010)
            {
                segment = "OI" + ES + ES + ES +
                                    _itemClaim.Value(115, _intSBRcounter).StringValue + ES;
                if (_itemClaim.Value(117, _intSBRcounter).StringValue != "P")
                    segment = segment + ES + ES;
                else
                    segment = segment + "P" + ES + ES;
                segment = segment + _itemClaim.Value(116, _intSBRcounter).StringValue;
            }
            else
            {
                if (_itemClaim.Value(115, _intSBRcounter).StringValue == "W")
                    segment = "OI" + ES + ES + ES + "N" + ES;
                else
                    segment = "OI" + ES + ES + ES +
                                _itemClaim.Value(115, _intSBRcounter).StringValue + ES;

                var release = _itemClaim.Value(117, _intSBRcounter).StringValue;
                segment = !string.IsNullOrEmpty(release) && "B C M P S".Contains(release) 
                    ? segment + release + ES + ES
                    : segment + ES + ES;
                
                segment = (_itemClaim.Value(116, _intSBRcounter).StringValue != "Y") &&
                          (_itemClaim.Value(116, _intSBRcounter).StringValue != "I")
                              ? segment + "I"
                        : segment + _itemClaim.Value(116, _intSBRcounter).StringValue;
            }

            return TrimSegment(segment, 2);
        }

        private string MIA_837()
        {
            // Institutional claims only. The sub-values of field 146 at the payer position become
            // elements.
            if (_strClaimType != "I")
                return "";

            string segment = "MIA" + ES + _itemClaim.Value(146, _intSBRcounter).StringValue.Replace(Unidata.SVM, ES);
            return TrimSegment(segment, 3);
        }

        private string MOA_837()
        {
            // Sub-values of field 145 at the payer position become elements, and the segment is
            // dropped when all are empty.
            string segment = "MOA" + ES + _itemClaim.Value(145, _intSBRcounter).StringValue.Replace(Unidata.SVM, ES);
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// Picks address lines by _strLoop: billing provider (field 24), pay-to entries found by
        /// '87' or 'PE' in field 34 (field 41), subscriber (66), payer (83), 2010BC (269), patient
        /// (96), claim providers (222) and line providers (347). An unknown loop or a missing
        /// entity yields empty.
        /// </summary>
        private string N3_837()
        {
            int intPosition;
            var value = "";
            switch (_strLoop)
            {
                case "2010AA":
                case "2010AA2310":
                    value = "N3" + ES + _itemClaim.Value(24, 1).StringValue;
                    value = value + ES + _itemClaim.Value(24, 2).StringValue;
                    break;
                case "2010AB":
                    if (!_itemClaim.Field(34).Locate("87", out intPosition, "AL"))
                        break;
                    value = "N3" + ES + _itemClaim.SubValue(41, intPosition, 1).StringValue;
                    value = value + ES + _itemClaim.SubValue(41, intPosition, 2).StringValue;
                    break;
                case "2010AC":
                    if (!_itemClaim.Field(34).Locate("PE", out intPosition, "AL"))
                        break;
                    value = "N3" + ES + _itemClaim.SubValue(41, intPosition, 1).StringValue;
                    value = value + ES + _itemClaim.SubValue(41, intPosition, 2).StringValue;
                    break;

                case "2010BA":
                case "2330A":
                    value = "N3" + ES + _itemClaim.SubValue(66, _intSBRcounter, 1).StringValue;
                    value = value + ES + _itemClaim.SubValue(66, _intSBRcounter, 2).StringValue;
                    break;
                case "2010BB":
                case "2330B":
                    value = "N3" + ES + _itemClaim.SubValue(83, _intSBRcounter, 1).StringValue;
                    value = value + ES + _itemClaim.SubValue(83, _intSBRcounter, 2).StringValue;
                    break;
                case "2010BC":
                    value = "N3" + ES + _itemClaim.Value(269, 1).StringValue;
                    value = value + ES + _itemClaim.Value(269, 2).StringValue;
                    break;
                case "2010CA":
                    value = "N3" + ES + _itemClaim.SubValue(96, 1, 1).StringValue;
                    value = value + ES + _itemClaim.SubValue(96, 1, 2).StringValue;
                    break;
                case "2310":
                    value = "N3" + ES + _itemClaim.TextValue(222, _intSBRcounter, _intProvPosition, 1).StringValue;
                    value = value + ES + _itemClaim.TextValue(222, _intSBRcounter, _intProvPosition, 2).StringValue;
                    break;
                case "2420":
                    value = "N3" + ES + _itemClaim.SubValue(347, _intLineNumber, _intProvPosition).StringValue.Replace(Unidata.TM, ES).Trim(ChES);
                    break;
            }
            return TrimSegment(value, 2);
        }

        /// <summary>
        /// Same selection as N3_837, with dashes removed from postal codes. Under 5010, value or
        /// sub-value 3 of the postal field goes to N407, after two empty elements, when present.
        /// </summary>
        private string N4_837()
        {
            int intPosition;
            var segment = "";
            switch (_strLoop)
            {
                case "2010AA":
                case "2010AA2310":
                    segment = "N4" + ES + _itemClaim.Field(25).StringValue + ES;
                    segment = segment + _itemClaim.Field(26).StringValue + ES;
                    segment = segment + _itemClaim.Value(27, 1).StringValue.Replace("-", "") + ES;
                    segment += _itemClaim.Value(27, 2).StringValue;
                    if (_boolIs5010 && (!string.IsNullOrEmpty(_itemClaim.Value(27, 3).StringValue)))
                        segment = segment + ES + ES + ES + _itemClaim.Value(27, 3).StringValue;
                    break;
                case "2010AB":
                    if (!_itemClaim.Field(34).Locate("87", out intPosition, "AL"))
                        break;
                    segment = "N4" + ES + _itemClaim.Value(42, intPosition).StringValue + ES;
                    segment = segment + _itemClaim.Value(43, intPosition).StringValue + ES;
                    segment += _itemClaim.Value(44, intPosition).StringValue.Replace("-", "");
                    break;
                case "2010AC":
                    if (!_itemClaim.Field(34).Locate("PE", out intPosition, "AL"))
                        break;
                    segment = "N4" + ES + _itemClaim.Value(42, intPosition).StringValue + ES;
                    segment = segment + _itemClaim.Value(43, intPosition).StringValue + ES;
                    segment += _itemClaim.Value(44, intPosition).StringValue.Replace("-", "");
                    break;
                case "2010BA":
                case "2330A":
                    segment = "N4" + ES + _itemClaim.Value(67, _intSBRcounter).StringValue + ES;
                    segment = segment + _itemClaim.Value(68, _intSBRcounter).StringValue + ES;
                    segment = segment + _itemClaim.SubValue(69, _intSBRcounter, 1).StringValue.Replace("-", "") + ES;
                    segment += _itemClaim.SubValue(69, _intSBRcounter, 2).StringValue;
                    if (_boolIs5010 && (!string.IsNullOrEmpty(_itemClaim.SubValue(69, _intSBRcounter, 3).StringValue)))
                        segment = segment + ES + ES + ES + _itemClaim.SubValue(69, _intSBRcounter, 3).StringValue;
                    break;
                case "2010BB":
                case "2330B":
                    segment = "N4" + ES + _itemClaim.Value(84, _intSBRcounter).StringValue + ES;
                    segment = segment + _itemClaim.Value(85, _intSBRcounter).StringValue + ES;
                    segment += _itemClaim.Value(86, _intSBRcounter).StringValue.Replace("-", "");
                    break;
                case "2010BC":
                    segment = "N4" + ES + _itemClaim.Value(270, _intSBRcounter).StringValue + ES;
                    segment = segment + _itemClaim.Value(271, _intSBRcounter).StringValue + ES;
                    segment += _itemClaim.Value(272, _intSBRcounter).StringValue.Replace("-", "");
                    break;
                case "2010CA":
                    segment = "N4" + ES + _itemClaim.Value(97, _intSBRcounter).StringValue + ES;
                    segment = segment + _itemClaim.Value(98, _intSBRcounter).StringValue + ES;
                    segment = segment + _itemClaim.SubValue(99, _intSBRcounter, 1).StringValue.Replace("-", "") + ES;
                    segment += _itemClaim.SubValue(99, _intSBRcounter, 2).StringValue;
                    if (_boolIs5010 && (!string.IsNullOrEmpty(_itemClaim.SubValue(99, _intSBRcounter, 3).StringValue)))
                        segment = segment + ES + ES + ES + _itemClaim.SubValue(99, _intSBRcounter, 3).StringValue;
                    break;
                case "2310":
                    segment = "N4" + ES + _itemClaim.TextValue(223, _intSBRcounter, _intProvPosition, 1).StringValue + ES;
                    segment = segment + _itemClaim.TextValue(223, _intSBRcounter, _intProvPosition, 2).StringValue + ES;
                    segment += _itemClaim.TextValue(223, _intSBRcounter, _intProvPosition, 3).StringValue.Replace("-", "");
                    break;
                case "2420":
                    segment = "N4" + ES + _itemClaim.SubValue(348, _intLineNumber, _intProvPosition).StringValue.Replace(Unidata.TM, ES).Trim(ChES);
                    break;
            }
            return TrimSegment(segment, 2);
        }

        /// <summary>
        /// Renders contact segments by _strLoop. Most cases end in TrimSegment with 7, so a bare
        /// 'PER*IC' is dropped; 2330B returns its segments directly after counting each.
        /// </summary>
        private string PER_837()
        {
            int count;
            string segment = "";

            switch (_strLoop)
            {
                case "1000A":
                    // Submitter contact from the company setup. Email is added only when fewer
                    // than three of phone, extension and fax are set: phone plus fax counts 2, so
                    // email follows.
                    count = 0;
                    segment = "PER" + ES + "IC" + ES + _itemCompany.Contact;
                    if (!string.IsNullOrEmpty(_itemCompany.Tel))
                    {
                        segment = segment + ES + "TE" + ES + _itemCompany.Tel;
                        count++;
                    }
                    if (!string.IsNullOrEmpty(_itemCompany.Ext))
                    {
                        segment = segment + ES + "EX" + ES + _itemCompany.Ext;
                        count++;
                    }
                    if (!string.IsNullOrEmpty(_itemCompany.Fax))
                    {
                        segment = segment + ES + "FX" + ES + _itemCompany.Fax;
                        count++;
                    }
                    if ((count < 3) && (!string.IsNullOrEmpty(_itemCompany.Email)))
                        segment = segment + ES + "EM" + ES + _itemCompany.Email;

                    break;
                case "2010AA":
                    // Field 30 is the contact name, and each value pair of fields 31 and 32 adds a
                    // qualifier and number.
                    segment = "PER" + ES + "IC" + ES + _itemClaim.Field(30).StringValue + ES;
                    int i;
                    for (i = 1; i <= _itemClaim.Field(31).count; i++)
                    {
                        // At the fourth pair the text starts a second 'PER*IC' segment and counts
                        // it; pairs after the sixth are dropped.
                        if (i == 4)
                        {
                            segment = segment + "~PER" + ES + "IC" + ES + ES;
                            _lngSegmentCounter++;
                        }
                        if (i == 7)
                            break;
                        segment = segment + _itemClaim.Value(31, i).StringValue + ES +
                                          _itemClaim.Value(32, i).StringValue + ES;
                    }
                    break;
                case "2010BA":
                    segment = "PER" + ES + "IC" + ES + _itemClaim.Field(59).StringValue.Replace(Unidata.VM, ES);
                    break;
                case "2010CA":
                    segment = "PER" + ES + "IC" + ES + _itemClaim.Field(104).StringValue.Replace(Unidata.VM, ES);
                    break;
                case "2310":
                    segment = "PER" + ES + "IC" + ES + ES +
                                (string)_itemClaim.TextValue(225, _intSBRcounter, _intProvPosition, 1) + ES +
                                (string)_itemClaim.TextValue(226, _intSBRcounter, _intProvPosition, 1) + ES +
                                (string)_itemClaim.TextValue(225, _intSBRcounter, _intProvPosition, 2) + ES +
                                (string)_itemClaim.TextValue(226, _intSBRcounter, _intProvPosition, 2);
                    break;
                case "2330B":
                    {
                        int i2 = 1;
                        while (i2 <= _itemClaim.Value(79, _intSBRcounter).count)
                        {
                            segment = segment + "PER" + ES +
                                            _itemClaim.SubValue(79, _intSBRcounter, i2).StringValue.Replace(Unidata.TM, ES) + ST;
                            _lngSegmentCounter++;
                            i2++;
                        }
                        return segment;
                    }
                case "2420":
                    segment = "PER" + ES + _itemClaim.SubValue(350, _intLineNumber, _intProvPosition).StringValue.Replace(Unidata.TM, ES).Trim(ChES);
                    break;
            }
            return TrimSegment(segment, 7);
        }

        /// <summary>
        /// Renders NM1 for the entity selected by _strLoop. Most cases end in TrimSegment with 8,
        /// so a segment of 8 characters or fewer after trimming is dropped; 2010AA uses 3, and 2310
        /// and 2330 use 7. The 5010 2010AB case returns a fixed short segment and counts it
        /// directly. An unknown loop returns empty without counting.
        /// </summary>
        private string NM1_837()
        {
            int intPosition;
            string value = "";
            switch (_strLoop)
            {
                case "1000A":
                    value = "NM1" + ES + "41" + ES + "2" + ES +
                                        _itemCompany.Name + MES(5) +
                                        "46" + ES + _itemCompany.EDINO.Replace("-", "");
                    break;
                case "1000B":
                    value = NM1_Receiver("40");
                    break;
                case "2010AA":
                case "2010AA2310":
                    // '2010AA2310' renders the billing provider with entity code '77' instead of
                    // '85'.
                    var codeQual = _strLoop == "2010AA" ? "85" : "77";

                    value = "NM1" + ES + codeQual + ES;
                    // Entity type 1 when field 19 has a value, else 2.
                    if (string.IsNullOrEmpty(_itemClaim.Field(19).StringValue))
                        value = value + "2" + ES;
                    else
                        value = value + "1" + ES;

                    value = value + _itemClaim.Field(18).StringValue + ES;
                    value = value + _itemClaim.Field(19).StringValue + ES;
                    value = value + _itemClaim.Field(20).StringValue + ES + ES;
                    value = value + _itemClaim.Field(21).StringValue + ES;

                    // Under 4010, NM108 and NM109 always follow. Under 5010 they follow only when
                    // the qualifier is 'XX'.
                    if (!_boolIs5010)
                    {
                        value = value + _itemClaim.Field(22).StringValue + ES;
                        value += _itemClaim.Field(23).StringValue.Replace("-", "");
                    }
                    else if (_itemClaim.Field(22).StringValue == "XX")
                    {
                        value = value + _itemClaim.Field(22).StringValue + ES;
                        value += _itemClaim.Field(23).StringValue.Replace("-", "");
                    }
                    return TrimSegment(value, 3);

                case "2010AB":
                    value = "NM1" + ES + "87" + ES;
                    // '87' in field 34 locates the pay-to entry. Without it the text stays
                    // 'NM1*87*', which TrimSegment drops, and Loop_2000A then skips the rest of
                    // 2010AB.
                    if (_itemClaim.Field(34).Locate("87", out intPosition, "AL"))
                    {
                        if (!_boolIs5010)
                        {
                            if (!string.IsNullOrEmpty(_itemClaim.Value(36, intPosition).StringValue))
                                value = value + "1" + ES;
                            else
                                value = string.IsNullOrEmpty(_itemClaim.Value(19, intPosition).StringValue)
                                            ? value + "2" + ES
                                            : value + "1" + ES;
                            value = value + _itemClaim.Value(35, intPosition).StringValue + ES;
                            value = value + _itemClaim.Value(36, intPosition).StringValue + ES;
                            value = value + _itemClaim.Value(37, intPosition).StringValue + ES + ES;
                            value = value + _itemClaim.Value(38, intPosition).StringValue + ES;
                            value = value + _itemClaim.Value(39, intPosition).StringValue + ES;
                            value += _itemClaim.Value(40, intPosition).StringValue.Replace("-", "");
                        }
                        else
                        {
                            // Under 5010 only NM101 and NM102 are written: the stored entity type,
                            // or 1 when field 19 is set, else 2.
                            if (!string.IsNullOrEmpty(_itemClaim.Value(33, intPosition).StringValue))
                                value = value + _itemClaim.Value(33, intPosition).StringValue + ST;
                            else if (!string.IsNullOrEmpty(_itemClaim.Field(19).StringValue))
                                value = value + "1" + ST;
                            else
                                value = value + "2" + ST;
                            _lngSegmentCounter++;
                            return value;
                        }
                    }

                    break;
                case "2010AC":
                    if (_itemClaim.Field(34).Locate("PE", out intPosition, "AL"))
                    {
                        value = "NM1" + ES + "PE" + ES + "2" + ES;
                        value = value + _itemClaim.Value(35, intPosition).StringValue + ES + ES + ES + ES + ES;
                        // When the plan's own ID qualifier is neither 'PI' nor 'XV', an 'XV' and
                        // then a 'PI' ID from its reference list is used first.
                        if ((_itemClaim.Value(39, intPosition).StringValue != "PI") && _itemClaim.Value(39, intPosition).StringValue != "XV")
                        {
                            if (_itemClaim.Value(45, intPosition).Locate("XV", out int localPosition, "AL"))
                            {
                                value = value + "XV" + ES;
                                value += _itemClaim.SubValue(46, intPosition, localPosition).StringValue.Replace("-", "");
                            }
                            else if (_itemClaim.Value(45, intPosition).Locate("PI", out localPosition, "AL"))
                            {
                                value = value + "PI" + ES;
                                value += _itemClaim.SubValue(46, intPosition, localPosition).StringValue.Replace("-", "");
                            }
                            else
                            {
                                value = value + _itemClaim.Value(39, intPosition).StringValue + ES;
                                value += _itemClaim.Value(40, intPosition).StringValue.Replace("-", "");
                            }
                        }
                        else
                        {
                            value = value + _itemClaim.Value(39, intPosition).StringValue + ES;
                            value += _itemClaim.Value(40, intPosition).StringValue.Replace("-", "");
                        }
                    }
                    break;
                case "2330A":
                case "2010BA":
                    // Entity type 1 when a first name (field 61) is present, else 2. Fields 60 to
                    // 65 fill the name and ID.
                    value = !string.IsNullOrEmpty(_itemClaim.Value(61, _intSBRcounter).StringValue) 
                        ? "NM1" + ES + "IL" + ES + "1" + ES 
                        : "NM1" + ES + "IL" + ES + "2" + ES;
                    value = value + _itemClaim.Value(60, _intSBRcounter).StringValue + ES;
                    value = value + _itemClaim.Value(61, _intSBRcounter).StringValue + ES;
                    value = value + _itemClaim.Value(62, _intSBRcounter).StringValue +
                                                  ES + ES;
                    value = value + _itemClaim.Value(63, _intSBRcounter).StringValue + ES;
                    value = value + _itemClaim.Value(64, _intSBRcounter).StringValue + ES;
                    value += _itemClaim.Value(65, _intSBRcounter).StringValue;
                    break;
                // For post-adjudicated claims the 2010BB slot holds the receiver under qualifier
                // 'ZD'.
                case "2010BB" when _postAdjClaim:
                    value = NM1_Receiver("ZD");
                    break;
                case "2010BB":
                case "2330B":
                    value = "NM1" + ES + "PR" + ES + "2" + ES;
                    value = value + _itemClaim.SubValue(80, _intSBRcounter, 1).StringValue + ES + ES + ES + ES + ES;
                    value = value + _itemClaim.Value(81, _intSBRcounter).StringValue + ES;
                    // A fixed ID is written when field 82 is empty.
                    if (string.IsNullOrEmpty(_itemClaim.Value(82, _intSBRcounter).StringValue))
                        value += "99999";
                    else
                        value += _itemClaim.Value(82, _intSBRcounter).StringValue;
                    break;
                case "2010BC":
                    if (string.IsNullOrEmpty(_itemClaim.SubValue(265, _intSBRcounter, 1).StringValue))
                        value = "NM1" + ES + "QD" + ES + "2" + ES;
                    else
                        value = "NM1" + ES + "QD" + ES + "1" + ES;
                    value = value + _itemClaim.Value(266, _intSBRcounter).StringValue + ES;
                    value = value + _itemClaim.SubValue(265, _intSBRcounter, 1).StringValue + ES;
                    value = value + _itemClaim.SubValue(265, _intSBRcounter, 2).StringValue + ES + ES;
                    value = value + _itemClaim.SubValue(265, _intSBRcounter, 3).StringValue + ES;
                    value = value + _itemClaim.Value(267, _intSBRcounter).StringValue + ES;
                    value += _itemClaim.Value(268, _intSBRcounter).StringValue;
                    break;
                case "2010BD":
                    // Rendered only when field 74 has a value: entity type 1 when value 2 is
                    // present, 'MI' as the qualifier and field 75 as the ID.
                    if (!string.IsNullOrEmpty(_itemClaim.Field(74).StringValue))
                    {
                        value = "NM1" + ES + "AO" + ES;
                        if (!string.IsNullOrEmpty(_itemClaim.Value(74, 2).StringValue))
                            value = value + "1" + ES;
                        else
                            value = value + "2" + ES;
                        value = value + _itemClaim.Value(74, 1).StringValue + ES;
                        value = value + _itemClaim.Value(74, 2).StringValue + ES;
                        value = value + _itemClaim.Value(74, 3).StringValue + ES + ES + ES + ES;
                        value = value + "MI" + ES;
                        value += _itemClaim.Field(75).StringValue;
                    }
                    break;
                case "2330C":
                case "2010CA":
                    value = "NM1" + ES + "QC" + ES + "1" + ES;
                    value = value + _itemClaim.Value(90, _intSBRcounter).StringValue + ES;
                    value = value + _itemClaim.Value(91, _intSBRcounter).StringValue + ES;
                    value = value + _itemClaim.Value(92, _intSBRcounter).StringValue +
                                                  ES + ES;
                    value = value + _itemClaim.Value(93, _intSBRcounter).StringValue + ES;
                    // A registry switch adds the patient's ID qualifier and ID from fields 94 and
                    // 95.
                    if (_regeEdi_Exchange.BooleanValue("AllowPatientIDAndQualifier"))
                    {
                        value = value + _itemClaim.Value(94, _intSBRcounter).StringValue + ES;
                        value += _itemClaim.Value(95, _intSBRcounter).StringValue;
                    }
                    return TrimSegment(value, 8);

                case "2310":
                    value = "NM1" + ES + _itemClaim.SubValue(220, _intSBRcounter, _intProvPosition).StringValue + ES;
                    // Entity type comes from the stored value, otherwise 1 when a first name is
                    // present, else 2. NM106 is always left empty.
                    if (string.IsNullOrEmpty((string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 1)))
                    {
                        value = string.IsNullOrEmpty((string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 3))
                            ? value + "2" + ES
                            : value + "1" + ES;
                    }
                    else
                    {
                        value = value + (string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 1) + ES;
                    }

                    value = value + (string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 2) + ES;
                    value = value + (string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 3) + ES;
                    value = value + (string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 4) + ES + ES;
                    value = value + (string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 6) + ES;
                    value = value + (string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 7) + ES;
                    value += (string)_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 8);
                    return TrimSegment(value, 7);

                case "2330":
                    // Loop 2330 writes only the entity code and entity type.
                    value = "NM1" + ES + _itemClaim.SubValue(220, _intSBRcounter, _intProvPosition).StringValue + ES;

                    if (string.IsNullOrEmpty(_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 1).StringValue))
                    {
                        if (string.IsNullOrEmpty(_itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 3).StringValue))
                        {
                            value += "2";
                        }
                        else
                        {
                            value += "1";
                        }
                    }
                    else
                    {
                        value += _itemClaim.TextValue(221, _intSBRcounter, _intProvPosition, 1).StringValue;
                    }

                    return TrimSegment(value, 7);

                case "2420":
                    // Line providers store their NM1 elements as text marks in field 346, which
                    // become element separators.
                    value = "NM1" + ES +
                        _itemClaim.SubValue(346, _intLineNumber, _intProvPosition).StringValue.Replace(Unidata.TM, ES)
                            .Trim(ChES);
                    break;

                default:
                    return "";
            }
            return TrimSegment(value, 8);
        }

        /// <summary>
        /// The receiver name comes from ReceiverName or the partner. For loop 1000B, NM108 '46'
        /// follows with the partner's EDI number or TradingPartnerID. It is neither trimmed nor
        /// counted here; the caller's TrimSegment counts it.
        /// </summary>
        private string NM1_Receiver(string qual)
        {
            var value = "NM1" + ES + qual + ES + "2" + ES;
            if (_itemTradingPartner == null)
            {
                value += ReceiverName;
                if (_strLoop == "1000B")
                    value = value + ES + ES + ES + ES + ES + "46" + ES + TradingPartnerID.Trim();
            }
            else
            {
                value += _itemTradingPartner.Name;

                if (_strLoop == "1000B")
                {
                    value = value + ES + ES + ES + ES + ES + "46" + ES;

                    if (!string.IsNullOrEmpty(_itemTradingPartner.EdiIdentification.EDINo))
                        value += _itemTradingPartner.EdiIdentification.EDINo;
                    else
                        value += TradingPartnerID.Trim();
                }
            }
            return value;
        }

        /// <summary>
        /// LX01 is the line number stored in field 290. The LIN counter is cleared for the new
        /// line.
        /// </summary>
        private string LX_837()
        {
            _lngSegmentCounter++;
            _intLIN_Counter = 0;
            return "LX" + ES + _itemClaim.Value(290, _intLineNumber).StringValue + ST;
        }

        /// <summary>
        /// SV101 is the procedure composite (field 298), then the amount (299), unit (300),
        /// quantity (301) and place (296). SV107 is the pointer composite (295) and SV111 and SV112
        /// come from fields 293 and 292, followed by MES(3) and field 291.
        /// </summary>
        private string SV1_837()
        {
            string segment = "SV1" + ES + _itemClaim.Value(298, _intLineNumber).StringValue
                             .Replace(Unidata.SVM, SS).Trim(ChSS) + ES;
            segment = segment + _itemClaim.Oconv("MR2-EDI", 299, _intLineNumber) + ES;
            segment = segment + _itemClaim.Value(300, _intLineNumber).StringValue + ES;
            segment = segment + _itemClaim.Oconv("N-EDI", 301, _intLineNumber) + ES;
            segment = segment + _itemClaim.Value(296, _intLineNumber).StringValue + ES + ES;
            segment = segment + _itemClaim.Value(295, _intLineNumber).StringValue
                            .Replace(Unidata.SVM, SS).Trim(ChSS) + ES + ES;
            // SV109 is written only when field 294 is 'Y'.
            if (_itemClaim.Value(294, _intLineNumber).StringValue == "Y")
                segment = segment + _itemClaim.Value(294, _intLineNumber).StringValue + ES + ES;
            else
                segment = segment + ES + ES;
            segment = segment + _itemClaim.Value(293, _intLineNumber).StringValue + ES;
            segment = segment + _itemClaim.Value(292, _intLineNumber).StringValue + MES(3);
            segment += _itemClaim.Value(291, _intLineNumber).StringValue;
            return TrimSegment(segment, 3);
        }

        private string SV5_837()
        {
            // SV501 is a composite from sub-value 1. Sub-value 3 is converted with N-EDI and
            // sub-values 4 and 5 with MR2-EDI.
            var segment = "SV5" + ES + _itemClaim.SubValue(355, _intLineNumber, 1).StringValue.Replace(Unidata.TM, SS) +
                          ES;

            segment = segment + _itemClaim.SubValue(355, _intLineNumber, 2).StringValue + ES;
            segment = segment + _itemClaim.Oconv("N-EDI", 355, _intLineNumber, 3) + ES;
            segment = segment + _itemClaim.Oconv("MR2-EDI", 355, _intLineNumber, 4) + ES;
            segment = segment + _itemClaim.Oconv("MR2-EDI", 355, _intLineNumber, 5) + ES;
            segment += _itemClaim.SubValue(355, _intLineNumber, 6).StringValue;
            return TrimSegment(segment, 3);
        }

        private string SV2_837()
        {
            // SV201 is the revenue code from field 297.
            var segment = "SV2" + ES + _itemClaim.Value(297, _intLineNumber).StringValue + ES;

            // The procedure composite is written only when sub-value 2 of field 298 has a value;
            // otherwise SV202 is empty.
            segment = string.IsNullOrEmpty(_itemClaim.SubValue(298, _intLineNumber, 2).StringValue)
                ? segment + ES
                : segment + _itemClaim.Value(298, _intLineNumber).StringValue.Replace(Unidata.SVM, SS) + ES;

            segment = segment + _itemClaim.Oconv("MR2-EDI", 299, _intLineNumber) + ES;
            segment = segment + _itemClaim.Value(300, _intLineNumber).StringValue + ES;
            segment = segment + _itemClaim.Oconv("N-EDI", 301, _intLineNumber) + ES;

            // SV206 comes from field 302 under 4010 only.
            segment = _boolIs5010
                ? segment + ES
                : segment + _itemClaim.Oconv("MR2-EDI", 302, _intLineNumber) + ES;
            segment += _itemClaim.Oconv("MR2-EDI", 303, _intLineNumber);
            return TrimSegment(segment, 3);
        }

        private string SV3_837()
        {
            var segment = "SV3" + ES + _itemClaim.Value(298, _intLineNumber).StringValue.Replace(Unidata.SVM, SS) + ES;
            segment = segment + _itemClaim.Oconv("MR2-EDI", 299, _intLineNumber) + ES;
            segment = segment + _itemClaim.Value(296, _intLineNumber).StringValue + ES;
            segment = segment + _itemClaim.Value(292, _intLineNumber).StringValue.Replace(Unidata.SVM, SS) + ES;
            segment = segment + _itemClaim.Value(294, _intLineNumber).StringValue + ES;
            segment += _itemClaim.Oconv("N-EDI", 301, _intLineNumber);
            // Under 5010 the pointer composite from field 295 follows after four empty elements.
            if (_boolIs5010 && (!string.IsNullOrEmpty(_itemClaim.Value(295, _intLineNumber).StringValue)))
            {
                segment = segment + ES + ES + ES + ES + ES + _itemClaim.Value(295, _intLineNumber).StringValue.Replace(Unidata.SVM, SS);
            }
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// One TOO per sub-value of field 293 on the line. Text marks become element separators,
        /// sub-text marks component separators, and empty entries are skipped.
        /// </summary>
        private string TOO_837()
        {
            if (string.IsNullOrEmpty(_itemClaim.Value(293, _intLineNumber).StringValue))
                return "";

            var result = "";
            for (var i = 1; i <= _itemClaim.Value(293, _intLineNumber).count; i++)
            {
                var value = _itemClaim.SubValue(293, _intLineNumber, i).StringValue.Replace(Unidata.TM, ES);
                value = value.Replace(Unidata.STM, SS).Trim(ChES);
                if (string.IsNullOrEmpty(value))
                    continue;
                result = result + "TOO" + ES + value + ST;
                _lngSegmentCounter++;
            }
            return result;
        }

        /// <summary>
        /// When PWK02 is 'AA', PWK05 and PWK06 are cleared before rendering, in the caller's array.
        /// Element 0 becomes PWK01.
        /// </summary>
        private string SinglePWK(string[] pwkElems)
        {
            int nMember = pwkElems.Length;
            if (nMember < 1)
                return "";

            if (nMember > 2)
            {
                if(pwkElems[1] == "AA")
                {
                    if (nMember >= 5)
                        pwkElems[4] = "";
                    if (nMember >= 6)
                        pwkElems[5] = "";
                }
            }
            string segment = "PWK";
            foreach (string pwkElem in pwkElems)
            {
                segment = segment + ES + pwkElem;
            }
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// Claim level reads one PWK per value of field 128 split on sub-value marks; line level
        /// reads field 305 split on text marks.
        /// </summary>
        private string PWK_837()
        {
            var result = "";
            if (_strLoop.Substring(0, 2) == "23")
            {
                for (int i = 1; i <= _itemClaim.Field(128).count; i++)
                {
                    result += SinglePWK(_itemClaim.Value(128, i).StringValue.Split(Unidata.SVM.ToCharArray()));
                }
            }
            else if (_strLoop.Substring(0, 2) == "24")
            {
                for (int i = 1; i <= _itemClaim.Value(305, _intLineNumber).count; i++)
                {
                    result += SinglePWK(_itemClaim.SubValue(305, _intLineNumber, i).StringValue.Split(Unidata.TM.ToCharArray()));
                }
            }
            return result;
        }

        /// <summary>
        /// Under 5010, CR103 is cleared in the record itself before rendering, at claim level
        /// (field 139) or line level (field 335).
        /// </summary>
        private string CR1_837()
        {
            var segment = "";
            if (_strLoop.Substring(0, 2) == "23")
            {
                if (_boolIs5010)
                    _itemClaim.Value(139, 3).StringValue = "";
                segment = "CR1" + ES + _itemClaim.Field(139).StringValue.Replace(Unidata.VM, ES);
            }
            else if (_strLoop.Substring(0, 2) == "24")
            {
                if (_boolIs5010)
                    _itemClaim.SubValue(335, _intLineNumber, 3).StringValue = "";
                segment = "CR1" + ES + _itemClaim.Value(335, _intLineNumber).StringValue.Replace(Unidata.SVM, ES);
            }
            return TrimSegment(segment, 3);
        }

        private string CR2_837()
        {
            var segment = "";
            if (_strLoop.Substring(0, 2) == "23")
            {
                segment = "CR2" + ES + _itemClaim.Field(140).StringValue.Replace(Unidata.VM, ES);
            }
            else if (_strLoop.Substring(0, 2) == "24")
            {
                segment = "CR2" + ES + _itemClaim.Value(336, _intLineNumber).StringValue.Replace(Unidata.SVM, ES);
            }
            return TrimSegment(segment, 3);
        }

        private string CR3_837()
        {
            string segment = "CR3" + ES + _itemClaim.Value(337, _intLineNumber).StringValue.Replace(Unidata.SVM, ES);
            return TrimSegment(segment, 3);
        }

        private string CR5_837()
        {
            string segment = "CR5" + ES + _itemClaim.Value(338, _intLineNumber).StringValue.Replace(Unidata.SVM, ES);
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// At claim level one CRC per value of field 141, except for 5010 institutional claims,
        /// which get only the value Locate finds for 'ZZ'. At line level one CRC per sub-value of
        /// field 339.
        /// </summary>
        private string CRC_837()
        {
            var segment = "";
            if (_strLoop.Substring(0, 2) == "23")
            {
                if ((!_boolIs5010) || (_strClaimType != "I"))
                {
                    for (var i = 1; i <= _itemClaim.Field(141).count; i++)
                    {
                        segment = segment + "CRC" + ES + _itemClaim.Value(141, i).StringValue.Replace(Unidata.SVM, ES);
                        segment += ST;
                        _lngSegmentCounter++;
                    }
                }
                else
                {
                    if (_itemClaim.Field(141).Locate("ZZ", out int position, "AL"))
                    {
                        segment = segment + "CRC" + ES + _itemClaim.Value(141, position).StringValue.Replace(Unidata.SVM, ES);
                        segment += ST;
                        _lngSegmentCounter++;
                    }
                }
            }
            else if (_strLoop.Substring(0, 2) == "24")
            {
                for (int i = 1; i <= _itemClaim.Value(339, _intLineNumber).count; i++)
                {
                    segment = segment + "CRC" + ES +
                                    _itemClaim.SubValue(339, _intLineNumber, i).StringValue.Replace(Unidata.TM, ES);
                    segment += ST;
                    _lngSegmentCounter++;
                }
            }
            return segment;
        }

        /// <summary>
        /// Claim level (4010 institutional only) writes QTY for fields 200 to 203 with qualifiers
        /// CA, CD, LA and NA and unit 'DA'. Line level writes one QTY per sub-value of field 344,
        /// only for 5010 professional or 4010 dental.
        /// </summary>
        private string QTY_837()
        {
            if (_strLoop == "2300")
            {
                var result = "";
                if (!string.IsNullOrEmpty(_itemClaim.Field(200).StringValue))
                {
                    result = "QTY" + ES + "CA" + ES + _itemClaim.Field(200).StringValue + ES + "DA" + ST;
                    _lngSegmentCounter++;
                }

                if (!string.IsNullOrEmpty(_itemClaim.Field(201).StringValue))
                {
                    result = result + "QTY" + ES + "CD" + ES + _itemClaim.Field(201).StringValue + ES + "DA" + ST;
                    _lngSegmentCounter++;
                }

                if (!string.IsNullOrEmpty(_itemClaim.Field(202).StringValue))
                {
                    result = result + "QTY" + ES + "LA" + ES + _itemClaim.Field(202).StringValue + ES + "DA" + ST;
                    _lngSegmentCounter++;
                }

                if (!string.IsNullOrEmpty(_itemClaim.Field(203).StringValue))
                {
                    result = result + "QTY" + ES + "NA" + ES + _itemClaim.Field(203).StringValue + ES + "DA" + ST;
                    _lngSegmentCounter++;
                }
                return result;
            }
            if (_strLoop == "2400")
            {
                var result = "";
                if ((_boolIs5010 && (_strClaimType == "P")) || (!_boolIs5010 && (_strClaimType == "D")))
                {
                    for (int i = 1; i <= _itemClaim.Value(344, _intLineNumber).count; i++)
                    {
                        result = result + "QTY" + ES + _itemClaim.SubValue(344, _intLineNumber, i).StringValue.Replace(Unidata.TM, ES) + ST;
                        _lngSegmentCounter++;
                    }
                    return result;
                }
            }
            return "";
        }

        /// <summary>
        /// One MEA per sub-value of field 343 on the line.
        /// </summary>
        private string MEA_837()
        {
            var value = "";
            for (var i = 1; i <= _itemClaim.Value(343, _intLineNumber).count; i++)
            {
                value = value + "MEA" + ES + _itemClaim.SubValue(343, _intLineNumber, i).StringValue.Replace(Unidata.TM, ES) + ST;
                _lngSegmentCounter++;
            }
            return value;
        }

        /// <summary>
        /// Six CN1 elements from field 138 or line field 340. Elements 2, 3 and 5 go through the
        /// N-EDI conversion and the rest stay raw. Line level applies to professional claims and to
        /// 5010 dental.
        /// </summary>
        private string CN1_837()
        {
            var segment = "";
            if (_strLoop.Substring(0, 2) == "23")
            {
                segment = "CN1";
                for (var i = 1; i <= 6; i++)
                {
                    string value = _itemClaim.Oconv("N-EDI", 138, i);
                    if ((i != 2) && (i != 3) && (i != 5))
                        value = _itemClaim.Value(138, i).StringValue;
                    segment = segment + ES + value;
                }
            }
            else if (_strLoop.Substring(0, 2) == "24")
            {
                if ((_strClaimType == "P") || (_boolIs5010 && (_strClaimType != "I")))
                {
                    segment = "CN1";
                    for (var i = 1; i <= 6; i++)
                    {
                        string value = _itemClaim.Oconv("N-EDI", 340, _intLineNumber, i);
                        if ((i != 2) && (i != 3) && (i != 5))
                            value = _itemClaim.SubValue(340, _intLineNumber, i).StringValue;
                        segment = segment + ES + value;
                    }
                }
            }
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// Claim level writes one K3 per value of field 160, skipping under 5010 those that begin
        /// with 'POA'. Line level writes one per sub-value of field 333.
        /// </summary>
        private string K3_837()
        {
            var value = "";
            if (_strLoop == "2300")
            {
                for (int i = 1; i <= _itemClaim.Field(160).count; i++)
                {
                    if ((_itemClaim.Value(160, i).StringValue.Length >= 3)
                        && (_itemClaim.Value(160, i).StringValue.Substring(0, 3) == "POA")
                        && _boolIs5010)
                        continue;
                    value = value + "K3" + ES + _itemClaim.Value(160, i).StringValue.Trim() + ST;
                    _lngSegmentCounter++;
                }
                return value;
            }
            for (var i = 1; i <= _itemClaim.Value(333, _intLineNumber).count; i++)
            {
                value = value + "K3" + ES + _itemClaim.SubValue(333, _intLineNumber, i).StringValue.Trim() + ST;
                _lngSegmentCounter++;
            }
            return value;
        }

        /// <summary>
        /// Claim level writes one NTE per value of field 136. Line level uses field 345 and writes
        /// nothing for 5010 dental.
        /// </summary>
        private string NTE_837()
        {
            var result = "";
            if (_strLoop == "2300")
            {
                for (var i = 1; i <= _itemClaim.Field(136).count; i++)
                {
                    var value = "NTE" + ES + _itemClaim.SubValue(136, i, 1).StringValue +
                                      ES + _itemClaim.SubValue(136, i, 2).StringValue;
                    result += TrimSegment(value, 3);
                }
            }
            else
            {
                if (_boolIs5010 && (_strClaimType == "D"))
                    return "";
                for (var i = 1; i <= _itemClaim.Value(345, _intLineNumber).count; i++)
                {
                    var value = "NTE" + ES + _itemClaim.SubValue(345, _intLineNumber, i).StringValue.Replace(Unidata.TM, ES);
                    result += TrimSegment(value, 3);
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the line provider with entity code 'QB'; the last match wins. It prefers the
        /// second part of its field 351 text split on Convert.ToChar(250), else text value 9 of
        /// field 346. The amount comes from field 327.
        /// </summary>
        private string PS1_837()
        {
            var value = string.Empty;
            var value2 = string.Empty;
            for (var i = 1; i <= _itemClaim.Value(346, _intLineNumber).count; i++)
            {
                if (_itemClaim.TextValue(346, _intLineNumber, i, 1).StringValue != "QB") continue;
                
                value2 = _itemClaim.TextValue(346, _intLineNumber, i, 9).StringValue;
                value = Unidata.Field(_itemClaim.TextValue(351, _intLineNumber, i, 1).StringValue, Convert.ToChar(250).ToString(), 2);
            }
            var segment = "PS1" + ES  + (string.IsNullOrEmpty(value) ? value2 : value) + ES;
            segment += (string) _itemClaim.Value(327, _intLineNumber);
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// One HSD per value of field 144 at claim level, or per sub-value of field 341 at line
        /// level.
        /// </summary>
        private string HSD_837()
        {
            var segment = "";
            if (_strLoop.Substring(0, 2) == "23")
            {
                for (var i = 1; i <= _itemClaim.Field(144).count; i++)
                {
                    segment = segment + "HSD" + ES + _itemClaim.Value(144, i).StringValue.Replace(Unidata.SVM, ES);
                    segment += ST;
                    _lngSegmentCounter++;
                }
            }
            else if (_strLoop.Substring(0, 2) == "24")
            {
                for (int i = 1; i <= _itemClaim.Value(341, _intLineNumber).count; i++)
                {
                    segment = segment + "HSD" + ES + _itemClaim.SubValue(341, _intLineNumber, i).StringValue.Replace(Unidata.TM, ES);
                    segment += ST;
                    _lngSegmentCounter++;
                }
            }
            return segment;
        }

        /// <summary>
        /// Fifteen elements from field 142, or from line field 342. Elements 2, 3, 7 and 12 go
        /// through the N-EDI conversion and the rest stay raw. The segment is dropped when all are
        /// empty.
        /// </summary>
        private string HCP_837()
        {
            var segment = "";
            if (_strLoop.Substring(0, 2) == "23")
            {
                segment = "HCP";
                for (var i = 1; i <= 15; i++)
                {
                    string value = _itemClaim.Oconv("N-EDI", 142, i);
                    if ((i != 2) && (i != 3) && (i != 7) && (i != 12))
                        value = _itemClaim.Value(142, i).StringValue;
                    segment = segment + ES + value;
                }
            }
            else if (_strLoop.Substring(0, 2) == "24")
            {
                segment = "HCP";
                for (var i = 1; i <= 15; i++)
                {
                    string value = _itemClaim.Oconv("N-EDI", 342, _intLineNumber, i);
                    if ((i != 2) && (i != 3) && (i != 7) && (i != 12))
                        value = _itemClaim.SubValue(342, _intLineNumber, i).StringValue;
                    segment = segment + ES + value;
                }
            }
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// LIN01 stays empty, LIN02 is text value 2 and LIN03 text value 1 of the drug entry.
        /// </summary>
        private string LIN_837()
        {
            if (string.IsNullOrEmpty(_itemClaim.SubValue(352, _intLineNumber, _intLIN_Counter).StringValue))
                return "";


            _lngSegmentCounter++;
            return "LIN" + ES + ES + _itemClaim.TextValue(352, _intLineNumber, _intLIN_Counter, 2).StringValue + ES +
                         _itemClaim.TextValue(352, _intLineNumber, _intLIN_Counter, 1).StringValue + ST;
        }

        /// <summary>
        /// CTP03 carries text value 1 only under 4010, CTP04 the converted quantity and CTP05 text
        /// value 3.
        /// </summary>
        private string CTP_837()
        {
            if (string.IsNullOrEmpty(_itemClaim.SubValue(353, _intLineNumber, _intLIN_Counter).StringValue))
                return "";

            string segment = "CTP" + ES + ES + ES;

            if (!_boolIs5010)
                segment += _itemClaim.TextValue(353, _intLineNumber, _intLIN_Counter, 1).StringValue;

            segment = segment + ES  + _itemClaim.Oconv("N-EDI", 353, _intLineNumber,_intLIN_Counter, 2) +
                      ES  + _itemClaim.TextValue(353, _intLineNumber, _intLIN_Counter, 3).StringValue;
            return TrimSegment(segment, 6);
        }

        /// <summary>
        /// Renders the REF segments for the loop in _strLoop, each counted as it is built. Which
        /// qualifiers are allowed, and how many, depends on version, claim type and
        /// post-adjudication. The loop 2300 case also reorders its segments.
        /// </summary>
        private string REF_837()
        {
            var value = "";
            int intPosition, intPositionG2;
            string strValue;
            switch (_strLoop)
            {
                case "1000":
                    // REF*87 carries the 4010 implementation version for the claim type.
                    switch (_strClaimType)
                    {
                        case "D":
                            value = "REF" + ES + "87" + ES + "004010X097A1" + ST;
                            break;
                        case "I":
                            value = "REF" + ES + "87" + ES + "004010X096A1" + ST;
                            break;
                        case "P":
                            value = "REF" + ES + "87" + ES + "004010X098A1" + ST;
                            break;
                    }
                    _lngSegmentCounter++;
                    break;
                case "2010AA":
                    if (!_boolIs5010)
                    {
                        // Skips the pair whose ID equals field 23, which NM109 already carries.
                        if (!_itemClaim.Field(29).Locate(_itemClaim.Field(23).StringValue, out intPosition, "AL"))
                            intPosition = 0;
                        for (var i = 1; i <= _itemClaim.Field(28).count; i++)
                        {
                            if (i == intPosition) continue;
                            value = value + "REF" + ES + _itemClaim.Value(28, i).StringValue + ES;
                            value = value + _itemClaim.Value(29, i).StringValue.Replace("-", "") + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    else if (_strClaimType == "I")
                    {
                        if (!_itemClaim.Field(28).Locate("EI", out intPosition, "AL")) break;
                        value = "REF" + ES + "EI" + ES;
                        value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }
                    else
                    {
                        // Otherwise EI, or SY when there is no EI, then 0B, then 1G for
                        // non-post-adjudicated claims.
                        if (_itemClaim.Field(28).Locate("EI", out intPosition, "AL"))
                        {
                            value = "REF" + ES + "EI" + ES;
                            value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                            _lngSegmentCounter++;
                        }
                        else if (_itemClaim.Field(28).Locate("SY", out intPosition, "AL"))
                        {
                            value = "REF" + ES + "SY" + ES;
                            value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                            _lngSegmentCounter++;
                        }

                        if (_itemClaim.Field(28).Locate("0B", out intPosition, "AL"))
                        {
                            value = value + "REF" + ES + "0B" + ES;
                            value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                            _lngSegmentCounter++;
                        }

                        if (!_postAdjClaim)
                        {
                            if (_itemClaim.Field(28).Locate("1G", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES + "1G" + ES;
                                value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                                _lngSegmentCounter++;
                            }
                        }
                        else
                        {
                            bool haveRef = false;
                            if (_itemClaim.Field(28).Locate("G2", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES + "G2" + ES;
                                value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                                _lngSegmentCounter++;
                                haveRef = true;
                            }

                            // LU is added when there is no G2, and always for professional claims.
                            if ((!haveRef || (_strClaimType == "P")) && _itemClaim.Field(28).Locate("LU", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES + "LU" + ES;
                                value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                                _lngSegmentCounter++;
                            }
                        }

                    }

                    break;
                case "2010AA2310":
                    if (_itemClaim.Field(28).Locate ("0B", out intPosition, "AL"))
                    {
                        value = value + "REF" + ES + "0B" + ES;
                        value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }
                    if (_itemClaim.Field(28).Locate("G2", out intPosition, "AL"))
                    {
                        value = value + "REF" + ES + "G2" + ES;
                        value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }

                    if (_itemClaim.Field(28).Locate("LU", out intPosition, "AL"))
                    {
                        value = value + "REF" + ES + "LU" + ES;
                        value = value + _itemClaim.Value(29, intPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }

                    break;
                case "2010AB":
                    if (!_itemClaim.Field(34).Locate("87", out intPosition, "AL")) break;
                    // Skips the ID already written in NM109 (field 40).
                    if (!_itemClaim.Value(46, intPosition).Locate(_itemClaim.Value(40, intPosition).StringValue, out int localPosition, "AL"))
                        localPosition = 0;
                    for (var i = 1; i <= _itemClaim.Value(45, intPosition).count; i++)
                    {
                        if (i == localPosition) continue;
                        value = value + "REF" + ES + _itemClaim.SubValue(45, intPosition, i).StringValue + ES;
                        value = value + _itemClaim.SubValue(46, intPosition, i).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }

                    break;
                case "2010AC":
                    if (!_itemClaim.Field(34).Locate("PE", out intPosition, "AL")) break;
                    // At most one of 2U, FY or NF, in that order, then EI from the reference list
                    // or from the NM1 ID.
                    if (_itemClaim.Value(45, intPosition).Locate("2U", out localPosition, "AL"))
                    {
                        value = "REF" + ES + "2U" + ES;
                        value = value + _itemClaim.SubValue(46, intPosition, localPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }
                    else if (_itemClaim.Value(45, intPosition).Locate("FY", out localPosition, "AL"))
                    {
                        value = "REF" + ES + "FY" + ES;
                        value = value + _itemClaim.SubValue(46, intPosition, localPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }
                    else if (_itemClaim.Value(45, intPosition).Locate("NF", out localPosition, "AL"))
                    {
                        value = "REF" + ES + "NF" + ES;
                        value = value + _itemClaim.SubValue(46, intPosition, localPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }


                    if (_itemClaim.Value(45, intPosition).Locate("EI", out localPosition, "AL"))
                    {
                        value = value + "REF" + ES + "EI" + ES;
                        value = value + _itemClaim.SubValue(46, intPosition, localPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }
                    else if (_itemClaim.Value(39, intPosition).StringValue == "EI")
                    {
                        value = value + "REF" + ES + "EI" + ES;
                        value = value + _itemClaim.Value(40, intPosition).StringValue.Replace("-", "") + ST;
                        _lngSegmentCounter++;
                    }

                    break;
                case "2010BA":
                    // Under 4010 every subscriber reference is written; under 5010 only SY and Y4.
                    if (!_boolIs5010)
                    {
                        for (var i = 1; i <= _itemClaim.Value(72, _intSBRcounter).count; i++)
                        {
                            value = value + "REF" + ES + _itemClaim.SubValue(72, _intSBRcounter, i).StringValue + ES;
                            value = value + _itemClaim.SubValue(73, _intSBRcounter, i).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    else 
                    {
                        if (_itemClaim.Value(72, _intSBRcounter).Locate("SY", out intPosition, "AL"))
                        {
                            value = "REF" + ES + "SY" + ES;
                            value = value + _itemClaim.SubValue(73, _intSBRcounter, intPosition).StringValue + ST;
                            _lngSegmentCounter++;
                        }

                        if (_itemClaim.Value(72, _intSBRcounter).Locate("Y4", out intPosition, "AL"))
                        {
                            value = value + "REF" + ES + "Y4" + ES;
                            value = value + _itemClaim.SubValue(73, _intSBRcounter, intPosition).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }

                    break;
                case "2010BB":
                    if (!_boolIs5010)
                    {
                        for (var i = 1; i <= _itemClaim.Value(87, _intSBRcounter).count; i++)
                        {
                            value = value + "REF" + ES + _itemClaim.SubValue(87, _intSBRcounter, i).StringValue + ES;
                            value = value + _itemClaim.SubValue(88, _intSBRcounter, i).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    else
                    {
                        intPosition = 0;
                        // At most three of 2U, EI, FY and NF, in stored order, then G2, then LU
                        // when there is no G2 or the claim is professional.
                        for (var i = 1; i <= _itemClaim.Value(87, _intSBRcounter).count; i++)
                        {
                            if ((_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "2U") ||
                                (_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "EI") ||
                                (_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "FY") ||
                                (_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "NF"))
                            {
                                value = value + "REF" + ES + _itemClaim.SubValue(87, _intSBRcounter, i).StringValue +
                                        ES;
                                value = value + _itemClaim.SubValue(88, _intSBRcounter, i).StringValue + ST;
                                _lngSegmentCounter++;
                                intPosition++;
                            }

                            if (intPosition == 3)
                                break;
                        }

                        intPositionG2 = 0;
                        if (_itemClaim.Value(87, _intSBRcounter).Locate("G2", out intPosition, "AL"))
                        {
                            value = value + "REF" + ES + _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue
                                          + ES;
                            value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue +
                                          ST;
                            _lngSegmentCounter++;
                            intPositionG2 = 1;
                        }

                        if ((intPositionG2 == 0) || (_strClaimType == "P"))
                        {
                            if (_itemClaim.Value(87, _intSBRcounter).Locate("LU", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES + _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue
                                              + ES;
                                value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue + ST;
                                _lngSegmentCounter++;
                            }
                        }
                    }
                    break;
                case "2010BD":
                    // Every pair of fields 76 and 77.
                    for (var i = 1; i <= _itemClaim.Field(76).count; i++)
                    {
                        value = value + "REF" + ES + _itemClaim.Value(76, i).StringValue + ES;
                        value = value + _itemClaim.Value(77, i).StringValue + ST;
                        _lngSegmentCounter++;
                    }

                    break;
                case "2010CA":
                case "2330C":
                    if (!_boolIs5010)
                    {
                        for (var i = 1; i <= _itemClaim.Value(100, _intSBRcounter).count; i++)
                        {
                            value = value + "REF" + ES + _itemClaim.SubValue(100, _intSBRcounter, i).StringValue +
                                            ES;
                            value = value + _itemClaim.SubValue(101, _intSBRcounter, i).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    else
                    {
                        // Under 5010, post-adjudicated claims take SY and Y4, and others take Y4
                        // and then 1W or, without 1W, SY.
                        if (_postAdjClaim)
                        {
                            if (_itemClaim.Value(100, _intSBRcounter).Locate("SY", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES +
                                                _itemClaim.SubValue(100, _intSBRcounter, intPosition).StringValue + ES;
                                value = value + _itemClaim.SubValue(101, _intSBRcounter, intPosition).StringValue + ST;
                                _lngSegmentCounter++;
                            }
                        }
                        if (_itemClaim.Value(100, _intSBRcounter).Locate("Y4", out intPosition, "AL"))
                        {
                            value = value + "REF" + ES +
                                            _itemClaim.SubValue(100, _intSBRcounter, intPosition).StringValue + ES;
                            value = value + _itemClaim.SubValue(101, _intSBRcounter, intPosition).StringValue + ST;
                            _lngSegmentCounter++;
                        }

                        if (!_postAdjClaim)
                        {
                            intPositionG2 = 0;
                            if (_itemClaim.Value(100, _intSBRcounter).Locate("1W", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES +
                                                _itemClaim.SubValue(100, _intSBRcounter, intPosition).StringValue + ES;
                                value = value + _itemClaim.SubValue(101, _intSBRcounter, intPosition).StringValue + ST;
                                _lngSegmentCounter++;
                                intPositionG2 = 1;
                            }

                            if ((intPositionG2 == 0) &&
                                _itemClaim.Value(100, _intSBRcounter).Locate("SY", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES +
                                                _itemClaim.SubValue(100, _intSBRcounter, intPosition).StringValue + ES;
                                value = value + _itemClaim.SubValue(101, _intSBRcounter, intPosition).StringValue + ST;
                                _lngSegmentCounter++;
                            }
                        }
                    }

                    break;
                case "2300":
                    // nm1_payer is true for a partner of type 'Service Bureau', and
                    // TpIsServiceBureau whenever a record ID is set. When both hold, stored D9
                    // references are skipped and REF*D9 with the record ID is added instead.
                    var nm1_payer = _itemTradingPartner != null && _itemTradingPartner.Type == "Service Bureau";
                    var TpIsServiceBureau = !string.IsNullOrEmpty(_strClaimID);
                    for (int counter = 1; counter <= _itemClaim.Field(134).count; counter++)
                    {
                        var typeOfRef = _itemClaim.Value(134, counter).StringValue;

                        if (nm1_payer == false || typeOfRef != "D9" || TpIsServiceBureau == false)
                        {
                            // Post-adjudicated dental claims skip G3, 4N, F8, 9A and 9C;
                            // post-adjudicated professional claims skip F5, P4 and 1J.
                            if (_postAdjClaim)
                            {
                                if (_strClaimType == "D")
                                {
                                    if ("G3 4N F8 9A 9C".Contains(typeOfRef))
                                        continue;
                                }

                                if (_postAdjClaim)
                                {
                                    if (_strClaimType == "P")
                                    {
                                        if ("F5 P4 1J".Contains(typeOfRef))
                                            continue;
                                    }
                                }
                            }
                            value = value + "REF" + ES + typeOfRef + ES;
                            value = value + _itemClaim.Value(135, counter).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }

                    if (nm1_payer && TpIsServiceBureau)
                    {
                        value = value + "REF" + ES + "D9" + ES;
                        value = value + _strClaimID + ST;
                        _lngSegmentCounter++;
                    }

                    // Segments are sorted by qualifier position in this list. OrderBy is stable,
                    // and unlisted qualifiers get -1 and sort first: 9F, ZZ, 4N gives ZZ, 4N, 9F.
                    // Sorting does not change the segment count.
                    string[] qualifiersOrder = { "4N", "9F", "G1", "F8", "9A", "9C", "LX", "D9", "LU", "EA", "P4", "G4" };
                    var refSegments = value.Split(new[] { ST }, StringSplitOptions.RemoveEmptyEntries);
                    var segments = refSegments
                        .Select(r => new
                        {
                            Qualifier = r.Split(new[] { ES }, StringSplitOptions.RemoveEmptyEntries)[1],
                            Segment = r
                        })
                        .OrderBy(x => Array.IndexOf(qualifiersOrder, x.Qualifier))
                        .Select(x => x.Segment)
                        .ToList();

                    var sb = new StringBuilder();
                    segments.ForEach((r) =>
                    {
                        sb.Append(r);
                        sb.Append(ST);
                    });
                    value = sb.ToString();

                    break;

                case "2310":
                case "2330":
                    // Under 4010 every provider reference is written; under 5010 only LU, G2, 1G
                    // and 0B.
                    for (var i = 1; i <= _itemClaim.SubValue(227, _intSBRcounter, _intProvPosition).count; i++)
                    {
                        strValue = _itemClaim.TextValue(227, _intSBRcounter, _intProvPosition, i).StringValue;
                        if (!_boolIs5010)
                        {
                            value = value + "REF" + ES + strValue + ES;
                            value = value + _itemClaim.TextValue(228, _intSBRcounter, _intProvPosition, i).StringValue +
                                    ST;
                            _lngSegmentCounter++;
                        }
                        else if ("LU G2 1G 0B".Contains(strValue))
                        {
                            value = value + "REF" + ES + strValue + ES;
                            value = value + _itemClaim.TextValue(228, _intSBRcounter, _intProvPosition, i).StringValue +
                                    ST;
                            _lngSegmentCounter++;
                        }
                    }

                    break;

                case "2330A":
                    // Under 5010 only SY: at most one for professional claims and two otherwise.
                    if (!_boolIs5010)
                    {
                        for (int i = 1; i <= _itemClaim.Value(72, _intSBRcounter).count; i++)
                        {
                            value = value + "REF" + ES + _itemClaim.SubValue(72, _intSBRcounter, i).StringValue + ES;
                            value = value + _itemClaim.SubValue(73, _intSBRcounter, i).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    else
                    {
                        intPosition = 0;
                        for (int i = 1; i <= _itemClaim.Value(72, _intSBRcounter).count; i++)
                        {
                            if (_itemClaim.SubValue(72, _intSBRcounter, i).StringValue == "SY")
                            {
                                value = value + "REF" + ES + _itemClaim.SubValue(72, _intSBRcounter, i).StringValue + ES;
                                value = value + _itemClaim.SubValue(73, _intSBRcounter, i).StringValue + ST;
                                _lngSegmentCounter++;
                                if (_strClaimType == "P")
                                    break;
                                intPosition++;
                            }

                            if (intPosition == 2)
                                break;
                        }
                    }

                    break;

                case "2330B":
                    if (!_boolIs5010)
                    {
                        for (var i = 1; i <= _itemClaim.Value(87, _intSBRcounter).count; i++)
                        {
                            value = value + "REF" + ES + _itemClaim.SubValue(87, _intSBRcounter, i).StringValue + ES;
                            value = value + _itemClaim.SubValue(88, _intSBRcounter, i).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    else
                    {
                        // Under 5010, at most two of 2U, EI, FY and NF, then G1 and 9F for
                        // non-post-adjudicated claims. T4 follows, G3 only for
                        // non-post-adjudicated dental, then F8, and BP only for post-adjudicated
                        // claims.
                        intPosition = 0;
                        for (var i = 1; i <= _itemClaim.Value(87, _intSBRcounter).count; i++)
                        {
                            if ((_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "2U") ||
                                (_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "EI") ||
                                (_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "FY") ||
                                (_itemClaim.SubValue(87, _intSBRcounter, i).StringValue == "NF"))
                            {
                                value = value + "REF" + ES + _itemClaim.SubValue(87, _intSBRcounter, i).StringValue +
                                        ES;
                                value = value + _itemClaim.SubValue(88, _intSBRcounter, i).StringValue + ST;
                                _lngSegmentCounter++;
                                intPosition++;
                            }

                            if (intPosition == 2)
                                break;
                        }

                        if (!_postAdjClaim)
                        {
                            if (_itemClaim.Value(87, _intSBRcounter).Locate("G1", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES +
                                        _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue +
                                        ES;
                                value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue + ST;
                                _lngSegmentCounter++;
                            }

                            if (_itemClaim.Value(87, _intSBRcounter).Locate("9F", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES +
                                        _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue + ES;
                                value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue + ST;
                                _lngSegmentCounter++;
                            }
                        }

                        if (_itemClaim.Value(87, _intSBRcounter).Locate("T4", out intPosition, "AL"))
                        {
                            value = value + "REF" + ES + _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue + ES;
                            value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue + ST;
                            _lngSegmentCounter++;
                        }

                        if (!_postAdjClaim)
                        {
                            if (_strClaimType == "D")
                            {
                                if (_itemClaim.Value(87, _intSBRcounter).Locate("G3", out intPosition, "AL"))
                                {
                                    value = value + "REF" + ES +
                                            _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue + ES;
                                    value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue +
                                            ST;
                                    _lngSegmentCounter++;
                                }
                            }
                        }


                        if (_itemClaim.Value(87, _intSBRcounter).Locate("F8", out intPosition, "AL"))
                        {
                            value = value + "REF" + ES +
                                    _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue + ES;
                            value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue + ST;
                            _lngSegmentCounter++;
                        }

                        if (_postAdjClaim)
                        {
                            if (_itemClaim.Value(87, _intSBRcounter).Locate("BP", out intPosition, "AL"))
                            {
                                value = value + "REF" + ES +
                                        _itemClaim.SubValue(87, _intSBRcounter, intPosition).StringValue +
                                        ES;
                                value = value + _itemClaim.SubValue(88, _intSBRcounter, intPosition).StringValue +
                                        ST;
                                _lngSegmentCounter++;
                            }
                        }
                    }

                    break;
                case "2400":
                    // Post-adjudicated dental lines skip 6R, 9A, 9C and G3.
                    var postAdjDental = _postAdjClaim && _strClaimType == "D";
                    for (int counter = 1; counter <= _itemClaim.Value(288, _intLineNumber).count; counter++)
                    {
                        var typeOfRef = _itemClaim.SubValue(288, _intLineNumber, counter).StringValue;
                        if (!postAdjDental || !"6R 9A 9C G3".Contains(typeOfRef))
                        {
                            value = value + "REF" + ES + typeOfRef + ES;
                            value = value + _itemClaim.SubValue(289, _intLineNumber, counter).StringValue + ST;
                            _lngSegmentCounter++;
                        }
                    }

                    break;

                case "2410":
                    // The drug entry's reference is written for every 5010 claim and for 4010
                    // non-institutional ones.
                    if (_boolIs5010 || (_strClaimType != "I"))
                    {
                        strValue = _itemClaim.TextValue(354, _intLineNumber, _intLIN_Counter, 2).StringValue;
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            value = "REF" + ES + _itemClaim.TextValue(354, _intLineNumber, _intLIN_Counter, 1).StringValue + ES +
                                    strValue + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    break;

                case "2420":
                    // Each text-marked entry becomes one REF. An entry that trims to almost
                    // nothing fails the length test and is not counted.
                    var strRefList =
                        _itemClaim.SubValue(351, _intLineNumber, _intProvPosition).StringValue.Split(Unidata.TM.ToCharArray());
                    foreach (string strRef in strRefList)
                    {
                        strValue = "REF" + ES + strRef.Replace(Unidata.STM, ES).Trim(ChES) + ST;
                        if (strValue.Length > 5)
                        {
                            value += strValue;
                            _lngSegmentCounter++;
                        }
                    }

                    break;
            }

            return value;
        }

        /// <summary>
        /// Skipped when the paid amount (field 312) is empty. SVD01 is the payer ID from field 311,
        /// then the amount, the procedure composite (313), field 314, the converted quantity (315)
        /// and field 316.
        /// </summary>
        private string SVD_837(int SVD_Counter)
        {
            if (string.IsNullOrEmpty(_itemClaim.SubValue(312, _intLineNumber, SVD_Counter).StringValue))
                return "";

            var segment = "SVD" + ES + _itemClaim.SubValue(311, _intLineNumber, SVD_Counter).StringValue + ES;
            segment = segment + _itemClaim.Oconv("MR2-EDI", 312, _intLineNumber, SVD_Counter) + ES;
            segment = segment + _itemClaim.SubValue(313, _intLineNumber, SVD_Counter).StringValue.Replace(Unidata.TM, SS) + ES;
            segment = segment + _itemClaim.SubValue(314, _intLineNumber, SVD_Counter).StringValue + ES;
            segment = segment + _itemClaim.Oconv("N-EDI", 315, _intLineNumber, SVD_Counter) + ES;
            segment += _itemClaim.SubValue(316, _intLineNumber, SVD_Counter).StringValue;
            return TrimSegment(segment, 3);
        }

        /// <summary>
        /// Groups adjustments by group code, one CAS per group, in the order CO, CR, OA, PI, PR.
        /// Groups [CO, PR, CO] with codes [45, 1, 253] give 'CAS*CO*45*a1*q1*253*a3*q3' and
        /// 'CAS*PR*1*a2*q2'. Missing amounts or quantities become empty, and other group codes are
        /// dropped.
        /// </summary>
        private string CAS_837()
        {
            string[] groups = new string[] { };
            string[] codes = new string[] { };
            string[] amounts = new string[] { };
            string[] quantities = new string[] { };

            var loopId = _strLoop.Substring(0, 2);

            switch (loopId)
            {
                // Claim level reads fields 210 to 213 at the payer position, and line level fields
                // 317 to 320 at the current SVD entry.
                case "23":
                    groups = _itemClaim.Value(210, _intSBRcounter).StringValue.Split(Unidata.SVM.ToCharArray());
                    codes = _itemClaim.Value(211, _intSBRcounter).StringValue.Split(Unidata.SVM.ToCharArray());
                    amounts = _itemClaim.Value(212, _intSBRcounter).StringValue.Split(Unidata.SVM.ToCharArray());
                    quantities = _itemClaim.Value(213, _intSBRcounter).StringValue.Split(Unidata.SVM.ToCharArray());
                    break;
                case "24":
                    groups = _itemClaim.SubValue(317, _intLineNumber, _intSVD_Number).StringValue.Split(Unidata.TM.ToCharArray());
                    codes = _itemClaim.SubValue(318, _intLineNumber, _intSVD_Number).StringValue.Split(Unidata.TM.ToCharArray());
                    amounts = _itemClaim.SubValue(319, _intLineNumber, _intSVD_Number).StringValue.Split(Unidata.TM.ToCharArray());
                    quantities = _itemClaim.SubValue(320, _intLineNumber, _intSVD_Number).StringValue.Split(Unidata.TM.ToCharArray());
                    break;
            }

            var strCAS_CO = "";
            var strCAS_CR = "";
            var strCAS_OA = "";
            var strCAS_PI = "";
            var strCAS_PR = "";

            for (var i = 0; i < codes.Length; i++)
            {
                string strAmount = amounts.Length > i ? amounts[i] : "";
                string strQuantity = quantities.Length > i ? quantities[i] : "";

                var group = groups.Length > i ? groups[i] : "";
                switch (group)
                {
                    case "CO":
                        strCAS_CO = strCAS_CO + ES + codes[i] + ES + DynamicArray.OconvStr(strAmount, "MR2-EDI") + ES +
                                    strQuantity;
                        break;
                    case "CR":
                        strCAS_CR = strCAS_CR + ES + codes[i] + ES + DynamicArray.OconvStr(strAmount, "MR2-EDI") + ES +
                                    strQuantity;
                        break;
                    case "OA":
                        strCAS_OA = strCAS_OA + ES + codes[i] + ES + DynamicArray.OconvStr(strAmount, "MR2-EDI") + ES +
                                    strQuantity;
                        break;
                    case "PI":
                        strCAS_PI = strCAS_PI + ES + codes[i] + ES + DynamicArray.OconvStr(strAmount, "MR2-EDI") + ES +
                                    strQuantity;
                        break;
                    case "PR":
                        strCAS_PR = strCAS_PR + ES + codes[i] + ES + DynamicArray.OconvStr(strAmount, "MR2-EDI") + ES +
                                    strQuantity;
                        break;
                }
            }

            var result = "";
            if (!string.IsNullOrEmpty(strCAS_CO))
            {
                strCAS_CO = "CAS" + ES + "CO" + strCAS_CO;
                strCAS_CO = TrimSegment(strCAS_CO, 6);
                result += strCAS_CO;
            }

            if (!string.IsNullOrEmpty(strCAS_CR))
            {
                strCAS_CR = "CAS" + ES + "CR" + strCAS_CR;
                strCAS_CR = TrimSegment(strCAS_CR, 6);
                result += strCAS_CR;
            }

            if (!string.IsNullOrEmpty(strCAS_OA))
            {
                strCAS_OA = "CAS" + ES + "OA" + strCAS_OA;
                strCAS_OA = TrimSegment(strCAS_OA, 6);
                result += strCAS_OA;
            }

            if (!string.IsNullOrEmpty(strCAS_PI))
            {
                strCAS_PI = "CAS" + ES + "PI" + strCAS_PI;
                strCAS_PI = TrimSegment(strCAS_PI, 6);
                result += strCAS_PI;
            }

            if (!string.IsNullOrEmpty(strCAS_PR))
            {
                strCAS_PR = "CAS" + ES + "PR" + strCAS_PR;
                strCAS_PR = TrimSegment(strCAS_PR, 6);
                result += strCAS_PR;
            }
            return result;
        }

        /// <summary>
        /// Writes the claim-level dates whose qualifier matches codeDtp, at most quantity of them,
        /// in stored order.
        /// </summary>
        private string DTP_2300(string codeDtp, int quantity = 1)
        {
            var result = "";
            for (var i = 1; i <= _itemDTP.Field(1).count; i++)
            {
                if (_itemDTP.Value(1, i).StringValue != codeDtp)
                    continue;
                result = result  + "DTP" + ES + _itemDTP.Value(1, i).StringValue + ES +
                                           _itemDTP.Value(2, i).StringValue + ES +
                                           _itemDTP.Value(3, i).StringValue + ST;
                _lngSegmentCounter++;
                // Decrements first, so quantity 5 allows five matches and the default 1 allows
                // one.
                if ((quantity = quantity - 1)<= 0) break;

            }
            return result;
        }

        /// <summary>
        /// Writes the first date on the current line whose qualifier matches codeDtp.
        /// </summary>
        private string DTP_2400(string codeDtp)
        {
            var result = "";
            if (_itemDTP.Value(4, _intLineNumber).Locate(codeDtp, out int position, "AL"))
            {
                result = "DTP" + ES +
                                _itemDTP.SubValue(4, _intLineNumber, position).StringValue + ES +
                                _itemDTP.SubValue(5, _intLineNumber, position).StringValue + ES +
                                _itemDTP.SubValue(6, _intLineNumber, position).StringValue + ST;
                _lngSegmentCounter++;
            }
            return result;
        }

        /// <summary>
        /// Writes DTP*573 with the date in field 89 at the payer position when it parses as a date,
        /// otherwise nothing.
        /// </summary>
        private string DTP_2330()
        {            
            if (DateTime.TryParse(_itemClaim.Value(89, _intSBRcounter).StringValue, out DateTime dt))
                return TrimSegment("DTP" + ES + "573" + ES + "D8" + ES + dt.ToString("yyyyMMdd"), 11);

            return "";
        }

        /// <summary>
        /// Same as DTP_2330, using field 321 at the current line and SVD entry.
        /// </summary>
        private string DTP_2430()
        {
            if (DateTime.TryParse(_itemClaim.SubValue(321, _intLineNumber, _intSVD_Number).StringValue, out DateTime dt))
                return TrimSegment("DTP" + ES + "573" + ES + "D8" + ES + dt.ToString("yyyyMMdd"), 11);

            return "";
        }

        /// <summary>
        /// Professional dates by loop, in the order given below. Each call writes nothing when its
        /// qualifier is absent.
        /// </summary>
        private string DTP_Prof()
        {
            var result = new StringBuilder();
            switch (_strLoop)
            {
                case "2300":
                    if (_boolIs5010)
                    {
                        result.Append(DTP_2300("431"));
                        result.Append(DTP_2300("454"));
                        result.Append(DTP_2300("304"));
                        result.Append(DTP_2300("453"));
                        result.Append(DTP_2300("439"));
                        result.Append(DTP_2300("484"));
                        result.Append(DTP_2300("455"));
                        result.Append(DTP_2300("471"));
                        // Under 5010 a stored 314 is written as is. Otherwise 360 and 361 together
                        // become 'DTP*314*RD8*start-end', and either one alone is written under
                        // its own qualifier.
                        if (_itemClaim.Field(122).Locate("314", out int position314, "AL"))
                        {
                            result.Append("DTP" + ES + "314" + ES +
                                          _itemClaim.Value(123, position314).StringValue + ES +
                                          _itemClaim.Value(124, position314).StringValue + ST);
                            _lngSegmentCounter++;
                        }
                        else
                        {
                            var bInjuryStart = _itemClaim.Field(122).Locate("360", out int position360, "AL");
                            var bInjuryEnd = _itemClaim.Field(122).Locate("361", out int position361, "AL");

                            if (bInjuryStart && bInjuryEnd)
                            {
                                result.Append("DTP" + ES + "314" + ES + "RD8" + ES +
                                              _itemClaim.Value(124, position360).StringValue + "-" +
                                              _itemClaim.Value(124, position361).StringValue + ST);
                                _lngSegmentCounter++;
                            }
                            else if (bInjuryStart)
                            {
                                result.Append("DTP" + ES + "360" + ES +
                                              _itemClaim.Value(123, position360).StringValue + ES +
                                              _itemClaim.Value(124, position360).StringValue + ST);
                                _lngSegmentCounter++;
                            }
                            else if (bInjuryEnd)
                            {
                                result.Append("DTP" + ES + "361" + ES +
                                              _itemClaim.Value(123, position361).StringValue + ES +
                                              _itemClaim.Value(124, position361).StringValue + ST);
                                _lngSegmentCounter++;
                            }
                        }
                        result.Append(DTP_2300("297"));
                        result.Append(DTP_2300("296"));
                        result.Append(DTP_2300("435"));
                        result.Append(DTP_2300("096"));
                        result.Append(DTP_2300("090"));
                        result.Append(DTP_2300("091"));
                        result.Append(DTP_2300("444"));
                        result.Append(DTP_2300("050"));
                    }
                    else
                    {
                        result.Append(DTP_2300("454"));
                        result.Append(DTP_2300("304"));
                        result.Append(DTP_2300("431"));
                        result.Append(DTP_2300("453", 5));
                        result.Append(DTP_2300("438", 10));
                        result.Append(DTP_2300("439", 10));
                        result.Append(DTP_2300("484"));
                        result.Append(DTP_2300("455"));
                        result.Append(DTP_2300("471"));
                        result.Append(DTP_2300("360", 5));
                        result.Append(DTP_2300("361", 5));
                        result.Append(DTP_2300("297"));
                        result.Append(DTP_2300("296"));
                        result.Append(DTP_2300("435"));
                        result.Append(DTP_2300("096"));
                        result.Append(DTP_2300("090"));
                        result.Append(DTP_2300("091"));
                    }
                    break;
                case "2330B":
                    return DTP_2330();
                case "2400":
                    result.Append(DTP_2400("472"));
                    if (_boolIs5010)
                        result.Append(DTP_2400("471"));
                    result.Append(DTP_2400("607"));
                    result.Append(DTP_2400("463"));
                    result.Append(DTP_2400("461"));
                    result.Append(DTP_2400("304"));
                    result.Append(DTP_2400("738"));
                    result.Append(DTP_2400("739"));
                    if (!_boolIs5010)
                    {
                        result.Append(DTP_2400("119"));
                        result.Append(DTP_2400("480"));
                        result.Append(DTP_2400("481"));
                    }
                    result.Append(DTP_2400("011"));
                    if (!_boolIs5010)
                        result.Append(DTP_2400("431"));
                    result.Append(DTP_2400("455"));
                    if (!_boolIs5010)
                        result.Append(DTP_2400("453"));
                    result.Append(DTP_2400("454"));
                    if (!_boolIs5010)
                        result.Append(DTP_2400("438"));
                    break;

                case "2430":
                    return DTP_2430();
            }

            return result.ToString();
        }

        /// <summary>
        /// Institutional dates by loop. Under 5010, line level adds qualifier 866.
        /// </summary>
        private string DTP_Inst()
        {
            var result = new StringBuilder();
            switch (_strLoop)
            {
                case "2300":
                    result.Append(DTP_2300("096"));
                    result.Append(DTP_2300("434"));
                    result.Append(DTP_2300("435"));
                    result.Append(DTP_2300("453"));
                    if (_boolIs5010)
                        result.Append(DTP_2300("050"));
                    break;

                case "2330B":
                    return DTP_2330();

                case "2400":
                    result.Append(DTP_2400("472"));
                    if (_boolIs5010)
                       result.Append(DTP_2400("866"));
                    break;
                case "2430":
                    return DTP_2430();
            }

            return result.ToString();
        }

        /// <summary>
        /// Dental dates by loop. Under 4010 the claim level allows up to five 452 dates.
        /// </summary>
        private string DTP_Dental()
        {
            var result = new StringBuilder();
            switch (_strLoop)
            {
                case "2300":
                    if (!_boolIs5010)
                    {
                        result.Append(DTP_2300("435"));
                        result.Append(DTP_2300("096"));
                        result.Append(DTP_2300("330"));
                    }
                    result.Append(DTP_2300("439"));
                    result.Append(DTP_2300("452", _boolIs5010 ? 1 : 5));
                    result.Append(DTP_2300("472"));
                    if (_boolIs5010 && !_postAdjClaim)
                        result.Append(DTP_2300("050"));
                    break;

                case "2330B":
                    return DTP_2330();

                case "2400":
                    result.Append(DTP_2400("472"));
                    if (_boolIs5010)
                    {
                        // Under 5010 a 139 date replaces 441 when present.
                        var dtp139 = DTP_2400("139");
                        result.Append(string.IsNullOrEmpty(dtp139) ? DTP_2400("441") : dtp139);
                    }
                    else
                        result.Append(DTP_2400("441"));
                    result.Append(DTP_2400("452"));
                    result.Append(DTP_2400("446"));
                    if (_boolIs5010)
                    {
                        result.Append(DTP_2400("196"));
                        result.Append(DTP_2400("198"));
                    }
                    break;
                case "2430":
                    return DTP_2430();
            }

            return result.ToString();
        }

        /// <summary>
        /// Loop 2300 builds _itemDTP from claim fields 122 to 124 and line fields 306 to 308; every
        /// later call reads that table. The call then dispatches on claim type.
        /// </summary>
        private string DTP_837()
        {
            if (_strLoop == "2300")
            {
                _itemDTP = new DynamicArray();
                _itemDTP.Field(1).StringValue = _itemClaim.Field(122).StringValue;
                _itemDTP.Field(2).StringValue = _itemClaim.Field(123).StringValue;
                _itemDTP.Field(3).StringValue = _itemClaim.Field(124).StringValue;
                _itemDTP.Field(4).StringValue = _itemClaim.Field(306).StringValue;
                _itemDTP.Field(5).StringValue = _itemClaim.Field(307).StringValue;
                _itemDTP.Field(6).StringValue = _itemClaim.Field(308).StringValue;
            }

            switch (_strClaimType)
            {
                case "P":
                    return DTP_Prof();
                case "I":
                    return DTP_Inst();
                case "D":
                    return DTP_Dental();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Renders AMT segments for claim, other payer, line or line adjudication, keeping only the
        /// qualifiers allowed for the version and type. Allowed lists are space-separated strings
        /// tested with Contains, a substring test.
        /// </summary>
        private string AMT_837()
        {
            int i;
            var value = ""; 
            var qualifiers = "";
            switch (_strLoop)
            {
                case "2300":
                    // Under 4010 every claim amount is written; under 5010 only F3 for
                    // institutional claims and F5 for others.
                    if (!_boolIs5010)
                    {
                        for (i = 1; i <= _itemClaim.Field(132).count; i++)
                        {
                            value = value + "AMT" + ES + _itemClaim.Value(132, i).StringValue + ES;
                            value = value + _itemClaim.Oconv("MR2-EDI", 133, i) + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    else
                    {
                        if (_strClaimType == "I")
                        {
                            if (_itemClaim.Field(132).Locate("F3", out i, "AL"))
                            {
                                value = value + "AMT" + ES + _itemClaim.Value(132, i).StringValue + ES;
                                value = value + _itemClaim.Oconv("MR2-EDI", 133, i) + ST;
                                _lngSegmentCounter++;
                            }
                        }
                        else
                        {
                            if (_itemClaim.Field(132).Locate("F5", out i, "AL"))
                            {
                                value = value + "AMT" + ES + _itemClaim.Value(132, i).StringValue + ES;
                                value = value + _itemClaim.Oconv("MR2-EDI", 133, i) + ST;
                                _lngSegmentCounter++;
                            }
                        }
                    }
                    break;

                case "2320":
                    if (_boolIs5010)
                    {
                        if (_postAdjClaim)
                            qualifiers = "D EAF";
                        else
                            qualifiers = "D A8 EAF";
                    }
                    else
                    {
                        switch (_strClaimType)
                        {
                            case "P":
                                qualifiers = "D AAE B6 F2 AU D8 DY F5 T T2";
                                break;
                            case "I":
                                qualifiers = "C4 B6 T3 ZZ N1 KF PG AA\tB1 A8 YT";
                                break;
                            case "D":
                                qualifiers = "D AAE B6 F2 AU D8 F5";
                                break;
                        }
                    }
                    for (i = 1; i <= _itemClaim.Value(284, _intSBRcounter).count; i++)
                    {
                        var qualifier = _itemClaim.SubValue(284, _intSBRcounter, i).StringValue;
                        // Under 5010 a stored 'C4' qualifier is written as 'D'.
                        if (_boolIs5010 && qualifier == "C4") qualifier = "D";
                        if (qualifiers.Contains(qualifier))
                        {
                            value = value + "AMT" + ES + qualifier + ES;
                            value = value + _itemClaim.Oconv("MR2-EDI", 285, _intSBRcounter, i) + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    break;

                case "2400":
                    switch (_strClaimType)
                    {
                        case "P":
                            qualifiers = "T F4";
                            if (!_boolIs5010) qualifiers += "AAE";
                            break;
                        case "I":
                            qualifiers = "GT N8";
                            break;
                        case "D":
                            qualifiers = _boolIs5010 ? "T" : "AAE";
                            break;
                    }

                    for (i = 1; i <= _itemClaim.Value(309, _intLineNumber).count; i++)
                    {
                        if (qualifiers.Contains(_itemClaim.SubValue(309, _intLineNumber, i).StringValue))
                        {
                            value = value + "AMT" + ES + _itemClaim.SubValue(309, _intLineNumber, i).StringValue + ES;
                            value = value + _itemClaim.Oconv("MR2-EDI", 310, _intLineNumber, i) + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    break;

                case "2430":
                    if (_boolIs5010)
                    {
                        // The 2430 AMT reads position _intSVD_Number, the current SVD index.
                        if (_itemClaim.SubValue(323, _intLineNumber, _intSVD_Number).StringValue == "EAF")
                        {
                            value = "AMT" + ES + _itemClaim.SubValue(323, _intLineNumber, _intSVD_Number).StringValue + ES;
                            value = value + _itemClaim.Oconv("MR2-EDI", 324, _intLineNumber, _intSVD_Number) + ST;
                            _lngSegmentCounter++;
                        }
                    }
                    break;
            }
            return value;
        }

        /// <summary>
        /// Finds a line provider's position by entity code and appends its segments to the line
        /// buffer. Each case tries its codes in order and stops at the first hit; when none is
        /// found, nothing is written.
        /// </summary>
        private void LineProvider(ProviderTypes ProvType)
        {
            switch (ProvType)
            {
                case ProviderTypes.ReferringProvider:
                    if (!_itemLineProv.Field(1).Locate("DN", out _intProvPosition, "AL") &&
                        !_itemLineProv.Field(1).Locate("P3", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    if (!_boolIs5010)
                        _loop2400.StringValue.Append(PRV_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.RenderingProvider:
                    if (!_itemLineProv.Field(1).Locate("82", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    if (_strClaimType != "I")
                        _loop2400.StringValue.Append(PRV_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.PurchasedServise:
                    if (!_itemLineProv.Field(1).Locate("QB", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.ServiceFacility:
                    if (!_itemLineProv.Field(1).Locate("77", out _intProvPosition, "AL") &&
                        !_itemLineProv.Field(1).Locate("FA", out _intProvPosition, "AL") &&
                        !_itemLineProv.Field(1).Locate("LI", out _intProvPosition, "AL") &&
                        !_itemLineProv.Field(1).Locate("TL", out _intProvPosition, "AL"))
                        break;
                    // Under 5010, facility codes FA, LI and TL are rewritten to '77' in the record
                    // before NM1 reads it.
                    if (_boolIs5010 && "FALITL".Contains(_itemClaim.TextValue(346, _intLineNumber, _intProvPosition, 1).StringValue))
                        _itemClaim.TextValue(346, _intLineNumber, _intProvPosition, 1).StringValue = "77";

                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(N3_837());
                    _loop2400.StringValue.Append(N4_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.SupervisingProvider:
                    if (!_itemLineProv.Field(1).Locate("DQ", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.AttendingProvider:
                    if (!_itemLineProv.Field(1).Locate("71", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.OperatingPhysician:
                    if (!_itemLineProv.Field(1).Locate("72", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.OtherProvider:
                    if (!_itemLineProv.Field(1).Locate("73", out _intProvPosition, "AL") &&
                        !_itemLineProv.Field(1).Locate("ZZ", out _intProvPosition, "AL"))
                        break;
                    // The entity code is rewritten in the record to 'ZZ' under 5010 or '73' under
                    // 4010.
                    _itemClaim.TextValue(346, _intLineNumber, _intProvPosition, 1).StringValue = _boolIs5010 ? "ZZ" : "73";

                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.AssistantSurgeon:
                    if (!_itemLineProv.Field(1).Locate("DD", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(PRV_837());
                    _loop2400.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.AmbulancePickUp:
                    if (!_itemLineProv.Field(1).Locate("PW", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(N3_837());
                    _loop2400.StringValue.Append(N4_837());
                    break;

                case ProviderTypes.AmbulanceDropOff:
                    if (!_itemLineProv.Field(1).Locate("45", out _intProvPosition, "AL"))
                        break;
                    _loop2400.StringValue.Append(NM1_837());
                    _loop2400.StringValue.Append(N3_837());
                    _loop2400.StringValue.Append(N4_837());
                    break;

                case ProviderTypes.OrderingProvider:
                    if ((_itemLineProv.Field(1).Locate("DK", out _intProvPosition, "AL")))
                    {
                        _loop2400.StringValue.Append(NM1_837());
                        _loop2400.StringValue.Append(N3_837());
                        _loop2400.StringValue.Append(N4_837());
                        _loop2400.StringValue.Append(REF_837());
                        _loop2400.StringValue.Append(PER_837());
                    }
                    break;

                case ProviderTypes.PrimaryCareProvider:
                    break;
            }
        }

        /// <summary>
        /// Under 4010, a line provider with entity code 'PR' gets NM1 and REF.
        /// </summary>
        private void OtherPayerRefferalNumber()
        {
            if (!_itemLineProv.Field(1).Locate("PR", out _intProvPosition, "AL")) 
                return;
            _loop2400.StringValue.Append(NM1_837());
            _loop2400.StringValue.Append(REF_837());
        }

        /// <summary>
        /// Finds a claim-level provider for the current payer position by entity code in field 220
        /// and appends its segments to the claim buffer. PRV, N3/N4 and PER depend on _strLoop
        /// being '2310'; the other-payer pass in loop 2330 uses '2330'.
        /// </summary>
        private void Provider(ProviderTypes ProvType)
        {
            switch (ProvType)
            {
                case ProviderTypes.ReferringProvider:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("DN", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    if (_strLoop == "2310")
                    {
                        if (!_boolIs5010 || (_strClaimType == "D"))
                            _loop2300.StringValue.Append(PRV_837());
                    }
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.PrimaryCareProvider:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("P3", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    if (_strLoop == "2310")
                    {
                        if (!_boolIs5010 || (_strClaimType == "D"))
                            _loop2300.StringValue.Append(PRV_837());
                    }
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.RenderingProvider:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("82", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    if ((_strClaimType != "I") && (_strLoop == "2310"))
                        _loop2300.StringValue.Append(PRV_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.PurchasedServise:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("QB", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.ServiceFacility:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("77", out _intProvPosition, "AL") &&
                        !_itemClaim.Value(220, _intSBRcounter).Locate("FA", out _intProvPosition, "AL") &&
                        !_itemClaim.Value(220, _intSBRcounter).Locate("LI", out _intProvPosition, "AL") &&
                        !_itemClaim.Value(220, _intSBRcounter).Locate("TL", out _intProvPosition, "AL"))
                    {
                        // With no facility found on a post-adjudicated claim, the billing provider
                        // is written as the facility through the '2010AA2310' name, and _strLoop
                        // is restored afterwards.
                        if (_postAdjClaim)
                        {
                            var currentLoop = _strLoop;
                            _strLoop = "2010AA2310";
                            _loop2300.StringValue.Append(NM1_837());
                            _loop2300.StringValue.Append(N3_837());
                            _loop2300.StringValue.Append(N4_837());
                            _loop2300.StringValue.Append(REF_837());
                            _strLoop = currentLoop;
                        }
                        break;
                    }
                    var loc = _itemClaim.SubValue(220, _intSBRcounter, _intProvPosition).StringValue;
                    // Under 5010 the facility codes FA, LI and TL are rewritten to '77' in the
                    // record.
                    if (_boolIs5010 && "FALITL".Contains(loc))
                        _itemClaim.SubValue(220, _intSBRcounter, _intProvPosition).StringValue = "77";
                    
                    _loop2300.StringValue.Append(NM1_837());
                    if (_strLoop == "2310")
                    {
                        if (_boolIs5010 || (_strClaimType != "D"))
                        {
                            _loop2300.StringValue.Append(N3_837());
                            _loop2300.StringValue.Append(N4_837());
                        }
                    }
                    _loop2300.StringValue.Append(REF_837());
                    if (_boolIs5010 && (_strClaimType == "P") && (_strLoop == "2310"))
                        _loop2300.StringValue.Append(PER_837());
                    break;

                case ProviderTypes.SupervisingProvider:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("DQ", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.AttendingProvider:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("71", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    if (_strLoop == "2310")
                        _loop2300.StringValue.Append(PRV_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.OperatingPhysician:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("72", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.OtherProvider:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("73", out _intProvPosition, "AL") &&
                        !_itemClaim.Value(220, _intSBRcounter).Locate("ZZ", out _intProvPosition, "AL"))
                        break;
                    _itemClaim.SubValue(220, _intSBRcounter, _intProvPosition).StringValue = _boolIs5010 ? "ZZ" : "73";
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.AssistantSurgeon:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("DD", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    if (_strLoop == "2310")
                        _loop2300.StringValue.Append(PRV_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;

                case ProviderTypes.AmbulancePickUp:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("PW", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(N3_837());
                    _loop2300.StringValue.Append(N4_837());
                    break;

                case ProviderTypes.AmbulanceDropOff:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("45", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(N3_837());
                    _loop2300.StringValue.Append(N4_837());
                    break;
                case ProviderTypes.BillingProvider:
                    if (!_itemClaim.Value(220, _intSBRcounter).Locate("85", out _intProvPosition, "AL"))
                        break;
                    _loop2300.StringValue.Append(NM1_837());
                    _loop2300.StringValue.Append(REF_837());
                    break;
                case ProviderTypes.OrderingProvider:
                    break;
            }
        }

        /// <summary>
        /// Assembles a standalone interchange for the checker: the ISA/GS header, every current
        /// loop buffer (shared levels already written for earlier claims included), a synthetic SE,
        /// a GE for one ST, and the IEA. The offsets list maps line ranges of this text to the
        /// output: each shared level is paired with its StartLine, and the remainder with
        /// _linesInFile, where AddClaim will place it.
        /// </summary>
        private bool RunComplianceCheck(bool isOutgoingFile)
        {
            StringBuilder ediTotal = new StringBuilder(_ediHeader.StringValue.ToString() + _loop1000.StringValue +
                                      _loop2000A.StringValue + _loop2000B.StringValue +
                                      _loop2000C.StringValue + _loop2300.StringValue + _loop2400.StringValue);

            // Sum of the loop segment counts from ST onward, with SE01 one higher. Loop counts 5,
            // 8, 9, 0, 12 and 10 give 44 and SE01 = 45.
            long ediOffset = _loop1000.SegmentCount + _loop2000A.SegmentCount + _loop2000B.SegmentCount + 
                             _loop2000C.SegmentCount + _loop2300.SegmentCount + _loop2400.SegmentCount; 

            long transactionSetOffset = 0;
            var offsets = new List<ComplianceCheck.Offset>();

            // Only an interchange that already has text can have shared levels. Their lines start
            // after the two header lines and follow one another in hierarchy order.
            if (_strTransactionset.Length > 0)
            {
                transactionSetOffset = 2;
                if (_loop1000.IsInResult)
                {
                    offsets.Add(new ComplianceCheck.Offset( transactionSetOffset + 1, 
                                                            transactionSetOffset + _loop1000.SegmentCount,
                                                            _loop1000.StartLine - transactionSetOffset));
                    transactionSetOffset += _loop1000.SegmentCount;
                }

                if (_loop2000A.IsInResult)
                {
                    offsets.Add(new ComplianceCheck.Offset( transactionSetOffset + 1, 
                                                            transactionSetOffset + _loop2000A.SegmentCount,
                                                            _loop2000A.StartLine - transactionSetOffset));
                    transactionSetOffset += _loop2000A.SegmentCount;
                }

                if (_loop2000B.IsInResult)
                {
                    offsets.Add(new ComplianceCheck.Offset( transactionSetOffset + 1,
                                                            transactionSetOffset + _loop2000B.SegmentCount,
                                                            _loop2000B.StartLine - transactionSetOffset));
                    transactionSetOffset += _loop2000B.SegmentCount;
                }

                if (_loop2000C.IsInResult)
                {
                    offsets.Add(new ComplianceCheck.Offset( transactionSetOffset + 1,
                                                            transactionSetOffset + _loop2000C.SegmentCount,
                                                            _loop2000C.StartLine - transactionSetOffset));
                    transactionSetOffset += _loop2000C.SegmentCount;
                }
            }

           
            // The last range runs from the first unshared line through ediOffset + 2, the two
            // header lines included.
            offsets.Add(new ComplianceCheck.Offset( transactionSetOffset + 1,
                                                    ediOffset + 2,
                                                    _linesInFile - transactionSetOffset));
            
            
            
            ediTotal.Append("SE" + ES + (ediOffset + 1) + ES + _strTransactionIdST + ST);
            ediTotal.Append("GE" + ES + "1" + ES + _strLogID?.TrimStart('0') + ST);
            ediTotal.Append(IEA_837());

            // Outgoing checks use ProcessOutgoingString; the single-record check from CheckEdi
            // uses ProcessString.
            Func<string, List<ComplianceCheck.Offset>, bool> func = _complianceCheck.ProcessOutgoingString;
            if (!isOutgoingFile)
                func = _complianceCheck.ProcessString;

            return func(ediTotal.ToString(), offsets);
        }
    #endregion

    }
}
