/*
 * Loads a step response from a text file into curve 0 of the chart and copies its 512 samples into
 * the block being edited. It can smooth them with a moving average, and it turns the active curve
 * into a frequency response for a Bode view. pmblo.Zeitfu is the shared state: it refers to either
 * the raw array (KurveRausch) or the smoothed array (KurveGlatt), and invfou always reads
 * whichever is current. Each change of curve or smoothing therefore runs invfou, which calls
 * regalt.loesung through bodedar, and then createBetPha, so that bet and pha match the curve
 * shown. The toolbar saves either the time curve (.sim) or the magnitude and phase table (.BDF) as
 * plain text.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ChartTool;
using System.Numerics;
using System.Globalization;

namespace RegCsharp
{
    public partial class LISTESpAblock : Form
    {
        //Für interne Abläufe     
        private Block bloc;
        /// <summary>
        /// Replaced in the constructor by frmLO.LO1; it holds the load options used for the two
        /// Bode curves.
        /// </summary>
        private LoadOpt LOFKL = new LoadOpt();
        private frmLoadOptions frmLO;
        private DataTools dtools;
        /// <summary>
        /// Each Sprungantwort here is used as a table with one row per sample: column 0 holds the x
        /// value and column 1 the y value. spaRausch holds the raw curve (512 rows) and spaGlatt
        /// the smoothed one. bet and pha hold 256 rows of omega against the values the chart labels
        /// as amplitude and phase.
        /// </summary>
        private Sprungantwort spaRausch = new Sprungantwort();
        private Sprungantwort spaGlatt = new Sprungantwort();
        private Sprungantwort bet = new Sprungantwort();
        private Sprungantwort pha = new Sprungantwort();
        private Sprungantwort_Block pmblo;
        private regalt regalt;
        private CHMinMax mm;
        private double kor;
        /// <summary>
        /// True while Load restores a saved state, so that setting nUDFilterpoints there does not
        /// start filtering through nUDFilterpoints_ValueChanged.
        /// </summary>
        private bool merkvariableNumericUpDown = false;
       
        //Multilanguage Support Strings
        private string txt_chart2dBetrag, txt_chart2dPhase, txt_kurvenglättung, txt_krvGltakt, txt_krvGltinakt;
        private string txt_Anzeigemodus, txt_Sprungantwort, txt_Bodediagramm, txt_SPA, txt_SPAGlatt, txt_Ueberschrift;
        private string txt_wurdeGespeichert;
        private MainForm meinmain;

        /// <summary>
        /// mm is initialised before the controls exist, because every later ConvertArray2ChartAdd
        /// call passes it by reference. regalt draws into the main form's drawArea1.
        /// </summary>
        public LISTESpAblock(Block bloc, MainForm _m)
        {
            mm = new CHMinMax();
            mm.init();
            InitializeComponent();
            frmLO = new frmLoadOptions();
            dtools = new DataTools();
            LOFKL = frmLO.LO1;
            this.bloc = bloc;
            this.meinmain = _m;
            this.regalt = new regalt();
            this.regalt.drawArea = meinmain.drawArea1;
        }
        /// <summary>
        /// MainForm.spr == 0 selects the German texts, and any other value selects English. This
        /// must run before any display method, because those methods read txt_SPA, txt_SPAGlatt and
        /// the Bode legend texts.
        /// </summary>
        private void checkSprache() 
        {
            if (MainForm.spr == 0)
            {
                txt_wurdeGespeichert = "wurde gespeichert";
                txt_kurvenglättung = "Kurvenglättung";
                txt_krvGltakt = "Aktiv";
                txt_krvGltinakt = "Inaktiv";
                txt_Anzeigemodus = "Anzeigemodus";
                txt_Sprungantwort = "Sprungantwort";
                txt_Bodediagramm = "Bodediagramm";
                txt_SPA = "SPA";
                txt_SPAGlatt = "SPA geglättet";
                txt_Ueberschrift = "Geladene Sprungantwort";
                txt_chart2dPhase = "Phase";
                txt_chart2dBetrag = "Amplitude";
            }
            else
            {
                txt_wurdeGespeichert = "has been saved";
                txt_kurvenglättung = "Smoothing";
                txt_krvGltakt = "active";
                txt_krvGltinakt = "inactive";
                txt_Anzeigemodus = "View mode";
                txt_Sprungantwort = "Transient response";
                txt_Bodediagramm = "Bode plot";
                txt_SPA = "TR";
                txt_SPAGlatt = "smoothen TR";
                txt_chart2dPhase = "Phase";
                txt_chart2dBetrag = "Amplitude";
                txt_Ueberschrift = "Loaded transient response";
            }
            //Controls ändern
            GB_Glaett.Text = txt_kurvenglättung;
            RB_Glatt_akt.Text = txt_krvGltakt;
            RB_Glatt_Deak.Text = txt_krvGltinakt;
            GB_Anzeige.Text = txt_Anzeigemodus;
            this.Text = txt_Ueberschrift;
            RB_Zeit.Text = txt_Sprungantwort;
            RB_Frequenz.Text = txt_Bodediagramm;
        }

        /// <summary>
        /// Panels and the path label stay hidden until a curve exists. bloc must be a
        /// Sprungantwort_Block, because pmblo is used below without a null check.
        /// </summary>
        private void LISTESpAblock_Load(object sender, EventArgs e)
        {
            lbl_Dateipfad.Visible = false;
            panel1.Visible = false;
            panel2.Visible = false;
            pmblo = bloc as Sprungantwort_Block;
            checkSprache();
            // A block counts as already loaded only if one of Phialt, Phigr or Phizus is nonzero.
            // In that case both time curves are rebuilt from the arrays stored in the block.
            if ((pmblo.Phialt != 0 || pmblo.Phigr != 0) || (pmblo.Phizus != 0))
            {
                merkvariableNumericUpDown = true;
                for (int i = 0; i < 512; i++)
                {
                    // Sample spacing is t/512. For example, t = 5.12 gives steps of 0.01, so row
                    // 511 has time 5.11.
                    spaGlatt.sprungantwort[i, 0] = (pmblo.t / 512) * i;
                    spaGlatt.sprungantwort[i, 1] = pmblo.KurveGlatt[i];
                    spaRausch.sprungantwort[i, 0] = (pmblo.t / 512) * i;
                    spaRausch.sprungantwort[i, 1] = pmblo.KurveRausch[i];
                }
                invfou();
                createBetPha();
                RB_Zeit.Checked = true;
                // This compares array references, not contents. Smoothing shows as active only if
                // Zeitfu is the same array object that was assigned from KurveGlatt.
                if (pmblo.Zeitfu == pmblo.KurveGlatt)
                {
                    RB_Glatt_akt.Checked = true;
                }
                else
                    RB_Glatt_Deak.Checked = true;
                panel1.Visible = true;
                panel2.Visible = true;
                lbl_Dateipfad.Visible = true;
                lbl_Dateipfad.Text = pmblo.Filename;
                GB_Anzeige.Visible = true;
                // The flag is still true here, so this does not filter again. The designer leaves
                // the NumericUpDown at its default 0–100 range, so a stored value outside that
                // range throws.
                nUDFilterpoints.Value = pmblo.GlaettungNuD;
                merkvariableNumericUpDown = false;
            }
            else
            {
                GB_Anzeige.Visible = false;
            }
            GB_Variablen.Visible = false;
        }

        /// <summary>
        /// After the options dialog returns OK, ConvertTB2Chart puts the file's data into chart
        /// curve 0. The loop below reads indices 0–511, so the file must supply at least 512
        /// points.
        /// </summary>
        private void BTN_Klick_LoadSPA(object sender, EventArgs e)
        {
            double[] a = new double[2];
            double[] b = new double[2];
            //Lesen der Datei in die Textbox
            frmLO.ChkOptLog.Checked = false;
            frmLO.rBnoWrap.Checked = true;
            frmLO.openFileDialog1.FilterIndex = 1;
            if (frmLO.ShowDialog() == DialogResult.OK)
            {
                lbl_Dateipfad.Visible = true;
                lbl_Dateipfad.Text = frmLO.openFileDialog1.FileName;
                pmblo.Filename = lbl_Dateipfad.Text;
                dtools.ConvertTB2Chart(ref chart2D1, frmLO.textBox1, frmLO.LO1);
                a = chart2D1.getPoint(0, 511);  //ZeitfuchsKurve
                // The x value of the last sample becomes the total time t.
                pmblo.t = a[0];

                // The raw curve gets its own array: with smoothing on, Zeitfu is KurveGlatt.
                pmblo.Zeitfu = new double[512];
                for (int i = 0; i < 512; i++)
                {
                    a = chart2D1.getPoint(0, i);
                    pmblo.Zeitfu[i] = a[1];
                    spaRausch.sprungantwort[i, 0] = (pmblo.t / 512) * i;
                    spaRausch.sprungantwort[i, 1] = pmblo.Zeitfu[i];
                }
                // KurveRausch aliases the same new array. Zeitfu can later be pointed at
                // KurveGlatt without losing the raw data.
                pmblo.KurveRausch = pmblo.Zeitfu;
                double steigung;
                // steigung is the rise over the last five sample intervals. With y[511] = 1 and
                // y[506] = 0.99, 512·0.01/4.9 ≈ 1.045 > 1, so the curve counts as still rising
                // (Igl).
                a = chart2D1.getPoint(0, 511);
                b = chart2D1.getPoint(0, 511 - 5);
                steigung = a[1] - b[1];
                if (((512 * steigung / 4.9) > a[1]))
                {
                    pmblo.Igl = true;
                    // 102.2 equals 511/5 and each interval is t/511 long, so k is the end slope
                    // per unit of time.
                    pmblo.k = steigung * 102.2 / pmblo.t;
                }
                else
                {
                    pmblo.Igl = false;
                    pmblo.k = a[1];
                }
                // Half of k, the same half-scale that invfou uses for Endw when Igl is set.
                pmblo.Endw = pmblo.k / 2;
                kor = 1;
                RB_Glatt_Deak.Checked = true;
                panel1.Visible = true;
                panel2.Visible = true;
                invfou();
                createBetPha();
                // Going through 2 makes sure the change to 0 raises ValueChanged even when the box
                // already showed 0. The handler then switches smoothing off and redraws.
                nUDFilterpoints.Value = 2;  //Damit die Kurve nicht geglättet wird
                nUDFilterpoints.Value = 0;  //Damit der der graph aktualisiert wird.
                GB_Anzeige.Visible = true;
                RB_Zeit.Checked = true;
            }
        }
        private void BTN_SaveBDF_Click(object sender, EventArgs e)
        {
            // The default file name is fixed. The dialog filter limits the choice to .BDF.
            DLG_SaveBDF.FileName = "Bodefile";
            StringBuilder sb = new StringBuilder();
            double frequenz = 0;
            string sataz = string.Empty;
            
            // en-US forces '.' as the decimal separator, whatever culture the machine uses.
            CultureInfo cultureInfo = new CultureInfo("en-US");
            
            if (DLG_SaveBDF.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < 256; i++)
                {
                    // omega is converted to frequency in Hz. For example, omega 6.2832 gives 1.0.
                    frequenz = bet.sprungantwort[i, 0]/(2*Math.PI);
                    sataz = frequenz.ToString(cultureInfo) + " " + bet.sprungantwort[i, 1].ToString(cultureInfo) + " " + pha.sprungantwort[i, 1].ToString(cultureInfo) + "\r\n";
                    // The first row creates or overwrites the file, and the following rows are
                    // appended. Each line is "frequency magnitude phase".
                    if (i==0)
                        File.WriteAllText(DLG_SaveBDF.FileName, sataz);
                    else
                        File.AppendAllText(DLG_SaveBDF.FileName, sataz);
                }
                lbl_Dateipfad.Text = DLG_SaveBDF.FileName + " "+ txt_wurdeGespeichert;
            }
            
        }
        private void BTN_SaveSim_Click(object sender, EventArgs e)
        {
            // The default name is the localized "Sprungantwort" / "Transient response" text.
            DLG_SaveSIM.FileName = txt_Sprungantwort;
            StringBuilder sb = new StringBuilder();
            string sataz = string.Empty;
            if (DLG_SaveSIM.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < 512; i++)
                {
                    // Saves the smoothed or the raw curve according to the smoothing radio button.
                    // Each of the 512 lines is "time value".
                    if (RB_Glatt_akt.Checked)
                        sataz = spaGlatt.sprungantwort[i, 0].ToString(CultureInfo.CreateSpecificCulture("en-US")) + " " + spaGlatt.sprungantwort[i, 1].ToString(CultureInfo.CreateSpecificCulture("en-US")) + "\r\n";
                    else
                        sataz = spaRausch.sprungantwort[i, 0].ToString(CultureInfo.CreateSpecificCulture("en-US")) + " " + spaRausch.sprungantwort[i, 1].ToString(CultureInfo.CreateSpecificCulture("en-US")) + "\r\n";

                    if (i == 0)
                        File.WriteAllText(DLG_SaveSIM.FileName, sataz);
                    else
                        File.AppendAllText(DLG_SaveSIM.FileName, sataz);
                }
                lbl_Dateipfad.Text = DLG_SaveSIM.FileName + " "+ txt_wurdeGespeichert;
            }
        }

        /// <summary>
        /// Reads pmblo.Zeitfu and writes a 256-entry, 1-based frequency response into
        /// pmblo.Freq.frequenzgang. It then runs regalt through bodedar.
        /// </summary>
        private void invfou()//Berechnung der der Frequenzgang realeingabe
        {
            double hoff = 0.0;
            double abl = 0.0;
            int m = 1;
            int ip = 1;
            int np = 384;
            int j;
            int jm;
            int n;
            double phi;
            double wprw = 0.0;
            double wpiw = 0.0;
            double check = 0.0;
            double fop, fom;

            Complex xa,w;
            
            pmblo.Ogr = 255;
            if (pmblo.Igl)
            {
                check = pmblo.t/511;
                // Half of the slope over the last two intervals of length t/511. This replaces the
                // Endw set when the file was loaded.
                pmblo.Endw = 0.25*(pmblo.Zeitfu[511] - pmblo.Zeitfu[511 - 2])/check;
            }
            else
            {
                // Packs sample pairs as complex values, even samples as real parts and odd samples
                // as imaginary parts, each minus Endw. Entry i is stored at the 8-bit bit-reversed
                // position plus one.
                for (int i = 1; i <= 256; i++)
                {
                
                    m = i;
                    if (pmblo.Igl)
                    {

                        abl = (pmblo.Zeitfu[2 * i - 1] - pmblo.Zeitfu[2 * i - 2]) / check;
                        abl = abl - pmblo.Endw;
                        if (i < 256)
                        {
                            hoff = (pmblo.Zeitfu[2 * i] - pmblo.Zeitfu[2 * i - 1]) / check;
                            hoff = hoff - pmblo.Endw;
                        }
                        else
                        {
                            hoff = abl;
                        }
                        pmblo.Freq.frequenzgang[ip].re = abl;
                        pmblo.Freq.frequenzgang[ip].im = hoff;

                    }
                    else
                    {
                        pmblo.Freq.frequenzgang[ip].re = pmblo.Zeitfu[2 * (i - 1)] - pmblo.Endw;
                        pmblo.Freq.frequenzgang[ip].im = pmblo.Zeitfu[2 * i - 1] - pmblo.Endw;
                    }
                    // A worked trace of ip: i = 1 stores at 1, i = 2 at 129, i = 3 at 65, i = 4 at
                    // 193 and i = 5 at 33. These are the reversals of 0, 1, 2, 3, 4 plus one. Each
                    // even m halves np and walks ip back.
                    ip = ip + 128;
                    np = 384;
                    while (m % 2 == 0)
                    {
                        m = m / 2;
                        np = np / 2;
                        ip = ip - np;
                    }

                }
                // This is the midpoint of the first and the last sample, after Endw is removed.
                // With y[0] = 0, y[511] = k and Endw = k/2 it is 0, and nothing is shifted.
                hoff = (0.5*(pmblo.Freq.frequenzgang[256].im + pmblo.Freq.frequenzgang[1].re));
                if (hoff != 0)
                {
                    for (int i = 1; i <= 256; i++)
                    {
                        pmblo.Freq.frequenzgang[i].re = pmblo.Freq.frequenzgang[i].re - hoff;
                        pmblo.Freq.frequenzgang[i].im = pmblo.Freq.frequenzgang[i].im - hoff;
                    }
                }
                // Eight radix-2 butterfly stages run with group half-sizes m = 1, 2, …, 128 over
                // the bit-reversed 256 values. The twiddle angle −(j+0.5)π/m carries an extra
                // half-step offset.
                for (int i = 1; i <= 8; i++)
                {
                    m = pot(i);
                    for (j = 0; j <= m - 1; j++)
                    {
                        phi = -(j + 0.5) * Math.PI / m;
                        w = new Complex(Math.Cos(phi), Math.Sin(phi));
                        np = 1;
                        for (n = 1; n <= 128 / m; n++)
                        {
                            ip = np + j;
                            jm = ip + m;
                            np = np + 2 * m;
                            xa = new Complex(w.Real * pmblo.Freq.frequenzgang[jm].re - w.Imaginary * pmblo.Freq.frequenzgang[jm].im, w.Imaginary * pmblo.Freq.frequenzgang[jm].re + w.Real * pmblo.Freq.frequenzgang[jm].im);
                            pmblo.Freq.frequenzgang[jm].re = pmblo.Freq.frequenzgang[ip].re - xa.Real;
                            pmblo.Freq.frequenzgang[jm].im = pmblo.Freq.frequenzgang[ip].im - xa.Imaginary;
                            pmblo.Freq.frequenzgang[ip].re = pmblo.Freq.frequenzgang[ip].re + xa.Real;
                            pmblo.Freq.frequenzgang[ip].im = pmblo.Freq.frequenzgang[ip].im + xa.Imaginary;
                        }
                    }
                }
                // Combines bin j with its mirror 257−j, using angle (2i−1)π/512, to split the
                // packed transform. The swap with a sign change amounts to multiplying each bin by
                // i·(2j−1)π/256, with an overall factor of 0.25.
                for (int i = 1; i <= 128; i++)
                {
                    j = i;
                    jm = 257 - i;
                    phi = (2 * i - 1) * Math.PI / 512;
                    fop = pmblo.Freq.frequenzgang[j].re + pmblo.Freq.frequenzgang[jm].re;
                    fom = (pmblo.Freq.frequenzgang[j].im + pmblo.Freq.frequenzgang[jm].im) * Math.Cos(phi) - (pmblo.Freq.frequenzgang[j].re - pmblo.Freq.frequenzgang[jm].re) * Math.Sin(phi);
                    wprw = pmblo.Freq.frequenzgang[j].im - pmblo.Freq.frequenzgang[jm].im;
                    wpiw = (pmblo.Freq.frequenzgang[j].im + pmblo.Freq.frequenzgang[jm].im) * Math.Sin(phi) + (pmblo.Freq.frequenzgang[j].re - pmblo.Freq.frequenzgang[jm].re) * Math.Cos(phi);
                    pmblo.Freq.frequenzgang[j].im = 0.25 * (fop + fom) / 256 * Math.PI * (2 * j - 1);
                    pmblo.Freq.frequenzgang[j].re = -0.25 * (wprw - wpiw) / 256 * Math.PI * (2 * j - 1);
                    pmblo.Freq.frequenzgang[jm].im = 0.25 * (fop - fom) / 256 * Math.PI * (2 * jm - 1);
                    pmblo.Freq.frequenzgang[jm].re = -0.25 * (-wprw - wpiw) / 256 * Math.PI * (2 * jm - 1);
                }

                bodedar(pmblo.Freq);
                check = Math.PI / (pmblo.t * 511);
            }
        }

        /// <summary>
        /// Returns 2^(j−1) by repeated doubling. For example, pot(1) = 1 and pot(8) = 128. Any
        /// value ≤ 1 returns 1.
        /// </summary>
        private int pot(int _j)
        {
            int erg = 1;
            int _retVal;
            for (int i = 1; i <= (_j-1); i++)
                erg = erg * 2;
            _retVal = erg;
            return _retVal;
        }
        /// <summary>
        /// Copies the first 257 entries, imaginary part to column 0 and real part to column 1. The
        /// input must hold at least 257 elements.
        /// </summary>
        private double[,] complex2doublearr(Complex[] _carr)
        {
            double[,] _retVal = new double[257, 2];
            int i = 0;
            while (i < 257) 
            {
                _retVal[i, 1] = _carr[i].Real;
                _retVal[i, 0] = _carr[i].Imaginary;
                i++;
            }
            return _retVal;
        }

        /// <summary>
        /// Clears designcontroller on the main form's drawing area and then runs regalt.loesung.
        /// createBetPha reads the results of that run.
        /// </summary>
        private void bodedar(Frequenzgang _arr)
        {
            meinmain.drawArea1.designcontroller = false;
            regalt.loesung();
        }



        /// <summary>
        /// Must follow bodedar. It copies entries 1–256 of regalt.Pfrequenzgang[5] and regalt.omega
        /// into rows 0–255, with the real part going to bet and the imaginary part to pha.
        /// </summary>
        private void createBetPha()
        {
            for (int i=0; i<256;i++)
            {            
                bet.sprungantwort[i, 1] = regalt.Pfrequenzgang[5].frequenzgang[i + 1].re;
                bet.sprungantwort[i, 0] = regalt.omega[i + 1];
                pha.sprungantwort[i, 1] = regalt.Pfrequenzgang[5].frequenzgang[i + 1].im;
                pha.sprungantwort[i, 0] = regalt.omega[i + 1];  
            }            
        }

        private void displayRausch()
        {
            // The legend goes through frmLO.LO1, the same options passed to ConvertArray2ChartAdd.
            // Both display methods add a 512-point curve and rescale.
            frmLO.LO1.legend = txt_SPA;
            chart2D1.CurveNames[1] = txt_SPA;
            dtools.ConvertArray2ChartAdd(ref chart2D1, spaRausch.sprungantwort, 512, ref mm, frmLO.LO1);
            chart2D1.autoScaling();
        }
        private void displayGlatt()
        {
            frmLO.LO1.legend = txt_SPAGlatt;
            chart2D1.CurveNames[1] = txt_SPAGlatt;
            dtools.ConvertArray2ChartAdd(ref chart2D1, spaGlatt.sprungantwort, 512, ref mm, frmLO.LO1);
            chart2D1.autoScaling();
        }

        /// <summary>
        /// Only RB_Zeit has this handler, so choosing "Bode plot" arrives here through RB_Zeit
        /// being unchecked. The else branch covers that case.
        /// </summary>
        private void RB_Zeit_CheckedChanged(object sender, EventArgs e)
        {
            createBetPha();
            if (RB_Zeit.Checked)
            {
                chart2D1.clearAll();
                frmLO.LO1.selectedCurve = 1;
                if (RB_Glatt_akt.Checked)
                {
                    displayGlatt();
                }
                else
                {
                    displayRausch();
                }
                // The time view uses one linear y axis.
                chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
                chart2D1.XLOG = false;
                chart2D1.autoScaling();
            }
            else
            {
                chart2D1.clearAll();
                chart2D1.CurveColor0 = Color.ForestGreen;
                chart2D1.XLOG = true;
                //Erste Kurve und zweite Y2-Kurve setzen.
                LOFKL.selectedCurve = 1;
                LOFKL.legend = txt_chart2dBetrag;
                dtools.ConvertArray2ChartAdd(ref chart2D1, bet.sprungantwort, 256, ref mm, LOFKL);
                LOFKL.selectedCurve = 2;
                LOFKL.legend = txt_chart2dPhase;
                chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
                dtools.ConvertArray2ChartAdd(ref chart2D1, pha.sprungantwort, 256, ref mm, LOFKL);
                chart2D1.setY2(1, true);
                chart2D1.CurveColor0 = Color.ForestGreen;
                chart2D1.XLOG = true;
                chart2D1.autoScaling();
                // Set after autoScaling so that the fixed ±50 range with a grid of 20 is not
                // overwritten.
                chart2D1.YMajGrid = 20;
                chart2D1.YMax = 50;
                chart2D1.YMin = -50;
            }
        }

        /// <summary>
        /// Only RB_Glatt_akt is wired, so this runs when smoothing is switched either on or off.
        /// Changing nUDFilterpoints inside can re-enter through nUDFilterpoints_ValueChanged.
        /// </summary>
        private void RB_Glatt_CheckedChanged(object sender, EventArgs e)
        {
            if ((RB_Glatt_akt.Checked))
            {
                // A width chosen by the user stays; switching smoothing on starts with 2.
                if (nUDFilterpoints.Value <= 0) nUDFilterpoints.Value = 2;
                // Redirects Zeitfu to the chosen array. invfou below then rebuilds the frequency
                // response from it.
                pmblo.Zeitfu = pmblo.KurveGlatt;
                chart2D1.clearAll();
                displayGlatt();
            }
            else
            {
                nUDFilterpoints.Value = 0;
                pmblo.Zeitfu = pmblo.KurveRausch;
                chart2D1.clearAll();
                displayRausch();
            }
            invfou();
            createBetPha();
        }

        /// <summary>
        /// Forward moving average of width N over chart curve 0: row i becomes the mean of
        /// y[i..i+N−1]. With N = 2, d[0] = (y0+y1)/2. Callers must show the raw curve in curve 0
        /// first, and N must be between 1 and the point count.
        /// </summary>
        public void FilterCurve()
        {
            int numberOfPoints = (int)nUDFilterpoints.Value;
            int dynamicPointnumber = this.chart2D1.CurvePoints[0];
            double[,] d = new double[dynamicPointnumber,2];
            double[] p;
            double hilf = 0;

            for (int i = 0; i < numberOfPoints; i++)
            {
                p = chart2D1.getPoint(0, i);
                hilf = hilf + p[1];
            }
            // Keeps a running sum of N values: each step removes y[i] and adds y[i+N]. After the
            // last step it holds y[P−N..P−1].
            for (int i = 0; i < dynamicPointnumber - numberOfPoints; i++)
            {
                d[i, 1] = hilf / numberOfPoints;
                p = chart2D1.getPoint(0, i);
                d[i, 0] = p[0];
                hilf = hilf - p[1];
                p = chart2D1.getPoint(0, i + numberOfPoints);
                hilf = hilf + p[1];
            }
			//Zum Schluss die Aufrundung
            for (int i = dynamicPointnumber - numberOfPoints; i < dynamicPointnumber; i++)
            {
                d[i, 1] = hilf / numberOfPoints;
                p = chart2D1.getPoint(0, i);
                d[i, 0] = p[0];
            }
            spaGlatt.sprungantwort = d;
            for (int i = 0 ; i < dynamicPointnumber ; i++)
            {
                // KurveGlatt must hold at least as many entries as the chart curve has points.
                pmblo.KurveGlatt[i] = d[i, 1];
            }
            // The chart is cleared because the caller redraws it.
            chart2D1.clearAll();
        }

        /// <summary>
        /// Ignored while Load restores state. Otherwise the raw curve is drawn first so that
        /// FilterCurve reads unsmoothed data from curve 0.
        /// </summary>
        private void nUDFilterpoints_ValueChanged(object sender, EventArgs e)
        {
            if (merkvariableNumericUpDown)
            {

            }
            else
            {
                chart2D1.clearAll();
                displayRausch();
                // A value of 0 switches smoothing off, and a positive value filters and points
                // Zeitfu at the smoothed array.
                if (nUDFilterpoints.Value <= 0)
                {
                    RB_Glatt_Deak.Checked = true;
                    nUDFilterpoints.Value = 0;
                }
                else
                {
                    FilterCurve();
                    pmblo.Zeitfu = pmblo.KurveGlatt;
                    if (RB_Glatt_Deak.Checked)
                        RB_Glatt_akt.Checked = true;
                    invfou();
                    createBetPha();
                }
                if (!RB_Zeit.Checked) RB_Zeit.Checked = true;
                chart2D1.clearAll();
                displayGlatt();
                // Stored in the block so that Load can restore the width next time.
                pmblo.GlaettungNuD = (int)nUDFilterpoints.Value;
            }
        }
    }
}
