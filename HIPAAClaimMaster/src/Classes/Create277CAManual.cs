/*
 * Builds 277CA claim acknowledgment EDI output either from a parsed 837 file or from claims read
 * by a SQL query, and hands segment building and sending to Create277CA. The file path subscribes
 * to Handlers837's ClaimIsReady event, initializes the builder on the first claim, adds each claim
 * as it is parsed, then wraps and sends once. The query path walks the returned claim IDs and
 * resolves a trading partner per claim when none is passed in. It also sends the accumulated
 * transactions separately whenever the builder returns a second partner ID. Both paths share
 * _create277, _tradingPartner and _isFirstClaim, which Initialize uses to choose between a full
 * builder setup and a partner-only swap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using HIPAABase.Messages;
using HIPAAClaimMasterBase.EdiService.Interfaces;
using HIPAAUtilities;
using HIPAAUtilities.CreateFiles;
using HIPAAUtilities.Database;

namespace HIPAAClaimMaster.Classes
{
    class Create277CAManual
    {
        private readonly RegistryWrapper _reg;
        private readonly Log _log;
        private readonly Action _showResults;
        private string _shortFileName837;
        private Handlers837 _hndl;
        private Create277CA _create277;
        private TradingPartnerUtility _tradingPartner;
        /// <summary>
        /// _previousTradingPartner holds the partner of the last processed query claim, and pending
        /// transactions are sent under it when the builder signals a partner change;
        /// _swapTradingPartner only parks the current partner during that send.
        /// </summary>
        private TradingPartnerUtility _previousTradingPartner;
        private TradingPartnerUtility _swapTradingPartner;
        
        /// <summary>
        /// Reads from _create277, which is assigned only by the Create277CAFrom methods, so this
        /// property, CanSendToFTP and SendToFTP need one of those calls first.
        /// </summary>
        public string FileName => _create277.FileName277;

        /// <summary>
        /// Transactions and ST are copied from the builder after the final wrap; the query path
        /// clears Transactions before its loop.
        /// </summary>
        public string Transactions;
        public string ST;
        /// <summary>
        /// True until the builder has had its full InitializeManual call for the current run; after
        /// that, claims only swap the trading partner.
        /// </summary>
        private bool _isFirstClaim = true;

        public Create277CAManual(Action showResults)
        {
            _reg = RegistryWrapper.GetRegistryWrapper();
            _showResults = showResults;
            _log = Log.GetLog();
        }

        public bool Create277CAFromFile(string pathToFile837, string shortFileName837, TradingPartnerUtility tp)
        {
            // Both entry points return false without logging when the feature is not licensed.
            if (!Program.License.Feature1_001IsLicensed)
                return false;

            _create277 = new Create277CA();
            _shortFileName837 = shortFileName837;
            _tradingPartner = tp;

            LogUtil.NewLogItem();
            _log.LogEvent("Create 277CA for file " + pathToFile837);
            _showResults();
            _isFirstClaim = true;

            // Handlers837 raises ClaimIsReady for each parsed claim; the handler is unsubscribed
            // and disposed in finally, even when Parse throws.
            _hndl = new Handlers837(false);
            _hndl.ClaimIsReady += Hndl_ClaimIsReady;
            try
            {
                _hndl.Parse(pathToFile837);

                // Stop is set by Hndl_ClaimIsReady when initialization fails, so nothing is
                // wrapped or sent.
                if (_hndl.Stop)
                {
                    _showResults();
                    return false;
                }

                var send = _create277.WrapAndSend277(false, false);
                _showResults();

                ST = _create277.ST;
                Transactions = _create277.Transactions;

                return send;
            }
            finally
            {
                _hndl.ClaimIsReady -= Hndl_ClaimIsReady;
                _hndl.Dispose();
            }
        }

        public bool Create277CAFromQuery(string txtQuery, bool isLiveConnection, TradingPartnerUtility tp)
        {
            if (!Program.License.Feature1_001IsLicensed)
                return false;

            _create277 = new Create277CA();
            _tradingPartner = tp;

            LogUtil.NewLogItem();
            _log.LogEvent("Create 277CA for query: " + txtQuery);
            _showResults?.Invoke();
            _isFirstClaim = true;
            var result = true;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var readQuery = new SqlToArray();

                // The list starts with TradingPartnerID and adds Filename only when the registry
                // flag parses as true, then BillProvID, PatientID and ClaimNo; a missing or
                // non-boolean registry value just leaves Filename out.
                var addInfo = new List<string>
                {
                    "TradingPartnerID"
                };
                bool cbxSplitClaimIfFileNameChanged;
                if (bool.TryParse(_reg.RegistryValue("chbxSplitClaimIfFileNameChanged"),
                    out cbxSplitClaimIfFileNameChanged)
                    && cbxSplitClaimIfFileNameChanged)
                {
                    addInfo.Add("Filename");
                }

                addInfo.AddRange(new[] { "BillProvID", "PatientID", "ClaimNo" });

                // The helper rewrites txtQuery in place from this list and the ID column before
                // the claims are read.
                SqlFieldsHelper.AddIdAndOrderByToQuery(_log, addInfo, ref txtQuery, "ID");

                var recordClaims = readQuery.GetClaims(EDIVersion.V5010, txtQuery, isLiveConnection);

                if (recordClaims == null)
                {
                    return false;
                }

                _log.LogEvent($"\tNumber of found claims: {recordClaims.Count()}");
                _log.LogEvent("\t");

                // An empty string value means there are no claim IDs, so nothing is created.
                if (string.IsNullOrEmpty(recordClaims.StringValue))
                    return false;

                var recordCount = recordClaims.Count();
                // Confirmation is asked only when the log form is visible; any answer but Yes
                // returns false.
                if (LogUtil.FormIsVisible)
                {
                    if (HIPAAMessageBox.ShowConfirmation(
                        $"You are about to create an 277CA EDI file for {recordCount} records. Are you sure?",
                        "Confirm EDI Creation",
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return false;
                    }

                    _showResults?.Invoke();
                }

                LogUtil.Offset = 1;
                Transactions = string.Empty;

                // Dynamic array fields are 1-based, so i runs from 1 to recordCount; blank IDs are
                // skipped.
                for (var i = 1; i <= recordCount; i++)
                {
                    var item = recordClaims.Field(i).StringValue;
                    if (string.IsNullOrEmpty(item))
                        continue;

                    var itemClaim = readQuery.ItemFromSQL(item, true, true);
                    itemClaim.ItemID = item;

                    LogUtil.Offset = 0;

                    // All four of fields 6, 7, 328 and 329 being empty counts as no status at
                    // claim or line level. Unlike the TryParse above, bool.Parse throws on a
                    // missing or non-boolean value, and the outer catch then ends the whole run
                    // with false.
                    if (string.IsNullOrEmpty(itemClaim.Field(6).StringValue) &&
                        string.IsNullOrEmpty(itemClaim.Field(7).StringValue) &&
                        string.IsNullOrEmpty(itemClaim.Field(328).StringValue) &&
                        string.IsNullOrEmpty(itemClaim.Field(329).StringValue))
                    {
                        if (bool.Parse(_reg.RegistryValue("chbxPopulateEmptyClaimsWithDefaults")))
                        {
                            itemClaim.Field(6).StringValue = _reg.RegistryValue("CategoryDefault");
                            itemClaim.Field(7).StringValue = _reg.RegistryValue("StatusDefault");
                            _log.LogEvent("\tDefault value " + itemClaim.Field(6).StringValue + ":" + itemClaim.Field(7).StringValue + " was populated for claim with id:" + item + " because there was no status information on claim level or line level");
                        }
                        else
                        {
                            _log.LogEvent("\tClaim with the id:" + item + " was ommitted as settings for populating empty claim status is turned off and there was no status information on claim level or line level");
                            continue;
                        }

                    }

                    string tradingPartnerId = string.Empty;
                    var tradingPartnerNotFound = false;

                    // Repeats until the builder accepts the claim without returning a second
                    // partner ID; each pass resolves the partner again and adds the same claim
                    // again.
                    while (true)
                    {
                        // With no partner passed in, each claim's own partner ID from Value(1, 1)
                        // is looked up, and an unknown ID skips only that claim.
                        if (tp == null)
                        {
                            tradingPartnerId = (string)itemClaim.Value(1, 1);
                            _tradingPartner =
                                new SqlToArrayExchange().ReadTradingPartnerUtilitySQLObject(tradingPartnerId);
                            if (_tradingPartner == null)
                            {
                                _log.LogEvent(
                                    "\tCould not find Trading Partner with ID " + tradingPartnerId +
                                    "! Claim with the Id " + item + " was skipped!");
                                tradingPartnerNotFound = true;
                                break;
                            }

                            _shortFileName837 = CreateFileName();
                            // The first claim gets a full InitializeManual; later claims pass
                            // true, so only the builder's partner is replaced.
                            Initialize(!_isFirstClaim);
                        }
                        else
                        {
                            _shortFileName837 = CreateFileName();
                            Initialize(!_isFirstClaim);
                        }
                        _isFirstClaim = false;

                        LogUtil.Offset = 0;
                        // A non-empty return triggers a separate send: the transactions gathered
                        // so far go out under the previous claim's partner before this claim is
                        // retried.
                        var secondTradingPartnerId = _create277.AddClaimInformation(itemClaim, readQuery.ItemAck);
                        if (string.IsNullOrEmpty(secondTradingPartnerId))
                            break;

                        _swapTradingPartner = _tradingPartner;
                        _tradingPartner = _previousTradingPartner;

                        var transactions = _create277._transactions.ToString();

                        _shortFileName837 = CreateFileName();
                        // && short-circuits, so a failed Initialize skips the send, and result &=
                        // keeps any earlier failure, e.g. true & false stays false for the rest of
                        // the run.
                        result &= Initialize() && _create277.WrapAndSend277(false, transactions);

                        _showResults?.Invoke();

                        // Restores the current partner and also records it as previous for the
                        // next comparison.
                        _previousTradingPartner = _tradingPartner = _swapTradingPartner;
                    }

                    if (tradingPartnerNotFound)
                        continue;

                    _showResults?.Invoke();
                    if (_previousTradingPartner != _tradingPartner)
                        _previousTradingPartner = _tradingPartner;
                }

                // A null _currentTS leaves nothing to wrap, so the run reports false even if
                // earlier sends inside the loop succeeded.
                if (_create277._currentTS != null)
                {
                    _create277.WrapTS();
                    var transactions = _create277._transactions.ToString();

                    // The final send gets a fresh file name and a full Initialize, the same way as
                    // a send inside the loop.
                    _shortFileName837 = CreateFileName();
                    result &= Initialize() && _create277.WrapAndSend277(false, transactions);

                    ST = _create277.ST;
                    Transactions = _create277.Transactions;
                }
                else
                {
                    result = false;
                }
                _log.LogEvent("");
                _log.LogEvent("Processing ended at " + DateTime.Now.ToString("HH:mm:ss"));

                _showResults?.Invoke();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                result = false;
            }
            finally
            {
                // Reset in finally so an exception or early return inside try cannot leave the log
                // offset or the wait cursor in place.
                LogUtil.Offset = 0;
                Cursor.Current = Cursors.Default;
            }

            return result;
        }

        private string CreateFileName()
        {
            // Joins the tick ID, date, time, a fixed 277CA_5010 tag and the trimmed partner ID
            // with underscores; Trim('_') drops an underscore at either edge, e.g. an empty
            // partner ID would otherwise leave the name ending in '_'. Needs _tradingPartner to be
            // set.
            return $"{CreateUtil.CreateTickId()}_{DateTime.Now:yyyyMMdd}_{DateTime.Now:HHmmss}_277CA_5010_{_tradingPartner.TradingPartnerId.Trim()}".Trim('_');
        }

        public bool CanSendToFTP()
        {
            return _create277.CanSendToFTP();
        }

        public bool SendToFTP()
        {
            return _create277.SendFile();
        }

        private void Hndl_ClaimIsReady(object sender, EventArgs e)
        {
            // Only the first parsed claim initializes the builder; on failure Stop tells the
            // parser to end, and Create277CAFromFile returns false.
            if (_isFirstClaim)
            {
                if (!Initialize())
                {
                    _hndl.Stop = true;
                    _log.LogEvent("\t277CA will not be created");
                    return;
                }
                    
                _create277.SourceBHT = _hndl.BhtArray[3];
                _isFirstClaim = false;
            }

            _create277.AddClaimInformation(_hndl.ItemClaim);
            _showResults();
        }

        /// <summary>
        /// Resolves _tradingPartner from file data only when it is still null, which happens on the
        /// file path with no partner passed in; these lookups read _hndl and its ISA and GS arrays.
        /// </summary>
        private bool Initialize(bool setTpOnly = false)
        {
            try
            {
                if (_tradingPartner == null)
                {
                    // With EDI Exchange in use, the partner is read from the database by the
                    // handler's partner ID, ISA element 5 and GS element 2; otherwise a partner is
                    // built from the same file values plus a claim subvalue.
                    if (EdiExchange.EdiExchangeIsUsed)
                    {
                        var sqlToArrayExchNew = new SqlToArrayExchange();

                        if (sqlToArrayExchNew.OpenConnection(false))
                        {
                            _tradingPartner = sqlToArrayExchNew.ReadTradingPartnerSQLEx(_hndl.TraidingPartnerID,
                                _hndl.IsaArray[5], _hndl.GsArray[2]);
                            sqlToArrayExchNew.CloseConnection();
                        }
                    }
                    else
                    {
                        _tradingPartner = TradingPartner.FakeTP(_hndl.IsaArray[5], _hndl.TraidingPartnerID, _hndl.GsArray[2],
                            _hndl.ItemClaim.SubValue(2, 1, 3).StringValue);
                    }
                } 

                // A failed lookup, or a partner whose ToString is empty, falls back to a partner
                // built from file data; the error is logged only when the exchange database was in
                // use.
                if (_tradingPartner == null || string.IsNullOrEmpty(_tradingPartner.ToString()))
                {
                    if (EdiExchange.EdiExchangeIsUsed)
                        _log.ErrorMessage("Trading Partner with ID '" + _hndl.TraidingPartnerID +
                                         "' was not found! File data will be used.");

                    _tradingPartner = TradingPartner.FakeTP(_hndl.IsaArray[5], _hndl.TraidingPartnerID, _hndl.GsArray[2],
                        _hndl.ItemClaim.SubValue(2, 1, 3).StringValue);
                }

                // Without a handler the version defaults to 5010, matching the V5010 read on the
                // query path.
                var version = _hndl == null ? "5010" : _hndl.EdiVersion;

                // setTpOnly replaces the builder's partner without reinitializing it, so the file
                // name and version are not used.
                if (setTpOnly)
                {
                    _create277._tradingPartner = _tradingPartner;
                }
                else if(!_create277.InitializeManual(_shortFileName837, version, _tradingPartner))
                {
                    return false;
                }

                return true;

            }
            catch (AbortProcessingException)
            {
                // AbortProcessingException is logged as a user abort and any other exception as an
                // error; both make Initialize return false.
                _log.LogEvent("\tProcess aborted by user");
                return false;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }
    }
}
