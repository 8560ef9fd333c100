/*
 * Supports writing 837 claims as TIFF or PDF images. It works out the image output folder from
 * registry settings, chooses each image file name from configured claim fields, and records index
 * data for each image in a database table, a tab-separated text file, or both. Initialize must run
 * first: it calls FolderOptions to build _outputDir and, in one-file mode, fixes _imageFileName at
 * once. The naming, record and info-file methods read the current claim from _itemClaim and share
 * _outputDir, _imageFileName and the registry wrapper. LoadCollections gives both writers the set
 * of configured index columns, and StopFlag short-circuits both writers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAAClaimEntry;
using HIPAAClaimMasterBase.Classes;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    ///     This class prints 837 claims to Tiff or Pdf
    /// </summary>
    public abstract class PrintTiffOrPdf837 : PrintVariant837
    {
        /// <summary>
        /// When true, every claim goes into the single image file named in Initialize. When false,
        /// GenerateImageFileName builds a name on each call from the ImageID criteria and the
        /// current claim.
        /// </summary>
        protected bool OneFile;

        /// <summary>
        /// Forces one-file mode in Initialize, whatever the MultiImageFile setting says.
        /// </summary>
        protected bool NeedSearch;

        /// <summary>
        /// Image extension. It is lowercased and appended after a dot to every generated name and
        /// to every uniqueness check, so it must be set before Initialize runs.
        /// </summary>
        protected string _imageFormat;
        /// <summary>
        /// Name of the current image file without its folder; the record and info writers prefix it
        /// with _outputDir.
        /// </summary>
        protected string _imageFileName;
        protected List<string> _imageFileNames;
        /// <summary>
        /// Loaded from the CreateImageInfoFile and WriteImageInfoRecord settings.
        /// WriteImageInfoRecord turns its own flag off when the database provider cannot build the
        /// insert.
        /// </summary>
        protected bool _writeImageInfoFile;
        protected bool _writeImageInfoRecord;

        /// <summary>
        /// Cleared by WriteImageInfo after its first setup failure (bad name, no folder, file that
        /// cannot be opened), so later calls return at once instead of logging the same error
        /// again.
        /// </summary>
        private bool canCreateImageIndexFile;
        /// <summary>
        /// Makes WriteImageInfo delete an existing info file only on its first call after
        /// Initialize, so later claims append to the fresh file.
        /// </summary>
        private bool firstOpenFile;

        /// <summary>
        /// When non-empty in one-file mode, this name is used instead of a generated one. It may
        /// include a folder, and that folder then replaces _outputDir.
        /// </summary>
        public string ImageFileNameFromCommandLine { get; set; }


        /// <summary>
        /// Resets run state, reads the image settings and prepares the output folder, returning
        /// false after logging on any failure. Convert.ToBoolean turns a missing setting into
        /// false, so a missing MultiImageFile means one-file mode.
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                // Clearing StopFlag re-enables both writers, which return at once while it is set.
                StopFlag = false;
                NumberOfClaims = 0; //number of processed claims
                var regWrap = RegistryWrapper.GetRegistryWrapper();

                // NeedSearch wins over the setting; otherwise MultiImageFile true means separate
                // files.
                OneFile = NeedSearch || !Convert.ToBoolean(regWrap["MultiImageFile"]);
                _writeImageInfoFile = Convert.ToBoolean(regWrap["CreateImageInfoFile"]);
                _writeImageInfoRecord = Convert.ToBoolean(regWrap["WriteImageInfoRecord"]);
                // Both flags are reset so a new run retries the info file and deletes the old one
                // on its first write.
                canCreateImageIndexFile = true;
                firstOpenFile = true;

                // Must run before name generation: GenerateImageFileName checks for existing files
                // under _outputDir, and a folder in the command-line name overwrites the folder
                // built here.
                if (!FolderOptions()) return false;

                _imageFileNames = new List<string>();

                // One-file mode fixes the name now. For example, a command-line value of
                // C:\out\batch.pdf with format PDF gives _outputDir C:\out\ and _imageFileName
                // batch.pdf, or batch_1.pdf if batch.pdf already exists.
                if (OneFile)
                    _imageFileName = GenerateImageFileName(ImageFileNameFromCommandLine) + "." + _imageFormat.ToLower();
                else
                {
                    // Separate-file mode only checks here that at least one naming criterion is
                    // configured. The name itself depends on the claim in _itemClaim, so
                    // GenerateImageFileName needs a loaded claim in that mode.
                    string[] id;
                    // The setting may come back as a JSON array or as a string array, so both
                    // shapes are converted to string[].
                    if (regWrap["ImageID"] is Newtonsoft.Json.Linq.JArray)
                        id = ((Newtonsoft.Json.Linq.JArray)regWrap["ImageID"]).ToObject<string[]>();
                    else
                        id = (string[])regWrap["ImageID"];

                    if (id.Length == 0)
                    {
                        Log.GetLog().ErrorMessage("File ID is not set (Setup -> Options)!");
                        return false;
                    }
                }
            }
            catch (ApplicationException aex)
            {
                // ApplicationException carries a user-facing message, such as the blank-name error
                // from GenerateImageFileName, so only its text is logged.
                Log.GetLog().ErrorMessage(aex.Message);
                return false;
            }
            catch (Exception ex)
            {
                // Anything else, including the wrapped exception FolderOptions throws, is logged
                // in full and fails initialization.
                Log.GetLog().ErrorMessage(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Forces a full collection, waits for finalizers, then collects again so that objects
        /// released by those finalizers are reclaimed too.
        /// </summary>
        protected static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Builds _outputDir from ImageOutfileDir plus optional dated subfolders, creating each
        /// missing level, and leaves it ending in a backslash. Returns false only when no folder is
        /// set; any other error is rethrown as a general Exception carrying the original message.
        /// </summary>
        protected bool FolderOptions()
        {
            var regWrap = RegistryWrapper.GetRegistryWrapper();
            try
            {
                // A missing setting leaves any value _outputDir already holds unchanged.
                if (regWrap["ImageOutfileDir"] != null) _outputDir = (string)regWrap["ImageOutfileDir"];
                if (string.IsNullOrEmpty(_outputDir))
                {
                    Log.GetLog().ErrorMessage("Output folder for images is not set!");

                    return false;
                }

                // The trailing backslash is stripped so each subfolder can be added with its own
                // separator; one is added back at the end.
                if (_outputDir.EndsWith("\\"))
                    _outputDir = _outputDir.Substring(0, _outputDir.Length - 1);
                if (!Directory.Exists(_outputDir))
                    Directory.CreateDirectory(_outputDir);


                // A single timestamp is read so the year and the lower folder levels all come from
                // the same moment.
                DateTime ds = DateTime.Now;

                //none, Week of the year, Day, Month: Day
                if ((string)regWrap["ImageFolder"] != null &&
                    !string.IsNullOrEmpty((string)regWrap["ImageFolder"]))
                {
                    //year
                    _outputDir += "\\" + ds.Year;
                    // Any non-empty ImageFolder adds a year level. A value other than Week, Day or
                    // MonthDay stops at the year.
                    if (!Directory.Exists(_outputDir))
                        Directory.CreateDirectory(_outputDir);

                    //week, day or month/day
                    switch ((string)regWrap["ImageFolder"])
                    {
                        // Week adds the number that StringFunc.WeekNumber returns for the current
                        // date.
                        case "Week":
                            _outputDir += "\\" + StringFunc.WeekNumber(ds);
                            if (!Directory.Exists(_outputDir))
                                Directory.CreateDirectory(_outputDir);
                            break;

                        // Day adds an eight-digit yyyyMMdd folder under the year.
                        case "Day":
                            _outputDir += "\\" + ds.ToString("yyyyMMdd");
                            if (!Directory.Exists(_outputDir))
                                Directory.CreateDirectory(_outputDir);
                            break;

                        // MonthDay adds the full month name in the current culture, then the day
                        // number without padding, so the fifth day gives a folder named 5, not 05.
                        case "MonthDay":
                            _outputDir += "\\" + ds.ToString("MMMM");
                            if (!Directory.Exists(_outputDir))
                                Directory.CreateDirectory(_outputDir);

                            _outputDir += "\\" + ds.Day;
                            if (!Directory.Exists(_outputDir))
                                Directory.CreateDirectory(_outputDir);
                            break;
                    }
                }

                // Callers build paths as _outputDir + name, so the separator has to be present
                // here.
                _outputDir += "\\";
            }
            catch (Exception ex)
            {
                // Wrapping loses the original exception type; the general catch in Initialize logs
                // the result.
                throw new Exception("Output directory for images is not set!" + Environment.NewLine +
                                    LogUtil.MessageFromException(ex));
            }

            return true;
        }

        /// <summary>
        /// Returns an image file name without extension; the supplied-name branch may also change
        /// _outputDir. There are three paths: a supplied name is split and made unique; with no
        /// name, separate-file mode applies the ImageID criteria to the current claim, while
        /// one-file mode uses _shortFileName. An empty result on the generated paths throws
        /// ApplicationException.
        /// </summary>
        protected string GenerateImageFileName(string strFileName = "")
        {
            var regWrap = RegistryWrapper.GetRegistryWrapper();
            //create name if it is not set
            if (string.IsNullOrEmpty(strFileName))
            {
                //there are criteria for name generating
                if (!OneFile)
                {
                    // ImageID is an ordered list of criteria; the first one that yields a name and
                    // sets needStop ends the loop.
                    string[] id;
                    if (regWrap["ImageID"] is Newtonsoft.Json.Linq.JArray)
                        id = ((Newtonsoft.Json.Linq.JArray)regWrap["ImageID"]).ToObject<string[]>();
                    else
                        id = (string[])regWrap["ImageID"];

                    var needStop = false;
                    if (id != null && id.Length != 0)
                    {
                        foreach (var strId in id)
                        {
                            int location;
                            switch (strId)
                            {
                                // Uses the source file name without extension, a tilde, then claim
                                // field 110. For example, file claims.txt and claim ID 123 give
                                // claims~123.
                                case "Original FileName + CLM_01":
                                    strFileName = Path.GetFileNameWithoutExtension(_shortFileName) + "~"
                                                  + _itemClaim.Field(110).StringValue;
                                    needStop = true;
                                    break;

                                // An empty criterion is treated like the CLM_01 choice and also
                                // stops the loop, even when field 110 is empty.
                                case "Provider's Claim ID - CLM_01":
                                case "":
                                    strFileName = _itemClaim.Field(110).StringValue;
                                    needStop = true;
                                    break;

                                // Each REF case finds its qualifier in field 134 and reads field
                                // 135 at the same position. A missing qualifier leaves strFileName
                                // as it was; a qualifier that is found but empty sets strFileName
                                // to empty. In both cases the next criterion is tried.
                                case "Clearing House ID - REF*D9":
                                    if (!_itemClaim.Field(134).Locate("D9", out location, "AL"))
                                        break;

                                    strFileName = _itemClaim.Value(135, location).StringValue;
                                    if (string.IsNullOrEmpty(strFileName))
                                        break;

                                    needStop = true;
                                    break;

                                case "Document Control No - REF*F8":
                                    if (!_itemClaim.Field(134).Locate("F8", out location, "AL"))
                                        break;

                                    strFileName = _itemClaim.Value(135, location).StringValue;
                                    if (string.IsNullOrEmpty(strFileName))
                                        break;

                                    needStop = true;
                                    break;

                                case "Repriced Claim No - REF*9A":
                                    if (!_itemClaim.Field(134).Locate("9A", out location, "AL"))
                                        break;

                                    strFileName = _itemClaim.Value(135, location).StringValue;
                                    if (string.IsNullOrEmpty(strFileName))
                                        break;

                                    needStop = true;
                                    break;

                                case "Medical Record No - REF*EA":
                                    if (!_itemClaim.Field(134).Locate("EA", out location, "AL"))
                                        break;

                                    strFileName = _itemClaim.Value(135, location).StringValue;
                                    if (string.IsNullOrEmpty(strFileName))
                                        break;

                                    needStop = true;
                                    break;

                                // Reads the stored counter (default 1) and saves it plus one for
                                // the next call, so stored 7 gives name 7 and stores 8. It does
                                // not set needStop, so a later criterion can still replace this
                                // name while the counter stays advanced.
                                case "A Sequential ID - SeqID":
                                    if (regWrap["SequentialID"] != null)
                                        strFileName = regWrap["SequentialID"].ToString();
                                    if (string.IsNullOrEmpty(strFileName))
                                        strFileName = "1";

                                    regWrap["SequentialID"] = Convert.ToInt32(strFileName) + 1;
                                    break;

                                // Scans the note values of field 136 from the first. The first
                                // note whose sub-value 1 is ADD and whose text is non-empty
                                // supplies the name, cut to 17 characters, so a 20-character text
                                // keeps its first 17.
                                case "NTE*ADD segment - 17 bytes":
                                    var noteIndex = 1;

                                    while (noteIndex <= _itemClaim.Field(136).count)
                                    {
                                        if (_itemClaim.SubValue(136, noteIndex, 1).StringValue == "ADD")
                                        {
                                            strFileName = _itemClaim.SubValue(136, noteIndex, 2).StringValue;
                                            if (strFileName.Length > 17)
                                                strFileName = strFileName.Substring(0, 17);
                                            // An ADD note with empty text does not stop the scan;
                                            // later notes are still checked.
                                            if (!string.IsNullOrEmpty(strFileName))
                                            {
                                                needStop = true;
                                                // This break only leaves the while loop; needStop
                                                // then ends the criteria loop.
                                                break;
                                            }
                                        }

                                        noteIndex++;
                                    }

                                    break;
                            }

                            if (needStop)
                                break;
                        }

                        // The timestamp is appended before the name is sanitized and made unique.
                        // For example, claim 123 becomes 123_ followed by yyyyMMdd, an underscore
                        // and HHmmssff, where ff is hundredths of a second.
                        if (regWrap.BooleanValue("AddTimeStampToFileName"))
                            strFileName += "_" + DateTime.Now.ToString("yyyyMMdd") + "_" +
                                           DateTime.Now.ToString("HHmmssff");

                        //make the strFileName safe to the filesystem
                        strFileName = StringFunc.MakeValidFileName(strFileName);

                        // make sure the file name doesn't already exist, if it does add a number to it
                        var suffix = 1;
                        var baseFileName = strFileName;
                        // Adds _1, _2 and so on until no file with the format's extension exists.
                        // If 123.pdf and 123_1.pdf both exist, the result is 123_2.
                        while (File.Exists(_outputDir + strFileName + "." + _imageFormat.ToLower()))
                        {
                            strFileName = baseFileName + "_" + suffix;
                            suffix++;
                        }
                    }
                }
                else
                {
                    //name was set in root button option
                    strFileName = _shortFileName;

                    // CreateUtil.CheckFileName receives the folder, the source file name and the
                    // format, and its result is returned as it is.
                    strFileName = CreateUtil.CheckFileName(_outputDir, strFileName, _imageFormat);
                }

                // Reached with an empty name when, for example, ImageID is missing or empty, since
                // the timestamp and uniqueness steps are skipped then as well.
                if (string.IsNullOrEmpty(strFileName))
                {
                    throw new ApplicationException(
                        "The Image File Name is blank. Please be sure to have CLM_01 as one criterion for the file name. Please go into the Image --> Image File Options screen and do so");
                }
            }
            else
            {
                //extract directory from file name
                var n = strFileName.LastIndexOf('\\');
                // Everything before the last backslash becomes _outputDir, overriding the folder
                // FolderOptions built.
                if (n > 0)
                {
                    _outputDir = strFileName.Substring(0, n) + "\\";
                    strFileName = strFileName.Substring(n + 1);
                }
                //remove extension
                n = strFileName.LastIndexOf('.');
                // Any extension is dropped because the uniqueness check and the callers add the
                // format's own. For example, batch.tif with format PDF is checked as batch.pdf.
                if (n > 0)
                    strFileName = strFileName.Substring(0, n);

                //prepare unique name
                var suffix = 1;
                var fileName = strFileName;
                // Same suffix scheme as the generated path, but without the timestamp or
                // sanitizing.
                while (File.Exists(_outputDir + strFileName + "." + _imageFormat.ToLower()))
                {
                    strFileName = fileName + "_" + suffix;
                    suffix++;
                }
            }


            return strFileName;
        }

        /// <summary>
        /// Builds the map of configured index columns from the ImageIndex setting rows, indexed
        /// from 1. A row whose second value is set maps its first value to the result of
        /// Unidata.Field on the second value, with a space delimiter and position 1. Otherwise the
        /// whole row is both key and value, and for a repeated key the first row wins. The keys
        /// decide which columns both writers fill.
        /// </summary>
        protected static Dictionary<string, string> LoadCollections()
        {
            var mDict = new Dictionary<string, string>();

            var variants = RegistryWrapper.GetRegistryWrapper().GetFieldInArray("ImageIndex");
            for (var i = 1; i <= variants.Count(); i++)
                //index fields
                if (!string.IsNullOrEmpty(variants.Value(i, 2).StringValue))
                {
                    if (!mDict.ContainsKey(variants.Value(i, 1).StringValue))
                        mDict.Add(variants.Value(i, 1).StringValue,
                            Unidata.Field(variants.Value(i, 2).StringValue, " ", 1));
                }
                else
                {
                    if (!mDict.ContainsKey(variants.Field(i).StringValue))
                        mDict.Add(variants.Field(i).StringValue, variants.Field(i).StringValue);
                }

            return mDict;
        }

        /// <summary>
        /// Inserts one row describing the current claim and image into the table named by
        /// ImageIndexTable, filling only columns present in LoadCollections. Does nothing when
        /// stopped or disabled. Failures are logged with the image path rather than thrown, and the
        /// connection is closed in every case.
        /// </summary>
        protected void WriteImageInfoRecord(string claimType)
        {
            if (StopFlag) return;

            if (!_writeImageInfoRecord) return;

            DatabaseWrapper databaseWrapper = null;
            try
            {
                var regData = RegistryWrapper.GetRegistryWrapper();
                // A missing or empty table name skips the insert without logging anything.
                if (regData["ImageIndexTable"] == null || string.IsNullOrEmpty((string)regData["ImageIndexTable"]))
                    return;

                var tableName = (string)regData["ImageIndexTable"];
                databaseWrapper = new DatabaseWrapper();
                //open connection
                databaseWrapper.OpenImageIndexConnection();
                var mDict = LoadCollections();

                // The where 1=0 filter returns no rows, only the column layout, which the command
                // builder needs to derive an INSERT and FillSchema needs to type the new row.
                var commandSelect = "SELECT " + databaseWrapper.GetAllFields(mDict, "ID") + " FROM " +
                                    tableName + " where 1=0";
                var dbCommand = databaseWrapper.provider.CreateCommand();
                if (dbCommand == null)
                {
                    Log.GetLog().ErrorMessage("Error while trying to create image info record.");
                    return;
                }

                dbCommand.CommandText = commandSelect;
                dbCommand.Connection = databaseWrapper.CurrentConnection;

                var dataAdapter = databaseWrapper.provider.CreateDataAdapter();
                if (dataAdapter == null)
                {
                    Log.GetLog().ErrorMessage("Error while trying to create image info record.");
                    // Provider failures from here on turn record writing off for the rest of the
                    // run; the null-command case above only skips this one claim.
                    _writeImageInfoRecord = false;
                    return;
                }

                dataAdapter.SelectCommand = dbCommand;
                var commandBuilder = databaseWrapper.provider.CreateCommandBuilder();
                if (commandBuilder == null)
                {
                    Log.GetLog().ErrorMessage("Error while trying to create image info record.");
                    _writeImageInfoRecord = false;
                    return;
                }

                commandBuilder.DataAdapter = dataAdapter;
                try
                {
                    // An InvalidOperationException from GetInsertCommand is handled the same way
                    // as the null cases above.
                    dataAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                }
                catch (InvalidOperationException)
                {
                    Log.GetLog().ErrorMessage("Error while trying to create image info record.");
                    _writeImageInfoRecord = false;
                    return;
                }

                var newTable = new DataTable();
                // FillSchema sets column types and keys before the row is made; Fill adds no rows
                // because of the 1=0 filter.
                dataAdapter.FillSchema(newTable, SchemaType.Mapped);
                dataAdapter.Fill(newTable);
                var newRow = newTable.NewRow();

                // Each call hands DatabaseUtil the logical column name, the claim value and the
                // map from LoadCollections.
                WriteInIndexTableRow(newTable, newRow, mDict, "EDIFilename", _itemClaim.Field(11).StringValue);
                WriteInIndexTableRow(newTable, newRow, mDict, "ImageFilename", _outputDir + _imageFileName);
                //field 1 - claim number
                WriteInIndexTableRow(newTable, newRow, mDict, "ClaimNo", _itemClaim.Field(110).StringValue);
                //TradingPartnerID
                WriteInIndexTableRow(newTable, newRow, mDict, "TradingPartnerID", _itemClaim.Value(1, 1).StringValue);
                //field 10 - receive date
                WriteInIndexTableRow(newTable, newRow, mDict, "ReceiveDate", _itemClaim.Oconv("D4/", 4));
                WriteInIndexTableRow(newTable, newRow, mDict, "BillProvID", _itemClaim.Field(23).StringValue);
                //field 7 and 8 - bill prov name
                WriteInIndexTableRow(newTable, newRow, mDict, "BillProvLast", _itemClaim.Field(18).StringValue);
                WriteInIndexTableRow(newTable, newRow, mDict, "BillProvFirst", _itemClaim.Field(19).StringValue);
                //field 13* - subscriber name
                WriteInIndexTableRow(newTable, newRow, mDict, "SubscriberLast", _itemClaim.Value(60, 1).StringValue);
                WriteInIndexTableRow(newTable, newRow, mDict, "SubscriberFirst", _itemClaim.Value(61, 1).StringValue);
                WriteInIndexTableRow(newTable, newRow, mDict, "SubscriberMiddle", _itemClaim.Value(62, 1).StringValue);
                //field 14 - subscriber ID
                WriteInIndexTableRow(newTable, newRow, mDict, "SubscriberID", _itemClaim.Value(65, 1).StringValue);
                //field 16* - patient name
                WriteInIndexTableRow(newTable, newRow, mDict, "PatientLast", _itemClaim.Value(90, 1).StringValue);
                WriteInIndexTableRow(newTable, newRow, mDict, "PatientFirst", _itemClaim.Value(91, 1).StringValue);
                WriteInIndexTableRow(newTable, newRow, mDict, "PatientMiddle", _itemClaim.Value(92, 1).StringValue);
                //field 16 - patient ID
                WriteInIndexTableRow(newTable, newRow, mDict, "PatientID", _itemClaim.Value(95, 1).StringValue);
                //field 17 - patient DOB
                WriteInIndexTableRow(newTable, newRow, mDict, "PatientDOB", _itemClaim.Oconv("D4/", 102, 1));
                //field 18 - patient sex
                WriteInIndexTableRow(newTable, newRow, mDict, "PatientSex", _itemClaim.Value(103, 1).StringValue);
                //field 26 - total amount
                WriteInIndexTableRow(newTable, newRow, mDict, "Amount", _itemClaim.Oconv("MR2", 111));

                int n;
                // Group number, billing TIN and the repricing fields are written only when
                // SubscriberGroupNumber is configured. The TIN is the field 29 value at the
                // position of EI in field 28. The four repricing values are sub-values 1 to 4 of
                // field 342, written only when its first value is non-empty.
                if (mDict.ContainsKey("SubscriberGroupNumber"))
                {
                    //field 2 - group number
                    WriteInIndexTableRow(newTable, newRow, mDict, "SubscriberGroupNumber",
                        _itemClaim.Value(51, 1).StringValue);
                    if (_itemClaim.Field(28).Locate("EI", out n, "AL"))
                        WriteInIndexTableRow(newTable, newRow, mDict, "BillingProviderTIN",
                            _itemClaim.Value(29, n).StringValue);


                    if (!string.IsNullOrEmpty(_itemClaim.Value(342, 1).StringValue))
                    {
                        WriteInIndexTableRow(newTable, newRow, mDict, "PricingMethodology",
                            _itemClaim.SubValue(342, 1, 1).StringValue);
                        WriteInIndexTableRow(newTable, newRow, mDict, "TotalRepriced",
                            _itemClaim.SubValue(342, 1, 2).StringValue);
                        WriteInIndexTableRow(newTable, newRow, mDict, "TotalSavingAmount",
                            _itemClaim.SubValue(342, 1, 3).StringValue);
                        WriteInIndexTableRow(newTable, newRow, mDict, "RepricingOrganizationIdentifier",
                            _itemClaim.SubValue(342, 1, 4).StringValue);
                    }
                }

                //field 19 - first and last date of service
                var strValue = "";
                if (mDict.ContainsKey("ServiceDateFrom") || mDict.ContainsKey("ServiceDateTo"))
                {
                    if (claimType == "P" || claimType == "D")
                    {
                        if (_itemClaim.Field(122).Locate("472", out n, "AL"))
                        {
                            strValue = _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(1);
                            WriteInIndexTableRow(newTable, newRow, mDict, "ServiceDateFrom", strValue);
                            strValue = _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(2);
                            WriteInIndexTableRow(newTable, newRow, mDict, "ServiceDateTo", strValue);
                        }
                        else if (_itemClaim.Value(306, 1).Locate("472", out n, "AL"))
                        {
                            strValue = _itemClaim.SubValue(308, 1, n).StringValue.DateFormat(_itemClaim.SubValue(307, 1, n).StringValue)
                                .Range(1);
                            WriteInIndexTableRow(newTable, newRow, mDict, "ServiceDateFrom", strValue);
                            strValue = _itemClaim.SubValue(308, 1, n).StringValue.DateFormat(_itemClaim.SubValue(307, 1, n).StringValue)
                                .Range(2);
                            WriteInIndexTableRow(newTable, newRow, mDict, "ServiceDateTo", strValue);
                        }
                    }
                    else if (claimType == "I")
                    {
                        if (_itemClaim.Field(122).Locate("434", out n, "AL"))
                        {
                            strValue = _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(1);
                            WriteInIndexTableRow(newTable, newRow, mDict, "ServiceDateFrom", strValue);
                            strValue = _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(2);
                            WriteInIndexTableRow(newTable, newRow, mDict, "ServiceDateTo", strValue);
                        }
                    }
                }

                // Clearing house ID and original reference come from REF qualifiers D9 and F8 in
                // field 134, read from field 135 at the same position. Missing qualifiers leave
                // those columns unset.
                if (_itemClaim.Field(134).Locate("D9", out n, "AL"))
                    WriteInIndexTableRow(newTable, newRow, mDict, "ClearingHouseID", _itemClaim.Value(135, n).StringValue);
                if (_itemClaim.Field(134).Locate("F8", out n, "AL"))
                    WriteInIndexTableRow(newTable, newRow, mDict, "OrigRefNo", _itemClaim.Value(135, n).StringValue);

                //write record
                newTable.Rows.Add(newRow);
                // Update sends the single added row through the derived insert command.
                dataAdapter.Update(newTable);
            }
            catch (Exception ex)
            {
                var log = Log.GetLog();
                log.ErrorMessage(ex.Message);
                // Logs the full image path so the image whose record failed can be identified.
                log.LogEvent("\tRecord for image " + _outputDir + _imageFileName + " was not made in Image Index Table");
            }
            finally
            {
                // databaseWrapper is still null when the method failed before creating it, hence
                // the null-conditional call.
                databaseWrapper?.CloseConnection();
            }
        }

        /// <summary>
        /// Thin wrapper that adds the shared log to the DatabaseUtil call, keeping the many calls
        /// above short.
        /// </summary>
        private static void WriteInIndexTableRow(DataTable table, DataRow newRow, Dictionary<string, string> mDict,
            string currentField, string currentValue)
        {
            DatabaseUtil.WriteInIndexTableRow(table, newRow, mDict, currentField, currentValue, Log.GetLog());
        }

        /// <summary>
        /// Appends one tab-separated line for the current claim to the file ImageInfoDir\&lt;source
        /// name&gt;_ImageInfo.txt, with one column per configured key in a fixed order. Does
        /// nothing when stopped or disabled. Any setup failure clears canCreateImageIndexFile so
        /// later calls skip at once.
        /// </summary>
        protected void WriteImageInfo(string claimType)
        {
            if (StopFlag) return;

            if (!_writeImageInfoFile) return;

            if (!canCreateImageIndexFile) return;

            var log = Log.GetLog();
            var fileName = _shortFileName;
            // Only the last extension is removed, and a name whose only dot is its first character
            // is kept whole. For example, claims.837.txt gives claims.837_ImageInfo.txt.
            var m = _shortFileName.LastIndexOf('.');
            if (m > 0)
                fileName = _shortFileName.Substring(0, m);

            // Only an empty _shortFileName reaches this error.
            if (fileName.Length <= 0)
            {
                log.ErrorMessage("File name is not correct!");
                canCreateImageIndexFile = false;
                return;
            }

            var regWrap = RegistryWrapper.GetRegistryWrapper();

            if (regWrap["ImageInfoDir"] == null || string.IsNullOrWhiteSpace(Convert.ToString(regWrap["ImageInfoDir"])))
            {
                log.ErrorMessage("Directory for image index files is not set!");
                canCreateImageIndexFile = false;
                return;
            }

            if (!Directory.Exists((string)regWrap["ImageInfoDir"]))
                try
                {
                    Directory.CreateDirectory((string)regWrap["ImageInfoDir"]);
                }
                catch (Exception ex)
                {
                    log.ErrorMessage(ex);
                    canCreateImageIndexFile = false;
                    return;
                }

            var strFullFileName = ((string)regWrap["ImageInfoDir"]) + @"\" + fileName + "_ImageInfo.txt";

            // The first call after Initialize starts a fresh file; later calls append to it, so
            // the file holds one line per call from this run.
            if (firstOpenFile)
            {
                // if the file exists do a delete
                if (File.Exists(strFullFileName))
                    File.Delete(strFullFileName);
                firstOpenFile = false;
            }

            //create file or open it for append
            StreamWriter oFiles;
            try
            {
                // The append flag creates the file when it is absent and otherwise adds to its
                // end.
                oFiles = new StreamWriter(strFullFileName, true);
            }
            catch (Exception ex)
            {
                log.ErrorMessage(ex);
                canCreateImageIndexFile = false;
                return;
            }

            var mDict = LoadCollections();
            // EDIFilename is the only column written without a leading tab, and every other column
            // is prefixed by one. When EDIFilename is not configured, the line begins with the tab
            // of the next column.
            var strBuilder = new StringBuilder();

            //edi file name
            if (mDict.ContainsKey("EDIFilename"))
                strBuilder.Append(_itemClaim.Field(11).StringValue);

            //file name
            if (mDict.ContainsKey("ImageFilename"))
                strBuilder.Append("\t" + _outputDir + _imageFileName);

            //field 1 - claim number
            if (mDict.ContainsKey("ClaimNo"))
                strBuilder.Append("\t" + _itemClaim.Field(110).StringValue);

            //TradingPartnerID
            if (mDict.ContainsKey("TradingPartnerID"))
                strBuilder.Append("\t" + _itemClaim.Value(1, 2).StringValue);

            //field 10 - receive date
            if (mDict.ContainsKey("ReceiveDate"))
                strBuilder.Append("\t" + _itemClaim.Oconv("D4/", 4));

            //field 4 - prov id
            if (mDict.ContainsKey("BillProvID"))
                strBuilder.Append("\t" + _itemClaim.Field(23).StringValue);

            //field 7 and 8 - bill prov name
            if (mDict.ContainsKey("BillProvLast"))
                strBuilder.Append("\t" + _itemClaim.Field(18).StringValue);
            if (mDict.ContainsKey("BillProvFirst"))
                strBuilder.Append("\t" + _itemClaim.Field(19).StringValue);

            //field 13* - subscriber name
            if (mDict.ContainsKey("SubscriberLast"))
                strBuilder.Append("\t" + _itemClaim.Value(60, 1).StringValue);
            if (mDict.ContainsKey("SubscriberFirst"))
                strBuilder.Append("\t" + _itemClaim.Value(61, 1).StringValue);
            if (mDict.ContainsKey("SubscriberMiddle"))
                strBuilder.Append("\t" + _itemClaim.Value(62, 1).StringValue);

            //field 14 - subscriber ID
            if (mDict.ContainsKey("SubscriberID"))
                strBuilder.Append("\t" + _itemClaim.Value(65, 1).StringValue);

            //field 16* - patient name
            if (mDict.ContainsKey("PatientLast"))
                strBuilder.Append("\t" + _itemClaim.Value(90, 1).StringValue);
            if (mDict.ContainsKey("PatientFirst"))
                strBuilder.Append("\t" + _itemClaim.Value(91, 1).StringValue);
            if (mDict.ContainsKey("PatientMiddle"))
                strBuilder.Append("\t" + _itemClaim.Value(92, 1).StringValue);

            //field 16 - patient ID
            if (mDict.ContainsKey("PatientID"))
                strBuilder.Append("\t" + _itemClaim.Value(95, 1).StringValue);

            //field 17 - patient DOB
            if (mDict.ContainsKey("PatientDOB"))
                strBuilder.Append("\t" + _itemClaim.Oconv("D4/", 102, 1));

            //field 18 - patient sex
            if (mDict.ContainsKey("PatientSex"))
                strBuilder.Append("\t" + _itemClaim.Value(103, 1).StringValue);

            //field 26 - total amount
            if (mDict.ContainsKey("Amount"))
                strBuilder.Append("\t" + _itemClaim.Oconv("MR2", 111));

            //field 19 - first and last date of service
            int n;
            // When a date column is configured but no date is found, an empty tab is still written
            // so later columns keep their positions. For a claim type other than P, D or I,
            // nothing is written for these columns.
            if (mDict.ContainsKey("ServiceDateFrom") || mDict.ContainsKey("ServiceDateTo"))
            {
                if (claimType == "P" || claimType == "D")
                {
                    if (_itemClaim.Field(122).Locate("472", out n, "AL"))
                    {
                        if (mDict.ContainsKey("ServiceDateFrom"))
                            strBuilder.Append("\t" + _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(1));
                        if (mDict.ContainsKey("ServiceDateTo"))
                            strBuilder.Append("\t" + _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(2));
                    }
                    else if (_itemClaim.Value(306, 1).Locate("472", out n, "AL"))
                    {
                        // This line-level start date is appended only when ServiceDateFrom is configured.
                        if (mDict.ContainsKey("ServiceDateFrom"))
                            strBuilder.Append("\t" + _itemClaim.SubValue(308, 1, n).StringValue.DateFormat(_itemClaim.SubValue(307, 1, n).StringValue)
                                .Range(1));
                        if (mDict.ContainsKey("ServiceDateTo"))
                            strBuilder.Append("\t" + _itemClaim.SubValue(308, 1, n).StringValue.DateFormat(_itemClaim.SubValue(307, 1, n).StringValue)
                                .Range(2));
                    }
                    else
                    {
                        if (mDict.ContainsKey("ServiceDateFrom"))
                            strBuilder.Append("\t");
                        if (mDict.ContainsKey("ServiceDateTo"))
                            strBuilder.Append("\t");
                    }
                }
                else if (claimType == "I")
                {
                    if (_itemClaim.Field(122).Locate("434", out n, "AL"))
                    {
                        if (mDict.ContainsKey("ServiceDateFrom"))
                            strBuilder.Append("\t" + _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(1));
                        if (mDict.ContainsKey("ServiceDateTo"))
                            strBuilder.Append("\t" + _itemClaim.Value(124, n).StringValue.DateFormat(_itemClaim.Value(123, n).StringValue)
                                .Range(2));
                    }
                    else
                    {
                        if (mDict.ContainsKey("ServiceDateFrom"))
                            strBuilder.Append("\t");
                        if (mDict.ContainsKey("ServiceDateTo"))
                            strBuilder.Append("\t");
                    }
                }
            }

            // A missing qualifier still emits a tab to hold the column.
            if (mDict.ContainsKey("ClearingHouseID"))
            {
                if (_itemClaim.Field(134).Locate("D9", out n, "AL"))
                    strBuilder.Append("\t" + _itemClaim.Value(135, n).StringValue);
                else
                    strBuilder.Append("\t");
            }

            if (mDict.ContainsKey("OrigRefNo"))
            {
                if (_itemClaim.Field(134).Locate("F8", out n, "AL"))
                    strBuilder.Append("\t" + _itemClaim.Value(135, n).StringValue);
                else
                    strBuilder.Append("\t");
            }

            try
            {
                // This block always adds six columns: group number, billing TIN and four repricing
                // values. All six are empty (six tabs) when SubscriberGroupNumber is not
                // configured, and the four repricing ones are empty (four tabs) when field 342 has
                // no first value.
                if (mDict.ContainsKey("SubscriberGroupNumber"))
                {
                    strBuilder.Append("\t" + _itemClaim.Value(51, 1).StringValue);

                    int n2;
                    if (_itemClaim.Field(28).Locate("EI", out n2, "AL"))
                        strBuilder.Append("\t" + _itemClaim.Value(29, n2).StringValue);
                    else
                        strBuilder.Append("\t");

                    if (!string.IsNullOrEmpty(_itemClaim.Value(342, 1).StringValue))
                    {
                        strBuilder.Append("\t" + _itemClaim.SubValue(342, 1, 1).StringValue);
                        strBuilder.Append("\t" + _itemClaim.SubValue(342, 1, 2).StringValue);
                        strBuilder.Append("\t" + _itemClaim.SubValue(342, 1, 3).StringValue);
                        strBuilder.Append("\t" + _itemClaim.SubValue(342, 1, 4).StringValue);
                    }
                    else
                    {
                        strBuilder.Append("\t\t\t\t");
                    }
                }
                else
                {
                    strBuilder.Append("\t\t\t\t\t\t");
                }
            }
            catch
            {
                // A failure here logs a fixed message, and the line built so far is still written.
                Log.GetLog().ErrorMessage("Failed to add the new extra fields");
            }

            try
            {
                // The writer is closed after each line, so the file is reopened on every call.
                oFiles.WriteLine(strBuilder.ToString());
                oFiles.Close();
                oFiles.Dispose();
            }
            catch (Exception ex)
            {
                Log.GetLog().ErrorMessage(ex);
            }
        }
    }
}
