/*
 * Runs a two-claim file through the parser's subscriber search. It also builds an 837 file from
 * the sample database with an empty trading-partner list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EDI_Exchange.Classes;
using HIPAAClaimMaster.Classes;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    /// <summary>Runs over more than one claim, and a file created without a set-up partner.</summary>
    public class RunTests : System.IDisposable
    {
        public void Dispose() => Edi837.Restore();

        [Fact]
        public void SearchFindsEveryClaimOfTheSubscriber()
        {
            var body = new List<string>(Edi837.Professional);
            // The added claim sits under the sample's subscriber, so both claims match the
            // searched last name and both count as valid.
            body.AddRange(new[] { "CLM*CLAIM009*70***11:B:1*Y*A*Y*Y", "LX*1", "SV1*HC:99212*70*UN*1***1" });
            Handlers837 hndl = null;
            var claims = ParserTests.Parse(Edi837.Text("005010X222A1", body), "search.837", h =>
            {
                hndl = h;
                h.NeedSearch = true;
                h.SearchOptions = new Dictionary<string, string> { { "SubscriberLast", "DOE" } };
            });
            Assert.Equal(2, claims.Count);
            Assert.Equal(2, hndl.ValidClaimsCount);
        }

        [Fact]
        public void Creates837ToANamedFileWithoutAPartner()
        {
            DatabaseTests.ExportSample();
            var folder = DatabaseTests.Exchange();
            // Saves an empty partner list so that no partner is set up.
            DatabaseTests.Save(folder, "TradingPartners.xml", new List<TradingPartnerUtility>());
            DatabaseTests.Envelope();
            var dir = OutputTests.NewDir("named");

            // Output goes to the file name claims in dir, and the Single below requires exactly
            // one file.
            Create837.CreateFile(true, "SELECT ID FROM hcm_claims", dir + "\\claims", "", false);

            Assert.Contains("CLM*CLAIM001*", File.ReadAllText(Directory.GetFiles(dir).Single()));
        }
    }
}
