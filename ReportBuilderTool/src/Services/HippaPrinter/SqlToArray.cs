/*
 * Loads one claim by its ID from the database configured for Product.ClaimMaster and fills a
 * DynamicArray at the positions the Header and Detail tables give. ItemFromSQL finds the
 * connection settings and opens the wrapper's connection on first use. It then reads the header
 * row, and then each detail row in order of its first column, writing mapped columns, diagnoses
 * and service dates through Put, PutDiagnosis and PutServiceDates. The connection stays open
 * between calls until Dispose closes it, and every failure is logged and turns into a null result.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using DynamicArrayNamespace;
using HIPAAUtilities;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using Serilog;

namespace ReportBuilderTool.Services.HippaPrinter
{
    // Reads an 837 claim of the Claim Master database (EDI_Claims + EDI_ClaimDetail, as Claim Master's
    // database export writes them) back into the claim record that the HIPAAPrinter forms print.
    public class SqlToArray : IDisposable
    {
        /// <summary>
        /// Built for Product.ClaimMaster, so HeaderTable and DetailTable are EDI_Claims and
        /// EDI_ClaimDetail; its connection is opened lazily and shared by every later call on this
        /// instance.
        /// </summary>
        private readonly PrinterDBWrapper _db = new PrinterDBWrapper(Product.ClaimMaster);

        // column -> position in the claim record (the export's positions); "MR2" amounts, "D4/" dates
        private static readonly (string Column, string Conversion, int[] Position)[] Header =
        {
            ("ClaimNo", "", new[] { 110 }), ("Filename", "", new[] { 11 }), ("ClaimType", "", new[] { 130 }),
            ("TradingPartnerIDType", "", new[] { 1, 2 }), ("TradingPartnerID", "", new[] { 1, 1 }),
            ("SubmitterName", "", new[] { 2, 1, 3 }), ("SubmitterID", "", new[] { 2, 1, 9 }),
            ("ReceiverName", "", new[] { 2, 3, 3 }), ("ReceiverID", "", new[] { 2, 3, 9 }),
            ("BillProvIDType", "", new[] { 22 }), ("BillProvID", "", new[] { 23 }), ("BillProvNPI", "", new[] { 23 }),
            ("BillProvLast", "", new[] { 18 }), ("BillProvFirst", "", new[] { 19 }), ("BillProvMiddle", "", new[] { 20 }),
            ("BillProvSuffix", "", new[] { 21 }), ("BillProvAddress", "", new[] { 24, 1 }), ("BillProvAddress2", "", new[] { 24, 2 }),
            ("BillProvCity", "", new[] { 25 }), ("BillProvState", "", new[] { 26 }), ("BillProvZip", "", new[] { 27, 1 }),
            ("BillProvContact", "", new[] { 30 }), ("BillProvSpecialty", "", new[] { 17, 3 }),
            ("PayToProvIDType", "", new[] { 39, 1 }), ("PayToProvID", "", new[] { 40, 1 }), ("PayToProvNPI", "", new[] { 40, 1 }),
            ("PayToProvLast", "", new[] { 35, 1 }), ("PayToProvFirst", "", new[] { 36, 1 }), ("PayToProvMiddle", "", new[] { 37, 1 }),
            ("PayToProvAddress", "", new[] { 41, 1, 1 }), ("PayToProvAddress2", "", new[] { 41, 1, 2 }),
            ("PayToProvCity", "", new[] { 42, 1 }), ("PayToProvState", "", new[] { 43, 1 }), ("PayToProvZip", "", new[] { 44, 1 }),
            ("SubscriberLast", "", new[] { 60, 1 }), ("SubscriberFirst", "", new[] { 61, 1 }), ("SubscriberMiddle", "", new[] { 62, 1 }),
            ("SubscriberSuffix", "", new[] { 63, 1 }), ("SubscriberIDType", "", new[] { 64, 1 }), ("SubscriberID", "", new[] { 65, 1 }),
            ("SubscriberAddress", "", new[] { 66, 1, 1 }), ("SubscriberAddress2", "", new[] { 66, 1, 2 }),
            ("SubscriberCity", "", new[] { 67, 1 }), ("SubscriberState", "", new[] { 68, 1 }), ("SubscriberZip", "", new[] { 69, 1, 1 }),
            ("SubscriberSex", "", new[] { 71, 1 }), ("SubscriberDOB", "D4/", new[] { 70, 1 }),
            ("GroupNo", "", new[] { 51, 1 }), ("GroupName", "", new[] { 52, 1 }), ("FilingIndicator", "", new[] { 53, 1 }),
            ("InsuranceType", "", new[] { 137, 1 }), ("PayerResponsibility", "", new[] { 50, 1 }),
            ("PayerName", "", new[] { 80, 1 }), ("PayerIDType", "", new[] { 81, 1 }), ("PayerID", "", new[] { 82, 1 }),
            ("PayerAddress", "", new[] { 83, 1, 1 }), ("PayerAddress2", "", new[] { 83, 1, 2 }),
            ("PayerCity", "", new[] { 84, 1 }), ("PayerState", "", new[] { 85, 1 }), ("PayerZip", "", new[] { 86, 1 }),
            ("PatientLast", "", new[] { 90, 1 }), ("PatientFirst", "", new[] { 91, 1 }), ("PatientMiddle", "", new[] { 92, 1 }),
            ("PatientSuffix", "", new[] { 93, 1 }), ("PatientIDType", "", new[] { 94, 1 }), ("PatientID", "", new[] { 95, 1 }),
            ("PatientAddress", "", new[] { 96, 1, 1 }), ("PatientAddress2", "", new[] { 96, 1, 2 }),
            ("PatientCity", "", new[] { 97, 1 }), ("PatientState", "", new[] { 98, 1 }), ("PatientZip", "", new[] { 99, 1, 1 }),
            ("PatientSex", "", new[] { 103, 1 }), ("PatientDOB", "D4/", new[] { 102, 1 }), ("PatientRelationship", "", new[] { 54, 1 }),
            ("OtherInsuredLast", "", new[] { 60, 2 }), ("OtherInsuredFirst", "", new[] { 61, 2 }), ("OtherInsuredPolicy", "", new[] { 51, 2 }),
            ("OtherPayerName", "", new[] { 80, 2 }), ("OtherPayerResponsibility", "", new[] { 50, 2 }),
            ("BenefitAssignment", "", new[] { 115, 1 }), ("InfoReleaseCode", "", new[] { 116, 1 }), ("ProviderSignature", "", new[] { 113, 1 }),
            ("ProviderAcceptsAssignment", "", new[] { 114 }), ("PatientSignatureCode", "", new[] { 117, 1 }),
            ("PlaceOfService", "", new[] { 112, 1 }), ("ClaimFrequency", "", new[] { 112, 3 }),
            ("RelatedCauses", "", new[] { 118, 1 }), ("RelatedCauses2", "", new[] { 118, 2 }), ("RelatedCausesState", "", new[] { 118, 4 }),
            ("AdmissionType", "", new[] { 125 }), ("AdmissionSource", "", new[] { 126 }), ("PatientStatus", "", new[] { 127 }),
            ("DRG", "", new[] { 183 }), ("ReceiveDate", "D4/", new[] { 4 }), ("Amount", "MR2", new[] { 111 }),
        };

        // in detail positions 0 stands for the line
        private static readonly (string Column, string Conversion, int[] Position)[] Detail =
        {
            ("FacilityCode", "", new[] { 296, 0 }), ("RevenueCode", "", new[] { 297, 0 }),
            ("ProcedureQual", "", new[] { 298, 0, 1 }), ("ProcedureCode", "", new[] { 298, 0, 2 }),
            ("Modifier1", "", new[] { 298, 0, 3 }), ("Modifier2", "", new[] { 298, 0, 4 }), ("Modifier3", "", new[] { 298, 0, 5 }),
            ("Modifier4", "", new[] { 298, 0, 6 }), ("ProcedureDescription", "", new[] { 298, 0, 7 }),
            ("DiagPointer1", "", new[] { 295, 0, 1 }), ("DiagPointer2", "", new[] { 295, 0, 2 }),
            ("DiagPointer3", "", new[] { 295, 0, 3 }), ("DiagPointer4", "", new[] { 295, 0, 4 }),
            ("EmergencyIndicator", "", new[] { 294, 0 }), ("EPSDTIndicator", "", new[] { 293, 0 }),
            ("Unit", "", new[] { 300, 0 }), ("Quantity", "", new[] { 301, 0 }), ("ToothNumber", "", new[] { 293, 0, 1, 2 }),
            ("Amount", "MR2", new[] { 299, 0 }), ("UnitRate", "MR2", new[] { 302, 0 }), ("NonCovered", "MR2", new[] { 303, 0 }),
        };

        /// <summary>
        /// Returns null when no settings entry has the ClaimMaster key, when no header row has this
        /// ID, or when any step throws; otherwise it returns the filled claim with ItemID set to
        /// the ID as text.
        /// </summary>
        public DynamicArray ItemFromSQL(long id)
        {
            try
            {
                // The settings entry is matched by the enum's description text, so ProductKey must
                // equal it exactly, and the first match wins.
                DatabaseInformationRecord dbInfo = InstantiateQueryRepo.ServersSettings
                    .FirstOrDefault(d => d.ProductKey == Product.ClaimMaster.GetEnumDescription())?.DatabaseInformationRecord;
                if (dbInfo == null)
                {
                    Log.Logger.Error("Read claim from database: no Claim Master database in the settings");
                    return null;
                }
                // Opened only once per instance; later calls reuse this connection even if the
                // settings change in between.
                if (_db.CurrentConnection == null)
                    _db.CurrentConnection = _db.OpenConnection(dbInfo.DbEngine, dbInfo.DatabaseServer, dbInfo.DatabaseName,
                        dbInfo.Username, dbInfo.Password, dbInfo.IntegratedSecurity, dbInfo.Port);

                DataTable header = Rows(_db.HeaderTable, "ID", id);
                if (header.Rows.Count == 0) return null;
                var claim = new DynamicArray { ItemID = id.ToString() };
                DataRow row = header.Rows[0];
                // Entries are applied in table order, so where two columns share a position
                // (BillProvID and BillProvNPI at 23, PayToProvID and PayToProvNPI at 40,1) a later
                // non-empty value overwrites the earlier one. x is 0 here because no header
                // position contains 0.
                foreach (var map in Header)
                    Put(claim, row, map.Column, map.Conversion, map.Position, 0);
                PutDiagnosis(claim, Text(row, "PrincipalDiagnosis"), 180);
                // Columns Diag2 to Diag10 go to sub-positions 1 to 9 of field 184: for i = 2, a
                // Diag3 of "A:B" gives [184,2,1] = "A" and [184,2,2] = "B".
                for (int i = 1; i <= 9; i++)
                    PutDiagnosis(claim, Text(row, "Diag" + (i + 1)), 184, i);
                // Field 130 was filled from ClaimType by the header loop, so this must follow it;
                // a ClaimType of "I" selects "434", and any other value selects "472".
                PutServiceDates(claim, row, claim.Field(130).StringValue == "I" ? "434" : "472", new[] { 122, 1 }, new[] { 123, 1 }, new[] { 124, 1 });

                DataTable lines = Rows(_db.DetailTable, "ClaimID", id);
                for (int x = 1; x <= lines.Rows.Count; x++)
                {
                    foreach (var map in Detail)
                        Put(claim, lines.Rows[x - 1], map.Column, map.Conversion, map.Position, x);
                    PutServiceDates(claim, lines.Rows[x - 1], "472", new[] { 306, x, 1 }, new[] { 307, x, 1 }, new[] { 308, x, 1 });
                }
                // Written after the loop and also when there are no lines, as "0".
                claim.Field(131).StringValue = lines.Rows.Count.ToString();
                return claim;
            }
            catch (Exception e)
            {
                // The exception is swallowed, and a connection already opened stays open for the
                // next call.
                Log.Logger.Error("Error in method ItemFromSQL." + Environment.NewLine + e.Message, e.GetType().ToString());
                return null;
            }
        }

        private DataTable Rows(string table, string keyColumn, long id)
        {
            var result = new DataTable();
            using DbCommand cmd = _db.CurrentConnection.CreateCommand();
            // Table and key column names are joined into the SQL text, and only id is passed as a
            // parameter. ORDER BY 1 sorts rows by the table's first column.
            cmd.CommandText = "SELECT * FROM " + table + " WHERE " + keyColumn + " = @id ORDER BY 1";
            DbParameter idParam = cmd.CreateParameter();
            idParam.ParameterName = "@id";
            idParam.Value = id;
            cmd.Parameters.Add(idParam);
            using DbDataReader reader = cmd.ExecuteReader();
            result.Load(reader);
            return result;
        }

        private static string Text(DataRow row, string column)
        {
            // A missing column and a database null both give "", which Put treats as nothing to
            // write.
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return "";
            // DateTime values become MM/dd/yyyy in StringFunc.EngCulture; other values are
            // converted with that culture and trimmed.
            return row[column] is DateTime date ? date.ToString("MM/dd/yyyy", StringFunc.EngCulture)
                                                : Convert.ToString(row[column], StringFunc.EngCulture).Trim();
        }

        private static void Put(DynamicArray claim, DataRow row, string column, string conversion, int[] position, int x)
        {
            string value = Text(row, column);
            // An empty value leaves the position untouched, so an earlier value already there
            // survives.
            if (value.Length == 0) return;
            // Each 0 in the position becomes the line number: [298,0,3] with x = 2 becomes
            // [298,2,3].
            int[] pos = position.Select(p => p == 0 ? x : p).ToArray();
            // Columns with a conversion code ("MR2", "D4/") are passed to DynamicArray.Iconv with
            // that code; the rest are stored as plain text.
            if (conversion.Length > 0)
                claim.Iconv(value, conversion, pos);
            else
                claim[pos].StringValue = value;
        }

        // "code:POA:..." as the export writes it
        private static void PutDiagnosis(DynamicArray claim, string diagnosis, params int[] position)
        {
            // position is the field path (180, or 184,i), and each colon part is appended as one
            // more sub-position, numbered from 1.
            if (diagnosis.Length == 0) return;
            string[] parts = diagnosis.Split(':');
            // Only the first three parts are kept: "X:Y:Z:W" fills sub-positions 1 to 3 and drops
            // "W".
            for (int i = 0; i < parts.Length && i < 3; i++)
                claim[position.Append(i + 1).ToArray()].StringValue = parts[i];
        }

        // DTP: qualifier, D8 (one day) or RD8 (from-to) and CCYYMMDD dates
        private static void PutServiceDates(DynamicArray claim, DataRow row, string qualifier, int[] qual, int[] format, int[] value)
        {
            // Nothing is written unless ServiceDateFrom exists and holds a DateTime; a missing or
            // null ServiceDateTo counts as the same day.
            if (!row.Table.Columns.Contains("ServiceDateFrom") || !(row["ServiceDateFrom"] is DateTime from)) return;
            DateTime to = row.Table.Columns.Contains("ServiceDateTo") && row["ServiceDateTo"] is DateTime d ? d : from;
            claim[qual].StringValue = qualifier;
            // Equal dates give "D8" with a single yyyyMMdd value; different dates give "RD8" with
            // "from-to", both in yyyyMMdd.
            claim[format].StringValue = from == to ? "D8" : "RD8";
            claim[value].StringValue = from.ToString("yyyyMMdd") + (from == to ? "" : "-" + to.ToString("yyyyMMdd"));
        }

        public void Dispose()
        {
            // Closes and forgets the shared connection, so a later ItemFromSQL call on this
            // instance would open a new one.
            _db.CloseConnection();
        }
    }
}
