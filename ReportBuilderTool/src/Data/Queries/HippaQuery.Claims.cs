using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Data.Queries
{
    // Claim Master claims as the claim pages read them.
    public partial class HippaQuery
    {
        // Every record (load) of a claim number with its lines.
        public async Task<List<EdiClaim>> GetClaimRecordsFullGraph(string claimNo) =>
            await _dbContext.EdiClaims.AsNoTracking().Include(c => c.EdiClaimDetails)
                            .Where(c => c.ClaimNo == claimNo).OrderBy(c => c.Id).ToListAsync();

        // Claim numbers with a line of the procedure code (and of the charged amount when one is given).
        public async Task<List<string>> GetClaimsPerProcAndChargedAmount(string procedureCode, decimal chargedAmount, CancellationToken cancelToken = default) =>
            await _dbContext.EdiClaimDetails.AsNoTracking()
                            .Where(d => d.ProcedureCode == procedureCode && (chargedAmount == 0 || d.Amount == chargedAmount))
                            .Select(d => d.EdiClaim.ClaimNo).Distinct().ToListAsync(cancelToken);

        public async Task<List<string>> GetClaimsPerRevAndChargedAmount(string revenueCode, decimal chargedAmount, CancellationToken cancelToken = default) =>
            await _dbContext.EdiClaimDetails.AsNoTracking()
                            .Where(d => d.RevenueCode == revenueCode && (chargedAmount == 0 || d.Amount == chargedAmount))
                            .Select(d => d.EdiClaim.ClaimNo).Distinct().ToListAsync(cancelToken);

        // Claims of Claim Master that no payment of Claim Payment Master names.
        public int? UnPaidClaimsCount()
        {
            try
            {
                var paid = InstantiateQueryRepo.GetProductdbContext(_serviceProvider, Product.ClaimPaymentMaster)
                                               .EdiPaidClaims.Select(p => p.ClaimId).Distinct().ToList();
                return _dbContext.EdiClaims.Select(c => c.ClaimNo).Distinct().Count(c => !paid.Contains(c));
            }
            catch (Exception e)
            {
                Serilog.Log.Logger.Error(e, "Error Generated From Service: {exFrom}. Could Not Count UnPaid Claims", typeof(HippaQuery).ToString());
                return null;
            }
        }
    }
}

namespace ReportBuilderTool.Data.Queries
{
    // Indexes on the product tables that the dashboard's queries look claims up by.
    public partial class HippaQuery
    {
        public async Task CreateCMIndex()
        {
            await _dbContext.Database.ExecuteSqlRawAsync("CREATE INDEX IX_EDI_Claims_ClaimNo ON EDI_Claims (ClaimNo)");
            await _dbContext.Database.ExecuteSqlRawAsync("CREATE INDEX IX_EDI_ClaimDetail_ClaimID ON EDI_ClaimDetail (ClaimID)");
        }

        public async Task CreateCPMIndex()
        {
            await _dbContext.Database.ExecuteSqlRawAsync("CREATE INDEX IX_EDI_PaidClaims_ClaimID ON EDI_PaidClaims (ClaimID)");
            await _dbContext.Database.ExecuteSqlRawAsync("CREATE INDEX IX_EDI_PaidClaims_PaymentID ON EDI_PaidClaims (PaymentID)");
        }
    }
}
