/*
 * Shows error logs as charts and a pageable table, taken either from the report query service or
 * from an uploaded log file. On start the chart series come from the query service, and after the
 * first render the table is filled from it. An upload switches the page to file mode: the parsed
 * entries feed the chart lists and are searched, sorted and paged in memory by AllLogs. ListErrors
 * reads the paging, sort and search state from DataTableGeneric, fills errorstData and
 * _latestCount, and PrepareDataTable wraps the rows for the table view.
 */
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Pages.ClaimMaster.Charts;
using ReportBuilderTool.Data.Database;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components.Charts.ECharts;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using System.Linq.Expressions;

namespace ReportBuilderTool.Pages.LogReports
{
    public partial class LogReports : OwningComponentBase
    {
        public CalendarHeatmap calendarRef = new();
        /// <summary>
        /// These three lists are filled only from an uploaded file, while the X/Y pairs below come
        /// from the query service.
        /// </summary>
        private List<object> exceptiondata = new List<object>();
        private List<object> messagetemplatedata = new List<object>();
        private List<object> exceptionfromdata = new List<object>();
        private List<string> messagetemplateX;
        private List<object> messagetemplateY;
        private List<string> exceptionfromX;
        private List<object> exceptionfromY;
        [Inject] private PopUpService _popServices { get; set; }
        private IReportBuilderQuery _ReportBuilderQuery { get; set; }
        /// <summary>
        /// Total number of matching rows before paging, kept apart from the page held in
        /// errorstData.
        /// </summary>
        private int _latestCount = 0;
        private List<LogModel> logs = new List<LogModel>();
        public DataTableGeneric<LogModel> DataTableGeneric = new DataTableGeneric<LogModel>();
        public DataTableView<LogModel> errorsTable = new();
        private List<LogModel> errorstData = new List<LogModel>();
        /// <summary>
        /// Picks the source ListErrors reads from: true after an upload, false after LogerError.
        /// </summary>
        private bool loadFromFile = false;

        protected override void OnInitialized()
        {
            // The query service is taken from this component's own scope, so it must be assigned
            // before LogerError or ListErrors call it.
            _ReportBuilderQuery = ScopedServices.GetRequiredService<IReportBuilderQuery>();
            LogerError();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            try
            {
                if (firstRender)
                {
                    // ListErrors runs off the render thread, so the table is empty on the first
                    // render and StateHasChanged is needed to show the loaded rows.
                    await Task.Run(ListErrors);
                    StateHasChanged();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, this.GetType().ToString());
            }
        }

        private async Task LoadFiles(InputFileChangeEventArgs e)
        {
            // Old chart data is cleared before parsing, so a failed read cannot leave values from
            // an earlier file.
            exceptiondata.Clear(); messagetemplatedata.Clear();exceptionfromdata.Clear();
            loadFromFile = true;
            var file = e.File;
            logs = await LogParser.LogReader(file);

            // Entries with a null or empty template are dropped, so the chart count can be lower
            // than the number of parsed entries.
            messagetemplatedata =logs.Where(a => !string.IsNullOrEmpty(a.MessageTemplate)).Select(a => a.MessageTemplate).ToList().Cast<object>().ToList();
            exceptionfromdata = logs.Where(a => !string.IsNullOrEmpty(a.ExceptionFrom)).Select(a => a.ExceptionFrom).ToList().Cast<object>().ToList();

            ListErrors();
        }
        private void LogerError()
        {
            // Resets the page to the query-service source, so a later ListErrors reads from the
            // service and not from a file.
            loadFromFile = false;
            (messagetemplateX,messagetemplateY) = _ReportBuilderQuery.MessageTemplate();
            (exceptionfromX, exceptionfromY) = _ReportBuilderQuery.ExceptionFrom();
        }
        private void ListErrors()
        {

            try
            {
                if (loadFromFile && logs.Any())
                {
                    // Paging values are used only when SSTable is set; otherwise the first 100
                    // rows are taken from offset 0.
                    var x = AllLogs(logs, DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0, DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100, DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc, DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType);
                    // A null page means AllLogs caught an error, and it is handled like an empty
                    // result.
                    if (x.Item1 == null || x.Item2 == 0)
                    {
                        if (string.IsNullOrEmpty(DataTableGeneric.SearchString))
                        {
                            _popServices.Show(PopupStateType.info, "There is no data available in the error logs table");
                        }
                    }
                    if (x.Item1 == null || x.Item2 == 0)
                    {
                        if (!string.IsNullOrEmpty(DataTableGeneric.SearchString))
                        {
                            _popServices.Show(PopupStateType.info, "There is no data available in the error logs table relevant to the search with that " + DataTableGeneric.CurrentSearchCol);
                        }
                        // Content in errorsTable is this same list object, so clearing it also
                        // empties the rows shown without rebuilding the table.
                        errorstData.Clear();
                        return;
                    }
                    errorstData = x.Item1.ToList();
                    _latestCount = x.Item2;
                }
                else
                {
                    // Both count checks below return, so PrepareDataTable runs only when at least
                    // one row matched.
                    var (logses, count) = _ReportBuilderQuery.AllLogs(DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0, DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100, DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc, DataTableGeneric.CurrentSearchCol, DataTableGeneric.SearchString, DataTableGeneric.CurrentSearchColType);
                    if (count == 0)
                    {
                        if (string.IsNullOrEmpty(DataTableGeneric.SearchString))
                        {
                            _popServices.Show(PopupStateType.info, "There is no data available in the error logs table");
                            errorstData.Clear();
                            return;
                        }
                    }
                    if (count == 0)
                    {
                        if (!string.IsNullOrEmpty(DataTableGeneric.SearchString))
                        {
                            _popServices.Show(PopupStateType.info, "There is no data available in the error logs table relevant to the search with that " + DataTableGeneric.CurrentSearchCol);
                            errorstData.Clear();
                            return;
                        }
                    }
                    errorstData = logses.ToList();
                    _latestCount = count;
                }
                PrepareDataTable();
            }
            catch (Exception ex)
            {
                // A failure here keeps the previous errorsTable and only logs it and shows an
                // error popup.
                Log.Logger.Error(ex, ex.Message, this.GetType().ToString());
                _popServices.Show(PopupStateType.error, "Something Went wrong While Retrieving List Of Error Logs");
            }
        }
        private void PrepareDataTable()
        {
            // An empty result leaves errorsTable as it was.
            if (errorstData == null || !errorstData.Any()) { return; }
            errorsTable = new DataTableView<LogModel>()
            {
                Headers = new List<string>() { "Error Id", "Time Stamp", "Message Template", "Exception", "Exception From" },
                RelatedPropertiesName = new List<(string propertyName, string propertyAlias)>() {
                    ("Id",null),("TimeStamp",null),("MessageTemplate",null),("Exception",null),("ExceptionFrom",null)},
                RelatedPropertiesType = new List<(Type propertyType,bool sorting)>()
                {
                (typeof(long),true),(typeof(string),true),(typeof(string),true),(typeof(string),true),(typeof(string),true)
                },
                Content = errorstData
            };

        }
        private static object PropertyValue(LogModel log, string propertyName)
        {
            // Gets the property by name through reflection; an unknown name gives null, which
            // never matches a string search.
            return typeof(LogModel).GetProperty(propertyName)?.GetValue(log);
        }
        private (IEnumerable<LogModel>, int) AllLogs(List<LogModel> Logs, int takeFrom = 0, int count = 0, string sortCol = null, bool des = false, string searchCol = null, string searchString = null, Type sColType = null)
        {
            try
            {
                var myQueryableData = Logs.Where(s => !string.IsNullOrEmpty(s.Id.ToString()));

                if (!string.IsNullOrEmpty(searchCol) && !string.IsNullOrEmpty(searchString) && sColType != null)
                {
                    if (sColType == typeof(string))
                    {
                        // Case-insensitive substring match, so searching "time" matches "Timeout"
                        // in the chosen column.
                        myQueryableData = myQueryableData.Where(s => PropertyValue(s, searchCol)?.ToString().ToLower().Contains(searchString.ToLower()) == true);
                    }
                    else if (sColType == typeof(long))
                    {
                        // A numeric search needs an exact match and returns at most one row, but
                        // the count is of all matches; text that is not a number throws while
                        // counting and ends in the catch below.
                        myQueryableData = myQueryableData.Where(s => Convert.ToInt64(PropertyValue(s, searchCol)) == Convert.ToInt64(searchString));
                        return (myQueryableData.Skip(0).Take(1), myQueryableData.Count());
                    }
                }

                // Sorts by the chosen column, or by Id when sortCol is null. For example, takeFrom
                // 20, count 10 and 57 matches give rows 21 to 30 with a total of 57. A count of 0
                // takes every match. The page is lazy and is only read when ListErrors calls
                // ToList.
                return
                    new
                    (
                        des
                        ? myQueryableData.OrderByDescending(d => sortCol != null ? PropertyValue(d, sortCol) : d.Id).Skip(takeFrom).Take((count == 0) ? myQueryableData.Count() : count)
                        : myQueryableData.OrderBy(d => sortCol != null ? PropertyValue(d, sortCol) : d.Id).Skip(takeFrom).Take((count == 0) ? myQueryableData.Count() : count), myQueryableData.Count());
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrive Subcribers Table Model(", typeof(ReportBuilderQuery).ToString());
                // ListErrors treats (null, 0) as an empty result and shows the no-data popup.
                return (null, 0);
            }
        }
    }
}
