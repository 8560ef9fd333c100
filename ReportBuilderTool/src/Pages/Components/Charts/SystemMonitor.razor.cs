/*
 * Keeps the chart data of a resource-monitor panel up to date as performance samples arrive. On
 * initialization it subscribes to Perfmon.Notify, reads the settings file to learn which companion
 * applications are subscribed, and fills the charts once. Each later notification runs
 * UpdateCharts again, which rebuilds the totals and puts each shown application's CPU and memory
 * series into the next free extra series (Y2, Y3, Y4). The markup reads these models, labels and
 * flags, and Dispose removes the subscription.
 */
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.SettingsOption;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReportBuilderTool.Pages.Components.Charts
{
    public partial class SystemMonitor : IDisposable
    {
        /// <summary>
        /// Combined CPU and memory charts: X holds timestamp labels, Y the machine totals, and Y2
        /// to Y4 the per-application series that UpdateCharts places.
        /// </summary>
        private MonitorModel _cpu = new MonitorModel();
        private MonitorModel _memo = new MonitorModel();

        // claim master
        private MonitorModel _cmR = new MonitorModel();
        private MonitorModel _cmW = new MonitorModel();

        // claim payment master
        private MonitorModel _cpmR = new MonitorModel();
        private MonitorModel _cpmW = new MonitorModel();

        // enrollment master
        private MonitorModel _emR = new MonitorModel();
        private MonitorModel _emW = new MonitorModel();

        /// <summary>
        /// These flags are static, so every instance of the panel shares them, and each
        /// OnInitialized call overwrites them.
        /// </summary>
        private static bool CMSubscriped;
        private static bool CPMSubscriped;
        private static bool EMSubscriped;

        /// <summary>
        /// Slot bookkeeping for UpdateCharts; the Prod strings become the chart legend prefixes in
        /// the markup, such as "CM CPU Usage".
        /// </summary>
        private bool Y2Added;
        private bool Y3Added;
        private string Y2Prod;
        private string Y3Prod;
        private string Y4Prod;

        /// <summary>
        /// Chooses which application sections appear; ReportBuilder shows every subscribed
        /// application at once.
        /// </summary>
        [Parameter]
        public Product product { get; set; }
        [Inject]
        public PopUpService _PopupService { get; set; }
        [CascadingParameter]
        private ErrorHandling _Error { get; set; }

        protected override void OnInitialized()
        {
            try
            {
                // Subscribing first means samples that arrive while the settings are read still
                // trigger a refresh.
                Perfmon.Notify += UpdateCharts;

                // An application counts as subscribed when any entry in the ServersSettings list
                // has a ProductKey equal to that product's enum description.
                var serversSettings = OptionReader.GetOptions<List<ApplicationSettings>>("ServersSettings", "appsettings.json");
                CMSubscriped = serversSettings.FirstOrDefault(s => s.ProductKey == EnumReader.GetEnumDescription(Product.ClaimMaster)) != null;
                CPMSubscriped = serversSettings.FirstOrDefault(s => s.ProductKey == EnumReader.GetEnumDescription(Product.ClaimPaymentMaster)) != null;
                EMSubscriped = serversSettings.FirstOrDefault(s => s.ProductKey == EnumReader.GetEnumDescription(Product.EnrollmentMaster)) != null;

                // Fills the charts now so the first render has data instead of waiting for the
                // next notification.
                UpdateCharts();
            }
            catch (Exception ex)
            {
                _Error.ProcessError(ex, typeof(SystemMonitor).ToString());
            }
        }

        public void Dispose()
        {
            // Without this the publisher would keep calling UpdateCharts and re-rendering a
            // component that is no longer on the page.
            Perfmon.Notify -= UpdateCharts;
        }

        private void UpdateCharts()
        {
            try
            {
                // Slot flags restart on every pass, so slots are assigned again from the current
                // product and subscriptions.
                Y2Added = false;
                Y3Added = false;
                // The totals are sorted by timestamp with the newest first, and the timestamps
                // become the shared X labels.
                var totalCpuList = Perfmon.HistoricTotalCpu.OrderByDescending(k => k.Key);
                _cpu.X = totalCpuList?.Select(k => k.Key.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                _cpu.Y = (totalCpuList?.Select(c => c.Value).Cast<object>()).ToList();

                var totalRamList = Perfmon.HistoricTotalRam.OrderByDescending(k => k.Key);
                _memo.X = totalRamList?.Select(k => k.Key.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                _memo.Y = totalRamList?.Select(v => v.Value).Cast<object>().ToList();

                // claim master
                if (product == Product.ClaimMaster || product == Product.ReportBuilder)
                {
                    // When shown, Claim Master always takes Y2, so later applications move to Y3
                    // or Y4.
                    if (CMSubscriped)
                    {
                        Y2Added = true;
                        Y2Prod = "CM";
                        _cpu.Y2 = Perfmon.HistoricCmCpu?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                        _memo.Y2 = Perfmon.HistoricCmRam?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                        // Disk I/O charts use their own X labels, built from that application's
                        // own sample keys.
                        _cmR.X = Perfmon.HistoricCmIoReads?.Keys.Select(k => k.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                        _cmR.Y = Perfmon.HistoricCmIoReads?.Values.ToList().Cast<object>().ToList();
                        _cmW.X = Perfmon.HistoricCmIoWrites?.Keys.Select(k => k.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                        _cmW.Y = Perfmon.HistoricCmIoWrites?.Values.ToList().Cast<object>().ToList();
                    }
                }
                // claim payment master
                if (product == Product.ClaimPaymentMaster || product == Product.ReportBuilder)
                {
                    if (CPMSubscriped)
                    {
                        // Example for ReportBuilder: with all three subscribed, CM takes Y2, CPM
                        // takes Y3 and EM takes Y4. Without CM, CPM takes Y2 and EM takes Y3.
                        if (product == Product.ClaimPaymentMaster || !Y2Added)
                        {
                            Y2Added = true;
                            Y2Prod = "CPM";
                            _cpu.Y2 = Perfmon.HistoricCpmCpu?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                            _memo.Y2 = Perfmon.HistoricCpmRam?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                        }
                        else
                        {
                            Y3Added = true;
                            Y3Prod = "CPM";
                            _cpu.Y3 = Perfmon.HistoricCpmCpu?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                            _memo.Y3 = Perfmon.HistoricCpmRam?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                        }
                        _cpmR.X = Perfmon.HistoricCpmIoReads?.Keys.Select(k => k.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                        _cpmR.Y = Perfmon.HistoricCpmIoReads?.Values.ToList().Cast<object>().ToList();
                        _cpmW.X = Perfmon.HistoricCpmIoWrites?.Keys.Select(k => k.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                        _cpmW.Y = Perfmon.HistoricCpmIoWrites?.Values.ToList().Cast<object>().ToList();
                    }
                }
                // enrollment master
                if (product == Product.EnrollmentMaster || product == Product.ReportBuilder)
                {
                    if (EMSubscriped)
                    {
                        // When the product is EnrollmentMaster, only EM is shown, so it takes Y2
                        // whatever the flags say.
                        if  (product == Product.EnrollmentMaster || !Y2Added)
                        {
                            Y2Added = true;
                            Y2Prod = "EM";
                            _cpu.Y2 = Perfmon.HistoricEmCpu?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                            _memo.Y2 = Perfmon.HistoricEmRam?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                        }
                        else if (!Y3Added)
                        {
                            Y3Added = true;
                            Y3Prod = "EM";
                            _cpu.Y3 = Perfmon.HistoricEmCpu?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                            _memo.Y3 = Perfmon.HistoricEmRam?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                        }
                        else
                        {
                            // No flag tracks Y4 because EM is the last application placed.
                            Y4Prod = "EM";
                            _cpu.Y4 = Perfmon.HistoricEmCpu?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                            _memo.Y4 = Perfmon.HistoricEmRam?.OrderByDescending(k => k.Key).Select(k => k.Value).Cast<object>().ToList();
                        }
                        _emR.X = Perfmon.HistoricEmIoReads?.Keys.Select(k => k.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                        _emR.Y = Perfmon.HistoricEmIoReads?.Values.ToList().Cast<object>().ToList();
                        _emW.X = Perfmon.HistoricEmIoWrites?.Keys.Select(k => k.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                        _emW.Y = Perfmon.HistoricEmIoWrites?.Values.ToList().Cast<object>().ToList();
                    }
                }
                // Notify can fire away from the renderer's context, and InvokeAsync moves the
                // re-render onto it.
                InvokeAsync(StateHasChanged);
            }
            catch (Exception ex)
            {
                // After an error, fields assigned before the failure keep their new values, but no
                // re-render is requested.
                _Error.ProcessError(ex, typeof(SystemMonitor).ToString());
            }
        }
    }
}
