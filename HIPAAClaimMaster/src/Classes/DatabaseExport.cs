/*
 * Copies parsed claims, held as DynamicArray records addressed by field, value and subvalue
 * numbers, into a claim header table and a claim detail table through ADO.NET adapters. It can
 * also patch the payment and status columns of rows already stored. Public methods open or reuse a
 * test or production connection, take the claim type from field 130, write one header row, then
 * one detail row per service line. Every value passes through WriteInTableRow, which maps logical
 * names to columns, converts types and reports problems. The current claim, its type, tables,
 * adapters and new header ID live in fields, and Finish releases them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Globalization;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAClaimMaster.Classes;
using EDI_Exchange.Classes;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Inherits the connection, provider factory, table names and the two logical-to-physical
    /// column maps (mDictHeader, mDictDetail) from DatabaseWrapper. Per-claim state is kept in
    /// fields between calls, so an instance handles one claim at a time and expects the public
    /// methods to set that state before any private writer runs.
    /// </summary>
    public class DatabaseExport : DatabaseWrapper
    {
        #region Properties
        /// <summary>
        /// The claim being written. Every Write* helper and every error message reads from it, so
        /// each public entry point assigns it first; a helper called with a stale value would
        /// silently write the previous claim's data.
        /// </summary>
        private DynamicArray _itemClaim;
        /// <summary>
        /// Registry access. DSNT decides whether the test connection has its own DSN, and
        /// SuppressPOA and SuppressProcICD change how diagnosis and procedure strings are built in
        /// WriteDiagnosisAndCondition and WriteInstitutionalReporting.
        /// </summary>
        private readonly RegistryUtil _reg;
        /// <summary>
        /// Shared log. Its ErrorMessage overloads may show a dialog, and several callers turn a
        /// Cancel result into a rethrow that ends the whole claim.
        /// </summary>
        private readonly Log _log;
        /// <summary>
        /// Header rows written since the last Finish. It is raised right after WriteClaim succeeds
        /// and before the lines are written, so a claim whose lines fail is still counted.
        /// </summary>
        private int _numberOfClaims = 0;


        /// <summary>
        /// ID of the header row last inserted or edited; detail rows copy it into their ClaimID
        /// column, which is how lines are tied to their header.
        /// </summary>
        public string CurrentRecordID
        {
            get { return _headerTableId; }
        }

        /// <summary>
        /// Read by Finish to build the "n claims were exported" log line.
        /// </summary>
        public int NumberOfClaims
        {
            get { return _numberOfClaims; }
        }


        private string ClaimType;
        /// <summary>
        /// Counter or claim ID supplied by the caller; used only to identify the claim in error
        /// texts.
        /// </summary>
        private string ClaimCounter;

        /// <summary>
        /// Upper bound for the Diag columns: WriteDiagnosisAndCondition writes Diag2 up to Diag25
        /// and blanks those the claim does not fill.
        /// </summary>
        private readonly int _diagCount = 25;
        /// <summary>
        /// Set by WriteClaim from the new row's ID after an insert, or from the claimId argument
        /// before an edit. An empty value means lines cannot be linked, and WriteClaim returns
        /// false in that case.
        /// </summary>
        private string _headerTableId;

        #endregion

        #region Public Methods

        /// <summary>
        /// Header IDs collected for the EDI exchange. The first ID written goes into value 1 of
        /// field 1; every later one overwrites value 2. Initialize replaces the array, so IDs start
        /// over after Finish.
        /// </summary>
        public DynamicArray RecordIDs;

        // used in the Institutional Module
        private DataTable tableClaims;
        /// <summary>
        /// Detail table with the schema of the mapped line columns. It holds the claim's stored
        /// lines during an edit and no rows otherwise, and WriteClaimLines empties it after every
        /// save.
        /// </summary>
        private DataTable tableLines;
        /// <summary>
        /// Detail adapter; its insert command is always built, while delete and update commands are
        /// added only for edits that are allowed to change stored lines.
        /// </summary>
        private DbDataAdapter adapterLines;
        /// <summary>
        /// Header adapter; on servers other than Oracle and DB2 its insert command also selects the
        /// new identity so the row's ID is refreshed after Update.
        /// </summary>
        private DbDataAdapter adapterClaims;

        /// <summary>
        /// True only when FillTableClaims managed to build an update command for the header table.
        /// FillTableLines reads it too, so the header table must always be prepared before the
        /// detail table.
        /// </summary>
        private bool _canUpdateTable;
        /// <summary>
        /// Whether the header schema reported a primary key; handed to GetLastID when a new
        /// header's ID has to be fetched.
        /// </summary>
        private bool _tableClaimsHasPK;

        /// <summary>
        /// Table names start empty, and OpenConnection refuses to continue until a caller has set
        /// HeaderTable and DetailTable to real names.
        /// </summary>
        public DatabaseExport()
        {
            _reg = RegistryWrapper.GetRegistryWrapper();
            _log = Classes.Log.GetLog();
            this.HeaderTable = "";
            this.DetailTable = "";

            // Count back to zero and a fresh RecordIDs array.
            Initialize();
        }

        /// <summary>
        /// Also called by Finish, so every batch starts with a zero count and an empty ID list.
        /// </summary>
        private void Initialize()
        {
            _numberOfClaims = 0;
            RecordIDs = new DynamicArray();
        }

        /// <summary>
        /// Makes sure a connection of the requested type ('T' test, 'P' production) is open and the
        /// export settings are usable, and with fillTables prepares empty tables for inserts.
        /// Configuration and connection problems are logged and reported as false rather than
        /// thrown; altProgramHive is passed on to the production connection.
        /// </summary>
        private bool OpenConnection(string connectionType, bool fillTables, string altProgramHive = "")
        {
            // An open connection of the same type is reused as it is. That early return also skips
            // the table-name and mapping checks and the table preparation, so tables prepared by
            // an earlier call stay in use for every following claim.
            if (CurrentConnection != null)
            {
                // A different type closes the current connection first; the new one is opened
                // below.
                if (connectionType != ConnectionType)
                    CurrentConnection.Close();
                else
                {
                    // Same type but no longer open, for example after Finish disposed it, falls
                    // through and reconnects, which also rebuilds the tables when fillTables is
                    // true.
                    if (CurrentConnection.State == ConnectionState.Open)
                        return true;
                }
            }

            // Stored before connecting so the next call can compare it with its own type.
            ConnectionType = connectionType;

            // Label passed with each error so the log shows which connection failed.
            string claimDbSign = connectionType == "T" ? "Test connection" : "Production connection";

            try
            {
                // The test connection is used only when DSNT holds a non-empty value; otherwise
                // test data are written through the production connection.
                if (connectionType == "T")
                {
                    // use registry settings if no QA DSN given
                    if (_reg["DSNT"] != null && !string.IsNullOrEmpty(_reg["DSNT"].ToString()))
                    {
                        base.OpenTestSQLConnection();
                    }
                    else
                    {
                        base.OpenProductionSQLConnection(false, programHive: altProgramHive);
                    }
                }
                else if (connectionType == "P")
                {
                    base.OpenProductionSQLConnection(false, programHive: altProgramHive);
                }
                else
                {
                    // Any letter other than T or P is rejected without throwing; the message
                    // refers the user to ISA15.
                    _log.ErrorMessage($"Write to database: Connection type '{connectionType}' is not correct! It should be 'T' or 'P'. Please check ISA15");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Connection failures are logged under the test or production label and end the
                // call with false.
                _log.ErrorMessage("Write to database: Can not connect to a database!" + Environment.NewLine + ex.Message, claimDbSign);
                return false;
            }

            // These checks run after connecting, so a missing name still leaves the connection
            // open.
            if (string.IsNullOrEmpty(HeaderTable))
            {
                _log.ErrorMessage("Write to database: Name of header table is not set!", claimDbSign);
                return false;
            }
            if (string.IsNullOrEmpty(DetailTable))
            {
                _log.ErrorMessage("Write to database: Name of detail table is not set!", claimDbSign);
                return false;
            }

            // Fewer than two mapped header fields counts as no export configured, and nothing is
            // written.
            if (mDictHeader.Count < 2)
            {
                _log.ErrorMessage("No fields are selected for export to database.", claimDbSign);
                return false;
            }

            // The insert path passes true; callers that load rows by claim ID pass false and fill
            // their own tables afterwards.
            if (fillTables)
            {
                return InitializeTables();
            }

            return true;
        }

        /// <summary>
        /// Prepares empty header and detail tables for inserts. The header comes first because
        /// FillTableLines reads _canUpdateTable set there; a null tableClaims means the header
        /// table could not be created and the detail table is not attempted.
        /// </summary>
        private bool InitializeTables()
        {
            FillTableClaims();
            if (tableClaims == null) return false;
            FillTableLines(false);

            return true;
        }

        /// <summary>
        /// Inserts one new claim: header row first, then its lines, and records the header ID for
        /// the EDI exchange when that is in use. Returns false when the connection, settings or
        /// header write fail. Line errors are shown in dialogs and do not change the result unless
        /// the user cancels, which rethrows into the catch below and returns false.
        /// </summary>
        public bool WriteSQLClaimRecord(DynamicArray itemClaim, string claimCounter, string connectionType)
        {
            // State read by every writer method below.
            _itemClaim = itemClaim;
            ClaimCounter = claimCounter;

            // Field 130 holds the claim type letter.
            ClaimType = _itemClaim.Field(130).StringValue;

            // if "M", that's considered an "CMS-1500 P" file and it should be treated the same way in SQL as a "P"
            if (ClaimType == "M")
            {
                ClaimType = "P";
            }

            // if "H", that's considered an "UB-04 I" file and it should be treated the same way in SQL as a "I"
            if (ClaimType == "H")
            {
                ClaimType = "I";
            }

            try
            {
                // fillTables true: empty header and detail tables are prepared, except when a
                // connection of this type is already open, in which case the tables from the
                // previous claim are reused; WriteClaim and WriteClaimLines leave them without
                // rows, so reuse is possible.
                bool connectionOpened = OpenConnection(connectionType, true);
                if (!connectionOpened)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }

            try
            {
                // false: a new header row is always added, never an existing one edited.
                if (WriteClaim(false))
                {
                    // Counted before the lines are written, so line failures still count the
                    // claim.
                    _numberOfClaims = NumberOfClaims + 1;
                    // Lines link to the header through _headerTableId, which WriteClaim has just
                    // set from the new row.
                    WriteClaimLines(false);
                    if (EdiExchange.EdiExchangeIsUsed)
                    {
                        // Field 1 is empty only until the first ID is stored; after that each new
                        // ID replaces value 2.
                        if (string.IsNullOrEmpty(RecordIDs.Field(1).StringValue))
                            RecordIDs.Value(1, 1).StringValue = _headerTableId;
                        else
                            RecordIDs.Value(1, 2).StringValue = _headerTableId;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rewrites an existing claim in place: loads its header row and lines by claimId,
        /// overwrites them from itemClaim, deletes stored lines beyond the claim's line count and
        /// saves. With updateID true the ID column is written from the claim's ItemID, and the DB2
        /// update command includes ID. Returns false on any connection, load or header failure.
        /// </summary>
        public bool EditSQLClaimRecord(DynamicArray itemClaim, string claimId, string connectionType, bool updateID = false, string altProgramHive = "")
        {
            _itemClaim = itemClaim;
            ClaimCounter = claimId;

            ClaimType = _itemClaim.Field(130).StringValue;

            // if "M", that's considered an "CMS-1500 P" file and it should be treated the same way in SQL as a "P"
            if (ClaimType == "M")
            {
                ClaimType = "P";
            }

            // if "H", that's considered an "UB-04 I" file and it should be treated the same way in SQL as a "I"
            if (ClaimType == "H")
            {
                ClaimType = "I";
            }

            try
            {
                // fillTables false: the claim's own rows are loaded just below instead of empty
                // tables.
                bool connectionOpened = OpenConnection(connectionType, false, altProgramHive);
                if (!connectionOpened)
                {
                    return false;
                }

                // Loads the one header row whose ID equals claimId. It must run before
                // FillTableLines, which reads the _canUpdateTable flag set here to decide whether
                // lines may be deleted or updated.
                FillTableClaims(claimId, updateID);
                if (tableClaims == null) return false;
                // true requests the delete and, when permitted, update commands for lines, so the
                // edit can change and remove stored lines.
                FillTableLines(true, claimId);
                // Set before writing so lines added during the edit carry this claim's ID.
                _headerTableId = claimId;
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }

            try
            {
                // true reuses the loaded row when one exists; if no row with that ID was found,
                // WriteClaim inserts a new one instead.
                if (WriteClaim(true, updateID))
                {
                    _numberOfClaims = NumberOfClaims + 1;
                    // When no stored row was found, WriteClaim inserted one and replaced
                    // _headerTableId with its new ID, so the lines follow the new header rather
                    // than claimId.
                    WriteClaimLines(true);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Sets or clears the three payment columns of one header row with a direct UPDATE, without
        /// loading the row. An empty PaidAmount or checkNo clears all three to NULL; otherwise
        /// amount and check number are quoted through SqlLiteral and the date written as
        /// yyyy-MM-dd. Returns false when the columns are not mapped or no row matched.
        /// </summary>
        public bool UpdatePaymentInRecord(string claimId, string PaidAmount, DateTime PaidDate, string checkNo,
            string connectionType, string altProgramHive = "")
        {
            try
            {
                bool connectionOpened = OpenConnection(connectionType, false, altProgramHive);
                if (!connectionOpened)
                {
                    return false;
                }

                // OpenConnection skips its table-name checks when it reuses an open connection, so
                // they are repeated here.
                if (string.IsNullOrEmpty(HeaderTable) || string.IsNullOrEmpty(DetailTable))
                {
                    _log.ErrorMessage("Couldn't get settings for claim tables");
                    return false;
                }


                string headerPrefix = "UPDATE " + HeaderTable + " SET";

                // Logical names looked up in mDictHeader; the UPDATE uses the mapped physical
                // column names.
                string PaidAmountField = "PaidAmount";
                string PaidDateField = "PaidDate";
                string CheckNoField = "CheckNo";

                // All three columns must be mapped, even when the call only clears them.
                if (!mDictHeader.ContainsKey(PaidDateField) || !mDictHeader.ContainsKey(PaidAmountField) ||
                    !mDictHeader.ContainsKey(CheckNoField))
                {
                    _log.ErrorMessage("Claim Header table doesn't contain fields for storing Payment information");
                    return false;
                }

                // On this path PaidDate is ignored and the date column is cleared as well.
                if (string.IsNullOrEmpty(PaidAmount) || string.IsNullOrEmpty(checkNo))
                {
                    headerPrefix += " " + mDictHeader[PaidAmountField] + " = NULL, " +
                                    mDictHeader[PaidDateField] + " = NULL, " +
                                    mDictHeader[CheckNoField] + " = NULL";
                }
                else
                {
                    // Example: check number A'7 is written as 'A''7', so a quote in the value
                    // cannot end the literal early.
                    headerPrefix +=
                        $" {mDictHeader[PaidAmountField]} = '{SqlLiteral(PaidAmount)}', {mDictHeader[PaidDateField]} = '{PaidDate:yyyy-MM-dd}', {mDictHeader[CheckNoField]} = '{SqlLiteral(checkNo)}'";
                }

                // claimId is placed into the WHERE clause exactly as given, so it must be the
                // numeric ID text.
                string queryHeader = headerPrefix + " WHERE ID = " + claimId + "";
                // A result of zero is taken to mean no row has that ID.
                int result = ExecuteCommand(queryHeader, true);
                if (result == 0)
                {
                    _log.ErrorMessage("Couldn't find the claim with ID=" + claimId + " to update payment information");
                    return false;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the three status category/status pairs of the claim into the header row and into
        /// each stored line, using direct UPDATE statements rather than the adapters. The header is
        /// done first, and the first failing step stops the rest and returns false.
        /// </summary>
        public bool UpdateClaimStatusInRecord(DynamicArray itemClaim, string claimId, string connectionType,
            string altProgramHive = "")
        {
            _itemClaim = itemClaim;
            ClaimCounter = claimId;

            ClaimType = _itemClaim.Field(130).StringValue;

            // if "M", that's considered an "CMS-1500 P" file and it should be treated the same way in SQL as a "P"
            if (ClaimType == "M")
            {
                ClaimType = "P";
            }

            // if "H", that's considered an "UB-04 I" file and it should be treated the same way in SQL as a "I"
            if (ClaimType == "H")
            {
                ClaimType = "I";
            }

            try
            {
                bool connectionOpened = OpenConnection(connectionType, false, altProgramHive);
                if (!connectionOpened)
                {
                    return false;
                }

                // Repeated for the same reason as in UpdatePaymentInRecord: a reused connection
                // bypasses these checks.
                if (string.IsNullOrEmpty(HeaderTable) || string.IsNullOrEmpty(DetailTable))
                {
                    _log.ErrorMessage("Couldn't get settings for claim tables");
                    return false;
                }

                // Lines are touched only when the header row was found and updated.
                if (!UpdateClaimStatusInHeader(claimId))
                {
                    return false;
                }

                if (!UpdateClaimStatusInLines(claimId))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// One "column = value," of a status update when the table has the field's column, else
        /// nothing; NULL when the status is cleared.
        /// </summary>
        private static string StatusAssignment(Dictionary<string, string> columns, string field, string value, bool clearStatus) =>
            columns.ContainsKey(field) ? " " + columns[field] + " = " + (clearStatus ? "NULL" : "'" + SqlLiteral(value) + "'") + "," : "";

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: a'b becomes a''b.
        /// A null value is returned as null, which string interpolation turns into an empty text.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one UPDATE of the header row with up to three status pairs,
        /// ClaimStatusCategory/ClaimStatus, then the same names with 2 and 3, taken from values 1
        /// to 3 of fields 6 and 7.
        /// </summary>
        private bool UpdateClaimStatusInHeader(string claimId)
        {
            // At least one column of the first pair must be mapped; this also guarantees that the
            // SET list built below is never empty.
            if (!mDictHeader.ContainsKey("ClaimStatusCategory") && !mDictHeader.ContainsKey("ClaimStatus"))
            {
                _log.ErrorMessage("Claim Header table doesn't contain fields for storing Claim Status information");
                return false;
            }

            string headerPrefix = "UPDATE " + HeaderTable + " SET";

            // Stops at the first pair with neither column mapped, so a table with pairs 1 and 3
            // but not 2 gets only pair 1.
            for (int i = 1; i <= 3; i++)
            {
                string ClaimStatusCategoryField = "ClaimStatusCategory" + (i == 1 ? "" : i.ToString());
                string ClaimStatusField = "ClaimStatus" + (i == 1 ? "" : i.ToString());

                if (!mDictHeader.ContainsKey(ClaimStatusCategoryField) && !mDictHeader.ContainsKey(ClaimStatusField))
                    break;

                string ClaimStatusCategory = _itemClaim.Value(6, i).StringValue;
                string ClaimStatus = _itemClaim.Value(7, i).StringValue;

                // A pair is written or cleared as a whole: if either half is empty both columns
                // become NULL. Example: category A2 with an empty status writes NULL to both
                // columns.
                bool clearStatus = string.IsNullOrEmpty(ClaimStatusCategory) || string.IsNullOrEmpty(ClaimStatus);
                headerPrefix += StatusAssignment(mDictHeader, ClaimStatusCategoryField, ClaimStatusCategory, clearStatus) +
                                StatusAssignment(mDictHeader, ClaimStatusField, ClaimStatus, clearStatus);
            }

            // Each assignment ends in a comma, so ' X = 'A2', Y = '20',' loses its final comma
            // here before the WHERE is appended.
            string queryHeader = headerPrefix.TrimEnd(',') + " WHERE ID = " + claimId + "";
            int result = ExecuteCommand(queryHeader, true);
            if (result == 0)
            {
                _log.ErrorMessage("Couldn't find the claim with ID=" + claimId + " to update status");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates the status columns of each stored line of the claim, matched by the mapped
        /// ClaimID and LineNumber columns. Line numbers come from field 290 and status pairs from
        /// subvalues 1 to 3 of fields 328 and 329; the first failure stops the loop and returns
        /// false.
        /// </summary>
        private bool UpdateClaimStatusInLines(string claimId)
        {
            // Both link columns and at least one column of the first status pair must be mapped
            // before any line is touched.
            if (!mDictDetail.ContainsKey("ClaimID"))
            {
                _log.ErrorMessage("Claim Details table doesn't contain field ClaimID");
                return false;
            }

            if (!mDictDetail.ContainsKey("LineNumber"))
            {
                _log.ErrorMessage("Claim Details table doesn't contain field LineNumber");
                return false;
            }

            if (!mDictDetail.ContainsKey("ClaimStatusCategory") && !mDictDetail.ContainsKey("ClaimStatus"))
            {
                _log.ErrorMessage("Claim Details table doesn't contain fields for storing Claim Status information");
                return false;
            }

            string claimIdName = mDictDetail["ClaimID"];
            string lineNumberName = mDictDetail["LineNumber"];

            // Number of claim lines in field 290.
            int linesCount = _itemClaim.Field(290).count;

            // Line numbers already updated; a number that appears twice in field 290 is skipped,
            // so only its first occurrence's statuses are written.
            var linesUpdated = new List<string>();

            for (int line = 1; line <= linesCount; line++)
            {
                string lineNumber = _itemClaim.Value(290, line).StringValue;

                if (linesUpdated.Contains(lineNumber)) continue;

                int lineNo;
                // Line numbers must parse as plain integers with the invariant culture; a value
                // such as 1a stops the whole method with false.
                if (!int.TryParse(lineNumber, NumberStyles.Integer, CultureInfo.InvariantCulture, out lineNo))
                {
                    _log.ErrorMessage("Line number '" + lineNumber + "' of claim with ID=" + claimId +
                                      " is not a valid number");
                    return false;
                }

                string linePrefix = "UPDATE " + DetailTable + " SET";

                // Same pairing, stopping and clearing rules as the header, read from subvalue i of
                // line line.
                for (int i = 1; i <= 3; i++)
                {
                    string ClaimStatusCategoryField = "ClaimStatusCategory" + (i == 1 ? "" : i.ToString());
                    string ClaimStatusField = "ClaimStatus" + (i == 1 ? "" : i.ToString());

                    if (!mDictDetail.ContainsKey(ClaimStatusCategoryField) &&
                        !mDictDetail.ContainsKey(ClaimStatusField))
                        break;

                    string ClaimStatusCategory = _itemClaim.SubValue(328, line, i).StringValue;
                    string ClaimStatus = _itemClaim.SubValue(329, line, i).StringValue;

                    bool clearStatus = string.IsNullOrEmpty(ClaimStatusCategory) || string.IsNullOrEmpty(ClaimStatus);
                    linePrefix += StatusAssignment(mDictDetail, ClaimStatusCategoryField, ClaimStatusCategory, clearStatus) +
                                  StatusAssignment(mDictDetail, ClaimStatusField, ClaimStatus, clearStatus);
                }

                // The parsed number is written back with the invariant culture, so a stored text
                // of 007 is matched as 7.
                string queryLine = linePrefix.TrimEnd(',') + " WHERE " + claimIdName + " = " + claimId +
                                   $" AND {lineNumberName} = {lineNo.ToString(CultureInfo.InvariantCulture)}";
                // Zero rows affected stops the method; lines after this one are not processed.
                int result = ExecuteCommand(queryLine, true);
                if (result == 0)
                {
                    _log.ErrorMessage("Couldn't find the claim details for claim with ID=" + claimId + ", line #" +
                                      lineNumber + " to update status");
                    return false;
                }

                // Recorded only after the update succeeded.
                linesUpdated.Add(lineNumber);
            }

            return true;
        }

        /// <summary>
        /// Ends a batch: logs how many claims were exported, disposes the tables, connection and
        /// adapters, and resets the counters. Returns false only when something in this sequence
        /// throws.
        /// </summary>
        public bool Finish()
        {
            try
            {
                // Example: a count of 1 logs "1 claim was exported", any other count, including 0,
                // logs the plural form.
                string locationStatement = NumberOfClaims == 1
                    ? "\t" + NumberOfClaims + " claim was exported to a database."
                    : "\t" + NumberOfClaims + " claims were exported to a database.";
                Classes.Log.GetLog().LogEvent(locationStatement);

                // The fields keep their references after disposal. On the next call OpenConnection
                // finds a connection that is no longer open, reconnects and, on the insert path,
                // builds new tables.
                if (tableClaims != null) tableClaims.Dispose();
                if (tableLines != null) tableLines.Dispose();

                if (CurrentConnection != null) CurrentConnection.Dispose();
                if (adapterClaims != null) adapterClaims.Dispose();
                if (adapterLines != null) adapterLines.Dispose();
                // Count back to zero and a new RecordIDs, so the EDI ID list starts over.
                Initialize();
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }

            return true;
        }

        #endregion

        #region Table functions

        /// <summary>
        /// Builds tableClaims and adapterClaims for the mapped header columns. An empty id selects
        /// with where 1=0, giving an empty table with the schema for inserts; an id loads that one
        /// row for editing. It then derives the insert command and, where possible, an update
        /// command, and records whether updates and a key are available.
        /// </summary>
        private void FillTableClaims(string id = "", bool updateID = false)
        {
            // ID is selected so an edit can address the row; an Oracle insert leaves it out of the
            // list and marks the table as not updatable.
            string claimFields = "ID, ";
            if (IsOracle && string.IsNullOrEmpty(id))
            {
                claimFields = "";
                _canUpdateTable = false;
            }

            foreach (var item in mDictHeader)
            {
                // The K3 entry is kept out of the select list.
                if (item.Key == "K3") continue;

                claimFields += item.Value + ", ";
            }

            // Removes the trailing ", " left by the loop, and the leading one when the list
            // started empty.
            claimFields = claimFields.Trim(',', ' ');

            // id is placed into the SQL text as given.
            string CMD = string.IsNullOrEmpty(id)
                ? "SELECT " + claimFields + " FROM " + HeaderTable + " where 1=0"
                : "SELECT " + claimFields + " FROM " + HeaderTable + " where ID=" + id;

            DbCommand claimCmd = provider.CreateCommand();
            claimCmd.CommandText = CMD;
            claimCmd.Connection = CurrentConnection;

            adapterClaims = provider.CreateDataAdapter();
            adapterClaims.SelectCommand = claimCmd;
            tableClaims = new DataTable();
            // FillSchema runs first so the DataTable gets column types, MaxLength and any primary
            // key; WriteInTableRow checks types and lengths against them, and the command builder
            // needs the key for updates.
            adapterClaims.FillSchema(tableClaims, SchemaType.Mapped);
            adapterClaims.Fill(tableClaims);

            // The builder generates commands from the adapter's SelectCommand, which must already
            // be set.
            var builderClaims = provider.CreateCommandBuilder();
            builderClaims.DataAdapter = adapterClaims;
            adapterClaims.InsertCommand = builderClaims.GetInsertCommand();
            // SCOPE_IDENTITY is a SQL Server function; the added SELECT returns the identity just
            // inserted so the adapter can refresh the new row's ID. Oracle and DB2 keep the plain
            // insert, and GetLastID supplies the ID for them.
            if (!IsOracle && !IsDB2)
                adapterClaims.InsertCommand.CommandText += "; SELECT ID FROM " + HeaderTable + " WHERE ID = SCOPE_IDENTITY()";

            // Reset before trying; any exception while building the update command leaves it
            // false, and edits of an existing row are then refused by WriteClaim.
            _canUpdateTable = false;
            try
            {
                // On DB2 the update command is assembled by hand instead of by the builder.
                if (!IsDB2)
                    adapterClaims.UpdateCommand = builderClaims.GetUpdateCommand();
                else
                {
                    // Positional ? parameters are bound in the order they are added, so the
                    // parameter list must follow the column order of the SQL text exactly.
                    StringBuilder SQL = new StringBuilder("UPDATE " + HeaderTable + " SET ");
                    // Despite its name this becomes true after the first column has been written;
                    // it controls the leading comma.
                    bool firstColumn = false;

                    DbCommand cmd = provider.CreateCommand();
                    if (cmd != null)
                    {
                        foreach (DataColumn col in tableClaims.Columns)
                        {
                            // ID is only assigned when updateID asks for it.
                            if (col.ColumnName == "ID" && !updateID) continue;

                            SQL.Append((firstColumn ? ", " : "") + col.ColumnName + " = ?");
                            firstColumn = true;

                            DbParameter param = cmd.CreateParameter();
                            param.ParameterName = "?";
                            param.SourceColumn = col.ColumnName;
                            param.SourceVersion = DataRowVersion.Current;
                            cmd.Parameters.Add(param);
                        }

                        SQL.Append(" WHERE ID = ?");
                        // The WHERE parameter uses the original ID, so a row whose ID was changed
                        // through updateID is still found by its old key.
                        DbParameter where = cmd.CreateParameter();
                        where.ParameterName = "?";
                        where.SourceColumn = "ID";
                        where.SourceVersion = DataRowVersion.Original;
                        cmd.Parameters.Add(where);

                        cmd.CommandText = SQL.ToString();
                        cmd.Connection = CurrentConnection;

                        adapterClaims.UpdateCommand = cmd;
                    }
                }
                // Reached only when no exception was thrown above.
                _canUpdateTable = true;
            }
            catch
            {
                _canUpdateTable = false;
            }

            // PrimaryKey is filled by FillSchema when the server reports a key.
            _tableClaimsHasPK = tableClaims.PrimaryKey.Length > 0;

claimCmd.Dispose();
        }

        /// <summary>
        /// Fill a header row in the database with data
        /// </summary>
        /// <param name="useRowFromTable">Use the row already loaded from the table</param>
        /// <param name="updateID">Write the claim's own ID into the ID column</param>
        private bool WriteClaim(bool useRowFromTable, bool updateID = false)
        {
            // Either the header row loaded for an edit or a new row for an insert.
            DataRow newRow;
            bool isNewRow = false;

            // Edit path: the loaded row is changed in place, which needs the update command built
            // in FillTableClaims; without it the claim is refused rather than inserted twice.
            if (useRowFromTable && tableClaims.Rows.Count > 0)
            {
                if (!_canUpdateTable)
                {
                    _log.ErrorMessage("Claim table doesn't contain primary key.");
                    return false;
                }
                newRow = tableClaims.Rows[0];
            }
            else
            {
                // Used for inserts and for edits whose ID was not found in the table.
                newRow = tableClaims.NewRow();
                // With updateID the new row carries the claim's own ItemID instead of a generated
                // one.
                if (updateID)
                    newRow["ID"] = _itemClaim.ItemID;
                isNewRow = true;
            }

            // The sections write into the same row, and where two of them set the same column,
            // such as RepricedClaimNumber from WriteClaimData and WriteRepricing, the later call
            // wins.
            WriteFileData(newRow);
            WriteBillProv(newRow);

            // Type R skips pay-to provider and pay-to plan data here, and several more sections
            // below.
            if (ClaimType != "R")
            {
                WritePaytoProv(newRow);
                WritePaytoPayer(newRow);
            }

            WriteProviders(newRow);
            WriteSubscriber(newRow);

            if (ClaimType != "R")
            {
                WriteResponsible(newRow);
            }

            WritePatient(newRow);
            WriteCOB(newRow);
            WriteDatesAmounts(newRow);
            WriteClaimData(newRow);
            WriteClaimStatus(newRow);

            if (ClaimType != "R")
            {
                WriteCN1(newRow);
            }

            WriteDiagnosisAndCondition(newRow);

            if (ClaimType == "D") WriteDental(newRow);
            if (ClaimType == "I" || ClaimType == "R") WriteInstitutionalReporting(newRow);

            if (ClaimType != "R")
            {
                WriteCR1_CRC(newRow);
                WriteRepricing(newRow);
            }

            // Every row written here, new or edited, is marked ClaimWithNoChanges.
            WriteInHeaderRow(newRow, "ClaimAction", ClaimActions.ClaimWithNoChanges.ToString());

            try
            {
                if (isNewRow)
                {
                    // Only new rows are added; an edited row already belongs to the table.
                    tableClaims.Rows.Add(newRow);
                }

                // Update runs the insert or update command for the row; clearing afterwards keeps
                // the table empty for the next claim on the same connection.
                adapterClaims.Update(tableClaims);
                tableClaims.Rows.Clear();

                if (isNewRow)
                {
                    // With updateID the ID is the one set on the row; otherwise GetLastID is asked
                    // for the key just created in HeaderTable.
                    _headerTableId = updateID ? _itemClaim.ItemID : GetLastID(_tableClaimsHasPK, HeaderTable);
                    // Without an ID the lines could not be linked, so the method fails here even
                    // though the header row was already saved.
                    if (string.IsNullOrEmpty(_headerTableId))
                    {
                        _log.ErrorMessage("Claim lines will not be added.");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                string locationStatement = "Error while updating Claim header table '" + HeaderTable + "'" +
                                           Environment.NewLine;
                locationStatement += "\t    Error: " + ex.Message + " in method 'WriteClaim'" + Environment.NewLine;
                locationStatement += "\t    Claim Counter: " + ClaimCounter + ", with Provider's Claim Number: '" +
                                     _itemClaim.Field(110).StringValue + "'" + Environment.NewLine;
                // OK returns false after clearing the rows; Cancel rethrows, which the public
                // method's catch also turns into false.
                if (_log.ErrorMessage(locationStatement, ex.GetType().ToString(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) ==
                    DialogResult.Cancel)
                    throw;
                tableClaims.Rows.Clear();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds tableLines and adapterLines the way FillTableClaims does for the header.
        /// needDeleteAndUpdate asks for delete and update commands so an edit can rewrite and drop
        /// stored lines. It must run after FillTableClaims because it reads _canUpdateTable set
        /// there.
        /// </summary>
        private void FillTableLines(bool needDeleteAndUpdate, string id = "")
        {
            string claimId = "";
            string lineFields = "ID, ";
            // For an Oracle insert, ID is left out as in the header.
            if (IsOracle && string.IsNullOrEmpty(id))
            {
                lineFields = "";
                _canUpdateTable = false;
            }

            // Remembers the physical name of the ClaimID column for the WHERE clause. That column
            // still goes into the select list, while the LineK3 entry does not.
            foreach (var item in mDictDetail)
            {
                if (item.Key == "ClaimID")
                    claimId = item.Value;
                else if (item.Key == "LineK3")
                    continue;

                lineFields += item.Value + ", ";
            }

            lineFields = lineFields.Trim(',', ' ');

            // The list can only be empty for an Oracle insert with no detail fields mapped; then
            // tableLines and adapterLines keep whatever they held before.
            if (string.IsNullOrEmpty(lineFields)) return;

            // Lines are loaded by claim only when both the id and the ClaimID column name are
            // known; otherwise the table starts empty and every line is inserted.
            string CMD = string.IsNullOrEmpty(id) || string.IsNullOrEmpty(claimId)
                ? "SELECT " + lineFields + " FROM " + DetailTable + " where 1=0"
                : "SELECT " + lineFields + " FROM " + DetailTable + " where " + claimId + "=" + id;

            DbCommand lineCmd = provider.CreateCommand();
            lineCmd.CommandText = CMD;
            lineCmd.Connection = CurrentConnection;

            adapterLines = provider.CreateDataAdapter();
            adapterLines.SelectCommand = lineCmd;
            var builderLines = provider.CreateCommandBuilder();
            builderLines.DataAdapter = adapterLines;
            adapterLines.InsertCommand = builderLines.GetInsertCommand();

            // The delete command is built only for edits on a header table that is updatable.
            if (_canUpdateTable & needDeleteAndUpdate)
                adapterLines.DeleteCommand = builderLines.GetDeleteCommand();

            tableLines = new DataTable();
            adapterLines.FillSchema(tableLines, SchemaType.Mapped);
            adapterLines.Fill(tableLines);

            if (needDeleteAndUpdate)
            {
                // && binds tighter than ||: an update command is built in a process whose name
                // contains HIPAAClaimPaymentMaster, or when claim entry is licensed and the header
                // is updatable.
                if (AppDomain.CurrentDomain.FriendlyName.Contains("HIPAAClaimPaymentMaster") || Program.License.ClaimEntryIsLicensed &&
                    _canUpdateTable)
                {
                    if (!IsDB2)
                        adapterLines.UpdateCommand = builderLines.GetUpdateCommand();
                    else
                    {
                        StringBuilder SQL = new StringBuilder("UPDATE " + DetailTable + " SET ");
                        bool firstColumn = false;

                        DbCommand cmd = provider.CreateCommand();
                        if (cmd != null)
                        {
                            foreach (DataColumn col in tableLines.Columns)
                            {
                                // ID is never part of the DB2 line update.
                                if (col.ColumnName == "ID") continue;

                                SQL.Append((firstColumn ? ", " : "") + col.ColumnName + " = ?");
                                firstColumn = true;

                                DbParameter param = cmd.CreateParameter();
                                param.ParameterName = "?";
                                param.SourceColumn = col.ColumnName;
                                param.SourceVersion = DataRowVersion.Current;
                                cmd.Parameters.Add(param);
                            }

                            // As for the header, the WHERE matches the row's original ID.
                            SQL.Append(" WHERE ID = ?");
                            DbParameter where = cmd.CreateParameter();
                            where.ParameterName = "?";
                            where.SourceColumn = "ID";
                            where.SourceVersion = DataRowVersion.Original;
                            cmd.Parameters.Add(where);

                            cmd.CommandText = SQL.ToString();
                            cmd.Connection = CurrentConnection;

                            adapterLines.UpdateCommand = cmd;
                        }
                    }
                }
            }

lineCmd.Dispose();
        }

        /// <summary>
        /// Writes each line in field 290 into tableLines and saves them with one Update. When
        /// editing, line X reuses stored row X-1 by position, and stored rows past the claim's line
        /// count are deleted. Row errors are shown and skipped unless the user cancels, which
        /// rethrows.
        /// </summary>
        private void WriteClaimLines(bool useRowsFromTable)
        {
            // loop thru the repetition of lines Segment
            for (int X = 1; X <= _itemClaim.Field(290).count; X++)
            {
                // Lines whose revenue code in field 297 is 0001 are not exported; X still
                // advances, so later lines keep their own positions.
                if (_itemClaim.Value(297, X).StringValue == "0001")
                    continue;

                DataRow newRow;

                bool isNewRow = false;
                // Stored rows are matched by position, not by their LineNumber value.
                if (useRowsFromTable && tableLines.Rows.Count > X - 1)
                {
                    newRow = tableLines.Rows[X - 1];
                }
                else
                {
                    newRow = tableLines.NewRow();
                    isNewRow = true;
                    // New rows point at the header row written just before.
                    WriteInDetailRow(newRow, X, "ClaimID", _headerTableId);
                }

                WriteLineServiceInfo(newRow, X);
                // Line sections skipped for type R mirror the header sections skipped in
                // WriteClaim.
                if (ClaimType != "R")
                {
                    WriteContractInfo(newRow, X);
                    WriteLinePaperwork(newRow, X);
                    WriteLineRepricing(newRow, X);
                    WriteLineCR1(newRow, X);
                    WriteLineCR3(newRow, X);
                    WriteLineCRC(newRow, X);
                }

                WriteLineDrugs(newRow, X);
                WriteLineOperatingProvider(newRow, X);
                WriteLineOtherProvider(newRow, X);
                if (ClaimType != "R")
                {
                    WriteLineRenderingProvider(newRow, X);
                    WriteLinePurchasedServiceProvider(newRow, X);
                    WriteLineReferringProvider(newRow, X);
                    WriteLineSupervisingProvider(newRow, X);
                    WriteLineAssistantSurgeon(newRow, X);
                    WriteLineFacility(newRow, X);
                    WriteLineOrderingProvider(newRow, X);
                    WriteLineCOB1(newRow, X);
                    WriteLineCOB2(newRow, X);
                }

                // Status pairs 1 to 3 are written for every line and type.
                WriteLineStatus(newRow, X);

                try
                {
                    // Adding the row is the only step inside this try; the values were written
                    // above, outside it, and their errors are handled by WriteInTableRow.
                    if (isNewRow)
                    {
                        tableLines.Rows.Add(newRow);
                    }

                }
                catch (Exception ex)
                {
                    string locationStatement = "Error while updating Claim detail table '" + DetailTable + "'" +
                                               Environment.NewLine;
                    locationStatement += "\t    Error: " + ex.Message + " in method 'WriteClaimLines'" +
                                         Environment.NewLine;
                    locationStatement += "\t    Claim Counter: " + ClaimCounter + ", with Provider's Claim Number: '" +
                                         _itemClaim.Field(110).StringValue + "'" + Environment.NewLine;
                    // X is at least 1 here, so the line number is always appended to the message.
                    if (X > 0) { locationStatement += "\t    Line Number: " + X.ToString() + Environment.NewLine; }
                    if (_log.ErrorMessage(locationStatement, ex.GetType().ToString(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) ==
                        DialogResult.Cancel)
                        throw;
                }
            }

            try
            {
                // Stored rows past the claim's line count are marked deleted so the Update below
                // removes them. Example: 5 stored rows and 3 claim lines delete the rows at
                // indexes 3 and 4.
                if (useRowsFromTable && _itemClaim.Field(290).count > 0 &&
                    tableLines.Rows.Count > _itemClaim.Field(290).count)
                {
                    for (int x = _itemClaim.Field(290).count; x < tableLines.Rows.Count; x++)
                        tableLines.Rows[x].Delete();
                }
                // One Update runs all inserts, updates and deletes for the claim's lines.
                adapterLines.Update(tableLines);
            }
            catch (Exception ex)
            {
                string locationStatement = "Error while updating Claim detail table '" + DetailTable + "'" +
                                           Environment.NewLine;
                locationStatement += "\tError: " + ex.Message + " in method 'WriteClaimLines'" + Environment.NewLine;
                locationStatement += "\t    _itemClaim Counter: " + ClaimCounter + ", with Provider's _itemClaim Number: '" +
                                     _itemClaim.Field(110).StringValue + "'" + Environment.NewLine;
                if (_log.ErrorMessage(locationStatement, ex.GetType().ToString(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) ==
                    DialogResult.Cancel)
                    throw;
            }
            finally
            {
                // Always emptied, even after an error, so the next claim starts with no rows.
                tableLines.Rows.Clear();
            }
        }

        #endregion

        #region Lines of Claim

        /// <summary>
        /// Ambulance transport details for the line from subvalues 2, 3, 4, 6, 9 and 10 of field
        /// 335.
        /// </summary>
        private void WriteLineCR1(DataRow newRow, int X)
        {
            WriteInDetailRow(newRow, X, "PatientWeight", _itemClaim.SubValue(335, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "AmbulanceTransportCode", _itemClaim.SubValue(335, X, 3).StringValue);
            WriteInDetailRow(newRow, X, "AmbulanceTransportReasonCode", _itemClaim.SubValue(335, X, 4).StringValue);
            WriteInDetailRow(newRow, X, "TransportDistance", _itemClaim.SubValue(335, X, 6).StringValue);
            WriteInDetailRow(newRow, X, "RoundTripPurposeDescription", _itemClaim.SubValue(335, X, 9).StringValue);
            WriteInDetailRow(newRow, X, "StretcherPurposeDescription", _itemClaim.SubValue(335, X, 10).StringValue);
        }

        /// <summary>
        /// DME certification type and duration from subvalues 1 and 3 of field 337.
        /// </summary>
        private void WriteLineCR3(DataRow newRow, int X)
        {
            WriteInDetailRow(newRow, X, "DMECertificationType", _itemClaim.SubValue(337, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "DMEDuration", _itemClaim.SubValue(337, X, 3).StringValue);
        }

        /// <summary>
        /// Clears every line condition column first, then fills them from the repetitions of field
        /// 339 by the code in text position 1: 07 ambulance, 70 hospice employee, 09 DME. Codes
        /// absent from the claim leave their columns cleared.
        /// </summary>
        private void WriteLineCRC(DataRow newRow, int X)
        {
            WriteInDetailRow(newRow, X, "AmbulanceConditionIndicator", "");
            WriteInDetailRow(newRow, X, "AmbulanceConditionCode1", "");
            WriteInDetailRow(newRow, X, "AmbulanceConditionCode2", "");
            WriteInDetailRow(newRow, X, "AmbulanceConditionCode3", "");
            WriteInDetailRow(newRow, X, "AmbulanceConditionCode4", "");
            WriteInDetailRow(newRow, X, "AmbulanceConditionCode5", "");
            WriteInDetailRow(newRow, X, "HospiceEmployerCondIndicator", "");
            WriteInDetailRow(newRow, X, "HospiceEmployerCondCode", "");
            WriteInDetailRow(newRow, X, "DMERCConditionIndicator", "");
            WriteInDetailRow(newRow, X, "DMERCConditionCode1", "");
            WriteInDetailRow(newRow, X, "DMERCConditionCode2", "");

            // Once an 07 repetition has been written, any later 07 repetition is skipped by the
            // check below.
            bool DMEwasset = false;
            for (int i = 1; i <= _itemClaim.Value(339, X).count; i++)
            {
                // The code in text position 1 selects the target columns; any code other than the
                // three listed writes nothing.
                switch ((string) _itemClaim.TextValue(339, X, i, 1))
                {
                    case "07":
                        // "07" can be at two different locations. The first one is ignored if we already have values from second one
                        if (DMEwasset)
                            continue;

                        WriteInDetailRow(newRow, X, "AmbulanceConditionIndicator",
                            _itemClaim.TextValue(339, X, i, 2).StringValue);
                        WriteInDetailRow(newRow, X, "AmbulanceConditionCode1",
                            _itemClaim.TextValue(339, X, i, 3).StringValue);
                        WriteInDetailRow(newRow, X, "AmbulanceConditionCode2",
                            _itemClaim.TextValue(339, X, i, 4).StringValue);
                        WriteInDetailRow(newRow, X, "AmbulanceConditionCode3",
                            _itemClaim.TextValue(339, X, i, 5).StringValue);
                        WriteInDetailRow(newRow, X, "AmbulanceConditionCode4",
                            _itemClaim.TextValue(339, X, i, 6).StringValue);
                        WriteInDetailRow(newRow, X, "AmbulanceConditionCode5",
                            _itemClaim.TextValue(339, X, i, 7).StringValue);
                        DMEwasset = true;
                        break;
                    case "70":
                        WriteInDetailRow(newRow, X, "HospiceEmployerCondIndicator",
                            _itemClaim.TextValue(339, X, i, 2).StringValue);
                        WriteInDetailRow(newRow, X, "HospiceEmployerCondCode",
                            _itemClaim.TextValue(339, X, i, 3).StringValue);
                        break;
                    case "09":
                        WriteInDetailRow(newRow, X, "DMERCConditionIndicator",
                            _itemClaim.TextValue(339, X, i, 2).StringValue);
                        WriteInDetailRow(newRow, X, "DMERCConditionCode1",
                            _itemClaim.TextValue(339, X, i, 3).StringValue);
                        WriteInDetailRow(newRow, X, "DMERCConditionCode2",
                            _itemClaim.TextValue(339, X, i, 4).StringValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the core service line: number, identifiers, dates, codes, amounts, place of
        /// service, dental details, K3 notes, remarks and reference numbers. Values come from value
        /// X of the line fields, and the DTP, AMT and REF helpers clear a column when its qualifier
        /// is absent.
        /// </summary>
        private void WriteLineServiceInfo(DataRow newRow, int X)
        {
            // LineNumber is the position X in field 290, counting any skipped 0001 lines.
            WriteInDetailRow(newRow, X, "LineNumber", X.ToString());

            int findPosition;
            // Locate finds the qualifier among the subvalues of value X of field 288 and gives its
            // position, used to read the matching ID from field 289.
            if (_itemClaim.Value(288, X).Locate("6R", out findPosition, "AL"))
                WriteInDetailRow(newRow, X, "LineID", _itemClaim.SubValue(289, X, findPosition).StringValue);
            else
                WriteInDetailRow(newRow, X, "LineID", "");

            // Service date qualifier 472: format DT gives a single date, which fills only
            // ServiceDateFrom; any other format is treated as a range.
            if (_itemClaim.Value(306, X).Locate("472", out findPosition, "AL"))
            {
                if (_itemClaim.SubValue(307, X, findPosition).StringValue == "DT")
                {
                    WriteInDetailRowDate(newRow, X, "ServiceDateFrom",
                        HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, X, findPosition).StringValue,
                            _itemClaim.SubValue(307, X, findPosition).StringValue));
                }
                else
                {
                    // From and To are parts 1 and 2 of the formatted text split on '-';
                    // WriteInDetailRowDate clears a part that does not parse as a date.
                    WriteInDetailRowDate(newRow, X, "ServiceDateFrom",
                        HIPAAUtilities.StringFunc.Range(HIPAAUtilities.StringFunc.DateFormat(
                                _itemClaim.SubValue(308, X, findPosition).StringValue,
                                _itemClaim.SubValue(307, X, findPosition).StringValue), 1, "-"));
                    WriteInDetailRowDate(newRow, X, "ServiceDateTo",
                        HIPAAUtilities.StringFunc.Range(HIPAAUtilities.StringFunc.DateFormat(
                                _itemClaim.SubValue(308, X, findPosition).StringValue,
                                _itemClaim.SubValue(307, X, findPosition).StringValue), 2, "-"));
                }
            }

            // The assessment date keeps the format code from field 307, unlike WriteInDetailDTP,
            // which always uses D8.
            if (_itemClaim.Value(306, X).Locate("866", out findPosition, "AL"))
            {
                WriteInDetailRow(newRow, X, "AssessmentDate",
                    HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, X, findPosition).StringValue,
                        _itemClaim.SubValue(307, X, findPosition).StringValue));
            }
            else
            {
                WriteInDetailRow(newRow, X, "AssessmentDate", "");
            }

            // Each call looks up one date qualifier in field 306 and clears the column when it is
            // missing.
            WriteInDetailDTP(newRow, X, "PrescriptionDate", "471");
            WriteInDetailDTP(newRow, X, "RecertificationDate", "607");
            WriteInDetailDTP(newRow, X, "BeginTherapyDate", "463");
            WriteInDetailDTP(newRow, X, "LastCertificationDate", "461");
            WriteInDetailDTP(newRow, X, "LastSeenDate", "304");
            WriteInDetailDTP(newRow, X, "TestDateHemo", "738");
            WriteInDetailDTP(newRow, X, "TestDateCreatine", "739");
            WriteInDetailDTP(newRow, X, "ShippedDate", "011");
            WriteInDetailDTP(newRow, X, "LastXrayDate", "455");
            WriteInDetailDTP(newRow, X, "InitialTreatmentDate", "454");


            // FacilityCode and PlaceOfService below read the same value X of field 296.
            WriteInDetailRow(newRow, X, "FacilityCode", _itemClaim.Value(296, X).StringValue);
            WriteInDetailRow(newRow, X, "RevenueCode", _itemClaim.Value(297, X).StringValue);
            WriteInDetailRow(newRow, X, "ProcedureQual", _itemClaim.SubValue(298, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "ProcedureCode", _itemClaim.SubValue(298, X, 2).StringValue);

            // The description comes from CodeLookup of the procedure code, or of Val of the
            // revenue code when no procedure code exists, and is cut to 28 characters: a
            // 40-character result keeps its first 28.
            string procCode = _itemClaim.SubValue(298, X, 2).StringValue;
            if (string.IsNullOrEmpty(procCode)) procCode = HIPAAUtilities.StringFunc.Val(_itemClaim.Value(297, X).StringValue);
            procCode = CodeLookup(procCode);
            if (procCode.Length > 28) procCode = procCode.Substring(0, 28);
            WriteInDetailRow(newRow, X, "Description", procCode);
            WriteInDetailRow(newRow, X, "Modifier1", _itemClaim.SubValue(298, X, 3).StringValue);
            WriteInDetailRow(newRow, X, "Modifier2", _itemClaim.SubValue(298, X, 4).StringValue);
            WriteInDetailRow(newRow, X, "Modifier3", _itemClaim.SubValue(298, X, 5).StringValue);
            WriteInDetailRow(newRow, X, "Modifier4", _itemClaim.SubValue(298, X, 6).StringValue);
            WriteInDetailRow(newRow, X, "ProcedureDescription", _itemClaim.SubValue(298, X, 7).StringValue);
            // Dental lines: five oral cavity designations and prosthesis status. Field 294 holds
            // prosthesis status here but the emergency indicator for P claims.
            if (ClaimType == "D")
            {
                WriteInDetailRow(newRow, X, "OralCavityDesignation1", _itemClaim.SubValue(292, X, 1).StringValue);
                WriteInDetailRow(newRow, X, "OralCavityDesignation2", _itemClaim.SubValue(292, X, 2).StringValue);
                WriteInDetailRow(newRow, X, "OralCavityDesignation3", _itemClaim.SubValue(292, X, 3).StringValue);
                WriteInDetailRow(newRow, X, "OralCavityDesignation4", _itemClaim.SubValue(292, X, 4).StringValue);
                WriteInDetailRow(newRow, X, "OralCavityDesignation5", _itemClaim.SubValue(292, X, 5).StringValue);
                WriteInDetailRow(newRow, X, "ProsthesisPlacementStatus", _itemClaim.Value(294, X).StringValue);
            }

            WriteInDetailRow(newRow, X, "DiagPointer1", _itemClaim.SubValue(295, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "DiagPointer2", _itemClaim.SubValue(295, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "DiagPointer3", _itemClaim.SubValue(295, X, 3).StringValue);
            WriteInDetailRow(newRow, X, "DiagPointer4", _itemClaim.SubValue(295, X, 4).StringValue);
            // Professional lines read four indicators from fields 291 to 294.
            if (ClaimType == "P")
            {
                WriteInDetailRow(newRow, X, "EmergencyIndicator", _itemClaim.Value(294, X).StringValue);
                WriteInDetailRow(newRow, X, "EPSDTIndicator", _itemClaim.Value(293, X).StringValue);
                WriteInDetailRow(newRow, X, "FamilyPlanningIndicator", _itemClaim.Value(292, X).StringValue);
                WriteInDetailRow(newRow, X, "CoPayStatus", _itemClaim.Value(291, X).StringValue);
            }

            WriteInDetailRow(newRow, X, "DME_Days", _itemClaim.SubValue(355, X, 3).StringValue);
            WriteInDetailRow(newRow, X, "DME_RentalPrice", _itemClaim.SubValue(355, X, 4).StringValue);
            WriteInDetailRow(newRow, X, "DME_PurchasePrice", _itemClaim.SubValue(355, X, 5).StringValue);
            WriteInDetailRow(newRow, X, "DME_FrequencyCode", _itemClaim.SubValue(355, X, 6).StringValue);
            // Amounts go through the MR2 conversion of Oconv before reaching the column.
            WriteInDetailRow(newRow, X, "Amount", _itemClaim.Oconv("MR2", new[] {299, X}));
            WriteInDetailRow(newRow, X, "Unit", _itemClaim.Value(300, X).StringValue);
            WriteInDetailRow(newRow, X, "Quantity", _itemClaim.Value(301, X).StringValue);
            WriteInDetailRow(newRow, X, "UnitRate", _itemClaim.Oconv("MR2", new[] {302, X}));
            WriteInDetailRow(newRow, X, "NonCovered", _itemClaim.Oconv("MR2", new[] {303, X}));
            // MEA takes the whole field 343, not value X.
            WriteInDetailRow(newRow, X, "MEA", _itemClaim.Field(343).StringValue);
            string pos = _itemClaim.Value(296, X).StringValue;
            // A line without its own place of service inherits the claim's from value 1 of field
            // 112.
            if (string.IsNullOrEmpty(pos))
                pos = _itemClaim.Value(112, 1).StringValue;
            WriteInDetailRow(newRow, X, "PlaceOfService", pos);
            if (ClaimType == "D")
            {
                WriteInDetailRow(newRow, X, "ToothNumber", _itemClaim.TextValue(293, X, 1, 2).StringValue);
                // (char)250 separators inside the surface text are replaced by ':'.
                WriteInDetailRow(newRow, X, "Surface",
                    _itemClaim.TextValue(293, X, 1, 3).StringValue.Replace((char) 250, ':'));
            }

            WriteInDetailDTP(newRow, X, "EstimatedPlacementDate", "139");
            WriteInDetailDTP(newRow, X, "PriorPlacementDate", "441");
            WriteInDetailDTP(newRow, X, "AppliancePlacementDate", "452");
            WriteInDetailDTP(newRow, X, "ReplacementDate", "446");
            WriteInDetailDTP(newRow, X, "TreatmentStartDate", "196");
            WriteInDetailDTP(newRow, X, "TreatmentCompletionDate", "198");

            // Each call reads an amount for one qualifier from fields 309 and 310 or clears the
            // column.
            WriteInDetailAMT(newRow, X, "ServiceTax", "GT");
            WriteInDetailAMT(newRow, X, "FacilityTax", "N8");
            WriteInDetailAMT(newRow, X, "ApprovedAmount", "AAE");
            WriteInDetailAMT(newRow, X, "SalesTax", "T");
            WriteInDetailAMT(newRow, X, "Postage", "F4");

            // One LineK3_nn column per K3 subvalue, numbered with two digits (LineK3_01,
            // LineK3_02, ...); higher numbers left over from an edited row are not cleared.
            if (!string.IsNullOrEmpty(_itemClaim.Value(333, X).StringValue))
            {
                for (int x = 1; x <= _itemClaim.Value(333, X).count; x++)
                {
                    WriteInDetailRow(newRow, X, "LineK3_" + x.ToString("00"), (string)_itemClaim.SubValue(333, X, x));
                }
            }

            // Text marks in the remark become ':' and subvalue marks '--'.
            WriteInDetailRow(newRow, X, "Remark",
                _itemClaim.Value(345, X).StringValue.Replace(Unidata.TM, ":").Replace(Unidata.SVM, "--"));
            // Only the first PT entry in field 344 sets the patient count; nothing is written when
            // there is none.
            for (int x = 1; x <= _itemClaim.Value(344, X).count; x++)
            {
                if (_itemClaim.TextValue(344, X, x, 1).StringValue == "PT")
                {
                    WriteInDetailRow(newRow, X, "AmbulancePatientCount",
                        _itemClaim.TextValue(344, X, x, 2).StringValue);
                    break;
                }
            }

            // Each qualifier is looked up in field 288 with its value in 289; the optional third
            // argument names the column for the other payer ID, taken from text position 2 of
            // field 287.
            WriteInDetailREF(newRow, X, "PredeterminationOfBenefitsID", "G3", "POB_OtherPayerID");
            WriteInDetailREF(newRow, X, "PriorAuthNo", "G1", "PriorAuthOtherPayerID");
            WriteInDetailREF(newRow, X, "RepricedClaimNo", "9A");
            WriteInDetailREF(newRow, X, "AdjustedRepricedClaimNo", "9C");
            WriteInDetailREF(newRow, X, "ReferralNo", "9F", "ReferralNoOtherPayerID");
            WriteInDetailREF(newRow, X, "RepricedLineNo", "9B");
            WriteInDetailREF(newRow, X, "AdjustedRepricedLineNo", "9D");
            WriteInDetailREF(newRow, X, "MammographyCertNo", "EW");
            WriteInDetailREF(newRow, X, "CLIANo", "X4");
            WriteInDetailREF(newRow, X, "CLIAFacilityID", "F4");
            WriteInDetailREF(newRow, X, "ImmunizationBatchNo", "BT");
        }

        /// <summary>
        /// Amount for a qualifier in field 309, converted with MR2 from field 310 at the same
        /// position; a missing qualifier clears the column.
        /// </summary>
        private void WriteInDetailAMT(DataRow newRow, int X, string fieldName, string qual)
        {
            int findPosition;
            if (_itemClaim.Value(309, X).Locate(qual, out findPosition, "AL"))
                WriteInDetailRow(newRow, X, fieldName, _itemClaim.Oconv("MR2", new[] {310, X, findPosition}));
            else
                WriteInDetailRow(newRow, X, fieldName, "");
        }


        /// <summary>
        /// Always formats with D8, regardless of the format code stored in field 307.
        /// </summary>
        private void WriteInDetailDTP(DataRow newRow, int X, string fieldName, string qual)
        {
            int findPosition;
            if (_itemClaim.Value(306, X).Locate(qual, out findPosition, "AL"))
                WriteInDetailRow(newRow, X, fieldName,
                    HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, X, findPosition).StringValue, "D8"));
            else
                WriteInDetailRow(newRow, X, fieldName, "");
        }


        /// <summary>
        /// Writes a line reference and optionally its other payer ID; both are cleared when the
        /// qualifier is missing, so old values on an edited row do not survive.
        /// </summary>
        private void WriteInDetailREF(DataRow newRow, int X, string fieldName, string qual,
            string ref04Name = "")
        {
            int findPosition;
            if (_itemClaim.Value(288, X).Locate(qual, out findPosition, "AL"))
            {
                WriteInDetailRow(newRow, X, fieldName, _itemClaim.SubValue(289, X, findPosition).StringValue);
                if (!string.IsNullOrEmpty(ref04Name))
                    WriteInDetailRow(newRow, X, ref04Name, _itemClaim.TextValue(287, X, findPosition, 2).StringValue);
            }
            else
            {
                WriteInDetailRow(newRow, X, fieldName, "");

                if (!string.IsNullOrEmpty(ref04Name))
                    WriteInDetailRow(newRow, X, ref04Name, "");
            }
        }

        /// <summary>
        /// Line contract values 1 to 6 of field 340; empty subvalues clear their columns through
        /// WriteInTableRow.
        /// </summary>
        private void WriteContractInfo(DataRow newRow, int X)
        {
            WriteInDetailRow(newRow, X, "ContractType", _itemClaim.SubValue(340, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "CN1_RepricedAmount", _itemClaim.SubValue(340, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "ContractPercentage", _itemClaim.SubValue(340, X, 3).StringValue);
            WriteInDetailRow(newRow, X, "ContractCode", _itemClaim.SubValue(340, X, 4).StringValue);
            WriteInDetailRow(newRow, X, "TermsDiscountPercentage", _itemClaim.SubValue(340, X, 5).StringValue);
            WriteInDetailRow(newRow, X, "ContractVersionID", _itemClaim.SubValue(340, X, 6).StringValue);
        }

        /// <summary>
        /// Three paperwork repetitions map to ReportType, ReportType2 and ReportType3 (and likewise
        /// for the other two names), from text positions 1, 2 and 6.
        /// </summary>
        private void WriteLinePaperwork(DataRow newRow, int X)
        {
            for (int y = 1; y <= 3; y++)
            {
                var add = y == 1 ? "" : y.ToString();
                WriteInDetailRow(newRow, X, "ReportType" + add, _itemClaim.TextValue(305, X, y, 1).StringValue);
                WriteInDetailRow(newRow, X, "ReportTransmission" + add, _itemClaim.TextValue(305, X, y, 2).StringValue);
                WriteInDetailRow(newRow, X, "AttachmentControlNumber" + add,
                    _itemClaim.TextValue(305, X, y, 6).StringValue);
            }
        }

        private void WriteLineRepricing(DataRow newRow, int X)
        {
            // With no repricing data for the line, the repricing columns are left untouched, so an
            // edited row keeps its stored values.
            if (string.IsNullOrEmpty(_itemClaim.Value(342, X).StringValue)) return;

            WriteInDetailRow(newRow, X, "RepricingMethodology", _itemClaim.SubValue(342, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "RepricedAmount", _itemClaim.SubValue(342, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "SavingsAmount", _itemClaim.SubValue(342, X, 3).StringValue);
            WriteInDetailRow(newRow, X, "RepricerID", _itemClaim.SubValue(342, X, 4).StringValue);
            WriteInDetailRow(newRow, X, "RepricingRate", _itemClaim.SubValue(342, X, 5).StringValue);
            WriteInDetailRow(newRow, X, "APG_Code", _itemClaim.SubValue(342, X, 6).StringValue);
            WriteInDetailRow(newRow, X, "APG_Amount", _itemClaim.SubValue(342, X, 7).StringValue);
            WriteInDetailRow(newRow, X, "ApprovedRevenueCode", _itemClaim.SubValue(342, X, 8).StringValue);
            WriteInDetailRow(newRow, X, "ApprovedProcedureCodeQual", _itemClaim.SubValue(342, X, 9).StringValue);
            WriteInDetailRow(newRow, X, "ApprovedProcedureCode", _itemClaim.SubValue(342, X, 10).StringValue);
            WriteInDetailRow(newRow, X, "ApprovedUnitCode", _itemClaim.SubValue(342, X, 11).StringValue);
            WriteInDetailRow(newRow, X, "ApprovedUnits", _itemClaim.SubValue(342, X, 12).StringValue);
            WriteInDetailRow(newRow, X, "RejectReason", _itemClaim.SubValue(342, X, 13).StringValue);
            WriteInDetailRow(newRow, X, "ComplianceCode", _itemClaim.SubValue(342, X, 14).StringValue);
            WriteInDetailRow(newRow, X, "ExceptionCode", _itemClaim.SubValue(342, X, 15).StringValue);
        }

        private void WriteLineDrugs(DataRow newRow, int X)
        {
            // Drug columns are written only when a drug entry exists; DrugCode is text position 1
            // and its qualifier position 2.
            if (string.IsNullOrEmpty(_itemClaim.SubValue(352, X, 1).StringValue)) return;

            WriteInDetailRow(newRow, X, "DrugCodeQual", _itemClaim.TextValue(352, X, 1, 2).StringValue);
            WriteInDetailRow(newRow, X, "DrugCode", _itemClaim.TextValue(352, X, 1, 1).StringValue);
            WriteInDetailRow(newRow, X, "DrugUnitPrice", _itemClaim.TextValue(353, X, 1, 1).StringValue);
            WriteInDetailRow(newRow, X, "DrugUnitCode", _itemClaim.TextValue(353, X, 1, 3).StringValue);
            WriteInDetailRow(newRow, X, "DrugUnits", _itemClaim.TextValue(353, X, 1, 2).StringValue);
            // Qualifier VY routes the reference to LinkSequenceNumber; any other qualifier routes
            // it to PrescriptionNumber.
            string theField = (_itemClaim.TextValue(354, X, 1, 1).StringValue == "VY")
                ? "LinkSequenceNumber"
                : "PrescriptionNumber";
            WriteInDetailRow(newRow, X, theField, _itemClaim.TextValue(354, X, 1, 2).StringValue);
        }

        /// <summary>
        /// Finds the first provider in field 346 whose entity code occurs in whatToLook and writes
        /// its name parts, ID qualifier and ID under columns prefixed with providerName. Returns
        /// the 1-based repetition, or 0 after clearing all eight columns. whatToLook is tested with
        /// string Contains, so "DN P3" accepts DN or P3, and an empty entity code also matches.
        /// </summary>
        private int WriteLineProvider(DataRow newRow, int X, string providerName, string whatToLook)
        {
            for (int i = 1; i <= _itemClaim.Value(346, X).count; i++)
            {
                if (whatToLook.Contains(_itemClaim.TextValue(346, X, i, 1).StringValue))
                {
                    WriteInDetailRow(newRow, X, providerName + "Last", _itemClaim.TextValue(346, X, i, 3).StringValue);
                    WriteInDetailRow(newRow, X, providerName + "First", _itemClaim.TextValue(346, X, i, 4).StringValue);
                    WriteInDetailRow(newRow, X, providerName + "Middle",
                        _itemClaim.TextValue(346, X, i, 5).StringValue);
                    WriteInDetailRow(newRow, X, providerName + "Suffix",
                        _itemClaim.TextValue(346, X, i, 7).StringValue);
                    WriteInDetailRow(newRow, X, providerName + "IDQual",
                        _itemClaim.TextValue(346, X, i, 8).StringValue);
                    WriteInDetailRow(newRow, X, providerName + "ID", _itemClaim.TextValue(346, X, i, 9).StringValue);

                    // Other ID columns are written only when field 351 has a value there;
                    // qualifier and ID are its first and second parts separated by (char)250.
                    // Otherwise those two columns keep what the row held.
                    if (!string.IsNullOrEmpty((string)_itemClaim.TextValue(351, X, i, 1)))
                    {
                        WriteInDetailRow(newRow, X, providerName + "OtherIDQual",
                            Unidata.Field(_itemClaim.TextValue(351, X, i, 1).StringValue, ((char)250).ToString(), 1));
                        WriteInDetailRow(newRow, X, providerName + "OtherID",
                            Unidata.Field(_itemClaim.TextValue(351, X, i, 1).StringValue, ((char)250).ToString(), 2));
                    }

                    // The first matching repetition wins.
                    return i;
                }
            }

            WriteInDetailRow(newRow, X, providerName + "Last", "");
            WriteInDetailRow(newRow, X, providerName + "First", "");
            WriteInDetailRow(newRow, X, providerName + "Middle", "");
            WriteInDetailRow(newRow, X, providerName + "Suffix", "");
            WriteInDetailRow(newRow, X, providerName + "IDQual", "");
            WriteInDetailRow(newRow, X, providerName + "ID", "");
            WriteInDetailRow(newRow, X, providerName + "OtherIDQual", "");
            WriteInDetailRow(newRow, X, providerName + "OtherID", "");
            return 0;
        }

        private void WriteLineOperatingProvider(DataRow newRow, int X)
        {
            // Operating provider, entity 72; written for every claim type, including R.
            WriteLineProvider(newRow, X, "OperatingProvider", "72");
        }

        private void WriteLinePurchasedServiceProvider(DataRow newRow, int X)
        {
            // Purchased service provider, entity QB, plus its amount from field 327 converted with
            // MR2.
            WriteLineProvider(newRow, X, "PurchasedServiceProvider", "QB");
            WriteInDetailRow(newRow, X, "PurchasedServiceProviderAmount", _itemClaim.Oconv("MR2", new[] {327, X}));
        }


        private void WriteLineOtherProvider(DataRow newRow, int X)
        {
            // Other provider: entity 73 or ZZ, whichever repetition comes first.
            WriteLineProvider(newRow, X, "OtherProvider", "73 ZZ");
        }


        private void WriteLineRenderingProvider(DataRow newRow, int X)
        {
            // The returned repetition picks the specialty from field 349; without a match the
            // specialty is not touched.
            int found = WriteLineProvider(newRow, X, "RenderingProvider", "82");
            if (found > 0)
                WriteInDetailRow(newRow, X, "RenderingProviderSpecialty",
                    _itemClaim.TextValue(349, X, found, 3).StringValue);
        }

        private void WriteLineReferringProvider(DataRow newRow, int X)
        {
            // Referring provider: entity DN or P3.
            WriteLineProvider(newRow, X, "ReferringProvider", "DN P3");
        }

        private void WriteLineSupervisingProvider(DataRow newRow, int X)
        {
            // Supervising provider, entity DQ.
            WriteLineProvider(newRow, X, "SupervisingProvider", "DQ");
        }


        private void WriteLineAssistantSurgeon(DataRow newRow, int X)
        {
            // Assistant surgeon, entity DD.
            WriteLineProvider(newRow, X, "AssistantSurgeon", "DD");
        }


        /// <summary>
        /// Line service facility: entity 77, FA, LI or TL. Unlike WriteLineProvider the loop does
        /// not stop at a match, so the last matching repetition wins, and nothing is cleared when
        /// none matches.
        /// </summary>
        private void WriteLineFacility(DataRow newRow, int X)
        {
            string whatToLook = "77 FA LI TL";

            for (int i = 1; i <= _itemClaim.Value(346, X).count; i++)
            {
                if (whatToLook.Contains(_itemClaim.TextValue(346, X, i, 1).StringValue))
                {
                    WriteInDetailRow(newRow, X, "FacilityName", _itemClaim.TextValue(346, X, i, 3).StringValue);
                    WriteInDetailRow(newRow, X, "FacilityFirst", _itemClaim.TextValue(346, X, i, 4).StringValue);
                    WriteInDetailRow(newRow, X, "FacilityMiddle", _itemClaim.TextValue(346, X, i, 5).StringValue);
                    WriteInDetailRow(newRow, X, "FacilitySuffix", _itemClaim.TextValue(346, X, i, 7).StringValue);

                    WriteInDetailRow(newRow, X, "FacilityIDQual", _itemClaim.TextValue(346, X, i, 8).StringValue);
                    WriteInDetailRow(newRow, X, "FacilityID", _itemClaim.TextValue(346, X, i, 9).StringValue);

                    WriteInDetailRow(newRow, X, "FacilityAddress1", _itemClaim.TextValue(347, X, i, 1).StringValue);
                    WriteInDetailRow(newRow, X, "FacilityAddress2", _itemClaim.TextValue(347, X, i, 2).StringValue);
                    WriteInDetailRow(newRow, X, "FacilityCity", _itemClaim.TextValue(348, X, i, 1).StringValue);
                    WriteInDetailRow(newRow, X, "FacilityState", _itemClaim.TextValue(348, X, i, 2).StringValue);
                    WriteInDetailRow(newRow, X, "FacilityZip", _itemClaim.TextValue(348, X, i, 3).StringValue);

                    if (!string.IsNullOrEmpty((string)_itemClaim.TextValue(351, X, i, 1)))
                    {
                        WriteInDetailRow(newRow, X, "FacilityOtherIDQual",
                            Unidata.Field(_itemClaim.TextValue(351, X, i, 1).StringValue, ((char)250).ToString(), 1));
                        WriteInDetailRow(newRow, X, "FacilityOtherID",
                            Unidata.Field(_itemClaim.TextValue(351, X, i, 1).StringValue, ((char)250).ToString(), 2));
                    }
                }
            }
        }

        private void WriteLineOrderingProvider(DataRow newRow, int X)
        {
            // Ordering provider, entity DK.
            WriteLineProvider(newRow, X, "OrderingProvider", "DK");
        }

        /// <summary>
        /// First other payer of the line, subvalue 1 of fields 311 to 324. Adjustments 1 to 4 get
        /// their own columns; from the fifth on they are joined with ':' into the 5Plus columns.
        /// </summary>
        private void WriteLineCOB1(DataRow newRow, int X)
        {
            WriteInDetailRow(newRow, X, "OtherPayer1ID", _itemClaim.SubValue(311, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1Paid", _itemClaim.Oconv("MR2", new[] {312, X, 1}));
            WriteInDetailRow(newRow, X, "OtherPayer1PaidProcedure",
                _itemClaim.SubValue(313, X, 1).StringValue.Replace(Unidata.TM, ":"));
            WriteInDetailRow(newRow, X, "OtherPayer1PaidRevenueCode", _itemClaim.SubValue(314, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1PaidQuantity", _itemClaim.SubValue(315, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1BundledLine", _itemClaim.SubValue(316, X, 1).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReasonGroup1", _itemClaim.TextValue(317, X, 1, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReason1", _itemClaim.TextValue(318, X, 1, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentAmount1", _itemClaim.Oconv("MR2", new[] {319, X, 1, 1}));
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentQuantity1", _itemClaim.TextValue(320, X, 1, 1).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReasonGroup2", _itemClaim.TextValue(317, X, 1, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReason2", _itemClaim.TextValue(318, X, 1, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentAmount2", _itemClaim.Oconv("MR2", new[] {319, X, 1, 2}));
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentQuantity2", _itemClaim.TextValue(320, X, 1, 2).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReasonGroup3", _itemClaim.TextValue(317, X, 1, 3).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReason3", _itemClaim.TextValue(318, X, 1, 3).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentAmount3", _itemClaim.Oconv("MR2", new[] {319, X, 1, 3}));
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentQuantity3", _itemClaim.TextValue(320, X, 1, 3).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReasonGroup4", _itemClaim.TextValue(317, X, 1, 4).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReason4", _itemClaim.TextValue(318, X, 1, 4).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentAmount4", _itemClaim.Oconv("MR2", new[] {319, X, 1, 4}));
            WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentQuantity4", _itemClaim.TextValue(320, X, 1, 4).StringValue);

            // Number of adjustment entries for this payer; 5Plus columns are written only when
            // there are more than four.
            int iFieldCompartments = _itemClaim.SubValue(317, X, 1).count;
            if (iFieldCompartments > 4)
            {
                string group =  "";
                string PayAdjReason = "";
                string PayAdjAmount = "";
                string PayAdjQty = "";
                string Repetition = ":";
                
                // Example: six entries give group "g5:g6", reasons "r5:r6", and the same pattern
                // for amounts and quantities.
                for (int FieldCounter = 5; FieldCounter <= iFieldCompartments; FieldCounter++)
                    {
                        if (FieldCounter == iFieldCompartments) Repetition = "";//Avoid "Overflow" error by not looking to the next compartment

                        group = group + _itemClaim.TextValue(317, X, 1, FieldCounter).StringValue + Repetition;
                        PayAdjReason = PayAdjReason + _itemClaim.TextValue(318, X, 1, FieldCounter).StringValue +
                                       Repetition;
                        PayAdjAmount = PayAdjAmount + _itemClaim.Oconv("MR2", new[] { 319, X, 1, FieldCounter }) + Repetition;
                        PayAdjQty = PayAdjQty + _itemClaim.TextValue(320, X, 1, FieldCounter).StringValue + Repetition;
                    }

                    WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReasonGroup5Plus", group);
                    WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentReason5Plus", PayAdjReason);
                    WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentAmount5Plus", PayAdjAmount);
                    WriteInDetailRow(newRow, X, "OtherPayer1AdjustmentQuantity5Plus", PayAdjQty);
                
            }
            // The paid date is stored as given, without date formatting.
            WriteInDetailRow(newRow, X, "OtherPayer1PaidDate", _itemClaim.SubValue(321, X, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer1AmountOwed", _itemClaim.Oconv("MR2", new[] {324, X, 1}));
        }

        /// <summary>
        /// Same layout as WriteLineCOB1 for the second other payer, subvalue 2 of the same fields.
        /// </summary>
        private void WriteLineCOB2(DataRow newRow, int X)
        {
            WriteInDetailRow(newRow, X, "OtherPayer2ID", _itemClaim.SubValue(311, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2Paid", _itemClaim.Oconv("MR2", new[] {312, X, 2}));
            WriteInDetailRow(newRow, X, "OtherPayer2PaidProcedure",
                _itemClaim.SubValue(313, X, 2).StringValue.Replace(Unidata.TM, ":"));
            WriteInDetailRow(newRow, X, "OtherPayer2PaidRevenueCode", _itemClaim.SubValue(314, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2PaidQuantity", _itemClaim.SubValue(315, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2BundledLine", _itemClaim.SubValue(316, X, 2).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReasonGroup1", _itemClaim.TextValue(317, X, 2, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReason1", _itemClaim.TextValue(318, X, 2, 1).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentAmount1", _itemClaim.Oconv("MR2", new[] {319, X, 2, 1}));
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentQuantity1", _itemClaim.TextValue(320, X, 2, 1).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReasonGroup2", _itemClaim.TextValue(317, X, 2, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReason2", _itemClaim.TextValue(318, X, 2, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentAmount2", _itemClaim.Oconv("MR2", new[] {319, X, 2, 2}));
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentQuantity2", _itemClaim.TextValue(320, X, 2, 2).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReasonGroup3", _itemClaim.TextValue(317, X, 2, 3).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReason3", _itemClaim.TextValue(318, X, 2, 3).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentAmount3", _itemClaim.Oconv("MR2", new[] {319, X, 2, 3}));
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentQuantity3", _itemClaim.TextValue(320, X, 2, 3).StringValue);

            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReasonGroup4", _itemClaim.TextValue(317, X, 2, 4).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReason4", _itemClaim.TextValue(318, X, 2, 4).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentAmount4", _itemClaim.Oconv("MR2", new[] {319, X, 2, 4}));
            WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentQuantity4", _itemClaim.TextValue(320, X, 2, 4).StringValue);

            int iFieldCompartments = _itemClaim.SubValue(317, X, 2).count;
            if (iFieldCompartments > 4)
            {
                string group = "";
                string PayAdjReason = "";
                string PayAdjAmount = "";
                string PayAdjQty = "";
                string Repetition = ":";
                
                for (int FieldCounter = 5; FieldCounter <= iFieldCompartments; FieldCounter++)
                    {
                        if (FieldCounter == iFieldCompartments) Repetition = "";//Avoid "Overflow" error by not looking to the next compartment

                        group = group + _itemClaim.TextValue(317, X, 2, FieldCounter).StringValue + Repetition;
                        PayAdjReason = PayAdjReason + _itemClaim.TextValue(318, X, 2, FieldCounter).StringValue +
                                       Repetition;
                        PayAdjAmount = PayAdjAmount + _itemClaim.Oconv("MR2", new[] { 319, X, 2, FieldCounter }) + Repetition;
                        PayAdjQty = PayAdjQty + _itemClaim.TextValue(320, X, 2, FieldCounter).StringValue + Repetition;
                    }

                    WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReasonGroup5Plus", group);
                    WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentReason5Plus", PayAdjReason);
                    WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentAmount5Plus", PayAdjAmount);
                    WriteInDetailRow(newRow, X, "OtherPayer2AdjustmentQuantity5Plus", PayAdjQty);
                
            }

            WriteInDetailRow(newRow, X, "OtherPayer2PaidDate", _itemClaim.SubValue(321, X, 2).StringValue);
            WriteInDetailRow(newRow, X, "OtherPayer2AmountOwed", _itemClaim.Oconv("MR2", new[] {324, X, 2}));
        }

        /// <summary>
        /// Line statuses from subvalues 1 to 3 of fields 328 and 329, the same positions
        /// UpdateClaimStatusInLines uses.
        /// </summary>
        private void WriteLineStatus(DataRow newRow, int Line)
        {
            WriteInDetailRow(newRow, Line, "ClaimStatusCategory", _itemClaim.SubValue(328, Line, 1).StringValue);
            WriteInDetailRow(newRow, Line, "ClaimStatus", _itemClaim.SubValue(329, Line, 1).StringValue);

            WriteInDetailRow(newRow, Line, "ClaimStatusCategory2", _itemClaim.SubValue(328, Line, 2).StringValue);
            WriteInDetailRow(newRow, Line, "ClaimStatus2", _itemClaim.SubValue(329, Line, 2).StringValue);

            WriteInDetailRow(newRow, Line, "ClaimStatusCategory3", _itemClaim.SubValue(328, Line, 3).StringValue);
            WriteInDetailRow(newRow, Line, "ClaimStatus3", _itemClaim.SubValue(329, Line, 3).StringValue);
        }

        #endregion

        #region SQL writes

        /// <summary>
        /// Fill a header row in the database with a value
        /// </summary>
        /// <param name="newRow"></param>
        /// <param name="currentField">Name of a field in the database</param>
        /// <param name="currentValue">Value</param>
        private void WriteInHeaderRow(DataRow newRow, string currentField, string currentValue)
        {
            // Header writes pass line number 0, so their messages never show a line number.
            WriteInTableRow(tableClaims, HeaderTable, newRow, mDictHeader, currentField, currentValue);
        }

        /// <summary>
        /// Stores one value under the column mapped to currentField, converting to the column's
        /// type. Unmapped fields are ignored, blank values become DBNull, and a mapped column
        /// missing from the table is reported and skipped. Conversion problems are reported, and
        /// Cancel in any of these dialogs raises an exception that ends the whole claim.
        /// </summary>
        private void WriteInTableRow(DataTable table, string tableName, DataRow newRow,
            Dictionary<string, string> mDict, string currentField, string currentValue, int X = 0)
        {
            try
            {
                // Silently ignored: the mapping alone decides which values are exported.
                if (!mDict.ContainsKey(currentField))
                    return;

                string theField = mDict[currentField];

                // Whitespace-only counts as empty and clears the column; writers pass "" on
                // purpose to reset values on edited rows.
                if (string.IsNullOrWhiteSpace(currentValue))
                {
                    newRow[theField] = DBNull.Value;
                    return;
                }

                // A mapping that names a column absent from the selected table shows an OK-only
                // message, so it cannot cancel the claim.
                if (!table.Columns.Contains(theField))
                {
                    string locationStatement = "Error while updating table '" + tableName + "'" + Environment.NewLine;

                    locationStatement += "Field " + theField + " does not exist in table " + tableName +
                                         Environment.NewLine;
                    locationStatement += "Value will not be saved into database" + Environment.NewLine;

                    locationStatement += "\t    Claim Counter: " + ClaimCounter + ", with Provider's Claim Number: '" +
                                         _itemClaim.Field(110).StringValue + "'" + Environment.NewLine;
                    if (!string.IsNullOrEmpty(currentField))
                        locationStatement += "\t    Field: " + theField + Environment.NewLine;
                    if (!string.IsNullOrEmpty(currentValue))
                        locationStatement += "\t    Value: " + currentValue + Environment.NewLine;
                    if (X > 0) { locationStatement += "\t    Line Number: " + X.ToString() + Environment.NewLine; }
                    _log.ErrorMessage(locationStatement, "Field not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Strings are trimmed and cut to MaxLength, where -1 means unlimited. Example:
                // ABCDEFG into a 5-character column stores ABCDE after the message, unless Cancel
                // ends the claim.
                if (table.Columns[theField].DataType == typeof (String))
                {
                    currentValue = currentValue.Trim();
                    int maxLength = table.Columns[theField].MaxLength;
                    if (maxLength > 0 && maxLength < currentValue.Length)
                    {
                        ErrorMessage("Length of value exceeds the length of field", tableName, currentField, currentValue, X, theField);
                        currentValue = currentValue.Substring(0, maxLength);
                    }
                    if (!string.IsNullOrEmpty(currentValue))
                        newRow[theField] = currentValue.Trim();
                }
                else
                {
                    try
                    {
                        // TimeSpan text such as 13:45 becomes 13 hours 45 minutes.
                        if (table.Columns[theField].DataType == typeof(TimeSpan))
                        {
                            object value = TimeSpan.Parse(currentValue.Trim());
                            newRow[theField] = value;
                        }
                        else if (table.Columns[theField].DataType == typeof(DateTime))
                        {
                            // Dates are parsed with the current culture.
                            DateTime time = DateTime.Parse(currentValue.Trim());
                            bool outOfRange = false;
                            // Only when the server type names MS SQL, a date outside the range
                            // checked below, such as a year before 1753, is replaced with NULL
                            // after a message.
                            if (DbSettings.ServerType.Contains("MS SQL"))
                            {
                                if (time < new DateTime(1753, 1, 1) || time > new DateTime(9999, 12, 31))
                                {
                                    ErrorMessage("Date should be between 1/1/1753 and 12/31/9999.", tableName, currentField, currentValue, X, theField);
                                    newRow[theField] = DBNull.Value;
                                    outOfRange = true;
                                }
                            }
                            if (!outOfRange)
                                newRow[theField] = time;
                        }
                        else
                        {
                        // Any other type goes through Convert.ChangeType with the current culture,
                        // for example 12.50 into a decimal column.
                        object value = Convert.ChangeType(currentValue.Trim(), table.Columns[mDict[currentField]].DataType);
                        newRow[theField] = value;
                        }
                    }
                    catch (ArgumentException)
                    {
                        // ArgumentException is passed up untouched; this is how a Cancel in
                        // ErrorMessage, and any ArgumentException raised while storing the value,
                        // leave the method.
                        throw;
                    }
                    catch (Exception)
                    {
                        // Other conversion errors are reported; after OK the column keeps what it
                        // had.
                        ErrorMessage("Value is not in a format recognized by " + table.Columns[theField].DataType + ".", tableName, currentField, currentValue, X, theField);
                    }
                }
            }
            catch (ArgumentException)
            {
                // Same pass-through at the outer level.
                throw;
            }
            catch (Exception ex)
            {
                // Any remaining error is shown; Cancel rethrows the original exception.
                string locationStatement = "Error while updating table '" + tableName + "'" + Environment.NewLine;

                locationStatement += "\t    Error: " + ex.Message + " '" + Environment.NewLine;
                locationStatement += "\t    Claim Counter: " + ClaimCounter + ", with Provider's Claim Number: '" +
                                     _itemClaim.Field(110).StringValue + "'" + Environment.NewLine;
                if (!string.IsNullOrEmpty(currentField))
                    locationStatement += "\t    Field: " + mDict[currentField] + Environment.NewLine;
                if (!string.IsNullOrEmpty(currentValue))
                    locationStatement += "\t    Value: " + currentValue + Environment.NewLine;
                if (X > 0) { locationStatement += "\t    Line Number: " + X.ToString() + Environment.NewLine; }
                if (_log.ErrorMessage(locationStatement, ex.GetType().ToString(), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) ==
                    DialogResult.Cancel)
                    throw;
            }
        }

        // Helper function to display error message
        private void ErrorMessage(string errorText, string tableName, string currentField, string currentValue, int X, string fieldname)
        {
            // Build error message
            string locationStatement = "Error while updating table '" + tableName + "'" + Environment.NewLine;

            // Cancel in this dialog becomes an ArgumentException carrying the same text, which
            // WriteInTableRow lets through to the public method.
            locationStatement += "\t    Error: " + errorText + Environment.NewLine;
            locationStatement += "\t    Claim Counter: " + ClaimCounter + ", with Provider's Claim Number: '" +
                                 _itemClaim.Field(110).StringValue + "'" + Environment.NewLine;
            if (!string.IsNullOrEmpty(currentField))
                locationStatement += "\t    Field: " + fieldname + Environment.NewLine;
            if (!string.IsNullOrEmpty(currentValue))
                locationStatement += "\t    Value: " + currentValue + Environment.NewLine;
            if (X > 0) { locationStatement += "\t    Line Number: " + X.ToString() + Environment.NewLine; }
            // Display message box with error
            if (_log.ErrorMessage(locationStatement, errorText, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) ==
                    DialogResult.Cancel)
                throw new ArgumentException(errorText);
            
        }

        /// <summary>
        /// Fill a detail row in the database with data
        /// </summary>
        /// <param name="newRow">row</param>
        /// <param name="X">Line number</param>
        /// <param name="currentField">name of the field</param>
        /// <param name="currentValue">value of the field</param>
        private void WriteInDetailRow(DataRow newRow, int X, string currentField, string currentValue)
        {
            // Line writes pass X so messages can name the line.
            WriteInTableRow(tableLines, DetailTable, newRow, mDictDetail, currentField, currentValue, X);
        }

        /// <summary>
        /// Writes a header date only when it parses with the English culture. An unparsable value
        /// writes nothing and leaves whatever the row held, while an empty one clears the column.
        /// </summary>
        private void WriteInHeaderRowDate(DataRow newRow, string currentField, string currentValue)
        {
            if (string.IsNullOrEmpty(currentValue))
            {
                WriteInHeaderRow(newRow, currentField, "");
                return;
            }

            DateTime dt;
            if (DateTime.TryParse(currentValue, StringFunc.EngCulture, DateTimeStyles.None, out dt))
                WriteInHeaderRow(newRow, currentField, currentValue);
        }

        /// <summary>
        /// Line variant: parses with the current culture and clears the column when parsing fails.
        /// </summary>
        private void WriteInDetailRowDate(DataRow newRow, int X, string currentField, string currentValue)
        {
            DateTime dt;
            if (DateTime.TryParse(currentValue, out dt))
                WriteInDetailRow(newRow, X, currentField, currentValue);
            else
                WriteInDetailRow(newRow, X, currentField, "");
        }

        #endregion

        #region SQL fields fill

        /// <summary>
        /// File and envelope data: claim number, file and image names, test or production flag,
        /// trading partner, submitter and receiver, and interchange, group and transaction control
        /// values from fields 1 to 4, 11 to 15 and 110.
        /// </summary>
        private void WriteFileData(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "ClaimNo", _itemClaim.Field(110).StringValue);
            WriteInHeaderRow(newRow, "Filename", _itemClaim.Field(11).StringValue);
            WriteInHeaderRow(newRow, "Version", _itemClaim.Value(2, 4).StringValue);

            WriteInHeaderRow(newRow, "ImageFilePath", _itemClaim.Value(13, 1).StringValue);
            WriteInHeaderRow(newRow, "ImageFilename", _itemClaim.Value(13, 2).StringValue);

            WriteInHeaderRow(newRow, "Test_Prod", _itemClaim.Field(12).StringValue);

            WriteInHeaderRow(newRow, "TradingPartnerIDType", _itemClaim.Value(1, 2).StringValue);
            WriteInHeaderRow(newRow, "TradingPartnerID", _itemClaim.Value(1, 1).StringValue);

            // D4/ and MT conversions produce text that WriteInHeaderRowDate then checks as a date
            // or time.
            WriteInHeaderRowDate(newRow, "TransactionDate", _itemClaim.Oconv("D4/", new[] {3, 1}));
            WriteInHeaderRowDate(newRow, "TransactionTime", _itemClaim.Oconv("MT", new[] {3, 2}));
            WriteInHeaderRowDate(newRow, "ReceiveDate", _itemClaim.Oconv("D4/", new[] {4}));

            WriteInHeaderRow(newRow, "SubmitterName", _itemClaim.SubValue(2, 1, 3).StringValue);
            WriteInHeaderRow(newRow, "SubmitterID", _itemClaim.SubValue(2, 1, 9).StringValue);
            WriteInHeaderRow(newRow, "SubmitterContact", _itemClaim.SubValue(2, 2, 3).StringValue);
            // Each contact value follows its qualifier in the same list, so the number sits at pos
            // + 1: TE at position 4 puts the phone number at 5.
            int pos;
            if (_itemClaim.Value(2, 2).Locate("TE", out pos, "AL"))
                WriteInHeaderRow(newRow, "SubmitterTel", _itemClaim.SubValue(2, 2, pos + 1).StringValue);
            if (_itemClaim.Value(2, 2).Locate("EX", out pos, "AL"))
                WriteInHeaderRow(newRow, "SubmitterTelExt", _itemClaim.SubValue(2, 2, pos + 1).StringValue);
            if (_itemClaim.Value(2, 2).Locate("FX", out pos, "AL"))
                WriteInHeaderRow(newRow, "SubmitterFax", _itemClaim.SubValue(2, 2, pos + 1).StringValue);
            if (_itemClaim.Value(2, 2).Locate("EM", out pos, "AL"))
                WriteInHeaderRow(newRow, "SubmitterEmail", _itemClaim.SubValue(2, 2, pos + 1).StringValue);

            WriteInHeaderRow(newRow, "ReceiverName", _itemClaim.SubValue(2, 3, 3).StringValue);
            WriteInHeaderRow(newRow, "ReceiverID", _itemClaim.SubValue(2, 3, 9).StringValue);

            WriteInHeaderRow(newRow, "TransactionType", _itemClaim.Value(15, 6).StringValue);
            WriteInHeaderRow(newRow, "OrigAppTransactionID", _itemClaim.Value(15, 3).StringValue);

            WriteInHeaderRow(newRow, "AuthInfoType", _itemClaim.Value(1, 3).StringValue);
            WriteInHeaderRow(newRow, "AuthInfo", _itemClaim.Value(1, 4).StringValue);
            WriteInHeaderRow(newRow, "SecurityInfoType", _itemClaim.Value(1, 5).StringValue);
            WriteInHeaderRow(newRow, "SecurityInfo", _itemClaim.Value(1, 6).StringValue);
            WriteInHeaderRow(newRow, "InterchangeReceiverIDType", _itemClaim.Value(1, 7).StringValue);
            WriteInHeaderRow(newRow, "InterchangeReceiverID", _itemClaim.Value(1, 8).StringValue);
            WriteInHeaderRow(newRow, "InterchangeDate", _itemClaim.Value(1, 9).StringValue);
            WriteInHeaderRow(newRow, "InterchangeTime", _itemClaim.Value(1, 10).StringValue);
            WriteInHeaderRow(newRow, "InterchangeControlNo", _itemClaim.Value(1, 13).StringValue);
            WriteInHeaderRow(newRow, "AckRequested", _itemClaim.Value(1, 14).StringValue);

            WriteInHeaderRow(newRow, "AppSenderCode", _itemClaim.SubValue(2, 5, 1).StringValue);
            WriteInHeaderRow(newRow, "AppRecieverCode", _itemClaim.SubValue(2, 5, 2).StringValue);
            WriteInHeaderRow(newRow, "GroupCreationDate", _itemClaim.SubValue(2, 5, 3).StringValue);
            WriteInHeaderRow(newRow, "GroupCreationTime", _itemClaim.SubValue(2, 5, 4).StringValue);
            WriteInHeaderRow(newRow, "GroupControlNo", _itemClaim.SubValue(2, 5, 5).StringValue);
            WriteInHeaderRow(newRow, "TransactionSetControlNo", _itemClaim.Value(2, 6).StringValue);
        }

        /// <summary>
        /// Billing provider: tax ID, NPI, name, address, contact data, specialty and up to five
        /// other IDs.
        /// </summary>
        private void WriteBillProv(DataRow newRow)
        {
            // Write 2010AA REF_EI segment
            string taxId, taxIdQual;
            int pos;

            // EI is preferred over SY; with neither, FedTaxID gets the text "No ID given" and an
            // empty qualifier.
            if (_itemClaim.Field(28).Locate("EI", out pos, "AL"))
            {
                taxIdQual = "EI";
                taxId = _itemClaim.Value(29, pos).StringValue;
            }
            else if (_itemClaim.Field(28).Locate("SY", out pos, "AL"))
            {
                taxIdQual = "SY";
                taxId = _itemClaim.Value(29, pos).StringValue;
            }
            else
            {
                taxIdQual = "";
                taxId = "No ID given";
            }

            WriteInHeaderRow(newRow, "FedTaxIDQual", taxIdQual);
            WriteInHeaderRow(newRow, "FedTaxID", taxId);

            // NPI only when the ID type is XX; BillProvID always gets the raw ID.
            if (_itemClaim.Field(22).StringValue == "XX")
                WriteInHeaderRow(newRow, "BillProvNPI", _itemClaim.Field(23).StringValue);
            WriteInHeaderRow(newRow, "BillProvIDType", _itemClaim.Field(22).StringValue);
            WriteInHeaderRow(newRow, "BillProvID", _itemClaim.Field(23).StringValue);

            WriteInHeaderRow(newRow, "BillProvLast", _itemClaim.Field(18).StringValue);
            WriteInHeaderRow(newRow, "BillProvFirst", _itemClaim.Field(19).StringValue);
            WriteInHeaderRow(newRow, "BillProvMiddle", _itemClaim.Field(20).StringValue);
            WriteInHeaderRow(newRow, "BillProvSuffix", _itemClaim.Field(21).StringValue);

            // Write provider address
            WriteInHeaderRow(newRow, "BillProvAddress", _itemClaim.Value(24, 1).StringValue);
            WriteInHeaderRow(newRow, "BillProvAddress2", _itemClaim.Value(24, 2).StringValue);
            WriteInHeaderRow(newRow, "BillProvCity", _itemClaim.Field(25).StringValue);
            WriteInHeaderRow(newRow, "BillProvState", _itemClaim.Field(26).StringValue);
            WriteInHeaderRow(newRow, "BillProvZip", _itemClaim.Value(27, 1).StringValue);
            WriteInHeaderRow(newRow, "BillProvCountry", _itemClaim.Value(27, 2).StringValue);
            WriteInHeaderRow(newRow, "BillProvSubdivision", _itemClaim.Value(27, 3).StringValue);

            // Contact info
            WriteInHeaderRow(newRow, "BillProvContact", _itemClaim.Field(30).StringValue);
            int contactPos;
            // Contact qualifiers in field 31 and their values in field 32 share positions.
            if (_itemClaim.Field(31).Locate("TE", out contactPos, "AL"))
                WriteInHeaderRow(newRow, "BillProvTel", _itemClaim.Value(32, contactPos).StringValue);
            if (_itemClaim.Field(31).Locate("EX", out contactPos, "AL"))
                WriteInHeaderRow(newRow, "BillProvTelExt", _itemClaim.Value(32, contactPos).StringValue);
            if (_itemClaim.Field(31).Locate("FX", out contactPos, "AL"))
                WriteInHeaderRow(newRow, "BillProvFax", _itemClaim.Value(32, contactPos).StringValue);
            if (_itemClaim.Field(31).Locate("EM", out contactPos, "AL"))
                WriteInHeaderRow(newRow, "BillProvEmail", _itemClaim.Value(32, contactPos).StringValue);

            WriteInHeaderRow(newRow, "BillProvSpecialty", _itemClaim.Value(17, 3).StringValue);

            // Write 2010AA REF Segment
            int index = 1;
            // Other IDs are repetitions 1 to 5 of fields 28 and 29, minus the one holding the tax
            // ID. Example: a tax ID at position 2 sends 1, 3, 4 and 5 to BillProvOtherIDQual1 to
            // 4.
            for (int i = 1; i <= 5; i++)
            {
                if (i == pos) continue;

                WriteInHeaderRow(newRow, "BillProvOtherIDQual" + index, _itemClaim.Value(28, i).StringValue);
                WriteInHeaderRow(newRow, "BillProvOtherID" + index, _itemClaim.Value(29, i).StringValue);

                index++;
            }
        }

        private void WritePaytoProv(DataRow newRow)
        {
            if (_itemClaim.Value(34, 1).StringValue != "87") return; // This is not one of the 87 Pay to Provider 2010AB

            // Specialty is written only when the first qualifier of field 17 is PT.
            if (_itemClaim.Value(17, 1).StringValue == "PT")
                WriteInHeaderRow(newRow, "PayToProvSpecialty", _itemClaim.Value(17, 3).StringValue);
            WriteInHeaderRow(newRow, "PayToProvIDType", _itemClaim.Value(39, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvID", _itemClaim.Value(40, 1).StringValue);

            if (!string.IsNullOrEmpty(_itemClaim.Value(40, 1).StringValue))
            {
                // This is the 2010AB Pay To Provider REF_EI Value
                string taxID = "";
                int pos;
                // Tax ID by ID type: XX looks up SY, then EI, in fields 45 and 46; 24 and 34 reuse
                // the ID itself; any other type writes an empty tax ID.
                switch (_itemClaim.Value(39, 1).StringValue)
                {
                    case "XX":
                        if (_itemClaim.Value(45, 1).Locate("SY", out pos, "AL")) taxID = _itemClaim.SubValue(46, 1, pos).StringValue;
                        else if (_itemClaim.Value(45, 1).Locate("EI", out pos, "AL")) taxID = _itemClaim.SubValue(46, 1, pos).StringValue;
                        break;
                    case "24":
                        taxID = _itemClaim.Value(40, 1).StringValue;
                        break;
                    case "34":
                        taxID = _itemClaim.Value(40, 1).StringValue;
                        break;
                }
                WriteInHeaderRow(newRow, "PayToProvTaxID", taxID);
            }


            if (!string.IsNullOrEmpty(_itemClaim.Value(40, 1).StringValue) &&
                _itemClaim.Value(39, 1).StringValue == "XX")
                WriteInHeaderRow(newRow, "PayToProvNPI", _itemClaim.Value(40, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvLast", _itemClaim.Value(35, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvFirst", _itemClaim.Value(36, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvMiddle", _itemClaim.Value(37, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvSuffix", _itemClaim.Value(38, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvAddress", _itemClaim.SubValue(41, 1, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvAddress2", _itemClaim.SubValue(41, 1, 2).StringValue);
            WriteInHeaderRow(newRow, "PayToProvCity", _itemClaim.Value(42, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvState", _itemClaim.Value(43, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToProvZip", _itemClaim.Value(44, 1).StringValue);
        }

        /// <summary>
        /// Pay-to plan, found by entity PE anywhere in field 34. Tax ID and the single other ID are
        /// cleared first, then filled from fields 45 and 46: EI becomes the tax ID and the first
        /// non-EI qualifier the other ID.
        /// </summary>
        private void WritePaytoPayer(DataRow newRow)
        {
            int findPosition;
            if (!_itemClaim.Field(34).Locate("PE", out findPosition, "AL"))
                return;

            WriteInHeaderRow(newRow, "PayToPayerLast", _itemClaim.Value(35, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerFirst", _itemClaim.Value(36, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerMiddle", _itemClaim.Value(37, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerSuffix", _itemClaim.Value(38, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerIDType", _itemClaim.Value(39, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerID", _itemClaim.Value(40, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerAddress", _itemClaim.SubValue(41, findPosition, 1).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerAddress2", _itemClaim.SubValue(41, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerCity", _itemClaim.Value(42, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerState", _itemClaim.Value(43, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerZip", _itemClaim.Value(44, findPosition).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerTaxID", string.Empty);
            int tmpPos;
            if (_itemClaim.Value(45, findPosition).Locate("EI", out tmpPos, "AL"))
                WriteInHeaderRow(newRow, "PayToPayerTaxID", _itemClaim.SubValue(46, findPosition, tmpPos).StringValue);
            WriteInHeaderRow(newRow, "PayToPayerOtherIDQual", string.Empty);
            WriteInHeaderRow(newRow, "PayToPayerOtherID", string.Empty);
            for (int i = 1; i <= _itemClaim.Value(45, findPosition).count; i++)
            {
                if (_itemClaim.SubValue(45, findPosition, i).StringValue == "EI")
                    continue;
                WriteInHeaderRow(newRow, "PayToPayerOtherIDQual", _itemClaim.SubValue(45, findPosition, i).StringValue);
                WriteInHeaderRow(newRow, "PayToPayerOtherID", _itemClaim.SubValue(46, findPosition, i).StringValue);
                break;
            }
        }

        /// <summary>
        /// Professional
        /// </summary>
        /// <param name="newRow"></param>
        private void WriteProvidersProf(DataRow newRow)
        {
            // Professional claims: rendering and supervising providers plus ambulance pick-up and
            // drop-off locations.
            WriteRenderingProvider(newRow);
            WriteSupervisingProvider(newRow);
            WritePickUpLocation(newRow);
            WriteDropOffLocation(newRow);
        }

        /// <summary>
        /// Dental
        /// </summary>
        /// <param name="newRow"></param>
        private void WriteProvidersDental(DataRow newRow)
        {
            // Dental claims: rendering provider, assistant surgeon and supervising provider.
            WriteRenderingProvider(newRow);
            WriteAssistantSurgeon(newRow);
            WriteSupervisingProvider(newRow);
        }

        /// <summary>
        /// Institutional
        /// </summary>
        /// <param name="newRow"></param>
        private void WriteProvidersInstitutionalReporting(DataRow newRow)
        {
            // Institutional and R claims: attending (71), operating (72), other (73 or ZZ) and
            // rendering providers. For each, the tax ID is the ID itself when the ID type is 24 or
            // 34, else an EI or SY reference, and the NPI is the ID only when the type is XX.
            string providerId = "";
            int findPosition, findPositionTaxId;
            // Entity codes are in value 1 of field 220; the found position indexes name parts in
            // field 221, references in 227 and 228, and specialty in 224.
            if (_itemClaim.Value(220, 1).Locate("71", out findPosition, "AL"))
            {
                // Provider 2310A - Attending Provider
                WriteInHeaderRow(newRow, "AttendProvLast", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
                WriteInHeaderRow(newRow, "AttendProvFirst", _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
                WriteInHeaderRow(newRow, "AttendProvMiddle", _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
                WriteInHeaderRow(newRow, "AttendProvSuffix", _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
                WriteInHeaderRow(newRow, "AttendProvIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
                WriteInHeaderRow(newRow, "AttendProvID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);

                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                    _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                    providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                else
                {
                    if (_itemClaim.SubValue(227, 1, findPosition).Locate("EI", out findPositionTaxId, "AL") ||
                        _itemClaim.SubValue(227, 1, findPosition).Locate("SY", out findPositionTaxId, "AL"))
                        providerId = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxId).StringValue;
                }
                WriteInHeaderRow(newRow, "AttendProvTaxID", providerId);
                // Reset so a provider that is not XX writes an empty NPI instead of its tax ID.
                providerId = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                    providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                WriteInHeaderRow(newRow, "AttendProvNPI", providerId);

                WriteInHeaderRow(newRow, "AttendProvOtherIDQual1",
                    _itemClaim.TextValue(227, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "AttendProvOtherID1", _itemClaim.TextValue(228, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "AttendProvSpecialty", _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);
            }

            if (_itemClaim.Value(220, 1).Locate("72", out findPosition, "AL"))
            {
                // Provider 2310A - Operating Provider
                WriteInHeaderRow(newRow, "OperatingProvLast",
                    _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
                WriteInHeaderRow(newRow, "OperatingProvFirst",
                    _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
                WriteInHeaderRow(newRow, "OperatingProvMiddle",
                    _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
                WriteInHeaderRow(newRow, "OperatingProvSuffix",
                    _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
                WriteInHeaderRow(newRow, "OperatingProvIDType",
                    _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
                WriteInHeaderRow(newRow, "OperatingProvID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);
                // Reset because providerId still holds the attending provider's NPI.
                providerId = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                    _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                    providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                else if (_itemClaim.SubValue(227, 1, findPosition).Locate("EI", out findPositionTaxId, "AL") ||
                         _itemClaim.SubValue(227, 1, findPosition).Locate("SY", out findPositionTaxId, "AL"))
                    providerId = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxId).StringValue;
                WriteInHeaderRow(newRow, "OperatingProvTaxID", providerId);

                providerId = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                    providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                WriteInHeaderRow(newRow, "OperatingProvNPI", providerId);

                WriteInHeaderRow(newRow, "OperatingProvOtherIDQual1",
                    _itemClaim.TextValue(227, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "OperatingProvOtherID1",
                    _itemClaim.TextValue(228, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "OperatingProvSpecialty",
                    _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);
            }

            // 73 is tried first; ZZ is used only when 73 is absent.
            if (_itemClaim.Value(220, 1).Locate("73", out findPosition, "AL") ||
                _itemClaim.Value(220, 1).Locate("ZZ", out findPosition, "AL"))
            {
                // Provider 2310A - Other Operating Provider
                WriteInHeaderRow(newRow, "OtherProvLast", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
                WriteInHeaderRow(newRow, "OtherProvFirst", _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
                WriteInHeaderRow(newRow, "OtherProvMiddle", _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
                WriteInHeaderRow(newRow, "OtherProvSuffix", _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
                WriteInHeaderRow(newRow, "OtherProvIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
                WriteInHeaderRow(newRow, "OtherProvID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);
                providerId = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                    _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                    providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                else if (_itemClaim.SubValue(227, 1, findPosition).Locate("EI", out findPositionTaxId, "AL") ||
                         _itemClaim.SubValue(227, 1, findPosition).Locate("SY", out findPositionTaxId, "AL"))
                    providerId = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxId).StringValue;
                WriteInHeaderRow(newRow, "OtherProvTaxID", providerId);

                providerId = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                    providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                WriteInHeaderRow(newRow, "OtherProvNPI", providerId);

                WriteInHeaderRow(newRow, "OtherProvOtherIDQual1",
                    _itemClaim.TextValue(227, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "OtherProvOtherID1", _itemClaim.TextValue(228, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "OtherProvSpecialty",
                    _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);
            }


            // Rendering provider, shared with professional and dental claims.
            WriteRenderingProvider(newRow);
        }

        /// <summary>
        /// Rendering provider, entity 82, with three other ID pairs; nothing is written when the
        /// entity is absent.
        /// </summary>
        private void WriteRenderingProvider(DataRow newRow)
        {
            int findPosition;
            if (!_itemClaim.Value(220, 1).Locate("82", out findPosition, "AL"))
                return;

            WriteInHeaderRow(newRow, "RendProvLast", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "RendProvFirst", _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
            WriteInHeaderRow(newRow, "RendProvMiddle", _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
            WriteInHeaderRow(newRow, "RendProvSuffix", _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
            WriteInHeaderRow(newRow, "RendProvIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
            WriteInHeaderRow(newRow, "RendProvID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);
            var providerId = "";
            if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
            else
            {
                int findPositionTaxId;
                if (_itemClaim.SubValue(227, 1, findPosition).Locate("EI", out findPositionTaxId, "AL") ||
                    _itemClaim.SubValue(227, 1, findPosition).Locate("SY", out findPositionTaxId, "AL"))
                    providerId = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxId).StringValue;
            }
            WriteInHeaderRow(newRow, "RendProvTaxID", providerId);
            providerId = "";
            if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
            WriteInHeaderRow(newRow, "RendProvNPI", providerId);
            WriteInHeaderRow(newRow, "RendProvSpecialty", _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);

            for (int i = 1; i <= 3; i++)
            {
                WriteInHeaderRow(newRow, "RendProvOtherIDQual" + i,
                    _itemClaim.TextValue(227, 1, findPosition, i).StringValue);
                WriteInHeaderRow(newRow, "RendProvOtherID" + i, _itemClaim.TextValue(228, 1, findPosition, i).StringValue);
            }
        }

        /// <summary>
        /// Supervising provider, entity DQ, with four other ID pairs.
        /// </summary>
        private void WriteSupervisingProvider(DataRow newRow)
        {
            int findPosition;
            if (!_itemClaim.Value(220, 1).Locate("DQ", out findPosition, "AL"))
                return;

            WriteInHeaderRow(newRow, "SupervProvLast", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "SupervProvFirst", _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
            WriteInHeaderRow(newRow, "SupervProvMiddle", _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
            WriteInHeaderRow(newRow, "SupervProvSuffix", _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
            WriteInHeaderRow(newRow, "SupervProvIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
            WriteInHeaderRow(newRow, "SupervProvID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);
            var providerId = "";
            if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
            else
            {
                int findPositionTaxId;
                if (_itemClaim.SubValue(227, 1, findPosition).Locate("EI", out findPositionTaxId, "AL") ||
                    _itemClaim.SubValue(227, 1, findPosition).Locate("SY", out findPositionTaxId, "AL"))
                    providerId = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxId).StringValue;
            }
            WriteInHeaderRow(newRow, "SupervProvTaxID", providerId);

            providerId = "";
            if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
            WriteInHeaderRow(newRow, "SupervProvNPI", providerId);

            for (int i = 1; i <= 4; i++)
            {
                WriteInHeaderRow(newRow, "SupervProvOtherIDQual" + i,
                    _itemClaim.TextValue(227, 1, findPosition, i).StringValue);
                WriteInHeaderRow(newRow, "SupervProvOtherID" + i,
                    _itemClaim.TextValue(228, 1, findPosition, i).StringValue);
            }
        }

        /// <summary>
        /// Assistant surgeon, entity DD, with a single other ID pair.
        /// </summary>
        private void WriteAssistantSurgeon(DataRow newRow)
        {
            int findPosition;
            if (!_itemClaim.Value(220, 1).Locate("DD", out findPosition, "AL"))
                return;

            WriteInHeaderRow(newRow, "AssistSurgLast", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "AssistSurgFirst", _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
            WriteInHeaderRow(newRow, "AssistSurgMiddle", _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
            WriteInHeaderRow(newRow, "AssistSurgSuffix", _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
            WriteInHeaderRow(newRow, "AssistSurgIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
            WriteInHeaderRow(newRow, "AssistSurgID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);

            var providerId = "";
            if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
            else
            {
                int findPositionTaxId;
                if (_itemClaim.SubValue(227, 1, findPosition).Locate("EI", out findPositionTaxId, "AL") ||
                    _itemClaim.SubValue(227, 1, findPosition).Locate("SY", out findPositionTaxId, "AL"))
                    providerId = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxId).StringValue;
            }
            WriteInHeaderRow(newRow, "AssistSurgTaxID", providerId);

            providerId = "";
            if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                providerId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
            WriteInHeaderRow(newRow, "AssistSurgNPI", providerId);
            WriteInHeaderRow(newRow, "AssistSurgSpecialty", _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);
            WriteInHeaderRow(newRow, "AssistSurgOtherIDQual1",
                _itemClaim.TextValue(227, 1, findPosition, 1).StringValue);
            WriteInHeaderRow(newRow, "AssistSurgOtherID1", _itemClaim.TextValue(228, 1, findPosition, 1).StringValue);
        }

        /// <summary>
        /// Ambulance pick-up location, entity PW: address only.
        /// </summary>
        private void WritePickUpLocation(DataRow newRow)
        {
            int findPosition;
            if (!_itemClaim.Value(220, 1).Locate("PW", out findPosition, "AL"))
                return;

            WriteInHeaderRow(newRow, "PickUpAddress", _itemClaim.TextValue(222, 1, findPosition, 1).StringValue);
            WriteInHeaderRow(newRow, "PickUpAddress2", _itemClaim.TextValue(222, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "PickUpCity", _itemClaim.TextValue(223, 1, findPosition, 1).StringValue);
            WriteInHeaderRow(newRow, "PickUpState", _itemClaim.TextValue(223, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "PickUpZip", _itemClaim.TextValue(223, 1, findPosition, 3).StringValue);
        }

        /// <summary>
        /// Drop-off location, entity 45: name from text position 2 plus address.
        /// </summary>
        private void WriteDropOffLocation(DataRow newRow)
        {
            int findPosition;
            if (!_itemClaim.Value(220, 1).Locate("45", out findPosition, "AL"))
                return;

            WriteInHeaderRow(newRow, "DropOffName", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "DropOffAddress", _itemClaim.TextValue(222, 1, findPosition, 1).StringValue);
            WriteInHeaderRow(newRow, "DropOffAddress2", _itemClaim.TextValue(222, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "DropOffCity", _itemClaim.TextValue(223, 1, findPosition, 1).StringValue);
            WriteInHeaderRow(newRow, "DropOffState", _itemClaim.TextValue(223, 1, findPosition, 2).StringValue);
            WriteInHeaderRow(newRow, "DropOffZip", _itemClaim.TextValue(223, 1, findPosition, 3).StringValue);
        }

        /// <summary>
        /// Writes the provider set for the claim type; an unknown type writes none of them, but the
        /// facility (except for R) and the referring providers are still written.
        /// </summary>
        private void WriteProviders(DataRow newRow)
        {
            switch (ClaimType)
            {
                case "D":
                    WriteProvidersDental(newRow);
                    break;
                case "P":
                    WriteProvidersProf(newRow);
                    break;
                case "I":
                case "R":
                    WriteProvidersInstitutionalReporting(newRow);
                    break;
            }

            if (ClaimType != "R")
            {
                WriteFacility(newRow);
            }

            WriteRefProv(newRow);
        }

        /// <summary>
        /// Service facility: the first of 77, FA, LI and TL in that checking order. Its tax ID uses
        /// the TJ reference instead of EI or SY.
        /// </summary>
        private void WriteFacility(DataRow newRow)
        {
            int findPosition;
            if (_itemClaim.Value(220, 1).Locate("77", out findPosition, "AL")
                || _itemClaim.Value(220, 1).Locate("FA", out findPosition, "AL")
                || _itemClaim.Value(220, 1).Locate("LI", out findPosition, "AL")
                || _itemClaim.Value(220, 1).Locate("TL", out findPosition, "AL"))
            {
                WriteInHeaderRow(newRow, "FacilityType", _itemClaim.SubValue(220, 1, findPosition).StringValue);
                WriteInHeaderRow(newRow, "FacilityIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
                WriteInHeaderRow(newRow, "FacilityID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);
                string facilityId = "";
                int findPositionTaxID;
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                    _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                    facilityId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                else if (_itemClaim.SubValue(227, 1, findPosition).Locate("TJ", out findPositionTaxID, "AL"))
                    facilityId = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxID).StringValue;
                WriteInHeaderRow(newRow, "FacilityTaxID", facilityId);
                facilityId = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                    facilityId = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                WriteInHeaderRow(newRow, "FacilityNPI", facilityId);

                for (int i = 1; i <= 3; i++)
                {
                    WriteInHeaderRow(newRow, "FacilityOtherIDQual" + i,
                        _itemClaim.TextValue(227, 1, findPosition, i).StringValue);
                    WriteInHeaderRow(newRow, "FacilityOtherID" + i,
                        _itemClaim.TextValue(228, 1, findPosition, i).StringValue);
                }

                // Name parts joined with spaces and trimmed: A, '', C, '' gives "A  C", and A, '',
                // '', '' gives "A".
                string s2310E = (_itemClaim.TextValue(221, 1, findPosition, 2).StringValue + " " +
                                 _itemClaim.TextValue(221, 1, findPosition, 3).StringValue + " " +
                                 _itemClaim.TextValue(221, 1, findPosition, 4).StringValue + " " +
                                 _itemClaim.TextValue(221, 1, findPosition, 6).StringValue).Trim();
                WriteInHeaderRow(newRow, "FacilityName", s2310E);
                WriteInHeaderRow(newRow, "FacilityAddress", _itemClaim.TextValue(222, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "FacilityAddress2", _itemClaim.TextValue(222, 1, findPosition, 2).StringValue);
                WriteInHeaderRow(newRow, "FacilityCity", _itemClaim.TextValue(223, 1, findPosition, 1).StringValue);
                WriteInHeaderRow(newRow, "FacilityState", _itemClaim.TextValue(223, 1, findPosition, 2).StringValue);
                WriteInHeaderRow(newRow, "FacilityZip", _itemClaim.TextValue(223, 1, findPosition, 3).StringValue);
                WriteInHeaderRow(newRow, "FacilitySpecialty",
                    _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);

                // Contact data are written only when a contact name or a communication qualifier
                // exists.
                if (!string.IsNullOrEmpty(_itemClaim.SubValue(229, 1, findPosition).StringValue) || !string.IsNullOrEmpty(_itemClaim.SubValue(225, 1, findPosition).StringValue))
                {
                    WriteInHeaderRow(newRow, "FacilityContact",
                        _itemClaim.SubValue(229, 1, findPosition).StringValue);
                    int posit;
                    if (_itemClaim.SubValue(225, 1, findPosition).Locate("TE", out posit, "AL"))
                        WriteInHeaderRow(newRow, "FacilityTel",
                            _itemClaim.TextValue(226, 1, findPosition, posit).StringValue);
                    if (_itemClaim.SubValue(225, 1, findPosition).Locate("EX", out posit, "AL"))
                        WriteInHeaderRow(newRow, "FacilityTelExt",
                            _itemClaim.TextValue(226, 1, findPosition, posit).StringValue);
                }
            }
        }


        /// <summary>
        /// Referring provider (DN) with tax ID and NPI, and primary care provider (P3) with name,
        /// ID, specialty and other IDs only.
        /// </summary>
        private void WriteRefProv(DataRow newRow)
        {
            int findPosition;
            if (_itemClaim.Value(220, 1).Locate("DN", out findPosition, "AL"))
            {
                WriteInHeaderRow(newRow, "RefProvLast", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
                WriteInHeaderRow(newRow, "RefProvFirst", _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
                WriteInHeaderRow(newRow, "RefProvMiddle", _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
                WriteInHeaderRow(newRow, "RefProvSuffix", _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
                WriteInHeaderRow(newRow, "RefProvIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
                WriteInHeaderRow(newRow, "RefProvID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);
                var providerID = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "24" ||
                    _itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "34")
                    providerID = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                else
                {
                    int findPositionTaxID;
                    if (_itemClaim.SubValue(227, 1, findPosition).Locate("EI", out findPositionTaxID, "AL") ||
                        _itemClaim.SubValue(227, 1, findPosition).Locate("SY", out findPositionTaxID, "AL"))
                        providerID = _itemClaim.TextValue(228, 1, findPosition, findPositionTaxID).StringValue;
                }
                WriteInHeaderRow(newRow, "RefProvTaxID", providerID);
                providerID = "";
                if (_itemClaim.TextValue(221, 1, findPosition, 7).StringValue == "XX")
                    providerID = _itemClaim.TextValue(221, 1, findPosition, 8).StringValue;
                WriteInHeaderRow(newRow, "RefProvNPI", providerID);

                for (int i = 1; i <= 3; i++)
                {
                    WriteInHeaderRow(newRow, "RefProvOtherIDQual" + i,
                        _itemClaim.TextValue(227, 1, findPosition, i).StringValue);
                    WriteInHeaderRow(newRow, "RefProvOtherID" + i,
                        _itemClaim.TextValue(228, 1, findPosition, i).StringValue);
                }

                WriteInHeaderRow(newRow, "RefProvSpecialty", _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);
            }

            if (_itemClaim.Value(220, 1).Locate("P3", out findPosition, "AL"))
            {
                WriteInHeaderRow(newRow, "PCProvLast", _itemClaim.TextValue(221, 1, findPosition, 2).StringValue);
                WriteInHeaderRow(newRow, "PCProvFirst", _itemClaim.TextValue(221, 1, findPosition, 3).StringValue);
                WriteInHeaderRow(newRow, "PCProvMiddle", _itemClaim.TextValue(221, 1, findPosition, 4).StringValue);
                WriteInHeaderRow(newRow, "PCProvSuffix", _itemClaim.TextValue(221, 1, findPosition, 6).StringValue);
                WriteInHeaderRow(newRow, "PCProvIDType", _itemClaim.TextValue(221, 1, findPosition, 7).StringValue);
                WriteInHeaderRow(newRow, "PCProvID", _itemClaim.TextValue(221, 1, findPosition, 8).StringValue);
                WriteInHeaderRow(newRow, "PCProvSpecialty", _itemClaim.TextValue(224, 1, findPosition, 3).StringValue);

                for (int i = 1; i <= 3; i++)
                {
                    WriteInHeaderRow(newRow, "PCProvOtherIDQual" + i,
                        _itemClaim.TextValue(227, 1, findPosition, i).StringValue);
                    WriteInHeaderRow(newRow, "PCProvOtherID" + i,
                        _itemClaim.TextValue(228, 1, findPosition, i).StringValue);
                }
            }
        }

        /// <summary>
        /// Subscriber from value 1 of the insured fields; values 2 and 3 belong to the other
        /// insureds written by WriteCOB.
        /// </summary>
        private void WriteSubscriber(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "SubscriberLast", _itemClaim.Value(60, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberFirst", _itemClaim.Value(61, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberMiddle", _itemClaim.Value(62, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberSuffix", _itemClaim.Value(63, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberIDType", _itemClaim.Value(64, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberID", _itemClaim.Value(65, 1).StringValue);

            // Subscriber address
            WriteInHeaderRow(newRow, "SubscriberAddress", _itemClaim.SubValue(66, 1, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberAddress2", _itemClaim.SubValue(66, 1, 2).StringValue);
            WriteInHeaderRow(newRow, "SubscriberCity", _itemClaim.Value(67, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberState", _itemClaim.Value(68, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberZip", _itemClaim.SubValue(69, 1, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberCountry", _itemClaim.SubValue(69, 1, 2).StringValue);
            WriteInHeaderRow(newRow, "SubscriberSubdivision", _itemClaim.SubValue(69, 1, 3).StringValue);
            WriteInHeaderRow(newRow, "SubscriberLocation", _itemClaim.SubValue(69, 1, 4).StringValue);

            // The D4/ text is stored through WriteInHeaderRow, so a date column receives it via
            // DateTime.Parse in WriteInTableRow.
            WriteInHeaderRow(newRow, "SubscriberDOB", _itemClaim.Oconv("D4/", new[] {70, 1}));
            WriteInHeaderRow(newRow, "SubscriberSex", _itemClaim.Value(71, 1).StringValue);
            // Text marks become ':' and subvalue marks '^'.
            WriteInHeaderRow(newRow, "SubscriberEthnicity",
                _itemClaim.Value(78, 1).StringValue.Replace(Unidata.TM, ":").Replace(Unidata.SVM, "^"));
            WriteInHeaderRow(newRow, "SubscriberMaritalStatus", _itemClaim.Value(106, 1).StringValue);
            WriteInHeaderRow(newRow, "SubscriberCollectionMethod", _itemClaim.Value(106, 2).StringValue);

            int pos;
            // SSN and agency claim number are cleared when missing; member and personal IDs below
            // are written only when present.
            if (_itemClaim.Value(72, 1).Locate("SY", out pos, "AL"))
            {
                WriteInHeaderRow(newRow, "SubscriberSSN", _itemClaim.SubValue(73, 1, pos).StringValue);
            }
            else
                WriteInHeaderRow(newRow, "SubscriberSSN", "");

            if (_itemClaim.Value(72, 1).Locate("Y4", out pos, "AL"))
                WriteInHeaderRow(newRow, "SubscriberAgencyClaimNo", _itemClaim.SubValue(73, 1, pos).StringValue);
            else
                WriteInHeaderRow(newRow, "SubscriberAgencyClaimNo", "");

            if (_itemClaim.Value(72, 1).Locate("1W", out pos, "AL"))
                WriteInHeaderRow(newRow, "SubscriberMemberID", _itemClaim.SubValue(73, 1, pos).StringValue);
            if (_itemClaim.Value(72, 1).Locate("ABB", out pos, "AL"))
                WriteInHeaderRow(newRow, "SubscriberPersonalID", _itemClaim.SubValue(73, 1, pos).StringValue);

            // Subscriber Contact Information
            if (_itemClaim.Field(59).count > 0)
            {
                WriteInHeaderRow(newRow, "SubscriberContact", _itemClaim.Value(59, 1).StringValue);
                if (_itemClaim.Field(59).Locate("TE", out pos, "AL"))
                    WriteInHeaderRow(newRow, "SubscriberTel", _itemClaim.Value(59, pos + 1).StringValue);
                if (_itemClaim.Field(59).Locate("EX", out pos, "AL"))
                    WriteInHeaderRow(newRow, "SubscriberTelExt", _itemClaim.Value(59, pos + 1).StringValue);
                if (_itemClaim.Field(59).Locate("EM", out pos, "AL"))
                    WriteInHeaderRow(newRow, "SubscriberEmail", _itemClaim.Value(59, pos + 1).StringValue);
            }

            WriteInHeaderRow(newRow, "InsuranceType", _itemClaim.Value(137, 1).StringValue);
            WriteInHeaderRow(newRow, "GroupNo", _itemClaim.Value(51, 1).StringValue);
            WriteInHeaderRow(newRow, "GroupName", _itemClaim.Value(52, 1).StringValue);
            WriteInHeaderRow(newRow, "FilingIndicator", _itemClaim.Value(53, 1).StringValue);
            WriteInHeaderRow(newRow, "COBIndicator", _itemClaim.Value(49, 1).StringValue);
            WriteInHeaderRow(newRow, "DataReceiverName", _itemClaim.Value(74, 2).StringValue);
        }

        /// <summary>
        /// Responsible party from fields 266 to 272; not called for type R.
        /// </summary>
        private void WriteResponsible(DataRow newRow)
        {
            // Patient is Responsible
            WriteInHeaderRow(newRow, "ResponsibleLast", _itemClaim.Field(266).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleFirst", _itemClaim.Value(267, 1).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleMiddle", _itemClaim.Value(267, 2).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleSuffix", _itemClaim.Value(267, 3).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleAddress", _itemClaim.Value(269, 1).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleAddress2", _itemClaim.Value(269, 2).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleCity", _itemClaim.Field(270).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleState", _itemClaim.Field(271).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleZip", _itemClaim.Field(272).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleIDType", _itemClaim.Field(267).StringValue);
            WriteInHeaderRow(newRow, "ResponsibleID", _itemClaim.Field(268).StringValue);
        }

        /// <summary>
        /// Patient name, address, IDs, contact data, references, demographics, relationship and
        /// amount paid.
        /// </summary>
        private void WritePatient(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "PatientLast", _itemClaim.Value(90, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientFirst", _itemClaim.Value(91, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientMiddle", _itemClaim.Value(92, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientSuffix", _itemClaim.Value(93, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientAddress", _itemClaim.SubValue(96, 1, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientAddress2", _itemClaim.SubValue(96, 1, 2).StringValue);
            WriteInHeaderRow(newRow, "PatientCity", _itemClaim.Value(97, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientState", _itemClaim.Value(98, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientZip", _itemClaim.SubValue(99, 1, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientCountry", _itemClaim.SubValue(99, 1, 2).StringValue);
            WriteInHeaderRow(newRow, "PatientSubdivision", _itemClaim.SubValue(99, 1, 3).StringValue);
            WriteInHeaderRow(newRow, "PatientLocation", _itemClaim.SubValue(99, 1, 4).StringValue);
            WriteInHeaderRow(newRow, "PatientIDType", _itemClaim.Value(94, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientID", _itemClaim.Value(95, 1).StringValue);
            // Used for the F5 lookup at the end.
            int pos;
            if (_itemClaim.Field(104).count > 0)
            {
                WriteInHeaderRow(newRow, "PatientContact", _itemClaim.Value(104, 1).StringValue);
                int posit;
                if (_itemClaim.Field(104).Locate("TE", out posit, "AL"))
                    WriteInHeaderRow(newRow, "PatientTel", _itemClaim.Value(104, posit + 1).StringValue);
                if (_itemClaim.Field(104).Locate("EX", out posit, "AL"))
                    WriteInHeaderRow(newRow, "PatientTelExt", _itemClaim.Value(104, posit + 1).StringValue);
                if (_itemClaim.Field(104).Locate("EM", out posit, "AL"))
                    WriteInHeaderRow(newRow, "PatientEmail", _itemClaim.Value(104, posit + 1).StringValue);
            }

            // Each qualifier in value 1 of field 100 maps to one column; missing ones are cleared.
            WritePatientREF(newRow, "SY", "PatientSSN");
            WritePatientREF(newRow, "1W", "PatientMemberID");
            WritePatientREF(newRow, "ABB", "PatientPersonalID");
            WritePatientREF(newRow, "IG", "PatientInsurancePolicy");
            WritePatientREF(newRow, "Y4", "PatientAgencyClaimNo");

            WriteInHeaderRow(newRow, "PatientDOB", _itemClaim.Oconv("D4/", new[] {102, 1}));
            WriteInHeaderRow(newRow, "PatientSex", _itemClaim.Value(103, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientEthnicity",
                _itemClaim.Value(105, 1).StringValue.Replace(Unidata.TM, ":").Replace(Unidata.SVM, "^"));
            WriteInHeaderRow(newRow, "PatientMaritalStatus", _itemClaim.Value(107, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientCollectionMethod", _itemClaim.Value(107, 2).StringValue);

            WriteInHeaderRow(newRow, "PatientRelationship", _itemClaim.Value(54, 1).StringValue);
            WriteInHeaderRow(newRow, "PatientBirthweight", _itemClaim.SubValue(55, 1, 1).StringValue);
            WriteInHeaderRow(newRow, "PregnancyIndicator", _itemClaim.Value(56, 1).StringValue);
            // The death date is always formatted as D8.
            WriteInHeaderRow(newRow, "PatientDeathDate",
                HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(57, 1).StringValue, "D8"));

            // Amount paid by the patient, qualifier F5 in field 132.
            if (_itemClaim.Field(132).Locate("F5", out pos, "AL"))
                WriteInHeaderRow(newRow, "PatientPaid", _itemClaim.Oconv("MR2", new[] {133, pos}));
            else
                WriteInHeaderRow(newRow, "PatientPaid", "");
        }

        /// <summary>
        /// Reference in value 1 of fields 100 and 101, cleared when the qualifier is absent.
        /// </summary>
        private void WritePatientREF(DataRow row, string qual, string columnName)
        {
            int findPosition;
            if (_itemClaim.Value(100, 1).Locate(qual, out findPosition, "AL"))
                WriteInHeaderRow(row, columnName, _itemClaim.SubValue(101, 1, findPosition).StringValue);
            else
                WriteInHeaderRow(row, columnName, "");
        }

        /// <summary>
        /// Other payer data: repetition 2 fills the OtherInsured and OtherPayer columns, repetition
        /// 3 the OtherInsured2 and OtherPayer2 columns, and repetition 1 the primary payer.
        /// </summary>
        private void WriteCOB(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "OtherInsuredLast", _itemClaim.Value(60, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredFirst", _itemClaim.Value(61, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredMiddle", _itemClaim.Value(62, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredSuffix", _itemClaim.Value(63, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredIDQual", _itemClaim.Value(64, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredID", _itemClaim.Value(65, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredAddress", _itemClaim.SubValue(66, 2, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredAddress2", _itemClaim.SubValue(66, 2, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredCity", _itemClaim.Value(67, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredState", _itemClaim.Value(68, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredZip", _itemClaim.SubValue(69, 2, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredCountry", _itemClaim.SubValue(69, 2, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredSubdivision", _itemClaim.SubValue(69, 2, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredPolicy", _itemClaim.Value(51, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredDOB", _itemClaim.Oconv("D4/", new[] {70, 2}));
            WriteInHeaderRow(newRow, "OtherInsuredSex", _itemClaim.Value(71, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsuredRelationship", _itemClaim.Value(54, 2).StringValue);
            // Three other ID pairs from subvalues of fields 72 and 73.
            for (int i = 1; i <= 3; i++)
            {
                WriteInHeaderRow(newRow, "OtherInsuredOtherIDQual" + i, _itemClaim.SubValue(72, 2, i).StringValue);
                WriteInHeaderRow(newRow, "OtherInsuredOtherID" + i, _itemClaim.SubValue(73, 2, i).StringValue);
            }

            int pos, j;
            WriteInHeaderRow(newRow, "OtherPayerBenefitAssign", _itemClaim.Value(115, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerInfoRelease", _itemClaim.Value(116, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerSignatureSource", _itemClaim.Value(117, 2).StringValue);
            if (_itemClaim.Value(87, 2).Locate("G1", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayerPriorAuth", _itemClaim.SubValue(88, 2, pos).StringValue);
            else
                WriteInHeaderRow(newRow, "OtherPayerPriorAuth", "");

            if (_itemClaim.Value(87, 2).Locate("F8", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayerDocControlNo", _itemClaim.SubValue(88, 2, pos).StringValue);
            else
                WriteInHeaderRow(newRow, "OtherPayerDocControlNo", "");

            // Cleared first so unused slots end up empty.
            for (int i = 1; i <= 3; i++)
            {
                WriteInHeaderRow(newRow, "OtherPayerOtherIDQual" + i, string.Empty);
                WriteInHeaderRow(newRow, "OtherPayerOtherID" + i, string.Empty);
            }

            // Slots 1 to 3 take, in order, references other than G1 and F8. "G1 F8".Contains is a
            // substring test, so an empty qualifier is skipped as well.
            j = 1;
            for (int i = 1; i <= _itemClaim.Value(87, 2).count; i++)
            {
                if (j > 3) break;
                string qual = _itemClaim.SubValue(87, 2, i).StringValue;
                if ("G1 F8".Contains(qual)) continue;
                WriteInHeaderRow(newRow, "OtherPayerOtherIDQual" + j, qual);
                WriteInHeaderRow(newRow, "OtherPayerOtherID" + j, _itemClaim.SubValue(88, 2, i).StringValue);
                j++;
            }

            WriteInHeaderRow(newRow, "OtherPatientLast", _itemClaim.Value(90, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientFirst", _itemClaim.Value(91, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientMiddle", _itemClaim.Value(92, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientSuffix", _itemClaim.Value(93, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientIDQual", _itemClaim.Value(94, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientID", _itemClaim.Value(95, 2).StringValue);

            WriteInHeaderRow(newRow, "OtherPatientAddress", _itemClaim.SubValue(356, 2, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientAddress2", _itemClaim.SubValue(356, 2, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientCity", _itemClaim.SubValue(357, 2, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientState", _itemClaim.SubValue(357, 2, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientZip", _itemClaim.SubValue(357, 2, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientCountry", _itemClaim.SubValue(357, 2, 4).StringValue);
            WriteInHeaderRow(newRow, "OtherPatientSubdivision", _itemClaim.SubValue(357, 2, 5).StringValue);

            if (_itemClaim.Value(100, 2).Locate("SY", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPatientSSN", _itemClaim.SubValue(101, 2, pos).StringValue);
            else
                WriteInHeaderRow(newRow, "OtherPatientSSN", "");

            WriteInHeaderRow(newRow, "OtherInsured2Last", _itemClaim.Value(60, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2First", _itemClaim.Value(61, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Middle", _itemClaim.Value(62, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Suffix", _itemClaim.Value(63, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2IDQual", _itemClaim.Value(64, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2ID", _itemClaim.Value(65, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Address", _itemClaim.SubValue(66, 3, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Address2", _itemClaim.SubValue(66, 3, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2City", _itemClaim.Value(67, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2State", _itemClaim.Value(68, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Zip", _itemClaim.SubValue(69, 3, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Country", _itemClaim.SubValue(69, 3, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Subdivision", _itemClaim.SubValue(69, 3, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Policy", _itemClaim.Value(51, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2DOB", _itemClaim.Oconv("D4/", new[] {70, 3}));
            WriteInHeaderRow(newRow, "OtherInsured2Sex", _itemClaim.Value(71, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherInsured2Relationship", _itemClaim.Value(54, 3).StringValue);
            for (int i = 1; i <= 3; i++)
            {
                WriteInHeaderRow(newRow, "OtherInsured2OtherIDQual" + i, _itemClaim.SubValue(72, 3, i).StringValue);
                WriteInHeaderRow(newRow, "OtherInsured2OtherID" + i, _itemClaim.SubValue(73, 3, i).StringValue);
            }

            WriteInHeaderRow(newRow, "OtherPayer2BenefitAssign", _itemClaim.Value(115, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2InfoRelease", _itemClaim.Value(116, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2SignatureSource", _itemClaim.Value(117, 3).StringValue);
            if (_itemClaim.Value(87, 3).Locate("G1", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayer2PriorAuth", _itemClaim.SubValue(88, 3, pos).StringValue);
            else
                WriteInHeaderRow(newRow, "OtherPayer2PriorAuth", "");
            if (_itemClaim.Value(87, 3).Locate("F8", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayer2DocControlNo", _itemClaim.SubValue(88, 3, pos).StringValue);
            else
                WriteInHeaderRow(newRow, "OtherPayer2DocControlNo", "");

            // Same selection for repetition 3, counted from 0 and with unused slots cleared
            // afterwards: one extra ID fills slot 1, then slots 2 and 3 are cleared.
            j = 0;
            for (int i = 1; i <= _itemClaim.Value(87, 3).count; i++)
            {
                if (j >= 3) break;
                string qual = _itemClaim.SubValue(87, 3, i).StringValue;
                if ("G1 F8".Contains(qual)) continue;
                WriteInHeaderRow(newRow, "OtherPayer2OtherIDQual" + (j + 1), qual);
                WriteInHeaderRow(newRow, "OtherPayer2OtherID" + (j + 1), _itemClaim.SubValue(88, 3, i).StringValue);
                j++;
            }

            if (j < 3)
            {
                for (int i = j + 1; i <= 3; i++)
                {
                    WriteInHeaderRow(newRow, "OtherPayer2OtherIDQual" + i, "");
                    WriteInHeaderRow(newRow, "OtherPayer2OtherID" + i, "");
                }
            }

            // Primary payer from repetition 1.
            WriteInHeaderRow(newRow, "PayerResponsibility", _itemClaim.Value(50, 1).StringValue);
            WriteInHeaderRow(newRow, "PayerName", _itemClaim.Value(80, 1).StringValue);
            WriteInHeaderRow(newRow, "PayerIDType", _itemClaim.Value(81, 1).StringValue);
            WriteInHeaderRow(newRow, "PayerID", _itemClaim.Value(82, 1).StringValue);
            WriteInHeaderRow(newRow, "PayerAddress", _itemClaim.SubValue(83, 1, 1).StringValue);
            WriteInHeaderRow(newRow, "PayerAddress2", _itemClaim.SubValue(83, 1, 2).StringValue);
            WriteInHeaderRow(newRow, "PayerCity", _itemClaim.Value(84, 1).StringValue);
            WriteInHeaderRow(newRow, "PayerState", _itemClaim.Value(85, 1).StringValue);
            WriteInHeaderRow(newRow, "PayerZip", _itemClaim.Value(86, 1).StringValue);
            for (int i = 1; i <= 3; i++)
            {
                WriteInHeaderRow(newRow, "PayerOtherIDQual" + i, _itemClaim.SubValue(87, 1, i).StringValue);
                WriteInHeaderRow(newRow, "PayerOtherID" + i, _itemClaim.SubValue(88, 1, i).StringValue);
            }

            WriteInHeaderRow(newRow, "OtherPayerResponsibility", _itemClaim.Value(50, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerName", _itemClaim.Value(80, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerIDQual", _itemClaim.Value(81, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerID", _itemClaim.Value(82, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerAddress1", _itemClaim.SubValue(83, 2, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerAddress2", _itemClaim.SubValue(83, 2, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerCity", _itemClaim.Value(84, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerState", _itemClaim.Value(85, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerZip", _itemClaim.Value(86, 2).StringValue);
            // ...AmtPaid
            var paid = "";
            // Paid amount: qualifier D, or for institutional claims C4 when D is absent; empty
            // otherwise.
            if (_itemClaim.Value(284, 2).Locate("D", out pos, "AL"))
            {
                paid = _itemClaim.Oconv("MR2", new[] { 285, 2, pos });
            }
            else if (ClaimType == "I" && _itemClaim.Value(284, 2).Locate("C4", out pos, "AL"))
            {
                paid = _itemClaim.Oconv("MR2", new[] { 285, 2, pos });
            }

            WriteInHeaderRow(newRow, "OtherPayerPaid", paid);

            if (_itemClaim.Value(284, 2).Locate("EAF", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayerAmountOwed", _itemClaim.Oconv("MR2", new[] {285, 2, pos}));
            else
                WriteInHeaderRow(newRow, "OtherPayerAmountOwed", "");

            if (_itemClaim.Value(284, 2).Locate("A8", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayerNoncoveredAmount", _itemClaim.Oconv("MR2", new[] {285, 2, pos}));
            else
                WriteInHeaderRow(newRow, "OtherPayerNoncoveredAmount", "");

            // MOA values 1 to 9 of field 145, stored as text without MR2 conversion.
            WriteInHeaderRow(newRow, "OtherPayerMOAReimbursementRate",
                _itemClaim.SubValue(145, 2, 1).StringValue); //	LX2	784	AMOUNT
            WriteInHeaderRow(newRow, "OtherPayerMOAHCPCSPayableAmt",
                _itemClaim.SubValue(145, 2, 2).StringValue); //	LX2	785	AMOUNT
            WriteInHeaderRow(newRow, "OtherPayerMOARemark1",
                _itemClaim.SubValue(145, 2, 3).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayerMOARemark2",
                _itemClaim.SubValue(145, 2, 4).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayerMOARemark3",
                _itemClaim.SubValue(145, 2, 5).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayerMOARemark4",
                _itemClaim.SubValue(145, 2, 6).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayerMOARemark5",
                _itemClaim.SubValue(145, 2, 7).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayerMOAESRDPaidAmt",
                _itemClaim.SubValue(145, 2, 8).StringValue); //	LX2	787	AMOUNT
            WriteInHeaderRow(newRow, "OtherPayerNonPayableProfessionalBilledAmt",
                _itemClaim.SubValue(145, 2, 9).StringValue); //	LX2	788	AMOUNT

            //LX2 for payer 3		
            WriteInHeaderRow(newRow, "OtherPayer2MOAReimbursementRate",
                _itemClaim.SubValue(145, 3, 1).StringValue); //	LX2	784	AMOUNT
            WriteInHeaderRow(newRow, "OtherPayer2MOAHCPCSPayableAmt",
                _itemClaim.SubValue(145, 3, 2).StringValue); //	LX2	785	AMOUNT
            WriteInHeaderRow(newRow, "OtherPayer2MOARemark1",
                _itemClaim.SubValue(145, 3, 3).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayer2MOARemark2",
                _itemClaim.SubValue(145, 3, 4).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayer2MOARemark3",
                _itemClaim.SubValue(145, 3, 5).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayer2MOARemark4",
                _itemClaim.SubValue(145, 3, 6).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayer2MOARemark5",
                _itemClaim.SubValue(145, 3, 7).StringValue); //	LX2	786	STRING	7.R	
            WriteInHeaderRow(newRow, "OtherPayer2MOAESRDPaidAmt",
                _itemClaim.SubValue(145, 3, 8).StringValue); //	LX2	787	AMOUNT
            WriteInHeaderRow(newRow, "OtherPayer2NonPayableProfessionalBilledAmt",
                _itemClaim.SubValue(145, 3, 9).StringValue); //	LX2	788	AMOUNT
            // MIA values from field 146; subvalue numbers do not follow column order, for example
            // Remark1 is position 5 and Remark2 position 20.
            WriteInHeaderRow(newRow, "OtherPayerMIACoveredDaysOrVisitsCount",
                _itemClaim.SubValue(146, 2, 1).StringValue); //	LX3	789	INTEGER	6
            WriteInHeaderRow(newRow, "OtherPayerMIALifeTimePsychiatricDaysCount",
                _itemClaim.SubValue(146, 2, 3).StringValue); //	LX3	791	INTEGER	3
            WriteInHeaderRow(newRow, "OtherPayerMIACostReportDayCount",
                _itemClaim.SubValue(146, 2, 15).StringValue); //	LX3	795	INTEGER	17
            WriteInHeaderRow(newRow, "OtherPayerMIARemark1", _itemClaim.SubValue(146, 2, 5).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayerMIARemark2", _itemClaim.SubValue(146, 2, 20).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayerMIARemark3", _itemClaim.SubValue(146, 2, 21).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayerMIARemark4", _itemClaim.SubValue(146, 2, 22).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayerMIARemark5", _itemClaim.SubValue(146, 2, 23).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayerClaim_DRG_Amount",
                _itemClaim.SubValue(146, 2, 4).StringValue); //	LX3	790	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerClaim_Disproportionate_Share_Amount",
                _itemClaim.SubValue(146, 2, 6).StringValue); //	LX3	792	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerClaim_MSP_Pass_through_Amount",
                _itemClaim.SubValue(146, 2, 7).StringValue); //	LX3	793	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerClaim_PPS_Capital_Amount",
                _itemClaim.SubValue(146, 2, 8).StringValue); //	LX3	794	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerPPS_Capital_FSP_DRG_Amount",
                _itemClaim.SubValue(146, 2, 9).StringValue); //	LX3	797	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerPPS_Capital_HSP_DRG_Amount",
                _itemClaim.SubValue(146, 2, 10).StringValue); //	LX3	798	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerPPS_Capital_DSH_DRG_Amount",
                _itemClaim.SubValue(146, 2, 11).StringValue); //	LX3	799	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerOld_Capital_Amount",
                _itemClaim.SubValue(146, 2, 12).StringValue); //	LX3	800	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerPPS_Capital_IME_Amount",
                _itemClaim.SubValue(146, 2, 13).StringValue); //	LX3	801	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerPPS_Operating_Hospital_Specific_DRG_Amount",
                _itemClaim.SubValue(146, 2, 14).StringValue); //	LX3	802	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerPPS_Operating_Federal_Specific_DRG_Amount",
                _itemClaim.SubValue(146, 2, 16).StringValue); //	LX3	803	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerClaim_PPS_Capital_Outlier_Amount",
                _itemClaim.SubValue(146, 2, 17).StringValue); //	LX3	804	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerClaim_Indirect_Teaching_Amount",
                _itemClaim.SubValue(146, 2, 18).StringValue); //	LX3	805	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerNon_Payable_Professional_Component_Billed_Amount",
                _itemClaim.SubValue(146, 2, 19).StringValue); //	LX3	806	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayerPPS_Capital_Exception_Amount",
                _itemClaim.SubValue(146, 2, 24).StringValue); //	LX3	810	AMOUNT	1.R					

            //LX3 for payer 3
            WriteInHeaderRow(newRow, "OtherPayer2MIACoveredDaysOrVisitsCount",
                _itemClaim.SubValue(146, 3, 1).StringValue); //	LX3	789	INTEGER	6
            WriteInHeaderRow(newRow, "OtherPayer2MIALifeTimePsychiatricDaysCount",
                _itemClaim.SubValue(146, 3, 3).StringValue); //	LX3	791	INTEGER	3
            WriteInHeaderRow(newRow, "OtherPayer2MIACostReportDayCount",
                _itemClaim.SubValue(146, 3, 15).StringValue); //	LX3	795	INTEGER	17
            WriteInHeaderRow(newRow, "OtherPayer2MIARemark1", _itemClaim.SubValue(146, 3, 5).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayer2MIARemark2", _itemClaim.SubValue(146, 3, 20).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayer2MIARemark3", _itemClaim.SubValue(146, 3, 21).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayer2MIARemark4", _itemClaim.SubValue(146, 3, 22).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayer2MIARemark5", _itemClaim.SubValue(146, 3, 23).StringValue); //	LX3	796	STRING	7.R
            WriteInHeaderRow(newRow, "OtherPayer2Claim_DRG_Amount",
                _itemClaim.SubValue(146, 3, 4).StringValue); //	LX3	790	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2Claim_Disproportionate_Share_Amount",
                _itemClaim.SubValue(146, 3, 6).StringValue); //	LX3	792	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2Claim_MSP_Pass_through_Amount",
                _itemClaim.SubValue(146, 3, 7).StringValue); //	LX3	793	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2Claim_PPS_Capital_Amount",
                _itemClaim.SubValue(146, 3, 8).StringValue); //	LX3	794	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2PPS_Capital_FSP_DRG_Amount",
                _itemClaim.SubValue(146, 3, 9).StringValue); //	LX3	797	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2PPS_Capital_HSP_DRG_Amount",
                _itemClaim.SubValue(146, 3, 10).StringValue); //	LX3	798	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2PPS_Capital_DSH_DRG_Amount",
                _itemClaim.SubValue(146, 3, 11).StringValue); //	LX3	799	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2Old_Capital_Amount",
                _itemClaim.SubValue(146, 3, 12).StringValue); //	LX3	800	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2PPS_Capital_IME_Amount",
                _itemClaim.SubValue(146, 3, 13).StringValue); //	LX3	801	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2PPS_Operating_Hospital_Specific_DRG_Amount",
                _itemClaim.SubValue(146, 3, 14).StringValue); //	LX3	802	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2PPS_Operating_Federal_Specific_DRG_Amount",
                _itemClaim.SubValue(146, 3, 16).StringValue); //	LX3	803	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2Claim_PPS_Capital_Outlier_Amount",
                _itemClaim.SubValue(146, 3, 17).StringValue); //	LX3	804	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2Claim_Indirect_Teaching_Amount",
                _itemClaim.SubValue(146, 3, 18).StringValue); //	LX3	805	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2Non_Payable_Professional_Component_Billed_Amount",
                _itemClaim.SubValue(146, 3, 19).StringValue); //	LX3	806	AMOUNT	1.R
            WriteInHeaderRow(newRow, "OtherPayer2PPS_Capital_Exception_Amount",
                _itemClaim.SubValue(146, 3, 24).StringValue); //	LX3	810	AMOUNT	1.R					

            // Reset before the third payer's paid amount is looked up.
            paid = "";
            // ...AmtPaid
            WriteInHeaderRow(newRow, "OtherPayerGroupName", _itemClaim.Value(52, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerGroupNo", _itemClaim.Value(51, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerInsuranceType", _itemClaim.Value(137, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerFilingIndicator", _itemClaim.Value(53, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayerCOBIndicator", _itemClaim.Value(49, 2).StringValue);
            // Subvalue marks become ':', so several adjustments share one column.
            WriteInHeaderRow(newRow, "OtherPayerAdjustmentReasonGroup",
                _itemClaim.Value(210, 2).StringValue.Replace(Unidata.SVM, ":"));
            WriteInHeaderRow(newRow, "OtherPayerAdjustmentReason",
                _itemClaim.Value(211, 2).StringValue.Replace(Unidata.SVM, ":"));
            // Amounts are converted one by one with MR2 and joined with ':'; two subvalues give
            // "a1:a2".
            var adjustAmouunt = "";
            for (int i = 1; i <= _itemClaim.Value(212, 2).count; i++)
                adjustAmouunt += (i == 1 ? "" : ":") + _itemClaim.Oconv("MR2", new[] {212, 2, i});
            WriteInHeaderRow(newRow, "OtherPayerAdjustmentAmount", adjustAmouunt);

            WriteInHeaderRow(newRow, "OtherPayerAdjustmentQuantity",
                _itemClaim.Value(213, 2).StringValue.Replace(Unidata.SVM, ":"));

            WriteInHeaderRow(newRow, "OtherPayerPaidDate", _itemClaim.Value(89, 2).StringValue);

            WriteInHeaderRow(newRow, "OtherPayer2Responsibility", _itemClaim.Value(50, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2Name", _itemClaim.Value(80, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2IDQual", _itemClaim.Value(81, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2ID", _itemClaim.Value(82, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2Address1", _itemClaim.SubValue(83, 3, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2Address2", _itemClaim.SubValue(83, 3, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2City", _itemClaim.Value(84, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2State", _itemClaim.Value(85, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2Zip", _itemClaim.Value(86, 3).StringValue);

            if (_itemClaim.Value(284, 3).Locate("D", out pos, "AL"))
            {
                paid = _itemClaim.Oconv("MR2", new[] { 285, 3, pos });
            }
            else if (ClaimType == "I" && _itemClaim.Value(284, 3).Locate("C4", out pos, "AL"))
            {
                paid = _itemClaim.Oconv("MR2", new[] { 285, 3, pos });
            }

            WriteInHeaderRow(newRow, "OtherPayer2Paid", paid);
            if (_itemClaim.Value(284, 3).Locate("EAF", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayer2AmountOwed", _itemClaim.Oconv("MR2", new[] {285, 3, pos}));
            else
                WriteInHeaderRow(newRow, "OtherPayer2AmountOwed", "");

            if (_itemClaim.Value(284, 3).Locate("A8", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPayer2NoncoveredAmount", _itemClaim.Oconv("MR2", new[] {285, 3, pos}));
            else
                WriteInHeaderRow(newRow, "OtherPayer2NoncoveredAmount", "");
            WriteInHeaderRow(newRow, "OtherPayer2GroupName", _itemClaim.Value(52, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2GroupNo", _itemClaim.Value(51, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2InsuranceType", _itemClaim.Value(137, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2FilingIndicator", _itemClaim.Value(53, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2COBIndicator", _itemClaim.Value(49, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPayer2AdjustmentReasonGroup",
                _itemClaim.Value(210, 3).StringValue.Replace(Unidata.SVM, ":"));
            WriteInHeaderRow(newRow, "OtherPayer2AdjustmentReason",
                _itemClaim.Value(211, 3).StringValue.Replace(Unidata.SVM, ":"));
            WriteInHeaderRow(newRow, "OtherPayer2PaidDate", _itemClaim.Value(89, 3).StringValue);
            adjustAmouunt = "";
            for (int i = 1; i <= _itemClaim.Value(212, 3).count; i++)
                adjustAmouunt += (i == 1 ? "" : ":") + _itemClaim.Oconv("MR2", new[] {212, 3, i});
            WriteInHeaderRow(newRow, "OtherPayer2AdjustmentAmount", adjustAmouunt);

            WriteInHeaderRow(newRow, "OtherPayer2AdjustmentQuantity",
                _itemClaim.Value(213, 3).StringValue.Replace(Unidata.SVM, ":"));
            WriteInHeaderRow(newRow, "OtherPatient2Last", _itemClaim.Value(90, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2First", _itemClaim.Value(91, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2Middle", _itemClaim.Value(92, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2Suffix", _itemClaim.Value(93, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2IDQual", _itemClaim.Value(94, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2ID", _itemClaim.Value(95, 3).StringValue);

            WriteInHeaderRow(newRow, "OtherPatient2Address", _itemClaim.SubValue(356, 3, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2Address2", _itemClaim.SubValue(356, 3, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2City", _itemClaim.SubValue(357, 3, 1).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2State", _itemClaim.SubValue(357, 3, 2).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2Zip", _itemClaim.SubValue(357, 3, 3).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2Country", _itemClaim.SubValue(357, 3, 4).StringValue);
            WriteInHeaderRow(newRow, "OtherPatient2Subdivision", _itemClaim.SubValue(357, 3, 5).StringValue);

            if (_itemClaim.Value(100, 3).Locate("SY", out pos, "AL"))
                WriteInHeaderRow(newRow, "OtherPatient2SSN", _itemClaim.SubValue(101, 3, pos).StringValue);
            else
                WriteInHeaderRow(newRow, "OtherPatient2SSN", "");
        }

        /// <summary>
        /// Claim amount, estimated amounts, service period, dated events, disability period and lab
        /// data.
        /// </summary>
        private void WriteDatesAmounts(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "Amount", _itemClaim.Oconv("MR2", new[] {111}));

            int pos;
            if (_itemClaim.Field(132).Locate("C5", out pos, "AL"))
                WriteInHeaderRow(newRow, "EstimatedAmountDue", _itemClaim.Oconv("MR2", new[] {133, pos}));
            else
                WriteInHeaderRow(newRow, "EstimatedAmountDue", "");

            if (_itemClaim.Field(132).Locate("F3", out pos, "AL"))
                WriteInHeaderRow(newRow, "PatientEstimatedAmountDue", _itemClaim.Oconv("MR2", new[] {133, pos}));
            else
                WriteInHeaderRow(newRow, "PatientEstimatedAmountDue", "");

            if (ClaimType == "P" || ClaimType == "D")
            {
                WriteDTPInRow(newRow, "435", "HospitalizationBegin");
                WriteDTPInRow(newRow, "096", "HospitalizationEnd");

                if (_itemClaim.Field(122).Locate("472", out pos, "AL"))
                {
                    WriteInHeaderRowDate(newRow, "ServiceDateFrom",
                        HIPAAUtilities.StringFunc.Range(
                            HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                                _itemClaim.Value(123, pos).StringValue), 1, "-"));
                    WriteInHeaderRowDate(newRow, "ServiceDateTo",
                        HIPAAUtilities.StringFunc.Range(
                            HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                                _itemClaim.Value(123, pos).StringValue), 2, "-"));
                }
            }
            else if (ClaimType == "I" || ClaimType == "R")
            {
                if (_itemClaim.Field(122).Locate("434", out pos, "AL"))
                {
                    WriteInHeaderRowDate(newRow, "ServiceDateFrom",
                        HIPAAUtilities.StringFunc.Range(
                            HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                                _itemClaim.Value(123, pos).StringValue), 1, "-"));
                    WriteInHeaderRowDate(newRow, "ServiceDateTo",
                        HIPAAUtilities.StringFunc.Range(
                            HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                                _itemClaim.Value(123, pos).StringValue), 2, "-"));
                }
            }

            WriteDTPInRow(newRow, "431", "OnsetDate");
            WriteDTPInRow(newRow, "454", "InitialTreatmentDate");
            WriteDTPInRow(newRow, "304", "LastSeenDate");
            WriteDTPInRow(newRow, "453", "AcuteManifestationDate");
            WriteDTPInRow(newRow, "438", "SimilarSymptomsDate");

            // A 314 range fills both disability dates; without it the separate 360 and 361 entries
            // are used.
            if (_itemClaim.Field(122).Locate("314", out pos, "AL"))
            {
                string disabilityDate = HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                    _itemClaim.Value(123, pos).StringValue);
                WriteInHeaderRowDate(newRow, "DisabilityBegin", HIPAAUtilities.StringFunc.Range(disabilityDate, 1, "-"));
                WriteInHeaderRowDate(newRow, "DisabilityEnd", HIPAAUtilities.StringFunc.Range(disabilityDate, 2, "-"));
            }
            else
            {
                WriteDTPInRow(newRow, "360", "DisabilityBegin");
                WriteDTPInRow(newRow, "361", "DisabilityEnd");
            }

            WriteDTPInRow(newRow, "297", "LastDateWorked");
            WriteDTPInRow(newRow, "296", "ReturnToWorkDate");
            WriteDTPInRow(newRow, "439", "AccidentDate");
            WriteDTPInRow(newRow, "484", "LastMenstrualPeriod");
            WriteDTPInRow(newRow, "455", "LastXRayDate");
            WriteDTPInRow(newRow, "471", "PrescriptionDate");
            WriteDTPInRow(newRow, "090", "AssumedCareDate");
            WriteDTPInRow(newRow, "091", "RelinquishedCareDate");
            WriteDTPInRow(newRow, "444", "FirstVisitDate");
            WriteDTPInRow(newRow, "050", "RepricerReceivedDate");

            // OutsideLab is set to Y when value 1 of field 149 has anything, and left alone
            // otherwise.
            if (!string.IsNullOrEmpty(_itemClaim.Value(149, 1).StringValue))
            {
                WriteInHeaderRow(newRow, "OutsideLab", "Y");
            }

            if (_itemClaim.Field(132).Locate("NE", out pos, "AL"))
            {
                WriteInHeaderRow(newRow, "LabCharge", _itemClaim.Oconv("MR2", new[] {133, pos}));
            }
        }

        /// <summary>
        /// Writes one date event from fields 122 to 124 by qualifier, clearing the column when
        /// absent; returns whether it was found.
        /// </summary>
        private bool WriteDTPInRow(DataRow newRow, string qual, string fieldName)
        {
            int pos;
            if (_itemClaim.Field(122).Locate(qual, out pos, "AL"))
            {
                WriteInHeaderRowDate(newRow, fieldName,
                    HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                        _itemClaim.Value(123, pos).StringValue));
                return true;
            }
            else
            {
                WriteInHeaderRowDate(newRow, fieldName, "");
                return false;
            }
        }

        /// <summary>
        /// Claim reference by qualifier from fields 134 and 135, cleared when absent.
        /// </summary>
        private void Write2300REF(DataRow newRow, string code, string fieldName)
        {
            int pos;
            if (_itemClaim.Field(134).Locate(code, out pos, "AL"))
                WriteInHeaderRow(newRow, fieldName, _itemClaim.Value(135, pos).StringValue);
            else
                WriteInHeaderRow(newRow, fieldName, "");
        }

        private void WriteClaimData(DataRow newRow)
        {
            Write2300REF(newRow, "G1", "PriorAuthorization");
            Write2300REF(newRow, "F8", "PayerClaimControlNumber");
            // F8 fills two columns with the same value.
            Write2300REF(newRow, "F8", "OrigRefNo");
            Write2300REF(newRow, "EA", "MedicalRecordNumber");
            Write2300REF(newRow, "MRN", "MothersMedicalRecordNumber");
            Write2300REF(newRow, "D9", "ClearingHouseID");
            Write2300REF(newRow, "4N", "ServiceAuthorizationException");
            Write2300REF(newRow, "9F", "ReferralNumber");
            Write2300REF(newRow, "9A", "RepricedClaimNumber");
            Write2300REF(newRow, "9C", "AdjustedRepricedClaimNumber");
            Write2300REF(newRow, "LU", "AutoAccidentState");
            Write2300REF(newRow, "F5", "MedicareCrossoverIndicator");
            Write2300REF(newRow, "EW", "MammographyCertID");
            Write2300REF(newRow, "X4", "CLIA");
            Write2300REF(newRow, "LX", "InvestDeviceExemptionNo");
            Write2300REF(newRow, "P4", "DemonstrationProjectID");
            Write2300REF(newRow, "1J", "CarePlanOversight");
            Write2300REF(newRow, "G4", "PROApprovalNo");
            Write2300REF(newRow, "G3", "PredeterminationID");

            WriteInHeaderRow(newRow, "BenefitAssignment", _itemClaim.Value(115, 1).StringValue);
            WriteInHeaderRow(newRow, "InfoReleaseCode", _itemClaim.Value(116, 1).StringValue);
            WriteInHeaderRow(newRow, "ProviderSignature", _itemClaim.Value(113, 1).StringValue);
            WriteInHeaderRow(newRow, "ProviderAcceptsAssignment", _itemClaim.Field(114).StringValue);
            WriteInHeaderRow(newRow, "SubmitReason", _itemClaim.Field(109).StringValue);
            WriteInHeaderRow(newRow, "PlaceOfService", _itemClaim.Value(112, 1).StringValue);
            WriteInHeaderRow(newRow, "ClaimFrequency", _itemClaim.Value(112, 3).StringValue);
            WriteInHeaderRow(newRow, "PatientSignatureCode", _itemClaim.Value(117, 1).StringValue);
            WriteInHeaderRow(newRow, "RelatedCauses", _itemClaim.Value(118, 1).StringValue);
            WriteInHeaderRow(newRow, "RelatedCauses2", _itemClaim.Value(118, 2).StringValue);
            WriteInHeaderRow(newRow, "RelatedCausesState", _itemClaim.Value(118, 4).StringValue);
            WriteInHeaderRow(newRow, "RelatedCausesCountry", _itemClaim.Value(118, 5).StringValue);
            WriteInHeaderRow(newRow, "SpecialProgramCode", _itemClaim.Value(119, 1).StringValue);
            WriteInHeaderRow(newRow, "ProviderParticipation", _itemClaim.Value(108, 1).StringValue);
            WriteInHeaderRow(newRow, "EOBIndicator", _itemClaim.Field(120).StringValue);
            WriteInHeaderRow(newRow, "DelayReasonCode", _itemClaim.Field(121).StringValue);
            // The normalized type, after M became P and H became I.
            WriteInHeaderRow(newRow, "ClaimType", ClaimType);

            // Remarks 1 to 4 hold "code:text" from subvalues 1 and 2 of each value, and are
            // cleared when the value is empty.
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 1).StringValue))
                WriteInHeaderRow(newRow, "Remark1",
                    _itemClaim.SubValue(136, 1, 1).StringValue + ":" + _itemClaim.SubValue(136, 1, 2).StringValue);
            else
                WriteInHeaderRow(newRow, "Remark1", "");
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 2).StringValue))
                WriteInHeaderRow(newRow, "Remark2",
                    _itemClaim.SubValue(136, 2, 1).StringValue + ":" + _itemClaim.SubValue(136, 2, 2).StringValue);
            else
                WriteInHeaderRow(newRow, "Remark2", "");
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 3).StringValue))
                WriteInHeaderRow(newRow, "Remark3",
                    _itemClaim.SubValue(136, 3, 1).StringValue + ":" + _itemClaim.SubValue(136, 3, 2).StringValue);
            else
                WriteInHeaderRow(newRow, "Remark3", "");
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 4).StringValue))
                WriteInHeaderRow(newRow, "Remark4",
                    _itemClaim.SubValue(136, 4, 1).StringValue + ":" + _itemClaim.SubValue(136, 4, 2).StringValue);
            else
                WriteInHeaderRow(newRow, "Remark4", "");

            // Value marks in field 112 become ':'.
            WriteInHeaderRow(newRow, "TypeOfBill", _itemClaim.Field(112).StringValue.Replace(Unidata.VM, ":"));

            if (!string.IsNullOrEmpty(_itemClaim.Field(160).StringValue))
            {
                // K3_1, K3_2 and so on are unpadded, unlike the LineK3_nn line columns.
                for (int j = 1; j <= _itemClaim.Field(160).count; j++)
                {
                    WriteInHeaderRow(newRow, "K3_" + j.ToString(), _itemClaim.Value(160, j).StringValue);
                }
            }

            // Ten attachment slots from values 1 to 10 of field 128.
            for (int i = 1; i <= 10; i++)
            {
                WriteInHeaderRow(newRow, "ReportTypeCode" + i, _itemClaim.SubValue(128, i, 1).StringValue);
                WriteInHeaderRow(newRow, "ReportTransmissionCode" + i, _itemClaim.SubValue(128, i, 2).StringValue);
                WriteInHeaderRow(newRow, "AttachmentControlNumber" + i, _itemClaim.SubValue(128, i, 6).StringValue);
            }
        }

        /// <summary>
        /// Header statuses from values 1 to 3 of fields 6 and 7, the positions
        /// UpdateClaimStatusInHeader uses.
        /// </summary>
        private void WriteClaimStatus(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "ClaimStatusCategory", _itemClaim.Value(6, 1).StringValue);
            WriteInHeaderRow(newRow, "ClaimStatus", _itemClaim.Value(7, 1).StringValue);

            WriteInHeaderRow(newRow, "ClaimStatusCategory2", _itemClaim.Value(6, 2).StringValue);
            WriteInHeaderRow(newRow, "ClaimStatus2", _itemClaim.Value(7, 2).StringValue);

            WriteInHeaderRow(newRow, "ClaimStatusCategory3", _itemClaim.Value(6, 3).StringValue);
            WriteInHeaderRow(newRow, "ClaimStatus3", _itemClaim.Value(7, 3).StringValue);
        }

        /// <summary>
        /// Writes PrincipalDiagnosis and Diag2 to Diag25, then, except for dental claims, condition
        /// codes and procedures. Returns with nothing written when value 1 of field 180 is empty.
        /// </summary>
        private void WriteDiagnosisAndCondition(DataRow newRow)
        {
            string diagnosis = _itemClaim.Value(180, 1).StringValue;
            if (string.IsNullOrEmpty(diagnosis)) return;

            bool showPOA = !_reg.BooleanValue("SuppressPOA");
            // Unless SuppressPOA is set, values 2 and 3 of field 180 are appended with ':' as
            // separator.
            if (showPOA)
                diagnosis += ":" + _itemClaim.Value(180, 2).StringValue + ":" + _itemClaim.Value(180, 3).StringValue;

            WriteInHeaderRow(newRow, "PrincipalDiagnosis", diagnosis);

            if (_itemClaim.Field(184).count > 0)
            {
                for (int i = 1; i <= _itemClaim.Field(184).count; i++)
                {
                    diagnosis = _itemClaim.SubValue(184, i, 1).StringValue;
                    if (showPOA)
                        diagnosis += ":" + _itemClaim.SubValue(184, i, 2).StringValue + ":" +
                                     _itemClaim.SubValue(184, i, 3).StringValue;
                    // Repetition i fills Diag(i+1); '+ +' is a unary plus and does not change the
                    // number.
                    WriteInHeaderRow(newRow, "Diag" + +(i + 1), diagnosis);
                }

                int diagHere = _itemClaim.Field(184).count;
                // Example: 3 diagnoses fill Diag2 to Diag4 and this loop clears Diag5 to Diag25.
                if (_diagCount > _itemClaim.Field(184).count)
                {
                    for (int i = diagHere + 1; i < _diagCount; i++)
                    {
                        WriteInHeaderRow(newRow, "Diag" + (i + 1), "");
                    }
                }
            }
            else
            {
                // No secondary diagnoses: Diag2 to Diag25 are cleared.
                for (int i = 1; i < 25; i++)
                {
                    WriteInHeaderRow(newRow, "Diag" + +(i + 1), "");
                }
            }

            // Dental claims stop here, so their condition and procedure columns are not touched.
            if (ClaimType == "D") return;

            for (int i = 1; i <= 24; i++)
                WriteInHeaderRow(newRow, "ConditionCode" + i, _itemClaim.Value(196, i).StringValue);

            // SuppressProcICD keeps only the first subvalue; otherwise all subvalues are joined
            // with ':'.
            bool suppressProcICD = _reg.BooleanValue("SuppressProcICD");
            string procedure = suppressProcICD
                ? _itemClaim.SubValue(185, 1, 1).StringValue
                : _itemClaim.Value(185, 1).StringValue.Replace(Unidata.SVM, ":");
            WriteInHeaderRow(newRow, "PrincipalProcedure", procedure);

            WriteInHeaderRow(newRow, "PrincipalProcedureDate",
                HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(186, 1, 1).StringValue,
                    _itemClaim.SubValue(186, 1, 2).StringValue));

            // Proc2 to Proc25 read repetition i-1 of fields 187 and 188.
            for (int i = 2; i <= 25; i++)
            {
                procedure = suppressProcICD
                    ? _itemClaim.SubValue(187, i - 1, 1).StringValue
                    : _itemClaim.Value(187, i - 1).StringValue.Replace(Unidata.SVM, ":");
                WriteInHeaderRow(newRow, "Proc" + i, procedure);
                WriteInHeaderRowDate(newRow, "Proc" + i + "Date",
                    HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(188, i - 1, 1).StringValue,
                        _itemClaim.SubValue(188, i - 1, 2).StringValue));
            }
        }

        private void WriteInstitutionalReporting(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "CoveredDays", _itemClaim.Field(200).StringValue);
            WriteInHeaderRow(newRow, "NonCoveredDays", _itemClaim.Field(203).StringValue);
            WriteInHeaderRow(newRow, "COBDays", _itemClaim.Field(201).StringValue);
            WriteInHeaderRow(newRow, "LifeTimeReserveDays", _itemClaim.Field(202).StringValue);
            int pos;
            // Admission date and hour are parts 1 and 2 of the formatted 435 value, split on '-'.
            if (_itemClaim.Field(122).Locate("435", out pos, "AL"))
            {
                WriteInHeaderRowDate(newRow, "AdmissionDate",
                    HIPAAUtilities.StringFunc.Range(
                        HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                            _itemClaim.Value(123, pos).StringValue), 1, "-"));
                WriteInHeaderRowDate(newRow, "AdmissionHour",
                    HIPAAUtilities.StringFunc.Range(
                        HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                            _itemClaim.Value(123, pos).StringValue), 2, "-"));
            }

            WriteInHeaderRow(newRow, "AdmissionType", _itemClaim.Field(125).StringValue);
            WriteInHeaderRow(newRow, "AdmissionSource", _itemClaim.Field(126).StringValue);
            WriteInHeaderRow(newRow, "PatientStatus", _itemClaim.Field(127).StringValue);

            if (_itemClaim.Field(122).Locate("096", out pos, "AL"))
            {
                WriteInHeaderRowDate(newRow, "DischargeHour",
                    HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, pos).StringValue,
                        _itemClaim.Value(123, pos).StringValue));
            }

            WriteInHeaderRow(newRow, "DRG", _itemClaim.Field(183).StringValue);
            bool showPOA = !_reg.BooleanValue("SuppressPOA");
            string tempString = _itemClaim.SubValue(181, 1, 1).StringValue;
            // The second part is appended only when present and not suppressed.
            if (showPOA && !string.IsNullOrEmpty(_itemClaim.SubValue(181, 1, 2).StringValue))
                tempString = tempString + ":" + _itemClaim.SubValue(181, 1, 2).StringValue;
            WriteInHeaderRow(newRow, "AdmitDiagnosis", tempString);

            // x = 2, 3 and 4 write ReasonForVisit, ReasonForVisit2 and ReasonForVisit3.
            for (int x = 2; x <= 4; x++)
            {
                string add = (x == 2 ? "" : (x - 1).ToString());
                tempString = _itemClaim.SubValue(181, x, 1).StringValue;
                if (showPOA && !string.IsNullOrEmpty(_itemClaim.SubValue(181, x, 2).StringValue))
                    tempString = tempString + ":" + _itemClaim.SubValue(181, x, 2).StringValue;
                WriteInHeaderRow(newRow, "ReasonForVisit" + add, tempString);
            }

            for (int i = 1; i <= 12; i++)
            {
                tempString = _itemClaim.SubValue(182, i, 1).StringValue;
                // Trailing ':' are trimmed, so a code with empty second and third parts stays
                // plain: "code::" becomes "code".
                if (showPOA)
                    tempString = (tempString + ":" + _itemClaim.SubValue(182, i, 2).StringValue + ":" +
                                  _itemClaim.SubValue(182, i, 3).StringValue).TrimEnd(':');
                WriteInHeaderRow(newRow, "ECode" + (i == 1 ? "" : i.ToString(HIPAAUtilities.StringFunc.EngCulture)),
                    tempString);
            }

            // 24 value code and amount pairs; amounts converted with MR2.
            for (int i = 1; i <= 24; i++)
            {
                WriteInHeaderRow(newRow, "ValueCode" + i, _itemClaim.Value(194, i).StringValue);
                WriteInHeaderRow(newRow, "ValueAmount" + i, _itemClaim.Oconv("MR2", new[] {195, i}));
            }

            for (int i = 1; i <= 24; i++)
            {
                WriteInHeaderRow(newRow, "OccurranceCode" + i, _itemClaim.Value(192, i).StringValue);
                WriteInHeaderRowDate(newRow, "OccurranceDate" + i, _itemClaim.Oconv("D4/", new[] {193, i}));
            }

            for (int i = 1; i <= 4; i++)
            {
                WriteInHeaderRow(newRow, "OccurranceSpanCode" + i, _itemClaim.Value(189, i).StringValue);
                WriteInHeaderRowDate(newRow, "OccurranceSpanFrom" + i, _itemClaim.Oconv("D4/", new[] {190, i}));
                WriteInHeaderRowDate(newRow, "OccurranceSpanTo" + i, _itemClaim.Oconv("D4/", new[] {191, i}));
            }
        }

        /// <summary>
        /// Dental section: predetermination, orthodontic data, tooth status and appliance placement
        /// date.
        /// </summary>
        private void WriteDental(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "Predetermination", _itemClaim.Field(109).StringValue);

            WriteInHeaderRow(newRow, "OrthodonticTotal", _itemClaim.Value(161, 1).StringValue);
            WriteInHeaderRow(newRow, "OrthodonticRemaining", _itemClaim.Value(161, 2).StringValue);

            // For version texts containing 4010 the yes/no flag is read from value 3, otherwise
            // from value 4.
            WriteInHeaderRow(newRow, "OrthodonticYesNo",
                _itemClaim.Value(2, 4).StringValue.Contains("4010")
                    ? _itemClaim.Value(161, 3).StringValue
                    : _itemClaim.Value(161, 4).StringValue);

            // Subvalue marks become ':' and value marks tabs.
            WriteInHeaderRow(newRow, "ToothStatus",
                _itemClaim.Field(162).StringValue.Replace(Unidata.SVM, ":").Replace(Unidata.VM, "\t"));

            int index;
            if (_itemClaim.Field(122).Locate("452", out index, "AL"))
            {
                WriteInHeaderRow(newRow, "AppliancePlacementDate",
                    HIPAAUtilities.StringFunc.DateFormat(_itemClaim.Value(124, index).StringValue,
                        _itemClaim.Value(123, index).StringValue));
            }
        }

        /// <summary>
        /// Ambulance, spinal manipulation and condition indicator data. All condition columns are
        /// cleared first, so only codes present in field 141 end up filled.
        /// </summary>
        private void WriteCR1_CRC(DataRow newRow)
        {
            WriteInHeaderRow(newRow, "PatientWeight", _itemClaim.Value(139, 2).StringValue);
            WriteInHeaderRow(newRow, "AmbulanceTransportCode", _itemClaim.Value(139, 3).StringValue);
            WriteInHeaderRow(newRow, "AmbulanceTransportReasonCode", _itemClaim.Value(139, 4).StringValue);
            WriteInHeaderRow(newRow, "TransportDistance", _itemClaim.Value(139, 6).StringValue);
            WriteInHeaderRow(newRow, "RoundTripPurposeDescription", _itemClaim.Value(139, 9).StringValue);
            WriteInHeaderRow(newRow, "StretcherPurposeDescription", _itemClaim.Value(139, 10).StringValue);

            WriteInHeaderRow(newRow, "SpinalManipulationPatCondCode", _itemClaim.Value(140, 8).StringValue);
            WriteInHeaderRow(newRow, "SpinalManipulationPatCondDesc1", _itemClaim.Value(140, 10).StringValue);
            WriteInHeaderRow(newRow, "SpinalManipulationPatCondDesc2", _itemClaim.Value(140, 11).StringValue);

            ResetCRC(newRow);
            // Starts at 1, so 07 entries go to the unnumbered Ambulance columns.
            int challengeAmbulance = 1;
            for (int i = 1; i <= _itemClaim.Field(141).count; i++)
            {
                // Each repetition is routed by its code in subvalue 1; unknown codes are ignored,
                // and a repeated code overwrites the earlier one.
                switch (_itemClaim.SubValue(141, i, 1).StringValue)
                {
                    case "07":
                        if (challengeAmbulance > 1)
                        {
                            WriteInHeaderRow(newRow, "Ambulance" + challengeAmbulance + "ConditionIndicator",
                                _itemClaim.SubValue(141, i, 2).StringValue);
                            WriteInHeaderRow(newRow, "Ambulance" + challengeAmbulance + "ConditionCode1",
                                _itemClaim.SubValue(141, i, 3).StringValue);
                            WriteInHeaderRow(newRow, "Ambulance" + challengeAmbulance + "ConditionCode2",
                                _itemClaim.SubValue(141, i, 4).StringValue);
                            WriteInHeaderRow(newRow, "Ambulance" + challengeAmbulance + "ConditionCode3",
                                _itemClaim.SubValue(141, i, 5).StringValue);
                            WriteInHeaderRow(newRow, "Ambulance" + challengeAmbulance + "ConditionCode4",
                                _itemClaim.SubValue(141, i, 6).StringValue);
                            WriteInHeaderRow(newRow, "Ambulance" + challengeAmbulance + "ConditionCode5",
                                _itemClaim.SubValue(141, i, 7).StringValue);
                        }
                        else
                        {
                            WriteInHeaderRow(newRow, "AmbulanceConditionIndicator",
                                _itemClaim.SubValue(141, i, 2).StringValue);
                            WriteInHeaderRow(newRow, "AmbulanceConditionCode1",
                                _itemClaim.SubValue(141, i, 3).StringValue);
                            WriteInHeaderRow(newRow, "AmbulanceConditionCode2",
                                _itemClaim.SubValue(141, i, 4).StringValue);
                            WriteInHeaderRow(newRow, "AmbulanceConditionCode3",
                                _itemClaim.SubValue(141, i, 5).StringValue);
                            WriteInHeaderRow(newRow, "AmbulanceConditionCode4",
                                _itemClaim.SubValue(141, i, 6).StringValue);
                            WriteInHeaderRow(newRow, "AmbulanceConditionCode5",
                                _itemClaim.SubValue(141, i, 7).StringValue);
                        }

                        break;
                    case "E1":
                        WriteInHeaderRow(newRow, "SpectacleLensesCondIndicator",
                            _itemClaim.SubValue(141, i, 2).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleLensesCondCode1", _itemClaim.SubValue(141, i, 3).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleLensesCondCode2", _itemClaim.SubValue(141, i, 4).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleLensesCondCode3", _itemClaim.SubValue(141, i, 5).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleLensesCondCode4", _itemClaim.SubValue(141, i, 6).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleLensesCondCode5", _itemClaim.SubValue(141, i, 7).StringValue);
                        break;
                    case "E2":
                        WriteInHeaderRow(newRow, "ContactLensesCondIndicator",
                            _itemClaim.SubValue(141, i, 2).StringValue);
                        WriteInHeaderRow(newRow, "ContactLensesCondCode1", _itemClaim.SubValue(141, i, 3).StringValue);
                        WriteInHeaderRow(newRow, "ContactLensesCondCode2", _itemClaim.SubValue(141, i, 4).StringValue);
                        WriteInHeaderRow(newRow, "ContactLensesCondCode3", _itemClaim.SubValue(141, i, 5).StringValue);
                        WriteInHeaderRow(newRow, "ContactLensesCondCode4", _itemClaim.SubValue(141, i, 6).StringValue);
                        WriteInHeaderRow(newRow, "ContactLensesCondCode5", _itemClaim.SubValue(141, i, 7).StringValue);
                        break;
                    case "E3":
                        WriteInHeaderRow(newRow, "SpectacleFramesCondIndicator",
                            _itemClaim.SubValue(141, i, 2).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleFramesCondCode1", _itemClaim.SubValue(141, i, 3).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleFramesCondCode2", _itemClaim.SubValue(141, i, 4).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleFramesCondCode3", _itemClaim.SubValue(141, i, 5).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleFramesCondCode4", _itemClaim.SubValue(141, i, 6).StringValue);
                        WriteInHeaderRow(newRow, "SpectacleFramesCondCode5", _itemClaim.SubValue(141, i, 7).StringValue);
                        break;
                    // Homebound takes its indicator from subvalue 3, not 2.
                    case "75":
                        WriteInHeaderRow(newRow, "HomeboundConditionIndicator",
                            _itemClaim.SubValue(141, i, 3).StringValue);
                        break;
                    case "ZZ":
                        WriteInHeaderRow(newRow, "EPSDTReferralCondIndicator", _itemClaim.SubValue(141, i, 2).StringValue);
                        WriteInHeaderRow(newRow, "EPSDTReferralCondCode1", _itemClaim.SubValue(141, i, 3).StringValue);
                        WriteInHeaderRow(newRow, "EPSDTReferralCondCode2", _itemClaim.SubValue(141, i, 4).StringValue);
                        WriteInHeaderRow(newRow, "EPSDTReferralCondCode3", _itemClaim.SubValue(141, i, 5).StringValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Claim repricing: repriced claim number from reference 9A, then, when field 142 has data,
        /// its values 1 to 15 except 9.
        /// </summary>
        private void WriteRepricing(DataRow newRow)
        {
            int pos;
            if (_itemClaim.Field(134).Locate("9A", out pos, "AL"))
                WriteInHeaderRow(newRow, "RepricedClaimNumber", _itemClaim.Value(135, pos).StringValue);

            if (string.IsNullOrEmpty(_itemClaim.Field(142).StringValue)) return;

            WriteInHeaderRow(newRow, "RepricingMethodology", _itemClaim.Value(142, 1).StringValue);
            WriteInHeaderRow(newRow, "RepricedAmount", _itemClaim.Value(142, 2).StringValue);
            WriteInHeaderRow(newRow, "SavingsAmount", _itemClaim.Value(142, 3).StringValue);
            WriteInHeaderRow(newRow, "RepricerID", _itemClaim.Value(142, 4).StringValue);
            WriteInHeaderRow(newRow, "RepricingRate", _itemClaim.Value(142, 5).StringValue);
            WriteInHeaderRow(newRow, "APG_Code", _itemClaim.Value(142, 6).StringValue);
            WriteInHeaderRow(newRow, "APG_Amount", _itemClaim.Value(142, 7).StringValue);
            WriteInHeaderRow(newRow, "ApprovedRevenueCode", _itemClaim.Value(142, 8).StringValue);
            WriteInHeaderRow(newRow, "ApprovedProcedureCode", _itemClaim.Value(142, 10).StringValue);
            WriteInHeaderRow(newRow, "ApprovedUnitCode", _itemClaim.Value(142, 11).StringValue);
            WriteInHeaderRow(newRow, "ApprovedUnits", _itemClaim.Value(142, 12).StringValue);
            WriteInHeaderRow(newRow, "RejectReason", _itemClaim.Value(142, 13).StringValue);
            WriteInHeaderRow(newRow, "ComplianceCode", _itemClaim.Value(142, 14).StringValue);
            WriteInHeaderRow(newRow, "ExceptionCode", _itemClaim.Value(142, 15).StringValue);
        }

        /// <summary>
        /// Claim contract data only when field 138 is non-empty; otherwise the columns keep their
        /// values.
        /// </summary>
        private void WriteCN1(DataRow newRow)
        {
            if (string.IsNullOrEmpty(_itemClaim.Field(138).StringValue)) return;

            WriteInHeaderRow(newRow, "ContractType", _itemClaim.Value(138, 1).StringValue);
            WriteInHeaderRow(newRow, "ContractAmount", _itemClaim.Value(138, 2).StringValue);
            WriteInHeaderRow(newRow, "ContractPercentage", _itemClaim.Value(138, 3).StringValue);
            WriteInHeaderRow(newRow, "ContractCode", _itemClaim.Value(138, 4).StringValue);
            WriteInHeaderRow(newRow, "TermsDiscountPercentage", _itemClaim.Value(138, 5).StringValue);
            WriteInHeaderRow(newRow, "ContractVersionID", _itemClaim.Value(138, 6).StringValue);
        }

        /// <summary>
        /// Clears every condition column WriteCR1_CRC may fill; with amb empty the names are the
        /// unnumbered Ambulance ones.
        /// </summary>
        private void ResetCRC(DataRow newRow)
        {
            string amb = "";
            WriteInHeaderRow(newRow, "Ambulance" + amb + "ConditionIndicator", "");
            WriteInHeaderRow(newRow, "Ambulance" + amb + "ConditionCode1", "");
            WriteInHeaderRow(newRow, "Ambulance" + amb + "ConditionCode2", "");
            WriteInHeaderRow(newRow, "Ambulance" + amb + "ConditionCode3", "");
            WriteInHeaderRow(newRow, "Ambulance" + amb + "ConditionCode4", "");
            WriteInHeaderRow(newRow, "Ambulance" + amb + "ConditionCode5", "");

            WriteInHeaderRow(newRow, "SpectacleLensesCondIndicator", "");
            WriteInHeaderRow(newRow, "SpectacleLensesCondCode1", "");
            WriteInHeaderRow(newRow, "SpectacleLensesCondCode2", "");
            WriteInHeaderRow(newRow, "SpectacleLensesCondCode3", "");
            WriteInHeaderRow(newRow, "SpectacleLensesCondCode4", "");
            WriteInHeaderRow(newRow, "SpectacleLensesCondCode5", "");

            WriteInHeaderRow(newRow, "ContactLensesCondIndicator", "");
            WriteInHeaderRow(newRow, "ContactLensesCondCode1", "");
            WriteInHeaderRow(newRow, "ContactLensesCondCode2", "");
            WriteInHeaderRow(newRow, "ContactLensesCondCode3", "");
            WriteInHeaderRow(newRow, "ContactLensesCondCode4", "");
            WriteInHeaderRow(newRow, "ContactLensesCondCode5", "");

            WriteInHeaderRow(newRow, "SpectacleFramesCondIndicator", "");
            WriteInHeaderRow(newRow, "SpectacleFramesCondCode1", "");
            WriteInHeaderRow(newRow, "SpectacleFramesCondCode2", "");
            WriteInHeaderRow(newRow, "SpectacleFramesCondCode3", "");
            WriteInHeaderRow(newRow, "SpectacleFramesCondCode4", "");
            WriteInHeaderRow(newRow, "SpectacleFramesCondCode5", "");

            WriteInHeaderRow(newRow, "HomeboundConditionIndicator", "");

            WriteInHeaderRow(newRow, "EPSDTReferralCondIndicator", "");
            WriteInHeaderRow(newRow, "EPSDTReferralCondCode1", "");
            WriteInHeaderRow(newRow, "EPSDTReferralCondCode2", "");
            WriteInHeaderRow(newRow, "EPSDTReferralCondCode3", "");
        }

        #endregion
    }
}
