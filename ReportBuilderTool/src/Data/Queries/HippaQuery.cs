/*
 * Builds dashboard data that spans products: payers ranked by unpaid claims across the Claim
 * Master and Claim Payment Master databases, the latest claim payment load, and whether a claim
 * reached the payment database. Also stores and reads payers, reads a transaction's log, request
 * headers and send log by id, and turns age, gender and state groupings into JSON chart data. Each
 * Crunch method serializes its chart, adds a second JSON list holding the EdiClaims count, saves
 * both through the report builder query under a fixed id, and returns them. Most readers log
 * failures and return null, false or a zero tuple instead of throwing.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Models.CPM;
using ReportBuilderTool.Data.Models.IxreNix;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using Serilog;
using System.Reflection;

namespace ReportBuilderTool.Data.Queries
{
    public partial class HippaQuery : IHipaaQuery
    {
        public List<(string, int, int)> Top20PayersWithUnPaidClaims()
        {
            try
            {
                // appsettings.json is read again from the current directory on every call. The
                // method therefore sees the file as it is at that moment and depends on the
                // process's working directory.
                var serverConfiguration = new ConfigurationBuilder()
                    .SetBasePath(Directory.GetCurrentDirectory()).AddJsonFile("appsettings.json", true, true);
                var iconfigurationRoot = serverConfiguration.Build();
                var serverSettings = iconfigurationRoot.GetSection("ServersSettings").Get<List<ApplicationSettings>>();
                // Without a "Claim Master" entry the null-forgiving access throws and the catch
                // returns null. The name lookups below fall back to "CM", "CPM" and "dbo" instead.
                var clmConnectionString = serverSettings.FirstOrDefault(s => s.ProductKey == "Claim Master")!
                    .DatabaseInformationRecord.ConnectionString();
                var claimDB = serverSettings.FirstOrDefault(s => s.ProductKey == "Claim Master")
                                     ?.DatabaseInformationRecord?.DatabaseName ?? "CM";
                var claimSchema = serverSettings.FirstOrDefault(s => s.ProductKey == "Claim Master")
                                      ?.DatabaseInformationRecord?.TablesSchema?.FirstOrDefault(s => s.TableName == "EDI_Claims")?.Schema ?? "dbo";

                var paymentDb = serverSettings.FirstOrDefault(s => s.ProductKey == "Claim Payment Master")
                                    ?.DatabaseInformationRecord?.DatabaseName ?? "CPM";
                var paymentSchema = serverSettings.FirstOrDefault(s => s.ProductKey == "Claim Payment Master")
                                        ?.DatabaseInformationRecord?.TablesSchema?.FirstOrDefault(s => s.TableName == "EDI_PaidClaims")?.Schema ?? "dbo";
                var unPaidClaim = new List<(string, int)>();
                var lstUnPaidClaim = new List<(string, int, int)>();
                // Both queries run on the Claim Master connection and reach the payment table by
                // its three-part name, so both databases must be on the same server.
                using var cnn = new SqlConnection(clmConnectionString);
                cnn.Open();

                // A claim is unpaid when no EDI_PaidClaims row has its number as ClaimID. The
                // inner grouping by ClaimNo and PayerName counts each unpaid claim once per payer,
                // however many records it has, and the outer query keeps the 20 payers with the
                // most such claims.
                using var sqlCell = new SqlCommand("select top(20) t.PayerName, count(t.ClaimNo) " +
                                           $"  from(select c.PayerName, c.ClaimNo from [{claimDB}].[{claimSchema}].EDI_Claims as c left join [{paymentDb}].[{paymentSchema}].EDI_PaidClaims as pc on c.ClaimNo = pc.ClaimID where pc.ID is null group by c.ClaimNo, c.PayerName) as t " +
                                           "  group by t.PayerName" +
                                           "  order by count(t.ClaimNo) desc", cnn);
                using (var dr = sqlCell.ExecuteReader())
                {
                    while (dr.Read())
                        unPaidClaim.Add((dr[0].ToString(), Convert.ToInt32(dr[1].ToString())));

                    dr.Close();

                    // With no unpaid claims the IN list below would be empty, which T-SQL rejects,
                    // so the method returns early.
                    if (unPaidClaim.Count == 0)
                        return lstUnPaidClaim;

                    // Builds one named parameter per payer; for example, two payers give
                    // "@p0,@p1", bound to the payer names in the loop below.
                    string payers = string.Join(',', unPaidClaim.Select((i, index) => "@p" + index).ToList());

                    // The claim total counts all records per payer, not distinct claim numbers.
                    using var sqlCellTotal =
                        new SqlCommand(
                            $"select PayerName, count(ClaimNo) FROM [{claimDB}].[{claimSchema}].EDI_Claims WHERE PayerName IN ({payers}) group by PayerName", cnn);
                    for (var i = 0; i < unPaidClaim.Count; i++)
                        sqlCellTotal.Parameters.AddWithValue("@p" + i, unPaidClaim[i].Item1);
                    using (var drTotal = sqlCellTotal.ExecuteReader())
                    {
                        while (drTotal.Read())
                        {
                            // Pairs each total with that payer's unpaid count from the first
                            // query. The result tuples are (payer, total, unpaid), sorted by
                            // unpaid count descending.
                            var unpaidPayer = unPaidClaim.FirstOrDefault(p => p.Item1 == drTotal[0].ToString());
                            lstUnPaidClaim.Add((unpaidPayer.Item1, Convert.ToInt32(drTotal[1].ToString()), unpaidPayer.Item2));
                        }

                        cnn.Dispose();
                        lstUnPaidClaim = lstUnPaidClaim.OrderByDescending(o => o.Item3).ToList();

                        return lstUnPaidClaim;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Top 20 Payers With UnPaid Claims", typeof(HippaQuery).ToString());
                return null;
            }
        }

        public (DateTime dt, TimeSpan ts, int userId) GetLatestClaimPaymentLoadDateTime()
        {
            try
            {
                // Picks the newest row by load date, then load time, and materializes only that
                // row.
                var lastestCP = _dbContext.EdiClaimPayments.AsNoTracking()
                    .OrderByDescending(cp => cp.LoadDate).ThenByDescending(cp => cp.LoadTime)
                    .FirstOrDefault();

                // The third tuple item holds this row count despite its name. An empty table or an
                // error gives (MinValue, Zero, 0).
                var countCp = _dbContext.EdiClaimPayments.Count();

                return (lastestCP?.LoadDate ?? DateTime.MinValue, lastestCP?.LoadTime ?? TimeSpan.Zero, countCp);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Latest Claim Payment", typeof(HippaQuery).ToString());
                return (DateTime.MinValue, TimeSpan.Zero, 0);
            }
        }

        public bool IsClaimExistInCPM(string claimNo)
        {
            try
            {
                // Resolves the Claim Payment Master context from the service provider. Any
                // failure, including an unreachable database, is logged and reported as false, the
                // same as "not found".
                var cpmDb = InstantiateQueryRepo.GetProductdbContext(_serviceProvider, Product.ClaimPaymentMaster);
                return cpmDb.EdiPaidClaims.Where(c => c.ClaimId == claimNo).Count() > 0;
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Execute IsClaimExistInCPM", typeof(HippaQuery).ToString());
                return false;
            }
        }

        public void AddOrEditPayer(StoredPayer payer, bool NewPayer)
        {
            if (!NewPayer)
            {
                var payerToBeUpdated = _dbContext.StoredPayers.FirstOrDefault(p => p.PayerId == payer.PayerId);
                // An edit copies every public property of the given payer onto the tracked row by
                // reflection, so change tracking sees the changes and SaveChanges writes them. If
                // no stored payer has that id, this line throws and nothing here catches it.
                foreach (var prop in payerToBeUpdated!.GetType().GetProperties())
                {
                    // The given payer's runtime type must expose each property name of the tracked
                    // type, otherwise the null-forgiving GetProperty result throws.
                    prop.SetValue(payerToBeUpdated, payer.GetType().GetProperty(prop.Name)!.GetValue(payer));
                }

                _dbContext.SaveChanges();
                return;
            }
            _dbContext.StoredPayers.Add(payer);
            _dbContext.SaveChanges();
        }

        public CustomPayer? GetPayer(string id)
        {
            try
            {
                // An unknown id leaves payer null, so the null-forgiving access below throws and
                // the catch returns null.
                var payer = _dbContext.StoredPayers.FirstOrDefault(p => p.PayerId == id);
                var customPayer = new CustomPayer()
                {
                    PayerId = payer!.PayerId,
                    PayerIdqual = payer.PayerIdqual,
                    Naiccode = payer.Naiccode,
                    PayerEntityId = "PR",
                    PayerName = payer.PayerName
                };
                return customPayer;
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Payer", typeof(HippaQuery).ToString());
                return null;
            }

        }

        public List<CustomPayer>? GetPayers(List<string> payers = null)
        {
            try
            {
                // A null list returns every payer. An empty list returns none, because it becomes
                // a Contains filter with nothing to match.
                if (payers is null)
                    return _dbContext.StoredPayers.AsNoTracking().Select(p => new CustomPayer
                    {
                        PayerId = p.PayerId,
                        PayerIdqual = p.PayerIdqual,
                        Naiccode = p.Naiccode,
                        PayerEntityId = "PR",
                        PayerName = p.PayerName
                    }).ToList();

                return _dbContext.StoredPayers.AsNoTracking().Where(p => payers.Contains(p.PayerId)).Select(p => new CustomPayer
                {
                    PayerId = p.PayerId,
                    PayerIdqual = p.PayerIdqual,
                    Naiccode = p.Naiccode,
                    PayerEntityId = "PR",
                    PayerName = p.PayerName
                }).ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Payers", typeof(HippaQuery).ToString());
                return null;
            }

        }

        public List<string>? GetAllPartnersAsStringLst()
        {
            try
            {
                // Each entry is the partner id and name separated by a tab.
                return _dbContext.TradingPartners.AsNoTracking().Select(s => $"{s.TradingPartnerId}\t{s.Name}").ToList();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Partners As String List", typeof(ReportBuilderQuery).ToString());
                return null;
            }
        }

        public async Task<List<RealTimeLogModel>> GetTransactionLog(string id)
        {
            // The parser call sits in the final Select, so EF Core filters by PayloadId in the
            // database and then runs the parser on each loaded row.
            return await _dbContext.RealTimeLogs.Where(l => l.PayloadId == id).Select(l => ConsoleBoxParser.GetRealtimelog(l)).ToListAsync();
        }

        public async Task<List<ClaimStatusCustomModel>> GetTransactionRequest(string id)
        {
            // SendState is cast to the RequestStatus enum as it is copied, and every other field
            // is copied as is.
            var output = await _dbContext.EdiClaimStatusHeaders.Where(c => c.TransactionId == id).Select(c => new ClaimStatusCustomModel()
            {
                ClaimNo = c.ClaimNo,
                FileDate = c.FileDate,
                FileId = c.FileId,
                FileName = c.FileName,
                FileTime = c.FileTime,
                Id = c.Id,
                PayerEntityId = c.PayerEntityId,
                PayerId = c.PayerId,
                PayerIdQual = c.PayerIdQual,
                PayerName = c.PayerName,
                ProcessDate = c.ProcessDate,
                ProcessTime = c.ProcessTime,
                ResponseFlag = c.ResponseFlag,
                ResponseId = c.ResponseId,
                SendState = (Data.Enums.RequestStatus?)c.SendState,
                TraceNumber = c.TraceNumber,
                TradingPartnerId = c.TradingPartnerId,
                TradingPartnerIdqual = c.TradingPartnerIdqual,
                TransactionId = c.TransactionId,
                Version = c.Version
            }
            ).ToListAsync();

            return output;
        }

        public Task<SendLog?> GetTransactionSendLog(string id)
        {

            // Returns the pending query without awaiting it. Its result is null when no send log
            // has that PayloadId, and the partner details load with the row.
            var transactionLog = _dbContext.SendLogs.Include(p => p.TradingPartnerDetails)
                .FirstOrDefaultAsync(s => s.PayloadId == id);

            return transactionLog!;
        }

        public (string, string) CrunchAgeChartData()
        {
            try
            {
                // LoadAgeData returns the chart's labels, integer keys and decimal values, which
                // are nested here as Key = labels and Value = {Key = values, Value = result}.
                var (keys, values, result) = LoadAgeData();
                var chartObject = new ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>()
                {
                    Key = keys,
                    Value = new ChartObject<List<int>, List<decimal>>()
                    {
                        Key = values,
                        Value = result
                    }
                };
                var _data = JsonConvert.SerializeObject(chartObject);

                // The second JSON is a one-element list whose key is "EdiClaim" and whose value is
                // the current EdiClaims count.
                var _lstObj = new List<ChartObject<string, int>>() { new() { Key = "EdiClaim", Value = _dbContext.EdiClaims.Count() } };

                var _dds = JsonConvert.SerializeObject(_lstObj);

                // Saving happens before returning. If _builderQuery is null or the save fails, the
                // caller gets (null, null) even though the chart was built.
                _builderQuery.AddCrunchedDate(_data, _dds, "c73bb563-60d2-4bff-b19b-66ca66104556", Product.ClaimMaster);
                return (_data, _dds);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Age Data", typeof(HippaQuery).ToString());
                return (null, null);
            }
        }

        public (string, string) CrunchGenderChartData()
        {
            try
            {
                // Uses the same packaging and saving as the age chart, with GroupingGender's
                // groups and its own fixed id.
                var (keys, values, result) = GroupingGender();
                var chartObject = new ChartObject<List<string>, ChartObject<List<int>, List<decimal>>>()
                {
                    Key = keys,
                    Value = new ChartObject<List<int>, List<decimal>>()
                    {
                        Key = values,
                        Value = result
                    }
                };
                var _data = JsonConvert.SerializeObject(chartObject);

                var _lstObj = new List<ChartObject<string, int>>() { new() { Key = "EdiClaim", Value = _dbContext.EdiClaims.Count() } };

                var _dds = JsonConvert.SerializeObject(_lstObj);

                _builderQuery.AddCrunchedDate(_data, _dds, "d2b2300a-1633-4388-b732-25486236ca37", Product.ClaimMaster);
                return (_data, _dds);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve Gender Data", typeof(HippaQuery).ToString());
                return (null, null);
            }
        }

        public (string, string) CrunchStateChartData()
        {
            try
            {
                var patientsZipCode = GetPatientsZipCode();

                var dayAfterResult = GroupByStatesFromZipCodes(patientsZipCode);

                // The state chart is a flat list of name/value pairs rather than the nested
                // ChartObject used by the other two charts.
                var chartObject = dayAfterResult.Select(s => new ChartValModel
                {
                    name = s.Item1,
                    value = s.Item2
                });

                var _data = JsonConvert.SerializeObject(chartObject);

                var _lstObj = new List<ChartObject<string, int>>() { new() { Key = "EdiClaim", Value = _dbContext.EdiClaims.Count() } };

                var _dds = JsonConvert.SerializeObject(_lstObj);

                _builderQuery.AddCrunchedDate(_data, _dds, "f3c9aab6-8831-42c9-a57f-a5931a35ccb1", Product.ClaimMaster);
                return (_data, _dds);
            }
            catch (Exception e)
            {
                Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Retrieve State Data", typeof(HippaQuery).ToString());
                return (null, null);
            }
        }
    }
}
