/*
 * Plain data shapes with no behaviour. Chart components take ChartValModel lists as name/value
 * pairs. The patient and claim classes carry the personal and claim fields a report shows.
 * PayerResponseStatistics holds per-payer timing figures, and ClaimsReportFiltersViewModel holds
 * the selections of the Claim Master report. PatientAggregate sits in the Data.Models namespace
 * and keeps gender as text and dates as nullable values. Some collections are created along with
 * their object and others start null, so readers must check which before enumerating.
 */
using System;
using System.Collections.Generic;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Data.ViewModels
{
    public class ChartObject<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }

    public class ChartValModel
    {
        public string name { get; set; }
        /// <summary>
        /// PieGraph.PieOption copies name and value into the anonymous objects that form the slices
        /// of a pie's data.
        /// </summary>
        public object value { get; set; }
    }

    // A patient (subscriber or dependent) of a subscriber with his claims.
    public class PatientData
    {
        public string Id { get; set; }
        public string PatientType { get; set; }
        public string Relationship { get; set; }
        /// <summary>
        /// Both start filled, so a new PatientData has non-null PersonalData and ClaimsData until a
        /// caller replaces them.
        /// </summary>
        public PersonalData PersonalData { get; set; } = new PersonalData();
        public List<ClaimsView> ClaimsData { get; set; } = new List<ClaimsView>();
    }

    public class PersonalData
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Age { get; set; }
        public GenderEnum Gender { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
    }

    // One claim of a patient as HippaQuery reads it from EDI_Claims.
    public class ClaimsViewModel
    {
        public string Relationship { get; set; }
        public string RelationshipType { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Nullable, unlike ServiceDateFrom, so a claim may lack a birth date. Age and
        /// AgeAtServiceDate are separate stored ints and nothing here computes them.
        /// </summary>
        public DateTime? DOB { get; set; }
        public int Age { get; set; }
        public GenderEnum Gender { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public int LengthOfStay { get; set; }
        public DateTime ServiceDateFrom { get; set; }
        public int AgeAtServiceDate { get; set; }
        public List<string> ProceduresList { get; set; }
        public List<string> DiagnosesList { get; set; }
        public string ProcedureCodes { get; set; }
        public string DiagnoseCodes { get; set; }
        public string Revenue { get; set; }
    }

    public class PayerResponseStatistics
    {
        public string PayerName { get; set; }
        public int AvgTimeForFirstCom { get; set; }
        public int MinTimeForFirstCom { get; set; }
        public int MaxTimeForFirstCom { get; set; }
        public double StdevTimeForFirstCom { get; set; }
        public int ClaimCount { get; set; }
    }

    // Filters of the Claim Master advanced report (over ClaimsView).
    public class ClaimsReportFiltersViewModel
    {
        public ClaimTypeEnum ClaimType { get; set; }
        public List<string> ProcedureCodes { get; set; }
        public bool PrincipleProcOnly { get; set; }
        public List<string> DiagnoseCodes { get; set; }
        public bool PrincipleDiagcOnly { get; set; }
        public List<string> RevenueCodes { get; set; }
        /// <summary>
        /// Ages, AgesRange, Genders, Dates and DatesRange start as empty lists. The code, zip and
        /// dropdown lists start null, so an untouched filter is empty in the first group and null
        /// in the second.
        /// </summary>
        public List<int> Ages { get; set; } = new();
        /// <summary>
        /// The element names lower and upper exist only at compile time; the values are plain (int,
        /// int) pairs.
        /// </summary>
        public List<(int lower, int upper)> AgesRange { get; set; } = new();
        /// <summary>
        /// Nullable elements let the list hold null next to GenderEnum values.
        /// </summary>
        public List<GenderEnum?> Genders { get; set; } = new();
        public List<string> ZipCodes { get; set; }
        public IList<string> ZipDropdown { get; set; }
        public IList<string> CityDropdown { get; set; }
        public IList<string> StatesDropdown { get; set; }
        public List<DateTime> Dates { get; set; } = new();
        public List<(DateTime from, DateTime to)> DatesRange { get; set; } = new();
    }
}

namespace ReportBuilderTool.Data.Models
{
    // A patient as the claims of a product database name him (for age, gender and state charts).
    public class PatientAggregate
    {
        public string SubscriberId { get; set; }
        public string PatientRelationship { get; set; }
        /// <summary>
        /// Text here, unlike the GenderEnum used by PersonalData and ClaimsViewModel.
        /// </summary>
        public string Gender { get; set; }
        public System.DateTime? DOB { get; set; }
        public System.DateTime? ServiceDate { get; set; }
        public string ZipCode { get; set; }
        public string State { get; set; }
        public string City { get; set; }
    }
}
