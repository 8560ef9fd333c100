/*
 * Backs a page that edits an existing trading partner or fills in a new one, then saves it through
 * the query service. On initialization it either loads the partner by Id or creates a blank one.
 * It then builds partnerDetails, which maps each TradingPartner property name to its display name
 * and current value. EditPartner writes _tradingPartner back and then notifies the parent through
 * Callback.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Shared;
using Serilog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.TradingPartnerComponents
{
    [Route("/CM/EDIFilesTraffic/edittradingpartner/{Id}")]
    [Route("/CPM/EDIFilesTraffic/edittradingpartner/{Id}")]
    [Route("/EM/EDIFilesTraffic/edittradingpartner/{Id}")]
    [Route("/CS/EDIFilesTraffic/edittradingpartner/{Id}")]
    public partial class TradingPartnerEdit
    {
        public TradingPartner _tradingPartner;
        private TradingPartnerModel _tradingPartnerModel;
        [Inject]
        private NavigationManager navigationManager { get; set; }
        [Inject]
        private PopUpService _stickypopup { get; set; }
        [Inject]
        private AppState app { get; set; }

        [Parameter]
        public string Id { get; set; }

        private List<string> _requiredProps { get; set; } = new List<string> { "TradingPartnerIdQual" };

        [Parameter]
        public bool NewPartner { get; set; }

        [Parameter]
        public EventCallback Callback { get; set; }

        [Parameter]
        public bool RequiredColumnsMissing { get; set; }

        [Inject]
        private IHipaaQuery _query { get; set; }

        public Dictionary<string, (string, object)> partnerDetails { get; set; }

        protected override void OnInitialized()
        {
            _tradingPartnerModel = new TradingPartnerModel();
            if (!NewPartner)
            {
                _tradingPartner = _query.GetPartner(Id);
                // Each value is read from the loaded partner. A string that is empty or only
                // whitespace is stored as null, so "  " becomes null while "ABC" is kept. Values
                // that are not strings pass through unchanged.
                partnerDetails = TypeDescriptor.GetProperties(typeof(TradingPartner)).Cast<PropertyDescriptor>().
                ToDictionary(p => p.Name,
                                p => (p.DisplayName, p.GetValue(_tradingPartner)?.GetType() == typeof(string) && (string.IsNullOrEmpty(p.GetValue(_tradingPartner)?.ToString()) || string.IsNullOrWhiteSpace(p.GetValue(_tradingPartner)?.ToString())) ? null : p.GetValue(_tradingPartner)));
            }
            else
            {
                _tradingPartner = new TradingPartner();
                // A new partner takes the route Id as its TradingPartnerId when one is given;
                // otherwise the id stays as the constructor sets it.
                if (!string.IsNullOrEmpty(Id))
                    _tradingPartner.TradingPartnerId = Id;

                // Unlike the edit branch, values here are stored as they are, with no
                // blank-to-null mapping.
                partnerDetails = TypeDescriptor.GetProperties(typeof(TradingPartner)).Cast<PropertyDescriptor>().ToDictionary(p => p.Name, p => (p.DisplayName, p.GetValue(_tradingPartner)));
            }

            base.OnInitialized();
        }


        private IEnumerable ListProperty(string name)
        {
            // Picks the first model property whose name contains the given text, ignoring case.
            // Callers must pass text that matches some property, because p is dereferenced
            // directly.
            var p = _tradingPartnerModel.GetType().GetProperties().FirstOrDefault(p => p.Name.ToLower().Contains(name.ToLower()));
            return p.GetValue(_tradingPartnerModel) as IEnumerable;
        }
        private async Task EditPartner()
        {
            try
            {
                // NewPartner tells the query whether to insert or update. Callback runs only after
                // the save returns without throwing; a failed save is logged and shows an error
                // popup instead.
                _query.AddOrEditPartner(_tradingPartner, NewPartner);
                await Callback.InvokeAsync();
            }
            catch (Exception e)
            {

                Log.Logger.Error(e, "System has encountered an error", typeof(TradingPartnerEdit).ToString());
                _stickypopup.Show(PopupStateType.error, "System has encountered an error, Please contact support representatives");
            }
        }
    }
}
