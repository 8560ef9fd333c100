/*
 * Declares the reads and writes a caller uses against one product database: payer and
 * trading-partner lookups and edits, transaction and send logs, claim lookups, chart and counter
 * data for the index page, and index creation. Table-style reads come in pairs. One method returns
 * a page of rows, and a matching Count method takes the same search arguments, so a grid can show
 * one page and the total of the filtered set. Most reads are synchronous, while claim graphs,
 * transaction details and the two index builders return tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data.Queries
{
    // Queries over one product database (implemented by HippaQuery).
    public interface IHipaaQuery
    {
        /// <summary>
        /// The tuple elements carry no names, so callers read them by position.
        /// </summary>
        List<(string, int, int)> Top20PayersWithUnPaidClaims();
        (DateTime dt, TimeSpan ts, int userId) GetLatestClaimPaymentLoadDateTime();
        bool IsClaimExistInCPM(string claimNo);
        void AddOrEditPayer(StoredPayer payer, bool NewPayer);
        CustomPayer? GetPayer(string id);
        /// <summary>
        /// With the list omitted the argument is null, and the result type is itself nullable.
        /// </summary>
        List<CustomPayer>? GetPayers(List<string> payers = null);
        List<string>? GetAllPartnersAsStringLst();
        Task<List<RealTimeLogModel>> GetTransactionLog(string id);
        Task<List<ClaimStatusCustomModel>> GetTransactionRequest(string id);
        Task<SendLog?> GetTransactionSendLog(string id);
        (string, string) CrunchAgeChartData();
        (string, string) CrunchGenderChartData();
        (string, string) CrunchStateChartData();
        (string, string) GetIndexCounters(Services.Enums.Product product);
        (string Data, string Keys) CrunchIndexPageCharts(Product product);
        (List<string> Age, List<int> Count, List<decimal> Percentage) LoadAgeData();
        List<Tuple<int, int>> GetClaimPatientsAge();
        List<string> ConvertAgeToRange(List<int> ages);
        (List<int> AgeValue, List<decimal> AgePercentage) ConvertAgeValuesToRange(List<(int, int)> agesPercentage, decimal totalCount);
        (List<string>, List<int>, List<decimal>) GroupingGender();
        List<string> GetPatientsZipCode();
        /// <summary>
        /// Takes a list of the same type GetPatientsZipCode returns, so the two calls can be
        /// chained.
        /// </summary>
        List<(string, int)> GroupByStatesFromZipCodes(List<string> zipCode);
        (int?, int?, int?) ProductFilesAndPartners();
        List<Tuple<string, int>> TopPartnerPerOutgoingFiles();
        List<Tuple<string, int>> TopPartnerPerIncomingFiles();
        List<Tuple<string, int>> PartnersType();
        List<Tuple<string, int>> MostCommonSendMethod();
        Task<List<PatientData>> GetPatientClaimHistory(string id);
        int? GetSendLogsCount();
        int? GetTransLogsCount();
        int? GetTradingPartnersCount();
        /// <summary>
        /// One of three GetSendLogs overloads: no arguments, skip and take with an optional sort
        /// column, and the full sort-and-search form. GetTransLogs has the same three forms, but
        /// its paging form has no sort column.
        /// </summary>
        List<SendLog> GetSendLogs(int skip, int take, string sortCol = null);
        List<TransLog> GetTransLogs(int skip, int take);
        int GetTransLogErrorsCount(string id);
        /// <summary>
        /// Both paging arguments default to 0.
        /// </summary>
        Task<List<TradingPartner>> GetTradingPartners(int skip = 0, int take = 0);
        TradingPartner GetPartner(string id);
        List<TradingPartner> GetPartners(List<string> ids);
        (DateTime date, TimeSpan time, int id) GetLatestClaimRecords();
        int? TotalClaimsCount();
        List<SendLog> GetSendLogs();
        /// <summary>
        /// searchColType passes the type of the searched column along with its name and value. The
        /// matching GetSendLogsCount overload takes the same search arguments and Product, leaving
        /// out only paging and sorting.
        /// </summary>
        List<SendLog> GetSendLogs(int skip, int rowCount, string orderByName, bool descending, string searchKey, string searchValue, Type searchColType, string extraSortName, Product product);
        int? GetSendLogsCount(string searchKey, string searchValue, Type searchColType, Product product);
        List<TransLog> GetTransLogs();
        List<TransLog> GetTransLogs(int skip, int rowCount, string orderByName, bool descending, string searchKey, string searchValue, Type searchColType, string extraSortName, Product product);
        int? GetTransLogsCount(string searchKey, string searchValue, Type searchColType, Product product);
        TransLog GetTransLog(string id);
        /// <summary>
        /// Paired with the GetTradingPartnersCount overload below, which takes the same three
        /// search arguments.
        /// </summary>
        Task<List<TradingPartner>> GetTradingPartners(int skip, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType);
        int? GetTradingPartnersCount(string searchCol, string search, Type searchColType);
        void AddOrEditPartner(TradingPartner partner, bool newPartner);
        Task<List<EdiClaim>> GetClaimRecordsFullGraph(string claimNo);
        /// <summary>
        /// Both claim lookups by code and charged amount accept an optional cancellation token,
        /// which defaults to none.
        /// </summary>
        Task<List<string>> GetClaimsPerProcAndChargedAmount(string procedureCode, decimal chargedAmount, CancellationToken cancelToken = default);
        Task<List<string>> GetClaimsPerRevAndChargedAmount(string revenueCode, decimal chargedAmount, CancellationToken cancelToken = default);
        int? UnPaidClaimsCount();
        Task CreateCMIndex();
        Task CreateCPMIndex();
        /// <summary>
        /// Only the first six arguments are required; the column type, extra sort column and both
        /// status flags are optional. The count method below mirrors the search side, including
        /// searchByStatus.
        /// </summary>
        List<ClaimStatusCustomModel> GetClaimStatusFullGraph(int skip, int take, string sortCol, bool desc, string searchCol, string search, Type searchColType = null, string extraSortCol = null, bool searchByStatus = false, bool sortByStatus = false);
        int? GetClaimStatusFullGraphCount(string searchCol, string search, Type searchColType, bool searchByStatus);
        Task<List<ClaimDetailStatistics>> GetClaimDetailStatistics(string claimNo);
    }
}
