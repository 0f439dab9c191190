// Stand-in for System.Windows.Forms.DataVisualization.Charting. Mono ships that assembly, but its
// Chart throws NotImplementedException in ChartAreas.Add, so Bodepas could not open. Only the
// types and members that Bodepas, its designer and the Chart2D callers use are here: the chart
// keeps what is set, SaveImage and Printing.PrintPaint draw its series as lines, and HitTest
// reports the data point at a position.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Keeps most settings without using them. Drawing and hit testing use only each series'
    /// points, color, width, chart area name and axis type, and the logarithm flag of its area's x
    /// axis. Axis minimum, maximum and interval, grids, cursors and chart types change nothing.
    /// Several enums here hold only a few of the library's members, so their numeric values can
    /// differ: in the library SeriesChartType begins Point, FastPoint, Bubble, Line.
    /// </summary>
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum SeriesChartType { Point, Line }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartImageFormat { Jpeg, Png, Bmp }
    public enum GradientStyle { None, TopBottom }
    public enum ChartHatchStyle { None, BackwardDiagonal }
    public enum ChartColorPalette { None, Bright }
    public enum ChartDashStyle { NotSet, Dot }
    public enum DateTimeIntervalType { Auto, Number }
    public enum TickMarkStyle { None, OutsideArea }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; }
        public double Interval { get; set; }
        public TickMarkStyle TickMarkStyle { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public bool IsPositionedInside { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public AxisEnabled Enabled { get; set; }
        public bool IsLogarithmic { get; set; }
        public bool IsStartedFromZero { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public double Crossing { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public Grid MajorTickMark { get; } = new Grid();
        public Grid MinorTickMark { get; } = new Grid();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public List<object> CustomLabels { get; } = new List<object>();
    }

    public class Cursor
    {
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public double Position { get; set; }
        public bool AutoScroll { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition Position { get; set; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new[] { y };
        }

        public override string ToString()
        {
            return "X=" + XValue + ", Y=" + YValues[0];
        }
    }

    public class DataPointCollection : List<DataPoint>
    {
        public int AddXY(double x, double y)
        {
            Add(new DataPoint(x, y));
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        /// <summary>
        /// Black by default here. In the library a series' color starts empty and is filled from
        /// the palette when the chart is drawn.
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        /// <summary>
        /// Defaults to Point here, whereas the library's default chart type is Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public string ChartArea { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        public Series Add(string name)
        {
            Series s = new Series { Name = name };
            Add(s);
            return s;
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public object Object { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        public int X { get; set; }
        public int Y { get; set; }
        public string Text { get; set; }
    }

    public class PrintingManager
    {
        private readonly Chart chart;

        public PrintingManager(Chart chart)
        {
            this.chart = chart;
        }

        public PrintDocument PrintDocument { get; set; }

        public void PrintPaint(Graphics g, Rectangle position)
        {
            chart.DrawSeries(g, position);
        }

        public void Print(bool showPrintDialog)
        {
            // showPrintDialog is ignored and the document prints at once. The library shows a
            // print dialog first when it is true.
            PrintDocument.Print();
        }

        public void PrintPreview()
        {
            new PrintPreviewDialog { Document = PrintDocument }.ShowDialog();
        }
    }

    /// <summary>
    /// Draws nothing on screen, since it has no paint code, unlike the library's Chart.
    /// GetToolTipText is never raised, and BeginInit and EndInit do nothing.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Printing = new PrintingManager(this);
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public PrintingManager Printing { get; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartColorPalette Palette { get; set; }

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public void BeginInit() { }
        public void EndInit() { }

        public void SaveImage(string fileName, ChartImageFormat format)
        {
            // Only the series lines are drawn, without the axes, grid, titles and legend that the
            // library renders. The image is at least 100 by 100 pixels.
            using (Bitmap bmp = new Bitmap(Math.Max(Width, 100), Math.Max(Height, 100)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    DrawSeries(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                ImageFormat f = format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg
                    : format == ChartImageFormat.Png ? ImageFormat.Png : ImageFormat.Bmp;
                bmp.Save(fileName, f);
            }
        }

        /// <summary>
        /// Reports the data point whose drawn position lies within 4 pixels of (x, y).
        /// </summary>
        public HitTestResult HitTest(int x, int y, ChartElementType type)
        {
            // The requested element type is ignored. Points are found by this stub's own scaling,
            // so the result can differ from what the library reports for the same pixel.
            HitTestResult result = new HitTestResult { ChartElementType = ChartElementType.Nothing };
            Rectangle r = ClientRectangle;
            foreach (Series s in Series)
                foreach (DataPoint p in s.Points)
                {
                    PointF q = Map(s, p, r);
                    if (Math.Abs(q.X - x) <= 4 && Math.Abs(q.Y - y) <= 4)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Object = p;
                        return result;
                    }
                }
            return result;
        }

        internal void DrawSeries(Graphics g, Rectangle r)
        {
            foreach (Series s in Series)
            {
                if (s.Points.Count < 2) continue;
                PointF[] pts = new PointF[s.Points.Count];
                for (int i = 0; i < pts.Length; i++) pts[i] = Map(s, s.Points[i], r);
                using (Pen pen = new Pen(s.Color, s.BorderWidth))
                    g.DrawLines(pen, pts);
            }
        }

        /// <summary>
        /// Scales a point into r: x over the range of all series of the same chart area, y over
        /// the series of the same axis; a logarithmic x axis is scaled by its logarithm.
        /// </summary>
        private PointF Map(Series s, DataPoint p, Rectangle r)
        {
            ChartArea area = ChartAreas.Find(a => a.Name == s.ChartArea);
            bool log = area != null && area.AxisX.IsLogarithmic;
            double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
            foreach (Series t in Series)
            {
                if (t.ChartArea != s.ChartArea) continue;
                foreach (DataPoint q in t.Points)
                {
                    double x = log ? Math.Log10(q.XValue) : q.XValue;
                    x0 = Math.Min(x0, x); x1 = Math.Max(x1, x);
                    if (t.YAxisType != s.YAxisType) continue;
                    y0 = Math.Min(y0, q.YValues[0]); y1 = Math.Max(y1, q.YValues[0]);
                }
            }
            double px = log ? Math.Log10(p.XValue) : p.XValue;
            double fx = x1 > x0 ? (px - x0) / (x1 - x0) : 0.5;
            double fy = y1 > y0 ? (p.YValues[0] - y0) / (y1 - y0) : 0.5;
            return new PointF((float)(r.Left + 10 + fx * (r.Width - 20)), (float)(r.Bottom - 10 - fy * (r.Height - 20)));
        }
    }
}
