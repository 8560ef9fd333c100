/*
 * Builds a US heat map of claim density per state. Each claim's location is resolved to a zip
 * code, claims are counted per zip, and those counts are summed per state. On initialization the
 * full claim list is aggregated into _chartModel. FilteringFunctiony repeats the aggregation for
 * claims that match parsed provider keys and returns the result without storing it. UpdateChart
 * pushes whatever _chartModel holds into USHeatMap and rerenders. Exceptions go to the cascaded
 * ErrorHandling, while empty results raise popups.
 */
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Pages.Components;
using ReportBuilderTool.Pages.Components.Charts;
using ReportBuilderTool.Pages.Components.Charts.ECharts;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Mappper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReportBuilderTool.Data.Enums;
namespace ReportBuilderTool.Pages.ClaimMaster.Charts
{

    public partial class USDensityChart : ComponentBase
    {
        [Inject] private PopUpService _popUpServices{get;set;}
        [Inject] private USMapper _mapperUS{get;set;}
        [CascadingParameter] private ErrorHandling Error { get; set; }

        [Parameter] public string MainCategoryName { get; set; }
        [Parameter] public List<ClaimsView> ClaimsReport { get; set; }
        [Parameter] public string Title { get; set; } = string.Empty;
        /// <summary>
        /// InitUSDensityChart overwrites this when ClaimsReport has rows, so a value passed in only
        /// survives when the report is null or empty.
        /// </summary>
        [Parameter] public List<ChartValModel> _chartModel { get; set; }
        [Parameter] public bool Searchable { get; set; } = false;
        [Parameter] public Func<string, Task<IEnumerable<string>>> SearchingFunction { get; set; }
        [Parameter] public Func<string, string> ConvertingingFunction { get; set; }
        [Parameter] public List<string> ColorList { get; set; } = ChartsColorList.GetHeatMapColor(ChartsColors.System);

        
        public USHeatMap USHeatMap = new USHeatMap();

        protected override void OnInitialized()
        {
            // A null or empty report leaves _chartModel at its passed value and raises no popup.
            if (ClaimsReport != null && ClaimsReport.Any())
            {
                InitUSDensityChart();
            }
            base.OnInitialized();
        }

        private void InitUSDensityChart()
        {
            try
            {
                _chartModel = GenerateMap(ClaimsReport);
                // GetUSData returns null after it has caught and reported an exception, which is
                // what leads to this error popup.
                if (_chartModel == null)
                {
                    _popUpServices.Show(PopupStateType.error, "Couldn't Initiate Cahrt");
                }
                if (_chartModel != null && _chartModel.Any() != true)
                {
                    _popUpServices.Show(PopupStateType.info, "there is no Data for Chart");
                }
            }
            catch (Exception Ex)
            {
                // This also catches exceptions from GenerateMap's projection, because that
                // projection runs before GetUSData's own try block.
                Error.ProcessError(Ex,typeof(USDensityChart).ToString());
            }
        }

        public async Task UpdateChart()
        {
            // This does not recompute the data, so the caller must set _chartModel first, for
            // example from FilteringFunctiony's result.
            USHeatMap.ChartData = _chartModel;
            await USHeatMap.Update();
            // InvokeAsync queues the rerender on the component's renderer context, because this
            // code runs after awaits.
            await InvokeAsync(() => { StateHasChanged(); });
        }
        public async Task<List<ChartValModel>> FilteringFunctiony(IList<string> filterKeys)
        {
            List<(string? NPI, string? fName, string? lName)> npis;
            // A key equal to "All", or an empty key list, means no filtering.
            if (filterKeys.FirstOrDefault(f => f.Equals("All")) == null && filterKeys.Count != 0)
            {
                // Each key is read as "NPI: id - FN: first\tLN: last", so "NPI: 123 - FN: A\tLN:
                // B" yields ("123", "A", "B"). A key without "FN: " or "LN: " leaves that part
                // null.
                npis =filterKeys.Select(n => (n.Split(" - ")?[0]?.Replace("NPI: ", ""),
                                                        n.Contains("FN: ") ? n.Split(" - ")?[1]?.Split("\t")?[0]?.Replace("FN: ", "") : null,
                                                        n.Contains("LN: ") ? n.Split(" - ")?[1]?.Split("\t")?[1]?.Replace("LN: ", "") : null)).ToList();                                             
            }
            else
            {
                npis = new List<(string? NPI, string? fName, string? lName)>();
                // One all-null tuple matches every claim, because each null part falls back to
                // true in the filter below.
                npis.Add((null, null, null));
            }

            // A claim is kept when any parsed tuple matches it, and a null NPI, first name or last
            // name acts as a wildcard. The aggregation runs on a thread-pool thread.
            var chartData = await Task.Run(() => GenerateMap(ClaimsReport.Where(c => npis.Any(n => (n.Item1?.Equals(c.BillProvNPI)??true)
                                                                                        && (n.Item2?.Equals(c.BillProvFirst)??true) 
                                                                                        && (n.Item3?.Equals(c.BillProvLast)??true))).ToList()));

            return chartData;

        }
        private List<ChartValModel> GenerateMap(List<ClaimsView> claimsReport)
        {
            // The zip is taken from the state's first zip if a state is present, otherwise from
            // the claim's own zip, otherwise from the city's first zip. Claims with no resolvable
            // zip are dropped. Counts are rows per zip, so two rows with the same zip count as 2.
            return GetUSData(claimsReport.Where(z => !string.IsNullOrEmpty(z.ZipCode) 
                                                    || !string.IsNullOrEmpty(z.City)
                                                    || !string.IsNullOrEmpty(z.State))
                                                    .Select(z=> new
                                                    { 
                                                        Zip = string.IsNullOrEmpty(z.State) ? (string.IsNullOrEmpty(z.ZipCode) 
                                                                                                ? (string.IsNullOrEmpty(z.City)? null
                                                                                                :_mapperUS.GetCityZips(z.City)?.FirstOrDefault())
                                                                                                : z.ZipCode)
                                                                                                : _mapperUS.GetStateZips(z.State)?.FirstOrDefault(),
                                                        z.ClaimNo,
                                                    }).Where(z=> !string.IsNullOrEmpty(z.Zip))
                                                    .GroupBy(z => z.Zip)
                                                    .Select(z=> new KeyValuePair<string, int>(z.Key, z.Count()))
                                                    .ToList());
        }

        private List<ChartValModel> GetUSData(List<KeyValuePair<string, int>> procZipsVal)
        {
            Dictionary<string, int> usDic;
            try
            {
                usDic = new Dictionary<string, int>();

                procZipsVal.ForEach(s =>
                {
                    // Zips that the mapper can't resolve to a state add nothing to the map.
                    string State = _mapperUS.GetZipCodeState(s.Key);
                    if (!string.IsNullOrEmpty(State) && usDic.ContainsKey(State))
                    {
                        // Counts from different zips in the same state add up, so zips counted 2
                        // and 3 give that state 5.
                        usDic[State] += s.Value;
                    }
                    else if (!string.IsNullOrEmpty(State))
                    {
                        usDic[State] = s.Value;
                    }

                });

                var data = usDic
                    .Select(s => new ChartValModel() { name = s.Key, value = s.Value })
                    .ToList();
                if (data == null)
                {
                    _popUpServices.Show(PopupStateType.error,"Couldn't Retrive US Data");
                }
                if (data != null && data.Any() != true)
                {
                    _popUpServices.Show(PopupStateType.info, "there is no US Data");
                }
                return data;
            }
            catch (Exception e)
            {
                Error.ProcessError(e, typeof(USDensityChart).ToString());
                // Returning null makes InitUSDensityChart show its error popup as well.
                return null;
            }
        }
    }
}
