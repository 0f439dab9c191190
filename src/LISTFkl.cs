/*
 * Shows a measured frequency response loaded from a Bode file and derives a step response from it,
 * all on one Frequenzgang_Block handed in by the caller. A load goes through the frmLoadOptions
 * dialog into the chart, is resampled to 256 log-spaced points, and is written into the block's
 * Omegab and FreqCom arrays (re holding magnitude, im phase) and into the bodebet and bodephas
 * plot buffers. From these the form computes start slope, time span, end slope and dead time, runs
 * the regalt solver, and turns the solver's spectrum into 512 step-response samples with an
 * inverse transform, kept both raw and zero-point corrected. Radio buttons switch the chart
 * between Bode and step view and choose which step curve the block uses as Zeitfu and k; two
 * toolbar buttons write the data out as text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime;
using System.Numerics;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.IO;
using ChartTool;   //chart2d.dll

namespace RegCsharp
{
    public class LISTFkl : Form
    {
        #region Variablendeklaration
        /// <summary>
        /// The block all results are written to; Load casts it to Frequenzgang_Block as pfblo.
        /// </summary>
        private Block bloc;
        /// <summary>
        /// Load dialog created once in the constructor and reused for every load; its textBox1 and
        /// LO1 options feed the chart conversion.
        /// </summary>
        private frmLoadOptions frmLO;
        private DataTools dtools;
        private CHMinMax mm;
        /// <summary>
        /// 512 rows of the raw step response: column 0 is time, column 1 the value.
        /// </summary>
        private Sprungantwort spa = new Sprungantwort();
        /// <summary>
        /// Same layout as spa, holding the response shifted so its first sample is zero.
        /// </summary>
        private Sprungantwort spa_Korr = new Sprungantwort();
        /// <summary>
        /// 256 rows of magnitude: column 0 is Omegab divided by 2π, column 1 is FreqCom.re.
        /// bodephas below holds FreqCom.im against the same x.
        /// </summary>
        private Sprungantwort bodebet = new Sprungantwort();
        private Sprungantwort bodephas = new Sprungantwort();
        private regalt regaltclass;
        private MainForm meinmain;
        private LoadOpt LOFKL = new LoadOpt();
        /// <summary>
        /// Curve count the chart is trimmed back to before a load; the shown code only ever lowers
        /// it toward the chart's Counter.
        /// </summary>
        private int storedCurveNb = 0;
        /// <summary>
        /// u holds the ratio of the last to the first resampled frequency during a load.
        /// </summary>
        double u;
        double v;
        double w;
        double z;
        Frequenzgang_Block pfblo;

        /// <summary>
        /// Localised captions filled by checkSprache before they are put on controls and chart
        /// legends.
        /// </summary>
        string txt_GBAnzeigemodus ;
        string txt_Sprungantwort ;
        string txt_Bodediagramm ;
        string txt_GBVariables ;
        string txt_Ueberschrift ;
        string txt_GreOme ;
        string txt_EndStei ;
        string txt_totzeit;
        string txt_chart2dBetrag ;
        string txt_chart2dPhase ;
        string txt_chart2dSprungantwort ;
        string txt_NullpunktKorrigieren ;
        string txt_korrigieren ;
        string txt_nichtkorrigieren ;
        string txt_wurdeGespeichert ;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel lbl_Dateipfad;
        private Chart2D chart2D1;
        private System.Windows.Forms.GroupBox GB_Anzeige;
        private System.Windows.Forms.RadioButton RB_Zeit;
        private System.Windows.Forms.RadioButton RB_Frequenz;
        private System.Windows.Forms.GroupBox GB_Variablen;
        private System.Windows.Forms.Label lbl_GreOme_Value;
        private System.Windows.Forms.Label lbl_GreOme;
        private System.Windows.Forms.Label lbl_t_Value;
        private System.Windows.Forms.Label lbl_t;
        private System.Windows.Forms.Label lbl_EndStei;
        private System.Windows.Forms.Label lbl_Endsteigung_Value;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox GB_Nullpunkt;
        private System.Windows.Forms.RadioButton RB_nicht_korrigieren;
        private System.Windows.Forms.RadioButton RB_Korrigieren;
        private System.Windows.Forms.ToolStripButton BTN_SaveBDF;
        private System.Windows.Forms.ToolStripButton BTN_SaveSim;
        private System.Windows.Forms.SaveFileDialog DLG_SaveBDF;
        private System.Windows.Forms.SaveFileDialog DLG_SaveSIM;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Builds the designer controls, then the helpers; the solver is given the main form's
        /// drawArea1 to draw into.
        /// </summary>
        public LISTFkl(Block bloc,MainForm _main)
        {
            InitializeComponent();
            mm = new CHMinMax();
            mm.init();
            frmLO = new frmLoadOptions();
            dtools = new DataTools();
            this.bloc = bloc;
            meinmain = _main;
            regaltclass = new regalt();
            regaltclass.drawArea = meinmain.drawArea1;
        }

        private void LISTFkl_Load(object sender, EventArgs e)
        {
            // The evaluation controls stay hidden until data exist; they are shown again only when
            // the block already carries results (t > 0) or after a load.
            GB_Nullpunkt.Visible = false;
            lbl_Dateipfad.Visible = false;
            BTN_SaveBDF.Visible = false;
            BTN_SaveSim.Visible = false;
            pfblo=bloc as Frequenzgang_Block;
            LOFKL = frmLO.LO1;
            GB_Anzeige.Visible = false;
            GB_Variablen.Visible = false;
            // checkSprache runs before any curve is drawn, because the handlers below use its
            // texts as legends.
            checkSprache();
            if (pfblo.t > 0)
            {
                
                GB_Nullpunkt.Visible = true;
                BTN_SaveBDF.Visible = true;
                BTN_SaveSim.Visible = true;
                GB_Anzeige.Visible = true;
                GB_Variablen.Visible = true;
                lbl_Dateipfad.Visible = true;
                lbl_Dateipfad.Text = pfblo.Filename;
                // Restores a block that was already evaluated: t > 0 is taken to mean a transform
                // has run, so the stored 512 time samples and 256 Bode points are copied into the
                // plot buffers, the frequencies in Hz as after a load.
                LOFKL.XaxisLog = true;
                for (int j = 0; j < 512; j++)
                {
                    spa.sprungantwort[j, 1] = pfblo.ZeitfuNPnichtKorr[j];
                    spa.sprungantwort[j, 0] = (pfblo.t / 512) * j;
                    spa_Korr.sprungantwort[j, 0] = (pfblo.t / 512) * j;
                    spa_Korr.sprungantwort[j, 1] = pfblo.ZeitfuNPKorr[j];
                    if (j < 256)
                    {
                        bodebet.sprungantwort[j, 1] = pfblo.FreqCom[j + 1].re;
                        bodebet.sprungantwort[j, 0] = pfblo.Omegab[j + 1] / (2 * Math.PI);
                        bodephas.sprungantwort[j, 1] = pfblo.FreqCom[j + 1].im;
                        bodephas.sprungantwort[j, 0] = pfblo.Omegab[j + 1] / (2 * Math.PI);
                    }
                }
                // Reference comparison: the corrected option is chosen only if Zeitfu is the very
                // array held in ZeitfuNPKorr, as RB_Korrigieren_CheckedChanged leaves it.
                if(pfblo.Zeitfu==pfblo.ZeitfuNPKorr)RB_Korrigieren.Checked = true;
                else RB_nicht_korrigieren.Checked = true;
                // RB_Korrigieren is set first, so on a fresh form its handler draws the step curve
                // and sets k and Zeitfu; checking RB_Frequenz then redraws the Bode curves, and
                // tbofi_bodedar refreshes the labels from the stored arrays.
                RB_Frequenz.Checked = true;
                tbofi_bodedar();
            }
        }

        #region checkSprache
        /// <summary>
        /// MainForm.spr of 0 selects German texts and any other value English; the texts are then
        /// pushed onto the labels, group boxes, radio buttons and form title.
        /// </summary>
        private void checkSprache()
        {
            if (MainForm.spr == 0)
            {
                txt_wurdeGespeichert= "wurde gespeichert";
                txt_GBAnzeigemodus = "Anzeigemodus";
                txt_Sprungantwort = "Sprungantwort";
                txt_Bodediagramm = "Bodediagramm";
                txt_GBVariables = "Variablen";
                txt_Ueberschrift = "Gemessener Frequenzgang";
                txt_GreOme = "Grenzomega der Auswertung:";
                txt_EndStei = "Endsteigung/Vielfache\r\nvon -20 dB/Dekade:";
                txt_totzeit = "Totzeit:";
                txt_chart2dSprungantwort = "Sprungantwort";
                txt_chart2dPhase = "Phase";
                txt_chart2dBetrag = "Amplitude";
                txt_NullpunktKorrigieren = "Nullpunkt";
                txt_nichtkorrigieren = "nicht korrigieren";
                txt_korrigieren = "korrigieren";
            }
            else
            {
                txt_wurdeGespeichert = "has been saved";
                txt_GBAnzeigemodus = "View mode";
                txt_Sprungantwort = "Transient response";
                txt_Bodediagramm = "Bode plot";
                txt_GBVariables = "Variables";
                txt_Ueberschrift = "Loaded frequency response";
                txt_GreOme = "Omega limit for evaluation:";
                txt_EndStei = "Ending slope/multiples\r\nof -20 dB/decade:";
                txt_totzeit = "delay time:";
                txt_chart2dSprungantwort = "TR";
                txt_chart2dPhase = "Phase";
                txt_chart2dBetrag = "Amplitude";
                txt_NullpunktKorrigieren = "Zeropoint";
                txt_nichtkorrigieren = "not corrected";
                txt_korrigieren = "corrected";
              
               // Only the English branch sets this tooltip; the German one comes from the
               // designer.
               toolStripButton1.ToolTipText = "Load Bode plot file *.bdf";
               
            }

            lbl_GreOme.Text = txt_GreOme;
            GB_Anzeige.Text = txt_GBAnzeigemodus;
            GB_Variablen.Text = txt_GBVariables;
            Text = txt_Ueberschrift;
            RB_Zeit.Text = txt_Sprungantwort;
            RB_Frequenz.Text = txt_Bodediagramm;
            lbl_EndStei.Text = txt_EndStei;
            lbl_t.Text = txt_totzeit;
            GB_Nullpunkt.Text = txt_NullpunktKorrigieren;
            RB_Korrigieren.Text = txt_korrigieren;
            RB_nicht_korrigieren.Text = txt_nichtkorrigieren;


        }
        #endregion

        
        #region Buttons
        /// <summary>
        /// Loads a Bode file and runs the whole evaluation in order: resample, store in the block,
        /// start values, solver, end slope and dead time, inverse transform, zero-point correction,
        /// then shows the controls. Nothing changes if the dialog is cancelled.
        /// </summary>
        private void BTN_KLICK_LoadBDF(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            double[] readPointX0Y0 = new double[2];
            double[] readPointX0Y1 = new double[2];
            // Presets the dialog for each load: log option off, no wrap, second file filter
            // selected.
            frmLO.ChkOptLog.Checked = false;
            frmLO.rBnoWrap.Checked = true;
            frmLO.openFileDialog1.FilterIndex = 2;

            if (frmLO.ShowDialog() == DialogResult.OK)
            {
                #region laden

                // The load button is hidden after a successful load and nothing in this form shows
                // it again, so one form evaluates one file.
                toolStripButton1.Visible = false;
                lbl_Dateipfad.Visible = true;
                lbl_Dateipfad.Text = frmLO.openFileDialog1.FileName;
                // Init and Inifou are cleared while new data replace the old; bodedar sets Init
                // again.
                pfblo.Init = false;
                pfblo.Inifou = false;
                pfblo.Filename = lbl_Dateipfad.Text;
                // If the chart holds more curves than storedCurveNb, the last one is removed
                // before the new curves are added.
                if (chart2D1.Counter < storedCurveNb)
                    storedCurveNb = chart2D1.Counter;
                if (chart2D1.Counter > storedCurveNb) chart2D1.clearLast();
                LOFKL = frmLO.LO1;

                LOFKL.selectedCurve = 1;
                LOFKL.legend = "Betrag";
                dtools.ConvertTB2Chart(ref chart2D1, frmLO.textBox1, LOFKL);

                LOFKL.selectedCurve = 2;
                LOFKL.legend = "Phase";
                int pointcount = dtools.ConvertTB2ChartAdd(ref chart2D1, frmLO.textBox1,ref mm, LOFKL);
                chart2D1.CurveColor0 = Color.ForestGreen;
                chart2D1.setY2(1, true);
                chart2D1.XLOG = true;
                // The fixed Y range of ±50 with a grid of 20 is set after autoScaling so it
                // overrides the computed Y range.
                chart2D1.autoScaling();
                chart2D1.YMajGrid = 20.0;
                chart2D1.YMax = 50;
                chart2D1.YMin = -50;
                #region log X
                // Both arrays hold [row, 0] = x and [row, 1] = y; with two columns Length / 2 is
                // the row count, so the last x sits at row Length / 2 − 1.
                double[,] pointsOnChart0 = chart2D1.getPoints(0);//Y-Aexe storeInArray
                double[,] pointsOnChart1 = chart2D1.getPoints(1);//Y2-Axe storeInArray
                double firstPointX = pointsOnChart0[0, 0];
              
                double lastPointX =  pointsOnChart0[(pointsOnChart0.Length / 2) - 1, 0];

                // Ratio step for 256 log-spaced x values from the first to the last loaded
                // frequency, 255 steps covering the span. Example: first 1, last 1000 gives
                // 1000^(1/255) ≈ 1.0275, and 255 multiplications of 1 by it reach 1000.
                double multiplierX = Math.Pow(lastPointX / firstPointX, 1.0/255.0);
                double xValue = firstPointX;
                double yBetrag=0;
                double yPhase=0;
                double xAktuell;
                int tmp = 0;
                // The chart is emptied and refilled with exactly 256 points per curve, so chart
                // index i later matches block index i + 1.
                chart2D1.clearAll();
                // For each target x, tmp advances to the segment whose right end is at or past x,
                // but never beyond the second-to-last row, so x past the last point is
                // extrapolated from the last segment. Values are interpolated linearly in x,
                // magnitude from curve 0 and phase from curve 1 at the same row; e.g. x = 1.5
                // between rows at 1 (−2) and 2 (−4) gives −3.
                for (int k = 0; k < 256; k++)
                {
                    while (xValue > pointsOnChart0[tmp + 1, 0] && tmp < (pointsOnChart0.Length) / 2 - 2) tmp++;
                    xAktuell = pointsOnChart0[tmp, 0];
                    yBetrag = pointsOnChart0[tmp, 1] + (((xValue - xAktuell) / (pointsOnChart0[tmp + 1, 0] - xAktuell)) * (pointsOnChart0[tmp + 1, 1] - pointsOnChart0[tmp, 1]));
                    yPhase = pointsOnChart1[tmp, 1] + (((xValue - xAktuell) / (pointsOnChart1[tmp + 1, 0] - xAktuell)) * (pointsOnChart1[tmp + 1, 1] - pointsOnChart1[tmp, 1]));
                    chart2D1.setPoint(0, xValue, yBetrag);
                    chart2D1.setPoint(1, xValue, yPhase);
                 
                    xValue *= multiplierX;
                }

                #endregion
                chart2D1.autoScaling();
                chart2D1.startDrawing();
                // Copies the resampled points into the block at indices 1..256; index 0 is not
                // written here. Magnitude goes into re and phase into im, so FreqCom serves as a
                // pair of curves, not a complex value. i ends at 256 and is used below.
                while (i < 256)
                {
                    readPointX0Y0 = chart2D1.getPoint(0, i);
                    readPointX0Y1 = chart2D1.getPoint(1, i);
                    pfblo.Omegab[i + 1] = readPointX0Y0[0];
                    pfblo.FreqCom[i + 1].re = readPointX0Y0[1];
                    pfblo.FreqCom[i + 1].im = readPointX0Y1[1];
                    i++;
                }

                // Fills the plot buffers from the block the same way Load does for a stored block.
                int j2 = 0;
                while (j2 < 256)
                {

                    bodebet.sprungantwort[j2, 1] = pfblo.FreqCom[j2 + 1].re;
                    bodebet.sprungantwort[j2, 0] = pfblo.Omegab[j2 + 1] / (2 * Math.PI);
                    bodephas.sprungantwort[j2, 1] = pfblo.FreqCom[j2 + 1].im ;
                    bodephas.sprungantwort[j2, 0] = pfblo.Omegab[j2 + 1] / (2 * Math.PI);
                    j2++;
                }

                
                #region bodedar_reg(init)
                // Shows the Bode view; if it was already checked no handler fires and the chart
                // keeps the curves drawn above.
                RB_Frequenz.Checked = true;
                #endregion
                #endregion
                #region Bodedar_TBOFI
                // With i at 256 after the copy loop, j = 256 / 20 + 2 = 14 is capped at 5, so
                // Anfst is the slope between points 2 and 5 per decade: Δre over ln of the
                // frequency ratio, times ln 10. Example: re falling 6 over a frequency ratio of 2
                // gives −6 / 0.693 · 2.303 ≈ −19.9. Igl is set when the slope is below −10.
                pfblo.Ogr = i;
                j = i / 20 + 2;
                if (j > 5) j = 5;
                pfblo.Anfst = (pfblo.FreqCom[j].re - pfblo.FreqCom[2].re) / Math.Log(pfblo.Omegab[j] / pfblo.Omegab[2]) * Math.Log(10);
                if (pfblo.Anfst < -10) pfblo.Igl = true; else pfblo.Igl = false;
                // t, the span of the step response, is 0.1π over the first frequency, stretched by
                // √(10000 / u) when the range u covers less than four decades. Example: Omegab[1]
                // = 1 and u = 100 give 0.314 · 10 ≈ 3.14.
                u = pfblo.Omegab[pfblo.Ogr] / pfblo.Omegab[1];
                pfblo.t = 0.1 * Math.PI / pfblo.Omegab[1];
                if (u < 10000) pfblo.t = pfblo.t * Math.Sqrt(10000 / u);
                bodedar();
                #endregion
                // tbofi_bodedar sets Ogr to its own value, kurven_sprungAntwort then fills Zeitfu,
                // and NP_Korrektur shifts that array, so this order is needed.
                tbofi_bodedar();
                kurven_sprungAntwort();
                NP_Korrektur();
                GB_Anzeige.Visible = true;
                GB_Variablen.Visible = true;
                GB_Nullpunkt.Visible = true;
                // Checking RB_Zeit unchecks RB_Frequenz, whose handler draws the step response
                // through RB_Korrigieren_CheckedChanged; checking RB_Korrigieren fires again if it
                // was off. Either way the block ends with k = KKorr and Zeitfu = ZeitfuNPKorr
                // before the view returns to the Bode plot.
                RB_Zeit.Checked = true;
                RB_Korrigieren.Checked = true;
                RB_Frequenz.Checked = true;
                BTN_SaveBDF.Visible = true;
                BTN_SaveSim.Visible = true;
            }
        }

        /// <summary>
        /// Writes 256 lines "x magnitude phase" from the plot buffers with en-US formatting, so the
        /// decimal separator is a point. The first line creates or overwrites the file and each
        /// later line reopens it to append.
        /// </summary>
        private void BTN_SaveBDF_Click(object sender, EventArgs e)
        {
            #region save bdf
            DLG_SaveBDF.FileName = "Bodefile";
            double xonjet = 0;
            string printstring = string.Empty;
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo("en-US");
            if (DLG_SaveBDF.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < 256; i++)
                {
                    xonjet = bodebet.sprungantwort[i, 0];
                    printstring = xonjet.ToString(customCulture) + " " + bodebet.sprungantwort[i, 1].ToString(customCulture) + " " + bodephas.sprungantwort[i, 1].ToString(customCulture) + "\r\n";
                    if (i == 0) System.IO.File.WriteAllText(DLG_SaveBDF.FileName, printstring);
                    else System.IO.File.AppendAllText(DLG_SaveBDF.FileName, printstring);
                }
                lbl_Dateipfad.Text = DLG_SaveBDF.FileName + " " + txt_wurdeGespeichert;
            }

            #endregion
        }

        /// <summary>
        /// Writes the 512 "time value" pairs of whichever step curve the zero-point option selects,
        /// in the same overwrite-then-append way and en-US format as the Bode file.
        /// </summary>
        private void BTN_SaveSim_Click(object sender, EventArgs e)
        {
            DLG_SaveSIM.FileName = txt_Sprungantwort;
            StringBuilder converterToCsv = new StringBuilder();
            string printstring = string.Empty;
            
            if (DLG_SaveSIM.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < 512; i++)
                {
                    if(RB_Korrigieren.Checked)printstring = spa_Korr.sprungantwort[i,0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " " + spa_Korr.sprungantwort[i, 1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "\r\n";
                    else printstring = spa.sprungantwort[i, 0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " " + spa.sprungantwort[i, 1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "\r\n";
                    
                    if (i == 0) System.IO.File.WriteAllText(DLG_SaveSIM.FileName, printstring);
                    else System.IO.File.AppendAllText(DLG_SaveSIM.FileName, printstring);
                }
                lbl_Dateipfad.Text = DLG_SaveSIM.FileName + " " + txt_wurdeGespeichert;
            }
        }
        #endregion

        #region subs

        #region bodedar
        /// <summary>
        /// Runs the solver on the current block data and marks the block initialised; a load clears
        /// Init beforehand.
        /// </summary>
        private void bodedar()
        {
            regaltclass.loesung();
            pfblo.Init = true;
        }
        #endregion
        #region tbofi_bodedar
        /// <summary>
        /// Takes the frequency at index 246 (Ogr − 10 with Ogr = 256) as the evaluation limit,
        /// finds the first index lo from 1 whose Omegab reaches it (246 for rising frequencies),
        /// and sets Ogr to lo − 1.
        /// </summary>
        private void tbofi_bodedar()
        {
            double ogr6db=0;
            double ogr;
            int lo,nlev;
            pfblo.Ogr = 256;
            ogr = pfblo.Omegab[pfblo.Ogr - 10];
            lbl_GreOme_Value.Text = ogr.ToString("F2");
            ogr6db = ogr;
            lo = 1;
            while (lo < 256 && pfblo.Omegab[lo] < ogr6db) lo++;
            pfblo.Ogr=lo-1;
            // nlev lies about 5 % below Ogr: with Ogr = 245, round(232.75) − 1 = 232. d is the
            // slope from nlev to Ogr per decade, rounded to a multiple of 20, e.g. −37 becomes
            // −40.
            nlev=(int)Math.Round(0.95*pfblo.Ogr)-1;
            pfblo.d = (pfblo.FreqCom[pfblo.Ogr].re - pfblo.FreqCom[nlev].re) / Math.Log(pfblo.Omegab[pfblo.Ogr] / pfblo.Omegab[nlev]) * Math.Log(10);
            pfblo.d = 20.0 * Math.Round(pfblo.d / 20.0);
            // Dead time t2 is the phase that slope d implies (−40 gives −180°) minus the phase at
            // lo, in radians, divided by Omegab[Ogr]. Example: phase −250° and Omegab 100 give 70°
            // = 1.222 rad / 100 ≈ 0.0122 s. Negative values are clamped to 0.
            pfblo.t2 = (pfblo.d * 90 / 20 - pfblo.FreqCom[lo].im) * Math.PI / 180 / pfblo.Omegab[pfblo.Ogr];
            if (pfblo.t2 < 0) pfblo.t2 = 0;
            // The unit follows the size: seconds from 1 s up, milliseconds below 1 s, microseconds
            // below 1 ms, each with five decimals.
            lbl_t_Value.Text = pfblo.t2.ToString("F5") + " s";
            if (pfblo.t2 < 1.0) lbl_t_Value.Text = (pfblo.t2*1000.0).ToString("F5") + " ms";
            if (pfblo.t2 < (1.0/1000.0)) lbl_t_Value.Text = (pfblo.t2 * 1000000.0).ToString("F5") + " µs";
            lbl_Endsteigung_Value.Text = pfblo.d.ToString();



        }
        #endregion
        #region kurven_sprungAntwort
        /// <summary>
        /// Runs the solver and then the inverse transform, which reads the solver's Pfrequenzgang
        /// array.
        /// </summary>
        private void kurven_sprungAntwort()
        {



            double to=pfblo.t;


            regaltclass.loesung();

            tdiagr_transformation();
        }
        #endregion
        #region tdiagr_transformation()
        /// <summary>
        /// Builds the step response from spectrum slot 10: 128 pairs of bins are packed into a
        /// 256-point complex array, put through an in-place radix-2 inverse FFT, and unpacked into
        /// 512 real samples stored in spa and pfblo.Zeitfu.
        /// </summary>
        private void tdiagr_transformation()
        {
            int k, l, n, join, jmax, i, j;
            double wn, ti, faktor;
            Complex hilfs, wkomp, kofaktor, summe;
            // h is the solver's array itself. Slot 1 is rebuilt as the transform buffer, and
            // slot 10 is read as the input spectrum.
            Frequenzgang[] h = regaltclass.Pfrequenzgang;
            h[1] = new Frequenzgang();

            faktor = 1;
            j = 1;
            // Bin i is multiplied by −i·wn, that is divided by i·π(2i − 1); bin 257 − i gets the
            // matching factor, as 513 − 2i = 2(257 − i) − 1. Their conjugate sum, and their
            // difference turned by kofaktor = i·e^(iπ(2i − 1)/512), give the two packed values
            // written at j and 257 − j.
            for (i = 1; i <= 128; i++)
            {
                join = i;
                jmax = 257 - i;
                wn = 1.0 / (Math.PI * (2 * i - 1));
                wkomp = new Complex(wn * h[10].frequenzgang[i].im, -wn * h[10].frequenzgang[i].re) ;
                wn = 1.0 / (Math.PI * (513 - 2 * i));
                hilfs = new Complex(wn * h[10].frequenzgang[jmax].im, -wn * h[10].frequenzgang[jmax].re);
                wn = Math.PI * (2 * i - 1) / (512);
                kofaktor = new Complex(-Math.Sin(wn), Math.Cos(wn));

                summe = new Complex(hilfs.Real + wkomp.Real, wkomp.Imaginary - hilfs.Imaginary);
                wkomp = new Complex(wkomp.Real - hilfs.Real, hilfs.Imaginary + wkomp.Imaginary);
                hilfs = new Complex((kofaktor.Real * wkomp.Real) - (kofaktor.Imaginary *wkomp.Imaginary) , (kofaktor.Imaginary * wkomp.Real) + (kofaktor.Real * wkomp.Imaginary));

                h[1].frequenzgang[j].re = summe.Real + hilfs.Real;
                h[1].frequenzgang[j].im = summe.Imaginary + hilfs.Imaginary; 
                h[1].frequenzgang[257 - j].re = summe.Real - hilfs.Real; 
                h[1].frequenzgang[257 - j].im = hilfs.Imaginary - summe.Imaginary; 

                // j steps through 1 plus the 8-bit reversal of i − 1 (1, 129, 65, 193, 33, …), and
                // 257 − j is the reversed slot of 256 − i, so the packed values land in
                // bit-reversed order for the butterflies.
                k = 384;
                while ((join % 2) == 0)
                {
                    join /= 2;
                    k /= 2;
                    j -= k;
                }
                j += 128;

            }                                             //wegen inverser Fouriertr.

            // Eight stages with half-spans k = pot(i) = 1, 2, …, 128; the twiddle e^(+i·jπ/k) has
            // a positive exponent, making this an inverse transform. Each stage runs 128 / k
            // groups of k butterflies over indices 1..256, without scaling.
            for (i = 1; i <= 8; i++)
            {
                k = pot(i);

                for (j = 0; j <= k - 1; j++)
                {
                    ti = j * Math.PI / k;
                    kofaktor = new Complex(Math.Cos(ti), Math.Sin(ti));

                    jmax = 1;
                    for (n = 1; n <= 128 / k; n++)
                    {
                        l = jmax + j;
                        join = l + k;
                        jmax += 2 * k;
                       
                        hilfs = new Complex(kofaktor.Real * h[1].frequenzgang[join].re - kofaktor.Imaginary * h[1].frequenzgang[join].im, kofaktor.Imaginary * h[1].frequenzgang[join].re + kofaktor.Real * h[1].frequenzgang[join].im);
                        h[1].frequenzgang[join].re = h[1].frequenzgang[l].re - hilfs.Real;
                        h[1].frequenzgang[join].im = h[1].frequenzgang[l].im - hilfs.Imaginary;
                        h[1].frequenzgang[l].re = h[1].frequenzgang[l].re +hilfs.Real;
                        h[1].frequenzgang[l].im = h[1].frequenzgang[l].im + hilfs.Imaginary;

                    }
                }
            }

            // ti is the offset added to every sample: half the magnitude of the first bin of slot
            // 10 when Anfst is below 10, else 0.
            ti = h[0].frequenzgang[0].re / 2;
            if(pfblo.Anfst<10) ti = Math.Sqrt(h[10].frequenzgang[1].re * h[10].frequenzgang[1].re + h[10].frequenzgang[1].im * h[10].frequenzgang[1].im) / 2 ;
            else ti=0;
            // Each output bin i, turned by e^(iπ(i − 1)/256), yields two samples: its real part at
            // 2(i − 1) and its imaginary part at 2i − 1. Times are index · t / 512, so the 512
            // samples span t.
            for (i = 1; i <= 256; i++)
            {
                wn = Math.PI * (i - 1) / 256;
                kofaktor = new Complex( Math.Cos(wn), Math.Sin(wn));
                spa.sprungantwort[2 * (i - 1), 1] = (h[1].frequenzgang[i].re * kofaktor.Real - h[1].frequenzgang[i].im * kofaktor.Imaginary +ti) * faktor;
                spa.sprungantwort[2 * i - 1, 1] = (h[1].frequenzgang[i].im * kofaktor.Real + h[1].frequenzgang[i].re * kofaktor.Imaginary +ti) * faktor;
                pfblo.Zeitfu[2 * (i - 1)] = spa.sprungantwort[2 * (i - 1), 1];
                pfblo.Zeitfu[2 * i - 1] = spa.sprungantwort[2 * i - 1, 1];
                spa.sprungantwort[2 * (i - 1), 0] = (pfblo.t / 512.0) * (2*(i-1));
                spa.sprungantwort[2 * i - 1, 0] = (pfblo.t / 512.0) * (2 * i - 1);
            }
            // ZeitfuNPnichtKorr now refers to the same array as Zeitfu, and KNichtKorr keeps the k
            // of the raw curve for the zero-point toggle.
            pfblo.ZeitfuNPnichtKorr = pfblo.Zeitfu;
            pfblo.KNichtKorr = pfblo.k;
        }
        #endregion

        /// <summary>
        /// Returns 2 to the power _j − 1: pot(1) = 1, pot(8) = 128; any value below 2 gives 1.
        /// </summary>
        private int pot(int _j)
        {
            int pot=1;
            for (int i = 1; i <= _j - 1; i++) pot *= 2;
            return pot;
        }
        #endregion
        #region Anzeigemodus
        /// <summary>
        /// Fires on both checking and unchecking, since RB_Zeit has no handler. Checked, it redraws
        /// magnitude and phase on a log x axis with the phase on Y2 and the fixed ±50 Y range;
        /// unchecked, it hands over to RB_Korrigieren_CheckedChanged to draw the step response.
        /// </summary>
        private void RB_Frequenz_CheckedChanged(object sender, EventArgs e)
        {
            chart2D1.clearAll();
            if (RB_Frequenz.Checked)
            {
                chart2D1.CurveColor0 = Color.ForestGreen;
                chart2D1.XLOG = true;
                LOFKL.selectedCurve = 1;
                LOFKL.legend = txt_chart2dBetrag;
                dtools.ConvertArray2ChartAdd(ref chart2D1, bodebet.sprungantwort, 256, ref mm, LOFKL);

                LOFKL.selectedCurve = 2;
                LOFKL.legend =txt_chart2dPhase;
                chart2D1.Y2Enabled = AxisEnabled.True;
                dtools.ConvertArray2ChartAdd(ref chart2D1, bodephas.sprungantwort, 256, ref mm, LOFKL);
                chart2D1.setY2(1, true);
                chart2D1.CurveColor0 = Color.ForestGreen;
                chart2D1.XLOG = true;
                chart2D1.autoScaling();
                chart2D1.YMajGrid = 20;
                chart2D1.YMax = 50;
                chart2D1.YMin = -50;
            }
            else
            {
                
                RB_Korrigieren_CheckedChanged(sender, e);
            }

        }

        /// <summary>
        /// Only RB_Korrigieren has a handler, so choosing either zero-point option runs this when
        /// RB_Korrigieren flips. It draws the chosen step curve and makes it the block's Zeitfu and
        /// k.
        /// </summary>
        private void RB_Korrigieren_CheckedChanged(object sender, EventArgs e)
        {
            // From the Bode view it first switches to the time view; unchecking RB_Frequenz
            // re-enters this method through its handler, and the rest then draws again.
            if (RB_Frequenz.Checked)
            {
                RB_Zeit.Checked = true;
            }
            chart2D1.clearAll();
            // The step response is drawn over time: the frequency data's x * 2 pi is left out.
            bool xaxisLog = frmLO.LO1.XaxisLog;
            frmLO.LO1.XaxisLog = false;
            if (RB_Korrigieren.Checked)
            {
                frmLO.LO1.selectedCurve = 1;
                frmLO.LO1.legend = txt_chart2dSprungantwort;
                dtools.ConvertArray2ChartAdd(ref chart2D1, spa_Korr.sprungantwort, 512, ref mm, frmLO.LO1);
                chart2D1.XLOG = false;
                chart2D1.autoScaling();
                pfblo.k=pfblo.KKorr;
                pfblo.Zeitfu = pfblo.ZeitfuNPKorr;
            }
            else
            {
                frmLO.LO1.selectedCurve = 1;
                frmLO.LO1.legend = txt_chart2dSprungantwort;
                dtools.ConvertArray2ChartAdd(ref chart2D1, spa.sprungantwort, 512, ref mm, frmLO.LO1);
                chart2D1.Y2Enabled = AxisEnabled.False;
                chart2D1.XLOG = false;
                chart2D1.autoScaling();
                pfblo.k = pfblo.KNichtKorr;
                pfblo.Zeitfu = pfblo.ZeitfuNPnichtKorr;
                
            }
            // Restores the option saved above so later Bode conversions use it as before.
            frmLO.LO1.XaxisLog = xaxisLog;
        }

        #endregion

        #region NP_Korrektur
    /// <summary>
    /// zieht von jedem Punkt der Sprungantwort den ersten Punkt ab um den Nullpunkt zu verschieben
    /// </summary>
        private void NP_Korrektur()
        {
            // The gain is reduced by the first sample, matching the shift applied to every point.
            // The corrected curve gets a new array: Zeitfu may still be the corrected array of the
            // last load, and Zeitfu[0] must stay the same through the loop.
            pfblo.KKorr = pfblo.k - pfblo.Zeitfu[0];
            pfblo.ZeitfuNPKorr = new double[512];
            for (int i = 0; i < 512; i++)
            {
               pfblo.ZeitfuNPKorr[i]= pfblo.Zeitfu[i] - pfblo.Zeitfu[0];
                spa_Korr.sprungantwort[i, 1] = pfblo.ZeitfuNPKorr[i];
                // Times match those of spa, so both step curves share one time axis.
                spa_Korr.sprungantwort[i, 0] = (pfblo.t / 512) * i;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components when called with disposing true, then lets the Form
        /// base release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built layout; it also wires the Load event, the three toolbar buttons and the
        /// CheckedChanged handlers of RB_Frequenz and RB_Korrigieren.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LISTFkl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.BTN_SaveBDF = new System.Windows.Forms.ToolStripButton();
            this.BTN_SaveSim = new System.Windows.Forms.ToolStripButton();
            this.lbl_Dateipfad = new System.Windows.Forms.ToolStripLabel();
            this.chart2D1 = new ChartTool.Chart2D();
            this.GB_Anzeige = new System.Windows.Forms.GroupBox();
            this.RB_Zeit = new System.Windows.Forms.RadioButton();
            this.RB_Frequenz = new System.Windows.Forms.RadioButton();
            this.GB_Variablen = new System.Windows.Forms.GroupBox();
            this.lbl_Endsteigung_Value = new System.Windows.Forms.Label();
            this.lbl_EndStei = new System.Windows.Forms.Label();
            this.lbl_t_Value = new System.Windows.Forms.Label();
            this.lbl_t = new System.Windows.Forms.Label();
            this.lbl_GreOme_Value = new System.Windows.Forms.Label();
            this.lbl_GreOme = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GB_Nullpunkt = new System.Windows.Forms.GroupBox();
            this.RB_nicht_korrigieren = new System.Windows.Forms.RadioButton();
            this.RB_Korrigieren = new System.Windows.Forms.RadioButton();
            this.DLG_SaveBDF = new System.Windows.Forms.SaveFileDialog();
            this.DLG_SaveSIM = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.GB_Anzeige.SuspendLayout();
            this.GB_Variablen.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.GB_Nullpunkt.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.BTN_SaveBDF,
            this.BTN_SaveSim,
            this.lbl_Dateipfad});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1874, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::RegCsharp.Properties.Resources.LoadBdf;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(30, 35);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Lade Bodediagrammdatei *.bdf";
            this.toolStripButton1.Click += new System.EventHandler(this.BTN_KLICK_LoadBDF);
            // 
            // BTN_SaveBDF
            // 
            this.BTN_SaveBDF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTN_SaveBDF.Image = ((System.Drawing.Image)(resources.GetObject("BTN_SaveBDF.Image")));
            this.BTN_SaveBDF.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BTN_SaveBDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTN_SaveBDF.Name = "BTN_SaveBDF";
            this.BTN_SaveBDF.Size = new System.Drawing.Size(30, 35);
            this.BTN_SaveBDF.Text = "BTN_SaveBDF";
            this.BTN_SaveBDF.Click += new System.EventHandler(this.BTN_SaveBDF_Click);
            // 
            // BTN_SaveSim
            // 
            this.BTN_SaveSim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTN_SaveSim.Image = ((System.Drawing.Image)(resources.GetObject("BTN_SaveSim.Image")));
            this.BTN_SaveSim.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BTN_SaveSim.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTN_SaveSim.Name = "BTN_SaveSim";
            this.BTN_SaveSim.Size = new System.Drawing.Size(30, 35);
            this.BTN_SaveSim.Text = "BTN_SaveSim";
            this.BTN_SaveSim.Click += new System.EventHandler(this.BTN_SaveSim_Click);
            // 
            // lbl_Dateipfad
            // 
            this.lbl_Dateipfad.Name = "lbl_Dateipfad";
            this.lbl_Dateipfad.Size = new System.Drawing.Size(0, 35);
            // 
            // chart2D1
            // 
            this.chart2D1.AllClearButton = true;
            this.chart2D1.AutoScaleButton = true;
            this.chart2D1.BackColorButton = true;
            this.chart2D1.BottomTitle = "";
            this.chart2D1.ButtonLinLog = true;
            this.chart2D1.ButtonPanel = true;
            this.chart2D1.ColorBlackButton = true;
            this.chart2D1.CurveColor0 = System.Drawing.Color.Blue;
            this.chart2D1.CurveColor1 = System.Drawing.Color.Red;
            this.chart2D1.CurveColor2 = System.Drawing.Color.Green;
            this.chart2D1.CurveColor3 = System.Drawing.Color.Cyan;
            this.chart2D1.CurveColor4 = System.Drawing.Color.Orange;
            this.chart2D1.CurveColor5 = System.Drawing.Color.LightGreen;
            this.chart2D1.CurveColor6 = System.Drawing.Color.Purple;
            this.chart2D1.CurveColor7 = System.Drawing.Color.Pink;
            this.chart2D1.CurveColor8 = System.Drawing.Color.Brown;
            this.chart2D1.CurveColor9 = System.Drawing.Color.Yellow;
            this.chart2D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart2D1.EditorButton = true;
            this.chart2D1.Germanlanguage = false;
            this.chart2D1.InfoButton = true;
            this.chart2D1.IsY2 = new bool[10];
            this.chart2D1.LastClearButton = true;
            this.chart2D1.LegendButton = true;
            this.chart2D1.LoadButton = true;
            this.chart2D1.Location = new System.Drawing.Point(0, 0);
            this.chart2D1.Margin = new System.Windows.Forms.Padding(12);
            this.chart2D1.MinimumSize = new System.Drawing.Size(1000, 577);
            this.chart2D1.Name = "chart2D1";
            this.chart2D1.PenScaleButton = true;
            this.chart2D1.PrintButton = true;
            this.chart2D1.SaveButton = true;
            this.chart2D1.ScallingButton = true;
            this.chart2D1.Size = new System.Drawing.Size(1556, 960);
            this.chart2D1.TabIndex = 1;
            this.chart2D1.TitleButton = true;
            this.chart2D1.TopTitle = "";
            this.chart2D1.XGap = 0D;
            this.chart2D1.XGrid = false;
            this.chart2D1.XGridButton = true;
            this.chart2D1.XLOG = false;
            this.chart2D1.XMajGrid = 1D;
            this.chart2D1.XMax = 1D;
            this.chart2D1.XMin = 0D;
            this.chart2D1.XMinGrid = 0D;
            this.chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            this.chart2D1.Y2Grid = true;
            this.chart2D1.YGap = 0D;
            this.chart2D1.YGrid = false;
            this.chart2D1.YGridButton = true;
            this.chart2D1.YMajGrid = double.NaN;
            this.chart2D1.YMax = double.NaN;
            this.chart2D1.YMin = double.NaN;
            this.chart2D1.YMinGrid = 0D;
            this.chart2D1.ZoomButton = true;
            // 
            // GB_Anzeige
            // 
            this.GB_Anzeige.Controls.Add(this.RB_Zeit);
            this.GB_Anzeige.Controls.Add(this.RB_Frequenz);
            this.GB_Anzeige.Location = new System.Drawing.Point(8, 69);
            this.GB_Anzeige.Margin = new System.Windows.Forms.Padding(6);
            this.GB_Anzeige.Name = "GB_Anzeige";
            this.GB_Anzeige.Padding = new System.Windows.Forms.Padding(6);
            this.GB_Anzeige.Size = new System.Drawing.Size(298, 148);
            this.GB_Anzeige.TabIndex = 2;
            this.GB_Anzeige.TabStop = false;
            this.GB_Anzeige.Text = "Anzeigemodus";
            // 
            // RB_Zeit
            // 
            this.RB_Zeit.AutoSize = true;
            this.RB_Zeit.Location = new System.Drawing.Point(12, 81);
            this.RB_Zeit.Margin = new System.Windows.Forms.Padding(6);
            this.RB_Zeit.Name = "RB_Zeit";
            this.RB_Zeit.Size = new System.Drawing.Size(182, 29);
            this.RB_Zeit.TabIndex = 1;
            this.RB_Zeit.TabStop = true;
            this.RB_Zeit.Text = "Sprungantwort";
            this.RB_Zeit.UseVisualStyleBackColor = true;
            // 
            // RB_Frequenz
            // 
            this.RB_Frequenz.AutoSize = true;
            this.RB_Frequenz.Location = new System.Drawing.Point(12, 37);
            this.RB_Frequenz.Margin = new System.Windows.Forms.Padding(6);
            this.RB_Frequenz.Name = "RB_Frequenz";
            this.RB_Frequenz.Size = new System.Drawing.Size(187, 29);
            this.RB_Frequenz.TabIndex = 0;
            this.RB_Frequenz.TabStop = true;
            this.RB_Frequenz.Text = "Bodediagramm";
            this.RB_Frequenz.UseVisualStyleBackColor = true;
            this.RB_Frequenz.CheckedChanged += new System.EventHandler(this.RB_Frequenz_CheckedChanged);
            // 
            // GB_Variablen
            // 
            this.GB_Variablen.Controls.Add(this.lbl_Endsteigung_Value);
            this.GB_Variablen.Controls.Add(this.lbl_EndStei);
            this.GB_Variablen.Controls.Add(this.lbl_t_Value);
            this.GB_Variablen.Controls.Add(this.lbl_t);
            this.GB_Variablen.Controls.Add(this.lbl_GreOme_Value);
            this.GB_Variablen.Controls.Add(this.lbl_GreOme);
            this.GB_Variablen.Location = new System.Drawing.Point(8, 165);
            this.GB_Variablen.Margin = new System.Windows.Forms.Padding(6);
            this.GB_Variablen.Name = "GB_Variablen";
            this.GB_Variablen.Padding = new System.Windows.Forms.Padding(6);
            this.GB_Variablen.Size = new System.Drawing.Size(300, 238);
            this.GB_Variablen.TabIndex = 3;
            this.GB_Variablen.TabStop = false;
            this.GB_Variablen.Text = "Variablen";
            // 
            // lbl_Endsteigung_Value
            // 
            this.lbl_Endsteigung_Value.AutoSize = true;
            this.lbl_Endsteigung_Value.Location = new System.Drawing.Point(10, 196);
            this.lbl_Endsteigung_Value.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbl_Endsteigung_Value.Name = "lbl_Endsteigung_Value";
            this.lbl_Endsteigung_Value.Size = new System.Drawing.Size(70, 25);
            this.lbl_Endsteigung_Value.TabIndex = 5;
            this.lbl_Endsteigung_Value.Text = "label2";
            // 
            // lbl_EndStei
            // 
            this.lbl_EndStei.AutoSize = true;
            this.lbl_EndStei.Location = new System.Drawing.Point(4, 138);
            this.lbl_EndStei.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbl_EndStei.Name = "lbl_EndStei";
            this.lbl_EndStei.Size = new System.Drawing.Size(227, 50);
            this.lbl_EndStei.TabIndex = 4;
            this.lbl_EndStei.Text = "Endsteigung/Vielfache\r\n von -20 dB/Dekade:";
            // 
            // lbl_t_Value
            // 
            this.lbl_t_Value.AutoSize = true;
            this.lbl_t_Value.Location = new System.Drawing.Point(4, 106);
            this.lbl_t_Value.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbl_t_Value.Name = "lbl_t_Value";
            this.lbl_t_Value.Size = new System.Drawing.Size(70, 25);
            this.lbl_t_Value.TabIndex = 3;
            this.lbl_t_Value.Text = "label1";
            // 
            // lbl_t
            // 
            this.lbl_t.AutoSize = true;
            this.lbl_t.Location = new System.Drawing.Point(4, 81);
            this.lbl_t.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbl_t.Name = "lbl_t";
            this.lbl_t.Size = new System.Drawing.Size(83, 25);
            this.lbl_t.TabIndex = 2;
            this.lbl_t.Text = "Totzeit:";
            // 
            // lbl_GreOme_Value
            // 
            this.lbl_GreOme_Value.AutoSize = true;
            this.lbl_GreOme_Value.Location = new System.Drawing.Point(4, 56);
            this.lbl_GreOme_Value.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbl_GreOme_Value.Name = "lbl_GreOme_Value";
            this.lbl_GreOme_Value.Size = new System.Drawing.Size(70, 25);
            this.lbl_GreOme_Value.TabIndex = 1;
            this.lbl_GreOme_Value.Text = "label2";
            // 
            // lbl_GreOme
            // 
            this.lbl_GreOme.AutoSize = true;
            this.lbl_GreOme.Location = new System.Drawing.Point(4, 31);
            this.lbl_GreOme.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbl_GreOme.Name = "lbl_GreOme";
            this.lbl_GreOme.Size = new System.Drawing.Size(297, 25);
            this.lbl_GreOme.TabIndex = 0;
            this.lbl_GreOme.Text = "Grenzomega der Auswertung:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chart2D1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(318, 38);
            this.panel1.Margin = new System.Windows.Forms.Padding(6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1556, 960);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.GB_Nullpunkt);
            this.panel2.Controls.Add(this.GB_Variablen);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 38);
            this.panel2.Margin = new System.Windows.Forms.Padding(6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(318, 960);
            this.panel2.TabIndex = 5;
            // 
            // GB_Nullpunkt
            // 
            this.GB_Nullpunkt.Controls.Add(this.RB_nicht_korrigieren);
            this.GB_Nullpunkt.Controls.Add(this.RB_Korrigieren);
            this.GB_Nullpunkt.Location = new System.Drawing.Point(8, 417);
            this.GB_Nullpunkt.Margin = new System.Windows.Forms.Padding(6);
            this.GB_Nullpunkt.Name = "GB_Nullpunkt";
            this.GB_Nullpunkt.Padding = new System.Windows.Forms.Padding(6);
            this.GB_Nullpunkt.Size = new System.Drawing.Size(300, 135);
            this.GB_Nullpunkt.TabIndex = 4;
            this.GB_Nullpunkt.TabStop = false;
            this.GB_Nullpunkt.Text = "Nullpunkt";
            // 
            // RB_nicht_korrigieren
            // 
            this.RB_nicht_korrigieren.AutoSize = true;
            this.RB_nicht_korrigieren.Location = new System.Drawing.Point(10, 83);
            this.RB_nicht_korrigieren.Margin = new System.Windows.Forms.Padding(6);
            this.RB_nicht_korrigieren.Name = "RB_nicht_korrigieren";
            this.RB_nicht_korrigieren.Size = new System.Drawing.Size(200, 29);
            this.RB_nicht_korrigieren.TabIndex = 1;
            this.RB_nicht_korrigieren.TabStop = true;
            this.RB_nicht_korrigieren.Text = "Nicht korrigieren";
            this.RB_nicht_korrigieren.UseVisualStyleBackColor = true;
            // 
            // RB_Korrigieren
            // 
            this.RB_Korrigieren.AutoSize = true;
            this.RB_Korrigieren.Location = new System.Drawing.Point(10, 38);
            this.RB_Korrigieren.Margin = new System.Windows.Forms.Padding(6);
            this.RB_Korrigieren.Name = "RB_Korrigieren";
            this.RB_Korrigieren.Size = new System.Drawing.Size(148, 29);
            this.RB_Korrigieren.TabIndex = 0;
            this.RB_Korrigieren.TabStop = true;
            this.RB_Korrigieren.Text = "Korrigieren";
            this.RB_Korrigieren.UseVisualStyleBackColor = true;
            this.RB_Korrigieren.CheckedChanged += new System.EventHandler(this.RB_Korrigieren_CheckedChanged);
            // 
            // DLG_SaveBDF
            // 
            this.DLG_SaveBDF.Filter = "BDF files (*.BDF)|*.BDF";
            // 
            // DLG_SaveSIM
            // 
            this.DLG_SaveSIM.Filter = "sim files (*.sim)|*.sim";
            // 
            // LISTFkl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1874, 998);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GB_Anzeige);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "LISTFkl";
            this.Text = "LISTFkl";
            this.Load += new System.EventHandler(this.LISTFkl_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.GB_Anzeige.ResumeLayout(false);
            this.GB_Anzeige.PerformLayout();
            this.GB_Variablen.ResumeLayout(false);
            this.GB_Variablen.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.GB_Nullpunkt.ResumeLayout(false);
            this.GB_Nullpunkt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
