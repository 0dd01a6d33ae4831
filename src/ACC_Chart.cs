/*
 * Displays accelerometer time series in two ZedGraph panes: the raw x, y, z series in the top
 * pane, and the xc, yc, zc series plus the ex event series in the bottom pane. The public lists
 * are shared state; they are filled from outside or by loading a CSV, and every redraw reads them
 * by index against the time list t. A timer started on load rebuilds both panes on each tick until
 * a file is loaded. FilterX and FilterY keep their own sample histories between calls, and
 * check_ex keeps run counters, so each call must be the next sample in sequence. The calibration
 * methods find rotation angles from the mean of the newest samples.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SELVOMEX
{
    public partial class ACC_Chart : Form
    {
        /// <summary>
        /// Parallel series: index i of every value list belongs to the timestamp t[i], so t must be
        /// at least as long as any list that is plotted.
        /// </summary>
        public List<double> x = new List<double>();
        public List<double> y = new List<double>();
        public List<double> z = new List<double>();
        public List<double> xc = new List<double>();
        public List<double> yc = new List<double>();
        public List<double> zc = new List<double>();
        public List<double> s = new List<double>();
        public List<double> ex = new List<double>();
        public List<DateTime> t = new List<DateTime>();
        /// <summary>
        /// Rotation angles in radians about the x, y and z axes, set by CalibrateG (al, be) and
        /// CalibrateV (ga).
        /// </summary>
        public double al, be, ga;
        /// <summary>
        /// Input and output histories for FilterX (xv, yv) and FilterY (xv_, yv_); only indices 0
        /// to 3 are read or written.
        /// </summary>
        private double[] xv = new double[7], yv = new double[7], xv_ = new double[7], yv_ = new double[7];
        /// <summary>
        /// Counts of consecutive samples beyond each threshold in check_ex; each resets to 0 on the
        /// first sample inside it.
        /// </summary>
        private int ex_brake = 0, ex_acc = 0, ex_left = 0, ex_right = 0;
        public ACC_Chart()
        {
            InitializeComponent();
        }

        private void ACC_Chart_Load(object sender, EventArgs e)
        {
            //start updatetimer
            UpdateTimer.Start();
        }

        /// <summary>
        /// Builds a point list by pairing data[i] with t[i], so a time list shorter than the data
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void Graph_add(GraphPane pane, List<double> data, List<DateTime> time, string text, Color color, bool axis2)
        {
            PointPairList list1 = new PointPairList();

            for (int i = 0; i < data.Count; i++)
            {
                XDate newdate = new XDate(time[i]);
                list1.Add(newdate, data[i]);
            }

            //date/time x axis
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "HH:mm:ss.fff";

            //drawto graph
            LineItem myCurve = pane.AddCurve(text, list1, color, SymbolType.None);
            myCurve.IsY2Axis = axis2;
            zedGraph.AxisChange();                
            zedGraph.Invalidate();
        }
        /// <summary>
        /// Clears both panes and re-adds every curve from the current lists, so each call redraws
        /// all data rather than appending.
        /// </summary>
        private void execute_graph()
        {
            GraphPane myPane = zedGraph.GraphPane;
            GraphPane myPane1 = zedGraph2.GraphPane;
            myPane.CurveList.Clear();
            myPane1.CurveList.Clear();
            myPane.Y2Axis.IsVisible = true;
            myPane1.Y2Axis.IsVisible = true;

            Graph_add(myPane, x, t, "X", Color.Red, false);
           Graph_add(myPane, y, t, "Y", Color.Green, false);
           Graph_add(myPane, z, t, "Z", Color.Blue, false);
            Graph_add(myPane1, xc, t, "XC", Color.Red, false);
           Graph_add(myPane1, yc, t, "YC", Color.Green, false);
            Graph_add(myPane1, zc, t, "ZC", Color.Blue, false);

           Graph_add(myPane1, ex, t, "Ex", Color.Orange, false);
            
            zedGraph.AxisChange();                
            zedGraph.Invalidate();
            zedGraph2.AxisChange();
            zedGraph2.Invalidate();            
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            execute_graph();
        }
        private void zedGraph_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Third-order recursive filter: each call shifts the histories one place, stores the new
        /// input divided by 55.25, and forms the output from the four inputs with weights 1, 3, 3,
        /// 1 plus the last three outputs. Its history is kept in fields, so the output depends on
        /// every earlier call.
        /// </summary>
        public double FilterX(double newval)
        {
            xv[0] = xv[1]; xv[1] = xv[2]; xv[2] = xv[3];
            xv[3] = (newval / 55.25);
            yv[0] = yv[1]; yv[1] = yv[2]; yv[2] = yv[3];
            yv[3] = (xv[0] + xv[3]) + 3 * (xv[1] + xv[2]) + (0.2780599176 * yv[0]) + (-1.182893262 * yv[1]) + (1.7600418803 * yv[2]);
            return yv[3];
        }
        public double FilterY(double newval)
        {
            xv_[0] = xv_[1]; xv_[1] = xv_[2]; xv_[2] = xv_[3];
            xv_[3] = (newval / 55.25);
            yv_[0] = yv_[1]; yv_[1] = yv_[2]; yv_[2] = yv_[3];
            yv_[3] = (xv_[0] + xv_[3]) + 3 * (xv_[1] + xv_[2]) + (0.2780599176 * yv_[0]) + (-1.182893262 * yv_[1]) + (1.7600418803 * yv_[2]);
            return yv_[3];
        }
        /// <summary>
        /// Thresholds are the numeric inputs divided by 100; with the defaults, acceleration is x
        /// &gt; 0.2, braking is x &lt; -0.25, and left and right are y beyond ±0.35. A code is
        /// returned only on the 11th consecutive sample past a threshold. When several runs
        /// qualify, the order is acceleration 0.8, braking 0.6, left 0.4, right 0.2; otherwise the
        /// result is 0.
        /// </summary>
        public double check_ex(double x, double y)
        {
            if (x > (double)numericUpDown1.Value / 100)
                this.ex_acc++;
            else
                this.ex_acc = 0;
            if (x < (double)numericUpDown2.Value / 100 * -1)
                this.ex_brake++;
            else
                this.ex_brake = 0;
            if (y > (double)numericUpDown3.Value / 100)
                this.ex_left++;
            else
                this.ex_left = 0;
            if (y< (double)numericUpDown3.Value / 100 * -1)
                this.ex_right++;
            else
                this.ex_right = 0;
            if (this.ex_acc > 10)
                return 0.8;
            else if (this.ex_brake > 10)
                return 0.6;
            else if (this.ex_left > 10)
                return 0.4;
            else if (this.ex_right > 10)
                return 0.2;
            else return 0;
        }
        public struct vector
        {
            public double x;
            public double y;
            public double z;
        }
        /// <summary>
        /// RotateAlpha, RotateBeta and RotateGamma each rotate by a radians about the x, y and z
        /// axes respectively, leaving that axis component unchanged.
        /// </summary>
        public vector RotateAlpha(vector s, double a)
        {
            vector n;
            n.x = s.x;
            n.y = s.y * Math.Cos(a) - s.z * Math.Sin(a);
            n.z = s.y * Math.Sin(a) + s.z * Math.Cos(a);
            return n;
        }
        public vector RotateBeta(vector s, double a)
        {
            vector n;
            n.x = s.x * Math.Cos(a) + s.z * Math.Sin(a);
            n.y = s.y;
            n.z = s.z * Math.Cos(a) - s.x * Math.Sin(a);
            return n;
        }
        public vector RotateGamma(vector s, double a)
        {
            vector n;
            n.x = s.x * Math.Cos(a) - s.y * Math.Sin(a);
            n.y = s.x * Math.Sin(a) + s.y * Math.Cos(a);
            n.z = s.z;
            return n;
        }
        /// <summary>
        /// Tries 3600 angles in steps of π/1800 (0.1°) over a full turn, first about x to maximize
        /// z, then about y on the already rotated vector, which turns the measured gravity onto +z.
        /// The search starts from z = 0, so only positive results count. For a zero vector al stays
        /// 0, and be keeps its earlier value because it is not reset.
        /// </summary>
        public void CalibrateG(vector s)
        {
            al = 0;
            vector temp,max=new vector();
            max.z = 0;
            temp = s;
            for (int i = 0; i < 3600; i++)
            {
                vector n = RotateAlpha(temp, i * Math.PI / 1800);
                if (n.z > max.z)
                {
                    max = n;
                    al = i * Math.PI / 1800;
                }
            }
            max.z = 0;
            temp = RotateAlpha(temp, al);
            for (int i = 0; i < 3600; i++)
            {
                vector n = RotateBeta(temp, i * Math.PI / 1800);
                if (n.z > max.z)
                {
                    max = n;
                    be = i * Math.PI / 1800;
                }
            }
        }
        /// <summary>
        /// Depends on al and be from CalibrateG, which it applies first; it then searches the
        /// z-axis rotation that brings the result furthest toward +x.
        /// </summary>
        public void CalibrateV(vector s)
        {
            vector max = new vector();
            vector temp = RotateAlpha(s, al);
            temp = RotateBeta(temp, be);
            max.x = 0;
            for (int i = 0; i < 3600; i++)
            {
                vector n = RotateGamma(temp, i * Math.PI / 1800);
                if (n.x > max.x)
                {
                    max = n;
                    ga = i * Math.PI / 1800;
                }

            }
        }
        private void CalibrateBtn_Click(object sender, EventArgs e)
        {
            double a = 0, b = 0, c = 0;
            vector acc;
            // Sums the newest samples going backwards, and stops early when the list is shorter. y
            // and z are read at the same indices, so they must be at least as long as x.
            for (int i = x.Count - 1; i > x.Count - 100 && i >= 0; i--)
            {
                a += x[i];
                b += y[i];
                c += z[i];
            }
            a = a / 100;
            b = b / 100;
            c = c / 100;
            acc.x = a;
            acc.y = b;
            acc.z = c;

            CalibrateG(acc);

            // The unit x axis is calibrated as the forward direction after gravity has been
            // aligned.
            acc.x = 1;
            acc.y = 0;
            acc.z = 0;
            CalibrateV(acc);
        }

        private void OPENcsv_Click(object sender, EventArgs e)
        {
            if (txtOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Rows are appended to whatever the lists already hold. After the file is read,
                // the panes are redrawn once and the timer is stopped, so the plot stays on the
                // loaded data.
                System.IO.StreamReader inputFile = new System.IO.StreamReader(txtOpenFileDialog.FileName);
                string txtLine;
                while ((txtLine = inputFile.ReadLine()) != null)
                {
                    string[] sdata = txtLine.Split(';');
                    // Rows with 11 fields, or the 10 that Main writes to xyz.csv with this window open, fill all
                    // series. Rows with 6 fields fill only t, x, y, z and s. Any other field count is skipped.
                    if (sdata.Length < 5)
                    {
                        continue;
                    }
                    else if (sdata.Length == 11 || sdata.Length == 10)
                    {
                        t.Add(System.Convert.ToDateTime(sdata[0]));
                        x.Add(System.Convert.ToDouble(sdata[1]));
                        y.Add(System.Convert.ToDouble(sdata[2]));
                        z.Add(System.Convert.ToDouble(sdata[3]));
                        s.Add(System.Convert.ToDouble(sdata[4]));
                        xc.Add(System.Convert.ToDouble(sdata[5]));
                        yc.Add(System.Convert.ToDouble(sdata[6]));
                        zc.Add(System.Convert.ToDouble(sdata[7]));
                        ex.Add(System.Convert.ToDouble(sdata[8]));
                    }
                    else if (sdata.Length == 6)
                    {
                        t.Add(System.Convert.ToDateTime(sdata[0]));
                        x.Add(System.Convert.ToDouble(sdata[1]));
                        y.Add(System.Convert.ToDouble(sdata[2]));
                        z.Add(System.Convert.ToDouble(sdata[3]));
                        s.Add(System.Convert.ToDouble(sdata[4]));
                    }
                }
                inputFile.Close();
                this.execute_graph();
                UpdateTimer.Stop();

            }

        }


    }
}
