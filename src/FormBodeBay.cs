/*
 * Computes and plots the frequency response of one input-to-output path of the block diagram held
 * by the main form's draw area. It can show the response as a Bode plot (magnitude and/or phase
 * over a logarithmic radian-frequency axis) or as a polar plot. A new calculation writes the
 * chosen input, output block and start frequency into drawArea1 and calls Regalt.loesung; Drawbode
 * then plots Regalt.Pfrequenzgang[0] against Regalt.omega. Curves can also come from a text file
 * through frmLO and dtools, or from the in-memory list RAMsa shown in dataGridViewRAM. All three
 * drawing paths share storedCurveNb and lastnbofdrawcurves2, and each calls FreeUnfixedSlots
 * first. Closing the form only hides it, so this state lasts between openings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;


namespace RegCsharp
{
    public partial class FormBodeBay : Form
    {
        /// <summary>
        /// Supplies drawArea1 (the diagram being analysed), its tooltip state and the nUD1_2_5
        /// helper used by the frequency control.
        /// </summary>
        public MainForm MeinMain;
        /// <summary>
        /// Every loop runs i from 1 to 256, so index 0 of the response and omega arrays is never
        /// read, and each curve has 256 points.
        /// </summary>
        private const int NbOfPoints = 257;

        //...........................
        private regalt Regalt;  //new object of type regalt  (for calculation an drawing of the Bode diagram
        /// <summary>
        /// Load-options dialog; its textBox1 and LO1 settings are the source data for
        /// DrawLoadedCurve and for redrawing the loaded file.
        /// </summary>
        public frmLoadOptions frmLO;
        public DataTools dtools; 
        private double[] da1 = new double[70];
        private double[] da2 = new double[70];
        private double[] da3 = new double[70];
        CHMinMax mm;              //array for min / max values of each curve (for autoscale)
        private decimal oldvalue;

        /// <summary>
        /// German default texts; english() overwrites these fields, so messages and curve names
        /// built afterwards use the English wording.
        /// </summary>
        private string noOpenInput = "Kein offener Eingang";
        private string mag = "Betrag ";
        private string RAMKurvenspeicher = "RAM- Kurvenspeicher";
        private string Bodesolltengeloeschtwerden = "Bodediagramme sollten alle geloescht werden";
        private string Ortskurvensolltengeloeschtwerden = "Ortskurven sollten alle geloescht werden";
        
        
        /// <summary>
        /// Entry k belongs to grid row k. butStoCurve adds to both and butClearDGV clears both, so
        /// the two stay in step.
        /// </summary>
        private List<FrequenzgangOmega> RAMsa = new List<FrequenzgangOmega>();  //Array of records of Type FrequenzgangOmega (complex frequ gang with 256 variable Frequ with Omegaa
        /// <summary>
        /// Chart slot (0..9) that receives the next drawn curve; slots below it hold curves kept
        /// with butStoreFix.
        /// </summary>
        private int storedCurveNb = 0;
        private int InputNbOld = 0;   //for changement of open inputs of the time-scheme (new calculation mus be started)
        /// <summary>
        /// Holds the number of blocks (set in Activated); nUDInputNb_ValueChanged uses it to step
        /// over the gap between block numbers and open-input numbers.
        /// </summary>
        private int outputNbOld = 0;
        private int cntOpenInputs = 0;
        /// <summary>
        /// When this is true at activation, the form closes itself instead of refreshing;
        /// FormClosing clears it again.
        /// </summary>
        public bool fehlerhafte_W_Linien = false;
        /// <summary>
        /// True when the last draw used two slots (magnitude and phase), so FreeUnfixedSlots must
        /// remove two curves.
        /// </summary>
        private bool lastnbofdrawcurves2 = false;
        
        /// <summary>
        /// Starts as "nix" and becomes "Bode" or "Polar"; the radio-button handlers compare it to
        /// decide whether to offer clearing the chart.
        /// </summary>
        string Lastdrawncurve ="nix";

        public FormBodeBay(MainForm m)
        {
            InitializeComponent();
            MeinMain = m;
            frmLO = new frmLoadOptions();
            dtools = new DataTools();
            mm = new CHMinMax(); mm.init();

            // Regalt computes on the main form's draw area, so this assignment needs MeinMain,
            // which is set a few lines earlier.
            Regalt = new regalt();
            Regalt.drawArea = MeinMain.drawArea1;   //affecting a reference of drawArea1 to drawArea of Regalt object 
        }
        //.................................

        public void english()
        {
            // Switches visible texts and the stored message strings to English, and also switches
            // the load-options dialog.
            Text = "Calculation of bode plots ";
            label1.Text = "start radian frequ.";

            label4.Text = "Output block Nb. ";
            label5.Text = "Input Nb.";
            RAMKurvenspeicher = "RAM - Curve- Memory";
            butNewCalc.Text = "Recalc";
            butStoreFix.Text = "Store and fix";
            toolTip1.SetToolTip(butLoadCurve, "Load external curve to compare ");
            toolTip1.SetToolTip(butNewCalc, "Restart the calculation of all step responses of all outputs");
            toolTip1.SetToolTip(butSaveCurve, "Export last calculated bode plot as *.bdf file (f Mag Phase");
            toolTip1.SetToolTip(butStoreFix, "Shift last displayed curve into curve storage (max 10 curves) ");
            toolTip1.SetToolTip(butRedrawCalc, "Redraw the calculated bodeplot");
            butRedrawCalc.Text = "Redraw";
            toolTip1.SetToolTip(butDrawLoadedCurve, "Redraw the loaded file");
            butDrawLoadedCurve.Text = "Redraw";
            noOpenInput = "no Open Input";
            toolTip1.SetToolTip(butStoCurve, "Shift curve data into special RAM Memory for later use");
            butStoCurve.Text = "shift curve data into RAM";
            cBCurveMemory.Text = "Open Bodeplot RAM Memory";
            mag = "Mag. ";
            
            rBBetrag.Text = "Only Magnitude";
            rBBetragPhase.Text = "Mag and Phase";
            rBPhase.Text = "Only Phase";
            rBPolarPlot.Text = "Polar plot";
            Bodesolltengeloeschtwerden = "Bodeplots should be deleted";
            Ortskurvensolltengeloeschtwerden = "Polar plots should be deleted";
            groupBox2.Text = "Import from external file";

            frmLO.english();
        }

        //.................................
        private void cBCurveMemory_CheckedChanged(object sender, EventArgs e)
        {
            // panel2 starts hidden, so the RAM curve list only appears while the checkbox is
            // ticked.
            if (cBCurveMemory.Checked) panel2.Visible = true;
            else panel2.Visible = false;
            label6.Text = RAMKurvenspeicher;

            if (cBCurveMemory.Checked)
            {
                dataGridViewRAM.Visible = true;
                dataGridViewRAM.Dock = DockStyle.Fill;
            }
            else dataGridViewRAM.Visible = false;

        }

        //...........................
        private void FormBodeBay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance, its chart curves and the RAM
            // list alive for the next opening.
            e.Cancel = true;
            fehlerhafte_W_Linien = false;
            Hide();
        }
        

        //................................
        private void FormBodeBay_Load(object sender, EventArgs e)
        {
        }


        //............................. 
        private void butNewCalc_Click(object sender, EventArgs e)
        {
            // calcbode must run before Drawbode, because Drawbode reads the results that
            // Regalt.loesung leaves in Pfrequenzgang and omega.
            calcbode();
            butStoreFix.Enabled = true;
            butStoCurve.Enabled = true;

            butRedrawCalc.Enabled = true;
            Drawbode();
            Lastdrawncurve = "Bode";
        }
        ///.....................................
        private void butStoreFix_Click(object sender, EventArgs e)
        {
            // Fixing the current curve moves the write slot forward, so the next draw no longer
            // clears it. The cap of 9 matches the 10 IsY2 entries and the 10 curve colours. At the
            // cap, the next draw reuses slot 9, or slots 8 and 9 for magnitude and phase.
            storedCurveNb++;
            if (storedCurveNb > 9) storedCurveNb = 9;  
        }
        //......................
        private void nUDoutputNb_ValueChanged(object sender, EventArgs e)
        {
            // Changing the output block makes the stored result outdated, so redrawing stays
            // disabled until a new calculation is run.
            butRedrawCalc.Enabled = false;  // erneutes Neuzeicnen erfordert eine neue Berechnung
            // An output number equal to the input number is shown in red on both controls.
            if (nUDoutputNb.Value == nUDInputNb.Value)
            {
                nUDInputNb.BackColor = Color.Red;
                nUDoutputNb.BackColor = Color.Red;
            }
            else
            {
                nUDInputNb.BackColor = Color.White;
                nUDoutputNb.BackColor = Color.White;
            }
        }
        //............................
        private void nuDTime_ValueChanged(object sender, EventArgs e)
        {
            // Passes the frequency control and the range 1e-5 to 1e5 to the main form helper; a
            // new start frequency also disables redraw until the next calculation.
            MeinMain.nUD1_2_5(nuDOmega, 1.0e-5, 1.0e5);
            butRedrawCalc.Enabled = false;
        }

        //..............................
private void butSaveCurve_Click(object sender, EventArgs e)
{
if (saveFileDialog1.ShowDialog() == DialogResult.OK)
{
// Writes 256 lines "f magnitude phase" from Regalt's last result, with f = omega / 2π in hertz.
// For example, omega 6.2832 gives f ≈ 1. ToString uses the current culture, so the decimal
// separator follows the system settings.
StreamWriter myfile = new StreamWriter(saveFileDialog1.OpenFile(), Encoding.Default);
for (int i = 1; i < NbOfPoints; i++)
{
    double mbetrag = Regalt.Pfrequenzgang[0].frequenzgang[i].re;
    double mphase = Regalt.Pfrequenzgang[0].frequenzgang[i].im;
    double mfreq = Regalt.omega[i] / 2 / Math.PI;
    myfile.WriteLine(mfreq.ToString() + " " + mbetrag.ToString() + " " + mphase.ToString());

}
// Closing the writer flushes the text and closes the stream opened by the dialog.
myfile.Close();
}

}
        //...............................
        private void DrawLoadedCurve()
        {
            //..............................
            FreeUnfixedSlots();

            // Bode branch: magnitude goes into the current slot and phase into the same slot or
            // the next one, following the same slot rules as Drawbode.
            if (!rBPolarPlot.Checked)
            {
                if (rBBetrag.Checked || rBBetragPhase.Checked)
                {
                    // The same LO1 options are passed for both curves and differ only in
                    // selectedCurve: 1 before the magnitude call and 2 before the phase call.
                    frmLO.LO1.selectedCurve = 1;
                    dtools.ConvertTB2ChartAdd(ref chart2D1, frmLO.textBox1, ref mm, frmLO.LO1);
                    chart2D1.CurveNames[storedCurveNb] = mag + frmLO.LO1.legend;
                  
                    
                    chart2D1.setY2(storedCurveNb, false);   // auch wenn es in der Erkkaerung steht es ist doch nicht immer richtig
                }

                // With magnitude and phase both selected, the index moves on so phase gets its own
                // slot, and the flag records that two slots are now unfixed.
                if (rBBetragPhase.Checked)
                {
                    storedCurveNb++;
                    lastnbofdrawcurves2 = true;
                }
                else lastnbofdrawcurves2 = false;

                if (rBPhase.Checked || rBBetragPhase.Checked)
                {
                    frmLO.LO1.selectedCurve = 2;
                    dtools.ConvertTB2ChartAdd(ref chart2D1, frmLO.textBox1, ref mm, frmLO.LO1);
                    chart2D1.CurveNames[storedCurveNb] = "Phase " + frmLO.LO1.legend;
                   
                    chart2D1.setY2(storedCurveNb, true);

                }

                // Bode curves use a logarithmic x axis; the polar branch switches it back to
                // linear.
                chart2D1.XLOG = true;
                chart2D1.updateNames(); 
                chart2D1.startDrawing();
                chart2D1.autoScaling();
                bool doublescale = false;
                // Any slot up to storedCurveNb marked for Y2 (phase) turns on the second axis. For
                // example, magnitude in slot 3 and phase in slot 4 enables Y2; Fix_YwithY2 runs
                // only after both axes are autoscaled.
                for (int i = 0; i <= storedCurveNb; i++) if (chart2D1.IsY2[i]) doublescale = true;
                if (doublescale)
                {
                    chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
                    chart2D1.autoscaleY2();
                    chart2D1.Fix_YwithY2();
                }

                butStoreFix.Enabled = true;
            }
            else //Ortskurve
            {
                // Polar branch: one curve in the current slot, with a linear x axis and Y2 turned
                // off.
                dtools.ConvertTB2ChartAddPolar(ref chart2D1, frmLO.textBox1, ref mm, frmLO.LO1);
                chart2D1.CurveNames[storedCurveNb] = frmLO.LO1.legend;
                
                chart2D1.setY2(storedCurveNb, false);
                lastnbofdrawcurves2 = false;
                chart2D1.XLOG = false;
                chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
                chart2D1.updateNames();
                chart2D1.startDrawing();
                chart2D1.autoScaling();
                
            }
        }

        //..............................
        private void butLoadCurve_Click(object sender, EventArgs e)
        {
            // Presets the dialog options before each load; only on OK is the file drawn and the
            // redraw button enabled.
            frmLO.ChkOptLog.Checked = true;
            frmLO.rB180.Checked = true;
            frmLO.openFileDialog1.FilterIndex = 2;  //wenn die Datei geladen ist Filterindex zurückstellen
            if (frmLO.ShowDialog() == DialogResult.OK)
            {
                labelLoadedCurve.Text = frmLO.LO1.legend;

                DrawLoadedCurve();
                butDrawLoadedCurve.Enabled = true;
            }
        }
//............................

        private void FormBodeBay_Activated(object sender, EventArgs e)
        {
            // The chart's own tooltips follow the main form's tooltip on/off setting.
            if (MeinMain.toolTip1.Active)
            {
                chart2D1.toolTip2.Active = true;
            }
            else
            {
                chart2D1.toolTip2.Active = false;
            }

            // The flag requests a close instead of a refresh; FormClosing turns this into Hide and
            // clears the flag.
            if (fehlerhafte_W_Linien)
            {
                fehlerhafte_W_Linien = false;
                Close();

            }
            else
            {

                int maxbl = MeinMain.drawArea1.WirkungsList.Count;
                int[] openInput = new int[10];
              
                  // Resets every knr to 0 and lets EingaengeBelegen reassign them; afterwards the
                  // entries with knr > 0 are counted as open inputs.
                  for (int j = 0; j < maxbl; j++)
                {
                    if (MeinMain.drawArea1.WirkungsList[j].knr > 0)  //alle Eingaenge zurücksetzen
                      {
                          MeinMain.drawArea1.WirkungsList[j].knr = 0; 
                      }
                }
                MeinMain.drawArea1.EingaengeBelegen();
                MeinMain.drawArea1.Invalidate();
                // Lets the invalidated draw area repaint before the open inputs are counted.
                Application.DoEvents();

                cntOpenInputs = 0;
                for (int i = 0; i < maxbl; i++)
                {
                    if (MeinMain.drawArea1.WirkungsList[i].knr > 0)
                    {
                        openInput[cntOpenInputs] = MeinMain.drawArea1.WirkungsList[i].knr;
                        cntOpenInputs++;
                    }
                }

                nUDInputNb.Minimum = 1;
                // Open inputs are numbered from 71 upward, so the maximum is 70 plus their count.
                // For example, 3 open inputs give 73; with none the maximum stays at 71.
                if (cntOpenInputs>0) nUDInputNb.Maximum = cntOpenInputs + 70;

                else nUDInputNb.Maximum = 71;

                // Output numbers run from 1 to the current block count.
                nUDoutputNb.Maximum =  MeinMain.drawArea1.BlocksList.Count;
                
                InputNbOld = cntOpenInputs;
                outputNbOld = (int)nUDoutputNb.Maximum;
            }
        }

        //........................


        //.......................
        private void butStoCurve_Click(object sender, EventArgs e)
        {
            // Only stores when the chart shows at least one curve. The data copied is Regalt's
            // last calculated result, not a curve loaded from a file.
            if (chart2D1.Counter > 0)  //nur wenn auch ein Diagramm auf dem Schirm ist
            {
                // AllowUserToAddRows is false, so after this Add the new row's index is RowCount -
                // 1, which matches the list entry added on the next line.
                dataGridViewRAM.Rows.Add(new object[] { "In: " + nUDInputNb.Value.ToString() + " Block: " + nUDoutputNb.Value.ToString(), "RCL" });
                RAMsa.Add(new FrequenzgangOmega());

                for (int i = 1; i < NbOfPoints; i++) //the columns must take over the values of the curve that is outstanding
                {
                    // Magnitude (re), phase (im) and radian frequency are copied point by point
                    // into the new entry's arrays.
                    RAMsa[dataGridViewRAM.RowCount - 1].frequenzgangOmega[i].re = Regalt.Pfrequenzgang[0].frequenzgang[i].re;
                    RAMsa[dataGridViewRAM.RowCount - 1].frequenzgangOmega[i].im = Regalt.Pfrequenzgang[0].frequenzgang[i].im;
                    RAMsa[dataGridViewRAM.RowCount - 1].frequenzgangOmega[i].omega = Regalt.omega[i];
                }
            }
        }
        //..........................
        private void butClearDGV_Click(object sender, EventArgs e)
        {
            // Clearing works only while the memory panel is open; rows and list are emptied
            // together so their indices keep matching.
            if (cBCurveMemory.Checked)
            {
                dataGridViewRAM.RowCount = 0;
                RAMsa.Clear();   //lösche auch die Liste
            }
        }
        //............................

        private void dataGridViewRAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1, which must not be used as a list index.
            if (e.RowIndex < 0) return; //manchmal wird ein (-1) zurückgegeben
            // Only the RCL button column (index 1) recalls a curve; clicks on the name column are
            // ignored.
            if (e.ColumnIndex != 1) return;
            

            // The recalled curve replaces the previous unfixed one.
            FreeUnfixedSlots();


            // Draws the stored entry with the same slot, axis and Y2 steps as Drawbode, taking its
            // frequencies from the entry instead of Regalt.omega.
            if (!rBPolarPlot.Checked) //Bode Diagramm
            {

                if (rBBetrag.Checked || rBBetragPhase.Checked)
                {
                    for (int i = 1; i < NbOfPoints; i++)  //es gibt nur 256 Messwerte wegen der Unterabtastung
                    {
                        double betrag = RAMsa[e.RowIndex].frequenzgangOmega[i].re; //fuer numeric Y Achse
                        double omegaa = RAMsa[e.RowIndex].frequenzgangOmega[i].omega;
                        chart2D1.setPoint(storedCurveNb, omegaa, betrag);
                    }
                    // The curve name is taken from the row's name cell, for example "In: 71 Block:
                    // 3".
                    chart2D1.CurveNames[storedCurveNb] = mag + dataGridViewRAM.Rows[e.RowIndex].Cells[0].Value.ToString();
                    chart2D1.setY2(storedCurveNb, false);   // auch wenn es in der Erkkaerung steht es ist doch nicht immer richtig
                }

                if (rBBetragPhase.Checked)
                {
                    storedCurveNb++;
                    lastnbofdrawcurves2 = true;
                }
                else lastnbofdrawcurves2 = false;

                if (rBPhase.Checked || rBBetragPhase.Checked)
                {
                    for (int i = 1; i < NbOfPoints; i++)  //es gibt nur 256 Messwerte wegen der Unterabtastung
                    {
                        double phase = RAMsa[e.RowIndex].frequenzgangOmega[i].im; //fuer numeric Y Achse
                        double omegaa = RAMsa[e.RowIndex].frequenzgangOmega[i].omega;
                        chart2D1.setPoint(storedCurveNb, omegaa, phase);
                    }
                    chart2D1.CurveNames[storedCurveNb] = "Phase " + dataGridViewRAM.Rows[e.RowIndex].Cells[0].Value.ToString();
                    chart2D1.setY2(storedCurveNb, true);

                }

                chart2D1.XLOG = true;
                chart2D1.updateNames();
                chart2D1.startDrawing();
                chart2D1.autoScaling();
                bool doublescale = false;
                for (int i = 0; i <= storedCurveNb; i++) if (chart2D1.IsY2[i]) doublescale = true;
                if (doublescale)
                {
                    chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
                    chart2D1.autoscaleY2();
                    chart2D1.Fix_YwithY2();
                }
            }
            else//Ortskurve
            {
                for (int i = 1; i < NbOfPoints; i++)  //es gibt nur 256 Messwerte wegen der Unterabtastung
                {
                    // re is treated as decibels and im as degrees. For example, re = -20 and im =
                    // -90 give magnitude 0.1 at -π/2, so the point is about (0, -0.1).
                    double phase = RAMsa[e.RowIndex].frequenzgangOmega[i].im * Math.PI / 180; //[rad] fuer numeric Y Achse
                    double betrag = Math.Pow(10.0, RAMsa[e.RowIndex].frequenzgangOmega[i].re / 20);
                    chart2D1.setPoint(storedCurveNb, betrag * Math.Cos(phase), betrag * Math.Sin(phase));

                }
                chart2D1.CurveNames[storedCurveNb] = dataGridViewRAM.Rows[e.RowIndex].Cells[0].Value.ToString();
                chart2D1.setY2(storedCurveNb, false);
                lastnbofdrawcurves2 = false;
                chart2D1.XLOG = false;
                chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
                chart2D1.updateNames();
                chart2D1.startDrawing();
                chart2D1.autoScaling();

            }


     }

        //................................
        private void nUDInputNb_ValueChanged(object sender, EventArgs e)
        {
            butRedrawCalc.Enabled = false;  // erneutes Neuzeicnen erfordert eine neue Berechnung
            // Valid inputs are 1..blocks and 71 upward. With 5 blocks, stepping up from 5 to 6
            // jumps to 71, and stepping down from 71 to 70 jumps back to 5. Setting Value
            // re-enters this handler, but the second pass matches neither case.
            if (nUDInputNb.Value == outputNbOld + 1) nUDInputNb.Value = 71;  //skip Output Numbers as Input
            if (nUDInputNb.Value == 70) nUDInputNb.Value = outputNbOld;

            oldvalue = nUDInputNb.Value;


            // Same red marking as in the output handler, checked after any jump in value.
            if (nUDoutputNb.Value == nUDInputNb.Value)
            {
                nUDInputNb.BackColor = Color.Red;
                nUDoutputNb.BackColor = Color.Red;
            }
            else
            {
                nUDInputNb.BackColor = Color.White;
                nUDoutputNb.BackColor = Color.White;
            }



        }
        //................................
        private void calcbode()
        {
            // The selections are handed to the draw area before loesung runs. Drawbode and
            // butSaveCurve read the results afterwards.
            MeinMain.drawArea1.bodeeingang = (Int32)nUDInputNb.Value;
            MeinMain.drawArea1.bodeausgang = (Int32)nUDoutputNb.Value;
            MeinMain.drawArea1.omega = (double)nuDOmega.Value;

            Regalt.loesung();
        }
        //..................
        /// <summary>
        /// The chart slot at storedCurveNb holds the last drawn curve until "Store and fix"
        /// moves past it. A new draw therefore first removes that unfixed curve so it gets
        /// replaced rather than stacked. If the last draw put magnitude and phase into two
        /// slots, both are removed and the index steps back to the magnitude slot. If the user
        /// removed curves through the chart's own buttons, Counter has dropped below the index,
        /// so the index is pulled down to match.
        /// </summary>
        private void FreeUnfixedSlots()
        {
            if (chart2D1.Counter < storedCurveNb) storedCurveNb = chart2D1.Counter;  //hat der User die letze Kurve gelöscht (z.B. Y Max etc umgestellt)
            // Example: storedCurveNb 3 and Counter 4 means slot 3 is unfixed and is removed. After
            // a magnitude-and-phase draw the index is 4 and Counter 5, so both slots are removed
            // and the index returns to 3.
            if (chart2D1.Counter > storedCurveNb)
            {
                chart2D1.clearLast();
                if (lastnbofdrawcurves2)
                {
                    chart2D1.clearLast();
                    storedCurveNb--;
                }
            }
            // At the cap a magnitude-and-phase draw takes the last two slots.
            if (rBBetragPhase.Checked && storedCurveNb > 8) { chart2D1.clearLast(); storedCurveNb = 8; }
        }
        //..................
        private void Drawbode()
        {
            FreeUnfixedSlots();

            // Nothing is drawn while the response array is empty.
            if (Regalt.Pfrequenzgang[0].frequenzgang.GetLength(0) > 0)
            {
                // Refreshes the output range in case blocks were added or removed since the last
                // activation.
                nUDoutputNb.Maximum = MeinMain.drawArea1.BlocksList.Count;
                // Only the first response entry is ever plotted.
                int gesBlock = 0;

                if (!rBPolarPlot.Checked) //nur ein Bodeplot
                {

                    if (rBBetrag.Checked || rBBetragPhase.Checked)
                    {

                        // Starts at 1, matching the 256 points written by the calculation and used
                        // by every other loop.
                        for (int i = 1; i < NbOfPoints; i++)  //es gibt nur 256 Messwerte wegen der Unterabtastung
                        {
                            double betrag = Regalt.Pfrequenzgang[gesBlock].frequenzgang[i].re; //fuer numeric Y Achse
                            chart2D1.setPoint(storedCurveNb, Regalt.omega[i], betrag);
                        }
                        chart2D1.CurveNames[storedCurveNb] = mag + "In: " + nUDInputNb.Value.ToString() + " Block: " + nUDoutputNb.Value.ToString();
                        chart2D1.setY2(storedCurveNb, false);   // auch wenn es in der Erkkaerung steht es ist doch nicht immer richtig

                    }

                    // Moves phase into the next slot and records two unfixed slots, exactly as in
                    // the file and RAM paths.
                    if (rBBetragPhase.Checked)
                    {
                        storedCurveNb++;
                        lastnbofdrawcurves2 = true;
                    }
                    else lastnbofdrawcurves2 = false;

                    if (rBPhase.Checked || rBBetragPhase.Checked)
                    {
                        for (int i = 1; i < NbOfPoints; i++)  //es gibt nur 256 Messwerte wegen der Unterabtastung
                        {
                            double phase = Regalt.Pfrequenzgang[gesBlock].frequenzgang[i].im; //fuer numeric Y Achse
                            chart2D1.setPoint(storedCurveNb, Regalt.omega[i], phase);
                        }
                        chart2D1.CurveNames[storedCurveNb] = "Phase " + "In: " + nUDInputNb.Value.ToString() + " Block: " + nUDoutputNb.Value.ToString();
                        chart2D1.setY2(storedCurveNb, true);

                    }

                    chart2D1.XLOG = true;
                    chart2D1.updateNames();
                    chart2D1.startDrawing();
                    chart2D1.autoScaling();
                    bool doublescale = false;
                    for (int i = 0; i <= storedCurveNb; i++) if (chart2D1.IsY2[i]) doublescale = true;
                    if (doublescale)
                    {
                        chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
                        chart2D1.autoscaleY2();
                        chart2D1.Fix_YwithY2();
                    }
                }
                else//Ortskurve
                {
                    for (int i = 1; i < NbOfPoints; i++)  //es gibt nur 256 Messwerte wegen der Unterabtastung
                    {
                        // Converts decibels and degrees into a complex point, as in the RAM recall
                        // path.
                        double phase = Regalt.Pfrequenzgang[gesBlock].frequenzgang[i].im * Math.PI / 180; //[rad] fuer numeric Y Achse
                        double betrag = Math.Pow(10.0, Regalt.Pfrequenzgang[gesBlock].frequenzgang[i].re/20);
                        chart2D1.setPoint(storedCurveNb, betrag * Math.Cos(phase), betrag * Math.Sin(phase));
                        
                    }
                    chart2D1.CurveNames[storedCurveNb] = "In: " + nUDInputNb.Value.ToString() + " Block: " + nUDoutputNb.Value.ToString();
                    chart2D1.setY2(storedCurveNb, false);
                    lastnbofdrawcurves2 = false;
                    chart2D1.XLOG = false;
                    chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
                    chart2D1.updateNames();
                    chart2D1.startDrawing();
                    chart2D1.autoScaling();

                }
            }

        }
        //.........................

        private void rBBetrag_Click(object sender, EventArgs e)
        {
            // Wired to all three Bode options. Leaving polar mode offers to clear the chart; OK
            // empties it and restarts at slot 0, while Cancel keeps the old polar curves.
            if (Lastdrawncurve == "Polar")
                if (MessageBox.Show(Ortskurvensolltengeloeschtwerden, "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    chart2D1.clearAll();
                    storedCurveNb = 0;
                }
            Lastdrawncurve = "Bode";
        }


        //............
        private void rBPolarPlot_Click(object sender, EventArgs e)
        {
            // Entering polar mode from Bode mode offers the same clearing, because polar and Bode
            // curves use different axes.
            if (Lastdrawncurve == "Bode") 
                if (MessageBox.Show(Bodesolltengeloeschtwerden, "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    chart2D1.clearAll();
                    storedCurveNb = 0;
                }
            Lastdrawncurve = "Polar";
        }

        //.........................
        private void butRedrawCalc_Click(object sender, EventArgs e)
        {
            // Redraws Regalt's existing result in the current display mode without recalculating;
            // it is enabled only while inputs are unchanged since the last calculation.
            Drawbode();
        }

        private void butDrawLoadedCurve_Click(object sender, EventArgs e)
        {
            // Redraws the file data still held by frmLO, so a loaded curve can be shown again in
            // another display mode.
            DrawLoadedCurve();
        }

    }
}
