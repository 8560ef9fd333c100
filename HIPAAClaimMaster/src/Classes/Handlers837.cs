/*
 * Turns X12 837 claim transactions into one DynamicArray record per claim, handing each record out
 * through the ClaimIsReady event. The base parser calls Parser_OnSegmentReadArray for each
 * segment, and a switch sends it to the matching handler. NM1, HL, CLM, SBR, LX, LIN, SVD and LQ
 * move the LoopID field; most other handlers read LoopID to choose where in itemClaim to write. HL
 * and CLM keep copies of the claim at billing-provider, subscriber and patient level, so each new
 * claim starts from its shared header data. WrapUpClaim finishes and publishes the open claim at
 * SE, at a new HL sibling or at a repeated CLM.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using CALMEZOOutClasses;
using DynamicArrayNamespace;
using Ediware;
using HIPAABase;
using HIPAAClaimEntry;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Segment-driven 837 handler built on EDIProcessor. One instance keeps its state across every
    /// transaction set it reads, and its claim counter, valid count and total amount keep growing
    /// until InitializeComponents is called again.
    /// </summary>
    public class Handlers837 : EDIProcessor
    {
        #region Class Variables

        #region Strings
        /// <summary>
        /// Written into field 11 of every finished claim. It is set only through the ShortFileName
        /// setter, so it stays null until a caller sets it.
        /// </summary>
        private string _shortFileName;
        /// <summary>
        /// One-letter claim type chosen in StartTransactionSet from X12Version. It is stored in
        /// field 130 of each claim, and for 4010 files it is checked against REF02 in loop 1000.
        /// </summary>
        private string _claimType;
        /// <summary>
        /// Current X12 loop as a string such as "2010BA" or "2400". Handlers switch on the full
        /// value or on its first two characters, so a new loop value must keep the prefix that
        /// later segments test for. For example "2320" still counts as a 23 loop for CAS and PWK.
        /// </summary>
        private string LoopID;
        #endregion

        #region Integers
        /// <summary>
        /// Payer position that subscriber, payer and other-subscriber data are written to, where 1
        /// is the claim's first SBR. SBR adds one, HL 22 resets it to 0, and HL 23 or a repeated
        /// CLM set it back to 1, so 2320 loops start at 2.
        /// </summary>
        private int SBR_Counter;
        /// <summary>
        /// Index of the current SVD adjudication within the current service line. SVD sets it to
        /// the line's existing count plus one and LX resets it to 0; CAS, DTP and AMT in loop 2430
        /// write at this index.
        /// </summary>
        private int SVD_Counter;
        /// <summary>
        /// Index of the latest LQ form on the current line, so that FRM answers attach to the LQ
        /// just read.
        /// </summary>
        private int LQ_Counter;
        /// <summary>
        /// Reset by CLM, SBR and HL 23. Each NM1 in a 23 loop whose qualifier is not QC, IL or PR
        /// increments it, so REF, PER, PRV, N3 and N4 in loops 2310 and 2330 write to that
        /// provider's slot.
        /// </summary>
        private int _providerCounter;      //CL1-  Relates provider with position of REF segment in loop.
        /// <summary>
        /// Incremented in WrapUpClaim before the claim is published and compared there with
        /// MaxClaimsQuantity. It is not reset per transaction set.
        /// </summary>
        private Int64 _claimCounter;        //Number of claims in transactions already completely parsed.        
        #endregion

        #region Arrays
        /// <summary>
        /// NM1*41 elements sit at SubValue(1, 1, n) and PER elements at SubValue(1, 2, n); HL 20
        /// copies parts of it into field 2 of the billing-provider snapshot.
        /// </summary>
        private DynamicArray itemSubmitter;    //NM*41
        private DynamicArray itemReceiver;     //NM*40
        /// <summary>
        /// The claim being filled. Every handler writes into it, HL and CLM replace it with a fresh
        /// array seeded from a level snapshot, and ClaimIsReady subscribers read it through
        /// ItemClaim.
        /// </summary>
        private DynamicArray itemClaim;        //ST-SE.
        /// <summary>
        /// Snapshot that starts each billing-provider level. HL 20 fills it with ISA, GS, ST and
        /// BHT values, and the first HL 22 under it replaces it with the claim built so far, so
        /// 2000A and 2010AA data reach every later claim of that provider.
        /// </summary>
        private DynamicArray itemBillProv;        //HL*1-2. Billing Prov (Tax ID) level.
        /// <summary>
        /// Copy of itemClaim taken at the first CLM of a level, before any CLM data is stored. A
        /// repeated CLM restarts from it, and HL 23 falls back on it when no subscriber snapshot
        /// exists.
        /// </summary>
        private DynamicArray itemPatient;     //HL*3-4. Patient level.
        /// <summary>
        /// Copy of itemClaim taken at the first patient HL under a subscriber, or at a repeated CLM
        /// when none exists yet; each HL 23 restarts the claim from it. HL 20 and HL 22 dispose it
        /// and set it to null.
        /// </summary>
        private DynamicArray itemSubscriber;   //HL*5-6. Subscriber level.
        /// <summary>
        /// Seven slots. BHT_Handler fills them from index 1, so index n holds BHTn and index 0
        /// stays empty; HL 20 copies slots 4 and 5 as date and time and slots 1 to 6 into field 15.
        /// </summary>
        private string[] BHT_Array;
        #endregion

        #region Strings
        #endregion

        #region Booleans
        /// <summary>
        /// True when HL04 of the subscriber level is 0. Subscriber name, address, IDs and
        /// demographics are then also written to the patient fields 90 to 107. HL04 = 1 clears it,
        /// and any other HL04 value leaves it as it was.
        /// </summary>
        private bool boolSubscriberEqPatient;
        /// <summary>
        /// Set by any NM1*QB, at claim or line level. Only StartTransactionSet and
        /// InitializeComponents clear it, so once set it stays true for later claims of the same
        /// transaction set.
        /// </summary>
        private bool _independantLabFlag;
        /// <summary>
        /// Cleared at every CLM. HI_Handler uses it so that only the first CAH or HO code of a
        /// claim goes to fields 185 and 186.
        /// </summary>
        private bool _principalDiagAlreadyFound;
        #endregion
        #endregion

        /// <summary>
        /// Service line number taken from LX01, used as the value position for every 2400-level
        /// write. It is 0 when LX01 is not an integer, and WrapUpClaim stores it in field 131.
        /// </summary>
        int LineNum;
        /// <summary>
        /// Index of the line-level NM1 (loop 2420) within the current line. LX resets it and each
        /// NM1 in a 24 loop adds one, so PER, PRV, N3, N4 and REF in 2420 are stored beside that
        /// provider.
        /// </summary>
        int LineProvNum;
        
        /// <summary>
        /// Number of HL 22 segments seen under the current HL 20. The first one snapshots the
        /// provider level, and later ones wrap up the previous subscriber's claim.
        /// </summary>
        int SubscriberLevelCounter;
        /// <summary>
        /// Number of HL 23 segments since the last HL 20, or since the last HL 22 whose HL04 is 1.
        /// </summary>
        int PatientLevelCounter;
        
        
        /// <summary>
        /// Number of LX segments in the current transaction set; StartTransactionSet and
        /// InitializeComponents reset it.
        /// </summary>
        public long ClaimLineCounter;
        /// <summary>
        /// CLM adds one and HL 22 and HL 23 reset it. CLM and HL 23 use it to tell whether a claim
        /// is already open and must be wrapped up first.
        /// </summary>
        private int mintClaimCounter;      //Number of claims of current HL on current level.
        
        #region Private

        /// <summary>
        /// Holds the constructor's showInfoInLog flag. The first StartTransactionSet that sees it
        /// set records the start time and writes the start log entry, then clears it.
        /// </summary>
        bool _firstSt;
        /// <summary>
        /// Running sum of CLM02 amounts over every claim read since InitializeComponents. An amount
        /// that does not parse adds 0.
        /// </summary>
        private double _totalAmount;
        private DateTime _startTime;
        /// <summary>
        /// Claim control numbers that satisfy the "ClaimNo" search option. When searching, CLM
        /// looks up CLM01 in this list.
        /// </summary>
        public List<string> SearchIDCodes;

        /// <summary>
        /// Set at the first transaction set when start logging was requested. Otherwise it stays
        /// DateTime.MinValue unless a caller sets it.
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
       
        #endregion

        #region Constructor
        /// <summary>
        /// Passes "837" and the shared log to EDIProcessor, keeps the logging flag, then resets all
        /// counters and working arrays.
        /// </summary>
        public Handlers837(bool showInfoInLog)
            :
        
            base("837", Log.GetLog())
        {
            _firstSt = showInfoInLog;
            InitializeComponents();
        }
        #endregion

        #region Properties

        #region Public Properties

        /// <summary>
        /// Empty until the first ST has been read; after that one of P, I, D or R.
        /// </summary>
        public string ClaimType
        {
            get { return _claimType; }
        }

        public long ClaimCounter
        {
            get { return _claimCounter; }
        }

        /// <summary>
        /// Number of claims that collected every search mark. When no search is active, every
        /// wrapped-up claim counts.
        /// </summary>
        public long ValidClaimsCount
        {
            get;
            private set;
        }

        public double TotalAmount
        {
            get { return _totalAmount; }
        }

        public DynamicArray ItemClaim
        {
            get { return itemClaim; }
        }

        public string[] BhtArray
        {
            get { return BHT_Array; }
        }

       
        /// <summary>
        /// Write-only; the value only reaches field 11 of claims wrapped up after it is set.
        /// </summary>
        public string ShortFileName
        {
            set { _shortFileName = value; }
        }

        /// <summary>
        /// Inverted view of the parser's Stop flag: false asks the parser to stop and true lets it
        /// go on. With no parser, setting it does nothing and reading it gives false.
        /// </summary>
        public bool ShowNextClaim
        {
            set
            {
                if (parser != null)
                    parser.Configuration.Stop = !value;
            }
            get
            {
                return parser != null && !parser.Configuration.Stop;
            }
        }

        public bool IndependantLabFlag
        {
            get
            {
                return _independantLabFlag;
            }
        }

        /// <summary>
        /// Set in WrapUpClaim just before ClaimIsReady is raised. It is true when a search is
        /// active and at least one search option has no ":true" mark for this claim.
        /// </summary>
        public bool ClaimIsNotValid { get; set; }

        #endregion

        #endregion

        #region Handlers

        /// <summary>
        /// Resets per-run counters, the total amount and the working arrays; the constructor calls
        /// it, and it can be called again before the instance is reused. It does not reset the SBR,
        /// SVD, LQ or provider counters or the submitter data, which StartTransactionSet resets at
        /// each ST.
        /// </summary>
        public void InitializeComponents()
        {
            // Setting ShowNextClaim to false sets the parser's Stop flag only when a parser
            // already exists.
            ShowNextClaim = false;
            _independantLabFlag = false;
            _claimCounter = 0;
            ValidClaimsCount = 0;
            boolSubscriberEqPatient = false;
            _independantLabFlag = false;
            LineNum = 0;
            LineProvNum = 0;
            SubscriberLevelCounter = 0;
            PatientLevelCounter = 0;
            ClaimLineCounter = 0;
            mintClaimCounter = 0;
            _totalAmount = 0;
            LoopID = "1000";
            BHT_Array = new string[7];
            itemClaim = new DynamicArray();
            itemReceiver = new DynamicArray();
            itemBillProv = new DynamicArray();
            itemPatient = new DynamicArray();
            itemSubscriber = new DynamicArray();
        }

        public static bool PostAdjudicatedClaim(string version)
        {
            return version.Contains("5010") &&
                   (version.Contains("298") || version.Contains("299") ||
                    version.Contains("300"));
        }

        /// <summary>
        /// Runs at every ST. It clears the loop, the counters and the submitter and receiver data
        /// for the new transaction set, then derives the claim type from X12Version. itemClaim and
        /// the level snapshots are left alone, because HL 20 rebuilds them.
        /// </summary>
        void StartTransactionSet()
        {
            LoopID = "1000";
            
            itemSubmitter = new DynamicArray();
            itemReceiver = new DynamicArray();
            BHT_Array = new string[7];


            boolSubscriberEqPatient = false;
            _independantLabFlag = false;
            SBR_Counter = 0;
            SVD_Counter = 0;
            LQ_Counter = 0;
            _providerCounter = 0;
            LineNum = 0;
            LineProvNum = 0;
            SubscriberLevelCounter = 0;
            PatientLevelCounter = 0;
            ClaimLineCounter = 0;
            mintClaimCounter = 0;

            
            // The checks run in order, so when a version string contains more than one code the
            // last match wins. Any version that matches none of them throws below; the dispatcher
            // logs that exception and rethrows it.
            _claimType = "";
            if (X12Version.Contains("5010"))
            {
                if (X12Version.Contains("222"))
                    _claimType = "P";
                if (X12Version.Contains("223"))
                    _claimType = "I";
                if (X12Version.Contains("224"))
                    _claimType = "D";
                if (X12Version.Contains("225"))
                    _claimType = "R";

                if (X12Version.Contains("298"))
                    _claimType = "P";
                if (X12Version.Contains("299"))
                    _claimType = "I";
                if (X12Version.Contains("300"))
                    _claimType = "D";

                // Only 5010 files compare ST03 with GS08. A mismatch stops the file, and the
                // message quotes the whole ST segment rebuilt with "*" between the elements.
                if (ST_Array[3] != X12Version)
                    throw new ApplicationException("ST03 is different from GS08. Please check EDI file. ST Segment: " + "ST" + "*" + ST_Array.Aggregate((current, i) => current + "*" + i));
            }
            else
            {
                if (X12Version.Contains("96"))
                    _claimType = "I";
                if (X12Version.Contains("97"))
                    _claimType = "D";
                if (X12Version.Contains("98"))
                    _claimType = "P";
            }

            if (string.IsNullOrEmpty(_claimType))
                throw new ApplicationException("Cannot identify the Claim Type in GS_08. Please check EDI file.");

            // Runs at most once per instance, because the flag is cleared right after the start is
            // logged.
            if (_firstSt)
            {
                _startTime = DateTime.Now;
                Log.GetLog().ProcessingInLogFileAtStart(TraidingPartnerID, _claimType);
                _firstSt = false;
            }

        }

        /// <summary>
        /// Copies BHT elements one position up, so BHT01 lands at index 1. The array has seven
        /// slots, so a BHT with more than six elements throws IndexOutOfRangeException after the
        /// first six are stored, and the dispatcher swallows it.
        /// </summary>
        public void BHT_Handler(List<etElement> Elements)
        {
            for (int i = 1; i <= Elements.Count; i++)
                BHT_Array[i] = Elements[i - 1].DataAsString;
        }

        /// <summary>
        /// Stores REF01 and REF02 according to the current loop. Outside loop 1000 it ignores
        /// segments with fewer than two elements or with an empty REF01 or REF02, so the cases
        /// below can index Elements[0] and [1] directly. In loop 1000 it only checks the claim type
        /// for 4010 files and stores nothing.
        /// </summary>
        public void REF_Handler(List<etElement> Elements)
        {
            var elem = Elements.Count;
            if (LoopID != "1000")
            {
                if (elem < 2)
                    return;
                if (string.IsNullOrEmpty(Elements[0].DataAsString)) return;
                if (string.IsNullOrEmpty(Elements[1].DataAsString)) return;
            }
            int i, j;
            string qual;

            switch (LoopID)
            {
                case "1000":
                    if (X12Version.Contains("4010"))
                    {
                        try
                        {
                            if (Elements.ElementAt(0).DataAsString != "87")
                                throw new ApplicationException("Error in REF (LoopID 1000). First element is wrong.");
                            var code = "numClaimType";
                            if (ClaimType == "I")
                                code = "96";
                            if (ClaimType == "D")
                                code = "97";
                            if (ClaimType == "P")
                                code = "98";
                            if (Elements.ElementAt(1).DataAsString.IndexOf(code) < 0)
                                throw new ApplicationException("Cannot identify the Claim Type in REF02 (LoopID 1000). Please check EDI file.");
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            throw new ApplicationException("Cannot identify the Claim Type in REF02 (LoopID 1000). Please check EDI file.");
                        }
                    }
                    break;
                case "2010AA":
                    itemClaim.Value(28).StringValue = Elements[0].DataAsString;       //Medicare billers NPI 
                    itemClaim.Value(29).StringValue = Elements[1].DataAsString;       //Medicare billers PIN
                    break;
                case "2010AB":
                    itemClaim.SubValue(45, 1).StringValue = Elements[0].DataAsString;   //Pay-to LastName.
                    itemClaim.SubValue(46, 1).StringValue = Elements[1].DataAsString;   //Pay-to EIN.
                    break;
                case "2010AC":
                    // 2010AC writes under the latest pay-to entry. The count of field 34 is the
                    // number of pay-to names NM1*87/PE have stored, so the REF lines up with the
                    // NM1 that opened this loop, while 2010AB always uses position 1.
                    j = itemClaim.Field(34).count;
                    itemClaim.SubValue(45, j).StringValue = Elements[0].DataAsString;   //Pay-to LastName.
                    itemClaim.SubValue(46, j).StringValue = Elements[1].DataAsString;   //Pay-to EIN.
                    break;
                case "2010BA":
                    itemClaim.SubValue(72,1).StringValue =  Elements[0].DataAsString;   //Medicare number
                    itemClaim.SubValue(73,1).StringValue =  Elements[1].DataAsString;   //Alt number.
                    // With no patient level, the subscriber's IDs also fill the patient fields 100
                    // and 101.
                    if (boolSubscriberEqPatient)
                    {
                        itemClaim.SubValue(100,1).StringValue = Elements[0].DataAsString;   //Medicare number
                        itemClaim.SubValue(101,1).StringValue =  Elements[1].DataAsString;   //Alt number
                    }
                    break;
                case "2010BB":
                    itemClaim.Value(76).StringValue = Elements[0].DataAsString;     //Subscriber MediCareNumber
                    itemClaim.Value(77).StringValue = Elements[1].DataAsString;     //Subsciber AltNumber
                    break;
                // 2010BC and 2330B share fields 87 and 88, kept apart by SBR_Counter: the first
                // payer lands at position 1 and each 2320 payer at its own later position.
                case "2010BC":
                case "2330B":
                    itemClaim.SubValue(87,SBR_Counter).StringValue = Elements[0].DataAsString;       //Payer Claim Office Number
                    itemClaim.SubValue(88,SBR_Counter).StringValue = Elements[1].DataAsString;       //Other Payer ID (2320 only)
                    break;
                case "2010CA":
                case "2330C":
                    itemClaim.SubValue(100,SBR_Counter).StringValue = Elements[0].DataAsString;      //REF*TJ - Payer Secondary Claim Office Number
                    itemClaim.SubValue(101,SBR_Counter).StringValue = Elements[1].DataAsString;      //REF*TJ - Other Payer Secondary Identifier
                    break;
                // A provider REF goes under the current payer position and the provider index set
                // by the latest 23-loop NM1.
                case "2310":
                case "2330":
                    itemClaim.TextValue(227, SBR_Counter, _providerCounter).StringValue = Elements[0].DataAsString;     //Provider ID Code.
                    itemClaim.TextValue(228, SBR_Counter, _providerCounter).StringValue = Elements[1].DataAsString;     //Provider ID Code value.
                    break;
                case "2330A":
                    itemClaim.SubValue(72,SBR_Counter).StringValue = Elements[0].DataAsString;   //Medicare number
                    itemClaim.SubValue(73,SBR_Counter).StringValue = Elements[1].DataAsString;   //Alt number.
                    break;
                case "2300":
                    itemClaim.Value(134).StringValue = Elements[0].DataAsString;      //CLIA (5010: ….28).
                    itemClaim.Value(135).StringValue = Elements[1].DataAsString;      //Other Sub ID
                    break;

                case "2400":
                    // Each REF on a line takes the next sub-position j under field 288. REF04,
                    // when present, has its component separator replaced with Unidata.TM and goes
                    // to field 287 at the same j.
                    j = itemClaim.Value(288,LineNum).count + 1;
                    itemClaim.SubValue(288,LineNum,j).StringValue = Elements[0].DataAsString;         //REF01  
                    itemClaim.SubValue(289,LineNum,j).StringValue = Elements[1].DataAsString;         //REF02
                    if (Elements.Count > 3)
                        itemClaim.SubValue(287, LineNum, j).StringValue = Elements[3].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);      //REF*G1
                    break;
                case "2410":
                    // Uses the latest LIN entry of the line, the count under field 352, so the REF
                    // attaches to the drug entry LIN_Handler just added.
                    i = itemClaim.Value(352, LineNum).count;
                    itemClaim.TextValue(354, LineNum, i, 1).StringValue = Elements.ElementAt(0).DataAsString;
                    itemClaim.TextValue(354, LineNum, i, 2).StringValue = Elements.ElementAt(1).DataAsString;
                    break;
                case "2420":
                    // Every REF element is followed by character 250, and component separators
                    // inside an element become character 250 as well. A second REF for the same
                    // line provider is appended after Unidata.TM.
                    qual = "";
                    foreach (var el in Elements)
                    {
                        qual += el.DataAsString.Replace(ChParserSubElementSeparator.ToString(), ((char)250).ToString()) + ((char)250).ToString();
                    }

                    if (string.IsNullOrEmpty(itemClaim.SubValue(351, LineNum, LineProvNum).StringValue))
                        itemClaim.SubValue(351, LineNum, LineProvNum).StringValue = qual;
                    else
                        itemClaim.SubValue(351, LineNum, LineProvNum).StringValue += Unidata.TM + qual;
                    break;
            };
        }

        /// <summary>
        /// Opens a name loop and stores the name. The first two characters of LoopID pick the level
        /// (10, 20, 23 or 24) and NM101 picks the loop inside it. Afterwards any NM1*QB outside a
        /// 24 loop is also stored as the referring or lab provider in fields 149 to 151.
        /// </summary>
        public void NM1_Handler(List<etElement> Elements)
        {
            string qualifier = Elements.ElementAt(0).DataAsString;
            // LoopID starts as "1000" and every value assigned in this class has at least four
            // characters, so Substring(0, 2) cannot fail.
            string subLoop = LoopID.Substring(0, 2);

            switch (subLoop)
            {
                //1000 LOOP:
                case "10":
                    switch (qualifier)
                    {
                        // The submitter and receiver arrays are replaced rather than merged, so a
                        // repeated NM1*41 or NM1*40 keeps only its own elements.
                        case "41":       //Submitter Name
                            LoopID = "1000A";
                            itemSubmitter = new DynamicArray();
                            for (int i = 0; i < Elements.Count; i++)
                                itemSubmitter.SubValue(1, 1, (i + 1)).StringValue = Elements[i].DataAsString;
                            break;
                        case "40":       //Receiver Name
                            LoopID = "1000B";
                            itemReceiver = new DynamicArray();
                            for (int i = 0; i < Elements.Count; i++)
                                itemReceiver.SubValue(1, 1, (i + 1)).StringValue = Elements[i].DataAsString;
                            break;
                    }
                    break;
                //2000 LOOP:
                case "20":
                    switch (qualifier)
                    {
                        case "85":
                        case "SJ":       //Billing Provider Name. [Older n1000? used “SJ” but were mapped to “85”]
                            LoopID = "2010AA";

                            // Stores NM103 to NM105 and NM107 to NM109 in fields 18 to 23; NM101,
                            // NM102 and NM106 are not kept for the billing provider.
                            if (Elements.Count > 2)
                                itemClaim.Field(18).StringValue = Elements[2].DataAsString;      //Business or provider local name.
                            if (Elements.Count > 3)
                                itemClaim.Field(19).StringValue = Elements[3].DataAsString;      //Business or provider LastName.
                            if (Elements.Count > 4)
                                itemClaim.Field(20).StringValue = Elements[4].DataAsString;      //Business or provider FirstName.
                            if (Elements.Count > 6)
                                itemClaim.Field(21).StringValue = Elements[6].DataAsString;      //Business or provider Alt personal name (optional).
                            if (Elements.Count > 7)
                                itemClaim.Field(22).StringValue = Elements[7].DataAsString;      //Billing Provider NPI.
                            if (Elements.Count > 8)
                                itemClaim.Field(23).StringValue = Elements[8].DataAsString;      //Billing Provider Taxonomy Code (X12 codeset).

                            break;
                        case "87":
                        case "PE":      //Pay-to provider & Payee.
                            LoopID = qualifier == "87" ? "2010AB" : "2010AC";

                            itemClaim.Value(34).StringValue = Elements[0].DataAsString;         //Pay-To Provider Name. 
                            // The pay-to name was just written to field 34, so its count gives the
                            // position at which the rest of this pay-to entry is stored.
                            var num = itemClaim.Field(34).count;
                            if (Elements.Count > 1)
                                itemClaim.Value(33, num).StringValue = Elements[1].DataAsString;     //Pay-To Provider Locale name.
                            if (Elements.Count > 2)
                                itemClaim.Value(35, num).StringValue = Elements[2].DataAsString;     //Pay-To Provider LastName.
                            if (Elements.Count > 3)
                                itemClaim.Value(36, num).StringValue = Elements[3].DataAsString;     //Pay-To Provider FirstName.
                            if (Elements.Count > 4)
                                itemClaim.Value(37, num).StringValue = Elements[4].DataAsString;     //Pay-To Provider Middle.
                            if (Elements.Count > 6)
                                itemClaim.Value(38, num).StringValue = Elements[6].DataAsString;     //Pay-To Provider PayToNamePrefix.
                            if (Elements.Count > 7)
                                itemClaim.Value(39, num).StringValue = Elements[7].DataAsString;     //Pay-To Provider PayToNameSuffix.
                            if (Elements.Count > 8)
                                itemClaim.Value(40, num).StringValue = Elements[8].DataAsString;     //Pay-To Provider BusinessNameIndicator.

                            break;
                        case "AO":       //Insurance purchaser.
                            LoopID = "2010BB";       //Insurance Purchaser/2010AO.
                            // NM103, NM104, NM105 and NM107 become sub-positions 1 to 4 of field
                            // 74, and NM109 fills field 75.
                            if (Elements.Count > 2)
                                itemClaim.SubValue(74,1,1).StringValue = Elements[2].DataAsString;   //Insured Last or Organization Name.
                            if (Elements.Count > 3)
                                itemClaim.SubValue(74,1,2).StringValue = Elements[3].DataAsString;   //Insured First Name
                            if (Elements.Count > 4)
                                itemClaim.SubValue(74,1,3).StringValue = Elements[4].DataAsString;   //Insured Middle Initial/Name.
                            if (Elements.Count > 6)
                                itemClaim.SubValue(74,1,4).StringValue = Elements[6].DataAsString;   //Insured Name Pref/Prefix.
                            if (Elements.Count > 8)
                                itemClaim.Field(75).StringValue = Elements[8].DataAsString;       //Insured Policy Number/Insured Alt No. (Secondary)
                            break;
                        case "ZD":      //Insurance purchaser.
                            LoopID = "2010BB";       //Insurance Purchaser/2010AO.
                            if (Elements.Count > 2)
                                itemClaim.Value(74,2).StringValue = Elements[2].DataAsString;       //Insured Name/Insured Alt Number. (Secondary)
                            break;
                        case "QC":      //Patient.
                            LoopID = "2010CA";       //Patient Name.
                            // Each nested check stops at the first missing element. NM106 (index
                            // 5) is never stored, so NM107 is kept only when NM105 is present.
                            if (Elements.Count > 2)
                            {
                                itemClaim.Value(90,SBR_Counter).StringValue = Elements[2].DataAsString;       //Patient LastName.
                                if (Elements.Count > 3)
                                {
                                    itemClaim.Value(91, SBR_Counter).StringValue = Elements[3].DataAsString;  //Patient FirstName.
                                    if (Elements.Count > 4)
                                    {
                                        itemClaim.Value(92, SBR_Counter).StringValue = Elements[4].DataAsString;    //Patient MIddle name/Name.
                                        if (Elements.Count > 6)
                                        {
                                            itemClaim.Value(93, SBR_Counter).StringValue = Elements[6].DataAsString;     //Patient NamePref/Prefix.
                                            if (Elements.Count > 7)
                                            {
                                                itemClaim.Value(94, SBR_Counter).StringValue = Elements[7].DataAsString;     //Patient NameSuffix.
                                                if (Elements.Count > 8)
                                                {
                                                    itemClaim.Value(95, SBR_Counter).StringValue = Elements[8].DataAsString;   //Patient Indentification code.
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Search matching: an option equal to NM109 (ID) or NM103 (last name)
                            // gets ":true" appended, which WrapUpClaim checks and then strips.
                            // Once marked, the option no longer equals the raw value, so a mark is
                            // never added twice. A segment shorter than nine elements throws at
                            // Elements[8] here, and the dispatcher's catch ends the handler
                            // silently.
                            if (NeedSearch)
                            {
                                if (SearchOptions.ContainsKey("PatientID") && SearchOptions["PatientID"] == Elements[8].DataAsString)
                                    SearchOptions["PatientID"] = SearchOptions["PatientID"] + ":true";
                                if (SearchOptions.ContainsKey("PatientLast") && SearchOptions["PatientLast"] == Elements[2].DataAsString)
                                    SearchOptions["PatientLast"] = SearchOptions["PatientLast"] + ":true";
                            }
                            break;
                        case "QD":       //Patient information (UB Parent).
                            LoopID = "2010BD";      //Insurance Purchaser/2010AO.
                            // NM103 goes to field 266; NM104, NM105 and NM107 become values 1 to 3
                            // of field 265; NM108 and NM109 go to fields 267 and 268.
                            if (Elements.Count > 2)
                                itemClaim.Field(266).StringValue = Elements[2].DataAsString;      //Rendering Provider AltNumber  
                            if (Elements.Count > 3)
                                itemClaim.Value(265,1).StringValue = Elements[3].DataAsString;    //Rendering Provider EIN
                            if (Elements.Count > 4)
                                itemClaim.Value(265,2).StringValue = Elements[4].DataAsString;    //Rendering Provider SSN
                            if (Elements.Count > 6)
                                itemClaim.Value(265,3).StringValue = Elements[6].DataAsString;    //Rendering Provider Medicaid (Custom)
                            if (Elements.Count > 7)
                                itemClaim.Field(267).StringValue = Elements[7].DataAsString;      //Rendering Provider TaxonomyCode  
                            if (Elements.Count > 8)
                                itemClaim.Field(268).StringValue = Elements[8].DataAsString;      //Rendering Provider StateLicense                    
                            break;
                        case "IL":       //Insured or subscriber.
                            LoopID = "2010BA";
                            if (Elements.Count > 2)
                            {
                                itemClaim.Value(60,SBR_Counter).StringValue = Elements[2].DataAsString;        //Subscriber Last/Organization Name. 
                                if (Elements.Count > 3)
                                {
                                    itemClaim.Value(61, SBR_Counter).StringValue = Elements[3].DataAsString;          //Subscriber First Name. 
                                    if (Elements.Count > 4)
                                    {
                                        itemClaim.Value(62, SBR_Counter).StringValue = Elements[4].DataAsString;           //Subscriber Middle/Name. 
                                        if (Elements.Count > 6)
                                        {
                                            itemClaim.Value(63, SBR_Counter).StringValue = Elements[6].DataAsString;            //Subscriber Name Pref/Prefix.
                                            if (Elements.Count > 7)
                                            {
                                                itemClaim.Value(64, SBR_Counter).StringValue = Elements[7].DataAsString;             //Subscriber Name Suffix. 
                                                if (Elements.Count > 8)
                                                {
                                                    itemClaim.Value(65, SBR_Counter).StringValue = Elements[8].DataAsString;              //MemberId Or Alt No (ID Code). 
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // With no patient level, the first payer's subscriber name and ID are
                            // also copied into the patient fields 90 to 95.
                            if (boolSubscriberEqPatient && SBR_Counter==1 && Elements.Count > 2)
                            {
                                itemClaim.Value(90,SBR_Counter).StringValue = Elements[2].DataAsString;         //Patient LastName.
                                if (Elements.Count > 3)
                                {
                                    itemClaim.Value(91,SBR_Counter).StringValue = Elements[3].DataAsString;      //Patient FirstName.
                                    if (Elements.Count > 4)
                                    {
                                        itemClaim.Value(92, SBR_Counter).StringValue = Elements[4].DataAsString;     //Patient MIddle name/Name.
                                        if (Elements.Count > 6)
                                        {
                                            itemClaim.Value(93, SBR_Counter).StringValue = Elements[6].DataAsString;      //Patient NamePref/Prefix.
                                            if (Elements.Count > 7)
                                            {
                                                itemClaim.Value(94, SBR_Counter).StringValue = Elements[7].DataAsString;      //Patient NameSuffix.
                                                if (Elements.Count > 8)
                                                {
                                                    itemClaim.Value(95, SBR_Counter).StringValue = Elements[8].DataAsString;    //Patient Indentification code.
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (NeedSearch)
                            {
                                if (SearchOptions.ContainsKey("SubscriberID") &&
                                    SearchOptions["SubscriberID"] == Elements[8].DataAsString)
                                    SearchOptions["SubscriberID"] = SearchOptions["SubscriberID"] + ":true";
                                if (SearchOptions.ContainsKey("SubscriberLast") &&
                                    SearchOptions["SubscriberLast"] == Elements[2].DataAsString)
                                    SearchOptions["SubscriberLast"] = SearchOptions["SubscriberLast"] + ":true";
                                // When the subscriber is the patient, the patient search options
                                // are matched against the subscriber's NM109 and NM103 as well.
                                if (boolSubscriberEqPatient)
                                {
                                    if (SearchOptions.ContainsKey("PatientID") &&
                                        SearchOptions["PatientID"] == Elements[8].DataAsString)
                                        SearchOptions["PatientID"] = SearchOptions["PatientID"] + ":true";
                                    if (SearchOptions.ContainsKey("PatientLast") &&
                                        SearchOptions["PatientLast"] == Elements[2].DataAsString)
                                        SearchOptions["PatientLast"] = SearchOptions["PatientLast"] + ":true";
                                }
                            }
                            break;
                        case "PR":       //Payer Name.
                            LoopID = "2010BC";
                            if (Elements.Count > 2)
                                itemClaim.Value(80,SBR_Counter).StringValue = Elements[2].DataAsString;        //Payer Name.
                            if (Elements.Count > 7)
                                itemClaim.Value(81,SBR_Counter).StringValue = Elements[7].DataAsString;        //Pr:PI; 24:PI; XV:NI or payer primary ID.
                            if (Elements.Count > 8)
                                itemClaim.Value(82,SBR_Counter).StringValue = Elements[8].DataAsString;       //SNAME or payer ID.  NM109.
                            break;
                    }
                    break;

                //2300 LOOP:
                case "23":
                    switch (qualifier)
                    {

                        case "QC":       //Patient Name.
                            LoopID = "2330C";
                            // Search matching runs before anything is stored here, so a short
                            // segment that throws at Elements[8] leaves the 2330C patient name
                            // unstored.
                            if (NeedSearch)
                            {
                                if (SearchOptions.ContainsKey("PatientID") &&
                                    SearchOptions["PatientID"] == Elements[8].DataAsString)
                                    SearchOptions["PatientID"] = SearchOptions["PatientID"] + ":true";
                                if (SearchOptions.ContainsKey("PatientLast") &&
                                    SearchOptions["PatientLast"] == Elements[2].DataAsString)
                                    SearchOptions["PatientLast"] = SearchOptions["PatientLast"] + ":true";
                            }
                            // Unlike loop 2010CA, each element is checked on its own here, so
                            // NM107 is stored even when NM105 is missing.
                            if (Elements.Count > 2)
                                itemClaim.Value(90, SBR_Counter).StringValue = Elements[2].DataAsString;       //Patient LastName.
                            if (Elements.Count > 3)
                                itemClaim.Value(91, SBR_Counter).StringValue = Elements[3].DataAsString;      //Patient FirstName.
                            if (Elements.Count > 4)
                                itemClaim.Value(92, SBR_Counter).StringValue = Elements[4].DataAsString;     //Patient MIddle name/Name.
                            if (Elements.Count > 6)
                                itemClaim.Value(93, SBR_Counter).StringValue = Elements[6].DataAsString;      //Patient NamePref/Prefix.
                            if (Elements.Count > 7)
                                itemClaim.Value(94, SBR_Counter).StringValue = Elements[7].DataAsString;      //Patient NameSuffix.
                            if (Elements.Count > 8)
                                itemClaim.Value(95, SBR_Counter).StringValue = Elements[8].DataAsString;    //Patient Indentification code.
                            break;

                        case "IL":       //Insured or subscriber.
                            // The other-subscriber name goes to the same fields 60 to 65 as the
                            // primary subscriber, but at the payer position of the 2320 loop that
                            // opened it.
                            LoopID = "2330A";
                            if (Elements.Count > 2)
                            {
                                itemClaim.Value(60,SBR_Counter).StringValue = Elements[2].DataAsString;        //Subscriber Last/Organization Name. 
                                if (Elements.Count > 3)
                                {
                                    itemClaim.Value(61, SBR_Counter).StringValue = Elements[3].DataAsString;          //Subscriber First Name. 
                                    if (Elements.Count > 4)
                                    {
                                        itemClaim.Value(62, SBR_Counter).StringValue = Elements[4].DataAsString;           //Subscriber Middle/Name. 
                                        if (Elements.Count > 6)
                                        {
                                            itemClaim.Value(63, SBR_Counter).StringValue = Elements[6].DataAsString;            //Subscriber Name Pref/Prefix.
                                            if (Elements.Count > 7)
                                            {
                                                itemClaim.Value(64, SBR_Counter).StringValue = Elements[7].DataAsString;             //Subscriber Name Suffix. 
                                                if (Elements.Count > 8)
                                                {
                                                    itemClaim.Value(65, SBR_Counter).StringValue = Elements[8].DataAsString;              //MemberId Or Alt No (ID Code). 
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (boolSubscriberEqPatient && SBR_Counter==1 && Elements.Count > 2)
                            {
                                itemClaim.Value(90,SBR_Counter).StringValue = Elements[2].DataAsString;         //Patient LastName.
                                if (Elements.Count > 3)
                                {
                                    itemClaim.Value(91,SBR_Counter).StringValue = Elements[3].DataAsString;      //Patient FirstName.
                                    if (Elements.Count > 4)
                                    {
                                        itemClaim.Value(92, SBR_Counter).StringValue = Elements[4].DataAsString;     //Patient MIddle name/Name.
                                        if (Elements.Count > 6)
                                        {
                                            itemClaim.Value(93, SBR_Counter).StringValue = Elements[6].DataAsString;      //Patient NamePref/Prefix.
                                            if (Elements.Count > 7)
                                            {
                                                itemClaim.Value(94, SBR_Counter).StringValue = Elements[7].DataAsString;      //Patient NameSuffix.
                                                if (Elements.Count > 8)
                                                {
                                                    itemClaim.Value(95, SBR_Counter).StringValue = Elements[8].DataAsString;    //Patient Indentification code.
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (NeedSearch)
                            {
                                if (SearchOptions.ContainsKey("SubscriberID") &&
                                    SearchOptions["SubscriberID"] == Elements[8].DataAsString)
                                    SearchOptions["SubscriberID"] = SearchOptions["SubscriberID"] + ":true";
                                if (SearchOptions.ContainsKey("SubscriberLast") &&
                                    SearchOptions["SubscriberLast"] == Elements[2].DataAsString)
                                    SearchOptions["SubscriberLast"] = SearchOptions["SubscriberLast"] + ":true";
                            }
                            break;

                        case "PR":       //Payer Name.
                            LoopID = "2330B";
                            if (Elements.Count > 2)
                                itemClaim.Value(80, SBR_Counter).StringValue = Elements[2].DataAsString;        //Payer Name.
                            if (Elements.Count > 7)
                                itemClaim.Value(81, SBR_Counter).StringValue = Elements[7].DataAsString;        //Pr:PI; 24:PI; XV:NI or payer primary ID.
                            if (Elements.Count > 8)
                                itemClaim.Value(82, SBR_Counter).StringValue = Elements[8].DataAsString;       //SNAME or payer ID.  NM109.
                            break;
                        // Any other NM1 in a 23 loop is taken as a claim-level provider. The
                        // provider index grows, the loop becomes 2310 for the first payer or 2330
                        // for later ones, NM101 goes to field 220, and NM102 onward are joined
                        // with Unidata.TM into field 221.
                        default:
                            _providerCounter++;
                            LoopID = SBR_Counter == 1 ? "2310" : "2330";
                            itemClaim.SubValue(220, SBR_Counter, _providerCounter).StringValue = Elements[0].DataAsString;     //Provider code.  NM101 (DN, QB, etc).
                            if (Elements.Count > 1)
                                itemClaim.SubValue(221, SBR_Counter, _providerCounter).StringValue = Elements[1].DataAsString;     //Provider LastName/GroupName.
                            for (int i = 2; i < Elements.Count; i++)
                                itemClaim.SubValue(221, SBR_Counter, _providerCounter).StringValue += Unidata.TM + Elements[i].DataAsString;

                            // QB switches the loop to 2310C or 2330F, so later REF, PER, PRV, N3
                            // and N4 no longer match the 2310 and 2330 provider cases.
                            if (qualifier == "QB")
                            {
                                LoopID = SBR_Counter == 1 ? "2310C" : "2330F";
                                _independantLabFlag = true;
                            }
                            break;
                    }

                    break;
                //2400 LOOP:
                case "24":
                    // Any NM1 inside a service line opens a line provider. LineProvNum grows, and
                    // every element, each followed by Unidata.TM, goes to field 346 at that index.
                    LoopID = "2420";
                    LineProvNum++;
                    var qual = "";
                    foreach (var el in Elements)
                    {
                        qual += el.DataAsString + Unidata.TM;
                    }
                    itemClaim.SubValue(346, LineNum, LineProvNum).StringValue = qual;
                    if (qualifier == "QB")
                        _independantLabFlag = true;
                    break;
                default:
                    break;
            };

            // In a 23 loop this repeats the QB loop choice made above. In the 10 and 20 levels it
            // is the only place where QB is handled.
            if (LoopID.Substring(0, 2) != "24" && qualifier == "QB")       //3rd party ref provider (Independent Lab).
            {
                LoopID = SBR_Counter == 1 ? "2310C" : "2330F";
                _independantLabFlag = true;

                if (Elements.Count > 2)
                    itemClaim.SubValue(149, SBR_Counter, 1).StringValue = Elements[2].DataAsString;     //Ref Prov LastorOrg Name.  NM103.
                if (Elements.Count > 3)
                    itemClaim.SubValue(149, SBR_Counter, 2).StringValue = Elements[3].DataAsString;     //Ref Prov FirstName.       NM104.
                if (Elements.Count > 4)
                    itemClaim.SubValue(149, SBR_Counter, 3).StringValue = Elements[4].DataAsString;     //Ref Prov Middle.           NM105.  + NM106 in 4010.
                if (Elements.Count > 6)
                    itemClaim.SubValue(149, SBR_Counter, 4).StringValue = Elements[6].DataAsString;     //Ref Prov Suffix.          NM107.
                if (Elements.Count > 7)
                    itemClaim.Value(150, SBR_Counter).StringValue = Elements[7].DataAsString;     //Ref Prov data qualifier + NM109.
                if (Elements.Count > 8)
                    itemClaim.Value(151, SBR_Counter).StringValue = Elements[8].DataAsString;     //Ref Prov ID.              NM109.
            }
        }

        /// <summary>
        /// Stores contact data for the current loop; loops not listed are ignored. In loop 2420
        /// every element, each followed by Unidata.TM, goes to field 350 beside the current line
        /// provider.
        /// </summary>
        public void PER_Handler(List<etElement> Elements)
        {
            if (LoopID != "2420")
            {
                switch (LoopID)
                {
                    case "1000A":
                        // The submitter's PER elements start at position 2 of SubValue(1, 2), so
                        // PER01 lands at 2 and PER02 at 3.
                        for (int i = 0; i < Elements.Count; i++)
                            itemSubmitter.SubValue(1, 2, (i + 2)).StringValue = Elements[i].DataAsString;
                        break;
                    case "2010AA":
                        if (Elements.Count > 1)
                            itemClaim.Field(30).StringValue = Elements[1].DataAsString;               //Contact Name.
                        if (Elements.Count > 2)
                            itemClaim.Value(31, 1).StringValue = Elements[2].DataAsString;          //1st Contact method.
                        if (Elements.Count > 3)
                            itemClaim.Value(32, 1).StringValue = Elements[3].DataAsString;          //1st Contact method.
                        // The second and third contact pairs are stored only when their qualifier
                        // is non-empty. A qualifier without its number makes Elements[5] or
                        // Elements[7] throw, and the dispatcher's catch ends the handler there.
                        if (Elements.Count > 4)
                        {
                            if (!String.IsNullOrEmpty(Elements[4].DataAsString))
                            {
                                itemClaim.Value(31, 2).StringValue = Elements[4].DataAsString;        //2nd Contact method.
                                itemClaim.Value(32, 2).StringValue = Elements[5].DataAsString;        //2nd Contact method.
                            }
                        }
                        if (Elements.Count > 6)
                        {
                            if (!String.IsNullOrEmpty(Elements[6].DataAsString))
                            {
                                itemClaim.Value(31, 3).StringValue = Elements[6].DataAsString;         //3rd Contact method.
                                itemClaim.Value(32, 3).StringValue = Elements[7].DataAsString;         //3rd Contact method.
                            }
                        }
                        break;
                    case "2010BA":
                        string item = "";
                        // PER01 is dropped, and PER02 onward are joined with Unidata.VM. Trim then
                        // removes VM characters at both ends, so empty leading or trailing
                        // elements leave no marker.
                        for (int i = 1; i < Elements.Count; i++)
                        {
                            item += Elements[i].DataAsString + Unidata.VM;
                        }
                        item = item.Trim(Convert.ToChar(Unidata.VM));
                        itemClaim.Field(59).StringValue = item;
                        break;
                    case "2010CA":
                        string value = "";
                        for (int i = 1; i < Elements.Count; i++)
                        {
                            value += Elements[i].DataAsString + Unidata.VM;
                        }
                        value = value.Trim(Convert.ToChar(Unidata.VM));
                        itemClaim.Field(104).StringValue = value;
                        break;
                    case "2330B":
                        string tmpStr = "";
                        foreach (var el in Elements)
                        {
                            // Each element is prefixed with character 251. TrimEnd then removes
                            // trailing 251 characters and spaces, so empty trailing elements
                            // vanish but the leading 251 stays.
                            tmpStr = tmpStr + ((char)251).ToString() + el.DataAsString;
                        }
                        itemClaim.SubValue(79, SBR_Counter).StringValue = tmpStr.TrimEnd((char)251, ' ');
                        break;
                    // Provider contacts are stored only for loop 2310; a PER in loop 2330 matches
                    // no case. PER03 is read together with PER04, and PER05 together with PER06.
                    case "2310":  //provider ID contacts
                        if ((Elements.Count > 1))
                            itemClaim.SubValue(229, SBR_Counter, _providerCounter).StringValue = Elements[1].DataAsString;     //Provider Contact Name.
                        if ((Elements.Count > 2))
                        {
                            itemClaim.TextValue(225, SBR_Counter, _providerCounter, 1).StringValue = Elements[2].DataAsString;     //Provider 1st CommNum Qual.
                            itemClaim.TextValue(226, SBR_Counter, _providerCounter, 1).StringValue = Elements[3].DataAsString;     //Provider 1st CommNum.
                            if (Elements.Count > 4)
                            {
                                itemClaim.TextValue(225, SBR_Counter, _providerCounter, 2).StringValue = Elements[4].DataAsString;     //Provider 2nd CommNum Qual.
                                itemClaim.TextValue(226, SBR_Counter, _providerCounter, 2).StringValue = Elements[5].DataAsString;     //Provider 2nd CommNum.
                            }
                        }
                        break;
                }
            }
            else
            {
                string item = "";
                foreach (var el in Elements)
                {
                    item += el.DataAsString + Unidata.TM;
                }

                itemClaim.SubValue(350, LineNum, LineProvNum).StringValue = item;
            }
        }

        /// <summary>
        /// Opens a hierarchical level chosen by HL03: 20 is the billing provider, 22 the subscriber
        /// and 23 the patient; other codes are ignored. Each level finishes the previous claim when
        /// one is open and reseeds itemClaim from the snapshot of the level above.
        /// </summary>
        public void HL_Handler(List<etElement> Elements)
        {
            string hlCode = Elements[2].DataAsString;
            switch (hlCode)
            {
                case "20":  //BillProv.
                    LoopID = "2000A";
                    SubscriberLevelCounter = 0;
                    PatientLevelCounter = 0;

                    // An HL01 other than 1 means an earlier level exists, so its pending claim is
                    // wrapped up before the new provider starts. A non-numeric HL01 makes Convert
                    // throw FormatException, which the dispatcher logs and rethrows.
                    if (Convert.ToInt32(Elements[0].DataAsString) != 1)
                        WrapUpClaim();

                    itemBillProv = new DynamicArray();

                    // ISA values are read by element number, so ISA06 is at index 6. The date and
                    // time go through StringFunc.DateFormat with the D6 and TM formats.
                    itemBillProv.Value(1, 1).StringValue = ISA_Array[6];                                             //ISA06:  SenderID.
                    itemBillProv.Value(1, 2).StringValue = ISA_Array[5];                                             //ISA05: SenderIDQualifier.
                    itemBillProv.Value(1, 3).StringValue = ISA_Array[1];                                             //ISA01: AuthCode.
                    itemBillProv.Value(1, 4).StringValue = ISA_Array[2];                                             //ISA02: AuthInfo.
                    itemBillProv.Value(1, 5).StringValue = ISA_Array[3];                                             //ISA03: SecurityInfoQual.
                    itemBillProv.Value(1, 6).StringValue = ISA_Array[4];                                             //ISA04: SecurityInfo.
                    itemBillProv.Value(1, 7).StringValue = ISA_Array[7];                                             //ISA07: ReceiverIDQual.
                    itemBillProv.Value(1, 8).StringValue = ISA_Array[8];                                             //ISA08: ReceiverID.
                    itemBillProv.Value(1, 9).StringValue = StringFunc.DateFormat(ISA_Array[9], "D6");                //ISA09: D.
                    itemBillProv.Value(1, 10).StringValue = StringFunc.DateFormat(ISA_Array[10], "TM");              //ISA10: T.
                    itemBillProv.Value(1, 11).StringValue = ISA_Array[11];                                           //ISA11: RepetitionSeparator.
                    itemBillProv.Value(1, 12).StringValue = ISA_Array[12];                                           //ISA12: Version.
                    itemBillProv.Value(1, 13).StringValue = ISA_Array[13];                                           //ISA13: ControlNumber.
                    itemBillProv.Value(1, 14).StringValue = ISA_Array[14];                                           //ISA14: ResponseRequest.
                    itemBillProv.Value(1, 15).StringValue = ISA_Array[15];                                           //                         TA1 Flag]

                    #region GS

                    // Submitter and receiver parts come from the NM1*41 and NM1*40 stored in loop
                    // 1000, so those segments must come before the first HL of the transaction
                    // set.
                    itemBillProv.Value(2, 1).StringValue = itemSubmitter.Value(1, 1).StringValue;                    //GS02: GS_SenderID.
                    itemBillProv.Value(2, 2).StringValue = itemSubmitter.Value(1, 2).StringValue;                    //GS03: GS_ReceiverID.
                    itemBillProv.Value(2, 3).StringValue = itemReceiver.Value(1, 1).StringValue;
                    itemBillProv.Value(2, 4).StringValue = GS_Array[8];                                              //GS08: GS_Version.

                    itemBillProv.SubValue(2, 5, 1).StringValue = GS_Array[2];                                        //GS1: Claim type.
                    itemBillProv.SubValue(2, 5, 2).StringValue = GS_Array[3];                                        //GS2: GS_SenderID.
                    itemBillProv.SubValue(2, 5, 3).StringValue = StringFunc.DateFormat(GS_Array[4], "D8");           //GS4: D.
                    itemBillProv.SubValue(2, 5, 4).StringValue = StringFunc.DateFormat(GS_Array[5], "TM");           //GS5: T.
                    itemBillProv.SubValue(2, 5, 5).StringValue = GS_Array[6];                                        //GS6: GS_DataElem_Sep.

                    itemBillProv.Value(2, 6).StringValue = ST_Array[2];                                              //ST02. TransactionSet control number.

                    #endregion GS

                    #region BHT

                    // BHT must come before HL 20; otherwise these copies read the empty array that
                    // StartTransactionSet created.
                    itemBillProv.Value(3, 1).StringValue = StringFunc.DateFormat(BHT_Array[4], "D8");                //BHT04. Date [CCYYMMDD].
                    itemBillProv.Value(3, 2).StringValue = StringFunc.DateFormat(BHT_Array[5], "TM");                //BHT05. Time.
                    // Field 4 holds the local processing date, not a date taken from the file.
                    itemBillProv.Field(4).StringValue = DateTime.Now.ToShortDateString();
                    for (int j = 1; j < BHT_Array.Length; j++)
                        itemBillProv.Value(15, j).StringValue = BHT_Array[j];
                    #endregion BHT

                    // Lower-level snapshots belong to the previous provider, so they are disposed
                    // and dropped before the new claim is seeded.
                    if (itemSubscriber != null)
                    {
                        itemSubscriber.Dispose();
                        itemSubscriber = null;
                    }
                    if (itemPatient != null)
                    {
                        itemPatient.Dispose();
                        itemPatient = null;
                    }

                    itemClaim = new DynamicArray {StringValue = itemBillProv.StringValue};
                    
                    break;


                case "22":  //Subscriber.
                    // For the first subscriber under a provider, the claim built so far (envelope
                    // plus 2000A and 2010AA data) becomes the provider snapshot that every claim
                    // under this provider starts from.
                    if (SubscriberLevelCounter == 0)
                        itemBillProv = itemClaim;          // bill level
                    SubscriberLevelCounter++;
                    // A later subscriber sibling first closes the previous subscriber's claim.
                    if (SubscriberLevelCounter > 1)    // child not first
                        WrapUpClaim();


                    LoopID = "2000B";
                    SBR_Counter = 0;
                    mintClaimCounter = 0;

                    if (itemSubscriber != null)
                    {
                        itemSubscriber.Dispose();
                        itemSubscriber = null;
                    }
                    if (itemPatient != null)
                    {
                        itemPatient.Dispose();
                        itemPatient = null;
                    }


                    itemClaim = new DynamicArray {StringValue = itemBillProv.StringValue};

                    

                    // HL04 decides whether patient data comes from the subscriber. 0 means no
                    // child level, so subscriber segments also fill the patient fields. 1 expects
                    // a patient HL and restarts patient counting.
                    if (Elements[3].DataAsString.Trim() == "0")
                    {
                        boolSubscriberEqPatient = true;
                    }

                    if (Elements[3].DataAsString.Trim() == "1")
                    {
                        boolSubscriberEqPatient = false;
                        PatientLevelCounter = 0;
                    }

                    break;

                case "23":  //Patient.
                    LoopID = "2000C";
                    // The first patient under a subscriber, arriving before any CLM at subscriber
                    // level, saves the subscriber-level claim as the base for every patient below
                    // it.
                    if (PatientLevelCounter == 0 && mintClaimCounter == 0)  //First patient.
                        itemSubscriber = new DynamicArray { StringValue = itemClaim.StringValue };
                    PatientLevelCounter++;

                    // A second patient, or a patient after a subscriber-level CLM, wraps up the
                    // claim that is open.
                    if (PatientLevelCounter > 1 || mintClaimCounter > 0)     // child not first
                        WrapUpClaim();


                    SBR_Counter = 1;
                    _providerCounter = 0;
                    itemClaim = new DynamicArray();

                    // Without a subscriber snapshot, the claim restarts from itemPatient when one
                    // exists, with patient fields 90 to 104 cleared so the previous patient's data
                    // does not carry over.
                    if (itemSubscriber == null)
                    {
                        if (itemPatient != null)
                            itemClaim.StringValue = itemPatient.StringValue;
                        for (int j = 90; j <= 104; j++)
                            itemClaim.Field(j).StringValue = "";
                    }
                    else
                        itemClaim.StringValue = itemSubscriber.StringValue;
                    // WrapUpClaim stripped the search marks that the earlier NM1 segments set, so
                    // they are set again from the copied level data. When the marks are still
                    // present, the equality test fails and nothing is added twice.
                    MarkLevelSearchMatches();



                    // Reset so that this patient's first CLM does not wrap up again and instead
                    // takes the itemPatient snapshot.
                    mintClaimCounter = 0;
         
                    
                    break;
            };
        }

        /// <summary>
        /// In 2000A it stores PRV01 to PRV03 in field 17. In 2310 and 2330 it stores them under the
        /// current provider at text positions 1 to 3 of field 224. In 2420 all elements, joined by
        /// Unidata.TM, go to field 349. Other loops ignore it.
        /// </summary>
        public void PRV_Handler(List<etElement> Elements)
        {
            if (LoopID != "2420")
            {
                switch(LoopID)
                {
                    case "2000A":
                        itemClaim.Value(17, 1).StringValue = Elements[0].DataAsString;      //PRV1:  ProviderCode [PT PC PE].
                        if (Elements.Count > 1)
                            itemClaim.Value(17, 2).StringValue = Elements[1].DataAsString;  //PRV3:  Taxonomy Code.                          
                        if (Elements.Count > 2)
                            itemClaim.Value(17, 3).StringValue = Elements[2].DataAsString;  //PRV4:  State License Num.
                        break;


                    case "2310":
                    case "2330":
                        itemClaim.TextValue(224, SBR_Counter, _providerCounter, 1).StringValue = Elements[0].DataAsString;      //PRV1:  ProviderCode [PT PC PE].
                        if (Elements.Count > 1)
                        {
                            itemClaim.TextValue(224, SBR_Counter, _providerCounter, 2).StringValue = Elements[1].DataAsString;  //PRV3:  Taxonomy Code.                          
                            if (Elements.Count > 2)
                            {
                                itemClaim.TextValue(224, SBR_Counter, _providerCounter, 3).StringValue = Elements[2].DataAsString;  //PRV4:  State License Num.                          
                            }
                        }
                        break;
                }
            }
            else
            {
                string item = "";
                foreach (var el in Elements)
                {
                    item += el.DataAsString + Unidata.TM;
                }

                itemClaim.SubValue(349, LineNum, LineProvNum).StringValue = item;
            }
        }

        /// <summary>
        /// Stores CUR01 and CUR02 in field 16 whatever the loop, so a later CUR overwrites an
        /// earlier one.
        /// </summary>
        public void CUR_Handler(List<etElement> Elements)
        {
            itemClaim.Value(16, 1).StringValue = Elements[0].DataAsString;     //CUR02
            if (Elements.Count > 1)
                itemClaim.Value(16, 2).StringValue = Elements[1].DataAsString;     //CUR02
        }

        public void N3_Handler(List<etElement> Elements)
        {
            if (LoopID != "2420")
            {
                switch (LoopID)
                {
                    case "2010AA":           //Bill address.
                        itemClaim.Value(24,1).StringValue = Elements[0].DataAsString;  //N301.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.Value(24, 2).StringValue = Elements[1].DataAsString;  //N302.
                        }
                        break;
                    case "2010AB":           //Pay-To provider address.
                        itemClaim.SubValue(41,1,1).StringValue = Elements[0].DataAsString;  //N301.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.SubValue(41, 1, 2).StringValue = Elements[1].DataAsString;  //N302.
                        }
                        break;
                    case "2010AC":           //Pay-To provider address.
                        // Same pay-to index that REF uses in 2010AC: the count of field 34.
                        var n = itemClaim.Field(34).count;
                        itemClaim.SubValue(41,n,1).StringValue = Elements[0].DataAsString;    //N301.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.SubValue(41, n, 2).StringValue = Elements[1].DataAsString;    //N302.
                        }
                        break;
                    case "2010CA":           //Patient address.
                        itemClaim.SubValue(96,1,1).StringValue = Elements[0].DataAsString;     //N301. Patient Address.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.SubValue(96, 1, 2).StringValue = Elements[1].DataAsString;     //N302. Extra Patient address.
                        }
                        break;
                    case "2010BA":           //Subscriber & Patient address.
                        itemClaim.Value(66,1).StringValue = Elements[0].DataAsString;    //N301. Subscriber Address.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.SubValue(66,1,2).StringValue = Elements[1].DataAsString;    //N302. Extra Subscriber address.
                        }
                        // When the subscriber is the patient, the address is copied into the
                        // patient fields 96 as well.
                        if (boolSubscriberEqPatient)
                        {
                            itemClaim.SubValue(96,1,1).StringValue = Elements[0].DataAsString;  //N301.
                            if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                            {
                                itemClaim.SubValue(96, 1, 2).StringValue = Elements[1].DataAsString;  //N302.
                            }
                        }
                        
                        break;
                    case "2010BC":           //Payer Address.
                    case "2330B":
                        itemClaim.Value(83, SBR_Counter).StringValue = Elements[0].DataAsString;    //N301. Payer Address.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.SubValue(83,SBR_Counter,2).StringValue = Elements[1].DataAsString;    //N302. Extra Payer address.
                        }
                        break;
                    case "2010BD":           //Pay-To provider address.
                        itemClaim.Value(269,1).StringValue = Elements[0].DataAsString;      //N301. Pay-To address.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.Value(269, 2).StringValue = Elements[1].DataAsString;     //N302. Extra Pay-To address.
                        }
                        break;
                    case "2310":
                    case "2330":  //provider ID contacts.
                        // Provider address: N301 goes to field 222 under the payer and provider
                        // index, and N302 to text position 2 of the same slot.
                        itemClaim.SubValue(222, SBR_Counter, _providerCounter).StringValue = Elements[0].DataAsString;      //N301. Pay-To address.
                        if (Elements.Count > 1)
                        {
                            itemClaim.TextValue(222, SBR_Counter, _providerCounter, 2).StringValue = Elements[1].DataAsString;      //N302. Extra Pay-To address.
                        }
                        break;
                    
                    case "2330A":
                        itemClaim.Value(66,SBR_Counter).StringValue = Elements[0].DataAsString;      //N301.
                        if (Elements.Count > 1 && !string.IsNullOrEmpty(Elements[1].DataAsString))
                        {
                            itemClaim.SubValue(66,SBR_Counter,2).StringValue = Elements[1].DataAsString;      //N302.
                        }
                        break;
                    case "2330C":
                        itemClaim.Value(356,SBR_Counter).StringValue = Elements[0].DataAsString;      //N301.
                        if (Elements.Count > 1)
                        {
                            itemClaim.SubValue(356,SBR_Counter,2).StringValue = Elements[1].DataAsString;      //N302.
                        }
                        break;
                }
            }
            else
            {
                string item = "";

                foreach (var el in Elements)
                {
                        item += el.DataAsString + Unidata.TM;
                }

                itemClaim.SubValue(347, LineNum, LineProvNum).StringValue = item;
            }
        }

        /// <summary>
        /// City, state, ZIP and country codes for the current loop. The 2010BA and 2330 cases nest
        /// their checks, so a later element is kept only when the earlier ones exist, while 2010CA
        /// checks each index on its own. In 2420 all elements joined by Unidata.TM go to field 348.
        /// </summary>
        public void N4_Handler(List<etElement> Elements)
        {
            if (LoopID != "2420")
            {
                int k;
                switch (LoopID)
                {
                    case "2010AA":           //Bill address.
                        itemClaim.Field(25).StringValue = Elements[0].DataAsString;      //N401. Bill City.
                        if (Elements.Count > 1)
                            itemClaim.Field(26).StringValue = Elements[1].DataAsString;      //N402. Bill State.
                        if (Elements.Count > 2)
                            itemClaim.Value(27, 1).StringValue = Elements[2].DataAsString;      //N403. Bill Zip.
                        if (Elements.Count > 3)
                            itemClaim.Value(27, 2).StringValue = Elements[3].DataAsString;      //N404. Bill Country.
                        if (Elements.Count > 6)
                            itemClaim.Value(27, 3).StringValue = Elements[6].DataAsString;      //N407. Bill Country.
                        break;
                    case "2010AB":           //Pay-To provider address.
                        itemClaim.Value(42,1).StringValue = Elements[0].DataAsString;  //N402.
                        if (Elements.Count > 1)
                            itemClaim.Value(43,1).StringValue = Elements[1].DataAsString;  //N403.
                        if (Elements.Count > 2)
                            itemClaim.Value(44,1).StringValue = Elements[2].DataAsString;  //N404.
                        break;
                    case "2010AC":           //Pay-To provider address.
                        k = itemClaim.Field(34).count;
                        itemClaim.Value(42,k).StringValue = Elements[0].DataAsString;    //N402.
                        if (Elements.Count > 1)
                            itemClaim.Value(43,k).StringValue = Elements[1].DataAsString;    //N403.
                        if (Elements.Count > 2)
                            itemClaim.Value(44,k).StringValue = Elements[2].DataAsString;    //N404.
                        break;
                    case "2010CA":           //Patient address.
                        itemClaim.Field(97).StringValue = Elements[0].DataAsString;     //N401.  Pt City.
                        if (Elements.Count > 1)
                            itemClaim.Field(98).StringValue = Elements[1].DataAsString;     //N402.  Pt State.
                        // Patient ZIP parts use sub-positions of field 99: N403 at 1, N404 at 2,
                        // N407 at 3 and N406 at 4.
                        if (Elements.Count > 2)
                            itemClaim.SubValue(99,1,1).StringValue = Elements[2].DataAsString;  //N403.
                        if (Elements.Count > 3)
                            itemClaim.SubValue(99,1,2).StringValue = Elements[3].DataAsString;  //N404.
                        if (Elements.Count > 5)
                            itemClaim.SubValue(99,1,4).StringValue = Elements[5].DataAsString;  //N406.
                        if (Elements.Count > 6)
                            itemClaim.SubValue(99, 1,3).StringValue = Elements[6].DataAsString;  //N407.
                        break;
                    case "2010BA":           //Subscriber & Patient address.
                        itemClaim.Field(67).StringValue = Elements[0].DataAsString;     //N401.
                        if (Elements.Count > 1)
                            itemClaim.Field(68).StringValue = Elements[1].DataAsString;     //N402.
                        if (Elements.Count > 2)
                        {
                            itemClaim.SubValue(69,1,1).StringValue = Elements[2].DataAsString;  //N403.
                            if (Elements.Count > 3)
                            {
                                itemClaim.SubValue(69,1,2).StringValue = Elements[3].DataAsString;  //N404.
                                if (Elements.Count > 5)
                                {
                                    itemClaim.SubValue(69,1,4).StringValue = Elements[5].DataAsString;  //N406.
                                    if (Elements.Count > 6)
                                        itemClaim.SubValue(69,1,3).StringValue = Elements[6].DataAsString;  //N407.
                                }
                            }
                        }
                        // When the subscriber is the patient, the same city, state and ZIP parts
                        // also fill the patient fields 97 to 99.
                        if (boolSubscriberEqPatient)
                        {
                            itemClaim.Field(97).StringValue = Elements[0].DataAsString;  //N401.  Pt C
                            if (Elements.Count > 1)
                                itemClaim.Field(98).StringValue = Elements[1].DataAsString;  //N402.  Pt St
                            if (Elements.Count > 2)
                            {
                                itemClaim.SubValue(99,1,1).StringValue = Elements[2].DataAsString;  //N403.
                                if (Elements.Count > 3)
                                {
                                    itemClaim.SubValue(99,1,2).StringValue = Elements[3].DataAsString;  //N404.
                                    if (Elements.Count > 5)
                                    {
                                        itemClaim.SubValue(99,1,4).StringValue = Elements[5].DataAsString;  //N406.
                                        if (Elements.Count > 6)
                                        {
                                            itemClaim.SubValue(99, 1,3).StringValue = Elements[6].DataAsString;  //N407.
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    case "2330A":            //Subscriber Secondary.
                        itemClaim.Value(67,SBR_Counter).StringValue = Elements[0].DataAsString;      //N401.  Ins City.
                        if (Elements.Count > 1)
                        {
                            itemClaim.Value(68, SBR_Counter).StringValue = Elements[1].DataAsString;       //N402.  Ins State.
                            if (Elements.Count > 2)
                            {
                                itemClaim.SubValue(69,SBR_Counter,1).StringValue = Elements[2].DataAsString;   //N403.
                                if (Elements.Count > 3)
                                {
                                    itemClaim.SubValue(69,SBR_Counter,2).StringValue = Elements[3].DataAsString;   //N404.
                                    if (Elements.Count > 6)
                                        itemClaim.SubValue(69,SBR_Counter,3).StringValue = Elements[6].DataAsString;   //N407.
                                }
                            }
                        }
                        break;
                    case "2330C":
                        itemClaim.SubValue(357,SBR_Counter,1).StringValue = Elements[0].DataAsString;     //N401.  Pt City.
                        if (Elements.Count > 1)
                        {
                            itemClaim.SubValue(357, SBR_Counter, 2).StringValue = Elements[1].DataAsString;    //N402.  Pt State.
                            if (Elements.Count > 2)
                            {
                                itemClaim.SubValue(357,SBR_Counter,3).StringValue = Elements[2].DataAsString;    //N403.
                                if (Elements.Count > 3)
                                {
                                    itemClaim.SubValue(357,SBR_Counter,4).StringValue = Elements[3].DataAsString;    //N404.
                                    if (Elements.Count > 6)
                                        itemClaim.SubValue(357,SBR_Counter,5).StringValue = Elements[6].DataAsString;    //N407.
                                }
                            }
                        }
                        break;
                    case "2010BC":
                    case "2330B":
                        itemClaim.Value(84,SBR_Counter).StringValue = Elements[0].DataAsString;    //N401. Other Pay-to provider City.
                        if (Elements.Count > 1)
                        {
                            itemClaim.Value(85, SBR_Counter).StringValue = Elements[1].DataAsString;   //N402. Other Pay-to provider State.
                            if (Elements.Count > 2)
                                itemClaim.Value(86, SBR_Counter).StringValue = Elements[2].DataAsString;   //N403. Other Pay-to provider Zip.
                        }
                        break;
                    case "2010BD":           //Pay-To provider address.
                        itemClaim.Field(270).StringValue = Elements[0].DataAsString;  //N401.
                        if (Elements.Count > 1)
                        {
                            itemClaim.Field(271).StringValue = Elements[1].DataAsString;  //N402.
                            if (Elements.Count > 2)
                                itemClaim.Field(272).StringValue = Elements[2].DataAsString;  //N403.
                        }
                        break;
                    case "2310":
                    case "2330":  //provider ID contacts.
                        itemClaim.SubValue(223, SBR_Counter, _providerCounter).StringValue = Elements[0].DataAsString;      //N401. ID City.
                        // A provider's N4 keeps every element in one slot, joined by Unidata.TM.
                        for (int i = 1; i < Elements.Count; i++)
                            itemClaim.SubValue(223, SBR_Counter, _providerCounter).StringValue += Unidata.TM + Elements[i].DataAsString;        //N401. ID City.
                        break;
                }
            }
            else
            {
                string item = "";
                foreach (var el in Elements)
                {
                    item += el.DataAsString + Unidata.TM;
                }
                itemClaim.SubValue(348, LineNum, LineProvNum).StringValue = item;
            }
        }

        /// <summary>
        /// Each SBR opens the next payer position and resets the provider index. Inside any 23 loop
        /// it also sets LoopID to 2320, so the DMG and AMT that follow use the other-subscriber
        /// cases. SBR02 onward are stored in order until the first missing element; SBR07 and SBR08
        /// are not kept.
        /// </summary>
        public void SBR_Handler(List<etElement> Elements)
        {
            SBR_Counter = SBR_Counter + 1;
            _providerCounter = 0;
            if (LoopID.Substring(0, 2) == "23")
                LoopID = "2320";

            itemClaim.Value(50, SBR_Counter).StringValue = Elements[0].DataAsString;
            // first is filled already
            if (Elements.Count > 1)
                itemClaim.Value(54, SBR_Counter).StringValue = Elements[1].DataAsString;
            else
                return;
            if (Elements.Count > 2)
                itemClaim.Value(51, SBR_Counter).StringValue = Elements[2].DataAsString;
            else
                return;
            if (Elements.Count > 3)
                itemClaim.Value(52, SBR_Counter).StringValue = Elements[3].DataAsString;
            else
                return;
            if (Elements.Count > 4)
                itemClaim.Value(137, SBR_Counter).StringValue = Elements[4].DataAsString;
            else
                return;
            if (Elements.Count > 5)
                itemClaim.Value(49, SBR_Counter).StringValue = Elements[5].DataAsString;
            else
                return;
            if (Elements.Count > 8)
                itemClaim.Value(53, SBR_Counter).StringValue = Elements[8].DataAsString;
        }

        /// <summary>
        /// Demographics for the subscriber (2010BA), the patient (2010CA) and another subscriber
        /// (2320); other loops ignore DMG. DMG02 is formatted with DMG01 as its date format and
        /// stored through Iconv with "D". DMG05 has its repetition and component separators
        /// replaced with Unidata.SVM and Unidata.TM.
        /// </summary>
        public void DMG_Handler(List<etElement> Elements)
        {
            switch (LoopID)
            {

                case "2010BA":
                    itemClaim.Iconv(StringFunc.DateFormat(Elements[1].DataAsString, Elements[0].DataAsString), "D", 70, 1);     //Subscriber DOB.
                    if (Elements.Count > 2)
                        itemClaim.Value(71, 1).StringValue = Elements[2].DataAsString;      //Subscriber Sex.
                    if (Elements.Count > 3)
                        itemClaim.Value(106, 1).StringValue = Elements[3].DataAsString;      //Subscriber MedicareMarital.
                    if (Elements.Count > 4)
                    {
                        itemClaim.Value(78, 1).StringValue = Elements[4].DataAsString.Replace(ParserRepetitionSeparator.ToString(), Unidata.SVM).Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);     //Subscriber Race.
                        if (Elements.Count > 10)
                            itemClaim.Value(106, 2).StringValue = Elements[10].DataAsString;      //Subscriber MedicareMarital.
                    }
                    // When the subscriber is the patient, birth date, sex, marital status and race
                    // are also written to the patient fields 102 to 107.
                    if (boolSubscriberEqPatient)
                    {
                        itemClaim.Iconv(StringFunc.DateFormat(Elements[1].DataAsString, Elements[0].DataAsString), "D", 102, 1);     //Patient DOB.
                        if (Elements.Count > 2)
                            itemClaim.Value(103, 1).StringValue = Elements[2].DataAsString;      //Patient Sex.
                        if (Elements.Count > 3)
                            itemClaim.Value(107, 1).StringValue = Elements[3].DataAsString;      //Patient Marital.
                        if (Elements.Count >= 5)
                        {
                            itemClaim.Value(105, 1).StringValue = Elements[4].DataAsString.Replace(ParserRepetitionSeparator.ToString(), Unidata.SVM).Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);       //Patient Race.
                            if (Elements.Count > 10)
                                itemClaim.Value(107, 2).StringValue = Elements[10].DataAsString;      //Subscriber MedicareMarital.
                        }
                    }
                    break;
                case "2010CA":
                    itemClaim.Iconv(StringFunc.DateFormat(Elements[1].DataAsString, Elements[0].DataAsString), "D", 102, 1);     //Patient DOB.
                    if (Elements.Count > 2)
                        itemClaim.Value(103, 1).StringValue = Elements[2].DataAsString;      //Patient Sex.
                    if (Elements.Count > 3)
                        itemClaim.Value(107, 1).StringValue = Elements[3].DataAsString;      //Patient Marital.
                    if (Elements.Count > 4)
                        itemClaim.Value(105, 1).StringValue = Elements[4].DataAsString.Replace(ParserRepetitionSeparator.ToString(), Unidata.SVM).Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);       //Patient Race.
                    if (Elements.Count > 10)
                        itemClaim.Value(107, 2).StringValue = Elements[10].DataAsString;      //Subscriber MedicareMarital.
                    break;
                case "2320":
                    itemClaim.Iconv(StringFunc.DateFormat(Elements[1].DataAsString, Elements[0].DataAsString), "D", 70, SBR_Counter);     //Subscriber DOB.
                    if (Elements.Count > 2)
                        itemClaim.Value(71, SBR_Counter).StringValue = Elements[2].DataAsString;      //Subscriber Sex.
                    break;
            }
        }

        /// <summary>
        /// In 2000B, PAT06 onward fill the relationship, weight and dependent fields for the
        /// current payer. In 2000C, PAT01 also overwrites field 54, which SBR02 filled earlier.
        /// Weight is stored as PAT08, Unidata.SVM, PAT07, with the unit before the value.
        /// </summary>
        public void PAT_Handler(List<etElement> Elements)
        {
            if (LoopID=="2000B")
            {
                if (Elements.Count > 5)
                {
                    itemClaim.Value(57, SBR_Counter).StringValue = Elements[5].DataAsString;   // RelationshipID
                    if (Elements.Count > 7)
                    {
                        itemClaim.Value(55, SBR_Counter).StringValue = Elements[7].DataAsString + Unidata.SVM + Elements[6].DataAsString;     //Subscriber Weight Qual-Value.
                        if (Elements.Count > 8)
                            itemClaim.Value(56, SBR_Counter).StringValue = Elements[8].DataAsString; // PatientNotDependent           
                    }
                }
            }
            else if(LoopID=="2000C")
            {
                itemClaim.Value(54, SBR_Counter).StringValue = Elements[0].DataAsString;          //Patient Relationship to subscriber.
                if (Elements.Count > 5)
                {
                    itemClaim.Value(57, SBR_Counter).StringValue = Elements[5].DataAsString;   //Relationship to Patient.
                    if (Elements.Count > 7)
                    {
                        itemClaim.Value(55, SBR_Counter).StringValue = Elements[7].DataAsString + Unidata.SVM + Elements[6].DataAsString;      //Patient Weight Qual-Value.
                        if (Elements.Count > 8)
                            itemClaim.Value(56, SBR_Counter).StringValue = Elements[8].DataAsString; //Patient Dependent Indicator.           
                    }
                }
            }
        }

        /// <summary>
        /// Starts a claim in loop 2300. A repeated CLM at the same level wraps up the previous
        /// claim and restarts from itemPatient, while the first CLM saves the current claim as
        /// itemPatient. It then stores CLM elements as far as the segment goes, marks the ClaimNo
        /// search option and adds CLM02 to the run total.
        /// </summary>
        public void CLM_Handler(List<etElement> Elements)
        {
            LoopID = "2300";
            _providerCounter = 0;
            _principalDiagAlreadyFound = false;
            mintClaimCounter++;
            
            // A repeated CLM resets the payer position to 1 so that its 2320 loops count again
            // from 2.
            if (mintClaimCounter > 1)
            {
                WrapUpClaim();
                SBR_Counter = 1;
                itemClaim = new DynamicArray();

                // itemPatient was copied before the first CLM stored anything, so the new claim
                // starts without the previous claim's 2300 and line data.
                if(itemPatient!=null)
                    itemClaim.StringValue = itemPatient.StringValue;
                MarkLevelSearchMatches();


                // When no subscriber snapshot exists yet, the reseeded claim becomes one, and a
                // later HL 23 starts from it.
                if (itemSubscriber == null)
                    itemSubscriber = new DynamicArray { StringValue = itemClaim.StringValue };
            }
            else if (mintClaimCounter == 1)
                itemPatient = new DynamicArray
                                  {
                                      StringValue = itemClaim.StringValue
                                  };


            itemClaim.Field(110).StringValue = Elements[0].DataAsString;     //Control Number.

            if (Elements.Count > 1)
            {
                itemClaim.Iconv(Elements[1].DataAsString, "MR2", 111);      //Claim Total Amount.
                if (Elements.Count > 4)
                {
                    // The CLM05 composite keeps its parts, with the component separator replaced
                    // by Unidata.VM.
                    itemClaim.Field(112).StringValue = Elements[4].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.VM); //Facility Code (New Loops). Admit type, Admit Source, Patient Status.
                    if (Elements.Count > 5)
                    {
                        itemClaim.Field(113).StringValue = Elements[5].DataAsString;     //Benefits Assignment Code.
                        if (Elements.Count > 6)
                        {
                            itemClaim.Field(114).StringValue = Elements[6].DataAsString;     //Provider Signature Code.
                            if (Elements.Count > 7)
                            {
                                itemClaim.Field(115).StringValue = Elements[7].DataAsString;      //Release Of Information Code.
                                if (Elements.Count > 8)
                                {
                                    itemClaim.Field(116).StringValue = Elements[8].DataAsString;    //SSI Indicator.
                                    if (Elements.Count > 9)
                                    {
                                        itemClaim.Field(117).StringValue = Elements[9].DataAsString;    //CMS1500 report Type (PWK?) and code.
                                        if (Elements.Count > 10)
                                        {
                                            itemClaim.Field(118).StringValue = Elements[10].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.VM);   //CMS1500 Report.
                                            if (Elements.Count > 11)
                                            {
                                                itemClaim.Field(119).StringValue = Elements[11].DataAsString;    //Auto accident ind [2300:CMS1500].
                                                if (Elements.Count > 15)
                                                {
                                                    itemClaim.Field(108).StringValue = Elements[15].DataAsString;     //Special program code (2320) [2300:UB 2000B for Secondary insurance].                                
                                                    if (Elements.Count > 17)
                                                    {
                                                        itemClaim.Field(120).StringValue = Elements[17].DataAsString;    //Out Of Network Code (2320).
                                                        if (Elements.Count > 18)
                                                        {
                                                            itemClaim.Field(109).StringValue = Elements[18].DataAsString;    //County code (FL Supp, 2320).Delay_Reason_Code. This code must be present if CLM05-3 = “9”
                                                            if (Elements.Count > 19)
                                                            {
                                                                itemClaim.Field(121).StringValue = Elements[19].DataAsString;    //Special payment indicator (2320).
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (NeedSearch)
            {
                // ClaimNo matches when CLM01 is in SearchIDCodes; unlike the other options, this
                // is a list lookup, not an equality test.
                if (SearchOptions.ContainsKey("ClaimNo") && SearchIDCodes.Contains(Elements[0].DataAsString))
                    SearchOptions["ClaimNo"] = SearchOptions["ClaimNo"] + ":true";
            }

            // Two claims with CLM02 of 125.50 and 74.50 leave TotalAmount at 200. Elements[1] is
            // read here without a count check, so a CLM with only CLM01 throws and the dispatcher
            // swallows it after the claim has been opened.
            if (!String.IsNullOrWhiteSpace(Elements[1].DataAsString))
            {
                double claimAmount = 0;
                Double.TryParse(Elements[1].DataAsString, out claimAmount);
                _totalAmount = TotalAmount + claimAmount;
            }
        }

        /// <summary>
        /// Claim dates in 2300 and line dates in 2400 each take the next free position. In 2330B
        /// only qualifier 573 is kept, as a formatted date. In 2430 DTP03 is stored at the current
        /// SVD. Other loops ignore DTP.
        /// </summary>
        public void DTP_Handler(List<etElement> Elements)
        {
            switch (LoopID)
            {
                case "2300":
                    int j = itemClaim.Field(122).count + 1;
                    itemClaim.Value(122, j).StringValue = Elements[0].DataAsString;     //DTP01-1: Qualifier.
                    if (Elements.Count > 1)
                        itemClaim.Value(123, j).StringValue = Elements[1].DataAsString;     //DTP02:   DF|TM|RD8|RD2
                    if (Elements.Count > 2)
                        itemClaim.Value(124, j).StringValue = Elements[2].DataAsString; //DTP03:   ValueList.
                    break;
                case "2330B":
                    if (Elements[0].DataAsString == "573")
                    {
                        itemClaim.Value(89, SBR_Counter).StringValue = StringFunc.DateFormat(Elements[2].DataAsString, "D8");      //DTP03:  PaymentDate.
                    }
                    break;

                case "2400":
                    j = itemClaim.Value(306,LineNum).count + 1;
                    itemClaim.SubValue(306,LineNum,j).StringValue = Elements[0].DataAsString;         //DTP01-1: Qualifier.
                    if (Elements.Count > 1)
                        itemClaim.SubValue(307,LineNum,j).StringValue = Elements[1].DataAsString;         //DTP02:   DF|TM|RD8|RD2
                    if (Elements.Count > 2)
                        itemClaim.SubValue(308,LineNum,j).StringValue = Elements[2].DataAsString;     //DTP03:   ValueList.
                    break;
                case "2430":
                    if (Elements.Count > 2)
                        itemClaim.SubValue(321, LineNum ,SVD_Counter).StringValue = StringFunc.DateFormat(Elements[2].DataAsString, "D8");      //DTP03:  PaymentDate.
                    break;
            }
        }

        /// <summary>
        /// Stored whatever the loop; a later CL1 overwrites the fields.
        /// </summary>
        public void CL1_Handler(List<etElement> Elements)
        {
            itemClaim.Field(125).StringValue = Elements[0].DataAsString;     //Admission Code.
            if (Elements.Count > 1)
                itemClaim.Field(126).StringValue = Elements[1].DataAsString;     //Patient Status Code.
            else
                return;
            if (Elements.Count > 2)
                itemClaim.Field(127).StringValue = Elements[2].DataAsString;     //Admission Source Code.
        }

        /// <summary>
        /// In a 23 loop each PWK takes a new value position after the count of field 128. In a 24
        /// loop all elements are joined with Unidata.TM and trimmed at both ends. Other loops
        /// ignore it.
        /// </summary>
        public void PWK_Handler(List<etElement> Elements)
        {
            if (LoopID.Substring(0, 2) == "23")
            {
                var n = itemClaim.Field(128).count;
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.SubValue(128, n + 1, (i + 1)).StringValue = Elements[i].DataAsString;
            }
            else if (LoopID.Substring(0, 2) == "24")
            {
                string item = "";
                foreach (var el in Elements)
                {
                    item += el.DataAsString + Unidata.TM;
                }
                itemClaim.SubValue(305, LineNum, -1).StringValue = item.Trim(Convert.ToChar(Unidata.TM));
            }
        }

        /// <summary>
        /// At claim level each element goes to its own value of field 138; at line level to
        /// sub-positions of field 340 for the current line. A second CN1 at the same level
        /// overwrites the first.
        /// </summary>
        public void CN1_Handler(List<etElement> Elements)
        {
            if (LoopID.Substring(0, 2) == "23")
            {
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.Value(138, i + 1).StringValue = Elements[i].DataAsString;
            }
            else if (LoopID.Substring(0, 2) == "24")
            {
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.SubValue(340, LineNum, i + 1).StringValue = Elements[i].DataAsString;
            }
        }

        /// <summary>
        /// Needs at least AMT01 and AMT02, and amounts pass through Iconv with "MR2". Amounts in
        /// 2320 are kept per payer and amounts in 2430 per SVD; other loops ignore AMT.
        /// </summary>
        public void AMT_Handler(List<etElement> Elements)
        {
            switch (LoopID)
            {
                case "2300":
                    if (Elements.Count > 1)
                    {
                        itemClaim.Value(132, -1).StringValue = Elements[0].DataAsString;
                        itemClaim.Iconv(Elements[1].DataAsString, "MR2", 133, -1);
                    }
                    break;

                case "2320":
                    if (Elements.Count > 1)
                    {
                        itemClaim.SubValue(284, SBR_Counter, -1).StringValue = Elements[0].DataAsString;
                        itemClaim.Iconv(Elements[1].DataAsString, "MR2", 285, SBR_Counter, -1);
                    }
                    break;

                case "2400":
                    if (Elements.Count > 1)
                    {
                        itemClaim.SubValue(309, LineNum, -1).StringValue = Elements[0].DataAsString;
                        itemClaim.Iconv(Elements[1].DataAsString, "MR2", 310, LineNum, -1);
                    }
                    break;
                case "2430":
                    if (Elements.Count > 1)
                    {
                        itemClaim.SubValue(323, LineNum, SVD_Counter).StringValue = Elements[0].DataAsString;
                        itemClaim.Iconv(Elements[1].DataAsString, "MR2", 324, LineNum, SVD_Counter);
                    }
                        
                    break;
            };
        }

        public void K3_Handler(List<etElement> Elements)
        {
            switch (LoopID.Substring(0, 2))
            {
                case "23":
                    itemClaim.Value(160, -1).StringValue = Elements[0].DataAsString;     //K301-306: fixed length rec layout.
                    break;
                case "24":
                    itemClaim.SubValue(333, LineNum, -1).StringValue = Elements[0].DataAsString;     //K301-306: fixed length rec layout.
                    break;
            };
        }

        /// <summary>
        /// Every loop other than exactly 2300 writes to the line field 345 under the current
        /// LineNum. Both NTE01 and NTE02 are read, so a one-element NTE throws and the dispatcher
        /// skips it.
        /// </summary>
        public void NTE_Handler(List<etElement> Elements)
        {
            if (LoopID == "2300")
                itemClaim.Value(136, -1).StringValue = Elements[0].DataAsString + Unidata.SVM + Elements[1].DataAsString;
            else
                itemClaim.SubValue(345, LineNum, -1).StringValue = Elements[0].DataAsString + Unidata.TM + Elements[1].DataAsString;
        }

        /// <summary>
        /// Same layout as CN1_Handler: field 139 at claim level and field 335 per line.
        /// </summary>
        public void CR1_Handler(List<etElement> Elements)
        {
            if (LoopID.Substring(0, 2) == "23")
            {
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.Value(139, i + 1).StringValue = Elements[i].DataAsString;
            }
            else if (LoopID.Substring(0, 2) == "24")
            {
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.SubValue(335, LineNum, i + 1).StringValue = Elements[i].DataAsString;
            }
        }

        /// <summary>
        /// Same layout as CN1_Handler: field 140 at claim level and field 336 per line.
        /// </summary>
        public void CR2_Handler(List<etElement> Elements)
        {
            if (LoopID.Substring(0, 2) == "23")
            {
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.Value(140, i + 1).StringValue = Elements[i].DataAsString;
            }
            else if (LoopID.Substring(0, 2) == "24")
            {
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.SubValue(336, LineNum, i + 1).StringValue = Elements[i].DataAsString;
            }
        }

        /// <summary>
        /// Written at line level under LineNum whatever the loop.
        /// </summary>
        public void CR3_Handler(List<etElement> Elements)
        {
            for (int i = 0; i < Elements.Count; i++)
                itemClaim.SubValue(337, LineNum, i + 1).StringValue = Elements[i].DataAsString;
        }

        /// <summary>
        /// Written at line level under LineNum whatever the loop.
        /// </summary>
        public void CR5_Handler(List<etElement> Elements)
        {
            for (int i = 0; i < Elements.Count; i++)
                itemClaim.SubValue(338, LineNum, i + 1).StringValue = Elements[i].DataAsString;
        }

        /// <summary>
        /// Written at claim level in field 147 whatever the loop; a second CR6 overwrites the
        /// first.
        /// </summary>
        public void CR6_Handler(List<etElement> Elements)
        {
            for (int i = 0; i < Elements.Count; i++)
                itemClaim.Value(147, i + 1).StringValue = Elements[i].DataAsString;
        }
        /// <summary>
        /// Claim-level CRC segments repeat in field 141 with elements joined by Unidata.SVM;
        /// line-level ones repeat in field 339 joined by Unidata.TM.
        /// </summary>
        public void CRC_Handler(List<etElement> Elements)
        {
            if (LoopID.Substring(0, 2) == "23")
            {
                string item = Elements[0].DataAsString;
                for (int i = 1; i < Elements.Count; i++)
                    item += Unidata.SVM + Elements[i].DataAsString;
                itemClaim.Value(141, -1).StringValue = item;
            }
            else if (LoopID.Substring(0, 2) == "24")
            {
                string item = Elements[0].DataAsString;
                for (int i = 1; i < Elements.Count; i++)
                    item += Unidata.TM + Elements[i].DataAsString;
                itemClaim.SubValue(339, LineNum, -1).StringValue = item;
            }
        }

        /// <summary>
        /// Splits each HI composite at the component separator into a qualifier (part 0) and a code
        /// (part 1) and stores it by qualifier. A code without a dot gets one after three
        /// characters, or after four when it starts with E and the qualifier has two letters. For
        /// example BK with 25000 becomes 250.00, BK with E8809 becomes E880.9, and ABK codes always
        /// split after three.
        /// </summary>
        public void HI_Handler(List<etElement> Elements)
        {
            string[] elemStr;
            int k, m;
            for (int i = 0; i < Elements.Count; i++)
            {
                elemStr = Elements[i].DataAsString.Split(Convert.ToChar(ChParserSubElementSeparator));
                // Composites with no component separator are skipped.
                if (elemStr.Length > 1)
                {
                    try
                    {
                        elemStr[1] = elemStr[1].Trim();

                        switch (elemStr[0])
                        {
                            case "ABK":
                            case "BK":
                                if (elemStr[1].IndexOf(".") < 0)
                                {
                                    if (elemStr[1].Substring(0, 1) == "E" && elemStr[0].Length == 2)  //first action with "E" or normal
                                    {
                                        if (elemStr[1].Length > 4)
                                            elemStr[1] = elemStr[1].Substring(0, 4) + "." + elemStr[1].Substring(4);
                                    }
                                    else
                                    {
                                        if (elemStr[1].Length > 3)
                                            elemStr[1] = elemStr[1].Substring(0, 3) + "." + elemStr[1].Substring(3);
                                    }
                                }
                                if (elemStr.Length > 1)
                                    itemClaim.Value(180, 1).StringValue = elemStr[1];
                                // The principal code, its POA indicator from part 8 and its
                                // qualifier go to values 1, 2 and 3 of field 180.
                                itemClaim.Value(180, 3).StringValue = elemStr[0];
                                if (elemStr.Length >= 9)
                                    itemClaim.Value(180, 2).StringValue = elemStr[8];      //POA Ind for first diag.
                                break;
                            case "ABJ":
                            case "BJ":
                                // No E rule applies here, so every dotless code longer than three
                                // characters is split after the third.
                                if (elemStr[1].IndexOf(".") < 0)
                                {
                                    if (elemStr[1].Length > 3)
                                        elemStr[1] = elemStr[1].Substring(0, 3) + "." + elemStr[1].Substring(3);
                                }
                                if (elemStr.Length > 1)
                                    itemClaim.SubValue(181, 1, 1).StringValue = elemStr[1];
                                itemClaim.SubValue(181, 1, 2).StringValue = elemStr[0];
                                break;
                            case "APR":
                            case "PR":
                            case "ZZ":
                                if (elemStr[1].IndexOf(".") < 0)
                                {
                                    if (elemStr[1].Substring(0, 1) == "E" && elemStr[0].Length == 2)  //first action with "E" or normal
                                    {
                                        if (elemStr[1].Length > 4)
                                            elemStr[1] = elemStr[1].Substring(0, 4) + "." + elemStr[1].Substring(4);
                                    }
                                    else
                                    {
                                        if (elemStr[1].Length > 3)
                                            elemStr[1] = elemStr[1].Substring(0, 3) + "." + elemStr[1].Substring(3);
                                    }


                                }

                                // These codes use field 181 from value 2 on, so they never
                                // overwrite the BJ entry at value 1; the first one lands at 2 even
                                // when no BJ came.
                                k = itemClaim.Field(181).count + 1;
                                if (k < 2)
                                    k = 2;
                                if (elemStr.Length > 1)
                                    itemClaim.SubValue(181, k, 1).StringValue = elemStr[1];
                                itemClaim.SubValue(181, k, 2).StringValue = elemStr[0];
                                break;
                            case "ABN":
                            case "BN":
                                if (elemStr[1].IndexOf(".") < 0)
                                {
                                    if (elemStr[1].Substring(0, 1) == "E" && elemStr[0].Length == 2)  //first action with "E" or normal
                                    {
                                        if (elemStr[1].Length > 4)
                                            elemStr[1] = elemStr[1].Substring(0, 4) + "." + elemStr[1].Substring(4);
                                    }
                                    else
                                    {
                                        if (elemStr[1].Length > 3)
                                            elemStr[1] = elemStr[1].Substring(0, 3) + "." + elemStr[1].Substring(3);
                                    }
                                }
                                // Each code takes the next value of field 182, with code, POA
                                // indicator and qualifier at sub-positions 1, 2 and 3.
                                k = itemClaim.Field(182).count + 1;
                                itemClaim.SubValue(182, k, 3).StringValue = elemStr[0];
                                if (elemStr.Length > 1)
                                {
                                    itemClaim.SubValue(182, k, 1).StringValue = elemStr[1];
                                    if (elemStr.Length >= 9)
                                        itemClaim.SubValue(182, k, 2).StringValue = elemStr[8];      //POA Ind secondary diags.
                                }
                                break;
                            case "DR":
                                // The code overwrites field 183; its qualifier is not stored.
                                itemClaim.Field(183).StringValue = elemStr[1];
                                break;
                            case "ABF":
                            case "BF":
                                if (elemStr[1].IndexOf(".") < 0)
                                {
                                    if (elemStr[1].Substring(0, 1) == "E" && elemStr[0].Length == 2)  //first action with "E" or normal
                                    {
                                        if (elemStr[1].Length > 4)
                                            elemStr[1] = elemStr[1].Substring(0, 4) + "." + elemStr[1].Substring(4);
                                    }
                                    else
                                    {
                                        if (elemStr[1].Length > 3)
                                            elemStr[1] = elemStr[1].Substring(0, 3) + "." + elemStr[1].Substring(3);
                                    }
                                }
                                // Each code takes the next value of field 184, with the same
                                // sub-position layout as field 182.
                                k = itemClaim.Field(184).count + 1;
                                itemClaim.SubValue(184,k,3).StringValue = elemStr[0];
                                if (elemStr.Length > 1)
                                {
                                    itemClaim.SubValue(184, k, 1).StringValue = elemStr[1];
                                    if (elemStr.Length >= 9)
                                        itemClaim.SubValue(184, k, 2).StringValue = elemStr[8]; // POA Ind for secondary diags.
                                }
                                break;
                            case "BBR":
                            case "CAH":
                            case "BR":
                            case "HO":
                            case "BP":                 //Collapsed.
                                if (elemStr[0] == "CAH" || elemStr[0] == "HO")
                                {
                                    // _principalDiagAlreadyFound is cleared at each CLM, so
                                    // after the first CAH/HO code in a claim, every later one
                                    // goes to field 187.
                                    if (_principalDiagAlreadyFound)
                                        goto case "BBQ";
                                    _principalDiagAlreadyFound = true;
                                }
                                // Codes in this group overwrite fields 185 and 186: the code
                                // followed by its qualifier, then the date followed by its format
                                // qualifier.
                                if (elemStr.Length > 1)
                                {
                                    itemClaim.Field(185).StringValue = elemStr[1] + Unidata.SVM + elemStr[0];
                                    if (elemStr.Length >= 4)
                                        itemClaim.Field(186).StringValue = elemStr[3] + Unidata.SVM + elemStr[2];
                                }
                                break;
                            case "BBQ":
                            case "BO":
                            case "BQ":                 //mutiple.
                                // These repeat in fields 187 and 188. CAH or HO codes after the
                                // first one of a claim also come here.
                                if (elemStr.Length > 1)
                                {
                                    itemClaim.Value(187, -1).StringValue = elemStr[1] + Unidata.SVM + elemStr[0];
                                    if (elemStr.Length >= 4)
                                        itemClaim.Value(188, -1).StringValue = elemStr[3] + Unidata.SVM + elemStr[2];
                                }
                                break;
                            case "BI":                 //other onset.
                                if (elemStr.Length > 1)
                                {
                                    itemClaim.Value(189, -1).StringValue = elemStr[1];
                                    if (elemStr.Length > 3)
                                    {
                                        // Part 3 is formatted with part 2 as its format.
                                        // StringFunc.Range pieces 1 and 2 around "-" give the
                                        // start and end values stored in fields 190 and 191.
                                        itemClaim.Iconv(StringFunc.Range(StringFunc.DateFormat(elemStr[3], elemStr[2]), 1, "-"), "D", 190, -1);
                                        itemClaim.Iconv(StringFunc.Range(StringFunc.DateFormat(elemStr[3], elemStr[2]), 2, "-"), "D", 191, -1);
                                    }
                                }
                                break;
                            case "BH":    //other onset origination.
                                if (elemStr.Length > 1)
                                {
                                    itemClaim.Value(192, -1).StringValue = elemStr[1];
                                    if (elemStr.Length > 3)
                                        itemClaim.Iconv(StringFunc.DateFormat(elemStr[3], elemStr[2]), "D", 193, -1);
                                }
                                break;
                            case "BE":                 //other surgical EF + d8 + emf in 4050.
                                if (elemStr.Length > 1)
                                {
                                    // The code goes to field 194, and the amount in part 4 is
                                    // stored in field 195 through Iconv with "MR2".
                                    itemClaim.Value(194, -1).StringValue = elemStr[1];
                                    if (elemStr.Length > 4)
                                        itemClaim.Iconv(elemStr[4], "MR2", 195, -1);
                                }
                                break;
                            case "BG":                 //Occurrence span
                                if (elemStr.Length > 1)
                                    itemClaim.Value(196, -1).StringValue = elemStr[1];
                                break;
                            case "TC":
                                if (elemStr.Length > 1)
                                    itemClaim.Value(197, -1).StringValue = elemStr[1];
                                break;
                            // The E rule here does not check qualifier length. The composite at
                            // index 1 (HI02) becomes the principal code in field 180, and every
                            // other one becomes a new value of field 184.
                            case "TQ":               //line diagnosis.
                                if (elemStr[1].IndexOf(".") < 0)
                                {
                                    if (elemStr[1].Substring(0, 1) == "E")  //first action with "E" or normal
                                    {
                                        if (elemStr[1].Length > 4)
                                            elemStr[1] = elemStr[1].Substring(0, 4) + "." + elemStr[1].Substring(4);
                                    }
                                    else
                                    {
                                        if (elemStr[1].Length > 3)
                                            elemStr[1] = elemStr[1].Substring(0, 3) + "." + elemStr[1].Substring(3);
                                    }
                                }
                                if (i == 1)
                                {
                                    itemClaim.Value(180, 3).StringValue = elemStr[0];       //Qual.
                                    if (elemStr.Length > 1)
                                    {
                                        itemClaim.Value(180, 1).StringValue = elemStr[1];   //code.
                                        if (elemStr.Length >= 9)
                                            itemClaim.Value(180, 2).StringValue = elemStr[8]; //POA Indicator.
                                    }
                                }
                                else
                                {
                                    m = itemClaim.Field(184).count + 1;
                                    itemClaim.SubValue(184, m, 3).StringValue = elemStr[0]; //Qual.
                                    if (elemStr.Length > 1)
                                    {
                                        itemClaim.SubValue(184, m, 1).StringValue = elemStr[1]; //code.
                                        if (elemStr.Length >= 9)
                                            itemClaim.SubValue(184, m, 2).StringValue = elemStr[8]; //POA Indicator.
                                    }
                                }
                                break;
                        }
                    }
                    catch (IndexOutOfRangeException)
						{}
                }
            }
        }

        /// <summary>
        /// Claim-level QTY is kept only for qualifiers CA, CD, LA and NA, each in its own field. A
        /// line-level QTY is appended as qualifier and quantity joined by Unidata.TM. Segments with
        /// fewer than two elements are ignored.
        /// </summary>
        public void QTY_Handler(List<etElement> Elements)
        {
            if (Elements.Count > 1)
            {
                switch (LoopID)
                {
                    case "2300":
                        switch (Elements[0].DataAsString)
                        {
                            case "CA":
                                itemClaim.Field(200).StringValue = Elements[1].DataAsString;    // Condition Response Count.          QTY02.
                                break;

                            case "CD":
                                itemClaim.Field(201).StringValue = Elements[1].DataAsString;    // Covered-Days.                      QTY02.
                                break;

                            case "LA":
                                itemClaim.Field(202).StringValue = Elements[1].DataAsString;     //Lifetime Psychiatric.              QTY02.
                                break;

                            case "NA":
                                itemClaim.Field(203).StringValue = Elements[1].DataAsString;       //Non-Covered Days.                 QTY02.
                                break;
                        }
                        break;

                    case "2400":
                        itemClaim.SubValue(344, LineNum, -1).StringValue = Elements[0].DataAsString + Unidata.TM + Elements[1].DataAsString;
                        break;
                }
            }
        }
        /// <summary>
        /// Same layout as CN1_Handler: field 142 at claim level and field 342 per line.
        /// </summary>
        public void HCP_Handler(List<etElement> Elements)
        {
            if (LoopID.Substring(0,2)=="23")
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.Value(142, i + 1).StringValue = Elements[i].DataAsString;
            else if (LoopID.Substring(0,2)=="24")
                for (int i = 0; i < Elements.Count; i++)
                    itemClaim.SubValue(342, LineNum, i + 1).StringValue = Elements[i].DataAsString;
        }

        /// <summary>
        /// Written at claim level in field 143 whatever the loop.
        /// </summary>
        public void CR7_Handler(List<etElement> Elements)
        {
            for (int i = 0; i < Elements.Count; i++)
                itemClaim.Value(143, i + 1).StringValue = Elements[i].DataAsString;
        }

        /// <summary>
        /// Claim-level HSD segments repeat in field 144 joined by Unidata.SVM; line-level ones
        /// repeat in field 341 joined by Unidata.TM.
        /// </summary>
        public void HSD_Handler(List<etElement> Elements)
        {
            if (LoopID.Substring(0,2)=="23")
            {
                string item = Elements[0].DataAsString;
                for (int i = 1; i < Elements.Count; i++)
                    item += Unidata.SVM + Elements[i].DataAsString;
                itemClaim.Value(144, -1).StringValue = item;
            }
            else if (LoopID.Substring(0,2)=="24")
            {
                string item = Elements[0].DataAsString;
                for (int i = 1; i < Elements.Count; i++)
                    item += Unidata.TM + Elements[i].DataAsString;
                itemClaim.SubValue(341, LineNum, -1).StringValue = item;
            }
        }

        /// <summary>
        /// CAS01 is the group code, and the rest come in triples of reason, amount and quantity.
        /// For each triple, the next index j, under the payer at claim level or under line and SVD
        /// at line level, gets group, reason, amount through Iconv with "MR2", and quantity. For
        /// example CAS*CO*45*10*1*96*5*1 yields two entries, both in group CO.
        /// </summary>
        public void CAS_Handler(List<etElement> Elements)
        {
            switch (LoopID.Substring(0, 2))
            {
                case "23":
                    // A last triple without its quantity throws at Elements[i + 2] after its
                    // group, reason and amount are stored, and the dispatcher ends the segment
                    // there.
                    for (int i = 1; i < Elements.Count; i += 3)
                    {
                        int j = itemClaim.Value(210, SBR_Counter).count + 1;
                        itemClaim.SubValue(210, SBR_Counter, j).StringValue = Elements[0].DataAsString;    //CAS01.
                        itemClaim.SubValue(211, SBR_Counter, j).StringValue = Elements[i].DataAsString;    //CAS02.
                        itemClaim.Iconv(Elements[i + 1].DataAsString, "MR2", 212, SBR_Counter,j);       //CAS03.
                        itemClaim.SubValue(213, SBR_Counter, j).StringValue = Elements[i + 2].DataAsString;    //CAS04.
                    }
                    break;
                case "24":
                    for (int i = 1; i < Elements.Count; i += 3)
                    {
                        int j = itemClaim.SubValue(317,LineNum,SVD_Counter).count + 1;
                        itemClaim.TextValue(317, LineNum, SVD_Counter, j).StringValue = Elements[0].DataAsString;    //CAS01.
                        itemClaim.TextValue(318, LineNum, SVD_Counter, j).StringValue = Elements[i].DataAsString;    //CAS02.
                        itemClaim.Iconv(Elements[i + 1].DataAsString, "MR2", 319, LineNum, SVD_Counter, j);       //CAS03.
                        itemClaim.TextValue(320, LineNum, SVD_Counter, j).StringValue = Elements[i + 2].DataAsString;    //CAS04.
                    }
                    break;
            }
        }

        /// <summary>
        /// CLM_Handler also fills fields 115 to 117, with CLM08 to CLM10. Here OI03, OI06 and OI04
        /// go to those fields at the current payer position.
        /// </summary>
        public void OI_Handler(List<etElement> Elements)
        {
            if (Elements.Count > 2)
            {
                itemClaim.Value(115, SBR_Counter).StringValue = Elements[2].DataAsString;     //OI03
                if (Elements.Count > 3)
                {
                    itemClaim.Value(117, SBR_Counter).StringValue = Elements[3].DataAsString;     //OI04
                    if (Elements.Count > 5)
                        itemClaim.Value(116, SBR_Counter).StringValue = Elements[5].DataAsString;     //OI06
                }
            }
        }
        /// <summary>
        /// Every element goes to its own sub-position of field 146 under the current payer.
        /// </summary>
        public void MIA_Handler(List<etElement> Elements)
        {
            for (int k = 0; k < Elements.Count; k++)
                itemClaim.SubValue(146,SBR_Counter,k + 1).StringValue = Elements[k].DataAsString;
        }
        /// <summary>
        /// Every element goes to its own sub-position of field 145 under the current payer.
        /// </summary>
        public void MOA_Handler(List<etElement> Elements)
        {
            for (int k = 0; k < Elements.Count; k++)
                itemClaim.SubValue(145,SBR_Counter,k + 1).StringValue = Elements[k].DataAsString;
        }
        public void LX_Handler(List<etElement> Elements)
        {
            LoopID = "2400";
            LineProvNum = 0;
            SVD_Counter = 0;

            LineNum = 0;
            // TryParse writes 0 on failure, so a non-numeric LX01 sends the line's data to
            // position 0. ClaimLineCounter counts LX segments, not distinct line numbers.
            Int32.TryParse(Elements[0].DataAsString,out LineNum);
            ClaimLineCounter++;
            itemClaim.Value(290, LineNum).StringValue = LineNum.ToString();
            if(LineNum==1 )
            {
                int j = 0;
                // Reads each K3 value that starts with POA one character at a time. Character 1 is
                // the principal POA, and each later character k goes to the field 184 entry at k-1
                // when that entry exists. A Z there marks the next character for field 182. For
                // "POAYNZW" with two 184 entries: Y to 180, N to 184(1), Z sets j = 3, and W to
                // 182.
                for (int i = 1; i <= itemClaim.Field(160).count; i++)
                {
                    if (itemClaim.Value(160, i).StringValue.Length > 3 && itemClaim.Value(160, i).StringValue.Substring(0, 3) == "POA")
                    {
                        string tmpStr = itemClaim.Value(160, i).StringValue.Substring(3);
                        for (int k = 1; k <= tmpStr.Length; k++)
                        {
                            string tmpSubStr = tmpStr.Substring(k - 1, 1);
                            if (k == 1)
                                itemClaim.Value(180, 2).StringValue = tmpSubStr;
                            else if (k == j + 1)
                                itemClaim.SubValue(182, 1, 2).StringValue = tmpSubStr;
                            else if (!string.IsNullOrEmpty(itemClaim.Value(184, k - 1).StringValue))
                            {
                                if (tmpSubStr != "Z")
                                    itemClaim.SubValue(184, k - 1, 2).StringValue = tmpSubStr;
                                else if (tmpSubStr == "Z")
                                    j = k;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SV101 keeps its parts joined by Unidata.SVM, and SV102 passes through Iconv with "MR2".
        /// Each later element is stored only while the earlier checked ones exist. SV106, SV108,
        /// SV110, SV113 and SV114 are not kept.
        /// </summary>
        public void SV1_Handler(List<etElement> Elements)
        {
            itemClaim.Value(298, LineNum).StringValue = Elements[0].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.SVM);     //SV101.
            if (Elements.Count > 1)
                itemClaim.Iconv(Elements[1].DataAsString, "MR2", 299, LineNum);      //SV102.
            else
                return;
            if (Elements.Count > 2)
                itemClaim.Value(300, LineNum).StringValue = Elements[2].DataAsString;//SV103.
            else
                return;
            if (Elements.Count > 3)
                itemClaim.Value(301, LineNum).StringValue = Elements[3].DataAsString;//SV104.
            else
                return;
            if (Elements.Count > 4)
                itemClaim.Value(296, LineNum).StringValue = Elements[4].DataAsString;//SV105.
            else
                return;
            if (Elements.Count > 6)
                itemClaim.Value(295, LineNum).StringValue = Elements[6].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.SVM);    //SV107.
            else
                return;
            if (Elements.Count > 8)
                itemClaim.Value(294, LineNum).StringValue = Elements[8].DataAsString;    //SV109.
            else
                return;
            if (Elements.Count > 10)
                itemClaim.Value(293, LineNum).StringValue = Elements[10].DataAsString;    //SV111.
            else
                return;
            if (Elements.Count > 11)
                itemClaim.Value(292, LineNum).StringValue = Elements[11].DataAsString;    //SV112.
            else
                return;
            if (Elements.Count > 14)
                itemClaim.Value(291, LineNum).StringValue = Elements[14].DataAsString;    //SV115.
        }

        /// <summary>
        /// Stores SV201 as the revenue code, SV202 as the procedure composite, SV203 as the amount,
        /// SV204 and SV205 as units, and SV206 and SV207 through Iconv with "MR2". The next-line
        /// total entry below is written before any length check, so even a one-element SV2 creates
        /// it.
        /// </summary>
        public void SV2_Handler(List<etElement> Elements)
        {
            itemClaim.Value(297, LineNum).StringValue = Elements[0].DataAsString;     //SV201.
            // For any revenue code other than the total code ("001" or "0001"), a next line (LineNum + 1) gets revenue code
            // "0001" and the claim total from field 111. If a real LX with that number follows, it
            // overwrites the revenue code. Field 111 must already be set by CLM.
            if ((Elements[0].DataAsString != "001") && (Elements[0].DataAsString != "0001"))
            {
                itemClaim.Value(297,LineNum + 1).StringValue = "0001";                //SV201.
                itemClaim.Value(299,LineNum + 1).StringValue = itemClaim.Field(111).StringValue;       //SV202.
            }
            if (Elements.Count > 1)
                itemClaim.Value(298, LineNum).StringValue = Elements[1].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.SVM);     //SV202.
            else
                return;
            if (Elements.Count > 2)
                itemClaim.Iconv(Elements[2].DataAsString, "MR2", 299, LineNum);      //SV203.
            else
                return;
            if (Elements.Count > 3)
                itemClaim.Value(300, LineNum).StringValue = Elements[3].DataAsString;//SV204.
            else
                return;
            if (Elements.Count > 4)
                itemClaim.Value(301, LineNum).StringValue = Elements[4].DataAsString;//SV205.
            else
                return;
            // SV206 and SV207 are checked separately, so SV207 is still stored when SV206 is empty
            // but present.
            if (Elements.Count >= 6)
                itemClaim.Iconv(Elements[5].DataAsString, "MR2", 302, LineNum);     //SV206.

            if (Elements.Count >= 7)
                itemClaim.Iconv(Elements[6].DataAsString, "MR2", 303, LineNum);     //SV207.
        }

        /// <summary>
        /// Maps SV3 onto the same line fields that SV1 uses, in a different order: SV303 to 296,
        /// SV304 to 292, SV305 to 294, SV306 to 301 and SV311 to 295.
        /// </summary>
        public void SV3_Handler(List<etElement> Elements)
        {
            itemClaim.Value(298, LineNum).StringValue = Elements[0].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.SVM);      //SV301.
            if (Elements.Count > 1)
                itemClaim.Iconv(Elements[1].DataAsString, "MR2", 299, LineNum);       //SV302.
            else
                return;
            if (Elements.Count > 2)
                itemClaim.Value(296, LineNum).StringValue = Elements[2].DataAsString; //SV303.
            else
                return;
            if (Elements.Count > 3)
                itemClaim.Value(292, LineNum).StringValue = Elements[3].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.SVM);     //SV304.
            else
                return;
            if (Elements.Count > 4)
                itemClaim.Value(294, LineNum).StringValue = Elements[4].DataAsString; //SV305.
            else
                return;
            if (Elements.Count > 5)
                itemClaim.Value(301, LineNum).StringValue = Elements[5].DataAsString; //SV306.
            else
                return;
            if (Elements.Count > 10)
                itemClaim.Value(295, LineNum).StringValue = Elements[10].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.SVM);   //SV311.
        }

        public void SV4_Handler(List<etElement> Elements)
        {
            // Only SV401 is kept; a later SV4 on the same line overwrites it.
            itemClaim.Value(304, LineNum).StringValue = Elements[0].DataAsString;  //SV401.
        }

        /// <summary>
        /// All SV5 data goes to sub-positions 1 to 6 of field 355 for the line, with SV504 and
        /// SV505 converted through Iconv with "MR2".
        /// </summary>
        public void SV5_Handler(List<etElement> Elements)
        {
            itemClaim.SubValue(355,LineNum,1).StringValue = Elements[0].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);     //SV501.
            if (Elements.Count > 1)
                itemClaim.SubValue(355,LineNum,2).StringValue = Elements[1].DataAsString;     //SV502.
            else
                return;
            if (Elements.Count > 2)
                itemClaim.SubValue(355,LineNum,3).StringValue = Elements[2].DataAsString;     //SV503.
            else
                return;
            if (Elements.Count > 3)
                itemClaim.Iconv(Elements[3].DataAsString, "MR2", 355, LineNum, 4);    //SV504.
            else
                return;
            if (Elements.Count > 4)
                itemClaim.Iconv(Elements[4].DataAsString, "MR2", 355, LineNum, 5);    //SV505.
            else
                return;
            if (Elements.Count > 5)
                itemClaim.SubValue(355,LineNum,6).StringValue = Elements[5].DataAsString;     //SV506.
        }

        /// <summary>
        /// Opens loop 2410 and adds a drug entry: LIN03 at the next value of field 352 for the
        /// line, with LIN02 beside it at text position 2. A LIN with fewer than three elements
        /// still switches the loop but adds no entry.
        /// </summary>
        public void LIN_Handler(List<etElement> Elements)
        {
            LoopID = "2410";

            if (Elements.Count > 2)
            {
                int k = itemClaim.Value(352, LineNum).count + 1;
                itemClaim.SubValue(352, LineNum, k).StringValue = Elements[2].DataAsString;       //LIN03.
                itemClaim.TextValue(352, LineNum, k, 2).StringValue = Elements[1].DataAsString;       //LIN02 NDC.
            }
        }
        /// <summary>
        /// CTP03, CTP04 and CTP05, joined by Unidata.TM, go under the latest LIN entry; a CTP with
        /// fewer than five elements is ignored.
        /// </summary>
        public void CTP_Handler(List<etElement> Elements)
        {
            if (Elements.Count > 4)
            {
                var tmpStr = Elements[2].DataAsString + Unidata.TM + Elements[3].DataAsString + Unidata.TM + Elements[4].DataAsString; //CTP03  CTP04 CTP05
                itemClaim.SubValue(353,LineNum,itemClaim.Value(352,LineNum).count).StringValue = tmpStr;
            }
        }

        /// <summary>
        /// Opens loop 2430 with the next adjudication index for the line, so the CAS, DTP and AMT
        /// that follow in 2430 are stored beside this SVD.
        /// </summary>
        public void SVD_Handler(List<etElement> Elements)
        {
            LoopID = "2430";
            SVD_Counter = itemClaim.Value(311,LineNum).count + 1;

            itemClaim.SubValue(311,LineNum,SVD_Counter).StringValue = Elements[0].DataAsString;    //SVD01.
            if (Elements.Count > 1)
                itemClaim.Iconv(Elements[1].DataAsString, "MR2", 312, LineNum, SVD_Counter);    //SVD02.
            else
                return;
            // The SVD03 composite keeps its parts, with the component separator replaced by
            // Unidata.TM.
            if (Elements.Count > 2)
                itemClaim.SubValue(313,LineNum,SVD_Counter).StringValue = Elements[2].DataAsString.Replace(ChParserSubElementSeparator.ToString(), Unidata.TM);    //SVD03.
            else
                return;
            if (Elements.Count > 3)
                itemClaim.SubValue(314,LineNum,SVD_Counter).StringValue = Elements[3].DataAsString; //SVD04.
            else
                return;
            if (Elements.Count > 4)
                itemClaim.SubValue(315,LineNum,SVD_Counter).StringValue = Elements[4].DataAsString; //SVD05.
            else
                return;
            if (Elements.Count > 5)
                itemClaim.SubValue(316,LineNum,SVD_Counter).StringValue = Elements[5].DataAsString; //SVD06.
        }

        /// <summary>
        /// Replaces the whole of field 161 with every element joined by Unidata.VM.
        /// </summary>
        public void DN1_Handler(List<etElement> Elements)
        {
            string item = Elements[0].DataAsString;
            for (int i = 1; i < Elements.Count; i++)
                item += Unidata.VM + Elements[i].DataAsString;
            itemClaim.Field(161).StringValue = item;
        }

        /// <summary>
        /// DN201 and DN202, joined by Unidata.SVM, form one repeat of field 162; a one-element DN2
        /// is ignored.
        /// </summary>
        public void DN2_Handler(List<etElement> Elements)
        {
            if(Elements.Count>1)
                itemClaim.Value(162, -1).StringValue = Elements[0].DataAsString + Unidata.SVM + Elements[1].DataAsString;
        }

        /// <summary>
        /// Written at line level under LineNum whatever the loop, with all elements joined by
        /// Unidata.TM.
        /// </summary>
        public void MEA_Handler(List<etElement> Elements)
        {
            var tmpStr = Elements[0].DataAsString.ToString();
            for (int i = 1; i < Elements.Count; i++)
                tmpStr = tmpStr + Unidata.TM + Elements[i].DataAsString;
            itemClaim.SubValue(343, LineNum, -1).StringValue = tmpStr;
        }

        /// <summary>
        /// PS101 goes to field 326 and the PS102 amount passes through Iconv with "MR2" into field
        /// 327.
        /// </summary>
        public void PS1_Handler(List<etElement> Elements)
        {
            itemClaim.Value(326, LineNum).StringValue = Elements[0].DataAsString;   //PS1.
            if (Elements.Count > 1)
                itemClaim.Iconv(Elements[1].DataAsString, "MR2", 327, LineNum); //PS2.
        }

        /// <summary>
        /// Each TOO becomes one repeat under field 293 for the line. Component separators become
        /// character 250, and elements are joined with Unidata.TM and trimmed at both ends.
        /// SV1_Handler also writes SV111 to field 293.
        /// </summary>
        public void TOO_Handler(List<etElement> Elements)
        {
            string item = "";
            foreach (var el in Elements)
            {
                item += el.DataAsString.Replace(ChParserSubElementSeparator.ToString(), ((char)250).ToString()) + Unidata.TM;
            }
            itemClaim.SubValue(293, LineNum, -1).StringValue = item.Trim(Convert.ToChar(Unidata.TM));
        }
        #endregion


        #region Events

        /// <summary>
        /// Raised by WrapUpClaim once for each finished claim, whether or not it matched the
        /// search. Subscribers should read ItemClaim and ClaimIsNotValid during the call, since HL
        /// and CLM replace itemClaim right after it.
        /// </summary>
        public event EventHandler ClaimIsReady;
        /// <summary>
        /// Raises ClaimIsReady with the given arguments when it has subscribers.
        /// </summary>
        protected virtual void OnClaimIsReady(EventArgs e)
        {
            if (ClaimIsReady != null)
                ClaimIsReady(this, e);
        }

        /// <summary>
        /// Finishes the open claim. It enforces MaxClaimsQuantity, checks the search marks, fills
        /// patient data from the subscriber when it is missing, stamps file, envelope and type
        /// fields, strips the marks, counts valid claims and raises ClaimIsReady.
        /// </summary>
        private void WrapUpClaim()
        {
            if (!NeedSearch)
            {
                // This limit applies only when not searching. With MaxClaimsQuantity at 10, the
                // claim that arrives when 10 are already counted stops the parser and raises
                // OnMaxClaimQuantityExceeded instead of being published; 0 or less means no limit.
                if (MaxClaimsQuantity > 0 && _claimCounter > MaxClaimsQuantity - 1)
                {
                    parser.Configuration.Stop = true;
                    OnMaxClaimQuantityExceeded(EventArgs.Empty);
                    return;
                }
            }

            _claimCounter++;
            if (NeedSearch)
            {
                // The billing provider ID is matched against field 23 (2010AA NM109) only now, at
                // claim end.
                if (SearchOptions.ContainsKey("BillProvID") &&
                    SearchOptions["BillProvID"] == itemClaim.Field(23).StringValue)
                    SearchOptions["BillProvID"] = SearchOptions["BillProvID"] + ":true";
            }

            ClaimIsNotValid = false;

            // The claim is invalid when any search option, Segment included, has no ":true" mark
            // yet.
            if (NeedSearch)
                foreach (string location in SearchOptions.Values)
                    if (!location.Contains(":true"))
                        ClaimIsNotValid = true;


            // When no patient name was stored and the subscriber is not the patient, subscriber
            // fields 60 to 69 are copied to 90 to 99. IDs, birth date, sex, race and marital
            // status are then copied to their patient fields.
            if (string.IsNullOrEmpty(itemClaim.Field(90).StringValue) && !boolSubscriberEqPatient)  // Patient not entered, copying subscriber's information
            {
                for (int i = 60; i <= 69; i++)
                    itemClaim.Field(i + 30).StringValue = itemClaim.Field(i).StringValue;
                itemClaim.Field(100).StringValue = itemClaim.Field(72).StringValue;
                itemClaim.Field(101).StringValue = itemClaim.Field(73).StringValue;
                itemClaim.Field(102).StringValue = itemClaim.Field(70).StringValue;
                itemClaim.Field(103).StringValue = itemClaim.Field(71).StringValue;
                itemClaim.Field(105).StringValue = itemClaim.Field(78).StringValue;
                itemClaim.Field(107).StringValue = itemClaim.Field(106).StringValue;
            }
            itemClaim.Field(11).StringValue = _shortFileName;
            itemClaim.Field(12).StringValue = ISA_Array[15];
            itemClaim.Field(130).StringValue = ClaimType;
            // Field 131 gets the last LX01 value seen, not ClaimLineCounter.
            itemClaim.Field(131).StringValue = LineNum.ToString();
            // Every mark is stripped after the check, so the next claim must earn its marks again;
            // ":true" has five characters, hence Length - 5.
            if (NeedSearch)
            {
                var ssKey = new List<string>();
                foreach (string ssKeys in SearchOptions.Keys)
                {
                    if (SearchOptions[ssKeys].Contains(":true"))
                        ssKey.Add(ssKeys);
                }
                foreach (string ssk in ssKey)
                     SearchOptions[ssk] = SearchOptions[ssk].Substring(0, SearchOptions[ssk].Length - 5);
            }
            if (!ClaimIsNotValid)
                ValidClaimsCount++;
            
            if (ClaimIsReady != null)
                ClaimIsReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Marks the subscriber and patient search options again from the level data a claim was
        /// re-seeded with, since the NM1 segments of that level are not read again.
        /// </summary>
        private void MarkLevelSearchMatches()
        {
            if (!NeedSearch)
                return;
            // Reads position 1 of the subscriber ID, subscriber last name, patient ID and patient
            // last name fields. Options that are already marked no longer equal the raw value and
            // stay unchanged.
            var levelValues = new Dictionary<string, string>
            {
                {"SubscriberID", itemClaim.Value(65, 1).StringValue},
                {"SubscriberLast", itemClaim.Value(60, 1).StringValue},
                {"PatientID", itemClaim.Value(95, 1).StringValue},
                {"PatientLast", itemClaim.Value(90, 1).StringValue}
            };
            foreach (var pair in levelValues)
                if (SearchOptions.ContainsKey(pair.Key) && SearchOptions[pair.Key] == pair.Value)
                    SearchOptions[pair.Key] = SearchOptions[pair.Key] + ":true";
        }

        

                            
        /// <summary>
        /// Called for each parsed segment. It returns at once when Stop is set; otherwise it marks
        /// the Segment search option and dispatches by segment ID, and ISA, IEA, GS, GE and unknown
        /// IDs do nothing. Range and index errors from a handler silently drop the rest of that
        /// segment, a thread abort is rethrown without logging, and any other exception is logged
        /// and rethrown.
        /// </summary>
        protected override void Parser_OnSegmentReadArray(Object sender,SegmentReadArrayEventArgs e)
        {
            if (Stop)
                return;

            
            string segment = e.Segment;
            if (NeedSearch)
            {
                // Segment matches whenever a segment with that ID is read. Because WrapUpClaim
                // strips the marks, such a segment must appear again within each claim's span.
                if (SearchOptions.ContainsKey("Segment") && SearchOptions["Segment"] == segment)
                    SearchOptions["Segment"] = SearchOptions["Segment"] + ":true";
            }
            

            try
            {
                switch (segment)
                {
                    case "ST":          //Exchange enveloper or finctional group part.
                        StartTransactionSet();
                        break;
                    case "SE":          //ST-SE Claim number must be counted.
                        // SE closes the last claim of the transaction set.
                        WrapUpClaim();
                        break;
                    case "BHT":
                        BHT_Handler(e.Elements);
                        break;
                    case "REF":
                        REF_Handler(e.Elements);
                        break;
                    case "NM1":
                        NM1_Handler(e.Elements);
                        break;
                    case "PER":
                        PER_Handler(e.Elements);
                        break;
                    case "HL":
                        HL_Handler(e.Elements);
                        break;
                    case "PRV":
                        PRV_Handler(e.Elements);
                        break;
                    case "CUR":
                        CUR_Handler(e.Elements);
                        break;
                    case "N3":
                        N3_Handler(e.Elements);
                        break;
                    case "N4":
                        N4_Handler(e.Elements);
                        break;
                    case "SBR":
                        SBR_Handler(e.Elements);
                        break;
                    case "DMG":
                        DMG_Handler(e.Elements);
                        break;
                    case "PAT":
                        PAT_Handler(e.Elements);
                        break;
                    case "CLM":
                        CLM_Handler(e.Elements);
                        break;
                    case "DTP":
                        DTP_Handler(e.Elements);
                        break;
                    case "CL1":
                        CL1_Handler(e.Elements);
                        break;
                    case "PWK":
                        PWK_Handler(e.Elements);
                        break;
                    case "CN1":
                        CN1_Handler(e.Elements);
                        break;
                    case "AMT":
                        AMT_Handler(e.Elements);
                        break;
                    case "K3":
                        K3_Handler(e.Elements);
                        break;
                    case "NTE":
                        NTE_Handler(e.Elements);
                        break;
                    case "CR6":
                        CR6_Handler(e.Elements);
                        break;
                    case "CRC":
                        CRC_Handler(e.Elements);
                        break;
                    case "HI":
                        HI_Handler(e.Elements);
                        break;
                    case "QTY":
                        QTY_Handler(e.Elements);
                        break;
                    case "HCP":
                        HCP_Handler(e.Elements);
                        break;
                    case "CR7":
                        CR7_Handler(e.Elements);
                        break;
                    case "HSD":
                        HSD_Handler(e.Elements);
                        break;
                    case "CAS":
                        CAS_Handler(e.Elements);
                        break;
                    case "OI":
                        OI_Handler(e.Elements);
                        break;
                    case "MIA":
                        MIA_Handler(e.Elements);
                        break;
                    case "MOA":
                        MOA_Handler(e.Elements);
                        break;
                    case "LX":
                        LX_Handler(e.Elements);
                        break;
                    case "SV1":
                        SV1_Handler(e.Elements);
                        break;
                    case "SV2":
                        SV2_Handler(e.Elements);
                        break;
                    case "SV3":
                        SV3_Handler(e.Elements);
                        break;
                    case "SV4":
                        SV4_Handler(e.Elements);
                        break;
                    case "SV5":
                        SV5_Handler(e.Elements);
                        break;
                    case "LIN":
                        LIN_Handler(e.Elements);
                        break;
                    case "CTP":
                        CTP_Handler(e.Elements);
                        break;
                    case "SVD":
                        SVD_Handler(e.Elements);
                        break;
                    case "CR1":
                        CR1_Handler(e.Elements);
                        break;
                    case "CR2":
                        CR2_Handler(e.Elements);
                        break;
                    case "CR3":
                        CR3_Handler(e.Elements);
                        break;
                    case "CR5":
                        CR5_Handler(e.Elements);
                        break;
                    case "DN1":
                        DN1_Handler(e.Elements);
                        break;
                    case "DN2":
                        DN2_Handler(e.Elements);
                        break;
                    case "MEA":
                        MEA_Handler(e.Elements);
                        break;
                    case "PS1":
                        PS1_Handler(e.Elements);
                        break;
                    case "TOO":
                        TOO_Handler(e.Elements);
                        break;
                    case "LQ":
                        LQ_Handler(e.Elements);
                        break;
                    case "FRM":
                        FRM_Handler(e.Elements);
                        break;
                    case "ISA":
                    case "IEA":
                    case "GS":
                    case "GE":
                        break;
                        
                }
            }
            catch (ArgumentOutOfRangeException)
            {}
            catch (IndexOutOfRangeException)
            {}
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                log.ErrorMessage("Segment " + segment + ": " + ex.Message, "Segment " + segment + ": Error parsing EDI-file", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                throw;
            }
                              
        }

        #region CoB 2440,2441,2442

        /// <summary>
        /// Opens loop 2440. Each LQ takes the next form index under field 370 for the current line
        /// and stores LQ01 and LQ02 there; FRM answers then attach to that index.
        /// </summary>
        void LQ_Handler(List<etElement> Elements)
        {
            LoopID = "2440";

            LQ_Counter = itemClaim.Value(370,LineNum).count + 1;
            itemClaim.SubValue(370,LineNum,LQ_Counter).StringValue = Elements[0].DataAsString;    //LQ01: Loop Header Code
            itemClaim.SubValue(371, LineNum, LQ_Counter).StringValue = Elements[1].DataAsString;    //LQ02: Industry Code
        }


        void FRM_Handler(List<etElement> Elements)
        {
            // Each FRM takes the next text position after the count of field 372 for the current
            // form, and FRM01 to FRM05 fill fields 372 to 376 as far as the segment reaches.
            var filledOne = itemClaim.SubValue(372,LineNum,LQ_Counter).count+1;

            itemClaim.TextValue(372, LineNum, LQ_Counter, filledOne).StringValue = Elements[0].DataAsString;    //FRM01: Supporting Documentation Qualifier Code
            if (Elements.Count > 1)
                itemClaim.TextValue(373, LineNum, LQ_Counter, filledOne).StringValue = Elements[1].DataAsString;    //FRM02: Supporting Documentation Identification
            else
                return;
            if (Elements.Count > 2)
                itemClaim.TextValue(374, LineNum, LQ_Counter, filledOne).StringValue = Elements[2].DataAsString;    //FRM03: Supporting Documentation Transmission Code
            else
                return;
            if (Elements.Count > 3)
                itemClaim.TextValue(375, LineNum, LQ_Counter, filledOne).StringValue = Elements[3].DataAsString;    //FRM04: Copies Needed
            else
                return;
            if (Elements.Count > 4)
                itemClaim.TextValue(376, LineNum, LQ_Counter, filledOne).StringValue = Elements[4].DataAsString;       //FRM05: Free-form Message

        }
        #endregion
        #endregion
    }
}
