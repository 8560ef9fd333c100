using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HIPAABase.License;
using HIPAAUtilities;

namespace EDI_Exchange.Classes
{
    /// <summary>
    /// Base of the file runs (Commands837): the input path (one file or a folder, read file by
    /// file), the chosen outputs, what becomes of a processed file, timing, and the events a window
    /// follows the run with.
    /// </summary>
    public abstract class EdiCommands
    {
        protected LogUtil _log;
        public RegistryUtil Reg;
        protected bool _stopFlag;
        protected string _errorMsg;
        protected string _filePath;
        protected bool _isLoadFile;
        public DateTime _StartDateTime = DateTime.Now;
        private readonly Queue<string> _directoryFiles = new Queue<string>();
        private DateTime _recordStart;

        public string FileName { get; set; }
        public string ShortFileName { get; set; }
        /// <summary>A file or a folder.</summary>
        public string Path { get; set; }
        public bool UseDirectory { get; set; }
        public string ProcessedFolder { get; set; }
        public DateTime StartFileTime { get; private set; }
        /// <summary>Seconds taken by the last record.</summary>
        public double RecordTime { get; private set; }
        /// <summary>0 means no limit.</summary>
        public int MaxClaimsQuantity { get; set; }

        public bool NeedToShowOnScreen { get; set; }
        public bool NeedToPrintForm { get; set; }
        public bool NeedToCreateImage { get; set; }
        public bool NeedToExportToDb { get; set; }
        public bool NeedToExportToExcel { get; set; }
        public bool NeedToCheckOnCompliance { get; set; }

        public event EventHandler StartParseFile;
        public event EventHandler FileIsReady;
        public event EventHandler FileIsChecked;
        public event EventHandler CheckIsFinished;
        public event EventHandler RecordParsingIsReady;
        public event EventHandler RecordPrintingIsReady;

        public abstract bool Initialize();
        public abstract void Autoprocess();
        public abstract void AutoprocessOneFile(string pathToFile);
        public abstract void Execute();
        protected abstract void ParseFile();
        public virtual bool CheckingOnCompliance => false;
        public virtual void StartComplianceCheck() { }
        public virtual void CancelComplianceCheck() { }

        public virtual void Stop(bool auto = false)
        {
            _stopFlag = true;
        }

        /// <summary>
        /// Path must name an existing file or folder. A folder is read file by file (UseDirectory).
        /// </summary>
        protected bool CheckPath()
        {
            if (string.IsNullOrEmpty(Path))
            {
                _log.ErrorMessage("No file or directory is selected!");
                return false;
            }
            if (Directory.Exists(Path))
            {
                UseDirectory = true;
                _filePath = Path;
                return true;
            }
            if (!File.Exists(Path))
            {
                _log.ErrorMessage("File or directory '" + Path + "' is not found!");
                return false;
            }
            UseDirectory = false;
            FileName = Path;
            ShortFileName = System.IO.Path.GetFileName(Path);
            _filePath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
            return true;
        }

        /// <summary>
        /// Checks where processed files go ("ProcessedFiles": Delete, Move or Leave; a Move needs
        /// "ProcessedFilesDir" unless the exchange gives the folder) and applies the evaluation limit.
        /// </summary>
        protected bool CheckSettings(bool exchangeIsUsed)
        {
            if (Reg.RegistryValue("ProcessedFiles") == "Move" && !exchangeIsUsed)
            {
                ProcessedFolder = Reg.RegistryValue("ProcessedFilesDir");
                if (string.IsNullOrEmpty(ProcessedFolder))
                {
                    _log.ErrorMessage("You need to determine the directory where processed files are moved to!");
                    return false;
                }
                Directory.CreateDirectory(ProcessedFolder);
            }
            CheckEvaluation();
            return true;
        }

        /// <summary>Claims a run may read without a valid licence.</summary>
        public const int EvaluationClaimsLimit = 10;

        /// <summary>Without a valid licence, runs are limited to the evaluation number of claims.</summary>
        protected void CheckEvaluation()
        {
            MaxClaimsQuantity = ProgramLicenseCreator.License837(_log, Reg).IsValid ? 0 : EvaluationClaimsLimit;
        }

        protected void StartTiming()
        {
            StartFileTime = DateTime.Now;
            _recordStart = StartFileTime;
        }

        protected void CalculateRecordTime()
        {
            var now = DateTime.Now;
            RecordTime = (now - _recordStart).TotalSeconds;
            _recordStart = now;
        }

        /// <summary>Reads the folder's files one after the other, in name order.</summary>
        protected void ProcessEdiDirectory()
        {
            _directoryFiles.Clear();
            foreach (var file in Directory.GetFiles(Path).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                _directoryFiles.Enqueue(file);
            ProcessFilesInEdiDirectory();
        }

        /// <summary>Goes on with the next file of the folder, if any and not stopped.</summary>
        protected void ProcessFilesInEdiDirectory()
        {
            if (_stopFlag || _directoryFiles.Count == 0)
                return;
            FileName = _directoryFiles.Dequeue();
            ShortFileName = System.IO.Path.GetFileName(FileName);
            ParseFile();
        }

        /// <summary>Deletes, moves (to ProcessedFolder) or leaves the processed file, by the settings.</summary>
        public void DeleteOrRemoveFile()
        {
            try
            {
                var mode = EdiExchange.EdiExchangeIsUsed ? "Move" : Reg.RegistryValue("ProcessedFiles");
                if (mode == "Delete")
                {
                    File.Delete(FileName);
                    _log.LogEvent("\tFile '" + ShortFileName + "' is deleted");
                }
                else if (mode == "Move" && !string.IsNullOrEmpty(ProcessedFolder))
                {
                    Directory.CreateDirectory(ProcessedFolder);
                    var target = System.IO.Path.Combine(ProcessedFolder, ShortFileName);
                    for (int i = 1; File.Exists(target); i++)
                        target = System.IO.Path.Combine(ProcessedFolder,
                            System.IO.Path.GetFileNameWithoutExtension(ShortFileName) + "_" + i + System.IO.Path.GetExtension(ShortFileName));
                    File.Move(FileName, target);
                    _log.LogEvent("\tFile '" + ShortFileName + "' is moved to '" + ProcessedFolder + "'");
                }
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
            }
        }

        protected void InvokeStartParseFile(EventArgs e) => StartParseFile?.Invoke(this, e);
        protected void InvokeFileIsReady(EventArgs e) => FileIsReady?.Invoke(this, e);
        protected void InvokeFileIsChecked(EventArgs e) => FileIsChecked?.Invoke(this, e);
        protected void InvokeCheckIsFinished() => CheckIsFinished?.Invoke(this, EventArgs.Empty);
        protected void InvokeRecordParsingIsReady(EventArgs e) => RecordParsingIsReady?.Invoke(this, e);
        protected void InvokeRecordPrintingIsReady(EventArgs e) => RecordPrintingIsReady?.Invoke(this, e);

        protected void Hndl_MaxClaimQuantityExceeded(object sender, EventArgs e)
        {
            _log.ErrorMessage(string.Format("The trial version of this software is limited to {0} claim{1}",
                MaxClaimsQuantity, MaxClaimsQuantity > 1 ? "s" : ""));
        }

        /// <summary>Opens the EDI file in the editor window; the names follow a "Save As".</summary>
        public static void ShowEditor(IWin32Window owner, ref string fileName, ref string shortFileName,
            string helpTopic, string issueHelpTopic, LogUtil log)
        {
            try
            {
                using (var editor = new FrmEdiEditor(fileName))
                {
                    editor.ShowDialog(owner);
                    fileName = editor.FileName;
                    shortFileName = System.IO.Path.GetFileName(fileName);
                }
            }
            catch (Exception ex)
            {
                log.ErrorMessage(ex);
            }
        }

        /// <summary>Shows the "ProcessedFiles" setting in the three option buttons (Leave when unset).</summary>
        public static void SetProcessedFilesSettings(RegistryUtil reg, RadioButton optDelete, RadioButton optMove, RadioButton optLeave)
        {
            var mode = reg.RegistryValue("ProcessedFiles");
            optDelete.Checked = mode == "Delete";
            optMove.Checked = mode == "Move";
            optLeave.Checked = !optDelete.Checked && !optMove.Checked;
        }

        public static void SaveProcessedFilesSettings(RegistryUtil reg, RadioButton optDelete, RadioButton optMove)
        {
            reg["ProcessedFiles"] = optDelete.Checked ? "Delete" : optMove.Checked ? "Move" : "Leave";
        }
    }
}
