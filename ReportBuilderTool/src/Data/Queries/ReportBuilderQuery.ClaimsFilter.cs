/*
 * Turns the claims report filters into one LinqKit predicate over ClaimsView and runs it. The
 * claim-type condition is always applied. Every other filter applies only when its list is
 * non-empty. Filters are joined with AND while the values inside one filter are joined with OR, so
 * a claim must match at least one value of every filter given. Ages and dates each combine ranges
 * and exact values into one OR group. Errors while building or querying are logged and reported to
 * the caller as null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using Serilog;

namespace ReportBuilderTool.Data.Queries
{
    public partial class ReportBuilderQuery : IReportBuilderQuery
    {
        public async Task<List<ClaimsView>> GetClaimsAsync(
            ClaimsReportFiltersViewModel filters)
        {
            // Times only the database query, and the elapsed time goes to the console, not the
            // log.
            var stopwatch = new Stopwatch();

            try
            {
                var predicate = PredicateBuilder.New<ClaimsView>();

                // Filter by Claim Type 
                predicate = predicate.And(c =>
                    c.ClaimType ==
                    EnumReader.GetEnumDescription(filters.ClaimType));

                // Filter by Procedure Codes
                if (filters.ProcedureCodes != null &&
                    filters.ProcedureCodes.Any())
                {
                    var procInnerQuery = PredicateBuilder.New<ClaimsView>();
                    // Codes match by substring, so a code that forms part of a longer stored value
                    // also matches.
                    filters.ProcedureCodes.ForEach(pc =>
                        procInnerQuery =
                            procInnerQuery.Or(c => c.PrincipalProcedure.Contains(pc)));

                    // When PrincipleProcOnly is false, the same codes are also tried against
                    // OtherProcedure in the same OR group, so a hit in either column is enough.
                    if (!filters.PrincipleProcOnly)
                    {
                        filters.ProcedureCodes.ForEach(pc =>
                            procInnerQuery =
                                procInnerQuery.Or(
                                    c => c.OtherProcedure.Contains(pc)));
                    }
                    predicate = predicate.And(procInnerQuery);
                }

                if (filters.DiagnoseCodes != null &&
                    filters.DiagnoseCodes.Any())
                {
                    var diagInnerQuery = PredicateBuilder.New<ClaimsView>();

                    filters.DiagnoseCodes.ForEach(dc =>
                        diagInnerQuery =
                            diagInnerQuery.Or(c =>
                                c.PrincipalDiagnosis.Contains(dc)));

                    // Same rule as for procedures: PrincipleDiagcOnly limits matching to
                    // PrincipalDiagnosis.
                    if (!filters.PrincipleDiagcOnly)
                    {
                        filters.DiagnoseCodes.ForEach(dc =>
                            diagInnerQuery =
                                diagInnerQuery.Or(c =>
                                    c.OtherDiagnosis.Contains(dc)));
                    }
                    predicate = predicate.And(diagInnerQuery);
                }

                // Revenue codes are ignored for any claim type other than Institutional, even when
                // they are given.
                if (filters.ClaimType == ClaimTypeEnum.Institutional &&
                    filters.RevenueCodes != null && filters.RevenueCodes.Any())
                {
                    var revInnerQuery = PredicateBuilder.New<ClaimsView>();
                    filters.RevenueCodes.ForEach(rc =>
                        revInnerQuery =
                            revInnerQuery.Or(c => c.RevenueCodes.Contains(rc)));
                    predicate = predicate.And(revInnerQuery);
                }

                // Filter by Ages
                if ((filters.AgesRange != null &&
                     filters.AgesRange.Any()) || (filters.Ages != null &&
                                                  filters.Ages.Any()))
                {
                    // innerQuery is rebuilt for each range, while innerQueryOr collects all ranges
                    // and the exact ages as alternatives.
                    var innerQuery = PredicateBuilder.New<ClaimsView>();
                    var innerQueryOr = PredicateBuilder.New<ClaimsView>();

                    if (filters.AgesRange != null && filters.AgesRange.Any())

                    {
                        foreach (var range in filters.AgesRange)
                        {
                            innerQuery = PredicateBuilder.New<ClaimsView>();

                            // A bound of 0 leaves that side open. For example, (0, 17) keeps ages
                            // up to 17, (65, 0) keeps 65 and over, and (18, 64) keeps 18 to 64
                            // inclusive.
                            if (range.lower != 0)
                            {
                                innerQuery =
                                    innerQuery.And(c =>
                                        c.AgeAtServiceDate >= range.lower);
                            }

                            if (range.upper != 0)
                            {
                                innerQuery =
                                    innerQuery.And(c =>
                                        c.AgeAtServiceDate <= range.upper);
                            }

                            innerQueryOr = innerQueryOr.Or(innerQuery);
                        }
                    }

                    if (filters.Ages != null && filters.Ages.Any())

                    {
                        // Exact ages are one more alternative beside the ranges, so matching
                        // either is enough.
                        innerQueryOr = innerQueryOr.Or(
                            c => filters.Ages.Contains(
                                (int)c.AgeAtServiceDate.Value)
                        );
                    }

                    predicate = predicate.And(innerQueryOr);
                }

                // Filter by Gender
                if (filters.Genders != null && filters.Genders.Any())
                {
                    // Gender enum values are turned into their description strings, and those
                    // strings are compared with the Gender column.
                    var dbGendersValues = filters.Genders.Select(g =>
                        EnumReader.GetEnumDescription((GenderEnum)g));
                    predicate = predicate.And(c =>
                        dbGendersValues.Contains(c.Gender));
                }

                if (filters.ZipCodes != null && filters.ZipCodes.Any())
                {
                    // Zip codes must match exactly.
                    predicate = predicate.And(c =>
                        filters.ZipCodes.Contains(c.ZipCode));
                }

                // Filter by Dates
                if ((filters.DatesRange != null &&
                     filters.DatesRange.Any()) || (filters.Dates != null &&
                                                   filters.Dates.Any()))
                {
                    var innerQuery = PredicateBuilder.New<ClaimsView>();
                    var innerQueryOr = PredicateBuilder.New<ClaimsView>();

                    // First go through each pair of dates
                    if (filters.DatesRange != null &&
                        filters.DatesRange.Any())
                    {
                        // Each entry is a (from, to) pair of service dates.
                        foreach (var (serviceDateFrom, serviceDateTo) in filters
                            .DatesRange)
                        {
                            innerQuery = PredicateBuilder.New<ClaimsView>();

                            // DateTime.MinValue leaves a bound open, the way 0 does for ages. Both
                            // bounds test ServiceDateFrom and include the bound itself.
                            if (serviceDateFrom != DateTime.MinValue)
                            {
                                innerQuery =
                                    innerQuery.And(c =>
                                        c.ServiceDateFrom >=
                                        serviceDateFrom);
                            }

                            if (serviceDateTo != DateTime.MinValue)
                            {
                                innerQuery =
                                    innerQuery.And(c =>
                                        c.ServiceDateFrom <=
                                        serviceDateTo);
                            }

                            innerQueryOr = innerQueryOr.Or(innerQuery);
                        }
                    }

                    if (filters.Dates != null && filters.Dates.Any())

                    {
                        // Exact dates are another alternative, compared for equality with
                        // ServiceDateFrom.
                        innerQueryOr = innerQueryOr.Or(c =>
                            filters.Dates.Contains(
                                c.ServiceDateFrom.Value)
                        );
                    }

                    predicate = predicate.And(innerQueryOr);
                }

                // The inner try keeps query failures apart from failures while building the
                // predicate above, each with its own log message. Both return null.
                try
                {
                    stopwatch.Start();
                    // The combined predicate is applied to the view in the database query.
                    var claims = await _context.ClaimsView.Where(predicate)
                        .ToListAsync();

                    stopwatch.Stop();
                    var ts = stopwatch.Elapsed;
                    // Printed as minutes, seconds and milliseconds, e.g. 0:02.345 for a query of
                    // about 2.3 seconds.
                    System.Console.WriteLine(
                        "Retrieving data from Claims View " +
                        ts.ToString(@"m\:ss\.fff"));

                    return claims;
                }
                catch (Exception e)
                {
                    Log.Logger.Error(e,
                        "Error Generated From Service: {exFrom}. Could Not Retrieve Claims Data",
                        typeof(ReportBuilderQuery).ToString());

                    return null;
                }
            }
            catch (Exception e)
            {
                // Reached when an exception occurs before the query runs, while the predicate is
                // being built.
                Log.Logger.Error(e,
                    "Error Generated From Service: {exFrom}. Could Not Get Claims Data",
                    typeof(ReportBuilderQuery).ToString());

                return null;
            }
        }
    }
}
