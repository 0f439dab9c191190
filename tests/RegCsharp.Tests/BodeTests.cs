/*
 * Drives the program's windows through the Ui helpers to check frequency responses from drawing to
 * plot. A block diagram is drawn on the MainForm's drawArea1, and the Bode or Ortskurve menu is
 * answered in the Bode0 dialog. The Chart2D curves of the resulting Bodepas window, or of the
 * FormBodeBay calculator, are then read back with getPoint and compared with values worked out by
 * hand. Most tests build on Chain, whose PT1 with K = 1 and T = 1 gives 1 / (1 + jω): at ω = 1
 * that is a magnitude of 1/√2, 20·log10 = −3.0103 dB, and a phase of −45°. Dialogs are answered by
 * the handler passed to Ui.Dialogs, which returns the names of the forms that appeared.
 */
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
            // All parts sit on the row y = 108. The summing point is at x = 48, and the PT1 is
            // centred at 120 with its lines meeting it at 96 and 144. The free line ends at x = 0
            // and x = 192 become the open input and the output.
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
            // Every form opening during the menu call reaches this handler; only Bode0 is filled
            // in, and any other form is passed over here.
            List<string> all = Ui.Dialogs(() => Ui.Menu(m, menu), f =>
            {
                if (!(f is Bode0)) return;
                Ui.Text(f, "Edit1", omega);
                Ui.Text(f, "Edit2", input);
                Ui.Text(f, "Edit3", output);
                Ui.Press(f, ok);
            });
            // seen gets the names of all forms, Bode0 included, so a caller can count extra
            // dialogs, as the six-window test does.
            if (seen != null) seen.AddRange(all);
            // The new window is taken as the last entry of Tbodedg, so this relies on a plot being
            // added at its end.
            return m.drawArea1.Tbodedg[m.drawArea1.Tbodedg.Count - 1];
        }

        [Fact]
        public void BodePlotOfOpenInputThroughPT1IsMinus3dBAndMinus45DegreesAtOmega1()
        {
            MainForm m = Chain();
            // an input number beyond the 16-bit range gets a message, as a mistyped one does
            List<string> seen = Ui.Dialogs(() => Ui.Menu(m, "bodeToolStripMenuItem"), f =>
            {
                if (!(f is Bode0)) return;
                Ui.Text(f, "Edit2", "40000");
                Ui.Press(f, "ok1");
            });
            // seen[0] is Bode0 itself; the message form follows it, and no Bodepas window is
            // opened.
            Assert.Equal("MessageBoxForm", seen[1]);
            Assert.Empty(m.drawArea1.Tbodedg);
            // 71 is the number the single open input receives, as the numbering test shows.
            Bodepas b = Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            Chart2D c = b.chart2D1;
            Assert.Equal(71, m.drawArea1.WirkungsList[0].knr);
            Assert.Equal(2, c.Counter);
            Assert.Equal(1.0, c.getPoint(0, 0)[0], 6);
            // Curve 0 is the magnitude at ω = 1: |1 / (1 + j)| = 0.7071, and 20·log10 of that is
            // −3.0103 dB.
            Assert.Equal(-3.0103, c.getPoint(0, 0)[1], 3);
            Assert.Equal(-45.0, c.getPoint(1, 0)[1], 3);
            // Curve 1, the phase, is drawn against the right axis, and the frequency axis is
            // logarithmic.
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
            // t2 is set on the block directly, since Place only takes the two values given.
            reg.t2 = 0.2;
            Bodepas b = Plot(m, "bodeToolStripMenuItem", "1000", "71", "1");
            // 2.5 (1 + 1 / (j 1250) + j 200) exp(-j 1000 * 0.005 / 2)
            Assert.Equal(20 * Math.Log10(2.5 * Math.Sqrt(1 + Math.Pow(200 - 0.0008, 2))), b.chart2D1.getPoint(0, 0)[1], 3);
            // The delay adds −1000·0.005/2 = −2.5 rad to atan(199.9992); the sum is turned into
            // degrees.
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
            // A second line runs up from (48, 180) into the summing point; the minus placed at
            // (48, 144) lies on it.
            Ui.Line(d, 48, 180, 48, 108);
            Ui.Line(d, 48, 108, 96, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Minus;
            Ui.Click(d, 48, 144);
            d.EingaengeBelegen();
            // The two open inputs are numbered 71 and 72 in list order; the third line, from the
            // summing point to the PT1, gets 0.
            Assert.Equal(new[] { 71, 72 }, new[] { d.WirkungsList[0].knr, d.WirkungsList[1].knr });
            // The PT1's input list carries the second input negated, because of the minus on its
            // line.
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
            // At ω = 1, 1 / (1 + j) = (1 − j) / 2, so the single polar curve starts at real part
            // 0.5, imaginary part −0.5.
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
            // ok2 asks for the multiple plot, which keeps the curves already drawn.
            Bodepas first = Plot(m, "bodeToolStripMenuItem", "1", "71", "1", "ok2");
            m.drawArea1.BlocksList[0].k = 10;
            Bodepas second = Plot(m, "bodeToolStripMenuItem", "1", "71", "1", "ok2");
            // Two curves from the first plot plus magnitude and phase of the second make four.
            Assert.Equal(4, second.chart2D1.Counter);
            Assert.Equal(-3.0103, second.chart2D1.getPoint(0, 0)[1], 3);
            // Raising k of the first block to 10 lifts the magnitude by 20·log10(10) = 20 dB:
            // −3.0103 becomes 16.9897.
            Assert.Equal(20 - 3.0103, second.chart2D1.getPoint(2, 0)[1], 3);
            for (int i = 0; i < 3; i++) Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            // Five Bodepas windows are now open, counted by the static bodezahl.
            Assert.Equal(5, DrawArea.bodezahl);
            List<string> seen = new List<string>();
            Plot(m, "bodeToolStripMenuItem", "1", "71", "1", "ok1", seen);
            // One form besides Bode0 opened during the sixth plot.
            Assert.Equal(2, seen.Count);
            // The count stays at five because the first window was dropped from Tbodedg when the
            // sixth came.
            Assert.Equal(5, DrawArea.bodezahl);
            Assert.DoesNotContain(first, m.drawArea1.Tbodedg);
            Assert.True(first.IsDisposed || !first.Visible);
            foreach (Bodepas b in m.drawArea1.Tbodedg.ToArray()) b.Close();
            // Closing every window brings the static count back to 0, which the other tests rely
            // on because it is shared.
            Assert.Equal(0, DrawArea.bodezahl);
            m.Dispose();
        }

        [Fact]
        public void ScrollingShiftsTheFrequencyRangeAndRedraws()
        {
            MainForm m = Chain();
            Bodepas b = Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            HScrollBar bar = Ui.Get<HScrollBar>(b, "ScrollBarH");
            // A large increment followed by EndScroll; the test expects the start ω to move one
            // decade, from 1 to 10.
            Ui.Call(b, "ScrollBarH_Scroll", bar, new ScrollEventArgs(ScrollEventType.LargeIncrement, 50));
            Ui.Call(b, "ScrollBarH_Scroll", bar, new ScrollEventArgs(ScrollEventType.EndScroll, 50));
            Assert.Equal(10.0, m.drawArea1.omega, 9);
            Assert.Equal(2, b.chart2D1.Counter);
            Assert.Equal(10.0, b.chart2D1.getPoint(0, 0)[0], 6);
            // The redrawn magnitude curve holds 256 points, starting at the new ω = 10.
            Assert.Equal(256, b.chart2D1.CurvePoints[0]);
            b.Close();
            m.Dispose();
        }
    
        /// <summary>
        /// Same steps as in the feedback test: open the calculator, run its Activated handler
        /// directly, set the start ω to 1 and compute.
        /// </summary>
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
            // The first column holds the frequency in hertz: ω = 1 gives 1 / (2π) = 0.15915.
            // Columns two and three are magnitude and phase.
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
            // Clicking column 1 of the first RAM row draws the stored curve next to the computed
            // one.
            Ui.Call(f, "dataGridViewRAM_CellClick", ram, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(2, f.chart2D1.Counter);
            // Both are the same computation, so the eleventh points match exactly.
            Assert.Equal(f.chart2D1.getPoint(0, 10)[1], f.chart2D1.getPoint(1, 10)[1]);
            Ui.Get<Button>(f, "butStoreFix").PerformClick();
            LoadCurve(f, "1 -3 -45\r\n10 -20 -84\r\n");
            Assert.Equal(3, f.chart2D1.Counter);
            // A loaded file's first column is read as hertz and turned into ω = 2π·f: 1 becomes
            // 6.2832. The loaded curve takes slot 2, after the two fixed ones.
            Assert.Equal(new[] { 2 * Math.PI, -3 }, f.chart2D1.getPoint(2, 0));
            f.Close();
            m.Dispose();
        }

        /// <summary>
        /// Import button of the Bode calculator: the load dialog gets the text, or reads the file
        /// through its own file dialog.
        /// </summary>
        private static void LoadCurve(FormBodeBay f, string text, string file = null)
        {
            // Without a file, the file dialog is cancelled, and the text is put into
            // frmLoadOptions once it is shown, before its OK is pressed.
            Ui.Dialogs(() => Ui.Get<Button>(f, "butLoadCurve").PerformClick(), d =>
            {
                if (Ui.IsFileDialog(d))
                {
                    // the dialog form of a file dialog keeps its result from an earlier showing
                    if (file != null) Ui.File(d, file);
                    else Ui.Get<Button>(Ui.Get<CommonDialog>(d, "owner"), "cancelButton").PerformClick();
                }
                else if (d is frmLoadOptions)
                    Ui.Later(d, () =>
                    {
                        if (text != null) ((frmLoadOptions)d).textBox1.Text = text;
                        Ui.Get<ToolStripButton>(d, "toolStripButtonOK").PerformClick();
                    });
            });
        }

        [Fact]
        public void BodeCalculatorUsesTheLastTwoSlotsForMagnitudeAndPhaseAtItsCap()
        {
            MainForm m = Chain();
            FormBodeBay f = Calculator(m);
            Button calc = Ui.Get<Button>(f, "butNewCalc"), fix = Ui.Get<Button>(f, "butStoreFix");
            // Each round fixes the latest curve and computes a new one, so after eight rounds and
            // one more fix slots 0 to 8 are fixed.
            for (int i = 0; i < 8; i++) { fix.PerformClick(); calc.PerformClick(); }
            fix.PerformClick();
            Ui.Get<RadioButton>(f, "rBBetragPhase").Checked = true;
            LoadCurve(f, "1 -3 -45\r\n10 -20 -84\r\n");
            Assert.Equal(10, f.chart2D1.Counter);
            Assert.True(f.chart2D1.IsY2[9]);
            // With one slot left, a magnitude-and-phase import puts the magnitude (−3) in slot 8
            // and the phase in slot 9 on the right axis.
            Assert.Equal(-3, f.chart2D1.getPoint(8, 0)[1]);
            Ui.Get<RadioButton>(f, "rBBetrag").Checked = true;
            calc.PerformClick();
            fix.PerformClick();
            Ui.Get<RadioButton>(f, "rBBetragPhase").Checked = true;
            // Recomputing with magnitude and phase at the cap again ends in slot 9 with the phase:
            // −45° at ω = 1.
            calc.PerformClick();
            Assert.Equal(10, f.chart2D1.Counter);
            Assert.Equal(-45, f.chart2D1.getPoint(9, 0)[1], 3);
            Assert.StartsWith("Phase", f.chart2D1.CurveNames[9]);
            f.Close();
            m.Dispose();
        }

        [Fact]
        public void BodeCalculatorRedrawsPolarCurvesAfterMagnitudeAndPhase()
        {
            MainForm m = Chain();
            FormBodeBay f = Calculator(m);
            RadioButton both = Ui.Get<RadioButton>(f, "rBBetragPhase"), polar = Ui.Get<RadioButton>(f, "rBPolarPlot");
            both.PerformClick();
            Ui.Get<Button>(f, "butNewCalc").PerformClick();
            Ui.Get<Button>(f, "butStoCurve").PerformClick();
            // Switching to the polar plot asks first; the answer OK clears the chart.
            Ui.Dialogs(() => polar.PerformClick(), d => d.DialogResult = DialogResult.OK);
            Assert.Equal(0, f.chart2D1.Counter);
            // a polar file needs magnitude and phase: two columns draw nothing
            LoadCurve(f, "1 -3\r\n10 -20\r\n");
            Assert.Equal(0, f.chart2D1.Counter);
            LoadCurve(f, "1 -3 -45\r\n10 -20 -84\r\n");
            Ui.Get<Button>(f, "butDrawLoadedCurve").PerformClick();
            Assert.Equal(1, f.chart2D1.Counter);
            // The x value is the real part 10^(−3/20)·cos(−45°) = 0.7079·0.7071 ≈ 0.5006.
            Assert.Equal(Math.Pow(10, -3.0 / 20) * Math.Cos(Math.PI / 4), f.chart2D1.getPoint(0, 0)[0], 9);
            // the same after a magnitude-and-phase draw with a curve from the RAM store
            Ui.Dialogs(() => both.PerformClick(), d => d.DialogResult = DialogResult.OK);
            Ui.Get<Button>(f, "butNewCalc").PerformClick();
            Ui.Dialogs(() => polar.PerformClick(), d => d.DialogResult = DialogResult.OK);
            DataGridView ram = Ui.Get<DataGridView>(f, "dataGridViewRAM");
            for (int i = 0; i < 2; i++) Ui.Call(f, "dataGridViewRAM_CellClick", ram, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(1, f.chart2D1.Counter);
            // The stored curve, drawn as a polar curve, starts at the real part 0.5 of 1 / (1 +
            // j).
            Assert.Equal(0.5, f.chart2D1.getPoint(0, 0)[0], 4);
            f.Close();
            m.Dispose();
        }

        [Fact]
        public void BodeCalculatorImportsAFileWithBlankLinesAtItsEnd()
        {
            MainForm m = Chain();
            FormBodeBay f = Calculator(m);
            string file = Path.Combine(Path.GetTempPath(), "import-test.bdf");
            File.WriteAllText(file, "1 -3 -45\r\n10 -20 -84\r\n100 -40 -90\r\n   \r\n\r\n");
            LoadCurve(f, null, file);
            File.Delete(file);
            // it takes the place of the computed curve, which was not fixed
            Assert.Equal(1, f.chart2D1.Counter);
            Assert.Equal(3, f.chart2D1.CurvePoints[0]);
            // The third line, 100 Hz, becomes ω = 200π; the blank and space-only lines after it
            // add no points.
            Assert.Equal(new[] { 200 * Math.PI, -40 }, f.chart2D1.getPoint(0, 2));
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
            // Empty entries are dropped, so runs of spaces between columns do not shift the
            // indices, unlike the plain Split used for the calculator's file.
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
