/*
 * Renders, in hand-written C#, a page that collects database connection settings for each product
 * and saves them as a list of ApplicationSettings. The user picks an engine and enters credentials
 * into the working record _applicationSettings. ReadyToCreateReportAppDb then tests the connection
 * and lists the server's databases, CreateReportAppDb records the ReportBuilder entry, and
 * AddDataBase records one entry per further product in _appSettings. SubmitSettings accepts the
 * list only once a ReportBuilder entry exists. The LayOutException flags drive the Steps
 * Validation panel, _errorMsg holds counted error messages, and an optional ServerSetupTable child
 * shares _appSettings and _pwdVisibility and reports row clicks and deletions back through
 * HandleRecordChange and DeleteRecordFromTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Data.SqlClient;
using Microsoft.JSInterop;
using MySql.Data.MySqlClient;
using Serilog;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.SettingsOption;
using static ReportBuilderTool.Services.Enums.EnumReader;

namespace ReportBuilderTool.Pages.SetupWizard
{
    
    /// <summary>
    /// The markup comes entirely from the BuildRenderTree override below rather than from a
    /// template, so the route is declared with the attribute here.
    /// </summary>
    [Route("/serversetup")]
    public class ServerSetup: ComponentBase
    {
        /// <summary>
        /// Text of the connection button. AddDataBase(true) changes it once an entry is stored, and
        /// DeleteRecordFromTable replaces it with the value the table hands back.
        /// </summary>
        private string                          _addDbText                              = "Create HIPAA Dashboard Database";
        /// <summary>
        /// Recomputed by ChangeButtonsClassStyle. The class only changes the button's look; its
        /// onclick stays wired, so ReadyToCreateReportAppDb checks for a server name itself.
        /// </summary>
        private string                          _createHipaaDashboardButtonClass        = "btn btn-primary buttonDisabled";
        private string                          _createDbButtonClass                    = "btn btn-primary buttonDisabled";
        /// <summary>
        /// True until an engine is chosen in ChangeSelectedServer. Together with FromWizard and
        /// _ExistingRec it forms credentialsHidden, which hides the switches and credential inputs.
        /// </summary>
        private bool                            _step12                                 = true;           
        /// <summary>
        /// While true, the product and database selection is hidden and the Create/Edit Database
        /// button is shown. HideDbSelect is the usual writer, and CreateReportAppDb and
        /// DeleteRecordFromTable also set it.
        /// </summary>
        private bool                            _hideDbSelect                           = true;
        /// <summary>
        /// While true, the report app database panel is hidden (in wizard mode or for a new
        /// record). It becomes false after a successful connection test and true again in
        /// CreateReportAppDb when both name and key are set.
        /// </summary>
        private bool                            _createReportDb                         = true;
        /// <summary>
        /// Database names read from the server. GetDatabases assigns null here when the query
        /// fails, which is why the option renderer checks for null.
        /// </summary>
        private List<string>                    _databases                              = new List<string>();
        /// <summary>
        /// The nested record is created up front because the render tree and the input handlers
        /// read its members before any engine is chosen.
        /// </summary>
        private ApplicationSettings             _applicationSettings                    = new ApplicationSettings(){DatabaseInformationRecord = new DatabaseInformationRecord()};
        private ServerSetupTable                _serverSetupTable;
        /// <summary>
        /// Kept parallel to _appSettings: AddDataBase appends one false for each new entry, and the
        /// same list instance is passed to ServerSetupTable.
        /// </summary>
        private List<bool>                      _pwdVisibility                          = new List<bool>();
        /// <summary>
        /// Set when a table row is clicked. It makes AddDataBase replace the entry with the same
        /// ProductKey instead of appending a new one.
        /// </summary>
        private bool                            _ExistingRec;
        /// <summary>
        /// Assigned in OnInitialized: an empty list in the wizard, otherwise the saved settings.
        /// </summary>
        private List<ApplicationSettings>       _appSettings;
        /// <summary>
        /// Each text in this list is shown as an option label and turned back into an option value
        /// with GetValueFromDescription&lt;DbEngine&gt;.
        /// </summary>
        private readonly List<string>           _dbEngines                              = GetEnumList(typeof(DbEngine));
        /// <summary>
        /// Product.Undefined is removed so it never appears in the product dropdown.
        /// </summary>
        private readonly List<string>           _products                               = GetEnumList(typeof(Product)).Except(new List<string>{Product.Undefined.ToString()}).ToList();
        /// <summary>
        /// Pairs of message text and how many times it was raised. The count is rendered in a small
        /// circle next to the message.
        /// </summary>
        private readonly List<(string, int)>    _errorMsg                               = new List<(string, int)>();
        /// <summary>
        /// These four flags each colour one item of the Steps Validation list through
        /// ExceptionClass and ExceptionIcon. All of them start invalid.
        /// </summary>
        private LayOutException                 _serverSelectedExp                      = new LayOutException{Valid = false};
        private LayOutException                 _serverValidationExp                    = new LayOutException{Valid = false};
        private LayOutException                 _databaseExistExp                       = new LayOutException{Valid = false};
        private LayOutException                 _reportBuilderDbExp                     = new LayOutException{Valid = false};
        
        [Inject] 
        private IReportBuilderQuery             Query                                   { get; set; }
        [Inject]
        private IJSRuntime                      JsRuntime                               { get; set; }
        [Inject]
        private IWritableOptions<List<ApplicationSettings>>       Options                 { get; set; }
        [Inject]
        private IJSRuntime                      _jSRuntime                              { get; set; }
        [Inject]
        private LoaderStateService              _LoaderService                          { get; set; }
        [Inject]
        private PopUpService                    _stickypopup                            { get; set; }


        /// <summary>
        /// Invoked by SubmitSettings only after the settings and queries have been written without
        /// an exception.
        /// </summary>
        [Parameter] 
        public EventCallback OnServersSubmit {get;set;}
        
        /// <summary>
        /// When false, no ServerSetupTable is rendered, so _serverSetupTable is never captured.
        /// </summary>
        [Parameter]
        [DefaultValue(true)]
        public bool AddTable { set; get; } = true;
        
        /// <summary>
        /// DefaultValueAttribute is metadata only; the property starts as false unless the parent
        /// passes a value. It chooses between building a fresh list and editing saved settings, and
        /// it switches button labels and visibility rules.
        /// </summary>
        [Parameter]
        [DefaultValue(true)]
        public bool FromWizard { set; get; }
        
        /// <summary>
        /// Parameters are already set when this runs, so FromWizard decides here whether
        /// _appSettings starts empty or is read from the "ServersSettings" section of
        /// appsettings.json.
        /// </summary>
        protected override void OnInitialized()
        {
            _appSettings = FromWizard ? new List<ApplicationSettings>():OptionReader.GetOptions<List<ApplicationSettings>>("ServersSettings", "appsettings.json");
            base.OnInitialized();
        }

        #region methods from buttons  
        /// <summary>
        /// Tests the entered credentials and lists the server's databases. If no ReportBuilder
        /// entry exists yet, the working ProductKey is preset to it so the next stored entry is
        /// that one. Otherwise the product selection is revealed at once. A failed connection shows
        /// a popup and leaves _createReportDb unchanged. An empty server name only adds a counted
        /// error message.
        /// </summary>
        private async Task ReadyToCreateReportAppDb()
        {
            try
            {
                if (!string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.DatabaseServer))
                {
                    _LoaderService.Show("Connecting To Server");
                    // Product keys are stored as enum descriptions, so every comparison against
                    // the ReportBuilder key in this class goes through GetEnumDescription.
                    var ReportBuilderProduct                = GetEnumDescription(Product.ReportBuilder);
                    var defaultReportbuilderApp 			= _appSettings.FirstOrDefault(a => a.ProductKey == ReportBuilderProduct);
                    if (defaultReportbuilderApp == null)
                    {
                        _applicationSettings.ProductKey     = ReportBuilderProduct;
                    }
                    else
                    {
                        HideDbSelect(false);
                    }

                    try
                    {
                        // Opening and then closing is only a reachability and credential check.
                        // The await using disposes the connection even when OpenAsync throws.
                        await using var connection          = _applicationSettings.DatabaseInformationRecord.Connection();
                        await connection.OpenAsync();
                        await connection.CloseAsync();
                        // Reveals the report app database panel, whose hidden expression reads
                        // this flag.
                        _createReportDb                     = false;

                        // Runs synchronously and sets the server validation and database exist
                        // flags.
                        GetDatabases();
                        // Clears every pending message, including ones from earlier attempts,
                        // after a successful test.
                        _errorMsg.Clear();
                    }
                    catch (Exception e)
                    { 
                        _LoaderService.Hide();
                        AddErrorMessage(e.Message);
                        _stickypopup.Show(PopupStateType.error, "Database info is not Correct");
                    }
                    _LoaderService.Hide();
                    // Runs after success and failure alike, so the null-server message disappears
                    // once any server name was tried.
                    RemoveErrorMessage("Database server Cant't be Null");
                }
                else
                {
                    // A repeated click with an empty server raises the counter of this one message
                    // instead of adding another row.
                    AddErrorMessage("Database server Cant't be Null");
                }
            }
            catch (System.Exception)
            {
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }
        }
        /// <summary>
        /// Records the ReportBuilder entry through AddDataBase(true). The visibility flags are set
        /// first, while the name and key are still filled in, because AddDataBase clears them for a
        /// new record. In the steps shown here nothing is sent to the server; the entry is only
        /// added to _appSettings.
        /// </summary>
        private async Task CreateReportAppDb()
        {

            try
            {
                _LoaderService.Show("Looding...");
                if (!string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.DatabaseName) && !string.IsNullOrEmpty(_applicationSettings.ProductKey))
                {
                    // Shows the product and database selection and hides the report app panel, so
                    // the user moves on to the other products.
                    _hideDbSelect                   = false;
                    _createReportDb                 = true;
                }
                await AddDataBase(true);
                var defaultReportbuilderApp 		= _appSettings.FirstOrDefault(s => s.ProductKey == GetEnumDescription(Product.ReportBuilder));
                if (defaultReportbuilderApp!=null)
                {
                    // Stops the ReportBuilder database from being picked for another product.
                    // Example: _databases [A, Reports, B] with name Reports becomes [A, B]. A
                    // typed name that is not on the server leaves the list unchanged.
                    _databases.Remove(defaultReportbuilderApp.DatabaseInformationRecord.DatabaseName);
                }
                // Goes through InvokeAsync so the re-render is dispatched on the renderer's
                // context after the awaited work.
                await InvokeAsync(StateHasChanged);
                _LoaderService.Hide();
            }
            catch (System.Exception)
            {
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }
        }
        /// <summary>
        /// Handles the engine dropdown. It replaces the whole connection record with one that holds
        /// only the engine, so credentials entered for the previous engine are dropped. It then
        /// resets both JS switches, hides the database selection and reveals the credential inputs.
        /// Enum.Parse throws on an unknown value, which lands in the catch and shows the popup.
        /// </summary>
        private void ChangeSelectedServer(ChangeEventArgs eventArgs)
        {
            
            try
            {
                _LoaderService.Show("Loading...");
                _applicationSettings.DatabaseInformationRecord     = new DatabaseInformationRecord
                {
                    DbEngine                                    = (DbEngine)Enum.Parse(typeof(DbEngine), eventArgs.Value.ToString())
                };
                
                // ChangeCheckbox is async void and is not awaited, so the JS calls may finish
                // after this method returns.
                ChangeCheckbox("is-local", false);
                ChangeCheckbox("is-windows-auth", false);
                HideDbSelect();
                _step12                              = false;
                _databaseExistExp.Valid              = false;
                // Choosing the Undefined entry reveals the credentials but leaves the Server
                // Selected step marked invalid.
                _serverSelectedExp.Valid             = (DbEngine)Enum.Parse(typeof(DbEngine), eventArgs.Value.ToString())
                                                        != DbEngine.Undefined;
                StateHasChanged();
                _LoaderService.Hide();
            }
            catch (System.Exception)
            {
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }
            
        }
        /// <summary>
        /// Sets the two button styles from the working record. The create button needs a database
        /// name. The connection button needs a server, and without integrated security also a
        /// username and password. Example: IntegratedSecurity true and server "srv" enables it with
        /// no username; IntegratedSecurity false, server "srv", user "sa" and an empty password
        /// keeps it disabled.
        /// </summary>
        private void ChangeButtonsClassStyle()
        {
            if (!string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.DatabaseName))
            {
                _createDbButtonClass                = "btn btn-primary";
            }
            else
            {
                _createDbButtonClass                = "btn btn-primary buttonDisabled";
            }
            if ((_applicationSettings.DatabaseInformationRecord.IntegratedSecurity && string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.DatabaseServer))
                || (!_applicationSettings.DatabaseInformationRecord.IntegratedSecurity
                    && (string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.Username)
                        || string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.Password)
                        || string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.DatabaseServer)
                        )))
            {
                _createHipaaDashboardButtonClass = "btn btn-primary buttonDisabled";
            }
            else
            {
                _createHipaaDashboardButtonClass = "btn btn-primary";
            }
        }
        /// <summary>
        /// Called after every credential edit. Hiding also invalidates the server validation and
        /// database exist steps, because the earlier connection test no longer matches the edited
        /// values. Only ReadyToCreateReportAppDb passes false, when a ReportBuilder entry already
        /// exists.
        /// </summary>
        private void HideDbSelect(bool hide=true)
        {
            ChangeButtonsClassStyle();
            if (hide)
            {
                _databaseExistExp.Valid              = false;
                _serverValidationExp.Valid           = false;
            }
            _hideDbSelect=hide;
        }
        #endregion
       
        #region HandleTable

        /// <summary>
        /// Callback for the table's OnClickRec, ignored in the wizard. It takes the clicked row's
        /// settings as the working record, marks the entry as existing and the first and last steps
        /// as valid, then queries the databases with that record's credentials.
        /// </summary>
        private void HandleRecordChange()
        {
            if (!FromWizard)
            {
                // _serverSetupTable is filled by the component reference capture during rendering,
                // which has already happened by the time the table can raise this callback.
                _applicationSettings            = _serverSetupTable.ClickedAppSetting;
                _pwdVisibility                  = _serverSetupTable.PwdVisibility;
                _ExistingRec                    = true;

                _serverSelectedExp.Valid        = true;
                _reportBuilderDbExp.Valid       = true;

                GetDatabases();
            }
        }
      
        #endregion

        #region Data Connect

        /// <summary>
        /// A MsSqlEngine record queries SQL Server; every other engine value, Undefined included,
        /// goes to the MySQL path. Both helpers return null on failure, so null and an empty list
        /// both lead to the "no database" message and a false database exist flag.
        /// </summary>
        private void GetDatabases()
        {
            try
            {
                _databases                      =  _applicationSettings.DatabaseInformationRecord.DbEngine == DbEngine.MsSqlEngine ? GetAllDbSql() : GetAllDbMysql();
                if (_databases == null || _databases.Count==0)
                {
                    AddErrorMessage("The selected server has no database");
                }
                _databaseExistExp.Valid = _databases != null && _databases.Count != 0;
            }
            catch (System.Exception)
            {
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");

            }
            
        }
        /// <summary>
        /// Lists every database on the SQL Server instance from sys.databases, system databases
        /// included. On any exception it records the inner message when there is one, marks server
        /// validation invalid and returns null rather than throwing.
        /// </summary>
        private List<string> GetAllDbSql()
        {
            var conString           = _applicationSettings.DatabaseInformationRecord.ConnectionString();
            var rBpathList          = new List<string>();
            try
            {
                using (var con        = new SqlConnection(conString))
                {
                    con.Open();
                    using (var cmd    = new SqlCommand("SELECT name FROM sys.databases", con))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Column 0 is the only selected column, the database name.
                            rBpathList.Add(reader[0].ToString());
                        }

                        con.Dispose();
                        _serverValidationExp.Valid      = true;
                        return rBpathList;
                    }
                }
            }
            catch (Exception e)
            {
                // The inner exception is preferred because it usually carries the provider's own
                // reason, for example a login failure.
                AddErrorMessage(e.InnerException != null ? e.InnerException.Message : e.Message);
                _serverValidationExp.Valid              = false;
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }

            return null;
        }
        /// <summary>
        /// Fills TablesSchema of the given entry with every table its connection reports.
        /// ReportBuilder entries are skipped and keep no schema list. Any connection error
        /// propagates to AddDataBase's catch, so the entry is then not stored.
        /// </summary>
        private static void GetDbSchema(ref ApplicationSettings productAppSetting)
        {
            
           var info                     = productAppSetting.DatabaseInformationRecord;
           if (productAppSetting.ProductKey == GetEnumDescription(Product.ReportBuilder))
           {
               return;
           }

           using var con                = info.Connection();
           con.Open();
           // The "Tables" collection returns one row per table. Column 1 is used as the schema
           // name and column 2 as the table name.
           var tables                   = con.GetSchema("Tables");
           var schemaList               = new List<TableSchema>();
           foreach (System.Data.DataRow row in tables.Rows)
           {
               schemaList.Add(new TableSchema{TableName = row[2].ToString(), Schema = row[1].ToString()});
           }
           con.Dispose();
           productAppSetting.DatabaseInformationRecord.TablesSchema = schemaList;
        }
        /// <summary>
        /// MySQL counterpart of GetAllDbSql. "show databases" returns only the databases visible to
        /// the given account, and failures are handled the same way.
        /// </summary>
        private List<string> GetAllDbMysql()
        {
            try
            {
                var conString = _applicationSettings.DatabaseInformationRecord.ConnectionString();
                var databases = new List<string>();
                using (var con = new MySqlConnection(conString))
                {
                    con.Open();
                    using (var cmd = new MySqlCommand("show databases", con))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            databases.Add(reader[0].ToString());
                        }

                        con.Dispose();
                        _serverValidationExp.Valid = true;
                        return databases;
                    }
                }
            }
            catch (Exception e)
            {
                AddErrorMessage(e.InnerException != null ? e.InnerException.Message : e.Message);
                _serverValidationExp.Valid              = false;
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }

            return null;
        }
        #endregion

        #region Intact Function
        /// <summary>
        /// Stores the working record as an entry when both database name and product key are set.
        /// The nullable flag only matters when it is true, which CreateReportAppDb passes to mark
        /// the ReportBuilder step done. Any exception, a schema read included, is logged and shown,
        /// and nothing is stored.
        /// </summary>
        private async Task AddDataBase(bool? reportBuilderDb=false)
        {
            try
            {
                _LoaderService.Show("Adding Database, Please Wait");
                // The one-millisecond delay yields so the loader can render before the synchronous
                // schema read blocks.
                await Task.Delay(1);
                if (!string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.DatabaseName) && !string.IsNullOrEmpty(_applicationSettings.ProductKey))
                {
                    // New objects are built field by field, so later typing in the form changes
                    // the working record and not the stored entry.
                    var productAppSetting           = new ApplicationSettings
                    {
                        ProductKey                  = _applicationSettings.ProductKey,
                        DatabaseInformationRecord   = new DatabaseInformationRecord
                        {
                            DatabaseName            = _applicationSettings.DatabaseInformationRecord.DatabaseName,
                            Password                = _applicationSettings.DatabaseInformationRecord.Password,
                            DbEngine                = _applicationSettings.DatabaseInformationRecord.DbEngine,
                            Username                = _applicationSettings.DatabaseInformationRecord.Username,
                            Local                   = _applicationSettings.DatabaseInformationRecord.Local,
                            DatabaseServer          = _applicationSettings.DatabaseInformationRecord.DatabaseServer,
                            Port                    = _applicationSettings.DatabaseInformationRecord.Port,
                            IntegratedSecurity      = _applicationSettings.DatabaseInformationRecord.IntegratedSecurity
                        }
                    };
                    // May open a connection to read table names, for every product other than
                    // ReportBuilder.
                    GetDbSchema(ref productAppSetting);
                    if (reportBuilderDb == true)
                    {
                        _reportBuilderDbExp.Valid   = true;
                        _addDbText                  = "Ready to Add Products Database";
                    }
                    
                    if (_ExistingRec)
                    {
                        // Replaces the entry whose ProductKey matches. If none matches,
                        // FirstOrDefault gives null, IndexOf returns -1 and the indexer throws,
                        // which ends in the catch below.
                        _appSettings[_appSettings.IndexOf(_appSettings.FirstOrDefault(s=>s.ProductKey== productAppSetting.ProductKey))] = productAppSetting;
                    }
                    else
                    {
                        _appSettings.Add(productAppSetting);
                        // Keeps _pwdVisibility the same length as _appSettings for the table.
                        _pwdVisibility.Add(false);            
                        // Clears key and name so the form is ready for the next product. This is
                        // also why CreateReportAppDb sets its flags before calling here.
                        _applicationSettings.ProductKey                    = "";
                        _applicationSettings.DatabaseInformationRecord.DatabaseName = "";
                    }
                }
                else
                {
                    // Clearing first means this is the only message listed, with a count of 1.
                    _errorMsg.Clear();
                    AddErrorMessage("Database Name And Product Key are Required");
                }
                _LoaderService.Hide();
            }
            catch (System.Exception e)
            {
                Log.Logger.Error(e, "Databases Not Added Correctly", this.GetType().ToString());
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
                _LoaderService.Hide();
            }
        }
        /// <summary>
        /// Handles the table's OnDelete and takes over the state the table returns, replacing the
        /// lists and flags held here. A record being edited is discarded first, so the form does
        /// not keep showing a deleted entry.
        /// </summary>
        private void DeleteRecordFromTable(string addDbText, List<ApplicationSettings> appSettings, bool hideDbSelect, LayOutException reportBuilderDbExp, List<bool> pwdVisibility)
        {
            try
            {
                if (_ExistingRec)
                {
                    _applicationSettings                = new ApplicationSettings(){DatabaseInformationRecord = new DatabaseInformationRecord()};
                    _ExistingRec                        = false;
                }
                _addDbText                      = addDbText;
                _appSettings                    = appSettings;
                _hideDbSelect                   = hideDbSelect;
                _reportBuilderDbExp             = reportBuilderDbExp;
                _pwdVisibility                  = pwdVisibility;
            }
            catch (System.Exception)
            {
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }
        }

        /// <summary>
        /// Saves the collected settings only when a ReportBuilder entry exists; otherwise it adds
        /// an error message. The options list is cleared and refilled with every entry, then the
        /// queries run and the parent is notified. A failure in the query calls is logged and shown
        /// while the loader is still hidden afterwards.
        /// </summary>
        private async Task SubmitSettings()
        {
            try
            {
                _LoaderService.Show("Loading");
                await Task.Delay(1);
                var defaultReportbuilderApp      =  _appSettings.FirstOrDefault(s=>s.ProductKey== GetEnumDescription(Product.ReportBuilder));
                if (defaultReportbuilderApp != null)
                {
                    // This runs before the query calls, so if UpdateDb or AddApplicationSettings
                    // throws, the options have already been replaced.
                    Options.Update(opt => {
                        opt.Clear();
                        opt.AddRange(_appSettings);
                    });
                    try
                    {
                        // UpdateDb is called before AddApplicationSettings, and OnServersSubmit is
                        // raised only if both return normally.
                        Query.UpdateDb();
                        Query.AddApplicationSettings(_appSettings);
                        await OnServersSubmit.InvokeAsync();
                    }
                    catch (Exception e)
                    {
                        Log.Logger.Error(e, "Databases Not Added Correctly", this.GetType().ToString());
                        _stickypopup.Show(PopupStateType.error, "Databases Not Added Correctly");

                    }
                }
                else
                {
                    AddErrorMessage("HIPAA Dashboard App Database not Added");
                }
                _LoaderService.Hide();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "System has encountered an error", this.GetType().ToString());
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }
        }
   
        #endregion

        #region Side Functions
        /// <summary>
        /// Calls the page's JS function InvokeSwitcher with an element id and a value to set the
        /// switch's state, then re-renders.
        /// </summary>
        private async void ChangeCheckbox(string elm, bool val)
        {
            await _jSRuntime.InvokeAsync<object>("InvokeSwitcher", elm, val);
            StateHasChanged();
        }
        /// <summary>
        /// Raises the count of an existing message or adds it with a count of 1. Example: two
        /// failed attempts with the same text leave one entry with count 2. Tuples are values, so
        /// the element is replaced rather than edited in place.
        /// </summary>
        private void AddErrorMessage(string msgName)
        {
            bool isIn = true;
            for(int i=0;i < _errorMsg.Count();i++)
            {
                if(_errorMsg[i].Item1 == msgName)
                {
                    int cnt         = _errorMsg[i].Item2 + 1;
                    _errorMsg[i]    = (msgName, cnt);
                    isIn            = false;
                    break;
                }
            }
            if(isIn)
                _errorMsg.Add((msgName, 1));
        }
        /// <summary>
        /// Removes the first entry with that text whatever its count. List.Remove compares tuples
        /// by value, so it removes the entry just found.
        /// </summary>
        private void RemoveErrorMessage(string msgName)
        {
            for(int i=0; i < _errorMsg.Count();i++)
            {
                if(_errorMsg[i].Item1 == msgName)
                {
                    _errorMsg.Remove(_errorMsg[i]);
                    break;
                }
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// Builds the whole page. It has three columns (setup steps, connection and product form,
        /// step validation), a submit button and an optional ServerSetupTable. Sequence numbers are
        /// fixed per source position; numbers reused inside loops and lambdas are fine because each
        /// repeat sits at the same position in the tree.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var reportBuilderProduct = GetEnumDescription(Product.ReportBuilder);
            // Credential inputs stay hidden until an engine is chosen, except outside the wizard
            // while editing an existing record.
            var credentialsHidden    = _step12 && (FromWizard || !_ExistingRec);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "x_title");
            if (FromWizard)
            {
                builder.AddMarkupContent(4, "<div class=\"row\"><div class=\"col-md-6 offset-md-6 col-sm-12 offset-sm-0\"><div class=\"x_content bs-example-popovers\">"
                                            + "<div class=\"alert alert-warning\" role=\"alert\"><h4><i class=\"fa fa-warning\"></i> Please make sure to select database(s) for all subscribed products</h4></div>"
                                            + "</div></div></div>");
            }
            builder.AddMarkupContent(5, "<div class=\"clearfix\"></div>");
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "x_content");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "container");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "row");

            // Setup steps
            builder.AddMarkupContent(13, "<div class=\"col-lg-4\"><div class=\"x_panel\"><div class=\"x_title\"><h2>Products Database Setup Steps</h2> <div class=\"clearfix\"></div></div> "
                                         + "<div class=\"x_content\"><div class=\"nav-md\"><ul class=\"nav\"><li><ul class=\"child_menu\" style=\"display: block;\">"
                                         + "<li> Select server type</li> "
                                         + "<li> Setup server credentials</li> "
                                         + "<li> Click ready to select database</li> "
                                         + "<li> Type HIPAA Dashboard Database Name</li> "
                                         + "<li> Click Create Database </li> "
                                         + "<li> Select product </li> "
                                         + "<li> Select database for the selected product</li> "
                                         + "<li> Click Add </li>"
                                         + "</ul></li></ul></div></div></div></div>");

            // Database setup
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "col-lg-5");
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "x_panel");
            builder.AddMarkupContent(18, "<div class=\"x_title\"><h2>Product Databases Setup</h2> <div class=\"clearfix\"></div></div>");
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "x_content");
            builder.AddMarkupContent(21, "<br>");

            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "form-group row");
            builder.AddMarkupContent(24, "<label class=\"control-label col-md-4 col-sm-4\"><span class=\"required\">Engine type</span></label>");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "col-md-8 col-sm-8");
            builder.OpenElement(27, "select");
            builder.AddAttribute(28, "type", "");
            builder.AddAttribute(29, "id", "server-Type");
            builder.AddAttribute(30, "required", "required");
            builder.AddAttribute(31, "class", "form-control");
            // Selects the option whose value matches the current engine, so the dropdown follows
            // the record after it is replaced.
            builder.AddAttribute(32, "value", _applicationSettings.DatabaseInformationRecord.DbEngine);
            builder.AddAttribute(33, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, ChangeSelectedServer));
            foreach (var engine in _dbEngines)
            {
                builder.OpenElement(34, "option");
                builder.AddAttribute(35, "value", GetValueFromDescription<DbEngine>(engine));
                builder.AddContent(36, engine);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "form-group row");
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "col-sm");
            // Blazor omits a boolean attribute when it is false and writes it when true, so this
            // really toggles the element's visibility.
            builder.AddAttribute(42, "hidden", credentialsHidden);
            builder.OpenElement(43, "div");
            builder.AddAttribute(44, "class", "form-group row");

            builder.OpenElement(45, "div");
            builder.AddAttribute(46, "class", "col-sm-5");
            builder.OpenElement(47, "label");
            builder.OpenElement(48, "input");
            builder.AddAttribute(49, "id", "is-local");
            builder.AddAttribute(50, "type", "checkbox");
            builder.AddAttribute(51, "class", "js-switch");
            // These switches are styled by JS, so ChangeCheckbox drives their visual state; the
            // change handler copies the boolean back into the record.
            builder.AddAttribute(52, "value", _applicationSettings.DatabaseInformationRecord.Local);
            builder.AddAttribute(53, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args =>
            {
                // Changing Local resets the validation steps through HideDbSelect, because the
                // connection details changed.
                _applicationSettings.DatabaseInformationRecord.Local = (bool)args.Value;
                HideDbSelect();
            }));
            builder.CloseElement();
            builder.AddMarkupContent(54, " Local Database ");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(56, "div");
            builder.AddAttribute(57, "class", "col-sm-7");
            builder.OpenElement(58, "label");
            builder.OpenElement(59, "input");
            builder.AddAttribute(60, "id", "is-windows-auth");
            builder.AddAttribute(61, "type", "checkbox");
            builder.AddAttribute(62, "class", "js-switch");
            builder.AddAttribute(63, "value", _applicationSettings.DatabaseInformationRecord.IntegratedSecurity);
            builder.AddAttribute(64, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args =>
            {
                // With integrated security on, the username and password inputs below become
                // disabled and ChangeButtonsClassStyle stops requiring them.
                _applicationSettings.DatabaseInformationRecord.IntegratedSecurity = (bool)args.Value;
                HideDbSelect();
            }));
            builder.CloseElement();
            builder.AddMarkupContent(65, " Windows Authentication ");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Server credentials
            builder.OpenElement(67, "div");
            builder.AddAttribute(68, "hidden", credentialsHidden);

            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "class", "form-group row");

            builder.OpenElement(71, "div");
            builder.AddAttribute(72, "class", "col-md-6 col-sm-6 form-group has-feedback");
            builder.OpenElement(73, "input");
            builder.AddAttribute(74, "autocomplete", "off");
            builder.AddAttribute(75, "class", "form-control has-feedback-left");
            builder.AddAttribute(76, "type", "text");
            builder.AddAttribute(77, "id", "db-user-name");
            builder.AddAttribute(78, "name", "db-user-name");
            builder.AddAttribute(79, "disabled", _applicationSettings.DatabaseInformationRecord.IntegratedSecurity);
            builder.AddAttribute(80, "required", "required");
            builder.AddAttribute(81, "placeholder", "db-Username");
            builder.AddAttribute(82, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, args =>
            {
                // Every keystroke updates the record and hides the database selection, so the
                // connection must be tested again before a database can be chosen.
                _applicationSettings.DatabaseInformationRecord.Username = args.Value.ToString();
                HideDbSelect();
            }));
            builder.CloseElement();
            builder.AddMarkupContent(83, "<span class=\"fa fa-user form-control-feedback required\" aria-hidden=\"true\"></span>");
            builder.CloseElement();

            builder.OpenElement(85, "div");
            builder.AddAttribute(86, "class", "col-md-6 col-sm-6 form-group has-feedback");
            builder.OpenElement(87, "input");
            builder.AddAttribute(88, "autocomplete", "off");
            builder.AddAttribute(89, "class", "form-control has-feedback-left");
            builder.AddAttribute(90, "type", "password");
            builder.AddAttribute(91, "id", "db-password");
            builder.AddAttribute(92, "name", "db-password");
            builder.AddAttribute(93, "disabled", _applicationSettings.DatabaseInformationRecord.IntegratedSecurity);
            builder.AddAttribute(94, "required", "required");
            builder.AddAttribute(95, "placeholder", "db-Password");
            builder.AddAttribute(96, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, args =>
            {
                _applicationSettings.DatabaseInformationRecord.Password = args.Value.ToString();
                HideDbSelect();
            }));
            builder.CloseElement();
            builder.AddMarkupContent(97, "<span class=\"fa fa-lock form-control-feedback required\" aria-hidden=\"true\"></span>");
            builder.CloseElement();

            builder.CloseElement();

            builder.OpenElement(99, "div");
            builder.AddAttribute(100, "class", "form-group row");

            builder.OpenElement(101, "div");
            builder.AddAttribute(102, "class", "col-md-6 col-sm-6 form-group has-feedback");
            builder.OpenElement(103, "input");
            builder.AddAttribute(104, "class", "form-control has-feedback-left");
            builder.AddAttribute(105, "type", "text");
            builder.AddAttribute(106, "id", "server-name");
            builder.AddAttribute(107, "name", "server-name");
            builder.AddAttribute(108, "required", "required");
            builder.AddAttribute(109, "placeholder", "db-Server");
            builder.AddAttribute(110, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, args =>
            {
                // The server name is the one field ReadyToCreateReportAppDb checks before
                // connecting.
                _applicationSettings.DatabaseInformationRecord.DatabaseServer = args.Value.ToString();
                HideDbSelect();
            }));
            builder.CloseElement();
            builder.AddMarkupContent(111, "<span class=\"fa fa-tasks form-control-feedback required\" aria-hidden=\"true\"></span>");
            builder.CloseElement();

            builder.OpenElement(113, "div");
            builder.AddAttribute(114, "class", "col-md-6 col-sm-6 form-group has-feedback");
            builder.OpenElement(115, "input");
            builder.AddAttribute(116, "class", "form-control has-feedback-left");
            builder.AddAttribute(117, "type", "text");
            builder.AddAttribute(118, "id", "port");
            builder.AddAttribute(119, "name", "port");
            builder.AddAttribute(120, "required", "required");
            // The port input is disabled only for a local SQL Server record; MySQL keeps it
            // editable when local.
            builder.AddAttribute(121, "disabled", _applicationSettings.DatabaseInformationRecord.Local && _applicationSettings.DatabaseInformationRecord.DbEngine == DbEngine.MsSqlEngine);
            builder.AddAttribute(122, "placeholder", "db-Port");
            builder.AddAttribute(123, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, args =>
            {
                _applicationSettings.DatabaseInformationRecord.Port = args.Value.ToString();
                HideDbSelect();
            }));
            builder.CloseElement();
            builder.AddMarkupContent(124, "<span class=\"fa fa-chain form-control-feedback\" aria-hidden=\"true\"></span>");
            builder.CloseElement();

            builder.OpenElement(126, "div");
            builder.AddAttribute(127, "class", "col-sm-12 text-center");
            builder.OpenElement(128, "div");
            builder.AddAttribute(129, "class", "actionBar");
            builder.AddAttribute(130, "style", "text-align:center");
            builder.OpenElement(131, "button");
            builder.AddAttribute(132, "type", "button");
            builder.AddAttribute(133, "class", _createHipaaDashboardButtonClass);
            // Stays clickable even with the disabled style, relying on the method's own server
            // name check.
            builder.AddAttribute(134, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ReadyToCreateReportAppDb));
            builder.AddContent(135, _addDbText);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(136, "<hr>");
            builder.CloseElement();

            // Report app database
            builder.OpenElement(138, "div");
            builder.AddAttribute(139, "class", "x_panel");
            builder.AddAttribute(140, "tyle", "padding: 0;");
            // && binds tighter than ||. In the wizard the panel appears once _createReportDb is
            // false. Outside it, the panel also needs the working key to be the ReportBuilder key,
            // for example after clicking that row in the table.
            builder.AddAttribute(141, "hidden", _createReportDb && (FromWizard || !_ExistingRec)
                                                || !FromWizard && _applicationSettings.ProductKey != reportBuilderProduct);
            builder.AddMarkupContent(142, "<div class=\"x_title\"><h4> Create Report App Database</h4> <div class=\"clearfix\"></div></div>");
            builder.OpenElement(143, "div");
            builder.AddAttribute(144, "class", "x_content");
            builder.OpenElement(145, "div");
            builder.AddAttribute(146, "class", "form-group row");

            builder.OpenElement(147, "div");
            builder.AddAttribute(148, "class", "col-sm-5 form-group has-feedback");
            builder.OpenElement(149, "input");
            builder.AddAttribute(150, "class", "form-control");
            builder.AddAttribute(151, "type", "text");
            // The key is shown read-only; it is set by ReadyToCreateReportAppDb or by the clicked
            // row.
            builder.AddAttribute(152, "disabled", true);
            builder.AddAttribute(153, "value", _applicationSettings.ProductKey);
            builder.AddAttribute(154, "style", "padding: 9px;");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(156, "div");
            builder.AddAttribute(157, "class", "col-sm-7 form-group has-feedback");
            builder.OpenElement(158, "input");
            builder.AddAttribute(159, "class", "form-control has-feedback-left");
            builder.AddAttribute(160, "type", "text");
            builder.AddAttribute(161, "id", "databasename");
            builder.AddAttribute(162, "name", "databasename");
            builder.AddAttribute(163, "required", "required");
            builder.AddAttribute(164, "placeholder", "db-Name");
            // Shows the name stored in the ReportBuilder entry, or an empty string before one
            // exists. Typing updates only the working record until an entry is stored.
            builder.AddAttribute(165, "value", _appSettings.FirstOrDefault(s => s.ProductKey == reportBuilderProduct)?.DatabaseInformationRecord?.DatabaseName ?? "");
            builder.AddAttribute(166, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, args =>
            {
                _applicationSettings.DatabaseInformationRecord.DatabaseName = args.Value.ToString();
                // Only the button styles are refreshed here, so editing the name does not hide the
                // database selection.
                ChangeButtonsClassStyle();
            }));
            builder.CloseElement();
            builder.AddMarkupContent(167, "<span class=\"fa fa-tasks form-control-feedback required\" aria-hidden=\"true\"></span>");
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(169, "div");
            builder.OpenElement(170, "button");
            builder.AddAttribute(171, "type", "button");
            builder.AddAttribute(172, "class", _createDbButtonClass);
            builder.AddAttribute(173, "style", "float: right;");
            builder.AddAttribute(174, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CreateReportAppDb));
            // The create button is visible only while the database selection is hidden, so the two
            // steps never appear together.
            builder.AddAttribute(175, "hidden", !_hideDbSelect);
            builder.AddContent(176, FromWizard ? "Create Database" : "Edit Database");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Product database selection
            builder.OpenElement(178, "div");
            // Mirrors the report app panel rule. Outside the wizard the selection hides when the
            // working key is the ReportBuilder key, so that entry is edited only in its own panel.
            builder.AddAttribute(179, "hidden", _hideDbSelect && (FromWizard || !_ExistingRec)
                                                || !FromWizard && _applicationSettings.ProductKey == reportBuilderProduct);
            builder.OpenComponent<EditForm>(180);
            builder.AddAttribute(181, "Model", _applicationSettings);
            // EditForm expects ChildContent as a RenderFragment of EditContext; the context is not
            // used by the fields inside.
            builder.AddAttribute(182, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
            {
                formBuilder.OpenElement(183, "div");
                formBuilder.AddAttribute(184, "class", "form-group row");
                formBuilder.OpenElement(185, "div");
                formBuilder.AddAttribute(186, "class", "col-sm-12");
                formBuilder.OpenElement(187, "div");
                formBuilder.AddAttribute(188, "class", "row");
                formBuilder.AddMarkupContent(189, "<label class=\"col-form-label col-sm-3\" for=\"product-name\"><span class=\"required\">Product</span></label>");
                formBuilder.OpenElement(190, "div");
                formBuilder.AddAttribute(191, "class", "col-sm-9");
                formBuilder.OpenComponent<InputSelect<string>>(192);
                formBuilder.AddAttribute(193, "type", "");
                formBuilder.AddAttribute(194, "id", "product-name");
                formBuilder.AddAttribute(195, "required", "required");
                formBuilder.AddAttribute(196, "class", "form-control");
                formBuilder.AddAttribute(197, "Value", _applicationSettings.ProductKey);
                formBuilder.AddAttribute(198, "ValueChanged", EventCallback.Factory.Create<string>(this, value =>
                {
                    _applicationSettings.ProductKey = value;
                }));
                // InputSelect needs ValueExpression to identify the bound field; without it the
                // component throws when it initialises.
                formBuilder.AddAttribute(199, "ValueExpression", (Expression<Func<string>>)(() => _applicationSettings.ProductKey));
                formBuilder.AddAttribute(200, "ChildContent", (RenderFragment)(optionsBuilder =>
                {
                    optionsBuilder.AddMarkupContent(201, "<option value>-- Select Product --</option>");
                    foreach (var prod in _products)
                    {
                        optionsBuilder.OpenElement(202, "option");
                        optionsBuilder.AddAttribute(203, "value", prod);
                        // Products that already have an entry are disabled, so the form can store
                        // at most one entry per product key.
                        optionsBuilder.AddAttribute(204, "disabled", _appSettings.FirstOrDefault(d => d.ProductKey == prod) != null);
                        optionsBuilder.AddContent(205, prod);
                        optionsBuilder.CloseElement();
                    }
                }));
                formBuilder.CloseComponent();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.CloseElement();

                formBuilder.OpenElement(207, "div");
                formBuilder.AddAttribute(208, "class", "form-group row");
                formBuilder.OpenElement(209, "div");
                formBuilder.AddAttribute(210, "class", "col-sm-12");
                formBuilder.OpenElement(211, "div");
                formBuilder.AddAttribute(212, "class", "row");
                formBuilder.AddMarkupContent(213, "<label class=\"col-form-label col-sm-3\" for=\"db-name\"><span class=\"required\">Database</span></label>");
                formBuilder.OpenElement(214, "div");
                formBuilder.AddAttribute(215, "class", "col-sm-9");
                formBuilder.OpenComponent<InputSelect<string>>(216);
                formBuilder.AddAttribute(217, "id", "db-name");
                formBuilder.AddAttribute(218, "required", "required");
                formBuilder.AddAttribute(219, "class", "form-control");
                formBuilder.AddAttribute(220, "Value", _applicationSettings.DatabaseInformationRecord.DatabaseName);
                formBuilder.AddAttribute(221, "ValueChanged", EventCallback.Factory.Create<string>(this, value =>
                {
                    _applicationSettings.DatabaseInformationRecord.DatabaseName = value;
                }));
                formBuilder.AddAttribute(222, "ValueExpression", (Expression<Func<string>>)(() => _applicationSettings.DatabaseInformationRecord.DatabaseName));
                formBuilder.AddAttribute(223, "ChildContent", (RenderFragment)(optionsBuilder =>
                {
                    optionsBuilder.AddMarkupContent(224, "<option value>-- Select DataBase --</option>");
                    // _databases is null after a failed query, and then only the placeholder
                    // option is rendered.
                    if (_databases != null)
                    {
                        foreach (var database in _databases)
                        {
                            optionsBuilder.OpenElement(225, "option");
                            optionsBuilder.AddAttribute(226, "value", database);
                            optionsBuilder.AddContent(227, database);
                            optionsBuilder.CloseElement();
                        }
                    }
                }));
                formBuilder.CloseComponent();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenElement(229, "div");
            builder.AddAttribute(230, "class", "actionBar");
            builder.OpenElement(231, "button");
            builder.AddAttribute(232, "type", "button");
            // The disabled class depends on key and name, but the click still reaches AddDataBase,
            // which repeats the same check and reports the missing fields.
            builder.AddAttribute(233, "class", "btn btn-primary " + (string.IsNullOrEmpty(_applicationSettings.ProductKey) || string.IsNullOrEmpty(_applicationSettings.DatabaseInformationRecord.DatabaseName) ? " buttonDisabled" : string.Empty));
            // Passing false stores a product entry without touching the ReportBuilder step or the
            // button text.
            builder.AddAttribute(234, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => AddDataBase(false)));
            builder.AddContent(235, FromWizard ? "Add" : "Edit");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Steps validation
            builder.OpenElement(237, "div");
            builder.AddAttribute(238, "class", "col-lg-3");
            builder.OpenElement(239, "div");
            builder.AddAttribute(240, "class", "x_panel");
            builder.AddMarkupContent(241, "<div class=\"x_title\"><h2>Steps Validation</h2> <div class=\"clearfix\"></div></div>");
            builder.OpenElement(242, "div");
            builder.AddAttribute(243, "class", "x_content");
            builder.OpenElement(244, "ul");
            builder.AddAttribute(245, "class", "child_menu col");

            builder.OpenElement(246, "li");
            builder.AddAttribute(247, "class", _serverSelectedExp.ExceptionClass);
            builder.AddContent(248, "Server Selected ");
            builder.OpenElement(249, "i");
            builder.AddAttribute(250, "class", "fa " + _serverSelectedExp.ExceptionIcon);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(252, "li");
            builder.AddAttribute(253, "class", _serverValidationExp.ExceptionClass);
            builder.AddContent(254, "Server Validation ");
            builder.OpenElement(255, "i");
            builder.AddAttribute(256, "class", "fa " + _serverValidationExp.ExceptionIcon);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(258, "li");
            builder.AddAttribute(259, "class", _databaseExistExp.ExceptionClass);
            builder.AddContent(260, "Server Has Databases");
            builder.OpenElement(261, "i");
            builder.AddAttribute(262, "class", "fa " + _databaseExistExp.ExceptionIcon);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(264, "li");
            builder.AddAttribute(265, "class", _reportBuilderDbExp.ExceptionClass);
            builder.AddContent(266, "HIPPASuite Database Created ");
            builder.OpenElement(267, "i");
            builder.AddAttribute(268, "class", "fa " + _reportBuilderDbExp.ExceptionIcon);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(270, "div");
            builder.AddAttribute(271, "class", "x_content");
            builder.OpenElement(272, "ul");
            builder.AddAttribute(273, "class", "child_menu col");
            // Each message is shown with its repeat count from AddErrorMessage.
            foreach (var (message, count) in _errorMsg)
            {
                builder.OpenElement(274, "li");
                builder.AddAttribute(275, "class", "text-danger");
                builder.AddContent(276, message);
                builder.AddContent(277, " ");
                builder.OpenElement(278, "div");
                builder.AddAttribute(279, "class", "smallcircle");
                builder.AddContent(280, count);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            // The button appears once any entry exists but looks disabled while there is only one.
            // Its click still runs SubmitSettings, which checks only for the ReportBuilder entry.
            if (_appSettings.Count > 0)
            {
                builder.OpenElement(281, "div");
                builder.AddAttribute(282, "class", "actionBar");
                builder.OpenElement(283, "button");
                builder.AddAttribute(284, "type", "button");
                builder.AddAttribute(285, "class", "btn btn-success " + (_appSettings.Count <= 1 ? " buttonDisabled" : string.Empty));
                builder.AddAttribute(286, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitSettings));
                builder.AddContent(287, "Ready To Submit");
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();

            if (AddTable)
            {
                // The table receives the same list instances as this page, so both see each
                // other's additions without copying.
                builder.OpenComponent<ServerSetupTable>(288);
                builder.AddAttribute(289, "OnClickRec", EventCallback.Factory.Create<bool>(this, HandleRecordChange));
                builder.AddAttribute(290, "AddDbText", "Ready to Create Report App Database");
                builder.AddAttribute(291, "AppSettings", _appSettings);
                builder.AddAttribute(292, "Edit", true);
                builder.AddAttribute(293, "HideDbSelect", (bool?)true);
                builder.AddAttribute(294, "ReportBuilderDbExp", _reportBuilderDbExp);
                builder.AddAttribute(295, "PwdVisibility", _pwdVisibility);
                // The tuple carries the table's text, list, hide flag, step flag and password
                // visibility list, in the order DeleteRecordFromTable takes them.
                builder.AddAttribute(296, "OnDelete", EventCallback.Factory.Create<(string, List<ApplicationSettings>, bool, LayOutException, List<bool>)>(this, args =>
                {
                    DeleteRecordFromTable(args.Item1, args.Item2, args.Item3, args.Item4, args.Item5);
                }));
                // Captured on every render while the table is shown; HandleRecordChange reads
                // ClickedAppSetting and PwdVisibility through this reference.
                builder.AddComponentReferenceCapture(297, reference => _serverSetupTable = (ServerSetupTable)reference);
                builder.CloseComponent();
            }
        }
        #endregion
        
    }
}
