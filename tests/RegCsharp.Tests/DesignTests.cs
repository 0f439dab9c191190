/*
 * These tests draw a single control loop, or a two-loop cascade, on the main form's drawing area
 * through the Ui helpers and run the controller design from its menu. Each dialog that the design
 * opens is handed to Answer, which responds according to the dialog's type. DesignWindow then
 * finds the Bodepas window among the open forms. The assertions check the designed gain against an
 * open-loop frequency response computed in the test, the report text, and the block state once
 * that window has been closed twice. Other tests call the sampled controller's coefficient routine
 * directly, and convert a controller block between serial and parallel and between continuous and
 * sampled form.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Windows.Forms;
using Xunit;

namespace RegCsharp.Tests
{
    public class DesignTests
    {
        /// <summary>
        /// Open input -> summing point -> controller (block 1) -> PT2 (block 2, K 1, T 1, d 0.5)
        /// -> branch point, fed back to the summing point through a minus line.
        /// </summary>
        private static MainForm Loop(DrawArea.DrawBlockType controller)
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.Summierstelle;
            Ui.Click(d, 48, 108);
            Ui.Place(d, controller, 120, 108);
            Ui.Place(d, DrawArea.DrawBlockType.PT2, 216, 108, "1", "1", "0.5");
            d.ActiveButton = DrawArea.DrawBlockType.Verzweigung;
            Ui.Click(d, 288, 108);
            // Each block is centred on its x and joined 24 px to either side. The controller at
            // 120 takes its line at 96 and sends from 144, and the PT2 at 216 uses 192 and 240.
            Ui.Line(d, 0, 108, 48, 108);
            Ui.Line(d, 48, 108, 96, 108);
            Ui.Line(d, 144, 108, 192, 108);
            Ui.Line(d, 240, 108, 288, 108);
            // The return path runs down to y 180, back to x 48 and up into the summing point, so
            // the minus at (48, 144) lands on its last, vertical segment.
            Ui.Line(d, 288, 108, 288, 180);
            Ui.Line(d, 288, 180, 48, 180);
            Ui.Line(d, 48, 180, 48, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Minus;
            Ui.Click(d, 48, 144);
            return m;
        }

        /// <summary>
        /// Menu "Regler auslegen": process output as offered, no D part, PI with Tn = 1 and a phase
        /// margin of 60 degrees; a question about the phase maximum is declined.
        /// </summary>
        private static List<string> Design(MainForm m)
        {
            // Ui.Dialogs collects the type names of the forms it meets while the menu action runs,
            // in order, and the tests compare those names.
            return Ui.Dialogs(() => Ui.Menu(m, "reglerToolStripMenuItem"), Answer);
        }

        /// <summary>
        /// Where no crossover is found, the design is not broken off and omega_d = 10 is set by
        /// hand.
        /// </summary>
        private static void Answer(Form f)
        {
            // A form of any type not matched here is left unanswered. Edit1 receives Tn and Edit3
            // receives the phase margin.
            if (f is CustomMeassageBox2 || f is Regreihe) Ui.Press(f, "buttonOK");
            else if (f is STRECKAN) Ui.Press(f, "ok1");
            else if (f is Regtyp)
            {
                Ui.Text(f, "Edit1", "1");
                Ui.Text(f, "Edit3", "60");
                Ui.Press(f, "ok1");
            }
            else if (f is CustomMeassageBox)
            {
                Ui.Text(f, "textBoxValue", "10");
                Ui.Press(f, "buttonOK");
            }
            else if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.No;
        }

        private static Bodepas DesignWindow()
        {
            // If more than one Bodepas is open, the first one in Application.OpenForms is
            // returned. If none is open, null is returned.
            foreach (Form f in Application.OpenForms)
                if (f is Bodepas) return (Bodepas)f;
            return null;
        }

        [Fact]
        public void DesignedGainPutsTheOpenLoopAt0dBAtTheCrossoverAndGoesIntoTheReport()
        {
            MainForm m = Loop(DrawArea.DrawBlockType.sRegler);
            Block reg = m.drawArea1.BlocksList[0];
            List<string> seen = Design(m);
            // The design must ask for the process output first, then show the process analysis,
            // then ask for the controller type.
            Assert.Equal(new[] { "CustomMeassageBox2", "STRECKAN", "Regtyp" }, seen.GetRange(0, 3).ToArray());
            Bodepas b = DesignWindow();
            Assert.NotNull(b);
            double w = m.drawArea1.Regaus.omegaD;
            // This is the open loop at the crossover: the PI part k (1 + 1 / (j w Tn)) times the
            // PT2 1 / (1 + 2 d T p + T² p²). With K 1, T 1 and d 0.5 that PT2 becomes 1 / (1 - w²
            // + j w).
            Complex f0 = reg.k * (1 + 1 / (Complex.ImaginaryOne * w * reg.t)) / (1 - w * w + Complex.ImaginaryOne * w);
            // A magnitude of 1 is 0 dB, and a phase of -120 degrees is -180 plus the 60-degree
            // margin given in Answer.
            Assert.Equal(1.0, f0.Magnitude, 2);
            Assert.Equal(-120.0, f0.Phase * 180 / Math.PI, 0);
            Assert.Equal(1.0, reg.t);
            Assert.Equal(4, b.chart2D1.Counter);
            b.Close();
            // The report line is the text Text1.mystr(11, 9, 0) followed by the gain formatted
            // with four decimals. It is checked between the two Close calls, and only the second
            // Close is followed by the IsDisposed check.
            Assert.Contains(Text1.mystr(11, 9, 0) + string.Format("{0:N4}", reg.k), m.frmreport.tBMainReport.Text);
            b.Close();
            Assert.True(b.IsDisposed);
            Assert.True(reg.dd);
            Assert.False(m.drawArea1.designcontroller);
            m.Dispose();
        }

        [Fact]
        public void SampledControllerDesignComputesItsCoefficients()
        {
            MainForm m = Loop(DrawArea.DrawBlockType.aRegler);
            abtastRegler_Block reg = (abtastRegler_Block)m.drawArea1.BlocksList[0];
            Design(m);
            Bodepas b = DesignWindow();
            b.Close();
            b.Close();
            // fu 3 is the PI case of qwerte, so q0 = k (1 + a_t / (2 t)) as traced in
            // VelocityAlgorithmCoefficients.
            Assert.Equal(3, reg.fu);
            Assert.Equal(reg.k * (1 + reg.a_t / (2 * reg.t)), reg.q[0], 9);
            Assert.Contains("q0 = ", m.frmreport.tBMainReport.Text);
            m.Dispose();
        }

        [Fact]
        public void CancelEndsTheDesignWithoutAWindow()
        {
            MainForm m = Loop(DrawArea.DrawBlockType.sRegler);
            // The handler answers nothing, so the first question goes unanswered, no design runs,
            // and the gain keeps its value of 1.
            List<string> seen = Ui.Dialogs(() => Ui.Menu(m, "reglerToolStripMenuItem"), f => { });
            Assert.Equal(new[] { "CustomMeassageBox2" }, seen.ToArray());
            Assert.Null(DesignWindow());
            Assert.False(m.drawArea1.designcontroller);
            Assert.Equal(1.0, m.drawArea1.BlocksList[0].k);
            m.Dispose();
        }

        [Fact]
        public void ProcessOutputWithoutABlockIsRefusedAndAskedAgain()
        {
            MainForm m = Loop(DrawArea.DrawBlockType.sRegler);
            int asked = 0;
            List<string> seen = Ui.Dialogs(() => Ui.Menu(m, "reglerToolStripMenuItem"), f =>
            {
                // Only the first process-output question receives block 5. The message that
                // follows is confirmed, and the repeated question is left open, so no design
                // window appears.
                if (f is CustomMeassageBox2 && asked++ == 0) { Ui.Text(f, "textBoxBlock", "5"); Ui.Press(f, "buttonOK"); }
                if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "CustomMeassageBox2", "MessageBoxForm", "CustomMeassageBox2" }, seen.ToArray());
            Assert.Null(DesignWindow());
            m.Dispose();
        }

        [Fact]
        public void VelocityAlgorithmCoefficients()
        {
            // With k 2, t 0.5 and a_t 0.01, a_t / (2 t) = 0.01, so q0 = 2 · 1.01 and q1 = -2 ·
            // 0.99. q[4] is set to 1 beforehand and is expected to stay 1 in all three cases.
            abtastRegler_Block a = new abtastRegler_Block { k = 2, t = 0.5, t2 = 0.1, d = 5, a_t = 0.01 };
            a.q[4] = 1;
            a.fu = 3;
            new Regdat(a, null).qwerte();
            Assert.Equal(new[] { 2 * 1.01, -2 * 0.99, 0, 0, 1 }, a.q, new Tolerance());
            a.fu = 1;
            new Regdat(a, null).qwerte();
            // For fu 1 the D part adds t2 / a_t = 10 to q0, 2 · 10 = 20 to q1, and gives q2 = 2 ·
            // 10.
            Assert.Equal(new[] { 2 * (1.01 + 10), -2 * (0.99 + 20), 2 * 10.0, 0, 1 }, a.q, new Tolerance());
            a.fu = 2;
            new Regdat(a, null).qwerte();
            // For fu 2, t2 / d = 0.02, so the divisor is a_t + 0.02 = 0.03. That gives q2 = k t2 /
            // 0.03 and q3 = 0.02 / 0.03.
            Assert.Equal(new[] { 2 * 1.01, -2 * 0.99, 2 * 0.1 / 0.03, 0.02 / 0.03, 1 }, a.q, new Tolerance());
        }

        private class Tolerance : IEqualityComparer<double>
        {
            /// <summary>
            /// The tolerance is absolute: 1e-9 regardless of magnitude.
            /// </summary>
            public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-9; }
            /// <summary>
            /// A constant hash makes every pair collide, so only Equals decides. This comparer is
            /// used only for element-wise Assert.Equal.
            /// </summary>
            public int GetHashCode(double x) { return 0; }
        }

        [Fact]
        public void ConversionsChangeTheBlockInPlace()
        {
            MainForm m = Loop(DrawArea.DrawBlockType.sRegler);
            DrawArea d = m.drawArea1;
            Block s = d.BlocksList[0];
            s.k = 2; s.t = 1; s.t2 = 0.2;
            Ui.Menu(m, "seriellParallelToolStripMenuItem");
            // After the menu entry, a click inside the controller at (120, 108) applies the
            // conversion to that block.
            Ui.Click(d, 110, 100);
            Assert.Equal(16, s.art);
            // Serial k 2, Tn 1, Tv 0.2 become parallel k · (1 + 0.2) = 2.4, Tn 1 + 0.2 = 1.2 and
            // Tv 1 · 0.2 / 1.2. art switches to 16.
            Assert.Equal(new[] { 2.4, 1.2, 0.2 / 1.2 }, new[] { s.k, s.t, s.t2 }, new Tolerance());
            Ui.Menu(m, "abtastKontinuierlichToolStripMenuItem");
            Ui.Click(d, 110, 100);
            abtastRegler_Block a = Assert.IsType<abtastRegler_Block>(d.BlocksList[0]);
            // The sampled block replaces the original in both lists, with its number and
            // parameters carried over.
            Assert.Same(a, d.ShapesList[1]);
            Assert.Equal(new[] { 1.0, 2.4, 1.2, 0.2 / 1.2 }, new[] { a.Number, a.k, a.t, a.t2 }, new Tolerance());
            Ui.Menu(m, "abtastKontinuierlichToolStripMenuItem");
            Ui.Click(d, 110, 100);
            Block p = Assert.IsType<sRegler_Block>(d.BlocksList[0]);
            Assert.Equal(new[] { 16.0, 1, 2.4, 1.2, 0.2 / 1.2 }, new[] { p.art, p.Number, p.k, p.t, p.t2 }, new Tolerance());
            Ui.Menu(m, "seriellParallelToolStripMenuItem");
            Ui.Click(d, 110, 100);
            // Converting back gives serial times 1 and 0.2, the roots of x² - 1.2 x + 0.2 = 0,
            // with k 2.4 / 1.2 = 2 and art 14.
            Assert.Equal(new[] { 14.0, 2, 1, 0.2 }, new[] { p.art, p.k, p.t, p.t2 }, new Tolerance());
            d.EingaengeBelegen();
            Assert.Equal(new[] { 71, -2 }, p.e.ToArray());
            m.Dispose();
        }

        [Fact]
        public void ParallelControllerWithTooLargeTvStaysParallel()
        {
            MainForm m = Loop(DrawArea.DrawBlockType.sRegler);
            DrawArea d = m.drawArea1;
            sRegler_Block s = (sRegler_Block)d.BlocksList[0];
            s.SetArt(16);
            // With Tn 1 and Tv 0.3, serial times would have to sum to 1 with product 0.3, and x² -
            // x + 0.3 has no real roots. So one message appears and the block keeps art 16 and its
            // times.
            s.t = 1; s.t2 = 0.3;
            Ui.Menu(m, "seriellParallelToolStripMenuItem");
            List<string> seen = Ui.Dialogs(() => Ui.Click(d, 110, 100), f => { });
            Assert.Single(seen);
            Assert.Equal(new[] { 16.0, 1, 0.3 }, new[] { s.art, s.t, s.t2 });
            m.Dispose();
        }
    
        [Fact]
        public void CascadeDesignsTheInnerControllerFirstAndThenTheOuter()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.Summierstelle;
            Ui.Click(d, 48, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Summierstelle;
            Ui.Click(d, 192, 108);
            Ui.Place(d, DrawArea.DrawBlockType.sRegler, 120, 108);
            Ui.Place(d, DrawArea.DrawBlockType.sRegler, 264, 108);
            Ui.Place(d, DrawArea.DrawBlockType.PT1, 360, 108, "1", "0.1");
            Ui.Place(d, DrawArea.DrawBlockType.PT1, 504, 108, "1", "1");
            foreach (int x in new[] { 432, 576 })
            {
                d.ActiveButton = DrawArea.DrawBlockType.Verzweigung;
                Ui.Click(d, x, 108);
            }
            // The loop skips segments starting at 96, 240, 336 and 480, because those segments
            // would run through the blocks centred at 120, 264, 360 and 504.
            for (int x = 0; x < 576; x += 48)
                if (x != 96 && x != 240 && x != 336 && x != 480) Ui.Line(d, x, 108, x + 48, 108);
            // The inner loop is fed back from the branch at 432 to the summing point at 192. The
            // outer loop runs from the branch at 576 to the summing point at 48.
            Ui.Line(d, 432, 108, 432, 168);
            Ui.Line(d, 432, 168, 192, 168);
            Ui.Line(d, 192, 168, 192, 108);
            Ui.Line(d, 576, 108, 576, 216);
            Ui.Line(d, 576, 216, 48, 216);
            Ui.Line(d, 48, 216, 48, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Minus;
            Ui.Click(d, 192, 144);
            d.ActiveButton = DrawArea.DrawBlockType.Minus;
            Ui.Click(d, 48, 144);
            List<string> seen = Design(m);
            Assert.Equal("Regreihe", seen[0]);
            // The inner loop is designed first: rn is 2 and bodeausgang is 3 while its window is
            // open.
            Assert.Equal(2, d.Regaus.rn);
            Assert.Equal(3, d.bodeausgang);
            Bodepas inner = DesignWindow();
            inner.Close();
            // After the first Close, omegaD holds 10, the value that Answer types into a
            // CustomMeassageBox.
            Assert.Equal(10, d.Regaus.omegaD);
            // The second Close runs inside Dialogs with Answer so the dialogs that follow are
            // answered. Afterwards rn is 1, bodeausgang is 4, and a different Bodepas is open.
            Ui.Dialogs(() => inner.Close(), Answer);
            Assert.Equal(1, d.Regaus.rn);
            Assert.Equal(4, d.bodeausgang);
            Bodepas outer = DesignWindow();
            Assert.NotSame(inner, outer);
            outer.Close();
            outer.Close();
            string report = m.frmreport.tBMainReport.Text;
            // The report entry for controller 2 must come before the one for controller 1.
            Assert.True(report.IndexOf(Text1.mystr(11, 4, 0) + "2") < report.IndexOf(Text1.mystr(11, 4, 0) + "1"));
            Assert.NotEqual(1.0, d.BlocksList[0].k);
            Assert.NotEqual(1.0, d.BlocksList[1].k);
            m.Dispose();
        }

        [Fact]
        public void NewPhaseMarginFromTheDesignWindowMovesTheCrossover()
        {
            MainForm m = Loop(DrawArea.DrawBlockType.sRegler);
            Block reg = m.drawArea1.BlocksList[0];
            Design(m);
            Bodepas b = DesignWindow();
            double k60 = reg.k;
            // The private menu handler is invoked by name, and the value it asks for is set to 45
            // degrees.
            Ui.Dialogs(() => Ui.Call(b, "phasenreserveÄndernToolStripMenuItem_Click", b, EventArgs.Empty), f =>
            {
                Ui.Text(f, "textBoxValue", "45");
                Ui.Press(f, "buttonOK");
            });
            double w = m.drawArea1.Regaus.omegaD;
            Complex f0 = reg.k * (1 + 1 / (Complex.ImaginaryOne * w * reg.t)) / (1 - w * w + Complex.ImaginaryOne * w);
            Assert.Equal(1.0, f0.Magnitude, 2);
            // The new crossover gives -180 + 45 = -135 degrees, and the lower margin gives a
            // larger gain than the 60-degree design.
            Assert.Equal(-135.0, f0.Phase * 180 / Math.PI, 0);
            Assert.True(reg.k > k60);
            b.Close();
            b.Close();
            // The report entry is Text1.mystr(11, 5, 0) followed by the margin with one decimal.
            Assert.Contains(Text1.mystr(11, 5, 0) + "45.0", m.frmreport.tBMainReport.Text);
            m.Dispose();
        }
}
}
