/*
 * Shows a per-provider, per-payer remits-received report and exports it to CSV. After the first
 * render, the component loads the rows from a scoped query, stores them in _data and asks a script
 * to turn the table into a grouped data table. DownloadAll writes the rows to a per-user CSV file,
 * pulling them page by page through ListDataToDownload. It then asks the browser to download the
 * file.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.GenericServices;
using System.Linq;

namespace ReportBuilderTool.Pages.ClaimPaymentMaster
{
    [Route("/CPM/providerpayerremits")]
    public partial class ProviderPayerRemitsReceived : OwningComponentBase
    {
        /// <summary>
        /// Resolved in OnInitialized from ScopedServices, so the query lives in this component's
        /// own service scope and is disposed with the component.
        /// </summary>
        private ReportBuilderTool.Data.Queries.IReportBuilderQuery _query;
        /// <summary>
        /// Stays null until the first-render load completes; both the table script call and the CSV
        /// export read from it.
        /// </summary>
        private System.Collections.Generic.List<(string provider, string payer, decimal remits)> _data;
        private int SourceColumn;
        /// <summary>
        /// A new GUID for each component instance, so the script targets this instance's table
        /// element.
        /// </summary>
        private string ElmId = System.Guid.NewGuid().ToString();
        private System.Threading.CancellationTokenSource _cts = new System.Threading.CancellationTokenSource();
        [Inject] private Services.GenericServices.LoaderStateService _LoaderService { get; set; }
        [Inject] public Services.GenericServices.PopUpService _popupService { get; set; }
        [CascadingParameter] Pages.Components.ErrorHandling _Error { get; set; }
        [CascadingParameter] AppUserViewModel _user { get; set; }
        [Inject] private Services.GenericServices.LoaderStateService _loader { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }

        protected override void OnInitialized()
        {
            _query = ScopedServices.GetRequiredService<ReportBuilderTool.Data.Queries.IReportBuilderQuery>();
            base.OnInitialized();
        }
        protected override async System.Threading.Tasks.Task OnAfterRenderAsync(bool firstRender)
        {
            try
            {
                // Loading waits for the first render so the table element exists before the script
                // is asked to set it up.
                if (firstRender)
                {
                    _loader.Show("Retrive Report Data, Please Wait");
                    _data = await _query.GetProviderPayerRemitsReceived();
                    StateHasChanged();
                    // The last argument is true only when _data is non-null and holds at least one
                    // row.
                    await JSRuntime.InvokeAsync<object>("InitRowGroupDataTable", _cts.Token, ElmId, SourceColumn, _data?.Any() == true);
                    _loader.Hide();
                }
            }
            catch (System.Exception ex)
            {
                // Hiding the loader here keeps the overlay from staying on screen after a failed
                // load.
                _Error.ProcessError(ex, typeof(ProviderPayerRemitsReceived).ToString());
                _loader.Hide();
            }

        }

        /// <summary>
        /// Downloads all data in this table.
        /// </summary>
        public async System.Threading.Tasks.Task DownloadAll()
        {
            try
            {
                _LoaderService.Show("Preparing Date For Download, this May Take a While");
                DownloadData downloader = new DownloadData();
                // Each user gets a folder named by UserId under a relative SaveFile directory,
                // created on first export.
                string _folderName = System.IO.Path.Combine("SaveFile", _user.UserId);

                if (!System.IO.Directory.Exists(_folderName))
                {
                    System.IO.Directory.CreateDirectory(_folderName);
                }

                string path = System.IO.Path.Combine(_folderName, "TableContent.csv");

                // An existing non-empty file is truncated; otherwise File.Create makes an empty
                // file, and the using block closes its handle before the writer opens it.
                if (System.IO.File.Exists(path) && new System.IO.FileInfo(path)?.Length > 0)
                {
                    System.IO.File.WriteAllText(path, string.Empty);
                }
                else
                {
                    using (var fs = System.IO.File.Create(path)) { }
                }

                // The header order matches the fields projected in ListDataToDownload, and the row
                // total tells the downloader how many rows to page through.
                bool Result = await downloader.DownloadDataAsCSV<object>(ListDataToDownload, _data.Count(), new() { "Provider Id", "Payer Name", "Remits Received" }, path);
                _LoaderService.Hide();
                // With zero rows, an info popup is shown and no browser download is started.
                if (_data.Count() == 0)
                {
                    _popupService.Show(Services.Enums.PopupStateType.info, "No Data To Download");
                    return;
                }
                if (Result)
                {
                    await JSRuntime.InvokeVoidAsync("DownloadFile", _cts.Token, "ExportedTableContent.csv");
                }
                else
                {
                    _popupService.Show(Services.Enums.PopupStateType.error, "Something went wrong while trying to download data");
                }
            }
            catch (System.Exception ex)
            {
                Serilog.Log.Logger.Error(ex, "Error Generated From Component: {exFrom}. Could Not Downlaod Table Content", typeof(ProviderPayerRemitsReceived).ToString());
                _LoaderService.Hide();
                _popupService.Show(Services.Enums.PopupStateType.error, "Something went wrong while trying to download data");
            }
        }

        /// <summary>
        /// List data to be downloaded based on given parameters
        /// </summary>
        public async System.Threading.Tasks.Task<object[]> ListDataToDownload(int from, int count)
        {
            // Gets the rows from index from up to from+count, formatting remits as currency; for
            // example, from 100 and count 50 gives rows 100–149, or fewer near the end.
            var models =
                await System.Threading.Tasks.Task.Run(() => _data.Skip(from).Take(count).Select(d => new { d.provider, d.payer, remits = d.remits.ToString("C", Helpers.Currency.Settings) })
                .ToArray());
            return models;
        }
    }
}
