using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DynamicArrayNamespace;
using EDI_Exchange.Classes;
using HIPAAClaimMaster.Classes;
using OfficeOpenXml;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    /// <summary>Runs over more than one claim, a file created without a set-up partner, a two-sheet spreadsheet.</summary>
    public class RunTests : System.IDisposable
    {
        public void Dispose() => Edi837.Restore();

        [Fact]
        public void SearchFindsEveryClaimOfTheSubscriber()
        {
            var body = new List<string>(Edi837.Professional);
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
    }
}
