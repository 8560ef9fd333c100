/*
 * Checks the code tables used when printing. Claim tables and claim status tables return
 * descriptions for known codes and an empty string for unknown, empty or null keys. Codeset lookup
 * retries a key with its dots removed, then falls back to the key itself or to an empty string.
 */
using CodeSets;
using Xunit;

namespace HIPAAPrinter.Tests
{
    public class CodeTableTests
    {
        [Fact]
        public void ClaimTables_GiveDescriptions_AndEmptyForUnknownCodes()
        {
            Assert.Equal("Self", Dictionaries.RelationshipCode["18"]);
            Assert.Equal("", Dictionaries.IDCode["??"]);
            // A null key gives an empty string instead of throwing.
            Assert.Equal("", Dictionaries.IDCode[null]);
        }

        [Fact]
        public void ClaimStatusTables_GiveDescriptions_AndEmptyForUnknownCodes()
        {
            Assert.Equal("Finalized/Payment - The claim/line has been paid", DictionaryCS.GetStatusCategory("F1"));
            Assert.Equal("Claim Number", DictionaryCS.GetREFcode("D9"));
            Assert.Equal("", DictionaryCS.GetClaimStatusCode("no such code"));
            Assert.Equal("", DictionaryCS.StatusCategory[""]);
        }

        [Theory]
        [InlineData("0250", true, "Pharmacy")]
        [InlineData("02.50", true, "Pharmacy")]     // retried without the dots
        [InlineData("9999", true, "9999")]
        [InlineData("9999", false, "")]
        public void CodesetLookUp_RetriesWithoutDots_ThenGivesKeyOrEmpty(string key, bool returnKey, string expected)
        {
            // Trace: "02.50" misses, is retried as "0250" and finds Pharmacy. "9999" misses both
            // times, so it comes back as the key when returnKey is true and as "" otherwise.
            Assert.Equal(expected, DictionariesWithCodeSets.RefLookUpInDict(key, Dictionaries.RevenueCodes, returnKey));
        }
    }
}
