/*
 * Checks the parsing of charts.cfg lines into chartParams and of CAN rows into CANMsg.
 */
using System;
using System.IO;
using System.Linq;
using SELVOMEX;
using Xunit;

public class SmallClassesTests
{
    [Fact]
    public void ChartLine_GivesIdPeriodAndCurvesInOrder()
    {
        // The fields are id, period in ms, then label:pane curves; getMaxPaneNum gives the largest
        // pane, 3.
        chartParams p = chartParams.parse("7;100;U1:1;U2:3");
        Assert.Equal(7, p.id);
        Assert.Equal(100, p.period_ms);
        Assert.Equal(new[] { "U1", "U2" }, p.charts.Select(c => c.label));
        Assert.Equal(3, p.getMaxPaneNum());
    }

    [Fact]
    public void LineThatIsNotAChart_GivesNull()
    {
        Assert.Null(chartParams.parse("# id;period_ms;label:pane"));
        // A curve without its :pane part, like a comment line, yields null.
        Assert.Null(chartParams.parse("1;10;X"));
    }

    [Fact]
    public void CanFrameRow_IsDecoded()
    {
        bool show;
        // The four ID bytes are read little-endian, so 00 f1 fe 18 becomes 18FEF100, and the two
        // remaining bytes are the data, counted in brackets.
        CANMsg m = new CANMsg("00 f1 fe 18 01 02 ", out show);
        Assert.True(show);
        Assert.Equal("ID 18FEF100 [2] 01 02", m.parseCANMsg());
        Assert.Equal("00 f1 fe 18 01 02 ", m.ToString());
    }

    [Fact]
    public void CanTextRow_IsShownButNotDecoded()
    {
        bool show;
        CANMsg m = new CANMsg("CAN init ok", out show);
        Assert.True(show);
        Assert.Null(m.parseCANMsg());
    }
}
