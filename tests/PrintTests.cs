/*
 * Checks the Code 128 B bar widths for a one-digit code, and that an empty code gives no bars.
 */
using Misc;
using Xunit;

public class PrintTests
{
    [Fact]
    public void Label_BarsAreCode128BOfTheCode()
    {
        // "1": start B, '1' (value 17), check value (104 + 17) % 103 = 18, stop.
        Assert.Equal("211214" + "123221" + "223211" + "2331112", PrintBarCodeClass.Encode("1"));
        // A one-digit change in the code changes the bars.
        Assert.NotEqual(PrintBarCodeClass.Encode("220300900040"), PrintBarCodeClass.Encode("220300900041"));
    }

    [Fact]
    public void Label_EmptyCodeHasNoBars()
    {
        Assert.Equal("", PrintBarCodeClass.Encode(""));
    }
}
