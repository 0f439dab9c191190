/*
 * Checks the main window and the menus it opens: the report window and its History and store
 * buttons, switching the language between German and English, the question asked before closing,
 * and the 1_2_5 stepping of a NumericUpDown. Each test starts its own window through Ui.Start,
 * which resets spr to 0 first. Report tests hide frmreport before disposing the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RegCsharp.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAndReportMenuShowsTheReport()
        {
            MainForm m = Ui.Start();
            Assert.True(m.Visible);
            // The draw area's Owner is the main form itself.
            Assert.Same(m, m.drawArea1.Owner);
            Ui.Menu(m, "reportToolStripMenuItem");
            Assert.True(m.frmreport.Visible);
            // History adds the history file of the working directory, where there is one
            ToolStripButton history = Ui.Get<ToolStripButton>(m.frmreport, "tsbHistory");
            // With no history.txt in the working directory, History leaves the report text empty.
            history.PerformClick();
            Assert.Equal("", m.frmreport.tBMainReport.Text);
            File.WriteAllText("history.txt", "K = 2");
            history.PerformClick();
            File.Delete("history.txt");
            // The file's text is added with a trailing CRLF.
            Assert.Equal("K = 2\r\n", m.frmreport.tBMainReport.Text);
            m.frmreport.Hide();
            m.Dispose();
        }

        [Fact]
        public void ReportStoreButtonWritesTheTextToAFile()
        {
            MainForm m = Ui.Start();
            Ui.Menu(m, "reportToolStripMenuItem");
            m.frmreport.tBMainReport.Text = "Reglerdaten\r\nK = 2";
            string file = Path.Combine(Path.GetTempPath(), "report-test.txt");
            Ui.Dialogs(() => m.frmreport.tSB42StoreTxt.PerformClick(), f => Ui.File(f, file));
            // TrimEnd drops any line end the store adds after the text.
            Assert.Equal("Reglerdaten\r\nK = 2", File.ReadAllText(file).TrimEnd());
            File.Delete(file);
            m.frmreport.Hide();
            m.Dispose();
        }

        [Fact]
        public void LanguageMenuSwitchesBetweenGermanAndEnglish()
        {
            MainForm m = Ui.Start();
            // the title of the load-file dialog that the Bode calculator's import button opens
            Ui.Menu(m, "bodeRechnerToolStripMenuItem");
            FormBodeBay bode = Ui.Get<FormBodeBay>(m, "formBodeBay");
            string title = null;
            Action load = () => Ui.Dialogs(() => Ui.Get<Button>(bode, "butLoadCurve").PerformClick(), f =>
            {
                // Only the frmLoadOptions window is answered: its title is kept and its Cancel
                // button pressed.
                if (!(f is frmLoadOptions)) return;
                title = f.Text;
                Ui.Get<ToolStripButton>(f, "toolStripButtonCancel").PerformClick();
            });
            load();
            Assert.Equal("Lade Datei mit Kurvendaten", title);
            Ui.Menu(m, "englishToolStripMenuItem");
            // Choosing English sets the static spr to 1, and Deutsch sets it back to 0.
            Assert.Equal(1, MainForm.spr);
            // The Bode calculator is opened again after the switch before its load dialog is read
            // a second time.
            Ui.Menu(m, "bodeRechnerToolStripMenuItem");
            load();
            Assert.Equal("Load file with Curve data", title);
            bode.Close();
            Assert.Equal("File", Ui.Get<ToolStripMenuItem>(m, "dateiToolStripMenuItem").Text);
            ToolStrip tools = Ui.Get<ToolStrip>(m, "toolStrip1");
            Assert.Equal("P-block", tools.Items[1].ToolTipText);
            Assert.Equal("Pointer", tools.Items[0].Text);
            Ui.Menu(m, "reportToolStripMenuItem");
            Assert.Equal("Allways on Top", Ui.Get<CheckBox>(m.frmreport, "cBTopMost").Text);
            Ui.Menu(m, "deutschToolStripMenuItem");
            Assert.Equal(0, MainForm.spr);
            Assert.Equal("P-Glied", tools.Items[1].ToolTipText);
            Ui.Menu(m, "reportToolStripMenuItem");
            Assert.Equal("Immer nach vorn", Ui.Get<CheckBox>(m.frmreport, "cBTopMost").Text);
            m.frmreport.Hide();
            m.Dispose();
        }

        [Fact]
        public void ClosingTheMainWindowAsksFirst()
        {
            MainForm m = Ui.Start();
            // butBackToProg cancels the close, so the window stays visible.
            Ui.Dialogs(() => m.Close(), f => Ui.Press(f, "butBackToProg"));
            Assert.True(m.Visible);
            Ui.Dialogs(() => m.Close(), f => Ui.Press(f, "butClose"));
            Assert.True(m.IsDisposed);
        }

        [Fact]
        public void StartFrequencyStepsThrough1_2_5Series()
        {
            MainForm m = Ui.Start();
            // The box starts at 0.1, shows one decimal and steps by 0.06, and nUD1_2_5 runs on
            // each change with bounds 1e-5 and 1e5.
            NumericUpDown n = new NumericUpDown { Minimum = 0.00001m, Maximum = 10000, DecimalPlaces = 1, Increment = 0.06m, Value = 0.1m };
            n.ValueChanged += (s, e) => m.nUD1_2_5(n, 1e-5, 1e5);
            // 0.16 is above 0.1, so the value moves up to 0.2. Setting 0.14 then moves it back
            // down to 0.1.
            n.Value = 0.16m;
            Assert.Equal(0.2m, n.Value);
            n.Value = 0.14m;
            Assert.Equal(0.1m, n.Value);
            n.Value = 0.04m;
            Assert.Equal(0.05m, n.Value);
            // Reaching 0.05 adds a second decimal place to the box.
            Assert.Equal(2, n.DecimalPlaces);
            n.Value = 0.03m;
            Assert.Equal(0.02m, n.Value);
            n.DownButton();
            // A press of the down button from 0.02 gives 0.01.
            Assert.Equal(0.01m, n.Value);
            n.Value = 5;
            Assert.Equal(5m, n.Value);
            n.Value = 5.06m;
            // 5 already stays 5, and 5.06 is above it, so the value moves up to 10.
            Assert.Equal(10m, n.Value);
            m.Dispose();
        }
    }
}
