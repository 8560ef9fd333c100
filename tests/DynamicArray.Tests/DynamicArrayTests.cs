using DynamicArrayNamespace;
using HIPAAUtilities;
using Xunit;

public class DynamicArrayTests
{
    static string Show(string s) => s.Replace('\u00FE', '^').Replace('\u00FD', ']').Replace('\u00FC', '\\');

    [Fact]
    public void ElementsWriteThroughAppendLocateAndDelete()
    {
        var claim = new DynamicArray();
        claim.Value(3, 2).StringValue = "472";
        claim.SubValue(3, 2, -1).StringValue = "D8";
        claim.SubValue(3, 2, -1).StringValue = "RD8";
        Assert.Equal("^^]472\\D8\\RD8", Show(claim.StringValue));
        Assert.Equal((3, 2, 3, 0), (claim.Count(), claim.Field(3).count, claim.Value(3, 2).count, claim.Value(9, 1).count));

        Assert.True(claim.Value(3, 2).Locate("RD8", out var pos, "AL"));
        Assert.Equal(3, pos);
        Assert.False(claim.Value(3, 2).Locate("ZZ", out pos));
        Assert.Equal(4, pos);

        claim.SubValue(3, 2, 1).Del();
        Assert.Equal("D8\\RD8", Show(claim.Value(3, 2)));
        Assert.Equal("", (string)claim.TextValue(3, 2, 9, 1));
    }

    [Theory]
    [InlineData("123.45", "MR2", "12345", "123.45")]
    [InlineData("100.00", "MR2-EDI", "10000", "100")]
    [InlineData("12/18/2026", "D4/", "21537", "12/18/2026")]
    [InlineData("20261218", "D2/", "21537", "12/18/26")]
    [InlineData("13:45", "MT", "49500", "13:45")]
    public void ConversionsRoundTrip(string input, string conversion, string stored, string shown)
    {
        var record = new DynamicArray();
        record.Iconv(input, conversion, 5, 1);
        Assert.Equal(stored, record.ExtractString(5, 1));
        Assert.Equal(shown, record.Oconv(conversion, 5, 1));
    }

    [Fact]
    public void X12DatesAndFieldsForDisplay()
    {
        Assert.Equal("12/01/2026-12/18/2026", StringFunc.DateFormat("20261201-20261218", "RD8"));
        Assert.Equal("12/18/2026", StringFunc.Range(StringFunc.DateFormat("20261201-20261218", "RD8"), 2, "-"));
        Assert.Equal("13:45", "1345".DateFormat("TM"));
        Assert.Equal("bad", StringFunc.DateFormat("bad", "D8"));
        Assert.Equal("(212) 555-0100", "2125550100".Phone());
        Assert.Equal("AB  ", StringFunc.Format("AB", "!@@@@"));
        Assert.Equal("$1,234.50", "1234.5".FormatC());
        Assert.Equal(new[] { "aaa bbb", "ccc" }, StringFunc.Split("aaa bbb ccc", 8));
    }
}
