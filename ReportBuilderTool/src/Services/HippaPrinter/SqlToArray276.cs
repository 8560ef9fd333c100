/*
 * Looks up claim rows for a status request held in a DynamicArray, and loads single claim records
 * by id. FindClaims first checks that the claim column map holds every needed name. It then runs
 * an exact query on claim number and provider, and only when that finds nothing runs a second
 * query on subscriber and provider, narrowed by whichever optional request fields are filled. Both
 * queries share ColumnsToReturn, and every request value passes through Quote or NumericLiteral
 * before it enters the SQL text. Results go into the public FoundedResponses table, and
 * RequestItemFromSQL confirms an id exists in the header table before handing off to
 * RecordFromSQL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using DynamicArrayNamespace;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using Serilog;

namespace ReportBuilderTool.Services.HippaPrinter
{
    internal class SqlToArray276 : SqlToArrayCS
    {
        /// <summary>
        /// Replaced by a new table on every FindClaims or RequestItemFromSQL call, so callers see
        /// only the rows of the last call.
        /// </summary>
        public DataTable FoundedResponses;
        //Collection of Status ClaimIDs tied to specific ClaimNo/Subscriber/Provider
        public String[] ClaimIDs;

        public SqlToArray276():base()
        {
        }

        public SqlToArray276(PrinterDBWrapper db,PopUpService popUp):base(db,popUp)
        {
        }

        /// <summary>
        /// Returns -1 when a mapped name is missing, the connection cannot open or an exception
        /// occurs. Otherwise it returns the row count of whichever query ran last, and 0 when both
        /// find nothing. For example, a claim-number query returning 2 rows returns 2 without
        /// running the fallback.
        /// </summary>
        public Int32 FindClaims(DynamicArray StatusRequest)
        {
            var returnValue = -1;
            try
            {
                // Must run before the query builders, because ColumnsToReturn and both builders
                // read the map entries directly by name.
                if (!CheckFields())
                    return returnValue;
                if (!OpenConnection(true))
                    return returnValue;

                var queryString = ConstructQueryWithClaimNo(StatusRequest);
                
                var command = _db.Provider.CreateCommand();
                command.Connection = _db.CurrentConnection;
                command.CommandText = queryString;

                var dataAdapter = _db.Provider.CreateDataAdapter();
                dataAdapter.SelectCommand = command;
                
                FoundedResponses = new DataTable();
                dataAdapter.FillSchema(FoundedResponses,SchemaType.Mapped);
                dataAdapter.Fill(FoundedResponses);
                var recordCount = FoundedResponses.Rows.Count;
                // On this path the fallback never runs, so ClaimIDs keeps whatever value it held
                // before the call.
                if (recordCount > 0)
                {
                    dataAdapter.Dispose();
                    dataAdapter = null;
                    command.Dispose();
                    command = null;
                    CloseConnection();
                    return recordCount;
                }

                //NO Found Results with the Claim No search the alternative fields
                queryString = ConstructQueryWithoutClaimNo(StatusRequest);

                // The command and adapter are reused. The table is still empty because the first
                // fill returned no rows, so it ends up holding only the fallback rows.
                command.CommandText = queryString;
                dataAdapter.SelectCommand = command;
                dataAdapter.FillSchema(FoundedResponses, SchemaType.Mapped);
                dataAdapter.Fill(FoundedResponses);
                recordCount = FoundedResponses.Rows.Count;

                //Get the ClaimIDs from the result
                GetClaimIDsFromDataTable(FoundedResponses);

                dataAdapter.Dispose();
                dataAdapter = null;
                command.Dispose();
                command = null;
                CloseConnection();
                return recordCount;
            }
            catch (Exception ex)
            {
                // Closes the connection and returns -1, so callers can tell an error apart from
                // zero matches.
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Responses in database", typeof(SqlToArray276).ToString());
                CloseConnection();
                return returnValue;
            }
        }

        /// <summary>
        /// Returns one line of error text for a missing name, or an empty string, so callers can
        /// append the results and test the total length.
        /// </summary>
        private String CheckFieldInCollection(String fieldName)
        {
            if (!mDictClaimTable.ContainsKey(fieldName))
                return _db.HeaderTable + " needs to contain field " + fieldName + Environment.NewLine;
            return "";
        }

        Boolean CheckFields()
        {
            var errors = new StringBuilder();
            errors.Append(CheckFieldInCollection("ClaimNo"));
            errors.Append(CheckFieldInCollection("ProviderID"));
            errors.Append(CheckFieldInCollection("SubscriberID"));
            errors.Append(CheckFieldInCollection("MedicalRecordNo"));
            errors.Append(CheckFieldInCollection("BillType"));
            errors.Append(CheckFieldInCollection("ClaimCharges"));
            errors.Append(CheckFieldInCollection("ServiceDateFrom"));
            errors.Append(CheckFieldInCollection("ServiceDateTo"));
            errors.Append(CheckFieldInCollection("DependentID"));
            // Any nonempty text means at least one name is absent, and all missing names are
            // logged together in one entry.
            if (errors.Length > 0)
            {
                Log.Logger.Error(errors.ToString());
                return false;
            }
            return true;
        }

        String ColumnsToReturn()
        {
            // ClaimId is selected as is, while the other columns go through the map.
            // GetClaimIDsFromDataTable later reads it as "ClaimID", which DataTable column lookup
            // matches without regard to case.
            return $"ClaimId, {mDictClaimTable["ClaimNo"]}, {mDictClaimTable["ProviderID"]}, {mDictClaimTable["SubscriberID"]}, {mDictClaimTable["DependentID"]}, {mDictClaimTable["BillType"]}, {mDictClaimTable["ClaimCharges"]}, {mDictClaimTable["ServiceDateFrom"]}, {mDictClaimTable["ServiceDateTo"]}";
        }

        private string ConstructQueryWithClaimNo(DynamicArray StatusRequest)
        {
            // The provider comes from Value(30, 9), and the fallback query uses the same value, so
            // both searches are limited to one provider.
            return
                $"SELECT {ColumnsToReturn()}" +
                $" FROM {_db.HeaderTable} " +
                $"WHERE {mDictClaimTable["ClaimNo"]} = {Quote(StatusRequest.Field(40).StringValue)}" +
                $" AND {mDictClaimTable["ProviderID"]} = {Quote(StatusRequest.Value(30, 9).StringValue)}";
        }
        string ConstructQueryWithoutClaimNo(DynamicArray StatusRequest)
        {
            int loc;
            var sbQueryString= new StringBuilder($"SELECT {ColumnsToReturn()}" +
                $" FROM {_db.HeaderTable}" +
                $" WHERE {mDictClaimTable["SubscriberID"]} = {Quote(StatusRequest.Field(48).StringValue)}" +
                $" AND {mDictClaimTable["ProviderID"]} = {Quote(StatusRequest.Value(30, 9).StringValue)}"
                );

            // Locate searches field 38 for the qualifier and sets loc to its position, and the
            // entry of field 39 at that same position supplies the value. For example, if "BLT"
            // sits at position 2, Value(39, 2) becomes the bill type filter.
            if (StatusRequest.Field(38).Locate("EA", out loc, "AL"))
                sbQueryString.Append($" AND {mDictClaimTable["MedicalRecordNo"]} = {Quote(StatusRequest.Value(39,loc).StringValue)}");
            if (StatusRequest.Field(38).Locate("BLT", out loc, "AL"))
                sbQueryString.Append($" AND {mDictClaimTable["BillType"]} = {Quote(StatusRequest.Value(39, loc).StringValue)}");
            // Each optional filter is added only when its source field is nonempty, and each adds
            // another AND, so more filled fields narrow the search.
            if (StatusRequest.Field(65).StringValue != "")
                sbQueryString.Append($" AND {mDictClaimTable["ClaimCharges"]} = {NumericLiteral(StatusRequest.Oconv("MR2", 65))}");
            if (StatusRequest.Field(63).StringValue != "")
                sbQueryString.Append($" AND {mDictClaimTable["ServiceDateFrom"]} = {Quote(StatusRequest.Oconv("D4/", 63))}");
            if (StatusRequest.Field(64).StringValue != "")
                sbQueryString.Append($" AND {mDictClaimTable["ServiceDateTo"]} = {Quote( StatusRequest.Oconv("D4/", 64))}");
            if (StatusRequest.Field(80).StringValue != "")
                sbQueryString.Append($" AND {mDictClaimTable["DependentID"]} = {Quote(StatusRequest.Field(80).StringValue)}");
            return sbQueryString.ToString();
        }

        string Quote(string fieldValue)
        {
            // Doubles embedded single quotes, so O'Neil becomes 'O''Neil'. A null value yields ''
            // because the ?. result is null and interpolation renders null as empty.
            return $"'{fieldValue?.Replace("'", "''")}'";
        }

        private string NumericLiteral(string fieldValue)
        {
            // Parses with NumberStyles.Number under the invariant culture, so "1,234.50" becomes
            // 1234.50 unquoted. Text that fails to parse, such as "12,5x", falls back to a quoted
            // string.
            return decimal.TryParse(fieldValue, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount)
                ? amount.ToString(CultureInfo.InvariantCulture)
                : Quote(fieldValue);
        }
        /// <summary>
        /// When there are no rows, ClaimIDs is left unchanged. Otherwise it is replaced by a new
        /// array in row order, and the row count is returned either way.
        /// </summary>
        Int32 GetClaimIDsFromDataTable(DataTable foundResponses)
        {
            var rowCount = foundResponses.Rows.Count;
            if (rowCount>0)
            {
                //Status Asks us to send a specific list of CLAIM ID's from a previous Claim inquiry.
                ClaimIDs = new string[rowCount];
                for (int i = 0; i < rowCount; i++)
                {
                    ClaimIDs[i] = foundResponses.Rows[i]["ClaimID"].ToString();
                }
            }
            return rowCount;
        }

        /// <summary>
        /// Both out strings stay empty when any name is missing. The header list comes from the
        /// claim map and the detail list from the detail map, and both start with ClaimID.
        /// </summary>
        private Boolean CheckFieldsResponse(out String headerFields, out String detailFields)
        {
            headerFields = "";
            detailFields = "";
            var errors = new StringBuilder();
            errors.Append(CheckFieldInCollection("StatusCategory"));
            errors.Append(CheckFieldInCollection("Status"));
            errors.Append(CheckFieldInCollection("EffectiveDate"));
            errors.Append(CheckFieldInCollection("AdjudicationDate"));
            errors.Append(CheckFieldInCollection("PaidAmount"));
            errors.Append(CheckFieldInCollection("PaidDate"));
            errors.Append(CheckFieldInCollection("CheckNo"));
            errors.Append(CheckFieldInCollection("PaymentMethod"));
            errors.Append(CheckFieldInCollection("ClaimCharges"));
            // Adds a blank line between header and detail messages in the log, but only when
            // header messages exist.
            if (errors.Length > 0) errors.Append(Environment.NewLine);
            errors.Append(CheckFieldInDetailCollection("StatusCategory"));
            errors.Append(CheckFieldInDetailCollection("Status"));
            errors.Append(CheckFieldInDetailCollection("EffectiveDate"));
            errors.Append(CheckFieldInDetailCollection("PaidAmount"));
            errors.Append(CheckFieldInDetailCollection("LineCharge"));
            if (errors.Length > 0)
            {
                _popUp.Show(PopupStateType.error, "There are Missing Fields.");
                Log.Logger.Error(errors.ToString());
                return false;
            }

            headerFields =
                $"ClaimID, {mDictClaimTable["StatusCategory"]}, {mDictClaimTable["Status"]}, {mDictClaimTable["EffectiveDate"]}, {mDictClaimTable["AdjudicationDate"]}, {mDictClaimTable["PaidAmount"]}, {mDictClaimTable["PaidDate"]}, {mDictClaimTable["CheckNo"]}, {mDictClaimTable["PaymentMethod"]}, {mDictClaimTable["ClaimCharges"]}";
            detailFields =
                $"ClaimID, {mDictDetailTable["StatusCategory"]}, {mDictDetailTable["Status"]}, {mDictDetailTable["EffectiveDate"]}, {mDictDetailTable["PaidAmount"]}, {mDictDetailTable["LineCharge"]}";
            return true;
        }
        private String CheckFieldInDetailCollection(String fieldName)
        {
            if (!mDictDetailTable.ContainsKey(fieldName))
                return _db.DetailTable + " needs to contain field " + fieldName + Environment.NewLine;
            return "";
        }

        private void ClearResponseFields(DynamicArray StatusRequest)
        {
            // Empties fields 100 through 130 inclusive, which is 31 fields.
            for (int i = 100; i <= 130; i++)
            {
                StatusRequest.Field(i).StringValue = "";
            }
        }

        /// <summary>
        /// Returns null when a table name is unset, the connection fails or no adapter can be made.
        /// Returns an empty DynamicArray when the id is not found, and otherwise the RecordFromSQL
        /// result with ItemID set. Exceptions are logged, shown and rethrown.
        /// </summary>
        public DynamicArray RequestItemFromSQL(string ID)
        {
            if (string.IsNullOrEmpty(_db.HeaderTable))
                return null;
            try
            {
                if (!OpenConnection(true)) return null;

                DbCommand command;

                DbDataAdapter dataAdapter;

                if (string.IsNullOrEmpty(_db.HeaderTable) || string.IsNullOrEmpty(_db.DetailTable))
                {
                    const string messageErr = "Read record from SQL: can't get table names";
                    Log.Logger.Error(messageErr);
                    _popUp?.Show(PopupStateType.error, messageErr);
                    return null;
                }

                // Get the record header. Is it in the database?
                var sql = $"Select * from {_db.HeaderTable} where ID ={Quote(ID)}";
                command = _db.Provider.CreateCommand();
                command.Connection = _db.CurrentConnection;
                command.CommandText = sql;
                dataAdapter = _db.Provider.CreateDataAdapter();
                if (dataAdapter == null)
                {
                    const string messageErr = "Read line records from SQL: can't create a data adapter object";
                    Log.Logger.Error(messageErr);
                    _popUp?.Show(PopupStateType.error, messageErr);
                    return null;
                }
                dataAdapter.SelectCommand = command;
                FoundedResponses = new DataTable();

                // This query only confirms that the id exists; its row is not read here.
                dataAdapter.Fill(FoundedResponses);
                _itemClaimStatus = new DynamicArray();

                if (FoundedResponses.Rows.Count == 0)
                {
                    var messageErr = $"Record not found:'{ID}'";
                    Log.Logger.Error(messageErr);
                    _popUp?.Show(PopupStateType.error, messageErr);
                    return _itemClaimStatus;
                }
                // Read the record header
                _itemClaimStatus = RecordFromSQL(ID);
                _itemClaimStatus.ItemID = ID;

                // Tidy up
                command.Dispose();
                dataAdapter.Dispose();
                return _itemClaimStatus;
            }
            catch (Exception ex)
            {
                _popUp?.Show(PopupStateType.error, "Error in method ItemFromSQL of Module SqlToArray276.");
                Log.Logger.Error("Error in method ItemFromSQL of Module SqlToArray276. " + ex.Message, ex.GetType().ToString());

                throw;
            }
        }
    }
}
