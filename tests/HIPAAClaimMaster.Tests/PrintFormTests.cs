using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using HIPAAClaimMaster.Classes.AddISegments;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    /// <summary>The claim forms and the additional-information page, drawn from parsed claims.</summary>
    public class PrintFormTests : IDisposable
    {
        public void Dispose() => Edi837.Restore();

        private static readonly RegistryWrapper Reg = RegistryWrapper.GetRegistryWrapper();

        private static DynamicArray Claim(string version, string[] body) =>
            ParserTests.Parse(Edi837.Text(version, body), "claim.837").Single();

        [Fact]
        public void AdditionalPageHoldsTheDescriptionOfAOneLineClaim()
        {
            Edi837.Set(Reg, "ProfessionalAddI", new[] { "L2400" });
            var body = Edi837.Professional.Take(19).Concat(new[] { "SV1*HC:99213:::::OFFICE VISIT*100*UN*1***1", "DTP*472*D8*20231215" }).ToArray();
            var form = new AddIform(new string[17], new string[9], new string[7]) { ClaimType = "P" };
            Assert.True(form.CheckForPage2Content(Claim("005010X222A1", body)));
        }
    }
}
