/*
 * Precomputes the dashboard's index-page charts and the patient age chart. CrunchIndexPageCharts
 * collects file and partner counts, top partners, partner types and send methods into one JSON
 * list, and serializes the three raw counts separately. It stores both strings through
 * _builderQuery.AddCrunchedDate under a per-product chart id and returns them. The age path runs
 * GetClaimPatientsAge, then ConvertAgeToRange for labels and ConvertAgeValuesToRange for counts
 * and percentages. Both converters walk _agesRange in order, so their lists line up index by
 * index. Failures are logged and come back as nulls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using Serilog;

namespace ReportBuilderTool.Data.Queries
{
    public partial class HippaQuery : IHipaaQuery
    {
        /// <summary>
        /// CrunchIndexPageCharts
        /// </summary>
        /// <returns>List of Charts (Json)</returns>
        public (string Data, string Keys) CrunchIndexPageCharts(Product product)
        {
            try
            {
                var indexPageChartsCollection = new List<ChartObject<string , List<ChartObject<string, int?>>>>();
                string dataPrefix;
                string chartId;
                // Each product selects a key prefix for the counter entries and the chart id the
                // result is stored under. Any other product gets empty strings for both.
                switch (product)
                {
                    case Product.ClaimMaster:
                        dataPrefix = "CM";
                        chartId = "8f76d425-379e-4aa6-bcf5-36772e561b8c";
                        break;
                    case Product.ClaimPaymentMaster:
                        dataPrefix = "CPM";
                        chartId = "5c1ee3e0-1c2e-42ba-886f-16396661ad87";
                        break;
                    case Product.EnrollmentMaster:
                        dataPrefix = "EM";
                        chartId = "f819e361-ee0e-4d0d-90ee-53d629367ae2";
                        break;
                    case Product.ClaimStatus:
                        dataPrefix = "CS";
                        chartId = "abca25f4-25de-4ec3-86f2-9d247d0061b9";
                        break;
                    default:
                        dataPrefix = string.Empty;
                        chartId = string.Empty;
                        break;
                }
                // The three counts are read once and reused, both in the first chart entry and in
                // the separate keys list.
                var (filesCount, transLogCount, tradingPartnerCount) = ProductFilesAndPartners();
                indexPageChartsCollection.Add(new ChartObject<string, List<ChartObject<string, int?>>>
                {
                    Key = nameof(IndexPageChartsTypes.FilesAndPartnersCount),
                    Value = new List<ChartObject<string, int?>>
                    {
                        new ChartObject<string, int?>() {Key = dataPrefix + "--OutgoingFilesCount", Value = filesCount},
                        new ChartObject<string, int?>(){Key = dataPrefix + "--IncomingFilesCount", Value = transLogCount},
                        new ChartObject<string, int?>(){Key = dataPrefix + "--PartnersCount", Value = tradingPartnerCount}
                    }
                });
                var topPartnerPerOutgoingFile = TopPartnerPerOutgoingFiles();
                // A null result from a helper leaves that entry's Value null rather than dropping
                // the entry, so the list holds five entries in this fixed order.
                indexPageChartsCollection.Add(new()
                {
                    Key = nameof(IndexPageChartsTypes.TopPartnerPerOutgoingFiles),
                    Value = topPartnerPerOutgoingFile?.Select(s => new ChartObject<string, int?>() {Key = s.Item1, Value = s.Item2}).ToList()
                });
                var topPartnerPerIncomingFile = TopPartnerPerIncomingFiles();
                indexPageChartsCollection.Add(new()
                {
                    Key = nameof(IndexPageChartsTypes.TopPartnerPerIncomingFiles),
                    Value = topPartnerPerIncomingFile?.Select(s => new ChartObject<string, int?>() {Key = s.Item1, Value = s.Item2}).ToList()
                });
                var partnersType = PartnersType();
                indexPageChartsCollection.Add(new()
                {
                    Key = nameof(IndexPageChartsTypes.PartnerTypes),
                    Value = partnersType?.Select(s => new ChartObject<string, int?>() {Key = s.Item1, Value = s.Item2}).ToList()
                });
                var filesSendMethod = MostCommonSendMethod();
                indexPageChartsCollection.Add(new()
                {
                    Key = nameof(IndexPageChartsTypes.MostCommonFilesSendMethod),
                    Value = filesSendMethod?.Select(s => new ChartObject<string, int?>() {Key = s.Item1, Value = s.Item2}).ToList()
                });
                // Both JSON strings go to AddCrunchedDate before returning, so an exception while
                // storing makes the method return (null, null) even though the charts were
                // computed.
                var indexPageRecordset = JsonConvert.SerializeObject(indexPageChartsCollection);
                // The keys list repeats the same three counts under SendLog, TransLog and
                // TradingPartner, without the product prefix.
                var charts = new List<ChartObject<string, int?>>
                {
                    new () {Key = "SendLog", Value = filesCount}, new()
                    {
                        Key = "TransLog",
                        Value = transLogCount
                    },
                    new () {Key = "TradingPartner", Value = tradingPartnerCount}
                };
                var crunchFilesAndPartnerKeys = JsonConvert.SerializeObject(charts);
                _builderQuery.AddCrunchedDate(indexPageRecordset, crunchFilesAndPartnerKeys, chartId, product);
                return (indexPageRecordset, crunchFilesAndPartnerKeys);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Crunch Index Page Charts", typeof(HippaQuery).ToString());
                return (null, null);
            }
        }

        /// <summary>
        /// LoadAgeData
        /// </summary>
        public (List<string> Age, List<int> Count, List<decimal> Percentage) LoadAgeData()
        {
            try
            {
                // If GetClaimPatientsAge fails it returns null, the Select below then throws, and
                // this method also returns three nulls.
                var patientsAge = GetClaimPatientsAge();
                var ages = ConvertAgeToRange(patientsAge.Select(p => p.Item1).ToList());
                // The total is the number of people with a computed age, so each percentage is a
                // share of those people only.
                var (ageList, ageListPercentage) = ConvertAgeValuesToRange(patientsAge.Select(ag => (ag.Item1, ag.Item2)).ToList(), patientsAge.Sum(a => a.Item2));
                return (ages, ageList, ageListPercentage);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Load Age Data", typeof(HippaQuery).ToString());
                return (null, null, null);
            }
        }

        /// <summary>
        /// GetClaimPatientsAge
        /// </summary>
        /// <returns>Tuple.Create((Age), (Count));</returns>
        public List<Tuple<int, int>> GetClaimPatientsAge()
        {
            try
            {
                // ServiceDate is the claim's own ServiceDateFrom for Institutional and Dental
                // claims. For other claims it is taken from the first detail line that has a
                // ServiceDateFrom.
                var claimObject = _dbContext.EdiClaims.AsNoTracking().Select(c => new PatientAggregate()
                {
                    SubscriberId = c.SubscriberId,
                    PatientRelationship = c.PatientRelationship,
                    DOB = c.PatientRelationship != "18" ? c.PatientDob : ToDate(c.SubscriberDob),
                    ServiceDate = c.ClaimType == ClaimTypeEnum.Institutional.GetEnumDescription() || c.ClaimType == ClaimTypeEnum.Dental.GetEnumDescription() ? c.ServiceDateFrom : c.EdiClaimDetails.FirstOrDefault(cd => cd.ServiceDateFrom.HasValue).ServiceDateFrom
                }).ToList();
                // Grouping by subscriber, relationship and birth date makes each person count once
                // however many claims they have.
                var patients = claimObject.GroupByMany(c => c.SubscriberId, c => c.PatientRelationship, c => c.DOB);
                // For each person, the age is the year of the first known ServiceDate minus the
                // year of the first known DOB, and people missing either date are skipped. Only
                // years are compared, so a December birth and a January service in the next year
                // give 1. The result is each age paired with how many people have it.
                return patients.SelectMany(s => s.Subgroups.Select(r => r.Subgroups.Select(i => i.Items.ToDynamicList<PatientAggregate>()).Where(items => items.Any(p => p.ServiceDate.HasValue) && items.Any(p => p.DOB.HasValue)).Select(items => items.First(p => p.ServiceDate.HasValue).ServiceDate.Value.Year - items.First(p => p.DOB.HasValue).DOB.Value.Year).ToList()).ToList()).SelectMany(i => i).GroupBy(a => a).Select(a => Tuple.Create(a.Key, a.Count())).ToList();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Claim Patients Age", typeof(HippaQuery).ToString());
                return null;
            }
        }

        /// <summary>
        /// ConvertAgeToRange
        /// </summary>
        /// <param name="ages"> List of Age: Example: List(20, 49, 71, 38, ...) </param>
        /// <returns>List of Age: Example: List("0 - 20", "41 - 50", ...) </returns> 
        public List<string> ConvertAgeToRange(List<int> ages)
        {
            try
            {
                // A range label is produced only when at least one age falls in it, bounds
                // inclusive. A null upper bound is open-ended and prints as "N+". Labels keep
                // _agesRange order.
                return _agesRange.Where(a => ages.Any(ag => ag >= a.Item1 && (!a.Item2.HasValue || ag <= a.Item2))).Select(s => s.Item2.HasValue ? $"{s.Item1} - {s.Item2}" : $"{s.Item1}+").ToList();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Convert Age To Range", typeof(HippaQuery).ToString());
                return null;
            }
        }

        /// <summary>
        /// ConvertAgeValuesToRange
        /// </summary>
        /// <param name="agesPercentage">Tuple of (Age, Count) => Example: Tuple(20, 74), Tuple(41, 24), Tuple(71, 16), Tuple(38, 245)</param>
        /// <param name="totalCount">Total Count of ages</param>
        public (List<int> AgeValue, List<decimal> AgePercentage) ConvertAgeValuesToRange(List<(int, int)> agesPercentage, decimal totalCount)
        {
            try
            {
                var ageObjectPercentageList = new List<decimal>();
                var ageObjectCountList = new List<int>();
                _agesRange.ForEach(r =>
                {
                    // Sums the people counts of every age inside the range, bounds inclusive.
                    // Example: ages (25, 30) and (38, 10) in a 21 to 40 range, with totalCount 80,
                    // give 40 and 50.00.
                    var ageObject = agesPercentage.Where(a => a.Item1 >= r.Item1 && (!r.Item2.HasValue || (a.Item1 <= r.Item2))).Sum(c => c.Item2);
                    ageObjectCountList.Add(ageObject);
                    // With totalCount 0 this division throws on the first range, and the catch
                    // returns (null, null).
                    ageObjectPercentageList.Add(Math.Round((ageObject / totalCount) * 100, 2));
                });
                // Empty ranges are removed from both lists by the same index test. This keeps the
                // lists aligned with ConvertAgeToRange, which drops exactly the ranges that hold
                // no age.
                return (ageObjectCountList.Where(v => v != 0).ToList(), ageObjectPercentageList.Where((v, idx) => ageObjectCountList[idx] != 0).ToList());
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Convert Age Values To Range", typeof(HippaQuery).ToString());
                return (null, null);
            }
        }

    }
}
