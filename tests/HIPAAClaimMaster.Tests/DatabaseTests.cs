/*
 * Runs database-backed tests against a local MySQL server, plus helpers that other test classes
 * reuse. ExportSample rebuilds the claim header and line tables and points the program settings
 * and field maps at them. It then parses the professional sample claim, writes it through
 * DatabaseExport and returns the new row's ID. Exchange and Envelope prepare the exchange data
 * folder and the ISA, GS and BHT settings. One test reads the stored claim back; the other builds
 * an 837 file from a query over the exported rows. Settings are changed only through Edi837.Set,
 * so Dispose can restore them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using HIPAAClaimMaster.Classes;
using MySqlConnector;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    public class DatabaseTests : System.IDisposable
    {
        public void Dispose() => Edi837.Restore();

        /// <summary>
        /// Only Scalar uses this connection string. It names the same server, port and database
        /// that ExportSample writes into the program settings.
        /// </summary>
        private const string Connection = "Server=127.0.0.1;Port=3306;Database=hipaa_test;User ID=hipaa;Password=hipaa";

        /// <summary>
        /// Field i+1 gets the i-th string as its first value, so Fields("ISA", "00") puts "ISA" in
        /// field 1 and "00" in field 2. The array's StringValue is what gets stored in a setting.
        /// </summary>
        internal static DynamicArray Fields(params string[] fields)
        {
            var list = new DynamicArray();
            for (int i = 0; i < fields.Length; i++)
                list.Value(i + 1, 1).StringValue = fields[i];
            return list;
        }

        /// <summary>
        /// Each call opens its own connection. ExecuteScalar returns the first column of the first
        /// row, or null when the statement yields no rows, as DROP, CREATE and INSERT do.
        /// </summary>
        internal static object Scalar(string sql)
        {
            using (var db = new MySqlConnection(Connection))
            {
                db.Open();
                using (var cmd = new MySqlCommand(sql, db))
                    return cmd.ExecuteScalar();
            }
        }

        /// <summary>Stores the professional claim in fresh tables; returns its ID.</summary>
        internal static string ExportSample()
        {
            // Both tables are dropped, so each run starts with no rows and AUTO_INCREMENT IDs
            // begin again.
            Scalar("DROP TABLE IF EXISTS hcm_claims");
            Scalar("DROP TABLE IF EXISTS hcm_claim_lines");
            Scalar("CREATE TABLE hcm_claims (ID INT AUTO_INCREMENT PRIMARY KEY, ClaimNo VARCHAR(40), Filename VARCHAR(100), PatientLast VARCHAR(60), ClaimType VARCHAR(2), ClaimAction VARCHAR(5), PrincipalDiagnosis VARCHAR(20), Diag2 VARCHAR(20))");
            // ClaimID links each line row to the ID of its hcm_claims row.
            Scalar("CREATE TABLE hcm_claim_lines (ID INT AUTO_INCREMENT PRIMARY KEY, ClaimID INT, ProcedureCode VARCHAR(20), ServiceDateFrom DATE)");
            var reg = RegistryWrapper.GetRegistryWrapper();
            // These settings aim DatabaseExport at the test database and name the header and
            // detail tables it fills.
            foreach (var (key, value) in new[] { ("Type", "MySQL"), ("DSN", "127.0.0.1"), ("Port", "3306"), ("Database", "hipaa_test"),
                         ("Username", "hipaa"), ("Password", "hipaa"), ("PasswordEncrypted", "False"), ("DSNT", ""),
                         ("ClaimHeader", "hcm_claims"), ("ClaimDetail", "hcm_claim_lines") })
                Edi837.Set(reg, key, value);
            // The header map lists six columns; ClaimAction and ID are left out. The detail map
            // lists three line columns.
            Edi837.Set(reg, "ClaimFields", Fields("Claim\\ClaimNo", "Claim\\Filename", "Claim\\PatientLast", "Claim\\ClaimType", "Claim\\PrincipalDiagnosis", "Claim\\Diag2").StringValue);
            Edi837.Set(reg, "ClaimDetailFields", Fields("Line\\ClaimID", "Line\\ProcedureCode", "Line\\ServiceDateFrom").StringValue);
            // The sample is parsed under the professional version, and its first and only claim is
            // exported.
            var claim = ParserTests.Parse(Edi837.Text("005010X222A1", Edi837.Professional), "db.837")[0];

            var export = new DatabaseExport();
            Assert.True(export.WriteSQLClaimRecord(claim, "1", "P"));
            export.Finish();

            // If the export wrote no row, Scalar returns null and ToString throws, failing the
            // calling test here.
            return Scalar("SELECT ID FROM hcm_claims WHERE ClaimNo = 'CLAIM001'").ToString();
        }

        [Fact]
        public void ExportsTheClaimToMariaDbAndReadsItBack()
        {
            var id = ExportSample();
            Assert.Equal("DOE", Scalar("SELECT PatientLast FROM hcm_claims WHERE ID = " + id));
            // COUNT(*) comes back as a 64-bit integer, and Convert makes the comparison with 2L
            // hold whatever boxed type arrives. The two rows come from the sample's LX*1 and LX*2.
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM hcm_claim_lines WHERE ClaimID = " + id)));

            var stored = Commands837.GetClaimFromDb(id, "P");
            // Field 110 holds the claim number, 130 the type passed in, and 131 the line count.
            Assert.Equal("CLAIM001", stored.Field(110).StringValue);
            Assert.Equal("P", stored.Field(130).StringValue);
            Assert.Equal("2", stored.Field(131).StringValue);
            // What prints and re-creates the claim: line numbers, diagnoses, line service dates.
            Assert.Equal("2", stored.Value(290, 2).StringValue);
            // The 837 sent the diagnosis as J189; the stored claim reads it back with the dot, as
            // J18.9.
            Assert.Equal("J18.9", stored.Value(180, 1).StringValue);
            Assert.Equal("ABF", stored.SubValue(184, 1, 3).StringValue);
            Assert.Equal("20231215", stored.SubValue(308, 2, 1).StringValue);
        }

        /// <summary>
        /// File.Create overwrites an existing file, and the list is serialized as List&lt;T&gt;
        /// XML.
        /// </summary>
        internal static void Save<T>(string folder, string file, List<T> items)
        {
            using (var stream = File.Create(Path.Combine(folder, file)))
                new XmlSerializer(typeof(List<T>)).Serialize(stream, items);
        }

        /// <summary>The exchange's data folder with a company set up.</summary>
        internal static string Exchange()
        {
            // CreateDirectory does nothing if the folder already exists. DataFolder lives in the
            // exchange's own registry wrapper, not the one ExportSample uses.
            var folder = Path.Combine(Path.GetTempPath(), "hcm-tests", "exchange");
            Directory.CreateDirectory(folder);
            Edi837.Set(EDI_Exchange.Classes.Registry.GetRegistryWrapper(), "DataFolder", folder);
            // The company's EDINO matches the ISA sender ID in the envelope.
            Save(folder, "Companies.xml", new List<CompanySetup> { new CompanySetup { ID = "C1", Name = "ACME BILLING", EDINO = "SUBMITTERID", EDIVersion = "5010", FileID = "F1" } });
            return folder;
        }

        /// <summary>The ISA, GS and BHT settings of the 837 files the tests create.</summary>
        internal static void Envelope()
        {
            var reg = RegistryWrapper.GetRegistryWrapper();
            // Field 1 holds the segment tag, so element n sits in field n+1. The ID values are
            // padded to fifteen characters, matching the Isa text the samples use.
            Edi837.Set(reg, "ISA", Fields("ISA", "00", "          ", "00", "          ", "ZZ", "SUBMITTERID    ", "ZZ", "RECEIVERID     ", "240101", "1200", "^", "00501", "000000001", "0", "T", ":").StringValue);
            Edi837.Set(reg, "GS", Fields("GS", "HC", "SENDERCODE", "RECEIVERCODE", "20240101", "1200", "1", "X", "005010X222A1").StringValue);
            Edi837.Set(reg, "BHT", Fields("BHT", "0019", "00 Original", "REF", "20240101", "1200", "CH Chargeable").StringValue);
        }

        [Fact]
        public void Creates837FromAQuery()
        {
            ExportSample();
            var folder = Exchange();
            // The partner's ID and EDINo equal the ISA receiver RECEIVERID, and ReceiverAppCode
            // equals the GS receiver code, so the lookup by receiver can find this partner.
            var tp = new TradingPartnerUtility { TradingPartnerId = "RECEIVERID", Name = "ACME PAYER" };
            tp.Folders.OutFolder = folder;
            tp.EdiIdentification.EDINo = "RECEIVERID";
            tp.EdiIdentification.ReceiverAppCode = "RECEIVERCODE";
            Save(folder, "TradingPartners.xml", new List<TradingPartnerUtility> { tp });
            Envelope();
            // Earlier output is removed, because Single below throws unless exactly one out file
            // exists.
            foreach (var old in Directory.GetFiles(folder, "out*"))
                File.Delete(old);

            // No partner given: the partner is looked up by the ISA receiver ID and the named file goes to its out folder.
            Create837.CreateFile(true, "SELECT ID FROM hcm_claims", "out", "", false);

            var text = File.ReadAllText(Directory.GetFiles(folder, "out*").Single());
            Assert.StartsWith("ISA*", text);
            Assert.DoesNotContain("!", text);
            Assert.Contains("CLM*CLAIM001*", text);
            // The stored J18.9 is written back without its dot as ABK:J189, and R05 keeps its ABF
            // qualifier.
            Assert.Contains("HI*ABK:J189*ABF:R05~", text);
            // The second service line is numbered 2, and SV1 follows LX directly.
            Assert.Contains("LX*2~SV1*85025", text);
            Assert.Contains("DTP*472*D8*20231215~", text);
            // The file closes its interchange with one functional group counted.
            Assert.Contains("~IEA*1*", text);
        }
    }
}
