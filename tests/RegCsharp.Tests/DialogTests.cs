/*
 * These tests open block property dialogs, either by placing a block or by double-clicking it with
 * the pointer tool, and fill their controls through the Ui helpers. They then check block fields,
 * saved files, and Bode plots made with BodeTests.Plot. Load handles the measured-data blocks: it
 * presses the block dialog's load button, and in frmLoadOptions it puts the generated text where
 * the file's contents would go. The frequency and step responses are written here with
 * InvariantCulture so that decimal points parse regardless of culture. Further tests cover the
 * polynomial tables, the multi-level table, recalling z-polynomial values from the registry, the
 * generator, and linearising the math block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ChartTool;
using Microsoft.Win32;
using Xunit;

namespace RegCsharp.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Places a block whose dialog opens frmLoadOptions from a tool button; the loader gets
        /// the text of a file as if read through its file dialog, skipping its first lines if
        /// asked. again opens the placed block's dialog once more, with a load only where there
        /// are data. check sees the block's dialog after the load.
        /// </summary>
        private static Block Load(DrawArea d, DrawArea.DrawBlockType tool, string data, bool hertz, Action<Form> check = null, int ignore = 0, bool again = false)
        {
            // Only the first placement draws the input line from 0 to 96, which ends at the left
            // edge of the block centred at 120.
            if (!again) Ui.Line(d, 0, 108, 96, 108);
            d.ActiveButton = again ? DrawArea.DrawBlockType.Pointer : tool;
            // A repeated call double-clicks the existing block (clicks = 2) instead of placing a
            // new one.
            Ui.Dialogs(() => { if (again) Ui.Mouse(d, "OnMouseDoubleClick", 120, 108, 2); else Ui.Click(d, 120, 108); }, f =>
            {
                if (f is LISTFkl || f is LISTESpAblock)
                    Ui.Later(f, () =>
                    {
                        // With data null the load button is not pressed, so the dialog only opens,
                        // runs check and closes.
                        if (data != null) Ui.Get<ToolStripButton>(f, "toolStripButton1").PerformClick();
                        if (check != null) check(f);
                        f.Close();
                    });
                if (f is frmLoadOptions)
                    Ui.Later(f, () =>
                    {
                        frmLoadOptions lo = (frmLoadOptions)f;
                        lo.textBox1.Text = data;
                        lo.ChkOptLog.Checked = hertz;
                        // The skip flag is set only when ignore > 0, but the line count is written
                        // in every case.
                        lo.chkIgnoreFirst.Checked = ignore > 0;
                        lo.NUD_ignoreFirstLines.Value = ignore;
                        Ui.Get<ToolStripButton>(f, "toolStripButtonOK").PerformClick();
                    });
            });
            // The first block is returned each time, so each test keeps only this one block in
            // BlocksList.
            return d.BlocksList[0];
        }

        [Fact]
        public void MeasuredFrequencyResponseGivesItsStepResponseAndBodePlot()
        {
            MainForm m = Ui.Start();
            StringBuilder data = new StringBuilder("f |F| phi\r\n");
            for (int i = 0; i < 256; i++)
            {
                // 256 frequencies are spaced logarithmically from 0.01 to 100 Hz (0.01 · 10^4).
                // Here w is omega times T = 0.1, so the rows describe a PT1 with gain 1: -10
                // log10(1 + w²) dB and -atan(w) degrees.
                double f = 0.01 * Math.Pow(10, 4.0 * i / 255), w = 2 * Math.PI * f * 0.1;
                data.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", f, -10 * Math.Log10(1 + w * w), -Math.Atan(w) * 180 / Math.PI));
            }
            double[] lastTime = null;
            Frequenzgang_Block b = (Frequenzgang_Block)Load(m.drawArea1, DrawArea.DrawBlockType.Fkl, data.ToString(), true, f =>
            {
                Ui.Get<RadioButton>(f, "RB_Zeit").Checked = true;
                Chart2D c = Ui.Get<Chart2D>(f, "chart2D1");
                // The last point of curve 0 is read after the time view is selected.
                lastTime = c.getPoint(0, c.CurvePoints[0] - 1);
            }, 1);
            // step response of the PT1 with T = 0.1 s over 512 points of b.t / 512
            for (int i = 16; i < 512; i += 16)
                Assert.InRange(b.Zeitfu[i] - (1 - Math.Exp(-b.t / 512 * i / 0.1)), -0.03, 0.03);
            // the step response is drawn over its time, which the frequencies' x * 2 pi leaves alone
            Assert.Equal(b.t * 511 / 512, lastTime[0], 9);
            Assert.Equal(0, b.t2);
            Bodepas bp = BodeTests.Plot(m, "bodeToolStripMenuItem", "10", "71", "1");
            // The first Bode point matches the PT1 at omega = 1 / T = 10: -3.01 dB and -45
            // degrees.
            Assert.Equal(-3.01, bp.chart2D1.getPoint(0, 0)[1], 1);
            Assert.Equal(-45, bp.chart2D1.getPoint(1, 0)[1], 0);
            bp.Close();
            // opened again, the dialog shows the frequency response over omega and saves it over f
            double[] shown = null;
            Sprungantwort saved = null;
            Load(m.drawArea1, DrawArea.DrawBlockType.Fkl, null, true, f =>
            {
                shown = Ui.Get<Chart2D>(f, "chart2D1").getPoint(0, 0);
                saved = Ui.Get<Sprungantwort>(f, "bodebet");
            }, again: true);
            Assert.Equal(2 * Math.PI * 0.01, shown[0], 9);
            Assert.Equal(0.01, saved.sprungantwort[0, 0], 9);
            // a second file loaded while the corrected step response is shown leaves the
            // uncorrected one as it is: (1 + 0.05 p) / (1 + 0.1 p) starts at 0.5
            data = new StringBuilder();
            for (int i = 0; i < 256; i++)
            {
                double f = 0.01 * Math.Pow(10, 4.0 * i / 255), w = 2 * Math.PI * f;
                // The magnitude 10 log10((1 + 0.0025 w²) / (1 + 0.01 w²)) and the phase atan(0.05
                // w) - atan(0.1 w) are those of (1 + 0.05 p) / (1 + 0.1 p).
                data.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", f, 10 * Math.Log10((1 + 0.0025 * w * w) / (1 + 0.01 * w * w)), (Math.Atan(0.05 * w) - Math.Atan(0.1 * w)) * 180 / Math.PI));
            }
            Load(m.drawArea1, DrawArea.DrawBlockType.Fkl, data.ToString(), true, f => Ui.Get<RadioButton>(f, "RB_nicht_korrigieren").Checked = true, again: true);
            Assert.InRange(b.ZeitfuNPnichtKorr[0], 0.4, 0.6);
            // The corrected curve is the uncorrected one shifted so that it starts at 0, checked
            // here at sample 100.
            Assert.Equal(b.ZeitfuNPnichtKorr[100] - b.ZeitfuNPnichtKorr[0], b.ZeitfuNPKorr[100], 9);
            m.Dispose();
        }

        [Fact]
        public void MeasuredStepResponseGivesItsFrequencyResponse()
        {
            MainForm m = Ui.Start();
            StringBuilder data = new StringBuilder("Sprungantwort\r\n");
            for (int i = 0; i < 512; i++)
                data.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}", 0.002 * i, 1 - Math.Exp(-0.02 * i)));
            Sprungantwort bet = null;
            Block b = Load(m.drawArea1, DrawArea.DrawBlockType.Sprungantwort, data.ToString(), false, f => bet = Ui.Get<Sprungantwort>(f, "bet"));
            // b.t is the last time in the data, 511 · 0.002 = 1.022.
            Assert.Equal(1.022, b.t, 9);
            // the frequency response that the dialog shows and saves is in dB from its first row
            double w0 = bet.sprungantwort[0, 0];
            Assert.InRange(bet.sprungantwort[0, 1] + 10 * Math.Log10(1 + w0 * w0 / 100), -0.5, 0.5);
            Assert.Equal(1.0, b.k, 3);
            Bodepas bp = BodeTests.Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            // omega starts at pi / (10 t); the 97th point lies at 12.24 rad/s
            double w = bp.chart2D1.getPoint(0, 96)[0];
            Assert.Equal(12.24, w, 1);
            // The magnitude at that point matches -10 log10(1 + w² / 100) to whole dB, and the
            // phase is within 2 degrees of -atan(w / 10).
            Assert.Equal(-10 * Math.Log10(1 + w * w / 100), bp.chart2D1.getPoint(0, 96)[1], 0);
            Assert.InRange(bp.chart2D1.getPoint(1, 96)[1] + Math.Atan(w / 10) * 180 / Math.PI, -2, 2);
            bp.Close();
            // a new smoothing width gives a new frequency response
            double narrow = 0, wide = 0;
            Load(m.drawArea1, DrawArea.DrawBlockType.Sprungantwort, null, false, f =>
            {
                NumericUpDown width = Ui.Get<NumericUpDown>(f, "nUDFilterpoints");
                width.Value = 5;
                narrow = Ui.Get<Sprungantwort>(f, "bet").sprungantwort[20, 1];
                width.Value = 50;
                wide = Ui.Get<Sprungantwort>(f, "bet").sprungantwort[20, 1];
            }, again: true);
            Assert.NotEqual(narrow, wide);
            // a file loaded while smoothing is on keeps its raw curve apart from the smoothed one
            data = new StringBuilder();
            for (int i = 0; i < 512; i++)
                data.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}", 0.002 * i, i < 4 ? i % 2 : 1));
            Load(m.drawArea1, DrawArea.DrawBlockType.Sprungantwort, data.ToString(), false, f => Ui.Get<NumericUpDown>(f, "nUDFilterpoints").Value = 4, again: true);
            // Both curves are read from private block fields by name.
            double[] raw = Ui.Get<double[]>(b, "kurveRausch");
            Assert.Equal(new[] { 0.0, 1, 0, 1 }, new[] { raw[0], raw[1], raw[2], raw[3] });
            Assert.Equal(0.75, Ui.Get<double[]>(b, "kurveGlatt")[1]);
            m.Dispose();
        }

        [Fact]
        public void MeasuredFrequencyResponseFindsTheDeadTimeAboveItsData()
        {
            MainForm m = Ui.Start();
            StringBuilder data = new StringBuilder();
            // 0.5 / (1 + p)^2 * exp(-0.1 p)
            for (int i = 0; i < 256; i++)
            {
                double f = 0.01 * Math.Pow(10, 4.0 * i / 255), w = 2 * Math.PI * f;
                // 20 log10(0.5 / (1 + w²)) and -(2 atan w + 0.1 w) are the magnitude and phase of
                // the model in the comment above.
                data.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", f, 20 * Math.Log10(0.5 / (1 + w * w)), -(2 * Math.Atan(w) + 0.1 * w) * 180 / Math.PI));
            }
            Frequenzgang_Block b = (Frequenzgang_Block)Load(m.drawArea1, DrawArea.DrawBlockType.Fkl, data.ToString(), true);
            Assert.Equal(-40, b.d);
            // t2 must fall near the model's 0.1 s dead time.
            Assert.InRange(b.t2, 0.095, 0.11);
            m.Dispose();
        }

        [Fact]
        public void NonNumericGainGetsItsMessageAndTheDialogStaysOpen()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.P;
            bool open = false;
            List<string> seen = Ui.Dialogs(() => Ui.Click(d, 120, 108), f =>
            {
                if (!(f is PropertiesDialog)) return;
                Ui.Text(f, "Edit1", "abc");
                Ui.Press(f, "buttonOK");
                // once the message is answered and the dialog's loop has run
                Ui.Later(f, () =>
                {
                    // The dialog must still be visible, still show the rejected text, and must not
                    // have changed k from 1.
                    open = f.Visible && Ui.Get<TextBox>(f, "Edit1").Text == "abc" && d.BlocksList[0].k == 1;
                    Ui.Text(f, "Edit1", "3");
                    Ui.Press(f, "buttonOK");
                });
            });
            // Exactly one message appears, between the dialog and its second, valid entry.
            Assert.Equal(new[] { "PropertiesDialog", "MessageBoxForm" }, seen.ToArray());
            Assert.True(open);
            Assert.Equal(3.0, d.BlocksList[0].k);
            m.Dispose();
        }

        private static void Grid(Form f, params object[] cells)
        {
            DataGridView g = Ui.Get<DataGridView>(f, "dataGridView1");
            // Cells come in triples (row, column, value), so cells.Length must be a multiple of 3
            // and row and column must be boxed ints. A null value clears the cell.
            for (int i = 0; i < cells.Length; i += 3) g.Rows[(int)cells[i]].Cells[(int)cells[i + 1]].Value = cells[i + 2];
        }

        [Fact]
        public void PolynomialTableSetsTheCoefficientsThatTheBodePlotUses()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            Ui.Line(d, 0, 108, 96, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Polynom;
            // F = 3 / (1 + 2p), saved as it is shown
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "poly-test.ufk");
            // The file is deleted before the dialog saves it, so its lines come from this run
            // only.
            System.IO.File.Delete(file);
            Ui.Dialogs(() => Ui.Click(d, 120, 108), f =>
            {
                if (Ui.IsFileDialog(f)) { Ui.File(f, file); return; }
                // Cell (1, 1) holds the denominator's p coefficient 2, and cell (0, 2) holds the
                // numerator 3.
                Grid(f, 1, 1, "2", 0, 2, "3");
                Ui.Press(f, "butSaveUfk");
                Ui.Press(f, "buttonOK");
            });
            Assert.Equal(new[] { "! Ufk from RegCsarp", "0", "1", "3", "1", "2", "0" }, System.IO.File.ReadAllLines(file));
            System.IO.File.Delete(file);
            Polynom_Block p = (Polynom_Block)d.BlocksList[0];
            Assert.Equal(new[] { 1, 0 }, new[] { p.nn, p.nz });
            // b holds the denominator 1 + 2p and a holds the numerator 3, giving orders nn 1 and
            // nz 0.
            Assert.Equal(new[] { 1.0, 2, 3 }, new[] { p.b[0], p.b[1], p.a[0] });
            Bodepas bp = BodeTests.Plot(m, "bodeToolStripMenuItem", "0.5", "71", "1");
            // At omega 0.5, 2p has magnitude 1, so |F| = 3 / sqrt(2) and the phase is -45 degrees.
            Assert.Equal(20 * Math.Log10(3 / Math.Sqrt(2)), bp.chart2D1.getPoint(0, 0)[1], 3);
            Assert.Equal(-45, bp.chart2D1.getPoint(1, 0)[1], 3);
            bp.Close();
            // a cleared cell ends its column like a non-number
            d.ActiveButton = DrawArea.DrawBlockType.Pointer;
            Ui.Dialogs(() => Ui.Mouse(d, "OnMouseDoubleClick", 120, 108, 2), f =>
            {
                // Clearing cell (1, 1) does not let the dialog close. The non-number entered later
                // is accepted and ends the denominator column, so nn drops to 0.
                Grid(f, 1, 1, null);
                Ui.Press(f, "buttonOK");
                // a dialog that could not close gets a table it can take
                Ui.Later(f, () => { Grid(f, 1, 1, "xx"); Ui.Press(f, "buttonOK"); });
            });
            Assert.Equal(0, p.nn);
            m.Dispose();
        }

        [Fact]
        public void CriticallyDampedModelHasTheCoefficientsOfItsNeighbours()
        {
            DataTools dt = new DataTools();
            double[] critical = new double[6], under = new double[6], over = new double[6];
            // Only the second entry changes: exactly 1, just below it, and just above it. Entries
            // 1 to 5 of the results must agree to three decimals, and entry 0 is not compared.
            dt.kttoteta(3, new[] { 2, 1, 4, 0.1 }, ref critical);
            dt.kttoteta(3, new[] { 2, 0.9999, 4, 0.1 }, ref under);
            dt.kttoteta(3, new[] { 2, 1.0001, 4, 0.1 }, ref over);
            for (int i = 1; i < 6; i++)
            {
                Assert.Equal(under[i], critical[i], 3);
                Assert.Equal(over[i], critical[i], 3);
            }
        }

        [Fact]
        public void MultiLevelTableIsKeptByTheBlock()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.Mehrpunkt;
            Ui.Dialogs(() => Ui.Click(d, 120, 108), f =>
            {
                // The table opens with 10 in row 1, column 3.
                Assert.Equal("10", Ui.Get<DataGridView>(f, "dataGridView1").Rows[1].Cells[3].Value);
                Grid(f, 0, 3, "-5", 2, 1, "0.2", 2, 2, "0.3", 2, 3, "20");
                Ui.Press(f, "buttonOK");
            });
            MehrPunkt_Block b = (MehrPunkt_Block)d.BlocksList[0];
            Assert.Equal(2, b.nmax);
            // The asserts give the mapping: column 3 goes to y_lev, column 2 to x_au, and column 1
            // to x_ab. Row 1 keeps its preset values 10, 0.1 and -0.1.
            Assert.Equal(new[] { -5, 10, 20, 0.1, 0.3, -0.1, 0.2 }, new[] { b.y_lev[0], b.y_lev[1], b.y_lev[2], b.x_au[1], b.x_au[2], b.x_ab[1], b.x_ab[2] });
            m.Dispose();
        }

        [Fact]
        public void ZPolynomialRecallsTheValuesStoredInTheRegistry()
        {
            const string key = "Software\\MELVIFEN\\Windf";
            // The values are written under the current user before the form starts, and the whole
            // key tree is removed once the dialog has closed.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
            {
                k.SetValue("Num FZ", "1 0.5 0.5");
                k.SetValue("Denom Fz", "1 -0.2 2");
                k.SetValue("PIDT1 T0", "0.01");
            }
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.APolynom;
            Ui.Dialogs(() => Ui.Click(d, 120, 108), f =>
            {
                Ui.Press(f, "butRCLpq");
                Ui.Press(f, "buttonOK");
            });
            Registry.CurrentUser.DeleteSubKeyTree("Software\\MELVIFEN");
            Polynom_Block p = (Polynom_Block)d.BlocksList[0];
            Assert.Equal(18, p.art);
            // These are the fields the recall sets: art 18, two numerator and two denominator
            // coefficients, t from the T0 value, and delay 2.
            Assert.Equal(new[] { 0.5, 0.5, 1, -0.2, 0.01 }, new[] { p.a[0], p.a[1], p.b[0], p.b[1], p.t });
            Assert.Equal(2, p.delay);
            // saved with a numerator of higher order than the denominator
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "poly-test.fz");
            System.IO.File.Delete(file);
            d.ActiveButton = DrawArea.DrawBlockType.Pointer;
            Ui.Dialogs(() => Ui.Mouse(d, "OnMouseDoubleClick", 120, 108, 2), f =>
            {
                if (Ui.IsFileDialog(f)) { Ui.File(f, file); return; }
                Ui.Get<NumericUpDown>(f, "nudRows").Value = 3;
                // With three rows, "xx" ends the denominator column at row 1 while the numerator
                // gains 0.25 in row 2.
                Grid(f, 1, 1, "xx", 2, 2, "0.25");
                Ui.Press(f, "butSaveUfk");
                Ui.Press(f, "buttonCancel");
            });
            string[] saved = System.IO.File.ReadAllLines(file);
            System.IO.File.Delete(file);
            // Each saved row pairs a denominator entry with a numerator entry. The denominator
            // entries after "xx" are written as 0. The file is saved even though the dialog is
            // then cancelled.
            Assert.Equal(new[] { "2", "1 0.5", "0 0.5", "0 0.25" }, new[] { saved[1], saved[2], saved[3], saved[4] });
            m.Dispose();
        }

        [Fact]
        public void GeneratorKeepsItsSettingsAndPassesTheSignal()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            Ui.Line(d, 0, 108, 96, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Gen;
            Ui.Dialogs(() => Ui.Click(d, 120, 108), f =>
            {
                Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = 2;
                Ui.Text(f, "Edit1", "5");
                Ui.Text(f, "Edit2", "3");
                Ui.Text(f, "Edit4", "n");
                Ui.Press(f, "buttonOK");
            });
            Block g = d.BlocksList[0];
            // Combo index 2 gives fu 3, Edit1 gives t 5 and Edit2 gives k 3. The "n" in Edit4
            // leaves t2 at 1e11.
            Assert.Equal(new[] { 3.0, 5, 3, 1e11 }, new[] { g.fu, g.t, g.k, g.t2 });
            Bodepas bp = BodeTests.Plot(m, "bodeToolStripMenuItem", "1", "71", "1");
            // The first Bode point of the loop through the generator is 0 dB.
            Assert.Equal(0, bp.chart2D1.getPoint(0, 0)[1], 9);
            bp.Close();
            m.Dispose();
        }

        [Fact]
        public void MathBlockIsLinearisedAtItsOperatingPoint()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            Ui.Line(d, 0, 108, 96, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Math;
            Ui.Dialogs(() => Ui.Click(d, 120, 108), f =>
            {
                if (f is PropertiesDialog) { Ui.Text(f, "Edit1", "2"); Ui.Press(f, "buttonOK"); }
                else
                {
                    // Every combo box on the second dialog is set to index 3, which the block
                    // stores as fu 4.
                    foreach (Control c in f.Controls) if (c is ComboBox) ((ComboBox)c).SelectedIndex = 3;
                    f.DialogResult = DialogResult.OK;
                }
            });
            Block b = d.BlocksList[0];
            Assert.Equal(4, b.fu);
            // sin(2x) at x = 0.5: slope 2 cos(1)
            Ui.Dialogs(() => Ui.Menu(m, "bodeToolStripMenuItem"), f =>
            {
                if (f is Bode0) { Ui.Text(f, "Edit1", "1"); Ui.Text(f, "Edit2", "71"); Ui.Text(f, "Edit3", "1"); Ui.Press(f, "ok1"); }
                // The operating point asked for during the Bode run is x = 0.5.
                if (f is MathCustomBox) { Ui.Text(f, "textBoxValue", "0.5"); Ui.Press(f, "buttonOK"); }
            });
            Assert.Equal(2 * Math.Cos(1), b.d, 9);
            // The plot window kept in Tbodedg[0] starts at 20 log10(2 cos 1), the gain of the
            // linearised block.
            Assert.Equal(20 * Math.Log10(2 * Math.Cos(1)), d.Tbodedg[0].chart2D1.getPoint(0, 0)[1], 6);
            d.Tbodedg[0].Close();
            m.Dispose();
        }
    }
}
