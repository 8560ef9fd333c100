/*
 * Writes 837 text to a temp file, parses it with Handlers837 and collects every claim the parser
 * announces. The tests check claim fields, files the parser rejects, and the claim limit. Parse
 * also serves the other test classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using Xunit;

namespace HIPAAClaimMaster.Tests
{
    public class ParserTests
    {
        /// <summary>
        /// All files share one folder, so a repeated name overwrites the earlier file.
        /// </summary>
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "hcm-tests", "parser");

        internal static List<DynamicArray> Parse(string text, string name, Action<Handlers837> setup = null)
        {
            var path = Edi837.Write(Dir, name, text);
            var hndl = new Handlers837(false) { ShortFileName = name };
            var claims = new List<DynamicArray>();
            // Copies ItemClaim through StringValue at each ClaimIsReady, so each entry holds its
            // own copy rather than the handler's object.
            hndl.ClaimIsReady += (s, e) => claims.Add(new DynamicArray(hndl.ItemClaim.StringValue));
            // Runs after the ClaimIsReady subscription and before Parse, so tests can set options
            // and add handlers.
            setup?.Invoke(hndl);
            hndl.Parse(path);
            return claims;
        }

        [Fact]
        public void ReadsOneClaimOfEachKind()
        {
            var prof = Parse(Edi837.Text("005010X222A1", Edi837.Professional), "p.837");
            var inst = Parse(Edi837.Text("005010X223A2", Edi837.Institutional), "i.837");
            var dent = Parse(Edi837.Text("005010X224A2", Edi837.Dental), "d.837");

            Assert.Single(prof);
            var claim = prof[0];
            Assert.Equal("P", claim.Field(130).StringValue);
            Assert.Equal("CLAIM001", claim.Field(110).StringValue);
            Assert.Equal("DOE", claim.Field(60).StringValue);
            Assert.Equal("DOE", claim.Field(90).StringValue);
            Assert.Equal("ACME INSURANCE", claim.Value(80, 1).StringValue);
            Assert.Equal("2", claim.Field(131).StringValue);
            Assert.Equal("p.837", claim.Field(11).StringValue);
            Assert.Equal("T", claim.Field(12).StringValue);
            Assert.Equal("I", Assert.Single(inst).Field(130).StringValue);
            Assert.Equal("D", Assert.Single(dent).Field(130).StringValue);
        }

        [Fact]
        public void RejectsFilesItCannotRead()
        {
            Assert.Throws<ApplicationException>(() => Parse("not an EDI file", "x.txt"));
            // 5010 requires ST03 to repeat GS08.
            Assert.Throws<ApplicationException>(() => Parse(Edi837.Text("005010X222A1", Edi837.Professional, "005010X223A2"), "st.837"));
            // A version that names no claim type.
            Assert.Throws<ApplicationException>(() => Parse(Edi837.Text("005010X999", Edi837.Professional), "v.837"));
        }

        [Fact]
        public void StopsAtTheClaimLimit()
        {
            var body = new List<string>(Edi837.Professional);
            // Adds a second claim with its own line, one more than the limit of 1 set below.
            body.AddRange(new[] { "CLM*CLAIM009*70***11:B:1*Y*A*Y*Y", "LX*1", "SV1*HC:99212*70*UN*1***1" });
            bool exceeded = false;
            var claims = Parse(Edi837.Text("005010X222A1", body), "two.837", h =>
            {
                h.MaxClaimsQuantity = 1;
                h.MaxClaimQuantityExceeded += (s, e) => exceeded = true;
            });
            Assert.True(exceeded);
            // Only the first claim reaches the list, while the second raises
            // MaxClaimQuantityExceeded.
            Assert.Equal("CLAIM001", Assert.Single(claims).Field(110).StringValue);
        }
    }
}
