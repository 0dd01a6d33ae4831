using System;
using System.Collections.Generic;

namespace SELVOMEX
{
    /// <summary>
    /// One chart of charts.cfg (Main.readChartConfig): the chart id of the debug chart packets
    /// (0x1B), the time between two samples of a curve, and the curves in the order their samples
    /// are interleaved in a packet. A line is "id;period_ms;label:pane;label:pane...", for example
    /// "1;10;X:1;Y:1;Z:2". Panes are numbered from 1; Config shows two of them on one ZedGraph pane.
    /// </summary>
    public class chartParams
    {
        public int id;
        public int period_ms;
        public List<chartCurve> charts = new List<chartCurve>();

        // Returns null, not an exception, for a line that is not a chart (empty, a comment, a bad number).
        public static chartParams parse(string line)
        {
            string[] f = line.Split(';');
            chartParams p = new chartParams();
            if (f.Length < 3 || !int.TryParse(f[0], out p.id) || !int.TryParse(f[1], out p.period_ms))
                return null;
            for (int i = 2; i < f.Length; i++)
            {
                string[] c = f[i].Split(':');
                chartCurve curve = new chartCurve();
                if (c.Length != 2 || !int.TryParse(c[1], out curve.pane))
                    return null;
                curve.label = c[0];
                p.charts.Add(curve);
            }
            return p;
        }

        public int getMaxPaneNum()
        {
            int max = 0;
            foreach (chartCurve c in charts)
                max = Math.Max(max, c.pane);
            return max;
        }
    }

    public class chartCurve
    {
        public string label;
        public int pane;
        public List<chartPoint> points = new List<chartPoint>();
    }

    public class chartPoint
    {
        public DateTime time;
        public int value;

        public chartPoint(DateTime time, int value)
        {
            this.time = time;
            this.value = value;
        }
    }
}
