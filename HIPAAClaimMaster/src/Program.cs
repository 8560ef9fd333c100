/*
 * Starts the claim tool either as a single-copy desktop window or as a one-shot command-line job,
 * and the choice rests only on whether any arguments were passed. Main installs crash handlers,
 * confirms registry access, sets shared static settings, takes a named mutex and builds the
 * licence before it branches. The window path then stops on licence or update checks, while the
 * command-line path hands the arguments to WorkWithCommandLine, which picks exactly one job from
 * the first and second arguments. The shared License field is read by every job branch, and the
 * cmd field is cleared after every run.
 */
using EDI_Exchange.Classes;
using HIPAABase;
using HIPAABase.License;
using HIPAABase.Messages;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace HIPAAClaimMaster
{
    public static class Program
    {
        /// <summary>
        /// Built once in Main before either path runs; WorkWithCommandLine and Create277CA read its
        /// flags, so it must be set before they are called.
        /// </summary>
        public static ProgramLicense License;
        /// <summary>
        /// Holds the command object for the current command-line job; it is assigned only inside
        /// WorkWithCommandLine and set back to null in that method's finally block.
        /// </summary>
        private static Commands837 cmd;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the main thread for dialogs and the
        /// message loop.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Any exception escaping setup or a job lands in the catch below, is reported by
            // dialog or log depending on the mode, and makes Main return -1.
            try {
                // Handles exceptions raised on the UI thread inside the message loop, showing the
                // message with the failing method as the caption.
                Application.ThreadException += (sender, e) => {
                    MessageBox.Show(e.Exception.Message, e.Exception.TargetSite.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                };

                // Uses args captured from Main, so an unhandled exception on any thread goes to a
                // dialog in window mode and only to the log in command-line mode.
                AppDomain.CurrentDomain.UnhandledException += (sender, e) => {
                    // A thrown object that is not an Exception is ignored here.
                    var ex = e.ExceptionObject as Exception;
                    if (ex != null)
                        if (args.Length == 0) {
                            ExceptionUtil.MessageBoxWithException(ex);
                        } else {
                            var log = (LogUtil)Log.GetLog();
                            log.WithoutMessage = true;
                            log.ErrorMessage(ExceptionUtil.MessageFromException(ex));
                        }
                };

                // Registry layout and password-hash migrations run only on interactive starts.
                if (args.Length == 0) {
                    RegistryMigrationWrapper.CheckIfRegistryUsingTopLevel();
                    HandlingPBKDF2.MigrateIfNecessary();
                }

                // If the registry wrapper cannot be created, Main stops with -1 before any
                // settings are read.
                try {
                    RegistryWrapper.GetRegistryWrapper();
                } catch  {
                    HIPAAMessageBox.ShowWarning("Failed to access the registry, You need to run as an Administrator and change your registry settings to local instead of global", "");
                    return -1;
                }

                // EPPlus requires a licence context before any ExcelPackage is used, so it is set
                // ahead of every export path.
                ExcelPackage.LicenseContext = LicenseContext.NonCommercial;
                // True only in window mode; the checker below receives the negated value as its
                // command-line flag.
                LogUtil.FormIsVisible = args.Length == 0;
                ProgramUtil.SetDefaultAppSettings((LogUtil)Log.GetLog());
                bool createdNew;
                // Asks for initial ownership of a named mutex; createdNew is false when another
                // process already holds that name. Window mode then refuses to start, and
                // command-line mode logs and skips the job.
                var mutex = new Mutex(true, "HIPAAClaimMaster", out createdNew);

                License = ProgramLicenseCreator.License837(Log.GetLog(), RegistryUtil.GetRegistryWrapper());
                // StopProcess is handed to the checker as the callback that raises the stop flags
                // of running jobs.
                var checker = new ProgramLicenseChecker(License, !LogUtil.FormIsVisible, Log.GetLog(), StopProcess);
                DatabaseSettings.OracleIsSupported = true;
                DatabaseSettings.Db2IsSupported = true;

                if (args.Length == 0) {
                    if (!createdNew) {
                        HIPAAMessageBox.ShowWarning("Another instance of HIPAA Claim Master is already running.", "");
                        return -1;
                    }

                    var mainForm = new Frm837Main();
                    checker.MainForm = mainForm;
                    // When either check returns true, the window is never shown and Main returns
                    // -1.
                    if (checker.ShowLicenseOnStartIfNeeded()) {
                        return -1;
                    }

                    if (EdiExchange.CheckMissingUpdates()) {
                        return -1;
                    }

                    // DPI handling has to be set before Application.Run creates the window.
                    HDPIWrapper.SetHDPI();
                    Application.Run(mainForm);
                } else {
                    Log log = Log.GetLog();
                    log.WithoutMessage = true;

                    // The job runs only when the incorrect-licence check returns false; the
                    // validation results are reported after the job finishes.
                    if (!License.CheckIncorrectLicenseInCmd(log)) {
                        WorkWithCommandLine(args, createdNew, log);
                        checker.CheckLicenseValidationResultsForCommandLine();
                    }
                }

                // Keeps the mutex reachable until here, so it cannot be collected and its name
                // released while the window or job is still running.
                GC.KeepAlive(mutex);
            } catch (Exception ex) {
                if (args.Length == 0) {
                    ExceptionUtil.MessageBoxWithException(ex);
                } else {
                    var log = (LogUtil)Log.GetLog();
                    log.WithoutMessage = true;
                    log.ErrorMessage(ExceptionUtil.MessageFromException(ex));
                }

                return -1;
            }

            // Even when no exception escaped, any error logged during the run makes the exit code
            // -1.
            if(LogUtil.ErrorsHappened) {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Only sets static flags that the running exchange and creation jobs check; it does not
        /// wait for them to stop.
        /// </summary>
        private static void StopProcess()
        {
            EdiExchange.StopFlag = true;
            Create837.StopFlag = true;
        }

        /// <summary>
        /// ok is the mutex createdNew result. The first matching branch wins: auto, a second
        /// argument containing checkandsend, a first argument containing setcompany, 277, an empty
        /// first argument with a Q option, and otherwise import or file processing.
        /// </summary>
        private static void WorkWithCommandLine(string[] commandArgs, bool ok, Log log)
        {
            // Returns before the try block, so the log is closed here by hand because the finally
            // below is not reached.
            if (!ok) {
                log.ErrorMessage("Another instance of the program is running. Aborting at " + DateTime.Now.ToString());
                log.CloseLogFile();
                return;
            }

            string[] args = CmdUtil.TransformArguments(commandArgs);
            if (args.Length < 1) {
                log.ErrorMessage("Not enough parameters in command line. Aborting at " + DateTime.Now.ToString());
                log.CloseLogFile();
                return;
            }

            log.LogEvent("Processing started at " + DateTime.Now.ToString() + 
                "; User: " + WindowsIdentity.GetCurrent().Name + Environment.NewLine);

            try {
                // With only auto, the whole inbox is processed using the common database settings;
                // with a second argument, only that file is processed.
                if (args[0].Trim().ToLower() == "auto") {
                    DatabaseSettings db = DatabaseSettings.GetCommonDatabaseSettings("");

                    // Returning inside the try still passes through finally, which logs the stop
                    // time and closes the log.
                    if(License.MainKeyIsRevoked) {
                        return;
                    }

                    cmd = new Commands837();
                    if (args.Length == 1) {
                        EdiExchange.AutoprocessInbox(db, cmd);
                    } else {
                        EdiExchange.AutoprocessFile(cmd, args[1], "", false);
                    }
                } else {
                    // Arguments: path to a file or folder, the keyword, then optional y flags for
                    // building a 999 and for sending to the trading partner, e.g. C:\in
                    // CheckAndSend y n builds 999s but does not send.
                    if (args.Length > 1 && args[1].Trim().ToLower().Contains("checkandsend")) {
                        if (args.Length < 2) {
                            log.ErrorMessage("Not enough parameters in command. Aborting at " + DateTime.Now.ToString());
                            return;
                        }
                        // A trailing backslash or space is cut first and then the surrounding
                        // quotes, so C:\in\ becomes C:\in.
                        string fileOrDir = args[0].TrimEnd('\\',' ').Trim('"');
                        List<string> fileNames = new List<string>();
                        if (File.Exists(fileOrDir)) {
                            fileNames.Add(fileOrDir);
                        } else if (Directory.Exists(fileOrDir)) {
                            // GetFiles lists only the top folder, not subfolders.
                            fileNames.AddRange(Directory.GetFiles(fileOrDir));
                        } else {
                            log.ErrorMessage("Invalid file/directory path specified. Aborting at " + DateTime.Now.ToString());
                            return;
                        }
                        if(fileNames.Count == 0) {
                            log.ErrorMessage("No files found in the specified path. Aborting at " + DateTime.Now.ToString());
                            return;
                        }

                        // Any value other than y in either case, or a missing argument, leaves the
                        // flag false.
                        bool Generate999 = false;
                        bool SendTo3rdParty = false;
                        if(args.Length > 2 && args[2].Trim().ToLower() == "y") {
                            Generate999 = true;
                        }
                        log.LogEvent(string.Format("generate 999: {0}", Generate999));
                        if (args.Length > 3 && args[3].Trim().ToLower() == "y") {
                            SendTo3rdParty = true;
                        }
                        log.LogEvent(string.Format("Send to trading partner: {0}", SendTo3rdParty));
                        log.LogEvent(string.Format("Processing {0} Files.", fileNames.Count));

                        foreach(string fileName in fileNames) {
                            log.LogEvent(string.Empty);
                            log.LogEvent(string.Empty);
                            log.LogEvent(string.Empty);
                            log.LogEvent("Processing: " + fileName);
                            // Each file gets its own ComplianceCheck, which is disposed
                            // afterwards; a failure is logged and the loop moves on to the next
                            // file.
                            using (var check = new ComplianceCheck()) {
                                try {
                                    check.JustCheckFileCMD(fileName, Generate999, SendTo3rdParty);
                                } catch(Exception ex) {
                                    log.ErrorMessage(ex);
                                }
                            }
                        }
                        return;
                    }
                    else if (args[0].ToLower().Contains("setcompany")) {
                        //Example: "EDI_Exchange SetCompany COMP2"
                        args = args[0].Split(' ');
                        // The company ID must sit in the same argument as the keyword, split on
                        // single spaces, as its last word; a separate second argument is never read.
                        if (args.Length < 2) {
                            log.ErrorMessage("Not enough parameters in command. Aborting at " + DateTime.Now.ToString());
                            return;
                        }
                        log.LogEvent("Set default company with ID " + args[args.Length - 1]);
                        CompanySetup.SetID((RegistryUtil)EDI_Exchange.Classes.Registry.GetRegistryWrapper(), (LogUtil)Log.GetLog(), args[args.Length - 1]);
                        log.LogEvent("");
                    }
                    else if (args[0].Trim() == "277") {
                        Create277CA(log, args);
                    } else if(string.IsNullOrWhiteSpace(args[0]) && args[1].Substring(0, 1).ToLower() == "q") {
                        //Example: Export ANSI 837 file from query
                        //"\"\\QUERY,l4,r3,lP,vN,cship,cnotes\" E \"N|select v_number as [Vendor #], p_filler17 as [Prov #], p_emailaddr as [Email], p_name as [Prov Name], p_street as [Prov Address], p_zip as [Prov ZIP], userid as [User ID], total_billed as [Total Billed], total_amount as [Total Amount], number as [Claim #], PatientGUID as [PtGUID], PMT_Method as [Pay Method], PayerID as [Payer ID] from claim order by 1\" \"COMP1\""
                        if (args.Length < 4) {
                            // Needs the option, the query or director text, and a partner ID or
                            // image name; the option's second character picks the action.
                            log.ErrorMessage("Not enough parameters in command line for work with Query. Aborting at " + DateTime.Now.ToString());
                            return;
                        }
                        if (args[1].Trim().Length < 2) {
                            log.ErrorMessage("Unrecognized second parameter '" + args[1] + "' in command line. Aborting at " + DateTime.Now.ToString());
                            return;
                        }
                        // Only the second character is taken, e.g. QE gives e and QPT gives p, so
                        // in QPT only printing is chosen.
                        string option2 = args[1].Trim().Substring(1, 1).ToLower();
                        if (option2 == "e") {
                            if(!License.CreateFilesIsLicensed) {
                                log.ErrorMessage("License for Create files is not valid!");
                                log.CloseLogFile();
                                return;
                            }
                            // args[4] is an optional group ID; a sixth argument of T turns the
                            // first CreateFile flag off, and an s anywhere in the option turns the
                            // last one on.
                            string sqlDirector = args[2].Trim();
                            string partnerID = args[3];
                            string groupID = args.Length > 4 ? args[4].Trim() : "";

                            // Example: option QES with five arguments passes true as the first
                            // flag and true as the last; the group ID goes in as the file name.
                            Create837.CreateFile(args.Length <= 5 || args[5].ToUpper() != "T", sqlDirector, groupID, partnerID, args[1].ToLower().Contains("s"));
                        } else if (option2.Contains("p") || option2.Contains("t") || option2.Contains("f")) {
                            // args[2] is the image file name, args[3] the query and args[4] an
                            // optional printer name.
                            cmd = new Commands837();
                            cmd.NeedToPrintForm = option2.Contains("p");
                            cmd.NeedToCreateTiff = option2.Contains("t");
                            cmd.NeedToCreatePdf = option2.Contains("f");
                            cmd.ImageFileNameFromCommandLine = args[2];

                            string printFileQuery = args[3];
                            // True unless a sixth argument equals T in either case.
                            bool resultSet = args.Length <= 5 || args[5].ToUpper() != "T";

                            if (args.Length > 4 && !string.IsNullOrWhiteSpace(args[4])) {
                                cmd.SetCustomPrinter(args[4]);
                            }

                            if (License.MainKeyIsRevoked) {
                                return;
                            }

                            // ExecuteQuery runs only after Initialize(true) succeeds; the same
                            // order is used in the file branch below.
                            if (cmd.Initialize(true)) {
                                cmd.ExecuteQuery(
                                    printFileQuery, 
                                    resultSet);
                            }
                        } else {
                            log.ErrorMessage("Unrecognized second parameter '" + args[1] + "' in command line. Aborting at " + DateTime.Now.ToString());
                        }
                    } else {
                        bool qryResultsAsMain = false;
                        
                        // Import mode: args[0] is the file, args[2] equal to P turns on table
                        // updates, and args[3] to args[5] go through Convert.ToBoolean, so any
                        // text other than True or False throws and is logged by the general catch.
                        if(args.Length > 1 && args[1].Trim().ToUpper() == "I") {
                            var importer = new Classes.Import837();

                            string filename = Convert.ToString(args[0]).Trim();
                            bool updateTable = false;
                            if(args.Length > 2 && Convert.ToString(args[2]).ToUpper() == "P") {
                                updateTable = true;
                            }
                            bool keep277CADataInNewTable = false;
                            if(args.Length > 3) {
                                keep277CADataInNewTable = Convert.ToBoolean(args[3]);
                            }
                            bool keepEbillData = false;
                            if(args.Length > 4) {
                                keepEbillData = Convert.ToBoolean(args[4]);
                            }
                            bool activityReport = false;
                            if(args.Length > 5) {
                                activityReport = Convert.ToBoolean(args[5]);
                            }
                            importer.ImportData(filename, keep277CADataInNewTable, keepEbillData, activityReport, false, updateTable, out string errMsg);
                        } else {
                            // File mode: a path alone shows the claims on screen, while option
                            // letters combine, e.g. XP exports to the database and also prints.
                            cmd = new Commands837();
                            cmd.Path = args[0];
                            if (args.Length == 1) {
                                cmd.NeedToShowOnScreen = true;
                            } else if (args.Length > 1) {
                                string option2 = args[1].ToUpper();
                                if (option2.Contains("X")) {
                                    cmd.NeedToExportToDb = true;
                                    // The start time is recorded only when database export is
                                    // chosen.
                                    cmd._StartDateTime = DateTime.Now;
                                }
                                // Search needs a fourth argument of key=value pairs separated by
                                // |, e.g. Claim=123|Payer = A1 gives keys Claim and Payer with
                                // trimmed values 123 and A1.
                                if (option2.Contains("S") && args.Length > 3) {
                                    string[] pairs = new string[0];
                                    if (args[3].Length > 0) {
                                        if (!args[3].Contains("|")) {
                                            pairs = new string[] { args[3] };
                                        } else {
                                            // RemoveEmptyEntries drops the empty piece in
                                            // a=1||b=2.
                                            pairs = args[3].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                        }
                                    }
                                    if (pairs.Length > 0) {
                                        cmd.NeedSearch = true;
                                        cmd.SearchOptions = new Dictionary<string, string>();
                                        foreach (string pair in pairs) {
                                            // i > 0 requires a non-empty key and splits at the
                                            // first =, so k=a=b gives key k and value a=b; a pair
                                            // with no = is skipped, and a repeated key makes
                                            // Dictionary.Add throw.
                                            int i = pair.IndexOf("=");
                                            if (i > 0) {
                                                cmd.SearchOptions.Add(pair.Substring(0, i).Trim(), pair.Substring(i + 1).Trim());
                                            }
                                        }
                                        if (cmd.SearchOptions.Count == 0) {
                                            throw new ApplicationException("Search options in command line are set incorrectly");
                                        }
                                    }
                                }
                                if (option2.Contains("P")) {
                                    cmd.NeedToPrintForm = true;
                                }
                                if (option2.Contains("T")) {
                                    cmd.NeedToCreateTiff = true;
                                }
                                if (option2.Contains("F")) {
                                    cmd.NeedToCreatePdf = true;
                                }
                                // With E and a fifth argument of Q, args[0] is treated as a query
                                // instead of a file path.
                                if (option2.Contains("E")) {
                                    cmd.NeedToExportToExcel = true;
                                    if (args.Length > 4 && Convert.ToString(args[4]).Trim().ToUpper() == "Q") {
                                        qryResultsAsMain = true;
                                    }
                                }
                            }
                            if (args.Length > 2) {
                                cmd.ImageFileNameFromCommandLine = args[2];
                            }

                            if (License.MainKeyIsRevoked) {
                                return;
                            }

                            // In query mode, a fourth argument of P sets the page-per-file flag.
                            if (qryResultsAsMain) {
                                bool pagePerFile = false;
                                if (args.Length > 3) {
                                    pagePerFile = Convert.ToString(args[3]).Trim().ToUpper() == "P";
                                }
                                if (cmd.Initialize(true)) {
                                    cmd.ExecuteQuery(args[0], pagePerFile);
                                }
                            } else if (cmd.Initialize()) {
                                cmd.Execute();
                            }
                        }
                    }

                }
            } catch (ApplicationException ex) {
                // ApplicationException, such as the bad search options above, logs only its
                // message; any other exception is logged in full.
                log.ErrorMessage(ex.Message);
            } catch (Exception ex) {
                log.ErrorMessage(ex);
            } finally {
                // Runs for every exit from the try, including early returns, so every job ends
                // with a stop line, a closed log and a cleared cmd.
                log.LogEvent("Processing stopped at "+ DateTime.Now.ToString() + Environment.NewLine);
                log.CloseLogFile();
                cmd = null;
            }
        }

        /// <summary>
        /// Builds 277CA files from a query: args[1] is the query or director text, args[2] the
        /// partner ID, and an optional args[3] of T turns the result-set flag off. It stops with a
        /// logged error when the feature is unlicensed or there are fewer than three arguments.
        /// </summary>
        private static void Create277CA(Log log, string[] args)
        {
            if (!License.Feature1_001IsLicensed){
                log.ErrorMessage("Create 277CA files feature is not licensed");
                return;
            }

            if (args.Length < 3) {
                log.ErrorMessage("Not enough parameters in command. Aborting at " + DateTime.Now.ToString());
                return;
            }
            string sqlDirector = args[1];
            string partnerID = args[2].Trim();
            bool resultSet = args.Length <= 3 || args[3].ToUpper() != "T";

            TradingPartnerUtility tp = null;
            // Stops without logging anything here when the lookup returns false or yields no
            // partner.
            if(!TradingPartner.GetTPUtilityFromID(partnerID, ref tp, true) || tp == null) {
                return;
            }

            var create277CA = new Create277CAManual(null);
            create277CA.Create277CAFromQuery(sqlDirector, resultSet, tp);

        }
    }
}
