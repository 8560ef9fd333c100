/*
 * Settings page logic: it runs a script after each render, purges cached crunched data, builds
 * database indexes for subscribed products and replaces a lookup from an uploaded comma-separated
 * file. An upload goes from LoadFile to GetProcCodesFromFile, which parses the file into a
 * code-to-description dictionary, and then to LookUp.UpdateLookupFile. The loader overlay is shown
 * before each long step and hidden afterwards. Errors go to the cascading ErrorHandling component.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.JSInterop;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Licensing;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.LookUp;
using Serilog;

namespace ReportBuilderTool.Pages.SetupWizard
{
    public partial class Settings : ComponentBase
    {
        private bool _EditAccountSettings = false;
        private bool _EditServer = false;
        private bool _EditMail = false;
        private bool _EditPrintingSettings = false;
        private bool _EditProxySettings = false;
        private LookupEnum _lookupEnum;
        public LicenseRegistration licenseRegistration = new LicenseRegistration();
        [Inject] private PopUpService _popUpServices { get; set; }

        [Inject] private LoaderStateService _LoaderService { get; set; }
        [Inject] private IServiceProvider _serviceProvider { get; set; }

        [Inject] private IReportBuilderQuery _query { get; set; }
        [Inject] private IJSRuntime JsRuntime { get; set; }

        [Inject] public LoaderStateService _loaderService { get; set; }


        [CascadingParameter] private ErrorHandling Error { get; set; }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // This runs after every render, not only the first, so the script function named
            // Switcher is called again after each re-render.
            await JsRuntime.InvokeVoidAsync("Switcher");
            await base.OnAfterRenderAsync(firstRender);
        }

        private void PurgeCashing()
        {
            _query.PurgeCrunchedData();
        }

        private async Task CreateDBIndexing()
        {
            try
            {
                _LoaderService.Show("creating Database Indexes");
                // Each product is checked on its own. A subscription to both builds both index
                // sets in turn, and a subscription to neither still shows the success popup.
                if (InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimMaster))
                {
                    var query=InstantiateQueryRepo.GetProductQuery(_serviceProvider, Product.ClaimMaster);
                    await query.CreateCMIndex();
                }
                if (InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimPaymentMaster))
                {
                    var query=InstantiateQueryRepo.GetProductQuery(_serviceProvider, Product.ClaimPaymentMaster);
                    await query.CreateCPMIndex();
                }

                _LoaderService.Hide();
                _popUpServices.Show(PopupStateType.success, "Database Indexes Created successfully");
            }
            catch (Exception e)
            {
                // An exception from either index build is passed to ErrorHandling, with this
                // class's type name as its source.
                Error.ProcessError(e, typeof(Settings).ToString());
            }
           
        }

        private async Task LoadFile(InputFileChangeEventArgs e, LookupEnum lookupEnum)
        {
            _loaderService.Show("Please wait, While updating  lookup");
            var lookupValues = await GetProcCodesFromFile(e.File);
            // A null result means reading or parsing threw. An empty dictionary, from a file with
            // no commas, still goes on to replace the lookup.
            if (lookupValues == null)
            {
                _loaderService.Hide();
                Error.ProcessError(new InvalidDataException("Could not read the lookup file."), typeof(Settings).ToString());
                return;
            }
            LookUp.UpdateLookupFile(lookupEnum, lookupValues);
            _loaderService.Hide();
        }

        private async Task<Dictionary<string, string>> GetProcCodesFromFile(IBrowserFile file)
        {
            try
            {
                Dictionary<string, string> codesDic = new Dictionary<string, string>();
                // Reads are capped at 1000000 bytes. A larger file throws, is caught below and
                // yields null.
                using var reader = new StreamReader(file.OpenReadStream(1000000));
                var content = await reader.ReadToEndAsync();

                reader.Close();
                reader.Dispose();
                // Lines split on '\n' only, and Trim removes any trailing '\r'. For example, "A1,
                // Knee\r" gives key "A1" and value "Knee".
                foreach (var line in content.Split('\n'))
                {
                   var codeDesc= line.Split(',');
                   // Lines with fewer than two fields are skipped. Fields after the second are
                   // dropped, so a description containing a comma is cut at that comma.
                   if (codeDesc.Length < 2) continue;
                   // TryAdd keeps the first description for a repeated code and ignores later
                   // ones.
                   codesDic.TryAdd(codeDesc[0].Trim(), codeDesc[1].Trim());
                }

                return codesDic;
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex,
                    "Error Generated From Service: {exFrom}. Could Not Extract Procedure Codes and Desc. From File",
                    typeof(LookUp).ToString());
                // The caller treats null as a read failure and reports it.
                return null;
            }
        }
    }
}
