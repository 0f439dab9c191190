using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ChartTool;
using Xunit;

namespace RegCsharp.Tests
{
    public class BodeTests
    {
        /// <summary>
        /// Open input -> summing point -> PT1 (K = 1, T = 1) -> output.
        /// </summary>
        private static MainForm Chain()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.Summierstelle;
            Ui.Click(d, 48, 108);
            Ui.Place(d, DrawArea.DrawBlockType.PT1, 120, 108, "1", "1");
            Ui.Line(d, 0, 108, 48, 108);
            Ui.Line(d, 48, 108, 96, 108);
            Ui.Line(d, 144, 108, 192, 108);
            return m;
        }

        /// <summary>
        /// Menu Bode-Diagramm or Ortskurve with Bode0 answered: start omega, input, output, plain
        /// or multiple plot. Returns the new Bodepas window.
        /// </summary>
        internal static Bodepas Plot(MainForm m, string menu, string omega, string input, string output, string ok = "ok1", List<string> seen = null)
        {
            List<string> all = Ui.Dialogs(() => Ui.Menu(m, menu), f =>
            {
                if (!(f is Bode0)) return;
                Ui.Text(f, "Edit1", omega);
                Ui.Text(f, "Edit2", input);
                Ui.Text(f, "Edit3", output);
                Ui.Press(f, ok);
            });
            if (seen != null) seen.AddRange(all);
            return m.drawArea1.Tbodedg[m.drawArea1.Tbodedg.Count - 1];
        }

        [Fact]
        public void BodePlotOfOpenInputThroughPT1IsMinus3dBAndMinus45DegreesAtOmega1()
        {
            MainForm m = Chain();
            Bodepas b = Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            Chart2D c = b.chart2D1;
            Assert.Equal(71, m.drawArea1.WirkungsList[0].knr);
            Assert.Equal(2, c.Counter);
            Assert.Equal(1.0, c.getPoint(0, 0)[0], 6);
            Assert.Equal(-3.0103, c.getPoint(0, 0)[1], 3);
            Assert.Equal(-45.0, c.getPoint(1, 0)[1], 3);
            Assert.True(c.IsY2[1]);
            Assert.True(c.XLOG);
            // without a design the window offers none of its parts
            Assert.False(Ui.Get<ToolStripMenuItem>(b, "reglerauslegungToolStripMenuItem").Enabled);
            Assert.False(Ui.Get<Panel>(b, "panel1").Visible);
            b.Close();
            m.Dispose();
        }

        [Fact]
        public void SampledControllerHasTheMagnitudeOfTheContinuousOneAndTheHalfSampleDelay()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            Ui.Line(d, 0, 108, 96, 108);
            Block reg = Ui.Place(d, DrawArea.DrawBlockType.aRegler, 120, 108, "2.5", "1.25");
            reg.t2 = 0.2;
            Bodepas b = Plot(m, "bodeToolStripMenuItem", "1000", "71", "1");
            // 2.5 (1 + 1 / (j 1250) + j 200) exp(-j 1000 * 0.005 / 2)
            Assert.Equal(20 * Math.Log10(2.5 * Math.Sqrt(1 + Math.Pow(200 - 0.0008, 2))), b.chart2D1.getPoint(0, 0)[1], 3);
            Assert.Equal((Math.Atan(200 - 0.0008) - 2.5) * 180 / Math.PI, b.chart2D1.getPoint(1, 0)[1], 3);
            b.Close();
            m.Dispose();
        }

        [Fact]
        public void MinusFeedbackGivesTheClosedLoopInTheBodeCalculator()
        {
            Block pt1, p;
            MainForm m = EditorTests.Loop(out pt1, out p);
            Ui.Menu(m, "bodeRechnerToolStripMenuItem");
            FormBodeBay f = Ui.Get<FormBodeBay>(m, "formBodeBay");
            Ui.Call(f, "FormBodeBay_Activated", f, EventArgs.Empty);
            Ui.Get<NumericUpDown>(f, "nuDOmega").Value = 1;
            Ui.Get<Button>(f, "butNewCalc").PerformClick();
            Chart2D c = f.chart2D1;
            // 1 / (2 + j): -6.99 dB
            Assert.Equal(-6.9897, c.getPoint(0, 0)[1], 3);
            Assert.Equal(1.0, c.getPoint(0, 0)[0], 6);
            f.Close();
            Assert.False(f.Visible);
            m.Dispose();
        }

        [Fact]
        public void OpenInputsAreNumberedFrom71InTheirSignalPaths()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.Summierstelle;
            Ui.Click(d, 48, 108);
            Block pt1 = Ui.Place(d, DrawArea.DrawBlockType.PT1, 120, 108);
            Ui.Line(d, 0, 108, 48, 108);
            Ui.Line(d, 48, 180, 48, 108);
            Ui.Line(d, 48, 108, 96, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Minus;
            Ui.Click(d, 48, 144);
            d.EingaengeBelegen();
            Assert.Equal(new[] { 71, 72 }, new[] { d.WirkungsList[0].knr, d.WirkungsList[1].knr });
            Assert.Equal(new[] { 71, -72 }, pt1.e.ToArray());
            Assert.Equal(0, d.WirkungsList[2].knr);
            m.Dispose();
        }

        [Fact]
        public void PolarPlotShowsRealAgainstImaginaryPart()
        {
            MainForm m = Chain();
            Bodepas b = Plot(m, "ortskurveToolStripMenuItem", "1", "71", "1");
            Chart2D c = b.chart2D1;
            Assert.Equal(1, c.Counter);
            Assert.Equal(0.5, c.getPoint(0, 0)[0], 6);
            Assert.Equal(-0.5, c.getPoint(0, 0)[1], 6);
            Assert.False(c.XLOG);
            // the menu of the window switches to the Bode view
            Ui.Get<ToolStripMenuItem>(b, "ortskurveBodediagrammToolStripMenuItem").PerformClick();
            Assert.Equal(2, c.Counter);
            Assert.Equal(-3.0103, c.getPoint(0, 0)[1], 3);
            b.Close();
            m.Dispose();
        }

        [Fact]
        public void MultiplePlotKeepsEarlierCurvesAndTheSixthWindowClosesTheFirst()
        {
            MainForm m = Chain();
            Bodepas first = Plot(m, "bodeToolStripMenuItem", "1", "71", "1", "ok2");
            m.drawArea1.BlocksList[0].k = 10;
            Bodepas second = Plot(m, "bodeToolStripMenuItem", "1", "71", "1", "ok2");
            Assert.Equal(4, second.chart2D1.Counter);
            Assert.Equal(-3.0103, second.chart2D1.getPoint(0, 0)[1], 3);
            Assert.Equal(20 - 3.0103, second.chart2D1.getPoint(2, 0)[1], 3);
            for (int i = 0; i < 3; i++) Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            Assert.Equal(5, DrawArea.bodezahl);
            List<string> seen = new List<string>();
            Plot(m, "bodeToolStripMenuItem", "1", "71", "1", "ok1", seen);
            Assert.Equal(2, seen.Count);
            Assert.Equal(5, DrawArea.bodezahl);
            Assert.DoesNotContain(first, m.drawArea1.Tbodedg);
            Assert.True(first.IsDisposed || !first.Visible);
            foreach (Bodepas b in m.drawArea1.Tbodedg.ToArray()) b.Close();
            Assert.Equal(0, DrawArea.bodezahl);
            m.Dispose();
        }

        [Fact]
        public void ScrollingShiftsTheFrequencyRangeAndRedraws()
        {
            MainForm m = Chain();
            Bodepas b = Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            HScrollBar bar = Ui.Get<HScrollBar>(b, "ScrollBarH");
            Ui.Call(b, "ScrollBarH_Scroll", bar, new ScrollEventArgs(ScrollEventType.LargeIncrement, 50));
            Ui.Call(b, "ScrollBarH_Scroll", bar, new ScrollEventArgs(ScrollEventType.EndScroll, 50));
            Assert.Equal(10.0, m.drawArea1.omega, 9);
            Assert.Equal(2, b.chart2D1.Counter);
            Assert.Equal(10.0, b.chart2D1.getPoint(0, 0)[0], 6);
            Assert.Equal(256, b.chart2D1.CurvePoints[0]);
            b.Close();
            m.Dispose();
        }
    
        private static FormBodeBay Calculator(MainForm m)
        {
            Ui.Menu(m, "bodeRechnerToolStripMenuItem");
            FormBodeBay f = Ui.Get<FormBodeBay>(m, "formBodeBay");
            Ui.Call(f, "FormBodeBay_Activated", f, EventArgs.Empty);
            Ui.Get<NumericUpDown>(f, "nuDOmega").Value = 1;
            Ui.Get<Button>(f, "butNewCalc").PerformClick();
            return f;
        }

        [Fact]
        public void BodeCalculatorSavesTheComputedCurveAsBdf()
        {
            MainForm m = Chain();
            FormBodeBay f = Calculator(m);
            string file = Path.Combine(Path.GetTempPath(), "calc-test.bdf");
            Ui.Dialogs(() => Ui.Get<Button>(f, "butSaveCurve").PerformClick(), d => Ui.File(d, file));
            string[] first = File.ReadAllLines(file)[0].Split(' ');
            File.Delete(file);
            Assert.Equal(1 / (2 * Math.PI), double.Parse(first[0]), 9);
            Assert.Equal(-3.0103, double.Parse(first[1]), 3);
            Assert.Equal(-45, double.Parse(first[2]), 3);
            f.Close();
            m.Dispose();
        }

        [Fact]
        public void BodeCalculatorRecallsStoredCurvesAndDrawsLoadedOnes()
        {
            MainForm m = Chain();
            FormBodeBay f = Calculator(m);
            Ui.Get<Button>(f, "butStoCurve").PerformClick();
            Ui.Get<Button>(f, "butStoreFix").PerformClick();
            DataGridView ram = Ui.Get<DataGridView>(f, "dataGridViewRAM");
            Assert.Equal(1, ram.RowCount);
            Ui.Call(f, "dataGridViewRAM_CellClick", ram, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(2, f.chart2D1.Counter);
            Assert.Equal(f.chart2D1.getPoint(0, 10)[1], f.chart2D1.getPoint(1, 10)[1]);
            Ui.Get<Button>(f, "butStoreFix").PerformClick();
            Ui.Dialogs(() => Ui.Get<Button>(f, "butLoadCurve").PerformClick(), d =>
            {
                if (d is frmLoadOptions)
                    Ui.Later(d, () =>
                    {
                        ((frmLoadOptions)d).textBox1.Text = "1 -3 -45\r\n10 -20 -84\r\n";
                        Ui.Get<ToolStripButton>(d, "toolStripButtonOK").PerformClick();
                    });
            });
            Assert.Equal(3, f.chart2D1.Counter);
            Assert.Equal(new[] { 2 * Math.PI, -3 }, f.chart2D1.getPoint(2, 0));
            f.Close();
            m.Dispose();
        }

        [Fact]
        public void BodeWindowSavesItsCurvesAsAsciiAndItsImage()
        {
            MainForm m = Chain();
            Bodepas b = Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            string file = Path.Combine(Path.GetTempPath(), "ascii-test.bdf");
            Ui.Dialogs(() => Ui.Call(b, "speichernAlsASCIIDateiToolStripMenuItem_Click", b, EventArgs.Empty), d =>
            {
                if (Ui.IsFileDialog(d)) Ui.File(d, file);
                else Ui.Press(d, "ok1");
            });
            string[] first = File.ReadAllLines(file)[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            File.Delete(file);
            Assert.Equal(-3.0103, double.Parse(first[1]), 3);
            Assert.Equal(-45, double.Parse(first[2]), 3);
            string image = Path.Combine(Path.GetTempPath(), "bode-test.png");
            Ui.Dialogs(() => Ui.Call(b, "saveImageAs_Click", b, EventArgs.Empty), d => Ui.File(d, image));
            using (System.Drawing.Image i = System.Drawing.Image.FromFile(image))
                Assert.True(i.Width > 0);
            File.Delete(image);
            b.Close();
            m.Dispose();
        }
}
}
