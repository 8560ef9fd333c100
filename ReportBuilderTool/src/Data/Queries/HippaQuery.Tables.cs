/*
 * Serves the paged, sorted and searchable tables of send logs, incoming files and trading partners
 * by handing queries to TablePaging, whose Page result carries the rows in Item1. Each count
 * method runs TablePaging.Search with the same search arguments as its page method, so the total
 * matches the filtered set the pages come from. Pages of logs also load each row's trading partner
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data.Queries
{
    // The product database's EDI traffic tables as the pages list them.
    public partial class HippaQuery
    {
        public List<SendLog> GetSendLogs() => SendLogDbContext.AsNoTracking().ToList();

        public List<SendLog> GetSendLogs(int skip, int rowCount, string orderByName, bool descending, string searchKey, string searchValue, Type searchColType, string extraSortName, Product product) =>
            TablePaging.Page(SendLogDbContext.AsNoTracking().Include(t => t.TradingPartnerDetails), skip, rowCount, orderByName, descending, searchKey, searchValue, searchColType, extraSortName).Item1.ToList();

        public int? GetSendLogsCount(string searchKey, string searchValue, Type searchColType, Product product) =>
            TablePaging.Search(SendLogDbContext.AsNoTracking(), searchKey, searchValue, searchColType).Count();

        public List<TransLog> GetTransLogs() => TransLogDbContext.AsNoTracking().ToList();

        public List<TransLog> GetTransLogs(int skip, int rowCount, string orderByName, bool descending, string searchKey, string searchValue, Type searchColType, string extraSortName, Product product) =>
            TablePaging.Page(TransLogDbContext.AsNoTracking().Include(t => t.TradingPartnerDetails), skip, rowCount, orderByName, descending, searchKey, searchValue, searchColType, extraSortName).Item1.ToList();

        public int? GetTransLogsCount(string searchKey, string searchValue, Type searchColType, Product product) =>
            TablePaging.Search(TransLogDbContext.AsNoTracking(), searchKey, searchValue, searchColType).Count();

        /// <summary>
        /// Loads the file together with its error rows, and returns null when no file has that id.
        /// </summary>
        public TransLog GetTransLog(string id) =>
            TransLogDbContext.AsNoTracking().Include(t => t.TransLogErrors).FirstOrDefault(t => t.Id == id);

        /// <summary>
        /// Task.Run moves the synchronous paging query onto a thread-pool thread. The context still
        /// serves only one query at a time.
        /// </summary>
        public async Task<List<TradingPartner>> GetTradingPartners(int skip, int count, string sortCol, bool desc, string searchCol, string search, Type searchColType) =>
            await Task.Run(() => TablePaging.Page(_dbContext.TradingPartners.AsNoTracking(), skip, count, sortCol, desc, searchCol, search, searchColType).Item1.ToList());

        public int? GetTradingPartnersCount(string searchCol, string search, Type searchColType) =>
            TablePaging.Search(_dbContext.TradingPartners.AsNoTracking(), searchCol, search, searchColType).Count();

        /// <summary>
        /// Add inserts a new partner. Update attaches the given object and marks all of its
        /// properties modified, so every column is written, including any left unset on the object.
        /// </summary>
        public void AddOrEditPartner(TradingPartner partner, bool newPartner)
        {
            if (newPartner)
                _dbContext.TradingPartners.Add(partner);
            else
                _dbContext.TradingPartners.Update(partner);
            _dbContext.SaveChanges();
        }
    }
}
