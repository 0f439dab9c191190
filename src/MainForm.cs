/*
 * MainForm builds one tool-strip button for each row of the tools table, stores the row index in
 * the button's Tag, and on a click gives the row's block type to drawArea1 as its active tool.
 * Sprache relabels the menu and the buttons from spr. It runs at start and again whenever the
 * language changes. The menu handlers pass the work to drawArea1: opening and saving files, the
 * Bode and polar plots through Bode0 and Bodepas, the controller design through ReglerAuslegung,
 * and the conversion modes of the controller tool. nUD1_2_5 steps a NumericUpDown along the series
 * 1, 2, 5, 10 and keeps the last series value in its Tag.
 */
using System;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Main window: the block diagram on drawArea1, its tools on the tool strip, the computations
    /// in the menu.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Language of all windows: 0 German, 1 English. The windows read it when they open.
        /// </summary>
        public static int spr = 0;
        public FormReport frmreport = new FormReport();
        private FormBodeBay formBodeBay;

        /// <summary>
        /// The tools of the tool strip: label (German|English), Text1 group and index of the
        /// tooltip, which is also the prompt in the status line.
        /// </summary>
        private static readonly object[,] tools = {
            { DrawArea.DrawBlockType.Pointer, "Zeiger|Pointer", 5, 3 },
            { DrawArea.DrawBlockType.P, "P", 1, 1 },
            { DrawArea.DrawBlockType.I, "I", 1, 2 },
            { DrawArea.DrawBlockType.D, "D", 1, 3 },
            { DrawArea.DrawBlockType.PT1, "PT1", 1, 4 },
            { DrawArea.DrawBlockType.PT2, "PT2", 1, 8 },
            { DrawArea.DrawBlockType.DT1, "DT1", 1, 5 },
            { DrawArea.DrawBlockType.PI, "PI", 1, 6 },
            { DrawArea.DrawBlockType.PD, "PD", 1, 7 },
            { DrawArea.DrawBlockType.Totzeit, "Tt", 1, 9 },
            { DrawArea.DrawBlockType.Mehrpunkt, "MPkt", 1, 12 },
            { DrawArea.DrawBlockType.Polynom, "Poly", 1, 10 },
            { DrawArea.DrawBlockType.APolynom, "A_Poly", 1, 17 },
            { DrawArea.DrawBlockType.sRegler, "sReg", 1, 15 },
            { DrawArea.DrawBlockType.aRegler, "aReg", 1, 16 },
            { DrawArea.DrawBlockType.Fkl, "Fkl", 2, 14 },
            { DrawArea.DrawBlockType.Sprungantwort, "Sp_A", 2, 13 },
            { DrawArea.DrawBlockType.Gen, "Gen", 1, 20 },
            { DrawArea.DrawBlockType.Math, "Math", 1, 14 },
            { DrawArea.DrawBlockType.Summierstelle, "Sum", 5, 5 },
            { DrawArea.DrawBlockType.Verzweigung, "Verzw.|Junct.", 5, 4 },
            { DrawArea.DrawBlockType.Wirkungslinie, "Linie|Line", 5, 6 },
            { DrawArea.DrawBlockType.Minus, "Minus", 5, 1 } };

        public MainForm()
        {
            InitializeComponent();
            // DrawArea uses Owner to clear the status label toolSSLl2 when Escape is pressed.
            drawArea1.Owner = this;
            for (int i = 0; i < tools.GetLength(0); i++)
            {
                // The row index in Tag is the only link from a button back to its row. Sprache
                // reaches the buttons as Items[i], so it relies on them being added in table
                // order.
                ToolStripButton button = new ToolStripButton { Tag = i, DisplayStyle = ToolStripItemDisplayStyle.Text };
                button.Click += new EventHandler(toolButton_Click);
                toolStrip1.Items.Add(button);
            }
            // Sprache runs only after the loop, because it sets the texts of the buttons added
            // there.
            Sprache();
        }

        /// <summary>
        /// Sets the texts of menu and tool strip in the language spr.
        /// </summary>
        private void Sprache()
        {
            dateiToolStripMenuItem.Text = spr == 0 ? "Datei" : "File";
            oeffnenToolStripMenuItem.Text = spr == 0 ? "Öffnen" : "Open";
            speichernToolStripMenuItem.Text = Text1.mystr(2, 0, spr);
            endeToolStripMenuItem.Text = Text1.mystr(2, 9, spr);
            berechnenToolStripMenuItem.Text = spr == 0 ? "Berechnen" : "Compute";
            bodeToolStripMenuItem.Text = Text1.mystr(2, 5, spr);
            ortskurveToolStripMenuItem.Text = Text1.mystr(2, 6, spr);
            bodeRechnerToolStripMenuItem.Text = spr == 0 ? "Bode-Rechner" : "Bode calculator";
            reglerToolStripMenuItem.Text = Text1.mystr(2, 4, spr);
            seriellParallelToolStripMenuItem.Text = spr == 0 ? "Regler seriell <-> parallel umwandeln" : "convert controller serial <-> parallel";
            abtastKontinuierlichToolStripMenuItem.Text = spr == 0 ? "Regler abgetastet <-> kontinuierlich umwandeln" : "convert controller discrete <-> continuous";
            spracheToolStripMenuItem.Text = spr == 0 ? "Sprache" : "Language";
            for (int i = 0; i < tools.GetLength(0); i++)
            {
                string[] label = ((string)tools[i, 1]).Split('|');
                // A label with no '|' has one part, so both languages use it. For example, "PT1"
                // gives "PT1" for spr 0 and 1, while "Zeiger|Pointer" gives "Pointer" for spr 1.
                toolStrip1.Items[i].Text = label[Math.Min(spr, label.Length - 1)];
                toolStrip1.Items[i].ToolTipText = Text1.mystr((int)tools[i, 2], (int)tools[i, 3], spr);
            }
        }

        private void toolButton_Click(object sender, EventArgs e)
        {
            int i = (int)((ToolStripItem)sender).Tag;
            // The value goes through the ActiveButton property, so choosing the line tool starts
            // it afresh.
            drawArea1.ActiveButton = (DrawArea.DrawBlockType)tools[i, 0];
            toolSSLl2.Text = Text1.mystr((int)tools[i, 2], (int)tools[i, 3], spr);
        }

        /// <summary>
        /// Moves the value of nud to the next value of the series 1, 2, 5, 10, ... in the direction
        /// in which it was changed (from the last value of the series, else by one Increment),
        /// within min..max. A value of the series is left as it is, so the ValueChanged that
        /// setting it raises ends there, unless it is the Minimum that a step down was clamped to.
        /// </summary>
        public void nUD1_2_5(NumericUpDown nud, double min, double max)
        {
            double value = (double)nud.Value;
            // A value already in the series is kept and becomes the new Tag. The exception is a
            // step down clamped to a Minimum in the series. With Minimum 1, Tag 5 and Increment
            // 10, the control stops at 1, and the code below moves it to 2 instead.
            if (InSeries125(value) && !(value == (double)nud.Minimum && nud.Tag is double && value < (double)nud.Tag))
            {
                nud.Tag = value;
                return;
            }
            double increment = (double)nud.Increment;
            // Without a Tag, the previous value is guessed. With value 3 and Increment 1, 2 is in
            // the series, so old is 2, the step counts as up, and the result is 5.
            double old = nud.Tag is double ? (double)nud.Tag : InSeries125(value - increment) ? value - increment : value + increment;
            double next = Next125(old, value > old);
            // The result is clamped to the arguments and to the control's own limits, so assigning
            // Value below stays in the control's range.
            next = Math.Max(Math.Max(min, (double)nud.Minimum), Math.Min(Math.Min(max, (double)nud.Maximum), next));
            // Decimal places follow the decade. For 0.05, Log10 is about -1.3 and Floor gives -2,
            // so 2 places; for 20 the result is 0. The 1e-9 makes 0.1 floor to -1 even when Log10
            // comes out slightly above it.
            nud.DecimalPlaces = Math.Max(0, -(int)Math.Floor(Math.Log10(next) + 1e-9));
            // Tag is set before Value because assigning Value raises ValueChanged, which re-enters
            // this method. The value then lies in the series, so that call only stores it again
            // and returns.
            nud.Tag = next;
            nud.Value = (decimal)next;
        }

        private static bool InSeries125(double x)
        {
            // The negated comparison also turns away NaN; zero and negative values are never in
            // the series.
            if (!(x > 0)) return false;
            // m is the mantissa of x. For 0.2 the decade is 0.1, so m is 2.
            double m = x / Math.Pow(10, Math.Floor(Math.Log10(x) + 1e-9));
            return Math.Abs(m - 1) < 1e-6 || Math.Abs(m - 2) < 1e-6 || Math.Abs(m - 5) < 1e-6;
        }

        /// <summary>
        /// The value of the series 1, 2, 5, 10, ... next above (up) or below x.
        /// </summary>
        private static double Next125(double x, bool up)
        {
            double decade = Math.Pow(10, Math.Floor(Math.Log10(x) + 1e-9));
            // The candidates are scanned in order, and the first one strictly beyond x is
            // returned. For x = 2 going up, 1 and 2 fail and 5 is returned; for x = 1 going down,
            // 5, 2 and 1 fail and 0.5 is returned.
            foreach (double m in up ? new[] { 1.0, 2, 5, 10 } : new[] { 5.0, 2, 1, 0.5 })
                if (up ? m * decade > x * (1 + 1e-9) : m * decade < x * (1 - 1e-9)) return m * decade;
            return x;
        }

        #region menu
        private void FileOpenItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    drawArea1.Open(openFileDialog1.FileName);
                }
                catch (Exception ex)
                {
                    // DrawArea.Open replaces its lists only after the load returns, so an
                    // exception thrown by the load itself leaves the current diagram unchanged.
                    MessageBox.Show(ex.Message, "RegCsharp", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void FileSaveItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                drawArea1.Save(saveFileDialog1.FileName);
        }

        private void endeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormCloseCheck check = new FormCloseCheck(this) { StartPosition = FormStartPosition.CenterParent };
            if (spr == 1) check.english();
            // Closing goes ahead only when the check dialog returns OK. This also applies to the
            // Close call from the Ende menu item.
            if (check.ShowDialog(this) != DialogResult.OK) e.Cancel = true;
        }

        private void bodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BodePlot(false);
        }

        private void ortskurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BodePlot(true);
        }

        /// <summary>
        /// Asks input, output and start frequency (Bode0) and opens a Bodepas window with the Bode
        /// plot or the polar plot; the sixth window closes the first.
        /// </summary>
        private void BodePlot(bool polar)
        {
            drawArea1.ortswahl = polar;
            // Inputs are traced before Bode0 opens, so the dialog sees the current wiring, with
            // open inputs numbered from 71.
            drawArea1.EingaengeBelegen();
            drawArea1.Refresh();
            Bode0 bode0 = new Bode0(drawArea1) { StartPosition = FormStartPosition.CenterParent };
            bode0.ShowDialog(this);
            bode0.Dispose();
            // abr marks a cancelled dialog; it is read after Dispose, from the same object.
            if (bode0.abr) return;
            if (DrawArea.bodezahl >= 5)
            {
                MessageBox.Show(Text1.mystr(9, 4, spr), "RegCsharp", MessageBoxButtons.OK, MessageBoxIcon.Information);
                drawArea1.Tbodedg[0].Close();
            }
            Bodepas bodepas = new Bodepas(drawArea1);
            // The window is listed in Tbodedg and counted before it is shown, so the next call
            // sees it in bodezahl.
            drawArea1.Tbodedg.Add(bodepas);
            DrawArea.bodezahl++;
            bodepas.Show();
        }

        private void bodeRechnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Bode calculator window is created on first use and kept, so every later click
            // shows the same instance.
            if (formBodeBay == null) formBodeBay = new FormBodeBay(this);
            if (spr == 1) formBodeBay.english();
            formBodeBay.Show();
            formBodeBay.Activate();
        }

        /// <summary>
        /// Designs the controllers of the diagram one after the other (ReglerAuslegung).
        /// </summary>
        private void reglerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inputs are traced before ReglerAuslegung is built, so its check and design work on
            // the current wiring.
            drawArea1.EingaengeBelegen();
            drawArea1.designcontroller = true;
            drawArea1.Regaus = new ReglerAuslegung(drawArea1);
            // When pruefreg reports no controller to design, design mode ends here; otherwise
            // ControllerAndPlot starts the chain of design windows.
            if (drawArea1.Regaus.pruefreg()) drawArea1.ControllerAndPlot();
            else drawArea1.designcontroller = false;
        }

        private void seriellParallelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each conversion item sets one flag and clears the other, so the shared
            // ConvertController tool knows which conversion to run.
            drawArea1.parwahl = true;
            drawArea1.abtwahl = false;
            drawArea1.ActiveButton = DrawArea.DrawBlockType.ConvertController;
            toolSSLl2.Text = Text1.mystr(5, 0, spr);
        }

        private void abtastKontinuierlichToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawArea1.abtwahl = true;
            drawArea1.parwahl = false;
            drawArea1.ActiveButton = DrawArea.DrawBlockType.ConvertController;
            toolSSLl2.Text = Text1.mystr(5, 0, spr);
        }

        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (spr == 1) frmreport.english(); else frmreport.deutsch();
            frmreport.Show();
            frmreport.BringToFront();
        }

        private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // spr is static and shared by every window. The menu and strip are relabelled at once,
            // and the drawing area is repainted.
            spr = 0;
            Sprache();
            drawArea1.Refresh();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            spr = 1;
            Sprache();
            drawArea1.Refresh();
        }
        #endregion
    }
}
