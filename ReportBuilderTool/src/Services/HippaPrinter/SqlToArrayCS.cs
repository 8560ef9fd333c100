/*
 * Reads one claim-status record from a header table and its matching detail rows, and packs the
 * values into a multi-level DynamicArray at fixed field, value and subvalue positions.
 * RecordFromSQL opens the connection through OpenConnection and runs two queries that share one
 * command and one @ID parameter: the header row by ID, then the detail rows by ClaimID. It hands
 * the first header row to GetHeaderData and the detail table to GetDetailsData. Those writers map
 * logical field names to column names through the claim and detail dictionaries, turn cell values
 * into strings in FieldInString, and then either store the text or pass it to DynamicArray.Iconv
 * with a conversion code. Qualifier and value pairs are packed into consecutive positions, so only
 * non-empty values take a slot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using DynamicArrayNamespace;
using HIPAAUtilities;
using ReportBuilderTool.Data;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Helpers;
using ReportBuilderTool.Data.ViewModels.FormModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using Serilog;

namespace ReportBuilderTool.Services.HippaPrinter
{
    // Read data from a Claim table
    internal class SqlToArrayCS : IDisposable
    {
        protected DynamicArray _itemClaimStatus;

        #region Database

        /// <summary>
        /// Supplies the connection, the provider factory and the header and detail table names. It
        /// is readonly but is still assigned twice when the two-argument constructor runs, because
        /// C# allows assignment in every constructor.
        /// </summary>
        protected readonly PrinterDBWrapper _db;

        #endregion Database

		#region PopUp
		/// <summary>
		/// Stays null after the parameterless constructor, and after the two-argument one when db
		/// is null, so every use is null-conditional and errors then reach only the log.
		/// </summary>
		protected PopUpService _popUp;
		#endregion PopUp

		/// <summary>
		/// These database and schema names come from DbSchema.GetCSDbSchemas and are stored by both
		/// constructors.
		/// </summary>
		protected string _chDB;
        protected string _chSchema;
        protected string _cdSchema;

        /// <summary>
        /// Maps the logical field names used by the header writers to column names in the header
        /// row. A name missing from this map is skipped silently by FieldInString, so nothing is
        /// written for it.
        /// </summary>
        protected Dictionary<string, string> mDictClaimTable;
        /// <summary>
        /// Does the same mapping as the claim map, but for detail rows, and is read only through
        /// WriteInLineRow and IconvLine.
        /// </summary>
        protected Dictionary<string, string> mDictDetailTable;

        /// <summary>
        /// Creates its own wrapper for Product.ClaimStatus and sets no popup service, so failures
        /// on this path are only logged.
        /// </summary>
        public SqlToArrayCS()
        {
            _db = new PrinterDBWrapper(Product.ClaimStatus);
            (string chDB,string chSchema,string cdSchema) = DbSchema.GetCSDbSchemas();
            _chDB = chDB;
            _chSchema = chSchema;
            _cdSchema = cdSchema;
            mDictClaimTable = DictTable.mDictClaimTable;
            mDictDetailTable = DictTable.mDictDetailTable;
        }

        /// <summary>
        /// Chains to this(), so a self-created wrapper, the schema names and the dictionaries are
        /// already set before this body runs. If db is null it returns at once, keeping that
        /// wrapper and leaving _popUp null even when popUp was supplied.
        /// </summary>
        public SqlToArrayCS(PrinterDBWrapper db, PopUpService popUp) : this()
        {
            if (db == null) return;
            _db = db;
            _popUp = popUp;
            (string chDB,string chSchema,string cdSchema) = DbSchema.GetCSDbSchemas();
            _chDB = chDB;
            _chSchema = chSchema;
            _cdSchema = cdSchema;
            mDictClaimTable = DictTable.mDictClaimTable;
            mDictDetailTable = DictTable.mDictDetailTable;
        }

		#region IDisposable Support
		/// <summary>
		/// Both members are null-checked, so Dispose also runs when the wrapper or the array was
		/// never set.
		/// </summary>
		public void Dispose()
        {
            _db?.CloseConnection();
			_itemClaimStatus?.Dispose();
        }
        #endregion IDisposable Support

        /// <summary>
        /// Checks the subscription first, then looks up the ClaimStatus server settings and opens
        /// the connection. It returns true only when the connection exists, is Open, and both table
        /// names are non-empty. Every failure is logged and shown with the same generic message.
        /// </summary>
        protected bool OpenConnection(bool checkTableNames = true)
		{
            if (!InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimStatus)) { _popUp?.Show(PopupStateType.error, "There are no subscription for claim Status product"); return false; }

			// Users see only this generic text, while the log gets the specific reason for each
			// failure.
			string msgShow = "Error connecting to DataBase, please check the Logs";

			try
			{
				// Matches settings by comparing ProductKey with the enum's description string. If
				// no record matches, dbInfo is null, the next call throws, and the catch below
				// turns that into a false result.
				DatabaseInformationRecord dbInfo = InstantiateQueryRepo.ServersSettings
														.FirstOrDefault(d => d.ProductKey == Product.ClaimStatus.GetEnumDescription())?
														.DatabaseInformationRecord;
				_db.CurrentConnection = _db.OpenConnection(dbInfo.DbEngine,
														   dbInfo.DatabaseServer,
														   dbInfo.DatabaseName,
														   dbInfo.Username,
														   dbInfo.Password,
														   dbInfo.IntegratedSecurity,
														   dbInfo.Port);
			}
			catch (Exception e)
			{
				Log.Logger.Error("Read from database: Can not connect to a database!" + Environment.NewLine + e.Message);
				_popUp?.Show(PopupStateType.error, msgShow);
				return false;
			}
			// Have we connected?
			if (_db.CurrentConnection == null || _db.CurrentConnection.State != ConnectionState.Open)
			{
				Log.Logger.Error("Read from database: Can not connect to a database!");
				_popUp?.Show(PopupStateType.error, msgShow);
				return false;
			}
			// Do we have useful table names?
			if (string.IsNullOrEmpty(_db.HeaderTable))
			{
				Log.Logger.Error("Read from database: Name of header table is not set!");
				_popUp?.Show(PopupStateType.error, msgShow);
				return false;
			}
			// Do we have useful details table names?
			if (string.IsNullOrEmpty(_db.DetailTable))
			{
				Log.Logger.Error("Read from database: Name of detail table is not set!");
				_popUp?.Show(PopupStateType.error, msgShow);
				return false;
			}
			return true;
		} // of OpenConnection

		/// <summary>
		/// Closes the connection only if it is Open, then always clears the reference, so the next
		/// OpenConnection assigns a fresh one.
		/// </summary>
		protected void CloseConnection()
		{
			if (_db.CurrentConnection != null)
			{
				if (_db.CurrentConnection.State == ConnectionState.Open)
					_db.CurrentConnection.Close();
				_db.CurrentConnection = null;
			}
		}

		// Get a DynamicArray from SQL database
		public DynamicArray RecordFromSQL(string ID)
		{
			// Both tables are declared before the try block so the catch block can dispose
			// whichever was created.
			DataTable headerTable = null;
			DataTable detailTable = null;
			try
			{
				// Open connection
				if (!OpenConnection()) return null;

				// Do we have useful table names?
				if (string.IsNullOrEmpty(_db.HeaderTable) || string.IsNullOrEmpty(_db.DetailTable))
				{
					string msg = "Read record from SQL: can't get table names";
					Log.Logger.Error(msg);
					_popUp?.Show(PopupStateType.error, msg);
					return null;
				}
				// Create command
				DbCommand cmd = _db.Provider.CreateCommand();
				if (cmd == null)
				{
					string msg = "Read record from SQL: can't create a command object";
					Log.Logger.Error(msg);
					_popUp?.Show(PopupStateType.error, msg);
					return null;
				}
				cmd.Connection = _db.CurrentConnection;
				// A single @ID parameter is added once and serves both queries; a null ID is sent
				// as an empty string. Table names are concatenated into the SQL text, while the ID
				// is bound as a parameter.
				DbParameter idParam = cmd.CreateParameter();
				idParam.ParameterName = "@ID";
				idParam.Value = ID ?? "";
				cmd.Parameters.Add(idParam);

				// Get header record
				cmd.CommandText = "Select * from " + _db.HeaderTable + " where ID = @ID";
				DbDataAdapter adapter = _db.Provider.CreateDataAdapter();
				if (adapter == null)
				{
					string msg = "Read record from SQL: can't create a data adapter object";
					Log.Logger.Error(msg);
					_popUp?.Show(PopupStateType.error, msg);
					return null;
				}
				adapter.SelectCommand = cmd;
				headerTable = new DataTable();
				adapter.Fill(headerTable);
				var claim = new DynamicArray();
				// An empty array is returned here instead of null, so a missing record can be told
				// apart from the null returned on errors.
				if (headerTable.Rows.Count == 0)
				{
					_popUp?.Show(PopupStateType.info, "Record not found:'" + ID + "'");
					return claim;
				}
				// Only the first row is used, even if several header rows share the ID.
				GetHeaderData(headerTable.Rows[0], claim);
				claim.ItemID = ID;
				// Get details records
				cmd.CommandText = "Select * from " + _db.DetailTable + " where ClaimID = @ID";
				adapter = _db.Provider.CreateDataAdapter();
				if (adapter == null)
				{
					string msg = "Read line records from SQL: can't create a data adapter object";
					Log.Logger.Error(msg);
					_popUp?.Show(PopupStateType.error, msg);
					return null;
				}
				adapter.SelectCommand = cmd;
				detailTable = new DataTable();
				adapter.Fill(detailTable);
				// Each detail row becomes one value position in the line fields, in the order the
				// adapter returned them; the query has no ORDER BY.
				GetDetailsData(detailTable, claim);

				// These objects are disposed only on the success path, while the catch block
				// disposes just the two tables.
				cmd.Dispose();
				adapter.Dispose();
				headerTable.Dispose(); headerTable = null;
				detailTable.Dispose(); detailTable = null;

				return claim;
			}
			catch (Exception e)
			{
				if (headerTable != null) headerTable.Dispose();
				if (detailTable != null) detailTable.Dispose();
				// Unlike the earlier failures, an exception here is logged without a popup, and
				// the caller only receives null.
				Log.Logger.Error("Error in method RecordFromSQL." + Environment.NewLine + e.Message, e.GetType().ToString());
				return null;
			}
		} // of RecordFromSQL

		/// <summary>
		/// Every writer reads the same header row. WriteInRowDependentInfo reads field 75 after
		/// writing it, so its own assignments must come before that check.
		/// </summary>
		protected void GetHeaderData(DataRow row, DynamicArray recordItem)
		{
			WriteInRowHeaderInfo(recordItem, row);

			WriteInRowPayerInfo(recordItem, row);
			WriteInRowReceiverInfo(recordItem, row);
			WriteInRowProviderInfo(recordItem, row);
			WriteInRowSubscriberInfo(recordItem, row);
			WriteInRowDependentInfo(recordItem, row);
			WriteClaimInfo(recordItem, row);
		}

		/// <summary>
		/// Fills the interchange header. Field 14 packs authorization, security and interchange
		/// values as subvalues 1 to 8 of value 1, and the group and transaction-set control numbers
		/// as values 2 and 3. Conversion "D" handles dates and "MT" handles times.
		/// </summary>
		private void WriteInRowHeaderInfo(DynamicArray Claim, DataRow row)
		{
			FieldInArray(row, "TradingPartnerID", Claim.Field(2));
			FieldInArray(row, "TradingPartnerIDQual", Claim.Field(1));
			Iconv(row, "FileDate", Claim, "D", 7);
			Iconv(row, "FileTime", Claim, "MT", 8);
			Iconv(row, "ProcessDate", Claim, "D", 9);
			Iconv(row, "ProcessTime", Claim, "MT", 10);
			FieldInArray(row, "TransactionID", Claim.Field(12));
			FieldInArray(row, "Version", Claim.Field(13));
			FieldInArray(row, "AuthInfoType", Claim.SubValue(14, 1, 1));
			FieldInArray(row, "AuthInfo", Claim.SubValue(14, 1, 2));
			FieldInArray(row, "SecurityInfoType", Claim.SubValue(14, 1, 3));
			FieldInArray(row, "SecurityInfo", Claim.SubValue(14, 1, 4));
			FieldInArray(row, "InterchangeReceiverIDType", Claim.Field(3));
			FieldInArray(row, "InterchangeReceiverID", Claim.Field(4));
			FieldInArray(row, "InterchangeDate", Claim.SubValue(14, 1, 5));
			FieldInArray(row, "InterchangeTime", Claim.SubValue(14, 1, 6));
			FieldInArray(row, "InterchangeControlNo", Claim.SubValue(14, 1, 7));
			FieldInArray(row, "AckRequested", Claim.SubValue(14, 1, 8));
			FieldInArray(row, "AppSenderCode", Claim.Field(5));
			FieldInArray(row, "AppRecieverCode", Claim.Field(6));
			FieldInArray(row, "GroupControlNo", Claim.Value(14, 2));
			FieldInArray(row, "TransactionSetControlNo", Claim.Value(14, 3));
		}

		private void WriteInRowPayerInfo(DynamicArray Claim, DataRow row)
		{
			FieldInArray(row, "PayerEntityID", Claim.Value(20, 1));
			FieldInArray(row, "PayerName", Claim.Value(20, 2));
			FieldInArray(row, "PayerIdQual", Claim.Value(20, 3));
			FieldInArray(row, "PayerID", Claim.Value(20, 4));
			FieldInArray(row, "PayerContact", Claim.Field(15));
			// posPer moves only when a value was written. For example, if Phone is empty and Ext
			// and Fax are set, Ext lands at position 1 with qualifier EX and Fax at position 2
			// with FX.
			int posPer = 1;
			posPer = WritePayerContact(Claim, row, "TE", "PayerPhone", posPer);
			posPer = WritePayerContact(Claim, row, "EX", "PayerExt", posPer);
			posPer = WritePayerContact(Claim, row, "FX", "PayerFax", posPer);
			posPer = WritePayerContact(Claim, row, "EM", "PayerEmail", posPer);
			WritePayerContact(Claim, row, "ED", "PayerEDIAccessNo", posPer);
			FieldInArray(row, "PayerTraceID", Claim.Field(21));
			// A DateTime column here is formatted as yyyyMMdd instead of the default MM/dd/yyyy.
			DateFieldInArray(row, "PayerReceivedDate", Claim.Value(22, 1));
			DateFieldInArray(row, "PayerProcessDate", Claim.Value(22, 2));
		}

		/// <summary>
		/// Fills the receiver name and ID in field 25 and ten status groups in field 27, one value
		/// per group. In each group, subvalue 1 holds the date, 2 to 4 hold the reasons, 5 the
		/// action code, 6 the charges and 8 the message.
		/// </summary>
		private void WriteInRowReceiverInfo(DynamicArray Claim, DataRow row)
		{
			FieldInArray(row, "ReceiverName", Claim.Value(25, 3));
			FieldInArray(row, "ReceiverFirstName", Claim.Value(25, 4));
			FieldInArray(row, "ReceiverMiddleName", Claim.Value(25, 5));
			FieldInArray(row, "ReceiverSuffix", Claim.Value(25, 7));
			FieldInArray(row, "ReceiverIDQual", Claim.Value(25, 8));
			FieldInArray(row, "ReceiverID", Claim.Value(25, 9));
			FieldInArray(row, "ClaimTransactionBatchNo", Claim.Field(26));

			for (int fieldNo = 1; fieldNo <= 10; fieldNo++)
			{
				Iconv(row, "ReceiverSTC" + fieldNo.ToString() + "EffectiveDate", Claim, "D",
										 27, fieldNo, 1);
				for (int reasonNo = 1; reasonNo <= 3; reasonNo++)
				{
					// Shifts reasons 1 to 3 into subvalues 2 to 4, after the effective date in
					// subvalue 1. Each reason is split into three text parts: category, status and
					// entity.
					int idx = reasonNo + 1;
					FieldInArray(row,
								"ReceiverSTC" + fieldNo.ToString() + "StatusCategory" + reasonNo.ToString(),
								Claim.TextValue(27, fieldNo, idx, 1));
					FieldInArray(row,
								"ReceiverSTC" + fieldNo.ToString() + "Status" + reasonNo.ToString(),
								Claim.TextValue(27, fieldNo, idx, 2));
					FieldInArray(row,
								"ReceiverSTC" + fieldNo.ToString() + "EntityID" + reasonNo.ToString(),
								Claim.TextValue(27, fieldNo, idx, 3));
				}
				FieldInArray(row, "ReceiverSTC" + fieldNo.ToString() + "ActionCode", Claim.SubValue(27, fieldNo, 5));
				FieldInArray(row, "ReceiverSTC" + fieldNo.ToString() + "TotalSubmittedCharges", Claim.SubValue(27, fieldNo, 6));
				// This column name has no group number, so a non-empty message is copied into
				// subvalue 8 of all ten groups.
				FieldInArray(row, "ReceiverStatusMessage", Claim.SubValue(27, fieldNo, 8));
			}
			FieldInArray(row, "ReceiverTotalAcceptedQty", Claim.Value(28, 1));
			FieldInArray(row, "ReceiverTotalRejectedQty", Claim.Value(28, 2));
			FieldInArray(row, "ReceiverTotalAcceptedAmt", Claim.Value(29, 1));
			FieldInArray(row, "ReceiverTotalRejectedAmt", Claim.Value(29, 2));
		}

		/// <summary>
		/// Mirrors the receiver layout, one field block further on: the name in 30, the trace in
		/// 31, status groups in 32, references in 33, and totals in 34 and 35.
		/// </summary>
		private void WriteInRowProviderInfo(DynamicArray Claim, DataRow row)
		{
			FieldInArray(row, "ProviderName", Claim.Value(30, 3));
			FieldInArray(row, "ProviderFirstName", Claim.Value(30, 4));
			FieldInArray(row, "ProviderMiddleName", Claim.Value(30, 5));
			FieldInArray(row, "ProviderSuffix", Claim.Value(30, 7));
			FieldInArray(row, "ProviderIDQual", Claim.Value(30, 8));
			FieldInArray(row, "ProviderID", Claim.Value(30, 9));
			FieldInArray(row, "ProviderInfoTraceID", Claim.Field(31));
			for (int fieldNo = 1; fieldNo <= 10; fieldNo++)
			{
				Iconv(row, "ProviderSTC" + fieldNo.ToString() + "EffectiveDate", Claim, "D",
											32, fieldNo, 1);
				for (int reasonNo = 1; reasonNo <= 3; reasonNo++)
				{
					int idx = reasonNo + 1;
					FieldInArray(row,
						"ProviderSTC" + fieldNo.ToString() + "StatusCategory" + reasonNo.ToString(),
						Claim.TextValue(32, fieldNo, idx, 1));
					FieldInArray(row,
						"ProviderSTC" + fieldNo.ToString() + "Status" + reasonNo.ToString(),
						Claim.TextValue(32, fieldNo, idx, 2));
					FieldInArray(row,
						"ProviderSTC" + fieldNo.ToString() + "EntityID" + reasonNo.ToString(),
						Claim.TextValue(32, fieldNo, idx, 3));
				}
				FieldInArray(row, "ProviderSTC" + fieldNo.ToString() + "ActionCode", Claim.SubValue(32, fieldNo, 5));
				FieldInArray(row, "ProviderSTC" + fieldNo.ToString() + "TotalSubmittedCharges", Claim.SubValue(32, fieldNo, 6));
				// Like the receiver message, this single column is copied into subvalue 8 of every
				// status group.
				FieldInArray(row, "ProviderStatusMessage", Claim.SubValue(32, fieldNo, 8));
			}
			// refPos is passed by ref, so each reference that is found takes the next subvalue.
			int refPos = 1;
			WriteInRowProviderRef(Claim, row, "0B", "ProviderStateLicenseNo", ref refPos);
			WriteInRowProviderRef(Claim, row, "1G", "ProviderUPINNo", ref refPos);
			WriteInRowProviderRef(Claim, row, "G2", "ProviderCommercialNo", ref refPos);
			WriteInRowProviderRef(Claim, row, "LU", "ProviderLocationNo", ref refPos);
			WriteInRowProviderRef(Claim, row, "SY", "ProviderSSN", ref refPos);
			WriteInRowProviderRef(Claim, row, "TJ", "ProviderFedTaxID", ref refPos);
			FieldInArray(row, "ProviderTotalAcceptedQty", Claim.Value(34, 1));
			FieldInArray(row, "ProviderTotalRejectedQty", Claim.Value(34, 2));
			FieldInArray(row, "ProviderTotalAcceptedAmt", Claim.Value(35, 1));
			FieldInArray(row, "ProviderTotalRejectedAmt", Claim.Value(35, 2));
		}

		/// <summary>
		/// Writes the number into field 33, value 2, at subvalue refPos. Only if a value was
		/// written does it put the qualifier in value 1 at the same subvalue and advance. If only
		/// UPIN and FedTaxID exist, they land at subvalues 1 and 2 with 1G and TJ.
		/// </summary>
		private void WriteInRowProviderRef(DynamicArray Claim, DataRow row, string qualifier,
											string fieldName, ref int refPos)
		{
			if (FieldInArray(row, fieldName, Claim.SubValue(33, 2, refPos)))
			{
				Claim.SubValue(33, 1, refPos).StringValue = qualifier;
				refPos = refPos + 1;
			}
		}

		/// <summary>
		/// Subscriber names and IDs go in fields 43 to 48, the birth date in 58 and sex in 59.
		/// </summary>
		private void WriteInRowSubscriberInfo(DynamicArray Claim, DataRow row)
		{
			FieldInArray(row, "SubscriberSex", Claim.Field(59));
			FieldInArray(row, "SubscriberName", Claim.Field(43));
			Iconv(row, "SubscriberBirthDate", Claim, "D", 58);

			FieldInArray(row, "SubscriberFirstName", Claim.Field(44));
			FieldInArray(row, "SubscriberMiddleName", Claim.Field(45));
			FieldInArray(row, "SubscriberSuffix", Claim.Field(46));
			FieldInArray(row, "SubscriberIDQual", Claim.Field(47));
			FieldInArray(row, "SubscriberID", Claim.Field(48));
		}

		/// <summary>
		/// Dependent names and IDs go in fields 75 to 80, the birth date in 90 and sex in 91. The
		/// trace number is written to field 40 here.
		/// </summary>
		private void WriteInRowDependentInfo(DynamicArray Claim, DataRow row)
		{
			FieldInArray(row, "DependentSex", Claim.Field(91));
			Iconv(row, "DependentBirthDate", Claim, "D", 90);
			FieldInArray(row, "DependentName", Claim.Field(75));
			FieldInArray(row, "DependentFirstName", Claim.Field(76));
			FieldInArray(row, "DependentMiddleName", Claim.Field(77));
			FieldInArray(row, "DependentSuffix", Claim.Field(78));
			FieldInArray(row, "DependentIDQual", Claim.Field(79));
			FieldInArray(row, "DependentID", Claim.Field(80));
			FieldInArray(row, "TraceNumber", Claim.Field(40));
			// Only a dependent name actually written from the row triggers this, because
			// FieldInArray leaves field 75 untouched when the column is empty.
			if (!string.IsNullOrEmpty(Claim.Field(75).StringValue))
			{
				Claim.Field(60).StringValue = "N"; // Set "Relationship To Subscriber Code" = "Stranger"
			}
		}

		/// <summary>
		/// Packs claim references into fields 38 (qualifiers) and 39 (numbers), then writes charges
		/// and service dates. It then writes ten status groups, each as value reasonNo across
		/// fields 100 to 111.
		/// </summary>
		private void WriteClaimInfo(DynamicArray Claim, DataRow row)
		{
			int refPos = 1;
			refPos = WriteClaimInfoREF(Claim, row, "1K", "PayerClaimNo", refPos);
			refPos = WriteClaimInfoREF(Claim, row, "BLT", "BillType", refPos);
			refPos = WriteClaimInfoREF(Claim, row, "EA", "MedicalRecordNo", refPos);
			refPos = WriteClaimInfoREF(Claim, row, "EJ", "PatientControlNo", refPos);
			refPos = WriteClaimInfoREF(Claim, row, "6P", "GroupNo", refPos);
			refPos = WriteClaimInfoREF(Claim, row, "LU", "LocationNo", refPos);
			refPos = WriteClaimInfoREF(Claim, row, "XZ", "PharmacyPrescriptionNo", refPos);
			refPos = WriteClaimInfoREF(Claim, row, "D9", "ClaimNo", refPos);
			Iconv(row, "ClaimCharges", Claim, "MR2", 65);
			Iconv(row, "ServiceDateFrom", Claim, "D", 63);
			Iconv(row, "ServiceDateTo", Claim, "D", 64);

			for (int reasonNo = 1; reasonNo <= 10; reasonNo++)
			{
				// The first group reads unprefixed columns such as "Status", and groups 2 to 10
				// read "STC2Status" through "STC10Status".
				string fieldPrefix = reasonNo == 1 ? "" : ("STC" + reasonNo.ToString());
				FieldInArray(row, fieldPrefix + "StatusCategory",
						Claim.SubValue(100, reasonNo, 1));
				FieldInArray(row, fieldPrefix + "Status",
						Claim.SubValue(101, reasonNo, 1));
				FieldInArray(row, fieldPrefix + "EntityID",
						Claim.SubValue(102, reasonNo, 1));
				Iconv(row, fieldPrefix + "EffectiveDate", Claim, "D",
						103, reasonNo);
				Iconv(row, fieldPrefix + "AdjudicationDate", Claim, "D",
						106, reasonNo);
				Iconv(row, fieldPrefix + "PaidAmount", Claim, "MR2",
						105, reasonNo);
				Iconv(row, fieldPrefix + "PaidDate", Claim, "D",
						108, reasonNo);
				FieldInArray(row, fieldPrefix + "CheckNo",
						Claim.Value(109, reasonNo));
				FieldInArray(row, fieldPrefix + "ActionCode",
						Claim.Value(110, reasonNo));
				Iconv(row, fieldPrefix + "SubmittedCharges", Claim, "MR2",
						104, reasonNo);
				// Payment method exists only for the first group, so field 107 gets at most one
				// value.
				if (reasonNo == 1)
				{
					FieldInArray(row, "PaymentMethod",
										Claim.Value(107, reasonNo));
				}

				// refReason 2 and 3 map to the column suffixes 1 and 2, and their values go to
				// subvalues 2 and 3 after the main status in subvalue 1.
				for (int refReason = 2; refReason <= 3; refReason++)
				{
					string addStatusNo = (refReason - 1).ToString();
					FieldInArray(row, fieldPrefix + "AddStatusCategory" + addStatusNo,
									Claim.SubValue(100, reasonNo, refReason));
					FieldInArray(row, fieldPrefix + "AddStatus" + addStatusNo,
									Claim.SubValue(101, reasonNo, refReason));
					FieldInArray(row, fieldPrefix + "AddEntityID" + addStatusNo,
									Claim.SubValue(102, reasonNo, refReason));
				}
				FieldInArray(row, fieldPrefix + "StatusMessage",
									Claim.Value(111, reasonNo));
			}
			// Continues from the refPos left by the earlier references, so the voucher ID is
			// packed right after whichever of them were present.
			refPos = WriteClaimInfoREF(Claim, row, "VV", "VoucherID", refPos);
			FieldInArray(row, "SendState", Claim.Field(116));
		}

		/// <summary>
		/// Returns pos + 1 when the number was written and its qualifier set at the same value
		/// position, and returns pos unchanged otherwise.
		/// </summary>
		private int WriteClaimInfoREF(DynamicArray Claim, DataRow row, string qual,
										string fieldName, int pos)
		{
			if (FieldInArray(row, fieldName, Claim.Value(39, pos)))
			{
				Claim.Value(38, pos).StringValue = qual;
				return pos + 1;
			}

			return pos;
		}

		// writes phone number etc for the payer 
		private int WritePayerContact(DynamicArray Claim, DataRow row, string qualifier,
									string fieldName, int posPer)
		{
			if (FieldInArray(row, fieldName, Claim.Value(17, posPer)))
			{
				Claim.Value(16, posPer).StringValue = qualifier;
				return posPer + 1;
			}
			return posPer;
		}

		// Add info from the details table to Claim array
		protected void GetDetailsData(DataTable _benefitsTable, DynamicArray Claim)
		{
			int numLines = _benefitsTable.Rows.Count;
			for (int iLine = 1; iLine <= numLines; iLine++)
			{
				DataRow rowLine = _benefitsTable.Rows[iLine - 1];
				
				WriteInLineRow(rowLine, "ProcedureIDQual", Claim.SubValue(66, iLine, 1));
				WriteInLineRow(rowLine, "ProcedureID", Claim.SubValue(66, iLine, 2));
				IconvLine(rowLine, "LineCharge", Claim, "MR2", 67, iLine);
				WriteInLineRow(rowLine, "RevenueCode", Claim.Value(68, iLine));
				WriteInLineRow(rowLine, "QuantityOfUnits", Claim.Value(69, iLine));
				IconvLine(rowLine, "ServiceDateFrom", Claim, "D", 71, iLine);
				IconvLine(rowLine, "ServiceDateTo", Claim, "D", 72, iLine);
				WriteInLineRow(rowLine, "LineItemControlNo", Claim.Value(70, iLine));
				WriteInLineRow(rowLine, "PharmacyPrescriptionNo", Claim.Value(73, iLine));
				
				for (int indexPos = 1; indexPos <= 10; indexPos++)
				{
					// Uses the same naming rule as the header status groups: no prefix for group
					// 1, and "STC2" to "STC10" after that.
					string fieldPrefix = indexPos == 1 ? "" : ("STC" + indexPos.ToString());
					WriteInLineRow(rowLine, fieldPrefix + "StatusCategory",
											Claim.SubValue(120, iLine, indexPos));
					WriteInLineRow(rowLine, fieldPrefix + "Status",
											Claim.SubValue(121, iLine, indexPos));
					WriteInLineRow(rowLine, fieldPrefix + "EntityID",
											Claim.SubValue(122, iLine, indexPos));
					WriteInLineRow(rowLine, fieldPrefix + "CodeListQualifier",
											Claim.SubValue(119, iLine, indexPos));
					IconvLine(rowLine, fieldPrefix + "EffectiveDate", Claim, "D",
											123, iLine, indexPos);
					WriteInLineRow(rowLine, fieldPrefix + "Message",
											Claim.SubValue(118, iLine, indexPos));
					WriteInLineRow(rowLine, fieldPrefix + "ActionCode",
											Claim.SubValue(135, iLine, indexPos));
					IconvLine(rowLine, fieldPrefix + "BilledAmount", Claim, "MR2", 
											124, iLine, indexPos);
					IconvLine(rowLine, fieldPrefix + "PaidAmount", Claim, "MR2",
											125, iLine, indexPos);

					for (int loopCount = 1; loopCount <= 2; loopCount++)
					{
						// loopCount 1 gives fields 126 to 129 and loopCount 2 gives 130 to 133,
						// one block each for category, status, entity and code-list qualifier.
						int basePos = 122 + loopCount * 4;
						WriteInLineRow(rowLine, fieldPrefix + "AddStatusCategory" + loopCount.ToString(),
											Claim.SubValue(basePos, iLine, indexPos));
						WriteInLineRow(rowLine, fieldPrefix + "AddStatus" + loopCount.ToString(),
											Claim.SubValue(basePos + 1, iLine, indexPos));
						WriteInLineRow(rowLine, fieldPrefix + "AddEntityID" + loopCount.ToString(),
											Claim.SubValue(basePos + 2, iLine, indexPos));
						WriteInLineRow(rowLine, fieldPrefix + "AddCodeListQualifier" + loopCount.ToString(),
											Claim.SubValue(basePos + 3, iLine, indexPos));
					}
					// The same Message column is also written into field 134.
					WriteInLineRow(rowLine, fieldPrefix + "Message",
											Claim.SubValue(134, iLine, indexPos));
				}
			}
		}

		// ------------------------- FUNCTIONS BLOK ------------------------------------
		// STEP4. If a ROW field is not empty, put that
		// ROW field into this Claim dynamic array field
		//-------------------------------------------------------------------------------

		// returns false if there is no element in Row
		// Second argument is a Field Name
		// array[array element] is a Destination  C# Dynamic Array
		private bool FieldInArray(Dictionary<string, string> dict, DataRow row, string CurrentField,
										DynamicArrayElement arrayElement, string value = "", string dateFormat = "")
		{
			if (FieldInString(dict, row, CurrentField, out string strValue, dateFormat))
			{
				arrayElement.StringValue = value == "" ? strValue : value;
				return true;
			}
			return false;	
		}

		// Field to Array, using current table dictionary
		private bool FieldInArray(DataRow row, string CurrentField, DynamicArrayElement arrayElement, string value = "")
		{
			// Uses the claim dictionary and the default date format, so DateTime columns become
			// MM/dd/yyyy, with the time added when it is not midnight.
			return FieldInArray(this.mDictClaimTable, row, CurrentField, arrayElement, value, "");
		}

		private bool DateFieldInArray(DataRow row, string CurrentField, DynamicArrayElement arrayElement, string value = "")
		{
			return FieldInArray(this.mDictClaimTable, row, CurrentField, arrayElement, value, "yyyyMMdd");
		}

		// Write one given field from Line row to Line array
		private void WriteInLineRow(DataRow row, string CurrentField,
									DynamicArrayElement arrayElement,
									string value = "")
		{
			FieldInArray(this.mDictDetailTable, row, CurrentField, arrayElement, value, "");
		}

		// Write one given Row field to a string, which is
		// returned in a method argument.
		// If a row field is not empty, the bool value 'true' is returned.
		// Otherwise false is returned and a string value is an empty string.
		//  Second argument is a Field Name
		private bool FieldInString(Dictionary<string, string> dict, DataRow row, string CurrentField,
				out string value, string dateFormat = "")
		{
			value = "";
			try
			{
				if (dict.ContainsKey(CurrentField))
				{
					string colName = dict[CurrentField];
					object rowValue = row[colName];
					if (rowValue != null && rowValue.ToString().Trim() != "")
					{
						Type recordType = rowValue.GetType();
						if (recordType == Type.GetType("System.DateTime"))
						{
							DateTime date = Convert.ToDateTime(rowValue);
							// With no explicit format, a midnight value prints only the date, and
							// any other time adds HH:mm:ss on a 24-hour clock.
							string format = dateFormat == "" ? (date.TimeOfDay == TimeSpan.Zero
																? "MM/dd/yyyy" : "MM/dd/yyyy HH:mm:ss") : dateFormat;
							value = date.ToString(format, StringFunc.EngCulture);
						}
						else
						{
							// Double and Decimal values are passed through
							// StringFunc.NumberFormat, and every other type is stored as trimmed
							// text.
							value = recordType == Type.GetType("System.Double") ||
												 recordType == Type.GetType("System.Decimal")
													? StringFunc.NumberFormat(rowValue.ToString().Trim())
													: rowValue.ToString().Trim();
						}

						return true;
					}
				}
			}
			catch (Exception e)
			{
				_popUp?.Show(PopupStateType.error, "Error trying write field '" + CurrentField + " '. ");
				Log.Logger.Error("Error trying write field '" + CurrentField + "'. " + e.Message, e.GetType().ToString());
			}
			return false;
		}

		// STEP3. If a Record field is not empty, iconv it
		// and put to a given  field of given array
		// Field conversion.
		// Second argument is a Field Name
		// array is a C# Dynamic Array object
		// fields is an array of 1-3  integers,
		// 	indexing array elements
		//---------------------------------------------------------

		private bool Iconv(DataRow row, string CurrentField, DynamicArray array,
						   string conversion, params int[] fields)
		{
			// fields holds the one to three position indexes (field, value, subvalue) that
			// DynamicArray.Iconv writes to.
			return Iconv(this.mDictClaimTable, row, CurrentField, array, conversion, fields);
		}

		private bool IconvLine(DataRow row, string CurrentField, DynamicArray array,
					   string conversion, params int[] fields)
		{
			return Iconv(this.mDictDetailTable, row, CurrentField, array, conversion, fields);
		}

		/// <summary>
		/// Reads the cell with no date format, so a DateTime column reaches the conversion as
		/// MM/dd/yyyy text, with the time added when it is not midnight. It returns false, writing
		/// nothing, when the column is unmapped or blank.
		/// </summary>
		private bool Iconv(Dictionary<string, string> dict, DataRow row, string CurrentField, DynamicArray array,
							string conversion, params int[] fields)
		{
			if (FieldInString(dict, row, CurrentField, out string strValue))
			{
				array.Iconv(strValue, conversion, fields);
				return true;
			}
			return false;
		}
	}
}
