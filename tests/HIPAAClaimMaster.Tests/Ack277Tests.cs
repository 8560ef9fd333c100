/*
 * Covers the 277CA claim acknowledgment in four ways. Starting one for a received file must record
 * that file's name in the TRANS_LOG row. Parsing must give each claim of a level its own record. A
 * parsed file must print to PDF pages until the form reports it is done, and a record whose lines
 * overflow one page must finish on a second page. Dispose runs after each test and restores the
 * settings the test changed through Edi837.Set.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using HIPAAClaimMaster.Classes;
using HIPAAUtilities.Print;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    public class Ack277Tests : System.IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so every setting a
        /// test changed is put back before the next test runs.
        /// </summary>
        public void Dispose() => Edi837.Restore();

        [Fact]
        public void Starting277CANotesItsFileInTheTransLog()
        {
            DatabaseTests.ExportSample();
            DatabaseTests.Exchange();
            // TRANS_LOG is rebuilt with a single row, so the SELECT below can only read that row.
            // The ID 'TP01*claims.837' joins the partner ID and the file name with '*', matching
            // the partner and file given to Start277CA.
            DatabaseTests.Scalar("DROP TABLE IF EXISTS TRANS_LOG");
            DatabaseTests.Scalar("CREATE TABLE TRANS_LOG (ID VARCHAR(100), CA275FileName VARCHAR(100))");
            DatabaseTests.Scalar("INSERT INTO TRANS_LOG (ID) VALUES ('TP01*claims.837')");
            // Behind InitializeManual's licence line: the 277CA is started for a received file.
            var ca = new Create277CA { _tradingPartner = new TradingPartnerUtility { TradingPartnerId = "TP01" } };
            // Start277CA is a non-public instance method, so it is reached through reflection; its
            // boxed bool result must be true.
            Assert.True((bool)typeof(Create277CA).GetMethod("Start277CA", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ca, new object[] { "claims.837" }));
            Assert.Equal("claims.837", DatabaseTests.Scalar("SELECT CA275FileName FROM TRANS_LOG"));
        }

        [Fact]
        public void EachClaimOfALevelKeepsItsOwnReferencesAndStatuses()
        {
            // The sample body ends with CLAIM001's status segments. The added segments give
            // CLAIM001 a service line, then open CLAIM002, with status A3 and its own REF*1K, and
            // CLAIM003, with only an A2 status and no REF.
            var body = Edi837.ClaimAcknowledgment.Concat(new[] { "SVC*HC:99213*100*100****1", "STC*A2:20*20240101*WQ*100",
                "TRN*2*CLAIM002", "STC*A3:21*20240101*U*50", "REF*1K*PAYERCLAIM2", "TRN*2*CLAIM003", "STC*A2:20*20240101*WQ*70" });
            var hndl = new Handler277CA();
            hndl.Parse(Edi837.Write(Path.Combine(Path.GetTempPath(), "hcm-tests", "277"), "claims.277", Edi837.Text("005010X214", body, null, "277", "HN")));
            // Field 40 holds each claim's TRN*2 reference. ToDictionary throws on a duplicate key,
            // so the three claims must land in separate records.
            var claims = hndl.colCSI.Values.Select(s => new DynamicArray(s)).ToDictionary(c => c.Field(40).StringValue);
            // CLAIM002 must report A3 from its own STC rather than CLAIM001's A2, and its own
            // payer reference in field 39.
            Assert.Equal(("A3", "PAYERCLAIM2"), (claims["CLAIM002"].SubValue(100, 1, 1).StringValue, claims["CLAIM002"].Field(39).StringValue));
            // CLAIM003 must hold exactly one status and an empty field 39, so nothing carried over
            // from CLAIM002's REF.
            Assert.Equal(("A2", 1, ""), (claims["CLAIM003"].SubValue(100, 1, 1).StringValue, claims["CLAIM003"].Field(100).count, claims["CLAIM003"].Field(39).StringValue));
        }

        [Fact]
        public void ReadsAndPrintsA277CA()
        {
            var path = Edi837.Write(Path.Combine(Path.GetTempPath(), "hcm-tests", "277"), "ack.277",
                Edi837.Text("005010X214", Edi837.ClaimAcknowledgment, null, "277", "HN"));
            var hndl = new Handler277CA();
            var statuses = new List<string>();
            // The handler reads gitemCSI when each event fires, collecting the text of the current
            // item at that moment.
            hndl.StatusIsReady += (s, e) => statuses.Add(hndl.gitemCSI.StringValue);
            hndl.Parse(path);
            Assert.NotEmpty(statuses);
            Assert.Contains(statuses, s => s.Contains("CLAIM001"));

            var form = new PrintForm277CA("ack.277");
            form.SetRecordSet(hndl.colCSI);
            IPrintForm print = form;
            print.BeginPrint();
            var doc = new PdfDocument();
            bool done = false;
            // Each pass hands PrintPage a fresh PDF page until it returns true. The 20-page cap
            // ends the loop if the form never finishes.
            for (int page = 0; page < 20 && !done; page++)
            {
                print.SetGraphics(XGraphics.FromPdfPage(doc.AddPage()));
                done = print.PrintPage();
            }
            print.EndPrint();
            Assert.True(done);
            Assert.True(doc.PageCount >= 1);
        }

        [Fact]
        public void A277CAWhoseLinesGoOnToTheNextPageFinishes()
        {
            var record = new DynamicArray();
            // Forty values in field 66 are more than one page holds, so printing has to carry
            // lines onto the next page.
            for (int i = 1; i <= 40; i++) record.Value(66, i).StringValue = "99213";
            var form = new PrintForm277CA("ack.277");
            form.SetRecord(record, 1);
            IPrintForm print = form;
            print.BeginPrint();
            var doc = new PdfDocument();
            bool done = false;
            for (int page = 0; page < 20 && !done; page++)
            {
                print.SetGraphics(XGraphics.FromPdfPage(doc.AddPage()));
                done = print.PrintPage();
            }
            Assert.True(done);
            // Exactly two pages: one overflow, then the page that finishes the remaining lines.
            Assert.Equal(2, doc.PageCount);
        }
    }
}
