/*
 * Imports claim headers and service lines from a CSV or Excel file into the EDI_Claims and
 * EDI_ClaimDetail tables. The public ImportData reads the file into a DataSet of two tables and
 * drops blank rows. It checks the columns against the registry field setup and the database
 * schema, and can validate each value against the column types. It then hands the set to the
 * private ImportData, which inserts claim by claim. Detail rows are tied to their header through a
 * ClaimID value equal to the header's ClaimNo in the file. Each row's outcome is kept in its
 * Import_Status and Import_ErrorMessage columns for the status window.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using HIPAAUtilities.ImportData;
using OfficeOpenXml;
using System.Data;
using System.Data.Common;
using OfficeOpenXml.Style;
using HIPAAClaimMaster.DataImport;
using System.Windows.Forms;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using HIPAABase.Messages;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Holds one database wrapper, the registry-backed field setup and the running totals, so one
    /// instance can run several imports in turn. ClearImportData at the start of each public
    /// ImportData call resets the totals and the list of new claim ids. OpenConnection reuses an
    /// open connection of the same type across the steps of one import.
    /// </summary>
    class Import837
    {
        #region Global
        /// <summary>
        /// Registry field setup read once in the constructor, with _detailNodes beside it for
        /// detail fields; the first value of each entry is a path whose part after the first
        /// backslash is the expected spreadsheet column name.
        /// </summary>
        private DynamicArray _headerNodes;
        private DynamicArray _detailNodes;
        private readonly RegistryWrapper _reg;
        /// <summary>
        /// Maps spreadsheet header column names (keys, matched without regard to case in
        /// ImportData) to columns of the StoredPayer table, so the same header row can also feed a
        /// second insert. StoredPatient does the same for the StoredPatient table.
        /// </summary>
        private Dictionary<string, string> StoredPayer;
        private Dictionary<string, string> StoredPatient;
        /// <summary>
        /// Type of the connection last requested from OpenConnection, T for test or P for
        /// production; a request for the other type closes the current connection first.
        /// </summary>
        private string ConnectionType;
        protected readonly DatabaseWrapper _db;

        private const string CLAIM_FIELDS_IMPORT = "ClaimFieldsImport";
        private const string CLAIM_DETAIL_FIELDS_IMPORT = "ClaimDetailFieldsImport";
        private const string PathSeparator = "\\";
        private const string CLAIM_TABLE_NAME = "EDI_Claims";
        private const string CLAIM_DETAILS_TABLE_NAME = "EDI_ClaimDetail";
        /// <summary>
        /// Marker values for column A of CSV and single-sheet files: a data row starting with
        /// #Header# goes to the claim table, one starting with #Detail# to the detail table.
        /// </summary>
        private const string HEADER_PREFIX = "#Header#";
        private const string DETAIL_PREFIX = "#Detail#";
        private const string FILENAME_COLUMN = "FileName";
        private const string TRANSACTION_DATE_COLUMN = "TransactionDate";
        private const string VERSON_COLUMN = "Version";
        /// <summary>
        /// Names of the two bookkeeping columns added to both DataTables; they are left out of
        /// every INSERT column list and skipped by the schema and type checks.
        /// </summary>
        private const string ERROR_MESSAGE = "Import_ErrorMessage";
        private const string STATUS_COLUMN = "Import_Status";
        private const string DEFAULT_KEY_VALUE = "DefaultkeyValue";
        private const string ROW_PROCESS_FAILED = "Failed";
        /// <summary>
        /// ClaimNo in the header table and ClaimID in the detail table hold the same file-level
        /// claim number; that shared text is how detail rows are found for a header row, until the
        /// detail insert writes the new database id into ClaimID.
        /// </summary>
        private const string CLAIM_NUM_COLUMN = "ClaimNo";
        private const string ROW_PROCESS_SUCCESS = "Success";
        private const string CLAIM_TABLE_STORE_PAYER = "StoredPayer";
        private const string CLAIM_TABLE_STORE_PATIENT = "StoredPatient";
        private const string CLAIM_DETAIL_COLUMN = "ClaimID";
 

        
        /// <summary>
        /// Running totals of the current import; TotalAmount sums the AMOUNT column of detail rows,
        /// and it grows only for claims counted as successful.
        /// </summary>
        public long TotalNoOfFailClaims { get; set; }
        public long TotalNoOfSuccessClaims { get; set; }
        public double TotalAmount { get; set; }
        /// <summary>
        /// Database ids of claims inserted together with all their detail rows; the compliance pass
        /// in ImportData reloads each of these, and ids of claims that are rolled back are removed
        /// again.
        /// </summary>
        private List<string> lstNewClaimId = new List<string>();

        #endregion

        #region Constructor
        public Import837()
        {
            // Resets totals and the id list; the field initializer of lstNewClaimId has already
            // run, so Clear works here even though _db and the dictionaries are not set yet.
            ClearImportData();
            _db = new DatabaseWrapper();

            _reg = RegistryWrapper.GetRegistryWrapper();
            // ImportData stops with a setup message before reading any file when this header setup
            // comes back null or with no entries.
            _headerNodes = _reg.GetFieldInArray(CLAIM_FIELDS_IMPORT);
            _detailNodes = _reg.GetFieldInArray(CLAIM_DETAIL_FIELDS_IMPORT);

            StoredPayer = new Dictionary<string, string>();
            // Keys are spreadsheet column names and values are StoredPayer table columns;
            // Dictionary.Add throws on a repeated key, so each key may appear only once here and
            // in StoredPatient.
            StoredPayer.Add("PayerName", "PayerName");
            StoredPayer.Add("PayerIDType", "PayerIDQual");
            StoredPayer.Add("PayerID", "PayerID");
            StoredPayer.Add("PayerAddress", "PayerAddress1");
            StoredPayer.Add("PayerAddress2", "PayerAddress2");
            StoredPayer.Add("PayerCity", "PayerCity");
            StoredPayer.Add("PayerState", "PayerState");
            StoredPayer.Add("PayerZip", "PayerZip");

            StoredPatient = new Dictionary<string, string>();
            StoredPatient.Add("PatientLast", "PatientLastName");
            StoredPatient.Add("PatientFirst", "PatientFirstName");
            StoredPatient.Add("PatientMiddle", "PatientMiddleName");
            StoredPatient.Add("PatientAddress", "PatientAddress1");
            StoredPatient.Add("PatientAddress2", "PatientAddress2");
            StoredPatient.Add("PatientCity", "PatientCity");
            StoredPatient.Add("PatientState", "PatientState");
            StoredPatient.Add("PatientZip", "PatientZip");
            StoredPatient.Add("PatientCountry", "PatientCountry");
            StoredPatient.Add("PatientSubdivision", "PatientSubdivision");
            StoredPatient.Add("PatientIDType", "PatientIDQual");
            StoredPatient.Add("PatientID", "PatientID");
            StoredPatient.Add("PatientSSN", "SSN");
            StoredPatient.Add("PatientMemberID", "MemberID");
            StoredPatient.Add("PatientAgencyClaimNo", "AgencyClaimNo");
            StoredPatient.Add("PatientDOB", "PatientBirthDate");
            StoredPatient.Add("PatientSex", "MemberSex");
            StoredPatient.Add("PatientRelationship", "RelationshipToSubscriber");
            StoredPatient.Add("PregnancyIndicator", "IsPregnant");
            StoredPatient.Add("PatientBirthweight", "NewBornWeight");
            StoredPatient.Add("PatientDeathDate", "DateOfDeath");

        }

        /// <summary>
        /// Runs the whole import of one file and returns true when errormessage ends up empty.
        /// Row-level failures do not make it return false: they are recorded in each row and in the
        /// totals. False comes from a missing path or setup, an unreadable file, no header rows, a
        /// column mismatch, a database column missing, no connection, or an exception. IsFromWindow
        /// decides whether completion and status windows are shown.
        /// </summary>
        public bool ImportData(string filePath, bool IsSingleSheet, bool IsValidateDataBeforeSave, bool IsComplianceCheck, bool IsFromWindow, bool isLiveConnection, out string errormessage)
        {
            Log.GetLog().LogEvent("----------------------------------------------------------------------------");
            Log.GetLog().LogEvent("                          Import Process Start                              ");
            Log.GetLog().LogEvent("----------------------------------------------------------------------------");
            Log.GetLog().LogEvent("File '" + Path.GetFileName(filePath) + "' processing started at " + DateTime.Now.ToString());
            Log.GetLog().LogEvent("\t IsSingleSheet:" + IsSingleSheet.ToString());
            Log.GetLog().LogEvent("\t IsValidateDataBeforeSave:" + IsValidateDataBeforeSave.ToString());
            Log.GetLog().LogEvent("\t IsComplianceCheck:" + IsComplianceCheck.ToString());
            Log.GetLog().LogEvent("\t IsFromWindow:" + IsFromWindow.ToString());
            Log.GetLog().LogEvent("\t IsLiveConnection:" + isLiveConnection.ToString());

            // Totals and new ids are reset first, so after a false return they describe only what
            // this call did before it stopped.
            ClearImportData();
            // The wait cursor is restored in the finally block on every path, including the early
            // returns inside the try.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    errormessage = "Please select file to import";
                    Log.GetLog().LogEvent("\t Please select file to import");
                    return false;
                }

                if (_headerNodes == null || _headerNodes.Count() == 0)
                {
                    errormessage = "Please verify import setup to import data";
                    Log.GetLog().LogEvent("\t Please verify import setup to import data");
                    return false;
                }

                List<string> headerFields = new List<string>();
                // DynamicArray positions start at 1. Each setup entry is split at the first
                // backslash only, so an entry like Claims\Sub\PayerName gives SUB\PAYERNAME, and
                // an entry without a backslash adds no expected name. Names are upper-cased
                // because ValidateExcelFields compares upper-cased spreadsheet names.
                for (int i = 1; i <= _headerNodes.Count(); i++)
                {
                    string[] fv = _headerNodes.Value(i, 1).StringValue.Split(new string[] { PathSeparator }, 2, System.StringSplitOptions.RemoveEmptyEntries);
                    if (fv.Length > 1)
                    {
                        headerFields.Add(System.Convert.ToString(fv[1]).ToUpper());
                    }
                }

                List<string> detailFields = new List<string>();
                // Same extraction for the detail setup; an empty detail setup gives an empty list,
                // which ValidateExcelFields accepts only for a detail table with no columns.
                for (int i = 1; i <= _detailNodes.Count(); i++)
                {
                    string[] fv = _detailNodes.Value(i, 1).StringValue.Split(new string[] { PathSeparator }, 2, System.StringSplitOptions.RemoveEmptyEntries);
                    if (fv.Length > 1)
                    {
                        detailFields.Add(System.Convert.ToString(fv[1]).ToUpper());
                    }
                }

                // The extension decides the reader: .csv in any case goes to ReadCSVFile, any
                // other file to ReadExcelSingleSheetFile when IsSingleSheet is set and otherwise
                // to ReadExcelFile. Each reader returns null on a read error after showing an
                // error box, and the two marker-based readers also on an unknown row marker; a
                // returned set always holds both tables.
                DataSet ds = Path.GetExtension(filePath).ToLower() == ".csv"
                               ? ReadCSVFile(filePath)
                               : IsSingleSheet ? ReadExcelSingleSheetFile(filePath)
                                              : ReadExcelFile(filePath);

                if (ds == null)
                {
                    Log.GetLog().LogEvent("\t Fail to read data");
                    errormessage = "You have selected invalid data file, Please check and try again.";
                    return false;
                }

                DataTable dtHeader = ds.Tables[CLAIM_TABLE_NAME];
                DataTable dtDetail = ds.Tables[CLAIM_DETAILS_TABLE_NAME];

                // Rows whose every field is DBNull or blank text are dropped. CopyToDataTable
                // throws on an empty sequence, so when all rows are blank the schema-only Clone is
                // used instead, which leads to the no-record message below. The copy gets the same
                // table name so later lookups by name still find it after the old table is
                // replaced.
                if (dtHeader.Rows.Count > 0)
                {
                    var models = from row in dtHeader.Rows.Cast<DataRow>()
                                 where !row.ItemArray.All(field => field is System.DBNull || string.IsNullOrWhiteSpace(field as string))
                                 select row;

                    var dtHeaderClean = models.Any() ? models.CopyToDataTable() : dtHeader.Clone();
                    dtHeaderClean.TableName = CLAIM_TABLE_NAME;

                    ds.Tables.Remove(CLAIM_TABLE_NAME);
                    ds.Tables.Add(dtHeaderClean);
                }

                // Same cleanup for detail rows; an empty detail table is allowed, and a claim
                // without detail rows can still be imported.
                if (dtDetail.Rows.Count > 0)
                {
                    var models = from row in dtDetail.Rows.Cast<DataRow>()
                                 where !row.ItemArray.All(field => field is System.DBNull || string.IsNullOrWhiteSpace(field as string))
                                 select row;
                    var dtDetailClean = models.Any() ? models.CopyToDataTable() : dtDetail.Clone();
                    dtDetailClean.TableName = CLAIM_DETAILS_TABLE_NAME;
                    ds.Tables.Remove(CLAIM_DETAILS_TABLE_NAME);
                    ds.Tables.Add(dtDetailClean);
                }

                // Only the header table must have rows, so for example a file whose header rows
                // are all blank ends here even with detail rows present.
                if (ds.Tables[CLAIM_TABLE_NAME].Rows.Count == 0)
                {
                    Log.GetLog().LogEvent("\t No record found to import or having invalid data, Please check data");
                    errormessage = "No record found to import or having invalid data, Please check data.";
                    return false;
                }

                // Column names must match the registry setup in count and in name, case ignored,
                // before the database is queried at all.
                if (!ValidateExcelFields(ds, headerFields, detailFields))
                {
                    Log.GetLog().LogEvent("\t Selected file has invalid fields.");
                    errormessage = "Selected file has invalid fields.";
                    return false;
                }

                // Both tables are checked before stopping, so one run logs the missing columns of
                // header and detail together; a failed connection or a query error also lands in
                // this list and stops the import.
                List<string> lstErrorMessage = new List<string>();
                ValidateExcelColumnExistsInDB(ds.Tables[CLAIM_TABLE_NAME], CLAIM_TABLE_NAME, isLiveConnection, ref lstErrorMessage);
                ValidateExcelColumnExistsInDB(ds.Tables[CLAIM_DETAILS_TABLE_NAME], CLAIM_DETAILS_TABLE_NAME, isLiveConnection, ref lstErrorMessage);
                if (lstErrorMessage.Count > 0)
                {
                    Log.GetLog().LogEvent("\t ***************************************************************************************");
                    Log.GetLog().LogEvent("\t \t BELOW COLUMN NOT EXISTS IN DATABASE TABLE");
                    Log.GetLog().LogEvent("\t ***************************************************************************************");

                    foreach (string msg in lstErrorMessage)
                    {
                        Log.GetLog().LogEvent("\t " + msg);
                    }
                    Log.GetLog().LogEvent("\t ****************************************  END  ****************************************");

                    errormessage = "Some column not exists in databae.";
                    return false;
                }
                // Optional value validation. The bookkeeping columns are added first so
                // ValidateDataBeforeSave and CheckErrorExists can write to them. CLAIMID is
                // matched without case, which keeps the detail ClaimID column, holding the file
                // claim number rather than a database id, out of the type checks.
                if (IsValidateDataBeforeSave)
                {
                    List<string> excludeFields = new List<string>();
                    excludeFields.Add("CLAIMID");

                    DataTable dtH = ds.Tables[CLAIM_TABLE_NAME];

                    #region Create new columns in header table
                    // FileName, TransactionDate and Version are added here so the header table has
                    // them while it is validated; the private ImportData adds them only if still
                    // missing and fills blank values at insert time.
                    if (!dtH.Columns.Contains(FILENAME_COLUMN))
                    {
                        dtH.Columns.Add(FILENAME_COLUMN);
                    }
                    if (!dtH.Columns.Contains(TRANSACTION_DATE_COLUMN))
                    {
                        dtH.Columns.Add(TRANSACTION_DATE_COLUMN);
                    }
                    if (!dtH.Columns.Contains(VERSON_COLUMN))
                    {
                        dtH.Columns.Add(VERSON_COLUMN);
                    }
                    if (!dtH.Columns.Contains(ERROR_MESSAGE))
                    {
                        dtH.Columns.Add(ERROR_MESSAGE);
                    }
                    if (!dtH.Columns.Contains(STATUS_COLUMN))
                    {
                        dtH.Columns.Add(STATUS_COLUMN);
                    }
                    #endregion

                    DataTable dtD = ds.Tables[CLAIM_DETAILS_TABLE_NAME];

                    #region Create new columns in detail table
                    if (!dtD.Columns.Contains(ERROR_MESSAGE))
                    {
                        dtD.Columns.Add(ERROR_MESSAGE);
                    }
                    if (!dtD.Columns.Contains(STATUS_COLUMN))
                    {
                        dtD.Columns.Add(STATUS_COLUMN);
                    }
                    #endregion

                    ds.Tables.Remove(CLAIM_TABLE_NAME);
                    ds.Tables.Add(dtH);
                    ds.Tables.Remove(CLAIM_DETAILS_TABLE_NAME);
                    ds.Tables.Add(dtD);

                    // Rows with problems get Import_Status Failed and a message in
                    // Import_ErrorMessage; rows without problems keep a null message, which
                    // CheckErrorExists relies on when choosing claims to skip.
                    ValidateDataBeforeSave(ds.Tables[CLAIM_TABLE_NAME], CLAIM_TABLE_NAME, ERROR_MESSAGE, STATUS_COLUMN, excludeFields, isLiveConnection);
                    ValidateDataBeforeSave(ds.Tables[CLAIM_DETAILS_TABLE_NAME], CLAIM_DETAILS_TABLE_NAME, ERROR_MESSAGE, STATUS_COLUMN, excludeFields, isLiveConnection);
                }

                Log.GetLog().LogEvent("\t Start Import Data");
                // Inserts the rows; errormessage comes back empty unless no connection could be
                // opened, so the compliance pass and the status window below run even when some
                // claims failed.
                ImportData(ds, IsValidateDataBeforeSave, filePath, ref lstNewClaimId, isLiveConnection, out errormessage);
                Log.GetLog().LogEvent("\t End Import Data");

                if (string.IsNullOrEmpty(errormessage))
                {
                    // The private ImportData closes the connection when it finishes, so it is
                    // opened again for the compliance pass.
                    bool connOpen = OpenConnection(isLiveConnection ? "P" : "T");

                    if (connOpen)
                    {
                        SqlToArray fromDB = new SqlToArray(_db);
                        // Each newly inserted claim is loaded through SqlToArray from both claim
                        // tables by its database id and passed to the compliance check; the log
                        // text gathered afterwards is shown in a non-modal results window only
                        // when it has content.
                        if (IsComplianceCheck)
                        {
                            Log complianceLog = Log.GetLog();
                            LogUtil.FormIsVisible = true;
                            LogUtil.NewLogItem();
                            LogUtil.FormIsVisible = false;

                            foreach (string cid in lstNewClaimId)
                            {
                                Create837.CheckDynArrayFromDBOnCompliance(fromDB.ItemFromSQL(cid, CLAIM_TABLE_NAME, CLAIM_DETAILS_TABLE_NAME, false, true), cid);
                            }

                            string result = complianceLog.ItemLogStringValue();

                            if (!string.IsNullOrEmpty(result))
                            {
                                FrmProcessResults test = new FrmProcessResults();
                                test.txtProcessResults.Text = result;
                                if (!string.IsNullOrWhiteSpace(test.txtProcessResults.Text))
                                {
                                    test.Show();
                                }
                            }
                        }
                        _db.CloseConnection();
                    }

                    // The status window receives the DataSet itself, so every header and detail
                    // row shows the Import_Status and Import_ErrorMessage recorded during
                    // validation and insert.
                    if (IsFromWindow)
                    {
                        HIPAAMessageBox.ShowInformation("Data import process has completed", "Process Status");

                        FrmExcelImportStatus frmExcelStatus = new FrmExcelImportStatus(ds);
                        frmExcelStatus.ShowDialog();
                        frmExcelStatus.FormClosed += (_, e) => { };
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised by a status window, ends the call with its
                // message as errormessage; claims already inserted stay in the database.
                Log.GetLog().LogEvent("\t ERROR OCCUR");
                Log.GetLog().LogEvent("\t ERROR: " + ex.Message);

                errormessage = ex.Message;
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // Reached after the insert step; true means errormessage is empty.
            return string.IsNullOrEmpty(errormessage);
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Reads a CSV file through an in-memory EPPlus worksheet into two text tables. Row 1 holds
        /// the header column names and row 2 the detail column names, each from column B onward,
        /// with any marker in column A skipped. Every later row needs #Header# or #Detail# in
        /// column A, and its column B value lands in table column 0. Rows with an empty first cell
        /// are skipped anywhere in the file.
        /// </summary>
        private DataSet ReadCSVFile(string filePath)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(CLAIM_TABLE_NAME);
            ds.Tables.Add(CLAIM_DETAILS_TABLE_NAME);

            DataTable dtHeader = ds.Tables[CLAIM_TABLE_NAME];
            DataTable dtDetail = ds.Tables[CLAIM_DETAILS_TABLE_NAME];

            // The culture is a new CultureInfo built from the current culture's name, so the date
            // and decimal settings changed below apply only to this load.
            var format = new ExcelTextFormat()
            {
                Delimiter = ',',
                Culture = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.ToString()),
                TextQualifier = '"'
            };

            format.Culture.DateTimeFormat.ShortDatePattern = "MM/dd/yyyy";
            format.Culture.NumberFormat.NumberDecimalSeparator = ",";
            format.Encoding = new System.Text.UTF8Encoding();

            try
            {
                var fileName = filePath;

                var fileinfo = new FileInfo(fileName);
                using (var package = new ExcelPackage())
                {
                    var worksheet = package.Workbook.Worksheets.Add("Sheet 1");
                    // LoadFromText fills the sheet from A1, splitting on commas with double quotes
                    // as text qualifier; values may arrive as numbers or dates, which the loop
                    // below turns back into text.
                    worksheet.Cells["A1"].LoadFromText(fileinfo, format);

                    // Columns and rows run to the last used cell. An empty file leaves Dimension
                    // null, and the resulting exception ends in the catch with the error box and a
                    // null result.
                    int notExpectedColIdx = worksheet.Dimension.End.Column;

                    // Find the right table to use for this row
                    var rows = worksheet.Dimension.End.Row;


                    // Start with 1 to get the Column names, just and example
                    for (int rowIdx = 1; rowIdx <= rows; rowIdx++)
                    {
                        string rowType = Convert.ToString(worksheet.Cells[rowIdx, 1].Value).Trim();
                        if (string.IsNullOrEmpty(rowType))
                        {
                            continue;
                        } // Next line, empty lines are acceptable

                        DataRow workRow = null;
                        // From row 3 on, an unknown marker in column A makes the whole read return
                        // null, which ImportData reports as an invalid file; rows with a blank
                        // marker were already skipped above.
                        if (rowIdx > 2)
                        {
                            if (rowType == HEADER_PREFIX)
                            {
                                workRow = dtHeader.NewRow();
                            }
                            else if (rowType == DETAIL_PREFIX)
                            {
                                workRow = dtDetail.NewRow();
                            }

                            if (workRow == null)
                            {
                                return null;
                            }
                        }

                        // Start with 1 to get the Column names, just and example
                        for (int colIdx = 1; colIdx <= notExpectedColIdx; colIdx++)
                        {
                            if (worksheet.Cells[rowIdx, colIdx].Value != null)
                            {
                                string cellValue = string.Empty;
                                // Date cells become MM/dd/yyyy text; a value that fails to convert
                                // is dropped without a message and leaves cellValue empty, so the
                                // cell stays unset.
                                if (worksheet.Cells[rowIdx, colIdx].Value.GetType().Name == "DateTime")
                                {
                                    try
                                    {
                                        string dtVal = (worksheet.Cells[rowIdx, colIdx].Value)?.ToString().Trim();
                                        if (!string.IsNullOrEmpty(dtVal) && Convert.ToString(dtVal).Trim().ToUpper() != "NULL")
                                        {
                                            cellValue = Convert.ToDateTime(dtVal).ToString("MM/dd/yyyy");
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    cellValue = (worksheet.Cells[rowIdx, colIdx].Value)?.ToString().Trim();
                                }

                                // Empty cells and cells equal to a marker are skipped, so in rows
                                // 1 and 2 each name takes the next column position of its table;
                                // the name rows need a name in every used column from B onward for
                                // names and data to line up.
                                if (!string.IsNullOrEmpty(cellValue) && cellValue != HEADER_PREFIX && cellValue != DETAIL_PREFIX)
                                {
                                    // save columns
                                    if (rowIdx == 1)
                                    {
                                        // Header table structure
                                        dtHeader.Columns.Add(cellValue);
                                    }
                                    else if (rowIdx == 2)
                                    {
                                        // Detail table structure
                                        dtDetail.Columns.Add(cellValue);
                                    }
                                    else
                                    {
                                        // Column B maps to index 0, so for example the value in
                                        // column D (4) goes to table column 2. A cell beyond the
                                        // number of names of its table is ignored, and the text
                                        // NULL in any case is stored as a database null.
                                        int workCol = colIdx - 2;
                                        if (rowType == HEADER_PREFIX)
                                        {
                                            if (workCol < dtHeader.Columns.Count)
                                            {
                                                workRow[workCol] = string.IsNullOrEmpty(cellValue) || Convert.ToString(cellValue).Trim().ToUpper() == "NULL" ? null : cellValue;
                                            }
                                        }
                                        else if (rowType == DETAIL_PREFIX)
                                        {
                                            if (workCol < dtDetail.Columns.Count)
                                            {
                                                workRow[workCol] = string.IsNullOrEmpty(cellValue) || Convert.ToString(cellValue).Trim().ToUpper() == "NULL" ? null : cellValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Rows 1 and 2 never create a DataRow, so only data rows are added here,
                        // each to the table chosen by its marker.
                        if (workRow != null)
                        {
                            if (rowType == HEADER_PREFIX)
                            {
                                dtHeader.Rows.Add(workRow);
                            }
                            else if (rowType == DETAIL_PREFIX)
                            {
                                dtDetail.Rows.Add(workRow);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.GetLog().LogEvent("\t ERROR OCCUR");
                Log.GetLog().LogEvent("\t ERROR: " + e.Message);
                HIPAAMessageBox.ShowError(e.Message, "Error");
                return null;
            }

            return ds;

        }
        /// <summary>
        /// Same layout and rules as ReadCSVFile, but for the worksheet at index 1 of an Excel
        /// workbook. The date conversion has no local try here, so a date cell that cannot be
        /// converted ends the whole read through the outer catch with an error box and a null
        /// result.
        /// </summary>
        private DataSet ReadExcelSingleSheetFile(string filePath)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(CLAIM_TABLE_NAME);
            ds.Tables.Add(CLAIM_DETAILS_TABLE_NAME);

            DataTable dtHeader = ds.Tables[CLAIM_TABLE_NAME];
            DataTable dtDetail = ds.Tables[CLAIM_DETAILS_TABLE_NAME];

            try
            {
                FileInfo existingFile = new FileInfo(filePath);
                using (ExcelPackage package = new ExcelPackage(existingFile))
                {
                    ExcelWorksheet worksheet = package.Workbook.Worksheets[1];

                    int notExpectedColIdx = worksheet.Dimension.End.Column;

                    // Find the right table to use for this row
                    var rows = worksheet.Dimension.End.Row;

                    // Start with 1 to get the Column names, just and example
                    for (int rowIdx = 1; rowIdx <= rows; rowIdx++)
                    {
                        string rowType = Convert.ToString(worksheet.Cells[rowIdx, 1].Value).Trim();
                        if (string.IsNullOrEmpty(rowType))
                        {
                            continue;
                        } // Next line, empty lines are acceptable

                        DataRow workRow = null;
                        if (rowIdx > 2)
                        {
                            if (rowType == HEADER_PREFIX)
                            {
                                workRow = dtHeader.NewRow();
                            }
                            else if (rowType == DETAIL_PREFIX)
                            {
                                workRow = dtDetail.NewRow();
                            }

                            if (workRow == null)
                            {
                                return null;
                            }
                        }

                        // Start with 1 to get the Column names, just and example
                        for (int colIdx = 1; colIdx <= notExpectedColIdx; colIdx++)
                        {
                            if (worksheet.Cells[rowIdx, colIdx].Value != null)
                            {
                                string cellValue = string.Empty;
                                if (worksheet.Cells[rowIdx, colIdx].Value.GetType().Name == "DateTime")
                                {
                                    string dtVal = (worksheet.Cells[rowIdx, colIdx].Value)?.ToString().Trim();
                                    if (!string.IsNullOrEmpty(dtVal) && Convert.ToString(dtVal).Trim().ToUpper() != "NULL")
                                    {
                                        cellValue = Convert.ToDateTime(dtVal).ToString("MM/dd/yyyy");
                                    }
                                }
                                else
                                {
                                    cellValue = (worksheet.Cells[rowIdx, colIdx].Value)?.ToString().Trim();
                                }

                                if (!string.IsNullOrEmpty(cellValue) && cellValue != HEADER_PREFIX && cellValue != DETAIL_PREFIX)
                                {
                                    // save columns
                                    if (rowIdx == 1)
                                    {
                                        // Header table structure
                                        dtHeader.Columns.Add(cellValue);
                                    }
                                    else if (rowIdx == 2)
                                    {
                                        // Detail table structure
                                        dtDetail.Columns.Add(cellValue);
                                    }
                                    else
                                    {
                                        int workCol = colIdx - 2;
                                        if (rowType == HEADER_PREFIX)
                                        {
                                            if (workCol < dtHeader.Columns.Count)
                                            {
                                                workRow[workCol] = string.IsNullOrEmpty(cellValue) || Convert.ToString(cellValue).Trim().ToUpper() == "NULL" ? null : cellValue;
                                            }
                                        }
                                        else if (rowType == DETAIL_PREFIX)
                                        {
                                            if (workCol < dtDetail.Columns.Count)
                                            {
                                                workRow[workCol] = string.IsNullOrEmpty(cellValue) || Convert.ToString(cellValue).Trim().ToUpper() == "NULL" ? null : cellValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (workRow != null)
                        {
                            if (rowType == HEADER_PREFIX)
                            {
                                dtHeader.Rows.Add(workRow);
                            }
                            else if (rowType == DETAIL_PREFIX)
                            {
                                dtDetail.Rows.Add(workRow);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.GetLog().LogEvent("\t ERROR OCCUR");
                Log.GetLog().LogEvent("\t ERROR: " + e.Message);
                HIPAAMessageBox.ShowError(e.Message, "Error");
                return null;
            }

            return ds;
        }
        /// <summary>
        /// Reads a workbook without row markers: the first worksheet becomes the header table and
        /// every other worksheet the detail table. In each sheet row 1 gives the column names from
        /// column A on, and each later row becomes one DataRow; blank rows are kept here and
        /// removed by ImportData.
        /// </summary>
        private DataSet ReadExcelFile(string filepath)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(CLAIM_TABLE_NAME);
            ds.Tables.Add(CLAIM_DETAILS_TABLE_NAME);

            try
            {
                FileInfo existingFile = new FileInfo(filepath);
                using (ExcelPackage package = new ExcelPackage(existingFile))
                {
                    foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets)
                    {
                        // Position 0 in the worksheet list picks the header table; a second and
                        // any further sheet all add columns and rows to the detail table, and a
                        // column name repeated there makes Columns.Add throw, which ends in the
                        // catch.
                        DataTable dt = ds.Tables[(package.Workbook.Worksheets.ToList().IndexOf(worksheet) == 0) ? CLAIM_TABLE_NAME : CLAIM_DETAILS_TABLE_NAME];
                        int colCount = worksheet.Dimension.End.Column;

                        var rows = worksheet.Dimension.End.Row;

                        for (int i = 1; i <= rows; i++)
                        {
                            if (i == 1)
                            {
                                for (int j = 1; j <= colCount; j++)
                                {
                                    {
                                        // Every column up to the last used one gets a column, even
                                        // when its name cell is empty, so sheet column j always
                                        // maps to table column j - 1.
                                        string columnName = (worksheet.Cells[i, j].Value)?.ToString().Trim();
                                        dt.Columns.Add(columnName);
                                    }
                                }
                            }
                            else
                            {
                                DataRow dataRow = dt.NewRow();
                                for (int j = 1; j <= colCount; j++)
                                {
                                    if (worksheet.Cells[i, j].Value != null)
                                    {
                                        // Date cells are stored as MM/dd/yyyy text and then skip
                                        // the general assignment below through continue; a failing
                                        // conversion leaves the cell null.
                                        if (worksheet.Cells[i, j].Value.GetType().Name == "DateTime")
                                        {
                                            try
                                            {
                                                string cellVal = (worksheet.Cells[i, j].Value)?.ToString().Trim();
                                                if (!string.IsNullOrEmpty(cellVal) && Convert.ToString(cellVal).Trim().ToUpper() != "NULL")
                                                {
                                                    dataRow[j - 1] = Convert.ToDateTime(cellVal).ToString("MM/dd/yyyy");
                                                }

                                                continue;
                                            }
                                            catch
                                            {
                                                continue;
                                            }

                                        }
                                        string cellValue = (worksheet.Cells[i, j].Value)?.ToString().Trim();
                                        // The text NULL in any case is stored as a database null,
                                        // the same as an empty cell.
                                        dataRow[j - 1] = string.IsNullOrEmpty(cellValue) || Convert.ToString(cellValue).Trim().ToUpper() == "NULL" ? null : cellValue;
                                    }
                                }
                                dt.Rows.Add(dataRow);
                            }
                        }
                    }

                }

                return ds;

            }
            catch (Exception e)
            {
                Log.GetLog().LogEvent("\t ERROR OCCUR");
                Log.GetLog().LogEvent("\t ERROR: " + e.Message);
                HIPAAMessageBox.ShowError(e.Message, "Error");
                return null;
            }
        }
        /// <summary>
        /// Validate Excel file header and detail fields with Setup of fields.
        /// Spreadsheet setup header count must be equal to Spreadsheet header count
        /// Spreadsheet setup header fields must be exists in Spreadsheet. 
        /// Spreadsheet setup details count must be equal to Spreadsheet details count
        /// Spreadsheet setup details fields must be exists in Spreadsheet. 
        /// </summary>
        /// <param name="ds">Spreadsheet</param>
        /// <param name="headerFields"> Spreadsheet Setup Header Columns</param>
        /// <param name="detailFields">Spreadsheet Setup Detail Columns</param>
        /// <returns>Return true if all fields are valid</returns>
        private bool ValidateExcelFields(DataSet ds, List<string> headerFields, List<string> detailFields)
        {
            DataTable dt = ds.Tables[CLAIM_TABLE_NAME];
            List<string> excelHeaderColumns = new List<string>();
            foreach (DataColumn dc in dt.Columns)
            {
                excelHeaderColumns.Add(Convert.ToString(dc).ToUpper());
            }

            // Count and names are checked in both directions: every spreadsheet column must be in
            // the setup, and every setup name in the spreadsheet; both sides are compared in upper
            // case.
            bool countMatchH = true;
            if (dt.Columns.Count != headerFields.Count)
            {
                countMatchH = false;
            }

            bool spreadSheetHeaderFieldsMatch = true;
            StringBuilder spreadSheetColumnName = new StringBuilder();
            foreach (DataColumn dc in dt.Columns)
            {
                if (!headerFields.Contains(Convert.ToString(dc.ColumnName).ToUpper()))
                {
                    spreadSheetColumnName.Append(dc.ColumnName + ",");
                    spreadSheetHeaderFieldsMatch = false;
                }
            }

            // This setup-side check and the one for detail fields only add log lines; the returned
            // value depends on the two counts and the two spreadsheet-side checks.
            bool spreadSheetSetUpHeaderFieldsMatch = true;
            StringBuilder setupColumnName = new StringBuilder();
            foreach (string dc in headerFields)
            {
                if (!excelHeaderColumns.Contains(dc))
                {
                    spreadSheetSetUpHeaderFieldsMatch = false;
                    setupColumnName.Append(dc + ",");
                }
            }


            bool countMatchD = true;
            DataTable dtD = ds.Tables[CLAIM_DETAILS_TABLE_NAME];
            List<string> excelDetailsColumns = new List<string>();
            foreach (DataColumn dc in dtD.Columns)
            {
                excelDetailsColumns.Add(Convert.ToString(dc).ToUpper());
            }
            if (dtD.Columns.Count != detailFields.Count)
            {
                countMatchD = false;
            }

            bool spreadSheetDetailFieldsMatch = true;
            StringBuilder spreadSheetDetailColumnName = new StringBuilder();
            foreach (DataColumn dc in dtD.Columns)
            {
                if (!detailFields.Contains(Convert.ToString(dc.ColumnName).ToUpper()))
                {
                    spreadSheetDetailColumnName.Append(dc.ColumnName + ",");
                    spreadSheetDetailFieldsMatch = false;
                }
            }

            bool spreadSheetSetUpDetailFieldsMatch = true;
            StringBuilder setupDetailColumnName = new StringBuilder();
            foreach (string dc in detailFields)
            {
                if (!excelDetailsColumns.Contains(dc))
                {
                    spreadSheetSetUpDetailFieldsMatch = false;
                    setupDetailColumnName.Append(dc + ",");
                }
            }

            // One banner and one END line frame all the mismatch lines logged in between.
            if (!countMatchH || !spreadSheetHeaderFieldsMatch || !countMatchD || !spreadSheetDetailFieldsMatch)
            {
                Log.GetLog().LogEvent("\t ***************************************************************************************");
                Log.GetLog().LogEvent("\t \t SPREAD SHEET AND SETUP COLUMN NOT MATCH:");
                Log.GetLog().LogEvent("\t ***************************************************************************************");
            }
            if (!countMatchH)
            {
                Log.GetLog().LogEvent("\t Spread sheet column and Spread sheet setup header column count does not match.");
            }
            if (!spreadSheetHeaderFieldsMatch)
            {
                Log.GetLog().LogEvent("\t Header Column not exists in SetUp:" + spreadSheetColumnName.ToString().TrimEnd(new char[] { ',' }));
            }

            if (!spreadSheetSetUpHeaderFieldsMatch)
            {
                Log.GetLog().LogEvent("\t Header Column not exists in Spread sheet:" + setupColumnName.ToString().TrimEnd(new char[] { ',' }));
            }

            if (!countMatchD)
            {
                Log.GetLog().LogEvent("\t Spread sheet column and Spread sheet setup details column count does not match..");
            }
            if (!spreadSheetDetailFieldsMatch)
            {
                Log.GetLog().LogEvent("\t Detail Column not exists in SetUp:" + spreadSheetDetailColumnName.ToString().TrimEnd(new char[] { ',' }));
            }

            if (!spreadSheetSetUpDetailFieldsMatch)
            {
                Log.GetLog().LogEvent("\t Detail Column not exists in Spread sheet:" + setupDetailColumnName.ToString().TrimEnd(new char[] { ',' }));
            }
            if (!countMatchH || !spreadSheetHeaderFieldsMatch || !countMatchD || !spreadSheetDetailFieldsMatch)
            {
                Log.GetLog().LogEvent("\t ****************************************  END  ****************************************");
            }
            if (countMatchH && spreadSheetHeaderFieldsMatch && countMatchD && spreadSheetDetailFieldsMatch)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Makes sure _db holds an open connection of the requested type, T for test and P for
        /// production. An open connection of the same type is reused; one of the other type is
        /// closed and replaced. Success also needs the header and detail table names set on _db.
        /// Failures are written to the error log and give false rather than an exception.
        /// </summary>
        private bool OpenConnection(string connectionType)
        {
            try
            {
                if (_db.CurrentConnection != null)
                {
                    if (connectionType != this.ConnectionType)
                    {
                        _db.CurrentConnection.Close();
                    }
                    else
                    {
                        if (_db.CurrentConnection.State == System.Data.ConnectionState.Open)
                        {
                            return true;
                        }
                    }
                }

                // The type is stored before opening, so a failed open still records it; the next
                // call of the same type finds the connection not Open and tries to open again.
                this.ConnectionType = connectionType;
                if (connectionType == "T")
                {
                    _db.OpenTestSQLConnection(false);
                }
                else if (connectionType == "P")
                {
                    _db.OpenProductionSQLConnection(false, "", false);
                }
            }
            catch (Exception e)
            {
                Log.GetLog().ErrorMessage("Read from database: Can not connect to a database!" + Environment.NewLine + e.Message);
                return false;
            }
            if (_db.CurrentConnection == null || _db.CurrentConnection.State != System.Data.ConnectionState.Open)
            {
                Log.GetLog().ErrorMessage("Read from database: Can not connect to a database!");
                return false;
            }
            if (string.IsNullOrEmpty(_db.HeaderTable))
            {
                Log.GetLog().ErrorMessage("Read from database: Name of header table is not set!");
                return false;
            }
            if (string.IsNullOrEmpty(_db.DetailTable))
            {
                Log.GetLog().ErrorMessage("Read from database: Name of detail table is not set!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts each header row as one EDI_Claims row and its detail rows as EDI_ClaimDetail
        /// rows, one claim at a time, recording the outcome in each row and in the totals. A claim
        /// whose detail insert fails is deleted again, so a claim is kept only with all its detail
        /// rows. New database ids go to lstIds. errormessage is set to a message only when no
        /// connection opens.
        /// </summary>
        private void ImportData(DataSet ds, bool IsValidateDataBeforeSave, string filepath, ref List<string> lstIds, bool isLiveConnection, out string errormessage)
        {
            bool connOpen = OpenConnection(isLiveConnection ? "P" : "T");
            if (!connOpen)
            {
                errormessage = "No connection with database";
                return;
            }

            DefailtKeyValue dkv = new DefailtKeyValue();

            // Default values from the registry, keyed by destination column name; when the
            // conversion gives null, no defaults are written, but missing destination columns are
            // still added.
            Dictionary<string, string> defaultkeyvalue = Common.ConvertElelemtToDict(_reg.RegistryValue(DEFAULT_KEY_VALUE));

            #region Set Defualt Key Value
            // Any exception while applying defaults is ignored, and the import goes on with the
            // values set so far.
            try
            {
                DataTable dtHeader = ds.Tables[CLAIM_TABLE_NAME];
                DataTable dtDetail = ds.Tables[CLAIM_DETAILS_TABLE_NAME];

                // Header Default Value
                foreach (KeyValuePair<string, string> kv in dkv.getHeaderDefaultKeyValue())
                {
                    // For each default entry whose key is a column of the table, the entry stored
                    // under the upper-cased key names a destination column. Blank cells of that
                    // column, DBNull included, take the registry default for it; a missing
                    // destination column is added first and filled the same way, so it also
                    // becomes part of the INSERT.
                    if (dtHeader.Columns.Contains(kv.Key))
                    {
                        if (dkv.getHeaderDefaultKeyValue().ContainsKey(kv.Key.ToUpper()))
                        {
                            string destinationField = dkv.getHeaderDefaultKeyValue()[kv.Key.ToUpper()];
                            if (dtHeader.Columns.Contains(destinationField))
                            {
                                foreach (DataRow dr in dtHeader.Rows)
                                {
                                    if (defaultkeyvalue != null && string.IsNullOrEmpty(System.Convert.ToString(dr[destinationField])))
                                    {
                                        if (defaultkeyvalue.ContainsKey(destinationField))
                                            dr[destinationField] = defaultkeyvalue[destinationField];
                                    }
                                }
                            }
                            else
                            {
                                dtHeader.Columns.Add(destinationField);
                                if (defaultkeyvalue != null)
                                {
                                    foreach (DataRow dr in dtHeader.Rows)
                                    {
                                        if (defaultkeyvalue != null && string.IsNullOrEmpty(System.Convert.ToString(dr[destinationField])))
                                        {
                                            if (defaultkeyvalue.ContainsKey(destinationField))
                                                dr[destinationField] = defaultkeyvalue[destinationField];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Detail Default Value
                foreach (KeyValuePair<string, string> kv in dkv.getDetailDefaultKeyValue())
                {
                    // Same default handling for detail rows and their destination columns.
                    if (dtDetail.Columns.Contains(kv.Key))
                    {
                        if (dkv.getDetailDefaultKeyValue().ContainsKey(kv.Key.ToUpper()))
                        {
                            string destinationField = dkv.getDetailDefaultKeyValue()[kv.Key.ToUpper()];
                            if (dtDetail.Columns.Contains(destinationField))
                            {
                                foreach (DataRow dr in dtDetail.Rows)
                                {
                                    if (defaultkeyvalue != null && string.IsNullOrEmpty(System.Convert.ToString(dr[destinationField])))
                                    {
                                        if (defaultkeyvalue.ContainsKey(destinationField))
                                            dr[destinationField] = defaultkeyvalue[destinationField];
                                    }
                                }
                            }
                            else
                            {
                                dtDetail.Columns.Add(destinationField);
                                if (defaultkeyvalue != null)
                                {
                                    foreach (DataRow dr in dtDetail.Rows)
                                    {
                                        if (defaultkeyvalue != null && string.IsNullOrEmpty(System.Convert.ToString(dr[destinationField])))
                                        {
                                            if (defaultkeyvalue.ContainsKey(destinationField))
                                                dr[destinationField] = defaultkeyvalue[destinationField];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                ds.Tables.Remove(CLAIM_TABLE_NAME);
                ds.Tables.Add(dtHeader);
                ds.Tables.Remove(CLAIM_DETAILS_TABLE_NAME);
                ds.Tables.Add(dtDetail);
            }
            catch { }

            #endregion

            DataTable excelImportDataHeader = ds.Tables[CLAIM_TABLE_NAME];
            // The INSERT column list is every table column except the two bookkeeping ones, in
            // table order; it is taken after the defaults step so added destination columns are
            // included.
            List<string> headerFieldNames = (from DataColumn m in excelImportDataHeader.Columns
                                             where m.ColumnName != STATUS_COLUMN && m.ColumnName != ERROR_MESSAGE
                                             select m.ColumnName).ToList();

            #region Create new column in header table
            // A column added here goes both into the table and into the list; when validation
            // already added it, the query above has it in the list, so each of the three appears
            // once either way.
            if (!excelImportDataHeader.Columns.Contains(FILENAME_COLUMN))
            {
                headerFieldNames.Add(FILENAME_COLUMN);
                excelImportDataHeader.Columns.Add(FILENAME_COLUMN);
            }
            if (!excelImportDataHeader.Columns.Contains(TRANSACTION_DATE_COLUMN))
            {
                headerFieldNames.Add(TRANSACTION_DATE_COLUMN);
                excelImportDataHeader.Columns.Add(TRANSACTION_DATE_COLUMN);
            }
            if (!excelImportDataHeader.Columns.Contains(VERSON_COLUMN))
            {
                headerFieldNames.Add(VERSON_COLUMN);
                excelImportDataHeader.Columns.Add(VERSON_COLUMN);
            }
            if (!excelImportDataHeader.Columns.Contains(ERROR_MESSAGE))
            {
                excelImportDataHeader.Columns.Add(ERROR_MESSAGE);
            }
            if (!excelImportDataHeader.Columns.Contains(STATUS_COLUMN))
            {
                excelImportDataHeader.Columns.Add(STATUS_COLUMN);
            }
            #endregion


            ImportMainData im = new ImportMainData();
            string sql = string.Empty;

            // Each header row is one claim, processed and committed on its own; a failure in one
            // row is caught, counted and recorded, and the loop goes on with the next row.
            foreach (DataRow row in excelImportDataHeader.Rows)
            {
                sql = string.Empty;
                try
                {
                    // Status starts as Failed, so any path that does not reach full success,
                    // including an exception, leaves the row marked Failed.
                    row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                    string claimNum = row[CLAIM_NUM_COLUMN].ToString();

                    bool isError = false;
                    // Without validation no claim is skipped here; with it, a claim whose header
                    // or any detail row carries a validation message is skipped and counted as
                    // failed.
                    if (IsValidateDataBeforeSave)
                    {
                        isError = CheckErrorExists(claimNum, ds);
                    }
                    if (!isError)
                    {
                        List<string> newPayerListColumn = new List<string>();
                        List<string> newPatientListColumn = new List<string>();
                        bool HasPayerId = false;
                        bool HasPatientName = false;

                        string strPayerInsertQuery = "";
                        string strPatientInsertQuery = "";
                        string fieldValues = "";

                        // Values are appended in the order of headerFieldNames, so the VALUES list
                        // lines up with the column list built from the same names. Non-empty
                        // values pass through RemoveSpecialCharacter and are quoted; empty ones
                        // become NULL, apart from the three columns with fallbacks.
                        foreach (string column in headerFieldNames)
                        {
                            // Blank Version, FileName and TransactionDate values are not sent as
                            // NULL: Version gets the fixed string, FileName the name of the
                            // imported file without its folder, and TransactionDate today's date
                            // in the current culture's short date format.
                            if (System.Convert.ToString(column).ToLower() == System.Convert.ToString(VERSON_COLUMN).ToLower())
                            {
                                if (string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    fieldValues += "'005010X222A1',";
                                }
                                else
                                {
                                    fieldValues += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(row[column])) + "',";
                                }
                            }
                            else if (System.Convert.ToString(column).ToLower() == System.Convert.ToString(FILENAME_COLUMN).ToLower())
                            {
                                if (string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    fieldValues += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(System.IO.Path.GetFileName(filepath))) + "',";
                                }
                                else
                                {
                                    fieldValues += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(row[column])) + "',";
                                }
                            }
                            else if (System.Convert.ToString(column).ToLower() == System.Convert.ToString(TRANSACTION_DATE_COLUMN).ToLower())
                            {
                                if (string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    fieldValues += "'" + DateTime.Now.ToShortDateString() + "',";
                                }
                                else
                                {
                                    fieldValues += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(row[column])) + "',";
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    fieldValues += "NULL" + ",";
                                }
                                else
                                {
                                    fieldValues += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(row[column])) + "',";
                                }
                            }

                            // A header column whose name matches a StoredPayer key, case ignored,
                            // also feeds the payer insert: its mapped name goes to the payer
                            // column list and its value to the payer value list in the same order.
                            // The payer row is written only when PayerID has a value; the patient
                            // row below likewise needs PatientLast.
                            if (StoredPayer.Where(m => m.Key.Equals(column, StringComparison.OrdinalIgnoreCase)).Any())
                            {
                                if (System.Convert.ToString(column).ToUpper() == "PAYERID" && !string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    HasPayerId = true;
                                }

                                newPayerListColumn.Add(StoredPayer.First(m => m.Key.Equals(column, StringComparison.OrdinalIgnoreCase)).Value);
                                if (string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    strPayerInsertQuery += "NULL" + ",";
                                }
                                else
                                {
                                    strPayerInsertQuery += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(row[column])) + "',";
                                }
                            }
                            if (StoredPatient.Where(m => m.Key.Equals(column, StringComparison.OrdinalIgnoreCase)).Any())
                            {
                                if (System.Convert.ToString(column).ToUpper() == "PATIENTLAST" && !string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    HasPatientName = true;
                                }

                                newPatientListColumn.Add(StoredPatient.First(m => m.Key.Equals(column, StringComparison.OrdinalIgnoreCase)).Value);
                                if (string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                                {
                                    strPatientInsertQuery += "NULL" + ",";
                                }
                                else
                                {
                                    strPatientInsertQuery += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(row[column])) + "',";
                                }
                            }
                        }

                        // Each value was appended with a trailing comma, so only the last one is
                        // trimmed here; a list with no values stays empty.
                        fieldValues = fieldValues.TrimEnd(new char[] { ',' });
                        strPayerInsertQuery = strPayerInsertQuery.TrimEnd(new char[] { ',' });
                        strPatientInsertQuery = strPatientInsertQuery.TrimEnd(new char[] { ',' });
                        sql = @"INSERT INTO " + CLAIM_TABLE_NAME + " (" + string.Join(", ", headerFieldNames) + ")" + " VALUES (" + fieldValues + ")";

                        // A positive return is taken as the header row being inserted; the new id
                        // is then read back with GetLastID and must parse as int before any detail
                        // row is written.
                        if (_db.ExecuteCommand(sql, true) > 0)
                        {
                            int newclaimId;
                            if (int.TryParse(_db.GetLastID(true, CLAIM_TABLE_NAME, ""), out newclaimId))
                            {
                                lstIds.Add(newclaimId.ToString());
                                row[STATUS_COLUMN] = ROW_PROCESS_SUCCESS;
                                double amount = 0;
                                // InsertIntoClaimDetail returns false when any detail row of this
                                // claim fails, after deleting the detail rows it inserted; the
                                // header row is then deleted by its new id and the id dropped from
                                // lstIds, so the compliance pass does not reload it.
                                if (!InsertIntoClaimDetail(ds, newclaimId, claimNum, ref amount))
                                {
                                    TotalNoOfFailClaims++;
                                    lstIds.Remove(newclaimId.ToString());
                                    string deleteQuery = string.Format("DELETE FROM {0} WHERE ID = '{1}'", CLAIM_TABLE_NAME, newclaimId);
                                    _db.ExecuteCommand(deleteQuery, true);

                                    row[ERROR_MESSAGE] = "Detail table any records fail to insert.";
                                    row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                                }
                                else
                                {
                                    try
                                    {
                                        // The auto-populate settings are read for each claim; Y in
                                        // any case enables the payer or patient insert. Errors
                                        // from these extra inserts are ignored, and the claim
                                        // still counts as successful with its amount added to
                                        // TotalAmount.
                                        string isStorePatient = System.Convert.ToString(_reg["IsPatientAutoPopulate"]);
                                        string isStorePayer = System.Convert.ToString(_reg["IsPayerAutoPopulate"]);
                                        string inProviderSheet = System.Convert.ToString(_reg["InProviderSheet"]);

                                        if (HasPayerId && !string.IsNullOrEmpty(isStorePayer) && isStorePayer.ToUpper() == "Y")
                                        {
                                            string insertQueryPayer = @"INSERT INTO " + CLAIM_TABLE_STORE_PAYER + " (" + string.Join(", ", newPayerListColumn) + ")" +
                                                       " VALUES (" + strPayerInsertQuery + ")";
                                            _db.ExecuteCommand(insertQueryPayer, true);
                                        }
                                        if (HasPatientName && !string.IsNullOrEmpty(isStorePatient) && isStorePatient.ToUpper() == "Y")
                                        {
                                            string insertQueryPatient = @"INSERT INTO " + CLAIM_TABLE_STORE_PATIENT + " (" + string.Join(", ", newPatientListColumn) + ")" +
                                                      " VALUES (" + strPatientInsertQuery + ")";
                                            _db.ExecuteCommand(insertQueryPatient, true);
                                        }


                                    }
                                    catch
                                    {

                                    }


                                    TotalNoOfSuccessClaims++;
                                    TotalAmount = TotalAmount + amount;
                                }
                            }
                            else
                            {
                                // The header row was inserted but the returned id did not parse as
                                // int; the claim is counted as failed and the row keeps the Failed
                                // status set at the start of the loop.
                                TotalNoOfFailClaims++;
                            }
                        }
                        else
                        {
                            // No row reported as inserted, so the claim and all its detail rows in
                            // the file are marked failed.
                            TotalNoOfFailClaims++;
                            row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                            row[ERROR_MESSAGE] = "Inserted record return id is 0";
                            SetFailedStatusToClaimDetail(ds, claimNum);
                        }
                    }
                    else
                    {
                        TotalNoOfFailClaims++;
                    }
                }
                catch (Exception ex)
                {
                    // An exception within this claim marks it failed and logs the claim number
                    // with the last SQL text built, which is empty when the failure came before
                    // the header INSERT was composed; the claim's detail rows are marked failed
                    // too.
                    TotalNoOfFailClaims++;
                    row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                    if (!string.IsNullOrWhiteSpace(ex.Message))
                    {
                        row[ERROR_MESSAGE] = ex.Message;

                        Log.GetLog().LogEvent("\t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t ERROR OCCUR");
                        Log.GetLog().LogEvent("\t \t CLAIMNO - " + Convert.ToString(row[CLAIM_NUM_COLUMN]));
                        Log.GetLog().LogEvent("\t ***************************************************************************************");

                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t \t INSERT QUERY");
                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t " + sql);
                        Log.GetLog().LogEvent("\t \t ****************************************  END  ****************************************");

                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t \t ERROR MESSAGE");
                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t " + ex.Message);
                        Log.GetLog().LogEvent("\t ****************************************  END  ****************************************");
                    }
                    SetFailedStatusToClaimDetail(ds, Convert.ToString(row[CLAIM_NUM_COLUMN]));
                }
            }

            Log.GetLog().LogEvent("\t Number of Claims in Spread sheet:" + (TotalNoOfSuccessClaims + TotalNoOfFailClaims));
            Log.GetLog().LogEvent("\t " + (TotalNoOfSuccessClaims) + " claim was imported to a database.");
            Log.GetLog().LogEvent("\t " + (TotalNoOfFailClaims) + " claim was failed to import to a database.");
            Log.GetLog().LogEvent("\t Total Amount: " + TotalAmount);

            // The connection is closed here, so a caller that needs the database afterwards opens
            // it again.
            _db.CloseConnection();
            errormessage = string.Empty;
        }


        /// <summary>
        /// Returns true when the claim with file claim number id has a validation message on its
        /// header row or on any of its detail rows, and marks those rows Failed. A header message
        /// also marks every detail row of the claim Failed; a detail message marks only the detail
        /// rows that carry one. Unflagged rows have a null Import_ErrorMessage, so the is not null
        /// filter finds the rows ValidateDataBeforeSave flagged.
        /// </summary>
        private bool CheckErrorExists(string id, DataSet ds)
        {
            bool IsError = false;
            DataTable dtHeader = ds.Tables[CLAIM_TABLE_NAME];
            // The bookkeeping columns are added if absent because the Select filters below name
            // them, and a filter on a missing column throws.
            if (!dtHeader.Columns.Contains(ERROR_MESSAGE))
            {
                dtHeader.Columns.Add(ERROR_MESSAGE);
            }
            if (!dtHeader.Columns.Contains(STATUS_COLUMN))
            {
                dtHeader.Columns.Add(STATUS_COLUMN);
            }

            var drErrorHeader = dtHeader.Select("ClaimNo = '" + id + "' AND  Import_ErrorMessage is not null");
            foreach (DataRow row in drErrorHeader)
            {
                Log.GetLog().LogEvent("\t ***************************************************************************************");
                Log.GetLog().LogEvent("\t \t Invalid Excel column datatype and Database column datatype");
                Log.GetLog().LogEvent("\t \t ClaimId - " + id);
                Log.GetLog().LogEvent("\t ***************************************************************************************");
                Log.GetLog().LogEvent("\t " + Convert.ToString(row[ERROR_MESSAGE]));
                Log.GetLog().LogEvent("\t ****************************************  END  ****************************************");

                IsError = true;
                row[STATUS_COLUMN] = ROW_PROCESS_FAILED;

                DataTable dtClaimDetails = ds.Tables[CLAIM_DETAILS_TABLE_NAME];
                if (!dtClaimDetails.Columns.Contains(STATUS_COLUMN))
                {
                    dtClaimDetails.Columns.Add(STATUS_COLUMN);
                }

                var drDetail = dtClaimDetails.Select("ClaimID = '" + id + "'");
                foreach (DataRow dRow in drDetail)
                {
                    dRow[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                }

            }

            DataTable dtHeaderDetail = ds.Tables[CLAIM_DETAILS_TABLE_NAME];
            if (!dtHeaderDetail.Columns.Contains(ERROR_MESSAGE))
            {
                dtHeaderDetail.Columns.Add(ERROR_MESSAGE);
            }
            if (!dtHeaderDetail.Columns.Contains(STATUS_COLUMN))
            {
                dtHeaderDetail.Columns.Add(STATUS_COLUMN);
            }

            var drErrorHeaderDetail = dtHeaderDetail.Select("ClaimID = '" + id + "' AND Import_ErrorMessage is not null");
            foreach (DataRow row in drErrorHeaderDetail)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(row[ERROR_MESSAGE])))
                {
                    Log.GetLog().LogEvent("\t ***************************************************************************************");
                    Log.GetLog().LogEvent("\t \t Invalid Excel column datatype and Database column datatype");
                    Log.GetLog().LogEvent("\t \t ClaimId - " + id);
                    Log.GetLog().LogEvent("\t ***************************************************************************************");
                    Log.GetLog().LogEvent("\t " + Convert.ToString(row[ERROR_MESSAGE]));
                    Log.GetLog().LogEvent("\t ****************************************  END  ****************************************");
                }
                if (IsError)
                {
                    row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                }
                else
                {
                    IsError = true;
                    row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                }

            }

            return IsError;
        }
        /// <summary>
        /// Inserts each detail row whose ClaimID equals the file claim number, writing the new
        /// database id into ClaimID, and adds each row's AMOUNT to serviceLineAmount. Returns true
        /// only when none of those rows ends Failed, so a claim with no detail rows returns true
        /// with an amount of 0. On a failure it deletes the detail rows inserted under the new id
        /// and marks every detail row of the claim Failed.
        /// </summary>
        private bool InsertIntoClaimDetail(DataSet ds, int newClaimId, string claimNum, ref double serviceLineAmount)
        {

            DataTable excelImportDataHeader = ds.Tables[CLAIM_DETAILS_TABLE_NAME];
            // The column list is filtered by name, so the bookkeeping columns never reach the
            // INSERT whether or not they are added just below.
            List<string> detailFieldNames = (from DataColumn m in excelImportDataHeader.Columns
                                             where m.ColumnName != STATUS_COLUMN && m.ColumnName != ERROR_MESSAGE
                                             select m.ColumnName).ToList();

            if (!excelImportDataHeader.Columns.Contains(ERROR_MESSAGE))
            {
                excelImportDataHeader.Columns.Add(ERROR_MESSAGE);
            }
            if (!excelImportDataHeader.Columns.Contains(STATUS_COLUMN))
            {
                excelImportDataHeader.Columns.Add(STATUS_COLUMN);
            }


            ImportMainData im = new ImportMainData();
            string sql = string.Empty;

            // Detail rows are selected by the file claim number as text, so ClaimID must hold the
            // same value as the header's ClaimNo.
            foreach (DataRow row in excelImportDataHeader.Select("ClaimID = '" + claimNum + "'"))
            {
                sql = string.Empty;
                try
                {
                    // Failed first, so a row whose INSERT reports no rows or throws stays Failed
                    // and makes the whole claim fail in the count below.
                    row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                    string fieldValues = "";

                    foreach (string column in detailFieldNames)
                    {
                        if (System.Convert.ToString(column).ToUpper() == "AMOUNT")
                        {
                            serviceLineAmount = serviceLineAmount + Convert.ToDouble(row[column]);
                        }
                        // The file claim number in ClaimID is replaced by the new header id, so
                        // for example file claim A100 inserted as id 57 writes '57'.
                        if (System.Convert.ToString(column).ToUpper() == CLAIM_DETAIL_COLUMN.ToUpper())
                        {
                            fieldValues += string.Format("'{0}',", newClaimId);
                        }
                        else if (string.IsNullOrEmpty(System.Convert.ToString(row[column])))
                        {
                            fieldValues += "NULL" + ",";
                        }
                        else
                        {
                            fieldValues += "'" + im.RemoveSpecialCharacter(System.Convert.ToString(row[column])) + "',";
                        }
                    }

                    fieldValues = fieldValues.TrimEnd(new char[] { ',' });
                    sql = @"INSERT INTO " + CLAIM_DETAILS_TABLE_NAME + " (" + string.Join(", ", detailFieldNames) + ")" + " VALUES (" + fieldValues + ")";

                    if (_db.ExecuteCommand(sql, true) > 0)
                    {
                        row[STATUS_COLUMN] = ROW_PROCESS_SUCCESS;
                    }
                }
                catch (Exception ex)
                {
                    if (!string.IsNullOrWhiteSpace(ex.Message))
                    {
                        row[ERROR_MESSAGE] = ex.Message;

                        Log.GetLog().LogEvent("\t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t ERROR OCCUR");
                        Log.GetLog().LogEvent("\t \t CLAIMID - " + claimNum);
                        Log.GetLog().LogEvent("\t ***************************************************************************************");

                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t \t INSERT QUERY");
                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t " + sql);
                        Log.GetLog().LogEvent("\t \t ****************************************  END  ****************************************");

                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t \t ERROR MESSAGE");
                        Log.GetLog().LogEvent("\t \t ***************************************************************************************");
                        Log.GetLog().LogEvent("\t \t " + ex.Message);
                        Log.GetLog().LogEvent("\t ****************************************  END  ****************************************");
                    }
                    row[STATUS_COLUMN] = ROW_PROCESS_FAILED;
                    if (ex != null && !string.IsNullOrEmpty(ex.Message))
                    {
                        row[ERROR_MESSAGE] = ex.Message;
                    }
                }
            }

            try
            {
                // Counting Failed rows in the table covers both a thrown INSERT and one that
                // reported no rows; any exception in this cleanup also returns false.
                int errorCount = excelImportDataHeader.Select("ClaimID = '" + claimNum + "' AND Import_Status = 'Failed'").Count();
                if (errorCount > 0)
                {
                    // Remove all records because of fail to insert records
                    string deleteQuery = string.Format("DELETE FROM {0} WHERE ClaimID = '{1}'", CLAIM_DETAILS_TABLE_NAME, newClaimId);
                    _db.ExecuteCommand(deleteQuery, true);

                    SetFailedStatusToClaimDetail(ds, claimNum);
                }
                return errorCount > 0 ? false : true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Marks every detail row whose ClaimID equals the file claim number as Failed, adding the
        /// bookkeeping columns first so the status can be stored; the error messages of those rows
        /// are left as they are.
        /// </summary>
        private void SetFailedStatusToClaimDetail(DataSet ds, string ID)
        {
            DataTable dtHeaderDetail = ds.Tables[CLAIM_DETAILS_TABLE_NAME];
            if (!dtHeaderDetail.Columns.Contains(ERROR_MESSAGE))
            {
                dtHeaderDetail.Columns.Add(ERROR_MESSAGE);
            }
            if (!dtHeaderDetail.Columns.Contains(STATUS_COLUMN))
            {
                dtHeaderDetail.Columns.Add(STATUS_COLUMN);
            }

            var drDetail = dtHeaderDetail.Select("ClaimID = '" + ID + "'");
            foreach (DataRow dRow in drDetail)
            {
                dRow[STATUS_COLUMN] = ROW_PROCESS_FAILED;
            }
        }

        /// <summary>
        /// Resets the totals and the list of new ids; called by the constructor and at the start of
        /// each public ImportData.
        /// </summary>
        private void ClearImportData()
        {
            TotalNoOfSuccessClaims = 0;
            TotalNoOfFailClaims = 0;
            TotalAmount = 0;
            lstNewClaimId.Clear();
        }
        /// <summary>
        /// Validate All Datatables fields length and comma is exists
        /// </summary>
        /// <param name="dt">Import datatable</param>
        /// <param name="tableName">Database table name</param>
        /// <param name="errorMessage">Error message column name which is going to create if not found in datatable</param>
        /// <param name="status">Row status column name which is going to create if not found in datatable</param>
        /// <param name="excludeFields">Database table primary key</param>
        public void ValidateDataBeforeSave(DataTable dt, string tableName, string errorMessage, string status, List<string> excludeFields, bool isLiveConnection)
        {
            // Any exception, such as a missing database table, leaves the rows with whatever
            // status and messages were set so far.
            try
            {
                // An empty table is left as it is, without the bookkeeping columns being added.
                if (dt.Rows.Count > 0)
                {
                    StringBuilder lengthError = new StringBuilder();
                    StringBuilder boolError = new StringBuilder();
                    StringBuilder RequiredError = new StringBuilder();
                    StringBuilder dobLengthError = new StringBuilder();

                    if (!dt.Columns.Contains(errorMessage))
                    {
                        dt.Columns.Add(errorMessage);
                    }
                    if (!dt.Columns.Contains(status))
                    {
                        dt.Columns.Add(status);
                    }

                    // Without a connection the table is left unchecked and every row passes; the
                    // insert step then reports the missing connection itself.
                    bool connOpen = OpenConnection(isLiveConnection ? "P" : "T");
                    if (!connOpen)
                    {
                        return;
                    }

                    // SELECT TOP 1 with FillSchema loads the database column types, AllowDBNull
                    // and string MaxLength into originalDs; the one data row it may fetch is not
                    // used.
                    DbCommand cCommand = _db.provider.CreateCommand();
                    cCommand.CommandText = "SELECT TOP 1 * FROM " + tableName;
                    cCommand.Connection = _db.CurrentConnection;
                    DbDataAdapter da = _db.provider.CreateDataAdapter();
                    da.SelectCommand = cCommand;
                    DataTable originalDs = new DataTable(tableName);
                    da.FillSchema(originalDs, SchemaType.Mapped);
                    da.Fill(originalDs);

                    // Messages are collected per row in the StringBuilders and cleared after each
                    // row, so a row's Import_ErrorMessage holds only its own problems.
                    foreach (DataRow row in dt.Rows)
                    {

                        foreach (DataColumn col in dt.Columns)
                        {
                            string strColumnName = col.ColumnName;
                            string strColumnValue = row[col].ToString();

                            if (!excludeFields.Any(s => s.Equals(strColumnName, StringComparison.OrdinalIgnoreCase)))
                            {
                                #region To Skip Check Import status and Error Message column
                                if (strColumnName.Equals(errorMessage, StringComparison.OrdinalIgnoreCase) || strColumnName.Equals(status, StringComparison.OrdinalIgnoreCase))
                                {
                                    continue;
                                }
                                #endregion

                                // File columns absent from the database table are not checked
                                // here; ValidateExcelColumnExistsInDB runs earlier in ImportData
                                // and stops the import when any exist.
                                if (originalDs.Columns.Contains(strColumnName))
                                {
                                    // A NOT NULL database column with a blank or whitespace value
                                    // adds a Required message, for example "PatientLast is
                                    // Required;".
                                    if (!originalDs.Columns[strColumnName].AllowDBNull && string.IsNullOrWhiteSpace(strColumnValue))
                                    {
                                        RequiredError.Append(strColumnName + " is Required;" + Environment.NewLine);
                                    }

                                    if (!string.IsNullOrWhiteSpace(strColumnName))
                                    {

                                        // Blank strings become null so they insert as NULL; a
                                        // longer string adds a length message, for example 12
                                        // characters in a column with MaxLength 10. A MaxLength of
                                        // 0 or less means no known limit, and nothing is checked.
                                        if (originalDs.Columns[strColumnName].DataType == typeof(string))
                                        {
                                            if (string.IsNullOrEmpty(strColumnValue.Trim()))
                                            {
                                                row[strColumnName] = null;
                                            }
                                            else
                                            {
                                                int maxLength = originalDs.Columns[strColumnName].MaxLength;
                                                if (maxLength > 0 && maxLength < strColumnValue.Length)
                                                {
                                                    lengthError.Append(strColumnName + " Length is higher, allow length is " + maxLength + ";" + Environment.NewLine);
                                                }
                                            }
                                        }
                                        else if (originalDs.Columns[strColumnName].DataType == typeof(bool))
                                        {
                                            // The bool, number, date and time checks only test
                                            // that the text converts with the current culture; the
                                            // converted value is discarded except for dates, and
                                            // every failure message goes into the boolError
                                            // builder.
                                            try
                                            {
                                                if (string.IsNullOrEmpty(strColumnValue.Trim()))
                                                {
                                                    row[strColumnName] = null;
                                                }
                                                else
                                                {
                                                    bool sss = Convert.ToBoolean(strColumnValue.Trim());
                                                }
                                                continue;
                                            }
                                            catch
                                            {
                                                boolError.Append(strColumnName + " is not a bool value;" + Environment.NewLine);
                                                continue;
                                            }
                                        }
                                        else if (originalDs.Columns[strColumnName].DataType == typeof(long))
                                        {
                                            try
                                            {
                                                if (string.IsNullOrEmpty(strColumnValue.Trim()))
                                                {
                                                    row[strColumnName] = null;
                                                }
                                                else
                                                {
                                                    long sss = Convert.ToInt64(strColumnValue.Trim());
                                                }
                                                continue;
                                            }
                                            catch
                                            {
                                                boolError.Append(strColumnName + " is not a long value;" + Environment.NewLine);
                                                continue;
                                            }
                                        }
                                        else if (originalDs.Columns[strColumnName].DataType == typeof(double))
                                        {

                                            try
                                            {
                                                if (string.IsNullOrEmpty(strColumnValue.Trim()))
                                                {
                                                    row[strColumnName] = null;
                                                }
                                                else
                                                {
                                                    double sss = Convert.ToDouble(strColumnValue.Trim());
                                                }
                                                continue;
                                            }
                                            catch
                                            {
                                                boolError.Append(strColumnName + " is not a long value;" + Environment.NewLine);
                                                continue;
                                            }
                                        }
                                        else if (originalDs.Columns[strColumnName].DataType == typeof(DateTime))
                                        {
                                            try
                                            {
                                                if (string.IsNullOrEmpty(strColumnValue.Trim()))
                                                {
                                                    row[strColumnName] = null;
                                                }
                                                else
                                                {
                                                    // Dates are rewritten in place as MM/dd/yyyy text
                                                    // with two-digit month and day, and the INSERT later
                                                    // sends that text.
                                                    DateTime sss = Convert.ToDateTime(strColumnValue.Trim());
                                                    row[strColumnName] = sss.ToString("MM/dd/yyyy");
                                                }
                                                continue;
                                            }
                                            catch
                                            {
                                                boolError.Append(strColumnName + " is not a DataTime value;" + Environment.NewLine);
                                                continue;
                                            }
                                        }
                                        else if (originalDs.Columns[strColumnName].DataType == typeof(TimeSpan))
                                        {
                                            try
                                            {
                                                if (string.IsNullOrEmpty(strColumnValue.Trim()))
                                                {
                                                    row[strColumnName] = null;
                                                }
                                                else
                                                {
                                                    // A TimeSpan column is tested by converting the text
                                                    // to a DateTime, so a bare time such as 14:30
                                                    // passes.
                                                    TimeSpan sss = Convert.ToDateTime(strColumnValue.Trim()).TimeOfDay;
                                                }
                                                continue;
                                            }
                                            catch
                                            {
                                                boolError.Append(strColumnName + " is not a TimeSpan value;" + Environment.NewLine);
                                                continue;
                                            }
                                        }
                                        else if (originalDs.Columns[strColumnName].DataType == typeof(decimal))
                                        {

                                            try
                                            {
                                                if (string.IsNullOrEmpty(strColumnValue.Trim()))
                                                {
                                                    row[strColumnName] = null;
                                                }
                                                else
                                                {
                                                    decimal sss = Convert.ToDecimal(strColumnValue.Trim());
                                                }
                                            }
                                            catch
                                            {
                                                boolError.Append(strColumnName + " is not a Decimal value;" + Environment.NewLine);
                                            }
                                        }

                                    }
                                }
                            }
                        }

                        // A row with any message gets status Failed and the four builder texts
                        // joined by spaces; a row without one keeps its status and a null message.
                        if (lengthError.Length > 0 || boolError.Length > 0 || RequiredError.Length > 0 || dobLengthError.Length > 0)
                        {
                            row[status] = ROW_PROCESS_FAILED;
                            row[errorMessage] = lengthError.ToString() + " " + boolError.ToString() + " " + RequiredError.ToString() + " " + dobLengthError.ToString();
                        }
                        lengthError.Clear();
                        boolError.Clear();
                        RequiredError.Clear();
                        dobLengthError.Clear();

                    }
                }
            }
            catch (Exception)
            {
                // Do Nothing just not show error of table not found
            }
        }


        /// <summary>
        /// Adds one message per table listing its columns missing from the database table, skipping
        /// the two bookkeeping columns, for example "Foo,Bar column is not exists in EDI_Claims
        /// table.". A table with no columns is not checked. A failed connection or a query
        /// exception adds a message instead, and any message in lstErrorMessage stops the public
        /// ImportData.
        /// </summary>
        public void ValidateExcelColumnExistsInDB(DataTable dt, string tableName, bool isLiveConnection, ref List<string> lstErrorMessage)
        {
            try
            {
                List<string> notExists = new List<string>();
                if (dt.Columns.Count > 0)
                {
                    bool connOpen = OpenConnection(isLiveConnection ? "P" : "T");
                    if (!connOpen)
                    {
                        lstErrorMessage.Add("No connection with database");
                    }
                    else
                    {
                        // Only the column set of the database table is needed here; FillSchema
                        // with SELECT TOP 1 supplies it.
                        DbCommand cCommand = _db.provider.CreateCommand();
                        cCommand.CommandText = "SELECT TOP 1 * FROM " + tableName;
                        cCommand.Connection = _db.CurrentConnection;
                        DbDataAdapter da = _db.provider.CreateDataAdapter();
                        da.SelectCommand = cCommand;
                        DataTable originalDs = new DataTable(tableName);
                        da.FillSchema(originalDs, SchemaType.Mapped);
                        da.Fill(originalDs);

                        foreach (DataColumn col in dt.Columns)
                        {
                            string strColumnName = col.ColumnName;

                            if (!strColumnName.Equals(ERROR_MESSAGE, StringComparison.OrdinalIgnoreCase) && !strColumnName.Equals(STATUS_COLUMN, StringComparison.OrdinalIgnoreCase) && !originalDs.Columns.Contains(strColumnName))
                            {
                                notExists.Add(strColumnName);
                            }
                        }
                    }
                }

                if (notExists.Any())
                {
                    lstErrorMessage.Add(string.Join(",", notExists) + " column is not exists in " + tableName + " table.");
                }
            }
            catch (Exception ex)
            {
                lstErrorMessage.Add(ex.Message);
            }
        }
        #endregion
    }
}
