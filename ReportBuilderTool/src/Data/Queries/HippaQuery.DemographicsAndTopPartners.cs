/*
 * Computes dashboard demographics and trading partner rankings. Gender and zip code share one
 * pattern: each claim is projected into a PatientAggregate, taking subscriber fields when
 * PatientRelationship is "18" and patient fields otherwise. The projection is loaded into memory
 * and grouped by SubscriberId, PatientRelationship and DOB, so one person counts once.
 * GroupByStatesFromZipCodes turns GetPatientsZipCode's list into per-state counts, and the partner
 * methods rank trading partners by send or trans log rows. Every method catches exceptions, logs
 * them and returns null values instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Mappper;
using Serilog;

namespace ReportBuilderTool.Data.Queries
{
    public partial class HippaQuery : IHipaaQuery
    {
        public (List<string>, List<int>, List<decimal>) GroupingGender()
        {
            try
            {
                var edis = _dbContext.EdiClaims.AsNoTracking();

                // Gender falls back to the Unknown description only when the chosen sex field is
                // null. An empty string is kept here and skipped in the next step.
                var selection = edis.Select(c => new PatientAggregate
                {
                    SubscriberId = c.SubscriberId,
                    PatientRelationship = c.PatientRelationship,
                    Gender = c.PatientRelationship != "18"
                        ? c.PatientSex ?? GenderEnum.Unknown.GetEnumDescription()
                        : c.SubscriberSex ?? GenderEnum.Unknown.GetEnumDescription(),

                    DOB = c.PatientRelationship != "18" ? c.PatientDob : ToDate(c.SubscriberDob),
                }).ToList(); 

                // Before Select Method Could Not Use Linq.Dynamic.Core propertie

                var grouping = selection.GroupByMany(c => c.SubscriberId, c => c.PatientRelationship, c => c.DOB); 

                // Each person takes the first non-empty Gender among their claims, or Unknown if
                // there is none, and the results are counted per gender. Example: a person with
                // claims of "" and "F" counts once as F.
                var patientsByGender = grouping
                    .SelectMany(s => s.Subgroups.Select(r => r.Subgroups.Select(i => i.Items.ToDynamicList<PatientAggregate>()
                        .FirstOrDefault(p => !string.IsNullOrEmpty(p.Gender))?.Gender ?? GenderEnum.Unknown.GetEnumDescription())))
                    .SelectMany(i => i).GroupBy(a => a).Select(a => Tuple.Create(a.Key, a.Count())).ToList();


                var totalGenderCount = patientsByGender.Sum(g => g.Item2);

                // Percentages are each count over the total, rounded to 2 places: 30 F and 10 M
                // give 75.00 and 25.00. With no claims all three lists are empty and no division
                // happens.
                return (patientsByGender.Select(g => g.Item1).ToList(), patientsByGender.Select(g => g.Item2).ToList(),
                    patientsByGender.Select(g => decimal.Round((decimal) g.Item2 / totalGenderCount * 100, 2)).ToList());
            }
            catch (Exception e)
            {
                Log.Logger.Error(e ,$"Error Generated From Service: {{exFrom}}. Could Not Grouping Gender", typeof(HippaQuery).ToString());

                return (null,null, null);
            }
        }

        public List<string> GetPatientsZipCode()
        {
            try
            {
                var patients = _dbContext.EdiClaims.AsNoTracking().Select(c => new PatientAggregate
                {
                    SubscriberId = c.SubscriberId,
                    PatientRelationship = c.PatientRelationship,
                    DOB = c.PatientRelationship != "18" ? c.PatientDob : ToDate(c.SubscriberDob),
                    ZipCode = c.PatientRelationship != "18" ? c.PatientZip : c.SubscriberZip,
                    State = c.PatientRelationship != "18" ? c.PatientState : c.SubscriberState,
                    City = c.PatientRelationship != "18" ? c.PatientCity : c.SubscriberCity
                }).ToList();
                
                var grouping = patients.GroupByMany(c => c.SubscriberId, c => c.PatientRelationship, c => c.DOB); // Before Select Method Could Not Use Linq.Dynamic.Core propertie

                // Yields one entry per person, and that entry is null when no location could be
                // resolved.
                return grouping.SelectMany(s => s.Subgroups.Select(r => r.Subgroups.Select(i =>
                {

                     // The first of the person's rows that has any of zip, city or state supplies
                     // the location. A person with none of them yields null.
                     var firstNotNull = i.Items.ToDynamicList<PatientAggregate>().
                        FirstOrDefault(p => (!string.IsNullOrEmpty(p.ZipCode) || !string.IsNullOrEmpty(p.City) || !string.IsNullOrEmpty(p.State))); // Null Checking And Filtering In One Method

                    if (firstNotNull == null)
                        return null;

                    // Fallback chain: the claim's zip is kept if the mapper returns a non-empty
                    // state for it. Otherwise the first zip the mapper lists for the city is used,
                    // then the first zip for the state. If none of these resolve, the result is
                    // null.
                    if (string.IsNullOrEmpty(firstNotNull.ZipCode) || _usMapper.GetZipCodeState(firstNotNull.ZipCode) == null || !_usMapper.GetZipCodeState(firstNotNull.ZipCode).Any())
                    {
                        if (string.IsNullOrEmpty(firstNotNull.City) || _usMapper.GetCityZips(firstNotNull.City) == null || !_usMapper.GetCityZips(firstNotNull.City).Any())
                        {

                            if (string.IsNullOrEmpty(firstNotNull.State) || _usMapper.GetStateZips(firstNotNull.State) == null || !_usMapper.GetStateZips(firstNotNull.State).Any())
                                return null;
                        
                            return _usMapper.GetStateZips(firstNotNull.State).FirstOrDefault();
                        }

                        return _usMapper.GetCityZips(firstNotNull.City).FirstOrDefault();
                    }

                    return firstNotNull.ZipCode;

                })))
                    .SelectMany(i => i).ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, $"Error Generated From Service: {{exFrom}}. Could Not Retrieve Patients Zip Code", typeof(HippaQuery).ToString());

                return null;
            }
        }

        public List<(string, int)> GroupByStatesFromZipCodes(List<string> zipCode)
        {
            try
            {
                // Null or empty zips are skipped, each remaining zip is mapped to its state, and
                // the states are counted. A null input list returns null without logging.
                return zipCode?.Where(z => !string.IsNullOrEmpty(z)).Select(z => _usMapper.GetZipCodeState(z)).GroupBy(s => s)
                    .Select(g => (g.Key, g.Count())).ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, $"Error Generated From Service: {{exFrom}}. Could Not GroupBy States From Zip Codes", typeof(HippaQuery).ToString());

                return null;
            }
        }

        /// <summary>
        /// The counts come back in send log, trans log, trading partner order, and
        /// CrunchIndexPageCharts unpacks them by position.
        /// </summary>
        public (int?, int?, int?) ProductFilesAndPartners()
        {
            var sendLogsCount = GetSendLogsCount();
            var transLogsCount = GetTransLogsCount();
            var tradingPartnersCount = GetTradingPartnersCount();

            return (sendLogsCount, transLogsCount, tradingPartnersCount);
        }

        public List<Tuple<string, int>> TopPartnerPerOutgoingFiles()
        {
            try
            {
                // Send log rows are grouped by their TradingPartner value, and the 30 partners
                // with the most rows are returned, highest count first.
                var sendLogsGrouping = SendLogDbContext.AsNoTracking().Include(s => s.TradingPartnerDetails).GroupBy(s => s.TradingPartner);

                return sendLogsGrouping.Select(g => new { key = g.Key, count = g.Count() })
                    .OrderByDescending(o => o.count).Take(30)
                    .Select(g => Tuple.Create(g.key, g.count)).ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, $"Error Generated From Service: {{exFrom}}. Could Not Retrieve Top Partner Per Outgoing Files", typeof(HippaQuery).ToString());

                return null;
            }
        }

        public List<Tuple<string, int>> TopPartnerPerIncomingFiles()
        {
            try
            {
                // Same ranking as for outgoing files, counted over the trans log instead.
                var transLogsGrouping = TransLogDbContext.AsNoTracking().Include(s => s.TradingPartnerDetails).GroupBy(s => s.TradingPartner);

                return transLogsGrouping.Select(g => new { key = g.Key, count = g.Count() })
                    .OrderByDescending(o => o.count).Take(30)
                    .Select(g => Tuple.Create(g.key, g.count)).ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, $"Error Generated From Service: {{exFrom}}. Could Not Retrieve Top Partner Per Incoming Files", typeof(HippaQuery).ToString());

                return null;
            }
        }
    }
}
