/*
 * Builds a DataTableView of claims. A list of column tuples sets each column's header, source
 * column, model property, type and searchability, and hidden groups are removed from it. Each
 * ClaimsView is then copied into a ClaimTableModel, with amounts and dates turned into display
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.ViewModels;

namespace ReportBuilderTool.Helpers
{
    // The claims table that the Claim Master pages share (claims, advanced report, claims per code, patient history).
    public static class TableCreator
    {
        // hidden: column groups left out, e.g. "Revenue" hides RevenueCodes.
        public static DataTableView<ClaimTableModel> GetClaimTable(List<ClaimsView> claims, List<string> hidden = null)
        {
            // Property names the ClaimTableModel member shown in the column, which can differ from
            // Column, as it does for Claim No. and Charged Amount.
            var columns = new List<(string Header, string Column, string Property, Type Type, bool Searchable)>
            {
                ("Claim No.", "ClaimNo", "ClaimDetailLink", typeof(string), true),
                ("Cancelled", "Cancelled", "Cancelled", typeof(bool), false),
                ("Primary Payer", "PrimaryPayer", "PrimaryPayer", typeof(string), true),
                ("Charged Amount", "TotalChargedAmount", "ChargedAmount", typeof(decimal), true),
                ("Subscriber Id", "SubscriberId", "SubscriberId", typeof(string), true),
                ("Relationship", "Relationship", "Relationship", typeof(string), true),
                ("First Name", "FirstName", "FirstName", typeof(string), true),
                ("Last Name", "LastName", "LastName", typeof(string), true),
                ("Gender", "Gender", "Gender", typeof(string), true),
                ("Address", "Address", "Address", typeof(string), true),
                ("State", "State", "State", typeof(string), true),
                ("City", "City", "City", typeof(string), true),
                ("Zip Code", "ZipCode", "ZipCode", typeof(string), true),
                ("Principal Procedure", "PrincipalProcedure", "PrincipalProcedure", typeof(string), true),
                ("Other Procedure", "OtherProcedure", "OtherProcedure", typeof(string), true),
                ("Principal Diagnosis", "PrincipalDiagnosis", "PrincipalDiagnosis", typeof(string), true),
                ("Other Diagnosis", "OtherDiagnosis", "OtherDiagnosis", typeof(string), true),
                ("Revenue Codes", "RevenueCodes", "RevenueCodes", typeof(string), true),
                ("Age At Service Date", "AgeAtServiceDate", "AgeAtServiceDate", typeof(int), true),
                ("Length Of Stay", "LengthOfStay", "LengthOfStay", typeof(int), true),
                ("Service Date From", "ServiceDateFrom", "ServiceDateFrom", typeof(DateTime), true),
                ("Service Date To", "ServiceDateTo", "ServiceDateTo", typeof(DateTime), true)
            };
            // A column is removed when its Property starts with any hidden entry,
            // case-sensitively. "Service" removes both service-date columns, and "Principal"
            // removes both principal columns. A null hidden keeps all 22 columns, and the rest
            // keep their order.
            columns = columns.Where(c => hidden == null || !hidden.Any(h => c.Property.StartsWith(h))).ToList();

            // Headers, RelatedPropertiesName and RelatedPropertiesType come from the same filtered
            // list, so index i in each describes the same column. Rows are built in full whatever
            // is hidden, and null claims gives an empty list. A missing charged amount shows as
            // "$0.00" in en-US currency form. A missing service date becomes an empty string, and
            // other dates use the current culture's short date form.
            return new DataTableView<ClaimTableModel>
            {
                Headers = columns.Select(c => c.Header).ToList(),
                RelatedPropertiesName = columns.Select(c => (c.Column, c.Property)).ToList(),
                RelatedPropertiesType = columns.Select(c => (c.Type, c.Searchable)).ToList(),
                Content = claims?.Select(c => new ClaimTableModel
                {
                    ClaimNo = c.ClaimNo,
                    Cancelled = c.Cancelled,
                    PrimaryPayer = c.PrimaryPayer,
                    ChargedAmount = (c.TotalChargedAmount ?? 0).ToString("C", Currency.Settings),
                    SubscriberId = c.SubscriberId,
                    SubscriberIdVal = c.SubscriberId,
                    Relationship = c.Relationship,
                    FirstName = c.FirstName,
                    LastName = c.LastName,
                    Gender = c.Gender,
                    Address = c.Address,
                    State = c.State,
                    City = c.City,
                    ZipCode = c.ZipCode,
                    PrincipalProcedure = c.PrincipalProcedure,
                    OtherProcedure = c.OtherProcedure,
                    PrincipalDiagnosis = c.PrincipalDiagnosis,
                    OtherDiagnosis = c.OtherDiagnosis,
                    RevenueCodes = c.RevenueCodes,
                    AgeAtServiceDate = c.AgeAtServiceDate,
                    LengthOfStay = c.LengthOfStay,
                    ServiceDateFrom = c.ServiceDateFrom == null ? "" : c.ServiceDateFrom.Value.ToShortDateString(),
                    ServiceDateTo = c.ServiceDateTo == null ? "" : c.ServiceDateTo.Value.ToShortDateString()
                }).ToList() ?? new List<ClaimTableModel>()
            };
        }
    }
}
