// Stand-in for chart2d.dll (namespace ChartTool), the plot control of Bodepas, FormBodeBay, LISTFkl,
// LISTESpAblock and DataTools; no registry serves it. It keeps the curves that setPoint gives it
// (ten at most), hands them back, scales them and draws them with axes, grid, titles and a legend,
// x linear or logarithmic, with a left and a right y axis. The button flags that the designers set
// are plain properties: there is no button panel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ChartTool
{
    public class Chart2D : UserControl
    {
        private const int MaxCurves = 10;
        private readonly List<double[]>[] curves = new List<double[]>[MaxCurves];
        private readonly Color[] colors = new Color[MaxCurves];
        private double y2Min = double.NaN, y2Max = double.NaN, y2Step = double.NaN;

        public ToolTip toolTip2 = new ToolTip();

        public Chart2D()
        {
            for (int i = 0; i < MaxCurves; i++) curves[i] = new List<double[]>();
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        #region properties
        public string[] CurveNames { get; } = new string[MaxCurves];
        public bool[] IsY2 { get; set; } = new bool[MaxCurves];
        public bool XLOG { get; set; }
        public double XMin { get; set; } = double.NaN;
        public double XMax { get; set; } = double.NaN;
        public double YMin { get; set; } = double.NaN;
        public double YMax { get; set; } = double.NaN;
        public double XMajGrid { get; set; } = double.NaN;
        public double XMinGrid { get; set; }
        public double YMajGrid { get; set; } = double.NaN;
        public double YMinGrid { get; set; }
        public double XGap { get; set; }
        public double YGap { get; set; }
        public bool XGrid { get; set; } = true;
        public bool YGrid { get; set; } = true;
        public bool Y2Grid { get; set; }
        public AxisEnabled Y2Enabled { get; set; }
        public string TopTitle { get; set; } = "";
        public string BottomTitle { get; set; } = "";
        public bool Germanlanguage { get; set; }
        public Color CurveColor0 { get { return colors[0]; } set { colors[0] = value; } }
        public Color CurveColor1 { get { return colors[1]; } set { colors[1] = value; } }
        public Color CurveColor2 { get { return colors[2]; } set { colors[2] = value; } }
        public Color CurveColor3 { get { return colors[3]; } set { colors[3] = value; } }
        public Color CurveColor4 { get { return colors[4]; } set { colors[4] = value; } }
        public Color CurveColor5 { get { return colors[5]; } set { colors[5] = value; } }
        public Color CurveColor6 { get { return colors[6]; } set { colors[6] = value; } }
        public Color CurveColor7 { get { return colors[7]; } set { colors[7] = value; } }
        public Color CurveColor8 { get { return colors[8]; } set { colors[8] = value; } }
        public Color CurveColor9 { get { return colors[9]; } set { colors[9] = value; } }
        public bool AllClearButton { get; set; }
        public bool AutoScaleButton { get; set; }
        public bool BackColorButton { get; set; }
        public bool ButtonLinLog { get; set; }
        public bool ButtonPanel { get; set; }
        public bool ColorBlackButton { get; set; }
        public bool EditorButton { get; set; }
        public bool InfoButton { get; set; }
        public bool LastClearButton { get; set; }
        public bool LegendButton { get; set; }
        public bool LoadButton { get; set; }
        public bool PenScaleButton { get; set; }
        public bool PrintButton { get; set; }
        public bool SaveButton { get; set; }
        public bool ScallingButton { get; set; }
        public bool TitleButton { get; set; }
        public bool XGridButton { get; set; }
        public bool YGridButton { get; set; }
        public bool ZoomButton { get; set; }

        /// <summary>
        /// Number of curves in use: the highest curve holding points, plus one.
        /// </summary>
        public int Counter
        {
            get
            {
                for (int i = MaxCurves - 1; i >= 0; i--)
                    if (curves[i].Count > 0) return i + 1;
                return 0;
            }
        }

        public int[] CurvePoints
        {
            get { return Array.ConvertAll(curves, c => c.Count); }
        }
        #endregion

        #region curves
        public void setPoint(int curve, double x, double y)
        {
            curves[curve].Add(new[] { x, y });
        }

        public double[] getPoint(int curve, int i)
        {
            return (double[])curves[curve][i].Clone();
        }

        public double[,] getPoints(int curve)
        {
            double[,] p = new double[curves[curve].Count, 2];
            for (int i = 0; i < curves[curve].Count; i++)
            {
                p[i, 0] = curves[curve][i][0];
                p[i, 1] = curves[curve][i][1];
            }
            return p;
        }

        public void clearAll()
        {
            for (int i = 0; i < MaxCurves; i++) clear(i);
            Invalidate();
        }

        public void clearLast()
        {
            if (Counter > 0) clear(Counter - 1);
            Invalidate();
        }

        private void clear(int i)
        {
            curves[i].Clear();
            CurveNames[i] = null;
            IsY2[i] = false;
        }

        public void setY2(int curve, bool y2)
        {
            IsY2[curve] = y2;
        }

        public void updateNames()
        {
            Invalidate();
        }

        public void startDrawing()
        {
            Invalidate();
        }
        #endregion

        #region scaling
        /// <summary>
        /// x over all curves (only positive values when logarithmic), y over the curves of the
        /// left axis, rounded out to whole grid steps.
        /// </summary>
        public void autoScaling()
        {
            double[] x = range(0, c => true);
            if (x != null)
            {
                XMin = x[0];
                XMax = x[1];
                if (!XLOG)
                {
                    XMajGrid = nice(x[1] - x[0]);
                    XMin = Math.Floor(x[0] / XMajGrid) * XMajGrid;
                    XMax = Math.Ceiling(x[1] / XMajGrid) * XMajGrid;
                }
            }
            double[] y = range(1, c => !IsY2[c]);
            if (y != null)
            {
                YMajGrid = nice(y[1] - y[0]);
                YMin = Math.Floor(y[0] / YMajGrid) * YMajGrid;
                YMax = Math.Ceiling(y[1] / YMajGrid) * YMajGrid;
                if (YMax <= YMin) { YMin -= YMajGrid; YMax += YMajGrid; }
            }
            Invalidate();
        }

        public void autoscaleY2()
        {
            double[] y = range(1, c => IsY2[c]);
            if (y == null) return;
            y2Step = nice(y[1] - y[0]);
            y2Min = Math.Floor(y[0] / y2Step) * y2Step;
            y2Max = Math.Ceiling(y[1] / y2Step) * y2Step;
            if (y2Max <= y2Min) { y2Min -= y2Step; y2Max += y2Step; }
            Invalidate();
        }

        /// <summary>
        /// Gives both y axes the same number of grid steps, so that their grid lines coincide.
        /// </summary>
        public void Fix_YwithY2()
        {
            if (double.IsNaN(YMin) || double.IsNaN(YMax) || double.IsNaN(y2Min) || !(YMajGrid > 0)) return;
            int n1 = (int)Math.Round((YMax - YMin) / YMajGrid);
            int n2 = (int)Math.Round((y2Max - y2Min) / y2Step);
            int n = Math.Max(n1, n2);
            YMax = YMin + n * YMajGrid;
            y2Max = y2Min + n * y2Step;
            Invalidate();
        }

        private double[] range(int column, Predicate<int> use)
        {
            double min = double.MaxValue, max = double.MinValue;
            for (int c = 0; c < MaxCurves; c++)
            {
                if (!use(c)) continue;
                foreach (double[] p in curves[c])
                {
                    double v = p[column];
                    if (double.IsNaN(v) || double.IsInfinity(v) || (column == 0 && XLOG && v <= 0)) continue;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            return min > max ? null : new[] { min, max };
        }

        /// <summary>
        /// A step of 1, 2 or 5 times a power of ten that parts span into about eight.
        /// </summary>
        private static double nice(double span)
        {
            if (!(span > 0)) return 1;
            double raw = span / 8;
            double p = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / p;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * p;
        }
        #endregion

        #region drawing
        /// <summary>
        /// The designers' minimum size is scaled with the form, as the framework does; Mono leaves
        /// it unscaled, and the chart would outgrow its window.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            MinimumSize = new Size((int)(MinimumSize.Width * factor.Width), (int)(MinimumSize.Height * factor.Height));
            base.ScaleControl(factor, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            bool right = Y2Enabled == AxisEnabled.True || (Y2Enabled == AxisEnabled.Auto && range(1, c => IsY2[c]) != null);
            Rectangle plot = new Rectangle(70, 30, Width - (right ? 140 : 90), Height - 80);
            if (plot.Width < 20 || plot.Height < 20) return;

            double[] xd = range(0, c => true);
            double[] x = limits(XMin, XMax, xd);
            double[] y = limits(YMin, YMax, range(1, c => !IsY2[c]));
            double[] y2 = limits(y2Min, y2Max, range(1, c => IsY2[c]));
            if (XLOG)
            {
                if (!(x[0] > 0)) x[0] = xd != null ? xd[0] : 1;
                if (!(x[1] > x[0])) x[1] = 10 * x[0];
                x[0] = Math.Log10(x[0]);
                x[1] = Math.Log10(x[1]);
            }

            using (Font font = new Font("Arial", 8))
            using (Pen grid = new Pen(Color.LightGray))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(TopTitle, Font, Brushes.Black, plot.Left + plot.Width / 2, 8, center);
                g.DrawString(BottomTitle, Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + 22, center);

                // x grid: decades (with 2..9 between) when logarithmic, else whole steps
                if (XLOG)
                {
                    for (double d = Math.Floor(x[0]); d <= x[1]; d++)
                        for (int m = 1; m < 10; m++)
                        {
                            double lx = d + Math.Log10(m);
                            if (lx < x[0] || lx > x[1]) continue;
                            float px = scale(lx, x, plot.Left, plot.Right);
                            if (XGrid) g.DrawLine(m == 1 ? Pens.Gray : grid, px, plot.Top, px, plot.Bottom);
                            if (m == 1) g.DrawString(Math.Pow(10, d).ToString("G3"), font, Brushes.Black, px, plot.Bottom + 3, center);
                        }
                }
                else
                {
                    double step = steps(XMajGrid, x);
                    for (double v = Math.Ceiling(x[0] / step) * step; v <= x[1] + step / 1e6; v += step)
                    {
                        float px = scale(v, x, plot.Left, plot.Right);
                        if (XGrid) g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                        g.DrawString(round(v, step), font, Brushes.Black, px, plot.Bottom + 3, center);
                    }
                }

                double ys = steps(YMajGrid, y);
                for (double v = Math.Ceiling(y[0] / ys) * ys; v <= y[1] + ys / 1e6; v += ys)
                {
                    float py = scale(v, y, plot.Bottom, plot.Top);
                    if (YGrid) g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    g.DrawString(round(v, ys), font, Brushes.Black, plot.Left - 3, py - 6, new StringFormat { Alignment = StringAlignment.Far });
                }
                if (right)
                {
                    double s2 = steps(y2Step, y2);
                    for (double v = Math.Ceiling(y2[0] / s2) * s2; v <= y2[1] + s2 / 1e6; v += s2)
                    {
                        float py = scale(v, y2, plot.Bottom, plot.Top);
                        if (Y2Grid) g.DrawLine(grid, plot.Left, py, plot.Right, py);
                        g.DrawString(round(v, s2), font, Brushes.Black, plot.Right + 3, py - 6);
                    }
                }
                g.DrawRectangle(Pens.Black, plot);

                // curves, broken where a value is not finite
                g.SetClip(plot);
                for (int c = 0; c < MaxCurves; c++)
                {
                    double[] yr = IsY2[c] ? y2 : y;
                    List<PointF> line = new List<PointF>();
                    using (Pen pen = new Pen(colors[c].IsEmpty ? Color.Black : colors[c], 1.5f))
                    {
                        foreach (double[] p in curves[c])
                        {
                            double px = XLOG ? (p[0] > 0 ? Math.Log10(p[0]) : double.NaN) : p[0];
                            if (double.IsNaN(px) || double.IsNaN(p[1]) || double.IsInfinity(p[1]) || double.IsInfinity(px))
                            {
                                drawLine(g, pen, line);
                                continue;
                            }
                            line.Add(new PointF(scale(px, x, plot.Left, plot.Right), scale(p[1], yr, plot.Bottom, plot.Top)));
                        }
                        drawLine(g, pen, line);
                    }
                }
                g.ResetClip();

                // legend
                int ly = plot.Top + 4;
                for (int c = 0; c < MaxCurves; c++)
                {
                    if (curves[c].Count == 0 || string.IsNullOrEmpty(CurveNames[c])) continue;
                    using (Pen pen = new Pen(colors[c].IsEmpty ? Color.Black : colors[c], 2))
                        g.DrawLine(pen, plot.Right - 160, ly + 6, plot.Right - 140, ly + 6);
                    g.DrawString(CurveNames[c], font, Brushes.Black, plot.Right - 136, ly);
                    ly += 14;
                }
            }
        }

        private static void drawLine(Graphics g, Pen pen, List<PointF> line)
        {
            if (line.Count > 1) g.DrawLines(pen, line.ToArray());
            line.Clear();
        }

        /// <summary>
        /// The set limits, or the data's where one is not set; an empty range is widened by one.
        /// </summary>
        private double[] limits(double min, double max, double[] data)
        {
            double lo = double.IsNaN(min) ? (data == null ? 0 : data[0]) : min;
            double hi = double.IsNaN(max) ? (data == null ? 1 : data[1]) : max;
            if (hi <= lo) { lo -= 1; hi += 1; }
            return new[] { lo, hi };
        }

        private static double steps(double step, double[] r)
        {
            double n = (r[1] - r[0]) / step;
            return step > 0 && n >= 1 && n <= 40 ? step : nice(r[1] - r[0]);
        }

        private static string round(double v, double step)
        {
            return (Math.Abs(v) < step / 1e6 ? 0 : v).ToString("G4");
        }

        private static float scale(double v, double[] r, float from, float to)
        {
            double f = from + (v - r[0]) / (r[1] - r[0]) * (to - from);
            return (float)Math.Max(-1e5, Math.Min(1e5, f));
        }
        #endregion
    }
}
