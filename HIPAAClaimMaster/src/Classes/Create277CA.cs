/*
 * Builds 277CA claim acknowledgement EDI text for version 005010X214 from claim records and
 * optional acknowledgement records, writes it to a trading partner's outbox and can send it on. A
 * caller first runs InitializeAutoprocess or InitializeManual, which reset state, check licence,
 * version, partner and outbox, and stamp the TRANS_LOG row. It then calls AddClaimInformation once
 * per claim, which appends billing provider, patient, claim and service line segments to the open
 * transaction set held in _currentTS. WrapTS closes that set by putting its ST, BHT, payer and
 * receiver header in front, built last so the accepted and rejected totals are already known, and
 * adding SE at the end. WrapAndSend277 then puts ISA/GS before all closed sets and GE/IEA after
 * them, writes the file, runs compliance checks and optionally sends it. Segment, HL and ST
 * counters are shared fields updated as segments are built, so segments must be built in output
 * order.
 */
using EDI_Exchange;
using EDI_Exchange.Classes;
using EDI_Exchange.Classes.FileNames;
using HIPAABase.Messages;
using HIPAAUtilities;
using HIPAAUtilities.CreateFiles;
using HIPAAUtilities.Database;
using System;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static DynamicArrayNamespace.DynamicArray;
using static HIPAAUtilities.Unidata;

namespace HIPAAClaimMaster.Classes
{
    internal class Create277CA : CreateEDI
    {
        /// <summary>
        /// Set by CheckTP, GetOutbox or InitializeManual and nulled by ClearGlobalVariables; the
        /// envelope, receiver NM1, outbox and file naming code all read it.
        /// </summary>
        public TradingPartnerUtility _tradingPartner;
        /// <summary>
        /// Read once in the constructor and possibly left null; Start277CA refuses to continue
        /// without it, and it supplies the payer name and IDs and the GS sender.
        /// </summary>
        private readonly CompanySetup _itemCompany;
        private readonly Log _log = Log.GetLog();
        /// <summary>
        /// The current claim record, replaced on each AddClaimInformation call; the segment
        /// builders read its numbered fields.
        /// </summary>
        private DynamicArrayNamespace.DynamicArray _itemClaim;
        /// <summary>
        /// The filled acknowledgement of the current claim; the one from the last claim added also
        /// feeds STC_277_FileLevel when the set is wrapped.
        /// </summary>
        private DynamicArrayNamespace.DynamicArray _itemAck;
        private string _strLogID;
        /// <summary>
        /// _lngSegmentCounter counts segments of the open set for SE: TrimSegment adds one per kept
        /// segment, a few header segments add by hand, and SE_277 resets it. _lngHLCounter is the
        /// next HL number; body HLs start at 3 because header HLs 1 and 2 are built later at wrap
        /// time. _lngAmount sums claim amounts for the file-level STC.
        /// </summary>
        private long _lngSegmentCounter, _lngHLCounter, _lngAmount;
        /// <summary>
        /// pstrLastBillProv and pstrLastPatient remember the last billing provider ID and patient
        /// name key, so consecutive claims for the same provider or patient share one HL level;
        /// both are cleared at each wrap.
        /// </summary>
        private string _shortFileName837Upper, _shortFileName837WithoutExt, _strOutbox, _strFullVersion, pstrLastBillProv, pstrLastPatient;
        /// <summary>
        /// _currentTS holds the body of the open transaction set; _transactions collects every
        /// closed set and later the ISA/GS and GE/IEA envelope.
        /// </summary>
        public StringBuilder _transactions, _currentTS;
        private DateTime _date;
        private readonly DatabaseWrapper _db;
        /// <summary>
        /// HL number of the latest billing provider HL, used as the parent of the patient HL
        /// segments that follow it.
        /// </summary>
        private long pintLastBillProv;
        private string _defaultCategory, _defaultStatus;
        /// <summary>
        /// STC_277_ClaimLevel counts a claim as accepted only when its action code equals this
        /// value, and as rejected otherwise; it is also the action code put into acknowledgements
        /// that lack one.
        /// </summary>
        private const string _defaultActionCode = "WQ";
        /// <summary>
        /// When true, AddClaimInformation returns an empty string and WrapAndSend277 returns false
        /// without producing anything.
        /// </summary>
        private bool _noEdiRequired;
        private readonly RegistryWrapper _reg;
        /// <summary>
        /// Number of ST segments issued in the current group; it gives each ST its control number
        /// and the GE its set count.
        /// </summary>
        private int _stCounter;
        /// <summary>
        /// True when the current claim closed a set because its receiver changed, which makes
        /// AddClaimInformation return that closed set's text.
        /// </summary>
        private bool dueToReturnTS = false;
        /// <summary>
        /// _st02 is the current ST control number, reused by SE and the header TRN; _lastReceiverId
        /// is the receiver key taken from claim value (1,1).
        /// </summary>
        private string _st02, _lastFileName, _currentFileName, _lastReceiverId;
        /// <summary>
        /// Accepted and rejected amounts of the open set, summed in STC_277_ClaimLevel and written
        /// into the AMT segments at wrap time.
        /// </summary>
        private double _totalAcceptedAmount, _totalRejectedAmount;
        /// <summary>
        /// Claim counts of the open set; the accepted and rejected counts feed the QTY segments of
        /// the header.
        /// </summary>
        private int _claimCounter, _totalAcceptedClaims, _totalRejectedClaims;
        /// <summary>
        /// SourceBHT comes from claim value (15,3) and is echoed in the header BHT and TRN;
        /// previousTS is the text of the last closed set; Transactions is the full text once
        /// wrapped.
        /// </summary>
        public string SourceBHT, previousTS, Transactions;
        /// <summary>
        /// Full path of the last file written, blank until WriteFile has chosen a name.
        /// </summary>
        public string FileName277;

        /// <summary>
        /// Reads the registry wrapper and company setup and creates the database wrapper; the
        /// company may stay null, which Start277CA checks.
        /// </summary>
        public Create277CA()
        {
            _reg = RegistryWrapper.GetRegistryWrapper();
            CompanySetup.ReadCompany(_reg, _log, out _itemCompany);
            _db = new DatabaseWrapper();
        }

        /// <summary>
        /// Returns true only when the licence feature is on, CheckTP finds the partner with 277
        /// creation enabled, the version is not 4010, an outbox is found and Start277CA succeeds;
        /// false means no 277CA is prepared for this file.
        /// </summary>
        public bool InitializeAutoprocess(string shortFileName, string version, string tradingPartnerID, string payloadID = "")
        {
            if (!Program.License.Feature1_001IsLicensed) { return false; }

            // Runs before the version is set because it blanks _strFullVersion and
            // _tradingPartner.
            ClearGlobalVariables();

            _strFullVersion = "005010X214";
            // The negation makes _noEdiRequired true when EDI exchange is not used, the partner is
            // unknown or has 277 creation switched off, and then the version, outbox and start
            // steps are skipped.
            _noEdiRequired = !CheckTP(tradingPartnerID);

            if (!_noEdiRequired)
            {
                // CheckVersion returns true to mean stop.
                if (CheckVersion(version))
                    return false;

                if (!GetOutbox(payloadID))
                    return false;

                // A successful start clears _noEdiRequired and a failed one sets it, so later
                // AddClaimInformation calls do nothing.
                _noEdiRequired = !Start277CA(shortFileName);
            }

            return !_noEdiRequired;
        }

        /// <summary>
        /// Like the autoprocess entry but the caller supplies the partner, so CheckTP and the
        /// partner's 277 creation option are not consulted.
        /// </summary>
        public bool InitializeManual(string shortFileName, string version, TradingPartnerUtility tradingPartner)
        {
            if (!Program.License.Feature1_001IsLicensed) { return false; }

            ClearGlobalVariables();

            _strFullVersion = "005010X214";
            if (CheckVersion(version)) { return false; }

            // Assigned only after ClearGlobalVariables, which would otherwise null it again.
            _tradingPartner = tradingPartner;
            if (!GetOutbox()) { return false; }

            _noEdiRequired = !Start277CA(shortFileName);

            return !_noEdiRequired;
        }

        /// <summary>
        /// Resets per-run state; the HL counter starts at 3 because body HLs follow the two header
        /// HLs built at wrap time.
        /// </summary>
        private void ClearGlobalVariables()
        {
            _strLogID = "";
            _lastFileName = "";
            _lngSegmentCounter = 0;
            _stCounter = 0;
            _lngHLCounter = 3;
            _tradingPartner = null;
            _lngAmount = 0;
            _itemClaim = null;
            _shortFileName837Upper = "";
            _shortFileName837WithoutExt = "";
            _currentTS = null;
            _strOutbox = "";
            _strFullVersion = "";
            pstrLastBillProv = "";
            pstrLastPatient = "";
        }

        /// <summary>
        /// Any version text containing "4010" stops processing: "004010X098A1" logs the message and
        /// returns true, while "005010X222A1" returns false.
        /// </summary>
        private bool CheckVersion(string version)
        {
            if (version.Contains("4010"))
            {
                _log.LogEvent("\t277 Claim Acknowledgements are only available for 5010 transactions");
                _noEdiRequired = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when EDI exchange is active, the lookup fills _tradingPartner, and
        /// that partner has the Create277U option set; an exception is logged and treated as false.
        /// </summary>
        private bool CheckTP(string tradingPartnerID)
        {
            try
            {
                if (!EdiExchange.EdiExchangeIsUsed) { return false; }

                //get tradingpartner data
                if (!TradingPartner.GetTPUtilityFromID(tradingPartnerID, ref _tradingPartner))
                    return false;
                if (!_tradingPartner.Options.Create277U)
                    return false;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage("Error in method 'CheckTP':" + Environment.NewLine + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resets per-file counters and builders, loads default status values, fixes one timestamp,
        /// derives the base file name, creates a log ID and records the 277CA file name in
        /// TRANS_LOG.
        /// </summary>
        private bool Start277CA(string shortFileName)
        {
            try
            {
                _lngAmount = 0;
                _claimCounter = 0; //#97--
                _lngSegmentCounter = 0;
                _totalAcceptedAmount = _totalRejectedAmount = 0d;
                _totalAcceptedClaims = _totalRejectedClaims = 0;
                _lngHLCounter = 3;
                _currentTS = new StringBuilder();
                _transactions = new StringBuilder();

                // Returning false here leaves no 277CA for the file, because the company supplies
                // the payer NM1 and GS sender.
                if (_itemCompany == null)
                {
                    _log.ErrorMessage("You have not set up your company information. No meaningful 277CA EDI file can be created. Please do this first");
                    return false;
                }

                // These defaults complete missing acknowledgement fields in
                // CheckAndFillAckItemWithDefaultValues.
                Frm277CASetup.GetDefaultValues(out _defaultCategory, out _defaultStatus);
                // Captured once so ISA, GS, BHT, header DTP and IEA all carry the same moment; ISA
                // and IEA rebuild their control number from it and must match.
                _date = DateTime.Now;

                _shortFileName837Upper = shortFileName.ToUpper(StringFunc.EngCulture);
                int pos = shortFileName.LastIndexOf('.');
                // The extension is stripped only when a dot follows the first character:
                // "CLAIMS.837" becomes "CLAIMS", while "CLAIMS" and ".837" stay unchanged because
                // LastIndexOf gives -1 or 0.
                _shortFileName837WithoutExt = pos > 0 ? shortFileName.Substring(0, pos) : shortFileName;

                // Feeds the GS and GE group control number, with leading zeros removed, and the
                // header TRN reference.
                _strLogID = CreateUtil.CreateTickId();

                #region Update the database
                // A failed update is only logged; Start277CA still returns true.
                try
                {
                    _db.OpenDataConnection(false);
                    using DbCommand cmd = _db.CurrentConnection.CreateCommand();
                    // The row key is the partner ID, an asterisk and the file name after its last
                    // slash or backslash, so partner "TP1" with "in\CLAIMS.837" updates row
                    // "TP1*CLAIMS.837".
                    string s =
                        "UPDATE TRANS_LOG SET " +
                        $"CA275FileName = {shortFileName.DbStringOrNull()} " +
                        $"WHERE ID = {(_tradingPartner.TradingPartnerId + "*" + shortFileName.Split('\\', '/').Last()).DbStringOrNull()}";
                    cmd.CommandText = s;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    _log.ErrorMessage("Could not execute query to add record to TRANS_LOG " + ex.Message);
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage("Error in method 'Start277CA':" + Environment.NewLine + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns false when no outbox directory can be found for the partner, offering to open
        /// partner setup first when the UI is visible.
        /// </summary>
        private bool GetOutbox(string payloadID = "")
        {
            // The folder check applies only under EDI exchange and not to a partner whose Fake
            // value is "FAKE"; the directory lookup below runs in every case.
            if (EdiExchange.EdiExchangeIsUsed)
                if (_tradingPartner.Fake != "FAKE" && string.IsNullOrEmpty(
                    _tradingPartner.Folders.OutFolder))
                {
                    if (LogUtil.FormIsVisible &&
                        HIPAAMessageBox.ShowConfirmation($"You need to setup the 'Outbox' for this Trading Partner. Do you want to do this now?",
                        "Incomplete Setup", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        new FrmTradingPartner().ShowDialog(_tradingPartner.TradingPartnerId);
                    // Reloading picks up whatever the user saved in the partner dialog before the
                    // folder is checked again.
                    if (!TradingPartner.GetTPUtilityFromID(_tradingPartner.TradingPartnerId, ref _tradingPartner)) { return false; }
                        if (string.IsNullOrEmpty(_tradingPartner.Folders.OutFolder))
                        {
                            _log.ErrorMessage("'Outbox' folder is not set up for Trading Partner with the ID " + _tradingPartner.TradingPartnerId);
                            return false;
                        }
                    }
                    else
                    {
                        _log.ErrorMessage("'Outbox' folder is not set up for Trading Partner with the ID " + _tradingPartner.TradingPartnerId);
                        return false;
                    }
                }

            //Determine output directory
            _strOutbox = FileNames.DefaultOutbox.GetOutboxDirForTP(_tradingPartner.TradingPartnerId, "277CA", _tradingPartner, payloadID);
            // The directory comes from the partner's settings for the "277CA" type and the payload
            // ID; an empty result is treated as not set up.
            if (string.IsNullOrEmpty(_strOutbox))
            {
                _log.ErrorMessage("'Outbox' folder is not set up for Trading Partner with the ID " + _tradingPartner.TradingPartnerId);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the open set when a non-empty previous value differs from the current one and
        /// returns the current value for the caller to store; the first call, with an empty
        /// previous value, never wraps.
        /// </summary>
        private string CheckIfNewTSNeeded(string previousValue, string currentValue)
        {
            if (!string.IsNullOrEmpty(previousValue))
                if (previousValue != currentValue)
                    WrapTS(false);

            return currentValue;
        }

        /// <summary>
        /// Add a Claim
        /// </summary>
        /// <param name="claim">EDI file claim item</param>
        /// <param name="ack">277CA claim item</param>
        public string AddClaimInformation(DynamicArrayNamespace.DynamicArray claim, DynamicArrayNamespace.DynamicArray ack = null)
        {
            // Appends one claim to the open set, closing it first when the file name (if the
            // registry option is on), the receiver or the billing provider changes. It returns the
            // text of a set closed because of a receiver change, so the caller can handle that set
            // on its own, and otherwise an empty string.
            if (_noEdiRequired) { return string.Empty; }

            dueToReturnTS = false;

            // Must be set before the acknowledgement is filled, because the default amount is read
            // from claim field 111.
            _itemClaim = claim;

            ack = CheckAndFillAckItemWithDefaultValues(ack);

            _currentFileName = _itemClaim.Field(11).StringValue.ToUpper();
            // The registry value must be text that bool.Parse accepts, such as True or False, or
            // an exception is thrown.
            if (bool.Parse(_reg.RegistryValue("chbxSplitClaimIfFileNameChanged")))
            {
                //#97 ++
                _lastFileName = CheckIfNewTSNeeded(_lastFileName, _currentFileName);
            }

            // The first claim seeds the receiver key; a later claim with a different value (1,1)
            // closes the current set and flags its text for return.
            if (string.IsNullOrEmpty(_lastReceiverId)) { _lastReceiverId = (string)_itemClaim.Value(1, 1); }
            if (_lastReceiverId != (string)_itemClaim.Value(1, 1))
            {
                dueToReturnTS = true;
                WrapTS(false);
                _lastReceiverId = (string)_itemClaim.Value(1, 1);
            }

            // Read after the wraps above, so a set closed here still carries the BHT reference of
            // the claims it contains.
            SourceBHT = claim.Value(15, 3).StringValue;

            _claimCounter++;
            _itemAck = ack;

            // A new billing provider (field 23) closes a non-empty set first, so each set holds
            // one provider; the counter is then back at 3, so its HL 19 becomes HL 3 under
            // receiver HL 2.
            if (string.IsNullOrEmpty(pstrLastBillProv) || pstrLastBillProv != _itemClaim.Field(23).StringValue)
            {
                if (_currentTS.Length != 0)
                    WrapTS(false); //as we are going to a new Billing provider, we end the TS

                _currentTS.Append(HL_277("2", "19", "1"));
                _currentTS.Append(NM1_277_BillProv());
                _currentTS.Append(TRN_STC_277_BillProvLevel());
                pstrLastBillProv = _itemClaim.Field(23).StringValue;
            }

            // Field 111 is parsed as an integer string; a value that does not parse adds nothing
            // to the file-level amount.
            if (long.TryParse(_itemClaim.Field(111).StringValue, NumberStyles.Integer, StringFunc.EngCulture, out long lng_Result))
                _lngAmount += lng_Result;

            // && binds tighter than ||, so a patient HL is written when no patient is remembered,
            // or when both the subscriber key (fields 60+61) and the patient key (90+91) differ
            // from the stored one.
            if (string.IsNullOrEmpty(pstrLastPatient) ||
                pstrLastPatient != _itemClaim.Field(60).StringValue + _itemClaim.Field(61).StringValue &&
                pstrLastPatient != _itemClaim.Field(90).StringValue + _itemClaim.Field(91).StringValue)
            {
                // The parent is the latest billing provider HL; HL_277 drops the child code for
                // level PT.
                _currentTS.Append(HL_277(pintLastBillProv.ToString(), "PT", "0 "));

                // With no patient name at (90,1) the subscriber is named, and the remembered key
                // always matches the NM1 chosen.
                if (string.IsNullOrEmpty(claim.Value(90, 1).StringValue))
                {
                    _currentTS.Append(NM1_277_Subscriber());
                    pstrLastPatient = _itemClaim.Field(60).StringValue + _itemClaim.Field(61).StringValue;
                }
                else
                {
                    _currentTS.Append(NM1_277_Patient());
                    pstrLastPatient = _itemClaim.Field(90).StringValue + _itemClaim.Field(91).StringValue;
                }
            }

            // Claim segments in fixed order; a builder whose data is missing returns an empty
            // string through TrimSegment, adding nothing and not counting.
            _currentTS.Append(TRN_277_ClaimLevel());
            _currentTS.Append(STC_277_ClaimLevel());
            _currentTS.Append(ClaimID_277());
            _currentTS.Append(OurID_277());
            _currentTS.Append(REF_277_BillType());
            _currentTS.Append(DTP_277_ClaimLevel());

            // One group of service line segments per value of acknowledgement field 4; values
            // empty after trimming subvalue marks are skipped, and i addresses the same line in
            // the claim's line fields.
            int i_Count = _itemAck.Field(4).count;
            for (int i = 1; i <= i_Count; i++)
            {
                if (!string.IsNullOrEmpty(_itemAck.Value(4, i).StringValue.Trim(Unidata.SVM[0])))
                {
                    _currentTS.Append(SVC_277(i));
                    _currentTS.Append(STC_277_Line(i));
                    _currentTS.Append(REF_277_Line(i));
                    _currentTS.Append(DTP_277_Line(i));
                }
            }

            return dueToReturnTS ? previousTS : string.Empty;
        }

        /// <summary>
        /// Composite element 1 takes subvalues 1 and 2 of field 298 for this line, then any of
        /// subvalues 3 to 6; when subvalue 2 is empty, a non-empty value 297 becomes the second
        /// part and "NU" the first.
        /// </summary>
        private string SVC_277(int ClaimLine)
        {
            string s_SVC = "SVC" + ES;

            string s_Code = _itemClaim.SubValue(298, ClaimLine, 1).StringValue;
            string s_Qualifier = _itemClaim.SubValue(298, ClaimLine, 2).StringValue;

            if (string.IsNullOrEmpty(s_Qualifier))
            {
                s_Qualifier = _itemClaim.Value(297, ClaimLine).StringValue;
                if (!string.IsNullOrEmpty(s_Qualifier))
                {
                    s_Code = "NU";
                }
            }

            string s_Val_298 = s_Code + SS + s_Qualifier;

            int count = _itemClaim.Value(298, ClaimLine).count;
            // The break stops at subvalue 6 even when more are stored, so the composite has at
            // most six parts.
            for (int i = 3; i <= count; i++)//Max 3,4,5,6
            {
                s_Val_298 += SS + _itemClaim.SubValue(298, ClaimLine, i).StringValue;
                if (i == 6)
                {
                    break;
                }
            }

            // The field 299 amount goes through the MR2-EDI conversion; element 3 stays empty and
            // element 4 repeats value 297 before field 301 is added.
            string s_299 = _itemClaim.Oconv("MR2-EDI", 299, ClaimLine);
            string s_297 = _itemClaim.Value(297, ClaimLine).StringValue;
            string s_301 = _itemClaim.Value(301, ClaimLine).StringValue;

            s_SVC +=
                s_Val_298 + ES +
                s_299 + ES + ES +
                s_297 + MES(3) +
                s_301;

            string curseg = s_SVC;
            return TrimSegment(curseg, 4);
        }

        /// <summary>
        /// Builds the line STC from acknowledgement value (4,line): its first subvalue's text parts
        /// form the status composite (parts 1 and 2 only together, parts 3 and 4 when present),
        /// subvalue 3 fills the third element, subvalues 4 and 5 add optional composites further
        /// on, and subvalue 6 comes last.
        /// </summary>
        private string STC_277_Line(int line)
        {
            string curSeg = "STC";

            if (!string.IsNullOrEmpty(_itemAck.TextValue(4, line, 1, 1).StringValue) && !string.IsNullOrEmpty(_itemAck.TextValue(4, line, 1, 2).StringValue))
                curSeg += ES + _itemAck.TextValue(4, line, 1, 1).StringValue + SS + _itemAck.TextValue(4, line, 1, 2).StringValue;
            if (!string.IsNullOrEmpty(_itemAck.TextValue(4, line, 1, 3).StringValue))
                curSeg += SS + _itemAck.TextValue(4, line, 1, 3).StringValue;
            if (!string.IsNullOrEmpty(_itemAck.TextValue(4, line, 1, 4).StringValue))
                curSeg += SS + _itemAck.TextValue(4, line, 1, 4).StringValue;

            
            // The fixed run of empty elements keeps later composites at their standard positions;
            // trailing empties are removed by TrimSegment.
            curSeg +=           
                ES + ES + 
                _itemAck.SubValue(4, line, 3).StringValue +
                ES + ES + ES + ES + ES + ES + ES;

            if (!string.IsNullOrEmpty(_itemAck.SubValue(4, line, 4).StringValue))
            {
                curSeg +=
                    _itemAck.TextValue(4, line, 4, 1).StringValue + SS +
                    _itemAck.TextValue(4, line, 4, 2).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.TextValue(4, line, 4, 3).StringValue))
                    curSeg += SS + _itemAck.TextValue(4, line, 4, 3).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.TextValue(4, line, 4, 4).StringValue))
                    curSeg += SS + _itemAck.TextValue(4, line, 4, 4).StringValue;
            }

            curSeg += ES;

            if (!string.IsNullOrEmpty(_itemAck.SubValue(4, line, 5).StringValue))
            {
                curSeg +=
                    _itemAck.TextValue(4, line, 5, 1).StringValue + SS +
                    _itemAck.TextValue(4, line, 5, 2).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.TextValue(4, line, 5, 3).StringValue))
                    curSeg += SS + _itemAck.TextValue(4, line, 5, 3).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.TextValue(4, line, 5, 4).StringValue))
                    curSeg += SS + _itemAck.TextValue(4, line, 5, 4).StringValue;
            }

            curSeg += ES + _itemAck.SubValue(4, line, 6).StringValue;

            curSeg = TrimSegment(curSeg, 10);

            return curSeg;
        }

        /// <summary>
        /// The REF FJ value comes from value 290 unless value 288 lists "6R", in which case the
        /// subvalue of 289 at that position wins.
        /// </summary>
        private string REF_277_Line(int line)
        {
            string s_value = _itemClaim.Value(290, line).StringValue;

            if (_itemClaim.Value(288, line).Locate("6R", out int pos, "AL"))
                s_value = _itemClaim.SubValue(289, line, pos).StringValue;

            string s_RefSeg = TrimSegment($"REF{ES}FJ{ES}{s_value}", 3);

            string string1 = _itemClaim.TextValue(354, line, 1, 1).StringValue;
            string string2 = _itemClaim.TextValue(354, line, 1, 2).StringValue;

            // A second REF with qualifier and value from field 354 is added only when the value is
            // present.
            if (!string.IsNullOrEmpty(string2))
                s_RefSeg += TrimSegment($"REF{ES}{string1}{ES}{string2}", 3);

            return s_RefSeg;
        }

        /// <summary>
        /// Returns an empty string unless value 306 for this line lists "472"; the date qualifier
        /// and date come from 307 and 308 at that same position.
        /// </summary>
        private string DTP_277_Line(int line)
        {
            if (!_itemClaim.Value(306, line).Locate("472", out int pos, "AL")) { return ""; }

            string s_DTP = $"DTP{ES}472{ES}{_itemClaim.SubValue(307, line, pos).StringValue}{ES}{_itemClaim.SubValue(308, line, pos).StringValue}";
            s_DTP = TrimSegment(s_DTP, 7);
            return s_DTP;
        }

        /// <summary>
        /// Check if Ack item passed on is filled with correct values, if not add defaults
        /// </summary>
        /// <param name="ack">Ack item</param>
        /// <returns>Filled Ack item</returns>
        private DynamicArrayNamespace.DynamicArray CheckAndFillAckItemWithDefaultValues(
            DynamicArrayNamespace.DynamicArray ack)
        {

            // A null or empty acknowledgement is replaced by one built from defaults; otherwise
            // only missing parts are filled. The dates at (3,2), (3,6) and (3,8) end up as text
            // that DateTime.TryParse accepted or as DateTime.Now.ToString().
            if (ack == null || string.IsNullOrEmpty(ack.StringValue))
            {
                ack = new DynamicArrayNamespace.DynamicArray();
                ack.Value(1, 1).StringValue = _defaultCategory;
                ack.Value(1, 2).StringValue = _defaultStatus;
                ack.Value(1, 4).StringValue = _defaultActionCode;
                ack.Value(3, 1).StringValue = _defaultCategory;
                ack.SubValue(3, 1, 1).StringValue = _defaultCategory;
                ack.SubValue(3, 1, 2).StringValue = _defaultStatus;
                // The claim amount from field 111 is copied into the default acknowledgement.
                ack.Value(3, 4).StringValue = _itemClaim.Field(111).StringValue;

                // (3,2) takes _defaultStatus only when that string parses as a date, otherwise the
                // current time.
                if (DateTime.TryParse(_defaultStatus, out DateTime dt))
                    ack.Value(3, 2).StringValue = _defaultStatus;
                else
                    ack.Value(3, 2).StringValue = DateTime.Now.ToString();

                ack.Value(3, 6).StringValue = DateTime.Now.ToString();
                ack.Value(3, 8).StringValue = DateTime.Now.ToString();
                ack.Value(3, 3).StringValue = _defaultActionCode;
            }
            else
            {
                if (string.IsNullOrEmpty(ack.Value(1, 1).StringValue))
                    ack.Value(1, 1).StringValue = _defaultCategory;
                if (string.IsNullOrEmpty(ack.Value(1, 2).StringValue))
                    ack.Value(1, 2).StringValue = _defaultStatus;
                if (string.IsNullOrEmpty(ack.Value(1, 4).StringValue))
                    ack.Value(1, 4).StringValue = _defaultActionCode;

                if (string.IsNullOrEmpty(ack.Value(3, 1).StringValue))
                    ack.Value(3, 1).StringValue = _defaultCategory;

                string s_date = ack.Value(3, 2).StringValue;
                if (DateTime.TryParse(s_date, out DateTime dt))
                    ack.Value(3, 2).StringValue = s_date;
                else
                    ack.Value(3, 2).StringValue = DateTime.TryParse(_defaultStatus, out dt) ? _defaultStatus :
                        DateTime.Now.ToString();

                if (string.IsNullOrEmpty(ack.Value(3, 3).StringValue))
                    ack.Value(3, 3).StringValue = _defaultActionCode;

                s_date = ack.Value(3, 6).StringValue;
                ack.Value(3, 6).StringValue = DateTime.TryParse(s_date, out dt) ? s_date : DateTime.Now.ToString();

                s_date = ack.Value(3, 8).StringValue;
                ack.Value(3, 8).StringValue = DateTime.TryParse(s_date, out dt) ? s_date : DateTime.Now.ToString();

                if (string.IsNullOrEmpty(ack.SubValue(3, 1, 1).StringValue))
                    ack.SubValue(3, 1, 1).StringValue = _defaultCategory;
                if (string.IsNullOrEmpty(ack.SubValue(3, 1, 2).StringValue))
                    ack.SubValue(3, 1, 2).StringValue = _defaultStatus;
            }

            return ack;
        }

        /// <summary>
        /// End TS
        /// </summary>
        public void WrapTS(bool AppendToTS = true)
        {
            //Don't end a TS that has no data
            if (_currentTS.Length == 0)
                return;

            // The header is built now, after the body, so its QTY, AMT and STC totals cover this
            // set's claims; StartTransactionSet resets the HL counter to 1 so header HLs 1 and 2
            // precede body HL 3, and its own segments are counted before SE_277 reads the counter.
            _currentTS.Insert(0, StartTransactionSet(_currentFileName));
            _currentTS.Append(SE_277());

            if (_transactions == null)
                _transactions = new StringBuilder();

            _transactions.Append(_currentTS);
            // Kept so AddClaimInformation can return the closed set when a receiver change
            // triggered the wrap.
            previousTS = _currentTS.ToString();

            _currentTS = new StringBuilder();

            // Per-set state is reset so the next set starts with body HL 3 and fresh provider,
            // patient, totals and segment count.
            _lngHLCounter = 3;
            pstrLastBillProv = "";
            pstrLastPatient = "";

            _lngAmount = 0;
            _claimCounter = 0;
            _lngSegmentCounter = 0;
            _totalAcceptedAmount = _totalRejectedAmount = 0;
            _totalAcceptedClaims = _totalRejectedClaims = 0;
        }

        /// <summary>
        /// To be used in autoprocessmenu: write the file and optionally send it to the trading partner
        /// </summary>
        public bool WrapAndSend277(bool sendFile, bool dontAddToNameInfo = false)
        {
            // Closes the open set, puts the envelope around all closed sets, writes the file and
            // sends it only after a successful write; the return value is the write result.
            if (_noEdiRequired) { return false; }

            try
            {
                WrapTS();

                if (!Create_277CA_Header()) { return false; }

                // GE reports the ST count of the group and IEA one group.
                _transactions.Append(GE_277());
                _transactions.Append(IEA_277());

                Transactions = _transactions.ToString();

                bool b_Return = WriteFile(dontAddToNameInfo);
                if (b_Return && sendFile)
                    SendFile();

                pstrLastBillProv = "";
                pstrLastPatient = "";

                return b_Return;

            }
            catch (Exception ex) //#97++    
            {
                _log.ErrorMessage("Error in method 'WrapAndSend277':" + Environment.NewLine + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// To be used in autoprocessmenu: write the file and optionally send it to the trading partner
        /// </summary>
        public bool WrapAndSend277(bool sendFile, string ts, bool dontAddToNameInfo = false)
        {
            // Wraps a single transaction set text, such as one returned by AddClaimInformation, in
            // its own ISA/GS/GE/IEA, writes it as a separate file and appends it to Transactions
            // with a newline.
            if (_noEdiRequired) { return false; }

            try
            {
                Transactions += $"{ISA_277()}{GS_277(false)}{ts}{GE_277(ts)}{IEA_277()}{Environment.NewLine}";

                // The envelope is built again for the file; both copies match because every part
                // derives from _date and _strLogID.
                bool b_return = WriteFile(dontAddToNameInfo, $"{ISA_277()}{GS_277(false)}{ts}{GE_277(ts)}{IEA_277()}");
                if (b_return && sendFile)
                    SendFile();

                pstrLastBillProv = "";
                pstrLastPatient = "";

                return b_return;
            }
            catch (Exception ex) //#97++    
            {
                _log.ErrorMessage("Error in method 'WrapAndSend277':" + Environment.NewLine + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Puts ISA and GS in front of all closed sets; passing false keeps the ST counter, so GE
        /// still reports the number of sets.
        /// </summary>
        private bool Create_277CA_Header()
        {
            try
            {
                _lngHLCounter = 1;
                string s_277CAHeader = ISA_277();
                s_277CAHeader += GS_277(false);
                _transactions.Insert(0, s_277CAHeader);
            }
            catch (Exception ex)
            {
                _log.ErrorMessage("Error in method 'Create_277CA_Header'" + Environment.NewLine + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ST_277 runs first so _st02 is current when the TRN below uses it; each segment appended
        /// here through TrimSegment counts toward SE.
        /// </summary>
        private string StartTransactionSet(string currentFileName)
        {
            string s_277CATrans = ST_277();

            _lngHLCounter = 1;
            s_277CATrans += BHT_277(SourceBHT, currentFileName);
            // With the counter at 1 this gives HL 1 with no parent at level 20, and the next call
            // HL 2 with parent 1 at level 21.
            s_277CATrans += HL_277("", "20", "1");
            s_277CATrans += NM1_277_Payer();

            // The reference is the log ID, an underscore and the ST control number, so log ID
            // "123" with ST "0002" gives "123_0002".
            string s_TRN = TrimSegment($"TRN{ES}1{ES}{_strLogID}_{_st02}", 7);
            s_277CATrans += s_TRN;

            string s_DTP = TrimSegment($"DTP{ES}050{ES}D8{ES}{_date.ToString("yyyyMMdd")}", 14);
            s_277CATrans += s_DTP;

            s_DTP = TrimSegment($"DTP{ES}009{ES}D8{ES}{_date.ToString("yyyyMMdd")}", 14);
            s_277CATrans += s_DTP;

            s_277CATrans += HL_277("1", "21", "1");
            s_277CATrans += NM1_277_Receiver();

            if (!string.IsNullOrEmpty(SourceBHT))
            {
                // Appended without TrimSegment, so the segment counter is raised by hand.
                s_277CATrans += "TRN" + ES + "2" + ES + SourceBHT + ST;
                _lngSegmentCounter += 1;
            }

            s_277CATrans += STC_277_FileLevel();

            // QTY 90 and AMT YU are always written and counted by the +2 below; QTY AA and AMT YY
            // appear only with rejected claims and are counted one by one, so this block adds two
            // or four segments.
            s_277CATrans += "QTY" + ES + "90" + ES + (_totalAcceptedClaims).ToString() + ST;
            if (_totalRejectedClaims > 0)
            {
                s_277CATrans += "QTY" + ES + "AA" + ES + (_totalRejectedClaims).ToString() + ST;
                _lngSegmentCounter += 1;
            }

            s_277CATrans += "AMT" + ES + "YU" + ES + OconvStr(_totalAcceptedAmount.ToString(StringFunc.EngCulture), "MR2-EDI") + ST;
            if (_totalRejectedClaims > 0)
            {
                s_277CATrans += "AMT" + ES + "YY" + ES + OconvStr(_totalRejectedAmount.ToString(StringFunc.EngCulture), "MR2-EDI") + ST;
                _lngSegmentCounter += 1;
            }
            _lngSegmentCounter += 2;

            // The amount is reset after STC_277_FileLevel used it.
            _lngAmount = 0;
            _claimCounter = 0; //#97--

            return s_277CATrans;
        }

        private bool WriteFile(bool dontAddInfoToName)
        {
            // Writes the accumulated text of all closed sets with their envelope.
            return WriteFile(dontAddInfoToName, _transactions.ToString());
        }

        /// <summary>
        /// Chooses the 277 file name, writes fileText to the outbox and, under EDI exchange, runs
        /// the compliance check; returns false when writing fails or the check sends the file to
        /// suspense.
        /// </summary>
        private bool WriteFile(bool dontAddInfoToName, string fileText)
        {
            FileName277 = "";

            try
            {
                string s_277FileName;

                // A custom naming scheme applies when the partner has one and company setup
                // exists; otherwise the name is the base 837 name, prefixed with "277CA-FOR-"
                // unless dontAddInfoToName, so "CLAIMS" becomes "277CA-FOR-CLAIMS".
                if (_tradingPartner.Folders.FilenamingScheme != "" && _itemCompany != null)
                {
                    s_277FileName = CustomFileNaming.GetDefaultNameFor(_tradingPartner, _itemCompany,
                "277CA", DateTime.Now, "005010", "277", "555666", _currentFileName.ToUpper(), "005010X214");
                }
                else
                {
                    s_277FileName = dontAddInfoToName ? _shortFileName837WithoutExt : "277CA-FOR-" + _shortFileName837WithoutExt;
                }

                FileName277 = CreateUtil.CheckFileName(_strOutbox + "\\" + s_277FileName, "277");

                _log.LogEvent("");
                // The offset raised here is lowered again on both the failed and the successful
                // write path.
                LogUtil.Offset++;

                if (!CreateUtil.WriteToFile(FileName277, fileText, _log, "277CA file is created: "))
                {
                    _log.LogEvent("Writing of 277 Claim Acknowledgment File " + FileName277 + " failed");
                    _log.LogEvent("");
                    LogUtil.Offset--;
                    return false;
                }

                LogUtil.Offset--;

                // With compliance checking on, a failing string is moved to suspense and false
                // returned only when halting is set or parse errors were found; with it off the
                // string is just processed and the result stays true.
                if (EdiExchange.EdiExchangeIsUsed)
                {
                    using ComplianceCheck cc = new ComplianceCheck();

                    if (EdiExchange.CheckOnComplianceOutgoingFiles)
                    {
                        cc.Initialize("277", _strFullVersion);
                        if (!cc.ProcessOutgoingString(fileText) &&
                            (EdiExchange.HaltOutgoingFiles || cc.ParseErrorsFound))
                        {
                            //Move the file to suspense folder.
                            cc.MoveToSuspenseDir(FileName277, "277CA");
                            return false;
                        }
                    }
                    else
                    {
                        cc.Initialize("277", _strFullVersion);
                        cc.ProcessString(fileText);
                    }
                }

                return true;
            }
            catch
            {
                _log.ErrorMessage("Error in method 'SendFile' while writing and sending '" + FileName277 + "'");
                return false;
            }
        }

        /// <summary>
        /// True only when EDI exchange is used, a partner is loaded and its send method is "FTP".
        /// </summary>
        public bool CanSendToFTP()
        {
            //Determining whether file should be sent to new FTP Solution
            if (!EdiExchange.EdiExchangeIsUsed) { return false; }
            if (_tradingPartner == null) { return false; }
            return _tradingPartner.SendMethod == "FTP";
        }

        /// <summary>
        /// Send file to TP 
        /// </summary>
        public bool SendFile()
        {
            // Sends the accumulated _transactions text under FileName277; returns false when the
            // partner is not set up for FTP and true once the send call returns.
            string s_txt = _transactions.ToString();

            if (!CanSendToFTP()) { return false; }

            EDI_Exchange.Classes.SendFile.SendFileResponse(_tradingPartner, "277CA", FileName277, ref s_txt);
            _log.LogEvent("");

            return true;
        }

        #region Segments
        /// <summary>
        /// The trailing argument is day of year plus HHmmss, left-padded to nine digits: day 32 at
        /// 090507 gives "32090507", padded to "032090507"; day 365 at 235959 already fills nine.
        /// </summary>
        private string ISA_277()
        {
            return EDIEnvelopeCreator.ISA(_itemCompany, _tradingPartner, true, _date,
                (_date.DayOfYear.ToString() + _date.ToString("HHmmss")).PadLeft(9, '0'));
        }

        /// <summary>
        /// Functional ID HN, sender company EDI number, partner receiver code, date, time, group
        /// number from the log ID without leading zeros, X and the version; reloadST restarts ST
        /// numbering, and every caller here passes false.
        /// </summary>
        private string GS_277(bool reloadST)
        {
            string s_GSseg = "GS" + ES + "HN" + ES +
                _itemCompany.EDINO + ES +
                _tradingPartner.EdiIdentification.ReceiverAppCode + ES +
                _date.ToString("yyyyMMdd") + ES +
                _date.ToString("HHmmss") + ES +
                _strLogID?.TrimStart('0') + ES +
                "X" + ES + _strFullVersion + ST;

            if (reloadST)
            {
                _stCounter = 0;
            }
            return s_GSseg;
        }

        /// <summary>
        /// Each call raises the ST counter and pads it to four digits, so the first set is "0001";
        /// SE_277 and the header TRN reuse this value.
        /// </summary>
        private string ST_277()
        {
            // Transaction Set Header

            _stCounter++;
            _st02 = _stCounter.ToString(StringFunc.EngCulture).PadLeft(4, '0');
            string s_STseg = "ST" + ES + "277" + ES + _st02 + ES;

            s_STseg += _strFullVersion;

            s_STseg = TrimSegment(s_STseg, 12);

            return s_STseg;
        }

        /// <summary>
        /// The reference element takes SourceBHT when present, otherwise the 837 file name.
        /// </summary>
        private string BHT_277(string sourceBHT, string currentFileName)
        {
            string s_BHTseg = TrimSegment(
                "BHT" + ES + "0085" + ES + "08" + ES +
                (string.IsNullOrEmpty(sourceBHT) ? currentFileName : sourceBHT) + ES +
                _date.ToString("yyyyMMdd") + ES + _date.ToString("HHmm") + ES + "TH", 20);

            return s_BHTseg;
        }

        /// <summary>
        /// Level PT omits the child code; a level 19 HL records its number as the parent for
        /// following patient HLs; the counter rises after every HL.
        /// </summary>
        private string HL_277(string Parent, string Levelcode, string Childcode)
        {
            string s_HLseg = "HL" + ES + _lngHLCounter + ES + Parent + ES + Levelcode;

            if (Levelcode != "PT")
            {
                s_HLseg += ES + Childcode;

                if (Levelcode == "19")
                {
                    pintLastBillProv = _lngHLCounter;
                }
            }

            s_HLseg = TrimSegment(s_HLseg, 6);

            _lngHLCounter++;
            return s_HLseg;
        }

        /// <summary>
        /// The payer ID prefers a payor ID under PI, then a plan ID under XV, then the company EIN
        /// under FI.
        /// </summary>
        private string NM1_277_Payer()
        {
            string s_NM1seg = "NM1" + ES + "PR" + ES + "2" + ES + _itemCompany.Name + MES(5);

            if (!string.IsNullOrEmpty(_itemCompany.PayorID))
            {
                s_NM1seg += "PI" + ES + _itemCompany.PayorID;
            }
            else
            {
                s_NM1seg += (!string.IsNullOrEmpty(_itemCompany.PlanID)) ?
                    "XV" + ES + _itemCompany.PlanID : "FI" + ES + _itemCompany.EIN;
            }

            s_NM1seg = TrimSegment(s_NM1seg, 12);

            return s_NM1seg;
        }

        /// <summary>
        /// The receiver ID uses qualifier 46 with the partner's EDI number, or its partner ID when
        /// that number is empty.
        /// </summary>
        private string NM1_277_Receiver()
        {
            string s_NM1seg = "NM1" + ES + "41" + ES + "2" + ES;

            s_NM1seg += _tradingPartner.Name + MES(5) + "46" + ES;

            s_NM1seg += (!string.IsNullOrEmpty(_tradingPartner.EdiIdentification.EDINo)) ?
                  _tradingPartner.EdiIdentification.EDINo : _tradingPartner.TradingPartnerId;

            s_NM1seg = TrimSegment(s_NM1seg, 12);

            return s_NM1seg;
        }

        /// <summary>
        /// Uses the last added claim's acknowledgement field 1, the run date, its action code and
        /// the set amount; value (1,5) is placed eight elements further on only when present.
        /// </summary>
        private string STC_277_FileLevel()
        {
            string curSeg = "STC";

            if (!string.IsNullOrEmpty(_itemAck.Value(1, 1).StringValue) && !string.IsNullOrEmpty(_itemAck.Value(1, 2).StringValue))
                curSeg += ES + _itemAck.Value(1, 1).StringValue + SS + _itemAck.Value(1, 2).StringValue;
            if (!string.IsNullOrEmpty(_itemAck.Value(1, 3).StringValue))
                curSeg += SS + _itemAck.Value(1, 3).StringValue;

            curSeg += ES + _date.ToString("yyyyMMdd") + ES + _itemAck.Value(1, 4).StringValue +
                ES + OconvStr(_lngAmount.ToString(StringFunc.EngCulture), "MR2-EDI");

            if (!string.IsNullOrEmpty(_itemAck.Value(1, 5).StringValue))
                curSeg += ES + ES + ES + ES + ES + ES + ES + ES + _itemAck.Value(1, 5).StringValue;

            curSeg = TrimSegment(curSeg, 20);

            return curSeg;
        }

        /// <summary>
        /// An empty field 19 means a non-person provider with only the name from field 18;
        /// otherwise fields 18 to 21 fill the person name parts.
        /// </summary>
        private string NM1_277_BillProv()
        {
            string s_NM1seg = "NM1" + ES + "85" + ES;

            if (string.IsNullOrEmpty(_itemClaim.Field(19).StringValue))
            {
                s_NM1seg += "2" + ES + _itemClaim.Field(18).StringValue + MES(5);
            }
            else
            {
                s_NM1seg += "1" + ES +
                    _itemClaim.Field(18).StringValue + ES +
                    _itemClaim.Field(19).StringValue.Trim() + ES +
                    _itemClaim.Field(20).StringValue.Trim() + ES +
                    ES +
                    _itemClaim.Field(21).StringValue.Trim() + ES;
            }

            // Field 22 with field 23 gives the provider ID; otherwise the field 29 value at the
            // position of "EI" or else "SY" in field 28 is sent under qualifier FI.
            if (!string.IsNullOrEmpty(_itemClaim.Field(23).StringValue))
            {
                s_NM1seg += _itemClaim.Field(22).StringValue + ES + _itemClaim.Field(23).StringValue;
            }
            else if (_itemClaim.Field(28).Locate("EI", out int i_Count, "AL") ||
                _itemClaim.Field(28).Locate("SY", out i_Count, "AL"))
            {
                s_NM1seg += "FI" + ES + _itemClaim.Value(29, i_Count).StringValue;
            }

            s_NM1seg = TrimSegment(s_NM1seg, 7);

            return s_NM1seg;
        }

        /// <summary>
        /// Returns an empty string unless acknowledgement values (2,1), (2,2) and (2,3) are all
        /// present.
        /// </summary>
        private string TRN_STC_277_BillProvLevel()
        {
            if (string.IsNullOrEmpty(_itemAck.Field(2).StringValue)) { return ""; }

            if (string.IsNullOrEmpty(_itemAck.Value(2, 1).StringValue)) { return ""; }
            if (string.IsNullOrEmpty(_itemAck.Value(2, 2).StringValue)) { return ""; }
            if (string.IsNullOrEmpty(_itemAck.Value(2, 3).StringValue)) { return ""; }

            string curSeg = "STC";

            if (!string.IsNullOrEmpty(_itemAck.Value(2, 1).StringValue) && !string.IsNullOrEmpty(_itemAck.Value(2, 2).StringValue))
                curSeg += ES + _itemAck.Value(2, 1).StringValue + SS + _itemAck.Value(2, 2).StringValue;
            if (!string.IsNullOrEmpty(_itemAck.Value(2, 3).StringValue))
                curSeg += SS + _itemAck.Value(2, 3).StringValue;

            curSeg +=
            ES + ES +
            _itemAck.Value(2, 4).StringValue + ES +
            _totalAcceptedAmount + _totalRejectedAmount
            ;

            if (!string.IsNullOrEmpty(_itemAck.Value(2, 5).StringValue))
                curSeg += ES + ES + ES + ES + ES + ES + ES + ES + _itemAck.Value(2, 5).StringValue;

            curSeg = TrimSegment(curSeg, 10);

            string sTRN = "";

            // The TRN with reference "0" is placed before the provider STC only when that STC
            // survived trimming, and both are counted for SE.
            if (!string.IsNullOrEmpty(curSeg))
                sTRN = TrimSegment("TRN" + ES + "1" + ES + "0", 5);

            return sTRN + curSeg;
        }

        /// <summary>
        /// Names the subscriber from values 60 to 65 of the claim, with an empty element between
        /// the 62 and 63 parts.
        /// </summary>
        private string NM1_277_Subscriber()
        {
            string s_NM1seg = "NM1" + ES + "QC" + ES + "1" + ES +
                _itemClaim.Value(60, 1).StringValue.Trim() +
                ES + _itemClaim.Value(61, 1).StringValue.Trim() + ES +
                _itemClaim.Value(62, 1).StringValue.Trim() +
                ES + ES +
                _itemClaim.Value(63, 1).StringValue.Trim() +
                ES + _itemClaim.Value(64, 1).StringValue.Trim() +
                ES + _itemClaim.Value(65, 1).StringValue.Trim();

            s_NM1seg = TrimSegment(s_NM1seg, 9);

            return s_NM1seg;
        }

        /// <summary>
        /// Names the patient from values 90 to 93, then 94 and 95 when 95 is present, or the
        /// subscriber's 64 and 65 otherwise.
        /// </summary>
        private string NM1_277_Patient()
        {
            string s_NM1seg = "NM1" + ES + "QC" + ES + "1" + ES +
                _itemClaim.Value(90, 1).StringValue.Trim() +
                ES + _itemClaim.Value(91, 1).StringValue.Trim() + ES +
                _itemClaim.Value(92, 1).StringValue.Trim() +
                ES + ES +
                _itemClaim.Value(93, 1).StringValue.Trim()
                ;

            if (string.IsNullOrEmpty(_itemClaim.Value(95, 1).StringValue))
            {
                s_NM1seg += ES + _itemClaim.Value(64, 1).StringValue.Trim() +
                ES + _itemClaim.Value(65, 1).StringValue.Trim();
            }
            else
            {
                s_NM1seg += ES + _itemClaim.Value(94, 1).StringValue.Trim() +
                ES + _itemClaim.Value(95, 1).StringValue.Trim();
            }

            s_NM1seg = TrimSegment(s_NM1seg, 9);

            return s_NM1seg;
        }

        /// <summary>
        /// Claim TRN with reference from field 110, dropped when that field is empty.
        /// </summary>
        private string TRN_277_ClaimLevel()
        {
            return TrimSegment("TRN" + ES + "2" + ES + _itemClaim.Field(110).StringValue, 6);
        }

        /// <summary>
        /// Builds the claim STC and adds the claim to the accepted or rejected totals that the
        /// header QTY and AMT segments report at wrap time.
        /// </summary>
        private string STC_277_ClaimLevel()
        {
            string s_StatusInfoDateTime = "";

            if (!string.IsNullOrEmpty(_itemAck.Value(3, 2).StringValue))
            {
                // (3,2) has been normalised by CheckAndFillAckItemWithDefaultValues, so this parse
                // normally succeeds and the date is written as yyyyMMdd.
                DateTime.TryParse(_itemAck.Value(3, 2).StringValue, out DateTime dtTemp);
                s_StatusInfoDateTime = dtTemp.ToString("yyyyMMdd");
            }

            string curSeg = "STC";

            if (!string.IsNullOrEmpty(_itemAck.SubValue(3, 1, 1).StringValue) && !string.IsNullOrEmpty(_itemAck.SubValue(3, 1, 2).StringValue))
                curSeg += ES + _itemAck.SubValue(3, 1, 1).StringValue + SS + _itemAck.SubValue(3, 1, 2).StringValue;
            if (!string.IsNullOrEmpty(_itemAck.SubValue(3, 1, 3).StringValue))
                curSeg += SS + _itemAck.SubValue(3, 1, 3).StringValue;
            if (!string.IsNullOrEmpty(_itemAck.SubValue(3, 1, 4).StringValue))
                curSeg += SS + _itemAck.SubValue(3, 1, 4).StringValue;

            long.TryParse(_itemClaim.Field(111).StringValue, NumberStyles.Integer, StringFunc.EngCulture,
                out long i_LineSum);

            curSeg +=
                ES + s_StatusInfoDateTime +
                ES + _itemAck.Value(3, 3).StringValue +
                ES + OconvStr(i_LineSum.ToString(StringFunc.EngCulture), "MR2-EDI");

            // A claim with action "WQ" counts as accepted with its field 111 amount; any other
            // code counts as rejected.
            if (_itemAck.Value(3, 3).StringValue == _defaultActionCode)
            {
                _totalAcceptedClaims++;
                _totalAcceptedAmount += i_LineSum;
            }
            else
            {
                _totalRejectedClaims++;
                _totalRejectedAmount += i_LineSum;
            }

            curSeg += ES + ES + ES + ES + ES;

            // When the optional composite is absent an empty element is written, keeping later
            // elements at their positions.
            if (!string.IsNullOrEmpty(_itemAck.Value(3, 10).StringValue))
            {
                curSeg += ES + _itemAck.SubValue(3, 10, 1).StringValue + SS + _itemAck.SubValue(3, 10, 2).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.SubValue(3, 10, 3).StringValue))
                    curSeg += SS + _itemAck.SubValue(3, 10, 3).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.SubValue(3, 10, 4).StringValue))
                    curSeg += SS + _itemAck.SubValue(3, 10, 4).StringValue;
            }
            else
            {
                curSeg += ES;
            }

            if (!string.IsNullOrEmpty(_itemAck.Value(3, 11).StringValue))
            {
                curSeg += ES + _itemAck.SubValue(3, 11, 1).StringValue + SS + _itemAck.SubValue(3, 11, 2).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.SubValue(3, 11, 3).StringValue))
                    curSeg += SS + _itemAck.SubValue(3, 11, 3).StringValue;
                if (!string.IsNullOrEmpty(_itemAck.SubValue(3, 11, 4).StringValue))
                    curSeg += SS + _itemAck.SubValue(3, 11, 4).StringValue;
            }
            else
            {
                curSeg += ES;
            }

            curSeg += ES + _itemAck.Value(3, 12).StringValue;

            curSeg = TrimSegment(curSeg, 10);
            return curSeg;
        }

        /// <summary>
        /// Returns the REF D9 with the field 135 value at the position of "D9" in field 134, or an
        /// empty string when none is listed.
        /// </summary>
        private string ClaimID_277()
        {
            string s_REFseg = "";

            if (_itemClaim.Field(134).Locate("D9", out int pos, "AL"))
            {
                s_REFseg = "REF" + ES + "D9" + ES + _itemClaim.Value(135, pos).StringValue;
                s_REFseg = TrimSegment(s_REFseg, 7);
                return s_REFseg;
            }
            return "";
        }

        private string OurID_277()
        {
            string s_REFseg = "";
            // REF 1K carries the claim record's own item ID.
            s_REFseg = "REF" + ES + "1K" + ES + _itemClaim.ItemID;
            s_REFseg = TrimSegment(s_REFseg, 7);
            return s_REFseg;
        }

        private string REF_277_BillType()
        {
            string s_REFseg = "";

            // Only claim type "I" gets a REF BLT, joining values (112,1) and (112,3).
            if (_itemClaim.Field(130).StringValue == "I")
                s_REFseg = TrimSegment("REF" + ES + "BLT" + ES + _itemClaim.Value(112, 1).StringValue + _itemClaim.Value(112, 3).StringValue, 9);

            return s_REFseg;
        }

        /// <summary>
        /// Returns an empty string when no start date is found; a missing end date is set to the
        /// start date.
        /// </summary>
        private string DTP_277_ClaimLevel()
        {
            try
            {
                StatementDates(out string dateFrom, out string dateTo);
                if (string.IsNullOrEmpty(dateFrom)) { return ""; }

                if (string.IsNullOrEmpty(dateTo))
                    dateTo = dateFrom;

                string s_DTP;
                int i_Length;

                // Equal dates give a single D8 date, different ones an RD8 range written
                // start-end; each has its own minimum length for TrimSegment.
                if (dateFrom == dateTo)
                {
                    s_DTP = "DTP" + ES + "472" + ES + "D8" + ES + dateFrom;
                    i_Length = 18;
                }
                else
                {
                    s_DTP = "DTP" + ES + "472" + ES + "RD8" + ES + dateFrom + "-" + dateTo;
                    i_Length = 28;
                }

                s_DTP = TrimSegment(s_DTP, i_Length);

                return s_DTP;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage("Error in Sub 'DTP_277_ClaimLevel'" + Environment.NewLine + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Types "H" and "I" take the field 124 range at the position of "434" in field 122; other
        /// claims use "472" there, and failing that the earliest start and latest end among service
        /// lines with a 472 date.
        /// </summary>
        private void StatementDates(out string dateFrom, out string dateTo)
        {
            dateFrom = "";
            dateTo = "";
            if (_itemClaim.Field(130).StringValue == "H" || _itemClaim.Field(130).StringValue == "I")
            {
                if (_itemClaim.Field(122).Locate("434", out int pos, "AL"))
                {
                    dateFrom = Unidata.Field(_itemClaim.Value(124, pos).StringValue, "-", 1);
                    dateTo = Unidata.Field(_itemClaim.Value(124, pos).StringValue, "-", 2);
                    return;
                }
            }
            else
            {
                if (_itemClaim.Field(122).Locate("472", out int pos, "AL"))
                {
                    dateFrom = Unidata.Field(_itemClaim.Value(124, pos).StringValue, "-", 1);
                    dateTo = Unidata.Field(_itemClaim.Value(124, pos).StringValue, "-", 2);
                    return;
                }

                // Starting at the current time means only a line start date earlier than now can
                // be chosen; starting at MinValue lets any parseable end date qualify.
                DateTime dtCompFrom = DateTime.Now;
                DateTime dtCompTo = DateTime.MinValue;

                for (int j = 1; j <= _itemClaim.Field(306).count; j++)
                {
                    if (_itemClaim.Value(306, j).Locate("472", out pos, "AL"))
                    {
                        string s_date = Unidata.Field(_itemClaim.SubValue(308, j, pos).StringValue, "-", 1);
                        string s_dateFormat = StringFunc.DateFormat(s_date, "D8");
                        if (!string.IsNullOrEmpty(s_dateFormat) && DateTime.TryParse(s_dateFormat, out DateTime dtTemp) && dtTemp < dtCompFrom)
                        {
                            dtCompFrom = dtTemp;
                            dateFrom = s_date;
                        }

                        s_date = Unidata.Field(_itemClaim.SubValue(308, j, pos).StringValue, "-", 2);
                        s_dateFormat = StringFunc.DateFormat(s_date, "D8");
                        if (!string.IsNullOrEmpty(s_dateFormat) && DateTime.TryParse(s_dateFormat, out DateTime dtTemp1) && dtTemp1 > dtCompTo)
                        {
                            dtCompTo = dtTemp1;
                            dateTo = s_date;
                        }
                    }
                }
            }
        }
        #endregion

        #region Closing segments
        /// <summary>
        /// Counts SE itself, writes the set's segment count and ST number, then resets the counter
        /// for the next set.
        /// </summary>
        private string SE_277()
        {
            // Close 277 ack transaction set (ST)
            _lngSegmentCounter += 1;
            string s_SEseg = "SE" + ES + _lngSegmentCounter + ES + _st02 + ST;
            _lngSegmentCounter = 0;

            return s_SEseg;
        }

        /// <summary>
        /// Reports the number of ST segments issued and the same group number as GS.
        /// </summary>
        private string GE_277()
        {
            // Close functional group
            return "GE" + ES + _stCounter + ES + _strLogID?.TrimStart('0') + ST;
        }

        /// <summary>
        /// Counts the literal "~SE*" occurrences in ts as the number of sets, since that text is
        /// not built through the ST counter.
        /// </summary>
        private string GE_277(string ts)
        {
            // Close functional group
            return "GE" + ES + new Regex(Regex.Escape("~SE*")).Matches(ts).Count + ES + _strLogID?.TrimStart('0') + ST;
        }

        /// <summary>
        /// Rebuilds the nine-digit control number from _date exactly as ISA_277 does, so ISA and
        /// IEA agree.
        /// </summary>
        private string IEA_277()
        {
            return "IEA" + ES + "1" + ES + (_date.DayOfYear.ToString() + _date.ToString("HHmmss")).PadLeft(9, '0') + ST;
        }
        #endregion

        #region Help functions

        /// <summary>
        /// Removes trailing element separators, then keeps the segment with a terminator and counts
        /// it only when its length exceeds the given threshold; shorter text returns an empty
        /// string, so a segment holding only its tag and qualifiers is dropped and not counted.
        /// </summary>
        private string TrimSegment(string segment, int Length)
        {
            segment = segment.TrimEnd(ChES);

            if (segment.Length > Length)
            {   //If the element is not empty, add a segment terminator and increment the segment counter
                segment += ST;
                _lngSegmentCounter += 1;
            }
            else
                segment = "";

            return segment;

        }
        #endregion
    }
}
