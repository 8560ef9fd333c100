/*
 * Serves the Claim Status table pages from the EdiClaimStatusHeaders rows. ClaimStatusRows
 * projects each row into a ClaimStatusCustomModel without change tracking and then filters it. It
 * filters either through TablePaging.Search on one column or, in status mode, by whether
 * ResponseFlag is set. GetClaimStatusFullGraph can add a ResponseFlag sort and hands the query to
 * TablePaging.Page, while GetClaimStatusFullGraphCount counts the same filtered query. Page and
 * count agree only when both get the same search arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;

namespace ReportBuilderTool.Data.Queries
{
    // Claim status requests (276) and their responses (277) of the Claim Status database as the pages list them.
    public partial class HippaQuery
    {
        // A request without a response flag is a 276, one with it a 277; take 0 reads every row.
        public List<ClaimStatusCustomModel> GetClaimStatusFullGraph(int skip, int take, string sortCol, bool desc, string searchCol, string search,
            Type searchColType = null, string extraSortCol = null, bool searchByStatus = false, bool sortByStatus = false)
        {
            var rows = ClaimStatusRows(searchCol, search, searchColType, searchByStatus);
            // When sorting by status, the ResponseFlag order is applied here and sortCol is
            // withheld from Page below by passing null in its place.
            if (sortByStatus)
                rows = desc ? rows.OrderByDescending(c => c.ResponseFlag) : rows.OrderBy(c => c.ResponseFlag);
            // A take of 0 or less becomes int.MaxValue, so every row after skip is read. The
            // second item of Page's tuple is discarded.
            var (page, _) = TablePaging.Page(rows, skip, take > 0 ? take : int.MaxValue, sortByStatus ? null : sortCol, desc, null, null, null, extraSortCol);
            return page.ToList();
        }

        public int? GetClaimStatusFullGraphCount(string searchCol, string search, Type searchColType, bool searchByStatus) =>
            ClaimStatusRows(searchCol, search, searchColType, searchByStatus).Count();

        private IQueryable<ClaimStatusCustomModel> ClaimStatusRows(string searchCol, string search, Type searchColType, bool searchByStatus)
        {
            var rows = _dbContext.EdiClaimStatusHeaders.AsNoTracking().Select(c => new ClaimStatusCustomModel
            {
                Id = c.Id, ClaimNo = c.ClaimNo, FileDate = c.FileDate, FileId = c.FileId, FileName = c.FileName, FileTime = c.FileTime,
                PayerEntityId = c.PayerEntityId, PayerId = c.PayerId, PayerIdQual = c.PayerIdQual, PayerName = c.PayerName,
                ProcessDate = c.ProcessDate, ProcessTime = c.ProcessTime, ResponseFlag = c.ResponseFlag, ResponseId = c.ResponseId,
                SendState = (RequestStatus?)c.SendState, TraceNumber = c.TraceNumber, TradingPartnerId = c.TradingPartnerId,
                TradingPartnerIdqual = c.TradingPartnerIdqual, TransactionId = c.TransactionId, Version = c.Version
            });
            if (!searchByStatus)
                return TablePaging.Search(rows, searchCol, search, searchColType);
            // In status mode the search text picks the set and searchCol is ignored. Text
            // containing "276" keeps rows whose ResponseFlag is null or empty. Otherwise, text
            // containing "277" keeps rows that have a flag. Any other text, including null, keeps
            // every row, and text holding both numbers gives the 276 set.
            return search?.Contains("276") == true ? rows.Where(c => c.ResponseFlag == null || c.ResponseFlag == "")
                 : search?.Contains("277") == true ? rows.Where(c => c.ResponseFlag != null && c.ResponseFlag != "") : rows;
        }
    }
}
