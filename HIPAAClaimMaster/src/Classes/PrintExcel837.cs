/*
 * Writes claim records to a spreadsheet file whose folder, format and field setup come from
 * registry settings. Initialize checks those settings, creates the output folder, picks a file
 * name that does not overwrite an existing file, and creates the writer object for the chosen
 * format. ShortFileName must be set before Initialize runs. Print passes each record to that
 * writer, and Finish saves the file and may open it. After Stop is called, Print skips rows and
 * Finish closes the writer without saving.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DynamicArrayNamespace;
using HIPAAUtilities;
using SysVersionUtilities;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.ComponentModel.DataAnnotations;

namespace HIPAAClaimMaster.Classes
{
    public class PrintExcel837 : PrintVariantExcel834
    {
        private Spreadsheet837 _spreadsheetFile;
        public Spreadsheet837 SpreadsheetFile
        {
            get
            {
                return _spreadsheetFile;
            }
        }
        private string _excelFileName;
        public bool AskToOpenExcelFile;

        /// <summary>
        /// Clears the stop flag so a new run starts fresh, and returns false after logging the
        /// first missing or invalid setting.
        /// </summary>
        public override bool Initialize()
        {
            StopFlag = false;
            RegistryWrapper registryWrapper = RegistryWrapper.GetRegistryWrapper();
            Log837 log = Log837.GetLog();

            if (registryWrapper["ExcelFiles"] != null)
                _outputDir = (string)registryWrapper["ExcelFiles"];

            if (string.IsNullOrEmpty(_outputDir))
            {
                log.ErrorMessage("You need to determine the directory where the Spreadsheet file will be saved!");
                return false;
            }

            DynamicArray excelHeaderFields = registryWrapper.GetFieldInArray("ExcelHeaderFields");
            DynamicArray excelTableFields = registryWrapper.GetFieldInArray("ExcelTableFields");

            // Only fails when both the header and table field lists are empty; either list alone
            // is enough.
            if(excelHeaderFields == null || excelHeaderFields.Count() == 0)
            {
                if (excelTableFields == null || excelTableFields.Count() == 0)
                {
                    log.ErrorMessage("You need to set up fields to be saved in the Spreadsheet file (menu item Setup -> SpreadSheet File Setup) !");
                    return false;
                }
            }            

            string excelFormat = string.Empty;
            if (registryWrapper["SpreadsheetFormat"] != null)
                excelFormat = registryWrapper["SpreadsheetFormat"].ToString();

            if (string.IsNullOrEmpty(excelFormat))
            {
                log.ErrorMessage("You need to set up a format (XLS, XLSX or ODS) of the Spreadsheet file (menu item Setup -> SpreadSheet File Setup) !");
                return false;
            }

            if (StopFlag)
                return false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Removes a trailing backslash so the folder check uses the bare path and exactly
                // one backslash is added back afterwards.
                if (_outputDir.EndsWith("\\"))
                    _outputDir = _outputDir.Substring(0, _outputDir.Length - 1);

                if (!Directory.Exists(_outputDir))
                    Directory.CreateDirectory(_outputDir);
                _outputDir = _outputDir + "\\";

                string excelFileName = _shortFileName;
                // An extension is removed only when the dot is not the first character, so
                // "claims.837" becomes "claims" but ".837" stays as it is.
                int index = excelFileName.LastIndexOf('.');
                if (index > 0)
                    excelFileName = excelFileName.Substring(0, index);
                int i = 1;
                string xx = excelFileName;
                // Each suffix is built from the original stem, not added to the last attempt: if
                // claims.xlsx and claims_1.xlsx exist, the result is claims_2.
                while (File.Exists(_outputDir + excelFileName + "." + excelFormat))
                {
                    excelFileName = xx + "_" + i.ToString();
                    i++;
                }

                if (excelFileName == string.Empty)
                {
                    log.ErrorMessage("Spreadsheet File Name is not set!");
                    return false;
                }
                // Only the xls format depends on a template file in the application startup
                // folder.
                if ((excelFormat == "xls") && !File.Exists(Application.StartupPath + "\\Template.xls"))
                {
                    log.ErrorMessage("Application can not find template for export to Excel");
                    return false;
                }
                excelFileName = StringFunc.MakeValidFileName(excelFileName);
                excelFileName = excelFileName + "." + excelFormat;
                // The format text is compared exactly as stored: "csv" gives Csv837, "ods" gives
                // Ods837, and any other value goes to Excel837 with that format.
                if (excelFormat == "csv")
                {
                   _spreadsheetFile = new Csv837();
                }
                else
                {
                    _spreadsheetFile = (excelFormat == "ods") ? new Ods837() : new Excel837(excelFormat);
                }

                // Full target path that Finish later passes to Save and Open.
                _excelFileName = _outputDir + excelFileName; 
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorMessage(ex);
                return false;
            }
            finally
            {
                // Also runs on the early returns inside the try block, so the wait cursor never
                // stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        public override bool Print(DynamicArray memberItem, string imageFileName, int num, string transactionType)
        {
            try
            {
                // Returning true after Stop lets the caller keep looping without writing any rows.
                if (StopFlag)
                    return true;
                if (_spreadsheetFile != null)
                    _spreadsheetFile.WriteLine(memberItem, num, transactionType);

                return true;
            }
            catch (Exception ex)
            {
                // A failed row closes the file without saving. The reference is dropped, so later
                // Print and Finish calls skip the closed object.
                if (_spreadsheetFile != null)
                    _spreadsheetFile.Close();
                _spreadsheetFile = null;
                Log837.GetLog().ErrorMessage(ex);
                return false;
            }
        }
        public override void Finish()
        {
            Log837 log = Log837.GetLog();
            try
            {
                if (StopFlag)
                {
                    if (_spreadsheetFile != null)
                        _spreadsheetFile.Close();
                    return;
                }

                // Nothing is logged or opened when Save returns false, but the writer reference is
                // still cleared below.
                if (_spreadsheetFile != null && _spreadsheetFile.Save(_shortFileName, _excelFileName))
                {
                    
                    log.LogEvent("\tThe file '" + _excelFileName + "' has been created");

                    // Opens the saved file only while the log form is visible and no stop was
                    // requested during the save.
                    if (LogUtil.FormIsVisible && !StopFlag)
                        _spreadsheetFile.Open(_excelFileName);
                }
                // Clearing the reference makes a repeated Finish call do nothing.
                _spreadsheetFile = null;
             }
            catch (Exception ex)
            {
                log.ErrorMessage(ex);
            }
        }
    }
}
