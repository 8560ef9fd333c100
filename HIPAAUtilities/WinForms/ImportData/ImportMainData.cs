using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace HIPAAUtilities.ImportData
{
    /// <summary>A group of importable fields (claim header groups, then the service line).</summary>
    public partial class ImportData
    {
        public string Title { get; set; }
        public List<FieldData> LstField { get; set; } = new List<FieldData>();
    }

    /// <summary>An EDI_Claims / EDI_ClaimDetail column a sheet column can be mapped to.</summary>
    public partial class FieldData
    {
        public string Field { get; set; }
        public string Text { get; set; }
        public bool IsRequired { get; set; }
        public bool IsServiceLine { get; set; }
        public string DataType { get; set; } = "string";
        public string Length { get; set; } = "";
    }

    /// <summary>A mapped column: the table field (OriginField) and the sheet column (MappingField).</summary>
    public partial class FieldMapping
    {
        public string OriginField { get; set; }
        public string MappingField { get; set; }
        public bool IsServiceLine { get; set; }
        public string DataType { get; set; }
        public string Length { get; set; }
    }

    /// <summary>An item of the sheet-column lists.</summary>
    public partial class DataDropDown
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public partial class ImportMainData
    {
        private static FieldData F(string field, string type = "string", string length = "60", bool required = false, bool line = false) =>
            new FieldData { Field = field, DataType = type, Length = length, IsRequired = required, IsServiceLine = line };

        /// <summary>
        /// The fields of the import, by group, with the column names of the field setup
        /// (FrmSQLSetup). Service-line fields end in 1: the sheet holds up to three lines (…1, …2, …3).
        /// </summary>
        public IEnumerable<ImportData> GetData() => new List<ImportData> {
            new ImportData { Title = "Claim", LstField = { F("ClaimType", length: "1", required: true), F("ClaimNo", length: "38", required: true), F("ClaimFrequency", length: "1"),
                F("PlaceOfService", length: "2"), F("ServiceDateFrom", "date", "10"), F("ServiceDateTo", "date", "10"), F("Amount", "decimal", "18"),
                F("PrincipalDiagnosis", length: "30", required: true) } },
            new ImportData { Title = "Billing Provider", LstField = { F("BillProvLast", required: true), F("BillProvFirst", length: "35"), F("BillProvID", length: "80", required: true),
                F("BillProvIDType", length: "2"), F("BillProvAddress", length: "55"), F("BillProvCity", length: "30"), F("BillProvState", length: "2"), F("BillProvZip", length: "15") } },
            new ImportData { Title = "Subscriber", LstField = { F("SubscriberLast", required: true), F("SubscriberFirst", length: "35"), F("SubscriberID", length: "80", required: true),
                F("SubscriberAddress", length: "55"), F("SubscriberCity", length: "30"), F("SubscriberState", length: "2"), F("SubscriberZip", length: "15"),
                F("SubscriberDOB", "date", "10"), F("SubscriberSex", length: "1") } },
            new ImportData { Title = "Patient", LstField = { F("PatientLast"), F("PatientFirst", length: "35"), F("PatientDOB", "date", "10"), F("PatientSex", length: "1"),
                F("PatientRelationship", length: "2") } },
            new ImportData { Title = "Payer", LstField = { F("PayerName", required: true), F("PayerID", length: "80", required: true), F("PayerAddress", length: "55"),
                F("PayerCity", length: "30"), F("PayerState", length: "2"), F("PayerZip", length: "15") } },
            new ImportData { Title = "Service Line", LstField = { F("ProcedureCode1", length: "48", required: true, line: true), F("Modifier11", length: "2", line: true),
                F("Amount1", "decimal", "18", true, true), F("Unit1", length: "2", line: true), F("Quantity1", "decimal", "15", line: true),
                F("ServiceDateFrom1", "date", "10", line: true), F("DiagPointer11", length: "2", line: true) } },
        };

        /// <summary>Adds the field to invalidType when the value is not of its type, and to invalidLength when it is longer than allowed.</summary>
        public void CheckFiedDataTypeAndLength(string data, string field, string dataType, string length, ref StringBuilder invalidType, ref StringBuilder invalidLength)
        {
            if (string.IsNullOrEmpty(data))
                return;
            bool typeOk = dataType == "decimal" ? decimal.TryParse(data, NumberStyles.Number, CultureInfo.InvariantCulture, out _)
                : dataType == "date" ? DateTime.TryParse(data, CultureInfo.InvariantCulture, DateTimeStyles.None, out _)
                : true;
            if (!typeOk)
                invalidType.Append(field + " ");
            if (int.TryParse(length, out var max) && data.Length > max)
                invalidLength.Append(field + " ");
        }
    }
}
