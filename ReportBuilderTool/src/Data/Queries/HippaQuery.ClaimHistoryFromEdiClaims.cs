/*
 * Builds a patient list for one subscriber from Claim Master claims. Each claim with the given
 * subscriber id is projected into a flat row, with fields taken from the subscriber or the
 * patient. The rows are then grouped by relationship type and birth date, and each group becomes
 * one PatientData entry whose personal data come from a representative claim. Institutional and
 * dental claims take their service dates from the claim header, and other types take them from
 * claim lines. On any exception the method logs and returns null, so callers must handle null as
 * well as an empty list.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Interfaces;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.Mapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;

namespace ReportBuilderTool.Data.Queries
{
    public partial class HippaQuery : IHipaaQuery
    {
        public async Task<List<ViewModels.PatientData>> GetPatientClaimHistory(string Id)
        {
            try
            {
                // Claim lines are loaded with the claims because the projection reads their dates,
                // procedure codes and revenue codes.
                IQueryable<Models.EdiClaim> ediClaims = _dbContext.EdiClaims.AsNoTracking().Include(ecd => ecd.EdiClaimDetails);

                // Code "18" takes the subscriber's name, birth date, sex and address, and any
                // other code, null included, takes the patient's. LengthOfStay is end minus start
                // in days with a same day counted as 1, e.g. from the 3rd to the 7th gives 4. A
                // missing end date, or no lines for other types, gives 1. AgeAtServiceDate is only
                // service year minus birth year, and a missing service date gives 0. A missing
                // ServiceDateFrom becomes DateTime.MinValue. Revenue joins non-empty line revenue
                // codes for institutional claims only.
                List<ClaimsViewModel> claims = await ediClaims.Where(c => c.SubscriberId == Id).Select(c => new ClaimsViewModel
                {
                    Relationship = c.PatientRelationship != "18" ? "Dependent" : "Subscriber",
                    RelationshipType = !string.IsNullOrEmpty(c.PatientRelationship) ? _relationShipMapper.GetRelationShip(c.PatientRelationship) : "",
                    FirstName = c.PatientRelationship == "18" ? c.SubscriberFirst : c.PatientFirst,
                    LastName = c.PatientRelationship == "18" ? c.SubscriberLast : c.PatientLast,
                    DOB = c.PatientRelationship == "18" ? (DateTime?)(object)c.SubscriberDob : c.PatientDob,
                    Age = c.PatientRelationship == "18" ? (!string.IsNullOrEmpty(c.SubscriberDob) ? DateTime.Now.Year - ((DateTime)(object)c.SubscriberDob).Year : 0) : (c.PatientDob.HasValue ? DateTime.Now.Year - c.PatientDob.Value.Year : 0),
                    Gender = EnumReader.GetValueFromDescription<GenderEnum>(c.PatientRelationship != "18" ? c.PatientSex ?? EnumReader.GetEnumDescription(GenderEnum.Unknown) : c.SubscriberSex ?? EnumReader.GetEnumDescription(GenderEnum.Unknown)),
                    Address = c.PatientRelationship != "18" ? c.PatientAddress : c.SubscriberAddress,
                    State = c.PatientRelationship != "18" ? c.PatientState : c.SubscriberState,
                    City = c.PatientRelationship != "18" ? c.PatientCity : c.SubscriberCity,
                    ZipCode = c.PatientRelationship != "18" ? c.PatientZip : c.SubscriberZip,
                    LengthOfStay = c.ClaimType == EnumReader.GetEnumDescription(ClaimTypeEnum.Institutional) || c.ClaimType == EnumReader.GetEnumDescription(ClaimTypeEnum.Dental)
                        ? (c.ServiceDateTo.HasValue ? (c.ServiceDateFrom.HasValue ? ((c.ServiceDateTo.Value - c.ServiceDateFrom.Value).Days == 0 ? 1 : (c.ServiceDateTo.Value - c.ServiceDateFrom.Value).Days) : 0) : 1)
                        : (c.EdiClaimDetails.FirstOrDefault() != null && c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateTo.HasValue).ServiceDateTo.HasValue
                            ? (c.EdiClaimDetails.FirstOrDefault() != null && c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.HasValue
                                ? ((c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateTo.HasValue).ServiceDateTo.Value - c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.Value).Days == 0 ? 1
                                    : (c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateTo.HasValue).ServiceDateTo.Value - c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.Value).Days)
                                : 0)
                            : 1),
                    ServiceDateFrom = c.ClaimType == EnumReader.GetEnumDescription(ClaimTypeEnum.Institutional) || c.ClaimType == EnumReader.GetEnumDescription(ClaimTypeEnum.Dental)
                        ? (c.ServiceDateFrom.HasValue ? c.ServiceDateFrom.Value : DateTime.MinValue)
                        : (c.EdiClaimDetails.FirstOrDefault() != null && c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.HasValue ? c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.Value : DateTime.MinValue),
                    AgeAtServiceDate = c.ClaimType == EnumReader.GetEnumDescription(ClaimTypeEnum.Institutional) || c.ClaimType == EnumReader.GetEnumDescription(ClaimTypeEnum.Dental)
                        ? (c.ServiceDateFrom.HasValue ? c.ServiceDateFrom.Value.Year - (c.PatientRelationship != "18" ? (c.PatientDob.HasValue ? c.PatientDob.Value.Year : c.ServiceDateFrom.Value.Year)
                            : (((DateTime?)(object)c.SubscriberDob).HasValue ? ((DateTime?)(object)c.SubscriberDob).Value.Year : c.ServiceDateFrom.Value.Year)) : 0)
                        : (c.EdiClaimDetails.FirstOrDefault() != null && c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.HasValue
                            ? c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.Value.Year - (c.PatientRelationship != "18" ? (c.PatientDob.HasValue ? c.PatientDob.Value.Year : c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.Value.Year)
                                : (((DateTime?)(object)c.SubscriberDob).HasValue ? ((DateTime?)(object)c.SubscriberDob).Value.Year : c.EdiClaimDetails.FirstOrDefault(s => s.ServiceDateFrom.HasValue).ServiceDateFrom.Value.Year))
                            : 0),
                    ProceduresList = new List<string> { c.PrincipalProcedure, c.Proc2, c.Proc3, c.Proc4, c.Proc5, c.Proc6, c.Proc7, c.Proc8, c.Proc9, c.Proc10 }.Concat(c.EdiClaimDetails.Select(cd => cd.ProcedureCode)).ToList(),
                    DiagnosesList = new List<string> { c.PrincipalDiagnosis, c.Diag2, c.Diag3, c.Diag4, c.Diag5, c.Diag6, c.Diag7, c.Diag8, c.Diag9, c.Diag10 },
                    Revenue = c.ClaimType == EnumReader.GetEnumDescription(ClaimTypeEnum.Institutional) ? string.Join(",", c.EdiClaimDetails.Select(cd => cd.RevenueCode).Where(p => !string.IsNullOrEmpty(p))) : null,
                }).ToListAsync();

                // Groups first by relationship type, then by birth date. Claims of one person
                // whose birth date is null on some claims and set on others become separate
                // entries. Two selectors always give each top group non-null Subgroups.
                var claimsRequired = claims.GroupByMany(g => g.RelationshipType, g1 => g1.DOB).ToList();
                List<ViewModels.PatientData> claimsData = new();
                foreach (var claim in claimsRequired)
                {
                    foreach (var subClaim in claim.Subgroups)
                    {
                        // Items is a non-generic IEnumerable, so it is turned into a typed list
                        // before use.
                        List<ClaimsViewModel> sClaims = subClaim.Items.ToDynamicList<ClaimsViewModel>();
                        // Prefers a claim that has both a birth date and a first name. A group
                        // from GroupBy is never empty, so First() always finds a claim.
                        ClaimsViewModel singleClaim = sClaims.FirstOrDefault(s => s.DOB.HasValue && !string.IsNullOrEmpty(s.FirstName)) ?? sClaims.First();
                        sClaims.ForEach(p =>
                        {
                            // The lists hold null or empty slots for unused codes, and those are
                            // dropped, e.g. {"99213", null, ""} becomes "99213".
                            p.ProcedureCodes = String.Join(",", p.ProceduresList.Where(pc => !string.IsNullOrEmpty(pc)));
                            p.DiagnoseCodes = String.Join(",", p.DiagnosesList.Where(dc => !string.IsNullOrEmpty(dc)));
                        });

                        // Relationship gets the group key, the relationship type text, and
                        // PatientType gets "Subscriber" or "Dependent" from the representative. Id
                        // joins the birth date's default string form with the first name, so a
                        // null birth date leaves just the name. Age is exact: one is subtracted
                        // while this year's birthday is still ahead, e.g. 30 calendar years apart
                        // with the birthday not yet reached gives 29.
                        claimsData.Add(new()
                        {
                            PatientType = singleClaim.Relationship,
                            Relationship = claim.Key!,
                            Id = $"{singleClaim.DOB}{singleClaim.FirstName}",
                            PersonalData = new()
                            {
                                FirstName = singleClaim.FirstName,
                                LastName = singleClaim.LastName,
                                Age = singleClaim.DOB == null ? 0 : DateTime.Now.Year - singleClaim.DOB.Value.Year - (DateTime.Now.Date < singleClaim.DOB.Value.Date.AddYears(DateTime.Now.Year - singleClaim.DOB.Value.Year) ? 1 : 0),
                                Gender = singleClaim.Gender,  
                                Address = singleClaim.Address, 
                                State = singleClaim.State, 
                                City = singleClaim.City, 
                                ZipCode = singleClaim.ZipCode, 
                            },
                        });

                    }
                }

                // Holds one entry per relationship-type and birth-date pair, and is empty when no
                // claim matched.
                return claimsData;
            }
            catch (Exception ex)
            {
                // The type name goes into the exFrom property of the log event, and null is
                // returned in place of the list.
                Serilog.Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Patient Claim History", typeof(HippaQuery).ToString());
                return null;
            }
        }
    }
}
