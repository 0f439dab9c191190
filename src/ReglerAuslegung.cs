using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Rechenroutine für Auslegung der Regler nach Frequenzgang-Kriterien.
    /// </summary>
    public class ReglerAuslegung
    {
        /// <summary>
        /// l10 equals 20/ln 10, so l10 * ln(x) gives x in dB and Math.Exp(dB / l10) turns dB back
        /// into a linear factor.
        /// </summary>
        private const double
            l10 = 8.68588963806504,
            dom = 1.03912230383517;

        DialogResult result;

        public DrawArea drawArea;

        private CustomMeassageBox customMessagebox = null;
        private CustomMeassageBox2 customMessagebox2 = null;
        private regalt Regalt = null;
        private abtastRegler_Block abtblock;
        private Block bloc;
        private List<int> baumr = new List<int>();

        private bool miss;
        private int scanlauf;
        private int scanblock;
        private double omegaN = 0, omalt = 0, verstaerk;

        public ReglerAuslegung(DrawArea drawarea)
        {
            drawArea = drawarea;
            Regalt = new regalt() { drawArea = this.drawArea, regAuslegung = this };

        }

        public bool okie { get; set; }

        public int regzahlt { get; set; }

        public int rn { get; set; }
        public bool abr { get; set; }
        public bool newphase { get; set; }
        public bool neuauslegung { get; set; }

        public bool freqscro { get { return drawArea.freqscro; } set { drawArea.freqscro = value; } }

        public bool negat { get; set; }

        public bool abtast
        {
            get { return Regalt.abtast; }
            set { Regalt.abtast = value; }
        }

        public double phires { get { return drawArea.phires; } set { drawArea.phires = value; } }

        public double phir1 { get; set; }

        public bool sym { get; set; }

        public int rtyp { get; set; }

        public bool scanreg { get { return drawArea.scanreg; } }

        public bool fund1 { get; set; }

        public double t2neu { get; set; }

        public bool dtyp { get; set; }

        public bool ddir { get; set; }

        public double omegad1 { get; set; }

        public double omegaD { get; set; }

        public double[] omeg { get { return Regalt.omega; } }



        public string amp180 { get; set; }

        public double db12 { get; set; }

        public double db30 { get; set; }

        public double db50 { get; set; }

        public double grad115 { get; set; }

        public double grad180 { get; set; }

        public double grad270 { get; set; }


        public Frequenzgang[] pfrequenzgang { get { return Regalt.Pfrequenzgang; } set { Regalt.Pfrequenzgang = value; } }

        public abtastRegler_Block AbtBlock { get { return abtblock; } }

        public List<int> Baumr { get { return (baumr); } set { baumr = value; } }

        public GraphicsList<Block> BlocksList { get { return drawArea.BlocksList; } }

        /// <summary>
        /// Suchprozedur 'reglervor'
        /// </summary>
        private bool reglervor(int nr)
        {
            for (int k = 0; k < drawArea.BlocksList[nr - 1].e.Count; k++)
            {
                int n = drawArea.BlocksList[nr - 1].e[k], n1 = Math.Abs(n);
                if (n1 != 0 && n1 <= 70 &&
                    (drawArea.BlocksList[n1 - 1].art == 14 || drawArea.BlocksList[n1 - 1].art == 15 ||
                    drawArea.BlocksList[n1 - 1].art == 16) && !drawArea.BlocksList[n1 - 1].dd) return true;
            }
            return false;
        }

        /// <summary>
        /// Prozedur "pruefreg"
        /// </summary>
        public bool pruefreg()
        {
            int ik;
            Regreihe f;
            this.baumr.Clear();
            regzahlt = 0;
            foreach (Block bl in drawArea.BlocksList)
            {
                if (bl.art == 14 || bl.art == 15 || bl.art == 16)
                {
                    baumr.Add(bl.Number);
                    bl.dd = false;
                    regzahlt++;
                }
            }
            if (regzahlt <= 1) return true;
            else
            {
                // Each pass moves one controller whose inputs hold no unmarked controller to the
                // tail of the still-unsorted range and marks it dd. Later passes then ignore it as
                // a controller input. If no such controller is found in a pass, nothing is moved.
                for (int k = 0; k <= regzahlt - 2; k++)
                {
                    for (int i = 0; i <= regzahlt - k - 1; i++)
                    {
                        if (!reglervor(baumr[i]))
                        {
                            ik = baumr[i];
                            baumr[i] = baumr[regzahlt - k - 1];
                            baumr[regzahlt - k - 1] = ik;
                            drawArea.BlocksList[ik - 1].dd = true;
                            break;
                        }
                    }
                }

                f = new Regreihe(this, drawArea);
                f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                f.ShowDialog(drawArea);
                if (abr)
                {
                    // Only the first sRegler or abtastRegler block is marked dd before returning.
                    foreach (Block k in drawArea.BlocksList)
                    {
                        if (k is sRegler_Block || k is abtastRegler_Block)
                        {
                            k.dd = true;
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// BESTIMME REGLER-PARAMETER,
        /// PROZEDUR "REGLERAUSLEGEN"
        /// </summary>
        public void reglerauslegen()
        {
            double ut;
            int nr;

            okie = false; abr = false;
            bool nurPhase = false, zuRegler = false, zuSym = false;
            if (neuauslegung)
            { }
            else if (newphase) nurPhase = true;
            else
            {
                bool zuLoesung = false;
                if (!scanreg)
                {
                    if (freqscro) zuLoesung = true;
                    else
                    {
                        dtyp = false;
                        if (baumr.Count == 0)
                        {
                            regzahlt = 0;
                            MessageBox.Show(Text1.mystr(9, 5, MainForm.spr), "Error",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                        else { rn = baumr[0]; bloc = BlocksList[rn - 1]; }
                        drawArea.setddtrue();
                        bloc.dd = false;
                    }
                }

                if (!zuLoesung && !(scanreg && scanlauf > 1))
                {
                    if (scanreg) rn = scanblock;

                    if (bloc.art == 15) { abtast = true; abtblock = bloc as abtastRegler_Block; }
                    else abtast = false;

                    drawArea.bodeeingang = rn; drawArea.bodeausgang = 0;


                    if (bloc.e.Count > 2)
                    {
                        result = MessageBox.Show(Text1.mystr(11, 57, MainForm.spr),
                            "Meldung", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }

                    // The loop output is the last negatively signed input, since that is a
                    // subtracted feedback. Only if there is none does the last positive input
                    // count.
                    for (int i = bloc.e.Count - 1; i >= 0; i--)
                    {
                        nr = (bloc.e[i]);
                        if (nr < 0 && Math.Abs(nr) < 71)
                        {
                            drawArea.bodeausgang = Math.Abs(nr);
                            break;
                        }
                    }

                    if (drawArea.bodeausgang == 0)
                    {
                        for (int i = bloc.e.Count - 1; i >= 0; i--)
                        {
                            nr = (bloc.e[i]);
                            if (nr > 0 && Math.Abs(nr) < 71)
                            {
                                drawArea.bodeausgang = nr; break;
                            }
                        }
                    }

                    if (drawArea.bodeausgang == 0)
                    {
                        MessageBox.Show(Text1.mystr(11, 28, MainForm.spr),
                            "Warning", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    if (drawArea.omega < 0) drawArea.omega = 0.1;

                    if (abr) { baumr.RemoveAt(0); regzahlt--; return; }

                    bool ausgangWaehlen = !scanreg;
                    // Asks again until the chosen output is a block number from 1 to 70 that
                    // exists. When scanreg is set, the first round uses the output found above
                    // without asking.
                    while (true)
                    {
                        if (ausgangWaehlen)
                        {
                            if (drawArea.bodeausgang != 0)
                            {
                                this.customMessagebox2 = new CustomMeassageBox2(Text1.mystr(11, 33, MainForm.spr) + this.bloc.Number.ToString(),
                                    Text1.mystr(11, 32, MainForm.spr), this, 1, this.bloc.Number, Text1.mystr(11, 34, MainForm.spr), drawArea);

                                this.customMessagebox2.StartPosition = FormStartPosition.CenterParent;
                                this.customMessagebox2.ShowDialog(drawArea);
                                this.customMessagebox2.Dispose();
                            }
                            else
                            {
                                this.customMessagebox2 = new CustomMeassageBox2(Text1.mystr(11, 33, MainForm.spr),
                                                   Text1.mystr(11, 34, MainForm.spr), this, 1, this.bloc.Number, Text1.mystr(11, 34, MainForm.spr), drawArea);

                                this.customMessagebox2.StartPosition = FormStartPosition.CenterParent;
                                this.customMessagebox2.ShowDialog(drawArea);
                                this.customMessagebox2.Dispose();
                            }
                            if (abr) { baumr.RemoveAt(0); regzahlt--; return; }
                        }
                        ausgangWaehlen = true;
                        if (!((drawArea.bodeausgang < 1 || drawArea.bodeausgang > 70 ||
                            drawArea.BlocksList[drawArea.bodeausgang - 1] == null) && MessageBox.Show(Text1.mystr(11, 35, MainForm.spr), "Warning",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error) == DialogResult.OK)) break;
                    }

                    // negat stays true only if the output enters the controller with a minus sign
                    // alone. One positive occurrence makes it false.
                    negat = true;
                    for (int rk = 0; rk < bloc.e.Count; rk++)
                    {
                        if (Math.Abs(bloc.e[rk]) == drawArea.bodeausgang)
                        {
                            if (bloc.e[rk] > 0) { negat = false; break; }
                        }
                    }
                }
            }

            if (!nurPhase)
            {
                miss = false;

                Regalt.loesung();

                for (int k = 1; k < 5; k++)
                {
                    if (pfrequenzgang[k] == null)
                        pfrequenzgang[k] = new Frequenzgang();
                }

                Array.Copy(pfrequenzgang[5].frequenzgang, pfrequenzgang[3].frequenzgang, pfrequenzgang[5].frequenzgang.Length);
                // If a frequency was picked from the plot and slopes are already known, the stored
                // values are kept and the plant scan is skipped.
                if (freqscro && omegad1 > 0 && (db12 > 0 || (sym && db30 > 0))) { }
                else
                {
                    db12 = steigung(12.0, 5); db30 = steigung(30, 5); db50 = steigung(50, 5);
                    grad270 = phase(-270, 5); grad180 = phase(-180, 5);

                    if (!scanreg)
                    {
                        t2neu = 0;
                        if (db30 > 0)
                        {
                            // Example: db30 = 2 and grad270 = 40 give t2neu = 0.5 and ut = 5 *
                            // round(20) = 100. Without a -270 degree crossing, ut is 20, and it
                            // never falls below 1. Only controllers of art 14 keep ut; the others
                            // get d = 100.
                            t2neu = 1 / db30;
                            ut = grad270 > 0 ? 5 * Math.Round(grad270 / db30) : 20;
                            if (ut < 1) ut = 1;
                            if (bloc.d < 1.1) bloc.d = ut;
                            if (!(bloc.art == 14)) bloc.d = 100;
                        }
                        else bloc.d = 1;
                    }


                    if (abtast) abtblock = bloc as abtastRegler_Block;
                    if (!scanreg)
                    {
                        if (!freqscro)
                        {
                            STRECKAN str = new STRECKAN(this) { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };
                            str.ShowDialog(drawArea);
                            str.Dispose();
                        }
                        if (abr) { baumr.RemoveAt(0); regzahlt = 0; return; }
                        if (!freqscro) rtyp = 11;
                    }

                    if (this.abtast)
                    {
                        if (scanreg) ddir = abtblock.q[4] != 0 ? false : true;
                        // Sets the DT1 ratio from the sample time. Example: t2 = 0.1 and a_t =
                        // 0.01 give d = 20 with ddir set and 5 without it. The value is clamped to
                        // at least 1.
                        abtblock.d = ddir ? 2 * abtblock.t2 / abtblock.a_t : abtblock.t2 / (abtblock.a_t * 2);
                        if (abtblock.d < 1) { abtblock.d = 1; }
                    }
                }

                if (dtyp) pd_glied();
                else Array.Copy(pfrequenzgang[5].frequenzgang, pfrequenzgang[2].frequenzgang, pfrequenzgang[0].frequenzgang.Length);

                if (freqscro && omegad1 > 0 && (db12 > 0 || (sym && db30 > 0))) zuRegler = true;
                else
                {
                    db12 = steigung(12.0, 2);
                    grad115 = phase(-115.0, 2);

                    zuSym = scanreg;
                }
            }

            if (!zuRegler && !zuSym)
            {
                bool typWaehlen = !nurPhase;
                while (true)
                {
                    if (typWaehlen)
                    {
                        if (!freqscro)
                        {
                            Regtyp rgtp = new Regtyp(this) { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };
                            rgtp.ShowDialog(drawArea);
                            rgtp.Dispose();

                        }
                        if (abr) { baumr.RemoveAt(0); regzahlt = 0; return; }
                    }
                    typWaehlen = true;
                    phir1 = phires;

                    if ((dtyp || db12 <= 0) && rtyp == 12)
                    {
                        MessageBox.Show(Text1.mystr(11, 39, MainForm.spr), "Warning",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
                        continue;
                    }
                    break;
                }

                switch (rtyp)
                {
                    case 11: break;
                    case 12: bloc.t = 1e-10; break;
                    case 13: bloc.t = 1e10; break;
                }
                phir1 = phires; if (!(rtyp == 11)) sym = false;
            }

            if (!zuRegler && sym)
            {

                // Symmetric optimum: omegaD is where the phase is -90 - (90 - phires)/2 degrees.
                // angle is (90 - phires)/2 degrees in radians, and Tn = 1 / (omegaD * tan(angle)).
                // Example: phires = 50 gives -110 degrees, angle 20 degrees, tan of 0.364, so Tn
                // is about 2.75 / omegaD.
                omegaD = phase(-90 - (90 - phires) / 2, 2);
                if (!(omegaD == 0))
                {
                    double angle = Math.PI * (90.0 - phires) / 360.0;
                    omegaN = omegaD * (Math.Sin(angle) / Math.Cos(angle));
                    bloc.t = 1 / omegaN;
                }

            }

            freqscro = false;
            if (rtyp == 11) pi_glied();
            if (rtyp == 13)
            {
                bloc.t = 1e10;
                if (!dtyp) Array.Copy(pfrequenzgang[5].frequenzgang, pfrequenzgang[0].frequenzgang, pfrequenzgang[0].frequenzgang.Length);
                else Array.Copy(pfrequenzgang[2].frequenzgang, pfrequenzgang[0].frequenzgang, pfrequenzgang[0].frequenzgang.Length);
            }

            if (!sym && !(rtyp == 12)) omegaD = phase(-180 + phires, 0);

            if (rtyp == 12)
            {
                bloc.t = 1e-10;
                omegaD = phase(-90 + phires, 0);
                var tn = new I();
                Regalt.glied(tn);
                Regalt.MagnitudeAndPhase(0);

                Array.Copy(pfrequenzgang[0].frequenzgang, pfrequenzgang[1].frequenzgang, pfrequenzgang[0].frequenzgang.Length);
                Regalt.p_sum(1, 5, true);
                Regalt.p_sum(0, 5, true);
            }

            // omegaD == 0 means phase() found no crossing. The user either drops this controller
            // or goes on to choose the frequency by hand (miss).
            if (omegaD == 0)
            {
                if (!scanreg)
                {
                    if (MessageBox.Show(Text1.mystr(11, 40, MainForm.spr),
                               Text1.mystr(11,41, MainForm.spr),
                               MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        baumr.RemoveAt(0);
                        bloc.dd = true; return;
                    }
                    miss = true; miss = true;

                }
            }


            fund1 = false;
            optimierung();
            neuauslegung = false;

        }

        /// <summary>
        /// Fixes the crossover frequency omegaD and sets the gain so the open loop has 0 dB there.
        /// An earlier omegaD is kept when the new candidate lies within 10 percent of it.
        /// </summary>
        private void optimierung()
        {
            if (miss && !fund1) { }
            else if (omalt != 0 && (omegad1 / omalt) > 0.9 && (omegad1 / omalt) < 1.1)
            {
                omegaD = omalt;
            }
            else if (fund1 && rtyp == 11)
            {
                double phir_fund = 180 + winkel(omegad1, 0);
                var res = MessageBox.Show(
               Text1.mystr(11, 19, MainForm.spr) +
               omegad1.ToString() + "\n" + Text1.mystr(11, 20, MainForm.spr)
               + phir_fund.ToString() + "\n" + Text1.mystr(11, 21, MainForm.spr),
               Text1.mystr(11, 22, MainForm.spr),
               MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (res == DialogResult.OK) { phir1 = phir_fund; omegaD = omegad1; miss = false; }
            }

            if (omegaD == 0)
            {
                // The default start value is 100 times drawArea.omega, unless a valid phase
                // maximum was found for a PI design inside omeg[2]..omeg[255].
                if (!(omegad1 != 0 && !(omegad1 < this.omeg[2])
                    && !(omegad1 > this.omeg[255])
                    && this.fund1) || this.rtyp != 11
                    )
                    omegad1 = 100 * this.drawArea.omega;
                else
                    omegad1 = omegaD;

                while (true)
                {
                    if (!scanreg)
                    {
                        customMessagebox = new CustomMeassageBox(Text1.mystr(11, 24, MainForm.spr), Text1.mystr(11, 23, MainForm.spr), this,
                            3, " ", null) { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };
                        customMessagebox.ShowDialog();
                        customMessagebox.Dispose();
                    }
                    else
                    {
                        MessageBox.Show(Text1.mystr(11,25, MainForm.spr) + scanlauf.ToString() +
                            Text1.mystr(11,26, MainForm.spr),
                            "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        drawArea.nokurve = true;
                        return;
                    }

                    if (abr) { baumr.RemoveAt(0); regzahlt--; return; }
                    omegad1 = 0;
                    // A hand-chosen frequency must lie inside the grid omeg[2]..omeg[255], where
                    // the interpolation has neighbours.
                    if (omegaD < omeg[2] || omegaD > omeg[255])
                    {
                        if (MessageBox.Show(Text1.mystr(11,27, MainForm.spr), "",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                            continue;
                    }
                    break;
                }

                phir1 = 180 + winkel(omegaD, 0);
            }

            // The gain in dB is the negative open-loop magnitude at omegaD, clamped to ±500 dB.
            verstaerk = -amplitude(omegaD, 0);

            if (verstaerk > 500)
            {
                MessageBox.Show(Text1.mystr(11, 55, MainForm.spr), "RegC#", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                verstaerk = 500;
            }
            else if (verstaerk < -500)
            {
                MessageBox.Show(Text1.mystr(11, 56, MainForm.spr), "RegC#", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                verstaerk = -500;
            }

            // Converts dB to a factor: verstaerk = 20 gives k = 10, and verstaerk = -6 gives about
            // 0.5.
            bloc.k = Math.Exp(verstaerk / l10);

            // Raising by verstaerk shifts only the magnitude (re in dB); the phase is unaffected
            // by a pure gain.
            for (int k = 0; k < 257; k++)
            {
                pfrequenzgang[0].frequenzgang[k].re = pfrequenzgang[0].frequenzgang[k].re + verstaerk;
                pfrequenzgang[1].frequenzgang[k].re = pfrequenzgang[1].frequenzgang[k].re + verstaerk;
                pfrequenzgang[2].frequenzgang[k].re = pfrequenzgang[2].frequenzgang[k].re + verstaerk;
            }
            if (pfrequenzgang[10] == null)
                pfrequenzgang[10] = new Frequenzgang();
            if (pfrequenzgang[13] == null)
                pfrequenzgang[13] = new Frequenzgang();
            rect(pfrequenzgang[10], pfrequenzgang[0]);
            rect(pfrequenzgang[13], pfrequenzgang[3]);
            okie = true;
        }


        /// <summary>
        /// Finishes the design: rescales a DT1 part for art 15 and 16, computes the sampled
        /// coefficients, and stores the gain margin. It then drops the controller from baumr unless
        /// scanreg is set.
        /// </summary>
        public void abarbeiten()
        {
            if (bloc.art == 15)
            {
                this.abtast = true;
                this.abtblock = bloc as abtastRegler_Block;
            }

            if (this.abtast || (bloc.art == 16))
            {
                if (dtyp)
                {
                    // Example: t = 1 and t2 = 0.1 give din_kor = 1.1, so k and t grow by 10
                    // percent and t2 shrinks to about 0.0909.
                    drawArea.din_kor = 1 + bloc.t2 / bloc.t;
                    bloc.k = bloc.k * drawArea.din_kor;
                    bloc.t = bloc.t * drawArea.din_kor;
                    bloc.t2 = bloc.t2 / drawArea.din_kor;
                }
            }

            if (this.abtast)
            {
                if (dtyp) abtblock.fu = ddir ? 1 : 2; else abtblock.fu = 3;
                Regdat regdat = new Regdat(abtblock, drawArea.Owner);
                regdat.qwerte();
            }

            if (scanreg) return;

            grad180 = phase(-180, 0);

            // The gain margin is the negative magnitude where the phase crosses -180 degrees.
            // "xxx" means no such crossing exists.
            amp180 = grad180 == 0 ? "xxx" : string.Format("{0:N4}", -amplitude(grad180, 0));

            if (baumr.Count > 0) baumr.RemoveAt(0);
            bloc.dd = true; regzahlt--;
        }

        /// <summary>
        /// Redraws after a change of phires or time constants. It rebuilds DT1 and PI, then redoes
        /// the crossover with omalt kept as the reference for the 10 percent rule.
        /// </summary>
        public void bild_neu()
        {
            for (int k = 1; k < 5; k++)
            {
                if (pfrequenzgang[k] == null)
                    pfrequenzgang[k] = new Frequenzgang();
            }
            omalt = omegaD;
            if (rtyp == 11 || dtyp)
            {
                if (dtyp) pd_glied();
                if (rtyp == 11) pi_glied();
                Array.Copy(pfrequenzgang[5].frequenzgang, pfrequenzgang[3].frequenzgang, pfrequenzgang[5].frequenzgang.Length);
                omegaD = phase(-180 + phires, 0); miss = omegaD == 0;
                optimierung();
                newphase = false; freqscro = false;
            }
        }


        /// <summary>
        /// Returns the frequency where the magnitude of slot inn first falls by more than st/60 dB
        /// per grid step, or 0 if it never does. The grid has 60 points per decade, so st is in dB
        /// per decade; st = 12 gives 0.2 dB per step. 0.039122 is ln 1.03912, the log step between
        /// grid points, and is used to interpolate between points.
        /// </summary>
        private double steigung(double st, int inn)
        {
            double steigung, gdb1, gdb2;
            int i = 1;
            bool weiter = false;
            steigung = st / 60; gdb1 = pfrequenzgang[inn].frequenzgang[1].re;
            gdb2 = gdb1;
            while (!weiter && i < 256)
            {
                i++; gdb2 = gdb1;
                gdb1 = pfrequenzgang[inn].frequenzgang[i].re;
                if ((gdb2 - gdb1) > steigung) weiter = true;
            }
            if (i > 2 & weiter)
                return omeg[i - 1] * (1 + 0.039122 * (-0.5 + (steigung -
                    pfrequenzgang[inn].frequenzgang[i - 2].re + gdb2) /
                    (2 * gdb2 - gdb1 - pfrequenzgang[inn].frequenzgang[i - 2].re)));
            else return 0;
        }

        /// <summary>
        /// Returns the frequency of the last downward crossing of phi before the phase goes below
        /// -300, or 0 if there is none. A rise above 260 degrees between points is a wrap and is
        /// unwrapped by -360. As a side effect it sets fund1 and omegad1 at a local phase maximum
        /// found by parabolic interpolation.
        /// </summary>
        private double phase(double phi, int inn)
        {
            int i = 1; double phase = 0, phineu, phialt, phivor, offset = 0;
            fund1 = false; phineu = pfrequenzgang[inn].frequenzgang[1].im; offset = 0;
            phialt = phineu + 1.0;
            while (i < 256)
            {
                phivor = phialt; phialt = phineu; phineu = pfrequenzgang[inn].frequenzgang[i + 1].im + offset;
                i++;
                if ((phineu - phialt) > 260) { offset -= 360; phineu -= 360; }
                if (phineu < -300) break;
                if (phineu < phi && phialt >= phi)
                {
                    phase = omeg[i - 1] + (omeg[i] - omeg[i - 1]) * (phialt - phi) / (phialt - phineu);
                }
                if (phivor <= phialt && phineu < phialt && i > 2)
                {
                    fund1 = true;
                    omegad1 = omeg[i - 1] + (phineu - phivor) * .25 * (omeg[i] - omeg[i - 2]) / (2 * phialt - phivor - phineu);
                }
            }

            return phase;
        }

        /// <summary>
        /// Puts a PI with k = 1 and t = bloc.t onto the plant, into slot 1. Slot 0 then gets the
        /// DT1 path when dtyp is set, otherwise a copy of slot 1.
        /// </summary>
        private void pi_glied()
        {
            PI pip = new PI();
            pip.k = 1; pip.t = bloc.t;
            Regalt.glied(pip);
            Regalt.MagnitudeAndPhase(0);

            Array.Copy(pfrequenzgang[0].frequenzgang, pfrequenzgang[1].frequenzgang, pfrequenzgang[0].frequenzgang.Length);

            Regalt.p_sum(1, 5, true);
            if (dtyp)
                Regalt.p_sum(0, 2, true);
            else
                Array.Copy(pfrequenzgang[1].frequenzgang, pfrequenzgang[0].frequenzgang, pfrequenzgang[0].frequenzgang.Length);
        }


        /// <summary>
        /// DT1 part: a PD with t2 times a PT1 with t2/d. This is added to the plant in slot 2.
        /// </summary>
        private void pd_glied()
        {
            PD pdp = new PD {t = bloc.t2, k = 1};
            Regalt.glied(pdp);

            Regalt.MagnitudeAndPhase(0);
            Array.Copy(pfrequenzgang[0].frequenzgang, pfrequenzgang[2].frequenzgang, pfrequenzgang[0].frequenzgang.Length);

            PT1 pt1 = new PT1 {t = bloc.t2 / bloc.d};

            Regalt.glied(pt1);
            Regalt.MagnitudeAndPhase(0);

            Regalt.p_sum(2, 0, true);

            Regalt.p_sum(2, 5, true);

            if (rtyp == 13)
                Array.Copy(pfrequenzgang[2].frequenzgang, pfrequenzgang[0].frequenzgang, pfrequenzgang[0].frequenzgang.Length);

        }

        /// <summary>
        /// Grid index is 60 * log10(om / omeg[1]). Convert.ToInt32 rounds to nearest, so rel lies
        /// from -0.5 to 0.5. Outside indices 1 to 255 the result is 0.
        /// </summary>
        private double winkel(double om, int inn)
        {
            double wink, rel;
            int i;
            wink = l10 * Math.Log(om / omeg[1]) * 3;
            i = Convert.ToInt32(wink);
            rel = wink - i;
            if (i >= 1 && i < 256)
                return pfrequenzgang[inn].frequenzgang[i].im + rel * (pfrequenzgang[inn].frequenzgang[i + 1].im - pfrequenzgang[inn].frequenzgang[i].im);
            else
                return 0;
        }

        /// <summary>
        /// Linear interpolation of the magnitude over the grid. Below omeg[2] it uses the first two
        /// points, and above the grid the last step is extended.
        /// </summary>
        private double amplitude(double frequ, int nn)
        {
            double ampli = 0;
            int i;
            bool weiter;
            double steigg;
            i = 0;
            weiter = false;
            while (!weiter && i < 256)
            {
                i++;
                if (omeg[i] > frequ) weiter = true;
                if (i > 1)
                {
                    steigg = (frequ - omeg[i - 1]) / (omeg[i] - omeg[i - 1]);
                    ampli = pfrequenzgang[nn].frequenzgang[i - 1].re + (pfrequenzgang[nn].frequenzgang[i].re - pfrequenzgang[nn].frequenzgang[i - 1].re) * steigg;
                }
                else ampli = pfrequenzgang[nn].frequenzgang[1].re;
            }

            return ampli;
        }


        private void rect(Frequenzgang o, Frequenzgang p)
        {
            double rs, ph;
            int i;
            // Degrees to radians, pi/180.
            const double bogm = 0.017453292519943295;

            for (i = 0; i < 257; i++)
            {
                rs = Math.Exp(p.frequenzgang[i].re / l10);
                ph = p.frequenzgang[i].im * bogm;
                o.frequenzgang[i].re = rs * Math.Cos(ph);
                o.frequenzgang[i].im = rs * Math.Sin(ph);
            }
        }

        /// <summary>
        /// Appends the parameter report to rtextbox and the main report. line counts the written
        /// lines for the caller. The type line is written only for language 0 or 1.
        /// </summary>
        public void daten_regler(RichTextBox rtextbox, ref int line)
        {
            TextBox textbox = new TextBox();
            var ts = string.Empty;
            for (int i = 0; i <= 15; i++) textbox.AppendText(" ");
            textbox.AppendText(Text1.mystr(11, 4, MainForm.spr) + rn.ToString() + "\r\n\r\n"); line++;
            switch (rtyp)
            {
                case 11: ts = "PI"; break;
                case 12: ts = "I"; break;
                case 13: ts = "P"; break;
            }
            if (dtyp) ts += "DT1";
            switch (MainForm.spr)
            {
                case 0: textbox.Text += "Reglertyp " + ts + "\r\n"; break;
                case 1: textbox.Text += "Controller type " + ts + "\r\n"; break;
            }
            line++;
            textbox.Text += Text1.mystr(11, 5, MainForm.spr) + String.Format("{0:N1}", phir1) + 
                Text1.mystr(11, 6, MainForm.spr) + "\r\n";
            textbox.AppendText(Text1.mystr(11, 7, MainForm.spr) +
                String.Format("{0:N4}", omegaD) + "\r\n");
            textbox.AppendText(Text1.mystr(11, 9, MainForm.spr) +
                String.Format("{0:N4}", BlocksList[rn - 1].k) + "\r\n");
            line += 5;
            if (rtyp == 11)
            {
                if (BlocksList[rn - 1].art == 14)
                {
                    textbox.AppendText(Text1.mystr(11, 10, MainForm.spr) +
                        String.Format("{0:N4}", BlocksList[rn - 1].t) + "\r\n"); line++;
                }
                else
                {
                    textbox.AppendText(Text1.mystr(11, 11, MainForm.spr) +
                        String.Format("{0:N4}", BlocksList[rn - 1].t) + "\r\n");
                    line++;
                }
            }
            if (dtyp)
            {
                if (BlocksList[rn - 1].art == 14)
                {
                    textbox.AppendText(Text1.mystr(11, 12, MainForm.spr) +
                        String.Format("{0:N4}", BlocksList[rn - 1].t2) + "\r\n");
                    textbox.AppendText(Text1.mystr(11, 14, MainForm.spr) +
                      String.Format("{0:N4}", BlocksList[rn - 1].d) + "\r\n"); line++;
                }
                else
                {
                    textbox.AppendText(Text1.mystr(11,13, MainForm.spr) +
                        String.Format("{0:N4}", BlocksList[rn - 1].t2) + "\r\n");
                    line++;
                }
            }
            if (this.abtast)
            {
                textbox.AppendText(Environment.NewLine);
                textbox.AppendText(Environment.NewLine);
                line += 2;
                for (int i = 0; i <= 15; i++) textbox.AppendText(" ");
                textbox.AppendText(Text1.mystr(11,15, MainForm.spr) + "\r\n");
                ts = String.Format("{0:N4}", abtblock.a_t * 1000);
                textbox.AppendText(Text1.mystr(11,16, MainForm.spr) + ts + " ms\r\n");

                textbox.AppendText("q0 = " + String.Format("{0:N4}", abtblock.q[0]) + "\r\n");
                line += 3;
                // Only nonzero sampled coefficients beyond q0 are listed.
                if (abtblock.q[1] != 0)
                {
                    textbox.AppendText("q1 = " + String.Format("{0:N4}", abtblock.q[1]) + "\r\n");
                    line++;
                }
                if (abtblock.q[2] != 0)
                {
                    textbox.AppendText("q2 = " + String.Format("{0:N4}", abtblock.q[2]) + "\r\n");
                    line++;
                }
                if (abtblock.q[3] != 0)
                {
                    textbox.AppendText("q3 = " + String.Format("{0:N4}", abtblock.q[3]) + "\r\n");
                    line++;
                }
                if (abtblock.q[4] != 0)
                {
                    textbox.AppendText("q4 = " + String.Format("{0:N4}", abtblock.q[4]) + "\r\n");
                    line++;
                }
            }
            textbox.AppendText(Text1.mystr(11,17, MainForm.spr) + "\r\n"); line++;
            rtextbox.AppendText(textbox.Text);
            drawArea.Owner.frmreport.tBMainReport.AppendText(textbox.Text + "\r\n\r\n");
        }
    }
}
